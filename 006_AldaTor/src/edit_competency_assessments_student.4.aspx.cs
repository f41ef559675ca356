/*
 * Renders each student's published gradebook report as nested repeaters: student, then category,
 * then assignment, then standard or benchmark, then result. Each level's ItemDataBound handler
 * binds the next level from the current DataRowView through CreateChildView on a named relation,
 * so every relation name used here must exist in the DataSet that feeds the outer repeater. The
 * calculation type on each student row picks one of two repeater chains, the _w chain or the _tp
 * chain, which differ only in which summary placeholders are shown. The page also builds two empty
 * table schemas, toggles a teacher preference for inactive students and reloads the panels, and
 * flags grid rows that carry notes. A nested class saves one assessment result and then
 * recalculates that student's grade.
 */
using System;
using System.Web.UI;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using System.Data;
using PrireTia;
using AldaTor;
using TelmeLio;
using System.Web.Script.Serialization;

public partial class edit_competency_assessments_student : System.Web.UI.Page
{
    /// <summary>
    /// Returns only a schema: 15 typed columns, with no rows, no primary key and no relations. Code
    /// that fills or reads the table must use these exact column names and types.
    /// </summary>
    protected System.Data.DataTable BuildMainCategoryDataTable()
    {
        System.Data.DataTable tbl = new System.Data.DataTable();
        System.Data.DataColumn col = new System.Data.DataColumn();

        //add columns to datatable
        col = new System.Data.DataColumn();
        // Int16 columns cannot store a value above 32767, so a larger course number, section or
        // term code cannot be put into these rows.
        col.DataType = System.Type.GetType("System.Int16");
        col.ColumnName = "CourseNumber";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Int16");
        col.ColumnName = "SectionID";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Int16");
        col.ColumnName = "GradeTermCode";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        // StuRefNum is Int64, wider than the other key columns, so student reference numbers
        // beyond the Int32 range still fit.
        col.DataType = System.Type.GetType("System.Int64");
        col.ColumnName = "StuRefNum";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "CategoryID";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "CategoryName";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        // The date is kept as text, so a sort on this column compares strings, not calendar order.
        col.ColumnName = "CategoryDate";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Double");
        col.ColumnName = "CategoryPoints";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        // Weight and score are strings rather than numbers, so they can hold preformatted display
        // text or an empty value instead of a numeric zero.
        col.ColumnName = "CategoryWeight";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "CategoryScore";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "RoundedAverage";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Boolean");
        // BlankScore and MissingScore are separate flags, so a row can be marked as one, both or
        // neither.
        col.ColumnName = "BlankScore";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Boolean");
        col.ColumnName = "MissingScore";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "ScoreNote";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "SortOrder";
        tbl.Columns.Add(col);

        return tbl;
    }

    /// <summary>
    /// Returns an empty 21-column schema for assignment rows. Its first five columns repeat the key
    /// columns of the category table, so rows of both tables can be matched on the same keys.
    /// AssignmentID and the drop and calculation settings are added after them.
    /// </summary>
    protected System.Data.DataTable BuildMainAssignmentDataTable()
    {
        System.Data.DataTable tbl = new System.Data.DataTable();
        System.Data.DataColumn col = new System.Data.DataColumn();

        //add columns to datatable
        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Int16");
        col.ColumnName = "CourseNumber";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Int16");
        col.ColumnName = "SectionID";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Int16");
        col.ColumnName = "GradeTermCode";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Int64");
        col.ColumnName = "StuRefNum";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "CategoryID";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "AssignmentID";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "AssignmentName";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "AssignmentDate";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Double");
        col.ColumnName = "AssignmentPoints";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "AssignmentWeight";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "AssignmentScore";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "AssignmentAverage";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Boolean");
        col.ColumnName = "BlankScore";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Boolean");
        col.ColumnName = "MissingScore";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Boolean");
        // DroppedAssignment marks a row that is excluded from the average. The assignment handlers
        // below turn a true value into "(dropped)" or "(n/a)" depending on the calculate option.
        col.ColumnName = "DroppedAssignment";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "ScoreNote";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "SortOrder";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "CalculateOption";
        tbl.Columns.Add(col);

        // LowScoresToDrop, RecentScores and DecayingAverage carry per-category calculation
        // settings alongside each assignment row.
        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "LowScoresToDrop";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "RecentScores";
        tbl.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.Double");
        col.ColumnName = "DecayingAverage";
        tbl.Columns.Add(col);

        return tbl;
    }

