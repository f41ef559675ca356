/*
 * Adds script includes to the hosting page during pre-render: the shared JavaScript functions file
 * and jQuery. Each registration is skipped when the checked key is already registered.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class javascript_functions : System.Web.UI.UserControl
{
    protected void Page_PreRender(object sender, EventArgs e)
    {
        string scriptName = "JavaScriptFunctions";
        string scriptUrl = "~/includes/JavaScriptFunctions.js";

        Type csType = typeof(Page);

        ClientScriptManager cs = Page.ClientScript;

        // Embed the script in the page if it is not already.
        if (!cs.IsClientScriptIncludeRegistered(csType, scriptName))
        {
            // ResolveClientUrl turns the "~" path into a URL relative to this control's location,
            // as the browser will request it.
            cs.RegisterClientScriptInclude(csType, scriptUrl, ResolveClientUrl(scriptUrl));
        }

        if (!cs.IsClientScriptIncludeRegistered(csType, ((string)"jquery.min")))
        {
            cs.RegisterClientScriptInclude(csType, "../ZENRETIX_Styles/jQuery/jquery.min.js", ResolveClientUrl("../ZENRETIX_Styles/jQuery/jquery.min.js"));
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
