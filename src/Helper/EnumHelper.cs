using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace ClassLibrary.Entities.Helper
{
    /// <summary>
    /// Reads the [Display(Name)] text of an enum member; a member without one shows its own name.
    /// </summary>
    public static class EnumHelper<T> where T : struct, Enum
    {
        public static string GetDisplayValue(T value)
        {
            DisplayAttribute display = typeof(T).GetField(value.ToString())?.GetCustomAttribute<DisplayAttribute>();
            return display?.GetName() ?? value.ToString();
        }
    }
}
