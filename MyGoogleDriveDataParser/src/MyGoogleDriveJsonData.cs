using System.Collections.Generic;
using Newtonsoft.Json;

namespace MyGoogleDrive.Data.Parser
{
    /// <summary>
    /// 구글 드라이브에서 제공하는 JSON 객체는 JSON 배열을 반환한다.
    /// 배열일 경우 파싱 하기 어려우므로, 배열 상위에 객체를 덧씌어 파싱한다.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class MyGoogleDriveJsonData
    {
        /// <summary>
        /// 구글 드라이브에서 폴더/파일에 대한 정보가 이 객체에 담겨 넘어온다.
        /// </summary>
        [JsonProperty(PropertyName="items")]
        public IEnumerable<MyGoogleDriveFileInfo> Items
        {
            // Only the "items" key is read; other top-level keys are ignored, and a missing key
            // leaves this null.
            get;
            set;
        }
    }
}
