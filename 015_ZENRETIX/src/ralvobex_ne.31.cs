/*
 * Builds and posts discipline actions for one student's finished incidents in one school year. It
 * first resolves year- and building-specific table and field names and the list of reportable
 * consequence codes. It then runs one grouped query that returns one row per incident, with the
 * student, action and behavior lookups joined in. For each incident it checks up to four
 * behaviors, then posts up to two discipline actions through DisciplineActionsApi. Every post,
 * missing action date and failed behavior check adds a row to the shared dt_detail report, which
 * the caller owns and passes by ref.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using System.Diagnostics;
using ZENRETIX.ralvobex;
using System.Runtime.CompilerServices;
using MelbeLix.Sdk;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using SolviVex;
using TelveRen;
using DalmeVia;

public partial class ralvobex_ne : ralvobex_zenretix
{

    /// <summary>
    /// Sends every qualifying incident of the student stuRefNum to the API as one or two discipline
    /// actions. yearXXYY carries the school year in its first two digits: "2324" gives "20"+"23",
    /// so int_curYear is 2023. That year picks the lookup tables and limits which codes are valid.
    /// Descriptor lookups go through dt_AllDescriptors. The method adds rows to dt_detail and
    /// returns nothing, so the caller reads the results from dt_detail.
    /// </summary>
    public static void SendOneStudentDisciplineActions(MySqlConnection myConnection, string stuRefNum, int bldgNum, int db_bldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // One stopwatch spans the whole method and is restarted after every report row. Each
        // ZENRETIX_RunDuration is therefore the local time since the previous row, not the total
        // time for the incident.
        System.Diagnostics.Stopwatch myStopwatch = System.Diagnostics.Stopwatch.StartNew();
        /* get the SY as a number */
        Int16 int_curYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        /* create the tablenames  */
        string TableName_Bldgs = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // Students come from the table for this school year. Discipline rows come from a table
        // keyed by both the year and db_bldgNum, so each building's incidents are read separately.
        string TableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // This table is both the main source of incidents and the source of the behavior pairs
        // gathered for validation further down.
        string TableName_Discipline = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);

        /* get the table and field names */
        string afAppName = "NE";

        // These locals are filled through ref by GetBehaviorTableAndFieldNames and spliced into
        // the SQL below as table and column names. They must be set before any query is built.
        string tableName_All_Behaviors = "", behavCodeField = "", behavValField = "", stateCodeFieldBh = "", lastModDateFieldBh = "", startYearFieldBh = "";
        // The app name "NE" and the numeric year decide which behavior table and columns are
        // returned. startYearFieldBh from this call is also used to limit the action joins by year
        // in the main query.
        Discipline.GetBehaviorTableAndFieldNames(afAppName, int_curYear, ref tableName_All_Behaviors, ref behavCodeField, ref behavValField, ref stateCodeFieldBh, ref lastModDateFieldBh, ref startYearFieldBh, "");

        // Same pattern as the behavior names: these are output slots filled through ref for the
        // action lookup table.
        string tableName_All_Actions = "", actionCodeField = "", actionValField = "", stateCodeFieldAc = "", lastModDateFieldAc = "";
        // lastModDateFieldAc gets no separator when it is used on the next line. Whatever this
        // call returns there must therefore be empty or a valid continuation of that WHERE clause.
        Discipline.GetActionTableAndFieldNames(afAppName, int_curYear, ref tableName_All_Actions, ref actionCodeField, ref actionValField, ref stateCodeFieldAc, ref lastModDateFieldAc, "");

        // Loads every action code except '0' and '2010'. These codes decide which incidents the
        // main query keeps: an incident qualifies only if one of its two consequence codes is in
        // this set.
        DataTable dt_Actions = DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT " + actionCodeField + ", " + actionValField + " FROM " + tableName_All_Actions + " WHERE " + actionCodeField + " NOT IN ('0','2010') " + lastModDateFieldAc, myConnection);

        // suspension and expel code strings to check for
        string conseqCodes = "";
        // Builds a SQL IN list from the action codes. For codes 05 and 10 the loop produces
        // "'05','10',".
        for (int r = 0; r < dt_Actions.Rows.Count; r++)
        {
            // The field name is trimmed before it is used as a column key, so padding around the
            // configured name does not cause a missing-column lookup.
            string str_Action = dt_Actions.Rows[r][actionCodeField.Trim()].ToString();
            // Each code is escaped before it is quoted, because the list is pasted straight into
            // the main query text.
            conseqCodes += "'" + MySqlHelper.EscapeString(str_Action) + "',";
        }
        // Drops the trailing comma, so "'05','10',"becomes "'05','10'". If the action query
        // returned no rows the string is empty, and Substring(0, -1) throws
        // ArgumentOutOfRangeException.
        conseqCodes = conseqCodes.Substring(0, conseqCodes.Length - 1);

        string table_disc_behaviors = "", behaviorDesc = "", stateCode = "";
        // Fills the local behavior table and its description and state-code column names for the
        // class-level statePostalAbreviation and year. The first argument, true, is passed as a
        // fixed flag.
        NCES_SEA_Common.Security.GetLocalBehaviorOrActionTableAndFieldNames(true, statePostalAbreviation, int_curYear, ref table_disc_behaviors, ref behaviorDesc, ref stateCode, "");
        // GROUP BY on both columns gives each distinct pair of behavior description and state code
        // that appears in this building's discipline table.
        string sql = " SELECT " + behaviorDesc + ", " + stateCode + " AS RealStateCode FROM " + TableName_Discipline + " GROUP BY " + behaviorDesc + ", " + stateCode + ";";
        // This table of pairs is passed on unchanged to GetStudentDisciplineBehaviorAssociation
        // for every incident.
        DataTable dt_behaviors = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);


        // stateIdJoins starts empty and is filled by getStateIDColumn with whatever joins its
        // returned column expression needs.
        string stateIdJoins = string.Empty;
        // The returned expression is selected AS StateID, and stateIdJoins is appended after the
        // fixed joins. The two must be used together or the expression would refer to tables that
        // are not joined.
        string stateIdColumns = Utilities.getStateIDColumn(statePostalAbreviation, ref stateIdJoins);

        // Supplies extra select columns (selCols) and joins for logging dates. The alias "d" must
        // match the alias given to the discipline table in the query below.
        var logDateJoins = ZENRETIX.Indicia.Discipline.getJoinsForDisciplineLogging(statePostalAbreviation, "d");

        // Main query, one row per incident. Joins db1 to db3 each take the DisciplineOtherBehavior
        // record with the latest RecordStartDateTime not after LastUpdated_Date, or CreatedDate
        // when that is NULL. Lookup joins keep only codes valid in int_curYear: with 2023, a code
        // whose EndYearAsOfFall is 2022 is excluded. act1, act2 and beh are inner joins, so an
        // incident with no matching code for either consequence or its violation is dropped. The
        // WHERE keeps finished perpetrator incidents with an incident number, for students
        // included in state reporting and not in grade 98.
        string query = " SELECT d." + Discipline.AutoSequenceID + " , d.StuRefNum, d." + Discipline.ExternalStudentId_Varchar255 + " AS ExternalStudentId , d." + Discipline.ExternalIncidentId_Varchar255 + " AS ExternalIncidentId , d." + Discipline.ExternalActionId_Varchar255 + " AS ExternalActionId"
                        + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " + stateIdColumns + " AS StateID "
                        + ", Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate , Date_Format(d.RemovalDate, '%m/%d/%Y') AS RemovalDate1 , Date_Format(d.Removal2Date, '%m/%d/%Y') AS RemovalDate2 "
                        + ", d.BehaviorIncidentNumber, d.IncidentLocationSchoolId, d.ConsequenceCode1, d.ConsequenceCode2 , d.LengthInDays, d.LengthInDaysRemoval2 "
                        + ", d.ActualRemovalLength , d.ActualRemoval2Length , d.UnilateralRemoval, d.UnilateralRemoval2, d.ExpulsionModified, d.ExpulsionModified2 "
                        + ", act1.StateCode AS ActionCode1, act1." + actionValField + " AS ActionDescription1, act2.StateCode AS ActionCode2, act2." + actionValField + " AS ActionDescription2 "
                        + ", beh.BehaviorDescriptor, beh.StateCode AS BehaviorCode, beh." + behavValField + "  "
                        + ", beh1.BehaviorDescriptor AS BehaviorDescriptor2, beh2.BehaviorDescriptor AS BehaviorDescriptor3, beh3.BehaviorDescriptor AS BehaviorDescriptor4 "
                        + ", " + logDateJoins.selCols + "  "
                        + " FROM " + TableName_Discipline + " d  "
                        + "  LEFT JOIN " + TableName_Students + " s ON s.StuRefNum = d.StuRefNum "
            + " LEFT JOIN " + Tables.DisciplineOtherBehavior + " db1  ON db1.DisciplineIncident_Id = d.AutoSequenceID AND  db1.RecordStartDateTime = ( SELECT MAX( RecordStartDateTime ) FROM  " + Tables.DisciplineOtherBehavior + " WHERE DisciplineIncident_Id = d.AutoSequenceID AND    RecordStartDateTime <= (CASE WHEN d.LastUpdated_Date IS NULL THEN d.CreatedDate ELSE d.LastUpdated_Date END)) "

                        + "  LEFT JOIN " + tableName_All_Behaviors + " beh1 ON db1.StateBehaviorCode = beh1." + behavCodeField + " AND beh1." + startYearFieldBh + " <= " + int_curYear + " AND (beh1.EndYearAsOfFall IS NULL  OR  beh1.EndYearAsOfFall >= " + int_curYear + ")  "
            + " LEFT JOIN " + Tables.DisciplineOtherBehavior + " db2  ON db2.DisciplineIncident_Id = d.AutoSequenceID AND  db2.RecordStartDateTime = ( SELECT MAX( RecordStartDateTime ) FROM  " + Tables.DisciplineOtherBehavior + " WHERE DisciplineIncident_Id = d.AutoSequenceID AND  RecordStartDateTime <= (CASE WHEN d.LastUpdated_Date IS NULL THEN d.CreatedDate ELSE d.LastUpdated_Date END)) "
                        + "  LEFT JOIN " + tableName_All_Behaviors + " beh2 ON db2.StateBehaviorCode = beh2." + behavCodeField + " AND beh2." + startYearFieldBh + " <= " + int_curYear + " AND (beh2.EndYearAsOfFall IS NULL  OR  beh2.EndYearAsOfFall >= " + int_curYear + ")  "
            + " LEFT JOIN " + Tables.DisciplineOtherBehavior + " db3  ON db3.DisciplineIncident_Id = d.AutoSequenceID AND  db3.RecordStartDateTime = ( SELECT MAX( RecordStartDateTime ) FROM  " + Tables.DisciplineOtherBehavior + " WHERE DisciplineIncident_Id = d.AutoSequenceID AND  RecordStartDateTime <= (CASE WHEN d.LastUpdated_Date IS NULL THEN d.CreatedDate ELSE d.LastUpdated_Date END)) "
                        + "  LEFT JOIN " + tableName_All_Behaviors + " beh3 ON db3.StateBehaviorCode = beh3." + behavCodeField + " AND beh3." + startYearFieldBh + " <= " + int_curYear + " AND (beh3.EndYearAsOfFall IS NULL  OR  beh3.EndYearAsOfFall >= " + int_curYear + ")  "

                        + " JOIN " + tableName_All_Actions + " act1 ON d.ConsequenceCode1 = act1." + actionCodeField + "  AND act1." + startYearFieldBh + " <= " + int_curYear + " AND (act1.EndYearAsOfFall IS NULL  OR  act1.EndYearAsOfFall >= " + int_curYear + ")  "
                        + "  JOIN " + tableName_All_Actions + " act2 ON d.ConsequenceCode2 = act2." + actionCodeField + " AND act2." + startYearFieldBh + " <= " + int_curYear + " AND (act2.EndYearAsOfFall IS NULL  OR  act2.EndYearAsOfFall >= " + int_curYear + ")  "
                        + " JOIN " + tableName_All_Behaviors + " beh ON d.ViolationCode = beh." + behavCodeField + "  AND beh." + startYearFieldBh + " <= " + int_curYear + " AND (beh.EndYearAsOfFall IS NULL  OR  beh.EndYearAsOfFall >= " + int_curYear + ")  "
                         + stateIdJoins + "  " + logDateJoins.joins + "  "
                        + " WHERE d.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "' "
                        + " AND s.Grade<>98    AND s.IsIncludeInStateReporting = 1  AND d.BehaviorIncidentNumber != '' AND d.IsFinished = 1 AND d.PerpetratorOrVictim = 'P' "
                        + " AND ( d.ConsequenceCode1 IN (" + conseqCodes + ") OR d.ConsequenceCode2 IN (" + conseqCodes + ")) "
                        + " GROUP BY d.BehaviorIncidentNumber;";

        // Runs on the caller's open connection. No transaction or closing happens here.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);


        // Each result row is one incident, giving up to two action posts and any number of report
        // rows.
        for (int r = 0; r < dt.Rows.Count; r++)
        {
            // A fresh API client is built from clientConfigV7 for every incident. Both posts for
            // the incident go through this client.
            DisciplineActionsApi disciplineActionsApi = new DisciplineActionsApi(clientConfigV7);


            // api_result, resource_headers and the three timing strings are reset before each post
            // and then read into the report row.
            MelbeLix.Sdk.Client.ApiResponse<object> api_result;
            var resource_headers = new Dictionary<string, string>();
            string xElapsedMilliseconds = "", xRetriesInvoked = "", xHttpStatusCodes = "";



            /* 
             * "A single deletion is recorded for an RalvoBexStudent, RalvoBexStaff, or RalvoBexContact when it happens on a date 
             * when that student or staff also is not referenced in an RalvoBexStudentSchoolAssociation or 
             * RalvoBexStaffSchoolAssociation or RalvoBexStaffEducationOrganizationAssociation or RalvoBexContactStudentSchoolAssociation.    
             * This is because the RalvoBex Interchange says that entity references must occur in any Interchange message that 
             * references them. Thus, the student must enroll in a school on the date that the student disciplinary incident occurred."
            */


            string studentName = dt.Rows[r]["StudentName"].ToString();
            // The external IDs are copied straight into the request objects. Only the second
            // action ignores ExternalActionId as its identifier.
            string ExternalStudentId = dt.Rows[r]["ExternalStudentId"].ToString();
            string ExternalIncidentId = dt.Rows[r]["ExternalIncidentId"].ToString();
            // ExternalActionId serves two roles: it is the first action's identifier, and it is
            // the lookup value for the DisciplineDescriptor of both actions.
            string ExternalActionId = dt.Rows[r]["ExternalActionId"].ToString();

            // The DisciplineId column becomes the second constructor argument of the first action.
            // The second action uses its padded local code in that slot instead.
            string disciplineAction_Id = dt.Rows[r]["DisciplineId"].ToString();

            // The local consequence code is what IsReportableStudentDisciplineAction checks before
            // action 1 is built.
            string disciplineLocal_Id_A1 = dt.Rows[r]["ConsequenceCode1"].ToString();                             // was renamed to local code in config table
            string disciplineLocal_Id_A2 = dt.Rows[r]["ConsequenceCode2"].ToString();

            string disciplineDescription_1 = dt.Rows[r]["ActionDescription1"].ToString();                         // was renamed to local code in config table
            string disciplineDescription_2 = dt.Rows[r]["ActionDescription2"].ToString();

            // The query formats these dates as MM/DD/YYYY text. A NULL date comes back as DBNull,
            // whose ToString is an empty string, and that empty string is the "no action" test
            // used further down.
            string removalStartDate = dt.Rows[r]["RemovalDate1"].ToString();
            string removalStartDate2 = dt.Rows[r]["RemovalDate2"].ToString();

            string incidentId = dt.Rows[r]["BehaviorIncidentNumber"].ToString();
            // Convert.ToInt32 throws InvalidCastException on DBNull. A NULL school ID, actual
            // removal length or expulsion flag therefore stops the whole method, not just this
            // incident.
            int incidentSchoolId = Convert.ToInt32(dt.Rows[r]["IncidentLocationSchoolId"]);

            double durationOfDisciplineIncident_days = Convert.ToDouble(dt.Rows[r]["LengthInDays"].ToString());
            double durationOfDisciplineIncident2_days = Convert.ToDouble(dt.Rows[r]["LengthInDaysRemoval2"].ToString());

            int durationOfInstructionalDaysMissed_days = Convert.ToInt32(dt.Rows[r]["ActualRemovalLength"]);
            int durationOfInstructionalDaysMissed2_days = Convert.ToInt32(dt.Rows[r]["ActualRemoval2Length"]);

            // These are kept as text because they are reduced to their last two characters and
            // checked as numbers before a descriptor lookup.
            string removalLength_Unilateral = dt.Rows[r]["UnilateralRemoval"].ToString();
            string removalLength_Unilateral2 = dt.Rows[r]["UnilateralRemoval2"].ToString();

            bool expulsionModified_to_lessThan1Yr = Convert.ToBoolean(dt.Rows[r]["ExpulsionModified"]);
            bool expulsionModified_to_lessThan1Yr_A2 = Convert.ToBoolean(dt.Rows[r]["ExpulsionModified2"]);


            // Pads codes to two digits: "5" becomes "05" and "12" stays. An extra behavior missing
            // from the LEFT JOIN gives "", which pads to "00".
            string firstBehavior = dt.Rows[r]["BehaviorCode"].ToString().PadLeft(2, '0');
            string secondBehavior = dt.Rows[r]["BehaviorDescriptor2"].ToString().PadLeft(2, '0');
            string thirdBehavior = dt.Rows[r]["BehaviorDescriptor3"].ToString().PadLeft(2, '0');
            string fourthBehavior = dt.Rows[r]["BehaviorDescriptor4"].ToString().PadLeft(2, '0');

            // Reads the district-level and school-level occurrence columns of this row. The
            // returned level and the out resource type are kept in locals.
            string disciplineOccurred_UR = ZENRETIX.Indicia.Discipline.getOccurredAtSchoolOrDistrictLevel(statePostalAbreviation, dt.Rows[r]["DisciplineIncidentOccurredDistrictForJoin"].ToString(), dt.Rows[r]["DisciplineIncidentOccurredSchoolForJoin"].ToString()
                                        , out ralvoBexZResourceTypes resource_IncidentLocation);


            // Checks all four behavior codes for the incident against dt_behaviors and may add its
            // own detail rows to dt_detail through ref. The result's anyError flag is read next.
            var behaviorListRalvoBex = ralvobex_zenretix.GetStudentDisciplineBehaviorAssociation(statePostalAbreviation, dt_behaviors, int_curYear, incidentSchoolId, stuRefNum, incidentId, firstBehavior, secondBehavior, thirdBehavior, fourthBehavior, ref dt_detail);
            // A failed behavior check only adds a summary row. Processing continues, and both
            // actions are still attempted for the incident.
            if (behaviorListRalvoBex.anyError)
            {
                System.Data.DataRow dataRow_SB = dt_detail.NewRow();
                dataRow_SB["ERROR_STU"] = "Student: " + studentName + "  Incident ID: " + incidentId + "  Action: " + disciplineDescription_1;
                dataRow_SB["ERROR"] = "One or more behaviors not valid."; // the error has already been recorded
                dataRow_SB["ERROR_CODE"] = "999";
                // Each report row is stamped with the time since the previous row, then the
                // stopwatch restarts.
                dataRow_SB["ZENRETIX_RunDuration"] = myStopwatch.ElapsedMilliseconds.ToString();
                myStopwatch.Restart();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dataRow_SB, IxteZa.Reporting.RalvoBexResourceTypes.StudentDiscipline_Behavior, IxteZa.Reporting.RalvoBexAPIRequestMethods.post, ref dt_detail);
            }

            // Action 1 is attempted only when its removal date is present. Otherwise the else
            // branch adds an error row with code 999 and nothing is posted.
            if (removalStartDate != "")
            {
                // If the local code is not reportable for this year, nothing is posted and no
                // report row is added for action 1.
                if (IsReportableStudentDisciplineAction(myConnection, yearXXYY, disciplineLocal_Id_A1))
                {
                    var disciplineActionDisciplines_A1_fixed = new List<RalvoBexDisciplineActionDiscipline>();

                    // The discipline descriptor is resolved from ExternalActionId as of
                    // DateTime.Now. The incident date plays no part in the lookup.
                    RalvoBexDisciplineActionDiscipline disciplineActionDiscipline_A1_fixed = new RalvoBexDisciplineActionDiscipline(
                                                        GetDescriptorURLandValue("DisciplineDescriptor", ExternalActionId, DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                    disciplineActionDisciplines_A1_fixed.Add(disciplineActionDiscipline_A1_fixed);

                    RalvoBexStudentReference studentReference = new RalvoBexStudentReference(
                                                        ExternalStudentId,
                                                        null);

                    RalvoBexSchoolReference actionSchoolReference = new RalvoBexSchoolReference(
                                                        incidentSchoolId,
                                                        null);

                    // Only the first behavior is linked to the action, although up to four were
                    // checked above.
                    RalvoBexStudentDisciplineIncidentBehaviorAssociationReference studentDisciplineIncidentBehaviorAssociationReference = new RalvoBexStudentDisciplineIncidentBehaviorAssociationReference(
                                                                GetDescriptorURLandValue("BehaviorDescriptor", firstBehavior, DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                                ExternalIncidentId,
                                                                incidentSchoolId,
                                                                ExternalStudentId,
                                                                null);

                    var studentDisciplineIncidentBehaviorAssociations = new List<RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation>();
                    RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation = new RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation(studentDisciplineIncidentBehaviorAssociationReference);
                    studentDisciplineIncidentBehaviorAssociations.Add(studentDisciplineIncidentBehaviorAssociation);

                    var disciplineIncidentReference = new RalvoBexDisciplineIncidentReference(
                                                            ExternalIncidentId,
                                                            incidentSchoolId,
                                                            null);

                    NeDisciplineActionExtension newDisciplineActionExtension = new NeDisciplineActionExtension();
                    // Keeps only the last two characters, so "U03" becomes "03". Values of two
                    // characters or fewer are left as they are.
                    if (removalLength_Unilateral.Length > 2)
                        removalLength_Unilateral = removalLength_Unilateral.Substring(removalLength_Unilateral.Length - 2);
                    // A unilateral removal descriptor is set only when the code differs from
                    // specialCode_none and parses as an integer. Otherwise the property keeps its
                    // default.
                    if (removalLength_Unilateral != specialCode_none && int.TryParse(removalLength_Unilateral, out _))
                        newDisciplineActionExtension.UnilateralRemovalDescriptor = GetDescriptorURLandValue("UnilateralRemovalDescriptor", removalLength_Unilateral, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                    newDisciplineActionExtension.GfsaExpulsionModifiedToLessThanOneYear = expulsionModified_to_lessThan1Yr;

                    // The NE extension is attached through the Ne property of the wrapper, which
                    // is constructed with null.
                    DisciplineActionExtensions disciplineActionExtensions = new DisciplineActionExtensions(
                                                                                                                    null);

                    disciplineActionExtensions.Ne = newDisciplineActionExtension;


                    // Positional constructor: the identifier, the discipline ID, the date, the
                    // disciplines, then the school, student and both lengths, the behavior
                    // associations, and the extensions. DateTime.Parse reads the MM/DD/YYYY text
                    // with the current culture, so it parses as intended only under month-first
                    // cultures.
                    RalvoBexDisciplineAction disciplineAction = new RalvoBexDisciplineAction(
                                                                ExternalActionId,
                                                                disciplineAction_Id,
                                                                DateTime.Parse(removalStartDate),
                                                                disciplineActionDisciplines_A1_fixed,
                                                                null,
                                                                actionSchoolReference,
                                                                studentReference,
                                                                durationOfInstructionalDaysMissed_days,
                                                                durationOfDisciplineIncident_days,
                                                                null,
                                                                null,
                                                                null,
                                                                null,
                                                                studentDisciplineIncidentBehaviorAssociations,
                                                                null,
                                                                null,
                                                                disciplineActionExtensions
                                                                );

                    int apiStatusCode = 0;
                    string apiErrorMessage = "";

                    // Clears the values left by any earlier post. A failed call then reports empty
                    // timing fields instead of the previous call's values.
                    resource_headers.Clear();
                    xElapsedMilliseconds = "";
                    xRetriesInvoked = "";
                    xHttpStatusCodes = "";
                    try
                    {
                        // The WithHttpInfo variant returns the status code and headers, not just
                        // the body, so timing and retry details can be logged.
                        api_result = disciplineActionsApi.PostDisciplineActionWithHttpInfo(disciplineAction);
                        apiStatusCode = api_result.StatusCode;
                        // The as cast gives null unless Headers is exactly a Dictionary<string,
                        // string>. In that case the ?. calls are skipped and the timing strings
                        // stay empty. A missing key sets its out variable to null.
                        resource_headers = api_result.Headers as Dictionary<string, string>;
                        resource_headers?.TryGetValue("ElapsedMilliseconds", out xElapsedMilliseconds);
                        resource_headers?.TryGetValue("RetriesInvoked", out xRetriesInvoked);
                        resource_headers?.TryGetValue("HttpStatusCodes", out xHttpStatusCodes);
                    }
                    catch (MelbeLix.Sdk.Client.ApiException e)
                    {
                        apiStatusCode = e.ErrorCode;
                        apiErrorMessage = e.Message;
                    }

                    // One row is written for every post attempt, whether it succeeds or fails. A
                    // success with status 201 gives ERROR "201 " and ERROR_CODE "201".
                    System.Data.DataRow dataRow = dt_detail.NewRow();
                    dataRow["ERROR_STU"] = "Student: " + studentName + "  Incident ID: " + incidentId + "  Action: " + disciplineDescription_1;
                    dataRow["ERROR"] = apiStatusCode.ToString() + " " + apiErrorMessage;
                    dataRow["ERROR_CODE"] = apiStatusCode.ToString();
                    // The serialized request is stored with the result, so each report row shows
                    // exactly what was sent.
                    dataRow["JSON_SENT"] = disciplineAction.ToJson();

                    dataRow["API_RunDuration"] = xElapsedMilliseconds;
                    dataRow["RetriesInvoked"] = xRetriesInvoked;
                    dataRow["HttpStatusCodes"] = xHttpStatusCodes;
                    dataRow["ZENRETIX_RunDuration"] = myStopwatch.ElapsedMilliseconds.ToString();
                    myStopwatch.Restart();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dataRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentDiscipline, IxteZa.Reporting.RalvoBexAPIRequestMethods.post, ref dt_detail);
                }
            }
            else
            {
                // An incident with no first removal date is reported as an error but still
                // continues to the second action.
                System.Data.DataRow dataRow = dt_detail.NewRow();
                dataRow["ERROR_STU"] = "Student: " + studentName + "  Incident ID: " + incidentId + "  Action: " + disciplineDescription_1;
                dataRow["ERROR"] = "Action date must be supplied.";
                dataRow["ERROR_CODE"] = "999";
                dataRow["ZENRETIX_RunDuration"] = myStopwatch.ElapsedMilliseconds.ToString();
                myStopwatch.Restart();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dataRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentDiscipline, IxteZa.Reporting.RalvoBexAPIRequestMethods.post, ref dt_detail);
            }



            var disciplineActionDisciplines_A2 = new List<RalvoBexDisciplineActionDiscipline>();

            // The second action is handled on its own: it is posted when its own date is present
            // and its code is reportable, whatever happened with action 1.
            if (removalStartDate2 != "")
            {
                if (IsReportableStudentDisciplineAction(myConnection, yearXXYY, disciplineLocal_Id_A2))
                {
                    // This descriptor also comes from ExternalActionId, not from the second
                    // consequence code.
                    RalvoBexDisciplineActionDiscipline disciplineActionDiscipline_A2 = new RalvoBexDisciplineActionDiscipline(
                                                        GetDescriptorURLandValue("DisciplineDescriptor", ExternalActionId, DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                    disciplineActionDisciplines_A2.Add(disciplineActionDiscipline_A2);

                    RalvoBexStudentReference studentReference_A2 = new RalvoBexStudentReference(
                                                        ExternalStudentId,
                                                        null);

                    RalvoBexSchoolReference actionSchoolReference_A2 = new RalvoBexSchoolReference(
                                                        incidentSchoolId,
                                                        null);

                    RalvoBexStudentDisciplineIncidentBehaviorAssociationReference studentDisciplineIncidentBehaviorAssociationReference_A2 = new RalvoBexStudentDisciplineIncidentBehaviorAssociationReference(
                                                            GetDescriptorURLandValue("BehaviorDescriptor", firstBehavior, DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                            ExternalIncidentId,
                                                            incidentSchoolId,
                                                            ExternalStudentId,
                                                            null);

                    var studentDisciplineIncidentBehaviorAssociations_A2 = new List<RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation>();
                    RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation_A2 = new RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation(studentDisciplineIncidentBehaviorAssociationReference_A2);
                    studentDisciplineIncidentBehaviorAssociations_A2.Add(studentDisciplineIncidentBehaviorAssociation_A2);

                    var disciplineIncidentReference_A2 = new RalvoBexDisciplineIncidentReference(
                                                            ExternalIncidentId,
                                                            incidentSchoolId,
                                                            null);

                    NeDisciplineActionExtension newDisciplineActionExtension_A2 = new NeDisciplineActionExtension();
                    if (removalLength_Unilateral2.Length > 2)
                        removalLength_Unilateral2 = removalLength_Unilateral2.Substring(removalLength_Unilateral2.Length - 2);
                    if (removalLength_Unilateral2 != specialCode_none && int.TryParse(removalLength_Unilateral2, out _))
                        newDisciplineActionExtension_A2.UnilateralRemovalDescriptor = GetDescriptorURLandValue("UnilateralRemovalDescriptor", removalLength_Unilateral2, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                    newDisciplineActionExtension_A2.GfsaExpulsionModifiedToLessThanOneYear = expulsionModified_to_lessThan1Yr_A2;

                    DisciplineActionExtensions disciplineActionExtensions_A2 = new DisciplineActionExtensions(null);
                    disciplineActionExtensions_A2.Ne = newDisciplineActionExtension_A2;

                    // A new random identifier is created on every call, so repeated runs send a
                    // different identifier for the same second action. The second argument pads
                    // the local code, turning "7" into "07".
                    RalvoBexDisciplineAction disciplineAction_A2 = new RalvoBexDisciplineAction(
                                                                                Guid.NewGuid().ToString(),  // Needed for Backoffice imports.
                                                                                disciplineLocal_Id_A2.PadLeft(2, '0'),
                                                                                DateTime.Parse(removalStartDate2),
                                                                                disciplineActionDisciplines_A2,
                                                                                null,
                                                                                actionSchoolReference_A2,
                                                                                studentReference_A2,
                                                                                durationOfInstructionalDaysMissed2_days,
                                                                                durationOfDisciplineIncident2_days,
                                                                                null,
                                                                                null,
                                                                                null,
                                                                                null,
                                                                                studentDisciplineIncidentBehaviorAssociations_A2,
                                                                                null,
                                                                                null,
                                                                                disciplineActionExtensions_A2
                                                                                );

                    int apiStatusCode = 0;
                    string apiErrorMessage = "";

                    resource_headers.Clear();
                    xElapsedMilliseconds = "";
                    xRetriesInvoked = "";
                    xHttpStatusCodes = "";
                    try
                    {
                        api_result = disciplineActionsApi.PostDisciplineActionWithHttpInfo(disciplineAction_A2);
                        apiStatusCode = api_result.StatusCode;
                        resource_headers = api_result.Headers as Dictionary<string, string>;
                        resource_headers?.TryGetValue("ElapsedMilliseconds", out xElapsedMilliseconds);
                        resource_headers?.TryGetValue("RetriesInvoked", out xRetriesInvoked);
                        resource_headers?.TryGetValue("HttpStatusCodes", out xHttpStatusCodes);
                    }
                    catch (MelbeLix.Sdk.Client.ApiException e)
                    {
                        apiStatusCode = e.ErrorCode;
                        apiErrorMessage = e.Message;
                    }

                    System.Data.DataRow dataRow = dt_detail.NewRow();
                    dataRow["ERROR_STU"] = "Student: " + studentName + "  Incident ID: " + incidentId + "  Action: " + disciplineDescription_1;
                    dataRow["ERROR"] = apiStatusCode.ToString() + " " + apiErrorMessage;
                    dataRow["ERROR_CODE"] = apiStatusCode.ToString();
                    dataRow["JSON_SENT"] = disciplineAction_A2.ToJson();

                    dataRow["API_RunDuration"] = xElapsedMilliseconds;
                    dataRow["RetriesInvoked"] = xRetriesInvoked;
                    dataRow["HttpStatusCodes"] = xHttpStatusCodes;
                    dataRow["ZENRETIX_RunDuration"] = myStopwatch.ElapsedMilliseconds.ToString();
                    myStopwatch.Restart();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dataRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentDiscipline, IxteZa.Reporting.RalvoBexAPIRequestMethods.post, ref dt_detail);
                }
            }



        }

    }

    /// <summary>
    /// Passing false to Obsolete makes callers get a compiler warning, not an error. The body is
    /// empty, so calling the method does nothing.
    /// </summary>
    [Obsolete("retired as of end of 22-23 - no longer send SDIA but instead send SDIBA and SDINOA", false)]
    public static void SendOneStudentDisciplineIncidentAssociations(MySqlConnection myConnection, string stuRefNum, int bldgNum, int db_bldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
    }


}
