/*
 * Reads and writes school records through a DormeRel SDK client built from a Configuration, and
 * logs each step as a row in a caller-supplied DataTable of report details. QueryStaff pages
 * through the staff resource until its counters show every record has been read. RequestNewStateId
 * posts one identity-creation request and returns whatever identifier the service sends back.
 * UpdateStudentMigrantEducationProgramAssociations pulls migrant education program associations
 * and writes the ones that match a local student into the MySQL ProgramHistory table. Each method
 * builds its detail rows with dt_detail.NewRow and hands them to
 * Reporting.AddCountableRowToRalvoBexReportWithDefaults, so one table collects a trail of
 * requests, matches and failures across calls; page size and whether a total count is requested
 * come from apiLimit and requestTotalCount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Diagnostics;
using HtmlAgilityPack;

using System.Net.Http;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography;

using MySql.Data.MySqlClient;

using PrireTia = GalmeNia.Common_thread_safe;
using TalkingArrowsAPI = TalkingArrowsAPI_thread_safe.PhonerAPI_thread_safe;
using PhonerAPI = TalkingArrowsAPI_thread_safe.PhonerAPI_thread_safe;
using PollTaAPI = ZENRETIX.ReportingDataCombiner.PollTalkingArrows;
using TelmeLio = SolviVex.DataAccess_thread_safe;
using Email = ZENRETIXEmail_thread_safe.Email_thread_safe;
using RalvoBexWebService = IxteZa.RalvoBex;
using Reporting = IxteZa.Reporting;
using XportApplicantInfo = BririVio.DataSets.XportApplicantInfo;
using AccessApplicantHelper = BririVio.WebServices.AccessApplicantHelper;
using CurrentAcademicYear = BririVio.DataSets.CurrentAcademicYear;

using RalvoBexApiHelper = BririVio.WebServices.RalvoBexApiHelper;
using RalvoBexApiClient = ZENRETIX.ReportingDataCombiner.PostToRalvoBexApi;
using SqlTableDefinitions = SolviVex.SqlTableDefinitions_Thread_Safe;
using QueryPsychologists = ZENRETIX.ReportingDataCombiner.Query_Psychologists;
using QueryStudents = ZENRETIX.ReportingDataCombiner.Query_Students; 
using QueryStudentTAEs = ZENRETIX.ReportingDataCombiner.Query_StudentTAEs;
using QueryStudentMAEs = ZENRETIX.ReportingDataCombiner.Query_StudentMAEs;
using QueryTeachers = ZENRETIX.ReportingDataCombiner.Query_Teachers;
using ZENRETIX.ReportingDataCombiner;
using WestEdMigrantRatingForImport = MigrantEducationRatingForImport.WestEd.WestEdMigrantRatingForImport;
using System.Configuration;
using System.Data.SqlClient;
using System.Xml.Linq;
using System.ServiceModel.Security;
using System.Diagnostics.PerformanceData;
using System.Web.WebPages;

using HTML2PDF;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Api.Descriptors;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Models.Descriptors;
using DormeRel.Sdk.Models.Identities;
using DormeRel.Sdk.Api.Identities;
using DormeRel.Sdk.Models.Association;
using System.Threading.Tasks.Sources;
using ServiceStack;
using HttpMethod = System.Net.Http.HttpMethod;
using System.Web.UI.WebControls;
using MigrantEducationRatingForImport.WestEd;
using ServiceStack.Host;
using Owin;
using System.Web.UI;
using Ical.Net.Serialization;
using System.Text.Json.Nodes;
using ClosedXML;
using Ical.Net.CalendarComponents;
using PushSharp.Apple;
using DormeRel.Sdk.Restsharp;
using System.Web;
using System.Net.Http.Headers;
using System.Web.Http.SelfHost;
using System.Net.Cache;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Returns every staff record matching the optional filters, reading them page by page. Each
    /// argument is passed straight through to GetStaffsWithHttpInfo. One report row is added to
    /// dt_detail per page, plus a summary row at the end. A request that throws stops the paging,
    /// so the list may hold only the pages read before the failure.
    /// </summary>
    public static List<RalvoBexStaff> QueryStaff(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
        string staffUniqueId = null
        , string personId = null
        , string sourceSystemDescriptor = null
        , string citizenshipStatusDescriptor = null
        , string highestCompletedLevelOfEducationDescriptor = null
        , string sexDescriptor = null
        , DateTime? birthDate = null
        , string firstName = null
        , string generationCodeSuffix = null
        , bool? highlyQualifiedTeacher = null
        , bool? hispanicLatinoEthnicity = null
        , string id = null
        , string lastSurname = null
        , string loginId = null
        , string maidenName = null
        , string middleName = null
        , string personalTitlePrefix = null
        , int? yearsOfPriorProfessionalExperience = null
        , int? yearsOfPriorTeachingExperience = null
        )
    {
        // Times each page: it is read into ZENRETIX_RunDuration and restarted after every page, so
        // each row shows only its own page.
        Stopwatch ywTimerQuery = Stopwatch.StartNew();

        StaffsApi apiQuery = new StaffsApi(clientConfigV7);

        // pageResultCount keeps the last HTTP status code and starts at -1, so a first call that
        // throws reports -1 as ERROR_CODE. recordResultCount is both the next page's offset and
        // the number read so far, and totalResultCount is the target the loop runs toward.
        int pageResultCount = -1, recordResultCount = 0, totalResultCount = 0;
        string strHeaderValue = "", strElapsedMilliseconds="", strRetriesInvoked="", strHttpStatusCode="";
        var dict = new Dictionary<string, string>();
        List<RalvoBexStaff> resourceItems = new List<RalvoBexStaff>();

        // Running sums of the per-page timing and retry header values, reported only in the
        // summary line after the loop.
        int ElapsedMillisecondsAPI = 0;
        int ElapsedMilliseconds_retriesAPI = 0;

        // Runs at least once. Each pass reads one page at offset recordResultCount, and the loop
        // ends once recordResultCount reaches totalResultCount.
        do
        {
            DataRow dr_detail = dt_detail.NewRow();
            int pageCount = 0;

            try
            {
                var apiResponse = apiQuery.GetStaffsWithHttpInfo(
                    offset: recordResultCount, limit: apiLimit, orderBy: null, totalCount: requestTotalCount
                   , staffUniqueId: staffUniqueId, personId: personId, sourceSystemDescriptor: sourceSystemDescriptor, citizenshipStatusDescriptor: citizenshipStatusDescriptor, highestCompletedLevelOfEducationDescriptor: highestCompletedLevelOfEducationDescriptor, sexDescriptor: sexDescriptor, birthDate: birthDate, firstName: firstName, generationCodeSuffix: generationCodeSuffix, highlyQualifiedTeacher: highlyQualifiedTeacher, hispanicLatinoEthnicity: hispanicLatinoEthnicity, id: id, lastSurname: lastSurname, loginId: loginId, maidenName: maidenName, middleName: middleName, personalTitlePrefix: personalTitlePrefix, yearsOfPriorProfessionalExperience: yearsOfPriorProfessionalExperience, yearsOfPriorTeachingExperience: yearsOfPriorTeachingExperience
                   );

                pageResultCount = apiResponse.StatusCode;
                // The response headers are read as a dictionary so Total-Count and the timing and
                // retry headers can be picked out below.
                dict = (Dictionary<string, string>)apiResponse.Headers;
                pageCount = (int)apiResponse.Data.Count;

                // With a Total-Count header, the service's total drives the loop. Without it, the
                // total is set to what has been read including this page, and the branches below
                // decide whether another page is needed.
                if (dict.TryGetValue("Total-Count", out strHeaderValue))
                    totalResultCount = int.Parse(strHeaderValue);
                else
                    totalResultCount = resourceItems.Count + pageCount;


                // TryGetValue leaves the out string null when a header is absent; the strings kept
                // here also fill the per-page row after the try block.
                dict?.TryGetValue("ElapsedMilliseconds", out strElapsedMilliseconds);
                dict?.TryGetValue("RetriesInvoked", out strRetriesInvoked);
                dict?.TryGetValue("HttpStatusCodes", out strHttpStatusCode);
                ElapsedMillisecondsAPI += Int32.Parse(strElapsedMilliseconds);
                ElapsedMilliseconds_retriesAPI += Int32.Parse(strRetriesInvoked);

                resourceItems.AddRange(apiResponse.Data);

                // The next offset is the number of records collected so far, e.g. 100 after a
                // first full page of 100.
                recordResultCount = resourceItems.Count;

                // A page shorter than apiLimit is the last one, and setting both counters to the
                // collected count ends the loop. Example with apiLimit 100 and 250 records: pages
                // of 100, 100 and 50, and the 50 ends it at 250.
                if ((pageCount > 0) && (pageCount < apiLimit))
                {
                    recordResultCount = totalResultCount = resourceItems.Count;
                }
                else if ((requestTotalCount == false) && (pageCount > 0) && (pageCount == apiLimit))
                {
                    totalResultCount = recordResultCount + 1;
                }
                else if (pageCount == 0)
                {
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    recordResultCount = totalResultCount = resourceItems.Count;
                }


            }
            catch (Exception ex)
            {
                // Records already added from earlier pages stay in resourceItems and are still
                // returned.
                dr_detail["ERROR"] = ex.Message;// this is the description
                // Making the counters equal is what stops the do-while after a failure; without it
                // the same offset would be requested again.
                recordResultCount = totalResultCount; // must kick out of the loop.

            }
            finally
            {
                // Set in finally so every page row gets a code, whether the call succeeded or
                // threw.
                dr_detail["ERROR_CODE"] = pageResultCount.ToString();// this is the code

                // ------------------------------------------------------------------------
                // generic portion of record update for all instances of Respective ApiController

            }

            // -------------------------------------------------------------------------------
            // this portion of the record is for display purposes 
            dr_detail["ERROR_STU"] = "QueryStaff:" +
                 (string.IsNullOrEmpty(staffUniqueId) ? "" : " for staffUniqueId: " + staffUniqueId) +
                 (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                 (string.IsNullOrEmpty(personId) ? "" : " for personId: " + personId) +
                 (string.IsNullOrEmpty(sourceSystemDescriptor) ? "" : " for sourceSystemDescriptor: " + sourceSystemDescriptor) +
                 (string.IsNullOrEmpty(citizenshipStatusDescriptor) ? "" : " for citizenshipStatusDescriptor: " + citizenshipStatusDescriptor) +
                 (string.IsNullOrEmpty(highestCompletedLevelOfEducationDescriptor) ? "" : " for highestCompletedLevelOfEducationDescriptor: " + highestCompletedLevelOfEducationDescriptor) +
                 (string.IsNullOrEmpty(sexDescriptor) ? "" : " for sexDescriptor: " + sexDescriptor) +
                 (birthDate == null ? "" : " for birthDate: " + birthDate) +
                 (string.IsNullOrEmpty(firstName) ? "" : " for firstName: " + firstName) +
                 (string.IsNullOrEmpty(generationCodeSuffix) ? "" : " for generationCodeSuffix: " + generationCodeSuffix) +
                 (highlyQualifiedTeacher == null ? "" : " for highlyQualifiedTeacher: " + highlyQualifiedTeacher) +
                 (hispanicLatinoEthnicity == null ? "" : " for hispanicLatinoEthnicity: " + hispanicLatinoEthnicity) +
                 (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                 (string.IsNullOrEmpty(lastSurname) ? "" : " for lastSurname: " + lastSurname) +
                 (string.IsNullOrEmpty(loginId) ? "" : " for loginId: " + loginId) +
                 (string.IsNullOrEmpty(maidenName) ? "" : " for maidenName: " + maidenName) +
                 (string.IsNullOrEmpty(middleName) ? "" : " for middleName: " + middleName) +
                 (string.IsNullOrEmpty(personalTitlePrefix) ? "" : " for personalTitlePrefix: " + personalTitlePrefix) +
                 (yearsOfPriorProfessionalExperience == null ? "" : " for yearsOfPriorProfessionalExperience: " + yearsOfPriorProfessionalExperience) +
                 (yearsOfPriorTeachingExperience == null ? "" : " for yearsOfPriorTeachingExperience: " + yearsOfPriorTeachingExperience);

            // These hold the header strings from this page, or from the last page that set them if
            // this call threw first.
            dr_detail["API_RunDuration"] = strElapsedMilliseconds;
            dr_detail["RetriesInvoked"] = strRetriesInvoked;
            dr_detail["HttpStatusCodes"] = strHttpStatusCode;

            // this is the Response from the ZENRETIX Web Service 
            dr_detail["ZENRETIX_RunDuration"] = ywTimerQuery.ElapsedMilliseconds.ToString();
            // Restarting here means the next page's ZENRETIX_RunDuration, and the summary's final
            // duration, count only time after this point.
            ywTimerQuery.Restart();


            // Adds this page's row to dt_detail with record_count set to the number of records on
            // the page, 0 when the call failed before Data was read.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.data, Reporting.RalvoBexActionTypes.Get.ToString(), ref dt_detail, strLocationDescription: "QueryStaff", strLocationFile: @"C:\Users\Administrator\Documents\Visual Studio 2022\Projects\Release\ZENRETIX\ZENRETIX\ralvobex_wi.cs", intLocationLine: 14697, record_count: pageCount);
        } while (recordResultCount < totalResultCount);

        // Summary row with result code "004": total records returned, API elapsed milliseconds and
        // retries summed across pages, and the stopwatch time since the last page row.
        Reporting.addSummaryLineToDetail("Query of Staff results count:" + resourceItems.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.data, "004", true, ElapsedMillisecondsAPI.ToString(), ElapsedMilliseconds_retriesAPI.ToString(), "", ywTimerQuery.ElapsedMilliseconds.ToString());

        return resourceItems;
    }
    /// <summary>
    /// Asks the identities service to create an identity for one person and returns the identifier
    /// it sends back, or null. Null comes back in two cases. If birthdate, firstname, lastname or
    /// gender is blank, no request is made and no report row is added. If the service throws an
    /// ApiException, a row with the error code and message is still added to dt_detail.
    /// </summary>
    public static string RequestNewStateId(DormeRel.Sdk.Client.Configuration clientConfigV7, DataTable dt_detail, Guid? searchKey, string LocalPersonId, string lastname, string firstname, string gender, string birthdate,
                                            bool raceA, bool raceB, bool raceI, bool raceP, bool raceW, bool isHispanic,
                                            int leaId, List<ParentGuardianName> ParentGuardianNames,
                                            string suffix = null, string middlename = null, string birthCity = null, string birthCountry = null, string birthState = null, string birthCounty = null, string emailAddress = null, bool multipleBirth = false,
                                            Local.TypeDescriptionEnum TypeDescription = Local.TypeDescriptionEnum.Student)
    {
        // Each of the four required values is trimmed first, so whitespace-only input counts as
        // missing.
        if (birthdate.Trim().Length == 0 || firstname.Trim().Length == 0 || lastname.Trim().Length == 0 || gender.Trim().Length == 0)
        {
            // missing data needed to register student with state. No call to the state API will be made.
            return null;
        }
        else
        {
            bool flag_suffix_in_enum = false;
            // TryParse ignores case, so differently cased spellings of a member name parse alike.
            // A null or unknown suffix leaves the flag false, and no suffix is sent.
            if (Enum.TryParse(suffix, true, out IdentityCreateRequest.GenerationCodeSuffixEnum parsedSuffix))
            {
                // TryParse also accepts numeric strings such as "42", which give a value with no
                // named member; IsDefined rejects those so only real enum members are sent.
                if (Enum.IsDefined(typeof(IdentityCreateRequest.GenerationCodeSuffixEnum), parsedSuffix))
                {
                    flag_suffix_in_enum = true;
                }
            }

            var identitiesApi = new IdentitiesApi(clientConfigV7);

            List<Local> localIds = new List<Local>();
            // Exactly one local id is sent, tying the new identity to LocalPersonId within
            // organization leaId. The role text is "Teacher" when TypeDescription is Staff and
            // "Student" for every other value.
            localIds.Add(new Local()
            {
                LocalPersonId = LocalPersonId,
                Email = emailAddress,
                WiseSecureRoleDescription = (Enum.GetName(typeof(Local.TypeDescriptionEnum), TypeDescription) == "Staff" ? "Teacher" : "Student"),
                TypeDescription = TypeDescription,
                EducationOrganizationId = leaId
            }); // this creates local student id

            List<IdentityCreateRequest.RaceCodesEnum> raceCodes = new List<IdentityCreateRequest.RaceCodesEnum>();
            if (raceI)
                raceCodes.Add(IdentityCreateRequest.RaceCodesEnum.AmericanIndian);
            if (raceA)
                raceCodes.Add(IdentityCreateRequest.RaceCodesEnum.Asian);
            if (raceB)
                raceCodes.Add(IdentityCreateRequest.RaceCodesEnum.Black);
            if (raceP)
                raceCodes.Add(IdentityCreateRequest.RaceCodesEnum.PacificIslander);
            if (raceW)
                raceCodes.Add(IdentityCreateRequest.RaceCodesEnum.White);

            // names holds a single entry with every field empty; the person's actual name travels
            // in firstName, lastSurname and middleName.
            List<Name> listOfNames = new List<Name>();
            listOfNames.Add(new Name { FirstName = "", LastSurname = "", MiddleName = "" });
            // Gender is matched after trimming and is case-sensitive: "M", "F" and "X" map to
            // Male, Female and NotSelected, and any other text, lowercase letters included, leaves
            // the value at 0.
            IdentityCreateRequest.SexTypeEnum gendercode = 0; //unknown
            switch (gender.Trim())
            {
                case "M":
                    gendercode = IdentityCreateRequest.SexTypeEnum.Male;
                    break;
                case "F":
                    gendercode = IdentityCreateRequest.SexTypeEnum.Female;
                    break;
                case "X":
                    gendercode = IdentityCreateRequest.SexTypeEnum.NotSelected;
                    break;
            }

            // Convert.ToDateTime parses birthdate with the current culture. It runs outside the
            // try below, so a date it cannot parse throws to the caller instead of being logged.
            IdentityCreateRequest request = new IdentityCreateRequest(
                birthDate: Convert.ToDateTime(birthdate),
                birthLocation: new Location
                {
                    City = birthCity,
                    CountryDescriptor = birthCountry,
                    StateAbbreviationDescriptor = birthState,
                    CountyFIPSCode = birthCounty
                },
                firstName: firstname, generationCodeSuffix: (flag_suffix_in_enum == true ? (IdentityCreateRequest.GenerationCodeSuffixEnum?)parsedSuffix : null), lastSurname: lastname, middleName: middlename, names: listOfNames, searchKey: searchKey, raceCodes: raceCodes, multipleBirthStatus: multipleBirth,
                hispanicLatinoEthnicity: isHispanic, localIds: localIds, selfDescribedSexType: gendercode,
                parentGuardianNames: ParentGuardianNames

            );
            string strEH3ErrorCode = "";
            string strEH3ErrorMessage = "";
            string stateStudentId=null;
            // Only ApiException is caught. On success the status code and returned identifier are
            // kept; on failure stateStudentId stays null and the error code and message are
            // recorded.
            try
            {
                var apiResponse = identitiesApi.IdentitiesCreateWithHttpInfo(request);
                strEH3ErrorCode = apiResponse.StatusCode.ToString();

                stateStudentId = apiResponse.Data;
            }
            catch (ApiException e)
            {
                strEH3ErrorCode = e.ErrorCode.ToString();
                strEH3ErrorMessage = e.Message;
            }
            // there no error trapping happening since there's no system behind the caller of this block to handle it
            // the state wants the data in the file, when possible, but garbage data will sometimes will get through from the downstream system
            //  so a response of 0 here is not uncommon

            DataRow dr_detail = dt_detail.NewRow();
            // The report row is written for both outcomes; ERROR joins the code and the message,
            // and on success the message part is empty.
            dr_detail["ERROR_STU"] = "Student: " + lastname + ", " + firstname;
            dr_detail["ERROR"] = strEH3ErrorCode.ToString() + " " + strEH3ErrorMessage;
            dr_detail["ERROR_CODE"] = strEH3ErrorCode.ToString();

            // JSON_SENT carries the returned identifier only when one came back.
            if (stateStudentId !=null)
                dr_detail["JSON_SENT"] = stateStudentId.ToString();

            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.studentidentificationcode, "POST", ref dt_detail, strLocationDescription: "RequestNewStateId", strLocationFile: @"C:\Users\Administrator\Documents\Visual Studio 2022\Projects\Release\ZENRETIX\ZENRETIX\ralvobex_wi.cs", intLocationLine: 14864, record_count: 0);

            return stateStudentId;
        }
    }
    /// <summary>
    /// Imports migrant education program associations from the API into ProgramHistory for school
    /// year yearXXYY, one row per association whose StudentUniqueId matches exactly one local
    /// student. With DoDeletes, existing ProgramHistory rows for that year and for the first
    /// imported association's program are deleted before the first insert. Each import, each
    /// duplicate state id and the final count are recorded in dt_detail.
    /// </summary>
    public static void UpdateStudentMigrantEducationProgramAssociations(
     MySqlConnection myConnection
   , string yearXXYY
   , DormeRel.Sdk.Client.Configuration clientConfigV7
   , bool DoDeletes
   , ref DataTable dt_detail
   )
    {

        // The students table name depends on the year, while the contact and history tables are
        // shared across years.
        string sqlTableName_Students_Accessor = SqlTableDefinitions.GetAYearTablename("Students", yearXXYY);
        string sqlTableName_StuContactRefOther = "StuContactRefOther";
        string sqlTableNametAccessor = "ProgramHistory";
        // The fall year is the first two characters prefixed with "20": yearXXYY "2324" gives
        // 2023, which is stored in YearAsOfFall.
        short intYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // Loads only students flagged for state reporting that have a non-empty StateId.
        // Associations for anyone else find no match and are skipped without a report row.
        DataTable dtEC = TelmeLio.RunSqlQuerywithDataTable("SELECT s.StuRefNum" +
            ", s.IsMember" +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
            ", s.DbBuildingNumber" +
            ", s.BuildingNumber" +
            ", s.LastName" +
            ", s.FirstName" +
            ", s.Grade" +
            ", scro.StateId FROM " + sqlTableName_Students_Accessor + " s " +
            " JOIN " + sqlTableName_StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum " +
            " WHERE IsIncludeInStateReporting = 1 " + // SHOW only students that should be seen in state reporting data
            " AND scro.StateId <> '' " +
            " ORDER BY s.LastName, S.FirstName;",
            myConnection);

        int imported = 0;
        // With no local students, nothing is fetched from the API and nothing is deleted or
        // inserted.
        if (dtEC.Rows.Count > 0)
        {
            var apiResourcesStudentMigrantEducationProgramAssociations = new StudentMigrantEducationProgramAssociationsApi(clientConfigV7);

            DormeRel.Sdk.Client.Configuration apiConfigV7 = clientConfigV7;
            // All associations are read in one unfiltered call and matched locally against dtEC by
            // state id.
            List<RalvoBexStudentMigrantEducationProgramAssociation> apiResult = QueryStudentMigrantEducationProgramAssociations(apiConfigV7, ref dt_detail);

            foreach (var apiStudentMigrantEducationProgramAssociation in apiResult)
            {
                string _StateId = apiStudentMigrantEducationProgramAssociation.StudentReference.StudentUniqueId;

                // DataTable.Select takes an expression string, so single quotes in the id are
                // doubled to keep the literal intact. A null id becomes '', which matches no row
                // because empty StateIds were excluded.
                string filter = "StateId='" + (_StateId ?? "").Replace("'", "''") + "'";

                DataRow[] rows = dtEC.Select(filter);
                // Exactly one match imports the association; more than one is reported and
                // skipped; no match is skipped silently.
                if (rows.Length == 1)
                {
                    string _LastName = rows[0]["LastName"].ToString();
                    string _FirstName = rows[0]["FirstName"].ToString();
                    string _StuRefNum2 = rows[0]["StuRefNum"].ToString();

                    string _Id = apiStudentMigrantEducationProgramAssociation.Id;
                    // Convert.ToDateTime turns a null value into DateTime.MinValue, and the check
                    // below maps that text to SQL null; any other date is reformatted for MySQL
                    // and wrapped in quotes.
                    DateTime _BeginDateDT = Convert.ToDateTime(apiStudentMigrantEducationProgramAssociation.BeginDate);
                    string _BeginDate = _BeginDateDT.ToString();
                    if ((_BeginDate != "") && (_BeginDate != "1/1/0001 12:00:00 AM"))
                        _BeginDate = "'" + PrireTia.ReformatDateTimeForMySQL(_BeginDate) + "'";
                    else
                        _BeginDate = "null";

                    RalvoBexProgramReference program = apiStudentMigrantEducationProgramAssociation.ProgramReference;

                    string _ProgramDescriptor;
                    _ProgramDescriptor = program.ProgramTypeDescriptor;

                    string _ProgramName = program.ProgramName;

                    // The delete runs only while nothing has been imported, before the first
                    // insert. It therefore clears the year's rows for the first matched
                    // association's program name only, upper-cased the same way as on insert.
                    if (imported == 0 & DoDeletes)
                    {
                        TelmeLio.RunNonQueryTransaction(
                            " DELETE FROM " + sqlTableNametAccessor +
                            " WHERE YearAsOfFall=" + intYear.ToString() +
                            " AND ProgramCode = '" + MySqlHelper.EscapeString(_ProgramName.ToUpper()) + "';"
                            , myConnection);
                    }

                    // Stays empty unless the descriptor lookup below finds a matching code, and
                    // that empty string is what gets inserted.
                    string _ContinuationOfServicesReasonDescription_AfterExpansion = "";

                    //obtain description from the descriptor value. 

                    if (!string.IsNullOrEmpty(apiStudentMigrantEducationProgramAssociation.ContinuationOfServicesReasonDescriptor))
                    {
                        string _ContinuationOfServicesReasonDescriptor_AsProvided = "";

                        _ContinuationOfServicesReasonDescriptor_AsProvided = apiStudentMigrantEducationProgramAssociation.ContinuationOfServicesReasonDescriptor;

                        if (!string.IsNullOrEmpty(_ContinuationOfServicesReasonDescriptor_AsProvided.Trim()))
                        {
                            _ContinuationOfServicesReasonDescriptor_AsProvided = _ContinuationOfServicesReasonDescriptor_AsProvided.Substring(_ContinuationOfServicesReasonDescriptor_AsProvided.IndexOf("#") + 1);

                            // The full descriptor list is fetched again for every association that
                            // carries a descriptor.
                            var apiResourceContinuationOfServiceReasonDescriptors = new ContinuationOfServicesReasonDescriptorsApi(clientConfigV7);
                            List<RalvoBexContinuationOfServicesReasonDescriptor> apiResultContinuationOfServiceReasonDescriptors = new List<RalvoBexContinuationOfServicesReasonDescriptor>();
                            try
                            {
                                int offset_apiContinuationOfServiceReasonDescriptors = 0;

                                var apiResponseContinuationOfServiceReasonDescriptors = apiResourceContinuationOfServiceReasonDescriptors.GetContinuationOfServicesReasonDescriptorsWithHttpInfo(offset: offset_apiContinuationOfServiceReasonDescriptors, limit: 500, orderBy: null, totalCount: null, id: null, effectiveBeginDate: null, effectiveEndDate: null, codeValue: null, description: null, namespace_: null, shortDescription: null);

                                // Pages through descriptors until an empty page comes back,
                                // comparing codes without regard to case; if several match, the
                                // last one found wins.
                                do
                                {
                                    int pageResultCountV7_apiContinuationOfServiceReasonDescriptors = apiResponseContinuationOfServiceReasonDescriptors.StatusCode;

                                    foreach (var item2 in apiResponseContinuationOfServiceReasonDescriptors.Data)
                                    {
                                        if (item2.CodeValue.ToUpper() == _ContinuationOfServicesReasonDescriptor_AsProvided.ToUpper())
                                        {
                                            // Builds "(code) description", e.g. code "2" with
                                            // description "Moved" gives "(2) Moved", then passes
                                            // it through PrireTia.StringCleaner.
                                            _ContinuationOfServicesReasonDescription_AfterExpansion = PrireTia.StringCleaner("(" + _ContinuationOfServicesReasonDescriptor_AsProvided + ") " + item2.Description);
                                        }
                                    }

                                    offset_apiContinuationOfServiceReasonDescriptors = offset_apiContinuationOfServiceReasonDescriptors + 100;

                                    apiResponseContinuationOfServiceReasonDescriptors = apiResourceContinuationOfServiceReasonDescriptors.GetContinuationOfServicesReasonDescriptorsWithHttpInfo(offset: offset_apiContinuationOfServiceReasonDescriptors, limit: 500, orderBy: null, totalCount: null, id: null, effectiveBeginDate: null, effectiveEndDate: null, codeValue: null, description: null, namespace_: null, shortDescription: null);
                                } while (apiResponseContinuationOfServiceReasonDescriptors.Data.Count > 0);
                            }
                            catch (DormeRel.Sdk.Client.ApiException ex) // thrown when missing data from state
                            {
                                // An ApiException during the lookup is swallowed: the description
                                // keeps whatever was found so far, possibly empty, and the import
                                // continues.
                                string strError = ex.ErrorCode.ToString();
                                string strDescription = ex.Message;
                            }
                        }
                    }
                    // The same null-to-SQL-null conversion as the begin date, applied in turn to
                    // the expiration, end, last qualifying move and arrival dates.
                    var _EligibilityExpirationDateDT = Convert.ToDateTime(apiStudentMigrantEducationProgramAssociation.EligibilityExpirationDate);
                    string _EligibilityExpirationDate = _EligibilityExpirationDateDT.ToString();
                    if ((_EligibilityExpirationDate != "") && (_EligibilityExpirationDate != "1/1/0001 12:00:00 AM"))
                        _EligibilityExpirationDate = "'" + PrireTia.ReformatDateTimeForMySQL(_EligibilityExpirationDate) + "'";
                    else
                        _EligibilityExpirationDate = "null";
                    var _EndDateDT = Convert.ToDateTime(apiStudentMigrantEducationProgramAssociation.EndDate);
                    string _EndDate = _EndDateDT.ToString();
                    if ((_EndDate != "") && (_EndDate != "1/1/0001 12:00:00 AM"))
                        _EndDate = "'" + PrireTia.ReformatDateTimeForMySQL(_EndDate) + "'";
                    else
                        _EndDate = "null";
                    var _LastQualifyingMoveTT = Convert.ToDateTime(apiStudentMigrantEducationProgramAssociation.LastQualifyingMove);
                    string _LastQualifyingMove = _LastQualifyingMoveTT.ToString();
                    if ((_LastQualifyingMove != "") && (_LastQualifyingMove != "1/1/0001 12:00:00 AM"))
                        _LastQualifyingMove = "'" + PrireTia.ReformatDateTimeForMySQL(_LastQualifyingMove) + "'";
                    else
                        _LastQualifyingMove = "null";
                    // Convert.ToBoolean gives false for null. The bool is concatenated into the
                    // SQL as True or False, which MySQL reads as 1 or 0.
                    var _PriorityForServices = Convert.ToBoolean(apiStudentMigrantEducationProgramAssociation.PriorityForServices);

                    var _QualifyingArrivalDateAT = Convert.ToDateTime(apiStudentMigrantEducationProgramAssociation.QualifyingArrivalDate);
                    string _QualifyingArrivalDate = _QualifyingArrivalDateAT.ToString();
                    if ((_QualifyingArrivalDate != "") && (_QualifyingArrivalDate != "1/1/0001 12:00:00 AM"))
                        _QualifyingArrivalDate = "'" + PrireTia.ReformatDateTimeForMySQL(_QualifyingArrivalDate) + "'";
                    else
                        _QualifyingArrivalDate = "null";


                    // Counts associations sent to the insert, including any that INSERT IGNORE
                    // then skips.
                    imported++;

                    // The report row is added before the insert and shows the begin date in short
                    // form, which is DateTime.MinValue's date when there was none.
                    DataRow dr_detail = dt_detail.NewRow();
                    dr_detail["ERROR_STU"] = "Student: " + _LastName + ", " + _FirstName;
                    dr_detail["ERROR"] = "Insert Migrant Education History Record with Begin Date: " + _BeginDateDT.ToShortDateString();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.programassociation, Reporting.RalvoBexActionTypes.Get.ToString(), ref dt_detail, strLocationDescription: "UpdateStudentMigrantEducationProgramAssociations", strLocationFile: @"C:\Users\Administrator\Documents\Visual Studio 2022\Projects\Release\ZENRETIX\ZENRETIX\ralvobex_wi.cs", intLocationLine: 15163, record_count: 0);


                    // INSERT IGNORE makes MySQL skip, rather than fail on, a row that would
                    // duplicate a unique key. StuRefNum goes in unquoted, the dates are already
                    // quoted or null, and UpdateDate is set to NOW().
                    TelmeLio.RunNonQueryTransaction(@" INSERT IGNORE INTO " + sqlTableNametAccessor +
                        @" (StuRefNum
     , YearAsOfFall
     , ProgramCode
     , BeginDate
     , EndDate
     , ContinuationOfServicesReasonDescription
     , EligibilityExpirationDate
     , PriorityForServices
     , QualifyingArrivalDate
     , LastQualifyingMove
     , UpdateDate
     ) " +
                        @" VALUES(" +
                        _StuRefNum2 + ", " +
                        intYear.ToString() + ", " +
                        "'" + MySqlHelper.EscapeString(_ProgramName.ToUpper()) + "', " +
                        _BeginDate + ", " +
                        _EndDate + ", " +
                        "'" + MySqlHelper.EscapeString(_ContinuationOfServicesReasonDescription_AfterExpansion) + "', " +
                        _EligibilityExpirationDate + ", " +
                        _PriorityForServices + ", " +
                        _QualifyingArrivalDate + ", " +
                        _LastQualifyingMove + ", " +
                        "NOW()" +
                        "); ",
                        myConnection);
                }
                else if (rows.Length > 1)
                {
                    // Two or more local students share this state id, so the association is
                    // imported for none of them and the id is reported instead.
                    DataRow dr_detail = dt_detail.NewRow();
                    dr_detail["ERROR_STU"] = "State ID: " + _StateId;
                    dr_detail["ERROR"] = "More than 1 student with same state ID (no data imported)";
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.programassociation, "", ref dt_detail, strLocationDescription: "UpdateStudentMigrantEducationProgramAssociations", strLocationFile: @"C:\Users\Administrator\Documents\Visual Studio 2022\Projects\Release\ZENRETIX\ZENRETIX\ralvobex_wi.cs", intLocationLine: 15197, record_count: 0);
                }
            }
        }

        // The count row with code "001" is added only when at least one association was imported.
        if (imported > 0)
        {
            DataRow dr_detail = dt_detail.NewRow();
            dr_detail["ERROR"] = "Number of Student Migrant Education program history records imported: " + imported.ToString();
            dr_detail["ERROR_CODE"] = "001";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.programassociation, "", ref dt_detail, strLocationDescription: "UpdateStudentMigrantEducationProgramAssociations", strLocationFile: @"C:\Users\Administrator\Documents\Visual Studio 2022\Projects\Release\ZENRETIX\ZENRETIX\ralvobex_wi.cs", intLocationLine: 15219, record_count: 0);
        }
    }
}
