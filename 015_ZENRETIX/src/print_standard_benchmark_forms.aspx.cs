/*
 * Builds a page for printing, exporting or emailing standards and benchmark report forms for a
 * chosen group of students. On first load it fills the term-type, building, form and grade pickers
 * from saved preferences and Lic_Specs data. Later postbacks switch between four ways of picking
 * students (sequential ID range, hand-picked list, grade range, homeroom range) and turn the email
 * section on or off. Export runs generate_default, which turns the selection into one SQL filter
 * shared by four result queries, merges their rows into one sorted table, and hands it to the
 * export helper through session keys. Printing and emailing pass the master page's main content
 * placeholder to print_standards_benchmark_forms_output.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using BririVio;

public partial class print_standard_benchmark_forms : System.Web.UI.Page
{
    /// <summary>
    /// First requests configure the page. Later postbacks only check whether the request should be
    /// redirected.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering these buttons as full postback controls stops them from posting
        // asynchronously inside an update panel. A file download response and FileUpload contents
        // both need a full postback.
        ScriptManager oSM = ScriptManager.GetCurrent(Page);
        oSM.RegisterPostBackControl(btn_export);
        oSM.RegisterPostBackControl(btn_submit);
        oSM.RegisterPostBackControl(btn_print_blank_sheet);

        if (!IsPostBack)
        {
            // The return in the else branch means the remaining setup (pickers, preferences, email
            // defaults) runs only when LoggedIntoDistrict() is false. When it is true, only the
            // in-district panel is switched on.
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

            CurrentUserSettings.GetCurrentUserPriv(13);

            ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();
            // Two term types are removed by value after binding, so they can't be chosen.
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));

            // ListBoxFind runs in the browser on every key-up and receives the rendered client IDs
            // of the find box and the full student list, not their server IDs.
            String RunJsFunction1 = txt_find.ClientID.ToString();
            String RunJsFunction2 = lbox_student_names.ClientID.ToString();
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + RunJsFunction1 + "' , '" + RunJsFunction2 + "');");

            // Preferences are keyed on the session school year plus one, so a session year Y reads
            // the entry saved under Y+1. The first remaining term type is the fallback.
            // ManageTerms must come after this line, because it reads the selected term type to
            // choose which term list to show.
            ddl_term_types.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.Items[0].Value);
            ManageTerms();

            // Each term list gets its own saved choice, defaulting to 2, 4, 8 or 11 when nothing
            // is stored. All four are set even though ManageTerms shows at most one of them.
            rbl_Semesters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", "2");
            rbl_Quarters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", "4");
            rbl_Trimesters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", "8");
            rbl_Weeks.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", "11");

            // The session value must hold a boxed short for this unboxing cast to succeed. The
            // loop starts at index 1, so entry 0 is never listed: with a count of 4, indices 1, 2
            // and 3 are added.
            short buildingCount = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 1; i < buildingCount; i++)
            {
                ddl_buildings.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            }

            // The current building is preselected before "All Buildings" is inserted, and
            // inserting at index 0 leaves that selection in place. If no number matches, the
            // dropdown falls back to its first item, which becomes "All".
            foreach (ListItem item in ddl_buildings.Items)
            {
                if (item.Value == Lic_Specs.CurrentBuildingSpecs().lic_Number)
                {
                    item.Selected = true;
                }
            }

            ListItem lst = new ListItem();
            lst.Text = "All Buildings";
            lst.Value = "All";
            ddl_buildings.Items.Insert(0, lst);
            // LoadForms filters by the selected building, so it can only run once the building
            // dropdown is complete.
            LoadForms();

            // Grade range is the starting mode. LoadSelect then shows its panel and binds the
            // grade lists.
            rbl_select.SelectedValue = "G";

            // The reply-to text is the value last saved by btn_submit_Click. The uploads and
            // message editor stay off until the email box is checked.
            txt_reply_to.Text = PrireTia.Common.LoadPreference("StandardsBenchmarkForm_ReplyTo", "");
            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;
            ph_email_message.Visible = false;

            LoadSelect();
            // This must follow LoadForms, because whether the email box is enabled depends on a
            // form being selected.
            ManageSubmitEmailControls();

            update_panel_search.Update();
        }
        else
        {
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // On a postback while logged into district, a redirect to the same URL follows in
                // two cases: the form field named by postEventSourceID is empty, or it names a
                // control inside the main content placeholder. Response.Redirect ends the
                // response, so the page reloads as a GET and the event handler does not run.
                if (string.IsNullOrEmpty(Request.Form[postEventSourceID]) || Request.Form[postEventSourceID].StartsWith("ctl00$ContentPlaceHolder_main$"))
                {
                    Response.Redirect(Request.RawUrl);
                }
            }
        }
    }

    /// <summary>
    /// Fills the pick-from list with every name from NorleTro.Student.LoadStudentNamesBuilding,
    /// keyed by StudentID. Those StudentID values later form the IN list for hand-picked mode.
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";
        DataTable dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();

        update_panel_students.Update();
    }

    protected void LoadGrades()
    {
        // Both dropdowns bind to the same table. The first row is preselected as the lower end and
        // the last row as the upper end, so the default range covers every listed grade. Values
        // containing K get separate handling in generate_default.
        DataTable dt = NorleTro.Student.LoadGradesAllBuilding(false);

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

    }

    /// <summary>
    /// Resets the email section to its off state. The email box is unchecked, and it can only be
    /// checked while lbox_DesignForms has a selection. Reply-to, CC, BCC, email-student and both
    /// uploads are disabled. CC and BCC are cleared, while reply-to keeps its text.
    /// </summary>
    protected void ManageSubmitEmailControls()
    {
        if (lbox_DesignForms.SelectedIndex >= 0)
        {
            cb_email.Enabled = true;
        }
        else
        {
            cb_email.Enabled = false;
        }
        cb_email.Checked = false;

        txt_reply_to.Enabled = false;
        txt_reply_to.CssClass = "textbox_readonly";

        txt_cc.Enabled = false;
        txt_cc.Text = "";
        txt_cc.CssClass = "textbox_readonly";

        txt_bcc.Enabled = false;
        txt_bcc.Text = "";
        txt_bcc.CssClass = "textbox_readonly";

        cb_email_student.Enabled = false;
        cb_email_student.Checked = false;

        FileUpload1.Enabled = false;
        FileUpload2.Enabled = false;
    }

    protected void lbox_DesignForms_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the chosen form re-decides whether emailing is allowed and throws away any
        // email choices already made.
        ManageSubmitEmailControls();
        update_panel_search.Update();
    }

    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Switching mode reloads the chosen panel and also resets the email controls, so a checked
        // email box is lost.
        LoadSelect();
        ManageSubmitEmailControls();
        update_panel_search.Update();
    }

    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Copies the clicked student into the hand-picked list. The same student can be added more
        // than once; a repeated value in the IN list built by generate_default matches the same
        // rows.
        ListItem item = new ListItem();
        item.Value = lbox_student_names.SelectedItem.Value;
        item.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(item);
        lbox_student_sub.DataBind();
        update_panel_students.Update();
    }

    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        // ListItemCollection.Remove matches on both text and value, so this new item finds the
        // first equal entry. Only one copy of a duplicate is removed per click.
        ListItem item = new ListItem();
        item.Value = lbox_student_sub.SelectedItem.Value;
        item.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(item);
        update_panel_students.Update();
    }

    protected void ddl_buildings_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadForms();
        ManageSubmitEmailControls();
        update_panel_search.Update();
    }

    /// <summary>
    /// Lists design form names for the chosen building, or for all buildings when "All" is chosen,
    /// in descending name order. Each name serves as both text and value, so forms sharing a name
    /// in different buildings appear as items with the same value.
    /// </summary>
    protected void LoadForms()
    {
        string schema = "Templates_StandardsBenchmarkForms";
        string buildingNum = ddl_buildings.SelectedItem.Value;
        string sql = "";
        if (buildingNum == "All")
        {
            sql = "SELECT Name, BuildingNum FROM " + schema + " ORDER BY Name DESC;";
        }
        else
        {
            // A non-numeric building value becomes NULL. Under standard SQL, "= NULL" matches no
            // rows, which leaves the list empty.
            sql = "SELECT Name, BuildingNum FROM " + schema + " WHERE BuildingNum = " + ToSqlNumber(buildingNum) + " ORDER BY Name DESC;";
        }

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        lbox_DesignForms.DataTextField = "Name";
        lbox_DesignForms.DataValueField = "Name";
        lbox_DesignForms.DataSource = dt;
        lbox_DesignForms.DataBind();
    }

    /// <summary>
    /// Shows only the panel for the chosen mode and resets its inputs. S clears the student ID
    /// bounds, R empties the picked list and reloads all names, G rebinds the grade range, and A
    /// clears the homeroom bounds. CC and BCC are cleared in every case, and the CC panel is
    /// visible only for R. Any other value leaves the panels as they were.
    /// </summary>
    protected void LoadSelect()
    {
        string selectedOption = rbl_select.SelectedValue.ToString();
        txt_cc.Text = "";
        txt_bcc.Text = "";

        switch (selectedOption)
        {
            case "S":
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_cc.Visible = false;
                break;
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                // Clearing before reloading means that entering R always starts with no students
                // picked.
                lbox_student_sub.Items.Clear();
                LoadStudents();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_cc.Visible = true;
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades();
                ph_cc.Visible = false;
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                ph_cc.Visible = false;
                break;
        }
    }

    protected void btn_export_Click(object sender, EventArgs e)
    {
        // The export helper takes no arguments and reads the file name, delimiter, header row
        // count and table from these session keys, so all four must be set before the call.
        DataTable dt = generate_default();

        Session["ExportFileName"] = "Standards_and_Benchmarks_Report_Card.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;
        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Turns text into a numeric SQL literal, or the word NULL when it doesn't parse. With
    /// NumberStyles.Number and the invariant culture, surrounding spaces, a sign, comma group
    /// separators and a dot decimal point are accepted. For example, " 1,234 " gives "1234", "007"
    /// gives "7", and "" or "12a" gives "NULL".
    /// </summary>
    private static string ToSqlNumber(string value)
    {
        decimal number;
        if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }
        return "NULL";
    }

    /// <summary>
    /// Collects every benchmark and standard result for the selected students into one table of
    /// nineteen columns. Four queries share the same student filter and building condition. Their
    /// rows are appended in query order and then sorted.
    /// </summary>
    protected DataTable generate_default()
    {
        // Each table name comes from SqlTableDefinitions as a year-specific or
        // year-and-building-specific name, so every query reads those per-year tables.
        string studentsTablename = BririVio.SqlTableDefinitions.GetAYearTablename("Students");
        string stdResultTablename = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        string benResultTablename = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string stdTablename = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string benTablename = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string coursesTablename = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        // The building condition uses Lic_Specs' current building, not ddl_buildings, so the
        // export is limited to that building whatever the dropdown shows. schoolYear only decides
        // the course-number join below.
        string buildingDbNum = BririVio.Lic_Specs.CurrentBuildingSpecs().lic_Number;
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string grade_from = ddl_grade_from.SelectedValue;
        string grade_to = ddl_grade_to.SelectedValue;

        // Blank or non-numeric bounds become NULL, and in SQL a BETWEEN with a NULL bound matches
        // no student.
        string student_from = ToSqlNumber(txt_student_from.Text);
        string student_to = ToSqlNumber(txt_student_to.Text);

        string advisor_from = ToSqlNumber(txt_advisor_from.Text);
        string advisor_to = ToSqlNumber(txt_advisor_to.Text);

        string displayStudent = "";
        string otherStudents = "";
        // Builds a comma list of the picked StudentIDs and trims the trailing comma only when at
        // least one student is picked. For example, picks 15 and 22 give "15,22".
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                displayStudent = lbox_student_sub.Items[i].Value;
                otherStudents += ToSqlNumber(displayStudent) + ",";
            }
            otherStudents = otherStudents.Remove(otherStudents.Length - 1, 1);
        }

        // Build condition for student selection
        string rbl_selection = rbl_select.SelectedValue;
        string where_student = "";
        // Each mode yields a clause that starts with AND, so it can be appended straight after the
        // building condition in all four queries. S and A also require IsMember = 1 and exclude
        // grade 98, while R applies neither condition.
        switch (rbl_selection)
        {
            case "S":
                where_student = "AND s.StudentID BETWEEN " + student_from + " AND " + student_to + " AND s.IsMember = 1 AND s.Grade <> 98 ";
                break;
            case "R":
                where_student = "AND s.StudentID IN (" + otherStudents + ") ";
                break;
            case "G":
                where_student = "AND s.IsMember = 1 ";

                // Need to determine what grades were selected
                // If one or both of the selected grades are "K", then we need to adjust the search criteria accordingly
                // Which means that if the first grade selected is K, we need to search for kindergartners and those with grade 1 onwards
                // If the second grade selected is K, then we need to search just for kindergartners
                if (grade_from.Contains("K") && grade_to.Contains("K"))
                {
                    // The character after K is the kindergarten group, so "K2" gives 2.
                    string gradeFrom = ToSqlNumber(grade_from.Substring(1, 1));
                    string gradeTo = ToSqlNumber(grade_to.Substring(1, 1));

                    // Example: K3 to K0 matches groups 0 and 3 through 6. Any other pair, such as
                    // K1 to K4, matches the groups between the two digits, here 1 through 4.
                    if (gradeFrom != "0" && gradeTo == "0")
                    {
                        where_student += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + gradeFrom + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        where_student += "AND s.KindergartenGroup BETWEEN " + gradeFrom + " AND " + gradeTo + " AND s.Grade = 0 ";
                    }
                }
                else if (grade_from.Contains("K") && !grade_to.Contains("K"))
                {
                    string gradeFrom = ToSqlNumber(grade_from.Substring(1, 1));
                    // Example: K2 to 5 matches kindergarten groups 0 and 2 through 6, plus grades
                    // 1 through 5. K0 to 5 matches only group 0 kindergartners plus grades 1
                    // through 5.
                    if (gradeFrom != "0")
                    {
                        where_student += "AND (((s.KindergartenGroup BETWEEN " + gradeFrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + ToSqlNumber(grade_to) + ")) ";
                    }
                    else
                    {
                        where_student += "AND ((s.KindergartenGroup = " + gradeFrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + ToSqlNumber(grade_to) + ")) ";
                    }

                }
                else
                {
                    // Numeric ends compare directly on s.Grade, so 3 to 6 becomes BETWEEN 3 AND 6.
                    where_student += "AND s.Grade BETWEEN " + ToSqlNumber(grade_from) + " AND " + ToSqlNumber(grade_to) + " ";
                }
                break;
            case "A":
                where_student = "AND s.Homeroom BETWEEN " + advisor_from + " AND " + advisor_to + " AND s.IsMember = 1 AND s.Grade <> 98 ";
                break;
        }

        // Calculated result tables
        string custBenResultTablename = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        // Rows from these calculated tables fill ResultPct from ResultPercent, while rows from the
        // regular tables fill ResultID.
        string custStdResultTablename = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");

        // Other variables
        string subjResultTablename = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string benGroupTablename = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string benInstTablename = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string stdInstTablename = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");

        // Create a new DataTable
        DataTable dtMerged = new DataTable();

        // Add columns to this DataTable
        DataColumn dc;
        // Every column is text except Date. The ID columns are text too, so the final sort
        // compares them as strings and puts "10" before "9".
        dc = new DataColumn("StuRefNum", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("StudentName", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("SubjectAreaName", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("StandardName", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("BenchmarkName", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("Instance", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("Year", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("Grade", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("Term", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("Date", System.Type.GetType("System.DateTime"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("ResultID", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("ResultPct", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("Comment", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("Teacher", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("SubjectAreaID", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("StandardID", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("BenchmarkGroupID", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("BenchmarkID", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);
        dc = new DataColumn("InstanceID", System.Type.GetType("System.String"));
        dtMerged.Columns.Add(dc);

        //-------------------------------------
        // Get Benchmark Results
        //-------------------------------------
        string sql = "SELECT ssa.Name AS SubjectAreaName "
                + ", ss.Name AS StandardName "
                + ", sb.Name AS BenchmarkName "
                + ", sbg.Name AS BenchmarkGroupName "
                + ", c.CourseName AS InstanceName "
                + ", s.FirstName "
                + ", s.MiddleName "
                + ", s.LastName "
                + ", s.StuRefNum "
                + ", s.Grade "
                + ", sbr.* "
                + "FROM " + benResultTablename + " sbr "
                + "JOIN " + studentsTablename + " s ON sbr.StuRefNum = s.StuRefNum "
                + "JOIN " + benGroupTablename + " sbg ON sbr.BenchmarkGroupID = sbg.ID "
                + "JOIN " + benInstTablename + " sbi ON sbr.SubjectAreaID = sbi.SubjectAreaID AND sbr.StandardID = sbi.StandardID AND sbr.BenchmarkGroupID = sbi.BenchmarkGroupID AND sbr.BenchmarkID = sbi.BenchmarkID AND sbr.BenchmarkInstanceID = sbi.ID "
                + "JOIN " + benTablename + " sb ON sbr.SubjectAreaID = sb.SubjectAreaID AND sbr.StandardID = sb.StandardID AND sbr.BenchmarkGroupID = sb.BenchmarkGroupID AND sbr.BenchmarkID = sb.ID "
                + "JOIN " + subjResultTablename + " ssa ON sbr.SubjectAreaID = ssa.ID "
                + "JOIN " + stdTablename + " ss ON sbr.SubjectAreaID = ss.SubjectAreaID AND sbr.StandardID = ss.ID "
                + "LEFT JOIN " + coursesTablename + " c ";
                // 2021-08-02 Course number was expanded from 3 digits to 4 digits
                if (schoolYear >= 2021)
                {
                    // The course number is read from the instance ID starting at its second
                    // character: four characters for school years from 2021 on, three before that.
                    // An instance ID "A12345" therefore yields "1234" or "123". The LEFT JOIN
                    // keeps results with no matching course and leaves InstanceName null.
                    sql += "ON c.CourseNum = SUBSTRING(sbi.ID, 2, 4) ";
                }
                else
                {
                    sql += "ON c.CourseNum = SUBSTRING(sbi.ID, 2, 3) ";
                }
                // The building number is inserted as it stands, and where_student follows directly
                // because each of its clauses begins with AND.
                sql += "WHERE s.DbBuildingNumber = " + buildingDbNum + " " 
                + where_student + ";";

        // Each regular benchmark result becomes one merged row. The joins before the course join
        // are inner joins, so a result with no matching group, instance, benchmark, subject area
        // or standard row is left out.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        foreach (DataRow dr in dt.Rows)
        {
            DataRow drMerged = dtMerged.NewRow();
            drMerged["StuRefNum"] = dr["StuRefNum"];
            // DBNull values become empty text, so a student with no middle name reads "Last, First
            // " with a trailing space.
            drMerged["StudentName"] = dr["LastName"]?.ToString() + ", " + dr["FirstName"]?.ToString() + " " + dr["MiddleName"]?.ToString();
            drMerged["SubjectAreaID"] = dr["SubjectAreaID"];
            drMerged["StandardID"] = dr["StandardID"];
            drMerged["BenchmarkGroupID"] = dr["BenchmarkGroupID"];
            drMerged["BenchmarkID"] = dr["BenchmarkID"];
            drMerged["InstanceID"] = dr["BenchmarkInstanceID"];
            // Grade comes from the result's own GradeLevel column through sbr.*, not from s.Grade.
            drMerged["Grade"] = dr["GradeLevel"];
            drMerged["Year"] = dr["Year"];
            drMerged["Term"] = dr["Term"];
            drMerged["Teacher"] = dr["Teacher"];
            drMerged["Date"] = dr["Date"];
            drMerged["ResultID"] = dr["ResultID"];
            drMerged["Comment"] = dr["Comment"];
            // Display names put the IDs in front. Subject area 3 named Reading becomes "3
            // Reading", and group 2, benchmark 5 named Fluency becomes "Benchmark 2 5 Fluency".
            drMerged["SubjectAreaName"] = dr["SubjectAreaID"]?.ToString() + " " + dr["SubjectAreaName"]?.ToString();
            drMerged["StandardName"] = "Standard " + dr["StandardID"]?.ToString() + " " + dr["StandardName"]?.ToString();
            drMerged["BenchmarkName"] = "Benchmark " + dr["BenchmarkGroupID"]?.ToString() + " " + dr["BenchmarkID"]?.ToString() + " " + dr["BenchmarkName"]?.ToString();
            drMerged["Instance"] = dr["InstanceName"];
            dtMerged.Rows.Add(drMerged);
        }

        // Get Custom Benchmarks
        string sql2 = "SELECT ssa.Name AS SubjectAreaName "
                + ", ss.Name AS StandardName "
                + ", sb.Name AS BenchmarkName "
                + ", sbg.Name AS BenchmarkGroupName "
                + ", c.CourseName AS InstanceName "
                + ", s.FirstName "
                + ", s.LastName "
                + ", s.MiddleName "
                + ", s.StuRefNum "
                + ", s.Grade "
                + ", sbr.* "
                + "FROM " + custBenResultTablename + " sbr "
                + "JOIN " + studentsTablename + " s ON sbr.StuRefNum = s.StuRefNum "
                + "JOIN " + benGroupTablename + " sbg ON sbr.BenchmarkGroupID = sbg.ID "
                + "JOIN " + benInstTablename + " sbi ON sbr.SubjectAreaID = sbi.SubjectAreaID AND sbr.StandardID = sbi.StandardID AND sbr.BenchmarkGroupID = sbi.BenchmarkGroupID AND sbr.BenchmarkID = sbi.BenchmarkID AND sbr.BenchmarkInstanceID = sbi.ID "
                + "JOIN " + benTablename + " sb ON sbr.SubjectAreaID = sb.SubjectAreaID AND sbr.StandardID = sb.StandardID AND sbr.BenchmarkGroupID = sb.BenchmarkGroupID AND sbr.BenchmarkID = sb.ID "
                + "JOIN " + subjResultTablename + " ssa ON sbr.SubjectAreaID = ssa.ID "
                + "JOIN " + stdTablename + " ss ON sbr.SubjectAreaID = ss.SubjectAreaID AND sbr.StandardID = ss.ID "
                + "LEFT JOIN " + coursesTablename + " c ";
                // 2021-08-02 Course number was expanded from 3 digits to 4 digits
                if (schoolYear >= 2021)
                {
                    sql2 += "ON c.CourseNum = SUBSTRING(sbi.ID, 2, 4) ";
                }
                else
                {
                    sql2 += "ON c.CourseNum = SUBSTRING(sbi.ID, 2, 3) ";
                }
                sql2 += "WHERE s.DbBuildingNumber = " + buildingDbNum + " " 
                + where_student + ";";

        // Calculated benchmark rows use the same joins and filter, and differ from the rows above
        // only by filling ResultPct instead of ResultID.
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(sql2);

        foreach (DataRow dr in dt2.Rows)
        {
            DataRow drMerged = dtMerged.NewRow();
            drMerged["StuRefNum"] = dr["StuRefNum"];
            drMerged["StudentName"] = dr["LastName"]?.ToString() + ", " + dr["FirstName"]?.ToString() + " " + dr["MiddleName"]?.ToString();
            drMerged["SubjectAreaID"] = dr["SubjectAreaID"];
            drMerged["StandardID"] = dr["StandardID"];
            drMerged["BenchmarkGroupID"] = dr["BenchmarkGroupID"];
            drMerged["BenchmarkID"] = dr["BenchmarkID"];
            drMerged["InstanceID"] = dr["BenchmarkInstanceID"];
            drMerged["Grade"] = dr["GradeLevel"];
            drMerged["Year"] = dr["Year"];
            drMerged["Term"] = dr["Term"];
            drMerged["Teacher"] = dr["Teacher"];
            drMerged["Date"] = dr["Date"];
            drMerged["ResultPct"] = dr["ResultPercent"];
            drMerged["Comment"] = dr["Comment"];
            drMerged["SubjectAreaName"] = dr["SubjectAreaID"]?.ToString() + " " + dr["SubjectAreaName"]?.ToString();
            drMerged["StandardName"] = "Standard " + dr["StandardID"]?.ToString() + " " + dr["StandardName"]?.ToString();
            drMerged["BenchmarkName"] = "Benchmark " + dr["BenchmarkGroupID"]?.ToString() + " " + dr["BenchmarkID"]?.ToString() + " " + dr["BenchmarkName"]?.ToString();
            drMerged["Instance"] = dr["InstanceName"];
            dtMerged.Rows.Add(drMerged);
        }

        // Get Standard Results
        string sql3 = "SELECT ssa.Name AS SubjectAreaName "
                + ", ss.Name AS StandardName "
                + ", c.CourseName "
                + ", s.FirstName "
                + ", s.LastName "
                + ", s.MiddleName "
                + ", s.StuRefNum "
                + ", s.Grade "
                + ", sr.* "
                + "FROM " + stdResultTablename + " sr "
                + "JOIN " + studentsTablename + " s ON sr.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + stdInstTablename + " si ON sr.SubjectAreaID = si.SubjectAreaID AND sr.StandardID = si.StandardID AND sr.StandardInstanceID = si.ID "
                + "JOIN " + subjResultTablename + " ssa ON sr.SubjectAreaID = ssa.ID "
                + "JOIN " + stdTablename + " ss ON sr.SubjectAreaID = ss.SubjectAreaID AND sr.StandardID = ss.ID "
                + "LEFT JOIN " + coursesTablename + " c ";
                // 2021-08-02 Course number was expanded from 3 digits to 4 digits
                if (schoolYear >= 2021)
                {
                    // Standard queries LEFT JOIN the standard instance table, so standard results
                    // with no instance are still kept.
                    sql3 += "ON c.CourseNum = SUBSTRING(si.ID, 2, 4) ";
                }
                else
                {
                    sql3 += "ON c.CourseNum = SUBSTRING(si.ID, 2, 3) ";
                }
                sql3 += "WHERE s.DbBuildingNumber = " + buildingDbNum + " " 
                + where_student + ";";

        // Standard rows have no benchmark, so the benchmark group, benchmark and name columns get
        // a single space and Instance gets empty text.
        DataTable dt3 = DataAccess.RunSqlQuerywithDataTable(sql3);

        foreach (DataRow dr in dt3.Rows)
        {
            DataRow drMerged = dtMerged.NewRow();
            drMerged["StuRefNum"] = dr["StuRefNum"];
            drMerged["StudentName"] = dr["LastName"]?.ToString() + ", " + dr["FirstName"]?.ToString() + " " + dr["MiddleName"]?.ToString();
            drMerged["SubjectAreaID"] = dr["SubjectAreaID"];
            drMerged["StandardID"] = dr["StandardID"];
            drMerged["BenchmarkGroupID"] = " ";
            drMerged["BenchmarkID"] = " ";
            drMerged["InstanceID"] = dr["StandardInstanceID"];
            drMerged["Grade"] = dr["GradeLevel"];
            drMerged["Year"] = dr["Year"];
            drMerged["Term"] = dr["Term"];
            drMerged["Teacher"] = dr["Teacher"];
            drMerged["Date"] = dr["Date"];
            drMerged["ResultID"] = dr["ResultID"];
            drMerged["Comment"] = dr["Comment"];
            drMerged["SubjectAreaName"] = dr["SubjectAreaID"]?.ToString() + " " + dr["SubjectAreaName"]?.ToString();
            drMerged["StandardName"] = "Standard " + dr["StandardID"]?.ToString() + " " + dr["StandardName"]?.ToString();
            drMerged["BenchmarkName"] = " ";
            drMerged["Instance"] = "";
            dtMerged.Rows.Add(drMerged);
        }

        // Get Custom Standards
        string sql4 = "SELECT ssa.Name AS SubjectAreaName "
                + ", ss.Name AS StandardName "
                + ", c.CourseName "
                + ", s.FirstName "
                + ", s.LastName "
                + ", s.MiddleName "
                + ", s.StuRefNum "
                + ", s.Grade "
                + ", sr.* "
                + "FROM " + custStdResultTablename + " sr "
                + "JOIN " + studentsTablename + " s ON sr.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + stdInstTablename + " si ON sr.SubjectAreaID = si.SubjectAreaID AND sr.StandardID = si.StandardID AND sr.StandardInstanceID = si.ID "
                + "JOIN " + subjResultTablename + " ssa ON sr.SubjectAreaID = ssa.ID "
                + "JOIN " + stdTablename + " ss ON sr.SubjectAreaID = ss.SubjectAreaID AND sr.StandardID = ss.ID "
                + "LEFT JOIN " + coursesTablename + " c ";
                // 2021-08-02 Course number was expanded from 3 digits to 4 digits
                if (schoolYear >= 2021)
                {
                    sql4 += "ON c.CourseNum = SUBSTRING(si.ID, 2, 4) ";
                }
                else
                {
                    sql4 += "ON c.CourseNum = SUBSTRING(si.ID, 2, 3) ";
                }
                sql4 += "WHERE s.DbBuildingNumber = " + buildingDbNum + " " 
                + where_student + ";";

        // Calculated standard rows match the standard rows above, except that they fill ResultPct
        // from ResultPercent.
        DataTable dt4 = DataAccess.RunSqlQuerywithDataTable(sql4);

        foreach (DataRow dr in dt4.Rows)
        {
            DataRow drMerged = dtMerged.NewRow();
            drMerged["StuRefNum"] = dr["StuRefNum"];
            drMerged["StudentName"] = dr["LastName"]?.ToString() + ", " + dr["FirstName"]?.ToString() + " " + dr["MiddleName"]?.ToString();
            drMerged["SubjectAreaID"] = dr["SubjectAreaID"];
            drMerged["StandardID"] = dr["StandardID"];
            drMerged["BenchmarkGroupID"] = " ";
            drMerged["BenchmarkID"] = " ";
            drMerged["InstanceID"] = dr["StandardInstanceID"];
            drMerged["Grade"] = dr["GradeLevel"];
            drMerged["Year"] = dr["Year"];
            drMerged["Term"] = dr["Term"];
            drMerged["Teacher"] = dr["Teacher"];
            drMerged["Date"] = dr["Date"];
            drMerged["ResultPct"] = dr["ResultPercent"];
            drMerged["Comment"] = dr["Comment"];
            drMerged["SubjectAreaName"] = dr["SubjectAreaID"]?.ToString() + " " + dr["SubjectAreaName"]?.ToString();
            drMerged["StandardName"] = "Standard " + dr["StandardID"]?.ToString() + " " + dr["StandardName"]?.ToString();
            drMerged["BenchmarkName"] = " ";
            drMerged["Instance"] = "";
            dtMerged.Rows.Add(drMerged);
        }

        // Rows are ordered by student name, then subject area, standard, group, benchmark, newest
        // date first, and instance. StuRefNum is not a sort key, so two students with the same
        // name are interleaved. ToTable copies the view into a new table in this order.
        dtMerged.DefaultView.Sort = "StudentName, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, Date DESC, InstanceID";
        return dtMerged.DefaultView.ToTable();
    }

    protected void btn_submit_Click(object sender, EventArgs e)
    {
        // Saves the reply-to address for the next first load. For every mode except hand-picked,
        // it also stores the editor's message for the current building under the standards
        // benchmark report ID. Printing follows in every case.
        if (cb_email.Checked)
        {
            PrireTia.Common.SavePreference("StandardsBenchmarkForm_ReplyTo", txt_reply_to.Text);

            string email_body = rad_editor_email_body.Content;

            // A hand-picked student list has no individual record # to save the message under
            if (rbl_select.SelectedValue != "R")
            {
                // The limit is 5,000,000 UTF-8 bytes, not characters, so multi-byte text reaches
                // it sooner. An oversize message only raises a browser alert, and printing still
                // goes ahead.
                if (System.Text.Encoding.UTF8.GetByteCount(email_body) > 5000000)
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Message Too Large", "<script language='javascript'>alert('The Message is to large to be saved in the database.');</script>", false);
                }
                else
                {
                    Email_reports_preferences.UpdateReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Standards_Benchmark_Report_Cards), email_body);
                }
            }
        }

        // The output class is given the master page's ContentPlaceHolder_main.
        print_standards_benchmark_forms_output oOut = new print_standards_benchmark_forms_output();
        oOut.Do_print_standards_benchmark_forms_output((ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_main"));
    }

    protected void btn_print_blank(object sender, EventArgs e)
    {
        // Prints a blank form through the same output class. No student selection is read here.
        print_standards_benchmark_forms_output oOut = new print_standards_benchmark_forms_output();
        oOut.Do_print_standards_benchmark_blank_form((ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_main"));
    }

    protected void ManageTerms()
    {
        string schema = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value FROM " + schema + ";");

        // Shows exactly one term list for term types 4, 2, 8, 11 and 35, and leaves visibility
        // unchanged for any other value. The selected value must parse as an integer, or
        // Convert.ToInt32 throws.
        switch (Convert.ToInt32(ddl_term_types.SelectedItem.Value))
        {
            case 4: //Quarters
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case 2: //Sem/Final
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case 8: //Trimesters
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case 11: //Weeks
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                rbl_Summer.Visible = false;
                break;
            case 35: //Summer
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = true;
                break;
        }
    }

    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Runs on a term-type change so that the matching term list appears.
        ManageTerms();
    }

    protected void cb_email_CheckedChanged(object sender, EventArgs e)
    {
        // Checking the box enables the email fields and loads the message last stored for the
        // current building into the editor, replacing its content. Unchecking disables the fields,
        // clears CC, BCC and the email-student box, and keeps the reply-to text.
        if (cb_email.Checked == true)
        {
            txt_reply_to.CssClass = "textbox";
            txt_reply_to.Enabled = true;

            txt_cc.CssClass = "textbox";
            txt_cc.Enabled = true;

            txt_bcc.CssClass = "textbox";
            txt_bcc.Enabled = true;

            cb_email_student.Enabled = true;

            FileUpload1.Enabled = true;
            FileUpload2.Enabled = true;

            ph_email_message.Visible = true;

            rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Standards_Benchmark_Report_Cards));

            up_Email.Update();
        }
        else
        {
            txt_reply_to.CssClass = "textbox_readonly";
            txt_reply_to.Enabled = false;

            txt_cc.CssClass = "textbox_readonly";
            txt_cc.Enabled = false;
            txt_cc.Text = "";

            txt_bcc.CssClass = "textbox_readonly";
            txt_bcc.Enabled = false;
            txt_bcc.Text = "";

            cb_email_student.Enabled = false;
            cb_email_student.Checked = false;

            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;

            ph_email_message.Visible = false;

            up_Email.Update();
        }
    }
}
