/*
 * Sends one student's program records to the RalvoBex API and routes school-association sends by
 * school year. Both program methods follow one flow: they query ProgramHistory for the student,
 * joined to the year's Students table, StuContactRefOther and three static lookup tables. For each
 * row they build organization, program and student references, check the begin and end dates
 * against the loaded school days, post the association and add a report row to dt_detail.
 * dt_AllDescriptors and dt_detail are passed by reference, so rows accumulate for the caller. The
 * school-association overloads only dispatch, by fall year or per building.
 */
using PelvoDex;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using GalmeNia;
using SolviVex;
using System.Security.Cryptography;
using RalvoBex.Sdk.ZENRETIXClientAPI;
using System.Configuration;
using JMCG10Entities;
using ZENRETIX_Data;
using System.Web.UI;
using System.Runtime;
using ZENRETIXGeneralDemographicEntities;
using ZENRETIXEnrollmentHistoryEntities;
using NorleTroEntities;
using ZENRETIXSecondaryEnrolledClassEntities;
using IxteZa;
using Google.Apis.Http;
using RestSharp;
using ZENRETIXBuildingEntities;
using ZENRETIXBellScheduleEntities;
using ZENRETIX;
using System.Management.Instrumentation;
using System.Web;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Models.Resources;
using Microsoft.IdentityModel.Tokens;
using HtmlAgilityPack;
using DormeRel.Sdk;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Posts one RalvoBex StudentProgramAssociation per ProgramHistory row of this student for the
    /// school year, excluding Section 504 from fall 2025 on. Each row yields exactly one report row
    /// in dt_detail: the send result, or a begin- or end-date rejection.
    /// </summary>
    public static void SendOneStudentProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var myStudentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        var myStuContactRefOtherTablename = "StuContactRefOther";
        // DbBuildingNumber must convert to a 16-bit integer here, or the method throws before any
        // query runs; a null string converts to 0.
        var mySysInfoSchoolDataTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt16(DbBuildingNumber));
        var myProgramHistoryTablename = "ProgramHistory";
        var myStaticProgramsTablename = "static_programs_ralvobex";
        var myStaticProgramsLiepTablename = "static_programs_liep_programServices_ralvobex_WI";
        var myLearningModalityProgramTablename = "ralvobex_modality_of_learning_program_defs";
        // The first two digits of yearXXYY give the fall year: "2425" gives "20" + "24" = 2024 and
        // "2526" gives 2025. This value drives the static-program year window, the 504 filter and
        // the descriptor choice below.
        var fullYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        var dt_SchoolDays = Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // StuRefNum is escaped and a null becomes an empty string. Rows with Grade 98 are dropped.
        // The condition StateId <> '' also drops NULL state ids, because a NULL comparison is
        // never true. The static program row joins only when its
        // StartYearAsOfFall..EndYearAsOfFall window, with NULL meaning open, covers fullYear;
        // otherwise ProgramDescription is NULL. Each matching StuContactRefOther row joins
        // separately, so the result has one row per program history row per contact row.
        // Date_Format with %c/%e gives dates without leading zeros, such as 9/3/2024.
        var dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select " +
            "s.StuRefNum, " +
            "s.IsMember, " +
            "Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate, " +
            "s.BuildingNumber, " +
            "s.DbBuildingNumber, " +
            "s.Grade, " +
            "s.LastName, " +
            "s.FirstName, " +
            "IFNULL(s.MiddleName, '') AS MiddleName, " +
            "IFNULL(s.SuffixName, '') AS SuffixName, " +
            "s.StudentID AS LocalId, " +
            "h.AutoSequenceID, " +
            "h.ProgramCode, " +
            "p.ProgramDescription, " +
            "p.ProgramType, " +
            "p_liep_ps.ProgramName, " +
            "p_liep_ps.ProgramTypeDescriptor, " +
            "Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate, " +
            "Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate, " +
            "lm.program_name AS LearningModalityProgramName " +
            " FROM " + myProgramHistoryTablename + " h" +
            " JOIN " + myStudentsTablename + " s" +
            " ON h.StuRefNum = s.StuRefNum" +
            " JOIN " + myStuContactRefOtherTablename + " scro" +
            " ON s.StuRefNum = scro.StuRefNum" +
            " LEFT JOIN " + myStaticProgramsTablename + " p " +
            " ON p.ProgramCode=h.ProgramCode " +
            "    AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + fullYear + ") " +
            "    AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + fullYear + ")" +
            " LEFT JOIN " + myStaticProgramsLiepTablename + " p_liep_ps " +
            " ON h.LiepProgramServices = p_liep_ps.ProgramCode" +
            " LEFT JOIN " + myLearningModalityProgramTablename + " lm" +
            " ON lm.program_number = h.LearningModalityProgramNumber" +
            " WHERE h.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
            " AND s.Grade!=98 " +
            " AND h.ProgramCode IN ('Co','LIEP'," + (fullYear <= 2024 ? "'504'," : "") + "'LM','CA','5B') " +
            " AND h.YearAsOfFall=" + fullYear + "" +
            "  AND scro.StateId <> '' " +
            " ;", myConnection);


        var twoDigitYear = Convert.ToInt16(yearXXYY.Substring(2, 2));
        StudentProgramAssociationsApi client = new StudentProgramAssociationsApi(clientConfigV7);

        var leaid = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        // Each row is handled on its own, but only ApiException is caught below. Any other
        // exception leaves the method and skips the remaining rows.
        for (var i = 0; i < dt.Rows.Count; i++)
        {
            var myLastName = dt.Rows[i]["LastName"].ToString();
            var myFirstName = dt.Rows[i]["FirstName"].ToString();
            // The school id is looked up from the row's BuildingNumber, not from the
            // DbBuildingNumber parameter. It is used as the education organization id of the
            // association.
            int schoolid = Common_thread_safe.GetSchoolId(dt.Rows[i]["BuildingNumber"].ToString(), myConnection, yearXXYY);
            RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = new RalvoBexEducationOrganizationReference(schoolid);// EntityId = long / EducationOrganizationId
            RalvoBexSchoolReference ralvoBexSchoolReference = new RalvoBexSchoolReference(schoolid);

            // The student reference always uses the stateId passed in, never a value from the
            // query row.
            RalvoBexStudentReference ralvobexStudentReference = new RalvoBexStudentReference(stateId, null); // string = Student_UniqueId

            // Program
            var pg_programCode = dt.Rows[i]["ProgramCode"].ToString();
            if (pg_programCode != "N")
            {
                var programDescription = "";
                var programTypeDescriptor = "";
                // The descriptor sent depends on the code. LIEP takes the name and descriptor from
                // the LIEP services table, and LM takes the learning-modality program name with
                // the fixed value Modality. CA and 5B use the static program description. Co, and
                // 504 in years up to 2024, fall to the default, which sends the program code
                // itself as the descriptor value.
                switch (pg_programCode)
                {
                    case "LIEP":
                        programDescription = dt.Rows[i]["ProgramName"].ToString();
                        programTypeDescriptor = dt.Rows[i]["ProgramTypeDescriptor"].ToString();
                        break;
                    case "LM":
                        programDescription = dt.Rows[i]["LearningModalityProgramName"].ToString();
                        programTypeDescriptor = "Modality";
                        break;
                    case "CA":
                    case "5B":
                        programDescription = dt.Rows[i]["ProgramDescription"].ToString();
                        // From fall 2026 on, CA and 5B are sent as Other; in earlier years they
                        // are sent as O. For example, fullYear 2025 gives O and 2026 gives Other.
                        programTypeDescriptor = fullYear >= 2026 ? "Other" : "O";
                        break;
                    default:
                        programDescription = dt.Rows[i]["ProgramDescription"].ToString();
                        programTypeDescriptor = dt.Rows[i]["ProgramCode"].ToString();
                        break;
                }
                // The program type descriptor is resolved by GetDescriptorURLandValue against the
                // shared dt_AllDescriptors, and dt_detail is passed in by reference as well. When
                // no lookup row joined, the description is an empty string, because a database
                // NULL becomes "" through ToString.
                var ralvoBexProgramReference = new RalvoBexProgramReference(48856, programDescription,
                    GetDescriptorURLandValue("ProgramTypeDescriptor",
                    programTypeDescriptor, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null); // int = program Id, string = ProgramName

                var beginDate = dt.Rows[i]["BeginDate"].ToString();

                // Only the result of IsValidProgramAssociationBeginDate decides whether this row
                // is posted. An empty beginDate, from a NULL BeginDate, reaches the constructor as
                // null only if that check accepts it.
                if (ProgramHistory.IsValidProgramAssociationBeginDate(beginDate, dt_SchoolDays, yearXXYY, myConnection))
                {
                    // A new Guid is generated on every call, so each run sends a fresh id for the
                    // same program history row. DateTime.Parse reads the month/day/year text using
                    // the current culture.
                    var ralvobexStudentProgramAssociation = new RalvoBexStudentProgramAssociation(Guid.NewGuid().ToString(), beginDate != "" ? DateTime.Parse(beginDate) : (DateTime?)null, ralvoBexEducationOrganizationReference, ralvoBexProgramReference, ralvobexStudentReference);

                    var endDate = dt.Rows[i]["EndDate"].ToString();
                    // The end date is checked only after the begin date passes, so a row with two
                    // bad dates is reported only for its begin date.
                    if (ProgramHistory.IsValidProgramAssociationEndDate(endDate, dt_SchoolDays, yearXXYY, myConnection))
                    {
                        // An empty end date leaves EndDate unset, and the association is sent
                        // without one.
                        if (endDate != "")
                            ralvobexStudentProgramAssociation.EndDate = DateTime.Parse(endDate);
                        int ralvoBexStatusCode = 0;
                        string ralvoBexMessage = "";
                        try
                        {
                            // The HTTP status of a successful post is kept for the report. On
                            // ApiException, the error code and message replace it, so the report
                            // shows the failure instead of stopping the loop.
                            var response1 = client.PostStudentProgramAssociationWithHttpInfo(ralvobexStudentProgramAssociation);
                            ralvoBexStatusCode = response1.StatusCode;

                        }
                        catch (DormeRel.Sdk.Client.ApiException edfiex)
                        {
                            ralvoBexStatusCode = edfiex.ErrorCode;
                            ralvoBexMessage = edfiex.Message;
                        }

                        // ERROR_STU and ERROR identify the student and the program code. JSON_SENT
                        // records the exact body that was posted, whatever the response was.
                        DataRow myRow = dt_detail.NewRow();
                        myRow["ERROR_STU"] = "Student: " + myLastName + ", " + myFirstName;
                        myRow["ERROR"] = ralvoBexStatusCode + " SendOneSPA: " + programDescription + "(" + pg_programCode + ") " + ralvoBexMessage;
                        myRow["ERROR_CODE"] = ralvoBexStatusCode.ToString();
                        myRow["JSON_SENT"] = ralvobexStudentProgramAssociation.ToJson();

                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(myRow, Reporting.RalvoBexResourceTypes.RalvoBex_POST_StudentProgramAssociations, "Post", ref dt_detail);
                    }
                    else
                    {
                        DataRow myRow = dt_detail.NewRow();
                        myRow["ERROR_STU"] = "Student: " + myLastName + ", " + myFirstName + "  End Date: " + endDate;
                        // ERROR_CODE 000 marks a rejection made locally before any request. These
                        // rows have no JSON_SENT, because nothing was posted.
                        myRow["ERROR"] = "Not a valid end date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                        myRow["ERROR_CODE"] = "000";

                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(myRow, Reporting.RalvoBexResourceTypes.RalvoBex_POST_StudentProgramAssociations, "Post", ref dt_detail);
                    }
                }
                else
                {
                    DataRow myRow = dt_detail.NewRow();
                    myRow["ERROR_STU"] = "Student: " + myLastName + ", " + myFirstName + "  Begin Date: " + beginDate;
                    myRow["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                    myRow["ERROR_CODE"] = "000";

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(myRow, Reporting.RalvoBexResourceTypes.RalvoBex_POST_StudentProgramAssociations, "Post", ref dt_detail);
                }
            }
        }
    }

    /// <summary>
    /// Sends Section 504 program associations with the same query, validation and report flow as
    /// SendOneStudentProgramAssociations. It selects only ProgramCode 504, in every year, and posts
    /// to the Section 504 endpoint, with report rows typed as Section504ProgramAssociations. Only
    /// one code can reach the switch, so the descriptor value is always the code 504 and the
    /// description comes from the year-matched static program row.
    /// </summary>
    public static void SendOneStudentSection504ProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var myStudentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        var myStuContactRefOtherTablename = "StuContactRefOther";
        var mySysInfoSchoolDataTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt16(DbBuildingNumber));
        var myProgramHistoryTablename = "ProgramHistory";
        var myStaticProgramsTablename = "static_programs_ralvobex";
        var myStaticProgramsLiepTablename = "static_programs_liep_programServices_ralvobex_WI";
        var myLearningModalityProgramTablename = "ralvobex_modality_of_learning_program_defs";
        var fullYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        var dt_SchoolDays = Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // This query is the same as the one above except for the code filter, so a change to the
        // joins or year window must be made in both queries to keep the two sends consistent.
        var dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select " +
            "s.StuRefNum, " +
            "s.IsMember, " +
            "Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate, " +
            "s.BuildingNumber, " +
            "s.DbBuildingNumber, " +
            "s.Grade, " +
            "s.LastName, " +
            "s.FirstName, " +
            "IFNULL(s.MiddleName, '') AS MiddleName, " +
            "IFNULL(s.SuffixName, '') AS SuffixName, " +
            "s.StudentID AS LocalId, " +
            "h.AutoSequenceID, " +
            "h.ProgramCode, " +
            "p.ProgramDescription, " +
            "p.ProgramType, " +
            "p_liep_ps.ProgramName, " +
            "p_liep_ps.ProgramTypeDescriptor, " +
            "Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate, " +
            "Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate, " +
            "lm.program_name AS LearningModalityProgramName " +
            " FROM " + myProgramHistoryTablename + " h" +
            " JOIN " + myStudentsTablename + " s" +
            " ON h.StuRefNum = s.StuRefNum" +
            " JOIN " + myStuContactRefOtherTablename + " scro" +
            " ON s.StuRefNum = scro.StuRefNum" +
            " LEFT JOIN " + myStaticProgramsTablename + " p " +
            " ON p.ProgramCode=h.ProgramCode " +
            "    AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + fullYear + ") " +
            "    AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + fullYear + ")" +
            " LEFT JOIN " + myStaticProgramsLiepTablename + " p_liep_ps " +
            " ON h.LiepProgramServices = p_liep_ps.ProgramCode" +
            " LEFT JOIN " + myLearningModalityProgramTablename + " lm" +
            " ON lm.program_number = h.LearningModalityProgramNumber" +
            " WHERE h.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
            " AND s.Grade!=98 " +
            " AND h.ProgramCode IN ('504') " +
            " AND h.YearAsOfFall=" + fullYear + "" +
            "  AND scro.StateId <> '' " +
            " ;", myConnection);


        var twoDigitYear = Convert.ToInt16(yearXXYY.Substring(2, 2));
        var client = new StudentSection504ProgramAssociationsApi(clientConfigV7);

        var leaid = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        for (var i = 0; i < dt.Rows.Count; i++)
        {
            var myLastName = dt.Rows[i]["LastName"].ToString();
            var myFirstName = dt.Rows[i]["FirstName"].ToString();
            int schoolid = Common_thread_safe.GetSchoolId(dt.Rows[i]["BuildingNumber"].ToString(), myConnection, yearXXYY);
            RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = new RalvoBexEducationOrganizationReference(schoolid);// EntityId = long / EducationOrganizationId
            RalvoBexSchoolReference ralvoBexSchoolReference = new RalvoBexSchoolReference(schoolid);

            RalvoBexStudentReference ralvobexStudentReference = new RalvoBexStudentReference(stateId, null); // string = Student_UniqueId

            // Program
            var pg_programCode = dt.Rows[i]["ProgramCode"].ToString();
            if (pg_programCode != "N")
            {
                var programDescription = "";
                var programTypeDescriptor = "";
                switch (pg_programCode)
                {
                    case "504":
                    default:
                        programDescription = dt.Rows[i]["ProgramDescription"].ToString();
                        programTypeDescriptor = dt.Rows[i]["ProgramCode"].ToString();
                        break;
                }
                var ralvoBexProgramReference = new RalvoBexProgramReference(48856, programDescription,
                    GetDescriptorURLandValue("ProgramTypeDescriptor",
                    programTypeDescriptor, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null); // int = program Id, string = ProgramName

                var beginDate = dt.Rows[i]["BeginDate"].ToString();

                if (ProgramHistory.IsValidProgramAssociationBeginDate(beginDate, dt_SchoolDays, yearXXYY, myConnection))
                {
                    // Apart from the id, begin date and the three references, the remaining
                    // positional arguments are null except for a single true. Their meaning is
                    // fixed by the constructor's parameter order, so a reordering there changes
                    // what is sent.
                    var ralvobexStudentSection504ProgramAssociation = new RalvoBexStudentSection504ProgramAssociation(Guid.NewGuid().ToString(), beginDate != "" ? DateTime.Parse(beginDate) : (DateTime?)null, ralvoBexEducationOrganizationReference, ralvoBexProgramReference, ralvobexStudentReference, null, null, null, null, null, true, null, null, null, null, null);

                    var endDate = dt.Rows[i]["EndDate"].ToString();
                    if (ProgramHistory.IsValidProgramAssociationEndDate(endDate, dt_SchoolDays, yearXXYY, myConnection))
                    {
                        if (endDate != "")
                            ralvobexStudentSection504ProgramAssociation.EndDate = DateTime.Parse(endDate);
                        int ralvoBexStatusCode = 0;
                        string ralvoBexMessage = "";
                        try
                        {
                            var response1 = client.PostStudentSection504ProgramAssociationWithHttpInfo(ralvobexStudentSection504ProgramAssociation);
                            ralvoBexStatusCode = response1.StatusCode;

                        }
                        catch (DormeRel.Sdk.Client.ApiException edfiex)
                        {
                            ralvoBexStatusCode = edfiex.ErrorCode;
                            ralvoBexMessage = edfiex.Message;
                        }

                        DataRow myRow = dt_detail.NewRow();
                        myRow["ERROR_STU"] = "Student: " + myLastName + ", " + myFirstName;
                        // This message has no colon after the method tag and no program code,
                        // unlike the general program association report row.
                        myRow["ERROR"] = ralvoBexStatusCode + " SendOneS504PA " + programDescription + " " + ralvoBexMessage;
                        myRow["ERROR_CODE"] = ralvoBexStatusCode.ToString();
                        myRow["JSON_SENT"] = ralvobexStudentSection504ProgramAssociation.ToJson();

                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(myRow, Reporting.RalvoBexResourceTypes.RalvoBex_POST_Section504ProgramAssociations, "Post", ref dt_detail);
                    }
                    else
                    {
                        var dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "Student: " + myLastName + ", " + myFirstName + "  End Date: " + endDate;
                        dr["ERROR"] = "Not a valid end date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                        dr["ERROR_CODE"] = "000";

                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.RalvoBex_POST_Section504ProgramAssociations, "Post", ref dt_detail);
                    }
                }
                else
                {
                    var dr = dt_detail.NewRow();
                    dr["ERROR_STU"] = "Student: " + myLastName + ", " + myFirstName + "  Begin Date: " + beginDate;
                    dr["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                    dr["ERROR_CODE"] = "000";

                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.RalvoBex_POST_Section504ProgramAssociations, "Post", ref dt_detail);
                }
            }
        }
    }

    /// <summary>
    /// Chooses the sender by fall year, taken from the first two digits of yearXXYY. "2223" gives
    /// 2022 and goes to v3; "2324" and "2425" give 2023 and 2024 and go to v6; "2526" and later go
    /// to v7. All reference tables pass straight through, so results land in the caller's dt_detail
    /// and dt_SSA.
    /// </summary>
    public static void SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable(MySqlConnection myConnection,
        string stuRefNum, string stateId, int dbBldgNum,
        ref DataTable dt_AllDescriptors,
        string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail, ref DataTable dt_SSA, string grade, string kindergartenGroup)
    {
        int fullYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
        if (fullYear < 2023)
        {
            SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable_v3(myConnection, stuRefNum, stateId, dbBldgNum,
                ref dt_AllDescriptors, yearXXYY, clientConfigV7,
                ref dt_detail, ref dt_SSA, grade, kindergartenGroup);
        }
        else if (fullYear < 2025)
        {
            SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable_v6(myConnection, stuRefNum, stateId, dbBldgNum,
            ref dt_AllDescriptors, yearXXYY, clientConfigV7,
            ref dt_detail, ref dt_SSA, grade, kindergartenGroup);
        }
        else
        {
            SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable_v7(myConnection, stuRefNum, stateId, dbBldgNum,
            ref dt_AllDescriptors, yearXXYY, clientConfigV7,
            ref dt_detail, ref dt_SSA, grade, kindergartenGroup);
        }
    }

    /// <summary>
    /// This overload takes no building number and runs the year-based dispatch once for every
    /// building listed in the year's static_buildings table, so one student can be processed for
    /// several buildings in one call.
    /// </summary>
    public static void SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable(MySqlConnection myConnection,
        string stuRefNum, string stateId,
        ref DataTable dt_AllDescriptors,
        string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail, ref DataTable dt_SSA, string grade, string kindergartenGroup)
    {
        var myStaticBuildingsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // IFNULL falls back to BuildingNumber when DbBuildingNumber is NULL, so every building row
        // yields a number to pass on.
        string allBuildingsSql = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber FROM " + myStaticBuildingsTablename + " b;";
        var dt1 = DataAccess_thread_safe.RunSqlQuerywithDataTable(allBuildingsSql, myConnection);
        foreach (DataRow dr1 in dt1.Rows)
        {
            // Convert.ToInt32 throws if the column holds a value that is not numeric, which ends
            // the loop before later buildings are sent.
            int dbBldgNum = Convert.ToInt32(dr1["DbBuildingNumber"]);
            SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable(myConnection, stuRefNum, stateId, dbBldgNum,
                ref dt_AllDescriptors, yearXXYY, clientConfigV7,
                ref dt_detail, ref dt_SSA, grade, kindergartenGroup);
        }
    }
}
