/*
 * Sends one student's special education program associations to a remote API and records one
 * report row per attempt in the shared detail table. It first checks whether the enabled
 * integration row turns special education off. If it is on, it loads the student's active history
 * records and secondary disabilities for the fall year. Each record's begin and end dates and
 * participation level are then checked, and an association object with services, disabilities and
 * state extension fields is built and posted. The stopwatch restarts after every report row, so
 * each reported duration covers only the work since the previous row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Web.Services;
using Ionic.Zip;
using ZENRETIX_WebAPIClient;
using GalmeNia;
using PrireTiaFunctions;
using SolviVex;
using IxteZa;
using ZENRETIXEmailAndTextThreadSafe;
using ZENRETIXIntegrationsGoogle;
using ZENRETIXIntegrationsVendorAPINamespace;
using KellermanSoftware.NetEmailValidation;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using RestSharp;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Expects yearXXYY to start with at least four digits, the first two being the fall year's
    /// last two digits, and expects dt_detail to already hold the columns written below. Each
    /// history record produces exactly one row in dt_detail: either the post result or a validation
    /// message. When the feature is disabled, a single explanatory row is written instead.
    /// </summary>
    public static void SendOneStudentSpecialEducationProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Times the local processing reported in ZENRETIX_RunDuration; it is restarted after each
        // report row except the disabled-feature row.
        Stopwatch zenretixStopWatch = Stopwatch.StartNew();
        // Resolves the year-specific students table that the history query joins against.
        string sAYearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string specialEdHistory = "SpecialEdHistory";
        string SpecialEdDisabilityVieworTable = "static_primarydisCodes_RalvoBex";
        string sqlTableName = "static_SpecialEdPartCTransitionDelayReason_NE";
        string DisabilitiesTableName = "Disabilities";
        var integrationsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        // Reads only the enabled row for this vendor id; its IsSpecialEdEnabled flag is the only
        // thing that can switch posting off.
        var dtIntegrations = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, ApiUrl FROM " + integrationsTablename + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", myConnection);
        int nLeaLocalId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        // Defaults to on, so if no enabled integration row exists the associations are still sent.
        var enableSpecialEdFeature = true;
        if (dtIntegrations.Rows.Count > 0)
        {
            // Convert.ToBoolean throws if the column is NULL, so the row must carry a value.
            enableSpecialEdFeature = Convert.ToBoolean(dtIntegrations.Rows[0]["IsSpecialEdEnabled"]); //  nebraska
        }
        if (enableSpecialEdFeature)
        {
            // Builds the four-digit fall year from the first two characters, e.g. "2324" gives
            // "20"+"23" = 2023; a non-numeric prefix makes Convert.ToInt16 throw.
            short fallYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            // School-day data handed to both date validators below.
            DataTable dtDays = Common_thread_safe.LoadDays(yearXXYY, myConnection);
            // The student key is concatenated into SQL text, so it is escaped first; a null key
            // becomes an empty string.
            string safeStuRefNum = MySqlHelper.EscapeString(stuRefNum ?? "");
            #region Determine if there are any SSEPAs to send
            // Selects the student's active (status 1) SSEPA history records for the fall year,
            // skipping grade 98. The left joins keep a record even when its disability or delay
            // code has no description. A NULL date formats to NULL, and DBNull.ToString() returns
            // "", which is why the empty-string checks further down mean "no date". '%c/%e/%Y'
            // gives unpadded values such as 9/5/2023.
            DataTable dtSSEPA = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum " +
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
                ", s.SpecialEducationDate " +
                ", h.AutoSequenceID " +
                ", h.SpecialEdStatus " +
                ", Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate " +
                ", Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate " +
                ", h.ReasonExited " +
                ", Date_Format(h.IepBeginDate, '%c/%e/%Y') AS IepBeginDate " +
                ", Date_Format(h.IepEndDate, '%c/%e/%Y') AS IepEndDate " +
                ", Date_Format(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                ", Date_Format(h.InitialSpecialEducationEntryDate, '%c/%e/%Y %T %p') AS InitialSpecialEducationEntryDate " +
                ", h.PrimaryDisability " +
                ", h.ProgramParticipationLevel " +
                ", h.PartCTransitionDelayReasonDescriptor " +
                ", c2b_delay.Descriptor AS TransitionDelayDescription " +
                ", h.Service " +
                ", h.Percentage " +
                ", h.IsTakingAlternateTest " +
                ", h.Setting " +
                ", h.SpecialEducationHoursPerWeek " +
                ", h.SchoolHoursPerWeek " +
                ", dis.DisabilityDescription " +
                " FROM " + specialEdHistory + " h " +
                " JOIN " + sAYearTablename + " s ON s.StuRefNum = h.StuRefNum " +
                " LEFT JOIN " + SpecialEdDisabilityVieworTable + " dis ON h.PrimaryDisability = dis.DisabilityCode " +
                " LEFT JOIN " + sqlTableName + " c2b_delay ON c2b_delay.Code = h.PartCTransitionDelayReasonDescriptor " +
                " WHERE h.StuRefNum='" + safeStuRefNum + "'" +
                 " AND h.SpecialEdStatus = 1 " +
                 " AND h.RecordType = 'SSEPA'" +
                 " AND h.YearAsOfFall = " + fallYear.ToString() +
                 " AND s.Grade!=98;", myConnection);
            // Loads the secondary disabilities (order other than 1) for the student and year; the
            // inner join drops codes with no description. The list is not keyed to a history
            // record, so every record of the student receives the same secondary list.
            DataTable dtDisabilities = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
            "d.AutoSequenceID, d.ParentAutoSequenceID, d.DisabilityCode, d.OrderOfDisability, " +
            " s_d.DisabilityDescription " +
            " FROM " + DisabilitiesTableName + " d " +
            " JOIN " + SpecialEdDisabilityVieworTable + " s_d " +
            " ON s_d.DisabilityCode = d.DisabilityCode " +
            " WHERE YearAsOfFall = " + fallYear.ToString() + " AND StuRefNum = '" + safeStuRefNum + "' AND OrderOfDisability != 1;", myConnection);
            #endregion
            // Takes the second pair of digits, e.g. "2324" gives 2024.
            short yearfall = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
            #region Send Students
            // Client built from the supplied configuration; it is used for every post in the loop.
            MelbeLix.Sdk.Api.Resources.StudentSpecialEducationProgramAssociationsApi apiStudentSpecialEducationProgramAssociations = new MelbeLix.Sdk.Api.Resources.StudentSpecialEducationProgramAssociationsApi(clientConfigV7);
            #region Post SSEPAs
            // Headers and the three diagnostic strings are reused across iterations and cleared
            // before each post.
            Dictionary<string, string> headers = new Dictionary<string, string>();
            string retriesInvoked = "";
            string httpStatusCodes = "";
            string API_RunDuration = "";
            // With no qualifying history records nothing is posted and no report row is added.
            if (dtSSEPA.Rows.Count > 0)
            {
                // Student, program and organization references are built once and shared by every
                // association posted for this student.
                MelbeLix.Sdk.Models.Resources.RalvoBexStudentReference sStudentReference = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentReference(stateId, null);

                // The program type descriptor is looked up once through the shared descriptor
                // table, with DateTime.Now passed as the date.
                MelbeLix.Sdk.Models.Resources.RalvoBexProgramReference sProgramReference = new MelbeLix.Sdk.Models.Resources.RalvoBexProgramReference(nLeaLocalId, "Special Education", GetDescriptorURLandValue("ProgramTypeDescriptor", "Special Education", DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null);
                MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference sEducationOrganizationReference = new MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(nLeaLocalId, null);
                // Each record passes through three gates in order: begin date, end date, then
                // participation level. The first one that fails writes its own report row and
                // skips the post.
                for (int i = 0; i < dtSSEPA.Rows.Count; i++)
                {
                    string LastName = dtSSEPA.Rows[i]["LastName"].ToString();
                    string FirstName = dtSSEPA.Rows[i]["FirstName"].ToString();
                    string SpecialEdBeginDate = dtSSEPA.Rows[i]["SpecialEdBeginDate"].ToString();
                    string SpecialEdEndDate = dtSSEPA.Rows[i]["SpecialEdEndDate"].ToString();

                    // Validated against the loaded school days; a failure skips the end-date check
                    // entirely.
                    if (IsValidSpecialEducationProgramAssociationBeginDate(SpecialEdBeginDate, dtDays, yearXXYY, myConnection))
                    {
                        if (IsValidSpecialEducationProgramAssociationEndDate(SpecialEdEndDate, dtDays, yearXXYY, myConnection))
                        {
                            // Pads to two characters, e.g. "5" becomes "05". A value of "0", or an
                            // empty/NULL value, ends up as "00", which is treated as not set.
                            var programParticipationLevel = dtSSEPA.Rows[i]["ProgramParticipationLevel"].ToString().PadLeft(2, '0');
                            if (programParticipationLevel != "00")
                            {
                                string setting = dtSSEPA.Rows[i]["Setting"].ToString();
                                // Convert.ToBoolean throws on a NULL column, so
                                // IsTakingAlternateTest must be populated.
                                bool IsTakingAlternateAssessment = Convert.ToBoolean(dtSSEPA.Rows[i]["IsTakingAlternateTest"]);
                                string InitialSpecialEducationEntryDate = dtSSEPA.Rows[i]["InitialSpecialEducationEntryDate"].ToString();
                                string services = dtSSEPA.Rows[i]["Service"].ToString();
                                // May stay empty when the service text matches none of the three
                                // checks.
                                List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService> sServices = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService>();
                                // The three checks are independent, so one record can carry
                                // several services, each sent with descriptor suffix 1, 2 or 3.
                                if (ServiceIncludesOccupationalTherapy(services))
                                {
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService occupationalTherapy = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService("uri://education.ne.gov/SpecialEducationProgramServiceDescriptor#1", true, null, null, null);
                                    sServices.Add(occupationalTherapy);
                                }
                                if (ServiceIncludesPhysicalTherapy(services))
                                {
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService physicalTherapy = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService("uri://education.ne.gov/SpecialEducationProgramServiceDescriptor#2", true, null, null, null);
                                    sServices.Add(physicalTherapy);
                                }
                                if (ServiceIncludesSpeechLanguageTherapy(services))
                                {
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService slp = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService("uri://education.ne.gov/SpecialEducationProgramServiceDescriptor#3", true, null, null, null);
                                    sServices.Add(slp);
                                }

                                List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability> Disabilities = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability>();
                                string PrimaryDisability = dtSSEPA.Rows[i]["PrimaryDisability"].ToString();
                                // Trimmed so that padded values such as " 0" still count as no
                                // primary disability.
                                PrimaryDisability = PrimaryDisability.Trim();
                                // "0" means there is no primary disability. Otherwise it is sent
                                // with order 1, which the secondary query excludes, so the two
                                // sources do not overlap.
                                if (PrimaryDisability != "0")
                                {
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability sPrimaryDisability = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability("uri://education.ne.gov/DisabilityDescriptor#" + PrimaryDisability, null, null, 1, null);
                                    Disabilities.Add(sPrimaryDisability);
                                }
                                // Secondary entries keep their stored order value.
                                for (int x = 0; x < dtDisabilities.Rows.Count; x++)
                                {
                                    string DisabilityCode = dtDisabilities.Rows[x]["DisabilityCode"].ToString();
                                    int OrderOfDisability = Convert.ToInt32(dtDisabilities.Rows[x]["OrderOfDisability"]);
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability sDisability = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability("uri://education.ne.gov/DisabilityDescriptor#" + DisabilityCode, null, null, OrderOfDisability, null);
                                    Disabilities.Add(sDisability);
                                }

                                // Begin date is parsed from the m/d/yyyy text already accepted by
                                // the validator; DateTime.Parse uses the current culture. The
                                // setting code is appended directly to the setting descriptor.
                                MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation sStudentSpecialEducationProgramAssociation = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation(Guid.Empty.ToString(), DateTime.Parse(SpecialEdBeginDate), sEducationOrganizationReference, sProgramReference, sStudentReference, Disabilities, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, sServices, "uri://education.ne.gov/SpecialEducationSettingDescriptor#" + setting, null, null, null);
                                // Weekly hours are sent only for fall years up to 2019, e.g. 2019
                                // sends them and 2020 omits them.
                                if (fallYear <= 2019)
                                {
                                    double SpecialEducationHoursPerWeek = 0;
                                    // A NULL or non-numeric value makes the conversion throw, and
                                    // the hours are then sent as 0.
                                    try
                                    {
                                        SpecialEducationHoursPerWeek = Convert.ToDouble(dtSSEPA.Rows[i]["SpecialEducationHoursPerWeek"]);
                                    }
                                    catch { }// no big deal
                                    sStudentSpecialEducationProgramAssociation.SpecialEducationHoursPerWeek = SpecialEducationHoursPerWeek;

                                    double SchoolHoursPerWeek = 0;
                                    try
                                    {
                                        SchoolHoursPerWeek = Convert.ToDouble(dtSSEPA.Rows[i]["SchoolHoursPerWeek"]);
                                    }
                                    catch { }// no big deal
                                    sStudentSpecialEducationProgramAssociation.SchoolHoursPerWeek = SchoolHoursPerWeek;
                                }
                                // A blank end date leaves EndDate unset, so the association is
                                // posted as open-ended.
                                if (SpecialEdEndDate != "")
                                {
                                    sStudentSpecialEducationProgramAssociation.EndDate = DateTime.Parse(SpecialEdEndDate);
                                }
                                string ReasonExited = dtSSEPA.Rows[i]["ReasonExited"].ToString();
                                // "0" means no exit reason, and the descriptor is then left unset.
                                if (ReasonExited != "0")
                                {
                                    sStudentSpecialEducationProgramAssociation.ReasonExitedDescriptor = "uri://education.ne.gov/ReasonExitedDescriptor#" + ReasonExited;
                                }
                                string IepBeginDate = dtSSEPA.Rows[i]["IepBeginDate"].ToString();
                                if (IepBeginDate != "")
                                {
                                    sStudentSpecialEducationProgramAssociation.IepBeginDate = DateTime.Parse(IepBeginDate);
                                }
                                string IepEndDate = dtSSEPA.Rows[i]["IepEndDate"].ToString();
                                if (IepEndDate != "")
                                {
                                    sStudentSpecialEducationProgramAssociation.IepEndDate = DateTime.Parse(IepEndDate);
                                }
                                // State-specific fields travel in the Ne extension attached to the
                                // association.
                                MelbeLix.Sdk.Models.Resources.StudentSpecialEducationProgramAssociationExtensions ext = new MelbeLix.Sdk.Models.Resources.StudentSpecialEducationProgramAssociationExtensions(null);
                                MelbeLix.Sdk.Models.Resources.NeStudentSpecialEducationProgramAssociationExtension neExtension = new MelbeLix.Sdk.Models.Resources.NeStudentSpecialEducationProgramAssociationExtension(null, null, null, null);
                                neExtension.ToTakeAlternateAssessment = IsTakingAlternateAssessment;
                                // Uses the padded participation level, e.g. "05".
                                neExtension.SpecialEducationProgramDescriptor = "uri://education.ne.gov/SpecialEducationProgramDescriptor#" + programParticipationLevel;
                                // This date was formatted with a time part, which DateTime.Parse
                                // also accepts.
                                if (InitialSpecialEducationEntryDate != "")
                                {
                                    neExtension.InitialSpecialEducationEntryDate = DateTime.Parse(InitialSpecialEducationEntryDate);
                                }
                                ext.Ne = neExtension;
                                sStudentSpecialEducationProgramAssociation.Ext = ext;
                                int statusCode = 0;
                                string errorMessage = "";
                                // Reset so that values from the previous post cannot leak into
                                // this record's report row.
                                headers.Clear();
                                API_RunDuration = "";
                                retriesInvoked = "";
                                httpStatusCodes = "";
                                try
                                {
                                    // The WithHttpInfo variant is used to obtain both the status
                                    // code and the response headers.
                                    var resp = apiStudentSpecialEducationProgramAssociations.PostStudentSpecialEducationProgramAssociationWithHttpInfo(sStudentSpecialEducationProgramAssociation);
                                    statusCode = resp.StatusCode;
                                    headers = (Dictionary<string, string>)resp.Headers;
                                    // TryGetValue sets its out value to null when a header is
                                    // absent, so a missing header leaves that diagnostic null.
                                    headers?.TryGetValue("ElapsedMilliseconds", out API_RunDuration);
                                    headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                                    headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                                }
                                catch (MelbeLix.Sdk.Client.ApiException ex)
                                {
                                    statusCode = ex.ErrorCode;
                                    errorMessage = ex.Message;
                                }
                                // A report row is written on success and failure alike; for
                                // example, a success with status 201 gives ERROR "SSEPA 201 " with
                                // an empty message.
                                DataRow rErrorRow = dt_detail.NewRow();
                                rErrorRow["ERROR_STU"] = "Student: " + LastName + ", " + FirstName + "   " + SpecialEdBeginDate;
                                rErrorRow["ERROR"] = "SSEPA " + statusCode.ToString() + " " + errorMessage;
                                rErrorRow["ERROR_CODE"] = statusCode.ToString();
                                // Stores the serialized payload so that a rejected post can be
                                // inspected against what was actually sent.
                                rErrorRow["JSON_SENT"] = sStudentSpecialEducationProgramAssociation.ToJson();
                                rErrorRow["API_RunDuration"] = API_RunDuration;
                                rErrorRow["RetriesInvoked"] = retriesInvoked;
                                rErrorRow["HttpStatusCodes"] = httpStatusCodes;
                                rErrorRow["ZENRETIX_RunDuration"] = zenretixStopWatch.ElapsedMilliseconds.ToString();
                                // Restarted so the next row's duration counts only its own work.
                                zenretixStopWatch.Restart();
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(rErrorRow, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, "Post", ref dt_detail);
                            }
                            else
                            {
                                // The record is not posted because it has no participation level;
                                // only a message is logged.
                                DataRow rErrorRow = dt_detail.NewRow();
                                rErrorRow["ERROR"] = "Special Education History - Program Participation Level is not set for student: " + LastName + ", " + FirstName + "   " + SpecialEdBeginDate;
                                rErrorRow["ZENRETIX_RunDuration"] = zenretixStopWatch.ElapsedMilliseconds.ToString();
                                zenretixStopWatch.Restart();
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(rErrorRow, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, "Send", ref dt_detail);
                            }
                        }
                        else
                        {

                            // Failed end-date validation is reported with code "000" and no post
                            // is attempted.
                            DataRow rErrorRow = dt_detail.NewRow();
                            rErrorRow["ERROR_STU"] = "Student: " + LastName + ", " + FirstName + "  End Date: " + SpecialEdEndDate;
                            rErrorRow["ERROR"] = "Not a valid end date for this program. Must be blank or have a valid date on or between the First Day of School and the Last Day of School. ";
                            rErrorRow["ERROR_CODE"] = "000";
                            rErrorRow["ZENRETIX_RunDuration"] = zenretixStopWatch.ElapsedMilliseconds.ToString();
                            zenretixStopWatch.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(rErrorRow, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, "post", ref dt_detail);

                        }
                    }
                    else
                    {

                        // Failed begin-date validation is reported with code "000" and no post is
                        // attempted.
                        DataRow rErrorRow = dt_detail.NewRow();
                        rErrorRow["ERROR_STU"] = "SSEPA Student: " + LastName + ", " + FirstName + "  Begin Date: " + SpecialEdBeginDate;
                        rErrorRow["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                        rErrorRow["ERROR_CODE"] = "000";
                        rErrorRow["ZENRETIX_RunDuration"] = zenretixStopWatch.ElapsedMilliseconds.ToString();
                        zenretixStopWatch.Restart();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(rErrorRow, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, "post", ref dt_detail);

                    }
                }
            }
            #endregion Post SSEPAs
            #endregion Send Students
        }
        else
        {
            // Reached only when the integration row disables special education; one row explains
            // how to turn the feature back on.
            DataRow r2 = dt_detail.NewRow();
            r2["ERROR"] = "Posting of Special Education resources is disabled.  To enable, select File-Administrator Options and click the RalvoBex Settings link.";
            r2["ZENRETIX_RunDuration"] = zenretixStopWatch.ElapsedMilliseconds.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(r2, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, "Send", ref dt_detail);
        }
    }
}
