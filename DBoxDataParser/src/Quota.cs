/*
 * Holds three 64-bit counts read from JSON; long keeps values above 2,147,483,647 from
 * overflowing.
 */
namespace DBoxDataParser
{
	using Newtonsoft.Json;

	[JsonObject(MemberSerialization.OptIn)]
	public class Quota
	{
		[JsonProperty(PropertyName = "quota")]
		public long quota
		{ get; internal set; }

		[JsonProperty(PropertyName = "shared")]
		public long shared
		{ get; internal set; }

		[JsonProperty(PropertyName = "normal")]
		public long normal
		{ get; internal set; }
	}
}
