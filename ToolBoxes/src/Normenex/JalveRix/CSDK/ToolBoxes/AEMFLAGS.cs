/*
 * Zero plus distinct single-bit values, so OR-ed combinations stay separable: 1 | 4 = 5.
 */
namespace Normenex.JalveRix.CSDK.ToolBoxes
{
	public static class AEMFLAGS
	{
		public static int AEMFLAG_DENY_NONE = 0;

		public static int AEMFLAG_DENY_STEPCHANGE = 1;

		public static int AEMFLAG_DENY_SETTINGCHANGE = 2;

		public static int AEMFLAG_DENY_NEXTBACK = 4;
	}
}
