/*
 * Posts one student's program associations for one school year to the RalvoBex MN API and records
 * each attempt in a caller-owned report table. Each sender queries ProgramHistory joined to that
 * year's Students table and to program, descriptor and building lookups, filtered to one program
 * code ('Homeless', 'SLIPA' or 'PSEO_conc'). It then builds an SDK resource from every returned
 * row, posts it, and writes the status, message and sent JSON into dt_detail. The school id comes
 * from the building lookup, or from GalmeNia.Common_thread_safe.GetSchoolId when that lookup is
 * empty. The bool-returning PSEO entry points collect rows in a fresh table, count the rows
 * flagged as HTTP errors, merge the rows into the caller's table, and return true when none
 * failed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Security.Cryptography;

using ZENRETIX;
using MySql.Data.MySqlClient;
using System.Dynamic;
using System.Web.UI.WebControls;
using System.Transactions;
using MySql.Data;


public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    #region Program Associations (Title I, Title III, Homeless, PSEO, Etc.)

    /// <summary>
    /// Posts one homeless program association per matching ProgramHistory row for a single student
    /// and year, adding one report row to dt_detail per post. yearXXYY is a four-digit span such as
    /// "2324", where the first two digits give the fall year and the last two the spring year. Only
    /// RalvoBex.MN.Sdk.Client.ApiException is caught per row; any other exception (for example, date or
    /// boolean parsing) ends the loop and skips the remaining rows.
    /// </summary>
    public static void SendOneStudentHomelessProgramAssociations(MySqlConnection myConnection,
                                                                       string stateId,
                                                                       string stuRefNum,
                                                                       string DbBuildingNumber,
                                                                       string yearXXYY,
                                                                       RalvoBex.MN.Sdk.Client.Configuration clientConfigV7,
                                                                       ref DataTable dt_detail)
    {
        // Times the local work done before each post. It is restarted after every report row, so
        // the first row's ZENRETIX_RunDuration includes the query and the LEA lookup, and each
        // later row covers only the time since the previous report row.
        System.Diagnostics.Stopwatch zenretix_stopwatch = System.Diagnostics.Stopwatch.StartNew();

        string StudentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        // Convert.ToInt16 throws on a non-numeric or out-of-range DbBuildingNumber, so a bad
        // building number stops the method before any query runs.
        string SysInfoSchoolDataTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt16(DbBuildingNumber));

        string PATablename = "ProgramHistory";
        string ProgramLookupTablename = "static_programs_ralvobex_mn";
        string HomelessLookupTablename = "static_programs_homeless_primaryNightTimeResidence_ralvobex_mn";
        string staticBuildingTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // The fall year is built from the first two digits: "2324" gives "2023" and then 2023.
        // Substring throws when yearXXYY has fewer than two characters.
        short yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));


        // The inner JOIN drops history rows with no student in the year's Students table. The
        // program LEFT JOIN matches only lookup rows whose fall-year range covers yearAsOfFall,
        // and a NULL bound leaves that side open; with no match, ProgramDescription and
        // ProgramType come back empty. stuRefNum is escaped and quoted, and null becomes an empty
        // string. Grade 98 students are excluded. Dates are formatted month-first without leading
        // zeros (for example 9/5/2023) for DateTime.Parse below.
        string sqlCommands = "Select " +
            "s.StuRefNum " +
            ", s.IsMember " +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
            ", s.BuildingNumber " +  //building number is the ExternalBuildingNumber for ZENRETIX and the DbBuildingNumber for other vendors
            ", s.DbBuildingNumber " + //this is the DbBuildingNumber in all vendors
            ", s.Grade " +
            ", s.LastName " +
            ", s.FirstName " +
            ", IFNULL(s.MiddleName, '') AS MiddleName " +
            ", IFNULL(s.SuffixName, '') AS SuffixName " +
            ", s.StudentID AS LocalId " +
            ", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender " +
            ", h.AutoSequenceID " + //required 
            ", h.ProgramCode " +    //required
            ", p.ProgramDescription " + //required
            ", p.ProgramType " +    //required
            ", sb.SchoolId AS RalvoBexSchoolID " +
            ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
            ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
            ", h.PrimaryNightTimeResidence  " +
            ", pnr.ResidenceDescription AS PrimaryNightTimeResidenceDescriptor " +
            ", h.UnaccompaniedYouth " +
            " FROM " + PATablename + " h " +
            " JOIN " + StudentsTablename + " s ON h.StuRefNum = s.StuRefNum " +
            " LEFT JOIN " +
                ProgramLookupTablename + " p ON p.ProgramCode=h.ProgramCode " +
                " AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + yearAsOfFall.ToString() + ") " +
                " AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + yearAsOfFall.ToString() + ") " +
            " LEFT JOIN " + HomelessLookupTablename + " pnr ON pnr.ResidenceCode = h.PrimaryNightTimeResidence " +
            " LEFT JOIN " + staticBuildingTablename + " sb ON sb.BuildingNumber = h.BuildingNumber" +
            " WHERE h.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "' AND h.ProgramCode IN ('Homeless') " +
            " AND s.Grade!=98 " +
            " AND h.YearAsOfFall=" + yearAsOfFall.ToString() +
            ";";

        // An empty result means the loop never runs and nothing is added to dt_detail.
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlCommands, myConnection);

        // Spring year from the last two digits: "2324" gives 2024.
        short schoolYearShort = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // A single API proxy is built from clientConfigV7 and reused for every row's post.
        var proxyStudentHomelessProgramAssociations = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentHomelessProgramAssociationsApi(clientConfigV7);

        Dictionary<string, string> info_headers = new Dictionary<string, string>();

        // These hold the timing and retry values read from the last response headers and are
        // copied into every report row. They are only assigned when a post returns a header
        // dictionary.
        string api_RunDuration = "";
        string api_RetriesInvoked = "";
        string api_HttpStatusCodes = "";

        // The LEA organization id is fetched once and used as the owning educationOrganizationId
        // of each row's program reference.
        int int_leaRalvoBexOrgId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        for (int rowNdx = 0; rowNdx < dt.Rows.Count; rowNdx++)
        {

            string err_lastName = dt.Rows[rowNdx]["LastName"].ToString();
            string err_firstName = dt.Rows[rowNdx]["FirstName"].ToString();
            string building_number = dt.Rows[rowNdx]["BuildingNumber"].ToString();

            // A NULL SchoolId from the building LEFT JOIN arrives as DBNull, whose ToString is
            // empty. It is mapped to "0" so that the fallback below runs.
            string skoleId_string = dt.Rows[rowNdx]["RalvoBexSchoolID"].ToString();
            if (skoleId_string == null || skoleId_string == "")
            {
                skoleId_string = "0";
            }
            int schoolId_out;
            // Convert.ToInt32 throws on a non-numeric value. This is not an ApiException, so it
            // would end the loop.
            schoolId_out = (Convert.ToInt32(skoleId_string));

            // With no school id from the static building table, the id is looked up from the
            // student's BuildingNumber for the same year.
            if (schoolId_out == 0)
            {
                schoolId_out = GalmeNia.Common_thread_safe.GetSchoolId(building_number, myConnection, yearXXYY);
            }

            var ralvoBexEducationOrganizationReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(schoolId: schoolId_out);

            // The student reference uses the stateId argument, not row data, so every posted row
            // points at the same student.
            var ralvoBexStudentReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference(studentUSI: stateId);

            // Rows whose ProgramCode is "N" produce neither a post nor a report row.
            if (dt.Rows[rowNdx]["ProgramCode"].ToString() != "N")
            {
                string programDescription = dt.Rows[rowNdx]["ProgramDescription"].ToString();
                string programType = dt.Rows[rowNdx]["ProgramType"].ToString();

                var ralvoBexProgramReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexProgramReference(educationOrganizationId: int_leaRalvoBexOrgId,
                                                                     name: programDescription,
                                                                     programType: "uri://education.mn.gov/ProgramTypeDescriptor#" + programType
                    );

                string dt_BeginDate = dt.Rows[rowNdx]["BeginDate"].ToString();

                // DateTime.Parse uses the current culture and throws on an empty BeginDate (a NULL
                // column). That escapes the ApiException handler and stops the remaining rows.
                var newStudentHomelessProgramAssociation = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentHomelessProgramAssociation(id: default(Guid).ToString(),
                                                                                               educationOrganizationReference: ralvoBexEducationOrganizationReference,
                                                                                               programReference: ralvoBexProgramReference,
                                                                                               studentReference: ralvoBexStudentReference,
                                                                                               beginDate: DateTime.Parse(dt_BeginDate)
                                                                                           );

                // A NULL EndDate comes back as an empty string, and the EndDate property is then
                // left unset.
                string dt_EndDate = dt.Rows[rowNdx]["EndDate"].ToString();
                if (dt_EndDate != "")
                {
                    newStudentHomelessProgramAssociation.EndDate = DateTime.Parse(dt_EndDate);
                }

                string primaryNightTimeResidence = dt.Rows[rowNdx]["PrimaryNightTimeResidence"].ToString();
                // Code "0" means no residence descriptor is sent. Otherwise the raw
                // PrimaryNightTimeResidence code, not the joined description, is appended to the
                // descriptor URI.
                if (primaryNightTimeResidence != "0")
                {
                    newStudentHomelessProgramAssociation.HomelessPrimaryNighttimeResidenceDescriptor = "uri://education.mn.gov/HomelessPrimaryNighttimeResidenceDescriptor#" + primaryNightTimeResidence;

                }
                // Convert.ToBoolean turns nonzero numbers or a true bool into true. A NULL column
                // (DBNull) throws InvalidCastException, which ends the loop.
                Boolean unaccompaniedYouth = Convert.ToBoolean(dt.Rows[rowNdx]["UnaccompaniedYouth"]);
                newStudentHomelessProgramAssociation.HomelessUnaccompaniedYouth = unaccompaniedYouth;

                // http_code stays 0 only if the post neither returns nor throws an ApiException. A
                // success stores the response status, and an ApiException stores its ErrorCode and
                // message, so either path still reaches the report row.
                int http_code = 0;
                string error_message = "";
                try
                {
                    var apiResponse = proxyStudentHomelessProgramAssociations.PoststudentHomelessProgramAssociationWithHttpInfo(newStudentHomelessProgramAssociation);
                    http_code = apiResponse.StatusCode;
                    Dictionary<string, string> info = (Dictionary<string, string>)apiResponse.Headers;

                    if (info != null)
                    {
                        // TryGetValue sets the out variable to null when a header is absent.
                        info.TryGetValue("ElapsedMilliseconds", out api_RunDuration);
                        info.TryGetValue("RetriesInvoked", out api_RetriesInvoked);
                        info.TryGetValue("HttpStatusCodes", out api_HttpStatusCodes);
                    }
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException e)
                {
                    http_code = e.ErrorCode;
                    error_message = e.Message;
                }

                // A report row is written for both successes and API failures. ERROR always starts
                // with the status code and method tag, so on success it holds only the code, tag
                // and program description.
                DataRow dt_row = dt_detail.NewRow();
                dt_row["ERROR_STU"] = "Student: " + err_lastName + ", " + err_firstName;
                dt_row["ERROR"] = http_code + " SendOneStuHomelessProgAssoc " + programDescription + " " + error_message;
                dt_row["ERROR_CODE"] = http_code.ToString();
                dt_row["JSON_SENT"] = newStudentHomelessProgramAssociation.ToJson();
                dt_row["API_RunDuration"] = api_RunDuration;
                dt_row["RetriesInvoked"] = api_RetriesInvoked;
                dt_row["HttpStatusCodes"] = api_HttpStatusCodes;
                dt_row["ZENRETIX_RunDuration"] = zenretix_stopwatch.ElapsedMilliseconds.ToString();
                // Restarting here makes the next row's ZENRETIX_RunDuration measure only that
                // row's preparation and post.
                zenretix_stopwatch.Restart();

                // The row is handed, with dt_detail by ref, to the reporting helper, tagged as a
                // StudentHomelessProgramAssociation Post.
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dt_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentHomelessProgramAssociation, IxteZa.Reporting.RequestType.Post, ref dt_detail);

            } //end not semops course

        } //end for each data

    } //end SendOneStudentHomelessProgramAssociations


    /// <summary>
    /// Posts one StudentLanguageInstructionProgramAssociation for each 'SLIPA' ProgramHistory row
    /// of one student and year, logging each post to dt_detail. Unlike the homeless sender, it uses
    /// a fixed "English Learner" program reference, skips rows with no BeginDate instead of failing
    /// on them, and never restarts its stopwatch, so ZENRETIX_RunDuration is cumulative from the
    /// start of the call. Only ApiException is caught per row; a parse or conversion error ends the
    /// loop.
    /// </summary>
    public static void SendOneStudentLanguageInstructionProgramAssociations(MySqlConnection myConnection,
                                            string stateId,
                                            string stuRefNum,
                                            string DbBuildingNumber,
                                            ref DataTable dt_AllDescriptors,
                                            string yearXXYY,
                                            RalvoBex.MN.Sdk.Client.Configuration clientConfigV7,
                                            ref DataTable dt_detail)
    {
        System.Diagnostics.Stopwatch zenretix_stopwatch = System.Diagnostics.Stopwatch.StartNew();
        string StudentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        // Convert.ToInt16 throws on a non-numeric DbBuildingNumber before any query runs.
        string SysInfoSchoolDataTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt16(DbBuildingNumber));

        string PATablename = "ProgramHistory";
        string ProgramLookupTablename = "static_programs_ralvobex_mn";
        string LipsLookupTablename = "static_languageInstructionProgramServices_MN";
        string staticBuildingTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // "2324" gives 2023, the fall year used in both the lookup range checks and the
        // YearAsOfFall filter.
        short yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // This has the same join and filter shape as the homeless query, plus the language
        // instruction service lookup. An unmatched service code leaves ProgramServiceDescriptor
        // empty.
        string sqlCommands = "Select " +
            "s.StuRefNum" +
            ", s.IsMember" +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
            ", s.BuildingNumber" +  //building number is the ExternalBuildingNumber for ZENRETIX and the DbBuildingNumber for other vendors
            ", s.DbBuildingNumber" + //this is the DbBuildingNumber in all vendors
            ", s.Grade" +
            ", s.LastName" +
            ", s.FirstName" +
            ", IFNULL(s.MiddleName, '') AS MiddleName" +
            ", IFNULL(s.SuffixName, '') AS SuffixName" +
            ", s.StudentID AS LocalId" +
            ", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender" +
            ", h.AutoSequenceID " +    //required
            ", h.ProgramCode " +       //required
            ", p.ProgramDescription " +    //required
            ", p.ProgramType " +       //required
            ", sb.SchoolId AS RalvoBexSchoolID" +
            ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate" +
            ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate" +
            ", h.EnglishLearnerParticipant " +
            ", h.LanguageInstructionProgramService " +
            ", lips.ProgramServiceDescriptor " +
            " FROM " + PATablename + " h" +
            " JOIN " + StudentsTablename + " s ON h.StuRefNum = s.StuRefNum" +
            " LEFT JOIN " + ProgramLookupTablename + " p ON p.ProgramCode=h.ProgramCode " +
            "  AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + yearAsOfFall.ToString() + ") " +
            "  AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + yearAsOfFall.ToString() + ") " +
            " LEFT JOIN " + LipsLookupTablename + " lips ON lips.ProgramServiceCode = h.LanguageInstructionProgramService" +
            " LEFT JOIN " + staticBuildingTablename + " sb ON sb.BuildingNumber = h.BuildingNumber" +
            " WHERE h.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "' AND h.ProgramCode IN ('SLIPA') " + //EL Service 
            " AND s.Grade!=98 " +
            " AND h.YearAsOfFall=" + yearAsOfFall.ToString() +
            ";";

        // An empty result adds nothing to dt_detail.
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlCommands, myConnection);

        // Both years are derived from the two-digit span: "2324" gives 2024 and 2023.
        short schoolYearShortXX = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        short yearWhenCreated = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        var proxyStudentLanguageInstructionProgramAssociations = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentLanguageInstructionProgramAssociationsApi(clientConfigV7);

        Dictionary<string, string> info_headers = new Dictionary<string, string>();
        string api_RunDuration = "";
        string api_RetriesInvoked = "";
        string api_HttpStatusCodes = "";

        // The LEA id is read once per call and owns the fixed English Learner program reference.
        int int_leaRalvoBexOrgId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        for (int rowNdx = 0; rowNdx < dt.Rows.Count; rowNdx++)
        {
            string err_lastName = dt.Rows[rowNdx]["LastName"].ToString();
            string err_firstName = dt.Rows[rowNdx]["FirstName"].ToString();

            string building_number_string = dt.Rows[rowNdx]["BuildingNumber"].ToString();

            // A NULL or empty SchoolId becomes "0" and triggers the building-number lookup below.
            // Convert.ToInt32 throws on non-numeric text.
            string schoolId_string = dt.Rows[rowNdx]["RalvoBexSchoolID"].ToString();
            if (schoolId_string == null || schoolId_string == "")
            {
                schoolId_string = "0";
            }
            int schoolId_out;
            schoolId_out = (Convert.ToInt32(schoolId_string));

            if (schoolId_out == 0)
            {
                schoolId_out = GalmeNia.Common_thread_safe.GetSchoolId(building_number_string, myConnection, yearXXYY);
            }

            var ralvoBexEducationOrganizationReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(schoolId: schoolId_out);

            var ralvoBexStudentReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference(studentUSI: stateId);

            // The program reference is the same for every row: the LEA id, the name "English
            // Learner" and its type descriptor URI.
            var ralvoBexProgramReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexProgramReference(
                educationOrganizationId: int_leaRalvoBexOrgId,
                name: "English Learner",
                programType: "uri://education.mn.gov/ProgramTypeDescriptor#English Learner"
            );

            string dt_BeginDate = dt.Rows[rowNdx]["BeginDate"].ToString();
            // Rows with a NULL begin date are skipped entirely, with no post and no report row.
            if (dt_BeginDate != "")
            {
                // Convert.ToBoolean throws on a NULL EnglishLearnerParticipant. That is not caught
                // and stops the remaining rows.
                Boolean dt_EnglishLearnerParticipant = Convert.ToBoolean(dt.Rows[rowNdx]["EnglishLearnerParticipant"]);

                //Language Instruction Program Service
                var newStudentLanguageInstructionProgramAssociation = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentLanguageInstructionProgramAssociation(
                     id: default(Guid).ToString(),
                     educationOrganizationReference: ralvoBexEducationOrganizationReference,
                     programReference: ralvoBexProgramReference,
                     studentReference: ralvoBexStudentReference,
                     beginDate: DateTime.Parse(dt_BeginDate),
                     englishLearnerParticipant: dt_EnglishLearnerParticipant
                );

                // An empty EndDate leaves the property unset. Otherwise it is parsed with the
                // current culture, so the month-first text from the query must match it.
                string dt_EndDate = dt.Rows[rowNdx]["EndDate"].ToString();
                if (dt_EndDate != "")
                {
                    newStudentLanguageInstructionProgramAssociation.EndDate = DateTime.Parse(dt_EndDate);
                }

                string lang_ins_program_service = dt.Rows[rowNdx]["LanguageInstructionProgramService"].ToString();
                string programservicedescriptor = dt.Rows[rowNdx]["ProgramServiceDescriptor"].ToString();
                // The "Not Specified" descriptor sends no services list. Any other value,
                // including an empty one from an unmatched lookup, is prefixed with the
                // LanguageInstructionProgramServiceDescriptor URI and sent as a single-entry list.
                if (programservicedescriptor != "Not Specified")
                {
                    programservicedescriptor = "uri://education.mn.gov/LanguageInstructionProgramServiceDescriptor#" + programservicedescriptor;
                    var newLanguageInstructionProgramServicesList = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService>();

                    var desc = programservicedescriptor;
                    var lipsLanguageInstructionProgramService = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService(
                        languageInstructionProgramServiceDescriptor: desc
                    );
                    newLanguageInstructionProgramServicesList.Add(lipsLanguageInstructionProgramService);

                    if (newLanguageInstructionProgramServicesList.Count > 0)
                    {
                        newStudentLanguageInstructionProgramAssociation.LanguageInstructionProgramServices = newLanguageInstructionProgramServicesList; ;
                    }
                } //end not content standard

                int http_code = 0;
                string error_message = "";
                try
                {
                    // The header values are cleared before each post. A post that throws therefore
                    // leaves them as empty strings instead of carrying over the previous row's
                    // values.
                    info_headers.Clear();
                    api_RunDuration = "";
                    api_RetriesInvoked = "";
                    api_HttpStatusCodes = "";

                    var apiResponse = proxyStudentLanguageInstructionProgramAssociations.PoststudentLanguageInstructionProgramAssociationWithHttpInfo(newStudentLanguageInstructionProgramAssociation);
                    http_code = apiResponse.StatusCode;
                    // The cast assumes the SDK returns its headers as a Dictionary<string,
                    // string>. A null dictionary leaves the three values empty.
                    info_headers = (Dictionary<string, string>)apiResponse.Headers;
                    if (info_headers != null)
                    {
                        info_headers.TryGetValue("ElapsedMilliseconds", out api_RunDuration);
                        info_headers.TryGetValue("RetriesInvoked", out api_RetriesInvoked);
                        info_headers.TryGetValue("HttpStatusCodes", out api_HttpStatusCodes);
                    }

                }
                catch (RalvoBex.MN.Sdk.Client.ApiException e)
                {
                    // ApiException is recorded rather than rethrown, so a failed post still
                    // produces a report row and the loop moves on.
                    http_code = e.ErrorCode;
                    error_message = e.Message;
                }

                // ERROR carries the status code and method tag even on success. The reporting
                // helper receives the row with dt_detail by ref, tagged as a
                // StudentLanguageInstructionProgramAssociation Post.
                DataRow dt_row = dt_detail.NewRow();
                dt_row["ERROR_STU"] = "Student: " + err_lastName + ", " + err_firstName;
                dt_row["ERROR"] = http_code + " SendOneStuLanguageInstructionProgAssoc " + error_message;
                dt_row["ERROR_CODE"] = http_code.ToString();
                dt_row["JSON_SENT"] = newStudentLanguageInstructionProgramAssociation.ToJson();
                dt_row["API_RunDuration"] = api_RunDuration;
                dt_row["RetriesInvoked"] = api_RetriesInvoked;
                dt_row["HttpStatusCodes"] = api_HttpStatusCodes;
                dt_row["ZENRETIX_RunDuration"] = zenretix_stopwatch.ElapsedMilliseconds.ToString();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dt_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociation, IxteZa.Reporting.RequestType.Post, ref dt_detail);

            }//end content standard
        } // end for each row

    } //end SendOneStudentLanguageInstructionProgramAssociations

    // Neglected or Delinquent(formally Lead)
    [Obsolete("No Longer Used in MN ?", true)]
    public static void SendOneStudentNeglectedOrDelinquentProgramAssociations(MySqlConnection myConnection,
                                                                               string stateId,
                                                                               string stuRefNum,
                                                                               string dbBldgNum,
                                                                               string yearXXYY,
                                                                               RalvoBex.MN.Sdk.Client.Configuration clientConfigV7,
                                                                               ref DataTable dt_detail)
    {
    } //end SendOneStudentNeglectedOrDelinquentProgramAssociations

    /// <summary>
    /// Entry point for one student's PSEO concurrent associations. It resolves the student's
    /// building, runs the sender into a private table, and reports the outcome through its out
    /// values and return value. http_code ends as the ERROR_CODE of the last logged row, whatever
    /// its status, and error_message as the ERROR of the last row counted as an error. For example,
    /// rows logged with codes 201, 400 and 201, where only the middle row has IS_ERROR "Y" and
    /// passes IsHttpError, give http_code "201", the 400 row's message, and false.
    /// </summary>
    public static bool SendOneStudentPSEOConcurrentProgramAssociations(MySqlConnection myConnection,
                                                            string stateId,
                                                            string stuRefNum,
                                                            string yearXXYY,
                                                            RalvoBex.MN.Sdk.Client.Configuration clientConfigV7,
                                                            ref DataTable dt_detail,
                                                            out string http_code,
                                                            out string error_message)
    {
        // A fresh log table keeps the error scan limited to this student's rows rather than
        // anything already in the caller's dt_detail.
        var dt_threadDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // The building number is resolved from StuRefNum for the year. The overload converts it
        // with Convert.ToInt16, so a non-numeric result throws there.
        string dbBldgNum = ralvobex_zenretix.GetDbBuildingNumberFromStuRefNum(myConnection, stuRefNum, yearXXYY);

        SendOneStudentPSEOConcurrentProgramAssociations(myConnection, stateId, stuRefNum, dbBldgNum, yearXXYY, clientConfigV7, ref dt_threadDetail);

        int intErrorCount = 0;
        error_message = "";
        http_code = "";

        // With no rows logged (no matching history rows), http_code and error_message stay empty
        // and the method returns true.
        if (dt_threadDetail.Rows.Count > 0)
        {
            for (int i_err = 0; i_err < dt_threadDetail.Rows.Count; i_err++)
            {
                string isError = dt_threadDetail.Rows[i_err]["IS_ERROR"].ToString();
                string thisHttpCode = dt_threadDetail.Rows[i_err]["ERROR_CODE"].ToString();
                http_code = thisHttpCode;

                // A row counts only when it is flagged "Y" and its code is classed as an HTTP
                // error. A flagged row with a non-error code does not fail the call.
                if (isError == "Y" && PrinoTec.RalvoBexEvents.IsHttpError(thisHttpCode))
                {
                    intErrorCount += 1;
                    error_message = dt_threadDetail.Rows[i_err]["ERROR"].ToString();
                }
            }
        }

        // The scanned rows are merged into the caller's table only after counting, so the caller
        // receives them whether or not any failed.
        dt_detail.Merge(dt_threadDetail);

        return intErrorCount == 0;
    }
    /// <summary>
    /// Posts one MnStudentPSEOConcurrentProgramAssociation for each 'PSEO_conc' ProgramHistory row
    /// of one student and year. It follows the same per-row path as the homeless sender but sends
    /// no descriptors and logs no header timing or stopwatch columns. Only ApiException is caught
    /// per row; an empty BeginDate or a non-numeric school id throws and stops the loop.
    /// </summary>
    public static void SendOneStudentPSEOConcurrentProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string StudentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        // Convert.ToInt16 throws here if DbBuildingNumber is not numeric, before the query runs.
        string SysInfoSchoolDataTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt16(DbBuildingNumber));

        string PATablename = "ProgramHistory";
        string ProgramLookupTablename = "static_programs_ralvobex_mn"; 
        string staticBuildingTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // "2324" gives 2023, which filters ProgramHistory.YearAsOfFall and picks the program
        // lookup rows in range.
        short yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // Same join shape as the other senders, without a descriptor lookup. An unmatched program
        // lookup leaves the description and type empty, and the program reference then carries an
        // empty name and a URI ending in '#'.
        string sqlCommands = "Select " +
            "s.StuRefNum" +
            ", s.IsMember" +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
            ", s.BuildingNumber" +  //building number is the ExternalBuildingNumber for ZENRETIX and the DbBuildingNumber for other vendors
            ", s.DbBuildingNumber" + //this is the DbBuildingNumber in all vendors
            ", s.Grade" +
            ", s.LastName" +
            ", s.FirstName" +
            ", IFNULL(s.MiddleName, '') AS MiddleName" +
            ", IFNULL(s.SuffixName, '') AS SuffixName" +
            ", s.StudentID AS LocalId" +
            ", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender" +
            ", h.AutoSequenceID " + //required h.
            ", h.ProgramCode " +    //required
            ", p.ProgramDescription " + //required
            ", p.ProgramType " +    //required
            ", sb.SchoolId AS RalvoBexSchoolID" +
            ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate" +
            ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate" +
            " FROM " + PATablename + " h " +
            " JOIN " + StudentsTablename + " s ON h.StuRefNum = s.StuRefNum" +
            " LEFT JOIN " + ProgramLookupTablename + " p ON p.ProgramCode=h.ProgramCode " +
                " AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + yearAsOfFall.ToString() + ") " +
                " AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + yearAsOfFall.ToString() + ") " +
            " LEFT JOIN " + staticBuildingTablename + " sb ON sb.BuildingNumber = h.BuildingNumber" +
            " WHERE h.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "' AND h.ProgramCode IN ('PSEO_conc') " +
            " AND s.Grade!=98 " +
            " AND h.YearAsOfFall=" + yearAsOfFall.ToString() +
            ";";

        // An empty result adds no rows, so the bool wrapper above returns true with empty out
        // values.
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlCommands, myConnection);

        short schoolYearShortXX = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // The proxy and the LEA id below are created once and shared by every row.
        var proxyProgApi = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentPSEOConcurrentProgramAssociationsApi(clientConfigV7);

        int int_leaRalvoBexOrgId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        for (int rowNdx = 0; rowNdx < dt.Rows.Count; rowNdx++)
        {
            string err_lastName = dt.Rows[rowNdx]["LastName"].ToString();
            string err_firstName = dt.Rows[rowNdx]["FirstName"].ToString();
            string building_number = dt.Rows[rowNdx]["BuildingNumber"].ToString();

            // A NULL SchoolId from the building lookup becomes "0", which sends the lookup to
            // GetSchoolId by building number for the same year.
            string skoleId_string = dt.Rows[rowNdx]["RalvoBexSchoolID"].ToString();
            if (skoleId_string == null || skoleId_string == "")
            {
                skoleId_string = "0";
            }
            int schoolId_out;
            schoolId_out = (Convert.ToInt32(skoleId_string));

            if (schoolId_out == 0)
            {
                schoolId_out = GalmeNia.Common_thread_safe.GetSchoolId(building_number, myConnection, yearXXYY);
            }

            var ralvoBexEducationOrganizationReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(schoolId: schoolId_out);

            var ralvoBexStudentReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference(studentUSI: stateId);

            // Rows whose ProgramCode is "N" are neither posted nor logged.
            if (dt.Rows[rowNdx]["ProgramCode"].ToString() != "N")
            {
                string programDescription = dt.Rows[rowNdx]["ProgramDescription"].ToString();
                string programType = dt.Rows[rowNdx]["ProgramType"].ToString();

                var ralvoBexProgramReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexProgramReference(educationOrganizationId: int_leaRalvoBexOrgId,
                                                                                                     name: programDescription,
                                                                                                     programType: "uri://education.mn.gov/ProgramTypeDescriptor#" + programType
                    );

                string dt_BeginDate = dt.Rows[rowNdx]["BeginDate"].ToString();

                // BeginDate is parsed with the current culture and throws on an empty value. That
                // propagates out, skipping the remaining rows.
                var newApi = new RalvoBex.MN.Sdk.Models.Resources.MnStudentPSEOConcurrentProgramAssociation(
                                                                               id: default(Guid).ToString(),
                                                                               educationOrganizationReference: ralvoBexEducationOrganizationReference,
                                                                               programReference: ralvoBexProgramReference,
                                                                               studentReference: ralvoBexStudentReference,
                                                                               beginDate: DateTime.Parse(dt_BeginDate)
                                                                           );

                string dt_EndDate = dt.Rows[rowNdx]["EndDate"].ToString();
                // A NULL end date leaves EndDate unset, so the association is sent as open-ended.
                if (dt_EndDate != "")
                {
                    newApi.EndDate = DateTime.Parse(dt_EndDate);
                }

                int http_code = 0;
                string error_message = "";
                // A success records the response status. An ApiException records its code and
                // message, and the row is still logged.
                try
                {
                    var apiResponse = proxyProgApi.PoststudentPSEOConcurrentProgramAssociationWithHttpInfo(newApi);
                    http_code = apiResponse.StatusCode;
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException e)
                {
                    http_code = e.ErrorCode;
                    error_message = e.Message;
                }

                // ERROR starts with the status code, so a success row still carries text.
                // IS_ERROR, which the wrapper reads, is not set in this row here.
                DataRow dt_row = dt_detail.NewRow();
                dt_row["ERROR_STU"] = "Student: " + err_lastName + ", " + err_firstName;
                dt_row["ERROR"] = http_code + " SendOneStuPSEOConcurrentProgAssoc " + programDescription + " " + error_message;
                dt_row["ERROR_CODE"] = http_code.ToString();
                dt_row["JSON_SENT"] = newApi.ToJson();
                // The row goes to the reporting helper tagged as a
                // StudentPseoConcurrentProgramAssociation Post, with dt_detail passed by ref.
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dt_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentPseoConcurrentProgramAssociation, IxteZa.Reporting.RequestType.Post, ref dt_detail);

            } //end not valid

        } //end for each data
    } //end SendOneStudentPSEOConcurrentProgramAssociations


    /// <summary>
    /// Entry point for one student's PSEO associations. It follows the same pattern as the
    /// concurrent wrapper: resolve the building from StuRefNum, run the seven-argument
    /// SendOneStudentPSEOProgramAssociations into a fresh log table, then scan that table.
    /// http_code is the ERROR_CODE of the last logged row, and error_message is the ERROR of the
    /// last row flagged "Y" with a code IsHttpError accepts.
    /// </summary>
    public static bool SendOneStudentPSEOProgramAssociations(MySqlConnection myConnection,
                                                            string stateId,
                                                            string stuRefNum,
                                                            string yearXXYY,
                                                            RalvoBex.MN.Sdk.Client.Configuration clientConfigV7,
                                                            ref DataTable dt_detail,
                                                            out string http_code, out string error_message)
    {
        // A private table limits the scan to rows written by this call.
        var dt_threadDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        string dbBldgNum = ralvobex_zenretix.GetDbBuildingNumberFromStuRefNum(myConnection, stuRefNum, yearXXYY);

        // Rows are written into dt_threadDetail, not the caller's table, so nothing reaches
        // dt_detail until the merge below.
        SendOneStudentPSEOProgramAssociations(myConnection, stateId, stuRefNum, dbBldgNum, yearXXYY, clientConfigV7, ref dt_threadDetail);

        int intErrorCount = 0;
        error_message = "";
        http_code = "";

        // When the sender logs nothing, the outs stay empty and the call counts as successful.
        if (dt_threadDetail.Rows.Count > 0)
        {
            for (int i_err = 0; i_err < dt_threadDetail.Rows.Count; i_err++)
            {
                string isError = dt_threadDetail.Rows[i_err]["IS_ERROR"].ToString();
                string thisHttpCode = dt_threadDetail.Rows[i_err]["ERROR_CODE"].ToString();
                http_code = thisHttpCode;

                // Both conditions must hold for a row to count. One counted row is enough to make
                // the method return false.
                if (isError == "Y" && PrinoTec.RalvoBexEvents.IsHttpError(thisHttpCode))
                {
                    intErrorCount += 1;
                    error_message = dt_threadDetail.Rows[i_err]["ERROR"].ToString();
                }
            }
        }

        // The rows are merged into the caller's dt_detail whatever the result, so successes and
        // failures both appear in the caller's report.
        dt_detail.Merge(dt_threadDetail);

        return intErrorCount == 0;    //mark as done

    } //end SendOneStudentPSEOProgramAssociations





    #endregion Program Associations (Title I, Title III, Homeless, PSEO, Etc.)
}
