/*
 * Extension methods that read a property's value through a FastProperty getter delegate. Each call
 * builds a new FastProperty.
 */
using System;
using System.Reflection;

namespace MVCnExt.Web.UI.Ext
{
    public static class ReflXtPropertyInfo
    {
        public static Object GetRedValue(this PropertyInfo source, Object obj)
        {
            return new FastProperty(source).GetDelegate.Invoke(obj);
        }

        /// <summary>
        /// T is the object's type, and P is the returned value's type.
        /// </summary>
        public static P GetRedValue<T, P>(this PropertyInfo source, T obj)
        {
            return new FastProperty<T, P>(source).GetDelegate.Invoke(obj);
        }

        public static Object GetRedValue<T>(this PropertyInfo source, T obj)
        {
            return new FastProperty<T>(source).GetDelegate.Invoke(obj);
        }
    }


}
