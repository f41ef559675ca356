/*
 * Runs a scheduled Schoology import: it downloads an inbound file over SFTP and analyses and
 * imports its grade items one building at a time. It writes a text report of the results under the
 * database's Schoology export folder. The time-gated ImportData overload checks a per-year stamp
 * file and only then calls the full ImportData. That overload writes the stamp only after a
 * successful download. Both files are placed in the same folder, with paths built from the
 * connection's database name and yearXXYY.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Hosting;

using SolviVex;
using GalmeNia;

using MySql.Data.MySqlClient;

using ZENRETIX.Integration;

public class schoology_in
{
    /// <summary>
    /// Subfolder name shared by the report path, the stamp path and the
    /// MakeSureExportDirectoryExists calls, so all three resolve to one folder.
    /// </summary>
    private const string exportSubfolderName = "Schoology";

    /// <summary>
    /// Integration name passed to every SFTP_Imports call; it also prefixes the grading-period
    /// preference keys built below.
    /// </summary>
    private const string IntegrationWorkingIn = "SchoologyImport";

    private const string default_key_value_import_location = "/upload";

    private const string default_key_value_file_name = "ExportToZENRETIX";


    /// <summary>
    /// Scheduler entry point; the import runs only when the stamp-based time check for
    /// write_hour:write_minute passes.
    /// </summary>
    public void ImportData(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
    {
        if (IsTimeToImportData(yearXXYY, write_hour, write_minute, myConnection))
        {
            ImportData(yearXXYY, myConnection, ftp_creds);
        }
    }

    /// <summary>
    /// Passes the stamp file path, not the report path, to the daily time check, so the decision
    /// depends on when a download last succeeded.
    /// </summary>
    protected bool IsTimeToImportData(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
    {
        return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(GetStampPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
    }

    /// <summary>
    /// Example: database "abc" and yearXXYY "1112" map to
    /// ~/App_Data/Exports/abc/Schoology/SchoologyImportResults-1112.txt.
    /// </summary>
    public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
    {

        string exportFileName = String.Format("SchoologyImportResults-{0}.txt", yearXXYY);

        // thread safety - no Virtual Path Provider Here!!!!!!!!!!!!!!!!!!!!

        return HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + @"/" + exportSubfolderName + @"/" + exportFileName);
    }

    protected string GetStampPathAndFilename(string yearXXYY, MySqlConnection myConnection)
    {

        string exportFileName = String.Format("ImportChecked-{0}.txt", yearXXYY);

        return HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + @"/" + exportSubfolderName + @"/" + exportFileName);
    }

    /// <summary>
    /// FileMode.Create replaces any earlier stamp, so the file only ever holds the latest check
    /// time.
    /// </summary>
    protected void CreateStampFile(string yearXXYY, MySqlConnection myConnection)
    {
        ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);


        System.IO.StreamWriter writer = new System.IO.StreamWriter(
                  new System.IO.FileStream(GetStampPathAndFilename(yearXXYY, myConnection), System.IO.FileMode.Create));

        writer.WriteLine("Schoology Import Checked " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        
        writer.Close();
    }

    /// <summary>
    /// Returns the report path whether or not the download succeeded; on failure the report holds
    /// the error text instead of results.
    /// </summary>
    public string ImportData(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
    {
        // The folder must exist before the FileStream below opens the report, which
        // FileMode.Create truncates or creates.
        ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

        string exportPathAndFileName = GetExportPathAndFilename(yearXXYY, myConnection);


        System.IO.StreamWriter writer = new System.IO.StreamWriter(
                  new System.IO.FileStream(exportPathAndFileName, System.IO.FileMode.Create));

        writer.WriteLine("Results of Schoology Import " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));



        string local_file_name;
        string local_file_contents;
        string err;

        if (SFTP_Imports.DownloadFileFromFTP(yearXXYY, myConnection, ftp_creds, IntegrationWorkingIn, default_key_value_import_location, 
                                default_key_value_file_name, out local_file_name, out local_file_contents, out err))
        {

            // The stamp is written only on a successful download, so a failed download leaves the
            // previous stamp in place for the next time check.
            CreateStampFile(yearXXYY, myConnection);


            // An empty downloaded file leaves only the header line in the report, and no buildings
            // are processed.
            if (local_file_contents.Length > 0)
            {

                writer.WriteLine("Import File Name: " + local_file_name);


                DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
                // The first building row's client number is used for every building, so the
                // buildings table needs at least one row or this indexing throws.
                int first_bldg_client_number = Convert.ToInt32(dt_buildings.Rows[0]["BuildingClientNumber"]);

                dt_buildings = FilterOutExemptBuildings(dt_buildings, first_bldg_client_number);

                // Built once, before the building loop; it maps Schoology grading-period text to
                // term codes for both analysis and import.
                Dictionary<string, string> gp_map = LoadGradingPeriodMap((false), yearXXYY, myConnection);


                // process one building's data at a time

                for (short i = 0; i < dt_buildings.Rows.Count; i++)
                {

                    short buildingNumber = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
                    string buildingName = Convert.ToString(dt_buildings.Rows[i]["BuildingName"]);


                    DataTable dt_term_date_ranges = SFTP_Imports.LoadTermDateRanges(yearXXYY, myConnection, buildingNumber);



                    // The same file contents are parsed again on each iteration, so every building
                    // is analysed against the whole file.
                    DataTable dt_inboundData = SFTP_Imports.FileContentsToTable(local_file_contents, IntegrationWorkingIn);

                    if (dt_inboundData.Rows.Count > 0)
                    {
                        DataTable dt_analysis = SFTP_Imports.AnalyzeFileContents(yearXXYY, myConnection, buildingNumber, dt_inboundData, dt_term_date_ranges, gp_map, first_bldg_client_number, IntegrationWorkingIn);

                        if (dt_analysis.Rows.Count > 0)
                        {
                            writer.WriteLine("");
                            writer.WriteLine("");
                            writer.WriteLine("Validation of Schoology Grade Items - " + buildingName + ":");
                            writer.WriteLine("");

                            // Works on a copy so that removing these columns from the report table
                            // leaves dt_analysis intact for ImportTheData below.
                            DataTable dt_to_write = dt_analysis.Copy();

                            // the database relevant columns
                            dt_to_write.Columns.Remove("categories_exist");
                            dt_to_write.Columns.Remove("enable_category_ddl");
                            dt_to_write.Columns.Remove("create_category");
                            dt_to_write.Columns.Remove("create_assignment");
                            dt_to_write.Columns.Remove("categoryID");
                            dt_to_write.Columns.Remove("sortOrder");
                            dt_to_write.Columns.Remove("grade_term_code");
                            ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_write, writer, ",");


                            // The import runs only when analysis produced rows, and its result
                            // table is written to the report only when it is non-empty.
                            DataTable dt_import = SFTP_Imports.ImportTheData(yearXXYY, myConnection, IntegrationWorkingIn, buildingNumber, dt_inboundData,
                                                                dt_term_date_ranges, dt_analysis, gp_map, first_bldg_client_number);


                            if (dt_import.Rows.Count > 0)
                            {
                                writer.WriteLine("");
                                writer.WriteLine("");
                                writer.WriteLine("Import of Schoology Grade Items - " + buildingName + ":");
                                writer.WriteLine("");


                                ExportUtilities_thread_safe.SpillDataTableToWriter(dt_import, writer, ",");


                            }

                        }
                    }

                }
            }
        }
        else
        {
            // On this path no stamp is written and no building is processed.
            writer.WriteLine("There was an error downloading the file from the server.  " + err);
        }



        writer.Close();


        return exportPathAndFileName;
    }


    /// <summary>
    /// Each nonzero exempt number deletes at most its first matching row. AcceptChanges runs right
    /// after Delete so the row is really removed before the next scan.
    /// </summary>
    protected DataTable FilterOutExemptBuildings(DataTable dt_in, Int32 first_bldg_client_number)
    {
        short[] exempt_buildings;

        switch (first_bldg_client_number)
        {
            case 202:
            case 2737:
            case 2738:
            case 2739:
            case 2740:
            case 2741:
            case 2989:
            case 2990:
            case 2991:
            case 3012:
                // Every listed client number and the default case give an empty array, so the loop
                // below makes no change.
                exempt_buildings = new short[0];
                break;
            default:
                exempt_buildings = new short[0];
                break;
        }

        for (int i=0; i< exempt_buildings.Length; i++)
        {

            if (exempt_buildings[i] != 0)
            {
                for (int j=0; j<dt_in.Rows.Count; j++)
                {
                    short thisBuildingNumber = Convert.ToInt16(dt_in.Rows[j]["BuildingNumber"]);
                    if (exempt_buildings[i] == thisBuildingNumber)
                    {
                        dt_in.Rows[j].Delete();
                        dt_in.AcceptChanges();
                        break;
                    }

                }
            }

        }

        return dt_in;
    }

    /// <summary>
    /// With leaveEmpty true, an empty map is returned and no queries run.
    /// </summary>
    protected Dictionary<string, string> LoadGradingPeriodMap(bool leaveEmpty, string yearXXYY, MySqlConnection myConnection)
    {
        // this dictionary maps the gp name (text in schoology) to the ZENRETIX gp (stored in grade_description.grade_term_code)

        // the mapped val is the termCode, which needs to be padded by two zeroes to look up the customizing log_preference

        // the format of the log_preference.key_value is:

        // 202/1112/SchoologyImport_GradingPeriod_1112_01     'Marking Period 1'              1,  'Text'


        Dictionary<string, string> result = new Dictionary<string, string>();


        if (!leaveEmpty)
        {
            string terms_tablename = "Static_Terms";


            // first load gp's

            DataTable dt_terms = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT TermCode FROM " + terms_tablename + " WHERE TermCode NOT IN (1,17);", myConnection);

            foreach (DataRow thisTerm in dt_terms.Rows)
            {
                string thisTermCode = thisTerm["TermCode"].ToString();

                // Example: yearXXYY "1112" and TermCode 3 build the key
                // SchoologyImport_GradingPeriod_1112_03. A blank value means no mapping is
                // configured for that term, so it is skipped.
                string thisGP = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_GradingPeriod_" + yearXXYY + "_" + thisTermCode.PadLeft(2, '0'), "", myConnection);

                if (thisGP != "")
                {
                    // Dictionary.Add throws if two terms are configured with the same Schoology
                    // period text, and this also applies across the semester pass.
                    result.Add(thisGP, thisTermCode);
                }
            }



            // now load semester


            foreach (DataRow thisTerm in dt_terms.Rows)
            {
                // The semester code is the term code plus 17. For example, TermCode 3 gives "20"
                // and the key suffix _20, and PadLeft only adds a zero to single-digit codes.
                string semTermCode = (Convert.ToInt32(thisTerm["TermCode"]) + 17).ToString();

                string thisSemGP = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_GradingPeriod_" + yearXXYY + "_" + semTermCode.PadLeft(2, '0'), "", myConnection);

                if (thisSemGP != "")
                {
                    result.Add(thisSemGP, semTermCode);
                }



            }



        }

        // Keys are the Schoology period texts and values are the term codes as strings.
        return result;
    }


}
