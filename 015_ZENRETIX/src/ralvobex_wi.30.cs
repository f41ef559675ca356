/*
 * Sends one student's discipline behaviors to the remote API for state code "WI", and picks a
 * version of the student-to-education-organization send based on the school year. The discipline
 * method reads the student's finished perpetrator incidents from the year-and-building discipline
 * table. It checks each row against reportability and the student's active status on an action
 * date, then posts at most one behavior association per row. Every outcome is appended to the
 * dt_detail report table that the caller passes by ref: a missing state id, a missing or inactive
 * action date, a trimmed description, or the post's status. dt_AllDescriptors is shared across
 * calls to resolve descriptor values.
 */
using DormeRel.Sdk.Client;
using GalmeNia;
using SolviVex;
using TelveRen;
using IxteZa;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

public partial class ralvobex_wi : ralvobex_zenretix
{

    #region Discipline
    /// <summary>
    /// yearXXYY is a four-digit school year such as "2324", where the first pair is the start year
    /// and the second pair the end year. db_bldgNum picks the discipline table, while bldgNum only
    /// supplies the school id on the posted incident reference. Rows are handled one at a time and
    /// posted one at a time.
    /// </summary>
    public static void SendOneStudentDisciplineIncidentBehaviorAssociation(MySqlConnection myConnection, string stu_ref_num, int bldgNum, int db_bldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // For "2324", yy1 becomes 2023 and yy2 becomes 2024. yy1 is the year passed to the
        // behavior table lookup below.
        short yy1 = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short yy2 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        int int_yy2 = Convert.ToInt32(yearXXYY.Substring(0, 2));

        // These helpers give the year-specific table names for buildings and students. The
        // discipline table name also carries the database building number, so each building keeps
        // its own discipline rows per year.
        string static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string student_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string discipline_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);
        string contact_table = "StuContactRefOther";

        string static_kindergrtengroups = "static_kindergartengroups";

        string state = "WI";
        string studentdisciplineTable = "";
        string behaviortable = "";
        string behaviortableID = "";
        string behaviortableDescription = "";
        string disciplineAlias = "";
        string behaviortableAlias = "";
        // The behavior table name, its id column and its description column are filled in by ref
        // for state "WI" and year yy1. They are spliced straight into the SQL below, so the query
        // changes shape with the year.
        Discipline.GetBehaviorTableAndFieldNames(state, yy1, ref behaviortable, ref behaviortableID, ref behaviortableDescription, ref studentdisciplineTable, ref disciplineAlias, ref behaviortableAlias);

