/*
 * Reads discipline and staff rows from year- and building-specific MySQL tables and posts them as
 * resources through a generated API client, writing each outcome as a row in the caller's
 * dt_detail table. The discipline method loads the perpetrator rows of one incident, checks each
 * student against the first and then the second action, and posts one behavior association with a
 * WI extension when a check passes. The staff method loads teachers linked to one building and one
 * file-folder value, and posts a school association for each. Both take dt_AllDescriptors and
 * dt_detail by ref, so descriptor lookups and report rows build up across calls.
 */
using GalmeNia;
using SolviVex;
using TelveRen;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// Both members are static and keep no state of their own. Everything each call needs comes in
/// through its parameters.
/// </summary>
public class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// yearXXYY must be four digits, with the first two naming the start year and the last two the
    /// end year. For example, "2425" gives newer_version_year_post 2024, newer_version_year 2025
    /// and year 24. A shorter string makes Substring throw, and non-digit text makes the Convert
    /// calls throw.
    /// </summary>
    public static void SendOneDisicplineIncidentStudentDisciplineIncidentBehaviorAssociations_v6(MySqlConnection myConnection, string incident_id, int bldgNum, int db_bldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        short newer_version_year_post = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short newer_version_year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        int year = Convert.ToInt32(yearXXYY.Substring(0, 2));
        //BUILDINGS
        string buildings_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        //STUDENTS
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // Unlike the students and buildings tables, the contacts table name has no year in it, so
        // every school year reads the same table.
        string contacts_table = "StuContactRefOther";
        //DISCIPLINE INCIDENTS
        string disc_inc_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);

        // The kindergarten group table also has no year in its name. It is only used to turn grade
        // 0 into a group description.
        string kindergartengroups = "static_kindergartengroups";

        string state = "WI";
        // These start empty and are filled by GetBehaviorTableAndFieldNames for the state and
        // start year. The query below splices them in as table and column names, so it only forms
        // valid SQL once they are set.
        string LookUptableName = "";//name of the table with the behavior codes
        string LookUpStateCodeValue = "";//value of the corrisponding state code
        string LookUpStateCodeColumn = "";//this is the column in the correct behavior that is stateCode
        string LookUpDescriptionValue = "";//this is the name of the discipline
        string LookUpIsDanger = "";//Is this student a danger to himself?
        string LookUpIsDrugOffense = "";//is this a drug offense
        // Later the loop reads the column "BehaviorDescription" by name. The description column
        // named here must therefore come back under that name.
        Discipline.GetBehaviorTableAndFieldNames(state, newer_version_year_post, ref LookUptableName, ref LookUpStateCodeValue, ref LookUpStateCodeColumn, ref LookUpDescriptionValue, ref LookUpIsDanger, ref LookUpIsDrugOffense);

        // The day table is loaded once per call and reused for every activity check in the loop.
        DataTable dt_dates = Common_thread_safe.LoadDays(yearXXYY, myConnection);

        // Only finished rows where the student is the perpetrator ('P') are kept, and the incident
        // id is escaped, with null treated as "". The inner joins drop rows with no contact row or
        // with a violation code that has no behavior match. Because the contact join goes through
        // s.StuRefNum, a student missing from the year table is dropped too. GradeName gives the
        // kindergarten description for grade 0 and otherwise pads the grade, so 5 becomes "05". A
        // NULL date comes back as DBNull, and ToString turns it into "", which the blank checks
        // below depend on.
        DataTable dt_stu = DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT " +
                                                                            "      d.AutoSequenceID , " +
                                                                            "      d.StuRefNum , " +
                                                                            "      s.DbBuildingNUmber , " +
                                                                            "      CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
                                                                            "      Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate , " +
                                                                            "      d.BehaviorIncidentNumber, " +
                                                                            "      d.SeriousBodilyInjury, " +
                                                                            "      d.ConsequenceCode1 AS ConsequenceCode1, " +
                                                                            "      d.ConsequenceCode2 AS ConsequenceCode2, " +
                                                                            "      Date_Format(d.RemovalDate, '%m/%d/%Y') AS RemovalDate , " +
                                                                            "      Date_Format(d.Removal2Date, '%m/%d/%Y') AS Removal2Date , " +
                                                                            "      d.LengthInDays , " +
                                                                            "      d.LengthInDaysRemoval2 , " +
                                                                            "      d.ViolationCode, " +
                                                                            "      beh.StateCode AS BehaviorCode, " +
                                                                            "      beh." + LookUpDescriptionValue + " , " +
                                                                            "      d.Comment1 AS BehaviorDetailedDescription , " +
                                                                            "      scro.StateId, " +
                                                                            "      CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName " +
                                                                            "  FROM " + disc_inc_table + " d " +
                                                                            "  LEFT JOIN " + students_table + " s ON s.StuRefNum = d.StuRefNum " +
                                                                            "  JOIN " + contacts_table + " scro ON s.StuRefNum = scro.StuRefNum " +
                                                                            "  JOIN " + LookUptableName + " beh ON d.ViolationCode = beh." + LookUpStateCodeValue + " " +
                                                                            "  LEFT JOIN " + kindergartengroups + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " +
                                                                            "WHERE " +
                                                                            "   d.BehaviorIncidentNumber='" + MySqlHelper.EscapeString(incident_id ?? "") + "' " +
                                                                            " AND d.PerpetratorOrVictim = 'P' " +
                                                                            " AND d.IsFinished = 1 ;"
                                                                            , myConnection);

        // Each row is one student's perpetrator record for the incident. A single row can produce
        // zero or one post, plus any number of report rows.
        for (int i = 0; i < dt_stu.Rows.Count; i++)
        {

            // A new API client is built for every row from the shared configuration.
            var APIDisciplineIncidentBehaviorAssociations = new DormeRel.Sdk.v6.Api.Resources.StudentDisciplineIncidentBehaviorAssociationsApi(clientConfigV7);

            // A NULL StateId also turns into "" here, so it goes to the "No State ID" branch.
            string StateId = dt_stu.Rows[i]["StateId"].ToString();
            string studentName = dt_stu.Rows[i]["StudentName"].ToString();

            if (StateId != "")
            {
                string studentId = dt_stu.Rows[i]["StuRefNum"].ToString();
                int schoolID = Convert.ToInt32(dt_stu.Rows[i]["DbBuildingNUmber"]);
                string incident_date = dt_stu.Rows[i]["IncidentDate"].ToString();




                string removal_date = dt_stu.Rows[i]["RemovalDate"].ToString();
                string removal_2_date = dt_stu.Rows[i]["Removal2Date"].ToString();

                string action1 = dt_stu.Rows[i]["ConsequenceCode1"].ToString();
                string action2 = dt_stu.Rows[i]["ConsequenceCode2"].ToString();

                double days1 = Convert.ToDouble(dt_stu.Rows[i]["LengthInDays"]);
                double days2 = Convert.ToDouble(dt_stu.Rows[i]["LengthInDaysRemoval2"]);
                string details = dt_stu.Rows[i]["BehaviorDetailedDescription"].ToString();

                string activeStudentID1 = "";
                string activeStudentID2 = "";

                // This flag becomes true once either action's date check passes. It decides
                // whether the second action is tried and whether anything is posted.
                bool studentWasActiveonRemovalDate = false;

                string kindergartenGroupTypeDescription = dt_stu.Rows[i]["GradeName"].ToString();

                // First action: if the record is reportable, a blank assigned date and an inactive
                // student each add a "Send" error row. Only an active student sets the flag. If
                // the record is not reportable, nothing is logged for action 1.
                if (IsReportableStudent(myConnection, yearXXYY, studentId, schoolID, incident_date, removal_date, action1, days1, out activeStudentID1, kindergartenGroupTypeDescription))
                {
                    if (removal_date.Trim() != "")
                    {
                        if (StudentWasActiveonRemovalDate(myConnection, yearXXYY, studentId, dt_dates, removal_date))
                        {
                            studentWasActiveonRemovalDate = true;
                        }
                        else
                        {
                            DataRow dr_row = dt_detail.NewRow();
                            dr_row["ERROR"] = "Student was inactive on the date the action was assigned: " + removal_date + "  Student: " + studentName;
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociations, "Send", ref dt_detail);

                        }
                    }
                    else
                    {
                        DataRow dr_row = dt_detail.NewRow();
                        dr_row["ERROR"] = "Student discipline record was not assigned an Action 1 Assigned Date. Student: " + studentName + "   Incident Date: " + incident_date + "  Action 1";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociations, "Send", ref dt_detail);

                    }
                }
                // The second action is tried only when the first did not set the flag. For
                // example, if action 1 is reportable but the student was inactive on its date,
                // action 1 logs an error and action 2 then gets its own chance with removal_2_date
                // and days2. If action 1 succeeds, action 2 is skipped, so one row never posts
                // twice.
                if (!studentWasActiveonRemovalDate && IsReportableStudent(myConnection, yearXXYY, studentId, schoolID, incident_date, removal_2_date, action2, days2, out activeStudentID2, kindergartenGroupTypeDescription))
                {
                    if (removal_2_date.Trim() != "")
                    {
                        if (StudentWasActiveonRemovalDate(myConnection, yearXXYY, studentId, dt_dates, removal_2_date))
                        {
                            studentWasActiveonRemovalDate = true;
                        }
                        else
                        {
                            DataRow dr_row = dt_detail.NewRow();
                            dr_row["ERROR"] = "Student was inactive on the date the actin was assigned: " + removal_2_date + "  Student: " + studentName;
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociations, "Send", ref dt_detail);

                        }
                    }
                    else
                    {
                        DataRow dr_row = dt_detail.NewRow();
                        dr_row["ERROR"] = "Student discipline record was not assigned an Action 2 Assigned Date. Student: " + studentName + "   Incident Date: " + incident_date + "  Action 2";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociations, "Send", ref dt_detail);
                    }
                }
                // Posting happens only after one action passed both the reportable check and the
                // activity check.
                if (studentWasActiveonRemovalDate)
                {

                    //Post to each student behavior
                    //----------------------------

                    var StudentReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentReference(StateId);

                    // The school id comes from the bldgNum parameter, not from the row's
                    // DbBuildingNUmber. Every row of the incident therefore references the same
                    // school.
                    int school_id_v7 = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

                    string incidentIdentifier = dt_stu.Rows[i]["BehaviorIncidentNumber"].ToString();
                    var DisciplineIncidentReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexDisciplineIncidentReference(incidentIdentifier, school_id_v7);

                    // The state code is padded to two characters to match the descriptor codes, so
                    // "7" becomes "07" while "12" stays "12".
                    string DisciplineIncidentBehaviorCode = dt_stu.Rows[i]["BehaviorCode"].ToString().PadLeft(2, '0');
                    string DisciplineIncidentBehaviorDescription = dt_stu.Rows[i]["BehaviorDescription"].ToString();

                    // The descriptor is resolved for today's date, not the incident date. Both
                    // tables are passed by ref so the lookup can use and extend them.
                    string behaviorDescriptor = GetDescriptorURLandValue("BehaviorDescriptors", DisciplineIncidentBehaviorCode, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");

                    const int StateDescriptorListMaximumLength = 1024;

                    // Text longer than the limit is cut to its first 1024 characters; for example,
                    // a 1500-character comment is sent as 1024. A report row with code "004" under
                    // "Post" records the cut for this student, incident and behavior.
                    if (details.Length > StateDescriptorListMaximumLength)
                    {
                        details = details.Substring(0, 1024);

                        //LOGGING TRIMMED STUDENT ISD COMMENTS
                        //************************************
                        DataRow drow = dt_detail.NewRow();
                        drow["ERROR_STU"] = "SDIBA Student: " + studentName + "  Incident ID: " + incidentIdentifier + "  Behavior: " + DisciplineIncidentBehaviorDescription + "  School ID: " + school_id_v7;
                        drow["ERROR"] = "BehaviorDetailedDescription Trimmed to the first 1024 charectors";
                        drow["ERROR_CODE"] = "004";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drow, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociations, "Post", ref dt_detail);
                    }

                    // The participation code is always "Perpetrator", which matches the query's
                    // 'P' filter.
                    var disciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCodes = new List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode> { new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode(GetDescriptorURLandValue("DisciplineIncidentParticipationCodeDescriptors", "Perpetrator", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "")) };

                    // This is stored on the WI extension object, which is then wrapped in the
                    // extensions container attached to the association.
                    bool behaviorExtensions_SeriousBodilyInjury = Convert.ToBoolean(dt_stu.Rows[i]["SeriousBodilyInjury"]);

                    DormeRel.Sdk.v6.Models.Resources.WiStudentDisciplineIncidentBehaviorAssociationExtension wiExtension = new DormeRel.Sdk.v6.Models.Resources.WiStudentDisciplineIncidentBehaviorAssociationExtension();

                    wiExtension.SeriousBodilyInjury = behaviorExtensions_SeriousBodilyInjury;

                    var extensions = new DormeRel.Sdk.v6.Models.Resources.StudentDisciplineIncidentBehaviorAssociationExtensions();

                    extensions.Wi = wiExtension;



                    var sda = new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation(
                                                                                                                    id: new Guid().ToString()
                                                                                                                    , behaviorDescriptor: behaviorDescriptor
                                                                                                                    , disciplineIncidentReference: DisciplineIncidentReference
                                                                                                                    , studentReference: StudentReference
                                                                                                                    , behaviorDetailedDescription: details
                                                                                                                    , disciplineIncidentParticipationCodes: disciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCodes
                                                                                                                   , _extension: extensions
                                                                                                                );


                    int errorCode = 0;
                    string errorMessage = "";
                    // A success records the HTTP status code. An ApiException records its code and
                    // message, and other exception types are not caught here.
                    try
                    {
                        errorCode = APIDisciplineIncidentBehaviorAssociations.PostStudentDisciplineIncidentBehaviorAssociationWithHttpInfo(sda).StatusCode;

                    }
                    catch (DormeRel.Sdk.Client.ApiException apex)
                    {
                        errorCode = apex.ErrorCode;
                        errorMessage = apex.Message;
                    }

                    // Every post attempt, whether it succeeds or fails, adds one report row under
                    // "Post" with the serialized JSON. That lets the report show exactly what was
                    // sent.
                    DataRow dr_row2 = dt_detail.NewRow();
                    dr_row2["ERROR_STU"] = "SDIBA Student: " + studentName + "  Incident ID: " + incidentIdentifier + "  School ID: " + school_id_v7;
                    dr_row2["ERROR"] = errorCode.ToString() + " " + errorMessage;
                    dr_row2["ERROR_CODE"] = errorCode.ToString();
                    dr_row2["JSON_SENT"] = sda.ToJson();

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_row2, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociations, "Post", ref dt_detail);
                }
            }
            else
            {
                // Rows without a state id are not posted. They are recorded under "Post", not
                // "Send".
                DataRow dr_row = dt_detail.NewRow();
                dr_row["ERROR"] = "No State ID  Student: " + studentName;
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociations, "Post", ref dt_detail);
            }

        }
    }
    /// <summary>
    /// stateId is matched against the teacher's FileFolder column, not the WISEid column that
    /// becomes the staff reference. With yearXXYY "2425", newer_version_year is 2025.
    /// </summary>
    public static void SendOneStaffSchoolAssociations(MySqlConnection myConnection, string stateId, int bldgNum, int dbBldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        DataTable dt_dates = Common_thread_safe.LoadDays(yearXXYY, myConnection);
        short newer_version_year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // The school id is looked up once, and one school reference is shared by every teacher
        // posted in this call. This method uses the unversioned SDK namespace rather than the v6
        // one.
        int school_id_v7_v6 = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY); //school id for both v6 and v7
        var schoolReference = new DormeRel.Sdk.Models.Resources.RalvoBexSchoolReference(school_id_v7_v6);

        string teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachers_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string static_staffclassifications_ne = "static_staffclassifications_ne";



        // The building link is limited to dbBldgNum, an int spliced in directly, while stateId is
        // escaped. The inner join to the classification table drops teachers whose StaffType1 has
        // no matching code. GROUP BY TeacherNumber collapses several building rows into one per
        // teacher. The %c/%e/%Y format leaves dates unpadded, for example 3/7/2024.
        DataTable dt_stu = DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT t.TeacherID AS StaffID, t.FileFolder AS FileFolderNumber, t.WISEid AS State_ID , t.LastName, t.Firstname, "
                    + " t.Teacher AS DisplayName, t.Email AS EmailAddress, Date_Format(t.BeginDate, '%c/%e/%Y') AS BeginDate, Date_Format(t.EndDate, '%c/%e/%Y') AS EndDate, t.Username, "
                    + " t.TeacherPassword, tb.StaffType1 , sc.StaffClassificationDescription AS StaffClassification "
                    + " FROM " + teachers + " t "
                    + " JOIN " + teachers_buildings + " tb " +
                    " ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + dbBldgNum.ToString() + " "
                    + " JOIN " + static_staffclassifications_ne + " sc "
                    + " ON tb.StaffType1 = sc.StaffClassificationCode "
                    + " WHERE t.TeacherNumber>0 AND t.Teacher!='' " //ALL TEACHERS AT BUILDING, 21/22 DOESN't ALLOW FOR STAFF POSTED TO ONE YEAR TO BE VIEWABLE IN NEXT..
                    + " AND t.FileFolder = '" + MySqlHelper.EscapeString(stateId ?? "") + "' "
                    + " GROUP BY t.TeacherNumber; "
                    , myConnection);

        // One client instance is reused for every teacher in the result.
        var APIStaff = new DormeRel.Sdk.Api.Resources.StaffSchoolAssociationsApi(clientConfigV7);

        for (int i = 0; i < dt_stu.Rows.Count; i++)
        {
            string devDisplayName = dt_stu.Rows[i]["DisplayName"].ToString();
            string cLastName = dt_stu.Rows[i]["LastName"].ToString();
            string cFirstName = dt_stu.Rows[i]["FirstName"].ToString();

            string cStaffID = dt_stu.Rows[i]["StaffID"].ToString();
            string cStaffIDcurrent = dt_stu.Rows[i]["FileFolderNumber"].ToString();

            // The staff reference uses WISEid through its State_ID alias. Unlike the discipline
            // method, an empty value is not filtered out before posting.
            var StaffReference = new DormeRel.Sdk.Models.Resources.RalvoBexStaffReference(dt_stu.Rows[i]["State_ID"].ToString());

            // Every teacher is posted with the fixed program assignment "Regular Education",
            // resolved for today's date.
            var StaffSchoolAssociationV7 = new DormeRel.Sdk.Models.Resources.RalvoBexStaffSchoolAssociation(
                                                            id: new Guid().ToString()
                                                             , programAssignmentDescriptor: GetDescriptorURLandValue("ProgramAssignmentDescriptor", "Regular Education", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "")
                                                             , schoolReference: schoolReference
                                                             , staffReference: StaffReference
            );


            int errorCode = 0;
            string errorMessage = "";
            // This uses the same status-capture pattern as the discipline post: the HTTP status on
            // success, the ApiException code and message on failure.
            try
            {
                errorCode = APIStaff.PostStaffSchoolAssociationWithHttpInfo(StaffSchoolAssociationV7).StatusCode;
            }
            catch (DormeRel.Sdk.Client.ApiException apex)
            {
                errorCode = apex.ErrorCode;
                errorMessage = apex.Message;
            }

            // One row is added per teacher under resource type Staff with the action "post". The
            // lowercase spelling differs from the "Post" used by the discipline method.
            DataRow dr_row2 = dt_detail.NewRow();
            dr_row2["ERROR_STU"] = "Teacher: " + cLastName + ", " + cFirstName + "  School: " + school_id_v7_v6;
            dr_row2["ERROR"] = errorCode.ToString() + " " + errorMessage;
            dr_row2["ERROR_CODE"] = errorCode.ToString();
            dr_row2["JSON_SENT"] = StaffSchoolAssociationV7.ToJson();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_row2, IxteZa.Reporting.RalvoBexResourceTypes.Staff, "post", ref dt_detail);

        }
    }
}
