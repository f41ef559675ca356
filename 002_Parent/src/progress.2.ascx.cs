/*
 * User control with an empty load handler; its UpdateProgress field is declared separately.
 */
using System;
using System.Web.UI;

public partial class progress : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
