/*
 * Shows parent login log entries for a date range within the session-derived year, together with
 * four summary counts, with refresh and CSV export. Page_Load admits only user ID -1 or holders of
 * privilege 18. It defaults the range to the day after one month ago through today, attaches
 * client-side date validation to refresh, and loads the data. LoadParentLogRecords binds the grid
 * from Search and fills the count labels from three more queries. Search is shared with the export
 * so both use the same year and date filter. RefreshLog checks both dates on the server before
 * reloading.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;

using ZENRETIX;
using TelmeLio;
using PrireTia;
using GalmeNia;
using NorleTro;
using LantaVo;
using ZENRETIXTeacher;
using ZENRETIXMessages;
using ZENRETIXFines;
using ZENRETIXAdministration;
using RalraTo;
using ZENRETIXSchool;
using ZENRETIXScheduling;
using JMCSSAA;
using JMCSState;

using ZENRETIXTeacherTasks;
using NorleTroTasks;
using LantaVoTasks;
using ZENRETIXAdministrationTasks;
using ZENRETIXMessagesTasks;
using ZENRETIXFinesTasks;
using RalraToTasks;
using ZENRETIXScholarshipXmlService;

public class query_parent_log : System.Web.UI.Page
{
    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_data;
    protected System.Web.UI.Timer Timer1;
    protected Button btn_refresh;
    protected Label lbl_FromDate;
    protected TextBox txt_From;
    protected ImageButton imb_from;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Label lbl_ToDate;
    protected TextBox txt_To;
    protected ImageButton imb_To;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected Button btn_print;
    protected Button btn_export;
    protected Panel pnl_data;
    protected GridView gv_parent_log;
    protected Label lbl_year_message;
    protected Label lbl_total_logins_header;
    protected Label lbl_total_logins_count;
    protected Label lbl_total_logins_for_year_header;
    protected Label lbl_total_logins_for_year_count;
    protected Label lbl_unique_logins_for_year_header;
    protected Label lbl_unique_logins_for_year_count;
    protected Label lbl_contacts_with_login_header;
    protected Label lbl_contacts_with_login_count;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The CSV export needs a full postback to send the file, so this button is registered as a
        // postback control.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

        AdminPriv activeUser = CurrentUserSettings.GetCurrentUserSettings();
        
        // User ID -1 passes without a privilege check; every other user needs privilege 18, or is
        // redirected to NotAuth.aspx.
        bool boolHasPerms = (activeUser.UserID == -1 || CurrentUserSettings.GetCurrentUserPriv(18));

        if (boolHasPerms)
        {
            if (!IsPostBack)
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;

                DateTime firstOfMonth;
                string firstOfMonthFormat;
                // AddMonths clamps to the end of the shorter month, then one day is added. The
                // 15th gives the 16th of the previous month, and March 31 gives the last day of
                // February plus one, which is March 1.
                DateTime oneMonthAgo = DateTime.Now.Date;
                oneMonthAgo = oneMonthAgo.AddMonths(-1);

                firstOfMonth = oneMonthAgo.AddDays(1);

                // The date is written as month/day/year without zero padding, the same form as
                // todaysDate below.
                firstOfMonthFormat = firstOfMonth.Month.ToString() + "/" + firstOfMonth.Day.ToString() + "/" + firstOfMonth.Year.ToString();
               

                txt_From.Text = firstOfMonthFormat;
                

                string todaysDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
                txt_To.Text = todaysDate;

                // The onclick returns ValidateDates' result, and a false return cancels the
                // button's postback. The same attribute is added again on postbacks in the else
                // branch.
                btn_refresh.Attributes.Add("onclick", "return ValidateDates('" + txt_From.ClientID.ToString() + "', '" + txt_To.ClientID.ToString() + "');");

                LoadParentLogRecords();

            }
            else
            {
                btn_refresh.Attributes.Add("onclick", "return ValidateDates('" + txt_From.ClientID.ToString() + "', '" + txt_To.ClientID.ToString() + "');");
            }

            
        }
        else Response.Redirect("~/NotAuth.aspx");
       
    }

    protected void btn_refresh_Click(object sender, EventArgs e)
    {

        LoadParentLogRecords();

    }
    /// <summary>
    /// Binds the grid from Search, then fills the four count labels from the row counts of three
    /// more queries. Every query runs again on each refresh.
    /// </summary>
    protected void LoadParentLogRecords()
    {

        string tblStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tblParentLog = "Log_Parent";
        string tblContacts = "Contacts";
        string tblStuContacts = "StuContactRef";
        // year_as_of_fall is the session year plus one. Both this method and Search compare
        // log.YearAsOfSpring with it, so a session year of 2023 filters on 2024.
        Int16 year_as_of_spring = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        Int16 year_as_of_fall = (Int16)(year_as_of_spring + 1);
        // The reformatted dates are quoted into the SQL, so they are escaped first. A null from
        // the reformatter becomes an empty string.
        string fromDate = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_From.Text) ?? "");
        string toDate = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_To.Text) ?? "");

        DataTable dt = Search();
        gv_parent_log.DataSource = dt;
        gv_parent_log.DataBind();

        // GROUP BY log.FamRefNum returns one row per family, so the row count is the number of
        // distinct families with a matching contact that have at least one entry in the date
        // range.
        DataTable dtUniqueCountForYear = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT log.AutoSequenceID , log.YearAsOfSpring , log.FamRefNum , CONCAT(con.LastName, ', ', con.FirstName) AS FullName, log.IpAddress , CAST(log.EventDate AS CHAR) AS EventDate , log.EventString " +
            "FROM " + tblParentLog + " log " +
            "INNER JOIN " + tblContacts + " con ON con.FamRefNum=log.FamRefNum " +
            "WHERE log.YearAsOfSpring=" + year_as_of_fall + " " +
            "AND DATE(log.EventDate) BETWEEN '" + fromDate + "' AND '" + toDate + "' " +
            "GROUP BY log.FamRefNum " +
            "ORDER BY log.EventDate DESC, log.AutoSequenceID, con.LastName, con.FirstName;");

        // This query has no date filter and no contact join, so it counts every log entry for the
        // year.
        DataTable dtCountAllForYear = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT log.AutoSequenceID , log.YearAsOfSpring , log.FamRefNum , log.IpAddress , CAST(log.EventDate AS CHAR) AS EventDate , log.EventString " +
            "FROM " + tblParentLog + " log " +
            "WHERE log.YearAsOfSpring=" + year_as_of_fall + " " +            
            "ORDER BY log.EventDate DESC, log.AutoSequenceID ASC;");

        // Counts distinct families that have a contact with a non-null ParentPassword, linked to a
        // student through a StuContactRef row with RecordType 1. Only the Students table name
        // depends on the year, and no date filter applies.
        DataTable dtCountContactsWithLogin = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT con.FamRefNum " +
            "FROM " + tblStudents + " stu " +
            "INNER JOIN " + tblStuContacts + " scr ON scr.StuRefNum=stu.StuRefNum " +
            "INNER JOIN " + tblContacts + " con ON con.FamRefNum=scr.FamRefNum " +
            "WHERE scr.RecordType=1 " +
            "AND con.ParentPassword IS NOT NULL " +
            "ORDER BY con.FamRefNum;");

        // lbl_total_logins_count shows the year-wide count with no date filter.
        // lbl_total_logins_for_year_count shows the number of grid rows for the date range.
        lbl_total_logins_count.Text = Convert.ToString(dtCountAllForYear.Rows.Count);
        lbl_total_logins_for_year_count.Text = Convert.ToString(dt.Rows.Count);
        lbl_unique_logins_for_year_count.Text = Convert.ToString(dtUniqueCountForYear.Rows.Count);
        lbl_contacts_with_login_count.Text = Convert.ToString(dtCountContactsWithLogin.Rows.Count);

        update_panel_data.Update();


    }

    /// <summary>
    /// BETWEEN is inclusive and compares DATE(log.EventDate), so every entry on the To date is
    /// included. The inner join drops entries with no Contacts row, and a family with several
    /// contact rows yields one row per contact.
    /// </summary>
    protected DataTable Search()
    {
       
        string tblParentLog = "Log_Parent";
        string tblContacts = "Contacts";
       
        Int16 year_as_of_fall = (Int16)(Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1);

        string fromDate = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_From.Text) ?? "");
        string toDate = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_To.Text) ?? "");


        DataTable dt;

        string sql;
        sql = "SELECT log.FamRefNum , CONCAT(c.LastName, ', ', c.FirstName) AS FullName, log.IpAddress , CAST(log.EventDate AS CHAR) AS EventDate , log.EventString " +
            "FROM " + tblParentLog + " log " +
            "INNER JOIN " + tblContacts + " c ON c.FamRefNum=log.FamRefNum " +
            "WHERE log.YearAsOfSpring=" + year_as_of_fall + " " +
            "AND DATE(log.EventDate) BETWEEN '" + fromDate + "' AND '" + toDate + "' " +
            "ORDER BY log.EventDate DESC, log.AutoSequenceID , c.LastName, c.FirstName;";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        return dt;
    }

    /// <summary>
    /// TryParse checks that both text boxes hold dates before reloading. If either fails, a script
    /// block shows an alert and the grid and counts are left unchanged.
    /// </summary>
    protected void RefreshLog(Object sender, EventArgs e)
    {
        DateTime dt_from_date, dt_to_date;
        if (DateTime.TryParse(txt_From.Text, out dt_from_date) && DateTime.TryParse(txt_To.Text, out dt_to_date))
        {
            LoadParentLogRecords();

        }
        else
        {
            // date entered is not a valid date
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DateScript", "<script language='javascript'>alert('Please enter a valid date.'); </script>", false);
        }
    }

    /// <summary>
    /// The export gets a fresh table from Search, so renaming its columns for the CSV header does
    /// not affect the grid's data. Each rename requires the column that Search selects to exist
    /// under that name.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        Session["ExportFileName"] = "Parent_Access_Log.csv";
        Session["ExportFileDelimiter"] = ",";

        DataTable dt = Search();
        dt.Columns["FamRefNum"].ColumnName = "Family Reference Number";
        dt.Columns["FullName"].ColumnName = "Contact Name";
        dt.Columns["IpAddress"].ColumnName = "IP Address";
        dt.Columns["EventDate"].ColumnName = "Event Date";
        dt.Columns["EventString"].ColumnName = "Event Detail";
        
        Session["ExportFileDataTable"] = dt;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        PrireTia.Common.ExportFile_To_Text();
    }

}
