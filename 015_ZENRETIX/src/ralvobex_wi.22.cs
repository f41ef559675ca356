/*
 * Builds Wisconsin discipline-action records for one behavior incident, either as a dry run or as
 * real posts to the remote API. Both methods read the discipline table for one year and building
 * with a two-branch UNION, one branch for each consequence slot (1 and 2), so one finished
 * discipline row can yield up to two action rows. Each row is screened by IsReportableStudent,
 * then checked for a removal date and, for expulsions, a modified term. Every outcome is appended
 * to the caller's dt_detail table through the reporting helper. The prescan records what would be
 * sent under the label "Send", while the v6 method builds the payload, posts it and records the
 * HTTP status under "Post".
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.v6.Models.Resources;
using DormeRel.Sdk.v6.Api.Resources;
using DormeRel.Sdk.Client;

public partial class ralvobex_wi : ralvobex_zenretix {
    /// <summary>
    /// Dry-run counterpart of the v6 sender: it runs the same two-slot query and the same row
    /// checks but posts nothing, writing a row with ERROR_CODE "004" for each action that would be
    /// sent. yearXXYY must begin with two digits for the first school year, e.g. "2324"; a string
    /// shorter than two characters makes Substring throw. Rows are appended to dt_detail, which the
    /// caller owns and reads after the call.
    /// </summary>
    public static void SendOneDisicplineIncidentDisciplineActions_Prescan(MySqlConnection myConnection, string incident_id, int bldgNum, int db_bldgNum, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail) {
        // Prefixes "20" to the first two digits, so "2324" becomes "2023" and then 2023; this year
        // selects which state action table and column names apply.
        short iSchoolYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        string schoolTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string StuOtherTablename = "StuContactRefOther";
        // The table name depends on both year and db_bldgNum, so db_bldgNum, not bldgNum, decides
        // which building's discipline records are read.
        string disciplineTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);
        string modTermTable = "static_modifiedtermcodes_wi";
        string kindergartenTable = "static_kindergartengroups";
        string sStateCode = "WI";
        string actionTableName = "";
        string actionCode = "";
        string desField = "";
        string actDescriptionField = "";
        string omitGTEActionCodes = "";
        // Fills the action table name, its key column and its description column by ref for this
        // state and year; these names are spliced into the query text below, so the query's tables
        // and columns change with the year.
        TelveRen.Discipline.GetActionTableAndFieldNames(sStateCode, iSchoolYear, ref actionTableName, ref actionCode, ref desField, ref actDescriptionField, ref omitGTEActionCodes);

        long incidentNumber;
        // A non-numeric incident_id becomes the literal NULL, and "= NULL" is never true in SQL,
        // so the query returns no rows and nothing is reported; a numeric id such as "0457" is
        // normalised to "457".
        string incidentFilter = long.TryParse(incident_id, out incidentNumber) ? incidentNumber.ToString() : "NULL";

        // Each UNION branch maps one consequence slot onto shared column names (ConsequenceCode,
        // RemovalDate, LengthInDays, EarlyReinstatementCondition) and tags it with
        // ConsequenceNumber 1 or 2, so the loop treats both slots alike. The inner join to the
        // action table drops codes with no matching action, and the LEFT JOIN to Students behaves
        // like an inner join because the next join compares s.StuRefNum. Only finished records
        // with a nonzero code and a non-blank StateId remain, and UNION also removes duplicate
        // rows.
        DataTable DT_Stu1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@" SELECT d.AutoSequenceID " +
                                    @", d.StuRefNum " +
                                    @", s.DbBuildingNumber " +
                                    @", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                    @", Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate " +
                                    @", d.BehaviorIncidentNumber" +
                                    @", d.SeriousBodilyInjury" +
                                    @", d.ConsequenceCode1 AS ConsequenceCode, 1 AS ConsequenceNumber " +   // ** Action number
                                    @", Date_Format(d.RemovalDate, '%m/%d/%Y') AS RemovalDate " +           // ** Action Date
                                    @", d.LengthInDays " +
                                    @", d.ActualRemovalLength " +
                                    @", d.ViolationCode" +
                                    @", mt1.TermDescription as ModifiedTermDescription " +
                                    @", d.EarlyReinstatementCondition" +
                                    @", act1.StateCode AS ActionCode, act1." + desField + " AS ActionDescription" +
                                    @", scro.StateId " +
                                    @", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName " +
                                    @"FROM " + disciplineTableName + " d " +
                                    @" JOIN " + actionTableName + " act1 ON d.ConsequenceCode1 = act1." + actionCode +
                                    @" LEFT JOIN " + schoolTable + " s ON s.StuRefNum = d.StuRefNum " +
                                    @" JOIN " + StuOtherTablename + " scro ON s.StuRefNum = scro.StuRefNum " +
                                    @" LEFT JOIN " + modTermTable + " mt1 ON d.ModifiedTerm = mt1.TermCode " +
                                    @" LEFT JOIN " + kindergartenTable + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " +
                                    @" WHERE d.BehaviorIncidentNumber=" + incidentFilter +
                                    @" AND ConsequenceCode1 != 0 " +    // ** Omit action code 0
                                    @" AND d.IsFinished = 1 " +
                                    @" AND scro.StateId <> '' " +
                                    @" UNION " +
                                    @" SELECT d.AutoSequenceID " +
                                    @", d.StuRefNum " +
                                    @", s.DbBuildingNumber " +
                                    @", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                    @", Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate " +
                                    @", d.BehaviorIncidentNumber" +
                                    @", d.SeriousBodilyInjury" +
                                    @", d.ConsequenceCode2 AS ConsequenceCode, 2 AS ConsequenceNumber " +   // ** Action number
                                    @", Date_Format(d.Removal2Date, '%m/%d/%Y') AS RemovalDate " +           // ** Action Date
                                    @", d.LengthInDaysRemoval2 AS LengthInDays" +
                                    @", d.ActualRemoval2Length AS ActualRemovalLength " +
                                    @", d.ViolationCode" +
                                    @", mt2.TermDescription as ModifiedTermDescription " +
                                    @", d.EarlyReinstatementCondition2 AS EarlyReinstatementCondition" +
                                    @", act2.StateCode AS ActionCode, act2." + desField + " AS ActionDescription" +
                                    @", scro.StateId " +
                                    @", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName " +
                                    @"FROM " + disciplineTableName + " d " +
                                    @" JOIN " + actionTableName + " act2 ON d.ConsequenceCode2 = act2." + actionCode +
                                    @" LEFT JOIN " + schoolTable + " s ON s.StuRefNum = d.StuRefNum " +
                                    @" JOIN " + StuOtherTablename + " scro ON s.StuRefNum = scro.StuRefNum " +
                                    @" LEFT JOIN " + modTermTable + " mt2 ON d.ModifiedTerm2 = mt2.TermCode " +
                                    @" LEFT JOIN " + kindergartenTable + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " +
                                    @" WHERE d.BehaviorIncidentNumber=" + incidentFilter +
                                    @" AND d.IsFinished = 1 " +
                                    @" AND ConsequenceCode2 != 0 " +    // ** Omit action code 0
                                    @" AND scro.StateId <> '' " +
                                    @";", myConnection);

        // Each result row is one action, from slot 1 or 2, for one student in the incident.
        for (int i = 0; i < DT_Stu1.Rows.Count; i++) {
            DormeRel.Sdk.Api.Resources.DisciplineActionsApi disciplineActionApi = new(clientConfigV7);

            string stateID = DT_Stu1.Rows[i]["StateId"].ToString();
            // Repeats the query's StateId filter; a DBNull value turns into an empty string
            // through ToString and is skipped here as well.
            if (stateID != "") {
                string StudentName = DT_Stu1.Rows[i]["StudentName"].ToString();
                string snToQuery = DT_Stu1.Rows[i]["StuRefNum"].ToString();
                // bldg_num is the student's building from the Students table, which is passed to
                // the reportability check and can differ from the bldgNum argument.
                int bldg_num = Convert.ToInt32(DT_Stu1.Rows[i]["DbBuildingNumber"]);
                string incidentDate = DT_Stu1.Rows[i]["IncidentDate"].ToString();
                string removalDate = DT_Stu1.Rows[i]["RemovalDate"].ToString();
                string actionNum = DT_Stu1.Rows[i]["ConsequenceNumber"].ToString();
                string consequenceCode = DT_Stu1.Rows[i]["ConsequenceCode"].ToString();
                string actionDescription = DT_Stu1.Rows[i]["ActionDescription"].ToString();
                double lengthInDays = Convert.ToDouble(DT_Stu1.Rows[i]["LengthInDays"]);
                // Here the column holds the description text from the modified-term lookup, or an
                // empty string when no term code matched the LEFT JOIN.
                string modTerm = DT_Stu1.Rows[i]["ModifiedTermDescription"].ToString();
                string edMessage = "";
                string gradeName = DT_Stu1.Rows[i]["GradeName"].ToString();

                // IsReportableStudent decides from year, student, building, dates, consequence
                // code, length and grade whether this action counts; a row it rejects adds nothing
                // to dt_detail.
                if (IsReportableStudent(myConnection, yearXXYY, snToQuery, bldg_num, incidentDate, removalDate, consequenceCode, lengthInDays, out edMessage, gradeName))
                {
                    // Date_Format returns NULL when no removal date is stored, and ToString turns
                    // that into an empty string, so this test separates actions that have an
                    // action date from those that do not.
                    if (removalDate.Trim() != "")
                    {
                        string incidentId = incident_id;

                        int nBid = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

                        bool shouldSendData = true;
                        // Only expulsion codes need a modified term; in this method a term whose
                        // description is "Not Specified" blocks the send, while an unmatched,
                        // empty term does not.
                        if (IsExpulsion(consequenceCode))
                        {
                            if (modTerm == "Not Specified") shouldSendData = false;
                        }

                        if (shouldSendData)
                        {
                            // A would-send row: ERROR is left empty and ERROR_CODE is fixed at
                            // "004" in place of an HTTP status, since nothing is posted.
                            DataRow detailRow = dt_detail.NewRow();
                            detailRow["ERROR_STU"] = "DA Student: " + StudentName + "  Incident ID: " + incidentId + "  Action: " + actionDescription;
                            detailRow["ERROR"] = "" ;
                            detailRow["ERROR_CODE"] = "004";
                            // Appends the row to dt_detail under the DisciplineActions resource
                            // type with the label "Send"; the helper receives the table by ref.
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineActions, "Send", ref dt_detail);
                        }
                        else
                        {
                            // An expulsion without a usable modified term is recorded as an error
                            // row that names the action slot (1 or 2), the student and the
                            // incident date.
                            DataRow row = dt_detail.NewRow();
                            row["ERROR"] = "Action requires Modified Term to be specified for action " + actionNum + ". " + "Student : " + StudentName +
                                                "  Incident date: " + incidentDate + "  Action1";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineActions, "Send", ref dt_detail);
                        }
                    }
                    else
                    {
                        // An action without a removal date cannot be dated, so an error row is
                        // recorded in place of a send.
                        DataRow row = dt_detail.NewRow();
                        row["ERROR"] = "Action requires removal/action date to be specified for action " + actionNum + ". " + "Student : " + StudentName +
                                            "  Incident date: " + incidentDate + "  Action1";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineActions, "Send", ref dt_detail);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sends each reportable discipline action of one incident to the API as a v6 resource and logs
    /// every outcome, success or failure, in dt_detail. Unlike the prescan it also joins the state
    /// behavior table, so a row whose ViolationCode has no behavior match is dropped. It reads
    /// ModifiedTerm as the stored value, not a looked-up description. dt_AllDescriptors is passed
    /// by ref to each descriptor lookup.
    /// </summary>
    public static void SendOneDisicplineIncidentDisciplineActions_v6(MySqlConnection myConnection, string incident_id, int bldgNum, int db_bldgNum, 
        ref DataTable dt_AllDescriptors,
        string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail) {
        // Same year parsing as the prescan: "2324" gives 2023, which drives both table-name
        // lookups and the 2023 cutoff for behavior associations below.
        short iSchoolYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short iYear2 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        int studYear1_2 = Convert.ToInt32(yearXXYY.Substring(0, 2));
        string buildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string schoolTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string StuOtherTablename = "StuContactRefOther";
        string disciplineTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);
        string kindergartenTable = "static_kindergartengroups";

        #region Get Behavior table & field names
        string sStateCode = "WI";
        string behaviorTableName = "";
        string behaviorCode = "";
        string codeField = "";
        string desField = "";
        string behDescriptionField = "";
        string omitGTEBehaviorCodes = "";
        
        // Returns by ref the behavior table, its key column and a further code column (codeField)
        // for this state and year; behavior rows are joined on ViolationCode.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(sStateCode, iSchoolYear, ref behaviorTableName, ref behaviorCode, 
                                    ref codeField, ref desField, ref behDescriptionField, ref omitGTEBehaviorCodes);
        #endregion

        #region Get action table & field names
        string actionTableName = "";
        string actionCode = "";
        string desField2 = "";
        string actDescriptionField = "";
        string omitGTEActionCodes = "";

        // The action lookup writes its description column into desField2, so the behavior
        // description column held in desField is not overwritten.
        TelveRen.Discipline.GetActionTableAndFieldNames(sStateCode, iSchoolYear, ref actionTableName, ref actionCode, 
                                                                    ref desField2, ref actDescriptionField, ref omitGTEActionCodes);
        #endregion

        long incidentNumber;
        string incidentFilter = long.TryParse(incident_id, out incidentNumber) ? incidentNumber.ToString() : "NULL";

        // Two-slot UNION as in the prescan, with an extra inner join to the behavior table.
        // ModifiedTerm and ModifiedTerm2 are selected as stored, so ModifiedTermDescription
        // carries the raw value that later becomes the suffix of the modified-term descriptor URI.
        DataTable DT_Stu1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@" SELECT d.AutoSequenceID " +
                                    @", d.StuRefNum " +
                                    @", s.DbBuildingNumber " +
                                    @", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                    @", Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate " +
                                    @", d.BehaviorIncidentNumber" +
                                    @", d.SeriousBodilyInjury" +
                                    @", d.ConsequenceCode1 AS ConsequenceCode, 1 AS ConsequenceNumber " +   // ** Action number
                                    @", Date_Format(d.RemovalDate, '%m/%d/%Y') AS RemovalDate " +           // ** Action Date
                                    @", d.LengthInDays " +
                                    @", d.ActualRemovalLength " +
                                    @", d.ViolationCode" +
                                    @", d.ModifiedTerm AS ModifiedTermDescription " +
                                    @", d.EarlyReinstatementCondition" +
                                    @", act1.StateCode AS ActionCode, act1." + desField2 + " AS ActionDescription" +
                                    @", scro.StateId " +
                                    @", beh.StateCode AS BehaviorCode, beh." + codeField + " " +
                                    @", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST(s.Grade AS CHAR), 2, '0') END AS GradeName " +
                                    @"FROM " + disciplineTableName + " d " +
                                    @" LEFT JOIN " + schoolTable + " s ON s.StuRefNum = d.StuRefNum " +
                                    @" JOIN " + actionTableName + " act1 ON d.ConsequenceCode1 = act1." + actionCode +
                                    @" JOIN " + StuOtherTablename + " scro ON s.StuRefNum = scro.StuRefNum " +
                                    @" JOIN " + behaviorTableName + " beh ON d.ViolationCode = beh." + behaviorCode + " " +
                                    @" LEFT JOIN " + kindergartenTable + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " +
                                    @" WHERE d.BehaviorIncidentNumber=" + incidentFilter +
                                    @" AND d.IsFinished = 1 " +
                                    @" AND ConsequenceCode1 != 0 " +    // ** Omit action code 0
                                    @" AND scro.StateId <> '' " +
                                    @" UNION " +
                                    @" SELECT d.AutoSequenceID " +
                                    @", d.StuRefNum " +
                                    @", s.DbBuildingNumber " +
                                    @", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                    @", Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate " +
                                    @", d.BehaviorIncidentNumber" +
                                    @", d.SeriousBodilyInjury" +
                                    @", d.ConsequenceCode2 AS ConsequenceCode, 2 AS ConsequenceNumber " +   // ** Action number
                                    @", Date_Format(d.Removal2Date, '%m/%d/%Y') AS RemovalDate " +           // ** Action Date
                                    @", d.LengthInDaysRemoval2 AS LengthInDays" +
                                    @", d.ActualRemoval2Length AS ActualRemovalLength " +
                                    @", d.ViolationCode" +
                                    @", d.ModifiedTerm2 AS ModifiedTermDescription " +
                                    @", d.EarlyReinstatementCondition2 AS EarlyReinstatementCondition" +
                                    @", act2.StateCode AS ActionCode, act2." + desField2 + " AS ActionDescription" +
                                    @", scro.StateId " +
                                    @", beh.StateCode AS BehaviorCode, beh." + codeField + " " +
                                    @", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST(Grade AS CHAR), 2, '0') END AS GradeName " +
                                    @"FROM " + disciplineTableName + " d " +
                                    @" LEFT JOIN " + schoolTable + " s ON s.StuRefNum = d.StuRefNum " +
                                    @" JOIN " + actionTableName + " act2 ON d.ConsequenceCode2 = act2." + actionCode +
                                    @" JOIN " + StuOtherTablename + " scro ON s.StuRefNum = scro.StuRefNum " +
                                    @" JOIN " + behaviorTableName + " beh ON d.ViolationCode = beh." + behaviorCode + " " +
                                    @" LEFT JOIN " + kindergartenTable + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " +
                                    @" WHERE d.BehaviorIncidentNumber=" + incidentFilter +
                                    @" AND d.IsFinished = 1 " +
                                    @" AND ConsequenceCode2 != 0 " +    // ** Omit action code 0
                                    @" AND scro.StateId <> '' " +
                                    @";", myConnection);

        // One action per row; a fresh v6 API client is built from clientConfigV7 for each row.
        for (int i = 0; i < DT_Stu1.Rows.Count; i++) {
            DormeRel.Sdk.v6.Api.Resources.DisciplineActionsApi disciplineActionApi = new(clientConfigV7);

            string stateID = DT_Stu1.Rows[i]["StateId"].ToString();
            if (stateID != "") {
                string StudentName = DT_Stu1.Rows[i]["StudentName"].ToString();
                string snToQuery = DT_Stu1.Rows[i]["StuRefNum"].ToString();
                int bldg_num = Convert.ToInt32(DT_Stu1.Rows[i]["DbBuildingNumber"]);
                string incidentDate = DT_Stu1.Rows[i]["IncidentDate"].ToString();
                string removalDate = DT_Stu1.Rows[i]["RemovalDate"].ToString();
                string actionNum = DT_Stu1.Rows[i]["ConsequenceNumber"].ToString();
                string consequenceCode = DT_Stu1.Rows[i]["ConsequenceCode"].ToString();
                string actionDescription = DT_Stu1.Rows[i]["ActionDescription"].ToString();
                // ActionCode is the state code from the action table, not the local
                // consequenceCode; once padded to two digits it serves both as the descriptor
                // value and as the action identifier in the payload.
                string actionID = DT_Stu1.Rows[i]["ActionCode"].ToString();
                double lengthInDays = Convert.ToDouble(DT_Stu1.Rows[i]["LengthInDays"]);
                double actualRemovalLength = Convert.ToDouble(DT_Stu1.Rows[i]["ActualRemovalLength"]);
                string modTerm = DT_Stu1.Rows[i]["ModifiedTermDescription"].ToString();
                bool earlyReinstatementCondition = Convert.ToBoolean(DT_Stu1.Rows[i]["EarlyReinstatementCondition"]);
                string edMessage = "";
                string gradeName = DT_Stu1.Rows[i]["GradeName"].ToString();
                

                // Same reportability gate as the prescan; rejected rows are skipped with no report
                // row.
                if (IsReportableStudent(myConnection, yearXXYY, snToQuery, bldg_num, incidentDate, removalDate, consequenceCode, lengthInDays, out edMessage, gradeName)) {

                    #region Discipline descriptor
                    var descriptors = new List<RalvoBexDisciplineActionDiscipline>();
                    // Looks up the discipline descriptor URI for the two-digit action code, e.g.
                    // state code "3" becomes "03", as of the current time; the lookup may add rows
                    // to dt_detail by ref. It runs before the date check, but the descriptor joins
                    // the payload only when a removal date exists.
                    RalvoBexDisciplineActionDiscipline disciplineDescriptor = new(GetDescriptorURLandValue("DisciplineDescriptors", actionID.PadLeft(2, '0'), System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                    #endregion

                    // This check must run first because DateTime.Parse below throws on an empty
                    // string.
                    if (removalDate.Trim() != "") {
                        descriptors.Add(disciplineDescriptor);

                        #region Student Reference
                        RalvoBexStudentReference studentReference = new(stateID);
                        #endregion
                        #region School Reference
                        // The school id comes from the bldgNum argument, not from the student's
                        // own bldg_num.
                        int nBid = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

                        RalvoBexSchoolReference schoolReference = new(nBid);
                        #endregion

                        // The incident is referenced by the raw incident_id string, not by the
                        // normalised number used in the query, so "0457" is sent as "0457".
                        string incidentId = incident_id;

                        #region Message payload
                        // Builds the action payload from an identifier string, the padded action
                        // code, the removal date, the one-item descriptor list, the school and
                        // student references, and the actual and planned lengths. DateTime.Parse
                        // reads the mm/dd/yyyy text using the current culture's date order.
                        RalvoBexDisciplineAction dAction = new(new System.Guid().ToString(), actionID.PadLeft(2, '0'), System.DateTime.Parse(removalDate),
                                                    descriptors, null, schoolReference, studentReference, actualRemovalLength, lengthInDays);

                        // From school year 2023 on (yearXXYY "2324" and later), the action links
                        // to the incident through a behavior association that carries the behavior
                        // descriptor URI; earlier years use a plain incident association.
                        if (iSchoolYear >= 2023) {
                            // BehaviorCode is the behavior table's state code, padded to two
                            // digits like the action code.
                            string behaviorId = DT_Stu1.Rows[i]["BehaviorCode"].ToString().PadLeft(2, '0');
                            string behaviorDescriptorURI = GetDescriptorURLandValue("BehaviorDescriptors", behaviorId, System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                            var behAssociations = new List<RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation>();
                            // The reference combines the behavior descriptor, incident id, school
                            // id and student state id, so the action points at one student's
                            // behavior in this incident.
                            RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation behAssociation = new(new RalvoBexStudentDisciplineIncidentBehaviorAssociationReference(behaviorDescriptorURI, incidentId, nBid, stateID));
                            behAssociations.Add(behAssociation);
                            dAction.StudentDisciplineIncidentBehaviorAssociations = behAssociations;
                        }
                        else {
                            var dAssociations = new List<RalvoBexDisciplineActionStudentDisciplineIncidentAssociation>();
                            // Before 2023 the association names only the incident, school and
                            // student, with no behavior.
                            RalvoBexDisciplineActionStudentDisciplineIncidentAssociation dAssociation = new(new RalvoBexStudentDisciplineIncidentAssociationReference(incidentId, nBid, stateID));
                            dAssociations.Add(dAssociation);
                            dAction.StudentDisciplineIncidentAssociations = dAssociations;
                        }
                        #endregion

                        bool shouldSendData = true;
                        // Only expulsions get the state extension; for other actions Ext is left
                        // unset.
                        if (IsExpulsion(consequenceCode)) {
                            // Both extension properties start null and are filled below.
                            WiDisciplineActionExtension erpConditionExtension = new(null, null);
                            if (modTerm != "") {
                                // Appends the stored modified-term value to a fixed descriptor URI
                                // prefix; an empty value blocks the post.
                                erpConditionExtension.ModifiedTermDescriptor = @"uri://dpi.wi.gov/ModifiedTermDescriptor#" + modTerm;
                            }
                            else {
                                shouldSendData = false;
                            }
                            // Set whether or not a term was found.
                            erpConditionExtension.EarlyReinstatementCondition = earlyReinstatementCondition;

                            // Attaches the extension to the payload before the post.
                            dAction.Ext = new DisciplineActionExtensions(erpConditionExtension);
                        }

                        if (shouldSendData) {
                            #region Post
                            // status is set either from the response or from an ApiException; any
                            // other exception type escapes and ends the loop for the remaining
                            // rows.
                            int status = 0;
                            string statusMessage = "";
                            try {
                                // The call returns the response together with its HTTP status; an
                                // ApiException supplies the failing code and message, so both
                                // outcomes reach the report row below.
                                var v = disciplineActionApi.PostDisciplineActionWithHttpInfo(dAction);
                                status = v.StatusCode;
                            }
                            catch (DormeRel.Sdk.Client.ApiException ex) {
                                status = ex.ErrorCode;
                                statusMessage = ex.Message;
                            }
                            // The report row records the student, the incident and the action
                            // description, the status in both ERROR and ERROR_CODE, and the
                            // serialized payload in JSON_SENT.
                            DataRow detailRow = dt_detail.NewRow();
                            detailRow["ERROR_STU"] = "DA Student: " + StudentName + "  Incident ID: " + incident_id + "  Action: " + actionDescription;
                            detailRow["ERROR"] = status.ToString() + " " + statusMessage;
                            detailRow["ERROR_CODE"] = status.ToString();
                            detailRow["JSON_SENT"] = dAction.ToJson();

                            // Logged under the label "Post", where the prescan uses "Send".
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineActions, "Post", ref dt_detail);

                            #endregion
                        }
                        else {
                            // An expulsion with an empty modified term is recorded as an error row
                            // and is not posted.
                            DataRow row = dt_detail.NewRow();
                            row["ERROR"] = "Action requires Modified Term to be specified for action " + actionNum + ". " + "Student : " + StudentName +
                                                "  Incident date: " + incidentDate + "  Action1";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineActions, "Post", ref dt_detail);
                        }
                    }
                    else {
                        // No removal date: an error row is recorded and nothing is posted.
                        DataRow row = dt_detail.NewRow();
                        row["ERROR"] = "Action requires removal/action date to be specified for action " + actionNum + ". " + "Student : " + StudentName +
                                            "  Incident date: " + incidentDate + "  Action1";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineActions, "Post", ref dt_detail);
                    }
                }
            }
        }
       }
}
