/*
 * Shows, for one chosen school day, the students who had a non-zero attendance code in any class
 * period, with each period's code description, reason number and a family phone number. On first
 * load, Page_Load reads whether period attendance is kept by advisor and stores that in view
 * state. It then fills the day list, preselects the day nearest to today and calls
 * Load_Days_PerAtt, which runs again through lbox_days_SelectedIndexChanged whenever the day
 * changes. Load_Days_PerAtt asks LoadStudentsOfThisAdvisor or LoadStudentsOfSections, chosen by
 * that flag, for a comma-separated list of student IDs, and uses it to limit the attendance query
 * bound to the main grid. A second grid lists the reason numbers with their text as a legend.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using PrireTia;
using TelmeLio;
using AldaTor;
using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class Teacher_report_period_for_day : System.Web.UI.Page
{
    #region Properties

    /// <summary>
    /// Whether the student set comes from the teacher's homeroom students instead of their course
    /// sections. It is kept in view state, so it is read from the admin table only on first load
    /// and reused on postbacks. It is false when nothing has been stored yet.
    /// </summary>
    public Boolean period_Att_By_Adv
    {
        get
        {
            if (ViewState["period_Att_By_Adv"] == null)
                return false;
            else
                return (Boolean)ViewState["period_Att_By_Adv"];
        }
        set
        {
            ViewState["period_Att_By_Adv"] = value;
        }
    }

    /// <summary>
    /// Selected day number as text, kept in view state; an empty string when nothing has been
    /// stored.
    /// </summary>
    public String pDayNumber
    {
        get
        {
            String s = (String)ViewState["day_number"];
            if (s != null)
                return s;
            else
                return String.Empty;
        }
        set
        {
            ViewState["day_number"] = value;
        }
    }

    #endregion

    /// <summary>
    /// Setup runs only on the first request; later day changes reach Load_Days_PerAtt through
    /// lbox_days_SelectedIndexChanged.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // A substitute (SubstituteNumber above zero) is sent to the not-authorized page unless
            // the session grants substitutes gradebook access. Convert turns missing session
            // values into 0 and false, so a session with no substitute number passes.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            String AdminInfo_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
            // Only EnableCAEByAdvisor is used here, and it is taken from the first row of the
            // admin table.
            DataTable dt_Period_Att_By_Adv = DataAccess.RunSqlQuerywithDataTable("SELECT EnableCAEByAdvisor, IsAllowReasonsCAE FROM " + AdminInfo_TableName + ";");
            
            period_Att_By_Adv = Convert.ToBoolean(dt_Period_Att_By_Adv.Rows[0]["EnableCAEByAdvisor"]);
            
            LoadDays();
            // An empty day list means no school days are defined. The controls are disabled, an
            // alert is sent to the browser and the report is not built.
            if (lbox_days.Items.Count == 0)
            {
                lbox_days.Enabled = false;
                cb_all_students.Enabled = false;
                cb_sort_by_grade.Enabled = false;
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FirstLastDaysNotDefined", "<script language='javascript'>alert('Admin user needs to log into ZENRETIX Office (District) and define the First and Last Day of School in Attendance->Calendar->Days.'); </script>", false);
                return;
            }
            else
            {
                lbox_days.Enabled = true;
                cb_all_students.Enabled = true;
                cb_sort_by_grade.Enabled = true;
            }

            // Today's date is passed as month/day/year without zero padding. The nearest day
            // number is selected so the report opens on the current school day.
            lbox_days.SelectedValue = Common.FindClosestDayNumber(DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString(), false).ToString();

            Load_Days_PerAtt();
        }
    }

    /// <summary>
    /// Shows DayName and uses DayNumber as each item's value, which Load_Days_PerAtt later parses
    /// as the day filter.
    /// </summary>
    protected void LoadDays()
    {
        DataTable dt = Common.LoadDays();
        lbox_days.DataTextField = "DayName";
        lbox_days.DataValueField = "DayNumber";
        lbox_days.DataSource = dt;
        lbox_days.DataBind();
    }

    /// <summary>
    /// Rebuilds the whole report for the newly selected day.
    /// </summary>
    protected void lbox_days_SelectedIndexChanged(object sender, EventArgs e)
    {
        Load_Days_PerAtt();
    }

    /// <summary>
    /// Rebuilds the report for the selected day. It picks the student set, reads how many periods
    /// the school uses, queries attendance, hides unused period columns, binds the reasons legend
    /// and then refreshes the update panel.
    /// </summary>
    protected void Load_Days_PerAtt()
    {
        string Students_TableName = SqlTableDefinitions.GetAYearTablename("Students");
        String PeriodAttendance_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        String AdminInfo_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        String Contacts_Table = "Contacts";
        String StuContactRef_Table = "StuContactRef";
        String ContactsPhones_Table = "ContactsPhones";        
        String Reasons_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        String AmPmCodes_TableName = "static_attendanceampmcodes";

        // The selection is saved in view state. TryParse leaves day_number at 0 when the value is
        // empty or not a number.
        pDayNumber = lbox_days.SelectedValue;
        int day_number;
        int.TryParse(pDayNumber, out day_number);
        // Both checkbox values are read on every rebuild, so the report always reflects their
        // current state.
        bool sort_by_grade = cb_sort_by_grade.Checked;
        
        bool get_all_students = cb_all_students.Checked;
        
        string order_by = "";
        int attendance_periods = 0;
        string sWHERE = "";

        if (period_Att_By_Adv)
        {
            // Both helpers return the same comma-separated ID format, so the rest of the method
            // does not depend on which one ran. The all-students box widens either one to every
            // eligible student in the building.
            sWHERE = LoadStudentsOfThisAdvisor(get_all_students);
        }
        else
        {
            sWHERE = LoadStudentsOfSections(get_all_students);
        }

        // sWHERE such as "12,15" gives " AND s.StudentID IN (12,15) ". This text is only spliced
        // into the query when sWHERE is non-empty.
        string where_students = " AND s.StudentID IN (" + sWHERE + ") ";
        
        // Apostrophes are removed from last names before sorting, so a name with an apostrophe
        // sorts as if it had none. Sorting by grade only adds Grade as the first key.
        if (sort_by_grade)
        {
            order_by = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        else
        {
            order_by = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }

        // SchoolPeriods decides how many period columns stay visible. With no row, the count stays
        // 0 and printing is disabled here, but the result count below sets the print button again.
        DataTable dtAttendancePeriod = DataAccess.RunSqlQuerywithDataTable("SELECT r.SchoolPeriods FROM " + AdminInfo_TableName + " r ");
        if (dtAttendancePeriod.Rows.Count > 0)
        {
            attendance_periods = Convert.ToInt32(dtAttendancePeriod.Rows[0].ItemArray.GetValue(0).ToString());
        }
        else
        {
            btn_print.Enabled = false;
        }

        DataTable dt_results = new DataTable();
        // An empty ID list would leave an empty IN () clause, so the query is skipped and the grid
        // binds an empty table.
        if (sWHERE != "")
        {
            // Fetches one row per attendance record for the day. Each of the ten period slots, 0
            // to 9, joins its attendance code and its reason. A code of '0' shows as "." with a
            // blank reason; any other code shows its description and the reason's line number. The
            // phone comes from the student's lowest FamilyNumber link of record type 1, and only
            // when that link is marked for reports; that family's phone with the lowest Rank, then
            // lowest id, is used. Rows are kept only if some period has a non-zero code and the
            // student is in this building and included in attendance.
            dt_results = DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID " +
                                                "               , s.StuRefNum " +
                                                "               , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                                                "               , Grade " +
                                                "               , p.number AS Phone" +
                                                
                                                "               , IF(x1.AmPmCode='0',\".\",x1.AmPmDescription) AS 0_code_desc " +
                                                "               , IF(x2.AmPmCode='0',\".\",x2.AmPmDescription) AS 1_code_desc " +
                                                "               , IF(x3.AmPmCode='0',\".\",x3.AmPmDescription) AS 2_code_desc " +
                                                "               , IF(x4.AmPmCode='0',\".\",x4.AmPmDescription) AS 3_code_desc " +
                                                "               , IF(x5.AmPmCode='0',\".\",x5.AmPmDescription) AS 4_code_desc " +
                                                "               , IF(x6.AmPmCode='0',\".\",x6.AmPmDescription) AS 5_code_desc " +
                                                "               , IF(x7.AmPmCode='0',\".\",x7.AmPmDescription) AS 6_code_desc " +
                                                "               , IF(x8.AmPmCode='0',\".\",x8.AmPmDescription) AS 7_code_desc " +
                                                "               , IF(x9.AmPmCode='0',\".\",x9.AmPmDescription) AS 8_code_desc " +
                                                "               , IF(x10.AmPmCode='0',\".\",x10.AmPmDescription) AS 9_code_desc " +

                                                "               , IF(x1.AmPmCode='0',\"\",CAST(res1.LineNumber AS CHAR)) AS 0_reason " +
                                                "               , IF(x2.AmPmCode='0',\"\",CAST(res2.LineNumber AS CHAR)) AS 1_reason " +
                                                "               , IF(x3.AmPmCode='0',\"\",CAST(res3.LineNumber AS CHAR)) AS 2_reason " +
                                                "               , IF(x4.AmPmCode='0',\"\",CAST(res4.LineNumber AS CHAR)) AS 3_reason " +
                                                "               , IF(x5.AmPmCode='0',\"\",CAST(res5.LineNumber AS CHAR)) AS 4_reason " +
                                                "               , IF(x6.AmPmCode='0',\"\",CAST(res6.LineNumber AS CHAR)) AS 5_reason " +
                                                "               , IF(x7.AmPmCode='0',\"\",CAST(res7.LineNumber AS CHAR)) AS 6_reason " +
                                                "               , IF(x8.AmPmCode='0',\"\",CAST(res8.LineNumber AS CHAR)) AS 7_reason " +
                                                "               , IF(x9.AmPmCode='0',\"\",CAST(res9.LineNumber AS CHAR)) AS 8_reason " +
                                                "               , IF(x10.AmPmCode='0',\"\",CAST(res10.LineNumber AS CHAR)) AS 9_reason " +
                                                "            FROM " + PeriodAttendance_TableName + " a " +
                                                "            LEFT JOIN " +Students_TableName+ " s ON a.StuRefNum = s.StuRefNum " +
                                                "            LEFT JOIN " + Reasons_TableName + " res1 ON a.Per00Reason = res1.LineNumber " +
                                                "            LEFT JOIN " + Reasons_TableName + " res2 ON a.Per01Reason = res2.LineNumber " +
                                                "            LEFT JOIN " + Reasons_TableName + " res3 ON a.Per02Reason = res3.LineNumber " +
                                                "            LEFT JOIN " + Reasons_TableName + " res4 ON a.Per03Reason = res4.LineNumber " +
                                                "            LEFT JOIN " + Reasons_TableName + " res5 ON a.Per04Reason = res5.LineNumber " +
                                                "            LEFT JOIN " + Reasons_TableName + " res6 ON a.Per05Reason = res6.LineNumber " +
                                                "            LEFT JOIN " + Reasons_TableName + " res7 ON a.Per06Reason = res7.LineNumber " +
                                                "            LEFT JOIN " + Reasons_TableName + " res8 ON a.Per07Reason = res8.LineNumber " +
                                                "            LEFT JOIN " + Reasons_TableName + " res9 ON a.Per08Reason = res9.LineNumber " +
                                                "            LEFT JOIN " + Reasons_TableName + " res10 ON a.Per09Reason = res10.LineNumber " +
                                                "            LEFT JOIN " + AmPmCodes_TableName + " x1 ON a.Per00AttendCode = x1.AmPmCode " +
                                                "            LEFT JOIN " + AmPmCodes_TableName + " x2 ON a.Per01AttendCode = x2.AmPmCode " +
                                                "            LEFT JOIN " + AmPmCodes_TableName + " x3 ON a.Per02AttendCode = x3.AmPmCode " +
                                                "            LEFT JOIN " + AmPmCodes_TableName + " x4 ON a.Per03AttendCode = x4.AmPmCode " +
                                                "            LEFT JOIN " + AmPmCodes_TableName + " x5 ON a.Per04AttendCode = x5.AmPmCode " +
                                                "            LEFT JOIN " + AmPmCodes_TableName + " x6 ON a.Per05AttendCode = x6.AmPmCode " +
                                                "            LEFT JOIN " + AmPmCodes_TableName + " x7 ON a.Per06AttendCode = x7.AmPmCode " +
                                                "            LEFT JOIN " + AmPmCodes_TableName + " x8 ON a.Per07AttendCode = x8.AmPmCode " +
                                                "            LEFT JOIN " + AmPmCodes_TableName + " x9 ON a.Per08AttendCode = x9.AmPmCode " +
                                                "            LEFT JOIN " + AmPmCodes_TableName + " x10 ON a.Per09AttendCode = x10.AmPmCode " +
                                                "            LEFT JOIN " + StuContactRef_Table + " scr ON s.sturefnum = scr.sturefnum " +
                                                "                                AND scr.recordtype = 1 AND scr.isincludeinreports = 1 " +
                                                "                                AND scr.FamilyNumber = (SELECT FamilyNumber FROM " + StuContactRef_Table + " WHERE sturefnum = s.sturefnum AND RecordType = 1 ORDER BY FamilyNumber LIMIT 1)" +
                                                "            LEFT JOIN " + Contacts_Table + " c ON scr.famrefnum = c.famrefnum " +
                                                "            LEFT JOIN " + ContactsPhones_Table + " p ON p.famrefnum = c.famrefnum " +
                                                "                                             AND p.id=(SELECT id FROM " + ContactsPhones_Table + " WHERE famrefnum = c.famrefnum ORDER BY `Rank`,id LIMIT 1) " +
                                                "            WHERE  a.DayNum = " + day_number.ToString() + " " +where_students+" " +
                                                "                AND (x1.AmPmCode <> 0 OR x2.AmPmCode <> 0 OR x3.AmPmCode <> 0 OR x4.AmPmCode <> 0 OR x5.AmPmCode <> 0 " +
                                                "                     OR x6.AmPmCode <> 0 OR x7.AmPmCode <> 0 OR x8.AmPmCode <> 0 OR x9.AmPmCode <> 0 OR x10.AmPmCode <> 0) " +
                                                "                AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                                                "                AND s.IncludeInAttendance = 1 " +
                                                                   order_by);
        }

        // Printing is enabled only when the report has rows.
        if (dt_results.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        // The heading repeats the selected day's display text.
        lbl_day_from_a.Text = "Period Attendance For A Day - Day:  " + lbox_days.SelectedItem.Text;

        //set up gridview
        gv_absent.DataSource = dt_results;

        // The formula treats the first four columns as fixed and gives two columns to each period.
        // Columns from index 4 + 2 × (periods + 1) up to 23 are hidden. For 6 periods that start
        // is 18, hiding columns 18 to 23; for 9 or more periods the start is 24 or higher and
        // nothing is hidden. The grid must have at least 24 columns for this loop.
        for (int i = ((attendance_periods + 1) * 2) + 4; i < 24; i++)
        {
            gv_absent.Columns[i].Visible = false;
        }

        gv_absent.DataBind();

        // Reasons with non-empty text, ordered by LineNumber, fill the footer grid so the reason
        // numbers shown in the report can be looked up.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Reasons FROM " + Reasons_TableName + " WHERE Reasons IS NOT NULL AND Reasons <> '' ORDER BY LineNumber;");

        gv_footer.DataSource = dt;
        gv_footer.DataBind();

        
        //update panel
        update_panel_main.Update();
    }

    /// <summary>
    /// Returns, as a comma-separated string, the IDs of students in the current building who are
    /// included in attendance and whose grade is not 98. With all_students false, it keeps only
    /// students scheduled in a section where the current teacher is the main teacher. It also keeps
    /// those where the teacher is the first additional teacher with Teacher2GradebookAccess 1 or 2.
    /// DISTINCT lists each student once even when they are in several such sections.
    /// </summary>
    public String LoadStudentsOfSections(Boolean all_students)
    {
        String Students_TableName = SqlTableDefinitions.GetAYearTablename("Students");
        String ScheduleGrades_TableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        String CourseSections_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        String Courses_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        int teacher_number = Gradebook.GetCurrentTeacherNum();
        String students_query = "";
        if (all_students)
        {
            students_query = "SELECT StudentID" +
                                   " , CONCAT(LastName, ', ', FirstName) AS FullName" +
                             " FROM " + Students_TableName +
                             " WHERE DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() +
                             " AND IncludeInAttendance = 1" +
                             " AND Grade <> 98" +
                             " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        }
        else
        {
            students_query = "SELECT DISTINCT s.StudentID" +
                                    " , CONCAT(s.LastName, ', ', s.FirstName) AS FullName" +
                              " FROM " + Students_TableName + " s" +
                              " JOIN " + ScheduleGrades_TableName + " sg ON s.StuRefNum = sg.StuRefNum" +
                              " JOIN " + CourseSections_TableName + " cs ON cs.CourseNum = sg.Courses" +
                              "                                      AND cs.SectionID = sg.Sections" +
                              " JOIN " + Courses_TableName + " c ON c.CourseNum = cs.CourseNum" +
                              " WHERE (cs.Teacher = " + teacher_number + " OR (cs.AdditionalTeacher1 = " + teacher_number  + " AND cs.Teacher2GradebookAccess IN (1,2)))" +
                              " AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() +
                              " AND s.IncludeInAttendance = 1" +
                              " AND s.Grade <> 98" +
                              " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(students_query);
        String sID = "";
        String sWHERE = "";

        // Each ID gets a trailing comma and the last comma is then removed: IDs 12 and 15 give
        // "12,15," and then "12,15". No rows leave an empty string, which Load_Days_PerAtt treats
        // as having no students.
        foreach (DataRow dr in dt.Rows)
        {
            sID = sID + dr["StudentID"].ToString() + ",";
        }

        if (sID.Length > 0)
        {
            sWHERE = sID.Remove(sID.Length - 1, 1);
        }

        return sWHERE;
    }

    /// <summary>
    /// Same output format as LoadStudentsOfSections. Without all_students, the set is the students
    /// whose HomeRoom or HomeRoom2 equals the current teacher number.
    /// </summary>
    public String LoadStudentsOfThisAdvisor(Boolean all_students)
    {
        String Students_TableName = SqlTableDefinitions.GetAYearTablename("Students");
        String PeriodAttendance_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");

        int teacher_number = Gradebook.GetCurrentTeacherNum();
        String advisor_query = "";
        if (all_students)
        {
            advisor_query = "SELECT StudentID" +
                                    " , CONCAT(LastName, ', ', FirstName) AS FullName" +
                              " FROM " + Students_TableName +
                              " WHERE DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() +
                              " AND IncludeInAttendance = 1" +
                              " AND Grade <> 98" +
                              " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        }
        else
        {
            advisor_query = "SELECT StudentID" +
                                    " , CONCAT(LastName, ', ', FirstName) AS FullName" +
                              " FROM " + Students_TableName +
                              " WHERE (HomeRoom = " + teacher_number.ToString() + " OR HomeRoom2 = " + teacher_number.ToString() + ")" +
                              " AND DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() +
                              " AND IncludeInAttendance = 1" +
                              " AND Grade <> 98" +
                              " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        }

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(advisor_query);
        String sID = "";
        String sWHERE = "";

        // Joins the IDs in the same way as LoadStudentsOfSections; an empty result returns an
        // empty string.
        foreach (DataRow dr in dt.Rows)
        {
            sID = sID + dr["StudentID"].ToString() + ",";
        }

        if (sID.Length > 0)
        {
            sWHERE = sID.Remove(sID.Length - 1, 1);
        }

        return sWHERE;
    }
}
