/*
 * Untyped delegate shapes for XAML type info: creating an instance, adding to a collection or
 * dictionary, and getting or setting a member.
 */
using System;

namespace JalvoZa.JalvoZa_XamlTypeInfo
{
    internal delegate Object Activator();
    internal delegate void AddToCollection(Object instance, Object item);
    internal delegate void AddToDictionary(Object instance, Object key, Object item);
    internal delegate Object Getter(Object instance);
    internal delegate void Setter(Object instance, Object value);
}
