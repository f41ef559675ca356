/*
 * Posts one student's homeless program associations and IDEA events to the MelbeLix resource API
 * for one school year, and records a report row for each attempt. Each method loads the student's
 * history rows for the fall year from MySQL, joined to that year's Students table. It checks the
 * begin and end dates, builds the SDK model with descriptors from GetDescriptorURLandValue, and
 * posts it. Each post and each date rejection becomes a row added to dt_detail through
 * IxteZa.Reporting. dt_AllDescriptors and dt_detail are passed by ref, so the caller keeps them
 * across calls.
 */
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using FileHelpers;
using SolviVex;
using IxteZa;
using PelvoDex;
using QualaRix;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Web;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Sends each matching ProgramHistory row for one student as a
    /// StudentHomelessProgramAssociation. A row is posted only when its begin date and end date
    /// both pass the ProgramHistory validators. Otherwise a rejection row with ERROR_CODE "000" is
    /// reported instead. stateId identifies the student to the API, while stuRefNum selects the
    /// local history rows.
    /// </summary>
    public static void SendOneStudentHomelessProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Measures time per report row: each row stores the milliseconds since the previous report
        // row, or since method start, and then restarts the watch.
        Stopwatch watch = Stopwatch.StartNew();

        // The Students table name depends on the year, while the history and program tables have
        // fixed names.
        string tblA = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tblB = "ProgramHistory";
        string tblPrograms = "static_programs_ralvobex_ne";

        // yearXXYY packs two two-digit years, e.g. "2425" gives yearAsOfFall 2024 here and endYear
        // 2025 below. A string shorter than four characters makes Substring throw, and non-digits
        // make Convert.ToInt16 throw.
        Int16 yearAsOfFall = Convert.ToInt16($"20{yearXXYY.Substring(0, 2)}");

        long stuRefNumValue;
        // On a parse failure stuRefNumValue stays 0, so the query below looks up StuRefNum 0. Only
        // the parsed number, not the raw string, is put into the SQL.
        long.TryParse(stuRefNum, out stuRefNumValue);

        // School calendar days for the year, which the begin and end date validators below use.
        DataTable dtDays = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // The LEFT JOIN keeps history rows that have no matching static program, leaving
        // ProgramDescription and ProgramType empty. Rows for grade 98 and for other fall years are
        // excluded. Dates come back as month/day/year without leading zeros, e.g. 9/3/2024, which
        // DateTime.Parse later reads with the current culture.
        DataTable dtStuPr = DataAccess_thread_safe.RunSqlQuerywithDataTable($@"Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber , s.DbBuildingNumber , s.Grade , s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , s.StudentID AS LocalId , h.AutoSequenceID , h.ProgramCode , p.ProgramDescription , p.ProgramType , Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate , Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate , h.PrimaryNightTimeResidence , h.UnaccompaniedYouth  FROM {tblB} h  JOIN {tblA} s ON h.StuRefNum = s.StuRefNum  LEFT JOIN {tblPrograms} p ON p.ProgramCode=h.ProgramCode  WHERE h.StuRefNum={stuRefNumValue} AND h.ProgramCode IN (99)  AND s.Grade!=98 AND h.YearAsOfFall={yearAsOfFall};", myConnection);

        Int16 endYear = Convert.ToInt16($"20{yearXXYY.Substring(2, 2)}");

        // One API client and one header dictionary are reused for every row of the loop.
        MelbeLix.Sdk.Api.Resources.StudentHomelessProgramAssociationsApi studentHomelessProgramAssociationsApi = new MelbeLix.Sdk.Api.Resources.StudentHomelessProgramAssociationsApi(clientConfigV7);
        System.Collections.Generic.Dictionary<string, string> headers = new System.Collections.Generic.Dictionary<string, string>();

        string elements = "";
        string retries = "";
        string statusCodes = "";

        // The LEA id is looked up once and used for both the education organization reference and
        // the program reference of every row.
        int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);


        for (int i = 0; i < dtStuPr.Rows.Count; i++)
        {
            string lastName = dtStuPr.Rows[i]["LastName"].ToString();
            string firstName = dtStuPr.Rows[i]["FirstName"].ToString();

            int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(dtStuPr.Rows[i]["BuildingNumber"].ToString(), myConnection, yearXXYY);

            var ralvoBexEducationOrganizationReference_SchoolId = new MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(leaId, null);
            RalvoBexStudentReference ralvoBexStudentReference = new RalvoBexStudentReference(stateId);

            // Rows whose program code is "N" are skipped with no report row, so their time is
            // added to the next reported row's duration.
            if (dtStuPr.Rows[i]["ProgramCode"].ToString() != "N")
            {
                string programName = dtStuPr.Rows[i]["ProgramDescription"].ToString();
                string programType = dtStuPr.Rows[i]["ProgramType"].ToString();

                // The program is identified by LEA id, program description and the
                // ProgramTypeDescriptor resolved from the row's ProgramType.
                var ralvoBexProgramReference = new RalvoBexProgramReference(leaId, programName, GetDescriptorURLandValue("ProgramTypeDescriptor", programType, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null);

                string beginDate = dtStuPr.Rows[i]["BeginDate"].ToString();
                // The association object is built only after the begin date is accepted, because
                // the constructor needs the parsed begin date.
                if (ProgramHistory.IsValidProgramAssociationBeginDate(beginDate, dtDays, yearXXYY, myConnection))
                {
                    var studentHomelessProgramAssociation = new RalvoBexStudentHomelessProgramAssociation(new Guid().ToString(), DateTime.Parse(beginDate), ralvoBexEducationOrganizationReference_SchoolId, ralvoBexProgramReference, ralvoBexStudentReference);

                    string endDate = dtStuPr.Rows[i]["EndDate"].ToString().Trim();
                    if (ProgramHistory.IsValidProgramAssociationEndDate(endDate, dtDays, yearXXYY, myConnection))
                    {
                        // A blank end date that passes validation is left unset on the model.
                        if (endDate != "")
                        {
                            studentHomelessProgramAssociation.EndDate = DateTime.Parse(endDate); // Optional
                        }

                        //HomelessPrimaryNighttimeResidence
                        string hpnr = dtStuPr.Rows[i]["PrimaryNightTimeResidence"].ToString();
                        // "Not Specified" residence values are left off the model rather than sent
                        // as a descriptor.
                        if (hpnr != "Not Specified")
                        {
                            studentHomelessProgramAssociation.HomelessPrimaryNighttimeResidenceDescriptor = GetDescriptorURLandValue("homelessprimaryNighttimeResidenceDescriptor", hpnr, DateTime.Now, ref dt_AllDescriptors, ref dt_detail); // Optional
                        }

                        // A NULL column arrives as DBNull, which Convert.ToBoolean cannot convert,
                        // so it throws.
                        Boolean unaccompaniedYouth = Convert.ToBoolean(dtStuPr.Rows[i]["UnaccompaniedYouth"]);
                        studentHomelessProgramAssociation.HomelessUnaccompaniedYouth = unaccompaniedYouth;

                        int statusCode = 0;
                        string status = "";
                        // The status, header and timing values are reset per row, so a failed post
                        // does not report the previous row's API timings.
                        headers.Clear();

                        elements = "";
                        retries = "";
                        statusCodes = "";

                        try
                        {
                            // Only ApiException is caught here; any other exception, including a
                            // failed cast of Headers to Dictionary<string,string>, leaves the
                            // method and skips the remaining rows.
                            ApiResponse<Object> returned = studentHomelessProgramAssociationsApi.PostStudentHomelessProgramAssociationWithHttpInfo(studentHomelessProgramAssociation);
                            statusCode = returned.StatusCode;
                            headers = (System.Collections.Generic.Dictionary<string, string>)returned.Headers;
                            if (headers != null)
                            {
                                // TryGetValue sets the output to null when a header is absent, so
                                // that column is reported as null.
                                headers.TryGetValue("ElapsedMilliseconds", out elements);
                                headers.TryGetValue("RetriesInvoked", out retries);
                                headers.TryGetValue("HttpStatusCodes", out statusCodes);
                            }
                        }
                        catch (ApiException ae)
                        {
                            // On an API error the HTTP code and message go into the report, e.g. a
                            // 409 gives ERROR "409 SendOneStuHomelessProgAssoc", then the program
                            // name and the exception message.
                            statusCode = ae.ErrorCode;
                            status = ae.Message;
                        }

                        // Success rows leave status empty, so ERROR holds just the code, the tag
                        // and the program name. The JSON actually posted is kept for tracing.
                        System.Data.DataRow dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                        dr["ERROR"] = statusCode.ToString() + " SendOneStuHomelessProgAssoc " + programName + " " + status;
                        dr["ERROR_CODE"] = statusCode.ToString();
                        dr["JSON_SENT"] = studentHomelessProgramAssociation.ToJson();
                        dr["API_RunDuration"] = elements;
                        dr["RetriesInvoked"] = retries;
                        dr["HttpStatusCodes"] = statusCodes;
                        dr["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
                        watch.Restart();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentHomelessProgramAssociations, "Post", ref dt_detail);
                    }
                    else
                    {
                        // Rejection rows carry no JSON, API timing, retry count or HTTP codes,
                        // only the offending end date in ERROR_STU.
                        System.Data.DataRow dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  End Date: " + endDate;
                        dr["ERROR"] = "Not a valid end date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                        dr["ERROR_CODE"] = "000";
                        dr["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
                        watch.Restart();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentHomelessProgramAssociations, "Post", ref dt_detail);
                    }
                }
                else
                {
                    // Same reporting shape as the end date rejection, but it names the begin date;
                    // the end date is not checked in this case.
                    System.Data.DataRow dr = dt_detail.NewRow();
                    dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  Begin Date: " + beginDate;
                    dr["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                    dr["ERROR_CODE"] = "000";
                    dr["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
                    watch.Restart();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentHomelessProgramAssociations, "Post", ref dt_detail);
                }
            }
        }
    }

    /// <summary>
    /// Sends each IDEAEvent record from SpecialEdHistory for one student as an IDEA event. Both
    /// dates are checked with SpecialEducation.IsValidIDEAEventDate against the school year. A
    /// non-empty end date is also required before posting. Each rejection is reported with
    /// ERROR_CODE "000" and the date that failed.
    /// </summary>
    public static void SendOneStudentIDEAEvents(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch watch = Stopwatch.StartNew();

        string tblA = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tblB = "SpecialEdHistory";

        // Same year split as for homeless programs, e.g. "2425" gives 2024 and 2025.
        Int16 yearAsOfFall = Convert.ToInt16($"20{yearXXYY.Substring(0, 2)}");

        Int16 endYear = Convert.ToInt16($"20{yearXXYY.Substring(2, 2)}");

        long stuRefNumValue;
        long.TryParse(stuRefNum, out stuRefNumValue);

        DataTable dtDays = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // Only records with RecordType 'IDEAEvent' for this student and fall year are loaded,
        // again excluding grade 98. No program table is joined here.
        DataTable dtIdeaEvent = DataAccess_thread_safe.RunSqlQuerywithDataTable($@"Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber , s.DbBuildingNumber , s.Grade , s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , s.StudentID AS LocalId , h.AutoSequenceID , h.RecordType , Date_Format(h.IDEAEventBeginDate, '%c/%e/%Y') AS BeginDate , Date_Format(h.IDEAEventEndDate, '%c/%e/%Y') AS EndDate , h.IDEAEvent , h.IDEAEventReason  FROM {tblB} h  JOIN {tblA} s ON h.StuRefNum = s.StuRefNum  WHERE h.StuRefNum={stuRefNumValue} AND h.RecordType IN ('IDEAEvent')  AND s.Grade!=98 AND h.YearAsOfFall={yearAsOfFall};", myConnection);

        MelbeLix.Sdk.Api.Resources.IdeaEventsApi ideaEventsApi = new MelbeLix.Sdk.Api.Resources.IdeaEventsApi(clientConfigV7);
        System.Collections.Generic.Dictionary<string, string> headers = new System.Collections.Generic.Dictionary<string, string>();

        string elements = "";
        string retries = "";
        string statusCodes = "";

        int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);


        for (int i = 0; i < dtIdeaEvent.Rows.Count; i++)
        {
            string lastName = dtIdeaEvent.Rows[i]["LastName"].ToString();
            string firstName = dtIdeaEvent.Rows[i]["FirstName"].ToString();

            int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(dtIdeaEvent.Rows[i]["BuildingNumber"].ToString(), myConnection, yearXXYY);

            var ralvoBexEducationOrganizationReference_SchoolId = new MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(leaId, null);
            RalvoBexStudentReference ralvoBexStudentReference = new RalvoBexStudentReference(stateId);

            string ideaEvent = dtIdeaEvent.Rows[i]["IDEAEvent"].ToString();
            // Rows with an empty IDEAEvent code produce no report row; their elapsed time rolls
            // into the next reported row.
            if (!string.IsNullOrEmpty(ideaEvent))
            {
                // AutoSequenceID of the history row is passed to the NeIdeaEvent constructor as
                // its event reference.
                string eventReference = dtIdeaEvent.Rows[i]["AutoSequenceID"].ToString();
                string eventReason = dtIdeaEvent.Rows[i]["IDEAEventReason"].ToString();

                string beginDate = dtIdeaEvent.Rows[i]["BeginDate"].ToString();
                string endDate = dtIdeaEvent.Rows[i]["EndDate"].ToString().Trim();

                // The begin date is checked first, so a row with both dates bad reports only the
                // begin date.
                if (SpecialEducation.IsValidIDEAEventDate(beginDate, yearXXYY))
                {
                    if (SpecialEducation.IsValidIDEAEventDate(endDate, yearXXYY))
                    {
                        // A blank end date that the validator accepts still stops the post here
                        // and is reported as a required field.
                        if (endDate != "")
                        {
                            // Both dates are parsed with DateTime.Parse, and the event code is
                            // resolved through IDEAEventDescriptor before the model is built.
                            var ideaEventAssociation = new MelbeLix.Sdk.Models.Resources.NeIdeaEvent(new Guid().ToString(),
                            GetDescriptorURLandValue("IDEAEventDescriptor", ideaEvent, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), eventReference, ralvoBexEducationOrganizationReference_SchoolId, ralvoBexStudentReference, DateTime.Parse(beginDate), DateTime.Parse(endDate));

                            // The event reason descriptor is optional and is set only when the
                            // column has a value.
                            if (!string.IsNullOrEmpty(eventReason))
                            {
                                ideaEventAssociation.EventReasonDescriptor = GetDescriptorURLandValue("EventReasonDescriptor", eventReason, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                            }

                            int statusCode = 0;
                            string status = "";
                            // Per-row reset of status, headers and timings so that values from one
                            // post never carry over to the next row.
                            headers.Clear();

                            elements = "";
                            retries = "";
                            statusCodes = "";

                            try
                            {
                                // As in the homeless method, only ApiException is caught; other
                                // failures end the loop for the remaining rows.
                                ApiResponse<Object> returned = ideaEventsApi.PostIdeaEventWithHttpInfo(ideaEventAssociation);
                                statusCode = returned.StatusCode;
                                headers = (System.Collections.Generic.Dictionary<string, string>)returned.Headers;
                                if (headers != null)
                                {
                                    headers.TryGetValue("ElapsedMilliseconds", out elements);
                                    headers.TryGetValue("RetriesInvoked", out retries);
                                    headers.TryGetValue("HttpStatusCodes", out statusCodes);
                                }
                            }
                            catch (ApiException ae)
                            {
                                statusCode = ae.ErrorCode;
                                status = ae.Message;
                            }

                            // Report row for an attempted post, tagged with the IdeaEvents
                            // resource type and "Post". Success and API failure are told apart
                            // only by the code in ERROR_CODE.
                            System.Data.DataRow dr = dt_detail.NewRow();

                            dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                            dr["ERROR"] = statusCode.ToString() + " SendOneIDEAEvent " + ideaEvent + " " + status;
                            dr["ERROR_CODE"] = statusCode.ToString();
                            dr["JSON_SENT"] = ideaEventAssociation.ToJson();
                            dr["API_RunDuration"] = elements;
                            dr["RetriesInvoked"] = retries;
                            dr["HttpStatusCodes"] = statusCodes;
                            dr["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
                            watch.Restart();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.IdeaEvents, "Post", ref dt_detail);
                        }
                        else
                        {
                            // This branch is reached only with an empty end date, so ERROR_STU
                            // ends with "End Date: " and nothing after it.
                            System.Data.DataRow dr = dt_detail.NewRow();
                            dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  End Date: " + endDate;
                            dr["ERROR"] = "End date is required for this record. ";
                            dr["ERROR_CODE"] = "000";
                            dr["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
                            watch.Restart();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.IdeaEvents, "Post", ref dt_detail);

                        }
                    }
                    else
                    {
                        // End date rejected by the year validator while the begin date passed.
                        System.Data.DataRow dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  End Date: " + endDate;
                        dr["ERROR"] = "Not a valid end date for this event. Must have a valid date on or between July 1 and June 30. ";
                        dr["ERROR_CODE"] = "000";
                        dr["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
                        watch.Restart();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.IdeaEvents, "Post", ref dt_detail);
                    }
                }
                else
                {
                    // Begin date rejected; the end date is still shown only if it appears in the
                    // message text, and here it is omitted.
                    System.Data.DataRow dr = dt_detail.NewRow();
                    dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  Begin Date: " + beginDate;
                    dr["ERROR"] = "Not a valid begin date for this event. Must have a valid date on or between July 1 and June 30. ";
                    dr["ERROR_CODE"] = "000";
                    dr["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
                    watch.Restart();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.IdeaEvents, "Post", ref dt_detail);
                }
            }
        }
    }
}
