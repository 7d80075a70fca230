/*
 * Turns a JSON string into a T and returns null instead of throwing.
 */
using Newtonsoft.Json;
namespace DBoxDataParser
{
	public class MyDBoxDataParser
	{
		public static T ParseJson<T>(string json) where T : class, new()
		{
			if (string.IsNullOrEmpty(json))
				return null;
			try
			{
				return JsonConvert.DeserializeObject<T>(json);
			}
			catch
			{
				return null;
			}
		}
	}
}
