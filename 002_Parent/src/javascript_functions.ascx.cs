/*
 * Adds a script include for the shared JavaScriptFunctions.js file to the hosting page during
 * PreRender. The app-relative path is resolved to a client URL first, and the include is
 * registered under the Page type.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class javascript_functions : System.Web.UI.UserControl
{
    protected void Page_PreRender(object sender, EventArgs e)
    {
        //Register the JavaScriptFunctions.Js file into the page.
        string key = "JavaScriptFunctions";
        string filename = "~/includes/JavaScriptFunctions.js";
        Type cstype = typeof(System.Web.UI.Page);
        ClientScriptManager csm = Page.ClientScript;
        if (!csm.IsClientScriptIncludeRegistered(cstype, key))
            csm.RegisterClientScriptInclude(cstype, filename, ResolveClientUrl(filename));
    }
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
