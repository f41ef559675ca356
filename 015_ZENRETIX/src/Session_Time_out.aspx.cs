using System;

/// <summary>
/// Description: This page tells users that their session has timed out.
/// </summary>
public partial class Session_Time_out : System.Web.UI.Page
{
  protected void Page_Load(object sender, EventArgs e)
  {
    if (!Page.IsPostBack)
    {
      lbl_message.Text = "Your session has timed out. Please sign in again.";
    }
  }

  protected void lb_Click(object sender, EventArgs e)
  {
    Response.Redirect("~/Login.aspx");
  }
}
