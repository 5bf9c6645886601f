// Small working replacement for the Boo runtime's RuntimeServices (Boo.Lang is not served by the
// NuGet registry): only the call that the scripts make, setting a member by name.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Sets the public property or field of that name, converting value to its type.</summary>
        public static void SetProperty(object target, string name, object value)
        {
            Type type = target.GetType();
            PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property != null)
            {
                property.SetValue(target, Convert.ChangeType(value, property.PropertyType));
                return;
            }
            FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance)
                ?? throw new MissingMemberException(type.Name, name);
            field.SetValue(target, Convert.ChangeType(value, field.FieldType));
        }
    }
}
