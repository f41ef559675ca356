/*
 * Builds an attendance report for Nebraska students, either for every state-reported student of
 * one grade in one building or for one student picked from a searchable combo box. Page_Load fills
 * the building, grade and day-range controls. The report button then routes by the radio-list
 * value to one of two report methods. Each method loads the school-day calendar, period attendance
 * and cutoffs once and then walks the enrollment rows. For every row the enrollment span is
 * clipped to the chosen day range, absences are summed from period attendance, enrolled days are
 * counted from the calendar plus special-attendance overrides, and present days are their
 * difference. Results are bound to repeaters, and the controls panel is swapped for the summary
 * panel until cancel swaps them back.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using Telerik.Web.UI;
using RestSharp;
using FileHelpers;
using System.Net.Mail;
using Newtonsoft.Json;
using PrireTia;
using DalmeVia;
using System.Security.Cryptography;
using TelmeLio;
using NorleTro;
using RalraTo;
using QuaneNia;
using Microsoft.Win32;
using Telerik.Web.UI.Calendar;
using Ionic.Zip;

public partial class NE_ADVISER_StudentSchoolAttendance : System.Web.UI.Page
{
    #region Page load and Initialize

    protected void Page_Load(object sender, EventArgs e)
    {
        // registering controls that will cause a full page post back
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        // This runs on every request, postback or not, so the registration is redone each time the
        // page is built.
        sm.RegisterPostBackControl(lbox_days_from);
        sm.RegisterPostBackControl(lbox_days_to);
        sm.RegisterPostBackControl(btn_adviser_student_school_attendance_report);
        sm.RegisterPostBackControl(btn_summary_cancel);

        if (!Page.IsPostBack)
        {
            // schoolSpecsYear in session is the base school year read here and by both report
            // methods. The Nebraska certification check makes exactly one of the precertification
            // panel and the main panel visible.
            short yearXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            pnl_nebraska_precertification.Visible = DalmeVia.Certification.IsNebraskaCertified(yearXX) == false;
            pnl_main.Visible = DalmeVia.Certification.IsNebraskaCertified(yearXX) == true;
            pnl_summary.Visible = false;

            sm.AsyncPostBackTimeout = 900;  // Set to 15 minutes, 900 seconds

            // Users without privilege 7 are sent to NotAuth.aspx. Response.Redirect(string) ends
            // the response, so the control loading below does not run for them.
            if (CurrentUserSettings.GetCurrentUserPriv(7) == false)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // The grade list and both day list boxes must be filled here, because the report
            // methods read their selected values.
            LoadGradeLevels();
            LoadDaysControls();
            // Wires the client-side function ListBoxFromChangeTo to run whenever the From day
            // selection changes.
            lbox_days_from.Attributes.Add("onchange", "return ListBoxFromChangeTo();");

            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            // Both i and k are declared in the for initializer. i holds the building count from
            // session, and k runs from 1 to i − 1, so building index 0 is never added. With
            // numOfZENRETIX_Buildings = 4, buildings 1, 2 and 3 are listed. Each is shown as its
            // name plus ' Bldg: ' and its number, and its lic_Number is the item value.
            for (short i = ((short)HttpContext.Current.Session["numOfZENRETIX_Buildings"]), k=1; k < i; k++)
            {
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex((int)k).lic_Name + " Bldg: " + Lic_Specs.GetABuildingSpecsByIndex((int)k).lic_Number, Lic_Specs.GetABuildingSpecsByIndex((int)k).lic_Number));
            }
        }
    }

    /// <summary>
    /// Reads the first and last school day numbers from the building-0 SysInfo_AdminInfo table for
    /// the given year. It then returns the DayNames rows in that range, ordered by DayNumber, that
    /// have a date and are not AttCode 3. DayDate is formatted MM/dd/yyyy, the form that
    /// GetDateFromDayNumber returns and getDayNumber parses. When FirstSchoolDayNumber is 0 or
    /// less, an empty table with no columns is returned, so every lookup against it finds nothing.
    /// </summary>
    protected DataTable LoadDays(MySqlConnection myConnection, string yearXXYY)
    {
        string sysInfo_adminInfo_tableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
        DataTable dtSchoolStudentDayRange = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + sysInfo_adminInfo_tableName + ";", myConnection);
        // Only the first admin row is read. An admin table with no rows makes Rows[0] throw.
        int firstSchoolDayNumber = Convert.ToInt32(dtSchoolStudentDayRange.Rows[0]["FirstSchoolDayNumber"]);
        int lastSchoolDayNumber = Convert.ToInt32(dtSchoolStudentDayRange.Rows[0]["LastSchoolDayNumber"]);
        DataTable dt_days = new DataTable();
        if (firstSchoolDayNumber > 0)
        {
            string dayNamesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            // Example: a first day of 5 and a last day of 180 select DayNumber 5 through 180
            // inclusive, skipping any day coded 3 or with no date.
            dt_days = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT " +
                    "DayNumber " +
                    ", AttCode " +
                    ", CONCAT(DATE_FORMAT(DayDate, '%m/%d/%Y'), ' - ', DayName(DayDate)) AS DayName " +
                    ", DATE_FORMAT(DayDate, '%m/%d/%Y') AS DayDate " +
                    ", CAST(CONCAT(Month(DayDate), '/', Day(DayDate), '/', Year(DayDate)) AS CHAR) AS DayDateString " +
                    ", CAST(CONCAT(Year(DayDate), '/', Month(DayDate), '/', Day(DayDate)) AS CHAR) AS DayDateString_YYYYsMMsDD " +
                    ", DATE_FORMAT(DayDate, '%Y%m%d') AS DayDateMARSS " +
                    ", DayDate as DayDate_date " +
                "FROM " + dayNamesTablename + " " +
                "WHERE AttCode <> 3 AND DayDate IS NOT NULL " +
                    "AND DayNumber >= " + firstSchoolDayNumber.ToString() + " AND DayNumber <= " + lastSchoolDayNumber.ToString() + " " +
                "ORDER BY DayNumber ASC;"
               , myConnection);
        }
        return dt_days;
    }

    /// <summary>
    /// Both list boxes are bound to the same table from PrireTia.Common.LoadDays, not to LoadDays
    /// above, with DayNumber as value and DayDate as text. From defaults to the first listed day.
    /// To defaults to the day number that FindClosestDayNumber returns for today's date.
    /// </summary>
    protected void LoadDaysControls()
    {
        DataTable dtDays = PrireTia.Common.LoadDays();
        lbox_days_from.DataValueField = "DayNumber";
        lbox_days_from.DataTextField = "DayDate";
        lbox_days_from.DataSource = dtDays;
        lbox_days_from.DataBind();
        lbox_days_from.SelectedIndex = 0;

        lbox_days_to.DataValueField = "DayNumber";
        lbox_days_to.DataTextField = "DayDate";
        lbox_days_to.DataSource = dtDays;
        lbox_days_to.DataBind();

        #region set to date to today if the school year is in session
        // Set the to date to have the day number of today if the school cal year is the current calendar year
        // Otherwise just select the last day in the day number range
        string currDate = System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Year.ToString();
        // Today is written as M/D/YYYY without zero padding, for example 9/5/2024, before it is
        // handed to FindClosestDayNumber.
        lbox_days_to.SelectedValue = PrireTia.Common.FindClosestDayNumber(currDate, false).ToString();
        // If no item ends up selected, To falls back to index 0, the first listed day.
        if (lbox_days_to.SelectedValue.Length == 0)
            lbox_days_to.SelectedIndex = 0;
        #endregion
    }

    /// <summary>
    /// Builds an empty table of three string columns, DayNumber, DayDate and CodeDescription,
    /// matching the fields of the special-days list.
    /// </summary>
    public static DataTable CreateSpecialDaysDT()
    {
        DataTable dt = new DataTable();
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "DayNumber";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "DayDate";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "CodeDescription";
        dt.Columns.Add(dc);

        return dt;
    }

    /// <summary>
    /// Builds the empty table that collects one student's absence events. DayDate is stored as text
    /// and Duration as a fraction of a day. The period-attendance method fills it and binds it to
    /// rpt_attendance_events.
    /// </summary>
    public static DataTable CreateAttendanceEventsDT()
    {
        DataTable dt = new DataTable();
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "DayDate";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Double");
        dc.ColumnName = "Duration";
        dt.Columns.Add(dc);
        
        return dt;
    }
    #endregion

    #region Common to edit sections of form = asc_report_select
    /// <summary>
    /// Loads the student name list for the current login scope and returns the first StudentID, or
    /// an empty string when nothing is found. It also refreshes update_panel_export_info. Because
    /// xGrade is set to "All" just below, the switch takes its "All" case, which asks for active
    /// and inactive students across all buildings.
    /// </summary>
    protected string LoadStudents()
    {
        //  "All Inactive" displays only inactive students
        //  "All Active" displays only active students
        //  "All" displays both active and inactive students
        string xGrade = "All";
        DataTable dt_students = new DataTable();
        bool allBuildings = true;
        bool isActive = true;
        bool isInactive = true;
        switch (xGrade)
        {
            case "All":
                isActive = true;
                isInactive = true;
                // District logins use the district-wide name loader and other logins use the
                // building loader. Both are called with allBuildings set to true.
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = NorleTro.Student.LoadStudentNamesDistrict(allBuildings, isActive, isInactive);
                }
                else
                {
                    dt_students = NorleTro.Student.LoadStudentNamesBuilding(allBuildings, isActive, isInactive);
                }
                // An empty result falls back to the grade 98 list, loaded with the active flag
                // false.
                if (dt_students.Rows.Count == 0)
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);   // only get Adults
                }
                break;
            case "All Active":
                isActive = true;
                isInactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = NorleTro.Student.LoadStudentNamesDistrict(allBuildings, isActive, isInactive);
                }
                else
                {
                    dt_students = NorleTro.Student.LoadStudentNamesBuilding(allBuildings, isActive, isInactive);
                }
                if (dt_students.Rows.Count == 0)
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);   // only get Adults
                    // In this case, if the grade 98 list is empty too, the query is retried with
                    // both active and inactive students.
                    if (dt_students.Rows.Count == 0)
                    {
                        isActive = true;
                        isInactive = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt_students = NorleTro.Student.LoadStudentNamesDistrict(allBuildings, isActive, isInactive);
                        }
                        else
                        {
                            dt_students = NorleTro.Student.LoadStudentNamesBuilding(allBuildings, isActive, isInactive);
                        }
                    }
                }
                break;
            case "All Inactive":
                isActive = false;
                isInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = NorleTro.Student.LoadStudentNamesDistrict(allBuildings, isActive, isInactive);
                }
                else
                {
                    dt_students = NorleTro.Student.LoadStudentNamesBuilding(allBuildings, isActive, isInactive);
                }
                if (dt_students.Rows.Count == 0)
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);   // only get Adults
                    if (dt_students.Rows.Count == 0)
                    {
                        isActive = true;
                        isInactive = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt_students = NorleTro.Student.LoadStudentNamesDistrict(allBuildings, isActive, isInactive);
                        }
                        else
                        {
                            dt_students = NorleTro.Student.LoadStudentNamesBuilding(allBuildings, isActive, isInactive);
                        }
                    }
                }
                break;
            default:
                isActive = true;
                if (xGrade == "Adults")
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);   // only get Adults
                }
                else
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade(xGrade, isActive);
                }
                break;
        }

        // Asks the update panel to refresh its contents in the current partial postback.
        update_panel_export_info.Update();

        if (dt_students.Rows.Count > 0)
            return dt_students.Rows[0]["StudentID"].ToString();
        else
            return "";
    }

    /// <summary>
    /// Uses the same selection rules as the parameterless overload, but returns the table. It
    /// passes limit, a SQL LIMIT clause such as "LIMIT 150", and the typed search expression down
    /// to the name loaders. Here an empty "All Active" or "All Inactive" result falls back only to
    /// grade 98, with no retry. Any grade other than the three "All" forms or "Adults" is passed
    /// through as a grade code with isActive true.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        //  "All Inactive" displays only inactive students
        //  "All Active" displays only active students
        //  "All" displays both active and inactive students
        DataTable dt_students = new DataTable();
        bool allBuildings = true;
        bool isActive = true;
        bool isInactive = true;
        switch (grade)
        {
            case "All":
                isActive = true;
                isInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = NorleTro.Student.LoadStudentNamesDistrict(allBuildings, limit, expression, isActive, isInactive);
                }
                else
                {
                    dt_students = NorleTro.Student.LoadStudentNamesBuilding(allBuildings, limit, expression, isActive, isInactive);
                }
                if (dt_students.Rows.Count == 0)
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);   // only get Adults
                }
                break;
            case "All Active":
                isActive = true;
                isInactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = NorleTro.Student.LoadStudentNamesDistrict(allBuildings, limit, expression, isActive, isInactive);
                }
                else
                {
                    dt_students = NorleTro.Student.LoadStudentNamesBuilding(allBuildings, limit, expression, isActive, isInactive);
                }
                if (dt_students.Rows.Count == 0)
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);   // only get Adults
                }
                break;
            case "All Inactive":
                isActive = false;
                isInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = NorleTro.Student.LoadStudentNamesDistrict(allBuildings, limit, expression, isActive, isInactive);
                }
                else
                {
                    dt_students = NorleTro.Student.LoadStudentNamesBuilding(allBuildings, limit, expression, isActive, isInactive);
                }
                if (dt_students.Rows.Count == 0)
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);   // only get Adults
                }
                break;
            default:
                isActive = true;
                if (grade == "Adults")
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);   // only get Adults
                }
                else
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade(grade, isActive);
                }
                break;
        }

        return dt_students;
    }
    #endregion

    #region Student Search Section
    #region Buildings and Grade
    /// <summary>
    /// The radio list switches between grade mode "G", which shows the grade selector, and student
    /// mode "R", which shows the student search. Entering student mode loads the student list and
    /// focuses the combo box.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string rblValue = rbl_select.SelectedValue.ToString();
        ph_grade.Visible = (rblValue == "G");
        ph_student.Visible = (rblValue == "R");

        if (rblValue == "R")
        {
            LoadStudents();
            rcb_students.Focus();
        }
    }
    #endregion

    #region Student Filtering
    /// <summary>
    /// Items stay in the list but are disabled when IsIncludeInStateReporting is false, so only
    /// state-reported students can be picked. The bound table must carry that column, and
    /// Convert.ToBoolean throws on a DBNull value.
    /// </summary>
    protected void rcb_students_ItemDataBound(object sender, RadComboBoxItemEventArgs e)
    {
        var drv = (DataRowView)e.Item.DataItem;
        e.Item.Enabled = System.Convert.ToBoolean(drv["IsIncludeInStateReporting"]);
    }

    /// <summary>
    /// Runs as the user types. The typed text is cleaned by StringCleaner and used as the search
    /// expression for the "All" list, capped at 150 rows. The list is then rebound with FullName as
    /// text and StudentID as value.
    /// </summary>
    protected void rcb_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // updates the DataSource according to Text entered in combobox
        // combobox text is available from the e event argument
        string limit = "LIMIT " + 150.ToString();
        DataTable dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), "All");

        rcb_students.DataTextField = "FullName";
        rcb_students.DataValueField = "StudentID";
        rcb_students.DataSource = dt;
        rcb_students.DataBind();
    }

    /// <summary>
    /// With a Nebraska state id, the name label is set and the typed text cleared. Without one, an
    /// alert is raised and the selection index is reset to -1, yet the name label is still filled
    /// from the id.
    /// </summary>
    protected void rcb_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // report the results/changes
        string stu_id = rcb_students.SelectedValue.ToString();
        short yearXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        
        if (stu_id != "")
        {
            if (DalmeVia.Utilities.GetStateIdFromStudentNum(stu_id, "NE") != "")
            {
                SetStudentNameAndGradeFromStuId(stu_id);
                rcb_students.Text = "";
                rcb_students.Focus();
            }
            else
            {
                // The alert is registered through ScriptManager under the key "NoAuth", so it runs
                // after this partial postback.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('No state id for this student.'); </script>", false);

                rcb_students.Text = "";
                rcb_students.SelectedIndex = -1;
                SetStudentNameAndGradeFromStuId(stu_id);
            }
        }
        else
        {
            rcb_students.Focus();
        }
        rcb_students.Focus();
        update_panel_export_info.Update();
    }

    /// <summary>
    /// Looks up one student in the current year's Students table and sets lbl_student_name to last
    /// name, first name, two spaces, then "Grade: " and the grade. Returns "Last, First", or an
    /// empty string with a cleared label when the id is empty or not found.
    /// </summary>
    protected string SetStudentNameAndGradeFromStuId(string student_id)
    {
        string students_tableName = SqlTableDefinitions.GetAYearTablename("Students");
        string student_name = "";
        if (student_id != "")
        {
            DataTable dtStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "Select " +
                        " s.Grade " +
                        ", s.LastName " +
                        ", s.FirstName " +
                        ", s.StudentID " +
                        ", s.StuRefNum " +
                    " From " + students_tableName + " s " +
                    " WHERE s.StudentID = '" + MySqlHelper.EscapeString(student_id) + "';");

            if (dtStudents.Rows.Count > 0)
            {
                student_name = dtStudents.Rows[0]["LastName"].ToString() + ", " + dtStudents.Rows[0]["FirstName"].ToString();
                lbl_student_name.Text = student_name + "  " + "Grade: " + dtStudents.Rows[0]["Grade"].ToString();
            }
            else
            {
                lbl_student_name.Text = "";
            }
        }
        else
        {
            lbl_student_name.Text = "";
        }

        return student_name;
    }

    /// <summary>
    /// Routes the report request by mode: "G" builds the building-and-grade report and "R" the
    /// single-student report. Any other value does nothing.
    /// </summary>
    protected void btn_adviser_student_school_attendance_report_Click(object sender, EventArgs e)
    {
        string rblValue = rbl_select.SelectedValue.ToString();
        if (rblValue == "G")
            StudentSchoolAttendanceReport();
        else if (rblValue == "R")
            StudentSchoolAttendanceReport_oneStudent();
    }
    #endregion
    #endregion

    #region ADVISER - Student Attendance Report
    /// <summary>
    /// Single-student report. Reads the selected student's name, building and grade, writes three
    /// summary lines, computes the attendance rows through GetStudentSchoolAttendance_oneStudent,
    /// and shows them in place of the controls. If no student is selected, the name, building and
    /// grade stay empty strings.
    /// </summary>
    protected void StudentSchoolAttendanceReport_oneStudent()
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short schoolBaseYearXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // yearXXYY pairs the two-digit base year with the next year, each zero padded. A base of
        // 2023 or 23 gives "2324", and 99 wraps to "9900".
        string yearXXYY = string.Format("{0:00}{1:00}", (schoolBaseYearXX % 100), (schoolBaseYearXX + 1) % 100);
        DataTable dt_summary_info = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_special_days_for_grade = CreateSpecialDaysDT();
        #region Load the student that were selected and send them to the collate routine
        string var_student_name = "";
        string var_build_num = "";
        string var_kg_group = "";
        string var_grade = "";

        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string static_tableName_KindergartenGroups = "static_kindergartengroups";
        if (rcb_students.SelectedValue != "")
        {
            DataTable dtStudent = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "Select " +
                        " s.Grade " +
                        " , skg.KindergartenGroupTypeDescription AS KindergartenGroup " +
                        ", s.LastName " +
                        ", s.FirstName " +
                        ", s.StudentID " +
                        ", s.StuRefNum " +
                        ", s.DbBuildingNumber " +
                    " From " + students_tablename + " s " +
                    " LEFT JOIN " + static_tableName_KindergartenGroups + " skg " +
                        " ON skg.KindergartenGroupType = s.KindergartenGroup " +
                    " WHERE s.StudentID = '" + MySqlHelper.EscapeString(rcb_students.SelectedValue.ToString()) + "';");

            if (dtStudent.Rows.Count > 0)
            {
                var_student_name = dtStudent.Rows[0]["LastName"].ToString() + ", " + dtStudent.Rows[0]["FirstName"].ToString();
                string gradeLevel = dtStudent.Rows[0]["Grade"].ToString();
                var_kg_group = dtStudent.Rows[0]["KindergartenGroup"].ToString();
                var_build_num = dtStudent.Rows[0]["DbBuildingNumber"].ToString();
                // Grades are zero padded to two digits, so "5" becomes "05" to match the grade
                // codes. Grade 0 uses the kindergarten group description from the
                // static_kindergartengroups join instead, which is empty when the join finds no
                // group.
                var_grade = gradeLevel.PadLeft(2, '0');
                if (gradeLevel == "0")
                {
                    var_grade = var_kg_group;
                }
            }
        }
        #endregion
        #region add extra summary info
        IxteZa.Reporting.addLineToSummary("ADVISER Student School Attendance Details", ref dt_summary_info);
        IxteZa.Reporting.addLineToSummary("Name: " + var_student_name, ref dt_summary_info);
        IxteZa.Reporting.addLineToSummary("From : " + lbox_days_from.SelectedItem.Text + " to : " + lbox_days_to.SelectedItem.Text, ref dt_summary_info);
        #endregion
        // The student's own DbBuildingNumber, not the building drop-down, picks the building
        // tables used downstream.
        DataTable dt_school_attendance = GetStudentSchoolAttendance_oneStudent(myConnection, rcb_students.SelectedValue.ToString(), var_student_name, var_grade, var_build_num, yearXXYY);

        rpt_summary.DataSource = dt_summary_info;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_school_attendance;
        rpt_details.DataBind();
        lbl_details.Visible = true;
        rpt_details.Visible = true;

        // Hiding pnl_controls and showing pnl_summary switches the page to the report view.
        // btn_cancel_summary_Click reverses this.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }

    /// <summary>
    /// Building-and-grade report. Writes four summary lines from the building, grade and day-range
    /// selections, optionally lists the grade's special days, and computes every matching student's
    /// attendance before swapping in the summary panel.
    /// </summary>
    protected void StudentSchoolAttendanceReport()
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short schoolBaseYearXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (schoolBaseYearXX % 100), (schoolBaseYearXX + 1) % 100);
        DataTable dt_summary_info = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_special_days_for_grade = CreateSpecialDaysDT();
        #region add extra summary info
        IxteZa.Reporting.addLineToSummary("ADVISER Student School Attendance Report", ref dt_summary_info);
        IxteZa.Reporting.addLineToSummary("Building: " + ddl_building.SelectedItem.Text, ref dt_summary_info);
        IxteZa.Reporting.addLineToSummary("Grade: " + ddl_grade_level.SelectedValue.ToString(), ref dt_summary_info);
        IxteZa.Reporting.addLineToSummary("From : " + lbox_days_from.SelectedItem.Text + " to : " + lbox_days_to.SelectedItem.Text, ref dt_summary_info);
        #endregion
        string dbBldgNum = ddl_building.SelectedValue;
        #region Get Special Days for this grade level between the two date ranges
        string spec_att_tablename = "SysInfo_SpecialAtt";
        string day_names_tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
        // Lists days in the selected range where a special-attendance row for this grade, building
        // and year changes a normal day (base AttCode 0) to a different code. Codes 1, 2 and 3
        // become 'No School AM', 'No School PM' and 'No School', and any other code gets an empty
        // description.
        dt_special_days_for_grade = RunParameterizedQuery(
            "SELECT " +
            " sd.DayNumber " +
            ", sd.AttCode " +
            ", d.DayDate " +
            ", (CASE " +
                "WHEN sd.AttCode = 1 THEN 'No School AM' " +
                "WHEN sd.AttCode = 2 THEN 'No School PM' " +
                "WHEN sd.AttCode = 3 THEN 'No School' " +
                "ELSE '' " +
                "END) AS CodeDescription " +
            " FROM " + spec_att_tablename + " sd " +
            "JOIN " + day_names_tablename + " d " +
            	"ON sd.DayNumber = d.DayNumber " +
            " WHERE sd.GradeGroup = @gradeGroup" +
                " AND sd.DayNumber >= @dayFrom AND sd.DayNumber <= @dayTo" +
                " AND sd.DbBuildingNumber = @dbBldgNum AND sd.YearXXYY = @yearXXYY AND d.AttCode != sd.AttCode " +
                " AND d.AttCode = 0; ", myConnection,
            new MySqlParameter("@gradeGroup", ddl_grade_level.SelectedValue.ToString()),
            new MySqlParameter("@dayFrom", lbox_days_from.SelectedValue),
            new MySqlParameter("@dayTo", lbox_days_to.SelectedValue),
            new MySqlParameter("@dbBldgNum", dbBldgNum),
            new MySqlParameter("@yearXXYY", yearXXYY));
        #endregion
        DataTable dt_school_attendance = GetOneBuildingStudentSchoolAttendance(myConnection, dbBldgNum, ddl_grade_level.SelectedValue.ToString(), yearXXYY);

        rpt_summary.DataSource = dt_summary_info;
        rpt_summary.DataBind();

        // The special-days repeater is bound only when the checkbox is ticked. The repeater and
        // its label are hidden otherwise.
        if (cb_display_special_days_info.Checked)
        {
            rpt_special_days_for_grade.DataSource = dt_special_days_for_grade;
            rpt_special_days_for_grade.DataBind();
            lbl_special_days_for_grade.Text = "Special Days for Grade " + ddl_grade_level.SelectedValue.ToString();
        }
        lbl_special_days_for_grade.Visible = cb_display_special_days_info.Checked;
        rpt_special_days_for_grade.Visible = cb_display_special_days_info.Checked;

        rpt_details.DataSource = dt_school_attendance;
        rpt_details.DataBind();
        lbl_details.Visible = true;
        rpt_details.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }

    /// <summary>
    /// Returns one row per enrollment-history record of the given student, with DaysAbsent,
    /// DaysEnrolled, DaysPresent and CalendarDaysInSession filled in. Period attendance and cutoffs
    /// are loaded once for the building passed in and shared by every row. It also shows the
    /// attendance-events placeholder labelled with the student's name. The events left bound are
    /// those of the last row whose span overlapped the range.
    /// </summary>
    protected DataTable GetStudentSchoolAttendance_oneStudent(MySqlConnection myConnection, string student_id, string student_name, string grade, string dbBldgNum, string yearXXYY)
    {
        //Load the date boundaries to use
        string student_tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // The calendar, period attendance and cutoffs below are all read for this yearXXYY and,
        // where per building, for dbBldgNum.
        string enrollment_tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", yearXXYY);
        string cutoffs_tableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Cutoffs", yearXXYY, Convert.ToInt16(dbBldgNum));
        string schYearPrefixYY = "20" + yearXXYY.Substring(2, 2);
        string stateIdColumnDescription = string.Empty;
        string state_id_column = DalmeVia.Utilities.getStateIDColumn("NE", ref stateIdColumnDescription);
        DataTable dt_days = LoadDays(myConnection, yearXXYY);
        // The selected list box values are day numbers. Their MM/dd/yyyy dates are looked up in
        // dt_days, and a number not in that table gives an empty string.
        int day_num_from = Convert.ToInt32(lbox_days_from.SelectedValue);
        int day_num_to = Convert.ToInt32(lbox_days_to.SelectedValue);
        string from_date = GetDateFromDayNumber(day_num_from.ToString(), dt_days);
        string to_date = GetDateFromDayNumber(day_num_to.ToString(), dt_days);

        // Period attendance for the whole selected range and building is fetched once. Rows are
        // picked out per student later by state id.
        DataTable dt_period_attendance = RalraTo.Attendance_thread_safe.GetPeriodAttendanceForDateRange_NE(day_num_from.ToString(), day_num_to.ToString(), Convert.ToInt32(dbBldgNum), yearXXYY, myConnection);
        
        // Each cutoffs row gives, for one grade, the number of periods per day and the string
        // naming which periods count toward absence.
        DataTable dt_cutoffs = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT Grade, RalvoBex_NumPeriods, RalvoBex_PeriodsString, RalvoBex_EnableStudentSectionAttendance " +
            " FROM " + cutoffs_tableName + ";"
            , myConnection);

        // No building filter is applied, so every enrollment record of this student is returned.
        DataTable dt_students = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT " +
                "s.StuRefNum " +
                ", s.StudentID " +
                ", s.IsMember " +
                ", " + state_id_column + " as StateId" +
                ", s.DbBuildingNumber " +
                ", CONCAT(s.LastName, ', ', s.FirstName) AS FullName " +
                ", s.StudentID AS LocalId " +
                ", s.Grade " +
                ", e.SequenceID " +
                ", e.DbBuildingNumber " +
                ", e.StudentDaysEnrolled " +
                ", '' AS DaysAbsent " +
                ", '' AS DaysPresent " +
                ", '' AS DaysEnrolled " +
                ", DATE_FORMAT(e.EntryDate, '%m/%d/%Y') AS EntryDate " +
                ", DATE_FORMAT(e.ExitDate, '%m/%d/%Y') AS ExitDate " +
                ", e.EntryCode " +
                ", e.ExitCode " +
                ", '' AS CalendarDaysInSession " +
                ", e.FTE " +
            " FROM " + enrollment_tableName + " e " +
            " JOIN " + student_tableName + " s " +
                "ON s.StuRefNum = e.StuRefNum " +
            " WHERE s.StudentID = '" + MySqlHelper.EscapeString(student_id) + "';"
            , myConnection);

        // Open enrollments are closed at this building-and-grade's last school day, which is
        // looked up once before the loop.
        string lastSchoolDayOfYear_dayNumber = (QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuildingAndGradeName(myConnection, Convert.ToInt32(dbBldgNum), yearXXYY, grade)).ToString();
        DataTable dt_attendance_events = new DataTable();
        string attendance_student_name = "";
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            // The state id, not StudentID, is the key used to find the student's period attendance
            // rows.
            string var_student_id = dt_students.Rows[i]["StateId"].ToString();

            attendance_student_name = dt_students.Rows[i]["FullName"].ToString();

            string var_EntryDate = dt_students.Rows[i]["EntryDate"].ToString();
            // An entry date that is not a school day moves forward to the next school day. An exit
            // date moves back to the previous one, as the two GetDayNum methods show.
            int enrollment_day_num_from = GetDayNumForEntryDate(var_EntryDate, ref dt_days);

            string var_ExitDate = dt_students.Rows[i]["ExitDate"].ToString().Trim();
            if (var_ExitDate == "")
                var_ExitDate = GetDateFromDayNumber(lastSchoolDayOfYear_dayNumber, dt_days);
            int capture_day_num_to = 0;
            int enrollment_day_num_to = GetDayNumForExitDate(var_ExitDate, capture_day_num_to, ref dt_days);

            #region process days absent and days enrolled for each attendance event
            double days_absent = 0;
            double count_days_enrolled = 0;

            int enrollment_date_from = enrollment_day_num_from;
            int enrollment_date_to = enrollment_day_num_to;
            string enrollment_from_date = var_EntryDate;
            string enrollment_to_date = var_ExitDate;
            // Clips the enrollment span to the selected range. Example: a range of days 10 to 50
            // and an enrollment of days 30 to 80 give a span of 30 to 50. Its dates come from the
            // entry date and to_date.
            if (day_num_from > enrollment_day_num_from)
            {
                enrollment_date_from = day_num_from;
                enrollment_from_date = from_date;
            }
            if (day_num_to < enrollment_day_num_to)
            {
                enrollment_date_to = day_num_to;
                enrollment_to_date = to_date;
            }
            // A span that does not overlap the range keeps 0 absent and 0 enrolled. The test is
            // inclusive, so an enrollment ending on day 10 still counts when the range starts on
            // day 10.
            if (day_num_from <= enrollment_day_num_to && day_num_to >= enrollment_day_num_from)
            {
                GetOneStudentSchoolAttendanceEventsForDateSpan_CalculatedFromPeriodAttendance(myConnection, var_student_id, enrollment_from_date, enrollment_to_date, dbBldgNum, yearXXYY, ref dt_period_attendance, ref dt_cutoffs, out dt_attendance_events, out days_absent);
                count_days_enrolled = CalculateDaysEnrolledForEnrollmentSpan_alt(dbBldgNum, grade, enrollment_date_from, enrollment_date_to, yearXXYY, myConnection, ref dt_days);
            }
            #endregion

            // The filled-in exit date is written back, so rows for an open enrollment show the
            // year-end date.
            dt_students.Rows[i]["ExitDate"] = var_ExitDate;

            dt_students.Rows[i]["DaysAbsent"] = days_absent;
            dt_students.Rows[i]["DaysEnrolled"] = count_days_enrolled;
            // Present days are enrolled minus absent, and both can be fractional: 42.5 enrolled
            // with 1.43 absent gives 41.07.
            dt_students.Rows[i]["DaysPresent"] = count_days_enrolled - days_absent;

            // CalendarDaysInSession repeats the enrolled count.
            dt_students.Rows[i]["CalendarDaysInSession"] = count_days_enrolled;
        }

        // AcceptChanges marks the edited rows as unchanged before they are bound.
        dt_students.AcceptChanges();

        ph_attendance_events.Visible = true;
        lbl_attendance_events.Text = "Attendance absences for: " + attendance_student_name;
        
        return dt_students;
    }

    /// <summary>
    /// Uses the same per-row computation as the single-student method, but over every
    /// state-reported, non-adult student enrolled in the given building and grade. Rows are ordered
    /// by last name, first name and SequenceID, and a student with several enrollment records
    /// yields several rows. The events placeholder is hidden, though each overlapping row still
    /// rebinds the events repeater.
    /// </summary>
    protected DataTable GetOneBuildingStudentSchoolAttendance(MySqlConnection myConnection, string dbBldgNum, string grade, string yearXXYY)
    {
        //Load the date boundaries to use
        string student_tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string enrollment_tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", yearXXYY);
        string cutoffs_tableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Cutoffs", yearXXYY, Convert.ToInt16(dbBldgNum));
        string schYearPrefixYY = "20" + yearXXYY.Substring(2, 2);
        string stateIdColumnDescription = string.Empty;
        string state_id_column = DalmeVia.Utilities.getStateIDColumn("NE", ref stateIdColumnDescription);
        DataTable dt_days = LoadDays(myConnection, yearXXYY);
        int day_num_from = Convert.ToInt32(lbox_days_from.SelectedValue);
        int day_num_to = Convert.ToInt32(lbox_days_to.SelectedValue);
        string from_date = GetDateFromDayNumber(day_num_from.ToString(), dt_days);
        string to_date = GetDateFromDayNumber(day_num_to.ToString(), dt_days);

        DataTable dt_period_attendance = RalraTo.Attendance_thread_safe.GetPeriodAttendanceForDateRange_NE(day_num_from.ToString(), day_num_to.ToString(), Convert.ToInt32(dbBldgNum), yearXXYY, myConnection);

        DataTable dt_cutoffs = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT Grade, RalvoBex_NumPeriods, RalvoBex_PeriodsString, RalvoBex_EnableStudentSectionAttendance " +
            " FROM " + cutoffs_tableName + ";"
            , myConnection);

        string kindergarten_group_filter = "";
        // Kindergarten-type codes map to stored grade 0 plus a KindergartenGroup filter on the
        // drop-down value. For example, 'KB' queries Grade = 0 AND KindergartenGroup = 'KB'.
        // Because grade becomes '0' here, the last-school-day lookup below uses '0', while the
        // enrolled-day count uses the original drop-down code as its GradeGroup.
        switch (grade)
        {
            case "KG" :
            case "KA":
            case "KB":
            case "KC":
            case "EC":
            case "KD":
            case "HK":
                kindergarten_group_filter = " AND KindergartenGroup = @kindergartenGroup";
                grade = "0";
                break;
        }
        string kindergarten_group = ddl_grade_level.SelectedValue.ToString();
        // Numeric codes such as '07' become 7 through Convert.ToInt32. The @kindergartenGroup
        // parameter is bound on every call, including when the SQL has no KindergartenGroup
        // clause.
        DataTable dt_students = RunParameterizedQuery(
            "SELECT " +
                "s.StuRefNum " +
                ", s.StudentID " +
                ", s.IsMember " +
                ", " + state_id_column + " as StateId" +
                ", s.DbBuildingNumber " +
                ", CONCAT(s.LastName, ', ', s.FirstName) AS FullName " +
                ", s.StudentID AS LocalId " +
                ", s.Grade " +
                ", e.SequenceID " +
                ", e.DbBuildingNumber " +
                ", e.StudentDaysEnrolled " +
                ", '' AS DaysAbsent " +
                ", '' AS DaysPresent " +
                ", '' AS DaysEnrolled " +
                ", DATE_FORMAT(e.EntryDate, '%m/%d/%Y') AS EntryDate " +
                ", DATE_FORMAT(e.ExitDate, '%m/%d/%Y') AS ExitDate " +
                ", e.EntryCode " +
                ", e.ExitCode " +
                ", '' AS CalendarDaysInSession " +
                ", e.FTE " +
             " FROM " + enrollment_tableName + " e " +
             " JOIN " + student_tableName + " s " +
             "ON s.StuRefNum = e.StuRefNum " + 
            " WHERE s.IsIncludeInStateReporting = 1 " +
                " AND e.DbBuildingNumber = @dbBldgNum" +
                " AND s.Grade!=98 " +
                " AND s.Grade = @grade" + kindergarten_group_filter + // no adults in grade level event based state reporting
                " ORDER BY s.LastName, s.FirstName, e.SequenceID;"
            , myConnection,
            new MySqlParameter("@dbBldgNum", dbBldgNum),
            new MySqlParameter("@grade", Convert.ToInt32(grade)),
            new MySqlParameter("@kindergartenGroup", kindergarten_group));

        string lastSchoolDayOfYear_dayNumber = (QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuildingAndGradeName(myConnection, Convert.ToInt32(dbBldgNum), yearXXYY, grade)).ToString();
        DataTable dt_attendance_events = new DataTable();
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            string var_student_id = dt_students.Rows[i]["StateId"].ToString();

            string var_EntryDate = dt_students.Rows[i]["EntryDate"].ToString();
            int enrollment_day_num_from = GetDayNumForEntryDate(var_EntryDate, ref dt_days);

            string var_ExitDate = dt_students.Rows[i]["ExitDate"].ToString().Trim();
            if (var_ExitDate == "")
                var_ExitDate = GetDateFromDayNumber(lastSchoolDayOfYear_dayNumber, dt_days);
            int capture_day_num_to = 0;
            int enrollment_day_num_to = GetDayNumForExitDate(var_ExitDate, capture_day_num_to, ref dt_days);

            #region process days absent and days enrolled for each attendance event
            double days_absent = 0;
            double count_days_enrolled = 0;

            int enrollment_date_from = enrollment_day_num_from;
            int enrollment_date_to = enrollment_day_num_to;
            string enrollment_from_date = var_EntryDate;
            string enrollment_to_date = var_ExitDate;
            if (day_num_from > enrollment_day_num_from)
            {
                enrollment_date_from = day_num_from;
                enrollment_from_date = from_date;
            }
            if (day_num_to < enrollment_day_num_to)
            {
                enrollment_date_to = day_num_to;
                enrollment_to_date = to_date;
            }
            if (day_num_from <= enrollment_day_num_to && day_num_to >= enrollment_day_num_from)
            {
                GetOneStudentSchoolAttendanceEventsForDateSpan_CalculatedFromPeriodAttendance(myConnection, var_student_id, enrollment_from_date, enrollment_to_date, dbBldgNum, yearXXYY, ref dt_period_attendance, ref dt_cutoffs, out dt_attendance_events, out days_absent);
                count_days_enrolled = CalculateDaysEnrolledForEnrollmentSpan_alt(dbBldgNum, ddl_grade_level.SelectedValue.ToString(), enrollment_date_from, enrollment_date_to, yearXXYY, myConnection, ref dt_days);
            }
            #endregion
            dt_students.Rows[i]["ExitDate"] = var_ExitDate;

            dt_students.Rows[i]["DaysAbsent"] = days_absent;
            dt_students.Rows[i]["DaysEnrolled"] = count_days_enrolled;
            dt_students.Rows[i]["DaysPresent"] = count_days_enrolled - days_absent;

            dt_students.Rows[i]["CalendarDaysInSession"] = count_days_enrolled;
        }

        dt_students.AcceptChanges();

        ph_attendance_events.Visible = false;
        return dt_students;
    }
    #endregion

    #region called from gen_data_rptset_det_r_collate
    /// <summary>
    /// Returns ' School Day N' for a date. N is the highest count, over the grades 0 to 12 present
    /// in the current building, of school days from day 1 through the closest day number to the
    /// date, with half days counted as whole. It returns an empty string for district logins, when
    /// dt_days is empty, or when that day number is not in dt_days. It reads the special-day tables
    /// from session 'dt_allSpecialDays'.
    /// </summary>
    protected string LoadSchoolDayNumber(String theDateToCheck, ref DataTable dt_days)
    {
        string rtn_str = "";
        int count_of_days_to_calier = 1;
        short day_count_incr_by = 1;
        int max_day_number_for_building_and_grade = 0;
        int dbBldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short schoolBaseYearXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (schoolBaseYearXX % 100), (schoolBaseYearXX + 1) % 100);
        if (Lic_Specs.LoggedIntoDistrict() == false)    // load data for one building - not all the buildings
        {
            int dayNumber = PrireTia.Common.FindClosestDayNumber(theDateToCheck, false);
            DataTable[] dt_allSpecialDays = (DataTable[])Session["dt_allSpecialDays"];
            string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // Grades come from the current year's Students table grouped by building and grade,
            // and are then filtered in memory to the logged-in building.
            DataTable dtStudentGrades = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DbBuildingNumber, Grade FROM " + students_tablename + " WHERE Grade >= 0 AND GRADE <= 12 GROUP BY DbBuildingNumber, Grade;", myConnection);

            string select_filter = "DbBuildingNumber = " + dbBldgNum.ToString();
            DataRow[] dtbldgNumbs = dtStudentGrades.Select(select_filter);

            foreach (DataRow drBldgNumbs in dtbldgNumbs)
            {
                int temp_day_number = RalraTo.Attendance_thread_safe.CountOfDaysForGradeAndBuilding_HalfDaysCountAsWhole(Convert.ToInt16(drBldgNumbs["Grade"]), 0, dbBldgNum, yearXXYY, count_of_days_to_calier.ToString(), dayNumber.ToString(), dt_allSpecialDays, myConnection);

                if (temp_day_number > max_day_number_for_building_and_grade)
                {
                    max_day_number_for_building_and_grade = temp_day_number;
                }
            }

            if (dt_days.Rows.Count > 0)
            {
                // The count is reported only when the closest day number is itself a row in
                // dt_days.
                DataRow[] drs = dt_days.Select("DayNumber = " + dayNumber.ToString());
                if (drs.Length > 0)
                    rtn_str = " School Day " + max_day_number_for_building_and_grade.ToString();
                else
                    rtn_str = "";
            }
        }

        return rtn_str;
    }

    /// <summary>
    /// Counts enrolled days from day_from to day_to inclusive. Each DayNames day is joined to any
    /// special-attendance row for this grade group, building and year. The special code, when
    /// present, replaces the day's own code: 0 adds one day, 1 or 2 add half a day, and any other
    /// code adds nothing. A day is skipped when either code is 3, so a special row cannot reopen a
    /// day the calendar closes. Example: base 0, base 0, special 1 and base 3 give 2.5.
    /// </summary>
    protected Double CalculateDaysEnrolledForEnrollmentSpan_alt(string dbBldgNum, string grade, int day_from, int day_to, string yearXXYY, MySqlConnection myConnection, ref DataTable dt_days)
    {
        string day_names_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY); // d
        string spec_att_tablename = "SysInfo_SpecialAtt"; // sa

        //Get The Special Schedule Attendance
        DataTable dtSpecialAttendance = RunParameterizedQuery(
            "SELECT d.DayNumber , d.DayDate " +
            ", d.AttCode as dAttCode " +
            ", sa.AttCode as sAttCode " +
            "FROM " + day_names_tablename + " d " +
            "LEFT JOIN " + spec_att_tablename + " sa ON sa.DayNumber=d.DayNumber " +
                "AND sa.GradeGroup=@gradeGroup AND sa.DbBuildingNumber=@dbBldgNum AND sa.YearXXYY=@yearXXYY " +
            "WHERE (sa.AttCode <> 3 OR sa.AttCode IS NULL) AND d.DayNumber BETWEEN @dayFrom AND @dayTo;"
            , myConnection,
            new MySqlParameter("@gradeGroup", grade),
            new MySqlParameter("@dbBldgNum", dbBldgNum),
            new MySqlParameter("@yearXXYY", yearXXYY),
            new MySqlParameter("@dayFrom", day_from),
            new MySqlParameter("@dayTo", day_to)
        );

        Double days_enrolled_in_span = 0;
        for (int i = 0; i < dtSpecialAttendance.Rows.Count; i++)
        {
            // if attendance day type is not  No School on either day
            //   then count the day and add it to the days_enrolled_in_span
            string attCode1 = dtSpecialAttendance.Rows[i]["dAttCode"].ToString(); //att code for the day
            string attCode2 = dtSpecialAttendance.Rows[i]["sAttCode"].ToString(); //special attendance
            // An empty sAttCode means no special row was joined, so the base day code is used.
            if (attCode1 != "3" && attCode2 != "3")
            {
                string attCode = attCode1;
                if (attCode2 != "")
                    attCode = attCode2;
                switch(attCode)
                {
                    case "0":
                        days_enrolled_in_span++;
                        break;
                    case "1":
                    case "2":
                        days_enrolled_in_span += 0.5;
                        break;
                }
            }
        }
        return days_enrolled_in_span;
    }
    /// <summary>
    /// Walks dt_days, which holds only days inside the first-to-last school day range that are not
    /// base AttCode 3, and counts each day from day_from to day_to. A special-attendance row for
    /// the day overrides its code. The first matching row is used, and code 3 skips the day through
    /// continue. Days missing from dt_days add nothing, even when a special row exists.
    /// </summary>
    protected Double CalculateDaysEnrolledForEnrollmentSpan(string dbBldgNum, string grade, int day_from, int day_to, string yearXXYY, MySqlConnection myConnection, ref DataTable dt_days)
    {
        Double days_enrolled_in_span = 0;
        string spec_att_tablename = "SysInfo_SpecialAtt"; // sa

        //Get The Special Schedule Attendance
        DataTable dtSpecialAttendance = RunParameterizedQuery(
            "SELECT DayNumber" +
            ", AttCode" +
            ", InstructionalDayCode" +
            ", YearXXYY" +
            ", DbBuildingNumber" +
            ", GradeGroup" +
            ", UpdateUserName" +
            ", UpdateDate " +
            " FROM " + spec_att_tablename + " WHERE GradeGroup = @gradeGroup AND DayNumber >= @dayFrom AND DayNumber <= @dayTo" +
            " AND DbBuildingNumber = @dbBldgNum AND YearXXYY = @yearXXYY;"
        , myConnection,
            new MySqlParameter("@gradeGroup", grade),
            new MySqlParameter("@dayFrom", day_from),
            new MySqlParameter("@dayTo", day_to),
            new MySqlParameter("@dbBldgNum", dbBldgNum),
            new MySqlParameter("@yearXXYY", yearXXYY));

        //Go throught all the days in date span
        for (int i = 0; i < dt_days.Rows.Count; ++i)
        {
            int day_number = Convert.ToInt32(dt_days.Rows[i]["DayNumber"]);
            if (day_number >= day_from && day_number <= day_to)
            {
                string select_filter = "DayNumber = " + day_number.ToString();
                // The filter matches on DayNumber only, because the SQL already limited special
                // rows to this grade group, building and year.
                DataRow[] drs = dtSpecialAttendance.Select(select_filter);
                if (drs.Length == 0)
                {
                    int attCode = Convert.ToInt32(dt_days.Rows[i]["AttCode"]);
                    switch (attCode)
                    {
                        case 0:
                            days_enrolled_in_span++;
                            break;
                        case 1:
                        case 2:
                            days_enrolled_in_span += 0.5;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    DataRow dr = drs[0];
                    int attCode = Convert.ToInt32(dr["AttCode"]);
                    switch (attCode)
                    {
                        case 3:
                            continue;
                        case 0:
                            days_enrolled_in_span++;
                            break;
                        case 1:
                        case 2:
                            days_enrolled_in_span += 0.5;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        return days_enrolled_in_span;
    }

    /// <summary>
    /// Fills the grade drop-down with the seven kindergarten-type codes followed by two-digit
    /// grades 01 to 12, and selects KG. The two-digit values match the zero padding applied to a
    /// single student's grade. The kindergarten codes are the ones
    /// GetOneBuildingStudentSchoolAttendance maps to grade 0.
    /// </summary>
    protected void LoadGradeLevels()
    {
        //
        //  Format corresponds to the data file layout Nebraska uses - https://mtslive.education.ne.gov/pls/admin/f?p=956:2:47872518379077
        //
        // AdultCollegeESL is grade 98, Adults - it can be on any building that has students
        //
        // ESUAC is grade 97, Young Adults
        //
        // Grade PK through HK may have any building number - student students belong to the building under which they attend
        //
        //
        // typecode = grade level value
        // typename = grade level description
        //
        ddl_grade_level.Items.Add(new ListItem("Grade KG", "KG"));
        ddl_grade_level.Items.Add(new ListItem("Grade KA", "KA"));
        ddl_grade_level.Items.Add(new ListItem("Grade KB", "KB"));
        ddl_grade_level.Items.Add(new ListItem("Grade KC", "KC"));
        ddl_grade_level.Items.Add(new ListItem("Grade KD", "KD"));
        ddl_grade_level.Items.Add(new ListItem("Grade EC", "EC"));
        ddl_grade_level.Items.Add(new ListItem("Grade HK", "HK"));
        ddl_grade_level.Items.Add(new ListItem("Grade 1", "01"));
        ddl_grade_level.Items.Add(new ListItem("Grade 2", "02"));
        ddl_grade_level.Items.Add(new ListItem("Grade 3", "03"));
        ddl_grade_level.Items.Add(new ListItem("Grade 4", "04"));
        ddl_grade_level.Items.Add(new ListItem("Grade 5", "05"));
        ddl_grade_level.Items.Add(new ListItem("Grade 6", "06"));
        ddl_grade_level.Items.Add(new ListItem("Grade 7", "07"));
        ddl_grade_level.Items.Add(new ListItem("Grade 8", "08"));
        ddl_grade_level.Items.Add(new ListItem("Grade 9", "09"));
        ddl_grade_level.Items.Add(new ListItem("Grade 10", "10"));
        ddl_grade_level.Items.Add(new ListItem("Grade 11", "11"));
        ddl_grade_level.Items.Add(new ListItem("Grade 12", "12"));
        ddl_grade_level.SelectedIndex = 0;
    }
    # endregion
    #region for get_attendance_for_a_student
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
    }

    /// <summary>
    /// Returns the day number of the entry date. When that date is not in dt_days, it returns the
    /// first school day after it, checking up to 366 following days. Example: an entry on a
    /// Saturday resolves to the next Monday's day number when that Monday is in dt_days.
    /// </summary>
    protected int GetDayNumForEntryDate(string in_entry_date, ref DataTable dt_days)
    {
        int get_day_num_from = 0;
        bool get_next_day_number = false;

        get_day_num_from = getDayNumber(in_entry_date, ref dt_days);
        if (get_day_num_from < 0)
        {
            string test_date = "";
            if (in_entry_date.Contains("/"))
            {
                // Dates containing '/' go through ReformatDateForMySQL, and any remaining slashes
                // are replaced by dashes before MySqlDateTime parses them.
                test_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(in_entry_date);
                test_date = test_date.Replace('/', '-');
            }
            MySqlDateTime testDate = new MySqlDateTime(test_date);
            DateTime dtNewDate = testDate.GetDateTime();

            //--- need to get the next date in the date range if not exact day number exists
            //    find the next school day after the entry date
            for (int i = 0; i <= 365; i++)
            {
                dtNewDate = dtNewDate.AddDays(1);
                // Each candidate is written as yyyy-MM-dd. getDayNumber reparses it, so only the
                // calendar date matters.
                string dt_date_string = dtNewDate.Year.ToString() + "-" + dtNewDate.Month.ToString().PadLeft(2, '0') + "-" + dtNewDate.Day.ToString().PadLeft(2, '0');
                get_day_num_from = getDayNumber(dt_date_string, ref dt_days);
                if (get_day_num_from > -1)
                {
                    get_next_day_number = true;
                    break;
                }
            }
            // If no school day follows within the window, 0 is returned rather than -1, unlike the
            // exit-date lookup.
            if (!get_next_day_number && get_day_num_from < 0)
                get_day_num_from = 0;
        }

        return get_day_num_from;
    }

    /// <summary>
    /// Works like the entry lookup but walks backward. It returns the exit date's day number, or
    /// that of the last school day before it within 366 days. It returns -1 for an empty exit date,
    /// for a date without '/', or when no earlier school day is found.
    /// </summary>
    protected int GetDayNumForExitDate(string in_exit_date, int in_capture_day_num, ref DataTable dt_days)
    {
        int get_day_num_to = -1;

        if (in_exit_date.Length > 0)
        {
            get_day_num_to = getDayNumber(in_exit_date, ref dt_days);
            if (get_day_num_to < 0)
            {
                string test_date = "";
                if (in_exit_date.Contains("/"))
                {
                    test_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(in_exit_date);
                    test_date = test_date.Replace('/', '-');
                }

                if (test_date.Length > 0)
                {
                    MySqlDateTime testDate = new MySqlDateTime(test_date);
                    DateTime dtNewDate = testDate.GetDateTime();

                    //--- need to get the next date in the date range if not exact day number exists
                    //    find the next most previous school day number before the exit date
                    for (int i = 0; i <= 365; i++)
                    {
                        dtNewDate = dtNewDate.AddDays(-1);
                        string dt_date_string = dtNewDate.Year.ToString() + "-" + dtNewDate.Month.ToString().PadLeft(2, '0') + "-" + dtNewDate.Day.ToString().PadLeft(2, '0');
                        get_day_num_to = getDayNumber(dt_date_string, ref dt_days);
                        if (get_day_num_to > -1)
                        {
                            break;
                        }
                    }
                }
            }
        }

        return get_day_num_to;
    }

    /// <summary>
    /// Searches dt_days row by row for the DayDate on the same calendar date. Both sides are
    /// normalised to M/D/YYYY without padding, so '2024-09-05' and '09/05/2024' both become
    /// '9/5/2024'. Returns the first match's DayNumber, or -1 when nothing matches or a row read
    /// throws inside the try. The input is parsed before the try, so an unparseable input throws to
    /// the caller.
    /// </summary>
    protected int getDayNumber(string in_date_string, ref DataTable dt_days)
    {
        int day_num = -1;
        DateTime date_param = Convert.ToDateTime(in_date_string);
        in_date_string = date_param.Month.ToString() + "/" + date_param.Day.ToString() + "/" + date_param.Year.ToString();
        string dt_date_string = "1/1/01";
        DateTime dt_to_date = Convert.ToDateTime(dt_date_string);
        try
        {
            foreach (DataRow row in dt_days.Rows)
            {
                dt_to_date = Convert.ToDateTime(row["DayDate"]);
                dt_date_string = dt_to_date.Month.ToString() + "/" + dt_to_date.Day.ToString() + "/" + dt_to_date.Year.ToString();
                if (in_date_string == dt_date_string)
                {
                    day_num = Convert.ToInt32(row["DayNumber"]);
                    break;
                }
            }
        }
        catch
        {
        }
        return day_num;
    }

    #region Get Attendance Data for Collate Data For Collection
    /// <summary>
    /// Sums one student's absence for the span as fractions of a day: each absent period whose
    /// descriptor matches a state-reportable absence code adds 1 / RalvoBex_NumPeriods. For example, 3
    /// matching periods with RalvoBex_NumPeriods of 7 add 3/7, about 0.43 day. Each matching day and
    /// code also adds one row to the attendance events repeater.
    /// </summary>
    protected void GetOneStudentSchoolAttendanceEventsForDateSpan_CalculatedFromPeriodAttendance(MySqlConnection myConnection, string state_id, string from_date, string to_date, string dbBldgNum, string yearXXYY, ref DataTable dt_period_attendance, ref DataTable dt_cutoffs, out DataTable dt_attendance_events, out Double days_absent)
    {
        System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
        // The fall year is rebuilt as "20" plus the first two digits of yearXXYY, so '2324' gives
        // 2023. It limits the absence codes to those in effect that year.
        short schYearBase2000YearXX = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        // dt_date_to holds the span start and dt_date_from the span end. The date filter below
        // uses them in that order, as lower and upper bound.
        DateTime dt_date_to = Convert.ToDateTime(from_date);
        DateTime dt_date_from = Convert.ToDateTime(to_date);

        dt_attendance_events = CreateAttendanceEventsDT();
        days_absent = 0;

        string static_tableName_AttendanceEventCategoryDescriptor_NE = "static_AttendanceEventCategoryDescriptor_NE";
        DataTable dt_absence_codes = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            " SELECT Code, ExcusedOrUnexcused, IsStateReportableAbsence, Description, StartYearAsOfFall, EndYearAsOfFall " +
            " FROM " + static_tableName_AttendanceEventCategoryDescriptor_NE + " " +
            " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schYearBase2000YearXX.ToString() + ") " +
            " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schYearBase2000YearXX.ToString() + ") " +
            " AND IsStateReportableAbsence = 1;", myConnection);

        // SchoolPeriods from this building's admin table bounds the period loop. With no admin
        // row, nothing is counted and days_absent stays 0.
        string sysInfoAdminTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, Convert.ToInt16(dbBldgNum));
        DataTable dtSchoolPeriods = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + sysInfoAdminTableName + ";", myConnection);
        if (dtSchoolPeriods.Rows.Count > 0)
        {
            int numPeriods = Convert.ToInt16(dtSchoolPeriods.Rows[0]["SchoolPeriods"]);

            // Only period rows whose StateId equals the student's state id are examined.
            string select_filter = "StateId='" + state_id + "'";
            DataRow[] drDayAttendance = dt_period_attendance.Select(select_filter);
            foreach (DataRow r in drDayAttendance)
            {
                string var_edu_org_id = "0";
                var_edu_org_id = r["Grade"].ToString();
                // Without a cutoff row for the row's grade, the divisor stays 9 and the periods
                // string stays empty, so no period matches and the day adds no absence.
                int num_collection_periods = 9;
                string collection_periods = "";
                string cutoffs_select = "Grade = " + var_edu_org_id;
                DataRow[] dr = dt_cutoffs.Select(cutoffs_select);
                if (dr.Length > 0)
                {
                    num_collection_periods = Convert.ToInt32(dr[0]["RalvoBex_NumPeriods"]);
                    collection_periods = dr[0]["RalvoBex_PeriodsString"].ToString();
                }

                DateTime date_dt = Convert.ToDateTime(r["Date"]);
                // Both bounds are compared at day level and are inclusive, so a row dated on
                // from_date or to_date is counted.
                if (date_dt.CompareTo(dt_date_to.Date) >=0 && date_dt.CompareTo(dt_date_from.Date) <=0)
                {
                    string var_stu_ref_num = r["StuRefNum"].ToString();

                    #region current row data info
                    string var_StudentName = r["FullNameLFM"].ToString();
                    string var_student_id = r["StateId"].ToString();
                    string var_BuildingNumber = r["BuildingNumber"].ToString();
                    #endregion
                    for (int j = 0; j < dt_absence_codes.Rows.Count; ++j)
                    {
                        string absence_code = dt_absence_codes.Rows[j]["Code"].ToString();
                        int count_of_present_or_absent_period = 0;
                        // Periods 0 through numPeriods are tried. A period counts when its number
                        // appears in RalvoBex_PeriodsString, its code description starts with
                        // 'Abs', and its descriptor equals the current absence code. Each row must
                        // carry '<k>_descriptor' and '<k>_code_desc' columns for every tried
                        // period named in that string.
                        for (int k = 0; k <= numPeriods; ++k)
                        {
                            if (collection_periods.Contains(k.ToString()))
                            {
                                string var_audit_entry_descriptor = r[k.ToString() + "_descriptor"].ToString();
                                string var_audit_entry_code_desc = r[k.ToString() + "_code_desc"].ToString();
                                if ((var_audit_entry_code_desc.StartsWith("Abs") && var_audit_entry_descriptor == absence_code))
                                {
                                    count_of_present_or_absent_period++;
                                }
                            }
                        }
                        // One event row is added per day and matching absence code. A day with
                        // absent periods under two different codes therefore yields two rows,
                        // whose durations add together.
                        if (count_of_present_or_absent_period > 0 && absence_code != "")
                        {
                            double dbl_count_of_present_or_absent_period = (double)count_of_present_or_absent_period / (double)num_collection_periods;
                            days_absent = days_absent + dbl_count_of_present_or_absent_period;
                            DataRow dr_attendance_event = dt_attendance_events.NewRow();
                            dr_attendance_event["DayDate"] = r["Date"];
                            dr_attendance_event["Duration"] = dbl_count_of_present_or_absent_period;
                            dt_attendance_events.Rows.Add(dr_attendance_event);
                        }
                    }
                }
            }
        }
        stopWatch.Stop();

        dt_attendance_events.AcceptChanges();
        // Rebinding here means the repeater shows the events of the most recent call.
        rpt_attendance_events.DataSource = dt_attendance_events;
        rpt_attendance_events.DataBind();
        rpt_attendance_events.Visible = true;
    }
    #endregion
    #endregion

    /// <summary>
    /// Runs a parameterised query and returns the filled table. The connection may be passed
    /// closed: DataAdapter.Fill opens a closed connection and closes it again afterwards, and
    /// leaves an open one open. The command and adapter are disposed, and the connection stays with
    /// the caller.
    /// </summary>
    private static DataTable RunParameterizedQuery(string sql, MySqlConnection myConnection, params MySqlParameter[] parameters)
    {
        DataTable dt = new DataTable();
        using (MySqlCommand cmd = new MySqlCommand(sql, myConnection))
        {
            cmd.Parameters.AddRange(parameters);
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
            {
                da.Fill(dt);
            }
        }
        return dt;
    }

    /// <summary>
    /// Scans every row and returns the DayDate string of the last row whose DayNumber text equals
    /// day_num, or an empty string when none does. Matching is textual, so '05' does not match day
    /// 5.
    /// </summary>
    protected string GetDateFromDayNumber(string day_num, System.Data.DataTable dt_days)
    {
        string rtn_str = "";
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                rtn_str = dt_days.Rows[i]["DayDate"].ToString();
            }
        }
        return rtn_str;
    }

    #region Create Summary, Error and Details Tables
    /// <summary>
    /// Returns from the report view to the selection controls by swapping the two panels'
    /// visibility.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
    }
    #endregion
}
