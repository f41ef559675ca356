/*
 * Starts the support sign-in. It saves any year and bldg query values in session for the callback
 * handler, builds the callback address from the current request's scheme, host and application
 * path, and redirects the browser to the external auth server with that address as an escaped
 * returnUrl.
 */
using System;
using System.Web;
using System.Web.SessionState;

namespace ZENRETIX.ZenretixSupport
{
    public class ZenretixSupportLogin : IHttpHandler, IRequiresSessionState
    {
        private const string AuthServerLoginUrl = "https://auth.support-portal.example/login";

        public void ProcessRequest(HttpContext context)
        {
            // Tell the callback to log the tech into a specific year and/or building.
            var requestedYear = context.Request.QueryString["year"];
            if (!string.IsNullOrEmpty(requestedYear))
            {
                // Stored as raw text; the callback checks the range and whether data exists before
                // using it.
                context.Session["ZENRETIXTech_SelectedYear"] = requestedYear;
            }

            var requestedBuilding = context.Request.QueryString["bldg"];
            if (!string.IsNullOrEmpty(requestedBuilding))
            {
                context.Session["ZENRETIXTech_SelectedBuildingIndex"] = requestedBuilding;
            }

            var host = context.Request.Url.Host;
            var scheme = context.Request.IsSecureConnection ? "https" : "http";
            // The trailing slash is trimmed so a root application path of "/" adds nothing and the
            // callback path has no double slash. A null path becomes empty.
            var appPath = context.Request.ApplicationPath?.TrimEnd('/') ?? "";

            var callbackUrl = scheme + "://" + host + appPath + "/ZenretixSupport/ZenretixSupportCallback.ashx";
            var redirectUrl = AuthServerLoginUrl
                + "?returnUrl=" + Uri.EscapeDataString(callbackUrl);

            context.Response.Redirect(redirectUrl, true);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
