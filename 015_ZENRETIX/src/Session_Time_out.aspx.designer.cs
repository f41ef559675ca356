public partial class Session_Time_out
{
  protected System.Web.UI.HtmlControls.HtmlHead Head1;
  protected javascript_functions IncJavaScriptFunctions;
  protected System.Web.UI.HtmlControls.HtmlForm form1;
  protected System.Web.UI.ScriptManager ScriptManager1;
  protected System.Web.UI.WebControls.Label lbl_message;
  protected System.Web.UI.WebControls.LinkButton lb_back;
}
