/*
 * Maps a JSON object with upload_id, offset and expires keys; any absent key keeps its default,
 * such as offset 0 and DateTime.MinValue.
 */
namespace DBoxDataParser
{
	using Newtonsoft.Json;
	using System;

	[JsonObject(MemberSerialization.OptIn)]
	public class MyDBoxChunkInfo
	{
		[JsonProperty(PropertyName = "upload_id")]
		public string upload_id
		{
			get; internal set;
		}

		[JsonProperty(PropertyName = "offset")]
		public long offset
		{ get; internal set; }

		[JsonProperty(PropertyName = "expires")]
		public DateTime expires
		{ get; internal set; }
	}
}
