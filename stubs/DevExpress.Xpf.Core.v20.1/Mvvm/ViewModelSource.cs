// Stand-in for the MVVM library's POCO view models: a proxy subclass whose virtual properties
// notify their changes and call the view model's On<Property>Changing/Changed methods.
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Castle.DynamicProxy;

namespace DevExpress.Mvvm.DataAnnotations {
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class POCOViewModelAttribute : Attribute {
	}
}
namespace DevExpress.Mvvm.POCO {
	public static class ViewModelSource {
		static readonly ProxyGenerator generator = new ProxyGenerator();
		/// <summary>
		/// Reads the constructor call from the expression and builds the proxy with its arguments.
		/// </summary>
		public static T Create<T>(Expression<Func<T>> constructorExpression) where T : class {
			NewExpression newExpression = (NewExpression)constructorExpression.Body;
			object[] arguments = newExpression.Arguments.Select(a => Expression.Lambda<Func<object>>(Expression.Convert(a, typeof(object))).Compile()()).ToArray();
			return (T)generator.CreateClassProxy(typeof(T), new[] { typeof(INotifyPropertyChanged) }, ProxyGenerationOptions.Default, arguments, new PropertyChangedInterceptor());
		}
		class PropertyChangedInterceptor : IInterceptor {
			PropertyChangedEventHandler propertyChanged;
			public void Intercept(IInvocation invocation) {
				MethodInfo method = invocation.Method;
				if (method.DeclaringType == typeof(INotifyPropertyChanged)) {
					PropertyChangedEventHandler handler = (PropertyChangedEventHandler)invocation.Arguments[0];
					if (method.Name == "add_PropertyChanged")
						propertyChanged += handler;
					else
						propertyChanged -= handler;
					return;
				}
				if (!method.IsSpecialName || !method.Name.StartsWith("set_", StringComparison.Ordinal) || invocation.Arguments.Length != 1) {
					invocation.Proceed();
					return;
				}
				string name = method.Name.Substring(4);
				object target = invocation.Proxy;
				Type type = invocation.TargetType;
				PropertyInfo property = type.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				object newValue = invocation.Arguments[0];
				if (property == null || !property.CanRead || Equals(property.GetValue(target), newValue)) {
					invocation.Proceed();
					return;
				}
				MethodInfo changing = FindHandler(type, "On" + name + "Changing", property.PropertyType);
				if (changing != null)
					changing.Invoke(target, changing.GetParameters().Length == 0 ? null : new[] { newValue });
				invocation.Proceed();
				PropertyChangedEventHandler propertyChangedHandler = propertyChanged;
				if (propertyChangedHandler != null)
					propertyChangedHandler(target, new PropertyChangedEventArgs(name));
				MethodInfo changed = FindHandler(type, "On" + name + "Changed", null);
				if (changed != null)
					changed.Invoke(target, null);
			}
			static MethodInfo FindHandler(Type type, string name, Type parameterType) {
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				for (Type current = type; current != null; current = current.BaseType) {
					MethodInfo method = current.GetMethods(flags | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name
						&& (m.GetParameters().Length == 0 || (parameterType != null && m.GetParameters().Length == 1)));
					if (method != null)
						return method;
				}
				return null;
			}
		}
	}
}
