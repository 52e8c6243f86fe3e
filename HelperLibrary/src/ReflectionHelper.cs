/*
 * Extension methods that read and write public properties by name, including dotted paths such as
 * "A.B.C" that walk nested objects, and that collect properties of chosen types into a
 * name-to-value dictionary.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace HelperLibrary
{
    public static class ReflectionHelper
    {
        public static object GetPropValue(this object obj, string propName)
        {
            string[] nameParts = propName.Split('.');
            // A single name skips the null checks below, so a null obj or a missing property
            // throws instead of returning null.
            if (nameParts.Length == 1)
            {
                return obj.GetType().GetProperty(propName).GetValue(obj, null);
            }

            foreach (string part in nameParts)
            {
                // On a dotted path, a null link or an unknown name anywhere gives null; for
                // example, "Port.Name" with Port null returns null.
                if (obj == null) { return null; }

                PropertyInfo info = obj.GetType().GetProperty(part);
                if (info == null) { return null; }

                obj = info.GetValue(obj, null);
            }
            return obj;
        }

        public static void SetPropValue(this object target, string propName, object value)
        {
            string[] nameParts = propName.Split('.');
            // Walks every segment except the last to reach the owning object; unlike GetPropValue,
            // a null link or an unknown name here throws.
            for (int it = 0; it < nameParts.Length - 1; it++)
            {
                target = target.GetType().GetProperty(nameParts[it]).GetValue(target, null);
            }
            target.GetType().GetProperty(nameParts[nameParts.Length - 1]).SetValue(target, value);
        }

        public static Dictionary<string, object> GetDictionaryOfProperties(this object obj, List<Type> listOfTypes)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            PropertyInfo[] props = obj.GetType().GetProperties();

            foreach (PropertyInfo prop in props)
            {
                // Only exact declared types match, so a property typed int? or a subclass is
                // skipped when the list holds int or the base type.
                if (listOfTypes.Contains(prop.PropertyType))
                {
                    object val = prop.GetValue(obj, new object[] { });
                    dict.Add(prop.Name, val);
                }
            }
            return dict;
        }
    }
}
