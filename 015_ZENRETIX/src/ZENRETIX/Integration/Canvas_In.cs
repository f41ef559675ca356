/*
 * Checks an SFTP location once a day for a Canvas grade submission file and, when one arrives,
 * validates and imports its rows building by building, writing a plain-text results report under
 * App_Data/Exports/<database>/CanvasIn. The scheduled overload asks whether the daily time has
 * come, passing the stamp file's path, then calls the main ImportData. That method downloads the
 * file, writes a fresh stamp on success, and for each building loads term date ranges, parses the
 * file, analyzes it and imports it through SFTP_Imports. The report writer stays open across all
 * buildings, is closed once at the end, and its path is returned.
 */
using FileHelpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ExportUtilities_thread_safe;
using MySql.Data.MySqlClient;
using BririVio;
using System.Web.Security.AntiXss;
using System.Web.Hosting;
using TelmeLio;


namespace ZENRETIX.Integration
{
    /// <summary>
    /// Stateless apart from its constants, so each call works only from the year string, the
    /// connection and the credentials it is given.
    /// </summary>
    public class Canvas_In
    {
        /*
        * 
        * This file contains the library code called from  HangFire job.   
        * 
        */

        const string exportSubfolderName = "CanvasIn";

        private const string integration_working_in = "CanvasImport";
        /// <summary>
        /// Remote folder and file name passed to the download call as the defaults for where the
        /// Canvas file is looked for.
        /// </summary>
        public const string default_key_value_import_location = @"/Grades";
        public const string default_key_value_file_name = "SIS Submission Report";

        /// <summary>
        /// Entry point for the scheduled job: it does nothing unless the daily check passes, and it
        /// discards the summary table that the main overload returns.
        /// </summary>
        public void ImportData(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            if (IsTimeToImportData(yearXXYY, write_hour, write_minute, myConnection))
            {
                DataTable dt_dummy;
                ImportData(yearXXYY, myConnection, ftp_creds, out dt_dummy);
            }
        }


        protected bool IsTimeToImportData(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            // The check receives the stamp file's path rather than the report's, so the stamp
            // written after each successful download is the file the check is handed.
            return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(GetStampPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
        }


        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            string filename = string.Format("CanvasImportResults-{0}.txt", yearXXYY);
            // The CanvasIn segment is written out here and must match exportSubfolderName, the
            // folder MakeSureExportDirectoryExists creates; for year "2324" the report is
            // CanvasImportResults-2324.txt.
            return HostingEnvironment.MapPath(@"~/App_Data/Exports/" + myConnection.Database + @"/CanvasIn/" + filename);
        }


        protected string GetStampPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            // Sits in the same CanvasIn folder as the report, so it relies on the same directory
            // creation before it is written.
            string filename = string.Format("ImportChecked-{0}.txt", yearXXYY);
            return HostingEnvironment.MapPath(@"~/App_Data/Exports/" + myConnection.Database + @"/CanvasIn/" + filename);

        }

