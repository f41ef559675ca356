/*
 * Builds a daily zip of three tab-separated files (students, parent logins, guardians) from the
 * year's MySQL tables, optionally uploads it over SFTP, and returns the zip path. The timed
 * CreateExport overload asks a shared helper whether the day's zip is due, and only then calls the
 * full overload. That overload runs one query per file, spills each result into a temp file, and
 * adds it to the zip under a fixed entry name. It then saves the zip, uploads if enabled, and
 * deletes the temp files. A separate static logger appends timestamped messages to files under
 * App_Data/Logs.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using MySql.Data.MySqlClient;
using System.Security.Cryptography;
using System.IO;
using System.Xml;
using Ionic.Zip;
using SolviVex;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ZENRETIX.Integration
{
    public class InTouch_out
    {
        /// <summary>
        /// Static, so one lock serves every instance and every thread; it serializes only the
        /// append step in WriteToErrorLogFileNoSession, not the folder or file creation before it.
        /// </summary>
        private static object s_logfile_lock = new object();

        /// <summary>
        /// Used as the folder under App_Data/Exports/&lt;database&gt;, as the folder the directory
        /// helper ensures exists, and as the folder passed to the SFTP upload.
        /// </summary>
        private const string exportSubfolderName = "InTouch";
        private const string IntegrationWorkingIn = "InTouch";
        private const string DefaultExportDirectory = "/";

        /// <summary>
        /// Entry point for a scheduled check: nothing is built unless IsTimeToCreateExport returns
        /// true for the given hour and minute.
        /// </summary>
        public void CreateExport(string yearXXYY, int write_hour, int write_minute,
                                 MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            if (IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection))
            {
                CreateExport(yearXXYY, myConnection, ftp_creds);
            }
        }

        protected bool IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            // The helper gets the full zip path along with the hour and minute, so the same path
            // rule decides both where the file is written and whether it is due.
            return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(GetExportPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
        }

        /// <summary>
        /// For yearXXYY "2324" on database "district" this maps
        /// "~/App_Data/Exports/district/InTouch/InTouch-2324.zip" to a physical path; one file per
        /// database and year, overwritten by each save.
        /// </summary>
        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            string filename = string.Format("InTouch-{0}{1}", yearXXYY, ".zip");
            return System.Web.Hosting.HostingEnvironment.MapPath(string.Format("~/App_Data/Exports/{0}/{1}/{2}", myConnection.Database, exportSubfolderName, filename));
        }

        /// <summary>
        /// Create the InTouch files for export. Return the name of the zip file that was created.
        /// </summary>
        /// <param name="yearXXYY"></param>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        public string CreateExport(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            string sqlstr;
            DataTable dt;

            // Needs at least one building row, because Rows[0] on an empty table throws.
            // Convert.ToInt16 throws if the value is not numeric or falls outside the short range.
            int bldg_client_number = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);

            string strSqlExcludeBlds = RemoveUnwantedBuildings(bldg_client_number);

            string buildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            // The padding keeps at least three digits: "7" becomes "007", while "1234" stays as is
            // because GREATEST picks its length of 4. DbBuildingNumber wins whenever it is not
            // NULL.
            sqlstr = "SELECT DISTINCT IFNULL(LPAD(DbBuildingNumber,GREATEST(3,CHAR_LENGTH(DbBuildingNumber)),'0'),LPAD(BuildingNumber,GREATEST(3,CHAR_LENGTH(BuildingNumber)),'0')) AS BuildingClientNumber FROM " + buildingTable + " " + strSqlExcludeBlds + ";";
            DataTable dtBuildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlstr, myConnection);

            // Maps each temp file path to its name inside the zip; the same map later drives the
            // SFTP upload and the temp-file cleanup, so every file added to the zip must also be
            // added here.
            var exportedFiles = new Dictionary<string, string>();

             // Ensure the export directory exists on hard drive.
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

            // Computed once so the zip is saved to, uploaded from and returned as the same path
            // used by the time check.
            string returnPath = GetExportPathAndFilename(yearXXYY, myConnection);
            using (ZipFile zip = new ZipFile())
            {
                string relativeFileNameWhenExported = "Students.txt";
                string filePath = System.IO.Path.GetTempFileName();
                // FileMode.Create truncates the empty file GetTempFileName just made; the writer
                // must be closed before AddFile so the zip reads the full contents.
                StreamWriter tempWriter = new StreamWriter(new FileStream(filePath, FileMode.Create));
                dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(GetClientStudentQuery(yearXXYY, bldg_client_number), myConnection);
                // Rows are written tab-separated with no header line, so the receiving side
                // depends on the SELECT column order alone.
                ExportUtilities_thread_safe.SpillDataTableToWriterNoColumnHeaders(dt, tempWriter, "\t");
                tempWriter.Close();
                ZipEntry entry = zip.AddFile(filePath);
                // set desired path/filename in zip file
                entry.FileName = relativeFileNameWhenExported;
                exportedFiles.Add(filePath, relativeFileNameWhenExported);

                // ParentsAccess.txt, a list of all parents' access information, including their login info.
                relativeFileNameWhenExported = "ParentAccess.txt";
                filePath = System.IO.Path.GetTempFileName();
                tempWriter = new StreamWriter(new FileStream(filePath, FileMode.Create));
                dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(GetClientParentQuery(yearXXYY, bldg_client_number), myConnection);
                // Parent passwords are stored encrypted, so they are decrypted with the
                // parent-portal key (isStudent false) before being written in plain form to the
                // file.
                DecryptPasswords(dt, false, yearXXYY, myConnection);
                ExportUtilities_thread_safe.SpillDataTableToWriterNoColumnHeaders(dt, tempWriter, "\t");
                tempWriter.Close();
                entry = zip.AddFile(filePath);
                // set desired path/filename in zip file
                entry.FileName = relativeFileNameWhenExported;
                exportedFiles.Add(filePath, relativeFileNameWhenExported);

                // Guardians.txt, a list of a parent's contact info. A parent can have multiple guardian entries, multiple characters next to their name, each with their own information.
                relativeFileNameWhenExported = "Guardians.txt";
                filePath = System.IO.Path.GetTempFileName();
                tempWriter = new StreamWriter(new FileStream(filePath, FileMode.Create));
                dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(GetClientGuardiansQuery(yearXXYY, bldg_client_number), myConnection);
                ExportUtilities_thread_safe.SpillDataTableToWriterNoColumnHeaders(dt, tempWriter, "\t");
                tempWriter.Close();
                entry = zip.AddFile(filePath);
                // set desired path/filename in zip file
                entry.FileName = relativeFileNameWhenExported;
                exportedFiles.Add(filePath, relativeFileNameWhenExported);
                // Saved inside the using block, after all three entries are added and before the
                // upload, so the upload sees a complete zip.
                zip.Save(returnPath);
            }
            // Runs only when SFTP is enabled in the credentials; the upload gets both the per-file
            // map and the zip path.
            if (ftp_creds.isFtpEnabled) {
                SFTP_Exports.UploadFilesToSFTPServer(yearXXYY, myConnection, ftp_creds, exportSubfolderName, exportedFiles, returnPath);
            }

            // Delete the temporary files now that they are in the zip file.
            var fileNames = new List<string>(exportedFiles.Keys);
            // Deletion comes after the upload so the temp files still exist if the uploader reads
            // them by their paths.
            foreach (string fileName in fileNames)
            {
                FileInfo delFile = new FileInfo(fileName);
                delFile.Delete();
            }                        

           return returnPath;
        }

        protected string GetClientStudentQuery(string yearXXYY, int first_bldg_client_num) 
        {
            return Default_Student_Query(yearXXYY, first_bldg_client_num);
        }

        protected string Default_Student_Query(string yearXXYY, int first_bldg_client_num)
        {
            // Students: one row per joined contact record for members, excluding grade 98, using
            // the primary family contact (RecordType 1, FamilyNumber 1) for the address. The join
            // to StuContactRefOther also requires at least one such row per student. Blank literal
            // columns hold fixed positions in the output.
            string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string otherContact = "StuContactRefOther";
            string primaryContact = "StuContactRef";
            string contacts = "Contacts";
            return "SELECT "
                + "s.StudentID AS 'Stu#', "
                + "s.LastName AS 'StudentLastName', "
                + "s.FirstName AS 'StudentFirstName', "
                + "IFNULL(s.MiddleName,'') AS 'StudentMiddleName', "
                + "s.Grade AS 'Grade', "
                + "s.DbBuildingNumber AS 'BuildingNumber', "
                + "c.Address AS 'Street', "
                + "c.City AS 'City', "
                + "c.State AS 'State', "
                + "c.Zip AS 'Zip', "
                + "'' AS 'EmailAddress', "
                + "'' AS 'HomePhone', "
                + "'' AS 'Gender', "
                + "'' AS 'DateOfBirth', "
                + "'' AS 'EmergencyContact', "
                + "'' AS 'EmergencyPhone' "
                + "FROM " + studentsTable + " s "
                + "JOIN " + otherContact + " scro ON scro.StuRefNum = s.StuRefNum "
                + "JOIN " + primaryContact + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1 "
                + "JOIN " + contacts + " c ON c.FamRefNum = scr.FamRefNum "
                + "WHERE s.IsMember = 1 "
                + "AND s.Grade <> 98 "
                + "AND scr.RecordType = 1 AND scr.FamilyNumber = 1;";
        }

        protected string GetClientParentQuery(string yearXXYY, int first_bldg_client_num)
        {
            return Default_Parent_Query(yearXXYY, first_bldg_client_num);
        }

        protected string Default_Parent_Query(string yearXXYY, int first_bldg_client_num)
        {
            // Parent access: one row per student and RecordType 7 contact. UniqueId is "F" plus
            // FamRefNum, so 42 becomes "F42". NULL email or password becomes an empty string,
            // which DecryptPasswords then skips.
            string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string primaryContact = "StuContactRef";
            string contacts = "Contacts";
            // Ordering by FamRefNum keeps all students of one family on adjacent lines.
            return "SELECT "
                + "CONCAT('F',c.FamRefNum) AS 'UniqueId', "
                + "IFNULL(c.Email,'') AS 'Username', "
                + "IFNULL(c.ParentPassword,'') AS 'Password', "
                + "'' AS 'FamilyID', "
                + "s.studentid AS 'Student Id', "
                + "c.FirstName AS 'First Name', "
                + "c.LastName AS 'Last Name', "
                + "IFNULL(c.email,'') AS 'Email Address' "
                + "FROM " + studentsTable + " s "
                + "JOIN " + primaryContact + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 7 "
                + "JOIN " + contacts + " c ON c.FamRefNum = scr.FamRefNum "
                + "WHERE s.IsMember = 1 "
                + "AND s.Grade <> 98 "
                + "AND scr.RecordType = 7 "
                + "ORDER BY c.FamRefNum,s.LastName,s.FirstName,s.MiddleName;";
        }

        protected string GetClientGuardiansQuery(string yearXXYY, int first_bldg_client_num)
        {
            return Default_Guardians_Query(yearXXYY, first_bldg_client_num);
        }

        protected string Default_Guardians_Query(string yearXXYY, int first_bldg_client_num)
        {
            // Guardians: same filters and primary-contact join as the student query. GROUP BY
            // s.StudentID collapses the joined rows to one per student, and Relation falls back to
            // 'Parent' when the contact has no Description.
            string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string otherContact = "StuContactRefOther";
            string primaryContact = "StuContactRef";
            string contacts = "Contacts";
            return "SELECT "
                + "s.StudentID AS 'Stu#', "
                + "c.LastName AS 'ParentLastName', "
                + "c.FirstName AS 'ParentFirstName', "
                + "'' AS 'ParentMiddleName', "
                + "'' AS 'Salutation', "
                + "'' AS 'Gender', "
                + "IFNULL(scr.Description, 'Parent') AS 'Relation', "
                + "c.Address AS 'Address', "
                + "c.City AS 'City', "
                + "c.State AS 'State', "
                + "c.Zip AS 'Zip', "
                + "'' AS 'Email', "
                + "'' AS 'HomePhone', "
                + "'' AS 'MobilePhone', "
                + "'' AS 'WorkPhone' "
                + "FROM " + studentsTable + " s "
                + "JOIN " + otherContact + " scro ON s.StuRefNum = scro.StuRefNum "
                + "JOIN " + primaryContact + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1 "
                + "JOIN " + contacts + " c ON c.FamRefNum = scr.FamRefNum "
                + "WHERE s.IsMember = 1 "
                + "AND s.Grade <> 98 "
                + "AND scr.RecordType = 1 AND scr.FamilyNumber = 1 "
                + "GROUP BY s.StudentID "
                + "ORDER BY s.LastName, s.FirstName, s.MiddleName;";
        }

        /// <summary>
        ///  Decrypt the passwords in a data table about users, either students or parents.
        /// </summary>
        /// <param name="dt_user">Contains the data of the users - both students and parents.</param>
        /// <param name="isStudent">If true, has students' passwords.</param>
        protected void DecryptPasswords(System.Data.DataTable dt_user, bool isStudent, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // Decrypt password to get the sso's' custom passwords
            if (isStudent)
            {
                foreach (DataRow dr in dt_user.Rows)
                {
                    string encrypted_password = dr["Password"].ToString();
                    // Empty values, including the IFNULL blanks from the parent query, are left as
                    // they are rather than sent to the decryptor.
                    if (!string.IsNullOrEmpty(encrypted_password))
                    {
                        string decrypted_password = AESEncryption.DecryptPassword(encrypted_password, (short)AESEncryption.AppAESIDs.AES_InTouch, Convert.ToInt16(yearXXYY), myConnection);
                        dr["Password"] = decrypted_password;
                    }
                }
            }
            else
            {
                foreach (DataRow dr in dt_user.Rows)
                {
                    string encrypted_password = dr["Password"].ToString();
                    if (!string.IsNullOrEmpty(encrypted_password))
                    {
                        string decrypted_password = AESEncryption.DecryptPassword(encrypted_password, (short)AESEncryption.AppAESIDs.AES_ParentPortal, Convert.ToInt16(yearXXYY), myConnection);
                        dr["Password"] = decrypted_password;
                    }
                }
            }

            // Save changes made to the table
            dt_user.AcceptChanges();
        }

        /// <summary>
        /// Based on client (district) this sql filter would be added to save any buildings (mostly HighSchools) to be excluded from data file.
        /// </summary>
        /// <param name="first_bldg_client_num"></param>
        /// <returns></returns>
        protected string RemoveUnwantedBuildings(int first_bldg_client_num) { return ""; }

        /// <summary>
        /// Writes only when the application setting DoWriteToLogFiles is "1". The folder chain
        /// App_Data/Logs/&lt;db_name&gt;/DatabaseVersions is created first; if that fails, the
        /// error goes to the system event log and nothing is written. The header is fixed to
        /// "Unknown user" and "(background)" because there is no session.
        /// </summary>
        public static void WriteToErrorLogFileNoSession(string directoryAndLogFilePath, string message, string db_name)
        {

            if (Global.SavedApplicationState.App["DoWriteToLogFiles"].ToString().Equals("1"))
            {
                bool doWrite = true;

                // First try to create all the relevant data folders.
                try
                {
                    string dataDir = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data");
                    if (!Directory.Exists(dataDir))
                    {
                        Directory.CreateDirectory(dataDir);
                    }
                    string logDir = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs");
                    if (!Directory.Exists(logDir))
                    {
                        Directory.CreateDirectory(logDir);
                    }
                    string dbDir = System.Web.Hosting.HostingEnvironment.MapPath(string.Format("~/App_Data/Logs/{0}", db_name));
                    if (!Directory.Exists(dbDir))
                    {
                        Directory.CreateDirectory(dbDir);
                    }
                    string logFilesDir = System.Web.Hosting.HostingEnvironment.MapPath(string.Format("~/App_Data/Logs/{0}/DatabaseVersions", db_name));
                    if (!Directory.Exists(logFilesDir))
                    {
                        Directory.CreateDirectory(logFilesDir);
                    }
                }
                catch (Exception exc)
                {
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(exc);
                    doWrite = false;
                }

                string fileText = "";
                if (doWrite)
                {
                    string userName = "Unknown user", memberId = "";

                    // if this function is being called in the background, the user info has been logged already, so no need to add it.
                    // Build a different sort of header
                    memberId = "(background)";

                    string dateString = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // The header line is "yyyy-MM-dd HH:mm:ss", a tab, the user, a tab and the
                    // member id, then CRLF, so the message itself starts on the next line.
                    fileText = dateString + "\t" + userName + "\t" + memberId + "\r\n";
                }

                // Next try to create the file if it doesn't exist already
                if (doWrite)
                {
                    try
                    {
                        string allListlog = System.Web.Hosting.HostingEnvironment.MapPath(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name));
                        string fullLog = System.Web.Hosting.HostingEnvironment.MapPath(directoryAndLogFilePath);

                        // If the list log is new, the method calls itself to record that. On that
                        // inner call both the list log and its target exist, so it just appends
                        // and the recursion ends after one level.
                        if (!System.IO.File.Exists(allListlog))
                        {
                            System.IO.File.Create(allListlog).Close();
                            if (System.IO.File.Exists(allListlog))
                            {
                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + allListlog, db_name);
                            }
                        }
                        // A log file being created for the first time is first recorded in the
                        // list log, then created empty so AppendText below has a file to open.
                        if (!System.IO.File.Exists(fullLog))
                        {
                            WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + fullLog, db_name);
                            System.IO.File.Create(fullLog).Close();
                        }

                        lock (s_logfile_lock)
                        {

                            // AppendText adds to the end of the file; the explicit Flush and Close
                            // happen before the using block ends.
                            using (StreamWriter file = File.AppendText(fullLog))
                            {

                                file.WriteLine(fileText + message);
                                file.Flush();
                                file.Close();

                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // Any I/O failure while creating or appending is sent to the system event
                        // log instead of being thrown, so logging never breaks the caller.
                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(exc);
                    }

                }
            }
        }
    }
}
