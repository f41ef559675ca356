using Google.Protobuf.WellKnownTypes;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Web.UI;

namespace RalraTo
{
    public partial class Attendance_thread_safe
    {
        /// <summary>
        /// Calculates presence for the one student selected by stu_ref_num, but writes PresT into
        /// every row of the returned copy. The input table is not modified.
        /// </summary>
        public static DataTable CalcAttendance_WiMembership(String stu_ref_num, DataTable dt_student_att_totals, int begin_day_number, int end_day_number, int db_bldgNum, String yearXXYY, MySqlConnection myConnection)//only calculates attendance for one child
        {
            DataTable dt_clone = dt_student_att_totals.Clone();//make a clone of the student attendance totals
            // Clone copies only the schema, so Merge is what brings the rows across.
            dt_clone.Merge(dt_student_att_totals);

            String students_tN = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            String attndView_tN = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
            String completedTerm_tN = "static_completedtermcodes_wi";
            String kindergartenGroup_tN = "static_programschedulecodes_WI";

            DataTable st_daynums = CalcAttendanceSpecialDays(
                "SELECT s.StuRefNum, s.DbBuildingNumber AS Building, s.BuildingNumber, " +
                "s.FirstName, s.LastName, s.IsMember, s.IsIncludeInStateReporting, s.IncludeInAttendance, s.GeneralStateID AS WiseId, s.Grade, " +
                "CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, " +
                "s.DateOfBirth, a.DayNumber AS dummydaynum, " +
                "(CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber, " +
                "(CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode, " +
                "(CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode, " +
                "'000' AS CNT_DATE_STATUS, ct.CompletedTermCode AS COMPLETED_TERM " +
                //day_num included to tell us the student has special days
                " FROM " + students_tN + " AS s " +
                " LEFT JOIN " + attndView_tN + " a " +
                " ON s.StuRefNum = a.StuRefNum " +
                " AND a.DayNumber BETWEEN " + begin_day_number + " AND " + end_day_number +
                " LEFT JOIN " + completedTerm_tN + " AS ct " +
                " ON s.CompletedTerm = ct.CompletedTermCode " +
                " LEFT JOIN " + kindergartenGroup_tN + " AS psc " +
                " ON s.KindergartenGroup = psc.CodeNumber " +
                " WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stu_ref_num ?? "") + "';"
                , db_bldgNum, yearXXYY, myConnection);

            // Rows are read from the input table and written by the same index into the clone.
            // This relies on Merge into the empty clone keeping the row order.
            for (int i = 0; i < dt_student_att_totals.Rows.Count; i++)//i is position, so not identical to stu_ref_num, which is in dt_att_totals
            {
                Int64 row_stu_ref_num = Convert.ToInt64(dt_student_att_totals.Rows[i]["StuRefNum"]); String pres_am_Clause = "StuRefNum = " + row_stu_ref_num + " AND AMcode IN (0,3,4)", pres_pm_Clause = "StuRefNum = " + row_stu_ref_num + " AND PMcode IN (0,3,4)";//SELECT am presence attendance days
                DataRow[] am_pres_rows = st_daynums.Select(pres_am_Clause);
                DataRow[] pm_pres_rows = st_daynums.Select(pres_pm_Clause);
                Double att_d_am = (Double)am_pres_rows.Length, att_d_pm = (Double)pm_pres_rows.Length;
                // Each half-day with a code of 0, 3 or 4 counts as half a day. For example, 8 AM
                // rows and 6 PM rows give (8 + 6) / 2 = 7.
                Double pres_t_d = (att_d_am + att_d_pm) / 2;// average between am and pm
                String full_day_clause = "StuRefNum = " + row_stu_ref_num + " AND AMcode = 0 AND PMcode = 0 AND DayNumber = 0";
                // When the LEFT JOIN finds no attendance rows in the range, the query returns a
                // single row with DayNumber, AMcode and PMcode all set to 0. Only that shape
                // matches this clause.
                if (st_daynums.Select(full_day_clause).Length != 0)//no absence rows in the range, so the student was present every day
                {
                    // The range is inclusive, so days 5 through 14 give 14 - 5 + 1 = 10 days
                    // present.
                    pres_t_d = Convert.ToDouble(end_day_number) - Convert.ToDouble(begin_day_number) + 1;
                }

                dt_clone.Rows[i]["PresT"] = pres_t_d;//assign the presence total to the attendance total table
            }
            // ---------- C O M P L E T E ----------
            return dt_clone;
        }//-- end function calc attendance
    }
}
