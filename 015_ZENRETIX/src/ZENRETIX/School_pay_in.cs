/*
 * Downloads a comma-separated payment file from an SFTP server, adds each payment not already
 * recorded as a lunch transaction for a student or family, and writes a text log of the run. The
 * five-argument ImportData checks the schedule against a stamp file. The three-argument ImportData
 * downloads the file, parses it with FileContentsToTable, drops known transactions in
 * AnalyzeFileContents, inserts the rest through ImportTheData, then renames or moves the source
 * file on the server. Duplicate detection depends on each insert storing the incoming transaction
 * number in Comment, which GetjmcTransactions reads back on later runs. Local paths sit under
 * App_Data, keyed by the connection's database name and the year code.
 */
using System;
using System.IO;
using System.Data;
using System.Web.Hosting;

using MySql.Data.MySqlClient;


using VelleLor;
using FileHelpers;
using FileHelpers.Dynamic;


using Integrations_Helpers;
using SolviVex;
using KellermanSoftware.NetSFtpLibrary;
using GalmeNia;


namespace ZENRETIX
{
    namespace Integration
    {
        
        public class School_pay_in
        {
            /// <summary>
            /// Subfolder under App_Data/Exports/&lt;database&gt; that holds both the results log
            /// and the stamp file; it is also handed to MakeSureExportDirectoryExists so the folder
            /// exists before either file is opened.
            /// </summary>
            private const string exportSubfolderName = @"SchoolPay";

            /// <summary>
            /// Integration name handed to SFTP_Imports.DownloadFileFromFTP together with the two
            /// values below; how they are used is decided by that helper.
            /// </summary>
            private const string IntegrationWorkingIn = "SchoolPayImport";

            private const string default_key_value_import_location = "/";
            private const string default_key_value_file_name = "PLACE_HOLDER_FILE_NAME";


