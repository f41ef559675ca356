/*
 * Sends one student's program and early-education records for one school year to the RalvoBex MN
 * API and records the outcomes in a caller-owned detail table. Each method reads the student's
 * rows from MySQL, using table names derived from yearXXYY, and builds the SDK model for each row.
 * It posts the model through an SDK endpoint object built from clientConfigV7, then appends a
 * report row to dt_detail through the report helpers. CEIS and early-childhood-screening
 * associations come from ProgramHistory, filtered by program code and fall year. Parent
 * associations come from the two registering persons on the earlyeducation_mn record. Rows that
 * fail a local check are not posted and are reported with code "000".
 */
using ZENRETIX;
using KellermanSoftware.NetEmailValidation;
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using System.Net.Mail;
using MySql.Data.MySqlClient;

using System.Net.Http;
using System.Net.Http.Headers;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models;
using RalvoBex.MN.Sdk.Models.Identity;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Models.Resources;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using IxteZa;
using GalmeNia;
using SolviVex;
using static SqlTableDefinitions_Thread_Safe;
using RalvoBex.MN.Sdk;
using static ZENRETIX.Other_thread_safe.GeneralUtilitiesAll;
using static IxteZa.Reporting;

/// <summary>
/// All methods shown are static, so they share no instance state; the caller supplies the open
/// connection, the student's ids, the year code and the detail table on every call.
/// </summary>
public class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// The needed fields are:
    ///   StudentReference StudentStudentUniqueId 
    ///   EducationOrganizationReference EducationOrganizationEducationOrganizationId,
    ///   ProgramReference.EducationOrganizationId, Codevalue, Namespace
    ///   BeginDate    
    /// </summary>
    public static void SendOneStudentCEISProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Sends one CEIS program association per matching ProgramHistory row for this student and
        // fall year. Year-specific tables come from GetAYearTablename, while ProgramHistory and
        // the static program table have fixed names, so year filtering for those is done in the
        // WHERE and JOIN clauses.
        string studentTablenameByYear = GetAYearTablename("Students", yearXXYY);
        string programHistoryTable = "ProgramHistory";
        string static_programs_ralvobex_mn = "static_programs_ralvobex_mn";
        string staticBuildingsTablebyYear = GetAYearTablename("static_buildings", yearXXYY);

        // The first two characters of yearXXYY give the fall year: "2324" becomes "20" + "23" =
        // 2023, which is matched against YearAsOfFall and the program validity window.
        short yy = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        // The reference number is parsed as a long and printed back before it enters the SQL text,
        // so "00123" becomes 123. Non-numeric input becomes NULL, and "h.StuRefNum=NULL" matches
        // no row in SQL, so the loop below runs zero times and nothing is reported.
        string stuRefNumSql = long.TryParse(stuRefNum, out long stuRefNumValue) ? stuRefNumValue.ToString() : "NULL";

        // The program table is LEFT JOINed only where the fall year lies in its
        // StartYearAsOfFall..EndYearAsOfFall range, with a NULL bound meaning open. Dates use
        // '%c/%e/%Y', giving strings like "9/5/2023" that DateTime.Parse reads back below. That
        // makes the parse depend on the thread culture reading month first.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum " +
            ", s.IsMember " +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
            ", s.BuildingNumber " +
            ", s.DbBuildingNumber " +
            ", s.Grade " +
            ", s.LastName " +
            ", s.FirstName " +
            ", IFNULL(s.MiddleName, '')    AS MiddleName " +
            ", IFNULL(s.SuffixName, '')    AS SuffixName " +
            ", s.StudentID    AS LocalId " +
            ", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END)    AS Gender " +
            ", h.AutoSequenceID " +
            ", h.ProgramCode " +
            ", p.ProgramDescription " +
            ", p.ProgramType " +
            ", sb.SchoolId   AS RalvoBexSchoolID " +
            ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
            ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
            " FROM " + programHistoryTable + " h " +
            " JOIN " + studentTablenameByYear + " s " +
            " ON h.StuRefNum = s.StuRefNum " +
            " LEFT JOIN " + static_programs_ralvobex_mn + " p " +
            " ON p.ProgramCode=h.ProgramCode " +
            " AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + yy + ") " +
            " AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + yy + ") " +
            " LEFT JOIN " + staticBuildingsTablebyYear + " sb " +
            " ON sb.BuildingNumber = h.BuildingNumber " +
            " WHERE h.StuRefNum=" + stuRefNumSql +
            " AND h.ProgramCode IN (" + "'CEIS'" + ")" +
            " AND s.Grade!=98" +
            " AND h.YearAsOfFall=" + yy + ";", myConnection);  // Exclude pre-k (grade 98). These aren't supposed to get sent

        short year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // Instantiate RalvoBex API object
        RalvoBex.MN.Sdk.Apis.Mnprofile.StudentCEISProgramAssociationsApi ralvobexStudentCEISProgramsendpoints = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentCEISProgramAssociationsApi(clientConfigV7);
        // The district id from GetLeaId becomes the program reference's education organization.
        // The association's own education organization is the school resolved per row.
        int programEducationOrganizationId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        // Each row is posted on its own and produces exactly one report row, whether the post
        // succeeds, returns an API error or throws.
        for (int cnt = 0; cnt < dt.Rows.Count; cnt++)
        {
            string lastName = dt.Rows[cnt]["LastName"].ToString();
            string firstName = dt.Rows[cnt]["FirstName"].ToString();

            string buildingNumber = dt.Rows[cnt]["BuildingNumber"].ToString();
            string School_Id = dt.Rows[cnt]["RalvoBexSchoolID"].ToString();
            // RalvoBexSchoolID is null when the building LEFT JOIN found no row, and ToString() turns
            // that into "". It is mapped to 0 so the building-number lookup below runs instead.
            if (School_Id == null || School_Id == "")
            {
                School_Id = "0";
            }
            // Convert.ToInt32 throws on a SchoolId that is not an integer. Nothing in this method
            // catches that, so the exception leaves the loop and the method.
            int school_id_int = Convert.ToInt32(School_Id);

            if (school_id_int == 0)
            {
                // The fallback uses the student's BuildingNumber from the year's student table,
                // while the LEFT JOIN above matched on the history row's BuildingNumber. The two
                // can differ.
                school_id_int = Common_thread_safe.GetSchoolId(buildingNumber, myConnection, yearXXYY);
            }
            RalvoBex.MN.Sdk.Models.Resources.RalvoBexEducationOrganizationReference ceis_education_org_ref =
                            new RalvoBex.MN.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(educationOrganizationId: school_id_int);
            // Every association built in this call points at the same student, identified by the
            // stateId argument rather than by any column of the query.
            RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference ceisStudentReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference
                                                                                                (studentUniqueId: stateId);
            // We will use the hardcoded ProgramDescriptor value as enum's only specify "Type"s.
            string formatted_programtype = "Coordinated Early Intervening Services";
            // The program name and the fragment after "#" in the type descriptor URI are the same
            // text. Both must change together if the descriptor changes.
            RalvoBex.MN.Sdk.Models.Resources.RalvoBexProgramReference ceisProgramReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexProgramReference
                                                                ((int?)programEducationOrganizationId, formatted_programtype,
                                                                "uri://education.mn.gov/ProgramTypeDescriptor#Coordinated Early Intervening Services");

            string beginDateString = dt.Rows[cnt]["BeginDate"].ToString();

            // A fresh GUID is generated for every post, so repeated runs send distinct ids for the
            // same history row.
            RalvoBex.MN.Sdk.Models.Resources.MnStudentCEISProgramAssociation siezeObject = new MnStudentCEISProgramAssociation(
                id: System.Guid.NewGuid().ToString(),
                                                    beginDate: DateTime.Parse(beginDateString),
                                                    educationOrganizationReference: ceis_education_org_ref,
                                                    programReference: ceisProgramReference,
                                                    studentReference: ceisStudentReference
                                                     );

            string endDateString = dt.Rows[cnt]["EndDate"].ToString();
            // A NULL EndDate formats to NULL and ToString gives "". The EndDate property is then
            // left unset instead of being parsed.
            if (endDateString != "")
            {
                siezeObject.EndDate = DateTime.Parse(endDateString);
            }

            // Status stays 0 when a non-API exception is thrown. A report code of "0" therefore
            // means no HTTP status was obtained, unlike the API codes and the "000" used for local
            // checks.
            var status = 0;
            var message = "";
            try
            {
                // On success, status holds the HTTP status code returned by the WithHttpInfo call
                // and message stays empty.
                status = ralvobexStudentCEISProgramsendpoints.PoststudentCEISProgramAssociationWithHttpInfo(siezeObject).StatusCode;
            }
            catch (RalvoBex.MN.Sdk.Client.ApiException apiex)
            {
                status = apiex.ErrorCode;
                message = apiex.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            DataRow excel_row = dt_detail.NewRow();
            excel_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
            // The ERROR text starts with the status and then a fixed tag, for example "201
            // SendOneStuCEISProgAssoc Coordinated Early Intervening Services " followed by any
            // exception message.
            excel_row["ERROR"] = status.ToString() + " SendOneStuCEISProgAssoc " + formatted_programtype + " " + message;
            excel_row["ERROR_CODE"] = status.ToString();
            excel_row["JSON_SENT"] = siezeObject.ToJson();
            // JSON_SENT keeps the exact payload for each attempt. The row is passed with the
            // resource type and the operation label "Post", and dt_detail is passed by ref.
            AddCountableRowToRalvoBexReport(excel_row, RalvoBexResourceTypes.StudentCEISProgramAssociation, "Post", ref dt_detail);

        }
    }

    public static bool SendOneStudentEarlyChildhoodScreeningProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail, out string http_code, out string error_message)
    {
        bool success = false;

        error_message = "";
        http_code = "";

        return success;
    }


    /// <summary>
    /// Same flow as the CEIS sender, but for 'ECScreen' rows. The query also returns
    /// PreschoolScreener and PreschoolScreeningExitStatus, and both must be filled before a row is
    /// posted.
    /// </summary>
    public static void SendOneStudentEarlyChildhoodScreeningProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string studentTablenameByYear = GetAYearTablename("Students", yearXXYY);
        string programHistoryTable = "ProgramHistory";
        string static_programs_ralvobex_mn = "static_programs_ralvobex_mn";
        string staticBuildingsTablebyYear = GetAYearTablename("static_buildings", yearXXYY);

        // "2324" gives fall year 2023 here too; the same filtering on YearAsOfFall and on the
        // program validity window applies.
        short yy = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        // A non-numeric reference number becomes NULL in the SQL. That matches no rows, so no post
        // and no report row is produced.
        string stuRefNumSql = long.TryParse(stuRefNum, out long stuRefNumValue) ? stuRefNumValue.ToString() : "NULL";

        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum " +
            ", s.IsMember " +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
            ", s.BuildingNumber " +
            ", s.DbBuildingNumber " +
            ", s.Grade " +
            ", s.LastName " +
            ", s.FirstName " +
            ", IFNULL(s.MiddleName, '')    AS MiddleName " +
            ", IFNULL(s.SuffixName, '')    AS SuffixName " +
            ", s.StudentID    AS LocalId " +
            ", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END)    AS Gender " +
            ", h.AutoSequenceID " +
            ", h.ProgramCode " +
            ", p.ProgramDescription " +
            ", p.ProgramType " +
            ", sb.SchoolId   AS RalvoBexSchoolID " +
            ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
            ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
            ", h.PreschoolScreener " +
            ", h.PreschoolScreeningExitStatus" +
            " FROM " + programHistoryTable + " h " +
            " JOIN " + studentTablenameByYear + " s " +
            " ON h.StuRefNum = s.StuRefNum " +
            " LEFT JOIN " + static_programs_ralvobex_mn + " p " +
            " ON p.ProgramCode=h.ProgramCode " +
            " AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + yy + ") " +
            " AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + yy + ") " +
            " LEFT JOIN " + staticBuildingsTablebyYear + " sb " +
            " ON sb.BuildingNumber = h.BuildingNumber " +
            " WHERE h.StuRefNum=" + stuRefNumSql +
            " AND h.ProgramCode IN (" + "'ECScreen'" + ")" +
            " AND s.Grade!=98" +
            " AND h.YearAsOfFall=" + yy + ";", myConnection);  // Exclude pre-k (grade 98). These aren't supposed to get sent

        short year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // Instantiate RalvoBex API object
        RalvoBex.MN.Sdk.Apis.Mnprofile.StudentEarlyChildhoodScreeningProgramAssociationsApi ralvobexStudentEarlyChildhoodScreeningProgramendpoints = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentEarlyChildhoodScreeningProgramAssociationsApi(clientConfigV7);
        // The district id is looked up once before the loop and shared by every program reference
        // built in it.
        int programEducationOrganizationId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        for (int cnt = 0; cnt < dt.Rows.Count; cnt++)
        {
            string lastName = dt.Rows[cnt]["LastName"].ToString();
            string firstName = dt.Rows[cnt]["FirstName"].ToString();

            string preschoolScreener = dt.Rows[cnt]["PreschoolScreener"].ToString();
            string preschoolScreeningExitStatus = dt.Rows[cnt]["PreschoolScreeningExitStatus"].ToString();
            string buildingNumber = dt.Rows[cnt]["BuildingNumber"].ToString();
            // An empty RalvoBexSchoolID from the building LEFT JOIN becomes 0, which sends the lookup
            // through GetSchoolId by building number.
            string School_Id = dt.Rows[cnt]["RalvoBexSchoolID"].ToString();
            // An empty RalvoBexSchoolID is mapped to "0" so the GetSchoolId fallback runs.
            // Convert.ToInt32 still throws on a non-numeric value, and that exception is not
            // caught in this method.
            if (School_Id == null || School_Id == "")
            {
                School_Id = "0";
            }
            int school_id_int = Convert.ToInt32(School_Id);

            if (school_id_int == 0)
            {
                school_id_int = Common_thread_safe.GetSchoolId(buildingNumber, myConnection, yearXXYY);
            }
            RalvoBex.MN.Sdk.Models.Resources.RalvoBexEducationOrganizationReference ecs_education_org_ref =
                            new RalvoBex.MN.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(educationOrganizationId: school_id_int);
            RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference esp_studentReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference
                                                                                                (studentUniqueId: stateId);
            // Handle Not Specified code
            if (dt.Rows[cnt]["ProgramCode"].ToString() != "N")
            {
                // Only the literal "0" counts as unset. A NULL column reads as "" and passes,
                // which then yields a descriptor URI ending in "#".
                if (preschoolScreener != "0")
                {
                    // The screener is checked before the exit status, so a row missing both gets
                    // only the screener message.
                    if (preschoolScreeningExitStatus != "0")
                    {
                        // Both the program name and the descriptor fragment come from
                        // p.ProgramType. When the program LEFT JOIN found no row valid for the
                        // year, both are "" and the URI ends in "#".
                        string formatted_programReferenceType = dt.Rows[cnt]["ProgramType"].ToString();

                        string formatted_programReferenceDescriptor = dt.Rows[cnt]["ProgramType"].ToString();
                        RalvoBex.MN.Sdk.Models.Resources.RalvoBexProgramReference esp_programReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexProgramReference
                                                                            ((int?)programEducationOrganizationId, formatted_programReferenceType,
                                                                            "uri://education.mn.gov/ProgramTypeDescriptor#" + formatted_programReferenceDescriptor);

                        string beginDateString = dt.Rows[cnt]["BeginDate"].ToString();

                        // Each screening code is appended after "#" to its descriptor namespace
                        // URI. For example, a screener code of 3 gives
                        // ".../EarlyChildhoodScreenerDescriptor#3".
                        RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyChildhoodScreeningProgramAssociation siezeObject = new MnStudentEarlyChildhoodScreeningProgramAssociation(
                            id: System.Guid.NewGuid().ToString(),
                                                                beginDate: DateTime.Parse(beginDateString),
                                                                educationOrganizationReference: ecs_education_org_ref,
                                                                programReference: esp_programReference,
                                                                studentReference: esp_studentReference,
                                                                earlyChildhoodScreenerDescriptor: "uri://education.mn.gov/EarlyChildhoodScreenerDescriptor#" + preschoolScreener,
                                                                earlyChildhoodScreeningExitStatusDescriptor: "uri://education.mn.gov/EarlyChildhoodScreeningExitStatusDescriptor#" + preschoolScreeningExitStatus
                                                                 );

                        string endDateString = dt.Rows[cnt]["EndDate"].ToString();
                        if (endDateString != "")
                        {
                            siezeObject.EndDate = DateTime.Parse(endDateString);
                        }

                        // Status stays 0 for non-API exceptions, and ApiException supplies its
                        // ErrorCode and message, as in the CEIS sender.
                        var status = 0;
                        var message = "";
                        try
                        {
                            status = ralvobexStudentEarlyChildhoodScreeningProgramendpoints.PoststudentEarlyChildhoodScreeningProgramAssociationWithHttpInfo(siezeObject).StatusCode;
                        }
                        catch (RalvoBex.MN.Sdk.Client.ApiException apiex)
                        {
                            status = apiex.ErrorCode;
                            message = apiex.Message;
                        }
                        catch (Exception ex)
                        {
                            message = ex.Message;
                        }
                        DataRow excel_row = dt_detail.NewRow();
                        excel_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                        excel_row["ERROR"] = status.ToString() + " SendOneStuEarlyChildhoodScreeningProgAssoc " + formatted_programReferenceType + " " + message;
                        excel_row["ERROR_CODE"] = status.ToString();
                        excel_row["JSON_SENT"] = siezeObject.ToJson();
                        // One report row is written per attempted post, with the tagged ERROR text
                        // and the JSON that was sent.
                        AddCountableRowToRalvoBexReport(excel_row, RalvoBexResourceTypes.StudentEarlyChildhoodScreeningProgramAssociation, "Post", ref dt_detail);
                    }
                    else
                    {
                        // No post is made for this row. Code "000" marks a record that failed the
                        // local completeness check rather than an API response.
                        DataRow excel_row = dt_detail.NewRow();
                        excel_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                        excel_row["ERROR"] = "SendOneStuEarlyChildhoodScreeningProgAssoc" + " - Early Childhood Screening info is not fully completed in Program History. " +
                            "Please set Preschool Screening Exit Status field for this student's program history record.";
                        excel_row["ERROR_CODE"] = "000";
                        AddCountableRowToRalvoBexReport(excel_row, RalvoBexResourceTypes.StudentEarlyChildhoodScreeningProgramAssociation, "Post", ref dt_detail);
                    }
                }
                else
                {
                    // No post is made for this row; the message names the screener field so the
                    // history record can be completed.
                    DataRow excel_row = dt_detail.NewRow();
                    excel_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                    excel_row["ERROR"] = "SendOneStuEarlyChildhoodScreeningProgAssoc" + " - Early Childhood Screening info is not fully completed in Program History. " +
                        "Please set Preschool Screener field for this student's program history record.";
                    excel_row["ERROR_CODE"] = "000";
                    AddCountableRowToRalvoBexReport(excel_row, RalvoBexResourceTypes.StudentEarlyChildhoodScreeningProgramAssociation, "Post", ref dt_detail);
                }
            }
        }
    }

    /// <summary>
    /// Posts up to two student/parent associations per earlyeducation_mn row, one for each
    /// registering person that has both a first and a last name. Missing ids end the call after a
    /// single report row; skipped persons and missing ids use the WithDefaults report variant.
    /// </summary>
    public static void SendOneStudentEarlyEducation_StudentParentAssociations(MySqlConnection myConnection, string student_name, string state_id_str, string stuRefNum, string yearXXYY,
    RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // An empty or "0" StuRefNum stops everything before any query runs; only the "unknown
        // student" row is reported.
        if (stuRefNum != "" && stuRefNum != "0")
        {
            // A posted association needs a student unique id. An empty or "0" state id is reported
            // once, and no query runs.
            if (state_id_str != "" && state_id_str != "0")
            {
                int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
                string ee_students_mn_table = "earlyeducation_mn";
                string ralvobex_studentsTablebyYear = GetAYearTablename("Students", yearXXYY);
                string stu_contact_ref_other = "StuContactRefOther";
                string ralvobex_descriptors_by_year = GetAYearTablename("ralvobex_descriptors", yearXXYY);
                // "2324" gives 2023, which is compared with the unqualified Year column in the
                // WHERE clause.
                short yy = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
                string stuRefNumSql = long.TryParse(stuRefNum, out long stuRefNumValue) ? stuRefNumValue.ToString() : "NULL";

                // Each relation code is LEFT JOINed to the year's descriptor table, restricted to
                // objectName 'RelationDescriptors', to fetch its namespace URI. A code with no
                // match yields NULL, which reads as "" below and gives a descriptor of just
                // "#code".
                DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT ees.AutoSequenceID " +
                    ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
                    ", scro.MarssAlternateID AS StateId " +
                    ", ees.RegisteringPerson1_LastName" +
                    ", ees.RegisteringPerson1_FirstName" +
                    ", ees.RegisteringPerson1_RelationDescriptor" +
                    ", ralvobex_descr_relation1.namespace AS RelationDescriptorUri_1" +
                    ", ees.RegisteringPerson2_LastName" +
                    ", ees.RegisteringPerson2_FirstName" +
                    ", ees.RegisteringPerson2_RelationDescriptor" +
                    ", ralvobex_descr_relation2.namespace AS RelationDescriptorUri_2" +
                    " FROM " + ee_students_mn_table + " ees " +
                    " LEFT JOIN " + ralvobex_studentsTablebyYear + " s " +
                    " ON s.StuRefNum = ees.StuRefNum " +
                    " LEFT JOIN " + stu_contact_ref_other + " scro " +
                    " ON s.StuRefNum = scro.StuRefNum " +
                    " LEFT JOIN " + ralvobex_descriptors_by_year + " ralvobex_descr_relation1 " +
                    " ON ralvobex_descr_relation1.codeValue = ees.RegisteringPerson1_RelationDescriptor " +
                    " AND ralvobex_descr_relation1.objectName = 'RelationDescriptors' " +

                    " LEFT JOIN " + ralvobex_descriptors_by_year + " ralvobex_descr_relation2 " +
                    " ON ralvobex_descr_relation2.codeValue = ees.RegisteringPerson2_RelationDescriptor " +
                    " AND ralvobex_descr_relation2.objectName = 'RelationDescriptors' " +
                    " WHERE ees.StuRefNum = " + stuRefNumSql + " " +
                    " AND Year = " + yy + ";", myConnection);

                // The endpoint object and the student reference are rebuilt for each
                // earlyeducation row and shared by both persons on that row.
                for (int cnt = 0; cnt < dt.Rows.Count; cnt++)
                {
                    // Set Student/Parent assoc
                    RalvoBex.MN.Sdk.Apis.Mnprofile.StudentParentAssociationsApi studentParentAssociationsInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentParentAssociationsApi(clientConfigV7);
                    RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference studentReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference
                                (studentUniqueId: state_id_str);

                    string parent_lastname = dt.Rows[cnt]["RegisteringPerson1_LastName"].ToString();
                    string parent_firstname = dt.Rows[cnt]["RegisteringPerson1_FirstName"].ToString();
                    string parent_relation = dt.Rows[cnt]["RegisteringPerson1_RelationDescriptor"].ToString();
                    string relation_descriptor_uri = dt.Rows[cnt]["RelationDescriptorUri_1"].ToString();
                    string autoseq = dt.Rows[cnt]["AutoSequenceID"].ToString();
                    // A person without both names is skipped silently, with no post and no report
                    // row.
                    if (parent_lastname != "" && parent_firstname != "")
                    {
                        // "NS" is treated like an empty relation: the person is reported with code
                        // "000" and not posted.
                        if (parent_relation != "" && parent_relation != "NS")
                        {
                            // The parent id is leaId, a dash, the AutoSequenceID and a person
                            // digit. For example, leaId 1234 with AutoSequenceID 56 gives
                            // "1234-561" here and "1234-562" for person 2. Because the last
                            // character is always the person digit, different rows and persons
                            // under one leaId never share an id.
                            var pref = new RalvoBexParentReference((leaId + "-" + autoseq + "1"));  // Fake a parent reference because we don't have this info. The parent reference is really just for
                                                                                                // documentation.
                            RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentParentAssociation studentParentAssociationBody =
                                new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentParentAssociation(
                                id: Guid.NewGuid().ToString(),
                                parentReference: pref,
                                studentReference: studentReference,
                                relationDescriptor: relation_descriptor_uri + "#" + parent_relation
                                );

                            var status = 0;
                            var message = "";
                            try
                            {
                                status = studentParentAssociationsInstance.PoststudentParentAssociationWithHttpInfo(studentParentAssociationBody).StatusCode;
                            }
                            catch (RalvoBex.MN.Sdk.Client.ApiException apiex)
                            {
                                status = apiex.ErrorCode;
                                message = apiex.Message;
                            }
                            catch (Exception ex)
                            {
                                message = ex.Message;
                            }
                            // Posted associations use AddCountableRowToRalvoBexReport, while skipped
                            // ones below use the WithDefaults variant. Keep that split when adding
                            // new cases.
                            DataRow excel_row = dt_detail.NewRow();
                            // The student name comes from the student_name argument, not from the
                            // StudentName column. The operation label here is "Send", where the
                            // program senders use "Post".
                            excel_row["ERROR_STU"] = "Student: " + student_name + "  Parent: " + parent_lastname + ", " + parent_firstname;
                            excel_row["ERROR"] = status.ToString() + " " + message;
                            excel_row["ERROR_CODE"] = status.ToString();
                            excel_row["JSON_SENT"] = studentParentAssociationBody.ToJson();
                            AddCountableRowToRalvoBexReport(excel_row, RalvoBexResourceTypes.StudentParentAssociation, "Send", ref dt_detail);
                        }
                        else
                        {
                            DataRow drow = dt_detail.NewRow();
                            drow["ERROR_STU"] = "Student: " + student_name;
                            drow["ERROR"] = "Student registering person 1 has no relation assigned.";
                            drow["ERROR_CODE"] = "000";
                            AddCountableRowToRalvoBexReportWithDefaults(drow, RalvoBexResourceTypes.StudentParentAssociation, "Send", ref dt_detail);
                        }
                    }

                    // Person 2 is checked independently of person 1. It reuses the AutoSequenceID
                    // read above for its parent id suffix.
                    string parent2_lastname = dt.Rows[cnt]["RegisteringPerson2_LastName"].ToString();
                    string parent2_firstname = dt.Rows[cnt]["RegisteringPerson2_FirstName"].ToString();
                    string parent2_relation = dt.Rows[cnt]["RegisteringPerson2_RelationDescriptor"].ToString();
                    string relation_descriptor_2_uri = dt.Rows[cnt]["RelationDescriptorUri_2"].ToString();
                    if (parent2_lastname != "" && parent2_firstname != "")
                    {

                        if (parent2_relation != "" && parent2_relation != "NS")
                        {

                            // The suffix "2" keeps this id distinct from person 1's id on the same
                            // record.
                            var pref = new RalvoBexParentReference(leaId + "-" + autoseq + "2");  // Fake a parent reference because we don't have this info. The parent reference is really just
                                                                                              // for documentation.
                            RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentParentAssociation studentParentAssociationBody = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentParentAssociation(
                                id: Guid.NewGuid().ToString(),
                                parentReference: pref,
                                studentReference: studentReference,
                                relationDescriptor: relation_descriptor_2_uri + "#" + parent2_relation);

                            var status = 0;
                            var message = "";
                            try
                            {
                                // The same error capture applies: API errors keep their code, and
                                // other exceptions leave status at 0.
                                status = studentParentAssociationsInstance.PoststudentParentAssociationWithHttpInfo(studentParentAssociationBody).StatusCode;
                            }
                            catch (RalvoBex.MN.Sdk.Client.ApiException apiex)
                            {
                                status = apiex.ErrorCode;
                                message = apiex.Message;
                            }
                            catch (Exception ex)
                            {
                                message = ex.Message;
                            }
                            DataRow excel_row = dt_detail.NewRow();
                            excel_row["ERROR_STU"] = "Student: " + student_name + "  Parent: " + parent2_lastname + ", " + parent2_firstname;
                            excel_row["ERROR"] = status.ToString() + " " + message;
                            excel_row["ERROR_CODE"] = status.ToString();
                            excel_row["JSON_SENT"] = studentParentAssociationBody.ToJson();
                            AddCountableRowToRalvoBexReport(excel_row, RalvoBexResourceTypes.StudentParentAssociation, "Send", ref dt_detail);
                        }
                        else
                        {
                            // Skipped persons are reported with only the student's name, not the
                            // parent's name, using the WithDefaults helper.
                            DataRow drow = dt_detail.NewRow();
                            drow["ERROR_STU"] = "Student: " + student_name;
                            drow["ERROR"] = "Student registering person 2 has no relation assigned.";
                            drow["ERROR_CODE"] = "000";
                            AddCountableRowToRalvoBexReportWithDefaults(drow, RalvoBexResourceTypes.StudentParentAssociation, "Send", ref dt_detail);
                        }
                    }
                }
            }
            else
            {
                // One row is reported for the whole call, and no earlyeducation record is read.
                DataRow drow = dt_detail.NewRow();
                drow["ERROR_STU"] = "Student: " + student_name;
                drow["ERROR"] = "Student has no state ID assigned.";
                drow["ERROR_CODE"] = "000";
                AddCountableRowToRalvoBexReportWithDefaults(drow, RalvoBexResourceTypes.StudentParentAssociation, "Send", ref dt_detail);
            }
        }
        else
        {
            // Without a reference number the student cannot be named, so the report row says
            // "unknown".
            DataRow drow = dt_detail.NewRow();
            drow["ERROR_STU"] = "Student: unknown ";
            drow["ERROR"] = "No StuRefNum assigned to this record.";
            drow["ERROR_CODE"] = "000";
            AddCountableRowToRalvoBexReportWithDefaults(drow, RalvoBexResourceTypes.StudentParentAssociation, "Send", ref dt_detail);
        }

    }


}
