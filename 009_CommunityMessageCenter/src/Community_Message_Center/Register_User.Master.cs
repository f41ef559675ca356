/*
 * Master page for the registration pages. Its Page_Load does no work, so its behavior comes from
 * its declared controls.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Community_Message_Center
{
    public partial class Register_User : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
