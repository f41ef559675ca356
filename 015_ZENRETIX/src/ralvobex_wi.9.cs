using Business.Reporting;
using DALX;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models;
using DormeRel.Sdk.Models.Metadata;
using DormeRel.Sdk.Models.Resources;
using FileHelpers;
using Ionic.Zip;
using KellermanSoftware.NetEmailValidation;
using Microsoft.IdentityModel.JsonWebTokens;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Http;
using System.Xml.Serialization;
using SolviVex;
using static GalmeNia.EFX;
using static GalmeNia.common_enums;
using static TelmeLioFieldDefinitions.ICA_RalvoBex_Explicit_Mappings;
using static IxteZa.Reporting;
using static IxteZa.Reporting.RalvoBexResourceTypes;
using static IxteZa.Reporting.ErrorLevels;
using static IxteZa.Reporting.IndividualStudentField_Columns;
using static IxteZa.Reporting.RefactoredErrorReports_Columns;
using static BririVio.Standard_Utilities;
using static Reporting_WI.Program;
using StateReporting;
using HtmlAgilityPack;
using System.Web.Caching;

/// <summary>
/// The ralvobex_wi partial class indclues the logic and methods needed to run the RalvoBex endpoints and generate the required vars.
/// </summary>
public partial class ralvobex_wi : ralvobex_zenretix
{
    #region "Data Functions"

