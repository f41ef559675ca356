/*
 * Reads one student's records for one school year from MySQL, turns each qualifying row into a
 * request model, and posts it through a generated API client. Each record produces one report row
 * in dt_detail. The discipline method sends one association for each incident in which the student
 * is the victim. The early-learning method sends one association for each matching program-history
 * row, after checking its setting and its begin and end dates. Both methods follow the same path:
 * resolve year-specific table names, query, build the references, post, then capture the status,
 * error text and diagnostic response headers. Descriptor lookups and the reporting helper both
 * receive dt_AllDescriptors and dt_detail by reference.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using Ne = MelbeLix;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Responsible for calling ralvobex.StudentDisciplineIncidentNonOffenderAssociations and
    /// sending that data to the Data Store via POST
    /// </summary>
    public static void SendOneStudentDisciplineIncidentNonOffenderAssociations(MySqlConnection myConnection, string stuRefNum, int bldgNum,
                                                                                int db_bldgNum, ref DataTable dt_AllDescriptors,
                                                                                string yearXXYY, NorlaNix.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The stopwatch is read and restarted each time a report row is written. Each
        // ZENRETIX_RunDuration therefore covers the time since the previous report row, or since
        // the method started for the first row, which includes the table lookups and queries.
        Stopwatch zenretix_sw = Stopwatch.StartNew();
        // yearXXYY holds the two-digit start and end years, so "1920" gives Y1 = 2019. Y1 selects
        // the action-code table and field names below.
        Int16 Y1 = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        Int16 Y2 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        int y1 = Convert.ToInt32((yearXXYY.Substring(0, 2)));
        string Buildingstbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string Studentstbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // The discipline table name depends on both the year and db_bldgNum, while the students
        // table depends only on the year.
        string Disciplinetbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);

        string PostalAbreviation = "NE";
        string studentDisciplineIncidentNonOffenderAssociationActionCodeTable = "";
        string actionCodeFieldName = "";
        string actionCodeColumn = "";
        string paddingchar = "";
        string actioncodeFilter = "";
        // Fills the five strings through ref parameters for the postal code NE and the start year.
        TelveRen.Discipline.GetActionTableAndFieldNames(PostalAbreviation, Y1, ref studentDisciplineIncidentNonOffenderAssociationActionCodeTable, ref actionCodeFieldName, ref actionCodeColumn, ref paddingchar, ref actioncodeFilter);

        DataTable dtA = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@" SELECT "
                                        + actionCodeFieldName + ", "
                                        + actionCodeColumn
                                        + " FROM " + studentDisciplineIncidentNonOffenderAssociationActionCodeTable
                                        + " WHERE " + actionCodeFieldName + " NOT IN ('0','2010') " + actioncodeFilter, myConnection);

        string action_code = "";
        for (int i = 0; i < dtA.Rows.Count; i++)
        {
            string ACTION_CODE = dtA.Rows[i][actionCodeFieldName.Trim()].ToString();
            action_code = action_code + "'" + ACTION_CODE + "',";
        }

        action_code = action_code.Substring(0, action_code.Length - 1);



        string IDTable = string.Empty;
        // Returns the column expression that yields a student's state ID. Through the out
        // parameter it also returns a join clause, which is appended after the student join so the
        // expression can be resolved in the query.
        string stateIdFieldName = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, out IDTable);
        // Selects the student's finished discipline records marked 'V' (victim) that have a
        // non-empty incident number. GROUP BY yields one row per incident number. The conditions
        // on s columns in WHERE also drop incidents with no matching student row, because a NULL
        // fails those comparisons. A null stuRefNum is escaped as an empty string.
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT d.AutoSequenceID "
                                     + ", d.StuRefNum "
                                     + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                                     + ", " + stateIdFieldName + " AS StateID "
                                     + ", Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate "
                                     + ", d.BehaviorIncidentNumber"
                                     + ", d.IncidentLocationSchoolId "
                                     + " FROM " + Disciplinetbl + " d "
                                     + " LEFT JOIN " + Studentstbl + " s ON s.StuRefNum = d.StuRefNum "
                                     + IDTable
                                     + " WHERE d.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'"
                                     + " AND s.Grade<>98 "
                                     + " AND s.IsIncludeInStateReporting=1 "
                                     + " AND d.BehaviorIncidentNumber!='' "
                                     + " AND d.IsFinished = 1 "
                                     + " AND d.PerpetratorOrVictim = 'V' "
                                     + " GROUP BY d.BehaviorIncidentNumber;", myConnection);

        // One API client is built per call and reused for every post in the loop.
        NorlaNix.Api.Resources.StudentDisciplineIncidentNonOffenderAssociationsApi ralvobexApi
            = new NorlaNix.Api.Resources.StudentDisciplineIncidentNonOffenderAssociationsApi(clientConfigV7);

        // These hold the diagnostic values read from the latest response's headers. They are
        // cleared before each post.
        Dictionary<string, string> edficlientHeaders = new Dictionary<string, string>();
        string timerinfo = "";
        string totalretries = "";
        string httpstatuscodes = "";

        for (int i = 0; i < dt.Rows.Count; i++)
        {


            // The query aliases this column as StateID. DataTable falls back to a case-insensitive
            // name match, so "StateId" finds it. A DBNull value converts to "", so a missing ID
            // counts as empty.
            string stateId = dt.Rows[i]["StateId"].ToString();
            string studentName = dt.Rows[i]["StudentName"].ToString();
            // Only incidents with a state ID are posted. The others get a "No State ID" report row
            // and no request.
            if (stateId != "")
            {
                string studentDisciplineIncidentNonOffenderAssociationDisciplineIncidentIdentifier = dt.Rows[i]["BehaviorIncidentNumber"].ToString();

                // The participation code is always the Victim descriptor, matching the 'V' filter
                // in the query. It is resolved on every row, using the current time as the lookup
                // date.
                string studentDisciplineIncidentNonOffenderAssociationDisciplineIncidentParticipationCode = ralvobex_zenretix.GetDescriptorURLandValue("DisciplineIncidentParticipationCodeDescriptor", "Victim", System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                NorlaNix.Models.Resources.RalvoBexStudentReference ralvoBexStudentReference2
                    = new NorlaNix.Models.Resources.RalvoBexStudentReference(stateId);

                // The incident is identified by its behavior incident number together with the
                // school ID of the incident location.
                int incidentSchoolId1 = Convert.ToInt32(dt.Rows[i]["IncidentLocationSchoolId"]);

                NorlaNix.Models.Resources.RalvoBexDisciplineIncidentReference ralvoBexDisciplineIncidentReference3 =
                     new NorlaNix.Models.Resources.RalvoBexDisciplineIncidentReference(studentDisciplineIncidentNonOffenderAssociationDisciplineIncidentIdentifier, incidentSchoolId1);


                // The association carries a list of participation codes, and here it holds exactly
                // one.
                List<NorlaNix.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociationDisciplineIncidentParticipationCode> ralvoBexStudentDisciplineIncidentNonOffenderAssociationDisciplineIncidentParticipationCodes4 = new List<NorlaNix.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociationDisciplineIncidentParticipationCode>();
                NorlaNix.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociationDisciplineIncidentParticipationCode ralvoBexParticipationCode = new NorlaNix.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociationDisciplineIncidentParticipationCode(studentDisciplineIncidentNonOffenderAssociationDisciplineIncidentParticipationCode);
                ralvoBexStudentDisciplineIncidentNonOffenderAssociationDisciplineIncidentParticipationCodes4.Add(ralvoBexParticipationCode);

                NorlaNix.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation ralvoBexStudentDisciplineIncidentNonOffenderAssociation5
                   = new NorlaNix.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation(new Guid().ToString(),
                                                                           ralvoBexDisciplineIncidentReference3, ralvoBexStudentReference2, ralvoBexStudentDisciplineIncidentNonOffenderAssociationDisciplineIncidentParticipationCodes4);


                // Resetting these before each post keeps a failed request from reporting the
                // previous row's header values.
                int returncode = 0;
                edficlientHeaders.Clear();
                string error = "";
                timerinfo = "";
                totalretries = "";
                httpstatuscodes = "";
                try
                {
                    // The WithHttpInfo variant returns the status code and headers as well as the
                    // body. The headers supply the timing and retry details recorded below.
                    var apiResponseV7Transactions = ralvobexApi.PostStudentDisciplineIncidentNonOffenderAssociationWithHttpInfo(ralvoBexStudentDisciplineIncidentNonOffenderAssociation5);

                    returncode = apiResponseV7Transactions.StatusCode;
                    edficlientHeaders = (Dictionary<string, string>)apiResponseV7Transactions.Headers;
                    // The null-conditional skips the lookups when there are no headers.
                    // TryGetValue sets its out value to null when the key is absent.
                    edficlientHeaders?.TryGetValue("ElapsedMilliseconds", out timerinfo);
                    edficlientHeaders?.TryGetValue("RetriesInvoked", out totalretries);
                    edficlientHeaders?.TryGetValue("HttpStatusCodes", out httpstatuscodes);
                }
                catch (MelbeLix.Sdk.Client.ApiException ex)
                {
                    // Only ApiException is caught, and its ErrorCode stands in for the HTTP
                    // status. Any other exception leaves the method and ends the loop.
                    returncode = ex.ErrorCode;
                    error = ex.Message;
                }


                DataRow drdetail = dt_detail.NewRow();

                // The student name and incident number identify which record this report row is
                // about.
                drdetail["ERROR_STU"] = "Student: " + studentName + "  Incident ID: " + studentDisciplineIncidentNonOffenderAssociationDisciplineIncidentIdentifier;
                // ERROR always starts with the status code. On success the error text is empty, so
                // ERROR holds just the code and a space.
                drdetail["ERROR"] = returncode.ToString() + " " + error;
                drdetail["ERROR_CODE"] = returncode.ToString();
                // The serialized request body is stored only for rows that were actually posted.
                drdetail["JSON_SENT"] = ralvoBexStudentDisciplineIncidentNonOffenderAssociation5.ToJson();
                drdetail["API_RunDuration"] = timerinfo;
                drdetail["RetriesInvoked"] = totalretries;
                drdetail["HttpStatusCodes"] = httpstatuscodes;
                // The elapsed time is read before the restart, so this row gets the interval that
                // ends here.
                drdetail["ZENRETIX_RunDuration"] = zenretix_sw.ElapsedMilliseconds.ToString(); zenretix_sw.Restart();
               
                // The row is handed to the reporting helper tagged with the resource type and the
                // post operation.
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drdetail, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentNonOffenderAssociation, IxteZa.Reporting.Operations.post, ref dt_detail);
            }
            else
            {
                // This row sets no ERROR_CODE or JSON_SENT, since nothing was sent.
                DataRow drdetail = dt_detail.NewRow();

                drdetail["ERROR_STU"] = "Student: " + studentName;
                drdetail["ERROR"] = "No State ID";
                drdetail["ZENRETIX_RunDuration"] = zenretix_sw.ElapsedMilliseconds.ToString(); zenretix_sw.Restart();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drdetail, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentNonOffenderAssociation, IxteZa.Reporting.Operations.post, ref dt_detail);

            }
        }

    }

    
    /// <summary>
    /// Posts the student's early-learning program associations for the year. Each row must have a
    /// non-zero setting, and begin and end dates that pass calendar validation. Every outcome,
    /// including each validation failure, adds one row to dt_detail.
    /// </summary>
    public static void SendOneStudentEarlyLearningProgramAssociations(MySqlConnection myConnection, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors,
                                                                      string yearXXYY, NorlaNix.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        
        // Same per-row timing as above: each report row records the time since the previous one
        // and then restarts the stopwatch.
        Stopwatch zenretix_sw = Stopwatch.StartNew();
        string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // ProgramHistory has no year in its name, so the query narrows it by YearAsOfFall instead.
        string studentsProgramHistoryTable = "ProgramHistory";
        // This lookup table supplies the program description and type. It is LEFT JOINed, so a
        // missing entry leaves both as empty strings in the DataTable.
        string earlyLearningProgramHistoryTable = "static_programs_ralvobex_ne";

        // The fall year is the first two digits with "20" in front, so "1920" gives 2019.
        Int16 year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // build SQL to get learning program enrollment info
        string IDTable = string.Empty;
        // The state-ID column expression and its join clause feed the query's StateId column. The
        // reference built in the loop uses stateId from the next line instead.
        string stateIdFieldName = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, out IDTable);
        // The state ID is looked up once for the student before the query. Every association
        // posted below uses this same value.
        string stateId = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, stuRefNum, yearXXYY, "NE");
        

        // School calendar days for the year, passed to the begin-date and end-date validators.
        DataTable dtDays = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // Selects the student's program-history rows for four program codes in the fall year,
        // excluding grade 98. Dates are formatted without zero padding, for example "8/5/2019",
        // and parsed with DateTime.Parse later.
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum "
                    + ", s.IsMember "
                    + ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate "
                    + ", s.BuildingNumber "
                    + ", s.DbBuildingNumber "
                    + ", s.Grade "
                    + ", s.LastName "
                    + ", s.FirstName "
                    + ", IFNULL(s.MiddleName, '') AS MiddleName "
                    + ", IFNULL(s.SuffixName, '') AS SuffixName "
                    + ", s.StudentID AS LocalId "
                    + ", " + stateIdFieldName + " AS StateId "
                    + ", h.AutoSequenceID "
                    + ", h.EarlyLearningSetting "
                    + ", h.ProgramCode "
                    + ", p.ProgramDescription "
                    + ", p.ProgramType "
                    + ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate "
                    + ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate "
                + " FROM " + studentsProgramHistoryTable + " h "
                + " JOIN " + studentsTable + " s ON h.StuRefNum = s.StuRefNum "
                + " LEFT JOIN " + earlyLearningProgramHistoryTable + " p ON p.ProgramCode=h.ProgramCode "
                + IDTable
                + " WHERE h.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'"
                + " AND h.ProgramCode IN ('14','44','2020_14','2020_44') "
                + " AND s.Grade!=98"
                + " AND h.YearAsOfFall=" + year.ToString()
                + ";", myConnection);


        Int16 endYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // build JSON and post it

        // build API
        NorlaNix.Api.Resources.StudentEarlyLearningProgramAssociationsApi ralvobexApi
            = new NorlaNix.Api.Resources.StudentEarlyLearningProgramAssociationsApi(clientConfigV7);

        Dictionary<string, string> edficlientHeaders = new Dictionary<string, string>();
        string timerinfo = "";
        string totalretries = "";
        string httpstatuscodes = "";

        // The LEA ID is fetched once and used in every program reference.
        int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        
        for (int ncnt = 0; ncnt < dt.Rows.Count; ncnt++)
        {
            string LastName = dt.Rows[ncnt]["LastName"].ToString();
            string FirstName = dt.Rows[ncnt]["FirstName"].ToString();

            // The school ID is resolved per row from that row's building number.
            NorlaNix.Models.Resources.RalvoBexEducationOrganizationReference ralvobexRalvoBexEducationOrganizationReference =
                new NorlaNix.Models.Resources.RalvoBexEducationOrganizationReference(
                    GalmeNia.Common_thread_safe.GetSchoolId(
                        dt.Rows[ncnt]["BuildingNumber"].ToString(), myConnection, yearXXYY));

            NorlaNix.Models.Resources.RalvoBexStudentReference ralvoBexStudentReference =
                new NorlaNix.Models.Resources.RalvoBexStudentReference(stateId);

            if (dt.Rows[ncnt]["ProgramCode"].ToString()!="N")
            {
                string ProgramName = dt.Rows[ncnt]["ProgramDescription"].ToString();
                string ProgramType = dt.Rows[ncnt]["ProgramType"].ToString();
                // The program is identified by the LEA ID, the description and the program-type
                // descriptor. With no lookup match, the description and type are empty strings.
                NorlaNix.Models.Resources.RalvoBexProgramReference programReference = new NorlaNix.Models.Resources.RalvoBexProgramReference(leaId, ProgramName, ralvobex_zenretix.GetDescriptorURLandValue("ProgramTypeDescriptor", ProgramType, DateTime.Now, ref dt_AllDescriptors, ref dt_detail));

                string eelS = dt.Rows[ncnt]["EarlyLearningSetting"].ToString();
                string begindate = dt.Rows[ncnt]["BeginDate"].ToString();
                // A setting of "0" means none was chosen. Such rows are not posted and get the
                // "must specify" report row.
                if (eelS != "0")
                {
                    // validation
                    // check begin date
                    if (PelvoDex.ProgramHistory.IsValidProgramAssociationBeginDate(begindate, dtDays, yearXXYY, myConnection))
                    {
                        // make the object if it is valid
                        NorlaNix.Models.Resources.NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgram =
                        new NorlaNix.Models.Resources.NeStudentEarlyLearningProgramAssociation(new Guid().ToString(),
                                                                                    DateTime.Parse(begindate),
                                                                                    ralvobexRalvoBexEducationOrganizationReference,
                                                                                    programReference,
                                                                                    ralvoBexStudentReference,
                                                                                    GetDescriptorURLandValue("EarlyLearningSettingDescriptor", eelS, DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                                                                                    );


                        // The end date is trimmed because it is compared with "" before it is
                        // parsed.
                        string DateOfEntry = dt.Rows[ncnt]["EndDate"].ToString().Trim();
                        if (PelvoDex.ProgramHistory.IsValidProgramAssociationEndDate(DateOfEntry, dtDays, yearXXYY, myConnection))
                        {
                            // EndDate is set only for non-empty text. An empty end date that
                            // passes validation leaves EndDate unset in the posted model.
                            if (DateOfEntry != "") studentEarlyLearningProgram.EndDate = DateTime.Parse(DateOfEntry);

                            // Cleared per row so a failed request does not carry over the previous
                            // row's diagnostics.
                            int returncode = 0;
                            string error = "";
                            edficlientHeaders.Clear();
                            timerinfo = "";
                            totalretries = "";
                            httpstatuscodes = "";
                            try
                            {
                                var apiResponseV7Transactions = ralvobexApi.PostStudentEarlyLearningProgramAssociationWithHttpInfo(studentEarlyLearningProgram);

                                returncode = apiResponseV7Transactions.StatusCode;
                                edficlientHeaders = (Dictionary<string, string>)apiResponseV7Transactions.Headers;
                                edficlientHeaders?.TryGetValue("ElapsedMilliseconds", out timerinfo);
                                edficlientHeaders?.TryGetValue("RetriesInvoked", out totalretries);
                                edficlientHeaders?.TryGetValue("HttpStatusCodes", out httpstatuscodes);
                            }
                            catch (MelbeLix.Sdk.Client.ApiException ex)
                            {
                                // Only ApiException is caught. Its code and message go into the
                                // report row, and the loop continues with the next row.
                                returncode = ex.ErrorCode;
                                error = ex.Message;
                            }

                            DataRow drdetail = dt_detail.NewRow();

                            drdetail["ERROR_STU"] = "Student: " + LastName + ", " + FirstName;
                            // Combines the status, a fixed label, the program name, and any error
                            // text appended directly. For example, status 201 for program P gives
                            // "201 EarlyLearning_Prog P".
                            drdetail["ERROR"] = returncode.ToString() + " EarlyLearning_Prog " + ProgramName + error;
                            drdetail["ERROR_CODE"] = returncode.ToString();
                            drdetail["JSON_SENT"] = studentEarlyLearningProgram.ToJson();
                            drdetail["API_RunDuration"] = timerinfo;
                            drdetail["RetriesInvoked"] = totalretries;
                            drdetail["HttpStatusCodes"] = httpstatuscodes;
                            drdetail["ZENRETIX_RunDuration"] = zenretix_sw.ElapsedMilliseconds.ToString(); zenretix_sw.Restart();

                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drdetail, IxteZa.Reporting.RalvoBexResourceTypes.StudentEarlyLearningProgramAssociation, IxteZa.Reporting.Operations.post, ref dt_detail);


                        }
                        else
                        {
                            DataRow drdetail = dt_detail.NewRow();

                            drdetail["ERROR_STU"] = "Student: " + LastName + ", " + FirstName + "  End Date: " + DateOfEntry;
                            drdetail["ERROR"] = "Not a valid end date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                            // "000" marks a failure found before any request was made, which keeps
                            // it apart from HTTP status codes.
                            drdetail["ERROR_CODE"] = "000";
                            drdetail["ZENRETIX_RunDuration"] = zenretix_sw.ElapsedMilliseconds.ToString(); zenretix_sw.Restart();
                    
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drdetail, IxteZa.Reporting.RalvoBexResourceTypes.StudentEarlyLearningProgramAssociation, IxteZa.Reporting.Operations.post, ref dt_detail);
                        }

                    }
                    else
                    {
                        DataRow drdetail = dt_detail.NewRow();

                        drdetail["ERROR_STU"] = "Student: " + LastName + ", " + FirstName + "  Begin Date: " + begindate;
                        // The begin-date failure also records the rejected date in ERROR_STU, so
                        // the value can be checked in the report.
                        drdetail["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                        drdetail["ERROR_CODE"] = "000";
                        drdetail["ZENRETIX_RunDuration"] = zenretix_sw.ElapsedMilliseconds.ToString(); zenretix_sw.Restart();
                
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drdetail, IxteZa.Reporting.RalvoBexResourceTypes.StudentEarlyLearningProgramAssociation, IxteZa.Reporting.Operations.post, ref dt_detail);
                    }
                }
                else
                {
                    DataRow drdetail = dt_detail.NewRow();

                    drdetail["ERROR_STU"] = "Student: " + LastName + ", " + FirstName; 
                    // Reached when the setting is "0". No date checks or request happen for this
                    // row.
                    drdetail["ERROR"] = "You must specify an early learning setting for this student. ";
                    drdetail["ERROR_CODE"] = "000";
                    drdetail["ZENRETIX_RunDuration"] = zenretix_sw.ElapsedMilliseconds.ToString(); zenretix_sw.Restart();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drdetail, IxteZa.Reporting.RalvoBexResourceTypes.StudentEarlyLearningProgramAssociation, IxteZa.Reporting.Operations.post, ref dt_detail);
                }
            }
        }
    }
}
