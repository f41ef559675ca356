/*
 * Holds nested data types for the scores page: Moodle web service function names, and plain
 * classes carrying values from those services' replies, such as grade items, assignments and
 * warnings, plus a mean, median, maximum and minimum summary. Every property is a public string,
 * so numbers and dates stay text until other code parses them. The types nest: MoodleCourseGrades
 * holds per-user grade information, which holds per-item entries, and MoodleCourseAssignments
 * holds courses, which hold assignments with their configs.
 */
using System.Collections.Generic;
using System.Web.UI.WebControls;

public partial class Scores_assignment_scores : System.Web.UI.Page
{
    public partial class SaveGradeLock : CalculateGrades
    {
        public SaveGradeLock() { }
    }
    /// <summary>
    /// Each constant is a Moodle web service function name, passed as text to choose which remote
    /// call to make.
    /// </summary>
    public class MoodleAPICalls
    {
        public const string GetCourses = "core_course_get_courses";
        public const string GetEnrolledUsersInSpecificCourse = "core_enrol_get_enrolled_users";
        public const string GetSpecificUserEnrolledCourses = "core_enrol_get_users_courses";
        public const string GetUsers = "core_user_get_users";
        public const string GetAllUsersGradesInCourse = "gradereport_user_get_grade_items";
        public const string GetAllAssignmentsInCourse = "mod_assign_get_assignments";
    }
    /// <summary>
    /// Carries the four fields of a Moodle error reply as plain strings.
    /// </summary>
    public class MoodleException
    {
        public string exception { get; set; }
        public string errorcode { get; set; }
        public string message { get; set; }
        public string debuginfo { get; set; }
    }
    public class MoodleUserGradeInformation
    {
        public string courseid { get; set; }
        public string courseidnumber { get; set; }
        public string userid { get; set; }
        public string useridnumber { get; set; }
        public List<MoodleUserGradeItemInformation> gradeitems { get; set; }
    }
    /// <summary>
    /// Reply types carry a list of these beside their data, so one reply can hold both results and
    /// warnings.
    /// </summary>
    public class MoodleWarning
    {
        public string item { get; set; }
        public string itemid { get; set; }
        public string warningcode { get; set; }
        public string message { get; set; }
    }
    public class MoodleUserGradeItemInformation
    {
        public string id { get; set; }
        public string itemname { get; set; }
        public string itemtype { get; set; }
        public string itemnumber { get; set; }
        public string outcomeid { get; set; }
        public string cmid { get; set; }
        public string idnumber { get; set; }
        public string iteminstance { get; set; }
        public string categoryid { get; set; }
        /// <summary>
        /// Raw grade, graded date and maximum are strings, so a caller must parse them before
        /// comparing or averaging.
        /// </summary>
        public string graderaw { get; set; }
        public string gradedategraded { get; set; }
        public string lettergradeformatted { get; set; }
        public string grademax { get; set; }
    }
    public class MoodleCourseGrades
    {
        public List<MoodleUserGradeInformation> usergrades { get; set; }
        public List<MoodleWarning> warnings { get; set; }
    }
    public class MoodleCourseAssignments
    {
        public List<MoodleCoursesReturned> courses { get; set; }
        public List<MoodleWarning> warnings { get; set; }
    }
    public class MoodleCoursesReturned
    {
        public string id { get; set; }
        public List<MoodleAssignments> assignments { get; set; }
    }
    public class MoodleAssignments
    {
        public string id { get; set; }
        public string course { get; set; }
        public string name { get; set; }
        public string duedate { get; set; }
        public string grade { get; set; }
        public List<MoodleAssignmentConfigs> configs { get; set; }
    }
    public class MoodleAssignmentConfigs
    {
        public string plugin { get; set; }
        public string subtype { get; set; }
    }
    /// <summary>
    /// The statistics are strings, so any rounding or formatting happens wherever the values are
    /// set.
    /// </summary>
    public class AssignmentSummary
    {
        public string mean { get; set; }
        public string median { get; set; }
        public string maximum { get; set; }
        public string minimum { get; set; }
    }
    public class SavedCourseComment
    {
        /// <summary>
        /// This is text rather than a bool, so a reader must compare it as a string.
        /// </summary>
        public string saved { get; set; }
    }
}
