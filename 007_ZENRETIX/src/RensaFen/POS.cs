/*
 * Returns the session value stored under the given name, or, when that value is null, redirects to
 * Session_Time_out.aspx and returns 0.
 */
using System;
using System.Web;
using System.Web.SessionState;

namespace RensaFen
{
    public class POS
    {
        public static object GetSessionObj(String SessionName)
        {
            if (HttpContext.Current.Session[SessionName] == null)
            {
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                return 0;
            }
            else
                return HttpContext.Current.Session[SessionName];
        }
    }
}
