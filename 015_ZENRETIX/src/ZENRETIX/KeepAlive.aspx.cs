using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZENRETIX
{
    public partial class KeepAlive : System.Web.UI.Page
    {
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
