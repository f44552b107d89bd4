/*
 * Which dialog button was chosen; None is 0 and therefore the default value.
 */
namespace JalvoZa.Controls {
    public enum GenericDialogResult {
        None,
        Primary,
        Secondary
    }
}
