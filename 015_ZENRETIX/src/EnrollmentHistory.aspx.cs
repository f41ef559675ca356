/*
 * Builds a per-student enrollment summary for the state in the first building's license specs,
 * then shows it in a grid or exports it as a comma-delimited file. search() first selects the
 * students included in state reporting, with four-space placeholder columns for entry and exit
 * data. It then queries that state's enrollment history table once per student, newest entry
 * first. It copies the latest record into the placeholders and flags students with more than one
 * entry or exit. Page_Load binds the grid on the first request, and the export button reuses
 * search() and passes the table to Common.ExportFile_To_Text through session values.
 */
using System.Data;
using System.Web.UI.WebControls;
using System;
using System.Web.UI;
using PrireTia;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using AjaxControlToolkit;
using System.Xml.Serialization;
using Telerik.Web.UI;
using ZENRETIXChedKids;
using ZENRETIXTime;
using System.Xml.Linq;
using MySql.Data.MySqlClient;
using TelmeLio;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using System.Data.SqlClient;
using FGDataAccess;
using ZENRETIX;
using System.Web.Mail;
using System.Collections.Generic;
using System.Net.Mail;
using sms_mod;
using System.Transactions;
public partial class EnrollmentHistory : System.Web.UI.Page
{
    /// <summary>
    /// Month/day/year without leading zeros, e.g. March 7, 2015 becomes 3/7/2015.
    /// </summary>
    string todays_date = DateTime.Now.Date.Month.ToString() + '/' + DateTime.Now.Date.Day.ToString() + '/' + DateTime.Now.Date.Year.ToString();

    protected progress ucProgress;
    protected Panel pnl_controls;
    protected Button btn_print;
    protected Button btn_export;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected PlaceHolder ph_header;
    protected GridView gv_student_data;


    protected void Page_Load(object sender, EventArgs e) // LOAD
    {
        // The export writes a file to the response, so the button must cause a full postback
        // rather than a partial update inside the update panel.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

        // Queries run only on the first request; postbacks such as the export click do not rebind
        // the grid here.
        if (!Page.IsPostBack)
        {
            btn_print.Enabled = true;
            print_data();
        }
    }

    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt = search();
        // search() returns null for any state other than WI, NE or IL, and the export then does
        // nothing.
        if (dt == null)
            return;

        Session["ExportFileName"] = "Current_Enrollment_History.csv";
        Session["ExportFileDelimiter"] = ",";
        // The internal student key is dropped so it does not appear as a column in the exported
        // file.
        dt.Columns.Remove("StuRefNum");

        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;