    /// <summary>
    /// Fills the header and summary of one student's report and then binds that student's category
    /// repeater and legend. Only Item and AlternatingItem rows carry a DataRowView, so the header,
    /// footer and separator are skipped.
    /// </summary>
    protected void rpt_students_publish_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        // Builds the publish date as month/day/year with no zero padding. For example, March 7
        // gives "3/7/" followed by the four-digit year.
        string now_data_str = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        // The hidden field holds an integer string. Any nonzero value becomes true, and text that
        // is not numeric throws a FormatException.
        bool is_grade_scale_based = Convert.ToBoolean(Convert.ToInt32(hdn_is_grade_scale_based.Value));

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // The calculation type is read back from a label in the item template, so that label
            // must contain an integer string.
            int calculation_type = Convert.ToInt32(((Label)e.Item.FindControl("lbl_grade_calculation_type")).Text);
            Label lbl_present_grade_data = (Label)e.Item.FindControl("lbl_present_grade_data");
            Label lbl_summary_school = (Label)e.Item.FindControl("lbl_summary_school");
            Label lbl_summary_teacher_name_data = (Label)e.Item.FindControl("lbl_summary_teacher_name_data");
            Label lbl_publish_date_data = (Label)e.Item.FindControl("lbl_publish_date_data");

            Label lbl_percentage_display = (Label)e.Item.FindControl("lbl_percentage_display");
            Label lbl_points = (Label)e.Item.FindControl("lbl_points");
            Label lbl_grade_letter = (Label)e.Item.FindControl("lbl_grade_letter");
            Label lbl_missing_scores = (Label)e.Item.FindControl("lbl_missing_scores");

            lbl_summary_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            lbl_summary_teacher_name_data.Text = Convert.ToString(AldaTor.Gradebook.GetSessionObj("TeacherName"));
            lbl_publish_date_data.Text = now_data_str;

            // The missing-scores label text is added to the end of the grade line. An empty string
            // means nothing is appended.
            string code_options = lbl_missing_scores.Text;

            PlaceHolder ph_weight = (PlaceHolder)e.Item.FindControl("ph_weight");
            PlaceHolder ph_total_points = (PlaceHolder)e.Item.FindControl("ph_total_points");
            PlaceHolder ph_cbg_formative_assessment_report = (PlaceHolder)e.Item.FindControl("ph_cbg_formative_assessment_report");
            PlaceHolder ph_cbg_legend = (PlaceHolder)e.Item.FindControl("ph_cbg_legend");
            PlaceHolder ph_present_grade = (PlaceHolder)e.Item.FindControl("ph_present_grade");
            PlaceHolder ph_legend = (PlaceHolder)e.Item.FindControl("ph_legend");

            Label lbl_Report_Name = (Label)e.Item.FindControl("lbl_Report_Name");
            lbl_Report_Name.Text = hdn_formative_assessment_name.Value;

            // Type 1 shows the weight section and binds rpt_categories_publish_w. Every other
            // value shows total points and binds rpt_categories_publish_tp.
            if (calculation_type == 1)
            {
                ph_present_grade.Visible = true;
                ph_legend.Visible = true;
                ph_weight.Visible = true;
                ph_total_points.Visible = false;

                // For example, with percentage "85%", letter "B" and code text "M", the line reads
                // "85% B M". With an empty code it reads "85% B".
                if (code_options == "")
                    lbl_present_grade_data.Text = lbl_percentage_display.Text + " " + lbl_grade_letter.Text;
                else
                    lbl_present_grade_data.Text = lbl_percentage_display.Text + " " + lbl_grade_letter.Text + " " + code_options;

                // Both branches use the same relation for the categories and differ only in which
                // repeater receives them.
                DataView assignment_categories = ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum1");
                Repeater rptr = ((Repeater)e.Item.FindControl("rpt_categories_publish_w"));
                rptr.DataSource = assignment_categories;
                rptr.DataBind();

                // When the student has no categories, the grade summary, legend and weight
                // sections are hidden, so no report totals are shown for that student.
                if (assignment_categories.Count == 0)
                {
                    ph_present_grade.Visible = false;
                    ph_legend.Visible = false;
                    ph_weight.Visible = false;
                }

            }
            else
            {
                ph_present_grade.Visible = true;
                ph_legend.Visible = true;
                ph_weight.Visible = false;
                ph_total_points.Visible = true;

                // Unless grading is scale-based, the points are put first. For example, points
                // "40/50" give "40/50 = 80% B".
                if (code_options == "")
                {
                    if (is_grade_scale_based)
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
                    if (is_grade_scale_based)
                    {
                        lbl_present_grade_data.Text = lbl_percentage_display.Text + " " + lbl_grade_letter.Text + " " + code_options;
                    }
                    else
                    {
                        lbl_present_grade_data.Text = lbl_points.Text + " = " + lbl_percentage_display.Text + " " + lbl_grade_letter.Text + " " + code_options;
                    }

                }

                DataView assignment_categories = ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum1");
                Repeater rptr = ((Repeater)e.Item.FindControl("rpt_categories_publish_tp"));
                rptr.DataSource = assignment_categories;
                rptr.DataBind();

                // Same empty-category rule as the type 1 branch, but here the total-points section
                // is hidden instead of the weight section.
                if (assignment_categories.Count == 0)
                {
                    ph_present_grade.Visible = false;
                    ph_legend.Visible = false;
                    ph_total_points.Visible = false;
                }

            }

