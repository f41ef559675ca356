/*
 * Returns a class session as a downloadable .ics calendar file. It checks that the two query
 * values are present and builds the calendar text with GeneralStore_Community_Ed, then writes that
 * text as an attachment named ClassSchedule.ics.
 */
using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using IxlaRex;  // GeneralStore_Community_Ed helpers

namespace General_Store
{
    public class DownloadIcsHandler : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            // 1) Read query-string params
            string edId = context.Request.QueryString["communityEdID"];
            string sessionId = context.Request.QueryString["sessionID"];

            // 2) Validate
            if (string.IsNullOrEmpty(edId) || string.IsNullOrEmpty(sessionId))
            {
                context.Response.StatusCode = 400;
                context.Response.Write("Invalid request.");
                return;
            }

            // 3) Build the iCal content for the class session
            string icsContent = GeneralStore_Community_Ed
                .CreateCommunityEdClassSessionIcalStringForExport(edId, sessionId);

            // 4) Output as .ics
            context.Response.Clear();
            // Output is buffered, then Flush sends the calendar text and End stops further
            // processing of the request.
            context.Response.Buffer = true;
            context.Response.ContentType = "text/calendar";
            context.Response.AppendHeader("Content-Disposition",
                "attachment; filename=ClassSchedule.ics");
            context.Response.Write(icsContent);
            context.Response.Flush();
            context.Response.End();
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable => false;
    }
}
