/*
 * Declares a parameterless callback type for a touch on the document view.
 */
namespace JalvoZa
{
    public delegate void DocumentViewTouched();
}
