/*
 * Posts one student's special education program associations to the state API for a school year
 * and records every outcome as a row in the report table dt_detail. The method first reads the
 * integration settings row to decide whether special education sending is on. It then loads the
 * student's active SSEPA history rows and their non-primary disabilities. Each history row must
 * pass a begin-date check, then an end-date check, then a participation-level check before a
 * request body is built and posted. A row that fails a check gets an error report row instead of a
 * post, so each history row produces exactly one report row.
 */
#define Nebraska
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using Telerik.Web.UI;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Mail;
using ZENRETIXCoreWeb.Services;
using GalmeNia;
using SolviVex;
using BririVio;
using MelbeLix.Sdk;
using IxteZa;
using Hangfire;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using static IxteZa.enum_wrappers;

public partial class ralvobex_ne : ralvobex_zenretix
{
    public static void SendOneStudentSpecialEducationProgramAssociations_v7(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // A single stopwatch times the local work. It is restarted after each report row, so
        // ZENRETIX_RunDuration measures only the time since the previous row.
        Stopwatch sw = Stopwatch.StartNew();

        // The student table name is year-specific, but SpecialEdHistory and Disabilities are not,
        // so the queries below narrow those two tables with YearAsOfFall instead.
        string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string specialEdTableName = "SpecialEdHistory";
        string primaryDisabilityTable = "static_primarydisCodes_RalvoBex";
        string delayReasonCategoryXrefTable = "static_SpecialEdPartCTransitionDelayReason_NE";
        string disabilitiesTable = "Disabilities";
        // Only an enabled integration row with this vendor ID is read. If no such row exists,
        // dt_int is empty and sending stays enabled by default.
        string sqlVendorIntstring = $"SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, ApiUrl " +
            $"FROM {SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY)} " +
            $"WHERE IsEnabled=1 AND VendorID=5;";
        DataTable dt_int = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlVendorIntstring, myConnection);

        // One district ID serves as the key for both the program reference and the education
        // organization reference built below.
        int districtID_forEndpoints = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        bool isSpedSendEnabled = true;
        if (dt_int.Rows.Count > 0)
        {
            // Only the first matching row's flag is used. A false value routes control to the
            // final else branch, which writes a single "disabled" report row.
            isSpedSendEnabled = Convert.ToBoolean(dt_int.Rows[0]["IsSpecialEdEnabled"]);
        }

