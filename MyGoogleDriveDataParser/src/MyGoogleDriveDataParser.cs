using System.Collections.Generic;
using Newtonsoft.Json;

namespace MyGoogleDrive.Data.Parser
{
    /// <summary>
    /// 구글 드라이브에서 받은 JSON을 파싱하여 객체를 반환한다.
    /// </summary>
    public class MyGoogleDriveDataParser
    {
        public static Dictionary<string, string> ParseAsDictionary(string json)
        {
            if (string.IsNullOrEmpty(json))
                return null;

            // Every value must be a JSON string or a primitive Json.NET can turn into one; a
            // nested object or array makes the call throw.
            Dictionary<string, string> data = JsonConvert.DeserializeObject<Dictionary<string, string>>(json);
            return data;
        }

        /// <summary>
        /// json값을 받아 MyGoogleDriveFileInfo 형식으로 변환한다.
        /// </summary>
        /// <param name="json">문자열 값으로 된 JSON</param>
        /// <returns>MyGoogleDriveFileInfo형의 JSON 객체</returns>
        public static MyGoogleDriveFileInfo ParseAsMyGoogleDriveFileInfo(string json)
        {
            if (string.IsNullOrEmpty(json))
                return null;

            // Malformed JSON throws rather than returning null; only empty or null text gives
            // null.
            MyGoogleDriveFileInfo data = JsonConvert.DeserializeObject<MyGoogleDriveFileInfo>(json);
            return data;
        }

        /// <summary>
        /// JSON 배열을 파싱하기 위해서는 배열의 루트에 사용되는 객체가 존재해야 하는데,
        /// 루트 객체를 이 함수에서 파싱한다. 객체 이외의 값이 반환되면 null을 반환한다.
        /// </summary>
        /// <param name="json">JSON 배열을 받는다.</param>
        /// <returns>MyGoogleDriveJsonData 객체인 루트 객체를 반환한다.</returns>
        private static MyGoogleDriveJsonData ParseAsMyGoogleDriveJsonData(string json)
        {
            if (string.IsNullOrEmpty(json))
                return null;

            MyGoogleDriveJsonData data = JsonConvert.DeserializeObject<MyGoogleDriveJsonData>(json);
            return data;
        }

        /// <summary>
        /// 구글 드라이브에서 반환된 json 데이터를 받아 파싱하여 MyGoogleDriveFileInfo 객체의 리스트를 반환한다.
        /// </summary>
        /// <param name="json">JSON 배열</param>
        public static List<MyGoogleDriveFileInfo> ParseAsMyGoogleDriveFileInfoList(string json)
        {
            if (string.IsNullOrEmpty(json))
                return null;

            
            // The text must be an object holding "items", not a bare array, or deserialization
            // into the wrapper fails.
            MyGoogleDriveJsonData data = ParseAsMyGoogleDriveJsonData(json);
            // Both a missing wrapper and a missing "items" key mean no list.
            if (data == null || data.Items == null)
                return null;

            // Copying into a List makes the result a mutable, indexable List even though Items is
            // only an IEnumerable.
            List<MyGoogleDriveFileInfo> fileList = new List<MyGoogleDriveFileInfo>();
            foreach (var item in data.Items)
            {
                fileList.Add(item);
            }

            // An empty "items" array also returns null, so callers treat zero entries the same as
            // missing or empty input.
            return fileList.Count > 0 ? fileList : null;
        }

        public static MyGoogleDriveUser ParseAsMyGoogleDriveUser(string json)
        {
            if (string.IsNullOrEmpty(json))
                return null;

            // Keys absent from the JSON leave default values: null strings and zero quotas.
            MyGoogleDriveUser data = JsonConvert.DeserializeObject<MyGoogleDriveUser>(json);
            return data;
        }
    }
}
