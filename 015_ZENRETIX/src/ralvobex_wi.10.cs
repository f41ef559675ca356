/*
 * These methods gather student data from a remote API, reached through a DormeRel SDK
 * Configuration, and from MySQL tables named by a four-character yearXXYY string such as "2425".
 * They return the results to the caller as DataTable rows, single strings or flags. Problems are
 * written as rows into a caller-owned detail DataTable with ERROR, ERROR_STU and ERROR_CODE
 * columns, mostly through Reporting.AddCountableRowToRalvoBexReportWithDefaults, and ApiException
 * is caught where a call is made directly. The discipline checks form a chain: incident-level
 * methods call IsReportableStudent for each action, and that call goes to
 * IsReportableStudentAction only when the parental-placement check fails. The program loaders pick
 * their query by the fall year taken from yearXXYY.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;
using SolviVex;
using PrinoTec;
using IxteZa;
using ZENRETIXInterfaces;
using BririVio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Returns 1 for success; 404 if no immunization records;
    /// </summary>
    public static int GetOneStudentImmunizations(string stateId, string studentName, Configuration clientConfigV7, ref DataTable dt_immunizations, ref DataTable dt_details)
    {
        // Stays 0 when stateId is empty, so the caller then gets 0, which is neither the success
        // value 1 nor an HTTP code, and neither table gets a row.
        int iRetval = 0;
        // Only the immunization table is cleared; dt_details is only appended to, so error rows
        // from earlier calls are kept.
        dt_immunizations.Clear();
        // The API client is built even for an empty stateId, but a request is only sent inside the
        // check below.
        var apiStudentsImmu = new DormeRel.Sdk.Api.Immunizations.ImmunizationsApi(clientConfigV7);

        if (stateId != "")
        {
            string error = "";
            try
            {
                var immunizationStudent = apiStudentsImmu.ImmunizationsStudentsUniqueIdGet(stateId);
                // The response status is narrowed to a 16-bit value and stored as the return
                // value, and rows are built only when it equals 1, the success value named in the
                // summary.
                iRetval = Convert.ToInt16(immunizationStudent.StatusCode);

                if (iRetval == 1)
                {
                    // Each administration becomes at most one row, and entries whose
                    // AdministeredCode is null are skipped, so the row count can be lower than the
                    // list length; dt_immunizations must already define every column written
                    // below.
                    foreach (var item in immunizationStudent.Data.PharmacyTreatmentAdministrations)
                    {
                        var val = item.AdministeredCode;
                        if (val != null)
                        {
                            DataRow r_Immu = dt_immunizations.NewRow();

                            r_Immu["AlternateIdentifier"] = val.AlternateIdentifier;
                            r_Immu["AlternateNameOfCodingSystem"] = val.AlternateNameOfCodingSystem;
                            r_Immu["AlternateText"] = val.AlternateText;
                            r_Immu["Identifier"] = val.Identifier;
                            r_Immu["NameOfCodingSystem"] = val.NameOfCodingSystem;
                            r_Immu["Text"] = val.Text;
                            // Convert.ToDateTime turns a null value into DateTime.MinValue instead
                            // of throwing.
                            r_Immu["AdministeredDate"] = Convert.ToDateTime(item.AdministeredDate);
                            r_Immu["Waiver"] = item.Waiver;

                            dt_immunizations.Rows.Add(r_Immu);
                        }
                    }
                }
            }
            catch (ApiException ex)
            {
                // The exception's ErrorCode becomes the return value, so a 404 reaches the caller
                // as the summary describes. The detail row joins that code, the student name and
                // stateDataSystemBrandname into one message and keeps the raw exception text in
                // ERROR_STU.
                iRetval = ex.ErrorCode;
                error = ex.Message;
                DataRow r_Details = dt_details.NewRow();
                r_Details = dt_details.NewRow();
                r_Details["ERROR"] = "HTTP Error Code: " + iRetval + " for student: " + studentName + "  If this student has not been submitted to " + stateDataSystemBrandname + " then please do so and try this option again.";
                r_Details["ERROR_STU"] = error;
                dt_details.Rows.Add(r_Details);
            }
        }
        return iRetval;
    }

    /// <summary>
    /// Gets the pid for the SPA that matches this program type for this student
    /// </summary>
    public static string GetOneStudentProgramAssociationReferenceIdByProgramType(MySql.Data.MySqlClient.MySqlConnection myConnection, string stateId, string student_name, string yearXXYY,
        Configuration clientConfigV7, string program_type, ref DataTable dt_detail)
    {
        var table_studentsBase = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        int track_cohort_year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // An empty string is the "not found" result on every failure path, so callers must test
        // for "" rather than null.
        string spa_pid = "";

        if (stateId != "")
        {
            // SPA data
            var apiStuProgram = new DormeRel.Sdk.Api.Resources.StudentProgramAssociationsApi(clientConfigV7);
            // A returned id of 0 counts as "no district" and takes the else branch below, which
            // logs code "000" without calling the API.
            int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
            if (leaId != 0)
            {
                int statusCode = 0;
                string error = "";
                List<RalvoBexStudentProgramAssociation> spas = new List<RalvoBexStudentProgramAssociation>();
                try
                {
                    // limit 1 means at most the first association for this district, program type
                    // and student is looked at.
                    var spaResponse = apiStuProgram.GetStudentProgramAssociationsWithHttpInfo(
                        offset: 0,
                        limit: 1,
                        leaId: leaId,
                        programType: program_type,
                        studentUniqueId: stateId);
                    // On success the status comes from the response; on ApiException it comes from
                    // ErrorCode, and spas stays the empty list, so the "No data" branch below
                    // runs.
                    statusCode = spaResponse.StatusCode;
                    spas = spaResponse.Data;
                }
                catch (ApiException ex)
                {
                    statusCode = ex.ErrorCode;
                    error = ex.Message;
                }
                if (spas.Count > 0)
                {
                    // The id is taken only when the returned reference matches stateId exactly; ==
                    // is a case-sensitive ordinal compare, so a value that differs only in letter
                    // case counts as no match.
                    if (spas[0].StudentReference.StudentUniqueId == stateId)
                    {
                        spa_pid = spas[0].Id;
                    }
                    else
                    {
                        error += " This student does not exist at DPI";
                    }
                }
                else
                {
                    error += "  No data";
                }
                // A row is added only when the status counts as an HTTP error and no id was found.
                // A successful call with no data adds no row. For example, a 404 exception with a
                // message gives ERROR "404 GetOneSPA <message>  No data" if IsHttpError("404") is
                // true.
                if (RalvoBexEvents.IsHttpError(statusCode.ToString()))
                {
                    if (spa_pid == "")
                    {

                        DataRow r_Details = dt_detail.NewRow();
                        r_Details["ERROR_STU"] = "Student: " + student_name;
                        r_Details["ERROR"] = statusCode.ToString() + " GetOneSPA " + error;
                        r_Details["ERROR_CODE"] = statusCode.ToString();
                        // The StackFrame gives the line number of this call site for the report,
                        // and the last argument is the number of associations that came back.
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(r_Details, Reporting.RalvoBexResourceTypes.StudentProgramAssociations, "Get", ref dt_detail,
                            MethodBase.GetCurrentMethod().Name, MethodBase.GetCurrentMethod().DeclaringType.FullName, new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0).GetFileLineNumber(), spas.Count);
                    }
                }
            }
            else
            {
                // Reached when the district id is 0; ERROR_CODE "000" marks a local lookup failure
                // rather than an HTTP status, and the count passed is 0.
                DataRow r_Details = dt_detail.NewRow();
                r_Details["ERROR_STU"] = stateIdentificationSystemBrandname + ": " + stateId;
                r_Details["ERROR"] = "No matching student for this " + stateIdentificationSystemBrandname + " (SPA).";
                r_Details["ERROR_CODE"] = "000";
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(r_Details, Reporting.RalvoBexResourceTypes.StudentProgramAssociations, "", ref dt_detail,
                        MethodBase.GetCurrentMethod().Name, MethodBase.GetCurrentMethod().DeclaringType.FullName, new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0).GetFileLineNumber(), 0);
            }
        }
        else
        {
            // For an empty stateId, ERROR_STU shows the brand name followed by ": " and nothing
            // after it.
            DataRow r_Details = dt_detail.NewRow();
            r_Details["ERROR_STU"] = stateIdentificationSystemBrandname + ": " + stateId;
            r_Details["ERROR"] = "No " + stateIdentificationSystemBrandname + " for this student (SPA).";
            r_Details["ERROR_CODE"] = "000";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(r_Details, Reporting.RalvoBexResourceTypes.StudentProgramAssociations, "", ref dt_detail,
                MethodBase.GetCurrentMethod().Name, MethodBase.GetCurrentMethod().DeclaringType.FullName, new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0).GetFileLineNumber(), 0);
        }
        return spa_pid;
    }

    /// <summary>
    /// we only use path and the 2 queries for now so we don't need to keep calling it with different filter options
    /// </summary>
    public static void GetOneStudentsSectionAssociationsForACourse(string stateId, string course_number, string sectionIdentifier, int school_id,
        Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_stuSectAssoc)
    {
        // An empty stateId adds nothing to either table and writes no detail row.
        if (stateId != "")
        {
            List<RalvoBexStudentSectionAssociation> results = new List<RalvoBexStudentSectionAssociation>();

            // Course number, school id and section identifier narrow the query, and the three
            // trailing nulls leave its other filters unset; dt_detail is passed by ref so the
            // query can record its own errors there.
            results = QueryStudentSectionAssociations(clientConfigV7, ref dt_detail, stateId, course_number, school_id, sectionIdentifier, null, null, null);
            foreach (var item in results)
            {
                //need to match because the query rturns all students
                if (item.StudentReference.StudentUniqueId == stateId)
                {
                    // Only StartDate is set on the new row, and every other column of
                    // dt_stuSectAssoc keeps its default.
                    DataRow r = dt_stuSectAssoc.NewRow();

                    // The begin date is rebuilt as year/month/day with month and day padded to two
                    // digits, so 2024-09-03 becomes "2024/09/03"; the year is not padded.
                    DateTime bd = Convert.ToDateTime(item.BeginDate);
                    string d1stuArr = bd.Year.ToString();
                    string d2stuArr = bd.Month.ToString();
                    string d3stuArr = bd.Day.ToString();
                    r["StartDate"] = d1stuArr + "/" + d2stuArr.PadLeft(2, '0') + "/" + d3stuArr.PadLeft(2, '0');

                    dt_stuSectAssoc.Rows.Add(r);
                }
            }
        }
    }

    /// <summary>
    /// Maps a grade line number to one of the strings "N", "NG", "P" or "F" by reading the Name and
    /// IsCredit columns of the matching grade-values row.
    /// </summary>
    public static string GetPerformanceBasedConversionForGrade(int the_grade, DataTable the_grade_values)
    {
        // "N" is also the result when no grade-values row has this LineNumber.
        string PerfBased_ConversionValue = "N";
        if (IsIncomplete(the_grade))
        {
            // n
            PerfBased_ConversionValue = "N";
        }
        else
        {
            // The filter compares the number without quotes; if several rows match, only the first
            // is used.
            string filter = "LineNumber = " + the_grade.ToString();
            DataRow[] grades = the_grade_values.Select(filter);
            if (grades.Length > 0)
            {
                string zenretixGrade = grades[0]["Name"].ToString();

                // The order matters: a name starting with "W" gives "N" even when IsCredit is
                // true, and "AU" is checked before credit, so an audit grade never becomes "P".
                if (zenretixGrade.StartsWith("W"))
                {
                    // n
                    PerfBased_ConversionValue = "N";
                }
                else if (zenretixGrade == "AU")
                {
                    // ng
                    PerfBased_ConversionValue = "NG";
                }
                else if (Convert.ToBoolean(grades[0]["IsCredit"]))
                {
                    //p
                    PerfBased_ConversionValue = "P";
                }
                else
                {
                    // F
                    PerfBased_ConversionValue = "F";
                }
            }
        }

        return PerfBased_ConversionValue;
    }
    /// <summary>
    /// Returns the Profile column of the enabled integration row whose VendorID is 5 in the year's
    /// Integrations table, or "" when there is none.
    /// </summary>
    public static string GetProfile(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY)
    {
        string Profile = "";
        string integrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        DataTable dt_RalvoBexVendor = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + integrations +
                    " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", myConnection);
        // If several enabled rows match, only the first one returned is used.
        if (dt_RalvoBexVendor.Rows.Count > 0)
        {
            Profile = dt_RalvoBexVendor.Rows[0]["Profile"].ToString();

        }
        return Profile;
    }

    /// <summary>
    /// </summary>
    /// <param name="str_KindergartenGroup">this is actually the thisBldg.Students.LineNumber</param>
    public static string GetProgramScheduleDescription(MySql.Data.MySqlClient.MySqlConnection myConnection, string str_KindergartenGroup, int db_bldgNum, string yearXXYY)
    {
        // The school-grade table is chosen by both year and building number, while the
        // schedule-code table name is fixed for all years.
        string schoolGradeInfoTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);
        string staticProgramScheduleCodes = "static_programschedulecodes_WI";
        string desc = "";
        // The LEFT JOIN still returns the school-grade row when no code matches SchoolGradeData02.
        // PROGRAM_SCHEDULE is then DBNull, and ToString turns it into "".
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.LineNumber, " +
            " s.GradeLevel, " +
            " s.SchoolGradeData02, " +
            " ps.ProgramScheduleCodeDescription as PROGRAM_SCHEDULE" +
            " FROM " + schoolGradeInfoTableName + " s " +
            " LEFT JOIN " + staticProgramScheduleCodes + " ps " +
            " ON ps.CodeNumber = s.SchoolGradeData02 " +
            " WHERE s.LineNumber = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(str_KindergartenGroup ?? "") + "';", myConnection);
        if (dt.Rows.Count > 0)
        {
            desc = dt.Rows[0]["PROGRAM_SCHEDULE"].ToString();
        }
        return desc;
    }

    /// <summary>
    /// Looks up the building name for a building number in the year's buildings table; a null
    /// number is sent as "", and the result is "" when no row matches.
    /// </summary>
    public static string GetSchoolName(MySql.Data.MySqlClient.MySqlConnection myConnection, string building_number, string yearXXYY)
    {
        string school_name = "";
        string static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber" +
            ", sb.DbBuildingNumber" +
            ", sb.BuildingName" +
            ", IFNULL(sb.SchoolId, 0) AS SchoolId " +
            "FROM " + static_buildings + " sb " +
            "WHERE sb.BuildingNumber='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(building_number ?? "") + "';", myConnection);
        if (dt.Rows.Count > 0)
        {
            school_name = dt.Rows[0]["BuildingName"].ToString();
        }
        return school_name;
    }

    /// <summary>
    /// from a state id, find the stu ref number
    /// </summary>
    public static string GetStuRefNumFromStateId(MySql.Data.MySqlClient.MySqlConnection myConnection, string stateId, string yearXXYY)
    {
        string table_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string table_StuContactRefOther = "StuContactRefOther";
        string StuRefNum = "";
        // An empty stateId skips the query and returns "".
        if (stateId != "")
        {
            // The join pulls StateId from StuContactRefOther, and the StateId <> '' condition
            // keeps blank ids from ever matching. There is no ORDER BY, so when two students share
            // a state id, which StuRefNum comes first is not fixed.
            DataTable dt_student = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum" +
                ", s.IsMember" +
                ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
                ", s.DbBuildingNumber" +
                ", s.BuildingNumber" +
                ", s.Grade" +
                ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
                ", s.LastName" +
                ", s.FirstName" +
                ", IFNULL(s.MiddleName, '') AS MiddleName" +
                ", IFNULL(s.SuffixName, '') AS SuffixName" +
                ", s.StudentID AS LocalId" +
                ", scro.StateId" +
                " FROM " + table_students + " s " +
                " JOIN " + table_StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum " +
                " WHERE scro.StateId='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stateId ?? "") + "' AND scro.StateId <> '' ", myConnection);

            if (dt_student.Rows.Count > 0)
            {
                StuRefNum = dt_student.Rows[0]["StuRefNum"].ToString();
            }
        }
        return StuRefNum;
    }

    /// <summary>
    /// True only for the exact strings "3003" and "3004"; padded or numeric-looking variants such
    /// as " 3003" give false.
    /// </summary>
    public static bool IsExpulsion(string action_code)
    {
        bool isExpulsion = false;
        if (action_code == "3003" || action_code == "3004")
        {
            isExpulsion = true;
        }
        return isExpulsion;
    }

    public static bool IsReportableDisciplineIncident(MySql.Data.MySqlClient.MySqlConnection myConnection,
        string yearXXYY, string incident_id, int db_bldgNum, ref DataTable dt_detail, out string incident_date, out string incident_stu_name)
    {
        bool bRetval = false;

        // The out values are set before the query so that they are "" when no finished discipline
        // row has this incident number.
        incident_date = "";
        incident_stu_name = "";

        short track_cohort_year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        int track_school_year = Convert.ToInt32(yearXXYY.Substring(0, 2));
        string studentTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string disciplineTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);
        string staticKindergardenGroupTablename = "static_kindergartengroups";


        // Only finished records (IsFinished = 1) for this incident number are read. GradeName is
        // the kindergarten group description for grade 0 and otherwise the grade padded to two
        // digits, so grade 7 gives "07". A grade-0 student with no matching group gets a null
        // name, which reads as "".
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT d.StuRefNum " +
            " , s.DbBuildingNumber " +
            " , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
            " , Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate " +
            " , Date_Format(d.RemovalDate, '%m/%d/%Y') AS RemovalDate " +
            " , Date_Format(d.Removal2Date, '%m/%d/%Y') AS Removal2Date " +
            " , d.ConsequenceCode1 " +
            " , d.ConsequenceCode2 " +
            " , d.LengthInDays " +
            " , d.LengthInDaysRemoval2 " +
            " , d.BehaviorIncidentNumber" +
            ", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName" +
            " FROM " + disciplineTablename + " d " +
            " JOIN " + studentTablename + " s ON s.StuRefNum = d.StuRefNum " +
            " LEFT JOIN " + staticKindergardenGroupTablename + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " +
            " WHERE d.BehaviorIncidentNumber='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(incident_id ?? "") + "' AND d.IsFinished = 1;", myConnection);

        for (int j = 0; j < dt.Rows.Count; j++)
        {
            string stuRefNum = dt.Rows[j]["StuRefNum"].ToString();
            string student_name = dt.Rows[j]["FullName"].ToString();
            // DataRow name lookup falls back to a case-insensitive match, so "DbBuildingNUmber"
            // finds the DbBuildingNumber column.
            int bdBldgNum = Convert.ToInt32(dt.Rows[j]["DbBuildingNUmber"]);
            string IncidentDate = dt.Rows[j]["IncidentDate"].ToString();
            string RemovalDate = dt.Rows[j]["RemovalDate"].ToString();
            string RemovalDate2 = dt.Rows[j]["Removal2Date"].ToString();
            string ConsequenceCode1 = dt.Rows[j]["ConsequenceCode1"].ToString();
            string ConsequenceCode2 = dt.Rows[j]["ConsequenceCode2"].ToString();
            double LengthInDays1 = Convert.ToDouble(dt.Rows[j]["LengthInDays"]);
            double LengthInDays2 = Convert.ToDouble(dt.Rows[j]["LengthInDaysRemoval2"]);

            string comment1 = "";
            string comment2 = "";
            string gradeName = dt.Rows[j]["GradeName"].ToString();

            // The second action is checked only when the first one is not reportable, so comment2
            // stays "" whenever action 1 passes. bRetval is not reset between rows, so once one
            // row is reportable the result stays true for the rest.
            if (IsReportableStudent(myConnection, yearXXYY, stuRefNum, bdBldgNum, IncidentDate, RemovalDate, ConsequenceCode1, LengthInDays1, out comment1, gradeName))
            {
                bRetval = true;
            }
            else if (IsReportableStudent(myConnection, yearXXYY, stuRefNum, bdBldgNum, IncidentDate, RemovalDate2, ConsequenceCode2, LengthInDays2, out comment2, gradeName))
            {
                bRetval = true;
            }

            // Overwritten on every row, so the out values hold the last student's date and name,
            // not the reportable one.
            incident_date = IncidentDate;
            incident_stu_name = student_name;

            // While nothing has been reportable so far, each such row adds a DisciplineIncidents
            // "Post" detail row that lists both action comments.
            if (!bRetval)
            {
                DataRow r_RalvoBexDetails = dt_detail.NewRow();
                r_RalvoBexDetails["ERROR_STU"] = "Incident ID: " + incident_id + "  student tied to this Incident ID, but this incident is not reportable for this student. Action 1: " + comment1 + "  Action2: " + comment2;
                r_RalvoBexDetails["ERROR"] = "Discipline Incident - Incident Date: " + incident_date;
                r_RalvoBexDetails["ERROR_CODE"] = "";
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(r_RalvoBexDetails, Reporting.RalvoBexResourceTypes.DisciplineIncidents, "Post", ref dt_detail,
                    MethodBase.GetCurrentMethod().Name, MethodBase.GetCurrentMethod().DeclaringType.FullName, new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0).GetFileLineNumber(), 0);
            }
        }
        return bRetval;
    }
    /// <summary>
    /// Runs the same finished-record query and the same two-action check for each row as
    /// IsReportableDisciplineIncident, but writes no detail rows.
    /// </summary>
    public static bool IsReportableDisciplineIncidentForThisStudent(MySql.Data.MySqlClient.MySqlConnection myConnection,
        string yearXXYY, string incident_id, string stu_ref_num, int db_bldgNum, ref DataTable dt_detail,
        out string incident_date, out string incident_stu_name)
    {
        bool bRetval = false;

        incident_date = "";
        incident_stu_name = "";

        short track_cohort_year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        int track_school_year = Convert.ToInt32(yearXXYY.Substring(0, 2));
        string studentTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string disciplineTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_bldgNum);
        string staticKindergardenGroupTablename = "static_kindergartengroups";

        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT d.StuRefNum " +
            " , s.DbBuildingNumber " +
            " , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
            " , Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate " +
            " , Date_Format(d.RemovalDate, '%m/%d/%Y') AS RemovalDate " +
            " , Date_Format(d.Removal2Date, '%m/%d/%Y') AS Removal2Date " +
            " , d.ConsequenceCode1 " +
            " , d.ConsequenceCode2 " +
            " , d.LengthInDays " +
            " , d.LengthInDaysRemoval2 " +
            " , d.BehaviorIncidentNumber" +
            ", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName" +
            " FROM " + disciplineTablename + " d " +
            " JOIN " + studentTablename + " s ON s.StuRefNum = d.StuRefNum " +
            " LEFT JOIN " + staticKindergardenGroupTablename + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " +
            " WHERE d.BehaviorIncidentNumber='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(incident_id ?? "") + "' AND d.IsFinished = 1;", myConnection);

        // Returns true if the first or second action of any row is reportable; the loop does not
        // stop early after a match.
        for (int j = 0; j < dt.Rows.Count; j++)
        {
            string stuRefNum = dt.Rows[j]["StuRefNum"].ToString();
            string student_name = dt.Rows[j]["FullName"].ToString();
            int bdBldgNum = Convert.ToInt32(dt.Rows[j]["DbBuildingNUmber"]);
            string IncidentDate = dt.Rows[j]["IncidentDate"].ToString();
            string RemovalDate = dt.Rows[j]["RemovalDate"].ToString();
            string RemovalDate2 = dt.Rows[j]["Removal2Date"].ToString();
            string ConsequenceCode1 = dt.Rows[j]["ConsequenceCode1"].ToString();
            string ConsequenceCode2 = dt.Rows[j]["ConsequenceCode2"].ToString();
            double LengthInDays1 = Convert.ToDouble(dt.Rows[j]["LengthInDays"]);
            double LengthInDays2 = Convert.ToDouble(dt.Rows[j]["LengthInDaysRemoval2"]);

            string comment1 = "";
            string comment2 = "";
            string gradeName = dt.Rows[j]["GradeName"].ToString();

            if (IsReportableStudent(myConnection, yearXXYY, stuRefNum, bdBldgNum, IncidentDate, RemovalDate, ConsequenceCode1, LengthInDays1, out comment1, gradeName))
            {
                bRetval = true;
            }
            else if (IsReportableStudent(myConnection, yearXXYY, stuRefNum, bdBldgNum, IncidentDate, RemovalDate2, ConsequenceCode2, LengthInDays2, out comment2, gradeName))
            {
                bRetval = true;
            }
        }
        return bRetval;
    }
    public static bool IsReportableStudent(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, string stuRefNum, int bdBldgNum, string IncidentDate, string RemovalDate, string ConsequenceCode, double LengthInDays, out string comment, string gradeName)
    {
        bool bRetval = true;  //innocent until proven guilty

        comment = "";

        // A parentally placed private student is never reportable, and the comment set by that
        // check is the one returned. Otherwise the comment is replaced by the one from the action
        // rules.
        if (StudentIsParentallyPlacedPrivate_FromSpecialEdHistory(myConnection, yearXXYY, stuRefNum, bdBldgNum, IncidentDate, RemovalDate, out comment, gradeName))
        {
            bRetval = false;
        }
        else
        {
            bRetval = IsReportableStudentAction(myConnection, yearXXYY, stuRefNum, bdBldgNum, IncidentDate, RemovalDate, ConsequenceCode, LengthInDays, out comment, gradeName);
        }

        return bRetval;
    }
    public static bool IsReportableStudentAction(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, string stuRefNum, int bdBldgNum, string IncidentDate, string RemovalDate, string ConsequenceCode, double LengthInDays, out string comment, string gradeName)
    {
        bool bRetval = false;
        comment = "";

        // Codes are compared as exact strings. Any code not listed takes the default case and
        // returns false with an empty comment, so no reason is reported for it.
        switch (ConsequenceCode)
        {
            case "3001":  //ISS
            case "3005": //CETA
            case "3006": //IAES
                // For these three codes both conditions must hold: IDEA eligibility on the removal
                // date first, then a length of at least half a day. For example, an eligible
                // student with 0.5 days passes, and one with 0.4 days gets the length comment.
                if (StudentIsIdeaEligibleOnRemovalDate_FromSpecialEdHistory(myConnection, yearXXYY, stuRefNum, bdBldgNum, IncidentDate, RemovalDate, gradeName))
                {
                    if (LengthInDays >= 0.5) //half a day
                    {
                        bRetval = true;
                    }
                    else
                    {
                        comment = "Student is eligible but discipline action must be for .5 days or more.";
                    }
                }
                else
                {
                    comment = "ISS/IAES actions are only reportable for a student who is IDEA eligible (special ed) on the removal/action date.";
                }

                break;
            // Out-of-school suspension needs no eligibility check, only the half-day minimum.
            case "3002":  //'OSS
                if (LengthInDays >= 0.5) //half a day
                {
                    bRetval = true;
                }
                else
                {
                    comment = "Student is eligible but discipline action must be for .5 days or more.";
                }
                break;
            // This code and 3004 below are reportable whatever the length or eligibility.
            case "3003": //'Tuberculous
                bRetval = true;
                break;
            case "3004": //'Expulsion
                bRetval = true;
                break;
            default:
                // not reportable
                break;
        }
        return bRetval;
    }
    /// <summary>
    /// True only for an exact, case-sensitive match with one of the five level names; null or
    /// differently cased text gives false.
    /// </summary>
    public static bool IsRigor(string characteristic)
    {
        bool bRetval = false;
        if (characteristic == "Basic or Remedial" ||
            characteristic == "Enriched or Advanced" ||
            characteristic == "General or Regular" ||
            characteristic == "Honors" ||
            characteristic == "No specified level")
        {
            bRetval = true;
        }
        return bRetval;
    }
    /// <summary>
    /// True when either action code is exactly "3005", whichever position it is in.
    /// </summary>
    public static bool IsSeriousBodilyInjuryReportable(string action_code1, string action_code2)
    {
        bool bRetval = false;

        if (action_code1 == "3005")
        {
            bRetval = true;
        }
        if (action_code2 == "3005")
        {
            bRetval = true;
        }

        return bRetval;
    }
    public static bool IsSlipaReportable(string proficiency, string monitor_year)
    {
        bool bRetval = false;
        /*
        0 (None)
        1 (Not Proficient)
        2 (Partially Proficient)
        3 (Proficient)
        4 (Advanced)
        5 (NA)
        6 (NA * only valid you have a value for MonitorYear)
        7 (SLIPA Transitional - Not Reported)
        */
        if (proficiency != null && proficiency.Length == 1)
        {
            // Only one-character values reach the switch, so null, "" and "10" are all not
            // reportable; characters with no case, such as '8' or a letter, also leave false.
            switch (proficiency[0])
            {
                //character(s) are used instead of enumeration numbers to more accurately recreate actual database value
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                    bRetval = true;

                    break;
                case '0':
                case '7':

                    break;
                case '6':
                    // '6' counts only when monitor_year is not exactly "NA", so a null or empty
                    // monitor year makes it reportable.
                    if (monitor_year != "NA")
                    {
                        bRetval = true;
                    }
                    break;
            }
        }
        return bRetval;
    }
    public static DataTable LoadAllStudentSectionPrograms(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myconnection)
    {
        string studentSectionPrograms = "studentSectionPrograms";
        string courseSectionPrograms = "courseSectionPrograms";
        string staticStudentSectionProgramsWI = "static_studentSectionPrograms_WI";
        string YearAsOfFall = "20" + yearXXYY.Substring(0, 2);  //convert from 2425 -> 2024
        DataTable dt = new DataTable();
        //PROGRAMS - WI
        short cohortYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        if (cohortYear >= 2021)
        {
            // Student program rows are joined to course-section program rows on code, course,
            // section, building and fall year. The catalog LEFT JOIN keeps rows whose code has no
            // entry valid for the year, leaving ProgramName and ProgramTypeDescriptor null. An
            // entry is valid when its start is at or before the year and its end is at or after
            // it, and a null bound is open. For example, in 2024 an entry ending in 2023 does not
            // match.
            dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT ssp.ProgramCode " +
                                ",sssp.ProgramName " +
                                ",sssp.ProgramTypeDescriptor " +
                                ",ssp.CourseNum " +
                                ",ssp.SectionID " +
                                ",ssp.StuRefNum " +
                                ",csp.DbBuildingNumber " +
                                " FROM " + studentSectionPrograms + " ssp " +

                                " JOIN " + courseSectionPrograms + " csp " +
                                "   ON csp.ProgramCode = ssp.ProgramCode " +
                                "   AND csp.CourseNum = ssp.CourseNum " +
                                "   AND csp.SectionID = ssp.SectionID " +
                                "   AND csp.YearAsOfFall = " + YearAsOfFall + // to go into 2425, match on 2024
                                "  AND csp.DbBuildingNumber = ssp.DbBuildingNumber " +

                                " LEFT JOIN " + staticStudentSectionProgramsWI + " sssp " +
                                "   ON ssp.ProgramCode = sssp.ProgramCode " +
                                "   AND (sssp.EndYearAsOfFall IS NULL OR sssp.EndYearAsOfFall >= " + YearAsOfFall + ") " +
                                "   AND (sssp.StartYearAsOfFall IS NULL OR sssp.StartYearAsOfFall <= " + YearAsOfFall + ") " +
                                " WHERE ssp.YearAsOfFall = " + YearAsOfFall + "; ", myconnection);
        }
        return dt;
    }

    public static DataTable LoadProgramsForOneCourseSection(string course_num, string section_id, string yearXXYY, int dbBldgNum, MySql.Data.MySqlClient.MySqlConnection myconnection, out string program_codes_for_this_section, out string program_descriptions_for_this_section)
    {
        string courseSectionPrograms = "courseSectionPrograms";
        string staticStudentSectionProgramsWI = "static_studentSectionPrograms_WI";
        string courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string coursesections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        string YearAsOfFall = "20" + yearXXYY.Substring(0, 2);  //convert from 2425 -> 2024
        short cohortYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        DataTable dt = new DataTable();
        //PROGRAMS - WI
        program_codes_for_this_section = "";
        program_descriptions_for_this_section = "";

        // From 2021 the programs come from courseSectionPrograms with an inner join to the
        // catalog, so codes with no catalog entry valid for the year are dropped. Each text reads
        // "(type) name-code".
        if (cohortYear >= 2021)
        {
            dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT csp.ProgramCode as value " +
                " , CONCAT( '(', ProgramTypeDescriptor, ') ',sssp.ProgramName,'-', csp.ProgramCode ) as text " +
                " , sssp.ProgramName " +
                " , sssp.ProgramTypeDescriptor " +
                " FROM " + courseSectionPrograms + " csp " +
                " JOIN " + staticStudentSectionProgramsWI + " sssp " +
                "   ON csp.ProgramCode = sssp.ProgramCode " +
                "   AND (sssp.EndYearAsOfFall IS NULL OR sssp.EndYearAsOfFall >= " + YearAsOfFall + ") " +
                "   AND (sssp.StartYearAsOfFall IS NULL OR sssp.StartYearAsOfFall <= " + YearAsOfFall + ") " +
                " WHERE csp.CourseNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(course_num ?? "") + "'" +
                "  AND csp.SectionID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(section_id ?? "") + "'  AND csp.YearAsOfFall = " + YearAsOfFall + // to go into 2425, match on 2024
                "  AND csp.DbBuildingNumber = " + dbBldgNum.ToString() + "; ", myconnection);
            // Both out strings are built as quoted, comma-separated lists. For example, codes A1
            // and B2 give "'A1', ", then "'A1', 'B2', " before the trim below.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string value = dt.Rows[i]["value"].ToString();
                program_codes_for_this_section += "'" + value + "', ";
                string text = dt.Rows[i]["text"].ToString();
                program_descriptions_for_this_section += "'" + text + "', ";
            }
            // Removing the last two characters drops the trailing ", ", giving "'A1', 'B2'"; an
            // empty string is left unchanged.
            if (program_codes_for_this_section.Length > 0)
            {
                program_codes_for_this_section = program_codes_for_this_section.Substring(0, program_codes_for_this_section.Length - 2);  //remove last comma
            }
            if (program_descriptions_for_this_section.Length > 0)
            {
                program_descriptions_for_this_section = program_descriptions_for_this_section.Substring(0, program_descriptions_for_this_section.Length - 2);  //remove last comma
            }
        }
        else
        {
            //for past years getting programs was through CourseSections
            //world language
            DataTable dt_Courses = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT WorldLanguage FROM " + courses + " WHERE CourseNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(course_num ?? "") + "';", myconnection);
            if (dt_Courses.Rows.Count > 0)
            {
                string wl = dt_Courses.Rows[0]["WorldLanguage"].ToString();
                if (wl != "" && wl != "NA")
                {
                    program_codes_for_this_section += "'" + wl + "', ";
                }
            }
            //dual credit and career ed
            DataTable dt_CourseSections = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DualEnrollCredit, CareerEducationProgram FROM " + coursesections + " WHERE CourseNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(course_num ?? "") + "' AND SectionID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(section_id ?? "") + "';", myconnection);
            if (dt_CourseSections.Rows.Count > 0)
            {
                string dualCredit = dt_CourseSections.Rows[0]["DualEnrollCredit"].ToString();
                if (dualCredit != "" && dualCredit != "NA")
                {
                    program_codes_for_this_section += "'" + dualCredit + "', ";
                }

                string careerEd = dt_CourseSections.Rows[0]["CareerEducationProgram"].ToString();
                if (careerEd != "" && careerEd != "NA")
                {
                    program_codes_for_this_section += "'" + careerEd + "', ";
                }
            }

            // The catalog query runs only when at least one code was collected; otherwise dt stays
            // an empty table with no columns. In this branch the descriptions out string stays ""
            // and text is the plain ProgramName.
            if (program_codes_for_this_section.Length > 0)
            {
                program_codes_for_this_section = program_codes_for_this_section.Substring(0, program_codes_for_this_section.Length - 2);  //remove last comma
                // The trimmed code list is used directly as the IN list, so the returned rows are
                // limited to those codes with a catalog entry valid for the fall year.
                dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT ProgramCode as value, ProgramName as text " +
                    " FROM " + staticStudentSectionProgramsWI + " " +
                    " WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + YearAsOfFall + ") " +
                    " AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + YearAsOfFall + ") " +
                    " AND ProgramCode IN (" + program_codes_for_this_section + ") " +
                    ";", myconnection);
            }
        }
        return dt;
    }
    /// <summary>
    /// given the list of programs, build a list of programs that are rigorous programs (WL, IRC, WBL, Dual)
    /// </summary>
    public static DataTable LoadProgramsForOneCourseSection(string course_num, string section_id, string yearXXYY, int dbBldgNum, MySql.Data.MySqlClient.MySqlConnection myconnection)
    {
        string courseSectionPrograms = "courseSectionPrograms";
        string staticStudentSectionProgramsWI = "static_studentSectionPrograms_WI";
        string YearAsOfFall = "20" + yearXXYY.Substring(0, 2);  //convert from 2425 -> 2024
        // This overload uses 2023 as the threshold, not 2021, so for a "2223" year it returns an
        // empty table while the other overload returns rows.
        short cohortYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        DataTable dt = new DataTable();
        //PROGRAMS - WI
        if (cohortYear >= 2023)
        {
            // Only the four listed type descriptors pass, and since the catalog join is an inner
            // join, codes missing from the catalog are dropped too.
            string q = "  AND sssp.ProgramTypeDescriptor IN ('WL','IRC','WBL','Dual') ";
            // Here text is the plain ProgramName without the type and code decoration, and no out
            // strings are built.
            dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT csp.ProgramCode as value " +
                " , sssp.ProgramName as text " +
                " , sssp.ProgramName " +
                " , sssp.ProgramTypeDescriptor " +
                " FROM " + courseSectionPrograms + " csp " +
                " JOIN " + staticStudentSectionProgramsWI + " sssp " +
                "   ON csp.ProgramCode = sssp.ProgramCode " +
                "   AND (sssp.EndYearAsOfFall IS NULL OR sssp.EndYearAsOfFall >= " + YearAsOfFall + ") " +
                "   AND (sssp.StartYearAsOfFall IS NULL OR sssp.StartYearAsOfFall <= " + YearAsOfFall + ") " +
                " WHERE csp.CourseNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(course_num ?? "") + "'" +
                "  AND csp.SectionID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(section_id ?? "") + "'  AND csp.YearAsOfFall = " + YearAsOfFall + // to go into 2425, match on 2024
                q +
                "  AND csp.DbBuildingNumber = " + dbBldgNum.ToString() + "; ", myconnection);
        }
        return dt;
    }

}
