/*
 * Runs the page for editing benchmark instances, the rows that tie one benchmark to a grade (ID
 * like "G005") or a course (ID like "C012"), each with optional text. Four cascading selectors,
 * subject area, standard, benchmark group and benchmark, narrow the instance list. Each loader
 * reads the SelectedValue of the selector above it, so they must run in that order. Save handlers
 * build instance IDs from the grade or course list, and the ID format switches on the session year
 * (2021 and later use raw CourseNum values). Delete removes an instance together with its result
 * rows and unlinks gradebook assignments. FindDependents sets the browser-side prompt shown before
 * any delete posts back.
 */
using System;
using System.Web;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using GalmeNia;
using TelmeLio;
using NorleTro;
using AjaxControlToolkit;
using System.Data.SqlClient;

public partial class edit_benchmarks_instances : System.Web.UI.Page
{
    protected ZENRETIXProgress_thread_safe.progress ucProgress;

    /// <summary>
    /// Privilege flag kept in ViewState so it survives postbacks; before anything sets it, the
    /// getter returns false.
    /// </summary>
    public Boolean edit_allowed
    {
        get { return (Boolean) (this.ViewState["edit_allowed"] == null ? false : this.ViewState["edit_allowed"]); }
        set { this.ViewState["edit_allowed"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; later postbacks rely on ViewState to keep control
        // state and list contents.
        if (!Page.IsPostBack)
        {
            if (Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
            else
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }

            // The privilege result is stored in edit_allowed and then enables or hides every
            // editing control below.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(13);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }
            lbox_instances.Enabled = edit_allowed;
            btn_add.Visible = edit_allowed;
            btn_edit.Visible = edit_allowed;
            // Delete visibility does not follow edit_allowed. It shows for UserID -1,
            // administrators or standards users, even when the page is otherwise read-only.
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1 || CurrentUserSettings.GetCurrentUserSettings().StandardsPriv == 1)
            {
                btn_delete.Visible = true;
            }
            else
            {
                btn_delete.Visible = false;
            }
            lbox_course_grade.Enabled = edit_allowed;
            txt_instance_text.Enabled = edit_allowed;
            btn_cancel.Visible = edit_allowed;
            btn_save_all.Visible = edit_allowed;
            btn_save_current.Visible = edit_allowed;
            // Order matters: each loader filters by the selection the previous one just bound.
            LoadSubjectAreas();
            LoadStandards();
            LoadBenchmarkGroups();
            LoadBenchmarks();
            LoadBenchmarkInstances();
        }
    }

    /// <summary>
    /// Rebinds the grade/course list to match the selected instance, using the first letter of its
    /// display text ("G" means grade, anything else means course).
    /// </summary>
    protected void LoadSelectEdits()
    {
        if (lbox_instances.SelectedIndex > -1)
        {
            if (lbox_instances.SelectedItem.Text.Substring(0, 1) == "G")
            {
                rbl_select.SelectedIndex = 0;
            }
            else
            {
                rbl_select.SelectedIndex = 1;
            }
        }
        // With no instance selected, the current radio choice decides which list is loaded.
        if (rbl_select.SelectedIndex == 0)
        {
            DataTable grades_table = NorleTro.Student.LoadGradesDistrict();
            lbox_course_grade.Enabled = true;
            lbox_course_grade.DataTextField = "Grade";
            lbox_course_grade.DataValueField = "Grade";
            lbox_course_grade.DataSource = grades_table;
            lbox_course_grade.DataBind();
            update_panel_edit.Update();
        }
        else
        {
            String courses_docs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            DataTable courses_table = DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum , CONCAT(CAST(CourseNum AS CHAR), '  -  ', CASE WHEN CourseName IS NULL THEN '' ELSE CourseName END) AS courses FROM " + courses_docs_tablename + " ORDER BY CourseNum;");
            lbox_course_grade.Enabled = true;
            lbox_course_grade.DataTextField = "courses";
            lbox_course_grade.DataValueField = "CourseNum";
            lbox_course_grade.DataSource = courses_table;
            lbox_course_grade.DataBind();
            if (lbox_instances.SelectedIndex > -1)
            {
                // Takes the three characters after the prefix and parses them as an integer to
                // match CourseNum values. For example "C012 - ..." becomes 12, and "12" is
                // selected.
                lbox_course_grade.SelectedValue = Convert.ToInt32(lbox_instances.SelectedValue.Substring(1, 3)).ToString();
            }
            update_panel_edit.Update();
        }
    }

    /// <summary>
    /// Binds every subject area, shown as "ID - Name"; the first entry becomes the default
    /// selection the later loaders filter on.
    /// </summary>
    protected void LoadSubjectAreas()
    {
        String subject_areas_docs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");        
        DataTable subject_areas_dtable = DataAccess.RunSqlQuerywithDataTable("SELECT ID , CONCAT(ID, ' - ', Name) AS Name FROM " + subject_areas_docs_tablename + " ORDER BY ID;");
        ddl_subject_area.DataTextField = "Name";
        ddl_subject_area.DataValueField = "ID";
        ddl_subject_area.DataSource = subject_areas_dtable;
        ddl_subject_area.DataBind();
    }

    protected void LoadStandards()
    { 
        String subject_areas_docs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        // An empty subject-area list gives an empty SelectedValue, so the query matches nothing
        // and the standards list stays empty.
        String subject_area_id = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);

        DataTable standards_dtable = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , ID , CONCAT(ID, ' - ', Name) AS Name FROM " + subject_areas_docs_tablename + " WHERE SubjectAreaID = '" + subject_area_id + "' ORDER BY ID;");
        ddl_standard.DataTextField = "Name";
        ddl_standard.DataValueField = "ID";
        ddl_standard.DataSource = standards_dtable;
        ddl_standard.DataBind();
        // Adding needs a standard to attach to. A later check in the selection handlers also
        // requires groups and benchmarks.
        if (ddl_standard.Items.Count > 0)
        {
            btn_add.Enabled = true;
        }
        else
        {
            btn_add.Enabled = false;
        }
    }