        protected void CreateStampFile(string yearXXYY, MySqlConnection myConnection)
        {
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

            // FileMode.Create truncates any earlier stamp, so the file only ever holds the latest
            // check time.
            StreamWriter sw = new StreamWriter(new FileStream(GetStampPathAndFilename(yearXXYY, myConnection), FileMode.Create));
            sw.WriteLine("Canvas Import Checked " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sw.Close();
        }



        public string ImportData(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds, out System.Data.DataTable dt_summary)
        {
            // dt_summary stays this empty table unless a building produces exceptions; if several
            // buildings do, only the last one's import summary is returned.
            dt_summary = new DataTable(); //Empty, will return this if nothing to import.

            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);
            string full_export_file_path_name = GetExportPathAndFilename(yearXXYY, myConnection);

            // FileMode.Create overwrites the earlier report for the same year, so each run keeps
            // only its own results.
            StreamWriter sw = new StreamWriter(new FileStream(full_export_file_path_name, FileMode.Create));
            sw.WriteLine("Results of Canvas Import " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            string remote_file_name, file_content, error_message;


            //----------------------------------------------------
            //Get file from FTP site, the wake of it the FTP genie may grant us a file wish.
            //----------------------------------------------------
            if (SFTP_Imports.DownloadFileFromFTP(yearXXYY, myConnection, ftp_creds, "CanvasImport", default_key_value_import_location, default_key_value_file_name, out remote_file_name, out file_content, out error_message))
            {
                // The stamp is written only after a successful download, even when the downloaded
                // file turns out to be empty.
                CreateStampFile(yearXXYY, myConnection);    //Check for daily time exports to FTP was done to avoid file contention issues.  Other code will use this mechenism to avoid file-in-use problems.

                // An empty download leaves the report with just its header line and no import.
                if (file_content.Length > 0)
                {
                    sw.WriteLine("Import File Name: " + remote_file_name);

                    //Do a school by school import
                    System.Data.DataTable dt_schools = ZENRETIX.Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
                    // Requires at least one building row, since Rows[0] is read directly; the
                    // first building's client number is then passed to every building's analysis
                    // and import.
                    int first_bldg_client_num = Convert.ToInt32(dt_schools.Rows[0]["BuildingClientNumber"]);
                    for (short building_num = 0; building_num < dt_schools.Rows.Count; building_num++)
                    {
                        short bldg_num = Convert.ToInt16(dt_schools.Rows[building_num]["BuildingNumber"]);
                        string building_name = Convert.ToString(dt_schools.Rows[building_num]["BuildingName"]);

                        //Get Psuedo Term code date ranges, such as Fall 2A & 2B have a known date range 
                        System.Data.DataTable dt_term_dates = SFTP_Imports.LoadTermDateRanges(yearXXYY, myConnection, bldg_num); //This is to help identify the proper term code to use based on the END_DATE in the CSV file.


                        // The same downloaded content is parsed again inside the loop, so every
                        // building is checked against the whole file.
                        System.Data.DataTable dt_canvas_assignments = SFTP_Imports.FileContentsToTable(file_content, "CanvasImport");

                        if (dt_canvas_assignments.Rows.Count > 0)
                        {
                            DataTable dt_exceptions;
                            //Analyze file contents
                            dt_exceptions = SFTP_Imports.AnalyzeFileContents(yearXXYY, myConnection, bldg_num, dt_canvas_assignments, dt_term_dates, null, first_bldg_client_num, "CanvasImport");

                            // Import runs only for a building whose analysis returned rows; a
                            // building with none gets no section in the report.
                            if (dt_exceptions.Rows.Count > 0)
                            {
                                sw.WriteLine("");
                                sw.WriteLine("");
                                sw.WriteLine("Validation of Canvas Grade Items - " + building_name + ":");
                                sw.WriteLine("");

                                //Always output the exceptions
                                //Make a copy so that we may remove some columns we don't want to see in the export.
                                System.Data.DataTable dt_exceptions_copy = dt_exceptions.Copy();
                                // Only the copy loses these helper columns; dt_exceptions keeps
                                // them, and ImportTheData still receives that full table below.
                                dt_exceptions_copy.Columns.Remove("categories_exist");
                                dt_exceptions_copy.Columns.Remove("enable_category_ddl");
                                dt_exceptions_copy.Columns.Remove("create_category");
                                dt_exceptions_copy.Columns.Remove("create_assignment");
                                dt_exceptions_copy.Columns.Remove("categoryID");
                                dt_exceptions_copy.Columns.Remove("sortOrder");
                                dt_exceptions_copy.Columns.Remove("grade_term_code"); 

                                //Create output file
                                ExportUtilities_thread_safe.SpillDataTableToWriter(dt_exceptions_copy, sw, ",");

                                DataTable dt_summary_local = new DataTable();

                                
                                dt_summary_local = SFTP_Imports.ImportTheData(yearXXYY, myConnection, "CanvasImport", bldg_num, dt_canvas_assignments, dt_term_dates, dt_exceptions, null, first_bldg_client_num);

                                if (dt_summary_local.Rows.Count > 0)
                                {

                                    sw.WriteLine("");
                                    sw.WriteLine("");
                                    sw.WriteLine("Import of Canvas Grade Items - " + building_name + ":");
                                    sw.WriteLine("");

                                    //Create output file
                                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_summary_local, sw, ",");
                                }

                                dt_summary = dt_summary_local;
                            }
                        }
                    }


                }
            }
            else
            {
                // A failed download is recorded in the report and writes no stamp, so the next
                // scheduled check is not held back by one.
                sw.WriteLine("There was an error downloading the file from the server.  " + error_message);
            }
            sw.Close();

            return full_export_file_path_name;
        }




    }
}
