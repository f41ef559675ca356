/*
 * Sends one student's records to the RalvoBex web API and logs one report row per attempt into the
 * shared dt_detail table. The program-association method and both restraint-event methods follow
 * the same path: read the student's rows from MySQL, build SDK model objects, post each one, then
 * record the status code, the error text, the JSON sent and timing headers. Rows that fail date
 * checks are not posted; each gets a report row with code 000 instead. The school-association
 * entry point does not post anything itself: it lists the year's buildings and, for each one,
 * calls a per-building overload chosen by school year. The caller supplies the open connection,
 * the SDK configuration and the report tables by ref, and all of these are shared across every
 * call in this file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using GalmeNia;
using SolviVex;
using IxteZa;
using PelvoDex;
using DalmeVia;
using BririVio;
using MySql.Data.MySqlClient;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using static IxteZa.Reporting;

public partial class ralvobex_ne : ralvobex_zenretix
{
    //--------------------------------------------------RalvoBexOdsApi nebraska code 3
    // This addition is specific to RalvoBex/ODS with a default school year of 2019. see  ralvobex_default for the default version.
    //   method to send student programs - stuREfnum

    // -------------------------------------------------------------------------------
    // RALVOBEX_mn code version  4
    //  optimized, new functions added
    public static void SendOneStudentProgramAssociations_v6(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber,
            ref System.Data.DataTable dt_AllDescriptors, string yearXXYY,
             MelbeLix.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        // One stopwatch times the whole method, but it restarts after each report row, so each
        // row's ZENRETIX_RunDuration is the time since the previous row. Rows skipped for code "N"
        // add no row and do not restart the watch, so their time is counted in the next row that
        // is written.
        Stopwatch swFull = Stopwatch.StartNew();

        // The student table name depends on the school year, while the program history and
        // definition tables are fixed names shared by all years and filtered by YearAsOfFall in
        // the query below.
        string Student_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string ProgramHistory_tablename = "ProgramHistory";
        string programdefs_tablename = "static_programs_ralvobex_ne";
        string learningmodality_tablename = "ralvobex_modality_of_learning_program_defs"; 
        // The fall year comes from the first two characters of yearXXYY, so "2122" becomes "20" +
        // "21" = 2021. A yearXXYY shorter than two characters makes Substring throw before any
        // query runs.
        short Year_YYYY = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        //get calendar days
        System.Data.DataTable dt_Days = Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // Builds the program-code filter from the fall year. 2021 and later send codes 37 and LM,
        // 2020 sends only 37, and 2019 and earlier send 37 and 47. For example, Year_YYYY 2020
        // appends only the single-code IN list.
        String YearSpecificGeopoliticalWhereClause = "";
        if (Year_YYYY >= 2021)
            YearSpecificGeopoliticalWhereClause = " AND h.ProgramCode IN ('37','LM') ";
        else if (Year_YYYY == 2020)
            YearSpecificGeopoliticalWhereClause = " AND h.ProgramCode IN ('37') ";
        else
            YearSpecificGeopoliticalWhereClause = " AND h.ProgramCode IN ('37','47') ";

        // Pulls one row per program history entry for this student and fall year, joined to the
        // student record, excluding grade 98. The program definitions and learning modality names
        // are LEFT JOINs, so a code or modality number with no definition still returns a row,
        // with null description, type or name. Begin and end dates come back as month/day/year
        // text without leading zeros, which DateTime.Parse reads later.
        System.Data.DataTable dt_spa_detail = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber , s.DbBuildingNumber , " +
            "s.Grade , s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , " +
            "s.StudentID AS LocalId , h.AutoSequenceID , h.ProgramCode , p.ProgramDescription , p.ProgramType , " +
            "Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate , Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate , " +
            "h.LearningModalityProgramNumber , lm.program_name AS LearningModalityProgramName , h.Rule18Location , h.ReasonExited " +

            " FROM " + ProgramHistory_tablename + " h " +
            " JOIN " + Student_tablename + " s ON h.StuRefNum = s.StuRefNum " +
            " LEFT JOIN " + programdefs_tablename + " p ON p.ProgramCode=h.ProgramCode " +
            " LEFT JOIN " + learningmodality_tablename + " lm ON lm.program_number = h.LearningModalityProgramNumber " +
            " WHERE h.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" + YearSpecificGeopoliticalWhereClause + " AND s.Grade!=98 AND h.YearAsOfFall=" + Year_YYYY.ToString() + ";"
            , myConnection);

        // Grab the V6 student program Api
        var studentProgramApi = new MelbeLix.Sdk.v6.Api.Resources.StudentProgramAssociationsApi(clientConfigV7);

        // define dictionary to return header output from API such as Elapsed time etc
        Dictionary<string, string> responseHeaderCollection = new Dictionary<string, string>();
        // Output from HttpHeader Response
        string ElapsedMillisecondsOut = "";
        // These three strings hold header values copied from each response. They are reset to
        // empty before every post, so a response that lacks a header leaves that report column
        // empty instead of carrying over the value from the previous row.
        string RetriesInvokedOut = "";
        string HttpStatusCodesOut = "";

        // need to locate the int32 id for the leaid matching lea-identifier-state


        int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        // iterate all students SPAs found in this district
        for (int i = 0; i < dt_spa_detail.Rows.Count; i++)
        {
            // get elements of this SPA for the student
            string LastName = dt_spa_detail.Rows[i]["LastName"].ToString();
            string FirstName = dt_spa_detail.Rows[i]["FirstName"].ToString();
            // Each row looks up its own school id from its building number, so a student with
            // programs in different buildings gets a different school id for each row.
            int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(dt_spa_detail.Rows[i]["BuildingNumber"].ToString(), myConnection, yearXXYY);


            var schoolRef = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexSchoolReference(schoolId);

            // common studentReference
            var studentRef = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentReference(stateId);

            // get progam code for this SPA
            string programCode = dt_spa_detail.Rows[i]["ProgramCode"].ToString();


            // Declared outside the code check because the reference is only built for rows whose
            // code is not "N"; rows with code "N" fall through the loop with no post and no report
            // row.
            MelbeLix.Sdk.v6.Models.Resources.RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReferenceHere;
            
            // rule 18 and 504 student retains the same programs as teh student transfers. Therefore use programs that do not roll with the eduation organziation.

            if (programCode != "N")
            {
                // By default the association's education organization is the district (leaId);
                // only code 37 overrides it below.
                var sectionEducationOrganizationReference = leaId;
                // this is a bit of a kludge because of conflicting data definitions for end programs 47
                if (programCode == "37")
                {
                    // For code 37 a stored Rule18Location takes priority over the row's school. It
                    // must be numeric, because Convert.ToInt32 throws on any other text and that
                    // ends the whole method. An empty value falls back to schoolId.
                    string Rule18Location = dt_spa_detail.Rows[i]["Rule18Location"].ToString();
                    if (!string.IsNullOrEmpty(Rule18Location))
                    {
                        sectionEducationOrganizationReference = Convert.ToInt32(Rule18Location);
                    }
                    else
                    {
                        sectionEducationOrganizationReference = schoolId;
                    }
                }

                // The association's organization can differ from the program's owner: the program
                // reference below is always keyed on leaId, while this reference may point to the
                // Rule 18 location or the school.
                ralvoBexEducationOrganizationReferenceHere = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexEducationOrganizationReference(sectionEducationOrganizationReference); 
                // Both values come from the LEFT JOIN on the static program definitions, so they
                // become empty strings when the code has no definition.
                var programName = dt_spa_detail.Rows[i]["ProgramDescription"].ToString();
                var programType = dt_spa_detail.Rows[i]["ProgramType"].ToString();

                // Set program name for the learning modality values from the learningModality Table, not the static program defs
                if (programType== "Learning Modality")
                {
                    // Learning modality rows take their name from the modality table matched on
                    // LearningModalityProgramNumber. An unmatched number yields an empty program
                    // name.
                    programName = dt_spa_detail.Rows[i]["LearningModalityProgramName"].ToString();
                }
                // define program reference object
                var programReference = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexProgramReference(leaId, programName, GetDescriptorURLandValue("ProgramTypeDescriptor", programType, System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail));




                // parse student progam association begin and end dates
                string beginDate = dt_spa_detail.Rows[i]["BeginDate"].ToString();
                // we need to make sure the beginDate is within the valid Day calendar. If not NULL it is invalid.
                if (ProgramHistory.IsValidProgramAssociationBeginDate(beginDate, dt_Days, yearXXYY, myConnection))
                {

                    // var student program association Dto
                    MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentProgramAssociation studentProgramctDto =
                            new MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentProgramAssociation(new System.Guid().ToString(), DateTime.Parse(beginDate),
                            ralvoBexEducationOrganizationReferenceHere, programReference,
                            studentRef, null, null, null, null, null, null, null);
                    // Trimmed so that a value made only of spaces counts as blank both in the
                    // validity check and in the empty test that decides whether EndDate is set.
                    string endDate = dt_spa_detail.Rows[i]["EndDate"].ToString().Trim();

                    // Only an end date that passes the calendar check leads to a post. A blank end
                    // date is passed to the same check, and when it passes, the association is
                    // sent with no EndDate.
                    if (ProgramHistory.IsValidProgramAssociationEndDate(endDate, dt_Days, yearXXYY, myConnection))
                    {
                        // add end date to our programctDto if needed.
                        if (endDate != "")
                            studentProgramctDto.EndDate = DateTime.Parse(endDate);

                        // 2020 add Reason Exited for connect EDU LMS

                        string Reason_Exited_Str = dt_spa_detail.Rows[i]["ReasonExited"].ToString();
                        // A ReasonExited value of "0" leaves the descriptor unset, and any other
                        // value is copied as text. A null database value becomes an empty string,
                        // which is not "0", so it is also copied.
                        if (Reason_Exited_Str != "0")
                        {
                            studentProgramctDto.ReasonExitedDescriptor = Reason_Exited_Str;
                        }


                        // Status 0 and an empty exception string stay in the report when the post
                        // neither returns nor throws an ApiException.
                        int intStatusCode = 0;
                        string strException = "";

                        // clear dictionary for this POST
                        responseHeaderCollection.Clear();
                        ElapsedMillisecondsOut = "";
                        RetriesInvokedOut = "";
                        HttpStatusCodesOut = "";


                        // Only ApiException is caught, so the result is written to the report for
                        // that case. Any other exception from the post leaves this method and
                        // skips the remaining rows.
                        try
                        {
                            var result = studentProgramApi.PostStudentProgramAssociationWithHttpInfo(studentProgramctDto);
                            intStatusCode = result.StatusCode;
                            // The response headers are cast to a string dictionary. The
                            // null-conditional reads leave the three values empty if the cast
                            // yields null, and TryGetValue sets an out value to null when its key
                            // is missing.
                            responseHeaderCollection = (Dictionary<string, string>)result.Headers;
                            responseHeaderCollection?.TryGetValue("ElapsedMilliseconds", out ElapsedMillisecondsOut);
                            responseHeaderCollection?.TryGetValue("RetriesInvoked", out RetriesInvokedOut);
                            responseHeaderCollection?.TryGetValue("HttpStatusCodes", out HttpStatusCodesOut);
                        }
                        catch (MelbeLix.Sdk.Client.ApiException ex)
                        {
                            // On an API error the HTTP error code and message replace the
                            // defaults, so the report row shows, for example, "400 SendOneSPA
                            // <program> <message>".
                            intStatusCode = ex.ErrorCode;
                            strException = ex.Message;
                        }


                        // Every attempted post writes exactly one report row, whether it succeeded
                        // or failed, and it includes the JSON that was sent so the payload can be
                        // checked against the response.
                        System.Data.DataRow dr_detail = dt_detail.NewRow();
                        dr_detail["ERROR_STU"] = "Student: " + LastName + ", " + FirstName;
                        dr_detail["ERROR"] = intStatusCode.ToString() + " SendOneSPA " + programName + " " + strException;
                        dr_detail["ERROR_CODE"] = intStatusCode.ToString();
                        dr_detail["JSON_SENT"] = studentProgramctDto.ToJson();

                        dr_detail["API_RunDuration"] = ElapsedMillisecondsOut;
                        dr_detail["RetriesInvoked"] = RetriesInvokedOut;
                        dr_detail["HttpStatusCodes"] = HttpStatusCodesOut;
                        // Records the time since the previous report row (or since the method
                        // started), then restarts the watch for the next row.
                        dr_detail["ZENRETIX_RunDuration"] = swFull.ElapsedMilliseconds.ToString();
                        swFull.Restart();
                        // count and assign dictionary to table

                        AddCountableRowToRalvoBexReportWithDefaults(dr_detail, RalvoBexResourceTypes.StudentProgramAssociations, "Post", ref dt_detail);
                    }
                    else
                    {
                        System.Data.DataRow dr_detail_nuc = dt_detail.NewRow();
                        // The label says "Rule 18" for code 37 and "Section 504" for every other
                        // code, including LM and 47. Code 000 marks a row that was rejected
                        // locally and never sent.
                        dr_detail_nuc["ERROR_STU"] = "Student: " + LastName + ", " + FirstName + "  Program: " + (programCode == "37" ? "Rule 18" : "Section 504") + "  End Date: " + endDate;
                        dr_detail_nuc["ERROR"] = "Not a valid end date for this program. Must be blank or have a valid date on or between the First Day of School and the Last Day of School. ";
                        dr_detail_nuc["ERROR_CODE"] = "000";
                        dr_detail_nuc["ZENRETIX_RunDuration"] = swFull.ElapsedMilliseconds.ToString();
                        swFull.Restart();
                        // count and assign dictionary to table
                        AddCountableRowToRalvoBexReportWithDefaults(dr_detail_nuc, RalvoBexResourceTypes.StudentProgramAssociations, "Post", ref dt_detail);
                    }
                }
                else
                {
                    // A begin date that fails the calendar check skips the post entirely, and the
                    // end date is never looked at for that row.
                    System.Data.DataRow dr_detail_nuc = dt_detail.NewRow();
                    dr_detail_nuc["ERROR_STU"] = "Student: " + LastName + ", " + FirstName + "  Program: " + (programCode == "37" ? "Rule 18" : "Section 504") + "  Begin Date: " + beginDate;
                    dr_detail_nuc["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                    dr_detail_nuc["ERROR_CODE"] = "000";
                    dr_detail_nuc["ZENRETIX_RunDuration"] = swFull.ElapsedMilliseconds.ToString();
                    swFull.Restart();
                    // count and assign dictionary to table
                    AddCountableRowToRalvoBexReportWithDefaults(dr_detail_nuc, RalvoBexResourceTypes.StudentProgramAssociations, "Post", ref dt_detail);
                }

            }



        } // end for each student program association


    }

    // -------------------------------------------------------------------------------


    // new method 2019/2020 adds RestraintEvents
    // fix error using Discipline with spaces improper syntax
    // -------------------------------------------------------------------------------
    // RalvoBex_NE CODE VERSION 3
    public static void SendOneStudentRestraintEvents(MySqlConnection myConnection, string stuRefNum,
        string DbBuildingNumber, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        // Times each report row separately; the watch restarts after each row, as in the program
        // method. Rows skipped for a missing school add no row and do not restart it.
        Stopwatch swFull = Stopwatch.StartNew();
        string Student_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // The discipline table name depends on both the school year and the building, so
        // DbBuildingNumber must be an integer string or Convert.ToInt32 throws.
        string DisciplineTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, Convert.ToInt32(DbBuildingNumber));
        short Year_YYYY = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // Get common state Id
        string stateId = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, stuRefNum, yearXXYY, "NE");

        // we can process all Restraints
        string DisciplineRestraintCategories = "DisciplineRestraintCategories";
        // This first query returns every restraint category row for the student's finished
        // discipline records in the fall year. A discipline record with three category codes
        // returns three rows here.
        System.Data.DataTable dt_restraining = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT r.AutoSequenceID , r.DisciplineAutoSequenceID , r.RestraintCode , s.LastName , s.FirstName , s.BuildingNumber , d.BehaviorIncidentNumber , " +
            "Date_Format(d.DateAndTime, '%c/%e/%Y') AS EventDate " +
            " FROM " + DisciplineRestraintCategories + " r " +
            " JOIN " + DisciplineTable + " d " +
            " ON d.AutoSequenceID = r.DisciplineAutoSequenceID " +
            " JOIN " + Student_tablename + " s " +
            " ON s.StuRefNum = r.StuRefNum " +
            " WHERE " +
            " r.YearAsOfFall = " + Year_YYYY.ToString() +
            " AND s.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
            " AND d.IsFinished = 1;"
            , myConnection);

        // The same join grouped by DisciplineAutoSequenceID returns one row per discipline record.
        // It drives the loop, so each discipline record produces at most one posted event.
        System.Data.DataTable dt_restraints = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT " +
            " r.AutoSequenceID , r.DisciplineAutoSequenceID , r.RestraintCode , s.LastName , s.FirstName , " +
            "s.BuildingNumber , d.BehaviorIncidentNumber , Date_Format(d.DateAndTime, '%c/%e/%Y') AS EventDate " +
            " FROM " + DisciplineRestraintCategories + " r " +
            " JOIN " + DisciplineTable + " d " +
            " ON d.AutoSequenceID = r.DisciplineAutoSequenceID " +
            " JOIN " + Student_tablename + " s " +
            " ON s.StuRefNum = r.StuRefNum " +
            " WHERE " +
            " r.YearAsOfFall = " + Year_YYYY.ToString() +
            " AND d.IsFinished = 1" +
            " AND s.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
            " GROUP BY r.DisciplineAutoSequenceID ;"
            , myConnection);

        // Grab the standard version
        var restraintApi = new RestraintEventsApi(clientConfigV7);


        // define dictionary to return header output from API such as Elapsed time etc
        Dictionary<string, string> responseHeaderCollection = new Dictionary<string, string>();
        // Output from HttpHeader Response
        string ElapsedMillisecondsOut = "";
        string RetriesInvokedOut = "";
        string HttpStatusCodesOut = "";


        // Iterates the grouped rows; the category codes for each event are gathered from
        // dt_restraining rather than from this row.
        for (int i = 0; i < dt_restraints.Rows.Count; i++)
        {
            string LastName = dt_restraints.Rows[i]["LastName"].ToString();
            string FirstName = dt_restraints.Rows[i]["FirstName"].ToString();


            string BuildingNumber = dt_restraints.Rows[i]["BuildingNumber"].ToString();
            string BehaviorIncidentNumber = dt_restraints.Rows[i]["BehaviorIncidentNumber"].ToString();
            string DisciplineAutoSequenceID = dt_restraints.Rows[i]["DisciplineAutoSequenceID"].ToString();
            int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(BuildingNumber, myConnection, yearXXYY);
            // A building with no school id (0) is skipped without a report row or any post.
            if (schoolId != 0)
            {

                // common studentReference
                var studentReference = new RalvoBexStudentReference(stateId);

                // common school reference
                var schoolReference = new RalvoBexSchoolReference(schoolId);
                // The event identifier joins the incident and discipline ids. For example,
                // incident 45 and discipline 123 give "IncID_45_DiscID_123".
                string restraintEventIdentifier = "IncID_" + BehaviorIncidentNumber + "_DiscID_" + DisciplineAutoSequenceID;

                string Event_Date_Str = dt_restraints.Rows[i]["EventDate"].ToString().Trim();
                // An empty formatted date, which is what a null DateAndTime produces, is reported
                // with code 000 instead of being posted.
                if (Event_Date_Str != "")
                {
                    // Only the identifier, school, student and event date are filled in the
                    // constructor; the categories are attached afterwards through the extension.
                    RalvoBexRestraintEvent restraintEventToPost = new RalvoBexRestraintEvent(
                            new System.Guid().ToString(),
                            restraintEventIdentifier,
                            null,
                            schoolReference,
                            studentReference,
                            null,
                             DateTime.Parse(Event_Date_Str),
                            null,
                            null,
                            null,
                             null,
                             null
                            );

                    // Define select query for this restraint event AND the restraint categories checked
                    var select = "DisciplineAutoSequenceID = " + DisciplineAutoSequenceID;

                    // DataTable.Select filters the full category table by an expression such as
                    // "DisciplineAutoSequenceID = 123", returning every category row for that
                    // discipline record.
                    System.Data.DataRow[] RestraintCategories = dt_restraining.Select(select);       // we use dt_restraining since it holds every restraint category
                    if (RestraintCategories.Length > 0)
                    {
                        //Get our Extensions
                        var extension = new RestraintEventExtensions();
                        var edfixcrdcRestraintEventExtension = new EdfixcrdcRestraintEventExtension();
                        var restraintEventCategories = new List<EdfixcrdcRestraintEventRestraintCategory>();


                        foreach (System.Data.DataRow dr in RestraintCategories)
                        {
                            // Each restraint code is appended to the fixed descriptor namespace
                            // prefix, so code X becomes that prefix followed by "#X".
                            var restraintEventCategory = new EdfixcrdcRestraintEventRestraintCategory("uri://ocrdata.ed.gov/RestraintCategoryDescriptor#" + dr["RestraintCode"].ToString());
                            restraintEventCategories.Add(restraintEventCategory);
                        }

                        edfixcrdcRestraintEventExtension.RestraintCategories = restraintEventCategories;

                        extension.Edfixcrdc = edfixcrdcRestraintEventExtension;
                        // The extension is attached only when at least one category row matched;
                        // otherwise the event is posted without Ext.
                        restraintEventToPost.Ext = extension;
                    }
                    



                    //		send or update the restraint event to connect ed
                    int intStatusCode = 0;
                    string strException = "";

                    // clear dictionary for this POST
                    responseHeaderCollection.Clear();
                    ElapsedMillisecondsOut = "";
                    RetriesInvokedOut = "";
                    HttpStatusCodesOut = "";

                    // Only ApiException is caught, so its code and message reach the report. Other
                    // exceptions leave the method and stop the remaining events.
                    try
                    {
                        var result = restraintApi.PostRestraintEventWithHttpInfo(restraintEventToPost);
                        intStatusCode = result.StatusCode;
                        responseHeaderCollection = (Dictionary<string, string>)result.Headers;
                        responseHeaderCollection?.TryGetValue("ElapsedMilliseconds", out ElapsedMillisecondsOut);
                        responseHeaderCollection?.TryGetValue("RetriesInvoked", out RetriesInvokedOut);
                        responseHeaderCollection?.TryGetValue("HttpStatusCodes", out HttpStatusCodesOut);
                    }
                    catch (ApiException ex)
                    {
                        // The API error code and message replace status 0 and the empty message in
                        // the report row below.
                        intStatusCode = ex.ErrorCode;
                        strException = ex.Message;
                    }

                    // One report row per posted event, whether the post succeeded or failed,
                    // carrying the status, the JSON sent and the response timing headers.
                    System.Data.DataRow dr_detail = dt_detail.NewRow();
                    dr_detail["ERROR_STU"] = "Student: " + LastName + ", " + FirstName;
                    dr_detail["ERROR"] = intStatusCode.ToString() + " SendOneStuRestraintEvents  " + strException;
                    dr_detail["ERROR_CODE"] = intStatusCode.ToString();
                    dr_detail["JSON_SENT"] = restraintEventToPost.ToJson();

                    dr_detail["API_RunDuration"] = ElapsedMillisecondsOut;
                    dr_detail["RetriesInvoked"] = RetriesInvokedOut;
                    dr_detail["HttpStatusCodes"] = HttpStatusCodesOut;
                    dr_detail["ZENRETIX_RunDuration"] = swFull.ElapsedMilliseconds.ToString();
                    swFull.Restart();
                    // count and assign dictionary to table
                    AddCountableRowToRalvoBexReportWithDefaults(dr_detail, RalvoBexResourceTypes.RestraintEvents, "post", ref dt_detail);
                }// end check for restrainst date, finished?
                else
                {
                    // A missing event date produces a 000 row whose student text starts with the
                    // method name instead of "Student:".
                    System.Data.DataRow dr_detail_nuc = dt_detail.NewRow();
                    dr_detail_nuc["ERROR_STU"] = "SendOneStudentRestraintEvents " + LastName + ", " + FirstName;
                    dr_detail_nuc["ERROR"] = "No date in discipline record for this restraint event.";
                    dr_detail_nuc["ERROR_CODE"] = "000";
                    dr_detail_nuc["ZENRETIX_RunDuration"] = swFull.ElapsedMilliseconds.ToString();
                    swFull.Restart();
                    // count and assign dictionary to table
                    AddCountableRowToRalvoBexReportWithDefaults(dr_detail_nuc, RalvoBexResourceTypes.RestraintEvents, "post", ref dt_detail);
                }


            }


        } // end for each of the returned students


    }

    /// <summary>
    /// Follows the same flow as SendOneStudentRestraintEvents, but uses the v7 API and v7 model
    /// classes, and builds the school reference from a 64-bit copy of the school id.
    /// </summary>
    public static void SendOneStudentRestraintEvents_v7(MySqlConnection myConnection, string stuRefNum,
    string DbBuildingNumber, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        Stopwatch swFull = Stopwatch.StartNew();
        string Student_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // The building-specific discipline table is named from yearXXYY and DbBuildingNumber,
        // which must parse as an integer.
        string DisciplineTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, Convert.ToInt32(DbBuildingNumber));
        short Year_YYYY = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // Get common state Id
        string stateId = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, stuRefNum, yearXXYY, "NE");

        // we can process all Restraints
        string DisciplineRestraintCategories = "DisciplineRestraintCategories";
        // Returns all category rows for the student's finished discipline records; it is filtered
        // per event below.
        System.Data.DataTable dt_restraining = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT r.AutoSequenceID , r.DisciplineAutoSequenceID , r.RestraintCode , s.LastName , s.FirstName , s.BuildingNumber , d.BehaviorIncidentNumber , " +
            "Date_Format(d.DateAndTime, '%c/%e/%Y') AS EventDate " +
            " FROM " + DisciplineRestraintCategories + " r " +
            " JOIN " + DisciplineTable + " d " +
            " ON d.AutoSequenceID = r.DisciplineAutoSequenceID " +
            " JOIN " + Student_tablename + " s " +
            " ON s.StuRefNum = r.StuRefNum " +
            " WHERE " +
            " r.YearAsOfFall = " + Year_YYYY.ToString() +
            " AND s.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
            " AND d.IsFinished = 1;"
            , myConnection);

        // The grouped query returns one row per discipline record, and that drives how many events
        // are posted.
        System.Data.DataTable dt_restraints = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT " +
            " r.AutoSequenceID , r.DisciplineAutoSequenceID , r.RestraintCode , s.LastName , s.FirstName , " +
            "s.BuildingNumber , d.BehaviorIncidentNumber , Date_Format(d.DateAndTime, '%c/%e/%Y') AS EventDate " +
            " FROM " + DisciplineRestraintCategories + " r " +
            " JOIN " + DisciplineTable + " d " +
            " ON d.AutoSequenceID = r.DisciplineAutoSequenceID " +
            " JOIN " + Student_tablename + " s " +
            " ON s.StuRefNum = r.StuRefNum " +
            " WHERE " +
            " r.YearAsOfFall = " + Year_YYYY.ToString() +
            " AND d.IsFinished = 1" +
            " AND s.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
            " GROUP BY r.DisciplineAutoSequenceID ;"
            , myConnection);

        // Grab the v7 version
        var restraintApi = new MelbeLix.Sdk.v7.Api.Resources.RestraintEventsApi(clientConfigV7);


        // define dictionary to return header output from API such as Elapsed time etc
        Dictionary<string, string> responseHeaderCollection = new Dictionary<string, string>();
        // Output from HttpHeader Response
        string ElapsedMillisecondsOut = "";
        string RetriesInvokedOut = "";
        string HttpStatusCodesOut = "";


        // Each pass handles one discipline record and posts at most one restraint event.
        for (int i = 0; i < dt_restraints.Rows.Count; i++)
        {
            string LastName = dt_restraints.Rows[i]["LastName"].ToString();
            string FirstName = dt_restraints.Rows[i]["FirstName"].ToString();


            string BuildingNumber = dt_restraints.Rows[i]["BuildingNumber"].ToString();
            string BehaviorIncidentNumber = dt_restraints.Rows[i]["BehaviorIncidentNumber"].ToString();
            string DisciplineAutoSequenceID = dt_restraints.Rows[i]["DisciplineAutoSequenceID"].ToString();
            int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(BuildingNumber, myConnection, yearXXYY);
            // A zero school id skips the record silently; otherwise the id is converted to Int64
            // for the v7 school reference.
            if (schoolId != 0)
            {

                // common studentReference
                var studentReference = new RalvoBexStudentReference(stateId);

                // common school reference
                var schoolReference = new RalvoBexSchoolReference(System.Convert.ToInt64(schoolId));
                // Uses the same identifier format as the earlier restraint method, so the same
                // discipline record yields the same identifier under both API versions.
                string restraintEventIdentifier = "IncID_" + BehaviorIncidentNumber + "_DiscID_" + DisciplineAutoSequenceID;

                string Event_Date_Str = dt_restraints.Rows[i]["EventDate"].ToString().Trim();
                // Blank event dates are reported with code 000 and never reach the API.
                if (Event_Date_Str != "")
                {
                    // The v7 event model gets the identifier, school, student and event date;
                    // everything else stays null until the extension is set.
                    MelbeLix.Sdk.v7.Models.Resources.RalvoBexRestraintEvent restraintEventToPost = new MelbeLix.Sdk.v7.Models.Resources.RalvoBexRestraintEvent(
                            new System.Guid().ToString(),
                            restraintEventIdentifier,
                            null,
                            schoolReference,
                            studentReference,
                            null,
                             DateTime.Parse(Event_Date_Str),
                            null,
                            null,
                             null,
                             null,
                             null
                            );

                    // Define select query for this restraint event AND the restraint categories checked
                    var select = "DisciplineAutoSequenceID = " + DisciplineAutoSequenceID;

                    // Collects every category row for this discipline record from the unfiltered
                    // query result.
                    System.Data.DataRow[] RestraintCategories = dt_restraining.Select(select);       // we use dt_restraining since it holds every restraint category
                    if (RestraintCategories.Length > 0)
                    {
                        //Get our Extensions
                        var extension = new MelbeLix.Sdk.v7.Models.Resources.RestraintEventExtensions();
                        var edfixcrdcRestraintEventExtension = new MelbeLix.Sdk.v7.Models.Resources.EdfixcrdcRestraintEventExtension();
                        var restraintEventCategories = new List<MelbeLix.Sdk.v7.Models.Resources.EdfixcrdcRestraintEventRestraintCategory>();


                        foreach (System.Data.DataRow dr in RestraintCategories)
                        {
                            // Builds one v7 category object per restraint code, using the same
                            // descriptor prefix as the earlier method.
                            var restraintEventCategory = new MelbeLix.Sdk.v7.Models.Resources.EdfixcrdcRestraintEventRestraintCategory("uri://ocrdata.ed.gov/RestraintCategoryDescriptor#" + dr["RestraintCode"].ToString());
                            restraintEventCategories.Add(restraintEventCategory);
                        }

                        edfixcrdcRestraintEventExtension.RestraintCategories = restraintEventCategories;

                        extension.Edfixcrdc = edfixcrdcRestraintEventExtension;
                        // With no matching category rows, Ext stays unset and the event is sent
                        // without categories.
                        restraintEventToPost.Ext = extension;
                    }




                    //		send or update the restraint event to connect ed
                    int intStatusCode = 0;
                    string strException = "";

                    // clear dictionary for this POST
                    responseHeaderCollection.Clear();
                    ElapsedMillisecondsOut = "";
                    RetriesInvokedOut = "";
                    HttpStatusCodesOut = "";

                    try
                    {
                        // Posts through the v7 client and copies the status code and the three
                        // timing headers, reading the headers through a null-conditional
                        // dictionary.
                        var result = restraintApi.PostRestraintEventWithHttpInfo(restraintEventToPost);
                        intStatusCode = result.StatusCode;
                        responseHeaderCollection = (Dictionary<string, string>)result.Headers;
                        responseHeaderCollection?.TryGetValue("ElapsedMilliseconds", out ElapsedMillisecondsOut);
                        responseHeaderCollection?.TryGetValue("RetriesInvoked", out RetriesInvokedOut);
                        responseHeaderCollection?.TryGetValue("HttpStatusCodes", out HttpStatusCodesOut);
                    }
                    catch (MelbeLix.Sdk.Client.ApiException ex)
                    {
                        // API failures are caught and logged; any other exception type ends the
                        // method.
                        intStatusCode = ex.ErrorCode;
                        strException = ex.Message;
                    }

                    // The report row layout matches the earlier restraint method, so both versions
                    // can share the same report table.
                    System.Data.DataRow dr_detail = dt_detail.NewRow();
                    dr_detail["ERROR_STU"] = "Student: " + LastName + ", " + FirstName;
                    dr_detail["ERROR"] = intStatusCode.ToString() + " SendOneStuRestraintEvents  " + strException;
                    dr_detail["ERROR_CODE"] = intStatusCode.ToString();
                    dr_detail["JSON_SENT"] = restraintEventToPost.ToJson();

                    dr_detail["API_RunDuration"] = ElapsedMillisecondsOut;
                    dr_detail["RetriesInvoked"] = RetriesInvokedOut;
                    dr_detail["HttpStatusCodes"] = HttpStatusCodesOut;
                    dr_detail["ZENRETIX_RunDuration"] = swFull.ElapsedMilliseconds.ToString();
                    swFull.Restart();
                    // count and assign dictionary to table
                    AddCountableRowToRalvoBexReportWithDefaults(dr_detail, RalvoBexResourceTypes.RestraintEvents, "post", ref dt_detail);
                }// end check for restrainst date, finished?
                else
                {
                    // A missing discipline date produces a locally rejected row with code 000.
                    System.Data.DataRow dr_detail_nuc = dt_detail.NewRow();
                    dr_detail_nuc["ERROR_STU"] = "SendOneStudentRestraintEvents " + LastName + ", " + FirstName;
                    dr_detail_nuc["ERROR"] = "No date in discipline record for this restraint event.";
                    dr_detail_nuc["ERROR_CODE"] = "000";
                    dr_detail_nuc["ZENRETIX_RunDuration"] = swFull.ElapsedMilliseconds.ToString();
                    swFull.Restart();
                    // count and assign dictionary to table
                    AddCountableRowToRalvoBexReportWithDefaults(dr_detail_nuc, RalvoBexResourceTypes.RestraintEvents, "post", ref dt_detail);
                }


            }


        } // end for each of the returned students


    }

    // ---------------------------------------------------------------------------------
    // ---------------------------------------------------------------------------------
    // This new code gets the school association from the enrollment history records only
    //---------------------------------------------------------------------------------
    // RALVOBEX_NE code version 2
    public static void SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable(MySqlConnection myConnection, string stuRefNum, string stateId,
                                                                                           ref System.Data.DataTable dt_AllDescriptors, string yearXXYY,
                                                                                                        MelbeLix.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail,
                                                                                                            ref System.Data.DataTable dt_SSA, string grade,
                                                                                                                string kindergartenGroup)
    {
        #region getBuildingID
        // Unlike the other methods, this uses short.Parse, which throws on text such as "ab" or on
        // yearXXYY shorter than two characters.
        short Year_YYYY = short.Parse("20" + yearXXYY.Substring(0, 2));

        // for each building look for a StudentSchoolAssociationan post it
        string buildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // Lists every building for the year. IFNULL substitutes BuildingNumber when
        // DbBuildingNumber is null, so each row always has a value to convert.
        System.Data.DataTable dt_Buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            "FROM " + buildingsTable + " b;", myConnection);
        // Each building is handed to a per-building overload along with the same shared
        // descriptor, report and dt_SSA tables, so their results collect across all buildings.
        foreach (System.Data.DataRow buildingRow in dt_Buildings.Rows)
        {
            // The school year picks the overload. For example, yearXXYY "2627" gives 2026, which
            // takes the first branch, while "2526" gives 2025, which takes the v7 branch.
            if (Year_YYYY >= 2026)
            {
                // Calls the overload that takes a building number as its fourth argument, not this
                // method again, since the argument lists differ.
                SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable(myConnection, stuRefNum, stateId,
                        Convert.ToInt32(buildingRow["DbBuildingNumber"]), ref dt_AllDescriptors, yearXXYY, clientConfigV7,
                        ref dt_detail, ref dt_SSA, grade, kindergartenGroup);
            }
            else
            {
                // Years before 2026 use the v7 per-building overload, with the same argument order
                // as the first branch.
                SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable_v7(myConnection, stuRefNum, stateId,
                        Convert.ToInt32(buildingRow["DbBuildingNumber"]), ref dt_AllDescriptors, yearXXYY, clientConfigV7,
                        ref dt_detail, ref dt_SSA, grade, kindergartenGroup);
            }
        }
        #endregion

    }


}
