/*
 * Builds and sends, or only pre-checks, the student discipline incident associations for one
 * incident number. Each of the three methods loads the finished discipline rows for that incident
 * from a per-year, per-building table. These are joined to student, state-id, behavior-code and
 * kindergarten-group tables, and the methods then work through the rows one student at a time. A
 * row goes forward when IsReportableStudent accepts action 1 or action 2 and the student was
 * active on that action's removal date, checked against a school-day table loaded once per call.
 * The send method posts each such association through the API client and logs the status and JSON.
 * The two prescan methods log what would be sent without posting, and problems and results go as
 * rows into the shared dt_detail table.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using DormeRel.Sdk;
using DormeRel.Sdk.v2;
using DormeRel.Sdk.v2.Api;
using DormeRel.Sdk.Client;
using System.Collections.Generic;
using DormeRel.Sdk.v2.Models;
using DormeRel.Sdk.Apis;
using DormeRel.Sdk.v3.Api;
using DormeRel.Sdk.v3.Models;
using DormeRel.Sdk.v3.Models.Resources;
using DormeRel.Sdk.v3.Api.Resources;
using DormeRel.Sdk.ErrorResources;
using RestSharp;

public partial class ralvobex_wi : ralvobex_zenretix
    {


    /// <summary>
    /// Posts one association per qualifying student row for incident_id and records the outcome of
    /// each row in dt_detail. yearXXYY must hold at least two leading digits, because the first two
    /// are read as the school year. clientConfigV7 configures the API client built for each row.
    /// dt_detail is passed on by ref to the reporting helper after each new row is filled.
    /// </summary>
    public static void SendOneDisicplineIncidentStudentDisciplineIncidentAssociations_v3(MySqlConnection myConnection, string incident_id, int bldgNum, int db_bldgNum, ref System.Data.DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
        {
        // The first two characters of yearXXYY become a four-digit year: "2324" gives "23", then
        // "2023", then the short 2023, which selects the behavior table layout below.
        short year = (short)Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        // The student table name depends only on yearXXYY, but the discipline table also takes
        // db_bldgNum. Incidents are read from one building's table, while students come from the
        // year-wide table.
        string year_and_bldg = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string year_and_bldg2 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);
        string yr_bldg = "StuContactRefOther";
        string years = "static_kindergartengroups";

        string dist = "WI";
        string behavior_table = "";
        string w = "";
        string x = "";
        string y = "";
        string z = "";
        string aa = "";


        // Fills behavior_table and the ref strings w, x, y, z and aa for the "WI" district and the
        // computed year. behavior_table and x are spliced straight into the query below, so they
        // must be set before it is built.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(dist, year, ref behavior_table, ref w, ref x, ref y, ref z, ref aa, "");

        // The day table is loaded once and reused for each row's active-on-removal-date check,
        // rather than queried again per student.
        System.Data.DataTable dt_days = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);


        // Dates come back as mm/dd/yyyy strings, so a NULL removal date becomes an empty string
        // after ToString. Because the state-id join compares s.StuRefNum, a discipline row with no
        // matching student row gives NULL there and the inner join drops it. GradeName is the
        // kindergarten group description when Grade is 0, otherwise the grade padded to two
        // digits: 5 gives "05", 11 stays "11". incident_id is escaped, and null is turned into an
        // empty string first, so EscapeString never receives null. Only rows with IsFinished = 1
        // are read.
        System.Data.DataTable resultset = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT d.AutoSequenceID " +
                                                                                   ", d.StuRefNum " +
                                                                                    ", s.DbBuildingNUmber " +
                                                                                    ", CONCAT(s.LastName,', ', s.FirstName) AS StudentName " +
                                                                                    ", scro.StateId" +
                                                                                   ", Date_Format(d.DateAndTime,'%m/%d/%Y') AS IncidentDate " +
                                                                                   ", d.BehaviorIncidentNumber" +
                                                                                   ", d.SeriousBodilyInjury" +
                                                                                   ", d.ConsequenceCode1 AS ConsequenceCode1" +
                                                                                   ", d.ConsequenceCode2 AS ConsequenceCode2" +
                                                                                    ", Date_Format(d.RemovalDate,'%m/%d/%Y') AS RemovalDate " +
                                                                                   ", Date_Format(d.Removal2Date,'%m/%d/%Y') AS Removal2Date " +
                                                                                   ", d.LengthInDays " +
                                                                                   ", d.LengthInDaysRemoval2 " +
                                                                                   ", d.ViolationCode" +
                                                                                   ", beh.StateCode AS BehaviorCode" +
                                                                                   ", beh." + x + "" +
                                                                                   ", d.Comment1 AS BehaviorDetailedDescription " +
                                                                                   ", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName " +                                                                                   
                                                                                   "FROM " + year_and_bldg2 + " d " +
                                                                                   " LEFT JOIN " + year_and_bldg + " s ON s.StuRefNum = d.StuRefNum " +
                                                                                   " JOIN " + yr_bldg + " scro ON s.StuRefNum = scro.StuRefNum " +
                                                                                   " JOIN " + behavior_table + " beh ON d.ViolationCode = beh." + behavior_table + " " +                                                                                   
                                                                                   " LEFT JOIN " + years + " skg on(s.KindergartenGroup = skg.KindergartenGroupType)" +
                                                                                   "WHERE d.BehaviorIncidentNumber='" + MySqlHelper.EscapeString(incident_id ?? "") + "' " +
                                                                                   " AND d.IsFinished = 1 ;", myConnection);

        // Each result row is one student's part in the incident, and a new API client object is
        // created for each row from the same configuration.
        for (int r = 0; r < resultset.Rows.Count; r++)
            {
            DormeRel.Sdk.v3.Api.Resources.StudentDisciplineIncidentAssociationsApi apiV7 = new DormeRel.Sdk.v3.Api.Resources.StudentDisciplineIncidentAssociationsApi(clientConfigV7);

            // A NULL StateId turns into an empty string through ToString, so students without a
            // state id fall to the else branch and get a "No State ID" row instead of being
            // posted.
            string local_stateid = resultset.Rows[r]["StateId"].ToString();
            string local_stu_name = resultset.Rows[r]["StudentName"].ToString();

            if (local_stateid != "")
                {
                string local_stuRefNum = resultset.Rows[r]["StuRefNum"].ToString();
                int local_stuBldgNum = Convert.ToInt32(resultset.Rows[r]["DbBuildingNUmber"]);
                string local_incidentDate = resultset.Rows[r]["IncidentDate"].ToString();
                string local_removalDate = resultset.Rows[r]["RemovalDate"].ToString();
                string local_removal2Date = resultset.Rows[r]["Removal2Date"].ToString();
                string local_ConsequenceCode1 = resultset.Rows[r]["ConsequenceCode1"].ToString();
                string local_ConsequenceCode2 = resultset.Rows[r]["ConsequenceCode2"].ToString();
                double local_lengthInDays = Convert.ToDouble(resultset.Rows[r]["LengthInDays"]);
                double local_LengthInDaysRemoval2 = Convert.ToDouble(resultset.Rows[r]["LengthInDaysRemoval2"]);
                string local_detailedDescription = resultset.Rows[r]["BehaviorDetailedDescription"].ToString();

                string local_staff_id = "";
                string local_staff_id2 = "";
                bool local_CompletedRemovalAssignment = false;


                // grade name
                string local_GradeName = resultset.Rows[r]["GradeName"].ToString();
                ///// REMOVAL DATE

                if (IsReportableStudent(myConnection, yearXXYY, local_stuRefNum, local_stuBldgNum, local_incidentDate, local_removalDate, local_ConsequenceCode1, local_lengthInDays, out local_staff_id, local_GradeName))
                    {
                    // An empty string here means the removal date column was NULL or blank. That
                    // is reported as a missing removal date for action 1, and action 2 is still
                    // tried below.
                    if (local_removalDate.Trim() != "")
                        {
                        // Only an active student on the action-1 removal date marks the row
                        // complete. An inactive student is reported and leaves the flag false, so
                        // action 2 gets its chance.
                        if (StudentWasActiveonRemovalDate( myConnection, yearXXYY, local_stuRefNum, dt_days, local_removalDate))
                            {
                            local_CompletedRemovalAssignment = true;
                            }
                        else
                            {
                            // Removal-date problems in this method are counted under the
                            // DisciplineIncidents resource type, while posts and missing state ids
                            // are counted under StudentDisciplineIncidentAssociations.
                            DataRow dr_report = dt_detail.NewRow();
                            dr_report["ERROR"] = "Student was inactive on removal date: " + local_removalDate + "  Student: " + local_stu_name;
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineIncidents, "Send", ref dt_detail);
                            }
                        }
                    else
                        {
                        DataRow dr_report = dt_detail.NewRow();
                        dr_report["ERROR"] = "Student discipline record was not assigned a removal date. Student: " + local_stu_name + "   Incident Date: " + local_incidentDate + "  Action 1";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineIncidents, "Send", ref dt_detail);
                        }

                    }

                ////// REMOVAL 2 DATE
                if (!local_CompletedRemovalAssignment)
                    {
                    // Action 2 is checked only when action 1 did not complete, with its own date,
                    // consequence code and length. One student can therefore get an action-1 error
                    // row and still be posted through action 2.
                    if (IsReportableStudent(myConnection, yearXXYY, local_stuRefNum, local_stuBldgNum, local_incidentDate, local_removal2Date, local_ConsequenceCode2, local_LengthInDaysRemoval2, out local_staff_id2, local_GradeName))
                        {
                        if (local_removal2Date.Trim() != "")
                            {
                            if (StudentWasActiveonRemovalDate( myConnection, yearXXYY, local_stuRefNum, dt_days, local_removal2Date))
                                {
                                local_CompletedRemovalAssignment = true;
                                }
                            else
                                {
                                DataRow dr_report = dt_detail.NewRow();
                                dr_report["ERROR"] = "Student was inactive on removal date: " + local_removal2Date + "  Student: " + local_stu_name;
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineIncidents, "Send", ref dt_detail);
                                }
                            }
                        else
                            {
                            DataRow dr_report = dt_detail.NewRow();
                            dr_report["ERROR"] = "Student discipline record was not assigned a removal date. Student: " + local_stu_name + "   Incident Date: " + local_incidentDate + "  Action 2";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineIncidents, "Send", ref dt_detail);
                            }
                        }
                    }

                // Students for whom neither action passed both the reportable and active checks
                // get no association and no success row. They only have the error rows added
                // above, or none if IsReportableStudent rejected both actions.
                if (local_CompletedRemovalAssignment)
                    {

                    // student reference
                    RalvoBexStudentReference student = new RalvoBexStudentReference(local_stateid);

                    // school id
                    int local_schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

                    // post the association
                    string local_behaviorIncidentNumber = resultset.Rows[r]["BehaviorIncidentNumber"].ToString();
                    // The school id comes from the bldgNum parameter, not the row's
                    // DbBuildingNUmber, so every association from this call points at the same
                    // school for the incident.
                    RalvoBexDisciplineIncidentReference incidentReference = new RalvoBexDisciplineIncidentReference(local_behaviorIncidentNumber, local_schoolId);

                    List<RalvoBexStudentDisciplineIncidentAssociationBehavior> incidentBehaviorReferences = new List<RalvoBexStudentDisciplineIncidentAssociationBehavior>();

                    // behavior descriptor ///////////////
                    string local_behaviorCode = resultset.Rows[r]["BehaviorCode"].ToString().PadLeft(2, '0');
                    // The state behavior code is left-padded to two digits before being appended
                    // to the behavior descriptor URI: "5" becomes "05", and "12" stays "12".
                    RalvoBexStudentDisciplineIncidentAssociationBehavior behaviorDescriptor = new RalvoBexStudentDisciplineIncidentAssociationBehavior("uri://dpi.wi.gov/BehaviorDescriptor#" + local_behaviorCode, null);

                    // The detailed description is attached only when
                    // DisciplineBehaviorRequiresExpulsionButNoExpulsionAssigned returns true for
                    // the behavior code and the two consequence codes.
                    if (DisciplineBehaviorRequiresExpulsionButNoExpulsionAssigned(local_behaviorCode, local_ConsequenceCode1, local_ConsequenceCode2))
                        {
                        // The description is cut to its first 1024 characters: a 1500-character
                        // comment sends characters 0 to 1023, and one of 1024 or fewer is sent
                        // whole.
                        if (local_detailedDescription.Length > 1024)
                            {
                            local_detailedDescription = local_detailedDescription.Substring(0, 1024);
                            }
                        behaviorDescriptor.BehaviorDetailedDescription = local_detailedDescription;
                        }
                    
                    incidentBehaviorReferences.Add(behaviorDescriptor);
                    //////////////////////


                    RalvoBexStudentDisciplineIncidentAssociation association = new RalvoBexStudentDisciplineIncidentAssociation(new Guid().ToString(), incidentReference, student, incidentBehaviorReferences, "uri://dpi.wi.gov/StudentParticipationCodeDescriptor#01");

                    // SeriousBodilyInjury must be a value Convert.ToBoolean accepts, such as a
                    // boolean or a number; DBNull makes it throw.
                    bool local_SeriousBodilyInjury = Convert.ToBoolean(resultset.Rows[r]["SeriousBodilyInjury"]);

                    // The Wi extension carries the injury flag and is attached through Ext. This
                    // must happen before posting and before ToJson so that both the request and
                    // the logged JSON include it.
                    WiStudentDisciplineIncidentAssociationExtension studentDisciplineExtension = new WiStudentDisciplineIncidentAssociationExtension();
                    studentDisciplineExtension.SeriousBodilyInjury = local_SeriousBodilyInjury;

                    StudentDisciplineIncidentAssociationExtensions studentDisciplineAssociationExtensions = new StudentDisciplineIncidentAssociationExtensions();
                    studentDisciplineAssociationExtensions.Wi = studentDisciplineExtension;

                    association.Ext = studentDisciplineAssociationExtensions;

                    // Status starts at 0 with an empty message, and the post or the catch below
                    // overwrites it.
                    int local_status = 0;
                    string local_status_message = "";
                    try
                        {
                        // The HTTP status code of a successful post is kept. Only ApiException is
                        // caught, so any other exception leaves the method and skips the remaining
                        // rows.
                        local_status = apiV7.PostStudentDisciplineIncidentAssociationWithHttpInfo(association).StatusCode;
                        }
                    catch (ApiException ex)
                        {
                        // On an API error the exception's ErrorCode and Message are kept so the
                        // report row shows the rejected status and its text.
                        local_status = ex.ErrorCode;
                        local_status_message = ex.Message;
                        }
                    // One report row is written per posted association, whether it succeeded or
                    // not. With a status of 201 and no exception, ERROR reads "201 " with a
                    // trailing space and ERROR_CODE reads "201".
                    DataRow dr_report2 = dt_detail.NewRow();
                    dr_report2["ERROR_STU"] = "SDIA Student: " + local_stu_name + "  Incident ID: " + local_behaviorIncidentNumber + "  School ID: " + Convert.ToString(local_schoolId);
                    dr_report2["ERROR"] = (local_status).ToString()+" "+ local_status_message;
                    dr_report2["ERROR_CODE"] = (local_status).ToString();

                    // The serialized association is stored next to the result so the exact payload
                    // can be matched to the status it received.
                    dr_report2["JSON_SENT"] = association.ToJson();

                    // Posted associations are counted under the
                    // StudentDisciplineIncidentAssociations type with the "Post" action.
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report2, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Post", ref dt_detail);
                    }
                }
            else
                {
                // Students with an empty state id are never posted; they are reported under the
                // "Post" action instead.
                DataRow dr_report = dt_detail.NewRow();
                dr_report["ERROR"] = "No State ID  Student: " + local_stu_name;
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Post", ref dt_detail);
                }
            }
        }


    /// <summary>
    /// Runs the same eligibility checks as the send method but never calls the API. Each student
    /// who would be posted gets an ERROR_CODE "004" row that names the incident and the school.
    /// clientConfigV7 is accepted but not used in the body.
    /// </summary>
    public static void SendOneDisicplineIncidentStudentDisciplineIncidentAssociations_v3_Prescan(MySqlConnection myConnection, string incident_id, int bldgNum, int db_bldgNum, string yearXXYY, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
        {
        // For "2324", year is 2023, stopyear is 2024 and countableyear is 23. Only year feeds the
        // behavior-table lookup below.
        short year = (short)Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short stopyear = (short)Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        int countableyear = Convert.ToInt32(yearXXYY.Substring(0, 2));
        string year_and_bldg = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        string year_and_bldg3 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string yr_bldg2 = "StuContactRefOther";

        // The discipline table is chosen by year and db_bldgNum, as in the send method.
        string year_and_bldg2 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);
       
        string years = "static_kindergartengroups";

        string dist = "WI";
        string behavior_table = "";
        string w = "";
        string x = "";
        string y = "";
        string z = "";
        string aa = "";


        // behavior_table, w and x are all used in the query: x as an extra selected column, and w
        // as the behavior-table column matched against ViolationCode.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(dist, year, ref behavior_table, ref w, ref x, ref y, ref z, ref aa, "");

        System.Data.DataTable dt_days = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);



        // Compared with the send method, the join column comes from w and rows are also filtered
        // to scro.StateId <> ''. That comparison is not true for NULL in SQL, so only rows with a
        // non-empty state id reach the loop.
        System.Data.DataTable resultset = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT d.AutoSequenceID " +
                                                                                   ", d.StuRefNum " +
                                                                                   ", s.DbBuildingNUmber " +
                                                                                   ", CONCAT(s.LastName,', ', s.FirstName) AS StudentName " +
                                                                                   ", Date_Format(d.DateAndTime,'%m/%d/%Y') AS IncidentDate " +
                                                                                   ", d.BehaviorIncidentNumber" +
                                                                                   ", d.SeriousBodilyInjury" +
                                                                                   ", d.ConsequenceCode1 AS ConsequenceCode1" +
                                                                                   ", d.ConsequenceCode2 AS ConsequenceCode2" +
                                                                                   ", Date_Format(d.RemovalDate,'%m/%d/%Y') AS RemovalDate " +
                                                                                   ", Date_Format(d.Removal2Date,'%m/%d/%Y') AS Removal2Date " +
                                                                                   ", d.LengthInDays " +
                                                                                   ", d.LengthInDaysRemoval2 " +
                                                                                   ", d.ViolationCode" +
                                                                                   ", beh.StateCode AS BehaviorCode" +
                                                                                   ", beh." + x + "" +
                                                                                   ", scro.StateId" +
                                                                                   ", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName " +                                                                                   
                                                                                   "FROM " + year_and_bldg2 + " d " +
                                                                                   " LEFT JOIN " + year_and_bldg3 + " s ON s.StuRefNum = d.StuRefNum " +
                                                                                   " JOIN " + yr_bldg2 + " scro ON s.StuRefNum = scro.StuRefNum " +
                                                                                   " JOIN " + behavior_table + " beh ON d.ViolationCode = beh." + w + " " +                                                                                   
                                                                                   " LEFT JOIN " + years + " skg on(s.KindergartenGroup = skg.KindergartenGroupType)" +
                                                                                   "WHERE d.BehaviorIncidentNumber='" + MySqlHelper.EscapeString(incident_id ?? "") + "'" +
                                                                                   " AND d.IsFinished = 1 " +
                        " AND scro.StateId <> '' ;", myConnection);
                                                                                 

        // No API client is created here, since this pass only writes report rows.
        for (int r = 0; r < resultset.Rows.Count; r++)
            {
            
            string local_stateid = resultset.Rows[r]["StateId"].ToString();
            string local_stu_name = resultset.Rows[r]["StudentName"].ToString();

            // Since the query already filtered out empty and NULL state ids, the ToString value
            // here is non-empty for the rows returned.
            if (local_stateid != "")
                {
                string local_stuRefNum = resultset.Rows[r]["StuRefNum"].ToString();
                int local_stuBldgNum = Convert.ToInt32(resultset.Rows[r]["DbBuildingNUmber"]);
                string local_incidentDate = resultset.Rows[r]["IncidentDate"].ToString();
                string local_removalDate = resultset.Rows[r]["RemovalDate"].ToString();
                string local_removal2Date = resultset.Rows[r]["Removal2Date"].ToString();
                string local_ConsequenceCode1 = resultset.Rows[r]["ConsequenceCode1"].ToString();
                string local_ConsequenceCode2 = resultset.Rows[r]["ConsequenceCode2"].ToString();
                double local_lengthInDays = Convert.ToDouble(resultset.Rows[r]["LengthInDays"]);
                double local_LengthInDaysRemoval2 = Convert.ToDouble(resultset.Rows[r]["LengthInDaysRemoval2"]);

                string local_staff_id = "";
                string local_staff_id2 = "";
                bool local_CompletedRemovalAssignment = false;
                // grade name
                string local_GradeName = resultset.Rows[r]["GradeName"].ToString();
                ///// REMOVAL DATE

                if (IsReportableStudent(myConnection, yearXXYY, local_stuRefNum, local_stuBldgNum, local_incidentDate, local_removalDate, local_ConsequenceCode1, local_lengthInDays, out local_staff_id, local_GradeName))
                    {
                    if (local_removalDate.Trim() != "")
                        {
                        if (StudentWasActiveonRemovalDate( myConnection, yearXXYY, local_stuRefNum, dt_days, local_removalDate))
                            {
                            local_CompletedRemovalAssignment = true;
                            }
                        else
                            {
                            DataRow dr_report = dt_detail.NewRow();
                            // The wording adds "invalid removal date", because
                            // StudentWasActiveonRemovalDate returning false is reported the same
                            // way whatever the cause.
                            dr_report["ERROR"] = "Student was inactive on removal date or invalid removal date: " + local_removalDate + "  Student: " + local_stu_name;
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Send", ref dt_detail);
                            }
                        }
                    else
                        {
                        DataRow dr_report = dt_detail.NewRow();
                        dr_report["ERROR"] = "Student discipline record was not assigned a removal date. Student: " + local_stu_name + "   Incident Date: " + local_incidentDate + "  Action 1";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Send", ref dt_detail);
                        }

                    }

                ////// REMOVAL 2 DATE
                if (!local_CompletedRemovalAssignment)
                    {
                    // As in the send method, action 2 is considered only when action 1 did not
                    // complete.
                    if (IsReportableStudent(myConnection, yearXXYY, local_stuRefNum, local_stuBldgNum, local_incidentDate, local_removal2Date, local_ConsequenceCode2, local_LengthInDaysRemoval2, out local_staff_id2, local_GradeName))
                        {
                        if (local_removal2Date.Trim() != "")
                            {
                            if (StudentWasActiveonRemovalDate( myConnection, yearXXYY, local_stuRefNum, dt_days, local_removal2Date))
                                {
                                local_CompletedRemovalAssignment = true;
                                }
                            else
                                {
                                DataRow dr_report = dt_detail.NewRow();
                                dr_report["ERROR"] = "Student was inactive on removal date or invalid removal date: " + local_removal2Date + "  Student: " + local_stu_name;
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Send", ref dt_detail);
                                }
                            }
                        else
                            {
                            DataRow dr_report = dt_detail.NewRow();
                            dr_report["ERROR"] = "Student discipline record was not assigned a removal date. Student: " + local_stu_name + "   Incident Date: " + local_incidentDate + "  Action 2";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Send", ref dt_detail);
                            }
                        }
                    }

                // Only students who completed a removal assignment get the "004" row. Everyone
                // else was reported above or skipped silently by IsReportableStudent.
                if (local_CompletedRemovalAssignment)
                    {

                    // school id
                    string local_behaviorIncidentNumber = incident_id;
                    // The incident number is taken from incident_id because the WHERE clause
                    // selected rows by that value, and the school id again comes from bldgNum.
                    int local_schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);


                    bool local_SeriousBodilyInjury;

                    // The injury column is read and converted only when
                    // IsSeriousBodilyInjuryReportable accepts the two consequence codes. A NULL
                    // injury value therefore throws only for those rows.
                    if (IsSeriousBodilyInjuryReportable(local_ConsequenceCode1, local_ConsequenceCode2))
                        {
                        local_SeriousBodilyInjury = Convert.ToBoolean(resultset.Rows[r]["SeriousBodilyInjury"]);
                        }

                    // behavior descriptor ///////////////
                    string local_behaviorCode = resultset.Rows[r]["BehaviorCode"].ToString().PadLeft(2, '0');

                    // The fixed code "004" marks a would-be association, and the message carries
                    // the incident date in mm/dd/yyyy form.
                    DataRow dr_report2 = dt_detail.NewRow();
                    dr_report2["ERROR_STU"] = "Student: " + local_stu_name + "  Incident ID: " + local_behaviorIncidentNumber + "  School ID: " + Convert.ToString(local_schoolId);
                    dr_report2["ERROR"] = "Student Discipline Incident Association - Incident Date: " + local_incidentDate;
                    dr_report2["ERROR_CODE"] = "004";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report2, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Send", ref dt_detail);

                    }
                }
            else
                {
                DataRow dr_report = dt_detail.NewRow();
                dr_report["ERROR"] = "No State ID  Student: " + local_stu_name;
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Send", ref dt_detail);
                }
            }
        }




    /// <summary>
    /// A third pass with the same query shape and checks as the association prescan. The error text
    /// names the Action 1 and Action 2 assigned dates, and each would-be row is also flagged
    /// IS_ERROR = "Y". Unlike the other prescan, the query does not filter empty state ids, so the
    /// "No State ID" branch is reachable here.
    /// </summary>
    public static void SendOneDisicplineIncidentStudentDisciplineIncidentBehaviorAssociations_Prescan(MySqlConnection myConnection, string incident_id, int bldgNum, int db_bldgNum, string yearXXYY, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
        {
        short year = (short)Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        string year_and_bldg = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string year_and_bldg2 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);

        string yr_bldg = "StuContactRefOther";
        string years = "static_kindergartengroups";

        string dist = "WI";
        string behavior_table = "";
        string w = "";
        string x = "";
        string y = "";
        string z = "";
        string aa = "";




        // The same lookup fills behavior_table, w and x for the query below, keyed by "WI" and the
        // computed year.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(dist, year, ref behavior_table, ref w, ref x, ref y, ref z, ref aa, "");

        System.Data.DataTable dt_days = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

        // As in the send method, but the behavior table is joined on the column named by w. A row
        // whose student has no match drops out through the inner state-id join.
        System.Data.DataTable resultset = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT d.AutoSequenceID " +
                                                                                   ", d.StuRefNum " +
                                                                                    ", s.DbBuildingNUmber " +
                                                                                    ", CONCAT(s.LastName,', ', s.FirstName) AS StudentName " +
                                                                                    ", scro.StateId" +
                                                                                   ", Date_Format(d.DateAndTime,'%m/%d/%Y') AS IncidentDate " +
                                                                                   ", d.BehaviorIncidentNumber" +
                                                                                   ", d.SeriousBodilyInjury" +
                                                                                   ", d.ConsequenceCode1 AS ConsequenceCode1" +
                                                                                   ", d.ConsequenceCode2 AS ConsequenceCode2" +
                                                                                    ", Date_Format(d.RemovalDate,'%m/%d/%Y') AS RemovalDate " +
                                                                                   ", Date_Format(d.Removal2Date,'%m/%d/%Y') AS Removal2Date " +
                                                                                   ", d.LengthInDays " +
                                                                                   ", d.LengthInDaysRemoval2 " +
                                                                                   ", d.ViolationCode" +
                                                                                   ", beh.StateCode AS BehaviorCode" +
                                                                                   ", beh." + x + "" +                                                                    
                                                                                   ", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName " +
                                                                                   "FROM " + year_and_bldg2 + " d " +
                                                                                   " LEFT JOIN " + year_and_bldg + " s ON s.StuRefNum = d.StuRefNum " +
                                                                                   " JOIN " + yr_bldg + " scro ON s.StuRefNum = scro.StuRefNum " +
                                                                                   " JOIN " + behavior_table + " beh ON d.ViolationCode = beh." + w + " " +                                                                                   
                                                                                   " LEFT JOIN " + years + " skg on(s.KindergartenGroup = skg.KindergartenGroupType)" +
                                                                                   "WHERE d.BehaviorIncidentNumber='" + MySqlHelper.EscapeString(incident_id ?? "") + "'" +
                                                                                   " AND d.IsFinished = 1 ;", myConnection);
                                                                                 

        // Each returned row is checked on its own, and nothing is sent, so only dt_detail changes.
        for (int r = 0; r < resultset.Rows.Count; r++)
            {
            
            string local_stateid = resultset.Rows[r]["StateId"].ToString();
            string local_stu_name = resultset.Rows[r]["StudentName"].ToString();

            if (local_stateid != "")
                {
                string local_stuRefNum = resultset.Rows[r]["StuRefNum"].ToString();
                int local_stuBldgNum = Convert.ToInt32(resultset.Rows[r]["DbBuildingNUmber"]);
                string local_incidentDate = resultset.Rows[r]["IncidentDate"].ToString();
                string local_removalDate = resultset.Rows[r]["RemovalDate"].ToString();
                string local_removal2Date = resultset.Rows[r]["Removal2Date"].ToString();
                string local_ConsequenceCode1 = resultset.Rows[r]["ConsequenceCode1"].ToString();
                string local_ConsequenceCode2 = resultset.Rows[r]["ConsequenceCode2"].ToString();
                double local_lengthInDays = Convert.ToDouble(resultset.Rows[r]["LengthInDays"]);
                double local_LengthInDaysRemoval2 = Convert.ToDouble(resultset.Rows[r]["LengthInDaysRemoval2"]);

                string local_staff_id = "";
                string local_staff_id2 = "";
                bool local_CompletedRemovalAssignment = false;

                // grade name
                string local_GradeName = resultset.Rows[r]["GradeName"].ToString();
                ///// REMOVAL DATE

                if (IsReportableStudent(myConnection, yearXXYY, local_stuRefNum, local_stuBldgNum, local_incidentDate, local_removalDate, local_ConsequenceCode1, local_lengthInDays, out local_staff_id, local_GradeName))
                    {
                    // A blank action-1 date is reported with the "Action 1 Assigned Date" wording,
                    // and action 2 is then tried.
                    if (local_removalDate.Trim() != "")
                        {
                        if (StudentWasActiveonRemovalDate( myConnection, yearXXYY, local_stuRefNum, dt_days, local_removalDate))
                            {
                            local_CompletedRemovalAssignment = true;
                            }
                        else
                            {
                            DataRow dr_report = dt_detail.NewRow();
                            // The same inactive check as the other methods, reported here as
                            // inactive on the date the action was assigned.
                            dr_report["ERROR"] = "Student was inactive on the date the action was assigned: " + local_removalDate + "  Student: " + local_stu_name;
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Send", ref dt_detail);
                            }
                        }
                    else
                        {
                        DataRow dr_report = dt_detail.NewRow();
                        // The missing-date messages name the action number twice, in the text and
                        // in the "Action 1" suffix, as the other methods' suffix does.
                        dr_report["ERROR"] = "Student discipline record was not assigned an Action 1 Assigned Date. Student: " + local_stu_name + "   Incident Date: " + local_incidentDate + "  Action 1";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Send", ref dt_detail);
                        }

                    }

                ////// REMOVAL 2 DATE
                if (!local_CompletedRemovalAssignment)
                    {
                    if (IsReportableStudent(myConnection, yearXXYY, local_stuRefNum, local_stuBldgNum, local_incidentDate, local_removal2Date, local_ConsequenceCode2, local_LengthInDaysRemoval2, out local_staff_id2, local_GradeName))
                        {
                        if (local_removal2Date.Trim() != "")
                            {
                            if (StudentWasActiveonRemovalDate( myConnection, yearXXYY, local_stuRefNum, dt_days, local_removal2Date))
                                {
                                local_CompletedRemovalAssignment = true;
                                }
                            else
                                {
                                DataRow dr_report = dt_detail.NewRow();
                                dr_report["ERROR"] = "Student was inactive on the date the action was assigned: " + local_removal2Date + "  Student: " + local_stu_name;
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Send", ref dt_detail);
                                }
                            }
                        else
                            {
                            DataRow dr_report = dt_detail.NewRow();
                            dr_report["ERROR"] = "Student discipline record was not assigned an Action 2 Assigned Date. Student: " + local_stu_name + "   Incident Date: " + local_incidentDate + "  Action 2";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Send", ref dt_detail);
                            }
                        }
                    }

                // A row is written here only when one of the two actions passed both the
                // reportable and active checks.
                if (local_CompletedRemovalAssignment)
                    {

                    // school id
                    string local_behaviorIncidentNumber = incident_id;
                    int local_schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

                    // The padded behavior code is computed the same way as in the send method: "7"
                    // becomes "07".
                    string local_behaviorCode = resultset.Rows[r]["BehaviorCode"].ToString().PadLeft(2, '0');                    
                  
                    DataRow dr_report2 = dt_detail.NewRow();
                    dr_report2["ERROR_STU"] = "Student: " + local_stu_name + "  Incident ID: " + local_behaviorIncidentNumber + "  School ID: " + Convert.ToString(local_schoolId);
                    dr_report2["ERROR"] = "Student Discipline Incident Association - Incident Date: " + local_incidentDate;
                    dr_report2["ERROR_CODE"] = "004";
                    // Beyond the fields written by the other prescan, this row sets IS_ERROR to
                    // "Y", so each would-be association is recorded as an error entry.
                    dr_report2["IS_ERROR"] = "Y";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report2, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Send", ref dt_detail);
                    }
                }
            else
                {
                // A NULL or empty state id gives a "No State ID" row here, because this query does
                // not filter state ids the way the other prescan does.
                DataRow dr_report = dt_detail.NewRow();
                dr_report["ERROR"] = "No State ID  Student: " + local_stu_name;
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Send", ref dt_detail);
                }
            }
        }




    }
