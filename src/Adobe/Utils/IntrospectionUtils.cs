/*
 * Finds a property by name on a type or on the nearest base type that declares it, and returns
 * null when no type in the chain has one.
 */
using System;
using System.Reflection;

namespace Adobe.Utils
{
    internal static class IntrospectionUtils
    {
        public static PropertyInfo GetPropertyInfo(this Type type, string propertyName)
        {
            if (type == null)
            {
                return null;
            }

            var info = type.GetTypeInfo();

            var propInfo = info.GetDeclaredProperty(propertyName);

            if (propInfo != null)
            {
                return propInfo;
            }

            // The walk stops when BaseType is null, because a null type returns null.
            return info.BaseType.GetPropertyInfo(propertyName);
        }
    }
}
