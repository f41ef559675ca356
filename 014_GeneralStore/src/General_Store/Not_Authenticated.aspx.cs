/*
 * Page for signed-out visitors: on first load it reads the session user ID and sends a visitor who
 * already has one to My_account.aspx.
 */
using System;

namespace General_Store
{
    public partial class Not_Authenticated : System.Web.UI.Page
    {
        public string logged_in_UserID
        {
            get
            {
                // The cast gives null when the session key is missing, and the getter turns that
                // into an empty string.
                var loggedInID = (string)Session["GeneralStoreUserID"];
                if (loggedInID != null)
                {
                    return loggedInID;
                }
                return string.Empty;
            }
            set
            {
                Session["GeneralStoreUserID"] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                IsLoggedIn();
            }
        }

        /// <summary>
        /// Checks Current Session variable for a logged in user
        /// </summary>
        protected bool IsLoggedIn()
        {
            bool loggedIn = false;
            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                loggedIn = true;
                // Passing true ends the response, so the return below is never reached for a
                // signed-in user.
                Response.Redirect("~/My_account.aspx", true);
            }
            return loggedIn;
        }
    }
}
