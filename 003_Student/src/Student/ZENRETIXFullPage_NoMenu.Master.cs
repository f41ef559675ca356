/*
 * Chooses the doctype and an optional IE compatibility meta tag for pages using this master, based
 * on the browser type the request reports.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

namespace Student
{
    public partial class ZENRETIXFullPage_NoMenu : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string browser_type = base.Request.Browser.Type;
            if (browser_type.Contains("IE"))
            {
                // Types like "IE8" lose their first two characters, leaving "8", so IE 9 and below
                // get the XHTML Transitional doctype; "IE10" gets the HTML5 doctype, plus an IE=9
                // tag when the user agent has Trident/6.0.
                if (Convert.ToInt16(browser_type.Remove(0, 2)) <= 9)
                {
                    docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
                }
                else
                {
                    docType.Text = "<!doctype html>";
                    string user_agent = base.Request.UserAgent;

                    if (user_agent.Contains("Trident/6.0"))
                    {
                        compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
                    }
                }
            }
            else if (browser_type.Contains("InternetExplorer"))
            {
                // Types named InternetExplorer get the HTML5 doctype, and Trident/6.0 or 7.0 user
                // agents are also told to render as IE 9.
                docType.Text = "<!doctype html>";
                string user_agent = base.Request.UserAgent;

                if (user_agent.Contains("Trident/6.0") || user_agent.Contains("Trident/7.0"))
                {
                    compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
                }
            }
            else
            {
                // Every other browser gets the XHTML Transitional doctype.
                docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
            }
        }

    }
}
