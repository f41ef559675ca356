using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Data;

using BririVio;

using GalmeNia;
using ObvaDor;
using System.Web.UI;
using System.IO;
using SolviVex;
using MySql.Data.MySqlClient;
using System.Data.Common;
using FileHelpers;
using Newtonsoft.Json.Linq;

namespace BririVio
{
    public class ExportUtilities_thread_safe
    {
        public static string KELLERMAN_USERNAME_SFTP = "KELLERMAN_USERNAME_1";
        public static string KELLERMAN_SFTP_LICENSE = "KELLERMAN_LICENSE_KEY_1";

        public static string KELLERMAN_USERNAME_SFTP_2 = "KELLERMAN_USERNAME_2";
        public static string KELLERMAN_SFTP_LICENSE_2 = "KELLERMAN_LICENSE_KEY_2";

        public static string KELLERMAN_USERNAME_SFTP_3 = "KELLERMAN_USERNAME_3";
        public static string KELLERMAN_SFTP_LICENSE_3 = "KELLERMAN_LICENSE_KEY_3";


        public static string KELLERMAN_USERNAME_SFTP_old = "KELLERMAN_USERNAME_3";
        public static string KELLERMAN_USERNAME_EMAIL_VALIDATION = "KELLERMAN_USERNAME_2";
        public static string KELLERMAN_FTP_LICENSE = "KELLERMAN_LICENSE_KEY_2";
        public static string KELLERMAN_SFTP_LICENSE_old = "KELLERMAN_LICENSE_KEY_2";
        public static string KELLERMAN_EMAIL_LICENSE = "KELLERMAN_LICENSE_KEY_2";

        public enum Vendors
        {
            Canvas_out = 1,
            cmERDC = 2,
            Schoology = 3,
            Clever = 4,
            RalvoBex = 5,
            SchoologyImport = 6,
            Tableau = 7,
            OneRoster = 8,
            PRIVAROBusImport = 9,
            GoogleClassroom = 12,
            SpEdFormsIepSummaryPDFImport = 14,
            rSchoolTodayImport = 15,
            Apptegy = 16,
            FiveLab = 17,
            OneRoster2 = 18,
            OneRoster3 = 19,
            EduClimber = 20,
            SchoolPayImport = 21,
            InTouch = 22,
            MicrosoftSDS = 23,
            OpenLMS_out = 24,
            OpenLMS_in = 25,
            Panorama = 26,
            RenLearn_STAR = 27,
            Eleyo = 28,
            SchoolLink = 29,
            MN_DAM_Export = 30,
            Canvas_in = 31,
            Otus_out = 32,
            Otus_In = 33,
            WI_DAW_Export = 34,
            SpEdForms504SummaryPDFImport = 35,
            OneRoster4 = 36,
            OneRoster5 = 37,
            OneRoster6 = 38
        };

        /// <summary>
        /// Creates App_Data, then Exports, then the database folder, then the vendor subfolder,
        /// each only if missing. Any failure is written to the system event log and swallowed, so
        /// callers must not assume the folder exists afterwards.
        /// </summary>
        public static void MakeSureExportDirectoryExists(string exportSubdirectoryName, MySqlConnection myConnection)
        {
            try
            {

                string dir_appdata_path = HostingEnvironment.MapPath("~/" + SqlGenericFunctions_thread_safe.appdataFolderName);
                if (!Directory.Exists(dir_appdata_path))
                {
                    Directory.CreateDirectory(dir_appdata_path);
                }

                string m_ExportDirectoryName = HostingEnvironment.MapPath("~/" + SqlGenericFunctions_thread_safe.appdataFolderName + "/" + SqlGenericFunctions_thread_safe.exportsMFolderName);
                if (!Directory.Exists(m_ExportDirectoryName))
                {
                    Directory.CreateDirectory(m_ExportDirectoryName);
                }

                // The folder is named after the connection's current database, so exports are kept
                // apart per database.
                string m_ExportDirectoryNameWithDatabaseName = HostingEnvironment.MapPath("~/" + SqlGenericFunctions_thread_safe.appdataFolderName + "/" + SqlGenericFunctions_thread_safe.exportsMFolderName + "/" + myConnection.Database);
                if (!Directory.Exists(m_ExportDirectoryNameWithDatabaseName))
                {
                    Directory.CreateDirectory(m_ExportDirectoryNameWithDatabaseName);
                }

                string exports_thisVendor_path = HostingEnvironment.MapPath("~/" + SqlGenericFunctions_thread_safe.appdataFolderName + "/" + SqlGenericFunctions_thread_safe.exportsMFolderName + "/" + myConnection.Database + "/" + exportSubdirectoryName);
                if (!Directory.Exists(exports_thisVendor_path))
                {
                    Directory.CreateDirectory(exports_thisVendor_path);
                }

            }
            catch (Exception ex)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
            }
        }

