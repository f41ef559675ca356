/*
 * Sends one student's program records for a school year to a RalvoBex-style REST API. There are
 * three kinds: homeless program associations, SLIPA language instruction program associations and
 * student–parent associations. Each sender reads rows from MySQL, converts codes to descriptor
 * values through GetDescriptorURLandValue, builds a DormeRel SDK resource, posts it and writes one
 * report row per outcome into the caller's dt_detail through
 * Reporting.AddCountableRowToRalvoBexReportWithDefaults. The descriptor table and dt_detail are
 * passed by reference from call to call, so the senders share both. A final wrapper runs the
 * program-association pass into a fresh log table, derives a success flag and last error text from
 * it, then merges that log into dt_detail.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq.Expressions;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Security.Cryptography.X509Certificates;
using System.Web.ModelBinding;
using System.Web.UI.WebControls;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;
using HtmlAgilityPack;
using GalmeNia;
using SolviVex;
using IxteZa;
using PelvoDex;

//	***********************************************************************************************
//	FILE			:	ralvobex_wi.cs
//	LAST UPDATED	:	2026/03/06
//	PURPOSE			:	common functions related to RALVOBEX for ZENRETIX2021.
//
//  Tables required	:	(all)
//
//	GLOBALS			:	None.
//
//	SYSTEMS			:	ZENRETIX.
//
//***********************************************************************************************
public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Posts every homeless ('H') program history row of one student for the fall year given by
    /// yearXXYY. yearXXYY is read as two two-digit years, e.g. "2526". Each processed row adds
    /// exactly one report row: an API result, or a "000" date-validation error when the begin or
    /// end date falls outside the school calendar.
    /// </summary>
    public static void SendOneStudentHomelessProgramAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string studentsTblname = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);  // >=?=<YearXXYY= 172728
        string screfTblname = "StuContactRefOther";

        //get the school id.
        string sysInfoTblname = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt16(DbBuildingNumber));

        //Get the homeless program association info.
        string progHistoryTblname = "ProgramHistory";
        string staticProgramsTable = "static_programs_ralvobex";

        // for Year as of Fall.
        short year_int = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // The school day calendar is loaded once and reused by every begin and end date check
        // inside the loop.
        DataTable app_attnDays = Common_thread_safe.LoadDays(yearXXYY, myConnection);

        long stuRefNumValue;
        // If parsing fails, TryParse leaves 0, so the query then filters on StuRefNum 0 and
        // returns no rows. The parsed number, not the raw string, is what goes into the SQL text.
        long.TryParse(stuRefNum, out stuRefNumValue);

        //for year 2026 and newer, PrimaryNigntTimeResidence format changed from {'S', 'D', 'H', 'U', ''} to full value {'Shelters', 'Doubling Up', ...}
        string qixx_primaryResidence = "(CASE WHEN h.PrimaryNightTimeResidence = '1' THEN 'S' WHEN h.PrimaryNightTimeResidence = '2' THEN 'D' " +
            "WHEN h.PrimaryNightTimeResidence = '3' THEN 'H' WHEN h.PrimaryNightTimeResidence = '4' THEN 'U' ELSE '' END)";
        // Before 2026 the stored residence codes '1' to '4' are mapped in SQL to 'S', 'D', 'H' and
        // 'U', and any other value to an empty string; for example, a stored '2' becomes 'D'. From
        // 2026 on, the column is selected as stored. Either way, the result is the value looked up
        // as the residence descriptor further down.
        if (year_int >= 2026)
        {
            qixx_primaryResidence = "h.PrimaryNightTimeResidence";
        }

        // Joins program history to this year's student table and to the state-id table. It keeps
        // only homeless rows of this fall year, skips grade 98 and skips students whose state id
        // is empty. The program table is LEFT JOINed only to entries whose optional start and end
        // years include year_int, so ProgramDescription reads back empty when none applies.
        string query = "Select " +
            "s.StuRefNum " +
            ", s.IsMember " +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
            ", s.BuildingNumber " +
            ", s.DbBuildingNumber " +
            ", s.Grade " +
            ", s.LastName " +
            ", s.FirstName " +
            ", IFNULL(s.MiddleName, '') AS MiddleName " +
            ", IFNULL(s.SuffixName, '') AS SuffixName " +
            ", s.StudentID AS LocalId " +
            ", h.AutoSequenceID " +
            ", h.ProgramCode " +
            ", " + qixx_primaryResidence + " AS PrimaryNightTimeResidence " +
            ", h.UnaccompaniedYouth " +
            ", p.ProgramDescription " +
            ", p.ProgramType " +
            ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
            ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
            ", scro.StateId " +
            "FROM " + progHistoryTblname + " h  " +
            "JOIN " + studentsTblname + " s ON h.StuRefNum = s.StuRefNum  " +
            "JOIN " + screfTblname + " scro ON s.StuRefNum = scro.StuRefNum  " +
            "LEFT JOIN " + staticProgramsTable + " p  " +
            "ON p.ProgramCode=h.ProgramCode  " +
            "AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + year_int + ")  " +
            "AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + year_int + ")  " +
            "WHERE h.StuRefNum=" + stuRefNumValue + " AND h.ProgramCode = 'H' " +
            " AND s.Grade!=98 AND h.YearAsOfFall=" + year_int + "  AND scro.StateId <> ''" +
            " ";

        DataTable dt_app_detail = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

        // "20" plus the last two characters of yearXXYY; for "2526" this is 2026.
        short schoolStartChrono = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // One API client is created per call and reused for every row posted in the loop.
        StudentHomelessProgramAssociationsApi studentHomelessProgramAssocApi = new StudentHomelessProgramAssociationsApi(clientConfigV7);

        int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        // Each result row is handled on its own; a failure reported for one row does not stop the
        // later rows.
        for (int x = 0; x < dt_app_detail.Rows.Count; x++)
        {
            string last_name = dt_app_detail.Rows[x]["LastName"].ToString();
            string first_name = dt_app_detail.Rows[x]["FirstName"].ToString();

            // link to edfieducationorganization school id for
            RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = new RalvoBexEducationOrganizationReference(Common_thread_safe.GetSchoolId(dt_app_detail.Rows[x]["BuildingNumber"].ToString(), myConnection, yearXXYY));

            // The student reference is built from the stateId parameter, not from the StateId
            // column the query returned.
            RalvoBexStudentReference ralvoBexStudentReference = new RalvoBexStudentReference(stateId);

            string program_code = dt_app_detail.Rows[x]["ProgramCode"].ToString();

            // A row with program code "N" produces neither a resource nor a report row.
            if (program_code != "N")
            {
                string homeless_prog_descr = dt_app_detail.Rows[x]["ProgramDescription"].ToString();

                // The program type descriptor is looked up by "H" for fall years before 2026 and
                // by "Homeless" from 2026 on, the same year boundary as the residence format. For
                // example, year_int 2025 looks up "H".
                RalvoBexProgramReference ralvoBexProgramReference = new RalvoBexProgramReference(48856
                    , homeless_prog_descr
                    , GetDescriptorURLandValue("ProgramTypeDescriptor"
                    , year_int < 2026 ? "H" : "Homeless"
                    , DateTime.Now, ref dt_AllDescriptors, ref dt_detail));

                string begin_date = dt_app_detail.Rows[x]["BeginDate"].ToString();

                // BeginDate comes back from SQL as month/day/year without leading zeros, e.g.
                // 9/3/2025. It is checked against the calendar before anything is built; a failing
                // date goes to the last else branch, and nothing is posted for the row.
                if (ProgramHistory.IsValidProgramAssociationBeginDate(begin_date, app_attnDays, yearXXYY, myConnection))
                {
                    // forApi map descriptors in the RalvoBex the format has these tokens (before the "/" char): http://www...org/ + MainList `Year`Descriptor / DescriptorItem. "http://www.ralvobex.org/Descriptor/OutcomeDescriptor/participated",
                    RalvoBexStudentHomelessProgramAssociation ralvoBexStudentHomelessProgramAssociation = new RalvoBexStudentHomelessProgramAssociation(new Guid().ToString()
                        , Convert.ToDateTime(begin_date)
                        , ralvoBexEducationOrganizationReference
                        , ralvoBexProgramReference
                        , ralvoBexStudentReference
                    );

                    //now the other stuff.
                    string end_date = dt_app_detail.Rows[x]["EndDate"].ToString();

                    // The end date is checked the same way. If it fails, the association built
                    // above is dropped and only a "000" error row is written.
                    if (ProgramHistory.IsValidProgramAssociationEndDate(end_date, app_attnDays, yearXXYY, myConnection))
                    {
                        // A null EndDate reads back as an empty string, so EndDate stays unset on
                        // the resource; Convert.ToDateTime would throw on an empty string.
                        if (end_date != "")
                        {
                            ralvoBexStudentHomelessProgramAssociation.EndDate = Convert.ToDateTime(end_date);
                        }

                        string progLang = dt_app_detail.Rows[x]["PrimaryNightTimeResidence"].ToString();
                        // A residence of "Not Specified" leaves the residence descriptor unset.
                        // Any other value is looked up, including an empty string from the
                        // pre-2026 mapping.
                        if (progLang != "Not Specified")
                        {
                            ralvoBexStudentHomelessProgramAssociation.HomelessPrimaryNighttimeResidenceDescriptor = GetDescriptorURLandValue("homelessprimaryNighttimeResidenceDescriptors", progLang, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                        }

                        // Convert.ToBoolean throws on a DBNull value, so a null UnaccompaniedYouth
                        // ends the method at this row, before anything is posted for it.
                        bool unaccomYouth = Convert.ToBoolean(dt_app_detail.Rows[x]["UnaccompaniedYouth"]);
                        ralvoBexStudentHomelessProgramAssociation.HomelessUnaccompaniedYouth = unaccomYouth;

                        // send it:
                        Int32 code = 0;
                        string label = "";
                        // Only ApiException is caught: its ErrorCode and Message become the
                        // reported code and label. On success, code holds the HTTP status and
                        // label stays empty. Any other exception leaves the loop and the method.
                        try
                        {
                            code = studentHomelessProgramAssocApi.PostStudentHomelessProgramAssociationWithHttpInfo(ralvoBexStudentHomelessProgramAssociation).StatusCode;
                        }
                        catch (DormeRel.Sdk.Client.ApiException e)
                        {
                            code = e.ErrorCode;
                            label = e.Message;
                        }
                        // The report row carries the student name, the status code with the
                        // program description and the API message, and the JSON of the resource
                        // exactly as it was posted.
                        DataRow new_row = dt_detail.NewRow();
                        new_row["ERROR_STU"] = "Student: " + last_name + ", " + first_name;
                        new_row["ERROR"] = code.ToString() + " SendOneStuHomelessProgAssoc " + homeless_prog_descr + " " + label;
                        new_row["ERROR_CODE"] = code.ToString();
                        new_row["JSON_SENT"] = ralvoBexStudentHomelessProgramAssociation.ToJson();

                        // Added with the homeless resource type and the "Post" action, so the
                        // report counts it with the other homeless submissions.
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(new_row, Reporting.RalvoBexResourceTypes.StudentHomelessProgramAssociations, "Post", ref dt_detail);
                    }
                    else //invalid end date
                    {
                        DataRow new_row = dt_detail.NewRow();
                        new_row["ERROR_STU"] = "Student: " + last_name + ", " + first_name + "  End Date: " + end_date;
                        new_row["ERROR"] = "Not a valid end date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                        // "000" marks a row stopped by date validation; it never reached the API.
                        new_row["ERROR_CODE"] = "000";

                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(new_row, Reporting.RalvoBexResourceTypes.StudentHomelessProgramAssociations, "Post", ref dt_detail);
                    }
                }
                else //invalid start date
                {
                    // An invalid begin date is reported with the begin date shown after the
                    // student's name.
                    DataRow new_row = dt_detail.NewRow();
                    new_row["ERROR_STU"] = "Student: " + last_name + ", " + first_name + "  Begin Date: " + begin_date;
                    new_row["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                    new_row["ERROR_CODE"] = "000";

                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(new_row, Reporting.RalvoBexResourceTypes.StudentHomelessProgramAssociations, "Post", ref dt_detail);
                }
            }
        } // Homeless Process loop
    }

    /// <summary>
    /// Posts every SLIPA language instruction row of one student for the fall year given by
    /// yearXXYY. Each row's proficiency, monitor-year and service codes become descriptors, and
    /// IsSlipaReportable gates the row. Each row ends in exactly one report row: an API result, a
    /// not-reportable note or a date error.
    /// </summary>
    public static void SendOneStudentLanguageInstructionProgramAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection,
        string stateId, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string studentsTblname = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);  // >=?=<YearXXYY= 172728
        string screfTblname = "StuContactRefOther";

        //get the school id.
        string sysInfoTblname = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt16(DbBuildingNumber));

        //Get the LIEP program association info.
        string progHistoryTblname = "ProgramHistory";
        string staticProgramsTable = "static_programs_ralvobex";

        // for Year as of Fall.
        short year_int = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // The calendar is loaded once for all the date checks in the loop.
        DataTable app_attnDays = Common_thread_safe.LoadDays(yearXXYY, myConnection);

        long stuRefNumValue;
        // An unparsable stuRefNum becomes 0, which matches no program rows.
        long.TryParse(stuRefNum, out stuRefNumValue);

    // Like the homeless query, but it selects SLIPA rows only. It also returns the student's
    // proficiency (LepPart), monitor year and assessment year, and the row's instruction service
    // and its primary-service flag.
    string query = "Select " +
        "s.StuRefNum " +
        ", s.IsMember " +
        ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
        ", s.BuildingNumber " +
        ", s.DbBuildingNumber " +
        ", s.Grade " +
        ", s.LastName " +
        ", s.FirstName " +
        ", IFNULL(s.MiddleName, '') AS MiddleName " +
        ", IFNULL(s.SuffixName, '') AS SuffixName " +
        ", s.StudentID AS LocalId " +
        ", h.AutoSequenceID " +
        ", h.ProgramCode " +
        ", p.ProgramDescription " +
        ", p.ProgramType " +
        ", s.LepPart AS Proficiency" +
        ", s.LiepMonitorYear " +
        ", s.LiepAssessmentYear " +
        ", h.SlipaLanguageInstructionService AS LiepLanguageInstructionProgram " +
        ", h.SlipaLanguageInstructionPrimaryService AS LiepServicesPrimaryIndicator " +
        ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
        ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
        ", scro.StateId " +
        "FROM " + progHistoryTblname + " h  " +
        "JOIN " + studentsTblname + " s  ON h.StuRefNum = s.StuRefNum  " +
        "JOIN " + screfTblname + " scro ON s.StuRefNum = scro.StuRefNum  " +
        "LEFT JOIN " + staticProgramsTable + " p " +
        "ON p.ProgramCode=h.ProgramCode " +
        "     AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + year_int + ") " +
        "     AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + year_int + ")  " +
        "WHERE h.StuRefNum=" + stuRefNumValue + " AND s.Grade!=98 " +
        "AND h.ProgramCode IN ('SLIPA') AND h.YearAsOfFall=" + year_int + "  AND scro.StateId <> '' " +
        ";";

        DataTable dt_app_detail = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

        // For "2526", schoolStartChrono is 2026 and schoolEndChrono is 2025. LiepAssessmentYear
        // chooses between them when the school year reference is built.
        short schoolStartChrono = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        short schoolEndChrono = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // One client is created per call and shared by every row's post.
        StudentLanguageInstructionProgramAssociationsApi studentLanguageInstructionProgramAssociationsApi = new StudentLanguageInstructionProgramAssociationsApi(clientConfigV7);

        int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        for (int x = 0; x < dt_app_detail.Rows.Count; x++)
        {
            string last_name = dt_app_detail.Rows[x]["LastName"].ToString();
            string first_name = dt_app_detail.Rows[x]["FirstName"].ToString();

            string l_liep_proficiency_str = dt_app_detail.Rows[x]["Proficiency"].ToString();
            // The proficiency descriptor is looked up for every row, including rows later found
            // not reportable. The lookup receives dt_detail by reference.
            string l_liep_proficiency_descriptor = GetDescriptorURLandValue(
                "ProficiencyDescriptor", l_liep_proficiency_str, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

            string l_liep_monitor_year = dt_app_detail.Rows[x]["LiepMonitorYear"].ToString();
            string l_liep_monitor_year_descriptor = null;
            // A monitor year of "NA" gives a null descriptor, which becomes the first argument of
            // the assessment entry below; any other value is looked up.
            if (l_liep_monitor_year == "NA")
                l_liep_monitor_year_descriptor = null;   // don't use the "FY" descriptor! its in error.
            else
                l_liep_monitor_year_descriptor = GetDescriptorURLandValue("MonitoredDescriptor", l_liep_monitor_year, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

            string l_liep_program_service = dt_app_detail.Rows[x]["LiepLanguageInstructionProgram"].ToString();
            string l_liep_program_service_descriptor = null; ;
            // A service of "NA" gives a null descriptor, so no LanguageInstructionProgramServices
            // list is attached further down.
            if (l_liep_program_service == "NA")
                l_liep_program_service_descriptor = null;
            else
                l_liep_program_service_descriptor = GetDescriptorURLandValue("languageInstructionProgramServiceDescriptor", l_liep_program_service, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

            string program_name = dt_app_detail.Rows[x]["ProgramDescription"].ToString();

            // IsSlipaReportable decides from the raw proficiency and monitor-year strings. A row
            // that fails gets a "Not reportable for SLIPA." report row with no ERROR_CODE set.
            if (IsSlipaReportable(l_liep_proficiency_str, l_liep_monitor_year))
            {
                RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = new RalvoBexEducationOrganizationReference(Common_thread_safe.GetSchoolId(dt_app_detail.Rows[x]["BuildingNumber"].ToString(), myConnection, yearXXYY));
                RalvoBexStudentReference ralvoBexStudentReference = new RalvoBexStudentReference(stateId);

                // The program name is fixed text rather than the row's ProgramDescription. The
                // type descriptor is looked up by "LIEP" in every year.
                RalvoBexProgramReference
                    ralvoBexProgramReference = new RalvoBexProgramReference(48856
                    , "Language Instruction Education"
                    , GetDescriptorURLandValue("ProgramTypeDescriptor", "LIEP"
                    , DateTime.Now, ref dt_AllDescriptors, ref dt_detail));

                string begin_date = dt_app_detail.Rows[x]["BeginDate"].ToString();
                // The calendar check runs first; a failing begin date goes to the outermost else
                // branch, with a "000" code.
                bool validBeginDate = ProgramHistory.IsValidProgramAssociationBeginDate(begin_date, app_attnDays, yearXXYY, myConnection);
                if (validBeginDate)
                {
                    // An empty begin date that passes the calendar check gets its own "LIEP Begin
                    // Date is required." row, with no ERROR_CODE set, and no post.
                    if (begin_date != "")
                    {
                        RalvoBexStudentLanguageInstructionProgramAssociation ralvoBexStudentLanguageInstructionProgramAssociation =
                            new RalvoBexStudentLanguageInstructionProgramAssociation(new Guid().ToString(),
                            Convert.ToDateTime(begin_date),
                            ralvoBexEducationOrganizationReference,
                            ralvoBexProgramReference,
                            ralvoBexStudentReference);

                        // submit end date only if we passed the applicability checks (SLIPA)
                        string end_date = dt_app_detail.Rows[x]["EndDate"].ToString();
                        // The end date is checked only once the association exists; if it fails,
                        // the association is dropped and a "000" row is written instead.
                        bool validEndDate = ProgramHistory.IsValidProgramAssociationEndDate(end_date, app_attnDays, yearXXYY, myConnection);
                        if (validEndDate)
                        {
                            // An empty end date leaves EndDate unset, because Convert.ToDateTime
                            // would throw on an empty string.
                            if (end_date != "")
                            {
                                ralvoBexStudentLanguageInstructionProgramAssociation.EndDate = Convert.ToDateTime(end_date);
                            }

                            // An assessment year of "C" selects schoolStartChrono, and any other
                            // value selects schoolEndChrono. For "2526" these are 2026 and 2025.
                            RalvoBexSchoolYearTypeReference ralvoBexSchoolYearTypeReference =
                                new RalvoBexSchoolYearTypeReference(dt_app_detail.Rows[0]["LiepAssessmentYear"].ToString() == "C" ? schoolStartChrono : schoolEndChrono);

                            // Mapping from the 'SlipaLanguageInstructionService' to RalvoBex Overloaded, but not equal, vocab !!!! LiepLanguageInstructionProgram
                            // RalvoBex	RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment vs RalvoBexLanguageInstructionProgramService
                            //  descriptor          vs   descriptor
                            //  schoolYear               MonitoredDescriptor
                            //  assessment ID   vs       --
                            //  assessment descriptor vs   --
                            //      not usedd    vs       startDate
                            //      not used     vs       endDate


                            List<RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment> listEsa =
                                new List<RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment>();
                            // Exactly one assessment entry is attached. Its arguments are, in
                            // order: the monitored descriptor (possibly null), no identifier, the
                            // proficiency descriptor, no title and the school year reference.
                            RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment esa =
                                new RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment(
                                    l_liep_monitor_year_descriptor, // Monitored or --
                                    null, // assessmentIdentifier seems all wrong and incompatible between constructed SBAC data and a thin LEP/static_codes.EDASSESSCODE which is marginally helpful, and wrongly mapped. Validated doesnt care about this field
                                    l_liep_proficiency_descriptor, // Proficiency Status URI and "it works", no this wont throw is it the wrong field?
                                    null, // assessmentTitle
                                    ralvoBexSchoolYearTypeReference
                                );

                            listEsa.Add(esa);

                            ralvoBexStudentLanguageInstructionProgramAssociation.EnglishLanguageProficiencyAssessments = listEsa;

                            // LIEP               
                            //[66] & [67]  if ([69].hasValue) [4] Serving student who required to be monitored during grade level standards | Continuing to serve monitored students
                            //[68] if (! [69].hasValue && [70] SLIPA) = N/A

                            // EL/ELNON if ([69] is null && there is a EDYALPHACODE)      //3 = LY   // 2 = LRI 
                            // EL/ELNON if ([69] is null && there is no EDYALPCODE)       //4 = NY1   //2 = LRI       
                            //Does not qualify if !( [69].hasValue && ! [70]))
                            // validated maps SlipaLanguageInstructionService to their vocab ONLY descriptorItems as the final authority on LanguageInstructionProgramService vocab not swapped with monitored?

                            //[80] different vocab or requirements: "Blank" "RedesignatedELStudent" "NotEnglishLearner" "ProgramMonitoring" "EnglishLearner" | "separate" "Include with no accomodation" "Include to nominal extent" "Non-participant, ELIEP|not eligible due to length of instruction in duration of school"
                            // different vocab or requirements:  descriptorItems  "LanguageInstructionProgramTypeDescriptor"|LanguageInstructionProgramService 7a & 7b (NONE | GTELINSTRUCTION | IMMIGRANT)
                            //                                   vs "LanguageInstructionProgramServiceDescriptor"|LanguageInstructionProgramService 7a & 7b LIEP (GTELINSTRUCTION | IMMIGRANT | GIEP | CONTENTE)
                            List<RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService> listLiep_ProgServices = null;

                            // The service list is created only when the service descriptor was
                            // looked up, so "NA" rows post without
                            // LanguageInstructionProgramServices.
                            if (l_liep_program_service_descriptor != null)
                            {
                                // Convert.ToBoolean throws on a null primary-service flag, so such
                                // a row stops the method here.
                                bool isPrimaryIndicator = Convert.ToBoolean(dt_app_detail.Rows[x]["LiepServicesPrimaryIndicator"]);

                                listLiep_ProgServices = new List<RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService>();

                                RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService liep_service_list = new RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService(l_liep_program_service_descriptor,
                                    isPrimaryIndicator
                                    );

                                listLiep_ProgServices.Add(liep_service_list);
                                ralvoBexStudentLanguageInstructionProgramAssociation.LanguageInstructionProgramServices = listLiep_ProgServices;
                            }

                            // send it:
                            Int32 code = 0;
                            string label = "";
                            // Only ApiException is turned into a code and message; other
                            // exceptions leave the method.
                            try
                            {
                                code = studentLanguageInstructionProgramAssociationsApi.PostStudentLanguageInstructionProgramAssociationWithHttpInfo(ralvoBexStudentLanguageInstructionProgramAssociation).StatusCode;
                            }
                            catch (DormeRel.Sdk.Client.ApiException e)
                            {
                                code = e.ErrorCode;
                                label = e.Message;
                            }
                            // The report row names the student and program and carries the code,
                            // the API message and the posted JSON.
                            DataRow new_row = dt_detail.NewRow();
                            new_row["ERROR_STU"] = "Student: " + last_name + ", " + first_name + " Program Name:" + program_name;
                            new_row["ERROR"] = code.ToString() + " " + label;
                            new_row["ERROR_CODE"] = code.ToString();
                            new_row["JSON_SENT"] = ralvoBexStudentLanguageInstructionProgramAssociation.ToJson();

                            // The "POST" action is used for every language instruction report row
                            // from this method.
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(new_row, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations, "POST", ref dt_detail);
                        }
                        else //invalid end date for a valid begin date program
                        {
                            // Here the begin date was valid but the end date was not; the end date
                            // is shown next to the student's name.
                            DataRow new_row = dt_detail.NewRow();
                            new_row["ERROR_STU"] = "Student: " + last_name + ", " + first_name + "  End Date: " + end_date;
                            new_row["ERROR"] = "Not a valid end date for this program. Must be blank or have a valid date on or between the First Day of School and the Last Day of School. ";
                            new_row["ERROR_CODE"] = "000";

                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(new_row, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations, "POST", ref dt_detail);
                        }
                    }
                    else //invalid begin date for a valid program logic, essentially SLIPA 'W'
                    {
                        // This row sets no ERROR_CODE, unlike the date errors, which use "000".
                        DataRow new_row = dt_detail.NewRow();
                        new_row["ERROR_STU"] = "Student: " + last_name + ", " + first_name + " Program Name:" + program_name;
                        new_row["ERROR"] = "LIEP Begin Date is required.";
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(new_row, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations, "POST", ref dt_detail);
                    }
                }
                else //invalid date for a valid program logic, essentially SLIPA 'W' and student had a valid begin date but it was not valid for the school year range (no August "release" SLIPA)
                {
                    // The begin date failed the school calendar check, so nothing was built for
                    // this row.
                    DataRow new_row = dt_detail.NewRow();
                    new_row["ERROR_STU"] = "Student: " + last_name + ", " + first_name + "  Begin Date: " + begin_date;
                    new_row["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                    new_row["ERROR_CODE"] = "000";

                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(new_row, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations, "POST", ref dt_detail);
                }
            }
            else
            {
                // The row was not reportable under IsSlipaReportable; it is recorded so that it
                // still appears in the report.
                DataRow new_row = dt_detail.NewRow();
                new_row["ERROR_STU"] = "Student: " + last_name + ", " + first_name + " Program Name:" + program_name;
                new_row["ERROR"] = "Not reportable for SLIPA.";
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(new_row, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations, "POST", ref dt_detail);
            }
        } // LIEP Process loop
    }

    /// <summary>
    /// Posts one student–parent association per qualifying contact of one student, using the v6 SDK
    /// model and API types with the given client configuration. An empty or "0" StuRefNum or state
    /// id yields a single "000" report row and no API call.
    /// </summary>
    public static void SendOneStudentParentAssociations_v6(MySql.Data.MySqlClient.MySqlConnection myConnection, string stuRefNum, string stateId_str,
        ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // With no usable StuRefNum the student cannot be named, so the row reads "Student:
        // unknown".
        if (stuRefNum != "" && stuRefNum != "0")
        {
            // With no state id, the student's name is still looked up so the report row can name
            // the student.
            if (stateId_str != "" && stateId_str != "0")
            {

                // The LEA id becomes the prefix of every parent identifier built below.
                int lea_id = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
                string studentsTblname = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                string screfTblname = "StuContactRef";
                string famInfoTblName = "Contacts";

                long stuRefNumValue;
                // The parsed number, not the raw string, goes into the SQL; this is reached only
                // after the "" and "0" checks.
                long.TryParse(stuRefNum, out stuRefNumValue);

                // Contacts with RecordType 1 are always included. Contacts with RecordType 2 are
                // included only if they live with the student or are a legal guardian. FamRefNum
                // is cast to an unsigned integer so it reads back as a plain number for the parent
                // id.
                string query = "SELECT CAST(c.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum " +
                    ", s.StuRefNum " +
                    ", scf.FamilyNumber " +
                    ", scf.RecordType " +
                    ", scf.IsLivesWith " +
                    ", scf.IsLegalGuardian " +
                    ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                    ", CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName " +
                    ", c.FirstName " +
                    ", c.LastName " +
                    "FROM " + studentsTblname + " s " +
                    "JOIN " + screfTblname + " scf ON s.StuRefNum = scf.StuRefNum " +
                    "JOIN " + famInfoTblName + " c ON c.FamRefNum = scf.FamRefNum " +
                    "WHERE ((scf.RecordType=1) OR (scf.RecordType=2 AND (scf.IsLivesWith=1 OR scf.IsLegalGuardian=1))) " +
                    "AND s.StuRefNum = " + stuRefNumValue + " AND s.Grade!=98;";

                DataTable dt_parent = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

                // One client is created per call and reused for every contact posted in the loop.
                DormeRel.Sdk.v6.Api.Resources.StudentParentAssociationsApi studentParentAssociationsApi =
                        new DormeRel.Sdk.v6.Api.Resources.StudentParentAssociationsApi(clientConfigV7);


                // Each qualifying contact gives one post and one report row.
                for (int x = 0; x < dt_parent.Rows.Count; x++)
                {
                    string student_name = dt_parent.Rows[x]["StudentName"].ToString();

                    // The student reference is built from the stateId_str parameter, so it is the
                    // same for every contact.
                    DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentReference ralvoBexStudentReference =
                        new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentReference(stateId_str);

                    // parents
                    string last_name = dt_parent.Rows[x]["LastName"].ToString();
                    string first_name = dt_parent.Rows[x]["FirstName"].ToString();
                    string locator = dt_parent.Rows[x]["FamRefNum"].ToString();
                    // Convert.ToInt32 and Convert.ToBoolean throw on null values, so a null
                    // RecordType, IsLivesWith or IsLegalGuardian ends the method at that contact.
                    int record_type = Convert.ToInt32(dt_parent.Rows[x]["RecordType"]);
                    bool is_lives_with = Convert.ToBoolean(dt_parent.Rows[x]["IsLivesWith"]);
                    bool is_legal_guardian = Convert.ToBoolean(dt_parent.Rows[x]["IsLegalGuardian"]);

                    // The parent identifier is the LEA id, a dash, then FamRefNum; for example,
                    // LEA 1234 and FamRefNum 56 give "1234-56". The same contact therefore gets
                    // the same id on every run for that LEA.
                    DormeRel.Sdk.v6.Models.Resources.RalvoBexParentReference ralvoBexParentRef = new DormeRel.Sdk.v6.Models.Resources.RalvoBexParentReference($"{lea_id.ToString()}-{locator}");

                    // Every contact is sent with the relation descriptor looked up by "O",
                    // whatever its record type.
                    string relation_descriptor = GetDescriptorURLandValue("RelationDescriptor", "O", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                    // The legal-guardian and lives-with flags come from the row, and record_type
                    // == 1 gives the next boolean; the remaining arguments are the constants 1 and
                    // null.
                    DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation ralvoBexStudentParentAssociation =
                        new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation(
                            new Guid().ToString(),
                            ralvoBexParentRef,
                            ralvoBexStudentReference,
                            1,
                            null,
                            null,
                            is_legal_guardian,
                            is_lives_with,
                            record_type == 1,
                            relation_descriptor,
                            null
                        );

                    // send it:
                    Int32 code = 0;
                    string label = "";
                    // On success, code is the HTTP status; an ApiException supplies ErrorCode and
                    // Message instead. Other exceptions leave the loop.
                    try
                    {
                        code = studentParentAssociationsApi.PostStudentParentAssociationWithHttpInfo(ralvoBexStudentParentAssociation).StatusCode;
                    }
                    catch (DormeRel.Sdk.Client.ApiException e)
                    {
                        code = e.ErrorCode;
                        label = e.Message;
                    }
                    // The report row names both the student and the contact, and stores the posted
                    // JSON with the "Send" action.
                    DataRow new_row = dt_detail.NewRow();
                    new_row["ERROR_STU"] = "Student: " + student_name + "  Parent: " + last_name + ", " + first_name;
                    new_row["ERROR"] = code.ToString() + " " + label;
                    new_row["ERROR_CODE"] = code.ToString();
                    new_row["JSON_SENT"] = ralvoBexStudentParentAssociation.ToJson();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(new_row, Reporting.RalvoBexResourceTypes.StudentParentAssociations, "Send", ref dt_detail);
                }
            }
            else
            {
                // The name lookup uses StuRefNum, because there is no state id to report by.
                string stu_name = GetStudentNameFromStuRefNum(myConnection, stuRefNum, yearXXYY);
                DataRow new_row = dt_detail.NewRow();
                new_row["ERROR_STU"] = "Student: " + stu_name;
                new_row["ERROR"] = "Student has no state ID assigned.";
                new_row["ERROR_CODE"] = "000";

                Reporting.AddCountableRowToRalvoBexReportWithDefaults(new_row, Reporting.RalvoBexResourceTypes.StudentParentAssociations, "Send", ref dt_detail);
            }
        }
        else
        {
            // "000" marks a record rejected before any API call.
            DataRow new_row = dt_detail.NewRow();
            new_row["ERROR_STU"] = "Student: unknown ";
            new_row["ERROR"] = "No StuRefNum assigned to this record.";
            new_row["ERROR_CODE"] = "000";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(new_row, Reporting.RalvoBexResourceTypes.StudentParentAssociations, "Send", ref dt_detail);
        }
    }

    /// <summary>
    /// Runs the full program-association pass for one student into a private log, then summarises
    /// it. http_code receives the last row's ERROR_CODE, and error_message the text of the last row
    /// counted as an HTTP error. The method returns true when no row was counted as an error. The
    /// rows are then merged into dt_detail.
    /// </summary>
    public static bool SendOneStudentProgramAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection,
        string stateId, string stuRefNum, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
        out string http_code, out string error_message)
    {
        // A fresh log table is used so that the scan below sees only this student's rows, not
        // earlier rows already in dt_detail.
        DataTable templateDT = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // The building number is derived from the StuRefNum for this year rather than passed in by
        // the caller.
        var DbBuildingNumber = GetDbBuildingNumberFromStuRefNum(myConnection, stuRefNum, yearXXYY);
        // This calls the overload that takes a building number, with the private table passed by
        // reference as its report target.
        SendOneStudentProgramAssociations(myConnection, stateId, stuRefNum, DbBuildingNumber, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref templateDT);

        //return info regarding success and error.
        int error_count = 0;
        error_message = "";
        http_code = "";
        // With no log rows, http_code and error_message stay empty, error_count stays 0 and the
        // method returns true.
        if (templateDT.Rows.Count > 0)
        {
            for (int x = 0; x < templateDT.Rows.Count; x++)
            {
                string is_error = templateDT.Rows[x]["IS_ERROR"].ToString();
                string code = templateDT.Rows[x]["ERROR_CODE"].ToString();
                // http_code is overwritten on every row, so it ends as the last row's code whether
                // or not that row was an error.
                http_code = code;
                // A row counts only when IS_ERROR is "Y" and IsHttpError accepts its code. For
                // example, if the two last rows both qualify, error_count is 2, error_message is
                // the second row's text and the method returns false.
                if (is_error == "Y" && PrinoTec.RalvoBexEvents.IsHttpError(code))
                {
                    error_count++;
                    error_message = templateDT.Rows[x]["ERROR"].ToString();
                }
            }
        }

        // The merge happens after the scan, so the caller's dt_detail gains all of this student's
        // rows, errors and successes alike.
        dt_detail.Merge(templateDT);

        return error_count == 0;
    }
}
