/*
 * Acts as the mobile master page. It ends the visit when the session lacks its "Specs" entry,
 * builds the navigation list from the site map's top-level nodes, and hides the back and menu
 * buttons on default pages. Page_Init runs first and sends the user to the login page, and the
 * link button stores Mobile as "false" in a cookie and reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Mobile : System.Web.UI.MasterPage
{
    protected void Page_Init(object sender, EventArgs e)
    {
        if (HttpContext.Current.Session != null)
        {
            if (Session["Specs"] == null)
            {
                // Sign-out, abandoning the session and the login redirect happen together;
                // Response.End then stops the page so no later event runs.
                System.Web.Security.FormsAuthentication.SignOut();
                Session.Abandon();
                System.Web.Security.FormsAuthentication.RedirectToLoginPage();
                Response.End();
            }
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        foreach (SiteMapNode item in SiteMap.RootNode.ChildNodes)
        {
            // Each top-level site map child becomes an li holding an anchor with its URL and
            // title, added to Nav before the check below may take it out again.
            System.Web.UI.HtmlControls.HtmlGenericControl li = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            System.Web.UI.HtmlControls.HtmlGenericControl a = new System.Web.UI.HtmlControls.HtmlGenericControl("a");
            a.Attributes.Add("href", item.Url.ToString());
            a.Attributes.Add("data-ajax", "false");
            a.InnerText = item.Title.ToString();
            li.Controls.Add(a);

            // Add the navigation node.
            Nav.Controls.Add(li);

            // Test the mobile specs to see that they may see this page

            if (HttpContext.Current.Session["Specs"] != null)
            {
                // When Lic_Fees() returns false, only the node titled exactly "Tuition/Fees" is
                // dropped.
                if (!Lic_Specs.Lic_Fees() && (item.Title.ToString() == "Tuition/Fees"))
                {
                    
                    // Not ok to see this, remove item

                    Nav.Controls.Remove(li);

                }
               
            }
            else
            {
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");

            }
        }

        //Hide back button for the default page we don't need it there
        if (HttpContext.Current.Request.Url.AbsolutePath.ToUpper().Contains("DEFAULT"))
        {
            // The path is upper-cased first, so any path containing "default" in any case hides
            // both buttons.
            btn_back.Visible = false;
            btn_menu.Visible = false;
        }

        //Add build date in the front
        if (!IsPostBack)
        {
            lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";
        }
    }

    protected void lnk_Mobile_Click(object sender, EventArgs e)
    {
        // A new cookie is created when none exists; an existing one is updated only when it
        // already holds a Mobile value, otherwise nothing is written.
        if (HttpContext.Current.Request.Cookies["ZENRETIXMobile"] == null)
        {
            HttpCookie cookiejmc = new HttpCookie("ZENRETIXMobile");
            cookiejmc.Expires = DateTime.Now.AddDays(5);
            cookiejmc["Mobile"] = "false";

            Response.Cookies.Add(cookiejmc);
        }
        else
        {
            if (HttpContext.Current.Request.Cookies["ZENRETIXMobile"] != null
                && HttpContext.Current.Request.Cookies["ZENRETIXMobile"]["Mobile"] != null)
            {
                HttpCookie cookiejmc = HttpContext.Current.Request.Cookies["ZENRETIXMobile"];

                cookiejmc.Expires = DateTime.Now.AddDays(5);
                cookiejmc["Mobile"] = "false";

                Response.Cookies.Set(cookiejmc);
            }
        }
        
        // Redirect back to the same page reloaded.
        Response.Redirect(Request.RawUrl);
    }
}