    /// <summary>
    /// Groups are not filtered by subject area or standard; all rows in the year/building table are
    /// listed.
    /// </summary>
    protected void LoadBenchmarkGroups()
    {
        String subject_areas_docs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");

        DataTable bg_dtable = DataAccess.RunSqlQuerywithDataTable("SELECT ID , CONCAT(ID, ' - ', Name) AS Name FROM " + subject_areas_docs_tablename + " ORDER BY ID;");
        ddl_benchmark_group.DataTextField = "Name";
        ddl_benchmark_group.DataValueField = "ID";
        ddl_benchmark_group.DataSource = bg_dtable;
        ddl_benchmark_group.DataBind();
    }

    /// <summary>
    /// Reloads the whole cascade below the subject area, then enables Add only when every level has
    /// at least one entry.
    /// </summary>
    protected void ddl_subject_area_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStandards();
        LoadBenchmarkGroups();
        LoadBenchmarks();
        LoadBenchmarkInstances();
        if (ddl_standard.Items.Count > 0 && ddl_benchmark_group.Items.Count > 0 && ddl_benchmark.Items.Count > 0)
        {
            btn_add.Enabled = true;
        }
        else
        {
            btn_add.Enabled = false;
        }
    }

    /// <summary>
    /// A new standard leaves the group list as it is, so only benchmarks and instances are
    /// reloaded.
    /// </summary>
    protected void ddl_standard_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadBenchmarks();
        LoadBenchmarkInstances();
        if (ddl_benchmark_group.Items.Count > 0 && ddl_benchmark.Items.Count > 0)
        {
            btn_add.Enabled = true;
        }
        else
        {
            btn_add.Enabled = false;
        }
    }

    /// <summary>
    /// Writes the selected grades/courses with the current text to every benchmark in the benchmark
    /// list, not just the selected one. Matching rows are deleted first, then inserted again.
    /// </summary>
    protected void btn_save_all_OnClick(object sender, EventArgs e)
    {
        String benchmark_instances_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        String sa = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        String sta = Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        String bg = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        // The value read here is replaced inside the loop below, once for each benchmark in the
        // list.
        String b = Common_thread_safe.StringCleaner(ddl_benchmark.SelectedValue);
        // Session year picks the course ID format. A missing session value converts to 0 and takes
        // the pre-2021 branch.
        Int16 grade_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Empty text is stored as SQL NULL (unquoted). Otherwise the cleaned text is wrapped in
        // quotes as a literal.
        String t = txt_instance_text.Text.Trim();
        if (t == "")
        {
            t = "NULL";
        }
        else
        { 
            t = "'" + Common_thread_safe.StringCleaner(t) + "'";
        }
        String id = "";
        // Index 0 of the radio list means grades; any other index means courses.
        bool grade_select = rbl_select.SelectedIndex == 0;

        foreach (ListItem i in lbox_course_grade.Items)
        {
            if (i.Selected)
            {
                if (grade_select)
                {
                    // Grade text is left-padded to three digits, for example "5" becomes "G005".
                    id = id + "ID='" + MySqlHelper.EscapeString("G" + i.Text.PadLeft(3, '0')) + "' OR ";
                }
                else if (grade_year >= 2021)
                {
                    id = id + "ID='" + MySqlHelper.EscapeString("C" + i.Value) + "' OR ";
                }
                else
                {
                    // Pre-2021 course text looks like "12  -  Algebra", with two spaces before the
                    // dash. IndexOf('-') is 4, minus 2 gives length 2, so "12" is taken, padded to
                    // "012", and the ID becomes "C012".
                    id = id + "ID='" + MySqlHelper.EscapeString("C" + i.Text.Substring(0, i.Text.IndexOf('-') - 2).PadLeft(3, '0')) + "' OR ";
                }
            }
        }
        // Drops the trailing " OR " from the clause. With nothing selected, id is empty and Remove
        // throws ArgumentOutOfRangeException.
        String id_whss = id.Remove(id.Length - 4, 4);

        // Each benchmark is handled separately: delete its matching IDs, then insert the new rows,
        // each insert batch in its own call.
        int count = ddl_benchmark.Items.Count;
        for (int i = 0; i < count; i++)
        {
            b = Common_thread_safe.StringCleaner(ddl_benchmark.Items[i].Value);
            DataTable edit_table = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + benchmark_instances_tablename + " WHERE SubjectAreaID = '" + sa + "' AND StandardID = '" + sta + "' AND BenchmarkGroupID = '" + bg + "' AND BenchmarkID = '" + b + "' AND (" + id_whss + ");");
            if (edit_table != null)
            {
                // Clearing existing rows for these IDs first means the inserts below cannot
                // duplicate an instance that already exists.
                DataAccess.RunNonQueryTransaction("DELETE FROM " + benchmark_instances_tablename + " WHERE SubjectAreaID = '" + sa + "' AND StandardID = '" + sta + "' AND BenchmarkGroupID = '" + bg + "' AND BenchmarkID = '" + b + "' AND ( " + id_whss + ");");
            }
            String cmd_str = "";
            foreach (ListItem item in lbox_course_grade.Items)
            {
                if (item.Selected)
                {
                    if (grade_select)
                    {
                        // The loop variable id is reused here for single IDs; id_whss already
                        // holds the full clause.
                        id = "G" + item.Text.PadLeft(3, '0');
                    }
                    else if (grade_year >= 2021)
                    {
                        id = "C" + item.Value;
                    }
                    else
                    {
                        id = "C" + item.Text.Substring(0, item.Text.IndexOf('-') - 2).PadLeft(3, '0');
                    }
                    // All inserts for this benchmark are joined into one semicolon-separated
                    // string.
                    cmd_str = cmd_str + "INSERT INTO " + benchmark_instances_tablename + " (SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, ID, Text) VALUES ( '" + sa + "', '" + sta + "', '" + bg + "', '" + b + "', '" + MySqlHelper.EscapeString(id) + "', " + t + ");";
                }
            }
            DataAccess.RunNonQueryTransaction(cmd_str);
        }
        LoadBenchmarkInstances();
    }

    /// <summary>
    /// Opens the edit panel in add mode. Edit and delete are disabled and the instance selection is
    /// cleared, so Save Current takes its insert-only branch.
    /// </summary>
    protected void btn_add_OnClick(object sender, EventArgs e)
    {
        pnl_edit.Visible = true;
        btn_edit.Enabled = false;
        btn_delete.Enabled = false;
        // Chooses the grade option by its value and loads grades to match, because the list does
        // not reload itself when set from code.
        rbl_select.SelectedValue = "GL";
        LoadGrades();
        lbox_course_grade.ToolTip = "Select Grade.";
        lbox_instances.SelectedIndex = -1;
        txt_instance_text.Text = "";
        lbox_course_grade.Focus();
        update_panel_edit.Update();
    }

    /// <summary>
    /// Fills the edit panel from the selected instance: picks grade or course mode, selects the
    /// matching list entry and copies the instance text.
    /// </summary>
    protected void btn_edit_OnClick(object sender, EventArgs e)
    {
        pnl_edit.Visible = true;
        Int16 grade_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int course_grade_num = 0;
        // From 2021 the number comes from the stored ID in the item value. Grade IDs give three
        // digits ("G005" gives 5), course IDs give four ("C1234" gives 1234).
        if (grade_year >= 2021)
        {
            String id_temp = lbox_instances.SelectedItem.Value;
            if (lbox_instances.SelectedItem.Value.Substring(0, 1) == "G")
            {
                course_grade_num = Convert.ToInt32(id_temp.Substring(1, 3));
            }
            else
            {
                course_grade_num = Convert.ToInt32(id_temp.Substring(1, 4));
            }
        }
        else
        {
            // Before 2021 the number is read from the display text, which starts with the ID, for
            // example "C012 - ..." gives 12.
            course_grade_num = Convert.ToInt32(lbox_instances.SelectedItem.Text.Substring(1, 3));
        }

        if (lbox_instances.SelectedItem.Text.Substring(0, 1) == "G")
        {
            rbl_select.SelectedIndex = 0;
            LoadGrades();
            lbox_course_grade.ToolTip = "Select Grade.";
            // The grade number is used directly as the list index, so grade 5 selects the sixth
            // entry.
            lbox_course_grade.SelectedIndex = course_grade_num;
        }
        else
        {
            rbl_select.SelectedIndex = 1;
            LoadCourses();
            lbox_course_grade.ToolTip = "Select Course.";
            if (grade_year >= 2021)
            {
                // From 2021 the course list value is CourseNum, so the parsed number is matched by
                // value.
                lbox_course_grade.SelectedValue = course_grade_num.ToString();
            }
            else
            {
                // Before 2021 the course is picked by position, so course 12 selects index 11.
                lbox_course_grade.SelectedIndex = course_grade_num - 1;
            }
        }
        // Keeps only the text after the last " - ". For example "G005 - Grade 05 - Reads well"
        // gives "Reads well". An instance with no text ends in " - " and gives an empty box.
        int numCut = lbox_instances.SelectedItem.Text.LastIndexOf(" - ") + 2;
        String txtText = lbox_instances.SelectedItem.Text.Substring(numCut).Trim();
        txt_instance_text.Text = txtText;

        lbox_course_grade.Focus();
        update_panel_edit.Update();
    }

    /// <summary>
    /// Removes the selected instance for the current subject/standard/group/benchmark, along with
    /// its rows in the result, calculated-result, incoming-acceptance and gradebook benchmark
    /// tables.
    /// </summary>
    protected void delete()
    {
        pnl_edit.Visible = false;
        String benchmark_instances_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        String benchmark_results_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        String benchmark_results_calc_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        String incoming_benchmark_results_accept_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance");
        String incoming_benchmark_results_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults");
        String incoming_benchmark_results_calc_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsCalculated");
        String gradebook_assignments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        String gradebook_bench_calculation_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");
        String gradebook_bench_result_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");

        String sa = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        String sta = Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        String bg = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        String b = Common_thread_safe.StringCleaner(ddl_benchmark.SelectedValue);
        String bi = Common_thread_safe.StringCleaner(lbox_instances.SelectedValue);

        // Every statement filters on the same five keys, with the instance ID in bi.
        String cmd_str_1 = "DELETE FROM " + benchmark_instances_tablename + " WHERE SubjectAreaID = '" + sa + "' AND standardID = '" + sta + "' AND BenchmarkGroupID = '" + bg + "' AND benchmarkID = '" + b + "' AND ID = '" + bi + "';";
        String cmd_str_2 = "DELETE FROM " + benchmark_results_tablename + " WHERE SubjectAreaID = '" + sa + "' AND standardID = '" + sta + "' AND BenchmarkGroupID = '" + bg + "' AND benchmarkID = '" + b + "' AND benchmarkInstanceID = '" + bi + "';";
        String cmd_str_3 = "DELETE FROM " + benchmark_results_calc_tablename + " WHERE SubjectAreaID = '" + sa + "' AND standardID = '" + sta + "' AND BenchmarkGroupID = '" + bg + "' AND benchmarkID = '" + b + "' AND benchmarkInstanceID = '" + bi + "';";
        String cmd_str_4 = "";
        String cmd_str_5 = "";
        String cmd_str_6 = "";
        cmd_str_4 = "DELETE FROM " + incoming_benchmark_results_accept_tablename + " WHERE SubjectAreaID = '" + sa + "' AND standardID = '" + sta + "' AND BenchmarkGroupID = '" + bg + "' AND benchmarkID = '" + b + "' AND benchmarkInstanceID = '" + bi + "';";
        String cmd_str_7 = "DELETE FROM " + gradebook_bench_calculation_tablename + " WHERE SubjectAreaID = '" + sa + "' AND standardID = '" + sta + "' AND BenchmarkGroupID = '" + bg + "' AND benchmarkID = '" + b + "' AND InstanceID = '" + bi + "';";
        String cmd_str_8 = "DELETE FROM " + gradebook_bench_result_tablename + " WHERE SubjectAreaID = '" + sa + "' AND standardID = '" + sta + "' AND BenchmarkGroupID = '" + bg + "' AND benchmarkID = '" + b + "' AND benchmarkInstanceID = '" + bi + "';";
        // Gradebook assignments are kept; only their link to this instance is set to NULL.
        String cmd_str_9 = "UPDATE " + gradebook_assignments_tablename + " SET SubjectAreaID = NULL, StandardID = NULL, BenchmarkGroupID = NULL, BenchmarkID = NULL, InstanceID = NULL WHERE SubjectAreaID = '" + sa + "' AND StandardID = '" + sta + "' AND BenchmarkGroupID = '" + bg + "' AND BenchmarkID = '" + b + "' AND InstanceID = '" + bi + "';";

        // All statements go to the database as one concatenated batch in a single call. The
        // instance list is then rebound, which also hides the edit panel.
        DataAccess.RunNonQueryTransaction(cmd_str_1 + cmd_str_2 + cmd_str_3 + cmd_str_4 + cmd_str_5 + cmd_str_6 + cmd_str_7 + cmd_str_8 + cmd_str_9);

        LoadBenchmarkInstances();
    }

    /// <summary>
    /// Runs only after the browser-side prompt set by FindDependents returns true.
    /// </summary>
    protected void btn_delete_OnClick(object sender, EventArgs e)
    {
        pnl_edit.Visible = false;
        delete();
    }

    /// <summary>
    /// Saves the edit panel. When an instance is selected it replaces that instance with the
    /// selected grades/courses; otherwise it inserts new ones. It stops with a browser alert if any
    /// target ID already exists under this benchmark.
    /// </summary>
    protected void btn_save_current_OnClick(object sender, EventArgs e)
    {
        String benchmark_instances_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        String sa = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        // Reads the standard through SelectedItem, which is null if the list is empty, so this
        // line throws in that case.
        String sta = Common_thread_safe.StringCleaner(ddl_standard.SelectedItem.Value);
        String bg = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        String b = Common_thread_safe.StringCleaner(ddl_benchmark.SelectedValue);
        Int16 grade_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        String t = txt_instance_text.Text.Trim();
        if (t == "")
        {
            t = "NULL";
        }
        else
        {
            t = "'" + Common_thread_safe.StringCleaner(t) + "'";
        }
        String id = "";
        bool grade_select = rbl_select.SelectedIndex == 0;

        foreach (ListItem i in lbox_course_grade.Items)
        {
            if (i.Selected)
            {
                if (grade_select)
                {
                    id = id + "ID='" + MySqlHelper.EscapeString("G" + i.Text.PadLeft(3, '0')) + "' OR ";
                }
                else if (grade_year >= 2021)
                {
                    id = id + "ID='" + MySqlHelper.EscapeString("C" + i.Value) + "' OR ";
                }
                else
                {
                    id = id + "ID='" + MySqlHelper.EscapeString("C" + i.Text.Substring(0, i.Text.IndexOf('-') - 2).PadLeft(3, '0')) + "' OR ";
                }
            }
        }
        String id_whss = id.Remove(id.Length - 4, 4);
        // A selected instance means edit mode, and the old row is replaced.
        if (lbox_instances.SelectedIndex > -1)
        {
            String instance_id = "";
            if (grade_year >= 2021)
            {
                instance_id = lbox_instances.SelectedItem.Value;
            }
            else
            {
                // Before 2021 the ID is the first four characters of the display text, for example
                // "C012".
                instance_id = lbox_instances.SelectedItem.Text.Substring(0, 4);
            }
            // When the selection is exactly the instance's own ID, the duplicate check is skipped,
            // so saving an unchanged ID works.
            if (id_whss != "ID='" + instance_id + "'")
            {
                DataTable edit_table = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + benchmark_instances_tablename + " WHERE SubjectAreaID = '" + sa + "' AND StandardID = '" + sta + "' AND BenchmarkGroupID = '" + bg + "' AND BenchmarkID = '" + b + "' AND (" + id_whss + ");");
                if (edit_table.Rows.Count > 0)
                {
                    ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "DuplicateIDEntryScript", "<script language='javascript'>alert('Duplicate ID Entry.'); </script>", false);
                    lbox_course_grade.Focus();
                    return;
                }
            }
            // Replacing goes through delete(), so the old instance's result rows are removed and
            // its gradebook links cleared before the new rows are inserted.
            delete();
        }
        else
        {
            // Add mode: any existing row with one of the chosen IDs blocks the whole save.
            DataTable edit_table = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + benchmark_instances_tablename + " WHERE SubjectAreaID = '" + sa + "' AND StandardID = '" + sta + "' AND BenchmarkGroupID = '" + bg + "' AND BenchmarkID = '" + b + "' AND (" + id_whss + ");");
            if (edit_table.Rows.Count > 0)
            {
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "DuplicateIDEntryScript", "<script language='javascript'>alert('Duplicate ID Entry.'); </script>", false);
                lbox_course_grade.Focus();
                return;
            }
        }
        String cmd_str = "";
        foreach (ListItem i in lbox_course_grade.Items)
        {
            if (i.Selected)
            {
                if (grade_select)
                {
                    id = "G" + i.Text.PadLeft(3, '0');
                }
                else if (grade_year >= 2021)
                {
                    id = "C" + i.Value;
                }
                else
                {
                    id = "C" + i.Text.Substring(0, i.Text.IndexOf('-') - 2).PadLeft(3, '0');
                }
                cmd_str = cmd_str + "INSERT INTO " + benchmark_instances_tablename + "( SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, ID, Text) VALUES ( '" + sa + "', '" + sta + "', '" + bg + "', '" + b + "', '" + MySqlHelper.EscapeString(id) + "', " + t + ");";
            }
        }
        if (cmd_str != "")
        { 
            DataAccess.RunNonQueryTransaction(cmd_str);   
        }        
        LoadBenchmarkInstances();
    }

    /// <summary>
    /// Closes the panel without saving and selects the first instance again when the list has any.
    /// </summary>
    protected void btn_cancel_OnClick(object sender, EventArgs e)
    {
        pnl_edit.Visible = false;
        btn_add.Enabled = true;
        btn_edit.Enabled = true;
        btn_delete.Enabled = true;
        if (lbox_instances.Items.Count > 0)
        {
            lbox_instances.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Reloads benchmarks for the new group. Add stays enabled only if at least one benchmark
    /// exists.
    /// </summary>
    protected void ddl_benchmark_group_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadBenchmarks();
        LoadBenchmarkInstances();

        if (ddl_benchmark.Items.Count > 0)
        {
            btn_add.Enabled = true;
        }
        else
        {
            btn_add.Enabled = false;
        }
    }

    protected void ddl_benchmark_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadBenchmarkInstances();
    }

    /// <summary>
    /// Swaps the list between grades and courses and refreshes the update panel so the partial
    /// postback shows the new items.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (rbl_select.SelectedIndex == 0)
        {
            LoadGrades();
            lbox_course_grade.ToolTip = "Select Grade.";
        }
        else
        {
            LoadCourses();
            lbox_course_grade.ToolTip = "Select Course.";
        }
        update_panel_edit.Update();
    }

    /// <summary>
    /// Binds the benchmarks matching the current subject area, standard and group, then reloads
    /// instances for the new benchmark selection.
    /// </summary>
    protected void LoadBenchmarks()
    { 
        String benchmarks_docs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        String sa = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        String sta = Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        String bg = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);

        // There is no ORDER BY, so benchmarks appear in whatever order the database returns them.
        DataTable benchmarks_dtable = DataAccess.RunSqlQuerywithDataTable("SELECT ID , CONCAT(ID, ' - ', Name) AS Name FROM " + benchmarks_docs_tablename + " WHERE SubjectAreaID = '" + sa + "' AND StandardID = '" + sta + "' AND BenchmarkGroupID = '" + bg + "';");
        ddl_benchmark.DataValueField = "ID";
        ddl_benchmark.DataTextField = "Name";
        ddl_benchmark.DataSource = benchmarks_dtable;
        ddl_benchmark.DataBind();
        LoadBenchmarkInstances();
    }

    /// <summary>
    /// Binds the instance list for the current four selections. Each item's value is the stored ID
    /// and its text is "ID - grade or course - text". The first instance is selected so the edit
    /// and delete buttons have a target.
    /// </summary>
    protected void LoadBenchmarkInstances()
    {
        String benchmark_instances_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        String courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        String sa = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        String sta = Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        String bg = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        String b = Common_thread_safe.StringCleaner(ddl_benchmark.SelectedValue);

        // Any reload closes the edit panel, so a changed selection never leaves stale edit fields
        // open.
        pnl_edit.Visible = false;

        Int16 grade_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string sqlQry = "";
        if (grade_year >= 2021)
        {
            // From 2021 course IDs carry four digits after "C" (joined on SUBSTRING(bi.ID, 2, 4)).
            // The shown code is "C" plus the user course ID padded to seven digits. Grades show
            // characters 3–4, so "G005" shows as "Grade 05".
            sqlQry = "SELECT bi.SubjectAreaID , bi.StandardID , bi.ID , bi.Text , CONCAT((CASE WHEN bi.ID LIKE 'C%' THEN CONCAT('C', LPAD(c.UserCourseID, 7, '0')) ELSE bi.ID END), ' - ', (CASE WHEN bi.ID LIKE 'C%' THEN CONCAT(c.UserCourseID, ' - ', IFNULL(c.CourseName, '')) ELSE CONCAT('Grade', ' ', SUBSTRING(bi.ID, 3, 2)) END), ' - ', CAST(IFNULL(bi.Text, '') AS CHAR)) AS InstanceName FROM " + benchmark_instances_tablename + " bi LEFT JOIN " + courses_tablename + " c ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) WHERE bi.SubjectAreaID = '" + sa + "' AND bi.StandardID = '" + sta + "' AND bi.BenchmarkGroupID = '" + bg + "' AND bi.BenchmarkID = '" + b + "' ORDER BY bi.ID;";
        }
        else
        {
            // Before 2021 the join uses three digits after the prefix, and the stored ID is shown
            // as it is.
            sqlQry = "SELECT bi.SubjectAreaID , bi.StandardID , bi.ID , bi.Text , CONCAT(bi.ID, ' - ', (CASE WHEN bi.ID LIKE 'C%' THEN CONCAT(CAST(c.CourseNum AS CHAR), ' - ', c.CourseName) ELSE CONCAT('Grade', ' ', SUBSTRING(bi.ID, 3, 2)) END), ' - ', CAST(IFNULL(bi.Text, '') AS CHAR)) AS InstanceName FROM " + benchmark_instances_tablename + " bi LEFT JOIN " + courses_tablename + " c ON c.CourseNum = SUBSTRING(bi.ID, 2, 3) WHERE bi.SubjectAreaID = '" + sa + "' AND bi.StandardID = '" + sta + "' AND bi.BenchmarkGroupID = '" + bg + "' AND bi.BenchmarkID = '" + b + "' ORDER BY bi.ID;";
        }
        DataTable benchmark_instances_table = DataAccess.RunSqlQuerywithDataTable(sqlQry);
        lbox_instances.DataValueField = "ID";
        lbox_instances.DataTextField = "InstanceName";
        lbox_instances.DataSource = benchmark_instances_table;
        lbox_instances.DataBind();

        // FindDependents is called here because the delete prompt depends on which instance is
        // selected.
        if (benchmark_instances_table.Rows.Count > 0)
        {
            lbox_instances.SelectedIndex = 0;
            btn_edit.Enabled = true;
            btn_delete.Enabled = true;
            FindDependents();
        }
        else
        {
            btn_edit.Enabled = false;
            btn_delete.Enabled = false;
        }
    }

    /// <summary>
    /// Binds courses with CourseNum as the value and selects the first one. From 2021 the text
    /// shows UserCourseID; before 2021 it shows CourseNum.
    /// </summary>
    protected void LoadCourses()
    {
        String courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        Int16 grade_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string sqlQry = "";
        if (grade_year >= 2021)
        {
            sqlQry = "SELECT CourseNum , CAST(UserCourseID AS SIGNED) AS UserCourseID , CONCAT(UserCourseID, '  -  ', CASE WHEN CourseName IS NULL THEN '' ELSE CourseName END) AS CourseName FROM " + courses_tablename + " ORDER BY UserCourseID;";
        }
        else
        {
            sqlQry = "SELECT CourseNum , CONCAT(CAST(CourseNum AS CHAR), '  -  ', CASE WHEN CourseName IS NULL THEN '' ELSE CourseName END) AS CourseName FROM " + courses_tablename + " ORDER BY CourseNum;";
        }
        DataTable courses_table = DataAccess.RunSqlQuerywithDataTable(sqlQry);
        lbox_course_grade.DataTextField = "CourseName";
        lbox_course_grade.DataValueField = "CourseNum";
        lbox_course_grade.DataSource = courses_table;
        lbox_course_grade.DataBind();
        if (courses_table.Rows.Count > 0)
        {
            lbox_course_grade.SelectedIndex = 0;
        }
        lbox_course_grade.Enabled = true;
    }

    /// <summary>
    /// Binds the district grade list, with grade as both text and value, and selects the first
    /// entry.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable grades_table = NorleTro.Student.LoadGradesDistrict();
        lbox_course_grade.DataTextField = "Grade";
        lbox_course_grade.DataValueField = "Grade";
        lbox_course_grade.DataSource = grades_table;
        lbox_course_grade.DataBind();
        if (grades_table.Rows.Count > 0)
        {
            lbox_course_grade.SelectedIndex = 0;
        }
        lbox_course_grade.Enabled = true;
    }

    /// <summary>
    /// Checks four tables for rows tied to the selected instance and builds the browser-side script
    /// for the delete button from the result.
    /// </summary>
    protected void FindDependents()
    {
        string results_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string dependents = "";
        String sa = ddl_subject_area.SelectedValue;
        sa = Common_thread_safe.StringCleaner(sa);
        String sta = ddl_standard.SelectedValue;
        sta = Common_thread_safe.StringCleaner(sta);
        String b = ddl_benchmark.SelectedValue;
        b = Common_thread_safe.StringCleaner(b);
        String t = Common_thread_safe.StringCleaner(lbox_instances.SelectedValue);

        // Unlike delete(), these lookups do not filter on BenchmarkGroupID.
        if (DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID FROM " + results_tablename + " WHERE SubjectAreaID = '" + sa + "' AND StandardID = '" + sta + "' AND BenchmarkID = '" + b + "' AND BenchmarkInstanceID = '" + t + "';").Rows.Count > 0)
        {
            dependents = dependents + "Benchmark Results,";
        }

        String results_calc_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        if (DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID FROM " + results_calc_tablename + " WHERE SubjectAreaID = '" + sa + "' AND StandardID = '" + sta + "' AND BenchmarkID = '" + b + "' AND BenchmarkInstanceID = '" + t + "';").Rows.Count > 0)
        {
            dependents = dependents + "Benchmark Calculated Results,";
        }

        String gradebook_assignments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        if (DataAccess.RunSqlQuerywithDataTable("SELECT AssignmentID FROM " + gradebook_assignments_tablename + " WHERE SubjectAreaID = '" + sa + "' AND StandardID = '" + sta + "' AND BenchmarkID = '" + b + "' AND InstanceID = '" + t + "';").Rows.Count > 0)
        {
            dependents = dependents + "Gradebook Assignments,";
        }

        String gb_bench_results_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        if (DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID FROM " + gb_bench_results_tablename + " WHERE SubjectAreaID = '" + sa + "' AND StandardID = '" + sta + "' AND BenchmarkID = '" + b + "' AND BenchmarkInstanceID = '" + t + "';").Rows.Count > 0)
        {
            dependents = dependents + "Gradebook Benchmark Results,";
        }
        // Removes the trailing comma, for example "Benchmark Results,Gradebook Assignments,"
        // becomes "Benchmark Results,Gradebook Assignments".
        if (dependents != "")
        {
            dependents = dependents.Remove(dependents.Length - 1, 1);
        }
        if (dependents != "")
        {
            // Only UserID -1 or administrators may delete through dependents, after confirming;
            // the dependents are then removed by delete().
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1)
            {
                btn_delete.OnClientClick = "return confirm('There are dependent Standard and Benchmark records associated with this Benchmark Instance (" + dependents + ").  They will be deleted as well.  Do you wish to continue?');";
            }
            else
            {
                // Other users get an alert, and "return false" cancels the postback, so delete()
                // never runs.
                btn_delete.OnClientClick = "alert('There are dependent Standard and Benchmark records associated with this Benchmark Instance (" + dependents + "). You must remove the dependents first.'); return false;";
            }
        }
        else
        {
            btn_delete.OnClientClick = "return confirm('This Benchmark Instance will be permanently deleted.  Do you wish to continue?');";
        }
    }

    /// <summary>
    /// Re-enables the buttons and recomputes the delete prompt for the newly selected instance.
    /// </summary>
    protected void lbox_instances_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        pnl_edit.Visible = false;
        btn_add.Enabled = true;
        btn_edit.Enabled = true;
        btn_delete.Enabled = true;
        FindDependents();
    }
}
