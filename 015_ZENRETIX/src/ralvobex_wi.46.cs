/*
 * Static yes-or-no checks on one student for one school year, each reading MySQL tables through
 * the shared data-access helpers, with table names built from yearXXYY where the code asks for
 * them. One check looks for a primary enrollment. One builds a day-by-day placement table from the
 * calendar and the special education history, then reads it on a removal date. One tests a grade
 * against a cutoff code and one reads the attendance codes on the removal day. The methods share
 * no state, so each call needs its own open connection and inputs.
 */
using System;
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;
using ZENRETIX.ZenretixUtilities;
using QuaneNia;
using PrireTia;
using GalmeNia;
using ZENRETIXDao_thread_safe;
using TelmeLio;
using SolviVex;
using PrinoTec;
using ZENRETIXEnum_thread_safe;
using ZENRETIXException;
using ZENRETIXFormat;
using ZENRETIXLogs;
using ZENRETIXMath;
using BririVio;
using ZENRETIXStrings_thread_safe;
using ZENRETIXUtilities;
using ZENRETIXValidation;
using UserProperties = PrireTia.PrireTia.UserProperties;
using System.Web;

using SELF_CODES = ZENRETIX.ralvobex.SelfCodes;
using SCHOOL_CATEGORYCODES = ZENRETIX.ralvobex.SchoolCategoryCodes;
using CODE_VAL = ZENRETIX.ralvobex.CodeValues;

using RalvoBex;
using DormeRel;
using DormeRel.Sdk;
using RalvoBex.Ast.Common;
using RalvoBex.Ast.Common.Model;
using RalvoBex.Ast.Common.Serialization;
using DormeRel.Resources;
using DormeRel.AstXml;
using DormeRel.AstXml.Serialization;
using DormeRel.Validation;

using RalvoBex.MN;
using RalvoBex.MN.AstXml;
using RalvoBex.MN.AstXml.Serialization;
using RalvoBex.MN.JsonConverter;
using RalvoBex.MN.Resources;
using RalvoBex.MN.Sdk;
using RalvoBex.MN.Validation;

using MelbeLix;
using MelbeLix.AstXml;
using MelbeLix.AstXml.Serialization;
using MelbeLix.JsonConverter;
using MelbeLix.Resources;
using MelbeLix.Sdk;
using MelbeLix.Validation;
using Ionic.Zip;
using KellermanSoftware.NetEmailValidation;
using Twilio.TwiML.Messaging;
using Hangfire.States;
using System.Security.Policy;
using System.Runtime.Remoting.Messaging;
using HtmlAgilityPack;

public partial class ralvobex_wi : ralvobex_zenretix
{