        /// <summary>
        /// Returns true when the file at full_path is missing or was last written before the most
        /// recent occurrence of the daily create time. Times use the server's local clock and the
        /// file's local last-write time.
        /// </summary>
        public static bool IsTimeToCreateDailyExport(string full_path, int create_hour, int create_minute)
        {
            if (!File.Exists(full_path))
            {
                // If the export file doesn't exist, lets create it right away!
                return true;
            }

            // If the export file does exist...
            DateTime last_file_write_time = File.GetLastWriteTime(full_path);

            DateTime currDateTimeNow = DateTime.Now;

            DateTime beforeThisTime;
            DateTime afterThisTime;

            // The target is today at create_hour:create_minute:00 local time; an hour outside 0-23
            // or a minute outside 0-59 makes this constructor throw.
            DateTime targetTimeBasedOnHHMM = new DateTime(currDateTimeNow.Year, currDateTimeNow.Month, currDateTimeNow.Day, create_hour, create_minute, 0);

            // Picks the one-day window that contains now: if the target has not yet come today,
            // the window runs from yesterday's target to today's; otherwise from today's target to
            // tomorrow's. With a 02:30 target at 01:00, the window is yesterday 02:30 to today
            // 02:30.
            if (DateTime.Compare(currDateTimeNow, targetTimeBasedOnHHMM) < 0)
            {
                // The current hour/minute is BEFORE the target time
                beforeThisTime = targetTimeBasedOnHHMM.AddDays(-1);
                afterThisTime = targetTimeBasedOnHHMM;
            }
            else
            {
                // The current hour/minute is AFTER the target time
                beforeThisTime = targetTimeBasedOnHHMM;
                afterThisTime = targetTimeBasedOnHHMM.AddDays(1);
            }

            bool time_to_create = false;
            // A file written before the start of the current window is stale, so a new export is
            // due. A file written at 03:00 is not stale for a 02:30 target until 02:30 the next
            // day.
            if (DateTime.Compare(last_file_write_time, beforeThisTime) < 0)
            {
                // The last file update is BEFORE the beforeThisTime
                time_to_create = true;
            }
            else if (DateTime.Compare(afterThisTime, currDateTimeNow) < 0)
            {
                // The next export time has already passed
                time_to_create = true;
            }

            return time_to_create;
        }

        /// <summary> Returns true if the direct admissions file should be created,
        /// which only happens once DAM is ready for the year. </summary>
        public static bool IsTimeToCreateDailyExport_DirectAdmissions(string full_path, int create_hour, int create_minute, string yearXXYY)
        {
            string aa = yearXXYY.Substring(0, 2);
            bool DAMIsReady = Ralsavio.IsDAMReadyForTheYear((short)(2000 + Convert.ToInt32(aa)));

            // A missing file only triggers creation when the DAM is ready; if it is not, the code
            // falls through and always returns false, because time_to_create is only set inside
            // the DAMIsReady block.
            if ((!File.Exists(full_path)) & DAMIsReady)
            {
                // If the export file doesn't exist, lets create it right away!
                return true;
            }

            // If the export file does exist...
            DateTime last_file_write_time = File.GetLastWriteTime(full_path);

            DateTime currDateTimeNow = DateTime.Now;

            DateTime beforeThisTime;
            DateTime afterThisTime;

            DateTime targetTimeBasedOnHHMM = new DateTime(currDateTimeNow.Year, currDateTimeNow.Month, currDateTimeNow.Day, create_hour, create_minute, 0);

            // Same window logic as the daily check, but the window is seven days wide, so a
            // present file is only refreshed once a week past its create time.
            if (DateTime.Compare(currDateTimeNow, targetTimeBasedOnHHMM) < 0)
            {
                // The current hour/minute is BEFORE the target time
                beforeThisTime = targetTimeBasedOnHHMM.AddDays(-7);
                afterThisTime = targetTimeBasedOnHHMM;
            }
            else
            {
                // The current hour/minute is AFTER the target time
                beforeThisTime = targetTimeBasedOnHHMM;
                afterThisTime = targetTimeBasedOnHHMM.AddDays(7);
            }

            bool time_to_create = false;

            if (DAMIsReady)
            {
                if (DateTime.Compare(last_file_write_time, beforeThisTime) < 0)
                {
                    // The last file update is BEFORE the beforeThisTime
                    time_to_create = true;
                }
                else if (DateTime.Compare(afterThisTime, currDateTimeNow) < 0)
                {
                    // The next export time has already passed
                    time_to_create = true;
                }
            }

            return time_to_create;
        }

