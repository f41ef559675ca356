/*
 * Deletes the current year and building's office progress report rows whose report date falls in a
 * user-entered range. Page_Load checks district login and privilege and defaults both dates to
 * today, and btn_ok_Click runs the delete and shows an alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using BririVio;
using TelmeLio;
using GalmeNia;
using MySql.Data.MySqlClient;

public partial class clear_progress_reports : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
                return;
            }
            else
            {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
            }

            //check user permissions
            Boolean b = CurrentUserSettings.GetCurrentUserPriv(3);
            if (!b)
            {
                Response.Redirect("~/NotAuth.aspx");
            }

            // set a few dates:
            string today = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
            // The date is written as month/day/year without zero padding, which is the text
            // ReformatDateForMySQL later receives.
            txt_date_from.Text = today;
            txt_date_to.Text = today;
        }
    }



    protected void btn_ok_Click(object sender, EventArgs e)
    {
        // define table names
        string tbl_Gradebook_ProgressReports_Office = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Office");

        string date_from = Common_thread_safe.ReformatDateForMySQL(txt_date_from.Text);
        string date_to = Common_thread_safe.ReformatDateForMySQL(txt_date_to.Text);

        // BETWEEN on DATE(ReportDate) includes both end days, and a from date later than the to
        // date matches nothing. A null reformatted date becomes an empty string before escaping.
        DataAccess.RunNonQueryTransaction(
            "DELETE FROM " + tbl_Gradebook_ProgressReports_Office +
            " WHERE DATE(ReportDate) BETWEEN '" + MySqlHelper.EscapeString(date_from ?? "") + "'" +
            " AND '" + MySqlHelper.EscapeString(date_to ?? "") + "';"
        );

        // The alert is shown whether or not any rows were deleted.
        ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "DeleteProgressReports", "<script language='javascript'>alert('Progress Reports were removed.'); </script>", false);

    }
}
