/*
 * Adds a new assignment to a gradebook category, or updates an existing one, then keeps the stored
 * assignment weights and the category's point total consistent. AddOrUpdateGradeBookAssignment
 * reads the category joined with its assignments and picks a branch from the category's
 * AssignmentWeights mode (1, 2 or 3) and from whether an assignment id above zero was passed.
 * GetCategoryAssignmentCount supplies the row count used for equal weighting. UpdateCategoryPoints
 * re-sums AssignmentPoints into CategoryPoints after every write. All values are inlined into SQL
 * text, and table names are resolved per call through SqlTableDefinitions.
 */
using System;
using BririVio;
using BririVio.FluentValidation;
using BririVio.Helpers;
using BririVio.Models;
using BririVio.Models.Google;
using BririVio.Results;
using BririVio.Results.CourseTypes;
using BririVio.Services;
using BririVio.Services.Managers;
using System.Data;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using BririVio.Results.GoogleModels;
using GalmeNia;
using TelmeLio;

namespace ZENRETIX.Integration
{
    public partial class Canvas_Import_Old : System.Web.UI.Page
    {
        /// <summary>
        /// Gives back the assignment id in out_assignment_id: the incoming id on update, or the new
        /// identity on insert. Numeric inputs go through Convert, so non-numeric strings throw. A
        /// null name throws at Trim. A category id with no matching row throws at Rows[0].
        /// </summary>
        protected void AddOrUpdateGradeBookAssignment(string in_assignment_weight, string in_assignment_date, string in_assignment_max_score, string in_assignment_sort,
                                             string in_assignment_name, string in_category_id, string in_assignment_id, out string out_assignment_id)
        {
            // These "NULL" strings are concatenated straight into the SQL as unquoted literals, so
            // every write from this method sets the subject, standard, benchmark and instance
            // columns to NULL.
            string v_subject_area_id = "NULL";
            string v_standard_id = "NULL";
            string v_benchmark_group_id = "NULL";
            string v_benchmark_id = "NULL";
            string v_benchmark_weight = "NULL";
            string v_instance_id = "NULL";

            int int_category_id = Convert.ToInt32(in_category_id);
            int int_assignment_id = Convert.ToInt32(in_assignment_id);
            // Default for the out value; only the insert branch replaces it with the new identity.
            out_assignment_id = in_assignment_id;

            string assignment_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
            string category_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

            string assignment_name = in_assignment_name.Trim();
            assignment_name = Common_thread_safe.StringCleaner(assignment_name);            
            string assignment_date = in_assignment_date.Trim();
            // A non-empty date is reformatted and wrapped in quotes to form a SQL string literal.
            // An empty date becomes the bare NULL keyword instead, so the statement text stays
            // valid either way.
            if (assignment_date != "")
            {
                assignment_date = Common_thread_safe.ReformatDateForMySQL(assignment_date);
                assignment_date = "'" + assignment_date + "'";
            }
            else
            {
                assignment_date = "NULL";
            }

            double max_points           = Convert.ToDouble(in_assignment_max_score);
            int sort_order              = Convert.ToInt32(in_assignment_sort);
            double assignment_weight    = Convert.ToDouble(in_assignment_weight);

            // The LEFT JOIN returns at least one row for an existing category even with no
            // assignments, with null assignment columns. The category columns repeat on every row,
            // so Rows[0] is enough to read them. The same query text is re-run later to pick up
            // rows after writes.
            string sql = "SELECT a.AssignmentID , a.AssignmentName , a.AssignmentPoints , a.AssignmentWeight , c.CategoryPoints , c.AssignmentWeights , c.CategoryID " +
                         "FROM " + category_table + " c LEFT JOIN " + assignment_table + " a ON c.CategoryID = a.CategoryID " +
                         "WHERE c.CategoryID = " + int_category_id + ";";

            DataTable dt_category_points = DataAccess.RunSqlQuerywithDataTable(sql);
            // Mode selector for the branches below. A value other than 1, 2 or 3 writes nothing on
            // update. On insert it leaves inserted_id at 0, yet the category total and flag
            // updates still run.
            int assignment_type = Convert.ToInt32(dt_category_points.Rows[0]["AssignmentWeights"]);
            double total_points = Convert.ToDouble(dt_category_points.Rows[0]["CategoryPoints"]);

            // Counts existing rows before any write. The insert branch increments it to include
            // the row being added.
            double ass_count = GetCategoryAssignmentCount(int_category_id);
            string ass_query = "";

            if (int_assignment_id > 0)
            {
                if (assignment_type == 1)
                {
                    double ass_weight = 0;
                    if (ass_count > 0)
                    {
                        // Equal split rounded to one decimal, e.g. 3 assignments give 100 / 3 =
                        // 33.3. On update the count does not change, so only this row's weight is
                        // rewritten.
                        ass_weight = Math.Round(100.0 / ass_count, 1, MidpointRounding.AwayFromZero);
                    }

                    DataAccess.RunNonQueryTransaction("UPDATE " + assignment_table + " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date + " , " +
                                      "AssignmentPoints = " + max_points.ToString() + " , AssignmentWeight = " + ass_weight.ToString() + " , SortOrder = " + sort_order.ToString() + " , " +
                                      "SubjectAreaID = " + v_subject_area_id + " , StandardID = " + v_standard_id + " , BenchmarkGroupID = " + v_benchmark_group_id + " , " +
                                      "BenchmarkID = " + v_benchmark_id + " , InstanceID = " + v_instance_id + " , BenchmarkAssignmentWeight = " + v_benchmark_weight + " " +
                                      "WHERE AssignmentID = " + int_assignment_id + ";");

                    UpdateCategoryPoints(int_category_id);
                }
                if (assignment_type == 2)
                {
                    // update category and assignment totals
                    double old_assignment_points = Convert.ToDouble(dt_category_points.Select("AssignmentID = " + int_assignment_id.ToString())[0]["AssignmentPoints"]);
                    // Swaps the old points for the new ones in the category total, e.g.
                    // CategoryPoints 100, old 20, new 30 gives 110.
                    total_points = total_points - old_assignment_points + max_points;
                    
                    double ass_weight = 0;
                    if (total_points > 0)
                    {
                        // Continuing the example, 30 / 110 * 100 = 27.27, stored as 27.3.
                        ass_weight = Math.Round(max_points / total_points * 100.0, 1, MidpointRounding.AwayFromZero);
                    }

                    DataAccess.RunNonQueryTransaction("UPDATE " + assignment_table + " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date + " , " +
                                      "AssignmentPoints = " + max_points.ToString() + " , AssignmentWeight = " + ass_weight.ToString() + " , SortOrder = " + sort_order.ToString() + " , " +
                                      "SubjectAreaID = " + v_subject_area_id + " , StandardID = " + v_standard_id + " , BenchmarkGroupID = " + v_benchmark_group_id + " , " +
                                      "BenchmarkID = " + v_benchmark_id + " , InstanceID = " + v_instance_id + " , BenchmarkAssignmentWeight = " + v_benchmark_weight + " " +
                                      "WHERE AssignmentID = " + int_assignment_id + ";");

                    UpdateCategoryPoints(int_category_id);

                    // update all other assignments
                    DataTable dt_assignments = DataAccess.RunSqlQuerywithDataTable(sql);
                    for (int i = 0; i < dt_assignments.Rows.Count; i++)
                    {
                        int a_id = Convert.ToInt32(dt_assignments.Rows[i]["AssignmentID"]);
                        double a_max_points = Convert.ToDouble(dt_assignments.Rows[i]["AssignmentPoints"]);

                        double a_weight = 0;
                        if (total_points > 0)
                        {
                            a_weight = Math.Round(a_max_points / total_points * 100.0, 1, MidpointRounding.AwayFromZero);
                        }

                        // Statements are appended into one batch and sent in a single
                        // RunNonQueryTransaction call.
                        ass_query = ass_query + "UPDATE " + assignment_table + " SET AssignmentWeight = " + a_weight.ToString() +
                                    " WHERE AssignmentID = " + a_id.ToString() + ";";
                    }
                    if (ass_query != "")
                    {
                        DataAccess.RunNonQueryTransaction(ass_query);
                    }
                }
                if (assignment_type == 3)
                {
                    // Mode 3 stores the caller-supplied weight as given and leaves other
                    // assignments' weights untouched.
                    DataAccess.RunNonQueryTransaction("UPDATE " + assignment_table + " SET AssignmentName = '" + assignment_name + "' , AssignmentDate = " + assignment_date + " , " +
                                   "AssignmentPoints = " + max_points.ToString() + " , AssignmentWeight = " + assignment_weight.ToString() + " , SortOrder = " + sort_order.ToString() + " , " +
                                   "SubjectAreaID = " + v_subject_area_id + " , StandardID = " + v_standard_id + " , BenchmarkGroupID = " + v_benchmark_group_id + " , " +
                                   "BenchmarkID = " + v_benchmark_id + " , InstanceID = " + v_instance_id + " , BenchmarkAssignmentWeight = " + v_benchmark_weight + " " +
                                   "WHERE AssignmentID = " + int_assignment_id + ";");

                    UpdateCategoryPoints(int_category_id);
                }
            }
            else
            {
                int inserted_id = 0;
                // Counts the row about to be inserted, e.g. 3 existing become 4, giving each a
                // weight of 25.0.
                ass_count++;
                // insert assignment
                if (assignment_type == 1)
                {
                    double ass_weight = 0;
                    if (ass_count > 0)
                    {
                        ass_weight = Math.Round(100.0 / ass_count, 1, MidpointRounding.AwayFromZero);
                    }

                    inserted_id = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + assignment_table + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , " +
                                     "SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) VALUES " +
                                     "(" + int_category_id + ", '" + assignment_name + "' , " + assignment_date + ", " + max_points.ToString() + ", " + ass_weight.ToString() + ", " + sort_order.ToString() + ", " +
                                     v_subject_area_id + ", " + v_standard_id + ", " + v_benchmark_group_id + ", " + v_benchmark_id + ", " + v_instance_id + ", " + v_benchmark_weight + ");");

                    // Rewrites every assignment in the category, the new one included, to the same
                    // equal weight.
                    ass_query = "UPDATE " + assignment_table + " SET AssignmentWeight = " + ass_weight.ToString() + " WHERE CategoryID = " + int_category_id + ";";

                    DataAccess.RunNonQueryTransaction(ass_query);
                }
                if (assignment_type == 2)
                {
                    double ass_weight = 0;
                    // Initial weight for the new row, taken against the stored CategoryPoints plus
                    // the new points. The loop below recomputes it from fresh data anyway.
                    if ((total_points + max_points) > 0)
                    {
                        ass_weight = Math.Round(max_points / (total_points + max_points) * 100.0, 1, MidpointRounding.AwayFromZero);
                    }

                    inserted_id = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + assignment_table + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , " +
                                     "SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) VALUES " +
                                     "(" + int_category_id + ", '" + assignment_name + "' , " + assignment_date + ", " + max_points.ToString() + ", " + ass_weight.ToString() + ", " + sort_order.ToString() + ", " +
                                     v_subject_area_id + ", " + v_standard_id + ", " + v_benchmark_group_id + ", " + v_benchmark_id + ", " + v_instance_id + ", " + v_benchmark_weight + ");");
                    // update all assignments
                    DataTable dt_assignments = DataAccess.RunSqlQuerywithDataTable(sql);
                    // After a successful insert the category has at least one assignment, so the
                    // query returns real assignment rows rather than a null-filled join row.
                    if (dt_assignments.Rows.Count > 0)
                    {
                        // Sums the freshly read points, the new row included, e.g. 20, 30 and 50
                        // give 100. The weights then come out as 20.0, 30.0 and 50.0.
                        double new_total = Convert.ToDouble(dt_assignments.Compute("SUM(AssignmentPoints)", "CategoryId = " + int_category_id));
                        for (int i = 0; i < dt_assignments.Rows.Count; i++)
                        {
                            int new_id = Convert.ToInt32(dt_assignments.Rows[i]["AssignmentID"]);
                            double new_max_points = Convert.ToDouble(dt_assignments.Rows[i]["AssignmentPoints"]);
                            double new_weight = 0;
                            if (new_total > 0)
                            {
                                new_weight = Math.Round(new_max_points / new_total * 100.0, 1, MidpointRounding.AwayFromZero);
                            }
                            ass_query = ass_query + "UPDATE " + assignment_table + " SET AssignmentWeight = " + new_weight.ToString() +
                             " WHERE AssignmentID = " + new_id.ToString() + ";";
                        }
                        DataAccess.RunNonQueryTransaction(ass_query);
                    }                    
                }
                if (assignment_type == 3)
                {
                    inserted_id = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + assignment_table + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , " +
                                     "SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) VALUES " +
                                     "(" + int_category_id + ", '" + assignment_name + "' , " + assignment_date + ", " + max_points.ToString() + ", " + assignment_weight.ToString() + ", " + sort_order.ToString() + ", " +
                                     v_subject_area_id + ", " + v_standard_id + ", " + v_benchmark_group_id + ", " + v_benchmark_id + ", " + v_instance_id + ", " + v_benchmark_weight + ");");
                }
                int_assignment_id = inserted_id;
                out_assignment_id = inserted_id.ToString();
                // Writes the new sum into CategoryPoints, so the next call reads a total that
                // includes this insert.
                UpdateCategoryPoints(int_category_id);

