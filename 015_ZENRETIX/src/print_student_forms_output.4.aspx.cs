/*
 * Builds the data behind per-student attendance forms, including PDF font setup through
 * iTextSharp. Two filters, one for absences and one for tardies, walk an inclusive day range and
 * keep each daily row for the given student where a checked period carries an accepted attendance
 * code and a reason in the chosen reason list. A second pass fills every kept entry with all ten
 * period codes and reasons. GetPeriodAttCode translates a numeric code into its short text through
 * the lookup table. The page's _dsAttendance, _absences and _tardies must be filled before either
 * filter runs, since both read them directly.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Telerik.Web.UI;
using VelleLor;

public partial class print_student_forms_output : System.Web.UI.Page
{
    /// <summary>
    /// Returns an iTextSharp font by registered name with the requested size and style flags.
    /// Callers pass plain booleans instead of building the style bitmask themselves.
    /// </summary>
    protected Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        // The FontFactory lookup is by name only. Style and size are applied afterwards, so the
        // same call serves every combination of flags.
        Font returnFont = FontFactory.GetFont(currentFontName);

        // iTextSharp style flags are separate bits (BOLD 1, ITALIC 2, UNDERLINE 4, NORMAL 0), so
        // adding them gives the same value as OR-ing them. For example, bold and underline give 1
        // + 0 + 4 = 5, and all three false give 0, which is plain text.
        returnFont.SetStyle((bold == true ? Font.BOLD : Font.NORMAL) + (italic == true ? Font.ITALIC : Font.NORMAL) + (underline == true ? Font.UNDERLINE : Font.NORMAL));
        // Size is a float in iTextSharp, so the integer point size is widened here. For example,
        // 10 becomes 10.0f.
        returnFont.Size = (float)currentFontSize;

        return returnFont;
    }

    /// <summary>
    /// Maps a numeric attendance code to its short display text by scanning the lookup table at
    /// index 4 of the attendance data set. Both array builders call it ten times per kept entry,
    /// once for each period column.
    /// </summary>
    protected String GetPeriodAttCode(int attCode)
    {
        // The default is the empty string, so a code with no lookup row shows as blank on the form
        // rather than causing an error.
        String currentCode = "";

        // The scan does not stop at the first match. If several lookup rows share the same
        // AmPmCode, the description from the last matching row in table order is returned.
        foreach (DataRow dr in _dsAttendance.Tables[4].Rows)
        {
            // The stored code is converted to a 16-bit value and compared with the int argument
            // after widening. A DBNull or non-numeric cell makes Convert.ToInt16 throw instead of
            // comparing unequal.
            if (Convert.ToInt16(dr["AmPmCode"]) == attCode)
            {
                currentCode = dr["AMPMShortDesc"].ToString();
            }
        }
        return currentCode;
    }

    /// <summary>
    /// Returns the student's days that fit the absence filter in _absences, as PeriodAttendanceData
    /// entries ordered by day and then by row order within a day. The first pass decides which
    /// daily rows are kept, testing every period when PeriodsToCheck is -1 and one period
    /// otherwise. It checks the attendance code against ExcusedChoice and the period's reason
    /// against Reasons. The second pass copies all ten period codes and reasons into each kept
    /// entry. An empty Reasons list or BeginDay greater than EndDay returns an empty list.
    /// </summary>
    protected ArrayList GetAbsenceArray(String stuRefNum)
    {
        ArrayList returnArray = new ArrayList();

        // BeginDay and EndDay are both inclusive. With BeginDay 3 and EndDay 5, the days 3, 4 and
        // 5 are visited, and a day with no rows for the student adds nothing.
        for (int i = _absences.BeginDay; i <= _absences.EndDay; i++)
        {
            // The whole daily table is scanned once for every day in the range. The work grows
            // with the day count times the row count, and the result comes out grouped by day even
            // if the table is not sorted by day.
            foreach (DataRow dr in _dsAttendance.Tables[0].Rows)
            {
                // A row counts only when both its day number and its student reference match.
                // StuRefNum is compared as exact text, so a difference in case or padding means no
                // match.
                if (Convert.ToInt32(dr["DayNum"]) == i && dr["StuRefNum"].ToString() == stuRefNum)
                {
                    // An entry is built for every matching row before any filter runs. It is added
                    // to the result only if reasonMatch ends up true, and otherwise it is
                    // discarded.
                    PeriodAttendanceData pad = new PeriodAttendanceData();
                    pad.DetailDay = i;
                    // The display text for the day comes from GetDetailDayText. Only DetailDay and
                    // this text are set now. The period codes and reasons are filled later by the
                    // second pass over the kept entries.
                    pad.DetailDayText = GetDetailDayText(i);
                    // The flag is declared inside the row loop, so it starts false for each row. A
                    // match on one day's row can never carry over and keep another row.
                    bool reasonMatch = false;

                    // PeriodsToCheck of -1 means any of the ten period columns, Per00 to Per09,
                    // may qualify the row. Any other value is used in the else branch to pick a
                    // single period column.
                    if (_absences.PeriodsToCheck == -1)
                    {
                        // Exact, case-sensitive comparison. Only this string accepts both codes 1
                        // and 2. The next branch accepts only 1, and every other value, including
                        // null, falls to the final branch, which accepts only 2.
                        if (_absences.ExcusedChoice == "Absent Exc/Unexc")
                        {
                            // Each period block follows the same pattern. The attendance code must
                            // be accepted, and then that same period's reason must appear in
                            // Reasons. For example, with Reasons {5, 7}, a period with code 2 and
                            // reason 7 qualifies, while code 2 with reason 9 does not.
                            if ((Convert.ToInt16(dr["Per00AttendCode"]) == 1 || Convert.ToInt16(dr["Per00AttendCode"]) == 2))
                            {
                                // The break leaves only this reason loop. The remaining period
                                // blocks still run, but they can only set the flag to true again,
                                // so the row is still added at most once.
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per00Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            // Period 1 repeats the test with its own code and reason columns. A
                            // row qualifies when any single period passes both tests; the periods
                            // do not all have to pass.
                            if ((Convert.ToInt16(dr["Per01AttendCode"]) == 1 || Convert.ToInt16(dr["Per01AttendCode"]) == 2))
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per01Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per02AttendCode"]) == 1 || Convert.ToInt16(dr["Per02AttendCode"]) == 2))
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per02Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per03AttendCode"]) == 1 || Convert.ToInt16(dr["Per03AttendCode"]) == 2))
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per03Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per04AttendCode"]) == 1 || Convert.ToInt16(dr["Per04AttendCode"]) == 2))
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per04Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per05AttendCode"]) == 1 || Convert.ToInt16(dr["Per05AttendCode"]) == 2))
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per05Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per06AttendCode"]) == 1 || Convert.ToInt16(dr["Per06AttendCode"]) == 2))
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per06Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per07AttendCode"]) == 1 || Convert.ToInt16(dr["Per07AttendCode"]) == 2))
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per07Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per08AttendCode"]) == 1 || Convert.ToInt16(dr["Per08AttendCode"]) == 2))
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per08Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per09AttendCode"]) == 1 || Convert.ToInt16(dr["Per09AttendCode"]) == 2))
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per09Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            // One entry per qualifying row, however many of its periods matched.
                            // For example, a day where periods 2 and 5 both match still gives one
                            // entry.
                            if (reasonMatch == true)
                            {
                                returnArray.Add(pad);
                            }
                        }
                        else if (_absences.ExcusedChoice == "Absent Excused")
                        {
                            // Only code 1 is accepted in this branch. For example, a period with
                            // code 2 and a listed reason does not qualify the row here, although
                            // it would under the Exc/Unexc choice.
                            if (Convert.ToInt16(dr["Per00AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per00Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per01AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per01Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per02AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per02Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per03AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per03Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per04AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per04Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per05AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per05Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per06AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per06Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per07AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per07Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per08AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per08Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            // Same test for the last period column. After this, the flag reflects
                            // all ten periods for this row under the excused-only rule.
                            if (Convert.ToInt16(dr["Per09AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per09Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            // As in the other branches, the entry is added once, after all ten
                            // periods have been tested.
                            if (reasonMatch == true)
                            {
                                returnArray.Add(pad);
                            }
                        }
                        else
                        {
                            // This branch accepts only code 2. It catches every ExcusedChoice
                            // value other than the two exact strings tested above, so an
                            // unexpected value quietly acts as the code-2-only filter.
                            if (Convert.ToInt16(dr["Per00AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per00Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per01AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per01Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per02AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per02Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per03AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per03Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per04AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per04Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per05AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per05Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per06AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per06Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per07AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per07Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per08AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per08Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per09AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per09Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            // Entries rejected here are simply dropped. Nothing is recorded about
                            // why a row failed the filter.
                            if (reasonMatch == true)
                            {
                                returnArray.Add(pad);
                            }
                        }
                    }
                    else
                    {
                        // These names start empty and are set by the switch to the column pair for
                        // the one period being checked.
                        String fetchAttCode = "";
                        String fetchReasonCode = "";

                        // The values 0 to 9 map to the matching Per00 to Per09 columns. For
                        // example, PeriodsToCheck 3 reads Per03AttendCode and Per03Reason.
                        switch (_absences.PeriodsToCheck)
                        {
                            case 0:
                                fetchAttCode = "Per00AttendCode";
                                fetchReasonCode = "Per00Reason";
                                break;
                            case 1:
                                fetchAttCode = "Per01AttendCode";
                                fetchReasonCode = "Per01Reason";
                                break;
                            case 2:
                                fetchAttCode = "Per02AttendCode";
                                fetchReasonCode = "Per02Reason";
                                break;
                            case 3:
                                fetchAttCode = "Per03AttendCode";
                                fetchReasonCode = "Per03Reason";
                                break;
                            case 4:
                                fetchAttCode = "Per04AttendCode";
                                fetchReasonCode = "Per04Reason";
                                break;
                            case 5:
                                fetchAttCode = "Per05AttendCode";
                                fetchReasonCode = "Per05Reason";
                                break;
                            case 6:
                                fetchAttCode = "Per06AttendCode";
                                fetchReasonCode = "Per06Reason";
                                break;
                            case 7:
                                fetchAttCode = "Per07AttendCode";
                                fetchReasonCode = "Per07Reason";
                                break;
                            case 8:
                                fetchAttCode = "Per08AttendCode";
                                fetchReasonCode = "Per08Reason";
                                break;
                            case 9:
                                fetchAttCode = "Per09AttendCode";
                                fetchReasonCode = "Per09Reason";
                                break;
                        }
                        
                        // The same three ExcusedChoice rules as the all-periods branch apply, but
                        // only the chosen period's columns are read.
                        if (_absences.ExcusedChoice == "Absent Exc/Unexc")
                        {
                            // A row qualifies only if this one period has code 1 or 2 and its
                            // reason is listed. Matches in other periods of the same row are
                            // ignored in this mode.
                            if ((Convert.ToInt16(dr[fetchAttCode]) == 1 || Convert.ToInt16(dr[fetchAttCode]) == 2))
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr[fetchReasonCode]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            // With only one period tested, the flag is true exactly when that
                            // period passed both the code test and the reason test.
                            if (reasonMatch == true)
                            {
                                returnArray.Add(pad);
                            }
                        }
                        else if (_absences.ExcusedChoice == "Absent Excused")
                        {
                            // Excused-only for the chosen period. For example, with PeriodsToCheck
                            // 0, only Per00AttendCode equal to 1 and a listed Per00Reason keep the
                            // row.
                            if (Convert.ToInt16(dr[fetchAttCode]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr[fetchReasonCode]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (reasonMatch == true)
                            {
                                returnArray.Add(pad);
                            }
                        }
                        else
                        {
                            // Fallback for any other ExcusedChoice value, accepting only code 2 in
                            // the chosen period.
                            if (Convert.ToInt16(dr[fetchAttCode]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr[fetchReasonCode]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (reasonMatch == true)
                            {
                                returnArray.Add(pad);
                            }
                        }
                    }
                }
            }
        }

        // The second pass fills the period details. It runs after filtering so the lookups are
        // done only for kept entries. The assignments change the objects stored in returnArray,
        // which the language allows only because PeriodAttendanceData is a reference type.
        foreach (PeriodAttendanceData p in returnArray)
        {
            // The daily table is scanned again in full for each kept entry to find its source row
            // by day and student.
            foreach (DataRow dr in _dsAttendance.Tables[0].Rows)
            {
                // If two rows share a student and day, each row that passed the filter has its own
                // entry. All of those entries end up holding the values of the last such row in
                // the table, because later matches overwrite earlier ones.
                if (p.DetailDay == Convert.ToInt32(dr["DayNum"]) && stuRefNum == dr["StuRefNum"].ToString())
                {
                    // Codes are stored as the short text from the lookup table, while reasons stay
                    // numeric. A code with no lookup row shows as an empty string. Values outside
                    // the 16-bit range make Convert.ToInt16 throw an OverflowException.
                    p.P0Code = GetPeriodAttCode(Convert.ToInt16(dr["Per00AttendCode"]));
                    p.P0Reason = Convert.ToInt16(dr["Per00Reason"]);
                    p.P1Code = GetPeriodAttCode(Convert.ToInt16(dr["Per01AttendCode"]));
                    p.P1Reason = Convert.ToInt16(dr["Per01Reason"]);
                    p.P2Code = GetPeriodAttCode(Convert.ToInt16(dr["Per02AttendCode"]));
                    p.P2Reason = Convert.ToInt16(dr["Per02Reason"]);
                    p.P3Code = GetPeriodAttCode(Convert.ToInt16(dr["Per03AttendCode"]));
                    p.P3Reason = Convert.ToInt16(dr["Per03Reason"]);
                    p.P4Code = GetPeriodAttCode(Convert.ToInt16(dr["Per04AttendCode"]));
                    p.P4Reason = Convert.ToInt16(dr["Per04Reason"]);
                    p.P5Code = GetPeriodAttCode(Convert.ToInt16(dr["Per05AttendCode"]));
                    p.P5Reason = Convert.ToInt16(dr["Per05Reason"]);
                    p.P6Code = GetPeriodAttCode(Convert.ToInt16(dr["Per06AttendCode"]));
                    p.P6Reason = Convert.ToInt16(dr["Per06Reason"]);
                    p.P7Code = GetPeriodAttCode(Convert.ToInt16(dr["Per07AttendCode"]));
                    p.P7Reason = Convert.ToInt16(dr["Per07Reason"]);
                    p.P8Code = GetPeriodAttCode(Convert.ToInt16(dr["Per08AttendCode"]));
                    p.P8Reason = Convert.ToInt16(dr["Per08Reason"]);
                    p.P9Code = GetPeriodAttCode(Convert.ToInt16(dr["Per09AttendCode"]));
                    // Period 9 is the last of the ten columns read. All ten are filled regardless
                    // of which periods caused the row to be kept.
                    p.P9Reason = Convert.ToInt16(dr["Per09Reason"]);
                }
            }
        }

        // The list is ordered by day and then by table row order. It is empty when no row passed
        // the filter.
        return returnArray;
    }

    /// <summary>
    /// Returns the student's days that fit the tardy filter in _tardies, built like GetAbsenceArray
    /// but with codes 3 and 4 instead of 1 and 2. A row is kept when a checked period has an
    /// accepted code and a reason in _tardies.Reasons. The kept entries are then filled with all
    /// ten period codes and reasons. An empty reason list or an empty day range gives an empty
    /// list.
    /// </summary>
    protected ArrayList GetTardyArray(String stuRefNum)
    {
        ArrayList returnArray = new ArrayList();

        // The day range is inclusive on both ends, as for absences. For example, BeginDay 1 and
        // EndDay 1 checks only day 1.
        for (int i = _tardies.BeginDay; i <= _tardies.EndDay; i++)
        {
            // Each day rescans the whole daily table, so the output is grouped by day in ascending
            // order.
            foreach (DataRow dr in _dsAttendance.Tables[0].Rows)
            {
                if (Convert.ToInt32(dr["DayNum"]) == i && dr["StuRefNum"].ToString() == stuRefNum)
                {
                    // The entry is created before filtering and kept only if this row's flag
                    // becomes true.
                    PeriodAttendanceData pad = new PeriodAttendanceData();
                    pad.DetailDay = i;
                    pad.DetailDayText = GetDetailDayText(i);
                    bool reasonMatch = false;

                    // -1 tests all ten periods. Any other value selects one period through the
                    // switch below.
                    if (_tardies.PeriodsToCheck == -1)
                    {
                        // Exact string comparison. This value accepts codes 3 and 4. "Tardy
                        // Excused" accepts only 3, and every other value, including null, accepts
                        // only 4.
                        if (_tardies.ExcusedChoice == "Tardy Exc/Unexc")
                        {
                            // For example, with Reasons {2}, a period holding code 4 and reason 2
                            // qualifies the row, while code 3 with reason 6 does not.
                            if ((Convert.ToInt16(dr["Per00AttendCode"]) == 3 || Convert.ToInt16(dr["Per00AttendCode"]) == 4))
                            {
                                // The break ends only the scan of the reason list. The remaining
                                // period blocks still run, but they can only set the flag to true.
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per00Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per01AttendCode"]) == 3 || Convert.ToInt16(dr["Per01AttendCode"]) == 4))
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per01Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per02AttendCode"]) == 3 || Convert.ToInt16(dr["Per02AttendCode"]) == 4))
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per02Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per03AttendCode"]) == 3 || Convert.ToInt16(dr["Per03AttendCode"]) == 4))
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per03Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per04AttendCode"]) == 3 || Convert.ToInt16(dr["Per04AttendCode"]) == 4))
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per04Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per05AttendCode"]) == 3 || Convert.ToInt16(dr["Per05AttendCode"]) == 4))
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per05Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per06AttendCode"]) == 3 || Convert.ToInt16(dr["Per06AttendCode"]) == 4))
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per06Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per07AttendCode"]) == 3 || Convert.ToInt16(dr["Per07AttendCode"]) == 4))
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per07Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per08AttendCode"]) == 3 || Convert.ToInt16(dr["Per08AttendCode"]) == 4))
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per08Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if ((Convert.ToInt16(dr["Per09AttendCode"]) == 3 || Convert.ToInt16(dr["Per09AttendCode"]) == 4))
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per09Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            // A qualifying row is added once, however many of its periods matched.
                            if (reasonMatch == true)
                            {
                                returnArray.Add(pad);
                            }
                        }
                        else if (_tardies.ExcusedChoice == "Tardy Excused")
                        {
                            // Only code 3 is accepted here. A code 4 period with a listed reason
                            // does not keep the row under this choice.
                            if (Convert.ToInt16(dr["Per00AttendCode"]) == 3)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per00Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per01AttendCode"]) == 3)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per01Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per02AttendCode"]) == 3)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per02Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per03AttendCode"]) == 3)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per03Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per04AttendCode"]) == 3)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per04Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per05AttendCode"]) == 3)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per05Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per06AttendCode"]) == 3)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per06Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per07AttendCode"]) == 3)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per07Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per08AttendCode"]) == 3)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per08Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per09AttendCode"]) == 3)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per09Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            // Added once after all ten periods are tested under the code-3-only
                            // rule.
                            if (reasonMatch == true)
                            {
                                returnArray.Add(pad);
                            }
                        }
                        else
                        {
                            // Fallback branch accepting only code 4. It is reached by any
                            // ExcusedChoice other than the two exact tardy strings, including the
                            // absence strings.
                            if (Convert.ToInt16(dr["Per00AttendCode"]) == 4)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per00Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per01AttendCode"]) == 4)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per01Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per02AttendCode"]) == 4)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per02Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per03AttendCode"]) == 4)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per03Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per04AttendCode"]) == 4)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per04Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per05AttendCode"]) == 4)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per05Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per06AttendCode"]) == 4)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per06Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per07AttendCode"]) == 4)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per07Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per08AttendCode"]) == 4)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per08Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (Convert.ToInt16(dr["Per09AttendCode"]) == 4)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr["Per09Reason"]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            // Rows that fail are dropped without any record of which test they
                            // failed.
                            if (reasonMatch == true)
                            {
                                returnArray.Add(pad);
                            }
                        }
                    }
                    else
                    {
                        // Column names for the single checked period, set by the switch below.
                        String fetchAttCode = "";
                        String fetchReasonCode = "";

                        // The values 0 to 9 select Per00 to Per09. For example, 9 reads
                        // Per09AttendCode and Per09Reason.
                        switch (_tardies.PeriodsToCheck)
                        {
                            case 0:
                                fetchAttCode = "Per00AttendCode";
                                fetchReasonCode = "Per00Reason";
                                break;
                            case 1:
                                fetchAttCode = "Per01AttendCode";
                                fetchReasonCode = "Per01Reason";
                                break;
                            case 2:
                                fetchAttCode = "Per02AttendCode";
                                fetchReasonCode = "Per02Reason";
                                break;
                            case 3:
                                fetchAttCode = "Per03AttendCode";
                                fetchReasonCode = "Per03Reason";
                                break;
                            case 4:
                                fetchAttCode = "Per04AttendCode";
                                fetchReasonCode = "Per04Reason";
                                break;
                            case 5:
                                fetchAttCode = "Per05AttendCode";
                                fetchReasonCode = "Per05Reason";
                                break;
                            case 6:
                                fetchAttCode = "Per06AttendCode";
                                fetchReasonCode = "Per06Reason";
                                break;
                            case 7:
                                fetchAttCode = "Per07AttendCode";
                                fetchReasonCode = "Per07Reason";
                                break;
                            case 8:
                                fetchAttCode = "Per08AttendCode";
                                fetchReasonCode = "Per08Reason";
                                break;
                            case 9:
                                fetchAttCode = "Per09AttendCode";
                                fetchReasonCode = "Per09Reason";
                                break;
                        }
                        
                        // The same three-way ExcusedChoice rule applies, but only the chosen
                        // period is read. Matches in other periods of the row have no effect.
                        if (_tardies.ExcusedChoice == "Tardy Exc/Unexc")
                        {
                            // The row is kept only if the chosen period has code 3 or 4 and its
                            // reason is in the tardy reason list.
                            if ((Convert.ToInt16(dr[fetchAttCode]) == 3 || Convert.ToInt16(dr[fetchAttCode]) == 4))
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr[fetchReasonCode]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (reasonMatch == true)
                            {
                                returnArray.Add(pad);
                            }
                        }
                        else if (_tardies.ExcusedChoice == "Tardy Excused")
                        {
                            // Code 3 only for the chosen period. For example, PeriodsToCheck 2
                            // with Per02AttendCode 3 and a listed Per02Reason keeps the row.
                            if (Convert.ToInt16(dr[fetchAttCode]) == 3)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr[fetchReasonCode]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (reasonMatch == true)
                            {
                                returnArray.Add(pad);
                            }
                        }
                        else
                        {
                            // Fallback accepting code 4 only in the chosen period, for any other
                            // ExcusedChoice value.
                            if (Convert.ToInt16(dr[fetchAttCode]) == 4)
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(dr[fetchReasonCode]))
                                    {
                                        reasonMatch = true;
                                        break;
                                    }
                                }
                            }

                            if (reasonMatch == true)
                            {
                                returnArray.Add(pad);
                            }
                        }
                    }
                }
            }
        }

        // Fills the kept tardy entries with all ten period codes and reasons, using the same
        // lookup pass as the absence builder.
        foreach (PeriodAttendanceData p in returnArray)
        {
            foreach (DataRow dr in _dsAttendance.Tables[0].Rows)
            {
                // The source row is found again by day and student. Entries from several rows on
                // the same day all receive the last such row's values.
                if (p.DetailDay == Convert.ToInt32(dr["DayNum"]) && stuRefNum == dr["StuRefNum"].ToString())
                {
                    // Codes become short text through GetPeriodAttCode, which scans the lookup
                    // table once per period, so ten scans per kept entry. Reasons stay numeric.
                    p.P0Code = GetPeriodAttCode(Convert.ToInt16(dr["Per00AttendCode"]));
                    p.P0Reason = Convert.ToInt16(dr["Per00Reason"]);
                    p.P1Code = GetPeriodAttCode(Convert.ToInt16(dr["Per01AttendCode"]));
                    p.P1Reason = Convert.ToInt16(dr["Per01Reason"]);
                    p.P2Code = GetPeriodAttCode(Convert.ToInt16(dr["Per02AttendCode"]));
                    p.P2Reason = Convert.ToInt16(dr["Per02Reason"]);
                    p.P3Code = GetPeriodAttCode(Convert.ToInt16(dr["Per03AttendCode"]));
                    p.P3Reason = Convert.ToInt16(dr["Per03Reason"]);
                    p.P4Code = GetPeriodAttCode(Convert.ToInt16(dr["Per04AttendCode"]));
                    p.P4Reason = Convert.ToInt16(dr["Per04Reason"]);
                    p.P5Code = GetPeriodAttCode(Convert.ToInt16(dr["Per05AttendCode"]));
                    p.P5Reason = Convert.ToInt16(dr["Per05Reason"]);
                    p.P6Code = GetPeriodAttCode(Convert.ToInt16(dr["Per06AttendCode"]));
                    p.P6Reason = Convert.ToInt16(dr["Per06Reason"]);
                    p.P7Code = GetPeriodAttCode(Convert.ToInt16(dr["Per07AttendCode"]));
                    p.P7Reason = Convert.ToInt16(dr["Per07Reason"]);
                    p.P8Code = GetPeriodAttCode(Convert.ToInt16(dr["Per08AttendCode"]));
                    p.P8Reason = Convert.ToInt16(dr["Per08Reason"]);
                    p.P9Code = GetPeriodAttCode(Convert.ToInt16(dr["Per09AttendCode"]));
                    p.P9Reason = Convert.ToInt16(dr["Per09Reason"]);
                }
            }
        }

        // Entries are ordered by day and then by row order. The list is empty when nothing passed
        // the tardy filter.
        return returnArray;
    }
}     
