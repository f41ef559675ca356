using System.Web;

namespace ObveRel
{
    public class Student
    {
        public static object GetSessionObj(string SessionName)
        {
            if (HttpContext.Current.Session[SessionName] == null)
            {
                // session expired, send the user to the time-out page
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                return 0;
            }
            return HttpContext.Current.Session[SessionName];
        }
    }
}
