// Small working replacement for the Boo runtime's RuntimeServices (Boo.Lang is not served by the
// NuGet registry): only the calls that the converted scripts make.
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

        /// <summary>Compares by value, so "Player" equals "Player".</summary>
        public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);
    }
}
