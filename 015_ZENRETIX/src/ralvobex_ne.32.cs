/*
 * Builds Nebraska discipline-incident behavior associations for one student, posts each one to the
 * resource API, and logs every outcome into the caller's dt_detail table. Both methods follow the
 * same path. They derive year-specific table names and ask Discipline for the behavior table and
 * its columns. They then run one SQL query for the student's finished perpetrator incidents, turn
 * each row that has a state ID into an association model, and finally post the models one at a
 * time. The first method uses the default SDK models and keeps only incidents whose consequence
 * codes appear in a suspension list read from an action table. The _v6 method uses the v6 models,
 * has no such filter and places weapons inside the Nebraska extension. Both share
 * dt_AllDescriptors for descriptor lookups and time each logged entry with a stopwatch that
 * restarts after every row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using HtmlAgilityPack;
using Ionic.Zip;
using SolviVex;
using TelveRen;
using IxteZa;
using ZENRETIXGeneralFunctions;
using DalmeVia;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System.Web.Http;
using System.Net.Http;
using static IxteZa.Reporting;

//# Nebraska

/// <summary>
/// an implementation of RalvoBex data needed by Nebraska
/// </summary>
public partial class ralvobex_ne: ralvobex_zenretix
{
    /// <summary>
    /// Sends every qualifying incident of one student and returns nothing, so callers see results
    /// only through dt_detail. The work runs in two passes: all models are built first, then
    /// posted. A student without a state ID is therefore logged in the first pass and never reaches
    /// the API. bldgNum is not read here; db_bldgNum selects the per-building discipline table.
    /// </summary>
    public static void SendOneStudentDisciplineIncidentBehaviorAssociations(MySqlConnection myConnection, string stuRefNum, int bldgNum, int db_bldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Measures time per logged entry: each detail row records the milliseconds since the
        // previous entry, and the clock is then restarted.
        Stopwatch stopwatch = Stopwatch.StartNew();

        // Both values are reset before every post, so a log row never carries the status or
        // message of an earlier post.
        int intCurrentStatusCode = 0;
        string strMessage = "";

        // yearXXYY holds two two-digit years: "2324" gives intYear 2023, intYearEnd 2024 and
        // intYearShort 23. A string shorter than four characters makes Substring throw, and
        // non-digits make Convert throw.
        Int16 intYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        Int16 intYearEnd = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        Int32 intYearShort = Convert.ToInt32(yearXXYY.Substring(0, 2));

        // Table names are resolved per school year, and the discipline table also per building, so
        // the query reads only that year's and that building's data.
        string tblBldgs = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string tblStudsWithSchoolYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tblRalvoBexDescriptors = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);
        string strDisciplineTableWithSchoolYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);

        // The state code passed to both Discipline lookups, which return Nebraska's behavior and
        // action table layouts for intYear.
        string countryAbbreviation = "NE";
        // Fetch table and column names for behaviors
        string tableName = "", codeValueField = "", behaviorDescriptionField = "", stateCodeField = "";
        string strOtherWhere = "", stateCodeValueStartsWith = "";
        // Fills the ref strings with the behavior table, the column joined to ViolationCode, the
        // description column to select, and strOtherWhere. strOtherWhere is appended verbatim
        // after the other conditions, so it must be empty or begin with its own connector such as
        // AND for the query to parse.
        Discipline.GetBehaviorTableAndFieldNames(countryAbbreviation, intYear, ref tableName, ref codeValueField, ref behaviorDescriptionField, ref stateCodeField, ref strOtherWhere, ref stateCodeValueStartsWith);

        // Fetch table and column names for actions
        string tableNameAction = "", behaviorCodeField = "", actionCodeField = "", actionDescriptorField = "";
        string actionCodeEndsWith = "";
        // Fills the action table name, its behavior and action code columns, and
        // actionCodeEndsWith, a fragment appended as-is after the NOT IN condition of the action
        // query.
        Discipline.GetActionTableAndFieldNames(countryAbbreviation, intYear, ref tableNameAction, ref behaviorCodeField, ref actionCodeField, ref actionDescriptorField, ref actionCodeEndsWith);


        // Get a list of possible suspension discipline actions.
        DataTable discActions = DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT " + behaviorCodeField + ", " + actionCodeField + " FROM " + tableNameAction + " WHERE " + behaviorCodeField +
            " NOT IN ('0','2010') " + actionCodeEndsWith, myConnection);

        // Create a comma-separted string of possible suspension discipline actions.
        string suspensionActions = "";
        // Quotes the behaviorCodeField value of each action row and joins them with commas: rows
        // "05" and "07" give "'05','07',", and the trailing comma is then cut to leave
        // "'05','07'". At least one action row is expected. With none, that Substring call gets
        // length -1 and throws before any student data is read.
        for (int i = 0; i < discActions.Rows.Count; i++)
        {
            // The column name is trimmed because DataRow looks columns up by name, and surrounding
            // spaces from the lookup would not match the result column.
            string actionCode = discActions.Rows[i][behaviorCodeField.Trim()].ToString();
            suspensionActions = suspensionActions + "'" + actionCode + "',";
        }

        // Clean up string.
        suspensionActions = suspensionActions.Substring(0, suspensionActions.Length - 1);

        // RETRIEVE DATA
        String stateIdJoin = String.Empty;
        // Returns the SQL expression for the student's state ID and sets stateIdJoin to any join
        // that expression needs; both are spliced into the query below. statePostalAbreviation
        // comes from the class, not from countryAbbreviation.
        String stateSchoolIdColumn = Utilities.getStateIDColumn(statePostalAbreviation, ref stateIdJoin);
        // One query per student. It returns incidents that are finished, have a non-empty incident
        // number, list the student as perpetrator 'P', and carry a suspension code in either
        // consequence slot. Only stuRefNum is escaped, with null treated as empty; table names and
        // fragments are concatenated as returned. Students are LEFT JOINed, but the s.Grade and
        // s.IsIncludeInStateReporting tests drop incidents without a student row, and the inner
        // behavior JOIN drops unmapped ViolationCodes. GROUP BY yields one row per
        // BehaviorIncidentNumber.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
         " SELECT d.AutoSequenceID " +
         ", d.StuRefNum " +
         ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
         ", " + stateSchoolIdColumn +" AS StateID " +
         ", Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate " +
         ", d.BehaviorIncidentNumber" +
         ", d.WeaponType" +
         ", d.GunFreeSchoolViolation" +
         ", d.ReferralToLawEnforcement" +
         ", d.SchoolRelatedArrestIndicator" +
         ", d.SeriousBodilyInjury" +
         ", d.PerpetratorOrVictim " +
         ", d.IncidentLocationSchoolId " + // This is the building they did it in
         ", beh.BehaviorDescriptor" +
         ", beh.StateCode AS BehaviorCode" +
         ", beh." + behaviorDescriptionField + " " +
         ", descriptors.description AS WeaponDescription " +
         " FROM " +
         strDisciplineTableWithSchoolYear + " d" +
         " LEFT JOIN " + tblStudsWithSchoolYear + " s ON s.StuRefNum = d.StuRefNum " +
         " JOIN "  + tableName + " beh ON d.ViolationCode = beh." + codeValueField +
         " LEFT JOIN " + tblRalvoBexDescriptors + " descriptors ON descriptors.codeValue=d.WeaponType AND descriptors.objectName = 'WeaponDescriptors' " +        
         stateIdJoin +
         " WHERE d.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
         " AND s.Grade<>98 " +
         " AND s.IsIncludeInStateReporting=1 " +
         " AND d.BehaviorIncidentNumber!=''" +
         " AND d.IsFinished = 1"+ //resolved flag must be set to 1
         " AND d.PerpetratorOrVictim = 'P' " + // For NE, We are only sending the people responsible for the event.Not witness or victim.
             " AND ( d.ConsequenceCode1 IN (" + suspensionActions + ") OR d.ConsequenceCode2 IN (" + suspensionActions + ")) "  + strOtherWhere + // Only send details about events that led to out of school suspension.
         "  GROUP BY d.BehaviorIncidentNumber;"
         , myConnection);

        // Generate discipline incident associations.
        List<RalvoBexStudentDisciplineIncidentBehaviorAssociation> ralvoBexStudentDisciplineIncidentBehaviorAssociationList = new List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>();

        // Hook up to the Tonic API.
        if (dt.Rows.Count > 0) //only create if there is something to SEND
        {
            // Each row becomes either a model in the list or a "No State ID" entry in dt_detail;
            // nothing is posted during this loop.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A NULL StateID becomes an empty string through DBNull's ToString, so a missing
                // ID and an empty ID both take the skip branch. DataRow matches "StateId" to the
                // StateID alias because column lookup falls back to a case-insensitive match.
                string stateID = dt.Rows[i]["StateId"].ToString();
                string studentName = dt.Rows[i]["StudentName"].ToString();
                
                //if no state ID skip and report to detail
                if (stateID != "")
                {

                    // BehaviorIncidentNumber serves as the incident identifier, both in the
                    // incident reference and in the log line written after posting.
                    var incidentIdentifier = dt.Rows[i]["BehaviorIncidentNumber"].ToString();
                    var weaponType = dt.Rows[i]["WeaponType"].ToString();
                    var weaponDescription = dt.Rows[i]["WeaponDescription"].ToString();
                    // Pads one-digit descriptors to two characters, so "5" becomes "05" while "12"
                    // stays as it is. The padded value is the code looked up as a
                    // BehaviorDescriptor below.
                    var behaviorDescriptor = dt.Rows[i]["BehaviorDescriptor"].ToString().PadLeft(2, '0');
                    // See https://stackoverflow.com/a/3034311
                    // Convert from tinyint(1) to bool
                    var gunFreeSchoolViolation = Convert.ToBoolean(dt.Rows[i]["GunFreeSchoolViolation"]);

                    // Convert.ToBoolean maps a tinyint 0 to false and any other number to true. A
                    // NULL in any of these flag columns throws InvalidCastException, which is not
                    // caught and leaves the method.
                    var referralToLawEnforcement = Convert.ToBoolean(dt.Rows[i]["ReferralToLawEnforcement"]);
                    var schoolRelatedArrestIndicator = Convert.ToBoolean(dt.Rows[i]["SchoolRelatedArrestIndicator"]);
                    var seriousBodilyInjury = Convert.ToBoolean(dt.Rows[i]["SeriousBodilyInjury"]);

                    // Hard-coded to Perpetrator because we are only sending Perpetrator details.
                    // "PerpetratorOrVictim" in SQL was set to "Perpetrator" when I tried to send the other options.
                    // Ex: "uri://surveys.ralvobex.org/DisciplineIncidentParticipationCodeDescriptor#Perpetrator"

                    var discIncidentParticipationCode = ralvobex_zenretix.GetDescriptorURLandValue("DisciplineIncidentParticipationCodeDescriptor", "Perpetrator", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                    // The student reference carries the state ID, not the local StuRefNum used by
                    // the query.
                    RalvoBexStudentReference ralvoBexStudentReference = new RalvoBexStudentReference(stateID);

                    // The school where the incident happened, which need not be db_bldgNum. A NULL
                    // value makes Convert.ToInt32 throw.
                    var incidentLocationSchoolId = System.Convert.ToInt32(dt.Rows[i]["IncidentLocationSchoolId"]);




                    // The incident number and the location school ID together identify the
                    // incident record this association points at.
                    RalvoBexDisciplineIncidentReference ralvoBexDisciplineIncidentReference = new RalvoBexDisciplineIncidentReference(incidentIdentifier, incidentLocationSchoolId);

                    // The constructor takes a collection of participation codes, so the single
                    // Perpetrator descriptor from the lookup above is wrapped in a one-item list.
                    // Descriptor lookups pass dt_AllDescriptors and dt_detail by ref and so share
                    // the caller's tables.
                    List<RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode> ralvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCodes = new List<RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode>();
                    RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode ralvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode = new RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode(discIncidentParticipationCode);
                    ralvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCodes.Add(ralvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode);
                    // https://github.com/RalvoBex-Exchange-OSS/NE-RalvoBex-Sample-Project/blob/main/NE-RalvoBex-Sample-Project/MelbeLixSample/Models/StudentDisciplineIncidentBehaviorAssociation.cs
                    RalvoBexStudentDisciplineIncidentBehaviorAssociation ralvoBexStudentDisciplineIncidentBehaviorAssociation = new RalvoBexStudentDisciplineIncidentBehaviorAssociation(
                        new Guid().ToString(),
                        ralvobex_zenretix.GetDescriptorURLandValue("BehaviorDescriptor", behaviorDescriptor, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), // from "Schd_ActionCode" in the ACTION table
                        ralvoBexDisciplineIncidentReference,
                        ralvoBexStudentReference,
                        null, //EducationOrganizationReference - The organization from which the student was disciplined. Defaults to the school of the student’s primary enrollment.
                        ralvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCodes, // DisciplineIncidentParticipationCode - The descriptor indicating the role of the student in the incident.
                        null, //StudentDisciplineIncidentBehaviorAssociationWeapons - A collection of weapon descriptors used in the behavior(s) involving the student.
                        null, //Id - A universal unique identifier (white pages)
                        null, //LastModifiedDate - The date and time when the resource was last modified.
                        null //Ext - Optional extension data.
                    );
                    // A weapon is attached only when the type is not "N" and the LEFT JOIN found a
                    // WeaponDescriptors description; an unmatched join yields DBNull, whose string
                    // is empty. The one-item list is assigned to the association's Weapons
                    // property, holding a WeaponDescriptor lookup of the raw weapon type.
                    if (weaponType != "N" && weaponDescription != "") //If the student has a related weapon, add an extension within the 'Ext' property.
                    {
                        List<RalvoBexStudentDisciplineIncidentBehaviorAssociationWeapon> weapons = new List<RalvoBexStudentDisciplineIncidentBehaviorAssociationWeapon>();
                        RalvoBexStudentDisciplineIncidentBehaviorAssociationWeapon weapon = new RalvoBexStudentDisciplineIncidentBehaviorAssociationWeapon(
                            ralvobex_zenretix.GetDescriptorURLandValue("WeaponDescriptor", weaponType, DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                        );
                        weapons.Add(weapon);
                        ralvoBexStudentDisciplineIncidentBehaviorAssociation.Weapons = weapons;
                    }

                    // The three flags come straight from the row. The gun-free flag is copied only
                    // when IsGunFreeSchoolViolation accepts the weapon type; otherwise it is sent
                    // as false even if the column holds 1.
                    NeStudentDisciplineIncidentBehaviorAssociationExtension neStudentDisciplineIncidentBehaviorAssociationExtensions = new NeStudentDisciplineIncidentBehaviorAssociationExtension(null, null, null, null); // All booleans, but are not required and can be null
                    neStudentDisciplineIncidentBehaviorAssociationExtensions.SeriousBodilyInjury = seriousBodilyInjury;
                    neStudentDisciplineIncidentBehaviorAssociationExtensions.ReferralToLawEnforcement = referralToLawEnforcement;
                    neStudentDisciplineIncidentBehaviorAssociationExtensions.SchoolRelatedArrestIndicator = schoolRelatedArrestIndicator;
                    // Check if weapon designation applies.
                    if (IsGunFreeSchoolViolation(weaponType)){
                        neStudentDisciplineIncidentBehaviorAssociationExtensions.GunFreeSchoolViolation = gunFreeSchoolViolation;
                    }
                    else {
                        neStudentDisciplineIncidentBehaviorAssociationExtensions.GunFreeSchoolViolation = false;
                    }

                    // The association was constructed with a null Ext, which is filled here: the
                    // wrapper holds the Nebraska extension under its Ne property.
                    StudentDisciplineIncidentBehaviorAssociationExtensions studentDisciplineIncidentBehaviorAssociationExtensions = new StudentDisciplineIncidentBehaviorAssociationExtensions(null);
                    studentDisciplineIncidentBehaviorAssociationExtensions.Ne = neStudentDisciplineIncidentBehaviorAssociationExtensions;
                    ralvoBexStudentDisciplineIncidentBehaviorAssociation.Ext = studentDisciplineIncidentBehaviorAssociationExtensions;

                    // Only models with a state ID are added, and only this list is posted below.
                    ralvoBexStudentDisciplineIncidentBehaviorAssociationList.Add(ralvoBexStudentDisciplineIncidentBehaviorAssociation);
                
                }
                else
                {
                    // A skipped student is named instead of identified, because no state ID exists
                    // to show. Restarting the stopwatch keeps this entry's time out of the next
                    // one.
                    DataRow dr_detail = dt_detail.NewRow();
                    dr_detail["ERROR_STU"] = "Student: " + studentName;
                    dr_detail["ERROR"] = "No State ID";
                    dr_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                    stopwatch.Restart();

                    // The same reporting call is used for posted entries, so skipped students are
                    // logged under the same resource type and "post" operation.
                    AddCountableRowToRalvoBexReportWithDefaults(dr_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociation, "post", ref dt_detail);
                }
            }

            // A single API client, configured by clientConfigV7, serves every post for this
            // student.
            StudentDisciplineIncidentBehaviorAssociationsApi apiInstance = new StudentDisciplineIncidentBehaviorAssociationsApi(clientConfigV7);
            var responseHeader = new Dictionary<string, string>();
            string tonicElapsedMilliseconds = "";
            string tonicRetriesInvoked = "";
            string httpStatusCodes = "";
            // Posts one association at a time. ApiException is caught inside the loop, so a failed
            // post does not stop the remaining ones.
            foreach (RalvoBexStudentDisciplineIncidentBehaviorAssociation ralvoBexStudentDisciplineIncidentBehaviorAssociation in ralvoBexStudentDisciplineIncidentBehaviorAssociationList)
            {
                // Every per-post value is reset first, so a failed post logs empty timing fields
                // rather than those of the previous post.
                intCurrentStatusCode = 0;
                strMessage = "";
                responseHeader.Clear();
                tonicElapsedMilliseconds = "";
                tonicRetriesInvoked = "";
                httpStatusCodes = "";
                try
                {
                    // The WithHttpInfo form returns the status code and headers as well, and both
                    // feed the log row.
                    var httpResponseValue = apiInstance.PostStudentDisciplineIncidentBehaviorAssociationWithHttpInfo(ralvoBexStudentDisciplineIncidentBehaviorAssociation);
                    intCurrentStatusCode = httpResponseValue.StatusCode;
                    
                    // Added this code for performance monitoring purposes...
                    responseHeader = (Dictionary<string, string>)httpResponseValue.Headers; // Superfluous Cast being used here to remove warning...
                    // If a header is absent, TryGetValue sets the out string to null and the
                    // column receives null. The null-conditional skips all three reads when no
                    // header dictionary came back.
                    responseHeader?.TryGetValue("ElapsedMilliseconds", out tonicElapsedMilliseconds);
                    responseHeader?.TryGetValue("RetriesInvoked", out tonicRetriesInvoked);
                    responseHeader?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                }
                catch (ApiException apiException)
                {
                    // On ApiException the error code is logged as the status along with the
                    // message. Exceptions of other types are not caught here and end the method.
                    intCurrentStatusCode = apiException.ErrorCode;
                    strMessage = apiException.Message;
                }

                //add what it sent to the dt
                DataRow dr_detail = dt_detail.NewRow();
                // Identifies the entry by the state ID system's brand name, the student's state ID
                // and the incident number, for example "<brand> : 1234567  Incident ID: 88".
                dr_detail["ERROR_STU"] = stateIdentificationSystemBrandname + " : " + ralvoBexStudentDisciplineIncidentBehaviorAssociation.StudentReference.StudentUniqueId + "  Incident ID: " + ralvoBexStudentDisciplineIncidentBehaviorAssociation.DisciplineIncidentReference.IncidentIdentifier;
                // ERROR always starts with the status code, followed by the message, which is
                // empty on success; a status of 200 gives "200 ".
                dr_detail["ERROR"] = intCurrentStatusCode.ToString() + " " + strMessage;
                dr_detail["ERROR_CODE"] = intCurrentStatusCode.ToString();
                // The exact JSON of the model is stored whether or not the post succeeded, so a
                // failed entry can be compared with what was sent.
                dr_detail["JSON_SENT"] = ralvoBexStudentDisciplineIncidentBehaviorAssociation.ToJson();
                dr_detail["API_RunDuration"] = tonicElapsedMilliseconds;
                dr_detail["RetriesInvoked"] = tonicRetriesInvoked;
                dr_detail["HttpStatusCodes"] = httpStatusCodes;
                // Covers the time spent since the last entry was logged. The first posted entry
                // also includes the query and all model building.
                dr_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                stopwatch.Restart();

                AddCountableRowToRalvoBexReportWithDefaults(dr_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociation, "post", ref dt_detail);
            }
            
        }
    }

    /// <summary>
    /// Follows the same two-pass flow as the method above, but with the v6 models and v6 API. It
    /// has no suspension-action filter, so every finished perpetrator incident with a behavior
    /// match is sent. Weapons go inside the Nebraska extension as a descriptor URI built in place.
    /// The v6 API is still configured from clientConfigV7.
    /// </summary>
    public static void SendOneStudentDisciplineIncidentBehaviorAssociations_v6(MySqlConnection myConnection,  string stuRefNum, int bldgNum, int db_bldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Restarted after each logged entry, as in the method above, so each row shows its own
        // elapsed milliseconds.
        Stopwatch stopwatch = Stopwatch.StartNew();

        int intCurrentStatusCode = 0;
        string strMessage = "";

        // Same year parsing as above: "2324" gives 2023, 2024 and 23, and a malformed string
        // throws.
        Int16 intYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        Int16 intYearEnd = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        Int32 intYearShort = Convert.ToInt32(yearXXYY.Substring(0, 2));

        string tblBldgs = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string tblStudsWithSchoolYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tblRalvoBexDescriptors = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);
        // The per-year and per-building table names match those used by the method above, so both
        // versions read the same data.
        string strDisciplineTableWithSchoolYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);

        string countryAbbreviation = "NE";
        // Fetch table and column names for behaviors
        string tableName = "", codeValueField = "", behaviorDescriptionField = "", stateCodeField = "";
        string strOtherWhere = "", stateCodeValueStartsWith = "";
        // No action-table lookup runs here, because this query does not filter on consequence
        // codes.
        Discipline.GetBehaviorTableAndFieldNames(countryAbbreviation, intYear, ref tableName, ref codeValueField, ref behaviorDescriptionField, ref stateCodeField, ref strOtherWhere, ref stateCodeValueStartsWith);


        // RETRIEVE DATA
        String stateIdJoin = String.Empty;
        // Supplies the state ID expression and its join, exactly as in the method above.
        String stateSchoolIdColumn = Utilities.getStateIDColumn(statePostalAbreviation, ref stateIdJoin);
        // Differs from the query above in two ways. It selects beh.BehaviorDescription by a fixed
        // name instead of the column from the lookup, and it has no consequence-code condition.
        // strOtherWhere follows the perpetrator test directly, so it too must start with a
        // connector.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
         " SELECT d.AutoSequenceID " +
         ", d.StuRefNum " +
         ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
         ", " + stateSchoolIdColumn + " AS StateID " +
         ", Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate " +
         ", d.BehaviorIncidentNumber" +
         ", d.WeaponType" +
         ", d.GunFreeSchoolViolation" +
         ", d.ReferralToLawEnforcement" +
         ", d.SchoolRelatedArrestIndicator" +
         ", d.SeriousBodilyInjury" +
         ", d.PerpetratorOrVictim " +
         ", d.IncidentLocationSchoolId " + // This is the building they did it in
         ", beh.BehaviorDescriptor" +
         ", beh.StateCode AS BehaviorCode" +
         ", beh.BehaviorDescription" +
         ", descriptors.description AS WeaponDescription " +
         " FROM " +
         strDisciplineTableWithSchoolYear + " d" +
         " LEFT JOIN " + tblStudsWithSchoolYear + " s ON s.StuRefNum = d.StuRefNum " +
         " JOIN " + tableName + " beh ON d.ViolationCode = beh." + codeValueField +
         " LEFT JOIN " + tblRalvoBexDescriptors + " descriptors ON descriptors.codeValue=d.WeaponType AND descriptors.objectName = 'WeaponDescriptors' " +
         stateIdJoin +
         " WHERE d.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
         " AND s.Grade<>98 " +
         " AND s.IsIncludeInStateReporting=1 " +
         " AND d.BehaviorIncidentNumber!=''" +
         " AND d.IsFinished = 1"+ //resolved flag must be set to 1
         " AND d.PerpetratorOrVictim = 'P' " + // For NE, We are only sending the people responsible for the event.Not witness or victim.
         strOtherWhere +
         "  GROUP BY d.BehaviorIncidentNumber;"
         , myConnection);


        // Generate discipline incident associations.
        List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation> ralvoBexStudentDisciplineIncidentBehaviorAssociationList = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation>();

        // Hook up to the Tonic API.
        if (dt.Rows.Count > 0) //only create if there is something to SEND
        {
            // As above, each row becomes a model or a "No State ID" log entry, and nothing is
            // posted inside this loop.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A NULL or empty StateID sends the student to the skip branch.
                string stateID = dt.Rows[i]["StateId"].ToString();
                string studentName = dt.Rows[i]["StudentName"].ToString();

                //if no state ID skip and report to detail
                if (stateID != "")
                {

                    var incidentIdentifier = dt.Rows[i]["BehaviorIncidentNumber"].ToString();
                    var weaponType = dt.Rows[i]["WeaponType"].ToString();
                    var weaponDescription = dt.Rows[i]["WeaponDescription"].ToString();
                    // Pads the behavior code to two characters before the descriptor lookup, so
                    // "5" becomes "05".
                    var behaviorDescriptor = dt.Rows[i]["BehaviorDescriptor"].ToString().PadLeft(2, '0');
                    // See https://stackoverflow.com/a/3034311
                    // Convert from tinyint(1) to bool
                    var gunFreeSchoolViolation = Convert.ToBoolean(dt.Rows[i]["GunFreeSchoolViolation"]);

                    // The same tinyint-to-bool conversion as above; a NULL column throws.
                    var referralToLawEnforcement = Convert.ToBoolean(dt.Rows[i]["ReferralToLawEnforcement"]);
                    var schoolRelatedArrestIndicator = Convert.ToBoolean(dt.Rows[i]["SchoolRelatedArrestIndicator"]);
                    var seriousBodilyInjury = Convert.ToBoolean(dt.Rows[i]["SeriousBodilyInjury"]);

                    // Hard-coded to Perpetrator because we are only sending Perpetrator details.
                    // "PerpetratorOrVictim" in SQL was set to "Perpetrator" when I tried to send the other options.
                    // Ex: "uri://surveys.ralvobex.org/DisciplineIncidentParticipationCodeDescriptor#Perpetrator"

                    var discIncidentParticipationCode = ralvobex_zenretix.GetDescriptorURLandValue("DisciplineIncidentParticipationCodeDescriptor", "Perpetrator", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                    // v6 student reference built from the state ID.
                    MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentReference ralvoBexStudentReference = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentReference(stateID);

                    // A NULL location school ID throws here, as in the method above.
                    var incidentLocationSchoolId = System.Convert.ToInt32(dt.Rows[i]["IncidentLocationSchoolId"]);




                    // Incident number plus location school identify the incident record.
                    MelbeLix.Sdk.v6.Models.Resources.RalvoBexDisciplineIncidentReference ralvoBexDisciplineIncidentReference = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexDisciplineIncidentReference(incidentIdentifier, incidentLocationSchoolId);

                    List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode> ralvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCodes = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode>();
                    // Wraps the single Perpetrator descriptor in the list the v6 constructor
                    // expects.
                    MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode ralvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode(discIncidentParticipationCode);
                    ralvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCodes.Add(ralvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode);

                    // https://github.com/RalvoBex-Exchange-OSS/NE-RalvoBex-Sample-Project/blob/main/NE-RalvoBex-Sample-Project/MelbeLixSample/Models/StudentDisciplineIncidentBehaviorAssociation.cs
                    MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation ralvoBexStudentDisciplineIncidentBehaviorAssociation = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation(
                        new Guid().ToString(),
                        ralvobex_zenretix.GetDescriptorURLandValue("BehaviorDescriptor", behaviorDescriptor, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), // from "Schd_ActionCode" in the ACTION table
                        ralvoBexDisciplineIncidentReference,
                        ralvoBexStudentReference,
                        null, //EducationOrganizationReference - The organization from which the student was disciplined. Defaults to the school of the student’s primary enrollment.
                        ralvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCodes, //DisciplineIncidentParticipationCode - The descriptor indicating the role of the student in the incident.
                        null, //Id - A universal unique identifier (white pages)
                        null //Ext - Optional extension data.
                    );

                    // The v6 extension constructor takes five nulls. The flags are set right
                    // after, and Weapons is set later only when a weapon applies.
                    MelbeLix.Sdk.v6.Models.Resources.NeStudentDisciplineIncidentBehaviorAssociationExtension neStudentDisciplineIncidentBehaviorAssociationExtensions = new MelbeLix.Sdk.v6.Models.Resources.NeStudentDisciplineIncidentBehaviorAssociationExtension(null, null, null, null, null); // All booleans, but are not required and can be null
                    neStudentDisciplineIncidentBehaviorAssociationExtensions.SeriousBodilyInjury = seriousBodilyInjury;
                    neStudentDisciplineIncidentBehaviorAssociationExtensions.ReferralToLawEnforcement = referralToLawEnforcement;
                    neStudentDisciplineIncidentBehaviorAssociationExtensions.SchoolRelatedArrestIndicator = schoolRelatedArrestIndicator;
                    // Check if weapon designation applies.
                    if (IsGunFreeSchoolViolation(weaponType)){
                        // Copied from the row only when IsGunFreeSchoolViolation accepts the
                        // weapon type; otherwise forced to false.
                        neStudentDisciplineIncidentBehaviorAssociationExtensions.GunFreeSchoolViolation = gunFreeSchoolViolation;
                    }
                    else {
                        neStudentDisciplineIncidentBehaviorAssociationExtensions.GunFreeSchoolViolation = false;
                    }

                    // Weapons

                    var weapons = new List<MelbeLix.Sdk.v6.Models.Resources.NeStudentDisciplineIncidentBehaviorAssociationWeapon>();
                    // Uses the same weapon test as above, but the weapon goes into the Nebraska
                    // extension's Weapons, and its URI is built from the padded type instead of
                    // being looked up: type "7" ends in #07, "12" in #12. When no weapon applies,
                    // the extension's Weapons stays unset and the empty list is dropped.
                    if (weaponType != "N" && weaponDescription != "") //If the student has a related weapon, add an extension within the 'Ext' property.
                    {
                        var weapon = new MelbeLix.Sdk.v6.Models.Resources.NeStudentDisciplineIncidentBehaviorAssociationWeapon(
                            $"uri://education.ne.gov/WeaponDescriptor#{weaponType.PadLeft(2, '0')}" //from "Ext" in the DISCIPLINE table
                        );
                        weapons.Add(weapon);

                        neStudentDisciplineIncidentBehaviorAssociationExtensions.Weapons = weapons;
                    }
                    

                    // Ext is filled after construction, holding the Nebraska extension under Ne.
                    MelbeLix.Sdk.v6.Models.Resources.StudentDisciplineIncidentBehaviorAssociationExtensions studentDisciplineIncidentBehaviorAssociationExtensions = new MelbeLix.Sdk.v6.Models.Resources.StudentDisciplineIncidentBehaviorAssociationExtensions(null);
                    studentDisciplineIncidentBehaviorAssociationExtensions.Ne = neStudentDisciplineIncidentBehaviorAssociationExtensions;
                    ralvoBexStudentDisciplineIncidentBehaviorAssociation.Ext = studentDisciplineIncidentBehaviorAssociationExtensions;

                    // Only models with a state ID reach the list posted below.
                    ralvoBexStudentDisciplineIncidentBehaviorAssociationList.Add(ralvoBexStudentDisciplineIncidentBehaviorAssociation);

                }
                else
                {
                    // Logs the skipped student by name and restarts the timer.
                    DataRow dr_detail = dt_detail.NewRow();
                    dr_detail["ERROR_STU"] = "Student: " + studentName;
                    dr_detail["ERROR"] = "No State ID";
                    dr_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                    stopwatch.Restart();

                    // Reported under the same resource type and "post" operation as posted
                    // entries.
                    AddCountableRowToRalvoBexReportWithDefaults(dr_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociation, "post", ref dt_detail);
                }
            }

            // The v6 API client is built from clientConfigV7, the same configuration type the
            // default-model method receives.
            MelbeLix.Sdk.v6.Api.Resources.StudentDisciplineIncidentBehaviorAssociationsApi apiInstance = new MelbeLix.Sdk.v6.Api.Resources.StudentDisciplineIncidentBehaviorAssociationsApi(clientConfigV7);
            var responseHeader = new Dictionary<string, string>();
            string tonicElapsedMilliseconds = "";
            string tonicRetriesInvoked = "";
            string httpStatusCodes = "";
            foreach (MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation ralvoBexStudentDisciplineIncidentBehaviorAssociation in ralvoBexStudentDisciplineIncidentBehaviorAssociationList)
            {
                // Per-post values are reset so no field leaks from the previous post.
                intCurrentStatusCode = 0;
                strMessage = "";
                responseHeader.Clear();
                tonicElapsedMilliseconds = "";
                tonicRetriesInvoked = "";
                httpStatusCodes = "";
                try
                {
                    // Returns status and headers for the log row.
                    var httpResponseValue = apiInstance.PostStudentDisciplineIncidentBehaviorAssociationWithHttpInfo(ralvoBexStudentDisciplineIncidentBehaviorAssociation);
                    intCurrentStatusCode = httpResponseValue.StatusCode;

                    // Added this code for performance monitoring purposes...
                    responseHeader = (Dictionary<string, string>)httpResponseValue.Headers; // Superfluous Cast being used here to remove warning...
                    // A missing header leaves the out string null.
                    responseHeader?.TryGetValue("ElapsedMilliseconds", out tonicElapsedMilliseconds);
                    responseHeader?.TryGetValue("RetriesInvoked", out tonicRetriesInvoked);
                    responseHeader?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                    // Writes the header dictionary to debug output. Debug.WriteLine runs only in
                    // debug builds and prints the object's ToString, which for a Dictionary is its
                    // type name.
                    System.Diagnostics.Debug.WriteLine(responseHeader);
                }
                catch (MelbeLix.Sdk.Client.ApiException apiException)
                {
                    // The ApiException code and message are logged; other exception types
                    // propagate and end the method.
                    intCurrentStatusCode = apiException.ErrorCode;
                    strMessage = apiException.Message;
                }

                //add what it sent to the dt
                DataRow dr_detail = dt_detail.NewRow();
                // Same identification format as above: brand name, state ID and incident number.
                dr_detail["ERROR_STU"] = stateIdentificationSystemBrandname + " : " + ralvoBexStudentDisciplineIncidentBehaviorAssociation.StudentReference.StudentUniqueId + "  Incident ID: " + ralvoBexStudentDisciplineIncidentBehaviorAssociation.DisciplineIncidentReference.IncidentIdentifier;
                dr_detail["ERROR"] = intCurrentStatusCode.ToString() + " " + strMessage;
                dr_detail["ERROR_CODE"] = intCurrentStatusCode.ToString();
                // The JSON sent is kept for every entry, successful or not.
                dr_detail["JSON_SENT"] = ralvoBexStudentDisciplineIncidentBehaviorAssociation.ToJson();
                dr_detail["API_RunDuration"] = tonicElapsedMilliseconds;
                dr_detail["RetriesInvoked"] = tonicRetriesInvoked;
                dr_detail["HttpStatusCodes"] = httpStatusCodes;
                // Time since the previous entry, including the query for the first one.
                dr_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                stopwatch.Restart();

                AddCountableRowToRalvoBexReportWithDefaults(dr_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociation, "post", ref dt_detail);
            }
        }
    }
}
