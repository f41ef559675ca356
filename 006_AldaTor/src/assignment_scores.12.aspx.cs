/*
 * Maintains gradebook assignments and their weights, and pulls course work, grades and max points
 * from Google Classroom and an OpenLMS web service into the gradebook tables.
 * AddOrUpdateGradeBookAssignment and updateCategoryAssignmentWeights set each assignment's
 * AssignmentWeight from its category's weight type. They lean on GetCategoryAssignmentCount and
 * UpdateCategoryPoints, which keep a category's CategoryPoints equal to the sum of its
 * assignments' points. The Google sync methods match remote course work to local rows by
 * GoogleCourseWorkID, and students by email, and queue SQL only for differences. The OpenLMS
 * button handler fetches grade items and assignments through RunWantedMoodleAPICall and passes
 * them to import methods. sWriteToErrorLogFile records sync mismatches in a text log for each
 * database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Net;
using MySql.Data.MySqlClient;
using GalmeNia;
using TelmeLio;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Services;
using Google.Apis.Classroom.v1.Data;
using AldaTor;
using System.IO;
using System.Configuration;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Util.Store;
using Newtonsoft.Json.Linq;
using System.Web.Hosting;
using System.Web.Script.Serialization;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;

public partial class Scores_assignment_scores : System.Web.UI.Page
{
    /// <summary>
    /// Updates the assignment when in_assignment_id is above zero and inserts it otherwise,
    /// recomputing weights by the category's AssignmentWeights type. The out parameter gets the
    /// input id on update and the new identity on insert. Table names are resolved through
    /// SqlTableDefinitions on every call, so the page context that resolves them must be set before
    /// this runs.
    /// </summary>
    protected void AddOrUpdateGradeBookAssignment(string yearXXYY, string in_assignment_weight, string in_assignment_date, string in_assignment_max_score, 
        string in_assignment_sort, string in_assignment_name, string in_category_id, string in_assignment_id,  string gAssignmentID, string in_assignment_Description, out string out_assignment_id)
    {
        // These benchmark values are the literal text NULL rather than C# nulls, so string
        // concatenation writes them into every UPDATE and INSERT below as SQL NULL columns.
        string in_benchmark_subject_area_id = "NULL";
        string in_benchmark_standard_id = "NULL";
        string in_benchmark_group_id = "NULL";
        string in_benchmarkID = "NULL";
        string in_InstanceID = "NULL";
        string in_benchmark_assignment_weight = "NULL";
        // Convert.ToInt32 throws FormatException on non-numeric text, so callers must pass numeric
        // ids. Zero or a negative assignment id selects the insert branch.
        int category_id = System.Convert.ToInt32(in_category_id); ;
        int assignment_id = System.Convert.ToInt32(in_assignment_id);
        out_assignment_id = in_assignment_id;

        string gradebookAssignments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gradebookCategories_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

        // The name is trimmed, passed through StringCleaner, then escaped, because it is embedded
        // inside single quotes in the SQL text below. The description on the next lines follows
        // the same steps.
        string assignment_name = in_assignment_name.Trim();
        assignment_name = MySqlHelper.EscapeString(Common_thread_safe.StringCleaner(assignment_name));
        string assignmentDescription = in_assignment_Description.Trim();
        assignmentDescription = MySqlHelper.EscapeString(Common_thread_safe.StringCleaner(assignmentDescription));
        // A null course work id becomes an empty string, which inserts store in
        // GoogleCourseWorkID. The Google sync methods skip rows whose GoogleCourseWorkID is empty.
        gAssignmentID = MySqlHelper.EscapeString(gAssignmentID ?? "");
        string assignment_date = in_assignment_date.Trim();
        // An empty date becomes an unquoted SQL NULL. Any other date is reformatted for MySQL and
        // wrapped in quotes, so either form can be dropped straight into SET or VALUES without
        // further quoting.
        if (assignment_date != "")
        {
            assignment_date = Common_thread_safe.ReformatDateForMySQL(assignment_date);
            assignment_date = "'" + MySqlHelper.EscapeString(assignment_date ?? "") + "'";
        }
        else
            assignment_date = "NULL";

        // These conversions throw on blank or non-numeric text. in_assignment_weight is only
        // written in the manual-weight branch (type 3); types 1 and 2 compute their own weight.
        double assignment_max_score = Convert.ToDouble(in_assignment_max_score);
        int assignment_sort = Convert.ToInt32(in_assignment_sort);
        double assignment_weight = Convert.ToDouble(in_assignment_weight);
        
        //Select the category points and weight type from the DB



        string query_str = "SELECT a.AssignmentID , a.AssignmentName , a.AssignmentPoints , a.AssignmentWeight , c.CategoryPoints , c.AssignmentWeights , c.CategoryID FROM " + gradebookCategories_tablename + " c LEFT JOIN " + gradebookAssignments_tablename + " a ON c.CategoryID = a.CategoryID WHERE c.CategoryID = " + category_id + ";";

        // With the LEFT JOIN, a category that has no assignments still returns one row, with null
        // assignment columns, so Rows[0] can supply the category values. An unknown CategoryID
        // returns no rows, and Rows[0] then throws. The category columns repeat on every row.
        DataTable dt_category_info = DataAccess.RunSqlQuerywithDataTable(query_str);

        //weight types
        // 1 - every assignment is weighted equally
        // 2 - every point is weighted equally
        // 3 - assignments are manually weighted
        int assignment_weight_type = Convert.ToInt32(dt_category_info.Rows[0]["AssignmentWeights"]);
        // This stored total is the one UpdateCategoryPoints maintains. The by-points branches
        // adjust a local copy of it instead of reading it back after writing.
        double category_assignment_total_points = Convert.ToDouble(dt_category_info.Rows[0]["CategoryPoints"]);

        //get the assignment count for the category
        double category_assignment_count = GetCategoryAssignmentCount(category_id);

        //update
        string query_str2 = "";
        // GetCategoryAssignmentCount is read before any write, so on update it includes this
        // assignment, and on insert it is bumped by one below to include the new row.
        if (assignment_id > 0)
        {   //Equally
            if (assignment_weight_type == 1)
            {
                double new_assignment_weight = 0;
                if (category_assignment_count > 0)
                {
                    // Example: 3 assignments gives 100/3 = 33.333, which rounds to 33.3.
                    // AwayFromZero only changes results at an exact midpoint such as 12.25, which
                    // becomes 12.3. On update only this row's weight is written; the other rows
                    // keep theirs.
                    new_assignment_weight = Math.Round(100.0 / category_assignment_count, 1, MidpointRounding.AwayFromZero);
                }

                DataAccess.RunNonQueryTransaction("UPDATE " + gradebookAssignments_tablename
                    + " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date + " , "
                    + "AssignmentPoints = " + assignment_max_score + " , AssignmentWeight = " + new_assignment_weight + " , SortOrder = " + assignment_sort + " , "
                    + "SubjectAreaID = " + in_benchmark_subject_area_id + " , StandardID = " + in_benchmark_standard_id + " , BenchmarkGroupID = " + in_benchmark_group_id + " , "
                    + "BenchmarkID = " + in_benchmarkID + " , InstanceID = " + in_InstanceID + " , BenchmarkAssignmentWeight = " + in_benchmark_assignment_weight + " , "
                    + "AssignmentDescription = '" + assignmentDescription + "' "
                    + "WHERE AssignmentID = " + assignment_id + ";");


                // Called after the UPDATE so the re-summed CategoryPoints includes this
                // assignment's new max score.
                UpdateCategoryPoints(category_id);
            }

            //By Points
            if (assignment_weight_type == 2)
            {
                //figure out how many points the assignment originally had
                DataRow[] foundRows = dt_category_info.Select("AssignmentID = " + assignment_id);
                // dt_category_info was read before the UPDATE, so this still holds the old points.
                // It throws if the id is not an assignment of this category.
                double original_assignment_points = Convert.ToDouble(foundRows[0]["AssignmentPoints"]);
                // Example: category total 50, old points 10 and new points 20 give 50 - 10 + 20 =
                // 60.
                category_assignment_total_points = category_assignment_total_points - original_assignment_points + assignment_max_score;

                double new_assignment_weight = 0;
                if (category_assignment_total_points > 0)
                {
                    // Continuing the example: 20 / 60 * 100 = 33.33, stored as 33.3. A total of
                    // zero leaves the weight at 0 instead of dividing by zero.
                    new_assignment_weight = Math.Round((assignment_max_score / category_assignment_total_points) * 100.0, 1, MidpointRounding.AwayFromZero);
                }

                DataAccess.RunNonQueryTransaction("UPDATE " + gradebookAssignments_tablename
                    + " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date + " , "
                    + "AssignmentPoints = " + assignment_max_score + " , AssignmentWeight = " + new_assignment_weight + " , SortOrder = " + assignment_sort + " , "
                    + "SubjectAreaID = " + in_benchmark_subject_area_id + " , StandardID = " + in_benchmark_standard_id + " , BenchmarkGroupID = " + in_benchmark_group_id + " , "
                    + "BenchmarkID = " + in_benchmarkID + " , InstanceID = " + in_InstanceID + " , BenchmarkAssignmentWeight = " + in_benchmark_assignment_weight + " , "
                    + "AssignmentDescription = '" + assignmentDescription + "' "
                    + "WHERE AssignmentID = " + assignment_id + ";");


                // Re-sums CategoryPoints from the table. It should match the local total computed
                // above, because that total was derived from the same rows.
                UpdateCategoryPoints(category_id);

                //now update all the other assignment's weights too
                DataTable all_asssignments_dt = DataAccess.RunSqlQuerywithDataTable(query_str);
                // query_str is run again after the UPDATE, so each row carries its current points,
                // and each weight becomes that row's points over the adjusted total. Example: a
                // total of 60 with rows of 20, 25 and 15 gives 33.3, 41.7 and 25.0.
                for (int i = 0; i < all_asssignments_dt.Rows.Count; i++)
                {
                    int temp_assignment_id = Convert.ToInt32(all_asssignments_dt.Rows[i]["AssignmentID"]);
                    double temp_assignment_max_points = Convert.ToDouble(all_asssignments_dt.Rows[i]["AssignmentPoints"]);

                    double temp_new_assignment_weight = 0;
                    if (category_assignment_total_points > 0)
                    {
                        temp_new_assignment_weight = Math.Round((temp_assignment_max_points / category_assignment_total_points) * 100.0, 1, MidpointRounding.AwayFromZero);
                    }

                    // The statements are concatenated and run together in one transaction call, so
                    // every weight in the category is rewritten in one step.
                    query_str2 = query_str2 + "UPDATE " + gradebookAssignments_tablename
                        + " SET AssignmentWeight = " + temp_new_assignment_weight + " WHERE AssignmentID = " + temp_assignment_id + ";";
                }

                if (query_str2 != "")
                {
                    DataAccess.RunNonQueryTransaction(query_str2);
                }
            }

            //manually weighted
            if (assignment_weight_type == 3)
            {
                // Manual weighting stores the caller's weight unchanged and does not touch the
                // other assignments' weights.
                DataAccess.RunNonQueryTransaction("UPDATE " + gradebookAssignments_tablename
                    + " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date + " , "
                    + "AssignmentPoints = " + assignment_max_score + " , AssignmentWeight = " + assignment_weight + " , SortOrder = " + assignment_sort + " , "
                    + "SubjectAreaID = " + in_benchmark_subject_area_id + " , StandardID = " + in_benchmark_standard_id + " , BenchmarkGroupID = " + in_benchmark_group_id + " , "
                    + "BenchmarkID = " + in_benchmarkID + " , InstanceID = " + in_InstanceID + " , BenchmarkAssignmentWeight = " + in_benchmark_assignment_weight + " , "
                    + "AssignmentDescription = '" + assignmentDescription + "' "
                    + "WHERE AssignmentID = " + assignment_id + ";");


                UpdateCategoryPoints(category_id);
            }

        }
        else
        {
            //insert new assignment
            int new_AssignmentID = 0;
            // Counting the row about to be inserted makes the equal split cover it. Example: 3
            // existing assignments become 4, giving 100/4 = 25.0.
            category_assignment_count = category_assignment_count + 1;
            //Equally
            if (assignment_weight_type == 1)
            {
                double new_assignment_weight = 0;
                if (category_assignment_count > 0)
                {
                    new_assignment_weight = Math.Round(100.0 / category_assignment_count, 1, MidpointRounding.AwayFromZero);
                }

                // RunInsertTranReturnIdentity returns the generated AssignmentID, which becomes
                // the out value further down.
                new_AssignmentID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + gradebookAssignments_tablename
                    + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , "
                    + "StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight , AssignmentDescription , GoogleCourseWorkID) "
                    + "VALUES (" + category_id + ", '" + assignment_name + "' , " + assignment_date + ", " + assignment_max_score + ", "
                    + "" + new_assignment_weight + ", " + assignment_sort + ", " + in_benchmark_subject_area_id + ", " + in_benchmark_standard_id + ", "
                    + "" + in_benchmark_group_id + ", " + in_benchmarkID + ", " + in_InstanceID + ", " + in_benchmark_assignment_weight + ", '" + assignmentDescription + "' , '" + gAssignmentID + "');");

                // After the insert, every assignment in the category, including the new one, gets
                // the same equal weight, so the split stays uniform.
                query_str2 = "UPDATE " + gradebookAssignments_tablename
                    + " SET AssignmentWeight = " + new_assignment_weight + " WHERE CategoryID = " + category_id + ";";
                DataAccess.RunNonQueryTransaction(query_str2);


            }

            //By Points
            if (assignment_weight_type == 2)
            {
                //figure out how many points the assignment weight is
                double new_assignment_weight = 0;
                // The new points are added to the stored total because the new row is not yet in
                // it. Example: total 50 and a new max of 25 give 25 / 75 * 100 = 33.3.
                if ((category_assignment_total_points + assignment_max_score) > 0)
                {
                    new_assignment_weight = Math.Round((assignment_max_score / (category_assignment_total_points + assignment_max_score)) * 100.0, 1, MidpointRounding.AwayFromZero);
                }

                new_AssignmentID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + gradebookAssignments_tablename
                    + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , "
                    + "StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight , AssignmentDescription , GoogleCourseWorkID) "
                    + "VALUES (" + category_id + ", '" + assignment_name + "' , " + assignment_date + ", " + assignment_max_score + ", "
                    + "" + new_assignment_weight + ", " + assignment_sort + ", " + in_benchmark_subject_area_id + ", " + in_benchmark_standard_id + ", "
                    + "" + in_benchmark_group_id + ", " + in_benchmarkID + ", " + in_InstanceID + ", " + in_benchmark_assignment_weight + ", '" + assignmentDescription + "' , '" + gAssignmentID + "');");

                //now update all the other assignment's weights too
                DataTable all_asssignments_dt = DataAccess.RunSqlQuerywithDataTable(query_str);
                // The re-query includes the inserted row. Compute sums AssignmentPoints over these
                // fresh rows, so the other weights are normalized by the actual current total
                // rather than by the stored CategoryPoints.
                if (all_asssignments_dt.Rows.Count > 0)
                {
                    double catAssignTotPoints = Convert.ToDouble(all_asssignments_dt.Compute("SUM(AssignmentPoints)", "CategoryId = " + category_id));
                    for (int i = 0; i < all_asssignments_dt.Rows.Count; i++)
                    {
                        int temp_assignment_id = Convert.ToInt32(all_asssignments_dt.Rows[i]["AssignmentID"]);
                        double temp_assignment_max_points = Convert.ToDouble(all_asssignments_dt.Rows[i]["AssignmentPoints"]);

                        double temp_new_assignment_weight = 0;
                        if (catAssignTotPoints > 0)
                        {
                            // Example: rows of 10, 15 and 25 points sum to 50, giving 20.0, 30.0
                            // and 50.0.
                            temp_new_assignment_weight = Math.Round((temp_assignment_max_points / catAssignTotPoints) * 100.0, 1, MidpointRounding.AwayFromZero);
                        }

                        query_str2 = query_str2 + "UPDATE " + gradebookAssignments_tablename
                            + " SET AssignmentWeight = " + temp_new_assignment_weight + " WHERE AssignmentID = " + temp_assignment_id + ";";
                    }

                    DataAccess.RunNonQueryTransaction(query_str2);
                }
            }

            //manually weighted
            if (assignment_weight_type == 3)
            {
                // This column list puts AssignmentDescription before BenchmarkAssignmentWeight,
                // and the VALUES follow the same order, so the two lists still line up.
                new_AssignmentID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + gradebookAssignments_tablename
                    + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , "
                    + "StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , AssignmentDescription , BenchmarkAssignmentWeight , GoogleCourseWorkID) "
                    + "VALUES (" + category_id + ", '" + assignment_name + "' , " + assignment_date + ", " + assignment_max_score + ", "
                    + "" + assignment_weight + ", " + assignment_sort + ", " + in_benchmark_subject_area_id + ", " + in_benchmark_standard_id + ", "
                    + "" + in_benchmark_group_id + ", " + in_benchmarkID + ", " + in_InstanceID + ", '" + assignmentDescription + "' , " + in_benchmark_assignment_weight + ", '" + gAssignmentID + "');");
            }

            // If the weight type is none of 1, 2 or 3, no insert runs, and new_AssignmentID stays
            // 0, so the out value is "0". The following update still clears
            // IsSingleAssignmentCategory and CategoryDate for the category.
            assignment_id = new_AssignmentID;
            out_assignment_id = new_AssignmentID.ToString();

            //update the category to be set to not a single assignment category
            DataAccess.RunNonQueryTransaction("UPDATE " + gradebookCategories_tablename
                + " SET IsSingleAssignmentCategory = 0, CategoryDate = NULL WHERE CategoryID = " + category_id + ";");

        }

    }

    protected void UpdateCategoryPoints(int category_id)
    {
        string gradebookAssignments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gradebookCategories_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

        string q = "SELECT IFNULL(SUM(AssignmentPoints),0) AS TotalAssignmentPoints FROM " + gradebookAssignments_tablename + " WHERE CategoryID = " + category_id + ";";
        DataTable dt_totalPointsForCategory = DataAccess.RunSqlQuerywithDataTable(q);

        double totalCategoryAssignmentPoints = Convert.ToDouble(dt_totalPointsForCategory.Rows[0]["TotalAssignmentPoints"]);

        q = "UPDATE " + gradebookCategories_tablename + " SET CategoryPoints = " + totalCategoryAssignmentPoints + " WHERE CategoryID = " + category_id + ";";
        DataAccess.RunNonQueryTransaction(q);

    }

    //returns the # of assignments in the category - used to calc how to weight assignments
    protected double GetCategoryAssignmentCount(int category_id)
    {
        string gradebookAssignments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

        string q = "SELECT AssignmentID FROM " + gradebookAssignments_tablename + " WHERE CategoryID = " + category_id + ";";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(q);

        // The count is returned as a double and is zero for an empty category. The callers check
        // for zero before they divide by it.
        double count = dt.Rows.Count;

        return count;
    }

    /// <summary>
    /// Sets the weight of the assignment linked to googleCourseWorkID inside categoryID, using the
    /// category's weight type. For type 2 it also adds maxPoints to CategoryPoints and reweights
    /// every assignment in the category.
    /// </summary>
    protected void updateCategoryAssignmentWeights(int categoryID, string googleCourseWorkID, int maxPoints, int teacherNumber, int courseNum, int courseSection)
    {
        string gradebookAssignments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gradebookCategories_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string safeCourseWorkID = MySqlHelper.EscapeString(googleCourseWorkID ?? "");
        // This is the same LEFT JOIN as in AddOrUpdateGradeBookAssignment, plus
        // GoogleCourseWorkID. It is re-run further down to reweight all rows.
        string query_str = "SELECT a.AssignmentID , a.AssignmentName , a.AssignmentPoints , a.AssignmentWeight , a.GoogleCourseWorkID, c.CategoryPoints , c.AssignmentWeights , c.CategoryID FROM " + gradebookCategories_tablename + " c LEFT JOIN " + gradebookAssignments_tablename + " a ON c.CategoryID = a.CategoryID WHERE c.CategoryID = " + categoryID + ";";
        DataTable dt_category_info = DataAccess.RunSqlQuerywithDataTable(query_str);

        //weight types
        // 1 - every assignment is weighted equally
        // 2 - every point is weighted equally
        // 3 - assignments are manually weighted
        int assignmentWeights = Convert.ToInt32(dt_category_info.Rows[0]["AssignmentWeights"]);
        double assignmentPoints = Convert.ToDouble(dt_category_info.Rows[0]["CategoryPoints"]);
        // The row count equals the number of assignments, except that an empty category still
        // yields one joined row.
        double assignmentCount = dt_category_info.Rows.Count;
        
        string query_str2 = "";
        if(assignmentWeights == 1)
        {
            double googleAssignmentWeight = 0;
            if (assignmentCount > 0)
            {
                // Example: 4 rows give 25.0. Only the row with this course work id in this
                // category is updated; the other rows keep their weights.
                googleAssignmentWeight = Math.Round(100.0 / assignmentCount, 1, MidpointRounding.AwayFromZero);
            }
            DataAccess.RunNonQueryTransaction("UPDATE " + gradebookAssignments_tablename
                + " SET AssignmentWeight = " + googleAssignmentWeight + " WHERE GoogleCourseWorkID = '" + safeCourseWorkID + "' AND CategoryID = " + categoryID + ";");
        }
        if(assignmentWeights == 2)
        {
            // maxPoints is added to the stored total. The category UPDATE also filters on teacher,
            // course and section, so if those do not match, the stored total stays the same while
            // the local total used below still includes maxPoints.
            assignmentPoints = assignmentPoints + maxPoints;
            DataAccess.RunNonQueryTransaction("UPDATE " + gradebookCategories_tablename + " SET CategoryPoints = " + assignmentPoints + " WHERE CategoryID = " + categoryID + " AND TeacherNumber = " + teacherNumber + " AND CourseNumber = " + courseNum + " AND SectionID = " + courseSection + ";");
            double googleAssignmentWeight = 0;
            if (assignmentPoints > 0)
            {
                // maxPoints is an int but assignmentPoints is a double, so the division is done in
                // floating point. Example: a total of 40 plus 10 gives 50, and 10 / 50 * 100 =
                // 20.0.
                googleAssignmentWeight = Math.Round((maxPoints / assignmentPoints) * 100.0, 1, MidpointRounding.AwayFromZero);
            }
            DataAccess.RunNonQueryTransaction("UPDATE " + gradebookAssignments_tablename + " SET AssignmentWeight = " + googleAssignmentWeight + " WHERE GoogleCourseWorkID = '" + safeCourseWorkID + "' AND CategoryID = " + categoryID + ";");

            //now update all the other assignment's weights too
            DataTable all_asssignments_dt = DataAccess.RunSqlQuerywithDataTable(query_str);
            // Every row is reweighted from its stored points over assignmentPoints. This includes
            // the linked assignment, so its weight from the previous statement is replaced by its
            // stored points over the same total.
            for (int i = 0; i < all_asssignments_dt.Rows.Count; i++)
            {
                int temp_assignment_id = Convert.ToInt32(all_asssignments_dt.Rows[i]["AssignmentID"]);
                double temp_assignment_max_points = Convert.ToDouble(all_asssignments_dt.Rows[i]["AssignmentPoints"]);

                double temp_new_assignment_weight = 0;
                if (assignmentPoints > 0)
                {
                    temp_new_assignment_weight = Math.Round((temp_assignment_max_points / assignmentPoints) * 100.0, 1, MidpointRounding.AwayFromZero);
                }

                query_str2 = query_str2 + "UPDATE " + gradebookAssignments_tablename
                    + " SET AssignmentWeight = " + temp_new_assignment_weight + " WHERE AssignmentID = " + temp_assignment_id + " AND CategoryID = " + categoryID + ";";
            }

            if (query_str2 != "")
            {
                DataAccess.RunNonQueryTransaction(query_str2);
            }
        }
    }
    /// <summary>
    /// Appends one line to Google_Classroom_Log.txt in a folder named after the connection's
    /// Database value. The method is static, so other Google sync code can call it without a page
    /// instance.
    /// </summary>
    public static void sWriteToErrorLogFile(string message, MySqlConnection myConnection)
    {
        string dbName = myConnection.Database;
        // debug evaluates to true, so the logging block runs on every call.
        var debug = "1".Equals("1");

        if (debug)
        {
            var safeToWrite = true;
            var path = "";
            try
            {
                // MapPath resolves the folder under the application's App_Data.
                // Directory.CreateDirectory also creates any missing parent folders.
                path = HostingEnvironment.MapPath("~/App_Data/Google_Classroom/Google_Classroom_Logs/" + dbName);
            
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }

            catch (Exception ex)
            {
                // A failure to map or create the folder goes to the system event log instead of
                // being rethrown, and safeToWrite then skips the file write.
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                safeToWrite = false;
            }

            if (safeToWrite)
            {
                try
                {

                    string filePath = HostingEnvironment.MapPath("~/App_Data/Google_Classroom/Google_Classroom_Logs/" + dbName + "/Google_Classroom_Log.txt");

                    if (!File.Exists(filePath))
                    {
                        FileStream fileStream = File.Create(filePath);
                        fileStream.Close();
                    }

                    // Appends are done under a lock, so threads that lock the same object write
                    // whole lines one at a time instead of interleaving them.
                    lock (s_logfile_lock)
                    {
                        using (StreamWriter stream = File.AppendText(filePath))
                        {
                            stream.WriteLine(message);
                            stream.Flush();
                            stream.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                }
            }
        }
    }



    /// <summary>
    /// Copies Google grades into the local scores table. It inserts missing scores and updates
    /// changed ones, and returns how many statements were queued. dt_students must have
    /// EmailAddress and StuRefNum columns.
    /// </summary>
    protected int updateZENRETIXSubmittedGrades(ClassroomService service, long courseID, int teacherNum, DataTable dt_students, MySqlConnection myConnection)
    {
        string teachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string gradebookScores_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        string gradebookAssignments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gradebookCategories_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string courseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        //Get submitted grades from Google
        DataTable dt_google_scores = getGoogleSubmittedAssignmentsInCourse(service, courseID, "-", myConnection);
        // These are the existing local scores for this teacher's linked assignments, restricted
        // through CourseSections to this Google course. They decide whether each Google grade
        // becomes an UPDATE or an INSERT.
        DataTable dt_zenretix_assignment_scores = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT a.AssignmentID, s.Score, a.CategoryID, s.StuRefNum, a.GoogleCourseWorkID FROM " + gradebookCategories_tablename + " c JOIN " + teachersTableName + " t ON c.TeacherNumber = t.TeacherNumber AND t.TeacherNumber = '" + teacherNum + "' JOIN " + gradebookAssignments_tablename + " a ON a.CategoryID = c.CategoryID AND a.GoogleCourseWorkID != '' JOIN " + gradebookScores_tablename + " s ON a.AssignmentID = s.AssignmentID JOIN " + courseSectionsTable + " cs ON cs.CourseNum = c.CourseNumber AND cs.GoogleCourseID = '" + courseID + "';");
        // All assignments with a GoogleCourseWorkID, from any category. They map a course work id
        // to AssignmentID and CategoryID when no local score exists yet.
        DataTable all_assignments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AssignmentID, CategoryID, GoogleCourseWorkID FROM " + gradebookAssignments_tablename + " WHERE GoogleCourseWorkID != '';");
        string query = ""; int cnt = 0;
        for (int g = 0; g < dt_google_scores.Rows.Count; g++)
        {
            string courseWorkID = dt_google_scores.Rows[g]["CourseWorkID"].ToString();
            string email = dt_google_scores.Rows[g]["Email"].ToString();
            if (email != "")
            {
                if (email.Contains("'"))
                {
                    // Quotes are doubled because the email is placed inside a quoted literal in a
                    // DataTable.Select filter expression.
                    email = email.Replace("'", "''");
                }
                string score = dt_google_scores.Rows[g]["Grade"].ToString();
                // An empty grade means the work is not graded, so nothing is queued for it.
                if (score != "")
                {
                    double score_num = 0;
                    try
                    {
                        // Grade text that does not parse leaves score_num at 0, and that 0 is then
                        // written like any other score.
                        score_num = Convert.ToDouble(score);
                    }
                    catch { }
                    DataRow[] foundRows = dt_students.Select("EmailAddress = '" + email + "'");
                    // The grade is imported only when exactly one student has this email. Zero or
                    // several matches are written to the log instead.
                    if (foundRows.Length == 1 && foundRows.Length > 0)
                    {
                        long studentId = Convert.ToInt64(foundRows[0]["StuRefNum"]);
                        DataRow[] dr = { };
                        dr = dt_zenretix_assignment_scores.Select("StuRefNum = '" + studentId + "' AND GoogleCourseWorkID = '" + courseWorkID + "'");
                        // With no local score, an INSERT is queued only when exactly one local
                        // assignment carries this course work id. Zero or duplicate links are
                        // logged and skipped.
                        if (dr.Length == 0)
                        {
                            DataRow[] assignmentFound = { };
                            assignmentFound = all_assignments.Select("GoogleCourseWorkID = '" + courseWorkID + "'");
                            if (assignmentFound.Length == 1)
                            {
                                string assignmentID = assignmentFound[0]["AssignmentID"].ToString();
                                string categoryID = assignmentFound[0]["CategoryID"].ToString();
                                query += "INSERT INTO " + gradebookScores_tablename + " (StuRefNum, CategoryID, AssignmentID, Score) VALUES(" + studentId + ", " + categoryID + ", " + assignmentID + ", " + score_num + ");";
                                cnt++;
                            }
                            else
                            {
                                sWriteToErrorLogFile("UpdateZENRETIXSubmittedGrades() :: TeacherNum ("+teacherNum+") :: GoogleCourseWorkID (" + courseWorkID + ") :: If GoogleCourseWorkID > 1 then scores won't import", myConnection);
                            }
                        }
                        else if (Convert.ToDouble(dr[0]["Score"].ToString()) != score_num)
                        {
                            // An existing score that differs from Google's is overwritten. Equal
                            // scores queue nothing, so a repeated sync writes only what changed.
                            string assignmentID = dr[0]["AssignmentID"].ToString();
                            int categoryID = Convert.ToInt32(dr[0]["CategoryID"]);
                            query += "UPDATE " + gradebookScores_tablename + " SET Score = " + score_num + " WHERE StuRefNum = " + studentId + " AND AssignmentID = " + assignmentID + " AND CategoryID = " + categoryID + ";";
                            cnt++;
                        }
                    }
                    else
                    {
                        sWriteToErrorLogFile("UpdateZENRETIXSubmittedGrades() :: Student Email (" + email + ") :: TeacherNum ( + " + teacherNum + ") :: If (" + foundRows.Length + ") = 0 Then there is no student in zenretix with that email. If >1 then there are that many students in the system, both active and inactive, that have this email.", myConnection);
                    }
                }
            }
        }
        // The queued statements are split on ';', and the last element is the empty text after the
        // final ';', which is why the loop stops at Length - 1. They run in transactions of at
        // most 1000 statements; for example, 2500 statements run as 1000, 1000 and 500.
        if (query != "")
        {
            string totalString = ""; int qcnt = 0;
            string[] str = query.Split(';');
            for (int i = 0; i < str.Length - 1; i++)
            {
                totalString += str[i] + ";";
                qcnt++;
                if (qcnt >= 1000)
                {
                    if (totalString != "")
                    {
                        TelmeLio.DataAccess.RunNonQueryTransaction(totalString);
                        totalString = "";
                        qcnt = 0;
                    }
                }
            }
            if (qcnt > 0 && totalString != "")
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(totalString);
                totalString = "";
                qcnt = 0;
            }
        }
        
        return cnt;
    }
    /// <summary>
    /// Copies Google max points onto linked local assignments, but only when the Google course is
    /// linked to at least one course section.
    /// </summary>
    protected void updateZENRETIXAssignmentMaxPoints(ClassroomService service, long courseID, MySqlConnection myConnection)
    {
        string courseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        DataTable courses = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum, SectionID FROM " + courseSectionsTable + " WHERE GoogleCourseID = " + courseID + ";");
        if (courses.Rows.Count > 0)
        {
            string gradebookAssignments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
            string gradebookCategories_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
            //Get the assignemnts online& check the max points & update ZENRETIX Assignment for those.
            DataTable dt_course_assignments = getGoogleAssignmentsInCourse(service, courseID, myConnection);
            for (int i = 0; i < dt_course_assignments.Rows.Count; i++)
            {
                // The Google id is escaped because it is placed inside quotes in the SELECT and
                // UPDATE below.
                string googleAssignmentID = MySqlHelper.EscapeString(dt_course_assignments.Rows[i]["ID"].ToString());
                DataTable dt_gradebookAssignments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AssignmentPoints, CategoryID, AssignmentID FROM " + gradebookAssignments_tablename + " WHERE GoogleCourseWorkID = '" + googleAssignmentID + "';");
                if (dt_gradebookAssignments.Rows.Count != 0)
                {
                    // Convert.ToInt16 throws OverflowException above 32767 and rounds fractions to
                    // the nearest even integer, so 10.5 becomes 10. Only the first local row with
                    // this id is compared.
                    int googleMaxPoints = Convert.ToInt16(dt_course_assignments.Rows[i]["Points"]);
                    int zenretixMaxPoints = Convert.ToInt16(dt_gradebookAssignments.Rows[0]["AssignmentPoints"]);
                    int categoryID = Convert.ToInt32(dt_gradebookAssignments.Rows[0]["CategoryID"]);
                    int assignmentID = Convert.ToInt32(dt_gradebookAssignments.Rows[0]["AssignmentID"]);
                    if (googleMaxPoints != zenretixMaxPoints)
                    {
                        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + gradebookAssignments_tablename + " SET AssignmentPoints = " + googleMaxPoints + " WHERE GoogleCourseWorkID = '" + googleAssignmentID + "' AND CategoryID = " + categoryID + " AND AssignmentID = " + assignmentID + ";");
                        // After the points change, CategoryPoints is re-summed. The assignment
                        // weights are not recomputed in this method.
                        UpdateCategoryPoints(categoryID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Loads the published comment for the selected course section and grading term into
    /// rad_txt_publish_comment and returns it.
    /// </summary>
    protected string LoadCoursePublishComment()
    {
        string gradebookPubComments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Publish_Course_comments");

        // The editor is cleared first, so an empty course list, an empty selection or a missing
        // stored comment all return an empty string.
        rad_txt_publish_comment.Content = string.Empty;

        //i was running into issues with the file crashing if this is empty
        if(ddl_courses.Items.Count > 0)
        {
            String selString = ddl_courses.SelectedItem.Value;
            if (selString == String.Empty) return rad_txt_publish_comment.Content;

            // The selected value has the form course number, "X", section, "Y", grading term code.
            // Example: "1203X4Y2" parses to course 1203, section 4 and term 2. A value without
            // both markers makes Substring or Convert throw.
            Int32 cnIndex = selString.IndexOf("X");
            Int32 sectionIndex = cnIndex + 1;
            Int32 gtIndex = selString.IndexOf("Y");
            Int32 gradeTCodeIndex = gtIndex + 1;
            Int32 strLen = selString.Length;

            Int32 courseNumber = Convert.ToInt32(selString.Substring(0, cnIndex));
            Int32 sectionID = Convert.ToInt32(selString.Substring(sectionIndex, gtIndex - sectionIndex));
            Int32 gradingTermCode = Convert.ToInt32(selString.Substring(gradeTCodeIndex, strLen - gradeTCodeIndex));

            // The comment lookup is keyed by the teacher number returned for this course section,
            // not by the signed-in user.
            Int32 courseSectionTeacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(courseNumber, sectionID);


            DataTable dt_commentInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Comment " +
                "FROM " + gradebookPubComments_tablename + " " +
                "WHERE CourseNumber = " + courseNumber + " " +
                "AND CourseSectionId = " + sectionID + " " +
                "AND GradeTermCode = " + gradingTermCode + " " +
                "AND TeacherNumber = " + courseSectionTeacherNumber + ";");

            if (dt_commentInfo.Rows.Count > 0)
            {
                rad_txt_publish_comment.Content = dt_commentInfo.Rows[0]["Comment"].ToString();
            }
            else
            {
                rad_txt_publish_comment.Content = string.Empty;
            }
        }




        return rad_txt_publish_comment.Content;
    }
    /// <summary>
    /// Shows ph_google_import only when an integration row with VendorID 12 exists and the selected
    /// section has a GoogleCourseID.
    /// </summary>
    protected void CheckIfGoogleIntegrationIsOn()
    {
        string integrationTableName = SqlTableDefinitions.GetAYearTablename("Integrations");
        string courseSectionsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // The IsEnabled filter matches rows whose IsEnabled is 0 or 1. Only the row count is used
        // below.
        DataTable dt_integrations = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort " +
            "FROM " + integrationTableName + " WHERE IsEnabled IN (0,1) AND VendorID=" + 12 + ";");
        var selectValue = ddl_courses.SelectedValue;
        if (selectValue != String.Empty)
        {
            // This is the same "X"/"Y" parse as in LoadCoursePublishComment, but the grading term
            // code is not needed here.
            Int32 cnIndex = selectValue.IndexOf("X");
            Int32 sectionIndex = cnIndex + 1;
            Int32 gtIndex = selectValue.IndexOf("Y");
            Int32 gradeTCodeIndex = gtIndex + 1;
            Int32 strLen = selectValue.Length;

            Int32 startIndex = 0;

            Int32 courseNumLen = cnIndex - startIndex;
            Int32 courseNumber = Convert.ToInt32(selectValue.Substring(startIndex, courseNumLen));

            Int32 sectionStartIndex = sectionIndex;
            Int32 sectionIDLen = gtIndex - sectionStartIndex;
            Int32 sectionID = Convert.ToInt32(selectValue.Substring(sectionStartIndex, sectionIDLen));

            Int32 courseSectionTeacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(courseNumber, sectionID);

            DataTable dt_courseSection = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GoogleCourseID " +
            "FROM " + courseSectionsTableName + " WHERE " +
                "CourseNum = " + courseNumber + " AND " +
                "SectionID = " + sectionID + " AND " +
                "Teacher = " + courseSectionTeacherNumber + ";");
            var googleCourseID = "";

                // Exactly one matching section row is required. Zero or several rows leave
                // googleCourseID empty, and that hides the import panel.
                if (dt_courseSection.Rows.Count == 1)
                {
                    googleCourseID = dt_courseSection.Rows[0]["GoogleCourseID"].ToString();
                }
            if (dt_integrations.Rows.Count > 0 && googleCourseID != "")
            {
                ph_google_import.Visible = true;
            }
            else
            {
                ph_google_import.Visible = false;
            }
        }
        else
        {
            ph_google_import.Visible = false; }
    }

    /// <summary>
    /// Imports assignments and grades from the OpenLMS web service for the current teacher's course
    /// sections, then shows a summary alert and reloads the page.
    /// </summary>
    protected void btn_openLMS_import_Click(object sender, EventArgs e)
    {
        // This throws NullReferenceException if the session has no TeacherName.
        var userName = Session["TeacherName"].ToString();
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());


        String yearXXYY = Context.Session["currentSQLYear"].ToString();
        int teacherNum = Gradebook.GetCurrentTeacherNum();

        bool showExamFalseCourses = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool showFalse = true;//Need false to always be true in this context
        int termCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        // A DefaultTermCode of 0 switches showFalse off before the course sections are loaded.
        if(termCode == 0)
        {
            showFalse = false;
        }

        DataTable dt_courseSections = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacherNum, showFalse, termCode, showExamFalseCourses, 0);
        // Accepting changes first makes every row Unchanged. Delete then only marks a row instead
        // of removing it, which keeps the indices stable during the loop; the AcceptChanges after
        // the loop removes the marked rows.
        dt_courseSections.AcceptChanges();

        for(int i = 0; i < dt_courseSections.Rows.Count; i++)
        {
            int courseSectTeacher = Convert.ToInt32(dt_courseSections.Rows[i]["TeacherNumber"]);
            int secondarySectAccess = Convert.ToInt32(dt_courseSections.Rows[i]["Teacher2GradebookAccess"]);
            // This drops sections that belong to another teacher when Teacher2GradebookAccess is
            // 1.
            if (teacherNum != courseSectTeacher && secondarySectAccess == 1)
            {
                dt_courseSections.Rows[i].Delete();
            }


        }
        dt_courseSections.AcceptChanges();

        string qString = "";
        int x = 0;
        List<MoodleCourseGrades> courseGradingList = new List<MoodleCourseGrades>();
        JavaScriptSerializer js = new JavaScriptSerializer();

        foreach (DataRow dr in dt_courseSections.Rows)
        {
            // Sections without a GivenIntegrationID are skipped, and x counts only the sections
            // that were queried.
            string courseSectIntegrationID = dr["GivenIntegrationID"].ToString();
            if (!string.IsNullOrEmpty(courseSectIntegrationID))
            {
                string courseGradesPostData = string.Format("courseid={0}", courseSectIntegrationID);

                // Example: integration ids 15 and 22 build
                // "courseids[0]=15&includenotenrolledcourses=1&courseids[1]=22&includenotenrolledcourses=1".
                qString += (x > 0 ? "&" : "") + string.Format("courseids[" + x.ToString() + "]={0}&includenotenrolledcourses={1}",
                  courseSectIntegrationID, "1");

                //get the grade items of this course
                var courseGradesRespString = RunWantedMoodleAPICall(courseGradesPostData, "gradereport_user_get_grade_items");
                // A response containing "exception" is treated as an error, and this section's
                // grades are skipped. Its id stays in qString, and x still advances.
                if (courseGradesRespString.Contains("exception"))
                {
                    var courseGradesError = js.Deserialize<MoodleException>(courseGradesRespString);
                }
                else
                {
                    if (string.IsNullOrEmpty(courseGradesRespString))
                    {
                        // An empty response ends the loop, so later sections are neither queried
                        // for grades nor added to qString.
                        break;
                    }
                    MoodleCourseGrades courseGrades = js.Deserialize<MoodleCourseGrades>(courseGradesRespString);
                    courseGradingList.Add(courseGrades);
                }
                x++;
            }

        }
        if (!string.IsNullOrEmpty(qString))
        {
            // One request asks for the assignments of every collected course at once.
            string gradeItemsPostData = qString;

            //Use the API Call to get the assignments that are currently
            // in the course to determine which ones need to be updated.
            var gradeItemsAPIRespString = RunWantedMoodleAPICall(gradeItemsPostData, "mod_assign_get_assignments");

            // The default empty object gives the conversion below an input when the response is an
            // error or empty.
            MoodleCourseAssignments assignGrading = new MoodleCourseAssignments();

            if (gradeItemsAPIRespString.Contains("exception"))
            {
                var moodleError = js.Deserialize<MoodleException>(gradeItemsAPIRespString);
            }
            else if (!string.IsNullOrEmpty(gradeItemsAPIRespString))
            {
                assignGrading = js.Deserialize<MoodleCourseAssignments>(gradeItemsAPIRespString);
            }

            //Convert the MoodleCourseGrades object to a datatable we can manipulate
            DataTable dtAssigns = ConvertMoodleAssignmentListToDataTable(assignGrading);
            DataTable dtGrade = ConvertMoodleScoreListToDataTable(courseGradingList);
            // Assignments are imported before scores. Without any assignments, no scores are
            // imported and the alert reports that none were found.
            if (dtAssigns.Rows.Count > 0)
            {
                ImportPotentialNewOpenLMSAssignments(dtAssigns, dt_courseSections, teacherNum, yearXXYY);
                string returnedMessage = ImportPotentialNewOpenLMSAssignmentScores(dtGrade, dt_courseSections, teacherNum, yearXXYY) + " total grades updated from OpenLMS.";
                // The alert is followed by navigation to the current URL, so the page reloads and
                // shows the imported data.
                ScriptManager.RegisterStartupScript(this, GetType(), "alert", "alert('" + returnedMessage + "');window.location ='" + Page.Request.Url.ToString() + "';", true);
            }
            else
            {
                string returnedMessage = "No assignments were found.";
                ScriptManager.RegisterStartupScript(this, GetType(), "alert", "alert('" + returnedMessage + "');window.location ='" + Page.Request.Url.ToString() + "';", true);
            }
        }
        else
        {
            string returnedMessage = "No assignments were found.";
            ScriptManager.RegisterStartupScript(this, GetType(), "alert", "alert('" + returnedMessage + "');window.location ='" + Page.Request.Url.ToString() + "';", true);
        }


    }


    /// <summary>
    /// Posts form data to the OpenLMS REST endpoint for the named web service function and returns
    /// the raw response body. It returns an empty string when the token or website preference is
    /// missing.
    /// </summary>
    protected static string RunWantedMoodleAPICall(string postData, string api_to_call)
    {


        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());


        // Setting the security protocol is also very helpful, as many servers out there require TLS1.2 
        // which is not set as the default
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

        // Both values come from preferences, with "" as the fallback. If either is empty, no
        // request is made.
        string wstoken = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_token", "", myConnection);
        string wsEndpointURL = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_website", "", myConnection);
        string results = "";

        if (!string.IsNullOrEmpty(wstoken) && !string.IsNullOrEmpty(wsEndpointURL))
        {
            // The website value is followed directly by the token and then by "&wsfunction=", so
            // the stored website must end exactly where the token value belongs in the query
            // string.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest
               .Create(string.Format(
                 wsEndpointURL+"{0}&wsfunction={1}&moodlewsrestformat=json", wstoken,api_to_call));
            webRequest.Method = "POST";
            webRequest.ContentType = "application/x-www-form-urlencoded";

            // The body is encoded as UTF-8, and ContentLength is set to the byte count, not the
            // character count.
            byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(postData);
            webRequest.ContentLength = byteArray.Length;

            using (Stream newStream = webRequest.GetRequestStream())
            {
                // Send the data.
                newStream.Write(byteArray, 0, byteArray.Length);
            }
            // GetResponse throws WebException on error HTTP statuses, so those errors reach the
            // caller instead of being returned as text.
            WebResponse webResponse = webRequest.GetResponse();
            StreamReader reader = new StreamReader(webResponse.GetResponseStream());
            // The whole body is returned as one string, which callers check for "exception" before
            // deserializing the JSON.
            results = reader.ReadToEnd();
        } return results;


    }

}
