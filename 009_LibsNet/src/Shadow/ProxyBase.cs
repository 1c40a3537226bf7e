using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Libs.Net.Shadow
{
	/// <summary>
	/// Carries calls and events between a server object and its shadows, one proxy per class. On
	/// the server it runs a client's call on the object, passing the caller's connection id first
	/// where the object has such an overload; on a client it raises a server event on the shadow
	/// through the shadow's method "ProxiedSend" + the event's name.
	/// </summary>
	public class ProxyBase
	{
		private const string EVENT_PREFIX = "ProxiedSend";

		/// <summary>
		/// Raises a server event on the shadow. The event's first argument is its sender; it is
		/// left out when the shadow's method takes one argument fewer. An event the shadow has no
		/// method for is dropped.
		/// </summary>
		public virtual void InvokeEvent(IShadowable shadow, string eventName, object[] args)
		{
			string name = EVENT_PREFIX + eventName;
			MethodInfo method = Find(shadow.GetType(), name, args.Length - 1, null);
			if (method != null)
			{
				object[] rest = new object[args.Length - 1];
				Array.Copy(args, 1, rest, 0, rest.Length);
				Invoke(method, shadow, rest);
				return;
			}
			method = Find(shadow.GetType(), name, args.Length, null);
			if (method != null)
			{
				Invoke(method, shadow, args);
			}
		}

		/// <summary>
		/// Runs a client's call on the server object: the overload that takes the caller's
		/// connection id first if there is one, else the one with the call's own arguments. A call
		/// with no such method is dropped.
		/// </summary>
		public virtual void InvokeCall(IShadowable target, byte senderConnId, string methodName, object[] args)
		{
			MethodInfo method = Find(target.GetType(), methodName, args.Length + 1, typeof(byte));
			if (method != null)
			{
				object[] withSender = new object[args.Length + 1];
				withSender[0] = senderConnId;
				Array.Copy(args, 0, withSender, 1, args.Length);
				Invoke(method, target, withSender);
				return;
			}
			method = Find(target.GetType(), methodName, args.Length, null);
			if (method != null)
			{
				Invoke(method, target, args);
			}
		}

		private static MethodInfo Find(Type type, string name, int parameterCount, Type firstParameter)
		{
			if (parameterCount < 0)
				return null;
			foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
			{
				if (method.Name != name)
					continue;
				ParameterInfo[] parameters = method.GetParameters();
				if (parameters.Length != parameterCount)
					continue;
				if (firstParameter != null && parameters[0].ParameterType != firstParameter)
					continue;
				return method;
			}
			return null;
		}

		private static void Invoke(MethodInfo method, object target, object[] args)
		{
			ParameterInfo[] parameters = method.GetParameters();
			object[] converted = new object[args.Length];
			for (int i = 0; i < args.Length; i++)
				converted[i] = ConvertTo(args[i], parameters[i].ParameterType);
			try
			{
				method.Invoke(target, converted);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		/// <summary>
		/// Turns a value as it came over the wire (enums as ints, arrays as object arrays) into the
		/// parameter's type.
		/// </summary>
		private static object ConvertTo(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value))
				return value;
			if (type.IsEnum)
				return Enum.ToObject(type, value);
			if (type.IsArray && value is object[])
			{
				object[] items = (object[])value;
				Array array = Array.CreateInstance(type.GetElementType(), items.Length);
				for (int i = 0; i < items.Length; i++)
					array.SetValue(ConvertTo(items[i], type.GetElementType()), i);
				return array;
			}
			return Convert.ChangeType(value, type);
		}
	}
}
