/*
 * Sends every request for this page on to Event_GATE.aspx, passing false so the current response
 * is not ended.
 */
using System;
using TelmeLio;

using MySql.Data;
using MySql.Data.MySqlClient;

namespace Event_GATE
{
  public partial class Default : System.Web.UI.Page
  {
    protected void Page_Load(object sender, EventArgs e)
    {
        Response.Redirect("~/Event_GATE.aspx",false);
    }

  }
}
