/*
 * Wraps the desktop student pages. When the session lacks its Specs entry it ends the login, and
 * it picks a doctype suited to the requesting browser. It stores the referrer for the Back button,
 * adjusts site-tree nodes as they bind, and lets the user switch to the mobile layout through a
 * cookie.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObveRel;

public partial class ZENRETIX_online_student : System.Web.UI.MasterPage
{
    #region Page_Init
    /// <summary>
    /// One of the first functions to execute in the 
    /// page life cycle.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Init(object sender, EventArgs e)
    {
        // A live session without Specs counts as not logged in: sign out, abandon the session,
        // send the user to the login page and end the response so nothing further runs.
        if ((HttpContext.Current.Session != null) && (Session["Specs"] == null))
        {
            FormsAuthentication.SignOut();
            Session.Abandon();
            FormsAuthentication.RedirectToLoginPage();
            Response.End();
        }
    }
    #endregion

    #region Page_Load
    /// <summary>
    /// Called when the Load lifecyle event occurs.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        String sBrowserType = Request.Browser.Type;
        if (sBrowserType.Contains("IE"))
        {
            // Browser.Type is "IE" followed by the version, so dropping two characters leaves the
            // number: "IE8" gives 8 and the XHTML transitional doctype, "IE10" gives the HTML5
            // doctype.
            if (Convert.ToInt16(sBrowserType.Remove(0, 2)) <= 9)
            {
                docType.Text = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">";
            }
            else
            {
                docType.Text = "<!doctype html>";
                // Trident/6.0 in the user agent also gets a compatibility tag asking for IE=9
                // rendering.
                if (Request.UserAgent.Contains("Trident/6.0"))
                {
                    compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
                }
            }
        }
        else
        {
            docType.Text = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">";
        }

        if (!Page.IsPostBack)
        {
            if (Request != null)
                if (Request.UrlReferrer != null)
                {
                    // Saved only on the first request, so postbacks don't replace it with this
                    // page's own URL; btn_Back_Click reads it.
                    ViewState["ReferrerUrl"] = Request.UrlReferrer.ToString();
                }

            lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";
        }
    }
    #endregion

    #region RadTreeView1_DataBound
    /// <summary>
    /// Fires after the Site Tree has been bound to the DataSource
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void RadTreeView1_DataBound(object sender, Telerik.Web.UI.RadTreeNodeEventArgs e)
    {
        this.RadTreeView1RemoveChildNode(e);
    }
    #endregion

    #region RadTreeView1RemoveChildNode
    private void RadTreeView1RemoveChildNode(Telerik.Web.UI.RadTreeNodeEventArgs e)
    {
        // The state of the first building decides whether the Direct Admissions node stays.
        string sState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        Telerik.Web.UI.RadTreeNode currentNode = e.Node;
        if (currentNode.DataItem != null)
        {
            currentNode.ExpandedImageUrl = "./images/arrowOpen.gif";
            currentNode.ImageUrl = ("./images/arrow.gif");
            // The Home node gets the home image and starts expanded, while Direct Admissions is
            // removed unless that state is "MN".
            if (currentNode.DataItem.ToString() == "Home")
            {
                currentNode.ExpandedImageUrl = "./images/home.gif";
                currentNode.ImageUrl = ("./images/home.gif");
                currentNode.Expanded = true;
            }
            if (currentNode.DataItem.ToString() == "Direct Admissions" && sState != "MN")
            {
                currentNode.Remove();
            }
        }
    }
    #endregion

    #region btn_Back_Click
    /// <summary>
    /// Fires after the Back button is clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_Back_Click(object sender, EventArgs e)
    {
        // Without a stored referrer the Back click does nothing.
        if (ViewState["ReferrerUrl"] != null)
        {
            Response.Redirect(ViewState["ReferrerUrl"].ToString());
        }
    }
    #endregion

    protected void lnk_Mobile_Click(object sender, EventArgs e)
    {
        // A missing cookie is created with Mobile=true for five days; an existing one is renewed
        // only if it already has a Mobile value, otherwise it is left unchanged.
        if (HttpContext.Current.Request.Cookies["ZENRETIXMobile"] == null)
        {
            HttpCookie zenretixCookie = new HttpCookie("ZENRETIXMobile");
            zenretixCookie.Expires = DateTime.Now.AddDays(5);
            zenretixCookie["Mobile"] = "true";
            Response.Cookies.Add(zenretixCookie);
        }
        else if (HttpContext.Current.Request.Cookies["ZENRETIXMobile"] != null)
        {
            if (HttpContext.Current.Request.Cookies["ZENRETIXMobile"]["Mobile"] != null)
            {
                HttpCookie zenretixCookie = HttpContext.Current.Request.Cookies["ZENRETIXMobile"];
                zenretixCookie.Expires = DateTime.Now.AddDays(5);
                zenretixCookie["Mobile"] = "true";
                Response.Cookies.Set(zenretixCookie);
            }
        }
        // Reloading the same URL makes the next request carry the updated cookie.
        Response.Redirect(Request.RawUrl);
    }
}
