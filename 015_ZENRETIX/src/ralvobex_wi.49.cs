/*
 * Rebuilds one school year's course crosswalk table and the CTE IAC code table in MySQL from
 * course records and descriptor tables. UpdateAllCourses_v6 gets a course list from
 * QueryCourses_v6, deletes that fall year's rows, inserts a placeholder row, then maps each
 * course's identification codes and level characteristics into columns. It writes the rows as
 * parameterized multi-row INSERT statements of up to 500 rows each, and adds a report row per
 * course to dt_detail. UpdateAllCteIacCodes drops and recreates its table, then inserts one row
 * per descriptor. Both methods store a timestamp after writing, and progressmsg and progress2 are
 * passed by ref so callers can watch progress.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using DormeRel.Sdk;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Resources;
using GalmeNia;
using SolviVex;
using IxteZa;
using MySql.Data.MySqlClient;


public partial class ralvobex_wi : ralvobex_zenretix
{

    /// <summary>
    /// Results reach the caller only through the database, dt_detail and the ref progress values.
    /// yearXXYY must start with two digits that give the fall year.
    /// </summary>
    public static void UpdateAllCourses_v6(
    MySqlConnection myConnection,
    string yearXXYY,
    Configuration clientConfigV7,
    ref DataTable dt_AllDescriptors,
    ref DataTable dt_detail,
    ref string progressmsg,
    ref int progress2

)
    {
        Stopwatch sw = Stopwatch.StartNew();
        string t = "static_RalvobexToCwcsCourseCodeCrosswalk";

        // For example, "2425" gives "20" + "24", so yearFall is 2024. Input shorter than two
        // characters or non-numeric throws here.
        short yearFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string temp_progressmsg = progressmsg;// Save States initial Progress report parameters as we re-use the 'progress' var  many times.
        progress2 = 0;

        List<RalvoBexCourse> coursesFromApi = new List<RalvoBexCourse>();
        string sfsdetail = "";

        int Created = 0;
        int Updated = 0;



        progressmsg = temp_progressmsg + " - Fetching Courses: ";
        // This CTE descriptor subset is used only by the pre-2025 pathway lookup below.
        DataTable dt_CTE_Descriptors = ralvobex_wi.GetDescriptor_dt("CareerPathwayDescriptors", ref dt_AllDescriptors);

        coursesFromApi = ralvobex_wi.QueryCourses_v6(clientConfigV7, ref dt_detail, progressmsg, progress2);

        // Only a list with more than one course is written. Zero or one course takes the error
        // branch and leaves the table untouched.
        if (coursesFromApi.Count > 1)
        {
            progressmsg = progressmsg + " - Preparing Database Table.";

            // Only rows for this fall year are removed, so other years' crosswalks stay. This runs
            // before any insert so the year is rebuilt from scratch.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(
            " DELETE FROM " + t + " WHERE YearAsOfFall = " + yearFall + ";", myConnection);
           
            // Placeholder row with course code 0. Its values follow the table's column order,
            // ending with the fall year, the same order the batched tuples below use.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(
            "INSERT INTO " + t + " VALUES (0, 'Not Specified', null, null, false, false, false, false, null, null, null, null, null, null, null, null, null, null, null, null, null, null," + yearFall + ");", myConnection);

            // i counts every course for progress. j is the row's position in the current batch and
            // the suffix of its parameter names. x counts all rows added so far.
            int i = -1;
            int count = 500; // Limits the number of records in a single bulk insert.
            progressmsg = temp_progressmsg + " - Processing Course records.";
            progress2 = 0;
            int j = 0;
            int x = 0;
            string j_s = "";
            string x_y = "";

            // One command object serves every batch. Its parameters are kept between batches and
            // reused by name.
            MySqlCommand cmd = new MySqlCommand();
            foreach (DormeRel.Sdk.v6.Models.Resources.RalvoBexCourse courseFromApi in coursesFromApi)
            

            {
                j_s = j.ToString();
                i++;
                // For example, with 200 courses, i = 0 gives floor(0.5) = 0 and i = 99 gives 50.
                progress2 = (int)Math.Floor((Convert.ToDouble(i + 1) / Convert.ToDouble(coursesFromApi.Count)) * 100d);
                List<string> AddErrors = new List<string>();
                List<string> AddErrors2 = new List<string>();
                string CourseNum_CWCS = "";
                string CourseNum_SCED5 = "";
                string CourseNum_SCED6 = "";
                string CourseNum_SCED7 = "";
                string CourseNum_SCED8 = "";
                string CourseNum_SCED9 = "";
                string SCED = "";
                string id = "";
                string idtype = "";
                string otherIDs = "";
                string courseYear = "";
                string mappingForRalvoBexRFirst = courseFromApi.CourseCode;

                var CareerPathwayCTE_id2 = "NULL";
                var CareerPathwayType_id2 = "NULL";
                var CareerPathwayTypeCTE_id2 = "NULL";
                bool wlLevel = false;
                string e0 = null;
                string e5 = null;

                // Courses for which IsInteger returns zero are skipped entirely. They get no table
                // row, no report row, and do not advance j or x.
                if (ralvobex_zenretix.IsInteger(mappingForRalvoBexRFirst) != 0)
                {
                    foreach (DormeRel.Sdk.v6.Models.Resources.RalvoBexCourseIdentificationCode rsm in courseFromApi.IdentificationCodes)
                    {
                        id = rsm.IdentificationCode;
                        // The system name is the text after the first '#' in the descriptor. A
                        // descriptor with no '#' makes index 1 throw.
                        idtype = rsm.CourseIdentificationSystemDescriptor.Split('#')[1];

                        // Every code, known or not, is kept here and later appended to the
                        // description.
                        AddErrors.Add(idtype + ": " + id);

                        // When a course has two codes of the same system, the later one overwrites
                        // the earlier.
                        switch (idtype)
                        {
                            case "CWCS":
                                CourseNum_CWCS = id; break;

                            case "SCED 5.0":
                                CourseNum_SCED5 = id; break;

                            case "SCED 6.0":
                                CourseNum_SCED6 = id; break;

                            case "SCED 7.0":
                                CourseNum_SCED7 = id; break;

                            case "SCED 8.0":
                                CourseNum_SCED8 = id; break;

                            case "SCED 9.0":
                                CourseNum_SCED9 = id; break;

                            case "SCED 10.0":
                            case "SCED 11.0":
                            case "SCED":
                                SCED = id; break;


                            // Replaces marks the course as valid from this year on (">=2425").
                            // Replaced By and Deprecated mark it as valid up to this year. If
                            // several appear, the last one sets courseYear.
                            case "Replaces":
                            case "R":
                                otherIDs += idtype + " " + id + ", ";
                                courseYear = ">=" + yearXXYY;
                                break;

                            case "Replaced By":
                            case "RB":
                                otherIDs += idtype + " " + id + ", ";
                                courseYear = "<=" + yearXXYY;
                                break;

                            case "Deprecated":
                            case "D":

                                otherIDs += idtype + ", ";
                                courseYear = "<=" + yearXXYY;
                                break;

                            case "WLL":
                                wlLevel = true;
                                break;

                            case "CTE":
                            case "CTECareerPathwayType":
                                // The lookup depends on the year: before 2025 it uses the v6
                                // lookup with the CTE descriptor table, otherwise v7. The outputs
                                // start as the SQL literal "NULL" and are spliced into the INSERT
                                // text without parameters.
                                if (yearFall < 2025)
                                {
                                    GetCareerPathwayCodesFromDescriptorIDs_v6(id, out CareerPathwayCTE_id2, out CareerPathwayType_id2
, out CareerPathwayTypeCTE_id2, dt_CTE_Descriptors);
                                }
                                else
                                {
                                    GetCareerPathwayCodesFromDescriptorIDs_v7(id, out CareerPathwayCTE_id2, out CareerPathwayType_id2
, out CareerPathwayTypeCTE_id2);

                                }
                                break;

                            // Unrecognized systems go into the unmapped-characteristics column
                            // below, but only when the course has level characteristics.
                            default:
                                AddErrors2.Add(idtype + ": " + id);
                                break;
                        }
                    }

                    
                    // For example, "R 123, D, " becomes "R 123, D".
                    if (otherIDs.EndsWith(", "))// Remove end comma syntax in last entry to the string.
                    {
                        otherIDs = otherIDs.Substring(0, (otherIDs.Length) - 2);
                    }



                    string rigorType = "";
                    bool apLevel = false;
                    bool ibLevel = false;
                    bool cteLevel = false;

                    string RalvoBexTile = courseFromApi.CourseTitle;
                    string description = courseFromApi.CourseDescription;

                    // Iterate thru the Course characteristics, noting all values

                    List<RalvoBexCourseLevelCharacteristic> courseLevelCharacteristics = courseFromApi.LevelCharacteristics;
                    // With no characteristics, e0 and e5 stay null and are bound as null.
                    if (courseLevelCharacteristics.Count > 0)
                    {
                        List<string> control1 = new List<string>();
                        List<string> cteDepartments = new List<string>();
                        List<string> UnMappedLevelCharacteristics = new List<string>();

                        foreach (RalvoBexCourseLevelCharacteristic exp in courseLevelCharacteristics)
                        {
                            // Each characteristic descriptor URL is resolved to a descriptor row
                            // whose codeValue drives the switch and whose description is used for
                            // display.
                            DataRow rsdesc = ralvobex_zenretix.LookupDescriptorFromFullURL(exp.CourseLevelCharacteristicDescriptor, ref dt_AllDescriptors, ref dt_detail);
                            string found = rsdesc["codeValue"].ToString();
                            control1.Add(rsdesc["description"].ToString() + "(" + found + ")");

                            // Long names and short codes both match. If several rigor values
                            // appear, the last one wins. NotDiplProg sets a rigor but not ibLevel.
                            switch (found)
                            {

                                case "Basic or Remedial":
                                case "B":
                                    rigorType = "Basic or Remedial"; break;

                                case "General or Regular":
                                case "G":
                                    rigorType = "General or Regular"; break;

                                case "Enriched or Advanced":
                                case "E":
                                    rigorType = "Enriched or Advanced"; break;

                                case "Honors":
                                case "H":
                                    rigorType = "Honors"; break;

                                case "IB":
                                case "International Baccalaureate":
                                    ibLevel = true; break;

                                case "IB-Primary":
                                    rigorType = "Primary"; ibLevel = true; break;

                                case "AP":
                                case "Advanced Placement":
                                    apLevel = true; break;

                                case "CTE":
                                case "Career and Technical Education":
                                    cteLevel = true;
                                    break;
                                case "No specified level":
                                case "X":
                                    rigorType = "No specified level"; break;

                                case "IB-Middle":
                                    rigorType = "Middle";
                                    ibLevel = true;
                                    break;

                                case "IB-Career":
                                    rigorType = "Career";
                                    ibLevel = true;
                                    break;

                                case "DiplProg":
                                    ibLevel = true;
                                    rigorType = "IB Diploma Programme"; break;

                                case "NotDiplProg":
                                    rigorType = "IB Not Diploma Programme"; break;

                                case "CTE-A":
                                case "CTE-B":
                                case "CTE-F":
                                case "CTE-H":
                                case "CTE-M":
                                case "CTE-T":
                                    cteDepartments.Add(rsdesc["description"].ToString() + "(" + found + ")"); break;
                                default:
                                    UnMappedLevelCharacteristics.Add(rsdesc["description"].ToString() + "(" + found + ")"); break;
                            }
                        }

                        // The single quotes are part of the string bound as the parameter value,
                        // and "NULL" is bound as text.
                        e5 = (cteDepartments.Count > 0) ?
                            "'" + string.Join(", ", cteDepartments) + "'" : "NULL";
                        string e9 = string.Empty;
                        if (AddErrors2.Count > 0)
                        {
                            e9 += Environment.NewLine + (string.Join(", ", AddErrors2));
                        }
                        // For example, unmapped ["Foo(F)"] plus unknown code "XYZ: 9" gives
                        // "'Foo(F)" + newline + "XYZ: 9'". With no unmapped values, e0 is just e9,
                        // which may be empty.
                        e0 = (UnMappedLevelCharacteristics.Count > 0) ?
                            "'" + string.Join(", ", UnMappedLevelCharacteristics) + e9 + "'" : e9;

                        description = description + Environment.NewLine + (string.Join(", ", control1));// Levels                                                         
                    }

                    if (AddErrors.Count > 0)
                    {
                        description = description + Environment.NewLine + (string.Join(", ", AddErrors));
                    }

                    // The organization id must convert to Int32, or this throws.
                    int edOrg = Convert.ToInt32(courseFromApi.EducationOrganizationReference.EducationOrganizationId);
                    var rss = dt_detail.NewRow();
                    rss["ERROR_STU"] = "Course: " + courseFromApi.CourseTitle;
                    rss["ERROR"] = "State Course Code:" + courseFromApi.CourseCode.ToString() + " SCED Code:" + SCED + " Ed Org:" + edOrg.ToString() + "  RalvoBex Title: " + RalvoBexTile + "  Rigor:" + rigorType + " AP:" + (apLevel ? "Y" : "N") + " IB:" + (ibLevel ? "Y" : "N") + " CTE:" + (cteLevel ? "Y" : "N") + " WL:" + (wlLevel ? "Y" : "N");
                    rss["ERROR_CODE"] = "003";// Course Created
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(rss, Reporting.RalvoBexResourceTypes.Courses, "None", ref dt_detail);


                    // A batch starts with the INSERT prefix, and each later tuple is preceded by a
                    // comma.
                    if (j == 0)
                    {
                        x_y = "INSERT INTO " + t + " VALUES ";
                    }
                    else if (j >= 1)
                    {
                        x_y += " , ";
                    }

                    // Text is capped before binding. For example, a 2500-character description
                    // keeps its first 2000 characters, and a title is cut to 100.
                    RalvoBexTile = RalvoBexTile.Substring(0, RalvoBexTile.Length <= 100 ? RalvoBexTile.Length : 100);
                    description = description.Substring(0, description.Length <= 2000 ? description.Length : 2000);
                    rigorType = rigorType.Substring(0, rigorType.Length <= 30 ? rigorType.Length : 30);
                    otherIDs = otherIDs.Substring(0, otherIDs.Length <= 200 ? otherIDs.Length : 200);

                    // The booleans render as True or False, and the pathway ids and the year are
                    // inserted as plain text. Every other value is a parameter named with the
                    // batch position j, so names repeat across batches.
                    x_y += " ( @COURSECODE" + j_s + " , @RALVOBEX_TITLE" + j_s + ", @DESCRIPTION" + j_s + ", @RIGOR" + j_s + " , " + apLevel.ToString() + " , " + ibLevel.ToString() + " , " + cteLevel.ToString() + " , " + wlLevel.ToString() + " , @CWCS" + j_s + ", @SCED5_" + j_s + " , @SCED6_" + j_s + " , @SCED7_" + j_s + " , @SCED8_" + j_s + " , @SCED9_" + j_s + " , @SCEDCODE" + j_s + " , " + CareerPathwayCTE_id2 + " , " + CareerPathwayType_id2 + " , " + CareerPathwayTypeCTE_id2 + " , @UNMAPPEDLEVELCHARACTERISTICS" + j_s + ", @CTEDEPARTMENTS" + j_s + ", @COURSEYEAR" + j_s + " , @COMMENT" + j_s + ", " + yearFall.ToString() + ")";


                    // The tuple is appended to the command text for this batch.
                    cmd.CommandText += x_y;
                    // x equals j only throughout the first batch, so parameters for suffixes 0 to
                    // 499 are created once. Later batches find them by name and only change their
                    // values. A short final batch leaves higher-suffix parameters in the
                    // collection but unused in the text.
                    if (x == j)
                    {
                        cmd.Parameters.AddWithValue("@COURSECODE" + j_s, mappingForRalvoBexRFirst);
                        cmd.Parameters.AddWithValue("@RALVOBEX_TITLE" + j_s, RalvoBexTile);
                        cmd.Parameters.AddWithValue("@DESCRIPTION" + j_s, description);
                        cmd.Parameters.AddWithValue("@RIGOR" + j_s, rigorType);
                        cmd.Parameters.AddWithValue("@CWCS" + j_s, CourseNum_CWCS);
                        cmd.Parameters.AddWithValue("@SCED5_" + j_s, CourseNum_SCED5);
                        cmd.Parameters.AddWithValue("@SCED6_" + j_s, CourseNum_SCED6);
                        cmd.Parameters.AddWithValue("@SCED7_" + j_s, CourseNum_SCED7);
                        cmd.Parameters.AddWithValue("@SCED8_" + j_s, CourseNum_SCED8);
                        cmd.Parameters.AddWithValue("@SCED9_" + j_s, CourseNum_SCED9);
                        cmd.Parameters.AddWithValue("@SCEDCODE" + j_s, SCED);
                        cmd.Parameters.AddWithValue("@UNMAPPEDLEVELCHARACTERISTICS" + j_s, 
                            e0
                        );
                        cmd.Parameters.AddWithValue("@CTEDEPARTMENTS" + j_s , e5);
                        cmd.Parameters.AddWithValue("@COURSEYEAR" + j_s, courseYear);

                        cmd.Parameters.AddWithValue("@COMMENT" + j_s, otherIDs);
                    }
                    else
                    {
                        cmd.Parameters["@COURSECODE" + j_s].Value = mappingForRalvoBexRFirst;
                        cmd.Parameters["@RALVOBEX_TITLE" + j_s].Value = RalvoBexTile;
                        cmd.Parameters["@DESCRIPTION" + j_s].Value = description;
                        cmd.Parameters["@RIGOR" + j_s].Value = rigorType;
                        cmd.Parameters["@CWCS" + j_s].Value = CourseNum_CWCS;
                        cmd.Parameters["@SCED5_" + j_s].Value = CourseNum_SCED5;
                        cmd.Parameters["@SCED6_" + j_s].Value = CourseNum_SCED6;
                        cmd.Parameters["@SCED7_" + j_s].Value = CourseNum_SCED7;
                        cmd.Parameters["@SCED8_" + j_s].Value = CourseNum_SCED8;
                        cmd.Parameters["@SCED9_" + j_s].Value = CourseNum_SCED9;
                        cmd.Parameters["@SCEDCODE" + j_s].Value = SCED;
                        cmd.Parameters["@UNMAPPEDLEVELCHARACTERISTICS" + j_s].Value =
                            e0;
                        cmd.Parameters["@CTEDEPARTMENTS" + j_s].Value = 
                          e5;
                        cmd.Parameters["@COURSEYEAR" + j_s].Value = courseYear;
                        cmd.Parameters["@COMMENT" + j_s].Value = otherIDs;
                    }
                    x_y = "";
                    j++;
                    // Once 500 tuples have built up, the batch is sent and the text is cleared.
                    // The parameters stay for reuse.
                    if (j >= count)
                    {

                        DataAccess_thread_safe.SendMySQLCommand(cmd, myConnection);

                        j = 0;
                        cmd.CommandText = "";
                    }
                    x++;

                }

            }
            // The final partial batch is sent here. For example, 1,234 written rows go out as 500,
            // 500 and then 234.
            if (j != 0)
            {
                DataAccess_thread_safe.SendMySQLCommand(cmd, myConnection);
            }
            // The timestamp is updated only after all batches have been sent.
            ralvobex_zenretix.UpdateTimeStamp(yearFall, "lbl_RalvoBex_update_all_courses_timestamp", myConnection);

            var sfsdetail2 = "Total Courses Found :" + coursesFromApi.Count.ToString();

            Reporting.addSummaryLineToDetail(sfsdetail2, ref dt_detail, Reporting.RalvoBexResourceTypes.Courses,
                "001", true, Created.ToString(), Updated.ToString(),
                sfsdetail, sw.ElapsedMilliseconds.ToString());



        }
        else
        {
            // This path runs when the course list held at most one entry, and it reports code "0".
            Reporting.addSummaryLineToDetail("Error retrievng Courses, Please try again at a later time.", ref dt_detail, Reporting.RalvoBexResourceTypes.Courses, "0", true, Created.ToString(), Updated.ToString(),
                sfsdetail, sw.ElapsedMilliseconds.ToString());

        }
        // Both branches end with progress marked done.
        progressmsg = temp_progressmsg + " - Done.";
        progress2 = 100;

        // The total received count is reported in both branches, including the error path.
        var rs = dt_detail.NewRow();
        rs["ERROR"] = "Total Courses Received from " + stateDataSystemBrandname + ":" + coursesFromApi.Count.ToString();
        rs["ERROR_CODE"] = "001";
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(rs, Reporting.RalvoBexResourceTypes.Courses, "None", ref dt_detail);

    }

    /// <summary>
    /// Rebuilds the IAC code table from the IacCodeDescriptors descriptors for the given year and
    /// adds a count line to dt_detail.
    /// </summary>
    public static void UpdateAllCteIacCodes(MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string t = "static_Programs_CTE_iacCodes_WI";
        // An empty descriptor result changes nothing: the existing table, its rows and the
        // timestamp stay as they are.
        DataTable dt_temp = ralvobex_wi.LoadDescriptorsIntoDataTable(yearXXYY, myConnection, "IacCodeDescriptors");

        if (dt_temp.Rows.Count > 0)
        {

            // The table is dropped and recreated, so every earlier code is removed on each run.
            // IacCode is the primary key, so a duplicate codeValue makes its insert fail.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DROP TABLE IF EXISTS " + t + ";", myConnection);

            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("CREATE TABLE " + t + " (" +
                "   `IacCode` varchar(10) NOT NULL," +
                "  `IacCodeDescription` varchar(300) NOT NULL," +
                "  PRIMARY KEY (`IacCode`)" +
                ") ENGINE=InnoDB DEFAULT CHARSET=latin1;", myConnection);


            // Placeholder row with code '0', inserted before the descriptor rows.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(
            "INSERT INTO " + t + " VALUES ('0', 'Not Specified');", myConnection);


            // Counts only descriptor rows, not the placeholder. The counter is a short, so it
            // overflows above 32767 rows.
            short i = 0;

            foreach (DataRow row in dt_temp.Rows)
            {
                var value2 = row["Description"].ToString();
                // Only the description goes through StringCleaner. The code value is stored as
                // read.
                value2 = GalmeNia.Common_thread_safe.StringCleaner(value2);


                i += 1;

                // Each descriptor is sent as its own single-row command, unlike the batched course
                // inserts.
                MySqlCommand cmd = new MySqlCommand(" INSERT INTO " + t + " VALUES (@CODE, @DESCRIPTION);");
                cmd.Parameters.AddWithValue("@CODE", row["codeValue"].ToString());
                cmd.Parameters.AddWithValue("@DESCRIPTION", value2);
                DataAccess_thread_safe.SendMySQLCommand(cmd, myConnection);

            }

            var rs = dt_detail.NewRow();
            rs["ERROR"] = "Total IAC Code Types:" + i.ToString();
            rs["ERROR_CODE"] = "001";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(rs, Reporting.RalvoBexResourceTypes.IacCodeDescriptors, "", ref dt_detail);

            // The fall year is derived the same way as in the course update; for example, "2425"
            // gives 2024.
            ralvobex_zenretix.UpdateTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_update_cte_iac_codes_timestamp", myConnection);
        }
    }

}
