/*
 * Posts one student's finished discipline records for Wisconsin to a remote API through the
 * DormeRel SDK, and logs each outcome as a report row. Both methods follow the same path. They
 * build year- and building-specific table names, run a MySQL query for the student's rows, and
 * pass each row through IsReportableStudent. They then build SDK request models, with descriptor
 * values from GetDescriptorURLandValue, post them, and append a row to dt_detail through
 * Reporting. The actions method posts up to two discipline actions per record, one for each
 * consequence. The associations method posts one student-incident association per incident number.
 * dt_AllDescriptors and dt_detail are passed by ref and shared across every lookup and report
 * call.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using IxteZa;
using GalmeNia;
using SolviVex;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Models;
using DormeRel.Sdk.Client;
using Hangfire.Logging;
using System.Security.Policy;
using static PrireTia.Common;
using PrireTia;
using ZENRETIXSec;
using System.Data;
using MySql.Data.MySqlClient;
using System.Data.Common;
using System.Configuration;
using TelmeLio;
using System.Transactions;
using System.Web.UI;
using ZENRETIXEncryption;
using Twilio.Jwt.AccessToken;
using static ElsaVo.Schedules;
using Hangfire.States;
using Twilio;
using Hangfire;
using static ZENRETIXFunctions.FileIO;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Web.Http.Results;
using ZENRETIXGoogle;
using static ZENRETIXGoogle.GoogleAccountManager;
using System.Web;
using System.Runtime.InteropServices;
using TelveRen;
using DormeRel.Sdk.Models.Resources.Interfaces;

namespace ZENRETIX
{
    public partial class ralvobex_wi : ralvobex_zenretix
    {

        /// <summary>
        /// Reads the student's finished discipline rows from the year-and-building discipline
        /// table. For each row with a state ID, it handles the first and second consequence on
        /// their own terms. Each consequence that IsReportableStudent accepts ends as either a
        /// posted discipline action or an error row in dt_detail, so one discipline row can yield
        /// zero, one or two report rows. Nothing is returned: dt_detail, owned by the caller, is
        /// the only record of what happened.
        /// </summary>
        public static void SendOneStudentDisciplineActions(
           MySqlConnection myConnection,
           string stuRefNum,
           int bldgNum,
           int db_bldgNum,
           ref DataTable dt_AllDescriptors,
           string yearXXYY,
            DormeRel.Sdk.Client.Configuration clientConfigV7,
           ref DataTable dt_detail
           )
        {


            // yearXXYY holds two two-digit years. The first pair prefixed with "20" gives year,
            // e.g. "2324" gives year 2023 and yearEnds 2024; fewer than four characters makes
            // Substring throw. year selects the behavior and action tables, the rounding precision
            // and whether behavior associations are attached.
            Int16 year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            Int16 yearEnds = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
            int lm_month = Convert.ToInt32(yearXXYY.Substring(0, 2));


            // 2 Built Tables Names
            string tn_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            // Students and buildings tables are per school year, and the discipline table is per
            // year and database building number. So db_bldgNum decides whose records are read,
            // while bldgNum later decides the school ID.
            string tn_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            //Built Table Names kindergartengroups,StuContactRefOther, Discipline
            string tn_StuContactRefOther = "StuContactRefOther";
            string tn_discipline = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);
            string tn_KindergartenGrps = "static_kindergartengroups";

            // The state code selects the Wisconsin behavior and action tables and their column
            // names in the two lookups below.
            string myState = "WI";

            // BEHAVIOR TABLE AND FIELD NAMES
            string tn_behs = "";
            string behcode_fieldname = "";
            string behDescription_fieldname = "";
            string myExpulsionMandatory_fieldname = "";
            string myFlagID_fieldname = "";
            string myFlagDescription_fieldname = "";
            // The six strings are filled through ref parameters. The table name, code column and
            // description column are spliced straight into the SQL below, so they must come back
            // non-empty for the statement to be valid.
            Discipline.GetBehaviorTableAndFieldNames(myState, year, ref tn_behs, ref behcode_fieldname,
                ref behDescription_fieldname, ref myExpulsionMandatory_fieldname,
                ref myFlagID_fieldname, ref myFlagDescription_fieldname);

            // ACTION TABLE AND FIELD NAMES
            string tn_actions = "";
            string actcode_fieldname = "";
            string myDescription_fieldname = "";
            string myAliasDescription_fieldname = "";
            string myGradesAllowed_fieldname = "";
            // Same pattern for actions; the query uses only the table name, the code column and
            // the description column.
            Discipline.GetActionTableAndFieldNames(myState, year, ref tn_actions, ref actcode_fieldname,
                ref myDescription_fieldname, ref myAliasDescription_fieldname,
                ref myGradesAllowed_fieldname);

            // GET DISCIPLINE RECORDS
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT " +
               " d.AutoSequenceID , " +
               " d.StuRefNum , " +
               " s.DbBuildingNUmber , " +
               " CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
               " Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate , " +
               " Date_Format(d.RemovalDate, '%m/%d/%Y') AS DisciplineDate , " +
               " d.BehaviorIncidentNumber, " +
               " d.ConsequenceCode1 AS ConsequenceCode1, " +
               " d.ConsequenceCode2 AS ConsequenceCode2, " +
               " Date_Format(d.RemovalDate, '%m/%d/%Y') AS RemovalDate , " +
               " Date_Format(d.Removal2Date, '%m/%d/%Y') AS Removal2Date , " +
               " d.LengthInDays , " +
               " d.LengthInDaysRemoval2 , " +
               " d.ActualRemovalLength , " +
               " d.ActualRemoval2Length , " +
               " d.ViolationCode, " +
               " d.ModifiedTerm AS ModifiedTermDescription1 , " +
               " d.ModifiedTerm2 AS ModifiedTermDescription2 , " +
               " d.EarlyReinstatementCondition, " +
               " d.EarlyReinstatementCondition2, " +
               " act1.StateCode AS ActionCode1, " +
                    " act1." + myDescription_fieldname +" AS ActionDescription1, " +
               " act2.StateCode AS ActionCode2, " +
               " act2." + myDescription_fieldname +" AS ActionDescription2, " +
               " scro.StateId, "+
               " beh.StateCode AS BehaviorCode, " +
               " beh." + behDescription_fieldname + " , " +
               " CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName" +
               " FROM " + tn_discipline + " d " +

               " LEFT JOIN " + tn_students + " s ON s.StuRefNum = d.StuRefNum " + 
               
               " JOIN " + tn_StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum " +     
                    
               " LEFT JOIN " + tn_actions + " act1 ON d.ConsequenceCode1 = act1." + actcode_fieldname + 
               " LEFT JOIN " + tn_actions + " act2 ON d.ConsequenceCode2 = act2." + actcode_fieldname +    
               " JOIN " + tn_behs + " beh ON d.ViolationCode = beh." + behcode_fieldname +

               " LEFT JOIN " + tn_KindergartenGrps + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " +
               " WHERE d.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
               " AND s.Grade<>98 " +
               " AND s.IsIncludeInStateReporting=1 " +
               " AND d.BehaviorIncidentNumber!='' " +
               " AND (act1." + actcode_fieldname + " IS NOT NULL OR act2." + actcode_fieldname + " IS NOT NULL )" +
               " AND d.IsFinished = 1 " +
               " AND scro.StateId <> '' ;", myConnection);


            // Each row is one discipline record. Its two consequences are sent as separate actions
            // that share the row's incident number, student, school and behavior.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                string stateid = dt.Rows[j]["StateId"].ToString();
                // A NULL StateId turns into "" through ToString, so this skips such rows without
                // adding any report row.
                if (stateid != "")

                {
                    // Include student name for error report 
                    string studName = dt.Rows[j]["StudentName"].ToString();

                    string incidentID = dt.Rows[j]["BehaviorIncidentNumber"].ToString();
                    // Convert.ToInt32 throws on a NULL building number. This value feeds only
                    // IsReportableStudent, not the school ID.
                    int buildNum = Convert.ToInt32(dt.Rows[j]["DbBuildingNUmber"]);
                    string incidentDate = dt.Rows[j]["IncidentDate"].ToString();

                    // DISCIPLINE ACTIONS
                    string removalDate = dt.Rows[j]["RemovalDate"].ToString();
                    string removal2Date = dt.Rows[j]["Removal2Date"].ToString();

                    string consequence1 = dt.Rows[j]["ConsequenceCode1"].ToString();
                    string consequence2 = dt.Rows[j]["ConsequenceCode2"].ToString();
                    string action1 = dt.Rows[j]["ActionCode1"].ToString();
                    string action2 = dt.Rows[j]["ActionCode2"].ToString();
                    string actionDescr1 = dt.Rows[j]["ActionDescription1"].ToString();
                    string actionDescr2 = dt.Rows[j]["ActionDescription2"].ToString();

                    double lengthDays = Convert.ToDouble(dt.Rows[j]["LengthInDays"]);
                    double lengthDays2 = Convert.ToDouble(dt.Rows[j]["LengthInDaysRemoval2"]);
                    double actualLength1 = Convert.ToDouble(dt.Rows[j]["ActualRemovalLength"]);
                    double actualLength2 = Convert.ToDouble(dt.Rows[j]["ActualRemoval2Length"]);

                    string modifiedTermName1 = dt.Rows[j]["ModifiedTermDescription1"].ToString();
                    string modifiedTermName2 = dt.Rows[j]["ModifiedTermDescription2"].ToString();
                    // Numeric stored values give true when nonzero. Each flag is sent only inside
                    // the expulsion extension of its action.
                    bool earlyReinstatement1 = Convert.ToBoolean(dt.Rows[j]["EarlyReinstatementCondition"]);
                    bool earlyReinstatement2 = Convert.ToBoolean(dt.Rows[j]["EarlyReinstatementCondition2"]);
                    string expulsionMessage1 = "";
                    string expulsionMessage2 = "";
                    string grade = dt.Rows[j]["GradeName"].ToString();
                    // Actual lengths are rounded before sending: to two decimals from 2023 on, and
                    // to one decimal before that. For example, 2.456 becomes 2.46 or 2.5.
                    if (year >= 2023)
                    {
                        actualLength1 = Math.Round(actualLength1, 2);
                        actualLength2 = Math.Round(actualLength2, 2);
                    }
                    else
                    {
                        actualLength1 = Math.Round(actualLength1, 1);
                        actualLength2 = Math.Round(actualLength2, 1);
                    }

                    string inci = incidentID;
                    // One API client is created per row and shared by both actions' posts.
                    DisciplineActionsApi act = new DisciplineActionsApi(clientConfigV7);

                    // ACTION 1
                    // CHECK FOR VALID ACTION AND VALID STUDENT
                    if (IsReportableStudent(myConnection, yearXXYY, stuRefNum, buildNum, incidentDate, removalDate, consequence1, lengthDays, out expulsionMessage1, grade))
                    {
                        List<RalvoBexDisciplineActionDiscipline> discActionLst = new List<RalvoBexDisciplineActionDiscipline>();
                        // The action code is padded to two digits before the descriptor lookup,
                        // e.g. "7" becomes "07". The lookup receives dt_AllDescriptors and
                        // dt_detail by ref.
                        RalvoBexDisciplineActionDiscipline actor = new RalvoBexDisciplineActionDiscipline(GetDescriptorURLandValue("DisciplineDescriptor", action1.PadLeft(2, '0'), DateTime.Now, ref dt_AllDescriptors, ref dt_detail));

                        // Without a removal date no action is built, and a row with code 999 is
                        // recorded instead.
                        if (removalDate != "")
                        {
                            discActionLst.Add(actor);
                            RalvoBexStudentReference studentReference = new RalvoBexStudentReference(stateid, null);

                            // The school ID comes from the caller's bldgNum, not from the row's
                            // DbBuildingNUmber.
                            int SchoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

                            //education organization reference 
                            RalvoBexSchoolReference schoolReference = new RalvoBexSchoolReference(SchoolId, null);

                            // discipline action
                            string correctedAction1 = action1;

                            // Arguments in order: an identifier string, the padded action code,
                            // the parsed removal date, the descriptor list, null, the school and
                            // student references, the rounded actual length and the planned
                            // length. DateTime.Parse reads the month/day/year string the query
                            // produced.
                            RalvoBexDisciplineAction discAction = new RalvoBexDisciplineAction(new Guid().ToString(),
                                    correctedAction1.PadLeft(2, '0'), DateTime.Parse(removalDate), discActionLst,
                                    null, schoolReference, studentReference, actualLength1, lengthDays);

                            // if we have an expulsion record, then we need the extension

                            bool wasError = false;
                            // From 2023 on, the action also carries a behavior association
                            // reference. The reference is built from the behavior descriptor,
                            // incident number, school ID and state ID. For year 2022 (from "2223")
                            // nothing is attached.
                            if (year >= 2023)
                            {
                                // The behavior code is padded to two digits like the action codes,
                                // e.g. "3" becomes "03", and looked up under the
                                // BehaviorDescriptors type.
                                string behav = dt.Rows[j]["BehaviorCode"].ToString().PadLeft(2, '0');
                                string myViolationDescr = GetDescriptorURLandValue("BehaviorDescriptors", behav, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                List<RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation> behAssoc = new List<RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation>();
                                string studAssoc = stateid;

                                var discBehavAssoc = new RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation(
                                        new RalvoBexStudentDisciplineIncidentBehaviorAssociationReference(myViolationDescr,
                                        inci, SchoolId, studAssoc)
                                        );

                                behAssoc.Add(discBehavAssoc);
                                discAction.StudentDisciplineIncidentBehaviorAssociations = behAssoc;
                            }

                            // Only consequences that IsExpulsion accepts get the Wisconsin
                            // extension; other actions are posted without Ext.
                            if (IsExpulsion(consequence1))
                            {

                                var wi_discActExt = new WiDisciplineActionExtension();
                                // An expulsion needs a modified term. An empty one sets wasError,
                                // so the extension is still attached but the action is never
                                // posted.
                                if (modifiedTermName1 != "")
                                {
                                    // The stored term name is appended to the descriptor prefix
                                    // exactly as stored, with no padding.
                                    wi_discActExt.ModifiedTermDescriptor = "uri://dpi.wi.gov/ModifiedTermDescriptor#" + modifiedTermName1;
                                }
                                else
                                {
                                    wasError = true;
                                }

                                wi_discActExt.EarlyReinstatementCondition = earlyReinstatement1;


                                DisciplineActionExtensions dActExt = new DisciplineActionExtensions();
                                dActExt.Wi = wi_discActExt;
                                discAction.Ext = dActExt;
                            }

                            // Either branch adds exactly one report row for this action.
                            if (!wasError) 
                            {
                                // SEND THE MESSAGE
                                int returnCode = 0;
                                string returnText = "";
                                // Only ApiException is caught, and its code and message are
                                // recorded. Any other exception leaves the method and stops the
                                // remaining rows.
                                try
                                {
                                    var myDisciplineConsequence = act.PostDisciplineActionWithHttpInfo(discAction);
                                    returnCode = myDisciplineConsequence.StatusCode;
                                }
                                catch (DormeRel.Sdk.Client.ApiException e)
                                {
                                    returnCode = e.ErrorCode;
                                    returnText = e.Message;
                                }

                                // On success ERROR holds the status code and a trailing space. On
                                // failure it holds the code followed by the exception message.
                                // JSON_SENT keeps the serialized request.
                                DataRow tmpRow = dt_detail.NewRow();
                                tmpRow["ERROR_STU"] = "Student: " + studName+ "  Incident ID: " + inci + "  Action: " + actionDescr1;
                                tmpRow["ERROR"] = returnCode.ToString() + " " + returnText;
                                tmpRow["ERROR_CODE"] = returnCode.ToString();
                                tmpRow["JSON_SENT"] = discAction.ToJson();

                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(tmpRow, Reporting.RalvoBexResourceTypes.DisciplineActions,
                                    "Post", ref dt_detail);
                            }
                            else
                            {
                                DataRow tmpRow = dt_detail.NewRow();
                                // Only ERROR is set on this row. It names the consequence code and
                                // incident date rather than the incident ID.
                                tmpRow["ERROR"] = "Action 1 requires Modified Term to be specified for action " + consequence1 + ". Student : " + studName + "  Incident date: " + incidentDate + "  Action1";
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(tmpRow, Reporting.RalvoBexResourceTypes.DisciplineActions,
                                    "Post", ref dt_detail);
                            }
                        }
                        else
                        {
                            DataRow tmpRow = dt_detail.NewRow();

                            tmpRow["ERROR_STU"] = "Student: " + studName + "  Incident ID: " + inci + "  Action: " + actionDescr1;
                            tmpRow["ERROR"] = "Action 1 requires Removal/Action Date.";
                            // 999 marks a missing date detected here, not a status code returned
                            // by the API.
                            tmpRow["ERROR_CODE"] = "999";


                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(tmpRow, Reporting.RalvoBexResourceTypes.DisciplineActions,
                                "Post", ref dt_detail);
                        }
                    }


                    // The second consequence is checked independently, with its own date, code and
                    // length, whatever happened to the first.
                    if (IsReportableStudent(myConnection, yearXXYY, stuRefNum, buildNum, incidentDate, removal2Date, consequence2, lengthDays2, out expulsionMessage2, grade))
                    {
                        // action 2
                        List<RalvoBexDisciplineActionDiscipline> discActionLst = new List<RalvoBexDisciplineActionDiscipline>();
                        // Descriptor lookup for the second action code, padded to two digits the
                        // same way.
                        RalvoBexDisciplineActionDiscipline actor = new RalvoBexDisciplineActionDiscipline(GetDescriptorURLandValue("DisciplineDescriptor", action2.PadLeft(2, '0'), DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                        discActionLst.Add(actor);

                        // Same missing-date rule as action 1, applied to the second removal date.
                        if (removal2Date != "")
                        {
                            RalvoBexStudentReference studentReference = new RalvoBexStudentReference(stateid, null);

                            int SchoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

                            //education organization reference 
                            RalvoBexSchoolReference schoolReference = new RalvoBexSchoolReference(SchoolId, null);
                            // Built like action 1, but with the second date, code and lengths.
                            RalvoBexDisciplineAction discAction = new RalvoBexDisciplineAction(new Guid().ToString(),
                                    action2.PadLeft(2, '0'), DateTime.Parse(removal2Date), discActionLst,
                                    null, schoolReference, studentReference, actualLength2, lengthDays2);

                            bool wasError = false;

                            // Same year rule as action 1. The association uses this row's behavior
                            // code and incident number, so both actions of a record point at the
                            // same behavior.
                            if (year >= 2023)
                            {
                                string behav = dt.Rows[j]["BehaviorCode"].ToString().PadLeft(2, '0');
                                string myViolationDescr = GetDescriptorURLandValue("BehaviorDescriptors", behav, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                List<RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation> behAssoc = new List<RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation>();
                                
                                string studAssoc = stateid;
                               var discBehavAssoc = new RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation(
                                        new RalvoBexStudentDisciplineIncidentBehaviorAssociationReference(myViolationDescr,
                                        inci, SchoolId, studAssoc)
                                        );

                                behAssoc.Add(discBehavAssoc);
                                discAction.StudentDisciplineIncidentBehaviorAssociations = behAssoc;
                            }

                            // The expulsion rule repeats for the second consequence, using its own
                            // modified term and reinstatement flag.
                            if (IsExpulsion(consequence2))
                            {
                                var discActExt = new WiDisciplineActionExtension();
                                if (modifiedTermName2 != "")
                                {
                                    discActExt.ModifiedTermDescriptor = "uri://dpi.wi.gov/ModifiedTermDescriptor#" + modifiedTermName2;
                                }
                                else
                                {
                                    wasError = true;
                                }

                                discActExt.EarlyReinstatementCondition = earlyReinstatement2;


                                DisciplineActionExtensions dActExt = new DisciplineActionExtensions();
                                dActExt.Wi = discActExt;
                                discAction.Ext = dActExt;
                            }

                            // Posts through the same client as action 1, and the report row is
                            // built the same way with the second action's description.
                            if (!wasError)
                            {
                                int returnCode = 0;
                                string returnText = "";
                                try
                                {
                                    var myDisciplineConsequence = act.PostDisciplineActionWithHttpInfo(discAction);
                                    returnCode = myDisciplineConsequence.StatusCode;
                                }
                                catch (DormeRel.Sdk.Client.ApiException e)
                                {
                                    returnCode = e.ErrorCode;
                                    returnText = e.Message;
                                }

                                DataRow tmpRow = dt_detail.NewRow();
                                tmpRow["ERROR_STU"] = "Student: " + studName + "  Incident ID: " + inci + "  Action: " + actionDescr2;
                                tmpRow["ERROR"] = returnCode.ToString() + " " + returnText;
                                tmpRow["ERROR_CODE"] = returnCode.ToString();
                                tmpRow["JSON_SENT"] = discAction.ToJson();
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(tmpRow, Reporting.RalvoBexResourceTypes.DisciplineActions,
                                    "Post", ref dt_detail);
                            }
                            else
                            {
                                DataRow tmpRow = dt_detail.NewRow();
                                // Only ERROR is set, mirroring the action 1 message with the
                                // second consequence code.
                                tmpRow["ERROR"] = "Action 2 requires Modified Term to be specified for action " + consequence2 + ". Student : " + studName + "  Incident date: " + incidentDate + "  Action2";
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(tmpRow, Reporting.RalvoBexResourceTypes.DisciplineActions,
                                    "Post", ref dt_detail);
                            }
                        }
                        else
                        {
                            DataRow tmpRow = dt_detail.NewRow();

                            tmpRow["ERROR_STU"] = "Student: " + studName + "  Incident ID: " + inci + "  Action: " + actionDescr2;
                            tmpRow["ERROR"] = "Action 2 requires Removal/Action Date.";
                            tmpRow["ERROR_CODE"] = "999";

                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(tmpRow, Reporting.RalvoBexResourceTypes.DisciplineActions,
                                "Post", ref dt_detail);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Posts one student-incident association per incident number for this student, once the
        /// incident passes IsReportableStudent through either consequence. It uses the v3 SDK
        /// models and API. The query has no action-code requirement. Rows lacking a state ID get a
        /// "No State ID" report row instead of being skipped silently.
        /// </summary>
        public static void SendOneStudentDisciplineIncidentAssociations(
           MySqlConnection myConnection,
           string stuRefNum,
           int bldgNum,
           int db_bldgNum,
           ref DataTable dt_AllDescriptors,
           string yearXXYY,
            DormeRel.Sdk.Client.Configuration clientConfigV7,
           ref DataTable dt_detail
           )
        {


            // Same year parsing as in the actions method, e.g. "2324" gives 2023.
            Int16 year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            Int16 yearEnds = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
            int lm_month = Convert.ToInt32(yearXXYY.Substring(0, 2));


            //Built Table Names
            string tn_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string tn_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            string tn_StuContactRefOther = "StuContactRefOther";
            string tn_discipline = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);
            // The initial name comes from a lookup and is then overwritten by each row's
            // StudentName. A "No State ID" row therefore shows the name last read.
            string yourName = GetStudentNameFromStuRefNum(myConnection, stuRefNum, yearXXYY);
            string tn_KindergartenGrps = "static_kindergartengroups";
            string myState = "WI";

            // BEHAVIOR TABLE AND FIELD NAMES
            string tn_behs = "";
            string behcode_fieldname = "";
            string behDescription_fieldname = "";
            string myExpulsionMandatory_fieldname = "";
            string myFlagID_fieldname = "";
            string myFlagDescription_fieldname = "";
            Discipline.GetBehaviorTableAndFieldNames(myState, year, ref tn_behs, ref behcode_fieldname,
                ref behDescription_fieldname, ref myExpulsionMandatory_fieldname,
                ref myFlagID_fieldname, ref myFlagDescription_fieldname);

            // LoadDays runs once, before any IsReportableStudent call in the loop below.
            Common_thread_safe.LoadDays(yearXXYY, myConnection);

            // Mirrors the actions query without the action joins, and adds SeriousBodilyInjury and
            // Comment1. Grouping by incident number makes several discipline rows with the same
            // number yield a single row, and so a single association.
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT " +
               " d.AutoSequenceID , " +
               " d.StuRefNum , " +
               " CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
               " Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate , " +
               " d.BehaviorIncidentNumber, " +
               " d.SeriousBodilyInjury, " +
               " d.ConsequenceCode1 AS ConsequenceCode1, " +
               " d.ConsequenceCode2 AS ConsequenceCode2, " +
               " Date_Format(d.RemovalDate, '%m/%d/%Y') AS RemovalDate , " +
               " Date_Format(d.Removal2Date, '%m/%d/%Y') AS Removal2Date , " +
               " d.LengthInDays , " +
               " d.LengthInDaysRemoval2 , " +
               " d.ViolationCode, " +
               " beh.StateCode AS BehaviorCode, " +
               " beh." + behDescription_fieldname + ", " +
               " d.Comment1 AS BehaviorDetailedDescription , " +
               " scro.StateId, " +
               " CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName" +
               " FROM " + tn_discipline + " d " +

               " LEFT JOIN " + tn_students + " s ON s.StuRefNum = d.StuRefNum " +
                " JOIN " + tn_StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum " +

                " JOIN " + tn_behs + " beh ON d.ViolationCode = beh." + behcode_fieldname +

                " LEFT JOIN " + tn_KindergartenGrps + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " +
                " WHERE d.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
                " AND s.Grade<>98 " +
                " AND s.IsIncludeInStateReporting=1 " +
                " AND d.BehaviorIncidentNumber!='' " +
                " AND d.IsFinished = 1 " +
                " AND scro.StateId <> ''  " +
                " GROUP BY d.BehaviorIncidentNumber;", myConnection);

            // A single v3 API client is reused for every incident's post.
            DormeRel.Sdk.v3.Api.Resources.StudentDisciplineIncidentAssociationsApi act = new DormeRel.Sdk.v3.Api.Resources.StudentDisciplineIncidentAssociationsApi(clientConfigV7);

            for (int j = 0; j < dt.Rows.Count; j++)
            {
                string stateid = dt.Rows[j]["StateId"].ToString();
                if (stateid != "")
                {
                    // The reportability checks here use the database building number, while the
                    // school ID below still comes from bldgNum.
                    int buildNum = db_bldgNum;
                    yourName = dt.Rows[j]["StudentName"].ToString();
                    string incidentDate = dt.Rows[j]["IncidentDate"].ToString();
                    string removalDate = dt.Rows[j]["RemovalDate"].ToString();
                    string removal2Date = dt.Rows[j]["Removal2Date"].ToString();
                    string consequence1 = dt.Rows[j]["ConsequenceCode1"].ToString();
                    string consequence2 = dt.Rows[j]["ConsequenceCode2"].ToString();
                    double lengthDays = Convert.ToDouble(dt.Rows[j]["LengthInDays"]);
                    double lengthDays2 = Convert.ToDouble(dt.Rows[j]["LengthInDaysRemoval2"]);
                    string detailDescription = dt.Rows[j]["BehaviorDetailedDescription"].ToString();

                    string expulsionMessage1 = "";
                    string expulsionMessage2 = "";
                    // The association is sent if either consequence is reportable. The second
                    // check runs only when the first fails, so expulsionMessage2 otherwise stays
                    // empty.
                    bool sendIt = false;
                    string grade = dt.Rows[j]["GradeName"].ToString();
                    if(IsReportableStudent(myConnection, yearXXYY, stuRefNum, buildNum, incidentDate, removalDate, consequence1, lengthDays, out expulsionMessage1, grade))
                    {
                        sendIt = true;
                    }
                    if (!sendIt)
                    {
                        if (IsReportableStudent(myConnection, yearXXYY, stuRefNum, buildNum, incidentDate, removal2Date, consequence2, lengthDays2, out expulsionMessage2, grade))
                        {
                            sendIt = true;
                        }
                    }

                    if (sendIt)
                    {

                        // Fully qualified because only the non-v3 models namespace is imported.
                        DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentReference studentReference = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentReference(stateid, null);

                        int SchoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
                        string inci = dt.Rows[j]["BehaviorIncidentNumber"].ToString();

                        //education organization reference 
                        var schoolReference = new DormeRel.Sdk.v3.Models.Resources.RalvoBexDisciplineIncidentReference(inci, SchoolId, null);

                        // discipline action

                        var behavList = new List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentDisciplineIncidentAssociationBehavior>();
                        // The behavior code is padded to two digits, e.g. "4" becomes "04", and
                        // looked up under the BehaviorDescriptor type.
                        string violation = dt.Rows[j]["BehaviorCode"].ToString().PadLeft(2, '0');

                        var behav = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentDisciplineIncidentAssociationBehavior(GetDescriptorURLandValue("BehaviorDescriptor", violation, DateTime.Now, ref dt_AllDescriptors, ref dt_detail));

                        // The detailed description is sent only when this check on the padded
                        // violation code and both consequence codes returns true; otherwise the
                        // property is left unset.
                        if (DisciplineBehaviorRequiresExpulsionButNoExpulsionAssigned(violation, consequence1, consequence2))
                        {
                            // The description is capped at 1024 characters, so a 1500-character
                            // comment is cut to its first 1024 and shorter text is unchanged.
                            if (detailDescription.Length > 1024)
                            {
                                detailDescription = detailDescription.Substring(0, 1024);
                            }

                            behav.BehaviorDetailedDescription = detailDescription;
                        }

                        behavList.Add(behav);


                        // Arguments in order: an identifier string, the incident reference
                        // (incident number plus school ID), the student reference, the
                        // single-entry behavior list, a fixed participation descriptor and null.
                        var discAction = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation(
                                new Guid().ToString(),
                                schoolReference,
                                studentReference,
                                behavList,
                                "uri://dpi.wi.gov/StudentParticipationCodeDescriptor#01",
                                null);

                        // The injury flag goes on every posted association through the Wisconsin
                        // extension, not only on expulsions. Convert.ToBoolean throws on NULL.
                        var injury = Convert.ToBoolean(dt.Rows[j]["SeriousBodilyInjury"]);
                        var wi_discActExt = new DormeRel.Sdk.v3.Models.Resources.WiStudentDisciplineIncidentAssociationExtension();
                        wi_discActExt.SeriousBodilyInjury = injury;

                        var dActExt = new DormeRel.Sdk.v3.Models.Resources.StudentDisciplineIncidentAssociationExtensions();
                        dActExt.Wi = wi_discActExt;
                        discAction.Ext = dActExt;

                        // SEND THE MESSAGE
                        int returnCode = 0;
                        string returnText = "";
                        // As in the actions method, only ApiException is caught, and its code and
                        // message go into the report row.
                        try
                        {
                            var myDisciplineConsequence = act.PostStudentDisciplineIncidentAssociationWithHttpInfo(discAction);
                            returnCode = myDisciplineConsequence.StatusCode;
                        }
                        catch (DormeRel.Sdk.Client.ApiException e)
                        {
                            returnCode = e.ErrorCode;
                            returnText = e.Message;
                        }

                        // ERROR_STU names only the student and incident, because one association
                        // stands for the whole incident.
                        DataRow tmpRow = dt_detail.NewRow();
                        tmpRow["ERROR_STU"] = "Student: " + yourName + "  Incident ID: " + inci;
                        tmpRow["ERROR"] = returnCode.ToString() + " " + returnText;
                        tmpRow["ERROR_CODE"] = returnCode.ToString();
                        tmpRow["JSON_SENT"] = discAction.ToJson();

                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(tmpRow, Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociation,
                            "Post", ref dt_detail);

                    }
                }
                else
                {
               

                    // Rows without a state ID are recorded with the name held in yourName and no
                    // code or JSON. They are counted under the association resource type.
                    DataRow tmpRow = dt_detail.NewRow();

                    tmpRow["ERROR_STU"] = "Student: " + yourName;
                    tmpRow["ERROR"] = "No State ID";

                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(tmpRow, Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociation,
                        "Post", ref dt_detail);
                }
            }

        }




    }
}
