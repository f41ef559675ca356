/*
 * Gives CalculateTermGPA a shorter overload that forwards every argument to the overload taking an
 * extra DataTable out parameter, then returns its result and out values without the course-credit
 * table.
 */
using System.Data;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;

namespace DorneNia {
    public  partial class Grades : Grades_thread_safe {
        public static double CalculateTermGPA(bool AllowRaisedScores,  DataTable dt_student_grades
            , DataTable dt_grade_values
            , int student_grade
            , int theGPAterm
            , int client_number
            , int school_specs_year
            , int resident_status
            , out bool HasIncomplete
            , out double total_grade_points
            , out double total_credits_attempted) {

            // The inline out variable only satisfies the other overload's signature; its table is
            // discarded, so callers needing per-course credits must call that overload directly.
            return CalculateTermGPA(AllowRaisedScores, dt_student_grades
                , dt_grade_values
                , student_grade
                , theGPAterm
                , client_number
                , school_specs_year
                , resident_status
                , out HasIncomplete
                , out total_grade_points
                , out total_credits_attempted
                , out DataTable dt_course_credits);
        }  
    }   
}