    /// <summary>
    /// Joins the year's enrollment rows to the year's Students table and to the StuContactRefOther
    /// table, keeping only rows whose StateId is non-empty. Returns true only when at least one
    /// such row exists and none has EnrollmentType "P". Example: rows of types "S" and "P" give
    /// false, only "S" rows give true, and no rows give false. clientConfigV7 is not read here.
    /// </summary>
    public static bool StudentIsNonPrimaryEnrollmentOnly(MySqlConnection myConnection, string stuRefNum, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7)
    {
        // Starts true so the loop only has to clear it when it finds a primary row.
        bool isNonPrimaryOnly = true;
        string sqlTableNameStr;
        string sqlTableNameStr_students;
        // Used as the table name in the join as it stands, not passed through the per-year table
        // name lookup.
        string contactRefField = "StuContactRefOther";

        //get the student's enrollment records that have a state id.
        sqlTableNameStr = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_WI", yearXXYY);
        sqlTableNameStr_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "Select " +
            "s.StuRefNum " +
            ", s.IsMember " +
            ", s.LastName " +
            ", s.FirstName " +
            ", e.SequenceID " +
            ", e.DbBuildingNumber " +
            ", e.EnrollmentType " +
            ", (CASE WHEN e.EnrollmentType = 'P' THEN 1 ELSE 0 END ) AS IsPrimaryEnrollment" +
            ", scro.StateId" +
            " From " +
            sqlTableNameStr + " e " +
            " JOIN " + sqlTableNameStr_students + " s " +
            " ON s.StuRefNum = e.StuRefNum " +
            " JOIN " + contactRefField + " scro" +
            " ON s.StuRefNum = scro.StuRefNum "
            + " WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "'" +
            "  AND scro.StateId <> '' ;",
            myConnection);
        // A student with no state id or no enrollment rows is not counted as non-primary only.
        if (dt.Rows.Count == 0)
        {
            isNonPrimaryOnly = false;
        }
        else
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The query also returns IsPrimaryEnrollment, but this test reads EnrollmentType
                // directly, and the first "P" ends the scan.
                if (dt.Rows[i]["EnrollmentType"].ToString() == "P")
                {
                    isNonPrimaryOnly = false;
                    break;
                }

            }
        }
        return isNonPrimaryOnly;
    }

    /// <summary>
    /// Builds one row for each calendar date from the first loaded school day to the building and
    /// grade's last school day, all marked "N". It then overlays the student's SSEPA special
    /// education history rows for the fall year, setting every date in each row's range to that
    /// row's flag. The result is the status on removal_date. It stays false when no days load, no
    /// last day is found, removal_date is empty or falls outside the table. incident_date is not
    /// read.
    /// </summary>
    public static bool StudentIsParentallyPlacedPrivate_FromSpecialEdHistory(MySqlConnection myConnection, string yearXXYY, string StuRefNum, int db_bldgNum, string incident_date, string removal_date, out string comment, string gradeName)
    {
        bool parentallyPlacedPrivate = false;
        string sqlTableNameStr = string.Empty;
        sqlTableNameStr = "SpecialEdHistory";
        // Example: yearXXYY "2324" gives "2023" and then 2023, which is matched against
        // YearAsOfFall.
        short intYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        comment = "";

        DataTable dt;

        //get the first day of the year
        DataTable dt_days = Common_thread_safe.LoadDays(yearXXYY, myConnection);

        // Without loaded days nothing is built and the method falls through with false.
        if (dt_days.Rows.Count > 0)
        {
            string firstDayOfSchoolDateStr = dt_days.Rows[0]["DayDate"].ToString();
            //get the last day on the calendar for the building (not the earliest/first day)
            int lastDayNumber = Calendar.GetLastSchoolDayOfYearDayNumberForBuildingAndGradeName(myConnection, db_bldgNum, yearXXYY, gradeName);
            // An empty string means no date matched the day number, so the whole table build is
            // skipped.
            string lastDayOfSchoolDateStr = ralvobex_wi.GetDateStrFromDayNumber(lastDayNumber, dt_days);
            if (lastDayOfSchoolDateStr != "")
            {
                DataTable studentPlacementDaysTable = new DataTable();
                DataColumn dtColumn;
                //Create Columns
                //--Day Number Column
                dtColumn = new DataColumn();
                // All three columns are strings. Date holds DateTime.ToString() text, so every
                // later Select must format its date the same way to find a match.
                dtColumn.DataType = Type.GetType("System.String");
                dtColumn.ColumnName = "Day";
                studentPlacementDaysTable.Columns.Add(dtColumn);

                //--Day Date Column
                dtColumn = new DataColumn();
                dtColumn.DataType = Type.GetType("System.String");
                dtColumn.ColumnName = "Date";
                studentPlacementDaysTable.Columns.Add(dtColumn);

                //--Day Status Column (Whether or not student is parentally placed private on this day.)
                dtColumn = new DataColumn();
                dtColumn.DataType = Type.GetType("System.String");
                dtColumn.ColumnName = "Status";//Y=Student parentally placed private with service plan, N= Regular Student
                studentPlacementDaysTable.Columns.Add(dtColumn);

                // Counts calendar days from 0, weekends included, not the school's own day
                // numbers.
                int i = 0;
                DateTime calendarDayDate = new DateTime();
                if (firstDayOfSchoolDateStr != "")
                {
                    calendarDayDate = DateTime.Parse(firstDayOfSchoolDateStr);
                }
                DateTime lastDayDate = new DateTime();
                if (lastDayOfSchoolDateStr != "")
                {
                    lastDayDate = DateTime.Parse(lastDayOfSchoolDateStr);
                }
                //Create a record for every date from the first day on the calendar to the last day
                do
                {
                    // The do-while writes at least one row. Example: first day 9/1 and last day
                    // 9/3 give rows Day 0, 1 and 2.
                    DataRow studentPlacementDaysTableRow = studentPlacementDaysTable.NewRow();
                    studentPlacementDaysTableRow["Day"] = i.ToString();
                    studentPlacementDaysTableRow["Date"] = calendarDayDate.ToString();
                    studentPlacementDaysTableRow["Status"] = "N";
                    studentPlacementDaysTable.Rows.Add(studentPlacementDaysTableRow);
                    i = i + 1;
                    calendarDayDate = calendarDayDate.AddDays(1);
                } while (DateTime.Compare(calendarDayDate, lastDayDate) <= 0);

                //get the student's Special Ed History records for the year
                dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        "SELECT " +
                        "h.AutoSequenceID " +
                        ", h.SpecialEdStatus " +
                        ", Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate " +
                        ", Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate " +
                        ", h.ParentallyPlacedPrivate " +
                        ", h.IepStatus " +
                        ", Date_Format(h.IepBeginDate, '%c/%e/%Y') AS IepBeginDate " +
                        ", Date_Format(h.IepEndDate, '%c/%e/%Y') AS IepEndDate " +
                        ", Date_Format(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                        ", h.PrimaryDisability " +
                        "FROM " + sqlTableNameStr + " h WHERE h.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND h.YearAsOfFall=" + intYear + " AND h.RecordType = 'SSEPA' " +
                        "ORDER BY Date(h.SpecialEdBeginDate) ASC;", myConnection);
                if (dt.Rows.Count > 0)
                {
                    // Rows come sorted by begin date, so where ranges overlap a later row
                    // overwrites the status an earlier row set.
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        string beginDateStr = dt.Rows[j]["SpecialEdBeginDate"].ToString();
                        string endDateStr = dt.Rows[j]["SpecialEdEndDate"].ToString();
                        Boolean isPlacedPrivate = Convert.ToBoolean(dt.Rows[j]["ParentallyPlacedPrivate"]);
                        DateTime dtBeginDate = new DateTime();
                        if (beginDateStr != "")
                        {
                            dtBeginDate = DateTime.Parse(beginDateStr);
                        }
                        DateTime dtEndDate = new DateTime();
                        // An empty end date is treated as an open placement that lasts to the last
                        // school day.
                        if (endDateStr != "")
                        {
                            dtEndDate = DateTime.Parse(endDateStr);
                        }
                        else
                        {
                            //if there is no ending date, then they are presently parentally placed private.  Set the end date to the last day of school
                            if (lastDayOfSchoolDateStr != "")
                            {
                                dtEndDate = lastDayDate;
                            }
                        }
                        // Because of the do-while, the begin date is marked even when the end date
                        // comes before it.
                        calendarDayDate = dtBeginDate;
                        //for each day between the begin and end dates (inclusive like a between function in sql), set the appropriate strudent record
                        do
                        {
                            //Set the PP Status for the day to be the same as what the Special Ed History record was.
                            string searchString = "Date='" + Convert.ToString(calendarDayDate) + "'";
                            DataRow[] foundRows;
                            // Dates outside the built first-to-last range have no row and are
                            // skipped.
                            foundRows = studentPlacementDaysTable.Select(searchString);
                            if (foundRows.Length > 0)
                            {
                                // A row whose flag is false writes "N", so it can clear days an
                                // earlier row marked "Y".
                                foundRows[0]["Status"] = isPlacedPrivate ? "Y" : "N";
                            }

                            calendarDayDate = calendarDayDate.AddDays(1);
                        } while (DateTime.Compare(calendarDayDate, dtEndDate) <= 0);


                    }
                }
                //Now we are done with the census day record forming, now to get the day that corresponses to the action/removal date.
                DateTime removalDate = new DateTime();
                if (removal_date != "")
                {
                    //now we have to find the day record that corresponds to the removal date.                   
                    removalDate = DateTime.Parse(removal_date);
                    // The parsed removal date is formatted the same way as the Date column so the
                    // string comparison in Select can match.
                    string searchString = "Date='" + Convert.ToString(removalDate) + "'";
                    DataRow[] foundRows;
                    foundRows = studentPlacementDaysTable.Select(searchString);
                    if (foundRows.Length > 0)
                    {
                        parentallyPlacedPrivate = foundRows[0]["Status"].ToString() == "Y";
                    }
                }
            }


        }

        // The comment is set whenever the result is false, including when no days or history could
        // be read.
        if (!parentallyPlacedPrivate)
        {
            comment = "Student was Parentally Placed Private on the removal/action date.";
        }
        return parentallyPlacedPrivate;
    }

    /// <summary>
    /// "ALL" passes any grade. "9_12" passes when the grade parses to 9 or more: "10" passes and
    /// "8" fails, while a non-numeric grade such as "K" makes Convert.ToInt32 throw. Any other
    /// cutoff code gives false.
    /// </summary>
    public static bool StudentMeetsGradingCutoff(string grades_cutoff, string grade_level)
    {
        bool meetsCutoff = false;
        switch (grades_cutoff)
        {
            case "ALL":
                meetsCutoff = true;
                break;
            case "9_12":
                meetsCutoff = Convert.ToInt32(grade_level) >= 9;
                break;
        }
        return meetsCutoff;
    }

    /// <summary>
    /// Loads all of the student's attendance rows ordered by day number, maps removal_date to a
    /// school day number, and checks the row for that day. dt_days is not read here.
    /// </summary>
    public static bool StudentWasActiveonRemovalDate(MySqlConnection myConnection, string yearXXYY, string stuRefNum, DataTable dt_days, string removal_date)
    {
        bool wasActive = false;
        string sqlTableNameStr;
        sqlTableNameStr = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum, DayNumber, AmCode, PmCode FROM " + sqlTableNameStr + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum) + "' ORDER BY DayNumber;", myConnection);
        int day_number = ralvobex_zenretix.GetDayNumber(myConnection, yearXXYY, removal_date);
        // A day number of 0 is treated as no matching school day, so the result stays false.
        if (day_number != 0)
        {
            string searchString = "DayNumber=" + day_number.ToString();
            DataRow[] foundRows;
            foundRows = dt.Select(searchString);
            // No attendance row for that day also leaves the result false.
            if (foundRows.Length > 0)
            {
                string strAmCode = foundRows[0]["AmCode"].ToString();
                string strPmCode = foundRows[0]["PmCode"].ToString();
                // True only when neither half day carries code "5". Example: AM "5" with PM "1"
                // gives false, and AM "1" with PM "2" gives true.
                if (!(strAmCode == "5" || strPmCode == "5"))
                {
                    wasActive = true;
                }
            }
        }

        return wasActive;
    }

    /// <summary>
    /// With the error flag set to true, any call to this method fails to compile. It scans
    /// ERROR_CODE values and returns false at the first one RalvoBexEvents.IsHttpError flags, or
    /// true for an empty table.
    /// </summary>
    [Obsolete("No Longer in use or Not used in YY", true)]
    public static bool SubmissionHasNoErrors(ref DataTable dt)
    {
        bool noErrors = true;
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            if (RalvoBexEvents.IsHttpError(dt.Rows[i]["ERROR_CODE"].ToString()))
            {
                noErrors = false;
                break;
            }
        }
        return noErrors;
    }


}
