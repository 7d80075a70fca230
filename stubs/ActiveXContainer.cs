/*
 * Stand-in for the ActiveX container that would create a control's OCX from its class id, which
 * can't be done without COM. Place puts a stand-in control where the wrapper's GetOcx() returns it:
 * the AxHost field that holds the created instance.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Normenex.JalveRix.CSDK
{
	public static class ActiveXContainer
	{
		public static StandInControl Place(AxHost host)
		{
			StandInControl control = new StandInControl();
			typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host, control.Ocx);
			return control;
		}
	}
}