            /// <summary>
            /// Scheduled entry point: the full import runs only when IsTimeToImportData returns
            /// true, and the log path returned by the other overload is dropped here.
            /// </summary>
            public void ImportData(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
            {
                if (IsTimeToImportData(yearXXYY, write_hour, write_minute, myConnection))
                    ImportData(yearXXYY,  myConnection, ftp_creds);
            }

            /// <summary>
            /// Gives IsTimeToCreateDailyExport the stamp file path rather than the results log
            /// path. The decision is therefore tied to the file that CreateStampFile writes only
            /// after a successful download.
            /// </summary>
            protected bool IsTimeToImportData(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
            {
                return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(GetStampPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
            }

            
            /// <summary>
            /// Example: database "district1" and yearXXYY "2425" map
            /// "~/App_Data/Exports/district1/SchoolPay/SchoolPayImportResults-2425.txt" to a
            /// physical path; the same name is reused each run, so only the latest log is kept.
            /// </summary>
            public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
            {
                string filename = $"SchoolPayImportResults-{yearXXYY}.txt";

                return HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + filename);
            }

            /// <summary>
            /// Same folder as the results log but a separate file, so the log being rewritten on a
            /// failed download leaves the stamp from the last good download in place.
            /// </summary>
            protected string GetStampPathAndFilename(string yearXXYY, MySqlConnection myConnection)
            {
                string filename = $"ImportChecked-{yearXXYY}.txt";

                return HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + filename);
            }

            // main purpose is to record last time data was transferred with success (use scheduler for more recent error results)
            protected void CreateStampFile(string yearXXYY, MySqlConnection myConnection)
            {
                
                // The folder must exist before FileStream opens the file; FileMode.Create then
                // truncates any earlier stamp, so the file holds only the latest time.
                ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);
                StreamWriter export;

                using (export = new StreamWriter(new FileStream(GetStampPathAndFilename(yearXXYY, myConnection), FileMode.Create)))
                {
                    export.WriteLine("SchoolPay Import Checked " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                }

            }


            
            /// <summary>
            /// Runs one import and returns the full path of the results log in every outcome;
            /// success, empty file and download failure are only told apart by the log's contents.
            /// </summary>
            public string ImportData(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
            {

                // Creates the export folder first so the FileStream below does not fail on a
                // missing directory.
                ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

                string fullPathAndFileName = GetExportPathAndFilename(yearXXYY, myConnection);
                StreamWriter export;

                // FileMode.Create replaces the previous run's log rather than appending to it.
                using (export = new StreamWriter(new FileStream(fullPathAndFileName, FileMode.Create)))
                {
                    // always log the first line
                    export.WriteLine("Results of SchoolPay Import " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    string fileName;  //no path
                    string fileContentStr;
                    string resultStr;

                    // Success comes back as the return value, while the server-side name (without
                    // path), the file text and a status message come back through out parameters;
                    // resultStr is logged only on failure.
                    if ( SFTP_Imports.DownloadFileFromFTP(yearXXYY, myConnection, ftp_creds, 
                        IntegrationWorkingIn, 
                        default_key_value_import_location, default_key_value_file_name,
                        out fileName, out fileContentStr, out resultStr) )
                    {
                        // The stamp is written as soon as the download succeeds, before parsing,
                        // so it is refreshed even when the file is empty or later inserts fail.
                        CreateStampFile(yearXXYY, myConnection);

                        // An empty file logs nothing beyond the heading and is not renamed on the
                        // server.
                        if (fileContentStr.Length > 0)
                        {
                            export.WriteLine("Import File Name: " + fileName);

                            // At least one building row is needed, since the client number is read
                            // from row 0 before the loop; that one number is then passed to every
                            // building's validation and import.
                            DataTable dtBuildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
                            int first_bldg_client_num = Convert.ToInt32(dtBuildings.Rows[0]["BuildingClientNumber"]);
                            // Each building pass parses the whole file again and validates and
                            // imports it; the building number and name only label the log section
                            // and are passed through.
                            for (short i = 0; i < dtBuildings.Rows.Count; i++)
                            {
                                short bldgNum = Convert.ToInt16(dtBuildings.Rows[i]["BuildingNumber"]);
                                string bldgName = Convert.ToString(dtBuildings.Rows[i]["BuildingName"]);

                                DataTable dt_full_file = FileContentsToTable(fileContentStr);

                                if (dt_full_file.Rows.Count > 0)
                                {

                                    // Read on each pass with a default of "true"; when true,
                                    // AnalyzeFileContents keeps only transaction numbers that
                                    // contain a hyphen.
                                    bool is_school_pay = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_Is_School_Pay", "true", myConnection));

                                    DataTable dt_all1 = AnalyzeFileContents(yearXXYY, myConnection, bldgNum, dt_full_file, first_bldg_client_num, is_school_pay);

                                    // An empty result means every row was already recorded, or
                                    // lacked a hyphen in the default mode, so the log gets "No new
                                    // transactions" instead of a validation section.
                                    if (dt_all1.Rows.Count > 0)
                                    {
                                        export.WriteLine("");
                                        export.WriteLine("");
                                        export.WriteLine("Validation of SchoolPay/PaySchool Payment Items - " + bldgName + ":");
                                        export.WriteLine("");


                                        // ImportTheData adds its Result and SortOrder columns to
                                        // dt_all1 itself and returns a sorted copy without
                                        // SortOrder; dt_all1 is not used again after this call.
                                        DataTable dt_all2 = ImportTheData(yearXXYY, myConnection, bldgNum, dt_full_file, dt_all1, first_bldg_client_num);

                                        if (dt_all2.Rows.Count > 0)
                                        {
                                            export.WriteLine("");
                                            export.WriteLine("");
                                            export.WriteLine("Import of SchoolPay/PaySchool Payment Items - " + bldgName + ":");
                                            export.WriteLine("");


                                            // Writes each result row comma-separated under the
                                            // building's heading.
                                            ExportUtilities_thread_safe.SpillDataTableToWriter(dt_all2, export, ",");

                                        }

                                    }

                                    else
                                    {
                                        export.WriteLine("Import successful. No new transactions.");
                                    }

                                }
                            }

                            // now change name of file after we read its contents
                            string newName;  //no path


                            // Runs once after all buildings and only when the file had content; a
                            // false result is logged but does not change the returned path.
                            if (RenameFileOnSFTPServer(fileName, myConnection, ftp_creds, out newName, out resultStr))
                                export.WriteLine("Renamed file on server after importing data: " + fileName + " -> " + newName);
                            else
                                export.WriteLine("Unable to rename file on server after importing data.  " + resultStr);

                        }
                    }

                    else
                    {
                        export.WriteLine("There was an error downloading the file from the server.  " + resultStr);
                    }



                    export.Close();

                }

                return fullPathAndFileName;
                

            }




            /// <summary>
            /// Uploaded filename now has: prefix + current timestamp + original name.
            /// This makes it easier to retrieve day-by-day backups and logs.
            /// </summary>
            protected bool RenameFileOnSFTPServer(string ftpFileName, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds, out string newFtpFileName, out string resultStr)
            {
                // With these defaults, a disabled connection returns true with an empty new name
                // and "SFTP Not Enabled", and so does an empty ftpFileName; only an exception
                // inside the try makes the result false.
                newFtpFileName = "";  //no path
                resultStr = "SFTP Not Enabled";
                bool value = true;


                if (ftp_creds.isFtpEnabled)
                {


                    if (ftpFileName.Length > 0)
                    {
                        try
                        {
                            // Server directory the source file lives in; both the rename and the
                            // optional subfolder are resolved relative to it once it becomes the
                            // current directory.
                            string filePath = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_GradeItems_ExportLocation", "/", myConnection);

                            // We need to add time and date to the filename
                            string prefix = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_Imported_File_Prefix", "Imported_", myConnection);
                            // Example: prefix "Imported_" and file "pay.csv" give
                            // "Imported_<yyyy-MM-dd-HH_mm_ss>_pay.csv". The timestamp keeps
                            // repeated imports of the same name from colliding.
                            newFtpFileName = prefix + System.DateTime.Now.ToString("yyyy-MM-dd-HH_mm_ss") + "_" + ftpFileName;

                            string success_subfolder = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_Imported_Subfolder", "", myConnection);
                            // Trimming makes a whitespace-only preference count as no subfolder,
                            // which leads to a rename in place instead of a move.
                            success_subfolder = success_subfolder.Trim();

                            

                            // The library is built from the licence constants held in
                            // ExportUtilities_thread_safe, the same ones used elsewhere in this
                            // class.
                            SFTP SFtp = new SFTP(ExportUtilities_thread_safe.KELLERMAN_USERNAME_SFTP_3, ExportUtilities_thread_safe.KELLERMAN_SFTP_LICENSE_3);
                            SFtp.HostAddress = ftp_creds.host;
                            SFtp.UserName = ftp_creds.username;
                            SFtp.Password = ftp_creds.password;
                            // A stored port of 0 leaves the library's default port in place.
                            if (ftp_creds.port != 0)
                                SFtp.Port = ftp_creds.port;  //otherwise use default SFTP port (22)

                            // Key files are looked up per database as
                            // ~/App_Data/Keys/<db>/<db>_canvas.pem; a password is still set above
                            // either way.
                            if (ftp_creds.isPrivateKey)
                                SFtp.SshKeyFile = HostingEnvironment.MapPath("~/App_Data/Keys/" + myConnection.Database + "/" + myConnection.Database + "_canvas.pem");

                            SFtp.Timeout = 10000;

                            
                            SFtp.Connect();
                            // Set after Connect, since the directory change is a server operation;
                            // the file names below are relative to this directory.
                            SFtp.CurrentDirectory = filePath;

                            if (success_subfolder.Length > 0)
                            {
                                // The subfolder is created when missing so that MoveFile has an
                                // existing target directory.
                                if (SFtp.DirectoryExists(success_subfolder) == false)
                                    SFtp.CreateDirectory(success_subfolder);

                                // TrimEnd avoids a doubled slash: subfolder "done/" and
                                // "Imported_x.csv" give "done/Imported_x.csv". The caller logs
                                // this combined value as the new name.
                                newFtpFileName = success_subfolder.TrimEnd('/') + "/" + newFtpFileName;

                                SFtp.MoveFile(ftpFileName, newFtpFileName);
                            }
                            else
                                SFtp.RenameFile(ftpFileName, newFtpFileName);


                            // Set once rename or move has returned; if Disconnect or Dispose then
                            // throws, the catch replaces it with the exception message and returns
                            // false.
                            resultStr = "Success";
                            SFtp.Disconnect();
                            SFtp.Dispose();
                        }

                        catch (Exception e)
                        {
                            // The message is passed back for the caller to write into the results
                            // log.
                            resultStr = e.Message;
                            value = false;
                        }

                    }
                }

                return value;

            }



            // not currently used
            // delete previously processed files on SFTP server
            protected bool DeleteFileFromSFTPServer(string ftpFileName, string yearXXYY, MySqlConnection myConnection, out string resultStr)
            {
                ftpFileName = ""; //no path

                resultStr = "Success";
                bool value = true;

                string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

                DataTable dtCredentials = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, " +
                    "IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort " +
                    "FROM " + tableName + " WHERE IsEnabled=1" +
                    " AND VendorID=21" +
                    " AND IsFTPEnabled=1" + ";", myConnection);

                ExportUtilities_thread_safe.FTPExportCredentials ftp_credentials_download;

                ftp_credentials_download = new ExportUtilities_thread_safe.FTPExportCredentials();

                if (dtCredentials.Rows.Count == 1)
                {
                    ftp_credentials_download.isFtpEnabled = Convert.ToBoolean(dtCredentials.Rows[0]["IsFTPEnabled"]);
                    ftp_credentials_download.protocol = dtCredentials.Rows[0]["FTPProtocol"].ToString();
                    ftp_credentials_download.host = dtCredentials.Rows[0]["FTPHost"].ToString();
                    ftp_credentials_download.username = dtCredentials.Rows[0]["FTPUsername"].ToString();
                    ftp_credentials_download.password = dtCredentials.Rows[0]["FTPPassword"].ToString();
                    ftp_credentials_download.port = Convert.ToInt32(dtCredentials.Rows[0]["FTPPort"]);
                }

                else
                    ftp_credentials_download.isFtpEnabled = false;


                if (ftp_credentials_download.isFtpEnabled)
                {

                    try
                    {
                        using (FileStream localFileStream = new FileStream(System.IO.Path.GetTempFileName(), FileMode.Create))
                        {
                            string filePath = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_GradeItems_ExportLocation", "/upload", myConnection);
                            string client_grade_prefix = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_GradeItems_FilenameBase", "ExportToZENRETIX", myConnection) + " *";
                            SFTP SFtp = new SFTP(ExportUtilities_thread_safe.KELLERMAN_USERNAME_SFTP_3, ExportUtilities_thread_safe.KELLERMAN_SFTP_LICENSE_3);
                            SFtp.HostAddress = ftp_credentials_download.host;
                            SFtp.UserName = ftp_credentials_download.username;
                            SFtp.Password = ftp_credentials_download.password;
                            if (ftp_credentials_download.port != 0)
                                SFtp.Port = ftp_credentials_download.port;  //otherwise use default SFTP port (22)
                            SFtp.Timeout = 10000;


                            SFtp.Connect();
                            SFtp.CurrentDirectory = filePath;
                            // should be only 1 file - this is the largest number (hopefully most recent) file that matches criteria
                            var filesFound = SFtp.GetDirectoryListing(client_grade_prefix, false);

                            if (filesFound.Count > 0)
                            {
                                SFtp.SortDirectoryListing(filesFound, false, FtpSortColumn.DateTime, false);

                                // get first current file record
                                ftpFileName = filesFound[0].FileName;

                                SFtp.DownloadStreamAsync(localFileStream, ftpFileName);

                                while (SFtp.IsBusy) System.Threading.Thread.Sleep(100);
                            }
                            else
                            {
                                // if server points to folder with no files or with no files matching specifier
                                resultStr = "There were no matching files on server.";
                            }

                            // since this is at the end of (or after) downloading the file, 
                            //   we should delete the file to clean up things
                            SFtp.DeleteFile(ftpFileName);

                            SFtp.Disconnect();
                            SFtp.Dispose();
                        }
                    }

                    catch (Exception e)
                    {
                        resultStr = e.Message;
                        value = false;
                    }
                }

                return value;

            }


            protected DataTable FileContentsToTable(string fileContentStr)
            {
                DataTable dtTemp;

                // Builds a record type at run time, with one string property per column and commas
                // as the delimiter.
                DelimitedClassBuilder flatFileHelperBuilder = new DelimitedClassBuilder("StudentResult", ",");
                // Blank lines are skipped but no leading lines are, so the first line of the file
                // is read as a data record like any other.
                flatFileHelperBuilder.IgnoreEmptyLines = true;
                flatFileHelperBuilder.IgnoreFirstLines = 0;

                // Fields must appear in the file in this order: Student_ID, LastName, FirstName,
                // Transaction_Item_Number, Item_Amount, TransactionDate. Each is kept as text, and
                // quotes around a value are optional.
                flatFileHelperBuilder.AddField("Student_ID", typeof(System.String));
                flatFileHelperBuilder.LastField.FieldQuoted = true;
                flatFileHelperBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;

                flatFileHelperBuilder.AddField("LastName", typeof(System.String));
                flatFileHelperBuilder.LastField.FieldQuoted = true;
                flatFileHelperBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;

                flatFileHelperBuilder.AddField("FirstName", typeof(System.String));
                flatFileHelperBuilder.LastField.FieldQuoted = true;
                flatFileHelperBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;

                flatFileHelperBuilder.AddField("Transaction_Item_Number", typeof(System.String));
                flatFileHelperBuilder.LastField.FieldQuoted = true;
                flatFileHelperBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;

                flatFileHelperBuilder.AddField("Item_Amount", typeof(System.String));
                flatFileHelperBuilder.LastField.FieldQuoted = true;
                flatFileHelperBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;

                flatFileHelperBuilder.AddField("TransactionDate", typeof(System.String));
                flatFileHelperBuilder.LastField.FieldQuoted = true;
                flatFileHelperBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;

                Type flatFileHelperRecordType = flatFileHelperBuilder.CreateRecordClass();


                // The field names become the DataTable column names that AnalyzeFileContents reads
                // by name.
                dtTemp = TextUtilities.StringToDataTable(fileContentStr, flatFileHelperRecordType);

                return dtTemp;
            }




            /// <summary>
            /// Returns the file rows that are new: a row is kept when its transaction number
            /// matches nothing from GetjmcTransactions and, in the default mode, contains a hyphen.
            /// Dates are reformatted to MM/dd/yyyy along the way.
            /// </summary>
            protected DataTable AnalyzeFileContents(string yearXXYY, MySqlConnection myConnection, int bldgNum, DataTable dt, int first_bldg_client_num, bool is_school_pay)
            {
                // When the input has no rows, this comes back with no columns at all, and the
                // caller only checks its row count.
                DataTable dt_all = new DataTable();

                if (dt.Rows.Count > 0)
                {
                    DataRow newRow;

                    // Five string columns. FullName stays blank here and is filled by
                    // ImportTheData once the student is matched.
                    DataColumn col = new DataColumn();
                    col.DataType = System.Type.GetType("System.String");
                    col.ColumnName = "TransNum";
                    col.Caption = "Transaction Number";
                    dt_all.Columns.Add(col);

                    col = new DataColumn();
                    col.DataType = System.Type.GetType("System.String");
                    col.ColumnName = "TransDate";
                    col.Caption = "Transaction Date";
                    dt_all.Columns.Add(col);

                    col = new DataColumn();
                    col.DataType = System.Type.GetType("System.String");
                    col.ColumnName = "Amount";
                    col.Caption = "Item Amount";
                    dt_all.Columns.Add(col);

                    col = new DataColumn();
                    col.DataType = System.Type.GetType("System.String");
                    col.ColumnName = "StudentID";
                    col.Caption = "Student ID";
                    dt_all.Columns.Add(col);

                    col = new DataColumn();
                    col.DataType = System.Type.GetType("System.String");
                    col.ColumnName = "FullName";
                    col.Caption = "Student Name";
                    dt_all.Columns.Add(col);

                    // Loaded once before the loop; holds recorded transactions from the current
                    // year and the two before it, for students and families alike.
                    DataTable dt_student_ID_records = GetjmcTransactions(yearXXYY, myConnection);  // records from DB

                    // Now we  run through all of the imported file records
                    bool add_record;
                    foreach (DataRow dr in dt.Rows)
                    {
                        string transaction_num = dr["Transaction_Item_Number"].ToString();
                        // In the default mode a hyphen is the only test of whether a number
                        // belongs to this source.
                        bool transaction_num_is_from_school_pay = transaction_num.Contains("-");

                        string amount = dr["Item_Amount"].ToString();
                        string studentID = dr["Student_ID"].ToString();
                        string date = dr["TransactionDate"].ToString();

                        // convert from format "yyyy:MM:dd ..." to "MM/dd/yyyy"
                        string[] date_parts = date.Split(':');
                        // A value "yyyy:MM:dd HH:mm:ss" splits on ':' into yyyy, MM, "dd HH", mm
                        // and ss. The day is cut from the third part at its space, giving
                        // "MM/dd/yyyy"; a value with fewer than three colon-separated parts makes
                        // this throw.
                        date = date_parts[1] + "/" + date_parts[2].Split(' ')[0] + "/" + date_parts[0];

                        // Doubling single quotes keeps a quote inside the number from ending the
                        // string literal in the Select filter expression.
                        string escaped_num = transaction_num.Replace("'", "''");
                        // A row counts as already imported if its number equals the stored
                        // transaction ID, the whole Comment, Comment without its first four
                        // characters, or the first eight characters of Comment.
                        DataRow[] found_rows2 = dt_student_ID_records.Select("PaymentTransactionID = '" + escaped_num + "' OR Comment = '" + escaped_num + "' OR Comment_Old_Entry = '" + escaped_num + "' OR Comment_Old_Entry_2 = '" + escaped_num + "' ");

                        // When the preference is false, every unmatched row is kept whatever its
                        // format.
                        if (is_school_pay)
                        {
                            add_record = found_rows2.Length == 0 && transaction_num_is_from_school_pay;
                        }
                        else
                        {
                            add_record = found_rows2.Length == 0 ;
                        }

                        if (add_record)
                        {
                            newRow = dt_all.NewRow();
                            newRow["TransNum"] = transaction_num;
                            newRow["TransDate"] = date;
                            newRow["Amount"] = amount;
                            newRow["StudentID"] = studentID;

                            dt_all.Rows.Add(newRow);
                        }

                       
                    }
                }

                return dt_all;

            }



            // Note that we get both student trans and contact (family) transactions,
            // not trans. that matched only a particular building.
            // The % numbers are current year - 1 and 2.
            public static DataTable GetjmcTransactions(string yearXXYY, MySqlConnection myConnection)
            {
                // Example: "2425" gives 23 and 24, so the suffix is "2324", and 22 and 23 give
                // "2223". The query then reaches the year tables for "2425", "2324" and "2223".
                int current_year_int = Convert.ToInt16(yearXXYY.Substring(0, 2)) - 1;
                int next_year_int = Convert.ToInt16(yearXXYY.Substring(2, 2)) - 1;
                int last_year_int_1 = Convert.ToInt16(yearXXYY.Substring(0, 2)) - 2;
                int last_year_int_2 = Convert.ToInt16(yearXXYY.Substring(2, 2)) - 2;

                string mmMinus1_yy1YY2_tableSuffix = current_year_int.ToString() + next_year_int.ToString();
                string mmMinus2_yy1YY2_tableSuffix = last_year_int_1.ToString() + last_year_int_2.ToString();

                // Contacts has no year suffix, so family transactions from all three years join to
                // the same contact table.
                string contactsTableName = "Contacts";

                string studentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                string studentLunchTransTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);
                string contactLunchTransTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);

                string last_yearMinus1_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", mmMinus1_yy1YY2_tableSuffix);
                string last_yearMinus1_studentLunchTransTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", mmMinus1_yy1YY2_tableSuffix);
                string last_yearMinus1_contactLunchTransTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", mmMinus1_yy1YY2_tableSuffix);

                string last_yearMinus2_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", mmMinus2_yy1YY2_tableSuffix);
                string last_yearMinus2_studentLunchTransTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", mmMinus2_yy1YY2_tableSuffix);
                string last_yearMinus2_contactLunchTransTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", mmMinus2_yy1YY2_tableSuffix);

                // Six selects, student and family transactions for each of the three years, joined
                // by UNION, which also drops duplicate rows. Only rows with a non-empty Comment
                // are kept. Comment_Old_Entry starts at character 5 with length LENGTH-3, which
                // covers the rest of the string, so for a 12-character comment it is characters 5
                // to 12.
                DataTable dt_student_ID_records = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT slt.PaymentTransactionID AS PaymentTransactionID, slt.Comment AS Comment, SUBSTRING(slt.Comment,5,LENGTH(slt.Comment)-3) AS Comment_Old_Entry, SUBSTRING(slt.Comment,1,8) AS Comment_Old_Entry_2, slt.Amount AS Amount, s.StudentID AS UniqueID, CONCAT(s.LastName,', ',s.FirstName) AS FullName, '1' AS IsStudentTransaction FROM " + studentLunchTransTableName + " slt join " + studentsTableName + " s ON s.StuRefNum = slt.StuRefNum WHERE slt.Comment <> '' UNION SELECT clt.PaymentTransactionID AS PaymentTransactionID, clt.Comment AS Comment, SUBSTRING(clt.Comment,5,LENGTH(clt.Comment)-3) AS Comment_Old_Entry, SUBSTRING(clt.Comment,1,8) AS Comment_Old_Entry_2, clt.Amount AS Amount,  c.FamRefNum as UniqueID, CONCAT(c.LastName, ', ', c.FirstName) AS FullName, '0' AS IsStudentTransaction FROM " + contactLunchTransTableName + " clt JOIN " + contactsTableName + " c ON c.FamRefNum = clt.FamRefNum WHERE clt.Comment <> '' UNION SELECT slt.PaymentTransactionID AS PaymentTransactionID, slt.Comment AS Comment, SUBSTRING(slt.Comment,5,LENGTH(slt.Comment)-3) AS Comment_Old_Entry, SUBSTRING(slt.Comment,1,8) AS Comment_Old_Entry_2, slt.Amount AS Amount, s.StudentID as UniqueID, CONCAT(s.LastName,', ',s.FirstName) AS FullName, '1' AS IsStudentTransaction FROM " + last_yearMinus1_studentLunchTransTableName + " slt join " + last_yearMinus1_TableName + " s ON s.StuRefNum = slt.StuRefNum WHERE slt.Comment <> '' UNION SELECT clt.PaymentTransactionID AS PaymentTransactionID, clt.Comment AS Comment, SUBSTRING(clt.Comment,5,LENGTH(clt.Comment)-3) AS Comment_Old_Entry, SUBSTRING(clt.Comment,1,8) AS Comment_Old_Entry_2, clt.Amount AS Amount,  c.FamRefNum as UniqueID, CONCAT(c.LastName, ', ', c.FirstName) AS FullName, '0' AS IsStudentTransaction FROM " + last_yearMinus1_contactLunchTransTableName + " clt JOIN " + contactsTableName + " c ON c.FamRefNum = clt.FamRefNum WHERE clt.Comment <> '' UNION SELECT slt.PaymentTransactionID AS PaymentTransactionID, slt.Comment AS Comment, SUBSTRING(slt.Comment,5,LENGTH(slt.Comment)-3) AS Comment_Old_Entry, SUBSTRING(slt.Comment,1,8) AS Comment_Old_Entry_2, slt.Amount AS Amount, s.StudentID as UniqueID, CONCAT(s.LastName,', ',s.FirstName) AS FullName, '1' AS IsStudentTransaction FROM " + last_yearMinus2_studentLunchTransTableName + " slt join " + last_yearMinus2_TableName + " s ON s.StuRefNum = slt.StuRefNum WHERE slt.Comment <> '' UNION SELECT clt.PaymentTransactionID AS PaymentTransactionID, clt.Comment AS Comment, SUBSTRING(clt.Comment,5,LENGTH(clt.Comment)-3) AS Comment_Old_Entry, SUBSTRING(clt.Comment,1,8) AS Comment_Old_Entry_2, clt.Amount AS Amount,  c.FamRefNum as UniqueID, CONCAT(c.LastName, ', ', c.FirstName) AS FullName, '0' AS IsStudentTransaction FROM " + last_yearMinus2_contactLunchTransTableName + " clt JOIN " + contactsTableName + " c ON c.FamRefNum = clt.FamRefNum WHERE clt.Comment <> '' ", myConnection);

                return dt_student_ID_records;
            }


