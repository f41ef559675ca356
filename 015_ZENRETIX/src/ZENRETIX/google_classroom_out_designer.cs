/*
 * Code-behind for a web page that stores Google Classroom sync settings and writes gradebook
 * categories, assignments and scores into MySQL tables whose names are built per school year and
 * building number. The settings handlers save text box and checkbox values as key/value
 * preferences under "GoogleClassroom_" keys, which LoadBuildingsIncluded and LoadSyncInclusion
 * read back to rebuild their tables. Building checkbox changes also drive the term-date warning
 * through LoadTermDates and the no-courses label through CheckIfGoogleCoursesConnected. Gradebook
 * writes go through AddOrUpdateGradeBookAssignment, which recomputes assignment weights according
 * to the category's weighting mode and calls UpdateCategoryPoints to re-sum the category total.
 * All SQL is assembled as strings and run on the connection each caller passes in.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using Google.Apis.Auth.OAuth2;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Globalization;

namespace ZENRETIX
{
    public partial class google_classroom_out : System.Web.UI.Page
    {
        /// <summary>
        /// Maps a default term code to a fixed comma-separated list of term codes, and each list
        /// contains the input code itself. For example, 6 gives "1,3,6,9,10,14,15,17". Any code
        /// other than 4 to 10 or 35 matches no case and returns the empty string.
        /// </summary>
        protected string GetTermCodeList(int default_term_code)
        {

            string termcode_list = "";
            switch (default_term_code)
            {
                case 4:
                    termcode_list = "1,2,4,8,11,12,17";
                    break;
                case 5:
                    termcode_list = "1,2,5,8,9,12,13,17";
                    break;
                case 6:
                    termcode_list = "1,3,6,9,10,14,15,17";
                    break;
                case 7:
                    termcode_list = "1,3,7,10,15,16,17";
                    break;
                case 8:
                    termcode_list = "1,2,4,5,8,11,12,17";
                    break;
                case 9:
                    termcode_list = "1,2,3,5,6,9,13,14,17";
                    break;
                case 10:
                    termcode_list = "1,3,6,7,10,15,16,17";
                    break;
                case 35:
                    termcode_list = "35";
                    break;
            }

            return termcode_list;
        }

        /// <summary>
        /// Counts the assignment rows in the year and building's assignments table that belong to
        /// the category. The count is returned as a double so callers can compute 100 / count
        /// without integer truncation: 3 assignments give 33.33, where integer division would give
        /// 33.
        /// </summary>
        protected double GetCategoryAssignmentCount(string yearXXYY, MySqlConnection myConnection, int bldgNum, int category_id)
        {
            // Get a list of existing assignments
            string tablenamePostfix = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
            string sql = "SELECT AssignmentID FROM " + tablenamePostfix + " WHERE CategoryID = " + category_id + ";";

            double assignmentCount = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection).Rows.Count;
            return assignmentCount;
        }

        protected void UpdateCategoryPoints(string yearXXYY, MySqlConnection myConnection, int bldgNum, int category_id)
        {
            string assignments_posfix = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
            string categories_postfix = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);
            string sql = "SELECT IFNULL(SUM(AssignmentPoints),0) AS TotalAssignmentPoints FROM " + assignments_posfix + " WHERE CategoryID = " + category_id + ";";

            double tempPoints = Convert.ToDouble(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection).Rows[0]["TotalAssignmentPoints"]);
            sql = "UPDATE " + categories_postfix + " SET CategoryPoints = " + tempPoints + " WHERE CategoryID = " + category_id + ";";
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);
        }


        //Takes a variety of data and either inserts or updates the sql table Gradebook_Assignments and Gradebook_Categories to reflect the info given.
        protected void AddOrUpdateGradeBookAssignment(string yearXXYY, MySqlConnection myConnection, int bldgNum, string in_assignment_weight, string in_assignment_date, 
            string in_assignment_max_score, string in_assignment_sort, string in_assignment_name, string in_category_id, string in_assignment_id, string gAssignmentID, string in_assignment_Description, out string out_assignment_id)
        {
            //These variables are constants currently but are there in case we decide to utilize some of the designer (3) alignment features throughout the application.
            string in_subject_area_id = "NULL";
            string in_standard_id = "NULL";
            string in_benchmark_group_id = "NULL";
            string in_benchmark_id = "NULL";
            string in_benchmark_weight = "NULL";
            string in_instance_id = "NULL";

            // Both ids must be integer strings, or Convert.ToInt32 throws. An assignment id
            // greater than zero takes the update path; zero or a negative value takes the insert
            // path. The out value starts as the input id and is replaced with the new identity
            // only after an insert.
            int category_id = Convert.ToInt32(in_category_id);
            int assignment_id = Convert.ToInt32(in_assignment_id);
            out_assignment_id = in_assignment_id;

            string assignments_posfix = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
            string categories_postfix = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);

            //Fix Assignment Name for SQL Queries
            string assignment_name = in_assignment_name.Trim();
            // The name and description go through StringCleaner before being placed inside single
            // quotes in the SQL below.
            assignment_name = GalmeNia.Common_thread_safe.StringCleaner(assignment_name);
            string assignment_Desc = in_assignment_Description.Trim();
            assignment_Desc = GalmeNia.Common_thread_safe.StringCleaner(assignment_Desc);
            // A null Google coursework id is stored as an empty string rather than SQL NULL.
            string google_assignment_id = MySqlHelper.EscapeString(gAssignmentID ?? "");

            //Clean up assignment date
            string assignment_date = in_assignment_date.Trim();
            // An empty date becomes the unquoted literal NULL, and any other date is reformatted
            // and wrapped in quotes, so either result can be spliced directly into the SQL as it
            // stands.
            if (assignment_date != "")
            {
                assignment_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(assignment_date);
                assignment_date = "'" + assignment_date + "'";
            }
            else
            {
                assignment_date = "NULL";
            }

            //Save data as doubles for calculations
            double assignment_score = Convert.ToDouble(in_assignment_max_score);
            // These conversions throw on non-numeric text. The weight must therefore parse even
            // though only the manual mode (3) uses it, because modes 1 and 2 compute their own
            // weight.
            int assignment_sort = Convert.ToInt32(in_assignment_sort);
            double assignment_weight = Convert.ToDouble(in_assignment_weight);

            //We do this query often enough that it's worth having as a string variable.
            string sort_sql;

            // The category is LEFT JOINed to its assignments, so a category with no assignments
            // still yields one row carrying CategoryPoints and AssignmentWeights. A category id
            // that does not exist yields no rows, and Rows[0] below throws. The mode-2 branches
            // rerun this same SELECT after they write, while the mode-1 and mode-3 update branches
            // overwrite the variable with their UPDATE text.
            sort_sql = "SELECT a.AssignmentID , a.AssignmentName , a.AssignmentPoints , a.AssignmentWeight , c.CategoryPoints , c.AssignmentWeights , c.CategoryID FROM " + categories_postfix + " c LEFT JOIN " + assignments_posfix + " a ON c.CategoryID = a.CategoryID WHERE c.CategoryID = " + category_id + ";";
            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sort_sql, myConnection);

            // AssignmentWeights selects the weighting mode that the branches below handle: 1 for
            // equal weights, 2 for weights taken from points, and 3 for manual weights. Any other
            // value matches no branch, so in the insert path no row is inserted, the id stays 0,
            // and the category update still runs.
            int assignmentWeights = Convert.ToInt32(dt.Rows[0]["AssignmentWeights"]);
            double tempCategoryPoints = Convert.ToDouble(dt.Rows[0]["CategoryPoints"]);
            // The count is read before any insert, so the insert path adds one to it to include
            // the new row.
            double assignmentCount = GetCategoryAssignmentCount(yearXXYY, myConnection, bldgNum, category_id);

            //We will accumulate update queries in this variable when we are adjusting multiple assignments at once.
            string updateQuery = "";

            if (assignment_id > 0) //Option 1 - This is an existing assignment, we should update the category data as necessary and run update queries on current assignment.
            {
                if (assignmentWeights == 1)
                {
                    //Equally weighted assignments, auto-calculate the weight for all assignments in the selected category.
                    double category_assignment_weight = 0;

                    // Equal weight is 100 divided by the number of assignments, rounded to one
                    // decimal place with midpoint values rounded away from zero. For example, 3
                    // assignments give 33.3 and 8 give 12.5. The guard keeps an empty category at
                    // 0 instead of the Infinity that double division by zero would produce. Only
                    // this assignment's row receives the weight here.
                    if (assignmentCount > 0)
                        category_assignment_weight = System.Math.Round(100 / assignmentCount, 1, MidpointRounding.AwayFromZero);

                    sort_sql = "UPDATE " + assignments_posfix + " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date + " , AssignmentPoints = " + assignment_score + " , AssignmentWeight = " + category_assignment_weight + " , SortOrder = " + assignment_sort + " , SubjectAreaID = " + in_subject_area_id + " , StandardID = " + in_standard_id + " , BenchmarkGroupID = " + in_benchmark_group_id + " , BenchmarkID = " + in_benchmark_id + " , InstanceID = " + in_instance_id + " , BenchmarkAssignmentWeight = " + in_benchmark_weight + " , AssignmentDescription = '" + assignment_Desc + "' WHERE AssignmentID = " + assignment_id + ";";
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sort_sql, myConnection);

                    //None of the settings changed, but the category total points may have been changed...
                    UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, category_id);
                }

                if (assignmentWeights == 2)
                {
                    //Points used for weighting - Remove original points from category total, and auto-run all assignment weights that aren't this assignment.
                    //For this assignment you need to fix the category points and then run the update using the category total plus assignment total.

                    //The row we are replacing but need the value older than the current one.
                    double original_assignment_points = Convert.ToDouble(dt.Select("AssignmentID = " + assignment_id)[0]["AssignmentPoints"]);

                    // The old points are swapped for the new ones in the running total. For
                    // example, a total of 50 where this assignment changes from 10 to 20 points
                    // gives 60, and its weight becomes 20 / 60 * 100 = 33.3.
                    tempCategoryPoints = tempCategoryPoints - original_assignment_points + assignment_score;
                    double category_assignment_weight = 0;

                    if (tempCategoryPoints > 0)
                        category_assignment_weight = System.Math.Round((assignment_score / tempCategoryPoints) * 100, 1, MidpointRounding.AwayFromZero);

                    // This UPDATE uses its own variable so that sort_sql still holds the SELECT,
                    // which is rerun below.
                    string update_sql = "UPDATE " + assignments_posfix + " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date + " , AssignmentPoints = " + assignment_score + " , AssignmentWeight = " + category_assignment_weight + " , SortOrder = " + assignment_sort + " , SubjectAreaID = " + in_subject_area_id + " , StandardID = " + in_standard_id + " , BenchmarkGroupID = " + in_benchmark_group_id + " , BenchmarkID = " + in_benchmark_id + " , InstanceID = " + in_instance_id + " , BenchmarkAssignmentWeight = " + in_benchmark_weight + " , AssignmentDescription = '" + assignment_Desc + "' WHERE AssignmentID = " + assignment_id + ";";
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(update_sql, myConnection);

                    // The stored CategoryPoints is refreshed from the rows before the others are
                    // reweighted. The loop, however, divides by the locally adjusted
                    // tempCategoryPoints.
                    UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, category_id);

                    //Now re-auto-calculate all the other assignment values for the category.
                    DataTable assignmentData = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sort_sql, myConnection);
                    for (int x = 0; x < assignmentData.Rows.Count; x++)
                    {
                        int tempAssignmentID = Convert.ToInt32(assignmentData.Rows[x]["AssignmentID"]);
                        double tempAssignmentPoints = Convert.ToDouble(assignmentData.Rows[x]["AssignmentPoints"]);

                        double tempPercent = 0;
                        if (tempCategoryPoints > 0)
                            tempPercent = System.Math.Round((tempAssignmentPoints / tempCategoryPoints) * 100, 1, MidpointRounding.AwayFromZero);

                        updateQuery += "UPDATE " + assignments_posfix + " SET AssignmentWeight = " + tempPercent + " WHERE AssignmentID = " + tempAssignmentID + ";";
                    }

                    //If our query is not an empty string, run our update query.
                    if (updateQuery != "")
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(updateQuery, myConnection);
                }

                if (assignmentWeights == 3)
                {
                    //Weigh each assignment manually
                    sort_sql = "UPDATE " + assignments_posfix + " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date + " , AssignmentPoints = " + assignment_score + " , AssignmentWeight = " + assignment_weight + " , SortOrder = " + assignment_sort + " , SubjectAreaID = " + in_subject_area_id + " , StandardID = " + in_standard_id + " , BenchmarkGroupID = " + in_benchmark_group_id + " , BenchmarkID = " + in_benchmark_id + " , InstanceID = " + in_instance_id + " , BenchmarkAssignmentWeight = " + in_benchmark_weight + " , AssignmentDescription = '" + assignment_Desc + "' WHERE AssignmentID = " + assignment_id + ";";
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sort_sql, myConnection);

                    UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, category_id);
                }
            }
            else //Option 2 - This is a new assignment, insert it into the database and run normal category settings related to insertion.
            {

                // The id stays 0 unless one of the three insert branches runs.
                int newAssignmentID = 0;

                //Insert a new assignment.
                assignmentCount = assignmentCount + 1;

                if (assignmentWeights == 1)
                {
                    //Equally weighted assignments, auto-calculate the weight for all assignments in the selected category.
                    double assignment_category_assignment_weight = 0;

                    // The count already includes the new row, so it is at least 1 and the guard
                    // always passes here. For example, 2 existing assignments plus the new one
                    // give 100 / 3 = 33.3.
                    if (assignmentCount > 0)
                        assignment_category_assignment_weight = System.Math.Round(100 / assignmentCount, 1, MidpointRounding.AwayFromZero);

                    newAssignmentID = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " + assignments_posfix + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight , AssignmentDescription , GoogleCourseWorkID) VALUES (" + category_id + ", '" + assignment_name + "' , " + assignment_date + ", " + assignment_score + ", " + assignment_category_assignment_weight + ", " + assignment_sort + ", " + in_subject_area_id + ", " + in_standard_id + ", " + in_benchmark_group_id + ", " + in_benchmark_id + ", " + in_instance_id + ", " + in_benchmark_weight + ", '" + assignment_Desc + "' , '" + google_assignment_id + "');", myConnection);

                    //Effect of new assignment on assignment weights, no need for new update query in db function because we are writing new percentage anyways.
                    updateQuery = "UPDATE " + assignments_posfix + " SET AssignmentWeight = " + assignment_category_assignment_weight + " WHERE CategoryID = " + category_id + ";";
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(updateQuery, myConnection);
                }

                if (assignmentWeights == 2)
                {
                    //Points used for weighting - Insert the assignment, then recalculate the category points, then recalculate all assignment weights for the category.
                    double assignment_category_assignment_weight = 0;

                    // The new assignment's weight is its share of the old total plus its own
                    // points. For example, an old total of 40 with a new 10-point assignment gives
                    // 10 / 50 * 100 = 20.
                    if ((tempCategoryPoints + assignment_score) > 0)
                        assignment_category_assignment_weight = System.Math.Round((assignment_score / (tempCategoryPoints + assignment_score)) * 100, 1, MidpointRounding.AwayFromZero);

                    //Insert the assignment
                    newAssignmentID = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " + assignments_posfix + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight , AssignmentDescription , GoogleCourseWorkID) VALUES (" + category_id + ", '" + assignment_name + "' , " + assignment_date + ", " + assignment_score + ", " + assignment_category_assignment_weight + ", " + assignment_sort + ", " + in_subject_area_id + ", " + in_standard_id + ", " + in_benchmark_group_id + ", " + in_benchmark_id + ", " + in_instance_id + ", " + in_benchmark_weight + ", '" + assignment_Desc + "' , '" + google_assignment_id + "');", myConnection);

                    // The category is reread after the insert so that the new row is part of both
                    // the sum and the loop. Here the total comes from summing the rows rather than
                    // from the stored CategoryPoints. Because of the LEFT JOIN, an existing
                    // category always returns at least one row.
                    DataTable assignments_dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sort_sql, myConnection);
                    if (assignments_dt.Rows.Count > 0)
                    {
                        double categoryPoints = Convert.ToDouble(assignments_dt.Compute("SUM(AssignmentPoints)", "CategoryId = " + category_id));

                        for (int x = 0; x < assignments_dt.Rows.Count; x++)
                        {
                            int tempAssignmentID = Convert.ToInt32(assignments_dt.Rows[x]["AssignmentID"]);
                            double tempAssignmentPoints = Convert.ToDouble(assignments_dt.Rows[x]["AssignmentPoints"]);

                            double tempPercent = 0;
                            if (categoryPoints > 0)
                                tempPercent = System.Math.Round((tempAssignmentPoints / categoryPoints) * 100, 1, MidpointRounding.AwayFromZero);

                            updateQuery += "UPDATE " + assignments_posfix + " SET AssignmentWeight = " + tempPercent + " WHERE AssignmentID = " + tempAssignmentID + ";";
                        }

                        //Run our update query.
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(updateQuery, myConnection);
                    }
                }

                if (assignmentWeights == 3)
                {
                    //Weigh each assignment manually - Insert assignment, ignore the rest.
                    newAssignmentID = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " + assignments_posfix + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight , AssignmentDescription , GoogleCourseWorkID) VALUES (" + category_id + ", '" + assignment_name + "' , " + assignment_date + ", " + assignment_score + ", " + assignment_weight + ", " + assignment_sort + ", " + in_subject_area_id + ", " + in_standard_id + ", " + in_benchmark_group_id + ", " + in_benchmark_id + ", " + in_instance_id + ", " + in_benchmark_weight + ", '" + assignment_Desc + "' , '" + google_assignment_id + "');", myConnection);
                }


                //All options should hit this code lines below for new assignment insertion.
                assignment_id = newAssignmentID;
                // The caller receives the new identity as a string, or "0" when no insert branch
                // ran.
                out_assignment_id = newAssignmentID.ToString();

                //Make sure the category is NOT set as a single assignment category.
                //Set category date to NULL 
                updateQuery = "UPDATE " + categories_postfix + " SET IsSingleAssignmentCategory = 0, CategoryDate = NULL WHERE CategoryID = " + category_id + ";";
                // This runs after every insert, whichever mode the category uses.
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(updateQuery, myConnection);

            }

        }

        /// <summary>
        /// Each settings handler builds a new connection from the application connection string,
        /// saves the text box value under its own preference key, and shows a confirmation label.
        /// </summary>
        protected void txt_admin_email_text_changed(Object sender, EventArgs e)
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            GalmeNia.Common_thread_safe.SaveKeyValueToPreference(0, -1, "GoogleClassroom_AdminEmail", txt_admin_email.Text, myConnection);
            lbl_save_successful.Visible = true;
        }

        protected void txt_service_account_email_TextChanged(object sender, EventArgs e)
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            GalmeNia.Common_thread_safe.SaveKeyValueToPreference(0, -1, "GoogleClassroom_ServiceEmail", txt_service_account_email.Text, myConnection);
            lbl_service_save_successful.Visible = true;
        }

        protected void txt_given_password_TextChanged(object sender, EventArgs e)
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            GalmeNia.Common_thread_safe.SaveKeyValueToPreference(0, -1, "GoogleClassroom_ServicePassword", txt_given_password.Text, myConnection);
            lbl_save_passwrod.Visible = true;
        }

        /// <summary>
        /// Finds the building whose name matches the checkbox text and stores its checked state
        /// under "GoogleClassroom_" plus the building number, the same key that
        /// LoadBuildingsIncluded reads back. If no building name matches, nothing is saved and no
        /// labels change.
        /// </summary>
        protected void cb_buildings_CheckedChanged(object sender, EventArgs e)
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The session must hold currentSQLYear, or ToString on the missing value throws.
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            System.Data.DataTable buildingList = LoadBuildingsIncluded(myConnection, yearXXYY);

            CheckBox checkbox = (CheckBox)sender;
            string bldgName = checkbox.Text;
            bool isChecked = Convert.ToBoolean(checkbox.Checked);
            //SQL Escape String
            bldgName = GalmeNia.Common_thread_safe.StringCleaner(bldgName);

            // The cleaned name is placed inside a quoted DataTable filter expression.
            // LoadBuildingsIncluded strips apostrophes from the names it stores, so the stored
            // names never break this quoting.
            System.Data.DataRow[] foundBuildings = buildingList.Select("BuildingName = '" + bldgName + "'");
            if (foundBuildings.Length > 0)
            {
                int bldgNum = Convert.ToInt16(foundBuildings[0]["DbBuildingNumber"]);
                string sessionVariableName = "GoogleClassroom_" + bldgNum;
                GalmeNia.Common_thread_safe.SaveKeyValueToPreference(0, -1, sessionVariableName, isChecked.ToString(), myConnection);

                //Let's see if we need to show the term dates message.
                if (isChecked == true)
                {
                    // Only a newly checked building has its term dates validated. Unchecking
                    // simply hides the warning.
                    LoadTermDates(bldgNum, myConnection, bldgName, yearXXYY);
                    //make the import button clickable if this building was checked.
                    btn_auto_import.Enabled = true;

                    // update the building list BEFORE checking to see if there are any GoogleCourses in the database that have been matched.
                    buildingList = LoadBuildingsIncluded(myConnection, yearXXYY);

                }
                else
                {
                    
                    lbl_term_dates.Visible = false;

                }

                // The label is shown when no checked building has any course section linked to a
                // Google course id.
                if (CheckIfGoogleCoursesConnected(myConnection, yearXXYY, buildingList) == false)
                {
                    lbl_no_courses.Visible = true;
                }
                else
                    lbl_no_courses.Visible = false;

            }
        }

        /// <summary>
        /// Reads each term's start and end dates for the building, formatted as month/day/year and
        /// grouped by TermCode. A NULL date formats to NULL, and DBNull.ToString() gives "", so a
        /// missing date is caught by the empty check. The first incomplete term makes the warning
        /// label visible and ends the scan. This method never hides the label; the caller does
        /// that.
        /// </summary>
        protected void LoadTermDates(int buildingNum, MySqlConnection myConnection, string buildingName, string yearXXYY)
        {
            string term_dates_table, day_names_table;
            System.Data.DataTable dt_term_dates;
            term_dates_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, buildingNum);
            day_names_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            dt_term_dates = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT stt.TermCode, Date_Format(stt.StartDate, '%c/%e/%Y') AS StartDate, dn1.DayNumber AS StartDayNum,  Date_Format(stt.EndDate, '%c/%e/%Y') AS EndDate, dn2.DayNumber AS EndDayNum  FROM " + term_dates_table + " stt  LEFT JOIN " + day_names_table + " dn1  ON stt.StartDate = dn1.DayDate  LEFT JOIN " + day_names_table + " dn2  ON stt.EndDate = dn2.DayDate  GROUP BY TermCode ORDER BY TermCode", myConnection);

            for (int x = 0; x < dt_term_dates.Rows.Count; x++)
            {
                string finalQuarterStartDate = dt_term_dates.Rows[x]["StartDate"].ToString();
                string finalQuarterEndDate = dt_term_dates.Rows[x]["EndDate"].ToString();

                if (finalQuarterStartDate == "" || finalQuarterEndDate == "")
                {
                    lbl_term_dates.Visible = true;
                    lbl_term_dates.Text = "Make sure that your term dates for " + buildingName + " are filled out correctly before running the Google Classroom Sync";
                    return;
                }
            }
        }

        /// <summary>
        /// Inserts a "Google Classroom" category for the teacher, course, section and grade term
        /// and returns its new identity. The category uses AssignmentWeights = 2, so
        /// AddOrUpdateGradeBookAssignment weights its assignments by points. Points and weight
        /// start at 0, the category date is today, and the color is white. The two bools
        /// concatenate as True and False, which MySQL reads as boolean literals.
        /// </summary>
        protected int createGoogleCategory(int buildingNum, MySqlConnection myConnection, int teacher_number, int course_number, int section_id, int grade_term_code, string yearXXYY)
        {
            string gradeBookCategoriesTable;

            gradeBookCategoriesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, buildingNum);
            string category_name = "Google Classroom";
            int category_points = 0;
            int category_weight = 0;
            int assignment_weights = 2;
            bool single_assignmnet = false;
            int sort_order = 0;
            bool extra_credit = false;
            int grade_calculation_option = 0;
            int low_scores_to_drop = 0;
            int recent_scores = 0;
            int decaying_average = 0;
            string category_description = "Assignments Imported From Google Classroom.";
            string category_date = DateTime.Today.ToString();
            category_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(category_date);
            category_date = "'" + category_date + "'";
            string category_color = "'" + "#FFFFFF" + "'";
            int category_id;

            category_id = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " + gradeBookCategoriesTable + " (TeacherNumber , CourseNumber , SectionID , GradeTermCode , CategoryName , CategoryDate , CategoryPoints , CategoryWeight , AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , IsSingleAssignmentCategory , IsExtraCredit , SortOrder , CategoryDescription , CategoryColor) VALUES (" + teacher_number + ", " + course_number + ", " + section_id + ", " + grade_term_code + ", '" + category_name + "', " + category_date + ", " + category_points + ", " + category_weight + ", " + assignment_weights + ", " + grade_calculation_option + ", " + low_scores_to_drop + ", " + recent_scores + ", " + decaying_average + ", " + single_assignmnet + ", " + extra_credit + ", " + sort_order + ", '" + category_description + "', " + category_color + ");", myConnection);
            return category_id;
        }

        /// <summary>
        /// Runs only when some course section in the building is linked to the Google course id.
        /// For each coursework item with an ID and Points column that matches a stored assignment
        /// by GoogleCourseWorkID, a differing point value is written to the assignment and the
        /// assignment's category total is re-summed.
        /// </summary>
        protected void updateZENRETIXAssignmentMaxPoints(ClassroomService service, long courseID, string yearXXYY, MySqlConnection myConnection, int buildingNum)
        {
            string sqlCoursworkTable;
            string gradebookCategoriesTable;
            string gradebookAssignmentsTable;

            sqlCoursworkTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, buildingNum);
            string sql = "SELECT CourseNum, SectionID FROM " + sqlCoursworkTable + " WHERE GoogleCourseID = " + courseID + ";";
            System.Data.DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
            if (dt.Rows.Count > 0)
            {
                gradebookAssignmentsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, buildingNum);
                gradebookCategoriesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, buildingNum);

                System.Data.DataTable googleAssignmentData = getGoogleAssignmentsInCourse(service, courseID, myConnection);
                for (int x = 0; x < googleAssignmentData.Rows.Count; x++)
                {
                    string tempAssignmentID = MySqlHelper.EscapeString(googleAssignmentData.Rows[x]["ID"].ToString());
                    sql = "SELECT AssignmentPoints, CategoryID, AssignmentID FROM " + gradebookAssignmentsTable + " WHERE GoogleCourseWorkID = '" + tempAssignmentID + "';";
                    System.Data.DataTable telmeLioRow = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
                    if (telmeLioRow.Rows.Count != 0)
                    {
                        // Both point values are converted to 16-bit integers, so any value outside
                        // -32768 to 32767 throws OverflowException. Only the first matching
                        // assignment row is compared.
                        int googleCourseWorkPoints = Convert.ToInt16(googleAssignmentData.Rows[x]["Points"]);
                        int assignmentPoints = Convert.ToInt16(telmeLioRow.Rows[0]["AssignmentPoints"]);
                        int currentCategoryID = Convert.ToInt16(telmeLioRow.Rows[0]["CategoryID"]);
                        int currentAssignmentID = Convert.ToInt16(telmeLioRow.Rows[0]["AssignmentID"]);

                        if (googleCourseWorkPoints != assignmentPoints)
                        {
                            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + gradebookAssignmentsTable + " SET AssignmentPoints = " + googleCourseWorkPoints + " WHERE GoogleCourseWorkID = '" + tempAssignmentID + "' AND CategoryID = " + currentCategoryID + " AND AssignmentID = " + currentAssignmentID + ";", myConnection);
                            UpdateCategoryPoints(yearXXYY, myConnection, buildingNum, currentCategoryID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The checkbox's control id forms the preference key. For example, cb_export is saved as
        /// "GoogleClassroom_cb_export", which is the key LoadSyncInclusion reads.
        /// </summary>
        protected void cb_export_import_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = (CheckBox)sender;
            string ID = checkbox.ID;
            bool isChecked = checkbox.Checked;
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            string sessionVariableName = "GoogleClassroom_" + ID;
            GalmeNia.Common_thread_safe.SaveKeyValueToPreference(0, -1, sessionVariableName, isChecked.ToString(), myConnection);

            if (ID == "cb_export")
            {
                string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
                System.Data.DataTable buildingList = LoadBuildingsIncluded(myConnection, yearXXYY);
                bool coursesConnected = CheckIfGoogleCoursesConnected(myConnection, yearXXYY, buildingList);

                // For the export box, the no-courses label is shown only when export is unchecked
                // and no checked building has linked courses.
                if (isChecked == false && coursesConnected == false)
                    lbl_no_courses.Visible = true;
                else
                    lbl_no_courses.Visible = false;

            }
        }

        /// <summary>
        /// Builds a table of the district's buildings with their number, name and saved Checked
        /// state. A missing or unparsable preference defaults to checked. If GetBuildings returns
        /// no rows, the table comes back with its columns but no rows.
        /// </summary>
        protected System.Data.DataTable LoadBuildingsIncluded(MySqlConnection myConnection, string yearXXYY)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("Checked", typeof(bool));
            dt.Columns.Add("DbBuildingNumber", typeof(string));
            dt.Columns.Add("BuildingName", typeof(string));

            if (Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows.Count > 0)
            {
                short totalBuildings = 0;
                bool districtBuildingFound = false;
                var buildingData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

                // Now get the building info
                buildingData = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out totalBuildings, myConnection);

                for (short x = 0; x < totalBuildings; x++)
                {
                    int bldgNum = Convert.ToInt16(buildingData[x].lic_Number);
                    // An entry with number 0 gets no row and only sets districtBuildingFound.
                    // After that entry, the row index lags the loop index by one, which is why
                    // Rows[x - 1] is used. For example, with entries 5, 0 and 7, x = 2 adds the
                    // building numbered 7 as row 1, and that row is written through x - 1.
                    if (bldgNum != 0)
                    {
                        string bldgName = buildingData[x].lic_Name.ToString();
                        System.Data.DataRow newRow = dt.NewRow();

                        newRow["DbBuildingNumber"] = bldgNum;
                        // Apostrophes are removed so that the name can later sit inside the quoted
                        // filter in cb_buildings_CheckedChanged.
                        if (bldgName.Contains("'"))
                        {
                            bldgName = bldgName.Replace("'", "");
                        }
                        newRow["BuildingName"] = bldgName;

                        dt.Rows.Add(newRow);

                        bool isChecked;
                        string sessionVariableName = "GoogleClassroom_" + bldgNum.ToString();
                        if (bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, sessionVariableName, "", myConnection), out isChecked) == false)
                            isChecked = true;

                        if (districtBuildingFound == true)
                        {
                            dt.Rows[x - 1]["Checked"] = isChecked;
                        }
                        else
                        {
                            dt.Rows[x]["Checked"] = isChecked;
                        }
                    }
                    else
                        districtBuildingFound = true;
                }
            }
            return dt;
        }

        /// <summary>
        /// Builds the Export and Import rows. Each row is added only when its preference has a
        /// saved non-empty value. The Export row's Checked is set to false whatever value is
        /// stored. The Import row puts the saved "True" or "False" string into the bool column.
        /// </summary>
        protected System.Data.DataTable LoadSyncInclusion(MySqlConnection myConnection)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("Sync", typeof(string));
            dt.Columns.Add("Checked", typeof(bool));

            // Next, add as the second column of this table an Boolean column whether we should export data
            string exportSet = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_cb_export", "", myConnection);
            if (exportSet != "")
            {
                System.Data.DataRow newRow = dt.NewRow();
                newRow["Sync"] = "Export";
                newRow["Checked"] = false;
                dt.Rows.Add(newRow);
            }
            // Next, add as the second column of this table an Boolean column whether we should import data
            string importSet = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_cb_import", "", myConnection);
            if (importSet != "")
            {
                System.Data.DataRow newRow = dt.NewRow();
                newRow["Sync"] = "Import";
                newRow["Checked"] = importSet;
                dt.Rows.Add(newRow);
            }
            // AcceptChanges marks the new rows as unchanged, so the table is not treated as
            // holding pending additions.
            dt.AcceptChanges();

            return dt;
        }

        /// <summary>
        /// Returns true at the first checked building that has any course section with a non-null
        /// GoogleCourseID, and returns false when no checked building has one. A Checked value that
        /// is DBNull or not a bool string fails TryParse and counts as unchecked.
        /// </summary>
        protected bool CheckIfGoogleCoursesConnected(MySqlConnection myConnection, string yearXXYY, System.Data.DataTable dt_buildings)
        {

            bool result = false;

            for (int x = 0; x < dt_buildings.Rows.Count; x++)
            {
                bool isChecked;
                if (bool.TryParse(dt_buildings.Rows[x]["Checked"].ToString(), out isChecked) == false)
                    isChecked = false;
                if (isChecked == true)
                {
                    int bldgNum = Convert.ToInt16(dt_buildings.Rows[x]["DbBuildingNumber"]);
                    string postfix = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
                    var sql = "SELECT GoogleCourseID FROM " + postfix + " WHERE GoogleCourseID is not null;";
                    if (SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection).Rows.Count > 0)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Saves one student's score for one assignment by deleting, updating or inserting a row in
        /// the building's scores table. It returns false when the score text is not numeric after
        /// the code letters are mapped, or when the statement it runs reports no affected rows. It
        /// returns true when nothing needed to change.
        /// </summary>
        protected bool LowLvl_DoSaveScore(string yearXXYY, MySqlConnection myConnection, int bldgNum, long StuRefNum, string assignScoreTextBox, int course_number, int course_section_id, int grade_term_code, string theScore)
        {
            string gradeBookScoresTable;
            string updateSQLText = "", insertSQLText = "", deleteSQLText = "", sqlText = "";
            string score = "";
            int scoreID, categoryID, assignmentID;

            int init_length = "score_".Length;
            int xindex = assignScoreTextBox.IndexOf("score_");
            int xlength = "score_".Length;
            // Everything before "score_" is dropped and the prefix is put back. The category id is
            // read between the prefix and the first "X", and the assignment id between that "X"
            // and the first "Y". For example, "grid_score_12X34Y5" gives category 12 and
            // assignment 34. A missing "X" or "Y" makes Substring or Convert.ToInt32 throw.
            assignScoreTextBox = assignScoreTextBox.Substring(xindex + xlength, assignScoreTextBox.Length - (xindex + xlength));
            assignScoreTextBox = "score_" + assignScoreTextBox;

            if (assignScoreTextBox.Contains("score_"))
            {
                int startCategoryID = "score_".Length;
                int indexXdelim = assignScoreTextBox.IndexOf("X");
                int startAssignmentID = indexXdelim + 1;
                int finalLength_1 = indexXdelim - startCategoryID;
                categoryID = Convert.ToInt32(assignScoreTextBox.Substring(startCategoryID, finalLength_1));

                int endCategoryID = startAssignmentID;
                int finalLength_2 = assignScoreTextBox.IndexOf("Y") - endCategoryID;
                assignmentID = Convert.ToInt32(assignScoreTextBox.Substring(endCategoryID, finalLength_2));

                string tempScore = "";

                gradeBookScoresTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Scores", yearXXYY, bldgNum);
                {
               
                    // Get the ScoresID of the value if it exists, AND Get the Score itself
                    System.Data.DataRow[] foundRows = GetAssignmentScoreInfo(yearXXYY, myConnection, bldgNum, course_number, course_section_id, grade_term_code, StuRefNum, categoryID, assignmentID).Select("StuRefNum = " + StuRefNum + " AND CategoryID = " + categoryID + " AND AssignmentID = " + assignmentID);
                    // A ScoresID of 0 means no score row exists yet for this student, category and
                    // assignment.
                    if (foundRows.Length != 0)
                    {
                        scoreID = Convert.ToInt32(foundRows[0]["ScoresID"]);
                        tempScore = foundRows[0]["Score"].ToString();
                    }
                    else
                        scoreID = 0;
                    score = theScore.ToString();
                    score = score.Trim();
                    score = score.ToUpper();
                    // The score text is trimmed and upper-cased, so the letter codes match in any
                    // case. Each recognised code is replaced by its score constant, and any other
                    // text passes through unchanged.
                    switch (score)
                    {
                        case "X":
                            score = ExemptScore;
                            break;
                        case "LX":
                            score = LateExemptScore;
                            break;
                        case "LI":
                            score = LateIncludedScore;
                            break;
                        case "M":
                            score = MissingExemptScore;
                            break;
                        case "MI":
                            score = MissingIncludedScore;
                            break;
                        case "HI":
                            score = HandedIn_ExemptScore;
                            break;
                        case "P":
                            score = PendingScore;
                            break;
                        case "I":
                            score = IncompleteScore;
                            break;
                    }

                    // Only numeric scores may be written into the query
                    double parsedScore;
                    // Empty text is allowed because it means the score should be deleted. Any
                    // other value, including a mapped constant, must parse as an invariant-culture
                    // number, or the method returns false without writing anything.
                    if (score != "" && !double.TryParse(score, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedScore))
                        return false;

                    // With an existing row, a changed non-empty score produces an UPDATE and empty
                    // text produces a DELETE. With no existing row, a non-empty score produces an
                    // INSERT. An unchanged score, or empty text with no row, produces no SQL. The
                    // comparison is on strings, so "90" against a stored "90.0" counts as a
                    // change.
                    if (scoreID != 0)
                    {
                        if (score != "")
                        {
                            if (score != tempScore)
                            {
                                updateSQLText = updateSQLText + "UPDATE " + gradeBookScoresTable + " SET Score = " + score + " WHERE ScoresID = " + scoreID + ";";
                            }
                        }
                        else
                        {
                            deleteSQLText = deleteSQLText + "DELETE FROM " + gradeBookScoresTable + " WHERE ScoresID = " + scoreID + ";";
                        }
                    }
                    else if (score != "")
                    {
                        insertSQLText = insertSQLText + "INSERT INTO " + gradeBookScoresTable + " (StuRefNum, CategoryID, AssignmentID, Score) VALUES(" + StuRefNum + ", " + categoryID + ", " + assignmentID + ", " + score + ");";
                    }
                }
            }
            // This is executed even there is not a good line ( meaning it is just a '' ) because this function returns whether or not it was successful
            sqlText = deleteSQLText + updateSQLText + insertSQLText;
            int rowsEffected = 0;
            if (sqlText != "")
                rowsEffected = SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlText, myConnection);
            else
                return true;
            // Success here depends on the count returned by RunNonQueryTransaction being greater
            // than zero.
            if (rowsEffected > 0)
                return true;
            else
                return false;
        }
    }

}
