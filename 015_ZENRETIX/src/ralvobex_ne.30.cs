/*
 * Reads one student's finished discipline incidents for a building and school year from MySQL,
 * keeps those carrying consequence code 2010, and posts each qualifying action to a remote
 * EmergencyExclusions endpoint through the generated API client. The single method builds one
 * query from year- and building-specific table names plus state-specific action-code column names,
 * then walks the result rows. Each row can carry two actions, and each is checked on its own:
 * date, reason and duration are validated in that order. Either the post result or a validation
 * message becomes a row for the shared dt_detail report table. A stopwatch running across the
 * whole call times the gap between consecutive report rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using MySql.Data.MySqlClient;

using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// stuRefNum may be null, in which case it is matched as an empty string. db_bldgNum chooses
    /// which Discipline table is read, while bldgNum is used for the school id lookup.
    /// dt_AllDescriptors and dt_detail are passed on by reference to the descriptor lookup.
    /// </summary>
    public static void SendOneStudentDisciplineEmergencyExclusion(
        MySqlConnection myConnection,
        string stuRefNum,
        int bldgNum,
        int db_bldgNum,
        ref DataTable dt_AllDescriptors,
        string yearXXYY,
        Configuration clientConfigV7,
        ref DataTable dt_detail)
    {
        // Restarted after every report row, so each ZENRETIX_RunDuration value is the time since
        // the previous row, or since the call began for the first row.
        Stopwatch mySW = Stopwatch.StartNew();
        string sqlQuery;
        // yearXXYY packs two two-digit years; for "2324" the first two digits give "23", prefixed
        // with "20" to make 2023, which selects the action-code definitions below. The slicing
        // here and on the next line needs at least four characters, or Substring throws
        // ArgumentOutOfRangeException.
        short currentYear = Convert.ToInt16(String.Concat("20", yearXXYY.Substring(0, 2)));
        short nextYear = Convert.ToInt16(String.Concat("20", yearXXYY.Substring(2, 2)));
        int fiscalYear = Convert.ToInt32(yearXXYY.Substring(0, 2));

        string thisTablename_static_bldg = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string thisTablename_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // Table names carry the year, and the Discipline table also carries the building number,
        // so each building and year is read from its own table.
        string thisTablename_DisciplineActions = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);

        // Filled by reference from the state-specific lookup below; only the table name, key
        // column and first description column end up in the query.
        string stateCodeTablename = "";
        string stateCodeKey = "";
        string colDescription1 = "";
        string colDescription2 = "";
        string colDescription3 = "";

        string stateId = "";

        // The state code is fixed here, so the action-code table and column names always come from
        // this state's definitions for currentYear.
        string stateCode = "NE";
        TelveRen.Discipline.GetActionTableAndFieldNames(stateCode, currentYear, ref stateCodeTablename, ref stateCodeKey, ref colDescription1, ref colDescription2, ref colDescription3, "");
        string joinExpression = string.Empty;
        // Returns the SQL expression for the state id column and, through the ref argument, any
        // extra join it needs; both are spliced verbatim into the query text, so they must be
        // valid SQL fragments.
        string stateIDColumn = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref joinExpression);

        // The inner JOIN on act1 drops incidents whose first consequence code has no entry in the
        // action-code table, while act2 is a LEFT JOIN, so a missing second code keeps the row
        // with a null description. Filters on s columns in WHERE also drop incidents with no
        // matching student row, since a null Grade fails the comparison. The student reference
        // number is escaped with MySqlHelper.EscapeString. Dates come back as mm/dd/yyyy text,
        // which later feeds DateTime.Parse.
        sqlQuery = string.Concat(@" SELECT d.AutoSequenceID
                                         , d.StuRefNum
                                         , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName
                                         , ", stateIDColumn, @" AS StateID
                                         , Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate
                                         , Date_Format(d.RemovalDate, '%m/%d/%Y') AS RemovalDate
                                         , Date_Format(d.Removal2Date, '%m/%d/%Y') AS RemovalDate2
                                         , d.ConsequenceCode1 AS ActionCode1
                                         , d.ConsequenceCode2 AS ActionCode2
                                         , d.LengthInDays
                                         , d.LengthInDaysRemoval2
                                         , d.EmergencyExclusionReason1
                                         , d.EmergencyExclusionReason2
                                         , act1.StateCode AS ActionCode1
                                         , act1.", colDescription1, " AS ActionDescription1"
                                         , @", act2.StateCode AS ActionCode2
                                         , act2.", colDescription1, " AS ActionDescription2"
                                         , " FROM ", thisTablename_DisciplineActions, " d "
                                       , " LEFT JOIN ", thisTablename_Students, @" s ON s.StuRefNum = d.StuRefNum "
                                       , " JOIN ", stateCodeTablename, " act1 ON d.ConsequenceCode1 = act1.", stateCodeKey
                                       , " LEFT JOIN ", stateCodeTablename, " act2 ON d.ConsequenceCode2 = act2.", stateCodeKey, " ", joinExpression
                                       , @" WHERE d.StuRefNum='", MySqlHelper.EscapeString(stuRefNum ?? ""), "'"
                                         , " AND s.Grade<>98 "
                                         , " AND s.IsIncludeInStateReporting = 1 "
                                         , " AND d.IsFinished = 1"
                                         , " AND d.PerpetratorOrVictim = 'P' "
                                       , @" AND (d.ConsequenceCode1 = '2010' OR d.ConsequenceCode2 = '2010');");

        // One DataTable of matching incidents; an empty result means the loop does nothing and no
        // report rows are added.
        DataTable dt_exclusions = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlQuery, myConnection);
        for (int i = 0; i < dt_exclusions.Rows.Count; i++)
        {
            // A fresh client is built per incident row and shared by that row's two possible
            // posts.
            EmergencyExclusionsApi apiClient = new EmergencyExclusionsApi(clientConfigV7);
            Dictionary<string, string> apiHeaders = new Dictionary<string, string>();
            // Hold values read from the response headers; they are reset before each post so a
            // report row never shows another post's values.
            string ER_Field = "";
            string HttpStatusCodes = "";
            string RetriesInvoked = "";


            // The query aliases this column StateID; DataTable column lookup falls back to a
            // case-insensitive match, so "StateId" finds it.
            stateId = dt_exclusions.Rows[i]["StateId"].ToString();
            // Incidents without a state id are skipped with no report row, so they leave no trace
            // in dt_detail.
            if (stateId != "")
            {
                string stu_name = dt_exclusions.Rows[i]["StudentName"].ToString();

                // Both action fields are compared with "2010" below to decide which of the two
                // actions are processed.
                string action_1 = dt_exclusions.Rows[i]["ActionCode1"].ToString();
                string action_2 = dt_exclusions.Rows[i]["ActionCode2"].ToString();

                string actionDesc_1 = dt_exclusions.Rows[i]["ActionDescription1"].ToString();
                string actionDesc_2 = dt_exclusions.Rows[i]["ActionDescription2"].ToString();

                string exclusionDate1 = dt_exclusions.Rows[i]["RemovalDate"].ToString();
                string exclusionDate2 = dt_exclusions.Rows[i]["RemovalDate2"].ToString();

                string emExclusion_1 = dt_exclusions.Rows[i]["EmergencyExclusionReason1"].ToString();
                string emExclusion_2 = dt_exclusions.Rows[i]["EmergencyExclusionReason2"].ToString();

                // Both durations are converted for every row with a state id, even when neither
                // action turns out to need them.
                double duration_1 = Convert.ToDouble(dt_exclusions.Rows[i]["LengthInDays"].ToString());
                double duration_2 = Convert.ToDouble(dt_exclusions.Rows[i]["LengthInDaysRemoval2"].ToString());

                // Action 1 is validated in a fixed order, date then reason then duration, and only
                // the first missing item is reported, as one row with ERROR_CODE 999. For example,
                // an incident with neither removal date nor reason yields only the date message.
                if (action_1 == "2010")
                {
                    // An empty string here also covers a null RemovalDate, since DBNull.ToString()
                    // yields an empty string.
                    if (exclusionDate1 != "")
                    {
                        if (emExclusion_1 != "")
                        {
                            // Zero days counts as a missing duration; fractional values such as
                            // 0.5 pass and are sent as they are.
                            if (duration_1 != 0)
                            {
                                RalvoBexStudentReference student = new RalvoBexStudentReference(stateId, null);

                                // School and LEA ids are looked up from the database on every
                                // posting, using bldgNum rather than db_bldgNum.
                                int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
                                int leaID = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

                                RalvoBexSchoolReference school = new RalvoBexSchoolReference(schoolId, null);

                                // The LEA id, not the school id, goes into the exclusion as its
                                // education organization.
                                RalvoBexEducationOrganizationReference educationOrg = new RalvoBexEducationOrganizationReference(leaID, null);

                                // Turns the stored reason code into the descriptor value the
                                // endpoint expects, looked up in dt_AllDescriptors with the
                                // current time; both shared tables go by reference.
                                string emergencyExclusionReasonDescriptor = ralvobex_zenretix.GetDescriptorURLandValue("EmergencyExclusionReasonDescriptor", emExclusion_1, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                                Guid emergencyExclusionId = new Guid();
                                // Built from the student's state id, the parsed first removal
                                // date, the LEA reference, the reason descriptor and the duration
                                // in days. DateTime.Parse uses the current culture, so the
                                // mm/dd/yyyy text from the query is read correctly only where
                                // month comes first.
                                NeEmergencyExclusion emergencyExclusion = new NeEmergencyExclusion(emergencyExclusionId.ToString(), DateTime.Parse(exclusionDate1), educationOrg, student, emergencyExclusionReasonDescriptor, duration_1, null);

                                // Make request to Post the new/updated Emergency Exclusion using the API Client
                                int statusCode = 0;
                                string statusMessage = "";
                                // Clearing these before the post keeps values from an earlier post
                                // out of this report row.
                                apiHeaders.Clear();
                                ER_Field = "";
                                RetriesInvoked = "";
                                HttpStatusCodes = "";
                                // Only ApiException is caught here; any other exception from the
                                // post leaves the method and stops processing of later incidents.
                                try
                                {
                                    var result = apiClient.PostEmergencyExclusionWithHttpInfo(emergencyExclusion);
                                    // On success the status code comes from the response and the
                                    // message stays empty, so ERROR reads like "200 " with a
                                    // trailing space.
                                    statusCode = result.StatusCode;
                                    apiHeaders = (Dictionary<string, string>)result.Headers;
                                    if (apiHeaders != null)
                                    {
                                        // TryGetValue sets the out variable to null when a header
                                        // is absent, so a missing header leaves the matching
                                        // report column null rather than empty.
                                        apiHeaders.TryGetValue("ElapsedMilliseconds", out ER_Field);

                                        apiHeaders.TryGetValue("RetriesInvoked", out RetriesInvoked);

                                        apiHeaders.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                                    }
                                }
                                catch (ApiException e)
                                {
                                    // A failed post is still reported as a normal detail row, with
                                    // the exception's code both in ERROR_CODE and at the start of
                                    // ERROR.
                                    statusCode = e.ErrorCode;
                                    statusMessage = e.Message;
                                }

                                DataRow dr_detail2 = dt_detail.NewRow();
                                dr_detail2["ERROR_STU"] = "Student: " + stu_name + "  Action: " + actionDesc_1 + " Emergency Exclusion Reason: " + emExclusion_1;
                                dr_detail2["ERROR"] = String.Concat(statusCode.ToString(), " ", statusMessage);
                                dr_detail2["ERROR_CODE"] = statusCode.ToString();
                                // The serialized payload is kept so each report row shows exactly
                                // what was sent, whether or not the post succeeded.
                                dr_detail2["JSON_SENT"] = emergencyExclusion.ToJson();
                                dr_detail2["API_RunDuration"] = ER_Field;
                                dr_detail2["RetriesInvoked"] = RetriesInvoked;
                                dr_detail2["HttpStatusCodes"] = HttpStatusCodes;
                                // Elapsed time since the previous report row; restarting right
                                // after makes the next row measure only its own work. For example,
                                // rows written 120 ms after the start and then 45 ms later record
                                // "120" and "45".
                                dr_detail2["ZENRETIX_RunDuration"] = mySW.ElapsedMilliseconds.ToString();
                                mySW.Restart();

                                // NewRow only creates the row, so adding it to dt_detail is left
                                // to this reporting helper, which also receives the resource type,
                                // the "post" operation and this method's name.
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentEmergencyExclusion,
                                                                              "post", ref dt_detail, "SendOneStudentDisciplineEmergencyExclusion");
                            }
                            else
                            {
                                DataRow dr_detail2 = dt_detail.NewRow();
                                dr_detail2["ERROR_STU"] = "Student: " + stu_name + "  Action: " + actionDesc_1 + "  Exclusion Date: " + exclusionDate1;
                                // Validation failures use the fixed code 999 and fill no
                                // JSON_SENT, API_RunDuration or header columns, since nothing was
                                // posted.
                                dr_detail2["ERROR"] = "Emergency Exclusion Duration must be supplied for Action 1.";
                                dr_detail2["ERROR_CODE"] = "999";
                                dr_detail2["ZENRETIX_RunDuration"] = mySW.ElapsedMilliseconds.ToString();
                                mySW.Restart();
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentEmergencyExclusion,
                                                                  "post", ref dt_detail, "SendOneStudentDisciplineEmergencyExclusion");
                            }
                        }
                        else
                        {
                            DataRow dr_detail2 = dt_detail.NewRow();
                            // The student text here includes the exclusion date, since the reason
                            // it would otherwise show is empty.
                            dr_detail2["ERROR_STU"] = "Student: " + stu_name + "  Action: " + actionDesc_1 + "  Exclusion Date: " + exclusionDate1;
                            dr_detail2["ERROR"] = "Emergency Exclusion Reason must be supplied for Action 1.";
                            dr_detail2["ERROR_CODE"] = "999";
                            dr_detail2["ZENRETIX_RunDuration"] = mySW.ElapsedMilliseconds.ToString();
                            mySW.Restart();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentEmergencyExclusion,
                                                              "post", ref dt_detail, "SendOneStudentDisciplineEmergencyExclusion");
                        }
                    }
                    else
                    {
                        DataRow dr_detail2 = dt_detail.NewRow();
                        // When the date is missing, the student text shows the reason instead of
                        // the date.
                        dr_detail2["ERROR_STU"] = "Student: " + stu_name + "  Action: " + actionDesc_1 + " Emergency Exclusion Reason: " + emExclusion_1;
                        dr_detail2["ERROR"] = "Emergency Exclusion date must be supplied for Action 1.";
                        dr_detail2["ERROR_CODE"] = "999";
                        dr_detail2["ZENRETIX_RunDuration"] = mySW.ElapsedMilliseconds.ToString();
                        mySW.Restart();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentEmergencyExclusion,
                                                          "post", ref dt_detail, "SendOneStudentDisciplineEmergencyExclusion");
                    }
                }

                // Action 2 is checked independently of action 1, so one incident can yield zero,
                // one or two report rows, and two posts when both actions carry 2010.
                if (action_2 == "2010")
                {
                    if (exclusionDate2 != "") 
                    {
                        if (emExclusion_2 != "")
                        {
                            if (duration_2 != 0)
                            {
                                // Same construction as for action 1, but using the second removal
                                // date, reason and duration.
                                RalvoBexStudentReference studentAct2 = new RalvoBexStudentReference(stateId, null);

                                int schoolId_act2 = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
                                int leaID_act2 = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

                                RalvoBexSchoolReference schoolAct2 = new RalvoBexSchoolReference(schoolId_act2, null);

                                RalvoBexEducationOrganizationReference educationOrgAct2 = new RalvoBexEducationOrganizationReference(leaID_act2, null);

                                string emergencyExclusionReasonDescriptor = ralvobex_zenretix.GetDescriptorURLandValue("EmergencyExclusionReasonDescriptor", emExclusion_2, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                                Guid emergencyExclusionId = new Guid();
                                NeEmergencyExclusion emergencyExclusion = new NeEmergencyExclusion(emergencyExclusionId.ToString(), DateTime.Parse(exclusionDate2), educationOrgAct2, studentAct2, emergencyExclusionReasonDescriptor, duration_2, null);

                                // Make request to Post the new/updated Emergency Exclusion using the API Client
                                int statusCode = 0;
                                string statusMessage = "";
                                // Reset again so the second report row cannot carry header values
                                // or a status from the first action's post.
                                apiHeaders.Clear();
                                ER_Field = "";
                                RetriesInvoked = "";
                                HttpStatusCodes = "";
                                try
                                {
                                    var result = apiClient.PostEmergencyExclusionWithHttpInfo(emergencyExclusion);
                                    statusCode = result.StatusCode;
                                    apiHeaders = (Dictionary<string, string>)result.Headers;
                                    if (apiHeaders != null)
                                    {
                                        apiHeaders.TryGetValue("ElapsedMilliseconds", out ER_Field);

                                        apiHeaders.TryGetValue("RetriesInvoked", out RetriesInvoked);

                                        apiHeaders.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                                    }
                                }
                                catch (ApiException e)
                                {
                                    statusCode = e.ErrorCode;
                                    statusMessage = e.Message;
                                }

                                DataRow dr_detail2 = dt_detail.NewRow();
                                // The student text uses the second action's description and
                                // reason, so its row can be told apart from action 1's row for the
                                // same incident.
                                dr_detail2["ERROR_STU"] = "Student: " + stu_name + "  Action: " + actionDesc_2 + " Emergency Exclusion Reason: " + emExclusion_2;
                                dr_detail2["ERROR"] = String.Concat(statusCode.ToString(), " ", statusMessage);
                                dr_detail2["ERROR_CODE"] = statusCode.ToString();
                                dr_detail2["JSON_SENT"] = emergencyExclusion.ToJson();
                                dr_detail2["API_RunDuration"] = ER_Field;
                                dr_detail2["RetriesInvoked"] = RetriesInvoked;
                                dr_detail2["HttpStatusCodes"] = HttpStatusCodes;
                                dr_detail2["ZENRETIX_RunDuration"] = mySW.ElapsedMilliseconds.ToString();
                                mySW.Restart();
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentEmergencyExclusion,
                                                                              "post", ref dt_detail, "SendOneStudentDisciplineEmergencyExclusion");
                            }
                            else
                            {
                                DataRow dr_detail2 = dt_detail.NewRow();
                                dr_detail2["ERROR_STU"] = "Student: " + stu_name + "  Action: " + actionDesc_2 + "  Exclusion Date: " + exclusionDate2;
                                // Messages name Action 2 so the two actions of one incident stay
                                // distinguishable in the report.
                                dr_detail2["ERROR"] = "Emergency Exclusion Duration must be supplied for Action 2.";
                                dr_detail2["ERROR_CODE"] = "999";
                                dr_detail2["ZENRETIX_RunDuration"] = mySW.ElapsedMilliseconds.ToString();
                                mySW.Restart();
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentEmergencyExclusion,
                                                                  "post", ref dt_detail, "SendOneStudentDisciplineEmergencyExclusion");
                            }
                        }
                        else
                        {
                            DataRow dr_detail2 = dt_detail.NewRow();
                            dr_detail2["ERROR_STU"] = "Student: " + stu_name + "  Action: " + actionDesc_2 + "  Exclusion Date: " + exclusionDate2;
                            dr_detail2["ERROR"] = "Emergency Exclusion Reason must be supplied for Action 2.";
                            dr_detail2["ERROR_CODE"] = "999";
                            dr_detail2["ZENRETIX_RunDuration"] = mySW.ElapsedMilliseconds.ToString();
                            mySW.Restart();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentEmergencyExclusion,
                                                                  "post", ref dt_detail, "SendOneStudentDisciplineEmergencyExclusion");
                        }
                    }
                    else
                    {
                        DataRow dr_detail2 = dt_detail.NewRow();
                        dr_detail2["ERROR_STU"] = "Student: " + stu_name + "  Action: " + actionDesc_2 + " Emergency Exclusion Reason: " + emExclusion_2;
                        dr_detail2["ERROR"] = "Emergency Exclusion date must be supplied for Action 2.";
                        dr_detail2["ERROR_CODE"] = "999";
                        dr_detail2["ZENRETIX_RunDuration"] = mySW.ElapsedMilliseconds.ToString();
                        mySW.Restart();
                        // Every branch ends by restarting the stopwatch and handing its row to the
                        // same helper, so all rows from this method are filed under the
                        // StudentEmergencyExclusion resource type and the "post" operation.
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentEmergencyExclusion,
                                                                  "post", ref dt_detail, "SendOneStudentDisciplineEmergencyExclusion");
                    }
                }
            }
        }

    }
}
