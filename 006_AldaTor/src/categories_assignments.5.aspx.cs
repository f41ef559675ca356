/*
 * Code-behind for a gradebook page that edits a course section's grading categories and their
 * assignments, and that shows category lists for importing from another course or year. The two
 * delete handlers check for recorded scores and linked competency records, delete rows, recompute
 * weights and points, and then rebuild the page through LoadData. Hidden fields carry the selected
 * category, assignment, course, section, term and benchmark code between postbacks.
 * hdn_override_delete_cat_assign is a two-step flag: "0" blocks a delete when scores exist, and
 * any other value lets the next click go ahead and resets it to "0". The loader methods all bind
 * the same three-part UNION query to different grids.
 */
#region

using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Data;
using BririVio;
using System.Web.UI;
using System.Web.UI.HtmlControls; //added for allowing access to HTML from asp

using MySql.Data.MySqlClient;

using GalmeNia;
using TelmeLio;
using AldaTor;
#endregion

public partial class categories_assignments : System.Web.UI.Page
{
    #region Assignment Data & Methods

    /// <summary>
    /// Deletes the assignment held in hdn_assignment_id, then rebalances the weights of the rest of
    /// its category. When a benchmark code is selected, it also rebalances the benchmark weights.
    /// The steps run in a fixed order: score check, optional score delete, benchmark-link check,
    /// assignment delete, then recalculation. Each early return leaves the assignment in place.
    /// </summary>
    protected void lb_delete_assignment_Click(object sender, EventArgs e)
    {
        // buildingNumber is used only by the UpdateCategoryPoints calls.
        int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string assignmentsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string scoresTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        string categoriesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string benchmarkTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");

        // Convert.ToInt32 throws FormatException if either hidden field holds an empty or
        // non-numeric string, so both must be filled before this postback.
        int categoryID = Convert.ToInt32(hdn_category_id.Value);
        int assignmentID = Convert.ToInt32(hdn_assignment_id.Value);


        // The join matches scores on both CategoryID and AssignmentID, so any row means at least
        // one score is recorded for this exact assignment.
        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT s.ScoresID FROM " + categoriesTablename +
                        " c JOIN " + assignmentsTablename + " a ON c.CategoryID = a.CategoryID JOIN " +
                        scoresTablename + " s ON a.CategoryID = s.CategoryID AND a.AssignmentID = s.AssignmentID WHERE a.AssignmentID = " +
                        assignmentID + ";");

        // On the first click the flag is "0", and any existing score stops the delete. The flag
        // only leaves "0" through code outside this method.
        if (hdn_override_delete_cat_assign.Value.Equals("0"))
        {
            // If there are student scores for assignment, do not delete
            if (dt1.Rows.Count > 0)
            {
                // Registers OpenDeleteAssign to run on the client, then returns with no rows
                // changed.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "StopDeleteAssignment", "<script language='javascript'>OpenDeleteAssign(); </script>", false);
                return;
            }
        }
        else
        {
            // If user still wants to delete, remove any student scores
            if (assignmentID != 0)
            {
                // The scores are removed here, before the benchmark check below. If that check
                // then stops the delete, the scores are already gone while the assignment stays.
                DataAccess.RunNonQueryTransaction("DELETE FROM " + scoresTablename + " WHERE AssignmentID = " + assignmentID + ";");
            }
            // Resetting the flag means the next delete request asks again instead of silently
            // going ahead.
            hdn_override_delete_cat_assign.Value = "0";
        }


