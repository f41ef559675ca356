/*
 * Builds the breadcrumb trail for the reports landing page. Page_Load calls SetBreadcrumbs only on
 * the first request, not on postbacks. SetBreadcrumbs fills a two-row table of label and click
 * script and binds it to the rpt_Breadcrumbs repeater.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Net.Mail;
using System.IO.Compression;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using TelmeLioLib;
using TelmeLioLib.DBQ;
using ZENRETIXFileLib;
using ZENRETIXFileLib.TSV;
using ZENRETIXFileLib.CSV;
using ZENRETIXJavascriptLib;
using ZENRETIXMessagesLib;
using ZENRETIXMessagesLib.SMS;
using ZENRETIXMessagesLib.SMTP;
using ZENRETIXNetworkLib;
using ZENRETIXNetworkLib.SSH;
using ZENRETIXNetworkLib.FTP;

namespace ZENRETIX.General_Store.Reports
{
    public partial class general_store_reports_landing : System.Web.UI.Page
    {
        /// <summary>
        /// Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // On postbacks the breadcrumbs are not rebuilt or rebound here.
            if (!Page.IsPostBack)
            {
                SetBreadcrumbs();
            }
        }
        /// <summary>
        /// SetBreadcrumbs
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable dtbl = new DataTable();
            // Each row pairs a display label with a client-side script string, and row order is
            // the order the crumbs appear.
            dtbl.Columns.Add("Breadcrumb", typeof(string));
            dtbl.Columns.Add("OnClick", typeof(string));

            DataRow dr = dtbl.NewRow();
            dr["Breadcrumb"] = "General Store";
            // The path is relative to this page's folder, so "../" goes up one level to the store
            // landing page.
            dr["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            dtbl.Rows.Add(dr);

            dr = dtbl.NewRow();
            dr["Breadcrumb"] = "Reports";
            // The last crumb points back at this same page, so clicking it reloads the reports
            // landing page.
            dr["OnClick"] = "window.location.href='general_store_reports_landing.aspx';";
            dtbl.Rows.Add(dr);

            // Binding the table gives the repeater one item per row, two here.
            rpt_Breadcrumbs.DataSource = dtbl;
            rpt_Breadcrumbs.DataBind();
        }
    }
}
