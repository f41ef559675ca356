using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class javascript_functions : System.Web.UI.UserControl
{
    protected void Page_PreRender(object sender, EventArgs e)
    {
        //register javascript functions
        string scriptKey = "JavaScriptFunctions";
        //set the location of the file to be registered
        string url = "~/includes/JavaScriptFunctions.js";
        Type csType = typeof(Page);
        // Get a ClientScriptManager reference from the Page class.
        ClientScriptManager cs = Page.ClientScript;
        // Check to see if the startup script is already registered.
        if (!cs.IsClientScriptIncludeRegistered(csType, scriptKey))
        {
          //this registers the file in the head section
            cs.RegisterClientScriptInclude(csType, url, ResolveClientUrl(url));
        }

        //register jQuery
        if (!cs.IsClientScriptIncludeRegistered(csType, "jquery.min"))
        {
          //this registers the file in the head section
            cs.RegisterClientScriptInclude(csType, "~/ZENRETIX_styles/jQuery/jquery.min.js", ResolveClientUrl("~/ZENRETIX_styles/jQuery/jquery.min.js"));
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
