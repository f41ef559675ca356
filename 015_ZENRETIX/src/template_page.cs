/*
 * Page class that only declares its server controls as protected fields; its empty Page_Load adds
 * no load-time behavior.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class template_page : System.Web.UI.Page
{
    #region web_controls

    protected HtmlHead Head1;
    protected javascript_functions IncJavaScriptFunctions;
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected header_info ucHeaderInfo;
    /// <summary>
    /// ASP.NET requires a ScriptManager on the page, here ScriptManager1, for an UpdatePanel to do
    /// partial postbacks.
    /// </summary>
    protected UpdatePanel update_panel_main;

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
