using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using Telerik.Web.UI.ExportInfrastructure;


public partial class ZENRETIXFullPage_NoMenu : System.Web.UI.MasterPage //MasterPage
{


    /// <summary>
    /// Same doctype and compatibility-meta choice as the full master page, but without the referrer
    /// or build date.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        string lv_browser = Request.Browser.Type;
        // Takes the version from a browser type such as "IE9". A non-numeric remainder would throw
        // a FormatException.
        if (lv_browser.Contains("IE")) {
            if (Convert.ToInt16(lv_browser.Remove(0, 2)) <= 9) {
                // Old doctype
                docType.Text = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">";
            } else {
                // New doctype
                docType.Text = @"<!doctype html>";
                if (Request.UserAgent.Contains("Trident/6.0")) {
                    // Force compatibility mode (back to version 9) for Win8.x IE until it's fixed with the Ajax Control Toolkit
                    compatible.Text = @"<meta http-equiv=""x-ua-compatible"" content=""IE=9"">";
                }
            }
        } else if (lv_browser.Contains("InternetExplorer")) {
            // Cannot detect version using Request.Browser.Version - it always returns 11.0 even with compatibility mode...
            // Request.Browser.Version returns 7.0 (spoofed) with meta to IE8
            // New doctype
            docType.Text = @"<!doctype html>";
            // IE11 reports the type "InternetExplorer", so the Trident token in the user agent
            // decides whether to force IE9 mode.
            string lv_UserAgent = Request.UserAgent;
            if (lv_UserAgent.Contains("Trident/6.0") || lv_UserAgent.Contains("Trident/7.0")) {
                // Force compatibility mode (back to version 9) for Win8.x IE or Win 7.x IE until it's fixed with the Ajax Control Toolkit
                compatible.Text = @"<meta http-equiv=""x-ua-compatible"" content=""IE=9"">";
            }
        } else {
            // Old doctype
            docType.Text = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">";
        }
    }
}