        // Any benchmark row referencing this AssignmentID blocks the delete, whether or not scores
        // existed.
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + benchmarkTableName + " WHERE AssignmentID = " + assignmentID + ";");

        // If there is a CBG Formative Assessment linked to this assignment, do not deleted
        if (dt2.Rows.Count > 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "StopDeleteAssignmentCBG", "<script language='javascript'>alert('Please remove the CGB Formative Assessment that is linked to this assignment before deleting it.'); </script>", false);
            return;
        }


        // Delete assignment from assignments table
        if (assignmentID != 0)
        {
            // An AssignmentID of 0 skips the delete, but the weight recalculation below still runs
            // for the category.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + assignmentsTablename + " WHERE AssignmentID = " + assignmentID + ";");
        }


        double maxScore = Convert.ToDouble(txt_assignment_max_score.Text);
        // This counts the assignments left after the delete. If none remain, reweighting is
        // skipped and only the final UpdateCategoryPoints runs.
        double assignmentCount = Gradebook.GetCategoryAssignmentCount(categoryID);

        if (assignmentCount > 0)
        {
            string sqlCommand = "";

            // Each row is one remaining assignment in the category, repeated with the category's
            // CategoryPoints and AssignmentWeights mode. Rows[0] is safe only while this query
            // agrees with assignmentCount being above zero.
            DataTable dt3 = DataAccess.RunSqlQuerywithDataTable("SELECT a.AssignmentID , a.AssignmentName , a.AssignmentDescription , a.AssignmentPoints , a.AssignmentWeight , " +
                       "c.CategoryPoints , c.AssignmentWeights FROM " + categoriesTablename + " c JOIN " + assignmentsTablename +
                       " a ON c.CategoryID = a.CategoryID WHERE a.CategoryID = " + categoryID + ";");

            // The mode decides the new weights. Mode 1 splits 100 evenly across the assignments.
            // Mode 2 weights each assignment by its share of the category points. Mode 3 builds no
            // command and leaves the stored weights as they are.
            int assignmentWeights = Convert.ToInt32(dt3.Rows[0]["AssignmentWeights"]);
            double categoryPoints = Convert.ToDouble(dt3.Rows[0]["CategoryPoints"]);

            // Check all three methods of calculation

            if (assignmentWeights == 1)
            {
                double assignmentWeight = 0.0;
                if (assignmentCount > 0)
                {
                    // The weight is rounded to one decimal, with halves rounded away from zero.
                    // For example, 3 assignments give 100/3 = 33.33, stored as 33.3, and 6 give
                    // 16.67, stored as 16.7. The equal weights may not add up to exactly 100.
                    assignmentWeight = Math.Round(((float)100) / assignmentCount, 1, MidpointRounding.AwayFromZero);

                }

                // One UPDATE sets the same weight on every assignment in the category.
                sqlCommand = "UPDATE " + assignmentsTablename + " SET AssignmentWeight = " + assignmentWeight.ToString() + " WHERE CategoryID = " + categoryID + ";";
            }

            if (assignmentWeights == 2)
            {
                // This builds one UPDATE per remaining assignment, all run together at the single
                // RunNonQueryTransaction call below.
                for (int i = 0; i < dt3.Rows.Count; i++)
                {
                    int thisAssignmentID = Convert.ToInt32(dt3.Rows[i]["AssignmentID"]);
                    double assignmentPoints = Convert.ToDouble(dt3.Rows[i]["AssignmentPoints"]);

                    double assignmentWeight = 0.0;
                    // If the reduced category total is zero or negative, the weight stays 0.0,
                    // which avoids dividing by zero or getting a negative weight.
                    if ((categoryPoints - maxScore) > 0)
                    {
                        // For example, with CategoryPoints 100, a deleted assignment worth 20 and
                        // a remaining assignment worth 30, the weight is 30 / 80 × 100 = 37.5.
                        assignmentWeight = Math.Round((assignmentPoints / (categoryPoints - maxScore)) * 100, 1, MidpointRounding.AwayFromZero);
                    }

                    sqlCommand += "UPDATE " + assignmentsTablename + " SET AssignmentWeight = " + assignmentWeight.ToString() + " WHERE AssignmentID = " + thisAssignmentID + ";";
                }
            }

            if (assignmentWeights == 3)
            {
                // Mode 3 and any unknown mode leave the command empty.
                sqlCommand = "";
            }

            // When no command was built, both the weight update and this first
            // UpdateCategoryPoints are skipped. The category is still refreshed once at the end of
            // the method.
            if (sqlCommand != "")
            {
                DataAccess.RunNonQueryTransaction(sqlCommand);

                //Update category with new weights and points
                Gradebook.UpdateCategoryPoints(categoryID, buildingNumber);
            }

            // Update benchmark related items
            string selectedBenchmark = hdn_selected_benchmark_code_current.Value;
            // The benchmark code holds four parts in the fixed order subject area @ standard &
            // benchmark group $ benchmark. For example, "A@B&C$D" splits into A, B, C and D. If a
            // separator is missing, IndexOf returns -1 and Substring throws
            // ArgumentOutOfRangeException.
            if (selectedBenchmark != "")
            {
                int index1 = selectedBenchmark.IndexOf("@");
                int num1 = index1 + 1;
                int index2 = selectedBenchmark.IndexOf("&");
                int num2 = index2 + 1;
                int index3 = selectedBenchmark.IndexOf("$");
                int num3 = index3 + 1;
                int num4 = selectedBenchmark.Length;

                // Each part is passed through StringCleaner and wrapped in single quotes, so it
                // can be placed directly into the SQL text as a string literal.
                string subjectAreaID = "'" + Common_thread_safe.StringCleaner(selectedBenchmark.Substring(0, index1)) + "'";
                string standardID = "'" + Common_thread_safe.StringCleaner(selectedBenchmark.Substring(num1, index2 - num1)) + "'";
                string benchmarkGroupID = "'" + Common_thread_safe.StringCleaner(selectedBenchmark.Substring(num2, index3 - num2)) + "'";
                string benchmarkID = "'" + Common_thread_safe.StringCleaner(selectedBenchmark.Substring(num3, num4 - num3)) + "'";


                string instanceID = "";
                string courseNumber = hdn_course_number.Value;
                string sectionID = hdn_course_section_id.Value;
                string gradeTermCode = hdn_grade_term_code.Value;
                // Convert.ToInt16 returns 0 for a missing session value, which sends the code down
                // the padding branch.
                int schYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

                // From the year 2021 on, the instance ID is "C" plus the course number as entered.
                if (schYear >= 2021)
                {
                    instanceID = "C" + courseNumber;
                }
                else
                {
                    // For earlier years, the course number is left-padded to three digits: course
                    // 7 becomes "C007" and 42 becomes "C042". Any other length leaves the ID
                    // empty, which becomes the SQL literal ''.
                    switch (courseNumber.Length)
                    {
                        case 1:
                            instanceID = "C" + "00" + courseNumber;
                            break;
                        case 2:
                            instanceID = "C" + "0" + courseNumber;
                            break;
                        case 3:
                            instanceID = "C" + courseNumber;
                            break;
                    }
                }

                instanceID = "'" + instanceID + "'";

                // Benchmark points are recomputed before the count and the calculation row are
                // read below, so those reads see the updated totals.
                Gradebook.UpdateBenchmarkPoints(subjectAreaID, standardID, benchmarkGroupID, benchmarkID, instanceID, Convert.ToInt32(courseNumber), Convert.ToInt32(sectionID), Convert.ToInt32(gradeTermCode));


                string benchmarkCalculationTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");


                // This counts the assignments still linked to this benchmark for the course,
                // section and term.
                double benchmarkAssignmentCount = Gradebook.GetBenchmarkAssignmentCount(subjectAreaID, standardID, benchmarkGroupID, benchmarkID, instanceID, Convert.ToInt32(courseNumber), Convert.ToInt32(sectionID), Convert.ToInt32(gradeTermCode));

                DataTable dt4 = DataAccess.RunSqlQuerywithDataTable("SELECT BenchmarkWeight , BenchmarkPoints , AssignmentWeights FROM " + benchmarkCalculationTablename +
                    " WHERE SubjectAreaID = " + subjectAreaID + " AND StandardID = " + standardID + " AND BenchmarkGroupID = " + benchmarkGroupID +
                    " AND BenchmarkID = " + benchmarkID + " AND InstanceID = " + instanceID + " AND CourseNumber = " + courseNumber + " AND SectionID = " + sectionID +
                    " AND GradeTermCode = " + gradeTermCode + ";");

                // If no calculation row exists for this benchmark, the code falls back to mode 1,
                // the even split.
                int assignmentWeights2 = 1;
                if (dt4.Rows.Count > 0)
                {
                    assignmentWeights2 = Convert.ToInt32(dt4.Rows[0]["AssignmentWeights"]);
                }

                string assignmentBenchmarkSQLCommand = "";
                if (assignmentWeights2 == 1)
                {
                    double benchmarkAssignmentWeight = 0.0;
                    if (benchmarkAssignmentCount > 0)
                    {
                        // This uses the same even split and rounding as category mode 1, but based
                        // on the benchmark's assignment count.
                        benchmarkAssignmentWeight = Math.Round(((float)100) / benchmarkAssignmentCount, 1, MidpointRounding.AwayFromZero);

                    }

                    // MySQL multi-table UPDATE syntax. The join to the categories table limits the
                    // change to assignments whose category belongs to this course, section and
                    // term.
                    assignmentBenchmarkSQLCommand = "UPDATE " + assignmentsTablename + " a, " + categoriesTablename +
                            " c SET a.BenchmarkAssignmentWeight = " + benchmarkAssignmentWeight.ToString() + " WHERE c.CategoryID = a.CategoryID AND a.SubjectAreaID = " + subjectAreaID +
                            " AND a.StandardID = " + standardID + " AND a.BenchmarkGroupID = " + benchmarkGroupID + " AND a.BenchmarkID = " + benchmarkID +
                            " AND a.InstanceID = " + instanceID + " AND c.CourseNumber = " + courseNumber + " AND c.SectionID = " + sectionID + " AND c.GradeTermCode = " + gradeTermCode + ";";
                }

                if (assignmentWeights2 == 2)
                {
                    // The weight is computed in SQL as the assignment's points divided by the
                    // benchmark's points, times 100. The CASE turns a 0 divisor into 1. For
                    // example, 10 points out of 40 gives 25. Unlike the C# branches, this value is
                    // not rounded to one decimal.
                    assignmentBenchmarkSQLCommand = "UPDATE " + assignmentsTablename + " a, " + benchmarkCalculationTablename + " b, " + categoriesTablename +
                        " c SET a.BenchmarkAssignmentWeight = (a.AssignmentPoints / (CASE WHEN b.BenchmarkPoints = 0 THEN 1 ELSE b.BenchmarkPoints END)) * 100 WHERE a.SubjectAreaID = b.SubjectAreaID AND a.StandardID = b.StandardID AND a.BenchmarkGroupID = b.BenchmarkGroupID AND a.BenchmarkID = b.BenchmarkID " +
                        "AND a.InstanceID = b.InstanceID AND a.CategoryID = c.CategoryID AND c.CourseNumber = b.CourseNumber AND c.SectionID = b.SectionID AND c.GradeTermCode = b.GradeTermCode AND a.SubjectAreaID = " + subjectAreaID +
                        " AND a.StandardID = " + standardID + " AND a.BenchmarkGroupID = " + benchmarkGroupID + " AND a.BenchmarkID = " + benchmarkID +
                        " AND a.InstanceID = " + instanceID + " AND c.CourseNumber = " + courseNumber + " AND c.SectionID = " + sectionID + " AND c.GradeTermCode = " + gradeTermCode + ";";

                }
                // Modes other than 1 and 2 leave the benchmark weights unchanged.
                if (assignmentBenchmarkSQLCommand != "")
                {
                    DataAccess.RunNonQueryTransaction(assignmentBenchmarkSQLCommand);
                }

            }
        }

        //Update category with new weights and points
        Gradebook.UpdateCategoryPoints(categoryID, buildingNumber);

        // Hide the delete and add assignment links and show add category items
        ph_assignment_add_items.Visible = false;
        // After a delete, the page returns to the category editing view and offers adding another
        // assignment.
        ph_delete_assignment_link.Visible = false;
        ph_add_assignment_link.Visible = true;
        ph_category_add_items.Visible = true;
        ph_add_category_link.Visible = false;
        ph_delete_category_link.Visible = true;

        // LoadData runs last, so the grids show the delete and the recalculated weights.
        LoadData();
    }

    #endregion

    #region Category Data & Methods

    /// <summary>
    /// Deletes the category in hdn_category_id along with all its assignments and scores. Scores,
    /// then assignments, then the category row are deleted in one RunNonQueryTransaction call, so
    /// the child rows go first. Unlike the assignment delete, no weights are recalculated here.
    /// </summary>
    protected void lb_delete_category_Click(object sender, EventArgs e)
    {
        string categoriesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string assignmentsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string scoresTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        string competencyStandardsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");

        int categoryID = Convert.ToInt32(hdn_category_id.Value);

        // The UNION collects scores tied to the category's assignments, plus scores recorded
        // against the category itself with AssignmentID 0. UNION also drops duplicate ScoresIDs.
        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT s.ScoresID FROM " + categoriesTablename +
                        " c JOIN " + assignmentsTablename + " a ON c.CategoryID = a.CategoryID JOIN " +
                        scoresTablename + " s ON a.CategoryID = s.CategoryID AND a.AssignmentID = s.AssignmentID WHERE c.CategoryId = " +
                        categoryID + " UNION SELECT s.ScoresID FROM " + categoriesTablename +
                        " c JOIN " + scoresTablename + " s ON c.CategoryID = s.CategoryID AND s.AssignmentID = 0 WHERE c.CategoryId = " +
                        categoryID + ";");

        // This uses the same two-step confirmation as the assignment delete, with
        // OpenDeleteCategory as the client prompt.
        if (hdn_override_delete_cat_assign.Value.Equals("0"))
        {
            // If there are student scores for assignment, do not delete
            if (dt1.Rows.Count > 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "StopDeleteAssignment", "<script language='javascript'>OpenDeleteCategory(); </script>", false);
                return;
            }
        }
        else
        {
            // On a confirmed retry, the scores are not deleted here. They are removed by the
            // combined delete below, after the competency check has passed.
            hdn_override_delete_cat_assign.Value = "0";
        }


        // Any competency-standards row pointing at this CategoryID stops the delete before
        // anything is removed.
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + competencyStandardsTableName + " WHERE CategoryID = " + categoryID + ";");

        // If there is a CBG Assessment Area linked to this assignment, do not deleted
        if (dt2.Rows.Count > 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "StopDeleteCategoryCBG", "<script language='javascript'>alert('Please remove the CGB Assessment Area that is linked to this category before deleting it.'); </script>", false);
            return;
        }


        // Delete scores and assignment for this category
        DataAccess.RunNonQueryTransaction("DELETE FROM " + scoresTablename + " WHERE CategoryID = " + categoryID +
                                          ";DELETE FROM " + assignmentsTablename + " WHERE CategoryID = " + categoryID +
                                          ";DELETE FROM " + categoriesTablename + " WHERE CategoryID = " + categoryID + ";");

        // Hide the delete items and show the add items
        ph_assignment_add_items.Visible = false;
        // Resets the page to the state with no category selected, where only the add-category link
        // shows.
        ph_category_add_items.Visible = false;
        ph_add_category_link.Visible = true;
        ph_add_assignment_link.Visible = false;
        ph_delete_assignment_link.Visible = false;
        ph_delete_category_link.Visible = false;

        // Rebuilds the page from the database after the three deletes.
        LoadData();
    }

    #endregion

    #region Standards & Benchmark Data & Methods

    /// <summary>
    /// Changing the standard clears the chosen benchmark code. This stops a benchmark from the old
    /// standard being used with the new one, and the popup is reloaded and shown again for a new
    /// pick.
    /// </summary>
    protected void ddl_standard_SelectedIndexChanged(object sender, EventArgs e)
    {
        hdn_selected_benchmark_code_current.Value = "";
        LoadBenchmarkPopup();
        mpe_benchmark.Show();
    }

    #endregion

    #region Link Controls

    /// <summary>
    /// The chosen course is kept in Session["CourseNumberSection"] so it persists across requests.
    /// All editing panels are reset before reloading.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        string selectedCourse = ddl_courses.SelectedValue;

        Session["CourseNumberSection"] = selectedCourse;

        // Hide the add category items and show the add category link
        ph_assignment_add_items.Visible = false;
        ph_category_add_items.Visible = false;
        ph_add_category_link.Visible = true;
        ph_add_assignment_link.Visible = false;
        ph_delete_assignment_link.Visible = false;
        ph_delete_category_link.Visible = false;

        LoadData();
        
        // Convert.ToInt32 of a missing session value gives 0. Any nonzero OfficeUserID disables
        // the editing controls after the data has loaded.
        if(Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    #endregion

    /// <summary>
    /// Switches between the stand-alone and regular category panels. The add-assignment link shows
    /// only for regular categories. update_panel_main.Update pushes the change in a partial
    /// postback.
    /// </summary>
    protected void cb_stand_alone_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_stand_alone.Checked)
        {
            ph_category_stand_alone.Visible = true;
            ph_category_not_stand_alone.Visible = false;
            ph_add_assignment_link.Visible = false;
        }
        else
        {
            ph_category_stand_alone.Visible = false;
            ph_category_not_stand_alone.Visible = true;
            ph_add_assignment_link.Visible = true;
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Saves the chosen grade calculation type for this teacher, course, section and term. If no
    /// matching GradeCalculation row exists, the UPDATE changes nothing. The data is then reloaded
    /// and the weight and points controls adjusted.
    /// </summary>
    protected void rbl_calculate_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string gradeCalTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        int courseNumber = Convert.ToInt32(hdn_course_number.Value);
        int sectionID = Convert.ToInt32(hdn_course_section_id.Value);
        int gradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value);
        // The teacher number is taken from the course section, not from the logged-in user.
        int teacherNumber = Gradebook.GetCourseSectionTeacherNumber(courseNumber, sectionID);
        int selectedGradeCalType = Convert.ToInt32(rbl_calculate.SelectedValue);

        DataAccess.RunNonQueryTransaction("UPDATE " + gradeCalTablename + " SET GradeCalculationType = " + selectedGradeCalType + " WHERE TeacherNumber = " + teacherNumber + " AND CourseNumber = " + courseNumber + " AND SectionID = " + sectionID + " AND GradeTermCode = " + gradeTermCode + ";");

        LoadData();
        ManageWeightPointsState();

        update_panel_main.Update();
    }

    /// <summary>
    /// Fills the prior-teacher dropdown with the teachers of the current building. "C" in
    /// rbl_year_import selects the current-year tables, and any other value selects last year's.
    /// </summary>
    protected void LoadTeachersPrior()
    {
        string year = rbl_year_import.SelectedValue;

        string teachersTablename = "";
        string teachersBuildingsTablename = "";

        if(year == "C")
        {
            teachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            teachersBuildingsTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        }
        else
        {
            teachersTablename = SqlTableDefinitions.GetALastYearTablename("SysInfo_Teachers");
            teachersBuildingsTablename = SqlTableDefinitions.GetALastYearTablename("SysInfo_Teachers_Buildings");
        }

        int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // IFNULL matters because MySQL CONCAT returns NULL if any argument is NULL. A teacher with
        // no name still shows as "number - ".
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber , " +
                        "CONCAT(CAST(t.TeacherNumber AS CHAR), ' - ', IFNULL(t.Teacher, '')) AS Teacher " +
                        "FROM "+ teachersTablename + " t JOIN " + teachersBuildingsTablename + " tb ON t.TeacherNumber = " +
                        "tb.TeacherNumber WHERE tb.BuildingNumber = " + buildingNumber + ";");

        ddl_teachers_prior.DataTextField = "Teacher";
        ddl_teachers_prior.DataValueField = "TeacherNumber";
        ddl_teachers_prior.DataSource = dt2;
        ddl_teachers_prior.DataBind();
    }

    /// <summary>
    /// Binds the grid for the course chosen in ddl_courses_current. If nothing is selected, the
    /// grid is not rebound and keeps its earlier rows.
    /// </summary>
    protected void LoadCategoriesAndAssignmentsCurrent()
    {
        string selectedCourse = ddl_courses_current.SelectedValue;

        if (selectedCourse != "")
        {
            String courseNumber, sectionID, gradeTermCode;
            courseNumber = "";
            sectionID = "";
            gradeTermCode = "";

            //get strings from course selection
            ObtainTeacherCourseIDs(selectedCourse, out courseNumber, out sectionID, out gradeTermCode);

            int teacherNumber = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(courseNumber), Convert.ToInt32(sectionID));

            string categoriesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
            string assignmentsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
            string gradeCalTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

            // Part one gives a header row for each regular category, with AssignmentID 0 and empty
            // assignment fields. Part two gives one row per assignment, with CategoryName blank
            // but CategoryNameCopy filled and a "%" on the weight. Part three gives each
            // single-assignment category as one row with its own date. Sorting CategoryName DESC
            // puts the named header row before its blank-named assignment rows. A missing
            // GradeCalculation row shows as type 0.
            DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT c.CategoryID , c.CategoryName , c.CategoryName " +
                            "AS CategoryNameCopy , c.CategoryPoints AS Points , c.CategoryWeight AS WeightSum , CAST(FORMAT(c.CategoryWeight, 1) AS CHAR) " +
                            "AS Weight , 0 AS AssignmentID , '' AS AssignmentName , '' AS AssignmentDescription , c.SortOrder AS CategorySortOrder , " +
                            "0 AS AssignmentSortOrder , '' AS AssignmentDate , '' AS AssignmentDateOrder , IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType " +
                            "FROM " + categoriesTablename + " c LEFT JOIN " + gradeCalTablename + " gc ON c.TeacherNumber = gc.TeacherNumber " +
                            "AND c.CourseNumber = gc.CourseNumber AND c.SectionID = gc.SectionID AND c.GradeTermCode = gc.GradeTermCode " +
                            "WHERE c.TeacherNumber = " + teacherNumber + " AND c.CourseNumber = " + courseNumber + " AND c.SectionID = " +
                            sectionID + " AND c.GradeTermCode = " + gradeTermCode + " AND c.IsSingleAssignmentCategory = 0 UNION " +
                            "SELECT a.CategoryID , '' AS CategoryName , c.CategoryName AS CategoryNameCopy , a.AssignmentPoints AS Points , a.AssignmentWeight AS WeightSum , " +
                            "CONCAT(CAST(FORMAT(a.AssignmentWeight, 1) AS CHAR), '%') AS Weight , a.AssignmentID , a.AssignmentName , a.AssignmentDescription , " +
                            "c.SortOrder AS CategorySortOrder , a.SortOrder AS AssignmentSortOrder , Date_Format(a.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , " +
                            "a.AssignmentDate AS AssignmentDateOrder , IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType FROM " + categoriesTablename + " c " +
                            "JOIN " + assignmentsTablename + " a ON c.CategoryID = a.CategoryID LEFT JOIN " + gradeCalTablename + " gc ON c.TeacherNumber = gc.TeacherNumber " +
                            "AND c.CourseNumber = gc.CourseNumber AND c.SectionID = gc.SectionID AND c.GradeTermCode = gc.GradeTermCode " +
                            "WHERE c.TeacherNumber = " + teacherNumber + " AND c.CourseNumber = " + courseNumber + " AND c.SectionID = " +
                            sectionID + " AND c.GradeTermCode = " + gradeTermCode + " AND c.IsSingleAssignmentCategory = 0 UNION " +
                            "SELECT c.CategoryID , c.CategoryName , c.CategoryName AS CategoryNameCopy , c.CategoryPoints AS Points , c.CategoryWeight AS WeightSum , " +
                            "CAST(FORMAT(c.CategoryWeight, 1) AS CHAR) AS Weight , 0 AS AssignmentID , '' AS AssignmentName , '' AS AssignmentDescription , " +
                            "c.SortOrder AS CategorySortOrder , 0 AS AssignmentSortOrder , Date_Format(c.CategoryDate, '%m/%d/%Y') AS AssignmentDate , " +
                            "c.CategoryDate AS AssignmentDateOrder , IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType FROM " + categoriesTablename + " c " +
                            "LEFT JOIN " + gradeCalTablename + " gc ON c.TeacherNumber = gc.TeacherNumber AND c.CourseNumber = gc.CourseNumber AND c.SectionID = gc.SectionID AND c.GradeTermCode = gc.GradeTermCode " +
                            "WHERE c.TeacherNumber = " + teacherNumber + " AND c.CourseNumber = " + courseNumber + " AND c.SectionID = " +
                            sectionID + " AND c.GradeTermCode = " + gradeTermCode + " AND c.IsSingleAssignmentCategory = 1 " +
                            "ORDER BY CategorySortOrder, CategoryID, CategoryName DESC, AssignmentSortOrder, AssignmentDateOrder, AssignmentID;");


            gv_category_import_current.DataSource = dt2;
            gv_category_import_current.DataBind();
        }
    }

    /// <summary>
    /// Binds the prior-course grid. It uses current or last-year tables depending on
    /// rbl_year_import and enables the import controls only when rows come back.
    /// </summary>
    protected void LoadCategoriesAndAssignmentsPrior()
    {
        string year = rbl_year_import.SelectedValue;
        string selectedCourse = ddl_courses_prior.SelectedValue;

        // The import button starts disabled, so it stays off on every path that finds nothing to
        // import.
        btn_import_i.Enabled = false;

        if (selectedCourse != "")
        {
            string courseNumber = "";
            string sectionID = "";
            string gradeTermCode = "";

            //get strings from course selection
            ObtainTeacherCourseIDs(selectedCourse, out courseNumber, out sectionID, out gradeTermCode);

            string categoriesTablename = "";
            string assignmentsTablename = "";
            string gradeCalTablename = "";
            int teacherNumber = 0;

            if (year == "C")
            {
                categoriesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
                assignmentsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
                gradeCalTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

                // For the current year, the teacher number comes from the current course section.
                teacherNumber = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(courseNumber), Convert.ToInt32(sectionID));

            }
            else
            {
                categoriesTablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("Gradebook_Categories");
                assignmentsTablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("Gradebook_Assignments");
                gradeCalTablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("Gradebook_GradeCalculation");
                string previousCourseSectionTablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("CourseSections");

                // For last year, the teacher number is read from last year's CourseSections.
                // Rows[0] throws IndexOutOfRangeException if that section has no row there.
                teacherNumber = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable("SELECT Teacher AS TeacherNumber FROM " + previousCourseSectionTablename + " WHERE CourseNum = " + courseNumber + " AND SectionID = " + sectionID + ";").Rows[0]["TeacherNumber"]);
            }


            // Runs the same UNION query as the current-course loader, against the tables chosen
            // above.
            DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT c.CategoryID , c.CategoryName , c.CategoryName " +
                            "AS CategoryNameCopy , c.CategoryPoints AS Points , c.CategoryWeight AS WeightSum , CAST(FORMAT(c.CategoryWeight, 1) AS CHAR) " +
                            "AS Weight , 0 AS AssignmentID , '' AS AssignmentName , '' AS AssignmentDescription , c.SortOrder AS CategorySortOrder , " +
                            "0 AS AssignmentSortOrder , '' AS AssignmentDate , '' AS AssignmentDateOrder , IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType " +
                            "FROM " + categoriesTablename + " c LEFT JOIN " + gradeCalTablename + " gc ON c.TeacherNumber = gc.TeacherNumber " +
                            "AND c.CourseNumber = gc.CourseNumber AND c.SectionID = gc.SectionID AND c.GradeTermCode = gc.GradeTermCode " +
                            "WHERE c.TeacherNumber = " + teacherNumber + " AND c.CourseNumber = " + courseNumber + " AND c.SectionID = " +
                            sectionID + " AND c.GradeTermCode = " + gradeTermCode + " AND c.IsSingleAssignmentCategory = 0 UNION " +
                            "SELECT a.CategoryID , '' AS CategoryName , c.CategoryName AS CategoryNameCopy , a.AssignmentPoints AS Points , a.AssignmentWeight AS WeightSum , " +
                            "CONCAT(CAST(FORMAT(a.AssignmentWeight, 1) AS CHAR), '%') AS Weight , a.AssignmentID , a.AssignmentName , a.AssignmentDescription , " +
                            "c.SortOrder AS CategorySortOrder , a.SortOrder AS AssignmentSortOrder , Date_Format(a.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , " +
                            "a.AssignmentDate AS AssignmentDateOrder , IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType FROM " + categoriesTablename + " c " +
                            "JOIN " + assignmentsTablename + " a ON c.CategoryID = a.CategoryID LEFT JOIN " + gradeCalTablename + " gc ON c.TeacherNumber = gc.TeacherNumber " +
                            "AND c.CourseNumber = gc.CourseNumber AND c.SectionID = gc.SectionID AND c.GradeTermCode = gc.GradeTermCode " +
                            "WHERE c.TeacherNumber = " + teacherNumber + " AND c.CourseNumber = " + courseNumber + " AND c.SectionID = " +
                            sectionID + " AND c.GradeTermCode = " + gradeTermCode + " AND c.IsSingleAssignmentCategory = 0 UNION " +
                            "SELECT c.CategoryID , c.CategoryName , c.CategoryName AS CategoryNameCopy , c.CategoryPoints AS Points , c.CategoryWeight AS WeightSum , " +
                            "CAST(FORMAT(c.CategoryWeight, 1) AS CHAR) AS Weight , 0 AS AssignmentID , '' AS AssignmentName , '' AS AssignmentDescription , " +
                            "c.SortOrder AS CategorySortOrder , 0 AS AssignmentSortOrder , Date_Format(c.CategoryDate, '%m/%d/%Y') AS AssignmentDate , " +
                            "c.CategoryDate AS AssignmentDateOrder , IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType FROM " + categoriesTablename + " c " +
                            "LEFT JOIN " + gradeCalTablename + " gc ON c.TeacherNumber = gc.TeacherNumber AND c.CourseNumber = gc.CourseNumber AND c.SectionID = gc.SectionID AND c.GradeTermCode = gc.GradeTermCode " +
                            "WHERE c.TeacherNumber = " + teacherNumber + " AND c.CourseNumber = " + courseNumber + " AND c.SectionID = " +
                            sectionID + " AND c.GradeTermCode = " + gradeTermCode + " AND c.IsSingleAssignmentCategory = 1 " +
                            "ORDER BY CategorySortOrder, CategoryID, CategoryName DESC, AssignmentSortOrder, AssignmentDateOrder, AssignmentID;");


            // Select-all and import are usable only when there are category or assignment rows to
            // copy.
            if(dt2.Rows.Count > 0)
            {
                btn_import_i.Enabled = true;
                cb_select_all_categories_import_prior.Enabled = true;
            }
            else
            {
                btn_import_i.Enabled = false;
                cb_select_all_categories_import_prior.Enabled = false;
            }

            gv_category_import_prior.DataSource = dt2;
            gv_category_import_prior.DataBind();
        }
        else
        {
            // An empty table is bound so the grid clears when no prior course is selected.
            DataTable dt2 = new DataTable();

            btn_import_i.Enabled = false;
            cb_select_all_categories_import_prior.Enabled = false;

            gv_category_import_prior.DataSource = dt2;
            gv_category_import_prior.DataBind();
        }
    }

    // Populate the Gridview of Prior Categories/Assignments below Current Categories/Assignments
    protected void LoadCategoriesAndAssignmentsPerCourseSource()
    {
        // The course comes from ddl_courses_prior, but the teacher lookup and tables below are
        // always the current year's.
        string selectedCourse = ddl_courses_prior.SelectedValue;

        if (selectedCourse != "")
        {
            String courseNumber, sectionID, gradeTermCode;

            courseNumber = "";
            sectionID = "";
            gradeTermCode = "";

            //get strings from course selection
            ObtainTeacherCourseIDs(selectedCourse, out courseNumber, out sectionID, out gradeTermCode);

            int teacherNumber = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(courseNumber), Convert.ToInt32(sectionID));

            string categoriesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
            string assignmentsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
            string gradeCalTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

            // Runs the same three-part UNION and ordering as the other loaders, so the rows line
            // up with the current-course grid.
            DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT c.CategoryID , c.CategoryName , c.CategoryName " +
                            "AS CategoryNameCopy , c.CategoryPoints AS Points , c.CategoryWeight AS WeightSum , CAST(FORMAT(c.CategoryWeight, 1) AS CHAR) " +
                            "AS Weight , 0 AS AssignmentID , '' AS AssignmentName , '' AS AssignmentDescription , c.SortOrder AS CategorySortOrder , " +
                            "0 AS AssignmentSortOrder , '' AS AssignmentDate , '' AS AssignmentDateOrder , IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType " +
                            "FROM " + categoriesTablename + " c LEFT JOIN " + gradeCalTablename + " gc ON c.TeacherNumber = gc.TeacherNumber " +
                            "AND c.CourseNumber = gc.CourseNumber AND c.SectionID = gc.SectionID AND c.GradeTermCode = gc.GradeTermCode " +
                            "WHERE c.TeacherNumber = " + teacherNumber + " AND c.CourseNumber = " + courseNumber + " AND c.SectionID = " +
                            sectionID + " AND c.GradeTermCode = " + gradeTermCode + " AND c.IsSingleAssignmentCategory = 0 UNION " +
                            "SELECT a.CategoryID , '' AS CategoryName , c.CategoryName AS CategoryNameCopy , a.AssignmentPoints AS Points , a.AssignmentWeight AS WeightSum , " +
                            "CONCAT(CAST(FORMAT(a.AssignmentWeight, 1) AS CHAR), '%') AS Weight , a.AssignmentID , a.AssignmentName , a.AssignmentDescription , " +
                            "c.SortOrder AS CategorySortOrder , a.SortOrder AS AssignmentSortOrder , Date_Format(a.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , " +
                            "a.AssignmentDate AS AssignmentDateOrder , IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType FROM " + categoriesTablename + " c " +
                            "JOIN " + assignmentsTablename + " a ON c.CategoryID = a.CategoryID LEFT JOIN " + gradeCalTablename + " gc ON c.TeacherNumber = gc.TeacherNumber " +
                            "AND c.CourseNumber = gc.CourseNumber AND c.SectionID = gc.SectionID AND c.GradeTermCode = gc.GradeTermCode " +
                            "WHERE c.TeacherNumber = " + teacherNumber + " AND c.CourseNumber = " + courseNumber + " AND c.SectionID = " +
                            sectionID + " AND c.GradeTermCode = " + gradeTermCode + " AND c.IsSingleAssignmentCategory = 0 UNION " +
                            "SELECT c.CategoryID , c.CategoryName , c.CategoryName AS CategoryNameCopy , c.CategoryPoints AS Points , c.CategoryWeight AS WeightSum , " +
                            "CAST(FORMAT(c.CategoryWeight, 1) AS CHAR) AS Weight , 0 AS AssignmentID , '' AS AssignmentName , '' AS AssignmentDescription , " +
                            "c.SortOrder AS CategorySortOrder , 0 AS AssignmentSortOrder , Date_Format(c.CategoryDate, '%m/%d/%Y') AS AssignmentDate , " +
                            "c.CategoryDate AS AssignmentDateOrder , IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType FROM " + categoriesTablename + " c " +
                            "LEFT JOIN " + gradeCalTablename + " gc ON c.TeacherNumber = gc.TeacherNumber AND c.CourseNumber = gc.CourseNumber AND c.SectionID = gc.SectionID AND c.GradeTermCode = gc.GradeTermCode " +
                            "WHERE c.TeacherNumber = " + teacherNumber + " AND c.CourseNumber = " + courseNumber + " AND c.SectionID = " +
                            sectionID + " AND c.GradeTermCode = " + gradeTermCode + " AND c.IsSingleAssignmentCategory = 1 " +
                            "ORDER BY CategorySortOrder, CategoryID, CategoryName DESC, AssignmentSortOrder, AssignmentDateOrder, AssignmentID;");


            // Feeds the per-course grid that EnableImportButton_Per_Course checks.
            gv_category_import_prior_per_course.DataSource = dt2;
            gv_category_import_prior_per_course.DataBind();
        }
    }

    // Control on whether or not to enable the Import button
    protected void EnableImportButton_Per_Course()
    {
        // The button is enabled only when the source grid has rows and the current course grid has
        // none, so it never imports into a course that already has categories. Both grids must be
        // bound earlier in the request for these counts to be accurate.
        btn_import_i_per_course.Enabled = false;
        if(gv_category_import_prior_per_course.Rows.Count > 0 && gv_category_import_current.Rows.Count == 0)
        {
            btn_import_i_per_course.Enabled = true;
        }
    }
}
