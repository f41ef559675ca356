/*
 * Code-behind for a page that defines competency assessment items for one course section and grade
 * term, keyed by the hidden course, section and term fields and stored in tables whose names come
 * from SqlTableDefinitions. The save handler either updates the selected benchmark or inserts a
 * new one with its numbered assessment rows; for a new formative item it first adds a gradebook
 * assignment and reweights its category. Other handlers close the edit panel, grow or shrink the
 * list of result definitions, and delete or rename the selected standard after checking for
 * results or scores tied to it. Every SQL statement is built by string concatenation from cleaned
 * text and from integers normalized by ToSqlInteger.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using GalmeNia;
using TelmeLio;
using AldaTor;



public partial class Competency_Define_Competency_Areas : System.Web.UI.Page
{
    /*
	 *	AssessmentArea type:
	 *		1 = Formative Assessments
	 *		2 = Summative Assessments
	 */

	protected void btn_save_formative_assessment_OnClick(object sender, EventArgs e)
    {
        // Each table name is resolved for the current year and building, so every handler works on
        // that year's and building's copy of the gradebook tables.
        String sq_formative_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        String sq_formativeresult_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        String sq_assessment_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        String sq_assignment_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        String sq_category_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

        // These selections identify the benchmark being edited: subject area, standard, benchmark
        // group and the list box item. The text boxes hold the ID and name the user typed.
        string subjectAreaID = ddl_subject_area.SelectedValue;
        string standardID = ddl_standard.SelectedValue;
        string benchmarkgroupID = ddl_benchmark_group.SelectedValue;
        string benchmarkID = lbox_benchmarks.SelectedValue;
        string benchmarkID_value = txt_benchmark_id.Text;
        string benchmarkName = txt_benchmark_name.Text;

        // The cleaned values go into SQL inside single quotes, so they are cleaned here, before
        // any statement is built.
        subjectAreaID = Common_thread_safe.StringCleaner(subjectAreaID);
        benchmarkgroupID = Common_thread_safe.StringCleaner(benchmarkgroupID);
        standardID = Common_thread_safe.StringCleaner(standardID);
        benchmarkID = Common_thread_safe.StringCleaner(benchmarkID);
        benchmarkID_value = Common_thread_safe.StringCleaner(benchmarkID_value);
        benchmarkName = Common_thread_safe.StringCleaner(benchmarkName);

        // These three values go into SQL unquoted. A non-numeric hidden value throws here, before
        // the try block, so the 'No Item Created' alert does not cover it.
        string CourseNumber = ToSqlInteger(hdn_course_number.Value);
        string SectionID = ToSqlInteger(hdn_course_section_id.Value);
        string GradeTermCode = ToSqlInteger(hdn_grade_term_code.Value);

        // The teacher number is used only to limit which benchmark result rows are deleted when
        // the assessment count drops.
        int teacherNumber = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(CourseNumber), Convert.ToInt32(SectionID));
        string sqlToExecute = "";
        string assignmentsqlToExecute = "";
        // Convert.ToInt16 throws if the selected count is outside the short range.
        int timesAssessed = Convert.ToInt16(ddl_timesAssessed.SelectedValue);

        //calculation options
        int calculateOption = Convert.ToInt32(rbl_calculate_average_options.SelectedValue);
        // These text boxes are parsed outside the try block, so empty or non-numeric input throws
        // before any SQL runs.
        int highScoresToUse = Convert.ToInt32(txt_high_scores_to_use.Text);
        int recentScoresToAvg = Convert.ToInt32(txt_calculate_average_recent_scores.Text);
        double decayingAvg = Convert.ToDouble(txt_decaying_average.Text);
        int proficiencyTargetNumber = Convert.ToInt32(txt_proficiency_target_number.Text);

        int i_subject = 0;
        int i_standard = 0;
        int i_benchmark_group = 0;

        // This value packs four keys as "SubjectAreaID@StandardID&BenchmarkGroupID$BenchmarkID"
        // and is split below only for summative items.
        string selected_benchmark_values = ddl_sb_benchmarks.SelectedValue;
        int selected_benchmark_values_length = selected_benchmark_values.Length;

        // These hold the literal SQL word NULL and are spliced in unquoted, so a formative item
        // stores NULL in the _SB columns and in EndOfTermDate.
        string subjectAreaSB = "NULL";
        string standardSB = "NULL";
        string benchmarkGroupSB = "NULL";
        string benchmarkSB = "NULL";
        string endOfTermDate = "NULL";

        string CategoryID_value = hdn_category_id.Value;
        string AssignmentID_value = hdn_assignment_id.Value;
        int AssessmentCalculationType_value = Convert.ToInt32(hdn_assessment_area_type.Value);

        Boolean itemSelected;
        // Parsing happens only for a summative item (type 2) whose value contains all three
        // separators. Otherwise the NULL defaults stay.
        if (AssessmentCalculationType_value == 2 && selected_benchmark_values.Contains("@") && selected_benchmark_values.Contains("&") && selected_benchmark_values.Contains("$")) //  "SubjectAreaID@StandardID&BenchmarkGroupID$BenchmarkID" ;
        {
            // Worked example: for "S1@ST2&G3$B4", '@' is at 2, '&' at 6 and '$' at 9, giving "S1",
            // "ST2" (start 3, length 3), "G3" (start 7, length 2) and "B4" (start 10, length
            // 12-10). Separators out of this order give a negative length, and Substring throws.
            i_subject = selected_benchmark_values.IndexOf("@");
            int i_subject_next = i_subject + 1;

            i_standard = selected_benchmark_values.IndexOf("&");
            int i_standard_next = i_standard + 1;

            i_benchmark_group = selected_benchmark_values.IndexOf("$");
            int i_benchmark_group_next = i_benchmark_group + 1;

            String strSubjectSB = selected_benchmark_values.Substring(0, i_subject);
            String strStandardSB = selected_benchmark_values.Substring(i_subject_next, (i_standard - i_subject_next));
            String strBenchmarkGroupSB = selected_benchmark_values.Substring(i_standard_next, (i_benchmark_group - i_standard_next));
            String strBenchmarkSB = selected_benchmark_values.Substring(i_benchmark_group_next, (selected_benchmark_values_length - i_benchmark_group_next));

            // Each part is cleaned and then wrapped in quotes here, because these values replace
            // the unquoted NULL defaults in the SQL below.
            subjectAreaSB = "'" + Common_thread_safe.StringCleaner(strSubjectSB) + "'";
            standardSB = "'" + Common_thread_safe.StringCleaner(strStandardSB) + "'";
            benchmarkGroupSB = "'" + Common_thread_safe.StringCleaner(strBenchmarkGroupSB) + "'";
            benchmarkSB = "'" + Common_thread_safe.StringCleaner(strBenchmarkSB) + "'";

            // The end-of-term date is stored only for summative items. It is reformatted for MySQL
            // and quoted, so a summative item always writes a quoted date.
            endOfTermDate = txt_end_of_term_date.Text;
            endOfTermDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(endOfTermDate) + "'";
        }
        // An item selected in the list means the save edits that benchmark. No selection means the
        // save creates a new one.
        itemSelected = lbox_benchmarks.SelectedIndex > -1;

        try
        {
            // The typed ID is rejected only when it differs from the selected item's own ID and
            // already exists in the list. The typed ID is used only by this check: updates keep
            // the stored ID and inserts compute one.
            if (benchmarkID_value != benchmarkID && lbox_benchmarks.Items.FindByValue(benchmarkID_value) != null)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DuplicateIDEntryScript", "<script language='javascript'>alert('Duplicate ID Entry.'); </script>", false);
                return;
            }

            string assignmentsqlToExecute2 = "";
            // Edit path: update the benchmark row, rename any linked assignment, and add or remove
            // numbered assessments to match the new count.
            if (itemSelected)
            {
                // Empty hidden IDs become the unquoted SQL NULL. Any other value must parse as an
                // integer or ToSqlInteger throws, which the catch below reports.
                if (CategoryID_value == "") { CategoryID_value = "NULL"; }
                if (AssignmentID_value == "") { AssignmentID_value = "NULL"; }
                if (CategoryID_value != "NULL") { CategoryID_value = ToSqlInteger(CategoryID_value); }
                if (AssignmentID_value != "NULL") { AssignmentID_value = ToSqlInteger(AssignmentID_value); }

                // The row is matched on all seven key columns, including the originally selected
                // ID, so the benchmark's ID itself is never changed here.
                sqlToExecute = "UPDATE "
                                                    + sq_formative_tablename + " SET Name = '"
                                                    + benchmarkName + "' , AssessmentCount = "
                                                    + timesAssessed.ToString() + " , CategoryID = "
                                                    + CategoryID_value + " , AssignmentID = "
                                                    + AssignmentID_value + " , AssessmentCalculationType = "
                                                    + AssessmentCalculationType_value.ToString() + " , CalculateOption = "
                                                    + calculateOption.ToString() + " , HighScoresToUse = "
                                                    + highScoresToUse.ToString() + " , RecentScores = "
                                                    + recentScoresToAvg.ToString() + " , DecayingAverage = "
                                                    + decayingAvg.ToString() + " , ProficiencyTargetNumber = "
                                                    + proficiencyTargetNumber.ToString() + " , SubjectAreaID_SB = "
                                                    + subjectAreaSB + " , StandardID_SB = "
                                                    + standardSB + " , BenchmarkGroupID_SB = "
                                                    + benchmarkGroupSB + " , BenchmarkID_SB = "
                                                    + benchmarkSB + " , EndOfTermDate = "
                                                    + endOfTermDate + " WHERE CourseNumber = "
                                                    + CourseNumber + " AND SectionID = "
                                                    + SectionID + " AND GradeTermCode = "
                                                    + GradeTermCode + " AND SubjectAreaID = '"
                                                    + subjectAreaID + "' AND StandardID = '"
                                                    + standardID + "' AND BenchmarkGroupID = '"
                                                    + benchmarkgroupID + "' AND ID = '"
                                                    + benchmarkID + "';";
                // Update Assignment name in the gradebook assignments table
                if (AssignmentID_value != "NULL" && AssignmentID_value != "0")
                {
                    // Only a real linked assignment (not NULL and not 0) is renamed to match the
                    // benchmark name.
                    assignmentsqlToExecute = "UPDATE " + sq_assignment_tablename + " SET AssignmentName = '" + benchmarkName + "' WHERE AssignmentID = " + AssignmentID_value + ";";
                }
                // AssessmentCount Supresses Assessment copies
                if (timesAssessed > Convert.ToInt16(orig_timesAssessed.Value))
                {
                    for (int i = Convert.ToInt16(orig_timesAssessed.Value) + 1; i <= timesAssessed; i++)
                    {
                        // Statements are appended with ';' separators so that all of them are sent
                        // in the single call below.
                        assignmentsqlToExecute2 = assignmentsqlToExecute2
                                    + "INSERT INTO " + sq_assessment_tablename + " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, AssessmentID, Name) VALUES ("
                                    + CourseNumber + ", "
                                    + SectionID + ", "
                                    + GradeTermCode + ", '"
                                    + subjectAreaID + "','"
                                    + standardID + "', '"
                                    + benchmarkgroupID + "', '"
                                    + benchmarkID + "', '"
                                    + i.ToString() + "', 'Assessment " + i.ToString() + "');";
                    }
                }
                else
                {
                    // Remove higher assement results and assessments assuming there are no current results
                    assignmentsqlToExecute2 = "DELETE FROM " + sq_assessment_tablename
                            + " WHERE (CourseNumber = " + CourseNumber + ")"
                            + " AND (SectionID = " + SectionID + ")"
                            + " AND (GradeTermCode = " + GradeTermCode + ")"
                            + " AND (SubjectAreaID = '" + subjectAreaID + "')"
                            + " AND (StandardID = '" + standardID + "')"
                            + " AND (BenchmarkGroupID = '" + benchmarkgroupID + "')"
                            + " AND (BenchmarkID = '" + benchmarkID + "')"
                            + " AND (AssessmentID > " + timesAssessed.ToString() + ");";

                    // Benchmark result rows above the new count are removed too, but only those
                    // recorded under this section's teacher number.
                    assignmentsqlToExecute2 += "DELETE FROM " + sq_formativeresult_tablename
                            + " WHERE (CourseNumber = " + CourseNumber + ")"
                            + " AND (SectionID = " + SectionID + ")"
                            + " AND (GradeTermCode = " + GradeTermCode + ")"
                            + " AND (SubjectAreaID = '" + subjectAreaID + "')"
                            + " AND (StandardID = '" + standardID + "')"
                            + " AND (BenchmarkGroupID = '" + benchmarkgroupID + "')"
                            + " AND (BenchmarkID = '" + benchmarkID + "')"
                            + " AND (AssessmentID > " + timesAssessed.ToString() + ")"
                            + " AND (TeacherNumber = " + teacherNumber.ToString() + ");";
                }

                // The benchmark update, the optional assignment rename and the assessment changes
                // are passed together in one call. Either of the last two may be an empty string.
                TelmeLio.DataAccess.RunNonQueryTransaction(sqlToExecute + assignmentsqlToExecute + assignmentsqlToExecute2);
            }
            else
            {
                // New-item path. A summative item keeps CategoryID and AssignmentID as NULL, while
                // a formative item (type 1) first gets a gradebook assignment whose ID is stored
                // on the benchmark.
                CategoryID_value = "NULL";
                AssignmentID_value = "NULL";
                string Assignment_Name = "NULL";
                string AssignmentDate = "NULL";
                double AssignmentMaximumScoreRange = 0;
                double AssignmentWeight = 0;
                int i_OrderGridView = 0;

                // InstanceID, BenchmarkAssignmentWeight and the four _BA keys stay as unquoted
                // NULL, so the created assignment is not tied to a benchmark through those
                // columns.
                string InstanceID = "NULL";

                string BenchmarkAssignmentWeight = "NULL";

                if (AssessmentCalculationType_value == 1)
                {
                    string SubjectAreaID_BA = "NULL";
                    string StandardID_BA = "NULL";
                    string BenchmarkGroupID_BA = "NULL";
                    string BenchmarkID_BA = "NULL";

                    CategoryID_value = ToSqlInteger(hdn_category_id.Value);
                    Assignment_Name = txt_benchmark_name.Text.Trim();
                    Assignment_Name = Common_thread_safe.StringCleaner(Assignment_Name);

                    // An empty date is stored as NULL. Otherwise it is reformatted for MySQL and
                    // quoted.
                    AssignmentDate = txt_assignment_date.Text.Trim();

                    if (AssignmentDate != "")
                    {
                        AssignmentDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(AssignmentDate);
                        AssignmentDate = "'" + AssignmentDate + "'";
                    }
                    else
                    {
                        AssignmentDate = "NULL";
                    }

                    // Max score and weight are parsed inside the try block, so bad input here ends
                    // in the 'No Item Created' alert.
                    AssignmentMaximumScoreRange = Convert.ToDouble(txt_assignment_max_score.Text);
                    AssignmentWeight = Convert.ToDouble(txt_assignment_weight.Text);

                    // The LEFT JOIN returns the category row even when it has no assignments yet,
                    // so Rows[0] carries the category's weighting mode and points. A missing
                    // category leaves no rows, and Rows[0] throws into the catch.
                    string query = "SELECT a.AssignmentID , a.AssignmentName , a.AssignmentPoints , a.AssignmentWeight , c.CategoryPoints , c.AssignmentWeights , c.CategoryID FROM " + sq_category_tablename + " c LEFT JOIN " + sq_assignment_tablename + " a ON c.CategoryID = a.CategoryID WHERE c.CategoryID = " + CategoryID_value + ";";

                    DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
                    // AssignmentWeights selects the weighting mode: 1 gives equal weights, 2 gives
                    // weights proportional to points, and 3 uses the weight typed by the user. Any
                    // other value inserts nothing and leaves assignmentID at 0.
                    int assignmentWeights = Convert.ToInt32(dt.Rows[0]["AssignmentWeights"]);
                    double categoryPoints = Convert.ToDouble(dt.Rows[0]["CategoryPoints"]);
                    double assignmentCount = Gradebook.GetCategoryAssignmentCount(Convert.ToInt32(CategoryID_value));
                    string updateSQL = "";

                    int assignmentID = 0;
                    // The count is raised by one so that the new assignment is included in the
                    // weight split.
                    assignmentCount += 1;
                    if (assignmentWeights == 1)
                    {
                        double newWeight = 0;
                        if (assignmentCount > 0)
                        {
                            // Equal split rounded to one decimal: with 3 existing assignments the
                            // count becomes 4 and each weight is 25. With 2 existing it becomes 3,
                            // giving 33.3.
                            newWeight = System.Math.Round(((100 / assignmentCount)), 1, MidpointRounding.AwayFromZero);
                        }
                        assignmentID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + sq_assignment_tablename + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) VALUES ("
                                    + CategoryID_value + ", '"
                                    + Assignment_Name + "' , "
                                    + AssignmentDate + ", "
                                    + AssignmentMaximumScoreRange.ToString() + ", "
                                    + newWeight.ToString() + ", "
                                    + i_OrderGridView.ToString() + ", "
                                    + SubjectAreaID_BA + ", "
                                    + StandardID_BA + ", "
                                    + BenchmarkGroupID_BA + ", "
                                    + BenchmarkID_BA + ", "
                                    + InstanceID + ", "
                                    + BenchmarkAssignmentWeight + ");");
                        // After the insert, every assignment in the category, the new one
                        // included, is set to the same equal weight.
                        updateSQL = "UPDATE " + sq_assignment_tablename + " SET AssignmentWeight = " + newWeight.ToString() + " WHERE CategoryID = " + CategoryID_value + ";";
                        DataAccess.RunNonQueryTransaction(updateSQL);
                    }
                    if (assignmentWeights == 2)
                    {
                        double newWeight = 0;
                        if (categoryPoints + AssignmentMaximumScoreRange > 0)
                        {
                            // First estimate for the new assignment, from its share of the
                            // category points. Example: category points 80 plus a new maximum of
                            // 20 gives 100*20/100 = 20.0.
                            newWeight = System.Math.Round((100 * (AssignmentMaximumScoreRange / (categoryPoints + AssignmentMaximumScoreRange))), 1, MidpointRounding.AwayFromZero);
                        }
                        assignmentID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + sq_assignment_tablename + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) VALUES ("
                                    + CategoryID_value + ", '"
                                    + Assignment_Name + "' , "
                                    + AssignmentDate + ", "
                                    + AssignmentMaximumScoreRange.ToString() + ", "
                                    + newWeight.ToString() + ", "
                                    + i_OrderGridView.ToString() + ", "
                                    + SubjectAreaID_BA + ", "
                                    + StandardID_BA + ", "
                                    + BenchmarkGroupID_BA + ", "
                                    + BenchmarkID_BA + ", "
                                    + InstanceID + ", "
                                    + BenchmarkAssignmentWeight + ");");

                        // The category is re-queried so that the new assignment is included. Every
                        // weight is then recomputed from points: assignments worth 50, 30 and 20
                        // get 50, 30 and 20. This replaces the estimate stored by the insert.
                        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(query);
                        if (dt2.Rows.Count > 0)
                        {
                            double totalpoints = Convert.ToDouble(dt2.Compute("SUM(AssignmentPoints)", "CategoryId = " + CategoryID_value));
                            for (int i = 0; i < dt2.Rows.Count; i++)
                            {
                                int value = Convert.ToInt32(dt2.Rows[i]["AssignmentID"]);
                                double AssignmentPoints = Convert.ToDouble(dt2.Rows[i]["AssignmentPoints"]);
                                double weight = 0;
                                // A zero point total leaves every weight at 0 and avoids dividing
                                // by zero.
                                if (totalpoints > 0)
                                {
                                    weight = System.Math.Round(((AssignmentPoints / totalpoints) * 100), 1, MidpointRounding.AwayFromZero);
                                }
                                updateSQL = updateSQL + "UPDATE " + sq_assignment_tablename + " SET AssignmentWeight = " + weight.ToString() + " WHERE AssignmentID = " + value.ToString() + ";";
                            }
                            if (updateSQL.Length > 0)
                            {
                                TelmeLio.DataAccess.RunNonQueryTransaction(updateSQL);
                            }
                        }
                    }

                    if (assignmentWeights == 3)
                    {
                        // Manual mode stores the typed weight as given and leaves the other
                        // assignments' weights alone.
                        assignmentID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + sq_assignment_tablename + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) VALUES ("
                                    + CategoryID_value + ", '"
                                    + Assignment_Name + "' , "
                                    + AssignmentDate + ", "
                                    + AssignmentMaximumScoreRange.ToString() + ", "
                                    + AssignmentWeight.ToString() + ", "
                                    + i_OrderGridView.ToString() + ", "
                                    + SubjectAreaID_BA + ", "
                                    + StandardID_BA + ", "
                                    + BenchmarkGroupID_BA + ", "
                                    + BenchmarkID_BA + ", "
                                    + InstanceID + ", "
                                    + BenchmarkAssignmentWeight + ");");

                        //No alteration of assignment weights needed
                    }

                    // The new assignment's identity becomes the benchmark's AssignmentID. The
                    // category ID is then passed to Gradebook.UpdateCategoryPoints after the
                    // insert.
                    AssignmentID_value = assignmentID.ToString();
                    Gradebook.UpdateCategoryPoints(Convert.ToInt32(CategoryID_value));
                }
                    //insert into gradebook benchmarks
                    short primarysortcounter = Convert.ToInt16(Convert.ToInt16(DataAccess.RunSqlQuerywithDataTable("SELECT IFNULL(MAX(CAST(ID as SIGNED)),0) AS IDMax FROM " + sq_formative_tablename + " WHERE CourseNumber = " + CourseNumber + " AND SectionID = " + SectionID + " AND GradeTermCode = " + GradeTermCode + " ORDER BY ID;").Rows[0]["IDMax"]));
                // The new benchmark ID is the highest numeric ID in this course, section and term
                // plus one. IDs "1", "2" and "7" give 8, and no rows gives 1. A short overflows
                // past 32767.
                primarysortcounter += 1;

                // The computed ID is written as the benchmark's ID, and the typed ID box is not
                // used. CategoryID and AssignmentID are NULL for summative items and hold the new
                // assignment for formative ones.
                sqlToExecute = "INSERT INTO " + sq_formative_tablename + " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, StandardID, BenchmarkGroupID, ID, Name, AssessmentCount , CategoryID, AssignmentID, AssessmentCalculationType , CalculateOption, HighScoresToUse, RecentScores, DecayingAverage, ProficiencyTargetNumber , SubjectAreaID_SB, StandardID_SB, BenchmarkGroupID_SB, BenchmarkID_SB, EndOfTermDate) VALUES ("
                                    + CourseNumber + ", "
                                    + SectionID + ", "
                                    + GradeTermCode + ", '"
                                    + subjectAreaID + "','"
                                    + standardID + "', '"
                                    + benchmarkgroupID + "', "
                                    + primarysortcounter.ToString() + ", '"
                                    + benchmarkName + "', "
                                    + timesAssessed.ToString() + ", "
                                    + CategoryID_value + ", "
                                    + AssignmentID_value + ", "
                                    + AssessmentCalculationType_value.ToString() + ", "
                                    + calculateOption.ToString() + ", "
                                    + highScoresToUse.ToString() + ", "
                                    + recentScoresToAvg.ToString() + ", "
                                    + decayingAvg.ToString() + ", "
                                    + proficiencyTargetNumber.ToString() + ", "
                                    + subjectAreaSB + ", "
                                    + standardSB + ", "
                                    + benchmarkGroupSB + ", "
                                    + benchmarkSB + ", "
                                    + endOfTermDate + ");";

                // Assessment rows start above orig_timesAssessed's value and use the new ID as
                // BenchmarkID. Example: with it at 0 and three assessments, rows 1 to 3 are added.
                for (int i = Convert.ToInt16(orig_timesAssessed.Value) + 1; i <= timesAssessed; i++)
                {
                    assignmentsqlToExecute = assignmentsqlToExecute
                                    + "INSERT INTO " + sq_assessment_tablename + " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, AssessmentID, Name) VALUES ("
                                    + CourseNumber + ", "
                                    + SectionID + ", "
                                    + GradeTermCode + ", '"
                                    + subjectAreaID + "','"
                                    + standardID + "', '"
                                    + benchmarkgroupID + "', '"
                                    + primarysortcounter.ToString() + "', '"
                                    + i.ToString() + "', 'Assessment " + i.ToString() + "');";
                }

                // The assignment insert and weight updates above were already sent in their own
                // calls before this one runs.
                TelmeLio.DataAccess.RunNonQueryTransaction(sqlToExecute + assignmentsqlToExecute);
            }
        }
        catch
        {
            // Any exception inside the try ends here. The method returns before the panel is
            // hidden, so the edit form stays open with the user's input.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoItemCreatedScript", "<script language='javascript'>alert('No Item Created.'); </script>", false);
            return;
        }

        // After a successful save, the edit panel closes, the area buttons are re-enabled and the
        // benchmark list is reloaded to show the change.
        pnl_edit.Visible = false;
        btn_AssessmentArea.Enabled = true;
        btn_AssessmentEditDelete.Enabled = true;

        LoadBenchmarks();

        // After creating an item, the add handler is called again so the user can enter the next
        // item straight away.
        if (!itemSelected)
        {
            btn_add_OnClick(sender, e);
        }
    }

    /// <summary>
    /// Cancelling closes the edit panel and selects the first benchmark if one exists. Edit and
    /// delete are enabled only when the list has items.
    /// </summary>
    protected void btn_cancel_formative_assessment_OnClick(object sender, EventArgs e)
    {
        pnl_edit.Visible = false;
        btn_add.Enabled = true;

        if (lbox_benchmarks.Items.Count > 0)
        {
            lbox_benchmarks.SelectedIndex = 0;

            btn_edit.Enabled = true;
            btn_delete.Enabled = true;
        }
        else
        {
            btn_edit.Enabled = false;
            btn_delete.Enabled = false;
        }

        btn_AssessmentArea.Enabled = true;
        btn_AssessmentEditDelete.Enabled = true;

        // A missing session value converts to 0, so controls are disabled only when OfficeUserID
        // is set to a non-zero value.
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            DisableControls();
    }

    /// <summary>
    /// A new selection closes any open edit panel and enables add, edit and delete before
    /// ManageControls1819 runs.
    /// </summary>
    protected void lbox_benchmarks_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        pnl_edit.Visible = false;
        btn_add.Enabled = true;
        btn_edit.Enabled = true;
        btn_delete.Enabled = true;

        ManageControls1819();

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            DisableControls();
    }

    /// <summary>
    /// For each data row, the color picker is tagged with its result ID for use on the client. Its
    /// color is then set from the stored HTML color string.
    /// </summary>
    protected void gv_result_color_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //Adding Attribute to color picker
            RadColorPicker rad_color = (RadColorPicker)e.Row.FindControl("rad_color");
            HiddenField hdn_original_result_id = (HiddenField)e.Row.FindControl("hdn_original_result_id");
            rad_color.Attributes.Add("resultID", hdn_original_result_id.Value);

            //set value alway first
            HiddenField hdn_rad_color = (HiddenField)e.Row.FindControl("hdn_rad_color");
            rad_color.SelectedColor = System.Drawing.ColorTranslator.FromHtml(hdn_rad_color.Value);
        }
    }

    /// <summary>
    /// Sets the number of result definitions for this course, section and term to the dropdown's
    /// count, adding rows with new IDs or removing the highest-numbered ones.
    /// </summary>
    protected void ddl_num_resultDefs_SelectedIndexChanged(object sender, EventArgs e)
    {
        String sq_resultdefs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        String sq_benchmarkresults_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");

        int result_def_count = Convert.ToInt16(ddl_num_resultDefs.SelectedValue);
        string CourseNumber = ToSqlInteger(hdn_course_number.Value);
        string SectionID = ToSqlInteger(hdn_course_section_id.Value);
        string GradeTermCode = ToSqlInteger(hdn_grade_term_code.Value);

        // New definition IDs continue from the current highest numeric ID. With IDs 1 to 3, new
        // rows get 4, 5 and so on.
        int primarysortcounter = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IFNULL(MAX(CAST(ID AS SIGNED)),0) AS IDMax FROM " + sq_resultdefs_tablename + " WHERE CourseNumber = " + CourseNumber + " AND SectionID = " + SectionID + " AND GradeTermCode = " + GradeTermCode + " ORDER BY ID;").Rows[0]["IDMax"]) + 1;
        // Rows come back with the highest IDs first, so the removal loop below takes the newest
        // definitions first.
        DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(ID AS SIGNED) AS ID , Value FROM " + sq_resultdefs_tablename + " WHERE CourseNumber = " + CourseNumber + " AND SectionID = " + SectionID + " AND GradeTermCode = " + GradeTermCode + " ORDER BY ID DESC;");
        int existingCount = dataTable.Rows.Count;

        string sqlToExecute = "";
        int i = 0;
        double defaultValue = 0;

        if (result_def_count > existingCount)
        {
            // Example: 3 existing and 5 wanted queues two INSERTs, each green with value 0, not a
            // proficiency target, used in calculation, and SubjectAreaID '1'.
            for (i = (result_def_count - existingCount); i > 0; i--)
            {

                sqlToExecute = sqlToExecute
                               + "INSERT INTO " + sq_resultdefs_tablename
                               + " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, ID, ResultColor, Value, IsProficiencyTarget, IsNotUsedInCalculation, SB_ID) VALUES ("
                               + CourseNumber + ", "
                               + SectionID + ", "
                               + GradeTermCode + ", '1', "
                               + primarysortcounter.ToString() + " , "
                               + "'#00FF00', "
                               + defaultValue.ToString() + ", 0 , 0 , NULL );";

                primarysortcounter++;
            }
        }
        else
        {
            // Example: 5 existing (IDs 1 to 5) and 3 wanted tries IDs 5 and 4. Equal counts queue
            // no statements.
            for (i = 0; i < (existingCount - result_def_count); i++)
            {
                int removeID = Convert.ToInt32(dataTable.Rows[i]["ID"]);
                DataTable checkResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT d.ID , d.Name , d.Description , d.ResultColor , d.Value FROM " + sq_resultdefs_tablename + " d JOIN " + sq_benchmarkresults_tablename + " br ON d.CourseNumber = br.CourseNumber AND d.SectionID = br.SectionID AND d.GradeTermCode = br.GradeTermCode AND d.ID = br.ResultID WHERE d.CourseNumber = " + CourseNumber + " AND d.SectionID = " + SectionID + " AND d.GradeTermCode = " + GradeTermCode + " AND d.ID = " + removeID.ToString() + ";");
                // If a definition to be removed is used by a benchmark result, the dropdown is
                // reset to the existing count and nothing queued so far is run, because the method
                // returns before executing.
                if (checkResults.Rows.Count > 0)
                {
                    string resultValue = checkResults.Rows[0]["Value"].ToString();
                    resultValue = string.Format("{0:0.0}", resultValue);
                    ddl_num_resultDefs.SelectedValue = (existingCount).ToString();
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "StopDeleteResultDef", "<script language='javascript'>alert('This Result Definition (value=" + resultValue + ") is being used as a current Benchmark Result.'); </script>", false);
                    return;
                }

                sqlToExecute = sqlToExecute
                               + "DELETE FROM " + sq_resultdefs_tablename
                               + " WHERE CourseNumber = " + CourseNumber
                               + " AND SectionID = " + SectionID
                               + " AND GradeTermCode = " + GradeTermCode
                               + " AND ID = " + removeID.ToString() + ";";

            }
        }

        // All queued inserts or deletes go in one call, and the grid is then reloaded from the
        // database.
        TelmeLio.DataAccess.RunNonQueryTransaction(sqlToExecute);
        LoadResultDefs();
    }

    /// <summary>
    /// Deletes the selected standard and all of its benchmarks, assessments, benchmark results and
    /// assessment results, but only when no result or linked gradebook score refers to it.
    /// </summary>
    protected void btn_Delete_Edit_Area_Click(object sender, EventArgs e)
    {
        String sq_standard_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        String sq_benchmark_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        String sq_benchmarkresult_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        String sq_assessment_area_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        String sq_assessment_area_result_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");
        String sq_ScoresTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        String sq_cat = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

        string standardID = Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        string CourseNumber = ToSqlInteger(hdn_course_number.Value);
        string SectionID = ToSqlInteger(hdn_course_section_id.Value);
        string GradeTermCode = ToSqlInteger(hdn_grade_term_code.Value);

        // With no standard selected, nothing is deleted, but the lists and the add button are
        // still refreshed below.
        if (standardID.Length > 0)
        {
            // Any benchmark result with a non-zero ResultID under this standard blocks the
            // deletion, and the alert names the area using the hidden area name.
            if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sq_benchmarkresult_tablename + " WHERE CourseNumber = "
                                                            + CourseNumber + " AND SectionID = "
                                                            + SectionID + " AND GradeTermCode = "
                                                            + GradeTermCode
                                                            + " AND StandardID = '" + standardID + "' AND ResultID <> 0;").Rows.Count > 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "StopDeleteByAssessmentArea", "<script language='javascript'>alert('Please remove results for this " + hdn_assessment_area_name.Value + " before deleting it.'); </script>", false);
                return;
            }

            // Scores in the gradebook category linked to the standard itself also block the
            // deletion.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sq_standard_tablename + " st JOIN " + sq_ScoresTablename + " s ON st.CategoryID = s.CategoryID WHERE st.CourseNumber = " + CourseNumber
                + " AND st.SectionID = " + SectionID
                + " AND st.GradeTermCode = " + GradeTermCode
                + " AND st.ID = '" + standardID + "';");

            // Benchmark scores are found both through a benchmark's category and through its own
            // assignment, because summative items may have only an assignment.
            DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sq_benchmark_tablename + " b JOIN " + sq_ScoresTablename + " s ON b.CategoryID = s.CategoryID"
                + " WHERE b.CourseNumber = " + CourseNumber // AssessmentCalculationType = 1 means category has to exist , =2 category is optional
                + " AND b.SectionID = " + SectionID
                + " AND b.GradeTermCode = " + GradeTermCode
                + " AND b.StandardID = '" + standardID + "' UNION SELECT * FROM " + sq_benchmark_tablename + " b JOIN " + sq_ScoresTablename + " s ON b.AssignmentID = s.AssignmentID"
                + " WHERE b.CourseNumber = " + CourseNumber // AssessmentCalculationType = 2 means category isn't needed
                + " AND b.SectionID = " + SectionID
                + " AND b.GradeTermCode = " + GradeTermCode
                + " AND b.StandardID = '" + standardID + "';");

            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sq_benchmark_tablename + " b JOIN " + sq_ScoresTablename + " s ON b.CategoryID = s.CategoryID"
                + " WHERE b.CourseNumber = " + CourseNumber  // AssessmentCalculationType = 1 means category has to exist , =2 category is optional
                + " AND b.SectionID = " + SectionID
                 + " AND b.GradeTermCode = " + GradeTermCode
                 + " AND b.StandardID = '" + standardID + "' UNION SELECT * FROM " + sq_benchmark_tablename + " b JOIN " + sq_ScoresTablename + " s ON b.AssignmentID = s.AssignmentID"
                + " WHERE b.CourseNumber = " + CourseNumber // AssessmentCalculationType = 2 means category isn't needed
                + " AND b.SectionID = " + SectionID
                 + " AND b.GradeTermCode = " + GradeTermCode
                 + " AND b.StandardID = '" + standardID + "';");

            if (dt.Rows.Count > 0 || dt1.Rows.Count > 0 || dt2.Rows.Count > 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "StopDeleteStandard", "<script language='javascript'>alert('Please remove the Assignment Scores that this " + hdn_assessment_area_name.Value + " is linked to.'); </script>", false);
                return;
            }


            // Five deletes, all keyed by course, section and term: the standard row by its ID,
            // then benchmarks, assessments, benchmark results and assessment results by
            // StandardID. They are sent together in one call.
            string formativeAreas = "DELETE FROM " + sq_standard_tablename
                    + " WHERE CourseNumber = " + CourseNumber
                     + " AND SectionID = " + SectionID
                     + " AND GradeTermCode = " + GradeTermCode
                     + " AND ID = '" + standardID + "';";

            string formativeResults = "DELETE FROM " + sq_benchmark_tablename
                    + " WHERE CourseNumber = " + CourseNumber
                     + " AND SectionID = " + SectionID
                     + " AND GradeTermCode = " + GradeTermCode                 
                     + " AND StandardID = '" + standardID + "';";

            string summativeAreas = "DELETE FROM " + sq_assessment_area_name
                    + " WHERE CourseNumber = " + CourseNumber
                     + " AND SectionID = " + SectionID
                     + " AND GradeTermCode = " + GradeTermCode
                     + " AND StandardID = '" + standardID + "';";

            string summativeResults = "DELETE FROM " + sq_benchmarkresult_tablename
                    + " WHERE CourseNumber = " + CourseNumber
                     + " AND SectionID = " + SectionID
                     + " AND GradeTermCode = " + GradeTermCode
                     + " AND StandardID = '" + standardID + "';";

            string summativeAssessmentResults = "DELETE FROM " + sq_assessment_area_result_tablename
                    + " WHERE CourseNumber = " + CourseNumber
                     + " AND SectionID = " + SectionID
                     + " AND GradeTermCode = " + GradeTermCode
                     + " AND StandardID = '" + standardID + "';";

            TelmeLio.DataAccess.RunNonQueryTransaction(formativeAreas
                + formativeResults
                + summativeAreas
                + summativeResults
                + summativeAssessmentResults);
        }

        LoadStandards();
        LoadBenchmarks();

        // Adding is possible only when subject area, standard and benchmark group dropdowns all
        // have entries, which may no longer hold after a deletion.
        if (ddl_subject_area.Items.Count > 0 && ddl_standard.Items.Count > 0 && ddl_benchmark_group.Items.Count > 0)
            btn_add.Enabled = true;
        else
            btn_add.Enabled = false;

        pnl_edit.Visible = false;
    }

    /// <summary>
    /// Renames the selected standard and, when it has a linked gradebook category, gives that
    /// category the same name.
    /// </summary>
    protected void btn_Save_Edit_Area_Click(object sender, EventArgs e)
    {
        String sq_standard_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        String sq_cat = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

        string standardID = Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        string CourseNumber = ToSqlInteger(hdn_course_number.Value);
        string SectionID = ToSqlInteger(hdn_course_section_id.Value);
        string GradeTermCode = ToSqlInteger(hdn_grade_term_code.Value);
        string Name = Common_thread_safe.StringCleaner(txt_Edit_Assessment_Area_Name.Text);
        string categoryid = hdn_category_id.Value;

        // An empty category ID becomes 0, which skips the category rename below.
        if (categoryid == "")
            categoryid = "0";
        categoryid = ToSqlInteger(categoryid);

        string sqlToExecute = "UPDATE " + sq_standard_tablename + " SET Name = '" + Name + "' WHERE CourseNumber = "
               + CourseNumber + " AND SectionID = "
               + SectionID + " AND GradeTermCode = "
               + GradeTermCode + " AND ID = '" + standardID  + "';";

        if (Convert.ToInt32(categoryid) > 0)
            sqlToExecute = sqlToExecute + "UPDATE " + sq_cat + " SET CategoryName = '" + Name + "' WHERE CategoryID = " + categoryid + ";";

        TelmeLio.DataAccess.RunNonQueryTransaction(sqlToExecute);

        LoadStandards();
        // The standard is reselected after the reload so the dropdown stays on the renamed item
        // before its benchmarks load.
        ddl_standard.SelectedValue = standardID;
        LoadBenchmarks();

        if (ddl_subject_area.Items.Count > 0 && ddl_standard.Items.Count > 0 && ddl_benchmark_group.Items.Count > 0)
            btn_add.Enabled = true;
        else
            btn_add.Enabled = false;

        pnl_edit.Visible = false;
    }

    /// <summary>
    /// Normalizes an integer string so it can be placed unquoted in SQL: " 42 " becomes "42" and
    /// "+7" becomes "7". "4.5", "" or letters throw FormatException, and a value beyond the long
    /// range throws OverflowException.
    /// </summary>
    private static string ToSqlInteger(string value)
    {
        return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }
}
