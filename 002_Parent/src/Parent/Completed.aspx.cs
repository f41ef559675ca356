/*
 * Shows the confirmation text after a family enrollment form is submitted: on first load it finds
 * the current school year, reads that year's enrollment settings table, and shows the configured
 * submission message, or a built-in thank-you notice when none is set.
 */
using System;
using System.Data;
using GalmeNia;
using TelmeLio;
using MySql.Data.MySqlClient;

namespace Parent
{
    public class New_Family_Enrollment_Completed : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Panel pnl_message;
        protected System.Web.UI.WebControls.Literal lbl_Completed;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Settings are loaded only on the initial request, not on postbacks.
            if (!Page.IsPostBack)
            {
                LoadSubmissionSettings();
            }
        }

        protected void LoadSubmissionSettings()
        {
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

            string SchoolYear = "";
            short SchoolYearID = 0;
            Common_thread_safe.GetCurrentYearVars(out SchoolYear, out SchoolYearID, conn);
            // The table name depends on the school year found just above, so that lookup must run
            // first.
            string TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Family_Enrollment_Settings", SchoolYear);
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(string.Format(@"SELECT FormSubmissionMessage as FormSubmissionMessage , FormAcceptedMessage as FormAcceptedMessage , FormRejectedMessage as FormRejectedMessage FROM {0};", TableName));

            lbl_Completed.Text = "<span style='font-family:Arial; font-size:16px;'><strong>Data Successfully Sent to office for Review.<br/>Thank you</strong></span>";
            // Only the first row is read; an empty table or an empty message keeps the default
            // text.
            if (dt.Rows.Count > 0 && dt.Rows[0]["FormSubmissionMessage"].ToString().Length > 0)
            {
                lbl_Completed.Text = dt.Rows[0]["FormSubmissionMessage"].ToString();
            }
        }
    }
}
