/*
 * Builds a grade point average report for one chosen term and a chosen set of students, shown in a
 * grid or exported as a comma-separated file. On first load, Page_Load fills the term-type list,
 * restores the saved term selections and checkbox settings, and starts in grade mode. ManageTerms
 * and ManageSelect decide which term list and which student-selection inputs are visible. The
 * search and export buttons both call search. It builds a WHERE fragment from the selection mode,
 * queries students and their schedule grades, can overlay live gradebook grades, and calls the
 * grade routines for term, year and cumulative GPAs and credits for each student. search then
 * sorts the rows, adds a separator row and an average row, and relabels the grid headers, and the
 * export handler renames the columns for the file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Http;
using System.Web.Http;
using ObvaDor;
using System.Xml.Serialization;
using System.Xml.Linq;

public partial class grade_point_averages : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request, so the export button is registered on postbacks too. Everything
    /// inside the IsPostBack check runs only on the first load of the page.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // register controls with script manager
        var sm = ScriptManager.GetCurrent(this.Page);
        // Registering btn_export as a postback control makes it post back fully even inside an
        // UpdatePanel. A file download needs this, because an asynchronous partial postback cannot
        // deliver a file response to the browser.
        sm.RegisterPostBackControl(this.btn_export);

        if (!Page.IsPostBack)
        {
            // When the user is logged into the district, the in-district panel is shown and the
            // method returns at once, skipping every setup step below. The remaining steps run
            // only on the not-in-district path.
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

            // make sure user is authorized
            CurrentUserSettings.GetCurrentUserPriv(3);

            // get term types
            ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
            // TermTypeID is the value field because ManageTerms, search and the saved preference
            // all compare the selected value against strings such as "4", "2", "8", "11" and "35".
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();

            // These removals have to come after DataBind, because binding again would bring both
            // entries back. Items[0], used below as the default term type, is therefore the first
            // entry still in the list.
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));        // no exam
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));        // custom

            // Make two values
            string textboxValue = txt_find.ClientID.ToString();
            // Client IDs rather than server IDs go into the script call, because controls inside
            // naming containers render with element ids that differ from their server names.
            string listboxValue = lbox_student_names.ClientID.ToString();

            // Add the JavaScript functions
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + textboxValue + "' , '" + listboxValue + "');");

            // recalled saved settings
            ddl_term_types.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1   // add 1 because we are doing the year as of this year's first day and seeding that with last year's data
                                                                                    , "ReportCards_CurrentTermType"
                                                                                    , ddl_term_types.Items[0].Value);

            // Each LoadPreference call falls back to its last argument when nothing is stored.
            // Assigning SelectedValue a value that matches no item in a populated list raises an
            // exception, so any saved value must still be one of the list's item values.
            rbl_Semesters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1          // add 1 because we are doing the year as of this year's first day and seeding that with last year's data
                                                                             , "ReportCards_CurrentSem"
                                                                             , "2");

            rbl_Quarters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1         // add 1 because we are doing the year as of this year's first day and seeding that with last year's data
                                                                             , "ReportCards_CurrentQtr"
                                                                             , "4");

            rbl_Trimesters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1       // add 1 because we are doing the year as of this year's first day and seeding that with last year's data
                                                                             , "ReportCards_CurrentTri"
                                                                             , "8");

            // rbl_Summer has no saved preference, here or in btn_search_Click, so it keeps
            // whatever selection it starts with.
            rbl_Weeks.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1      // add 1 because we are doing the year as of this year's first day and seeding that with last year's data
                                                                             , "ReportCards_CurrentHex"
                                                                             , "11");

            // ManageTerms must run after the term type is restored, because it shows the radio
            // list that matches the selected value of ddl_term_types.
            ManageTerms();

            // setup select radioboxes
            rbl_select.SelectedValue = "G";
            // Starting in grade mode makes ManageSelect call LoadGrades. search reads
            // SelectedItem.Text of both grade lists on every run, whatever mode is chosen, so the
            // lists need to be filled here.
            ManageSelect();

            // The criteria label stays hidden until btn_search_Click fills it and makes it
            // visible.
            lbl_header.Visible = false;

            // set include incomplete cb from database setting
            MySql.Data.MySqlClient.MySqlConnection cn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // The preference is stored as the text of a bool, such as "True" or "False". The
            // default "0" does not parse as a bool, so with no saved value TryParse fails and the
            // box stays unchecked. For example, "True" gives checked, while "0" or "1" gives
            // unchecked.
            string result = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Include_Incomplete_gpa", "0", cn);
            bool checked_value = false;

            if (!bool.TryParse(result, out checked_value))
                checked_value = false;

            cb_include_incomplete.Checked = checked_value;

            // set calculate credits as unweighted cb from database setting
            bool as_unweigthed = false;

            // Same rule as the incomplete setting above: the default "0", and any text that is not
            // a bool, leave the box unchecked.
            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Calculate_As_Unweighted_GPA", "0", cn), out as_unweigthed))
                as_unweigthed = false;

            cb_calculate_as_unweighted.Checked = as_unweigthed;
        }
    }

    /// <summary>
    /// Fills the random-pick source list from the student routine, with FullName as the shown text
    /// and StudentID as the value. Those StudentID values are what search later joins into the IN
    /// list.
    /// </summary>
    protected void LoadStudents()
    {
        DataTable dt = new DataTable();

        // The empty table created above is replaced by the routine's result. Only the bound table
        // matters.
        dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);

        // load list box
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";
        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();
    }

    /// <summary>
    /// Binds one grade table to both range lists. The range starts at the first and last rows, so
    /// an untouched selection covers every listed grade.
    /// </summary>
    protected void LoadGrades()
    {
        // load the list
        DataTable dt = new DataTable();

        dt = NorleTro.Student.LoadGradesAllBuilding(false);

        // load grade DDLs
        ddl_grade_from.DataTextField = "Grade";
        // GradeNumber is the value search splices into the grade clause. Values containing "K"
        // take the kindergarten branches there, and the others go straight into a BETWEEN.
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        // With an empty table this sets -1, which leaves the to-list with no selection.
        ddl_grade_to.SelectedIndex = dt.Rows.Count - 1;
    }

    /// <summary>
    /// Re-running ManageSelect on every mode change also clears the inputs of the newly chosen
    /// mode, as ManageSelect does in each case.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ManageSelect();
    }

    /// <summary>
    /// Each click adds the clicked student to the picked list. No check is made for an entry
    /// already there, so picking the same name twice lists it twice, and search then writes that ID
    /// twice into the IN list.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        // load the sub list with items selected from the populated list
        ListItem item = new ListItem();

        item.Value = lbox_student_names.SelectedItem.Value;
        item.Text = lbox_student_names.SelectedItem.Text;


        lbox_student_sub.Items.Add(item);
        lbox_student_sub.DataBind();
    }

    /// <summary>
    /// ListItem equality compares both Text and Value. The new item built from the selection
    /// therefore matches, and removes, the first picked entry with the same pair.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        // remove item from the populated list
        ListItem item = new ListItem();

        item.Value = lbox_student_sub.SelectedItem.Value;
        item.Text = lbox_student_sub.SelectedItem.Text;

        lbox_student_sub.Items.Remove(item);
    }

    /// <summary>
    /// Makes exactly one of the four input placeholders visible for the chosen mode and resets that
    /// mode's inputs. A value other than S, R, G or A leaves every placeholder as it was.
    /// </summary>
    protected void ManageSelect()
    {
        var sel = rbl_select.SelectedValue.ToString();

        switch (sel)
        {
            case "S":
                // sequential
                ph_sequential.Visible = true;
                // Clearing the range boxes means a switch back to sequential mode drops any
                // earlier IDs.
                txt_student_from.Text = "";
                txt_student_to.Text = "";

                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;

            case "R":
                // random
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                // Picked students are cleared and the source list is reloaded each time random
                // mode is chosen, so earlier picks do not carry over.
                lbox_student_sub.Items.Clear();
                LoadStudents();

                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;
            case "G":
                // by grades
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                // Each time grade mode is chosen, LoadGrades rebinds the lists and resets the
                // range to the first through the last grade.
                LoadGrades();
                break;
            case "A":
                // by advisor
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                // The advisor range boxes are cleared on entry, like the sequential ones.
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                break;
        }
    }

    /// <summary>
    /// Runs the same search as the grid, then turns the internal column names into file headings
    /// and passes the table to the shared export routine.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt = new DataTable();
        string termName = "";

        search(out termName, out dt);

        dt.Columns["AdvisorName"].ColumnName = "Advisor";
        dt.Columns["StudentGradeName"].ColumnName = "Grade";
        dt.Columns["StudentName"].ColumnName = "Name";
        dt.Columns["StudentID"].ColumnName = "Number";
        // The term text that search returns goes into three headings. For a term text T they
        // become "T GPA", "Cum GPA after T" and "Credits after T".
        dt.Columns["GPATerm"].ColumnName = termName + " GPA";
        dt.Columns["GPAYear"].ColumnName = "Year GPA";
        dt.Columns["CumGPAStart"].ColumnName = "Cum GPA start";
        dt.Columns["CumGPAEnd"].ColumnName = "Cum GPA after " + termName;
        dt.Columns["CreditsStart"].ColumnName = "Credits start";
        dt.Columns["CreditsEnd"].ColumnName = "Credits after " + termName;
        dt.Columns["CreditsEarned"].ColumnName = "Credits Earned";

        // StudentGradeSort only drives ordering, so it is dropped from the file. Cum Grade Points
        // and Cum Att Credits keep their names. The separator and average rows that search appends
        // are exported along with the students.
        dt.Columns.Remove("StudentGradeSort");

        // The export settings are stored in session before the call to ExportFile_To_Text, which
        // takes no arguments. A header row count of "0", the data table, the file name and a comma
        // delimiter are set together.
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;
        Session["ExportFileName"] = "Grade_Point_Averages.csv";
        Session["ExportFileDelimiter"] = ",";

        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Returns the value as a whole number for use in a query; anything else becomes 0.
    /// </summary>
    private static string ToSqlNumber(string value)
    {
        long number;

        // TryParse accepts surrounding spaces and a leading sign, and ToString writes the number
        // back in plain form. So " 42 " gives "42", "007" gives "7" and "-3" gives "-3". Null,
        // blank text, "12a" or a number outside the long range fail and give "0". The result is
        // therefore always a whole number string.
        if (long.TryParse((value ?? "").Trim(), out number))
            return number.ToString();

        return "0";
    }

    /// <summary>
    /// Builds the report table and the chosen term's display name. It also sets lbl_header and the
    /// GPA column headers of gv_main as side effects. Both callers use the same table, so any
    /// change to columns or rows here affects the grid and the export alike.
    /// </summary>
    protected void search(out string term, out DataTable dt_report)
    {
        // These running totals are declared once for the whole call and passed by reference into
        // each GPA routine for every student. Cum Grade Points and Cum Att Credits are written
        // from them.
        double cum_pattempt = 0, cum_ppoints = 0;

        // do_merge starts true and is set to false inside the student loop when the unweighted
        // option is on. The option cannot change during a call, so the value is fixed for the
        // whole run.
        bool do_merge = true;

        bool calculate_as_unweighted = cb_calculate_as_unweighted.Checked;

        term = "";
        dt_report = new DataTable();

        // lots of variable definitions
        string cn;
        // roundCount is the number of decimals used for every GPA, both in Math.Round and in the
        // "N" format string. With 2, a GPA of 3.456 becomes "3.46"; with 3 it stays "3.456".
        int intFirstBldgClientNumber = Lic_Specs.GetClientNumAsLong();
        int roundCount = Lic_Specs.RoundGPAToXPlacesClientSetting(intFirstBldgClientNumber);

        string dbBuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // The session year is passed unchanged to each GPA routine as school_specs_year.
        int currSchoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        string gradeFrom = ddl_grade_from.SelectedValue;
        string gradeTo = ddl_grade_to.SelectedValue;
        // Reading SelectedItem.Text needs both grade lists to have a selection. Page_Load gives
        // them one by starting in grade mode.
        string gradeTextFrom = ddl_grade_from.SelectedItem.Text;
        string gradeTextTo = ddl_grade_to.SelectedItem.Text;

        string stuRefFrom = txt_student_from.Text;
        string stuRefTo = txt_student_to.Text;

        string advisorFrom = txt_advisor_from.Text;
        string advisorTo = txt_advisor_to.Text;

        // find which subsets of students
        string array = "";
        string arrayString = "";

        // Joins the picked student IDs with commas. For picks 101 and 205 the loop builds
        // "101,205," and the Remove call below trims the final comma to give "101,205".
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                array = lbox_student_sub.Items[i].Value;
                arrayString = arrayString + array + ",";
            }

            // This runs only when at least one student is picked. With none, arrayString stays
            // empty and is spliced into the random-mode clause unchanged.
            arrayString = arrayString.Remove(arrayString.Length - 1, 1);
        }

        string select = rbl_select.SelectedValue;

        // student limiting clause
        string cn_tmp = "";
        string sortName;
        string headerTxt;

        // Each mode yields a WHERE fragment, a sort expression for the final view, and a phrase
        // for the criteria label. Every fragment begins with AND because it is appended after the
        // building condition in each student query.
        switch (select)
        {
            // sequential
            case "S":
                // Both bounds pass through ToSqlNumber, so " 100" and "250" give "AND s.StudentID
                // BETWEEN 100 AND 250 AND s.IsMember = 1 ". The label still uses the text as
                // typed.
                cn_tmp = "AND s.StudentID BETWEEN " + ToSqlNumber(stuRefFrom) + " AND " + ToSqlNumber(stuRefTo) + " AND s.IsMember = 1 ";

                sortName = "StudentName";
                headerTxt = "Sequential Students with Student IDs between " + stuRefFrom + " and " + stuRefTo;
                break;

            // random
            case "R":
                // Unlike the other modes, random mode adds no IsMember condition, so picked
                // students are included whatever that flag holds.
                cn_tmp = "AND s.StudentID IN (" + arrayString + ") ";

                sortName = "StudentName";
                headerTxt = "Random Students";
                break;
            // grades
            case "G":
                // baseline which is all students
                cn_tmp = "AND s.IsMember = 1 ";

                // k special case
                if (gradeFrom.Contains("K") && gradeTo.Contains("K"))
                {
                    // special case that both from and to are K
                    string from = gradeFrom.Substring(1, 1);
                    // Substring(1, 1) takes the one character after the K, so "K3" gives "3". If
                    // the upper bound is K0 and the lower one is not, group 0 is added to the
                    // range. For example, K2 to K0 gives "(s.KindergartenGroup = 0 OR
                    // s.KindergartenGroup BETWEEN 2 AND 6) AND s.Grade = 0". Other pairs give a
                    // plain BETWEEN, such as K1 to K3.
                    string to = gradeTo.Substring(1, 1);

                    // special case for the need of Year GPAs, included the ones that are normally sorted like 1's
                    if (from != "0" && to == "0")
                        cn_tmp += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + from + " AND 6) AND s.Grade = 0 ";
                    else
                        cn_tmp += "AND s.KindergartenGroup BETWEEN " + from + " AND " + to + " AND s.Grade = 0 ";
                }
                else if (gradeFrom.Contains("K") && !gradeTo.Contains("K"))
                {
                    // gradeFrom is K; need (r.grade between K1 and k6) or (r.grade = 0) or (r.grade between 1 and grade_to)

                    string from = gradeFrom.Substring(1, 1);

                    // Example traces: K2 to 5 matches groups 2 through 6 with Grade 0, or group 0
                    // with Grade 0, or Grade 1 through 5. K0 to 5 matches only group 0 with Grade
                    // 0, or Grade 1 through 5.
                    if (from != "0")
                        cn_tmp += "AND (((s.KindergartenGroup BETWEEN " + from + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + gradeTo + ")) ";
                    else
                        cn_tmp += "AND ((s.KindergartenGroup = " + from + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + gradeTo + ")) ";
                }
                else
                {
                    // straight up grades
                    cn_tmp += "AND s.Grade BETWEEN " + gradeFrom + " AND " + gradeTo + " ";
                }

                // The grade sort is numeric because StudentGradeSort is the one Int32 column in
                // dt_Final. Kindergarten students sort by their group's grade value from the
                // student query.
                sortName = "StudentGradeSort, StudentName";
                headerTxt = "By Grades: " + gradeTextFrom + " to " + gradeTextTo;
                break;

            // advisor
            case "A":
                // Homeroom bounds are made numeric the same way as student IDs. For example, "12"
                // and "x" give "AND s.Homeroom BETWEEN 12 AND 0 AND s.IsMember = 1 ".
                cn_tmp = "AND s.Homeroom BETWEEN " + ToSqlNumber(advisorFrom) + " AND " + ToSqlNumber(advisorTo) + " AND s.IsMember = 1 ";

                sortName = "AdvisorName, StudentName";
                headerTxt = "By Advisor";
                break;
            // An unknown mode applies no extra filter, and its empty sort leaves dt_Final in the
            // order rows were added.
            default:
                cn_tmp = "";
                sortName = "";
                headerTxt = "";
                break;
        }

        // cn is spliced into all three student-scoped queries below, so the student list, the
        // schedule grades and the live grades are limited the same way.
        cn = cn_tmp;

        string headercb_tmp = "";

        // The checkbox captions are put in front of the mode phrase. With both boxes checked the
        // result is "unweighted caption, incomplete caption, mode phrase".
        if (cb_include_incomplete.Checked)
            headercb_tmp = cb_include_incomplete.Text + ", " + headerTxt;
        else
            headercb_tmp = headerTxt;

        if (cb_calculate_as_unweighted.Checked)
            headercb_tmp = cb_calculate_as_unweighted.Text + ", " + headercb_tmp;

        string headercb = headercb_tmp;


        // run queries
        // find what column we are looking for
        // term first

        string selectedTermType = ddl_term_types.SelectedItem.Value;
        // termvalue is the selected radio item's value and goes to every GPA and credit routine.
        // gradename is its visible text and becomes the out term, the header label text and part
        // of the column headers. An unknown term type leaves 0 and an empty name.
        int termvalue = 0;
        string gradename = "";
        bool IsInGPA = false;

        // Each case reads SelectedItem of the list for that term type. Convert.ToInt32 expects
        // that list's item values to be whole numbers.
        switch (selectedTermType)
        {
            // quarter
            case "4":
                termvalue = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                gradename = rbl_Quarters.SelectedItem.Text.ToString();
                break;
            // semester
            case "2":
                termvalue = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                gradename = rbl_Semesters.SelectedItem.Text.ToString();
                break;
            // trimester
            case "8":
                termvalue = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                gradename = rbl_Trimesters.SelectedItem.Text.ToString();
                break;
            // hexameter
            case "11":
                termvalue = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                gradename = rbl_Weeks.SelectedItem.Text;
                break;
            // summer
            case "35":
                termvalue = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                gradename = rbl_Summer.SelectedItem.Text;
                break;
        }

        term = gradename;

        // Student and schedule tables are looked up per year. Course, section, grade value and
        // gradebook tables below are looked up per year and building. The grading scheme and
        // kindergarten group tables are used under fixed names.
        string tblStuden = SqlTableDefinitions.GetAYearTablename("Students");
        string tblSched = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tblSchedOther = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");

        // This runs before the student query, which joins tblSchedOther with an inner join. A
        // student lacking a row there would be left out of the report.
        DorneNia.Grades.EnsureScheduleGradesOtherRows();

        string tblCourse = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tblCourseSection = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tblGradeValues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        string tblBldgStudentGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string tblGradingSchemes = "static_gradingschemes";
        string tblTeacher = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tblKGGroup = "static_kindergartengroups";

        // setup for loop and string build
        // create columns to print
        DataTable dt_Final = new DataTable();

        // The column order set here is relied on later. The separator and average rows at the end
        // are added as positional value arrays, and those arrays line up with this order:
        // AdvisorName first, StudentGradeSort second, and GPATerm through CumGPAEnd sixth to
        // ninth.
        DataColumn dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AdvisorName";
        dt_Final.Columns.Add(dc);

        dc = new DataColumn();
        // StudentGradeSort is the only numeric column, for sorting. The other columns are strings
        // because they hold preformatted text, some with a "*I" suffix.
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "StudentGradeSort";
        dt_Final.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StudentGradeName";
        dt_Final.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StudentName";
        dt_Final.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StudentID";
        dt_Final.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GPATerm";
        dt_Final.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GPAYear";
        dt_Final.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CumGPAStart";
        dt_Final.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CumGPAEnd";
        dt_Final.Columns.Add(dc);

        // The two cumulative columns hold the raw totals with no rounding or number format, unlike
        // the GPA and credit columns.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Cum Grade Points";
        dt_Final.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Cum Att Credits";
        dt_Final.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CreditsStart";
        dt_Final.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CreditsEnd";
        dt_Final.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CreditsEarned";
        dt_Final.Columns.Add(dc);

        DataTable dt_students_final;

        // One row per selected student in the current building. The LEFT JOINs keep students with
        // no matching homeroom teacher or kindergarten group, and NULL Transported or
        // ResidentStatus become 0. When Grade is 0, both the grade sort and the grade name come
        // from the kindergarten group.
        dt_students_final = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
             "SELECT s.StuRefNum "
           + ", StudentID "
           + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
           + ", (CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupGradeValue ELSE s.Grade END) AS StudentGradeSort "
           + ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS StudentGradeName "
           + ", t.Teacher "
           + ", (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported "
           + ", (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus "
            + ", sgo.Earned AS PrevCreditEarned "
            + ", sgo.Attempted AS PrevCreditAttempted "
            + ", sgo.GradePoints AS PrevGradePoints "
            + ", sgo.PrevNumRaisedGrades "
           + "FROM " + tblStuden + " s "
           + "JOIN " + tblSchedOther + " sgo ON s.StuRefNum = sgo.StuRefNum "
           + "LEFT JOIN " + tblTeacher + " t ON t.TeacherNumber = s.Homeroom "
           + "LEFT JOIN " + tblKGGroup + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
           + "WHERE s.DbBuildingNumber = " + dbBuildingNumber + " "         // building context
           + cn + ";"                                                       // which students wanted
           );

        // get schedule rows
        DataTable dt_grades = new DataTable();

        // One row per student, course and section, ordered by student and then course. Every
        // period's grade column is selected, so the same table serves whichever term is chosen.
        // Null credit overrides are turned into 0.
        dt_grades = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
              "SELECT sg.StuRefNum "
            + ", c.CourseNum "
            + ", cs.SectionID "
            + ", c.CourseName "
            + ", c.Weight "
            + ", c.GradCreditVal "
            + ", c.GpaVal "
            + ", c.CourseTermType "
            + ", c.GradingSchemeID "
            + ", c.IsTermExam "
            + ", c.GradingScale"
            + ", cs.TermCode "
            + ", gs.IsYearSem1Gr "
            + ", gs.IsTermGrade "
            + ", gs.IsSubTerm1Gr "
            + ", gs.IsSubTerm2Gr "
            + ", gs.IsSubTerm3Gr "
            + ", gs.Divisor "
            + ", sg.ExamGrade "
            + ", sg.YearGrade "
            + ", sg.Qtr1Grade "
            + ", sg.Qtr2Grade "
            + ", sg.Qtr3Grade "
            + ", sg.Qtr4Grade "
            + ", sg.Sem1Grade "
            + ", sg.Sem2Grade "
            + ", sg.Tri1Grade "
            + ", sg.Tri2Grade "
            + ", sg.Tri3Grade "
            + ", sg.Hex1Grade "
            + ", sg.Hex2Grade "
            + ", sg.Hex3Grade "
            + ", sg.Hex4Grade "
            + ", sg.Hex5Grade "
            + ", sg.Hex6Grade "
            + ", sg.SummerGrade "
            + ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride "
            + ", IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride "
            + "FROM " + tblStuden + " s "
            + "JOIN " + tblSched + " sg ON s.StuRefNum = sg.StuRefNum "
            + "JOIN " + tblCourseSection + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
            + "JOIN " + tblCourse + " c ON c.CourseNum = cs.CourseNum "
            + "JOIN " + tblGradingSchemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID "
            + "WHERE s.DbBuildingNumber = " + dbBuildingNumber + " "		// building context
            + "AND cs.TermCode <> '0' "										// not terminal/custom courses
            + "AND cs.TermCode IS NOT NULL "								// not terminal/custom courses
            + "AND cs.Period <> '255' "										// not day block scheduled courses
            + "AND cs.Period IS NOT NULL "									// not day block scheduled courses
            + cn                                                            // which students wanted
            + "ORDER BY s.StuRefNum, c.CourseNum;"
            );

        // get live gradebook grades if live grades checked
        bool b_liveChecked = cb_live_grades.Checked;

        // Live mode overlays gradebook grades onto dt_grades in memory before any GPA is
        // calculated. The stored schedule grades are not written back.
        if (b_liveChecked)
        {
            DataTable dt_gradebook_grades = new DataTable();

            // Uses the same joins and filters as the schedule query, plus the gradebook table
            // matched on student, course number and section. It is limited to courses with GpaVal
            // from 0 to 13. The building number is read again from CurrentBuildingSpecs.
            dt_gradebook_grades = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT sg.StuRefNum "
                + ", c.CourseNum "
                + ", cs.SectionID "
                + ", g.ExamGradeCurrent "
                + ", g.YearGradeCurrent "
                + ", g.Qtr1GradeCurrent "
                + ", g.Qtr2GradeCurrent "
                + ", g.Qtr3GradeCurrent "
                + ", g.Qtr4GradeCurrent "
                + ", g.Sem1GradeCurrent "
                + ", g.Sem2GradeCurrent "
                + ", g.Tri1GradeCurrent "
                + ", g.Tri2GradeCurrent "
                + ", g.Tri3GradeCurrent "
                + ", g.Hex1GradeCurrent "
                + ", g.Hex2GradeCurrent "
                + ", g.Hex3GradeCurrent "
                + ", g.Hex4GradeCurrent "
                + ", g.Hex5GradeCurrent "
                + ", g.Hex6GradeCurrent "
                + ", g.SummerGradeCurrent "
                + ", g.ExamGradeFinal "
                + ", g.YearGradeFinal "
                + ", g.Qtr1GradeFinal "
                + ", g.Qtr2GradeFinal "
                + ", g.Qtr3GradeFinal "
                + ", g.Qtr4GradeFinal "
                + ", g.Sem1GradeFinal "
                + ", g.Sem2GradeFinal "
                + ", g.Tri1GradeFinal "
                + ", g.Tri2GradeFinal "
                + ", g.Tri3GradeFinal "
                + ", g.Hex1GradeFinal "
                + ", g.Hex2GradeFinal "
                + ", g.Hex3GradeFinal "
                + ", g.Hex4GradeFinal "
                + ", g.Hex5GradeFinal "
                + ", g.Hex6GradeFinal "
                + ", g.SummerGradeFinal "
                + "FROM " + tblStuden + " s "
                + "JOIN " + tblSched + " sg ON s.StuRefNum = sg.StuRefNum "
                + "JOIN " + tblCourseSection + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
                + "JOIN " + tblCourse + " c ON c.CourseNum = cs.CourseNum "
                + "JOIN " + tblBldgStudentGrades + " g ON g.StuRefNum = s.StuRefNum AND g.CourseNumber = cs.CourseNum AND g.SectionID = cs.SectionID "
                + "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "		// building context
                + "AND cs.TermCode <> '0' "										// not terminal/custom courses
                + "AND cs.TermCode IS NOT NULL "								// not terminal/custom courses
                + "AND cs.Period <> '255' "										// not day block scheduled courses
                + "AND cs.Period IS NOT NULL "									// not day block scheduled courses
                + "AND c.GpaVal >= 0 "											// gpa value; much check -1,0,1-13
                + "AND c.GpaVal < 14 "                                          // gpa value; much check -1,0,1-13
                + cn                                                            // which students wanted
                + "ORDER BY s.StuRefNum, c.CourseNum;"
            );

            // filter the gradebook grades by student/course/section and replace only those values

            DataView v_grades = dt_gradebook_grades.DefaultView;

            // Each schedule row is looked up in the gradebook rows by its three-part key. The
            // RowFilter is replaced on every pass.
            for (int i = 0; i < dt_grades.Rows.Count; i++)
            {
                Int64 StuRefNum = Convert.ToInt64(dt_grades.Rows[i]["StuRefNum"]);
                int CourseNumber = Convert.ToInt32(dt_grades.Rows[i]["CourseNum"]);
                int SectionID = Convert.ToInt32(dt_grades.Rows[i]["SectionID"]);

                // For example, the filter becomes "StuRefNum = 5012 AND CourseNum = 310 AND
                // SectionID = 2". ToTable then copies just the matching rows.
                v_grades.RowFilter = "StuRefNum = " + StuRefNum + " AND CourseNum = " + CourseNumber + " AND SectionID = " + SectionID;

                DataTable dt_single_gradebook_grade = v_grades.ToTable();

                // A live grade is used only when there is exactly one match; zero or several
                // matches leave that row's stored grades as they are. For each period, a nonzero
                // final grade wins, then a nonzero current grade, and otherwise the stored grade
                // stays. For example: Final 88 and Current 85 give 88; Final 0 and Current 85 give
                // 85; both 0 keep the stored grade.
                if (dt_single_gradebook_grade.Rows.Count == 1)
                {
                    // ok, found a match from the gradebook live grades; swap in the final grade if any, else the current grade

                    // EXAMS

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["ExamGradeFinal"]) != 0)
                        dt_grades.Rows[i]["ExamGrade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["ExamGradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["ExamGradeCurrent"]) != 0)
                        dt_grades.Rows[i]["ExamGrade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["ExamGradeCurrent"]);

                    // YEAR

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["YearGradeFinal"]) != 0)
                        dt_grades.Rows[i]["YearGrade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["YearGradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["YearGradeCurrent"]) != 0)
                        dt_grades.Rows[i]["YearGrade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["YearGradeCurrent"]);

                    // QTR

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr1GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Qtr1Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr1GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr1GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Qtr1Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr1GradeCurrent"]);

                    // Each remaining period repeats the same final-then-current rule on its own
                    // pair of columns. A period with no live grade never clears a stored one.
                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr2GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Qtr2Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr2GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr2GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Qtr2Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr2GradeCurrent"]);

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr3GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Qtr3Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr3GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr3GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Qtr3Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr3GradeCurrent"]);

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr4GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Qtr4Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr4GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr4GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Qtr4Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Qtr4GradeCurrent"]);

                    // SEM

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Sem1GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Sem1Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Sem1GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Sem1GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Sem1Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Sem1GradeCurrent"]);

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Sem2GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Sem2Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Sem2GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Sem2GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Sem2Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Sem2GradeCurrent"]);

                    // TRI

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Tri1GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Tri1Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Tri1GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Tri1GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Tri1Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Tri1GradeCurrent"]);

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Tri2GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Tri2Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Tri2GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Tri2GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Tri2Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Tri2GradeCurrent"]);

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Tri3GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Tri3Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Tri3GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Tri3GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Tri3Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Tri3GradeCurrent"]);

                    // HEX

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex1GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Hex1Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex1GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex1GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Hex1Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex1GradeCurrent"]);

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex2GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Hex2Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex2GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex2GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Hex2Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex2GradeCurrent"]);

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex3GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Hex3Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex3GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex3GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Hex3Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex3GradeCurrent"]);

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex4GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Hex4Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex4GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex4GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Hex4Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex4GradeCurrent"]);

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex5GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Hex5Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex5GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex5GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Hex5Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex5GradeCurrent"]);

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex6GradeFinal"]) != 0)
                        dt_grades.Rows[i]["Hex6Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex6GradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex6GradeCurrent"]) != 0)
                        dt_grades.Rows[i]["Hex6Grade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["Hex6GradeCurrent"]);

                    // SUMMER

                    if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["SummerGradeFinal"]) != 0)
                        dt_grades.Rows[i]["SummerGrade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["SummerGradeFinal"]);
                    else if (Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["SummerGradeCurrent"]) != 0)
                        dt_grades.Rows[i]["SummerGrade"] = Convert.ToInt32(dt_single_gradebook_grade.Rows[0]["SummerGradeCurrent"]);
                }
            }
        }

        // loop through all the students and grabbing their scheudle and then looping through it for gpa

        DataTable unweighted_calc = new DataTable();

        // The unweighted figures are computed once, for every student in dt_students_final, before
        // the loop. Inside the loop they are looked up by StuRefNum.
        if (calculate_as_unweighted)
            unweighted_calc = GetUnweightedGPACalculations(intFirstBldgClientNumber, dt_students_final, dbBuildingNumber);

        // school grade values
        DataTable dt_values = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM " + tblGradeValues + ";"
            );

        // For each student: compute the starting GPA from prior totals, isolate that student's
        // schedule rows, call the GPA and credit routines, and add one formatted row to dt_Final.
        for (int i = 0; i < dt_students_final.Rows.Count; i++)
        {
            Int64 StuRefNum = Convert.ToInt64(dt_students_final.Rows[i]["StuRefNum"]);

            Int64 StudentID = Convert.ToInt64(dt_students_final.Rows[i]["StudentID"]);
            string StudentName = dt_students_final.Rows[i]["StudentName"].ToString();
            string Teacher = dt_students_final.Rows[i]["Teacher"].ToString();
            int StudentGradeSort = Convert.ToInt32(dt_students_final.Rows[i]["StudentGradeSort"]);
            string StudentGradeName = dt_students_final.Rows[i]["StudentGradeName"].ToString();
            int ResidentStatus = Convert.ToInt32(dt_students_final.Rows[i]["ResidentStatus"]);
            double prev_earned, prev_attempted, prev_gpoints;

            prev_earned = Convert.ToDouble(dt_students_final.Rows[i]["PrevCreditEarned"]);
            // Prior credits and grade points are rounded to three places before any use. For
            // example, 2.0005 becomes 2.001 with AwayFromZero.
            prev_earned = Math.Round(prev_earned, 3, MidpointRounding.AwayFromZero);
            prev_attempted = Convert.ToDouble(dt_students_final.Rows[i]["PrevCreditAttempted"]);
            prev_attempted = Math.Round(prev_attempted, 3, MidpointRounding.AwayFromZero);
            prev_gpoints = Convert.ToDouble(dt_students_final.Rows[i]["PrevGradePoints"]);
            prev_gpoints = Math.Round(prev_gpoints, 3, MidpointRounding.AwayFromZero);

            int prevRaisedGrades = Convert.ToInt32(dt_students_final.Rows[i]["PrevNumRaisedGrades"]);

            double prev_gpa = 0;

            // No attempted credits leaves the starting GPA at 0 instead of dividing. For example,
            // 36 points over 10 attempted gives 3.6.
            if (prev_attempted != 0)
                prev_gpa = prev_gpoints / prev_attempted;

            // for this client, add .038 per raised grade
            if (intFirstBldgClientNumber == 1668)
                prev_gpa += 0.038 * prevRaisedGrades;

            // next grab the specific student schedule as a dataview
            DataView v_student_grade = dt_grades.DefaultView;

            // Only this student's schedule rows reach the GPA and credit routines. ToTable copies
            // them, and the filter on the shared default view is replaced for the next student.
            v_student_grade.RowFilter = "StuRefNum = " + StuRefNum.ToString();

            DataTable dt_student_grade = v_student_grade.ToTable();

            // then send this table to gpa calculations

            bool IsInGPA1 = false;
            bool IsInGPA2 = false;
            bool IsInGPA3 = false;

            // With the unweighted option on, do_merge is false for the term GPA call. The year and
            // cumulative routines are then not called.
            if (calculate_as_unweighted)
                do_merge = false;

            int first_bldg_client_num = intFirstBldgClientNumber;
            int school_specs_year = currSchoolSpecsYear;
            int is_in_district = ResidentStatus;
            // IsInGPA is passed by reference to each GPA call in turn. Its value is copied into
            // IsInGPA1, IsInGPA2 and IsInGPA3 right after each call, before the next call can
            // change it.
            double YearGPA, CumGPAEnd;

            // term gpa
            double gpaVal = DorneNia.Grades.CalculateTermGPA(
                do_merge
                , dt_student_grade
                , dt_values
                , StudentGradeSort
                , termvalue
                , first_bldg_client_num
                , school_specs_year
                , is_in_district
                , ref IsInGPA
                , ref cum_ppoints, ref cum_pattempt
                );

            IsInGPA1 = IsInGPA;

            if (!calculate_as_unweighted)
            {
                // The two calls differ only in their second argument: false for the value kept as
                // YearGPA and true for CumGPAEnd. Both receive the prior grade points, attempted
                // credits and raised-grade count.
                YearGPA = DorneNia.Grades.CalculateYearCumGPA(
                    do_merge
                    , false
                    , dt_student_grade
                    , dt_values
                    , StudentGradeSort
                    , termvalue
                    , first_bldg_client_num
                    , school_specs_year
                    , is_in_district
                    , prev_gpoints
                    , prev_attempted
                    , prevRaisedGrades
                    , ref IsInGPA
                    , ref cum_ppoints, ref cum_pattempt
                    );

                IsInGPA2 = IsInGPA;

                CumGPAEnd = DorneNia.Grades.CalculateYearCumGPA(
                                do_merge
                                , true
                                , dt_student_grade
                                , dt_values
                                , StudentGradeSort
                                , termvalue
                                , first_bldg_client_num
                                , school_specs_year
                                , is_in_district
                                , prev_gpoints
                                , prev_attempted
                                , prevRaisedGrades
                                , ref IsInGPA
                                , ref cum_ppoints, ref cum_pattempt
                                );

                IsInGPA3 = IsInGPA;
            }
            else
            {
                // use the unweighted cum gpa calcs
                DataRow[] foundRows = unweighted_calc.Select("StuRefNum = " + StuRefNum.ToString());

                // there should be a 1 to 1 relationship

                if (foundRows.Length != 0)
                {
                    // Only the first matching row is read, and empty values count as 0. In this
                    // branch the Year column shows current_gpa_weighted, and IsInGPA2 and IsInGPA3
                    // stay false, so neither value gets the "*I" marker.
                    string val = foundRows[0]["cumulative_gpa_unweighted"].ToString();

                    if (string.IsNullOrEmpty(val))
                        val = "0";

                    CumGPAEnd = Convert.ToDouble(val);

                    string val2 = foundRows[0]["current_gpa_weighted"].ToString();

                    if (string.IsNullOrEmpty(val2))
                        val2 = "0";

                    YearGPA = Convert.ToDouble(val2);
                }
                else
                {
                    // A student with no row in the unweighted results shows 0 for both year and
                    // cumulative GPA.
                    CumGPAEnd = 0;
                    YearGPA = 0;
                }
            }

            string CumGPAEnd_str = "", FepGPA_str = "", TermGPA_str = "", YearGPA_str = "";

            // Each GPA is rounded away from zero and then formatted with the same number of
            // decimals. With roundCount 2, 2.125 becomes 2.13 and is shown as "2.13".
            CumGPAEnd = Math.Round(CumGPAEnd, roundCount, MidpointRounding.AwayFromZero);
            CumGPAEnd_str = CumGPAEnd.ToString("N" + roundCount.ToString());

            prev_gpa = Math.Round(prev_gpa, roundCount, MidpointRounding.AwayFromZero);
            FepGPA_str = prev_gpa.ToString("N" + roundCount.ToString());

            gpaVal = Math.Round(gpaVal, roundCount, MidpointRounding.AwayFromZero);
            TermGPA_str = gpaVal.ToString("N" + roundCount.ToString());

            YearGPA = Math.Round(YearGPA, roundCount, MidpointRounding.AwayFromZero);
            YearGPA_str = YearGPA.ToString("N" + roundCount.ToString());

            // cred is the running credit total after the term, computed from the schedule rows and
            // prev_earned. Credits Earned is cred minus prev_earned.
            double cred;

            // calculate cum credits
            cred = DorneNia.Grades.CalculateCumCredit(dt_student_grade, dt_values, StudentGradeSort, termvalue, prev_earned);

            // load the final print dt with this student's gpas
            DataRow dr = dt_Final.NewRow();

            dr["AdvisorName"] = Teacher;
            dr["StudentGradeSort"] = StudentGradeSort;
            dr["StudentGradeName"] = StudentGradeName;
            dr["StudentName"] = StudentName;
            dr["StudentID"] = StudentID;
            dr["CumGPAStart"] = FepGPA_str;
            // Cum Att Credits adds this student's prior attempted credits to the shared running
            // attempted total.
            dr["Cum Grade Points"] = cum_ppoints.ToString();
            dr["Cum Att Credits"] = (prev_attempted + cum_pattempt).ToString();

            // A true flag adds "*I" after the formatted number, as in "3.25*I". The averaging loop
            // below finds these values by looking for the letter I.
            if (IsInGPA1)
                dr["GPATerm"] = TermGPA_str + "*I";
            else
                dr["GPATerm"] = TermGPA_str;

            if (IsInGPA2)
                dr["GPAYear"] = YearGPA_str + "*I";
            else
                dr["GPAYear"] = YearGPA_str;

            if (IsInGPA3)
                dr["CumGPAEnd"] = CumGPAEnd_str + "*I";
            else
                dr["CumGPAEnd"] = CumGPAEnd_str;

            // Credits always show three decimals. For example, a start of 12.5 and an end of 15
            // give "12.500", "15.000" and an earned value of "2.500".
            dr["CreditsStart"] = prev_earned.ToString("N3");
            dr["CreditsEnd"] = cred.ToString("N3");
            dr["CreditsEarned"] = (cred - prev_earned).ToString("N3");

            dt_Final.Rows.Add(dr);
        }

        // For example: "Search Criteria:  Actual GPA, " then the header built above, then "  where
        // Term is " and the term text.
        lbl_header.Text = "Search Criteria:  " + ((b_liveChecked) ? "Live" : "Actual") + " GPA, " + headercb + "  where Term is " + gradename + ".";

        // re-sort and re-organize the dt_Final, for ease of use later in printing and export
        DataView dv = dt_Final.DefaultView;

        // Sorting happens before the summary rows are added, so the separator and average rows
        // always stay at the bottom.
        dv.Sort = sortName;

        DataTable dt_final_sorted = dv.ToTable();

        Double termSum = 0;
        Double yearSum = 0;
        Double cumStartSum = 0;
        Double cumEndSum = 0;

        // Each count starts at the number of student rows and drops by one for every marked value
        // left out.
        int termCount = dt_final_sorted.Rows.Count;
        int yearCount = dt_final_sorted.Rows.Count;
        int startCount = dt_final_sorted.Rows.Count;
        int endCount = dt_final_sorted.Rows.Count;

        // last thing is to calculate averages for the bottom row
        for (int k = 0; k < dt_final_sorted.Rows.Count; k++)
        {
            // Term averaging
            Double termTmp = 0;
            Double yearTmp = 0;
            Double cumStartTmp = 0;
            Double cumEndTmp = 0;

            String termAvgTmp = dt_final_sorted.Rows[k]["GPATerm"].ToString();

            if (!termAvgTmp.Contains("I"))
            {
                termTmp = Convert.ToDouble(termAvgTmp);
            }
            else
            {
                if (cb_include_incomplete.Checked)
                {
                    // strip off the star
                    int star = termAvgTmp.IndexOf("*");

                    termTmp = Convert.ToDouble(termAvgTmp.Substring(0, star));
                }
                else
                {
                    termCount--;
                }
            }

            // A left-out value still adds its starting 0 here, which leaves the sum unchanged.
            termSum += termTmp;

            // Year averaging
            String yearAvgTmp = dt_final_sorted.Rows[k]["GPAYear"].ToString();

            if (!yearAvgTmp.Contains("I"))
            {
                yearTmp = Convert.ToDouble(yearAvgTmp);
            }
            else
            {
                if (cb_include_incomplete.Checked)
                {
                    // strip off the star
                    int star = yearAvgTmp.IndexOf("*");

                    yearTmp = Convert.ToDouble(yearAvgTmp.Substring(0, star));
                }
                else
                {
                    yearCount--;
                }
            }

            yearSum += yearTmp;

            // Cum Start averaging
            String cumStartAvgTmp = dt_final_sorted.Rows[k]["CumGPAStart"].ToString();

            // CumGPAStart is never given the "*I" marker, so every student row counts toward this
            // average.
            if (!cumStartAvgTmp.Contains("I"))
            {
                cumStartTmp = Convert.ToDouble(cumStartAvgTmp);
            }
            else
            {
                if (cb_include_incomplete.Checked)
                {
                    // strip off the star
                    int star = cumStartAvgTmp.IndexOf("*");

                    cumStartTmp = Convert.ToDouble(cumStartAvgTmp.Substring(0, star));
                }
                else
                {
                    startCount--;
                }
            }

            cumStartSum += cumStartTmp;

            // Cum End averaging
            String cumEndAvgTmp = dt_final_sorted.Rows[k]["CumGPAEnd"].ToString();

            if (!cumEndAvgTmp.Contains("I"))
            {
                cumEndTmp = Convert.ToDouble(cumEndAvgTmp);
            }
            else
            {
                if (cb_include_incomplete.Checked)
                {
                    // strip off the star
                    int star = cumEndAvgTmp.IndexOf("*");

                    cumEndTmp = Convert.ToDouble(cumEndAvgTmp.Substring(0, star));
                }
                else
                {
                    endCount--;
                }
            }

            cumEndSum += cumEndTmp;
        }

        // These are double divisions. With no rows, or with every value left out, the count is 0
        // and the result is NaN instead of an exception.
        Double termAverage = termSum / termCount;
        Double yearAverage = yearSum / yearCount;
        Double cumStartAverage = cumStartSum / startCount;
        Double cumEndAverage = cumEndSum / endCount;

        termAverage = Math.Round(termAverage, roundCount, MidpointRounding.AwayFromZero);
        yearAverage = Math.Round(yearAverage, roundCount, MidpointRounding.AwayFromZero);
        cumStartAverage = Math.Round(cumStartAverage, roundCount, MidpointRounding.AwayFromZero);
        cumEndAverage = Math.Round(cumEndAverage, roundCount, MidpointRounding.AwayFromZero);

        // add an average row to the final dt
        dt_final_sorted.Rows.Add(new Object[] { "----------", 0, "---", "-----------", "----"
               , "----", "----", "----", "----", "----", "----", "-----", "-----" });

        // Rows are filled by position: the separator above has 13 values for 14 columns and this
        // row has 11. "Average GPA" lands in AdvisorName, 0 in StudentGradeSort, and the four
        // averages in GPATerm through CumGPAEnd. Columns after the last value get no value.
        dt_final_sorted.Rows.Add(new Object[] { "Average GPA", 0
                 , "", "", "", termAverage.ToString("N" + roundCount.ToString())
                 , yearAverage.ToString("N" + roundCount.ToString())
                 , cumStartAverage.ToString("N" + roundCount.ToString())
                 , cumEndAverage.ToString("N" + roundCount.ToString())
                 , "", "" });

        // rename the gpa column headers with the term name; only changes the header, not the data
        // the columns are referenced by index
        if (b_liveChecked)
        {
            // Headers are set by column position in gv_main, so reordering the grid's columns
            // would put these labels on the wrong data. In live mode each label starts with "Live
            // ".
            gv_main.Columns[4].HeaderText = "Live " + "GPA" + "<br/>" + gradename;
            gv_main.Columns[5].HeaderText = "Live " + "GPA" + "<br/>" + "Year";
            gv_main.Columns[6].HeaderText = "Live " + "Cum" + "<br/>" + "GPA" + "<br/>" + "Start";
            gv_main.Columns[7].HeaderText = "Live " + "Cum" + "<br/>" + "GPA" + "<br/>" + "End " + gradename;
            gv_main.Columns[8].HeaderText = "Live " + "Credits" + "<br/>" + "Start";
            gv_main.Columns[9].HeaderText = "Live " + "Credits" + "<br/>" + "End " + gradename;
        }
        else
        {
            gv_main.Columns[4].HeaderText = "GPA" + "<br/>" + gradename;
            gv_main.Columns[5].HeaderText = "GPA" + "<br/>" + "Year";
            gv_main.Columns[6].HeaderText = "Cum" + "<br/>" + "GPA" + "<br/>" + "Start";
            gv_main.Columns[7].HeaderText = "Cum" + "<br/>" + "GPA" + "<br/>" + "End " + gradename;
            gv_main.Columns[8].HeaderText = "Credits" + "<br/>" + "Start";
            gv_main.Columns[9].HeaderText = "Credits" + "<br/>" + "End " + gradename;
        }

        // The caller receives the sorted table with the separator and average rows at the end.
        dt_report = dt_final_sorted;
    }

    /// <summary>
    /// Runs the search, shows the result, then stores the term type and four of the term lists as
    /// preferences for the next first load.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        DataTable dt = new DataTable();

        string term = "";

        search(out term, out dt);

        // The grid binds to dt_Final's internal column names. Only the export renames them.
        gv_main.DataSource = dt;
        gv_main.DataBind();
        lbl_header.Visible = true;

        btn_print.Enabled = true;

        // Refreshes update_panel_data explicitly so the new grid and criteria label reach the
        // browser.
        update_panel_data.Update();

        // save filter settings
        PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1     // add 1 because we are doing the year as of this year's first day and seeding that with last year's data
                                                                , "ReportCards_CurrentTermType"
                                                                , ddl_term_types.SelectedValue
                                                                );

        // Each preference is saved under the same key and year offset that Page_Load reads, so the
        // next first load restores it.
        PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1       // add 1 because we are doing the year as of this year's first day and seeding that with last year's data
                                                                , "ReportCards_CurrentSem"
                                                                , rbl_Semesters.SelectedValue
                                                                );

        PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1      // add 1 because we are doing the year as of this year's first day and seeding that with last year's data
                                                                , "ReportCards_CurrentQtr"
                                                                , rbl_Quarters.SelectedValue
                                                                );

        PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1     // add 1 because we are doing the year as of this year's first day and seeding that with last year's data
                                                                , "ReportCards_CurrentTri"
                                                                , rbl_Trimesters.SelectedValue
                                                                );

        PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1     // add 1 because we are doing the year as of this year's first day and seeding that with last year's data
                                                                , "ReportCards_CurrentHex"
                                                                , rbl_Weeks.SelectedValue
                                                                );
    }

    /// <summary>
    /// Shows the radio list for the selected term type, hides the others, enables searching and
    /// sets the data panel height. An unknown term type changes nothing, and summer leaves the
    /// height as it was.
    /// </summary>
    protected void ManageTerms()
    {
        var type = ddl_term_types.SelectedItem.Value;

        switch (type)
        {
            case "4":
                // quarter
                {
                    rbl_Quarters.Visible = true;
                    rbl_Semesters.Visible = false;
                    rbl_Trimesters.Visible = false;
                    rbl_Weeks.Visible = false;
                    rbl_Summer.Visible = false;

                    btn_search.Enabled = true;
                    pnl_data.Height = 450;
                    break;
                }
            case "2":
                // semester
                {
                    rbl_Quarters.Visible = false;
                    rbl_Semesters.Visible = true;
                    rbl_Trimesters.Visible = false;
                    rbl_Weeks.Visible = false;
                    rbl_Summer.Visible = false;

                    btn_search.Enabled = true;
                    pnl_data.Height = 470;
                    break;
                }
            case "8":
                // trimester
                {
                    rbl_Quarters.Visible = false;
                    rbl_Semesters.Visible = false;
                    rbl_Trimesters.Visible = true;
                    rbl_Weeks.Visible = false;
                    rbl_Summer.Visible = false;

                    btn_search.Enabled = true;
                    pnl_data.Height = 470;
                    break;
                }
            case "11":
                // hexameter
                {
                    rbl_Quarters.Visible = false;
                    rbl_Semesters.Visible = false;
                    rbl_Trimesters.Visible = false;
                    rbl_Weeks.Visible = true;
                    rbl_Summer.Visible = false;

                    btn_search.Enabled = true;
                    pnl_data.Height = 400;
                    break;
                }
            case "35":
                // summer
                {
                    rbl_Quarters.Visible = false;
                    rbl_Semesters.Visible = false;
                    rbl_Trimesters.Visible = false;
                    rbl_Weeks.Visible = false;
                    rbl_Summer.Visible = true;

                    btn_search.Enabled = true;
                    break;
                }
        }
    }

    /// <summary>
    /// Re-runs ManageTerms so the visible term list follows the new term type.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
    }

    /// <summary>
    /// Saves the new state as soon as it changes, using the same key and 0, -1 arguments Page_Load
    /// reads. Checked.ToString() gives "True" or "False", which bool.TryParse reads back.
    /// </summary>
    protected void cb_include_incomplete_CheckedChanged(object sender, EventArgs e)
    {
        MySql.Data.MySqlClient.MySqlConnection cn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(0, -1, "Include_Incomplete_gpa", cb_include_incomplete.Checked.ToString(), cn);
    }

    /// <summary>
    /// Same saving rule as the incomplete checkbox, under the unweighted key.
    /// </summary>
    protected void cb_calculate_as_unweighted_CheckedChanged(object sender, EventArgs e)
    {
        MySql.Data.MySqlClient.MySqlConnection cn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(0, -1, "Calculate_As_Unweighted_GPA", cb_calculate_as_unweighted.Checked.ToString(), cn);
    }

    /// <summary>
    /// Returns a copy of the students table with the unweighted and weighted gpa columns calculated.
    /// </summary>
    /// <param name="dt_students">the students to calculate.</param>
    /// <returns></returns>
    protected DataTable GetUnweightedGPACalculations(int first_bldg_client_num
                                                     , DataTable dt_students
                                                     , string current_building_num)
    {
        // copy the students table so the calculation columns can be added

        DataTable dt_unweight_calc = dt_students.Copy();

        // A new connection is built and passed to both thread-safe helpers. No Open or Close call
        // appears in this method.
        MySql.Data.MySqlClient.MySqlConnection cn_for_students = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // get the current year
        String currentYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        // convert year to 4-digits

        String strCurrYear = currentYear.Substring(2, 2);
        // Takes the third and fourth characters of the session year and puts "20" in front of
        // them. A value whose third and fourth characters are "24" gives "2024". The session value
        // needs at least four characters.
        String strFullCurrYear = "20" + strCurrYear;

        // query the 1st bldg num
        string curr_year_sqlTableName_static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", currentYear);

        DataTable dt_building = new DataTable();

        // Returns the current building's client number from the year's buildings table, taking
        // DbBuildingNumber or, when that is null, BuildingNumber. The result is passed to
        // GetStudentCalculations.
        dt_building = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                     "SELECT DISTINCT IFNULL(DbBuildingNumber,BuildingNumber) AS BuildingClientNumber "
                     + "FROM " + curr_year_sqlTableName_static_buildings + " "
                     + "WHERE DbBuildingNumber = " + current_building_num + ";"
                     , cn_for_students
                     );

        // add the cols
        DataColumn dc = new DataColumn();

        // Three string columns are added to the copy. search later reads cumulative_gpa_unweighted
        // and current_gpa_weighted from it and treats empty values as 0.
        dc.ColumnName = "cumulative_gpa_unweighted";
        dc.DataType = typeof(string);

        dt_unweight_calc.Columns.Add(dc);

        dc = new DataColumn();

        dc.ColumnName = "cumulative_gpa_weighted";
        dc.DataType = typeof(string);

        dt_unweight_calc.Columns.Add(dc);

        dc = new DataColumn();

        dc.ColumnName = "current_gpa_weighted";
        dc.DataType = typeof(string);

        dt_unweight_calc.Columns.Add(dc);

        // Both values are fixed arguments to GetStudentCalculations, as are the empty string and
        // false passed with them.
        int intTermType = -1; // not return this to page
        string gradesCriteria = "Grade <> 98 "; // don't return this to the page


        // just return the data, don't display it
        ObvaDor.Ralsavio.GetStudentCalculations(strFullCurrYear
                                , ""
                                , first_bldg_client_num
                                , intTermType
                                , false
                                , dt_unweight_calc
                                , dt_building
                                , gradesCriteria
                                , cn_for_students
                                , currentYear
                                );

        // The returned table holds the copied student rows plus the three added columns. search
        // matches its rows to students by StuRefNum.
        return dt_unweight_calc;
    }
}
