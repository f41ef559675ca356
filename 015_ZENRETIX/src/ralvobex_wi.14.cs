/*
 * Pulls student program association records from a paged remote API and, for special education
 * eligibility, rewrites one school year's rows in a local MySQL history table.
 * QueryStudentMigrantEducationProgramAssociations requests pages by offset until its offset
 * reaches a running total, logs one detail row per page and then a summary row. The three
 * RetrieveStudentSpecialEducationProgramEligibilityAssociation methods run the same steps against
 * different SDK namespaces (v3, v6 and unversioned). Each loads the year's state-reported students
 * and fetches the associations. It matches each record to exactly one local student by state ID,
 * deletes that year's old SSEPEA rows before the first insert, then inserts the record. All of
 * them append report rows to the dt_detail table passed by ref.
 */
using DormeRel.Sdk;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using GalmeNia;
using SolviVex;
using IxteZa;
using static IxteZa.Reporting;

public partial class ralvobex_wi : ralvobex_zenretix
{

    /// <summary>
    /// Returns every association the API yields for the optional stateId and
    /// educationOrganizationId filters, collected page by page. dt_detail gets one countable row
    /// per request plus one summary row at the end.
    /// </summary>
    private static List<RalvoBexStudentMigrantEducationProgramAssociation> QueryStudentMigrantEducationProgramAssociations(Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, int? educationOrganizationId = null)
    {
        // Measures the whole method across all pages, so each page's row records the elapsed time
        // so far, not that page's own time.
        Stopwatch ZENRETIX_Stopwatch = Stopwatch.StartNew();

        StudentMigrantEducationProgramAssociationsApi apiInstance = new(clientConfigV7);
        // Starts at -1 so that a failure on the first request, before any response, is reported
        // with ERROR_CODE -1; a later failure keeps the previous page's status.
        var code = -1;
        // Index of the next record to request; after each successful page it equals the number of
        // records collected so far.
        int offset = 0;
        string Total_Count = "";
        // Drives the loop condition offset < totalCount; it holds either the server's Total-Count
        // header or a value set below to force another page or stop.
        int totalCount = 0;
        Dictionary<string, string> Header_Info = new();
        List<RalvoBexStudentMigrantEducationProgramAssociation> allAssociations = new();
        string apiProcessTime = "";
        string retries = "";
        string status_code = "";
        // apiTime and retriesTime sum the per-page header values for the summary line, while the
        // string variables above hold only the latest page's values.
        int apiTime = 0;
        int retriesTime = 0;
        do
        {
            // The row is created before the try so the catch and finally blocks can both fill it
            // before it is added below.
            DataRow dr = dt_detail.NewRow();
            int count = 0;
            try
            {
                // requestTotalCount asks the server to include the Total-Count header; apiLimit
                // caps the page size.
                var result = apiInstance.GetStudentMigrantEducationProgramAssociationsWithHttpInfo(
                    offset: offset,
                    limit: apiLimit,
                    totalCount: requestTotalCount,
                    stateId: stateId, educationOrganizationId: educationOrganizationId);

                code = result.StatusCode;
                Header_Info = (Dictionary<string, string>)result.Headers;
                count = result.Data?.Count ?? 0;
                // Without the header the total falls back to records already held plus this page,
                // e.g. 200 collected + 100 received gives 300.
                totalCount = Header_Info.TryGetValue("Total-Count", out Total_Count)
                    ? int.Parse(Total_Count)
                    : allAssociations.Count + count;
                // TryGetValue sets the out variable to null when the header is absent.
                Header_Info?.TryGetValue("ElapsedMilliseconds", out apiProcessTime);
                Header_Info?.TryGetValue("RetriesInvoked", out retries);
                Header_Info?.TryGetValue("HttpStatusCodes", out status_code);

                // Both parses need the ElapsedMilliseconds and RetriesInvoked headers to hold
                // integer text; otherwise the exception goes to the catch block, which ends
                // paging.
                apiTime += int.Parse(apiProcessTime);
                retriesTime += int.Parse(retries);
                allAssociations.AddRange(result.Data);
                // The next request starts right after the last record received.
                offset = allAssociations.Count;
                // A page shorter than apiLimit is the last one; setting totalCount to offset makes
                // the loop condition false. Example with apiLimit 100 and 250 records: the third
                // page returns 50, so offset = totalCount = 250 and the loop stops.
                if (count > 0 && count < apiLimit)
                {
                    offset = totalCount = allAssociations.Count;
                }
                else if (!requestTotalCount && count > 0 && count == apiLimit)
                {
                    // With no server total, a full page cannot show whether more records exist, so
                    // the total is kept one past the offset to force one more request; after two
                    // full pages of 100, offset is 200 and totalCount 201.
                    totalCount = offset + 1;
                }
                else if (count == 0)
                {
                    // When the header was requested, an empty page with offset still below
                    // Total-Count would request the same offset forever; throwing sends control to
                    // the catch, which sets offset to totalCount and ends the loop.
                    if (requestTotalCount)
                    {
                        // To ensure the above doesn't repeatedly run and freeze everything. Can only happen if 'Total-Count' is 0 when countTotal request was sent
                        throw new Exception($"Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        // An empty page after an exact multiple of the limit ends paging, e.g. 200
                        // records at limit 100: the third call returns 0 and offset = totalCount =
                        // 200.
                        offset = totalCount = allAssociations.Count;
                    }
                }
            }
            catch (Exception e)
            {
                dr["ERROR"] = e.Message;
                // Any error ends the loop, since offset then equals totalCount; an error on the
                // first page before totalCount is set leaves both at 0.
                offset = totalCount;
            }
            finally
            {
                // Runs on success and failure alike, so every row carries a status code.
                dr["ERROR_CODE"] = code.ToString();
            }

            // Labels the row with the query name and whichever filters were supplied.
            dr["ERROR_STU"] = "QueryStudentMigrantEducationProgramAssociations:" + (!string.IsNullOrEmpty(stateId) ? " for stateId: " + stateId : "") + (educationOrganizationId != null ? " for educationOrganizationId: " + educationOrganizationId.ToString() : "");
            // These three values come from the most recent header read, so after a failure they
            // may be the previous page's values, or null if no header was read yet.
            dr["API_RunDuration"] = apiProcessTime;
            dr["RetriesInvoked"] = retries;
            dr["HttpStatusCodes"] = status_code;
            dr["ZENRETIX_RunDuration"] = ZENRETIX_Stopwatch.ElapsedMilliseconds.ToString();
            // count is this page's record count, or 0 when the request failed before it was set.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.Students_Migrant_Education_Program_Associations, "Get", ref dt_detail, nameof(QueryStudentMigrantEducationProgramAssociations), "ralvobex_wi.cs", 15311, count);
        } while (offset < totalCount);
        // The summary reports the total collected and the summed API time and retries from all
        // pages.
        Reporting.addSummaryLineToDetail("Total Student Migrant Education Program Association Found :" + allAssociations.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.Students_Migrant_Education_Program_Associations, "004", false, apiTime.ToString(), retriesTime.ToString(), "", ZENRETIX_Stopwatch.ElapsedMilliseconds.ToString());
        return allAssociations;
    }

    /// <summary>
    /// Rewrites the SSEPEA rows of SpecialEdHistory for the year in yearXXYY from associations
    /// returned through the v3 SDK. It changes nothing when the year has no state-reported students
    /// or the LEA id is 0.
    /// </summary>
    public static void RetrieveStudentSpecialEducationProgramEligibilityAssociation_v3(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string yearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename(ZENRETIXThreadSafe_Info.Constants_Thread_Safe.SchemaTableTypes_thread_safe.Students, yearXXYY);
        string specialEdHistory = "SpecialEdHistory";
        string tableNameContacts = "StuContactRefOther";

        // Takes the first two characters as the fall year, e.g. "2324" gives "2023" and then 2023;
        // this value keys both the delete and the inserts.
        short sYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));


