/*
 * Code-behind for a user control whose Page_Load is empty, so it adds no behavior.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class progress : System.Web.UI.UserControl
{
    #region Events
    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    #endregion
    #endregion
}
