/*
 * User control for an update-progress indicator; its load handler does nothing.
 */
using System;

public partial class progress : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