            // The course, section and term keys come from labels in the item, so each label must
            // contain an integer string.
            int course_number = Convert.ToInt32(((Label)e.Item.FindControl("lbl_course_number")).Text);
            int course_section_id = Convert.ToInt32(((Label)e.Item.FindControl("lbl_course_section_id")).Text);
            int grade_term_code = Convert.ToInt32(((Label)e.Item.FindControl("lbl_grade_term_code")).Text);
            // The result definitions table name is worked out per year and building rather than
            // being fixed.
            string result_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
            // ValueDisplay is empty for results marked as not used in calculation, and holds Value
            // formatted to one decimal otherwise.
            string result_and_assessments_query = "SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , Value , (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay , IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay , IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";

            // A missing session value converts to 0. Then 0 shows the numeric value, 1 shows the
            // result name and 2 shows nothing. Any other number adds no ResultNameDescription
            // column to the query.
            int result_display = Convert.ToInt32(Session["CBGResultDisplay"]);
            switch (result_display)
            {
                case 0:
                    result_and_assessments_query += ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ResultNameDescription ";
                    break;
                case 1:
                    result_and_assessments_query += ", Name AS ResultNameDescription ";
                    break;
                case 2:
                    result_and_assessments_query += ", '' AS ResultNameDescription ";
                    break;
            }

            // Ordering by Value descending lists the highest result first in the legend.
            result_and_assessments_query += "FROM " + result_tablename + " WHERE CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + " ORDER BY Value DESC;";

            System.Data.DataTable dt_result_and_assessments = DataAccess.RunSqlQuerywithDataTable(result_and_assessments_query);

            // The legend repeater is bound for every student, but the branches below decide
            // whether its placeholder is visible.
            Repeater rpt_results_and_assessments = (Repeater)e.Item.FindControl("rpt_cbg_legend");
            rpt_results_and_assessments.DataSource = dt_result_and_assessments;
            rpt_results_and_assessments.DataBind();

            DataView assessment_standards = ((DataRowView)e.Item.DataItem).CreateChildView("StudentsStandards");
            DataView assessment_benchmarks = ((DataRowView)e.Item.DataItem).CreateChildView("StudentsBenchmarkResultsAssignments");

