/*
 * Picks, on each page load, the doctype and optional IE compatibility meta tag this master page
 * emits, from the request's browser type and user agent, and writes them into the docType and
 * compatible literals. Browsers matching neither IE check get the XHTML 1.0 Transitional doctype.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Linq;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using ZENRETIX;

namespace Teacher
{
    public partial class ZENRETIXFullPage_NoMenu : System.Web.UI.MasterPage
    {
        

        protected void Page_Load(object sender, EventArgs e)
        {

            string browser = HttpContext.Current.Request.Browser.Type;

            //IE9 and previous versions
            if (browser.Contains("IE"))
            {

                // Drops the first two characters, so a type of "IE8" gives 8; if the rest is not
                // numeric, Convert.ToInt16 throws.
                Int16 browserVersion = Convert.ToInt16(browser.Remove(0, 2));

                if (browserVersion <= 9)
                {
                    docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
                }
                else
                {
                    docType.Text = "<!doctype html>";

                    // IE10 and later get the HTML5 doctype, and a Trident/6.0 user agent is also
                    // held to IE9 document mode.
                    if (HttpContext.Current.Request.UserAgent.Contains("Trident/6.0"))
                    {
                        compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
                    }

                }
            }

            else if (browser.Contains("InternetExplorer"))
            {

                docType.Text = "<!doctype html>";
                string test = HttpContext.Current.Request.UserAgent;
                // A Trident/6.0 or Trident/7.0 user agent gets the IE9 document-mode meta tag.
                if ((test.Contains("Trident/6.0")) || (test.Contains("Trident/7.0")))
                {
                    compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
                }

            }
            else
            {
                docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
            }
        }
    }
}
