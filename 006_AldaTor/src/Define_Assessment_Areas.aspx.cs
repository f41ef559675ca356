/*
 * Code-behind for a page that sets up assessment areas for one course section, term and teacher.
 * It switches which weight, points and average-calculation inputs are shown or editable, based on
 * codes held in hidden fields and on radio-list choices. It fills the standard and benchmark
 * drop-downs from tables whose names depend on year and building, and warns when lowering the
 * number of assessments would leave results beyond the new count. It can also replace a section's
 * result definitions with template rows. Most methods share the course number, section and term
 * code kept in hidden fields, and ToSqlInteger turns each of them into an unquoted SQL literal.
 */
using System;
using System.Data;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using System.Web;

public partial class Competency_Define_Competency_Areas : System.Web.UI.Page
{
    /// <summary>
    /// Reads the hidden weight-type code. Codes 1 and 2 make the assignment weight a read-only
    /// display, code 3 makes it an editable five-character box, and any other number leaves the box
    /// as it was. A non-numeric hidden value makes Convert.ToInt32 throw.
    /// </summary>
    protected void ManageCategoryAssignmentWeightTypes()
    {
        switch (Convert.ToInt32(hdn_category_assignment_weight_type.Value))
        {
            case 1: // All assignments have equal weight - %
                txt_assignment_weight.CssClass = "data";
                txt_assignment_weight.ReadOnly = true;
                break;

            case 2: // Each assignment can have a different weight (in %)  This ensures 100% total for all assignments in this category.         
                txt_assignment_weight.CssClass = "data";
                txt_assignment_weight.ReadOnly = true;
                break;

            case 3: // Each assignment can have a different weight (in points).  This can be more or less than the points given v the points possible for this category
                txt_assignment_weight.CssClass = "textbox";
                txt_assignment_weight.ReadOnly = false;
                // Five characters is enough for a point weight such as "100.5" and caps what can
                // be typed.
                txt_assignment_weight.MaxLength = 5;
                txt_assignment_weight.Columns = 5;
                break;
        }
    }

    /// <summary>
    /// Only grade-calculation code 1 shows the category and assignment weight inputs. Codes 2 and 3
    /// hide all four controls, and any other code leaves their visibility unchanged.
    /// </summary>
    protected void ManageWeightPointsState()
    {
        switch (Convert.ToInt32(hdn_grade_calculation.Value))
        {
            // Weighted Percent
            case 1:
                lbl_category_weight.Visible = true;
                txt_category_weight.Visible = true;
                lbl_assignment_weight.Visible = true;
                txt_assignment_weight.Visible = true;
                break;

            // Total Points
            case 2:
                lbl_category_weight.Visible = false;
                txt_category_weight.Visible = false;
                lbl_assignment_weight.Visible = false;
                txt_assignment_weight.Visible = false;
                break;

            // Points with Extra Credit
            case 3:
                lbl_category_weight.Visible = false;
                txt_category_weight.Visible = false;
                lbl_assignment_weight.Visible = false;
                txt_assignment_weight.Visible = false;
                break;
        }
    }

    /// <summary>
    /// Shows the add-area Save and Cancel buttons again. No field values are reset here.
    /// </summary>
    protected void btn_cancel_category_OnClick(object sender, EventArgs e)
    {
        btn_Save_Add_Area.Visible = true;
        btn_Cancel_Add_Area.Visible = true;
    }

    /// <summary>
    /// Does the same as the category cancel handler: it shows the add-area Save and Cancel buttons
    /// and resets nothing else.
    /// </summary>
    protected void btn_cancel_assignment_OnClick(object sender, EventArgs e)
    {
        btn_Save_Add_Area.Visible = true;
        btn_Cancel_Add_Area.Visible = true;
    }

    /// <summary>
    /// Returns the add form to type "0", which hides the category section and uses the plain name
    /// label, and restores a category weight of "1.0".
    /// </summary>
    protected void ResetCategoryData()
    {
        lbl_Add_assessment_area_name.Text = hdn_assessment_area_name.Value + " Name:";
        rbl_Add_assessment_area_type.SelectedValue = "0";
        ph_add_category.Visible = false;
        txt_category_weight.Text = "1.0";

        // Reapplies the enabled state and zeroing of the four calculation fields for whichever
        // average option is currently selected.
        ManageCalculateOptions();

        // Sends the changed controls back in this panel's partial-page response, so the reset is
        // visible without a full reload.
        update_panel_Add_Assessment_Area.Update();
    }

