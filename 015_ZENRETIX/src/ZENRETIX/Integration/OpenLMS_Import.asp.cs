/*
 * Supports importing from a Moodle-based LMS into a MySQL gradebook: nested classes give the
 * shapes of Moodle web service replies, and page methods read gradebook and term tables named per
 * school year and building. When a building checkbox changes, the handler finds the building's
 * number from its displayed name, stores the checked state as a preference, and, if checked,
 * checks that term dates are filled in. LoadTermDates only ever turns the warning label on, while
 * the handler turns it off on uncheck. The year comes from the session key "currentSQLYear", which
 * must be set before any handler runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.Data;
using System.Data.Odbc;

using System.Text.RegularExpressions;
using ZENRETIX.Rdata;
using System.Net.Http;

using BririVio;
using TelmeLio;
using SolviVex;
using GalmeNia;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;

         
namespace ZENRETIX.Integration
{
    public partial class OpenLMS_Import : System.Web.UI.Page
    {
        #region FetchResponse Classes

        /// <summary>
        /// Keeps the Moodle web service function names in one place as string constants, so every
        /// call spells them the same way.
        /// </summary>
        public class MoodleAPICalls
        {
            public const string GetCourses = "core_course_get_courses";
            public const string GetEnrolledUsersInSpecificCourse = "core_enrol_get_enrolled_users";
            public const string GetSpecificUserEnrolledCourses = "core_enrol_get_users_courses";
            public const string GetUsers = "core_user_get_users";
            public const string GetAllUsersGradesInCourse = "gradereport_user_get_grade_items";
        }

        /// <summary>
        /// Error object Moodle returns instead of the normal result; the lowercase property names
        /// mirror the JSON keys so Newtonsoft can fill them directly.
        /// </summary>
        public class MoodleException
        {
            //'This is a Moodle webservice error
            public string exception { get; set; }
            //'This is a Moodle webservice error type (not available in all the errors)
            public string errorcode { get; set; }
            //'This is the exception message
            public string message { get; set; }
            //'This is extra info shown when debugging mode is on
            public string debuginfo { get; set; }
        }

        /// <summary>
        /// One entry of the warnings array that Moodle can return alongside a successful result.
        /// </summary>
        public class MoodleWarning
        {
            //'The item that generate the warning (usually it is a parameter)
            public string item { get; set; }
            //'The item identification
            public string itemid { get; set; }
            //'The warning type code
            public string warningcode { get; set; }
            //'Untranslated english message to explain the warning
            public string message { get; set; }
        }

       

        /// <summary>
        /// Identifies which course and user one grade report entry belongs to; every value is kept
        /// as a string, so numeric ids must be parsed before use.
        /// </summary>
        public class MoodleUserGradeInformation
        {
            public string courseid { get; set; }
            public string courseidnumber { get; set; }
            public string userid { get; set; }
            public string useridnumber { get; set; }
        }

        /// <summary>
        /// One graded item for a user; all values, including raw grade, max points and date graded,
        /// stay strings and need parsing before any arithmetic or comparison.
        /// </summary>
        public class MoodleUserGradeItemInformation
        {
            //'the id of the grade result in the database
            public string id { get; set; }
            //'the name of the grade result represented by this assignment//item
            public string itemname { get; set; } 
            //'the type of the grade result represented by this assignment//item
            public string itemtype { get; set; }
            //'the number of the grade result represented by this assignment//item
            public string itemnumber { get; set; }
            //'the id of the category that holds this grade result//item
            public string categoryid { get; set; }
            //'the raw grade result for this user in this course//item
            public string graderaw { get; set; }
            //'the date the user//s grade for this assignment were most recently modified//item
            public string gradedategraded { get; set; }
            //'if there is a letter grade set for this user in this course//item
            public string lettergradeformatted { get; set; }
            //'the max points for this assignment//item
            public string grademax { get; set; }
        }

        /// <summary>
        /// Top-level reply shape for the grade items call named by GetAllUsersGradesInCourse, with
        /// the user, the item list and any warnings.
        /// </summary>
        public class MoodleCourseGrades
        {
            public List<MoodleUserGradeInformation> usergrades { get; set; }
            public List<MoodleUserGradeItemInformation> gradeitems { get; set; }
            public List<MoodleWarning> warnings { get; set; }

        }

        #endregion

        #region MysqlResults
        /// <summary>
        /// Removes every character outside the 7-bit ASCII range, not just emojis, so accented
        /// letters go too: "Café 🎉 Quiz" becomes "Caf  Quiz", with both spaces kept. A null
        /// argument makes Regex.Replace throw ArgumentNullException.
        /// </summary>
        protected string CleanEmojiOut(string assignmentName)
        {
            Regex oCleaningRegex = new Regex(@"[^\u0000-\u007F]", RegexOptions.Compiled); // regex to strip emojis
            return oCleaningRegex.Replace(assignmentName,string.Empty);
        }
        /// <summary>
        /// Returns the gradebook rows whose name equals assignName for one course, section and
        /// grade term, in the year and building tables. The result has the same columns whether the
        /// match is a real assignment or a category that stands in for one.
        /// </summary>
        protected System.Data.DataTable GetCourseAssignmentsMatchingNameAndDate(string yearXXYY, MySqlConnection myConnection, int bldgNum, int course_number, int course_section_id, int grade_term_code, string assignName)
        {

            // Each table name is built from the year and building number, so the query only ever
            // reads one building's tables for one year.
            string gradebook_grades = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", yearXXYY, bldgNum);
            string gradebook_categories = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);
            string gradebook_assignments = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
            string courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);

            // The first half of the UNION matches real assignments inside multi-assignment
            // categories. The second half matches single-assignment categories, returning the
            // category as the assignment with AssignmentID 0 and AssignmentSortOrder 0. DISTINCT
            // collapses the repeats caused by joining through every grade row, and the ORDER BY
            // sorts the combined result.
            string course_assignments_query =
                "SELECT DISTINCT cat.CategoryID " +
                ", cat.CategoryName " +
                ", ass.AssignmentID " +
                ", ass.AssignmentDate AS AssignmentDate " +
                ", ass.AssignmentName " +
                ", ass.AssignmentPoints " +
                ", ass.AssignmentWeight " +
                ", cat.SortOrder AS CategorySortOrder " +
                ", ass.SortOrder AS AssignmentSortOrder " +
                "FROM " + gradebook_grades + " g " +
                "JOIN " + gradebook_categories + " cat " +
                "ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                "JOIN " + gradebook_assignments + " ass " +
                "ON cat.CategoryID = ass.CategoryID " +
                 "JOIN " + courses + " c ON c.CourseNum = g.CourseNumber " +
                "WHERE c.UserCourseID = '" + course_number.ToString() + "' " +
                "AND cat.SectionID = " + course_section_id.ToString() + " " +
                "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
                "AND cat.IsSingleAssignmentCategory = 0 " +
                "AND ass.AssignmentName=@assignName " +
                "UNION SELECT DISTINCT cat.CategoryID " +
                ", cat.CategoryName " +
                ", 0 AS AssignmentID " +
                ", cat.CategoryDate AS AssignmentDate " +
                ", cat.CategoryName AS AssignmentName " +
                ", cat.CategoryPoints AS AssignmentPoints " +
                ", cat.CategoryWeight AS AssignmentWeight " +
                ", cat.SortOrder AS CategorySortOrder " +
                ", 0 AS AssignmentSortOrder " +
               "FROM " + gradebook_grades + " g " +
               "JOIN " + gradebook_categories + " cat " +
               "ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                "JOIN " + courses + " c ON c.CourseNum = g.CourseNumber " +
               "WHERE c.UserCourseID = '" + course_number.ToString() + "' " +
               "AND cat.SectionID = " + course_section_id.ToString() + " " +
               "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
               "AND cat.IsSingleAssignmentCategory = 1 " +
                 "AND cat.CategoryName=@assignName " +
               "ORDER BY AssignmentDate ASC, CategorySortOrder ASC, CategoryID, AssignmentSortOrder ASC;";


            MySqlCommand course_assignments_command = new MySqlCommand(course_assignments_query, myConnection);
            // The same @assignName parameter is used by both halves of the UNION, once against
            // AssignmentName and once against CategoryName.
            course_assignments_command.Parameters.AddWithValue("@assignName", assignName);

            System.Data.DataTable course_assignments = new System.Data.DataTable();
            // Fill opens the connection if it is closed and closes it again afterward, so the
            // caller does not have to open it first.
            using (MySqlDataAdapter course_assignments_adapter = new MySqlDataAdapter(course_assignments_command))
            {
                course_assignments_adapter.Fill(course_assignments);
            }
            // An empty table, not null, comes back when nothing matches.
            return course_assignments;
        }

        protected void cb_buildings_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // A new connection is made for each checkbox change and passed to every lookup and
            // save below.
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            var oBuildingsTable = LoadBuildingsIncluded(yearXXYY, myConnection);

            CheckBox oCheckSender = (CheckBox)(sender);
            string oBuildingName = oCheckSender.Text;
            // The checkbox's label text is the building name used for the lookup.
            bool oChecked = Convert.ToBoolean(oCheckSender.Checked);

            // The cleaned name is what gets matched against BuildingName and what appears in any
            // term date warning.
            oBuildingName = Common_thread_safe.StringCleaner(oBuildingName);
            System.Data.DataRow[] uBuildingQuery = oBuildingsTable.Select(("BuildingName = '" + (oBuildingName + "'")));

            // If no building matches the name, nothing is saved and the label is left as it is.
            if ((uBuildingQuery.Length != 0))
            {
                // Convert.ToInt16 throws OverflowException above 32767. For DbBuildingNumber 3,
                // the preference key becomes "OpenLMS_3".
                int uBuildingnumber = Convert.ToInt16(uBuildingQuery[0]["DbBuildingNumber"]);
                string oBuildingIndex = ("OpenLMS_" + uBuildingnumber.ToString());

                // Stores the checked state as the text "True" or "False" under the per-building
                // key.
                Common_thread_safe.SaveKeyValueToPreference(0, -1, oBuildingIndex, oChecked.ToString(), myConnection);

                if (oChecked)
                {
                    LoadTermDates(uBuildingnumber, myConnection, oBuildingName, yearXXYY);
                }
                else
                {
                    // Hiding the label happens only here, because LoadTermDates can show the
                    // warning but never hides it.
                    lbl_term_dates.Visible = false;
                }


                
            }
        }
        #endregion

        // this method checks that the term dates have been set for the building they are trying to sync courses for
        // if the term dates are not set, it prompts them to fill out their Term Dates
        protected void LoadTermDates(int buildingNum, MySqlConnection myConnection, string buildingName, string yearXXYY)
        {
            // Term dates are per year and building, while day names are per year only.
            string sysinfo_termdates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, buildingNum);
            string day_names = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

            // start and end date day numbers are not needed, but they fill the menus
            string term_dates_query = "SELECT stt.TermCode, " +
                            "Date_Format(stt.StartDate, '%c/%e/%Y') AS StartDate, " +
                            "dn1.DayNumber AS StartDayNum, " +
                            " Date_Format(stt.EndDate, '%c/%e/%Y') AS EndDate, " +
                            "dn2.DayNumber AS EndDayNum " +
                            " FROM " + sysinfo_termdates + " stt " +
                            " LEFT JOIN " + day_names + " dn1 " +
                            " ON stt.StartDate = dn1.DayDate " +
                            " LEFT JOIN " + day_names + " dn2 " +
                            " ON stt.EndDate = dn2.DayDate " +
                            " GROUP BY TermCode ORDER BY TermCode";

            // Each row is one term, in TermCode order.
            DataTable om_tt = DataAccess_thread_safe.RunSqlQuerywithDataTable(term_dates_query, myConnection);
            
            for(int i=0; i<om_tt.Rows.Count; i++)
            {
                string sd = om_tt.Rows[i]["StartDate"].ToString();
                string ed = om_tt.Rows[i]["EndDate"].ToString();
                // A NULL date in the table becomes "" through ToString, so a missing start or end
                // date counts as not filled out.
                if(sd=="" || ed == "")
                {
                    lbl_term_dates.Visible = true;
                    lbl_term_dates.Text = "Make sure that your term dates for " + buildingName + " are filled out correctly before running the Google Classroom Sync";
                    // The check stops at the first incomplete term. If the table has no rows,
                    // nothing is shown.
                    return;
                }
            }
        }
    }
}
