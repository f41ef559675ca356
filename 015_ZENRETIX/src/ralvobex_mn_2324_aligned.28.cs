/*
 * For one student, reads PSEO participation rows and SAAP program-history rows from year-specific
 * MySQL tables, turns each row into a program-association object and posts it through the SDK API
 * client. Each method resolves its table names from the year code, runs one query, looks up the
 * LEA id once, then loops over the rows: it builds references, posts, catches ApiException to
 * capture the status code and message, and appends a report row to the shared dt_detail table
 * passed by ref. The overload with out parameters only sets its outputs to empty strings and
 * returns false, without querying or posting.
 */
using System;
using System.Web;
using System.Data;
using System.Net.Http;
using System.Web.UI;


using System.Configuration;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Xml.Serialization;

using HtmlAgilityPack;

using MySql.Data.MySqlClient;

using RalvoBex.MN.Sdk;
using RalvoBex.MN.Sdk.Api;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models;
using RalvoBex.MN.Sdk.Models.Resources;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Posts one StudentPSEOProgramAssociation per matching MARSS row of the student in the given
    /// building, and adds one report row per post to dt_detail.
    /// </summary>
    public static void SendOneStudentPSEOProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum,
     string DbBuildingNumber, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        // The table names come from the year code, so the query reads only that school year's
        // Students, Marss and DayNames tables.
        string s_year_YYYYstudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string s_year_MarssYYYYstudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
        string s_year_dayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

        // TryParse leaves the value at 0 when the text is not a number, so input such as "abc"
        // yields a query for StuRefNum 0 rather than an exception.
        long stuRefNumValue;
        long.TryParse(stuRefNum, out stuRefNumValue);
        int dbBuildingNumberValue;
        int.TryParse(DbBuildingNumber, out dbBuildingNumberValue);

        // Keeps only rows flagged for PSEO participation, MARSS inclusion and state reporting,
        // excluding grade 98. The two LEFT JOINs turn the day numbers StatusStartDate and
        // StatusEndDate into dates, giving NULL when no day row matches. Rows are sorted by last
        // name with apostrophes removed, then first name and SequenceID.
        DataTable dt_ProgParts = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum" +
                                    " , s.IsMember" +
                                    " , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
                                    " , s.BuildingNumber" +
                                    " , s.DbBuildingNumber" +
                                    " , s.Grade" +
                                    " , s.LastName" +
                                    " , s.FirstName" +
                                    " , IFNULL(s.MiddleName, '') AS MiddleName" +
                                    " , IFNULL(s.SuffixName, '') AS SuffixName" +
                                    " , s.StudentID AS LocalId" +
                                    " , (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender" +
                                    " , m.IsPSEOParticipation      " +
                                    " , m.PSEOHours" +                                    
                                    " , m.StatusStartDate" +
                                    " , dn1.DayDate AS BeginDate" +
                                    " , m.StatusEndDate" +
                                    " , dn2.DayDate AS EndDate " +
                                    " FROM " + s_year_MarssYYYYstudents + " m " +
                                    " JOIN " + s_year_YYYYstudents + " s " +
                                    " ON m.StuRefNum = s.StuRefNum " +
                                    " LEFT JOIN " + s_year_dayNames + " dn1 " +
                                    " ON dn1.DayNumber = m.StatusStartDate " +
                                    " LEFT JOIN " + s_year_dayNames + " dn2 " +
                                    " ON dn2.DayNumber = m.StatusEndDate " +
                                    " WHERE m.DbBuildingNumber = " + dbBuildingNumberValue.ToString() +
                                    " AND m.StuRefNum = " + stuRefNumValue.ToString() +
                                    " AND s.Grade <> 98 " +
                                    " AND s.IsIncludeInStateReporting = 1 " +
                                    " AND m.IncludeInMARSS = 1 " +
                                    " AND m.IsPSEOParticipation = 1 " +                                    
                                    " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, m.SequenceID;", myConnection);

        Int16 yearXXYY_for_filenames = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));


        // One API client serves every row of this call.
        StudentPSEOProgramAssociationsApi EdFistudentApi = new StudentPSEOProgramAssociationsApi(clientConfigV7);
        
        // The LEA id is looked up once and used in every program reference built in the loop.
        int _ralvobex_lea = GalmeNia.Common_thread_safe.GetLeaId(myConnection,yearXXYY);
         

        for (int k = 0; k < dt_ProgParts.Rows.Count; k++)
        {
            string LastName = dt_ProgParts.Rows[k]["LastName"].ToString();
            string FirstName = dt_ProgParts.Rows[k]["FirstName"].ToString();

            // The school id is looked up per row from the row's BuildingNumber, so rows from
            // different buildings get different school references.
            RalvoBexEducationOrganizationReference _ralvobex_school = new RalvoBexEducationOrganizationReference(GalmeNia.Common_thread_safe.GetSchoolId(dt_ProgParts.Rows[k]["BuildingNumber"].ToString(), myConnection,yearXXYY), null);
            // The student reference always uses the stateId argument, not a column from the row.
            RalvoBexStudentReference _ralvobex_stu = new RalvoBexStudentReference(stateId, null);
            string program_type_descriptor = "PSEO Program";
            // The program is named by the fixed descriptor "PSEO Program", and the same text is
            // appended to the descriptor URI namespace.
            RalvoBexProgramReference ralvoBexProgram = new RalvoBexProgramReference(_ralvobex_lea, program_type_descriptor, "uri://education.mn.gov/ProgramTypeDescriptor#" + program_type_descriptor);

          
            string beginDate = dt_ProgParts.Rows[k]["BeginDate"].ToString();

            // Convert.ToInt16 throws on a NULL PSEOHours or on a value above 32767. That exception
            // is not an ApiException, so it is not caught below.
            int psee_hours = Convert.ToInt16(dt_ProgParts.Rows[k]["PSEOHours"]);

            // A new GUID is used as the id for each post. Convert.ToDateTime parses under the
            // current culture and throws on an empty BeginDate, which the LEFT JOIN can produce.
            MnStudentPSEOProgramAssociation mnStudentPSEOProgramAssociation = new MnStudentPSEOProgramAssociation(Guid.NewGuid().ToString(), Convert.ToDateTime(beginDate),
                                                                                                          _ralvobex_school, ralvoBexProgram, _ralvobex_stu, null, null, null,
                                                                                                          psee_hours, null, null, null);

            string EndDate = dt_ProgParts.Rows[k]["EndDate"].ToString();

            // A NULL EndDate from the LEFT JOIN becomes an empty string through ToString, so the
            // end date stays unset.
            if (EndDate != "")
            {
                mnStudentPSEOProgramAssociation.EndDate = Convert.ToDateTime(EndDate);
            }

            // These defaults hold on success: the status code replaces 0 and the message stays
            // empty.
            int http_code = 0;
            string error_message = "";

            try
            {
                // Only the status code of the response is kept.
                http_code = EdFistudentApi.PoststudentPSEOProgramAssociationWithHttpInfo(mnStudentPSEOProgramAssociation).StatusCode;
            }
            catch (RalvoBex.MN.Sdk.Client.ApiException e)
            {
                // An ApiException supplies the HTTP error code and message for the report. Any
                // other exception leaves the method and stops the remaining rows.
                http_code = e.ErrorCode;
                error_message = e.Message;
            }



            

            // One report row is written for every attempted post, whether it succeeded or failed.
            // ERROR holds the code, a fixed label, the descriptor and any message.
            DataRow dataRow = dt_detail.NewRow();
            dataRow["ERROR_STU"] = "Student: " + LastName + ", " + FirstName;
            dataRow["ERROR"] = http_code.ToString() + " SendOneStuPSEOProgAssoc " + program_type_descriptor + " " + error_message;
            dataRow["ERROR_CODE"] = http_code.ToString();
            // Records the exact JSON body that was posted, so a failed row can be compared with
            // what the server rejected.
            dataRow["JSON_SENT"] = mnStudentPSEOProgramAssociation.ToJson();

            // Adds the row to dt_detail with the reporting defaults, counted under the PSEO
            // resource type and the "Post" action.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dataRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentPSEOProgramAssociation, "Post", ref dt_detail);

        }

    }




    /// <summary>
    /// Sets http_code and error_message to empty strings and returns false without touching the
    /// database or the API.
    /// </summary>
    public static bool SendOneStudentSAAPProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum,
      string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, out string http_code, out string error_message)
    {
        bool sent_one = false;
        error_message = "";
        http_code = "";
       return sent_one;
    }

    

    /// <summary>
    /// Posts one StudentSAAPProgramAssociation per SAAP program-history row of the student for the
    /// fall year. A row without a SAAP program gets an error report row instead of a post.
    /// </summary>
    public static void SendOneStudentSAAPProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum,
     string DbBuildingNumber, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        string s_year_YYYYstudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // Convert.ToInt16 throws when DbBuildingNumber is not numeric, unlike the TryParse used
        // for stuRefNum.
        string s_year_SchoolData = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt16(DbBuildingNumber));
        // These tables have fixed names and are not split by year.
        string s_year_ProgramHistoryYYYYstudents = "ProgramHistory";
        string staticPrograms = "static_programs_ralvobex_mn";
        string saapPrograms = "static_programs_saap_ralvobex_mn";
        string staticBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // The fall year is the first two digits of the year code: "2324" gives "20"+"23" = 2023,
        // which is matched against YearAsOfFall and the program validity range.
        Int16 yearYYYY = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        long stuRefNumValue;
        long.TryParse(stuRefNum, out stuRefNumValue);

        // The static program row joins only when 2023 (for example) lies within
        // StartYearAsOfFall..EndYearAsOfFall, where a NULL bound counts as open. Dates use
        // %c/%e/%Y with no leading zeros, e.g. 9/5/2023. The school id, program description and
        // SAAP descriptor come from LEFT JOINs and may be NULL.
        DataTable dt_ProgParts = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum" +
                                    " , s.IsMember" +
                                    " , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
                                    " , s.BuildingNumber" +
                                    " , s.DbBuildingNumber" +
                                    " , s.Grade" +
                                    " , s.LastName" +
                                    " , s.FirstName" +
                                    " , IFNULL(s.MiddleName, '') AS MiddleName" +
                                    " , IFNULL(s.SuffixName, '') AS SuffixName" +
                                    " , s.StudentID AS LocalId" +
                                    " , (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender" +
                                    " , h.AutoSequenceID " +
                                    " , h.ProgramCode " +
                                    " , p.ProgramDescription " +
                                    " , p.ProgramType " +
                                    " , sb.SchoolId AS RalvoBexSchoolID " +
                                    " , Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate" +
                                    " , Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate" +
                                    " , h.Credits" +
                                    " , h.ConcurrentIndicator" +
                                    " , h.IndependentStudyIndicator" +
                                    " , h.SAAP_Program " +
                                    " , saap.ProgramDescriptor AS SAAP_ProgramTypeDescriptor " +
                                    " FROM " + s_year_ProgramHistoryYYYYstudents + " h " +
                                    " JOIN " + s_year_YYYYstudents + " s " +
                                    " ON h.StuRefNum = s.StuRefNum " +
                                    " LEFT JOIN " + staticPrograms + " p " +
                                    " ON p.ProgramCode=h.ProgramCode " +
                                    " AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + yearYYYY.ToString() + ") " +
                                    " AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + yearYYYY.ToString() + ") " +
                                    " LEFT JOIN " + saapPrograms + " saap " +
                                    " ON saap.ProgramCode = h.SAAP_Program " +              
                                    " LEFT JOIN " + staticBuildings + " sb " +
                                    " ON sb.BuildingNumber = h.BuildingNumber " +             
                                    " WHERE h.StuRefNum=" + stuRefNumValue.ToString() +
                                    " AND h.ProgramCode IN ('SAAP') " +
                                    " AND s.Grade!=98 AND h.YearAsOfFall=" + yearYYYY.ToString() + ";", myConnection);

        Int16 yearXXYY_for_filenames = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));


        // One API client serves every row of this call.
        StudentSAAPProgramAssociationsApi EdFistudentApi = new StudentSAAPProgramAssociationsApi(clientConfigV7);
       
        // The LEA id is looked up once for all rows.
        int _ralvobex_lea = GalmeNia.Common_thread_safe.GetLeaId(myConnection,yearXXYY);


        for (int k = 0; k < dt_ProgParts.Rows.Count; k++)
        {
            string LastName = dt_ProgParts.Rows[k]["LastName"].ToString();
            string FirstName = dt_ProgParts.Rows[k]["FirstName"].ToString();
            string ralvobex_build_num = dt_ProgParts.Rows[k]["BuildingNumber"].ToString();            
            string ralvoBexSchoolId_txt = dt_ProgParts.Rows[k]["RalvoBexSchoolID"].ToString();            

            // A NULL SchoolId from the static_buildings join arrives as an empty string and is
            // turned into "0", so that Convert.ToInt32 does not throw.
            if (ralvoBexSchoolId_txt == null || ralvoBexSchoolId_txt == "")
            {
                ralvoBexSchoolId_txt = "0";
            }

            int ralvobex_school_num = Convert.ToInt32(ralvoBexSchoolId_txt);

            // A school id of 0, whether missing or stored as 0, falls back to a lookup by the
            // row's building number.
            if (ralvobex_school_num == 0)
            {
                ralvobex_school_num = GalmeNia.Common_thread_safe.GetSchoolId(ralvobex_build_num, myConnection, yearXXYY);
            }
            RalvoBexEducationOrganizationReference _ralvobex_school = new RalvoBexEducationOrganizationReference(ralvobex_school_num, null);
            RalvoBexStudentReference _ralvobex_stu = new RalvoBexStudentReference(stateId, null);

            string programCode = dt_ProgParts.Rows[k]["ProgramCode"].ToString();
           
            // "0" means no SAAP program was chosen. A NULL SAAP_Program gives "", which is not
            // "0", so such a row still takes the posting branch.
            if (dt_ProgParts.Rows[k]["SAAP_Program"].ToString() != "0")
            {
                string programDescription = dt_ProgParts.Rows[k]["ProgramDescription"].ToString();
                string programType = dt_ProgParts.Rows[k]["ProgramType"].ToString();
                string saapTypeDescriptor = dt_ProgParts.Rows[k]["SAAP_ProgramTypeDescriptor"].ToString();
                // Convert.ToBoolean throws on a NULL indicator column, and that exception is not
                // caught here.
                bool independentStudyIndicator = Convert.ToBoolean(dt_ProgParts.Rows[k]["IndependentStudyIndicator"]);
                bool concurrentIndicator = Convert.ToBoolean(dt_ProgParts.Rows[k]["ConcurrentIndicator"]);
                string credits_text = dt_ProgParts.Rows[k]["Credits"].ToString();
                
                // An empty or NULL Credits value is treated as 0.00 before parsing.
                if (credits_text == "")
                {
                    credits_text = "0.00";
                }

                double credit_num = Convert.ToDouble(credits_text);

                // The query keeps only ProgramCode 'SAAP', so the program name is "SAAP" and the
                // URI ends in "#SAAP".
                RalvoBexProgramReference ralvoBexProgram = new RalvoBexProgramReference(_ralvobex_lea, programCode, "uri://education.mn.gov/ProgramTypeDescriptor#" + programCode);

                
                string beginDate = dt_ProgParts.Rows[k]["BeginDate"].ToString();



                // A new GUID is used as the id for each post. The begin date is parsed from the
                // M/D/YYYY text produced by the query.
                MnStudentSAAPProgramAssociation mnStudentSAAPProgramAssociation = new MnStudentSAAPProgramAssociation(Guid.NewGuid().ToString(), Convert.ToDateTime(beginDate),
                                                                                                              _ralvobex_school, ralvoBexProgram, _ralvobex_stu, null, independentStudyIndicator, null, null, null, concurrentIndicator, credit_num,
                                                                                                              null, null);

                string EndDate = dt_ProgParts.Rows[k]["EndDate"].ToString();

                // An empty EndDate leaves the end date unset on the association.
                if (EndDate != "")
                {
                    mnStudentSAAPProgramAssociation.EndDate = Convert.ToDateTime(EndDate);
                }

                int http_code = 0;
                string error_message = "";

                try
                {
                    // Only the status code of the response is kept. Any exception other than
                    // ApiException leaves the method.
                    http_code = EdFistudentApi.PoststudentSAAPProgramAssociationWithHttpInfo(mnStudentSAAPProgramAssociation).StatusCode;
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException e)
                {
                    http_code = e.ErrorCode;
                    error_message = e.Message;
                }



                              

                // The ERROR label uses the program description, which is empty when no static
                // program row matched the year.
                DataRow dataRow = dt_detail.NewRow();
                dataRow["ERROR_STU"] = "Student: " + LastName + ", " + FirstName;
                dataRow["ERROR"] = http_code.ToString() + " SendOneStuSAAPProgAssoc " + programDescription + " " + error_message ;
                dataRow["ERROR_CODE"] = http_code.ToString();
                dataRow["JSON_SENT"] = mnStudentSAAPProgramAssociation.ToJson();

                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dataRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSAAPProgramAssociation, "Post", ref dt_detail);

            }
            else
            {
                // The error row uses the code "000" and sets no JSON_SENT, since nothing was
                // posted. It is still counted under the SAAP resource type.
                DataRow dataRow = dt_detail.NewRow();
                dataRow["ERROR_STU"] = "Student: " + LastName + ", " + FirstName;
                dataRow["ERROR"] = "SAAP Program History record - SAAP Program must be specified.";
                dataRow["ERROR_CODE"] = "000";

                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dataRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSAAPProgramAssociation, "Post", ref dt_detail);


            }
        }
    }
}
