/*
 * Maps account JSON onto properties that only this assembly can set; with OptIn only the
 * attributed members bind, and quota_info is filled as a nested Quota.
 */
namespace DBoxDataParser
{
	using Newtonsoft.Json;

	[JsonObject(MemberSerialization.OptIn)]
	public class MyDBoxAccount
	{
		/// <summary>
		/// Json.NET still uses the internal setter because the property carries JsonProperty.
		/// </summary>
		[JsonProperty(PropertyName = "uid")]
		public int uid
		{
			get; internal set;
		}

		[JsonProperty(PropertyName = "referral_link")]
		public string referral_link
		{ get; internal set; }

		[JsonProperty(PropertyName = "display_name")]
		public string display_name
		{ get; internal set; }

		[JsonProperty(PropertyName = "country")]
		public string country
		{ get; internal set; }

		[JsonProperty(PropertyName = "quota_info")]
		public Quota quota_info
		{ get; internal set; }
	}
}
