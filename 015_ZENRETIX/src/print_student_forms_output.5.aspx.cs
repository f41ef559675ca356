/*
 * Turns the elements of an XML form template into layout objects, filters one student's attendance
 * rows into an absence or tardy detail list, and draws contact text onto a PDF through
 * iTextSharp's ColumnText. Most Process methods read one template node's attributes or child
 * elements and either append a new object to a shared list (arrLines, arrRectangles,
 * arrMailingLabel, arrText, arrStuInfo, arrContacts, arrContactTypes) or overwrite fields of the
 * shared _absences object. GetAbsTardyArray reads the shared _dsAttendance rows and the
 * _absTardies settings, so both must be populated before it runs. ProcessAbsences calls
 * GetPeriodAttendanceData while _dsAttendance still has no tables.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Data;
using System.Net.Mail;
using MySql.Data.MySqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Ionic.Zip;
using System.Diagnostics;

using ZENRETIXSharedMethods;
using VelleLor;
using ZENRETIXProcessStudentData;

public partial class print_student_forms_output : System.Web.UI.Page
{
    /// <summary>
    /// Builds the detail list for one student in two passes. The first pass walks days BeginDay
    /// through EndDay. For each row of that student on that day, it adds one PeriodAttendanceData
    /// entry when some checked period has an accepted attendance code and a reason found in
    /// _absTardies.Reasons. The second pass revisits each kept entry and copies all ten period
    /// codes and reasons from the rows of the same day and student. The result is empty when
    /// nothing matches, when Reasons is empty, or when BeginDay exceeds EndDay.
    /// </summary>
    protected ArrayList GetAbsTardyArray(string stuRefNum)
    {
        // Per-row match flag. It is also reset to false for every matching row below, so a match
        // on one day never carries into the next.
        bool itMatchesConditions = false;

        // Collects entries in ascending day order and, within a day, in the row order of the first
        // table.
        ArrayList arrAbsTdyArray = new ArrayList();
        // Both ends are inclusive: BeginDay 3 and EndDay 5 visit days 3, 4 and 5.
        for (int i = _absTardies.BeginDay; i <= _absTardies.EndDay; i++)
        {
            // Every row of the table is scanned again for each day, so the work grows as the
            // number of days times the number of rows.
            foreach (DataRow dr in _dsAttendance.Tables[0].Rows)
            {
                // If day number equals i and stu ref number is the same
                if (System.Convert.ToInt32(dr["DayNum"]) == i && dr["StuRefNum"].ToString() == stuRefNum)
                {
                    // A fresh entry is built for each row of this student and day, but it reaches
                    // the result only if the flag below ends up true.
                    PeriodAttendanceData thePeriodData = new PeriodAttendanceData();
                    thePeriodData.DetailDay = i;
                    // Holds the text that GetDetailDayText returns for the day number.
                    thePeriodData.DetailDayText = GetDetailDayText(i);
                    // Without this reset, a true left over from an earlier row would add this row
                    // even when none of its periods qualify.
                    itMatchesConditions = false;
                    // A PeriodsToCheck of -1 means every period column, Per00 through Per09, is
                    // tested. Any other value picks a single period in the else branch.
                    if (_absTardies.PeriodsToCheck == -1)
                    {
                        // The combined choice accepts codes 1, 2, 3 and 4. The "Abs/Tdy Excused"
                        // choice below accepts 1 or 3, and any other value falls to the branch
                        // that accepts 2 or 4.
                        if (_absTardies.ExcusedChoice == "Abs/Tdy Exc/Unexc")
                        {
                            // Each period test has two parts: the attendance code must be in the
                            // accepted set, and the period's reason must equal one of the
                            // configured reasons. For example, Per00AttendCode 3 with Per00Reason
                            // 7 and Reasons [5, 7] sets the flag. Convert.ToInt16 throws on a
                            // DBNull value, so these columns must hold numbers.
                            if (System.Convert.ToInt16(dr["Per00AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per00AttendCode"]) == 2 ||
                                System.Convert.ToInt16(dr["Per00AttendCode"]) == 3 || System.Convert.ToInt16(dr["Per00AttendCode"]) == 4)
                            {
                                // Reasons holds boxed Int32 values from GetReasons. The foreach
                                // unboxes them to int, and the comparison promotes the Int16
                                // reason to int.
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per00Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        // This break ends only the reason loop. The remaining
                                        // periods are still tested, though they can only leave the
                                        // flag true.
                                        break;
                                    }
                                }
                            }

                            // The periods are tested one after another and all feed the same flag,
                            // so one qualifying period out of ten is enough to keep the row.
                            if (System.Convert.ToInt16(dr["Per01AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per01AttendCode"]) == 2 ||
                                System.Convert.ToInt16(dr["Per01AttendCode"]) == 3 || System.Convert.ToInt16(dr["Per01AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per01Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per02AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per02AttendCode"]) == 2 ||
                                System.Convert.ToInt16(dr["Per02AttendCode"]) == 3 || System.Convert.ToInt16(dr["Per02AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per02Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per03AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per03AttendCode"]) == 2 ||
                                System.Convert.ToInt16(dr["Per03AttendCode"]) == 3 || System.Convert.ToInt16(dr["Per03AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per03Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per04AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per04AttendCode"]) == 2 ||
                                System.Convert.ToInt16(dr["Per04AttendCode"]) == 3 || System.Convert.ToInt16(dr["Per04AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per04Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per05AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per05AttendCode"]) == 2 ||
                                System.Convert.ToInt16(dr["Per05AttendCode"]) == 3 || System.Convert.ToInt16(dr["Per05AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per05Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per06AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per06AttendCode"]) == 2 ||
                                System.Convert.ToInt16(dr["Per06AttendCode"]) == 3 || System.Convert.ToInt16(dr["Per06AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per06Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per07AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per07AttendCode"]) == 2 ||
                                System.Convert.ToInt16(dr["Per07AttendCode"]) == 3 || System.Convert.ToInt16(dr["Per07AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per07Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per08AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per08AttendCode"]) == 2 ||
                                System.Convert.ToInt16(dr["Per08AttendCode"]) == 3 || System.Convert.ToInt16(dr["Per08AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per08Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per09AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per09AttendCode"]) == 2 ||
                                System.Convert.ToInt16(dr["Per09AttendCode"]) == 3 || System.Convert.ToInt16(dr["Per09AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per09Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            // The entry is added at most once per row, however many periods
                            // matched.
                            if (itMatchesConditions)
                            {
                                arrAbsTdyArray.Add(thePeriodData);
                            }
                        }
                        else if (_absTardies.ExcusedChoice == "Abs/Tdy Excused")
                        {
                            // Excused choice: only codes 1 and 3 count, and codes 2 and 4 in the
                            // same period are ignored here.
                            if (System.Convert.ToInt16(dr["Per00AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per00AttendCode"]) == 3)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per00Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per01AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per01AttendCode"]) == 3)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per01Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per02AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per02AttendCode"]) == 3)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per02Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per03AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per03AttendCode"]) == 3)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per03Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per04AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per04AttendCode"]) == 3)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per04Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per05AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per05AttendCode"]) == 3)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per05Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per06AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per06AttendCode"]) == 3)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per06Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per07AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per07AttendCode"]) == 3)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per07Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }
                            if (System.Convert.ToInt16(dr["Per08AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per08AttendCode"]) == 3)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per08Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }
                            if (System.Convert.ToInt16(dr["Per09AttendCode"]) == 1 || System.Convert.ToInt16(dr["Per09AttendCode"]) == 3)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per09Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            // Same rule as the combined branch: one entry per row with at least
                            // one qualifying period.
                            if (itMatchesConditions)
                            {
                                arrAbsTdyArray.Add(thePeriodData);
                            }
                        }
                        else
                        {
                            // This branch takes every ExcusedChoice that is not exactly one of the
                            // two strings tested above, including any differently spelt or
                            // differently cased value. It accepts codes 2 and 4.
                            if (System.Convert.ToInt16(dr["Per00AttendCode"]) == 2 || System.Convert.ToInt16(dr["Per00AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per00Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }
                            if (System.Convert.ToInt16(dr["Per01AttendCode"]) == 2 || System.Convert.ToInt16(dr["Per01AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per01Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per02AttendCode"]) == 2 || System.Convert.ToInt16(dr["Per02AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per02Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per03AttendCode"]) == 2 || System.Convert.ToInt16(dr["Per03AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per03Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per04AttendCode"]) == 2 || System.Convert.ToInt16(dr["Per04AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per04Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per05AttendCode"]) == 2 || System.Convert.ToInt16(dr["Per05AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per05Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per06AttendCode"]) == 2 || System.Convert.ToInt16(dr["Per06AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per06Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (System.Convert.ToInt16(dr["Per07AttendCode"]) == 2 || System.Convert.ToInt16(dr["Per07AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per07Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }
                            if (System.Convert.ToInt16(dr["Per08AttendCode"]) == 2 || System.Convert.ToInt16(dr["Per08AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per08Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }
                            if (System.Convert.ToInt16(dr["Per09AttendCode"]) == 2 || System.Convert.ToInt16(dr["Per09AttendCode"]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr["Per09Reason"]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            // The row is kept when any of its ten periods had code 2 or 4 with a
                            // listed reason.
                            if (itMatchesConditions)
                            {
                                arrAbsTdyArray.Add(thePeriodData);
                            }
                        }
                    }
                    else
                    {
                        // Column names for the one period to test. The switch below sets them.
                        string fieldToCheck = "";
                        string fieldToCheckReason = "";
                        // Only the values 0 through 9 are mapped. Any other value leaves both
                        // names as empty strings, so no period column is named for the lookups
                        // that follow.
                        switch (_absTardies.PeriodsToCheck)
                        {
                            case 0:
                                fieldToCheck = "Per00AttendCode";
                                fieldToCheckReason = "Per00Reason";
                                break;
                            case 1:
                                fieldToCheck = "Per01AttendCode";
                                fieldToCheckReason = "Per01Reason";
                                break;
                            case 2:
                                fieldToCheck = "Per02AttendCode";
                                fieldToCheckReason = "Per02Reason";
                                break;
                            case 3:
                                fieldToCheck = "Per03AttendCode";
                                fieldToCheckReason = "Per03Reason";
                                break;
                            case 4:
                                fieldToCheck = "Per04AttendCode";
                                fieldToCheckReason = "Per04Reason";
                                break;
                            case 5:
                                fieldToCheck = "Per05AttendCode";
                                fieldToCheckReason = "Per05Reason";
                                break;
                            case 6:
                                fieldToCheck = "Per06AttendCode";
                                fieldToCheckReason = "Per06Reason";
                                break;
                            case 7:
                                fieldToCheck = "Per07AttendCode";
                                fieldToCheckReason = "Per07Reason";
                                break;
                            case 8:
                                fieldToCheck = "Per08AttendCode";
                                fieldToCheckReason = "Per08Reason";
                                break;
                            case 9:
                                fieldToCheck = "Per09AttendCode";
                                fieldToCheckReason = "Per09Reason";
                                break;
                        }

                        // Single-period version of the three code sets: 1 to 4, then 1 or 3, then
                        // 2 or 4 for any other choice. For example, PeriodsToCheck 2 tests
                        // Per02AttendCode and Per02Reason only, so a qualifying Per05 on the same
                        // row does not keep it.
                        if (_absTardies.ExcusedChoice == "Abs/Tdy Exc/Unexc")
                        {
                            if (System.Convert.ToInt16(dr[fieldToCheck]) == 1 || System.Convert.ToInt16(dr[fieldToCheck]) == 2 ||
                                System.Convert.ToInt16(dr[fieldToCheck]) == 3 || System.Convert.ToInt16(dr[fieldToCheck]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr[fieldToCheckReason]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (itMatchesConditions)
                            {
                                arrAbsTdyArray.Add(thePeriodData);
                            }
                        }
                        else if (_absTardies.ExcusedChoice == "Abs/Tdy Excused")
                        {
                            if (System.Convert.ToInt16(dr[fieldToCheck]) == 1 || System.Convert.ToInt16(dr[fieldToCheck]) == 3)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr[fieldToCheckReason]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (itMatchesConditions)
                            {
                                arrAbsTdyArray.Add(thePeriodData);
                            }
                        }
                        else
                        {
                            // Any other choice text reaches this branch, which accepts codes 2 or
                            // 4 in the chosen period.
                            if (System.Convert.ToInt16(dr[fieldToCheck]) == 2 || System.Convert.ToInt16(dr[fieldToCheck]) == 4)
                            {
                                foreach (int intReason in _absTardies.Reasons)
                                {
                                    if (intReason == System.Convert.ToInt16(dr[fieldToCheckReason]))
                                    {
                                        itMatchesConditions = true;
                                        break;
                                    }
                                }
                            }

                            if (itMatchesConditions)
                            {
                                arrAbsTdyArray.Add(thePeriodData);
                            }
                        }
                    }
                }
            }
        }

        // Second pass: the first pass stored only the day, so the codes and reasons of all ten
        // periods are filled in here for every kept entry, not just for the periods that matched.
        foreach (PeriodAttendanceData pad in arrAbsTdyArray)
        {
            // The table is scanned once more per kept entry. Assigning pad's fields changes the
            // objects stored in the list, because the foreach variable refers to them.
            foreach (DataRow dr in _dsAttendance.Tables[0].Rows)
            {
                // When a student has more than one row for the same day, the first pass adds one
                // entry per qualifying row. Each of those entries is then overwritten here by
                // every matching row in turn and ends with the values of the last one.
                if (pad.DetailDay == System.Convert.ToInt32(dr["DayNum"]) && stuRefNum == dr["StuRefNum"].ToString())
                {
                    // Codes are passed through GetPeriodAttCode before storing, while the reasons
                    // on the next line are stored as the raw numbers.
                    pad.P0Code = GetPeriodAttCode(System.Convert.ToInt16(dr["Per00AttendCode"]));
                    pad.P0Reason = System.Convert.ToInt16(dr["Per00Reason"]);

                    pad.P1Code = GetPeriodAttCode(System.Convert.ToInt16(dr["Per01AttendCode"]));
                    pad.P1Reason = System.Convert.ToInt16(dr["Per01Reason"]);

                    pad.P2Code = GetPeriodAttCode(System.Convert.ToInt16(dr["Per02AttendCode"]));
                    pad.P2Reason = System.Convert.ToInt16(dr["Per02Reason"]);

                    pad.P3Code = GetPeriodAttCode(System.Convert.ToInt16(dr["Per03AttendCode"]));
                    pad.P3Reason = System.Convert.ToInt16(dr["Per03Reason"]);

                    pad.P4Code = GetPeriodAttCode(System.Convert.ToInt16(dr["Per04AttendCode"]));
                    pad.P4Reason = System.Convert.ToInt16(dr["Per04Reason"]);

                    pad.P5Code = GetPeriodAttCode(System.Convert.ToInt16(dr["Per05AttendCode"]));
                    pad.P5Reason = System.Convert.ToInt16(dr["Per05Reason"]);

                    pad.P6Code = GetPeriodAttCode(System.Convert.ToInt16(dr["Per06AttendCode"]));
                    pad.P6Reason = System.Convert.ToInt16(dr["Per06Reason"]);

                    pad.P7Code = GetPeriodAttCode(System.Convert.ToInt16(dr["Per07AttendCode"]));
                    pad.P7Reason = System.Convert.ToInt16(dr["Per07Reason"]);

                    pad.P8Code = GetPeriodAttCode(System.Convert.ToInt16(dr["Per08AttendCode"]));
                    pad.P8Reason = System.Convert.ToInt16(dr["Per08Reason"]);

                    pad.P9Code = GetPeriodAttCode(System.Convert.ToInt16(dr["Per09AttendCode"]));
                    pad.P9Reason = System.Convert.ToInt16(dr["Per09Reason"]);
                }
            }
        }

        // The caller receives the entries in ascending day order, each carrying all ten periods.
        return arrAbsTdyArray;
    }

    /// <summary>
    /// Writes one block of text into the rectangle of a contact template node, shifted by xPos and
    /// yPos and inset by hPad on the left and right. Template positions are measured down from the
    /// page top. The vertical edges therefore go through pageSize.GetTop, which subtracts its
    /// argument from the page top, and descent lowers both edges by the same amount.
    /// </summary>
    protected void DrawStuContactData(string theText, ColumnText ct, Font font, float descent, float leading, Rectangle pageSize, ContactNodes conNode, int hPad, double xPos, double yPos)
    {
        // Worked example with a page top of 792, Left 50, Width 200, Top 100, Height 20, xPos 10,
        // yPos 0, hPad 3 and descent 2. The column spans x from 63 to 257 and y from 792 - 120 - 2
        // = 670 up to 792 - 100 - 2 = 690, with the alignment mapped from the node's
        // FontAlignment.
        ct.SetSimpleColumn(new Phrase(theText, font), (float)(conNode.Left + xPos) + hPad, pageSize.GetTop((float)(conNode.Top + conNode.Height + yPos)) - descent, (float)(conNode.Left + conNode.Width + xPos) - hPad, pageSize.GetTop((float)(conNode.Top + yPos)) - descent, leading, GetElementAlignment(conNode.FontAlignment));
        // Go lays out the phrase within that column. Its return status is not read here.
        ct.Go();
    }

    /// <summary>
    /// Maps the template's alignment words to iTextSharp alignment constants.
    /// </summary>
    protected int GetElementAlignment(string fontAlignment)
    {
        int iAlignment = Element.ALIGN_LEFT;
        // Matching is case-insensitive because of ToLower, so "Right" and "RIGHT" both give right
        // alignment. A null argument would throw at ToLower.
        switch (fontAlignment.ToLower())
        {
            case "right":
                iAlignment = Element.ALIGN_RIGHT;
                break;
            case "center":
                iAlignment = Element.ALIGN_CENTER;
                break;
            // Any other text, including "left" and the empty string, gives left alignment.
            default:
                iAlignment = Element.ALIGN_LEFT;
                break;
        }
        return iAlignment;
    }

    #region Init logic functions

    /// <summary>
    /// Reads one line element's layout attributes into a new Lines object and appends it to
    /// arrLines. Attributes with other names are ignored, and absent ones leave the object's own
    /// initial values.
    /// </summary>
    protected void ProcessLine(XmlNode node)
    {
        Lines aLine = new Lines();
        foreach (XmlAttribute xa in node.Attributes)
        {
            switch (xa.Name)
            {
                case "top":
                    aLine.Top = System.Convert.ToDouble(xa.Value);
                    break;
                case "left":
                    aLine.Left = System.Convert.ToDouble(xa.Value);
                    break;
                case "height":
                    aLine.Height = System.Convert.ToDouble(xa.Value);
                    break;
                case "width":
                    aLine.Width = System.Convert.ToDouble(xa.Value);
                    break;
                case "fontAlignment":
                    aLine.FontAlignment = xa.Value;
                    break;
                case "frame":
                    aLine.Frame = xa.Value;
                    break;
                case "fontFamily":
                    aLine.FontFamily = xa.Value;
                    break;
                case "fontPtSize":
                    // The point size must be a whole number within Int16 range, so a value such as
                    // "10.5" throws.
                    aLine.FontPtSize = System.Convert.ToInt16(xa.Value);
                    break;
                case "fontStyleBold":
                    // Only the exact value "N" turns the style off. "Y", "n", an empty value or
                    // anything else turns it on.
                    if (xa.Value == "N")
                    {
                        aLine.FontStyleBold = false;
                    }
                    else
                    {
                        aLine.FontStyleBold = true;
                    }
                    break;
                case "fontStyleItalic":
                    if (xa.Value == "N")
                    {
                        aLine.FontStyleItalic = false;
                    }
                    else
                    {
                        aLine.FontStyleItalic = true;
                    }
                    break;
                case "fontStyleUnderline":
                    if (xa.Value == "N")
                    {
                        aLine.FontStyleUnderline = false;
                    }
                    else
                    {
                        aLine.FontStyleUnderline = true;
                    }
                    break;
            }
        }
        // Appended on every call, so two identical line elements give two entries.
        arrLines.Add(aLine);
    }

    /// <summary>
    /// Same attribute handling as ProcessLine, with the result appended to arrRectangles.
    /// </summary>
    protected void ProcessRectangle(XmlNode node)
    {
        Rectangles aRect = new Rectangles();
        foreach (XmlAttribute xa in node.Attributes)
        {
            switch (xa.Name)
            {
                case "top":
                    aRect.Top = System.Convert.ToDouble(xa.Value);
                    break;
                case "left":
                    aRect.Left = System.Convert.ToDouble(xa.Value);
                    break;
                case "height":
                    aRect.Height = System.Convert.ToDouble(xa.Value);
                    break;
                case "width":
                    aRect.Width = System.Convert.ToDouble(xa.Value);
                    break;
                case "fontAlignment":
                    aRect.FontAlignment = xa.Value;
                    break;
                case "frame":
                    aRect.Frame = xa.Value;
                    break;
                case "fontFamily":
                    aRect.FontFamily = xa.Value;
                    break;
                case "fontPtSize":
                    aRect.FontPtSize = System.Convert.ToInt16(xa.Value);
                    break;
                case "fontStyleBold":
                    if (xa.Value == "N")
                    {
                        aRect.FontStyleBold = false;
                    }
                    else
                    {
                        aRect.FontStyleBold = true;
                    }
                    break;
                case "fontStyleItalic":
                    if (xa.Value == "N")
                    {
                        aRect.FontStyleItalic = false;
                    }
                    else
                    {
                        aRect.FontStyleItalic = true;
                    }
                    break;
                case "fontStyleUnderline":
                    if (xa.Value == "N")
                    {
                        aRect.FontStyleUnderline = false;
                    }
                    else
                    {
                        aRect.FontStyleUnderline = true;
                    }
                    break;
            }
        }
        arrRectangles.Add(aRect);
    }

    /// <summary>
    /// Same attribute handling as ProcessLine, with the result appended to arrMailingLabel.
    /// </summary>
    protected void ProcessMailingLabel(XmlNode node)
    {
        MailingLabel aML = new MailingLabel();
        foreach (XmlAttribute xa in node.Attributes)
        {
            switch (xa.Name)
            {
                case "top":
                    aML.Top = System.Convert.ToDouble(xa.Value);
                    break;
                case "left":
                    aML.Left = System.Convert.ToDouble(xa.Value);
                    break;
                case "height":
                    aML.Height = System.Convert.ToDouble(xa.Value);
                    break;
                case "width":
                    aML.Width = System.Convert.ToDouble(xa.Value);
                    break;
                case "fontAlignment":
                    aML.FontAlignment = xa.Value;
                    break;
                case "frame":
                    aML.Frame = xa.Value;
                    break;
                case "fontFamily":
                    aML.FontFamily = xa.Value;
                    break;
                case "fontPtSize":
                    aML.FontPtSize = System.Convert.ToInt16(xa.Value);
                    break;
                case "fontStyleBold":
                    if (xa.Value == "N")
                    {
                        aML.FontStyleBold = false;
                    }
                    else
                    {
                        aML.FontStyleBold = true;
                    }
                    break;
                case "fontStyleItalic":
                    if (xa.Value == "N")
                    {
                        aML.FontStyleItalic = false;
                    }
                    else
                    {
                        aML.FontStyleItalic = true;
                    }
                    break;
                case "fontStyleUnderline":
                    if (xa.Value == "N")
                    {
                        aML.FontStyleUnderline = false;
                    }
                    else
                    {
                        aML.FontStyleUnderline = true;
                    }
                    break;
            }
        }
        arrMailingLabel.Add(aML);
    }

    /// <summary>
    /// Reads a text element: the shared layout attributes plus a type, and its display text from
    /// the first child node. The entry is appended to arrText only when that child exists, so an
    /// empty text element adds nothing.
    /// </summary>
    protected void ProcessText(XmlNode node)
    {
        TextNodes aTextNode = new TextNodes();
        foreach (XmlAttribute xa in node.Attributes)
        {
            switch (xa.Name)
            {
                case "type":
                    aTextNode.Type = xa.Value.ToString();
                    break;
                case "top":
                    aTextNode.Top = System.Convert.ToDouble(xa.Value);
                    break;
                case "left":
                    aTextNode.Left = System.Convert.ToDouble(xa.Value);
                    break;
                case "height":
                    aTextNode.Height = System.Convert.ToDouble(xa.Value);
                    break;
                case "width":
                    aTextNode.Width = System.Convert.ToDouble(xa.Value);
                    break;
                case "fontAlignment":
                    aTextNode.FontAlignment = xa.Value;
                    break;
                case "frame":
                    aTextNode.Frame = xa.Value;
                    break;
                case "fontFamily":
                    aTextNode.FontFamily = xa.Value;
                    break;
                case "fontPtSize":
                    aTextNode.FontPtSize = System.Convert.ToInt16(xa.Value);
                    break;
                case "fontStyleBold":
                    if (xa.Value == "N")
                    {
                        aTextNode.FontStyleBold = false;
                    }
                    else
                    {
                        aTextNode.FontStyleBold = true;
                    }
                    break;
                case "fontStyleItalic":
                    if (xa.Value == "N")
                    {
                        aTextNode.FontStyleItalic = false;
                    }
                    else
                    {
                        aTextNode.FontStyleItalic = true;
                    }
                    break;
                case "fontStyleUnderline":
                    if (xa.Value == "N")
                    {
                        aTextNode.FontStyleUnderline = false;
                    }
                    else
                    {
                        aTextNode.FontStyleUnderline = true;
                    }
                    break;
            }
        }

        // Only the first child's InnerText is read, so any later sibling nodes do not reach
        // DisplayText.
        XmlNode _inode = node.FirstChild;
        if (_inode != null)
        {
            // InnerText has already decoded XML entities once. The replacements below therefore
            // catch only sequences that were escaped a second time in the template, such as
            // "&amp;nbsp;", which arrive here as the literal text "&nbsp;".
            aTextNode.DisplayText = _inode.InnerText;
            // The CR LF pair is replaced before "&nbsp;" so that each turns into a single real
            // character: a newline or a space.
            aTextNode.DisplayText = aTextNode.DisplayText.ToString().Replace("&#x0D;&#x0A;", "\n");
            aTextNode.DisplayText = aTextNode.DisplayText.ToString().Replace("&nbsp;", " ");
            // Inside the null check, so an element without children is skipped.
            arrText.Add(aTextNode);
        }
    }

    /// <summary>
    /// Reads a student-information element's type and layout attributes into a StuInfoNodes object.
    /// Unlike ProcessText, it takes no text and always appends to arrStuInfo.
    /// </summary>
    protected void ProcessStuInfoNodes(XmlNode node)
    {
        StuInfoNodes aSINode = new StuInfoNodes();
        foreach (XmlAttribute xa in node.Attributes)
        {
            switch (xa.Name)
            {
                case "type":
                    aSINode.Type = xa.Value.ToString();
                    break;
                case "top":
                    aSINode.Top = System.Convert.ToDouble(xa.Value);
                    break;
                case "left":
                    aSINode.Left = System.Convert.ToDouble(xa.Value);
                    break;
                case "height":
                    aSINode.Height = System.Convert.ToDouble(xa.Value);
                    break;
                case "width":
                    aSINode.Width = System.Convert.ToDouble(xa.Value);
                    break;
                case "fontAlignment":
                    aSINode.FontAlignment = xa.Value;
                    break;
                case "frame":
                    aSINode.Frame = xa.Value;
                    break;
                case "fontFamily":
                    aSINode.FontFamily = xa.Value;
                    break;
                case "fontPtSize":
                    aSINode.FontPtSize = System.Convert.ToInt16(xa.Value);
                    break;
                case "fontStyleBold":
                    if (xa.Value == "N")
                    {
                        aSINode.FontStyleBold = false;
                    }
                    else
                    {
                        aSINode.FontStyleBold = true;
                    }
                    break;
                case "fontStyleItalic":
                    if (xa.Value == "N")
                    {
                        aSINode.FontStyleItalic = false;
                    }
                    else
                    {
                        aSINode.FontStyleItalic = true;
                    }
                    break;
                case "fontStyleUnderline":
                    if (xa.Value == "N")
                    {
                        aSINode.FontStyleUnderline = false;
                    }
                    else
                    {
                        aSINode.FontStyleUnderline = true;
                    }
                    break;
            }
        }
        arrStuInfo.Add(aSINode);
    }

    /// <summary>
    /// Reads one contact group element. Its ContactGroupID and ContactType children set both the
    /// group record and the values stamped onto each contact item. Every child of ContactItems
    /// becomes one ContactNodes entry in arrContacts, and one ContactTypes entry is appended per
    /// call even when there are no items.
    /// </summary>
    protected void ProcessContactInfo(XmlNode node)
    {
        ContactNodes aContNode = new ContactNodes();
        ContactTypes aContNodeType = new ContactTypes();
        // Process each contact node
        foreach (XmlNode subNode in node.ChildNodes)
        {
            string iName = subNode.Name;
            switch (iName)
            {
                // Group ID and type must be whole numbers within Int16 range, or Convert.ToInt16
                // throws.
                case "ContactGroupID":
                    aContNode.GroupID = System.Convert.ToInt16(subNode.InnerText);
                    aContNodeType.GroupID = System.Convert.ToInt16(subNode.InnerText);
                    break;
                case "ContactType":
                    aContNode.Type = System.Convert.ToInt16(subNode.InnerText);
                    aContNodeType.Type = System.Convert.ToInt16(subNode.InnerText);
                    break;
                case "ContactItems":
                    // Each child of ContactItems is one contact item, whose attributes
                    // ProcessContactChildNodes reads.
                    foreach (XmlNode subsubNode in subNode.ChildNodes)
                    {
                        ContactNodes _cn = new ContactNodes();
                        _cn = ProcessContactChildNodes(subsubNode);
                        // Items receive the group ID and type read so far, so ContactGroupID and
                        // ContactType have to come before ContactItems in the XML. If they come
                        // after it, the items keep aContNode's initial values.
                        _cn.GroupID = aContNode.GroupID;
                        _cn.Type = aContNode.Type;
                        arrContacts.Add(_cn);
                    }
                    break;
            }
        }
        // Added after all children are read, so it carries the final group ID and type even if
        // they appear after the items.
        arrContactTypes.Add(aContNodeType);
    }

    /// <summary>
    /// Builds one contact item from its attributes. The type attribute decides TypeDescription and,
    /// for TXT items, DisplayText, while the other attributes are read as in ProcessLine. The
    /// caller sets GroupID and Type afterwards.
    /// </summary>
    protected ContactNodes ProcessContactChildNodes(XmlNode xmlNode)
    {
        ContactNodes cn = new ContactNodes();
        foreach (XmlAttribute xa in xmlNode.Attributes)
        {
            switch (xa.Name)
            {
                case "type":
                    // A TXT item takes its text from its first child node. A TXT element with no
                    // child leaves _inode null, and reading InnerText then throws.
                    if (xa.Value == "TXT")
                    {
                        XmlNode _inode = xmlNode.FirstChild;
                        cn.DisplayText = _inode.InnerText;
                    }
                    // TXT, LINE and BOX are kept as they are. Any other type is cut at its first
                    // parenthesis by GetContactTypeValue.
                    if (xa.Value != "TXT" && xa.Value != "LINE" && xa.Value != "BOX")
                    {
                        cn.TypeDescription = GetContactTypeValue(xa.Value);
                    }
                    else
                    {
                        cn.TypeDescription = xa.Value;
                    }
                    break;
                case "top":
                    cn.Top = System.Convert.ToDouble(xa.Value);
                    break;
                case "left":
                    cn.Left = System.Convert.ToDouble(xa.Value);
                    break;
                case "height":
                    cn.Height = System.Convert.ToDouble(xa.Value);
                    break;
                case "width":
                    cn.Width = System.Convert.ToDouble(xa.Value);
                    break;
                case "fontAlignment":
                    cn.FontAlignment = xa.Value;
                    break;
                case "frame":
                    cn.Frame = xa.Value;
                    break;
                case "fontFamily":
                    cn.FontFamily = xa.Value;
                    break;
                case "fontPtSize":
                    cn.FontPtSize = System.Convert.ToInt16(xa.Value);
                    break;
                case "fontStyleBold":
                    if (xa.Value == "N")
                    {
                        cn.FontStyleBold = false;
                    }
                    else
                    {
                        cn.FontStyleBold = true;
                    }
                    break;
                case "fontStyleItalic":
                    if (xa.Value == "N")
                    {
                        cn.FontStyleItalic = false;
                    }
                    else
                    {
                        cn.FontStyleItalic = true;
                    }
                    break;
                case "fontStyleUnderline":
                    if (xa.Value == "N")
                    {
                        cn.FontStyleUnderline = false;
                    }
                    else
                    {
                        cn.FontStyleUnderline = true;
                    }
                    break;
            }
        }
        return cn;
    }

    /// <summary>
    /// Returns the text before the first '(' with surrounding spaces removed. "Phone (2)" gives
    /// "Phone", a value with no '(' is only trimmed, and one starting with '(' gives an empty
    /// string.
    /// </summary>
    protected string GetContactTypeValue(string cv)
    {
        return cv.Split('(')[0].Trim();
    }

    /// <summary>
    /// Reads the absence settings from a template element into the shared _absences object. Each
    /// call overwrites only the fields its element names, so with two absence elements the later
    /// one wins field by field and the rest keep earlier values. The element's children are read
    /// first, then its layout attributes.
    /// </summary>
    protected void ProcessAbsences(XmlNode node)
    {
        // GetPeriodAttendanceData is called only while the attendance dataset holds no tables, so
        // the call is skipped once tables exist. _dsAttendance itself must already be non-null.
        if (_dsAttendance.Tables.Count == 0)
        {
            GetPeriodAttendanceData();
        }

        // Child element names are matched exactly and case-sensitively, and unlisted names are
        // ignored.
        foreach (XmlNode subNode in node.ChildNodes)
        {
            string iName = subNode.Name;
            switch (iName)
            {
                case "BeginDay":
                    _absences.BeginDay = System.Convert.ToInt32(subNode.InnerText);
                    break;
                case "EndDay":
                    _absences.EndDay = System.Convert.ToInt32(subNode.InnerText);
                    break;
                // The choice is the name of the first child element, and the limit is that child's
                // text read as a double. The child must therefore be an element holding a number.
                case "LessGreaterChoice":
                    _absences.LessGreaterChoice = subNode.FirstChild.Name;
                    _absences.LessGreaterValue = System.Convert.ToDouble(subNode.FirstChild.InnerText);
                    break;
                case "ExcusedChoice":
                    // Exact, case-sensitive match: "Exc" and "Unex" each pick one kind, and any
                    // other text, including empty, selects both excused and unexcused.
                    switch (subNode.InnerText)
                    {
                        case "Exc":
                            _absences.ExcusedChoice = "Absent Excused";
                            break;
                        case "Unex":
                            _absences.ExcusedChoice = "Absent Unexcused";
                            break;
                        default:
                            _absences.ExcusedChoice = "Absent Exc/Unexc";
                            break;
                    }
                    break;
                case "IncludeDetail":
                    _absences.IncludeDetail = subNode.InnerText;
                    break;
                case "IncludeSummary":
                    _absences.IncludeSummary = subNode.InnerText;
                    break;
                // "All" is stored as -1, the same sentinel GetAbsTardyArray treats as every
                // period. Any other text must be a whole number or Convert.ToInt16 throws.
                case "PeriodsToCheck":
                    if (subNode.InnerText == "All")
                    {
                        _absences.PeriodsToCheck = -1;
                    }
                    else
                    {
                        _absences.PeriodsToCheck = System.Convert.ToInt16(subNode.InnerText);
                    }
                    break;
                case "SumType":
                    _absences.SumType = subNode.InnerText;
                    break;
                // Replaces the whole reason list, so an empty Reasons element leaves an empty
                // list.
                case "Reasons":
                    _absences.Reasons = GetReasons(subNode);
                    break;
            }
        }

        // Same attribute rules as ProcessLine: unknown names are ignored, and only "N" turns a
        // style off.
        foreach (XmlAttribute xa in node.Attributes)
        {
            switch (xa.Name)
            {
                case "type":
                    _absences.Type = xa.Value.ToString();
                    break;
                case "top":
                    _absences.Top = System.Convert.ToDouble(xa.Value);
                    break;
                case "left":
                    _absences.Left = System.Convert.ToDouble(xa.Value);
                    break;
                case "height":
                    _absences.Height = System.Convert.ToDouble(xa.Value);
                    break;
                case "width":
                    _absences.Width = System.Convert.ToDouble(xa.Value);
                    break;
                case "fontAlignment":
                    _absences.FontAlignment = xa.Value;
                    break;
                case "frame":
                    _absences.Frame = xa.Value;
                    break;
                case "fontFamily":
                    _absences.FontFamily = xa.Value;
                    break;
                case "fontPtSize":
                    _absences.FontPtSize = System.Convert.ToInt16(xa.Value);
                    break;
                case "fontStyleBold":
                    if (xa.Value == "N")
                    {
                        _absences.FontStyleBold = false;
                    }
                    else
                    {
                        _absences.FontStyleBold = true;
                    }
                    break;
                case "fontStyleItalic":
                    if (xa.Value == "N")
                    {
                        _absences.FontStyleItalic = false;
                    }
                    else
                    {
                        _absences.FontStyleItalic = true;
                    }
                    break;
                case "fontStyleUnderline":
                    if (xa.Value == "N")
                    {
                        _absences.FontStyleUnderline = false;
                    }
                    else
                    {
                        _absences.FontStyleUnderline = true;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Converts each child node's text to an Int32 and returns the values as boxed ints in document
    /// order, keeping duplicates. Every child node is converted, not only elements, so the element
    /// should contain only numeric children.
    /// </summary>
    protected ArrayList GetReasons(XmlNode xmln)
    {
        ArrayList arrReasons = new ArrayList();
        foreach (XmlNode subNode in xmln.ChildNodes)
        {
            // Convert.ToInt32 accepts surrounding spaces but throws on text that is not a whole
            // number within Int32 range.
            arrReasons.Add(System.Convert.ToInt32(subNode.InnerText));
        }
        return arrReasons;
    }

    #endregion
}
