/*
 * Reports one student's finished discipline records from the database as discipline actions to the
 * RalvoBex API, then logs the outcome of each attempt. A single MySQL query joins the year and
 * building discipline table with student, state ID, action, behavior and kindergarten lookup
 * tables. Each returned row can produce up to two actions, one per consequence code, and the two
 * are checked and posted independently. The federal year taken from yearXXYY decides the rounding
 * precision and which incident association is attached. Every result row, success or failure, goes
 * into the caller's dt_detail through the IxteZa reporting helper, and dt_AllDescriptors and
 * dt_detail are shared by reference with every descriptor lookup.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI.DataVisualization.Charting;
using System.Runtime.InteropServices;
using System.Net.Mail;
using MySql.Data.MySqlClient;

using System.ArrayExtensions;
using GalmeNia;
using ZENRETIXPortalCommon_thread_safe;
using ZENRETIXTime_thread_safe;
using ZENRETIXProfiles;
using ZENRETIXFace;
using ZENRETIXReports;
using System.Data.SqlClient;
using DormeRel.Sdk;
using DormeRel.Sdk.Client;
using System.Web.Http.ExceptionHandling;

using DormeRel.Sdk.v6.Api.Resources;
using DormeRel.Sdk.v6.Models.Resources;
using TelveRen;
using Ionic.Zip;

using BririVio;
using ZENRETIXHangfire_thread_safe;
using Hangfire.Common;
using Hangfire.Client;


public partial class ralvobex_wi : ralvobex_zenretix
{

        /// <summary>
        /// yearXXYY must hold at least four characters, and both halves must parse as numbers.
        /// myConnection must already be open for the query and lookups below. bldgNum sets the
        /// school reference that is posted, while db_bldgNum picks the discipline table.
        /// </summary>
        public static void SendOneStudentDisciplineActions_v6(MySqlConnection myConnection, string stuRefNum, int bldgNum, int db_bldgNum, ref DataTable dt_AllDescriptors,
                                                       string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {
            // For yearXXYY "2324", the last two digits "24" give yearYYYY 2024, the first two give
            // feddyear 2023, and yearYY is 23. A string with fewer than four characters makes
            // Substring throw before any query runs.
            int yearYYYY = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
            int feddyear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            int yearYY = Convert.ToInt32(yearXXYY.Substring(0, 2));

            string tSchoolYear = yearXXYY;
            // The student and building table names depend only on the year. The discipline table
            // name also depends on db_bldgNum, so each building's records are read from their own
            // table.
            string tblBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string tblStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string tblstuContactRefOther = "StuContactRefOther";
            string tblDiscipline = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);

            string statekindergartengroups = "static_kindergartengroups";
            // This value and feddyear are passed to both table-name lookups below. The returned
            // names are spliced straight into the SQL text.
            string age = "WI";


            string behaviorTable = "";
            string behaviorTable_Code = "";
            string behaviorTable_Description = "";
            string behaviorTable_DoNotReport = "";
            string behaviorTable_RalvoBexMapping = "";
            string behaviorTable_EsRalvoBexMapping = "";

            // Fills the behavior table name and its column names by reference. Only the table,
            // code and description names are used in the query.
            TelveRen.Discipline.GetBehaviorTableAndFieldNames(age, feddyear, ref behaviorTable, ref behaviorTable_Code, ref behaviorTable_Description,
                ref behaviorTable_DoNotReport, ref behaviorTable_RalvoBexMapping,
                ref behaviorTable_EsRalvoBexMapping, "");

            string actionTable = "";
            string actionTable_Code = "";
            string actionTable_StateCode = "";
            string actionTable_Description = "";
            string actionTable_Referrer = "";

            // Fills the action table name and its column names by reference. The action table is
            // joined twice, once for each consequence code.
            TelveRen.Discipline.GetActionTableAndFieldNames(age, feddyear, ref actionTable, ref actionTable_Code, ref actionTable_StateCode,
                ref actionTable_Description, ref actionTable_Referrer, "");

            // Returns one row per discipline record that passes all of these filters: grade is not
            // 98, the student is included in state reporting, the incident number is non-empty, at
            // least one consequence code matches an action, the record is finished, and StateId is
            // non-empty. The inner joins on the state ID and behavior tables drop records with no
            // match there. GradeName uses the kindergarten group description for grade 0 and a
            // two-digit padded grade otherwise, so grade 5 becomes "05". stuRefNum is escaped, and
            // a null value becomes an empty string.
            string tstr = " SELECT d.AutoSequenceID , d.StuRefNum , s.DbBuildingNUmber , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate , Date_Format(d.RemovalDate, '%m/%d/%Y') AS DisciplineDate , d.BehaviorIncidentNumber, d.ConsequenceCode1 AS ConsequenceCode1, d.ConsequenceCode2 AS ConsequenceCode2, Date_Format(d.RemovalDate, '%m/%d/%Y') AS RemovalDate , Date_Format(d.Removal2Date, '%m/%d/%Y') AS Removal2Date , d.LengthInDays , d.LengthInDaysRemoval2 , d.ActualRemovalLength , d.ActualRemoval2Length , d.ViolationCode, d.ModifiedTerm AS ModifiedTermDescription1 , d.ModifiedTerm2 AS ModifiedTermDescription2 , d.EarlyReinstatementCondition, d.EarlyReinstatementCondition2, act1.StateCode AS ActionCode1, act1." + actionTable_StateCode + " AS ActionDescription1, act2.StateCode AS ActionCode2, act2." + actionTable_StateCode + " AS ActionDescription2, scro.StateId, beh.StateCode AS BehaviorCode, beh." + behaviorTable_Description + " , " +
                    "CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription " +
                    "ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') " +
                    "END AS GradeName " +
                    "FROM " + tblDiscipline + " d " +
                    " LEFT JOIN " + tblStudents + " s ON s.StuRefNum = d.StuRefNum " +
                    " JOIN " + tblstuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum" +

                    " LEFT JOIN " + actionTable + " act1 ON d.ConsequenceCode1 = act1." + actionTable_Code +
                    " LEFT JOIN " + actionTable + " act2 ON d.ConsequenceCode2 = act2." + actionTable_Code +
                    " JOIN " + behaviorTable + " beh ON d.ViolationCode = beh." + behaviorTable_Code +

                    " LEFT JOIN " + statekindergartengroups + " skg on (s.KindergartenGroup = skg.KindergartenGroupType) " +

                    " WHERE d.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
                    " AND s.Grade<>98" + //shared StudentStateReportRow .CheckSumCorrectlyCalculated()
                    " AND s.IsIncludeInStateReporting=1" +
                    " AND d.BehaviorIncidentNumber!=''" +  //If the incident id there is no incident defined.
                    " AND (act1." + actionTable_Code + " IS NOT NULL" +
                    " OR act2." + actionTable_Code + " IS NOT NULL )" +
                    " AND d.IsFinished = 1" +
                    " AND scro.StateId <> '' ;";
            // Each row is one incident record with up to two consequences, and each consequence is
            // handled below as its own action.
            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(tstr, myConnection);


            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                string StudentId = dt.Rows[i]["StateId"].ToString();
                // This repeats the query's StateId filter. A DBNull value would convert to "" and
                // also be skipped.
                if (StudentId != "")
                {
                    string studentName = dt.Rows[i]["StudentName"].ToString();
                    string IncidentID = dt.Rows[i]["BehaviorIncidentNumber"].ToString();
                    // This building number only feeds the reportability checks. The school
                    // reference that is posted comes from bldgNum further down.
                    int schoolID = Convert.ToInt32(dt.Rows[i]["DbBuildingNUmber"]);
                    string IncidentDate = dt.Rows[i]["IncidentDate"].ToString();


                    // Dates come back as mm/dd/yyyy strings. A NULL date becomes "", and that
                    // empty value triggers the "requires Removal/Action Date" error row.
                    string removalDate = dt.Rows[i]["RemovalDate"].ToString();
                    string removalDate2 = dt.Rows[i]["Removal2Date"].ToString();

                    string ConsequenceCode1 = dt.Rows[i]["ConsequenceCode1"].ToString();
                    string ConsequenceCode2 = dt.Rows[i]["ConsequenceCode2"].ToString();

                    string ActionCode1 = dt.Rows[i]["ActionCode1"].ToString();
                    string ActionCode2 = dt.Rows[i]["ActionCode2"].ToString();

                    string ActionDescription1 = dt.Rows[i]["ActionDescription1"].ToString();
                    string ActionDescription2 = dt.Rows[i]["ActionDescription2"].ToString();

                    double LengthInDays = Convert.ToDouble(dt.Rows[i]["LengthInDays"]);
                    double LengthInDaysRemoval2 = Convert.ToDouble(dt.Rows[i]["LengthInDaysRemoval2"]);
                    double ActualRemovalLength = Convert.ToDouble(dt.Rows[i]["ActualRemovalLength"]);
                    double ActualRemoval2Length = Convert.ToDouble(dt.Rows[i]["ActualRemoval2Length"]);


                    string modifiedTerm1 = dt.Rows[i]["ModifiedTermDescription1"].ToString();
                    string modifiedTerm2 = dt.Rows[i]["ModifiedTermDescription2"].ToString();
                    // Convert.ToBoolean likewise needs both reinstatement columns to be non-null.
                    bool earlyReinstatement1 = Convert.ToBoolean(dt.Rows[i]["EarlyReinstatementCondition"]);
                    bool earlyReinstatement2 = Convert.ToBoolean(dt.Rows[i]["EarlyReinstatementCondition2"]);
                    string errStr1 = "";
                    string errStr2 = "";
                    string studentGradeName = dt.Rows[i]["GradeName"].ToString();

                    // From federal year 2023 on, actual lengths keep two decimals: 2.456 becomes
                    // 2.46. Earlier years keep one decimal, so the same value becomes 2.5.
                    if (feddyear >= 2023)
                    {
                        ActualRemovalLength = Math.Round(ActualRemovalLength, 2);
                        ActualRemoval2Length = Math.Round(ActualRemoval2Length, 2);
                    }
                    else
                    {
                        ActualRemovalLength = Math.Round(ActualRemovalLength, 1);
                        ActualRemoval2Length = Math.Round(ActualRemoval2Length, 1);
                    }

                    // One API client is created per row and used for both actions of that
                    // incident.
                    DisciplineActionsApi da = new DisciplineActionsApi(clientConfigV7);
                    // Action 1 is built only when IsReportableStudent returns true for the first
                    // removal date, consequence code and length. When it returns false, nothing is
                    // written to dt_detail for this action.
                    if (IsReportableStudent(myConnection, yearXXYY, stuRefNum, schoolID, IncidentDate, removalDate, ConsequenceCode1, LengthInDays, out errStr1, studentGradeName))
                    {
                        List<RalvoBexDisciplineActionDiscipline> disciplines = new List<RalvoBexDisciplineActionDiscipline>() { };
                        // Action codes are left-padded to two characters, so "3" becomes "03" and
                        // "12" stays the same. This descriptor lookup runs even when the removal
                        // date turns out to be empty.
                        RalvoBexDisciplineActionDiscipline disciplinex = new RalvoBexDisciplineActionDiscipline(GetDescriptorURLandValue("DisciplineDescriptor", ActionCode1.PadLeft(2, '0'), DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                        // Without a removal date no action is built. A 999 error row is recorded
                        // in the else branch instead.
                        if (removalDate != "")
                        {
                            disciplines.Add(disciplinex);
                            RalvoBexStudentReference sr = new RalvoBexStudentReference(StudentId);
                            // The school ID is looked up from bldgNum and the year, not from the
                            // row's DbBuildingNUmber.
                            int schoolID0 = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
                            RalvoBexSchoolReference sr0 = new RalvoBexSchoolReference(schoolID0);

                            Guid gg = new Guid();
                            // DateTime.Parse reads the mm/dd/yyyy string using the current
                            // thread's culture. The two numbers at the end are the rounded actual
                            // length and then the planned LengthInDays.
                            RalvoBexDisciplineAction disciplineAction = new RalvoBexDisciplineAction(
                                gg.ToString(), ActionCode1.PadLeft(2, '0'), DateTime.Parse(removalDate),
                                disciplines, null, sr0, sr, ActualRemovalLength, LengthInDays);
                            bool postAllowed = true;
                            // From 2023 on, the action is linked through a behavior association,
                            // which also carries the behavior descriptor. Earlier years use a
                            // plain incident association holding the incident ID, school and
                            // student.
                            if (feddyear >= 2023)
                            {
                                // The behavior code is padded to two characters, for example "7"
                                // becomes "07", before its descriptor is looked up.
                                string behaviorDescriptor = dt.Rows[i]["BehaviorCode"].ToString().PadLeft(2, '0');// wi uses state codes
                                string gg2 = GetDescriptorURLandValue("BehaviorDescriptors", behaviorDescriptor, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                List<RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation> assos = new List<RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation>() { };

                                //IncidentID is the discipline ID
                                string studentID = StudentId;
                                string discipIncidID = IncidentID;

                                RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation asso = new RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation(
                                    new RalvoBexStudentDisciplineIncidentBehaviorAssociationReference(gg2, discipIncidID, schoolID0, studentID));

                                assos.Add(asso); disciplineAction.StudentDisciplineIncidentBehaviorAssociations = assos;
                            }
                            else
                            {
                                List<RalvoBexDisciplineActionStudentDisciplineIncidentAssociation> assos = new List<RalvoBexDisciplineActionStudentDisciplineIncidentAssociation>() { };

                                RalvoBexDisciplineActionStudentDisciplineIncidentAssociation asso = new RalvoBexDisciplineActionStudentDisciplineIncidentAssociation(
                                    new RalvoBexStudentDisciplineIncidentAssociationReference(IncidentID, schoolID0, StudentId));

                                assos.Add(asso); disciplineAction.StudentDisciplineIncidentAssociations = assos;
                            }
                            // Actions for which IsExpulsion returns true carry the WI extension.
                            // That extension needs a modified term, so an empty term blocks the
                            // post and an error row is logged instead.
                            if (IsExpulsion(ConsequenceCode1))
                            {
                                WiDisciplineActionExtension ext = new WiDisciplineActionExtension();
                                // The modified term value is appended after the "#" of the
                                // descriptor URI. A value "X" gives the URI prefix followed by
                                // "X".
                                if (modifiedTerm1 != "") { ext.ModifiedTermDescriptor = "uri://dpi.wi.gov/ModifiedTermDescriptor#" + modifiedTerm1; }
                                else { postAllowed = false; }
                                ext.EarlyReinstatementCondition = earlyReinstatement1;

                                DisciplineActionExtensions e1 = new DisciplineActionExtensions();
                                e1.Wi = ext;

                                disciplineAction.Ext = e1;
                            }

                            if (postAllowed)
                            {
                                int statusCode = 0;
                                string errorString = "";

                                // Only ApiException is caught, and its code and message are
                                // recorded. Any other exception escapes the method and skips the
                                // remaining rows.
                                try
                                {
                                    // On success errorString stays "", so the ERROR column reads,
                                    // for example, "201 " with the status code and a trailing
                                    // space.
                                    var resp = da.PostDisciplineActionWithHttpInfo(disciplineAction); statusCode = resp.StatusCode;
                                }
                                catch (ApiException ae)
                                { statusCode = ae.ErrorCode; errorString = ae.Message; }





                                // dt_detail must already define the ERROR_STU, ERROR, ERROR_CODE
                                // and JSON_SENT columns. The row is only created here and handed
                                // to the reporting helper, which receives dt_detail by reference.
                                DataRow toRow = dt_detail.NewRow();
                                // The sent JSON and the student, incident and action text are
                                // stored so that each API result can be traced back to its source
                                // record.
                                toRow["ERROR_STU"] = "Student: " + studentName + "  Incident ID: " + IncidentID + "  Action: " + ActionDescription1;
                                toRow["ERROR"] = statusCode.ToString() + " " + errorString;
                                toRow["ERROR_CODE"] = statusCode.ToString();
                                toRow["JSON_SENT"] = disciplineAction.ToJson();

                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(toRow, IxteZa.Reporting.RalvoBexResourceTypes.Discipline, "Post", ref dt_detail, "SendOneStudentDisciplineActions_v6");
                            }
                            else
                            {
                                // This row sets only the ERROR column, so ERROR_STU, ERROR_CODE
                                // and JSON_SENT are left unset for a missing modified term.
                                DataRow toRow = dt_detail.NewRow();
                                toRow["ERROR"] = "Action 1 requires Modified Term to be specified for action " +
                                    ConsequenceCode1 + ". Student : " + studentName + "  Incident date: " +
                                    IncidentDate + "  Action1";
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(toRow, IxteZa.Reporting.RalvoBexResourceTypes.Discipline, "Post", ref dt_detail, "SendOneStudentDisciplineActions_v6");
                            }
                        }
                        else
                        {
                            // Error code 999 marks an action that was reportable but had no
                            // removal date.
                            DataRow toRow = dt_detail.NewRow();
                            toRow["ERROR_STU"] = "Student: " + studentName + "  Incident ID: " + IncidentID + "  Action: " + ActionDescription1;
                            toRow["ERROR"] = "Action 1 requires Removal/Action Date."; toRow["ERROR_CODE"] = "999";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(toRow, IxteZa.Reporting.RalvoBexResourceTypes.Discipline, "Post", ref dt_detail, "SendOneStudentDisciplineActions_v6");
                        }
                    }

                    //================== 2nd action
                    if (IsReportableStudent(myConnection, yearXXYY, stuRefNum, schoolID, IncidentDate, removalDate2, ConsequenceCode2, LengthInDaysRemoval2, out errStr2, studentGradeName))
                    {
                        // The second consequence is checked and posted on its own terms, whatever
                        // happened to action 1. It uses Removal2Date, ConsequenceCode2 and
                        // LengthInDaysRemoval2 in place of the first action's values.
                        List<RalvoBexDisciplineActionDiscipline> disciplines = new List<RalvoBexDisciplineActionDiscipline>() { };
                        // The same two-character padding applies, for example "4" becomes "04".
                        // Here the discipline is added to the list before the removal-date check.
                        RalvoBexDisciplineActionDiscipline discipline = new RalvoBexDisciplineActionDiscipline(GetDescriptorURLandValue("DisciplineDescriptor", ActionCode2.PadLeft(2, '0'), DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                        disciplines.Add(discipline);
                        if (removalDate2 != "")
                        {
                            RalvoBexStudentReference sr = new RalvoBexStudentReference(StudentId);
                            // As with action 1, the posted school comes from bldgNum rather than
                            // the row's building number.
                            int schoolID0 = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
                            RalvoBexSchoolReference sr0 = new RalvoBexSchoolReference(schoolID0);
                            Guid gg = new Guid();
                            // The second action carries the second removal date and
                            // ActualRemoval2Length, rounded with the same year rule as above.
                            RalvoBexDisciplineAction disciplineAction = new RalvoBexDisciplineAction(
                                gg.ToString(), ActionCode2.PadLeft(2, '0'), DateTime.Parse(removalDate2),
                                disciplines, null, sr0, sr, ActualRemoval2Length, LengthInDaysRemoval2);

                            // The association choice for 2023 and later years mirrors action 1 and
                            // reuses the same incident ID and behavior code from the row.
                            bool postAllowed2 = true;
                            if (feddyear >= 2023)
                            {
                                string behaviorDescriptor = dt.Rows[i]["BehaviorCode"].ToString().PadLeft(2, '0');// wi uses state codes
                                string gg2 = GetDescriptorURLandValue("BehaviorDescriptors", behaviorDescriptor, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                List<RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation> assos = new List<RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation>() { };

                                //IncidentID is the discipline ID
                                string studentID = StudentId;
                                string discipIncidID = IncidentID;

                                RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation asso = new RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation(
                                    new RalvoBexStudentDisciplineIncidentBehaviorAssociationReference(gg2, discipIncidID, schoolID0, studentID));

                                assos.Add(asso); disciplineAction.StudentDisciplineIncidentBehaviorAssociations = assos;
                            }
                            else
                            {
                                List<RalvoBexDisciplineActionStudentDisciplineIncidentAssociation> assos = new List<RalvoBexDisciplineActionStudentDisciplineIncidentAssociation>() { };

                                RalvoBexDisciplineActionStudentDisciplineIncidentAssociation asso = new RalvoBexDisciplineActionStudentDisciplineIncidentAssociation(
                                    new RalvoBexStudentDisciplineIncidentAssociationReference(IncidentID, schoolID0, StudentId));


                                assos.Add(asso); disciplineAction.StudentDisciplineIncidentAssociations = assos;
                            }

                            //extension code here
                            if (IsExpulsion(ConsequenceCode2))
                            {
                                WiDisciplineActionExtension ext = new WiDisciplineActionExtension();
                                if (modifiedTerm2 != "") { ext.ModifiedTermDescriptor = "uri://dpi.wi.gov/ModifiedTermDescriptor#" + modifiedTerm2; }
                                else { postAllowed2 = false; }
                                ext.EarlyReinstatementCondition = earlyReinstatement2;

                                DisciplineActionExtensions e1 = new DisciplineActionExtensions();
                                e1.Wi = ext;

                                disciplineAction.Ext = e1;
                            }

                            if (postAllowed2)
                            {
                                int statusCode = 0;
                                string errorString = "";
                                // As for action 1, an ApiException becomes the logged status code
                                // and message, and any other exception ends the method.
                                try
                                {
                                    var resp = da.PostDisciplineActionWithHttpInfo(disciplineAction); statusCode = resp.StatusCode;
                                }
                                catch (ApiException ae)
                                { statusCode = ae.ErrorCode; errorString = ae.Message; }

                                // The result row names ActionDescription2 so that its outcome can
                                // be told apart from action 1 of the same incident.
                                DataRow toRow = dt_detail.NewRow();
                                toRow["ERROR_STU"] = "Student: " + studentName + "  Incident ID: " + IncidentID + "  Action: " + ActionDescription2;
                                toRow["ERROR"] = statusCode.ToString() + " " + errorString;
                                toRow["ERROR_CODE"] = statusCode.ToString();
                                toRow["JSON_SENT"] = disciplineAction.ToJson();

                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(toRow, IxteZa.Reporting.RalvoBexResourceTypes.Discipline, "Post", ref dt_detail, "SendOneStudentDisciplineActions_v6");
                            }
                            else
                            {
                                // Like the action 1 case, this row fills only ERROR and names the
                                // second consequence code.
                                DataRow toRow = dt_detail.NewRow();
                                toRow["ERROR"] = "Action 2 requires Modified Term to be specified for action " + ConsequenceCode2 + ". Student : " + studentName + "  Incident date: " + IncidentDate + "  Action2";
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(toRow, IxteZa.Reporting.RalvoBexResourceTypes.Discipline, "Post", ref dt_detail, "SendOneStudentDisciplineActions_v6");
                            }
                        }
                        else
                        {
                            // Error code 999 again marks a reportable action whose Removal2Date
                            // was empty.
                            DataRow toRow = dt_detail.NewRow();
                            toRow["ERROR_STU"] = "Student: " + studentName + "  Incident ID: " + IncidentID + "  Action: " + ActionDescription2;
                            toRow["ERROR"] = "Action 2 requires Removal/Action Date."; toRow["ERROR_CODE"] = "999";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(toRow, IxteZa.Reporting.RalvoBexResourceTypes.Discipline, "Post", ref dt_detail, "SendOneStudentDisciplineActions_v6");
                        }
                    }
                }
            }
        }
}
