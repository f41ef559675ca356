using System.Configuration;
using System.Web;

namespace GalmeNia
{
    /// <summary>
    /// Stand-in for the support chat widget: builds the settings script the page registers. No widget
    /// is loaded; the app id comes from appSettings IntercomAppId.
    /// </summary>
    public class Intercom_thread_safe
    {
        public static string GetInitScript(string uniqueId, string name, string email, string company, string buildingName,
            string server, string clientServer, string state, string dateAndTime, string twoFactor)
        {
            string appId = ConfigurationManager.AppSettings["IntercomAppId"] ?? "";
            string J(string s) => HttpUtility.JavaScriptStringEncode(s ?? "");
            string script = "<script type=\"text/javascript\">window.intercomSettings = { app_id: \"" + J(appId) + "\", user_id: \"" + J(uniqueId) +
                "\", name: \"" + J(name) + "\", email: \"" + J(email) + "\", company: { id: \"" + J(uniqueId) + "\", name: \"" + J(company) +
                "\" }, building: \"" + J(buildingName) + "\", server: \"" + J(server) + "\", client_server: \"" + J(clientServer) +
                "\", state: \"" + J(state) + "\", last_request_at: \"" + J(dateAndTime) + "\", two_factor: " + (twoFactor == "true" ? "true" : "false") + " };";
            return script + "</script>";
        }
    }
}
