/*
 * Code-behind for an account page that, on first load, sends anyone without a stored user ID to
 * Not_Authenticated.aspx and records the requested path first. The session key GeneralStoreUserID
 * is the shared login state that logged_in_UserID reads and writes. Every load also clears two
 * paging keys, so the product and order history pages start at their first page again. Logging out
 * clears forms authentication and the session before redirecting.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using BririVio;
using BririVio.Databases;
using Telerik.Web.UI;

namespace General_Store
{
    public class My_Account : System.Web.UI.Page
    {
        protected Label lbl_page_title;
        protected Button btn_logout;
        protected System.Web.UI.WebControls.Image img_order_history;
        protected Label lbl_order_history_title;
        protected Label lbl_order_history_copy;
        protected System.Web.UI.WebControls.Image img_payment_methods;
        protected Label lbl_payment_methods_title;
        protected Label lbl__payment_methods_copy;
        protected System.Web.UI.WebControls.Image img_favorites;
        protected Label lbl_favorites_title;
        protected Label lbl_favorites_copy;
        protected System.Web.UI.WebControls.Image img_personal_info;
        protected Label lbl_personal_info_title;
        protected Label lbl_personal_info_copy;
        protected System.Web.UI.WebControls.Image img_child_info;
        protected Label lbl_child_info_title;
        protected Label lbl_child_info_copy;
        protected System.Web.UI.WebControls.Image img_activites_calendar;
        protected Label lbl_activites_calendar_title;
        protected Label lbl_activites_calendar_copy;
        protected System.Web.UI.WebControls.Image img_event_tickets;
        protected Label lbl_event_tickets_title;
        protected Label lbl_event_tickets_copy;
        protected System.Web.UI.WebControls.Image img_community_ed_icon;
        protected Label lbl_community_ed_title;
        protected Label lbl_community_ed_copy;

        public string logged_in_UserID
        {
            get
            {

                // A missing key yields an empty string, which IsLoggedIn treats as not logged in.
                if (Session["GeneralStoreUserID"] != null)
                {
                    return (string)Session["GeneralStoreUserID"];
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
            // The login check runs only on the first request, and postbacks skip it.
            if (!this.Page.IsPostBack)
            {
                IsLoggedIn();
            }

            //re-set paging so if we go back here and navigate, the paging is working correctly
            Session.Remove("ProductsPagePageNumber");
            Session.Remove("OrderHistoryPagePageNumber");
        }

        protected void btn_logout_Click(object sender, EventArgs e)
        {
            Session["GeneralStoreUserID"] = -1;
            System.Web.Security.FormsAuthentication.SignOut();
            Session.Abandon();
            Session["LoginRedirect"] = "";
            // Passing true ends the response here, so nothing after this line runs.
            Response.Redirect("~/Not_Authenticated.aspx", true);
        }

        ///<summary>
        ///Check the login status of the user
        ///</summary>
        protected bool IsLoggedIn()
        {
            bool isLoggedIn = false;

            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                isLoggedIn = true;
            }
            else
            {
                // The path keeps its query string, for example /My_Account.aspx?tab=2, and is
                // stored under LoginRedirect before the redirect.
                Session["LoginRedirect"] = Request.Url.PathAndQuery;
                // Because this redirect ends the response, the return below is reached only when
                // isLoggedIn is true.
                Response.Redirect("~/Not_Authenticated.aspx", true);
            }

            return isLoggedIn;
        }
    }
}
