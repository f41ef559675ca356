/*
 * Completes a support sign-in. It takes a signed token posted in the zenretix_token form field,
 * checks it with ZenretixSupportValidator, and on success builds the session for a support
 * technician before redirecting to the default page. It picks the working school year and
 * building, honoring values that the login handler stored in session earlier in the flow and
 * removing them afterwards. It then records the login and issues a two-hour Forms authentication
 * cookie by hand. A missing or failing token sends the browser to the login page before anything
 * is written to session.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using LoginSecurity;
using Microsoft.IdentityModel.Tokens;

namespace ZENRETIX.ZenretixSupport
{
    /// <summary>
    /// IRequiresSessionState gives the handler read-write session access, which the year, building
    /// and user settings below rely on.
    /// </summary>
    public class ZenretixSupportCallback : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            var jwtString = context.Request.Form["zenretix_token"];
            if (string.IsNullOrEmpty(jwtString))
            {
                RedirectToLogin(context);
                return;
            }

            // The async validation is waited on synchronously because IHttpHandler.ProcessRequest
            // is not async.
            TokenValidationResult result = ZenretixSupportValidator.ValidateAsync(jwtString).GetAwaiter().GetResult();

            if (!result.IsValid)
            {
                RedirectToLogin(context);
                return;
            }

            var techName = ZenretixSupportValidator.GetTechName(result);
            var accessLevel = ZenretixSupportValidator.GetAccessLevel(result);

            HttpContext.Current.Session["IS_ZENRETIX_ACCESS"] = true;
            HttpContext.Current.Session["ZENRETIX_TECH_NAME"] = techName;

            // Write permission is granted only when the access level is exactly MakeChanges;
            // GetAccessLevel maps anything else to ReadOnly.
            var currUser = new CurrentUserSettings();
            currUser.SetZENRETIXTechPermissions(techName, accessLevel == "MakeChanges");

            // Determine working year BEFORE Lic_Specs so the Lic_Specs query targets the right year.
            // Pick the default current year based on today's date (July+ = new year, else previous year).
            var currentYear = DateTime.Now.Date.Month >= 7 ? DateTime.Now.Date.Year : DateTime.Now.Date.Year - 1;
            // The loop keeps the last year in its fixed range that has data, so
            // latestAvailableYear ends as the newest such year, or 0 if none has data. Example: if
            // the default year has no data yet but the year before does, currentYearExists stays
            // false and the earlier year is used.
            int latestAvailableYear = 0;
            bool currentYearExists = false;
            for (int y = 2009; y <= 2026; y++)
            {
                if (SqlGenericFunctions.DoesSchoolYearDataExist((Int16)y))
                {
                    latestAvailableYear = y;
                    if (currentYear == y) currentYearExists = true;
                }
            }
            int yearToUse = currentYearExists ? currentYear : latestAvailableYear;

            // Honor any year passed via ?year= on the login URL.
            var requestedYearRaw = HttpContext.Current.Session["ZENRETIXTech_SelectedYear"] as string;
            if (!string.IsNullOrEmpty(requestedYearRaw))
            {
                int reqYear;
                // A requested year is used only if it parses, lies in the same range as the loop
                // and has data; otherwise the year chosen above stands.
                if (int.TryParse(requestedYearRaw, out reqYear) && reqYear >= 2009 && reqYear <= 2026
                    && SqlGenericFunctions.DoesSchoolYearDataExist((Int16)reqYear))
                {
                    yearToUse = reqYear;
                }
            }
            // Removed whether or not it was used, so a later callback without a new login request
            // falls back to the default year.
            HttpContext.Current.Session.Remove("ZENRETIXTech_SelectedYear");

            // Now Lic_Specs queries the selected year's record.
            Lic_Specs.SetSessionSchoolSpecsForYear((Int16)yearToUse);

            // Honor any building index passed via ?bldg= on the login URL.
            int buildingIndex = 1;
            var requestedBuildingRaw = HttpContext.Current.Session["ZENRETIXTech_SelectedBuildingIndex"] as string;
            if (!string.IsNullOrEmpty(requestedBuildingRaw))
            {
                int reqBld;
                if (int.TryParse(requestedBuildingRaw, out reqBld))
                {
                    // The building count is read from session after the year's specs are set. A
                    // missing count converts to 0, which rejects every requested index. Valid
                    // indexes run from 0 to count minus 1: with 3 buildings, bldg=2 is accepted
                    // and bldg=3 keeps the default of 1.
                    int maxBld = Convert.ToInt16(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);
                    if (reqBld >= 0 && reqBld < maxBld)
                    {
                        buildingIndex = reqBld;
                    }
                }
            }
            HttpContext.Current.Session.Remove("ZENRETIXTech_SelectedBuildingIndex");
            HttpContext.Current.Session["buildingIndex"] = buildingIndex;

            // The chosen building index is also saved in a cookie that lasts one year.
            var buildingCookie = new HttpCookie("Default_Office_Building_cookie");
            buildingCookie.Value = buildingIndex.ToString();
            buildingCookie.Expires = DateTime.Now.AddYears(1);
            context.Response.SetCookie(buildingCookie);

            HttpContext.Current.Session["currUserObject"] = currUser;

            // Logged with building number 0, and the status includes the access level, as in "Tech
            // ReadOnly Login.".
            Log_LoginEvent(0, techName, true, "Tech " + accessLevel + " Login.");

            // Issue the Forms Auth cookie manually so it carries SameSite=Lax.
            var ticket = new FormsAuthenticationTicket(
                1,
                techName,
                DateTime.Now,
                DateTime.Now.AddHours(2),
                false,
                "ZENRETIXSupport");
            // Secure is added only over HTTPS. The ticket is not persistent and expires two hours
            // after it is issued.
            var isHttps = context.Request.IsSecureConnection;
            context.Response.AppendHeader(
                "Set-Cookie",
                FormsAuthentication.FormsCookieName + "=" + FormsAuthentication.Encrypt(ticket)
                    + "; path=/; HttpOnly" + (isHttps ? "; Secure" : "") + "; SameSite=Lax");

            context.Response.Redirect("~/Default.aspx", true);
        }

        private static void RedirectToLogin(HttpContext context)
        {
            context.Response.Redirect("~/Login.aspx", true);
        }

        /// <summary>
        /// False makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Reports Chrome for any user agent containing that word, otherwise the browser name from
        /// the request's capabilities. The cleaned client IP and these values are passed to
        /// LoginSecurity.Security.Log_LoginEvent.
        /// </summary>
        private void Log_LoginEvent(Int16 buildingNum, String UserName, Boolean isLoggedIn, String status)
        {
            string ipAddress = GalmeNia.Common_thread_safe.StringCleaner(HttpContext.Current.Request.UserHostAddress.ToString());
            string browser = (HttpContext.Current.Request.UserAgent.ToString().Contains("Chrome")) ? "Chrome" : HttpContext.Current.Request.Browser.Browser.ToString();
            LoginSecurity.Security.Log_LoginEvent(1, buildingNum, ipAddress, UserName, browser, isLoggedIn, status);
        }
    }
}
