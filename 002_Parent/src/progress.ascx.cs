/*
 * Code-behind for the progress user control; its only member is an empty Page_Load, so nothing is
 * computed on the server and whatever the control shows comes from its markup.
 */
using LantaVo;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Security;
using TelmeLio;
using GalmeNia;
using MySql.Data.MySqlClient;
using System.Web.Services;
using System.Drawing.Imaging;
using Telerik.Web.UI;
using Telerik.Web.UI.Grid;

public partial class progress : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
