/*
 * Takes one student's rows from a year-specific MySQL Students table and posts each one as a
 * student language instruction program association through a generated API client. Each outcome is
 * written as one report row into the shared dt_detail table. Both methods resolve descriptors from
 * dt_AllDescriptors and check the begin and end dates against the year's school-day table; they
 * then either post the record or write a rejection row with code "000". The first method uses the
 * base SDK models and adds the state extension outside 2024–2025, with a screener flag from 2026.
 * The _v7 variant uses the v7 models, skips status "14", and adds its extension only for
 * 2024–2025. A Stopwatch, restarted after every report row, times the local work behind each row.
 */
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Models.Resources;
using SolviVex;
using IxteZa;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Posts one association per matching Students row using the base SDK models. Every row the
    /// query returns produces exactly one report row: a post result, an end-date rejection or a
    /// begin-date rejection. If the query returns no rows, nothing is posted or reported.
    /// </summary>
    public static void SendOneStudentLanguageInstructionProgramAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Started here so the first report row's ZENRETIX_RunDuration also covers the query and
        // the setup below.
        Stopwatch stopWatch = Stopwatch.StartNew();

        // The Students table name is chosen per school year, so yearXXYY selects which year's data
        // is read.
        string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // The first two digits of yearXXYY give the starting year. For example, "2526" becomes
        // "20" + "25" = 2025. A yearXXYY shorter than two characters makes Substring throw.
        short iSchoolYear_CCYY = Convert.ToInt16("20" + yearXXYY.Substring((0), 2));

        string stateIdColumn = string.Empty;
        // Returns the SQL expression for the state identifier, which is spliced into the select
        // list below and aliased as StateId.
        string sql_stateIdentifier = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref stateIdColumn);

        // Before 2026, only students with a non-blank Language Instruction Program Service are
        // selected.
        string extraCriteria = " AND s.LanguageInstructionProgramService != '' AND s.LanguageInstructionProgramService IS NOT NULL";
        // From 2026 (for example, yearXXYY "2627"), a student flagged as tested proficient on the
        // screener is also selected even without a service. Such a row then gets an empty service
        // list below.
        if (iSchoolYear_CCYY >= 2026) {
            extraCriteria = " AND ((s.LanguageInstructionProgramService != '' AND s.LanguageInstructionProgramService IS NOT NULL) OR (IsLepTestedProficientOnScreener = 1))";
        }
        
        // The school-day table is loaded once and reused for every begin-date and end-date check
        // in the loop.
        DataTable dt_schoolDays = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

        // stuRefNum is passed through MySqlHelper.EscapeString, and a null becomes an empty
        // string. Grade 98 rows are excluded. The '%c/%e/%Y' formats give dates without leading
        // zeros, such as 9/3/2025, which DateTime.Parse reads later.
        DataTable dt1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "Select s.StuRefNum " +
              ", s.IsMember " +
              ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
              ", s.BuildingNumber " +
              ", s.DbBuildingNumber " +
              ", s.Grade " +
              ", s.LastName " +
              ", s.FirstName " +
              ", IFNULL(s.MiddleName, '') AS MiddleName " +
              ", IFNULL(s.SuffixName, '') AS SuffixName " +
              ", s.StudentID AS LocalId " +
              ", " + sql_stateIdentifier + " AS StateId " +
              ", Date_Format(s.EllPlacementDate, '%c/%e/%Y') AS BeginDate " +     // EllPlacementDate is what we use on the Program History page to denote the Program Beginning Date
              ", Date_Format(s.EllBeginDate, '%c/%e/%Y') AS BeginDate_new " +     // EllBeginDate is what we use on the EL tab to denote the Program Beginning Date
              ", Date_Format(s.EllExitDate, '%c/%e/%Y') AS EndDate " +
              ", s.LepPart AS Proficiency" +
              ", s.EnglishLearnerStatus "  +
              ", s.LanguageInstructionProgramService "  +
              ", s.IsLepTestedProficientOnScreener " +
            " FROM " + studentsTablename + " s " +
            " WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
            " AND s.Grade!=98 " + extraCriteria +
            ";"
            , myConnection);



        short iSchoolYear_YY = Convert.ToInt16("20" + yearXXYY.Substring((2), 2));
        // Holds the same starting-year value as iSchoolYear_CCYY; it decides which begin-date
        // column is used.
        short iSchoolYear_CCYY_10 = Convert.ToInt16("20" + yearXXYY.Substring((0), 2));

        // One client and one headers dictionary are created per call and reused for every row in
        // the loop.
        StudentLanguageInstructionProgramAssociationsApi client = new StudentLanguageInstructionProgramAssociationsApi(clientConfigV7);
        Dictionary<string, string> headers = new Dictionary<string, string>();
        var rmsgElapsedMSec = "";
        var rmsgRetriesInvoked = "";
        var rmsgHttpStatusCodes = "";

        // The value returned by GetLeaId becomes the education organization id in both the
        // organization reference and the program reference below.
        int schoolYear = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        for (int row = 0; row < dt1.Rows.Count; row++)
        {
            string lastName = dt1.Rows[row]["LastName"].ToString();
            string firstName = dt1.Rows[row]["FirstName"].ToString();
            int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(dt1.Rows[row]["BuildingNumber"].ToString(), myConnection, yearXXYY);

            MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = new MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference((long)schoolYear, null);
            // The student reference uses the stateId parameter, not the StateId column selected by
            // the query.
            MelbeLix.Sdk.Models.Resources.RalvoBexStudentReference ralvoBexStudentReference = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentReference(stateId, null);
            // The program is identified by the LEA id, the name "English Learners", and the
            // ProgramTypeDescriptor for ESL resolved from dt_AllDescriptors. Both tables are
            // passed by reference to the lookup.
            RalvoBexProgramReference programReference = new RalvoBexProgramReference((long)schoolYear, "English Learners", GetDescriptorURLandValue("ProgramTypeDescriptor", "English as a Second Language (ESL)", DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null);

            string beginDate = dt1.Rows[row]["BeginDate"].ToString();
            // Years from 2020 on use EllBeginDate (BeginDate_new). For example, "1920" gives 2019
            // and keeps BeginDate, while "2021" gives 2020 and switches columns.
            if (iSchoolYear_CCYY_10 >= 2020)
            {
                beginDate = dt1.Rows[row]["BeginDate_new"].ToString();
            }

            string elStatus = dt1.Rows[row]["EnglishLearnerStatus"].ToString();
            string liprogram = dt1.Rows[row]["LanguageInstructionProgramService"].ToString();
            // Read from the IsLepTestedProficientOnScreener column. It only reaches the payload
            // for 2026 and later, as set below.
            bool brTestedProficientOnScreener = Convert.ToBoolean(dt1.Rows[row]["IsLepTestedProficientOnScreener"]);


            List<RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService> lipservice_list = new List<RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService>();

			// Status "11" marks the association as exited; any other status posts it as not
			// exited.
			bool  isExited = (elStatus == "11");

            // The service descriptor is added only when the service text is non-blank after
            // trimming. Otherwise the association is posted with an empty service list.
            if (liprogram.Trim() != "")
            {

                // The last argument is the message text passed to the lookup for this student's
                // service value.
                var lipserv_desc = GetDescriptorURLandValue("LanguageInstructionProgramServiceDescriptor", liprogram, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "Check that Student Data -> EL (tab) -> Language Instruction Program Service is set to a vailid value for the current year for student:" + stateId + ".");

                RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService lipservice = new RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService(lipserv_desc, true);
                lipservice_list.Add(lipservice);
            }

            // The begin date is validated before the end date. If it fails, the end date is never
            // checked, and one begin-date rejection row is written instead.
            bool bValidPlacementBeginDateForCurrentYear = PelvoDex.ProgramHistory.IsValidProgramAssociationBeginDate(beginDate, dt_schoolDays, yearXXYY, myConnection);
            if (bValidPlacementBeginDateForCurrentYear)
            {
                // The end date is trimmed so that a blank EndDate becomes "" and matches the check
                // that skips setting EndDate below.
                string endDate = dt1.Rows[row]["EndDate"].ToString().Trim();   // LEP_Exit
                bool bValidPlacementEndDateForCurrentYear = PelvoDex.ProgramHistory.IsValidProgramAssociationEndDate(endDate, dt_schoolDays, yearXXYY, myConnection);
                if (bValidPlacementEndDateForCurrentYear)
                {

                    // The new association is built with Guid.Empty as its id string, the parsed
                    // begin date, the three references, the exit flag and the service list.
                    RalvoBexStudentLanguageInstructionProgramAssociation la = new RalvoBexStudentLanguageInstructionProgramAssociation(System.Guid.Empty.ToString(),
                        DateTime.Parse(beginDate),
                        ralvoBexEducationOrganizationReference,
                        programReference,
                        ralvoBexStudentReference,
                        null,
                        null,
                        null,
                        isExited,
                        lipservice_list);
                    // A blank end date leaves EndDate unset, so an open association is posted
                    // without an end date.
                    if (endDate != "")
                    {
                        la.EndDate = DateTime.Parse(endDate);
                    }
                    //*******************************************
					bool bTestedProficient = elStatus == "13";   //  2023-2024 +  
                    // This method attaches the extension before 2024 and from 2026 on. For 2024
                    // and 2025 (for example, "2425"), it posts without Ext; the _v7 method covers
                    // those two years with its own extension.
                    if (iSchoolYear_CCYY < 2024 || iSchoolYear_CCYY >= 2026)
                    {
                        NeStudentLanguageInstructionProgramAssociationExtension neExtensions = new NeStudentLanguageInstructionProgramAssociationExtension(bTestedProficient, null);
                        // The screener flag is copied into the extension only from 2026, matching
                        // the extra selection criterion above.
                        if (iSchoolYear_CCYY >= 2026)
                        {
                            neExtensions.TestedProficientOnScreener = brTestedProficientOnScreener;
                        }
                        StudentLanguageInstructionProgramAssociationExtensions extensions = new StudentLanguageInstructionProgramAssociationExtensions(null);
                        extensions.Ne = neExtensions;
                        la.Ext = extensions;
                    }
                    //*******************************************
                    int responseStatusCode = 0;
                    string responseStatusString = "";

                    // Per-row values are reset so that a failed post, which never reads headers,
                    // cannot report the previous student's timing, retry or status values.
                    headers.Clear();
                    rmsgElapsedMSec = "";
                    rmsgRetriesInvoked = "";
                    rmsgHttpStatusCodes = "";
                    try
                    {
                        // The WithHttpInfo call returns the status code and response headers along
                        // with the result, which the report row needs.
                        var responseObj = client.PostStudentLanguageInstructionProgramAssociationWithHttpInfo(la);
                        responseStatusCode = responseObj.StatusCode;
                        headers = (Dictionary<string, string>)responseObj.Headers;

                        // A missing header makes TryGetValue set its out value to null. If headers
                        // is null, the existing values are left as they are.
                        headers?.TryGetValue("ElapsedMilliseconds", out rmsgElapsedMSec);
                        headers?.TryGetValue("RetriesInvoked", out rmsgRetriesInvoked);
                        headers?.TryGetValue("HttpStatusCodes", out rmsgHttpStatusCodes);
                    }
                    catch (MelbeLix.Sdk.Client.ApiException ex)
                    {
                        responseStatusCode = ex.ErrorCode;
                        responseStatusString = ex.Message;
                    }
                    
                    
                    // One report row is written per post attempt, whether it succeeded or failed,
                    // and it includes the JSON that was sent.
                    DataRow dr_detail = dt_detail.NewRow();
                    dr_detail["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                    // The status code leads the text. For example, a 201 response with no
                    // exception gives "201 SendOneStuLanguageInstructionProgAssoc " followed by an
                    // empty message.
                    dr_detail["ERROR"] = responseStatusCode.ToString() + " SendOneStuLanguageInstructionProgAssoc " + responseStatusString;
                    dr_detail["ERROR_CODE"] = responseStatusCode.ToString();
                    dr_detail["JSON_SENT"] = la.ToJson();
                    dr_detail["API_RunDuration"] = rmsgElapsedMSec;
                    dr_detail["RetriesInvoked"] = rmsgRetriesInvoked;
                    dr_detail["HttpStatusCodes"] = rmsgHttpStatusCodes;
                    // The value is the time since the previous report row or since the method
                    // started. Restarting the stopwatch keeps each row's duration limited to its
                    // own work.
                    dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                    stopWatch.Restart();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations, "Post", ref dt_detail);

                }
                else
                {
                    // An end date that fails the check produces a rejection row with code "000",
                    // and the row is not posted.
                    DataRow dr_detail = dt_detail.NewRow();
                    dr_detail["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  End Date: " + endDate;
                    dr_detail["ERROR"] = "Not a valid end date for this program. Must be blank or have a valid date on or between the First Day of School and the Last Day of School. ";
                    dr_detail["ERROR_CODE"] = "000";
                    dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                    stopWatch.Restart();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations, "Post", ref dt_detail);
                }
            }
            else
            {
                // A begin date that fails the check produces a rejection row with code "000", no
                // post is made, and no end-date check is run.
                DataRow dr_detail = dt_detail.NewRow();
                dr_detail["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  Begin Date: " + beginDate;
                dr_detail["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                dr_detail["ERROR_CODE"] = "000";
                dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                stopWatch.Restart();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations, "post", ref dt_detail);
            }
        }

    }


    /// <summary>
    /// Same flow as the method above, but it uses the v7 client and models. The query does not
    /// select the screener flag, and every selected row must have a non-blank service. Rows with
    /// status "14" are skipped, and the extension is attached only for 2024 and 2025.
    /// </summary>
    public static void SendOneStudentLanguageInstructionProgramAssociations_v7(MySql.Data.MySqlClient.MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();

        string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // The starting year of yearXXYY, for example 2024 from "2425"; it decides which begin-date
        // column is used.
        short iSchoolYear_CCYY_10 = Convert.ToInt16("20" + yearXXYY.Substring((0), 2));

        string stateIdColumn = string.Empty;
        string sql_stateIdentifier = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref stateIdColumn);

        DataTable dt_schoolDays = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

        // Unlike the first method, this query always filters out blank or NULL services and does
        // not read IsLepTestedProficientOnScreener. The escaping and date formats are the same.
        DataTable dt1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "Select s.StuRefNum " +
              ", s.IsMember " +
              ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
              ", s.BuildingNumber " +
              ", s.DbBuildingNumber " +
              ", s.Grade " +
              ", s.LastName " +
              ", s.FirstName " +
              ", IFNULL(s.MiddleName, '') AS MiddleName " +
              ", IFNULL(s.SuffixName, '') AS SuffixName " +
              ", s.StudentID AS LocalId " +
              ", " + sql_stateIdentifier + " AS StateId " +
              ", Date_Format(s.EllPlacementDate, '%c/%e/%Y') AS BeginDate " +     // EllPlacementDate is what we use on the Program History page to denote the Program Beginning Date
              ", Date_Format(s.EllBeginDate, '%c/%e/%Y') AS BeginDate_new " +     // EllBeginDate is what we use on the EL tab to denote the Program Beginning Date
              ", Date_Format(s.EllExitDate, '%c/%e/%Y') AS EndDate " +
              ", s.LepPart AS Proficiency" +
              ", s.EnglishLearnerStatus " +
              ", s.LanguageInstructionProgramService " +
            " FROM " + studentsTablename + " s " +
            " WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
            " AND s.Grade!=98 " +
            " AND s.LanguageInstructionProgramService != '' " +
            " AND s.LanguageInstructionProgramService IS NOT NULL" +
            ";"
            , myConnection);

        short iSchoolYear_YY = Convert.ToInt16("20" + yearXXYY.Substring((2), 2));
        // The same starting-year value as iSchoolYear_CCYY_10; it selects the year range in which
        // the extension is attached.
        short iSchoolYear_CCYY = Convert.ToInt16("20" + yearXXYY.Substring((0), 2));

        // The client and model types in this method come from the v7 namespace, while the
        // Configuration and ApiException types are shared with the first method.
        MelbeLix.Sdk.v7.Api.Resources.StudentLanguageInstructionProgramAssociationsApi client = new MelbeLix.Sdk.v7.Api.Resources.StudentLanguageInstructionProgramAssociationsApi(clientConfigV7);
        Dictionary<string, string> headers = new Dictionary<string, string>();
        var rmsgElapsedMSec = "";
        var rmsgRetriesInvoked = "";
        var rmsgHttpStatusCodes = "";

        // The LEA id is used for both the education organization reference and the program
        // reference.
        int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        for (int row = 0; row < dt1.Rows.Count; row++)
        {
            string lastName = dt1.Rows[row]["LastName"].ToString();
            string firstName = dt1.Rows[row]["FirstName"].ToString();
            int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(dt1.Rows[row]["BuildingNumber"].ToString(), myConnection, yearXXYY);

            MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = new MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference((long)leaId, null);
            MelbeLix.Sdk.Models.Resources.RalvoBexStudentReference ralvoBexStudentReference = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentReference(stateId, null);
            RalvoBexProgramReference programReference = new RalvoBexProgramReference((long)leaId, "English Learners", GetDescriptorURLandValue("ProgramTypeDescriptor", "English as a Second Language (ESL)", DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null);

            string beginDate = dt1.Rows[row]["BeginDate"].ToString();   //EllPlacementDate - Program History page 
            if (iSchoolYear_CCYY_10 >= 2020)
            {
                beginDate = dt1.Rows[row]["BeginDate_new"].ToString();  //EllBeginDate - EL tab
            }

            string elStatus = dt1.Rows[row]["EnglishLearnerStatus"].ToString();
            string liprogram = dt1.Rows[row]["LanguageInstructionProgramService"].ToString();


            // Unlike the first method, a blank service here means no post. The else branch catches
            // a service value that passes the query filter but is blank after trimming.
            if (liprogram.Trim() != "")
            {
                List<RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService> lipservice_list = new List<RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService>();
                var lipserv_desc = GetDescriptorURLandValue("LanguageInstructionProgramServiceDescriptor", liprogram, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "Check that Student Data -> EL (tab) -> Language Instruction Program Service is set to a vailid value for the current year for student:" + stateId + ".");

                RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService lipservice = new RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService(lipserv_desc, true);
                lipservice_list.Add(lipservice);

                bool isExited = (elStatus == "11");
                // A status "14" row is skipped entirely, with no post and no report row, so that
                // student gets no entry in dt_detail.
                if (elStatus != "14")
                {
                    // 14 is a NO EL record, so we don't want to send that.

                    bool bValidPlacementBeginDateForCurrentYear = PelvoDex.ProgramHistory.IsValidProgramAssociationBeginDate(beginDate, dt_schoolDays, yearXXYY, myConnection);
                    if (bValidPlacementBeginDateForCurrentYear)
                    {
                        string endDate = dt1.Rows[row]["EndDate"].ToString().Trim();   // LEP_Exit
                        bool bValidPlacementEndDateForCurrentYear = PelvoDex.ProgramHistory.IsValidProgramAssociationEndDate(endDate, dt_schoolDays, yearXXYY, myConnection);
                        if (bValidPlacementEndDateForCurrentYear)
                        {
                            // Status "13" feeds the second argument of the v7 extension
                            // constructor.
                            bool bTestedProficient = elStatus == "13";   //  2023-2024 +   
                            MelbeLix.Sdk.v7.Models.Resources.RalvoBexStudentLanguageInstructionProgramAssociation la = new MelbeLix.Sdk.v7.Models.Resources.RalvoBexStudentLanguageInstructionProgramAssociation(System.Guid.Empty.ToString()
                                , DateTime.Parse(beginDate)
                                , ralvoBexEducationOrganizationReference
                                , programReference
                                , ralvoBexStudentReference
                                , null
                                , null
                                , null
                                , isExited
                                , lipservice_list
                                );

                            // A blank end date leaves EndDate unset, so the association stays
                            // open.
                            if (endDate != "")
                            {
                                la.EndDate = DateTime.Parse(endDate);
                            }

                            //*******************************************
                            if (iSchoolYear_CCYY >= 2024 && iSchoolYear_CCYY < 2026)
                            {
                                MelbeLix.Sdk.v7.Models.Resources.NeStudentLanguageInstructionProgramAssociationExtension neExtensions = new MelbeLix.Sdk.v7.Models.Resources.NeStudentLanguageInstructionProgramAssociationExtension(elStatus == "15", bTestedProficient);
                                MelbeLix.Sdk.v7.Models.Resources.StudentLanguageInstructionProgramAssociationExtensions extensions = new MelbeLix.Sdk.v7.Models.Resources.StudentLanguageInstructionProgramAssociationExtensions(null);
                                extensions.Ne = neExtensions;
                                la.Ext = extensions;
                            }
                            //*******************************************
                            int responseStatusCode = 0;
                            string responseStatusString = "";

                            // Per-row values are reset so that a failed post cannot carry over the
                            // previous student's header values.
                            headers.Clear();
                            rmsgElapsedMSec = "";
                            rmsgRetriesInvoked = "";
                            rmsgHttpStatusCodes = "";
                            try
                            {
                                // The returned status code and headers fill the report row. An
                                // ApiException instead supplies the error code and message.
                                var responseObj = client.PostStudentLanguageInstructionProgramAssociationWithHttpInfo(la);
                                responseStatusCode = responseObj.StatusCode;
                                headers = (Dictionary<string, string>)responseObj.Headers;

                                headers?.TryGetValue("ElapsedMilliseconds", out rmsgElapsedMSec);
                                headers?.TryGetValue("RetriesInvoked", out rmsgRetriesInvoked);
                                headers?.TryGetValue("HttpStatusCodes", out rmsgHttpStatusCodes);
                            }
                            catch (MelbeLix.Sdk.Client.ApiException ex)
                            {
                                responseStatusCode = ex.ErrorCode;
                                responseStatusString = ex.Message;
                            }
                            
                            
                            // One report row is written per post attempt, with the status code
                            // leading the ERROR text and the sent JSON stored alongside it.
                            DataRow dr_detail = dt_detail.NewRow();
                            dr_detail["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                            dr_detail["ERROR"] = responseStatusCode.ToString() + " SendOneStuLanguageInstructionProgAssoc " + responseStatusString;
                            dr_detail["ERROR_CODE"] = responseStatusCode.ToString();
                            dr_detail["JSON_SENT"] = la.ToJson();
                            dr_detail["API_RunDuration"] = rmsgElapsedMSec;
                            dr_detail["RetriesInvoked"] = rmsgRetriesInvoked;
                            dr_detail["HttpStatusCodes"] = rmsgHttpStatusCodes;
                            // Restarting the stopwatch after reading it means each report row's
                            // duration covers only the work since the previous row.
                            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                            stopWatch.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations, "Post", ref dt_detail);

                        }
                        else
                        {
                            // A failed end-date check produces a rejection row with code "000",
                            // and the row is not posted.
                            DataRow dr_detail = dt_detail.NewRow();
                            dr_detail["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  End Date: " + endDate;
                            dr_detail["ERROR"] = "Not a valid end date for this program. Must be blank or have a valid date on or between the First Day of School and the Last Day of School. ";
                            dr_detail["ERROR_CODE"] = "000";
                            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                            stopWatch.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations, "Post", ref dt_detail);
                        }
                    }
                    else
                    {
                        // A failed begin-date check produces a rejection row with code "000", and
                        // the end date is not checked.
                        DataRow dr_detail = dt_detail.NewRow();
                        dr_detail["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  Begin Date: " + beginDate;
                        dr_detail["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                        dr_detail["ERROR_CODE"] = "000";
                        dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                        stopWatch.Restart();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations, "post", ref dt_detail);
                    }
                }
            }
            else
            {
                // A service that is blank after trimming produces a rejection row with code "000".
                // It is reported alongside the begin date even though no date check ran.
                DataRow dr_detail = dt_detail.NewRow();
                dr_detail["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  Begin Date: " + beginDate;
                dr_detail["ERROR"] = "SLIPA record must have a Language Instruction Program Service specified. ";
                dr_detail["ERROR_CODE"] = "000";
                dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                stopWatch.Restart();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations, "post", ref dt_detail);
            }
        }

    }
}
