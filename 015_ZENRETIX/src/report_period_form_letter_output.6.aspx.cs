/*
 * Turns a student's per-period attendance rows and an XML form-letter layout into data that a PDF
 * letter can be drawn from. GetAbsTardyArray walks the days in the selected range and keeps each
 * day on which a checked period has an attendance code in the chosen excused/unexcused set and one
 * of the selected reason numbers. It then copies every period's code and reason onto each kept
 * day. The Process methods each read one layout element into a positioned, styled node and append
 * it to a page-level list (lines, rectangles, mailing labels, text, student info, contacts,
 * contact types), so those lists grow with every element parsed. DrawStuContactData places a
 * contact node's text on the page through iTextSharp's ColumnText, with GetElementAlignment
 * turning the stored alignment word into a column alignment.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Net.Mail;
using LanroVanClassLibrary;
using ZENRETIXServiceLibrary;
using BririVio;
using VelleLor;
using Google.Apis.Classroom.v1;

public partial class report_period_form_letter_output : System.Web.UI.Page
{
    /// <summary>
    /// Builds the list of days, from _absTardies.BeginDay to EndDay inclusive, on which the given
    /// student has a qualifying absence or tardy, as PeriodAttendanceData entries. A day qualifies
    /// when at least one checked period has an attendance code allowed by _absTardies.ExcusedChoice
    /// and a reason number found in _absTardies.Reasons. Selection reads only the code and reason
    /// columns; a later pass fills in the printable values for all ten periods. Rows come from
    /// _dsAttendence.Tables[0], and the period count comes from the first row of Tables[1], which
    /// therefore has to exist.
    /// </summary>
    protected ArrayList GetAbsTardyArray(string stuRefNum)
    {
        // Holds the qualifying entries in ascending day order, because days are visited in that
        // order; it is returned empty when nothing qualifies.
        var rArray = new ArrayList();
        // Convert.ToInt16 throws if SchoolPeriods is DBNull or not numeric. Example: SchoolPeriods
        // 7 gives 8, so the all-periods mode checks Per00 plus Per01 through Per07 (their gates
        // are > 1 up to > 7) and skips Per08 and Per09.
        var schoolPeriodNum = Convert.ToInt16(_dsAttendence.Tables[1].Rows[0]["SchoolPeriods"]) +1; //includes zero or daypart 1

        // Applies only for this one licence client number and only when the computed count is
        // exactly 10. Lowering it to 9 makes the schoolPeriodNum > 9 gate fail, so Per09 is left
        // out of the all-periods check while Per00 to Per08 are still read.
        if (Lic_Specs.GetClientNumAsLong() == 2692 && schoolPeriodNum == 10) //7 period + 2 lunch periods = 9 periods plus zero period
        {
            schoolPeriodNum = 9;
        }

        // Inclusive on both ends. If BeginDay is greater than EndDay the body never runs and an
        // empty list is returned.
        for (int i = _absTardies.BeginDay; i <= _absTardies.EndDay; i++)
        {
            // Every row of the attendance table is scanned for every day, so the work grows as
            // days times rows. Only a row matching both the day and the student is examined
            // further.
            foreach (DataRow dr in _dsAttendence.Tables[0].Rows)
            {
                // DayNum is compared as an integer and StuRefNum as an exact string, so a
                // reference number with extra spaces or different case will not match. If the
                // table holds two rows for the same student and day, each row is tested and can
                // add its own entry.
                if (Convert.ToInt32(dr["DayNum"]) == i && dr["StuRefNum"].ToString() == stuRefNum)
                {
                    // A fresh entry is made for every matching row, but it is added to rArray only
                    // if the match flag below ends up true.
                    var tmp = new PeriodAttendanceData();
                    tmp.DetailDay = i;

                    // Stores a display label for the day, produced by GetDetailDayText from the
                    // day number.
                    tmp.DetailDayText = GetDetailDayText(i);

                    // Reset for each row so one day's match never carries over to the next; once
                    // set true, no later period turns it back to false.
                    bool at = false;
                    // -1 selects the all-periods mode, which walks Per00 through Per09 subject to
                    // schoolPeriodNum. Any other value picks a single period column pair in the
                    // switch further down.
                    if (_absTardies.PeriodsToCheck == -1)
                    {
                        // ExcusedChoice is compared as an exact, case-sensitive string. This
                        // branch accepts attendance codes 1 through 4 and the next accepts 1 and
                        // 3. Every other value, including null or an unexpected string, falls to
                        // the final branch, which accepts 2 and 4.
                        if (_absTardies.ExcusedChoice == "Abs/Tdy Exc/Unexc")
                        {
                            //check all reasons
                            if (Convert.ToInt16(dr["Per00AttendCode"]) == 1 || Convert.ToInt16(dr["Per00AttendCode"]) == 2 || Convert.ToInt16(dr["Per00AttendCode"]) == 3 || Convert.ToInt16(dr["Per00AttendCode"]) == 4)
                            {
                                // A coded period counts only when its reason is in the selected
                                // list, so an empty Reasons list means no period can match. The
                                // break leaves just this reason loop; the later period checks
                                // still run even though the result is already decided.
                                foreach (int reasonNum in _absTardies.Reasons)
                                {
                                    if (reasonNum == Convert.ToInt16(dr["Per00Reason"]))
                                    {
                                        at = true;
                                        break;
                                    }
                                }
                            }
                            // Period 0 is checked without any gate above, but each later period N
                            // is read only when schoolPeriodNum exceeds N. The gates form a
                            // ladder: a count of 8 stops after Per07.
                            if (schoolPeriodNum > 1)
                            {
                                // The column is converted up to four times in this test. Any code
                                // other than 1 to 4 skips the reason lookup for this period.
                                if (Convert.ToInt16(dr["Per01AttendCode"]) == 1 || Convert.ToInt16(dr["Per01AttendCode"]) == 2 || Convert.ToInt16(dr["Per01AttendCode"]) == 3 || Convert.ToInt16(dr["Per01AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per01Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 2)
                            {
                                if (Convert.ToInt16(dr["Per02AttendCode"]) == 1 || Convert.ToInt16(dr["Per02AttendCode"]) == 2 || Convert.ToInt16(dr["Per02AttendCode"]) == 3 || Convert.ToInt16(dr["Per02AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per02Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 3)
                            {
                                if (Convert.ToInt16(dr["Per03AttendCode"]) == 1 || Convert.ToInt16(dr["Per03AttendCode"]) == 2 || Convert.ToInt16(dr["Per03AttendCode"]) == 3 || Convert.ToInt16(dr["Per03AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per03Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 4)
                            {
                                if (Convert.ToInt16(dr["Per04AttendCode"]) == 1 || Convert.ToInt16(dr["Per04AttendCode"]) == 2 || Convert.ToInt16(dr["Per04AttendCode"]) == 3 || Convert.ToInt16(dr["Per04AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per04Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 5)
                            {
                                if (Convert.ToInt16(dr["Per05AttendCode"]) == 1 || Convert.ToInt16(dr["Per05AttendCode"]) == 2 || Convert.ToInt16(dr["Per05AttendCode"]) == 3 || Convert.ToInt16(dr["Per05AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per05Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 6)
                            {
                                if (Convert.ToInt16(dr["Per06AttendCode"]) == 1 || Convert.ToInt16(dr["Per06AttendCode"]) == 2 || Convert.ToInt16(dr["Per06AttendCode"]) == 3 || Convert.ToInt16(dr["Per06AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per06Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 7)
                            {
                                if (Convert.ToInt16(dr["Per07AttendCode"]) == 1 || Convert.ToInt16(dr["Per07AttendCode"]) == 2 || Convert.ToInt16(dr["Per07AttendCode"]) == 3 || Convert.ToInt16(dr["Per07AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per07Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 8)
                            {
                                if (Convert.ToInt16(dr["Per08AttendCode"]) == 1 || Convert.ToInt16(dr["Per08AttendCode"]) == 2 || Convert.ToInt16(dr["Per08AttendCode"]) == 3 || Convert.ToInt16(dr["Per08AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per08Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            // Per09 needs a schoolPeriodNum of at least 10, that is SchoolPeriods
                            // of 9 or more, and is not reached in the overridden case above.
                            if (schoolPeriodNum > 9)
                            {
                                if (Convert.ToInt16(dr["Per09AttendCode"]) == 1 || Convert.ToInt16(dr["Per09AttendCode"]) == 2 || Convert.ToInt16(dr["Per09AttendCode"]) == 3 || Convert.ToInt16(dr["Per09AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per09Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }
                          
                            // Adds one entry per qualifying row, however many periods matched. The
                            // entry's period codes are still unset here and are filled by the pass
                            // after the day loop.
                            if (at)
                                rArray.Add(tmp);
                        }
                        else if (_absTardies.ExcusedChoice == "Abs/Tdy Excused")
                        {
                            //check for excused Reasons only
                            if (Convert.ToInt16(dr["Per00AttendCode"]) == 1 || Convert.ToInt16(dr["Per00AttendCode"]) == 3)
                            {
                                // In the excused mode only periods coded 1 or 3 reach this reason
                                // lookup. The same per-period ladder and schoolPeriodNum gates as
                                // in the first branch follow.
                                foreach (int reasonNum in _absTardies.Reasons)
                                {
                                    if (reasonNum == Convert.ToInt16(dr["Per00Reason"]))
                                    {
                                        at = true;
                                        break;
                                    }
                                }
                            }
                            if (schoolPeriodNum > 1)
                            {
                                if (Convert.ToInt16(dr["Per01AttendCode"]) == 1 || Convert.ToInt16(dr["Per01AttendCode"]) == 3)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per01Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 2)
                            {
                                if (Convert.ToInt16(dr["Per02AttendCode"]) == 1 || Convert.ToInt16(dr["Per02AttendCode"]) == 3)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per02Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 3)
                            {
                                if (Convert.ToInt16(dr["Per03AttendCode"]) == 1 || Convert.ToInt16(dr["Per03AttendCode"]) == 3)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per03Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 4)
                            {
                                if (Convert.ToInt16(dr["Per04AttendCode"]) == 1 || Convert.ToInt16(dr["Per04AttendCode"]) == 3)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per04Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 5)
                            {
                                if (Convert.ToInt16(dr["Per05AttendCode"]) == 1 || Convert.ToInt16(dr["Per05AttendCode"]) == 3)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per05Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 6)
                            {
                                if (Convert.ToInt16(dr["Per06AttendCode"]) == 1 || Convert.ToInt16(dr["Per06AttendCode"]) == 3)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per06Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 7)
                            {
                                if (Convert.ToInt16(dr["Per07AttendCode"]) == 1 || Convert.ToInt16(dr["Per07AttendCode"]) == 3)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per07Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 8)
                            {
                                if (Convert.ToInt16(dr["Per08AttendCode"]) == 1 || Convert.ToInt16(dr["Per08AttendCode"]) == 3)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per08Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 9)
                            {
                                if (Convert.ToInt16(dr["Per09AttendCode"]) == 1 || Convert.ToInt16(dr["Per09AttendCode"]) == 3)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per09Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Same rule as the first branch: one entry when any gated period
                            // matched.
                            if (at)
                                rArray.Add(tmp);
                        }
                        else
                        {
                            //check for unexcused Reasons only
                            if (Convert.ToInt16(dr["Per00AttendCode"]) == 2 || Convert.ToInt16(dr["Per00AttendCode"]) == 4)
                            {
                                // Reached for codes 2 or 4 only. This branch also serves any
                                // ExcusedChoice that is neither of the two strings tested above.
                                foreach (int reasonNum in _absTardies.Reasons)
                                {
                                    if (reasonNum == Convert.ToInt16(dr["Per00Reason"]))
                                    {
                                        at = true;
                                        break;
                                    }
                                }
                            }

                            if (schoolPeriodNum > 1)
                            {
                                if (Convert.ToInt16(dr["Per01AttendCode"]) == 2 || Convert.ToInt16(dr["Per01AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per01Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 2)
                            {
                                if (Convert.ToInt16(dr["Per02AttendCode"]) == 2 || Convert.ToInt16(dr["Per02AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per02Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 3)
                            {
                                if (Convert.ToInt16(dr["Per03AttendCode"]) == 2 || Convert.ToInt16(dr["Per03AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per03Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 4)
                            {
                                if (Convert.ToInt16(dr["Per04AttendCode"]) == 2 || Convert.ToInt16(dr["Per04AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per04Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 5)
                            {
                                if (Convert.ToInt16(dr["Per05AttendCode"]) == 2 || Convert.ToInt16(dr["Per05AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per05Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 6)
                            {
                                if (Convert.ToInt16(dr["Per06AttendCode"]) == 2 || Convert.ToInt16(dr["Per06AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per06Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 7)
                            {
                                if (Convert.ToInt16(dr["Per07AttendCode"]) == 2 || Convert.ToInt16(dr["Per07AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per07Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 8)
                            {
                                if (Convert.ToInt16(dr["Per08AttendCode"]) == 2 || Convert.ToInt16(dr["Per08AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per08Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (schoolPeriodNum > 9)
                            {
                                if (Convert.ToInt16(dr["Per09AttendCode"]) == 2 || Convert.ToInt16(dr["Per09AttendCode"]) == 4)
                                {
                                    foreach (int reasonNum in _absTardies.Reasons)
                                    {
                                        if (reasonNum == Convert.ToInt16(dr["Per09Reason"]))
                                        {
                                            at = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Adds one entry per qualifying row, as in the other two modes.
                            if (at)
                                rArray.Add(tmp);
                        }
                    }
                    else
                    {
                        // Names of the code and reason columns for the one period being checked.
                        // They start empty and are filled by the switch.
                        string perOAttendCode = "";
                        string perOReason = "";
                        // PeriodsToCheck values 0 to 9 map to the Per00 to Per09 column pairs; for
                        // example, 3 selects Per03AttendCode and Per03Reason.
                        switch (_absTardies.PeriodsToCheck)
                        {
                            case 0:
                                perOAttendCode = "Per00AttendCode";
                                perOReason = "Per00Reason";
                                break;
                            case 1:
                                perOAttendCode = "Per01AttendCode";
                                perOReason = "Per01Reason";
                                break;
                            case 2:
                                perOAttendCode = "Per02AttendCode";
                                perOReason = "Per02Reason";
                                break;
                            case 3:
                                perOAttendCode = "Per03AttendCode";
                                perOReason = "Per03Reason";
                                break;
                            case 4:
                                perOAttendCode = "Per04AttendCode";
                                perOReason = "Per04Reason";
                                break;
                            case 5:
                                perOAttendCode = "Per05AttendCode";
                                perOReason = "Per05Reason";
                                break;
                            case 6:
                                perOAttendCode = "Per06AttendCode";
                                perOReason = "Per06Reason";
                                break;
                            case 7:
                                perOAttendCode = "Per07AttendCode";
                                perOReason = "Per07Reason";
                                break;
                            case 8:
                                perOAttendCode = "Per08AttendCode";
                                perOReason = "Per08Reason";
                                break;
                            case 9:
                                perOAttendCode = "Per09AttendCode";
                                perOReason = "Per09Reason";
                                break;
                            default:
                                break;
                        }

                        // In the single-period mode neither schoolPeriodNum nor the client
                        // override is consulted, so any of Per00 to Per09 can be checked even when
                        // it lies beyond the school's period count. The same three ExcusedChoice
                        // code sets apply as in the all-periods mode.
                        if (_absTardies.ExcusedChoice == "Abs/Tdy Exc/Unexc")
                        {
                            //check all reasons
                            if (Convert.ToInt16(dr[perOAttendCode]) == 1 || Convert.ToInt16(dr[perOAttendCode]) == 2 || Convert.ToInt16(dr[perOAttendCode]) == 3 || Convert.ToInt16(dr[perOAttendCode]) == 4)
                            {
                                foreach (int reasonNum in _absTardies.Reasons)
                                {
                                    if (reasonNum == Convert.ToInt16(dr[perOReason]))
                                    {
                                        at = true;
                                        break;
                                    }
                                }
                            }

                            // As in the all-periods mode, the entry is kept only when the one
                            // selected period matched.
                            if (at)
                                rArray.Add(tmp);
                        }
                        else if (_absTardies.ExcusedChoice == "Abs/Tdy Excused")
                        {
                            //check for excused Reasons only
                            if (Convert.ToInt16(dr[perOAttendCode]) == 1 || Convert.ToInt16(dr[perOAttendCode]) == 3)
                            {
                                foreach (int reasonNum in _absTardies.Reasons)
                                {
                                    if (reasonNum == Convert.ToInt16(dr[perOReason]))
                                    {
                                        at = true;
                                        break;
                                    }
                                }
                            }
                            if (at)
                                rArray.Add(tmp);
                        }
                        else
                        {
                            //check for unexcused Reasons only
                            if (Convert.ToInt16(dr[perOAttendCode]) == 2 || Convert.ToInt16(dr[perOAttendCode]) == 4)
                            {
                                foreach (int reasonNum in _absTardies.Reasons)
                                {
                                    if (reasonNum == Convert.ToInt16(dr[perOReason]))
                                    {
                                        at = true;
                                        break;
                                    }
                                }
                            }
                            if (at)
                                rArray.Add(tmp);
                        }
                    }
                }
            }
        }

        //put the period codes and reason into the struct so It is ready to print out
        foreach (PeriodAttendanceData node in rArray)
        {
            // Second pass over the kept entries. For each one the table is scanned again for the
            // row with the same day and student, and that row's ten code and reason columns are
            // written onto the entry in place, so the returned list carries printable data without
            // the DataSet.
            foreach (DataRow dr in _dsAttendence.Tables[0].Rows)
            {
                // If several rows share the day and student, each matches here. The last one in
                // table order overwrites the values written by earlier ones, on every entry for
                // that day.
                if (node.DetailDay == Convert.ToInt32(dr["DayNum"]) && stuRefNum == dr["StuRefNum"].ToString())
                {
                    // Codes pass through GetPeriodAttCode for display while reasons stay numeric.
                    // All ten periods are copied whatever schoolPeriodNum was, so every column,
                    // even one beyond the school's periods, must hold a value Convert.ToInt16
                    // accepts.
                    node.P0Code = GetPeriodAttCode(Convert.ToInt16(dr["Per00AttendCode"]));
                    node.P0Reason = Convert.ToInt16(dr["Per00Reason"]);

                    node.P1Code = GetPeriodAttCode(Convert.ToInt16(dr["Per01AttendCode"]));
                    node.P1Reason = Convert.ToInt16(dr["Per01Reason"]);

                    node.P2Code = GetPeriodAttCode(Convert.ToInt16(dr["Per02AttendCode"]));
                    node.P2Reason = Convert.ToInt16(dr["Per02Reason"]);

                    node.P3Code = GetPeriodAttCode(Convert.ToInt16(dr["Per03AttendCode"]));
                    node.P3Reason = Convert.ToInt16(dr["Per03Reason"]);

                    node.P4Code = GetPeriodAttCode(Convert.ToInt16(dr["Per04AttendCode"]));
                    node.P4Reason = Convert.ToInt16(dr["Per04Reason"]);

                    node.P5Code = GetPeriodAttCode(Convert.ToInt16(dr["Per05AttendCode"]));
                    node.P5Reason = Convert.ToInt16(dr["Per05Reason"]);

                    node.P6Code = GetPeriodAttCode(Convert.ToInt16(dr["Per06AttendCode"]));
                    node.P6Reason = Convert.ToInt16(dr["Per06Reason"]);

                    node.P7Code = GetPeriodAttCode(Convert.ToInt16(dr["Per07AttendCode"]));
                    node.P7Reason = Convert.ToInt16(dr["Per07Reason"]);

                    node.P8Code = GetPeriodAttCode(Convert.ToInt16(dr["Per08AttendCode"]));
                    node.P8Reason = Convert.ToInt16(dr["Per08Reason"]);

                    node.P9Code = GetPeriodAttCode(Convert.ToInt16(dr["Per09AttendCode"]));
                    node.P9Reason = Convert.ToInt16(dr["Per09Reason"]);
                }
            }
        }
        // Returns the ArrayList of PeriodAttendanceData entries, possibly empty; callers cast each
        // element back.
        return rArray;
    }
    /// <summary>
    /// Writes one piece of contact text into the box described by conNode, shifted by xPos and yPos
    /// and narrowed by hPad on each side. Layout coordinates are measured down from the top of the
    /// page, so pageSize.GetTop converts them to PDF coordinates, which grow upward. Each call adds
    /// its phrase to the given ColumnText and draws it at once.
    /// </summary>
    protected void DrawStuContactData(string theText, ColumnText ct, iTextSharp.text.Font font, float descent, float leading, iTextSharp.text.Rectangle pageSize, ContactNodes conNode, int hPad, double xPos, double yPos)
    {
        // Example: page top 792, Top 100, Height 20, Left 50, Width 200, xPos and yPos 0, hPad 3,
        // descent 2. This gives a column from x 53 to 247 and y 670 to 690: both edges drop by the
        // descent and the box keeps the node's height. leading sets the line spacing.
        ct.SetSimpleColumn(new Phrase(theText, font), (float)(conNode.Left + xPos) + hPad, pageSize.GetTop((float)(conNode.Top + conNode.Height + yPos)) - descent, (float)(conNode.Left + conNode.Width + xPos) - hPad, pageSize.GetTop((float)(conNode.Top + yPos)) - descent, leading, GetElementAlignment(conNode.FontAlignment));
        // Go lays the phrase out inside the column. Text that does not fit within the box's height
        // is not drawn by this call.
        ct.Go();
    }

    /// <summary>
    /// Maps a layout alignment word to the integer alignment ColumnText expects: 0 left, 1 center,
    /// 2 right, matching iTextSharp's Element alignment constants.
    /// </summary>
    protected int GetElementAlignment(string fontAlignment)
    {
        int rVal = 0;
        // Lower-cased first, so "Right" and "RIGHT" both give 2. A null fontAlignment throws here
        // before any case is tested.
        switch (fontAlignment.ToLower())
        {
            case "right":
                rVal = 2;
                break;
            case "center":
                rVal = 1;
                break;
            // Any other word, such as "justify" or an empty string, is treated as left.
            default:
                rVal = 0; //left 
                break;
        }

        return rVal;
    }

    /// <summary>
    /// Reads one line element of the letter layout into a Lines object and appends it to arrLines.
    /// Only the listed attribute names are read, matched case-sensitively; other attributes are
    /// ignored, and missing ones leave the object's defaults.
    /// </summary>
    protected void ProcessLine(System.Xml.XmlNode node)
    {
        Lines tmp = new Lines();
        // Attribute order does not matter; if a name repeats, the later value overwrites the
        // earlier one.
        foreach (XmlAttribute a in node.Attributes)
        {
            switch (a.Name)
            {
                case "top":
                    tmp.Top = Convert.ToDouble(a.Value);
                    break;
                case "left":
                    tmp.Left = Convert.ToDouble(a.Value);
                    break;
                case "height":
                    tmp.Height = Convert.ToDouble(a.Value);
                    break;
                case "width":
                    tmp.Width = Convert.ToDouble(a.Value);
                    break;
                case "fontAlignment":
                    tmp.FontAlignment = a.Value;
                    break;
                case "frame":
                    tmp.Frame = a.Value;
                    break;
                case "fontFamily":
                    tmp.FontFamily = a.Value;
                    break;
                case "fontPtSize":
                    // The point size must be a whole number within the Int16 range; "12.5" or an
                    // out-of-range value throws.
                    tmp.FontPtSize = Convert.ToInt16(a.Value);
                    break;
                case "fontStyleBold":
                    // Only the exact value "N" turns the style off. "Y", lower-case "n", an empty
                    // string or anything else turns it on.
                    tmp.FontStyleBold = (a.Value == "N" ? false : true);//we store null as N
                    break;
                case "fontStyleItalic":
                    tmp.FontStyleItalic = (a.Value == "N" ? false : true);//we store null as N
                    break;
                case "fontStyleUnderline":
                    tmp.FontStyleUnderline = (a.Value == "N" ? false : true);//we store null as N
                    break;
            }

        }
        // Appended in the order the elements are parsed; arrLines is a page field shared across
        // calls.
        arrLines.Add(tmp);
    }

    /// <summary>
    /// Uses the same attribute mapping as ProcessLine, but the result is a Rectangles object added
    /// to arrRectangles.
    /// </summary>
    protected void ProcessRectangle(System.Xml.XmlNode node)
    {
        // The five Process methods each repeat this attribute switch. A new layout attribute has
        // to be added to each one separately, or the other element kinds will silently ignore it.
        Rectangles tmp = new Rectangles();
        foreach (XmlAttribute a in node.Attributes)
        {
            switch (a.Name)
            {
                case "top":
                    tmp.Top = Convert.ToDouble(a.Value);
                    break;
                case "left":
                    tmp.Left = Convert.ToDouble(a.Value);
                    break;
                case "height":
                    tmp.Height = Convert.ToDouble(a.Value);
                    break;
                case "width":
                    tmp.Width = Convert.ToDouble(a.Value);
                    break;
                case "fontAlignment":
                    tmp.FontAlignment = a.Value;
                    break;
                case "frame":
                    tmp.Frame = a.Value;
                    break;
                case "fontFamily":
                    tmp.FontFamily = a.Value;
                    break;
                case "fontPtSize":
                    tmp.FontPtSize = Convert.ToInt16(a.Value);
                    break;
                case "fontStyleBold":
                    tmp.FontStyleBold = (a.Value == "N" ? false : true);//we store null as N
                    break;
                case "fontStyleItalic":
                    tmp.FontStyleItalic = (a.Value == "N" ? false : true);//we store null as N
                    break;
                case "fontStyleUnderline":
                    tmp.FontStyleUnderline = (a.Value == "N" ? false : true);//we store null as N
                    break;
            }

        }
        arrRectangles.Add(tmp);
    }

    /// <summary>
    /// Parses a mailing-label element with the same attribute set into a MailingLabel and appends
    /// it to arrMailingLabel. Only placement and font settings are read; any content of the element
    /// is not read here.
    /// </summary>
    protected void ProcessMailingLabel(System.Xml.XmlNode node)
    {
        MailingLabel tmp = new MailingLabel();
        foreach (XmlAttribute a in node.Attributes)
        {
            switch (a.Name)
            {
                case "top":
                    tmp.Top = Convert.ToDouble(a.Value);
                    break;
                case "left":
                    tmp.Left = Convert.ToDouble(a.Value);
                    break;
                case "height":
                    tmp.Height = Convert.ToDouble(a.Value);
                    break;
                case "width":
                    tmp.Width = Convert.ToDouble(a.Value);
                    break;
                case "fontAlignment":
                    tmp.FontAlignment = a.Value;
                    break;
                case "frame":
                    tmp.Frame = a.Value;
                    break;
                case "fontFamily":
                    tmp.FontFamily = a.Value;
                    break;
                case "fontPtSize":
                    tmp.FontPtSize = Convert.ToInt16(a.Value);
                    break;
                case "fontStyleBold":
                    tmp.FontStyleBold = (a.Value == "N" ? false : true);//we store null as N
                    break;
                case "fontStyleItalic":
                    tmp.FontStyleItalic = (a.Value == "N" ? false : true);//we store null as N
                    break;
                case "fontStyleUnderline":
                    tmp.FontStyleUnderline = (a.Value == "N" ? false : true);//we store null as N
                    break;
            }
        }
        arrMailingLabel.Add(tmp);
    }

    /// <summary>
    /// Parses a free-text element: its attributes give the type, placement and font, and its first
    /// child supplies the text shown.
    /// </summary>
    protected void ProcessText(System.Xml.XmlNode node)
    {
        TextNodes tmp = new TextNodes();
        foreach (XmlAttribute a in node.Attributes)
        {
            switch (a.Name)
            {
                // The type is stored as given; ToString on a string returns the same value.
                case "type":
                    tmp.Type = a.Value.ToString();
                    break;                
                case "top":
                    tmp.Top = Convert.ToDouble(a.Value);
                    break;
                case "left":
                    tmp.Left = Convert.ToDouble(a.Value);
                    break;
                case "height":
                    tmp.Height = Convert.ToDouble(a.Value);
                    break;
                case "width":
                    tmp.Width = Convert.ToDouble(a.Value);
                    break;
                case "fontAlignment":
                    tmp.FontAlignment = a.Value;
                    break;
                case "frame":
                    tmp.Frame = a.Value;
                    break;
                case "fontFamily":
                    tmp.FontFamily = a.Value;
                    break;
                case "fontPtSize":
                    tmp.FontPtSize = Convert.ToInt16(a.Value);
                    break;
                case "fontStyleBold":
                    tmp.FontStyleBold = (a.Value == "N" ? false : true);//we store null as N
                    break;
                case "fontStyleItalic":
                    tmp.FontStyleItalic = (a.Value == "N" ? false : true);//we store null as N
                    break;
                case "fontStyleUnderline":
                    tmp.FontStyleUnderline = (a.Value == "N" ? false : true);//we store null as N
                    break;
            }

        }

        // Only the first child is used. An element with no children is dropped entirely and never
        // reaches arrText, even though its attributes were read.
        var theNode = node.FirstChild; 
        if (theNode != null)
        {
            tmp.DisplayText = theNode.InnerText; //InnerText decodes html so it is automatically ready to display
            // This replacement works on the already-decoded text, so it changes only sequences
            // that are still present literally after decoding.
            tmp.DisplayText = tmp.DisplayText.ToString().Replace("&#x0D;&#x0A;", "\n"); //carriage return/lin feed
            // Example: decoded text "Dear&nbsp;Parent" becomes "Dear Parent".
            tmp.DisplayText = tmp.DisplayText.ToString().Replace("&nbsp;", " "); //lets change it back to a space since that is how the char is encoded from text area

            // Only text elements that have content are added.
            arrText.Add(tmp);
        }
    }

    /// <summary>
    /// Reads a student-info field element into a StuInfoNodes and appends it to arrStuInfo. No
    /// element content is read, so the node is added as soon as its attributes parse.
    /// </summary>
    protected void ProcessStuInfoNodes(System.Xml.XmlNode node)
    {
        StuInfoNodes tmp = new StuInfoNodes();
        foreach (XmlAttribute a in node.Attributes)
        {
            switch (a.Name)
            {
                case "type": //these are the db field names
                    tmp.Type = a.Value;
                    break;
                case "top":
                    tmp.Top = Convert.ToDouble(a.Value);
                    break;
                case "left":
                    tmp.Left = Convert.ToDouble(a.Value);
                    break;
                case "height":
                    tmp.Height = Convert.ToDouble(a.Value);
                    break;
                case "width":
                    tmp.Width = Convert.ToDouble(a.Value);
                    break;
                case "fontAlignment":
                    tmp.FontAlignment = a.Value;
                    break;
                case "frame":
                    tmp.Frame = a.Value;
                    break;
                case "fontFamily":
                    tmp.FontFamily = a.Value;
                    break;
                case "fontPtSize":
                    tmp.FontPtSize = Convert.ToInt16(a.Value);
                    break;
                case "fontStyleBold":
                    tmp.FontStyleBold = (a.Value == "N" ? false : true);//we store null as N
                    break;
                case "fontStyleItalic":
                    tmp.FontStyleItalic = (a.Value == "N" ? false : true);//we store null as N
                    break;
                case "fontStyleUnderline":
                    tmp.FontStyleUnderline = (a.Value == "N" ? false : true);//we store null as N
                    break;
            }

        }
        arrStuInfo.Add(tmp);
    }

    /// <summary>
    /// Parses one contact group element by its child elements rather than its attributes.
    /// ContactGroupID and ContactType are copied into two objects: tmp only carries them to the
    /// items, while tmp1 is the one kept in arrContactTypes. Each child of ContactItems becomes its
    /// own ContactNodes in arrContacts.
    /// </summary>
    protected void ProcessContactInfo(System.Xml.XmlNode node)
    {
        ContactNodes tmp = new ContactNodes();
        ContactTypes tmp1 = new ContactTypes();
        // Children are handled in document order, so ContactGroupID and ContactType must appear
        // before ContactItems; items read earlier get whatever tmp held then, its defaults.
        // Example: a ContactType of 2 followed by the items tags each item with Type 2, but the
        // reverse order does not.
        foreach (XmlNode n in node.ChildNodes)
        {
            var theNodes = n.Name;
            switch (theNodes)
            {
                case "ContactGroupID":
                    // Convert.ToInt16 on InnerText throws for empty or non-numeric content; if the
                    // element repeats, the last value wins.
                    tmp.GroupID = Convert.ToInt16(n.InnerText);
                    tmp1.GroupID = Convert.ToInt16(n.InnerText);
                    break;
                case "ContactType":
                    tmp.Type = Convert.ToInt16(n.InnerText);
                    tmp1.Type = Convert.ToInt16(n.InnerText);
                    break;
                case "ContactItems":
                    // Each child of ContactItems produces one ContactNodes, in document order.
                    foreach (XmlNode n1 in n.ChildNodes)
                    {
                        ContactNodes tmp2 = new ContactNodes();
                        // The returned node carries placement, style and type description. Its
                        // group and type are set from the enclosing element on the next lines.
                        tmp2 = ProcessContactChildeNodes(n1);
                        // Every item takes the group and type read so far, overwriting whatever
                        // ProcessContactChildeNodes left in them.
                        tmp2.GroupID = tmp.GroupID;
                        tmp2.Type = tmp.Type;
                        arrContacts.Add(tmp2);
                    }

                    break;
            }
        }

        // One ContactTypes entry is added per group element, even when it has no ContactItems.
        arrContactTypes.Add(tmp1);
    }

    /// <summary>
    /// Builds a ContactNodes from one contact item's attributes. The type attribute decides the
    /// description: TXT, LINE and BOX are kept as they are, and any other value is shortened by
    /// GetContactTypeValue. For TXT the item's first child also supplies the text to show.
    /// </summary>
    protected ContactNodes ProcessContactChildeNodes(XmlNode xmlNode)
    {
        ContactNodes tmp = new VelleLor.ContactNodes();
        foreach (XmlAttribute a in xmlNode.Attributes)
        {
            switch (a.Name)
            {
                case "type":
                    // Matched exactly and case-sensitively, so "txt" loads no text and goes
                    // through GetContactTypeValue instead of being kept.
                    if (a.Value == "TXT")
                    {
                        // TXT items take their text from the first child's InnerText.
                        var theNode = xmlNode.FirstChild;
                        tmp.DisplayText = theNode.InnerText;
                    }
                    // Example: a type of "Home Phone (cell)" is stored as "Home Phone", while
                    // "LINE" is stored unchanged.
                    if (a.Value != "TXT" && a.Value != "LINE" && a.Value != "BOX")
                        tmp.TypeDescription = GetContactTypeValue(a.Value);
                    else
                        tmp.TypeDescription = a.Value;

                    break;
                case "top":
                    tmp.Top = Convert.ToDouble(a.Value);
                    break;
                case "left":
                    tmp.Left = Convert.ToDouble(a.Value);
                    break;
                case "height":
                    tmp.Height = Convert.ToDouble(a.Value);
                    break;
                case "width":
                    tmp.Width = Convert.ToDouble(a.Value);
                    break;
                case "fontAlignment":
                    tmp.FontAlignment = a.Value;
                    break;
                case "frame":
                    tmp.Frame = a.Value;
                    break;
                case "fontFamily":
                    tmp.FontFamily = a.Value;
                    break;
                case "fontPtSize":
                    tmp.FontPtSize = Convert.ToInt16(a.Value);
                    break;
                case "fontStyleBold":
                    tmp.FontStyleBold = (a.Value == "N" ? false : true);//we store null as N
                    break;
                case "fontStyleItalic":
                    tmp.FontStyleItalic = (a.Value == "N" ? false : true);//we store null as N
                    break;
                case "fontStyleUnderline":
                    tmp.FontStyleUnderline = (a.Value == "N" ? false : true);//we store null as N
                    break;
            }

        }

        // GroupID and Type are left for the caller to set.
        return tmp;
    }

    /// <summary>
    /// Returns the part of cv before the first '(' with surrounding spaces removed. A value with no
    /// '(' comes back whole but trimmed, and one starting with '(' gives an empty string.
    /// </summary>
    protected string GetContactTypeValue(string cv)
    {
        return cv.Split('(')[0].Trim();
    }
}
