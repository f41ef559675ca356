/*
 * Builds a benchmark results report. A chain of filter lists (subject area, standards, benchmark
 * groups, benchmarks, instances) is filled from the database, and each list's query reads the
 * selections of the lists before it. LoadData turns the selected instances and demographic choices
 * into SQL fragments and runs one UNION query over raw and calculated results. It then maps
 * calculated percentages to result definitions, counts results per instance and per standard, and
 * binds a DataSet of related tables to nested repeaters. Instance grid columns come from
 * GridViewTemplate at bind time, and a row's hidden ID labels feed a Student List link whose
 * handler reruns the query for that one instance in a modal.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using TelmeLio;
using GalmeNia;

public partial class report_benchmark : System.Web.UI.Page
{
    /// <summary>
    /// Built from the server clock when the page object is created, as month/day/year with no zero
    /// padding, so month 3, day 7 gives 3/7/ followed by the year. Page_Load copies it into the
    /// cutoff box only on the first request. After that the box holds whatever the user typed, and
    /// ReformatDateForMySQL converts that text before any query uses it.
    /// </summary>
    string todays_date = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();

    #region Events

    /// <summary>
    /// On the first request this fills every filter list in dependency order, selects all items and
    /// hides the report. On every request it rebuilds the report through LoadData when the report
    /// panel is visible and at least one instance is selected. That rebuild recreates the dynamic
    /// grid columns and the Student List click handlers before postback events run.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Filter lists and dropdowns keep their items across postbacks, so they are filled only
        // here and in the selection-changed handlers.
        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(13);

            // The state code of the first building's license record picks the label wording.
            // GetSqlFilter checks the same code to decide which column the gender choice filters
            // on.
            if (Lic_Specs.GetABuildingSpecsByIndex(0).lic_State == "IA")
                lbl_gender.Text = "Sex:";
            else
                lbl_gender.Text = "Gender:";

            // Only set on the first request, so a cutoff the user typed is not overwritten by
            // later postbacks.
            txt_cutoff_date.Text = todays_date;

            // Both boxes start checked: composite tables are shown, and GetSqlFilter adds no
            // active-member condition.
            cb_include_composite.Checked = true;
            cb_include_inactive_students.Checked = true;

            // Order matters. LoadStandards reads the subject selection, LoadBenchmarks reads the
            // selected standards and groups, and LoadBenchmarkInstances reads all of them plus the
            // selected benchmarks. Each list must therefore be filled and selected before the next
            // one loads. With no subject areas, SelectedValue is empty and the standards,
            // benchmarks and instances lists come back empty.
            LoadSubjectAreas();
            if (ddl_subject_area.Items.Count > 0)
                ddl_subject_area.SelectedIndex = 0;

            LoadStandards();
            for (int i = 0; i < lbox_standard.Items.Count; i++)
                lbox_standard.Items[i].Selected = true;

            LoadBenchmarkGroups();
            // Benchmark groups are not filtered by subject area, so every group is listed and
            // selected here.
            for (int i = 0; i < lbox_benchmark_group.Items.Count; i++)
                lbox_benchmark_group.Items[i].Selected = true;

            // Needs the standards and groups above to be selected already, because its query uses
            // only selected items.
            LoadBenchmarks();
            for (int i = 0; i < lbox_benchmark.Items.Count; i++)
                lbox_benchmark.Items[i].Selected = true;

            // Also enables or disables the OK, print and demographic buttons, depending on whether
            // any instance was found.
            LoadBenchmarkInstances();
            for (int i = 0; i < lbox_bm_instance.Items.Count; i++)
                lbox_bm_instance.Items[i].Selected = true;

            // Runs once, because Items.Add on every request would add a second copy of each item
            // to lists that keep their items across postbacks.
            LoadDemographicFilter();

            // Each Insert puts its item at index 0, so Instance ends up first and is the one
            // selected, with Benchmark second.
            ddl_sort_order.Items.Insert(0, new ListItem("Benchmark", "S"));
            ddl_sort_order.Items.Insert(0, new ListItem("Instance", "I"));
            ddl_sort_order.SelectedIndex = 0;

            ddl_subject_area.Focus();
            // The report starts hidden. This visibility is what Page_Load checks on later
            // postbacks to decide whether to rebuild the report.
            ph_main.Visible = false;
            update_panel_main.Update();
        }

        if (ph_main.Visible == true)
        {
            // True if any instance in the list box is selected; the loop stops at the first one
            // found.
            bool selected = false;
            
            for (int i = 0; i < lbox_bm_instance.Items.Count; i++)
            {
                if (lbox_bm_instance.Items[i].Selected == true)
                {
                    selected = true;
                    break;
                }
            }

            // Skipped when no instance is selected, because GetSqlIDFilter builds its OR list only
            // from selected instances.
            if (selected == true)
                LoadData();
        }
    }

    #endregion

    #region Select Filters

    /// <summary>
    /// Fills the subject dropdown from the SB_SubjectAreas table name given by SqlTableDefinitions,
    /// ordered by ID. Each item shows "ID - Name" and carries the ID as its value. An empty result
    /// leaves the dropdown empty, and the later loaders then see an empty SelectedValue.
    /// </summary>
    protected void LoadSubjectAreas()
    {
        string SQL_SB_SubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");

        DataTable subject_areas = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ID , CONCAT(ID, ' - ', Name) AS Name FROM " + SQL_SB_SubjectAreas + " ORDER BY ID;");

        ddl_subject_area.DataTextField = "Name";
        ddl_subject_area.DataValueField = "ID";
        ddl_subject_area.DataSource = subject_areas;
        ddl_subject_area.DataBind();
    }

    /// <summary>
    /// Lists every benchmark group as "ID - Name" ordered by ID, with no subject or standard
    /// condition. Rebinding drops earlier selections, and callers then select every item, so a
    /// deselected group is selected again after a reload.
    /// </summary>
    protected void LoadBenchmarkGroups()
    {
        string SQL_SB_BenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");

        DataTable benchmark_groups = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ID , CONCAT(ID, ' - ', Name) AS Name FROM " + SQL_SB_BenchmarkGroups + " ORDER BY ID;");

        lbox_benchmark_group.DataValueField = "ID";
        lbox_benchmark_group.DataTextField = "Name";
        lbox_benchmark_group.DataSource = benchmark_groups;
        lbox_benchmark_group.DataBind();
    }

    /// <summary>
    /// Reloads the standards for the selected subject area and selects every one, so a subject
    /// change resets any earlier standard choices.
    /// </summary>
    protected void LoadStandards()
    {
        string SQL_SB_Standards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        // The cleaned subject value is both the guard below and the literal placed in the WHERE
        // clause.
        string subject_area_id_string_cleaned = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);

        DataTable standards = new DataTable();
        // With no subject the query is skipped and the empty DataTable is bound, which clears the
        // list box.
        if (subject_area_id_string_cleaned != "")
            standards = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , ID , CONCAT(ID, ' - ', Name) AS Name FROM " + SQL_SB_Standards + " WHERE SubjectAreaID = '" + subject_area_id_string_cleaned + "' ORDER BY ID;");

        lbox_standard.DataTextField = "Name";
        lbox_standard.DataValueField = "ID";
        lbox_standard.DataSource = standards;
        lbox_standard.DataBind();

        for (int i = 0; i < lbox_standard.Items.Count; i++)
            lbox_standard.Items[i].Selected = true;
    }

    /// <summary>
    /// Builds quoted, comma-joined ID lists from the selected standards and groups, then queries
    /// benchmarks matching the subject and both lists. For example, standards 1 and 3 selected give
    /// '1','3' once the trailing comma is removed, and that string goes inside IN (...). Selection
    /// is not kept: the list box is rebound, and callers select all of it afterwards.
    /// </summary>
    protected void LoadBenchmarks()
    {
        string SQL_SB_Benchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");

        string subject_area_id_string_cleaned = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);

        string standard_id_unformatted = "";
        string standard_id_list_string_cleaned = "";
        for (int i = 0; i < lbox_standard.Items.Count; i++)
        {
            if (lbox_standard.Items[i].Selected == true)
            {
                standard_id_unformatted = Common_thread_safe.StringCleaner(lbox_standard.Items[i].Value);
                // Each value is wrapped in single quotes and followed by a comma; the comma after
                // the last value is removed below.
                standard_id_list_string_cleaned += "'" + standard_id_unformatted + "',";
            }
        }
        // Trims only when something was added, so an empty selection stays an empty string and the
        // guard below can detect it.
        if (standard_id_list_string_cleaned.Length > 0)
            standard_id_list_string_cleaned = standard_id_list_string_cleaned.Remove(standard_id_list_string_cleaned.Length - 1, 1);
        string benchmark_group_id_unformatted = "";
        string benchmark_group_id_list_string_cleaned = "";
        for (int i = 0; i < lbox_benchmark_group.Items.Count; i++)
        {
            if (lbox_benchmark_group.Items[i].Selected == true)
            {
                benchmark_group_id_unformatted = Common_thread_safe.StringCleaner(lbox_benchmark_group.Items[i].Value);
                benchmark_group_id_list_string_cleaned += "'" + benchmark_group_id_unformatted + "',";
            }
        }
        if (benchmark_group_id_list_string_cleaned.Length > 0)
            benchmark_group_id_list_string_cleaned = benchmark_group_id_list_string_cleaned.Remove(benchmark_group_id_list_string_cleaned.Length - 1, 1);

        // Starts empty so the list box is cleared when the guard skips the query. An IN () with
        // nothing inside would not be valid SQL, which is why all three values must be non-empty.
        DataTable benchmarks = new DataTable();

        if (subject_area_id_string_cleaned != "" && standard_id_list_string_cleaned != "" && benchmark_group_id_list_string_cleaned != "")
            benchmarks = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , BenchmarkGroupID , ID , CONCAT(ID, ' - ', Name) AS Name FROM " + SQL_SB_Benchmarks + " WHERE SubjectAreaID = '" + subject_area_id_string_cleaned + "' AND StandardID IN (" + standard_id_list_string_cleaned + ") AND BenchmarkGroupID IN (" + benchmark_group_id_list_string_cleaned + ") ORDER BY ID;");

        lbox_benchmark.DataTextField = "Name";
        lbox_benchmark.DataValueField = "ID";
        lbox_benchmark.DataSource = benchmarks;
        lbox_benchmark.DataBind();
    }

    /// <summary>
    /// Repeats LoadBenchmarks' list building for standards, groups and benchmarks. It asks
    /// GetBenchmarkInstancesData for matching instances only when the subject and all three lists
    /// are non-empty. Each list box item shows DisplayText and carries MultipleValues, the packed
    /// ID string that GetSqlIDFilter later splits.
    /// </summary>
    protected void LoadBenchmarkInstances()
    {
        string subject_area_id_string_cleaned = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard_id_unformatted = "";
        string standard_id_list_string_cleaned = "";
        for (int i = 0; i < lbox_standard.Items.Count; i++)
        {
            if (lbox_standard.Items[i].Selected == true)
            {
                standard_id_unformatted = Common_thread_safe.StringCleaner(lbox_standard.Items[i].Value);
                standard_id_list_string_cleaned += "'" + standard_id_unformatted + "',";
            }
        }
        if (standard_id_list_string_cleaned.Length > 0)
            standard_id_list_string_cleaned = standard_id_list_string_cleaned.Remove(standard_id_list_string_cleaned.Length - 1, 1);
        string benchmark_group_id_unformatted = "";
        string benchmark_group_id_list_string_cleaned = "";
        for (int i = 0; i < lbox_benchmark_group.Items.Count; i++)
        {
            if (lbox_benchmark_group.Items[i].Selected == true)
            {
                benchmark_group_id_unformatted = Common_thread_safe.StringCleaner(lbox_benchmark_group.Items[i].Value);
                benchmark_group_id_list_string_cleaned += "'" + benchmark_group_id_unformatted + "',";
            }
        }
        if (benchmark_group_id_list_string_cleaned.Length > 0)
            benchmark_group_id_list_string_cleaned = benchmark_group_id_list_string_cleaned.Remove(benchmark_group_id_list_string_cleaned.Length - 1, 1);
        string benchmark_id_unformatted = "";
        string benchmark_id_list_string_cleaned = "";
        for (int i = 0; i < lbox_benchmark.Items.Count; i++)
        {
            if (lbox_benchmark.Items[i].Selected == true)
            {
                benchmark_id_unformatted = Common_thread_safe.StringCleaner(lbox_benchmark.Items[i].Value);
                benchmark_id_list_string_cleaned += "'" + benchmark_id_unformatted + "',";
            }
        }
        if (benchmark_id_list_string_cleaned.Length > 0)
            benchmark_id_list_string_cleaned = benchmark_id_list_string_cleaned.Remove(benchmark_id_list_string_cleaned.Length - 1, 1);

        DataTable benchmark_instances = new DataTable();
        // All four values must be non-empty because GetBenchmarkInstancesData puts each list
        // straight into an IN clause.
        if (subject_area_id_string_cleaned != "" && standard_id_list_string_cleaned != "" && benchmark_group_id_list_string_cleaned != "" && benchmark_id_list_string_cleaned != "")
            benchmark_instances = GetBenchmarkInstancesData(subject_area_id_string_cleaned, standard_id_list_string_cleaned, benchmark_group_id_list_string_cleaned, benchmark_id_list_string_cleaned);

        lbox_bm_instance.DataTextField = "DisplayText";
        // MultipleValues packs StandardID@BenchmarkGroupID$BenchmarkID*InstanceID. GetSqlIDFilter
        // and lb_student_list_OnClick split on these separators.
        lbox_bm_instance.DataValueField = "MultipleValues";
        lbox_bm_instance.DataSource = benchmark_instances;
        lbox_bm_instance.DataBind();
        
        // With no instances listed, the OK, print and demographic buttons are disabled, so those
        // actions cannot be started for an empty list.
        if (lbox_bm_instance.Items.Count > 0)
        {
            btn_ok.Enabled = true;
            btn_print.Enabled = true;
            btn_demographic_filter.Enabled = true;
        }
        else
        {
            btn_ok.Enabled = false;
            btn_print.Enabled = false;
            btn_demographic_filter.Enabled = false;
        }
    }

    /// <summary>
    /// Runs one query over the instances table left-joined to courses and returns the display and
    /// packed-value columns plus the raw IDs. The session's schoolSpecsYear decides how the course
    /// number is cut from the instance ID and how course instances are displayed. The list
    /// arguments must already be quoted, comma-joined and non-empty, as LoadBenchmarkInstances
    /// builds them. Rows are ordered by group, benchmark, then instance ID.
    /// </summary>
    protected DataTable GetBenchmarkInstancesData(string subject_area_id_string_cleaned, string standard_id_list_string_cleaned, string benchmark_group_id_list_string_cleaned, string benchmark_id_list_string_cleaned)
    {
        string SQL_SB_BenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string SQL_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        // Convert.ToInt16 of a missing session value gives 0, which takes the pre-2021 branches
        // below.
        Int16 my_school_specs_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // CourseName is returned only for instance IDs whose first character is C. Other instances
        // still join to courses by the same substring but get NULL here.
        string q1 = "SELECT b.SubjectAreaID , b.StandardID , b.BenchmarkGroupID , b.BenchmarkID , b.ID AS BenchmarkInstanceID , b.Text , (CASE WHEN SUBSTRING(b.ID, 1, 1) = 'C' THEN c.CourseName ELSE NULL END) AS CourseName , b.TestID ";
        // From 2021 on, a C instance displays as C plus the course's UserCourseID left-padded with
        // zeros to 11 characters, so 42 becomes C00000000042. Each part is wrapped in IFNULL
        // because MySQL CONCAT returns NULL if any argument is NULL, which would blank the whole
        // display text.
        if (my_school_specs_year >= 2021)
            q1 = q1 + ", CONCAT(IFNULL(b.BenchmarkGroupID,''),' - ', IFNULL(b.BenchmarkID, ''), ' - ', (CASE WHEN SUBSTRING(b.ID, 1, 1) = 'C' THEN IFNULL(CONCAT('C', LPAD(c.UserCourseID, 11, 0)), '') ELSE b.ID END), ' - ', IFNULL(b.Text, ''), ' - ', IFNULL(c.CourseName, '')) AS DisplayText ";
        else
            q1 = q1 + ", CONCAT(IFNULL(b.BenchmarkGroupID,''),' - ', IFNULL(b.BenchmarkID, ''), ' - ', IFNULL(b.ID, ''), ' - ', IFNULL(b.Text, ''), ' - ', IFNULL(c.CourseName, '')) AS DisplayText ";

        // The separators here must match the parsers in GetSqlIDFilter and
        // lb_student_list_OnClick.
        string q2 = ", CONCAT(b.StandardID, '@', b.BenchmarkGroupID, '$', b.BenchmarkID, '*', b.ID) AS MultipleValues FROM ";

        string q3 = SQL_SB_BenchmarkInstances + " b LEFT JOIN " + SQL_Courses + " c ";
        // SQL SUBSTRING counts from 1, so this skips the leading character and takes four
        // characters from 2021 on, three before. For an ID starting C1234 the course number
        // matched is 1234 or 123.
        if(my_school_specs_year >= 2021)
            q3 = q3 + "ON c.CourseNum = SUBSTRING(b.ID, 2, 4) ";
        else
            q3 = q3 + "ON c.CourseNum = SUBSTRING(b.ID, 2, 3) ";
        // Subject, standard, group and benchmark must all match, and the order puts instances of
        // the same benchmark next to each other in the list box.
        string q4 = "WHERE b.SubjectAreaID = '" + subject_area_id_string_cleaned + "' AND b.StandardID IN (" + standard_id_list_string_cleaned + ") AND b.BenchmarkGroupID IN (" + benchmark_group_id_list_string_cleaned + ") AND b.BenchmarkID IN (" + benchmark_id_list_string_cleaned + ") ORDER BY b.BenchmarkGroupID, b.BenchmarkID, b.ID;";

        string q = q1 + q2 + q3 + q4;

        DataTable benchmark_instances = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q);
        return benchmark_instances;
    }

    /// <summary>
    /// Adds the five demographic dropdowns' items with All first. GetSqlFilter and LoadData switch
    /// on these values, and rpt_standards_ItemDataBound treats any SelectedIndex above 0 as an
    /// active filter, so All must stay at index 0. The All value is N in every list except migrant,
    /// where it is "0".
    /// </summary>
    protected void LoadDemographicFilter()
    {
        ddl_gender.Items.Add(new ListItem("All", "N"));
        ddl_gender.Items.Add(new ListItem("FEMALE", "F"));
        ddl_gender.Items.Add(new ListItem("MALE", "M"));

        // The migrant All value "0" matches no case in GetSqlFilter's or LoadData's migrant
        // switch, so it adds no condition and no filter row.
        ddl_migrant.Items.Add(new ListItem("All", "0"));
        ddl_migrant.Items.Add(new ListItem("Migrant", "1"));
        ddl_migrant.Items.Add(new ListItem("Non - Migrant", "2"));

        ddl_special_ed.Items.Add(new ListItem("All", "N"));
        ddl_special_ed.Items.Add(new ListItem("Special Education", "1"));
        ddl_special_ed.Items.Add(new ListItem("Non - Special Education", "0"));

        ddl_lunch_status.Items.Add(new ListItem("All", "N"));
        ddl_lunch_status.Items.Add(new ListItem("Free / Reduced", "FR"));
        ddl_lunch_status.Items.Add(new ListItem("Full Pay", "P"));
        
        ddl_ell.Items.Add(new ListItem("All", "N"));
        ddl_ell.Items.Add(new ListItem("ELL", "1"));
        ddl_ell.Items.Add(new ListItem("Non - ELL", "0"));
    }
    #endregion

    #region Data Filtering Events

    /// <summary>
    /// Refills the whole chain for the new subject with everything selected, then hides the report
    /// so results for the previous subject stop showing until OK is pressed again. Hiding ph_main
    /// also stops Page_Load from rebuilding the report on the next postback.
    /// </summary>
    protected void ddl_subject_area_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        LoadStandards();
        for (int i = 0; i < lbox_standard.Items.Count; i++)
            lbox_standard.Items[i].Selected = true;

        LoadBenchmarkGroups();
        for (int i = 0; i < lbox_benchmark_group.Items.Count; i++)
            lbox_benchmark_group.Items[i].Selected = true;

        LoadBenchmarks();
        for (int i = 0; i < lbox_benchmark.Items.Count; i++)
            lbox_benchmark.Items[i].Selected = true;

        LoadBenchmarkInstances();
        for (int i = 0; i < lbox_bm_instance.Items.Count; i++)
            lbox_bm_instance.Items[i].Selected = true;

        ddl_subject_area.Focus();
        ph_main.Visible = false;
        // Only this update panel is refreshed here, while Page_Load's first-request path refreshes
        // update_panel_main.
        update_panel_benchmarks_report.Update();
    }

    /// <summary>
    /// Only the instances depend on the benchmark selection, so just the instance list is reloaded
    /// and fully selected. Standards and groups keep the user's choices.
    /// </summary>
    protected void lbox_benchmark_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadBenchmarkInstances();
        for (int i = 0; i < lbox_bm_instance.Items.Count; i++)
            lbox_bm_instance.Items[i].Selected = true;
    }

    /// <summary>
    /// A standard change alters which benchmarks and instances exist. Both are reloaded and fully
    /// selected, while the standards and groups keep their current selection.
    /// </summary>
    protected void lbox_standard_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadBenchmarks();
        for (int i = 0; i < lbox_benchmark.Items.Count; i++)
            lbox_benchmark.Items[i].Selected = true;

        LoadBenchmarkInstances();
        for (int i = 0; i < lbox_bm_instance.Items.Count; i++)
            lbox_bm_instance.Items[i].Selected = true;
    }

    /// <summary>
    /// Same cascade as a standard change: groups narrow the benchmarks, and the benchmarks narrow
    /// the instances.
    /// </summary>
    protected void lbox_benchmark_group_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadBenchmarks();
        for (int i = 0; i < lbox_benchmark.Items.Count; i++)
            lbox_benchmark.Items[i].Selected = true;

        LoadBenchmarkInstances();
        for (int i = 0; i < lbox_bm_instance.Items.Count; i++)
            lbox_bm_instance.Items[i].Selected = true;
    }

    /// <summary>
    /// Collects the same cutoff date, subject and SQL fragments LoadData uses and runs
    /// GetResultData with them.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // The date text is reformatted here and cleaned inside GetResultData before it goes into
        // both br.Date comparisons.
        string cutoff_date = Common_thread_safe.ReformatDateForMySQL(txt_cutoff_date.Text);
        string subject_area_id = ddl_subject_area.SelectedValue;
        string SQL_ID_filter = GetSqlIDFilter();
        string SQL_filter = GetSqlFilter();

        GetResultData(cutoff_date, subject_area_id, SQL_ID_filter, SQL_filter);
    }

    /// <summary>
    /// Only opens the demographic modal. The dropdowns inside it keep their values and are read the
    /// next time the report is built.
    /// </summary>
    protected void btn_demographic(object sender, EventArgs e)
    {
        mpe_demographic.Show();
    }

    /// <summary>
    /// Only opens the student list modal; lb_student_list_OnClick is what fills it.
    /// </summary>
    protected void btn_print_student_list_Click(object sender, EventArgs e)
    {
        mpe_student_list.Show();
    }
    /// <summary>
    /// LoadData makes ph_main visible, so from now on Page_Load also rebuilds the report on each
    /// postback while an instance is selected.
    /// </summary>
    protected void btn_ok_Click(object sender, EventArgs e)
    {
        LoadData();
        update_panel_benchmarks_report.Update();
    }

    /// <summary>
    /// Returns one row per result for the filtered instances. It joins instances to raw results
    /// and, through UNION, to calculated results, both limited to dates on or before the cutoff.
    /// Raw rows carry their ResultID as text and a fixed ResultPercent of 100. Calculated rows
    /// carry ResultID CALCULATED and their stored percent, which LoadData and
    /// lb_student_list_OnClick map to a result definition. SQL_ID_filter and SQL_filter must each
    /// be empty or start with AND.
    /// </summary>
    protected DataTable GetResultData(string cutoff_date, string subject_area_id, string SQL_ID_filter, string SQL_filter)
    {
        string SQL_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string SQL_SB_Standards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string SQL_SB_SubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string SQL_SB_BenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string SQL_StudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string SQL_SB_Benchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string SQL_SB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string SQL_SB_BenchmarkResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string SQL_SB_BenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        // Used as written, not passed through SqlTableDefinitions like the other table names here.
        string SQL_StuContactRefOther = "StuContactRefOther";
        // Cleaned once here and then used in both halves of the UNION.
        cutoff_date = Common_thread_safe.StringCleaner(cutoff_date);
        string SQL_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        // The year decides the course-number substring and the Instance display in both halves,
        // exactly as in GetBenchmarkInstancesData.
        Int16 my_school_specs_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Both halves of the UNION must list the same number of columns in the same order, so a
        // column added here needs a matching one in q5. UNION also drops rows that are identical
        // in every column.
        string q1 = "SELECT c.CourseName , bi.SubjectAreaID , CONCAT(bi.SubjectAreaID, ' - ', sb.Name) AS SubjectAreaName , bi.BenchmarkGroupID , CONCAT(bi.BenchmarkGroupID, ' - ', bg.Name) AS BenchmarkGroupName , bi.StandardID , s.Name AS StandardName , bi.BenchmarkID , b.Name AS BenchmarkName , bi.ID AS BenchmarkInstanceID , DATE_FORMAT(br.Date, '%m/%d/%Y') AS ResultDate , CAST(br.ResultID AS CHAR(10)) AS ResultID , 100 AS ResultPercent , br.Teacher , br.StuRefNum , CONCAT(st.LastName, ', ', st.FirstName) AS Student , st.Grade , st.IsMember AS IsActive ";
        // Matches the 2021 display in GetBenchmarkInstancesData, with the course name added in
        // brackets after it.
        if(my_school_specs_year >= 2021)
            q1 = q1 + ", (CASE WHEN bi.ID LIKE 'C%' THEN CONCAT('C', LPAD(c.UserCourseID, 11, 0), ' (', c.CourseName, ')') ELSE CONCAT(bi.ID, ' (', c.CourseName, ')') END) AS Instance ";
        else
            q1 = q1 + ", CONCAT(bi.ID, ' (', c.CourseName, ')') AS Instance ";
        // Empty placeholder that becomes the instance grid's link column;
        // gv_benchmark_instances_OnRowDataBound sets its text.
        string q2 = ", '' AS StudentList ";

        // The cutoff sits inside the LEFT JOIN condition, but the inner joins below use
        // br.StuRefNum. Instances with no qualifying result therefore drop out, as do students
        // with no StudentLunch or StuContactRefOther row.
        string q3 = "FROM " + SQL_SB_BenchmarkInstances + " bi LEFT JOIN " + SQL_SB_BenchmarkResults + " br ON br.BenchmarkInstanceID = bi.ID AND br.StandardID = bi.StandardID AND bi.BenchmarkID = br.BenchmarkID AND br.SubjectAreaID = bi.SubjectAreaID AND br.Date <= '" + cutoff_date + "' JOIN " + SQL_SB_Benchmarks + " b ON bi.BenchmarkID = b.ID AND bi.StandardID = b.StandardID AND bi.SubjectAreaID = b.SubjectAreaID JOIN " + SQL_SB_Standards + " s ON bi.StandardID = s.ID AND bi.SubjectAreaID = s.SubjectAreaID JOIN " + SQL_SB_BenchmarkGroups + " bg ON bi.BenchmarkGroupID = bg.ID JOIN " + SQL_SB_SubjectAreas + " sb ON bi.SubjectAreaID = sb.ID JOIN " + SQL_Courses + " c ";
        if (my_school_specs_year >= 2021)
            q3 = q3 + "ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) ";
        else
            q3 = q3 + "ON c.CourseNum = SUBSTRING(bi.ID, 2, 3) ";
        // sl and scro are joined so that GetSqlFilter's lunch, birth sex and migrant conditions
        // have tables to refer to.
        q3 = q3 + "JOIN " + SQL_StudentLunch + " sl ON br.StuRefNum = sl.StuRefNum JOIN " + SQL_Students + " st ON br.StuRefNum = st.StuRefNum JOIN " + SQL_StuContactRefOther + " scro ON scro.StuRefNum = st.StuRefNum ";
        // The subject condition comes first. The ID filter then narrows to the selected instances
        // and the demographic filter to matching students, and the q8 half repeats the same
        // conditions.
        string q4 = "WHERE bi.SubjectAreaID = '" + Common_thread_safe.StringCleaner(subject_area_id) + "' " + SQL_ID_filter + SQL_filter;

        // Same columns as q1, but ResultID becomes the literal CALCULATED and ResultPercent comes
        // from the calculated results table.
        string q5 = "UNION SELECT c.CourseName , bi.SubjectAreaID , CONCAT(bi.SubjectAreaID, ' - ', sb.Name) AS SubjectAreaName , bi.BenchmarkGroupID , CONCAT(bi.BenchmarkGroupID, ' - ', bg.Name) AS BenchmarkGroupName , bi.StandardID , s.Name AS StandardName , bi.BenchmarkID , b.Name AS BenchmarkName , bi.ID AS BenchmarkInstanceID , DATE_FORMAT(br.Date, '%m/%d/%Y') AS ResultDate , 'CALCULATED' AS ResultID , ResultPercent , br.Teacher , br.StuRefNum , CONCAT(st.LastName, ', ', st.FirstName) AS Student , st.Grade , st.IsMember AS IsActive ";
        if (my_school_specs_year >= 2021)
            q5 = q5 + ", (CASE WHEN bi.ID LIKE 'C%' THEN CONCAT('C', LPAD(c.UserCourseID, 11, 0), ' (', c.CourseName, ')') ELSE CONCAT(bi.ID, ' (', c.CourseName, ')') END) AS Instance ";
        else
            q5 = q5 + ", CONCAT(bi.ID, ' (', c.CourseName, ')') AS Instance ";
        string q6 = ", '' AS StudentList ";

        // Same joins as q3, against the calculated results table; its BenchmarkID, StandardID and
        // SubjectAreaID conditions mirror the raw half.
        string q7 = "FROM " + SQL_SB_BenchmarkInstances + " bi LEFT JOIN " + SQL_SB_BenchmarkResultsCalculated + " br ON br.BenchmarkInstanceID = bi.ID AND br.BenchmarkID = bi.BenchmarkID AND br.StandardID = bi.StandardID AND br.SubjectAreaID = bi.SubjectAreaID AND br.Date <= '" + cutoff_date + "' JOIN " + SQL_SB_Benchmarks + " b ON bi.BenchmarkID = b.ID AND bi.StandardID = b.StandardID AND bi.SubjectAreaID = b.SubjectAreaID JOIN " + SQL_SB_Standards + " s ON bi.StandardID = s.ID AND bi.SubjectAreaID = s.SubjectAreaID JOIN " + SQL_SB_BenchmarkGroups + " bg ON bi.BenchmarkGroupID = bg.ID JOIN " + SQL_SB_SubjectAreas + " sb ON bi.SubjectAreaID = sb.ID JOIN " + SQL_Courses + " c ";
        if (my_school_specs_year >= 2021)
            q7 = q7 + "ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) ";
        else
            q7 = q7 + "ON c.CourseNum = SUBSTRING(bi.ID, 2, 3) ";
        q7 = q7 + "JOIN " + SQL_StudentLunch + " sl ON br.StuRefNum = sl.StuRefNum JOIN " + SQL_Students + " st ON br.StuRefNum = st.StuRefNum JOIN " + SQL_StuContactRefOther + " scro ON scro.StuRefNum = st.StuRefNum ";
        string q8 = "WHERE bi.SubjectAreaID = '" + Common_thread_safe.StringCleaner(subject_area_id) + "' " + SQL_ID_filter + SQL_filter;

        // ORDER BY applies to the combined rows of both halves and uses the UNION's output column
        // names.
        string q9 = "ORDER BY SubjectAreaID, StandardID, BenchmarkGroupID;";

        string q = q1 + q2 + q3 + q4 + q5 + q6 + q7 + q8 + q9;

        DataTable results = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q);
        return results;
    }

    /// <summary>
    /// Turns every selected instance into one bracketed AND group of its four IDs and ORs the
    /// groups together inside AND ( ... ), so only the exact combinations chosen are matched. For
    /// the packed value S1@G2$B3*C0123 the group is (bi.StandardID = 'S1' AND bi.BenchmarkGroupID =
    /// 'G2' AND bi.BenchmarkID = 'B3' AND bi.ID = 'C0123').
    /// </summary>
    protected string GetSqlIDFilter()
    {
        string standard_id_unformatted = "";
        string standard_id_list_cleaned = "";
        string benchmark_group_id_unformatted = "";
        string benchmark_group_id_list_cleaned = "";
        string benchmark_id_unformatted = "";
        string benchmark_id_list_cleaned = "";
        string benchmark_instance_id_unformatted = "";
        string benchmark_instance_id_list_cleaned = "";
        int first_sperator_index = 0;
        int second_sperator_index = 0;
        int third_sperator_index = 0;
        // Opens the bracket that holds all the OR groups; it is closed after the loop.
        string SQL_ID_filter = "AND (";
        for (int i = 0; i < lbox_bm_instance.Items.Count; i++)
        {
            if (lbox_bm_instance.Items[i].Selected == true)
            {
                string id = lbox_bm_instance.Items[i].Value;
                int id_length = id.Length;
                // For S1@G2$B3*C0123, with length 14, @ is at 2, $ at 5 and * at 8. That gives S1
                // from 0 for 2, G2 from 3 for 2, B3 from 6 for 2, and C0123 from 9 for 5. IndexOf
                // finds the first occurrence of each character, so the standard, group and
                // benchmark IDs must not contain @, $ or *. The instance ID takes the rest of the
                // string.
                first_sperator_index = id.IndexOf("@");
                int second_actual_index = first_sperator_index + 1;
                second_sperator_index = id.IndexOf("$");
                int third_actual_index = second_sperator_index + 1;
                third_sperator_index = id.IndexOf("*");
                int fourth_actual_index = third_sperator_index + 1;

                standard_id_unformatted = id.Substring(0, first_sperator_index);
                benchmark_group_id_unformatted = id.Substring(second_actual_index, second_sperator_index - second_actual_index);
                benchmark_id_unformatted = id.Substring(third_actual_index, third_sperator_index - third_actual_index);
                benchmark_instance_id_unformatted = id.Substring(fourth_actual_index, id_length - fourth_actual_index);

                standard_id_list_cleaned = Common_thread_safe.StringCleaner(standard_id_unformatted);
                benchmark_group_id_list_cleaned = Common_thread_safe.StringCleaner(benchmark_group_id_unformatted);
                benchmark_id_list_cleaned = Common_thread_safe.StringCleaner(benchmark_id_unformatted);
                benchmark_instance_id_list_cleaned = Common_thread_safe.StringCleaner(benchmark_instance_id_unformatted);

                // Each group ends with " OR " so the next one can follow; the last one is trimmed
                // below.
                SQL_ID_filter = SQL_ID_filter + "(bi.StandardID = '" + standard_id_list_cleaned + "' AND bi.BenchmarkGroupID = '" + benchmark_group_id_list_cleaned + "' AND bi.BenchmarkID = '" + benchmark_id_list_cleaned + "' AND bi.ID = '" + benchmark_instance_id_list_cleaned + "') OR ";
            }
        }
        // Removes the final "OR " the loop left, keeping the space before it, and the next line
        // closes the bracket opened at AND (.
        if (SQL_ID_filter.Length > 0)
            SQL_ID_filter = SQL_ID_filter.Remove(SQL_ID_filter.Length - 3, 3);
        SQL_ID_filter = SQL_ID_filter + ") ";

        return SQL_ID_filter;
    }

    /// <summary>
    /// Builds the demographic part of the WHERE clause from the inactive-students box and the
    /// dropdowns. Each condition starts with AND and ends with a space, so they chain after the
    /// subject and ID filters. All choices add nothing, so with every dropdown at All and inactive
    /// students included the result is empty. Conditions refer to the st, sl and scro aliases
    /// joined in GetResultData.
    /// </summary>
    protected string GetSqlFilter()
    {
        // Same state check as Page_Load's label choice, so the label and the filtered column stay
        // in step.
        string state_id = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        string SQL_filter = "";

        // An unchecked box limits rows to IsMember 1. A checked box adds no condition, so both
        // members and non-members appear.
        if(!cb_include_inactive_students.Checked)
            SQL_filter = SQL_filter + "AND st.IsMember = 1 ";
        
        //Gender - Sex in Iowa
        string gender = Common_thread_safe.StringCleaner(ddl_gender.SelectedValue);
        // The else belongs to the inner if. For state IA the choice filters scro.BirthSex, and
        // elsewhere st.Gender; All (N) adds nothing.
        if (gender != "N")
            if (state_id == "IA")
                SQL_filter = SQL_filter + "AND scro.BirthSex = '" + gender + "' ";
            else
                SQL_filter = SQL_filter + "AND st.Gender = '" + gender + "' ";

        //Lunch Status
        string lunch_status = ddl_lunch_status.SelectedValue;
        // The selected value is not cleaned here because only the fixed cases below add text, and
        // each adds its own literal.
        switch (lunch_status)
        {
            case "FR":
                SQL_filter = SQL_filter + "AND (sl.LunchStatus = 'F' OR sl.LunchStatus = 'R') ";
                break;
            case "P":
                // Full pay also matches lunch rows whose status is NULL.
                SQL_filter = SQL_filter + "AND (sl.LunchStatus IS NULL OR sl.LunchStatus = 'P') ";
                break;
            case "N":
                break;
        }

        //Special Ed
        string special_ed = ddl_special_ed.SelectedValue;
        // Special education is matched against 0 or 1 exactly.
        switch (special_ed)
        {
            case "0":
                SQL_filter = SQL_filter + "AND st.IsSpecialEducation = 0 ";
                break;
            case "1":
                SQL_filter = SQL_filter + "AND st.IsSpecialEducation = 1 ";
                break;
            case "N":
                break;
        }

        //Lep Program
        string lep_program = ddl_ell.SelectedValue;
        switch (lep_program)
        {
            case "0":
                SQL_filter = SQL_filter + "AND st.LepProgram = 0 ";
                break;
            case "1":
                // ELL matches any non-zero LepProgram value, not only 1.
                SQL_filter = SQL_filter + "AND st.LepProgram <> 0 ";
                break;
            case "N":
                break;
        }

        //Migrant
        string migrant = ddl_migrant.SelectedValue;
        // The All item's value is "0", which no case here matches, so it adds no condition, just
        // as N would.
        switch (migrant)
        {
            case "1":
                SQL_filter = SQL_filter + "AND scro.Migrant <> 0 ";
                break;
            case "2":
                SQL_filter = SQL_filter + "AND scro.Migrant = 0 ";
                break;
            case "N":
                break;
        }

        return SQL_filter;
    }
    #endregion

    /// <summary>
    /// Builds the whole report. It runs GetResultData with the current filters, maps calculated
    /// results to result definitions, counts each definition per instance and per standard, and
    /// binds a DataSet of related tables to rpt_subject_areas. The results-query choice B or MR
    /// keeps one row per student in each instance; any other value counts every result row.
    /// Everything is rebuilt from the database and the controls on each call.
    /// </summary>
    protected void LoadData()
    {
        // Set first so that even an empty result leaves the report visible, and Page_Load rebuilds
        // it on later postbacks.
        ph_main.Visible = true;

        string SQL_SB_ResultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");

        // Same preparation as btn_export_Click: reformatted date, raw subject value, ID filter and
        // demographic filter.
        string cutoff_date = Common_thread_safe.ReformatDateForMySQL(txt_cutoff_date.Text);
        string subject_area_id = ddl_subject_area.SelectedValue;

        string SQL_ID_filter = GetSqlIDFilter();

        string SQL_filter = GetSqlFilter();

        #region Demographic Filter Table
        // Holds only the demographic choices that are not All, each with a blank StandardID. These
        // rows are copied once per standard further down, so the Demographic relation can match
        // them to each standard.
        DataTable demographic_filter = new DataTable();
        DataColumn demographic_filter_column_subject_area = new DataColumn("SubjectAreaID");
        demographic_filter_column_subject_area.DataType = System.Type.GetType("System.String");
        demographic_filter.Columns.Add(demographic_filter_column_subject_area);
        DataColumn demographic_filter_column_standard_id = new DataColumn("StandardID");
        demographic_filter_column_standard_id.DataType = System.Type.GetType("System.String");
        demographic_filter.Columns.Add(demographic_filter_column_standard_id);
        DataColumn demographic_filter_column_key = new DataColumn("Filter");
        demographic_filter_column_key.DataType = System.Type.GetType("System.String");
        demographic_filter.Columns.Add(demographic_filter_column_key);
        DataColumn demographic_filter_column_value = new DataColumn("FilterValue");
        demographic_filter_column_value.DataType = System.Type.GetType("System.String");
        demographic_filter.Columns.Add(demographic_filter_column_value);

        // The row records the selected item's text, such as FEMALE, for display in the report.
        if (ddl_gender.SelectedValue != "N")
        {
            DataRow row = demographic_filter.NewRow();
            row["SubjectAreaID"] = subject_area_id;
            row["StandardID"] = "";
            row["Filter"] = "Gender";
            row["FilterValue"] = ddl_gender.SelectedItem.Text;
            demographic_filter.Rows.Add(row);
        }
        // FR and P add the same kind of row; the item text records which one was chosen.
        switch (ddl_lunch_status.SelectedValue)
        {
            case "FR":
                {
                    DataRow row = demographic_filter.NewRow();
                    row["SubjectAreaID"] = subject_area_id;
                    row["StandardID"] = "";
                    row["Filter"] = "Lunch Type";
                    row["FilterValue"] = ddl_lunch_status.SelectedItem.Text;
                    demographic_filter.Rows.Add(row);
                }
                break;
            case "P":
                {
                    DataRow row = demographic_filter.NewRow();
                    row["SubjectAreaID"] = subject_area_id;
                    row["StandardID"] = "";
                    row["Filter"] = "Lunch Type";
                    row["FilterValue"] = ddl_lunch_status.SelectedItem.Text;
                    demographic_filter.Rows.Add(row);
                }
                break;
            case "N":
                break;
        }
        switch (ddl_special_ed.SelectedValue)
        {
            case "0":
                {
                    DataRow row = demographic_filter.NewRow();
                    row["SubjectAreaID"] = subject_area_id;
                    row["StandardID"] = "";
                    row["Filter"] = "Special Education";
                    row["FilterValue"] = ddl_special_ed.SelectedItem.Text;
                    demographic_filter.Rows.Add(row);
                }
                break;
            case "1":
                {
                    DataRow row = demographic_filter.NewRow();
                    row["SubjectAreaID"] = subject_area_id;
                    row["StandardID"] = "";
                    row["Filter"] = "Special Education";
                    row["FilterValue"] = ddl_special_ed.SelectedItem.Text;
                    demographic_filter.Rows.Add(row);
                }
                break;
            case "N":
                break;
        }
        switch (ddl_ell.SelectedValue)
        {
            case "0":
                {
                    DataRow row = demographic_filter.NewRow();
                    row["SubjectAreaID"] = subject_area_id;
                    row["StandardID"] = "";
                    row["Filter"] = "Lep/ELL Program";
                    row["FilterValue"] = ddl_ell.SelectedItem.Text;
                    demographic_filter.Rows.Add(row);
                }
                break;
            case "1":
                {
                    DataRow row = demographic_filter.NewRow();
                    row["SubjectAreaID"] = subject_area_id;
                    row["StandardID"] = "";
                    row["Filter"] = "Lep/ELL Program";
                    row["FilterValue"] = ddl_ell.SelectedItem.Text;
                    demographic_filter.Rows.Add(row);
                }
                break;
            case "N":
                break;
        }
        switch (ddl_migrant.SelectedValue)
        {
            case "1":
                {
                    DataRow row = demographic_filter.NewRow();
                    row["SubjectAreaID"] = subject_area_id;
                    row["StandardID"] = "";
                    row["Filter"] = "Migrant";
                    row["FilterValue"] = ddl_migrant.SelectedItem.Text;
                    demographic_filter.Rows.Add(row);
                }
                break;
            case "2":
                {
                    DataRow row = demographic_filter.NewRow();
                    row["SubjectAreaID"] = subject_area_id;
                    row["StandardID"] = "";
                    row["Filter"] = "Migrant";
                    row["FilterValue"] = ddl_migrant.SelectedItem.Text;
                    demographic_filter.Rows.Add(row);
                }
                break;
            case "N":
                break;
        }
        #endregion

        // With B or MR, each instance is reduced below to one result per student; any other value
        // keeps every result row.
        string result_query = rbl_results_query.SelectedValue;

        //This is the record query, filters applied, instances, all of it
        DataTable all_rows = GetResultData(cutoff_date, subject_area_id, SQL_ID_filter, SQL_filter);

        // Each SelectDistinct call is given the column set for one level of the nested report:
        // subject areas, standards with their group, benchmarks, and instances. The standards set
        // includes the group, so a standard used by two groups can appear twice.
        DataTable subject_areas = Common_thread_safe.SelectDistinct(all_rows, new string[]{ "SubjectAreaID", "SubjectAreaName" });
        DataTable SAStandards = Common_thread_safe.SelectDistinct(all_rows, new string[] { "SubjectAreaID", "SubjectAreaName", "StandardID", "StandardName", "BenchmarkGroupID", "BenchmarkGroupName" });
        DataTable benchmarks = Common_thread_safe.SelectDistinct(all_rows, new string[] { "SubjectAreaID", "SubjectAreaName", "BenchmarkGroupID", "BenchmarkGroupName", "StandardID", "StandardName", "BenchmarkID", "BenchmarkName" });
        DataTable instances = Common_thread_safe.SelectDistinct(all_rows, new string[] { "SubjectAreaID", "SubjectAreaName", "BenchmarkGroupID", "BenchmarkGroupName", "StandardID", "StandardName", "BenchmarkID", "BenchmarkName", "BenchmarkInstanceID", "Instance", "StudentList" });
        // composite starts as a copy of the standards table and later gets its own result columns,
        // one row per standard-and-group combination.
        DataTable composite = SAStandards.Copy();

        //Result Definitions - Define Perfect Scores
        DataTable result_definitions = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , ID AS ResultID , Name AS ResultName , Cutoff AS ResultCutoff FROM " + SQL_SB_ResultDefs + " WHERE SubjectAreaID = '" + Common_thread_safe.StringCleaner(subject_area_id) + "' ORDER BY ResultCutoff DESC;");

        //Adding headers for results
        int result_def_headers_count = result_definitions.Rows.Count;
        for (int i = 0; i < result_definitions.Rows.Count; i++)
        {
            string result_id = result_definitions.Rows[i]["ResultID"].ToString();

            // Each definition becomes a string column named after its ResultID and appended after
            // the info columns of both instances and composite. Two DataColumn objects are needed
            // because a column can belong to only one table. The default "0" is replaced by the
            // count loops below.
            DataColumn columns = new DataColumn(result_id);
            columns.DataType = System.Type.GetType("System.String");
            columns.DefaultValue = "0";

            DataColumn columns2 = new DataColumn(result_id);
            columns2.DataType = System.Type.GetType("System.String");
            columns2.DefaultValue = "0";

            instances.Columns.Add(columns);
            composite.Columns.Add(columns2);
        }

        //Transfers calculated Result cutoffs
        for (int i = 0; i < all_rows.Rows.Count; i++)
        {
            //This checks to see if the row has a Calculated Result and updates it to the correct result if needed
            if (all_rows.Rows[i]["ResultID"].ToString() == "CALCULATED")
            {
                //Setting original calculated value
                double raw_percent = 0;
                // The stored percent is rounded to one decimal, divided by 100 in total, and then
                // rounded to a whole number. For example, 87.25 becomes 872.5, rounds to 873, then
                // 87.3 and 8.73, and raw_percent is 9. Negative values are clamped to 0 before the
                // last rounding.
                double real_perantage = Convert.ToDouble(all_rows.Rows[i]["ResultPercent"]);

                real_perantage = real_perantage * 10;
                real_perantage = Math.Round(real_perantage, 0, MidpointRounding.AwayFromZero);
                real_perantage = real_perantage / 10;
                real_perantage = real_perantage / 10;

                if (real_perantage < 0)
                    real_perantage = 0;

                raw_percent = Math.Round(real_perantage, 0, MidpointRounding.AwayFromZero);

                // Cutoffs arrive highest first, so with cutoffs 4, 3, 2 and 1 a raw_percent of 3
                // stops at the definition with cutoff 3. A raw_percent below every cutoff keeps
                // ResultID CALCULATED, so the row counts in its instance's total but in no result
                // column.
                for (int j = 0; j < result_definitions.Rows.Count; j++)
                {
                    string result_def_id = result_definitions.Rows[j]["ResultID"].ToString();
                    double cutoff = Convert.ToDouble(result_definitions.Rows[j]["ResultCutoff"]);

                    if (raw_percent >= cutoff)
                    {
                        all_rows.Rows[i]["ResultID"] = result_def_id;
                        break;    //Assigned to highest Result
                    }
                }
            }
        }

        //Offset for info columns
        int info_columns_offset = instances.Columns.Count - result_def_headers_count;
        // Reused for each instance. instance_calculations collects every instance's counted rows
        // for the composite step.
        DataTable dtInSameBMIGroup = new DataTable();
        DataTable instance_calculations = new DataTable();
        for (int j = 0; j < instances.Rows.Count; j++)
        {
            //Set Instance filter
            string subjectAreaID = instances.Rows[j]["SubjectAreaID"].ToString();
            // For each instance row, its result rows are taken from all_rows and, for B or MR,
            // reduced to one per student. The count strings are then written into its result
            // columns.
            string BenchmarkGroupID = instances.Rows[j]["BenchmarkGroupID"].ToString();
            string StandardID = instances.Rows[j]["StandardID"].ToString();
            string BenchmarkID = instances.Rows[j]["BenchmarkID"].ToString();
            string BenchmarkInstanceID = instances.Rows[j]["BenchmarkInstanceID"].ToString();

            // Values go through CleanDataTableSelectLiterals before being placed between quotes in
            // the DataView filter.
            string subjectAreaIDCleaned = Common_thread_safe.CleanDataTableSelectLiterals(subjectAreaID);
            string groupIDCleaned = Common_thread_safe.CleanDataTableSelectLiterals(BenchmarkGroupID);
            string standardIDCleaned = Common_thread_safe.CleanDataTableSelectLiterals(StandardID);
            string benchmarkIDCleaned = Common_thread_safe.CleanDataTableSelectLiterals(BenchmarkID);
            string benchmarkInstanceIDCleaned = Common_thread_safe.CleanDataTableSelectLiterals(BenchmarkInstanceID);

            string rowFilter = "SubjectAreaID = '" + subjectAreaIDCleaned + "' AND BenchmarkGroupID = '" + groupIDCleaned + "' AND StandardID = '" + standardIDCleaned + "' AND BenchmarkID = '" + benchmarkIDCleaned + "' AND BenchmarkInstanceID = '" + benchmarkInstanceIDCleaned + "'";
            string sortParam = "";
            
            // B sorts each student's rows by ResultPercent first and MR by ResultDate first.
            // StuRefNum leads both sorts, so each student's rows sit together with the preferred
            // row on top.
            if (result_query == "B")
                sortParam = "StuRefNum, ResultPercent DESC, ResultDate DESC";
            if (result_query == "MR")
                sortParam = "StuRefNum, ResultDate DESC, ResultPercent DESC";

            // ToTable writes the rows in the view's sort order, and Select on a table with no
            // primary key returns rows in insertion order. That makes row[0] below the preferred
            // row for each student.
            dtInSameBMIGroup = new System.Data.DataView(all_rows, rowFilter, sortParam, DataViewRowState.CurrentRows).ToTable();

            if(result_query == "B" || result_query == "MR")
            {
                // dtTemp is an empty clone with the same columns; the first row of each student is
                // copied into it.
                DataTable dtTemp = dtInSameBMIGroup.Clone();
                DataTable studs = Common_thread_safe.SelectDistinct(dtInSameBMIGroup, new string[] { "StuRefNum" });
                for(int k=0; k<studs.Rows.Count; k++)
                {
                    long sRefNum = Convert.ToInt64(studs.Rows[k]["StuRefNum"]);
                    DataRow[] row = dtInSameBMIGroup.Select("StuRefNum = " + sRefNum);
                    if (row.Length > 0)
                    {
                        string cName = row[0]["CourseName"].ToString();
                        string subName = row[0]["SubjectAreaName"].ToString();
                        string benchName = row[0]["BenchmarkGroupName"].ToString();
                        string standName = row[0]["StandardName"].ToString();
                        string benchInstName = row[0]["BenchmarkName"].ToString();
                        string inst = row[0]["Instance"].ToString();
                        string rDate = row[0]["ResultDate"].ToString();
                        string rID = row[0]["ResultID"].ToString();
                        double rPercent = Convert.ToDouble(row[0]["ResultPercent"]);
                        string teach = row[0]["Teacher"].ToString();
                        int grade = Convert.ToInt32(row[0]["Grade"]);
                        string stud = row[0]["Student"].ToString();
                        int act = Convert.ToInt32(row[0]["IsActive"]);

                        DataRow r = dtTemp.NewRow();
                        r["CourseName"] = cName;
                        r["SubjectAreaID"] = subjectAreaID;
                        r["BenchmarkGroupID"] = BenchmarkGroupID;
                        r["StandardID"] = StandardID;
                        r["BenchmarkID"] = BenchmarkID;
                        r["BenchmarkInstanceID"] = BenchmarkInstanceID;
                        r["SubjectAreaName"] = subName;
                        r["BenchmarkGroupName"] = benchName;
                        r["StandardName"] = standName;
                        r["BenchmarkName"] = benchInstName;
                        r["Instance"] = inst;
                        r["ResultDate"] = rDate;
                        r["ResultID"] = rID;
                        r["ResultPercent"] = rPercent;
                        r["Teacher"] = teach;
                        r["StuRefNum"] = sRefNum;
                        r["Student"] = stud;
                        r["Grade"] = grade;
                        r["IsActive"] = act;
                        r["StudentList"] = "";
                        dtTemp.Rows.Add(r);
                    }   
                }
                // From here on the instance has one row per student, so TotalStudentCount counts
                // students rather than results.
                dtInSameBMIGroup.Clear();
                dtInSameBMIGroup = dtTemp;
            }
            //Actual Student Count
            int TotalStudentCount = dtInSameBMIGroup.Rows.Count;

            for (int i = 0; i < result_definitions.Rows.Count; i++)
            {
                // Result columns come after the info columns. With 11 info columns and 3
                // definitions, instances has 14 columns and the result columns are 11 to 13.
                int actual_column = info_columns_offset + i;
                string result_def_id = result_definitions.Rows[i]["ResultID"].ToString();
                string result_def_id_cleaned = Common_thread_safe.CleanDataTableSelectLiterals(result_def_id);

                int resultCount = Convert.ToInt32(dtInSameBMIGroup.Compute("COUNT(ResultID)", "ResultID = '" + result_def_id_cleaned + "'"));
                // For example, 2 of 3 gives 66.67 and shows 2/3 67%. Convert.ToInt32 rounds halves
                // to even, so 1 of 8 (12.5) shows 12%. A count of 0 keeps 0/0 0%, which also
                // covers an instance with no rows, where the division is 0 by 0.
                double percentage = (Convert.ToDouble(resultCount) / Convert.ToDouble(TotalStudentCount)) * 100;

                string resultStr = "0/0 0%";
                if (resultCount > 0)
                    resultStr = resultCount.ToString() + "/" + TotalStudentCount.ToString() + " " + Convert.ToInt32(percentage).ToString() + "%";

                instances.Rows[j][actual_column] = resultStr;
            }
            // Merging into an empty table takes the schema from the first table merged.
            // instance_calculations ends up with every instance's counted rows, after any
            // per-student reduction.
            instance_calculations.Merge(dtInSameBMIGroup);
        }
        //end calc Results

        //Offset for info columns
        int info_columns_offset2 = composite.Columns.Count - result_def_headers_count;
        
        //Calculating composite result columns
        for (int i = 0; i < composite.Rows.Count; i++)
        {
            //Set Instance filter
            string subjectAreaID = composite.Rows[i]["SubjectAreaID"].ToString();
            string StandardID = composite.Rows[i]["StandardID"].ToString();

            string subjectAreaIDCleaned = Common_thread_safe.CleanDataTableSelectLiterals(composite.Rows[i]["SubjectAreaID"].ToString());
            string standardIDCleaned = Common_thread_safe.CleanDataTableSelectLiterals(composite.Rows[i]["StandardID"].ToString());

            // Composite rows are matched on subject and standard only. Every instance under the
            // standard counts, and the denominator is the number of those rows across instances. A
            // standard listed under two groups gets two composite rows with the same figures.
            string rowFilter = "SubjectAreaID = '" + subjectAreaIDCleaned + "' AND StandardID = '" + standardIDCleaned + "' ";
            string sortParam = "";
            DataTable dtCompInstanceCalc = new System.Data.DataView(instance_calculations, rowFilter, sortParam, DataViewRowState.CurrentRows).ToTable();

            int instancesCount = dtCompInstanceCalc.Rows.Count;
            for (int k = 0; k < result_definitions.Rows.Count; k++)
            {
                int actual_column = info_columns_offset2 + k;
                string result_def_id = result_definitions.Rows[k]["ResultID"].ToString();
                string result_def_id_cleaned = Common_thread_safe.CleanDataTableSelectLiterals(result_def_id);

                // For example, 5 rows for the standard with 2 at a definition show 2/5 40%; 0
                // matches keep 0/0 0%.
                int resultCount = Convert.ToInt32(dtCompInstanceCalc.Compute("COUNT(ResultID)", "ResultID = '" + result_def_id_cleaned + "'"));
                double percentage = (Convert.ToDouble(resultCount) / Convert.ToDouble(instancesCount)) * 100;

                string resultStr = "0/0 0%";
                if (resultCount > 0)
                    resultStr = resultCount.ToString() + "/" + instancesCount.ToString() + " " + Convert.ToInt32(percentage).ToString() + "%";

                composite.Rows[i][actual_column] = resultStr;
            }
        }


        //Clone to get the correct Structure
        DataTable result_definitions_dup = result_definitions.Clone();
        // demo_filter_dup already has StandardID from the clone. The new StandardID column goes
        // into result_definitions_dup, so both copies can be keyed by subject and standard.
        DataTable demo_filter_dup = demographic_filter.Clone();
        DataColumn demo_filter_column_standard_id = new DataColumn("StandardID");
        demo_filter_column_standard_id.DataType = System.Type.GetType("System.String");
        result_definitions_dup.Columns.Add(demo_filter_column_standard_id);

        //Adding some duplicates that we can bind to
        for (int i = 0; i < SAStandards.Rows.Count; i++)
        {
            //Copy Result Definitions for each standard to bind to
            string standardID = SAStandards.Rows[i]["StandardID"].ToString();
            // Each standard row gets its own copy of every definition and every active filter. The
            // ResultDefs and Demographic relations then find child rows under each standard.
            for (int j = 0; j < result_definitions.Rows.Count; j++)
            {
                string SubjectAreaID = result_definitions.Rows[j]["SubjectAreaID"].ToString();
                string ResultID = result_definitions.Rows[j]["ResultID"].ToString();
                string ResultName = result_definitions.Rows[j]["ResultName"].ToString();
                // Convert.ToInt32 rounds the cutoff to a whole number only in this display copy;
                // the mapping above used the double value.
                int ResultCutoff = Convert.ToInt32(result_definitions.Rows[j]["ResultCutoff"]);

                DataRow newRow = result_definitions_dup.NewRow();
                newRow["SubjectAreaID"] = SubjectAreaID;
                newRow["StandardID"] = standardID;
                newRow["ResultID"] = ResultID;
                newRow["ResultName"] = ResultName;
                newRow["ResultCutoff"] = ResultCutoff;
                result_definitions_dup.Rows.Add(newRow);
            }

            //Copy active filters for each standard to bind to 
            for (int j = 0; j < demographic_filter.Rows.Count; j++)
            {
                string SubjectAreaID = demographic_filter.Rows[j]["SubjectAreaID"].ToString();
                string Filter = demographic_filter.Rows[j]["Filter"].ToString();
                string FilterValue = demographic_filter.Rows[j]["FilterValue"].ToString();

                DataRow dfNewRow = demo_filter_dup.NewRow();
                dfNewRow["SubjectAreaID"] = SubjectAreaID;
                dfNewRow["StandardID"] = standardID;
                dfNewRow["Filter"] = Filter;
                dfNewRow["FilterValue"] = FilterValue;
                demo_filter_dup.Rows.Add(dfNewRow);
            }
        }

        //Building dataset so we can do nested repeaters

        DataSet data_set = new DataSet();
        // Table indexes and names are fixed here. The relations below and the repeater handlers
        // refer to the tables by these names.
        data_set.Tables.Add(subject_areas);
        data_set.Tables[0].TableName = "SubjectAreas";
        data_set.Tables.Add(SAStandards);
        data_set.Tables[1].TableName = "Standards";
        data_set.Tables.Add(benchmarks);
        data_set.Tables[2].TableName = "Benchmarks";
        data_set.Tables.Add(instances);
        data_set.Tables[3].TableName = "Benchmark_Instances";
        data_set.Tables.Add(result_definitions_dup);
        data_set.Tables[4].TableName = "Result_Definitions";
        data_set.Tables.Add(demo_filter_dup);
        data_set.Tables[5].TableName = "Demographic";
        data_set.Tables.Add(composite);
        data_set.Tables[6].TableName = "Composite";

        // This relation uses the constructor that creates constraints, so SubjectAreaID must be
        // unique in SubjectAreas and every Standards row needs a parent. The relations below pass
        // false and add no constraints, which allows repeated parent keys such as a standard
        // listed under two groups.
        DataRelation relation_SA = new DataRelation("SubjectAreaID", data_set.Tables["SubjectAreas"].Columns["SubjectAreaID"], data_set.Tables["Standards"].Columns["SubjectAreaID"]);
        data_set.Relations.Add(relation_SA);

        // Benchmarks are nested under the exact subject, standard and group of their standards
        // row.
        DataColumn[] parentColumnsSA ={ data_set.Tables["Standards"].Columns["SubjectAreaID"], data_set.Tables["Standards"].Columns["StandardID"], data_set.Tables["Standards"].Columns["BenchmarkGroupID"] };
        DataColumn[] childColumnsSA ={ data_set.Tables["Benchmarks"].Columns["SubjectAreaID"], data_set.Tables["Benchmarks"].Columns["StandardID"], data_set.Tables["Benchmarks"].Columns["BenchmarkGroupID"] };
        DataRelation relation_SAPlus = new DataRelation("StandardIDPlus", parentColumnsSA, childColumnsSA, false);
        data_set.Relations.Add(relation_SAPlus);

        // Instances are nested under subject, standard, group and benchmark. The instance grid
        // binds to this child view.
        DataColumn[] parentColumnsinstance2 ={ data_set.Tables["Benchmarks"].Columns["SubjectAreaID"], data_set.Tables["Benchmarks"].Columns["StandardID"], data_set.Tables["Benchmarks"].Columns["BenchmarkGroupID"], data_set.Tables["Benchmarks"].Columns["BenchmarkID"] };
        DataColumn[] childColumnsinstance2 ={ data_set.Tables["Benchmark_Instances"].Columns["SubjectAreaID"], data_set.Tables["Benchmark_Instances"].Columns["StandardID"], data_set.Tables["Benchmark_Instances"].Columns["BenchmarkGroupID"], data_set.Tables["Benchmark_Instances"].Columns["BenchmarkID"] };
        DataRelation relation_BMPlus = new DataRelation("BenchmarkIDPlus", parentColumnsinstance2, childColumnsinstance2, false);
        data_set.Relations.Add(relation_BMPlus);

        // ResultDefs, Demographic and Composite are added only when there are subject areas and
        // child rows. rpt_standards_ItemDataBound asks for Demographic only when a dropdown is
        // past All, and for Composite only when its box is checked.
        if (subject_areas.Rows.Count > 0 && result_definitions_dup.Rows.Count > 0)
        {
            DataColumn[] parentColumnsResult ={ data_set.Tables["Standards"].Columns["SubjectAreaID"], data_set.Tables["Standards"].Columns["StandardID"] };
            DataColumn[] childColumnsResult ={ data_set.Tables["Result_Definitions"].Columns["SubjectAreaID"], data_set.Tables["Result_Definitions"].Columns["StandardID"] };
            DataRelation relation_ResultDefs = new DataRelation("ResultDefs", parentColumnsResult, childColumnsResult, false);
            data_set.Relations.Add(relation_ResultDefs);
        }
        if (subject_areas.Rows.Count > 0 && demo_filter_dup.Rows.Count > 0)
        {
            DataColumn[] parentColumnsDemographic ={ data_set.Tables["Standards"].Columns["SubjectAreaID"], data_set.Tables["Standards"].Columns["StandardID"] };
            DataColumn[] childColumnsDemographic ={ data_set.Tables["Demographic"].Columns["SubjectAreaID"], data_set.Tables["Demographic"].Columns["StandardID"] };
            DataRelation relation_Demographic = new DataRelation("Demographic", parentColumnsDemographic, childColumnsDemographic, false);
            data_set.Relations.Add(relation_Demographic);
        }
        if (subject_areas.Rows.Count > 0 && composite.Rows.Count > 0)
        {
            DataColumn[] parentColumnsComposite = { data_set.Tables["Standards"].Columns["SubjectAreaID"], data_set.Tables["Standards"].Columns["StandardID"] };
            DataColumn[] childColumnsComposite = { data_set.Tables["Composite"].Columns["SubjectAreaID"], data_set.Tables["Composite"].Columns["StandardID"] };
            DataRelation relation_Composite = new DataRelation("Composite", parentColumnsComposite, childColumnsComposite, false);
            data_set.Relations.Add(relation_Composite);
        }

        // Binding the subject areas starts the chain: each repeater's ItemDataBound binds the next
        // level through CreateChildView with the relation names above.
        rpt_subject_areas.DataSource = data_set.Tables[0].DefaultView;
        rpt_subject_areas.DataBind();
    }

    #region Repeater methods

    /// <summary>
    /// Binds each subject area's standards through the SubjectAreaID relation. The footer is bound
    /// after all items, so a zero item count there means no data and shows lbl_no_data.
    /// </summary>
    protected void rpt_subject_areas_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)sender).Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            ((Label)e.Item.FindControl("lbl_no_data")).Visible = true;
        }

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((Repeater)e.Item.FindControl("rpt_standards")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("SubjectAreaID");
            ((Repeater)e.Item.FindControl("rpt_standards")).DataBind();
        }
    }

    /// <summary>
    /// The metadata labels are set for every item type this repeater raises, before the type check,
    /// so each of those templates must contain them. For data items it binds benchmarks through
    /// StandardIDPlus, the composite grid when its box is checked, the result definitions, and the
    /// demographic grid when any dropdown is past All.
    /// </summary>
    protected void rpt_standards_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        //Load report Metadata
        ((Label)e.Item.FindControl("lbl_date_header_data")).Text = txt_cutoff_date.Text;
        ((Label)e.Item.FindControl("lbl_searched_header_data")).Text = rbl_results_query.SelectedItem.Text;
        string include_inactive_students = "";
        if (cb_include_inactive_students.Checked)
            include_inactive_students = "Inactive Students Included";
        else
            include_inactive_students = "Active Students Only";

        ((Label)e.Item.FindControl("lbl_include_students_header")).Text = include_inactive_students;

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((Repeater)e.Item.FindControl("rpt_benchmarks")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StandardIDPlus");
            ((Repeater)e.Item.FindControl("rpt_benchmarks")).DataBind();

            PlaceHolder composite = (PlaceHolder)e.Item.FindControl("ph_composite");
            
            // With the box unchecked the composite placeholder is hidden and its grid is not
            // bound.
            if (cb_include_composite.Checked)
            {
                composite.Visible = true;
                GridView c_gv = (GridView)e.Item.FindControl("gv_composite");
                c_gv.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("Composite");
                c_gv.DataBind();

                // Cells 0 to 5 match the six columns composite takes from the standards table, so
                // in a grid laid out one cell per table column only the result columns stay
                // visible. The header is hidden inside the loop, so it is hidden only when there
                // is at least one row.
                foreach (GridViewRow row in c_gv.Rows)
                {
                    c_gv.HeaderRow.Cells[0].Visible = false;
                    c_gv.HeaderRow.Cells[1].Visible = false;
                    c_gv.HeaderRow.Cells[2].Visible = false;
                    c_gv.HeaderRow.Cells[3].Visible = false;
                    c_gv.HeaderRow.Cells[4].Visible = false;
                    c_gv.HeaderRow.Cells[5].Visible = false;
                    row.Cells[0].Visible = false;
                    row.Cells[1].Visible = false;
                    row.Cells[2].Visible = false;
                    row.Cells[3].Visible = false;
                    row.Cells[4].Visible = false;
                    row.Cells[5].Visible = false;
                }
            }
            else
            {
                composite.Visible = false;
            }
            
            // Binds the copy of the definitions made for this standard, through the ResultDefs
            // relation.
            GridView resultDef_gv = (GridView)e.Item.FindControl("gv_result_definitions");
            resultDef_gv.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("ResultDefs");
            resultDef_gv.DataBind();

            PlaceHolder demographic = (PlaceHolder)e.Item.FindControl("ph_demographic");
            demographic.Visible = false;
            // A SelectedIndex above 0 means a choice other than All, the same condition under
            // which LoadData added a Demographic row, so the child view has rows to show.
            if (ddl_ell.SelectedIndex > 0 || ddl_gender.SelectedIndex > 0 || ddl_lunch_status.SelectedIndex > 0 || ddl_migrant.SelectedIndex > 0 || ddl_special_ed.SelectedIndex > 0)
            {
                demographic.Visible = true;
                GridView demographic_gv = (GridView)e.Item.FindControl("gv_demographic");
                demographic_gv.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("Demographic");
                demographic_gv.DataBind();
            }
        }
    }

    /// <summary>
    /// Rebuilds the instance grid's columns on every bind. ToTable on the child view supplies the
    /// column list, and each column becomes a TemplateField whose header and item templates are
    /// GridViewTemplate objects for that column name.
    /// </summary>
    protected void rpt_benchmarks_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            GridView gv = (GridView)e.Item.FindControl("gv_benchmark_instances");
            // ToTable is used here only to read the column set; the grid itself binds to the child
            // view below.
            DataTable dt = ((DataRowView)e.Item.DataItem).CreateChildView("BenchmarkIDPlus").ToTable();
            
            int column_number = 0;

            // Clearing first keeps columns from piling up when the grid is bound again on a later
            // postback.
            gv.Columns.Clear();
            foreach (DataColumn col in dt.Columns)
            {
                column_number++;
                TemplateField col_field = new TemplateField();
                col_field.HeaderTemplate = new GridViewTemplate(DataControlRowType.Header, col.ColumnName, column_number);
                col_field.ItemTemplate = new GridViewTemplate(DataControlRowType.DataRow, col.ColumnName, column_number);
                gv.Columns.Add(col_field);
            }

            // The columns must exist before DataBind, because each row's cells are created from
            // these templates during binding.
            gv.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("BenchmarkIDPlus");
            gv.DataBind();
        }
    }

    /// <summary>
    /// When the student list box is checked, packs this row's four IDs from the hidden labels into
    /// the link's CommandArgument, in the @ $ * format the click handler parses. It also sets the
    /// link text and attaches the handler. The template's DataBinding has already filled the
    /// labels, and the Text set here replaces the empty StudentList value bound into the link.
    /// </summary>
    protected void gv_benchmark_instances_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow && cb_include_students_list.Checked == true)
        {
            string standard_id = ((Label)e.Row.FindControl("lbl_standard_id")).Text;
            string benchmark_group_id = ((Label)e.Row.FindControl("lbl_benchmark_group_id")).Text;
            string benchmark_id = ((Label)e.Row.FindControl("lbl_benchmark_id")).Text;
            string benchmark_instance_id = ((Label)e.Row.FindControl("lbl_benchmark_instance_id")).Text;
            
            LinkButton lb_student_list = ((LinkButton)e.Row.FindControl("lb_student_list"));
            lb_student_list.Text = "Student List";
            lb_student_list.CommandArgument = standard_id + "@" + benchmark_group_id + "$" + benchmark_id + "*" + benchmark_instance_id;
            // The handler is attached only when the row is bound. A click is handled because
            // Page_Load rebuilds the report through LoadData on postbacks while the report is
            // visible.
            lb_student_list.Click += new EventHandler(lb_student_list_OnClick);
        }
    }

    protected void lb_student_list_OnClick(Object sender, EventArgs e)
    {   //This just loads the student list results into the modal window
        // Same parsing as GetSqlIDFilter: S1@G2$B3*C0123 gives S1, G2, B3 and C0123, and the
        // instance ID takes whatever follows the first *.
        string args = ((LinkButton)sender).CommandArgument;
        int args_length = args.Length;
        int first_seperator_index = args.IndexOf("@");
        int second_actual_index = first_seperator_index + 1;
        int second_seperator_index = args.IndexOf("$");
        int third_actual_index = second_seperator_index + 1;
        int third_seperator_index = args.IndexOf("*");
        int fourth_actual_index = third_seperator_index + 1;

        string standard_id = args.Substring(0, first_seperator_index);
        string benchmark_group_id = args.Substring(second_actual_index, second_seperator_index - second_actual_index);
        string benchmark_id = args.Substring(third_actual_index, third_seperator_index - third_actual_index);
        string benchmark_instance_id = args.Substring(fourth_actual_index, args_length - fourth_actual_index);

        string SQL_SB_ResultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");

        string cutoff_date = Common_thread_safe.ReformatDateForMySQL(txt_cutoff_date.Text);
        string subject_area_id = ddl_subject_area.SelectedValue;

        // The modal's header labels show the raw IDs, the cutoff text, the results-query choice
        // and the inactive-students setting.
        lbl_subject_header_data_sl.Text = subject_area_id;
        lbl_standard_header_data_s1.Text = standard_id;
        lbl_benchmark_group_header_data_sl.Text = benchmark_group_id;
        lbl_benchmark_header_data_sl.Text = benchmark_id;
        lbl_benchmark_instance_header_data_sl.Text = benchmark_instance_id;

        lbl_date_header_data_sl.Text = txt_cutoff_date.Text;
        lbl_searched_header_data_sl.Text = rbl_results_query.SelectedItem.Text;
        string include_inactive_students = "";
        if (cb_include_inactive_students.Checked)
            include_inactive_students = "Inactive Students Included";
        else
            include_inactive_students = "Active Students Only";
        lbl_include_students_header_s1.Text = include_inactive_students;


        string SQL_filter = GetSqlFilter();
        string result_query = rbl_results_query.SelectedValue;

        // A single instance needs only a chain of AND conditions, so no OR grouping is built; the
        // same demographic filter as the report applies.
        string SQL_ID_filter = "AND bi.StandardID = '" + Common_thread_safe.StringCleaner(standard_id) + "' AND bi.BenchmarkGroupID = '" + Common_thread_safe.StringCleaner(benchmark_group_id) + "' AND bi.BenchmarkID = '" + Common_thread_safe.StringCleaner(benchmark_id) + "' AND bi.ID = '" + Common_thread_safe.StringCleaner(benchmark_instance_id) + "' ";
        DataTable all_rows = GetResultData(cutoff_date, subject_area_id, SQL_ID_filter, SQL_filter);
        DataTable student_list = Common_thread_safe.SelectDistinct(all_rows, new string[] { "SubjectAreaID", "BenchmarkGroupID", "StandardID", "BenchmarkID", "BenchmarkInstanceID", "StuRefNum", "Student", "Grade", "ResultID", "ResultPercent", "ResultDate" });

        DataView dv = new DataView(student_list);
        // B orders each student's rows by percent, then date. Every other choice, MR included,
        // orders by date only. The student name leads, so the list comes out alphabetical.
        if (result_query == "B")
            dv.Sort = "Student ASC, ResultPercent DESC, ResultDate DESC";
        else
            dv.Sort = "Student ASC, ResultDate DESC";
        student_list = dv.ToTable();

        // Highest cutoff first, as in LoadData, so the first cutoff met below is the highest one.
        DataTable result_definitions = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , ID AS ResultID , Name AS ResultName , Cutoff AS ResultCutoff FROM " + SQL_SB_ResultDefs + " WHERE SubjectAreaID = '" + Common_thread_safe.StringCleaner(subject_area_id) + "' ORDER BY ResultCutoff DESC;");

        // Calculated rows take the first definition whose cutoff the stored percent meets,
        // comparing the percent directly with the cutoffs. A row below every cutoff keeps
        // CALCULATED.
        for (int i = 0; i < student_list.Rows.Count; i++)
        {
            string result_id = student_list.Rows[i]["ResultID"].ToString();
            if (result_id == "CALCULATED")
            {
                double raw_percent = Convert.ToDouble(student_list.Rows[i]["ResultPercent"]);

                for (int j = 0; j < result_definitions.Rows.Count; j++)
                {
                    string result_def_id = result_definitions.Rows[j]["ResultID"].ToString();
                    double cutoff = Convert.ToDouble(result_definitions.Rows[j]["ResultCutoff"]);

                    if (raw_percent >= cutoff)
                    {
                        student_list.Rows[i]["ResultID"] = result_def_id;
                        break;    //Assigned to highest Result
                    }
                }
            }
            else
            {
                // Other rows get their definition's cutoff as ResultPercent, or 0 when the
                // ResultID is not among the definitions.
                DataRow[] row = result_definitions.Select("ResultID = '" + Common_thread_safe.CleanDataTableSelectLiterals(result_id) + "'");
                double cutoff = 0;
                if (row.Length > 0)
                    cutoff = Convert.ToDouble(row[0]["ResultCutoff"]);
                student_list.Rows[i]["ResultPercent"] = cutoff;
            }
        }
        if (result_query == "B" || result_query == "MR")
        {
            {
                // Keeps the first row found for each student and re-sorts by Student. The rows
                // were already sorted with each student's preferred row first, so the first match
                // by StuRefNum is that row.
                DataTable dtTemp = student_list.Clone();
                DataTable studs = Common_thread_safe.SelectDistinct(student_list, new string[] { "StuRefNum" });
                for (int k = 0; k < studs.Rows.Count; k++)
                {
                    long sRefNum = Convert.ToInt64(studs.Rows[k]["StuRefNum"]);
                    DataRow[] row = student_list.Select("StuRefNum = " + sRefNum);
                    if (row.Length > 0)
                    {
                        string subName = row[0]["SubjectAreaID"].ToString();
                        string benchName = row[0]["BenchmarkGroupID"].ToString();
                        string standName = row[0]["StandardID"].ToString();
                        string benchInstName = row[0]["BenchmarkID"].ToString();
                        string benchInstID = row[0]["BenchmarkInstanceID"].ToString();
                        string rDate = row[0]["ResultDate"].ToString();
                        string rID = row[0]["ResultID"].ToString();
                        double rPercent = Convert.ToDouble(row[0]["ResultPercent"]);
                        int grade = Convert.ToInt32(row[0]["Grade"]);
                        string stud = row[0]["Student"].ToString();

                        DataRow r = dtTemp.NewRow();
                        r["SubjectAreaID"] = subName;
                        r["BenchmarkGroupID"] = benchName;
                        r["StandardID"] = standName;
                        r["BenchmarkID"] = benchInstName;
                        r["BenchmarkInstanceID"] = benchInstID;
                        r["ResultDate"] = rDate;
                        r["ResultID"] = rID;
                        r["ResultPercent"] = rPercent;
                        r["StuRefNum"] = sRefNum;
                        r["Student"] = stud;
                        r["Grade"] = grade;
                        dtTemp.Rows.Add(r);
                    }
                }
                student_list.Clear();
                {
                    DataView dtTemp2 = new DataView(dtTemp);
                    dtTemp2.Sort = "Student ASC";
                    student_list = dtTemp2.ToTable();
                }
            }
        }
        // Binds the modal's repeater, shows the modal and refreshes its update panel, so only the
        // student list area is redrawn.
        rpt_students.DataSource = student_list;
        rpt_students.DataBind();

        mpe_student_list.Show();
        update_panel_student_list.Update();
    }
    #endregion

    /// <summary>
    /// Template for one column of the instance grid, chosen by column name. Headers show the column
    /// name except for the listed info columns, so only Instance and the result IDs get headers.
    /// Data cells hold a hidden ID label, the Instance label, the Student List link or a result
    /// label. Every DataBinding handler reads that same column from the row's data item, found
    /// through the control's NamingContainer, the GridViewRow.
    /// </summary>
    public class GridViewTemplate : ITemplate
    {
        /// <summary>
        /// Set once in the constructor; InstantiateIn runs for each row and switches on
        /// templateType and columnName.
        /// </summary>
        DataControlRowType templateType;
        string columnName;
        int columnNumber;

        public GridViewTemplate(DataControlRowType type, string colname, int column_number)
        {
            templateType = type;
            columnName = colname;
            columnNumber = column_number;
        }

        /// <summary>
        /// Called for each header and data row the grid creates; other row types, such as the
        /// footer, fall outside the switch and get no controls.
        /// </summary>
        public void InstantiateIn(System.Web.UI.Control container)
        {
            switch (templateType)
            {
                case DataControlRowType.Header:
                    // The list names every info column except Instance, so Instance and each
                    // result column show their names as headers.
                    if (columnName != "SubjectAreaID" && columnName != "SubjectAreaName" && columnName != "BenchmarkGroupID" && columnName != "BenchmarkGroupName" && columnName != "StandardID" && columnName != "StandardName" && columnName != "BenchmarkID" && columnName != "BenchmarkName" && columnName != "BenchmarkInstanceID" && columnName != "BenchmarkInstanceName" && columnName != "InstanceID" && columnName != "StudentList")
                    {
                        Literal lc = new Literal();
                        lc.Text = columnName;
                        container.Controls.Add(lc);
                    }
                    break;
                case DataControlRowType.DataRow:

                    // The four ID labels carry the IDs that gv_benchmark_instances_OnRowDataBound
                    // finds by these control IDs. They stay Visible so they are rendered, and the
                    // inline style hides them in the browser.
                    if (columnName == "StandardID")
                    {
                        Label lblStandardID = new Label();
                        lblStandardID.ID = "lbl_standard_id";
                        lblStandardID.Visible = true;
                        lblStandardID.Attributes.Add("style", "display:none");
                        lblStandardID.DataBinding += new EventHandler(StandardID_DataBinding);
                        container.Controls.Add(lblStandardID);
                    }
                    if (columnName == "BenchmarkGroupID")
                    {
                        Label lblBenchmarkGroupID = new Label();
                        lblBenchmarkGroupID.ID = "lbl_benchmark_group_id";
                        lblBenchmarkGroupID.Visible = true;
                        lblBenchmarkGroupID.Attributes.Add("style", "display:none");
                        lblBenchmarkGroupID.DataBinding += new EventHandler(BenchmarkGroupID_DataBinding);
                        container.Controls.Add(lblBenchmarkGroupID);
                    }
                    if (columnName == "BenchmarkID")
                    {
                        Label lblBenchmarkID = new Label();
                        lblBenchmarkID.ID = "lbl_benchmark_id";
                        lblBenchmarkID.Visible = true;
                        lblBenchmarkID.Attributes.Add("style", "display:none");
                        lblBenchmarkID.DataBinding += new EventHandler(BenchmarkID_DataBinding);
                        container.Controls.Add(lblBenchmarkID);
                    }
                    if (columnName == "BenchmarkInstanceID")
                    {
                        Label lblBenchmarkInstanceID = new Label();
                        lblBenchmarkInstanceID.ID = "lbl_benchmark_instance_id";
                        lblBenchmarkInstanceID.Visible = true;
                        lblBenchmarkInstanceID.Attributes.Add("style", "display:none");
                        lblBenchmarkInstanceID.DataBinding += new EventHandler(BenchmarkInstanceID_DataBinding);
                        container.Controls.Add(lblBenchmarkInstanceID);
                    }

                    // Instance is the only info column shown in data rows, as the formatted
                    // instance and course text from GetResultData.
                    if (columnName == "Instance")
                    {
                        Label c = new Label();
                        c.ID = "lbl_instance";
                        c.Visible = true;
                        c.DataBinding += new EventHandler(Instance_DataBinding);
                        container.Controls.Add(c);
                    }
                    // The link's text comes from the empty StudentList column, and the row handler
                    // replaces it when the student list box is checked.
                    if (columnName == "StudentList")
                    {
                        LinkButton lb = new LinkButton();
                        lb.ID = "lb_student_list";
                        lb.CssClass = "linkbutton";
                        lb.Font.Size = 7;
                        lb.DataBinding += new EventHandler(StudentList_DataBinding);
                        container.Controls.Add(lb);
                    }

                    // Any column not listed gets a label named lbl_result_ plus the column name.
                    // With the instances table that means only the result definition columns,
                    // holding the count strings LoadData wrote. The other info columns get no
                    // control and render empty cells.
                    if (columnName != "SubjectAreaID" && columnName != "SubjectAreaName" && columnName != "BenchmarkGroupID" && columnName != "BenchmarkGroupName" && columnName != "StandardID" && columnName != "StandardName" && columnName != "BenchmarkID" && columnName != "BenchmarkName" && columnName != "BenchmarkInstanceID" && columnName != "BenchmarkInstanceName" && columnName != "InstanceID" && columnName != "Instance" && columnName != "StudentList")
                    {
                        Label l = new Label();
                        l.ID = "lbl_result_" + columnName;
                        l.Visible = true;
                        l.DataBinding += new EventHandler(Result_DataBinding);
                        container.Controls.Add(l);
                    }
                    break;
            }
        }
        /// <summary>
        /// Binds the link text to the row's StudentList value;
        /// gv_benchmark_instances_OnRowDataBound runs after this and may overwrite it.
        /// </summary>
        private void StudentList_DataBinding(Object sender, EventArgs e)
        {
            LinkButton l = (LinkButton)sender;
            GridViewRow row = (GridViewRow)l.NamingContainer;
            l.Text = DataBinder.Eval(row.DataItem, columnName).ToString();
        }

        private void Instance_DataBinding(Object sender, EventArgs e)
        {
            Label l = (Label)sender;
            GridViewRow row = (GridViewRow)l.NamingContainer;
            l.Text = DataBinder.Eval(row.DataItem, columnName).ToString();
        }

        /// <summary>
        /// Shows the count string, such as 2/3 67%, stored in this result column for the instance.
        /// </summary>
        private void Result_DataBinding(Object sender, EventArgs e)
        {
            Label l = (Label)sender;
            GridViewRow row = (GridViewRow)l.NamingContainer;
            l.Text = DataBinder.Eval(row.DataItem, columnName).ToString();
        }

        /// <summary>
        /// Fills the hidden standard ID label that the row handler reads when it packs the
        /// CommandArgument.
        /// </summary>
        private void StandardID_DataBinding(Object sender, EventArgs e)
        {
            Label l = (Label)sender;
            GridViewRow row = (GridViewRow)l.NamingContainer;
            l.Text = DataBinder.Eval(row.DataItem, columnName).ToString();
        }

        private void BenchmarkGroupID_DataBinding(Object sender, EventArgs e)
        {
            Label l = (Label)sender;
            GridViewRow row = (GridViewRow)l.NamingContainer;
            l.Text = DataBinder.Eval(row.DataItem, columnName).ToString();
        }

        private void BenchmarkID_DataBinding(Object sender, EventArgs e)
        {
            Label l = (Label)sender;
            GridViewRow row = (GridViewRow)l.NamingContainer;
            l.Text = DataBinder.Eval(row.DataItem, columnName).ToString();
        }

        private void BenchmarkInstanceID_DataBinding(Object sender, EventArgs e)
        {
            Label l = (Label)sender;
            GridViewRow row = (GridViewRow)l.NamingContainer;
            l.Text = DataBinder.Eval(row.DataItem, columnName).ToString();
        }
    }

}
