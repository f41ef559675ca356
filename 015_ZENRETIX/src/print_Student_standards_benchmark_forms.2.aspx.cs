/*
 * Builds a student's attendance summary rows for a standards and benchmark report.
 * GetStudentAttendance first scans the attendance nodes in arrStuInfo to decide which term types
 * (semester, quarter, trimester, hex, summer) to fill. It then calls
 * Attendance_thread_safe.CalculateStudentAttendanceCounts once per needed term, passing that
 * term's attendance table and a day-number range built from FirstDayOfSchool and the end_day_*
 * fields of the page class. The first row of each result supplies seven measures, which become
 * seven rows appended to the shared _dtAttendance table, with one column per term plus a Total for
 * the chosen term type. arrStuInfo, _stuRefNum, the end_day_* fields and _dtAttendance must all be
 * set before the call.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using ZenretixFileProcessing;
using Newtonsoft.Json;
using TelmeLio;
using RalraTo;

using VelleLor;

using DataAccess = TelmeLio.DataAccess;

public partial class print_Student_standards_benchmark_forms_output
{
    /// <summary>
    /// Each dt_attendance_* table is passed only to the calculation for its own term, so a table
    /// for a term that is not selected is never read. The counts are keyed by the _stuRefNum field
    /// converted to Int64. theGPAterm, from 2 to 16, says how far into the year to count, and
    /// FirstDayOfSchool opens the first range of every term type except summer. Nothing is
    /// returned: the method's only output is the seven rows appended to _dtAttendance, and repeated
    /// calls keep appending.
    /// </summary>
    protected void GetStudentAttendance(String StuRefNum, DataTable dt_attendance_sem1, DataTable dt_attendance_sem2, DataTable dt_attendance_qtr1, DataTable dt_attendance_qtr2, DataTable dt_attendance_qtr3, DataTable dt_attendance_qtr4, DataTable dt_attendance_tri1, DataTable dt_attendance_tri2, DataTable dt_attendance_tri3, DataTable dt_attendance_hex1, DataTable dt_attendance_hex2, DataTable dt_attendance_hex3, DataTable dt_attendance_hex4, DataTable dt_attendance_hex5, DataTable dt_attendance_hex6, DataTable dt_attendance_summer, Int32 theGPAterm,Int32 FirstDayOfSchool)
    {

        // Selects which Total formula runs at the end. It is tested against 2, 4, 8, 11 and 35.
        // Any other value, including the starting 0, leaves the Total column of all seven rows
        // unassigned. The loop below sets it first, and the theGPAterm block may then override it.
        int neededAttTerms = 0;
        // Set when an attendance node starts with "Y". It does not pick a term type itself; it
        // hands the choice to theGPAterm in the block guarded by this flag.
        bool _need_attendance_ = false;
        // One flag per term type. Each flag, once true, unlocks its own block further down. Those
        // blocks run independently, so several term types can be filled in one call.
        bool _need_sem_ = false;
        bool _need_qtr_ = false;
        bool _need_tri_ = false;
        bool _need_hex_ = false;
        bool _need_summ_ = false;

        // Walks every report node, acting only on attendance nodes. With several attendance nodes
        // the flags accumulate, but neededAttTerms keeps the value from the last node that
        // matched. For example, a "Q..." node followed by an "S..." node fills both the quarter
        // and semester columns, yet the Total sums only the two semesters, because neededAttTerms
        // ends at 2.
        foreach (VelleLor.SnBReportNodes n in arrStuInfo)
        {
            if (n.Type == "<<Attendance>>")
            {

                // Only the first character of AttTerm is kept, so it is compared against
                // one-letter codes. A null AttTerm throws NullReferenceException here, and an
                // empty one throws ArgumentOutOfRangeException. Either stops the whole method
                // before any row is added.
                var _first_FIVE_chars_of_attendancecolumn = n.AttTerm.Substring(0, 1);

                //determine if attendance is needed
                if (_first_FIVE_chars_of_attendancecolumn == "Y")
                {
                    // A "Y" node leaves neededAttTerms untouched. Because only one character is
                    // compared, a node is either "Y" or one type letter, never both. A report that
                    // wants both the theGPAterm-driven counts and a fixed type therefore needs two
                    // separate attendance nodes.
                    _need_attendance_ = true;
                }

                //determine what attendance type is needed
                if (_first_FIVE_chars_of_attendancecolumn == "S")
                {
                    // 2 is the key the Total selection uses to sum Sem1 and Sem2. It is also the
                    // lowest theGPAterm that the later block treats as a semester term.
                    neededAttTerms = 2;
                    _need_sem_ = true;
                }

                if (_first_FIVE_chars_of_attendancecolumn == "Q")
                {
                    // 4 is the key the Total selection uses to sum the four quarters. It matches
                    // the value the theGPAterm block sets for terms 4 to 7.
                    neededAttTerms = 4;
                    _need_qtr_ = true;
                }

                if (_first_FIVE_chars_of_attendancecolumn == "T")
                {
                    // 8 is the key the Total selection uses to sum the three trimesters. It
                    // matches the value the theGPAterm block sets for terms 8 to 10.
                    neededAttTerms = 8;
                    _need_tri_ = true;
                }

                if (_first_FIVE_chars_of_attendancecolumn == "H")
                {
                    // 11 is the key the Total selection uses to sum the six hex terms. It matches
                    // the value the theGPAterm block sets for terms 11 to 16.
                    neededAttTerms = 11;
                    _need_hex_ = true;
                }

                if (_first_FIVE_chars_of_attendancecolumn == "Sm")
                {
                    neededAttTerms = 35;
                    _need_summ_ = true;
                }
            }
        }

        //GRADING TERM IDENTIFIERS
        double _sem_1_excused_absence_ = 0;
        // Each measure has 15 counters: 2 semesters, 4 quarters, 3 trimesters and 6 hex terms. All
        // start at zero, and a term that none of the branches below computes is written to the
        // report as 0 rather than left empty. So a 0 in the output can mean either no events or no
        // calculation.
        double _sem_2_excused_absence_ = 0;
        double _qtr_1_excused_absence_ = 0;
        double _qtr_2_excused_absence_ = 0;
        double _qtr_3_excused_absence_ = 0;
        double _qtr_4_excused_absence_ = 0;
        double _tri_1_excused_absence_ = 0;
        double _tri_2_excused_absence_ = 0;
        double _tri_3_excused_absence_ = 0;
        double _hex_1_excused_absence_ = 0;
        double _hex_2_excused_absence_ = 0;
        double _hex_3_excused_absence_ = 0;
        double _hex_4_excused_absence_ = 0;
        double _hex_5_excused_absence_ = 0;
        double _hex_6_excused_absence_ = 0;

        // Unexcused absences per term, read from the AbsentUnexcused column of each calculation
        // result.
        double _sem_1_unexcused_absence_ = 0;
        double _sem_2_unexcused_absence_ = 0;
        double _qtr_1_unexcused_absence_ = 0;
        double _qtr_2_unexcused_absence_ = 0;
        double _qtr_3_unexcused_absence_ = 0;
        double _qtr_4_unexcused_absence_ = 0;
        double _tri_1_unexcused_absence_ = 0;
        double _tri_2_unexcused_absence_ = 0;
        double _tri_3_unexcused_absence_ = 0;
        double _hex_1_unexcused_absence_ = 0;
        double _hex_2_unexcused_absence_ = 0;
        double _hex_3_unexcused_absence_ = 0;
        double _hex_4_unexcused_absence_ = 0;
        double _hex_5_unexcused_absence_ = 0;
        double _hex_6_unexcused_absence_ = 0;

        // The totals are read as returned, from AbsentTotal and later TardyTotal. They are not
        // recomputed here as excused plus unexcused, so they agree with those two columns only if
        // the calculator makes them agree.
        double _sem_1_total_absence_ = 0;
        double _sem_2_total_absence_ = 0;
        double _qtr_1_total_absence_ = 0;
        double _qtr_2_total_absence_ = 0;
        double _qtr_3_total_absence_ = 0;
        double _qtr_4_total_absence_ = 0;
        double _tri_1_total_absence_ = 0;
        double _tri_2_total_absence_ = 0;
        double _tri_3_total_absence_ = 0;
        double _hex_1_total_absence_ = 0;
        double _hex_2_total_absence_ = 0;
        double _hex_3_total_absence_ = 0;
        double _hex_4_total_absence_ = 0;
        double _hex_5_total_absence_ = 0;
        double _hex_6_total_absence_ = 0;

        // Excused tardies per term, read from TardyExcused and written to the "Tdy Ex" row.
        double _sem_1_excused_tardy_ = 0;
        double _sem_2_excused_tardy_ = 0;
        double _qtr_1_excused_tardy_ = 0;
        double _qtr_2_excused_tardy_ = 0;
        double _qtr_3_excused_tardy_ = 0;
        double _qtr_4_excused_tardy_ = 0;
        double _tri_1_excused_tardy_ = 0;
        double _tri_2_excused_tardy_ = 0;
        double _tri_3_excused_tardy_ = 0;
        double _hex_1_excused_tardy_ = 0;
        double _hex_2_excused_tardy_ = 0;
        double _hex_3_excused_tardy_ = 0;
        double _hex_4_excused_tardy_ = 0;
        double _hex_5_excused_tardy_ = 0;
        double _hex_6_excused_tardy_ = 0;

        // Unexcused tardies per term, read from TardyUnexcused and written to the "Tdy Un" row.
        double _sem_1_unexcused_tardy_ = 0;
        double _sem_2_unexcused_tardy_ = 0;
        double _qtr_1_unexcused_tardy_ = 0;
        double _qtr_2_unexcused_tardy_ = 0;
        double _qtr_3_unexcused_tardy_ = 0;
        double _qtr_4_unexcused_tardy_ = 0;
        double _tri_1_unexcused_tardy_ = 0;
        double _tri_2_unexcused_tardy_ = 0;
        double _tri_3_unexcused_tardy_ = 0;
        double _hex_1_unexcused_tardy_ = 0;
        double _hex_2_unexcused_tardy_ = 0;
        double _hex_3_unexcused_tardy_ = 0;
        double _hex_4_unexcused_tardy_ = 0;
        double _hex_5_unexcused_tardy_ = 0;
        double _hex_6_unexcused_tardy_ = 0;

        // Tardy totals per term, read from TardyTotal and written to the row labelled "TdyTot".
        double _sem_1_total_tardy_ = 0;
        double _sem_2_total_tardy_ = 0;
        double _qtr_1_total_tardy_ = 0;
        double _qtr_2_total_tardy_ = 0;
        double _qtr_3_total_tardy_ = 0;
        double _qtr_4_total_tardy_ = 0;
        double _tri_1_total_tardy_ = 0;
        double _tri_2_total_tardy_ = 0;
        double _tri_3_total_tardy_ = 0;
        double _hex_1_total_tardy_ = 0;
        double _hex_2_total_tardy_ = 0;
        double _hex_3_total_tardy_ = 0;
        double _hex_4_total_tardy_ = 0;
        double _hex_5_total_tardy_ = 0;
        double _hex_6_total_tardy_ = 0;

        // Present counts per term, read from PresentTotal and written to the "Present" row.
        double _sem_1_present_ = 0;
        double _sem_2_present_ = 0;
        double _qtr_1_present_ = 0;
        double _qtr_2_present_ = 0;
        double _qtr_3_present_ = 0;
        double _qtr_4_present_ = 0;
        double _tri_1_present_ = 0;
        double _tri_2_present_ = 0;
        double _tri_3_present_ = 0;
        double _hex_1_present_ = 0;
        double _hex_2_present_ = 0;
        double _hex_3_present_ = 0;
        double _hex_4_present_ = 0;
        double _hex_5_present_ = 0;
        double _hex_6_present_ = 0;

        // Summer has a single set of seven counters. They are filled only by the summer block and
        // feed both the Summer column and, when neededAttTerms is 35, the Total column.
        double _summer_1_excused_absence_ = 0;
        double _summer_1_unexcused_absence_ = 0;
        double _summer_1_total_absence_ = 0;
        double _summer_1_excused_tardy_ = 0;
        double _summer_1_unexcused_tardy_ = 0;
        double _summer_1_total_tardy_ = 0;
        double _summer_1_present_ = 0;

        // When a "Y" node was seen, theGPAterm alone picks the term type and how many terms to
        // fill. Terms 2-3 are semesters, 4-7 quarters, 8-10 trimesters and 11-16 hex terms. Each
        // step fills one more term of its type, counted from the first. A theGPAterm outside 2 to
        // 16 matches no branch, computes nothing here and leaves neededAttTerms as the loop left
        // it.
        if (_need_attendance_)
        {
            // GPA term 2 fills only semester 1. Its range runs from FirstDayOfSchool to
            // end_day_sem_1, and neededAttTerms becomes 2, so the Total is Sem1 plus a Sem2 that
            // is still 0.
            if (theGPAterm == 2)
            {
                neededAttTerms = 2;
                DataTable thisTable = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_sem1, FirstDayOfSchool, end_day_sem_1);
                _sem_1_excused_absence_ = Convert.ToDouble(thisTable.Rows[0]["AbsentExcused"]);
                _sem_1_unexcused_absence_ = Convert.ToDouble(thisTable.Rows[0]["AbsentUnexcused"]);
                _sem_1_total_absence_ = Convert.ToDouble(thisTable.Rows[0]["AbsentTotal"]);

                _sem_1_excused_tardy_ = Convert.ToDouble(thisTable.Rows[0]["TardyExcused"]);
                _sem_1_unexcused_tardy_ = Convert.ToDouble(thisTable.Rows[0]["TardyUnexcused"]);
                _sem_1_total_tardy_ = Convert.ToDouble(thisTable.Rows[0]["TardyTotal"]);

                _sem_1_present_ = Convert.ToDouble(thisTable.Rows[0]["PresentTotal"]);
            }
            // GPA term 3 fills both semesters. Semester 2 starts one day number after
            // end_day_sem_1, so the two ranges do not share a boundary day as a bound. For
            // example, with FirstDayOfSchool 1, end_day_sem_1 90 and end_day_sem_2 180, the ranges
            // are 1-90 and 91-180.
            if (theGPAterm == 3)
            {
                neededAttTerms = 2;
                DataTable dt_sem1 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_sem1, FirstDayOfSchool, end_day_sem_1);
                _sem_1_excused_absence_ = Convert.ToDouble(dt_sem1.Rows[0]["AbsentExcused"]);
                _sem_1_unexcused_absence_ = Convert.ToDouble(dt_sem1.Rows[0]["AbsentUnexcused"]);
                _sem_1_total_absence_ = Convert.ToDouble(dt_sem1.Rows[0]["AbsentTotal"]);

                _sem_1_excused_tardy_ = Convert.ToDouble(dt_sem1.Rows[0]["TardyExcused"]);
                _sem_1_unexcused_tardy_ = Convert.ToDouble(dt_sem1.Rows[0]["TardyUnexcused"]);
                _sem_1_total_tardy_ = Convert.ToDouble(dt_sem1.Rows[0]["TardyTotal"]);

                _sem_1_present_ = Convert.ToDouble(dt_sem1.Rows[0]["PresentTotal"]);

                // Semester 2 reads from its own table, dt_attendance_sem2, not the semester 1
                // table. Each term's source must be passed in the matching parameter.
                DataTable dt_sem2 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_sem2, end_day_sem_1 + 1, end_day_sem_2);
                _sem_2_excused_absence_ = Convert.ToDouble(dt_sem2.Rows[0]["AbsentExcused"]);
                _sem_2_unexcused_absence_ = Convert.ToDouble(dt_sem2.Rows[0]["AbsentUnexcused"]);
                _sem_2_total_absence_ = Convert.ToDouble(dt_sem2.Rows[0]["AbsentTotal"]);

                _sem_2_excused_tardy_ = Convert.ToDouble(dt_sem2.Rows[0]["TardyExcused"]);
                _sem_2_unexcused_tardy_ = Convert.ToDouble(dt_sem2.Rows[0]["TardyUnexcused"]);
                _sem_2_total_tardy_ = Convert.ToDouble(dt_sem2.Rows[0]["TardyTotal"]);

                _sem_2_present_ = Convert.ToDouble(dt_sem2.Rows[0]["PresentTotal"]);
            }
            // GPA term 4 fills quarter 1 only, over FirstDayOfSchool to end_day_qtr_1. Quarters
            // 2-4 stay 0 unless the quarter block below adds them.
            if (theGPAterm == 4)
            {
                neededAttTerms = 4;
                DataTable dt_qrt1 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_qtr1, FirstDayOfSchool, end_day_qtr_1);
                _qtr_1_excused_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentExcused"]);
                _qtr_1_unexcused_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentUnexcused"]);
                _qtr_1_total_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentTotal"]);

                _qtr_1_excused_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyExcused"]);
                _qtr_1_unexcused_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyUnexcused"]);
                _qtr_1_total_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyTotal"]);

                _qtr_1_present_ = Convert.ToDouble(dt_qrt1.Rows[0]["PresentTotal"]);
            }
            // GPA term 5 fills quarters 1 and 2. For example, with FirstDayOfSchool 1,
            // end_day_qtr_1 45 and end_day_qtr_2 90, the ranges passed are 1-45 and 46-90.
            if (theGPAterm == 5)
            {
                neededAttTerms = 4;
                DataTable dt_qrt1 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_qtr1, FirstDayOfSchool, end_day_qtr_1);
                _qtr_1_excused_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentExcused"]);
                _qtr_1_unexcused_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentUnexcused"]);
                _qtr_1_total_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentTotal"]);

                _qtr_1_excused_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyExcused"]);
                _qtr_1_unexcused_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyUnexcused"]);
                _qtr_1_total_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyTotal"]);

                _qtr_1_present_ = Convert.ToDouble(dt_qrt1.Rows[0]["PresentTotal"]);

                // Each later quarter starts at the previous quarter's end day plus one. Changing
                // one end_day_qtr_* field therefore moves the end of one quarter and the start of
                // the next.
                DataTable dt_qrt2 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_qtr2, end_day_qtr_1 + 1, end_day_qtr_2);
                _qtr_2_excused_absence_ = Convert.ToDouble(dt_qrt2.Rows[0]["AbsentExcused"]);
                _qtr_2_unexcused_absence_ = Convert.ToDouble(dt_qrt2.Rows[0]["AbsentUnexcused"]);
                _qtr_2_total_absence_ = Convert.ToDouble(dt_qrt2.Rows[0]["AbsentTotal"]);

                _qtr_2_excused_tardy_ = Convert.ToDouble(dt_qrt2.Rows[0]["TardyExcused"]);
                _qtr_2_unexcused_tardy_ = Convert.ToDouble(dt_qrt2.Rows[0]["TardyUnexcused"]);
                _qtr_2_total_tardy_ = Convert.ToDouble(dt_qrt2.Rows[0]["TardyTotal"]);

                _qtr_2_present_ = Convert.ToDouble(dt_qrt2.Rows[0]["PresentTotal"]);
            }
            // GPA term 6 fills quarters 1 to 3 with back-to-back ranges. Quarter 4 remains 0
            // unless the quarter block below computes it.
            if (theGPAterm == 6)
            {
                neededAttTerms = 4;
                DataTable dt_qrt1 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_qtr1, FirstDayOfSchool, end_day_qtr_1);
                _qtr_1_excused_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentExcused"]);
                _qtr_1_unexcused_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentUnexcused"]);
                _qtr_1_total_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentTotal"]);

                _qtr_1_excused_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyExcused"]);
                _qtr_1_unexcused_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyUnexcused"]);
                _qtr_1_total_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyTotal"]);

                _qtr_1_present_ = Convert.ToDouble(dt_qrt1.Rows[0]["PresentTotal"]);

                DataTable dt_qrt2 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_qtr2, end_day_qtr_1 + 1, end_day_qtr_2);
                _qtr_2_excused_absence_ = Convert.ToDouble(dt_qrt2.Rows[0]["AbsentExcused"]);
                _qtr_2_unexcused_absence_ = Convert.ToDouble(dt_qrt2.Rows[0]["AbsentUnexcused"]);
                _qtr_2_total_absence_ = Convert.ToDouble(dt_qrt2.Rows[0]["AbsentTotal"]);

                _qtr_2_excused_tardy_ = Convert.ToDouble(dt_qrt2.Rows[0]["TardyExcused"]);
                _qtr_2_unexcused_tardy_ = Convert.ToDouble(dt_qrt2.Rows[0]["TardyUnexcused"]);
                _qtr_2_total_tardy_ = Convert.ToDouble(dt_qrt2.Rows[0]["TardyTotal"]);

                _qtr_2_present_ = Convert.ToDouble(dt_qrt2.Rows[0]["PresentTotal"]);

                // Quarter 3 runs from end_day_qtr_2 + 1 to end_day_qtr_3 and reads
                // dt_attendance_qtr3.
                DataTable dt_qrt3 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_qtr3, end_day_qtr_2 + 1, end_day_qtr_3);
                _qtr_3_excused_absence_ = Convert.ToDouble(dt_qrt3.Rows[0]["AbsentExcused"]);
                _qtr_3_unexcused_absence_ = Convert.ToDouble(dt_qrt3.Rows[0]["AbsentUnexcused"]);
                _qtr_3_total_absence_ = Convert.ToDouble(dt_qrt3.Rows[0]["AbsentTotal"]);

                _qtr_3_excused_tardy_ = Convert.ToDouble(dt_qrt3.Rows[0]["TardyExcused"]);
                _qtr_3_unexcused_tardy_ = Convert.ToDouble(dt_qrt3.Rows[0]["TardyUnexcused"]);
                _qtr_3_total_tardy_ = Convert.ToDouble(dt_qrt3.Rows[0]["TardyTotal"]);

                _qtr_3_present_ = Convert.ToDouble(dt_qrt3.Rows[0]["PresentTotal"]);
            }

            // GPA term 7 fills all four quarters, so the quarter Total covers the whole range from
            // FirstDayOfSchool to end_day_qtr_4.
            if (theGPAterm == 7)
            {
                neededAttTerms = 4;
                DataTable dt_qrt1 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_qtr1, FirstDayOfSchool, end_day_qtr_1);
                _qtr_1_excused_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentExcused"]);
                _qtr_1_unexcused_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentUnexcused"]);
                _qtr_1_total_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentTotal"]);

                _qtr_1_excused_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyExcused"]);
                _qtr_1_unexcused_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyUnexcused"]);
                _qtr_1_total_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyTotal"]);

                _qtr_1_present_ = Convert.ToDouble(dt_qrt1.Rows[0]["PresentTotal"]);

                DataTable dt_qrt2 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_qtr2, end_day_qtr_1 + 1, end_day_qtr_2);
                _qtr_2_excused_absence_ = Convert.ToDouble(dt_qrt2.Rows[0]["AbsentExcused"]);
                _qtr_2_unexcused_absence_ = Convert.ToDouble(dt_qrt2.Rows[0]["AbsentUnexcused"]);
                _qtr_2_total_absence_ = Convert.ToDouble(dt_qrt2.Rows[0]["AbsentTotal"]);

                _qtr_2_excused_tardy_ = Convert.ToDouble(dt_qrt2.Rows[0]["TardyExcused"]);
                _qtr_2_unexcused_tardy_ = Convert.ToDouble(dt_qrt2.Rows[0]["TardyUnexcused"]);
                _qtr_2_total_tardy_ = Convert.ToDouble(dt_qrt2.Rows[0]["TardyTotal"]);

                _qtr_2_present_ = Convert.ToDouble(dt_qrt2.Rows[0]["PresentTotal"]);

                DataTable dt_qrt3 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_qtr3, end_day_qtr_2 + 1, end_day_qtr_3);
                _qtr_3_excused_absence_ = Convert.ToDouble(dt_qrt3.Rows[0]["AbsentExcused"]);
                _qtr_3_unexcused_absence_ = Convert.ToDouble(dt_qrt3.Rows[0]["AbsentUnexcused"]);
                _qtr_3_total_absence_ = Convert.ToDouble(dt_qrt3.Rows[0]["AbsentTotal"]);

                _qtr_3_excused_tardy_ = Convert.ToDouble(dt_qrt3.Rows[0]["TardyExcused"]);
                _qtr_3_unexcused_tardy_ = Convert.ToDouble(dt_qrt3.Rows[0]["TardyUnexcused"]);
                _qtr_3_total_tardy_ = Convert.ToDouble(dt_qrt3.Rows[0]["TardyTotal"]);

                _qtr_3_present_ = Convert.ToDouble(dt_qrt3.Rows[0]["PresentTotal"]);

                // Quarter 4 closes the quarter sequence at end_day_qtr_4.
                DataTable dt_qrt4 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_qtr4, end_day_qtr_3 + 1, end_day_qtr_4);
                _qtr_4_excused_absence_ = Convert.ToDouble(dt_qrt4.Rows[0]["AbsentExcused"]);
                _qtr_4_unexcused_absence_ = Convert.ToDouble(dt_qrt4.Rows[0]["AbsentUnexcused"]);
                _qtr_4_total_absence_ = Convert.ToDouble(dt_qrt4.Rows[0]["AbsentTotal"]);

                _qtr_4_excused_tardy_ = Convert.ToDouble(dt_qrt4.Rows[0]["TardyExcused"]);
                _qtr_4_unexcused_tardy_ = Convert.ToDouble(dt_qrt4.Rows[0]["TardyUnexcused"]);
                _qtr_4_total_tardy_ = Convert.ToDouble(dt_qrt4.Rows[0]["TardyTotal"]);

                _qtr_4_present_ = Convert.ToDouble(dt_qrt4.Rows[0]["PresentTotal"]);
            }

            // GPA term 8 fills trimester 1 only and sets neededAttTerms to 8, so the Total uses
            // the three trimester columns, of which only Tri1 is nonzero.
            if (theGPAterm == 8)
            {
                neededAttTerms = 8;
                DataTable dt_tri1 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_tri1, FirstDayOfSchool, end_day_tri_1);
                _tri_1_excused_absence_ = Convert.ToDouble(dt_tri1.Rows[0]["AbsentExcused"]);
                _tri_1_unexcused_absence_ = Convert.ToDouble(dt_tri1.Rows[0]["AbsentUnexcused"]);
                _tri_1_total_absence_ = Convert.ToDouble(dt_tri1.Rows[0]["AbsentTotal"]);

                _tri_1_excused_tardy_ = Convert.ToDouble(dt_tri1.Rows[0]["TardyExcused"]);
                _tri_1_unexcused_tardy_ = Convert.ToDouble(dt_tri1.Rows[0]["TardyUnexcused"]);
                _tri_1_total_tardy_ = Convert.ToDouble(dt_tri1.Rows[0]["TardyTotal"]);

                _tri_1_present_ = Convert.ToDouble(dt_tri1.Rows[0]["PresentTotal"]);
            }
            // GPA term 9 fills trimesters 1 and 2, with trimester 2 starting one day after
            // end_day_tri_1.
            if (theGPAterm == 9)
            {
                neededAttTerms = 8;
                DataTable dt_tri1 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_tri1, FirstDayOfSchool, end_day_tri_1);
                _tri_1_excused_absence_ = Convert.ToDouble(dt_tri1.Rows[0]["AbsentExcused"]);
                _tri_1_unexcused_absence_ = Convert.ToDouble(dt_tri1.Rows[0]["AbsentUnexcused"]);
                _tri_1_total_absence_ = Convert.ToDouble(dt_tri1.Rows[0]["AbsentTotal"]);

                _tri_1_excused_tardy_ = Convert.ToDouble(dt_tri1.Rows[0]["TardyExcused"]);
                _tri_1_unexcused_tardy_ = Convert.ToDouble(dt_tri1.Rows[0]["TardyUnexcused"]);
                _tri_1_total_tardy_ = Convert.ToDouble(dt_tri1.Rows[0]["TardyTotal"]);

                _tri_1_present_ = Convert.ToDouble(dt_tri1.Rows[0]["PresentTotal"]);

                DataTable dt_tri2 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_tri2, end_day_tri_1 + 1, end_day_tri_2);
                _tri_2_excused_absence_ = Convert.ToDouble(dt_tri2.Rows[0]["AbsentExcused"]);
                _tri_2_unexcused_absence_ = Convert.ToDouble(dt_tri2.Rows[0]["AbsentUnexcused"]);
                _tri_2_total_absence_ = Convert.ToDouble(dt_tri2.Rows[0]["AbsentTotal"]);

                _tri_2_excused_tardy_ = Convert.ToDouble(dt_tri2.Rows[0]["TardyExcused"]);
                _tri_2_unexcused_tardy_ = Convert.ToDouble(dt_tri2.Rows[0]["TardyUnexcused"]);
                _tri_2_total_tardy_ = Convert.ToDouble(dt_tri2.Rows[0]["TardyTotal"]);

                _tri_2_present_ = Convert.ToDouble(dt_tri2.Rows[0]["PresentTotal"]);
            }
            // GPA term 10 fills all three trimesters, ending at end_day_tri_3.
            if (theGPAterm == 10)
            {
                neededAttTerms = 8;
                DataTable dt_tri1 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_tri1, FirstDayOfSchool, end_day_tri_1);
                _tri_1_excused_absence_ = Convert.ToDouble(dt_tri1.Rows[0]["AbsentExcused"]);
                _tri_1_unexcused_absence_ = Convert.ToDouble(dt_tri1.Rows[0]["AbsentUnexcused"]);
                _tri_1_total_absence_ = Convert.ToDouble(dt_tri1.Rows[0]["AbsentTotal"]);

                _tri_1_excused_tardy_ = Convert.ToDouble(dt_tri1.Rows[0]["TardyExcused"]);
                _tri_1_unexcused_tardy_ = Convert.ToDouble(dt_tri1.Rows[0]["TardyUnexcused"]);
                _tri_1_total_tardy_ = Convert.ToDouble(dt_tri1.Rows[0]["TardyTotal"]);

                _tri_1_present_ = Convert.ToDouble(dt_tri1.Rows[0]["PresentTotal"]);

                DataTable dt_tri2 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_tri2, end_day_tri_1 + 1, end_day_tri_2);
                _tri_2_excused_absence_ = Convert.ToDouble(dt_tri2.Rows[0]["AbsentExcused"]);
                _tri_2_unexcused_absence_ = Convert.ToDouble(dt_tri2.Rows[0]["AbsentUnexcused"]);
                _tri_2_total_absence_ = Convert.ToDouble(dt_tri2.Rows[0]["AbsentTotal"]);

                _tri_2_excused_tardy_ = Convert.ToDouble(dt_tri2.Rows[0]["TardyExcused"]);
                _tri_2_unexcused_tardy_ = Convert.ToDouble(dt_tri2.Rows[0]["TardyUnexcused"]);
                _tri_2_total_tardy_ = Convert.ToDouble(dt_tri2.Rows[0]["TardyTotal"]);

                _tri_2_present_ = Convert.ToDouble(dt_tri2.Rows[0]["PresentTotal"]);

                DataTable dt_tri3 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_tri3, end_day_tri_2 + 1, end_day_tri_3);
                _tri_3_excused_absence_ = Convert.ToDouble(dt_tri3.Rows[0]["AbsentExcused"]);
                _tri_3_unexcused_absence_ = Convert.ToDouble(dt_tri3.Rows[0]["AbsentUnexcused"]);
                _tri_3_total_absence_ = Convert.ToDouble(dt_tri3.Rows[0]["AbsentTotal"]);

                _tri_3_excused_tardy_ = Convert.ToDouble(dt_tri3.Rows[0]["TardyExcused"]);
                _tri_3_unexcused_tardy_ = Convert.ToDouble(dt_tri3.Rows[0]["TardyUnexcused"]);
                _tri_3_total_tardy_ = Convert.ToDouble(dt_tri3.Rows[0]["TardyTotal"]);

                _tri_3_present_ = Convert.ToDouble(dt_tri3.Rows[0]["PresentTotal"]);
            }

            // GPA term 11 fills hex term 1 only and sets neededAttTerms to 11, so the Total sums
            // six hex columns, five of them still 0.
            if (theGPAterm == 11)
            {
                neededAttTerms = 11;
                DataTable dt_hex1 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_hex1, FirstDayOfSchool, end_day_hex_1);
                _hex_1_excused_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentExcused"]);
                _hex_1_unexcused_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentUnexcused"]);
                _hex_1_total_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentTotal"]);

                _hex_1_excused_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyExcused"]);
                _hex_1_unexcused_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyUnexcused"]);
                _hex_1_total_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyTotal"]);

                _hex_1_present_ = Convert.ToDouble(dt_hex1.Rows[0]["PresentTotal"]);
            }
            // GPA term 12 fills hex terms 1 and 2. Each hex term after the first starts at the
            // previous end_day_hex_* plus one.
            if (theGPAterm == 12)
            {
                neededAttTerms = 11;
                DataTable dt_hex1 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex1, FirstDayOfSchool, end_day_hex_1);
                _hex_1_excused_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentExcused"]);
                _hex_1_unexcused_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentUnexcused"]);
                _hex_1_total_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentTotal"]);

                _hex_1_excused_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyExcused"]);
                _hex_1_unexcused_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyUnexcused"]);
                _hex_1_total_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyTotal"]);

                _hex_1_present_ = Convert.ToDouble(dt_hex1.Rows[0]["PresentTotal"]);

                DataTable dt_hex2 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex2, end_day_hex_1 + 1, end_day_hex_2);
                _hex_2_excused_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentExcused"]);
                _hex_2_unexcused_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentUnexcused"]);
                _hex_2_total_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentTotal"]);

                _hex_2_excused_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyExcused"]);
                _hex_2_unexcused_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyUnexcused"]);
                _hex_2_total_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyTotal"]);

                _hex_2_present_ = Convert.ToDouble(dt_hex2.Rows[0]["PresentTotal"]);
            }
            // GPA term 13 fills hex terms 1 to 3.
            if (theGPAterm == 13)
            {
                neededAttTerms = 11;
                DataTable dt_hex1 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_hex1, FirstDayOfSchool, end_day_hex_1);
                _hex_1_excused_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentExcused"]);
                _hex_1_unexcused_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentUnexcused"]);
                _hex_1_total_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentTotal"]);

                _hex_1_excused_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyExcused"]);
                _hex_1_unexcused_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyUnexcused"]);
                _hex_1_total_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyTotal"]);

                _hex_1_present_ = Convert.ToDouble(dt_hex1.Rows[0]["PresentTotal"]);

                DataTable dt_hex2 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_hex2, end_day_hex_1 + 1, end_day_hex_2);
                _hex_2_excused_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentExcused"]);
                _hex_2_unexcused_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentUnexcused"]);
                _hex_2_total_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentTotal"]);

                _hex_2_excused_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyExcused"]);
                _hex_2_unexcused_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyUnexcused"]);
                _hex_2_total_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyTotal"]);

                _hex_2_present_ = Convert.ToDouble(dt_hex2.Rows[0]["PresentTotal"]);

                DataTable dt_hex3 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_hex3, end_day_hex_2 + 1, end_day_hex_3);
                _hex_3_excused_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentExcused"]);
                _hex_3_unexcused_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentUnexcused"]);
                _hex_3_total_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentTotal"]);

                _hex_3_excused_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyExcused"]);
                _hex_3_unexcused_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyUnexcused"]);
                _hex_3_total_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyTotal"]);

                _hex_3_present_ = Convert.ToDouble(dt_hex3.Rows[0]["PresentTotal"]);
            }

            // GPA term 14 fills hex terms 1 to 4.
            if (theGPAterm == 14)
            {
                neededAttTerms = 11;
                DataTable dt_hex1 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_hex1, FirstDayOfSchool, end_day_hex_1);
                _hex_1_excused_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentExcused"]);
                _hex_1_unexcused_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentUnexcused"]);
                _hex_1_total_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentTotal"]);

                _hex_1_excused_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyExcused"]);
                _hex_1_unexcused_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyUnexcused"]);
                _hex_1_total_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyTotal"]);

                _hex_1_present_ = Convert.ToDouble(dt_hex1.Rows[0]["PresentTotal"]);

                DataTable dt_hex2 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex2, end_day_hex_1 + 1, end_day_hex_2);
                _hex_2_excused_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentExcused"]);
                _hex_2_unexcused_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentUnexcused"]);
                _hex_2_total_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentTotal"]);

                _hex_2_excused_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyExcused"]);
                _hex_2_unexcused_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyUnexcused"]);
                _hex_2_total_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyTotal"]);

                _hex_2_present_ = Convert.ToDouble(dt_hex2.Rows[0]["PresentTotal"]);

                DataTable dt_hex3 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex3, end_day_hex_2 + 1, end_day_hex_3);
                _hex_3_excused_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentExcused"]);
                _hex_3_unexcused_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentUnexcused"]);
                _hex_3_total_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentTotal"]);

                _hex_3_excused_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyExcused"]);
                _hex_3_unexcused_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyUnexcused"]);
                _hex_3_total_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyTotal"]);

                _hex_3_present_ = Convert.ToDouble(dt_hex3.Rows[0]["PresentTotal"]);

                DataTable dt_hex4 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex4, end_day_hex_3 + 1, end_day_hex_4);
                _hex_4_excused_absence_ = Convert.ToDouble(dt_hex4.Rows[0]["AbsentExcused"]);
                _hex_4_unexcused_absence_ = Convert.ToDouble(dt_hex4.Rows[0]["AbsentUnexcused"]);
                _hex_4_total_absence_ = Convert.ToDouble(dt_hex4.Rows[0]["AbsentTotal"]);

                _hex_4_excused_tardy_ = Convert.ToDouble(dt_hex4.Rows[0]["TardyExcused"]);
                _hex_4_unexcused_tardy_ = Convert.ToDouble(dt_hex4.Rows[0]["TardyUnexcused"]);
                _hex_4_total_tardy_ = Convert.ToDouble(dt_hex4.Rows[0]["TardyTotal"]);

                _hex_4_present_ = Convert.ToDouble(dt_hex4.Rows[0]["PresentTotal"]);
            }
            // GPA term 15 fills hex terms 1 to 5.
            if (theGPAterm == 15)
            {
                neededAttTerms = 11;
                DataTable dt_hex1 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_hex1, FirstDayOfSchool, end_day_hex_1);
                _hex_1_excused_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentExcused"]);
                _hex_1_unexcused_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentUnexcused"]);
                _hex_1_total_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentTotal"]);

                _hex_1_excused_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyExcused"]);
                _hex_1_unexcused_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyUnexcused"]);
                _hex_1_total_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyTotal"]);

                _hex_1_present_ = Convert.ToDouble(dt_hex1.Rows[0]["PresentTotal"]);

                DataTable dt_hex2 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_hex2, end_day_hex_1 + 1, end_day_hex_2);
                _hex_2_excused_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentExcused"]);
                _hex_2_unexcused_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentUnexcused"]);
                _hex_2_total_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentTotal"]);

                _hex_2_excused_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyExcused"]);
                _hex_2_unexcused_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyUnexcused"]);
                _hex_2_total_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyTotal"]);

                _hex_2_present_ = Convert.ToDouble(dt_hex2.Rows[0]["PresentTotal"]);

                DataTable dt_hex3 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex3, end_day_hex_2 + 1, end_day_hex_3);
                _hex_3_excused_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentExcused"]);
                _hex_3_unexcused_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentUnexcused"]);
                _hex_3_total_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentTotal"]);

                _hex_3_excused_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyExcused"]);
                _hex_3_unexcused_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyUnexcused"]);
                _hex_3_total_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyTotal"]);

                _hex_3_present_ = Convert.ToDouble(dt_hex3.Rows[0]["PresentTotal"]);

                DataTable dt_hex4 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex4, end_day_hex_3 + 1, end_day_hex_4);
                _hex_4_excused_absence_ = Convert.ToDouble(dt_hex4.Rows[0]["AbsentExcused"]);
                _hex_4_unexcused_absence_ = Convert.ToDouble(dt_hex4.Rows[0]["AbsentUnexcused"]);
                _hex_4_total_absence_ = Convert.ToDouble(dt_hex4.Rows[0]["AbsentTotal"]);

                _hex_4_excused_tardy_ = Convert.ToDouble(dt_hex4.Rows[0]["TardyExcused"]);
                _hex_4_unexcused_tardy_ = Convert.ToDouble(dt_hex4.Rows[0]["TardyUnexcused"]);
                _hex_4_total_tardy_ = Convert.ToDouble(dt_hex4.Rows[0]["TardyTotal"]);

                _hex_4_present_ = Convert.ToDouble(dt_hex4.Rows[0]["PresentTotal"]);

                DataTable dt_hex5 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex5, end_day_hex_4 + 1, end_day_hex_5);
                _hex_5_excused_absence_ = Convert.ToDouble(dt_hex5.Rows[0]["AbsentExcused"]);
                _hex_5_unexcused_absence_ = Convert.ToDouble(dt_hex5.Rows[0]["AbsentUnexcused"]);
                _hex_5_total_absence_ = Convert.ToDouble(dt_hex5.Rows[0]["AbsentTotal"]);

                _hex_5_excused_tardy_ = Convert.ToDouble(dt_hex5.Rows[0]["TardyExcused"]);
                _hex_5_unexcused_tardy_ = Convert.ToDouble(dt_hex5.Rows[0]["TardyUnexcused"]);
                _hex_5_total_tardy_ = Convert.ToDouble(dt_hex5.Rows[0]["TardyTotal"]);

                _hex_5_present_ = Convert.ToDouble(dt_hex5.Rows[0]["PresentTotal"]);
            }

            // GPA term 16 fills all six hex terms, ending at end_day_hex_6.
            if (theGPAterm == 16)
            {
                neededAttTerms = 11;
                DataTable dt_hex1 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_hex1, FirstDayOfSchool, end_day_hex_1);
                _hex_1_excused_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentExcused"]);
                _hex_1_unexcused_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentUnexcused"]);
                _hex_1_total_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentTotal"]);

                _hex_1_excused_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyExcused"]);
                _hex_1_unexcused_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyUnexcused"]);
                _hex_1_total_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyTotal"]);

                _hex_1_present_ = Convert.ToDouble(dt_hex1.Rows[0]["PresentTotal"]);

                DataTable dt_hex2 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_hex2, end_day_hex_1 + 1, end_day_hex_2);
                _hex_2_excused_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentExcused"]);
                _hex_2_unexcused_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentUnexcused"]);
                _hex_2_total_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentTotal"]);

                _hex_2_excused_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyExcused"]);
                _hex_2_unexcused_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyUnexcused"]);
                _hex_2_total_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyTotal"]);

                _hex_2_present_ = Convert.ToDouble(dt_hex2.Rows[0]["PresentTotal"]);

                DataTable dt_hex3 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex3, end_day_hex_2 + 1, end_day_hex_3);
                _hex_3_excused_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentExcused"]);
                _hex_3_unexcused_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentUnexcused"]);
                _hex_3_total_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentTotal"]);

                _hex_3_excused_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyExcused"]);
                _hex_3_unexcused_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyUnexcused"]);
                _hex_3_total_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyTotal"]);

                _hex_3_present_ = Convert.ToDouble(dt_hex3.Rows[0]["PresentTotal"]);

                DataTable dt_hex4 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex4, end_day_hex_3 + 1, end_day_hex_4);
                _hex_4_excused_absence_ = Convert.ToDouble(dt_hex4.Rows[0]["AbsentExcused"]);
                _hex_4_unexcused_absence_ = Convert.ToDouble(dt_hex4.Rows[0]["AbsentUnexcused"]);
                _hex_4_total_absence_ = Convert.ToDouble(dt_hex4.Rows[0]["AbsentTotal"]);

                _hex_4_excused_tardy_ = Convert.ToDouble(dt_hex4.Rows[0]["TardyExcused"]);
                _hex_4_unexcused_tardy_ = Convert.ToDouble(dt_hex4.Rows[0]["TardyUnexcused"]);
                _hex_4_total_tardy_ = Convert.ToDouble(dt_hex4.Rows[0]["TardyTotal"]);

                _hex_4_present_ = Convert.ToDouble(dt_hex4.Rows[0]["PresentTotal"]);

                DataTable dt_hex5 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_hex5, end_day_hex_4 + 1, end_day_hex_5);
                _hex_5_excused_absence_ = Convert.ToDouble(dt_hex5.Rows[0]["AbsentExcused"]);
                _hex_5_unexcused_absence_ = Convert.ToDouble(dt_hex5.Rows[0]["AbsentUnexcused"]);
                _hex_5_total_absence_ = Convert.ToDouble(dt_hex5.Rows[0]["AbsentTotal"]);

                _hex_5_excused_tardy_ = Convert.ToDouble(dt_hex5.Rows[0]["TardyExcused"]);
                _hex_5_unexcused_tardy_ = Convert.ToDouble(dt_hex5.Rows[0]["TardyUnexcused"]);
                _hex_5_total_tardy_ = Convert.ToDouble(dt_hex5.Rows[0]["TardyTotal"]);

                _hex_5_present_ = Convert.ToDouble(dt_hex5.Rows[0]["PresentTotal"]);

                DataTable dt_hex6 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex6, end_day_hex_5 + 1, end_day_hex_6);
                _hex_6_excused_absence_ = Convert.ToDouble(dt_hex6.Rows[0]["AbsentExcused"]);
                _hex_6_unexcused_absence_ = Convert.ToDouble(dt_hex6.Rows[0]["AbsentUnexcused"]);
                _hex_6_total_absence_ = Convert.ToDouble(dt_hex6.Rows[0]["AbsentTotal"]);

                _hex_6_excused_tardy_ = Convert.ToDouble(dt_hex6.Rows[0]["TardyExcused"]);
                _hex_6_unexcused_tardy_ = Convert.ToDouble(dt_hex6.Rows[0]["TardyUnexcused"]);
                _hex_6_total_tardy_ = Convert.ToDouble(dt_hex6.Rows[0]["TardyTotal"]);

                _hex_6_present_ = Convert.ToDouble(dt_hex6.Rows[0]["PresentTotal"]);
            }
        }



        //*SEM ATTENDANCE*
        if (_need_sem_)
        {
            // Runs when a node asked for semesters, whether or not a "Y" node also did. If the
            // theGPAterm block already filled semester 1, the same call runs again and its result
            // overwrites the earlier values.
            DataTable dt_sem1 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_sem1, FirstDayOfSchool, end_day_sem_1);
            _sem_1_excused_absence_ = Convert.ToDouble(dt_sem1.Rows[0]["AbsentExcused"]);
            _sem_1_unexcused_absence_ = Convert.ToDouble(dt_sem1.Rows[0]["AbsentUnexcused"]);
            _sem_1_total_absence_ = Convert.ToDouble(dt_sem1.Rows[0]["AbsentTotal"]);

            _sem_1_excused_tardy_ = Convert.ToDouble(dt_sem1.Rows[0]["TardyExcused"]);
            _sem_1_unexcused_tardy_ = Convert.ToDouble(dt_sem1.Rows[0]["TardyUnexcused"]);
            _sem_1_total_tardy_ = Convert.ToDouble(dt_sem1.Rows[0]["TardyTotal"]);

            _sem_1_present_ = Convert.ToDouble(dt_sem1.Rows[0]["PresentTotal"]);

            // Semester 2 is added for every GPA term of 3 or more, including quarter, trimester
            // and hex terms. For example, theGPAterm 8 still fills both semester columns here,
            // while theGPAterm 2 leaves Sem2 at 0.
            if (theGPAterm >= 3)
            {
                DataTable thisTable = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_sem2, end_day_sem_1 + 1, end_day_sem_2);
                _sem_2_excused_absence_ = Convert.ToDouble(thisTable.Rows[0]["AbsentExcused"]);
                _sem_2_unexcused_absence_ = Convert.ToDouble(thisTable.Rows[0]["AbsentUnexcused"]);
                _sem_2_total_absence_ = Convert.ToDouble(thisTable.Rows[0]["AbsentTotal"]);

                _sem_2_excused_tardy_ = Convert.ToDouble(thisTable.Rows[0]["TardyExcused"]);
                _sem_2_unexcused_tardy_ = Convert.ToDouble(thisTable.Rows[0]["TardyUnexcused"]);
                _sem_2_total_tardy_ = Convert.ToDouble(thisTable.Rows[0]["TardyTotal"]);

                _sem_2_present_ = Convert.ToDouble(thisTable.Rows[0]["PresentTotal"]);
            }
        }


        //*QTR ATTENDANCE*
        if (_need_qtr_)
        {
            // Quarter 1 is computed whenever quarters were requested, regardless of theGPAterm.
            DataTable dt_qrt1 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_qtr1, FirstDayOfSchool, end_day_qtr_1);
            _qtr_1_excused_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentExcused"]);
            _qtr_1_unexcused_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentUnexcused"]);
            _qtr_1_total_absence_ = Convert.ToDouble(dt_qrt1.Rows[0]["AbsentTotal"]);

            _qtr_1_excused_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyExcused"]);
            _qtr_1_unexcused_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyUnexcused"]);
            _qtr_1_total_tardy_ = Convert.ToDouble(dt_qrt1.Rows[0]["TardyTotal"]);

            _qtr_1_present_ = Convert.ToDouble(dt_qrt1.Rows[0]["PresentTotal"]);

            // Quarter 2 is added for GPA terms 2, 3 and 5 and above. Tracing the conditions: term
            // 4 gives only quarter 1, term 2 gives quarters 1-2, and term 3 gives all four,
            // because the next two tests also accept 3.
            if (theGPAterm >= 5 || theGPAterm == 2 || theGPAterm == 3)//end quarter 2
            {
                DataTable dt_qrt2 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_qtr2, end_day_qtr_1 + 1, end_day_qtr_2);
                _qtr_2_excused_absence_ = Convert.ToDouble(dt_qrt2.Rows[0]["AbsentExcused"]);
                _qtr_2_unexcused_absence_ = Convert.ToDouble(dt_qrt2.Rows[0]["AbsentUnexcused"]);
                _qtr_2_total_absence_ = Convert.ToDouble(dt_qrt2.Rows[0]["AbsentTotal"]);

                _qtr_2_excused_tardy_ = Convert.ToDouble(dt_qrt2.Rows[0]["TardyExcused"]);
                _qtr_2_unexcused_tardy_ = Convert.ToDouble(dt_qrt2.Rows[0]["TardyUnexcused"]);
                _qtr_2_total_tardy_ = Convert.ToDouble(dt_qrt2.Rows[0]["TardyTotal"]);

                _qtr_2_present_ = Convert.ToDouble(dt_qrt2.Rows[0]["PresentTotal"]);
            }
            // Quarter 3 is added for GPA term 3 or any term from 6 up. Terms 2, 4 and 5 stop
            // before it.
            if (theGPAterm >= 6 || theGPAterm == 3)//end quarter 3
            {
                DataTable  dt_qrt3 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_qtr3, end_day_qtr_2 + 1, end_day_qtr_3);
                _qtr_3_excused_absence_ = Convert.ToDouble(dt_qrt3.Rows[0]["AbsentExcused"]);
                _qtr_3_unexcused_absence_ = Convert.ToDouble(dt_qrt3.Rows[0]["AbsentUnexcused"]);
                _qtr_3_total_absence_ = Convert.ToDouble(dt_qrt3.Rows[0]["AbsentTotal"]);

                _qtr_3_excused_tardy_ = Convert.ToDouble(dt_qrt3.Rows[0]["TardyExcused"]);
                _qtr_3_unexcused_tardy_ = Convert.ToDouble(dt_qrt3.Rows[0]["TardyUnexcused"]);
                _qtr_3_total_tardy_ = Convert.ToDouble(dt_qrt3.Rows[0]["TardyTotal"]);

                _qtr_3_present_ = Convert.ToDouble(dt_qrt3.Rows[0]["PresentTotal"]);
            }
            // Quarter 4 is added for GPA term 3 or any term from 7 up, so terms 3 and 7 onward
            // produce a full four-quarter Total.
            if (theGPAterm >= 7 || theGPAterm == 3)//end quarter 4
            {
                DataTable dt_qrt4 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_qtr4, end_day_qtr_3 + 1, end_day_qtr_4);
                _qtr_4_excused_absence_ = Convert.ToDouble(dt_qrt4.Rows[0]["AbsentExcused"]);
                _qtr_4_unexcused_absence_ = Convert.ToDouble(dt_qrt4.Rows[0]["AbsentUnexcused"]);
                _qtr_4_total_absence_ = Convert.ToDouble(dt_qrt4.Rows[0]["AbsentTotal"]);

                _qtr_4_excused_tardy_ = Convert.ToDouble(dt_qrt4.Rows[0]["TardyExcused"]);
                _qtr_4_unexcused_tardy_ = Convert.ToDouble(dt_qrt4.Rows[0]["TardyUnexcused"]);
                _qtr_4_total_tardy_ = Convert.ToDouble(dt_qrt4.Rows[0]["TardyTotal"]);

                _qtr_4_present_ = Convert.ToDouble(dt_qrt4.Rows[0]["PresentTotal"]);
            }
        }

        //*TRI ATTENDANCE*
        if (_need_tri_)
        {
            // Trimester 1 is computed whenever trimesters were requested. That includes GPA terms
            // 2-7, which fill only this first trimester.
            DataTable dt_tri1 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_tri1, FirstDayOfSchool, end_day_tri_1);

            _tri_1_excused_absence_ = Convert.ToDouble(dt_tri1.Rows[0]["AbsentExcused"]);
            _tri_1_unexcused_absence_ = Convert.ToDouble(dt_tri1.Rows[0]["AbsentUnexcused"]);
            _tri_1_total_absence_ = Convert.ToDouble(dt_tri1.Rows[0]["AbsentTotal"]);

            _tri_1_excused_tardy_ = Convert.ToDouble(dt_tri1.Rows[0]["TardyExcused"]);
            _tri_1_unexcused_tardy_ = Convert.ToDouble(dt_tri1.Rows[0]["TardyUnexcused"]);
            _tri_1_total_tardy_ = Convert.ToDouble(dt_tri1.Rows[0]["TardyTotal"]);

            _tri_1_present_ = Convert.ToDouble(dt_tri1.Rows[0]["PresentTotal"]);

            // Trimester 2 needs theGPAterm 9 or more. It therefore also appears for the hex terms
            // 11-16.
            if (theGPAterm >= 9)//end trimester 2
            {
                DataTable dt_tri2 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_tri2, end_day_tri_1 + 1, end_day_tri_2);
                _tri_2_excused_absence_ = Convert.ToDouble(dt_tri2.Rows[0]["AbsentExcused"]);
                _tri_2_unexcused_absence_ = Convert.ToDouble(dt_tri2.Rows[0]["AbsentUnexcused"]);
                _tri_2_total_absence_ = Convert.ToDouble(dt_tri2.Rows[0]["AbsentTotal"]);

                _tri_2_excused_tardy_ = Convert.ToDouble(dt_tri2.Rows[0]["TardyExcused"]);
                _tri_2_unexcused_tardy_ = Convert.ToDouble(dt_tri2.Rows[0]["TardyUnexcused"]);
                _tri_2_total_tardy_ = Convert.ToDouble(dt_tri2.Rows[0]["TardyTotal"]);

                _tri_2_present_ = Convert.ToDouble(dt_tri2.Rows[0]["PresentTotal"]);
            }
            // Trimester 3 needs theGPAterm 10 or more and runs from end_day_tri_2 + 1 to
            // end_day_tri_3.
            if (theGPAterm >= 10)//end trimester 3
            {
                DataTable dt_tri3 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_tri3, end_day_tri_2 + 1, end_day_tri_3);
                _tri_3_excused_absence_ = Convert.ToDouble(dt_tri3.Rows[0]["AbsentExcused"]);
                _tri_3_unexcused_absence_ = Convert.ToDouble(dt_tri3.Rows[0]["AbsentUnexcused"]);
                _tri_3_total_absence_ = Convert.ToDouble(dt_tri3.Rows[0]["AbsentTotal"]);

                _tri_3_excused_tardy_ = Convert.ToDouble(dt_tri3.Rows[0]["TardyExcused"]);
                _tri_3_unexcused_tardy_ = Convert.ToDouble(dt_tri3.Rows[0]["TardyUnexcused"]);
                _tri_3_total_tardy_ = Convert.ToDouble(dt_tri3.Rows[0]["TardyTotal"]);

                _tri_3_present_ = Convert.ToDouble(dt_tri3.Rows[0]["PresentTotal"]);
            }
        }

        //*HEX ATTENDANCE*
        if (_need_hex_)
        {
            // Hex term 1 is computed whenever hex terms were requested. For GPA terms below 12 it
            // is the only hex column filled.
            DataTable dt_hex1 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex1, FirstDayOfSchool, end_day_hex_1);
            _hex_1_excused_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentExcused"]);
            _hex_1_unexcused_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentUnexcused"]);
            _hex_1_total_absence_ = Convert.ToDouble(dt_hex1.Rows[0]["AbsentTotal"]);

            _hex_1_excused_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyExcused"]);
            _hex_1_unexcused_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyUnexcused"]);
            _hex_1_total_tardy_ = Convert.ToDouble(dt_hex1.Rows[0]["TardyTotal"]);

            _hex_1_present_ = Convert.ToDouble(dt_hex1.Rows[0]["PresentTotal"]);

            // Each further hex term needs one higher theGPAterm, from 12 for hex 2 up to 16 for
            // hex 6. For example, theGPAterm 14 fills hex 1 to 4 and leaves hex 5 and 6 at 0.
            if (theGPAterm >= 12)//end hexter 2
            {
                DataTable dt_hex2 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex2, end_day_hex_1 + 1, end_day_hex_2);
                _hex_2_excused_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentExcused"]);
                _hex_2_unexcused_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentUnexcused"]);
                _hex_2_total_absence_ = Convert.ToDouble(dt_hex2.Rows[0]["AbsentTotal"]);

                _hex_2_excused_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyExcused"]);
                _hex_2_unexcused_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyUnexcused"]);
                _hex_2_total_tardy_ = Convert.ToDouble(dt_hex2.Rows[0]["TardyTotal"]);

                _hex_2_present_ = Convert.ToDouble(dt_hex2.Rows[0]["PresentTotal"]);
            }
            if (theGPAterm >= 13)//end hexter 3
            {
                DataTable dt_hex3 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex3, end_day_hex_2 + 1, end_day_hex_3);
                _hex_3_excused_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentExcused"]);
                _hex_3_unexcused_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentUnexcused"]);
                _hex_3_total_absence_ = Convert.ToDouble(dt_hex3.Rows[0]["AbsentTotal"]);

                _hex_3_excused_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyExcused"]);
                _hex_3_unexcused_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyUnexcused"]);
                _hex_3_total_tardy_ = Convert.ToDouble(dt_hex3.Rows[0]["TardyTotal"]);

                _hex_3_present_ = Convert.ToDouble(dt_hex3.Rows[0]["PresentTotal"]);
            }
            if (theGPAterm >= 14)//end hexter 4
            {
                DataTable dt_hex4 = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_hex4, end_day_hex_3 + 1, end_day_hex_4);
                _hex_4_excused_absence_ = Convert.ToDouble(dt_hex4.Rows[0]["AbsentExcused"]);
                _hex_4_unexcused_absence_ = Convert.ToDouble(dt_hex4.Rows[0]["AbsentUnexcused"]);
                _hex_4_total_absence_ = Convert.ToDouble(dt_hex4.Rows[0]["AbsentTotal"]);

                _hex_4_excused_tardy_ = Convert.ToDouble(dt_hex4.Rows[0]["TardyExcused"]);
                _hex_4_unexcused_tardy_ = Convert.ToDouble(dt_hex4.Rows[0]["TardyUnexcused"]);
                _hex_4_total_tardy_ = Convert.ToDouble(dt_hex4.Rows[0]["TardyTotal"]);

                _hex_4_present_ = Convert.ToDouble(dt_hex4.Rows[0]["PresentTotal"]);
            }
            if (theGPAterm >= 15)//end hexter 5
            {
                DataTable dt_hex5 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex5, end_day_hex_4 + 1, end_day_hex_5);
                _hex_5_excused_absence_ = Convert.ToDouble(dt_hex5.Rows[0]["AbsentExcused"]);
                _hex_5_unexcused_absence_ = Convert.ToDouble(dt_hex5.Rows[0]["AbsentUnexcused"]);
                _hex_5_total_absence_ = Convert.ToDouble(dt_hex5.Rows[0]["AbsentTotal"]);

                _hex_5_excused_tardy_ = Convert.ToDouble(dt_hex5.Rows[0]["TardyExcused"]);
                _hex_5_unexcused_tardy_ = Convert.ToDouble(dt_hex5.Rows[0]["TardyUnexcused"]);
                _hex_5_total_tardy_ = Convert.ToDouble(dt_hex5.Rows[0]["TardyTotal"]);

                _hex_5_present_ = Convert.ToDouble(dt_hex5.Rows[0]["PresentTotal"]);
            }
            // Hex term 6 needs theGPAterm 16 and ends the hex sequence at end_day_hex_6.
            if (theGPAterm >= 16)//end hexter 6
            {
                DataTable dt_hex6 = Attendance_thread_safe.CalculateStudentAttendanceCounts( Convert.ToInt64(_stuRefNum), dt_attendance_hex6, end_day_hex_5 + 1, end_day_hex_6);
                _hex_6_excused_absence_ = Convert.ToDouble(dt_hex6.Rows[0]["AbsentExcused"]);
                _hex_6_unexcused_absence_ = Convert.ToDouble(dt_hex6.Rows[0]["AbsentUnexcused"]);
                _hex_6_total_absence_ = Convert.ToDouble(dt_hex6.Rows[0]["AbsentTotal"]);

                _hex_6_excused_tardy_ = Convert.ToDouble(dt_hex6.Rows[0]["TardyExcused"]);
                _hex_6_unexcused_tardy_ = Convert.ToDouble(dt_hex6.Rows[0]["TardyUnexcused"]);
                _hex_6_total_tardy_ = Convert.ToDouble(dt_hex6.Rows[0]["TardyTotal"]);

                _hex_6_present_ = Convert.ToDouble(dt_hex6.Rows[0]["PresentTotal"]);
            }
        }

        if (_need_summ_)
        {
            // The two table names come from SqlTableDefinitions helpers: the day-name table is
            // resolved by year, and the term-dates table by year and building. They are
            // concatenated straight into the SQL text below.
            string summer_dayNames_tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
            string summer_termDates_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

            // Looks up the summer term's start. TermCode 35 is the same value the Total selection
            // uses for the summer case.
            string SqlString_summer_termDates = "SELECT td.TermCode ";
            SqlString_summer_termDates += ", IFNULL(d.DayNumber, 0) AS DayNumber ";
            SqlString_summer_termDates += "FROM " + summer_termDates_tablename + " td ";
            // The LEFT JOIN keeps the term row even when its StartDate has no matching DayDate. In
            // that case IFNULL turns the missing day number into 0, so the summer range then
            // starts at day number 0.
            SqlString_summer_termDates += "LEFT JOIN " + summer_dayNames_tablename + " d ON td.StartDate = d.DayDate ";
            SqlString_summer_termDates += "WHERE td.TermCode = 35;";

            // The query result must contain at least one row. If no term row has TermCode 35,
            // Rows[0] on the next line throws IndexOutOfRangeException before any attendance row
            // is built.
            DataTable dt_summer_termDates = DataAccess.RunSqlQuerywithDataTable(SqlString_summer_termDates);

            // Only the first returned row is used, so duplicate TermCode 35 rows are ignored
            // beyond the first. Convert.ToInt16 throws OverflowException if the day number is
            // above 32767.
            Int16 summerFirstDay = Convert.ToInt16( dt_summer_termDates.Rows[0]["DayNumber"]);

            // Summer counts run from the looked-up start day to the end_day_summer field, against
            // dt_attendance_summer. They do not use FirstDayOfSchool.
            DataTable thisTable = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dt_attendance_summer, summerFirstDay, end_day_summer);

            _summer_1_excused_absence_ = Convert.ToDouble(thisTable.Rows[0]["AbsentExcused"]);
            _summer_1_unexcused_absence_ = Convert.ToDouble(thisTable.Rows[0]["AbsentUnexcused"]);
            _summer_1_total_absence_ = Convert.ToDouble(thisTable.Rows[0]["AbsentTotal"]);

            _summer_1_excused_tardy_ = Convert.ToDouble(thisTable.Rows[0]["TardyExcused"]);
            _summer_1_unexcused_tardy_ = Convert.ToDouble(thisTable.Rows[0]["TardyUnexcused"]);
            _summer_1_total_tardy_ = Convert.ToDouble(thisTable.Rows[0]["TardyTotal"]);

            _summer_1_present_ = Convert.ToDouble(thisTable.Rows[0]["PresentTotal"]);
        }

        DataRow _dr_excused_, _dr_unexcused_, _dr_absence_, _dr_tardyabsence_, _dr_tardyunexcused_, _dr_tardyexcused_, _dr_present_;

        //attendance table
        _dr_excused_ = _dtAttendance.NewRow();
        // NewRow gives each row _dtAttendance's columns but does not add it. Every row stays
        // detached until the Rows.Add calls at the end, so an exception while filling leaves the
        // table unchanged. _dtAttendance must define every column named below, or the indexer
        // throws ArgumentException.
        _dr_unexcused_ = _dtAttendance.NewRow();
        _dr_absence_ = _dtAttendance.NewRow();
        _dr_tardyabsence_ = _dtAttendance.NewRow();
        _dr_tardyunexcused_ = _dtAttendance.NewRow();
        _dr_tardyexcused_ = _dtAttendance.NewRow();
        _dr_present_ = _dtAttendance.NewRow();

        // Every row carries the student number, so rows for several students can live in the same
        // _dtAttendance table and be told apart.
        _dr_excused_["StuRefNum"] = Convert.ToInt64(_stuRefNum);
        // RowName is the printed label of each measure. The seven labels are "Abs Ex", "Abs Un",
        // "AbsTtl", "TdyTot", "Tdy Un", "Tdy Ex" and "Present".
        _dr_excused_["RowName"] = "Abs Ex";
        _dr_excused_["Sem1"] = _sem_1_excused_absence_;
        _dr_excused_["Sem2"] = _sem_2_excused_absence_;
        _dr_excused_["Qtr1"] = _qtr_1_excused_absence_;
        _dr_excused_["Qtr2"] = _qtr_2_excused_absence_;
        _dr_excused_["Qtr3"] = _qtr_3_excused_absence_;
        _dr_excused_["Qtr4"] = _qtr_4_excused_absence_;
        _dr_excused_["Tri1"] = _tri_1_excused_absence_;
        _dr_excused_["Tri2"] = _tri_2_excused_absence_;
        _dr_excused_["Tri3"] = _tri_3_excused_absence_;
        _dr_excused_["Hex1"] = _hex_1_excused_absence_;
        _dr_excused_["Hex2"] = _hex_2_excused_absence_;
        _dr_excused_["Hex3"] = _hex_3_excused_absence_;
        _dr_excused_["Hex4"] = _hex_4_excused_absence_;
        _dr_excused_["Hex5"] = _hex_5_excused_absence_;
        _dr_excused_["Hex6"] = _hex_6_excused_absence_;
        // The Summer column is written for every student. It holds 0 unless the summer block ran.
        _dr_excused_["Summer"] = _summer_1_excused_absence_;

        _dr_unexcused_["StuRefNum"] = Convert.ToInt64(_stuRefNum);
        _dr_unexcused_["RowName"] = "Abs Un";
        _dr_unexcused_["Sem1"] = _sem_1_unexcused_absence_;
        _dr_unexcused_["Sem2"] = _sem_2_unexcused_absence_;
        _dr_unexcused_["Qtr1"] = _qtr_1_unexcused_absence_;
        _dr_unexcused_["Qtr2"] = _qtr_2_unexcused_absence_;
        _dr_unexcused_["Qtr3"] = _qtr_3_unexcused_absence_;
        _dr_unexcused_["Qtr4"] = _qtr_4_unexcused_absence_;
        _dr_unexcused_["Tri1"] = _tri_1_unexcused_absence_;
        _dr_unexcused_["Tri2"] = _tri_2_unexcused_absence_;
        _dr_unexcused_["Tri3"] = _tri_3_unexcused_absence_;
        _dr_unexcused_["Hex1"] = _hex_1_unexcused_absence_;
        _dr_unexcused_["Hex2"] = _hex_2_unexcused_absence_;
        _dr_unexcused_["Hex3"] = _hex_3_unexcused_absence_;
        _dr_unexcused_["Hex4"] = _hex_4_unexcused_absence_;
        _dr_unexcused_["Hex5"] = _hex_5_unexcused_absence_;
        _dr_unexcused_["Hex6"] = _hex_6_unexcused_absence_;
        _dr_unexcused_["Summer"] = _summer_1_unexcused_absence_;

        // The absence total row copies each term's AbsentTotal value.
        _dr_absence_["StuRefNum"] = Convert.ToInt64(_stuRefNum);
        _dr_absence_["RowName"] = "AbsTtl";
        _dr_absence_["Sem1"] = _sem_1_total_absence_;
        _dr_absence_["Sem2"] = _sem_2_total_absence_;
        _dr_absence_["Qtr1"] = _qtr_1_total_absence_;
        _dr_absence_["Qtr2"] = _qtr_2_total_absence_;
        _dr_absence_["Qtr3"] = _qtr_3_total_absence_;
        _dr_absence_["Qtr4"] = _qtr_4_total_absence_;
        _dr_absence_["Tri1"] = _tri_1_total_absence_;
        _dr_absence_["Tri2"] = _tri_2_total_absence_;
        _dr_absence_["Tri3"] = _tri_3_total_absence_;
        _dr_absence_["Hex1"] = _hex_1_total_absence_;
        _dr_absence_["Hex2"] = _hex_2_total_absence_;
        _dr_absence_["Hex3"] = _hex_3_total_absence_;
        _dr_absence_["Hex4"] = _hex_4_total_absence_;
        _dr_absence_["Hex5"] = _hex_5_total_absence_;
        _dr_absence_["Hex6"] = _hex_6_total_absence_;
        _dr_absence_["Summer"] = _summer_1_total_absence_;

        // Despite the row variable's name, this row holds tardy totals, read from TardyTotal,
        // under the label "TdyTot".
        _dr_tardyabsence_["StuRefNum"] = Convert.ToInt64(_stuRefNum);
        _dr_tardyabsence_["RowName"] = "TdyTot";
        _dr_tardyabsence_["Sem1"] = _sem_1_total_tardy_;
        _dr_tardyabsence_["Sem2"] = _sem_2_total_tardy_;
        _dr_tardyabsence_["Qtr1"] = _qtr_1_total_tardy_;
        _dr_tardyabsence_["Qtr2"] = _qtr_2_total_tardy_;
        _dr_tardyabsence_["Qtr3"] = _qtr_3_total_tardy_;
        _dr_tardyabsence_["Qtr4"] = _qtr_4_total_tardy_;
        _dr_tardyabsence_["Tri1"] = _tri_1_total_tardy_;
        _dr_tardyabsence_["Tri2"] = _tri_2_total_tardy_;
        _dr_tardyabsence_["Tri3"] = _tri_3_total_tardy_;
        _dr_tardyabsence_["Hex1"] = _hex_1_total_tardy_;
        _dr_tardyabsence_["Hex2"] = _hex_2_total_tardy_;
        _dr_tardyabsence_["Hex3"] = _hex_3_total_tardy_;
        _dr_tardyabsence_["Hex4"] = _hex_4_total_tardy_;
        _dr_tardyabsence_["Hex5"] = _hex_5_total_tardy_;
        _dr_tardyabsence_["Hex6"] = _hex_6_total_tardy_;
        _dr_tardyabsence_["Summer"] = _summer_1_total_tardy_;

        _dr_tardyunexcused_["StuRefNum"] = Convert.ToInt64(_stuRefNum);
        _dr_tardyunexcused_["RowName"] = "Tdy Un";
        _dr_tardyunexcused_["Sem1"] = _sem_1_unexcused_tardy_;
        _dr_tardyunexcused_["Sem2"] = _sem_2_unexcused_tardy_;
        _dr_tardyunexcused_["Qtr1"] = _qtr_1_unexcused_tardy_;
        _dr_tardyunexcused_["Qtr2"] = _qtr_2_unexcused_tardy_;
        _dr_tardyunexcused_["Qtr3"] = _qtr_3_unexcused_tardy_;
        _dr_tardyunexcused_["Qtr4"] = _qtr_4_unexcused_tardy_;
        _dr_tardyunexcused_["Tri1"] = _tri_1_unexcused_tardy_;
        _dr_tardyunexcused_["Tri2"] = _tri_2_unexcused_tardy_;
        _dr_tardyunexcused_["Tri3"] = _tri_3_unexcused_tardy_;
        _dr_tardyunexcused_["Hex1"] = _hex_1_unexcused_tardy_;
        _dr_tardyunexcused_["Hex2"] = _hex_2_unexcused_tardy_;
        _dr_tardyunexcused_["Hex3"] = _hex_3_unexcused_tardy_;
        _dr_tardyunexcused_["Hex4"] = _hex_4_unexcused_tardy_;
        _dr_tardyunexcused_["Hex5"] = _hex_5_unexcused_tardy_;
        _dr_tardyunexcused_["Hex6"] = _hex_6_unexcused_tardy_;
        _dr_tardyunexcused_["Summer"] = _summer_1_unexcused_tardy_;

        _dr_tardyexcused_["StuRefNum"] = Convert.ToInt64(_stuRefNum);
        _dr_tardyexcused_["RowName"] = "Tdy Ex";
        _dr_tardyexcused_["Sem1"] = _sem_1_excused_tardy_;
        _dr_tardyexcused_["Sem2"] = _sem_2_excused_tardy_;
        _dr_tardyexcused_["Qtr1"] = _qtr_1_excused_tardy_;
        _dr_tardyexcused_["Qtr2"] = _qtr_2_excused_tardy_;
        _dr_tardyexcused_["Qtr3"] = _qtr_3_excused_tardy_;
        _dr_tardyexcused_["Qtr4"] = _qtr_4_excused_tardy_;
        _dr_tardyexcused_["Tri1"] = _tri_1_excused_tardy_;
        _dr_tardyexcused_["Tri2"] = _tri_2_excused_tardy_;
        _dr_tardyexcused_["Tri3"] = _tri_3_excused_tardy_;
        _dr_tardyexcused_["Hex1"] = _hex_1_excused_tardy_;
        _dr_tardyexcused_["Hex2"] = _hex_2_excused_tardy_;
        _dr_tardyexcused_["Hex3"] = _hex_3_excused_tardy_;
        _dr_tardyexcused_["Hex4"] = _hex_4_excused_tardy_;
        _dr_tardyexcused_["Hex5"] = _hex_5_excused_tardy_;
        _dr_tardyexcused_["Hex6"] = _hex_6_excused_tardy_;
        _dr_tardyexcused_["Summer"] = _summer_1_excused_tardy_;

        // Present days per term, from PresentTotal, fill the last row.
        _dr_present_["StuRefNum"] = Convert.ToInt64(_stuRefNum);
        _dr_present_["RowName"] = "Present";
        _dr_present_["Sem1"] = _sem_1_present_;
        _dr_present_["Sem2"] = _sem_2_present_;
        _dr_present_["Qtr1"] = _qtr_1_present_;
        _dr_present_["Qtr2"] = _qtr_2_present_;
        _dr_present_["Qtr3"] = _qtr_3_present_;
        _dr_present_["Qtr4"] = _qtr_4_present_;
        _dr_present_["Tri1"] = _tri_1_present_;
        _dr_present_["Tri2"] = _tri_2_present_;
        _dr_present_["Tri3"] = _tri_3_present_;
        _dr_present_["Hex1"] = _hex_1_present_;
        _dr_present_["Hex2"] = _hex_2_present_;
        _dr_present_["Hex3"] = _hex_3_present_;
        _dr_present_["Hex4"] = _hex_4_present_;
        _dr_present_["Hex5"] = _hex_5_present_;
        _dr_present_["Hex6"] = _hex_6_present_;
        _dr_present_["Summer"] = _summer_1_present_;

        // Only one Total formula runs, chosen by neededAttTerms, and it sums just the columns of
        // that term type. For example, with neededAttTerms 4 and quarter absences of 2, 1, 0 and
        // 3, the "AbsTtl" Total is 6, even if semester columns were also filled. Any value other
        // than 2, 4, 8, 11 or 35 assigns no Total.
        if (neededAttTerms == 2)
        {
            _dr_excused_["Total"] = _sem_1_excused_absence_ + _sem_2_excused_absence_;
            _dr_unexcused_["Total"] = _sem_1_unexcused_absence_ + _sem_2_unexcused_absence_;
            _dr_absence_["Total"] = _sem_1_total_absence_ + _sem_2_total_absence_;
            _dr_tardyexcused_["Total"] = _sem_1_excused_tardy_ + _sem_2_excused_tardy_;
            _dr_tardyunexcused_["Total"] = _sem_1_unexcused_tardy_ + _sem_2_unexcused_tardy_;
            _dr_tardyabsence_["Total"] = _sem_1_total_tardy_ + _sem_2_total_tardy_;
            _dr_present_["Total"] = _sem_1_present_ + _sem_2_present_;
        }
        else if (neededAttTerms == 4)
        {
            // The four quarter columns are summed, including any quarters left at 0 because
            // theGPAterm had not reached them.
            _dr_excused_["Total"] = _qtr_1_excused_absence_ + _qtr_2_excused_absence_ + _qtr_3_excused_absence_ + _qtr_4_excused_absence_;
            _dr_unexcused_["Total"] = _qtr_1_unexcused_absence_ + _qtr_2_unexcused_absence_ + _qtr_3_unexcused_absence_ + _qtr_4_unexcused_absence_;
            _dr_absence_["Total"] = _qtr_1_total_absence_ + _qtr_2_total_absence_ + _qtr_3_total_absence_ + _qtr_4_total_absence_;
            _dr_tardyabsence_["Total"] = _qtr_1_total_tardy_ + _qtr_2_total_tardy_ + _qtr_3_total_tardy_ + _qtr_4_total_tardy_;
            _dr_tardyunexcused_["Total"] = _qtr_1_unexcused_tardy_ + _qtr_2_unexcused_tardy_ + _qtr_3_unexcused_tardy_ + _qtr_4_unexcused_tardy_;
            _dr_tardyexcused_["Total"] = _qtr_1_excused_tardy_ + _qtr_2_excused_tardy_ + _qtr_3_excused_tardy_ + _qtr_4_excused_tardy_;
            _dr_present_["Total"] = _qtr_1_present_ + _qtr_2_present_ + _qtr_3_present_ + _qtr_4_present_;
        }
        else if (neededAttTerms == 8)
        {
            // Key 8 sums the three trimester columns. Terms not reached stay 0, so theGPAterm 9
            // gives Tri1 plus Tri2.
            _dr_excused_["Total"] = _tri_1_excused_absence_ + _tri_2_excused_absence_ + _tri_3_excused_absence_;
            _dr_unexcused_["Total"] = _tri_1_unexcused_absence_ + _tri_2_unexcused_absence_ + _tri_3_unexcused_absence_;
            _dr_absence_["Total"] = _tri_1_total_absence_ + _tri_2_total_absence_ + _tri_3_total_absence_;
            _dr_tardyabsence_["Total"] = _tri_1_total_tardy_ + _tri_2_total_tardy_ + _tri_3_total_tardy_;
            _dr_tardyunexcused_["Total"] = _tri_1_unexcused_tardy_ + _tri_2_unexcused_tardy_ + _tri_3_unexcused_tardy_;
            _dr_tardyexcused_["Total"] = _tri_1_excused_tardy_ + _tri_2_excused_tardy_ + _tri_3_excused_tardy_;
            _dr_present_["Total"] = _tri_1_present_ + _tri_2_present_ + _tri_3_present_;
        }
        else if (neededAttTerms == 11)
        {
            // All six hex columns are added. With theGPAterm 12, only hex 1 and 2 contribute.
            _dr_excused_["Total"] = _hex_1_excused_absence_ + _hex_2_excused_absence_ + _hex_3_excused_absence_ + _hex_4_excused_absence_ + _hex_5_excused_absence_ + _hex_6_excused_absence_;
            _dr_unexcused_["Total"] = _hex_1_unexcused_absence_ + _hex_2_unexcused_absence_ + _hex_3_unexcused_absence_ + _hex_4_unexcused_absence_ + _hex_5_unexcused_absence_ + _hex_6_unexcused_absence_;
            _dr_absence_["Total"] = _hex_1_total_absence_ + _hex_2_total_absence_ + _hex_3_total_absence_ + _hex_4_total_absence_ + _hex_5_total_absence_ + _hex_6_total_absence_;
            _dr_tardyabsence_["Total"] = _hex_1_total_tardy_ + _hex_2_total_tardy_ + _hex_3_total_tardy_ + _hex_4_total_tardy_ + _hex_5_total_tardy_ + _hex_6_total_tardy_;
            _dr_tardyunexcused_["Total"] = _hex_1_unexcused_tardy_ + _hex_2_unexcused_tardy_ + _hex_3_unexcused_tardy_ + _hex_4_unexcused_tardy_ + _hex_5_unexcused_tardy_ + _hex_6_unexcused_tardy_;
            _dr_tardyexcused_["Total"] = _hex_1_excused_tardy_ + _hex_2_excused_tardy_ + _hex_3_excused_tardy_ + _hex_4_excused_tardy_ + _hex_5_excused_tardy_ + _hex_6_excused_tardy_;
            _dr_present_["Total"] = _hex_1_present_ + _hex_2_present_ + _hex_3_present_ + _hex_4_present_ + _hex_5_present_ + _hex_6_present_;
        }
        else if (neededAttTerms == 35)
        {
            // The summer case copies the single summer value as the Total, with no summing.
            _dr_excused_["Total"] = _summer_1_excused_absence_;
            _dr_unexcused_["Total"] = _summer_1_unexcused_absence_;
            _dr_absence_["Total"] = _summer_1_total_absence_;
            _dr_tardyabsence_["Total"] = _summer_1_total_tardy_;
            _dr_tardyunexcused_["Total"] = _summer_1_unexcused_tardy_;
            _dr_tardyexcused_["Total"] = _summer_1_excused_tardy_;
            _dr_present_["Total"] = _summer_1_present_;
        }

        // The rows are appended in this fixed order: unexcused absences, excused absences, total
        // absences, tardy total, unexcused tardies, excused tardies, present. The unexcused row
        // goes in before the excused row, even though the excused row was built first. Any
        // consumer that reads rows by position depends on this order.
        _dtAttendance.Rows.Add(_dr_unexcused_);
        _dtAttendance.Rows.Add(_dr_excused_);
        _dtAttendance.Rows.Add(_dr_absence_);
        _dtAttendance.Rows.Add(_dr_tardyabsence_);
        _dtAttendance.Rows.Add(_dr_tardyunexcused_);
        _dtAttendance.Rows.Add(_dr_tardyexcused_);
        // Present is the seventh and last row appended for the student, and each call adds all
        // seven rows, filled or not.
        _dtAttendance.Rows.Add(_dr_present_);

    }
}
