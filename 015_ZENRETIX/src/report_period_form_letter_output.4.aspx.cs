/*
 * Builds the per-day absence list that the period form letter uses for one student, plus a font
 * helper for the letter's text. GetAbsenceArray walks each day in the selected range and keeps a
 * student's day when a checked period has a matching absence code and a reason that appears in the
 * selected reasons. For each kept day, a second pass fills in the short code and reason for all
 * ten periods, using GetPeriodAttCode to turn codes into short descriptions. All three helpers
 * read the page's shared _dsAttendence tables and the _absences settings, so both must be loaded
 * before these methods are called.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class report_period_form_letter_output : System.Web.UI.Page
{
    /// <summary>
    /// Builds an iTextSharp font from a family name, a point size and three style switches. The
    /// font comes from FontFactory by name, then style and size are set on that returned object.
    /// </summary>
    protected Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        Font returnFont = iTextSharp.text.FontFactory.GetFont(currentFontName);
        // The chosen style flags are OR'd into one mask, and each false switch adds 0. For
        // example, bold and underline with no italic gives Font.BOLD | Font.UNDERLINE, and all
        // three false gives 0, a regular face.
        returnFont.SetStyle((bold == true ? Font.BOLD : 0) | (italic == true ? Font.ITALIC : 0) | (underline == true ? Font.UNDERLINE : 0));
        // The size is set after the style. The integer argument is stored as the font's point
        // size, so a value of 12 gives a 12-point font.
        returnFont.Size = currentFontSize;
        return returnFont;
    }

    /// <summary>
    /// Turns a numeric period attendance code into its short description by scanning table 4 of the
    /// attendance data set. GetAbsenceArray calls it ten times for each kept day to fill the
    /// per-period code text.
    /// </summary>
    protected string GetPeriodAttCode(int attCode)
    {
        string periodCodeValue = "";
        // Every row is scanned and the loop never breaks. If several rows share the same AmPmCode,
        // the last one wins.
        foreach (DataRow myDataRow in _dsAttendence.Tables[4].Rows)
        {
            DataRow drd = myDataRow;
            // AmPmCode is converted to a 16-bit integer for the comparison. A null or non-numeric
            // value in this column makes Convert throw rather than skip the row.
            if (Convert.ToInt16(drd["AmPmCode"]) == attCode)
            {
                periodCodeValue = drd["AMPMShortDesc"].ToString();
            }
        }
        // Returns an empty string when no row in table 4 carries the requested code.
        return periodCodeValue;
    }

    /// <summary>
    /// Returns one node for each day row of the given student whose checked periods hold an absence
    /// that passes both the excused filter and the reason filter. The days come from
    /// _absences.BeginDay to EndDay, and each node is then filled with all ten period codes and
    /// reasons. The shape of the result depends on three settings: PeriodsToCheck picks every
    /// period or a single one, ExcusedChoice picks which attendance codes count, and Reasons lists
    /// the accepted reason numbers.
    /// </summary>
    protected ArrayList GetAbsenceArray(string stuRefNum)
    {
        ArrayList myAbsenceArray = new ArrayList();
        // The number of periods to examine is SchoolPeriods from the first row of table 1, plus
        // one, because period 00 is counted as well. For example, SchoolPeriods 6 gives 7, so
        // periods 00 through 06 are examined. Table 1 must have at least one row, or the row index
        // throws.
        int numPeriodsSchool = Convert.ToInt16(_dsAttendence.Tables[1].Rows[0]["SchoolPeriods"]) + 1;
        // For this one client number, a computed count of 10 is lowered to 9. That keeps period 09
        // out of the all-periods check below. Any other count or client is left as it is.
        if ((Lic_Specs.GetClientNumAsLong() == 2692) && (numPeriodsSchool == 10))
        {
            numPeriodsSchool = 9;
        }
        // The day range is inclusive at both ends. If BeginDay is greater than EndDay, no days are
        // visited and the method returns an empty list.
        for (int i = _absences.BeginDay; i <= _absences.EndDay; i++)
        {
            // All of table 0 is rescanned for every day, so the work grows with the number of days
            // times the number of rows. Rows are matched by day number and student, not by their
            // position in the table.
            foreach (DataRow myDataRow in _dsAttendence.Tables[0].Rows)
            {
                DataRow drd = myDataRow;
                // The student match compares StuRefNum as a string, so the reference passed in
                // must match the stored text exactly. If the table holds two rows for the same day
                // and student, each can add its own node.
                if ((Convert.ToInt32(drd["DayNum"]) == i) && (drd["StuRefNum"].ToString() == stuRefNum))
                {
                    // A fresh node is created for each matching row. It is only added to the list
                    // if a period below passes the checks.
                    var addNode = new VelleLor.PeriodAttendanceData();
                    addNode.DetailDay = i; // will be same node because for each day of the week see if we have a match with this students ref number
                    // The day text comes from GetDetailDayText using the same day number, so the
                    // text and DetailDay always stay in step.
                    addNode.DetailDayText = GetDetailDayText(i);

                    // The flag starts false for each matching row. Any one qualifying period sets
                    // it, and the flag is never cleared, so one row adds at most one node however
                    // many of its periods qualify.
                    bool hasValidReason = false;
                    // PeriodsToCheck of -1 selects the all-periods path, which checks periods 00
                    // through 09 up to the computed count. Any other value takes the single-period
                    // path further down.
                    if (_absences.PeriodsToCheck == -1)
                    {

                        // ExcusedChoice is matched by exact, case-sensitive string comparison. In
                        // this branch, attendance code 1 or 2 in a period makes it a candidate.
                        if (_absences.ExcusedChoice == "Absent Exc/Unexc")
                        {
                            // Period 00 is always examined, whatever the period count. A period
                            // only counts when its attendance code qualifies and its reason number
                            // also appears in _absences.Reasons.
                            if (Convert.ToInt16(drd["Per00AttendCode"]) == 1 || Convert.ToInt16(drd["Per00AttendCode"]) == 2)
                            {
                                // The break leaves only this reason loop. The later periods are
                                // still evaluated, but once the flag is true they cannot change
                                // the outcome. If Reasons is empty, no period can ever qualify and
                                // no node is added.
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per00Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            // Each later period k is examined only when numPeriodsSchool is
                            // greater than k. With a count of 7, periods 07, 08 and 09 are
                            // skipped, and their columns are not read at all.
                            if (numPeriodsSchool > 1)
                            {
                                if (Convert.ToInt16(drd["Per01AttendCode"]) == 1 || Convert.ToInt16(drd["Per01AttendCode"]) == 2)
                                {
                                    foreach (int reason in _absences.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(drd["Per01Reason"]))
                                        {
                                                    hasValidReason = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (numPeriodsSchool > 2)
                            {
                                if (Convert.ToInt16(drd["Per02AttendCode"]) == 1 || Convert.ToInt16(drd["Per02AttendCode"]) == 2)
                                {
                                    foreach (int reason in _absences.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(drd["Per02Reason"]))
                                        {
                                                    hasValidReason = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (numPeriodsSchool > 3)
                            {
                                if (Convert.ToInt16(drd["Per03AttendCode"]) == 1 || Convert.ToInt16(drd["Per03AttendCode"]) == 2)
                                {
                                    foreach (int reason in _absences.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(drd["Per03Reason"]))
                                        {
                                                    hasValidReason = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (numPeriodsSchool > 4)
                            {
                                if (Convert.ToInt16(drd["Per04AttendCode"]) == 1 || Convert.ToInt16(drd["Per04AttendCode"]) == 2)
                                {
                                    foreach (int reason in _absences.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(drd["Per04Reason"]))
                                        {
                                                    hasValidReason = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (numPeriodsSchool > 5)
                            {
                                if (Convert.ToInt16(drd["Per05AttendCode"]) == 1 || Convert.ToInt16(drd["Per05AttendCode"]) == 2)
                                {
                                    foreach (int reason in _absences.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(drd["Per05Reason"]))
                                        {
                                                    hasValidReason = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (numPeriodsSchool > 6)
                            {
                                if (Convert.ToInt16(drd["Per06AttendCode"]) == 1 || Convert.ToInt16(drd["Per06AttendCode"]) == 2)
                                {
                                    foreach (int reason in _absences.Reasons)
                                    {

                                        // The Per06 reason column is compared the same way as the
                                        // other periods. A match on any single period is enough to
                                        // add the day.
                                        if (reason == Convert.ToInt16(drd["Per06Reason"]))
                                        {
                                                hasValidReason = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (numPeriodsSchool > 7)
                            {
                                if (Convert.ToInt16(drd["Per07AttendCode"]) == 1 || Convert.ToInt16(drd["Per07AttendCode"]) == 2)
                                {
                                    foreach (int reason in _absences.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(drd["Per07Reason"]))
                                        {
                                                    hasValidReason = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (numPeriodsSchool > 8)
                            {
                                if (Convert.ToInt16(drd["Per08AttendCode"]) == 1 || Convert.ToInt16(drd["Per08AttendCode"]) == 2)
                                {
                                    foreach (int reason in _absences.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(drd["Per08Reason"]))
                                        {
                                                    hasValidReason = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Period 09 is only reached when the count is at least 10. After the
                            // client adjustment above, that client never reaches this check.
                            if (numPeriodsSchool > 9)
                            {
                                if (Convert.ToInt16(drd["Per09AttendCode"]) == 1 || Convert.ToInt16(drd["Per09AttendCode"]) == 2)
                                {
                                    foreach (int reason in _absences.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(drd["Per09Reason"]))
                                        {
                                                    hasValidReason = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            // The node is added once, after all periods have been examined, so a
                            // day with absences in several matching periods still produces a
                            // single entry.
                            if(hasValidReason == true)
                            {
                                myAbsenceArray.Add(addNode);
                            }
                        }
                        else if (_absences.ExcusedChoice == "Absent Excused")
                        {
                            // In the excused branch only attendance code 1 qualifies. Period 00 is
                            // again examined without any count check.
                            if (Convert.ToInt16(drd["Per00AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per00Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            // The count test comes first in the condition, so because of
                            // short-circuit evaluation the attendance column of a period beyond
                            // the count is never converted.
                            if (numPeriodsSchool > 1 && Convert.ToInt16(drd["Per01AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per01Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (numPeriodsSchool > 2 && Convert.ToInt16(drd["Per02AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per02Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            // Worked example: with Reasons {3, 5}, a count of 7, and a row whose
                            // Per03AttendCode is 1 and Per03Reason is 5, this check sets the flag
                            // and the day is added. If that Per03AttendCode were 2, this branch
                            // would not count it.
                            if (numPeriodsSchool > 3 && Convert.ToInt16(drd["Per03AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per03Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (numPeriodsSchool > 4 && Convert.ToInt16(drd["Per04AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per04Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (numPeriodsSchool > 5 && Convert.ToInt16(drd["Per05AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per05Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (numPeriodsSchool > 6 && Convert.ToInt16(drd["Per06AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per06Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (numPeriodsSchool > 7 && Convert.ToInt16(drd["Per07AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per07Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (numPeriodsSchool > 8 && Convert.ToInt16(drd["Per08AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per08Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            // As in the other branches, period 09 needs a count of 10 or more
                            // before its columns are read.
                            if (numPeriodsSchool > 9 && Convert.ToInt16(drd["Per09AttendCode"]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per09Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            // Same rule as above: one node per qualifying row, added only after
                            // all periods are checked.
                            if (hasValidReason == true)
                            {
                                myAbsenceArray.Add(addNode);
                            }
                        }
                        else
                        {
                            // Any ExcusedChoice other than the two exact strings above lands here,
                            // including an empty or differently cased value. In this branch only
                            // attendance code 2 qualifies.
                            if (Convert.ToInt16(drd["Per00AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per00Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            // The period gating here mirrors the excused branch, with code 2 in
                            // place of code 1.
                            if (numPeriodsSchool > 1 && Convert.ToInt16(drd["Per01AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per01Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (numPeriodsSchool > 2 && Convert.ToInt16(drd["Per02AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per02Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (numPeriodsSchool > 3 && Convert.ToInt16(drd["Per03AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per03Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (numPeriodsSchool > 4 && Convert.ToInt16(drd["Per04AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per04Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (numPeriodsSchool > 5 && Convert.ToInt16(drd["Per05AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per05Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (numPeriodsSchool > 6 && Convert.ToInt16(drd["Per06AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per06Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (numPeriodsSchool > 7 && Convert.ToInt16(drd["Per07AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per07Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (numPeriodsSchool > 8 && Convert.ToInt16(drd["Per08AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per08Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (numPeriodsSchool > 9 && Convert.ToInt16(drd["Per09AttendCode"]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd["Per09Reason"]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            // Adds the node once when at least one period with code 2 carries a
                            // listed reason.
                            if (hasValidReason == true)
                            {
                                myAbsenceArray.Add(addNode);
                            }
                        }
                    }
                    else
                    {
                        // These names hold the two columns for the single selected period. They
                        // stay empty unless the switch below assigns them.
                        string attendanceColumnName = "";
                        string attendanceReasonColumnName = "";

                        // Maps the period number to its column pair. For example, a value of 3
                        // selects Per03AttendCode and Per03Reason. A value outside 0 to 9 (other
                        // than -1, which was handled above) leaves both names empty, and indexing
                        // the row with an empty column name then throws.
                        switch (_absences.PeriodsToCheck)
                        {
                            case 0:
                                attendanceColumnName = "Per00AttendCode";
                                attendanceReasonColumnName = "Per00Reason";
                                break;
                            case 1:
                                attendanceColumnName = "Per01AttendCode";
                                attendanceReasonColumnName = "Per01Reason";
                                break;
                            case 2:
                                attendanceColumnName = "Per02AttendCode";
                                attendanceReasonColumnName = "Per02Reason";
                                break;
                            case 3:
                                attendanceColumnName = "Per03AttendCode";
                                attendanceReasonColumnName = "Per03Reason";
                                break;
                            case 4:
                                attendanceColumnName = "Per04AttendCode";
                                attendanceReasonColumnName = "Per04Reason";
                                break;
                            case 5:
                                attendanceColumnName = "Per05AttendCode";
                                attendanceReasonColumnName = "Per05Reason";
                                break;
                            case 6:
                                attendanceColumnName = "Per06AttendCode";
                                attendanceReasonColumnName = "Per06Reason";
                                break;
                            case 7:
                                attendanceColumnName = "Per07AttendCode";
                                attendanceReasonColumnName = "Per07Reason";
                                break;
                            case 8:
                                attendanceColumnName = "Per08AttendCode";
                                attendanceReasonColumnName = "Per08Reason";
                                break;
                            case 9:
                                attendanceColumnName = "Per09AttendCode";
                                attendanceReasonColumnName = "Per09Reason";
                                break;
                        }

                        // The single-period path does not consult numPeriodsSchool or the client
                        // adjustment, so any period from 0 to 9 can be requested. The code and
                        // reason rules match the all-periods branches.
                        if (_absences.ExcusedChoice == "Absent Exc/Unexc")
                        {
                            // Code 1 or 2 in the chosen period is required before the reason list
                            // is checked.
                            if (Convert.ToInt16(drd[attendanceColumnName]) == 1 || Convert.ToInt16(drd[attendanceColumnName]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd[attendanceReasonColumnName]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (hasValidReason == true)
                            {
                                myAbsenceArray.Add(addNode);
                            }
                        }
                        else if (_absences.ExcusedChoice == "Absent Excused")
                        {
                            // Only code 1 counts for the excused choice, the same as the excused
                            // branch of the all-periods path.
                            if (Convert.ToInt16(drd[attendanceColumnName]) == 1)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd[attendanceReasonColumnName]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            if (hasValidReason == true)
                            {
                                myAbsenceArray.Add(addNode);
                            }
                        }
                        else
                        {
                            // Any other choice string counts only code 2, the same as the fallback
                            // branch above.
                            if (Convert.ToInt16(drd[attendanceColumnName]) == 2)
                            {
                                foreach (int reason in _absences.Reasons)
                                {
                                    if (reason == Convert.ToInt16(drd[attendanceReasonColumnName]))
                                    {
                                                hasValidReason = true;
                                        break;
                                    }
                                }
                            }
                            // At most one node is added per matching row, as in the other
                            // branches.
                            if (hasValidReason == true)
                            {
                                myAbsenceArray.Add(addNode);
                            }
                        }
                    }
                }
            }
        }

        // now fill in the per attendance codes for this student
        foreach(VelleLor.PeriodAttendanceData ds in myAbsenceArray)
        {
            // Second pass over the kept nodes: the student's rows are scanned again to copy every
            // period's code and reason into each node. This pass runs after filtering, so it
            // applies only to days that were added.
            foreach (DataRow myDataRow in _dsAttendence.Tables[0].Rows)
            {
                DataRow drd = myDataRow;
                // If more than one row matches the same day and student, the last one overwrites
                // the fields. So duplicate nodes for a day end up holding identical period data.
                if ((ds.DetailDay == Convert.ToInt32(drd["DayNum"])) && (stuRefNum == drd["StuRefNum"].ToString()))
                {
                    // All ten periods are filled regardless of the period count. Codes are stored
                    // as short description text from table 4, and become an empty string when no
                    // description matches. Reasons are stored as raw numbers.
                    ds.P0Code = GetPeriodAttCode(Convert.ToInt16(drd["Per00AttendCode"]));
                    ds.P0Reason = Convert.ToInt16(drd["Per00Reason"]);
                    ds.P1Code = GetPeriodAttCode(Convert.ToInt16(drd["Per01AttendCode"]));
                    ds.P1Reason = Convert.ToInt16(drd["Per01Reason"]);
                    ds.P2Code = GetPeriodAttCode(Convert.ToInt16(drd["Per02AttendCode"]));
                    ds.P2Reason = Convert.ToInt16(drd["Per02Reason"]);
                    ds.P3Code = GetPeriodAttCode(Convert.ToInt16(drd["Per03AttendCode"]));
                    ds.P3Reason = Convert.ToInt16(drd["Per03Reason"]);
                    ds.P4Code = GetPeriodAttCode(Convert.ToInt16(drd["Per04AttendCode"]));
                    ds.P4Reason = Convert.ToInt16(drd["Per04Reason"]);
                    ds.P5Code = GetPeriodAttCode(Convert.ToInt16(drd["Per05AttendCode"]));
                    ds.P5Reason = Convert.ToInt16(drd["Per05Reason"]);
                    ds.P6Code = GetPeriodAttCode(Convert.ToInt16(drd["Per06AttendCode"]));
                    ds.P6Reason = Convert.ToInt16(drd["Per06Reason"]);
                    ds.P7Code = GetPeriodAttCode(Convert.ToInt16(drd["Per07AttendCode"]));
                    ds.P7Reason = Convert.ToInt16(drd["Per07Reason"]);
                    ds.P8Code = GetPeriodAttCode(Convert.ToInt16(drd["Per08AttendCode"]));
                    ds.P8Reason = Convert.ToInt16(drd["Per08Reason"]);
                    ds.P9Code = GetPeriodAttCode(Convert.ToInt16(drd["Per09AttendCode"]));
                    ds.P9Reason = Convert.ToInt16(drd["Per09Reason"]);
                }
            }
        }
        // The list keeps the order of the day range, then the order of the rows in table 0. It is
        // empty when nothing qualified.
        return myAbsenceArray;
    }
}
