/*
 * Works out which class rank group a student belongs to, and offers GPA calculation entry points
 * that add a per-client rounding setting. GetStudentClassRankGroup returns group 0 unless a fixed
 * combination of client, school year and status matches and the school has more than one rank
 * group. The two CalculateYearCumGPA overloads form a chain. The shorter one discards the source
 * table and calls the longer one, which looks up the rounding places and passes every argument to
 * the base class's calculation.
 */
using System;
using System.Data;

namespace DorneNia
{
    public partial class Grades:Grades_thread_safe
    {
        /// <summary>
        /// The five checks each compare client_number to a different value, so at most one of them
        /// can set the result. The grade is used only to ask how many rank groups the school has.
        /// </summary>
        public static int GetStudentClassRankGroup(
            int grade, 
            int client_number,
            int school_year_as_of_fall, 
            int transported,
            int resident_status)
        {
            // Group 0 is the default for every student not matched below, including students of
            // any client not listed.
            int Result = 0;

            //this client has its own class rank group for transported students in these school years
            if (client_number == 2141 &&
                school_year_as_of_fall >= 8 && school_year_as_of_fall <= 10 &&
                transported == 9 &&
                GetSchoolNumOfRankGroups(grade, client_number, school_year_as_of_fall) > 1)
            {
                // Because && short-circuits, GetSchoolNumOfRankGroups is called only after the
                // client, year range and status tests pass. Example: client 2141, school year 9,
                // transported 9 and two rank groups gives 1, while the same student in year 11
                // stays 0.
                Result = 1;//transported students
            }

            //this client has its own class rank group for dual-credit students in these school years
            if (client_number == 1773 &&
                school_year_as_of_fall >= 7 && school_year_as_of_fall <= 9 &&
                resident_status == 2 &&
                GetSchoolNumOfRankGroups(grade, client_number, school_year_as_of_fall) > 1)
            {
                // Both ends of the year range are inclusive, so years 7 and 9 both qualify.
                Result = 1;//dual-credit students
            }

            //this client has its own class rank group for dual-credit students in these school years
            if (client_number == 1460 &&
                school_year_as_of_fall >= 8 && school_year_as_of_fall <= 10 &&
                resident_status == 1 &&
                GetSchoolNumOfRankGroups(grade, client_number, school_year_as_of_fall) > 1)
            {
                Result = 1;//dual-credit students
            }



            //this client has its own class rank group for dual-credit students in these school years
            if (client_number == 1044 &&
                school_year_as_of_fall >= 11 && school_year_as_of_fall <= 13 &&
                resident_status == 2 &&
                GetSchoolNumOfRankGroups(grade, client_number, school_year_as_of_fall) > 1)
            {
                Result = 1;//dual-credit students
            }



            //this client has its own class rank group for dual-credit students in these school years
            if (client_number == 1495 &&
                school_year_as_of_fall >= 12 && school_year_as_of_fall <= 14 &&
                resident_status == 1 &&
                GetSchoolNumOfRankGroups(grade, client_number, school_year_as_of_fall) > 1)
            {
                // The status value tested here differs between clients (1 here, 2 for 1773 and
                // 1044), so each block must keep its own value.
                Result = 1;//dual-credit students
            }

            // Only 0 or 1 is ever returned.
            return Result;
        }
        #region CalculateYearCumGPA

        /// <summary>
        /// This overload is for callers that don't need the GPA source table; all other inputs and
        /// out values match the longer overload.
        /// </summary>
        public static double CalculateYearCumGPA(
            Boolean AllowRaisedScores,
            bool IsCumulative,
            DataTable dt_student_grades,
            DataTable dt_grade_values,
            int student_grade,
            int theGPAterm,
            int client_number,
            int school_specs_year,
            int resident_status,
            double previous_grade_points,
            double previous_credits_attempted,
            int previous_num_raised_grades,
            out Boolean HasIncomplete,
            out double total_grade_points,
            out double total_credits_attempted)
        {
            // This local receives the source table from the call below and is then dropped.
            DataTable dt_gpa_source;

            // Forwards to the overload below, which differs only by the extra out dt_gpa_source
            // parameter.
            return DorneNia.Grades.CalculateYearCumGPA
            (
                AllowRaisedScores,
                IsCumulative,
                dt_student_grades,
                dt_grade_values,
                student_grade,
                theGPAterm,
                client_number,
                school_specs_year,
                resident_status,
                previous_grade_points,
                previous_credits_attempted,
                previous_num_raised_grades,
                out HasIncomplete,
                out total_grade_points,
                out total_credits_attempted,
                out dt_gpa_source
            );
        }

        /// <summary>
        /// This overload also hands back, through dt_gpa_source, whatever table the base-class
        /// calculation fills in.
        /// </summary>
        public static double CalculateYearCumGPA(
            Boolean AllowRaisedScores,
            bool IsCumulative,
            DataTable dt_student_grades,
            DataTable dt_grade_values,
            int student_grade,
            int theGPAterm,
            int client_number,
            int school_specs_year,
            int resident_status,
            double previous_grade_points,
            double previous_credits_attempted,
            int previous_num_raised_grades,
            out Boolean HasIncomplete,
            out double total_grade_points,
            out double total_credits_attempted,
            out DataTable dt_gpa_source)
        {
            // The decimal places for GPA rounding are looked up from client_number on every call.
            int numOfPlacesForGPA =
            Lic_Specs.RoundGPAToXPlacesClientSetting(client_number);


            // The base-class method takes the rounding places as an extra final argument; all
            // other inputs and out values pass through unchanged.
            return DorneNia.Grades_thread_safe.CalculateYearCumGPA
            (
                AllowRaisedScores,
                IsCumulative,
                dt_student_grades,
                dt_grade_values,
                student_grade,
                theGPAterm,
                client_number,
                school_specs_year,
                resident_status,
                previous_grade_points,
                previous_credits_attempted,
                previous_num_raised_grades,
                out HasIncomplete,
                out total_grade_points,
                out total_credits_attempted,
                out dt_gpa_source,
                numOfPlacesForGPA
            );
        }

        #endregion CalculateYearCumGPA

    }
}
