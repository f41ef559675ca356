/*
 * Page with an empty Page_Load, so it only renders its declared content.
 */
using System;
using System.Web;

namespace Community_Message_Center
{
    public partial class Session_Time_out : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