    protected void rbl_calculate_average_options_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ManageCalculateOptions();
    }

    /// <summary>
    /// Each option, "1" to "4", enables exactly one of the four number boxes, and the other three
    /// are disabled, greyed and set to "0". The enabled box gets a starting value only while
    /// btn_edit is disabled, so values loaded for editing are kept when the edit button is enabled.
    /// For example, option "3" with btn_edit disabled gives a decaying average of "100" and "0" in
    /// the other three boxes. A selection outside "1" to "4", including no selection, changes
    /// nothing.
    /// </summary>
    protected void ManageCalculateOptions()
    {
        switch (rbl_calculate_average_options.SelectedValue)
        {
            case "1":
                txt_high_scores_to_use.Enabled = true;
                txt_high_scores_to_use.CssClass = "textbox";
                // An enabled btn_edit means an existing record is shown, so the loaded text is
                // left alone.
                if (!btn_edit.Enabled)
                {
                    txt_high_scores_to_use.Text = "1";
                }

                txt_calculate_average_recent_scores.Enabled = false;
                txt_calculate_average_recent_scores.CssClass = "textbox_readonly";
                txt_calculate_average_recent_scores.Text = "0";

                txt_decaying_average.Enabled = false;
                txt_decaying_average.CssClass = "textbox_readonly";
                txt_decaying_average.Text = "0";

                txt_proficiency_target_number.Enabled = false;
                txt_proficiency_target_number.CssClass = "textbox_readonly";
                txt_proficiency_target_number.Text = "0";

                break;
            case "2":
                txt_high_scores_to_use.Enabled = false;
                txt_high_scores_to_use.CssClass = "textbox_readonly";
                txt_high_scores_to_use.Text = "0";

                txt_calculate_average_recent_scores.Enabled = true;
                txt_calculate_average_recent_scores.CssClass = "textbox";
                if (!btn_edit.Enabled)
                {
                    txt_calculate_average_recent_scores.Text = "1";
                }

                txt_decaying_average.Enabled = false;
                txt_decaying_average.CssClass = "textbox_readonly";
                txt_decaying_average.Text = "0";

                txt_proficiency_target_number.Enabled = false;
                txt_proficiency_target_number.CssClass = "textbox_readonly";
                txt_proficiency_target_number.Text = "0";

                break;
            case "3":
                txt_high_scores_to_use.Enabled = false;
                txt_high_scores_to_use.CssClass = "textbox_readonly";
                txt_high_scores_to_use.Text = "0";

                txt_calculate_average_recent_scores.Enabled = false;
                txt_calculate_average_recent_scores.CssClass = "textbox_readonly";
                txt_calculate_average_recent_scores.Text = "0";

                txt_decaying_average.Enabled = true;
                txt_decaying_average.CssClass = "textbox";
                if (!btn_edit.Enabled)
                {
                    txt_decaying_average.Text = "100";
                }

                txt_proficiency_target_number.Enabled = false;
                txt_proficiency_target_number.CssClass = "textbox_readonly";
                txt_proficiency_target_number.Text = "0";

                break;
            case "4":
                txt_high_scores_to_use.Enabled = false;
                txt_high_scores_to_use.CssClass = "textbox_readonly";
                txt_high_scores_to_use.Text = "0";

                txt_calculate_average_recent_scores.Enabled = false;
                txt_calculate_average_recent_scores.CssClass = "textbox_readonly";
                txt_calculate_average_recent_scores.Text = "0";

                txt_decaying_average.Enabled = false;
                txt_decaying_average.CssClass = "textbox_readonly";
                txt_decaying_average.Text = "0";

                txt_proficiency_target_number.Enabled = true;
                txt_proficiency_target_number.CssClass = "textbox";
                if (!btn_edit.Enabled)
                {
                    txt_proficiency_target_number.Text = "1";
                }
                break;
        }
    }

    /// <summary>
    /// Sets up the edit panel for the hidden area type: 0 for manual entry, 1 for an assignment
    /// score, 2 for a benchmark result. Any other type changes nothing except the final panel
    /// refresh.
    /// </summary>
    protected void ManageAssessmentTypeCalculations()
    {
        int assessment_area_type = Convert.ToInt32(hdn_assessment_area_type.Value);

        switch (assessment_area_type)
        {
            case 0:     // No specified Calculation Data - Manual Entry
                lbl_assessment_calculation_data.Text = "None";
                hdn_benchmark_id.Value = "0";
                ph_benchmark_result.Visible = false;
                ph_assignment_score.Visible = false;
                lbl_benchmark_name.Text = hdn_formative_assessment_name.Value + ":";
                txt_benchmark_name.Enabled = true;
                // Option "1" is forced and applied, and then high scores is disabled and zeroed as
                // well, so in manual mode all four calculation boxes end up disabled at "0" and
                // the options panel is hidden.
                rbl_calculate_average_options.SelectedValue = "1";
                ManageCalculateOptions();
                txt_high_scores_to_use.Enabled = false;
                txt_high_scores_to_use.CssClass = "textbox_readonly";
                txt_high_scores_to_use.Text = "0";
                pnl_calculate_average_options.Visible = false;
                break;
            case 1:     // Select an Assignment Already Defined
                lbl_assessment_calculation_data.Text = "Assignment Score";
                ph_benchmark_result.Visible = false;
                ph_assignment_score.Visible = true;
                lbl_benchmark_name.Text = hdn_formative_assessment_name.Value + "/Assignment:";
                txt_benchmark_name.Enabled = true;

                // The calculation fields follow the current option, and then the fourth radio item
                // is turned on or off depending on whether the section has any proficiency-target
                // result definition.
                ManageCalculateOptions();
                rbl_calculate_average_options.Enabled = true;
                if (!DoesProficiencyTargetRecordExist())
                {
                    // Items[3] is the fourth option, the proficiency target choice. If it is
                    // already selected, ManageCalculateOptions has just enabled the target box, so
                    // the box is disabled again here.
                    rbl_calculate_average_options.Items[3].Enabled = false;
                    txt_proficiency_target_number.Enabled = false;
                    txt_proficiency_target_number.CssClass = "textbox_readonly";
                }
                else
                {
                    rbl_calculate_average_options.Items[3].Enabled = true;
                }

                ManageCalculateOptions();
                rbl_calculate_average_options.Enabled = true;
                if (!DoesProficiencyTargetRecordExist())
                {
                    rbl_calculate_average_options.Items[3].Enabled = false;
                    txt_proficiency_target_number.Enabled = false;
                    txt_proficiency_target_number.CssClass = "textbox_readonly";
                }
                else
                {
                    rbl_calculate_average_options.Items[3].Enabled = true;
                }

                pnl_calculate_average_options.Visible = true;

                break;
            case 2:     // Select a Benchmark Result Already Defined
                lbl_assessment_calculation_data.Text = "Benchmark Result";

                // The benchmark table name is resolved for the current year and building before it
                // is used in the reset statement below.
                string tblGradebookCompetencyBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");

                ph_benchmark_result.Visible = true;
                ph_assignment_score.Visible = false;

                lbl_benchmark_name.Text = hdn_formative_assessment_name.Value + ":";
                txt_benchmark_name.Enabled = false;

                // Standards must be loaded before benchmarks, because
                // LoadBenchmarks_BenchmarkResults reads the selected standard value.
                LoadStandards_BenchmarkResults();

                // More than one item means real rows plus the placeholder. A single item is the
                // "not specified" entry, and there is nothing to select in it.
                if (ddl_sb_standards.Items.Count > 1)
                {
                    try
                    {
                        // The hidden value must match a bound StandardValue such as "3@12". An
                        // unmatched value makes SelectedValue throw, and the catch falls back to
                        // the placeholder.
                        ddl_sb_standards.SelectedValue = hdn_sb_standard_id.Value;
                    }
                    catch
                    {
                        ddl_sb_standards.SelectedIndex = 0;
                    }
                }

                LoadBenchmarks_BenchmarkResults();

                if (ddl_sb_benchmarks.Items.Count > 1)
                {
                    try
                    {
                        // The hidden value must match a bound BenchmarkValue such as "3@12&2$45".
                        // If it doesn't, the catch clears the stored link.
                        ddl_sb_benchmarks.SelectedValue = hdn_sb_benchmark_id.Value;
                    }
                    catch
                    {
                        //  if hdn fields for sb standard and sb benchmark ids don't contain proper values turn off connection to benchmark
                        // reset linkage fields back to null

                        TelmeLio.DataAccess.RunNonQueryTransaction(
                            "UPDATE " + tblGradebookCompetencyBenchmarks + " SET " +
                            "SubjectAreaID_SB = NULL , " +
                            "StandardID_SB = NULL , " +
                            "BenchmarkGroupID_SB = NULL , " +
                            "BenchmarkID_SB = NULL " +
                            "WHERE " +
                            "CourseNumber = " + ToSqlInteger(hdn_course_number.Value) + " AND " +
                            "SectionID = " + ToSqlInteger(hdn_course_section_id.Value) + " AND " +
                            "GradeTermCode = " + ToSqlInteger(hdn_grade_term_code.Value) + " AND " +
                            "SubjectAreaID = " + ToSqlInteger(hdn_subject_area_id.Value) + " AND " +
                            "StandardID = " + ToSqlInteger(hdn_standard_id.Value) + " AND " +
                            "BenchmarkGroupID = " + ToSqlInteger(hdn_benchmark_group_id.Value) + " AND " +
                            "ID = " + ToSqlInteger(hdn_benchmark_id.Value) + ";");

                        // After the link columns are cleared, both lists show their placeholder,
                        // so the form agrees with the record. If any key field is non-numeric, its
                        // clause compares to NULL and the update matches no rows.
                        ddl_sb_standards.SelectedIndex = 0;
                        ddl_sb_benchmarks.SelectedIndex = 0;
                    }
                }
                
                string tblSysinfoTermDates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

                // A benchmark ID of "0" marks a new benchmark, so the end-of-term date is filled
                // in from the term-dates table in mm/dd/yyyy form. If that term has no row,
                // Rows[0] throws.
                if (hdn_benchmark_id.Value == "0")
                {
                    DataTable dt_end_of_term_date =
                        TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(EndDate, '%m/%d/%Y') AS EndOfTermDate FROM " + tblSysinfoTermDates +
                                              " WHERE TermCode = " + ToSqlInteger(hdn_grade_term_code.Value) + ";");
                    txt_end_of_term_date.Text = dt_end_of_term_date.Rows[0]["EndOfTermDate"].ToString();
                }

                // Uses the same proficiency-target gating as the assignment-score case.
                ManageCalculateOptions();
                rbl_calculate_average_options.Enabled = true;
                if (!DoesProficiencyTargetRecordExist())
                {
                    rbl_calculate_average_options.Items[3].Enabled = false;
                    txt_proficiency_target_number.Enabled = false;
                    txt_proficiency_target_number.CssClass = "textbox_readonly";
                }
                else
                {
                    rbl_calculate_average_options.Items[3].Enabled = true;
                }

                pnl_calculate_average_options.Visible = true;

                break;
        }
        // This runs for every type, including unmatched ones, so the edit panel is always
        // re-rendered.
        update_panel_edit.Update();
    }

    /// <summary>
    /// Counts this section's result definitions flagged IsProficiencyTarget = 1 and returns true if
    /// there is at least one. A non-numeric course, section or term value becomes NULL, matches
    /// nothing, and so gives false.
    /// </summary>
    protected bool DoesProficiencyTargetRecordExist()
    {
        string tblGradebookCompetencyResultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string courseNumber = ToSqlInteger(hdn_course_number.Value);
        string sectionID = ToSqlInteger(hdn_course_section_id.Value);
        string gradeTermCode = ToSqlInteger(hdn_grade_term_code.Value);

        DataTable dt =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblGradebookCompetencyResultDefs +
                " WHERE CourseNumber = " + courseNumber +
                " AND SectionID = " + sectionID +
                " AND GradeTermCode = " + gradeTermCode +
                " AND IsProficiencyTarget = 1;");

        if (dt.Rows.Count == 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Rebuilds the benchmark list for the newly chosen standard. The benchmark name box keeps its
    /// old text until a benchmark is picked.
    /// </summary>
    protected void ddl_sb_standards_SelectedIndexChanged(Object sender, EventArgs e)
    {
        LoadBenchmarks_BenchmarkResults();
    }

    /// <summary>
    /// Index 0 is the placeholder, so it empties the name. Any other choice copies the benchmark's
    /// display text into the name box.
    /// </summary>
    protected void ddl_sb_benchmarks_SelectedIndexChanged(Object sender, EventArgs e)
    {
        if (ddl_sb_benchmarks.SelectedIndex == 0)
        {
            txt_benchmark_name.Text = "";
        }
        else
        {
            txt_benchmark_name.Text = ddl_sb_benchmarks.SelectedItem.Text;
        }
    }

    /// <summary>
    /// Builds the benchmark-instance ID from the course number. For a session year of 2021 or
    /// later, "C" is simply prefixed. For earlier years the number is padded to three digits: "7"
    /// becomes "C007", "42" becomes "C042" and "123" becomes "C123", while a number of any other
    /// length stays without a prefix. A missing session year converts to 0 and takes the padding
    /// branch.
    /// </summary>
    protected void LoadStandards_BenchmarkResults()
    {
        string tblGradebookCompetencySBBenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string tblSbSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string tblSbStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string tblSbBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string tblSbBenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        string courseNumberUpdated = hdn_course_number.Value;
        if (Convert.ToInt16(Session["schoolSpecsYear"]) >= 2021)
        {
            courseNumberUpdated = "C" + courseNumberUpdated;
        }
        else
        {
            switch(courseNumberUpdated.Length)
            {
                case 1:
                    courseNumberUpdated = "C00" + courseNumberUpdated;
                    break;
                case 2:
                    courseNumberUpdated = "C0" + courseNumberUpdated;
                    break;
                case 3:
                    courseNumberUpdated = "C" + courseNumberUpdated;
                    break;
            }
        }
        // The built ID goes through StringCleaner before being placed inside quotes in the query.
        string courseNumberStringSelect = Common_thread_safe.StringCleaner(courseNumberUpdated);

        // Lists each standard that has at least one benchmark with an instance for this course ID.
        // Its value joins the subject area and the standard as "SubjectAreaID@StandardID", which
        // LoadBenchmarks_BenchmarkResults later splits.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT s.SubjectAreaID , s.ID AS StandardID , CONCAT(s.SubjectAreaID, '@', s.ID) AS StandardValue , s.Name AS StandardName FROM " + tblSbSubjectAreas + " sa " +
            "JOIN " + tblSbStandards + " s ON sa.ID = s.SubjectAreaID " +
            "JOIN " + tblSbBenchmarks + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID " +
            "JOIN " + tblGradebookCompetencySBBenchmarkGroups + " bg ON b.BenchmarkGroupID = bg.ID " +
            "JOIN " + tblSbBenchmarkInstances + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID " +
            "WHERE bi.ID = '" + courseNumberStringSelect + "' ORDER BY s.ID;");

        // Clearing first means the no-rows branch leaves only the single "not specified" item.
        ddl_sb_standards.Items.Clear();

        if (dt.Rows.Count > 0)
        {
            ddl_sb_standards.DataSource = dt;
            ddl_sb_standards.DataTextField = "StandardName";
            ddl_sb_standards.DataValueField = "StandardValue";
            ddl_sb_standards.DataBind();
            // The placeholder is given value "0", which the other methods treat as no standard
            // chosen.
            ddl_sb_standards.Items.Insert(0, new ListItem("<Select Standard>", "0"));
        }
        else
        {
            ddl_sb_standards.Items.Add(new ListItem("Standard not specified for this course.", "0"));
        }
    }

    /// <summary>
    /// Derives the same instance ID as LoadStandards_BenchmarkResults, then lists the benchmarks
    /// under the selected standard. With no standard chosen, the list holds only a value-"0" "not
    /// specified" item.
    /// </summary>
    protected void LoadBenchmarks_BenchmarkResults()
    {
        string tblGradebookCompetencySbSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string tblGradebookCompetencySbStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string tblGradebookCompetencySbBenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string tblGradebookCompetencySbBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string tblGradebookCompetencySbBenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        string courseNumberUpdated = hdn_course_number.Value;
        if (Convert.ToInt16(Session["schoolSpecsYear"]) >= 2021)
        {
            courseNumberUpdated = "C" + courseNumberUpdated;
        }
        else
        {
            switch (courseNumberUpdated.Length)
            {
                case 1:
                    courseNumberUpdated = "C00" + courseNumberUpdated;
                    break;
                case 2:
                    courseNumberUpdated = "C0" + courseNumberUpdated;
                    break;
                case 3:
                    courseNumberUpdated = "C" + courseNumberUpdated;
                    break;
            }
        }
        string instanceIDStringSelect = Common_thread_safe.StringCleaner(courseNumberUpdated);

        string inputDataString = ddl_sb_standards.SelectedValue;

        ddl_sb_benchmarks.Items.Clear();

        if (inputDataString != "0")   // the user has selected a Standard
        {
            // Splits the value at "@". For example, "3@12" gives index 1, then a subject area of
            // "3" (characters 0 to 1) and a standard of "12" (from index 2 to the end).
            int index = inputDataString.IndexOf("@");
            int index2 = index + 1;
            int end = inputDataString.Length;

            string subjectAreaID = inputDataString.Substring(0, index);
            subjectAreaID = Common_thread_safe.StringCleaner(subjectAreaID);
            string standardID = inputDataString.Substring(index2, end - index2);
            standardID = Common_thread_safe.StringCleaner(standardID);

            // Each benchmark's value encodes all four keys as
            // "SubjectAreaID@StandardID&BenchmarkGroupID$ID", for example "3@12&2$45", and this
            // format is what the hidden benchmark value must match.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT DISTINCT b.SubjectAreaID , b.StandardID , b.BenchmarkGroupID , b.ID AS BenchmarkID , CONCAT(b.SubjectAreaID, '@', b.StandardID, '&', b.BenchmarkGroupID, '$', b.ID) AS BenchmarkValue , b.Name AS BenchmarkName FROM " + tblGradebookCompetencySbSubjectAreas + " sa " +
                "JOIN " + tblGradebookCompetencySbStandards + " s ON sa.ID = s.SubjectAreaID " +
                "JOIN " + tblGradebookCompetencySbBenchmarks + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID " +
                "JOIN " + tblGradebookCompetencySbBenchmarkGroups + " bg ON b.BenchmarkGroupID = bg.ID " +
                "JOIN " + tblGradebookCompetencySbBenchmarkInstances + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID " +
                "WHERE bi.ID = '" + instanceIDStringSelect + "' AND bi.SubjectAreaID = '" + subjectAreaID + "' AND bi.StandardID = '" + standardID + "' ORDER BY b.ID;");

            if (dt.Rows.Count > 0)
            {
                ddl_sb_benchmarks.DataSource = dt;
                ddl_sb_benchmarks.DataTextField = "BenchmarkName";
                ddl_sb_benchmarks.DataValueField = "BenchmarkValue";
                ddl_sb_benchmarks.DataBind();
                ddl_sb_benchmarks.Items.Insert(0, new ListItem("<Select Benchmark>", "0"));
            }
            else
            {
                // A single value-"0" item keeps the Items.Count > 1 test in
                // ManageAssessmentTypeCalculations from trying to restore a selection.
                ddl_sb_benchmarks.Items.Add(new ListItem("Benchmark not specified for this course.", "0"));
            }
        }
        else
        {
            ddl_sb_benchmarks.Items.Add(new ListItem("Benchmark not specified for this course.", "0"));
        }
    }

    /// <summary>
    /// Type 1 shows the category section and adds "(Category Name)" to the label. Types 0 and 2
    /// hide the section and use the plain label. The panel is refreshed afterwards, whatever the
    /// type.
    /// </summary>
    protected void rbl_Add_assessment_area_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        switch (Convert.ToInt32(rbl_Add_assessment_area_type.SelectedValue))
        {
            case 0:
                lbl_Add_assessment_area_name.Text = hdn_assessment_area_name.Value + " Name:";
                ph_add_category.Visible = false;
                break;

            case 1:
                lbl_Add_assessment_area_name.Text = hdn_assessment_area_name.Value + " Name (Category Name):";
                ph_add_category.Visible = true;
                break;

            case 2:
                lbl_Add_assessment_area_name.Text = hdn_assessment_area_name.Value + " Name:";
                ph_add_category.Visible = false;
                break;
        }
        update_panel_Add_Assessment_Area.Update();
    }


    /// <summary>
    /// When the new count is below the original, the code looks for this teacher's saved results
    /// (ResultID &gt; 0) on the selected benchmark whose AssessmentID is above the new count. For
    /// example, lowering the count from 5 to 3 checks assessments 4 and 5. The handler only sets
    /// the warning and changes no data, and an equal or higher count clears the warning.
    /// </summary>
    protected void ddl_timesAssessed_SelectedIndexChanged(object sender, EventArgs e)
    {
        int timesAssessed = Convert.ToInt32(ddl_timesAssessed.SelectedValue);
        if (timesAssessed < Convert.ToInt32(orig_timesAssessed.Value))
        {
            string tblGradebookCompetencyBenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
            string subjectAreaID = ddl_subject_area.SelectedValue;
            string standardID = ddl_standard.SelectedValue;
            string benchmarkGroupID = ddl_benchmark_group.SelectedValue;
            string benchmarkID = lbox_benchmarks.SelectedValue;
            subjectAreaID = ToSqlInteger(subjectAreaID);
            benchmarkGroupID = ToSqlInteger(benchmarkGroupID);
            standardID = ToSqlInteger(standardID);
            benchmarkID = ToSqlInteger(benchmarkID);
            string cn = ToSqlInteger(hdn_course_number.Value);
            string sid = ToSqlInteger(hdn_course_section_id.Value);
            string gtc = ToSqlInteger(hdn_grade_term_code.Value);
            // The teacher number limits the check to results entered by the current teacher.
            int tn = AldaTor.Gradebook.GetCurrentTeacherNum();
            DataTable dt =
                TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblGradebookCompetencyBenchmarkResults +
                    " WHERE (CourseNumber = " + cn + ") AND (SectionID = " + sid + ") AND (GradeTermCode = " + gtc + ") " +
                    " AND (SubjectAreaID = " + subjectAreaID + ") AND (StandardID = " + standardID + ") " +
                    " AND (BenchmarkGroupID = " + benchmarkGroupID + ") AND (BenchmarkID = " + benchmarkID + ") " +
                    " AND (AssessmentID > " + timesAssessed.ToString() + ") AND ResultID > 0 " +
                    " AND (TeacherNumber = " + tn.ToString() + ");");
            if (dt.Rows.Count > 0)
            {
                lbl_times_assesed_warning.Text = "Warning: Original Number of Assessments (" + orig_timesAssessed.Value + ") have <br> Benchmark Results.  They will be deleted.";
                lbl_times_assesed_warning.Visible = true;
            }
            else
            {
                lbl_times_assesed_warning.Text = "";
                lbl_times_assesed_warning.Visible = false;
            }
        }
        else
        {
            lbl_times_assesed_warning.Text = "";
            lbl_times_assesed_warning.Visible = false;
        }
    }

    /// <summary>
    /// Replaces this section's result definitions with the template rows. If any existing
    /// definition is referenced by a benchmark result, an alert is shown and nothing is changed.
    /// Otherwise one batch deletes the section's definitions, inserts a copy of each template, and
    /// is run in one RunNonQueryTransaction call before LoadResultDefs is called.
    /// </summary>
    protected void lb_add_default_result_defs_Click(object sender, EventArgs e)
    {
        string tblGradebookCompetencyResultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string tblGradebookCompetencyBenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        // Unlike ToSqlInteger, Convert.ToInt32 throws here if a hidden value is non-numeric, so
        // the handler stops before any query runs.
        int courseNumber = Convert.ToInt32(hdn_course_number.Value);
        int courseSectionID = Convert.ToInt32(hdn_course_section_id.Value);
        int gradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value);

        // Templates are read before the usage check. If there are no templates, the batch only
        // deletes the section's definitions.
        DataTable dt_templates = LoadDefaultResultDefs();

        string sqlInserts = "";

        // check results defs to make sure values are not being used - if so, stop and give message
        DataTable dt =
                    TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT CAST(ID AS SIGNED) AS ID , Value FROM " + tblGradebookCompetencyResultDefs +
                        " WHERE CourseNumber = " + courseNumber.ToString() +
                        " AND SectionID = " + courseSectionID.ToString() +
                        " AND GradeTermCode = " + gradeTermCode.ToString() + 
                        " ORDER BY ID DESC;");

        // Runs one join query per existing definition, from the highest ID down, and the first
        // definition found in use is the one named in the alert.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int resultID = Convert.ToInt32(dt.Rows[i]["ID"]);

            DataTable d2 =
                TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT d.ID , d.Name , d.Description , d.ResultColor , d.Value FROM " + tblGradebookCompetencyResultDefs + " d " +
                    "JOIN " + tblGradebookCompetencyBenchmarkResults + " br ON d.CourseNumber = br.CourseNumber AND d.SectionID = br.SectionID AND d.GradeTermCode = br.GradeTermCode AND d.ID = br.ResultID " +
                    "WHERE d.CourseNumber = " + courseNumber.ToString() + " AND d.SectionID = " + courseSectionID.ToString() +
                    " AND d.GradeTermCode = " + gradeTermCode.ToString() + " AND d.ID = " + resultID.ToString() + ";");

            if (d2.Rows.Count > 0)
            {
                string v = d2.Rows[0]["Value"].ToString();
                v = string.Format("{0:0.0}", v);
                // The alert is registered as a client script block, so it runs when the page
                // response reaches the browser. The return leaves every definition untouched.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "StopDeleteResultDef", "<script language='javascript'>alert('This Result Definition (value=" + v + ") is being used as a current Benchmark Result.'); </script>", false);
                return;
            }
        }

        // The delete comes first in the same batch, so the section ends with exactly the template
        // set rather than a mix of old and new rows.
        sqlInserts = "DELETE FROM " + tblGradebookCompetencyResultDefs +
                    " WHERE CourseNumber = " + courseNumber.ToString() + " AND SectionID = " + courseSectionID.ToString() +
                    " AND GradeTermCode = " + gradeTermCode.ToString() + ";";

        for (int t = 0; t < dt_templates.Rows.Count; t++)
        {
            int id = Convert.ToInt32(dt_templates.Rows[t]["ID"]);
            string name = Common_thread_safe.StringCleaner(dt_templates.Rows[t]["Name"].ToString());
            string description = Common_thread_safe.StringCleaner(dt_templates.Rows[t]["Description"].ToString());
            string resultColor = dt_templates.Rows[t]["ResultColor"].ToString();
            double value = Convert.ToDouble(dt_templates.Rows[t]["Value"]);
            bool isProficiencyTarget = Convert.ToBoolean(dt_templates.Rows[t]["IsProficiencyTarget"]);
            bool isNotUsedInCalculation = Convert.ToBoolean(dt_templates.Rows[t]["IsNotUsedInCalculation"]);

            // Each copy keeps the template's ID, name, color and value, uses subject area '1', and
            // leaves Cutoff and both SB link columns NULL. bool.ToString gives "True" or "False",
            // which the query text carries unquoted.
            sqlInserts = sqlInserts +
                        "INSERT INTO " + tblGradebookCompetencyResultDefs +
                        " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, ID, Name, Description, Cutoff, ResultColor, Value, IsProficiencyTarget, IsNotUsedInCalculation, SB_SubjectAreaID, SB_ID) VALUES" +
                        "(" + courseNumber.ToString() + ", " + courseSectionID.ToString() + ", " + gradeTermCode.ToString() + ", '1', " + id.ToString() + ", '" + name + "', '" + description + "', NULL, '" + resultColor + "', " + value.ToString() + ", " + isProficiencyTarget.ToString() + ", " + isNotUsedInCalculation.ToString() + ", NULL, NULL);";
        }

        TelmeLio.DataAccess.RunNonQueryTransaction(sqlInserts);
        LoadResultDefs();
    }

    /// <summary>
    /// Templates are the rows whose course, section and term are all 0. They are ordered with
    /// definitions used in the calculation first, then by value from high to low, then by name
    /// descending.
    /// </summary>
    protected DataTable LoadDefaultResultDefs()
    {
        string tblGradebookCompetencyResultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT ID , ResultColor , Name , Description , Value , IsProficiencyTarget , IsNotUsedInCalculation FROM " + tblGradebookCompetencyResultDefs +
            " WHERE CourseNumber = 0 AND SectionID = 0 AND GradeTermCode = 0 ORDER BY IsNotUsedInCalculation, Value DESC, Name DESC;");
    }

    /// <summary>
    /// Returns the parsed number as text, or "NULL". For example, "42" gives "42", "-3" gives "-3",
    /// " 7 " gives "7" and "" or "abc" gives "NULL". The result is only digits with an optional
    /// minus sign, or the keyword, so it can be joined into SQL unquoted, and "= NULL" in a WHERE
    /// clause matches no rows.
    /// </summary>
    private static string ToSqlInteger(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "NULL";
    }

}
