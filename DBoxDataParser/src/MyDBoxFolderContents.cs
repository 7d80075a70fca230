/*
 * Wraps a JSON object whose contents array becomes a sequence of MyFileSystemInfo; unlike the
 * other types, its setter is public.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DBoxDataParser
{
	[JsonObject(MemberSerialization.OptIn)]
	public class MyDBoxFolderContents
	{
		[JsonProperty(PropertyName = "contents")]
		public IEnumerable<MyFileSystemInfo> Contents
		{
			get;set;		
		}
	}
}
