/*
 * Writes gradebook data into MySQL tables whose names are built from a school-year string and a
 * building number, covering categories, the assignments inside a category and single student
 * scores. Category and assignment saves take the row id as a string: a positive id edits that row,
 * anything else inserts one and returns the new id through an out parameter. When a category or
 * assignment changes, the code reads the category's AssignmentWeights mode (1 auto percent, 2
 * points based, 3 weight based) and rewrites the AssignmentWeight of the affected assignments to
 * match. The score save takes its category and assignment ids from a control-name string, then
 * inserts, updates or deletes one score row. Every method runs its SQL on the open MySqlConnection
 * the caller passes in, sending writes through RunNonQueryTransaction or
 * RunInsertTranReturnIdentity.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.Data;
using System.Web.SessionState;
using System.Web.Configuration;
using System.Security.Cryptography;
using System.Globalization;
using GalmeNia;
using BririVio;

namespace ZENRETIX.Integration
{
    public partial class OpenLMS_Import : System.Web.UI.Page
    {

        /// <summary>
        /// Adds or edits one category row in the Gradebook_Categories table for the given year and
        /// building. A positive in_category_id updates the row matching that id together with
        /// course, section and term, then recomputes the weights of the category's assignments for
        /// modes 1 and 2. Otherwise it looks up the section's teacher, inserts a new row and
        /// returns its id. Numeric strings go through Convert, so text that is not a number throws
        /// before any SQL runs.
        /// </summary>
        protected void AddOrUpdateGradeBookCategory(
               string yearXXYY,
               MySqlConnection myConnection,
               int bldgNum,
               string user_course_number,
               string in_section_id,
               string in_grade_term_code,
               string in_category_id,
               string in_category_name,
               string in_category_date,
               string in_category_weight,
               bool in_stand_alone,
               bool in_extra_credit,
               string in_assignment_weights_type,
               string in_low_drop_scores,
               string in_category_max_score,
               string in_category_sort,
               //for the excel_import
               string in_internal_course_number,
               out string out_category_id)

        {
            // A value of 0 or below selects the insert branch at the bottom. Any positive id is
            // treated as an existing category.
            int category_id = Convert.ToInt32(in_category_id);
            // On an edit this is the value the caller gets back. Only the insert branch replaces
            // it.
            out_category_id = in_category_id;  //so an Http.Post call can get the category id of a new category
            // The course number used in the WHERE clause and the INSERT comes from
            // in_internal_course_number.
            int course_number = Convert.ToInt32(in_internal_course_number);
            int _course_section_id = Convert.ToInt32(in_section_id);
            int grade_term_code = Convert.ToInt32(in_grade_term_code);

            // Both table names are needed because editing a category also rewrites the weights of
            // the assignments stored in the assignment table.
            string tablenameGBridges = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);
            string tablenameAssignments = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);

            // The name is trimmed and passed through StringCleaner before the empty check, so a
            // name that cleans down to nothing also ends up as the placeholder.
            string category_name = in_category_name.Trim();
            category_name = Common_thread_safe.StringCleaner(category_name);
            if (category_name == "")
            {
                category_name = "_";  //makes sure there is always a star to double click on.
            }
            // The name is escaped last, after the placeholder is chosen, because it is placed
            // between single quotes in both the UPDATE and the INSERT.
            category_name = MySqlHelper.EscapeString(category_name);

            // c_date ends up as a ready SQL fragment rather than a date. It is either a
            // reformatted, escaped, quoted literal or the bare word NULL, which sets the column to
            // SQL NULL.
            string c_date = in_category_date.Trim();
            if (c_date != "")
            {
                c_date = Common_thread_safe.ReformatDateForMySQL(c_date);
                c_date = "'" + MySqlHelper.EscapeString(c_date) + "'";
            }
            else
            {
                c_date = "NULL";
            }

            // The category weight and maximum score are parsed as doubles, and the remaining
            // settings as integers.
            double category_weight = Convert.ToDouble(in_category_weight);

            bool stand_alone = in_stand_alone;

            bool extra_credit = in_extra_credit;

            // The mode is 1 for auto percent, 2 for points based and 3 for weight based, per the
            // comments further down. Only modes 1 and 2 cause assignment weights to be rewritten
            // here.
            int assignment_weights_type = Convert.ToInt32(in_assignment_weights_type);

            int low_drop_scores = Convert.ToInt32(in_low_drop_scores);

            double category_max_score = Convert.ToDouble(in_category_max_score);

            // The booleans are written with bool.ToString(), which gives True or False; MySQL
            // reads these as boolean literals.
            int category_sort = Convert.ToInt32(in_category_sort);

            if (category_id > 0)  //edit an existing category
            {
                // Only a stand-alone (single-assignment) category keeps a date. The UPDATE that
                // follows rewrites every editable column, and its WHERE clause matches on course,
                // section and term as well as the id.
                if (!stand_alone)
                {
                    c_date = "NULL";  //make sure we are deleting the single assignments date for group categories.
                }

                //Now we use the SolviVex.DataAccess_thread_safe class : tran for updates.
                int rows_affected = SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tablenameGBridges +
                                                                                           " SET CategoryName = '" + category_name + "' , CategoryDate = " + c_date +
                                                                                                " , CategoryPoints = " + category_max_score.ToString() +
                                                                                                " , CategoryWeight = " + category_weight.ToString() +
                                                                                                " , AssignmentWeights = " + assignment_weights_type.ToString() +
                                                                                                " , LowScoresToDrop = " + low_drop_scores.ToString() +
                                                                                                " , IsSingleAssignmentCategory = " + stand_alone.ToString() +
                                                                                                " , IsExtraCredit = " + extra_credit.ToString() +
                                                                                                " , SortOrder = " + category_sort.ToString() +
                                                                                           " WHERE CategoryId = " + category_id.ToString() + " AND CourseNumber = " + course_number.ToString() +
                                                                                           " AND SectionID = " + _course_section_id.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + ";", myConnection);

                // The assignments are read after the category UPDATE. Their row count drives the
                // auto percent, and their points drive the points-based percent.
                DataTable dtAssignments = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AssignmentID , AssignmentName , AssignmentPoints , AssignmentWeight FROM " + tablenameAssignments + " WHERE CategoryID = " + category_id.ToString() + ";", myConnection);
                // The count is held as a double so that 100 divided by it is a floating-point
                // division rather than an integer one.
                double assignments = dtAssignments.Rows.Count;
                if (assignments == 0) { assignments = 1; }  //prevents div by zero in the next 2 lines.
                string sqlUpdateAssignmentAutoPercents = "";

                // Every assignment in the category gets the same weight in one statement. For
                // example, 3 assignments give 100/3 = 33.33, rounded to one decimal as 33.3, and 8
                // assignments give 12.5. With no assignments the count is forced to 1, giving 100,
                // but the UPDATE matches no rows.
                if (assignment_weights_type == 1)  //auto percents, so we have to update the assignments percents whenever we edit this single assign cat.
                {
                    double autoPercent = 0; if (assignments > 0) { autoPercent = Math.Round((100.00 / assignments), 1, MidpointRounding.AwayFromZero); }
                    sqlUpdateAssignmentAutoPercents = "UPDATE " + tablenameAssignments + " SET AssignmentWeight = " + autoPercent.ToString() + " WHERE CategoryID = " + category_id.ToString() + ";";
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlUpdateAssignmentAutoPercents, myConnection);
                }

                // Each assignment's weight becomes its points divided by the category maximum just
                // saved, times 100. For example, 15 points in a 60-point category give 25.0.
                if (assignment_weights_type == 2)  //Points based, so we have to update the assignments percents whenever we edit this single assign cat.
                {

                    for (int i = 0; i < dtAssignments.Rows.Count; i++)
                    {
                        int assign_id = Convert.ToInt32(dtAssignments.Rows[i]["AssignmentID"]);
                        double assign_points = Convert.ToDouble(dtAssignments.Rows[i]["AssignmentPoints"]);
                        double pointsBasedPercent = 0;
                        // A maximum of 0 or below leaves the weight at 0 instead of dividing by
                        // it.
                        if (category_max_score > 0)
                        {
                            pointsBasedPercent = Math.Round(((assign_points / category_max_score) * 100.0), 1, MidpointRounding.AwayFromZero);
                        }

                        // One UPDATE per assignment is appended, separated by semicolons, so the
                        // whole set is sent as a single batch in one RunNonQueryTransaction call.
                        sqlUpdateAssignmentAutoPercents = sqlUpdateAssignmentAutoPercents + "UPDATE " + tablenameAssignments + " SET AssignmentWeight = " + pointsBasedPercent.ToString() + " WHERE AssignmentID = " + assign_id.ToString() + ";";

                    }

                    // The batch is empty when the category has no assignments, and then no call is
                    // made.
                    if (sqlUpdateAssignmentAutoPercents.Length > 0) { SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlUpdateAssignmentAutoPercents, myConnection); }
                }


            }
            else   //add a new category
            {
                // A new category row needs a TeacherNumber, which is read from the CourseSections
                // row for this course and section.
                string tablenameCS = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
                DataTable dtTeacherNum = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT cs.Teacher FROM " + tablenameCS + " cs WHERE cs.CourseNum=" + course_number.ToString() + " AND cs.SectionID=" + _course_section_id.ToString() + ";", myConnection);
                // If no section row matches, the teacher number defaults to 0. The value is
                // inserted unquoted, as a number.
                string teacher_num = "0";
                if (dtTeacherNum.Rows.Count > 0) { teacher_num = dtTeacherNum.Rows[0]["Teacher"].ToString(); }  //assuming the query returned a value


                // The insert also sets CategoryColor to '#FFFFFF'. No assignment weights are
                // touched, because a new category has no assignments yet.
                int _new_category_id = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " + tablenameGBridges +
                                                                 " (TeacherNumber , CourseNumber , SectionID , GradeTermCode , CategoryName , CategoryDate , CategoryPoints , CategoryWeight , AssignmentWeights , LowScoresToDrop , IsSingleAssignmentCategory , IsExtraCredit , SortOrder, CategoryColor) " +
                                                                  " VALUES ("
                                                                                   + teacher_num + ", "
                                                                                   + course_number.ToString() + ", "
                                                                                   + _course_section_id.ToString() + ", "
                                                                                   + grade_term_code.ToString() + ", "
                                                                                   + "'" + category_name + "', "
                                                                                   + c_date + ", "
                                                                                   + category_max_score.ToString() + ", "
                                                                                   + category_weight.ToString() + ", "
                                                                                   + assignment_weights_type.ToString() + ", "
                                                                                   + low_drop_scores.ToString() + ", "
                                                                                   + stand_alone.ToString() + ", "
                                                                                   + extra_credit.ToString() + ", "
                                                                                   + category_sort.ToString() + ", '#FFFFFF'"
                                                                    + ");", myConnection);
                // Replaces the echoed input id with the identity returned by the insert, so the
                // caller learns the new category's id.
                out_category_id = _new_category_id.ToString();
            }

        }

        /// <summary>
        /// Adds or edits one assignment in a category that must already exist. The method reads the
        /// category's weight mode and stored points, writes the assignment with a weight chosen by
        /// that mode, and in modes 1 and 2 rewrites the weights of the other assignments too. It
        /// then calls UpdateCategoryPoints for the category. In_assignment_weight is used only in
        /// mode 3. If the mode is not 1, 2 or 3, an edit writes nothing and an add inserts nothing,
        /// returning 0.
        /// </summary>
        protected void AddOrUpdateGradeBookAssignment(
               string yearXXYY,
               MySqlConnection myConnection,
               int bldgNum,
               string in_assignment_weight,
               string in_assignment_date,
               string in_assignment_max_score,
               string in_assignment_sort,
               string in_assignment_name,
               string in_category_id, //notice this is input only, but is a required number for both add and Update
               string in_assignment_id, //will be zero for add
               out string out_assignment_id)  //will come back as is during update, but new value for add
        {

            // These six values are the unquoted word NULL, so every edit and every insert sets the
            // subject, standard, benchmark and instance columns to SQL NULL.
            string subjectAreaIDParam = "NULL";
            string standardIDParam = "NULL";
            string benchmarkGroupIDParam = "NULL";
            string benchmarkIDParam = "NULL";
            string instanceIDParam = "NULL";
            string benchmarkAssignWeightParam = "NULL";

            // The category id is required in both branches, because the weight mode and the points
            // are read from the category row.
            int categoryId = Convert.ToInt32(in_category_id);

            // A value of 0 or below means add, and the out value then becomes the new identity. A
            // positive value is echoed back unchanged.
            int assignment_id = Convert.ToInt32(in_assignment_id);
            out_assignment_id = in_assignment_id;  //see header information above for clarification.

            string tablenameAssignments = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
            string tablenameCategories = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);

            // Unlike a category name, an assignment name that cleans down to empty is stored as an
            // empty string. It is escaped because it sits inside single quotes.
            string assignment_name = in_assignment_name.Trim();
            assignment_name = Common_thread_safe.StringCleaner(assignment_name);
            assignment_name = MySqlHelper.EscapeString(assignment_name);

            // Handled the same way as the category date: either a quoted, reformatted literal or
            // the bare word NULL.
            string assignment_date = in_assignment_date.Trim();
            if (assignment_date != "")
            {
                assignment_date = Common_thread_safe.ReformatDateForMySQL(assignment_date);
                assignment_date = "'" + MySqlHelper.EscapeString(assignment_date) + "'";
            }
            else
            {
                assignment_date = "NULL";
            }

            // The maximum score is used as AssignmentPoints and feeds the mode-2 percent
            // calculations.
            double assignment_max_score = Convert.ToDouble(in_assignment_max_score);

            int assignment_sort = Convert.ToInt32(in_assignment_sort);

            // The caller's weight is stored directly only in mode 3. Modes 1 and 2 compute their
            // own weight.
            double assignment_weight = Convert.ToDouble(in_assignment_weight);


            // The query starts from the category and LEFT JOINs the assignments. A category with
            // no assignments still returns one row with NULL assignment columns, so Rows[0] below
            // can always be read when the category exists. An unknown category id returns no rows,
            // and the Rows[0] read throws.
            string sqlAssigns = "SELECT a.AssignmentID , a.AssignmentName , a.AssignmentPoints , a.AssignmentWeight , c.CategoryPoints , c.AssignmentWeights , c.CategoryID FROM " +
                                              tablenameCategories + " c LEFT JOIN " + tablenameAssignments + " a ON c.CategoryID = a.CategoryID WHERE c.CategoryID = " + categoryId.ToString() + ";";
            DataTable dtAssignments = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlAssigns, myConnection);

            // CategoryPoints and AssignmentWeights are repeated on every joined row, so the first
            // row is enough.
            int assignment_weights_type = Convert.ToInt32(dtAssignments.Rows[0]["AssignmentWeights"]);
            double category_max_score = Convert.ToDouble(dtAssignments.Rows[0]["CategoryPoints"]);
            // The assignment count comes from GetCategoryAssignmentCount. It is held as a double
            // so the auto-percent division is done in floating point.
            double assignment_count = GetCategoryAssignmentCount(yearXXYY, myConnection, bldgNum, categoryId);


            // This string collects per-assignment UPDATE statements that are sent as one batch.
            string sqlUpdateAssignmentAutoPercents = "";

            //single assignment  //for the edit single assignment, we need to update the grade for the single assign category as well.
            if (assignment_id > 0)
            {
                // An edit does not change the number of assignments, so the weight is 100 divided
                // by the current count. For example, 4 assignments give 25.0. Only the edited
                // row's weight is written here.
                if (assignment_weights_type == 1)  //auto percents
                {
                    // A count of 0 leaves the weight at 0 rather than dividing by zero.
                    double autoPercent = 0; if (assignment_count > 0) { autoPercent = Math.Round((100.00 / assignment_count), 1, MidpointRounding.AwayFromZero); }

                    int rows_affected = SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tablenameAssignments +
                                                                                             " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date +
                                                                                                  " , AssignmentPoints = " + assignment_max_score.ToString() +
                                                                                                  " , AssignmentWeight = " + autoPercent.ToString() +
                                                                                                  " , SortOrder = " + assignment_sort.ToString() +
                                                                                                  " , SubjectAreaID = " + subjectAreaIDParam +
                                                                                                  " , StandardID = " + standardIDParam +
                                                                                                  " , BenchmarkGroupID = " + benchmarkGroupIDParam +
                                                                                                  " , BenchmarkID = " + benchmarkIDParam +
                                                                                                  " , InstanceID = " + instanceIDParam +
                                                                                                  " , BenchmarkAssignmentWeight = " + benchmarkAssignWeightParam +
                                                                                             " WHERE AssignmentID = " + assignment_id.ToString() + ";", myConnection);

                    // Runs after the assignment's new points are saved, so the category update
                    // sees them.
                    UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, categoryId);

                }

                // The category total is adjusted in memory as the old total minus the assignment's
                // old points plus its new points. For example, a 100-point category whose
                // assignment goes from 20 to 30 points becomes 110, and this assignment's weight
                // becomes 30/110*100 = 27.27, rounded to 27.3. The Select call finds the old
                // points in the table read earlier; an id that is not in this category gives an
                // empty array, and the [0] read throws.
                if (assignment_weights_type == 2) //points based
                {
                    double _assign_points = Convert.ToDouble(dtAssignments.Select("AssignmentID = " + assignment_id.ToString())[0]["AssignmentPoints"]);
                    category_max_score = category_max_score - _assign_points + assignment_max_score;

                    double pointsBasedPercent = 0;
                    if (category_max_score > 0)
                    {
                        pointsBasedPercent = Math.Round(((assignment_max_score / category_max_score) * 100.0), 1, MidpointRounding.AwayFromZero);
                    }
                    // Writes the edited assignment with the weight just computed, before the other
                    // assignments are reweighted.
                    int rows_affected = SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tablenameAssignments +
                                                                                             " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date +
                                                                                                  " , AssignmentPoints = " + assignment_max_score.ToString() +
                                                                                                  " , AssignmentWeight = " + pointsBasedPercent.ToString() +
                                                                                                  " , SortOrder = " + assignment_sort.ToString() +
                                                                                                  " , SubjectAreaID = " + subjectAreaIDParam +
                                                                                                  " , StandardID = " + standardIDParam +
                                                                                                  " , BenchmarkGroupID = " + benchmarkGroupIDParam +
                                                                                                  " , BenchmarkID = " + benchmarkIDParam +
                                                                                                  " , InstanceID = " + instanceIDParam +
                                                                                                  " , BenchmarkAssignmentWeight = " + benchmarkAssignWeightParam +
                                                                                             " WHERE AssignmentID = " + assignment_id.ToString() + ";", myConnection);

                    // Called after the UPDATE so the category's points reflect the new value. The
                    // same query is then run again to get the current points of every assignment.
                    UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, categoryId);


                    //in case the category max score changes, then anytime we edit the category score or an assignment score, 
                    //we need to fetch all assignments for the category and update their scores accordingly.
                    DataTable dtAssignmentsByCategory = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlAssigns, myConnection);

                    // Every assignment, including the one just edited, gets its weight recomputed
                    // against the adjusted total from above, not against a value read back from
                    // the database. Continuing the example, an 80-point assignment gets 80/110*100
                    // = 72.7.
                    for (int i = 0; i < dtAssignmentsByCategory.Rows.Count; i++)
                    {
                        int assign_id = Convert.ToInt32(dtAssignmentsByCategory.Rows[i]["AssignmentID"]);
                        double assign_points = Convert.ToDouble(dtAssignmentsByCategory.Rows[i]["AssignmentPoints"]);
                        double assign_percent = 0;
                        if (category_max_score > 0)
                        {
                            assign_percent = Math.Round(((assign_points / category_max_score) * 100.0), 1, MidpointRounding.AwayFromZero);
                        }
                        sqlUpdateAssignmentAutoPercents = sqlUpdateAssignmentAutoPercents + "UPDATE " + tablenameAssignments + " SET AssignmentWeight = " + assign_percent.ToString() + " WHERE AssignmentID = " + assign_id.ToString() + ";";

                    }
                    // The batch is empty when the query returned no rows, and then nothing is
                    // sent.
                    if (sqlUpdateAssignmentAutoPercents != "") { SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlUpdateAssignmentAutoPercents, myConnection); }
                }

                // In weight-based mode the caller's weight is stored as given, and the other
                // assignments' weights are left unchanged.
                if (assignment_weights_type == 3) //weight based
                {
                    int rows_affected = SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tablenameAssignments +
                                                                                             " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date +
                                                                                                  " , AssignmentPoints = " + assignment_max_score.ToString() +
                                                                                                  " , AssignmentWeight = " + assignment_weight.ToString() +
                                                                                                  " , SortOrder = " + assignment_sort.ToString() +
                                                                                                  " , SubjectAreaID = " + subjectAreaIDParam +
                                                                                                  " , StandardID = " + standardIDParam +
                                                                                                  " , BenchmarkGroupID = " + benchmarkGroupIDParam +
                                                                                                  " , BenchmarkID = " + benchmarkIDParam +
                                                                                                  " , InstanceID = " + instanceIDParam +
                                                                                                  " , BenchmarkAssignmentWeight = " + benchmarkAssignWeightParam +
                                                                                             " WHERE AssignmentID = " + assignment_id.ToString() + ";", myConnection);

                    UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, categoryId);
                }

            }
            else //add the new single assignment
            {
                // new_assign_id stays 0 if the mode matches none of the three cases. In that case
                // nothing is inserted and the caller gets 0 back.
                int new_assign_id = 0;
                assignment_count = assignment_count + 1;  //count the new assignment here for points and auto, but not weight.

                // The count already includes the new assignment. For example, 3 existing
                // assignments become 4, so the new weight is 25.0.
                if (assignment_weights_type == 1)  //auto percents
                {
                    double autoPercent = 0; if (assignment_count > 0) { autoPercent = Math.Round((100.00 / assignment_count), 1, MidpointRounding.AwayFromZero); }

                    new_assign_id = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " + tablenameAssignments +
                                                                                            " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) " +
                                                                                             " VALUES ("
                                                                                                              + categoryId.ToString() + ", "
                                                                                                              + "'" + assignment_name + "' , "
                                                                                                              + assignment_date + ", "
                                                                                                              + assignment_max_score.ToString() + ", "
                                                                                                              + autoPercent.ToString() + ", "
                                                                                                              + assignment_sort.ToString() + ", "
                                                                                                              + subjectAreaIDParam + ", "
                                                                                                              + standardIDParam + ", "
                                                                                                              + benchmarkGroupIDParam + ", "
                                                                                                              + benchmarkIDParam + ", "
                                                                                                              + instanceIDParam + ", "
                                                                                                              + benchmarkAssignWeightParam
                                                                                                        + ");", myConnection);

                    //update the other assignment weights for the Autopercent bool
                    sqlUpdateAssignmentAutoPercents = "UPDATE " + tablenameAssignments + " SET AssignmentWeight = " + autoPercent.ToString() + " WHERE CategoryID = " + categoryId.ToString() + ";";
                    // Runs after the insert, so this category-wide UPDATE also covers the new row
                    // and gives every assignment the same percent.
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlUpdateAssignmentAutoPercents, myConnection);
                }

                // This provisional weight uses the stored category points plus the new points. For
                // example, a 90-point category and a 10-point assignment give 10/100*100 = 10.0.
                // The loop below then recomputes it from the actual assignment rows.
                if (assignment_weights_type == 2) //points based
                {
                    double pointsBasedPercent = 0;
                    if (category_max_score + assignment_max_score > 0)
                    {
                        pointsBasedPercent = Math.Round(((assignment_max_score / (category_max_score + assignment_max_score)) * 100.0), 1, MidpointRounding.AwayFromZero);
                    }
                    //notice that we add another assignment here, so total assignment count is incremented by one.
                    new_assign_id = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " + tablenameAssignments +
                                                                                            " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) " +
                                                                                             " VALUES ("
                                                                                                              + categoryId.ToString() + ", "
                                                                                                              + "'" + assignment_name + "' , "
                                                                                                              + assignment_date + ", "
                                                                                                              + assignment_max_score.ToString() + ", "
                                                                                                              + pointsBasedPercent.ToString() + ", "
                                                                                                              + assignment_sort.ToString() + ", "
                                                                                                              + subjectAreaIDParam + ", "
                                                                                                              + standardIDParam + ", "
                                                                                                              + benchmarkGroupIDParam + ", "
                                                                                                              + benchmarkIDParam + ", "
                                                                                                              + instanceIDParam + ", "
                                                                                                              + benchmarkAssignWeightParam
                                                                                                        + ");", myConnection);

                    //now update all the other assignment weights as well.
                    DataTable dtAssignments2 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlAssigns, myConnection);
                    // The query is run again after the insert so the new row is included. If it
                    // returns no rows, no weights are rewritten.
                    if (dtAssignments2.Rows.Count > 0)
                    {
                        // The total is the sum of the assignments' actual points, not the stored
                        // CategoryPoints. For example, assignments of 40, 50 and 10 points total
                        // 100 and get weights of 40.0, 50.0 and 10.0.
                        double category_max_score2 = Convert.ToDouble(dtAssignments2.Compute("SUM(AssignmentPoints)", "CategoryId = " + categoryId.ToString()));

                        for (int i = 0; i < dtAssignments2.Rows.Count; i++)
                        {
                            int assign_id = Convert.ToInt32(dtAssignments2.Rows[i]["AssignmentID"]);
                            double assign_points = Convert.ToDouble(dtAssignments2.Rows[i]["AssignmentPoints"]);
                            double assign_percent = 0;
                            if (category_max_score2 > 0)
                            {
                                assign_percent = Math.Round(((assign_points / category_max_score2) * 100.0), 1, MidpointRounding.AwayFromZero);
                            }
                            sqlUpdateAssignmentAutoPercents = sqlUpdateAssignmentAutoPercents + "UPDATE " + tablenameAssignments + " SET AssignmentWeight = " + assign_percent.ToString() + " WHERE AssignmentID = " + assign_id.ToString() + ";";

                        }
                        // All the per-assignment UPDATE statements are sent together in one
                        // transaction call.
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlUpdateAssignmentAutoPercents, myConnection);

                    }
                }

                // In weight-based mode the new assignment is stored with the caller's weight, and
                // its siblings are not touched.
                if (assignment_weights_type == 3) //weight based
                {
                    new_assign_id = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " + tablenameAssignments +
                                                                                            " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) " +
                                                                                             " VALUES ("
                                                                                                              + categoryId.ToString() + ", "
                                                                                                              + "'" + assignment_name + "' , "
                                                                                                              + assignment_date + ", "
                                                                                                              + assignment_max_score.ToString() + ", "
                                                                                                              + assignment_weight.ToString() + ", "
                                                                                                              + assignment_sort.ToString() + ", "
                                                                                                              + subjectAreaIDParam + ", "
                                                                                                              + standardIDParam + ", "
                                                                                                              + benchmarkGroupIDParam + ", "
                                                                                                              + benchmarkIDParam + ", "
                                                                                                              + instanceIDParam + ", "
                                                                                                              + benchmarkAssignWeightParam
                                                                                                        + ");", myConnection);
                }

                // Replaces the echoed input with the new identity. It is 0 if no insert ran.
                assignment_id = new_assign_id;
                out_assignment_id = new_assign_id.ToString();

                // Called for every mode after the insert. The category is then marked as no longer
                // single-assignment and its date is cleared, which matches the rule in the
                // category save that only stand-alone categories keep a date.
                UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, categoryId);
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tablenameCategories + " SET IsSingleAssignmentCategory = 0, CategoryDate = NULL WHERE CategoryID = " + categoryId.ToString() + ";", myConnection);
            }

        }

        /// <summary>
        /// Saves one student's score for one assignment. The method takes the category and
        /// assignment ids from a control-name string, finds any existing score row, turns letter
        /// codes into stored values, and then deletes, updates or inserts as needed. It returns
        /// true when a statement changed rows or when nothing needed to change. It returns false
        /// for a non-numeric score and when the statement affected no rows.
        /// </summary>
        protected bool LowLvl_DoSaveScore(
               string yearXXYY,
               MySqlConnection myConnection,
               int bldgNum,
               Int64 StuRefNum,
               string assignScoreTextBox,
               int course_number,
               int course_section_id,
               int grade_term_code,
               string theScore)
        {
            // Scores are stored in a per-year, per-building table, just like categories and
            // assignments.
            string tablenameScores = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Scores", yearXXYY, bldgNum);
            string sqlStatement1 = "";
            string sqlStatement2 = "";
            string sqlStatement3 = "";
            string tempScoreValueNumeric = "";
            int cat_id;
            int assign_id, scores_id = 0;

            // Everything before the first score_ is cut off and the prefix is added back. For
            // example, a prefixed control name ending in score_12X345Y is reduced to
            // score_12X345Y, so the positions used below are counted from the start of the prefix.
            int index = assignScoreTextBox.IndexOf("score_"); //finding the first instance of score_ in the name. we need this to get the right ID for the IndexOf later on to work.
            int start = "score_".Length;
            assignScoreTextBox = assignScoreTextBox.Substring(index + start, assignScoreTextBox.Length - (index + start));
            assignScoreTextBox = "score_" + assignScoreTextBox;

            if (assignScoreTextBox.Contains("score_"))
            {
                int beginString = "score_".Length;
                // The category id lies between the prefix and X, and the assignment id lies
                // between X and Y. For score_12X345Y, beginString is 6 and X is at 8, so the
                // category id is the 2 characters 12. The next part starts at 9 and Y is at 12, so
                // the assignment id is the 3 characters 345.
                int endString = assignScoreTextBox.IndexOf("X");  //notice this has only one 'X' as a psuedo tab as we can't seem to figure out the actual tab char.
                int endStringLength = endString + 1; //tab is one because of the X
                int extractStringLength = endString - beginString;

                // Convert throws if the text between the markers is not a whole number.
                cat_id = Convert.ToInt32(assignScoreTextBox.Substring(beginString, extractStringLength));


                int start2 = endStringLength;
                int length2 = assignScoreTextBox.IndexOf("Y") - start2;

                assign_id = Convert.ToInt32(assignScoreTextBox.Substring(start2, length2));

                //determining whether to insert a new score or update an existing score.
                string _score_value = "";

                // The table from GetAssignmentScoreInfo is filtered again by student, category and
                // assignment. Only the first match is used, for its ScoresID and its current Score
                // text.
                DataRow[] foundScoreRows = GetAssignmentScoreInfo(yearXXYY, myConnection, bldgNum, course_number, course_section_id, grade_term_code, StuRefNum, cat_id, assign_id).Select("StuRefNum = " + StuRefNum.ToString() + " AND CategoryID = " + cat_id.ToString() + " AND AssignmentID = " + assign_id.ToString());
                // With no match, scores_id stays 0, which selects the insert path below.
                if (foundScoreRows.Length != 0)
                {
                    scores_id = Convert.ToInt32(foundScoreRows[0]["ScoresID"]);
                    _score_value = foundScoreRows[0]["Score"].ToString();
                }
                else { scores_id = 0; }

                // The score is trimmed and uppercased, so lowercase codes such as lx match the
                // cases below.
                tempScoreValueNumeric = theScore.ToString();
                tempScoreValueNumeric = tempScoreValueNumeric.Trim();
                tempScoreValueNumeric = tempScoreValueNumeric.ToUpper();
                // Each listed letter code is replaced by the value of the matching class member.
                // Any other text passes through unchanged and is checked by the number test below.
                switch (tempScoreValueNumeric)
                {
                    case "X": tempScoreValueNumeric = ExemptScore; break;
                    case "LX": tempScoreValueNumeric = LateExemptScore; break;
                    case "LI": tempScoreValueNumeric = LateIncludedScore; break;
                    case "M": tempScoreValueNumeric = MissingExemptScore; break;
                    case "MI": tempScoreValueNumeric = MissingIncludedScore; break;
                    case "HI": tempScoreValueNumeric = HandedIn_ExemptScore; break;
                    case "P": tempScoreValueNumeric = PendingScore; break;
                    case "I": tempScoreValueNumeric = IncompleteScore; break;

                }

                decimal parsedScore;
                // After mapping, a non-empty value must parse as a decimal that allows only a
                // leading sign and a decimal point, read with the invariant culture. For example,
                // -2.5 passes, while 1,5 and A fail and the method returns false without writing
                // anything. An empty value passes, because on an existing row it means delete.
                if (tempScoreValueNumeric != "" && !decimal.TryParse(tempScoreValueNumeric, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out parsedScore))
                {
                    return false;  //only numeric scores are written to the database
                }

                if (scores_id != 0)//record already exists, if tempScoreValueNumeric is blank, delete, otherwise update
                {
                    if (tempScoreValueNumeric != "")
                    {
                        // The comparison is on the text, so an unchanged value produces no
                        // statement. A value that is numerically equal but written differently,
                        // such as 85.0 against 85, still causes an UPDATE.
                        if (tempScoreValueNumeric != _score_value)
                        {
                            sqlStatement1 = "UPDATE " + tablenameScores + " SET Score = " + tempScoreValueNumeric + " WHERE ScoresID = " + scores_id.ToString() + ";";
                        }
                    }
                    else
                    {
                        sqlStatement3 = "DELETE FROM " + tablenameScores + " WHERE ScoresID = " + scores_id.ToString() + ";";
                    }
                }
                else//no record exists, insert if tempScoreValueNumeric not blank
                {
                    if (tempScoreValueNumeric != "")
                    {
                        // The value has already passed the decimal check and is inserted unquoted
                        // as a number.
                        sqlStatement2 = "INSERT INTO " + tablenameScores + " (StuRefNum, CategoryID, AssignmentID, Score) VALUES(" + StuRefNum.ToString() + ", " + cat_id.ToString() + ", " + assign_id.ToString() + ", " + tempScoreValueNumeric + ");";
                    }

                }

            }

            // At most one of the three statements is non-empty, so this sends a single delete,
            // update or insert.
            string strsql = sqlStatement3 + sqlStatement1 + sqlStatement2;
            int rows_affected = 0;
            if (strsql != "")
            {
                rows_affected = SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(strsql, myConnection);
            }
            else
            {
                return true;  //this is a true, but it means nothing happened as there were no value changes, no sql to execute, etc
            }

            // A statement that ran but affected no rows counts as a failed save.
            if (rows_affected > 0)
            { return true; }
            else
            {
                return false;
            }

        }

    }

}//namespace
