/*
 * Lists students whose absence or tardy totals over a chosen day range pass a threshold, and
 * exports that list with primary-contact details as a CSV. Page_Load fills the day, grade and
 * compare controls once, and the attendance-period radio list then picks regular or summer school
 * data for both days and queries. A search runs Search for one building or districtSearch for the
 * district. Each builds MySQL queries from the form, hands per-day rows and a zeroed student list
 * to Attendance_thread_safe.CalcAttendance, can add a longest-streak count, then filters and sorts
 * with DataTable.Select. The export reruns Search, adds contact columns and passes the table on
 * through Session keys.
 */
using System;
using System.Web;
using System.Web.UI;
using TelmeLio;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.Data;
using RalraTo;
using PrireTia;
using GalmeNia;

public partial class absent_tardy_check : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request. The setup inside the IsPostBack check happens once per visit, while
    /// the export registration and LoadFilters run on every load, postbacks included.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registers the export button for a full postback even though it sits among UpdatePanel
        // content, because an asynchronous partial postback cannot carry the CSV response that
        // btn_export_Click produces. ScriptManager registrations are not kept between requests, so
        // this must run on every load, not only the first.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl((Control)btn_export);

        // First time page is loaded
        if (!Page.IsPostBack)
        {
            pnl_notindistrict.Visible = true;

            CurrentUserSettings.GetCurrentUserPriv(1);

            // Check to see if we are viewing a summerschool credit attendance building.
            string _local_building_num = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
            // The Session value currentSQLYear must be set before this page is used; calling
            // ToString on a missing Session key throws NullReferenceException.
            string _local_year = HttpContext.Current.Session["currentSQLYear"].ToString();

            MySqlConnection _local_conn = new MySqlConnection(DataAccess.ConnectionString());
            // The summer choice is only made visible when the helper reports this building and
            // year as a summer school attendance building; otherwise the placeholder holding it
            // stays hidden.
            if (Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(_local_conn, _local_building_num, _local_year))
            {
                ph_attendance_summer.Visible = true; // display option to select this year's regular or summer school ADM data
            }
            else
            {
                ph_attendance_summer.Visible = false;
            }

            // These values are what the rest of the page tests: Search and districtSearch build a
            // >= filter for 0 and a <= filter for anything else, and btn_export_Click writes GTE
            // or LTE into the file name the same way.
            ddl_compare.Items.Add(new ListItem(">=", "0"));
            ddl_compare.Items.Add(new ListItem("<=", "1"));
            // Client-side handlers are attached once, on the first load; WebControl attributes are
            // kept in view state, so they do not need to be added again on postback.
            lbox_days_from.Attributes.Add("onchange", "return ListBoxFromChangeTo();");

            rbl_absent_tardy.Attributes.Add("onclick", "return RadioButtonChanges();");
            rbl_excused_unexcused.Attributes.Add("onclick", "return RadioButtonChanges();");

            // LoadDays must run before any search or export, because both read the SelectedValue
            // of the two day lists and convert it to an int. LoadGrades likewise sets the default
            // grade range, from the first grade to the last.
            LoadDays();
            LoadGrades();
            // The results header stays hidden until btn_search_Click shows it.
            ph_header.Visible = false;
        }
        // Runs on every load, so a postback from either radio list refreshes the compare wording
        // even when no search is made.
        LoadFilters();
    }

    /// <summary>
    /// Rebuilds both day lists, which also resets the selected range to the defaults that LoadDays
    /// chooses.
    /// </summary>
    protected void txt_day_OnTextChanged(object sender, EventArgs e)
    {
        LoadDays();
    }

    /// <summary>
    /// Maps the two radio selections to the wording shown beside the compare box; for example, T
    /// with U gives unexcused tardies. Any pair not listed leaves the previous text in place. The
    /// closing Update pushes the new text to the browser during a partial postback of the search
    /// panel.
    /// </summary>
    protected void LoadFilters()
    {
        string _local_absent_tardy = rbl_absent_tardy.SelectedValue;
        string _local_excused_unexcused = rbl_excused_unexcused.SelectedValue;

        if (_local_absent_tardy == "A" && _local_excused_unexcused == "E")
        {
            txt_compare_view.Text = "excused absences";
        }
        if (_local_absent_tardy == "A" && _local_excused_unexcused == "U")
        {
            txt_compare_view.Text = "unexcused absences";
        }
        if (_local_absent_tardy == "A" && _local_excused_unexcused == "B")
        {
            txt_compare_view.Text = "absences";
        }
        if (_local_absent_tardy == "T" && _local_excused_unexcused == "E")
        {
            txt_compare_view.Text = "excused tardies";
        }
        if (_local_absent_tardy == "T" && _local_excused_unexcused == "U")
        {
            txt_compare_view.Text = "unexcused tardies";
        }
        if (_local_absent_tardy == "T" && _local_excused_unexcused == "B")
        {
            txt_compare_view.Text = "tardies";
        }

        update_panel_search.Update();
    }

    /// <summary>
    /// Fills the from and to day lists for the current building and Session year. Regular day data
    /// is used when the attendance radio value is A; summer school days are used for any other
    /// value, an empty selection included. Search and export are enabled only when at least one day
    /// exists, so neither handler is offered with empty day lists.
    /// </summary>
    protected void LoadDays()
    {
        Int32 _local_building_num = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string _local_current_year = HttpContext.Current.Session["currentSQLYear"].ToString();
        string _local_attendance_period = rbl_attendance.SelectedValue;  // A = regular ADA   or   S = summer school   

        DataTable dt_days = new DataTable();

        if (_local_attendance_period == "A")
        {
            dt_days = PrireTia.Common.LoadDaysByBuilding(_local_building_num, _local_current_year);
        }
        else
        {
            dt_days = PrireTia.Common.LoadSummerSchoolDaysAllGradesByBuilding(_local_building_num, _local_current_year);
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

        lbox_days_from.Items.Clear();
        lbox_days_to.Items.Clear();

        // Both lists bind to the same table. A day's DayNumber is the value used in the SQL day
        // ranges, and its Day text is what the header labels and the export show.
        lbox_days_from.DataValueField = "DayNumber";
        lbox_days_from.DataTextField = "Day";
        lbox_days_from.DataSource = dt_days;
        lbox_days_from.DataBind();

        // Only selects when rows exist, since setting SelectedIndex to 0 on an empty list throws
        // ArgumentOutOfRangeException.
        if (dt_days.Rows.Count > 0)
        {
            // First item in dt
            lbox_days_from.SelectedIndex = 0;
        }

        lbox_days_to.DataValueField = "DayNumber";
        lbox_days_to.DataTextField = "Day";
        lbox_days_to.DataSource = dt_days;
        lbox_days_to.DataBind();

        if (_local_attendance_period == "A")
        {
            // Builds today's date as month/day/year without leading zeros and asks
            // FindClosestDayNumber for the matching day number. By default, a regular range
            // therefore ends at the day nearest today.
            string _local_date_sel = String.Concat(DateTime.Now.Date.Month.ToString(), "/", DateTime.Now.Date.Day.ToString(), "/", DateTime.Now.Date.Year.ToString());
            lbox_days_to.SelectedValue = PrireTia.Common.FindClosestDayNumber(_local_date_sel, false).ToString();

            // Falls back to the first day when the lookup leaves no selection.
            if (lbox_days_to.SelectedValue.Length == 0)
            {
                lbox_days_to.SelectedIndex = 0;
            }
        }
        else
        {
            // Summer ranges default to the whole list, from the first day to the last. The guard
            // skips an empty list.
            if (lbox_days_to.Items.Count > 0)
            {
                lbox_days_to.SelectedIndex = lbox_days_to.Items.Count - 1;
            }
        }
    }

    /// <summary>
    /// Loads grade choices from the building helper, or from getDistrictGrades when the user is
    /// logged in at district level. The range defaults to the first and last grade so that a fresh
    /// search covers every grade offered. Setting index 0 throws ArgumentOutOfRangeException if no
    /// grades load.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_grades;

        if (!Lic_Specs.LoggedIntoDistrict())
        {
            dt_grades = Attendance.LoadGradesAllBuilding();
        }
        else
        {
            dt_grades = getDistrictGrades();
        }

        // Values are GradeNumber strings. Search treats any value containing K as a kindergarten
        // group and uses its second character as the group number.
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

    /// <summary>
    /// Exports the building-level search result with each student's primary contact. It runs Search
    /// with the current form, collects the StuRefNum values for a single contact query, copies the
    /// first matching contact into new columns, renames and drops columns for the file, and leaves
    /// the table, name and delimiter in Session for PrireTia.Common.ExportFile_To_Text. Search is
    /// called even when the user is logged in at district level.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_contacts = "Contacts";
        string tablename_studentcontactref = "StuContactRef";

        btn_export.Text = "Create Export";

        // Build the filter details for the filename
        int day_low = Convert.ToInt32(lbox_days_from.SelectedValue);
        // Convert.ToInt32 throws FormatException on an empty SelectedValue. LoadDays avoids this
        // by disabling this button when no days load.
        int day_high = Convert.ToInt32(lbox_days_to.SelectedValue);

        // SelectedItem is null when a list has no selection, so these reads also rely on both day
        // lists having one.
        string day_low_name = lbox_days_from.SelectedItem.Text;
        string day_high_name = lbox_days_to.SelectedItem.Text;
        lbl_date_from_data.Text = day_low_name;
        lbl_date_to_data.Text = day_high_name;

        string grade_low = ddl_grade_from.SelectedValue;
        string grade_high = ddl_grade_to.SelectedValue;
        string absent_tardy = rbl_absent_tardy.SelectedValue;
        string excused_unexcused = rbl_excused_unexcused.SelectedValue;
        string compare = Convert.ToInt32(ddl_compare.SelectedValue) == 0 ? "GTE" : "LTE";
        double compare_value = Convert.ToDouble(txt_compare.Text);
        bool isSortGr = cb_sort.Checked;
        // These values only shape the file name; Search reads the same controls again itself. For
        // days 5 to 40, grades 1 to 3, A with U, >= and 3, the name becomes
        // AbsentTardyCheck_Day5to40_Gr1To3_AU_GTE3.csv.
        string filename_dtl = "_Day" + day_low + "to" + day_high + "_Gr" + grade_low + "To" + grade_high + "_" + absent_tardy + excused_unexcused + "_" + compare + compare_value;

        // Sets these two keys for PrireTia.Common.ExportFile_To_Text, which is called at the end.
        // The table and header row count are stored under two more keys just before that call.
        Session["ExportFileName"] = "AbsentTardyCheck" + filename_dtl + ".csv";
        Session["ExportFileDelimiter"] = ",";

        //Start exporting Absent/Tardy Details......

        //Right here, student view is limited to 32000 records. So to collect all records, main search is
        //used instead. May start to slow down on larger districts.
        string order_by;
        // This ordering only applies to the contact query. The exported rows keep the order Search
        // returns, because contacts are looked up per student rather than appended.
        if (isSortGr)
        {
            order_by = "ORDER BY s.Grade DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        else
        {
            order_by = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        DataTable dt_student_attendance;
        // Search also rebinds the grid to an empty table and rewrites the criteria labels, so
        // exporting clears any results shown on the page.
        Search(out dt_student_attendance);

        string stu_refnum;
        string in_clause = "";
        // Joins every StuRefNum with commas and trims the last comma; for example, 101, 102 and
        // 105 give 101,102,105 for the IN list.
        if (dt_student_attendance.Rows.Count > 0)
        {
            for (int i = 0; i < dt_student_attendance.Rows.Count; ++i)
            {
                stu_refnum = dt_student_attendance.Rows[i]["StuRefNum"].ToString();
                in_clause += stu_refnum + ",";
            }
            in_clause = in_clause.Remove((in_clause.Length - 1), 1);    // Remove the trailing delimiter
        }

        string and_clause = "";

        // Returns one row per student-contact pair. Only links with IsIncludeInReports = 1 and
        // RecordType = 1 are kept, and CSZ joins city, a comma, state, two spaces and zip.
        string sql = "SELECT s.StuRefNum ,"
                   + " c.FamRefNum ,"
                   + " c.LastName AS 'Fam Last Name' ,"
                   + " c.FirstName AS 'Fam First Name' ,"
                   + " c.Address ,"
                   + " c.Address2 ,"
                   + " CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CSZ"
                   + " FROM " + tablename_contacts + " c"
                   + " JOIN " + tablename_studentcontactref + " sc ON c.FamRefNum = sc.FamRefNum"
                   + " JOIN " + tablename_students + " s ON sc.StuRefNum = s.StuRefNum"
                   + " WHERE s.StuRefNum IN (" + in_clause + ")"
                   + " AND sc.IsIncludeInReports = 1"
                   + " AND sc.RecordType = 1 "
                   + and_clause
                   + order_by;

        //and RecordType=1 is for primary contacts, might need changing in the future.


        DataTable dt_contacts = DataAccess.RunSqlQuerywithDataTable(sql);
        DataTable dt_contacts2 = DataAccess.RunSqlQuerywithDataTable(sql);  // used to match contacts after sorting

        //Add new columns
        dt_student_attendance.Columns.Add("Fam Last Name");
        // The five new columns start empty and stay empty for students who have no matching
        // contact row.
        dt_student_attendance.Columns.Add("Fam First Name");
        dt_student_attendance.Columns.Add("Address");
        dt_student_attendance.Columns.Add("Address2");
        dt_student_attendance.Columns.Add("CSZ");

        for (int i = 0; i < dt_student_attendance.Rows.Count; i++)
        {
            // The filter compares StuRefNum as a number, as in StuRefNum = 101. When a student has
            // several qualifying contacts, only the first row returned by the contact query is
            // copied.
            string filter = "StuRefNum = " + dt_student_attendance.Rows[i]["StuRefNum"].ToString();     //match up ref numbers and fill in columns
            //Go through student attendance and make sure we aren't empty anywhere
            DataRow[] selectedContacts = dt_contacts.Select(filter);
            if (selectedContacts.Length > 0)
            {
                string famLastName = selectedContacts[0]["Fam Last Name"].ToString();
                string famFirstName = selectedContacts[0]["Fam First Name"].ToString();
                string addr = selectedContacts[0]["Address"].ToString();
                string addr2 = selectedContacts[0]["Address2"].ToString();
                string cszip = selectedContacts[0]["CSZ"].ToString();

                // Blank County, ResidentStatus and Transported values become 0, but only for
                // students who have a contact row; the others keep their blanks.
                if (dt_student_attendance.Rows[i]["County"].ToString().Length < 1)
                {
                    dt_student_attendance.Rows[i]["County"] = "0";
                }
                if (dt_student_attendance.Rows[i]["ResidentStatus"].ToString().Length < 1)
                {
                    dt_student_attendance.Rows[i]["ResidentStatus"] = "0";
                }
                if (dt_student_attendance.Rows[i]["Transported"].ToString().Length < 1)
                {
                    dt_student_attendance.Rows[i]["Transported"] = "0";
                }


                dt_student_attendance.Rows[i]["Fam Last Name"] = famLastName;
                dt_student_attendance.Rows[i]["Fam First Name"] = famFirstName;
                dt_student_attendance.Rows[i]["Address"] = addr;
                dt_student_attendance.Rows[i]["Address2"] = addr2;
                dt_student_attendance.Rows[i]["CSZ"] = cszip;
            }
        }

        //Had to remove constraints from the contacts table. Little odd that this needs to be done,
        //since we didn't actually use any of the data... what the heck?
        for (int i = 1; i <= dt_student_attendance.Constraints.Count; i++)
        {
            string constraintString = "Constraint" + i.ToString();
            dt_contacts2.Constraints.Remove(constraintString);
        }

        //Export as is
        dt_student_attendance.Columns["FullName"].ColumnName = "Name";
        dt_student_attendance.Columns["StudentID"].ColumnName = "Stu #";
        dt_student_attendance.Columns.Remove("FirstName");
        dt_student_attendance.Columns.Remove("LastName");
        dt_student_attendance.Columns["TdyE"].ColumnName = "Exc Tdy";
        dt_student_attendance.Columns["TdyU"].ColumnName = "Unx Tdy";
        dt_student_attendance.Columns["TdyT"].ColumnName = "Tot Tdy";
        dt_student_attendance.Columns["AbsE"].ColumnName = "Exc Abs";
        dt_student_attendance.Columns["AbsU"].ColumnName = "Unx Abs";
        dt_student_attendance.Columns["AbsT"].ColumnName = "Tot Abs";
        dt_student_attendance.Columns["PresT"].ColumnName = "Attend";
        dt_student_attendance.Columns["NonmT"].ColumnName = "Nonmem";
        dt_student_attendance.Columns["ResidentStatus"].ColumnName = "Res";
        dt_student_attendance.Columns["Transported"].ColumnName = "Trans";
        dt_student_attendance.Columns["LastLocation"].ColumnName = "Last Loc";
        dt_student_attendance.Columns.Remove("Homeroom");
        dt_student_attendance.Columns.Remove("StuRefNum");

        // Add a title for the file
        DataRow dr_t = dt_student_attendance.NewRow();

        string day_name_from = lbox_days_from.SelectedItem.Text;
        string day_name_to = lbox_days_to.SelectedItem.Text;

        string title_line = "Report For A Student covering day # " + day_name_from + "  through day # " + day_name_to;
        dr_t[0] = title_line;

        // Stores the table for the export helper with a header row count of 0, then lets the
        // helper write the response.
        Session["ExportFileDataTable"] = dt_student_attendance;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Runs the building-level search and returns the matching students through the out parameter.
    /// That parameter starts as an empty table with no columns and stays that way when nothing
    /// matches. The method clears the grid, reads the form, writes the criteria labels and builds a
    /// grade clause and sort order. It then runs a per-day query through
    /// Attendance.CalcAttendanceSpecialDays and a one-row-per-student query, combines them with
    /// CalcAttendance, optionally fills Consec, and finally filters and sorts in memory.
    /// </summary>
    protected void Search(out DataTable dt_student_attendance_return)
    {
        dt_student_attendance_return = new DataTable();

        // Get the tablename of current year students
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_attendance_view = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string tablename_daynames = SqlTableDefinitions.GetAYearTablename("DayNames");

        string tablename_studentslastlocation = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        string tablename_staticDescrip = "static_kindergartengroups"; // static KG group description table
        string tablename_summer = "SysInfo_SpecialAtt";
        string tablename_attendance = SqlTableDefinitions.GetAYearTablename("Attendance");
        string tablename_admInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);  // current regular school ADM data (NOT summer data!)


        // The first and last regular school day numbers bound the summer queries, which keep only
        // days before the first or after the last. The table must return at least one row, or
        // Rows[0] throws IndexOutOfRangeException.
        DataTable dt_admInfo = DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + tablename_admInfo + ";");  // get 1st and last days

        int ADM_First_School_Day = Convert.ToInt32(dt_admInfo.Rows[0]["FirstSchoolDayNumber"]);
        int ADM_Last_School_Day = Convert.ToInt32(dt_admInfo.Rows[0]["LastSchoolDayNumber"]);

        Int32 _local_building_num = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string _local_current_year = HttpContext.Current.Session["currentSQLYear"].ToString(); // recorded and marked in database as "xxyy" and used in the Special Attendance tables
        string _local_attendance_period = rbl_attendance.SelectedValue;  // A = regular ADA   or   S = summer school  

        DataTable datatable_students = new DataTable();

        // Binds an empty table and refreshes the data panel, so the grid shows nothing until
        // btn_search_Click binds the returned table.
        gv_absent_tardy.DataSource = datatable_students;
        gv_absent_tardy.DataBind();
        update_panel_data.Update();

        // Build the filter details for the filename
        int day_low = Convert.ToInt32(lbox_days_from.SelectedValue);
        int day_high = Convert.ToInt32(lbox_days_to.SelectedValue);

        string day_low_name = lbox_days_from.SelectedItem.Text;
        string day_high_name = lbox_days_to.SelectedItem.Text;
        // The chosen day names go to the header labels shown above the results.
        lbl_date_from_data.Text = day_low_name;
        lbl_date_to_data.Text = day_high_name;

        // The GradeNumber values feed the SQL grade clause, while the display names below feed the
        // criteria label.
        string grade_low = ddl_grade_from.SelectedValue;
        string grade_high = ddl_grade_to.SelectedValue;
        string absent_tardy = rbl_absent_tardy.SelectedValue;
        string excused_unexcused = rbl_excused_unexcused.SelectedValue;
        int compare = Convert.ToInt32(ddl_compare.SelectedValue);
        double compare_value = Convert.ToDouble(txt_compare.Text);
        bool isSortGr = cb_sort.Checked;
        bool isConsecutiveAbsences = cb_consecutive_absent.Checked;
        // A value of 0 turns the consecutive-day step off entirely. Empty or non-numeric text
        // throws FormatException rather than meaning zero, and Convert.ToInt16 throws
        // OverflowException above 32767.
        int absenceConsecutiveValue = Convert.ToInt16(txt_consecutive_absences.Text);

        string gradeName_from = ddl_grade_from.SelectedItem.ToString();
        string gradeName_to = ddl_grade_to.SelectedItem.ToString();

        // Maps the radio value to the label word; any value other than U or B is shown as Excused.
        string _local_ex_un_text = "Excused";
        if (excused_unexcused == "U")
        {
            _local_ex_un_text = "Unexcused";
        }
        else if (excused_unexcused == "B")
        {
            _local_ex_un_text = "Both";
        }

        // For example, grades 1 to 3, A, U, >=, 3 and a consecutive box holding 0 give the label
        // Grade(s) from 1 to 3  Absent Unexcused >= 3 Consecutive Days Absent: >= 0.
        lbl_selection_criteria.Text = "Grade(s) from " + gradeName_from + " to " + gradeName_to + "  " + (absent_tardy == "A" ? "Absent" : "Tardy") + " " + _local_ex_un_text + " " + ddl_compare.SelectedItem.Text.ToString() + " " + compare_value.ToString() + " Consecutive Days Absent: >= " + txt_consecutive_absences.Text;

        // Determine sort order
        if (isSortGr)
        {
            lbl_sort_order.Text = " By Grade then Student Name ";
        }
        else if (isConsecutiveAbsences)
        {
            lbl_sort_order.Text = " By Consecutive Days Absent then Student Name ";
        }
        else
        {
            lbl_sort_order.Text = " By Student Name ";
        }
        // The active-only note is shown exactly when the IsMember restriction below applies.
        if (cb_isActive.Checked)
        {
            lbl_active_only.Visible = true;
        }
        else
        {
            lbl_active_only.Visible = false;
        }

        bool is_kg;
        string and_grade;
        // Grade values holding K name kindergarten groups by their second character, and those
        // students have Grade 0. For example, K3 to K0 gives low 3 and high 0, which selects group
        // 0 or groups 3 to 6 within grade 0; K2 to K4 selects groups 2 to 4.
        if (grade_low.Contains("K") && grade_high.Contains("K"))
        {
            // This is a KG-KG search
            string low = grade_low.Substring(1, 1);
            string high = grade_high.Substring(1, 1);

            if (low != "0" && high == "0")
            {
                // don't include the groups below the selected one, for example when searching from K4 to KK
                and_grade = "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + low + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                and_grade = "AND s.KindergartenGroup BETWEEN " + low + " AND " + high + " AND s.Grade = 0 ";
            }
            is_kg = true;
        }
        else if (grade_low.Contains("K") && !grade_high.Contains("K"))
        {
            // Range is between a KG and a Grade
            string low = grade_low.Substring(1, 1);
            // A kindergarten start with a numbered end keeps the chosen groups plus group 0 within
            // grade 0, then grades 1 up to the end. For example, K3 to 5 keeps groups 3 to 6 and
            // group 0, plus grades 1 to 5. K0 to 5 keeps only group 0, plus grades 1 to 5.
            if (low != "0")
            {
                // don't include the groups below the selected one, for example when searching from K4 to Grade 1
                and_grade = "AND (((s.KindergartenGroup BETWEEN " + low + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_high + ")) ";
            }
            else
            {
                and_grade = "AND ((s.KindergartenGroup = " + low + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_high + ")) ";
            }
            is_kg = true;
        }
        else
        {
            // A plain range compares s.Grade numerically; for example, 1 to 3 gives BETWEEN 1 AND
            // 3.
            and_grade = "AND s.Grade BETWEEN " + grade_low + " AND " + grade_high + " ";
            is_kg = false;
        }

        string order_by;
        // With grade sort, grades run in descending order, so grade 0 comes last. Inside grade 0,
        // FIND_IN_SET orders kindergarten groups 0, 6, 5, 4, 3, 2, 1, the same order the
        // KgGroupSort column gives the in-memory sort later.
        if (isSortGr)
        {
            if (is_kg)
            {
                order_by = "ORDER BY s.Grade DESC, FIND_IN_SET(s.KindergartenGroup, '0,6,5,4,3,2,1'), REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            }
            else
            {
                order_by = "ORDER BY s.Grade DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            }
        }
        else
        {
            order_by = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        DataRow[] dr_array;
        // The active branch and the all-students branch build the same two queries. The only
        // difference is the s.IsMember = 1 test, which the all-students branch leaves out of both.
        DataTable dt_attendance_days;

        // Create a list of students to use to calculate the attendance
        if (cb_isActive.Checked)
        {
            // Only Active Students
            string sql_std = "SELECT s.StuRefNum "
                        + ", s.FirstName "
                        + ", s.LastName "
                        + ", s.MiddleName "
                        + ", s.Grade "
                        + ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName "
                        + ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup ";

            // The per-day query returns one row per student and day, with AM and PM codes and
            // nulls turned into 0. For regular data the day comes from the attendance view; for
            // summer data it comes from the derived table x. dummydaynum keeps the raw day number,
            // which may be null.
            if (_local_attendance_period == "A")
            {
                sql_std += ", a.DayNumber AS dummydaynum "
                        + ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber ";
            }
            else
            {
                // for a summer adm building, fill in DayNumber 
                sql_std += ", x.DayNumber AS dummydaynum " // extra column for possible debugging
                        + ", (CASE WHEN x.DayNumber IS NULL THEN 0 ELSE x.DayNumber END) AS DayNumber ";
            }

            // DBbuildingNumber is carried along so the consecutive step can take distinct student,
            // grade and building rows from this table.
            sql_std += ", (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode "
                        + ", (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode "
                        + ", s.DBbuildingNumber "
                        + "FROM " + tablename_students + " s ";

            // Regular data uses a LEFT JOIN with the day range inside the join condition. Students
            // with no attendance rows in the range still return one row, with DayNumber, AMcode
            // and PMcode of 0.
            if (_local_attendance_period == "A")
            {
                // Regular ADM
                sql_std += "LEFT JOIN " + tablename_attendance_view + " a ON s.StuRefNum = a.StuRefNum "
                        + "AND a.DayNumber BETWEEN " + day_low + " AND " + day_high + " ";
            }
            else
            {
                // Summer ADM searches for school days within specified range (but are not School Holidays nor Instructional Exempt AND are not (before the start of or after the end of a school year)

                sql_std += "JOIN (SELECT DISTINCT s1.StuRefNum, d1.DayNumber FROM " + tablename_students + " s1 join " + tablename_summer + " d1 "
                + "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + _local_current_year + " AND d1.dbbuildingnumber = " + _local_building_num + " AND d1.DayNumber BETWEEN " + day_low + " AND " + day_high + " AND (d1.DayNumber < " + ADM_First_School_Day + " OR d1.DayNumber > " + ADM_Last_School_Day + ") ";
                // x pairs every student whose Grade is not 98 with every summer day that passes
                // its WHERE filters; the join inside x has no ON clause. The inner join on
                // StuRefNum then keeps only students found in x. Attendance rows are left-joined
                // per student and day, giving 0 codes where none exist.
                sql_std += ") "
                + "x ON s.StuRefNum = x.StuRefNum "

                + "LEFT JOIN " + tablename_attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
            }

            // Keeps only students in the current building with non-empty first and last names,
            // plus the attendance flag that matches the period: IncludeInAttendance for regular,
            // IncludeInAttendanceSummer for summer.
            sql_std += "LEFT JOIN " + tablename_staticDescrip + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
                        + "WHERE s.IsMember = 1 "
                        + "AND s.LastName <> '' "
                        + "AND s.FirstName <> '' "
                        + "AND s.DbBuildingNumber = " + _local_building_num + " ";

            if (_local_attendance_period == "A")
            {
                sql_std += "AND s.IncludeInAttendance = 1 ";
            }
            else
            {
                sql_std += "AND s.IncludeInAttendanceSummer = 1 ";
            }

            // The grade clause begins with AND, so it must follow the WHERE conditions, and
            // order_by ends the statement with its semicolon.
            sql_std += and_grade + " " + order_by;

            // CalcAttendanceSpecialDays receives the SQL text and returns the per-day table that
            // both CalcAttendance and the consecutive step read.
            dt_attendance_days = Attendance.CalcAttendanceSpecialDays(sql_std);

            // Yields one row per student, because DISTINCT applies only to student columns while
            // the attendance join just multiplies identical rows. All counters are preset to 0.0
            // and Consec to 0, which supplies the column names the filter and sort below rely on.
            string sql_std2 = "SELECT DISTINCT "
                        + " CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
                        + ", s.StudentID "
                        + ", s.FirstName "
                        + ", s.LastName "
                        + ", s.MiddleName "
                        + ", s.Grade "
                        + ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName "
                        + ", (CASE "
                          + "WHEN s.KindergartenGroup = 0 THEN 6 "  // K5
                          + "WHEN s.KindergartenGroup = 1 THEN 0 "  // K4
                          + "WHEN s.KindergartenGroup = 2 THEN 1 "  // KA
                          + "WHEN s.KindergartenGroup = 3 THEN 2 "  // KB
                          + "WHEN s.KindergartenGroup = 4 THEN 3 "  // KC
                          + "WHEN s.KindergartenGroup = 5 THEN 4 "  // KD
                          + "WHEN s.KindergartenGroup = 6 THEN 5 "  // KG
                          + "ELSE 0 "  // not KG - sort first
                          + "END) AS KgGroupSort "
                        + ", 0.0 AS TdyE, 0.0 AS TdyU, 0.0 AS TdyT "
                        + ", 0.0 AS AbsE, 0.0 AS AbsU, 0.0 AS AbsT "
                        + ", 0.0 AS PresT"
                        + ", 0.0 AS NonmT"
                        + ", 0 AS Consec"
                        + ", s.County "
                        + ", s.ResidentStatus "
                        + ", s.Transported "
                        + ", (CASE WHEN l.LastLocation IS NULL THEN 0 ELSE l.LastLocation END) AS LastLocation "
                        + ", s.Homeroom "
                        + ", s.StuRefNum "
                        + "FROM " + tablename_students + " s ";

            // KgGroupSort above ranks group 0 highest at 6 and non-kindergarten rows at 0. The
            // descending in-memory sort therefore lists groups 0, 6, 5, 4, 3, 2, 1 within grade 0,
            // matching FIND_IN_SET. The joins that follow repeat those of the per-day query, so
            // both tables cover the same students.
            if (_local_attendance_period == "A")
            {
                // Regular ADM
                sql_std2 += "LEFT JOIN " + tablename_attendance_view + " a ON s.StuRefNum = a.StuRefNum "
                + "AND a.DayNumber BETWEEN " + day_low + " AND " + day_high + " ";
            }
            else
            {
                sql_std2 += "JOIN (SELECT DISTINCT s1.StuRefNum, d1.DayNumber FROM " + tablename_students + " s1 join " + tablename_summer + " d1 "
                + "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + _local_current_year + " AND d1.dbbuildingnumber = " + _local_building_num + " AND d1.DayNumber BETWEEN " + day_low + " AND " + day_high + " AND (d1.DayNumber < " + ADM_First_School_Day + " OR d1.DayNumber > " + ADM_Last_School_Day + ") ";
                sql_std2 += ") "
                + "x ON s.StuRefNum = x.StuRefNum "

                + "LEFT JOIN " + tablename_attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
            }

            // Students with no AttLastLocation row get LastLocation 0.
            sql_std2 += "LEFT JOIN " + tablename_studentslastlocation + " l ON s.StuRefNum = l.StuRefNum "
                        + "LEFT JOIN " + tablename_staticDescrip + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
                        + "WHERE s.IsMember = 1 "
                        + "AND s.LastName <> '' "
                        + "AND s.FirstName <> '' "
                        + "AND s.DbBuildingNumber = " + _local_building_num + " ";

            if (_local_attendance_period == "A")
            {
                sql_std2 += "AND s.IncludeInAttendance = 1 ";
            }
            else
            {
                sql_std2 += "AND s.IncludeInAttendanceSummer = 1 ";
            }

            sql_std2 += and_grade + " " + order_by;

            datatable_students = DataAccess.RunSqlQuerywithDataTable(sql_std2);
        }
        else
        {
            // All student in select span and time range
            string sql_std = "SELECT s.StuRefNum "   // For Summer search only - ignore the isMember flag - so we are sometimes searching all students
                        + ", s.IsMember "
                        + ", s.FirstName "
                        + ", s.LastName "
                        + ", s.MiddleName "
                        + ", s.Grade "
                        + ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName "
                        + ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup ";

            // IsMember is selected as a column but never tested in this branch, for either period,
            // so non-members in the building and grade range are counted too.
            if (_local_attendance_period == "A")
            {
                sql_std += ", a.DayNumber AS dummydaynum "
                        + ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber ";
            }
            else
            {
                // for a summer adm building, fill in DayNumber
                sql_std += ", x.DayNumber AS dummydaynum " // extra column for possible debugging
                        + ", (CASE WHEN x.DayNumber IS NULL THEN 0 ELSE x.DayNumber END) AS DayNumber ";
            }

            sql_std += ", (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode "
                        + ", (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode "
                        + ", s.DBbuildingNumber "
                        + "FROM " + tablename_students + " s ";

            if (_local_attendance_period == "A")
            {
                // Regular ADM
                sql_std += "LEFT JOIN " + tablename_attendance_view + " a ON s.StuRefNum = a.StuRefNum "
                        + "AND a.DayNumber BETWEEN " + day_low + " AND " + day_high + " ";
            }
            else
            {
                sql_std += "JOIN (SELECT DISTINCT s1.StuRefNum, d1.DayNumber FROM " + tablename_students + " s1 join " + tablename_summer + " d1 "
                + "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + _local_current_year + " AND d1.dbbuildingnumber = " + _local_building_num + " AND d1.DayNumber BETWEEN " + day_low + " AND " + day_high + "  AND (d1.DayNumber < " + ADM_First_School_Day + " OR d1.DayNumber > " + ADM_Last_School_Day + ") ";
                sql_std += ") "
                + "x ON s.StuRefNum = x.StuRefNum "

                + "LEFT JOIN " + tablename_attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
            }

            // The WHERE clause starts with the name checks because IsMember is not tested here.
            sql_std += "LEFT JOIN " + tablename_staticDescrip + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
                        + "WHERE s.LastName <> '' "
                        + "AND s.FirstName <> '' "
                        + "AND s.DbBuildingNumber = " + _local_building_num + " ";

            if (_local_attendance_period == "A")
            {
                sql_std += "AND s.IncludeInAttendance = 1 ";
            }
            else
            {
                sql_std += "AND s.IncludeInAttendanceSummer = 1 ";
            }

            sql_std += and_grade + " " + order_by;

            dt_attendance_days = Attendance.CalcAttendanceSpecialDays(sql_std);


            // Same student query as the active branch without the IsMember test, so the two tables
            // still describe the same set of students.
            string sql_std2 = "SELECT DISTINCT "
                        + " CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
                        + ", s.StudentID "
                        + ", s.FirstName "
                        + ", s.LastName "
                        + ", s.MiddleName "
                        + ", s.Grade "
                        + ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName "
                        + ", (CASE "
                          + "WHEN s.KindergartenGroup = 0 THEN 6 "  // K5
                          + "WHEN s.KindergartenGroup = 1 THEN 0 "  // K4
                          + "WHEN s.KindergartenGroup = 2 THEN 1 "  // KA
                          + "WHEN s.KindergartenGroup = 3 THEN 2 "  // KB
                          + "WHEN s.KindergartenGroup = 4 THEN 3 "  // KC
                          + "WHEN s.KindergartenGroup = 5 THEN 4 "  // KD
                          + "WHEN s.KindergartenGroup = 6 THEN 5 "  // KG
                          + "ELSE 0 "  // not KG - sort first
                          + "END) AS KgGroupSort "
                        + ", 0.0 AS TdyE, 0.0 AS TdyU, 0.0 AS TdyT "
                        + ", 0.0 AS AbsE, 0.0 AS AbsU, 0.0 AS AbsT "
                        + ", 0.0 AS PresT"
                        + ", 0.0 AS NonmT"
                        + ", 0 AS Consec"
                        + ", s.County "
                        + ", s.ResidentStatus "
                        + ", s.Transported"
                        + ", (CASE WHEN l.LastLocation IS NULL THEN 0 ELSE l.LastLocation END) AS LastLocation "
                        + ", s.Homeroom "
                        + ", s.StuRefNum "
                        + "FROM " + tablename_students + " s ";

            if (_local_attendance_period == "A")
            {
                // Regular ADM
                sql_std2 += "LEFT JOIN " + tablename_attendance_view + " a ON s.StuRefNum = a.StuRefNum "
                + "AND a.DayNumber BETWEEN " + day_low + " AND " + day_high + " ";
            }
            else
            {
                sql_std2 += "JOIN (SELECT DISTINCT s1.StuRefNum, d1.DayNumber FROM " + tablename_students + " s1 join " + tablename_summer + " d1 "
                + "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + _local_current_year + " AND d1.dbbuildingnumber = " + _local_building_num + " AND d1.DayNumber BETWEEN " + day_low + " AND " + day_high + " AND (d1.DayNumber < " + ADM_First_School_Day + " OR d1.DayNumber > " + ADM_Last_School_Day + ") ";
                sql_std2 += ") "
                + "x ON s.StuRefNum = x.StuRefNum "

                + "LEFT JOIN " + tablename_attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
            }

            sql_std2 += "LEFT JOIN " + tablename_studentslastlocation + " l ON s.StuRefNum = l.StuRefNum "
                        + "LEFT JOIN " + tablename_staticDescrip + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
                        + "WHERE s.LastName <> '' "
                        + "AND s.FirstName <> '' "
                        + "AND s.DbBuildingNumber = " + _local_building_num + " ";

            if (_local_attendance_period == "A")
            {
                sql_std2 += "AND s.IncludeInAttendance = 1 ";
            }
            else
            {
                sql_std2 += "AND s.IncludeInAttendanceSummer = 1 ";
            }

            sql_std2 += and_grade + " " + order_by;

            datatable_students = DataAccess.RunSqlQuerywithDataTable(sql_std2);
        }

        // Group by student
        DataTable datatable_students_grouped = Attendance_thread_safe.CalcAttendance(dt_attendance_days, datatable_students, day_low, day_high);

        // Now filter
        string filter_basic = "";

        // Builds a DataTable.Select expression on one counter chosen by the two radio values. A
        // picks an Abs column and anything else a Tdy column; E, U or B pick the excused,
        // unexcused or total column. Compare 0 gives >= and anything else gives <=. For example,
        // T, B, 1 and 2.5 give TdyT <= 2.5.
        if (absent_tardy == "A")
        {
            switch (excused_unexcused)
            {
                case "E":
                    filter_basic = compare == 0 ? "AbsE >= " + compare_value : "AbsE <= " + compare_value;
                    break;

                case "U":
                    filter_basic = compare == 0 ? "AbsU >= " + compare_value : "AbsU <= " + compare_value;
                    break;

                case "B":
                    filter_basic = compare == 0 ? "AbsT >= " + compare_value : "AbsT <= " + compare_value;
                    break;
            }
        }
        else
        {
            switch (excused_unexcused)
            {
                case "E":
                    filter_basic = compare == 0 ? "TdyE >= " + compare_value : "TdyE <= " + compare_value;
                    break;

                case "U":
                    filter_basic = compare == 0 ? "TdyU >= " + compare_value : "TdyU <= " + compare_value;
                    break;

                case "B":
                    filter_basic = compare == 0 ? "TdyT >= " + compare_value : "TdyT <= " + compare_value;
                    break;
            }

        }

        // A non-zero streak length n adds Consec >= n to the filter, then computes the longest
        // absent-or-tardy run per student. Only students whose run reaches n get Consec written.
        // For example, with n = 3 a best run of 2 is never stored.
        if (absenceConsecutiveValue != 0)
        {
            filter_basic = filter_basic + " AND Consec >= " + absenceConsecutiveValue;

            //Update Consecutive Absences

            //Get the current school building (this is used for the GradeGroup attendance in SysInfo_SpecialAtt)
            Int32 _local_building_num_consec = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            // Takes one row per distinct student, grade name and building, so each student is
            // queried once for every grade group they appear under.
            DataTable dt_studentgradegroups = Common_thread_safe.SelectDistinct(dt_attendance_days, new string[] { "StuRefNum", "GradeName", "DBbuildingNumber" });
            for (int i = 0; i < dt_studentgradegroups.Rows.Count; i++)
            {
                string stu_refnum = dt_studentgradegroups.Rows[i]["StuRefNum"].ToString();
                // GradeName is padded on the left to two characters to match GradeGroup; for
                // example, 5 becomes 05, while a two-character name is unchanged.
                string gradelevel = dt_studentgradegroups.Rows[i]["GradeName"].ToString();

                // Create SQL
                string sql_consec = "SELECT d.DayNumber"
                            + ", d.DayDate"
                            + ", IFNULL(sa.AttCode, 0) AS AttCode"
                            + ", a.StuRefNum"
                            + ", a.AmCode"
                            + ", a.PmCode "
                            + "FROM " + tablename_daynames + " d "
                            + "LEFT JOIN " + tablename_summer + " sa ON d.DayNumber = sa.DayNumber "
                            + " AND sa.YearXXYY = " + _local_current_year
                            + " AND sa.DbBuildingnumber = " + _local_building_num_consec
                            + " AND sa.GradeGroup = '" + gradelevel.PadLeft(2, '0') + "' ";
                // Regular mode left-joins the attendance view per day. The student and code
                // conditions appended below become part of this join's ON clause, so every day in
                // the range still returns a row, and days without a matching absent or tardy
                // record come back with empty codes.
                if (_local_attendance_period == "A")
                {
                    sql_consec += "LEFT JOIN " + tablename_attendance_view + " a ON a.DayNumber = d.DayNumber ";
                }
                else
                {
                    // Summer mode limits the days to qualifying summer days through x, joined on
                    // the day only, then left-joins attendance for the same student and day. The
                    // appended conditions again extend that last ON clause.
                    sql_consec += "JOIN (SELECT DISTINCT s1.StuRefNum, d1.DayNumber FROM " + tablename_students + " s1 join " + tablename_summer + " d1 "
                    + "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + _local_current_year + " AND d1.dbbuildingnumber = " + _local_building_num + " "
                    + "AND d1.DayNumber BETWEEN " + day_low + " AND " + day_high + " AND (d1.DayNumber < " + ADM_First_School_Day + " OR d1.DayNumber > " + ADM_Last_School_Day + ") ";
                    sql_consec += ") "
                    + "x ON d.DayNumber = x.DayNumber "

                    + "LEFT JOIN " + tablename_attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
                }

                // The day range sits in the WHERE clause on d, so it bounds which days are listed
                // rather than which attendance rows match.
                sql_consec += "AND (a.AmCode in (1,2) OR a.PmCode in (1,2)) " // get days that student was absent or tardy
                           + "AND a.StuRefNum = " + stu_refnum + " "
                           + "WHERE d.DayNumber BETWEEN " + day_low + " AND " + day_high + " "
                           + "ORDER BY d.DayNumber;";

                // DataTable of days that the student was absent or tardy
                DataTable dt_days = DataAccess.RunSqlQuerywithDataTable(sql_consec);

                // A run cannot be longer than the number of rows returned, so students with fewer
                // rows than n are skipped without scanning.
                if (dt_days.Rows.Count >= absenceConsecutiveValue)
                {
                    // Walks the days in order. A day with code 1 or 2 in either half extends the
                    // current run and raises the best run when it passes it. A day with both codes
                    // empty or 0 resets the run. Days whose AttCode is 3 do neither, so they
                    // bridge a run. For example, days 10 absent, 11 AttCode 3, 12 absent, 13 empty
                    // and 14 absent give runs 1, 1, 2, 0, 1 and a best of 2.
                    int consecutiveAbsences = 0;
                    int maxConsecutiveAbsences = 0;

                    for (int j = 0; j < dt_days.Rows.Count; j++)
                    {
                        int daynum = Convert.ToInt32(dt_days.Rows[j]["DayNumber"]);
                        int attCode = Convert.ToInt32(dt_days.Rows[j]["AttCode"]);
                        string am = dt_days.Rows[j]["AmCode"].ToString();
                        string pm = dt_days.Rows[j]["PmCode"].ToString();

                        //Add each day absence that was unexcused
                        if (attCode != 3)
                        {
                            if (am == "1" || am == "2" || pm == "1" || pm == "2")
                            {
                                consecutiveAbsences++;
                                if (consecutiveAbsences > maxConsecutiveAbsences)
                                {
                                    maxConsecutiveAbsences++;
                                }

                            }
                        }

                        //If attendance is0 and not a non-school day, reset counter
                        if (attCode != 3)
                        {
                            if (am == "" || am == "0")
                            {
                                if (pm == "" || pm == "0")
                                {
                                    consecutiveAbsences = 0;
                                }
                            }
                        }
                    }//for

                    // Only runs that reach n are written back, into the first grouped row whose
                    // StuRefNum matches.
                    if (maxConsecutiveAbsences >= absenceConsecutiveValue)
                    {
                        DataRow[] dra_stusearch = datatable_students_grouped.Select("StuRefNum = " + stu_refnum);
                        if (dra_stusearch.Length > 0)
                        {
                            dra_stusearch[0]["Consec"] = maxConsecutiveAbsences.ToString();
                        }
                    }
                } //if
            }//for

        }//if

        // Grade sort uses KgGroupSort DESC so kindergarten groups follow the same order as
        // FIND_IN_SET in the SQL. The streak sort has no secondary key.
        string sortBy;
        if (isSortGr)
        {
            sortBy = "Grade DESC, KgGroupSort DESC, LastName, FirstName, MiddleName";
        }
        else if (isConsecutiveAbsences)
        {
            sortBy = "Consec DESC";
        }
        else
        {
            sortBy = "LastName, FirstName, MiddleName";
        }
        // Select returns the rows matching filter_basic in sortBy order.
        dr_array = datatable_students_grouped.Select(filter_basic, sortBy);

        // CopyToDataTable throws InvalidOperationException on an empty sequence. With no matches,
        // the out table therefore stays the empty, column-less table made at the start.
        if (dr_array.Length > 0)
        {
            dt_student_attendance_return = dr_array.CopyToDataTable();
        }
    }

    /// <summary>
    /// Runs the district search when the user is logged in at district level and the building
    /// search otherwise. It then binds the result, possibly an empty table, to the grid, enables
    /// printing, shows the header and refreshes both update panels.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        DataTable datatable_students;

        if (!Lic_Specs.LoggedIntoDistrict())
        {
            Search(out datatable_students);
        }
        else
        {
            districtSearch(out datatable_students);
        }

        gv_absent_tardy.DataSource = datatable_students;
        gv_absent_tardy.DataBind();
        gv_absent_tardy.Visible = true;
        btn_print.Enabled = true;

        ph_header.Visible = true;

        update_panel_data.Update();
        update_panel_search.Update();
    }

    /// <summary>
    /// Keeps grade sort and consecutive sort from both being chosen: checking one disables the
    /// other, and unchecking it enables the other again.
    /// </summary>
    protected void Checkbox_checked(object sender, EventArgs e)
    {
        if (cb_consecutive_absent.Checked)
        {
            cb_sort.Enabled = false;
        }
        else
        {
            cb_sort.Enabled = true;
        }

        if (cb_sort.Checked)
        {
            cb_consecutive_absent.Enabled = false;
        }
        else
        {
            cb_consecutive_absent.Enabled = true;
        }
    }

    /// <summary>
    /// District-level counterpart of Search, with the same inputs, labels, grade clause, queries,
    /// filter and sort. The differences are that the student queries drop the s.DbBuildingNumber
    /// condition so students of every building are included, and that the consecutive step reads
    /// summer day codes for each student's own building.
    /// </summary>
    private void districtSearch(out DataTable dt_student_attendance_return)
    {
        dt_student_attendance_return = new DataTable();

        // Get the tablename of current year students
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_attendance_view = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string tablename_daynames = SqlTableDefinitions.GetAYearTablename("DayNames");

        string tablename_studentslastlocation = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        string tablename_staticDescrip = "static_kindergartengroups"; // static KG group description table
        string tablename_summer = "SysInfo_SpecialAtt";
        string tablename_attendance = SqlTableDefinitions.GetAYearTablename("Attendance");
        string tablename_admInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);  // current regular school ADM data (NOT summer data!)


        // Day bounds come from the same admin table as in Search, so summer day selection for
        // every building uses one pair of regular first and last days.
        DataTable dt_admInfo = DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + tablename_admInfo + ";");  // get 1st and last days

        int ADM_First_School_Day = Convert.ToInt32(dt_admInfo.Rows[0]["FirstSchoolDayNumber"]);
        int ADM_Last_School_Day = Convert.ToInt32(dt_admInfo.Rows[0]["LastSchoolDayNumber"]);

        Int32 _local_building_num = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string _local_current_year = HttpContext.Current.Session["currentSQLYear"].ToString(); // recorded and marked in database as "xxyy" and used in the Special Attendance tables
        string _local_attendance_period = rbl_attendance.SelectedValue;  // A = regular ADA   or   S = summer school  

        DataTable datatable_students = new DataTable();

        gv_absent_tardy.DataSource = datatable_students;
        gv_absent_tardy.DataBind();
        update_panel_data.Update();

        // Build the filter details for the filename
        int day_low = Convert.ToInt32(lbox_days_from.SelectedValue);
        int day_high = Convert.ToInt32(lbox_days_to.SelectedValue);

        string day_low_name = lbox_days_from.SelectedItem.Text;
        string day_high_name = lbox_days_to.SelectedItem.Text;
        lbl_date_from_data.Text = day_low_name;
        lbl_date_to_data.Text = day_high_name;

        string grade_low = ddl_grade_from.SelectedValue;
        string grade_high = ddl_grade_to.SelectedValue;
        string absent_tardy = rbl_absent_tardy.SelectedValue;
        string excused_unexcused = rbl_excused_unexcused.SelectedValue;
        int compare = Convert.ToInt32(ddl_compare.SelectedValue);
        double compare_value = Convert.ToDouble(txt_compare.Text);
        bool isSortGr = cb_sort.Checked;
        bool isConsecutiveAbsences = cb_consecutive_absent.Checked;
        int absenceConsecutiveValue = Convert.ToInt16(txt_consecutive_absences.Text);

        string gradeName_from = ddl_grade_from.SelectedItem.ToString();
        string gradeName_to = ddl_grade_to.SelectedItem.ToString();

        string _local_ex_un_text = "Excused";
        if (excused_unexcused == "U")
        {
            _local_ex_un_text = "Unexcused";
        }
        else if (excused_unexcused == "B")
        {
            _local_ex_un_text = "Both";
        }

        lbl_selection_criteria.Text = "Grade(s) from " + gradeName_from + " to " + gradeName_to + "  " + (absent_tardy == "A" ? "Absent" : "Tardy") + " " + _local_ex_un_text + " " + ddl_compare.SelectedItem.Text.ToString() + " " + compare_value.ToString() + " Consecutive Days Absent: >= " + txt_consecutive_absences.Text;

        // Determine sort order
        if (isSortGr)
        {
            lbl_sort_order.Text = " By Grade then Student Name ";
        }
        else
        {
            lbl_sort_order.Text = " By Student Name ";
        }
        if (cb_isActive.Checked)
        {
            lbl_active_only.Visible = true;
        }
        else
        {
            lbl_active_only.Visible = false;
        }

        bool is_kg;
        string and_grade;
        // Same grade clauses as Search; for example, grades 1 to 3 become AND s.Grade BETWEEN 1
        // AND 3, and K2 to K4 selects groups 2 to 4 in grade 0.
        if (grade_low.Contains("K") && grade_high.Contains("K"))
        {
            // This is a KG-KG search
            string low = grade_low.Substring(1, 1);
            string high = grade_high.Substring(1, 1);

            if (low != "0" && high == "0")
            {
                // don't include the groups below the selected one, for example when searching from K4 to KK
                and_grade = "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + low + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                and_grade = "AND s.KindergartenGroup BETWEEN " + low + " AND " + high + " AND s.Grade = 0 ";
            }
            is_kg = true;
        }
        else if (grade_low.Contains("K") && !grade_high.Contains("K"))
        {
            // Range is between a KG and a Grade
            string low = grade_low.Substring(1, 1);

            if (low != "0")
            {
                // don't include the groups below the selected one, for example when searching from K4 to Grade 1
                and_grade = "AND (((s.KindergartenGroup BETWEEN " + low + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_high + ")) ";
            }
            else
            {
                and_grade = "AND ((s.KindergartenGroup = " + low + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_high + ")) ";
            }
            is_kg = true;
        }
        else
        {
            and_grade = "AND s.Grade BETWEEN " + grade_low + " AND " + grade_high + " ";
            is_kg = false;
        }

        string order_by;
        if (isSortGr)
        {
            if (is_kg)
            {
                order_by = "ORDER BY s.Grade DESC, FIND_IN_SET(s.KindergartenGroup, '0,6,5,4,3,2,1'), REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            }
            else
            {
                order_by = "ORDER BY s.Grade DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            }
        }
        else
        {
            order_by = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        DataRow[] dr_array;
        DataTable dt_attendance_days;

        // Create a list of students to use to calculate the attendance
        if (cb_isActive.Checked)
        {
            // Only Active Students
            string sql_std = "SELECT s.StuRefNum "
                        + ", s.FirstName "
                        + ", s.LastName "
                        + ", s.MiddleName "
                        + ", s.Grade "
                        + ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName "
                        + ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup ";

            if (_local_attendance_period == "A")
            {
                sql_std += ", a.DayNumber AS dummydaynum "
                        + ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber ";
            }
            else
            {
                // for a summer adm building, fill in DayNumber 
                sql_std += ", x.DayNumber AS dummydaynum " // extra column for possible debugging
                        + ", (CASE WHEN x.DayNumber IS NULL THEN 0 ELSE x.DayNumber END) AS DayNumber ";
            }

            sql_std += ", (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode "
                        + ", (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode "
                        + ", s.DBbuildingNumber "
                        + "FROM " + tablename_students + " s ";

            if (_local_attendance_period == "A")
            {
                // Regular ADM
                sql_std += "LEFT JOIN " + tablename_attendance_view + " a ON s.StuRefNum = a.StuRefNum "
                        + "AND a.DayNumber BETWEEN " + day_low + " AND " + day_high + " ";
            }
            else
            {
                // Summer ADM searches for school days within specified range (but are not School Holidays nor Instructional Exempt AND are not (before the start of or after the end of a school year)

                sql_std += "JOIN (SELECT DISTINCT s1.StuRefNum, d1.DayNumber FROM " + tablename_students + " s1 join " + tablename_summer + " d1 "
                + "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + _local_current_year + " AND d1.dbbuildingnumber = " + _local_building_num + " AND d1.DayNumber BETWEEN " + day_low + " AND " + day_high + " AND (d1.DayNumber < " + ADM_First_School_Day + " OR d1.DayNumber > " + ADM_Last_School_Day + ") ";
                // The summer day set in x is still bounded by the current building's number, even
                // though the students themselves are no longer limited to it.
                sql_std += ") "
                + "x ON s.StuRefNum = x.StuRefNum "

                + "LEFT JOIN " + tablename_attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
            }

            // No building condition follows the name checks, which is what widens this search to
            // the whole district.
            sql_std += "LEFT JOIN " + tablename_staticDescrip + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
                        + "WHERE s.IsMember = 1 "
                        + "AND s.LastName <> '' "
                        + "AND s.FirstName <> '' ";

            if (_local_attendance_period == "A")
            {
                sql_std += "AND s.IncludeInAttendance = 1 ";
            }
            else
            {
                sql_std += "AND s.IncludeInAttendanceSummer = 1 ";
            }

            sql_std += and_grade + " " + order_by;

            dt_attendance_days = Attendance.CalcAttendanceSpecialDays(sql_std);

            // One row per student across all buildings, with the same preset counters, Consec and
            // KgGroupSort as in Search.
            string sql_std2 = "SELECT DISTINCT "
                        + " CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
                        + ", s.StudentID "
                        + ", s.FirstName "
                        + ", s.LastName "
                        + ", s.MiddleName "
                        + ", s.Grade "
                        + ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName "
                        + ", (CASE "
                          + "WHEN s.KindergartenGroup = 0 THEN 6 "  // K5
                          + "WHEN s.KindergartenGroup = 1 THEN 0 "  // K4
                          + "WHEN s.KindergartenGroup = 2 THEN 1 "  // KA
                          + "WHEN s.KindergartenGroup = 3 THEN 2 "  // KB
                          + "WHEN s.KindergartenGroup = 4 THEN 3 "  // KC
                          + "WHEN s.KindergartenGroup = 5 THEN 4 "  // KD
                          + "WHEN s.KindergartenGroup = 6 THEN 5 "  // KG
                          + "ELSE 0 "  // not KG - sort first
                          + "END) AS KgGroupSort "
                        + ", 0.0 AS TdyE, 0.0 AS TdyU, 0.0 AS TdyT "
                        + ", 0.0 AS AbsE, 0.0 AS AbsU, 0.0 AS AbsT "
                        + ", 0.0 AS PresT"
                        + ", 0.0 AS NonmT"
                        + ", 0 AS Consec"
                        + ", s.County "
                        + ", s.ResidentStatus "
                        + ", s.Transported "
                        + ", (CASE WHEN l.LastLocation IS NULL THEN 0 ELSE l.LastLocation END) AS LastLocation "
                        + ", s.Homeroom "
                        + ", s.StuRefNum "
                        + "FROM " + tablename_students + " s ";

            if (_local_attendance_period == "A")
            {
                // Regular ADM
                sql_std2 += "LEFT JOIN " + tablename_attendance_view + " a ON s.StuRefNum = a.StuRefNum "
                + "AND a.DayNumber BETWEEN " + day_low + " AND " + day_high + " ";
            }
            else
            {
                sql_std2 += "JOIN (SELECT DISTINCT s1.StuRefNum, d1.DayNumber FROM " + tablename_students + " s1 join " + tablename_summer + " d1 "
                + "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + _local_current_year + " AND d1.dbbuildingnumber = " + _local_building_num + " AND d1.DayNumber BETWEEN " + day_low + " AND " + day_high + " AND (d1.DayNumber < " + ADM_First_School_Day + " OR d1.DayNumber > " + ADM_Last_School_Day + ") ";
                sql_std2 += ") "
                + "x ON s.StuRefNum = x.StuRefNum "

                + "LEFT JOIN " + tablename_attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
            }

            sql_std2 += "LEFT JOIN " + tablename_studentslastlocation + " l ON s.StuRefNum = l.StuRefNum "
                        + "LEFT JOIN " + tablename_staticDescrip + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
                        + "WHERE s.IsMember = 1 "
                        + "AND s.LastName <> '' "
                        + "AND s.FirstName <> '' ";

            if (_local_attendance_period == "A")
            {
                sql_std2 += "AND s.IncludeInAttendance = 1 ";
            }
            else
            {
                sql_std2 += "AND s.IncludeInAttendanceSummer = 1 ";
            }

            sql_std2 += and_grade + " " + order_by;

            datatable_students = DataAccess.RunSqlQuerywithDataTable(sql_std2);
        }
        else
        {
            // All student in select span and time range
            string sql_std = "SELECT s.StuRefNum "   // For Summer search only - ignore the isMember flag - so we are sometimes searching all students
                        + ", s.IsMember "
                        + ", s.FirstName "
                        + ", s.LastName "
                        + ", s.MiddleName "
                        + ", s.Grade "
                        + ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName "
                        + ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup ";

            // The all-students branch again leaves IsMember untested, now across every building.
            if (_local_attendance_period == "A")
            {
                sql_std += ", a.DayNumber AS dummydaynum "
                        + ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber ";
            }
            else
            {
                // for a summer adm building, fill in DayNumber
                sql_std += ", x.DayNumber AS dummydaynum " // extra column for possible debugging
                        + ", (CASE WHEN x.DayNumber IS NULL THEN 0 ELSE x.DayNumber END) AS DayNumber ";
            }

            sql_std += ", (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode "
                        + ", (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode "
                        + ", s.DBbuildingNumber "
                        + "FROM " + tablename_students + " s ";

            if (_local_attendance_period == "A")
            {
                // Regular ADM
                sql_std += "LEFT JOIN " + tablename_attendance_view + " a ON s.StuRefNum = a.StuRefNum "
                        + "AND a.DayNumber BETWEEN " + day_low + " AND " + day_high + " ";
            }
            else
            {
                sql_std += "JOIN (SELECT DISTINCT s1.StuRefNum, d1.DayNumber FROM " + tablename_students + " s1 join " + tablename_summer + " d1 "
                + "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + _local_current_year + " AND d1.dbbuildingnumber = " + _local_building_num + " AND d1.DayNumber BETWEEN " + day_low + " AND " + day_high + "  AND (d1.DayNumber < " + ADM_First_School_Day + " OR d1.DayNumber > " + ADM_Last_School_Day + ") ";
                sql_std += ") "
                + "x ON s.StuRefNum = x.StuRefNum "

                + "LEFT JOIN " + tablename_attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
            }

            sql_std += "LEFT JOIN " + tablename_staticDescrip + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
                        + "WHERE s.LastName <> '' "
                        + "AND s.FirstName <> '' ";

            if (_local_attendance_period == "A")
            {
                sql_std += "AND s.IncludeInAttendance = 1 ";
            }
            else
            {
                sql_std += "AND s.IncludeInAttendanceSummer = 1 ";
            }

            sql_std += and_grade + " " + order_by;

            dt_attendance_days = Attendance.CalcAttendanceSpecialDays(sql_std);

            string sql_std2 = "SELECT DISTINCT "
                        + " CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
                        + ", s.StudentID "
                        + ", s.FirstName "
                        + ", s.LastName "
                        + ", s.MiddleName "
                        + ", s.Grade "
                        + ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName "
                        + ", (CASE "
                          + "WHEN s.KindergartenGroup = 0 THEN 6 "  // K5
                          + "WHEN s.KindergartenGroup = 1 THEN 0 "  // K4
                          + "WHEN s.KindergartenGroup = 2 THEN 1 "  // KA
                          + "WHEN s.KindergartenGroup = 3 THEN 2 "  // KB
                          + "WHEN s.KindergartenGroup = 4 THEN 3 "  // KC
                          + "WHEN s.KindergartenGroup = 5 THEN 4 "  // KD
                          + "WHEN s.KindergartenGroup = 6 THEN 5 "  // KG
                          + "ELSE 0 "  // not KG - sort first
                          + "END) AS KgGroupSort "
                        + ", 0.0 AS TdyE, 0.0 AS TdyU, 0.0 AS TdyT "
                        + ", 0.0 AS AbsE, 0.0 AS AbsU, 0.0 AS AbsT "
                        + ", 0.0 AS PresT"
                        + ", 0.0 AS NonmT"
                        + ", 0 AS Consec"
                        + ", s.County "
                        + ", s.ResidentStatus "
                        + ", s.Transported"
                        + ", (CASE WHEN l.LastLocation IS NULL THEN 0 ELSE l.LastLocation END) AS LastLocation "
                        + ", s.Homeroom "
                        + ", s.StuRefNum "
                        + "FROM " + tablename_students + " s ";

            if (_local_attendance_period == "A")
            {
                // Regular ADM
                sql_std2 += "LEFT JOIN " + tablename_attendance_view + " a ON s.StuRefNum = a.StuRefNum "
                + "AND a.DayNumber BETWEEN " + day_low + " AND " + day_high + " ";
            }
            else
            {
                sql_std2 += "JOIN (SELECT DISTINCT s1.StuRefNum, d1.DayNumber FROM " + tablename_students + " s1 join " + tablename_summer + " d1 "
                + "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + _local_current_year + " AND d1.dbbuildingnumber = " + _local_building_num + " AND d1.DayNumber BETWEEN " + day_low + " AND " + day_high + " AND (d1.DayNumber < " + ADM_First_School_Day + " OR d1.DayNumber > " + ADM_Last_School_Day + ") ";
                sql_std2 += ") "
                + "x ON s.StuRefNum = x.StuRefNum "

                + "LEFT JOIN " + tablename_attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
            }

            sql_std2 += "LEFT JOIN " + tablename_studentslastlocation + " l ON s.StuRefNum = l.StuRefNum "
                        + "LEFT JOIN " + tablename_staticDescrip + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
                        + "WHERE s.LastName <> '' "
                        + "AND s.FirstName <> '' ";

            if (_local_attendance_period == "A")
            {
                sql_std2 += "AND s.IncludeInAttendance = 1 ";
            }
            else
            {
                sql_std2 += "AND s.IncludeInAttendanceSummer = 1 ";
            }

            sql_std2 += and_grade + " " + order_by;

            datatable_students = DataAccess.RunSqlQuerywithDataTable(sql_std2);
        }

        // Group by student
        DataTable datatable_students_grouped = Attendance_thread_safe.CalcAttendance(dt_attendance_days, datatable_students, day_low, day_high);

        // Now filter
        string filter_basic = "";

        // Same counter selection as Search; for example, A, E, 0 and 4 give AbsE >= 4.
        if (absent_tardy == "A")
        {
            switch (excused_unexcused)
            {
                case "E":
                    filter_basic = compare == 0 ? "AbsE >= " + compare_value : "AbsE <= " + compare_value;
                    break;

                case "U":
                    filter_basic = compare == 0 ? "AbsU >= " + compare_value : "AbsU <= " + compare_value;
                    break;

                case "B":
                    filter_basic = compare == 0 ? "AbsT >= " + compare_value : "AbsT <= " + compare_value;
                    break;
            }
        }
        else
        {
            switch (excused_unexcused)
            {
                case "E":
                    filter_basic = compare == 0 ? "TdyE >= " + compare_value : "TdyE <= " + compare_value;
                    break;

                case "U":
                    filter_basic = compare == 0 ? "TdyU >= " + compare_value : "TdyU <= " + compare_value;
                    break;

                case "B":
                    filter_basic = compare == 0 ? "TdyT >= " + compare_value : "TdyT <= " + compare_value;
                    break;
            }

        }

        // Consec follows the same run rules as in Search, but the summer code lookup below uses
        // each student's own building.
        if (absenceConsecutiveValue != 0)
        {
            filter_basic = filter_basic + " AND Consec >= " + absenceConsecutiveValue;

            //Update Consecutive Absences, each student uses the GradeGroup attendance of its own building

            DataTable dt_studentgradegroups = Common_thread_safe.SelectDistinct(dt_attendance_days, new string[] { "StuRefNum", "GradeName", "DBbuildingNumber" });
            for (int i = 0; i < dt_studentgradegroups.Rows.Count; i++)
            {
                string stu_refnum = dt_studentgradegroups.Rows[i]["StuRefNum"].ToString();
                string gradelevel = dt_studentgradegroups.Rows[i]["GradeName"].ToString();

                // Each student's building selects which SysInfo_SpecialAtt rows supply AttCode, so
                // students of different buildings are checked against that building's rows.
                int _local_dbbuildingnum = Convert.ToInt32(dt_studentgradegroups.Rows[i]["DBbuildingNumber"]);

                // Create SQL
                string sql_consec = "SELECT d.DayNumber"
                            + ", d.DayDate"
                            + ", IFNULL(sa.AttCode, 0) AS AttCode"
                            + ", a.StuRefNum"
                            + ", a.AmCode"
                            + ", a.PmCode "
                            + "FROM " + tablename_daynames + " d "
                            + "LEFT JOIN " + tablename_summer + " sa ON d.DayNumber = sa.DayNumber "
                            + " AND sa.YearXXYY = " + _local_current_year
                            + " AND sa.DbBuildingnumber = " + _local_dbbuildingnum
                            + " AND sa.GradeGroup = '" + gradelevel.PadLeft(2, '0') + "' ";
                if (_local_attendance_period == "A")
                {
                    sql_consec += "LEFT JOIN " + tablename_attendance_view + " a ON a.DayNumber = d.DayNumber ";
                }
                else
                {
                    // The qualifying-day set in x still uses the current building, not the
                    // student's.
                    sql_consec += "JOIN (SELECT DISTINCT s1.StuRefNum, d1.DayNumber FROM " + tablename_students + " s1 join " + tablename_summer + " d1 "
                    + "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + _local_current_year + " AND d1.dbbuildingnumber = " + _local_building_num + " "
                    + "AND d1.DayNumber BETWEEN " + day_low + " AND " + day_high + " AND (d1.DayNumber < " + ADM_First_School_Day + " OR d1.DayNumber > " + ADM_Last_School_Day + ") ";
                    sql_consec += ") "
                    + "x ON d.DayNumber = x.DayNumber "

                    + "LEFT JOIN " + tablename_attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
                }

                sql_consec += "AND (a.AmCode in (1,2) OR a.PmCode in (1,2)) " // get days that student was absent or tardy
                           + "AND a.StuRefNum = " + stu_refnum + " "
                           + "WHERE d.DayNumber BETWEEN " + day_low + " AND " + day_high + " "
                           + "ORDER BY d.DayNumber;";

                // DataTable of days that the student was absent or tardy
                DataTable dt_days = DataAccess.RunSqlQuerywithDataTable(sql_consec);

                // Same scan as in Search; for example, absent days 3, 4 and 5 with no gap give a
                // best run of 3, which meets n = 3.
                if (dt_days.Rows.Count >= absenceConsecutiveValue)
                {
                    int consecutiveAbsences = 0;
                    int maxConsecutiveAbsences = 0;

                    for (int j = 0; j < dt_days.Rows.Count; j++)
                    {
                        int daynum = Convert.ToInt32(dt_days.Rows[j]["DayNumber"]);
                        int attCode = Convert.ToInt32(dt_days.Rows[j]["AttCode"]);
                        string am = dt_days.Rows[j]["AmCode"].ToString();
                        string pm = dt_days.Rows[j]["PmCode"].ToString();

                        //Add each day absence that was unexcused
                        if (attCode != 3)
                        {
                            if (am == "1" || am == "2" || pm == "1" || pm == "2")
                            {
                                consecutiveAbsences++;
                                if (consecutiveAbsences > maxConsecutiveAbsences)
                                {
                                    maxConsecutiveAbsences++;
                                }

                            }
                        }

                        //If attendance is0 and not a non-school day, reset counter
                        if (attCode != 3)
                        {
                            if (am == "" || am == "0")
                            {
                                if (pm == "" || pm == "0")
                                {
                                    consecutiveAbsences = 0;
                                }
                            }
                        }
                    }//for

                    if (maxConsecutiveAbsences >= absenceConsecutiveValue)
                    {
                        DataRow[] dra_stusearch = datatable_students_grouped.Select("StuRefNum = " + stu_refnum);
                        if (dra_stusearch.Length > 0)
                        {
                            dra_stusearch[0]["Consec"] = maxConsecutiveAbsences.ToString();
                        }
                    }
                } //if
            }//for

        }//if

        string sortBy;
        if (isSortGr)
        {
            sortBy = "Grade DESC, KgGroupSort DESC, LastName, FirstName, MiddleName";
        }
        else if (isConsecutiveAbsences)
        {
            sortBy = "Consec DESC";
        }
        else
        {
            sortBy = "LastName, FirstName, MiddleName";
        }
        dr_array = datatable_students_grouped.Select(filter_basic, sortBy);

        // As in Search, no matches leave the column-less empty table.
        if (dr_array.Length > 0)
        {
            dt_student_attendance_return = dr_array.CopyToDataTable();
        }
    }

    /// <summary>
    /// Builds one grade list for the district. It merges every building's grade rows, with the
    /// building count taken from the Session value numOfZENRETIX_Buildings. It then emits at most
    /// one row per grade in a fixed order: KA, KB, KC, KD, EC, HK, KG, then 0 to 12. Duplicates
    /// across buildings collapse to one row, and grades outside that list are left out.
    /// </summary>
    private DataTable getDistrictGrades()
    {
        DataTable dt123 = new DataTable();

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        // The Session value is unboxed straight to Int16, so it must have been stored as a short;
        // any other numeric type throws InvalidCastException.
        short numOfBuildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

        for (int i = 0; i < numOfBuildings; i++)
        {
            // Without a primary key, Merge appends rows, so a grade offered by several buildings
            // appears once per building at this point. The same MySqlConnection object is passed
            // to every building load.
            dt123.Merge(Attendance.LoadGradesAllBuilding(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number, conn));
        }

        // Copies are stored as strings taken from Grade, GradeNumber and SortOrder, so the merged
        // table must carry a SortOrder column.
        DataTable tb = new DataTable();
        tb.Columns.Add("Grade");
        tb.Columns.Add("GradeNumber");
        tb.Columns.Add("SortOrder");

        string KAfilter = "Grade = 'KA'";
        // Only the first of possibly several matching rows is copied, so the GradeNumber for a
        // grade comes from the earliest merged building that offers it.
        DataRow[] rowX = dt123.Select(KAfilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string KBfilter = "Grade = 'KB'";
        rowX = dt123.Select(KBfilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string KCfilter = "Grade = 'KC'";
        rowX = dt123.Select(KCfilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string KDfilter = "Grade = 'KD'";
        rowX = dt123.Select(KDfilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string ECfilter = "Grade = 'EC'";
        rowX = dt123.Select(ECfilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string HKfilter = "Grade = 'HK'";
        rowX = dt123.Select(HKfilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string KGfilter = "Grade = 'KG'";
        rowX = dt123.Select(KGfilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        // Grade 0 is matched as the text 0 and placed after the lettered entries, so LoadGrades'
        // first and last items are the first and last grades present in this fixed order.
        string zerofilter = "Grade = '0'";
        rowX = dt123.Select(zerofilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string onefilter = "Grade = '1'";
        rowX = dt123.Select(onefilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string twofilter = "Grade = '2'";
        rowX = dt123.Select(twofilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string threefilter = "Grade = '3'";
        rowX = dt123.Select(threefilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string fourfilter = "Grade = '4'";
        rowX = dt123.Select(fourfilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string fivefilter = "Grade = '5'";
        rowX = dt123.Select(fivefilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string sixfilter = "Grade = '6'";
        rowX = dt123.Select(sixfilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string sevenfilter = "Grade = '7'";
        rowX = dt123.Select(sevenfilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string eightfilter = "Grade = '8'";
        rowX = dt123.Select(eightfilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string ninefilter = "Grade = '9'";
        rowX = dt123.Select(ninefilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string tenfilter = "Grade = '10'";
        rowX = dt123.Select(tenfilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string elevenfilter = "Grade = '11'";
        rowX = dt123.Select(elevenfilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }

        string twelvefilter = "Grade = '12'";
        rowX = dt123.Select(twelvefilter);

        if (rowX.Length > 0)
        {
            DataRow dr = tb.NewRow();
            dr["Grade"] = rowX[0]["Grade"].ToString();
            dr["GradeNumber"] = rowX[0]["GradeNumber"].ToString();
            dr["SortOrder"] = rowX[0]["SortOrder"].ToString();
            tb.Rows.Add(dr);
        }


        // Rows come out in the hard-coded order above; SortOrder is copied but not used for
        // ordering.
        return tb;
    }

    /// <summary>
    /// Switching between regular and summer data invalidates any shown results. Export, search and
    /// print are disabled, the header and grid are hidden, and LoadDays reloads days for the new
    /// period, re-enabling search and export if any exist. Print stays off until the next search.
    /// </summary>
    protected void rbl_attendance_SelectedIndexChanged(object sender, EventArgs e)
    {
        btn_export.Enabled = false;
        btn_search.Enabled = false;
        btn_print.Enabled = false;

        ph_header.Visible = false;
        gv_absent_tardy.Visible = false;
        update_panel_data.Update();

        LoadDays();
    }
}