            /// <summary>
            /// Inserts each new row for its matched student or family and records the outcome in
            /// Result. It returns a copy sorted by outcome and name, with the helper SortOrder
            /// column removed.
            /// </summary>
            protected DataTable ImportTheData(string yearXXYY, MySqlConnection myConnection, int bldgNum, DataTable dt_full_file, DataTable dt_all1, int first_bldg_client_num)
            {

                // This is the caller's table, not a copy, so the columns added below also appear
                // on dt_all1.
                DataTable dt_all2 = dt_all1;

                // Note that only records where IsMember = 1 are returned.
                DataTable all_students = GetStudents(yearXXYY, myConnection);

                // Loaded once, then used for every student whose first transaction has no price
                // group.
                DataTable dtPriceGroups = GetAllPriceGroups(yearXXYY, myConnection);

                DataColumn col = new DataColumn();

                col.DataType = System.Type.GetType("System.String");
                // Result gets the message that ends up in the log; SortOrder is 0 for errors, 1
                // for unmatched and 2 for success, and only drives the sort at the end.
                col.ColumnName = "Result";
                col.Caption = "Result";
                dt_all2.Columns.Add(col);

                col = new DataColumn();
                col.DataType = System.Type.GetType("System.String");
                col.ColumnName = "SortOrder";
                col.Caption = "Sort Order";
                dt_all2.Columns.Add(col);



                foreach (DataRow dr in dt_all2.Rows)
                {
                    string transaction_num = dr["TransNum"].ToString();
                    string new_date, new_amount, studentID, trans_type;


                    // TransDate was built as MM/dd/yyyy in AnalyzeFileContents; it is parsed with
                    // the current culture, printed as a short date and passed to
                    // ReformatDateForMySQL.
                    DateTime tmpDate = Convert.ToDateTime(dr["TransDate"]);
                    new_date = Common_thread_safe.ReformatDateForMySQL(tmpDate.ToString("d"));

                    // Stored as whole cents in text form: "12.50" becomes 1250 and "3" becomes
                    // 300; a non-numeric amount throws here and stops the whole loop.
                    double amt_with_penny = Convert.ToDouble(dr["Amount"]) * 100.0;
                    new_amount = amt_with_penny.ToString();

                    studentID = dr["StudentID"].ToString();


                    // regular
                    trans_type = "0";

                    // A blank number is recorded as an error, and that row has no student lookup
                    // or insert.
                    if (string.IsNullOrEmpty(transaction_num))
                    {
                        dr["Result"] = "Error - Transaction ID is blank.";
                        dr["SortOrder"] = 0;
                    }


                    
                    else
                    {
                        // A student linked to two contacts returns two rows from GetStudents and
                        // so lands in the error branch below, not the import.
                        DataRow[] found_rows = all_students.Select("StudentID = '" + studentID.Replace("'", "''") + "'");

                        if (found_rows.Length > 1)
                        {
                            dr["Result"] = "Error - More than one student or family matched criteria. Student ID: " + studentID;
                            dr["SortOrder"] = 0;
                        }

                        else if (found_rows.Length == 1)
                        {
                            dr["FullName"] = found_rows[0]["fullName"].ToString();
                            
                            string studentRefNum = found_rows[0]["StuRefNum"].ToString();
                            string familyRefNum = found_rows[0]["FamRefNum"].ToString();

                            string priceGroup = found_rows[0]["PriceGroup"].ToString();
                            // A price group is derived only when the student's first recorded
                            // transaction has none.
                            if (string.IsNullOrEmpty(priceGroup)) // this could be null
                            {
                                int grade = Convert.ToInt32(found_rows[0]["Grade"]);
                                // Grade 98 takes the student's adult price group; any other grade
                                // is looked up in the grade ranges.
                                if (grade != 98)
                                {
                                    bool boolWasFound = false;
                                    foreach (DataRow dr2 in dtPriceGroups.Rows)
                                    {
                                        int fromGrade = Convert.ToInt32(dr2["FromGrade"]);
                                        int toGrade = Convert.ToInt32(dr2["ToGrade"]);

                                        // Matches when fromGrade <= grade <= toGrade; for example,
                                        // a range of 1 to 5 with grade 3 stops at i = 3.
                                        for (int i = fromGrade; i <= toGrade; i++)
                                        {
                                            if (i == grade)
                                            {
                                                boolWasFound = true;
                                                break;
                                            }
                                        }

                                        if (boolWasFound)
                                        {
                                            // The first matching range wins, and when no range
                                            // contains the grade the price group stays empty and
                                            // is inserted that way.
                                            priceGroup = dr2["PricingGroupID"].ToString();
                                            break;
                                        }

                                    }
                                }
                                else // is adult
                                {
                                    priceGroup = found_rows[0]["AdultPriceGroupID"].ToString();
                                }
                            }

                            string lunchStatus = found_rows[0]["LunchStatus"].ToString();
                            // An empty or missing lunch status is stored as "P".
                            if (string.IsNullOrEmpty(lunchStatus)) // this could be null as well
                                lunchStatus = "P";


                            // FamRefNum is "0" only for students from the second half of
                            // GetStudents, those with no type-7 contact link. They go to the
                            // student table, while everyone else is charged to their family's
                            // table.
                            if (familyRefNum == "0")
                            {
                                if (ImportStudentTransaction(transaction_num, new_amount, studentRefNum, new_date, priceGroup, lunchStatus, trans_type, yearXXYY ,myConnection))
                                {
                                    dr["Result"] = "Success - Transaction Imported.";
                                    dr["SortOrder"] = 2;
                                }
                                else
                                {
                                    dr["Result"] = "Error - Transaction Unable to be Imported.";
                                    dr["SortOrder"] = 0;
                                }
                            }
                            else
                            {
                                if (ImportFamilyTransaction(transaction_num, new_amount, familyRefNum, new_date, lunchStatus, trans_type, yearXXYY, myConnection))
                                {
                                    dr["Result"] = "Success - Transaction Imported.";
                                    dr["SortOrder"] = 2;
                                }
                                else
                                {
                                    dr["Result"] = "Error - Transaction Unable to be Imported.";
                                    dr["SortOrder"] = 0;
                                }
                            }
                        }

                        else
                        {
                            // SortOrder 1 puts unmatched rows after errors and before successes.
                            dr["Result"] = "No student or family matched criteria for transaction number: " + transaction_num;
                            dr["SortOrder"] = 1;
                        }

                    }
                }

                // Now sort by name after the validation results so that import results can be easily referenced
                DataView dv = new DataView(dt_all2);
                // Ascending SortOrder lists errors first, then unmatched rows, then successes,
                // each group ordered by name. The values are single digits, so sorting them as
                // text gives the same order.
                dv.Sort = "sortOrder, FullName";
                DataTable dt_all_done = dv.ToTable();

                // SortOrder exists only for this sort and is removed so it does not appear in the
                // log.
                dt_all_done.Columns.Remove("SortOrder");


                return dt_all_done;
            }


