/*
 * Starts a support sign-in by redirecting the browser to the external auth server's login page.
 * The returnUrl it passes is the absolute address of this application's callback handler, built
 * from the request's scheme, host and application path.
 */
using System;
using System.Web;

namespace ZENRETIX.ZenretixSupport
{
    public class ZenretixSupportLogin : IHttpHandler
    {
        private const string AuthServerLoginUrl = "https://auth.support-portal.example/login";

        public void ProcessRequest(HttpContext context)
        {
            string host = context.Request.Url.Host;
            string scheme = context.Request.IsSecureConnection ? "https" : "http";
            // Trimming the trailing slash stops a root application path "/" from producing a
            // double slash before the callback path.
            string appPath = (context.Request.ApplicationPath ?? "").TrimEnd('/');

            string callbackUrl = scheme + "://" + host + appPath
                + "/ZenretixSupport/ZenretixSupportCallback.ashx";

            string redirectUrl = AuthServerLoginUrl
                + "?returnUrl=" + Uri.EscapeDataString(callbackUrl);

            context.Response.Redirect(redirectUrl, true);
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
