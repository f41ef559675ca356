/*
 * Loads one school year of descriptor and course data and rewrites local MySQL lookup tables from
 * it, adding per-item and summary rows to a shared detail DataTable. The two career pathway
 * methods read CareerPathwayDescriptors rows through LoadDescriptorsIntoDataTable and insert one
 * row per descriptor into static_programs_cte_careerPathway_ralvobex_wi. UpdateAllCourses fetches
 * courses through QueryCourses and derives codes, rigor and AP/IB/CTE flags from each course's
 * identification codes and level characteristics. It writes them to
 * static_RalvobexToCwcsCourseCodeCrosswalk in multi-row INSERTs of up to 500 rows, and needs
 * dt_AllDescriptors already filled by the caller. The update methods take the year from the first
 * two characters of yearXXYY and record a timestamp through UpdateTimeStamp after writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;
using System.Web.SessionState;
using DormeRel.Sdk;
using DormeRel.Sdk.Client.OAuth2;
using DormeRel.Sdk.Client.Analytics;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Client.Requests;
using DormeRel.Sdk.Client.Responses;
using GalmeNia;
using SolviVex;
using static IxteZa.Reporting;
using static IxteZa.Reporting.structures;

/// <summary>
/// Adds state-specific loaders on top of ralvobex_zenretix, whose static helpers IsInteger and
/// UpdateTimeStamp are called here.
/// </summary>
public class ralvobex_wi: ralvobex_zenretix
{
    /// <summary>
    /// Display name of the state data system; UpdateAllCourses puts it in its closing 'Total
    /// Courses Received' detail row.
    /// </summary>
    public static readonly string stateDataSystemBrandname = "*WISELINE II (WI dept of Educ.)";

    /// <summary>
    /// True only when both arguments differ from the exact string "NA". For example, ("Spanish",
    /// "NA") counts 1 and returns false, while two non-"NA" values count 2 and return true. A null
    /// argument is not equal to "NA", so it counts as a program.
    /// </summary>
    public static bool TooManyPrograms(string world_language, string dual_enroll_credit)
    {
        int cnt = 0;
        if (world_language != "NA")
            cnt++;

        if (dual_enroll_credit != "NA")
            cnt++;

        return cnt > 1;
    }





    #region RalvoBex 2.1 Dashboard support for elements NOT returned by the API  - must retrieve using SQL and tren Parse results out

    /// <summary>
    /// This updates the career pathway types table from crosswalk database to be used as a lookup
    /// </summary>

    public static void UpdateAllCareerPathwayTypes(MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();

        string table_name = "static_programs_cte_careerPathway_ralvobex_wi";
        // The fall year is the first two characters plus 2000, so "2425" gives 2024; yearXXYY must
        // start with two digits or Substring or Convert throws.
        int year = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
        Int16 totalRows = 0;

        // The loop below reads the columns Id, CodeValue, Description, EffectiveBeginDate,
        // EndDate, Namespace, ShortDescription and Etag by name from these rows.
        DataTable dt_types = LoadDescriptorsIntoDataTable(yearXXYY, myConnection, "CareerPathwayDescriptors");

        // An empty descriptor result leaves the table, the detail report and the timestamp
        // untouched, so an empty fetch never wipes the year's existing rows.
        if (dt_types.Rows.Count > 0)
        {
            // Deleting the whole year first makes this a full replace, so rerunning it for the
            // same year doesn't add a second set of rows.
            DataAccess_thread_safe.RunNonQueryTransaction(" DELETE from " + table_name + " WHERE YearAsOfFall = " + year + ";", myConnection);

            foreach (DataRow dr_type in dt_types.Rows)
            {

                string descriptorID = dr_type["Id"].ToString();
                string code = dr_type["CodeValue"].ToString();
                string description = dr_type["Description"].ToString();
                // The cleaned description is used by both the report row and the insert.
                description = Common_thread_safe.StringCleaner(description);

                string EffectiveBeginDate = dr_type["EffectiveBeginDate"].ToString();

                EffectiveBeginDate = Common_thread_safe.ReformatDateTimeForMySQL(EffectiveBeginDate);

                string EndDate = dr_type["EndDate"].ToString();
                string Namespace = dr_type["Namespace"].ToString();
                string ShortDescription = dr_type["ShortDescription"].ToString();
                string Etag = dr_type["Etag"].ToString();


                // A blank EndDate becomes the unquoted SQL keyword NULL; otherwise it is
                // reformatted, escaped and wrapped in quotes. Either way, EndDate already holds a
                // complete SQL literal when it is spliced into the VALUES list.
                if (string.IsNullOrEmpty(EndDate.Trim()))
                    EndDate = " NULL ";
                else
                    EndDate = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateTimeForMySQL(EndDate)) + "'";

                totalRows += 1;

                DataRow new_detail_row = dt_detail.NewRow();
                new_detail_row = dt_detail.NewRow();
                // Each type adds an '003' detail row naming its code, descriptor id and
                // description; the '001' row after the loop carries the total.
                new_detail_row["ERROR"] = "Code:" + code + " Descriptor id: " + descriptorID + " Description:" + description;
                new_detail_row["ERROR_CODE"] = "003";
                AddCountableRowToRalvoBexReportWithDefaults(new_detail_row, RalvoBexResourceTypes.Descriptors, "", ref dt_detail);

                // Text values are escaped with MySqlHelper.EscapeString and concatenated; year is
                // an int and EndDate is already a literal. descriptorID is written as null here,
                // while the _v6 variant stores the code in that column.
                DataAccess_thread_safe.RunNonQueryTransaction(" INSERT INTO " + table_name + " (CareerPathwayTypeId, CareerPathwayDescription, YearAsOfFall, descriptorID,"
                    +
                        "EffectiveBeginDate, EffectiveEndDate, Namespace,  ShortDescription, Etag) "
                    +
                    " VALUES ( '" + MySqlHelper.EscapeString(code) + "', '" + MySqlHelper.EscapeString(description) + "', " + year + ", null, " +
                        " '" + MySqlHelper.EscapeString(EffectiveBeginDate) + "', " + EndDate + ", '" + MySqlHelper.EscapeString(Namespace) + "', '" + MySqlHelper.EscapeString(ShortDescription) + "', '" + MySqlHelper.EscapeString(Etag) +
                    "'); ", myConnection);
            }// end for each row of all types

            // Written once after the loop with the number of rows inserted, for example 'Total
            // Career Pathway Types:12'.
            DataRow new_detail_rowx = dt_detail.NewRow();
            new_detail_rowx["ERROR"] = "Total Career Pathway Types:" + totalRows;
            new_detail_rowx["ERROR_CODE"] = "001";
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(new_detail_rowx, RalvoBexResourceTypes.Descriptors, "", ref dt_detail);

            // The timestamp year is built as "20" plus the first two characters, giving the same
            // 2024 for "2425" as year above.
            ralvobex_zenretix.UpdateTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_update_career_pathway_types_timestamp", myConnection);

        }//end if types >0
    }


    /// <summary>
    /// Does the same load and insert as UpdateAllCareerPathwayTypes, but without deleting the
    /// year's rows, without per-type detail rows and without the empty check. With no descriptors
    /// it still writes a 'Total Career Pathway Types:0' row and updates the timestamp. Nothing here
    /// removes rows left by an earlier run.
    /// </summary>
    public static void UpdateAllCareerPathwayTypes_v6(MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();

        string table_name = "static_programs_cte_careerPathway_ralvobex_wi";
        int year = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
        Int16 totalRows = 0;

        DataTable dt_types = LoadDescriptorsIntoDataTable(yearXXYY, myConnection, "CareerPathwayDescriptors");

        foreach (DataRow dr_type in dt_types.Rows)
        {

            string code = dr_type["CodeValue"].ToString();
            string description = dr_type["Description"].ToString();
            description = Common_thread_safe.StringCleaner(description);

            string EffectiveBeginDate = dr_type["EffectiveBeginDate"].ToString();

            EffectiveBeginDate = Common_thread_safe.ReformatDateTimeForMySQL(EffectiveBeginDate);

            string EndDate = dr_type["EndDate"].ToString();
            string Namespace = dr_type["Namespace"].ToString();
            string ShortDescription = dr_type["ShortDescription"].ToString();
            string Etag = dr_type["Etag"].ToString();


            if (string.IsNullOrEmpty(EndDate.Trim()))
                EndDate = " NULL ";
            else
                EndDate = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateTimeForMySQL(EndDate)) + "'";

            totalRows += 1;

            // Here the code value fills both CareerPathwayTypeId and descriptorID.
            DataAccess_thread_safe.RunNonQueryTransaction(" INSERT INTO " + table_name + " (CareerPathwayTypeId, CareerPathwayDescription, YearAsOfFall, descriptorID,"
                +
                    "EffectiveBeginDate, EffectiveEndDate, Namespace,  ShortDescription, Etag) "
                +
                " VALUES ( '" + MySqlHelper.EscapeString(code) + "', '" + MySqlHelper.EscapeString(description) + "', " + year + ", '" + MySqlHelper.EscapeString(code) + "', " +
                    " '" + MySqlHelper.EscapeString(EffectiveBeginDate) + "', " + EndDate + ", '" + MySqlHelper.EscapeString(Namespace) + "', '" + MySqlHelper.EscapeString(ShortDescription) + "', '" + MySqlHelper.EscapeString(Etag) +
                "'); ", myConnection);
        }// end for each row of all types


        DataRow new_detail_row = dt_detail.NewRow();
        new_detail_row["ERROR"] = "Total Career Pathway Types:" + totalRows;
        new_detail_row["ERROR_CODE"] = "001";
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(new_detail_row, RalvoBexResourceTypes.Descriptors, "", ref dt_detail);

        ralvobex_zenretix.UpdateTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_update_career_pathway_types_timestamp", myConnection);

    }



    #endregion RalvoBex 2.1 Dashboard support for elements NOT returned by the API  - must retrieve using SQL and tren Parse results out



    #region RalvoBex 2.2+ Dashboard support for elements that are stored locally
    /// <summary>
    /// This function updates the courses table - "static_RalvobexToCwcsCourseCodeCrosswalk" used to map the search criteria
    /// data from the API to the local crosswalk...
    ///
    /// The "static_RalvobexToCwcsCourseCodeCrosswalk" is an internal crosswalk between course codes in a district to
    /// the CWCS (WIDE) codes in a district. We can have a lot of CWCS codes with a single local course code.
    /// 
    /// The description from the Career Pathway Types in WI must be mapped to our code - this also stored codes because
    /// there are codes from multiple years.
    /// </summary>

    public static void UpdateAllCourses(MySqlConnection myConnection, 
        string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_AllDescriptors, ref DataTable dt_detail, ref String progressmsg,
        ref int progress2)
    {

        // The elapsed milliseconds from here are reported as the last argument of both
        // addSummaryLineToDetail calls.
        System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();

        string table_name = "static_RalvobexToCwcsCourseCodeCrosswalk";
        // schoolYear is "20" plus the first two characters of yearXXYY, for example 2024 for
        // "2425". It selects the rows to replace, fills the last column of every row and chooses
        // the v6 or v7 CTE lookup.
        Int16 schoolYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // progressmsg and progress2 are ref parameters that the method rewrites as it goes. The
        // caller's original message is kept as a prefix for each stage, and progress2 is a
        // percentage that ends at 100.
        string progressmsgPreface = progressmsg;
        progress2 = 0;

        List<DormeRel.Sdk.Models.Resources.RalvoBexCourse> Courses = new List<DormeRel.Sdk.Models.Resources.RalvoBexCourse>();
        string dt_from_cache = "";
        int failures = 0;
        int successes = 0;
        progressmsg = progressmsgPreface + " - Fetching Courses: ";

        // The career pathway descriptors come from the caller's dt_AllDescriptors rather than
        // being reloaded. Only the v6 CTE lookup, used for years before 2025, uses them.
        DataTable dt_CareerPathwayDescriptors = GetDescriptor_dt("CareerPathwayDescriptors", ref dt_AllDescriptors);

        // progressmsg and progress2 are passed by value, so QueryCourses gets a snapshot and can't
        // change the caller's progress through this call.
        List<DormeRel.Sdk.Models.Resources.RalvoBexCourse> resources = QueryCourses(clientConfigV7, ref dt_detail, progressmsg, progress2, null, null);

        Courses = resources;

        
        // The table is rebuilt only when more than one course came back. Zero or one course leads
        // to the 'Error retrievng Courses' summary and leaves the year's existing rows in place.
        if (Courses.Count > 1)
        {
            progressmsg = progressmsg + " - Preparing Database Table.";

            // Clears the year and then inserts a placeholder row with code 0 and title 'Not
            // Specified'. Neither this INSERT nor the batched one lists columns, so both depend on
            // the table's column order; each supplies 23 values ending with the year.
            DataAccess_thread_safe.RunNonQueryTransaction(" DELETE FROM " + table_name + " WHERE yearAsOfFall = " + schoolYear + ";", myConnection);
            DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + table_name + " VALUES (0, 'Not Specified', null, null, false, false, false, false, null, null, null, null, null, null, null, null, null, null, null, null, null, null," + schoolYear + ");", myConnection);
            // i counts every fetched course, including ones skipped below, so progress reaches 100
            // on the last course.
            int i = -1;

            #region iterate over courses
            progressmsg = progressmsgPreface + " - Processing Course records.";
            progress2 = 0;
            // foreachCounter counts rows in the current batch (0 to 499) and also numbers the SQL
            // parameters; whereCounter counts all rows added so far.
            int foreachCounter = 0;
            int whereCounter = 0;
            String EducationOrganization = "";
            string query = "";

            // One command is reused for every batch. Its text is reset after each send, but its
            // parameters persist and are overwritten by name in later batches.
            MySqlCommand cmd = new MySqlCommand();

            foreach (DormeRel.Sdk.Models.Resources.RalvoBexCourse Course in Courses)
            {
                // EducationOrganization holds the batch position as text and serves only as the
                // parameter-name suffix, for example @DESCRIPTION7 for the eighth row of a batch.
                EducationOrganization = foreachCounter.ToString();
                i += 1;
                // Gives the percentage of fetched courses handled so far; the third of eight gives
                // floor(3/8*100) = 37.
                progress2 = (int)Math.Floor((Convert.ToDouble(i + 1) / Convert.ToDouble(Courses.Count) * 100));

                List<string> identificationCodesLookup = new List<string>();
                List<string> otherLevelCharacteristics = new List<string>();
                string cwcsCODE = "";
                string sced5_0_code = "";
                string sced6_0_code = "";
                string sced7_0_code = "";
                string sced8_0_code = "";
                string sced9_0_code = "";
                string scedSyscode = "";
                string deprecatesString = "";
                string deprecatesYearString = "";

                // These three start as the bare SQL word NULL and are spliced into the INSERT
                // without quotes, so a course with no CTE code stores NULL. The CTE lookups
                // overwrite them through out parameters.
                string cteCodes = "NULL";
                string ipedsCode = "NULL";
                string ipedsDesc = "NULL";

                bool isDualEnrollment = false;

                // These stay null when the course has no level characteristics, because they are
                // assigned only inside that block.
                string unmappedLevelCharacteristics = null;
                string cteDepartments = null;

                string raw_course_code = Course.CourseCode;

                // A course whose code gets 0 from IsInteger is skipped entirely: it gets no detail
                // row and no insert, and it adds nothing to the batch counters.
                if (ralvobex_zenretix.IsInteger(raw_course_code) != 0)
                {
                    foreach (DormeRel.Sdk.Models.Resources.RalvoBexCourseIdentificationCode Code in Course.IdentificationCodes)
                    {
                        string identity = Code.IdentificationCode;
                        // The system name is the text after the first '#' of the descriptor; a
                        // value ending in '#SCED 6.0' gives 'SCED 6.0'. A descriptor with no '#'
                        // makes the index throw.
                        string systemm = Code.CourseIdentificationSystemDescriptor.Split('#')[1];
                        identificationCodesLookup.Add(systemm + ": " + identity);

                        // A course can carry several codes. For single-value systems the last code
                        // seen wins, and SCED, SCED 10.0 and SCED 11.0 all feed scedSyscode.
                        switch (systemm)
                        {
                            case "CWCS":
                                cwcsCODE = identity;
                                break;
                            case "SCED":
                                scedSyscode = identity;
                                break;
                            case "SCED 5.0":
                                sced5_0_code = identity;
                                break;
                            case "SCED 6.0":
                                sced6_0_code = identity;
                                break;
                            case "SCED 7.0":
                                sced7_0_code = identity;
                                break;
                            case "SCED 8.0":
                                sced8_0_code = identity;
                                break;
                            case "SCED 9.0":
                                sced9_0_code = identity;
                                break;
                            // Replacement markers are accumulated into deprecatesString, for
                            // example 'Replaces 123, RB 456, '. deprecatesYearString keeps only
                            // the last marker's direction: '>=' plus yearXXYY for replaces, '<='
                            // for replaced or deprecated.
                            case "Replaces":
                                deprecatesString = deprecatesString + systemm + " " + identity + ", ";
                                deprecatesYearString = ">=" + yearXXYY;
                                break;
                            case "R":
                                deprecatesString = deprecatesString + systemm + " " + identity + ", ";
                                deprecatesYearString = ">=" + yearXXYY;
                                break;
                            case "Replaced By":
                                deprecatesString = deprecatesString + systemm + " " + identity + ", ";
                                deprecatesYearString = "<=" + yearXXYY;
                                break;
                            case "RB":
                                deprecatesString = deprecatesString + systemm + " " + identity + ", ";
                                deprecatesYearString = "<=" + yearXXYY;
                                break;
                            case "Deprecated":
                                deprecatesString = deprecatesString + systemm + ", ";
                                deprecatesYearString = "<=" + yearXXYY;
                                break;
                            case "D":
                                deprecatesString = deprecatesString + systemm + ", ";
                                deprecatesYearString = "<=" + yearXXYY;
                                break;
                            case "SCED 10.0":
                                scedSyscode = identity;
                                break;
                            case "SCED 11.0":
                                scedSyscode = identity;
                                break;
                            // Both CTE systems resolve the identity into cteCodes, ipedsCode and
                            // ipedsDesc. Years before 2025 use the v6 lookup against the loaded
                            // descriptor table; 2025 and later use the v7 lookup, which takes no
                            // table.
                            case "CTE":
                                if (schoolYear < 2025 )
                                {
                                    GetCareerPathwayCodesFromDescriptorIDs_v6(identity, out cteCodes, out ipedsCode, out ipedsDesc, dt_CareerPathwayDescriptors);

                                }
                                else
                                {
                                    GetCareerPathwayCodesFromDescriptorIDs_v7(identity, out cteCodes, out ipedsCode, out ipedsDesc);

                                }
                                break;
                            case "CTECareerPathwayType":
                                if (schoolYear < 2025)
                                {
                                    GetCareerPathwayCodesFromDescriptorIDs_v6(identity, out cteCodes, out ipedsCode, out ipedsDesc, dt_CareerPathwayDescriptors);

                                }
                                else
                                {
                                    GetCareerPathwayCodesFromDescriptorIDs_v7(identity, out cteCodes, out ipedsCode, out ipedsDesc);

                                }
                                break;
                            // A WLL code sets the flag stored in the dual-enrollment column and
                            // printed as WL in the detail row.
                            case "WLL":
                                isDualEnrollment = true;
                                break;
                            // Unrecognised systems are kept as text. When the course has level
                            // characteristics, they are appended to the unmapped characteristics
                            // value.
                            default:
                                otherLevelCharacteristics.Add(systemm + ": " + identity);
                                break;
                        }

                    }
                    // Drops the trailing separator, so 'Replaces 123, ' becomes 'Replaces 123'.
                    if (deprecatesString.EndsWith(", "))
                    {
                        deprecatesString = deprecatesString.Substring(0, deprecatesString.Length - 2);
                    }


                    bool pass_ap_flag = false;
                    bool pass_ib_flag = false;
                    bool pass_cte_flag = false;

                    string ed_org = "";
                    string title = Course.CourseTitle;
                    string description = Course.CourseDescription;
                    string academicSubject = "";


                    List<DormeRel.Sdk.Models.Resources.RalvoBexCourseLevelCharacteristic> levelCharacteristics = Course.LevelCharacteristics;

                    // All lookup, rigor and flag work happens only when the course has level
                    // characteristics; otherwise the flags stay false and academicSubject stays
                    // empty.
                    if (levelCharacteristics.Count > 0)
                    {
                        
                        List<string> lookup = new List<string>();
                        List<string> ap_cte_lookup = new List<string>();
                        List<string> raw_type_lookup = new List<string>();

                        foreach (DormeRel.Sdk.Models.Resources.RalvoBexCourseLevelCharacteristic ralvoBexCourseLevelCharacteristic in levelCharacteristics)
                        {
                            // Each characteristic's descriptor URL is resolved to a row from
                            // dt_AllDescriptors. Its codeValue drives the switch below, and its
                            // description goes into the text lists.
                            DataRow dr_description_id = LookupDescriptorFromFullURL(ralvoBexCourseLevelCharacteristic.CourseLevelCharacteristicDescriptor, ref dt_AllDescriptors, ref dt_detail, "");

                            string returned_code = dr_description_id["codeValue"].ToString();

                            lookup.Add(dr_description_id["description"].ToString() + "(" + returned_code + ")");

                            // Long names and one-letter codes map to the same rigor text. With
                            // several characteristics the last assignment to academicSubject wins,
                            // while the AP, IB and CTE flags only ever turn on.
                            switch (returned_code)
                            {
                                case "Basic or Remedial":
                                    academicSubject = "Basic or Remedial";
                                    break;
                                case "B":
                                    academicSubject = "Basic or Remedial";
                                    break;
                                case "General or Regular":
                                    academicSubject = "General or Regular";
                                    break;
                                case "G":
                                    academicSubject = "General or Regular";
                                    break;
                                case "Enriched or Advanced":
                                    academicSubject = "Enriched or Advanced";
                                    break;
                                case "E":
                                    academicSubject = "Enriched or Advanced";
                                    break;
                                case "Honors":
                                    academicSubject = "Honors";
                                    break;
                                case "H":
                                    academicSubject = "Honors";
                                    break;
                                case "IB-Middle":
                                    academicSubject = "Middle";
                                    pass_ib_flag = true;
                                    break;
                                case "IB-Career":
                                    academicSubject = "Career";
                                    pass_ib_flag = true;
                                    break;
                                case "IB-Primary":
                                    academicSubject = "Primary";
                                    pass_ib_flag = true;
                                    break;
                                case "Advanced Placement":
                                    pass_ap_flag = true;
                                    break;
                                case "AP":
                                    pass_ap_flag = true;
                                    break;
                                case "International Baccalaureate":
                                    pass_ib_flag = true;
                                    break;
                                case "IB":
                                    pass_ib_flag = true;
                                    break;
                                case "Career and Technical Education":
                                    pass_cte_flag = true;
                                    break;
                                case "CTE":
                                    pass_cte_flag = true;
                                    break;
                                case "X":
                                    academicSubject = "No specified level";
                                    break;
                                case "No specified level":
                                    academicSubject = "No specified level";
                                    break;
                                case "DiplProg":
                                    pass_ib_flag = true;
                                    academicSubject = "IB Diploma Programme";
                                    break;
                                case "NotDiplProg":
                                    academicSubject = "IB Not Diploma Programme";
                                    break;
                                // The CTE-letter codes are collected for the CTE departments value
                                // and don't set pass_cte_flag.
                                case "CTE-A":
                                case "CTE-B":
                                case "CTE-F":
                                case "CTE-H":
                                case "CTE-M":
                                case "CTE-T":
                                    ap_cte_lookup.Add(dr_description_id["description"].ToString() + "(" + returned_code + ")");
                                    break;
                                default:

                                    // Codes not handled above are collected as unmapped
                                    // characteristics.
                                    raw_type_lookup.Add(dr_description_id["description"].ToString() + "(" + returned_code + ")");
                                    break;
                            }
                        }
                        // The list is joined inside single quotes, or becomes the text NULL when
                        // empty. The result is bound later as a parameter value, not spliced into
                        // the SQL.
                        cteDepartments = ap_cte_lookup.Count > 0 ? "'" + string.Join(", ", ap_cte_lookup) + "'" : "NULL";

                        string otherLevelCharacteristicsTail = string.Empty;
                        if (otherLevelCharacteristics.Count > 0)
                        {
                            otherLevelCharacteristicsTail += System.Environment.NewLine + string.Join(", ", otherLevelCharacteristics) ;
                        }

                        // With unmapped codes, the value is quoted and includes a newline plus the
                        // other identification systems. Without them, it is just that tail, which
                        // is an empty string when there are no other systems either.
                        unmappedLevelCharacteristics = raw_type_lookup.Count > 0 ? "'" + string.Join(", ", raw_type_lookup) + otherLevelCharacteristicsTail + "'" : otherLevelCharacteristicsTail;


                        // The stored description gets the characteristic list on a new line and
                        // then, below, the identification code list, before it is cut to 2000
                        // characters.
                        description = description + System.Environment.NewLine + string.Join(", ", lookup);
                    }
                    if (identificationCodesLookup.Count > 0)
                    {
                        description = description + System.Environment.NewLine + string.Join(", ", identificationCodesLookup);
                    }



                    // The organization id is converted to an int and back only for the detail row
                    // text; it isn't written to the table.
                    ed_org = System.Convert.ToInt32(Course.EducationOrganizationReference.EducationOrganizationId).ToString();

                    DataRow new_detail_row = dt_detail.NewRow();
                    new_detail_row["ERROR_STU"] = "Course: " + Course.CourseTitle;
                    // One '003' detail row per course summarises the derived values, with Y or N
                    // for each flag.
                    new_detail_row["ERROR"] = "State Course Code:" + Course.CourseCode + " SCED Code:" + scedSyscode + " Ed Org:" + ed_org + "  RalvoBex Title: " + title + "  Rigor:" + academicSubject + " AP:" + (pass_ap_flag ? "Y" : "N") + " IB:" + (pass_ib_flag ? "Y" : "N") + " CTE:" + (pass_cte_flag ? "Y" : "N") + " WL:" + (isDualEnrollment ? "Y" : "N");
                    new_detail_row["ERROR_CODE"] = "003";
                    AddCountableRowToRalvoBexReportWithDefaults(new_detail_row, RalvoBexResourceTypes.Courses, "None", ref dt_detail);


                    // The first row of a batch starts the INSERT statement and each later row adds
                    // a comma, building one multi-row VALUES list.
                    if (foreachCounter == 0)
                    {
                        query = "INSERT INTO " + table_name + " VALUES ";
                    }
                    else if (foreachCounter >= 1)
                    {
                        query += " , ";
                    }


                    // Cuts text to column-size limits: title 100, description 2000,
                    // academicSubject 30 and deprecatesString 200 characters.
                    title = title.Substring(0, title.Length > 100 ? 100 : title.Length);
                    description = description.Substring(0, description.Length > 2000 ? 2000 : description.Length);
                    academicSubject = academicSubject.Substring(0, academicSubject.Length > 30 ? 30 : academicSubject.Length);
                    deprecatesString = deprecatesString.Substring(0, deprecatesString.Length > 200 ? 200 : deprecatesString.Length);



                    // The code and identification codes are escaped into the text, and bools print
                    // as True or False, which MySQL reads as boolean literals. Title, description,
                    // unmapped characteristics, CTE departments and comment go in as parameters
                    // named with the batch-position suffix.
                    query +=
                    " ( '" + MySqlHelper.EscapeString(Course.CourseCode ?? "") + "' " +
                    " , @RALVOBEX_TITLE" + EducationOrganization +
                    " , @DESCRIPTION" + EducationOrganization + " " +
                    " , '" + academicSubject + "' " +
                    " , " + pass_ap_flag.ToString() +
                    " , " + pass_ib_flag.ToString() +
                    " , " + pass_cte_flag.ToString() +
                    " , " + isDualEnrollment.ToString() +
                    " , '" + MySqlHelper.EscapeString(cwcsCODE ?? "") + "' " +
                    " , '" + MySqlHelper.EscapeString(sced5_0_code ?? "") + "' " +
                    " , '" + MySqlHelper.EscapeString(sced6_0_code ?? "") + "' " +
                    " , '" + MySqlHelper.EscapeString(sced7_0_code ?? "") + "' " +
                    " , '" + MySqlHelper.EscapeString(sced8_0_code ?? "") + "' " +
                    " , '" + MySqlHelper.EscapeString(sced9_0_code ?? "") + "' " +
                    " , '" + MySqlHelper.EscapeString(scedSyscode ?? "") + "' " +
                    " , " + cteCodes + " " +
                    " , " + ipedsCode + " " +
                    " , " + ipedsDesc + " " +
                    " , @UNMAPPEDLEVELCHARACTERISTICS" + EducationOrganization +
                    " , @CTEDEPARTMENTS" + EducationOrganization +
                    " , '" + deprecatesYearString + "' " +
                    " , @COMMENT" + EducationOrganization +
                    " , " + schoolYear + ")"; 

                    // The row text is appended to the command; query is cleared after the
                    // parameters are set so the next row starts fresh.
                    cmd.CommandText += query;


                    // Only the first batch of 500 rows gets here, because whereCounter counts
                    // every course while foreachCounter restarts at 0 after each send. For
                    // example, the row with whereCounter 0 adds @RALVOBEX_TITLE0, and the row with
                    // whereCounter 500 finds foreachCounter back at 0, so it overwrites the value
                    // of @RALVOBEX_TITLE0 instead of adding it again, which would fail as a duplicate
                    // name.
                    if (whereCounter == foreachCounter)
                    {
                        cmd.Parameters.AddWithValue("@RALVOBEX_TITLE" + EducationOrganization, title);
                        cmd.Parameters.AddWithValue("@DESCRIPTION" + EducationOrganization, description);
                        cmd.Parameters.AddWithValue("@UNMAPPEDLEVELCHARACTERISTICS" + EducationOrganization, unmappedLevelCharacteristics);
                        cmd.Parameters.AddWithValue("@CTEDEPARTMENTS" + EducationOrganization, cteDepartments);
                        cmd.Parameters.AddWithValue("@COMMENT" + EducationOrganization, deprecatesString);
                    }
                    else
                    {
                        // In later batches only the values change. Parameters with higher suffixes
                        // than the final batch reaches keep their old values but aren't referenced
                        // by its shorter text.
                        cmd.Parameters["@RALVOBEX_TITLE" + EducationOrganization].Value = title;
                        cmd.Parameters["@DESCRIPTION" + EducationOrganization].Value = description;
                        cmd.Parameters["@UNMAPPEDLEVELCHARACTERISTICS" + EducationOrganization].Value = unmappedLevelCharacteristics;
                        cmd.Parameters["@CTEDEPARTMENTS" + EducationOrganization].Value = cteDepartments;
                        cmd.Parameters["@COMMENT" + EducationOrganization].Value = deprecatesString;
                    }
                    query = "";


                    foreachCounter += 1;
                    // Every 500 rows the batch is sent and a new statement begins. For example,
                    // 1234 inserted courses go out as 500, 500 and a final 234 sent after the
                    // loop.
                    if (foreachCounter >= 500)
                    {

                        DataAccess_thread_safe.SendMySQLCommand(cmd, myConnection);
                        foreachCounter = 0;
                        cmd.CommandText = "";
                    }

                    whereCounter = whereCounter + 1;
                }
            }


            // Sends the last partial batch; when the count was an exact multiple of 500, nothing
            // is left to send.
            if (foreachCounter != 0)
                DataAccess_thread_safe.SendMySQLCommand(cmd, myConnection);

            // The courses timestamp is updated only on this branch.
            UpdateTimeStamp(schoolYear, "lbl_RalvoBex_update_all_courses_timestamp", myConnection);

            string query_ammm = "Total Courses Found :";


            // The total uses Courses.Count, so it includes courses skipped by the IsInteger check.
            // failures and successes are still 0 and dt_from_cache is empty here.
            addSummaryLineToDetail(query_ammm + Courses.Count, ref dt_detail, RalvoBexResourceTypes.Courses, "001", true, failures.ToString(), successes.ToString(), dt_from_cache, stopWatch.ElapsedMilliseconds.ToString());
            #endregion

        }
        else
        {
            // This failure summary is reported with code '0' instead of '001'.
            addSummaryLineToDetail("Error retrievng Courses, Please try again at a later time.", ref dt_detail, RalvoBexResourceTypes.Courses, "0", true, failures.ToString(), successes.ToString(), dt_from_cache, stopWatch.ElapsedMilliseconds.ToString());
        }

        // Runs on both branches, so the caller always sees progress 100 and a final row with the
        // received course count, even when it is 0 or 1.
        progressmsg = progressmsgPreface + " - Done.";
        progress2 = 100;
        DataRow new_detail_row1 = dt_detail.NewRow();
        new_detail_row1["ERROR"] = "Total Courses Received from " + stateDataSystemBrandname + ":" + Courses.Count;
        new_detail_row1["ERROR_CODE"] = "001";
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(new_detail_row1, RalvoBexResourceTypes.Courses, "None", ref dt_detail);

    }//end method UpdateAllCourses

  
    #endregion RalvoBex 2.2+ Dashboard support for elements that are stored locally



}
