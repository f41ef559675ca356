/*
 * Builds one student education organization association for a single student and school year,
 * posts it through the MelbeLix SDK, and records each outcome as a row in dt_detail. The method
 * first runs three MySQL reads (student, crisis events, equity program history). Then, only when
 * the student row exists and stateId is non-empty, it reads primary contacts and fills the
 * association step by step before one POST. Descriptor URIs come from GetDescriptorURLandValue,
 * which gets dt_AllDescriptors and dt_detail by ref on every call. One stopwatch is shared by all
 * log rows and restarted after each, so durations are per segment.
 */
using System;
using System.Configuration;
using System.Data;
using BririVio;
using static BririVio.Shared_zenretix;
using Telerik.Web.UI;
using System.Web.Http;
using System.Web;
using GalmeNia.Shared;

using TelmeLio;
using ZENRETIXRalvoBexAPI;

using FileHelpers;
using Newtonsoft.Json;
using Microsoft.Owin.Security.Infrastructure;
using System.Threading;
using System.Net.Security;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Owin.Security;
using System.Security.Claims;
using System.Collections.Generic;
using System.Web.UI;
using System.Transactions;
using Ionic.Zip;
using Ical.Net;
using Ical.Net.Serialization;
using Google.Apis.Classroom.v1.Data;
using Hangfire;
using static Hangfire.Storage.JobStorageTransaction;
using Twilio.Rest.Api.V2010.Account;
using Event = Ical.Net.CalendarComponents.CalendarEvent;
using Microsoft.IdentityModel.JsonWebTokens;
using System.Web.UI.WebControls;

using GalmeNia;

