using System;
using Newtonsoft.Json;

namespace MyGoogleDrive.Data.Parser
{
    /// <summary>
    /// 특정 파일에 대한 정보를 표시한다.
    /// 폴더도 파일로 간주하고 정보를 추출하여 MyGoogle.Data 클라이언트에게 보낸다.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class MyGoogleDriveFileInfo
    {
        /// <summary>
        /// 파일/폴더 ID
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string id
        {
            get;
            set;
        }

        /// <summary>
        /// 제목
        /// </summary>
        [JsonProperty(PropertyName = "title")]
        public string title
        {
            get;
            set;
        }

        /// <summary>
        /// 파일일 경우에만 값을 반환하며, 폴더일 경우 값이 공백이다.
        /// </summary>
        [JsonProperty(PropertyName = "mimeType")]
        public string mimeType
        {
            // A missing "mimeType" key leaves this null; nothing here checks whether the entry is
            // a folder.
            get;
            set;
        }

        /// <summary>
        /// 파일 또는 폴더에 대한 설명
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string description
        {
            get;
            set;
        }

        /// <summary>
        /// 파일/폴더가 생성된 시간
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.IsoDateTimeConverter))]
        public DateTime createdDate
        {
            // The value type cannot be null, so an absent "createdDate" leaves DateTime.MinValue.
            get;
            set;
        }

        /// <summary>
        /// 파일/폴더가 수정된 시간
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.IsoDateTimeConverter))]
        [JsonProperty(PropertyName = "modifiedDate")]
        public DateTime modifiedDate
        {
            // IsoDateTimeConverter reads the ISO 8601 text; an absent "modifiedDate" likewise
            // leaves DateTime.MinValue.
            get;
            set;
        }
    }
}