        //If IsSpecialEdEnabled check box is unticked, skip post
        if (isSpedSendEnabled == true)
        {
            // The first two characters of yearXXYY give the fall year. For example, "2324" becomes
            // "20" + "23" = 2023. A yearXXYY shorter than two characters makes Substring throw.
            short school_Year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

            // The TryParse result is ignored. A non-numeric stuRefNum leaves stuRefNumber at 0,
            // and the queries then match StuRefNum = 0.
            long.TryParse(stuRefNum, out long stuRefNumber);

            // The school-day table is loaded once and passed to both date validators for every
            // history row.
            DataTable dt_Days = Common_thread_safe.LoadDays(yearXXYY, myConnection);
            // Only history rows with SpecialEdStatus 1 and RecordType 'SSEPA' for this fall year
            // are selected, excluding students in grade 98. Dates are formatted as month/day/year
            // without leading zeros, such as "9/5/2023", and later read back with DateTime.Parse.
            // A NULL date formats to NULL, which ToString turns into "".
            string sql = $"Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , " +
                $"s.BuildingNumber , s.DbBuildingNumber , s.Grade , s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , " +
                $"IFNULL(s.SuffixName, '') AS SuffixName , s.StudentID AS LocalId , s.SpecialEducationDate , " +
                $"h.AutoSequenceID , h.SpecialEdStatus , Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate , " +
                $"Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate , h.ReasonExited , Date_Format(h.IepBeginDate, '%c/%e/%Y') " +
                $"AS IepBeginDate , Date_Format(h.IepEndDate, '%c/%e/%Y') AS IepEndDate , Date_Format(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , " +
                $"Date_Format(h.InitialSpecialEducationEntryDate, '%c/%e/%Y %T %p') AS InitialSpecialEducationEntryDate , " +
                $"h.PrimaryDisability , h.ProgramParticipationLevel , h.PartCTransitionDelayReasonDescriptor , c2b_delay.Descriptor AS TransitionDelayDescription , h.Service , h.Percentage , " +
                $"h.IsTakingAlternateTest , h.Setting , h.SpecialEducationHoursPerWeek , h.SchoolHoursPerWeek , dis.DisabilityDescription " +
                $" FROM {specialEdTableName} h " +
                $" JOIN {tableName} s ON s.StuRefNum = h.StuRefNum " +
                $" LEFT JOIN {primaryDisabilityTable} dis ON h.PrimaryDisability = dis.DisabilityCode " +
                $" LEFT JOIN {delayReasonCategoryXrefTable} c2b_delay ON c2b_delay.Code = h.PartCTransitionDelayReasonDescriptor " +
                $" WHERE h.StuRefNum={stuRefNumber} AND h.SpecialEdStatus = 1 " +
                $" AND h.RecordType = 'SSEPA' " +
                $" AND h.YearAsOfFall = {school_Year.ToString()} AND s.Grade!=98;";
            // Each row of dt becomes one candidate association, so a student with several active
            // history rows gets several posts.
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

            // This query excludes OrderOfDisability 1 because the primary disability comes from
            // the history row itself. It loads the remaining disabilities once for the student,
            // and they are appended to every association built below.
            string sql2 = $"SELECT d.AutoSequenceID , d.ParentAutoSequenceID , d.DisabilityCode , d.OrderOfDisability , " +
                $"s_d.DisabilityDescription " +
                $" FROM {disabilitiesTable} d " +
                $" JOIN {primaryDisabilityTable} s_d " +
                $" ON s_d.DisabilityCode = d.DisabilityCode " +
                $" WHERE YearAsOfFall = {school_Year.ToString()} AND StuRefNum = {stuRefNumber} " +
                $" AND OrderOfDisability != 1;";
            DataTable dt_sub = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql2, myConnection);

