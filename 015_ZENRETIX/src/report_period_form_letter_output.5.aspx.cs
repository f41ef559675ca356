using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
using System.Net.Http;
using RestSharp;
using RestSharp.Authenticators;
using VelleLor;
using Ionic.Zip;

public partial class report_period_form_letter_output : System.Web.UI.Page
{
    /// <summary>
    /// Builds the detail list for one student: each day from _tardies.BeginDay to _tardies.EndDay
    /// whose attendance row has a matching tardy. A day goes in only when at least one checked
    /// period has the required attendance code and its reason is in _tardies.Reasons. Returns an
    /// ArrayList of PeriodAttendanceData. It is empty when no day matches, and also when BeginDay
    /// is greater than EndDay.
    /// </summary>
    protected ArrayList GetTardyArray(string stuRefNum)
    {
        ArrayList detailData = new ArrayList();
        // The one is added on top of SchoolPeriods so the count also covers period zero. For
        // example, SchoolPeriods of 9 gives 10, and the checks below then reach Per00 through
        // Per09. Only row 0 of Tables[1] is read, so that table must have at least one row.
        // Convert.ToInt16 throws on a value outside the short range.
        int schoolPeriods = Convert.ToInt16(_dsAttendence.Tables[1].Rows[0]["SchoolPeriods"]) + 1;
        // Process List for Tardies!
        if (Lic_Specs.GetClientNumAsLong() == 2692 && schoolPeriods == 10)
        {
            // For client number 2692, a count of 10 is brought down to 9, so Per09 is left out of
            // the all-periods check below. A count of 10 is reached for any other client only when
            // SchoolPeriods is 9.
            schoolPeriods = 9;
        }
        // Both ends of the range are included. Each day is compared against every row of
        // Tables[0], so the cost grows with days times rows.
        for (int x = _tardies.BeginDay; x <= _tardies.EndDay; x++)               // Loop For every day found.
        {
            foreach (DataRow row in _dsAttendence.Tables[0].Rows)                // Loop for student attendence searching for a count
            {
                // A row has to match both the day number and the student. If two rows match the
                // same day, each is tested on its own, so that day can be added to the list twice.
                if ((Convert.ToInt32(row["DayNum"]) == x) && (row["StuRefNum"].ToString() == stuRefNum))          // If date matches the student .. count his tardy
                {
                    // Now one of the two should count towards our list.
                    PeriodAttendanceData newDetail = new PeriodAttendanceData();    // Create newDetailRow
                    // Only the day and its text are set at this point. The period codes and
                    // reasons are filled in by the second pass at the end of the method, after all
                    // matching days are known.
                    newDetail.DetailDay = x;
                    newDetail.DetailDayText = GetDetailDayText(x);
                    // This is reset to false for every row. That way a match on one row cannot add
                    // a later row that does not match.
                    bool isPerfect = false;                                         // isPerfect is if the data matches the criteria as is.

                    // A value of -1 means all periods are checked. Any other value picks a single
                    // period in the switch below.
                    if (_tardies.PeriodsToCheck == -1)                               // Checking all periods.
                    {
                        // The choice is compared as an exact, case-sensitive string. Any value
                        // other than the two named choices falls through to the final branch,
                        // which checks code 4 only.
                        if (_tardies.ExcusedChoice == "Tardy Exc/Unexc")             // How to handle excused drop down option..
                        {
                            // In this choice, both code 3 and code 4 count. Period zero is checked
                            // even when schoolPeriods is 1, because it has no schoolPeriods guard.
                            if (Convert.ToInt16(row["Per00AttendCode"]) == 3 || Convert.ToInt16(row["Per00AttendCode"]) == 4)  // Attendence of right Type 
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per00Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        // Break only leaves the reason loop. The remaining periods
                                        // are still checked, but each can only set isPerfect to
                                        // true again. This means one matching period is enough for
                                        // the day to count.
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            // Each guard compares against the period count, so period N is only
                            // read when schoolPeriods is greater than N. The count never excludes
                            // period zero.
                            if (schoolPeriods > 1)
                            {
                                if (Convert.ToInt16(row["Per01AttendCode"]) == 3 || Convert.ToInt16(row["Per01AttendCode"]) == 4)  // Attendence of right Type 
                                {
                                    foreach (int reason in _tardies.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(row["Per01Reason"]))      // Matching Reasons.
                                        {
                                            isPerfect = true;                              // Match achieved !!
                                            break;                                          // So no more checking needed, break out of For Each.
                                        }
                                    }
                                }
                            }
                            if (schoolPeriods > 2)
                            {
                                if (Convert.ToInt16(row["Per02AttendCode"]) == 3 || Convert.ToInt16(row["Per02AttendCode"]) == 4)  // Attendence of right Type 
                                {
                                    foreach (int reason in _tardies.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(row["Per02Reason"]))      // Matching Reasons.
                                        {
                                            isPerfect = true;                              // Match achieved !!
                                            break;                                          // So no more checking needed, break out of For Each.
                                        }
                                    }
                                }
                            }
                            if (schoolPeriods > 3)
                            {
                                if (Convert.ToInt16(row["Per03AttendCode"]) == 3 || Convert.ToInt16(row["Per03AttendCode"]) == 4)  // Attendence of right Type 
                                {
                                    foreach (int reason in _tardies.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(row["Per03Reason"]))      // Matching Reasons.
                                        {
                                            isPerfect = true;                              // Match achieved !!
                                            break;                                          // So no more checking needed, break out of For Each.
                                        }
                                    }
                                }
                            }
                            if (schoolPeriods > 4)
                            {
                                if (Convert.ToInt16(row["Per04AttendCode"]) == 3 || Convert.ToInt16(row["Per04AttendCode"]) == 4)  // Attendence of right Type 
                                {
                                    foreach (int reason in _tardies.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(row["Per04Reason"]))      // Matching Reasons.
                                        {
                                            isPerfect = true;                              // Match achieved !!
                                            break;                                          // So no more checking needed, break out of For Each.
                                        }
                                    }
                                }
                            }
                            if (schoolPeriods > 5)
                            {
                                if (Convert.ToInt16(row["Per05AttendCode"]) == 3 || Convert.ToInt16(row["Per05AttendCode"]) == 4)  // Attendence of right Type 
                                {
                                    foreach (int reason in _tardies.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(row["Per05Reason"]))      // Matching Reasons.
                                        {
                                            isPerfect = true;                              // Match achieved !!
                                            break;                                          // So no more checking needed, break out of For Each.
                                        }
                                    }
                                }
                            }
                            if (schoolPeriods > 6)
                            {
                                if (Convert.ToInt16(row["Per06AttendCode"]) == 3 || Convert.ToInt16(row["Per06AttendCode"]) == 4)  // Attendence of right Type 
                                {
                                    foreach (int reason in _tardies.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(row["Per06Reason"]))      // Matching Reasons.
                                        {
                                            isPerfect = true;                              // Match achieved !!
                                            break;                                          // So no more checking needed, break out of For Each.
                                        }
                                    }
                                }
                            }
                            if (schoolPeriods > 7)
                            {
                                if (Convert.ToInt16(row["Per07AttendCode"]) == 3 || Convert.ToInt16(row["Per07AttendCode"]) == 4)  // Attendence of right Type 
                                {
                                    foreach (int reason in _tardies.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(row["Per07Reason"]))      // Matching Reasons.
                                        {
                                            isPerfect = true;                              // Match achieved !!
                                            break;                                          // So no more checking needed, break out of For Each.
                                        }
                                    }
                                }
                            }
                            if (schoolPeriods > 8)
                            {
                                if (Convert.ToInt16(row["Per08AttendCode"]) == 3 || Convert.ToInt16(row["Per08AttendCode"]) == 4)  // Attendence of right Type 
                                {
                                    foreach (int reason in _tardies.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(row["Per08Reason"]))      // Matching Reasons.
                                        {
                                            isPerfect = true;                              // Match achieved !!
                                            break;                                          // So no more checking needed, break out of For Each.
                                        }
                                    }
                                }
                            }
                            // This block is reached only when schoolPeriods is 10 or more. That
                            // never happens for client 2692, because its count of 10 was reduced
                            // to 9 above.
                            if (schoolPeriods > 9)
                            {
                                if (Convert.ToInt16(row["Per09AttendCode"]) == 3 || Convert.ToInt16(row["Per09AttendCode"]) == 4)  // Attendence of right Type 
                                {
                                    foreach (int reason in _tardies.Reasons)
                                    {
                                        if (reason == Convert.ToInt16(row["Per09Reason"]))      // Matching Reasons.
                                        {
                                            isPerfect = true;                              // Match achieved !!
                                            break;                                          // So no more checking needed, break out of For Each.
                                        }
                                    }
                                }
                            }
                            // The day is added once even if several periods match. This is because
                            // isPerfect only records whether any period matched.
                            if (isPerfect)
                            {
                                detailData.Add(newDetail);
                            }
                        }
                        else if (_tardies.ExcusedChoice == "Tardy Excused")         // Just Excsued .. only type three.
                        {
                            if (Convert.ToInt16(row["Per00AttendCode"]) == 3)           // Only checking Type 3
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per00Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            // This folds the period-count guard and the code test into one
                            // condition. It is equivalent to the nested form used in the Exc/Unexc
                            // branch.
                            if (schoolPeriods > 1 && Convert.ToInt16(row["Per01AttendCode"]) == 3)           // Only checking Type 3
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per01Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 2 && Convert.ToInt16(row["Per02AttendCode"]) == 3)           // Only checking Type 3
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per02Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 3 && Convert.ToInt16(row["Per03AttendCode"]) == 3)           // Only checking Type 3
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per03Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 4 && Convert.ToInt16(row["Per04AttendCode"]) == 3)           // Only checking Type 3
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per04Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 5 && Convert.ToInt16(row["Per05AttendCode"]) == 3)           // Only checking Type 3
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per05Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 6 && Convert.ToInt16(row["Per06AttendCode"]) == 3)           // Only checking Type 3
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per06Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 7 && Convert.ToInt16(row["Per07AttendCode"]) == 3)           // Only checking Type 3
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per07Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 8 && Convert.ToInt16(row["Per08AttendCode"]) == 3)           // Only checking Type 3
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per08Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 9 && Convert.ToInt16(row["Per09AttendCode"]) == 3)           // Only checking Type 3
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per09Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (isPerfect)
                            {
                                detailData.Add(newDetail);
                            }
                        }
                        else
                        {
                            if (Convert.ToInt16(row["Per00AttendCode"]) == 4)           // Only checking Type 4
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per00Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 1 && Convert.ToInt16(row["Per01AttendCode"]) == 4)           // Only checking Type 4
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per01Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 2 && Convert.ToInt16(row["Per02AttendCode"]) == 4)           // Only checking Type 4
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per02Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 3 && Convert.ToInt16(row["Per03AttendCode"]) == 4)           // Only checking Type 4
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per03Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 4 && Convert.ToInt16(row["Per04AttendCode"]) == 4)           // Only checking Type 4
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per04Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 5 && Convert.ToInt16(row["Per05AttendCode"]) == 4)           // Only checking Type 4
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per05Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 6 && Convert.ToInt16(row["Per06AttendCode"]) == 4)           // Only checking Type 4
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per06Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 7 && Convert.ToInt16(row["Per07AttendCode"]) == 4)           // Only checking Type 4
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per07Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 8 && Convert.ToInt16(row["Per08AttendCode"]) == 4)           // Only checking Type 4
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per08Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (schoolPeriods > 9 && Convert.ToInt16(row["Per09AttendCode"]) == 4)           // Only checking Type 4
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row["Per09Reason"]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (isPerfect)
                            {
                                detailData.Add(newDetail);
                            }
                        }

                    }
                    else                // Just one period..
                    {
                        // This stays empty if PeriodsToCheck is not between 0 and 9. Indexing row
                        // with an empty column name then throws, because a DataRow has no such
                        // column.
                        string attribute = "";
                        string reasonAtt = "";
                        switch (_tardies.PeriodsToCheck)
                        {
                            case 0:
                                attribute = "Per00AttendCode";
                                reasonAtt = "Per00Reason";
                                break;
                            case 1:
                                attribute = "Per01AttendCode";
                                reasonAtt = "Per01Reason";
                                break;
                            case 2:
                                attribute = "Per02AttendCode";
                                reasonAtt = "Per02Reason";
                                break;
                            case 3:
                                attribute = "Per03AttendCode";
                                reasonAtt = "Per03Reason";
                                break;
                            case 4:
                                attribute = "Per04AttendCode";
                                reasonAtt = "Per04Reason";
                                break;
                            case 5:
                                attribute = "Per05AttendCode";
                                reasonAtt = "Per05Reason";
                                break;
                            case 6:
                                attribute = "Per06AttendCode";
                                reasonAtt = "Per06Reason";
                                break;
                            case 7:
                                attribute = "Per07AttendCode";
                                reasonAtt = "Per07Reason";
                                break;
                            case 8:
                                attribute = "Per08AttendCode";
                                reasonAtt = "Per08Reason";
                                break;
                            case 9:
                                attribute = "Per09AttendCode";
                                reasonAtt = "Per09Reason";
                                break;
                        }
                        // This path uses the same three ExcusedChoice rules as the all-periods
                        // path, but applies them to one column only.
                        if (_tardies.ExcusedChoice == "Tardy Exc/Unexc")             // Handling Excused in Drop down option.
                        {
                            // Convert.ToInt16 throws on a DBNull value in the column. The same
                            // holds for the reason column read below.
                            if (Convert.ToInt16(row[attribute]) == 3 || Convert.ToInt16(row[attribute]) == 4)  // Attendence of right Type 
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row[reasonAtt]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            // The whole day is added because its chosen period matches. The detail
                            // still gets every period's values in the second pass.
                            if (isPerfect)
                            {
                                detailData.Add(newDetail);
                            }
                        }
                        else if (_tardies.ExcusedChoice == "Tardy Excused")         // Just Excsued .. only type three.
                        {
                            if (Convert.ToInt16(row[attribute]) == 3)           // Only checking Type 3
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row[reasonAtt]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (isPerfect)
                            {
                                detailData.Add(newDetail);
                            }
                        }
                        else
                        {
                            // Code 4 only; this is also the fallback for any ExcusedChoice text
                            // that does not match.
                            if (Convert.ToInt16(row[attribute]) == 4)           // Only checking Type 4
                            {
                                foreach (int reason in _tardies.Reasons)
                                {
                                    if (reason == Convert.ToInt16(row[reasonAtt]))      // Matching Reasons.
                                    {
                                        isPerfect = true;                              // Match achieved !!
                                        break;                                          // So no more checking needed, break out of For Each.
                                    }
                                }
                            }
                            if (isPerfect)
                            {
                                detailData.Add(newDetail);
                            }
                        }

                    }

                }
            }
        }
        // Fill in the period codes and reasons for every found day.
        foreach (PeriodAttendanceData detail in detailData)
        {
            // Each detail is matched back to its row by day and student, and the columns are
            // copied. If several rows match, the last matching row sets the final values. The
            // nested loops are why the cost grows with details times rows.
            foreach (DataRow row in _dsAttendence.Tables[0].Rows)
            {
                if (detail.DetailDay == Convert.ToInt32(row["DayNum"]) && stuRefNum == row["StuRefNum"].ToString())
                {
                    // All ten periods are always copied, even those beyond schoolPeriods. So every
                    // Per00 to Per09 code and reason column must exist and convert to a short. The
                    // code goes through GetPeriodAttCode, while the reason is stored as the raw
                    // number.
                    detail.P0Code = GetPeriodAttCode(Convert.ToInt16(row["Per00AttendCode"]));
                    detail.P0Reason = Convert.ToInt16(row["Per00Reason"]);
                    detail.P1Code = GetPeriodAttCode(Convert.ToInt16(row["Per01AttendCode"]));
                    detail.P1Reason = Convert.ToInt16(row["Per01Reason"]);
                    detail.P2Code = GetPeriodAttCode(Convert.ToInt16(row["Per02AttendCode"]));
                    detail.P2Reason = Convert.ToInt16(row["Per02Reason"]);
                    detail.P3Code = GetPeriodAttCode(Convert.ToInt16(row["Per03AttendCode"]));
                    detail.P3Reason = Convert.ToInt16(row["Per03Reason"]);
                    detail.P4Code = GetPeriodAttCode(Convert.ToInt16(row["Per04AttendCode"]));
                    detail.P4Reason = Convert.ToInt16(row["Per04Reason"]);
                    detail.P5Code = GetPeriodAttCode(Convert.ToInt16(row["Per05AttendCode"]));
                    detail.P5Reason = Convert.ToInt16(row["Per05Reason"]);
                    detail.P6Code = GetPeriodAttCode(Convert.ToInt16(row["Per06AttendCode"]));
                    detail.P6Reason = Convert.ToInt16(row["Per06Reason"]);
                    detail.P7Code = GetPeriodAttCode(Convert.ToInt16(row["Per07AttendCode"]));
                    detail.P7Reason = Convert.ToInt16(row["Per07Reason"]);
                    detail.P8Code = GetPeriodAttCode(Convert.ToInt16(row["Per08AttendCode"]));
                    detail.P8Reason = Convert.ToInt16(row["Per08Reason"]);
                    detail.P9Code = GetPeriodAttCode(Convert.ToInt16(row["Per09AttendCode"]));
                    detail.P9Reason = Convert.ToInt16(row["Per09Reason"]);
                }
            }
        }
        // The list holds only PeriodAttendanceData items. They are in day order, because days are
        // visited from BeginDay upward.
        return detailData;
    }
}
