/*
 * Checks a student's enrollment history for one school year, splits a full attendance table into
 * per-term tables by day number, reads the number of school periods per day, makes sure a
 * last-location attendance row exists for a student, and lists students whose absent days in a
 * term reach a cutoff. Each method builds its table names from the year string, and sometimes the
 * building number, through SqlTableDefinitions_Thread_Safe. It then runs its SQL on the connection
 * the caller passes in, through DataAccess_thread_safe. All methods are static and keep no state
 * between calls. The validators stop at the first bad row: one form shows a message on the page
 * through SqlGenericFunctions.DisplayError, and the other adds a row to a caller-supplied table.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Data.SqlTypes;
using System.Data.Odbc;
using SolviVex;
using Telerik.Web.UI;

namespace RalraTo
{
    public partial class Attendance_thread_safe
    {
        //#####  functions  #####
        #region functions

        #region ValidateEnrollmentHistoryRecordForAStudent_NE

        //----- ValidateEnrollmentHistoryRecordForAStudent_NE
        public static bool ValidateEnrollmentHistoryRecordForAStudent_NE(string stuRefNum, System.Web.UI.Page currentPage, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            //We are checking to make sure that the enrollment History for the student that we are looking at does not have any issues with either the dates being out of sequence, or the data being incomplete.
            //First lets make sure that the enrollent history exists

            //----- Get  enrollment table name based on school year.
            // EnrollmentHistory
            string sqlEnrollmentHistory_WI = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", yearXXYY);

            // Rows are ordered by SequenceID and then EntryDate, so "the next record" in the
            // checks below means the next one in sequence order. A null stuRefNum is replaced by
            // an empty string before escaping, so the query then matches only rows whose StuRefNum
            // is empty.
            DataTable dtEnrollment = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT EntryDate, ExitDate, ExitCode FROM " + sqlEnrollmentHistory_WI
                + " WHERE StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" + " ORDER BY SequenceID ASC, EntryDate ASC;", myConnection);

            // When the student has no history rows the loop never runs and the method returns
            // true, so an empty history counts as valid. Otherwise the loop returns false at the
            // first row that fails a check.
            for (short i = 0; i < dtEnrollment.Rows.Count; i++)
            {
                DateTime? dtEntry;
                DateTime? dtExit;
                string exitCode;

                // DBNull is mapped to a null DateTime? here, because converting DBNull to DateTime
                // throws. Keeping it null also lets the checks below tell a missing date from a
                // present one.
                if (Convert.IsDBNull(dtEnrollment.Rows[i]["EntryDate"]))
                { dtEntry = null; }
                else
                { dtEntry = Convert.ToDateTime(dtEnrollment.Rows[i]["EntryDate"]); }

                if (Convert.IsDBNull(dtEnrollment.Rows[i]["ExitDate"]))
                { dtExit = null; }
                else
                { dtExit = Convert.ToDateTime(dtEnrollment.Rows[i]["ExitDate"]); }

                // DBNull.ToString() yields an empty string, so a NULL ExitCode and an empty one
                // both reach the check below as "".
                exitCode = dtEnrollment.Rows[i]["ExitCode"].ToString();

                // Every row needs an entry date, the last row included. Only exit dates may be
                // missing, and only on the last row.
                if (dtEntry != null)
                {
                    // This check only applies when both dates exist. The comparison is strict, so
                    // an entry one day after its exit fails, while equal entry and exit dates
                    // pass.
                    if (dtExit != null)
                        if (dtEntry > dtExit)
                        {
                            //From the two terms below, we will determine if we want to have a warning or an error message
                            SqlGenericFunctions.DisplayError("DateSequenceError", "Enrollment history for this student contains records that have dates that may be out of sequence.", currentPage);
                            // Returning right after the message means the page shows only the
                            // first problem found, even if later rows have others.
                            return false;
                        }
                }
                else
                {
                    // A missing entry date is reported under the same DateSequenceError key as an
                    // out-of-order row, with a different message.
                    SqlGenericFunctions.DisplayError("DateSequenceError", "Enrollment history for this student contains records that are missing entry dates.", currentPage);
                    return false;
                }


                //if the index is 0 apart from the next record, we will view the record as incomplete
                if (i + 1 < dtEnrollment.Rows.Count)
                {
                    // Only rows that have a later row must carry an exit code and exit date, so
                    // the newest row may stay open. With three rows, rows 0 and 1 need both values
                    // and row 2 is exempt.
                    if (exitCode == "")
                    {
                        SqlGenericFunctions.DisplayError("ExitCodeError", "Enrollment history for this student contains records that have codes that may be incomplete.", currentPage);
                        return false;
                    }

                    // The code check runs first, so a row missing both its exit code and exit date
                    // reports only the ExitCodeError message.
                    if (dtExit == null)
                    {
                        SqlGenericFunctions.DisplayError("ExitDateError", "Enrollment history for this student contains records that have dates that may be incomplete.", currentPage);
                        return false;
                    }
                }
            }

            // Reached only when every row passed every check, or when there were no rows.
            return true;

        }
        #endregion

        #region ValidateEnrollmentHistoryRecordForAStudent_WI

        //----- ValidateEnrollmentHistoryRecordForAStudent_WI
        public static bool ValidateEnrollmentHistoryRecordForAStudent_WI(string stuRefNum, ref DataTable dt_details, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            //We are checking to make sure that the enrollment History for the student that we are looking at does not have any issues with either the dates being out of sequence, or the data being incomplete.
            //First lets make sure that the enrollent history exists

            //----- Get  enrollment table name based on school year.
            // EnrollmentHistory
            string sqlEnrollmentHistory_WI = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_WI", yearXXYY);
            // The Students table for the same year is joined only to put the student's name into
            // each error message.
            string sqlStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);


            // The LEFT JOIN keeps history rows even when no matching student row exists. FirstName
            // and LastName then come back as DBNull and print as empty strings in the messages.
            // The ordering matches the page-based validators, so "next record" means the same
            // thing in both.
            DataTable dtEnrollment = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                                                                                " s.FirstName, " +
                                                                                " s.LastName, " +
                                                                                " eh.EntryDate, " +
                                                                                " eh.ExitDate, " +
                                                                                " eh.ExitCode " +
                                                                                " FROM " + sqlEnrollmentHistory_WI + " eh " +
                                                                                " LEFT JOIN " + sqlStudents + " s" +
                                                                                " ON eh.StuRefNum = s.StuRefNum" +
                                                                                " WHERE eh.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" + " ORDER BY eh.SequenceID ASC, eh.EntryDate ASC;", myConnection);

            for (short i = 0; i < dtEnrollment.Rows.Count; i++)
            {
                // The names are read on every row but used only when a message is built.
                string last_name = dtEnrollment.Rows[i]["LastName"].ToString();
                string first_name = dtEnrollment.Rows[i]["FirstName"].ToString();

                DateTime? dtEntry;
                DateTime? dtExit;
                // exitCode starts at 0 and stays 0 when the column is blank, so the later check
                // treats a blank code and a stored code of 0 the same way.
                short exitCode = 0;

                if (Convert.IsDBNull(dtEnrollment.Rows[i]["EntryDate"]))
                { dtEntry = null; }
                else
                { dtEntry = Convert.ToDateTime(dtEnrollment.Rows[i]["EntryDate"]); }

                if (Convert.IsDBNull(dtEnrollment.Rows[i]["ExitDate"]))
                { dtExit = null; }
                else
                { dtExit = Convert.ToDateTime(dtEnrollment.Rows[i]["ExitDate"]); }

                // Trim makes a whitespace-only code count as blank. Any other text goes through
                // Convert.ToInt16, which throws for non-numeric text or values outside the Int16
                // range.
                if (dtEnrollment.Rows[i]["ExitCode"].ToString().Trim() != "")
                {
                    exitCode = Convert.ToInt16(dtEnrollment.Rows[i]["ExitCode"]);
                }

                // These date checks are the same as in the page-based validators, but a failure
                // adds a row to dt_details instead of showing a message.
                if (dtEntry != null)
                {
                    if (dtExit != null)
                        if (dtEntry > dtExit)
                        {
                            //From the two terms below, we will determine if we want to have a warning or an error message

                            DataRow dtr00 = dt_details.NewRow();
                            // dt_details must already have an ERROR column. Each message reads
                            // "Student: Last, First - " followed by the problem, so rows from
                            // different students can share one table.
                            dtr00["ERROR"] = "Student: " + last_name + ", " + first_name + " - " + "Enrollment history for this student contains records that have dates that may be out of sequence.";

                            // The row goes into the caller's table, so messages from several
                            // students add up across calls that share the same dt_details.
                            dt_details.Rows.Add(dtr00);

                            // Only one row is added per student, because the method returns at the
                            // first failure.
                            return false;
                        }
                }
                else
                {
                    // A missing entry date fails the student whether or not an exit date is
                    // present.
                    DataRow dtr00 = dt_details.NewRow();
                    dtr00["ERROR"] = "Student: " + last_name + ", " + first_name + " - " + "Enrollment history for this student contains records that are missing entry dates.";

                    // The new row carries only the ERROR value; any other columns the caller's
                    // table defines are left at their defaults.
                    dt_details.Rows.Add(dtr00);

                    // As with the other failures, later rows of this student are not examined.
                    return false;
                }


                //if the index is 0 apart from the next record, we will view the record as incomplete
                if (i + 1 < dtEnrollment.Rows.Count)
                {
                    // Because 0 is both the default and a possible stored value, a row whose
                    // ExitCode is 0 on a non-last row is reported as incomplete here.
                    if (exitCode == 0)
                    {
                        // This check is reached only for rows that have a later row in sequence
                        // order, so the newest record may lack an exit code without an error.
                        DataRow dtr00 = dt_details.NewRow();
                        dtr00["ERROR"] = "Student: " + last_name + ", " + first_name + " - " + "Enrollment history for this student contains records that have codes that may be incomplete.";

                        dt_details.Rows.Add(dtr00);

                        // The exit-date check below never runs for a row that already failed here.
                        return false;
                    }

                    // An exit date is required on every row except the last one, matching the rule
                    // in the page-based validators.
                    if (dtExit == null)
                    {
                        DataRow dtr00 = dt_details.NewRow();
                        dtr00["ERROR"] = "Student: " + last_name + ", " + first_name + " - " + "Enrollment history for this student contains records that have dates that may be incomplete.";

                        dt_details.Rows.Add(dtr00);

                        // Returning false here also means any problems in later rows are not added
                        // to dt_details.
                        return false;
                    }
                }
            }

            // True means dt_details gained no row from this student.
            return true;

        }

        //----- ValidateEnrollmentHistoryRecordForAStudent_WI
        public static bool ValidateEnrollmentHistoryRecordForAStudent_WI(string stuRefNum, System.Web.UI.Page currentPage, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            //We are checking to make sure that the enrollment History for the student that we are looking at does not have any issues with either the dates being out of sequence, or the data being incomplete.
            //First lets make sure that the enrollent history exists

            //----- Get  enrollment table name based on school year.
            // EnrollmentHistory
            string sqlEnrollmentHistory_WI = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_WI", yearXXYY);

            // This query has the same ordering and escaping as the NE validator. The difference is
            // that ExitCode is parsed as a number below rather than compared as text.
            DataTable dtEnrollment = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT EntryDate, ExitDate, ExitCode FROM " + sqlEnrollmentHistory_WI
                + " WHERE StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" + " ORDER BY SequenceID ASC, EntryDate ASC;", myConnection);

            // The loop follows the same early-exit pattern: the first failing row shows a message
            // and returns false, and an empty history returns true.
            for (short i = 0; i < dtEnrollment.Rows.Count; i++)
            {
                DateTime? dtEntry;
                DateTime? dtExit;
                // A blank code leaves this at 0, which the completeness check treats as missing.
                short exitCode = 0;

                // DBNull becomes null here, so the date comparison below only runs when both dates
                // are present.
                if (Convert.IsDBNull(dtEnrollment.Rows[i]["EntryDate"]))
                { dtEntry = null; }
                else
                { dtEntry = Convert.ToDateTime(dtEnrollment.Rows[i]["EntryDate"]); }

                if (Convert.IsDBNull(dtEnrollment.Rows[i]["ExitDate"]))
                { dtExit = null; }
                else
                { dtExit = Convert.ToDateTime(dtEnrollment.Rows[i]["ExitDate"]); }

                // Whitespace-only codes count as blank. Non-numeric text would throw in
                // Convert.ToInt16 instead of producing a message.
                if (dtEnrollment.Rows[i]["ExitCode"].ToString().Trim() != "")
                {
                    exitCode = Convert.ToInt16(dtEnrollment.Rows[i]["ExitCode"]);
                }

                // Unlike the table-based overload, failures here go straight to the page through
                // DisplayError.
                if (dtEntry != null)
                {
                    if (dtExit != null)
                        if (dtEntry > dtExit)
                        {
                            //From the two terms below, we will determine if we want to have a warning or an error message
                            SqlGenericFunctions.DisplayError("DateSequenceError", "Enrollment history for this student contains records that have dates that may be out of sequence.", currentPage);
                            return false;
                        }
                }
                else
                {
                    // A missing entry date uses the DateSequenceError key, the same key as an
                    // entry date later than its exit date.
                    SqlGenericFunctions.DisplayError("DateSequenceError", "Enrollment history for this student contains records that are missing entry dates.", currentPage);
                    return false;
                }


                //if the index is 0 apart from the next record, we will view the record as incomplete
                if (i + 1 < dtEnrollment.Rows.Count)
                {
                    // Here a stored code of 0 is treated the same as a missing code, unlike the NE
                    // validator, which only rejects an empty string.
                    if (exitCode == 0)
                    {
                        SqlGenericFunctions.DisplayError("ExitCodeError", "Enrollment history for this student contains records that have codes that may be incomplete.", currentPage);
                        return false;
                    }

                    // An exit date is required on every row except the last in sequence order.
                    if (dtExit == null)
                    {
                        SqlGenericFunctions.DisplayError("ExitDateError", "Enrollment history for this student contains records that have dates that may be incomplete.", currentPage);
                        return false;
                    }
                }
            }

            // Reached only when all rows pass or there are none.
            return true;

        }

        #endregion

        #region GetNumberOfPeriodsInADay

        //----- GetNumberOfPeriodsInADay
        public static Int16 GetNumberOfPeriodsInADay(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int dbBldgNum)
        {
            // 0 is returned when the settings table has no rows, so callers get 0 periods rather
            // than an exception.
            Int16 theValue = 0;

            // "SysInfo_AdminInfo";
            string sqlTablename_SysInfo = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, dbBldgNum);

            // The settings table is chosen by both year and building, and only the first row's
            // SchoolPeriods is used. A NULL SchoolPeriods would make Convert.ToInt16 throw.
            DataTable dtValue = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT r.SchoolPeriods FROM " + sqlTablename_SysInfo + " r ",
                                                                                        myConnection);
            if (dtValue.Rows.Count > 0)
            { theValue = Convert.ToInt16(dtValue.Rows[0]["SchoolPeriods"]); }

            return theValue;
        }

        #endregion

        #region ObtainAttendanceByTerm

        //----- ObtainAttendanceByTerm
        public static void ObtainAttendanceByTerm
                                            (int term_type,
                                            int theGPAterm,
                                            int[] end_days,

                                            ref DataTable dt_attendance_all,
                                            out DataTable dt_attendance_term1,
                                            out DataTable dt_attendance_term2,
                                            out DataTable dt_attendance_term3,
                                            out DataTable dt_attendance_term4,
                                            out DataTable dt_attendance_term5,
                                            out DataTable dt_attendance_term6)
        {
            // Out parameters must be assigned on every path, so all six start as null. Terms that
            // the chosen layout does not build stay null, and an unmatched term_type or theGPAterm
            // leaves all six null, so callers must null-check each one.
            dt_attendance_term1 = null;
            dt_attendance_term2 = null;
            dt_attendance_term3 = null;
            dt_attendance_term4 = null;
            dt_attendance_term5 = null;
            dt_attendance_term6 = null;

            DataRow[] select_dtr;


            // term_type selects the layout family and theGPAterm selects how many terms to build.
            // end_days holds the last day number of each term in ascending order: term k covers
            // end_days[k-2]+1 through end_days[k-1], and term 1 starts at day 1. With term_type 4,
            // theGPAterm 7 and end_days {45, 90, 135, 180}, the terms cover days 1-45, 46-90,
            // 91-135 and 136-180. end_days needs at least as many entries as terms built, or
            // indexing throws.
            switch (term_type)
            {
                case 4:
// QUARTERS
                    if (theGPAterm == 4)
// One Term in a Q/S year
                    {
#region term 1
                        // Clone copies only the columns and constraints, and ImportRow then copies
                        // each selected row's values. The term tables are separate from
                        // dt_attendance_all, which is left unchanged.
                        dt_attendance_term1 = dt_attendance_all.Clone();

                        // The filter needs a DayNumber column in dt_attendance_all. Rows with a
                        // DayNumber below 1 or above the last end day are not placed in any term
                        // table.
                        select_dtr = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());

                        for (int i = 0; i < select_dtr.Length; i++)
                        {
                            DataRow dr = select_dtr[i];

                            dt_attendance_term1.ImportRow(dr);
                        }
#endregion
                    }
                    else
                    if (theGPAterm == 5)
// Two Terms in a Q/S year
                    {
#region term 1
                        // For two terms, end_days[0] is the end of term 1 and end_days[1] the end
                        // of term 2. Days after end_days[1] are dropped.
                        dt_attendance_term1 = dt_attendance_all.Clone();
                        dt_attendance_term2 = dt_attendance_all.Clone();

                        DataRow[] drs1 = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());
                        // Boundaries never overlap, because each later range starts one day after
                        // the previous end. With end_days {90, 180}, term 2 is days 91-180.
                        DataRow[] drs2 = dt_attendance_all.Select("DayNumber>=" + (end_days[0] + 1) + " AND DayNumber<=" + end_days[1].ToString());

                        foreach (DataRow dr in drs1)
                        {
                            dt_attendance_term1.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs2)
                        {
                            dt_attendance_term2.ImportRow(dr);
                        }
#endregion
                    }
                    else
                    if (theGPAterm == 6)
// Three Terms in a Q/S year
                    {
#region term 1
                        // Three terms use end_days[0] through end_days[2]. If the entries are not
                        // ascending, a range can come out empty because its lower bound exceeds
                        // its upper bound.
                        dt_attendance_term1 = dt_attendance_all.Clone();
                        dt_attendance_term2 = dt_attendance_all.Clone();
                        dt_attendance_term3 = dt_attendance_all.Clone();

                        DataRow[] drs1 = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());
                        DataRow[] drs2 = dt_attendance_all.Select("DayNumber>=" + (end_days[0] + 1) + " AND DayNumber<=" + end_days[1].ToString());
                        // For three terms with end_days {60, 120, 180}, term 3 is days 121-180.
                        DataRow[] drs3 = dt_attendance_all.Select("DayNumber>=" + (end_days[1] + 1) + " AND DayNumber<=" + end_days[2].ToString());

                        foreach (DataRow dr in drs1)
                        {
                            dt_attendance_term1.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs2)
                        {
                            dt_attendance_term2.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs3)
                        {
                            dt_attendance_term3.ImportRow(dr);
                        }
#endregion
                    }
                    else
                    if (theGPAterm == 7)
// Four Terms in a Q/S year
                    {
#region term 4
                        // With four terms every output from dt_attendance_term1 to
                        // dt_attendance_term4 gets a table, and terms 5 and 6 stay null.
                        dt_attendance_term1 = dt_attendance_all.Clone();
                        dt_attendance_term2 = dt_attendance_all.Clone();
                        dt_attendance_term3 = dt_attendance_all.Clone();
                        dt_attendance_term4 = dt_attendance_all.Clone();

                        DataRow[] drs1 = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());
                        DataRow[] drs2 = dt_attendance_all.Select("DayNumber>=" + (end_days[0] + 1) + " AND DayNumber<=" + end_days[1].ToString());
                        DataRow[] drs3 = dt_attendance_all.Select("DayNumber>=" + (end_days[1] + 1) + " AND DayNumber<=" + end_days[2].ToString());
                        // Term 4 runs from the day after end_days[2] to end_days[3], the last day
                        // covered in this layout.
                        DataRow[] drs4 = dt_attendance_all.Select("DayNumber>=" + (end_days[2] + 1) + " AND DayNumber<=" + end_days[3].ToString());

                        foreach (DataRow dr in drs1)
                        {
                            dt_attendance_term1.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs2)
                        {
                            dt_attendance_term2.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs3)
                        {
                            dt_attendance_term3.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs4)
                        {
                            dt_attendance_term4.ImportRow(dr);
                        }
#endregion
                    }
                    // In this family only theGPAterm values 4 to 7 build tables. Any other value
                    // leaves every output null.
                    break;

                // The semester family only handles one or two terms, for theGPAterm 2 or 3.
                case 2:
// SEMESTERS
                    if (theGPAterm == 2)
// One Term in a S/S year
                    {
#region term 1
                        // One term here means days 1 through end_days[0]; only end_days[0] is
                        // read.
                        dt_attendance_term1 = dt_attendance_all.Clone();

                        select_dtr = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());

                        for (int i = 0; i < select_dtr.Length; i++)
                        {
                            DataRow dr = select_dtr[i];

                            dt_attendance_term1.ImportRow(dr);
                        }
#endregion
                    }
                    else
                    if (theGPAterm == 3)
// Two Terms in a S/S year
                    {
#region term 1
                        // Two semester terms split at end_days[0], in the same way as the two-term
                        // quarter layout.
                        dt_attendance_term1 = dt_attendance_all.Clone();
                        dt_attendance_term2 = dt_attendance_all.Clone();

                        DataRow[] drs1 = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());
                        DataRow[] drs2 = dt_attendance_all.Select("DayNumber>=" + (end_days[0] + 1) + " AND DayNumber<=" + end_days[1].ToString());

                        foreach (DataRow dr in drs1)
                        {
                            dt_attendance_term1.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs2)
                        {
                            dt_attendance_term2.ImportRow(dr);
                        }
#endregion
                    }
                    // Only theGPAterm 2 or 3 builds tables in this family.
                    break;

                // The trimester family handles up to three terms, for theGPAterm 8, 9 or 10.
                case 8:
// TRIMESTERS
                    if (theGPAterm == 8)
// One Term in a T/T year
                    {
#region term 1
                        // A single trimester term reads only end_days[0].
                        dt_attendance_term1 = dt_attendance_all.Clone();

                        select_dtr = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());

                        for (int i = 0; i < select_dtr.Length; i++)
                        {
                            DataRow dr = select_dtr[i];

                            dt_attendance_term1.ImportRow(dr);
                        }
#endregion
                    }
                    else
                    if (theGPAterm == 9)
// Two Terms in a T/T year
                    {
#region term 1
                        // Two trimester terms need end_days[0] and end_days[1].
                        dt_attendance_term1 = dt_attendance_all.Clone();
                        dt_attendance_term2 = dt_attendance_all.Clone();

                        DataRow[] drs1 = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());
                        DataRow[] drs2 = dt_attendance_all.Select("DayNumber>=" + (end_days[0] + 1) + " AND DayNumber<=" + end_days[1].ToString());

                        foreach (DataRow dr in drs1)
                        {
                            dt_attendance_term1.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs2)
                        {
                            dt_attendance_term2.ImportRow(dr);
                        }
#endregion
                    }
                    else
                    if (theGPAterm == 10)
// Three Terms in a T/T year
                    {
#region term 1
                        // Three trimester terms need at least three entries in end_days.
                        dt_attendance_term1 = dt_attendance_all.Clone();
                        dt_attendance_term2 = dt_attendance_all.Clone();
                        dt_attendance_term3 = dt_attendance_all.Clone();

                        DataRow[] drs1 = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());
                        DataRow[] drs2 = dt_attendance_all.Select("DayNumber>=" + (end_days[0] + 1) + " AND DayNumber<=" + end_days[1].ToString());
                        DataRow[] drs3 = dt_attendance_all.Select("DayNumber>=" + (end_days[1] + 1) + " AND DayNumber<=" + end_days[2].ToString());

                        foreach (DataRow dr in drs1)
                        {
                            dt_attendance_term1.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs2)
                        {
                            dt_attendance_term2.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs3)
                        {
                            dt_attendance_term3.ImportRow(dr);
                        }
#endregion
                    }
                    // theGPAterm values other than 8 to 10 leave every output null for this
                    // family.
                    break;

                // This family handles one to six terms, for theGPAterm 11 through 16, and is the
                // only one that fills dt_attendance_term5 and dt_attendance_term6.
                case 11:
// OTHER PERIOD OF TIMES
                    if (theGPAterm == 11)
// One Term in a period of time year
                    {
#region term 1
                        // A single term covers days 1 through end_days[0].
                        dt_attendance_term1 = dt_attendance_all.Clone();

                        select_dtr = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());

                        for (int i = 0; i < select_dtr.Length; i++)
                        {
                            DataRow dr = select_dtr[i];

                            dt_attendance_term1.ImportRow(dr);
                        }
#endregion
                    }
                    else
                    if (theGPAterm == 12)
// Two Terms in a period of time year
                    {
#region term 1
                        // Two terms split at end_days[0], ending at end_days[1].
                        dt_attendance_term1 = dt_attendance_all.Clone();
                        dt_attendance_term2 = dt_attendance_all.Clone();

                        DataRow[] drs1 = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());
                        DataRow[] drs2 = dt_attendance_all.Select("DayNumber>=" + (end_days[0] + 1) + " AND DayNumber<=" + end_days[1].ToString());

                        foreach (DataRow dr in drs1)
                        {
                            dt_attendance_term1.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs2)
                        {
                            dt_attendance_term2.ImportRow(dr);
                        }
#endregion
                    }
                    else
                    if (theGPAterm == 13)
// Three Terms in a period of time year
                    {
#region term 1
                        // Three terms need end_days[0] through end_days[2].
                        dt_attendance_term1 = dt_attendance_all.Clone();
                        dt_attendance_term2 = dt_attendance_all.Clone();
                        dt_attendance_term3 = dt_attendance_all.Clone();

                        DataRow[] drs1 = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());
                        DataRow[] drs2 = dt_attendance_all.Select("DayNumber>=" + (end_days[0] + 1) + " AND DayNumber<=" + end_days[1].ToString());
                        DataRow[] drs3 = dt_attendance_all.Select("DayNumber>=" + (end_days[1] + 1) + " AND DayNumber<=" + end_days[2].ToString());

                        foreach (DataRow dr in drs1)
                        {
                            dt_attendance_term1.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs2)
                        {
                            dt_attendance_term2.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs3)
                        {
                            dt_attendance_term3.ImportRow(dr);
                        }
#endregion
                    }
                    else
                    if (theGPAterm == 14)
// Four Terms in a period of time year
                    {
#region term 1
                        // Four terms read end_days[0] through end_days[3].
                        dt_attendance_term1 = dt_attendance_all.Clone();
                        dt_attendance_term2 = dt_attendance_all.Clone();
                        dt_attendance_term3 = dt_attendance_all.Clone();
                        dt_attendance_term4 = dt_attendance_all.Clone();

                        DataRow[] drs1 = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());
                        DataRow[] drs2 = dt_attendance_all.Select("DayNumber>=" + (end_days[0] + 1) + " AND DayNumber<=" + end_days[1].ToString());
                        DataRow[] drs3 = dt_attendance_all.Select("DayNumber>=" + (end_days[1] + 1) + " AND DayNumber<=" + end_days[2].ToString());
                        DataRow[] drs4 = dt_attendance_all.Select("DayNumber>=" + (end_days[2] + 1) + " AND DayNumber<=" + end_days[3].ToString());

                        foreach (DataRow dr in drs1)
                        {
                            dt_attendance_term1.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs2)
                        {
                            dt_attendance_term2.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs3)
                        {
                            dt_attendance_term3.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs4)
                        {
                            dt_attendance_term4.ImportRow(dr);
                        }
#endregion
                    }
                    else
                    if (theGPAterm == 15)
// Five Terms in a period of time year
                    {
#region term 1
                        // Five terms need at least five entries in end_days.
                        dt_attendance_term1 = dt_attendance_all.Clone();
                        dt_attendance_term2 = dt_attendance_all.Clone();
                        dt_attendance_term3 = dt_attendance_all.Clone();
                        dt_attendance_term4 = dt_attendance_all.Clone();
                        dt_attendance_term5 = dt_attendance_all.Clone();

                        // For five terms with end_days {36, 72, 108, 144, 180}, the terms cover
                        // days 1-36, 37-72, 73-108, 109-144 and 145-180.
                        DataRow[] drs1 = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());
                        DataRow[] drs2 = dt_attendance_all.Select("DayNumber>=" + (end_days[0] + 1) + " AND DayNumber<=" + end_days[1].ToString());
                        DataRow[] drs3 = dt_attendance_all.Select("DayNumber>=" + (end_days[1] + 1) + " AND DayNumber<=" + end_days[2].ToString());
                        DataRow[] drs4 = dt_attendance_all.Select("DayNumber>=" + (end_days[2] + 1) + " AND DayNumber<=" + end_days[3].ToString());
                        DataRow[] drs5 = dt_attendance_all.Select("DayNumber>=" + (end_days[3] + 1) + " AND DayNumber<=" + end_days[4].ToString());

                        foreach (DataRow dr in drs1)
                        {
                            dt_attendance_term1.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs2)
                        {
                            dt_attendance_term2.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs3)
                        {
                            dt_attendance_term3.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs4)
                        {
                            dt_attendance_term4.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs5)
                        {
                            dt_attendance_term5.ImportRow(dr);
                        }
#endregion
                    }
                    else
                    if (theGPAterm == 16)
// Six Terms in a period of time year
                    {
#region term 1
                        // This is the only branch that assigns all six outputs, and end_days must
                        // hold six entries.
                        dt_attendance_term1 = dt_attendance_all.Clone();
                        dt_attendance_term2 = dt_attendance_all.Clone();
                        dt_attendance_term3 = dt_attendance_all.Clone();
                        dt_attendance_term4 = dt_attendance_all.Clone();
                        dt_attendance_term5 = dt_attendance_all.Clone();
                        dt_attendance_term6 = dt_attendance_all.Clone();

                        DataRow[] drs1 = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());
                        DataRow[] drs2 = dt_attendance_all.Select("DayNumber>=" + (end_days[0] + 1) + " AND DayNumber<=" + end_days[1].ToString());
                        DataRow[] drs3 = dt_attendance_all.Select("DayNumber>=" + (end_days[1] + 1) + " AND DayNumber<=" + end_days[2].ToString());
                        DataRow[] drs4 = dt_attendance_all.Select("DayNumber>=" + (end_days[2] + 1) + " AND DayNumber<=" + end_days[3].ToString());
                        DataRow[] drs5 = dt_attendance_all.Select("DayNumber>=" + (end_days[3] + 1) + " AND DayNumber<=" + end_days[4].ToString());
                        // Term 6 starts the day after end_days[4] and ends at end_days[5]. With
                        // end_days {30, 60, 90, 120, 150, 180}, it covers days 151-180.
                        DataRow[] drs6 = dt_attendance_all.Select("DayNumber>=" + (end_days[4] + 1) + " AND DayNumber<=" + end_days[5].ToString());

                        foreach (DataRow dr in drs1)
                        {
                            dt_attendance_term1.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs2)
                        {
                            dt_attendance_term2.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs3)
                        {
                            dt_attendance_term3.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs4)
                        {
                            dt_attendance_term4.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs5)
                        {
                            dt_attendance_term5.ImportRow(dr);
                        }
                        foreach (DataRow dr in drs6)
                        {
                            dt_attendance_term6.ImportRow(dr);
                        }
#endregion
                    }
                    // theGPAterm values outside 11 to 16 leave every output null here.
                    break;

                // This case does not test theGPAterm: it always builds a single term covering days
                // 1 through end_days[0].
                case 35:
// YEARS
                    {
#region term 1
                        dt_attendance_term1 = dt_attendance_all.Clone();

                        select_dtr = dt_attendance_all.Select("DayNumber>=" + 1 + " AND DayNumber<=" + end_days[0].ToString());

                        for (int i = 0; i < select_dtr.Length; i++)
                        {
                            DataRow dr = select_dtr[i];

                            dt_attendance_term1.ImportRow(dr);
                        }
#endregion
                    }
                    // Any term_type other than 2, 4, 8, 11 or 35 matches no case, so all outputs
                    // stay null.
                    break;
            }

        }

        #endregion

        //----- EnsureRecordExists_AttendanceLastLocation
        public static void EnsureRecordExists_AttendanceLastLocation(string stuRefNum, string login_user, MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY)
        {
            // Both tables are picked by school year only, not by building.
            string sqlTablename_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            // AttLastLocation
            string sqlTablename_AttLastLocation = SqlTableDefinitions_Thread_Safe.GetAYearTablename("AttLastLocation", yearXXYY);

            // The query joins Students to AttLastLocation, so it returns no rows either when the
            // student has no location row or when the student is absent from Students. In both
            // cases the insert below runs.
            if (DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                                                                                " s.StudentID " +
                                                                                ", s.StuRefNum " +
                                                                                ", s.LastName " +
                                                                                ", s.FirstName " +
                                                                                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                                                                                ", s.Grade " +
                                                                                ", s.IncludeInAttendance " +
                                                                                ", l.LastLocation " +
                                                                                " FROM " + sqlTablename_Students + " s " +
                                                                                " JOIN " + sqlTablename_AttLastLocation + " l " +
                                                                                " ON s.StuRefNum = l.StuRefNum " +
                                                                                " WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "';",
                                                                                myConnection).Rows.Count == 0)
            {

                // Values are given by position with no column list, so they must match the table's
                // column order: the escaped student reference, 0, the escaped login user (empty
                // when null), and the server's NOW().
                DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTablename_AttLastLocation + " VALUES ('" + MySqlHelper.EscapeString(stuRefNum ?? "") + "', 0, '" + MySqlHelper.EscapeString(login_user ?? "") + "', NOW());", myConnection);
            }

        }

        //----- PeriodAttendance_CheckAbsentDaysInATerm
        public static DataTable PeriodAttendance_CheckAbsentDaysInATerm(int theTerm, int theCutoff, int dbBldgNum, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // PeriodAttendance
            string sqlTablename_PeriodAttendance = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, dbBldgNum);
            // DayNames
            string sqlTablename_DayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            // Sysinfo_TermDates
            string sqlTablename_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBldgNum);
            // Students
            string sqlTablename_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            // A PeriodAttendance row counts when any of its ten period codes, Per00 through Per09,
            // is 1 or 2, and its day's date falls between the start and end dates of the term row
            // whose TermCode equals theTerm. Rows are grouped per student, and HAVING keeps only
            // students with at least theCutoff matching rows. With theCutoff 3, a student with
            // four matching rows appears with AbsentDays 4, and one with two does not. A cutoff of
            // 0 or 1 returns every student with at least one matching row.
            DataTable dt_results = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT COUNT(p.DayNum) AS AbsentDays, p.StuRefNum, s.LastName, s.FirstName, s.MiddleName, s.Grade FROM " + sqlTablename_PeriodAttendance + " p " +
                                                                                   " JOIN " + sqlTablename_DayNames + " d ON d.DayNumber = p.DayNum " +
                                                                                   " JOIN " + sqlTablename_TermDates + " td ON td.TermCode = " + theTerm.ToString() +
                                                                                   " JOIN " + sqlTablename_Students + " s ON s.StuRefNum = p.StuRefNum" +
                                                                                   " WHERE (" +
                                                                                                "  p.Per00AttendCode IN (1,2) OR p.Per01AttendCode IN (1,2) OR p.Per02AttendCode IN (1,2) OR p.Per03AttendCode IN (1,2) OR p.Per04AttendCode IN (1,2) OR " +
                                                                                                "  p.Per05AttendCode IN (1,2) OR p.Per06AttendCode IN (1,2) OR p.Per07AttendCode IN (1,2) OR p.Per08AttendCode IN (1,2) OR p.Per09AttendCode IN (1,2)" +
                                                                                            ") AND d.DayDate BETWEEN td.StartDate AND td.EndDate " +
                                                                                    " GROUP BY p.StuRefNum" +
                                                                                    " HAVING COUNT(p.DayNum) >= " + theCutoff.ToString() + ";", myConnection);


            // The result has AbsentDays, StuRefNum, LastName, FirstName, MiddleName and Grade
            // columns. It is empty, not null, when no student reaches the cutoff.
            return dt_results;
        }

        #endregion
    }
}
