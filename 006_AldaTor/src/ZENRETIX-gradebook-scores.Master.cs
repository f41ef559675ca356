/*
 * Master page for the gradebook-scores pages, doing the same work as the seating-chart master.
 * Each load writes a browser-dependent doctype, and the first load keeps the referring URL in
 * ViewState and fills the build-date label. The back link redirects to that saved URL, and the
 * logout link goes to the logout page.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ZENRETIX;

public class ZENRETIX_gradebook_scores_master : System.Web.UI.MasterPage
{
    protected Literal docType;
    protected Literal compatible;
    protected HtmlHead Head1;
    protected javascript_functions IncJavaScriptFunctions;
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected HtmlTable Main_Table;
    protected LinkButton lb_back_button;
    protected HyperLink hl_home;
    protected HtmlTableCell Main_Content;
    protected header_info HeaderInfo;
    protected Panel pnl_master;
    protected ContentPlaceHolder ContentPlaceHolder_main;
    protected LinkButton lb_logout;
    protected Label lbl_quick_links;
    protected ContentPlaceHolder ContentPlaceHolder_right;
    protected Label lbl_BuildDate;

    protected void Page_Load(object sender, EventArgs e)
    {
        // IE types look like "IE8" or "IE10", so the number left after the two-letter prefix is
        // the browser's major version.
        string browser = Request.Browser.Type;

        if (browser.Contains("IE"))
        {
            // Versions up to 9 get the XHTML 1.0 Transitional doctype, for example "IE8" gives 8,
            // and 10 or above gets the short HTML5 doctype.
            if (Convert.ToInt16(browser.Remove(0, 2)) <= 9)
            {
                docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
            }
            else
            {
                docType.Text = "<!doctype html>";
                // Trident/6.0 in the user agent adds an x-ua-compatible tag that asks for IE9
                // document mode.
                if (Request.UserAgent.Contains("Trident/6.0"))
                {
                    compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
                }
            }
        }
        else
        {
            // Any browser whose type lacks "IE" gets the XHTML 1.0 Transitional doctype.
            docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
        }

        // if this is the first time the page has been loaded and...
        if (Page.IsPostBack == false)
        {
            // ...the calling page was a different web page...
            if (Request != null && Request.UrlReferrer != null)
            {
                // ...save the Url in the ViewState...
                ViewState["ReferrerUrl"] = Request.UrlReferrer.ToString();
            }
            // The label is filled only on the first load, and Application["BuildDate"] has to
            // exist by then.
            lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";

        }
    }
    protected void btn_Back_Click(object sender, EventArgs e)
    {
        // ...if the url is not null..
        if (ViewState["ReferrerUrl"] != null)
        {
            // Only a referrer captured on the first load is used, so repeated postbacks still
            // return to the page that opened this one.
            Response.Redirect(ViewState["ReferrerUrl"].ToString());
        }
    }

    protected void lb_logout_Click(object sender, EventArgs e)
    {
        Response.Redirect(@"~/Logout.aspx");
    }
}
