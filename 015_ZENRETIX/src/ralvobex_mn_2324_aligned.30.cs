/*
 * Posts a student's Section 504 plan program associations from the local MySQL program history to
 * the RalvoBex MN API and records each post as a row in a report table. The first overload finds
 * the student's database building number, runs the second overload against a fresh error-log
 * table, scans that table for HTTP error rows, and then merges it into the caller's table. The
 * second overload joins program history to the year's student, program and building tables, builds
 * one request per row, posts it and adds a detail row whatever the outcome. Both rely on yearXXYY
 * having at least four digit characters.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENRETIX;
using System.Web.Services;
using MySql.Data.MySqlClient;
using TelmeLio;
using BririVio;
using System.Net.NetworkInformation;
using PrinoTec;
using IxteZa;
using System.Web.UI.HtmlControls;
using RalvoBex.MN.Sdk.Apis.Mnbase;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using static PrireTia;
using static SolviVex;
using static PrinoTec.RalvoBexEvents;
using static IxteZa.Reporting;
using static GalmeNia;
using static SqlTableDefinitions_Thread_Safe;

public class ralvobex_mn_2324_aligned : ralvobex_zenretix
{

    /// <summary>
    /// Returns true when no row from this call has IS_ERROR "Y" with a code IsHttpError accepts.
    /// http_code ends as the ERROR_CODE of the last row scanned, and error_message as the ERROR
    /// text of the last counted error; both stay empty when no row was produced.
    /// </summary>
    public static bool SendOneStudentSection504PlanProgramAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection, string stateId, string stuRefNum, string yearXXYY, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, out string http_code, out string error_message)
    {
        // A local table keeps this call's rows apart, so the scan below counts only them and not
        // rows already in dt_detail.
        System.Data.DataTable dt_local_detail = IxteZa.Reporting.createRalvoBexErrorLogDT();
        string DbBuildingNumber = GetDbBuildingNumberFromStuRefNum(myConnection, stuRefNum, yearXXYY);

        SendOneStudentSection504PlanProgramAssociations(myConnection, stateId, stuRefNum, DbBuildingNumber, yearXXYY, clientConfigV7, ref dt_local_detail);
        int error_count = 0;
        error_message = "";
        http_code = "";
        if (dt_local_detail.Rows.Count > 0)
        {
            for (int i_det = 0; i_det < dt_local_detail.Rows.Count; i_det++)
            {
                string is_error = dt_local_detail.Rows[i_det]["IS_ERROR"].ToString();
                string api_result_code = dt_local_detail.Rows[i_det]["ERROR_CODE"].ToString();
                http_code = api_result_code;
                if (is_error == "Y" && PrinoTec.RalvoBexEvents.IsHttpError(api_result_code))
                {
                    error_count++;
                    error_message = dt_local_detail.Rows[i_det]["ERROR"].ToString();
                }
            }
        }
        // The merge comes after the scan, so the caller receives the rows on success and failure
        // alike.
        dt_detail.Merge(dt_local_detail);
        return error_count == 0;
    }

    public static void SendOneStudentSection504PlanProgramAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, string yearXXYY, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // DbBuildingNumber must be a numeric string within Int16 range, or the conversion throws
        // before any query runs.
        string s_buildings_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, System.Convert.ToInt16(DbBuildingNumber));
        String programHistory_table = "ProgramHistory";
        String programsRalvoBex_table = "static_programs_ralvobex_mn";
        String buildings_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // The first digit pair gives the fall year, so "2324" yields 2023; it filters both the
        // history rows and the program validity window.
        short year4 = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // The program LEFT JOIN matches only definitions whose fall-year window covers year4, with
        // NULL bounds left open; with no match, ProgramDescription and ProgramType come back
        // empty. Grade 98 students are excluded, and stuRefNum is escaped because it is the only
        // caller-supplied value in the text.
        string mySelectQuery = "Select s.StuRefNum , s.IsMember " +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber , s.DbBuildingNumber , s.Grade " +
            ", s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName " +
            ", s.StudentID AS LocalId , (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender " +
            ", h.AutoSequenceID , h.ProgramCode , p.ProgramDescription , p.ProgramType , sb.SchoolId AS RalvoBexSchoolID , Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
            ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
            " FROM " + programHistory_table + " h " +
            " JOIN " + students_table + " s " +
            " ON h.StuRefNum = s.StuRefNum " +

            " LEFT JOIN " + programsRalvoBex_table + " p " +
            " ON p.ProgramCode=h.ProgramCode " +
            " AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + year4 + ") " +
            " AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + year4 + ") " +

            " LEFT JOIN " + buildings_table + " sb " +
            " ON sb.BuildingNumber = h.BuildingNumber " +

            " WHERE h.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
            " AND h.ProgramCode IN ('Section504')" +
            " AND s.Grade!=98 " +
            " AND h.YearAsOfFall=" + year4 + ";";
        System.Data.DataTable dt_int = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(mySelectQuery, myConnection);

        // The second pair gives the RalvoBex school year, so "2324" yields 2024. A yearXXYY shorter
        // than four characters throws here or at the fall-year parse.
        short RalvoBex_Year = System.Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        


        // One API client built from the caller's configuration serves every row.
        StudentSection504PlanProgramAssociationsApi moduleInstanceStudentSection504PlanProgramAssociationsApi = new StudentSection504PlanProgramAssociationsApi(clientConfigV7);

        // The LEA id is looked up once per call and goes into every program reference.
        int leaID = GalmeNia.Common_thread_safe.GetLeaId(myConnection,yearXXYY);
        for (int iolN = 0; iolN < dt_int.Rows.Count; iolN++)   //Should only be 1 row but just in case.
        {
            string lastName = dt_int.Rows[iolN]["LastName"].ToString();
            string firstName = dt_int.Rows[iolN]["FirstName"].ToString();
            string buildingNumber = dt_int.Rows[iolN]["BuildingNumber"].ToString();
            string ralvoBexSchoolID = dt_int.Rows[iolN]["RalvoBexSchoolID"].ToString();
            // An empty school id, as the building LEFT JOIN returns when no building row matches,
            // becomes "0", which triggers the lookup by building number below.
            if (ralvoBexSchoolID == null || ralvoBexSchoolID == "")
                ralvoBexSchoolID = "0";
            int schoolId = System.Convert.ToInt32(ralvoBexSchoolID);
            if (schoolId == 0)
                schoolId = GalmeNia.Common_thread_safe.GetSchoolId(buildingNumber, myConnection,yearXXYY);
            


            RalvoBexEducationOrganizationReference _sp_educationOrganizationReference = new RalvoBexEducationOrganizationReference(schoolId);
            // The student is identified by the stateId argument, not by any column of the row.
            RalvoBexStudentReference _sp_studentReference = new RalvoBexStudentReference(studentUniqueId: stateId);

            // Rows whose ProgramCode is "N" are skipped without a detail row.
            if (dt_int.Rows[iolN]["ProgramCode"].ToString() != "N")
            {
                string programReferencePK_ProgDescr = dt_int.Rows[iolN]["ProgramDescription"].ToString();
                string programReferencePK_ProgType = dt_int.Rows[iolN]["ProgramType"].ToString();
                // The descriptor is the URI prefix plus ProgramType, so an empty type gives a URI
                // ending in "#".
                RalvoBexProgramReference _sp_programReference = new RalvoBexProgramReference(leaID,
                                                                                  programReferencePK_ProgDescr
                                                                                , "uri://education.mn.gov/ProgramTypeDescriptor#" + programReferencePK_ProgType);

                Guid IDDSID = new Guid();
                // The query renders BeginDate as month/day/year without leading zeros, e.g.
                // "9/5/2023"; a NULL begin date gives an empty string, and Parse throws outside
                // the try block.
                string strDate = dt_int.Rows[iolN]["BeginDate"].ToString();
                DateTime DateStart = DateTime.Parse(strDate);

                var requestBodyStudentSection504PlanProgramAssociation = new MnStudentSection504PlanProgramAssociation(id: IDDSID.ToString()
                , beginDate: DateStart
                , educationOrganizationReference: _sp_educationOrganizationReference
                , programReference: _sp_programReference
                , studentReference: _sp_studentReference);

                // EndDate is optional: a NULL end date arrives as an empty string and the property
                // stays unset.
                string strDate2 = dt_int.Rows[iolN]["EndDate"].ToString();
                if (strDate2 != "")
                {
                    DateTime DateEnd = DateTime.Parse(strDate2);
                    requestBodyStudentSection504PlanProgramAssociation.EndDate = DateEnd;
                }

                int api_result_code = 0;
                string err_message = "";

                // Only ApiException is caught, and its ErrorCode and message become the result.
                // Any other exception leaves the method and skips the detail row.
                try
                {

                    api_result_code = moduleInstanceStudentSection504PlanProgramAssociationsApi.PoststudentSection504PlanProgramAssociationWithHttpInfo(requestBodyStudentSection504PlanProgramAssociation).StatusCode;
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException ex)
                {
                    api_result_code = ex.ErrorCode;
                    err_message = ex.Message;
                }

                // Each posted association gets one row. ERROR starts with the status code, e.g.
                // "400 SendOneStuSection504PlanProgAssoc ..." followed by the description and any
                // exception message.
                System.Data.DataRow dr_detail = dt_detail.NewRow();
                dr_detail["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                dr_detail["ERROR"] = api_result_code.ToString() + " SendOneStuSection504PlanProgAssoc " + programReferencePK_ProgDescr + " " + err_message;
                dr_detail["ERROR_CODE"] = api_result_code.ToString();
                dr_detail["JSON_SENT"] = requestBodyStudentSection504PlanProgramAssociation.ToJson();
                // The row goes to the reporting helper with the resource type and the "Post" verb.
                // IS_ERROR, which the first overload checks, is not set in this method.
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentSection504PlanProgramAssociation, "Post", ref dt_detail, "SendOneStudentSection504PlanProgramAssociations");

            }
        }

    }
}
