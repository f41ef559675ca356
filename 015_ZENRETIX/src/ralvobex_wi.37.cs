/*
 * Builds student school association records for one student's enrollment history rows in one
 * building and school year, posts each one to the RalvoBex API, and logs one outcome row per
 * record into a detail table the caller owns. Each enrollment row must be included in state
 * reporting and have an entry date and a building. For such a row, the method assembles the base
 * association and a state extension. The extension carries attendance days, count-date receiving
 * services, expected transfer references and residency periods. Recalculated values (attendance
 * days and count-date codes) are collected as SQL assignments and written back to the enrollment
 * history table after every row has been handled. The entry date of each posted record is appended
 * to a second caller-owned table.
 */
using Ionic.Zip;
using JMCAPSDataAccess;
using RalraTo;
using RalraToNotification_thread_safe;
using RalraTo_Pro;
using ZENRETIXAuthentication_thread_safe;
using QuaneNia;
using QuaneNiaApi_thread_safe;
using ZENRETIXChatApi_thread_safe;
using PrireTia;
using ElsaVoelectionSummary_thread_safe;
using ElsaVo_thread_safe;
using TelmeLio;
using ZENRETIXDiplomaIndex_thread_safe;
using ZENRETIXDocument_thread_safe;
using IxteZa;
using ZENRETIXElementarySchedule_thread_safe;
using ZENRETIXEmail_thread_safe;
using ZENRETIXEmployee_thread_safe;
using GardeNixApi_thread_safe;
using JMCFTPhelper_thread_safe;
using ZENRETIXGoogle_thread_safe;
using ZENRETIXGradeCalculationRefactor_thread_safe;
using ZENRETIXGradeComment_thread_safe;
using DorneNiacale_thread_safe;
using JMCIT_thread_safe;
using ZENRETIXMessageBoard_thread_safe;
using ZENRETIXNotification_thread_safe;
using LantaVoConcern_thread_safe;
using LantaVoInfo_thread_safe;
using ZENRETIXPushNotification_thread_safe;
using ZENRETIXSchool_thread_safe;
using ZENRETIXSchoolName;
using ZENRETIXSecurity_thread_safe;
using BririVio;
using JMCSIFconfig_thread_safe;
using ZENRETIXSport_thread_safe;
using ZENRETIXSportsManagementApi_thread_safe;
using NorleTro_thread_safe;
using NorleTroAlert;
using NorleTroClass_thread_safe;
using NorleTroInfo_thread_safe;
using NorleTroNotes_thread_safe;
using NorleTroSchedule_thread_safe;
using ZENRETIXTranscript_thread_safe;
using ZENRETIXTranscriptApi_thread_safe;
using ZENRETIXTranscriptArchive_thread_safe;
using ZENRETIXTranscriptControlFile_thread_safe;
using ZENRETIXTranscriptNote_thread_safe;
using ZENRETIXUser_thread_safe;
using JMCvolunteerHours_thread_safe;
using ZENRETIXWebservice_thread_safe;
using ZENRETIXWebservices;
using MySql.Data.Common;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using Newtonsoft.Json;
using PushSharp.Google;
using Telerik.Licensing;
using Telerik.Web.UI;
using Twilio;
using Twilio.Types;
using APSNewRegistration_thread_safe;
using System;
using System.Configuration;
using System.Data;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.UI;
using System.Web.UI.WebControls;
using HtmlAgilityPack;
using GradebookRefactor_thread_safe;
using iTextSharp.text.pdf.parser;
using System.Net.Http;
using Ical.Net.CalendarComponents;
using System.Linq;
using VolunteerHours_thread_safe;
using SQLXPathDataAccess;
using EmployeeEvaluation_thread_safe;
using DPIStateReporting_thread_safe;
using EmployeeEvaluation;
using net.kellermansoftware.validation;
using ZENRETIXWestSAMSReporting_thread_safe;
using RalraToNotificationWebService_thread_safe;
using ZENRETIXDailyProcessScheduler_thread_safe;
using ZENRETIXDateAndTime_thread_safe;
using ZENRETIXEmailAttachment;
using JMCFLKpair;
using JMCFTP;
using ZENRETIXGenericWebserviceClient_thread_safe;
using ZENRETIXImages;
using JMCLB_DistrictsAndSchools;
using JMCLB_ReceivingServicesGpa;
using JMCLB_StudentAcademic;
using JMCLB_StudentAttendance;
using JMCLB_StudentDemographic;
using JMCLB_StudentEligibilityAndStatus;
using JMCLB_StudentEnglishSpeakers;
using JMCLB_StudentMembership;
using JMCLB_StudentPrograms;
using JMCLB_StudentSpedRemoteLearn;
using JMCLBFileCleanup;
using ZENRETIXReportCard;
using ZENRETIXReportCard_thread_safe;
using ZENRETIXTranscriptListCleanup;
using RenteRio;
using ZENRETIXWebservice;
using JMCWISEData_thread_safe;
using JMCWISErepDates;
using JMCWMC;
using JMCXMLdata;
using ZENRETIX_WiStateReporting_thread_safe;
using jmcwiApi_thread_safe;
using DalmeVia_thread_safe;
using System.Diagnostics;
using KellermanSoftware.EmailValidation;
using System.Net.Sockets;
using DormeRel.Sdk.v6.Models.Resources;
using DormeRel.Sdk.Client;
using ZENRETIX.RalvoBexApi_thread_safe;
using TelmeLioAccess;
using IxteZa;


// ralvobex zenretix wi
public partial class ralvobex_wi : ralvobex_zenretix
{

    #region SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable_v6
    /// <summary>
    /// The caller passes dt_AllDescriptors, dt_detail and dt_SSA by ref and keeps them. This method
    /// appends rows to dt_detail and dt_SSA and hands dt_AllDescriptors to the descriptor lookups.
    /// The grade and kindergartenGroup parameters choose the grade-level descriptor for every
    /// enrollment row; the grade stored on each row is not used for that. An empty stateId sends
    /// control straight to the single "no state ID" detail row, so nothing is queried, posted or
    /// updated.
    /// </summary>
    public static void SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable_v6(MySqlConnection myConnection, string stuRefNum, string stateId, int dbBldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_SSA, string grade, string kindergartenGroup)
    {
        // The stopwatch runs for the whole call. Each detail row's ZENRETIX_RunDuration is
        // therefore the time elapsed since the method started, not the time spent on that one row.
        // The closing debug line carries the total.
        Stopwatch m_Watch = new Stopwatch();
        m_Watch.Start();

        // Year-scoped table names are resolved once, before any query. The school data table is
        // also scoped by dbBldgNum, so the count-date configuration read below belongs to that
        // building. StuContactRefOther and the static_ tables use the same fixed names for every
        // year.
        string enrHistTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_WI", yearXXYY);
        string stuTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string stuRefOtherTablename = "StuContactRefOther";
        // All three attendance queries below read this year-suffixed attendance view, so their day
        // numbers refer to the same school-year calendar as dtDays.
        string attTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
        string schoolTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, dbBldgNum);
        string dropCodesTablename = "Static_AttendanceDropCodes_WI";
        string kindergartenGroupsTablename = "static_kindergartengroups";
        string completedTermCodesTablename = "static_completedtermcodes_wi";
        string programScheduleCodesTablename = "static_programschedulecodes_WI";
        string ralvobexMappingsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("code_descriptor_mappings", yearXXYY);

        // This flag is the extra gate on the M-1FM count date. When it is false, that count date
        // is neither recalculated nor sent from its stored override, whatever the row's own flag
        // says.
        bool participating = BetaTesting_thread_safe.isParticipatingInBetaTest("0", myConnection);

        // UPDATE statements are queued here, one per enrollment row that produced recalculated
        // values. They run only after the loop has finished, so an exception in the middle of the
        // loop leaves every queued statement unexecuted.
        List<string> sqlQueries_AddKeysAfterPosting = new List<string>();