            /// <summary>
            /// Returns one row per matched person from the current year's members. The first part
            /// lists students with a type-7 contact link, named after the contact and carrying that
            /// FamRefNum. The second part lists students without such a link, named after
            /// themselves with FamRefNum '0', and only if they already have at least one
            /// transaction.
            /// </summary>
            protected DataTable GetStudents(string yearXXYY, MySqlConnection myConnection)
            {
                string studentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                string schoolpayTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);
                string lunchMainTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);

                string kinderLunchTable = "static_kindergartengroups";
                string joinTableName2 = "StuContactRef";
                string contactsTableName = "Contacts";

                // PriceGroup comes from each student's earliest transaction, by TransactionDate
                // then AutoSequenceID. Grade 0 is swapped for the kindergarten group's grade
                // value, and the inner join to that table drops students whose group has no entry.
                return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT CONCAT(c.FirstName, ' ', c.LastName) AS FullName, s.studentID, s.stuRefNum," +
                    "(CASE WHEN s.Grade = 0 THEN kgg.KindergartenGroupGradeValue ELSE s.Grade END) AS 'Grade', s.AdultPriceGroupID, t.PriceGroup, sl.LunchStatus, " +
                    "'1' IsContactTransactionElgible, scr.FamRefNum AS FamRefNum " +
                    "FROM " + studentsTableName + " s " +
                    "JOIN " + joinTableName2 + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 JOIN " + contactsTableName  + " c " +
                    "ON c.FamRefNum = scr.FamRefNum " +
                    "LEFT JOIN " + schoolpayTableName + " t ON t.StuRefNum = s.StuRefNum AND t.AutoSequenceID = (SELECT AutoSequenceID FROM " + schoolpayTableName + " WHERE StuRefNum = s.StuRefNum ORDER BY TransactionDate, AutoSequenceID LIMIT 0,1)" +
                    "LEFT JOIN " + lunchMainTableName + " sl ON s.StuRefNum = sl.StuRefNum " +
                    "JOIN " + kinderLunchTable + " kgg ON s.KindergartenGroup = kgg.KindergartenGroupType WHERE IsMember = 1 " +
                    "UNION " +
                    "SELECT DISTINCT CONCAT(s.FirstName, ' ', s.LastName) AS FullName, s.studentID, s.stuRefNum, " +
                    "(CASE WHEN s.Grade = 0 THEN kgg.KindergartenGroupGradeValue ELSE s.Grade END) AS 'Grade', " +
                    "s.AdultPriceGroupID, t.PriceGroup, sl.LunchStatus, '0' IsContactTransactionElgible,'0' AS FamRefNum " +
                    "FROM " + studentsTableName + " s " +
                    "JOIN " + schoolpayTableName + " t ON t.StuRefNum = s.StuRefNum AND t.AutoSequenceID = (SELECT AutoSequenceID FROM " + schoolpayTableName + " WHERE StuRefNum = s.StuRefNum ORDER BY TransactionDate, AutoSequenceID LIMIT 0,1)" +
                    "LEFT JOIN " + lunchMainTableName + " sl ON s.StuRefNum = sl.StuRefNum " +
                    "JOIN " + kinderLunchTable + " kgg ON s.KindergartenGroup = kgg.KindergartenGroupType WHERE IsMember = 1 AND s.StuRefNum not in ( SELECT s.StuRefNum FROM " + studentsTableName + " s JOIN " + joinTableName2 + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 7 )", myConnection);

            }

            /// <summary>
            /// Only the group ID and its grade range are loaded; ImportTheData compares each
            /// student's grade against these ranges.
            /// </summary>
            protected DataTable GetAllPriceGroups(string yearXXYY, MySqlConnection myConnection)
            {
                string mealPricesPricingGroupsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("MealPrices_PricingGroups", yearXXYY);
                return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT PricingGroupID, FromGrade,ToGrade FROM " + mealPricesPricingGroupsTable + ";", myConnection);
            }


            // Single student transaction
            protected bool ImportStudentTransaction(string trans_id, string amount, string stuRefNum, string transaction_date, string price_group, string lunch_status, string trans_type, string yearXXYY, MySqlConnection myConnection)
            {
                // The transaction number is stored in Comment, which GetjmcTransactions reads on
                // later runs so that the same payment is not imported twice; POSLocation is fixed
                // to "SCHOOLPAY".
                string sqlTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);

                bool success = true;
                string sql_insert = "INSERT INTO " + sqlTableName + " " +
                            "(StuRefNum, Amount, TransActionDate, TransactionType, POSLocation, IsBeenDeleted, PriceGroup, LunchStatus, Comment, UpdateDate) " +
                            "VALUES (" + stuRefNum + ", '" + MySqlHelper.EscapeString(amount) + "', '" + MySqlHelper.EscapeString(transaction_date) + "', '" + MySqlHelper.EscapeString(trans_type) + "', 'SCHOOLPAY', '0', '" + MySqlHelper.EscapeString(price_group) + "', '" + MySqlHelper.EscapeString(lunch_status) + "', '" + MySqlHelper.EscapeString(trans_id) + "', NOW());";

                try
                {
                    // Any exception yields false without its message, so the log only shows that
                    // the insert failed.
                    DataAccess_thread_safe.RunNonQueryTransaction(sql_insert, myConnection);
                }

                catch (Exception)
                {
                    success = false;
                }

                return success;
            }


            protected bool ImportFamilyTransaction(string trans_id, string amount, string famRefNum, string transaction_date, string lunch_status, string trans_type, string yearXXYY, MySqlConnection myConnection)
            {
                // Family rows carry StuRefNum 0 and IsUsed 1 and have no PriceGroup column;
                // Comment again holds the transaction number for the duplicate check.
                string sqlTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);

                bool success = true;
                string sql_insert = "INSERT INTO " + sqlTableName + " " +
                            "(FamRefNum, Amount, TransActionDate, StuRefNum, TransactionType, IsBeenDeleted, LunchStatus, POSLocation, Comment, IsUsed, UpdateDate) " +
                            "VALUES (" + famRefNum + ", '" + MySqlHelper.EscapeString(amount) + "', '" + MySqlHelper.EscapeString(transaction_date) + "', 0, '" + MySqlHelper.EscapeString(trans_type) + "', '0', '" + MySqlHelper.EscapeString(lunch_status) + "', 'SCHOOLPAY', '" + MySqlHelper.EscapeString(trans_id) + "', 1, NOW());";

                try
                {
                    DataAccess_thread_safe.RunNonQueryTransaction(sql_insert, myConnection);
                }
                catch (Exception)
                {
                    // A failed insert is reported only through the return value, which
                    // ImportTheData turns into an error row with SortOrder 0.
                    success = false;
                }

                return success;
            }

        
        }
    }
}
