/*
 * Turns a reflected property into compiled getter and setter delegates, built once per instance
 * from expression trees, so later Get and Set calls skip reflection invoke. The three forms differ
 * in what they type. FastProperty<T,P> fixes both the owner and the value type. FastProperty<T>
 * fixes the owner and passes values as object. FastProperty takes both as object and converts them
 * inside the delegate.
 */
using System;
using System.Linq.Expressions;

namespace MVCnExt.Web.UI.Ext
{
    public class FastProperty<T, P>
    {
        /// <summary>
        /// The constructor compiles both delegates, so the property needs public get and set
        /// accessors; otherwise GetGetMethod or GetSetMethod returns null and building the call
        /// throws.
        /// </summary>
        public FastProperty(System.Reflection.PropertyInfo property)
        {
            Property = property;
            InitializeGet();
            InitializeSet();
        }

        private void InitializeSet()
        {
            var instance = Expression.Parameter(typeof(T), "instance");
            var value = Expression.Parameter(typeof(P), "value");
            // P must be assignable to the setter's parameter type, or Expression.Call throws while
            // the tree is built.
            var expression = Expression.Call(instance, (Property.GetSetMethod()), value);

            // Compiling is the costly step and runs once per constructed instance, so keep one
            // instance per property and reuse it.
            SetDelegate = Expression.Lambda<Action<T, P>>(expression, instance, value).Compile();
        }

        private void InitializeGet()
        {
            var instance = Expression.Parameter(typeof(T), "instance");

            GetDelegate = Expression.Lambda<Func<T, P>>(Expression.Call(instance, Property.GetGetMethod()), instance).Compile();
        }

        public System.Reflection.PropertyInfo Property { get; set; }

        /// <summary>
        /// A public field, so a caller may replace it; Get simply invokes whatever delegate is
        /// stored.
        /// </summary>
        public Func<T, P> GetDelegate;
        public P Get(T instance)
        {
            return GetDelegate(instance);
        }

        public Action<T, P> SetDelegate;
        public void Set(T instance, P value)
        {
            SetDelegate(instance, value);
        }
    }

    public class FastProperty<T>
    {
        public FastProperty(System.Reflection.PropertyInfo property)
        {
            Property = property;
            InitializeGet();
            InitializeSet();
        }

        private void InitializeSet()
        {
            var instance = Expression.Parameter(typeof (T), "instance");

            var value = Expression.Parameter(typeof (object), "value");

            // Value types are unboxed with Convert, which throws on a mismatch or on null (a boxed
            // long given to an int property fails). Reference types use TypeAs, which yields null
            // on a mismatch, so passing 42 to a string property stores null.
            var convertValue = Property.PropertyType.IsValueType
                                   ? Expression.Convert(value, Property.PropertyType)
                                   : (UnaryExpression) Expression.TypeAs(value, Property.PropertyType);

            var expression = Expression.Call(instance, (Property.GetSetMethod()), convertValue);

            SetDelegate = Expression.Lambda<Action<T, object>>(expression, instance, value).Compile();
        }

        private void InitializeGet()
        {
            var instance = Expression.Parameter(typeof (T), "instance");

            // The result is converted to object, boxing value-type results, so one delegate shape
            // serves every property type.
            GetDelegate = Expression.Lambda<Func<T, object>>(
                Expression.TypeAs(
                    Expression.Call(instance, Property.GetGetMethod()),
                    typeof (object)), instance).Compile();
        }

        public System.Reflection.PropertyInfo Property { get; set; }

        public Func<T, object> GetDelegate;

        public object Get(T instance)
        {
            return GetDelegate(instance);
        }

        public Action<T, object> SetDelegate;

        public void Set(T instance, object value)
        {
            SetDelegate(instance, value);
        }
    }

    public class FastProperty
    {
        public FastProperty(System.Reflection.PropertyInfo property)
        {
            Property = property;
            InitializeGet();
            InitializeSet();
        }

        private void InitializeSet()
        {
            var instance = Expression.Parameter(typeof (object), "instance");

            var value = Expression.Parameter(typeof (object), "value");

            // The instance is converted the same way as the value. For a reference-type owner, an
            // object of the wrong type becomes null, and the call then throws
            // NullReferenceException.
            var convertInstance = Property.DeclaringType.IsValueType
                                      ? Expression.Convert(instance, Property.DeclaringType)
                                      : (UnaryExpression) Expression.TypeAs(instance, Property.DeclaringType);

            var convertValue = Property.PropertyType.IsValueType
                                   ? Expression.Convert(value, Property.PropertyType)
                                   : (UnaryExpression) Expression.TypeAs(value, Property.PropertyType);
            var expression = Expression.Call(convertInstance, (Property.GetSetMethod()), convertValue);

            SetDelegate = Expression.Lambda<Action<object, object>>(expression, instance, value).Compile();
        }

        private void InitializeGet()
        {
            var instance = Expression.Parameter(typeof (object), "instance");
			
            var convertInstance = Property.DeclaringType.IsValueType
                                      ? Expression.Convert(instance, Property.DeclaringType)
                                      : (UnaryExpression) Expression.TypeAs(instance, Property.DeclaringType);
            // Same conversion on the owner as the setter, then the result is converted to object
            // as in FastProperty<T>.
            GetDelegate = Expression.Lambda<Func<object, object>>(
                Expression.TypeAs(
                    Expression.Call(convertInstance, Property.GetGetMethod()),
                    typeof (object)), instance).Compile();
        }

        public System.Reflection.PropertyInfo Property { get; set; }

        public Func<object, object> GetDelegate;

        public object Get(object instance)
        {
            return GetDelegate(instance);
        }

        public Action<object, object> SetDelegate;

        public void Set(object instance, object value)
        {
            SetDelegate(instance, value);
        }
    }
}