        // The profile string chooses which fields are sent. "Choice" sends the private school
        // choice flag and leaves out the repeat-grade indicator. "Public" enables the October One
        // entry and, from the year gates, FTE, membership count dates, part-time minutes and
        // residency periods. Any other value gets neither set of profile fields.
        string detailAc = GetProfile(myConnection, yearXXYY);

        long stuRefNumValue;
        // Only a value that parses as a long is placed into SQL text; anything else becomes the
        // literal NULL. In SQL "= NULL" is never true, so every query filtering on stuRefNumSql
        // then returns no rows. Example: "12345" stays 12345, while "12a" becomes NULL.
        string stuRefNumSql = long.TryParse(stuRefNum, out stuRefNumValue) ? stuRefNumValue.ToString() : "NULL";

        if (stateId != "")
        {
            // This is read once per call, and later lines index it as Rows[0], so the school data
            // table must hold a row. Each of the five date columns may be empty. An empty column
            // leaves the matching count-date day number at 0, which switches that count date off.
            DataTable dtConfig = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                $"SELECT ThirdFridayDate, OctoberOneChildCountDate, MembershipThirdFridayDate, MembershipSecondFridayJanDate, MembershipFirstFridayMayDate FROM {schoolTablename};",
                myConnection);


            // Returns one row per enrollment history record of this student in the building,
            // possibly several, told apart by SequenceID. The student must be flagged for state
            // reporting, must not be in grade 98, and must have a non-empty StateId.
            // IsPrimaryEnrollment is 1 only for EnrollmentType 'P'. exit_ralvobex_codeValue is
            // NULL when the exit code has no row in the drop-code table, and then reads as an
            // empty string.
            string sql = "Select s.StuRefNum , s.IsMember , " +
            "Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , " +
            "s.BuildingNumber , s.LastName , s.FirstName , " +
            "IFNULL(s.MiddleName, '') AS MiddleName , " +
            "IFNULL(s.SuffixName, '') AS SuffixName , s.StudentID AS LocalId , s.Credential , e.SequenceID , e.DbBuildingNumber , " +
            "e.EnrollmentType , (CASE WHEN e.EnrollmentType = 'P' THEN 1 ELSE 0 END ) AS IsPrimaryEnrollment, " +
            "e.IsRepeatGrade , e.IsCompletedSchoolTerm , e.IsPrivateSchoolChoiceParticipant , e.IsCalculatedAttendance , e.ActualDaysAttendance , e.PossibleDaysAttendance , d.DropCodeAlpha AS exit_ralvobex_codeValue , " +
            "e.EntryDate , e.ExitDate , e.ExpectedTransferEducationOrganization , e.ExpectedTransferSchool , " +
            "e.IsCalculatedTFS , e.OverrideTFS , e.IsCalculatedOCT1 , e.OverrideOCT1 , e.IsCalculatedMembershipTFS , e.OverrideMembershipTFS , " +
            "e.IsCalculatedMembershipSFJ , e.OverrideMembershipSFJ , e.IsCalculatedMembershipFFM , e.OverrideMembershipFFM , e.ResidencyStatus, " +
            "e.FTE, e.partTimeInstructionalMinutes, e.IncludeInSR " +
            " FROM " + enrHistTablename + " e " +
            " JOIN " + stuTablename + " s ON s.StuRefNum = e.StuRefNum " +
            " JOIN " + stuRefOtherTablename + " scro ON s.StuRefNum = scro.StuRefNum " +
            " LEFT JOIN " + dropCodesTablename + " d ON d.DropCode = e.ExitCode " +
            " WHERE s.IsIncludeInStateReporting = 1 " +
            " AND e.DbBuildingNumber = " + dbBldgNum.ToString() +
            " AND s.StuRefNum=" + stuRefNumSql +
            " AND s.Grade!=98 " +
            " AND scro.StateId <> '' ;";
            // The school year string is two two-digit years, e.g. "2223" gives 2022 and 2023; the
            // second is the RalvoBex school year.
            int yearInt1 = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            // yearInt2 becomes the school year on the calendar reference. yearInt1 drives the
            // feature gates. FTE, membership count dates and part-time minutes need 2022 or later,
            // and residency periods need 2023 or later, both only under the Public profile; "2223"
            // passes the first gate and also the second, since 2023 >= 2023.
            int yearInt2 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

            DataTable dtStudents = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

            DormeRel.Sdk.v6.Api.Resources.StudentsApi stuApi = new DormeRel.Sdk.v6.Api.Resources.StudentsApi(clientConfigV7);
            // This client performs the POST further down, using the caller's clientConfigV7 for
            // its connection settings.
            DormeRel.Sdk.v6.Api.Resources.StudentSchoolAssociationsApi stuSchApi = new DormeRel.Sdk.v6.Api.Resources.StudentSchoolAssociationsApi(clientConfigV7);

            // Today's date as an unpadded month/day/year string, for example 3/7/2024. It is
            // compared with the last school day to pick the exit search date when an enrollment
            // has no exit date.
            string exitWithdrawDate = DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Year.ToString();


            // The school-day calendar for the year is used to convert day numbers to dates and
            // dates to day numbers. When it has no rows, the student loop is skipped and one "Day
            // 1 is not defined" row is logged. The queued-update loop after it then finds an empty
            // list.
            DataTable dtDays = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