                // update category - isSingleAssignment = 0
                DataAccess.RunNonQueryTransaction("UPDATE " + category_table + " SET IsSingleAssignmentCategory = 0, CategoryDate = NULL WHERE CategoryID = " + int_category_id + ";");
            }
        }

        /// <summary>
        /// Returns the row count as a double so callers dividing by it get floating-point results.
        /// A category with no assignments returns 0.
        /// </summary>
        protected double GetCategoryAssignmentCount(int category_id)
        {
            string query_assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT AssignmentID FROM " + query_assignments + " WHERE CategoryID = " + category_id.ToString() + ";");
            return dt.Rows.Count;

        }
        /// <summary>
        /// Recomputes the category total from the assignment rows rather than adjusting it
        /// incrementally. This keeps CategoryPoints in step after any insert or edit.
        /// </summary>
        protected void UpdateCategoryPoints(int category_id)
        {
            string query_assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
            string query_categories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
            // IFNULL turns the SUM over an empty category into 0, so the category is written as 0
            // points rather than NULL.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT IFNULL(SUM(AssignmentPoints),0) AS TotalAssignmentPoints FROM " + query_assignments + " WHERE CategoryID = " + category_id.ToString() + ";");
            double new_total = Convert.ToDouble(dt.Rows[0]["TotalAssignmentPoints"]);
            DataAccess.RunNonQueryTransaction("UPDATE " + query_categories + " SET CategoryPoints = " + new_total.ToString() + " WHERE CategoryID = " + category_id.ToString() + ";");
        }

    }
}
