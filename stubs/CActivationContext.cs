/*
 * Stand-in for CActivationContext, the Windows helper that activates the SDK's side-by-side
 * manifest while an ActiveX control is created. There is no activation context outside Windows, so
 * this plain stand-in only lets the wrappers' CreateInstanceCore run: it activates and frees nothing.
 */
using System;

namespace Normenex.JalveRix.CSDK.ToolBoxes
{
	public class CActivationContext : IDisposable
	{
		public void Dispose()
		{
		}
	}
}
