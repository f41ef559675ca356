/*
 * Builds an attendance report for the students of the current building, either as an on-screen
 * grid or repeater or as a comma-separated export file. Page_Load and LoadDays fill the day and
 * grade pickers, and search turns those pickers and the code-range boxes into SQL. search runs the
 * queries and returns per-student totals plus a list of advisors. btn_search_Click binds that
 * result, grouped by homeroom when the advisor sort is chosen. btn_export_Click takes the same
 * result, adds family, ethnicity and private-choice columns, renames the columns for output, and
 * hands the table to the shared exporter through Session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;

public partial class report_by_student : System.Web.UI.Page {
    /// <summary>
    /// Runs on every request. The pickers are filled only on the first GET, so postbacks keep the
    /// user's selections in view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        // Registers the export button for a full postback even inside an UpdatePanel. A partial
        // async postback cannot deliver a file download to the browser.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);
        if (!Page.IsPostBack) {
            if (!Lic_Specs.LoggedIntoDistrict()) {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            CurrentUserSettings.GetCurrentUserPriv(atypes.iattendance);
            lbox_days_from.Attributes.Add("onchange", "return ListBoxFromChangeTo();");

            string licNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
            string syear = HttpContext.Current.Session["currentSQLYear"].ToString();

            MySqlConnection mycon = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // Shows the summer-attendance option only for buildings the attendance library reports
            // as summer-school buildings. The connection object is only passed to that check.
            if (RalraTo.Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(mycon, licNumber, syear) == true) {
                ph_attendance_summer.Visible = true;
            }
            else {
                ph_attendance_summer.Visible = false;
            }

            // LoadDays runs before LoadGrades and before the all-codes default is applied. Each
            // call rebinds its controls from the database, so it also resets any earlier
            // selections.
            LoadDays();
            LoadGrades();
            // Starting with all codes checked matches the hidden code-range panel. search then
            // leaves the county, resident and transport filters out of its SQL.
            cb_all_codes.Checked = true;
            ph_header.Visible = false;
        }
    }

    /// <summary>
    /// Rebuilds both day lists whenever the day text box changes. This reselects the default from
    /// and to days.
    /// </summary>
    protected void txt_day_OnTextChanged(object sender, EventArgs e) {
        LoadDays();
    }

    /// <summary>
    /// Toggles the code-range panel so it is visible only when the user limits codes.
    /// </summary>
    protected void cb_all_codes_OnCheckedChanged(object sender, EventArgs e) {
        if (cb_all_codes.Checked)
            pnl_codes.Visible = false;
        else {
            pnl_codes.Visible = true;
        }
        // Resets every range box to its widest default whenever the box is toggled. search
        // converts these texts with Convert.ToInt32 in both modes, so they must always hold
        // integers. The reset also means a switch back to ranged mode starts unfiltered.
        txt_county_from.Text = "0";
        txt_county_to.Text = "99";
        txt_tran_from.Text = "0";
        txt_tran_to.Text = "9";
        txt_resident_from.Text = "0";
        txt_resident_to.Text = "9";
    }

    /// <summary>
    /// Fills the from and to day lists for the selected attendance type and turns the search and
    /// export buttons on only when at least one day exists. Both list boxes bind to the same table,
    /// so their values are DayNumber and their texts are the Day column. search later reads these
    /// values as the SQL day range.
    /// </summary>
    protected void LoadDays() {
        int licNum = System.Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string school_year = HttpContext.Current.Session["currentSQLYear"].ToString();
        string attendance_type = rbl_attendance.SelectedValue;

        DataTable dt_days = new DataTable();
        // The value "A" selects regular-year days for the building. Any other value loads the
        // summer-school days for all grades.
        if (attendance_type == "A") {
            dt_days = PrireTia.Common.LoadDaysByBuilding(licNum, school_year);
        }
        else {
            dt_days = PrireTia.Common.LoadSummerSchoolDaysAllGradesByBuilding(licNum, school_year);
        }

        // With no days there is nothing to put in the day range, so both actions are disabled
        // rather than left to fail on an empty selection.
        if (dt_days.Rows.Count > 0) {
            btn_search.Enabled = true;
            btn_export.Enabled = true;
        }
        else {
            btn_search.Enabled = false;
            btn_export.Enabled = false;
        }

        // The from list defaults to its first entry, which is the start of the loaded days.
        lbox_days_from.DataValueField = "DayNumber";
        lbox_days_from.DataTextField = "Day";
        lbox_days_from.DataSource = dt_days;
        lbox_days_from.DataBind();
        if (dt_days.Rows.Count > 0) {
            lbox_days_from.SelectedIndex = 0;
        }

        // The to list is bound from the same table, so one DayNumber selects matching entries in
        // both lists.
        lbox_days_to.DataValueField = "DayNumber";
        lbox_days_to.DataTextField = "Day";
        lbox_days_to.DataSource = dt_days;
        lbox_days_to.DataBind();

        // For regular attendance the to day defaults to the day number closest to today. Today is
        // formatted as month/day/year without zero padding, so month 3 and day 7 give "3/7/"
        // followed by the year. If no value ends up selected, the first entry is used.
        if (attendance_type == "A") {
            string day = System.DateTime.Now.Date.Month.ToString() + '/' + System.DateTime.Now.Date.Day.ToString() + '/' + System.DateTime.Now.Date.Year.ToString();
            lbox_days_to.SelectedValue = PrireTia.Common.FindClosestDayNumber(day, false).ToString();
            if (lbox_days_to.SelectedValue.Length == 0) {
                lbox_days_to.SelectedIndex = 0;
            }
        }
        else {
            // For summer attendance the to day defaults to the last entry, so the first search
            // covers every loaded summer day.
            if (lbox_days_to.Items.Count > 0) {
                lbox_days_to.SelectedIndex = lbox_days_to.Items.Count - 1;
            }
        }
    }

    /// <summary>
    /// Binds both grade drop-downs from the same grade table. The defaults are the first grade for
    /// from and the last grade for to, giving the full range. search strips the selected values
    /// down to letters and digits before it uses them.
    /// </summary>
    protected void LoadGrades() {
        DataTable grades = RalraTo.Attendance.LoadGradesAllBuilding();

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = grades;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = grades;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    /// <summary>
    /// Builds the CSV export. It reruns search with the current selections, then adds family,
    /// ethnicity and enrollment data for each student. The lookups need the raw StuRefNum, County,
    /// ResidentStatus and Transported columns, so they must finish before the columns are renamed
    /// or removed further down.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e) {
        string stutable = SqlTableDefinitions.GetAYearTablename("Students");
        string famtable = "Contacts";
        string enrollment_table = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
        string stucontactref_table = "StuContactRef";
        string stucontactref_other_table = "StuContactRefOther";

        // Export settings go through Session. The data table and the header row count are added
        // just before ExportFile_To_Text is called at the end.
        Session["ExportFileName"] = "Report_By_Student.csv";
        Session["ExportFileDelimiter"] = ",";

        int days_from_row_num = System.Convert.ToInt32(lbox_days_from.SelectedValue);
        int days_to_row_num = System.Convert.ToInt32(lbox_days_to.SelectedValue);

        // This ordering is appended to the family query built below. Row order there does not
        // affect the per-student lookup, which uses the first matching row.
        string sort = rbl_sort.SelectedValue;
        string order_by = "";
        switch (sort) {
            case "N":
                // REPLACE with the SQL-escaped '''' strips apostrophes from last names before
                // sorting, so a name written O'Neil sorts as ONeil.
                order_by = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "G":
                order_by = "ORDER BY s.Grade DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                order_by = "ORDER BY s.HomeRoom DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }

        // search replaces both tables through its out parameters, so these initial instances are
        // discarded. Its bool result, the advisor grouping flag, is not needed for a flat export.
        DataTable dt_formatted_attendance = new DataTable();
        DataTable dt_formatted_advisors = new DataTable();
        search(out dt_formatted_advisors, out dt_formatted_attendance);

        //Add a priv choice column
        DataColumn dc = new DataColumn();
        // The column starts empty for every student. It is filled below only for students who have
        // enrollment-history rows, so students without any keep a null value.
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "IsPrivateSchoolChoiceParticipant";
        dt_formatted_attendance.Columns.Add(dc);

        string studentId = "";
        string studentQueryEnd = "";
        // Joins every StuRefNum into a comma-separated list for the SQL IN clauses below, then
        // drops the trailing comma. For example, rows 12, 15 and 20 give "12,15,20".
        if (dt_formatted_attendance.Rows.Count > 0) {
            for (int j = 0; j < dt_formatted_attendance.Rows.Count; j++) {
                studentId = dt_formatted_attendance.Rows[j]["StuRefNum"].ToString();
                studentQueryEnd = studentQueryEnd + studentId + ",";
            }
            studentQueryEnd = studentQueryEnd.Remove(studentQueryEnd.Length - 1, 1);
        }

        string extra_where_to_keep_homeroom = "";
        // Fetches family contacts flagged for reports, along with ethnicity flags and a combined
        // city/state/zip (CSZ) for the listed students. A student with several matching contacts
        // gets several rows, and only the first row is used later.
        string ethnicity_query = "SELECT s.StuRefNum , c.FamRefNum , c.LastName AS 'Fam Last Name' , c.FirstName AS 'Fam First Name' , sr.EthnicityHispanic, sr.EthnicityIndian , sr.EthnicityAsian , sr.EthnicityBlack , sr.EthnicityPacificIslander , sr.EthnicityWhite , sr.EthnicityNorthAmericanIndian , c.Address , c.Address2 , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CSZ FROM " + famtable + " c JOIN " + stucontactref_table + " sc ON c.FamRefNum = sc.FamRefNum JOIN " + stutable + " s ON sc.StuRefNum = s.StuRefNum JOIN " + stucontactref_other_table + " sr ON s.StuRefNum = sr.StuRefNum WHERE s.StuRefNum IN (" + studentQueryEnd + ") AND sc.IsIncludeInReports = 1 AND sc.RecordType = " + (int)FAM_RELATIONSHIP.FAM + " " + extra_where_to_keep_homeroom + order_by;
        DataTable dt_ethnicity = TelmeLio.DataAccess.RunSqlQuerywithDataTable(ethnicity_query);

        // Each student can have several enrollment-history rows. The loop below folds them into
        // one private-choice value.
        DataTable dt_enrollment = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , eh.IsPrivateSchoolChoiceParticipant , eh.EntryDate , eh.ExitDate FROM " + enrollment_table + " eh JOIN " + stutable + " s ON eh.StuRefNum = s.StuRefNum WHERE s.StuRefNum IN (" + studentQueryEnd + ");");

        DataTable dt_family_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable(ethnicity_query);

        string ethnicity1 = "";
        string ethnicity2 = "";

        //Add it to the datatable
        dt_formatted_attendance.Columns.Add("EthnicityHispanic");
        // These columns are added as strings before the loop fills them. Students without a family
        // row keep nulls in all of them.
        dt_formatted_attendance.Columns.Add("EthnicityIndian");
        dt_formatted_attendance.Columns.Add("EthnicityAsian");
        dt_formatted_attendance.Columns.Add("EthnicityBlack");
        dt_formatted_attendance.Columns.Add("EthnicityPacificIslander");
        dt_formatted_attendance.Columns.Add("EthnicityWhite");
        dt_formatted_attendance.Columns.Add("Fam Last Name");
        dt_formatted_attendance.Columns.Add("Fam First Name");
        dt_formatted_attendance.Columns.Add("Address");
        dt_formatted_attendance.Columns.Add("Address2");
        dt_formatted_attendance.Columns.Add("CSZ");

        // Matches each attendance row to its family and enrollment rows with DataTable.Select on
        // StuRefNum, using the numeric value in an unquoted filter.
        for (int i = 0; i < dt_formatted_attendance.Rows.Count; i++) {
            ethnicity2 = "StuRefNum = " + dt_formatted_attendance.Rows[i]["StuRefNum"].ToString();
            // Only the first matching family row is copied into the export.
            DataRow[] ethnicity_row = dt_ethnicity.Select(ethnicity2);
            if (ethnicity_row.Length != 0) {
                string ethnicityHispanic = ethnicity_row[0]["EthnicityHispanic"].ToString();
                string ethnicityIndian = ethnicity_row[0]["EthnicityIndian"].ToString();
                string ethnicityAsian = ethnicity_row[0]["EthnicityAsian"].ToString();
                string ethnicityBlack = ethnicity_row[0]["EthnicityBlack"].ToString();
                string ethnicityPacificIslander = ethnicity_row[0]["EthnicityPacificIslander"].ToString();
                string ethnicityWhite = ethnicity_row[0]["EthnicityWhite"].ToString();
                string famLastName = ethnicity_row[0]["Fam Last Name"].ToString();
                string famFirstName = ethnicity_row[0]["Fam First Name"].ToString();
                string famAddress = ethnicity_row[0]["Address"].ToString();
                string famAddress2 = ethnicity_row[0]["Address2"].ToString();
                string famCSZ = ethnicity_row[0]["CSZ"].ToString();

                // Blank County, ResidentStatus and Transported values are written as "0", but only
                // for students who have a family row, because this runs inside that branch.
                if (dt_formatted_attendance.Rows[i]["County"].ToString().Length < 1) {
                    dt_formatted_attendance.Rows[i]["County"] = "0";
                }
                if (dt_formatted_attendance.Rows[i]["ResidentStatus"].ToString().Length < 1) {
                    dt_formatted_attendance.Rows[i]["ResidentStatus"] = "0";
                }
                if (dt_formatted_attendance.Rows[i]["Transported"].ToString().Length < 1) {
                    dt_formatted_attendance.Rows[i]["Transported"] = "0";
                }

                // The stored codes are turned into Yes, No or Not Set text through
                // ConvertEthnicity.
                dt_formatted_attendance.Rows[i]["EthnicityHispanic"] = ConvertEthnicity(ethnicityHispanic);
                dt_formatted_attendance.Rows[i]["EthnicityIndian"] = ConvertEthnicity(ethnicityIndian);
                dt_formatted_attendance.Rows[i]["EthnicityAsian"] = ConvertEthnicity(ethnicityAsian);
                dt_formatted_attendance.Rows[i]["EthnicityBlack"] = ConvertEthnicity(ethnicityBlack);
                dt_formatted_attendance.Rows[i]["EthnicityPacificIslander"] = ConvertEthnicity(ethnicityPacificIslander);
                dt_formatted_attendance.Rows[i]["EthnicityWhite"] = ConvertEthnicity(ethnicityWhite);
                dt_formatted_attendance.Rows[i]["Fam Last Name"] = famLastName;
                dt_formatted_attendance.Rows[i]["Fam First Name"] = famFirstName;
                dt_formatted_attendance.Rows[i]["Address"] = famAddress;
                dt_formatted_attendance.Rows[i]["Address2"] = famAddress2;
                dt_formatted_attendance.Rows[i]["CSZ"] = famCSZ;
            }

            //Add the private entry exit data to the datatable
            ethnicity1 = "StuRefNum = " + dt_formatted_attendance.Rows[i]["StuRefNum"].ToString();
            // Each student's enrollment rows are looked up separately from the family rows, so a
            // student can get a private-choice value without having any family data.
            DataRow[] entry_row = dt_enrollment.Select(ethnicity1);

            if (entry_row.Length != 0) {
                // Folds all of the student's enrollment rows into one value. allTrue starts true
                // and becomes false on any false row, and anyTrue becomes true on any true row.
                // True and false give "Sometimes", all true gives "Yes", and all false gives "No".
                bool anyTrue = false;
                bool allTrue = true;
                foreach (DataRow row in entry_row) {
                    if (System.Convert.ToBoolean(row["IsPrivateSchoolChoiceParticipant"])) {
                        anyTrue = true;
                    }
                    else {
                        allTrue = false;
                    }
                }

                dt_formatted_attendance.Rows[i]["IsPrivateSchoolChoiceParticipant"] = allTrue ? "Yes" : anyTrue ? "Sometimes" : "No";
            }
        }

        for (int i = 1; i <= dt_formatted_attendance.Constraints.Count; i++) {
            string constraint_name = "Constraint" + i.ToString();
            dt_family_info.Constraints.Remove(constraint_name);
        }

        //Clean up column names
        dt_formatted_attendance.Columns["FullName"].ColumnName = "Name";
        // These renames set the export headers. After this point the code must use the new names,
        // as the removals below do with "Priv Choice" and "PrivChoice".
        dt_formatted_attendance.Columns["StudentID"].ColumnName = "Stu #";
        dt_formatted_attendance.Columns.Remove("FirstName");
        dt_formatted_attendance.Columns.Remove("LastName");
        dt_formatted_attendance.Columns["TdyE"].ColumnName = "Exc Tdy";
        dt_formatted_attendance.Columns["TdyU"].ColumnName = "Unx Tdy";
        dt_formatted_attendance.Columns["TdyT"].ColumnName = "Tot Tdy";
        dt_formatted_attendance.Columns["AbsE"].ColumnName = "Exc Abs";
        dt_formatted_attendance.Columns["AbsU"].ColumnName = "Unx Abs";
        dt_formatted_attendance.Columns["AbsT"].ColumnName = "Tot Abs";
        dt_formatted_attendance.Columns["PresT"].ColumnName = "Attend";
        dt_formatted_attendance.Columns["NonmT"].ColumnName = "Nonmem";
        dt_formatted_attendance.Columns["ResidentStatus"].ColumnName = "Res";
        dt_formatted_attendance.Columns["Transported"].ColumnName = "Trans";
        dt_formatted_attendance.Columns["LastLocation"].ColumnName = "Last Loc";
        dt_formatted_attendance.Columns["IsPrivateSchoolChoiceProgramParticipant"].ColumnName = "Priv Choice";
        dt_formatted_attendance.Columns["IsPrivateSchoolChoiceParticipant"].ColumnName = "PrivChoice";

        // Only one private-choice column can stay. The student's own flag is kept only for WI at a
        // specs year up to 2018, and the enrollment-derived value only for WI from 2019 on. Any
        // other state drops both columns. For example, WI with year 2019 keeps PrivChoice.
        string licstate = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        Int16 schoolspecsyear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        if (licstate != "WI" || schoolspecsyear > 2018) {
            dt_formatted_attendance.Columns.Remove("Priv Choice");
        }
        if (licstate != "WI" || schoolspecsyear < 2019) {
            dt_formatted_attendance.Columns.Remove("PrivChoice");
        }
        // Homeroom and StuRefNum were needed for grouping and lookups but are removed before
        // output. This is why StuRefNum is dropped only after the loops above.
        dt_formatted_attendance.Columns.Remove("Homeroom");
        dt_formatted_attendance.Columns.Remove("StuRefNum");

        Session["ExportFileDataTable"] = dt_formatted_attendance;
        Session["ExportFileHeaderRowCount"] = "0";
        // The header row count of "0" is set just before the export call.
        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Runs search and shows the result on screen. The private-choice value is added per student
    /// the same way as in the export, and the result is bound either to the flat grid or to the
    /// advisor repeater, depending on the flag search returns.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e) {
        string stutable = SqlTableDefinitions.GetAYearTablename("Students");
        string enrollment_table = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");

        DataTable dt_attendance = new DataTable();
        DataTable dt_advisors = new DataTable();
        // The returned flag is true only for the homeroom sort "A". search has already switched
        // the matching placeholder visible.
        bool attendance_breakdown_by_advisor = search(out dt_advisors, out dt_attendance);

        //Add a priv choice column
        DataColumn dc = new DataColumn();
        // This column is named PrivChoice directly, because the grid shows no renamed export
        // headers.
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PrivChoice";
        dt_attendance.Columns.Add(dc);

        string studentId = "";
        string studentQueryEnd = "";
        // Builds the same comma-separated StuRefNum list as the export. An empty list means search
        // found no students.
        if (dt_attendance.Rows.Count > 0) {
            for (int j = 0; j < dt_attendance.Rows.Count; j++) {
                studentId = dt_attendance.Rows[j]["StuRefNum"].ToString();
                studentQueryEnd = studentQueryEnd + studentId + ",";
            }
            studentQueryEnd = studentQueryEnd.Remove(studentQueryEnd.Length - 1, 1);
        }

        // With no students the user gets a browser alert and nothing is rebound. The enrollment
        // query below would otherwise have an empty IN list.
        if (studentQueryEnd == "") {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoStudentsScript", "<script language='javascript'>alert('There are not any students marked in attendance.'); </script>", false);
            return;
        }

        DataTable dt_enrollment = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , eh.IsPrivateSchoolChoiceParticipant , eh.EntryDate , eh.ExitDate FROM " + enrollment_table + " eh JOIN " + stutable + " s ON eh.StuRefNum = s.StuRefNum WHERE s.StuRefNum IN (" + studentQueryEnd + ");");

        string ethnicity3 = "";
        // Uses the same all, some or none folding as the export. Students with no enrollment rows
        // keep a null PrivChoice.
        for (int i = 0; i < dt_attendance.Rows.Count; i++) {
            //Add the private entry exit data to the datatable
            ethnicity3 = "StuRefNum = " + dt_attendance.Rows[i]["StuRefNum"].ToString();
            DataRow[] entry_row = dt_enrollment.Select(ethnicity3);

            if (entry_row.Length != 0) {
                bool anyTrue = false;
                bool allTrue = true;
                foreach (DataRow row in entry_row) {
                    if (System.Convert.ToBoolean(row["IsPrivateSchoolChoiceParticipant"])) {
                        anyTrue = true;
                    }
                    else {
                        allTrue = false;
                    }
                }

                dt_attendance.Rows[i]["PrivChoice"] = allTrue ? "Yes" : anyTrue ? "Sometimes" : "No";
            }
        }

        string licstate = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        Int16 schoolspecsyear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Grid column 15 is shown only for WI from specs year 2019 on, the same rule the export
        // uses for keeping PrivChoice.
        if (licstate != "WI" || schoolspecsyear < 2019) {
            gv_absent_tardy.Columns[15].Visible = false;
        }
        else {
            gv_absent_tardy.Columns[15].Visible = true;
        }

        // In advisor mode a DataSet relates each advisor's TeacherNumber to the students'
        // Homeroom. Each repeater item then binds its own student list in
        // rpt_advisors_ItemDataBound.
        if (attendance_breakdown_by_advisor) {
            System.Data.DataSet ds = new System.Data.DataSet();

            ds.Tables.Add(dt_advisors);
            ds.Tables.Add(dt_attendance);

            // A DataRelation requires the parent and child columns to have matching types. Both
            // queries cast these values to UNSIGNED INTEGER.
            System.Data.DataRelation relation1 = new System.Data.DataRelation("advisor_id", ds.Tables[0].Columns["TeacherNumber"], ds.Tables[1].Columns["Homeroom"]);
            ds.Relations.Add(relation1);
            rpt_advisors.DataSource = ds.Tables[0].DefaultView;
            rpt_advisors.DataBind();
        }
        else {
            // The flat grid binds the student table directly. In this mode the advisor table is
            // left unused.
            gv_absent_tardy.DataSource = dt_attendance;
            gv_absent_tardy.DataBind();
        }

        // Printing is allowed only after a successful search. Both update panels are refreshed
        // explicitly so the header, data and search areas show the new state.
        btn_print.Enabled = true;
        ph_header.Visible = true;
        update_panel_data.Update();
        update_panel_search.Update();
    }

    /// <summary>
    /// Reads every filter control, builds two pairs of SQL statements, and returns the attendance
    /// totals and the advisor list. The first pair returns one row per student per day with AM and
    /// PM codes, plus matching advisors. The second returns one row per student with zeroed
    /// counters. CalcAttendance combines the day rows with the student rows over the selected day
    /// range. The return value tells the caller whether to group by advisor.
    /// </summary>
    protected bool search(out DataTable dt_advisors, out DataTable dt_student_attendance) {
        dt_student_attendance = new DataTable();
        dt_advisors = new DataTable();

        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_attendance_view = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string tablename_last_loc = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        string tablename_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablename_kindergartengroups = "static_kindergartengroups";
        string tablename_attendance = SqlTableDefinitions.GetAYearTablename("Attendance");
        string tablename_special_att = "SysInfo_SpecialAtt";

        string adminInfoTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        // Reads the first and last regular school day numbers. Summer days are taken to be those
        // outside this span, which every summer query below tests with DayNumber < first OR >
        // last.
        DataTable dtAdminInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + adminInfoTablename + ";");
        int firstSchoolDayNumber = System.Convert.ToInt32(dtAdminInfo.Rows[0]["FirstSchoolDayNumber"]);
        int lastSchoolDayNumber = System.Convert.ToInt32(dtAdminInfo.Rows[0]["LastSchoolDayNumber"]);

        string syear = HttpContext.Current.Session["currentSQLYear"].ToString();
        // These values are DayNumber values from the list boxes, not row positions. The selected
        // texts are also copied into the report header labels.
        int days_from_row_num = System.Convert.ToInt32(lbox_days_from.SelectedValue);
        int days_to_row_num = System.Convert.ToInt32(lbox_days_to.SelectedValue);
        string days_from_day = lbox_days_from.SelectedItem.Text;
        string days_to_day = lbox_days_to.SelectedItem.Text;
        lbl_date_from_data.Text = days_from_day;
        lbl_date_to_data.Text = days_to_day;
        // Grade values are reduced to letters and digits, because they are concatenated straight
        // into the SQL below.
        string grade_from = Regex.Replace(ddl_grade_from.SelectedValue, "[^0-9A-Za-z]", "");
        string grade_to = Regex.Replace(ddl_grade_to.SelectedValue, "[^0-9A-Za-z]", "");
        bool all_codes = cb_all_codes.Checked;
        // These conversions throw on non-numeric text even when all codes is checked.
        // cb_all_codes_OnCheckedChanged keeps the boxes filled with integers for this reason.
        int county_from = System.Convert.ToInt32(txt_county_from.Text);
        int county_to = System.Convert.ToInt32(txt_county_to.Text);
        int tran_from = System.Convert.ToInt32(txt_tran_from.Text);
        int tran_to = System.Convert.ToInt32(txt_tran_to.Text);
        int res_from = System.Convert.ToInt32(txt_resident_from.Text);
        int res_to = System.Convert.ToInt32(txt_resident_to.Text);
        string sort = rbl_sort.SelectedValue;
        string order_by = "";
        bool attendance_breakdown_by_advisor = false;
        int licNum = System.Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string attendance_type = rbl_attendance.SelectedValue;
        // The sort choice sets the ORDER BY text and chooses between grid and repeater. An unknown
        // value leaves order_by empty, and the grade sort is rebuilt further down.
        switch (sort) {
            case "N":
                ph_gridview.Visible = true;
                ph_repeater.Visible = false;
                attendance_breakdown_by_advisor = false;
                order_by = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

                break;
            case "G":
                ph_gridview.Visible = true;
                ph_repeater.Visible = false;
                attendance_breakdown_by_advisor = false;
                order_by = "ORDER BY s.Grade DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                ph_gridview.Visible = false;
                ph_repeater.Visible = true;
                attendance_breakdown_by_advisor = true;
                order_by = "ORDER BY s.Homeroom DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }

        string select_student_fields = "";
        string select_advisors = "";

        string grade_select_fields = "";
        bool grade_has_kg = false;

        // A grade value containing K carries a kindergarten group number as its second character,
        // for example "K2" gives group "2". If both ends are kindergarten, only grade 0 rows
        // within that group range are selected.
        if (grade_from.Contains("K") && grade_to.Contains("K")) {
            string light_blue = grade_from.Substring(1, 1);
            string end_light_blue = grade_to.Substring(1, 1);
            // A to-group of "0" with a nonzero from-group selects group 0 together with groups
            // from the start up to 6. For example, K2 to K0 gives KindergartenGroup = 0 OR BETWEEN
            // 2 AND 6. This matches the sort order below, which places group 0 after 6.
            if (light_blue != "0" && end_light_blue == "0") {
                grade_select_fields = "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + light_blue + " AND 6) AND s.Grade = 0 ";
            }
            else {
                grade_select_fields = "AND s.KindergartenGroup BETWEEN " + light_blue + " AND " + end_light_blue + " AND s.Grade = 0 ";
            }
            grade_has_kg = true;
        }
        else if (grade_from.Contains("K") && !grade_to.Contains("K")) {
            // Starting in kindergarten and ending at a numbered grade selects the kindergarten
            // groups from the start group onward, plus grades 1 to grade_to. A start group of "0"
            // selects only group 0 among the kindergarten rows.
            string light_blue = grade_from.Substring(1, 1);
            if (light_blue != "0") {
                grade_select_fields = "AND (((s.KindergartenGroup BETWEEN " + light_blue + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
            }
            else {
                grade_select_fields = "AND ((s.KindergartenGroup = " + light_blue + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
            }
            grade_has_kg = true;
        }
        else {
            // With no K in the from grade, a plain numeric BETWEEN on Grade is used.
            grade_select_fields = "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
            grade_has_kg = false;
        }

        // The grade sort is rebuilt here so that, when kindergarten is included, FIND_IN_SET
        // orders the groups 1 to 6 first and group 0 last within grade 0.
        if (sort == "G") {
            if (grade_has_kg) {
                order_by = "ORDER BY s.Grade, FIND_IN_SET(s.KindergartenGroup, '1,2,3,4,5,6,0'), s.LastName, s.FirstName, s.MiddleName;";
            }
            else {
                order_by = "ORDER BY s.Grade, s.LastName, s.FirstName, s.MiddleName;";
            }
        }
        // In all-codes mode the county, resident and transport ranges are left out of every query.
        // In the branch below they are added.
        if (all_codes) {
            //student query with all codes
            string grade_name_field = ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName ";
            string kg_num_field = ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup ";

            select_student_fields = "SELECT s.StuRefNum , s.FirstName , s.LastName , s.Grade " + grade_name_field + kg_num_field;
            // dummydaynum keeps the raw joined day number, which can be null, and DayNumber
            // replaces null with 0. For summer attendance the day comes from the generated x set
            // rather than from an attendance row.
            if (attendance_type == "A") {
                select_student_fields = select_student_fields + ", a.DayNumber AS dummydaynum , (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber ";
            }
            else {
                select_student_fields = select_student_fields + ", x.DayNumber AS dummydaynum , (CASE WHEN x.DayNumber IS NULL THEN 0 ELSE x.DayNumber END) AS DayNumber ";
            }
            // GradeGroup pads grades 1 to 9 with a leading zero, so grade 4 becomes "04" while
            // grade 10 stays "10". Kindergarten uses the group's grade value instead. The summer
            // filter after the query compares this text with the GradeGroup column of the
            // special-day table.
            select_student_fields = select_student_fields + ", (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode , (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode , CAST(IFNULL(s.Homeroom, 0) AS UNSIGNED INTEGER) AS Homeroom , (CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupGradeValue WHEN s.Grade IN (1,2,3,4,5,6,7,8,9) THEN CONCAT('0', s.Grade) ELSE s.Grade END) AS GradeGroup ";
            select_student_fields = select_student_fields + "FROM " + tablename_students + " s ";
            if (attendance_type == "A") {
                // For regular attendance, a LEFT JOIN keeps students who have no attendance rows
                // in the range.
                select_student_fields = select_student_fields + "LEFT JOIN " + tablename_attendance_view + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + days_from_row_num.ToString() + " AND " + days_to_row_num.ToString() + " ";
            }
            else {
                // For summer attendance, x pairs each student with every summer special day in the
                // range that is outside the regular school span. The LEFT JOIN to attendance then
                // adds codes where they exist, so days with no record still appear with codes 0.
                select_student_fields = select_student_fields + "JOIN (SELECT DISTINCT s1.StuRefNum , d1.DayNumber FROM " + tablename_students + " s1 join " + tablename_special_att + " d1 WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + syear + " AND d1.dbbuildingnumber = " + licNum.ToString() + " AND d1.DayNumber BETWEEN " + days_from_row_num.ToString() + " AND " + days_to_row_num.ToString() + " AND (d1.DayNumber < " + firstSchoolDayNumber.ToString() + " OR d1.DayNumber > " + lastSchoolDayNumber.ToString() + ") ) x ON s.StuRefNum = x.StuRefNum LEFT JOIN " + tablename_attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum AND a.AMcode NOT IN(5) AND a.PMcode NOT IN(5) ";
            }

            // Students with an empty first or last name, or in another building, are excluded.
            select_student_fields = select_student_fields + "LEFT JOIN " + tablename_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                                "WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + licNum.ToString() + " ";

            // The inclusion flag depends on the attendance type: IncludeInAttendance for regular
            // days, IncludeInAttendanceSummer for summer days.
            if (attendance_type == "A") {
                select_student_fields = select_student_fields + "AND s.IncludeInAttendance = 1 ";
            }
            else {
                select_student_fields = select_student_fields + "AND s.IncludeInAttendanceSummer = 1 ";
            }

            // The grade condition built above closes the per-day query.
            select_student_fields = select_student_fields + grade_select_fields + ";";

            // The advisor query uses the same joins and filters as the student query, so it lists
            // only homerooms that have students in the result. A teacher with an empty name falls
            // back to the teacher number as text.
            select_advisors = "SELECT DISTINCT  CAST(IFNULL(t.TeacherNumber, 0) AS UNSIGNED INTEGER) AS TeacherNumber , (CASE WHEN t.Teacher = '' THEN CAST(t.TeacherNumber AS CHAR) ELSE t.Teacher END) AS Teacher FROM " + tablename_students + " s " +
                                "LEFT JOIN " + tablename_teachers + " t ON s.HomeRoom = t.TeacherNumber ";

            if (attendance_type == "A") {
                select_advisors = select_advisors + "LEFT JOIN " + tablename_attendance_view + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + days_from_row_num.ToString() + " AND " + days_to_row_num.ToString() + " ";
            }
            else {
                select_advisors = select_advisors + "JOIN (SELECT DISTINCT s1.StuRefNum , d1.DayNumber FROM " + tablename_students + " s1 join " + tablename_special_att + " d1 WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + syear + " AND d1.dbbuildingnumber = " + licNum.ToString() + " AND d1.DayNumber BETWEEN " + days_from_row_num.ToString() + " AND " + days_to_row_num.ToString() + " AND (d1.DayNumber < " + firstSchoolDayNumber.ToString() + " OR d1.DayNumber > " + lastSchoolDayNumber.ToString() + ") ) x ON s.StuRefNum = x.StuRefNum LEFT JOIN " + tablename_attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum AND a.AMcode NOT IN(5) AND a.PMcode NOT IN(5) ";
            }

            // DISTINCT plus the join keeps one row per homeroom, ordered by teacher number for the
            // repeater.
            select_advisors = select_advisors + "WHERE s.DbBuildingNumber = " + licNum.ToString() + " ";
            if (attendance_type == "A") {
                select_advisors = select_advisors + "AND s.IncludeInAttendance = 1 ";
            }
            else {
                select_advisors = select_advisors + "AND s.IncludeInAttendanceSummer = 1 ";
            }

            select_advisors = select_advisors + "AND s.LastName <> '' AND s.FirstName <> '' " + grade_select_fields + "ORDER BY t.TeacherNumber;";
        }
        else {
            //student query with only the codes from the selected range
            string grade_name_field = ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName ";
            // This branch is the same as the all-codes branch, except that county, resident status
            // and transport ranges are added, with nulls counted as 0.
            string kg_num_field = ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup ";

            select_student_fields = "SELECT s.StuRefNum , s.FirstName , s.LastName , s.Grade " + grade_name_field + kg_num_field;
            if (attendance_type == "A") {
                select_student_fields = select_student_fields + ", a.DayNumber AS dummydaynum , (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber ";
            }
            else {
                select_student_fields = select_student_fields + ", x.DayNumber AS dummydaynum , (CASE WHEN x.DayNumber IS NULL THEN 0 ELSE x.DayNumber END) AS DayNumber ";
            }
            select_student_fields = select_student_fields + ", (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode , (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode , CAST(IFNULL(s.Homeroom, 0) AS UNSIGNED INTEGER) AS Homeroom , (CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupGradeValue WHEN s.Grade IN (1,2,3,4,5,6,7,8,9) THEN CONCAT('0', s.Grade) ELSE s.Grade END) AS GradeGroup " +
                                "FROM " + tablename_students + " s ";

            if (attendance_type == "A") {
                select_student_fields = select_student_fields + "LEFT JOIN " + tablename_attendance_view + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + days_from_row_num.ToString() + " AND " + days_to_row_num.ToString() + " ";
            }
            else {
                select_student_fields = select_student_fields + "JOIN (SELECT DISTINCT s1.StuRefNum , d1.DayNumber FROM " + tablename_students + " s1 join " + tablename_special_att + " d1 WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + syear + " AND d1.dbbuildingnumber = " + licNum.ToString() + " AND d1.DayNumber BETWEEN " + days_from_row_num.ToString() + " AND " + days_to_row_num.ToString() + " AND (d1.DayNumber < " + firstSchoolDayNumber.ToString() + " OR d1.DayNumber > " + lastSchoolDayNumber.ToString() + ") ) x ON s.StuRefNum = x.StuRefNum LEFT JOIN " + tablename_attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum AND a.AMcode NOT IN(5) AND a.PMcode NOT IN(5) ";
            }

            select_student_fields = select_student_fields + "LEFT JOIN " + tablename_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                                "WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + licNum.ToString() + " ";

            if (attendance_type == "A") {
                select_student_fields = select_student_fields + "AND s.IncludeInAttendance = 1 ";
            }
            else {
                select_student_fields = select_student_fields + "AND s.IncludeInAttendanceSummer = 1 ";
            }

            // IFNULL makes a student with no county, resident or transport value match any range
            // that includes 0, such as the default 0 to 99.
            select_student_fields = select_student_fields + grade_select_fields + "AND IFNULL(s.County,0) BETWEEN " + county_from.ToString() + " AND " + county_to.ToString() + " " +
                                "AND IFNULL(s.ResidentStatus,0) BETWEEN " + res_from.ToString() + " AND " + res_to.ToString() + " " +
                                "AND IFNULL(s.Transported,0) BETWEEN " + tran_from.ToString() + " AND " + tran_to.ToString() + ";";

            // The advisor list gets the same range filters, so advisor groups match the filtered
            // students.
            select_advisors = "SELECT DISTINCT  CAST(IFNULL(t.TeacherNumber, 0) AS UNSIGNED INTEGER) AS TeacherNumber , (CASE WHEN t.Teacher = '' THEN CAST(t.TeacherNumber AS CHAR) ELSE t.Teacher END) AS Teacher FROM " + tablename_students + " s " +
                                "LEFT JOIN " + tablename_teachers + " t ON s.HomeRoom = t.TeacherNumber ";

            if (attendance_type == "A") {
                select_advisors = select_advisors + "LEFT JOIN " + tablename_attendance_view + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + days_from_row_num.ToString() + " AND " + days_to_row_num.ToString() + " ";
            }
            else {
                select_advisors = select_advisors + "JOIN (SELECT DISTINCT s1.StuRefNum , d1.DayNumber FROM " + tablename_students + " s1 join " + tablename_special_att + " d1 WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + syear + " AND d1.dbbuildingnumber = " + licNum.ToString() + " AND d1.DayNumber BETWEEN " + days_from_row_num.ToString() + " AND " + days_to_row_num.ToString() + " AND (d1.DayNumber < " + firstSchoolDayNumber.ToString() + " OR d1.DayNumber > " + lastSchoolDayNumber.ToString() + ") ) x ON s.StuRefNum = x.StuRefNum LEFT JOIN " + tablename_attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum AND a.AMcode NOT IN(5) AND a.PMcode NOT IN(5) ";
            }

            select_advisors = select_advisors + "WHERE s.DbBuildingNumber = " + licNum.ToString() + " ";
            if (attendance_type == "A") {
                select_advisors = select_advisors + "AND s.IncludeInAttendance = 1 ";
            }
            else {
                select_advisors = select_advisors + "AND s.IncludeInAttendanceSummer = 1 ";
            }

            select_advisors = select_advisors + "AND s.LastName <> '' AND s.FirstName <> '' " + grade_select_fields +
                                "AND IFNULL(s.County,0) BETWEEN " + county_from.ToString() + " AND " + county_to.ToString() + " " +
                                "AND IFNULL(s.ResidentStatus,0) BETWEEN " + res_from.ToString() + " AND " + res_to.ToString() + " " +
                                "AND IFNULL(s.Transported,0) BETWEEN " + tran_from.ToString() + " AND " + tran_to.ToString() + " " +
                                "ORDER BY t.TeacherNumber;";
        }

        // Runs the per-day query through the attendance library and returns the day rows that
        // CalcAttendance combines below.
        DataTable dt = RalraTo.Attendance.CalcAttendanceSpecialDays(select_student_fields);

        // For summer attendance, day rows are kept only if their GradeGroup appears among the
        // summer special days in the range.
        if (attendance_type == "SSA") {
            DataTable special_att = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, AttCode, GradeGroup FROM " + tablename_special_att + " WHERE YearXXYY = " + syear + " AND DbBuildingNumber = " + licNum.ToString() + " AND DayNumber BETWEEN " + days_from_row_num.ToString() + " AND " + days_to_row_num.ToString() + " AND (DayNumber < " + firstSchoolDayNumber.ToString() + " OR DayNumber > " + lastSchoolDayNumber.ToString() + ") AND AttCode <> 3;");
            //for each line in dt, search for a matching grade groups from special_att, if nothing, delete row
            for (int i = 0; i < dt.Rows.Count; i++) {
                // The filter quotes GradeGroup as a string, matching the zero-padded text built in
                // the SQL.
                string GradeGroup = dt.Rows[i]["GradeGroup"].ToString();
                DataRow[] speical_att_rows = special_att.Select("GradeGroup = '" + GradeGroup + "'");
                if (speical_att_rows.Length == 0) {
                    dt.Rows[i].Delete();
                }
            }
            // AcceptChanges commits the deletions, so the removed rows drop out of dt before it is
            // passed to CalcAttendance.
            dt.AcceptChanges();
        }

        // The second query returns one row per student, with the report columns and counters
        // preset to 0.0. The 0.0 literals give those columns a decimal type. Its order_by decides
        // the row order of the result.
        string select_attendance = "";

        if (all_codes) {
            if (attendance_type == "A") {
                // Regular mode joins the attendance view over the chosen day range. Last location
                // defaults to 0, and Homeroom is cast the same way as TeacherNumber so the advisor
                // relation can link them.
                select_attendance = "SELECT DISTINCT   CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.StudentID , s.FirstName , s.LastName , s.Grade , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , 0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT, 0.0 AS NonmT, s.County , s.ResidentStatus , s.Transported , (CASE WHEN l.LastLocation IS NULL THEN 0 ELSE l.LastLocation END) AS LastLocation , CAST(IFNULL(s.Homeroom, 0) AS UNSIGNED INTEGER) AS Homeroom , s.IsPrivateSchoolChoiceProgramParticipant , s.StuRefNum " +
                     "FROM " + tablename_students + " s LEFT JOIN " + tablename_attendance_view + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + days_from_row_num.ToString() + " AND " + days_to_row_num.ToString() + " " +
                     "LEFT JOIN " + tablename_last_loc + " l ON s.StuRefNum = l.StuRefNum " +
                     "LEFT JOIN " + tablename_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                    "WHERE s.LastName <> '' AND s.FirstName <> '' " + grade_select_fields + "AND s.DbBuildingNumber = " + licNum.ToString() + " AND s.IncludeInAttendance = 1 " + order_by;
            }
            else {
                // Summer mode joins the attendance table directly, with the same code exclusion
                // and outside-the-school-span day test used in the per-day query.
                select_attendance = "SELECT DISTINCT   CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.StudentID , s.FirstName , s.LastName , s.Grade , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , 0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT, 0.0 AS NonmT, s.County , s.ResidentStatus , s.Transported , (CASE WHEN l.LastLocation IS NULL THEN 0 ELSE l.LastLocation END) AS LastLocation , CAST(IFNULL(s.Homeroom, 0) AS UNSIGNED INTEGER) AS Homeroom , s.IsPrivateSchoolChoiceProgramParticipant , s.StuRefNum " +
                     "FROM " + tablename_students + " s LEFT JOIN " + tablename_attendance + " a ON s.StuRefNum = a.StuRefNum AND a.AMcode NOT IN (5) AND a.PMcode NOT IN (5) AND a.DayNumber BETWEEN " + days_from_row_num.ToString() + " AND " + days_to_row_num.ToString() + " AND (a.DayNumber < " + firstSchoolDayNumber.ToString() + " OR a.DayNumber > " + lastSchoolDayNumber.ToString() + ") " +
                     "LEFT JOIN " + tablename_last_loc + " l ON s.StuRefNum = l.StuRefNum " +
                     "LEFT JOIN " + tablename_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                    "WHERE s.LastName <> '' AND s.FirstName <> '' " + grade_select_fields + "AND s.DbBuildingNumber = " + licNum.ToString() + " AND s.IncludeInAttendanceSummer = 1 " + order_by;
            }
        }
        else {
            if (attendance_type == "A") {
                // Same as the all-codes regular query, with the county, resident and transport
                // ranges added.
                select_attendance = "SELECT DISTINCT  CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.StudentID , s.FirstName , s.LastName , s.Grade , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , 0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT, 0.0 AS NonmT, s.County , s.ResidentStatus , s.Transported , (CASE WHEN l.LastLocation IS NULL THEN 0 ELSE l.LastLocation END) AS LastLocation , CAST(IFNULL(s.Homeroom, 0) AS UNSIGNED INTEGER) AS Homeroom , s.IsPrivateSchoolChoiceProgramParticipant , s.StuRefNum " +
                     "FROM " + tablename_students + " s LEFT JOIN " + tablename_attendance_view + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + days_from_row_num.ToString() + " AND " + days_to_row_num.ToString() + " " +
                     "LEFT JOIN " + tablename_last_loc + " l ON s.StuRefNum = l.StuRefNum " +
                     "LEFT JOIN " + tablename_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                    "WHERE s.LastName <> '' AND s.FirstName <> '' " + grade_select_fields + "AND IFNULL(s.County,0) BETWEEN " + county_from.ToString() + " AND " + county_to.ToString() + " " +
                    "AND IFNULL(s.ResidentStatus,0) BETWEEN " + res_from.ToString() + " AND " + res_to.ToString() + " " +
                    "AND IFNULL(s.Transported,0) BETWEEN " + tran_from.ToString() + " AND " + tran_to.ToString() + " " +
                    "AND s.DbBuildingNumber = " + licNum.ToString() + " AND s.IncludeInAttendance = 1 " + order_by;
            }
            else {
                // Same as the all-codes summer query, with the county, resident and transport
                // ranges added.
                select_attendance = "SELECT DISTINCT  CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.StudentID , s.FirstName , s.LastName , s.Grade , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , 0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT, 0.0 AS NonmT, s.County , s.ResidentStatus , s.Transported , (CASE WHEN l.LastLocation IS NULL THEN 0 ELSE l.LastLocation END) AS LastLocation , CAST(IFNULL(s.Homeroom, 0) AS UNSIGNED INTEGER) AS Homeroom , s.IsPrivateSchoolChoiceProgramParticipant , s.StuRefNum " +
                     "FROM " + tablename_students + " s LEFT JOIN " + tablename_attendance + " a ON s.StuRefNum = a.StuRefNum AND a.AMcode NOT IN (5) AND a.PMcode NOT IN (5) AND a.DayNumber BETWEEN " + days_from_row_num.ToString() + " AND " + days_to_row_num.ToString() + " AND (a.DayNumber < " + firstSchoolDayNumber.ToString() + " OR a.DayNumber > " + lastSchoolDayNumber.ToString() + ") " +
                     "LEFT JOIN " + tablename_last_loc + " l ON s.StuRefNum = l.StuRefNum " +
                     "LEFT JOIN " + tablename_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                    "WHERE s.LastName <> '' AND s.FirstName <> '' " + grade_select_fields + "AND IFNULL(s.County,0) BETWEEN " + county_from.ToString() + " AND " + county_to.ToString() + " " +
                    "AND IFNULL(s.ResidentStatus,0) BETWEEN " + res_from.ToString() + " AND " + res_to.ToString() + " " +
                    "AND IFNULL(s.Transported,0) BETWEEN " + tran_from.ToString() + " AND " + tran_to.ToString() + " " +
                    "AND s.DbBuildingNumber = " + licNum.ToString() + " AND s.IncludeInAttendanceSummer = 1 " + order_by;
            }
        }

        DataTable students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(select_attendance);

        // CalcAttendance takes the per-day rows, the student rows and the day range. Its result is
        // the student table that both callers bind or export.
        dt_student_attendance = RalraTo.Attendance_thread_safe.CalcAttendance(dt, students, days_from_row_num, days_to_row_num);
        // The advisor query runs last, after the student queries. It is returned even when the
        // caller does not group by advisor.
        dt_advisors = TelmeLio.DataAccess.RunSqlQuerywithDataTable(select_advisors);
        return attendance_breakdown_by_advisor;
    }

    /// <summary>
    /// Binds the nested student repeater for each advisor item from the "advisor_id" relation
    /// created in btn_search_Click. Header and footer items have no data row, so they are skipped.
    /// </summary>
    protected void rpt_advisors_ItemDataBound(Object sender, RepeaterItemEventArgs e) {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) {
            Repeater rpt_students = (Repeater)e.Item.FindControl("rpt_students");
            System.Data.DataRowView drv = (System.Data.DataRowView)e.Item.DataItem;
            rpt_students.DataSource = drv.CreateChildView("advisor_id");
            rpt_students.DataBind();
        }
    }

    /// <summary>
    /// Maps a stored ethnicity code to export text. "1" becomes No and "2" becomes Yes. Any other
    /// value, including an empty string from a null column, becomes Not Set.
    /// </summary>
    protected string ConvertEthnicity(string ethnicity) {
        if (ethnicity == "1") {
            return "No";
        }
        else if (ethnicity == "2") {
            return "Yes";
        }
        else {
            return "Not Set";
        }
    }

    /// <summary>
    /// Changing between regular and summer attendance hides the old results and disables every
    /// action. LoadDays then reloads the day lists for the new type and turns search and export
    /// back on only if days exist.
    /// </summary>
    protected void rbl_attendance_SelectedIndexChanged(object sender, EventArgs e) {
        btn_search.Enabled = false;
        btn_export.Enabled = false;
        btn_print.Enabled = false;
        ph_header.Visible = false;
        ph_repeater.Visible = false;
        ph_gridview.Visible = false;
        update_panel_data.Update();

        LoadDays();
    }
}
