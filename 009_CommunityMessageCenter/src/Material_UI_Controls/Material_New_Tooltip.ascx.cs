using System;
using System.Web;
using System.Web.UI;

namespace Material_UI_Controls
{
    public partial class Material_New_Tooltip : System.Web.UI.UserControl
    {
        // To customize the page/document object it is attached to.
        public string TargetControl { get { return toolTip_div.Attributes["TargetControl"]; } set { toolTip_div.Attributes.Add("TargetControl", value); } }
        public string ToolTip_Message { get { return lbl_tooltip_Text.Text; } set { lbl_tooltip_Text.Text = value; } }

        public string ThePageName { get { return toolTip_div.Attributes["ThePageName"]; } set { toolTip_div.Attributes.Add("ThePageName", value); } }
        public string TheModule { get { return toolTip_div.Attributes["TheModule"]; } set { toolTip_div.Attributes.Add("TheModule", value); } }

        // If not set it defaults to 30 days.
        public string ExpireDate { get { return toolTip_div.Attributes["ExpireDate"]; } set { toolTip_div.Attributes.Add("ExpireDate", value); } }

        // Built from where you use this control.
        public string CookieName { get { return toolTip_div.Attributes["CookieName"]; } set { toolTip_div.Attributes.Add("CookieName", value); rtt_tooltip.Attributes.Add("CookieName", value); } }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                string myCookie_name = TheModule + "_" + ThePageName + "_" + TargetControl;

                CookieName = myCookie_name;

                HttpCookie Tooltip_cookie = Request.Cookies[myCookie_name];

                if (Tooltip_cookie != null)
                {
                    //If the cookie is there - check to see if it has expired so we know wether we need to show the tooltip or not.
                    if (string.IsNullOrEmpty(ExpireDate) || DateTime.Parse(ExpireDate) > DateTime.Now)
                    {
                        //if value is set to false - we actually make the div hidden from view entirely.

                        if (Tooltip_cookie.Value.Equals("On=False"))
                        { toolTip_div.Visible = false; }
                    }
                    else
                    { toolTip_div.Visible = false; }
                }
                else
                {
                    // if we do not have the cookie - we need to set the cookie.

                    if (string.IsNullOrEmpty(ExpireDate))
                    {
                        DateTime eDate = DateTime.Now;
                        eDate = eDate.AddDays(30);
                        ExpireDate = eDate.ToShortDateString();
                    }

                    HttpCookie newCookie = new HttpCookie(myCookie_name);
                    newCookie.Values.Add("On", "True");
                    newCookie.Expires = DateTime.Parse(ExpireDate);

                    Response.Cookies.Add(newCookie);

                }

            }

        }
    }
}
