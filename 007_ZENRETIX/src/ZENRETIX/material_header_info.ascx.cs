/*
 * User control code-behind; its load handler reads the page's postback flag and changes no
 * control.
 */
using MySql.Data.MySqlClient;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RensaFen;

namespace ZENRETIX
{
    public partial class material_header_info : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            bool isPostBack = Page.IsPostBack;
        }
    
    }
}
