/*
 * Shows phone-number status records (error code, message and update date) together with the name
 * of the contact, student or community messenger each number belongs to. GetTheRecords builds one
 * UNION query, and LoadRecords binds its result to both the RadGrid and the Repeater. LoadRecords
 * also stores the row count in hdn_total_records, which the footer handlers of both controls read
 * while binding. Data loads on the first request, on the refresh button, and again before each
 * grid export.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelmeLio;
using ZENRETIXGlobalVariables;
using ZENRETIXSecurity;
using Telerik.Web.UI;
using static System.Collections.Specialized.BitVector32;
using DataTable = System.Data.DataTable;

namespace ZENRETIX
{
    public partial class Phone_Number_Status : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
                LoadRecords();
        }

        protected void LoadRecords()
        {
            DataTable theData = GetTheRecords();
            // The count is set before either DataBind call because the footer ItemDataBound
            // handlers read it during binding.
            hdn_total_records.Value = theData.Rows.Count.ToString();
            rg_number_status.DataSource = theData;
            rg_number_status.DataBind();

            rpt_records.DataSource = theData;       // This is the DataTable we built above
            rpt_records.DataBind();          // Binds data to Repeater

            // Asks the data panel to re-render in the partial postback so the new rows reach the
            // browser.
            update_panel_data.Update();
        }

        protected DataTable GetTheRecords()
        {
            string studentLocationTable = "messagecenter_phone_number_status";
            string contactName = "Contacts";
            // Only the Students table name is resolved at run time; the other three names are
            // fixed.
            string studentName = SqlTableDefinitions.GetAYearTablename("Students");
            string communityMessengerTable = "Community_Message_Center_Users";

            // Each UNION branch keeps one PhoneUserType and joins the table holding names for that
            // type: Contacts on FamRefNum, students on StuRefNum, and messenger users on
            // UserAutoSequenceID. Inner joins drop status rows whose id has no match, and UNION
            // removes identical rows.
            string sqlComm = "SELECT ps.AutoSequenceID , ps.UniqueUserID , c.FirstName , c.LastName , ps.PhoneNum , (CASE WHEN ps.Location = 1 THEN 'Contact'"+
                   "    WHEN ps.Location = 2 THEN 'Student'"+
                   "    WHEN ps.Location = 3 THEN 'Community Messenger'"+
                   "   END) AS LocationString , ps.ErrorCode , ps.Message , DATE_FORMAT(ps.UpdateDate, '%m/%d/%Y') AS UpdateDate FROM " + studentLocationTable + " ps "+
                   "JOIN " + contactName + " c ON ps.UniqueUserID = c.FamRefNum "+
                   "WHERE ps.Location = " + (short)PhoneUserType.contact + " "+
                          "UNION "+
                 "SELECT ps.AutoSequenceID , ps.UniqueUserID , s.FirstName , s.LastName , ps.PhoneNum , (CASE WHEN ps.Location = 1 THEN 'Contact'"+
                   "    WHEN ps.Location = 2 THEN 'Student'"+
                   "    WHEN ps.Location = 3 THEN 'Community Messenger'"+
                   "   END) AS LocationString , ps.ErrorCode , ps.Message , DATE_FORMAT(ps.UpdateDate, '%m/%d/%Y') AS UpdateDate FROM " + studentLocationTable + " ps "+
                   "JOIN " + studentName + " s ON ps.UniqueUserID = s.StuRefNum "+
                   "WHERE ps.Location = " + (short)PhoneUserType.student + " "+
                          "UNION "+
                 "SELECT ps.AutoSequenceID , ps.UniqueUserID , CMC.FirstName , CMC.LastName , ps.PhoneNum , (CASE WHEN ps.Location = 1 THEN 'Contact'"+
                   "    WHEN ps.Location = 2 THEN 'Student'"+
                   "    WHEN ps.Location = 3 THEN 'Community Messenger'"+
                   "   END) AS LocationString , ps.ErrorCode , ps.Message , DATE_FORMAT(ps.UpdateDate, '%m/%d/%Y') AS UpdateDate FROM " + studentLocationTable + " ps "+
                   "JOIN " + communityMessengerTable + " CMC ON ps.UniqueUserID = CMC.UserAutoSequenceID "+
                   "WHERE ps.Location = " + (short)PhoneUserType.communitymessenger + " "+
                 " ORDER BY UpdateDate DESC;";

            return DataAccess.RunSqlQuerywithDataTable(sqlComm);
        }

        /// <summary>
        /// Left empty; the grid gets its data only from the DataSource set in LoadRecords.
        /// </summary>
        protected void rg_number_status_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
        }

        protected void rg_number_status_ItemCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName == "ExportToExcel")
            {
                // Reloads and rebinds so the export holds the current rows; IgnorePaging exports
                // every row, not only the visible page.
                LoadRecords();
                rg_number_status.MasterTableView.Rebind();
                rg_number_status.ExportSettings.ExportOnlyData = true;
                rg_number_status.ExportSettings.IgnorePaging = true;
                rg_number_status.ExportSettings.OpenInNewWindow = true;
                rg_number_status.ExportSettings.UseItemStyles = true;
                rg_number_status.MasterTableView.ExportToExcel();
            }

            // Same steps as the Excel export, except item styles are not carried into the PDF.
            if (e.CommandName == "ExportToPdf")
            {
                LoadRecords();
                rg_number_status.MasterTableView.Rebind();
                rg_number_status.ExportSettings.ExportOnlyData = true;
                rg_number_status.ExportSettings.IgnorePaging = true;
                rg_number_status.ExportSettings.OpenInNewWindow = true;
                rg_number_status.ExportSettings.UseItemStyles = false;
                rg_number_status.MasterTableView.ExportToPdf();
            }
        }

        protected void rg_number_status_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // The hidden field keeps the total across postbacks, so the footer shows it even when
            // the grid rebinds without LoadRecords.
            if (e.Item is GridFooterItem)
            {
                ((Label)((GridFooterItem)e.Item).FindControl("lbl_total_records")).Text = hdn_total_records.Value;
            }
        }

        protected void btn_refresh_Click(object sender, EventArgs e)
        {
            LoadRecords();
        }

        protected void rpt_records_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Repeater rptMyRepeater = (Repeater)sender;
            // The Repeater footer gets the same total, and the panel is refreshed so the label
            // change is sent back.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_total_records")).Text = hdn_total_records.Value;
                update_panel_data.Update();
            }
        }

    }
}
