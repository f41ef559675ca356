/*
 * Renders a published per-student grade report through nested repeaters, and loads the teacher's
 * score colors. Each student item reads its calculation type from a bound label and chooses one of
 * three category repeaters (weighted, total points, logic rule). Each category item binds its
 * assignments, and each assignment item binds its benchmarks, all through named relations on the
 * item's DataRowView. Each student item also queries that section's competency result definitions
 * for its legend. SetScoreTextBoxColor reads the color fields and the concerning percent that
 * Load_Score_Color_Cookie sets, so the loader must run first.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using TelmeLio;

using System.Security.Policy;
using AldaTor;
using System.Web.Services;
using LanroVanDB;

public partial class Scores_assignment_scores : System.Web.UI.Page
{
    /// <summary>
    /// Handles each student row of the publish repeater. It fills the grade summary text from
    /// labels already bound in the item, shows the placeholder that matches the calculation type
    /// and binds that type's category repeater. It then queries and binds the competency legend and
    /// decides whether the standards report and the legend are shown.
    /// </summary>
    protected void rpt_students_publish_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Builds an unpadded month/day/year string, so month 3 and day 7 give "3/7/" followed by
        // the four-digit year; it is used as the publish date on every item.
        string[] arrayToday = new string[] { DateTime.Now.Date.Month.ToString(), "/", DateTime.Now.Date.Day.ToString(), "/", DateTime.Now.Date.Year.ToString() };
        string today = String.Concat(arrayToday);

        // The hidden field must hold an integer: 0 gives false, any other number gives true, and
        // non-numeric text throws. This runs before the item-type check, so header and footer
        // items also parse it.
        bool is_grade_scale_based = Convert.ToBoolean(Convert.ToInt32(hdn_is_grade_scale_based.Value));
        // Only data rows carry a DataItem and these controls; header, footer and separator items
        // skip all the work below.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            bool IsCalcUsingLetterGrades = Convert.ToBoolean(Gradebook.GetSessionObj("IsCalcUsingLetterGrades"));

            // Reads the calculation type from a label bound in the template, so the switch below
            // depends on that label holding an integer; other text throws a FormatException.
            int calculate_type = Convert.ToInt32(((Label)e.Item.FindControl("lbl_grade_calculation_type")).Text);
            Label lbl_present_grade = (Label)e.Item.FindControl("lbl_present_grade");
            Label lbl_present_grade_data = (Label)e.Item.FindControl("lbl_present_grade_data");
            Label lbl_summary_school = (Label)e.Item.FindControl("lbl_summary_school");
            Label lbl_publish_date = (Label)e.Item.FindControl("lbl_publish_date_data");
            Label lblPercent = (Label)e.Item.FindControl("lbl_percentage_display");
            Label lblPoints = (Label)e.Item.FindControl("lbl_points");

            Label lblGrade = (Label)e.Item.FindControl("lbl_grade_letter");
            Label lbl_missing_scores = (Label)e.Item.FindControl("lbl_missing_scores");

            // These four bound values are parsed as integers, and three of them are inserted into
            // the legend query below.
            int course_term_type = Convert.ToInt32(((Label)e.Item.FindControl("lbl_course_term_type")).Text);
            int course_number = Convert.ToInt32(((Label)e.Item.FindControl("lbl_course_number")).Text);
            int section_id = Convert.ToInt32(((Label)e.Item.FindControl("lbl_course_section_id")).Text);
            int grade_term_code = Convert.ToInt32(((Label)e.Item.FindControl("lbl_grade_term_code")).Text);
            string grade_term_description = ((Label)e.Item.FindControl("lbl_grade_term_description")).Text;

            lbl_present_grade.Text = "Present " + grade_term_description + " Grade:";

            lbl_summary_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            lbl_publish_date.Text = today;

            // When this text is not empty, it is appended to the end of the summary in every
            // branch of the switch.
            string missing_grade_points = lbl_missing_scores.Text;

            PlaceHolder ph_weight_final = (PlaceHolder)e.Item.FindControl("ph_weight");
            PlaceHolder ph_total_points_final = (PlaceHolder)e.Item.FindControl("ph_total_points");
            PlaceHolder ph_logic_rule_final = (PlaceHolder)e.Item.FindControl("ph_logic_rule");
            PlaceHolder ph_cbg_formative_assessment_report = (PlaceHolder)e.Item.FindControl("ph_cbg_formative_assessment_report");
            PlaceHolder ph_cbg_legend = (PlaceHolder)e.Item.FindControl("ph_cbg_legend");

            // Exactly one of the three result placeholders is made visible. A value matching no
            // case leaves them as the markup sets them and binds no category repeater.
            switch (calculate_type)
            {
                case (int)Assignment_Calculation_Options.WJ_WeightType:
                    ph_weight_final.Visible = true;
                    ph_total_points_final.Visible = false;
                    ph_logic_rule_final.Visible = false;

                    if (missing_grade_points == "")
                    {
                        // For example, percent "87.5%" and grade "B+" give "87.5% B+".
                        lbl_present_grade_data.Text = lblPercent.Text + " " + lblGrade.Text;
                    }
                    else
                    {
                        lbl_present_grade_data.Text = lblPercent.Text + " " + lblGrade.Text + " " + missing_grade_points;
                    }

                    Repeater rpt_categories_publish_w = (Repeater)e.Item.FindControl("rpt_categories_publish_w");
                    // Binds the child rows of the student row through the named relation, and each
                    // category item then raises rpt_categories_publish_w_ItemDataBound. The
                    // relation must exist on the bound DataSet or CreateChildView throws.
                    rpt_categories_publish_w.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum1");
                    rpt_categories_publish_w.DataBind();
                    break;
                case (int)Assignment_Calculation_Options.TP_TotalPoints:
                    ph_weight_final.Visible = false;
                    ph_total_points_final.Visible = true;
                    ph_logic_rule_final.Visible = false;

                    if (missing_grade_points == "")
                    {
                        // A grade-scale-based course omits the raw points and shows only the
                        // percent and the letter.
                        if (is_grade_scale_based)
                        {
                            lbl_present_grade_data.Text = lblPercent.Text + " " + lblGrade.Text;
                        }
                        else
                        {
                            // For example, points "45/50", percent "90%" and grade "A" give "45/50
                            // = 90% A".
                            lbl_present_grade_data.Text = lblPoints.Text + " = " + lblPercent.Text + " " + lblGrade.Text;
                        }
                    }
                    else
                    {
                        if (is_grade_scale_based)
                        {
                            lbl_present_grade_data.Text = lblPercent.Text + " " + lblGrade.Text + " " + missing_grade_points;
                        }
                        else
                        {
                            lbl_present_grade_data.Text = lblPoints.Text + " = " + lblPercent.Text + " " + lblGrade.Text + " " + missing_grade_points;
                        }
                    }

                    Repeater rpt_categories_publish_tp = (Repeater)e.Item.FindControl("rpt_categories_publish_tp");
                    // Uses the same relation as the weighted branch; only the target repeater, and
                    // therefore its ItemDataBound handler, differs.
                    rpt_categories_publish_tp.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum1");
                    rpt_categories_publish_tp.DataBind();
                    break;
                case (int)Assignment_Calculation_Options.LR_LogicRule:
                    ph_weight_final.Visible = false;
                    ph_total_points_final.Visible = false;
                    ph_logic_rule_final.Visible = true;

                    if (missing_grade_points == "")
                    {
                        // The logic-rule summary carries no percent or points, only the letter
                        // grade and any missing-score text.
                        lbl_present_grade_data.Text = lblGrade.Text;
                    }
                    else
                    {
                        lbl_present_grade_data.Text = lblGrade.Text + " " + missing_grade_points;
                    }

                    Repeater rpt_categories_publish_lr = (Repeater)e.Item.FindControl("rpt_categories_publish_lr");
                    rpt_categories_publish_lr.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum1");
                    rpt_categories_publish_lr.DataBind();
                    break;
            }


            // Resolves the result-definition table name for the current year and building, so the
            // query reads that year's data.
            string result_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
            // ValueDisplay is blank for rows flagged IsNotUsedInCalculation and otherwise shows
            // Value to one decimal. The two "Yes"/"No" columns turn the flags into display text.
            string result_query_str = "SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , Description , " +
                                        "Cutoff , ResultColor , Value , (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay , " +
                                        "IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay , " +
                                        "IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";

            // A missing session entry converts to 0. A value matching no case adds no
            // ResultNameDescription column, so the query carries one column fewer.
            int cbg_result_display = Convert.ToInt32(Session["CBGResultDisplay"]);
            switch (cbg_result_display)
            {
                case (int)CBG_Result_Display_Options.RESULT_AND_NAME:
                    // Uses the same expression as ValueDisplay, so this option shows the formatted
                    // value as the result text.
                    result_query_str = result_query_str + ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ResultNameDescription ";
                    break;
                case (int)CBG_Result_Display_Options.NAME:
                    result_query_str = result_query_str + ", Name AS ResultNameDescription ";
                    break;
                case (int)CBG_Result_Display_Options.NAME_AND_DESCRIPTION:
                    // With this option the column is an empty string, and the Name and Description
                    // columns still come back in the result.
                    result_query_str = result_query_str + ", '' AS ResultNameDescription ";
                    break;
            }
            // Limits the query to this item's course, section and grade term. Rows are ordered by
            // highest Value first, with ValueDisplay breaking ties.
            result_query_str = result_query_str + "FROM " + result_table_name + " WHERE CourseNumber = " + course_number.ToString() + " AND SectionID = " + section_id.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + " ORDER BY Value DESC, ValueDisplay DESC;";

            // The query runs once for every student item, because each item can belong to a
            // different course section.
            DataTable dtCBGResults = DataAccess.RunSqlQuerywithDataTable(result_query_str);

            // Load results in legend.
            Repeater rpt_cbg_legend = (Repeater)e.Item.FindControl("rpt_cbg_legend");
            // The legend is bound in every case; the branch below only decides whether its
            // placeholder is visible.
            rpt_cbg_legend.DataSource = dtCBGResults;
            rpt_cbg_legend.DataBind();


            // With standards rows, both the formative report and the legend are shown. With only
            // benchmark results, the legend is shown alone. With neither, both stay hidden.
            if (((DataRowView)e.Item.DataItem).CreateChildView("StudentsStandards").Count > 0)
            {
                ph_cbg_formative_assessment_report.Visible = true;
                ph_cbg_legend.Visible = true;

                Repeater rpt_standards = (Repeater)e.Item.FindControl("rpt_standards");
                rpt_standards.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StudentsStandards");
                rpt_standards.DataBind();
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
        }
    }

    /// <summary>
    /// Handles each category item under the weighted layout. It binds that category's assignments
    /// and shows the score-note placeholder only when the note label has text.
    /// </summary>
    protected void rpt_categories_publish_w_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_assignments_publish_w = (Repeater)e.Item.FindControl("rpt_assignments_publish_w");
            // The StuRefNumCategoryID relation must exist on the DataSet. Each assignment item
            // then raises rpt_assignments_publish_w_ItemDataBound.
            rpt_assignments_publish_w.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNumCategoryID");
            rpt_assignments_publish_w.DataBind();

            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            PlaceHolder score_note_holder = (PlaceHolder)e.Item.FindControl("ph_score_note");
            // An empty note hides the whole placeholder, so no blank note row is rendered.
            if (lbl_score_note.Text == "")
            {
                score_note_holder.Visible = false;
            }
            else
            {
                score_note_holder.Visible = true;
            }
        }
    }
    /// <summary>
    /// Does the same work as the weighted category handler, but binds the total-points assignment
    /// repeater.
    /// </summary>
    protected void rpt_categories_publish_tp_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_assignments_publish_tp = (Repeater)e.Item.FindControl("rpt_assignments_publish_tp");
            rpt_assignments_publish_tp.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNumCategoryID");
            rpt_assignments_publish_tp.DataBind();

            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            PlaceHolder score_note_holder = (PlaceHolder)e.Item.FindControl("ph_score_note");
            if (lbl_score_note.Text == "")
            {
                score_note_holder.Visible = false;
            }
            else
            {
                score_note_holder.Visible = true;
            }
        }
    }
    /// <summary>
    /// Does the same work as the weighted category handler, but binds the logic-rule assignment
    /// repeater.
    /// </summary>
    protected void rpt_categories_publish_lr_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_assignments_publish_lr = (Repeater)e.Item.FindControl("rpt_assignments_publish_lr");
            rpt_assignments_publish_lr.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNumCategoryID");
            rpt_assignments_publish_lr.DataBind();

            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            PlaceHolder score_note_holder = (PlaceHolder)e.Item.FindControl("ph_score_note");
            if (lbl_score_note.Text == "")
            {
                score_note_holder.Visible = false;
            }
            else
            {
                score_note_holder.Visible = true;
            }
        }
    }

    /// <summary>
    /// Handles each assignment item under the weighted layout. It turns the dropped flag into
    /// display text, toggles the score note and binds any linked benchmarks.
    /// </summary>
    protected void rpt_assignments_publish_w_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label isdropped = (Label)e.Item.FindControl("lbl_assignment_dropped");
            // The label must hold text that Convert.ToBoolean accepts, such as "True" or "False";
            // anything else throws.
            bool exempt = Convert.ToBoolean(isdropped.Text);

            int calculate_type = Convert.ToInt32(((Label)e.Item.FindControl("lbl_calculate_option")).Text);
            // The calculation option is read per assignment row. For a dropped assignment, a
            // weighted row shows "(dropped)" and a total-points row shows "(n/a)". Any other
            // option, or a row that is not dropped, leaves the label as bound.
            switch (calculate_type)
            {
                case (int)Assignment_Calculation_Options.WJ_WeightType:
                    if (exempt)
                    {
                        isdropped.Visible = true;
                        isdropped.Text = "(dropped)";
                    }
                    break;
                case (int)Assignment_Calculation_Options.TP_TotalPoints:
                    if (exempt)
                    {
                        isdropped.Visible = true;
                        isdropped.Text = "(n/a)";
                    }
                    break;
            }


            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            PlaceHolder score_note_holder = (PlaceHolder)e.Item.FindControl("ph_score_note");
            if (lbl_score_note.Text == "")
            {
                score_note_holder.Visible = false;
            }
            else
            {
                score_note_holder.Visible = true;
            }

            // The benchmark repeater is bound only when child rows exist, so assignments without
            // benchmarks leave it unbound.
            if (((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks").Count > 0)
            {
                Repeater rpt_benchmarks_assignments = (Repeater)e.Item.FindControl("rpt_benchmarks_assignments");
                rpt_benchmarks_assignments.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks");
                rpt_benchmarks_assignments.DataBind();
            }
        }
    }
    /// <summary>
    /// Does the same work as the weighted assignment handler, but is wired to the total-points
    /// assignment repeater.
    /// </summary>
    protected void rpt_assignments_publish_tp_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label isdropped = (Label)e.Item.FindControl("lbl_assignment_dropped");
            // Like the weighted handler, this needs boolean text in the label and overwrites it
            // with display text only for dropped rows.
            bool exempt = Convert.ToBoolean(isdropped.Text);

            int calculate_type = Convert.ToInt32(((Label)e.Item.FindControl("lbl_calculate_option")).Text);
            switch (calculate_type)
            {
                case (int)Assignment_Calculation_Options.WJ_WeightType:
                    if (exempt)
                    {
                        isdropped.Visible = true;
                        isdropped.Text = "(dropped)";
                    }
                    break;
                case (int)Assignment_Calculation_Options.TP_TotalPoints:
                    if (exempt)
                    {
                        isdropped.Visible = true;
                        isdropped.Text = "(n/a)";
                    }
                    break;
            }

            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            PlaceHolder score_note_holder = (PlaceHolder)e.Item.FindControl("ph_score_note");
            if (lbl_score_note.Text == "")
            {
                score_note_holder.Visible = false;
            }
            else
            {
                score_note_holder.Visible = true;
            }


            if (((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks").Count > 0)
            {
                Repeater rpt_benchmarks_assignments = (Repeater)e.Item.FindControl("rpt_benchmarks_assignments");
                rpt_benchmarks_assignments.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks");
                rpt_benchmarks_assignments.DataBind();
            }
        }
    }
    /// <summary>
    /// The logic-rule assignment handler has no dropped-flag handling. It only toggles the score
    /// note and binds the benchmarks.
    /// </summary>
    protected void rpt_assignments_publish_lr_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            PlaceHolder score_note_holder = (PlaceHolder)e.Item.FindControl("ph_score_note");
            if (lbl_score_note.Text == "")
            {
                score_note_holder.Visible = false;
            }
            else
            {
                score_note_holder.Visible = true;
            }


            if (((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks").Count > 0)
            {
                Repeater rpt_benchmarks_assignments = (Repeater)e.Item.FindControl("rpt_benchmarks_assignments");
                rpt_benchmarks_assignments.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks");
                rpt_benchmarks_assignments.DataBind();
            }
        }

    }


    /// <summary>
    /// Loads the current teacher's score colors and concerning threshold into page fields, with
    /// fixed defaults when the teacher has no preference row. It then mirrors every value into a
    /// hidden input rendered with the page.
    /// </summary>
    protected void Load_Score_Color_Cookie()
    {
        string cTableName = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
        int iTeacherNumber = Gradebook.GetCurrentTeacherNum();
        // Looks up the preference row by teacher number; if more than one row matches, only the
        // first is used below.
        DataTable aTable = DataAccess.RunSqlQuerywithDataTable("SELECT ExemptScoreColor, HandedInExemptScoreColor, LateIncludedScoreColor, LateExemptScoreColor, MissingIncludedScoreColor, MissingScoreColor, PendingScoreColor, IncompleteScoreColor, NoScoreScoreColor, ConcerningScoreColor, ConcerningScorePercent, ExemplaryScoreColor, MeetingScoreColor, ApproachingScoreColor, NotYetScoreColor, CollectedScoreColor FROM " + cTableName + " WHERE TeacherNumber = " + iTeacherNumber.ToString() + ";");
        // When no row matches, every color and the threshold fall back to the constants in the
        // else branch.
        if (aTable.Rows.Count != 0)
        {
            Xcolor = aTable.Rows[0]["ExemptScoreColor"].ToString();
            HIcolor = aTable.Rows[0]["HandedInExemptScoreColor"].ToString();
            LIcolor = aTable.Rows[0]["LateIncludedScoreColor"].ToString();
            LXcolor = aTable.Rows[0]["LateExemptScoreColor"].ToString();
            MIcolor = aTable.Rows[0]["MissingIncludedScoreColor"].ToString();
            MXcolor = aTable.Rows[0]["MissingScoreColor"].ToString();
            Pcolor = aTable.Rows[0]["PendingScoreColor"].ToString();

            Icolor = aTable.Rows[0]["IncompleteScoreColor"].ToString();
            Ecolor = aTable.Rows[0]["ExemplaryScoreColor"].ToString();
            MTcolor = aTable.Rows[0]["MeetingScoreColor"].ToString();
            Acolor = aTable.Rows[0]["ApproachingScoreColor"].ToString();
            Ncolor = aTable.Rows[0]["NotYetScoreColor"].ToString();
            Ccolor = aTable.Rows[0]["CollectedScoreColor"].ToString();

            ConcerningColor = aTable.Rows[0]["ConcerningScoreColor"].ToString();
            noScoreColor = aTable.Rows[0]["NoScoreScoreColor"].ToString();

            // A database NULL comes back as DBNull, whose ToString is "", so the second test
            // catches it. A stored whole percent such as 60 becomes "0.6", and this comparison is
            // what SetScoreTextBoxColor reads.
            if (aTable.Rows[0]["ConcerningScorePercent"] != null && aTable.Rows[0]["ConcerningScorePercent"].ToString() != "")
            {
                hdn_Concerning_score_percent.Value = Convert.ToString(Convert.ToDouble(aTable.Rows[0]["ConcerningScorePercent"].ToString()) / 100);
            }
            else
            {
                // "NA" cannot be parsed as a number, so SetScoreTextBoxColor skips the concerning
                // check and returns transparent for numeric scores.
                hdn_Concerning_score_percent.Value = "NA";
            }
        }
        else
        {
            // Default colors used when the teacher has no preference row; the threshold is also
            // set to "NA" so no score is marked concerning.
            Xcolor = "#80FF80";
            HIcolor = "#66CC99";
            LIcolor = "#CC33FF";
            LXcolor = "#0066FF";
            MIcolor = "#990000";
            MXcolor = "#FFFF66";
            Pcolor = "#FF8D66";

            Icolor = "#EAFF66";
            Ecolor = "#FFFFFF";
            MTcolor = "#FFFFFF";
            Acolor = "#FFFFFF";
            Ncolor = "#FFFFFF";
            Ccolor = "#FFFFFF";

            ConcerningColor = "#EAFF66";
            noScoreColor = "#FFFFFF";

            hdn_Concerning_score_percent.Value = "NA";
        }


        // Runs on both paths, so the hidden inputs always match the fields whether the values came
        // from the database or the defaults.
        hdn_Xcolor.Value = Xcolor;
        hdn_HIcolor.Value = HIcolor;
        hdn_LIcolor.Value = LIcolor;
        hdn_LXcolor.Value = LXcolor;
        hdn_MIcolor.Value = MIcolor;
        hdn_MXcolor.Value = MXcolor;
        hdn_Pcolor.Value = Pcolor;

        hdn_Icolor.Value = Icolor;
        hdn_Ecolor.Value = Ecolor;
        hdn_MTcolor.Value = MTcolor;
        hdn_Acolor.Value = Acolor;
        hdn_Ncolor.Value = Ncolor;
        hdn_Ccolor.Value = Ccolor;

        hdn_concerningColor.Value = ConcerningColor;
        hdn_noScoreColor.Value = noScoreColor;
    }


    /// <summary>
    /// Maps a score code to its color with exact, case-sensitive matches, and checks codes before
    /// any numeric test. An empty score gets the no-score color. A numeric score is marked
    /// concerning when score divided by denominator is at or below the threshold. For example, 12
    /// of 20 is 0.6, and with a threshold of 0.6 it is concerning, while 13 of 20 is 0.65 and stays
    /// transparent. Any other text, or an unparsable denominator or threshold, gives transparent.
    /// </summary>
    private System.Drawing.Color SetScoreTextBoxColor(string score, string score_denominator)
    {
        // A null score throws here, because Equals is called on the score itself.
        if (score.Equals("X"))
        {
            return System.Drawing.ColorTranslator.FromHtml(Xcolor);
        }
        else if (score.Equals("HI"))
        {
            return System.Drawing.ColorTranslator.FromHtml(HIcolor);
        }
        else if (score.Equals("LI"))
        {
            return System.Drawing.ColorTranslator.FromHtml(LIcolor);
        }
        else if (score.Equals("LX"))
        {
            return System.Drawing.ColorTranslator.FromHtml(LXcolor);
        }
        else if (score.Equals("MI"))
        {
            return System.Drawing.ColorTranslator.FromHtml(MIcolor);
        }
        else if (score.Equals("M"))
        {
            return System.Drawing.ColorTranslator.FromHtml(MXcolor);
        }
        else if (score.Equals("P"))
        {
            return System.Drawing.ColorTranslator.FromHtml(Pcolor);
        }

        else if (score.Equals("I"))
        {
            return System.Drawing.ColorTranslator.FromHtml(Icolor);
        }
        else if (score.Equals("E"))
        {
            return System.Drawing.ColorTranslator.FromHtml(Ecolor);
        }
        else if (score.Equals("MT"))
        {
            return System.Drawing.ColorTranslator.FromHtml(MTcolor);
        }
        else if (score.Equals("A"))
        {
            return System.Drawing.ColorTranslator.FromHtml(Acolor);
        }
        else if (score.Equals("N"))
        {
            return System.Drawing.ColorTranslator.FromHtml(Ncolor);
        }
        else if (score.Equals("C"))
        {
            return System.Drawing.ColorTranslator.FromHtml(Ccolor);
        }


        else if (score.Equals(""))
        {
            return System.Drawing.ColorTranslator.FromHtml(noScoreColor);
        }
        else if (double.TryParse(score, out double dScore)
                && double.TryParse(score_denominator, out double dScore2)
                && double.TryParse(hdn_Concerning_score_percent.Value, out double percentage))
        {
            // A zero denominator gives infinity for a positive score, which is never concerning.
            // For a zero score it gives NaN, the comparison is false and the result is
            // transparent.
            if (percentage >= (dScore / dScore2))
            {
                return System.Drawing.ColorTranslator.FromHtml(ConcerningColor);
            }
            return System.Drawing.Color.Transparent;
        }
        else
        {
            return System.Drawing.Color.Transparent;
        }
    }

    /// <summary>
    /// Runs for every row, but only data rows hold the file link, so header and footer rows are
    /// skipped before FindControl.
    /// </summary>
    protected void gv_med_file_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton linkbtn = (LinkButton)e.Row.FindControl("lb_med_file_name");
            //To prevent partial page rendering from breaking file download
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(linkbtn);
        }
    }

    /// <summary>
    /// Works the same way as the medical file handler, applied to the health file grid's link.
    /// </summary>
    protected void gv_health_file_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton linkbtn = (LinkButton)e.Row.FindControl("lb_health_file_name");
            //To prevent partial page rendering from breaking file download
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(linkbtn);
        }
    }
}
