/*
 * Builds a per-student attendance report for the current building and year, shown on screen
 * through nested repeaters or exported as comma-separated text. The user picks students in one of
 * four modes (student ID range, hand-picked list, grade range or homeroom range) and picks a day
 * range. getFilter turns that choice into a WHERE fragment and an ORDER BY, which the student,
 * attendance and contact queries append. Search derives per-student membership totals with
 * LoadMembershipFooter and links all tables by StuRefNum in a DataSet, whose relation names the
 * ItemDataBound handlers use to bind child repeaters. Export flattens its own queries into one
 * table with two leading rows and hands it over through session keys.
 */
using RalraTo;
using PrireTia;
using TelmeLio;
using BririVio.DataObjects;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class report_for_student : System.Web.UI.Page
{
    /// <summary>
    /// Lookup table joined twice in each attendance query, once on the AM code and once on the PM
    /// code, to get the description text for each half-day code.
    /// </summary>
    private string xref_AttendanceAmPmCodes_table = "static_attendanceampmcodes";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registered on every request because the registration is not kept between requests. It
        // makes the export button do a full postback, which a file download needs, instead of a
        // partial update-panel postback.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);
        if (!(Page.IsPostBack))
        {
            // Outside a district only the notice panel is shown and nothing is loaded, so the
            // selection controls stay unbound.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            pnl_notindistrict.Visible = false;
            pnl_indistrict.Visible = true;

            CurrentUserSettings.GetCurrentUserPriv(1);

            string cb_numstr = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
            string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // The summer placeholder is shown only for buildings that this check reports as
            // running summer school.
            if (Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(conn, cb_numstr, currentSQLYear))
            {
                ph_attendance_summer.Visible = true;
            }
            else
            {
                ph_attendance_summer.Visible = false;
            }
            // Grade mode is the first selection, so LoadSelect binds the grade lists. LoadDays
            // runs after the onchange script is attached and reads the attendance type to choose
            // which days to list.
            rbl_select.SelectedValue = "G";
            LoadSelect();
            lbox_days_from.Attributes.Add("onchange", "return ListBoxFromChangeTo();");
            LoadDays();
            return;
        }
    }

    /// <summary>
    /// Fills both day lists from one table of days for the chosen attendance type and sets their
    /// defaults. Search and export are enabled only when at least one day exists, because both read
    /// the selected values of these lists.
    /// </summary>
    protected void LoadDays()
    {
        int BuildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        string attendanceType = rbl_attendance.SelectedValue;

        DataTable dt_days = new DataTable();

        // Type "A" lists regular-year days; every other value lists summer-school days for all
        // grades.
        if (attendanceType == "A")
        {
            dt_days = Common.LoadDaysByBuilding(BuildingNum, currentSQLYear);
        }
        else
        {
            dt_days = Common.LoadSummerSchoolDaysAllGradesByBuilding(BuildingNum, currentSQLYear);
        }

        if (dt_days.Rows.Count > 0)
        {
            btn_search.Enabled = true;
            btn_export.Enabled = true;
        }
        else
        {
            btn_search.Enabled = false;
            btn_export.Enabled = false;
        }

        lbox_days_from.DataValueField = "DayNumber";
        lbox_days_from.DataTextField = "Day";
        lbox_days_from.DataSource = dt_days;
        lbox_days_from.DataBind();
        if (dt_days.Rows.Count > 0)
        {
            lbox_days_from.SelectedIndex = 0;
        }

        lbox_days_to.DataValueField = "DayNumber";
        lbox_days_to.DataTextField = "Day";
        lbox_days_to.DataSource = dt_days;
        lbox_days_to.DataBind();

        if (attendanceType == "A")
        {
            // Builds today's date as month, day and year joined by slashes with no zero padding.
            // The result of FindClosestDayNumber becomes the to-list value, and an empty selection
            // afterwards falls back to the first day.
            string todaysdate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
            lbox_days_to.SelectedValue = Common.FindClosestDayNumber(todaysdate, false).ToString();

            if (lbox_days_to.SelectedValue.Length == 0)
            {
                lbox_days_to.SelectedIndex = 0;
            }
        }
        else if (lbox_days_to.Items.Count > 0)
        {
            // Summer lists end the default range on the last listed day, so the first range covers
            // every summer day.
            lbox_days_to.SelectedIndex = lbox_days_to.Items.Count - 1;
        }
        return;
    }

    /// <summary>
    /// Binds both grade lists to one table. The from list starts at the first grade and the to list
    /// at the last, so the default range covers every grade returned.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_grades = Attendance.LoadGradesAllBuilding();
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt_grades;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt_grades;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }

    /// <summary>
    /// ListItem equality compares Value and Text, so removing a new item built from the selected
    /// one removes that entry. A click therefore takes a student back out of the picked list.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;
        li.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(li);
    }

    /// <summary>
    /// Shows the input placeholder for the chosen mode, hides the others, resets that mode's inputs
    /// and sets the data panel height. An unknown value changes nothing.
    /// </summary>
    protected void LoadSelect()
    {
        switch (rbl_select.SelectedValue.ToString())
        {
            case "S"://Sequential ------------------------------
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";

                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_data.Height = 520;
                txt_student_from.Focus();
                break;
            case "R"://Random  ---------------------------------
                ph_sequential.Visible = false;

                // Random mode starts with an empty picked list; students are added later through
                // the combo box handlers.
                ph_random.Visible = true;
                //Clear Right Hand listBox
                lbox_student_sub.Items.Clear();
                LoadStudents("", "");

                wc_students.Focus();

                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_data.Height = 300;
                break;
            // Grade mode rebinds the grade lists each time it is chosen, which resets them to the
            // full range.
            case "G"://Grade  ---------------------------------
                ph_sequential.Visible = false;

                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades();
                ddl_grade_from.Focus();
                pnl_data.Height = 520;
                break;
            case "A"://Advisor  ---------------------------------
                ph_sequential.Visible = false;

                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                txt_advisor_from.Focus();
                pnl_data.Height = 520;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Builds the export table in several steps. It runs a contact query and a flat attendance
    /// query with the same filter as search, then fills placeholder columns row by row. It removes
    /// helper columns, puts a title row and a blank row in front, and stores the table in session
    /// for Common.ExportFile_To_Text. Unlike search, it computes no membership totals and runs
    /// neither cleanup step; rows whose two halves are both 0 or 5 are left out in SQL instead.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        System.Data.DataRow dr;
        System.Data.DataRow dr_header;

        var str_student = "Students";
        var str_attendance = "Attendance";
        var str_contact = "Contacts";
        var str_stu_contact = "StuContactRef";
        var str_daynames = "DayNames";
        var str_phones = "ContactsPhones";
        var str_kindergartengroups = "static_kindergartengroups";
        var str_SysInfo_AdminInfo = "SysInfo_AdminInfo";

        // Year-specific table names come from SqlTableDefinitions. The contact, contact-link,
        // phone and kindergarten-group tables are used by their plain names.
        string tablename_student = SqlTableDefinitions.GetAYearTablename(str_student);
        string tablename_attendance = SqlTableDefinitions.GetAYearTablename(str_attendance);
        string tablename_contact = str_contact;
        string tablename_stu_contact = str_stu_contact;
        string tablename_daynames = SqlTableDefinitions.GetAYearTablename(str_daynames);
        string tablename_phones = str_phones;
        string tablename_admin_info = SqlTableDefinitions.GetYearAndBuildingNumTablename(str_SysInfo_AdminInfo, 0);
        string tablename_kinder = str_kindergartengroups;

        // The admin row gives the first and last regular school day numbers; summer days are those
        // outside that range. Rows[0] requires the table to have at least one row.
        string strSql = "SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + tablename_admin_info + ";";

        DataTable dt_admin = DataAccess.RunSqlQuerywithDataTable(strSql);

        int FirstSchoolDayNumber = Convert.ToInt32(dt_admin.Rows[0]["FirstSchoolDayNumber"]);
        int LastSchoolDayNumber = Convert.ToInt32(dt_admin.Rows[0]["LastSchoolDayNumber"]);

        // These session keys must be set before ExportFile_To_Text runs, which happens at the very
        // end.
        Session["ExportFileName"] = "Report_For_A_Student.csv";
        Session["ExportFileDelimiter"] = ",";

        string SQLorderBy;
        string SQLfilter;
        bool useStudentRepeater;

        // Besides the filter and the order, getFilter also toggles the on-screen output
        // placeholders.
        getFilter(out SQLorderBy, out SQLfilter, out useStudentRepeater);

        string daysFrom = lbox_days_from.SelectedValue;
        string daysTo = lbox_days_to.SelectedValue;

        int BuildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string attendanceType = rbl_attendance.SelectedValue;

        // Returns one row per contact linked to each matching student. The home phone is the
        // family's phone row with the lowest Rank, ties broken by lowest id; the LEFT JOIN leaves
        // the phone null when the family has none.
        string strConSql = "SELECT s.StuRefNum " +
        ", c.FamRefNum " +
        ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
        ", c.Address " +
        ", c.Address2 " +
        ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip " +
        ", cph.Number AS 'Home Phone' " +
        "FROM " + tablename_contact + " c " +
        "JOIN " + tablename_stu_contact + " sc ON c.FamRefNum = sc.FamRefNum " +
        "JOIN " + tablename_student + " s ON sc.StuRefNum = s.StuRefNum " +
        "LEFT JOIN " + tablename_phones + " cph ON cph.FamRefNum = sc.FamRefNum AND cph.id=(SELECT id FROM " + tablename_phones + " WHERE famrefnum=c.famrefnum ORDER BY `Rank`,id LIMIT 1)" +
        "WHERE s.LastName <> '' " +
        "AND s.FirstName <> '' " +
        "AND s.DbBuildingNumber = " + BuildingNum.ToString() + " ";

        if (attendanceType == "A")
        {
            strConSql = strConSql + "AND s.IncludeInAttendance = 1 ";
        }
        else
        {
            strConSql = strConSql + "AND s.IncludeInAttendanceSummer = 1 ";
        }

        // Keeps only contacts flagged for reports with RecordType 1. Grade 98 is excluded, as in
        // every student query on the page. SQLfilter starts with AND, so it is appended directly.
        strConSql = strConSql +
        "AND s.Grade <> 98 " +
        "AND sc.IsIncludeInReports = 1 " +
        "AND sc.RecordType = 1 " + SQLfilter;

        DataTable dt_stu_cons = DataAccess.RunSqlQuerywithDataTable(strConSql);

        // The SPACE(n) columns are blank string placeholders filled in the loop below: tardy and
        // absent labels from the code descriptions, plus up to two contacts with phones. Grade
        // holds the kindergarten group description for grade 0 and the grade number otherwise,
        // cast to text so both fit one column.
        string strSqlAtten =
            "SELECT CAST(s.StudentID AS CHAR)AS 'Stu #' " +
            ", CONCAT(s.LastName, ', ', s.FirstName) AS Name " +
            ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade " +
            ", a.DayNumber " +
            " AS 'Day #' , d.DayDate AS Date " +
            ", SPACE(13) AS 'Tardy AM' " +
            ", SPACE(13) AS 'Tardy PM' " +
            ", SPACE(13) AS 'Absent AM' " +
            ", SPACE(13) AS 'Absent PM' " +
            ", SPACE(49) AS 'Primary Contact' " +
            ", SPACE(20) AS 'Home Phone' " +
            ", SPACE(49) AS 'Primary Contact.' " +
            ", SPACE(20) AS 'Home Phone.' " +
            ", s.StuRefNum " +
            ", a.AMcode " +
            ", x3.AMPMDescription AS AM_code_desc " +
            ", a.PMcode " +
            ", x4.AMPMDescription AS PM_code_desc " +
            ", a.UpdateUsername " +
            ", a.UpdateDate " +
            "FROM " + tablename_attendance + " a " +
            "JOIN " + tablename_student + " s ON s.StuRefNum = a.StuRefNum " +
            "LEFT JOIN " + xref_AttendanceAmPmCodes_table + " x3 ON x3.AmPmCode = a.AMcode " +
            "LEFT JOIN " + xref_AttendanceAmPmCodes_table + " x4 ON x4.AmPmCode = a.PMcode " +
            "LEFT JOIN " + tablename_daynames + " d ON d.DayNumber = a.DayNumber " +
            "LEFT JOIN " + tablename_kinder + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
            "WHERE s.LastName <> '' " +
            "AND s.Grade <> 98 " +
            "AND a.DayNumber BETWEEN " + SqlNumber(daysFrom) + " " +
            "AND " + SqlNumber(daysTo) + " ";

        // For summer only days outside the regular range are kept. For example, with first day 10
        // and last day 190, day 195 passes and day 50 does not.
        if (attendanceType == "SSA")
        {
            strSqlAtten = strSqlAtten + "AND (a.DayNumber < " + FirstSchoolDayNumber.ToString() + " OR a.DayNumber > " + LastSchoolDayNumber.ToString() + ") ";
        }

        // A row is kept when at least one half has a code other than 0 or 5. A day coded 0 or 5 in
        // both halves, in any mix, is left out.
        strSqlAtten = strSqlAtten +
            SQLfilter +
            "AND (a.AmCode NOT IN (0, 5) OR a.PmCode NOT IN (0, 5)) " +
            "AND s.FirstName <> '' " +
            "AND s.DbBuildingNumber = " + BuildingNum.ToString() + " ";

        if (attendanceType == "A")
        {
            strSqlAtten = strSqlAtten + "AND s.IncludeInAttendance = 1 ";
        }
        else
        {
            strSqlAtten = strSqlAtten + "AND s.IncludeInAttendanceSummer = 1 ";
        }

        // SQLorderBy ends with a semicolon, so it must be the last piece appended.
        strSqlAtten = strSqlAtten +
            SQLorderBy;

        DataTable dt_stu_atten = DataAccess.RunSqlQuerywithDataTable(strSqlAtten);

        string filter_stu_cons = "";
        string DayFrom;
        string DayTo;

        // Fills each attendance row's contact columns by matching StuRefNum in the contact table.
        // The first match goes to Primary Contact and Home Phone, the second to the dotted
        // columns, and any further contacts are not exported.
        for (int intCounter = 0; intCounter < dt_stu_atten.Rows.Count; intCounter++)
        {
            filter_stu_cons = "StuRefNum = " + dt_stu_atten.Rows[intCounter]["StuRefNum"].ToString();
            DataRow[] stu_cons_rows = dt_stu_cons.Select(filter_stu_cons);
            if (stu_cons_rows.Length > 0)
            {
                dt_stu_atten.Rows[intCounter]["Primary Contact"] = stu_cons_rows[0]["ContactName"].ToString();
                dt_stu_atten.Rows[intCounter]["Home Phone"] = stu_cons_rows[0]["Home Phone"].ToString();

                if (stu_cons_rows.Length > 1)
                {
                    dt_stu_atten.Rows[intCounter]["Primary Contact."] = stu_cons_rows[1]["ContactName"].ToString();
                    dt_stu_atten.Rows[intCounter]["Home Phone."] = stu_cons_rows[1]["Home Phone"].ToString();
                }
            }

            //Update Absent and Tardy codes
            string AM_code_desc = dt_stu_atten.Rows[intCounter]["AM_code_desc"].ToString();
            string PM_code_desc = dt_stu_atten.Rows[intCounter]["PM_code_desc"].ToString();

            // Only the four descriptions below are mapped; any other description leaves the
            // placeholder spaces. AM and PM fill separate columns, so one row can show both an AM
            // label and a PM label.
            switch (AM_code_desc)
            {
                case "Abs E":
                    dt_stu_atten.Rows[intCounter]["Absent AM"] = "Abs Am Ex";
                    break;

                case "Abs U":
                    dt_stu_atten.Rows[intCounter]["Absent AM"] = "Abs Am Un";
                    break;

                case "Tdy E":
                    dt_stu_atten.Rows[intCounter]["Tardy AM"] = "Tdy Am Ex";
                    break;

                case "Tdy U":
                    dt_stu_atten.Rows[intCounter]["Tardy AM"] = "Tdy Am Un";
                    break;
            }

            switch (PM_code_desc)
            {
                case "Abs E":
                    dt_stu_atten.Rows[intCounter]["Absent PM"] = "Abs Pm Ex";
                    break;

                case "Abs U":
                    dt_stu_atten.Rows[intCounter]["Absent PM"] = "Abs Pm Un";
                    break;

                case "Tdy E":
                    dt_stu_atten.Rows[intCounter]["Tardy PM"] = "Tdy Pm Ex";
                    break;

                case "Tdy U":
                    dt_stu_atten.Rows[intCounter]["Tardy PM"] = "Tdy Pm Un";
                    break;
            }
        }

        // Constraints named Constraint1, Constraint2 and so on are removed before the columns,
        // because a column that is part of a constraint cannot be removed from the table.
        for (int intCounter = 1; intCounter <= dt_stu_atten.Constraints.Count; intCounter++)
        {
            String strConstraintsName = "Constraint" + intCounter.ToString();
            dt_stu_atten.Constraints.Remove(strConstraintsName);
        }
        // Drops the code, description, key and day-number helper columns, so the export keeps only
        // the report columns.
        dt_stu_atten.Columns.Remove("PM_code_desc");
        dt_stu_atten.Columns.Remove("PMcode");
        dt_stu_atten.Columns.Remove("AM_code_desc");
        dt_stu_atten.Columns.Remove("AMcode");
        dt_stu_atten.Columns.Remove("StuRefNum");
        dt_stu_atten.Columns.Remove("Day #");
        // The title text goes into the first remaining column, Stu #, so its length limit is
        // raised to hold it. The other columns accept null because the title row and the blank row
        // leave them empty.
        dt_stu_atten.Columns["Stu #"].MaxLength = 255;
        dt_stu_atten.Columns["Grade"].AllowDBNull = true;
        dt_stu_atten.Columns["Absent AM"].AllowDBNull = true;
        dt_stu_atten.Columns["Tardy AM"].AllowDBNull = true;
        dt_stu_atten.Columns["Tardy PM"].AllowDBNull = true;
        dt_stu_atten.Columns["Absent PM"].AllowDBNull = true;
        dt_stu_atten.Columns["Primary Contact."].AllowDBNull = true;
        dt_stu_atten.Columns["Primary Contact"].AllowDBNull = true;
        dt_stu_atten.Columns["Home Phone"].AllowDBNull = true;
        dt_stu_atten.Columns["Home Phone."].AllowDBNull = true;
        // The second contact column has a dotted name so that column names stay unique; its
        // caption drops the dot.
        dt_stu_atten.Columns["Primary Contact."].Caption = "Primary Contact";

        dr = dt_stu_atten.NewRow();

        // The title uses the list texts, not the day numbers.
        DayFrom = lbox_days_from.SelectedItem.Text;
        DayTo = lbox_days_to.SelectedItem.Text;

        string HeaderText = "Report For A Student covering day " + DayFrom + "  through day " + DayTo;

        dr[0] = HeaderText;
        // Row 0 holds the title and row 1 stays blank; ExportFileHeaderRowCount is set to 2 to
        // match these two inserted rows.
        dt_stu_atten.Rows.InsertAt(dr, 0);

        dr_header = dt_stu_atten.NewRow();

        dt_stu_atten.Rows.InsertAt(dr_header, 1);

        Session["ExportFileHeaderRowCount"] = "2";
        Session["ExportFileDataTable"] = dt_stu_atten;
        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Turns user text into a MySQL expression that casts an escaped string literal to a signed
    /// integer, so the input is compared as a number. For example, "12" becomes CAST('12' AS
    /// SIGNED), which evaluates to 12. Null is treated as an empty string.
    /// </summary>
    private static string SqlNumber(string value)
    {
        return "CAST('" + MySqlHelper.EscapeString(value ?? "") + "' AS SIGNED)";
    }

    /// <summary>
    /// Turns the selection mode into a WHERE fragment that starts with AND and an ORDER BY that
    /// ends with a semicolon, and shows the student or advisor output placeholder. The fragment
    /// expects the student table aliased as s, and the order also uses a.DayNumber, so the order
    /// fits only queries that join attendance as a. useStudentRepeater is false only in advisor
    /// mode.
    /// </summary>
    protected void getFilter(out string OrderBy, out string SQLfilter, out bool useStudentRepeater)
    {
        useStudentRepeater = false;
        OrderBy = "";
        SQLfilter = "";

        string daysFrom = lbox_days_from.SelectedValue;
        string daysTo = lbox_days_to.SelectedValue;

        string gradeFrom = ddl_grade_from.SelectedValue;
        string gradeTo = ddl_grade_to.SelectedValue;

        string studentFrom = txt_student_from.Text;
        string studentTo = txt_student_to.Text;

        string advisorFrom = txt_advisor_from.Text;
        string advisorTo = txt_advisor_to.Text;

        string listItemValue = "";
        string studentIDs = "";
        string studentIDsSql = "";
        // Builds two comma lists from the picked students: raw IDs for FIND_IN_SET and cast
        // expressions for IN, then drops each trailing comma. For picks 205 and 17 the lists are
        // "205,17" and "CAST('205' AS SIGNED),CAST('17' AS SIGNED)".
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                listItemValue = lbox_student_sub.Items[i].Value;
                studentIDs = studentIDs + listItemValue + ",";
                studentIDsSql = studentIDsSql + SqlNumber(listItemValue) + ",";
            }
            studentIDs = studentIDs.Remove(studentIDs.Length - 1, 1);
            studentIDsSql = studentIDsSql.Remove(studentIDsSql.Length - 1, 1);
        }

        switch (rbl_select.SelectedValue.ToString())
        {
            case "S"://Sequential ------------------------------
                SQLfilter = "AND s.StudentID BETWEEN " + SqlNumber(studentFrom) + " AND " + SqlNumber(studentTo) + " ";
                // REPLACE with '''' strips apostrophes from last names before sorting.
                OrderBy = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, a.DayNumber;";

                ph_student_output.Visible = true;
                ph_advisor_output.Visible = false;
                useStudentRepeater = true;
                return;

            case "R"://Random  ---------------------------------
                SQLfilter = "AND s.StudentID IN (" + studentIDsSql + ") ";
                // FIND_IN_SET gives each ID's position in the picked list, so students come out in
                // the order they were picked, then by day.
                OrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + MySqlHelper.EscapeString(studentIDs) + "'), a.DayNumber;";

                ph_student_output.Visible = true;
                ph_advisor_output.Visible = false;
                useStudentRepeater = true;
                return;

            case "G"://Grade  ---------------------------------
                SQLfilter = "";
                bool useGroups = false;
                // For values containing K, the second character is read as the kindergarten group
                // number. Grade 0 combined with KindergartenGroup selects those students.
                if (gradeFrom.Contains("K") && gradeTo.Contains("K"))
                {
                    string fromGroupNumber = gradeFrom.Substring(1, 1);
                    string toGroupNumber = gradeTo.Substring(1, 1);
                    //print kg 0 as well (at the end of the group, not the beginning)
                    if (fromGroupNumber != "0" && toGroupNumber == "0")
                    {
                        // When the range ends at group 0, group 0 is added to the from group
                        // through 6 instead of using BETWEEN. For example, from group 2 to group 0
                        // selects groups 0 and 2 through 6.
                        SQLfilter = SQLfilter + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + SqlNumber(fromGroupNumber) + " AND " + 6 + ") AND s.Grade = 0 ";
                    }
                    else
                    {
                        SQLfilter = SQLfilter + "AND s.KindergartenGroup BETWEEN " + SqlNumber(fromGroupNumber) + " AND " + SqlNumber(toGroupNumber) + " " + "AND s.Grade = 0 ";
                    }
                    useGroups = true;
                }
                else if (gradeFrom.Contains("K") && !(gradeTo.Contains("K")))
                {
                    string fromGroupNumber = gradeFrom.Substring(1, 1);
                    if (fromGroupNumber != "0")
                    {
                        // A range from a kindergarten group into numbered grades takes groups from
                        // the from group through 6 plus group 0, and grades 1 through the to
                        // value. For example, from group 2 to grade 5 gives groups 0 and 2 through
                        // 6 and grades 1 through 5.
                        SQLfilter = SQLfilter + "AND (((s.KindergartenGroup BETWEEN " + SqlNumber(fromGroupNumber) + " AND " + 6 + " " + "AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0))" + " OR (s.Grade BETWEEN 1 AND " + SqlNumber(gradeTo) + ")) ";
                    }
                    else
                    {
                        // A from group of 0 keeps only group 0 among the kindergarten students.
                        SQLfilter = SQLfilter + "AND ((s.KindergartenGroup = " + SqlNumber(fromGroupNumber) + " " + "AND s.Grade = 0)" + " OR (s.Grade BETWEEN 1 AND " + SqlNumber(gradeTo) + ")) ";
                    }

                    useGroups = true;
                }
                else
                {
                    // When neither end is a kindergarten value, a plain grade BETWEEN is used.
                    SQLfilter = SQLfilter + "AND s.Grade BETWEEN " + SqlNumber(gradeFrom) + " AND " + SqlNumber(gradeTo) + " ";

                    useGroups = false;
                }
                if (useGroups)
                {
                    // FIND_IN_SET on '1,2,3,4,5,6,0' sorts groups 1 to 6 first and group 0 last.
                    // Grade is sorted first, so all kindergarten rows stay together.
                    OrderBy = "ORDER BY s.Grade, FIND_IN_SET(s.KindergartenGroup, '1,2,3,4,5,6,0'), REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, a.DayNumber;";
                }
                else
                {
                    OrderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, a.DayNumber;";
                }
                ph_student_output.Visible = true;
                ph_advisor_output.Visible = false;
                useStudentRepeater = true;
                return;

            case "A"://Advisor  ---------------------------------
                // Homeroom range; useStudentRepeater false selects the advisor repeater layout in
                // btn_search_Click.
                SQLfilter = "AND s.Homeroom BETWEEN " + SqlNumber(advisorFrom) + " AND " + SqlNumber(advisorTo) + " ";
                OrderBy = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, a.DayNumber;";

                ph_student_output.Visible = false;
                ph_advisor_output.Visible = true;
                useStudentRepeater = false;
                return;
        }
    }

    /// <summary>
    /// Runs the on-screen report. It reads the school-day range, gets the filter, and queries
    /// students, attendance codes and contacts through one connection. It computes membership
    /// totals from unmodified copies, cleans the attendance table for display and binds either the
    /// student or the advisor repeater through a DataSet related on StuRefNum. Last, it enables
    /// printing when students were found and copies the day texts into the labels of both layouts.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        var str_student = "Students";
        var str_attendance = "Attendance";
        var str_teacher = "SysInfo_Teachers";
        var str_contact = "Contacts";
        var str_stu_contact = "StuContactRef";
        var str_daynames = "DayNames";
        var str_phones = "ContactsPhones";
        var str_kindergartengroups = "static_kindergartengroups";
        var str_SysInfo_AdminInfo = "SysInfo_AdminInfo";

        string tablename_student = SqlTableDefinitions.GetAYearTablename(str_student);
        string tablename_attendance = SqlTableDefinitions.GetAYearTablename(str_attendance);
        string tablename_teacher = SqlTableDefinitions.GetAYearTablename(str_teacher);
        string tablename_contact = str_contact;
        string tablename_stu_contact = str_stu_contact;
        string tablename_daynames = SqlTableDefinitions.GetAYearTablename(str_daynames);
        string tablename_phones = str_phones;
        string tablename_admin_info = SqlTableDefinitions.GetYearAndBuildingNumTablename(str_SysInfo_AdminInfo, 0);
        string tablename_kinder = str_kindergartengroups;

        string sql = "SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + tablename_admin_info + ";";

        DataTable dt_admin = DataAccess.RunSqlQuerywithDataTable(sql);

        // Same admin row as in export; Rows[0] requires at least one row.
        int FirstSchoolDayNumber = Convert.ToInt32(dt_admin.Rows[0]["FirstSchoolDayNumber"]);
        int LastSchoolDayNumber = Convert.ToInt32(dt_admin.Rows[0]["LastSchoolDayNumber"]);
        int BuildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        // The building list is used only by the special-days cleanup below.
        DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(currentSQLYear, conn);

        string daysFrom = lbox_days_from.SelectedValue;
        string daysTo = lbox_days_to.SelectedValue;

        string advisorFrom = txt_advisor_from.Text;
        string advisorTo = txt_advisor_to.Text;

        string SQLorderBy;
        string SQLfilter;
        bool useStudentRepeater;

        getFilter(out SQLorderBy, out SQLfilter, out useStudentRepeater);

        string attendanceType = rbl_attendance.SelectedValue;

        // Returns one row per student. The LEFT JOIN keeps students with no attendance in range,
        // and DISTINCT collapses the repeated rows the join produces. GradeGroup is the
        // kindergarten description for grade 0, or else the grade padded to two digits (7 becomes
        // 07). Teacher falls back to the teacher number when the name is empty.
        string strStuSql =
          "SELECT DISTINCT " +
          "s.StuRefNum " +
          ", s.StudentID " +
          ", s.FirstName " +
          ", s.LastName " +
          ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
          ", DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS DateOfBirth " +
          ", s.Grade " +
          ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName " +
          ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
          ", CAST(IFNULL(t.TeacherNumber, 0) AS UNSIGNED INTEGER) AS TeacherNumber " +
          ", (CASE WHEN t.Teacher = '' THEN CAST(t.TeacherNumber AS CHAR) ELSE t.Teacher END) AS Teacher " +
          ", (CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE LPAD(s.Grade, 2, '0') END) AS GradeGroup " +
          "FROM " + tablename_student + " s " +
          "LEFT JOIN " + tablename_attendance + " a ON s.StuRefNum = a.StuRefNum " +
          "AND a.DayNumber BETWEEN " + SqlNumber(daysFrom) + " AND " + SqlNumber(daysTo) + " ";

        // This condition goes inside the LEFT JOIN's ON clause, so for summer it narrows which
        // attendance rows join but drops no student.
        if (attendanceType == "SSA")
        {
            strStuSql = strStuSql + "AND (a.DayNumber < " + FirstSchoolDayNumber.ToString() + " OR a.DayNumber > " + LastSchoolDayNumber.ToString() + ") ";
        }

        strStuSql = strStuSql +
          "LEFT JOIN " + tablename_kinder + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
          "LEFT JOIN " + tablename_teacher + " t ON s.HomeRoom = t.TeacherNumber " +
          "WHERE s.LastName <> '' " +
          "AND s.FirstName <> '' " +
          "AND s.DbBuildingNumber = " + BuildingNum.ToString() + " ";

        if (attendanceType == "A")
        {
            strStuSql = strStuSql + "AND s.IncludeInAttendance = 1 ";
        }
        else
        {
            strStuSql = strStuSql + "AND s.IncludeInAttendanceSummer = 1 ";
        }

        strStuSql = strStuSql +
          "AND s.Grade <> 98 " +
          SQLfilter +
          SQLorderBy;

        DataTable dt_stu = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strStuSql, conn);

        // Returns attendance rows with null codes turned into 0 and with their descriptions. The
        // WHERE test on AMcode and PMcode uses the raw columns, so students with no joined
        // attendance fail it, and so do days coded 0 in both halves. Day is the first three
        // letters of the weekday name followed by mm/dd/yyyy. GradeGroup, KindergartenGroup and
        // DayNumber are the columns LoadMembershipFooter filters on.
        string strAttSql =
          "SELECT DISTINCT s.StuRefNum " +
          ", CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y')) AS Day " +
          ", (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode " +
          ", x1.AmPmDescription AS AM_code_desc " +
          ", (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode " +
          ", x2.AmPmDescription AS PM_code_desc " +
          ", s.Homeroom " +
          ", s.Grade " +
          ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
          ", s.DbBuildingNumber " +
          ", a.DayNumber " +
          ", (CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE LPAD(s.Grade, 2, '0') END) AS GradeGroup " +
          "FROM " + tablename_student + " s " +
          "LEFT JOIN " + tablename_attendance + " a ON s.StuRefNum = a.StuRefNum " +
          "AND a.DayNumber BETWEEN " + SqlNumber(daysFrom) + " AND " + SqlNumber(daysTo) + " ";
        if (attendanceType == "SSA")
        {
            strAttSql = strAttSql + "AND (a.DayNumber < " + FirstSchoolDayNumber.ToString() + " OR a.DayNumber > " + LastSchoolDayNumber.ToString() + ") ";
        }
        strAttSql = strAttSql +
          "LEFT JOIN " + tablename_daynames + " d ON a.DayNumber = d.DayNumber " +
          "LEFT JOIN " + xref_AttendanceAmPmCodes_table + " x1 ON a.AmCode = x1.AmPmCode " +
          "LEFT JOIN " + xref_AttendanceAmPmCodes_table + " x2 ON a.PmCode = x2.AmPmCode " +
          "LEFT JOIN " + tablename_kinder + " kg ON s.KindergartenGroup = kg.KindergartenGroupType " +
          "WHERE s.LastName <> '' " +
          "AND s.FirstName <> '' " +
          "AND s.DbBuildingNumber = " + BuildingNum.ToString() + " ";
        if (attendanceType == "A")
        {
            strAttSql = strAttSql + "AND s.IncludeInAttendance = 1 ";
        }
        else
        {
            strAttSql = strAttSql + "AND s.IncludeInAttendanceSummer = 1 ";
        }
        strAttSql = strAttSql +
          "AND s.Grade <> 98 " +
          "AND (a.AMcode <> 0 OR a.PMcode <> 0) " +
          SQLfilter +
          SQLorderBy;

        DataTable dt_stu_att = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strAttSql, conn);

        // Copies are taken before the two cleanup steps, so LoadMembershipFooter still sees code 5
        // rows, which end a membership span, while the display table loses them. The student copy
        // becomes the parent table; dt_stu itself is used only for the row count below.
        DataTable dt_student = dt_stu.Copy();
        DataTable dt_attendance = dt_stu_att.Copy();
        DataTable dt_membership_overview = LoadMembershipFooter(dt_student, dt_attendance, daysFrom, daysTo);
        // Each cleanup reports whether it deleted rows, and AcceptChanges then removes the rows
        // marked deleted before binding.
        if (Attendance_thread_safe.RemoveNonPresentRecordsDueToSpecialDaysCalendar(ref dt_stu_att, (short)1, conn, dt_buildings, currentSQLYear))
        {
            dt_stu_att.AcceptChanges();
        }
        if (RemoveNonmemberRecordsAndPresentText(ref dt_stu_att))
        {
            dt_stu_att.AcceptChanges();
        }

        // Same contact query as in export, except that the phone column is named HomePhone. No
        // ORDER BY is appended, because SQLorderBy refers to alias a, which this query does not
        // join.
        string strConSql = "SELECT s.StuRefNum " +
        ", c.FamRefNum " +
        ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
        ", c.Address " +
        ", c.Address2 " +
        ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip " +
        ", cph.Number AS 'HomePhone' " +
        "FROM " + tablename_contact + " c " +
        "JOIN " + tablename_stu_contact + " sc ON c.FamRefNum = sc.FamRefNum " +
        "JOIN " + tablename_student + " s ON sc.StuRefNum = s.StuRefNum " +
        "LEFT JOIN " + tablename_phones + " cph ON cph.FamRefNum = sc.FamRefNum AND cph.id=(SELECT id FROM " + tablename_phones + " WHERE famrefnum=c.famrefnum ORDER BY `Rank`,id LIMIT 1)" +
        "WHERE s.LastName <> '' " +
        "AND s.FirstName <> '' " +
        "AND s.DbBuildingNumber = " + BuildingNum.ToString() + " ";

        if (attendanceType == "A")
        {
            strConSql = strConSql + "AND s.IncludeInAttendance = 1 ";
        }
        else
        {
            strConSql = strConSql + "AND s.IncludeInAttendanceSummer = 1 ";
        }

        strConSql = strConSql +
        "AND s.Grade <> 98 " +
        "AND sc.IsIncludeInReports = 1 " +
        "AND sc.RecordType = 1 " +
        SQLfilter;

        DataTable dt_stu_cons = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strConSql, conn);

        // Student mode adds the membership table as a fourth child. Each relation is built on
        // StuRefNum and creates constraints, and all child queries apply the same student
        // conditions and SQLfilter as the parent query. The relation names must match the ones
        // used in the ItemDataBound handlers.
        if (useStudentRepeater)
        {
            System.Data.DataSet dataSet_data = new System.Data.DataSet();
            dataSet_data.Tables.Add(dt_student);

            dataSet_data.Tables[0].TableName = "Student";
            dataSet_data.Tables.Add(dt_stu_cons);

            dataSet_data.Tables[1].TableName = "Contact";
            dataSet_data.Tables.Add(dt_stu_att);

            dataSet_data.Tables[2].TableName = "Attendance";
            dataSet_data.Tables.Add(dt_membership_overview);

            dataSet_data.Tables[3].TableName = "MembershipOverview";
            System.Data.DataRelation dataRelation_stu_input_data_node_stu_id = new System.Data.DataRelation("StuRefNum1", dataSet_data.Tables[0].Columns["StuRefNum"], dataSet_data.Tables[1].Columns["StuRefNum"]);
            System.Data.DataRelation dataRelation_No = new System.Data.DataRelation("StuRefNum2", dataSet_data.Tables[0].Columns["StuRefNum"], dataSet_data.Tables[2].Columns["StuRefNum"]);
            System.Data.DataRelation dataRelation_membership = new System.Data.DataRelation("membership_student", dataSet_data.Tables[0].Columns["StuRefNum"], dataSet_data.Tables[3].Columns["StuRefNum"]);
            dataSet_data.Relations.Add(dataRelation_stu_input_data_node_stu_id);
            dataSet_data.Relations.Add(dataRelation_No);
            dataSet_data.Relations.Add(dataRelation_membership);
            // Binding the parent view raises ItemDataBound for each student, and that handler
            // binds the child repeaters.
            rpt_student_parent.DataSource = dataSet_data.Tables[0].DefaultView;
            rpt_student_parent.DataBind();
        }
        else
        {
            System.Data.DataSet dataSet_data = new System.Data.DataSet();
            dataSet_data.Tables.Add(dt_student);

            dataSet_data.Tables[0].TableName = "Student";
            dataSet_data.Tables.Add(dt_stu_cons);

            dataSet_data.Tables[1].TableName = "Contact";
            dataSet_data.Tables.Add(dt_stu_att);

            dataSet_data.Tables[2].TableName = "Attendance";
            System.Data.DataRelation dataRelation_stu_input_data_node_stu_id = new System.Data.DataRelation("StuRefNum1", dataSet_data.Tables[0].Columns["StuRefNum"], dataSet_data.Tables[1].Columns["StuRefNum"]);
            System.Data.DataRelation dataRelation_No = new System.Data.DataRelation("StuRefNum2", dataSet_data.Tables[0].Columns["StuRefNum"], dataSet_data.Tables[2].Columns["StuRefNum"]);
            dataSet_data.Relations.Add(dataRelation_stu_input_data_node_stu_id);
            dataSet_data.Relations.Add(dataRelation_No);
            rpt_advisor_students_child.DataSource = dataSet_data.Tables[0].DefaultView;
            rpt_advisor_students_child.DataBind();
        }
        // Print is enabled only when the student query returned rows.
        if (dt_stu.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        lbl_day_from_s.Text = lbox_days_from.SelectedItem.Text;
        lbl_day_to_s.Text = lbox_days_to.SelectedItem.Text;
        lbl_day_from_a.Text = lbox_days_from.SelectedItem.Text;
        lbl_day_to_a.Text = lbox_days_to.SelectedItem.Text;
        update_panel_data.Update();
    }

    /// <summary>
    /// Marks for deletion each row with code 5 in either half. Otherwise it blanks the AM
    /// description when the AM code is 0, or else the PM description when the PM code is 0; only
    /// the first matching case applies to a row. The caller commits the deletions with
    /// AcceptChanges when this returns true.
    /// </summary>
    protected bool RemoveNonmemberRecordsAndPresentText(ref DataTable dt_attendance)
    {
        short AmCode, PmCode;
        bool isDeleted = false;

        for (short iCtr = 0; iCtr < dt_attendance.Rows.Count; iCtr++)
        {
            DataRow dr_att_cd = dt_attendance.Rows[iCtr];
            AmCode = Convert.ToInt16(dr_att_cd["AmCode"]);
            PmCode = Convert.ToInt16(dr_att_cd["PmCode"]);

            if (AmCode == 5 || PmCode == 5)
            {
                dt_attendance.Rows[iCtr].Delete();
                isDeleted = true;
            }
            else if (AmCode == 0)
            {
                dt_attendance.Rows[iCtr]["AM_code_desc"] = "";
            }
            else if (PmCode == 0)
            {
                dt_attendance.Rows[iCtr]["PM_code_desc"] = "";
            }
        }
        return isDeleted;
    }

    /// <summary>
    /// Binds the contact and attendance repeaters inside each advisor-layout student item to that
    /// student's child rows through the StuRefNum1 and StuRefNum2 relations. Header and footer
    /// items carry no data row, so they are skipped.
    /// </summary>
    protected void rpt_advisor_students_child_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        //Execute the following logic for Items and Alternating Items.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_advisor_contact_child = (Repeater)e.Item.FindControl("rpt_advisor_contact_child");
            rpt_advisor_contact_child.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            rpt_advisor_contact_child.DataBind();

            Repeater attendance_child_repeater = (Repeater)e.Item.FindControl("rpt_advisor_attendance_child");
            attendance_child_repeater.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");
            attendance_child_repeater.DataBind();
        }
    }

    /// <summary>
    /// For each student, walks every day from day_from to day_to and sums half-day counts into
    /// membership rows, one per span of enrollment. A span opens on the first counted day. It
    /// closes when a code 5 row appears, ending at the last counted day, or at the end of the
    /// range, ending at day_to. Attendance rows are matched on student, day and GradeGroup.
    /// </summary>
    protected DataTable LoadMembershipFooter(DataTable dt_students, DataTable dt_attendance, string day_from, string day_to)
    {
        int BuildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        string attendanceType = rbl_attendance.SelectedValue;

        string tablename_days = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", currentSQLYear);
        string tablename_admin_info = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", currentSQLYear, 0);

        string strSql = "SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + tablename_admin_info + ";";

        DataTable dt_admin = DataAccess.RunSqlQuerywithDataTable(strSql);

        int FirstSchoolDayNumber = Convert.ToInt32(dt_admin.Rows[0]["FirstSchoolDayNumber"]);
        int LastSchoolDayNumber = Convert.ToInt32(dt_admin.Rows[0]["LastSchoolDayNumber"]);

        // Selects the school days for the attendance type: the regular range inclusive for A, and
        // days outside it for summer. The start and end dates come from DayDate here.
        string strSql2 = "SELECT DayNumber " +
        ", DayDate " +
        ", AttCode " +
        "FROM " + tablename_days + " ";
        if (attendanceType == "A")
        {
            strSql2 = strSql2 + "WHERE (DayNumber >= " + FirstSchoolDayNumber.ToString() + " AND DayNumber <= " + LastSchoolDayNumber.ToString() + ") ";
        }
        else
        {
            strSql2 = strSql2 + "WHERE (DayNumber < " + FirstSchoolDayNumber.ToString() + " OR DayNumber > " + LastSchoolDayNumber.ToString() + ") ";
        }

        strSql2 = strSql2 + "ORDER BY DayNumber ASC;";

        DataTable dt_schooldays = DataAccess.RunSqlQuerywithDataTable(strSql2);

        DataColumn dc;
        DataTable dtMain = new DataTable();

        // define dt_membership_overview data table ***********************************
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int64");
        dc.DefaultValue = null;
        dc.ColumnName = "StuRefNum";
        dc.Caption = "StuRefNum";
        dtMain.Columns.Add(dc);

        // The count columns are strings because Days_Absent and Days_Tardy hold formatted text
        // such as "1.5 (1 Ex, 0.5 Un)".
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Days_Absent";
        dc.Caption = "Days Absent";
        dtMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Days_Present";
        dc.Caption = "Days Present";
        dtMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Days_Enrolled";
        dc.Caption = "Days Enrolled";
        dtMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Days_Tardy";
        dc.Caption = "Days Tardy";
        dtMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Start_Date";
        dc.Caption = "Start Date";
        dtMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "End_Date";
        dc.Caption = "End Date";
        dtMain.Columns.Add(dc);

        DataRow[] arrParentette;
        DataRow dr;
        Int64 StuRefNum;

        short AmCode;
        short PmCode;
        short count_rows = 0;
        short asbsent = 0;
        short opendat = 0;
        Int16 tempo_end = 0;
        // Day numbers come from the list values, which Convert.ToInt16 requires to be numeric and
        // at most 32767.
        Int16 fil_daynum_start = Convert.ToInt16(day_from);
        Int16 fil_daynum_end = Convert.ToInt16(day_to);
        double exabsents;
        double unabsents;
        double exlats;
        double unlats;
        double absent = 0;
        bool stu_attnd;
        bool was_spec = false;

        // Special-day data is read once and reused for every student and day lookup.
        DataTable[] ttarr_info = Attendance.InMemInit_ReadAllSpecialAtt();

        for (short stu_no = 0; stu_no < dt_students.Rows.Count; ++stu_no)
        {
            StuRefNum = Convert.ToInt64(dt_students.Rows[stu_no]["StuRefNum"]);
            stu_attnd = false;
            count_rows = 0;
            absent = unabsents = unlats = exlats = exabsents = 0;
            for (short daynum = fil_daynum_start; daynum <= fil_daynum_end; ++daynum)
            {
                DataRow[] drarr = dt_schooldays.Select("DayNumber = " + daynum.ToString());
                if (drarr.Length == 0) { continue; }
                // Days missing from the school-day table, and days with AttCode 3, are not counted
                // at all.
                if (Convert.ToInt16(drarr[0]["AttCode"]) == 3) { continue; }

                short grade = Convert.ToInt16(dt_students.Rows[stu_no]["Grade"]);
                Int16 kg = Convert.ToInt16(dt_students.Rows[stu_no]["KindergartenGroup"]);
                // def_schooldat decides which halves count: 1 and 3 skip the AM half, 2 and 3 skip
                // the PM half, and any other value counts both.
                short def_schooldat = RalraTo.Attendance.InMemGet_OneSpecialAttDayValue(grade, kg, daynum, ttarr_info);

                string gg = dt_students.Rows[stu_no]["GradeGroup"].ToString();
                // The GradeGroup condition uses the student row's own value, so only attendance
                // rows with the same grade grouping match.
                arrParentette = dt_attendance.Select("StuRefNum = " + StuRefNum.ToString() + " AND DayNumber = " + daynum.ToString() + " AND GradeGroup = '" + gg + "'");

                // A day with no attendance row opens a span if none is open, then adds to the
                // total written as Days_Present. An ordinary day adds 0.5 + 0.5 = 1, and a value-2
                // day adds only 0.5.
                if (arrParentette.Length == 0)
                {
                    if (!stu_attnd)
                    {
                        count_rows = 0;
                        absent = unabsents = unlats = exlats = exabsents = 0;
                        stu_attnd = true; opendat = daynum;
                    }

                    switch (def_schooldat)
                    {
                        // float / hardship day
                        case 1: break;
                        // extended day
                        case 3: break;
                        default: absent = absent + 0.5; break;
                    }
                    // Add half day for PM if schooldate is all day
                    if (def_schooldat != 2 && def_schooldat != 3) { absent = absent + 0.5; }

                    count_rows++; asbsent = daynum;
                }
                else if (arrParentette.Length == 1)
                {
                    // With one row, each counted half is tallied by its code. Code 0 adds 0.5 to
                    // the Days_Present total, 1 adds 0.5 to unlats, and 2 adds 0.5 to exabsents.
                    // Code 3 adds 1 to exlats and 0.5 to the Days_Present total, and 4 adds 1 to
                    // unabsents and 0.5 to that total. Other codes add nothing.
                    AmCode = Convert.ToInt16(arrParentette[0]["AmCode"]);
                    PmCode = Convert.ToInt16(arrParentette[0]["PmCode"]);

                    if (stu_attnd)
                    {
                        // A code 5 in either half while a span is open ends the span without
                        // counting the day; the block after the branch writes the span's row.
                        if (AmCode == 5 || PmCode == 5)
                        {
                            was_spec = true;
                            stu_attnd = false;
                        }
                        else
                        {
                            switch (def_schooldat)
                            {
                                // float / hardship day
                                case 1: break;
                                // extended day
                                case 3: break;
                                default:
                                    if (AmCode == 0) { absent = absent + 0.5; }
                                    else if (AmCode == 1) { unlats = unlats + 0.5; }
                                    else if (AmCode == 2) { exabsents = exabsents + 0.5; }
                                    else if (AmCode == 3) { exlats += 1; absent = absent + 0.5; }
                                    else if (AmCode == 4) { unabsents += 1; absent = absent + 0.5; }
                                    break;
                            }

                            // Add half day for PM if schooldate is all day
                            if (def_schooldat != 2 && def_schooldat != 3)
                            {
                                if (PmCode == 0) { absent = absent + 0.5; }
                                else if (PmCode == 1) { unlats = unlats + 0.5; }
                                else if (PmCode == 2) { exabsents = exabsents + 0.5; }
                                else if (PmCode == 3) { exlats += 1; absent = absent + 0.5; }
                                else if (PmCode == 4) { unabsents += 1; absent = absent + 0.5; }
                            }
                            count_rows++; asbsent = daynum;
                        }
                    }
                    else
                    {
                        // With no open span, a row without code 5 opens a new span on this day
                        // with fresh totals. A code 5 row outside a span is ignored.
                        if (AmCode != 5 && PmCode != 5)
                        {
                            count_rows = 0;
                            absent = unabsents = unlats = exlats = exabsents = 0;
                            was_spec = false;
                            stu_attnd = true; opendat = daynum;

                            switch (def_schooldat)
                            {
                                // float / hardship day
                                case 1: break;
                                // extended day
                                case 3: break;
                                default:
                                    if (AmCode == 0) { absent = absent + 0.5; }
                                    else if (AmCode == 1) { unlats = unlats + 0.5; }
                                    else if (AmCode == 2) { exabsents = exabsents + 0.5; }
                                    else if (AmCode == 3) { exlats += 1; absent = absent + 0.5; }
                                    else if (AmCode == 4) { unabsents += 1; absent = absent + 0.5; }
                                    break;
                            }
                            if (def_schooldat != 2 && def_schooldat != 3)
                            {
                                if (PmCode == 0) { absent = absent + 0.5; }
                                else if (PmCode == 1) { unlats = unlats + 0.5; }
                                else if (PmCode == 2) { exabsents = exabsents + 0.5; }
                                else if (PmCode == 3) { exlats += 1; absent = absent + 0.5; }
                                else if (PmCode == 4) { unabsents += 1; absent = absent + 0.5; }
                            }
                            count_rows++; asbsent = daynum;
                        }
                    }
                }
                else
                {
                    // When more than one attendance row matches the same student, day and grade
                    // group, that day adds nothing.
                    SqlGenericFunctions.PromptProgrammer("Too many records found HERE.");
                }

                // Writes the closed span and resets the totals so the next span starts from zero.
                // Days_Enrolled is the Days_Present total plus unlats plus exabsents. For example,
                // 8 plain days, one day with AM 1 and PM 1, and one value-2 day with AM 2 give 8,
                // 1 and 0.5, so Days_Enrolled is 9.5.
                if (was_spec)
                {
                    string start_date_record = Convert.ToString(dt_schooldays.Select("DayNumber = " + opendat.ToString())[0]["DayDate"].ToString());
                    string end_date_record = Convert.ToString(dt_schooldays.Select("DayNumber = " + asbsent.ToString())[0]["DayDate"].ToString());

                    double enrolled = (absent + unlats + exabsents);
                    dr = dtMain.NewRow();
                    dr["StuRefNum"] = StuRefNum;
                    dr["Days_Absent"] = (unlats + exabsents).ToString() + " (" + unlats.ToString() + " Ex, " + exabsents.ToString() + " Un)";
                    dr["Days_Present"] = absent;
                    dr["Days_Enrolled"] = enrolled;
                    dr["Days_Tardy"] = (exlats + unabsents).ToString() + " (" + exlats.ToString() + " Ex, " + unabsents.ToString() + " Un)";
                    dr["Start_Date"] = start_date_record;
                    dr["End_Date"] = end_date_record;
                    dtMain.Rows.Add(dr);
                    count_rows++;
                    count_rows = 0; exabsents = unlats = unabsents = exlats = absent = 0;

                    was_spec = false;
                }
            }

            // A span still open at the end of the range is written with End_Date taken from
            // day_to. Both day_to and the opening day must therefore be in the school-day table.
            if (count_rows > 0)
            {
                tempo_end = fil_daynum_end;
                string start_date_record = Convert.ToString(dt_schooldays.Select("DayNumber = " + opendat.ToString())[0]["DayDate"].ToString());
                string end_date_record = Convert.ToString(dt_schooldays.Select("DayNumber = " + tempo_end.ToString())[0]["DayDate"].ToString());

                double enrolled = (absent + unlats + exabsents);
                dr = dtMain.NewRow();
                dr["StuRefNum"] = StuRefNum;
                dr["Days_Absent"] = (unlats + exabsents).ToString() + " (" + unlats.ToString() + " Ex, " + exabsents.ToString() + " Un)";
                dr["Days_Present"] = absent;
                dr["Days_Enrolled"] = enrolled;
                dr["Days_Tardy"] = (exlats + unabsents).ToString() + " (" + exlats.ToString() + " Ex, " + unabsents.ToString() + " Un)";
                dr["Start_Date"] = start_date_record;
                dr["End_Date"] = end_date_record;
                dtMain.Rows.Add(dr);
                count_rows++;
            }
        }

        return dtMain;
    }
    /// <summary>
    /// Student-layout version of the child binding. It also binds the membership rows through the
    /// membership_student relation, which exists only when useStudentRepeater was true.
    /// </summary>
    protected void rpt_student_parent_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        //Execute the following logic for Items and Alternating Items.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_membership_overview = (Repeater)e.Item.FindControl("rpt_membership_overview");
            rpt_membership_overview.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("membership_student");
            rpt_membership_overview.DataBind();

            Repeater rpt_stu_c_child = (Repeater)e.Item.FindControl("rpt_contact_child");
            rpt_stu_c_child.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            rpt_stu_c_child.DataBind();

            Repeater rpt_stu_a_child = (Repeater)e.Item.FindControl("rpt_attendance_child");
            rpt_stu_a_child.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");
            rpt_stu_a_child.DataBind();
        }
    }

    /// <summary>
    /// The footer binds after all items, so a count below one at that point means the student had
    /// no attendance rows, and the no-data label is shown.
    /// </summary>
    protected void rpt_attendance_child_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_att_s = (Label)e.Item.FindControl("lbl_no_data_s");
                lbl_no_att_s.Visible = true;
            }
        }
    }

    /// <summary>
    /// Same empty check for the attendance repeater of the advisor layout.
    /// </summary>
    protected void rpt_advisor_attendance_child_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_att_a = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_att_a.Visible = true;
            }
        }
    }

    /// <summary>
    /// Compares the argument, as an integer, with the last index of the view bound to the student
    /// repeater. Every index except the last gets a page-break paragraph, so with three students
    /// indexes 0 and 1 get one and index 2 gets an empty string.
    /// </summary>
    public string InsertPageBreakIfNotLastPage(object o)
    {
        System.Data.DataView dataView = (System.Data.DataView)rpt_student_parent.DataSource;
        if (Convert.ToInt32(o) != dataView.Count - 1)
        {
            return "<p style='page-break-after: always'>&nbsp;</p>";
        }
        return "";
    }

    /// <summary>
    /// Fixed flags are passed along, and limit and expression are forwarded unchanged to the
    /// student name lookup.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression)
    {
        bool listStuActive = true;
        bool ByFirstLast = true;
        bool NoStuHr = true;
        return NorleTro.Student.LoadStudentNamesBuilding(listStuActive, limit, expression, ByFirstLast, NoStuHr);
    }

    /// <summary>
    /// Load-on-demand handler for the student combo box. It asks for at most 150 names matching the
    /// typed text after StringCleaner, and binds FullName as text and StudentID as value.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT ";
        var tempo_endlimit = (short)150;
        DataTable dt = LoadStudents(limit + tempo_endlimit.ToString(), GalmeNia.Common_thread_safe.StringCleaner(e.Text));
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// Adds the chosen student to the picked list that getFilter reads in random mode; a student
    /// picked twice is added twice. The combo box is cleared and refocused for the next pick.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string studentID = wc_students.SelectedValue;
        if (studentID != "")
        {
            ListItem li = new ListItem();
            li.Value = studentID;
            li.Text = wc_students.Text;
            lbox_student_sub.Items.Add(li);
            lbox_student_sub.DataBind();
        }
        wc_students.Text = "";
        wc_students.Focus();
    }

    /// <summary>
    /// Changing the attendance type invalidates the day lists, so the buttons and outputs are
    /// turned off. LoadDays rebinds the days and re-enables search and export only when days exist;
    /// print stays off until the next search.
    /// </summary>
    protected void rbl_attendance_SelectedIndexChanged(object sender, EventArgs e)
    {
        btn_export.Enabled = false;
        btn_print.Enabled = false;
        btn_search.Enabled = false;
        ph_advisor.Visible = false;
        ph_advisor_output.Visible = false;
        ph_student_output.Visible = false;
        update_panel_data.Update();
        LoadDays();
    }
}