            // If the student has standards, both the formative report and the legend are shown. If
            // the student has only benchmark results, only the legend is shown. If there are
            // neither, both are hidden.
            if (assessment_standards.Count > 0)
            {
                ph_cbg_formative_assessment_report.Visible = true;
                ph_cbg_legend.Visible = true;

                Repeater rpt_standards = (Repeater)e.Item.FindControl("rpt_standards");
                rpt_standards.DataSource = assessment_standards;
                rpt_standards.DataBind();
            }
            else if (assessment_benchmarks.Count > 0)
            {
                ph_cbg_formative_assessment_report.Visible = false;
                ph_cbg_legend.Visible = true;
            }
            else
            {
                ph_cbg_formative_assessment_report.Visible = false;
                ph_cbg_legend.Visible = false;
            }
        }
    }

    /// <summary>
    /// Binds the assignments of one category in the weight chain and hides the note section when
    /// the note label is empty.
    /// </summary>
    protected void rpt_categories_publish_w_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt = ((Repeater)e.Item.FindControl("rpt_assignments_publish_w"));
            rpt.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNumCategoryID");
            rpt.DataBind();

            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");
            // Only an exactly empty string hides the note. A note made only of spaces still shows
            // the placeholder.
            if (lbl_score_note.Text == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;
            }
        }
    }

    /// <summary>
    /// Does the same work as the weight-chain category handler, but for the total-points chain. Any
    /// change to one should be matched in the other.
    /// </summary>
    protected void rpt_categories_publish_tp_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt = ((Repeater)e.Item.FindControl("rpt_assignments_publish_tp"));
            rpt.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNumCategoryID");
            rpt.DataBind();

            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");
            if (lbl_score_note.Text == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;
            }
        }
    }

    /// <summary>
    /// Marks dropped assignments in the weight chain, toggles the note section and binds the
    /// benchmark outcomes tied to the assignment.
    /// </summary>
    protected void rpt_assignments_publish_w_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_assignment_dropped = (Label)e.Item.FindControl("lbl_assignment_dropped");
            // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case. Any
            // other label text throws a FormatException.
            bool assignment_dropped = Convert.ToBoolean(lbl_assignment_dropped.Text);
            int calculate_option = Convert.ToInt32(((Label)e.Item.FindControl("lbl_calculate_option")).Text);

            // The non-short-circuit & gives the same result as && for bools here. The two option
            // values cannot both match, so at most one of the two branches changes the label.
            if (calculate_option == 1 & assignment_dropped == true)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(dropped)";
            }
            if (calculate_option == 2 & assignment_dropped == true)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(n/a)";
            }

            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            if (lbl_score_note.Text == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;
            }

            // The outcomes repeater is bound only when the assignment has linked standards or
            // benchmarks. With none, DataBind is never called on it.
            DataView assessment_standards_and_benchmarks = ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks");
            if (assessment_standards_and_benchmarks.Count > 0)
            {
                Repeater rtr_outcomes = ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments"));
                rtr_outcomes.DataSource = assessment_standards_and_benchmarks;
                rtr_outcomes.DataBind();
            }
        }
    }

    /// <summary>
    /// Does the same work as the weight-chain assignment handler, but for the total-points chain.
    /// Keep the two in step.
    /// </summary>
    protected void rpt_assignments_publish_tp_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_assignment_dropped = (Label)e.Item.FindControl("lbl_assignment_dropped");
            bool assignment_dropped = Convert.ToBoolean(lbl_assignment_dropped.Text);
            int calculate_option = Convert.ToInt32(((Label)e.Item.FindControl("lbl_calculate_option")).Text);

            if (calculate_option == 1 & assignment_dropped == true)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(dropped)";
            }
            if (calculate_option == 2 & assignment_dropped == true)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(n/a)";
            }

            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            if (lbl_score_note.Text == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;
            }
            DataView assessment_standards_and_benchmarks = ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks");
            if (assessment_standards_and_benchmarks.Count > 0)
            {
                Repeater rtr_outcomes = ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments"));
                rtr_outcomes.DataSource = assessment_standards_and_benchmarks;
                rtr_outcomes.DataBind();
            }
        }
    }

    /// <summary>
    /// For each standard, binds its benchmarks through the StandardsBenchmarks relation.
    /// </summary>
    protected void rpt_standards_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rtr_benchmarks = ((Repeater)e.Item.FindControl("rpt_benchmarks"));
            rtr_benchmarks.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StandardsBenchmarks");
            rtr_benchmarks.DataBind();
        }
    }

    /// <summary>
    /// For each benchmark, binds its results through the BenchmarksResults relation. This is the
    /// innermost level of the standards chain.
    /// </summary>
    protected void rpt_benchmarks_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rtr_results = ((Repeater)e.Item.FindControl("rpt_results"));
            rtr_results.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("BenchmarksResults");
            rtr_results.DataBind();
        }
    }

    /// <summary>
    /// Binds the results of an assignment's benchmark and then shows both calculation placeholders
    /// every time. Their visibility therefore depends only on whether this item was bound at all.
    /// </summary>
    protected void rpt_benchmarks_assignments_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rtr_results = ((Repeater)e.Item.FindControl("rpt_results_assignments"));
            rtr_results.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsBenchmarksResults");
            rtr_results.DataBind();

            PlaceHolder ph_show_calculated_result = (PlaceHolder)e.Item.FindControl("ph_show_calculated_result");
            PlaceHolder ph_assessment_calculation = (PlaceHolder)e.Item.FindControl("ph_assessment_calculation");

            ph_show_calculated_result.Visible = true;
            ph_assessment_calculation.Visible = true;
        }
    }

    /// <summary>
    /// Uses the button's own text as the current state, so the text comparison must match the label
    /// exactly. Showing students saves the hide preference as false, and hiding saves it as true.
    /// </summary>
    protected void lb_show_hide_inactive_students_OnClick(object sender, EventArgs e)
    {
        int current_teacherid = AldaTor.Gradebook.GetCurrentTeacherNum();
        // The school year is 2000 plus the stored fall year plus one. For example, a stored 23
        // gives 2024.
        int current_school_year = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        // The building number is left-padded with zeros to three characters, so "7" becomes "007".
        string current_school_num = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');

        LinkButton lbtn_sender = (LinkButton)sender;

        if (lbtn_sender.Text == "Show Inactive Students")
        {
            lbtn_sender.Text = "Hide Inactive Students";
            Common.SavePreferenceTeacher("HideInactiveStudentsCBG", false, current_teacherid, current_school_num, current_school_year);
        }
        else
        {
            lbtn_sender.Text = "Show Inactive Students";
            Common.SavePreferenceTeacher("HideInactiveStudentsCBG", true, current_teacherid, current_school_num, current_school_year);
        }

        // The publish info is hidden first. Students are then reloaded before assessments, and
        // both update panels are refreshed explicitly so the partial postback renders the new
        // lists and link text.
        ph_publish_info.Visible = false;
        LoadStudents();
        LoadAssessments();
        update_panel_links.Update();
        update_panel_main.Update();
    }

    /// <summary>
    /// For every grid row, renders an asterisk that stays hidden by an inline style. It is shown
    /// with the note as a tooltip only when the row's hidden note field is not empty.
    /// </summary>
    protected void SetNoteIndicators()
    {
        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            DropDownList ddl_result = (DropDownList)gv_main.Rows[i].FindControl("ddl_result");
            Label lbl_asterisk = (Label)gv_main.Rows[i].FindControl("lbl_asterisk");
            HiddenField hdn_note = (HiddenField)gv_main.Rows[i].FindControl("hdn_note");

            lbl_asterisk.CssClass = "data";
            lbl_asterisk.Text = "*";
            lbl_asterisk.Visible = true;
            // The asterisk is always rendered but hidden by CSS, rather than having Visible set to
            // false, so it stays in the page markup.
            lbl_asterisk.Attributes.Add("style", "display:none");

            if (hdn_note != null && ddl_result != null)
            {
                string notes = hdn_note.Value;
                if (notes != "")
                {
                    lbl_asterisk.ToolTip = notes;
                    // Adding "style" a second time replaces the earlier "display:none". An empty
                    // display value lets the element's default display apply.
                    lbl_asterisk.Attributes.Add("style", "display: ");
                }
            }
        }
    }

    public partial class SaveAssessmentResult : CalculateGrades
    {
        /// <summary>
        /// Saves one result. Only when DoSaveAssessmentResult returns true does it run DoCalculate
        /// and turn each returned row into an object with the percentage, grade, lock state and the
        /// colour and text from the save. On a failed save, the list holds one object with saved
        /// set to "False".
        /// </summary>
        public List<SaveAssessmentResult> FetchSaveAssessmentResult(int course_number, int course_section_id, int grade_term_code, string subject_area_id, string standard_id, string benchmark_group_id, string benchmark_id, string assessment_id, long StuRefNum, int result_id)
        {

            List<SaveAssessmentResult> res = new List<SaveAssessmentResult>();

            string result_color_out = "";
            string result_text_out = "";
            if (DoSaveAssessmentResult(course_number, course_section_id, grade_term_code, subject_area_id, standard_id, benchmark_group_id, benchmark_id, assessment_id, StuRefNum, result_id, out result_color_out, out result_text_out))
            {
                // The calculated colour and text are left empty. If DoCalculate returns no rows,
                // the list is empty even though the save succeeded, and saved is not assigned on
                // this path.
                res = DoCalculate(StuRefNum, course_number, course_section_id, grade_term_code, subject_area_id, standard_id, benchmark_group_id, benchmark_id).Rows.Cast<System.Data.DataRow>().Select(row => new SaveAssessmentResult()
                {
                    percent = row["PercentageDisplay"].ToString(),
                    grade = row["Grade"].ToString(),
                    locked = row["Locked"].ToString(),
                    calculated_result_color = "",
                    assessment_result_color = result_color_out,
                    calculated_result_text = "",
                    assessment_result_text = result_text_out
                }).ToList();
            }
            else
                res.Add(new SaveAssessmentResult() { saved = "False" });

            return res;
        }
    }

    /// <summary>
    /// A plain holder of three public string fields. Unlike the Int64 column, StuRefNum here is a
    /// string.
    /// </summary>
    public class ReturnSavedStandBench
    {
        public string color;
        public string message;
        public string StuRefNum;
    }
}