using MelbeLix.Sdk;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Sends the association for one student. bldgNum feeds the school id lookup, while db_bldgNum
    /// is used only in the building settings join. yearXXYY picks the year table and the year
    /// values, and clientConfigV7 configures both the API client and the cohort year lookup.
    /// dt_AllDescriptors is shared by every descriptor lookup and dt_detail collects all log rows;
    /// both are passed by ref. Nothing is returned, so every outcome is visible only as a dt_detail
    /// row.
    /// </summary>
    public static void SendOneStudentEducationOrganizationAssociation(MySql.Data.MySqlClient.MySqlConnection myConnection,
        int bldgNum,
        int db_bldgNum,
        string stateId,
        string stuRefNum,
        ref System.Data.DataTable dt_AllDescriptors,
        string yearXXYY,
        MelbeLix.Sdk.Client.Configuration clientConfigV7,
        ref System.Data.DataTable dt_detail)
    {
        // Started before any query, so the first logged row's ZENRETIX_RunDuration also includes
        // the database reads and descriptor lookups that come before it.
        System.Diagnostics.Stopwatch stopWatch_ThisRun = System.Diagnostics.Stopwatch.StartNew();
        // The students table is per school year. GetAYearTablename picks the one for yearXXYY, and
        // the same name is reused in the program history and digital equity joins, so all of them
        // read the same year's student rows.
        string stuTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // Companion table joined on StuRefNum. Because it is a LEFT JOIN, a student without a row
        // here is still returned, but with null ethnicity, email, username and grad year columns.
        string stuNSContactTable = "StuContactRefOther";
        // Fixed, non-yearly table names used only by the crisis event query.
        string static_languages_nces = "static_languages_nces";
        string static_crisis_event_types_NE = "static_crisis_event_types_NE";
        string CrisisEvents = "CrisisEvents";
        // These digital equity tables feed only the two equity queries further down. The 2020
        // branch uses the combined provider-and-access table; the 2021-and-later branch uses the
        // separate provider and access tables.
        string DigitalEquity_RalvoBex = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
        string Static_InternetAccessInResidence_RalvoBex = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessInResidence_RalvoBex;
        string Static_InternetAccessTypeInResidence_RalvoBex = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex_NE;
        string Static_InternetPerformance_RalvoBex = SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex;
        string Static_DigitalDevice_RalvoBex = SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex_NE;
        string Static_DeviceProviderAndAccess_RalvoBex = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderAndAccess_RalvoBex;
        string Static_DeviceProvider = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderOnly_RalvoBex;
        string Static_DeviceAccess = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceAccessOnly_RalvoBex;

        // Prefixes "20" to the first two digits of yearXXYY: "2324" gives "2023" and so 2023.
        // yearXXYY must have at least two leading digits, or Substring or Convert.ToInt16 throws
        // before anything is logged.
        Int16 schoolYearVal = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        // Holds the same number as schoolYearVal. It drives the year gates below (2020, 2021 and
        // later, 2024 and later) and the digital equity YearAsOfFall filter. Plus one, it is the
        // building setting's YearAsOfSpring, so 2023 looks up 2024.
        int asOfSpringYear = Convert.ToInt16(schoolYearVal);
        // Only the RalvoBex_Building_NoStudentAddressSend row for db_bldgNum and the spring year
        // after schoolYearVal is joined from this table.
        string buildingSettingsTable = "building_settings";

        // The TryParse result is ignored. A stuRefNum that is not a whole number leaves
        // stuRefNumValue at 0, and every query below then filters on StuRefNum 0. The raw string
        // is still what identifies the student in the final log rows.
        long stuRefNumValue;
        long.TryParse(stuRefNum, out stuRefNumValue);

        // Gives a column expression chosen for the class's statePostalAbreviation, spliced into
        // the SELECT list as StateId. That column is not read back below, because the student
        // reference uses the stateId parameter instead.
        string stateId_use = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation);
        
        // This returns one row for the student, or none if the student is missing or in grade 98.
        // A missing LanguageNces becomes '1290', and a Hispanic flag of '2' becomes the text
        // 'true' for Convert.ToBoolean later. The building setting defaults to 'false' when the
        // building has no RalvoBex_Building_NoStudentAddressSend row for that spring year.
        var dt_student = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT" +
            " s.StuRefNum" +
            " , s.IsMember" +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
            ", s.BuildingNumber" +
            ", s.Grade" +
            ", s.LastName" +
            ", s.FirstName" +
            ", IFNULL(s.MiddleName, '') AS MiddleName" +
            ", IFNULL(s.SuffixName, '') AS SuffixName" +
            ", s.LegalLastName" +
            ", s.LegalFirstName" +
            ", IFNULL(s.LegalMiddleName, '') AS LegalMiddleName" +
            ", IFNULL(s.LegalSuffixName, '') AS LegalSuffix" +
            ", s.StudentID AS LocalId" +
            ", s.Gender" +
            ", " + stateId_use + " AS StateId" +
            ", s.IsForeignExchangeStudent" +
            ", s.IsTeenParent" +
            ", s.IsDirectoryInformationOptOut" +
            ", s.IsMilitaryConnectedStatus" +
            ", s.IsGifted AS IsHighAbilityParticipant" +
            ", s.IsHighAbilityLearnerCheck AS IsHighAbilityEligible" +
            ", s.IsHonorsOrAdvancedPlacementCheck AS IsHonorsOrAdvancedPlacement" +
            ", s.ImmigrantIndicator" +
            ", scro.EthnicityIndian" +
            ", scro.EthnicityAsian" +
            ", scro.EthnicityBlack" +
            ", scro.EthnicityPacificIslander" +
            ", (CASE WHEN scro.EthnicityHispanic = '2' THEN 'true' ELSE 'false' END) AS Hispanic" +            
            ", scro.EthnicityWhite" +
            ", scro.EmailAddress" +
            ", scro.EmailAddress2" +
            ", scro.BirthState" +
            ", Date_Format(scro.ImmigrantDate, '%m/%d/%Y') AS DateEnteredUS" +
            ", scro.Username" +
            ", scro.GradYear" +
            ", s.IsEconomicallyDisadvanted AS EconomicDisadvantaged" +
            ", CAST((CASE WHEN s.LanguageNces IS NULL THEN '1290' ELSE s.LanguageNces END) AS CHAR) As LanguageNCES" +
            ", slang.LanguageNameNCES" +
            ", s.IsOptedOutOfAddressSend" +
            ", s.MetStateGraduationRequirements" +
            ", IFNULL(bst.value, 'false') as building_not_sending_student_addresses" +
            " FROM " + stuTable + " s " + 
            " LEFT JOIN " + stuNSContactTable + " scro " + 
            " ON s.StuRefNum = scro.StuRefNum "+ 
            " LEFT JOIN " + static_languages_nces + " slang " +
            " ON slang.LanguageCodeNCES=s.LanguageNces " +
            " LEFT JOIN " + buildingSettingsTable + " bst " +
            " ON (bst.YearAsOfSpring = " + (asOfSpringYear + 1).ToString() + 
            " AND bst.DbBuildingNumber = " + db_bldgNum.ToString() + " AND SettingName =  'RalvoBex_Building_NoStudentAddressSend' ) "+
            " WHERE s.StuRefNum=" + stuRefNumValue + " AND s.Grade!=98;", myConnection);
                        
           // Crisis events for the student in fall year schoolYearVal, oldest AutoSequenceID
           // first, so displaced student entries are built in that order. The join is a LEFT JOIN,
           // but the cet.YearAsOfFall condition in WHERE drops any event whose code has no type
           // row for that year.
           var dt_crisisEvent = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT" +
            " ce.AutoSequenceID" +
            ", ce.EventCode" +
            ", cet.EventDescription" +
            ", ce.IsDisplaced" +
            ", Date_Format(ce.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate" +
            " FROM " + CrisisEvents + " ce" +
            " LEFT JOIN " + static_crisis_event_types_NE + " cet" +
            " ON ce.EventCode = cet.EventCode" +
            " WHERE ce.StuRefNum = " + stuRefNumValue +
            " AND ce.YearAsOfFall=" + schoolYearVal +
            " AND cet.YearAsOfFall=" + schoolYearVal +
            " ORDER BY ce.AutoSequenceID ASC;"
            , myConnection);
        string ProgramHistory = "ProgramHistory";
        string static_programs_ralvobex_ne = "static_programs_ralvobex_ne";
        // Program history limited to program code 47 in the fall year. Joining the year's students
        // table and filtering on its Grade keeps grade 98 students out. Dates are formatted here,
        // but only ProgramCode is read later.
        System.Data.DataTable dt_programHistory = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT" +
            " s.StuRefNum" +
            ", s.LastName" +
            ", s.FirstName" +
            ", h.ProgramCode" +
            ", p.ProgramDescription" +
            ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate" +
            ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
            " FROM " + ProgramHistory + " h " +
            " LEFT JOIN " + stuTable + " s " +
            " ON h.StuRefNum = s.StuRefNum " +
            " LEFT JOIN " + static_programs_ralvobex_ne + " p " +
            " ON p.ProgramCode = h.ProgramCode " +
            " WHERE h.StuRefNum=" + stuRefNumValue +
            " AND h.ProgramCode IN (47)" +
            " AND h.YearAsOfFall = " + schoolYearVal +
            "  AND s.Grade!=98;" //Prek=96 k=97 ghost=98 Excluded from YearAsOfFall>=2020 student Education Organization Association submission record
            , myConnection);
        // Built from the same configuration that the cohort year lookup receives. It is used only
        // for the single POST near the end.
        var api = new MelbeLix.Sdk.Api.Resources.StudentEducationOrganizationAssociationsApi(clientConfigV7);

        // Only the first row is ever read. An unknown StuRefNum, or a grade 98 student, gives no
        // rows and falls to the "Unknown Student" branch at the bottom.
        if (dt_student.Rows.Count > 0)
        {
            // Preferred names, not legal names, label every student log row below.
            string stuLName = dt_student.Rows[0]["LastName"].ToString();
            string stuFName = dt_student.Rows[0]["FirstName"].ToString();
            string stuLLName = dt_student.Rows[0]["LegalLastName"].ToString();
            string stuLFName = dt_student.Rows[0]["LegalFirstName"].ToString();
            // schoolID is used only to validate the cohort year. districtID becomes both the
            // education organization reference and the assigning organization of the local ID
            // code.
            int schoolID = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
            int districtID = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
            // Resolved with the current time as the effective date, like every descriptor lookup
            // below. It runs before the stateId check, so it happens even when no POST follows.
            string gender = GetDescriptorURLandValue("SexDescriptor", dt_student.Rows[0]["Gender"].ToString(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");

            // An empty stateId leaves nothing to reference the student by, so the else branch logs
            // a single "No <brand>" row and nothing is sent. A null stateId is not equal to "" and
            // takes this branch.
            if (stateId != "")
            {
                //StudentEducationOrganizationAssociation
                var educationOrganizationReference = new MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(districtID); //districtID
                // Keyed by the stateId argument, not by the StateId column selected from the
                // database.
                var studentReference = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentReference(stateId); //stateId

                string StuContactRefTbl = "StuContactRef";
                string ContactsTbl = "Contacts";
                // Holds only complete addresses. It may stay empty and is still handed to the
                // constructor below.
                var dt_studentsContacts = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAddress>();
                // Primary contacts are the StuContactRef links with RecordType 1, in FamilyNumber
                // order, so addresses reach the payload in that order. The inner JOIN drops links
                // whose FamRefNum has no Contacts row. City, State and Zip nulls become empty
                // strings; a null Address reads as empty through ToString.
                System.Data.DataTable dt_primary_contact = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT " +
                    " c.Address" +
                    ", c.Address2" +
                    ", IFNULL(c.City, '') as City" +
                    ", IFNULL(c.State, '') as State" +
                    ", IFNULL(c.Zip, '') as Zip" +
                    ", CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName" +
                    " FROM " + StuContactRefTbl + " scr " +
                    " JOIN " + ContactsTbl + " c " +
                    " ON scr.FamRefNum = c.FamRefNum " +
                    " WHERE " +
                    " scr.StuRefNum = " + dt_student.Rows[0]["StuRefNum"].ToString() +
                    " AND scr.RecordType = 1 " +
                    " ORDER BY scr.FamilyNumber asc;", myConnection);
                dt_primary_contact.TableName = "addresses";

                // Each contact row is either logged as incomplete or turned into one address, and
                // an incomplete contact does not stop the others. With two contacts where only the
                // second has a City, the first gives a "000" row and the second gives an address.
                for (int int_addressRows = 0; int_addressRows < dt_primary_contact.Rows.Count; int_addressRows++)
                {
                    // Values are trimmed before the test, so a City of only spaces counts as
                    // missing. Address2 is neither checked nor sent.
                    if (
                        string.IsNullOrEmpty(dt_primary_contact.Rows[int_addressRows]["City"].ToString().Trim())
                        || string.IsNullOrEmpty(dt_primary_contact.Rows[int_addressRows]["Zip"].ToString().Trim())
                        || string.IsNullOrEmpty(dt_primary_contact.Rows[int_addressRows]["State"].ToString().Trim())
                        || string.IsNullOrEmpty(dt_primary_contact.Rows[int_addressRows]["Address"].ToString().Trim())
                        )
                    {
                        // Code "000" marks one incomplete primary contact. The row names the
                        // student and the state ID so the skipped contact can be traced.
                        System.Data.DataRow dr_alert = dt_detail.NewRow();
                        dr_alert["PERSON"] = "Student: " + stuLName + ", " + stuFName;
                        dr_alert["ERROR_STU"] = stateIdentificationSystemBrandname + ": " + stateId;
                        // The contact name comes from the CONCAT in the query, so a contact with
                        // both names null shows as a single space.
                        dr_alert["ERROR"] = "SEOA: Primary Contact " + dt_primary_contact.Rows[int_addressRows]["ContactName"].ToString() + " missing one or more of Address1, City, State or Zip code. Unable to send student address";
                        dr_alert["ERROR_CODE"] = "000";
                        dr_alert["ZENRETIX_RunDuration"] = stopWatch_ThisRun.ElapsedMilliseconds.ToString();
                        // The stopwatch is restarted after every logged row. Each
                        // ZENRETIX_RunDuration therefore measures the time since the previous log
                        // entry, not since the method started.
                        stopWatch_ThisRun.Restart();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_alert, IxteZa.Reporting.RalvoBexResourceTypes.students, "Post", ref dt_detail);
                    }
                    else
                    {
                        //StudentEducationOrganizationAssociationAddress
                        var studentEducationOrganizationAssociationAddressType = "uri://ralvobex.org/AddressTypeDescriptor#Physical";
                        string contactCity = dt_primary_contact.Rows[int_addressRows]["City"].ToString().Trim();
                        string contactPostal = dt_primary_contact.Rows[int_addressRows]["Zip"].ToString().Trim();
                        // Every address is typed Physical. The state descriptor is the trimmed
                        // State text appended to the StateAbbreviationDescriptor URI, so a State
                        // of " KS " becomes ...StateAbbreviationDescriptor#KS. City, postal code
                        // and street are trimmed too.
                        var studentEducationOrganizationAssociationAddress = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAddress(
                            studentEducationOrganizationAssociationAddressType,
                            "uri://ralvobex.org/StateAbbreviationDescriptor#" + dt_primary_contact.Rows[int_addressRows]["State"].ToString().Trim(),
                            contactCity,
                            contactPostal,
                            dt_primary_contact.Rows[int_addressRows]["Address"].ToString().Trim());
                        dt_studentsContacts.Add(studentEducationOrganizationAssociationAddress);
                    }
                }
                // Zero primary contacts is logged with code "001", but the association is still
                // built and posted, with an empty address list.
                if (dt_primary_contact.Rows.Count == 0) {
                    System.Data.DataRow dr_alert = dt_detail.NewRow();
                    dr_alert["PERSON"] = "Student: " + stuLName + ", " + stuFName;
                    dr_alert["ERROR_STU"] = stateIdentificationSystemBrandname + ": " + stateId;
                    dr_alert["ERROR"] = " Primary Contact missing. Unable to send student address.";
                    dr_alert["ERROR_CODE"] = "001";
                    dr_alert["ZENRETIX_RunDuration"] = stopWatch_ThisRun.ElapsedMilliseconds.ToString();
                    stopWatch_ThisRun.Restart();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_alert, IxteZa.Reporting.RalvoBexResourceTypes.students, "Post", ref dt_detail);
                }

                // StudentEducationOrganizationAssociation
                Guid referenceId = new Guid();
                string studentEducationOrganizationAssociationId = referenceId.ToString();
                // The constructor is positional. Besides the id, the two references and the
                // address list, only the sex descriptor is filled here, and it must stay in its
                // slot among the nulls. Every other member is set through properties afterward, so
                // their order there does not matter.
                var studentEducationOrganizationAssociation =
                    new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociation(
                         studentEducationOrganizationAssociationId, // GUID 32position/4 blocks separated by hyphens
                        educationOrganizationReference, // EducationOrganizationReference
                        studentReference, // StudentReference
                        dt_studentsContacts, // StudentEducationOrganizationAssociationAddress
                        null, // StudentEducationOrganizationAssociationAncestryEthnicOrigin 
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        gender, // SexDescriptor
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null
                        );
                //=====================================================================================================================
                //StudentEducationOrganizationAssociationItems
                studentEducationOrganizationAssociation.HispanicLatinoEthnicity =
                    Convert.ToBoolean(dt_student.Rows[0]["Hispanic"]);
                // Hispanic, set just above, arrives as the text 'true' or 'false', which
                // Convert.ToBoolean parses; with no companion row the CASE yields 'false'. The
                // cohort year is added only when GradYear is non-empty and numeric, and the
                // school-year lookup for schoolID returns a non-empty id. The lookup is skipped
                // when either earlier test fails.
                string cohortYear= dt_student.Rows[0]["GradYear"].ToString();
                //=====================================================================================================================
                if (cohortYear != "" && IsNumeric(cohortYear) && GetSchoolYearTypeReferenceId_forOneYear(cohortYear, schoolID, clientConfigV7, ref dt_detail) != "")
                {
                    // GradYear must fit in Int16. "2027" becomes 2027, which becomes the school
                    // year reference of the single cohort entry.
                    Int16 year = Convert.ToInt16(cohortYear);
                    var dt_cohortYears = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationCohortYear>();
                    var schoolYearTypeRef = new MelbeLix.Sdk.Models.Resources.RalvoBexSchoolYearTypeReference(year);
                    // The cohort type is the Ninth grade descriptor for every student, whatever
                    // the grade. The middle argument is left null.
                    var cohortYears = new
                      MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationCohortYear("uri://ralvobex.org/CohortYearTypeDescriptor#Ninth grade", null, schoolYearTypeRef);
                    dt_cohortYears.Add(cohortYears);
                    studentEducationOrganizationAssociation.CohortYears = dt_cohortYears;
                }
                //=====================================================================================================================
                var dt_languages = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguage>();
                // LanguageNCES is left-padded with zeros to four characters before the lookup.
                // "290" becomes "0290", while a four-digit code is unchanged.
                string studentLanguage = GetDescriptorURLandValue("LanguageDescriptor", dt_student.Rows[0]["LanguageNCES"].ToString().PadLeft(4, '0'), DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                // The language use is always "Dominant language". It is resolved even when the
                // language lookup comes back empty and no entry is built.
                string studentLangUse = GetDescriptorURLandValue("LanguageUseDescriptor", "Dominant language", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""); 
                // Languages is set only when the language descriptor is non-empty; otherwise no
                // language entry is sent.
                if (studentLanguage != "")
                {
                    var languageUseLanguageUse = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguageUse(studentLangUse);

                    var dt_languageUseLanguageUse = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguageUse>();
                    dt_languageUseLanguageUse.Add(languageUseLanguageUse);

                    var languages = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguage(studentLanguage, dt_languageUseLanguageUse);
                    dt_languages.Add(languages);

                    studentEducationOrganizationAssociation.Languages = dt_languages;
                }
                //=====================================================================================================================
                var dt_races = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace>();
                // Each ethnicity column equal to the text "2" adds one race entry, checked in a
                // fixed order. A student with Asian and White marked gets two entries, AS then WH.
                // Any other value, or a null from a missing companion row, adds nothing.
                if (dt_student.Rows[0]["EthnicityIndian"].ToString() == "2")
                {
                    var studentEducationOrganizationAssociationRace = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace(GetDescriptorURLandValue("RaceDescriptor", "AM", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "")); // race passed in
                    dt_races.Add(studentEducationOrganizationAssociationRace);
                }
                if (dt_student.Rows[0]["EthnicityAsian"].ToString() == "2")
                {
                    var studentEducationOrganizationAssociationRace = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace(GetDescriptorURLandValue("RaceDescriptor", "AS", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "")); // race passed in
                    dt_races.Add(studentEducationOrganizationAssociationRace);
                }
                if (dt_student.Rows[0]["EthnicityBlack"].ToString() == "2")
                {
                    var studentEducationOrganizationAssociationRace = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace(GetDescriptorURLandValue("RaceDescriptor", "BL", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "")); // race passed in
                    dt_races.Add(studentEducationOrganizationAssociationRace);
                }
                if (dt_student.Rows[0]["EthnicityPacificIslander"].ToString() == "2")
                {
                    var studentEducationOrganizationAssociationRace = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace(GetDescriptorURLandValue("RaceDescriptor", "PI", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "")); // race passed in
                    dt_races.Add(studentEducationOrganizationAssociationRace);
                }
                if (dt_student.Rows[0]["EthnicityWhite"].ToString() == "2")
                {
                    var studentEducationOrganizationAssociationRace = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace(GetDescriptorURLandValue("RaceDescriptor", "WH", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "")); // race passed in
                    dt_races.Add(studentEducationOrganizationAssociationRace);
                }
                // Races is assigned even when the list is empty. The characteristics, indicators,
                // emails and displaced entries below are set only when non-empty.
                studentEducationOrganizationAssociation.Races = dt_races;
                //=====================================================================================================================
                int cntStuFacts=0;
                // Collects characteristics from the boolean flags and, further down, from the
                // equity program. cntStuFacts counts them so the property is set only when at
                // least one was added.
                var Studen_Facts = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic>();
                // Convert.ToBoolean accepts booleans, numbers (non-zero is true) and the strings
                // "true" and "false", and throws on DBNull, so these student columns must be
                // non-null. Each true flag adds one characteristic whose fixed code is resolved
                // through the descriptor lookup.
                if (Convert.ToBoolean(dt_student.Rows[0]["IsForeignExchangeStudent"]))
                {
                    var dt_student_programEnrollmentParticipation = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                        GetDescriptorURLandValue("StudentCharacteristicDescriptor", "37", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""));
                    Studen_Facts.Add(dt_student_programEnrollmentParticipation);
                    cntStuFacts++;
                }
                if (Convert.ToBoolean(dt_student.Rows[0]["IsTeenParent"]))
                {
                    var dt_student_programEnrollmentParticipation = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                        GetDescriptorURLandValue("StudentCharacteristicDescriptor", "12", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""));
                    Studen_Facts.Add(dt_student_programEnrollmentParticipation);
                    cntStuFacts++;
                }
                if (Convert.ToBoolean(dt_student.Rows[0]["IsDirectoryInformationOptOut"]))
                {
                    var dt_student_programEnrollmentParticipation = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                        GetDescriptorURLandValue("StudentCharacteristicDescriptor", "38", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""));
                    Studen_Facts.Add(dt_student_programEnrollmentParticipation);
                    cntStuFacts++;
                }
                if (Convert.ToBoolean(dt_student.Rows[0]["IsMilitaryConnectedStatus"]))
                {
                    var dt_student_programEnrollmentParticipation = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                        GetDescriptorURLandValue("StudentCharacteristicDescriptor", "08", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""));
                    Studen_Facts.Add(dt_student_programEnrollmentParticipation);
                    cntStuFacts++;
                }
                if (Convert.ToBoolean(dt_student.Rows[0]["IsHighAbilityEligible"]))
                {
                    var dt_student_programEnrollmentParticipation = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                        GetDescriptorURLandValue("StudentCharacteristicDescriptor", "39", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""));
                    Studen_Facts.Add(dt_student_programEnrollmentParticipation);
                    cntStuFacts++;
                }
                if (Convert.ToBoolean(dt_student.Rows[0]["IsHighAbilityParticipant"]))
                {
                    var dt_student_programEnrollmentParticipation = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                        GetDescriptorURLandValue("StudentCharacteristicDescriptor", "40", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""));
                    Studen_Facts.Add(dt_student_programEnrollmentParticipation);
                    cntStuFacts++;
                }
                if (Convert.ToBoolean(dt_student.Rows[0]["IsHonorsOrAdvancedPlacement"]))
                {
                    var dt_student_programEnrollmentParticipation = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                        GetDescriptorURLandValue("StudentCharacteristicDescriptor", "41", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""));
                    Studen_Facts.Add(dt_student_programEnrollmentParticipation);
                    cntStuFacts++;
                }
                // Applies only from asOfSpringYear 2024 on. For 2023 and earlier the &&
                // short-circuits and the column is never read.
                if(asOfSpringYear >= 2024 && Convert.ToBoolean(dt_student.Rows[0]["MetStateGraduationRequirements"]))
                {
                    var dt_student_programEnrollmentParticipation = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                        GetDescriptorURLandValue("StudentCharacteristicDescriptor", "43", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""));
                    Studen_Facts.Add(dt_student_programEnrollmentParticipation);
                    cntStuFacts++;
                }
                //Student adds：StudentIndicators as equity-related items instead of equity-related programHistory items.
                if (asOfSpringYear == 2020)
                {
                    // Digital equity rows for the year equal to asOfSpringYear, in the 2020
                    // layout, where every code maps through a lookup table to a description.
                    // Requiring scr.RecordType = 1 in WHERE keeps only families that are primary
                    // contacts of the student, ordered by FamilyNumber like the addresses.
                    System.Data.DataTable dt_DigitalEquity_RalvoBex = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT" +
                        " s.StuRefNum" +
                        ", s.LastName" +
                        ", s.FirstName" +
                        ", de.FamRefNum" +
                        ", iair.Description AS InternetAccessInResidence" +
                        ", iatir.Descriptor AS InternetAccessTypeInResidence" +
                        ", ip.Description AS InternetPerformance" +
                        ", dd.Description AS DigitalDevice" +
                        ", dpa.Description AS DeviceProviderAndAccess" +
                        " FROM " + DigitalEquity_RalvoBex + " de " +
                        " LEFT JOIN " + stuTable + " s " +
                        " ON de.StuRefNum = s.StuRefNum " +
                        " LEFT JOIN " + StuContactRefTbl + " scr " +
                        " ON de.StuRefNum = scr.StuRefNum AND de.FamRefNum = scr.FamRefNum" +
                        " LEFT JOIN " + Static_InternetAccessInResidence_RalvoBex + " iair " +
                        " ON de.InternetAccessInResidence = iair.Code" +
                        " LEFT JOIN " + Static_InternetAccessTypeInResidence_RalvoBex + " iatir" +
                        " ON de.InternetAccessTypeInResidence = iatir.Code" +
                        " LEFT JOIN " + Static_InternetPerformance_RalvoBex + " ip" +
                        " ON de.InternetPerformance = ip.Code" +
                        " LEFT JOIN " + Static_DigitalDevice_RalvoBex + " dd" +
                        " ON de.DigitalDevice = dd.Code" +
                        " LEFT JOIN " + Static_DeviceProviderAndAccess_RalvoBex + " dpa" +
                        " ON de.DeviceProviderAndAccess = dpa.Code" +
                        " WHERE de.StuRefNum=" + stuRefNumValue +
                        " AND de.YearAsOfFall = " + asOfSpringYear +
                        " AND scr.RecordType = 1" +
                        " ORDER BY scr.FamilyNumber;"
                        , myConnection);

                    // With no rows no indicators are set. Years before 2020 take neither equity
                    // branch.
                    if (dt_DigitalEquity_RalvoBex.Rows.Count > 0)
                    {
                        int cntEquityInd = 0;
                        var dt_student_indicators = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator>();
                        for (int int_DigEqui = 0; int_DigEqui < dt_DigitalEquity_RalvoBex.Rows.Count; int_DigEqui++)
                        {
                            // The first family row gets no suffix and later rows get their index,
                            // which keeps names distinct across families. With two rows, the first
                            // gives "InternetAccessInResidence" and the second
                            // "InternetAccessInResidence1".
                            string rowNum = int_DigEqui == 0 ? "" : int_DigEqui.ToString();
                            string internetAccessInResidence = dt_DigitalEquity_RalvoBex.Rows[int_DigEqui]["InternetAccessInResidence"].ToString();
                            // A value of "Not Specified" is skipped, and so is an empty string,
                            // which is also what an unmatched lookup join gives. Each of the five
                            // fields below follows this rule on its own.
                            if (internetAccessInResidence != "Not Specified" && internetAccessInResidence != "")
                            {
                                var dt_StuInd = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("InternetAccessInResidence" + rowNum, null, internetAccessInResidence);
                                dt_student_indicators.Add(dt_StuInd);
                                cntEquityInd++;
                            }
                            string residenceOrganizationAssociationInternetAccessTypeDescriptor = dt_DigitalEquity_RalvoBex.Rows[int_DigEqui]["InternetAccessTypeInResidence"].ToString();
                            if (residenceOrganizationAssociationInternetAccessTypeDescriptor != "Not Specified" && residenceOrganizationAssociationInternetAccessTypeDescriptor != "")
                            {
                                var dt_StuInd = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("InternetAccessTypeInResidence" + rowNum, null, residenceOrganizationAssociationInternetAccessTypeDescriptor);
                                dt_student_indicators.Add(dt_StuInd);
                                cntEquityInd++;
                            }
                            string residenceOrganizationAssociationInternetPerformanceDescriptor = dt_DigitalEquity_RalvoBex.Rows[int_DigEqui]["InternetPerformance"].ToString();
                            if (residenceOrganizationAssociationInternetPerformanceDescriptor != "Not Specified" && residenceOrganizationAssociationInternetPerformanceDescriptor != "")
                            {
                                var dt_StuInd = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("InternetPerformance" + rowNum, null, residenceOrganizationAssociationInternetPerformanceDescriptor);
                                dt_student_indicators.Add(dt_StuInd);
                                cntEquityInd++;
                            }
                            string digitalDevice = dt_DigitalEquity_RalvoBex.Rows[int_DigEqui]["DigitalDevice"].ToString();
                            if (digitalDevice != "Not Specified" && digitalDevice != "")
                            {
                                var dt_StuInd = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("DigitalDevice" + rowNum, null, digitalDevice);
                                dt_student_indicators.Add(dt_StuInd);
                                cntEquityInd++;
                            }
                            string digitalServiceSubscriptionDescriptor = dt_DigitalEquity_RalvoBex.Rows[int_DigEqui]["DeviceProviderAndAccess"].ToString();
                            if (digitalServiceSubscriptionDescriptor != "Not Specified" && digitalServiceSubscriptionDescriptor != "")
                            {
                                // The combined DeviceProviderAndAccess description is sent under
                                // the name "DeviceAccess".
                                var dt_StuInd = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("DeviceAccess" + rowNum, null, digitalServiceSubscriptionDescriptor);
                                dt_student_indicators.Add(dt_StuInd);
                                cntEquityInd++;
                            }
                        }
                        // cntEquityInd counts only additions, so rows whose fields are all "Not
                        // Specified" or empty leave StudentIndicators unset.
                        if (cntEquityInd > 0)
                        {
                            studentEducationOrganizationAssociation.StudentIndicators = dt_student_indicators;
                        }
                    }
                }
                //=====================================================================================================================
                //Student adds：StudentIndicators as equity-related items instead of equity-related programHistory items.
                else if (asOfSpringYear >= 2021)
                {
                    // From 2021 on, access yes/no, barrier and performance are read straight from
                    // the equity table without lookups. Access type, device, provider and access
                    // still map codes to descriptions through their static tables.
                    System.Data.DataTable dt_DigitalEquity_RalvoBex = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT" +
                        " s.StuRefNum" +
                        ", s.LastName" +
                        ", s.FirstName" +
                        ", de.FamRefNum" +
                        ", de.InternetAccessInResidenceYesNo" +
                        ", de.InternetBarrier" +
                        ", iatir.Descriptor AS InternetAccessTypeInResidence" +
                        ", de.InternetPerformance" +
                        ", dd.Description AS DigitalDevice" +
                        ", dp.Description AS DeviceProvider" +
                        ", da.Description AS DeviceAccess" +
                        " FROM " + DigitalEquity_RalvoBex + " de" +
                        " LEFT JOIN " + stuTable + " s " +
                        " ON de.StuRefNum = s.StuRefNum " +
                        " LEFT JOIN " + StuContactRefTbl + " scr " +
                        " ON de.StuRefNum = scr.StuRefNum AND de.FamRefNum = scr.FamRefNum" +
                        " LEFT JOIN " + Static_InternetAccessTypeInResidence_RalvoBex + " iatir" +
                        " ON de.InternetAccessTypeInResidence = iatir.Code" +
                        " LEFT JOIN " + Static_DigitalDevice_RalvoBex + " dd" +
                        " ON de.DigitalDevice = dd.Code" +
                        " LEFT JOIN " + Static_DeviceProvider + " dp" +
                        " ON de.DeviceProvider = dp.Code" +
                        " LEFT JOIN " + Static_DeviceAccess + " da" +
                        " ON de.DeviceAccess = da.Code" +
                        " WHERE de.StuRefNum=" + stuRefNumValue +
                        " AND de.YearAsOfFall = " + asOfSpringYear +
                        " AND scr.RecordType = 1" +
                        " ORDER BY scr.FamilyNumber;"
                        , myConnection);

                    if (dt_DigitalEquity_RalvoBex.Rows.Count > 0)
                    {
                        int cntEquityInd = 0;
                        var dt_student_indicators = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator>();
                        for (int int_DigEqui = 0; int_DigEqui < dt_DigitalEquity_RalvoBex.Rows.Count; int_DigEqui++)
                        {
                            // Same suffix rule as the 2020 branch, but the indicator names are
                            // spaced phrases: "Internet Access In Residence", then "Internet
                            // Access In Residence1" for a second family row.
                            string rowNum = int_DigEqui == 0 ? "" : int_DigEqui.ToString();
                            string internetAccessInResidenceYesNo = dt_DigitalEquity_RalvoBex.Rows[int_DigEqui]["InternetAccessInResidenceYesNo"].ToString();
                            // Same "Not Specified" and empty filter as in 2020, applied
                            // independently to each of the seven fields.
                            if (internetAccessInResidenceYesNo != "Not Specified" && internetAccessInResidenceYesNo != "")
                            {
                                var dt_StuInd = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("Internet Access In Residence" + rowNum, null, internetAccessInResidenceYesNo);
                                dt_student_indicators.Add(dt_StuInd);
                                cntEquityInd++;
                            }
                            string internetBarrier = dt_DigitalEquity_RalvoBex.Rows[int_DigEqui]["InternetBarrier"].ToString();
                            if (internetBarrier != "Not Specified" && internetBarrier != "")
                            {
                                var dt_StuInd = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("Barrier To Internet Access In Residence" + rowNum, null, internetBarrier);
                                dt_student_indicators.Add(dt_StuInd);
                                cntEquityInd++;
                            }
                            string internetAccessTypeInResidence = dt_DigitalEquity_RalvoBex.Rows[int_DigEqui]["InternetAccessTypeInResidence"].ToString();
                            if (internetAccessTypeInResidence != "Not Specified" && internetAccessTypeInResidence != "")
                            {
                                var dt_StuInd = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("Internet Access Type In Residence" + rowNum, null, internetAccessTypeInResidence);
                                dt_student_indicators.Add(dt_StuInd);
                                cntEquityInd++;
                            }
                            string internetPerformance = dt_DigitalEquity_RalvoBex.Rows[int_DigEqui]["InternetPerformance"].ToString();
                            if (internetPerformance != "Not Specified" && internetPerformance != "")
                            {
                                var dt_StuInd = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("Internet Performance In Residence" + rowNum, null, internetPerformance);
                                dt_student_indicators.Add(dt_StuInd);
                                cntEquityInd++;
                            }
                            string digitalDevice = dt_DigitalEquity_RalvoBex.Rows[int_DigEqui]["DigitalDevice"].ToString();
                            if (digitalDevice != "Not Specified" && digitalDevice != "")
                            {
                                var dt_StuInd = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("Primary Learning Device Away From School" + rowNum, null, digitalDevice);
                                dt_student_indicators.Add(dt_StuInd);
                                cntEquityInd++;
                            }
                            string digitalDeviceProvider = dt_DigitalEquity_RalvoBex.Rows[int_DigEqui]["DeviceProvider"].ToString();
                            if (digitalDeviceProvider != "Not Specified" && digitalDeviceProvider != "")
                            {
                                var dt_StuInd = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("Primary Learning Device Provider" + rowNum, null, digitalDeviceProvider);
                                dt_student_indicators.Add(dt_StuInd);
                                cntEquityInd++;
                            }
                            string digitalDeviceAccess = dt_DigitalEquity_RalvoBex.Rows[int_DigEqui]["DeviceAccess"].ToString();
                            if (digitalDeviceAccess != "Not Specified" && digitalDeviceAccess != "")
                            {
                                var dt_StuInd = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("Primary Learning Device Access" + rowNum, null, digitalDeviceAccess);
                                dt_student_indicators.Add(dt_StuInd);
                                cntEquityInd++;
                            }
                        }
                        // As in 2020, the list is attached only when at least one field passed the
                        // filter.
                        if (cntEquityInd > 0)
                        {
                            studentEducationOrganizationAssociation.StudentIndicators = dt_student_indicators;
                        }
                    }
                }
                //=====================================================================================================================
                //StudentEducationOrganizationAssociationProgramEnrollmentParticipation
                bool add_EquityProgram = false;
                // Runs for fall years 2020 and later when any program history row came back. The
                // query already keeps only code 47, so any returned row sets the flag.
                if (dt_programHistory.Rows.Count > 0 && schoolYearVal >= 2020) // EDFIREST - 563 changed from 2021 to 2020
                {
                    for (int int_programHistory = 0; int_programHistory < dt_programHistory.Rows.Count; int_programHistory++)
                    {
                        if (dt_programHistory.Rows[int_programHistory]["ProgramCode"].ToString() == "47"){
                            add_EquityProgram = true;
                        }
                    }

                    // The equity program becomes one characteristic with code "42". It is added
                    // once however many history rows match, and counted together with the flag
                    // characteristics.
                    if (add_EquityProgram)
                    {
                        // EDFIREST - 563 - adding characteristic to replace the programHistory so we don't break old records
                        var dt_student_programEnrollmentParticipation = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                            GetDescriptorURLandValue("StudentCharacteristicDescriptor", "42", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""));
                        Studen_Facts.Add(dt_student_programEnrollmentParticipation);
                        cntStuFacts++;
                    }
                }
                // A student with no true flags and no equity program sends no characteristics.
                if (cntStuFacts > 0)
                {
                    studentEducationOrganizationAssociation.StudentCharacteristics = Studen_Facts;
                }
                //=====================================================================================================================
                //Multiple EmailAddress types
                var dt_emails = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationElectronicMail>();
                // Both addresses come from the companion table and are trimmed next. A missing
                // companion row makes both empty, and no emails are sent.
                string emailH = dt_student.Rows[0]["EmailAddress"].ToString();
                string emailO = dt_student.Rows[0]["EmailAddress2"].ToString();
                emailH = emailH.Trim();
                emailO = emailO.Trim();
                int cntHomeOtherEmail = 0;
                // The home address is sent with the last argument true, and when non-empty it is
                // always the first entry.
                if (emailH != "") {
                    var emailLogin = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationElectronicMail(GetDescriptorURLandValue("ElectronicMailTypeDescriptor", "Home/Personal", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""), emailH,null,true);
                    dt_emails.Add(emailLogin);
                    cntHomeOtherEmail++;
                }
                if (emailO != "" && emailH != emailO)
                {
                    var emailLogin = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationElectronicMail(GetDescriptorURLandValue("ElectronicMailTypeDescriptor", "Other", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""), emailO,null,false); // Cannot have two ElectronicMailTypeDescriptor "Home/Personal"
                    dt_emails.Add(emailLogin);
                    cntHomeOtherEmail++;
                }
                // Attached only when at least one email was added. With only a second address
                // present, that address is sent alone as Other.
                if (cntHomeOtherEmail > 0) {
                    studentEducationOrganizationAssociation.ElectronicMails = dt_emails;
                }
                //=================================================================================
                string emailLoginAccount = dt_student.Rows[0]["Username"].ToString();
                // Always assigned, including an empty string when Username is null or the
                // companion row is missing.
                studentEducationOrganizationAssociation.LoginId = emailLoginAccount;
                //==================================================================================
                var StudentIdentificationCodes = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode>();
                string studentLocalID = dt_student.Rows[0]["LocalId"].ToString();
                // One identification code, typed District, with districtID as the assigning
                // organization text and the student's StudentID as the code.
                var dt_studentIdentificationCode = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode(GetDescriptorURLandValue("StudentIdentificationSystemDescriptor", "District", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""), districtID.ToString(), studentLocalID); //  student local ID
                StudentIdentificationCodes.Add(dt_studentIdentificationCode);
                studentEducationOrganizationAssociation.StudentIdentificationCodes = StudentIdentificationCodes;
                //====================================================================================
                //for NE extension
                string ImmigrantIndicator = dt_student.Rows[0]["ImmigrantIndicator"].ToString();
                // ImmigrantIndicator is passed as stored to the ImmigrantIndicatorDescriptor
                // lookup, and the result is the only field of the NE extension.
                var NSExtStudentIndicator = new MelbeLix.Sdk.Models.Resources.NeStudentEducationOrganizationAssociationExtension(
                    GetDescriptorURLandValue("ImmigrantIndicatorDescriptor", ImmigrantIndicator, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "")
                    );
                // The extensions container is built with null and then given the NE part, the only
                // extension set here.
                var dt_NSExtStudentIndicators = new MelbeLix.Sdk.Models.Resources.StudentEducationOrganizationAssociationExtensions(null);
                dt_NSExtStudentIndicators.Ne = NSExtStudentIndicator;
                studentEducationOrganizationAssociation.Ext = dt_NSExtStudentIndicators;
                //====================================================================================
                int cntCrisisEvents = 0;
                // Every crisis event row is examined. Rows with EventCode "NS" are logged and
                // skipped, and the others become displaced student entries.
                if (dt_crisisEvent.Rows.Count > 0)
                {
                    var dt_crisisEventsList = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisplacedStudent>();
                    for (int T = 0; T < dt_crisisEvent.Rows.Count; T++)
                    {
                        if (dt_crisisEvent.Rows[T]["EventCode"].ToString() != "NS") //No Selection
                        {
                            // Keyed by the event type's description text from the static table,
                            // not by the code.
                            var crisisEventReference = new MelbeLix.Sdk.Models.Resources.RalvoBexCrisisEventReference(dt_crisisEvent.Rows[T]["EventDescription"].ToString());
                            // Chooses between the "Displaced" and "Not Displaced" descriptors.
                            // Convert.ToBoolean throws if the column is null.
                            bool isDisplaced = Convert.ToBoolean(dt_crisisEvent.Rows[T]["IsDisplaced"]);
                            string displacedStudentStatus = GetDescriptorURLandValue("DisplacedStudentStatusDescriptor", isDisplaced ? "Displaced" : "Not Displaced", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                            // Only the status and the event reference are set; the three middle
                            // arguments stay null.
                            var dt_crisisEvents = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisplacedStudent(
                                displacedStudentStatus,
                                null, null, null, crisisEventReference);
                            dt_crisisEventsList.Add(dt_crisisEvents);
                            cntCrisisEvents++;
                        }
                        else { 
                            // Unlike the address alerts, this row sets no PERSON or ERROR_CODE.
                            System.Data.DataRow dr_alert = dt_detail.NewRow();
                            dr_alert["ERROR_STU"] = "SEOA: " + stuLName + ", " + stuFName;
                            dr_alert["ERROR"] = "Student has crisis event with no event type specified.";
                            dr_alert["ZENRETIX_RunDuration"] = stopWatch_ThisRun.ElapsedMilliseconds.ToString();
                            stopWatch_ThisRun.Restart();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_alert, IxteZa.Reporting.RalvoBexResourceTypes.students, "Post", ref dt_detail);
                        }
                    }
                    // If every event was "NS", DisplacedStudents stays unset.
                    if (cntCrisisEvents > 0)
                    {
                        studentEducationOrganizationAssociation.DisplacedStudents = dt_crisisEventsList;
                    }
                }
                //=====================================================================================================================
                //Ralvobex API send 
                int code = 0;
                // code and stmSendResult keep 0 and "" unless the POST returns or throws an
                // ApiException. On success stmSendResult stays empty, so a status of 200 logs
                // ERROR as "200 ", the code followed by a space.
                string stmSendResult = "";

                // If the POST throws, this is still the empty dictionary created here when the
                // catch block reads it.
                Dictionary<string, string> DictElapsedMillisecondsHistory = new Dictionary<string, string> { };
                string val1 = "";
                string val2 = "";
                string val3 = "";
                try
                {
                    // The method's only network call. Only the MelbeLix ApiException is caught
                    // below, so any other exception leaves the method with no result row and no
                    // completion debug line.
                    var studentEducationOrganizationAssociationResult = api.PostStudentEducationOrganizationAssociationWithHttpInfo(studentEducationOrganizationAssociation);
                    code = studentEducationOrganizationAssociationResult.StatusCode;
                    // On success the response headers are cast to a string dictionary. val1 to
                    // val3 are filled only in the catch block, so a successful row keeps them as
                    // "".
                    DictElapsedMillisecondsHistory = (Dictionary<string, string>)studentEducationOrganizationAssociationResult.Headers;
                }
                catch (MelbeLix.Sdk.Client.ApiException ex)
                {
                    // The API error code and message replace the defaults, so the log row carries
                    // the failing status and its text.
                    code = ex.ErrorCode;
                    stmSendResult = ex.Message;

                    // TryGetValue sets its out value to null when the key is missing, so after a
                    // failed POST these three values are null rather than "".
                    DictElapsedMillisecondsHistory?.TryGetValue("ElapsedMilliseconds", out val1);
                    DictElapsedMillisecondsHistory?.TryGetValue("RetriesInvoked", out val2);
                    DictElapsedMillisecondsHistory?.TryGetValue("HttpStatusCodes", out val3);
                }

                // One row per attempted POST, success or failure, holding the status, the message
                // and the full payload.
                System.Data.DataRow dr_studentErrorfertilizer2 = dt_detail.NewRow();
                dr_studentErrorfertilizer2["ERROR_STU"] = "SEOA: " + stuLName + ", " + stuFName;
                dr_studentErrorfertilizer2["ERROR"] = code.ToString() + " " + stmSendResult;
                dr_studentErrorfertilizer2["ERROR_CODE"] = code.ToString();
                // ToJson runs after every property was set, so the row records the payload as it
                // was posted.
                dr_studentErrorfertilizer2["JSON_SENT"] = studentEducationOrganizationAssociation.ToJson();
                dr_studentErrorfertilizer2["API_RunDuration"] = val1; 
                dr_studentErrorfertilizer2["RetriesInvoked"] = val2;
                dr_studentErrorfertilizer2["HttpStatusCodes"] = val3; 
                dr_studentErrorfertilizer2["ZENRETIX_RunDuration"] = stopWatch_ThisRun.ElapsedMilliseconds.ToString();

                // Restarted before the report call, so the final debug line measures only the time
                // from here on.
                stopWatch_ThisRun.Restart();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_studentErrorfertilizer2, IxteZa.Reporting.RalvoBexResourceTypes.students, "POST", ref dt_detail);
            }
            else
            {
                // Reached when the student exists but stateId is empty. No contact query, no
                // payload building beyond the sex lookup, and no API call happen.
                var dr_studentNostatId2 = dt_detail.NewRow();
                dr_studentNostatId2["ERROR_STU"] = "SEOA: " + stuLName + ", " + stuFName;
                dr_studentNostatId2["ERROR"] = "No " + stateIdentificationSystemBrandname;
                dr_studentNostatId2["ZENRETIX_RunDuration"] = stopWatch_ThisRun.ElapsedMilliseconds.ToString();
                stopWatch_ThisRun.Restart();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_studentNostatId2, IxteZa.Reporting.RalvoBexResourceTypes.students, "POST", ref dt_detail);
            }
        }
        else // No dt_student perculiar issue
        {
            // The student query returned no rows: an unknown StuRefNum, an unparsable one filtered
            // as 0, or a grade 98 student. With no name available, the raw stuRefNum string
            // identifies the student.
            var drhh2 = dt_detail.NewRow();
            drhh2["ERROR_STU"] = "SEOA: " + stuRefNum.ToString();
            drhh2["ERROR"] = "Unknown Student";
            drhh2["ZENRETIX_RunDuration"] = stopWatch_ThisRun.ElapsedMilliseconds.ToString();
            stopWatch_ThisRun.Restart();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drhh2, IxteZa.Reporting.RalvoBexResourceTypes.students, "POST", ref dt_detail);
        }

        // Runs on every path that does not throw. It logs the time since the last restart, not the
        // whole method's time.
        IxteZa.Reporting.addDebugLineToDetail("Student: " + stuRefNum.ToString(), "SendOneStudentEducationOrganizationAssociation Completed", IxteZa.Reporting.RalvoBexResourceTypes.None, "None", ref dt_detail, stopWatch_ThisRun.ElapsedMilliseconds);

        // The stopwatch is local, so nothing reads it after this stop.
        stopWatch_ThisRun.Stop();
    }
}
