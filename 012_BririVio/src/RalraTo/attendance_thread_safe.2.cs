/*
 * Turns per-student daily attendance rows into per-student totals, and counts the school days in a
 * window for a grade and building. EASIER_CalcAttendance_2025 builds a new totals table from an
 * array of daily rows, using DataTable.Select filters on StuRefNum, AMcode, PMcode, DayNumber and
 * SpecialDayAttCode, and also sums per-day proportion columns into the *_new columns.
 * CalcAttendance fills the same total columns in place in an existing totals table, using detail
 * rows with no day filter. The two CountOfDays methods read the first and last school day numbers
 * from a per-year SysInfo_AdminInfo table over the given MySqlConnection and weigh each day in the
 * window by its special-day code. ConvertGradeNumberAndKgGroupToGradeSlot maps a grade level and
 * kindergarten group to one slot index from 0 to 19.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;

using DataAccess = SolviVex.DataAccess_thread_safe;

namespace RalraTo
{
    public partial class Attendance_thread_safe
    {
        /// <summary>
        /// Builds one totals row per distinct StuRefNum found in the input rows. Session codes are
        /// counted within the inclusive day window, split by SpecialDayAttCode (0, 1 or 2). A
        /// second set of *_new totals is summed from per-day proportion columns. The input rows
        /// must carry StuRefNum, AMcode, PMcode, DayNumber, SpecialDayAttCode and the three
        /// proportion columns, because every filter and sum below reads them.
        /// </summary>
        public static DataTable EASIER_CalcAttendance_2025(DataRow[] dra_student_daily_attendance, int begin_day_number, int end_day_number)
        {
            // Copies the rows into a table so that Select filter expressions can run on them.
            // CopyToDataTable throws InvalidOperationException when the array is empty, so callers
            // must pass at least one row.
            DataTable dt_student_daily_attendance = dra_student_daily_attendance.ToList().CopyToDataTable();
            // Each distinct StuRefNum value becomes exactly one output row. LINQ Distinct keeps
            // the order in which the values first appear.
            List<object> lo_StuRefNums = dt_student_daily_attendance.AsEnumerable().Select(row => row["StuRefNum"]).Distinct().ToList();

            // The totals are computed as doubles and stored in decimal columns; the DataRow
            // assignment converts them. StuRefNum is stored as a long.
            DataTable dt_student_att_totals = new DataTable("student_att_totals");
            dt_student_att_totals.Columns.Add("StuRefNum", typeof(long));
            dt_student_att_totals.Columns.Add("PresT", typeof(decimal));
            dt_student_att_totals.Columns.Add("AbsE", typeof(decimal));
            dt_student_att_totals.Columns.Add("AbsU", typeof(decimal));
            dt_student_att_totals.Columns.Add("AbsT", typeof(decimal));
            dt_student_att_totals.Columns.Add("TdyE", typeof(decimal));
            dt_student_att_totals.Columns.Add("TdyU", typeof(decimal));
            dt_student_att_totals.Columns.Add("TdyT", typeof(decimal));
            dt_student_att_totals.Columns.Add("NonmT", typeof(decimal));
            dt_student_att_totals.Columns.Add("PresT_new", typeof(decimal));
            dt_student_att_totals.Columns.Add("AbsE_new", typeof(decimal));
            dt_student_att_totals.Columns.Add("AbsU_new", typeof(decimal));
            dt_student_att_totals.AcceptChanges();

            foreach (object o_StuRefNum in lo_StuRefNums)
            {
                DataRow dr_student_att_total = dt_student_att_totals.NewRow();

                Int64 StuRefNum = Convert.ToInt64(o_StuRefNum);
                dr_student_att_total["StuRefNum"] = StuRefNum;

                // Full-day rows (SpecialDayAttCode 0) whose session code is 0, 3 or 4 count toward
                // presence; code 5 is not in this set. The pair DayNumber > begin-1 AND DayNumber
                // < end+1 makes the window inclusive: begin 10 and end 20 match days 10 through
                // 20.
                string ExpectedPresencesClause_AM = "StuRefNum = " + StuRefNum.ToString()
                                                   + " AND AMcode IN (0,3,4)"
                                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                                   + " AND SpecialDayAttCode = 0";
                string ExpectedPresencesClause_PM = "StuRefNum = " + StuRefNum.ToString()
                                                   + " AND PMcode IN (0,3,4)"
                                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                                   + " AND SpecialDayAttCode = 0";

                // On days with code 2 only the AM session is tested, and on days with code 1 only
                // the PM session. A match on one of these days later adds a whole 1, not a half.
                string ExpectedHALFPresencesClause_AM = "StuRefNum = " + StuRefNum.ToString()
                                                   + " AND AMcode IN (0,3,4)"
                                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                                   + " AND SpecialDayAttCode = 2";
                string ExpectedHALFPresencesClause_PM = "StuRefNum = " + StuRefNum.ToString()
                                                   + " AND PMcode IN (0,3,4)"
                                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                                   + " AND SpecialDayAttCode = 1";

                // The excused-absence filters use session code 1 and follow the same full-day and
                // half-day split as the presence filters.
                string AbsentExcusedClause_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 1"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 0";
                string AbsentExcusedClause_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 1"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 0";
                string AbsentHALFExcusedClause_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 1"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 2";
                string AbsentHALFExcusedClause_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 1"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 1";

                // The unexcused-absence filters use session code 2, with the same full-day and
                // half-day split.
                string AbsentUnExcusedClause_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 2 AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 0";
                string AbsentUnExcusedClause_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 2"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 0";
                string AbsentHALFUnExcusedClause_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 2 AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 2";
                string AbsentHALFUnExcusedClause_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 2"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 1";

                // Session code 3 is filtered here. These days also count as presences, because
                // code 3 is in the presence set (0,3,4).
                string NonmemberClause_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 3"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 0";
                string NonmemberClause_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 3"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 0";
                string NonmemberHALFClause_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 3"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 2";
                string NonmemberHALFClause_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 3"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 1";

                // Session code 4 is filtered here. Like code 3, it is also in the presence set.
                string EarlyRelease_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 4"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 0";
                string EarlyRelease_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 4"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 0";
                string EarlyRelease_HALF_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 4"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 2";
                string EarlyRelease_HALF_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 4"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 1";

                // Session code 5 is filtered here. This code is not in the presence set.
                string Tardy_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 5"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 0";
                string Tardy_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 5"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 0";
                string Tardy_HALF_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 5"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 2";
                string Tardy_HALF_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 5"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 1";

                // Matches only full days on which both sessions are code 2. The stored AbsU column
                // uses this count instead of the halved per-session count.
                string UnexcusedAbsent_AM_and_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 2 AND AMcode = 2"
                                   + " AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode = 0";

                // Each Select scans the whole copied table, which holds every student's rows. That
                // makes 25 scans per student here plus two more below, so the cost grows with the
                // number of students times the number of rows.
                DataRow[] ExpectedPresences_AM = dt_student_daily_attendance.Select(ExpectedPresencesClause_AM);
                DataRow[] ExpectedPresences_PM = dt_student_daily_attendance.Select(ExpectedPresencesClause_PM);
                DataRow[] ExpectedHALFPresences_AM = dt_student_daily_attendance.Select(ExpectedHALFPresencesClause_AM);
                DataRow[] ExpectedHALFPresences_PM = dt_student_daily_attendance.Select(ExpectedHALFPresencesClause_PM);

                DataRow[] AbsentExcused_AM = dt_student_daily_attendance.Select(AbsentExcusedClause_AM);
                DataRow[] AbsentExcused_PM = dt_student_daily_attendance.Select(AbsentExcusedClause_PM);
                DataRow[] AbsentHALFExcused_AM = dt_student_daily_attendance.Select(AbsentHALFExcusedClause_AM);
                DataRow[] AbsentHALFExcused_PM = dt_student_daily_attendance.Select(AbsentHALFExcusedClause_PM);

                DataRow[] AbsentUnExcused_AM = dt_student_daily_attendance.Select(AbsentUnExcusedClause_AM);
                DataRow[] AbsentUnExcused_PM = dt_student_daily_attendance.Select(AbsentUnExcusedClause_PM);
                DataRow[] AbsentHALFUnExcused_AM = dt_student_daily_attendance.Select(AbsentHALFUnExcusedClause_AM);
                DataRow[] AbsentHALFUnExcused_PM = dt_student_daily_attendance.Select(AbsentHALFUnExcusedClause_PM);

                DataRow[] Nonmember_AM = dt_student_daily_attendance.Select(NonmemberClause_AM);
                DataRow[] Nonmember_PM = dt_student_daily_attendance.Select(NonmemberClause_PM);
                DataRow[] NonmemberHALF_AM = dt_student_daily_attendance.Select(NonmemberHALFClause_AM);
                DataRow[] NonmemberHALF_PM = dt_student_daily_attendance.Select(NonmemberHALFClause_PM);

                DataRow[] EarlyRelease_COUNT_AM = dt_student_daily_attendance.Select(EarlyRelease_AM);
                DataRow[] EarlyRelease_COUNT_PM = dt_student_daily_attendance.Select(EarlyRelease_PM);
                DataRow[] EarlyReleaseHALF_COUNT_AM = dt_student_daily_attendance.Select(EarlyRelease_HALF_AM);
                DataRow[] EarlyReleaseHALF_COUNT_PM = dt_student_daily_attendance.Select(EarlyRelease_HALF_PM);

                DataRow[] Tardy_COUNT_AM = dt_student_daily_attendance.Select(Tardy_AM);
                DataRow[] Tardy_COUNT_PM = dt_student_daily_attendance.Select(Tardy_PM);
                DataRow[] TardyHALF_COUNT_AM = dt_student_daily_attendance.Select(Tardy_HALF_AM);
                DataRow[] TardyHALF_COUNT_PM = dt_student_daily_attendance.Select(Tardy_HALF_PM);

                DataRow[] UnexcusedAbsent_AM_and_PM_COUNT = dt_student_daily_attendance.Select(UnexcusedAbsent_AM_and_PM);

                // The counts become doubles so that the divisions by 2 below keep their halves
                // instead of truncating.
                double PresT_AM = ExpectedPresences_AM.Length;
                double PresT_PM = ExpectedPresences_PM.Length;
                double PresT_HALF_AM = ExpectedHALFPresences_AM.Length;
                double PresT_HALF_PM = ExpectedHALFPresences_PM.Length;

                double AbsE_AM = AbsentExcused_AM.Length;
                double AbsE_PM = AbsentExcused_PM.Length;
                double AbsE_HALF_AM = AbsentHALFExcused_AM.Length;
                double AbsE_HALF_PM = AbsentHALFExcused_PM.Length;

                double AbsU_AM = AbsentUnExcused_AM.Length;
                double AbsU_PM = AbsentUnExcused_PM.Length;
                double AbsU_HALF_AM = AbsentHALFUnExcused_AM.Length;
                double AbsU_HALF_PM = AbsentHALFUnExcused_PM.Length;

                double NonmT_AM = Nonmember_AM.Length;
                double NonmT_PM = Nonmember_PM.Length;
                double NonmT_HALF_AM = NonmemberHALF_AM.Length;
                double NonmT_HALF_PM = NonmemberHALF_PM.Length;

                double EarlyReleaseT_AM = EarlyRelease_COUNT_AM.Length;
                double EarlyReleaseT_PM = EarlyRelease_COUNT_PM.Length;
                double EarlyReleaseT_HALF_AM = EarlyReleaseHALF_COUNT_AM.Length;
                double EarlyReleaseT_HALF_PM = EarlyReleaseHALF_COUNT_PM.Length;

                double TardyT_AM = Tardy_COUNT_AM.Length;
                double TardyT_PM = Tardy_COUNT_PM.Length;
                double TardyT_HALF_AM = TardyHALF_COUNT_AM.Length;
                double TardyT_HALF_PM = TardyHALF_COUNT_PM.Length;

                double UnexcusedAbsentT_AM_and_PM = UnexcusedAbsent_AM_and_PM_COUNT.Length;

                // Each full-day session counts as half a day, and each matching half-day session
                // counts as a whole day. Example: 9 AM and 8 PM presence sessions on full days,
                // plus one code-2 day with AMcode 0, give (9+8)/2 + 1 = 9.5.
                double PresT = (PresT_AM + PresT_PM) / 2 + PresT_HALF_AM + PresT_HALF_PM;
                double AbsE = (AbsE_AM + AbsE_PM) / 2 + AbsE_HALF_AM + AbsE_HALF_PM;
                double AbsU = (AbsU_AM + AbsU_PM) / 2 + AbsU_HALF_AM + AbsU_HALF_PM;
                // TdyE takes the unhalved session count for code 3, TdyU for code 4, and NonmT the
                // halved count for code 5. A full day with both sessions at code 3 therefore adds
                // 2 to TdyE.
                double TdyE = NonmT_AM + NonmT_PM + NonmT_HALF_AM + NonmT_HALF_PM;
                double TdyU = EarlyReleaseT_AM + EarlyReleaseT_PM + EarlyReleaseT_HALF_AM + EarlyReleaseT_HALF_PM;
                double NonmT = (TardyT_AM + TardyT_PM) / 2 + TardyT_HALF_AM + TardyT_HALF_PM;

                // The bookend row is marked by DayNumber 0 with both session codes 0. It is looked
                // up without the day window, so it is found even when the window excludes day 0.
                string ExpectedBookend_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 0"
                                   + " AND PMcode = 0"
                                   + " AND DayNumber = 0";
                DataRow[] ExpectedBookend = dt_student_daily_attendance.Select(ExpectedBookend_AM);
                // When a bookend row exists, PresT is replaced by the window length, for example
                // begin 1 and end 90 give 90. The absence and other totals, and PresT_new, are
                // left as computed.
                if (ExpectedBookend.Length != 0)
                {
                    // if a student has bookends, then Presences will be forced to the total number of days in the attendance window.
                    // number of days present + number of days absent is still calculated.
                    PresT = (Convert.ToDouble(end_day_number) - Convert.ToDouble(begin_day_number)) + 1d;
                }

                dr_student_att_total["PresT"] = PresT;
                dr_student_att_total["AbsE"] = AbsE;
                // Full days add to the stored AbsU only when both sessions are 2. Example: one
                // full day with AM 2 and PM 1 stores AbsU 0, even though the local AbsU is 0.5.
                dr_student_att_total["AbsU"] = UnexcusedAbsentT_AM_and_PM + AbsU_HALF_AM + AbsU_HALF_PM;
                // AbsT adds the local halved AbsU, not the value stored in the AbsU column. In the
                // AM 2 / PM 1 example, AbsE is 0.5 and AbsT is 1.0, while the stored AbsU is 0.
                dr_student_att_total["AbsT"] = AbsE + AbsU;
                dr_student_att_total["TdyE"] = TdyE;
                dr_student_att_total["TdyU"] = TdyU;
                dr_student_att_total["TdyT"] = TdyE + TdyU;
                dr_student_att_total["NonmT"] = NonmT;

                // The *_new totals sum per-day fractions instead of counting session codes.
                double NewPresT = 0;
                double NewAbsE = 0;
                double NewAbsU = 0;

                // SpecialDayAttCode < 3 takes every row in the window with code 0, 1 or 2,
                // whatever its session codes. Each row contributes according to its own
                // proportions.
                string AnyWhereClause = "StuRefNum = " + StuRefNum.ToString()
                                   + "  AND DayNumber > " + (begin_day_number - 1).ToString()
                                   + " AND DayNumber < " + (end_day_number + 1).ToString()
                                   + " AND SpecialDayAttCode < 3";

                DataRow[] ExpectedPresencesAnyWhere = dt_student_daily_attendance.Select(AnyWhereClause);
                foreach (DataRow dr in ExpectedPresencesAnyWhere)
                {
                    string DayNumber = dr["DayNumber"].ToString();
                    double proportionPresent = 1.0 - Convert.ToDouble(dr["ProportionAbsentFromInstruction"]);
                    NewPresT += proportionPresent;
                    NewAbsE += Convert.ToDouble(dr["DayProportionAbsentExcusedFromInstruction"]);
                    NewAbsU += Convert.ToDouble(dr["DayProportionAbsentUnexcusedFromInstruction"]);
                }

                dr_student_att_total["PresT_new"] = NewPresT;
                dr_student_att_total["AbsE_new"] = NewAbsE;
                dr_student_att_total["AbsU_new"] = NewAbsU;

                // The row is added only after every column is set. It stays in the Added state,
                // because AcceptChanges ran before any rows existed.
                dt_student_att_totals.Rows.Add(dr_student_att_total);
            }

            return dt_student_att_totals;
        }
        /// <summary>
        /// Fills PresT, AbsE, AbsU, AbsT, TdyE, TdyU and NonmT in place for each row already in the
        /// totals table, and returns that same table instance. It reads detail rows with no
        /// day-window or SpecialDayAttCode filter. begin_day_number and end_day_number are used
        /// only for the bookend override.
        /// </summary>
        public static DataTable CalcAttendance(DataTable dt_student_att_detail, DataTable dt_student_att_totals, int begin_day_number, int end_day_number)
        {
            // Only students that already have a row in the totals table are processed. Detail rows
            // for other students are ignored.
            for (int i = 0; i < dt_student_att_totals.Rows.Count; i++)
            {
                Int64 StuRefNum = Convert.ToInt64(dt_student_att_totals.Rows[i]["StuRefNum"]);

                // These filters match every detail row of the student. Each session of every row
                // counts as half a day; there is no whole-day weighting for half days as in
                // EASIER_CalcAttendance_2025.
                string ExpectedPresencesClause_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode IN (0,3,4)";
                string ExpectedPresencesClause_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode IN (0,3,4)";

                string AbsentExcusedClause_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 1";
                string AbsentExcusedClause_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 1";

                string AbsentUnExcusedClause_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 2";
                string AbsentUnExcusedClause_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 2";

                string NonmemberClause_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 3";
                string NonmemberClause_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 3";

                string EarlyRelease_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 4";
                string EarlyRelease_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 4";

                string Tardy_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 5";
                string Tardy_PM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND PMcode = 5";

                DataRow[] ExpectedPresences_AM = dt_student_att_detail.Select(ExpectedPresencesClause_AM);
                DataRow[] ExpectedPresences_PM = dt_student_att_detail.Select(ExpectedPresencesClause_PM);

                DataRow[] AbsentExcused_AM = dt_student_att_detail.Select(AbsentExcusedClause_AM);
                DataRow[] AbsentExcused_PM = dt_student_att_detail.Select(AbsentExcusedClause_PM);

                DataRow[] AbsentUnExcused_AM = dt_student_att_detail.Select(AbsentUnExcusedClause_AM);
                DataRow[] AbsentUnExcused_PM = dt_student_att_detail.Select(AbsentUnExcusedClause_PM);

                DataRow[] Nonmember_AM = dt_student_att_detail.Select(NonmemberClause_AM);
                DataRow[] Nonmember_PM = dt_student_att_detail.Select(NonmemberClause_PM);

                DataRow[] EarlyRelease_COUNT_AM = dt_student_att_detail.Select(EarlyRelease_AM);
                DataRow[] EarlyRelease_COUNT_PM = dt_student_att_detail.Select(EarlyRelease_PM);

                DataRow[] Tardy_COUNT_AM = dt_student_att_detail.Select(Tardy_AM);
                DataRow[] Tardy_COUNT_PM = dt_student_att_detail.Select(Tardy_PM);

                double PresT_AM = ExpectedPresences_AM.Length;
                double PresT_PM = ExpectedPresences_PM.Length;

                double AbsE_AM = AbsentExcused_AM.Length;
                double AbsE_PM = AbsentExcused_PM.Length;

                double AbsU_AM = AbsentUnExcused_AM.Length;
                double AbsU_PM = AbsentUnExcused_PM.Length;

                double NonmT_AM = Nonmember_AM.Length;
                double NonmT_PM = Nonmember_PM.Length;

                double EarlyReleaseT_AM = EarlyRelease_COUNT_AM.Length;
                double EarlyReleaseT_PM = EarlyRelease_COUNT_PM.Length;

                double TardyT_AM = Tardy_COUNT_AM.Length;
                double TardyT_PM = Tardy_COUNT_PM.Length;

                // Example: 40 presence sessions in AM and 38 in PM give PresT 39. Codes 3 and 4
                // add unhalved session counts to TdyE and TdyU.
                double PresT = (PresT_AM + PresT_PM) / 2;
                double AbsE = (AbsE_AM + AbsE_PM) / 2;
                double AbsU = (AbsU_AM + AbsU_PM) / 2;
                double TdyE = NonmT_AM + NonmT_PM;
                double TdyU = EarlyReleaseT_AM + EarlyReleaseT_PM;
                double NonmT = (TardyT_AM + TardyT_PM) / 2;

                // The bookend lookup is the same DayNumber 0 test as in
                // EASIER_CalcAttendance_2025, so it needs a DayNumber column in the detail table.
                string ExpectedBookend_AM = "StuRefNum = " + StuRefNum.ToString()
                                   + " AND AMcode = 0"
                                   + " AND PMcode = 0"
                                   + " AND DayNumber = 0";
                DataRow[] ExpectedBookend = dt_student_att_detail.Select(ExpectedBookend_AM);
                if (ExpectedBookend.Length != 0)
                {
                    // if a student has bookends, then Presences will be forced to the total number of days in the attendance window.
                    // number of days present + number of days absent is still calculated.
                    PresT = (Convert.ToDouble(end_day_number) - Convert.ToDouble(begin_day_number)) + 1d;
                }

                // Writes over the caller's table. Here AbsU is the halved per-session count, so
                // AbsT equals AbsE + AbsU.
                dt_student_att_totals.Rows[i]["PresT"] = PresT;
                dt_student_att_totals.Rows[i]["AbsE"] = AbsE;
                dt_student_att_totals.Rows[i]["AbsU"] = AbsU;
                dt_student_att_totals.Rows[i]["AbsT"] = AbsE + AbsU;
                dt_student_att_totals.Rows[i]["TdyE"] = TdyE;
                dt_student_att_totals.Rows[i]["TdyU"] = TdyU;
                dt_student_att_totals.Rows[i]["TdyT"] = TdyE + TdyU;
                dt_student_att_totals.Rows[i]["NonmT"] = NonmT;
            }
            return dt_student_att_totals;
        }
        /// <summary>
        /// Counts school days for a grade and kindergarten group in the inclusive window from
        /// begin_day_number to end_day_number. A full day counts 1, and a special-day code of 1 or
        /// 2 counts 0.5. It loads the building's special-day tables and the year's first and last
        /// school day on every call.
        /// </summary>
        public static double CountOfDaysForGradeAndBuilding(Int16 gradeLevel, Int16 kgGroup, Int32 bldgNum, string year, string begin_day_number, string end_day_number, MySqlConnection myConnection)
        {
            double lo_NumOfSchoolDays = 0;
            Int16 SpecialAttCharCode;
            // The day bounds arrive as strings. Non-numeric text makes Convert.ToInt16 throw
            // FormatException, and values outside the Int16 range throw OverflowException.
            Int16 beginDayNum = Convert.ToInt16(begin_day_number);
            Int16 endDayNum = Convert.ToInt16(end_day_number);

            // Building 0 skips all lookups and returns 0.
            if (bldgNum != 0)
            {
                DataTable[] SpecialDayInfo = Attendance_thread_safe.InMemInit_ReadAllSpecialAtt(bldgNum, year, myConnection);
                // The admin table name is built with building number 0, so the school-day range
                // comes from one per-year table shared by all buildings.
                string localSchoolYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", year, 0);
                // Only the first returned row is read; an empty result makes Rows[0] throw.
                DataTable dt_admininfo = DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + localSchoolYear + ";", myConnection);
                Int16 sch_DayNum_First = Convert.ToInt16(dt_admininfo.Rows[0]["FirstSchoolDayNumber"]);
                Int16 sch_DayNum_Last = Convert.ToInt16(dt_admininfo.Rows[0]["LastSchoolDayNumber"]);
                // The loop walks the whole school year, but only days that are also inside the
                // window are weighed. The result covers the overlap of the two ranges and is 0
                // when they do not overlap.
                for (Int16 dayNum = sch_DayNum_First; dayNum <= sch_DayNum_Last; dayNum++)
                {
                    if (dayNum >= beginDayNum &&
                        dayNum <= endDayNum)
                    {
                        // Codes other than 0, 1 and 2 add nothing.
                        SpecialAttCharCode = Attendance_thread_safe.InMemGet_OneSpecialAttDayValue(gradeLevel, kgGroup, dayNum, SpecialDayInfo, myConnection);
                        switch (SpecialAttCharCode)
                        {
                            case 0:
                                {   // Full-Day
                                    lo_NumOfSchoolDays += 1;
                                    break;
                                }
                            // Example: window days with codes 0, 0, 1, 3, 2 give 1 + 1 + 0.5 + 0 +
                            // 0.5 = 3.0.
                            case 1: case 2:
                                {   // Half-Day
                                    lo_NumOfSchoolDays += 0.5;
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                }
            }
            return lo_NumOfSchoolDays;
        }
        /// <summary>
        /// Works the same way as CountOfDaysForGradeAndBuilding, except that half days (codes 1 and
        /// 2) count as a whole day and the result is an int. The special-day tables are passed in
        /// by the caller instead of being loaded here.
        /// </summary>
        public static int CountOfDaysForGradeAndBuilding_HalfDaysCountAsWhole(Int16 gradeLevel, Int16 kgGroup, Int32 bldgNum, string yearXXYY, string begin_day_number, string end_day_number, DataTable[] dt_allSpecialDays, MySqlConnection myConnection)
        {
            int lo_NumOfSchoolDays = 0;
            Int16 SpecialAttCharCode;
            Int16 beginDayNum = Convert.ToInt16(begin_day_number);
            Int16 endDayNum = Convert.ToInt16(end_day_number);

            if (bldgNum != 0)
            {
                // Only the school-day range is queried here; the special-day codes come from the
                // dt_allSpecialDays array passed in.
                string localSchoolYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
                DataTable dt_admininfo = DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + localSchoolYear + ";", myConnection);
                Int16 sch_DayNum_First = Convert.ToInt16(dt_admininfo.Rows[0]["FirstSchoolDayNumber"]);
                Int16 sch_DayNum_Last = Convert.ToInt16(dt_admininfo.Rows[0]["LastSchoolDayNumber"]);
                for (Int16 dayNum = sch_DayNum_First; dayNum <= sch_DayNum_Last; dayNum++)
                {
                    if (dayNum >= beginDayNum &&
                        dayNum <= endDayNum)
                    {
                        SpecialAttCharCode = Attendance_thread_safe.InMemGet_OneSpecialAttDayValue(gradeLevel, kgGroup, dayNum, dt_allSpecialDays, myConnection);
                        switch (SpecialAttCharCode)
                        {
                            case 0:
                                {   // Full-Day
                                    lo_NumOfSchoolDays += 1;
                                    break;
                                }
                            // Example: window days with codes 0, 0, 1, 3, 2 give 4, where the
                            // other method gives 3.0.
                            case 1: case 2:
                                {   // Half-Day
                                    lo_NumOfSchoolDays += 1;
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                }
            }
            return lo_NumOfSchoolDays;
        }
        /// <summary>
        /// Maps a grade level and kindergarten group to a slot from 0 to 19. Kindergarten groups
        /// use slots 0 to 6, grades 1 to 12 use slots 7 to 18, and level 98 uses slot 19.
        /// </summary>
        public static void ConvertGradeNumberAndKgGroupToGradeSlot(Int16 gradeLevel, Int16 kgGroup, out Int16 gradeSlot, MySqlConnection myConnection)
        {
            if (gradeLevel == 0)
            {
                // The slot is the group number itself, so group 4 maps to slot 4.
                if (kgGroup >= 0 && kgGroup <= 6)
                {   // Kindergarten groups 0..6
                    gradeSlot = kgGroup;
                }
                else
                {
                    // An unknown group prompts with the database name and falls back to slot 0.
                    // Slot 0 is also the valid slot for group 0, so the slot alone cannot show
                    // that this error occurred.
                    SqlGenericFunctions_thread_safe.PromptProgrammer("Unknown KindergartenGroup: " + kgGroup.ToString() + ".", myConnection.Database);
                    gradeSlot = 0;
                }
            }
            else if (gradeLevel >= 1 && gradeLevel <= 12)
            {   // 1..12 (Kindergarten Group ignored)
                // The grade is shifted past the seven kindergarten slots, so grade 1 maps to 7 and
                // grade 12 maps to 18.
                gradeSlot = Convert.ToInt16(gradeLevel + 6);
            }
            else if (gradeLevel == 98)
            {   // 98 (Kindergarten Group ignored)    ... used for compiled, cross-grade-level lookups
                // Level 98 takes the slot right after grade 12.
                gradeSlot = 19;
            }
            else
            {
                // Any other level prompts with the database name and also returns slot 0.
                SqlGenericFunctions_thread_safe.PromptProgrammer("gradeLevel " + gradeLevel.ToString() + " out of range.", myConnection.Database);
                gradeSlot = 0;
            }
        }
    }
}