            if (dtDays.Rows.Count > 0)
            {
                for (int i = 0; i < dtStudents.Rows.Count; i++)
                {
                    string lastname = dtStudents.Rows[i]["LastName"].ToString();
                    string firstname = dtStudents.Rows[i]["FirstName"].ToString();
                    string sturefnum = dtStudents.Rows[i]["StuRefNum"].ToString();
                    string credential = dtStudents.Rows[i]["Credential"].ToString();
                    string entrydate = dtStudents.Rows[i]["EntryDate"].ToString();
                    // SequenceID identifies this enrollment row in its write-back UPDATE.
                    // recalcReqdInfo is created fresh for every row, so each UPDATE carries only
                    // the values derived for that row.
                    int enrSequenceID = System.Convert.ToInt16(dtStudents.Rows[i]["SequenceID"]);
                    List<string> recalcReqdInfo = new List<string>();

                    // The checks run in this order: IncludeInSR, then entry date, then building
                    // number. Each failed check logs its own detail row and skips the POST and the
                    // dt_SSA row. Convert.ToBoolean needs a non-null IncludeInSR value here.
                    if (System.Convert.ToBoolean(dtStudents.Rows[i]["IncludeInSR"]) == true)
                    {
                        if (entrydate != "")
                        {
                            string bldgNum = dtStudents.Rows[i]["DbBuildingNumber"].ToString();
                            if (bldgNum != "")
                            {
                                int dbBuildingNumber = System.Convert.ToInt32(bldgNum);

                                string gradeLevelDescriptorValue = "";
                                string griOrganizationCalendarEventName = "";
                                // For kindergarten (grade "00"), the grade-level code and the
                                // calendar event name both come from the kindergarten group. For
                                // any other grade, the code is looked up from the grade, and the
                                // grade string itself names the calendar event. That calendar
                                // event name chooses which last school day is read below.
                                if (grade == "00") // kindergarten
                                {

                                    gradeLevelDescriptorValue = GetKindergartenGroupRalvobexGradeLevelCode(myConnection, kindergartenGroup, dbBuildingNumber, yearXXYY, out griOrganizationCalendarEventName);
                                    string programScheduleDescription = GetProgramScheduleDescription(myConnection, kindergartenGroup, dbBuildingNumber, yearXXYY);
                                }
                                else
                                {
                                    gradeLevelDescriptorValue = GetGradeLevelDescriptorValueFromCode(myConnection, yearXXYY, grade);
                                    griOrganizationCalendarEventName = grade;
                                }
                                // Turns the grade-level code into the descriptor value sent on the
                                // association, passing the caller's descriptor table and detail
                                // table to the lookup.
                                string griGradeLevelDescriptor = GetDescriptorURLandValue("GradeLevelDescriptors", gradeLevelDescriptorValue, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                                // lastSchoolDay is a day number held as a string, possibly empty.
                                // It is turned into a date string, which feeds the exit search
                                // date. It is also turned into a nullable DateTime, which becomes
                                // the residency query's upper bound when the record has no exit
                                // date.
                                string lastSchoolDay = QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuildingAndGradeName(myConnection, dbBuildingNumber, yearXXYY, griOrganizationCalendarEventName);
                                string exitWithdrawDateFinal = GetDateStrFromDayNumber(lastSchoolDay,dtDays); ;
                                DateTime? exitWithdrawDateFinalDate = GetDateFromDayNumber(lastSchoolDay, dtDays);

                                DateTime sEntryDate = System.DateTime.Now;
                                if (entrydate != "")
                                {
                                    sEntryDate = System.DateTime.Parse(entrydate);
                                }

                                // The references carry identifiers only. The calendar uses school
                                // year yearInt2. The school id is looked up from the row's
                                // BuildingNumber, not its DbBuildingNumber. The student is keyed
                                // by the caller's stateId.
                                var calendarReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexSchoolYearTypeReference(yearInt2, null);
                                DormeRel.Sdk.v6.Models.Resources.RalvoBexSchoolReference schoolReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexSchoolReference(GalmeNia.Common_thread_safe.GetSchoolId(dtStudents.Rows[i]["BuildingNumber"].ToString(), myConnection, yearXXYY), null);
                                DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentReference studentReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentReference(stateId, null);
                                // The association is built with an empty GUID as its id and most
                                // optional members null. Exit date, exit type, primary flag,
                                // repeat grade, FTE and term completion are filled in afterwards,
                                // each only when its data and the profile allow it.
                                DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSchoolAssociation ssa = new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSchoolAssociation(Guid.Empty.ToString(), sEntryDate, null, null, null, schoolReference, null, studentReference, null, null, null, griGradeLevelDescriptor, null, null, null, null, null, null, null, null, null, new bool?(), null, null);

                                string exitdate = dtStudents.Rows[i]["ExitDate"].ToString();
                                string dropCode = dtStudents.Rows[i]["exit_ralvobex_codeValue"].ToString();
                                // An empty exit date leaves ExitWithdrawDate null. The residency
                                // query then falls back to the calendar's last school day as its
                                // upper bound.
                                if (exitdate != "")
                                {
                                    ssa.ExitWithdrawDate = DateTime.Parse(exitdate);
                                }
                                // The exit type is sent only when the exit code matched a
                                // drop-code row that holds a non-empty alpha code.
                                if (dropCode != "")
                                {
                                    ssa.ExitWithdrawTypeDescriptor = ralvobex_zenretix.GetDescriptorURLandValue("ExitWithdrawTypeDescriptors", dropCode, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                }
                                // The primary flag comes from the SQL CASE on EnrollmentType 'P'.
                                // It later decides whether TermCompletionIndicator is sent at all.
                                ssa.PrimarySchool = System.Convert.ToBoolean(dtStudents.Rows[i]["IsPrimaryEnrollment"]);
                                if (detailAc != "Choice")
                                {
                                    bool repeatgrade = System.Convert.ToBoolean(dtStudents.Rows[i]["IsRepeatGrade"]);
                                    ssa.RepeatGradeIndicator = repeatgrade;
                                }
                                // FTE is stored as a percentage and sent as a fraction: 100 gives
                                // 1.0 and 50 gives 0.5. A value that does not parse, including an
                                // empty one, gives 0.
                                if ((detailAc == "Public") && (yearInt1 >= 2022))
                                {
                                    double fte;
                                    ssa.FullTimeEquivalency = double.TryParse(dtStudents.Rows[i]["FTE"].ToString(), out fte) ? (fte / 100) : 0d;
                                }
                                String enrType = dtStudents.Rows[i]["EnrollmentType"].ToString();

                                // This overload resolves the enrollment type descriptor by year
                                // and connection, not through the shared descriptor tables.
                                // enrType is used again later, where a value of "PPP" skips every
                                // count-date recalculation.
                                String educationOrganizationNetworkAssociationType = GetDescriptorURLandValue("EnrollmentTypeDescriptor", enrType, System.DateTime.Now, yearXXYY, myConnection);


                                double? actualDays = null;
                                int? partTimeMinutes = null;
                                double? possibleDays = null;
                                bool? privateSchoolChoice = null;

                                // The extension starts with no attendance days, no part-time
                                // minutes and no private school choice value. The branches below
                                // fill these in, depending on the profile and the
                                // calculated-attendance flag.
                                DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationExtension wiExtention = new DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationExtension(educationOrganizationNetworkAssociationType, actualDays, partTimeMinutes, possibleDays, privateSchoolChoice,null,null,null,null);

                                if (detailAc == "Choice")
                                {
                                    bool privSchoolPart = System.Convert.ToBoolean(dtStudents.Rows[i]["IsPrivateSchoolChoiceParticipant"]);
                                    wiExtention.PrivateSchoolChoiceProgramParticipant = privSchoolPart;
                                }
                                // When IsCalculatedAttendance is set, attendance days are
                                // recomputed from daily attendance and also queued for write-back.
                                // Otherwise the stored ActualDaysAttendance and
                                // PossibleDaysAttendance are sent unchanged, and nothing is
                                // written back for them.
                                if (System.Convert.ToBoolean(dtStudents.Rows[i]["IsCalculatedAttendance"]))
                                {
                                    string attendanceSql = "";
                                    // With a known last school day, attendance rows are limited to
                                    // day numbers 1 through that day; without one, every
                                    // attendance row of the student is read. The LEFT JOIN keeps
                                    // the student row even when there is no attendance, giving day
                                    // number and codes of 0. The rows are ordered by DayNumber.
                                    if (lastSchoolDay.Length > 0)
                                    {
                                        attendanceSql = "SELECT s.StuRefNum , s.FirstName , s.LastName , s.Grade , " +
                                        "CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , a.DayNumber AS dummydaynum , " +
                                        "(CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber , " +
                                        "(CASE WHEN a.AmCode IS NULL THEN 0 ELSE a.AmCode END) AS AMcode , " +
                                        "(CASE WHEN a.PmCode IS NULL THEN 0 ELSE a.PmCode END) AS PMcode , " +
                                        "a.DropCode " +
                                        " FROM " + stuTablename + " s " +
                                        " LEFT JOIN " + attTablename + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN 1 AND " + lastSchoolDay +
                                        " WHERE s.StuRefNum = " + sturefnum + " ORDER BY DayNumber;";
                                    }
                                    else
                                    {
                                        attendanceSql = "SELECT s.StuRefNum , s.FirstName , s.LastName , s.Grade , " +
                                        "CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , a.DayNumber AS dummydaynum , " +
                                        "(CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber , " +
                                        "(CASE WHEN a.AmCode IS NULL THEN 0 ELSE a.AmCode END) AS AMcode , " +
                                        "(CASE WHEN a.PmCode IS NULL THEN 0 ELSE a.PmCode END) AS PMcode , " +
                                        "a.DropCode " +
                                        " FROM " + stuTablename + " s " +
                                        " LEFT JOIN " + attTablename + " a ON s.StuRefNum = a.StuRefNum " +
                                        " WHERE s.StuRefNum = " + sturefnum + " ORDER BY DayNumber;";
                                    }
                                    // The special-days calculation receives the SQL text itself
                                    // together with the building and year. Its result is combined
                                    // with the summary row from the next query in
                                    // WISEdata_CalcAttendance.
                                    DataTable attendance = RalraTo.Attendance_thread_safe.CalcAttendanceSpecialDays_WISEdata(attendanceSql, dbBuildingNumber, yearXXYY, myConnection);

                                    // The view query supplies one summary row for the student with
                                    // all counters set to 0.0, which the WISEdata calculation
                                    // fills in from the attendance table above.
                                    string attendanceSqlView = "";
                                    if (lastSchoolDay.Length > 0)
                                    {
                                        attendanceSqlView = "SELECT DISTINCT   CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                                        "s.StudentID , s.FirstName , s.LastName , s.Grade , 0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT, 0.0 AS NonmT, " +
                                        "s.County , s.Homeroom , s.StuRefNum " +
                                        " FROM " + stuTablename + " s " +
                                        " LEFT JOIN " + attTablename + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN 1 AND " + lastSchoolDay +
                                        " WHERE s.StuRefNum = " + sturefnum + ";";
                                    }
                                    else
                                    {
                                        attendanceSqlView = "SELECT DISTINCT   CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.StudentID , s.FirstName , s.LastName , s.Grade , " +
                                        "0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT, 0.0 AS NonmT, " +
                                        "s.County , s.Homeroom , s.StuRefNum " +
                                        " FROM " + stuTablename + " s " +
                                        " LEFT JOIN " + attTablename + " a ON s.StuRefNum = a.StuRefNum " +
                                        " WHERE s.StuRefNum = " + sturefnum + ";";
                                    }
                                    DataTable viewTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(attendanceSqlView, myConnection);

                                    // Both bounds are day numbers in dtDays. The entry day comes
                                    // from the entry date, and the exit day comes from the exit
                                    // date with lastSchoolDay passed alongside as a number.
                                    int entryDateDayNum = 0;
                                    if (entrydate.Length > 0)
                                    {
                                        entryDateDayNum = GetDayNumForEntryDate(ref dtDays, entrydate);
                                    }
                                    int exitDayNum = GetDayNumForExitDate(ref dtDays, exitdate, System.Convert.ToInt16(lastSchoolDay));

                                    DataTable dt = RalraTo.Attendance_thread_safe.WISEdata_CalcAttendance(attendance, viewTable, entryDateDayNum, exitDayNum);

                                    // Possible days are absent days plus present days: 170 present
                                    // and 10 absent give ActualDaysAttendance 170 and
                                    // PossibleDaysAttendance 180. The same numbers are queued as
                                    // assignments for the enrollment history UPDATE. If the
                                    // calculation returns no rows, the extension keeps null days
                                    // and nothing is queued.
                                    if (dt.Rows.Count > 0)
                                    {
                                        double abst = System.Convert.ToDouble(dt.Rows[0]["AbsT"]);
                                        double presu = System.Convert.ToDouble(dt.Rows[0]["PresT"]);

                                        double possibleatt = abst + presu;
                                        wiExtention.ActualDaysAttendance = presu;
                                        wiExtention.PossibleDaysAttendance = possibleatt;
                                        recalcReqdInfo.Add("ActualDaysAttendance = " + presu.ToString() + ", PossibleDaysAttendance = " + possibleatt.ToString());
                                    }
                                }
                                else
                                {
                                    // The stored day counts must convert to double. They are sent
                                    // unchanged and never written back.
                                    double actual = System.Convert.ToDouble(dtStudents.Rows[i]["ActualDaysAttendance"]);
                                    double possible = System.Convert.ToDouble(dtStudents.Rows[i]["PossibleDaysAttendance"]);
                                    wiExtention.ActualDaysAttendance = actual;
                                    wiExtention.PossibleDaysAttendance = possible;
                                }

                                // TermCompletionIndicator is sent only for primary enrollments and
                                // stays null for all others.
                                if (ssa.PrimarySchool == true)
                                {
                                    bool iscompleted = System.Convert.ToBoolean(dtStudents.Rows[i]["IsCompletedSchoolTerm"]);
                                    ssa.TermCompletionIndicator = iscompleted;
                                }

                                // The expected transfer organization and school are sent only when
                                // present and not "0". Both are converted to Int32, so these
                                // columns must hold numeric ids.
                                string et_leas = dtStudents.Rows[i]["ExpectedTransferEducationOrganization"].ToString();
                                if (et_leas.Length > 0)
                                {
                                    if (et_leas != "0")
                                    {
                                        DormeRel.Sdk.v6.Models.Resources.RalvoBexLocalEducationAgencyReference localEducationAgencyReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexLocalEducationAgencyReference(System.Convert.ToInt32(et_leas), null);
                                        wiExtention.ExpectedTransferLocalEducationAgencyReference = localEducationAgencyReference;
                                    }
                                }
                                string et_schools = dtStudents.Rows[i]["ExpectedTransferSchool"].ToString();
                                if (et_schools.Length > 0)
                                {
                                    if (et_schools != "0")
                                    {
                                        DormeRel.Sdk.v6.Models.Resources.RalvoBexSchoolReference schoolRef = new DormeRel.Sdk.v6.Models.Resources.RalvoBexSchoolReference(System.Convert.ToInt32(et_schools), null);
                                        wiExtention.ExpectedTransferSchoolReference = schoolRef;
                                    }
                                }


                                // Count-date and receiving-service work starts here. The entry day
                                // is the closest school day to the entry date. The exit day comes
                                // from the exit date when there is one; otherwise it comes from
                                // the earlier of today and the last school day.
                                if (entrydate != "")
                                {
                                    // FindClosestDayNumber is called with true for the entry and
                                    // exit dates here, and with false for the configured count
                                    // dates further down.
                                    int entryDateDayNum = GalmeNia.Common_thread_safe.FindClosestDayNumber(entrydate, yearXXYY, true, myConnection);
                                    string searchDate = "";
                                    DateTime lastdayOfYear = System.Convert.ToDateTime(exitWithdrawDateFinal);
                                    DateTime todaysDate = System.Convert.ToDateTime(exitWithdrawDate);
                                    // Example: with a last school day of 6/7/2024 and today
                                    // 3/7/2024, the search date is today, so an open enrollment is
                                    // measured only up to now. Once today is on or after the last
                                    // school day, the last school day is used.
                                    if (lastdayOfYear.Date > todaysDate.Date)
                                    {
                                        searchDate = exitWithdrawDate;
                                    }
                                    else
                                    {
                                        searchDate = exitWithdrawDateFinal;
                                    }
                                    int exitDateDayNum = GalmeNia.Common_thread_safe.FindClosestDayNumber(searchDate, yearXXYY, true, myConnection);
                                    if (exitdate.Length > 0)
                                    {
                                        exitDateDayNum = GalmeNia.Common_thread_safe.FindClosestDayNumber(exitdate, yearXXYY, true, myConnection);
                                    }

                                    // When the entry day falls after the exit day, this whole
                                    // block is skipped. No count-date codes are computed, and no
                                    // receiving services, stored overrides or part-time minutes
                                    // are sent.
                                    if (entryDateDayNum <= exitDateDayNum)
                                    {
                                        // Reads per-day attendance for the student within the
                                        // entry-to-exit day window, joined to the completed-term
                                        // and program schedule tables. It feeds CalcAttendance
                                        // together with the summary row built next.
                                        DataTable dt_cda = RalraTo.Attendance_thread_safe.CalcAttendanceSpecialDays("SELECT s.StuRefNum , s.DbBuildingNumber AS Building , s.BuildingNumber , s.FirstName , s.LastName , s.IsMember , s.IsIncludeInStateReporting , s.IncludeInAttendance , " +
                                        "s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.DateOfBirth , a.DayNumber AS dummydaynum , " +
                                        "(CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber , (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode , (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode , " +
                                        "'000' AS CNT_DATE_STATUS , ct.CompletedTermCode AS COMPLETED_TERM " +
                                        " FROM " + stuTablename + " s " +
                                        " JOIN " + stuRefOtherTablename + " scro ON s.StuRefNum = scro.StuRefNum " +
                                        " LEFT JOIN " + attTablename + " a ON s.StuRefNum = a.StuRefNum " +
                                        "  AND a.DayNumber BETWEEN " + entryDateDayNum + " AND " + exitDateDayNum +
                                        " LEFT JOIN " + completedTermCodesTablename + " ct ON s.CompletedTerm = ct.CompletedTermCode " +
                                         " LEFT JOIN " + programScheduleCodesTablename + " psc ON s.KindergartenGroup = psc.CodeNumber " +
                                        " WHERE s.StuRefNum=" + stuRefNumSql +
                                        " AND scro.StateId <> '' ;",
                                            dbBuildingNumber, yearXXYY, myConnection);


                                        // Builds a summary row with zeroed counters and a grade
                                        // name, which is the kindergarten group description for
                                        // grade 0. It is passed both to CalcAttendance and to each
                                        // membership recalculation.
                                        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT   " +
                                        "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.StuRefNum , s.FirstName , s.LastName , s.Grade , " +
                                        "s.BuildingNumber , s.DbBuildingNumber , " +
                                        "CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , " +
                                        "s.IsMember , s.IsIncludeInStateReporting , s.IncludeInAttendance , " +
                                        "0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT , 0.0 AS NonmT , " +
                                        "s.ExpectedTransferEducationOrganization , s.ExpectedTransferSchool , " +
                                        "s.County , s.Homeroom , s.CompletedTerm " +
                                        " FROM " + stuTablename + " s " +
                                        " JOIN " + stuRefOtherTablename + " scro ON s.StuRefNum = scro.StuRefNum " +
                                        " LEFT JOIN " + attTablename + " a  " +
                                        "  ON s.StuRefNum = a.StuRefNum  " +
                                        "  AND a.DayNumber BETWEEN " + entryDateDayNum.ToString() + " AND " + exitDateDayNum.ToString() +
                                        " LEFT JOIN " + kindergartenGroupsTablename + " kg  " +
                                        "  ON kg.KindergartenGroupType = s.KindergartenGroup " +
                                        " WHERE s.StuRefNum=" + stuRefNumSql +
                                        " AND scro.StateId <> '' ", myConnection);

                                        // Every count date has an IsCalculated flag and a stored
                                        // override code. A set flag means the code is recomputed
                                        // and written back. A cleared flag means the stored
                                        // override is sent if it is non-empty.
                                        bool tfsRecalc = System.Convert.ToBoolean(dtStudents.Rows[i]["IsCalculatedTFS"]);
                                        bool oct1cnt = System.Convert.ToBoolean(dtStudents.Rows[i]["IsCalculatedOCT1"]);
                                        bool memTfsRecalc = System.Convert.ToBoolean(dtStudents.Rows[i]["IsCalculatedMembershipTFS"]);
                                        bool memSfmRecalc = System.Convert.ToBoolean(dtStudents.Rows[i]["IsCalculatedMembershipSFJ"]);
                                        bool memFfmRecalc = System.Convert.ToBoolean(dtStudents.Rows[i]["IsCalculatedMembershipFFM"]);

                                        string overrideAttCodeTFS = dtStudents.Rows[i]["OverrideTFS"].ToString();
                                        string overrideAttCodeOCT1 = dtStudents.Rows[i]["OverrideOCT1"].ToString();
                                        string overrideMemTFS = dtStudents.Rows[i]["OverrideMembershipTFS"].ToString();
                                        string overrideMemSFJ = dtStudents.Rows[i]["OverrideMembershipSFJ"].ToString();
                                        string overrideMemFFM = dtStudents.Rows[i]["OverrideMembershipFFM"].ToString();

                                        // The five count dates come from the building's
                                        // configuration row. An empty date keeps its day number at
                                        // 0, which fails the non-zero checks, so that count date
                                        // gets no computed code.
                                        string thirdFridayDate = dtConfig.Rows[0]["ThirdFridayDate"].ToString();
                                        int thirdFridayDayNumber = 0;
                                        string thirdFridayCode = "";
                                        string octOneDate = dtConfig.Rows[0]["OctoberOneChildCountDate"].ToString();
                                        int octOneDayNumber = 0;
                                        string octOneCode = "";
                                        string mbstfDate = dtConfig.Rows[0]["MembershipThirdFridayDate"].ToString();
                                        int mbstfDayNumber = 0;
                                        string mbstfCode = "";
                                        string mbsfjDate = dtConfig.Rows[0]["MembershipSecondFridayJanDate"].ToString();
                                        int mbsfjDayNumber = 0;
                                        string mbsfjCode = "";
                                        string mbffmDate = dtConfig.Rows[0]["MembershipFirstFridayMayDate"].ToString();
                                        int mbffmDayNumber = 0;
                                        string mbffmCode = "";
                                        int rcvsvcCount = 0;

                                        // Receiving services collect in servs. rcvsvcCount is
                                        // raised on every Add and decides at the end whether the
                                        // list is attached.
                                        List<DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService> servs = new List<DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService>();
                                        if (thirdFridayDate.Length > 0)
                                        {
                                            thirdFridayDayNumber = GalmeNia.Common_thread_safe.FindClosestDayNumber(thirdFridayDate, yearXXYY, false, myConnection);
                                        }
                                        if (octOneDate.Length > 0)
                                        {
                                            octOneDayNumber = GalmeNia.Common_thread_safe.FindClosestDayNumber(octOneDate, yearXXYY, false, myConnection);
                                        }
                                        if (mbstfDate.Length > 0)
                                        {
                                            mbstfDayNumber = GalmeNia.Common_thread_safe.FindClosestDayNumber(mbstfDate, yearXXYY, false, myConnection);
                                        }
                                        if (mbsfjDate.Length > 0)
                                        {
                                            mbsfjDayNumber = GalmeNia.Common_thread_safe.FindClosestDayNumber(mbsfjDate, yearXXYY, false, myConnection);
                                        }
                                        if (mbffmDate.Length > 0)
                                        {
                                            mbffmDayNumber = GalmeNia.Common_thread_safe.FindClosestDayNumber(mbffmDate, yearXXYY, false, myConnection);
                                        }
                                        // This block runs when any count date is flagged for
                                        // recalculation. The M-1FM flag counts only when the
                                        // participation flag is also set.
                                        if ((tfsRecalc == true) || (oct1cnt == true) || (memTfsRecalc == true) || (memSfmRecalc == true) || ((memFfmRecalc == true) & (participating == true)))
                                        {
                                            // CalcAttendance combines the per-day rows and the
                                            // summary row over the same window. Its result only
                                            // decides whether codes are looked up; the codes
                                            // themselves come from GetCountDateStatusAsOfDay.
                                            DataTable dt_atd = RalraTo.Attendance_thread_safe.CalcAttendance(dt_cda, dt,
                                                entryDateDayNum, exitDateDayNum);

                                            if (dt_atd.Rows.Count > 0)
                                            {
                                                // Codes are looked up only when the attendance
                                                // result holds this student's row. Otherwise every
                                                // code stays empty, and each flagged count date is
                                                // written back as NULL below.
                                                string expression2 = "sturefnum = '" + sturefnum + "'";
                                                if (dt_atd.Select(expression2).Length > 0)
                                                {
                                                    // Each status is taken as of a single day number. A
                                                    // "PPP" enrollment type never receives a computed
                                                    // code for any count date.
                                                    if ((thirdFridayDayNumber != 0) & (tfsRecalc == true) && (enrType != "PPP"))
                                                    {
                                                        thirdFridayCode = GetCountDateStatusAsOfDay(myConnection, System.Convert.ToInt64(sturefnum), thirdFridayDayNumber, yearXXYY);
                                                    }
                                                    if ((octOneDayNumber != 0) & (oct1cnt == true) && (enrType != "PPP"))
                                                    {
                                                        octOneCode = GetCountDateStatusAsOfDay(myConnection, System.Convert.ToInt64(sturefnum), octOneDayNumber, yearXXYY);
                                                    }
                                                    // The three membership codes are computed only under
                                                    // the Public profile from 2022 on. In any other case
                                                    // they stay empty, so flagged membership count dates
                                                    // are written back as NULL.
                                                    if ((detailAc == "Public") && (yearInt1 >= 2022))
                                                    {
                                                        if ((mbstfDayNumber != 0) & (memTfsRecalc == true) && (enrType != "PPP"))
                                                        {
                                                            mbstfCode = GetCountDateStatusAsOfDay(myConnection, System.Convert.ToInt64(sturefnum), mbstfDayNumber, yearXXYY);
                                                            // A status of "A" on the count day is not kept as it
                                                            // stands. The student must also show present days
                                                            // both from entry to the count day and from the
                                                            // count day to exit; both ranges include the count
                                                            // day. Example: PresT 12 before and 0 after turns
                                                            // "A" into an empty code, while 12 and 40 keep "A".
                                                            // Any other status is kept unchanged.
                                                            if (mbstfCode == "A")
                                                            {
                                                                mbstfCode = "";
                                                                DataTable attTable1 = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(sturefnum, dt,
                                                                    entryDateDayNum, mbstfDayNumber, dbBuildingNumber, yearXXYY, myConnection);
                                                                DataTable attTable2 = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(sturefnum, dt,
                                                                mbstfDayNumber, exitDateDayNum, dbBuildingNumber, yearXXYY, myConnection);
                                                                mbstfCode = (Convert.ToInt32((attTable1.Rows[0]["PresT"]) ?? (object)0) > 0) && (Convert.ToInt32((attTable2.Rows[0]["PresT"]) ?? (object)0) > 0) ? "A" : "";
                                                            }
                                                        }
                                                        if ((mbsfjDayNumber != 0) & (memSfmRecalc == true) && (enrType != "PPP"))
                                                        {
                                                            mbsfjCode = GetCountDateStatusAsOfDay(myConnection, System.Convert.ToInt64(sturefnum), mbsfjDayNumber, yearXXYY);
                                                            if (mbsfjCode == "A")
                                                            {
                                                                mbsfjCode = "";
                                                                DataTable attTable1 = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(sturefnum, dt,
                                                                    entryDateDayNum, mbsfjDayNumber, dbBuildingNumber, yearXXYY, myConnection);
                                                                DataTable attTable2 = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(sturefnum, dt,
                                                                mbsfjDayNumber, exitDateDayNum, dbBuildingNumber, yearXXYY, myConnection);
                                                                mbsfjCode = (Convert.ToInt32((attTable1.Rows[0]["PresT"]) ?? (object)0) > 0) && (Convert.ToInt32((attTable2.Rows[0]["PresT"]) ?? (object)0) > 0) ? "A" : "";
                                                            }
                                                        }
                                                        // This membership check also requires the
                                                        // participation flag, in the same way as the gate on
                                                        // the whole block.
                                                        if ((mbffmDayNumber != 0) & (memFfmRecalc == true) & (enrType != "PPP") & participating)
                                                        {
                                                            mbffmCode = GetCountDateStatusAsOfDay(myConnection, System.Convert.ToInt64(sturefnum), mbffmDayNumber, yearXXYY);
                                                            if (mbffmCode == "A")
                                                            {
                                                                mbffmCode = "";
                                                                DataTable attTable1 = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(sturefnum, dt,
                                                                    entryDateDayNum, mbffmDayNumber, dbBuildingNumber, yearXXYY, myConnection);
                                                                DataTable attTable2 = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(sturefnum, dt,
                                                                mbffmDayNumber, exitDateDayNum, dbBuildingNumber, yearXXYY, myConnection);
                                                                mbffmCode = (Convert.ToInt32((attTable1.Rows[0]["PresT"]) ?? (object)0) > 0) && (Convert.ToInt32((attTable2.Rows[0]["PresT"]) ?? (object)0) > 0) ? "A" : "";
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // A recalculated code is sent only when it is
                                            // non-empty and its count day lies within entry to
                                            // exit, inclusive; it is then also queued as the
                                            // override value. Otherwise a flagged count date has
                                            // its override queued as NULL. Example: entry day 5,
                                            // exit day 180, third Friday on day 14 and code "A"
                                            // give a 3FS receiving service and OverrideTFS = 'A'.
                                            if ((tfsRecalc == true) && (thirdFridayCode != "") && (entryDateDayNum <= thirdFridayDayNumber && thirdFridayDayNumber <= exitDateDayNum))
                                            {
                                                DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService rs1 = new DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#3FS", "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + thirdFridayCode);
                                                servs.Add(rs1);
                                                rcvsvcCount++;
                                                recalcReqdInfo.Add("OverrideTFS = '" + thirdFridayCode + "'");
                                            }
                                            else if (tfsRecalc == true)
                                            {
                                                recalcReqdInfo.Add("OverrideTFS = NULL");
                                            }

                                            // The October One entry also needs the Public profile
                                            // and a true result from
                                            // CheckForSpecialSituationsForOctoberOneStatus for the
                                            // raw stuRefNum. A computed code that fails either
                                            // test is written back as NULL.
                                            if ((oct1cnt == true) && (detailAc == "Public") && (octOneCode != "") && (entryDateDayNum <= octOneDayNumber && octOneDayNumber <= exitDateDayNum) && (CheckForSpecialSituationsForOctoberOneStatus(myConnection, stuRefNum, yearXXYY) == true))
                                            {
                                                DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService rs1 = new DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#O1", "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + octOneCode);
                                                servs.Add(rs1);
                                                rcvsvcCount++;
                                                recalcReqdInfo.Add("OverrideOCT1 = '" + octOneCode + "'");
                                            }
                                            else if (oct1cnt == true)
                                            {
                                                recalcReqdInfo.Add("OverrideOCT1 = NULL");
                                            }

                                            // The membership entries follow the same rule: a
                                            // non-empty code inside the entry-to-exit window is
                                            // sent and written back, and anything else is written
                                            // back as NULL.
                                            if ((memTfsRecalc == true) && (mbstfCode != "") && (entryDateDayNum <= mbstfDayNumber && mbstfDayNumber <= exitDateDayNum))
                                            {
                                                DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService rs1 = new DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#M-3FS", "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + mbstfCode);
                                                servs.Add(rs1);
                                                rcvsvcCount++;
                                                recalcReqdInfo.Add("OverrideMembershipTFS = '" + mbstfCode + "'");
                                            }
                                            else if (memTfsRecalc == true)
                                            {
                                                recalcReqdInfo.Add("OverrideMembershipTFS = NULL");
                                            }
                                            if ((memSfmRecalc == true) && (mbsfjCode != "") && (entryDateDayNum <= mbsfjDayNumber && mbsfjDayNumber <= exitDateDayNum))
                                            {
                                                DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService rs1 = new DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#M-2FJ", "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + mbsfjCode);
                                                servs.Add(rs1);
                                                rcvsvcCount++;
                                                recalcReqdInfo.Add("OverrideMembershipSFJ = '" + mbsfjCode + "'");
                                            }
                                            else if (memSfmRecalc == true)
                                            {
                                                recalcReqdInfo.Add("OverrideMembershipSFJ = NULL");
                                            }
                                            // Besides the window and code checks, the M-1FM entry
                                            // needs the participation flag read at the start of
                                            // the method.
                                            if ((memFfmRecalc == true) && (mbffmCode != "") && (entryDateDayNum <= mbffmDayNumber) && (mbffmDayNumber <= exitDateDayNum) & (participating == true))
                                            {
                                                DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService rs1 = new DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#M-1FM", "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + mbffmCode);
                                                servs.Add(rs1);
                                                rcvsvcCount++;
                                                recalcReqdInfo.Add("OverrideMembershipFFM = '" + mbffmCode + "'");
                                            }
                                            else if (memFfmRecalc == true)
                                            {
                                                recalcReqdInfo.Add("OverrideMembershipFFM = NULL");
                                            }
                                        }

                                        // A stored override is sent only when its flag is off, so
                                        // each count date contributes at most one receiving
                                        // service, either recalculated or stored. Stored codes are
                                        // sent without checking the count-day window and are never
                                        // written back.
                                        if ((tfsRecalc == false)&&(!String.IsNullOrEmpty(overrideAttCodeTFS)))
                                        {
                                            var rs = new DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#3FS", "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideAttCodeTFS);
                                            servs.Add(rs);
                                            rcvsvcCount++;
                                        }
                                        if ((oct1cnt == false)&&(!String.IsNullOrEmpty(overrideAttCodeOCT1)))
                                        {
                                            var rs = new DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#O1", "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideAttCodeOCT1);
                                            servs.Add(rs);
                                            rcvsvcCount++;
                                        }

                                        // Membership overrides and part-time instructional minutes
                                        // are limited to the Public profile from 2022 on. The
                                        // minutes default to 0 when the column does not parse.
                                        if ((detailAc == "Public") && (yearInt1 >= 2022))
                                        {
                                            if ((memTfsRecalc == false)&&(!String.IsNullOrEmpty(overrideMemTFS)))
                                            {
                                                var rs = new DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#M-3FS", "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideMemTFS);
                                                servs.Add(rs);
                                                rcvsvcCount++;
                                            }
                                            if ((memSfmRecalc == false)&&(!String.IsNullOrEmpty(overrideMemSFJ)))
                                            {
                                                var rs = new DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#M-2FJ", "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideMemSFJ);
                                                servs.Add(rs);
                                                rcvsvcCount++;
                                            }
                                            if ((memFfmRecalc == false)&&(!String.IsNullOrEmpty(overrideMemFFM)) & participating)
                                            {
                                                var rs = new DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#M-1FM", "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideMemFFM);
                                                servs.Add(rs);
                                                rcvsvcCount++;
                                            }

                                            int partTimeInstructionMinutes;
                                            wiExtention.PartTimeInstructionalMinutes = int.TryParse(
                                            dtStudents.Rows[i]["partTimeInstructionalMinutes"].ToString(), out partTimeInstructionMinutes) ? partTimeInstructionMinutes : 0;
                                        }

                                        // The list is attached only when it is non-empty, which
                                        // leaves ReceivingServices null otherwise.
                                        if (rcvsvcCount > 0)
                                        {
                                            wiExtention.ReceivingServices = servs;
                                        }
                                    }


                                }

                                List<DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationResidencyPeriod> residencyPeriods = new List<DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationResidencyPeriod>();

                                // Residency periods are sent only under the Public profile from
                                // 2023 on. The query keeps every period that overlaps the
                                // enrollment. One kind starts on or before the entry date and is
                                // open or ends on or after it; the other starts after entry and no
                                // later than the exit bound. Example: entry 9/1/2023 and exit
                                // 6/7/2024 keep a period from 8/15/2023 with no end and one
                                // starting 1/10/2024, but not one starting 7/1/2024.
                                if ((detailAc == "Public") && (yearInt1 >= 2023))
                                {
                                    string student_residency_history_tablename = "student_residency_history";
                                    // The residency status comes from the year's code mapping
                                    // table, matched on the stored status id for the
                                    // ResidencyStatus element. A status with no mapping yields an
                                    // empty descriptor value.
                                    MySqlCommand resCmd = new MySqlCommand("SELECT srh.id, srh.StuRefNum, cdmt.ralvobex_codeValue as ralvobexResidencyStatus, " +
                                                            "srh.BeginDate, srh.EndDate, srh.ResidentEducationOrganization" +
                                                            " FROM " + student_residency_history_tablename + " srh " +
                                                            " LEFT JOIN " + ralvobexMappingsTablename + " cdmt ON ( cdmt.AutoSequenceID = srh.zenretixResidencyStatus AND cdmt.zenretix_DataElement = 'ResidencyStatus') " +
                                                            " WHERE srh.StuRefNum = " + stuRefNumSql +
                                                            " AND (" +
                                                            "   ( BeginDate  <= @entry_date AND ( EndDate >= @entry_date OR EndDate is null))  " +
                                                            "  OR ( BeginDate  > @entry_date AND  BeginDate  <= @exit_date ) " +
                                                            ")" +
                                                            " ORDER BY srh.BeginDate");

                                    // Both dates are bound as parameters of type Date. The exit
                                    // bound is the association's exit date when one is set,
                                    // otherwise the last school day taken from the calendar.
                                    resCmd.Parameters.AddWithValue("@entry_date", sEntryDate.Date).DbType = DbType.Date;
                                    resCmd.Parameters.AddWithValue("@exit_date", (ssa.ExitWithdrawDate ?? exitWithdrawDateFinalDate.Value).Date).DbType = DbType.Date;
                                    DataTable resDT = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(resCmd, myConnection);
                                    foreach (DataRow res in resDT.Rows)
                                    {
                                        // Each period needs a numeric
                                        // ResidentEducationOrganization. A begin date that MySQL
                                        // cannot represent as a DateTime stays null. An end date
                                        // stays null when it is SQL NULL or cannot be represented.
                                        DormeRel.Sdk.v6.Models.Resources.RalvoBexLocalEducationAgencyReference localEducationAgencyReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexLocalEducationAgencyReference(System.Convert.ToInt32(res["ResidentEducationOrganization"]), null);

                                        DateTime? beginDate = null;
                                        DateTime? endDate = null;

                                        if (((MySqlDateTime)res["BeginDate"]).IsValidDateTime)
                                        {
                                            beginDate = ((MySqlDateTime)res["BeginDate"]).Value;
                                        }

                                        if (res["EndDate"] != System.DBNull.Value)
                                        {
                                            if (((MySqlDateTime)res["EndDate"]).IsValidDateTime)
                                            {
                                                endDate = ((MySqlDateTime)res["EndDate"]).Value;
                                            }
                                        }

                                        string resDescriptorField = "residencyStatusDescriptor";
                                        string resDescriptorValue = res["ralvobexResidencyStatus"].ToString();

                                        // Each period's status is resolved through the shared
                                        // descriptor table as of today's date, like the other
                                        // descriptor lookups in this method.
                                        DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationResidencyPeriod residency = new DormeRel.Sdk.v6.Models.Resources.WiStudentSchoolAssociationResidencyPeriod(GetDescriptorURLandValue(resDescriptorField, resDescriptorValue, DateTime.Now.Date, ref dt_AllDescriptors, ref dt_detail), beginDate, endDate, localEducationAgencyReference);

                                        residencyPeriods.Add(residency);
                                    }
                                }

                                // As with receiving services, ResidencyPeriods is set only when at
                                // least one period was found.
                                if (residencyPeriods.Count > 0)
                                {
                                    wiExtention.ResidencyPeriods = residencyPeriods;
                                }

                                //Add the Extension on the SSA
                                DormeRel.Sdk.v6.Models.Resources.StudentSchoolAssociationExtensions ext = new DormeRel.Sdk.v6.Models.Resources.StudentSchoolAssociationExtensions(null);
                                // Everything built into wiExtention reaches the POST only through
                                // Ext.Wi on the association.
                                ext.Wi = wiExtention;
                                ssa.Ext = ext;


                                //Default the HttpStatus and Error Message
                                int httpStatus = 0;
                                // These defaults stay in place when the POST throws an
                                // ApiException. headers then remains the empty dictionary, so the
                                // row records no API duration, retries or status-code list.
                                string error_msg = string.Empty;
                                Dictionary<string, string> headers = new Dictionary<string, string>();

                                //Add this SSA to ralvobex
                                try
                                {
                                    // Posts the association and keeps its status code and response
                                    // headers. Only ApiException is caught, recording its code and
                                    // message. Any other exception leaves this method and skips
                                    // the detail row, the dt_SSA row, the queued updates and the
                                    // closing debug line.
                                    var x = stuSchApi.PostStudentSchoolAssociationWithHttpInfo(ssa);

                                    //If it succesfully worked we will get a 201 back which means it is created.
                                    httpStatus = (int)x.StatusCode;
                                    headers = (Dictionary<string, string>)x.Headers;
                                }
                                catch (DormeRel.Sdk.Client.ApiException ae)
                                {
                                    //ae.ErrorCode = the HttpStatus of the result
                                    //ae.Message = the Error received
                                    httpStatus = ae.ErrorCode;
                                    error_msg = ae.Message;
                                }

                                // zenretix and api durations
                                DataRow drRalvoBex = dt_detail.NewRow();
                                // Every posted record logs one countable detail row. It holds the
                                // student and entry date, the status code, the error message after
                                // the SendOneSSA prefix (empty on success), and the JSON that was
                                // sent.
                                drRalvoBex["ERROR_STU"] = "Student: " + lastname + ", " + firstname + " Entry Date:" + entrydate.ToString();
                                drRalvoBex["ERROR"] = " SendOneSSA " + error_msg;
                                drRalvoBex["ERROR_CODE"] = httpStatus.ToString();
                                drRalvoBex["JSON_SENT"] = ssa.ToJson();
                                string api_duration = "";
                                string api_retries = "";
                                string api_httpStatusCodes = "";
                                // API timing, retry count and the list of status codes come from
                                // the ElapsedMilliseconds, RetriesInvoked and HttpStatusCodes
                                // response headers.
                                if (headers?.TryGetValue("ElapsedMilliseconds", out api_duration) == true) { }
                                if (headers?.TryGetValue("RetriesInvoked", out api_retries) == true) { }
                                if (headers?.TryGetValue("HttpStatusCodes", out api_httpStatusCodes) == true) { }
                                drRalvoBex["API_RunDuration"] = api_duration;
                                drRalvoBex["ZENRETIX_RunDuration"] = m_Watch.ElapsedMilliseconds.ToString();
                                drRalvoBex["RetriesInvoked"] = api_retries;
                                drRalvoBex["HttpStatusCodes"] = api_httpStatusCodes;
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drRalvoBex,
                                IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);

                                //We need to save this entry date to see if it is an earliest date to use when setting to SaveDate on the report
                                DataRow drSSA = dt_SSA.NewRow();
                                // The entry date is rewritten with zero padding, so 9/1/2023
                                // becomes 09/01/2023. A row is added whether the POST succeeded or
                                // failed.
                                DateTime dd = System.Convert.ToDateTime(entrydate);

                                String dateEntryresult = dd.Month.ToString().PadLeft(2, '0') + "/" + dd.Day.ToString().PadLeft(2, '0') + "/" + dd.Year.ToString();

                                drSSA["EntryDate"] = dateEntryresult;

                                dt_SSA.Rows.Add(drSSA);
                            }
                            else
                            {
                                // For a missing building number the row is logged without a status
                                // code, and no POST or dt_SSA row follows.
                                DataRow drRalvoBex = dt_detail.NewRow();
                                drRalvoBex["ERROR_STU"] = "Student: " + lastname + ", " + firstname + " Entry Date:" + entrydate.ToString();
                                drRalvoBex["ERROR"] = "RalvoBex Process - Send One Student School Association: Building Number is not defined for this enrollment history record";
                                drRalvoBex["ZENRETIX_RunDuration"] = m_Watch.ElapsedMilliseconds.ToString();
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drRalvoBex,
                                    IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);
                            }
                        }
                        else
                        {
                            DataRow drRalvoBex = dt_detail.NewRow();
                            drRalvoBex["ERROR_STU"] = "Student: " + lastname + ", " + firstname + " Entry Date:" + entrydate.ToString();
                            drRalvoBex["ERROR"] = "RalvoBex Process - Send One Student School Association: Entry Date for an enrollment history record is not specified.";
                            drRalvoBex["ZENRETIX_RunDuration"] = m_Watch.ElapsedMilliseconds.ToString();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drRalvoBex,
                                IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);
                        }
                    }
                    else
                    {
                        // ERROR_CODE 003 marks enrollment records that are switched off for state
                        // reporting.
                        DataRow drRalvoBex = dt_detail.NewRow();
                        drRalvoBex["ERROR_STU"] = "Student: " + lastname + ", " + firstname + " Entry Date:" + entrydate.ToString();
                        drRalvoBex["ERROR_CODE"] = "003";
                        drRalvoBex["ERROR"] = "RalvoBex Process - Send One Student School Association: Enrollment history record is disabled for State Reporting.";
                        drRalvoBex["ZENRETIX_RunDuration"] = m_Watch.ElapsedMilliseconds.ToString();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drRalvoBex,
                            IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);
                    }

                    // Do post processing - like set keys to enrollment history
                    if (recalcReqdInfo.Count > 0)
                    {
                        // The queued assignments become one UPDATE for this enrollment row.
                        // Example: SET ActualDaysAttendance = 170, PossibleDaysAttendance =
                        // 180,OverrideTFS = 'A' WHERE StuRefNum=12345 AND SequenceID=2. Only rows
                        // that reached the processed branch can have anything queued.
                        string s_psql = " UPDATE " + enrHistTablename + " SET " + String.Join(",", recalcReqdInfo) +
                            " WHERE StuRefNum=" + stuRefNumSql + " AND SequenceID=" + enrSequenceID.ToString() + ";";
                        sqlQueries_AddKeysAfterPosting.Add(s_psql);
                    }
                }
            }
            else
            {
                DataRow drRalvoBex = dt_detail.NewRow();
                drRalvoBex["ERROR_STU"] = "RalvoBex Process - Send One Student School Association: Day 1 is not defined";
                drRalvoBex["ZENRETIX_RunDuration"] = m_Watch.ElapsedMilliseconds.ToString();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drRalvoBex,
                    IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);
            }


            // Each queued UPDATE is run separately, in queue order, after every enrollment row has
            // been posted.
            foreach (string ssq in sqlQueries_AddKeysAfterPosting)
            {
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(ssq, myConnection);
            }
        }
        else
        {
            // The only detail row for a call without a state ID names the student by the raw
            // stuRefNum.
            DataRow drRalvoBex = dt_detail.NewRow();
            drRalvoBex["ERROR_STU"] = "Student: " + stuRefNum;
            drRalvoBex["ERROR"] = "RalvoBex Process - Send One Student School Association: Student does not have a state ID.";
            drRalvoBex["ZENRETIX_RunDuration"] = m_Watch.ElapsedMilliseconds.ToString();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drRalvoBex,
                IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "Post", ref dt_detail);
        }

        // The closing debug line with the total elapsed milliseconds is appended on every path
        // that returns normally, including the no-state-ID path.
        IxteZa.Reporting.addDebugLineToDetail("Student: " + stuRefNum.ToString(),
              "SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable Completed",
              IxteZa.Reporting.RalvoBexResourceTypes.Undef,
              "None", ref dt_detail, m_Watch.ElapsedMilliseconds);

        m_Watch.Stop();
    }
    #endregion

}