            short school_Year_unnormalized = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));


            // One API client built from the caller's configuration is reused for every post in the
            // loop.
            MelbeLix.Sdk.v7.Api.Resources.StudentSpecialEducationProgramAssociationsApi api = new MelbeLix.Sdk.v7.Api.Resources.StudentSpecialEducationProgramAssociationsApi(clientConfigV7);
            Dictionary<string, string> headers = new Dictionary<string, string>();
            string requestDuration = "";
            string retriesInvoked = "";
            string httpStatusCodes = "";
            if (dt.Rows.Count > 0)
            {
                // The student, program and organization references are the same for every history
                // row, so they are built once before the loop. The program type descriptor lookup
                // receives the shared descriptor table and the report table by ref.
                MelbeLix.Sdk.Models.Resources.RalvoBexStudentReference studentReference = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentReference(stateId);
                MelbeLix.Sdk.Models.Resources.RalvoBexProgramReference programReference = new MelbeLix.Sdk.Models.Resources.RalvoBexProgramReference(districtID_forEndpoints, "Special Education",
                       ralvobex_zenretix.GetDescriptorURLandValue("ProgramTypeDescriptor", "Special Education", System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference educationOrganizationReference = new MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(districtID_forEndpoints);

                // Each iteration ends by writing exactly one report row, whatever branch it takes.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string lastname = dt.Rows[i]["LastName"].ToString();
                    string firstname = dt.Rows[i]["FirstName"].ToString();
                    string programBeginDate = dt.Rows[i]["SpecialEdBeginDate"].ToString();
                    string programEndDate = dt.Rows[i]["SpecialEdEndDate"].ToString();

                    // The begin date is checked first. A row that fails gets an error report row
                    // with code 000 and is not posted, and its end date is then never checked.
                    if ((IsValidSpecialEducationProgramAssociationBeginDate(programBeginDate, dt_Days, yearXXYY, myConnection)))
                    {
                        // The end date is only checked after the begin date passes. The error
                        // message below says a blank end date is meant to be acceptable.
                        if ((IsValidSpecialEducationProgramAssociationEndDate(programEndDate, dt_Days, yearXXYY, myConnection)))
                        {
                            // PadLeft makes single-digit levels two characters wide, so "3"
                            // becomes "03". An empty value or "0" becomes "00", which is treated
                            // as "not set" and reported instead of posted.
                            var programParticipationLevel = dt.Rows[i]["ProgramParticipationLevel"].ToString().PadLeft(2, '0');
                            if (programParticipationLevel != "00")
                            {
                                var setting = dt.Rows[i]["Setting"].ToString();
                                var isTakingAlternateTest = Convert.ToBoolean(dt.Rows[i]["IsTakingAlternateTest"]);
                                string initialSpedEntryDate = dt.Rows[i]["InitialSpecialEducationEntryDate"].ToString();

                                // The same service string is tested by three independent helpers.
                                // Each helper that returns true adds one service entry, so a
                                // string can yield zero to three entries, with descriptor codes 1,
                                // 2 and 3 in that order.
                                var serviceString = dt.Rows[i]["Service"].ToString();
                                List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService> nSepa_programServices = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService>();
                                if (ServiceIncludesOccupationalTherapy(serviceString))
                                {
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService programService =
                                    new MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService(
                                        "uri://education.ne.gov/SpecialEducationProgramServiceDescriptor#1", true);
                                    nSepa_programServices.Add(programService);
                                }
                                if (ServiceIncludesPhysicalTherapy(serviceString))
                                {
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService programService =
                                    new MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService(
                                        "uri://education.ne.gov/SpecialEducationProgramServiceDescriptor#2", true);
                                    nSepa_programServices.Add(programService);
                                }
                                if (ServiceIncludesSpeechLanguageTherapy(serviceString))
                                {
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService programService =
                                    new MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService(
                                        "uri://education.ne.gov/SpecialEducationProgramServiceDescriptor#3", true);
                                    nSepa_programServices.Add(programService);
                                }

                                var nsepa_validDisabilities = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability>();
                                var primaryDisability = dt.Rows[i]["PrimaryDisability"].ToString();
                                primaryDisability = primaryDisability.Trim();
                                // A primary disability code of "0" sends no primary disability.
                                // Any other trimmed code is sent with order 1, matching the order
                                // 1 that the secondary query excludes.
                                if (primaryDisability != "0")
                                {
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability sepa_d =
                                                    new MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability(
                                                    "uri://education.ne.gov/DisabilityDescriptor#" + primaryDisability, null, null, 1, null);
                                    nsepa_validDisabilities.Add(sepa_d);
                                }
                                // Secondary disabilities keep the order stored in the database.
                                // Convert.ToInt32 throws if OrderOfDisability is NULL.
                                for (int repeat_i = 0; repeat_i < dt_sub.Rows.Count; repeat_i++)
                                {

                                    var disabilityCode = dt_sub.Rows[repeat_i]["DisabilityCode"].ToString();
                                    int orderOfDisability = Convert.ToInt32(dt_sub.Rows[repeat_i]["OrderOfDisability"]);
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability sepa_d =
                                                    new MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability(
                                                    "uri://education.ne.gov/DisabilityDescriptor#" + disabilityCode, null, null, orderOfDisability, null);
                                    nsepa_validDisabilities.Add(sepa_d);
                                }

                                // The constructor takes positional arguments. The long runs of
                                // nulls leave those optional fields unset in the body. The setting
                                // code is appended to the setting descriptor URI as stored, and
                                // the begin date has already passed validation before it is parsed
                                // here.
                                MelbeLix.Sdk.v7.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation sepa = new MelbeLix.Sdk.v7.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation(
                                 new Guid().ToString(),
                                DateTime.Parse(programBeginDate),
                                 educationOrganizationReference,
                                 programReference,
                                 studentReference,
                                 nsepa_validDisabilities,
                                 null, null, null, null, null, null, null, null,
                                 null, null, null, null, null,
                                 null, null, null, null, null, null,
                                 nsepa_programServices,
                                "uri://education.ne.gov/SpecialEducationSettingDescriptor#" + setting);
                                // Weekly hours are only sent for fall years 2019 and earlier. For
                                // a year such as 2023, neither hours field is set on the body.
                                if (school_Year <= (short)2019)
                                {
                                    // Any conversion failure, such as a NULL or a non-numeric
                                    // value, is swallowed and the hours are sent as 0.0, so a bad
                                    // value never stops the post.
                                    double double_hr_week = 0.0;
                                    try
                                    {
                                        double_hr_week = Convert.ToDouble(dt.Rows[i]["SpecialEducationHoursPerWeek"]);
                                    }
                                    catch
                                    { }
                                    sepa.SpecialEducationHoursPerWeek = double_hr_week;
                                    double school_hr_week = 0.0;
                                    try
                                    {
                                        school_hr_week = Convert.ToDouble(dt.Rows[i]["SchoolHoursPerWeek"]);
                                    }
                                    catch
                                    { }
                                    sepa.SchoolHoursPerWeek = school_hr_week;
                                }
                                // A blank end date means the column was NULL. In that case EndDate
                                // is left unset rather than parsed.
                                if (programEndDate != "")
                                {
                                    sepa.EndDate = DateTime.Parse(programEndDate);
                                }
                                var reasonExited = dt.Rows[i]["ReasonExited"].ToString();
                                // A ReasonExited of "0" sends no exit reason descriptor.
                                if (reasonExited != "0")
                                {
                                    sepa.ReasonExitedDescriptor =
                                        "uri://education.ne.gov/ReasonExitedDescriptor#" + reasonExited;
                                }
                                // The IEP dates are optional in the same way. Each one is parsed
                                // only when the query returned a non-NULL value.
                                var iepBeginDate = dt.Rows[i]["IepBeginDate"].ToString();
                                if (iepBeginDate != "")
                                {
                                    sepa.IepBeginDate = DateTime.Parse(iepBeginDate);
                                }
                                var iepEndDate = dt.Rows[i]["IepEndDate"].ToString();
                                if (iepEndDate != "")
                                {
                                    sepa.IepEndDate = DateTime.Parse(iepEndDate);
                                }

                                MelbeLix.Sdk.v7.Models.Resources.StudentSpecialEducationProgramAssociationExtensions ext =
                                   new MelbeLix.Sdk.v7.Models.Resources.StudentSpecialEducationProgramAssociationExtensions();
                                MelbeLix.Sdk.v7.Models.Resources.NeStudentSpecialEducationProgramAssociationExtension nSepa_ext =
                                    new MelbeLix.Sdk.v7.Models.Resources.NeStudentSpecialEducationProgramAssociationExtension();
                                // The state extension carries the alternate-test flag and the
                                // zero-padded participation level, so level "3" is sent as
                                // descriptor "#03".
                                nSepa_ext.ToTakeAlternateAssessment = isTakingAlternateTest;
                                nSepa_ext.SpecialEducationProgramDescriptor = "uri://education.ne.gov/SpecialEducationProgramDescriptor#" + programParticipationLevel;

                                if (initialSpedEntryDate != "")
                                {
                                    nSepa_ext.InitialSpecialEducationEntryDate = DateTime.Parse(initialSpedEntryDate);
                                }

                                // The delay reason descriptor is only added for fall years 2023
                                // and later, and only when the history row has a value. For 2022,
                                // nothing is added, even if a code is stored.
                                if (!string.IsNullOrEmpty($"{school_Year}"))
                                {

                                    if (int.TryParse($"{school_Year}", out int number) && number >= 2023)
                                    {
                                        string cleanDesc = dt.Rows[i]["PartCTransitionDelayReasonDescriptor"].ToString();
                                        if (!string.IsNullOrEmpty(cleanDesc))
                                        {
                                            nSepa_ext.PartCTransitionDelayReasonDescriptor = "uri://education.ne.gov/PartCTransitionDelayReasonDescriptor#" + cleanDesc;
                                        }
                                    }
                                }
                                // The extension object must be attached to the body before
                                // posting, or the state fields are not serialized.
                                ext.Ne = nSepa_ext;
                                sepa.Ext = ext;
                                //--------------------------------------------------END OF BODY CONSTRUCTION, START THE ACTUAL POST-----------------------------------------------------------

                                int HTTPstatus = 0;
                                string HTTPerrorMessage = "";
                                // These values are reset on every row. Without the reset, a post
                                // that throws ApiException would leave the previous row's
                                // duration, retry count and status codes in this row's report.
                                headers.Clear();
                                requestDuration = "";
                                retriesInvoked = "";
                                httpStatusCodes = "";

                                try
                                {
                                    // TryGetValue sets each out value to null when a header is
                                    // missing, so any of the three report fields can come back
                                    // empty even on success.
                                    var response = api.PostStudentSpecialEducationProgramAssociationWithHttpInfo(sepa);
                                    HTTPstatus = response.StatusCode;
                                    headers = (Dictionary<string, string>)response.Headers;
                                    headers?.TryGetValue("ElapsedMilliseconds", out requestDuration);
                                    headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                                    headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                                }
                                catch (MelbeLix.Sdk.Client.ApiException e)
                                {
                                    HTTPstatus = e.ErrorCode;
                                    HTTPerrorMessage = e.Message;
                                }

                                // Both successful and failed posts produce this row. On success,
                                // HTTPerrorMessage is "", so ERROR holds only "SSEPA" and the
                                // status code. JSON_SENT stores the serialized body for later
                                // inspection.
                                DataRow drDetail = dt_detail.NewRow();
                                drDetail["ERROR_STU"] = "Student: " + lastname + ", " + firstname + "   " + programBeginDate;
                                drDetail["ERROR"] = "SSEPA " + HTTPstatus.ToString() + " " + HTTPerrorMessage;
                                drDetail["ERROR_CODE"] = HTTPstatus.ToString();
                                drDetail["JSON_SENT"] = sepa.ToJson();
                                drDetail["API_RunDuration"] = requestDuration;
                                drDetail["RetriesInvoked"] = retriesInvoked;
                                drDetail["HttpStatusCodes"] = httpStatusCodes;
                                // The elapsed time here covers everything since the previous
                                // report row, including the HTTP call. Restarting right after it
                                // starts the next row's timing from zero.
                                drDetail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                sw.Restart();
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(drDetail, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "Post", ref dt_detail);


                            }
                            else
                            {
                                // This branch is taken when the padded participation level is
                                // "00". It is reported with action "Send" and has no ERROR_CODE or
                                // ERROR_STU.
                                DataRow drDetail = dt_detail.NewRow();
                                drDetail["ERROR"] = "Special Education History - Program Participation Level is not set for student: " + lastname + ", " + firstname + "   " + programBeginDate;
                                drDetail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                sw.Restart();
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(drDetail, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "Send", ref dt_detail);
                            }
                        }
                        else
                        {
                            // An end-date failure uses code 000 to separate local validation
                            // failures from real HTTP status codes in the report.
                            DataRow drDetail = dt_detail.NewRow();
                            drDetail["ERROR_STU"] = "Student: " + lastname + ", " + firstname + "  End Date: " + programEndDate;
                            drDetail["ERROR"] = "Not a valid end date for this program. Must be blank " +
                                "or have a valid date on or between the First Day of School and the Last Day of School. ";
                            drDetail["ERROR_CODE"] = "000";
                            drDetail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                            sw.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(drDetail, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "post", ref dt_detail);
                        }
                    }
                    else
                    {
                        // For begin-date failures, the student label is prefixed with "SSEPA",
                        // unlike the end-date branch.
                        DataRow drDetail = dt_detail.NewRow();
                        drDetail["ERROR_STU"] = "SSEPA Student: " + lastname + ", " + firstname + "  Begin Date: " + programBeginDate;
                        drDetail["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or " +
                            "between the First Day of School and the Last Day of School. ";
                        drDetail["ERROR_CODE"] = "000";
                        drDetail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                        sw.Restart();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(drDetail, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "post", ref dt_detail);
                    }
                }
            }
        }
        else
        {
            // When sending is disabled, no student data is queried and this is the only report row
            // written. The stopwatch is not restarted because nothing else is timed afterward.
            DataRow drDetail = dt_detail.NewRow();
            drDetail["ERROR"] = "Posting of Special Education resources is disabled.  To enable, select File-Administrator Options and click the RalvoBex Settings link.";
            drDetail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(drDetail, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "Send", ref dt_detail);
        }
        return;
    }
}
