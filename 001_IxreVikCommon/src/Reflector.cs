/*
 * Extension methods that read, write and type-check a public property by name through reflection;
 * each looks the name up on the object's runtime type and does nothing, or returns null, when no
 * such property exists.
 */
using System;
using System.Reflection;

namespace IxreVik.Common
{
    /// <summary>
    /// 提供反射相关的操作
    /// </summary>
    public static class Reflector
    {
        /// <summary>
        /// 获取属性
        /// </summary>
        /// <param name="ob"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static object GetPropertyValue(this object ob, string propertyName)
        {
            object retval = null;
            // GetType is called on ob, so a null ob throws before any lookup.
            PropertyInfo pi = ob.GetType().GetProperty(propertyName);
            if (pi != null)
            {
                // The null argument means no index, so an indexed property would throw here.
                retval = pi.GetValue(ob, null);
            }
            return retval;
        }
        /// <summary>
        /// 设置属性
        /// </summary>
        /// <param name="ob"></param>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        public static void SetPropertyValue(this object ob, string propertyName, object value)
        {
            PropertyInfo pi = ob.GetType().GetProperty(propertyName);
            if (pi != null)
            {
                // A missing name is ignored silently, so a misspelt property name leaves the
                // object unchanged.
                pi.SetValue(ob, value, null);
            }
        }
        /// <summary>
        /// 获取属性的类型
        /// </summary>
        /// <param name="ob"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static Type GetPropertyType(this object ob, string propertyName)
        {
            Type retval = null;
            PropertyInfo pi = ob.GetType().GetProperty(propertyName);
            if (pi != null)
            {
                retval = pi.PropertyType;
            }
            return retval;
        }
    }
}
