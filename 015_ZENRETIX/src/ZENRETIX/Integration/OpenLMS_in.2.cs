/*
 * Brings a school's per-year, per-building MySQL gradebook in line with assignment data from
 * OpenLMS, and saves single student scores. CreateMissingAssignments walks an analysis table row
 * by row. It finds each category through GetCourseSectionCategories and FindCategoryByName,
 * creates it with AddOrUpdateGradeBookCategory if needed, and checks
 * GetCourseAssignmentsMatchingNameAndDate before calling AddOrUpdateGradeBookAssignment. Table
 * names are built on each call from the year and building number, and every statement runs on the
 * caller's connection. After each write, the two upsert methods recompute assignment weights
 * according to the category's AssignmentWeights mode: 1 equal, 2 points-based, 3 manual.
 * LowLvl_DoSaveScore decodes a text-box key, maps letter codes to score constants and runs one
 * batched delete, update or insert.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Data;

namespace ZENRETIX.Integration
{
    public partial class OpenLMS_in
    {
        /// <summary>
        /// Returns one row per term code in the year/building term-dates table, with its
        /// description taken from Static_Terms. Because the join is an inner join, a term code with
        /// no Static_Terms row is left out of the result.
        /// </summary>
        protected DataTable LoadTermDateRanges(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum)
        {
            const string staticTermsTableName = "Static_Terms";
            string sectionTermDatesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, bldgNum);
            // Date_Format with %c/%e/%Y gives month and day without leading zeros and a four-digit
            // year, so callers get strings rather than date values.
            string sql = "SELECT td.TermCode, tc.TermCodeDesc, Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate, Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate " +
                    "FROM " + sectionTermDatesTableName + " td " +
                    "JOIN " + staticTermsTableName + " tc ON tc.TermCode = td.TermCode " +
                    "ORDER BY td.TermCode;";
            DataTable dt_rslt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
            return dt_rslt;
        }

        /// <summary>
        /// Converts text to an int, returning 0 for null, empty, non-numeric or out-of-range input.
        /// For example "42" gives 42, while "12abc" and "99999999999" both give 0, so a result of 0
        /// cannot be told apart from a real zero.
        /// </summary>
        protected int My_atol(string in_str)
        {
            int rtn_int;
            if (!int.TryParse(in_str, out rtn_int))
            {
                rtn_int = 0;
            }
            return rtn_int;
        }

        // Creates any grade-book categories and assignments that OpenLMS requires but that do not
        // yet exist in the gradebook. Processes each row of the analysis DataTable (one row per
        // OpenLMS assignment) and, for rows where create_category or create_assignment is set and
        // categories_exist is true, will:
        //   1. Find the category by name, or create it if it does not exist yet.
        //   2. Create the assignment if none exists by that name (or, for client 1121, reuse one with different points).
        protected void CreateMissingAssignments(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, DataTable dt_analyze, int first_bldg_client_num)
        {
            // Each row is handled on its own. A failure in one row's database call stops the loop,
            // and rows after it are not processed.
            foreach (DataRow dr in dt_analyze.Rows)
            {
                // Convert.ToBoolean throws on DBNull or on text other than True/False, so the
                // analysis table must fill these flag columns on every row.
                bool create_category = Convert.ToBoolean(dr["create_category"]);
                bool create_assignment = Convert.ToBoolean(dr["create_assignment"]);

                //  Only create the missing assignments if the category exists
                //  If, we're supposed to create the category, that only matters if it doesn't exist
                //  Pretty sure the category WILL always exist,
                //          because we synchronized all gradebook categories with the OpenLMS categories
                bool categories_exist = Convert.ToBoolean(dr["categories_exist"]);
                // Rows that ask for nothing, or whose categories_exist flag is false, are skipped
                // without any database access.
                if ((create_assignment || create_category) && categories_exist)
                {
                    int course_number = Convert.ToInt32(dr["course_number"]);
                    // course_number is matched against Courses.UserCourseID in the lookups.
                    // internal_course_number is what AddOrUpdateGradeBookCategory writes into the
                    // CourseNumber column of a new category.
                    int internal_course_number = Convert.ToInt32(dr["InternalCourseNumber"]);
                    int course_section_id = Convert.ToInt32(dr["course_section_id"]);
                    int grade_term_code = Convert.ToInt32(dr["grade_term_code"]);
                    string category_name = Convert.ToString(dr["category_name"]);
                    string category_calculation_type = Convert.ToString(dr["category_calculation_type"]);
                    string category_weight = Convert.ToString(dr["category_weight"]);
                    string category_drop_lowest = Convert.ToString(dr["category_drop_lowest"]);

                    // If the analysis row already carries a category ID, the name lookup and any
                    // creation are skipped and that ID is used as is.
                    string categoryID = Convert.ToString(dr["categoryID"]);
                    // When there is no ID and no name, categoryID stays empty and the check below
                    // skips the row's assignment entirely.
                    if (categoryID == "" && category_name.Length > 0)
                    {
                        //  See if the category exists in the gradebook or not
                        DataTable dt_categories = GetCourseSectionCategories(yearXXYY, myConnection, bldgNum, course_number, course_section_id, grade_term_code);
                        // An exact, case-sensitive name match is needed. A category whose name
                        // differs only in case or spacing is not found, and a second category is
                        // created.
                        categoryID = FindCategoryByName(category_name, dt_categories);

                        //  Create them if they don't exist (nominally they exist because we synchronized everything but maybe we didn't have permission to write to their account)
                        if(categoryID == "")
                        {
                            string out_category_id;                            
                            // Passing "0" as the category ID sends AddOrUpdateGradeBookCategory
                            // down its insert branch. The new category has no date (so NULL), is
                            // neither stand-alone nor extra credit, and gets max score 0 and sort
                            // order 0.
                            AddOrUpdateGradeBookCategory(yearXXYY, myConnection, bldgNum,
                                        course_number.ToString(), course_section_id.ToString(), grade_term_code.ToString(), 
                                        "0",
                                        category_name, "", category_weight,
                                        false, false, category_calculation_type, category_drop_lowest,
                                        "0", "0", internal_course_number.ToString(), out out_category_id);
                            // The new identity comes back as text. It becomes the parent category
                            // of the assignment created below.
                            categoryID = out_category_id;
                        }
                    }
                    // Only reached with a usable category, either from the analysis row, from the
                    // name lookup, or newly inserted.
                    if(categoryID != "")
                    {
                        string assignment_name = dr["AssignmentTitle"].ToString();
                        string assignment_date = dr["AssignmentDueDate"].ToString();
                        string assignment_max = dr["MaxPoints"].ToString();

                        //  Some clients don't uniquely name assignments within a category
                        //  Therefore, for client 1121, if an assignment by that name exists with a different number of points,
                        //      change that one instead of adding another
                        DataTable dt_assignments = GetCourseAssignmentsMatchingNameAndDate(yearXXYY, myConnection,
                                bldgNum, course_number, course_section_id, grade_term_code, assignment_name);
                        bool changeExistingAssignmentTitle = false;
                        // "0" tells AddOrUpdateGradeBookAssignment to insert a new row. A positive
                        // ID makes it update that row instead.
                        string assignmentIdToBeChanged = "0";
                        // Only client number 1121 gets the reuse rule. Only the first match is
                        // compared, which is the earliest by date because of the query's ORDER BY.
                        if (dt_assignments.Rows.Count > 0 && first_bldg_client_num == 1121 )
                        {
                            double max_existing_points = Convert.ToDouble(dt_assignments.Rows[0]["AssignmentPoints"]);
                            double max_points_to_add = Convert.ToDouble(assignment_max);
                            // Example: the gradebook holds "Quiz 3" at 10 points and OpenLMS sends
                            // 20. The existing row is updated to 20 points and the new due date,
                            // and no second "Quiz 3" is added. Equal points lead to no change.
                            if (max_existing_points != max_points_to_add)
                            {
                                changeExistingAssignmentTitle = true;
                                // The stored name is kept so the update does not rename the row. A
                                // match from a single-assignment category has AssignmentID 0,
                                // which still causes an insert into categoryID.
                                assignment_name = dt_assignments.Rows[0]["AssignmentName"].ToString();
                                assignmentIdToBeChanged = dt_assignments.Rows[0]["AssignmentID"].ToString();
                            }
                        }

                        //  Create the assignment only if there isn't one by this name already
                        if (dt_assignments.Rows.Count == 0 || changeExistingAssignmentTitle)
                        {
                            string out_assignment_id;
                            // Weight "0.0" and sort "0" are passed. The weight matters only for
                            // manual-weight categories; equal and points-based categories compute
                            // their own weights.
                            AddOrUpdateGradeBookAssignment(yearXXYY, myConnection, bldgNum,
                                    "0.0", assignment_date, assignment_max, "0",
                                    assignment_name, categoryID, assignmentIdToBeChanged, out out_assignment_id);
                        }
                    }
                }
            }
        }

        // Searches Gradebook_Grades / Gradebook_Categories / Gradebook_Assignments joined to the Courses
        // table for a specific course section. Returns all assignments whose name matches assignName,
        // ordered by date and sort order. Includes single-assignment categories as well.
        protected DataTable GetCourseAssignmentsMatchingNameAndDate(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, int course_number, int course_section_id, int grade_term_code, string assignName)
        {
            string gradeBookGradesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", yearXXYY, bldgNum);
            string gradeBookCategoriesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);
            string gradeBookAssignmentsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
            string coursesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);

            // Trimming keeps the comparison free of the surrounding spaces that OpenLMS titles may
            // carry. Because the caller keeps the untrimmed name, a title with spaces is still
            // found.
            assignName = assignName.Trim();

            // The first SELECT returns real assignments from categories not flagged as
            // single-assignment. The second returns single-assignment categories as if they were
            // assignments: AssignmentID is 0, and the category's date, points and weight are
            // aliased to the assignment columns.
            string sql =
                          "SELECT  DISTINCT cat.CategoryID , cat.CategoryName , ass.AssignmentID , ass.AssignmentDate AS AssignmentDate , ass.AssignmentName , ass.AssignmentPoints , ass.AssignmentWeight , cat.SortOrder AS CategorySortOrder , ass.SortOrder AS AssignmentSortOrder " +
                          "FROM    " + gradeBookGradesTableName + " g\n" +
                          "JOIN    " + gradeBookCategoriesTableName + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID\n" +
                          "JOIN    " + gradeBookAssignmentsTableName + " ass ON cat.CategoryID = ass.CategoryID\n" +
                          "JOIN    " + coursesTableName + " c ON c.CourseNum = g.CourseNumber\n" +
                          "WHERE   c.UserCourseID = '" + course_number.ToString() + "' AND cat.SectionID = " + course_section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND cat.IsSingleAssignmentCategory = 0 AND ass.AssignmentName='" + GalmeNia.Common_thread_safe.StringCleaner(assignName) + "' " +

                          "UNION\n" +

                          "SELECT  DISTINCT cat.CategoryID , cat.CategoryName , 0 AS AssignmentID , cat.CategoryDate AS AssignmentDate , cat.CategoryName AS AssignmentName , cat.CategoryPoints AS AssignmentPoints , cat.CategoryWeight AS AssignmentWeight , cat.SortOrder AS CategorySortOrder , 0 AS AssignmentSortOrder " +
                          "FROM    " + gradeBookGradesTableName + " g\n" +
                          "JOIN    " + gradeBookCategoriesTableName + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID\n" +
                          "JOIN    " + coursesTableName + " c ON c.CourseNum = g.CourseNumber\n" +
                          "WHERE   c.UserCourseID = '" + course_number.ToString() + "' AND cat.SectionID = " + course_section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND cat.IsSingleAssignmentCategory = 1 AND cat.CategoryName='" + GalmeNia.Common_thread_safe.StringCleaner(assignName) + "' " +

                          "ORDER BY AssignmentDate ASC, CategorySortOrder ASC, CategoryID, AssignmentSortOrder ASC;";

            // An empty table means no assignment or single-assignment category of that name exists
            // in the section and term.
            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
        }

        // Returns all non-single-assignment categories for a specific section × grade term so callers
        // can match OpenLMS category names against existing gradebook category names via FindCategoryByName.
        protected DataTable GetCourseSectionCategories(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, int course_number, int course_section_id, int grade_term_code)
        {
            // Table names depend on both year and building, so the same section number in another
            // building or year is never searched.
            string gradeBookGradesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", yearXXYY, bldgNum);
            string gradeBookCategoriesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);
            string gradeBookAssignmentsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
            string coursesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);

            // As in the assignment lookup, only sections that have Gradebook_Grades rows return
            // categories. DISTINCT removes the repeats that the grades join produces.
            string sql =
                          "SELECT  DISTINCT cat.CategoryID , cat.CategoryName , cat.SortOrder AS CategorySortOrder " +
                          "FROM    " + gradeBookGradesTableName + " g\n" +
                          "JOIN    " + gradeBookCategoriesTableName + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID\n" +
                          "JOIN    " + coursesTableName + " c ON c.CourseNum = cat.CourseNumber\n" +
                          "WHERE   c.UserCourseID = " + course_number.ToString() + " AND cat.SectionID = " + course_section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND " +
                          "        cat.IsSingleAssignmentCategory = 0 " +
                          " ORDER BY CategorySortOrder ASC, CategoryID;";
            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
        }

        // Linear scan of a DataTable (columns: CategoryID, CategoryName) for an exact name match.
        // Returns "" if not found.
        protected string FindCategoryByName(string in_categoryName, DataTable in_dt_categories)
        {
            // Stays empty when the table has no rows or no row matches, which callers read as
            // "category not found".
            string rtn_categoryID = "";
            foreach(DataRow drx in in_dt_categories.Rows)
            {
                // String.Equals is ordinal and case-sensitive, so "Quizzes" does not match
                // "quizzes" or "Quizzes ".
                if(drx["CategoryName"].ToString().Equals(in_categoryName))
                {
                    rtn_categoryID = drx["CategoryID"].ToString();
                    // Stops at the first match, so duplicate names resolve to the earliest row in
                    // table order.
                    break;
                }
            }
            return rtn_categoryID;
        }

        // Returns a comma-separated list of term codes that are instruction term codes
        // when the given term code is the default for a quarter.
        protected string GetTermCodeList(int default_term_code)
        {
            //  These are all the term codes that recognize instruction term codes, given that term code is the default for a quarter
            string rtn_term_code_list = "";
            // Maps a quarter's default term code to a fixed comma-separated list of term codes.
            // Any code not listed returns an empty string; for example 3 gives "".
            switch (default_term_code)
            {
                case 4:
                    rtn_term_code_list = "1,2,4,8,11,12,17";
                    break;
                case 5:
                    rtn_term_code_list = "1,2,5,8,9,12,13,17";
                    break;
                case 6:
                    rtn_term_code_list = "1,3,6,9,10,14,15,17";
                    break;
                case 7:
                    rtn_term_code_list = "1,3,7,10,15,16,17";
                    break;
                case 8:
                    rtn_term_code_list = "1,2,4,5,8,11,12,17";
                    break;
                case 9:
                    rtn_term_code_list = "1,2,3,5,6,9,13,14,17";
                    break;
                case 10:
                    rtn_term_code_list = "1,3,6,7,10,15,16,17";
                    break;
                // Code 35 maps only to itself.
                case 35:
                    rtn_term_code_list = "35";
                    break;
                // Unknown codes fall through with the empty string set above, and callers must
                // handle that.
                default:
                    break;
                    
            }
            return rtn_term_code_list;
        }

        // Upserts a single Gradebook_Categories row.
        // When in_category_id > 0, issues an UPDATE (plus bulk-recalculates assignment weights
        // for Equal or Points-Based modes).  When in_category_id <= 0, looks up the section
        // teacher and INSERTs a new row, returning its identity via out_category_id.
        protected void AddOrUpdateGradeBookCategory(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, string in_course_number, string in_section_id, string in_grade_term_code, string in_category_id, string in_category_name, string in_category_date, string in_category_weight, bool in_stand_alone, bool in_extra_credit, string in_assignment_weights_type, string in_low_drop_scores, string in_category_max_score, string in_category_sort, string in_internal_course_number, out string out_category_id)
        {
            // An ID of 0 or less selects the insert branch below. Non-numeric text makes
            // Convert.ToInt32 throw before anything is written.
            int category_id = Convert.ToInt32(in_category_id);
            // Set early so that on the update path the caller gets back the same ID it passed in.
            out_category_id = in_category_id;

            // The CourseNumber column, and the teacher lookup on insert, use the internal course
            // number.
            int course_number = Convert.ToInt32(in_internal_course_number);
            int course_section_id = Convert.ToInt32(in_section_id);
            int grade_term_code = Convert.ToInt32(in_grade_term_code);

            // The name is trimmed and passed through StringCleaner before being placed between
            // quotes in the SQL.
            string category_name = in_category_name.Trim();
            category_name = GalmeNia.Common_thread_safe.StringCleaner(category_name);
            // An empty or all-space name becomes "_" so the category row still has a visible name.
            if (category_name == "")
            {
                category_name = "_";
            }

            // A non-empty date is reformatted for MySQL, escaped and quoted. An empty date becomes
            // the literal NULL in the statement.
            string category_date = in_category_date.Trim();
            if (category_date != "")
            {
                category_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(category_date);
                category_date = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(category_date) + "'";
            }
            else
            {
                category_date = "NULL";
            }

            // These parses use the current culture and throw on empty or non-numeric text, so
            // every numeric argument must be supplied, even if it is "0".
            double category_weight = Convert.ToDouble(in_category_weight);
            bool stand_alone = in_stand_alone;
            bool extra_credit = in_extra_credit;
            int assignment_weights_type = Convert.ToInt32(in_assignment_weights_type);
            int low_drop_scores = Convert.ToInt32(in_low_drop_scores);
            double category_max_score = Convert.ToDouble(in_category_max_score);
            int category_sort = Convert.ToInt32(in_category_sort);

            string gradeBookCategoriesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);

            // A positive ID updates the existing row and then recomputes its assignments' weights.
            // Otherwise a new row is inserted.
            if (category_id > 0)
            {
                string gradeBookAssignmentsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);

                // Only stand-alone (single-assignment) categories keep a date. For any other
                // category the date column is cleared to NULL.
                if (stand_alone == false)
                {
                    category_date = "NULL";
                }

                //  Update the category
                string sql = "UPDATE " + gradeBookCategoriesTableName +
                             " SET    CategoryName = '" + category_name + "' , " +
                             "        CategoryDate = " + category_date + " , " +
                             "        CategoryPoints = " + category_max_score.ToString() + " , " +
                             "        CategoryWeight = " + category_weight.ToString() + " , " +
                             "        AssignmentWeights = " + assignment_weights_type.ToString() + " , " +
                             "        LowScoresToDrop = " + low_drop_scores.ToString() + " , " +
                             "        IsSingleAssignmentCategory = " + stand_alone.ToString() + " , " +
                             "        IsExtraCredit = " + extra_credit.ToString() + " , " +
                             "        SortOrder = " + category_sort.ToString() + " " +
                             "WHERE   CategoryId = " + category_id.ToString() + " " +
                             "    AND CourseNumber = " + course_number.ToString() +
                             "    AND SectionID = " + course_section_id + " " +
                             "    AND GradeTermCode = " + grade_term_code.ToString() + ";";
                // The WHERE clause also checks course, section and term, so an ID belonging to
                // another section updates nothing.
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);

                //  If the assignments count or the category score changed, recalculate assignment weights
                DataTable dt_assignments = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AssignmentID , AssignmentName , AssignmentPoints , AssignmentWeight " +
                                                                                                                 "FROM   " + gradeBookAssignmentsTableName + " WHERE CategoryID = " + category_id.ToString() + ";", myConnection);
                // A count of 0 is raised to 1 so that the equal-weight division gives 100 instead
                // of dividing by zero. With no rows, the UPDATE then touches nothing.
                double assignment_count = dt_assignments.Rows.Count;
                if (assignment_count == 0)
                {
                    assignment_count = 1;
                }
                string sql2 = "";
                // Equal weighting gives every assignment 100 / count, rounded to one decimal. For
                // 3 assignments that is 33.3 each, totalling 99.9, and the code does not correct
                // the total to 100.
                if (assignment_weights_type == 1)
                {
                    //  Equal weighting
                    double new_assignment_weight = 0;
                    if (assignment_count > 0)
                    {
                        new_assignment_weight = Math.Round(100 / (double)assignment_count, 1, MidpointRounding.AwayFromZero);
                    }
                    sql2 = "UPDATE " + gradeBookAssignmentsTableName + " SET AssignmentWeight = " + new_assignment_weight.ToString() + " WHERE CategoryID = " + category_id.ToString() + ";";
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql2, myConnection);
                }

                // Points-based weighting gives each assignment its points as a percentage of the
                // category max score passed in, not of the sum of the assignments' points. For
                // example 25 of 80 gives 31.25, which rounds away from zero to 31.3.
                if (assignment_weights_type == 2)
                {
                    //  Points based weighting
                    for (int i = 0; i < dt_assignments.Rows.Count; i++)
                    {
                        int assignment_id = Convert.ToInt32(dt_assignments.Rows[i]["AssignmentID"]);
                        double points = Convert.ToDouble(dt_assignments.Rows[i]["AssignmentPoints"]);
                        double wght = 0;
                        // A max score of 0 or less sets every weight to 0 rather than dividing by
                        // zero.
                        if (category_max_score > 0)
                        {
                            wght = Math.Round((points / category_max_score) * 100, 1, MidpointRounding.AwayFromZero);
                        }
                        // One UPDATE per assignment is appended to a single batch, which is then
                        // run as one transaction.
                        sql2 = sql2 + "UPDATE " + gradeBookAssignmentsTableName + " SET AssignmentWeight = " + wght.ToString() + " WHERE AssignmentID = " + assignment_id.ToString() + ";";
                    }
                    // Skipped when the category has no assignments, because no statements were
                    // built.
                    if (sql2 != "")
                    {
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql2, myConnection);
                    }            
                }

                //  Nothing to do for Manual (assignment_type == 3)
            }
            else
            {
                // A new category takes its teacher from the course section row. If the section is
                // not found, TeacherNumber is written as 0.
                string sectionsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
                DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT cs.Teacher FROM " + sectionsTableName + " cs WHERE cs.CourseNum=" + course_number.ToString() + " AND cs.SectionID=" + in_section_id + ";", myConnection);
                string teacher_number = "0";
                if (dt.Rows.Count > 0)
                {
                    teacher_number = dt.Rows[0]["Teacher"].ToString();
                }

                //  Create a new category
                string sql3 = "INSERT INTO " + gradeBookCategoriesTableName + " (TeacherNumber , CourseNumber , SectionID , GradeTermCode , CategoryName , CategoryDate , CategoryPoints , CategoryWeight , AssignmentWeights , LowScoresToDrop , IsSingleAssignmentCategory , IsExtraCredit , SortOrder , CategoryColor) " +
                             "VALUES (" + teacher_number + ", " + course_number.ToString() + ", " + course_section_id.ToString() + ", " + grade_term_code.ToString() + ", '" + category_name + "', " + category_date + ", " + category_max_score.ToString() + ", " + category_weight.ToString() + ", " + assignment_weights_type.ToString() + ", " + low_drop_scores.ToString() + ", " + stand_alone.ToString() + ", " + extra_credit.ToString() + ", " + category_sort.ToString() + ", '#FFFFFF');";
                // The identity from the insert becomes the category ID returned to the caller,
                // which CreateMissingAssignments then uses as the parent of the new assignment.
                int new_category_id = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity(sql3, myConnection);
                out_category_id = new_category_id.ToString();
            }
        }

        // Upserts a single Gradebook_Assignments row under the given category.
        // Passing in_assignment_id > 0 triggers an UPDATE plus weight/point recalculation
        // depending on the category's AssignmentWeights mode.
        // Passing in_assignment_id <= 0 INSERTs a new row with the same weight recalculation,
        // and then clears the category's IsSingleAssignmentCategory flag and CategoryDate.
        protected void AddOrUpdateGradeBookAssignment(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, string in_assignment_weight, string in_assignment_date, string in_assignment_max_score, string in_assignment_sort, string in_assignment_name, string in_category_id, string in_assignment_id, out string out_assignment_id)
        {
            //  Benchmarking fields are not set here
            string subjectAreaID = "NULL";
            // The benchmark columns are written as SQL NULL on every insert and update, so any
            // values they held before are cleared.
            string standardID = "NULL";
            string benchmarkGroupID = "NULL";
            string benchmarkID = "NULL";
            string instanceID = "NULL";
            string benchmarkAssignmentWeight = "NULL";

            // An assignment ID of 0 or less selects the insert path. The category ID must refer to
            // an existing category, because its row is read below.
            int category_id = Convert.ToInt32(in_category_id);
            int assignment_id = Convert.ToInt32(in_assignment_id);
            // Update calls return the ID they were given. The insert path overwrites this with the
            // new identity.
            out_assignment_id = in_assignment_id;
            string gradeBookAssignmentsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum );
            string gradeBookCategoriesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);

            // Unlike category names, an empty assignment name is not replaced, so an empty name is
            // stored as ''.
            string assignment_name = in_assignment_name.Trim();
            assignment_name = GalmeNia.Common_thread_safe.StringCleaner(assignment_name);

            // As with categories: a non-empty date is reformatted, escaped and quoted, and an
            // empty date is written as NULL.
            string assignment_date = in_assignment_date.Trim();
            if (assignment_date != "")
            {
                assignment_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(assignment_date);
                assignment_date = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(assignment_date) +"'";
            }
            else
            {
                assignment_date = "NULL";
            }

            double assignment_max_score = Convert.ToDouble(in_assignment_max_score);
            int assignment_sort = Convert.ToInt32(in_assignment_sort);
            double assignment_weight = Convert.ToDouble(in_assignment_weight);

            //  Find out how many assignments exist in this category, its assignment_weights type, and its max score
            string findOutCategoryCountsSQL = "SELECT a.AssignmentID , a.AssignmentName , a.AssignmentPoints , a.AssignmentWeight , c.CategoryPoints , c.AssignmentWeights , c.CategoryID " +
                                                "FROM " + gradeBookCategoriesTableName + " c LEFT JOIN " + gradeBookAssignmentsTableName + " a ON c.CategoryID = a.CategoryID " +
                                                "WHERE c.CategoryID = " + category_id.ToString() + ";";
            DataTable dt2 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(findOutCategoryCountsSQL, myConnection);
            // If the category ID does not exist the result is empty and Rows[0] throws. Both
            // values come from the category side, so any row holds the same values.
            int assignment_weights_type = Convert.ToInt32(dt2.Rows[0]["AssignmentWeights"]);
            // This is the category's stored point total before this call changes anything. The
            // points-based paths adjust it or replace it.
            double category_max_score = Convert.ToDouble(dt2.Rows[0]["CategoryPoints"]);

            // This count comes from GetCategoryAssignmentCount. On the insert path it is raised by
            // one to include the new row.
            double assignment_count = GetCategoryAssignmentCount(yearXXYY, myConnection, bldgNum, category_id);
            string sql2 = "";

            //  If there exists an assignment_id, use its value, else create a new assignment
            if (assignment_id > 0)
            {
                //  Equal weighting
                if(assignment_weights_type == 1)
                {
                    // On update, only this assignment gets 100 / count. The weights of the other
                    // assignments in the category are not rewritten here.
                    double new_assignment_weight = 0;
                    if (assignment_count > 0)
                    {
                        new_assignment_weight = Math.Round(100 / (double)assignment_count, 1, MidpointRounding.AwayFromZero);
                    }

                    string sql = "UPDATE " + gradeBookAssignmentsTableName + " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date + " , AssignmentPoints = " + assignment_max_score.ToString() + " , AssignmentWeight = " + new_assignment_weight.ToString() + " , SortOrder = " + assignment_sort.ToString() + " , SubjectAreaID = " + subjectAreaID + " , StandardID = " + standardID + " , BenchmarkGroupID = " + benchmarkGroupID + " , BenchmarkID = " + benchmarkID + " , InstanceID = " + instanceID + " , BenchmarkAssignmentWeight = " + benchmarkAssignmentWeight + " WHERE AssignmentID = " + assignment_id.ToString() + ";";
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);

                    //  Assume the max score of the category has changed because of the assignment so write it to the DB
                    UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, category_id);
                }

                //  Points based weighting
                if (assignment_weights_type == 2)
                {
                    //  Get the assignment's current points
                    DataRow[] drs2 = dt2.Select("AssignmentID = " + assignment_id.ToString());
                    // The old points come from the snapshot taken before the update. The
                    // assignment must belong to this category, or drs2 is empty and indexing it
                    // throws.
                    double assignment_points = Convert.ToDouble(drs2[0]["AssignmentPoints"]);

                    // Swaps the old points for the new ones. For example a 100-point category
                    // where this assignment goes from 20 to 30 gives 110, and the new weight is 30
                    // / 110 × 100 = 27.3.
                    category_max_score = category_max_score - assignment_points + assignment_max_score;
                    double new_assignment_weight = 0;
                    if (category_max_score > 0)
                    {
                        new_assignment_weight = Math.Round((assignment_max_score / category_max_score) * 100, 1, MidpointRounding.AwayFromZero);
                    }

                    string sql = "UPDATE " + gradeBookAssignmentsTableName + " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date + " , AssignmentPoints = " + assignment_max_score.ToString() + " , AssignmentWeight = " + new_assignment_weight.ToString() + " , SortOrder = " + assignment_sort.ToString() + " , SubjectAreaID = " + subjectAreaID + " , StandardID = " + standardID + " , BenchmarkGroupID = " + benchmarkGroupID + " , BenchmarkID = " + benchmarkID + " , InstanceID = " + instanceID + " , BenchmarkAssignmentWeight = " + benchmarkAssignmentWeight + " WHERE AssignmentID = " + assignment_id.ToString() + ";";
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);
                    // Runs before the re-read below, though the weights that follow are computed
                    // from the local category_max_score rather than from the stored value.
                    UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, category_id);

                    //  Update the other assignments in this category with their new point totals
                    DataTable dt3 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(findOutCategoryCountsSQL, myConnection);
                    for(int i=0;i< dt3.Rows.Count; i++)
                    {
                        int a_id = Convert.ToInt32(dt3.Rows[i]["AssignmentID"]);
                        double points = Convert.ToDouble(dt3.Rows[i]["AssignmentPoints"]);
                        double wght = 0;
                        if(category_max_score > 0)
                        {
                            wght = Math.Round((points / category_max_score) * 100,1,MidpointRounding.AwayFromZero);
                        }
                        sql2 = sql2 + "UPDATE " + gradeBookAssignmentsTableName + " SET AssignmentWeight = " + wght.ToString() + " WHERE AssignmentID = " + a_id.ToString() + ";";
                    }
                    // A category with no assignment rows produces no statements, so nothing is
                    // run.
                    if(sql2 != "")
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql2, myConnection);
                }

                //  Manual weighting
                if (assignment_weights_type == 3)
                {
                    // Manual mode stores the weight exactly as the caller passed it. For calls
                    // from CreateMissingAssignments that is 0.0.
                    string sql = "UPDATE " + gradeBookAssignmentsTableName + " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date + " , AssignmentPoints = " + assignment_max_score.ToString() + " , AssignmentWeight = " + assignment_weight.ToString() + " , SortOrder = " + assignment_sort.ToString() + " , SubjectAreaID = " + subjectAreaID + " , StandardID = " + standardID + " , BenchmarkGroupID = " + benchmarkGroupID + " , BenchmarkID = " + benchmarkID + " , InstanceID = " + instanceID + " , BenchmarkAssignmentWeight = " + benchmarkAssignmentWeight + " WHERE AssignmentID = " + assignment_id.ToString() + ";";
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);
                    UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, category_id);
                }
            }
            else
            {
                int new_assignment_id = 0;
                // The new row is counted in advance. For example 3 existing assignments become 4,
                // giving an equal weight of 25.
                assignment_count = assignment_count + 1;  //  Add the new assignment to the assignment count

                //  Equal weighting
                if (assignment_weights_type == 1)
                {
                    double new_assignment_weight = 0;
                    if (assignment_count > 0)
                    {
                        new_assignment_weight = Math.Round(100 / (double)assignment_count, 1, MidpointRounding.AwayFromZero);
                    }
                    // Insert and reweight run as separate transactions. If the second one fails,
                    // the new row is left with the new weight but the older rows keep their old
                    // weights.
                    new_assignment_id = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " + gradeBookAssignmentsTableName + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) " +
                                 "  VALUES (" + category_id.ToString() + ", '" + assignment_name + "' , " + assignment_date + ", " + assignment_max_score.ToString() + ", " + new_assignment_weight.ToString() + ", " + assignment_sort.ToString() + ", " + subjectAreaID + ", " + standardID + ", " + benchmarkGroupID + ", " + benchmarkID + ", " + instanceID + ", " + benchmarkAssignmentWeight + ");", myConnection);
                    // All assignments in the category, the new one included, are set to the same
                    // equal weight.
                    sql2 = "UPDATE " + gradeBookAssignmentsTableName + " SET AssignmentWeight = " + new_assignment_weight.ToString()  + " WHERE CategoryID = " + category_id.ToString() + ";";
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql2, myConnection);
                }

                //  Points based weighting
                if (assignment_weights_type == 2)
                {
                    double new_assignment_weight = 0;
                    if (category_max_score + assignment_max_score > 0)
                    {
                        // This first weight only fills the inserted row. It is replaced by the
                        // full recompute below, which uses the actual sum of points.
                        new_assignment_weight = Math.Round((assignment_max_score / (category_max_score + assignment_max_score)) * 100, 1, MidpointRounding.AwayFromZero);
                    }

                    new_assignment_id = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " + gradeBookAssignmentsTableName + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) " +
                                 "  VALUES (" + category_id.ToString() + ", '" + assignment_name + "' , " + assignment_date + ", " + assignment_max_score.ToString() + ", " + new_assignment_weight.ToString() + ", " + assignment_sort.ToString() + ", " + subjectAreaID + ", " + standardID + ", " + benchmarkGroupID + ", " + benchmarkID + ", " + instanceID + ", " + benchmarkAssignmentWeight + ");", myConnection);
                    // After the insert, the category's assignments are read again so the new row
                    // is part of the total.
                    DataTable dt3 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(findOutCategoryCountsSQL, myConnection);
                    if(dt3.Rows.Count > 0)
                    {
                        // Weights are shares of the real sum of assignment points. For example
                        // existing 30 and 50 plus a new 20 make 100, giving 30.0, 50.0 and 20.0.
                        double sum_of_pts = Convert.ToDouble(dt3.Compute("SUM(AssignmentPoints)", "CategoryId = " + category_id.ToString()));
                        for (int i = 0; i < dt3.Rows.Count; i++)
                        {
                            int a_id = Convert.ToInt32(dt3.Rows[i]["AssignmentID"]);
                            double points = Convert.ToDouble(dt3.Rows[i]["AssignmentPoints"]);
                            double wght = 0;
                            // If all assignments carry 0 points, every weight is written as 0.
                            if (sum_of_pts > 0)
                            {
                                wght = Math.Round((points / sum_of_pts) * 100, 1, MidpointRounding.AwayFromZero);
                            }
                            sql2 = sql2 + "UPDATE " + gradeBookAssignmentsTableName + " SET AssignmentWeight = " + wght.ToString() + " WHERE AssignmentID = " + a_id.ToString() + ";";
                        }
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql2, myConnection);
                    }
                }

                //  Manual weighting
                if (assignment_weights_type == 3)
                {
                    // With a weighting mode other than 1, 2 or 3, none of the three inserts run:
                    // no row is added and the returned ID stays 0.
                    new_assignment_id = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " + gradeBookAssignmentsTableName + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) " +
                                 "  VALUES (" + category_id.ToString() + ", '" + assignment_name + "' , " + assignment_date + ", " + assignment_max_score.ToString() + ", " + assignment_weight.ToString()  + ", " + assignment_sort.ToString() + ", " + subjectAreaID + ", " + standardID + ", " + benchmarkGroupID + ", " + benchmarkID + ", " + instanceID + ", " + benchmarkAssignmentWeight + ");", myConnection);
                }

                assignment_id = new_assignment_id;
                out_assignment_id = new_assignment_id.ToString();

                //  Assume the max score of the category has changed because of the new assignment so write it to the DB
                UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, category_id);

                //  Update the category so it is not flagged as a single assignment category
                string theSql = "UPDATE " + gradeBookCategoriesTableName + " SET IsSingleAssignmentCategory = 0, CategoryDate = NULL WHERE CategoryID = " + category_id.ToString() + ";";
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(theSql, myConnection);              
            }
        }

        // Upserts a single Gradebook_Scores row for one student + one assignment.
        // assignScoreTextBox is a key of the form "score_" + categoryID + "X" + assignmentID + "Y".
        // theScore is the raw grade string; special letter codes are mapped to the score
        // constants before writing to the database.
        // Performs DELETE for blank input when a score exists, UPDATE when the score
        // has changed, or INSERT when no existing row was found.  All writes are batched into
        // a single transaction.
        protected bool LowLvl_DoSaveScore(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, long StuRefNum, string assignScoreTextBox, int course_number, int course_section_id, int grade_term_code, string theScore)
        {
            // Scores live in the year/building Gradebook_Scores table and are keyed by student,
            // category and assignment.
            string gradeBookScoresTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Scores", yearXXYY, bldgNum);
            string update_sql = "";
            string insert_sql = "";
            string delete_sql = "";
            int catId;
            int assgFullID;

            //  Create rough SQL patterns for inserts, updates, and deletes
            //  The row key is "score_" + catId + "X" + id + "Y" . . . where catId is a number and id is a number
            int sindex = assignScoreTextBox.IndexOf("score_");
            int offset = "score_".Length;
            assignScoreTextBox = assignScoreTextBox.Substring(sindex + offset, (assignScoreTextBox.Length - (sindex + offset)));
            assignScoreTextBox = "score_" + assignScoreTextBox;
            string rslt_sql;
            int rowsAffected;
            int scoreId = 0;
            string theScoreString = "";

            if (assignScoreTextBox.Contains("score_"))
            {
                offset = "score_".Length;
                // Key example "score_12X345Y": X is at index 8, so the category ID is the 2
                // characters starting at 6, "12". Y is at index 12, so the assignment ID is the 3
                // characters starting at 9, "345".
                int pos1 = assignScoreTextBox.IndexOf("X");
                int offset2 = pos1 + 1;    //  1 is the length of ""X""
                int pos2 = pos1 - offset;
                // A key without X or Y, or with non-digits between the markers, makes Substring or
                // Convert.ToInt32 throw. No database work has been done at that point.
                catId = Convert.ToInt32(assignScoreTextBox.Substring(offset, pos2));
                offset = offset2;
                pos1 = assignScoreTextBox.IndexOf("Y");
                pos2 = pos1 - offset;
                assgFullID = Convert.ToInt32(assignScoreTextBox.Substring(offset, pos2));

                //  Check the database for the assignment score
                string stored_score = "";

                // The rows from GetAssignmentScoreInfo are filtered again by student, category and
                // assignment, so only an exact existing score row counts.
                DataRow[] dr = GetAssignmentScoreInfo(yearXXYY, myConnection, bldgNum, course_number, course_section_id, grade_term_code, StuRefNum, catId, assgFullID).Select("StuRefNum = " + StuRefNum.ToString() + " AND CategoryID = " + catId.ToString() + " AND AssignmentID = " + assgFullID.ToString());
                if (dr.Length > 0)
                {
                    // A found row gives both the ID used for an update or delete and the stored
                    // text compared below.
                    scoreId = Convert.ToInt32(dr[0]["ScoresID"]);
                    stored_score = dr[0]["Score"].ToString();
                }
                else
                {
                    scoreId = 0;
                }

                //  Score can be given a variety of letters to change their meaning
                theScoreString = theScore.ToString();
                theScoreString = theScoreString.Trim();
                theScoreString = theScoreString.ToUpper();
                // Matching happens after trimming and upper-casing, so " lx " and "LX" both become
                // LateExemptScore. Text that is not a code passes through unchanged.
                switch (theScoreString)
                {
                    case "X":
                        theScoreString = ExemptScore;
                        break;
                    case "LX":
                        theScoreString = LateExemptScore;
                        break;
                    case "LI":
                        theScoreString = LateIncludedScore;
                        break;
                    case "M":
                        theScoreString = MissingExemptScore;
                        break;
                    case "MI":
                        theScoreString = MissingIncludedScore;
                        break;
                    case "HI":
                        theScoreString = HandedIn_ExemptScore;
                        break;
                    case "P":
                        theScoreString = PendingScore;
                        break;
                    case "I":
                        theScoreString = IncompleteScore;
                        break;
                    default:
                        break;
                }

                //  The score goes into the SQL as a number, so anything else is rejected
                double parsedScore;
                // The value is placed into the SQL unquoted, so only text that parses as an
                // invariant-culture number is accepted. "9.5" passes, while "9,5" or an unknown
                // letter returns false without any write.
                if (theScoreString != "" && !double.TryParse(theScoreString, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedScore))
                {
                    return false;
                }

                //  This is ADD/UPDATE/DELETE
                if (scoreId != 0)
                {
                    //  UPDATE
                    if (theScoreString != "")
                    {
                        //  Only update if there is a stored score and the score has changed
                        if(theScoreString != stored_score)
                            update_sql = update_sql + "UPDATE " + gradeBookScoresTableName + " SET Score = " + theScoreString + " WHERE ScoresID = " + scoreId.ToString() + ";";
                    }
                    else
                    {
                        //  DELETE
                        //  Delete the score if input is blank and and there is score in the DB for this student-score
                        delete_sql = delete_sql + "DELETE FROM " + gradeBookScoresTableName + " WHERE ScoresID = " + scoreId.ToString() + ";";
                    }
                }
                else
                {
                    //  ADD
                    //  Only Insert if there is something typed into the input field
                    if (theScoreString != "")
                    {
                        insert_sql = insert_sql + "INSERT INTO " + gradeBookScoresTableName + " (StuRefNum, CategoryID, AssignmentID, Score) VALUES(" + StuRefNum.ToString() + ", " + catId.ToString() + ", " + assgFullID.ToString() + ", " + theScoreString + ");";
                    }
                }
            }

            //  Do it!
            rslt_sql = delete_sql + update_sql + insert_sql;
            rowsAffected = 0;
            if (rslt_sql != "") 
            { 
                // The return value is the row count reported by RunNonQueryTransaction.
                rowsAffected = SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(rslt_sql, myConnection);
            }
            else
            {
                //  no problem, nothing to do
                return true;
            }

            // When a statement ran but reported no affected rows, the method returns false, the
            // same as for rejected input.
            if (rowsAffected > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