    /// <summary>
    /// The GetAllGradingPeriodsInUseForTermType function iterates through all required grading periods see doc at full path.
    /// </summary>
    /// <param name="myConnection">a reference to a Mysql database connection</param>
    /// <param name="term_code">The term code for the school system.</param>
    /// <param name="school_term_date_table">The school_term_date_table.</param>
    /// <returns>The DataTable containing the values for the query.</returns>
    public static DataTable GetAllGradingPeriodsInUseForTermType(MySqlConnection myConnection, string term_code, string school_term_date_table)
    { 
        // An unknown term code leaves the clause empty, so every term date row is returned.
        // Combined codes include their sub-terms: "2" returns 2, 4, 5, 11, 12 and 13.
        string where_clause = "";
        switch (term_code)
        {
            case "1":
                where_clause = " WHERE td.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16)";
                break;
            case "2":
                where_clause = " WHERE td.TermCode IN (2,4,5,11,12,13)";
                break;
            case "3":
                where_clause = " WHERE td.TermCode IN (3,6,7,14,15,16)";
                break;
            case "4":
                where_clause = " WHERE td.TermCode IN (4)";
                break;
            case "5":
                where_clause = " WHERE td.TermCode IN (5)";
                break;
            case "6":
                where_clause = " WHERE td.TermCode IN (6)";
                break;
            case "7":
                where_clause = " WHERE td.TermCode IN (7)";
                break;
            case "8":
                where_clause = " WHERE td.TermCode IN (8,11,12)";
                break;
            case "9":
                where_clause = " WHERE td.TermCode IN (9,13,14)";
                break;
            case "10":
                where_clause = " WHERE td.TermCode IN (10,15,16)";
                break;
            case "11":
                where_clause = " WHERE td.TermCode IN (11)";
                break;
            case "12":
                where_clause = " WHERE td.TermCode IN (12)";
                break;
            case "13":
                where_clause = " WHERE td.TermCode IN (13)";
                break;
            case "14":
                where_clause = " WHERE td.TermCode IN (14)";
                break;
            case "15":
                where_clause = " WHERE td.TermCode IN (15)";
                break;
            case "16":
                where_clause = " WHERE td.TermCode IN (16)";
                break;
            case "35":
                where_clause = " WHERE td.TermCode IN (35)";
                break;
            default:
                break;
        }

        //Static tables                  
        string static_periods_table = "Static_Terms";
        string static_termcrosswalk_table = "static_GradingTermCrosswalk";

        // Dates come back as strings without leading zeros, for example "9/3/2024". Rows lacking a
        // crosswalk or a Static_Terms entry are dropped by the inner joins.
        return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT td.TermCode " +
                                                                                                                                                                    ", tc.TermCodeDesc " +
                                                                                                                                                                    ", Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate " +
                                                                                                                                                                    ", Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate " +
                                                                                                                                                                    ", tcc.RalvoBexGradingPeriodDescriptorCode" +
                                                                                                                                                                    ", tcc.RalvoBexGradingPeriodDescriptorCode_WI_alt" +
                                                                                                                                                                    ", tcc.RalvoBexTermDescriptor_V3" +
                                                                                                                                                                    " FROM " + school_term_date_table + " td " +
                                                                                                                                                                    " JOIN " + static_periods_table + " tc ON tc.TermCode = td.TermCode " +
                                                                                                                                                                    " JOIN " + static_termcrosswalk_table + " tcc ON tcc.ZENRETIXTermCode = td.TermCode" + where_clause + " ORDER BY td.TermCode", myConnection);
    }

    /// <summary>
    /// The GetAllPrograms_andSave function iterates through all required programs see doc at full path.
    /// </summary>
    /// <param name="myConnection">a reference to a Mysql database connection</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <param name="clientConfigV7">The client configuration.</param>
    /// <param name="dt_detail">The dt_detail.</param>
    public static void GetAllPrograms_andSave(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        #region "Html Stopwatch: Diagnostics"

        // Html counters stay at zero in this method and are passed to the summary line only to
        // fill its columns.
        Stopwatch Timer = Stopwatch.StartNew();
        int html_num_students = 0;
        int html_total_found = 0;

        #endregion

        //Choose resource DB table 
        var resource_db_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_programs", yearXXYY);
        //Flush existing table data
        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DELETE from " + resource_db_table, myConnection);

        //set up method variables
        DataSet ds_programs;
        DataRow dr;
        MySqlCommand mysqlcmd;
        MySqlCommandBuilder mysqlcb;
        MySqlDataAdapter mysqlda;

        //Database setup - Build the data table and set prepared statements for update with CommandBuilder
        mysqlcmd = new MySqlCommand { Connection = myConnection, CommandText = "SELECT * FROM " + resource_db_table };
        mysqlda = new MySqlDataAdapter(mysqlcmd);
        mysqlcb = new MySqlCommandBuilder(mysqlda);
        ds_programs = new DataSet();
        mysqlda.Fill(ds_programs, resource_db_table);

        //Query resource source
        List<RalvoBexProgram> programs;
        // Fetch all Programs for the default LEA ID...
        programs = QueryPrograms(clientConfigV7, ref dt_detail, "", 48856);

        // Now get all that are for the users LEA ID
        var leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        // AddRange is called before the null check below, so that check only guards the first
        // query's result.
        programs.AddRange(QueryPrograms(clientConfigV7, ref dt_detail, "", leaId));

        //For each returned record...
        if (programs != null)
            foreach (RalvoBexProgram program in programs)
            {
                dr = ds_programs.Tables[resource_db_table].NewRow();
                // Only the properties named below are copied. Any other property of RalvoBexProgram is
                // ignored, so a column matching it stays at its default.
                foreach (PropertyInfo property in program.GetType().GetProperties())
                {
                    if (property.Name == "Id")
                    {
                        dr[property.Name] = property.GetValue(program, null);
                    }
                    else if (property.Name == "ProgramName")
                    {
                        dr[property.Name] = property.GetValue(program, null);
                    }
                    else if (property.Name == "ProgramTypeDescriptor")
                    {
                        dr[property.Name] = property.GetValue(program, null);
                    }
                    else if (property.Name == "EducationOrganizationReference")
                    {
                        // The reference is stored as its JSON text. This line expects a non-null
                        // reference.
                        var educationOrganizationReference = (RalvoBexEducationOrganizationReference)property.GetValue(program, null);
                        dr[property.Name] = educationOrganizationReference.ToJson();
                    }
                    else if (property.Name == "Characteristics")
                    {
                        // Collection properties are stored as serialized JSON strings. A null
                        // collection is written as the text "null".
                        var value = property.GetValue(program, null);
                        dr[property.Name] = JsonConvert.SerializeObject(value);
                    }
                    else if (property.Name == "LearningObjectives")
                    {
                        var value = property.GetValue(program, null);
                        dr[property.Name] = JsonConvert.SerializeObject(value);
                    }
                    else if (property.Name == "LearningStandards")
                    {
                        var value = property.GetValue(program, null);
                        dr[property.Name] = JsonConvert.SerializeObject(value);
                    }
                    else if (property.Name == "ProgramId")
                    {
                        dr[property.Name] = property.GetValue(program, null);
                    }
                    else if (property.Name == "Services")
                    {
                        var value = property.GetValue(program, null);
                        dr[property.Name] = JsonConvert.SerializeObject(value);
                    }
                    else if (property.Name == "Sponsors")
                    {
                        var value = property.GetValue(program, null);
                        dr[property.Name] = JsonConvert.SerializeObject(value);
                    }
                    else if (property.Name == "Etag")
                    {
                        dr[property.Name] = property.GetValue(program, null);
                    }
                }
                ds_programs.Tables[resource_db_table].Rows.Add(dr);
            }
        // This single Update sends every row added above in one call.
        mysqlda.Update(ds_programs, resource_db_table);
        #region "Tally"

        var text_num_found = "Total Programs Found :";
        // The count is the number of rows inserted in this run, because the table was emptied and
        // filled before the loop.
        var tally = ds_programs.Tables[resource_db_table].Rows.Count;
        //Add summary message
        addSummaryLineToDetail(text_num_found + tally.ToString(), ref dt_detail, RalvoBexResourceTypes.Programs, "001", true, html_num_students.ToString(), html_total_found.ToString(), "", Timer.ElapsedMilliseconds.ToString());

        #endregion
    }


    /// <summary>
    /// The GetAllReportableDisciplineIncidentsForThisStudent function iterates through all required discipline incidents see doc at full path.
    /// </summary>
    /// <param name="myConnection">a reference to a Mysql database connection</param>
    /// <param name="stu_ref_num">The stu_ref_num.</param>
    /// <param name="db_building_num">The db_building_num.</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <param name="dt_discipline_incident_summary">The dt_discipline_incident_summary.</param>
    /// <returns>The DataTable containing the values for the query.</returns>
    public static DataTable GetAllReportableDisciplineIncidentsForThisStudent(MySqlConnection myConnection, string stu_ref_num, int db_building_num, string yearXXYY, ref DataTable dt_discipline_incident_summary)
    {
        // Here the second pair of digits forms the year, so "2526" gives 2026. Several other
        // methods in this file build the year from the first pair instead, which gives 2025.
        short yearAsOfFall = Convert.ToInt16(("20" + yearXXYY.Substring(2, 2)));
        int year2char = Convert.ToInt32(yearXXYY.Substring(0, 2));

        //Resolve name to tables by year;
        string static_buildings_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string discipline_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_building_num);

        // Only finished incidents that have an incident number are kept, and only for students
        // included in state reporting who are not in grade 98.
        DataTable dt_child = DataAccess_thread_safe.RunSqlQuerywithDataTable("" +
        " SELECT " +
        " Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate " +
        " , d.BehaviorIncidentNumber AS IncidentID" +
        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName" +
        " FROM " + discipline_table + " d " +
        " LEFT JOIN " + students_table + " s ON s.StuRefNum = d.StuRefNum " +
        " WHERE d.StuRefNum='" + MySqlHelper.EscapeString(stu_ref_num ?? "") + "'" + //IA/ICA/OA
        " AND s.Grade<>98 " +
        " AND s.IsIncludeInStateReporting=1 " +
        " AND d.IsFinished = 1" +
        " AND d.BehaviorIncidentNumber!='';", myConnection);

        //Filtered records only
        DataTable dt = dt_child.Clone();

        //Note, this is an unfiltered list of incidents that may include IA only records
        for (int i = 0; i < dt_child.Rows.Count; i++)
        {
            bool is_reportable_incident;
            string header_info;
            string detail_info;
            // Each candidate incident is checked on its own, and that check may add to
            // dt_discipline_incident_summary. The header and detail text it returns is not used
            // here.
            is_reportable_incident = IsReportableDisciplineIncidentForThisStudent(myConnection, yearXXYY,
                    dt_child.Rows[i]["IncidentId"].ToString(), stu_ref_num, db_building_num, ref dt_discipline_incident_summary,
                    out header_info, out detail_info);

            if (is_reportable_incident) //Incident is required for reporting             
            {
                //Report row
                DataRow dr = dt.NewRow();
                dr["IncidentID"] = dt_child.Rows[i]["IncidentId"].ToString();
                dr["IncidentDate"] = dt_child.Rows[i]["IncidentDate"].ToString();

                dt.Rows.Add(dr);
            }
        }
        return dt;
    }


    /// <summary>
    /// The GetAllStaff function iterates through all required staff see doc at full path.
    /// </summary>
    /// <param name="myConnection">a reference to a Mysql database connection</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <param name="clientConfigV7">The client configuration.</param>
    /// <param name="dt_detail">The dt_detail.</param>
    public static void GetAllStaff(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {

        DataRow dr;

        // Every filter is null, so all staff visible to the client are returned.
        List<RalvoBexStaff> staff = QueryStaff(clientConfigV7, ref dt_detail, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);

        //For each returned record...
        foreach (RalvoBexStaff staff_member in staff)
        {
            List<RalvoBexStaffIdentificationCode> RalvoBex_staff_id_records = staff_member.IdentificationCodes;
            string stu_id = "";
            // Only the first identification code is read, and only when at least one exists.
            if (RalvoBex_staff_id_records.Count > 0)
            {
                stu_id = RalvoBex_staff_id_records[0].IdentificationCode;
            }

            //Holdovers:
            string sdb_state_id = staff_member.StaffUniqueId;
            string this_last_name = staff_member.LastSurname;
            string this_first_name = staff_member.FirstName;

            dr = dt_detail.NewRow();
            dr["ERROR_STU"] = "Staff: " + this_last_name + ", " + this_first_name;
            dr["ERROR"] = "Staff: " + this_last_name + ", " + this_first_name + "    State ID:" + sdb_state_id;
            dr["ERROR_CODE"] = "003";
            // One countable detail row with code 003 is added per staff member returned.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.Staff, "", ref dt_detail, student_type: IxteZa.Reporting.StudentLevelReportType.other_resource);
        }
    }


    /// <summary>
    /// The GetAllStudentSchoolAssociationsAsList function iterates through all required student school associations see doc at full path.
    /// </summary>
    /// <param name="clientConfigV7">The client configuration.</param>
    /// <param name="dt_detail">The dt_detail.</param>
    /// <param name="school_id">The school identifier.</param>
    /// <param name="studentUniqueId">The studentUniqueId.</param>
    /// <returns>The List containing the values for the query.</returns>
    public static List<RalvoBexStudentSchoolAssociation> GetAllStudentSchoolAssociationsAsList(Configuration clientConfigV7, ref DataTable dt_detail, int school_id = -1, string studentUniqueId = null)
    {
        int? local_school_id = null;
        // Zero or a negative id, including the default -1, turns into a null school filter, so
        // associations for all schools are queried.
        if (school_id > 0)
        {
            local_school_id = (int?)school_id;
        }
        return QueryStudentSchoolAssociations(clientConfigV7, ref dt_detail, studentUniqueId: studentUniqueId, schoolId: local_school_id);
    }

    /// <summary>
    /// The GetAllStudentSchoolAssociations_v6AsList function iterates through all required student school associations see doc at full path.
    /// </summary>
    /// <param name="clientConfigV7">The client configuration.</param>
    /// <param name="dt_detail">The dt_detail.</param>
    /// <param name="school_id">The school identifier.</param>
    /// <param name="studentUniqueId">The studentUniqueId.</param>
    /// <returns>The List of RalvoBexStudentSchoolAssociation containing the values for the query.</returns>
    public static List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSchoolAssociation> GetAllStudentSchoolAssociationsAsList_v6(Configuration clientConfigV7, ref DataTable dt_detail, int school_id = -1, string studentUniqueId = null)
    {
        int? local_school_id = null;
        string local_studentUniqueId = null;
        if (school_id > 0)
        {
            local_school_id = school_id;
        }
        // An empty string is passed on as null, so an empty id means no student filter rather than
        // a filter on "".
        if (!String.IsNullOrEmpty(studentUniqueId))
        {
            local_studentUniqueId = studentUniqueId;
        }
        return QueryStudentSchoolAssociations_v6(clientConfigV7, ref dt_detail, studentUniqueId: local_studentUniqueId, schoolId: local_school_id);
    }

    /// <summary>
    /// The GetAllStudentSchoolAssociationsForAStudentAsDataTable function iterates through all required student school associations see doc at full path.
    /// </summary>
    /// <param name="myConnection">a reference to a Mysql database connection</param>
    /// <param name="school_id">The school identifier.</param>
    /// <param name="stateId">The stateId.</param>
    /// <param name="student_name">Name of the student.</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <param name="clientConfigV7">The client configuration.</param>
    /// <param name="dt_original_SSAs">The original SSAS DataTable.</param>
    /// <param name="dt_detail">The dt_detail.</param>
    public static void GetAllStudentSchoolAssociationsForAStudentAsDataTable(MySqlConnection myConnection, int school_id, string stateId, string student_name, string yearXXYY,
            Configuration clientConfigV7, ref DataTable dt_original_SSAs, ref DataTable dt_detail)

    {
        var Timer = Stopwatch.StartNew();

        // An empty state id skips the query, but the debug line below is still written.
        if (stateId != "")
        {
            DataRow dr;

            List<RalvoBexStudentSchoolAssociation> studentschoolassociations = QueryStudentSchoolAssociations(clientConfigV7, ref dt_detail, studentUniqueId: stateId, schoolId: school_id);

            //Note this gets ALL SSAsa - so filter needed here by SASID
            foreach (RalvoBexStudentSchoolAssociation ssa in studentschoolassociations)
            {
                // Only associations whose student matches stateId are kept.
                if (ssa.StudentReference.StudentUniqueId == stateId)
                {
                    DateTime EntryDate = Convert.ToDateTime(ssa.EntryDate);
                    // The entry date is written as MM/DD/YYYY with zero padding, for example
                    // 03/07/2025.
                    string d2 = EntryDate.Month.ToString().PadLeft(2, '0') + "/" + EntryDate.Day.ToString().PadLeft(2, '0') + "/" + EntryDate.Year.ToString();

                    dr = dt_original_SSAs.NewRow();
                    dr["Ref_Id"] = ssa.Id;
                    dr["EntryDate"] = d2;
                    dr["School_Id"] = school_id;
                    dt_original_SSAs.Rows.Add(dr);
                }
            }
        }

        addDebugLineToDetail("Student: " + student_name, "GetAllStudentSchoolAssociationsForAStudentAsDataTable completed", RalvoBexResourceTypes.StudentSchoolAssociations, "None", ref dt_detail, elapsed_milliseconds: Timer.ElapsedMilliseconds);

        Timer.Stop();
    }

    /// <summary>
    /// Gets the Attemp Status From a Grade Name.
    /// </summary>
    /// <param name="dt_gradeNames">The GradeNames DataTable.</param>
    /// <param name="gradeNumber">The GradeNumber.</param>
    /// <returns>GradeName.</returns>
    public static string GetAttempStatusFromGradeName(DataTable dt_gradeNames, int gradeNumber)
    {
        var retval = "";

        // When no grade matches, the result is "". Only W maps to "I". AU and every other name map
        // to "S".
        DataRow[] result = dt_gradeNames.Select("GradeNumber = " + gradeNumber);

        if (result.Length > 0)
        {
            switch (result[0]["GradeName"].ToString().Trim())
            {
                case "W":
                    retval = "I";
                    break;
                case "AU":
                    retval = "S";
                    break;
                default:
                    retval = "S";
                    break;
            }
        }

        return retval;
    }

    /// <summary>
    /// The GetAttendanceEventCategoryDescriptor function converts values for attendance code to the associated descriptors
    /// </summary>
    /// <param name="code">The attendance code.</param>
    /// <returns>The attendance descriptor.</returns>
    public static string GetAttendanceEventCategoryDescriptor(string code)
    {
        var retval = "";

        // Codes 6, 5 and any unknown code return "" because they have no category. Codes 3 and 4
        // both map to Tardy.
        switch (code)
        {
            case "0":
                retval = "In Attendance";
                break;
            case "1":
                retval = "Excused Absence";
                break;
            case "2":
                retval = "Unexcused Absence";
                break;
            case "3":
            case "4":
                retval = "Tardy";
                break;
            case "6":
            default:
                break;
        }

        return retval;
    }

    /// <summary>
    /// The GetAttendanceOverride function explicitly gets the attendance override.
    /// </summary>
    /// <param name="myConnection">a reference to a Mysql database connection</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <param name="stuRefNum">The stuRefNum.</param>
    /// <param name="entry_date">The entry date.</param>
    /// <param name="possible_days">The possible days.</param>
    /// <param name="actual_days">The actual days.</param>
    /// <returns>The possible and actual days.</returns>
    public static bool GetAttendanceOverride(MySqlConnection myConnection, string yearXXYY, long stuRefNum, string entry_date, out double possible_days, out double actual_days)
    {
        bool retval = false;
        possible_days = 0;
        actual_days = 0;

        // The date is converted to the MySQL format before it is compared with BeginDate. The
        // match is on the exact begin date.
        entry_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(entry_date);
        string static_EnrollmentHistoryWI_table = "EnrollmentHistory_WI";
        // The fall year comes from the first two digits, so "2526" gives 2025.
        Int16 yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT "
                            + "AutoSequenceID, "
                            + "IFNULL(PossibleDaysAttendance, 0) AS PossibleDaysAttendance, "
                            + "IFNULL(ActualDaysAttendance, 0) AS ActualDaysAttendance, "
                            + "Date_Format(BeginDate, '%m/%d/%Y') AS BeginDate, "
                            + "Date_Format(EndDate, '%m/%d/%Y') AS EndDate "
                          + "FROM " + static_EnrollmentHistoryWI_table + " "
                          + "WHERE StuRefNum=" + stuRefNum + " "
                          + "AND BeginDate='" + MySqlHelper.EscapeString(entry_date ?? "") + "' "
                          + "AND YearAsOfFall=" + yearAsOfFall + ";"
                          , myConnection);

        // If no row is found the method returns false and both outputs are 0. If rows are found,
        // only the first one is used. NULL day counts read as 0.
        if (dt.Rows.Count > 0)
        {
            possible_days = Convert.ToDouble(dt.Rows[0]["PossibleDaysAttendance"]);
            actual_days = Convert.ToDouble(dt.Rows[0]["ActualDaysAttendance"]);
            retval = true;
        }
        return retval;
    }

    /// <summary>
    /// The GetCareerPathwayCodesFromDescriptorIDs_v6 function gets the career pathway codes from descriptor ids v6.
    /// </summary>
    /// <param name="the_DescriptorIds">The descriptorIds.</param>
    /// <param name="cte_career_pathway_code_1">The cte_career_pathway_code_1.</param>
    /// <param name="cte_career_pathway_code_2">The cte_career_pathway_code_2.</param>
    /// <param name="cte_career_pathway_code_3">The cte_career_pathway_code_3.</param>
    /// <param name="dt_career_pathways">The dt_career_pathways.</param>
    public static void GetCareerPathwayCodesFromDescriptorIDs_v6(string the_DescriptorIds, out string cte_career_pathway_code_1, out string cte_career_pathway_code_2,
        out string cte_career_pathway_code_3, DataTable dt_career_pathways)
    {
        // The defaults are the literal text "null", not a null reference, so callers see "null"
        // for every pathway slot that is not filled.
        cte_career_pathway_code_1 = "null";
        cte_career_pathway_code_2 = "null";
        cte_career_pathway_code_3 = "null";

        var cte_career_pathway_code_1_objected_id = "";
        var cte_career_pathway_code_2_objected_id = "";
        var cte_career_pathway_code_3_objected_id = "";

        // Up to three comma-separated ids are split. With four or more, everything after the
        // second comma ends up in the third slot.
        if (the_DescriptorIds.Length > 0)
        {
            if (the_DescriptorIds.Contains(","))
            {
                Int32 comma_position = the_DescriptorIds.IndexOf(",");
                cte_career_pathway_code_1_objected_id = the_DescriptorIds.Substring(0, comma_position);

                // Ids are looked up in objectDescriptorId and translated to codeValue. If the
                // first id has no match, none of the later ids are looked up and all three slots
                // stay "null".
                DataRow[] retval = dt_career_pathways.Select("objectDescriptorId = " + cte_career_pathway_code_1_objected_id);
                //set the cte_career_pathway_code_1 value if there is any CTE Career pathway Value
                //these were not matching as IDs but a proper value in codeValue DB field
                if (retval.Length > 0)
                {
                    cte_career_pathway_code_1 = retval[0]["codeValue"].ToString();
                    string trailing_ids = the_DescriptorIds.Substring(comma_position + 1);
                    if (trailing_ids.Contains(","))
                    {

                        cte_career_pathway_code_2_objected_id = trailing_ids.Substring(0, trailing_ids.IndexOf(","));
                        cte_career_pathway_code_3_objected_id = trailing_ids.Substring(trailing_ids.IndexOf(",") + 1);

                        DataRow[] cte_career_pathway_2 = dt_career_pathways.Select("objectDescriptorId = " + cte_career_pathway_code_2_objected_id);
                        // This indexes the match directly, so a second or third id missing from
                        // dt_career_pathways throws here instead of staying "null".
                        cte_career_pathway_code_2 = cte_career_pathway_2[0]["codeValue"].ToString();

                        DataRow[] cte_career_pathway_3 = dt_career_pathways.Select("objectDescriptorId = " + cte_career_pathway_code_3_objected_id);
                        cte_career_pathway_code_3 = cte_career_pathway_3[0]["codeValue"].ToString();
                    }
                    else //only two are defined in header
                    {
                        cte_career_pathway_code_2_objected_id = trailing_ids;

                        DataRow[] cte_career_pathway_2 = dt_career_pathways.Select("objectDescriptorId = " + cte_career_pathway_code_2_objected_id);
                        cte_career_pathway_code_2 = cte_career_pathway_2[0]["codeValue"].ToString();

                    }
                }
            }
            else //it is a single value
            {
                cte_career_pathway_code_1_objected_id = the_DescriptorIds;
                DataRow[] retval = dt_career_pathways.Select("objectDescriptorId = " + cte_career_pathway_code_1_objected_id);

                // A single id is indexed directly, so it must exist in dt_career_pathways.
                cte_career_pathway_code_1 = retval[0]["codeValue"].ToString();
            }
        }
    }

    /// <summary>
    /// The GetCareerPathwayCodesFromDescriptorIDs_v7 function gets the career pathway codes from descriptor ids v7.
    /// </summary>
    /// <param name="the_DescriptorIds">The descriptorIds.</param>
    /// <param name="cte_career_pathway_code_1">The cte_career_pathway_code_1.</param>
    /// <param name="cte_career_pathway_code_2">The cte_career_pathway_code_2.</param>
    /// <param name="cte_career_pathway_code_3">The cte_career_pathway_code_3.</param>
    public static void GetCareerPathwayCodesFromDescriptorIDs_v7(string the_DescriptorIds, out string cte_career_pathway_code_1, out string cte_career_pathway_code_2,
        out string cte_career_pathway_code_3)
    {
        // The v7 values are the descriptor codes themselves, so no table lookup is done. For
        // example, "A,B" gives "A", "B" and "null".
        cte_career_pathway_code_1 = "null";
        cte_career_pathway_code_2 = "null";
        cte_career_pathway_code_3 = "null";

        if (the_DescriptorIds.Length > 0)
        {
            if (the_DescriptorIds.Contains(","))
            {
                Int32 comma_position = the_DescriptorIds.IndexOf(",");
                 
                // The first segment is not trimmed, while a lone second segment and a single value
                // are trimmed.
                cte_career_pathway_code_1 = the_DescriptorIds.Substring(0, comma_position);

                string trailing_ids = the_DescriptorIds.Substring(comma_position + 1);
                if (trailing_ids.Contains(","))
                {
                    cte_career_pathway_code_2 = trailing_ids.Substring(0, trailing_ids.IndexOf(","));
                    cte_career_pathway_code_3 = trailing_ids.Substring(trailing_ids.IndexOf(",") + 1);
                }
                else //only two are defined in header
                {
                    cte_career_pathway_code_2 = trailing_ids.Trim();
                }
            }
            else //it is a single value
            {
                cte_career_pathway_code_1 = the_DescriptorIds.Trim();
            }
        }
    }



    /// <summary>
    /// The GetCountDateStatusAsOfDay function gets the Count Date Status As Of Day.
    /// </summary>
    /// <param name="myConnection">a reference to a Mysql database connection</param>
    /// <param name="StuRefNum">The StuRefNum.</param>
    /// <param name="day_num">The day number.</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <returns>The count date status.</returns>
    public static string GetCountDateStatusAsOfDay(MySqlConnection myConnection, long StuRefNum, int day_num, string yearXXYY)
    {
        //Note: inconsistent naming scheme: some use underscore between fall - some not
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string attendance_view_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
        string dates_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

        string retval = "";
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                            ", d.DayDate AS Date " +
                            ", a.DayNumber " +
                            ", a.AMcode " +
                            ", x3.AMPMDescription AS AM_code_desc " +
                            ", a.PMcode " +
                            ", x4.AMPMDescription AS PM_code_desc " +
                            ", s.IncludeInAttendance " +
                            " FROM " + attendance_view_table + " a " +
                            " LEFT JOIN " + students_table + " s " +
                            " ON s.StuRefNum = a.StuRefNum " +
                            " LEFT JOIN static_attendanceampmcodes x3 " +
                            " ON x3.AmPmCode = a.AMcode " +
                            " LEFT JOIN static_attendanceampmcodes x4 " +
                            " ON x4.AmPmCode = a.PMcode " +
                            " LEFT JOIN " + dates_table + " d " +
                            " ON d.DayNumber = a.DayNumber " +
                            " WHERE a.DayNumber = " + day_num +
                            " AND a.StuRefNum = " + StuRefNum + "; "
                            , myConnection);
        //Missing days return no row - only a single matching day is evaluated
        if (dt.Rows.Count == 1)
        {
            //s.StuRefNum, d.DayDate AS Date, a.DayNumber, a.AMcode, x3.AMPMDescription AS AM_code_desc, a.PMcode, x4.AMPMDescription AS PM_code_desc                                                 
            string am_code_desc = dt.Rows[0]["AM_code_desc"].ToString();
            string pm_code_desc = dt.Rows[0]["PM_code_desc"].ToString();
            // A NULL IncludeInAttendance would make this conversion throw.
            bool include_in_attendance = Convert.ToBoolean(dt.Rows[0]["IncludeInAttendance"]);

            if (include_in_attendance)
            {
                if (!(am_code_desc.StartsWith("Nonm") && pm_code_desc.StartsWith("Nonm")))
                {
                    if (am_code_desc.StartsWith("Abs") && pm_code_desc.StartsWith("Abs"))
                    {
                        retval = "A";
                    }
                    else
                    {
                        retval = "P";
                    }
                }
            }
        }
        return retval;
    }


    /// <summary>
    /// The GetDateFromDayNumber function gets the date from the day number.
    /// </summary>
    /// <param name="day_num">The day number.</param>
    /// <param name="dt_days">The DataTable containing the days.</param>
    /// <returns>The day.</returns>
    public static DateTime? GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        DateTime? retval = null;

        //Search for row in DataTable and return values, if matched
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            // If more than one row matches, the last one wins. If none match, the result is null.
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                // This expects DayDate_date to hold a MySqlDateTime value, so the table must be
                // loaded with that type.
                retval = ((MySql.Data.Types.MySqlDateTime)dt_days.Rows[i]["DayDate_date"]).GetDateTime();
            }
        }
        return retval;
    }

    /// <summary>
    /// The GetDateStrFromDayNumber function gets the date string from the day number.
    /// </summary>
    /// <param name="day_num">The day number.</param>
    /// <param name="dt_days">The DataTable containing the days.</param>
    /// <returns>The day.</returns>
    public static string GetDateStrFromDayNumber(string day_num, DataTable dt_days)
    {
        string retval = "";

        //Search for row in DataTable and return values, if matched
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                // This returns the stored text of DayDate as it is, and "" when no row matches.
                retval = dt_days.Rows[i]["DayDate"].ToString();
            }
        }
        return retval;
    }


    /// <summary>
    /// The GetDefaultSchoolId function gets the Default School Id.
    /// </summary>
    /// <param name="myConnection">a reference to a Mysql database connection</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <param name="building_number">The building_number.</param>
    /// <param name="grade_level">The grade_level.</param>
    /// <returns>The school id.</returns>
    public static string GetDefaultSchoolId(MySqlConnection myConnection, string yearXXYY, string building_number, int grade_level)
    {
        // The result is "0" when no building matches or when SchoolId is NULL.
        string retval = "0";

        //Info
        string static_buildings_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                                                                                " sb.BuildingNumber" +
                                                                                ", sb.DbBuildingNumber" +
                                                                                ", sb.BuildingName" +
                                                                                ", sb.Min_Grade_Level" +
                                                                                ", sb.Max_Grade_Level" +
                                                                                ", IFNULL(sb.SchoolId, 0) AS SchoolId" +
                                                                                " FROM " + static_buildings_table + " sb " +
                                                                                " WHERE sb.BuildingNumber='" + MySqlHelper.EscapeString(building_number ?? "") + "';", myConnection);
        // A building with a single row is returned no matter what grade is passed. Several rows
        // that share a building number are told apart by their grade range. If ranges overlap, the
        // last match wins.
        if (dt.Rows.Count == 1)
        {
            retval = dt.Rows[0]["SchoolId"].ToString();
        }
        else
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int min_grade_level = Convert.ToInt32(dt.Rows[i]["Min_Grade_Level"]);
                int max_grade_level = Convert.ToInt32(dt.Rows[i]["Max_Grade_Level"]);

                //should only trigger once
                if (grade_level >= min_grade_level && grade_level <= max_grade_level)
                {
                    retval = dt.Rows[i]["SchoolId"].ToString();
                }
            }
        }
        return retval;
    }


    /// <summary>
    /// The GetDiplomaTypeFromCredential function gets the diploma type from the credential.
    /// </summary>
    /// <param name="credential">The credentiall.</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <returns>The DiplomaType.</returns>
    public static string GetDiplomaTypeFromCredential(string credential, string yearXXYY)
    {
        var retval = "";
        // Before fall 2026 short codes are sent. From 2026 on, full descriptor names are sent.
        // Unknown credentials give "" in both cases.
        if (Int16.Parse("20" + yearXXYY.Substring(0, 2)) < 2026)
        {
            switch (credential)
            {
                case "R":
                    retval = "R";
                    break;
                case "E":
                    retval = "HSE";
                    break;
                case "C":
                    retval = "O";
                    break;
            }
        }
        else
        {
            switch (credential)
            {
                case "R":
                    retval = "Regular diploma";
                    break;
                case "E":
                    retval = "High school equivalency credential, other than GED";
                    break;
                case "C":
                    retval = "Other diploma";
                    break;
            }
        }
        return retval;
    }

    /// <summary>
    /// The GetRalvoBexPhoneType_WI function gets the descriptor value based on the descriptor code value
    /// </summary>
    /// <param name="zenretix_type">The zenretix_type: phone type code.</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <returns>The phone descriptor </returns>
    public static string GetRalvoBexPhoneType_WI(string zenretix_type, string yearXXYY)
    {
        var retval = "";
        // The same 2026 switch from short codes to full names applies here. Unknown phone types
        // and types 0, 40 and 255 map to Other.
        if (Convert.ToInt32("20" + yearXXYY.Substring(0, 2)) < 2026)
        {
            switch (zenretix_type)
            {
                case "10":
                    retval = "H";
                    break;
                case "20":
                case "21":
                    retval = "W";
                    break;
                case "30":
                case "31":
                    retval = "M";
                    break;
                case "40":
                case "0":
                case "255":
                default:
                    retval = "O";
                    break;
            }
        }
        else
        {
            switch (zenretix_type)
            {
                case "10":
                    retval = "Home";
                    break;
                case "20":
                case "21":
                    retval = "Work";
                    break;
                case "30":
                case "31":
                    retval = "Mobile";
                    break;
                case "40":
                case "0":
                case "255":
                default:
                    retval = "Other";
                    break;
            }
        }
        return retval;
    }


    /// <summary>
    /// The GetEntryDateFromRemovalDate function gets the day before the removal day.
    /// </summary>
    /// <param name="myConnection">a reference to a Mysql database connection</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <param name="stuRefNum">The stuRefNum.</param>
    /// <param name="removal_date">The removal_date.</param>
    /// <param name="dt_days">The DataTable containing the days.</param>
    /// <returns>The day.</returns>
    public static string GetEntryDateFromRemovalDate(MySqlConnection myConnection, string yearXXYY, string stuRefNum, string removal_date, DataTable dt_days)
    {
        string attendance_view_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);

        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum" +
                            ", DayNumber" +
                            ", AmCode" +
                            ", PmCode" +
                            " FROM " + attendance_view_table +
                            " WHERE StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "' ORDER BY DayNumber;", myConnection);
        string date_str = "";

        if (dt.Rows.Count > 0)
        {
            bool day_founnd = false;
            // A day number of 0 means the removal date was not found, and the method then returns
            // "".
            int DayNumber = GetDayNumber(myConnection, yearXXYY, removal_date);

            if (DayNumber != 0)
            {
                // Row i is taken to be the row for day i + 1, so this depends on the attendance
                // rows being gap-free and ordered from day 1.
                DayNumber -= 1;

                // The method walks back from the day before removal to the nearest non-attendance
                // day (code 5) and returns the date of the day after it. If there is none, it
                // returns the first day in the list.
                for (var i = DayNumber; i >= 0; i--)
                {
                    var am_code = dt.Rows[i]["AmCode"].ToString();
                    var pm_code = dt.Rows[i]["PmCode"].ToString();

                    if ((am_code == "5") || (pm_code == "5")) //Code 5 == Non-Attendance day
                    {
                        date_str = GetDateStrFromDayNumber(dt.Rows[i + 1]["DayNumber"].ToString(), dt_days);
                        day_founnd = true;
                        break;
                    }
                }
                if (!day_founnd)
                    date_str = GetDateStrFromDayNumber(dt.Rows[0]["DayNumber"].ToString(), dt_days);
            }
        }
        return date_str;
    }


    /// <summary>
    /// The GetGradeLevelCutoffForGradesResource function gets the Grade Level Cutoff For Grades Resource.
    /// </summary>
    /// <param name="myConnection">a reference to a Mysql database connection</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <returns>The grade level cutoff.</returns>
    public static string GetGradeLevelCutoffForGradesResource(MySqlConnection myConnection, string yearXXYY)
    {
        string integrations_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                                                                                " VendorID" +
                                                                                ", GradesCutoff" +
                                                                                " FROM " + integrations_table +
                                                                                " WHERE IsEnabled=1 " +
                                                                                " AND VendorID=" + (int)RalvoBexVendorIds.WI_DPI + ";", myConnection);
        // The result is "" when the WI DPI integration is not enabled or no row exists.
        string retval = "";
        if (dt.Rows.Count > 0)
        {
            retval = dt.Rows[0]["GradesCutoff"].ToString();
        }
        return retval;
    }

    /// <summary>
    /// The GetIncidentDatesFromIncidentIdInStudentDisciplineRecords function gets the Incident Dates From the Incident Id in Student Discipline Records.
    /// </summary>
    /// <param name="myConnection">a reference to a Mysql database connection</param>
    /// <param name="incident_id">The incident identifier.</param>
    /// <param name="db_building_num">The db_building_num.</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <returns>The count of iincident dates.</returns>
    public static int GetIncidentDatesFromIncidentIdInStudentDisciplineRecords(MySqlConnection myConnection, string incident_id, int db_building_num, string yearXXYY)
    {
        // The year values computed here are not used by the query below.
        short yearAsOfFall = Convert.ToInt16(("20" + yearXXYY.Substring(2, 2)));
        int year2char = Convert.ToInt32(yearXXYY.Substring(0, 2));

        //Resolve name to tables by year;
        string static_buildings_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string discipline_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, db_building_num);

        // The count is of distinct date/time and incident pairs, so several students in one
        // incident at the same time count once.
        return DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate " +
        " , d.BehaviorIncidentNumber AS IncidentID" +
        " FROM " + discipline_table + " d " +
        " LEFT JOIN " + students_table + " s ON s.StuRefNum = d.StuRefNum " +
        " WHERE s.Grade<>98 " +
        " AND s.IsIncludeInStateReporting=1 " +
        " AND d.BehaviorIncidentNumber= '" + MySqlHelper.EscapeString(incident_id ?? "") + "'" +
        " AND d.IsFinished = 1" +
        " GROUP BY d.DateAndTime,d.BehaviorIncidentNumber;", myConnection).Rows.Count;
    }


    /// <summary>
    /// The GetGradeLevelDescriptorValueFromCode function gets the descriptor value based on the descriptor code value
    /// </summary>
    /// <param name="myConnection">a reference to a Mysql database connection</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <param name="grade">The grade code value</param>
    /// <returns>The glrade descriptor value.</returns>
    public static string GetGradeLevelDescriptorValueFromCode(MySqlConnection myConnection, string yearXXYY, string grade)
    {
        string e = ("20" + yearXXYY.Substring(0, 2));
        short yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        var retval = "";
        // Before fall 2026 the grade code is returned unchanged. From 2026 on, only "01" through
        // "12" map to names, and any other code, including kindergarten, gives "".
        if (yearAsOfFall < 2026)
        {
            retval = grade;
        }
        else
        {
            switch (grade)
            {
                case "01":
                    retval = "First Grade";
                    break;
                case "02":
                    retval = "Second Grade";
                    break;
                case "03":
                    retval = "Third Grade";
                    break;
                case "04":
                    retval = "Fourth Grade";
                    break;
                case "05":
                    retval = "Fifth Grade";
                    break;
                case "06":
                    retval = "Sixth Grade";
                    break;
                case "07":
                    retval = "Seventh Grade";
                    break;
                case "08":
                    retval = "Eighth Grade";
                    break;
                case "09":
                    retval = "Ninth Grade";
                    break;
                case "10":
                    retval = "Tenth Grade";
                    break;
                case "11":
                    retval = "Eleventh Grade";
                    break;
                case "12":
                    retval = "Twelfth Grade";
                    break;
                default:
                    break;
            }
        }
        return retval;
    }


    /// <summary>
    /// The GetKindergartenGroupRalvobexGradeLevelCode function gets the grade level placement code and description for a kindergarten group.
    /// </summary>
    /// <param name="myConnection">a reference to a Mysql database connection</param>
    /// <param name="str_KindergartenGroup">The kindergarten group line number.</param>
    /// <param name="db_bldgNum">The database building number.</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <param name="KindergartenGroupTypeDescription">The kindergarten group type description.</param>
    /// <returns>The grade level placement code.</returns>
    public static string GetKindergartenGroupRalvobexGradeLevelCode(MySqlConnection myConnection, string str_KindergartenGroup, int db_bldgNum, string yearXXYY, out string KindergartenGroupTypeDescription)
    {
        //get any explicit or implicit mapping between schoolgradedata01 field and year/line
        string SysInfo_SchoolData_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);
        string static_gradelevelplacementcodes_wi_table = "Static_GradeLevelPlacementCodes_WI";
        string static_kindergartengroups_wi_table = "static_kindergartengroups";
        string year = ("20" + yearXXYY.Substring(0, 2));
        short yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        string descriptionField = "glp.GradeDescription";
        // Before 2026 the placement code (GradeID) is returned. From 2026 on, the description is
        // returned.
        if (yearAsOfFall < 2026)
        {
            descriptionField = "glp.GradeID";
        }
        string retVal = "";

        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select " +
            "s.LineNumber, " +
            "s.GradeLevel, " +
            "s.SchoolGradeData01, " +
            descriptionField + " AS GRADE_LEVEL_PLACEMENT, " +
            "skg.KindergartenGroupTypeDescription " +
            "FROM " + SysInfo_SchoolData_table + " s " +
            " LEFT JOIN " + static_kindergartengroups_wi_table + " skg on(s.lineNumber = skg.KindergartenGroupType) " +
            " LEFT JOIN " + static_gradelevelplacementcodes_wi_table + " glp ON glp.GradeCode = s.SchoolGradeData01 " +
            " WHERE s.LineNumber = '" + MySqlHelper.EscapeString(str_KindergartenGroup ?? "") + "' " +
            " AND (glp.EndYearAsOfFall IS NULL OR glp.EndYearAsOfFall >= " + year + ") " +
            "  AND (glp.StartYearAsOfFall IS NULL OR glp.StartYearAsOfFall <= " + year + ") ;", myConnection);

        if (dt.Rows.Count > 0)
        {
            retVal = dt.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();
            KindergartenGroupTypeDescription = dt.Rows[0]["KindergartenGroupTypeDescription"].ToString();
        }
        else
        {
            // When no row is found, both the code and the description fall back to "KG".
            KindergartenGroupTypeDescription = retVal = "KG";
        }
        return retVal;
    }

    /// <summary>
    /// The GetNextStudentParentAssociationReferenceId_v6 function gets student id and parent ids and then gets the next count for use in ID  See documentation at full path.
    /// </summary>
    /// <param name="myConnection">a reference to a Mysql database connection</param>
    /// <param name="yearXXYY">The SIS data year.</param>
    /// <param name="clientConfigV7">The client configuration.</param>
    /// <param name="dt_detail">The dt_detail.</param>
    /// <returns>The next students student parent association reference id.</returns>
    [Obsolete("Zero References", true)]
    public static string GetNextStudentParentAssociationReferenceId_v6(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        return "";
    }

    #endregion
}
