/*
 * Renders a progress report as a chain of nested Repeater ItemDataBound handlers. Each handler
 * takes its item's DataRowView and binds an inner repeater to a named DataRelation through
 * CreateChildView, so the outer repeater's data must come from a DataSet that holds every relation
 * named here. For each student row, the page checkboxes and the grade calculation type decide
 * which placeholders show and whether the weighted ("_w") or total-points ("_tp") category and
 * assignment repeaters are bound; a SQL query per row loads the competency legend. The button
 * handlers open popups, or copy this teacher's temp report rows into the office table and then
 * clear them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;

public partial class progress_report : System.Web.UI.Page
{
    #region Event Handlers

    /// <summary>
    /// Binds the nested rpt_students repeater of each course row to that row's children under the
    /// "CourseSectionGradeTerm" relation, which hands control on to rpt_students_ItemDataBound.
    /// </summary>
    protected void rpt_courses_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_students;

        // FindControl searches only this item's naming container, so each course item binds its
        // own copy of rpt_students.
        rpt_students = (Repeater)e.Item.FindControl("rpt_students");

        // CreateChildView returns only the child rows of this one row, so each course shows just
        // its own students; the relation must exist in the row's DataSet.
        rpt_students.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTerm");
        rpt_students.DataBind();
    }

    /// <summary>
    /// The same nesting for a student-first layout, where the children come through the "StuRefNum"
    /// relation instead.
    /// </summary>
    protected void rpt_students_main_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_students;

        rpt_students = (Repeater)e.Item.FindControl("rpt_students");

        rpt_students.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
        rpt_students.DataBind();
    }

    /// <summary>
    /// Builds one student's report block: it fills the present-grade text, binds categories,
    /// comments and the legend, and sets the visibility of each placeholder from the page
    /// checkboxes and the row's calculation settings.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_categories;
        Repeater rpt_comments;
        Repeater rpt_additional_comments;

        Label lbl_present_grade_data;
        Label lbl_summary_school;
        Label lbl_report_date_data;
        Label lbl_percentage_display;
        Label lbl_points;
        Label lbl_grade_letter;
        Label lbl_missing_scores;

        PlaceHolder ph_present_grade;
        PlaceHolder ph_summary;
        PlaceHolder ph_cbg_formative_assessment_report;
        PlaceHolder ph_cbg_legend;
        PlaceHolder ph_cbg_legend1819;
        PlaceHolder ph_weight;
        PlaceHolder ph_total_points;

        bool show_present_grade;
        bool show_summary;
        // The date text is read once and copied unchanged into every student's block.
        string report_date = txt_report_date.Text;
        bool show_cbg;

        int CalculationType;
        bool IsGradeScaleBased;
        string missing_scores_data = "";
        int CourseNumber;
        int CourseSectionID;
        int GradeTermCode;

        DataTable dt_legend;

        // These checkbox states are identical for every row within one binding pass, so every
        // student in the report follows the same settings.
        show_present_grade = cb_present_grade.Checked;
        show_summary = cb_score_summary.Checked;
        show_cbg = cb_formative_assessment.Checked;

        // Header, footer and separator items carry no DataItem, so all of the work is limited to
        // data rows.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            #region "Load Data"

            // The template binds these values into labels and they are parsed back from the label
            // text; an empty or non-numeric label throws a FormatException.
            CourseNumber = Convert.ToInt32(((Label)e.Item.FindControl("lbl_course_number")).Text);
            CourseSectionID = Convert.ToInt32(((Label)e.Item.FindControl("lbl_course_section_id")).Text);
            GradeTermCode = Convert.ToInt32(((Label)e.Item.FindControl("lbl_grade_term_code")).Text);
            CalculationType = Convert.ToInt32(((Label)e.Item.FindControl("lbl_grade_calculation_type")).Text);
            // Convert.ToBoolean accepts only "True" or "False" (case-insensitive); any other text
            // throws.
            IsGradeScaleBased = Convert.ToBoolean(((Label)e.Item.FindControl("lbl_is_grade_scale_based")).Text);

            lbl_present_grade_data = (Label)e.Item.FindControl("lbl_present_grade_data");
            lbl_summary_school = (Label)e.Item.FindControl("lbl_summary_school");
            lbl_report_date_data = (Label)e.Item.FindControl("lbl_report_date_data");
            lbl_percentage_display = (Label)e.Item.FindControl("lbl_percentage_display");
            lbl_points = (Label)e.Item.FindControl("lbl_points");
            lbl_grade_letter = (Label)e.Item.FindControl("lbl_grade_letter");
            lbl_missing_scores = (Label)e.Item.FindControl("lbl_missing_scores");

            // The school name comes from the current building's license specs, so every student in
            // the report gets the same name.
            lbl_summary_school.Text = ZENRETIXLicense.Lic_Specs.CurrentBuildingSpecs().lic_Name;
            lbl_report_date_data.Text = report_date;

            ph_present_grade = (PlaceHolder)e.Item.FindControl("ph_present_grade");
            ph_summary = (PlaceHolder)e.Item.FindControl("ph_summary");
            ph_cbg_formative_assessment_report = (PlaceHolder)e.Item.FindControl("ph_cbg_formative_assessment_report");
            ph_cbg_legend = (PlaceHolder)e.Item.FindControl("ph_cbg_legend");
            ph_cbg_legend1819 = (PlaceHolder)e.Item.FindControl("ph_cbg_legend1819");
            ph_weight = (PlaceHolder)e.Item.FindControl("ph_weight");
            ph_total_points = (PlaceHolder)e.Item.FindControl("ph_total_points");

            // Only the present-grade placeholder is toggled here; its text is still computed below
            // whether or not it is shown.
            if (show_present_grade)
            {
                ph_present_grade.Visible = true;
            }
            else
            {
                ph_present_grade.Visible = false;
            }



            // Any text in the missing-scores label is appended to the grade line; an empty string
            // means nothing is added.
            missing_scores_data = lbl_missing_scores.Text;

            // A calculation type of 1 takes the weighted path, and any other value takes the
            // total-points path. For example, with labels "87.5%" and "B+" and no missing scores,
            // the line reads "87.5% B+".
            if (CalculationType == 1)
            {
                #region "Points by Percentage"
                ph_weight.Visible = true;
                ph_total_points.Visible = false;

                if (missing_scores_data == "")
                {
                    lbl_present_grade_data.Text = lbl_percentage_display.Text + " " + lbl_grade_letter.Text;
                }
                else
                {
                    lbl_present_grade_data.Text = lbl_percentage_display.Text + " " + lbl_grade_letter.Text + " " + missing_scores_data;
                }

                if (show_summary)
                {
                    // Categories are bound only when the summary is shown; otherwise the category
                    // and assignment handlers never run for this student.
                    rpt_categories = (Repeater)e.Item.FindControl("rpt_categories_w");
                    rpt_categories.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum1");
                    rpt_categories.DataBind();
                    ph_summary.Visible = true;
                }
                else
                {
                    ph_summary.Visible = false;
                }
                #endregion
            }
            else
            {
                #region "Total Points"
                ph_weight.Visible = false;
                ph_total_points.Visible = true;

                // On the total-points path the points come first unless the row is grade-scale
                // based. For example, "45/50", "90%" and "A" give "45/50 = 90% A", or just "90% A"
                // when the row is scale based.
                if (missing_scores_data == "")
                {
                    if (IsGradeScaleBased)
                    {
                        lbl_present_grade_data.Text = lbl_percentage_display.Text + " " + lbl_grade_letter.Text;
                    }
                    else
                    {
                        lbl_present_grade_data.Text = lbl_points.Text + " = " + lbl_percentage_display.Text + " " + lbl_grade_letter.Text;
                    }
                }
                else
                {
                    if (IsGradeScaleBased)
                    {
                        lbl_present_grade_data.Text = lbl_percentage_display.Text + " " + lbl_grade_letter.Text + " " + missing_scores_data;
                    }
                    else
                    {
                        lbl_present_grade_data.Text = lbl_points.Text + " = " + lbl_percentage_display.Text + " " + lbl_grade_letter.Text + " " + missing_scores_data;
                    }
                }
                if (show_summary)
                {
                    rpt_categories = (Repeater)e.Item.FindControl("rpt_categories_tp");
                    rpt_categories.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum1");
                    rpt_categories.DataBind();
                    ph_summary.Visible = true;
                }
                else
                {
                    ph_summary.Visible = false;
                }
                #endregion
            }

            // The comment repeaters are bound only when the relation has child rows; otherwise
            // they are left unbound. The child view is created twice, once for the count and once
            // as the data source.
            if (((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum2").Count > 0)
            {
                rpt_comments = (Repeater)e.Item.FindControl("rpt_comments");
                rpt_comments.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum2");
                rpt_comments.DataBind();
            }

            // The additional comments follow the same rule through their own relation.
            if (((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum3").Count > 0)
            {
                rpt_additional_comments = (Repeater)e.Item.FindControl("rpt_additional_comments");
                rpt_additional_comments.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum3");
                rpt_additional_comments.DataBind();
            }

            #endregion

            #region "Formative Assessment / CBG Legend"

            // lic_yearAsOfFall is added to 2000; for example, 19 gives 2019, which selects the
            // newer legend query and panel.
            int iLicYear = 2000 + ZENRETIXLicense.Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;

            string SqlTableName;

            // The legend table name is resolved through GetYearAndBuildingNumTablename and
            // concatenated straight into the SQL below.
            SqlTableName = TelmeLio.TableDefinitions.SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");

            string build_query;

            // The newer query also filters by GradeTermCode, orders by Value in descending order,
            // and adds display columns: ValueDisplay is blank when IsNotUsedInCalculation is 1,
            // and both flags are also returned as 'Yes' or 'No'.
            if (iLicYear >= 2019)
            {
                #region "If school year is past 18/19 include query with show legend for IsProficiencyTarget and IsNotUsedInCalculation"

                build_query = "SELECT CourseNumber " +
                    ", SectionID " +
                    ", SubjectAreaID " +
                    ", ID " +
                    ", Name " +
                    ", Description " +
                    ", Cutoff " +
                    ", ResultColor " +
                    ", Value " +
                    ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE Value END) AS ValueDisplay " +
                    ", IsProficiencyTarget " +
                    ", (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay " +
                    ", IsNotUsedInCalculation " +
                    ", (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay FROM " + SqlTableName +
                    " WHERE CourseNumber = " + CourseNumber.ToString() +
                    " AND SectionID = " + CourseSectionID.ToString() +
                    " AND GradeTermCode = " + GradeTermCode.ToString() +
                    " ORDER BY Value DESC;";

                #endregion
            }
            else
            {
                #region "Otherwise just return the legend"

                // The older query ignores the grade term and returns only the basic legend
                // columns, ordered by ID.
                build_query = "SELECT ID , ResultColor , Name , Description FROM " + SqlTableName +
                    " WHERE CourseNumber = " + CourseNumber.ToString() +
                    " AND SectionID = " + CourseSectionID.ToString() +
                    " ORDER BY ID;";
                #endregion
            }

            // One query runs for every student row, even though students in the same section and
            // term get identical results.
            dt_legend = TelmeLio.DataAccess.RunSqlQuerywithDataTable(build_query);

            // Exactly one of the two legend placeholders is made visible here, and each is paired
            // with its own repeater.
            if (iLicYear >= 2019)
            {
                #region "If school year is past 18/19 show the FormativeAssessment panel for the legend"
                ph_cbg_legend1819.Visible = false;

                ph_cbg_legend.Visible = true;
                rpt_categories = (Repeater)e.Item.FindControl("rpt_cbg_legend");
                rpt_categories.DataSource = dt_legend;
                rpt_categories.DataBind();
                #endregion
            }
            else
            {
                #region "Otherwise show the Legend1819 panel for the legend"
                ph_cbg_legend1819.Visible = true;

                ph_cbg_legend.Visible = false;
                rpt_categories = (Repeater)e.Item.FindControl("rpt_cbg_legend1819");
                rpt_categories.DataSource = dt_legend;
                rpt_categories.DataBind();
                #endregion
            }
            #endregion

            // Only ph_cbg_legend and the report placeholder are changed below; ph_cbg_legend1819
            // keeps the visibility set above.
            if (show_cbg == true)
            {
                #region "Show CBG Table"
                // If there are standards rows, both the report and the legend show. If there are
                // only benchmark results, only the legend shows. If there is neither, both are
                // hidden.
                if (((DataRowView)e.Item.DataItem).CreateChildView("StudentsStandards").Count > 0)
                {
                    ph_cbg_formative_assessment_report.Visible = true;
                    ph_cbg_legend.Visible = true;

                    rpt_categories = (Repeater)e.Item.FindControl("rpt_standards");

                    rpt_categories.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StudentsStandards");
                    rpt_categories.DataBind();

                }
                else if (((DataRowView)e.Item.DataItem).CreateChildView("StudentsBenchmarkResultsAssignments").Count > 0)
                {
                    ph_cbg_formative_assessment_report.Visible = false;
                    ph_cbg_legend.Visible = true;
                }
                else
                {
                    ph_cbg_formative_assessment_report.Visible = false;
                    ph_cbg_legend.Visible = false;
                }
                #endregion
            }
            else
            {
                #region "Do Not Show CBG Table"
                ph_cbg_legend.Visible = false;
                ph_cbg_formative_assessment_report.Visible = false;
                #endregion
            }
        }
    }

    /// <summary>
    /// For each weighted category, binds its assignments through the "StuRefNumCategoryID"
    /// relation; when IsHideRoundedAverageClient is true it hides the category average on data rows
    /// and the average column heading on the header row.
    /// </summary>
    protected void rpt_categories_w_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_assignments;

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            rpt_assignments = (Repeater)e.Item.FindControl("rpt_assignments_w");
            rpt_assignments.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNumCategoryID");
            rpt_assignments.DataBind();

            if (IsHideRoundedAverageClient())
            {
                ((Label)e.Item.FindControl("lbl_category_average")).Visible = false;
            }

        }
        else if (e.Item.ItemType == ListItemType.Header)
        {
            // The header row needs its own check so that the column heading is hidden together
            // with the values.
            if (IsHideRoundedAverageClient())
            {
                ((Label)e.Item.FindControl("lbl_average")).Visible = false;
            }
        }
    }

    /// <summary>
    /// The total-points counterpart of the weighted category handler, with the same relation and
    /// the same hiding rule.
    /// </summary>
    protected void rpt_categories_tp_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_assignments;

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            rpt_assignments = (Repeater)e.Item.FindControl("rpt_assignments_tp");
            rpt_assignments.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNumCategoryID");
            rpt_assignments.DataBind();

            if (IsHideRoundedAverageClient())
            {
                ((Label)e.Item.FindControl("lbl_category_average")).Visible = false;
            }

        }
        else if (e.Item.ItemType == ListItemType.Header)
        {
            if (IsHideRoundedAverageClient())
            {
                ((Label)e.Item.FindControl("lbl_average")).Visible = false;
            }
        }
    }

    /// <summary>
    /// Marks dropped assignments, shows the score note only when one exists, and binds the
    /// assignment's benchmarks when formative assessment is checked.
    /// </summary>
    protected void rpt_assignments_w_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Label lbl_assignment_dropped;
        int CalculationType;
        bool assignment_dropped;
        PlaceHolder ph_score_note;
        Repeater rpt_benchmarks;

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            lbl_assignment_dropped = (Label)e.Item.FindControl("lbl_assignment_dropped");
            // The label first holds the dropped flag as "True" or "False" and is then overwritten
            // with display text, so the template must bind a boolean into it.
            assignment_dropped = Convert.ToBoolean(lbl_assignment_dropped.Text);
            CalculationType = Convert.ToInt32(((Label)e.Item.FindControl("lbl_calculate_option")).Text);

            // The non-short-circuit & evaluates both operands, which gives the same result here.
            // Type 1 shows "(dropped)" and type 2 shows "(n/a)"; in any other case the label keeps
            // its template text and visibility.
            if (CalculationType == 1 & assignment_dropped)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(dropped)";
            }

            if (CalculationType == 2 & assignment_dropped)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(n/a)";
            }

            ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");

            // The note placeholder shows only when the note text is non-empty.
            if (((Label)e.Item.FindControl("lbl_score_note")).Text == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;
            }

            // The && short-circuits, so no child view is created when the checkbox is cleared.
            if (cb_formative_assessment.Checked && ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks").Count > 0)
            {
                rpt_benchmarks = (Repeater)e.Item.FindControl("rpt_benchmarks_assignments");

                rpt_benchmarks.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks");
                rpt_benchmarks.DataBind();
            }
        }
    }

    /// <summary>
    /// Repeats the weighted assignment logic for the total-points template: the same labels, the
    /// same dropped text rule and the same benchmark binding.
    /// </summary>
    protected void rpt_assignments_tp_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Label lbl_assignment_dropped;
        int CalculationType;
        bool assignment_dropped;
        PlaceHolder ph_score_note;
        Repeater rpt_benchmarks;

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            lbl_assignment_dropped = (Label)e.Item.FindControl("lbl_assignment_dropped");
            assignment_dropped = Convert.ToBoolean(lbl_assignment_dropped.Text);
            CalculationType = Convert.ToInt32(((Label)e.Item.FindControl("lbl_calculate_option")).Text);

            if (CalculationType == 1 & assignment_dropped)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(dropped)";
            }

            if (CalculationType == 2 & assignment_dropped)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(n/a)";
            }

            ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");

            if (((Label)e.Item.FindControl("lbl_score_note")).Text == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;
            }

            if (cb_formative_assessment.Checked && ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks").Count > 0)
            {
                rpt_benchmarks = (Repeater)e.Item.FindControl("rpt_benchmarks_assignments");

                rpt_benchmarks.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks");
                rpt_benchmarks.DataBind();
            }
        }
    }
    #endregion

    #region "Print And Email Reports"
    /// <summary>
    /// Only calls Show on mpe_report_save; nothing else happens on this postback.
    /// </summary>
    protected void btn_save_report_Click(object sender, EventArgs e)
    {
        mpe_report_save.Show();
    }

    /// <summary>
    /// Only calls Show on mpe_send_email.
    /// </summary>
    protected void btn_print_send_email_Click(object sender, EventArgs e)
    {
        mpe_send_email.Show();
    }

    /// <summary>
    /// Publishes the current teacher's generated report rows to the office table for the report id
    /// held in the hidden field.
    /// </summary>
    protected void btn_send_to_office_Click(object sender, EventArgs e)
    {
        string TempTable;
        string OfficeTable;
        int TeacherNum;
        int progress_report_id;
        string sql;
        string sqlDelete;
        string report_name;

        TempTable = TelmeLio.TableDefinitions.SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Temp");
        OfficeTable = TelmeLio.TableDefinitions.SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Office");
        TeacherNum = AldaTor.Gradebook.GetCurrentTeacherNum();
        // The hidden field must hold an integer; an empty value throws a FormatException before
        // any SQL runs.
        progress_report_id = Convert.ToInt32(hdn_progress_report_id.Value);
        report_name = lbl_report_name_data.Text;
        // The cleaned name is placed inside single quotes in the INSERT below.
        report_name = GalmeNia.Common_thread_safe.StringCleaner(report_name);
        // This call comes before the SQL below, which reads this teacher's rows from TempTable.
        CreateHtmlForTempTable();

        // The delete runs in the same transaction as the insert and before it, so sending the same
        // report id again replaces the teacher's earlier office rows instead of adding duplicates.
        sqlDelete = "DELETE FROM " + OfficeTable +
            " WHERE ProgressReportID = " + progress_report_id.ToString() +
            " AND TeacherNumber = " + TeacherNum.ToString() + ";";

        // INSERT ... SELECT copies the columns by position, so this list must match the column
        // order of OfficeTable; the report id and the name are literals, and NOW() stamps the copy
        // time.
        sql = "INSERT INTO " + OfficeTable +
            " SELECT " + progress_report_id.ToString() +
            " , '" + report_name + "'" +
            " , TeacherNumber" +
            " , CourseNumber" +
            " , CourseSectionID" +
            " , GradeTermCode" +
            " , ReportDate" +
            " , StuRefNum" +
            " , reportHTML" +
            " , NOW()" +
            " FROM " + TempTable + " " +
            " WHERE TeacherNumber = " + TeacherNum.ToString() + ";";

        // The temp rows are cleared in a separate second transaction; if it fails, the office copy
        // stays committed and the temp rows remain.
        TelmeLio.DataAccess.RunNonQueryTransaction(sqlDelete + sql);
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + TempTable +
            " WHERE TeacherNumber = " + TeacherNum.ToString() + ";");

        // addScriptTags is false because the script string already contains its own script
        // element.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SendToOffice", "<script language='javascript'>alert('Send To Office complete.'); </script>", false);

        // The button is disabled and the update panel is refreshed so the change shows in the
        // partial postback.
        btn_send_to_office.Enabled = false;
        update_panel_search.Update();
    }
    #endregion
}
