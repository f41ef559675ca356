/*
 * Finishes a support sign-in. It reads a token posted in the zenretix_token form field and
 * validates it. On success it fills the session with the support identity and administrator flags,
 * issues a forms-authentication cookie and redirects to the dashboard. A missing or invalid token
 * sends the browser to the login page instead. Session access works because the handler implements
 * IRequiresSessionState.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace ZENRETIX.ZenretixSupport
{
    public class ZenretixSupportCallback : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            string zenretixToken = context.Request.Form["zenretix_token"];
            if (string.IsNullOrEmpty(zenretixToken))
            {
                RedirectToLogin(context);
                return;
            }

            // This blocks synchronously on the async validator, because ProcessRequest itself is
            // synchronous.
            var result = ZenretixSupportValidator.ValidateAsync(zenretixToken).GetAwaiter().GetResult();
            if (!result.IsValid)
            {
                RedirectToLogin(context);
                return;
            }

            // A missing name claim falls back to "ZENRETIX Support", and a missing email claim
            // falls back to "".
            string techName  = ZenretixSupportValidator.GetTechName(result);
            string techEmail = ZenretixSupportValidator.GetTechEmail(result);

            ZenretixSupportValidator.GetAccessLevel(result);

            // Establish session
            HttpContext.Current.Session["IS_ZENRETIX_ACCESS"]          = true;
            HttpContext.Current.Session["ZENRETIX_TECH_NAME"]          = techName;
            HttpContext.Current.Session["ZENRETIX_TECH_EMAIL"]         = techEmail;
            HttpContext.Current.Session["IsAdministrator"]        = 1;
            HttpContext.Current.Session["IsSuperAdmin"]           = 1;
            HttpContext.Current.Session["UserAutoSequenceID"]     = "-1";
            HttpContext.Current.Session["UserName"]               = techName;

            // Issue a forms-auth ticket so that any page that also checks
            // HttpContext.Current.User.Identity.IsAuthenticated passes.
            var ticket = new FormsAuthenticationTicket(
                version:       1,
                name:          techName,
                issueDate:     DateTime.Now,
                expiration:    DateTime.Now.AddHours(2),
                isPersistent:  false,
                userData:      "ZENRETIXSupport");

            // The ticket expires two hours after issue and is not persistent. The hand-built
            // cookie carries no Expires attribute, so it lasts for the browser session.
            string encrypted = FormsAuthentication.Encrypt(ticket);
            // Build cookie manually to set SameSite=Lax so it survives the cross-origin redirect
            // back from the auth server (SameSite=Strict would block it).
            string secure = context.Request.IsSecureConnection ? "; Secure" : "";
            context.Response.AppendHeader("Set-Cookie",
                FormsAuthentication.FormsCookieName + "=" + encrypted + "; path=/; HttpOnly" + secure + "; SameSite=Lax");

            // Passing true ends the response, so nothing after this call runs.
            context.Response.Redirect("~/Dashboard.aspx", true);
        }

        private static void RedirectToLogin(HttpContext context)
        {
            context.Response.Redirect("~/Login.aspx", true);
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
