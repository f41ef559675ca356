/*
 * Adds three script includes to the page during PreRender: the shared functions file, the minified
 * jQuery file and the minified chosen plugin. Each include is registered only if its key has not
 * been registered on the page yet.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class javascript_functions : System.Web.UI.UserControl
{
    protected void Page_PreRender(object sender, EventArgs e)
    {
        string key = "JavaScriptFunctions";
        string url = "~/includes/JavaScriptFunctions.js";
        Type cstype = typeof(Page);

        ClientScriptManager cs = Page.ClientScript;

        // The include checks and registrations all use typeof(Page) as their type, so other
        // controls can test the same keys for this page.
        if (!cs.IsClientScriptIncludeRegistered(cstype, key))
        {
            cs.RegisterClientScriptInclude(cstype, url, ResolveClientUrl(url));
        }

        if (!cs.IsClientScriptIncludeRegistered(cstype, "jquery.min"))
        {
            cs.RegisterClientScriptInclude(cstype, "~/ZENRETIX_styles/jQuery/jquery.min.js", ResolveClientUrl("~/ZENRETIX_styles/jQuery/jquery.min.js"));
        }

        if (!cs.IsClientScriptIncludeRegistered(cstype, "chosen.jquery.min"))
        {
            cs.RegisterClientScriptInclude(cstype, "~/includes/chosen.jquery.min.js", ResolveClientUrl("~/includes/chosen.jquery.min.js"));
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
}
