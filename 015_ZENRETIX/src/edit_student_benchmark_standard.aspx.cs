/*
 * Lets a user browse students and view, add, edit and delete their standard and benchmark results,
 * which are stored in four result tables resolved for the current year and building. Page_Load
 * resolves those table names on every request and restores the selected student from Session. On
 * the first load it also disables the editing controls when the user lacks the edit privilege.
 * LoadStudentInfo sets pStuRefNum, and LoadStandardsAndBenchmarks then uses it to merge the four
 * tables into one sorted DataTable. That table is bound to a repeater whose templates call
 * HeaderRows, PctDisplay, the colspan helpers and the BuildArgString helpers. Edit and Delete
 * links return through LinkButton_Cmd, which fills the cascading edit dropdowns; save_changes
 * writes the form back after a duplicate check and reloads the grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using TelmeLio;
using GalmeNia;
using NorleTro;

public partial class edit_student_benchmark_standard : System.Web.UI.Page
{
    #region Properties

    /// <summary>
    /// Student reference number kept in ViewState so it survives postbacks. It is the key every
    /// result query, duplicate check and insert filters on. LoadStudentInfo and the previous/next
    /// handlers set it. Before any value is stored it reads as an empty string rather than null.
    /// </summary>
    public string pStuRefNum
    {
        get { string s = (string)ViewState["StuRefNum"]; if (s != null) return s; else return string.Empty; }
        set { ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// StudentID of the current student, kept in ViewState under its own key. LoadStudentInfo turns
    /// this id into pStuRefNum. It reads as an empty string when unset.
    /// </summary>
    public string pStuIDNum
    {
        get { string s = (string)ViewState["pStuIDNum"]; if (s != null) return s; else return string.Empty; }
        set { ViewState["pStuIDNum"] = value; }
    }

    /// <summary>
    /// Set once on the first load from the user's privilege and kept in ViewState, so postbacks
    /// keep the same editable or read-only state without asking again. A missing entry reads as
    /// false, which means read-only.
    /// </summary>
    public bool edit_allowed
    {
        get { if (ViewState["edit_allowed"] == null) { return false; } else { return (bool)ViewState["edit_allowed"]; } }
        set { ViewState["edit_allowed"] = value; }
    }

    #endregion Properties


    #region Fields

    /// <summary>
    /// Resolved table names, filled at the top of every Page_Load. They are plain fields, not
    /// ViewState, so every event handler depends on Page_Load having run earlier in the same
    /// request, as ASP.NET does before postback events.
    /// </summary>
    private string subject_table;
    private string standards_table;
    private string benchmark_groups_table;
    private string benchmark_table;
    private string benchmark_instance_table;
    private string standards_instance_table;

    /// <summary>
    /// The four tables that hold saved results. TryParseRecordArg and save_changes accept only
    /// these four names. Whether a name contains the word Calculated decides how a record is
    /// displayed, linked and saved.
    /// </summary>
    private string benchmarks_results_table;
    private string benchmarks_results_calc_table;
    private string standards_results_calc_table;
    private string standards_results_table;

    private string courses_table;
    /// <summary>
    /// Last subject, standard, benchmark group and benchmark headings written by HeaderRows while
    /// the repeater binds. The value @@@ stands for nothing written yet, so the first bound row
    /// always gets its headings. LoadStandardsAndBenchmarks resets all four before each bind.
    /// </summary>
    private string prev_s1 = "@@@";
    private string prev_s2 = "@@@";
    private string prev_s3 = "@@@";
    private string prev_s4 = "@@@";

    /// <summary>
    /// Term abbreviation and m/d/yyyy date used to prefill the form when a record is added.
    /// Page_Load takes them from Session, where save_changes keeps the last values saved, or falls
    /// back to Yr and today.
    /// </summary>
    private string dflt_term = "";
    private string dflt_date = "";

    /// <summary>
    /// Receives the merged results table each time LoadStandardsAndBenchmarks runs in this request.
    /// It is a plain field, so its contents do not carry over to the next postback.
    /// </summary>
    System.Data.DataTable dt_hold_stdbms;

    #endregion Fields


    #region Page Events

    protected void Page_Load(object sender, EventArgs e)
    {
        // Table names are resolved before anything else because every query below and every event
        // handler concatenates these fields.
        subject_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        standards_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        benchmark_groups_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        benchmark_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        benchmark_instance_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        standards_instance_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        benchmarks_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        benchmarks_results_calc_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        standards_results_calc_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        standards_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string stu_table = SqlTableDefinitions.GetAYearTablename("Students");

        // Yr is the same abbreviation TermAbbrev produces for a term description starting with Y,
        // so LoadTermsEditDDL can match it against the term list.
        if (Session["DefaultBMTerm"] == null)
        {
            dflt_term = "Yr";
        }
        else
        {
            dflt_term = Session["DefaultBMTerm"].ToString();
        }

        if (Session["DefaultBMDate"] == null)
        {
            DateTime today = DateTime.Today;
            // Cuts today's date string down to its date part by keeping everything up to four
            // characters past the last slash. With a culture that writes 3/14/2024 12:00:00 AM,
            // the last slash is at index 4, so Substring(0, 9) gives 3/14/2024.
            dflt_date = today.ToString().Substring(0, today.ToString().LastIndexOf('/') + 5);
        }
        else
        {
            dflt_date = Session["DefaultBMDate"].ToString();
        }

        // Control setup and the first student lookup happen only on the initial request. Postbacks
        // rely on ViewState for the controls and on the stored properties for the student.
        if (!Page.IsPostBack)
        {
            // Privilege 13 is read once. Each control below that could change data is then hidden
            // or disabled, and the read-only CSS classes style the disabled lists and boxes.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(13);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }

            Button1.Visible = edit_allowed;
            Button3.Visible = edit_allowed;
            ddl_subject_area.Enabled = edit_allowed;
            ddl_standard.Enabled = edit_allowed;
            ddl_benchmark_group_or_standard_instance.Enabled = edit_allowed;
            ddl_benchmark.Enabled = edit_allowed;
            ddl_bm_instance.Enabled = edit_allowed;
            ddl_bm_edit_grade.Enabled = edit_allowed;
            tb_bm_edit_year.Enabled = edit_allowed;
            ddl_bm_edit_term.Enabled = edit_allowed;
            lbox_days.Enabled = edit_allowed;
            img_btn1.Visible = edit_allowed;
            ddl_bm_edit_results.Visible = edit_allowed;
            tb_bm_edit_comment.Enabled = edit_allowed;
            btn_add_select.Visible = edit_allowed;
            btn_update_standard.Visible = edit_allowed;
            btn_update_benchmark.Visible = edit_allowed;
            btn_cancel_select.Visible = edit_allowed;

            if (!edit_allowed)
            {
                ddl_subject_area.CssClass = "dropdownlist_readonly";
                ddl_standard.CssClass = "dropdownlist_readonly";
                ddl_benchmark_group_or_standard_instance.CssClass = "dropdownlist_readonly";
                ddl_benchmark.CssClass = "dropdownlist_readonly";
                ddl_bm_instance.CssClass = "dropdownlist_readonly";
                ddl_bm_edit_grade.CssClass = "dropdownlist_readonly";
                ddl_bm_edit_term.CssClass = "dropdownlist_readonly";
                ddl_bm_edit_results.CssClass = "dropdownlist_readonly";
                tb_bm_edit_year.CssClass = "textbox_readonly";
                tb_bm_edit_comment.CssClass = "textbox_readonly";
            }

            // The grade list must be bound before LoadFirstStudent, which reads
            // ddl_grades.SelectedValue to decide which students to consider.
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            string first_student = LoadFirstStudent();
            string student_id = "0";

            // A student id already in Session takes priority. When Session holds none, or its id
            // does not end up selected in the combo box, the first student of the current grade
            // filter is used instead.
            if (Session["studentID"] == null)
            {
                student_id = "0";
            }
            else
            {
                student_id = Session["studentID"].ToString();
            }

            if (student_id == "0")
            {
                wc_students.SelectedValue = first_student;
            }
            else
            {
                wc_students.SelectedValue = student_id;
                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = first_student;
                }
                else
                {
                    // Confirms the student exists in this year's Students table. If no row comes
                    // back, the Session id is cleared and the page reloads by URL, so the next
                    // request starts from the first student.
                    DataTable dt_member = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + stu_table + " WHERE StudentID = '" + Common_thread_safe.StringCleaner(wc_students.SelectedValue) + "';");
                    if (dt_member.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }

                    // For a student whose IsMember is false, the filter is switched to index 2.
                    // That index is the All entry inserted by LoadGrades, which loads both active
                    // and inactive students.
                    if (!Convert.ToBoolean(dt_member.Rows[0]["IsMember"]))
                    {
                        ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }

            // Session and pStuIDNum record the student finally chosen, which may differ from the
            // id Session held on entry.
            Session["studentID"] = wc_students.SelectedValue;
            pStuIDNum = wc_students.SelectedValue;

            if (wc_students.SelectedValue != "")
            {
                // LoadStudentInfo must run first because it sets pStuRefNum, the key
                // LoadStandardsAndBenchmarks filters on.
                LoadStudentInfo(pStuIDNum);
                dt_hold_stdbms = LoadStandardsAndBenchmarks(pStuRefNum);
            }

            // The comment limit travels in a hidden field and is applied to the text box.
            // Convert.ToInt16 accepts 5000 because it is below 32767; a larger value would throw.
            hdn_MaxCommentLength.Value = "5000";
            tb_bm_edit_comment.MaxLength = Convert.ToInt16(hdn_MaxCommentLength.Value);

            wc_students.Focus();
        }
    }

    #endregion Page Events


    #region Custom Methods

    /// <summary>
    /// Returns the student list for a grade filter. The three All entries call the district or
    /// building loader, depending on where the user is logged in, passing the limit and search
    /// text. When that returns nothing, they fall back to grade 98 students. Adults also maps to
    /// grade 98. Any other value goes to LoadStudentNamesByGrade with include_active true, and
    /// limit and expression are not used on that path.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt = new DataTable();
        bool first_last = true;
        bool include_active = true;
        bool include_inactive = true;

        switch (grade)
        {
            case "All":
                include_active = true;
                include_inactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(first_last, limit, expression, include_active, include_inactive);
                }
                else
                { dt = Student.LoadStudentNamesBuilding(first_last, limit, expression, include_active, include_inactive); }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                include_active = true; include_inactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(first_last, limit, expression, include_active, include_inactive);
                }
                else
                { dt = Student.LoadStudentNamesBuilding(first_last, limit, expression, include_active, include_inactive); }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Inactive":
                include_active = false; include_inactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(first_last, limit, expression, include_active, include_inactive);
                }
                else
                { dt = Student.LoadStudentNamesBuilding(first_last, limit, expression, include_active, include_inactive); }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            default:
                include_active = true;
                if(grade == "Adults")
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    dt = Student.LoadStudentNamesByGrade(grade, include_active);
                }
                break;
        }

        return dt;
    }

    /// <summary>
    /// Fills the Telerik combo box as the user types. The typed text is cleaned and used as the
    /// search expression, at most 150 rows are requested, and the current grade filter applies.
    /// Each item shows FullName and carries StudentID as its value.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        /* Telerik Control */
        string limit = "LIMIT 150";
        DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    protected void wc_students_SelectedIndexChanged(
    object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // An empty selection skips loading; the panel is still refreshed and the box text cleared
        // below.
        if (wc_students.SelectedValue != "") //was a selection made?
        {
            string id = wc_students.SelectedValue;
            pStuIDNum = id;
            Session["studentID"] = id;
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            LoadStudentInfo(id);
            // The selection is cleared after loading so the box is empty for the next search. The
            // chosen student lives on in pStuIDNum, pStuRefNum and Session.
            wc_students.SelectedValue = "";

            dt_hold_stdbms = LoadStandardsAndBenchmarks(pStuRefNum);

            pnl_detail.Visible = true;
            // Any open edit form is hidden because its hidden fields point at a record of the
            // previously shown student.
            ph_edit_standard_bench.Visible = false;
        }
        update_panel_edit.Update();
        wc_students.Text = "";

        // return focus to student dropdown menu
        wc_students.Focus();
    }

    /// <summary>
    /// Changing the grade filter jumps to the first student that filter yields. LoadFirstStudent
    /// may itself switch the filter to All when nothing matches, and the dropdown color is applied
    /// after that so it reflects the final filter.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string student_id = LoadFirstStudent();

        pStuIDNum = student_id;
        Session["studentID"] = pStuIDNum;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        LoadStudentInfo(pStuIDNum);

        dt_hold_stdbms = LoadStandardsAndBenchmarks(pStuRefNum);

        wc_students.Focus();
    }

    /// <summary>
    /// Returns the StudentID of the first row the selected grade filter yields, or an empty string
    /// when none do. It follows the same switch as LoadStudents, but uses the loader overloads
    /// without limit or search text. For All Active and All Inactive it falls back first to grade
    /// 98 and then to All.
    /// </summary>
    protected string LoadFirstStudent()
    {
        string grade = ddl_grades.SelectedValue;
        DataTable dt = new DataTable();
        bool first_last = true;
        bool include_active = true;
        bool include_inactive = true;

        switch (grade)
        {
            case "All":
                include_active = true;
                include_inactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(first_last, include_active, include_inactive);
                }
                else
                { dt = Student.LoadStudentNamesBuilding(first_last, include_active, include_inactive); }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                include_active = true; include_inactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(first_last, include_active, include_inactive);
                }
                else
                { dt = Student.LoadStudentNamesBuilding(first_last, include_active, include_inactive); }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);

                    // Second fallback: with neither filtered students nor grade 98 students, the
                    // dropdown itself is switched to All so the visible filter matches the list
                    // loaded here.
                    if (dt.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";
                        first_last = true;
                        include_active = true;
                        include_inactive = true;

                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt = Student.LoadStudentNamesDistrict(first_last, include_active, include_inactive);
                        }

                        else
                        { dt = Student.LoadStudentNamesBuilding(first_last, include_active, include_inactive); }
                    }
                }
                break;
            case "All Inactive":
                include_active = false; include_inactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(first_last, include_active, include_inactive);
                }
                else
                { dt = Student.LoadStudentNamesBuilding(first_last, include_active, include_inactive); }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);

                    if (dt.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";
                        first_last = true;
                        include_active = true;
                        include_inactive = true;

                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt = Student.LoadStudentNamesDistrict(first_last, include_active, include_inactive);
                        }

                        else
                        { dt = Student.LoadStudentNamesBuilding(first_last, include_active, include_inactive); }
                    }
                }
                break;
            default:
                include_active = true;
                if (grade == "Adults")
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    dt = Student.LoadStudentNamesByGrade(grade, include_active);
                }
                break;
        }
       
        // Only the first row is used, so the loaders' own ordering decides which student counts as
        // first.
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Loads one student's header fields by StudentID and stores the StuRefNum that all result
    /// queries use. DisplayGrade shows Adult for grade 98, the kindergarten group description for
    /// grade 0, and the grade number otherwise. Because the kindergarten table is joined with an
    /// inner join, a student whose KindergartenGroup has no match there returns no row, and then
    /// nothing on the page changes.
    /// </summary>
    protected void LoadStudentInfo(string StudentID)
    {
        string stu_table = SqlTableDefinitions.GetAYearTablename("Students");
        string stu_kinder_table = "static_kindergartengroups";

        DataTable dt_stu = DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum " +
            ", s.StudentID " +
            ", s.Grade " +
            ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
            ", s.DateOfBirth " +
            ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
            "FROM " + stu_table + " s " +
            "JOIN " + stu_kinder_table + " x ON x.KindergartenGroupType = s.KindergartenGroup " +
            "WHERE StudentID = '" + Common_thread_safe.StringCleaner(StudentID) + "';");

        if (dt_stu.Rows.Count > 0)
        {
            tb_name.Text = dt_stu.Rows[0]["StudentName"].ToString();
            string s = dt_stu.Rows[0]["DateOfBirth"].ToString();

            // An empty birth date shows N/A. Otherwise the stored date text is followed by the age
            // from CalculateAge in parentheses.
            if (s == "")
            {
                tb_dob.Text = "N/A";
            }
            else
            {
                int age = Common_thread_safe.CalculateAge(Convert.ToDateTime(s));
                tb_dob.Text = (s) + " (" + age.ToString() + ")";
            }

            tb_grade.Text = dt_stu.Rows[0]["DisplayGrade"].ToString();
            tb_stu_num.Text = dt_stu.Rows[0]["StudentID"].ToString();
            pStuRefNum = dt_stu.Rows[0]["StuRefNum"].ToString();
        }
    }

    /// <summary>
    /// Reduces a term description to the short code saved in the Term column. Anything starting
    /// with Y or y becomes Yr; otherwise the code is the upper-cased first letter plus the last
    /// character, so Semester 2 gives S2 and quarter 4 gives Q4. LoadTermsEditDDL and save_changes
    /// both rely on this mapping. An empty string throws at Substring.
    /// </summary>
    protected string TermAbbrev(string txt)
    {
        string abrv;
        if (txt.Substring(0, 1).ToUpper() == "Y")
        {
            abrv = "Yr";
        }
        else
        {
            abrv = txt.Substring(0, 1).ToUpper() + txt.Substring(txt.Length - 1);
        }
        return abrv;
    }

    /// <summary>
    /// Binds the grades for the district or the building, depending on the login, then puts All
    /// Active, All Inactive and All at indexes 0, 1 and 2. Page_Load's SelectedIndex of 2 and the
    /// string cases in LoadStudents and LoadFirstStudent depend on these exact texts and positions.
    /// The inserted items use their text as their value.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt = new DataTable();
        bool include_active = true;

        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadGradesAllDistrict(include_active);
        }
        else
        {
            dt = Student.LoadGradesAllBuilding(include_active);
        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dt;
        ddl_grades.DataBind();

        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");

        update_panel_detail.Update();
    }

    #region Main data display

    /// <summary>
    /// Builds the results grid for one student from four queries: manual benchmark results,
    /// calculated benchmark results, manual standard results and calculated standard results. All
    /// four select the same columns in the same order, because rows from the last three are copied
    /// into the first table by column index. Calculated rows get their ResultID computed here from
    /// ResultPercent and the subject's cutoffs. The merged table is sorted, bound to rpt_results
    /// and returned.
    /// </summary>
    protected DataTable LoadStandardsAndBenchmarks(string sturefnum)
    {
        string result_defs_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        // From school year 2021 on, the four characters after the leading C of an instance ID are
        // the course number; earlier years use three. The same switch is repeated in each query
        // below and in both instance dropdown loaders.
        short schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        double pct_sl = 0;
        string sl_id = "";
        string sl_desc = "";
        double sl_pctmod = 0;

        // Cutoffs for every subject are loaded once and searched per row with DataTable.Select.
        DataTable dtthreshold_stuff = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , ID , Cutoff AS CutoffMod FROM " + result_defs_table + " ORDER BY SubjectAreaID, Cutoff DESC;");

        /* Benchmarks */

        string sql_stds = "SELECT b.AutoSequenceID " +
        ", 1 AS InstanceType " +
        ", 0 AS CalcFlag " +
        ", b.SubjectAreaID " +
        ", b.StandardID " +
        ", b.BenchmarkGroupID " +
        ", b.BenchmarkID " +
        ", b.BenchmarkInstanceID AS InstanceID " +
        ", b.Date " +
        ", b.ResultID " +
        ", b.Teacher " +
        ", b.Comment " +
        ", b.Term " +
        ", b.GradeLevel " +
        ", b.Year " +
        ", CONCAT(CAST(LPAD((b.Year),2,'0')AS CHAR),'-',CAST(LPAD((b.Year +1),2,'0')AS CHAR)) AS YearDesc " +
        ", b.StuRefNum " +
        ", (CASE WHEN SUBSTRING(bi.ID, 1, 1) = 'C' THEN c.CourseName ELSE CONCAT('Grade ', SUBSTRING(bi.ID, 3, 2)) END) AS CourseName " +
        ", st.Name AS StandardName " +
        ", sa.Name AS SubjectAreaName " +
        ", bg.Name AS BenchmarkGroupName " +
        ", bm.Name AS BenchmarkName " +
        ", 0 AS ResultPercent " +
        ", DATE_FORMAT(b.Date, '%m/%d/%Y') AS RecordDate " +
        ", CONCAT('" + benchmarks_results_table + "', SPACE(20)) AS TableName " +
        "FROM " + benchmarks_results_table + " b " +
        "LEFT JOIN " + subject_table + " sa ON b.SubjectAreaID = sa.ID " +
        " LEFT JOIN " + standards_table + " st ON b.SubjectAreaID=st.SubjectAreaID AND b.StandardID=st.ID " +
        "LEFT JOIN " + benchmark_groups_table + " bg ON b.BenchmarkGroupID = bg.ID " +
        "LEFT JOIN " + benchmark_table + " bm ON b.SubjectAreaID = bm.SubjectAreaID AND b.StandardID = bm.StandardID AND b.BenchmarkGroupID = bm.BenchmarkGroupID AND b.BenchmarkID = bm.ID " +
        "LEFT JOIN " + benchmark_instance_table + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.BenchmarkID = bi.BenchmarkID AND b.BenchmarkInstanceID = bi.ID " +
        "LEFT JOIN " + courses_table + " c ";

        // Only the ON clause of the course join depends on the year. An instance ID starting with
        // C takes its CourseName from this join; any other ID shows Grade followed by its third
        // and fourth characters.
        if (schoolyear >= 2021)
        {
            sql_stds += "ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) ";
        }
        else
        {
            sql_stds += "ON c.CourseNum = SUBSTRING(bi.ID, 2, 3) ";
        }

        // StuRefNum is appended as a bare number, so the caller must pass the value set by
        // LoadStudentInfo or the navigation handlers. The ORDER BY here is overridden by the
        // DefaultView sort applied before binding.
        sql_stds +=
        "WHERE b.StuRefNum = " +
        sturefnum + " " +
        "ORDER BY b.SubjectAreaID, b.StandardID, b.BenchmarkGroupID, b.BenchmarkID, b.Date DESC, b.BenchmarkInstanceID;";

        // dtWork's schema comes from this query, so its TableName column holds the manual
        // benchmark table name padded with 20 spaces. TryParseRecordArg trims that padding away,
        // and the edit handler drops it by cutting the name at its first space.
        DataTable dtWork = DataAccess.RunSqlQuerywithDataTable(sql_stds);


        /* Calculated benchmarks */
        // need to calculate the result id
        string sql_bms = "SELECT b.AutoSequenceID " +
        ", 1 AS InstanceType " +
        ", 1 AS CalcFlag " +
        ", b.SubjectAreaID " +
        ", b.StandardID " +
        ", b.BenchmarkGroupID " +
        ", b.BenchmarkID " +
        ", b.BenchmarkInstanceID AS InstanceID " +
        ", b.Date " +
        ", SPACE(5) AS ResultID " +
        ", b.Teacher " +
        ", b.Comment " +
        ", b.Term " +
        ", b.GradeLevel " +
        ", b.Year " +
        ", CONCAT(CAST(LPAD((b.Year),2,'0')AS CHAR),'-',CAST(LPAD((b.Year +1),2,'0')AS CHAR)) AS YearDesc " +
        ", b.StuRefNum " +
        ", (CASE WHEN SUBSTRING(bi.ID, 1, 1) = 'C' THEN c.CourseName ELSE CONCAT('Grade ', SUBSTRING(bi.ID, 3, 2)) END) AS CourseName " +
        ", st.Name AS StandardName " +
        ", sa.Name AS SubjectAreaName " +
        ", bg.Name AS BenchmarkGroupName " +
        ", bm.Name AS BenchmarkName " +
        ", b.ResultPercent " +
        ", DATE_FORMAT(b.Date, '%m/%d/%Y') AS RecordDate " +
        ", '" + benchmarks_results_calc_table + "' AS TableName " +
        "FROM " + benchmarks_results_calc_table + " b " +
        "LEFT JOIN " + subject_table + " sa ON b.SubjectAreaID = sa.ID " +
        "LEFT JOIN " + standards_table + " st ON b.SubjectAreaID = st.SubjectAreaID AND b.StandardID=st.ID " +
        "LEFT JOIN " + benchmark_groups_table + " bg ON b.BenchmarkGroupID=bg.ID " +
        "LEFT JOIN " + benchmark_table + " bm ON b.SubjectAreaID = bm.SubjectAreaID AND b.StandardID = bm.StandardID AND b.BenchmarkGroupID = bm.BenchmarkGroupID AND b.BenchmarkID = bm.ID " +
        "LEFT JOIN " + benchmark_instance_table + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.BenchmarkID = bi.BenchmarkID AND b.BenchmarkInstanceID = bi.ID " +
        "LEFT JOIN " + courses_table + " c ";

        if(schoolyear >= 2021)
        {
            sql_bms += "ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) ";
        }
        else
        {
            sql_bms += "ON c.CourseNum = SUBSTRING(bi.ID, 2, 3) ";
        }

        sql_bms +=
        "WHERE b.StuRefNum = " +
        sturefnum + " " +
        "ORDER BY b.SubjectAreaID, b.StandardID, b.BenchmarkGroupID, b.BenchmarkID, b.Date DESC, b.BenchmarkInstanceID;";

        // ResultID comes back as five spaces from this query and is filled in by the loop below.
        DataTable dt_work = DataAccess.RunSqlQuerywithDataTable(sql_bms);

        // Each calculated row's ResultPercent is rounded to one decimal, divided by 10, clamped at
        // zero and rounded to a whole number. For example, 873.46 gives 8734.6, which rounds to
        // 8735; that becomes 873.5, then 87.35, and finally 87. Midpoints round away from zero, so
        // 87.5 would give 88.
        foreach (DataRow dr_work in dt_work.Rows)
        {
            double pct_int = 0;
            double pct_sl_round = 0;

            pct_sl = Convert.ToDouble(dr_work["ResultPercent"]);
            pct_sl = pct_sl * 10;
            pct_sl_round = Math.Round(pct_sl, 0, MidpointRounding.AwayFromZero);
            pct_sl_round = pct_sl_round / 10;

            pct_sl = pct_sl_round / 10;
            if (pct_sl < 0)
            {
                pct_sl = 0;
            }
            pct_int = Math.Round(pct_sl, 0, MidpointRounding.AwayFromZero);
            string cln_dkey = Common_thread_safe.CleanDataTableSelectLiterals(dr_work["SubjectAreaID"].ToString());
            // Cutoffs for this row's subject, highest first. The subject ID is escaped for use as
            // a Select filter literal.
            DataRow[] drTh = dtthreshold_stuff.Select("SubjectAreaID='" + cln_dkey + "'", "CutoffMod DESC");
            sl_id = "";

            // The first cutoff the whole-number percent reaches gives the result ID; with cutoffs
            // 90, 80 and 70, a value of 87 stops at 80. When none is reached, sl_desc still holds
            // the last row visited, the lowest cutoff, and that ID is used. A subject with no
            // cutoffs leaves sl_desc as the previous row left it, or empty for the first row.
            foreach (DataRow drr in drTh)
            {
                sl_desc = drr["ID"].ToString();
                sl_pctmod = Convert.ToDouble(drr["CutoffMod"]);

                if (pct_int >= sl_pctmod)
                {
                    sl_id = sl_desc;
                    break;
                }
            }

            if (sl_id.Length < 1)
            {
                sl_id = sl_desc;
            }

            dr_work["ResultID"] = sl_id;
            // The row is copied into dtWork column by column because dr_work belongs to dt_work
            // and cannot be added to another table directly. The copy by index relies on both
            // queries listing identical columns in the same order.
            DataRow dri = dtWork.NewRow();
            for (int i = 0; i < dr_work.ItemArray.Length; i++)
            {
                dri[i] = dr_work[i];
            }
            dtWork.Rows.Add(dri);
        }

        /* Standards */
        string sql_stds_calc = "SELECT b.AutoSequenceID " +
        ", 0 AS InstanceType " +
        ", 0 AS CalcFlag " +
        ", b.SubjectAreaID " +
        ", b.StandardID " +
        ", 0 AS BenchmarkGroupID " +
        ", 0 AS BenchmarkID " +
        ", b.StandardInstanceID AS InstanceID " +
        ", b.Date " +
        ", b.ResultID " +
        ", b.Teacher " +
        ", b.Comment " +
        ", b.Term " +
        ", b.GradeLevel " +
        ", b.Year " +
        ", CONCAT(CAST(LPAD((b.Year),2,'0')AS CHAR),'-',CAST(LPAD((b.Year +1),2,'0')AS CHAR)) AS YearDesc " +
        ", b.StuRefNum " +
        ", (CASE WHEN SUBSTRING(s.ID, 1, 1) = 'C' THEN c.CourseName ELSE CONCAT('Grade ', SUBSTRING(s.ID, 3, 2)) END) AS CourseName " +
        ", st.Name AS StandardName " +
        ", sa.Name AS SubjectAreaName " +
        ", ' ' AS BenchmarkGroupName " +
        ", ' ' AS BenchmarkName " +
        ", 0 AS ResultPercent " +
        ", DATE_FORMAT(b.Date, '%m/%d/%Y') AS RecordDate " +
        ", '" + standards_results_table + "' AS TableName " +
        "FROM " + standards_results_table + " b " +
        "LEFT JOIN " + standards_instance_table + " s ON b.SubjectAreaID = s.SubjectAreaID AND b.StandardID = s.StandardID AND b.StandardInstanceID = s.ID " +
        "LEFT JOIN " + standards_table + " st ON b.SubjectAreaID = st.SubjectAreaID AND b.StandardID = st.ID " +
        "LEFT JOIN " + subject_table + " sa ON b.SubjectAreaID = sa.ID " +
        "LEFT JOIN " + courses_table + " c ";

        // Standard rows use InstanceType 0, put 0 in BenchmarkGroupID and BenchmarkID, and put a
        // blank in the group and benchmark names. This keeps the column list aligned with the
        // benchmark queries and makes HeaderRows stop at the standard heading.
        if (schoolyear >= 2021)
        {
            sql_stds_calc += "ON c.CourseNum = SUBSTRING(s.ID, 2, 4) ";
        }
        else
        {
            sql_stds_calc += "ON c.CourseNum = SUBSTRING(s.ID, 2, 3) ";
        }

        sql_stds_calc +=
        "WHERE b.StuRefNum=" +
        sturefnum + " " +
        "ORDER BY b.SubjectAreaID, b.StandardID, b.Date DESC, b.StandardInstanceID;";

        DataTable dt_work_calcsl = DataAccess.RunSqlQuerywithDataTable(sql_stds_calc);

        // Manual standard results already carry their stored ResultID, so they are copied across
        // unchanged.
        foreach (DataRow dr_work_calc in dt_work_calcsl.Rows)
        {
            DataRow dri = dtWork.NewRow();
            for (int i = 0; i < dr_work_calc.ItemArray.Length; i++)
            {
                dri[i] = dr_work_calc[i];
            }
            dtWork.Rows.Add(dri);
        }

        /* Calculated standards */
        // need to calculate the result id
        string sql_bms_calc = "SELECT b.AutoSequenceID " +
        ", 0 AS InstanceType " +
        ", 1 AS CalcFlag " +
        ", b.SubjectAreaID " +
        ", b.StandardID " +
        ", 0 AS BenchmarkGroupID " +
        ", 0 AS BenchmarkID " +
        ", b.StandardInstanceID AS InstanceID " +
        ", b.Date " +
        ", SPACE(5) AS ResultID " +
        ", b.Teacher " +
        ", b.Comment " +
        ", b.Term " +
        ", b.GradeLevel " +
        ", b.Year " +
        ", CONCAT(CAST(LPAD((b.Year),2,'0')AS CHAR),'-',CAST(LPAD((b.Year +1),2,'0')AS CHAR)) AS YearDesc " +
        ", b.StuRefNum " +
        ", (CASE WHEN SUBSTRING(s.ID, 1, 1) = 'C' THEN c.CourseName ELSE CONCAT('Grade ', SUBSTRING(s.ID, 3, 2)) END) AS CourseName " +
        ", st.Name AS StandardName " +
        ", sa.Name AS SubjectAreaName " +
        ", ' ' AS BenchmarkGroupName " +
        ", ' ' AS BenchmarkName " +
        ", b.ResultPercent " +
        ", DATE_FORMAT(b.Date, '%m/%d/%Y') AS RecordDate " +
        ", '" + standards_results_calc_table + "' AS TableName " +
        "FROM " + standards_results_calc_table + " b " +
        "LEFT JOIN " + standards_instance_table + " s ON b.SubjectAreaID = s.SubjectAreaID AND b.StandardID = s.StandardID AND b.StandardInstanceID = s.ID " +
        "LEFT JOIN " + standards_table + " st ON b.SubjectAreaID = st.SubjectAreaID AND b.StandardID = st.ID " +
        "LEFT JOIN " + subject_table + " sa ON b.SubjectAreaID = sa.ID " +
        "LEFT JOIN " + courses_table + " c ";

        if (schoolyear >= 2021)
        {
            sql_bms_calc += "ON c.CourseNum = SUBSTRING(s.ID, 2, 4) ";
        }
        else
        {
            sql_bms_calc += "ON c.CourseNum = SUBSTRING(s.ID, 2, 3) ";
        }

        sql_bms_calc +=
        "WHERE b.StuRefNum = " +
        sturefnum + " " +
        "ORDER BY b.SubjectAreaID, b.StandardID, b.Date DESC, b.StandardInstanceID;";

        DataTable dt_work_calc = DataAccess.RunSqlQuerywithDataTable(sql_bms_calc);

        // Same rounding and cutoff lookup as the calculated benchmark loop. sl_desc is shared with
        // that loop, so a subject without cutoffs here can pick up the last ID seen there.
        foreach (DataRow dr_work_calc in dt_work_calc.Rows)
        {
            double pct_int = 0;
            double pct_sl_round = 0;

            pct_sl = Convert.ToDouble(dr_work_calc["ResultPercent"]);
            pct_sl = pct_sl * 10;
            pct_sl_round = Math.Round(pct_sl, 0, MidpointRounding.AwayFromZero);
            pct_sl_round = pct_sl_round / 10;

            pct_sl = pct_sl_round / 10;
            if (pct_sl < 0)
            {
                pct_sl = 0;
            }
            pct_int = Math.Round(pct_sl, 0, MidpointRounding.AwayFromZero);
            string cln_dkey = Common_thread_safe.CleanDataTableSelectLiterals(dr_work_calc["SubjectAreaID"].ToString());
            DataRow[] drTh = dtthreshold_stuff.Select("SubjectAreaID='" + cln_dkey + "'", "CutoffMod DESC");
            sl_id = "";

            foreach (DataRow drr in drTh)
            {
                sl_desc = drr["ID"].ToString();
                sl_pctmod = Convert.ToDouble(drr["CutoffMod"]);

                if (pct_int >= sl_pctmod)
                {
                    sl_id = sl_desc;
                    break;
                }
            }

            if (sl_id.Length < 1)
            {
                sl_id = sl_desc;
            }

            dr_work_calc["ResultID"] = sl_id;
            DataRow dri = dtWork.NewRow();
            for (int i = 0; i < dr_work_calc.ItemArray.Length; i++)
            {
                dri[i] = dr_work_calc[i];
            }
            dtWork.Rows.Add(dri);
        }

        // The header trackers are reset right before binding so HeaderRows writes every heading
        // level for the first row.
        pct_sl = 0;
        prev_s1 = "@@@";
        prev_s2 = "@@@";
        prev_s3 = "@@@";
        prev_s4 = "@@@";

        // Sorting the default view sets the repeater order, because binding a DataTable goes
        // through its DefaultView. HeaderRows depends on this order: rows must arrive grouped by
        // subject, standard, group and benchmark, with the newest date first within each.
        dtWork.DefaultView.Sort = "SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, Date DESC, InstanceID";

        rpt_results.DataSource = dtWork;
        rpt_results.DataBind();
        update_panel_detail.Update();

        // The student search box text is cleared whenever the grid reloads.
        wc_students.Text = "";

        return dtWork;
    }

    // format header
    protected string HeaderRows(object s1, object s2, object s3, object s4, object s5, object insttype)
    {
        // Called from the repeater for each row, it returns HTML that closes the current table row
        // and opens a new one for each heading level whose value changed. The levels are subject
        // (s1), standard (s2) and, for InstanceType 1 only, benchmark group (s3) and benchmark
        // (s4). Each level is indented by a wider blank cell within a 15-column layout. A change
        // at one level resets the trackers below it, so a repeated standard name under a new
        // subject is printed again.
        string str1 = s1.ToString();
        string str2 = s2.ToString();
        string str3 = s3.ToString();
        string str4 = s4.ToString();
        string inst = insttype.ToString();
        string str_hold = "";

        // For example, two consecutive benchmark rows that differ only in benchmark emit just the
        // fourth-level row, and a row equal in all four values emits nothing.
        if (str1 != prev_s1)
        {
            str_hold += "<TD class='data'>&nbsp;</TD><TD class='data' COLSPAN=\"14\">" + str1 + "</TD></TR><TR>";
            prev_s1 = str1;
            prev_s2 = "@@@";
            prev_s3 = "@@@";
            prev_s4 = "@@@";
        }
        if (str2 != prev_s2)
        {
            str_hold += "<TD class='data' COLSPAN=\"2\">&nbsp;</TD><TD class='data' COLSPAN=\"13\">" + str2 + "</TD></TR><TR>";
            prev_s2 = str2;
            prev_s3 = "@@@";
            prev_s4 = "@@@";
        }

        // Standard rows stop at the second level and leave prev_s3 and prev_s4 as they were.
        if (inst == "1")
        {
            if (str3 != prev_s3)
            {
                str_hold += "<TD class='data' COLSPAN=\"4\">&nbsp;</TD><TD class='data' COLSPAN=\"11\">" + str3 + "</TD></TR><TR>";
                prev_s3 = str3;
                prev_s4 = "@@@";
            }


            if (str4 != prev_s4)
            {
                str_hold += "<TD class='data' COLSPAN=\"5\">&nbsp;</TD><TD class='data' COLSPAN=\"10\">" + str4 + "</TD></TR><TR>";
                prev_s4 = str4;
            }
        }

        return str_hold;
    }

    // adjust the length of the cell depending on whether its benchmarks or standards
    protected int BtnColspanCount(object bmflagobj)
    {
        // A flag of 0 gives 3 columns and any other integer gives 6. A non-numeric value throws in
        // Convert.ToInt32.
        if (Convert.ToInt32(bmflagobj.ToString()) == 0)
        {
            return 3;
        }
        else
        {
            return 6;
        }
    }

    // adjust the length of the cell depending on whether its benchmarks or standards
    protected int NameColspanCount(object bmflagobj)
    {
        // A flag of 0 gives 4 and anything else 1, so together with BtnColspanCount the two cells
        // always span 7 columns.
        if (Convert.ToInt32(bmflagobj.ToString()) == 0)
        {
            return 4;
        }
        else
        {
            return 1;
        }
    }

    protected string BuildArgString_ForEdit(object tname, object seqid, object resultid)
    {
        // Produces the Edit link argument as the table name followed by WHERE AutoSequenceID=id,
        // for example tablename WHERE AutoSequenceID=42. Calculated rows append a bar and their
        // ResultID, because that value was computed in LoadStandardsAndBenchmarks rather than read
        // from the table. LinkButton_Cmd splits on the first bar to recover it.
        string str = tname.ToString() + " WHERE AutoSequenceID=" + seqid.ToString();

        if (tname.ToString().Contains("Calculated"))
        {
            str += "|" + resultid.ToString();
        }
        return str;
    }

    protected string BuildArgString_ForDelete(object tname, object seqid, object resultid)
    {
        // Delete links carry only the table and id; resultid does not become part of the string.
        string str = tname.ToString() + " WHERE AutoSequenceID=" + seqid.ToString();

        return str;
    }

    // splits "table WHERE AutoSequenceID=n" into a known results table and a numeric id
    private bool TryParseRecordArg(string arg, out string table, out long autoid)
    {
        const string marker = " WHERE AutoSequenceID=";
        table = "";
        autoid = 0;
        // k must be positive, so an argument that starts with the marker (an empty table name)
        // fails. Everything after the marker must parse as a long, so a trailing bar and result
        // would fail; LinkButton_Cmd strips that part first.
        int k = arg.IndexOf(marker);
        if (k <= 0 || !long.TryParse(arg.Substring(k + marker.Length), out autoid))
        {
            return false;
        }
        table = arg.Substring(0, k).Trim();
        // Only the four result table names resolved in Page_Load pass, compared after trimming the
        // padding the first query adds to the name.
        return table == benchmarks_results_table || table == benchmarks_results_calc_table
            || table == standards_results_table || table == standards_results_calc_table;
    }

    // Displays percentages on the benchmark results that are being calculated
    protected string PctDisplay(object tname, object pct)
    {
        // Only calculated rows show a percentage: ResultPercent divided by 1000 and formatted as a
        // percent with one decimal. So 873.46 shows about 87.3 %, in line with the whole number 87
        // used for the cutoff lookup. Manual rows show a single space.
        if (tname.ToString().Contains("Calculated"))
        {
            return (Convert.ToDouble(pct.ToString()) / 1000).ToString("P1");
        }
        else
        {
            return " ";
        }
    }

    /// <summary>
    /// Handles the Edit and Delete links from the results repeater. Both reject any argument
    /// TryParseRecordArg does not accept, so only rows in the four result tables can be read or
    /// deleted here.
    /// </summary>
    protected void LinkButton_Cmd(object sender, CommandEventArgs e)
    {
        if (e.CommandName.ToString() == "Edit")
        {
            lbl_warning.Visible = false;
            bool isStd;
            string idstring, resstr;
            string bm_string = e.CommandArgument.ToString();
            // A bar means the link came from a calculated row and carries its computed ResultID
            // after the bar.
            int i = bm_string.IndexOf("|");

            if (i >= 0)
            {
                idstring = bm_string.Substring(0, i);
                resstr = bm_string.Substring(i + 1);
            }
            else
            {
                idstring = bm_string;
                resstr = "";
            }
            string rec_table;
            long rec_id;
            if (!TryParseRecordArg(idstring, out rec_table, out rec_id))
            {
                return;
            }
            DataTable rslts = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + rec_table + " WHERE AutoSequenceID=" + rec_id);

            // A record counts as a standard when the argument text contains Standard anywhere,
            // which is how the standard result tables are told apart from the benchmark ones.
            isStd = e.CommandArgument.ToString().Contains("Standard");
            string s = e.CommandArgument.ToString();
            // The table name runs up to the first space, which also drops the padding on manual
            // benchmark rows. save_changes checks this value against the four known tables before
            // writing.
            hdn_table_edit.Value = s.Substring(0, s.IndexOf(" ")); // table name without select statement piece

            if (isStd)
            {
                hdn_standard_flag.Value = "1";
            }
            else
            {
                hdn_standard_flag.Value = "0";
            }

            // The dropdowns are filled from the top of the cascade down. Each loader selects the
            // stored value when the list contains it and otherwise falls back to the first item,
            // and each later loader reads what the earlier one selected.
            if (rslts.Rows.Count != 0)
            {
                DataRow dr = rslts.Rows[0];
                LoadSubjectAreaEditDDL(dr["SubjectAreaID"].ToString());
                LoadStandardEditDDL(dr["SubjectAreaID"].ToString(), dr["StandardID"].ToString());

                if (!isStd)
                {
                    LoadBenchmarkGroupEditDDL(dr["BenchmarkGroupID"].ToString());
                    LoadBenchmarkEditDDL(dr["SubjectAreaID"].ToString(), dr["StandardID"].ToString(), dr["BenchmarkGroupID"].ToString(), dr["BenchmarkID"].ToString());
                    LoadBenchmarkInstanceEditDDL(dr["SubjectAreaID"].ToString(), dr["StandardID"].ToString(), dr["BenchmarkGroupID"].ToString(), dr["BenchmarkID"].ToString(), dr["BenchmarkInstanceID"].ToString());
                    lbl_benchmark_group_or_standard_instance.Text = "Benchmark Group";
                    lbl_benchmark.Visible = true;
                    lbl_bm_instance.Visible = true;
                    btn_add_select.Visible = false;
                    btn_update_benchmark.Visible = true;
                    btn_update_standard.Visible = false;
                }
                else
                {
                    // A standard edit hides the benchmark and instance lists. They become visible
                    // again only when LoadBenchmarkEditDDL and LoadBenchmarkInstanceEditDDL run,
                    // on a benchmark edit or btn_add_benchmark.
                    LoadStandardInstanceEditDDL(dr["SubjectAreaID"].ToString(), dr["StandardID"].ToString(), dr["StandardInstanceID"].ToString());
                    lbl_benchmark_group_or_standard_instance.Text = "Standard Instance";
                    lbl_benchmark.Visible = false;
                    lbl_bm_instance.Visible = false;
                    ddl_bm_instance.Visible = false;
                    ddl_bm_instance.Enabled = false;
                    ddl_benchmark.Visible = false;
                    ddl_benchmark.Enabled = false;
                    btn_add_select.Visible = false;
                    btn_update_benchmark.Visible = false;
                    btn_update_standard.Visible = true;
                }

                LoadGradeEditDDL(dr["GradeLevel"].ToString());
                LoadDateEditTXT(dr["Date"].ToString());

                // A calculated record keeps the ID passed in the link, since its table row has no
                // computed result.
                if (i < 0)
                { // not a calculated benchmark
                    resstr = dr["ResultID"].ToString();
                }

                // LoadResultsDDL reads the subject selected above, so it must come after
                // LoadSubjectAreaEditDDL.
                LoadResultsDDL(resstr);
                LoadTermsEditDDL(dr["Term"].ToString());
                tb_bm_edit_comment.Text = dr["Comment"].ToString();

                // Year holds the first two digits of the school year: 24 gives 24-25, and 99 gives
                // 99-00 because the second year wraps modulo 100.
                int y1 = Convert.ToInt16(dr["Year"].ToString());
                int y2 = (y1 + 1) % 100;
                string ydesc = y1.ToString("D2") + '-' + y2.ToString("D2");
                tb_bm_edit_year.Text = ydesc;
                // hdn_autoid_edit, hdn_table_edit and hdn_standard_flag together tell save_changes
                // which row to update or replace and which key columns apply.
                hdn_autoid_edit.Value = dr["AutoSequenceID"].ToString();

                ph_edit_standard_bench.Visible = true;
                ph_edit_standard_bench.Focus();
            }

            pnl_detail.Visible = true;

            update_panel_search.Update();
            update_panel_edit.Update();
            update_panel_detail.Update();
        }

        // Delete removes the row by table and AutoSequenceID and then rebinds the grid for the
        // current student, so the removed row disappears at once.
        if (e.CommandName.ToString() == "Delete")
        {
            string cmdarg = e.CommandArgument.ToString();

            string rec_table;
            long rec_id;
            if (!TryParseRecordArg(cmdarg, out rec_table, out rec_id))
            {
                return;
            }

            DataAccess.RunNonQueryTransaction("DELETE FROM " + rec_table + " WHERE AutoSequenceID=" + rec_id);

            LoadStandardsAndBenchmarks(pStuRefNum);
        }
    }

    /// <summary>
    /// Lists every subject as ID plus name and selects subj_id when present. With an empty or
    /// unknown id, the loop leaves the selection as it was, and LoadStandardEditDDL and
    /// LoadResultsDDL then use that selection.
    /// </summary>
    protected void LoadSubjectAreaEditDDL(string subj_id)
    {
        DataTable dt3 = DataAccess.RunSqlQuerywithDataTable("SELECT ID, CONCAT(ID, ' ', Name) AS FullName FROM " + subject_table + " ORDER BY ID");

        ddl_subject_area.Visible = true;
        ddl_subject_area.Enabled = true;

        ddl_subject_area.DataTextField = "FullName";
        ddl_subject_area.DataValueField = "ID";
        ddl_subject_area.DataSource = dt3;
        ddl_subject_area.DataBind();

        for (int i = 0; i < ddl_subject_area.Items.Count; i++)
        {
            if (ddl_subject_area.Items[i].Value == subj_id)
            {
                ddl_subject_area.SelectedIndex = i;
                break;
            }
        }
    }

    /// <summary>
    /// Lists the standards for one subject. The first standard is selected unless std_id matches
    /// one, so a subject change keeps the current standard only if the new subject has a standard
    /// with the same ID.
    /// </summary>
    protected void LoadStandardEditDDL(string subj_id, string std_id)
    {
        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT ID, CONCAT(ID, ' ', Name) AS FullName FROM " + standards_table + " WHERE SubjectAreaID='" + Common_thread_safe.StringCleaner(subj_id) + "' ORDER BY ID");

        ddl_standard.Visible = true;
        ddl_standard.Enabled = true;

        ddl_standard.DataTextField = "FullName";
        ddl_standard.DataValueField = "ID";
        ddl_standard.DataSource = dt1;
        ddl_standard.DataBind();


        if (ddl_standard.Items.Count > 0)
        {
            ddl_standard.SelectedIndex = 0;
            for (int i = 0; i < ddl_standard.Items.Count; i++)
            {
                if (ddl_standard.Items[i].Value == std_id)
                {
                    ddl_standard.SelectedIndex = i;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Benchmark groups are not filtered by subject. The argument is matched against group IDs, and
    /// the first group stays selected when it matches none.
    /// </summary>
    protected void LoadBenchmarkGroupEditDDL(string subj_id)
    {
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT ID, CONCAT(ID, ' ', Name) AS FullName FROM " + benchmark_groups_table + " ORDER BY ID");

        ddl_benchmark_group_or_standard_instance.Visible = true;
        ddl_benchmark_group_or_standard_instance.Enabled = true;

        ddl_benchmark_group_or_standard_instance.DataTextField = "FullName";
        ddl_benchmark_group_or_standard_instance.DataValueField = "ID";
        ddl_benchmark_group_or_standard_instance.DataSource = dt2;
        ddl_benchmark_group_or_standard_instance.DataBind();

        if (ddl_benchmark_group_or_standard_instance.Items.Count > 0)
        {
            ddl_benchmark_group_or_standard_instance.SelectedIndex = 0;
            for (int i = 0; i < ddl_benchmark_group_or_standard_instance.Items.Count; i++)
            {
                if (ddl_benchmark_group_or_standard_instance.Items[i].Value == subj_id)
                {
                    ddl_benchmark_group_or_standard_instance.SelectedIndex = i;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Lists the standard instances for one subject and standard. Course instances are labelled
    /// with their course name, and other instances with Grade plus two characters of the ID. While
    /// the list is empty, the save and add buttons are disabled; they are re-enabled as soon as it
    /// has items.
    /// </summary>
    protected void LoadStandardInstanceEditDDL(string subj_id, string std_id, string inst_id)
    {
        short schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string sql = "";

        if (schoolyear >= 2021)
        {
            sql = "SELECT si.ID, (CASE WHEN SUBSTRING(si.ID, 1, 1) = 'C' THEN CONCAT(si.ID, ' ', c.CourseName) ELSE CONCAT(si.ID, ' Grade ', SUBSTRING(si.ID, 3, 2)) END) AS FullName FROM " + standards_instance_table + " si LEFT JOIN " + courses_table + " c ON c.CourseNum = SUBSTRING(si.ID, 2, 4) WHERE si.SubjectAreaID = '" + Common_thread_safe.StringCleaner(subj_id) + "' AND si.StandardID = '" + Common_thread_safe.StringCleaner(std_id) + "' ORDER BY si.ID;";
        }
        else
        {
            sql = "SELECT si.ID, (CASE WHEN SUBSTRING(si.ID, 1, 1) = 'C' THEN CONCAT(si.ID, ' ', c.CourseName) ELSE CONCAT(si.ID, ' Grade ', SUBSTRING(si.ID, 3, 2)) END) AS FullName FROM " + standards_instance_table + " si LEFT JOIN " + courses_table + " c ON c.CourseNum = SUBSTRING(si.ID, 2, 3) WHERE si.SubjectAreaID = '" + Common_thread_safe.StringCleaner(subj_id) + "' AND si.StandardID = '" + Common_thread_safe.StringCleaner(std_id) + "' ORDER BY si.ID;";
        }

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        ddl_benchmark_group_or_standard_instance.Visible = true;
        ddl_benchmark_group_or_standard_instance.Enabled = true;

        ddl_benchmark_group_or_standard_instance.DataTextField = "FullName";
        ddl_benchmark_group_or_standard_instance.DataValueField = "ID";
        ddl_benchmark_group_or_standard_instance.DataSource = dt;
        ddl_benchmark_group_or_standard_instance.DataBind();

        if (ddl_benchmark_group_or_standard_instance.Items.Count > 0)
        {
            ddl_benchmark_group_or_standard_instance.SelectedIndex = 0;

            for (int i = 0; i < ddl_benchmark_group_or_standard_instance.Items.Count; i++)
            {
                if (ddl_benchmark_group_or_standard_instance.Items[i].Value == inst_id)
                {
                    ddl_benchmark_group_or_standard_instance.SelectedIndex = i;
                    break;
                }
            }
            // Enabled is changed only on buttons that are visible, so buttons hidden for a
            // read-only user are left untouched.
            if (btn_update_standard.Visible == true)
            {
                btn_update_standard.Enabled = true;
            }
            if (btn_add_select.Visible == true)
            {
                btn_add_select.Enabled = true;
            }
        }
        else
        {
            if (btn_update_standard.Visible == true)
            {
                btn_update_standard.Enabled = false;
            }
            if (btn_add_select.Visible == true)
            {
                btn_add_select.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Lists the benchmarks under the chosen subject, standard and group. inst_id is the benchmark
    /// ID to preselect.
    /// </summary>
    protected void LoadBenchmarkEditDDL(string subj_id, string std_id, string bmgrp_id, string inst_id)
    {
        string sql = "SELECT ID, CONCAT(ID, ' ', Name) AS FullName FROM " + benchmark_table +
         " WHERE SubjectAreaID = '" + Common_thread_safe.StringCleaner(subj_id) +
         "' AND StandardID = '" + Common_thread_safe.StringCleaner(std_id) +
         "' AND BenchmarkGroupID = '" + Common_thread_safe.StringCleaner(bmgrp_id) +
         "' ORDER BY ID";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        ddl_benchmark.Visible = true;
        ddl_benchmark.Enabled = true;

        ddl_benchmark.DataTextField = "FullName";
        ddl_benchmark.DataValueField = "ID";
        ddl_benchmark.DataSource = dt;
        ddl_benchmark.DataBind();

        if (ddl_benchmark.Items.Count > 0)
        {
            ddl_benchmark.SelectedIndex = 0;
            for (int i = 0; i < ddl_benchmark.Items.Count; i++)
            {
                if (ddl_benchmark.Items[i].Value == inst_id)
                {
                    ddl_benchmark.SelectedIndex = i;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Follows the same pattern as the standard instance loader, filtered by all four keys, and
    /// toggles the benchmark save button instead of the standard one.
    /// </summary>
    protected void LoadBenchmarkInstanceEditDDL(string subj_id, string std_id, string bmgrp_id, string bm_id, string inst_id)
    {
        short schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string sql = "";

        if (schoolyear >= 2021)
        {
            sql = "SELECT bi.ID, (CASE WHEN SUBSTRING(bi.ID, 1, 1) = 'C' THEN CONCAT(bi.ID, ' ', c.CourseName) ELSE CONCAT(bi.ID, ' Grade ', SUBSTRING(bi.ID, 3, 2)) END) AS FullName FROM " + benchmark_instance_table + " bi LEFT JOIN " + courses_table + " c ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) WHERE bi.SubjectAreaID = '" + Common_thread_safe.StringCleaner(subj_id) + "' AND bi.StandardID = '" + Common_thread_safe.StringCleaner(std_id) + "' AND bi.BenchmarkGroupID = '" + Common_thread_safe.StringCleaner(bmgrp_id) + "' AND bi.BenchmarkID = '" + Common_thread_safe.StringCleaner(bm_id) + "' ORDER BY bi.ID";
        }
        else
        {
            sql = "SELECT bi.ID, (CASE WHEN SUBSTRING(bi.ID, 1, 1)='C' THEN CONCAT(bi.ID, ' ', c.CourseName) ELSE CONCAT(bi.ID, ' Grade ', SUBSTRING(bi.ID, 3, 2)) END) AS FullName FROM " + benchmark_instance_table + " bi LEFT JOIN " + courses_table + " c ON c.CourseNum = SUBSTRING(bi.ID, 2, 3) WHERE bi.SubjectAreaID = '" + Common_thread_safe.StringCleaner(subj_id) + "' AND bi.StandardID = '" + Common_thread_safe.StringCleaner(std_id) + "' AND bi.BenchmarkGroupID = '" + Common_thread_safe.StringCleaner(bmgrp_id) + "' AND bi.BenchmarkID = '" + Common_thread_safe.StringCleaner(bm_id) + "' ORDER BY bi.ID";
        }

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        ddl_bm_instance.Visible = true;
        ddl_bm_instance.Enabled = true;

        ddl_bm_instance.DataTextField = "FullName";
        ddl_bm_instance.DataValueField = "ID";
        ddl_bm_instance.DataSource = dt;
        ddl_bm_instance.DataBind();

        if (ddl_bm_instance.Items.Count > 0)
        {
            ddl_bm_instance.SelectedIndex = 0;

            for (int i = 0; i < ddl_bm_instance.Items.Count; i++)
            {
                if (ddl_bm_instance.Items[i].Value == inst_id)
                {
                    ddl_bm_instance.SelectedIndex = i;
                    break;
                }
            }

            if (btn_update_benchmark.Visible == true)
            {
                btn_update_benchmark.Enabled = true;
            }
            if (btn_add_select.Visible == true)
            {
                btn_add_select.Enabled = true;
            }
        }
        else
        {
            if (btn_update_benchmark.Visible == true)
            {
                btn_update_benchmark.Enabled = false;
            }
            if (btn_add_select.Visible == true)
            {
                btn_add_select.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Offers grades 0 to 12. A grade outside that range, such as the Adult or kindergarten text
    /// LoadStudentInfo can put in tb_grade, matches nothing and leaves the first item, 0, selected.
    /// </summary>
    protected void LoadGradeEditDDL(string grd)
    {
        ddl_bm_edit_grade.Items.Clear();
        for (int i = 0; i <= 12; i++)
        {
            ddl_bm_edit_grade.Items.Add(new ListItem(i.ToString(), i.ToString()));
        }

        if (grd != "")
        {
            for (int i = 0; i < ddl_bm_edit_grade.Items.Count; i++)
            {
                if (ddl_bm_edit_grade.Items[i].Value == grd)
                {
                    ddl_bm_edit_grade.SelectedIndex = i;
                    break;
                }
            }
        }
    }

    protected void LoadTermsEditDDL(string trm)
    {
        string term_table = "Static_Terms";
        // Terms come from a shared static table, excluding TermCode 17.
        DataTable trms = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode, TermCodeDesc From "+ term_table+" WHERE TermCode<>17;");
        ddl_bm_edit_term.ClearSelection();
        ddl_bm_edit_term.DataTextField = "TermCodeDesc";
        ddl_bm_edit_term.DataValueField = "TermCode";
        ddl_bm_edit_term.DataSource = trms;
        ddl_bm_edit_term.DataBind();

        // Terms are matched by abbreviation, not by code: each description is passed through
        // TermAbbrev and compared with the stored Term. A stored Yr therefore matches the first
        // description starting with Y.
        if (trm != "")
        {
            for (int i = ddl_bm_edit_term.Items.Count, k = 0; k < i; k++)
            {
                string t = TermAbbrev(ddl_bm_edit_term.Items[k].Text);
                if (trm == t)
                {
                    ddl_bm_edit_term.SelectedIndex = k;
                    break;
                }
            }
        }
    }

    protected void LoadDateEditTXT(string dat)
    {
        // This first value is always replaced by caldate at the end.
        lbox_days.Text = DateTime.Today.ToString().Substring(0, 10);


        string caldate = "";
        // Empty or 0 means no stored date, so today is shown, cut down the same way as in
        // Page_Load.
        if (dat == "" || dat == "0")
        {
            DateTime dattime;
            dattime = DateTime.Today;
            caldate = dattime.ToString().Substring(0, dattime.ToString().LastIndexOf('/') + 5);
        }
        else
        {
            // A stored date is split at its first and last slash into month, day and year;
            // 3/14/2024 gives month 3, day 14 and year 2024. It is then rebuilt as a DateTime and
            // shortened to its date part. The year part must be digits only, up to the end of the
            // string.
            int i1 = dat.IndexOf('/');
            int i2 = dat.LastIndexOf('/');
            string yrstr = dat.Substring(i2 + 1);
            string dstr = dat.Substring(i1 + 1, i2 - (i1 + 1));
            string mstr = dat.Substring(0, i1);

            DateTime dattime;
            dattime = new DateTime(Convert.ToInt16(yrstr), Convert.ToInt16(mstr), Convert.ToInt16(dstr));
            caldate = dattime.ToString().Substring(0, dattime.ToString().LastIndexOf('/') + 5);

        }
        lbox_days.Text = caldate;
    }

    /// <summary>
    /// Lists the result IDs for the selected subject, highest cutoff first, behind a blank first
    /// entry meaning no result. An empty rslt leaves that blank entry selected. Trimming lets a
    /// padded ResultID still match its list entry.
    /// </summary>
    protected void LoadResultsDDL(string rslt)
    {
        string subj_id = ddl_subject_area.SelectedValue;
        if (subj_id == "" && ddl_subject_area.Items.Count > 0)
        {
            subj_id = ddl_subject_area.Items[0].Value;
        }

        string result_defs_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        DataTable rrslts = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT ID FROM " + result_defs_table + " WHERE SubjectAreaID = '" + Common_thread_safe.StringCleaner(subj_id) + "' ORDER BY Cutoff DESC;");
        ddl_bm_edit_results.ClearSelection();
        ddl_bm_edit_results.DataTextField = "ID";
        ddl_bm_edit_results.DataValueField = "ID";
        ddl_bm_edit_results.DataSource = rrslts;
        ddl_bm_edit_results.DataBind();
        ddl_bm_edit_results.Items.Insert(0, new ListItem("", ""));

        if (rslt != "")
        {
            for (int i = ddl_bm_edit_results.Items.Count, k = 0; k < i; k++)
            {
                if (ddl_bm_edit_results.Items[k].Text.Trim() == rslt.Trim())
                {
                    ddl_bm_edit_results.SelectedIndex = k;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Accepts yy-yy style text. The character at index 2 is removed and the rest must parse as a
    /// 16-bit integer, so 24-25 passes as 2425, while 2 or ab fail. A failure shows the format
    /// warning and returns false; the parsed number itself is discarded.
    /// </summary>
    protected bool checkYear(string yr)
    {
        bool res = true;
        try
        {
            if (yr.Length < 2)
            {
                lbl_warning.Visible = true;
                lbl_warning.Text = "Year FORMAT is yy-yy";
                return false;
            }
            string tempYear = yr;
            if (yr.Length > 2)
            {
                tempYear = yr.Remove(2, 1);
            }
            short convert = Convert.ToInt16(tempYear);
        }
        catch
        {
            lbl_warning.Visible = true;
            lbl_warning.Text = "Year FORMAT is yy-yy";
            return false;
        }
        return res;
    }

    /// <summary>
    /// Opens an empty standard form. An hdn_autoid_edit of 0 marks a new record, and the target is
    /// the manual standards table. The loaders run in subject, standard, instance order so each
    /// reads the selection the previous one made.
    /// </summary>
    protected void btn_add_standard(object sender, EventArgs e)
    {
        lbl_warning.Visible = false;

        hdn_table_edit.Value = standards_results_table;
        hdn_autoid_edit.Value = "0";
        hdn_standard_flag.Value = "1";

        LoadSubjectAreaEditDDL("");
        LoadStandardEditDDL(ddl_subject_area.SelectedValue, "");
        LoadStandardInstanceEditDDL(ddl_subject_area.SelectedValue, ddl_standard.SelectedValue, "");
        lbl_benchmark_group_or_standard_instance.Text = "Standard Instance";
        lbl_benchmark.Visible = false;
        lbl_bm_instance.Visible = false;
        ddl_bm_instance.Visible = false;
        ddl_bm_instance.Enabled = false;
        ddl_benchmark.Visible = false;
        ddl_benchmark.Enabled = false;
        btn_add_select.Visible = false;
        btn_update_benchmark.Visible = false;
        btn_update_standard.Visible = true;

        LoadGradeEditDDL(tb_grade.Text);
        // The school year comes from Session as four digits, so 2024 becomes 24-25.
        short schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string y1 = string.Format("{0:00}", schoolyear % 100);
        string y2 = string.Format("{0:00}", (schoolyear + 1) % 100);
        tb_bm_edit_year.Text = y1 + "-" + y2;
        // Date and term default to the last values saved in this session, or to today and Yr.
        LoadDateEditTXT(dflt_date);
        LoadTermsEditDDL(dflt_term);
        tb_bm_edit_comment.Text = "";
        LoadResultsDDL("");
        ph_edit_standard_bench.Visible = true;
        ph_edit_standard_bench.Focus();
        pnl_detail.Visible = true;

        update_panel_search.Update();
        update_panel_edit.Update();
        update_panel_detail.Update();
    }

    /// <summary>
    /// Benchmark counterpart of btn_add_standard. It loads the group, benchmark and instance lists
    /// and shows the benchmark-only controls that a previous standard edit may have hidden.
    /// </summary>
    protected void btn_add_benchmark(object sender, EventArgs e)
    {
        lbl_warning.Visible = false;

        hdn_table_edit.Value = benchmarks_results_table;
        hdn_autoid_edit.Value = "0";
        hdn_standard_flag.Value = "0";

        LoadSubjectAreaEditDDL("");
        LoadStandardEditDDL(ddl_subject_area.SelectedValue, "");
        LoadBenchmarkGroupEditDDL("");
        LoadBenchmarkEditDDL(ddl_subject_area.SelectedValue, ddl_standard.SelectedValue, ddl_benchmark_group_or_standard_instance.SelectedValue, "");
        LoadBenchmarkInstanceEditDDL(ddl_subject_area.SelectedValue, ddl_standard.SelectedValue, ddl_benchmark_group_or_standard_instance.SelectedValue, ddl_benchmark.SelectedValue, "");
        lbl_benchmark_group_or_standard_instance.Text = "Benchmark Group";
        lbl_benchmark.Visible = true;
        lbl_bm_instance.Visible = true;
        ddl_bm_instance.Visible = true;
        ddl_bm_instance.Enabled = true;
        ddl_benchmark.Visible = true;
        ddl_benchmark.Enabled = true;
        btn_add_select.Visible = false;
        btn_update_benchmark.Visible = true;
        btn_update_standard.Visible = false;

        LoadGradeEditDDL(tb_grade.Text);
        short schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string y1 = string.Format("{0:00}", schoolyear % 100);
        string y2 = string.Format("{0:00}", (schoolyear + 1) % 100);
        tb_bm_edit_year.Text = y1 + "-" + y2;
        LoadDateEditTXT(dflt_date);
        LoadTermsEditDDL(dflt_term);
        tb_bm_edit_comment.Text = "";
        LoadResultsDDL("");
        ph_edit_standard_bench.Visible = true;
        ph_edit_standard_bench.Focus();
        pnl_detail.Visible = true;

        update_panel_search.Update();
        update_panel_edit.Update();
        update_panel_detail.Update();
    }

    /// <summary>
    /// Clearing the hidden fields means a save with no form open is rejected by save_changes, whose
    /// TryParse on an empty id fails.
    /// </summary>
    protected void btn_cancel_instance_edit(object sender, EventArgs e)
    {
        ph_edit_standard_bench.Visible = false;
        hdn_autoid_edit.Value = "";
        hdn_standard_flag.Value = "";
        hdn_table_edit.Value = "";

        update_panel_edit.Update();
    }

    /// <summary>
    /// Writes the edit form back. It validates the id and table, builds the key columns for a
    /// standard or a benchmark, converts the form date, and checks for a duplicate on subject,
    /// standard, instance keys, date, year and student. It then either updates the row in place or
    /// deletes it and inserts a new one. After a save, the term and date become session defaults
    /// and the grid reloads; on a duplicate, the form stays open with a warning.
    /// </summary>
    protected void save_changes()
    {
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        username = Common_thread_safe.StringCleaner(username);

        string autoidedit = hdn_autoid_edit.Value;
        string sflagedit = hdn_standard_flag.Value;
        string stur = pStuRefNum;
        string tabled = hdn_table_edit.Value;
        bool calcfield = false;

        long autoid;
        // The table must be one of the four result tables resolved in Page_Load, and the id must
        // parse. Otherwise nothing is written and no message is shown.
        if (!long.TryParse(autoidedit, out autoid)
            || !(tabled == benchmarks_results_table || tabled == benchmarks_results_calc_table
                 || tabled == standards_results_table || tabled == standards_results_calc_table))
        {
            return;
        }

        string tableedit = tabled;
        string whrstring = "";

        string fldstrw = "";
        string fldstri = "";
        string fldstrv = "";
        string fldstru = "";



        // Standards are keyed by StandardInstanceID, benchmarks by group, benchmark and instance.
        // Each branch builds four fragments from the same selection: fldstru for the duplicate
        // WHERE, fldstrw for the INSERT column list, fldstri for its values and fldstrv for the
        // UPDATE SET.
        if (sflagedit == "1")
        {
            fldstru = "AND StandardInstanceID = '" + ddl_benchmark_group_or_standard_instance.SelectedValue + "' ";
            fldstrw = ", StandardInstanceID ";
            fldstri = ", '" + ddl_benchmark_group_or_standard_instance.SelectedValue + "' ";
            fldstrv = ", StandardInstanceID='" + ddl_benchmark_group_or_standard_instance.SelectedValue + "' ";
        }
        else
        {
            fldstru = "AND BenchmarkGroupID = '" + Common_thread_safe.StringCleaner(ddl_benchmark_group_or_standard_instance.SelectedValue) + "' AND BenchmarkID = '" + Common_thread_safe.StringCleaner(ddl_benchmark.SelectedValue) + "' AND BenchmarkInstanceID = '" + ddl_bm_instance.SelectedValue + "' ";
            fldstrw = ", BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID ";
            fldstri = ", '" + Common_thread_safe.StringCleaner(ddl_benchmark_group_or_standard_instance.SelectedValue) + "' , '" + Common_thread_safe.StringCleaner(ddl_benchmark.SelectedValue) + "' , '" + ddl_bm_instance.SelectedValue + "' ";
            fldstrv = ", BenchmarkGroupID = '" + Common_thread_safe.StringCleaner(ddl_benchmark_group_or_standard_instance.SelectedValue) + "' , BenchmarkID = '" + Common_thread_safe.StringCleaner(ddl_benchmark.SelectedValue) + "' , BenchmarkInstanceID = '" + ddl_bm_instance.SelectedValue + "' ";
        }

        // lbox_days holds m/d/yyyy, which is turned into yyyy-mm-dd with zero-padded parts, so
        // 3/4/2024 becomes 2024-03-04.
        string day = lbox_days.Text;
        int i1 = day.IndexOf('/');
        int i2 = day.LastIndexOf('/');
        string m = day.Substring(0, i1).PadLeft(2, '0');
        string d = day.Substring(i1 + 1, i2 - (i1 + 1)).PadLeft(2, '0');
        string y = day.Substring(i2 + 1);
        string newday = Common_thread_safe.StringCleaner(y + "-" + m + "-" + d);

        int j = ddl_bm_edit_term.SelectedIndex;
        // The term is stored by abbreviation, so a selected Semester 1 is saved as S1. The year
        // keeps only the first two characters of the yy-yy text, so 24-25 is stored as 24.
        string trm = TermAbbrev(ddl_bm_edit_term.Items[j].Text);
        string yr = Common_thread_safe.StringCleaner(tb_bm_edit_year.Text.Substring(0, 2));

        // A calculated record is saved into the table whose name lacks Calculated, so editing it
        // turns it into a manual result, and the duplicate check searches that manual table. For a
        // manual record, the row being edited is excluded so it is not counted as its own
        // duplicate.
        if (tabled.Contains("Calculated"))
        {
            tableedit = tabled.Replace("Calculated", "");
            whrstring = "";
            calcfield = true;
        }
        else
        {
            whrstring = "AND NOT (AutoSequenceID = " + autoidedit + ") ";
        }
        DataTable dupcheck = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableedit + " WHERE SubjectAreaID='" + Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue) + "' AND StandardID='" + Common_thread_safe.StringCleaner(ddl_standard.SelectedValue) + "' " + fldstru + "AND Date='" + newday + "' AND Year='" + yr + "' AND StuRefNum = " + stur + " " + whrstring + ";");
        if (dupcheck.Rows.Count > 0)
        {
            lbl_warning.Visible = true;
            lbl_warning.Text = "DUPLICATE ENTRY EXISTS (Student-Instance-Date), CHOOSE NEW SELECTION OR EDIT EXISTING";
        }
        else
        {
            // Only an existing manual record is updated in place. New records (id 0) and
            // calculated ones go through delete and insert. The delete runs against the original
            // table and the insert against tableedit, which moves a calculated row into the manual
            // table.
            if (!calcfield && autoidedit != "0")
            {
                DataAccess.RunNonQueryTransaction("UPDATE " + tableedit + " SET "
            + "SubjectAreaID='" + Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue) + "'"
            + ", StandardID='" + Common_thread_safe.StringCleaner(ddl_standard.SelectedValue) + "'"
            + fldstrv
            + ", Date='" + newday + "'"
            + ", ResultID='" + Common_thread_safe.StringCleaner(ddl_bm_edit_results.SelectedValue) + "'"
            + ", Term='" + trm + "'"
            + ", GradeLevel='" + ddl_bm_edit_grade.SelectedValue + "'"
            + ", Year='" + yr + "'"
            + ", Comment='" + Common_thread_safe.StringCleaner(tb_bm_edit_comment.Text) + "'"
            + ", UpdateUsername='" + username + "'"
            + ", UpdateDate=NOW()"
            + " WHERE AutoSequenceID=" + autoidedit + ";");
            }
            else
            {
                DataAccess.RunNonQueryTransaction("DELETE FROM " + tabled + " WHERE AutoSequenceID=" + autoidedit);

                DataAccess.RunNonQueryTransaction("INSERT INTO " + tableedit + " (SubjectAreaID, StandardID" + fldstrw +
                ", Date, ResultID, Term, GradeLevel, Year, StuRefNum, Comment, UpdateUsername, UpdateDate) VALUES ('"
                + Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue) + "','"
                + Common_thread_safe.StringCleaner(ddl_standard.SelectedValue) + "'" + fldstri + ",'"
                + newday + "','"
                + Common_thread_safe.StringCleaner(ddl_bm_edit_results.SelectedValue) + "','"
                + trm + "','"
                + ddl_bm_edit_grade.SelectedValue + "','"
                + yr + "','"
                + stur + "','"
                + Common_thread_safe.StringCleaner(tb_bm_edit_comment.Text) + "' , '" + username + "' "
                 + ", NOW());");

            }

            // The saved term and date become the defaults Page_Load reads when the next record is
            // added.
            Session["DefaultBMTerm"] = trm;
            Session["DefaultBMDate"] = lbox_days.Text;

            LoadStandardsAndBenchmarks(stur);
            ph_edit_standard_bench.Visible = false;
            update_panel_edit.Update();
            update_panel_detail.Update();
        }
    }

    /// <summary>
    /// All three save buttons share save_changes; the hidden table and flag fields, not the button
    /// clicked, decide what is written.
    /// </summary>
    protected void btn_save_instance_edit(object sender, EventArgs e)
    {
        save_changes();
    }

    protected void btn_updating_standard(object sender, EventArgs e)
    {
        save_changes();
    }

    protected void btn_updating_benchmark(object sender, EventArgs e)
    {
        save_changes();
    }

    /// <summary>
    /// Reloads the cascade below a new subject, keeping each current selection where the new lists
    /// still contain it. For standards only the instance list follows; for benchmarks the group,
    /// benchmark and instance lists follow. Results are reloaded last because the result IDs depend
    /// on the subject.
    /// </summary>
    protected void ddl_subject_area_changed(object sender, EventArgs e)
    {
        string si_id = ddl_subject_area.SelectedValue;
        LoadStandardEditDDL(si_id, ddl_standard.SelectedValue);

        if (hdn_standard_flag.Value == "1")
        {
            LoadStandardInstanceEditDDL(si_id, ddl_standard.SelectedValue, ddl_benchmark_group_or_standard_instance.SelectedValue);
        }
        else
        {
            LoadBenchmarkGroupEditDDL(si_id);
            LoadBenchmarkEditDDL(si_id, ddl_standard.SelectedValue, ddl_benchmark_group_or_standard_instance.SelectedValue, ddl_benchmark.SelectedValue);
            LoadBenchmarkInstanceEditDDL(si_id, ddl_standard.SelectedValue, ddl_benchmark_group_or_standard_instance.SelectedValue, ddl_benchmark.SelectedValue, ddl_bm_instance.SelectedValue);
        }
        LoadResultsDDL(ddl_bm_edit_results.SelectedValue);
    }

    /// <summary>
    /// A standard change reloads only the instance level for standards, or the benchmark and
    /// instance levels for benchmarks. The subject and result lists stay as they are.
    /// </summary>
    protected void ddl_standard_changed(object sender, EventArgs e)
    {
        string si_id = ddl_subject_area.SelectedValue;
        string std_id = ddl_standard.SelectedValue;

        if (hdn_standard_flag.Value == "1")
        {
            LoadStandardInstanceEditDDL(si_id, std_id, ddl_benchmark_group_or_standard_instance.SelectedValue);
        }
        else
        {
            LoadBenchmarkEditDDL(si_id, std_id, ddl_benchmark_group_or_standard_instance.SelectedValue, ddl_benchmark.SelectedValue);
            LoadBenchmarkInstanceEditDDL(si_id, std_id, ddl_benchmark_group_or_standard_instance.SelectedValue, ddl_benchmark.SelectedValue, ddl_bm_instance.SelectedValue);
        }
    }

    /// <summary>
    /// Group changes matter only for benchmarks; with the standard flag set, this list holds
    /// standard instances and nothing below it depends on it.
    /// </summary>
    protected void ddl_bm_group_changed(object sender, EventArgs e)
    {
        string si_id = ddl_subject_area.SelectedValue;
        string std_id = ddl_standard.SelectedValue;
        string bmgrp_id = ddl_benchmark_group_or_standard_instance.SelectedValue;

        if (hdn_standard_flag.Value == "0")
        {
            LoadBenchmarkEditDDL(si_id, std_id, bmgrp_id, ddl_benchmark.SelectedValue);
            LoadBenchmarkInstanceEditDDL(si_id, std_id, bmgrp_id, ddl_benchmark.SelectedValue, ddl_bm_instance.SelectedValue);
        }
    }

    /// <summary>
    /// Only the instance list depends on the chosen benchmark.
    /// </summary>
    protected void ddl_benchmark_changed(object sender, EventArgs e)
    {
        string si_id = ddl_subject_area.SelectedValue;
        string std_id = ddl_standard.SelectedValue;
        string bmgrp_id = ddl_benchmark_group_or_standard_instance.SelectedValue;
        string bm_id = ddl_benchmark.SelectedValue;

        if (hdn_standard_flag.Value == "0")
        {
            LoadBenchmarkInstanceEditDDL(si_id, std_id, bmgrp_id, bm_id, ddl_bm_instance.SelectedValue);
        }
    }

    /// <summary>
    /// Steps to the previous student in the full, unlimited list for the current grade filter,
    /// wrapping from the first row to the last. The current student is found by pStuRefNum; if it
    /// is absent, index stays 0 and the last student is chosen. With five students and the current
    /// one at index 0, row 4 is loaded.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        int datalength = dt.Rows.Count - 1;
        int index = 0;
        string stu_num = "";

        for(int i = 0; i < dt.Rows.Count; i++)
        {
            stu_num = dt.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == stu_num)
            {
                index = i;
                break;
            }
        }

        string prevRefNum = "", prevIDNum = "";

        if (index == 0)
        {
            prevRefNum = dt.Rows[datalength]["StuRefNum"].ToString();
            prevIDNum = dt.Rows[datalength]["StudentID"].ToString();
        }
        else
        {
            prevRefNum = dt.Rows[index - 1]["StuRefNum"].ToString();
            prevIDNum = dt.Rows[index - 1]["StudentID"].ToString();
        }

        wc_students.SelectedValue = prevIDNum;
        Session["studentID"] = prevIDNum;
        // pStuRefNum is set from the list before LoadStudentInfo runs, and LoadStudentInfo sets it
        // again from the database when the student row is found.
        pStuRefNum = prevRefNum;
        pStuIDNum = prevIDNum;
        LoadStudentInfo(pStuIDNum);

        dt_hold_stdbms = LoadStandardsAndBenchmarks(pStuRefNum);

        // As in wc_students_SelectedIndexChanged, the combo box selection is cleared after loading
        // and any open edit form is hidden.
        wc_students.SelectedValue = "";

        pnl_detail.Visible = true;
        ph_edit_standard_bench.Visible = false;

        update_panel_edit.Update();

        wc_students.Focus();
    }

    /// <summary>
    /// Mirror of the previous button, wrapping from the last row to the first. A current student
    /// not found in the list counts as index 0, so row 1 is loaded, or row 0 when the list has one
    /// row.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        int datalength = dt.Rows.Count - 1;
        int index = 0;
        string stu_num = "";

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            stu_num = dt.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == stu_num)
            {
                index = i;
                break;
            }
        }

        string nextRefNum = "", nextIDNum = "";

        if (index == datalength)
        {
            nextRefNum = dt.Rows[0]["StuRefNum"].ToString();
            nextIDNum = dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            nextRefNum = dt.Rows[index + 1]["StuRefNum"].ToString();
            nextIDNum = dt.Rows[index + 1]["StudentID"].ToString();
        }

        wc_students.SelectedValue = nextIDNum;
        Session["studentID"] = nextIDNum;
        pStuRefNum = nextRefNum;
        pStuIDNum = nextIDNum;
        LoadStudentInfo(pStuIDNum);

        dt_hold_stdbms = LoadStandardsAndBenchmarks(pStuRefNum);

        wc_students.SelectedValue = "";

        pnl_detail.Visible = true;
        ph_edit_standard_bench.Visible = false;

        update_panel_edit.Update();

        wc_students.Focus();
    }

    /// <summary>
    /// Gives the All Active and All Inactive entries their own background colors and every other
    /// entry white, then colors the closed list to match the grade text passed in. ListItem
    /// attributes are not saved in ViewState, so the item colors last only for the response in
    /// which this runs. The handlers that refresh the student therefore call it again.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        foreach (ListItem item in ddl_grades.Items)
        {
            switch (item.Text)
            {
                case ("All Active"):
                    item.Attributes.Add("style", "background-color:#00FFFF");
                    break;
                case ("All Inactive"):
                    item.Attributes.Add("style", "background-color:#FF6347");
                    break;
                default:
                    item.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }
        }

        switch (grade)
        {
            case ("All Active"):
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");
                break;
            case ("All Inactive"):
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347");
                break;
            default:
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                break;
        }
    }

    #endregion Main data display

    #endregion Custom Methods
}