        // Loads the students included in state reporting together with their StateId; this table
        // is the only lookup used to match API records. A student with more than one row in
        // StuContactRefOther appears once per row and then fails the single-match test below.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(("SELECT s.StuRefNum ," +
                                                                          " s.IsMember ," +
                                                                          " Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate ," +
                                                                          " s.DbBuildingNumber ," +
                                                                          " s.BuildingNumber ," +
                                                                          " s.LastName ," +
                                                                          " s.FirstName ," +
                                                                          " s.Grade ," +
                                                                          " scro.StateId" +
                                                                          " FROM " + yearTablename + " s " +
                                                                          " JOIN " + tableNameContacts + " scro ON s.StuRefNum = scro.StuRefNum " +
                                                                          " WHERE IsIncludeInStateReporting = 1 " +
                                                                          " ORDER BY s.LastName, S.FirstName;"),
                                                                          myConnection);
        // Counts inserted rows; it also decides whether the delete below still runs.
        short sStudents = 0;

        if (dt.Rows.Count > 0)
        {

            var clientApiInstance2 = new DormeRel.Sdk.v3.Api.Resources.StudentSpecialEducationProgramEligibilityAssociationsApi(clientConfigV7);


            var leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
            // With an LEA id of 0 no API request is made and the table is left untouched.
            if (leaId != 0)
            {
                List<DormeRel.Sdk.v3.Models.Resources.RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation> eligibilityAssociations = new();
                // No filter arguments are passed, so the whole result set is walked and only state
                // IDs found in dt are kept.
                List<DormeRel.Sdk.v3.Models.Resources.RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation> associations = QueryStudentSpecialEducationProgramEligibilityAssociations_v3(clientConfigV7, ref dt_detail);



                foreach (DormeRel.Sdk.v3.Models.Resources.RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation sspea in associations)
                {
                    // The old SSEPEA rows for the year are cleared before the first insert.
                    // sStudents rises only on an insert, so the delete repeats for each leading
                    // unmatched record and stops once a row is inserted, which keeps inserted rows
                    // in place. An empty result leaves the old rows as they were.
                    if (sStudents == 0)
                    {
                        DataAccess_thread_safe.RunNonQueryTransaction(" DELETE FROM " + specialEdHistory + " WHERE YearAsOfFall=" + sYear + " AND RecordType = 'SSEPEA' ", myConnection);
                    }

                    // SSEPEA Record from API
                    string stateId = sspea.StudentReference.StudentUniqueId;

                    // Need to validate and get StuRefNum and Student Name
                    string StateIDFilter = "StateId='" + stateId?.Replace("'", "''") + "'";
                    // Single quotes are doubled to escape them inside the DataTable.Select
                    // expression; a null stateId produces the filter StateId=''.
                    DataRow[] rowStu = dt.Select(StateIDFilter);
                    // Only an exact single match is imported; no match is skipped without a report
                    // row, and several matches are reported below.
                    if (rowStu.Length == 1)
                    {
                        string student = rowStu[0]["LastName"].ToString();
                        string firstname = rowStu[0]["FirstName"].ToString();
                        string refNum = rowStu[0]["StuRefNum"].ToString();

                        object evalDelayReason = "";

                        if (!String.IsNullOrEmpty(sspea.EvaluationDelayReasonDescriptor))
                        {
                            evalDelayReason = sspea.EvaluationDelayReasonDescriptor;
                        }

                        // A null, empty or whitespace-only descriptor is stored as SQL NULL
                        // through DBNull.Value.
                        if (evalDelayReason.ToString().Trim() == "")
                        {
                            evalDelayReason = DBNull.Value;
                        }
                        else
                        {
                            // Keeps the text after the first '#', e.g. "Prefix#Late" becomes
                            // "Late"; with no '#', IndexOf returns -1, so Substring(0) keeps the
                            // whole string.
                            evalDelayReason = sspea.EvaluationDelayReasonDescriptor.Substring(sspea.EvaluationDelayReasonDescriptor.IndexOf("#") + 1);
                        }

                        var recepient = sspea.EducationOrganizationReference;


                        sStudents += 1;

                        // Record values travel as parameters; only the fixed table name is
                        // concatenated, and UpdateDate is set by the server's NOW().
                        MySqlCommand command = new MySqlCommand
                        {
                            CommandText = " INSERT INTO " + specialEdHistory + " (" +
                            " StuRefNum, " +
                            " YearAsOfFall, " +
                            " RecordType, " +
                            " ConsentToEvaluationReceivedDate, " +
                            " EligibilityDeterminationDate, " +
                            " EvaluationCompleteIndicator, " +
                            " EvaluationDelayReasonDescriptor, " +
                            " EvaluationLateReason, " +
                            " IdeaIndicator, " +
                            " UpdateDate) " +
                            " VALUES( @StuRefNum , " +
                            " @YearAsOfFall , " +
                            " @RecordType , " +
                            " @ConsentToEvaluationReceivedDate , " +
                            " @EligibilityDeterminationDate, " +
                            " @EvaluationCompleteIndicator, " +
                            " @EvaluationDelayReasonDescriptor, " +
                            " @EvaluationLateReason, " +
                            " @IdeaIndicator, NOW()); "
                        };

                        // StuRefNum comes from the matched local row, not from the API record.
                        command.Parameters.AddWithValue("@StuRefNum", refNum);
                        command.Parameters.AddWithValue("@YearAsOfFall", sYear);
                        command.Parameters.AddWithValue("@RecordType", "SSEPEA");
                        command.Parameters.AddWithValue("@ConsentToEvaluationReceivedDate", sspea.ConsentToEvaluationReceivedDate);
                        command.Parameters.AddWithValue("@EligibilityDeterminationDate", sspea.EligibilityDeterminationDate);
                        command.Parameters.AddWithValue("@EvaluationCompleteIndicator", sspea.EvaluationCompleteIndicator);
                        command.Parameters.AddWithValue("@EvaluationDelayReasonDescriptor", evalDelayReason);
                        command.Parameters.AddWithValue("@EvaluationLateReason", sspea.EvaluationLateReason);
                        command.Parameters.AddWithValue("@IdeaIndicator", sspea.IdeaIndicator);


                        // The command object has no connection set; the connection is handed to
                        // SendMySQLCommand separately.
                        DataAccess_thread_safe.SendMySQLCommand(command, myConnection);

                        // Each insert logs a "004" row with the student's name; a null consent
                        // date leaves the text after the colon empty.
                        DataRow rowDetail = dt_detail.NewRow();

                        rowDetail["ERROR_STU"] = "Student: " + student + ", " + firstname;
                        rowDetail["ERROR_CODE"] = "004";
                        rowDetail["ERROR"] = "Insert SSEPEA Record with Consent To Evaluation Received Date: " + sspea.ConsentToEvaluationReceivedDate?.ToShortDateString();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowDetail, Reporting.RalvoBexResourceTypes.Students_Special_Education_Program_Eligibility_Associations, "", ref dt_detail, nameof(RetrieveStudentSpecialEducationProgramEligibilityAssociation_v3), "ralvobex_wi.cs", 15460, 0);
                    }
                    else
                    {
                        // Student not part of this District
                        if (rowStu.Length > 1)
                        {
                            DataRow rowDetail = dt_detail.NewRow();

                            // The state ID is the only identifier shown, since no single student
                            // name applies.
                            rowDetail["ERROR_STU"] = "State ID: " + stateId;
                            rowDetail["ERROR"] = "More than 1 student with same state ID (no data imported)";
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowDetail, Reporting.RalvoBexResourceTypes.Students_Special_Education_Program_Eligibility_Associations, "", ref dt_detail, nameof(RetrieveStudentSpecialEducationProgramEligibilityAssociation_v3), "ralvobex_wi.cs", 15469, 0);

                        }
                    }
                }

                // The "001" summary row is added only when at least one record was inserted.
                if (sStudents > 0)
                {
                    DataRow rowDetail = dt_detail.NewRow();

                    rowDetail["ERROR"] = "Number of special education history records imported: " + sStudents.ToString();
                    rowDetail["ERROR_CODE"] = "001";
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowDetail, Reporting.RalvoBexResourceTypes.Students_Special_Education_Program_Eligibility_Associations, "", ref dt_detail, nameof(RetrieveStudentSpecialEducationProgramEligibilityAssociation_v3), "ralvobex_wi.cs", 15490, 0);

                }
            }
        }
    }



    /// <summary>
    /// Runs the same steps as RetrieveStudentSpecialEducationProgramEligibilityAssociation_v3, but
    /// with the v6 SDK models returned by
    /// QueryStudentSpecialEducationProgramEligibilityAssociations_v6. The SQL it writes is
    /// identical, so a v3 run and a v6 run replace the same SSEPEA rows for the year.
    /// </summary>
    public static void RetrieveStudentSpecialEducationProgramEligibilityAssociation_v6(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {

        string yearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename(ZENRETIXThreadSafe_Info.Constants_Thread_Safe.SchemaTableTypes_thread_safe.Students, yearXXYY);
        string specialEdHistory = "SpecialEdHistory";
        string tableNameContacts = "StuContactRefOther";

        // Fall year from the first two characters of yearXXYY, e.g. "2324" gives 2023.
        short sYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));


        // Local students eligible for state reporting, with the StateId used to match API records.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(("SELECT s.StuRefNum ," +
                                                                          " s.IsMember ," +
                                                                          " Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate ," +
                                                                          " s.DbBuildingNumber ," +
                                                                          " s.BuildingNumber ," +
                                                                          " s.LastName ," +
                                                                          " s.FirstName ," +
                                                                          " s.Grade ," +
                                                                          " scro.StateId" +
                                                                          " FROM " + yearTablename + " s " +
                                                                          " JOIN " + tableNameContacts + " scro ON s.StuRefNum = scro.StuRefNum " +
                                                                          " WHERE IsIncludeInStateReporting = 1 " +
                                                                          " ORDER BY s.LastName, S.FirstName;"),
                                                                          myConnection);
        short sStudents = 0;

        if (dt.Rows.Count > 0)
        {

            var clientApiInstance2 = new DormeRel.Sdk.v6.Api.Resources.StudentSpecialEducationProgramEligibilityAssociationsApi(clientConfigV7);



            var leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
            // No API request and no table change when the LEA id is 0.
            if (leaId != 0)
            {
                List<DormeRel.Sdk.v6.Models.Resources.RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation> eligibilityAssociations = new();
                // The whole v6 result set is fetched with no filter arguments and then matched
                // against dt.
                List<DormeRel.Sdk.v6.Models.Resources.RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation> associations = QueryStudentSpecialEducationProgramEligibilityAssociations_v6(clientConfigV7, ref dt_detail);




                foreach (DormeRel.Sdk.v6.Models.Resources.RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation sspea in associations)
                {
                    // The delete runs before each record until the first insert succeeds, and
                    // never when the result is empty.
                    if (sStudents == 0)
                    {
                        DataAccess_thread_safe.RunNonQueryTransaction(" DELETE FROM " + specialEdHistory + " WHERE YearAsOfFall=" + sYear + " AND RecordType = 'SSEPEA' ", myConnection);
                    }

                    // SSEPEA Record from API
                    string stateId = sspea.StudentReference.StudentUniqueId;

                    // Need to validate and get StuRefNum and Student Name
                    string StateIDFilter = "StateId='" + stateId?.Replace("'", "''") + "'";
                    // Quotes in the state ID are doubled for the Select expression syntax.
                    DataRow[] rowStu = dt.Select(StateIDFilter);
                    // An insert happens only when exactly one local student has this state ID.
                    if (rowStu.Length == 1)
                    {
                        string student = rowStu[0]["LastName"].ToString();
                        string firstname = rowStu[0]["FirstName"].ToString();
                        string refNum = rowStu[0]["StuRefNum"].ToString();

                        object evalDelayReason = "";

                        if (!String.IsNullOrEmpty(sspea.EvaluationDelayReasonDescriptor))
                        {
                            evalDelayReason = sspea.EvaluationDelayReasonDescriptor;
                        }

                        // A blank descriptor becomes SQL NULL; otherwise the text after the first
                        // '#' is kept, or the whole string if it has none.
                        if (evalDelayReason.ToString().Trim() == "")
                        {
                            evalDelayReason = DBNull.Value;
                        }
                        else
                        {
                            evalDelayReason = sspea.EvaluationDelayReasonDescriptor.Substring(sspea.EvaluationDelayReasonDescriptor.IndexOf("#") + 1);
                        }

                        var recepient = sspea.EducationOrganizationReference;


                        sStudents += 1;

                        // Same parameterized insert as the v3 method, with UpdateDate taken from
                        // the server clock.
                        MySqlCommand command = new MySqlCommand
                        {
                            CommandText = " INSERT INTO " + specialEdHistory + " (" +
                            " StuRefNum, " +
                            " YearAsOfFall, " +
                            " RecordType, " +
                            " ConsentToEvaluationReceivedDate, " +
                            " EligibilityDeterminationDate, " +
                            " EvaluationCompleteIndicator, " +
                            " EvaluationDelayReasonDescriptor, " +
                            " EvaluationLateReason, " +
                            " IdeaIndicator, " +
                            " UpdateDate) " +
                            " VALUES( @StuRefNum , " +
                            " @YearAsOfFall , " +
                            " @RecordType , " +
                            " @ConsentToEvaluationReceivedDate , " +
                            " @EligibilityDeterminationDate, " +
                            " @EvaluationCompleteIndicator, " +
                            " @EvaluationDelayReasonDescriptor, " +
                            " @EvaluationLateReason, " +
                            " @IdeaIndicator, NOW()); "
                        };

                        command.Parameters.AddWithValue("@StuRefNum", refNum);
                        command.Parameters.AddWithValue("@YearAsOfFall", sYear);
                        command.Parameters.AddWithValue("@RecordType", "SSEPEA");
                        command.Parameters.AddWithValue("@ConsentToEvaluationReceivedDate", sspea.ConsentToEvaluationReceivedDate);
                        command.Parameters.AddWithValue("@EligibilityDeterminationDate", sspea.EligibilityDeterminationDate);
                        command.Parameters.AddWithValue("@EvaluationCompleteIndicator", sspea.EvaluationCompleteIndicator);
                        command.Parameters.AddWithValue("@EvaluationDelayReasonDescriptor", evalDelayReason);
                        command.Parameters.AddWithValue("@EvaluationLateReason", sspea.EvaluationLateReason);
                        command.Parameters.AddWithValue("@IdeaIndicator", sspea.IdeaIndicator);


                        // The connection is passed here, not stored on the command.
                        DataAccess_thread_safe.SendMySQLCommand(command, myConnection);

                        DataRow rowDetail = dt_detail.NewRow();

                        rowDetail["ERROR_STU"] = "Student: " + student + ", " + firstname;
                        rowDetail["ERROR_CODE"] = "004";
                        // A null consent date produces an empty date in the message.
                        rowDetail["ERROR"] = "Insert SSEPEA Record with Consent To Evaluation Received Date: " + sspea.ConsentToEvaluationReceivedDate?.ToShortDateString();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowDetail, Reporting.RalvoBexResourceTypes.Students_Special_Education_Program_Eligibility_Associations, "", ref dt_detail, nameof(RetrieveStudentSpecialEducationProgramEligibilityAssociation_v6), "ralvobex_wi.cs", 15635, 0);
                    }
                    else
                    {
                        // Student not part of this District
                        if (rowStu.Length > 1)
                        {
                            // A duplicate state ID is reported and that record is not imported.
                            DataRow rowDetail = dt_detail.NewRow();

                            rowDetail["ERROR_STU"] = "State ID: " + stateId;
                            rowDetail["ERROR"] = "More than 1 student with same state ID (no data imported)";
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowDetail, Reporting.RalvoBexResourceTypes.Students_Special_Education_Program_Eligibility_Associations, "", ref dt_detail, nameof(RetrieveStudentSpecialEducationProgramEligibilityAssociation_v6), "ralvobex_wi.cs", 15644, 0);

                        }
                    }
                }

                // The count summary appears only when rows were inserted.
                if (sStudents > 0)
                {
                    DataRow rowDetail = dt_detail.NewRow();

                    rowDetail["ERROR"] = "Number of special education history records imported: " + sStudents.ToString();
                    rowDetail["ERROR_CODE"] = "001";
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowDetail, Reporting.RalvoBexResourceTypes.Students_Special_Education_Program_Eligibility_Associations, "", ref dt_detail, nameof(RetrieveStudentSpecialEducationProgramEligibilityAssociation_v6), "ralvobex_wi.cs", 15665, 0);

                }
            }
        }
    }

    /// <summary>
    /// Runs the same steps as the v3 and v6 methods, but with the unversioned SDK models returned
    /// by QueryStudentSpecialEducationProgramEligibilityAssociations. It writes the same SSEPEA
    /// rows for the year as those methods.
    /// </summary>
    public static void RetrieveStudentSpecialEducationProgramEligibilityAssociation(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {

        string yearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename(ZENRETIXThreadSafe_Info.Constants_Thread_Safe.SchemaTableTypes_thread_safe.Students, yearXXYY);
        string specialEdHistory = "SpecialEdHistory";
        string tableNameContacts = "StuContactRefOther";

        // Converts the two-digit fall year to four digits, e.g. "2324" gives 2023, for
        // YearAsOfFall.
        short sYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));


        // Students in the year's table marked for state reporting, joined to their state IDs;
        // duplicate contact rows duplicate the student.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(("SELECT s.StuRefNum ," +
                                                                          " s.IsMember ," +
                                                                          " Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate ," +
                                                                          " s.DbBuildingNumber ," +
                                                                          " s.BuildingNumber ," +
                                                                          " s.LastName ," +
                                                                          " s.FirstName ," +
                                                                          " s.Grade ," +
                                                                          " scro.StateId" +
                                                                          " FROM " + yearTablename + " s " +
                                                                          " JOIN " + tableNameContacts + " scro ON s.StuRefNum = scro.StuRefNum " +
                                                                          " WHERE IsIncludeInStateReporting = 1 " +
                                                                          " ORDER BY s.LastName, S.FirstName;"),
                                                                          myConnection);
        short sStudents = 0;

        // An empty student table skips the API request entirely.
        if (dt.Rows.Count > 0)
        {

            StudentSpecialEducationProgramEligibilityAssociationsApi clientApiInstance2 = new DormeRel.Sdk.Api.Resources.StudentSpecialEducationProgramEligibilityAssociationsApi(clientConfigV7);


            var leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
            if (leaId != 0)
            {
                List<RalvoBexStudentSpecialEducationProgramEligibilityAssociation> eligibilityAssociations = new();
                // All records are fetched with no filter arguments; non-district state IDs drop
                // out at the Select below.
                List<RalvoBexStudentSpecialEducationProgramEligibilityAssociation> associations = QueryStudentSpecialEducationProgramEligibilityAssociations(clientConfigV7, ref dt_detail);


                foreach (RalvoBexStudentSpecialEducationProgramEligibilityAssociation sspea in associations)
                {
                    // Old SSEPEA rows are deleted before the first insert; the delete repeats
                    // until a record matches, and an empty result leaves the old rows.
                    if (sStudents == 0)
                    {
                        DataAccess_thread_safe.RunNonQueryTransaction(" DELETE FROM " + specialEdHistory + " WHERE YearAsOfFall=" + sYear + " AND RecordType = 'SSEPEA' ", myConnection);
                    }

                    // SSEPEA Record from API
                    string stateId = sspea.StudentReference.StudentUniqueId;

                    // Need to validate and get StuRefNum and Student Name
                    string StateIDFilter = "StateId='" + stateId?.Replace("'", "''") + "'";
                    // The filter escapes single quotes by doubling them; a null state ID matches
                    // only rows with an empty StateId.
                    DataRow[] rowStu = dt.Select(StateIDFilter);
                    if (rowStu.Length == 1)
                    {
                        string student = rowStu[0]["LastName"].ToString();
                        string firstname = rowStu[0]["FirstName"].ToString();
                        string refNum = rowStu[0]["StuRefNum"].ToString();

                        object evalDelayReason = "";

                        if (!String.IsNullOrEmpty(sspea.EvaluationDelayReasonDescriptor))
                        {
                            evalDelayReason = sspea.EvaluationDelayReasonDescriptor;
                        }

                        // Null, empty or whitespace descriptors become SQL NULL.
                        if (evalDelayReason.ToString().Trim() == "")
                        {
                            evalDelayReason = DBNull.Value;
                        }
                        else
                        {
                            // Strips everything up to and including the first '#', e.g.
                            // "Prefix#Late" gives "Late".
                            evalDelayReason = sspea.EvaluationDelayReasonDescriptor.Substring(sspea.EvaluationDelayReasonDescriptor.IndexOf("#") + 1);
                        }

                        var recepient = sspea.EducationOrganizationReference;


                        sStudents += 1;

                        // Parameterized insert matching the v3 and v6 methods; UpdateDate is set
                        // by NOW().
                        MySqlCommand command = new MySqlCommand
                        {
                            CommandText = " INSERT INTO " + specialEdHistory + " (" +
                            " StuRefNum, " +
                            " YearAsOfFall, " +
                            " RecordType, " +
                            " ConsentToEvaluationReceivedDate, " +
                            " EligibilityDeterminationDate, " +
                            " EvaluationCompleteIndicator, " +
                            " EvaluationDelayReasonDescriptor, " +
                            " EvaluationLateReason, " +
                            " IdeaIndicator, " +
                            " UpdateDate) " +
                            " VALUES( @StuRefNum , " +
                            " @YearAsOfFall , " +
                            " @RecordType , " +
                            " @ConsentToEvaluationReceivedDate , " +
                            " @EligibilityDeterminationDate, " +
                            " @EvaluationCompleteIndicator, " +
                            " @EvaluationDelayReasonDescriptor, " +
                            " @EvaluationLateReason, " +
                            " @IdeaIndicator, NOW()); "
                        };

                        command.Parameters.AddWithValue("@StuRefNum", refNum);
                        command.Parameters.AddWithValue("@YearAsOfFall", sYear);
                        command.Parameters.AddWithValue("@RecordType", "SSEPEA");
                        command.Parameters.AddWithValue("@ConsentToEvaluationReceivedDate", sspea.ConsentToEvaluationReceivedDate);
                        command.Parameters.AddWithValue("@EligibilityDeterminationDate", sspea.EligibilityDeterminationDate);
                        command.Parameters.AddWithValue("@EvaluationCompleteIndicator", sspea.EvaluationCompleteIndicator);
                        command.Parameters.AddWithValue("@EvaluationDelayReasonDescriptor", evalDelayReason);
                        command.Parameters.AddWithValue("@EvaluationLateReason", sspea.EvaluationLateReason);
                        command.Parameters.AddWithValue("@IdeaIndicator", sspea.IdeaIndicator);


                        // Sends the insert over the same connection used for the delete.
                        DataAccess_thread_safe.SendMySQLCommand(command, myConnection);

                        DataRow rowDetail = dt_detail.NewRow();

                        rowDetail["ERROR_STU"] = "Student: " + student + ", " + firstname;
                        rowDetail["ERROR_CODE"] = "004";
                        rowDetail["ERROR"] = "Insert SSEPEA Record with Consent To Evaluation Received Date: " + sspea.ConsentToEvaluationReceivedDate?.ToShortDateString();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowDetail, Reporting.RalvoBexResourceTypes.Students_Special_Education_Program_Eligibility_Associations, "", ref dt_detail, nameof(RetrieveStudentSpecialEducationProgramEligibilityAssociation), "ralvobex_wi.cs", 15812, 0);

                    }
                    else
                    {
                        // Student not part of this District
                        if (rowStu.Length > 1)
                        {
                            // More than one local student with this state ID: the record is
                            // reported and not imported.
                            DataRow rowDetail = dt_detail.NewRow();

                            rowDetail["ERROR_STU"] = "State ID: " + stateId;
                            rowDetail["ERROR"] = "More than 1 student with same state ID (no data imported)";
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowDetail, Reporting.RalvoBexResourceTypes.Students_Special_Education_Program_Eligibility_Associations, "", ref dt_detail, nameof(RetrieveStudentSpecialEducationProgramEligibilityAssociation), "ralvobex_wi.cs", 15821, 0);

                        }
                    }
                }

                // Adds the "001" row with the number of records inserted, only when that number is
                // above zero.
                if (sStudents > 0)
                {
                    DataRow rowDetail = dt_detail.NewRow();

                    rowDetail["ERROR"] = "Number of special education history records imported: " + sStudents.ToString();
                    rowDetail["ERROR_CODE"] = "001";
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowDetail, Reporting.RalvoBexResourceTypes.Students_Special_Education_Program_Eligibility_Associations, "", ref dt_detail, nameof(RetrieveStudentSpecialEducationProgramEligibilityAssociation), "ralvobex_wi.cs", 15842, 0);

                }
            }
        }
    }

}