        // COMMON function, to export Excel_CSV, etc. Writes to a stream writer, because writing to the client could be HttpResponse, or Writing directly to a file.
        public static void SpillDataTableToWriter(System.Data.DataTable dt, System.IO.StreamWriter writer, string delimiter)
        {
            // Write the dt.Columns[].Caption, e.g. First, Last, City, etc....
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // If the Caption/column name has a comma, surround it in quotes.  This is generally for Excel cleanliness
                if (dt.Columns[i].Caption.Contains(","))
                {
                    writer.Write("\"" + dt.Columns[i].Caption + "\"");
                }
                else
                {
                    writer.Write(dt.Columns[i].Caption);
                }

                // Separate in columns with a comma, when we're not on the last column
                writer.Write(i < dt.Columns.Count - 1 ? delimiter : Environment.NewLine);
            }

            // Now write the DataTable rows.
            for (int rowNum = 0; rowNum < dt.Rows.Count; rowNum++)
            {
                // Grab all the cells in the current row
                DataRow row = dt.Rows[rowNum];

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // ToString is called up to four times per cell; the test and the value written
                    // must stay consistent if this is changed.
                    if (row[i].ToString().Contains(",") || row[i].ToString().Contains("\r") || row[i].ToString().Contains("\n"))
                    {
                        string replaced_value = row[i].ToString().Replace("\"", "\"\"");
                        writer.Write("\"" + replaced_value + "\"");
                    }
                    else
                    {
                        writer.Write(row[i].ToString());
                    }

                    // Separate in columns with a comma, when we're not on the last column
                    writer.Write(i < dt.Columns.Count - 1 ? delimiter : Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Same cell rules as SpillDataTableToWriter, but with no header line, so an empty table
        /// produces empty output.
        /// </summary>
        public static void SpillDataTableToWriterNoColumnHeaders(System.Data.DataTable dt, System.IO.StreamWriter writer, string delimiter)
        {
            // Now write the DataTable rows.
            for (int rowNum = 0; rowNum < dt.Rows.Count; rowNum++)
            {
                // Grab all the cells in the current row
                DataRow row = dt.Rows[rowNum];

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (row[i].ToString().Contains(",") || row[i].ToString().Contains("\r") || row[i].ToString().Contains("\n"))
                    {
                        string replaced_value = row[i].ToString().Replace("\"", "\"\"");
                        writer.Write("\"" + replaced_value + "\"");
                    }
                    else
                    {
                        writer.Write(row[i].ToString());
                    }

                    // Separate in columns with a comma, when we're not on the last column
                    writer.Write(i < dt.Columns.Count - 1 ? delimiter : Environment.NewLine);
                }
            }
        }
        /// <summary>
        /// Builds the same text as SpillDataTableToWriter in memory, so the whole table is held as
        /// one string; large tables cost memory in proportion to their output size.
        /// </summary>
        public static string SpillDataTableToString(System.Data.DataTable dt, string delimiter)
        {
            System.Text.StringBuilder str_builder = new System.Text.StringBuilder();

            // Write the dt.Columns[].Caption, e.g. First, Last, City, etc....
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // If the Caption/column name has a comma, surround it in quotes.  This is generally for Excel cleanliness
                if (dt.Columns[i].Caption.Contains(","))
                {
                    str_builder.Append("\"" + dt.Columns[i].Caption + "\"");
                }
                else
                {
                    str_builder.Append(dt.Columns[i].Caption);
                }

                // Separate in columns with a comma, when we're not on the last column
                str_builder.Append(i == dt.Columns.Count - 1 ? Environment.NewLine : delimiter);
            }

            // Now write the DataTable rows.
            for (int rowNum = 0; rowNum < dt.Rows.Count; rowNum++)
            {
                // Grab all the cells in the current row
                DataRow row = dt.Rows[rowNum];

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (row[i].ToString().Contains(",") || row[i].ToString().Contains("\r") || row[i].ToString().Contains("\n"))
                    {
                        string replaced_value = row[i].ToString().Replace("\"", "\"\"");
                        str_builder.Append("\"" + replaced_value + "\"");
                    }
                    else
                    {
                        str_builder.Append(row[i].ToString());
                    }

                    // Separate in columns with a comma, when we're not on the last column
                    str_builder.Append(i == dt.Columns.Count - 1 ? Environment.NewLine : delimiter);
                }
            }

            return str_builder.ToString();
        }

        /// <summary>
        /// Holds the connection and delivery settings for one vendor's file transfer. Being a
        /// struct, it is copied on assignment, so changing a copy does not change the caller's
        /// value.
        /// </summary>
        public struct FTPExportCredentials
        {
            public bool isFtpEnabled;
            public string protocol;
            public string host;
            public string username;
            public string password;
            public int port;
            public bool isIntegrationEnabled;
            public bool isSendZipFile;
            public bool isPrivateKey;
        };
    }
}