        Common.ExportFile_To_Text();
    }

    protected DataTable search()
    {
        string full_year_students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string contact_ref_table_name = "StuContactRefOther";
        string attendance_add_codes_table_name = "Static_AttendanceAddCodes_WI";
        string attendance_drop_codes_table_name = "Static_AttendanceDropCodes_WI";
        string enrollment_history_table_name_il = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_IL");
        string enrollment_history_table_name_ne = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_NE");
        string enrollment_history_table_name_wi = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");

        string enrollment_history_table_name = "";

        // The state is read from the building at index 0, so one state applies to every student
        // listed.
        string state_code = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        //// 12/5/2014 - switch to gather table name based on state code
        if (state_code == "WI")
        {
            enrollment_history_table_name = enrollment_history_table_name_wi;
        }
        else if (state_code == "NE")
        {
            enrollment_history_table_name = enrollment_history_table_name_ne;
        }
        else if (state_code == "IL")
        {
            enrollment_history_table_name = enrollment_history_table_name_il;
        }
        else
        {
            return null;
        }

        string and_for_district_or_building = "";
        // Outside a district login, the student list is limited to the current building's number;
        // a district login sees all buildings.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            and_for_district_or_building = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }
        // The SPACE(4) columns exist only so the loop below can write into them; a student with no
        // history keeps four spaces in each. Sorting strips apostrophes from last names, so
        // O'Brien sorts as OBrien.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum " +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
            ", " + DalmeVia.Utilities.getStateIDColumn(state_code) + " AS StateID " +
            ", s.Grade " +
            ", Date_Format(scro.GraduationDate, '%c/%e/%Y') AS GraduationDate " +
            ", SPACE(4) AS EntryCode " +
            ", SPACE(4) AS EntryDate " +
            ", SPACE(4) AS EntryFlag " +
            ", SPACE(4) AS ExitCode " +
            ", SPACE(4) AS ExitDate " +
            ", SPACE(4) AS ExitFlag " +
            "FROM " +
            "	" + full_year_students_table_name + " s " +
            "	LEFT JOIN " + contact_ref_table_name + " scro " +
            "		ON s.StuRefNum = scro.StuRefNum " +
            "WHERE " +
            "	s.IsIncludeInStateReporting = 1 " +
            and_for_district_or_building +
            "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");
        foreach (DataRow dr in dt.Rows)
        {
            string stu_ref_num = dr["StuRefNum"].ToString();
            long stu_ref_num_value;
            // Rows whose key is not numeric keep their placeholders, and only the parsed number is
            // put into the per-student query.
            if (!long.TryParse(stu_ref_num, out stu_ref_num_value))
                continue;

            string sql = "";
            if (state_code == "WI")
            {
                // Wisconsin history stores numeric codes, translated to letter codes through the
                // static add and drop code tables. The left joins keep history rows whose code has
                // no match, giving an empty code.
                sql =
                    "SELECT " +
                    " eh.StuRefNum " +
                    ", wac.AddCodeAlpha AS EntryCode " +
                    ", wdc.DropCodeAlpha AS ExitCode " +
                    ", Date_Format(eh.EntryDate, '%c/%e/%Y') AS EntryDate " +
                    ", Date_Format(eh.ExitDate, '%c/%e/%Y') AS ExitDate " +
                    "FROM " +
                    "	" + enrollment_history_table_name + " eh " +
                    " LEFT JOIN " + attendance_add_codes_table_name + " wac " +
                    " ON eh.EntryCode=wac.AddCode " +
                    " LEFT JOIN " + attendance_drop_codes_table_name + " wdc " +
                    " ON eh.ExitCode=wdc.DropCode" +
                    " WHERE eh.StuRefNum = " + stu_ref_num_value + " ORDER BY eh.EntryDate DESC;";
            }
            else if (state_code == "NE")
            {
                // Nebraska history codes are returned as stored, without translation.
                sql =
                    "SELECT " +
                    " e.StuRefNum " +
                    ", e.EntryCode " +
                    ", e.ExitCode " +
                    ", Date_Format(e.EntryDate, '%c/%e/%Y') AS EntryDate " +
                    ", Date_Format(e.ExitDate, '%c/%e/%Y') AS ExitDate " +
                    "FROM " +
                    "	" + enrollment_history_table_name + " e " +
                    "WHERE e.StuRefNum = " + stu_ref_num_value + " ORDER BY EntryDate DESC;";
            }

            DataTable dt_cur_enrl_history = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
            // Counts history rows with any exit code; a NULL code reads as an empty string and is
            // not counted.
            int cnt_exit_codes = 0;
            for (int i = 0; i < dt_cur_enrl_history.Rows.Count; i++)
            {
                if (dt_cur_enrl_history.Rows[i]["ExitCode"].ToString() != "")
                    cnt_exit_codes++;
            }
            // Because history is ordered by EntryDate descending, row 0 is the most recent
            // enrollment.
            if (dt_cur_enrl_history.Rows.Count > 0)
            {
                dr["EntryDate"] = dt_cur_enrl_history.Rows[0]["EntryDate"].ToString();
                dr["ExitDate"] = dt_cur_enrl_history.Rows[0]["ExitDate"].ToString();
                dr["EntryCode"] = dt_cur_enrl_history.Rows[0]["EntryCode"].ToString();
                dr["ExitCode"] = dt_cur_enrl_history.Rows[0]["ExitCode"].ToString();
            }
            // Example: three history rows set EntryFlag to "*". If two of them carry exit codes,
            // ExitFlag is also "*". A single row with an exit code sets no flag.
            if (dt_cur_enrl_history.Rows.Count > 1)
            {
                dr["EntryFlag"] = "*";
            }
            if (cnt_exit_codes > 1)
            {
                dr["ExitFlag"] = "*";
            }
        }

        return dt;
    }

    /// <summary>
    /// Binds whatever search() returns, so a null result leaves the grid with no rows.
    /// </summary>
    protected void print_data()
    {
        DataTable dt = search();

        gv_student_data.DataSource = dt;
        gv_student_data.DataBind();
    }
}
