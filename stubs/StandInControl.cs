/*
 * Stand-in for the imaging SDK's ActiveX controls, which can't be had here. One stand-in answers
 * every interface declared in ToolBoxes.cs and Common.cs: Ocx is a transparent proxy that casts to
 * any of them, as the wrappers cast GetOcx(). A property that is set is read back; every other call
 * is recorded in Calls, and its result and out values are those given to Answer, or the type's
 * default. As IConnectionPointContainer and IConnectionPoint it keeps the sinks the wrappers advise,
 * and Raise fires events into them through their event interfaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Normenex.JalveRix.CSDK
{
	public class StandInControl : RealProxy, IRemotingTypeInfo
	{
		public readonly Dictionary<string, object> Properties = new Dictionary<string, object>();
		public readonly List<string> Calls = new List<string>();
		private readonly Dictionary<string, object[]> answers = new Dictionary<string, object[]>();
		private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
		private int lastCookie;

		public StandInControl() : base(typeof(MarshalByRefObject))
		{
			this.Ocx = this.GetTransparentProxy();
		}

		public object Ocx { get; private set; }

		public string TypeName { get; set; }

		public bool CanCastTo(Type fromType, object o)
		{
			return true;
		}

		/// <summary>
		/// Sets what later calls of the method give back: its result first when it has one, then
		/// each out or ref argument in order.
		/// </summary>
		public void Answer(string method, params object[] values)
		{
			this.answers[method] = values;
		}

		/// <summary>
		/// Calls fire on every advised sink that implements the event interface T.
		/// </summary>
		public void Raise<T>(Action<T> fire)
		{
			foreach (object sink in this.sinks.Values.ToList())
			{
				if (sink is T)
					fire((T)sink);
			}
		}

		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage call = (IMethodCallMessage)msg;
			MethodInfo method = (MethodInfo)call.MethodBase;
			object[] args = call.Args;
			object result = null;
			if (method.DeclaringType == typeof(object))
			{
				result = method.Invoke(this, args);
			}
			else if (method.DeclaringType == typeof(IConnectionPointContainer))
			{
				args[1] = this.Ocx;
			}
			else if (method.DeclaringType == typeof(IConnectionPoint) && call.MethodName == "Advise")
			{
				this.sinks[++this.lastCookie] = args[0];
				args[1] = this.lastCookie;
			}
			else if (method.DeclaringType == typeof(IConnectionPoint) && call.MethodName == "Unadvise")
			{
				this.sinks.Remove((int)args[0]);
			}
			else if (call.MethodName.StartsWith("set_") && args.Length == 1)
			{
				this.Properties[call.MethodName.Substring(4)] = args[0];
			}
			else if (call.MethodName.StartsWith("get_") && args.Length == 0)
			{
				this.Properties.TryGetValue(call.MethodName.Substring(4), out result);
			}
			else
			{
				this.Calls.Add(call.MethodName + "(" + string.Join(", ", args) + ")");
				result = this.Respond(method, args);
			}
			ParameterInfo[] parameters = method.GetParameters();
			for (int i = 0; i < args.Length; i++)
			{
				args[i] = args[i] ?? DefaultOf(parameters[i].ParameterType.IsByRef ? parameters[i].ParameterType.GetElementType() : parameters[i].ParameterType);
			}
			return new ReturnMessage(result ?? DefaultOf(method.ReturnType), args, args.Length, call.LogicalCallContext, call);
		}

		private object Respond(MethodInfo method, object[] args)
		{
			object[] values;
			if (!this.answers.TryGetValue(method.Name, out values))
				return null;
			Queue<object> next = new Queue<object>(values);
			object result = method.ReturnType != typeof(void) && next.Count > 0 ? next.Dequeue() : null;
			foreach (ParameterInfo parameter in method.GetParameters())
			{
				if (parameter.ParameterType.IsByRef && next.Count > 0)
					args[parameter.Position] = next.Dequeue();
			}
			return result;
		}

		private static object DefaultOf(Type type)
		{
			return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
		}
	}
}
