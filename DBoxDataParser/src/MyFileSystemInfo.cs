/*
 * Maps one path entry from JSON; contents nests entries of the same type, so a listing
 * deserializes as a tree.
 */
namespace DBoxDataParser
{
	using System.Collections.Generic;
	using Newtonsoft.Json;

	[JsonObject(MemberSerialization.OptIn)]
	public class MyFileSystemInfo
	{
		[JsonProperty(PropertyName = "path")]
		public string path
		{
			get; internal set;
		}

		[JsonProperty(PropertyName = "is_dir")]
		public bool is_dir
		{ get; internal set; }

		[JsonProperty(PropertyName = "root")]
		public string root
		{ get; internal set; }

		[JsonProperty(PropertyName = "is_deleted")]
		public bool is_deleted
		{ get; internal set; }

		/// <summary>
		/// Stays null when the key is absent, so check for null before walking it.
		/// </summary>
		[JsonProperty(PropertyName = "contents")]
		public IEnumerable<MyFileSystemInfo> contents
		{ get; internal set; }
	}
}
