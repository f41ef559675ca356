/*
 * Page code-behind whose load handler is empty, so it adds no server-side behaviour.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Iowa_Bar_Code_Redirect : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
