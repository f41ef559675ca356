/*
 * Defines one shared constant: the maximum allowed length of a log comment.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Web;
using static System.Web.HttpUtility;
using System.Web.UI.HtmlControls;
using Twilio;
using Twilio.TwiML.Voice;

namespace PrinoTec
{
    public class CommonConstants
    {
        /// <summary>
        /// As a const, this value is compiled into callers; changing it requires rebuilding them.
        /// </summary>
        public const int MAX_RALVOBEX_LOG_COMMENT_LENGTH = 65535;
    }


}
