/*
 * Extension methods: the [Description] text of an enum value and the time passed since a moment.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace LibraryVMV.Classes
{
    public static class Extended
    {
        public static string GetDescription(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute != null ? attribute.Description : value.ToString();
        }

        /// <summary>
        /// Миллисекунды, прошедшие с момента time
        /// </summary>
        public static double TimeIntreval(this DateTime time)
        {
            return (DateTime.Now - time).TotalMilliseconds;
        }
    }
}
