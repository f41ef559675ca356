using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ZENRETIX;
using MySql.Data.MySqlClient;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using HtmlAgilityPack;

namespace ZENRETIX.Integration
{
    public partial class OpenLMS_in : System.Web.UI.Page
    {
        /// <summary>
        /// Removes every character outside the 7-bit ASCII range, so accented letters and other
        /// non-English text are dropped along with emoji. A null name makes Replace throw
        /// ArgumentNullException.
        /// </summary>
        protected string CleanEmojiOut(string assignmentName)
        {
            // The pattern is built on every call, so RegexOptions.Compiled pays its compile cost
            // each time without reuse.
            var regex = new Regex(@"[^\u0000-\u007F]", RegexOptions.Compiled);
            // Characters outside the Basic Multilingual Plane are surrogate pairs, and each half
            // matches on its own, so both are removed. For example, "Quiz 😀 1" becomes "Quiz  1",
            // and the double space is kept.
            return regex.Replace(assignmentName, string.Empty);
        }

        #region Declaration and Instantiation of Classes for Moodle API JSON

        /// <summary>
        /// Shared Data variables
        /// </summary>
        public class MoodleAPICalls
        {
            /// <summary>
            /// These values are Moodle web-service function names sent to the API, so they must
            /// match the server's names exactly.
            /// </summary>
            public const string GetCourses = "core_course_get_courses";
            public const string GetEnrolledUsersInSpecificCourse = "core_enrol_get_enrolled_users";
            public const string GetSpecificUserEnrolledCourses = "core_enrol_get_users_courses";
            public const string GetUsers = "core_user_get_users";
            public const string GetAllUsersGradesInCourse = "gradereport_user_get_grade_items";
        }

        /// <summary>
        /// Object for mapping an error returned by the Moodle API
        /// </summary>
        public class MoodleException
        {
            /// <summary>
            /// Property names are lowercase to match the JSON keys, so renaming them breaks
            /// deserialization unless the mapping is set some other way.
            /// </summary>
            public string exception { get; set; }
            public string errorcode { get; set; }
            public string message { get; set; }
            public string debuginfo { get; set; }
        }

        /// <summary>
        /// Starts with the ENTIRE Moodle API Call Object not just usergrades, but also any warnings that are included
        /// </summary>
        public class MoodleCourseGrades
        {
            /// <summary>
            /// Any of these lists may be missing from a response and come back null, so check them
            /// before enumerating.
            /// </summary>
            public List<MoodleUserGradeInformation> usergrades { get; set; }
            public List<MoodleUserGradeItemInformation> gradeitems { get; set; }
            public List<MoodleWarning> warnings { get; set; }
        }
       
        /// <summary>
        /// Object for mapping the information returned for each student in the course
        /// </summary>
        public class MoodleUserGradeInformation
        {
            public string courseid { get; set; }
            public string courseidnumber { get; set; }
            public string userid { get; set; }
            public string useridnumber { get; set; }
        }

        /// <summary>
        /// Object for mapping if there was an issue that prevented data from being returned correctly
        /// </summary>
        public class MoodleWarning
        {
            public string item { get; set; }
            public string itemid { get; set; }
            public string warningcode { get; set; }
            public string message { get; set; }
        }

        /// <summary>
        /// Object for mapping what assignments were graded and any scores that were recorded
        /// </summary>
        public class MoodleUserGradeItemInformation
        {
            /// <summary>
            /// Unique ID for the grade item being reported on
            /// </summary>
            public string id { get; set; }

            /// <summary>
            /// Name in the LMS of the assignment
            /// </summary>
            public string itemname { get; set; }

            /// <summary>
            /// Some value that identifies what this assignment is
            /// </summary>
            public string itemtype { get; set; }
            /// <summary>
            /// Numeric fields are typed as string, so callers must parse them and handle empty or
            /// null values themselves.
            /// </summary>
            public string itemnumber { get; set; }

            /// <summary>
            /// This is the course id for the course of the grade item. This is also reported at the top level in some situations instead of in the grade item
            /// </summary>
            public string categoryid { get; set; }

            /// <summary>
            /// This is the score recorded for the assignment.
            /// </summary>
            public string graderaw { get; set; }

            /// <summary>
            /// UNIX Timestamp number representing when the grade was recorded
            /// </summary>
            public string gradedategraded { get; set; }

            /// <summary>
            /// If an alpha grade is being used, then this contains the information and otherwise it will be unpopulated
            /// </summary>
            public string lettergradeformatted { get; set; }

            /// <summary>
            /// This is the highest score (out of) that the assignment allowed, usually 100 but not always.
            /// </summary>
            public string grademax { get; set; }
        }

        #endregion
    }
}
