using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class javascript_functions : System.Web.UI.UserControl
{
    #region Page_PreRender
    /// <summary>
    /// One of the last functions to execute in the 
    /// page life cycle.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_PreRender(object sender, EventArgs e)
    {
        String csScriptName = "JavaScriptFunctions";

        String csFileName = "~/includes/JavaScriptFunctions.js";

        Type csType = typeof(System.Web.UI.Page);

        ClientScriptManager csManager = Page.ClientScript;

        // The check and the registration use different keys (the script name and the file path),
        // so the check never finds this include. Registration relies on the script manager's own
        // key to avoid adding it twice.
        if (!csManager.IsClientScriptIncludeRegistered(csType, csScriptName))
        {
            csManager.RegisterClientScriptInclude
                (csType, csFileName, ResolveClientUrl(csFileName));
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
    }
    #endregion

}
