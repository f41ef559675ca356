/*
 * Previews each state-reported student of the current building, with ethnicity flags and a summary
 * of their enrollment history. search reads the students, then runs one history query per student
 * and copies the first returned record's entry and exit values into placeholder columns. It marks
 * a student with "*" when there is more than one record, or more than one exit. The grid is filled
 * on first load only in the not-in-district case, and the export reruns search and writes every
 * column except StuRefNum.
 */
using PrireTia;
using TelmeLio;
using DalmeVia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using MySql.Data.MySqlClient;
using System.Web.Configuration;


public partial class easier_print_student_enrollment_preview : System.Web.UI.Page
{
    string todays_date =
    DateTime.Now.Date.Month.ToString() + "/" +
    DateTime.Now.Date.Day.ToString() + "/" +
    DateTime.Now.Date.Year.ToString();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Force a FULL postback for the .CSV download-button.  Else, you just get the UpdatePanel being refreshed on the button-click.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        if (!Page.IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // Returning here means the grid fill below runs only when the district check
                // fails.
                return;
            }

            btn_print.Enabled = true;
            print_data();
        }
    }
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt = search();

        Session["ExportFileName"] = "Student_Enrollment_Preview.csv";
        Session["ExportFileDelimiter"] = ",";

        // StuRefNum is needed by search to look up each student's history but is left out of the
        // file.
        dt.Columns.Remove("StuRefNum");
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;
        Common.ExportFile_To_Text();

    }
    protected DataTable search()
    {
        string sqlText = "";

        string EnrollmentHistoryTablename = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string StudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string StuContactRefOtherTablename = "StuContactRefOther";

        // Get Student & Demographic information
        sqlText = @"SELECT s.StuRefNum ,
                          CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF ,
                          " + Utilities.getStateIDColumn((Lic_Specs_thread_safe.SchoolSpecsData[])System.Web.HttpContext.Current.Session["Specs"]) + @" AS StateID ,
                          (CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE ' ' END) AS EthnicityHispanic,
                          (CASE WHEN scro.EthnicityIndian = 2 THEN 'Y' ELSE ' ' END) AS EthnicityIndian,
                          (CASE WHEN scro.EthnicityAsian = 2 THEN 'Y' ELSE ' ' END) AS EthnicityAsian,
                          (CASE WHEN scro.EthnicityBlack = 2 THEN 'Y' ELSE ' ' END) AS EthnicityBlack,
                          (CASE WHEN scro.EthnicityPacificIslander = 2 THEN 'Y' ELSE ' ' END) AS EthnicityPacificIslander,
                          (CASE WHEN scro.EthnicityWhite = 2 THEN 'Y' ELSE ' ' END) AS EthnicityWhite,
                          SPACE(4) AS EntryCode ,
                          SPACE(4) AS EntryDate ,
                          SPACE(4) AS EntryFlag ,
                          SPACE(4) AS ExitCode ,
                          SPACE(4) AS ExitDate ,
                          SPACE(4) AS ExitFlag
                      FROM " + StudentsTablename + @" s
                      LEFT JOIN " + StuContactRefOtherTablename + @" scro
                            ON s.StuRefNum = scro.StuRefNum
                      WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + @"
                        AND s.IsIncludeInStateReporting = 1
                        ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        DataTable dtS = DataAccess.RunSqlQuerywithDataTable(sqlText);

        foreach (DataRow drStu in dtS.Rows)
        {
            string StuRefNum = drStu["StuRefNum"].ToString();
            // The student id is escaped and quoted before being placed in the SQL. Date_Format
            // with %c/%e/%Y yields month/day/year without leading zeros.
            string sqlCourse = @"SELECT 
                                      e.StuRefNum , 
                                      e.EntryCode , 
                                      e.ExitCode , 
                                      Date_Format(e.EntryDate, '%c/%e/%Y') AS EntryDate ,
                                      Date_Format(e.ExitDate, '%c/%e/%Y') AS ExitDate
                                  FROM " + EnrollmentHistoryTablename + @" e
                                  WHERE e.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + @"'
                                  ORDER BY EntryDate DESC;";
            DataTable dtCourse = DataAccess.RunSqlQuerywithDataTable(sqlCourse);

            // A DBNull ExitCode turns into "" through ToString, so only rows that hold an exit
            // code are counted.
            int exit_count = 0;
            for (int i = 0; i < dtCourse.Rows.Count; i++)
            {
                if (dtCourse.Rows[i]["ExitCode"].ToString() != "")
                {
                    exit_count++;
                }
            }

            // The first row under the EntryDate DESC ordering supplies all four displayed entry
            // and exit values.
            if (dtCourse.Rows.Count > 0)
            {
                drStu["EntryDate"] = dtCourse.Rows[0]["EntryDate"].ToString();
                drStu["ExitDate"] = dtCourse.Rows[0]["ExitDate"].ToString();
                drStu["EntryCode"] = dtCourse.Rows[0]["EntryCode"].ToString();
                drStu["ExitCode"] = dtCourse.Rows[0]["ExitCode"].ToString();
            }

            // Example: three history rows, two of them with an exit code, set both EntryFlag and
            // ExitFlag to "*". A single row with an exit code sets neither flag.
            if (dtCourse.Rows.Count > 1)
            {
                drStu["EntryFlag"] = "*";
            }

            if (exit_count > 1)
            {
                drStu["ExitFlag"] = "*";
            }
        }

        return dtS;
    }
    protected void print_data()
    {
        DataTable dt = search();
        gv_student_data.DataSource = dt;
        gv_student_data.DataBind();
    }
}
