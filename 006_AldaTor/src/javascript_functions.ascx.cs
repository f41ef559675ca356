/*
 * Adds two script include tags to the hosting page during PreRender: the shared JavaScript
 * functions file and the jQuery library. Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class javascript_functions : System.Web.UI.UserControl
{
    protected void Page_PreRender(object sender, EventArgs e)
    {
        string tmpScriptName = "JavaScriptFunctions";
        string tmpScriptFilePath = "~/includes/JavaScriptFunctions.js";
        Type cstype = typeof(Page);
        ClientScriptManager cs = Page.ClientScript;

        if (!cs.IsClientScriptIncludeRegistered(cstype, tmpScriptName))
        {
            // ResolveClientUrl turns the app-relative "~/" path into a URL relative to the current
            // page, so the tag resolves from pages in any folder.
            cs.RegisterClientScriptInclude(cstype, tmpScriptFilePath, ResolveClientUrl(tmpScriptFilePath));
        }
        if (!cs.IsClientScriptIncludeRegistered(cstype, "jquery.min"))
        {
            cs.RegisterClientScriptInclude(cstype, "~/ZENRETIX_styles/jQuery/jquery.min.js", ResolveClientUrl("~/ZENRETIX_styles/jQuery/jquery.min.js"));
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
