/*
 * Builds a tab-separated student attendance summary file for one building, and lets the user check
 * student and school data before creating it. The user chooses students by ID range, a hand-picked
 * list, grade range, homeroom range or all, and picks one of four collection periods. Each handler
 * turns these choices into similar SQL filter and ordering fragments. Create_File maps the period
 * to school day numbers, walks every day for each selected student, and splits the days into spans
 * ended by code-5 days. It writes one line per span to a temp file and streams that file back as a
 * download, while the check handlers list data that needs fixing and can hide the create button.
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
using System.Xml.Linq;
using System.IO;
using System.Text;
using FileHelpers;
using Telerik.Web.UI;
using TelmeLio;
using System.Security.Policy;
using System.CodeDom;
using ZENRETIXTracker;
using System.Transactions;
using NorleTro;
using GalmeNia;
using RalraTo;
using System.Security.Cryptography;

/// <summary>
/// Report Generator
/// </summary>
public class ne_nssrs_student_summary_attendance_template : System.Web.UI.Page
{
    protected progress Progress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.UpdatePanel update_panel_search;
    /// <summary>
    /// Selection mode values are "S" (student ID range), "R" (hand-picked list), "G" (grade range),
    /// "A" (homeroom range) and "ALL"; LoadSelect_init and every query builder switch on these
    /// values.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected System.Web.UI.WebControls.Label lbl_collection_period;
    /// <summary>
    /// Holds the values Span1 to Span4 added by LoadCollectionPeriod; Create_File turns the
    /// selected value into a first and last school day number.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddl_collection_period;
    protected System.Web.UI.WebControls.PlaceHolder ph_sequential;
    protected System.Web.UI.WebControls.Label lbl_student;
    protected System.Web.UI.WebControls.Label lbl_student_from;
    /// <summary>
    /// Student ID range bounds; their text reaches SQL only through ToSqlNumber, so anything that
    /// is not a whole number becomes NULL.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_student_from;
    protected System.Web.UI.WebControls.Label lbl_student_to;
    protected System.Web.UI.WebControls.TextBox txt_student_to;
    protected System.Web.UI.WebControls.PlaceHolder ph_grade;
    protected System.Web.UI.WebControls.Label lbl_grade;
    protected System.Web.UI.WebControls.Label lbl_grade_from;
    /// <summary>
    /// Grade range bounds, bound by LoadGrades_init to the building's grades.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddl_grade_from;
    protected System.Web.UI.WebControls.Label lbl_grade_to;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_to;
    protected System.Web.UI.WebControls.PlaceHolder ph_advisor;
    protected System.Web.UI.WebControls.Label lbl_advisor;
    protected System.Web.UI.WebControls.Label lbl_advisor_from;
    /// <summary>
    /// Advisor range bounds, compared against the student's Homeroom column.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_advisor_from;
    protected System.Web.UI.WebControls.Label lbl_advisor_to;
    protected System.Web.UI.WebControls.TextBox txt_advisor_to;
    protected System.Web.UI.WebControls.PlaceHolder ph_random;
    protected System.Web.UI.WebControls.Label lbl_find;
    protected System.Web.UI.WebControls.TextBox txt_find;
    /// <summary>
    /// Source list of building students, with FullName as text and StudentID as value; picking an
    /// entry copies it into lbox_student_sub.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox lbox_student_names;
    /// <summary>
    /// Students chosen for the "R" mode; their values, in list order, become both the IN list and
    /// the FIND_IN_SET sort order.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox lbox_student_sub;
    protected System.Web.UI.WebControls.Label lbl_eoy;
    protected System.Web.UI.WebControls.Button btn_check_errors;
    protected System.Web.UI.WebControls.Button btn_print_errors;
    protected System.Web.UI.WebControls.Button btn_create_file;
    /// <summary>
    /// Filled in Page_Load with the end-of-year day's date, or with a message when that day number
    /// is 0.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbl_end_of_year_date;
    protected System.Web.UI.WebControls.Label lbl_error;
    protected System.Web.UI.UpdatePanel update_panel_student;
    /// <summary>
    /// Error panel. The check routines hide it first, show it whenever any error list is bound, and
    /// read its visibility at the end to decide whether to report that no errors were found.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_student;
    protected System.Web.UI.WebControls.Label lbl_entry_dates_error;
    protected System.Web.UI.WebControls.Repeater rpt_student;
    protected System.Web.UI.WebControls.Label lbl_entry_dist_dates_error;
    protected System.Web.UI.WebControls.Repeater rpt_enter_dist;
    protected System.Web.UI.WebControls.Label lbl_enter_error;
    protected System.Web.UI.WebControls.Repeater rpt_enter_error;
    protected System.Web.UI.WebControls.Label lbl_buildingNum_error;
    /// <summary>
    /// Each repeater below is paired with the label above it and bound to a one-column FULL_NAME
    /// table built by the checks.
    /// </summary>
    protected System.Web.UI.WebControls.Repeater rpt_buildingNum_error;
    protected System.Web.UI.WebControls.Label lbl_res_dist;
    protected System.Web.UI.WebControls.Repeater rpt_res_dist;
    protected System.Web.UI.WebControls.Label lbl_lep_error;
    protected System.Web.UI.WebControls.Repeater rpt_lep_error;
    protected System.Web.UI.WebControls.Label lbl_eoy_error;
    protected System.Web.UI.WebControls.Repeater rpt_eoy_error;
    protected System.Web.UI.WebControls.Label lbl_depl_error;
    protected System.Web.UI.WebControls.Repeater rpt_depl_error;
    protected System.Web.UI.WebControls.Label lbl_grad_error;
    protected System.Web.UI.WebControls.Repeater rpt_grad_error;
    protected System.Web.UI.WebControls.Label lbl_grad_date_error;
    protected System.Web.UI.WebControls.Repeater rpt_grad_date_error;
    protected System.Web.UI.WebControls.Label lbl_sced_error;
    protected System.Web.UI.WebControls.Repeater rpt_sced_error;
    protected System.Web.UI.WebControls.Label lbl_stu_kg_group_err;
    protected System.Web.UI.WebControls.Repeater rpt_stu_kg_group_err;
    protected System.Web.UI.WebControls.Label lbl_sch_kg_group_err;
    protected System.Web.UI.WebControls.Repeater rpt_sch_kg_group_err;
    protected System.Web.UI.WebControls.Label lbl_sch_kg_lit_err;
    protected System.Web.UI.WebControls.Repeater rpt_sch_kg_lit_err;

    /// <summary>
    /// Registers the full-postback buttons on every request. On the first request it also wires the
    /// search box and loads the periods, the mode controls and the end-of-year label.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //REGISTER THE PostBack Button - This is key to working with the UpdatePanel
        ScriptManager scriptManager = System.Web.UI.ScriptManager.GetCurrent(this.Page);
        // Registering these as postback controls makes them send full page requests instead of
        // asynchronous UpdatePanel requests; Create_File clears the response and writes a file
        // attachment, which needs a full page response.
        scriptManager.RegisterPostBackControl(btn_create_file);
        scriptManager.RegisterPostBackControl(btn_check_errors);

        // The setup below runs on the first request only; postbacks skip it.
        if (!Page.IsPostBack)
        {
            // Shows either the not-in-district panel or the in-district panel, depending on the
            // license login state.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
            // Get settings, etc, for this module
            CurrentUserSettings.GetCurrentUserPriv(7);

            // Client IDs are the rendered element IDs, which can differ from the server IDs inside
            // naming containers. The keyup handler passes both of them to the page script function
            // ListBoxFind on every key release.
            string str_txtSearchClientId = txt_find.ClientID.ToString();
            string str_lboxFindclientId = lbox_student_names.ClientID.ToString();
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + str_txtSearchClientId + "' , '" + str_lboxFindclientId + "');");

            lbl_error.Visible = false;
            // LoadCollectionPeriod must add the items before a value can be selected; Span1 is the
            // default period.
            LoadCollectionPeriod();
            ddl_collection_period.SelectedValue = "Span1";

            // Shows the inputs for the initially selected mode and resets the error area.
            LoadSelect_init();

            btn_create_file.Visible = true;
            btn_create_file.Enabled = true;

            // YR_CAPTURE of the first school data row is the end-of-year day number.
            // GetDayNumberDateFromDayNumber returns an empty string when that number has no
            // DayNames row, so the label then ends with no date.
            int dn = Convert.ToInt32(LoadSchoolData().Rows[0]["YR_CAPTURE"]);
            string dnd = "";
            if(dn > 0)
            {
                dnd = GetDayNumberDateFromDayNumber(dn.ToString());
                lbl_end_of_year_date.Text = "End of Year Day Number specified on Edit School Data page is: " + dnd;
            }
            else
            {
                lbl_end_of_year_date.Text = "End of Year Day Number has not been specified on Edit School Data page.";
            }
        }
    }

    //Returns the value as a number literal for the queries, or NULL when it is not a whole number.
    private static string ToSqlNumber(string value)
    {
        // long.TryParse with default settings accepts surrounding whitespace and a sign, so "
        // 0042" gives "42" and "-3" gives "-3". An empty string, "12a" or a number beyond the long
        // range gives "NULL". A NULL bound makes BETWEEN and IN match no rows, so a blank range
        // selects no students rather than causing an SQL error.
        long number;
        if (long.TryParse(value, out number))
        {
            return number.ToString();
        }
        return "NULL";
    }

    /// <summary>
    /// Click handler for btn_create_file. It reads the filters, resolves the collection period to
    /// day numbers, and loads the selected students and their nonzero attendance codes for that
    /// window. It then builds span records for each student and sends the finished file as a
    /// download. It stops with a browser alert, before writing anything, when the end-of-year day
    /// number is 0 or 1.
    /// </summary>
    protected void Create_File(object sender, EventArgs e)
    {
        // Year-specific table names come from SqlTableDefinitions; the kindergarten groups table
        // and the AM/PM code table are shared static tables.
        string tbl_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_att = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string tbl_kgrp = "static_kindergartengroups";
        string tbl_teach = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tbl_depl = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        string tbl_dn = SqlTableDefinitions.GetAYearTablename("DayNames");
        string tbl_ampmcds = "static_attendanceampmcodes";

        CurrentUserSettings.GetCurrentUserPriv(7);

        // schoolSpecsYear is the school year's starting year kept in session. Every record carries
        // June 30 of the following year, so a session year Y gives "(Y+1)-06-30".
        short staffYear_init = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string fromLastDay = Convert.ToString(staffYear_init + 1) + "-06-30";

        // Every user-supplied number passes through ToSqlNumber before it is joined into SQL text.
        string gradeFrom = ToSqlNumber(ddl_grade_from.SelectedValue);
        string gradeTo = ToSqlNumber(ddl_grade_to.SelectedValue);

        string studentFrom = ToSqlNumber(txt_student_from.Text);
        string studentTo = ToSqlNumber(txt_student_to.Text);

        string advisorFrom = ToSqlNumber(txt_advisor_from.Text);
        string advisorTo = ToSqlNumber(txt_advisor_to.Text);

        // The district number is padded to six digits and split two-four, so "12345" becomes
        // "012345" and then "01-2345"; this prefix starts the download name.
        string line_co = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(6, '0');
        string line_co_number = line_co.Substring(0, 2) + "-" + line_co.Substring(2, 4);

        string line_building = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // The file name stamp is yyyyMMdd followed by HHmm in 24-hour local server time, giving
        // names shaped like "01-2345_STUD_ATT_SUM_yyyyMMddHHmm.tab".
        string year_Today = DateTime.Now.Date.Year.ToString().PadLeft(4, '0');
        string month_Today = DateTime.Now.Date.Month.ToString().PadLeft(2, '0');
        string day_Today = DateTime.Now.Date.Day.ToString().PadLeft(2, '0');
        string fileExportDate = Convert.ToString(year_Today + month_Today + day_Today);

        string hour_Today = DateTime.Now.TimeOfDay.Hours.ToString().PadLeft(2, '0');
        string minute_Today = DateTime.Now.TimeOfDay.Minutes.ToString().PadLeft(2, '0');
        string fileExportTime = Convert.ToString(hour_Today + minute_Today);

        string nssrs_filename = line_co_number + "_STUD_ATT_SUM_" + fileExportDate + fileExportTime + ".tab";
        // GetTempFileName creates an empty file with a unique name; it is overwritten below and
        // deleted after the response is flushed.
        string temp_location = Path.GetTempFileName();

        DataTable dr = new DataTable();

        //SELECT-SPECIFIC VARIABLES
        string id_string = "";
        // Builds a comma list of the picked student IDs in list order, so values 12, 7 and 30 give
        // "12,7,30". The trailing comma is removed only when at least one item exists.
        string id_strings = "";
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                id_string = ToSqlNumber(lbox_student_sub.Items[i].Value);
                id_strings = id_strings + id_string + ",";
            }
            id_strings = id_strings.Remove(id_strings.Length - 1, 1);
        }

        string rblSelect = rbl_select.SelectedValue; 
        string action = "";
        // The default order sorts by last name with apostrophes removed by REPLACE ('''' is one
        // quote character in SQL), so O'Neil sorts as ONeil, then by first and middle names.
        string studentsOrder = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        // Every mode, including the default, limits this file to grades below 98.
        string onlyStuInCalc = " AND s.Grade < 98 ";
        switch (rblSelect)
        {
            case "S":
                // BETWEEN is inclusive at both ends, so a range of 100 to 100 selects student 100
                // alone.
                action = "AND s.StudentID BETWEEN " + studentFrom + " AND " + studentTo + " " + onlyStuInCalc;
                studentsOrder = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                action = "AND s.StudentID IN (" + id_strings + ") " + onlyStuInCalc;
                // FIND_IN_SET returns each ID's position in the picked list, so "12,7,30" puts
                // student 12 first, then 7, then 30.
                studentsOrder =         "ORDER BY FIND_IN_SET(s.StudentID, '" + id_strings + "');";
                break;
            case "G":
                action = "AND s.Grade BETWEEN " + gradeFrom + " AND " + gradeTo + "  " + onlyStuInCalc;
                // A grade range is ordered by grade first, then by the same name sort.
                studentsOrder = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                action = "AND s.Homeroom BETWEEN " + advisorFrom + " AND " + advisorTo + " " + onlyStuInCalc;
                // A homeroom range is ordered by homeroom first, then by the same name sort.
                studentsOrder = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            default:
                // Any other value, such as ALL, adds only the grade limit and keeps the default
                // name order.
                action = onlyStuInCalc;
                break;
        }
        //END SELECT-SPECIFIC VARIABLES
        int eoy = Convert.ToInt32(LoadSchoolData().Rows[0]["YR_CAPTURE"]);
        if (eoy == 0)
        {
            eoy = 1;
        }
        // Student list for the file: students in this building who are flagged for state reporting
        // and attendance, plus the mode filter and order. The kindergarten group is kept only for
        // grade 0; every other grade reports 0.
        dr = DataAccess.RunSqlQuerywithDataTable(
            "SELECT  s.StuRefNum,  s.GeneralStateID,   s.BuildingNumber,  s.StudentID,  s.FirstName,  s.MiddleName,  s.LastName,  s.SuffixName as Suffix,  s.Grade,  Date_Format(s.DateOfBirth, '%Y-%m-%d') AS BirthDate,  CAST(s.Grade AS CHAR) AS StuGrade,  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS StuKindGrp,  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup,  s.AttendingDistrictStr,  s.IsMember,  CAST(s.FTE AS CHAR) AS StuFTE  FROM " + tbl_students + " s WHERE s.DbBuildingNumber = " + line_building + " AND s.IsIncludeInStateReporting = 1 AND s.IncludeInAttendance = 1 " + action + studentsOrder);

        string strStuRefNum_init = "";
        string stuRefNums_init = "";

        if (dr.Rows.Count > 0)
        {
            for (int i = 0; i < dr.Rows.Count; i++)
            {
                strStuRefNum_init = dr.Rows[i]["StuRefNum"].ToString();
                stuRefNums_init = stuRefNums_init + strStuRefNum_init + ",";
            }
            stuRefNums_init = stuRefNums_init.Remove(stuRefNums_init.Length - 1, 1);
        }

        // Stops before any file is written. The alert script carries its own script tags, so
        // addScriptTags is false.
        if (eoy <= 1)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SetEndOfYearDayNumber", "<script language='javascript'>alert('The end of year day number is not set.  Please set this on Edit - Edit School Data.'); </script>", false);
            return;
        }

        // The default window runs from day 1 to the end-of-year day, and a Span value narrows it.
        // Span1 keeps day 1 as its start and replaces the end-of-year day with the October 15
        // boundary.
        int dayNum_firstDay = 1;
        int dayNum_lastDay = eoy;

        string available_collectionPeriods = ddl_collection_period.SelectedValue;
        int staffYear = staffYear_init + 1;

        // Period ends use GetDayNumber (the last listed day on or before the date) and starts use
        // GetDayNumber_Forward (the first listed day on or after it), so a boundary date without a
        // DayNames row moves inward. Span1 and Span2 use the starting year, and Span3 and Span4
        // the following year. Both helpers fall back to day 1 when no day matches.
        switch (available_collectionPeriods)
            {
                case "Span1":
                    dayNum_lastDay = GetDayNumber(staffYear_init.ToString() + "-10-15");
                    break;
                case "Span2":
                    dayNum_firstDay = GetDayNumber_Forward(staffYear_init.ToString() + "-10-16");
                    dayNum_lastDay = GetDayNumber(staffYear_init.ToString() + "-12-31");
                    break;
                case "Span3":
                    dayNum_firstDay = GetDayNumber_Forward(staffYear.ToString() + "-01-01");
                    dayNum_lastDay = GetDayNumber(staffYear.ToString() + "-03-15");
                    break;
                case "Span4":
                    dayNum_firstDay = GetDayNumber_Forward(staffYear.ToString() + "-03-16");
                    dayNum_lastDay = GetDayNumber(staffYear.ToString() + "-06-29");
                    break;
            }
        // Passes CalcAttendanceSpecialDays a query over the same building students, filtered by
        // the mode condition. The query joins each student to the homeroom teacher, the
        // kindergarten group and the attendance inside the window, with missing attendance values
        // returned as 0.
        Attendance.CalcAttendanceSpecialDays("SELECT s.StuRefNum "
                                           + ", s.FirstName "
                                           + ", s.LastName "
                                           + ", s.Grade "
                                           + ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName "
                                           + ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup "
                                           + ", a.DayNumber AS dummydaynum "
                                           + ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber "
                                           + ", (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode "
                                           + ", (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode "
                                           + ", IFNULL(t.TeacherNumber, 0) AS TeacherNumber "
                                           + ", t.Teacher "
                                           + "FROM " + tbl_students + " s "
                                           + "LEFT JOIN " + tbl_teach + " t ON s.HomeRoom = t.TeacherNumber "
                                           + "LEFT JOIN " + tbl_att + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + dayNum_firstDay + " AND " + dayNum_lastDay + " "
                                           + "LEFT JOIN " + tbl_kgrp + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
                                           + "WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 " + action + ";");
        // Attendance lookup used day by day below. The AMcode/PMcode test keeps only days where at
        // least one half has a nonzero code, so a day with no row, or with both codes 0, is
        // missing from this table and goes to the no-row branch.
        DataTable dt_attendanceData = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT s.StuRefNum "
                         + ", CONCAT(CAST((CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS CHAR), ' ', SUBSTRING(DayName(DayDate),1,3), ' ', CAST(Date_Format(DayDate, '%m/%d/%Y') AS CHAR))  AS Day "
                         + ", (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode "
                         + ", x1.AmPmDescription AS AM_code_desc "
                         + ", (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode "
                         + ", x2.AmPmDescription AS PM_code_desc "
                         + ", s.Homeroom "
                         + ", s.Grade "
                         + ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup "
                         + ", s.DbBuildingNumber "
                         + ", a.DayNumber "
                       + "FROM " + tbl_students + " s "
                       + "LEFT JOIN " + tbl_att + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + dayNum_firstDay + " AND " + dayNum_lastDay + " "
                       + "LEFT JOIN " + tbl_dn + " d ON a.DayNumber = d.DayNumber "
                       + "LEFT JOIN " + tbl_ampmcds + " x1 ON a.AmCode = x1.AmPmCode "
                       + "LEFT JOIN " + tbl_ampmcds + " x2 ON a.PmCode = x2.AmPmCode "
                       + "WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 AND s.Grade<>98 AND (a.AMcode <> 0 OR a.PMcode <> 0) " + action + studentsOrder);
        // All day numbers with their dates, looked up at each span boundary below.
        DataTable dt_dayNames = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DayNumber , DayDate FROM " + tbl_dn + ";");

        // *** temp file create ***
        StreamWriter sw = new StreamWriter(new FileStream(temp_location, FileMode.Create));
        // Formatted totals for the record being written; they are overwritten before each write.
        string excluded_sd_rec7 = "0.0";
        string excluded_sd_rec8 = "0.0";

        /////////processing attendance data 
        for (int i = 0; i < dr.Rows.Count; i++)
        {
            // One pass per selected student; each pass writes zero or more lines, one for each
            // span of days.
            string sd_rec2 = dr.Rows[i]["GeneralStateID"].ToString();
            long studID = Convert.ToInt64(dr.Rows[i]["StuRefNum"]);

            // Attending district as stored, building number padded to three digits (7 becomes
            // "007"), and grade text padded to two digits.
            string sd_rec5 = Convert.ToString(dr.Rows[i]["AttendingDistrictStr"]);
            string sd_rec6 = Convert.ToString(dr.Rows[i]["BuildingNumber"]).PadLeft(3,'0');
            string stu_grade_level = "";
            string stu_kg_group = "";
            string temp_grade = Convert.ToString(dr.Rows[i]["StuGrade"]).PadLeft(2, '0');
            short stuGrade = Convert.ToInt16(dr.Rows[i]["Grade"]);
            short stuKindgg = Convert.ToInt16(dr.Rows[i]["StuKindGrp"]);
            // Grade 0 is translated through the school's kindergarten group settings by
            // GetGradeLevelPlacement; any other grade is written as its two-digit number, so grade
            // 5 is written as "05".
            if (temp_grade == "00")
            {
                stu_kg_group = dr.Rows[i]["StuKindGrp"].ToString();
                stu_grade_level = GetGradeLevelPlacement(stu_kg_group);
            }
            else
            {
                stu_grade_level = temp_grade;
            }

            // A blank or 0 FTE is reported as "100"; any other whole value is written as given, so
            // 50 stays "50".
            short intFTE = 0;
            if (dr.Rows[i]["StuFTE"].ToString() != null && dr.Rows[i]["StuFTE"].ToString() != "")
            {
                intFTE = Convert.ToInt16(dr.Rows[i]["StuFTE"]);
            }
            string sd_rec8 = (intFTE == 0) ? "100" : intFTE.ToString();

            string ssd_rec10 = dr.Rows[i]["StuRefNum"].ToString();
            string sd_rec11 = "";
            string sd_rec12 = "";
            DataRow[] attendanceData_rows;

            //Defaults
            short sd_rec13 = 0;
            // sd_rec13 counts the lines written for this student; all_consec_days_count counts the
            // days in the open span.
            short all_consec_days_count = 0;
            short day_AMCode = 0;
            short day_PMCode = 0;
            // The day window is narrowed to short for the per-day loop and the special-day lookup.
            short firstDay = Convert.ToInt16(dayNum_firstDay);
            short lastDay = Convert.ToInt16(dayNum_lastDay);

            // teacher_in_service_day marks that a span is open, and day_AMCode and day_PMCode hold
            // the span's first and last day numbers. day_excluded is set when a code-5 day closes
            // an open span.
            bool teacher_in_service_day;
            Boolean day_excluded = false;
            // The special-day tables are read again for each student and handed to the per-day
            // lookup.
            DataTable[] special_locations = Attendance.InMemInit_ReadAllSpecialAtt();
            teacher_in_service_day = false;
            all_consec_days_count = 0;

            // vars to output counts to 0.5 format...
            double all_private_day_count_x = 0;
            // Half-day counters for the open span, where each counted half adds 0.5 to one
            // counter. The file receives in_serv_teacher, and attend plus fam_dur_med_well_child.
            double attend = 0;
            double fam_dur_med_well_child = 0;
            double in_serv_teacher = 0;
            double arm_train = 0;

            // Walks every day number of the window, inclusive at both ends, for this student.
            for(Int16 attDayNum = firstDay; attDayNum <= lastDay; attDayNum++)
            {
                // Special-day value for this grade, kindergarten group and day. The code below
                // leaves the morning half uncounted for 1 and 3 and the afternoon half uncounted
                // for 2 and 3; any other value counts both halves.
                short teacher_excluded_days = Attendance.InMemGet_OneSpecialAttDayValue(stuGrade, stuKindgg, attDayNum, special_locations);

                // Finds this student's row for the day in the prefetched table; DataTable.Select
                // evaluates the filter in memory, without another database call.
                attendanceData_rows = dt_attendanceData.Select("StuRefNum = " + studID + " AND DayNumber = " + attDayNum);

                //processing per rec
                if (attendanceData_rows.Length == 0)
                {
                    // No row means no nonzero code for the day. If no span is open, a new one
                    // opens, the counters reset and this day is recorded as the start. Each half
                    // not left out by the special-day value then adds 0.5 to in_serv_teacher, so a
                    // plain day adds 1.0.
                    if (!teacher_in_service_day)
                    {
                        all_consec_days_count = 0;
                        all_private_day_count_x = 0;
                        attend = 0;
                        fam_dur_med_well_child = 0;
                        in_serv_teacher = 0;
                        arm_train = 0;
                        teacher_in_service_day = true;
                        day_AMCode = attDayNum;
                    };
                    
                    switch (teacher_excluded_days)
                    {
                        case 1:
                            break;
                        case 3:
                            break;
                        default:
                            in_serv_teacher = in_serv_teacher + 0.5;
                            break;
                    };
                    if ((teacher_excluded_days != 2) && (teacher_excluded_days != 3))
                    {
                        in_serv_teacher = in_serv_teacher + 0.5;
                    };

                    all_consec_days_count = (short)(all_consec_days_count + 1);
                }
                else if (attendanceData_rows.Length == 1)
                {
                    // With one row, a code 5 in either half closes an open span; otherwise each
                    // half is counted by its code.
                    short am_code = Convert.ToInt16(attendanceData_rows[0]["AmCode"]);
                    short pm_code = Convert.ToInt16(attendanceData_rows[0]["PmCode"]);
                    if (teacher_in_service_day)
                    {
                        // The code-5 day is flagged and the span is closed without counting this
                        // day's codes; the record itself is written after this branch.
                        if (am_code == 5 || pm_code == 5)
                        {
                            day_excluded = true;
                            teacher_in_service_day = false;
                        }
                        else
                        {
                            // The morning half is counted by its AM code. Code 0 adds 0.5 to
                            // in_serv_teacher, 1 adds 0.5 to attend and 2 adds 0.5 to
                            // fam_dur_med_well_child. Codes 3 and 4 add 0.5 to in_serv_teacher and
                            // 1 to their own counters, and other codes add nothing. The afternoon
                            // block below applies the same mapping to the PM code.
                            switch (teacher_excluded_days)
                            {
                                case 1:
                                    break;
                                case 3:
                                    break;
                                default:
                                    if (am_code == 0)
                                    {
                                        in_serv_teacher = in_serv_teacher + 0.5;
                                    }
                                    else if (am_code == 1)
                                    {
                                        attend = attend + 0.5;
                                    }
                                    else if (am_code == 2)
                                    {
                                        fam_dur_med_well_child = fam_dur_med_well_child + 0.5;
                                    }
                                    else if (am_code == 3)
                                    {
                                        all_private_day_count_x = all_private_day_count_x + 1;
                                        in_serv_teacher = in_serv_teacher + 0.5;
                                    }
                                    else if (am_code == 4)
                                    {
                                        arm_train = arm_train + 1;
                                        in_serv_teacher = in_serv_teacher + 0.5;
                                    };
                                    break;
                            };
                            if ((teacher_excluded_days != 2) && (teacher_excluded_days != 3))
                            {
                                if (pm_code == 0)
                                {
                                    in_serv_teacher = in_serv_teacher + 0.5;
                                }
                                else if (pm_code == 1)
                                {
                                    attend = attend + 0.5;
                                }
                                else if (pm_code == 2)
                                {
                                    fam_dur_med_well_child = fam_dur_med_well_child + 0.5;
                                }
                                else if (pm_code == 3)
                                {
                                    all_private_day_count_x = all_private_day_count_x + 1;
                                    in_serv_teacher = in_serv_teacher + 0.5;
                                }
                                else if (pm_code == 4)
                                {
                                    arm_train = arm_train + 1;
                                    in_serv_teacher = in_serv_teacher + 0.5;
                                };
                            };
                            // The day counts toward the span even when both halves were left out
                            // by the special-day value.
                            all_consec_days_count = (short)(all_consec_days_count + 1);
                        };
                    }
                    else
                    {
                        // With no span open, a code-5 day is skipped entirely. Any other day opens
                        // a new span starting here and is counted with the same code mapping as
                        // the branch above.
                        if (am_code != 5 && pm_code != 5)
                        {
                            all_consec_days_count = 0;
                            all_private_day_count_x = 0;
                            attend = 0;
                            fam_dur_med_well_child = 0;
                            in_serv_teacher = 0;
                            arm_train = 0;
                            teacher_in_service_day = true;
                            day_AMCode = attDayNum;

                            switch (teacher_excluded_days)
                            {
                                case 1:
                                    break;
                                case 3:
                                    break;
                                default:
                                    if (am_code == 0)
                                    {
                                        in_serv_teacher = in_serv_teacher + 0.5;
                                    }
                                    else if (am_code == 1)
                                    {
                                        attend = attend + 0.5;
                                    }
                                    else if (am_code == 2)
                                    {
                                        fam_dur_med_well_child = fam_dur_med_well_child + 0.5;
                                    }
                                    else if (am_code == 3)
                                    {
                                        all_private_day_count_x = all_private_day_count_x + 1;
                                        in_serv_teacher = in_serv_teacher + 0.5;
                                    }
                                    else if (am_code == 4)
                                    {
                                        arm_train = arm_train + 1;
                                        in_serv_teacher = in_serv_teacher + 0.5;
                                    };
                                    break;
                            };
                            if ((teacher_excluded_days != 2) && (teacher_excluded_days != 3))
                            {
                                if (pm_code == 0)
                                {
                                    in_serv_teacher = in_serv_teacher + 0.5;
                                }
                                else if (pm_code == 1)
                                {
                                    attend = attend + 0.5;
                                }
                                else if (pm_code == 2)
                                {
                                    fam_dur_med_well_child = fam_dur_med_well_child + 0.5;
                                }
                                else if (pm_code == 3)
                                {
                                    all_private_day_count_x = all_private_day_count_x + 1;
                                    in_serv_teacher = in_serv_teacher + 0.5;
                                }
                                else if (pm_code == 4)
                                {
                                    arm_train = arm_train + 1;
                                    in_serv_teacher = in_serv_teacher + 0.5;
                                };
                            };
                            all_consec_days_count = (short)(all_consec_days_count + 1);
                        };
                    };
                }
                else
                {
                    // More than one distinct row for this student and day calls PromptProgrammer,
                    // and the day adds nothing to the counters.
                    SqlGenericFunctions.PromptProgrammer("Too many records found HERE.");
                };

                //Check for deep work to do
                if (day_excluded == true)
                {
                    // A closed span ends on the day before the code-5 day. Example over days 1 to
                    // 4 with no special days: day 1 has no row (the span opens at 1,
                    // in_serv_teacher 1.0), day 2 has AM 1 and PM 1 (attend 1.0), and day 3 has AM
                    // 5, so a line for days 1 to 2 is written with "1.0" and "1.0".
                    day_PMCode = (short)(attDayNum - 1);
                    // Both lookups index the first match, so a DayNames row must exist for the
                    // start and end day numbers.
                    string badday = Convert.ToString(dt_dayNames.Select("DayNumber = " + day_AMCode)[0]["DayDate"].ToString());
                    string badday2 = Convert.ToString(dt_dayNames.Select("DayNumber = " + day_PMCode)[0]["DayDate"].ToString());

                    //converting doubles to strings
                    excluded_sd_rec7 = Convert.ToDouble(in_serv_teacher).ToString("N1");
                    // N1 gives one decimal place with the current culture's separators, so 3.5
                    // becomes "3.5" and 1234 becomes "1,234.0" under en-US.
                    excluded_sd_rec8 = Convert.ToDouble(attend + fam_dur_med_well_child).ToString("N1");

                    //convert day numbers to better days fordisplay
                    sd_rec11 = GetDayNumberDateFromDayNumber(day_AMCode.ToString());
                    // The start and end day numbers become yyyy-MM-dd dates; an unknown day number
                    // gives an empty field.
                    sd_rec12 = GetDayNumberDateFromDayNumber(day_PMCode.ToString());

                    //Assemble string to write
                    StringBuilder ssd_string = new StringBuilder();
                    // Record layout: attending district, building, reporting date, state ID, start
                    // date, end date, in_serv_teacher total, and attend plus
                    // fam_dur_med_well_child total. Then come two empty fields, FTE, one empty
                    // field and the grade level, followed by a trailing tab and CRLF. The leftover
                    // block below writes the same layout.
                    ssd_string.Append(sd_rec5);
                    ssd_string.Append("\t");
                    ssd_string.Append(sd_rec6);
                    ssd_string.Append("\t");
                    ssd_string.Append(fromLastDay);
                    ssd_string.Append("\t");
                    ssd_string.Append(sd_rec2);
                    ssd_string.Append("\t");
                    ssd_string.Append(sd_rec11);
                    ssd_string.Append("\t");
                    ssd_string.Append(sd_rec12);
                    ssd_string.Append("\t");
                    ssd_string.Append(excluded_sd_rec7);
                    ssd_string.Append("\t");
                    ssd_string.Append(excluded_sd_rec8);
                    ssd_string.Append("\t");
                    ssd_string.Append("\t");
                    ssd_string.Append("\t");
                    ssd_string.Append(sd_rec8);
                    ssd_string.Append("\t");
                    ssd_string.Append("\t");
                    ssd_string.Append(stu_grade_level);
                    ssd_string.Append("\t");

                    ssd_string.Append("\r\n");
                    sw.Write(ssd_string.ToString());
                    sd_rec13++;

                    //counts
                    all_consec_days_count = 0;
                    // The counters reset and the excluded flag is cleared so that the next day
                    // without code 5 starts a fresh span.
                    all_private_day_count_x = 0;
                    attend = 0;
                    fam_dur_med_well_child = 0;
                    in_serv_teacher = 0;
                    arm_train = 0;

                    day_excluded = false;
                };
            };
            //Handle the leftovers
            if (all_consec_days_count > 0)
            {
                // A span still open after the loop ends on the window's last day. Continuing the
                // example, day 4 has no row, so it opens a span at 4 and this block writes days 4
                // to 4 with "1.0" and "0.0". A window that ends on a code-5 day leaves the count
                // at 0, so nothing more is written.
                day_PMCode = lastDay;
                string badday = Convert.ToString(dt_dayNames.Select("DayNumber = " + day_AMCode)[0]["DayDate"].ToString());
                string badday2 = Convert.ToString(dt_dayNames.Select("DayNumber = " + day_PMCode)[0]["DayDate"].ToString());


                //converting doubles to strings
                excluded_sd_rec7 = Convert.ToDouble(in_serv_teacher).ToString("N1");
                excluded_sd_rec8 = Convert.ToDouble(attend + fam_dur_med_well_child).ToString("N1");

                //convert day numbers to better days fordisplay
                sd_rec11 = GetDayNumberDateFromDayNumber(day_AMCode.ToString());
                sd_rec12 = GetDayNumberDateFromDayNumber(day_PMCode.ToString());

                //Assemble string to write
                StringBuilder ssd_string = new StringBuilder();
                ssd_string.Append(sd_rec5);
                ssd_string.Append("\t");
                ssd_string.Append(sd_rec6);
                ssd_string.Append("\t");
                ssd_string.Append(fromLastDay);
                ssd_string.Append("\t");
                ssd_string.Append(sd_rec2);
                ssd_string.Append("\t");
                ssd_string.Append(sd_rec11);
                ssd_string.Append("\t");
                ssd_string.Append(sd_rec12);
                ssd_string.Append("\t");
                ssd_string.Append(excluded_sd_rec7);
                ssd_string.Append("\t");
                ssd_string.Append(excluded_sd_rec8);
                ssd_string.Append("\t");
                ssd_string.Append("\t");
                ssd_string.Append("\t");
                ssd_string.Append(sd_rec8);
                ssd_string.Append("\t");
                ssd_string.Append("\t");
                ssd_string.Append(stu_grade_level);
                ssd_string.Append("\t");

                ssd_string.Append("\r\n");
                sw.Write(ssd_string.ToString());
                sd_rec13++;
            };
        };

        // The writer is closed so that all text is on disk before the file is sent.
        sw.Close();

        // *** temp file create ***
        FileInfo file = new FileInfo(temp_location);

        // The response is cleared, the file is sent as an attachment named by nssrs_filename and
        // flushed, and the temp file is deleted before Response.End finishes the request, so no
        // page markup follows the file.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + nssrs_filename);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(file.FullName);
        Response.Flush();
        file.Delete();
        Response.End();
    }

    /// <summary>
    /// Looks up the school data line whose LineNumber equals the kindergarten group, and returns
    /// the GradeID matched through SchoolGradeData01 in the grade placement code table. A line with
    /// no matching code returns an empty string, because a null GradeID converts to "".
    /// </summary>
    protected string GetGradeLevelPlacement(string str_KindergartenGroup)
    {
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string static_table = "Static_GradeLevelPlacementCodes_NE";
        string grade_level_placement = "";

        DataTable sysSchoolData_recs = DataAccess .RunSqlQuerywithDataTable("Select s.LineNumber, " +
                                                                   " s.GradeLevel, " +
                                                                   " s.SchoolGradeData01, " +
                                                                   " sg.GradeID as GRADE_LEVEL_PLACEMENT " +
                                                                   "FROM " + tablename + " s " +
                                                                   " LEFT JOIN " + static_table + " sg " +
                                                                   " ON sg.GradeCode = s.SchoolGradeData01 " +
                                                                   " WHERE s.LineNumber = " + str_KindergartenGroup + ";");
        if (sysSchoolData_recs.Rows.Count > 0)
        {
            grade_level_placement = sysSchoolData_recs.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();
        }
        else
        {
            //defaulting to KG should never happen - but if it does this is a good choice - for the state files anyway.
            grade_level_placement = "KG";
        }

        return grade_level_placement;
    }

    /// <summary>
    /// Adds the four collection periods, labelled by the session's starting year. Only the labels
    /// depend on the year: Create_File computes the actual ranges from the session year and the
    /// Span value. Years before 2014 get the 2013 labels, and a year after 2017 adds no items.
    /// </summary>
    protected void LoadCollectionPeriod()
    {
        short staffYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (staffYear < 2014)
        {
            ddl_collection_period.Items.Add(new ListItem("Day 1 to 2013-10-15", "Span1"));
            ddl_collection_period.Items.Add(new ListItem("2013-10-16 to 2013-12-31", "Span2"));
            ddl_collection_period.Items.Add(new ListItem("2014-01-01 to 2014-03-15", "Span3"));
            ddl_collection_period.Items.Add(new ListItem("2014-03-16 to Last Day", "Span4"));
        }
        else if (staffYear == 2014)
        {
            ddl_collection_period.Items.Add(new ListItem("Day 1 to 2014-10-15", "Span1"));
            ddl_collection_period.Items.Add(new ListItem("2014-10-16 to 2014-12-31", "Span2"));
            ddl_collection_period.Items.Add(new ListItem("2015-01-01 to 2015-03-15", "Span3"));
            ddl_collection_period.Items.Add(new ListItem("2015-03-16 to Last Day", "Span4"));
        }
        else if (staffYear == 2015)
        {
            ddl_collection_period.Items.Add(new ListItem("Day 1 to 2015-10-15", "Span1"));
            ddl_collection_period.Items.Add(new ListItem("2015-10-16 to 2015-12-31", "Span2"));
            ddl_collection_period.Items.Add(new ListItem("2016-01-01 to 2016-03-15", "Span3"));
            ddl_collection_period.Items.Add(new ListItem("2016-03-16 to Last Day", "Span4"));
        }
        else if (staffYear == 2016)
        {
            ddl_collection_period.Items.Add(new ListItem("Day 1 to 2016-10-15", "Span1"));
            ddl_collection_period.Items.Add(new ListItem("2016-10-16 to 2016-12-31", "Span2"));
            ddl_collection_period.Items.Add(new ListItem("2017-01-01 to 2017-03-15", "Span3"));
            ddl_collection_period.Items.Add(new ListItem("2017-03-16 to Last Day", "Span4"));
        }
        else if (staffYear == 2017)
        {
            ddl_collection_period.Items.Add(new ListItem("Day 1 to 2017-10-15", "Span1"));
            ddl_collection_period.Items.Add(new ListItem("2017-10-16 to 2017-12-31", "Span2"));
            ddl_collection_period.Items.Add(new ListItem("2018-01-01 to 2018-03-15", "Span3"));
            ddl_collection_period.Items.Add(new ListItem("2018-03-16 to Last Day", "Span4"));
        }
    }
    /// <summary>
    /// Returns one string row per school data line, with LINE_NUMB, GRADE, YR_CAPTURE and
    /// CAPTURE_DATE. Callers read YR_CAPTURE from row 0 as the end-of-year day number.
    /// </summary>
    protected DataTable LoadSchoolData()
    {
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string static_table = "static_kindergartengroups";
        string mysql4 = "SELECT  s.LineNumber, " +
                                " s.GradeLevel, " +
                                " s.SchoolGradeData01, " +
                                " Date_Format(s.ThirdFridayDate, '%Y-%m-%d')as ThirdFridayDate, " +
                                " s.YearCapture " +
                        "FROM " + tablename + " s;";
        string mysqlstatic1 = "SELECT * FROM " + static_table + " ;";
        DataTable sysSchoolData_recs = new DataTable();
        sysSchoolData_recs = DataAccess.RunSqlQuerywithDataTable(mysql4);

        DataTable staticKgNamesAPS = DataAccess.RunSqlQuerywithDataTable(mysqlstatic1);
        DataTable ret_var = new DataTable();
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LINE_NUMB";
        ret_var.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GRADE";
        ret_var.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "YR_CAPTURE";
        ret_var.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CAPTURE_DATE";
        ret_var.Columns.Add(dc);

        ///Clone
        DataTable ret_var_BAK = ret_var.Clone();

        // Rows are appended first and then filled by index, so row i of the result matches row i
        // of the school data.
        int hm = sysSchoolData_recs.Rows.Count;
        for (int i = 0; i < hm; i++)
        {
            ret_var.Rows.Add(ret_var.NewRow());
            
            ret_var.Rows[i]["LINE_NUMB"] = Convert.ToString(sysSchoolData_recs.Rows[i]["LineNumber"]);
            // The first seven lines take GRADE from the second column of the static kindergarten
            // groups table at the same index, so that table needs at least as many rows; later
            // lines use their own GradeLevel.
            if (i >= 7)
            {
                ret_var.Rows[i]["GRADE"] = Convert.ToString(sysSchoolData_recs.Rows[i]["GradeLevel"]);
            }
            else
            {
                ret_var.Rows[i]["GRADE"] = Convert.ToString(staticKgNamesAPS.Rows[i][1]);
            }
            ret_var.Rows[i]["YR_CAPTURE"] = Convert.ToString(sysSchoolData_recs.Rows[i]["YearCapture"]);
            // CAPTURE_DATE is the third Friday date as yyyy-MM-dd, or an empty string when it is
            // null.
            ret_var.Rows[i]["CAPTURE_DATE"] = sysSchoolData_recs.Rows[i]["ThirdFridayDate"].ToString(); ;
        }
        return ret_var;
    }

    /// <summary>
    /// Binds the building's student names to the source list with StudentID values; LoadSelect_init
    /// calls it each time the "R" mode is shown.
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        DataTable dt_studentNames = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
        lbox_student_names.DataSource = dt_studentNames;
        lbox_student_names.DataBind();
    }

    protected void txt_day_OnTextChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Returns GradeLevel, YearCapture and a display date for each school data line whose grade is
    /// one of the building's grades.
    /// </summary>
    protected DataTable LoadSchoolInfo_init()
    {
        string tablename_sysData = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string tablename_days = SqlTableDefinitions.GetAYearTablename("DayNames");

        DataTable grades = NorleTro.Student.LoadGradesBuilding();

        // Builds an SQL list such as "(0,1,2);" from grades 0, 1 and 2. The length test is true
        // only while the text is just "(", so no comma comes before the first grade.
        string sched_grades = "(";
        for (int i = 0; i < grades.Rows.Count; i++)
        {
            string strAdd = grades.Rows[i]["Grade"].ToString();
            if (sched_grades.Length < 2)
            {
                sched_grades += strAdd;
            }
            else
            {
                sched_grades = sched_grades + "," + strAdd;
            }
        }
        sched_grades = sched_grades + ");";

        // DisplayDate joins the weekday name and the mm/dd/yyyy date of the YearCapture day; with
        // no DayNames match it becomes " (no date assigned)" with a leading space.
        string mysqlSchoolBuilding = "Select ssd.GradeLevel, ssd.YearCapture, " +
                    " CAST(CONCAT(IFNULL(DayName(d.DayDate), ''),' ',IFNULL(Date_Format(d.DayDate, '%m/%d/%Y'), '(no date assigned)')) AS CHAR) AS DisplayDate " +
                    "FROM " + tablename_sysData + " ssd " +
                    " LEFT JOIN " + tablename_days + " d ON d.DayNumber=ssd.YearCapture " +
                    "WHERE ssd.GradeLevel IN " + sched_grades;
        return DataAccess.RunSqlQuerywithDataTable(mysqlSchoolBuilding);
    }

    /// <summary>
    /// Binds both grade lists to the same table and preselects the first and last entries, so the
    /// default range covers all of the building's grades.
    /// </summary>
    protected void LoadGrades_init()
    {
        DataTable dt_Grades = NorleTro.Student.LoadGradesBuilding();
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt_Grades;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;
        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt_Grades;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = (ddl_grade_to.Items.Count) - 1;
    }

    /// <summary>
    /// Switching modes rebuilds the visible inputs through LoadSelect_init, which also clears
    /// earlier entries and error output.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect_init();
    }

    /// <summary>
    /// Copies the chosen name into the picked list. ListItemCollection.Add does not check for
    /// duplicates, so picking a student twice lists that student twice and repeats the ID in the IN
    /// list.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_student_names.SelectedItem.Value;
        li.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(li);
        lbox_student_sub.DataBind();
    }

    /// <summary>
    /// ListItem equality compares Text and Value, so the new item matches the selected entry, and
    /// Remove deletes the first equal item from the picked list.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;
        li.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(li);
    }

    /// <summary>
    /// Shows the placeholder for the current mode, clears its inputs and sets the height of the
    /// error panel. "R" empties the picked list and reloads the source names, and "G" reloads and
    /// resets the grade lists. Afterwards error output is hidden, printing is disabled and both
    /// update panels are refreshed, so an asynchronous postback shows the change.
    /// </summary>
    protected void LoadSelect_init()
    {
        switch (rbl_select.SelectedValue.ToString())
        {
            case "S":
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_student.Height = 400;
                break;
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                lbox_student_sub.Items.Clear();
                LoadStudents(); //placed here when menu option is changed
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_student.Height = 310;
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades_init();
                pnl_student.Height = 390;
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                pnl_student.Height = 400;
                break;
            case "ALL":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_student.Height = 400;
                break;
        }
        lbl_error.Visible = false;
        pnl_student.Visible = false;
        btn_print_errors.Enabled = false;
        update_panel_search.Update();
        update_panel_student.Update();
    }

    /// <summary>
    /// Lists, as "Last, First", every student in the year's Students table whose DbBuildingNumber
    /// is 0, whatever the selection filters or the current building. When any exist it shows the
    /// panel and the message. The check routines call it right after hiding the panel.
    /// </summary>
    protected void checkBuilding_init()
    {
        //Call the building check.
        string tablename = SqlTableDefinitions.GetAYearTablename("Students");

        DataTable dt_buildingNum = new DataTable();
        DataColumn dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        dt_buildingNum.Columns.Add(dc);

        string mysql = "SELECT FirstName, LastName, DbBuildingNumber FROM " + tablename + ";";

        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(mysql);
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            string lastname = dt_students.Rows[i]["LastName"].ToString();
            string firstname = dt_students.Rows[i]["FirstName"].ToString();

            if (dt_students.Rows[i]["DbBuildingNumber"].ToString() == "0")
            {
                DataRow building_row = dt_buildingNum.NewRow();
                building_row["FULL_NAME"] = lastname + ", " + firstname;
                dt_buildingNum.Rows.Add(building_row);
            }
        }
        if (dt_buildingNum.Rows.Count > 0)
        {
            pnl_student.Visible = true;
            rpt_buildingNum_error.DataSource = dt_buildingNum;
            rpt_buildingNum_error.DataBind();
            lbl_buildingNum_error.Visible = true;
            lbl_buildingNum_error.Text = " Students are in Building Number 0. " +
                "Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data'  to change student Building Numbers.  "
                + "Press 'Print' to print a copy of the list and correct student data or " +
            "Press 'Create File' to continue anyway.";
        }
    }

    /// <summary>
    /// Runs kindergarten checks on the rows of the check query. Grade 0 rows with an empty
    /// KindergartenGroup go to the student error list, and every other row marks its group number,
    /// when below 7, as in use. Because the query reports group 0 for non-zero grades, any such
    /// student marks group 0.
    /// </summary>
    protected void checkKGGrades_init(DataTable dt_grades)
    {
        lbl_sch_kg_lit_err.Visible = false;

        lbl_stu_kg_group_err.Visible = false;


        lbl_sch_kg_group_err.Visible = false;

        string tablename_kg = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string tablename_kindergarten = "static_kindergartengroups";

        DataTable dt_stukglist = new DataTable();
        DataColumn dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        dt_stukglist.Columns.Add(dc);

        DataTable dt_schoolkglist = dt_stukglist.Clone();
        DataTable dt_schoolkglitlist = dt_stukglist.Clone();

        //Rather simple loop through the records necessary for this test.
        bool[] messyKGgroups = new bool[7];
        // One flag per group number from 0 to 6; higher group numbers are not tracked.
        for (int i = 0; i < 7; i++) 
        {
            messyKGgroups[i] = false;
        };

        string firstname = "", lastname = "";
        for (int i = 0; i < dt_grades.Rows.Count; i++)
        {
            firstname = dt_grades.Rows[i]["FirstName"].ToString();
            lastname = dt_grades.Rows[i]["LastName"].ToString();
            string grd = dt_grades.Rows[i]["Grade"].ToString();
            string kg = dt_grades.Rows[i]["KindergartenGroup"].ToString();
            if (grd == "0")
            {
                if (kg.Length < 1 || kg == null)
                {
                    //Student list error
                    DataRow stulist_row = dt_stukglist.NewRow();
                    // Names in this list are written as "First, Last", the reverse of the other
                    // error lists.
                    stulist_row["FULL_NAME"] = firstname + ", " + lastname;
                    dt_stukglist.Rows.Add(stulist_row);
                    continue;
                };
            }
            // Rows that reach this point convert their group text to a number for the flag array.
            int kgnum = Convert.ToInt32(kg);
            if (kgnum < 7)
            {
                messyKGgroups[kgnum] = true;
            };
        };
        // Comma list of the groups in use, so flags set for 0, 2 and 5 give "0,2,5".
        string kglist = "";
        for (int i = 0; i < 7; i++)
        {
            if (messyKGgroups[i])
            {
                if (kglist.Length < 1) 
                {
                    kglist = i.ToString();
                }
                else 
                {
                    kglist = kglist + "," + i.ToString();
                };
            };
        };

        if (kglist.Length > 2) 
        {
            // Loads the school data lines for the groups in use, together with their group names.
            // A line with SchoolGradeData01 "0" goes to the untranslated group list. A line with
            // "2" goes to a separate list unless SchoolGradeData02 is one of the codes named in
            // the switch.
            string mysql5 = "Select st.LineNumber, st.GradeLevel, st.SchoolGradeData01, " +
                        " st.SchoolGradeData02,st.YearCapture, KindergartenGroupTypeDescription AS kgName " +
                        "FROM " + tablename_kg + " st " +
                        " LEFT JOIN " + tablename_kindergarten + " kg " +
                        " ON st.LineNumber = kg.KindergartenGroupType " +
                        " WHERE LineNumber IN (" + kglist + ");";
            DataTable dt_schoolKG = DataAccess.RunSqlQuerywithDataTable(mysql5);

            for (int i = 0; i < dt_schoolKG.Rows.Count; i++)
            {
                string kgname = dt_schoolKG.Rows[i]["kgName"].ToString();
                string schoolGradeData01 = dt_schoolKG.Rows[i]["SchoolGradeData01"].ToString();
                string schoolGradeData02 = dt_schoolKG.Rows[i]["SchoolGradeData02"].ToString();
                if (schoolGradeData01 == "0")
                {
                    DataRow sch_grp_row = dt_schoolkglist.NewRow();
                    sch_grp_row["FULL_NAME"] = "GradeLevel :" + kgname;
                    dt_schoolkglist.Rows.Add(sch_grp_row);
                }
                else if (schoolGradeData01 == "2")
                {
                    switch (schoolGradeData02)
                    {
                        case "11":
                            break;
                        case "10":
                            break;
                        case "13":   //KG
                            break;
                        case "1":    //"Pre-K
                            break;
                        case "2":    //Prek
                            break;
                        case "3":    //Nursery
                            break;
                        case "5":    //"Early Childhood
                            break;
                        case "6":    //"Located within PreK or Kindergarten classroom
                            break;
                        case "8":    //"Developmental Kindergarten (Attached to K but not N9)
                            break;
                        case "9":    //Headstart
                            break;
                        default:
                            DataRow sch_grp_lit_row = dt_schoolkglitlist.NewRow();
                            sch_grp_lit_row["FULL_NAME"] = "GradeLevel :" + kgname;
                            dt_schoolkglitlist.Rows.Add(sch_grp_lit_row);
                            break;
                    }
                }
            }
        }
        //for 0 do student check
        if (dt_stukglist.Rows.Count > 0)
        {
            pnl_student.Visible = true;
            rpt_stu_kg_group_err.DataSource = dt_stukglist;
            rpt_stu_kg_group_err.DataBind();
            lbl_stu_kg_group_err.Visible = true;
            lbl_stu_kg_group_err.Text = " Students in Grade 0 are missing a KindergardenGroup indicator.  "
                + "Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data'  to change student KinderGardenGroup.  "
                + "Press 'Print' to print a copy of the list and correct student data or " +
            "Press 'Create File' to continue anyway.";
        }
        //elsewhere do school check
        if (dt_schoolkglist.Rows.Count > 0)
        {
            pnl_student.Visible = true;
            rpt_sch_kg_group_err.DataSource = dt_schoolkglist;
            rpt_sch_kg_group_err.DataBind();
            lbl_sch_kg_group_err.Visible = true;
            lbl_sch_kg_group_err.Text = " Grade zero groups that are in use do not have a grade translation set.  "
                + "Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data' to change student KinderGardenGroup.  "
                + "Press 'Print' to print a copy of the list and correct student data or " +
            "Press 'Create File' to continue anyway.";
        };
    }

    /// <summary>
    /// Runs checks before a file is created, over the state-reporting students chosen by the
    /// current mode, and shows every problem list it finds. Unlike Create_File, its filter has no
    /// grade limit and no attendance flag test. Resident district and kindergarten problems only
    /// warn, while a missing end-of-year day for any grade hides the create and print buttons.
    /// </summary>
    protected void btn_check_errors_Click(object sender, EventArgs e)
    {
        //Student and School check
        string tablename = SqlTableDefinitions.GetAYearTablename("Students");

        string gradeFrom = ToSqlNumber(ddl_grade_from.SelectedValue);
        string gradeTo = ToSqlNumber(ddl_grade_to.SelectedValue);

        string studentFrom = ToSqlNumber(txt_student_from.Text);
        string studentTo = ToSqlNumber(txt_student_to.Text);

        string advisorFrom = ToSqlNumber(txt_advisor_from.Text);
        string advisorTo = ToSqlNumber(txt_advisor_to.Text);

        string id_string = "";
        string id_strings = "";

        string line_building = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // Hides earlier results and re-enables file creation before the checks; any later error
        // can hide the create button again.
        lbl_error.Visible = false;
        pnl_student.Visible = false;
        lbl_entry_dates_error.Visible = false;
        lbl_entry_dist_dates_error.Visible = false;
        lbl_enter_error.Visible = false;
        lbl_lep_error.Visible = false;
        lbl_res_dist.Visible = false;
        lbl_eoy_error.Visible = false;
        lbl_grad_error.Visible = false;
        lbl_sced_error.Visible = false;
        btn_create_file.Enabled = true;
        btn_create_file.Visible = true;
        checkBuilding_init();

        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                id_string = ToSqlNumber(lbox_student_sub.Items[i].Value);
                id_strings = id_strings + id_string + ",";
            }
            id_strings = id_strings.Remove(id_strings.Length - 1, 1);
        }

        string chkoption_s = rbl_select.SelectedValue;
        string action = "";
        string studentsOrder = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        // Uses the same mode filters as Create_File without the grade limit; ALL or any other
        // value adds no condition and keeps the name order.
        switch (chkoption_s)
        {
            case "S":
                action = "AND s.StudentID BETWEEN " + studentFrom + " AND " + studentTo + " ";
                studentsOrder = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                action = "AND s.StudentID IN (" + id_strings + ") ";
                studentsOrder = "ORDER BY FIND_IN_SET(s.StudentID, '" + id_strings + "');";
                break;
            case "G":
                action = "AND s.Grade BETWEEN " + gradeFrom + " AND " + gradeTo + "  ";
                studentsOrder = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                action = "AND s.Homeroom BETWEEN " + advisorFrom + " AND " + advisorTo + " ";
                studentsOrder = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }
        // The 'SD' literal tags every row as record type SD; KindergartenGroup is forced to 0 for
        // grades other than 0, which checkKGGrades_init relies on.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable("SELECT 'SD' AS RecordType, " +
                                                                   " s.StuRefNum, " +
                                                                   " s.ResidentDistrict, " +
                                                                   " s.GeneralStateID,  " +
                                                                   " s.StudentID, " +
                                                                   " s.FirstName, " +
                                                                   " s.LastName, " +
                                                                   " s.LepPart, " +
                                                                   " s.DateOfBirth, " +
                                                                   " s.Grade, " +
                                                                   " CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, " +
                                                                   " s.Gender, " +
                                                                   " s.Homeroom, " +
                                                                   " s.EllPlacementDate, " +
                                                                   " s.EllExitDate " +
                                                             " FROM " + tablename + " s " +
                                                             " WHERE s.DbBuildingNumber = " + line_building + "  AND s.IsIncludeInStateReporting = 1 " + action + studentsOrder);

        DataTable dt_Err_BuildingNum = new DataTable();
        DataColumn dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        dt_Err_BuildingNum.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        dt_Err_BuildingNum.Columns.Add(dc);

        DataTable dt_ResidentDist = dt_Err_BuildingNum.Clone();

        DataTable dt_LEPPInEnglish = dt_Err_BuildingNum.Clone();

        DataTable dt_EOY_Errors = dt_Err_BuildingNum.Clone();

        // With no selected students only printing is disabled; the school end-of-year checks below
        // run only when students exist.
        if (dt_students.Rows.Count > 0)
        {
            //kgrade checks.
            checkKGGrades_init(dt_students);

            btn_print_errors.Enabled = true;
            for (int i = 0; i < dt_students.Rows.Count; i++)
            {
                string lastname = dt_students.Rows[i]["LastName"].ToString();
                string firstname = dt_students.Rows[i]["FirstName"].ToString();
                string resDist = dt_students.Rows[i]["ResidentDistrict"].ToString();
                // A ResidentDistrict of "0" puts the student on the resident district list as
                // "Last, First".
                if (resDist == "0" || resDist == null)
                {
                    DataRow residDistRow = dt_ResidentDist.NewRow();
                    residDistRow["FULL_NAME"] = lastname + ", " + firstname;
                    dt_ResidentDist.Rows.Add(residDistRow);
                }
                int lepPart_check = Convert.ToInt32(dt_students.Rows[i]["LepPart"]);
                string langISO_check = dt_students.Rows[i]["LanguageISO"].ToString();
                if (((lepPart_check >= 1 && lepPart_check <= 3) && langISO_check == "eng"))
                {
                    DataRow LEPErr_Row = dt_LEPPInEnglish.NewRow();
                    LEPErr_Row["FULL_NAME"] = lastname + ", " + firstname;
                    dt_LEPPInEnglish.Rows.Add(LEPErr_Row);
                }

            }
            // Each grade line whose YearCapture is "0" or empty is listed as an end-of-year error
            // and blocks the file; btn_allowFile records whether any line failed.
            DataTable dt_SchoolInfo = LoadSchoolInfo_init();
            string schoolYearCapture = "";
            string dispDate = "";
            Boolean btn_allowFile = true;
            for (int i = 0; i < dt_SchoolInfo.Rows.Count; i++)
            {
                schoolYearCapture = dt_SchoolInfo.Rows[i]["YearCapture"].ToString();
                dispDate = dt_SchoolInfo.Rows[i]["DisplayDate"].ToString();
                string gradeLevel = dt_SchoolInfo.Rows[i]["GradeLevel"].ToString();

                if ((schoolYearCapture == "0" || schoolYearCapture == null) || (schoolYearCapture.Length < 1))
                {
                    DataRow eoy_err_row = dt_EOY_Errors.NewRow();
                    eoy_err_row["FULL_NAME"] = "GRADE " + gradeLevel + " END YEAR DATE : " + schoolYearCapture;
                    dt_EOY_Errors.Rows.Add(eoy_err_row);
                    btn_create_file.Enabled = false;
                    btn_create_file.Visible = false;
                    btn_print_errors.Visible = false;
                    btn_allowFile = false;
                };
            };
            if (btn_allowFile)
            {
                btn_create_file.Enabled = true;
                btn_create_file.Visible = true;
            };


            // With no end-of-year errors, shows the YearCapture and display date of the last
            // school line read as the day used for attendance and membership.
            if (dt_EOY_Errors.Rows.Count < 1)
            {
                lbl_eoy.Visible = true;
                lbl_eoy.Text = "Student Attendance and Membership will be calculated using day number: ** " + schoolYearCapture + " " + dispDate + "  **. <br/>  If this day number is incorrect please edit it on the EDIT->EDIT SCHOOL DATA screen.";
            };

            if (dt_ResidentDist.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_res_dist.DataSource = dt_ResidentDist;
                rpt_res_dist.DataBind();
                lbl_res_dist.Visible = true;
                lbl_res_dist.Text = " Students are missing a Resident District Number.  Under the 'Edit' menu use 'Mass Change Fields' " +
                    "or 'Edit Student Data' to change student Resident District Numbers.  " +
                    "Press 'Print' to print a copy of the list and correct student data or " +
                "Press 'Create File' to continue anyway.";
            }

            // Missing end-of-year days block file creation: the create and print buttons are
            // hidden, and the message says these errors must be fixed first.
            if (dt_EOY_Errors.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_eoy_error.DataSource = dt_EOY_Errors;
                rpt_eoy_error.DataBind();
                lbl_eoy_error.Visible = true;
                lbl_eoy_error.Text = " Please edit the End of Year date on the Edit School Data screen under the Edit menu" +
                                     " to be a valid day this year." +
                                     "  Please set the End of Year Day # for all buildings using EDIT->EDIT SCHOOL DATA." +
                                     "  These Errors MUST be fixed before a data file may be created.";
                lbl_error.Text = "END OF YEAR MUST BE SET.  UNABLE TO REPORT.";
                btn_create_file.Enabled = false;
                btn_create_file.Visible = false;
                btn_print_errors.Visible = false;
            }

        }
        else
        {
            btn_print_errors.Enabled = false;
        }

        // pnl_student is visible only after some list was bound, so its state tells whether any
        // error was found.
        if (!pnl_student.Visible)
        {
            lbl_error.Text = "No Errors were found in the student selection.";
            btn_print_errors.Enabled = false;
        }
    }





    /// <summary>
    /// Repeats the checks of btn_check_errors_Click with the same filters and outputs, except that
    /// it sets no lbl_eoy message and keeps no display date.
    /// </summary>
    protected void RunCheck()
    {
        //Student and School check
        string tablename = SqlTableDefinitions.GetAYearTablename("Students");

        string gradeFrom = ToSqlNumber(ddl_grade_from.SelectedValue);
        string gradeTo = ToSqlNumber(ddl_grade_to.SelectedValue);

        string studentFrom = ToSqlNumber(txt_student_from.Text);
        string studentTo = ToSqlNumber(txt_student_to.Text);

        string advisorFrom = ToSqlNumber(txt_advisor_from.Text);
        string advisorTo = ToSqlNumber(txt_advisor_to.Text);

        string id_string = "";
        string id_strings = "";

        string l_Building = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        lbl_error.Visible = false;
        pnl_student.Visible = false;
        lbl_entry_dates_error.Visible = false;
        lbl_entry_dist_dates_error.Visible = false;
        lbl_enter_error.Visible = false;
        lbl_lep_error.Visible = false;
        lbl_res_dist.Visible = false;
        lbl_eoy_error.Visible = false;
        lbl_grad_error.Visible = false;
        lbl_sced_error.Visible = false;
        btn_create_file.Enabled = true;
        btn_create_file.Visible = true;
        checkBuilding_init();

        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                id_string = ToSqlNumber(lbox_student_sub.Items[i].Value);
                id_strings = id_strings + id_string + ",";
            }
            id_strings = id_strings.Remove(id_strings.Length - 1, 1);
        }

        string chkoption_s = rbl_select.SelectedValue;
        string action = "";
        string studentsOrder = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        switch (chkoption_s)
        {
            case "S":
                action = "AND s.StudentID BETWEEN " + studentFrom + " AND " + studentTo + " ";
                studentsOrder = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                action = "AND s.StudentID IN (" + id_strings + ") ";
                studentsOrder = "ORDER BY FIND_IN_SET(s.StudentID, '" + id_strings + "');";
                break;
            case "G":
                action = "AND s.Grade BETWEEN " + gradeFrom + " AND " + gradeTo + "  ";
                studentsOrder = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                action = "AND s.Homeroom BETWEEN " + advisorFrom + " AND " + advisorTo + " ";
                studentsOrder = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }
      
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable("SELECT 'SD' AS RecordType, " +
                                                                   " s.StuRefNum, " +
                                                                   " s.ResidentDistrict, " +
                                                                   " s.GeneralStateID,  " +
                                                                   " s.StudentID, " +
                                                                   " s.FirstName, " +
                                                                   " s.LastName, " +
                                                                   " s.LepPart, " +
                                                                   " s.DateOfBirth, " +
                                                                   " s.Grade, " +
                                                                   " CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, " +
                                                                   " s.Gender, " +
                                                                   " s.Homeroom, " +
                                                                   " s.EllPlacementDate, " +
                                                                   " s.EllExitDate " +
                                                             " FROM " + tablename + " s " +
                                                             " WHERE s.DbBuildingNumber = " + l_Building + "  AND s.IsIncludeInStateReporting = 1 " + action + studentsOrder);

        DataTable dt_Err_BuildingNum = new DataTable();
        DataColumn dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        dt_Err_BuildingNum.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        dt_Err_BuildingNum.Columns.Add(dc);

        DataTable dt_ResidentDist = dt_Err_BuildingNum.Clone();

        DataTable dt_LEPPInEnglish = dt_Err_BuildingNum.Clone();

        DataTable dt_EOY_Errors = dt_Err_BuildingNum.Clone();

        if (dt_students.Rows.Count > 0)
        {
            //kgrade checks.
            checkKGGrades_init(dt_students);

            btn_print_errors.Enabled = true;
            for (int i = 0; i < dt_students.Rows.Count; i++)
            {
                string lastname = dt_students.Rows[i]["LastName"].ToString();
                string firstname = dt_students.Rows[i]["FirstName"].ToString();
                string resDist = dt_students.Rows[i]["ResidentDistrict"].ToString();
                if (resDist == "0" || resDist == null)
                {
                    DataRow residDistRow = dt_ResidentDist.NewRow();
                    residDistRow["FULL_NAME"] = lastname + ", " + firstname;
                    dt_ResidentDist.Rows.Add(residDistRow);
                }
                int lepPart_check = Convert.ToInt32(dt_students.Rows[i]["LepPart"]);
                string langISO_check = dt_students.Rows[i]["LanguageISO"].ToString();
                if (((lepPart_check >= 1 && lepPart_check <= 3) && langISO_check == "eng"))
                {
                    DataRow LEPErr_Row = dt_LEPPInEnglish.NewRow();
                    LEPErr_Row["FULL_NAME"] = lastname + ", " + firstname;
                    dt_LEPPInEnglish.Rows.Add(LEPErr_Row);
                }

            }
            DataTable dt_SchoolInfo = LoadSchoolInfo_init();
            string schoolYearCapture = "";
            Boolean btn_allowFile = true;
            for (int i = 0; i < dt_SchoolInfo.Rows.Count; i++)
            {
                schoolYearCapture = dt_SchoolInfo.Rows[i]["YearCapture"].ToString();
                string gradeLevel = dt_SchoolInfo.Rows[i]["GradeLevel"].ToString();

                if ((schoolYearCapture == "0" || schoolYearCapture == null) || (schoolYearCapture.Length < 1))
                {
                    DataRow eoy_err_row = dt_EOY_Errors.NewRow();
                    eoy_err_row["FULL_NAME"] = "GRADE " + gradeLevel + " END YEAR DATE : " + schoolYearCapture;
                    dt_EOY_Errors.Rows.Add(eoy_err_row);
                    btn_create_file.Enabled = false;
                    btn_create_file.Visible = false;
                    btn_print_errors.Visible = false;
                    btn_allowFile = false;
                }
            }
            if (btn_allowFile)
            {
                btn_create_file.Enabled = true;
                btn_create_file.Visible = true;
            }

            if (dt_ResidentDist.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_res_dist.DataSource = dt_ResidentDist;
                rpt_res_dist.DataBind();
                lbl_res_dist.Visible = true;
                lbl_res_dist.Text = " Students are missing a Resident District Number.  Under the 'Edit' menu use 'Mass Change Fields' " +
                    "or 'Edit Student Data' to change student Resident District Numbers.  " +
                    "Press 'Print' to print a copy of the list and correct student data or " +
                "Press 'Create File' to continue anyway.";
            }

            if (dt_EOY_Errors.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_eoy_error.DataSource = dt_EOY_Errors;
                rpt_eoy_error.DataBind();
                lbl_eoy_error.Visible = true;
                lbl_eoy_error.Text = " Please edit the End of Year date on the Edit School Data screen under the Edit menu" +
                                     " to be a valid day this year." +
                                     "  Please set the End of Year Day # for all buildings using EDIT->EDIT SCHOOL DATA." +
                                     "  These Errors MUST be fixed before a data file may be created.";
                lbl_error.Text = "END OF YEAR MUST BE SET.  UNABLE TO REPORT.";
                btn_create_file.Enabled = false;
                btn_create_file.Visible = false;
                btn_print_errors.Visible = false;
            }
        }
        else
        {
            btn_print_errors.Enabled = false;
        }

        if (!pnl_student.Visible)
        {
            lbl_error.Text = "No Errors were found in the student selection.";
            btn_print_errors.Enabled = false;
        }
    }

    /////Grab date by day number
    protected string GetDayNumberDateFromDayNumber(string day_number)
    {
        // Returns the DayNames date for a day number as yyyy-MM-dd, or an empty string when no row
        // has that number. The argument goes straight into the SQL text, and the callers pass
        // numbers converted with ToString.
        string tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
        string str_dayDate = "";

        DataTable dt_rec = new DataTable();
        dt_rec = DataAccess .RunSqlQuerywithDataTable("SELECT DayNumber, " +
                            " Date_Format(DayDate, '%Y-%m-%d') AS DayDate " +
                            " FROM " + tablename + " WHERE DayNumber = " + day_number + ";");
        if (dt_rec.Rows.Count > 0)
        {
            str_dayDate = dt_rec.Rows[0]["DayDate"].ToString();
        }
        return str_dayDate;
    }

    //GET        DAY    NUMBER    from date...
    protected int GetDayNumber(string str_date)
    {
        // Returns the day number of the latest DayNames date on or before the given date. A date
        // with no row of its own resolves to the previous listed date's number, and 1 is returned
        // when no listed date is that early.
        string tablename = SqlTableDefinitions.GetAYearTablename("DayNames");

        // The date text is reformatted by Common_thread_safe.ReformatDateForMySQL and its slashes
        // are turned into dashes before it is quoted into the comparison.
        str_date = Common_thread_safe.ReformatDateForMySQL(str_date).Replace('/', '-');

        DataTable dayNumber = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tablename + " d WHERE Daydate<='" + str_date + "' ORDER BY Daydate DESC LIMIT 1;");
        if (dayNumber.Rows.Count > 0)
        {
            return Convert.ToInt16(dayNumber.Rows[0]["DayNumber"]);
        }
        return 1;
    }

    //Get Forward day numbers
    protected int GetDayNumber_Forward(string str_date)
    {
        // Mirror of GetDayNumber: returns the number of the earliest DayNames date on or after the
        // given date, or 1 when no listed date is that late.
        string tablename = SqlTableDefinitions.GetAYearTablename("DayNames");

        str_date = Common_thread_safe.ReformatDateForMySQL(str_date).Replace('/', '-');

        DataTable dayNumber = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tablename + " d WHERE Daydate>='" + str_date + "' ORDER BY Daydate ASC LIMIT 1;");
        if (dayNumber.Rows.Count > 0)
        {
            return Convert.ToInt16(dayNumber.Rows[0]["DayNumber"]);
        }
        return 1;
    }
}
