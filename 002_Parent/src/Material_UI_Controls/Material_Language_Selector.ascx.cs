/*
 * Code-behind for a language selector whose load handler does no work.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LantaVo;

namespace Material_UI_Controls
{
    public partial class Material_Language_Selector : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           

        }


    }
}