        // The school-day calendar is loaded once here and reused for every active-on-date check in
        // the loop.
        DataTable days = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // Only finished incidents where this student is the perpetrator ('P') are selected. The
        // student reference is escaped, and null becomes an empty string. The student join is
        // LEFT, but the contact join compares against s.StuRefNum, so a row with no student
        // record, no contact record, or no matching behavior code is dropped. GradeName shows the
        // kindergarten group description for grade 0, and otherwise a two-digit grade, so grade 5
        // becomes "05".
        DataTable dt_disciplines = DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT d.AutoSequenceID " +
                                                            ", d.StuRefNum " +
                                                            ", s.DbBuildingNUmber " +
                                                            ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                                            ", scro.StateId" +
                                                            ", Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate" +
                                                            ", d.BehaviorIncidentNumber" +
                                                            ", d.SeriousBodilyInjury" +
                                                            ", d.ConsequenceCode1 AS ConsequenceCode1" +
                                                            ", d.ConsequenceCode2 AS ConsequenceCode2" +
                                                            ", Date_Format(d.RemovalDate, '%m/%d/%Y') AS RemovalDate " +
                                                            ", Date_Format(d.Removal2Date, '%m/%d/%Y') AS Removal2Date " +
                                                            ", d.LengthInDays " +
                                                            ", d.LengthInDaysRemoval2 " +
                                                            ", d.ViolationCode" +
                                                            ", beh.StateCode AS BehaviorCode" +
                                                            ", beh." + behaviortableDescription + 
                                                            " , d.Comment1 AS BehaviorDetailedDescription" +
                                                            ",CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName " +
                                                          " FROM " + discipline_table + " d " +
                                                          " LEFT JOIN " + student_table + " s ON " +
                                                          "s.StuRefNum = d.StuRefNum " +
                                                          " JOIN " + contact_table + " scro ON " +
                                                          "s.StuRefNum = scro.StuRefNum " +
                                                          " JOIN " + behaviortable + " beh ON " +
                                                          "d.ViolationCode = beh." + behaviortableID + " " +
                                                          " LEFT JOIN " + static_kindergrtengroups +
                                                          " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " +
                                                          " WHERE d.StuRefNum = '" + MySqlHelper.EscapeString(stu_ref_num ?? "") + "'" + 
                                                          " AND d.PerpetratorOrVictim = 'P' " + 
                                                          " AND d.IsFinished = 1 ;", myConnection);



        // Each incident row is handled on its own, and one report row is added for every outcome.
        for (int i = 0; i < dt_disciplines.Rows.Count; i++)
		{
            
            // A fresh API client is built from the same configuration for each incident row.
            DormeRel.Sdk.Api.Resources.StudentDisciplineIncidentBehaviorAssociationsApi zenretixSDIBA = new DormeRel.Sdk.Api.Resources.StudentDisciplineIncidentBehaviorAssociationsApi(clientConfigV7);

            string studentId = dt_disciplines.Rows[i]["StateId"].ToString();
            string studentName = dt_disciplines.Rows[i]["StudentName"].ToString();
            // A row with no state id cannot be sent. It only adds a "No State ID" report row, in
            // the else branch at the end.
            if (studentId != "")
            {

                string stuRefNum = dt_disciplines.Rows[i]["StuRefNum"].ToString();
                int bldgNum2 = Convert.ToInt32(dt_disciplines.Rows[i]["DbBuildingNUmber"]);
                string incidentDate = dt_disciplines.Rows[i]["IncidentDate"].ToString();
                string removalDate = dt_disciplines.Rows[i]["RemovalDate"].ToString();
                string removal2Date = dt_disciplines.Rows[i]["Removal2Date"].ToString();
                string consequenceCode = dt_disciplines.Rows[i]["ConsequenceCode1"].ToString();
                string consequenceCode2 = dt_disciplines.Rows[i]["ConsequenceCode2"].ToString();
                // Both action lengths are read as doubles and passed into the reportability check,
                // together with the matching removal date and consequence code.
                double lengthInDays = Convert.ToDouble(dt_disciplines.Rows[i]["LengthInDays"]);
                double lengthInDays2 = Convert.ToDouble(dt_disciplines.Rows[i]["LengthInDaysRemoval2"]);
                string behaviorDetailedDescription = dt_disciplines.Rows[i]["BehaviorDetailedDescription"].ToString();
                string EntryDate = "";
                string EntryDate2 = "";
                bool addSecondAction = false;
                string GradeName = dt_disciplines.Rows[i]["GradeName"].ToString();

                // Action 1 is tested first. If it is reportable and has a removal date on which
                // the student was active, the flag is set and action 2 is not tested. If it is
                // reportable but has no date, or the student was inactive on that date, an error
                // row is added and action 2 still gets its chance.
                if (IsReportableStudent(myConnection, yearXXYY, stuRefNum, bldgNum2, incidentDate, removalDate, consequenceCode, lengthInDays, out EntryDate, GradeName))
                {
                    // A blank or whitespace-only date counts as unassigned.
                    if (removalDate.Trim() != "")
                    {
                        if (StudentWasActiveonRemovalDate(myConnection, yearXXYY, stuRefNum, days, removalDate))
                        {
                            // Removal happened on a date the student was active. Add the second Action
                            addSecondAction = true;
                        }
                        else
                        {
                            // The error row is counted under DisciplineBehavior with the "Send"
                            // stage, so no post is tried for this action.
                            DataRow dr = dt_detail.NewRow();
                            dr["ERROR"] = "Student was inactive on the date the action was assigned: " + removalDate + "  Student: " + studentName;

                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineBehavior, "Send", ref dt_detail);
                        }
                    }
                    else
                    {
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR"] = "Student discipline record was not assigned an Action 1 Completed Date. Student: " + studentName + "   Incident Date: " + incidentDate + "  Action 1";

                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineBehavior, "Send", ref dt_detail);
                    }
                }
                // Action 2 is tested only when action 1 did not set the flag, so one incident row
                // never posts twice. If action 1 fails both checks but action 2 passes them, the
                // association is still posted once.
                if (!addSecondAction && IsReportableStudent(myConnection, yearXXYY, stuRefNum, bldgNum2, incidentDate, removal2Date, consequenceCode2, lengthInDays2, out EntryDate2, GradeName))
                {
                    if (removal2Date.Trim() != "")
                    {
                        if (StudentWasActiveonRemovalDate(myConnection, yearXXYY, stuRefNum, days, removal2Date))
                        {
                            // Removal happened on a date the student was active. Add the second Action
                            addSecondAction = true;
                        }
                        else
                        {
                            DataRow dr = dt_detail.NewRow();
                            dr["ERROR"] = "Student was inactive on the date the action was assigned: " + removal2Date + "  Student: " + studentName;

                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineBehavior, "Send", ref dt_detail);
                        }
                    }
                    else
                    {
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR"] = "Student discipline record was not assigned the Action 2 Completed Date. Student: " + studentName + "   Incident Date: " + incidentDate + "  Action 2";

                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineBehavior, "Send", ref dt_detail);
                    }
                }

                // The flag means at least one action passed both the reportability check and the
                // active-on-date check. Only then is the association built and posted.
                if (addSecondAction)
                {
                    DormeRel.Sdk.Models.Resources.RalvoBexStudentReference std = new DormeRel.Sdk.Models.Resources.RalvoBexStudentReference(studentId);

                    // The school id comes from the bldgNum argument, not from the row's
                    // DbBuildingNUmber that was used in the reportability check.
                    int schoolID = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

                    string incidentNumber = dt_disciplines.Rows[i]["BehaviorIncidentNumber"].ToString();
                    // The incident is identified by its behavior incident number together with
                    // that school id.
                    DormeRel.Sdk.Models.Resources.RalvoBexDisciplineIncidentReference incRef = new DormeRel.Sdk.Models.Resources.RalvoBexDisciplineIncidentReference(incidentNumber, schoolID);

                    // Behavior codes are left-padded to two digits to match the descriptor values,
                    // so "7" is looked up as "07".
                    string behaviorCode = dt_disciplines.Rows[i]["BehaviorCode"].ToString().PadLeft(2, '0');
                    // The query selects the description column under the name that
                    // GetBehaviorTableAndFieldNames returned, without an alias. This lookup
                    // therefore needs that name to be BehaviorDescription.
                    string behaviorDescription = dt_disciplines.Rows[i]["BehaviorDescription"].ToString();
                    // The descriptor lookup uses the current date, not the incident date, and may
                    // add its own rows to dt_detail.
                    string behaviorSourceBehaviorDescriptor = GetDescriptorURLandValue("BehaviorDescriptors", behaviorCode, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                    // The description is cut to 1,024 characters. A 1,500-character comment keeps
                    // its first 1,024 characters and logs report code "004", but the post still
                    // goes ahead.
                    if (behaviorDetailedDescription.Length > 1024)
                    {
                        behaviorDetailedDescription = behaviorDetailedDescription.Substring(0, 1024);
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "SDIBA Student: " + studentName + "  Incident ID: " + incidentNumber + "  Behavior: " + behaviorDescription + "  School ID: " + schoolID;
                        dr["ERROR"] = "BehaviorDetailedDescription Trimmed to the first 1024 charectors";
                        dr["ERROR_CODE"] = "004";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineBehavior, "Post", ref dt_detail);

                    }


                    // Participation always holds exactly one code, the Perpetrator descriptor,
                    // which matches the 'P' filter in the query.
                    List<DormeRel.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode> parts = new List<DormeRel.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode>();
                    DormeRel.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode codePerp = new DormeRel.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode(GetDescriptorURLandValue("DisciplineIncidentParticipationCodeDescriptors", "Perpetrator", DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                    parts.Add(codePerp);

                    // SeriousBodilyInjury must be convertible to a boolean. It is carried only in
                    // the state-specific "Wi" extension, not in the base association.
                    Boolean SeriousBodilyInjury = Convert.ToBoolean(dt_disciplines.Rows[i]["SeriousBodilyInjury"]);

                    var wiSDIBAAextension = new DormeRel.Sdk.Models.Resources.WiStudentDisciplineIncidentBehaviorAssociationExtension(null);
                    wiSDIBAAextension.SeriousBodilyInjury = SeriousBodilyInjury;
                    var SDIBAAExtensions = new DormeRel.Sdk.Models.Resources.StudentDisciplineIncidentBehaviorAssociationExtensions(null);
                    SDIBAAExtensions.Wi = wiSDIBAAextension;

                    // The three null arguments leave those optional association fields unset. The
                    // extensions object is passed last.
                    DormeRel.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation jmcsdibaa =
                                                                new DormeRel.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation(new Guid().ToString(),
                                                                                            behaviorSourceBehaviorDescriptor,
                                                                                            incRef,
                                                                                            std,
                                                                                            behaviorDetailedDescription,
                                                                                            parts,
                                                                                            null,
                                                                                            null,
                                                                                            null,
                                                                                            SDIBAAExtensions
                                                                );
                    int errorCode = 0;
                    string errorMessage = "";


                    // The status code of a successful call is kept. An ApiException swaps in its
                    // own code and message, so the report row below is written either way. Any
                    // other exception is not caught and ends the loop for the remaining rows.
                    try
                    {
                        errorCode = zenretixSDIBA.PostStudentDisciplineIncidentBehaviorAssociationWithHttpInfo(jmcsdibaa).StatusCode;

                    }
                    catch (DormeRel.Sdk.Client.ApiException wtf)
                    {
                        errorCode = wtf.ErrorCode;
                        errorMessage = wtf.Message;
                    }


                    // Each post records the student, incident, behavior and school, the status
                    // code, any message, and the exact JSON sent, counted under the "Post" stage.
                    DataRow row = dt_detail.NewRow();
                    row["ERROR_STU"] = "SDIBA Student: " + studentName + "  Incident ID: " + incidentNumber + "  Behavior: " + behaviorDescription + "  School ID: " + schoolID;
                    row["ERROR"] = errorCode + " " + errorMessage;
                    row["ERROR_CODE"] = errorCode.ToString();
                    row["JSON_SENT"] = jmcsdibaa.ToJson();


                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineBehavior, "Post", ref dt_detail);
                }


            }
            else
            {
                // The missing-state-id row is counted under "Post", unlike the action-date errors
                // above, which use "Send".
                DataRow row = dt_detail.NewRow();
                row["ERROR"] = "No State ID  Student: " + studentName;

                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineBehavior, "Post", ref dt_detail);
            }

		}
    }
    #endregion


    /// <summary>
    /// Only the start year decides which send runs, and every argument is passed on unchanged.
    /// </summary>
    public static void SendOneStudentEducationOrganizationAssociation(MySqlConnection myConnection, int bldgNum, int db_bldgNum, string stateId, string stuRefNum, ref DataTable dt_AllDescriptors, DataTable zenretixGenders, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        // The start year is "20" plus the first two digits. For "2223" that gives 2022, which is
        // below 2023, so v3 is used. For "2324" it gives 2023, which goes to v6Plus.
        if (Convert.ToInt16("20" + yearXXYY.Substring(0, 2)) < 2023)
        {
            SendOneStudentEducationOrganizationAssociation_v3(myConnection, bldgNum, db_bldgNum, stateId, stuRefNum, ref dt_AllDescriptors, zenretixGenders, yearXXYY, clientConfigV7, ref dt_detail);
        }
        else
        {
            SendOneStudentEducationOrganizationAssociation_v6Plus(myConnection, bldgNum, db_bldgNum, stateId, stuRefNum, ref dt_AllDescriptors, zenretixGenders, yearXXYY, clientConfigV7, ref dt_detail);
        }
    }

}
