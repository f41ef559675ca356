/*
 * Empty code-behind for a language selector alert box; the page load does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Material_UI_Controls
{
    public partial class Material_Language_Selector : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
