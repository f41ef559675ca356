/*
 * Holds static helpers for a reporting program, of three kinds: student-data API lookups, one
 * MySQL lookup of a building name, and pure code-mapping predicates. The API methods all take the
 * same client configuration and a dt_detail table passed by reference. They hand dt_detail to the
 * Query helpers or write to it themselves, so one table gathers per-call reporting rows across a
 * run. The Lookup methods copy each matching record as JSON into a caller-supplied lookup table,
 * numbering rows from 1. The predicates such as the service, staff, weapon and consequence mappers
 * need no connection or state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using IxteZa;
using BririVio;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Models.Resources;
using static IxteZa.Reporting;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Looks up one section attendance event id for a student on a given date and school, and
    /// returns its local course code through the out parameter. The true flag on Obsolete makes
    /// every call to it a compile error. It returns "" and leaves the out value "" when stateId is
    /// empty, when the API throws, or when no returned event matches.
    /// </summary>
    [Obsolete("Replaced By Query Methods for Deletes??", true)]
    public static string GetNextStudentSectionAttendanceEventReferenceId_forADay(string stateId, string studentName, int ralvobexSchoolId, DateTime event_date, string yearXXYY, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, out string local_course_code)
    {
        string id = "";
        local_course_code = "";
        StudentSectionAttendanceEventsApi studentSectionAttendanceEventsApi = new StudentSectionAttendanceEventsApi(clientConfigV7);
        // The school year is rebuilt from the last two characters of yearXXYY: "2223" gives "23",
        // then "2023", then 2023. yearXXYY needs at least four characters or Substring throws.
        int schoolYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        if (stateId != "")
        {
            List<RalvoBexStudentSectionAttendanceEvent> events = new List<RalvoBexStudentSectionAttendanceEvent>();
            try
            {
                // Offset 0 with limit 1 asks the API for at most one event matching the date,
                // school, year and student filters.
                var EdFiresponse = studentSectionAttendanceEventsApi.GetStudentSectionAttendanceEventsWithHttpInfo(offset: 0, limit: 1, codeValue: null, courseId: null,
                    educationOrganizationId: null, schoolYear: null,
                    totalCount: false, sessionName: null, eventDate: event_date, classPeriodName: null, schoolId: ralvobexSchoolId,
                    schoolYear2: schoolYear, classPeriod: null, resourceURI: null, stateId, studentUniqueId: null, externalId: null,
                    localCourseCode: null,
                    sectionName: null, attendanceEventCategoryDescriptor: null, duration: null,
                    orderBy: null, orderByDescending: null);

                int id1 = EdFiresponse.StatusCode;
                events = EdFiresponse.Data;
            }
            catch (ApiException ex)
            {
                // An ApiException is caught and its code and message are only read into locals, so
                // a failed call leaves events as the empty list created above and the method
                // returns "".
                string s_ErrorCode = ex.ErrorCode.ToString();
                string s_Message = ex.Message;
            }


            // Each event's student reference is compared again with stateId. If more than one
            // matched, the last one would win for both id and course code.
            foreach (RalvoBexStudentSectionAttendanceEvent ssae in events)
            {
                if (ssae.StudentReference.StudentUniqueId == stateId)
                {
                    id = ssae.Id;
                    local_course_code = ssae.SectionReference.LocalCourseCode;
                }
            }


        }
        return id;
    }

    /// <summary>
    /// Returns "" whatever the arguments. Its Obsolete attribute has no error flag, so calls still
    /// compile with a warning.
    /// </summary>
    [Obsolete]
    public static string GetOneCourseStaffSectionAssociationReferenceId_forSpecificSection(MySql.Data.MySqlClient.MySqlConnection myConnection, int BuildingNumber, string course_number, string sectionIdentifier, string yearXXYY, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        string ref_id = "";
        return ref_id;

    }

    /// <summary>
    /// Returns a new empty list for any input. The error flag makes every call a compile error.
    /// </summary>
    [Obsolete("Replaced by QuerySchool", true)]
    public static List<RalvoBexSchool> GetOneSchool_asList(MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, string DbBuildingNumber, string yearXXYY, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        return new List<RalvoBexSchool>();
    }

    /// <summary>
    /// Returns "" for any input, and every call is a compile error because of the error flag.
    /// </summary>
    [Obsolete("zero References, candidate to delete", true)]
    public static string GetOneStaffCohortAssociationReferenceId_byCohortID(MySql.Data.MySqlClient.MySqlConnection myConnection, int DbBuildingNumber, string activity_id, string yearXXYY, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        string reference_id = "";
        return reference_id;

    }

    /// <summary>
    /// Returns "" for any input, and every call is a compile error because of the error flag.
    /// </summary>
    [Obsolete("Refactored to use New Query methods", true)]
    public static string GetOneStaffCohortAssociationReferenceId_byStaffStateID(MySql.Data.MySqlClient.MySqlConnection myConnection, string stateId, string yearXXYY, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        string reference_id = "";
        return reference_id;

    }

    /// <summary>
    /// Returns "" for any input, and every call is a compile error because of the error flag.
    /// </summary>
    [Obsolete("Refactored to use New Query methods, Candidate to delete", true)]
    public static string GetOneStaffEducationOrganizationAssignmentAssociationReferenceIdSchool(MySql.Data.MySqlClient.MySqlConnection myConnection, string stateId, string yearXXYY, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        string reference_id = "";
        return reference_id;

    }

    /// <summary>
    /// Returns "" for any input, and every call is a compile error because of the error flag.
    /// </summary>
    [Obsolete("Refactored to use New Query methods, candidate for delete", true)]
    public static string GetOneStudentSchoolAssociationReferenceIdFromEntryDate(string SchoolId, string stateId, string entry_date, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        string id = "";
        return id;
    }

    /// <summary>
    /// Appends one row to dt_stuSectAssoc for each student section association that matches the
    /// student, course, school and section, filling only the StartDate column. Other columns keep
    /// their defaults. An empty stateId adds nothing, and dt_detail is passed on to the query for
    /// its reporting rows.
    /// </summary>
    public static void GetOneStudentsSectionAssociationsForACourse(string stateId, string course_number, string uniqueSectionId, int school_id, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_stuSectAssoc)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentSectionAssociation> studentSectionAssociations = new List<RalvoBexStudentSectionAssociation>();
            // Only stateId, course number, school id and section id are given. Results are checked
            // again below, so only records whose student unique id equals stateId exactly produce
            // rows.
            studentSectionAssociations = QueryStudentSectionAssociations(clientConfigV7, ref dt_detail, stateId, course_number, school_id, uniqueSectionId, null, null, null);
            foreach (RalvoBexStudentSectionAssociation ssa in studentSectionAssociations)
            {
                if (ssa.StudentReference.StudentUniqueId == stateId)
                {
                    DataRow row = dt_stuSectAssoc.NewRow();
                    // BeginDate becomes a yyyy/MM/dd string with month and day padded to two
                    // digits. A begin date of 5 August 2023 gives "2023/08/05".
                    DateTime bd = Convert.ToDateTime(ssa.BeginDate);
                    string yyyy = bd.Year.ToString();
                    string mm = bd.Month.ToString();
                    string dd = bd.Day.ToString();
                    row["StartDate"] = yyyy + "/" + mm.PadLeft(2, '0') + "/" + dd.PadLeft(2, '0');
                    dt_stuSectAssoc.Rows.Add(row);
                }
            }
        }


    }

    /// <summary>
    /// Reads the name of a building from the year-specific static_buildings table over the given
    /// MySQL connection. It returns "" when no row has that building number.
    /// </summary>
    public static string GetSchoolName(MySql.Data.MySqlClient.MySqlConnection myConnection, string building_number, string yearXXYY)
    {
        string name = "";

        // The helper derives the table name from the base name and yearXXYY, so each school year
        // is read from its own table.
        string static_buildings_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // building_number is escaped with MySqlHelper.EscapeString before being placed in the
        // quoted literal. A null number becomes "", which matches only rows with an empty
        // BuildingNumber. The other selected columns are not read here.
        string sqlcommand2 =
              "SELECT sb.BuildingNumber , sb.DbBuildingNumber , sb.BuildingName , IFNULL(sb.SchoolId, 0) AS SchoolId " +
              "FROM " + static_buildings_table + " sb WHERE sb.BuildingNumber='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(building_number ?? "") + "';";

        DataTable bldg_DT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlcommand2, myConnection);

        // If several rows share the building number, the first row returned supplies the name.
        if (bldg_DT.Rows.Count > 0)
        {
            name = bldg_DT.Rows[0]["BuildingName"].ToString();
        }

        return name;
    }

    /// <summary>
    /// Looks up the id of the school year type resource for one year and returns "" when the call
    /// fails or finds nothing. In every case it appends one reporting row to dt_detail with the
    /// status, the error text, the API timing headers, the local elapsed time and the record count.
    /// </summary>
    public static string GetSchoolYearTypeReferenceId_forOneYear(string cohort_year, int school_id, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        // The stopwatch starts before any work, so ZENRETIX_RunDuration covers the parsing, the
        // API call and the header reads.
        Stopwatch sw = Stopwatch.StartNew();
        string reference_id = "";
        // cohort_year is parsed outside the try block. A non-numeric value throws FormatException
        // to the caller before any reporting row is written.
        int cohort_year_int = System.Convert.ToInt32(cohort_year);
        int ralvobexResponseCode = 0;
        string ralvobexResponseErrormsg = "";

        List<RalvoBexSchoolYearType> eSchoolYears = new List<RalvoBexSchoolYearType>();
        Dictionary<string, string> headers;
        string ElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        int eCount = 0;

        try
        {
            SchoolYearTypesApi schoolYearTypesApi = new SchoolYearTypesApi(clientConfigV7);

            // The request asks for at most one record with a schoolYear equal to cohort_year_int,
            // passing isCurrentSchoolYear false as a filter value.
            var EdFiresponse = schoolYearTypesApi.GetSchoolYearTypesWithHttpInfo(offset: null, limit: 1, codeValue: null, totalCount: false,
                schoolYear: cohort_year_int, isCurrentSchoolYear: false, resourceURI: null, orderBy: null, orderByDescending: null);

            ralvobexResponseCode = EdFiresponse.StatusCode;


            eSchoolYears = EdFiresponse.Data;

            headers = EdFiresponse.Headers;

            // When a header key is absent, Dictionary.TryGetValue sets the out string to null, so
            // that report cell receives null rather than "". When headers itself is null, the
            // initial "" values stay.
            headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

            eCount = EdFiresponse.Data.Count;

        }
        catch (ApiException ex)
        {
            // On an ApiException the error code takes the place of the status code, and eCount
            // stays 0, so the report row records a zero count.
            ralvobexResponseCode = ex.ErrorCode;
            ralvobexResponseErrormsg = ex.Message;
        }



        // Only the first returned record is used, which matches the limit of 1 sent with the
        // request.
        if (eSchoolYears.Count > 0)
        {
            reference_id = eSchoolYears[0].Id;
        }

        DataRow row = dt_detail.NewRow();
        // ERROR joins the code and the message, so a successful call reads as the status code
        // followed by a space and an empty message, for example "200 ".
        row["ERROR_STU"] = "GetSchoolYearTypesWithHttpInfo: cohort_year_int: " + cohort_year_int.ToString();
        row["ERROR"] = ralvobexResponseCode.ToString() + " " + ralvobexResponseErrormsg;
        row["ERROR_CODE"] = ralvobexResponseCode.ToString();
        row["API_RunDuration"] = ElapsedMilliseconds;
        row["RetriesInvoked"] = RetriesInvoked;
        row["HttpStatusCodes"] = HttpStatusCodes;
        row["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

        // The reporting helper receives the row with the resource type, the "Get" verb, this
        // method's name and the source file and line, and eCount as the number of records.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, RalvoBexResourceTypes.ralvoBexSchoolYearTypes20, "Get", ref dt_detail,
                        "GetSchoolYearTypeReferenceId_forOneYear", SourceFileName, SourceLineNumber(), eCount);


        return reference_id;
    }


    /// <summary>
    /// Collapses a service count and its codes into one code string, with services as the count
    /// that drives the choice. A count of 0 or less gives "8", 1 returns the first code unchanged,
    /// and 3 or more gives "7". For counts 1 and 2, the_services must hold at least that many items
    /// or indexing throws.
    /// </summary>
    public static string GetServiceCodeFromServices(string[] the_services, int services)
    {
        string o_services = "8";
        if (services == 1)
        {
            o_services = the_services[0];
        }
        else if (services >= 3)
        {
            o_services = "7";
        }
        else if (services == 2)
        {
            // For two services the pair matches in either order: "1" and "2" give "4", "1" and "3"
            // give "6", "2" and "3" give "5". For example ["3","1"] enters case "3", then case
            // "1", and returns "6". A repeated code such as ["1","1"] or any other value leaves
            // "8".
            string svc1 = the_services[0];
            string svc2 = the_services[1];

            switch (svc1)
            {
                case "1":
                    switch (svc2)
                    {
                        case "2": o_services = "4"; break;
                        case "3": o_services = "6"; break;
                    }
                    break;

                case "2":
                    switch (svc2)
                    {
                        case "1": o_services = "4"; break;
                        case "3": o_services = "5"; break;
                    }
                    break;

                case "3":
                    switch (svc2)
                    {
                        case "1": o_services = "6"; break;
                        case "2": o_services = "5"; break;
                    }
                    break;
            }
        }
            return o_services;
    }

    /// <summary>
    /// Returns true only for the fall school years 2017, 2019 and 2021. Any other year, later odd
    /// years included, returns false.
    /// </summary>
    public static bool Is_CRDC_ReportingYear(short school_year_as_of_fall)
    {
        bool o_value = false;

        switch (school_year_as_of_fall)
        {
            case 2017:
            case 2019:
            case 2021:
                o_value = true;
                break;
        }
        return o_value;
    }

    /// <summary>
    /// Returns true only for classifications "04", "05", "06", "09" and "20". Every other value,
    /// including "" and null (a null string matches no case), returns false. Codes need the leading
    /// zero, so "4" gives false.
    /// </summary>
    public static bool IsDistrictLevelStaff(string staff_classification)
    {
        bool result = false;

        switch (staff_classification)
        {
            case "":
            case "01":
            case "02":
            case "03":
            case "07":
            case "08":
            case "10":
            case "11":
            case "12":
            case "13":
            case "14":
            case "15":
            case "16":
            case "17":
            case "18":
            case "19":
                result = false;
                break;

            case "04":
            case "05":
            case "06":
            case "09":
            case "20":
                result = true;
                break;
        }

        return result;
    }

    /// <summary>
    /// The weapon code must equal one of the three two-character codes exactly. "2" without its
    /// leading zero, or null, returns false.
    /// </summary>
    public static bool IsGunFreeSchoolViolation(string ralvobex_weapon_code)
    {
        bool gunFreeSchoolViolation = false;

        if (ralvobex_weapon_code == "02" || //"Firearm"
            ralvobex_weapon_code == "05" || //"Firearm(Rifle)"
            ralvobex_weapon_code == "08")   //"Firearm(Other Gun)"
        {
            gunFreeSchoolViolation = true;
        }

        return gunFreeSchoolViolation;

    }

    public static bool IsReportableStudentDisciplineAction(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY,
                                  string ConsequenceCode)
    {
        // The Graduating Class field is based on information in InfoConsequences.Name that 
        // indicates not to include the student in the Graduating Class column. Background. 
        // The department of education wants to exclude certain actions from counting against the school. 
        // With school year 20-21 they decided to exclude the alternative placement for honor code,inappropriate behavior by a spectator,and gang related actions. 

        // ConsequenceCodes Excluded
        // 2006 – Child study actions
        // 2010 – Wellness Check 

        bool report = false;
        // Only codes 2001 to 2005 and 2007 to 2009 return true. 2006 and 2010 are listed as false,
        // and any other value, null included, falls to default and is also false.
        switch (ConsequenceCode)
        {
            case "2001":
            case "2002":
            case "2003":
            case "2004":  //Exclude this consequence code from the ED-FACTS categories
            case "2005":  //count them as ConductCategory HONORCODE
            case "2007":
            case "2008":  //Exclude this consequence code from the ED-FACTS categories
                          // count them as ConductCategory INAUBEHA. 
            case "2009": //Exclude this consequence code from the ED-FACTS categories
                         // count them as ConductCategory GANGRELATED, a new conductCategory 
                         // that is not defined in ED-FACTS; must map the action to GANGRELATED 
                         // in the data extract.
                report = true;
                break;


            case "2006":
            case "2010":
                report = false;
                break;


            default:
                report = false;
                break;
        }
        return report;

    }
    /// <summary>
    /// Decides from a one-character proficiency code. Null, "" or longer strings such as "12"
    /// return false. '1' to '5' are reportable. '6' is reportable unless monitor_year equals "NA"
    /// exactly; the comparison is case sensitive, so "na" still counts as reportable. '7' and every
    /// other character are not reportable.
    /// </summary>
    public static bool IsSlipaReportable(string proficiency, string monitor_year)
    {
        bool o_value = false;

        if (proficiency != null)
        {
            int proficientlength = proficiency.Length;
            if (proficientlength == 1)
            {
                switch (proficiency[0])
                {
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                        o_value = true;
                        break;

                    case '6':
                        if (monitor_year != "NA")
                        {
                            o_value = true;
                        }
                        break;

                    case '7': // No score       
                        break;
                }
            }
        }

        return o_value;
    }

    /// <summary>
    /// Fetches parents by unique id and writes each one whose ParentUniqueId equals the argument as
    /// a JSON row in dt_lookup. Count restarts at 1 on every call. Unlike the student lookups it
    /// does not skip an empty id. The association lookup below calls it to fill the parent table.
    /// </summary>
    public static void LookupOneParent_v6(string parent_unique_id, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {
        int i_Cnt = 0;


        List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexParent> parents = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexParent>();
        parents = QueryParent_v6(clientConfigV7, ref dt_detail, parent_unique_id);

        foreach (MelbeLix.Sdk.v6.Models.Resources.RalvoBexParent ep in parents)
        {
            // The returned records are checked again with exact, case-sensitive equality, so only
            // the requested parent is written.
            if (ep.ParentUniqueId == parent_unique_id)
            {
                i_Cnt = i_Cnt + 1;

                DataRow row = dt_lookup.NewRow();
                row = dt_lookup.NewRow();
                row["Count"] = i_Cnt.ToString();
                row["Field"] = "JSON";
                row["Value"] = ep.ToJson();
                dt_lookup.Rows.Add(row);
            }

        }

    }

    /// <summary>
    /// Follows the pattern shared by the lookups below. An empty stateId is skipped. Records are
    /// fetched through the matching Query helper, which receives dt_detail. Only records whose
    /// student reference equals stateId are kept, and each is appended with Count numbered from 1,
    /// Field "JSON" and Value holding the record's JSON. dt_lookup needs Count, Field and Value
    /// columns, and a query with no match adds nothing.
    /// </summary>
    public static void LookupOneStudentAcademicRecords(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentAcademicRecord> ralvobexStuAcadRecordList = new List<RalvoBexStudentAcademicRecord>();
            ralvobexStuAcadRecordList = QueryStudentAcademicRecords(clientConfigV7, ref dt_detail, stateId);

            int i_Cnt = 0;
            foreach (RalvoBexStudentAcademicRecord esar in ralvobexStuAcadRecordList)
            {
                if (esar.StudentReference.StudentUniqueId == stateId)
                {
                    i_Cnt = i_Cnt + 1;

                    DataRow row = dt_lookup.NewRow();
                    row = dt_lookup.NewRow();
                    row["Count"] = i_Cnt.ToString();
                    row["Field"] = "JSON";
                    row["Value"] = esar.ToJson();
                    dt_lookup.Rows.Add(row);
                }

            }

        }


    }

    /// <summary>
    /// Transcripts are tied to the student through the academic record reference, so that
    /// reference's StudentUniqueId is the one checked against stateId.
    /// </summary>
    public static void LookupOneStudentCourseTranscripts(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexCourseTranscript> ralvobexCourseTranscriptList = new List<RalvoBexCourseTranscript>();
            ralvobexCourseTranscriptList = QueryCourseTranscript(clientConfigV7, ref dt_detail, stateId);

            int i_Cnt = 0;
            foreach (RalvoBexCourseTranscript ect in ralvobexCourseTranscriptList)
            {
                if (ect.StudentAcademicRecordReference.StudentUniqueId == stateId)
                {
                    i_Cnt = i_Cnt + 1;

                    DataRow row = dt_lookup.NewRow();
                    row = dt_lookup.NewRow();
                    row["Count"] = i_Cnt.ToString();
                    row["Field"] = "JSON";
                    row["Value"] = ect.ToJson();
                    dt_lookup.Rows.Add(row);
                }

            }

        }


    }

    /// <summary>
    /// Only stateId is given as a filter; the four remaining query arguments are passed as null.
    /// The matching and row layout are the same as in the other lookups.
    /// </summary>
    public static void LookupOneStudentCTEProgramAssociations(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentCTEProgramAssociation> stuCTEProgList = new List<RalvoBexStudentCTEProgramAssociation>();
            stuCTEProgList = QueryStudentCTEProgramAssociations(clientConfigV7, ref dt_detail, stateId, null, null, null, null);

            int i_Cnt = 0;
            foreach (var cte in stuCTEProgList)
            {
                if (cte.StudentReference.StudentUniqueId == stateId)
                {
                    i_Cnt = i_Cnt + 1;

                    DataRow row = dt_lookup.NewRow();
                    row = dt_lookup.NewRow();
                    row["Count"] = i_Cnt.ToString();
                    row["Field"] = "JSON";
                    row["Value"] = cte.ToJson();
                    dt_lookup.Rows.Add(row);
                }

            }

        }

    }

    /// <summary>
    /// Discipline actions are written with the same Count, Field and Value layout, kept only when
    /// their student reference matches stateId.
    /// </summary>
    public static void LookupOneStudentDisciplineActions(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexDisciplineAction> disActList = new List<RalvoBexDisciplineAction>();
            disActList = QueryDisciplineActions(clientConfigV7, ref dt_detail, stateId);
            int i_Cnt = 0;
            foreach (RalvoBexDisciplineAction disAct in disActList)
            {
                if (disAct.StudentReference.StudentUniqueId == stateId)
                {
                    i_Cnt = i_Cnt + 1;

                    DataRow row = dt_lookup.NewRow();
                    row = dt_lookup.NewRow();
                    row["Count"] = i_Cnt.ToString();
                    row["Field"] = "JSON";
                    row["Value"] = disAct.ToJson();
                    dt_lookup.Rows.Add(row);

                }

            }

        }


    }

    /// <summary>
    /// Uses the v6 model types. stateId is the second query argument, and the first is passed as
    /// null.
    /// </summary>
    public static void LookupOneStudentDisciplineIncidentAssociations_v6(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation> incAssocList = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation>();
            incAssocList = QueryStudentDisciplineIncidentAssociation_v6(clientConfigV7, ref dt_detail, null, stateId);
            int i_Cnt = 0;
            foreach (MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation stuIncAssociation in incAssocList)
            {
                if (stuIncAssociation.StudentReference.StudentUniqueId == stateId)
                {
                    i_Cnt = i_Cnt + 1;

                    DataRow row = dt_lookup.NewRow();
                    row = dt_lookup.NewRow();
                    row["Count"] = i_Cnt.ToString();
                    row["Field"] = "JSON";
                    row["Value"] = stuIncAssociation.ToJson();
                    dt_lookup.Rows.Add(row);
                }

            }

        }

    }

    /// <summary>
    /// Early learning program associations are fetched by stateId and written as JSON rows when
    /// their student reference matches.
    /// </summary>
    public static void LookupOneStudentEarlyLearningProgramAssociations(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<NeStudentEarlyLearningProgramAssociation> stuELPAList = new List<NeStudentEarlyLearningProgramAssociation>();
            stuELPAList = QueryStudentEarlyLearningProgramAssociations(clientConfigV7, ref dt_detail, stateId);

            int i_Cnt = 0;
            foreach (NeStudentEarlyLearningProgramAssociation elpa in stuELPAList)
            {
                if (elpa.StudentReference.StudentUniqueId == stateId)
                {
                    i_Cnt = i_Cnt + 1;

                    DataRow row = dt_lookup.NewRow();
                    row = dt_lookup.NewRow();
                    row["Count"] = i_Cnt.ToString();
                    row["Field"] = "JSON";
                    row["Value"] = elpa.ToJson();
                    dt_lookup.Rows.Add(row);
                }

            }

        }


    }

    /// <summary>
    /// Education organization associations for the student are written one JSON row each, numbered
    /// from 1 in query order.
    /// </summary>
    public static void LookupOneStudentEducationOrganizationAssociations(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail,
        ref System.Data.DataTable dt_lookup)
    {
        if (stateId != "")
        {


            List<RalvoBexStudentEducationOrganizationAssociation> eosaList = new List<RalvoBexStudentEducationOrganizationAssociation>();
            eosaList = QueryStudentEducationOrganizationAssociations(clientConfigV7, ref dt_detail, stateId);

            int i_Cnt = 0;
            foreach (RalvoBexStudentEducationOrganizationAssociation eosa in eosaList)
            {
                if (eosa.StudentReference.StudentUniqueId == stateId)
                {
                    i_Cnt = i_Cnt + 1;

                    DataRow row = dt_lookup.NewRow();
                    row = dt_lookup.NewRow();
                    row["Count"] = i_Cnt.ToString();
                    row["Field"] = "JSON";
                    row["Value"] = eosa.ToJson();
                    dt_lookup.Rows.Add(row);
                }

            }
        }


    }

    /// <summary>
    /// Grades are tied to the student through the student section association reference, so that
    /// reference's StudentUniqueId is compared with stateId.
    /// </summary>
    public static void LookupOneStudentGrades(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexGrade> gradeList = new List<RalvoBexGrade>();
            gradeList = QueryGrades(clientConfigV7, ref dt_detail, stateId);
            int i_Cnt = 0;
            foreach (RalvoBexGrade grade in gradeList)
            {
                if (grade.StudentSectionAssociationReference.StudentUniqueId == stateId)
                {
                    i_Cnt = i_Cnt + 1;

                    DataRow row = dt_lookup.NewRow();
                    row = dt_lookup.NewRow();
                    row["Count"] = i_Cnt.ToString();
                    row["Field"] = "JSON";
                    row["Value"] = grade.ToJson();
                    dt_lookup.Rows.Add(row);
                }

            }
        }


    }

    /// <summary>
    /// Homeless program associations follow the same query, filter and JSON row pattern.
    /// </summary>
    public static void LookupOneStudentHomelessProgramAssociations(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentHomelessProgramAssociation> stuHomelessList = new List<RalvoBexStudentHomelessProgramAssociation>();
            stuHomelessList = QueryStudentHomelessProgramAssociations(clientConfigV7, ref dt_detail, stateId);

            int i_Cnt = 0;
            foreach (RalvoBexStudentHomelessProgramAssociation ehpa in stuHomelessList)
            {
                if (ehpa.StudentReference.StudentUniqueId == stateId)
                {
                    i_Cnt = i_Cnt + 1;

                    DataRow row = dt_lookup.NewRow();
                    row = dt_lookup.NewRow();
                    row["Count"] = i_Cnt.ToString();
                    row["Field"] = "JSON";
                    row["Value"] = ehpa.ToJson();
                    dt_lookup.Rows.Add(row);
                }

            }

        }


    }

    /// <summary>
    /// Language instruction program associations follow the same query, filter and JSON row
    /// pattern.
    /// </summary>
    public static void LookupOneStudentLanguageInstructionProgramAssociations(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentLanguageInstructionProgramAssociation> stuLIPAList = new List<RalvoBexStudentLanguageInstructionProgramAssociation>();
            stuLIPAList = QueryStudentLanguageInstructionProgramAssociations(clientConfigV7, ref dt_detail, stateId);

            int i_Cnt = 0;
            foreach (RalvoBexStudentLanguageInstructionProgramAssociation elipa in stuLIPAList)
            {
                if (elipa.StudentReference.StudentUniqueId == stateId)
                {
                    i_Cnt = i_Cnt + 1;

                    DataRow row = dt_lookup.NewRow();
                    row = dt_lookup.NewRow();
                    row["Count"] = i_Cnt.ToString();
                    row["Field"] = "JSON";
                    row["Value"] = elipa.ToJson();
                    dt_lookup.Rows.Add(row);
                }

            }

        }


    }

    /// <summary>
    /// Writes each of the student's parent associations to dt_parent_association_lookup and looks
    /// up each distinct parent once into dt_parent_lookup. LookupOneParent_v6 restarts its count on
    /// each call, so Count in the parent table is numbered per parent rather than across all
    /// parents.
    /// </summary>
    public static void LookupOneStudentParentAssociations_and_parents_v6(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_parent_association_lookup, ref System.Data.DataTable dt_parent_lookup)
    {

        if (stateId != "")
        {
            List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation> stuParentAssociationList = QueryStudentParentAssociations_v6(clientConfigV7, ref dt_detail, stateId);

            int i_Cnt = 0;
            List<string> parentsLookedUp = new List<string>();
            foreach (MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation esp in stuParentAssociationList)
            {
                if (esp.StudentReference.StudentUniqueId == stateId)
                {
                    i_Cnt = i_Cnt + 1;

                    DataRow row = dt_parent_association_lookup.NewRow();
                    row = dt_parent_association_lookup.NewRow();
                    row["Count"] = i_Cnt.ToString();
                    row["Field"] = "JSON";
                    row["Value"] = esp.ToJson();
                    dt_parent_association_lookup.Rows.Add(row);

                    // parentsLookedUp holds the parent ids already fetched. A parent reached
                    // through two associations is queried and written only once: associations to
                    // P1, P2 and P1 give three association rows but only two parent lookups.
                    if (!parentsLookedUp.Contains(esp.ParentReference.ParentUniqueId.ToString()))
                    {
                        parentsLookedUp.Add(esp.ParentReference.ParentUniqueId.ToString());
                        LookupOneParent_v6(esp.ParentReference.ParentUniqueId.ToString(), clientConfigV7, ref dt_detail, ref dt_parent_lookup);
                    }



                }

            }

        }




    }

    /// <summary>
    /// General program associations are written with the same layout, kept only when the student
    /// reference matches stateId.
    /// </summary>
    public static void LookupOneStudentProgramAssociations(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentProgramAssociation> stuProgList = new List<RalvoBexStudentProgramAssociation>();
            stuProgList = QueryStudentProgramAssociations(clientConfigV7, ref dt_detail, stateId);

            int i_Cnt = 0;
            foreach (RalvoBexStudentProgramAssociation esp in stuProgList)
            {
                if (esp.StudentReference.StudentUniqueId == stateId)
                {
                    i_Cnt = i_Cnt + 1;

                    DataRow row = dt_lookup.NewRow();
                    row = dt_lookup.NewRow();
                    row["Count"] = i_Cnt.ToString();
                    row["Field"] = "JSON";
                    row["Value"] = esp.ToJson();
                    dt_lookup.Rows.Add(row);
                }

            }

        }


    }

    /// <summary>
    /// Unlike the other lookups, every student the query returns is written without checking the
    /// unique id again. Field is not set, so it keeps the column's default value.
    /// </summary>
    public static void LookupOneStudents(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudent> EList = new List<RalvoBexStudent>();

            EList = QueryStudents(clientConfigV7, ref dt_detail, stateId);

            int i_Cnt = 0;
            foreach (RalvoBexStudent e in EList)
            {
                i_Cnt = i_Cnt + 1;

                DataRow row = dt_lookup.NewRow();
                row = dt_lookup.NewRow();
                row["Count"] = i_Cnt.ToString();
                row["Value"] = e.ToJson();
                dt_lookup.Rows.Add(row);
            }

        }


    }
    /// <summary>
    /// Student school associations are written one JSON row each, kept only when the student
    /// reference equals stateId.
    /// </summary>
    public static void LookupOneStudentSchoolAssociations(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentSchoolAssociation> stuSchoolAssociationList = new List<RalvoBexStudentSchoolAssociation>();
            stuSchoolAssociationList = QueryStudentSchoolAssociations(clientConfigV7, ref dt_detail, stateId);

            int i_Cnt = 0;
            foreach (RalvoBexStudentSchoolAssociation ssa in stuSchoolAssociationList)
            {
                if (ssa.StudentReference.StudentUniqueId == stateId)
                {
                    i_Cnt = i_Cnt + 1;

                    DataRow row = dt_lookup.NewRow();
                    row = dt_lookup.NewRow();
                    row["Count"] = i_Cnt.ToString();
                    row["Field"] = "JSON";
                    row["Value"] = ssa.ToJson();
                    dt_lookup.Rows.Add(row);
                }

            }

        }


    }
}
