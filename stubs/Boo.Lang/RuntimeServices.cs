// Stand-in for the Boo runtime's late-bound property setter (Boo.Lang.Runtime.RuntimeServices).
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Sets the named public property or field, converting the value to its type.
        /// No such member, or a null target, throws.</summary>
        public static object SetProperty(object target, string name, object value)
        {
            if (target == null) throw new ArgumentNullException(nameof(target));
            var type = target.GetType();
            var property = type.GetProperty(name);
            if (property != null)
                property.SetValue(target, Convert.ChangeType(value, property.PropertyType));
            else
            {
                var field = type.GetField(name) ?? throw new MissingMemberException(type.Name, name);
                field.SetValue(target, Convert.ChangeType(value, field.FieldType));
            }
            return value;
        }
    }
}
