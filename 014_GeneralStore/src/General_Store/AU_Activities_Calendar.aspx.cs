/*
 * Code-behind for the activities calendar page; its Page_Load is empty, so no server code runs
 * when the page loads.
 */
using ZENRETIX_Schedule_Events;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace General_Store
{
    public partial class Activities_Calendar : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
