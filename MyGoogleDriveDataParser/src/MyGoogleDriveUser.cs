using Newtonsoft.Json;

namespace MyGoogleDrive.Data.Parser
{
    /// <summary>
    /// 모바일에서 사용하는 사용자에 대한 정보
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class MyGoogleDriveUser
    {
        /// <summary>
        /// 사용자 이름
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string name
        {
            get;
            set;
        }

        /// <summary>
        /// 사용자 전체 용량
        /// </summary>
        [JsonProperty(PropertyName = "quotaBytesTotal")]
        public long quotaBytesTotal
        {
            // With OptIn serialization only the attributed properties are read; a missing
            // "quotaBytesTotal" leaves zero, not null, so zero cannot tell absent from empty.
            get;
            set;
        }

        /// <summary>
        /// 사용자 사용된 용량
        /// </summary>
        [JsonProperty(PropertyName = "quotaBytesUsed")]
        public long quotaBytesUsed
        {
            get;
            set;
        }

        /// <summary>
        /// 사용자 root 폴더 ID, 서버에서 파일을 찾을때 이 값을 사용한다.
        /// </summary>
        [JsonProperty(PropertyName = "rootFolderId")]
        public string rootFolderId
        {
            // Stays null when the JSON has no "rootFolderId" key.
            get;
            set;
        }
    }
}
