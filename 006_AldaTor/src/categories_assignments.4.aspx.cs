/*
 * Drives the category and assignment editor of a gradebook page and a popup that ties an
 * assignment to a standard and benchmark. Clicking a category or assignment link loads its row
 * from year-and-building specific tables into the edit controls and sets placeholder visibility.
 * ManageWeightPointsState runs after that, and its per-mode settings override some earlier
 * visibility choices. The popup fills a standard dropdown first and then a benchmark list filtered
 * by that standard, so LoadStandardsPopup must run before LoadBenchmarkPopup. Hidden fields carry
 * the chosen category, assignment, weight type and standard/benchmark codes across postbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Data;
using TelmeLio;
using GalmeNia;
using System.Web.UI.WebControls;
using System.Drawing;



public partial class categories_assignments : System.Web.UI.Page
{
    #region "Benchmark"

    /// <summary>
    /// Fills ddl_standard with every standard that has at least one benchmark instance whose ID
    /// equals the formatted course number. If the code kept in hdn_selected_standard_code is in the
    /// list, that standard is preselected. The benchmark list built next reads this dropdown's
    /// selection.
    /// </summary>
    protected void LoadStandardsPopup( )
    {
        // Each table name is resolved per school year and building, so the same query reads
        // different physical tables depending on the session.
        string stdTbName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string benGroupTbName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string benchTbName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string benInsTbName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        // Determine course_number format.
        string course_number = hdn_course_number.Value;
        // A missing session value converts to 0 and takes the older branch. Example: in 2021 or
        // later, course "7" becomes "C7"; before 2021 it becomes "C007".
        if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
        {
            // Standards Benchmarks starting in 2021 need leading C even though core courses do not use C
            course_number = "C" + course_number;
        }
        else
        {
            // It may be better to use .PadLeft(4, '0') but would need to change other code.
            switch (course_number.Length)
            {
                // Only lengths 1 to 3 are padded to three digits behind a "C": "45" becomes "C045"
                // and "123" becomes "C123". Any other length, including empty, is left as is with
                // no "C" added.
                case 1:
                    course_number = "C" + "00" + course_number;
                    break;
                case 2:
                    course_number = "C" + "0" + course_number;
                    break;
                case 3:
                    course_number = "C" + course_number;
                    break;
            }
        }

        // The cleaned value is what gets placed in the WHERE clause as bi.ID, which is matched
        // against benchmark instance IDs.
        string courseNum = Common_thread_safe.StringCleaner(course_number);

        // StandardValue joins SubjectAreaID and the standard ID with "@", for example "X1@7".
        // LoadBenchmarkPopup splits this value apart again at the "@".
        DataTable dtStds = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.SubjectAreaID , s.ID AS StandardID , CONCAT(s.SubjectAreaID, '@', s.ID) AS StandardValue , s.Name AS StandardName FROM " + stdTbName + " s JOIN " + benchTbName + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + benGroupTbName + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + benInsTbName + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + courseNum + "' ORDER BY s.ID;");

        // Items are cleared before binding so that reopening the popup does not stack a second
        // copy of the list.
        ddl_standard.Items.Clear();
        if (dtStds.Rows.Count > 0)
        {
            ddl_standard.DataSource = dtStds;
            ddl_standard.DataTextField = "StandardName";
            ddl_standard.DataValueField = "StandardValue";
            ddl_standard.DataBind();

            // An empty hidden code means the assignment has no standard yet, so the first standard
            // is selected by default.
            if (hdn_selected_standard_code.Value == "")
            {
                ddl_standard.SelectedIndex = 0;
            }
            else
            {
	            try
	            {
                    // Assigning a value that is not among the list items throws, which happens
                    // when the stored standard is no longer offered for this course.
                    ddl_standard.SelectedValue= hdn_selected_standard_code.Value;
	            }
	            catch
	            {
                    // Clears the selection rather than leaving the stored standard chosen.
                    ddl_standard.SelectedIndex = -1;
	            }
            }
        }
        else
        {
            // The "0" value is the sentinel that LoadBenchmarkPopup checks before it disables the
            // OK button.
            ddl_standard.Items.Add(new ListItem("No standards specified for this course.", "0"));
        }

        // The popup lives in its own update panel, so it has to be refreshed explicitly for the
        // new list to reach the browser.
        update_panel_benchmark.Update();
    }


    /// <summary>
    /// Builds the benchmark list for the standard currently chosen in ddl_standard and the
    /// formatted course number, and enables the OK button only when a real standard is chosen. It
    /// repeats the course-number formatting from LoadStandardsPopup, so both queries use the same
    /// instance ID.
    /// </summary>
    protected void LoadBenchmarkPopup( )
    {
        string stdTbName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string benGroupTbName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string benchTbName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string benInsTbName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        // Determine course_number format.
        string course_number = hdn_course_number.Value;
        if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
        {
            // Standards Benchmarks starting in 2021 need leading C even though core courses do not use C
            course_number = "C" + course_number;
        }
        else
        {
            // It may be better to use .PadLeft(4, '0') but would need to change other code.
            switch (course_number.Length)
            {
                case 1:
                    course_number = "C" + "00" + course_number;
                    break;
                case 2:
                    course_number = "C" + "0" + course_number;
                    break;
                case 3:
                    course_number = "C" + course_number;
                    break;
            }
        }

        string courseNum = Common_thread_safe.StringCleaner(course_number);
        // Splits "SubjectAreaID@StandardID" at the first "@". For example, "X1@7" gives
        // subjectAreaId "X1" and StandardId "7".
        string selectedValue = ddl_standard.SelectedValue;
        if (selectedValue != "0")
        {
            int indexOfAtSign = selectedValue.IndexOf("@");
            int IndexOfStart2 = indexOfAtSign + 1;
            int valueLength = selectedValue.Length;
            string subjectAreaId = Common_thread_safe.StringCleaner(selectedValue.Substring(0, indexOfAtSign));
            string StandardId = Common_thread_safe.StringCleaner(selectedValue.Substring(IndexOfStart2, valueLength - IndexOfStart2));

            // BenchmarkValue extends the standard code as
            // SubjectAreaID@StandardID&BenchmarkGroupID$BenchmarkID. It matches the format that
            // lb_assignment_name_OnClick builds from the assignment row, so a stored code can be
            // reselected here.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT b.SubjectAreaID , b.StandardID , b.BenchmarkGroupID , b.ID AS BenchmarkID , CONCAT(b.SubjectAreaID, '@', b.StandardID, '&', b.BenchmarkGroupID, '$', b.ID) AS BenchmarkValue , b.Name AS BenchmarkName FROM " + stdTbName + " s JOIN " + benchTbName + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + benGroupTbName + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + benInsTbName + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + courseNum + "' AND bi.SubjectAreaID = '" + subjectAreaId + "' AND bi.StandardID = '" + StandardId + "' ORDER BY b.ID;");

            lbox_benchmark.DataSource = dt;
            lbox_benchmark.DataTextField = "BenchmarkName";
            lbox_benchmark.DataValueField = "BenchmarkValue";
            lbox_benchmark.DataBind();
            // The "No Benchmark" item with value "0" is inserted after DataBind so that it always
            // sits at index 0. btn_ok_benchmark_Click treats "0" as clearing the choice.
            lbox_benchmark.Items.Insert(0, new ListItem("No Benchmark", "0"));
            if (hdn_selected_benchmark_code_current.Value == "")
            {
                lbox_benchmark.SelectedIndex = 0;
            }
            else
            {
	            // The assignment's stored benchmark code is reselected when it is still in the
	            // list.
	            try
	            {
                lbox_benchmark.SelectedValue = hdn_selected_benchmark_code_current.Value;
	            }
	            catch
	            {
	                // Reached when the stored benchmark is not among the benchmarks of this course
	                // and standard. The assignment row's SubjectAreaID, StandardID,
	                // BenchmarkGroupID, BenchmarkID and InstanceID are set to NULL in the database
	                // right away, and "No Benchmark" is selected.
	                string assignments_tbname = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
                    // This conversion uses hdn_assignment_id, which holds "0" for an assignment
                    // that is still being added.
                    int intAssignID = Convert.ToInt32(hdn_assignment_id.Value);
                    DataAccess.RunNonQueryTransaction("UPDATE " + assignments_tbname + " SET SubjectAreaID = NULL , StandardID = NULL , BenchmarkGroupID = NULL , BenchmarkID = NULL , InstanceID = NULL WHERE AssignmentID = " + intAssignID.ToString() + ";");
                    lbox_benchmark.SelectedIndex = 0;
	            }
            }

            // OK is enabled only when a real standard was chosen. btn_select_benchmark_Click
            // disables it first.
            btn_ok_benchmark.Enabled = true;
        }
        else
        {
            // With the "0" standard, the hidden codes are cleared, so the assignment shows no
            // standard or benchmark until another is picked.
            btn_ok_benchmark.Enabled = false;
            hdn_selected_standard_code.Value = "";
            hdn_selected_benchmark_code_current.Value = "";
        }

        update_panel_benchmark.Update();
    }


    /// <summary>
    /// Opens the benchmark popup. OK starts disabled, and LoadBenchmarkPopup enables it again when
    /// a standard is available.
    /// </summary>
    protected void btn_select_benchmark_Click(object sender, EventArgs e)
    {
        btn_ok_benchmark.Enabled = false;
        // Order matters here: the benchmark query reads ddl_standard.SelectedValue, which
        // LoadStandardsPopup has just set.
        LoadStandardsPopup();
        LoadBenchmarkPopup();
        mpe_benchmark.Show();
    }


    /// <summary>
    /// Copies the popup choice into the hidden fields and the summary labels of the main panel. The
    /// database is not written here.
    /// </summary>
    protected void btn_ok_benchmark_Click(object sender, EventArgs e)
    {
        // "0" is the "No Benchmark" item, so both codes are cleared and the labels say no
        // benchmark is selected.
        if (lbox_benchmark.SelectedValue == "0")
        {
            hdn_selected_standard_code.Value = "";
            hdn_selected_benchmark_code_current.Value = "";
            lbl_selected_standard_name.Text = "No Benchmark Selected";
            lbl_selected_benchmark_name.Text = "";
        }
        else
        {
            // The standard code comes from the dropdown and the benchmark code from the list box.
            // hdn_selected_benchmark_code_previous is left untouched, so it still holds the value
            // the assignment had when it was loaded.
            hdn_selected_standard_code.Value = ddl_standard.SelectedValue;
            hdn_selected_benchmark_code_current.Value = lbox_benchmark.SelectedValue;
            lbl_selected_standard_name.Text = "Standard:  " + ddl_standard.SelectedItem.Text;
            lbl_selected_benchmark_name.Text = "Benchmark:  " + lbox_benchmark.SelectedItem.Text;
        }
        // The labels sit in the main update panel, which needs its own refresh before the popup is
        // hidden.
        update_panel_main.Update();
        mpe_benchmark.Hide();
    }
    #endregion



    /// <summary>
    /// Loads the category whose ID is in the clicked link's CommandArgument into the category
    /// editor. It sets which controls may be edited and shows the matching add/delete links. The
    /// code reads dt.Rows[0] without checking, so it expects the category row to exist.
    /// </summary>
    protected void lb_category_name_OnClick(object sender, EventArgs e)
    {
        LinkButton lb = (LinkButton)sender;
        ph_category_add_items.Visible = true;
        ph_add_category_link.Visible = true;
        ph_delete_category_link.Visible = true;
        ph_assignment_add_items.Visible = false;
        ph_add_assignment_link.Visible = true;
        ph_delete_assignment_link.Visible = false;
        int categoryId = Convert.ToInt32(lb.CommandArgument);
        // The ID is kept in a hidden field so that later postbacks know which category is being
        // edited.
        hdn_category_id.Value = categoryId.ToString();
        // rbl_calculate holds the gradebook calculation mode: 1, 2 or 3 in
        // ManageWeightPointsState.
        int modeChecked = Convert.ToInt32(rbl_calculate.SelectedValue);

        string gradebookCategoriesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string gradebookAssignmentsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gradebookCompetencyStandardsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT CategoryName , CategoryDescription , CategoryDate , CategoryID , CategoryPoints , CategoryWeight , AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , IsSingleAssignmentCategory , IsExtraCredit , SortOrder , CategoryColor FROM " + gradebookCategoriesTableName + " WHERE CategoryId = " + categoryId.ToString() + ";");

        bool standAlone = Convert.ToBoolean(dt.Rows[0]["IsSingleAssignmentCategory"]);
        bool extraCredit = Convert.ToBoolean(dt.Rows[0]["IsExtraCredit"]);

        txt_category_name.Text = dt.Rows[0]["CategoryName"].ToString();
        rad_txt_category_description.Content = dt.Rows[0]["CategoryDescription"].ToString();
        // The weight is shown with one decimal, so 12.25 appears as "12.3".
        txt_category_weight.Text = Convert.ToDouble(dt.Rows[0]["CategoryWeight"]).ToString("N1");
        cb_stand_alone.Checked = standAlone;
        cb_extra_credit.Checked = extraCredit;

        string categoryColor = (dt.Rows[0]["CategoryColor"].ToString());
        // CategoryColor is stored as an HTML color string and converted back to a Color for the
        // picker.
        rad_category_color.SelectedColor = System.Drawing.ColorTranslator.FromHtml(categoryColor);

        ddl_assignment_weights.SelectedValue = dt.Rows[0]["AssignmentWeights"].ToString();
        // The weight type is mirrored into a hidden field, which
        // ManageCategoryAssignmentWeightTypes reads as a number.
        hdn_category_assignment_weight_type.Value = ddl_assignment_weights.SelectedValue;
        txt_category_date.Text = dt.Rows[0]["CategoryDate"].ToString();
        rbl_calculate_average_options.SelectedValue = dt.Rows[0]["CalculateOption"].ToString();
        txt_low_drop_scores.Text = dt.Rows[0]["LowScoresToDrop"].ToString();
        txt_calculate_average_recent_scores.Text = dt.Rows[0]["RecentScores"].ToString();
        txt_decaying_average.Text = dt.Rows[0]["DecayingAverage"].ToString();
        txt_category_max_score.Text = dt.Rows[0]["CategoryPoints"].ToString();
        txt_category_sort.Text = dt.Rows[0]["SortOrder"].ToString();

        DataTable dtCategoryAssignments = DataAccess.RunSqlQuerywithDataTable("SELECT AssignmentID FROM " + gradebookAssignmentsTableName + " WHERE CategoryId = " + categoryId.ToString() + ";");

        // Once a category has assignments, it can no longer be switched between stand-alone and
        // normal.
        if (dtCategoryAssignments.Rows.Count > 0)
        {
            cb_stand_alone.Enabled = false;
        }
        else
        {
            cb_stand_alone.Enabled = true;
        }

        // A stand-alone category hides the add-assignment link and the normal category settings.
        if (standAlone)
        {
            ph_category_stand_alone.Visible = true;
            ph_add_assignment_link.Visible = false;
            ph_category_not_stand_alone.Visible = false;
        }
        else
        {
            ph_category_stand_alone.Visible = false;
            ph_add_assignment_link.Visible = true;
            // Not showing since free format has no category weight. Can only set category 
            // at assignment level or calculated based on points
            if (modeChecked == 3)
            {
                ph_category_not_stand_alone.Visible = false;
            }
            else
            {
                ph_category_not_stand_alone.Visible = true;
            }
            // Preselects this category in the dropdown that is used to move an assignment between
            // categories.
            ddl_category_change.SelectedValue = categoryId.ToString();
        }

        // If any competency standard row refers to this category, its name, the assignment name
        // and the category dropdown are locked.
        DataTable dtStandardsAssignments = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + gradebookCompetencyStandardsTableName + " WHERE CategoryID = " + categoryId.ToString() + ";");
        if (dtStandardsAssignments.Rows.Count > 0)
        {
            txt_category_name.Enabled = false;
            txt_category_name.CssClass = "textbox_readonly";
            txt_assignment_name.Enabled = false;
            txt_assignment_name.CssClass = "textbox_readonly";
            ddl_category_change.Enabled = false;
            ddl_category_change.CssClass = "dropdownlist_readonly";
        }
        else
        {
            txt_category_name.Enabled = true;
            txt_category_name.CssClass = "textbox";
            txt_assignment_name.Enabled = true;
            txt_assignment_name.CssClass = "textbox";
            ddl_category_change.Enabled = true;
            ddl_category_change.CssClass = "dropdownlist";
        }

        // Runs after the visibility choices above. It sets ph_category_not_stand_alone again for
        // every mode, so its setting is the one that holds.
        ManageWeightPointsState();
        ManageCalculateOptions();
        // A nonzero OfficeUserID in the session locks the form through DisableControls, after all
        // the other enable settings.
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }


    /// <summary>
    /// Loads the assignment named by the link's CommandArgument, together with its category fields
    /// and stored standard/benchmark, into the assignment editor. It also sets the label text and
    /// decides which fields are locked.
    /// </summary>
    protected void lb_assignment_name_OnClick(object sender, EventArgs e)
    {       
        LinkButton lb = (LinkButton)sender;
        ph_assignment_add_items.Visible = true;
        ph_add_assignment_link.Visible = true;
        ph_delete_assignment_link.Visible = true;
        ph_category_add_items.Visible = false;
        ph_add_category_link.Visible = false;
        ph_delete_category_link.Visible = false;
        int assignmentId = Convert.ToInt32(lb.CommandArgument);
        hdn_assignment_id.Value = assignmentId.ToString();
        int modeChecked = Convert.ToInt32(rbl_calculate.SelectedValue);

        string gradebookCategoriesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string gradebookAssignmentsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string sbStandardsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string sbBenchmarksTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string sbBenchmarkInstancesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string gradebookCompetencyBenchmarkTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");

        // LEFT JOINs keep the assignment row when it has no benchmark, or when its codes no longer
        // match any instance. In that case StandardName and BenchmarkName come back empty while
        // the stored IDs are still returned.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT a.AssignmentID , a.CategoryID , c.CategoryName , c.IsSingleAssignmentCategory , c.IsExtraCredit , c.CategoryDate , c.CategoryPoints , c.CategoryWeight , c.AssignmentWeights , c.CalculateOption , c.LowScoresToDrop , c.RecentScores , c.DecayingAverage , c.SortOrder AS CategorySortOrder, a.AssignmentName , a.AssignmentDescription , a.AssignmentDate , a.AssignmentPoints , a.AssignmentWeight , a.SortOrder AS AssignmentSortOrder , a.SubjectAreaID , a.StandardID , a.BenchmarkGroupID , a.BenchmarkID , a.InstanceID , s.Name AS StandardName , CONCAT(a.SubjectAreaID, '@', a.StandardID) AS StandardValue , b.Name AS BenchmarkName , CONCAT(a.SubjectAreaID, '@', a.StandardID, '&', a.BenchmarkGroupID, '$', a.BenchmarkID) AS BenchmarkValue FROM " + gradebookCategoriesTableName + " c JOIN " + gradebookAssignmentsTableName + " a ON c.CategoryID = a.CategoryID LEFT JOIN " + sbBenchmarkInstancesTableName + " bi ON a.SubjectAreaID = bi.SubjectAreaID AND a.StandardID = bi.StandardID AND a.BenchmarkGroupID = bi.BenchmarkGroupID AND a.BenchmarkID = bi.BenchmarkID AND a.InstanceID = bi.ID LEFT JOIN " + sbBenchmarksTableName + " b ON bi.SubjectAreaID = b.SubjectAreaID AND bi.StandardID = b.StandardID AND bi.BenchmarkGroupID = b.BenchmarkGroupID AND bi.BenchmarkID = b.ID LEFT JOIN " + sbStandardsTableName + " s ON b.SubjectAreaID = s.SubjectAreaID AND b.StandardID = s.ID WHERE a.AssignmentID = " + assignmentId.ToString() + ";");

        if (dt.Rows.Count > 0)
        {
            bool standAlone = Convert.ToBoolean(dt.Rows[0]["IsSingleAssignmentCategory"]);
            bool extraCredit = cb_extra_credit.Checked = Convert.ToBoolean(dt.Rows[0]["IsExtraCredit"]);

            txt_category_name.Text = dt.Rows[0]["CategoryName"].ToString();
            ddl_category_change.SelectedValue = dt.Rows[0]["CategoryID"].ToString();
            txt_category_weight.Text = Convert.ToDouble(dt.Rows[0]["CategoryWeight"]).ToString("N1");
            txt_category_max_score.Text = dt.Rows[0]["CategoryPoints"].ToString();
            txt_category_date.Text = dt.Rows[0]["CategoryDate"].ToString();
            cb_stand_alone.Checked = standAlone;
            cb_extra_credit.Checked = extraCredit;
            ddl_assignment_weights.SelectedValue = dt.Rows[0]["AssignmentWeights"].ToString();
            hdn_category_assignment_weight_type.Value = ddl_assignment_weights.SelectedValue;
            rbl_calculate_average_options.SelectedValue = dt.Rows[0]["CalculateOption"].ToString();
            txt_low_drop_scores.Text = dt.Rows[0]["LowScoresToDrop"].ToString();
            txt_calculate_average_recent_scores.Text = dt.Rows[0]["RecentScores"].ToString();
            txt_decaying_average.Text = dt.Rows[0]["DecayingAverage"].ToString();
            txt_category_sort.Text = dt.Rows[0]["CategorySortOrder"].ToString();

            txt_assignment_name.Text = dt.Rows[0]["AssignmentName"].ToString();
            rad_txt_assignment_description.Content = dt.Rows[0]["AssignmentDescription"].ToString();
            txt_assignment_date.Text = dt.Rows[0]["AssignmentDate"].ToString();
            txt_assignment_weight.Text = dt.Rows[0]["AssignmentWeight"].ToString();
            txt_assignment_max_score.Text = dt.Rows[0]["AssignmentPoints"].ToString();
            txt_assignment_sort.Text = dt.Rows[0]["AssignmentSortOrder"].ToString();

            // Both codes are rebuilt from the assignment row in the same "@", "&", "$" format that
            // the popup lists use, so LoadStandardsPopup and LoadBenchmarkPopup can reselect them.
            hdn_selected_standard_code.Value = dt.Rows[0]["StandardValue"].ToString();
            hdn_selected_benchmark_code_current.Value = dt.Rows[0]["BenchmarkValue"].ToString();
            // The previous code starts equal to the current one. Only btn_ok_benchmark_Click and
            // the popup change the current code afterward.
            hdn_selected_benchmark_code_previous.Value = dt.Rows[0]["BenchmarkValue"].ToString();
            string standardName = dt.Rows[0]["StandardName"].ToString();
            string benchmarkName = dt.Rows[0]["BenchmarkName"].ToString();
            // There are three cases: a standard name was found, no standard code is stored at all,
            // or a code is stored but the joins found nothing.
            if (standardName != "")
            {
                lbl_selected_standard_name.Text = "Standard:  " + standardName;
                lbl_selected_benchmark_name.Text = "Benchmark:  " + benchmarkName;
            }
            else if (hdn_selected_standard_code.Value == "")
            {
                lbl_selected_standard_name.Text = "No Benchmark Selected";
                lbl_selected_benchmark_name.Text = "";
            }
            else
            {
                // Standard/Benchmark data has been changed by Office Staff since it is out of sync with the 
                // Standard/Benchmark stored in Gradebook_Assignments. 
                lbl_selected_standard_name.Text = "Standard/Benchmark data was changed by Office Staff.";
                lbl_selected_benchmark_name.Text = "";
                // A browser alert is registered only in the third case, when the stored IDs no
                // longer match any standard data.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingStandardBenchmarkData", "<script language='javascript'>alert('Standard/Benchmark data was changed by Office Staff.'); </script>", false);
            }


            // hdn_category_id follows the assignment's category, so actions after this one act on
            // that category.
            hdn_category_id.Value = dt.Rows[0]["CategoryID"].ToString();
            if (standAlone)
            {
                ph_category_stand_alone.Visible = true;
                ph_add_assignment_link.Visible = false;
                ph_category_not_stand_alone.Visible = false;
            }
            else
            {
                ph_category_stand_alone.Visible = false;
                ph_add_assignment_link.Visible = true;
                // Not showing since free format has no category weight. Can only set category 
                // at assignment level or calculated based on points
                if (modeChecked == 3)
                {
                    ph_category_not_stand_alone.Visible = false;
                }
                else
                {
                    ph_category_not_stand_alone.Visible = true;
                }
            }
        }
        else
        {
            // When no row is found, only the assignment fields and the benchmark selection are
            // reset, and the category ID is set to "0". The category fields keep whatever they
            // showed before.
            txt_assignment_name.Text = "";
            rad_txt_assignment_description.Content = "";
            txt_assignment_date.Text = "";
            txt_assignment_weight.Text = "";
            txt_assignment_max_score.Text = "";
            txt_assignment_sort.Text = "";

            hdn_selected_standard_code.Value = "";
            hdn_selected_benchmark_code_current.Value = "";
            lbl_selected_standard_name.Text = "No Benchmark Selected";
            lbl_selected_benchmark_name.Text = "";

            hdn_category_id.Value = "0";
        }

        // This lock check runs even when no assignment row was found, and it uses the assignment
        // ID from the link.
        DataTable dtBenchAssignments = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + gradebookCompetencyBenchmarkTableName + " WHERE AssignmentID = " + assignmentId.ToString() + ";");

        // If benchmark has a value, then the standard/benchmark group/benchmark and category links establish the
        // assignment is tied to an instance which coulde be an instance created by the teacher or an instance
        // imported from Standards Manager via the Sync Course process.
        if (dtBenchAssignments.Rows.Count > 0)
        {
            ddl_category_change.Enabled = false;
            ddl_category_change.CssClass = "dropdownlist_readonly";
            txt_assignment_name.Enabled = false;
            txt_assignment_name.CssClass = "textbox_readonly";
            txt_category_name.Enabled = false;
            txt_category_name.CssClass = "textbox_readonly";
        }
        else
        {
            ddl_category_change.Enabled = true;
            ddl_category_change.CssClass = "dropdownlist";
            txt_assignment_name.Enabled = true;
            txt_assignment_name.CssClass = "textbox";
            txt_category_name.Enabled = true;
            txt_category_name.CssClass = "textbox";
        }

        // The mode settings are applied first, and then the assignment weight box is set up for
        // the category's weight type.
        ManageWeightPointsState();
        ManageCategoryAssignmentWeightTypes();
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }

        // Refreshes the main update panel so the loaded values and locks reach the browser.
        update_panel_main.Update();
    }


    /// <summary>
    /// Sets up the assignment weight box from the number stored in
    /// hdn_category_assignment_weight_type. Types 1 and 2 make it read-only, type 3 makes it
    /// editable, and any other number leaves it unchanged.
    /// </summary>
    protected void ManageCategoryAssignmentWeightTypes()
    {
        switch (Convert.ToInt32(hdn_category_assignment_weight_type.Value))
        {
            case 1:
                txt_assignment_weight.CssClass = "data";
                txt_assignment_weight.ReadOnly = true;
                break;
            case 2:
                txt_assignment_weight.CssClass = "data";
                txt_assignment_weight.ReadOnly = true;
                break;
            case 3:
                txt_assignment_weight.CssClass = "textbox";
                txt_assignment_weight.ReadOnly = false;
                // Input is limited to five characters, enough for a value such as "100.0".
                txt_assignment_weight.MaxLength = 5;
                txt_assignment_weight.Columns = 5;
                break;
        }
    }


    /// <summary>
    /// Shows the controls for the calculation mode in rbl_calculate. Mode 1 shows weights, mode 2
    /// shows points and mode 3 shows the logic rule grid. Each mode shows exactly one of the three
    /// grids, and any other value changes nothing.
    /// </summary>
    protected void ManageWeightPointsState()
    {
        switch (Convert.ToInt32(rbl_calculate.SelectedValue))
        {
            // Mode 1 is the only mode where both the category weight and the assignment weight
            // inputs are shown.
            case 1:
                // Manually input weight for category and manually input weighting type to the assignments
                lbl_category_weight.Visible = true;
                txt_category_weight.Visible = true;
                lbl_assignment_weight.Visible = true;
                txt_assignment_weight.Visible = true;
                lbl_assignment_weights.Visible = true;
                ddl_assignment_weights.Visible = true;
                gv_weights.Visible = true;
                gv_points.Visible = false;
                gv_logic_rule.Visible = false;
                lbl_category_total_weight.Visible = true;
                lbl_category_total_points.Visible = false;
                ph_category_not_stand_alone.Visible = true;
                break;
            case 2:
                // No input for category weights since it is set at the assignment level (points out of total) 
                lbl_category_weight.Visible = false;
                txt_category_weight.Visible = false;
                lbl_assignment_weight.Visible = false;
                txt_assignment_weight.Visible = false;
                lbl_assignment_weights.Visible = false;
                ddl_assignment_weights.Visible = false;
                gv_weights.Visible = false;
                gv_points.Visible = true;
                gv_logic_rule.Visible = false;
                lbl_category_total_weight.Visible = false;
                lbl_category_total_points.Visible = true;
                ph_category_not_stand_alone.Visible = true;
                break;
            case 3:
                // No input for category weights since free format calculates on points
                lbl_category_weight.Visible = false;
                txt_category_weight.Visible = false;
                lbl_assignment_weight.Visible = false;
                txt_assignment_weight.Visible = false;
                lbl_assignment_weights.Visible = false;
                ddl_assignment_weights.Visible = false;
                gv_weights.Visible = false;
                gv_points.Visible = false;
                gv_logic_rule.Visible = true;
                lbl_category_total_weight.Visible = false;
                lbl_category_total_points.Visible = false;
                ph_category_not_stand_alone.Visible = false;
                break;
        }
    }


    /// <summary>
    /// Clears the category editor for a new category, using "0" as the ID of a category that does
    /// not exist yet. Defaults are white color, weight type "2", zero points and sort order, and
    /// both checkboxes unchecked and enabled.
    /// </summary>
    protected void lb_add_category_Click(object sender, EventArgs e)
    {
        hdn_category_id.Value = "0";
        txt_category_name.Text = "";
        txt_category_date.Text = "";
        txt_category_max_score.Text = "0";
        txt_category_weight.Text = "0.0";
        txt_low_drop_scores.Text = "0";
        txt_category_sort.Text = "0";

        rad_category_color.SelectedColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");

        // Weight type "2" is stored in the hidden field so that
        // ManageCategoryAssignmentWeightTypes later treats assignment weights as read-only for
        // this category.
        ddl_assignment_weights.SelectedValue = "2";
        hdn_category_assignment_weight_type.Value = ddl_assignment_weights.SelectedValue;

        cb_stand_alone.Enabled = true;
        cb_stand_alone.Checked = false;
        cb_extra_credit.Enabled = true;
        cb_extra_credit.Checked = false;

        ph_category_stand_alone.Visible = false;
        ph_category_not_stand_alone.Visible = true;

        ph_assignment_add_items.Visible = false;
        ph_category_add_items.Visible = true;
        ph_add_category_link.Visible = false;
        ph_delete_category_link.Visible = false;
        ph_delete_assignment_link.Visible = false;
        // Every add and delete link is hidden while a new category is being entered.
        ph_add_assignment_link.Visible = false;
        txt_category_name.Enabled = true;
        txt_assignment_name.Enabled = true;

        // The mode settings run last, so in mode 3 they hide ph_category_not_stand_alone again
        // after it was shown above.
        ManageWeightPointsState();
        ManageCalculateOptions();

        txt_category_name.Focus();
        update_panel_main.Update();
    }


    /// <summary>
    /// Prepares the assignment editor for a new assignment with ID "0" in the category already kept
    /// in hdn_category_id. Fields get default values and any benchmark selection is cleared.
    /// </summary>
    protected void lb_add_assignment_Click(object sender, EventArgs e)
    {
        hdn_assignment_id.Value = "0";
        txt_assignment_name.Text = "";
        txt_assignment_date.Text = "";
        txt_assignment_max_score.Text = "0";
        txt_assignment_sort.Text = "0";
        txt_assignment_weight.Text = "0.0";

        // For the client numbers listed below, the date defaults to today and
        // hdn_AssignDateRequired is set to "1". For any other client number, the date is blank and
        // the flag is "0".
        int actclientnum = Lic_Specs.GetClientNumAsLong();
        string default_ass_date = "";
        switch (actclientnum)
        {
            case 170:
            case 1950:
            case 1980:
            case 2996:
                // The date is built month/day/year with no zero padding.
                default_ass_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
                txt_assignment_date.Text = default_ass_date;
                hdn_AssignDateRequired.Value = "1";
                break;
            default:
                txt_assignment_date.Text = default_ass_date;
                hdn_AssignDateRequired.Value = "0";
                break;
        }

        // A new assignment starts with no standard or benchmark, so the popup later opens with the
        // first standard and "No Benchmark" selected.
        hdn_selected_standard_code.Value = "";
        hdn_selected_benchmark_code_current.Value = "";
        lbl_selected_standard_name.Text = "No Benchmark Selected";
        lbl_selected_benchmark_name.Text = "";

        ph_assignment_add_items.Visible = true;
        ph_category_add_items.Visible = false;
        ph_add_category_link.Visible = false;
        ph_delete_category_link.Visible = false;
        ph_delete_assignment_link.Visible = false;
        ph_add_assignment_link.Visible = false;
        txt_assignment_name.Enabled = true;
        txt_category_name.Enabled = true;
        // The category dropdown is disabled, so a new assignment cannot be moved to another
        // category while it is being added.
        ddl_category_change.Enabled = false;

        // The weight box is set up for the category's weight type still kept in the hidden field
        // from the last category or assignment that was loaded.
        ManageWeightPointsState();
        ManageCategoryAssignmentWeightTypes();

        txt_assignment_name.Focus();
        update_panel_main.Update();
    }
}
