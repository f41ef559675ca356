/*
 * Builds a zip of CSV extracts from per-year MySQL tables for one database and can hand the files
 * on to an SFTP upload. CreateExport reads the building list and takes the first building's client
 * number, which picks the client-specific SQL through dispatchers such as GetClientStudentQuery,
 * GetClientTeacherQuery and GetAttendanceQuery. It runs each selected query, writes the result to
 * a temp CSV, and adds that file to the zip under a name from GetFileName. The zip path from
 * GetExportPathAndFilename is shared with the daily time check. Attendance helpers can trim the
 * translated building table in place, and later attendance queries see the trimmed table. A static
 * helper appends timestamped lines to per-database log files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.Hosting;
using Ionic.Zip;
using MySql.Data.MySqlClient;

namespace ZENRETIX.Integration
{
    /// <summary>
    /// Instance methods keep no per-instance state: each query builder returns a SQL string
    /// assembled from per-year table names and the arguments it is given. The only mutable shared
    /// member is the static lock used by the log writer.
    /// </summary>
    public class Apptegy_output
    {
        /// <summary>
        /// Folder name used under each database's export directory. The same name goes to
        /// MakeSureExportDirectoryExists before the zip is saved, so the saved file lands in the
        /// folder that call prepared.
        /// </summary>
        private const string exportSubfolderName = "Apptegy";
        /// <summary>
        /// Integration key passed to GetBuildingsToInclude, which chooses the buildings, and to the
        /// SFTP upload. It holds the same text as exportSubfolderName but is passed separately.
        /// </summary>
        private const string IntegrationWorkingIn = "Apptegy";

        /// <summary>
        /// Values are cast to int before they reach GetFileName, which compares its argument back
        /// against these members. The numbers only need to stay distinct for that mapping to work.
        /// </summary>
        public enum File_Types_Exported
        {
            student = 0,
            teacher = 1,
            attendance = 2,
            block_attendance = 3,
            historical_attendance = 4,
            roster = 5,
        };
        
        /// <summary>
        /// Scheduled entry point. It builds the export only when IsTimeToCreateExport agrees, and
        /// it discards the upload status text that the full overload returns.
        /// </summary>
        public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds, SFTP_Default_Values.Apptegy_Files_to_Send files_to_send)
        {
            if (IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection))
            {
                string upload_text;
                CreateExport(yearXXYY, myConnection, ftp_creds, files_to_send, out upload_text);
            }
        }

        /// <summary>
        /// Hands the daily decision to IsTimeToCreateDailyExport along with the path of the zip
        /// that CreateExport would write. The check and the output therefore refer to the same
        /// file.
        /// </summary>
        protected bool IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(this.GetExportPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
        }

        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            // The concatenation forms the format string with one placeholder before .zip, so the
            // year code goes into the file name verbatim. Two years therefore get separate zips in
            // the same folder.
            string file_name = String.Format("Apptegy-" + "{0}" + ".zip", yearXXYY);

            // MapPath turns the virtual path into a physical one and needs the hosting environment
            // to be present. The database name comes from the open connection, so each database
            // gets its own export folder and zip.
            return HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + Apptegy_output.exportSubfolderName + "/" + file_name);
        }

        /// <summary>
        /// The steps run in this order: building lists, export directory, one block per selected
        /// file type in a fixed order, zip save, optional upload, then deletion of the temp files.
        /// It returns the zip path. upload_text is empty unless FTP is enabled and the upload
        /// returns text.
        /// </summary>
        public string CreateExport(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds, SFTP_Default_Values.Apptegy_Files_to_Send files_to_send, out string upload_text)
        {
            // Get the building numbers that Apptegy should output
            DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
            // Rows[0] must exist, and its BuildingClientNumber must fit in a 16-bit integer. This
            // one number selects every client-specific branch below, so a client with several
            // buildings is identified by whichever building comes first.
            int first_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[0]["BuildingClientNumber"]);

            // The returned text is spliced verbatim inside IN ( ... ) in the student and roster
            // queries, so it must already be a valid comma-separated SQL list. An empty result
            // would leave IN () in the SQL.
            string bldg_num_filter = SFTP_Exports.GetBuildingsToInclude(dt_buildings, Apptegy_output.IntegrationWorkingIn, myConnection);

            // Get the building numbers for translation
            string sysinfo_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            // Produces the BuildingClientNumber column that the teacher and attendance builders
            // loop over. DISTINCT keeps each building once, so the per-building UNION parts those
            // builders generate are not repeated.
            DataTable dt_translated_bldg_nums = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT DISTINCT IFNULL(DbBuildingNumber,BuildingNumber) AS BuildingClientNumber FROM " + sysinfo_buildings + @" WHERE DbBuildingNumber IN (" + bldg_num_filter + @");", myConnection);

            // Select data, write files
            DataTable dt;
            // Maps each temp file path to its entry name inside the zip. The map is handed to the
            // upload, and its keys are deleted at the end. Keys come from GetTempFileName, so Add
            // never meets a duplicate key.
            Dictionary<string, string> filesWritten = new Dictionary<string, string>();

            // create Export dir in case it doesn't exist
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(Apptegy_output.exportSubfolderName, myConnection);
            // Uses the same helper as the time check, so the zip saved below is exactly the file
            // whose presence or age the scheduler examines.
            string exportedFilePathAndName = this.GetExportPathAndFilename(yearXXYY, myConnection);

            // DotNetZip reads files added with AddFile when Save runs, not when AddFile is called.
            // Each temp file must therefore stay on disk until zip.Save, which is why deletion
            // waits until after the upload.
            using (ZipFile zip = new ZipFile())
            {
                // Every enabled file type follows the same steps: temp file, query,
                // comma-separated spill, close, add to the zip under its export name, record in
                // filesWritten. The blocks run in enum order. That order matters because the
                // attendance block can trim dt_translated_bldg_nums before the block and
                // historical blocks read it.
                if (files_to_send.students)
                {
                    // Create export file name
                    string file_name = this.GetFileName(first_bldg_client_num,(int)File_Types_Exported.student);
                    // Create file
                    string tempFn;
                    // GetTempFileName creates an empty, uniquely named file. FileMode.Create then
                    // opens it and truncates it, so nothing earlier in that file survives.
                    tempFn = Path.GetTempFileName();
                    System.IO.StreamWriter fileToWrite = new System.IO.StreamWriter(new System.IO.FileStream(tempFn,System.IO.FileMode.Create));

                    // Create SQL
                    dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"" + this.GetClientStudentQuery(yearXXYY, first_bldg_client_num, bldg_num_filter), myConnection);

                    // Write file into temp dir
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileToWrite,",");
                    // Close flushes the writer and releases the file before the zip reads it at
                    // save time. Without it, the entry could be short or empty.
                    fileToWrite.Close();

                    // Add temp file into zip
                    zip.AddFile(tempFn).FileName = file_name;

                    filesWritten.Add(tempFn, file_name);
                }
                // The teacher builders receive the translated building table before any attendance
                // block has run, so they always see the full list of buildings.
                if (files_to_send.teachers)
                {
                    // Create export file name
                    string file_name = this.GetFileName(first_bldg_client_num,(int)File_Types_Exported.teacher);
                    // Create file
                    string tempFn;
                    tempFn = Path.GetTempFileName();
                    System.IO.StreamWriter fileToWrite = new System.IO.StreamWriter(new System.IO.FileStream(tempFn,System.IO.FileMode.Create));

                    // Create SQL
                    dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"" + this.GetClientTeacherQuery(dt_translated_bldg_nums, yearXXYY, first_bldg_client_num), myConnection);

                    // Write file into temp dir
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileToWrite,",");
                    fileToWrite.Close();

                    // Add temp file into zip
                    zip.AddFile(tempFn).FileName = file_name;

                    filesWritten.Add(tempFn, file_name);
                }
                // GetAttendanceQuery can route through RemoveUnwantedBuildingsAttendance, which
                // deletes rows from dt_translated_bldg_nums itself. For client numbers 2365 and
                // 1098, the block and historical files that follow then cover only the buildings
                // that were kept.
                if (files_to_send.attendance)
                {
                    // Create export file name
                    string file_name = this.GetFileName(first_bldg_client_num,(int)File_Types_Exported.attendance);
                    // Create file
                    string tempFn;
                    tempFn = Path.GetTempFileName();
                    System.IO.StreamWriter fileToWrite = new System.IO.StreamWriter(new System.IO.FileStream(tempFn,System.IO.FileMode.Create));

                    // Create SQL
                    dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"" + this.GetAttendanceQuery(dt_translated_bldg_nums, yearXXYY, first_bldg_client_num), myConnection);

                    // Write file into temp dir
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileToWrite,",");
                    fileToWrite.Close();

                    // Add temp file into zip
                    zip.AddFile(tempFn).FileName = file_name;

                    filesWritten.Add(tempFn, file_name);
                }
                // The daily block builder also runs one query per building to read that building's
                // period count. Building the SQL therefore costs extra round trips before the main
                // query executes.
                if (files_to_send.block_attendance)
                {
                    // Create export file name
                    string file_name = this.GetFileName(first_bldg_client_num, (int)File_Types_Exported.block_attendance);
                    // Create file
                    string tempFn;
                    tempFn = Path.GetTempFileName();
                    System.IO.StreamWriter fileToWrite = new System.IO.StreamWriter(new System.IO.FileStream(tempFn, System.IO.FileMode.Create));

                    // Create SQL
                    dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"" + this.AttendancePro_BlockAttendanceQuery(dt_translated_bldg_nums, yearXXYY, myConnection), myConnection);

                    // Write file into temp dir
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileToWrite, ",");
                    fileToWrite.Close();

                    // Add temp file into zip
                    zip.AddFile(tempFn).FileName = file_name;

                    filesWritten.Add(tempFn, file_name);
                }
                // Uses the same period builder as the daily block with the historical flag set.
                // The file covers codes 1 to 4 on every day up to today rather than today only.
                if (files_to_send.historical_attendance)
                {
                    // Create export file name
                    string file_name = this.GetFileName(first_bldg_client_num, (int)File_Types_Exported.historical_attendance);
                    // Create file
                    string tempFn;
                    tempFn = Path.GetTempFileName();
                    System.IO.StreamWriter fileToWrite = new System.IO.StreamWriter(new System.IO.FileStream(tempFn, System.IO.FileMode.Create));

                    // Create SQL
                    dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"" + this.AttendancePro_HistoricalAttendanceQuery(dt_translated_bldg_nums, yearXXYY, myConnection), myConnection);

                    // Write file into temp dir
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileToWrite, ",");
                    fileToWrite.Close();

                    // Add temp file into zip
                    zip.AddFile(tempFn).FileName = file_name;

                    filesWritten.Add(tempFn, file_name);
                }
                // The roster query filters with bldg_num_filter, not with the translated table, so
                // attendance trimming never changes which buildings it covers.
                if (files_to_send.roster)
                {
                    // Create export file name
                    string file_name = this.GetFileName(first_bldg_client_num, (int)File_Types_Exported.roster);
                    // Create file
                    string tempFn;
                    tempFn = Path.GetTempFileName();
                    System.IO.StreamWriter fileToWrite = new System.IO.StreamWriter(new System.IO.FileStream(tempFn, System.IO.FileMode.Create));

                    // Create SQL
                    dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"" + this.AttendancePro_RosterQuery(yearXXYY, bldg_num_filter), myConnection);

                    // Write file into temp dir
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileToWrite, ",");
                    fileToWrite.Close();

                    // Add temp file into zip
                    zip.AddFile(tempFn).FileName = file_name;

                    filesWritten.Add(tempFn, file_name);

                    // The review counts reuse the roster DataTable still held in dt. The check
                    // must therefore stay inside the roster block, after the roster query and
                    // before dt is reassigned.
                    if (files_to_send.attendance_pro_review)
                    {
                        // Counts are per roster row, which means per student and guardian link. A
                        // student with no guardian contributes one row with empty guardian fields
                        // and is counted under both totals.
                        int no_email_count = 0;
                        int no_phone_count = 0;

                        foreach (DataRow dr in dt.Rows)
                        {
                            // DBNull.ToString returns an empty string, so a NULL phone number
                            // coming out of the GuardianPhone CASE is counted the same way as an
                            // empty one.
                            if (dr["GuardianEmail"].ToString() == "")
                                no_email_count++;
                            if (dr["GuardianPhone"].ToString() == "")
                                no_phone_count++;
                        }

                        // The review entry is built in memory and is not added to filesWritten. It
                        // exists only as an entry inside the zip, and the upload helper's file map
                        // does not list it.
                        zip.AddEntry("Attendance-Pro-review.txt", "Roster guardians without an email: " + no_email_count.ToString() + System.Environment.NewLine + "Roster guardians without a cell phone: " + no_phone_count.ToString() + System.Environment.NewLine);
                    }
                }

                // All temp files are read into the archive at this point. An exception thrown here
                // skips both the upload and the temp-file cleanup below.
                zip.Save(exportedFilePathAndName);
            }

            upload_text = "";
            // The upload runs after the zip is saved and before the temp files are deleted. It can
            // therefore use both the saved zip and the individual temp files listed in
            // filesWritten.
            if (ftp_creds.isFtpEnabled)
                upload_text = SFTP_Exports.UploadFilesToSFTPServer(yearXXYY, myConnection, ftp_creds, Apptegy_output.IntegrationWorkingIn, filesWritten, exportedFilePathAndName);

            // Cleanup write out temp dir files
            foreach (string fn in new List<string>(filesWritten.Keys))
                (new FileInfo(fn)).Delete();

            return exportedFilePathAndName;
        }

        /// <summary>
        /// Chooses the student query by first building client number, and any number not listed
        /// falls to Default_GetStudentsQuery. 1721 and 1449 share Multiple_GetStudentsQuery but
        /// export s.StudentID and s.StuRefNum respectively under Student_id. 1083 and 2196 share
        /// Multiple_second_GetStudentsQuery, which adds a student phone column only for 2196.
        /// </summary>
        protected string GetClientStudentQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter)
        {
            if (first_bldg_client_num == 1044)
                return this.Privibex_GetStudentsQuery(yearXXYY, first_bldg_client_num, SQL_building_filter);
            else if (first_bldg_client_num == 1721)
                return this.Multiple_GetStudentsQuery(yearXXYY, first_bldg_client_num, SQL_building_filter, "s.StudentID");
            else if (first_bldg_client_num == 2322)
                return this.Fenrorio_Country_Central_GetStudentsQuery(yearXXYY, first_bldg_client_num, SQL_building_filter);
            else if (first_bldg_client_num == 1245)
                return this.QuaraFen_GetStudentsQuery(yearXXYY,first_bldg_client_num,SQL_building_filter);
            else if (first_bldg_client_num == 1449)
                return this.Multiple_GetStudentsQuery(yearXXYY, first_bldg_client_num, SQL_building_filter, "s.StuRefNum");
            else if (first_bldg_client_num == 2987)
                return this.BralaRo_GetStudentsQuery(yearXXYY, first_bldg_client_num, SQL_building_filter);
            else if (first_bldg_client_num == 1616)
                return this.Talviria_Selritro_Torvivia_GetStudentsQuery(yearXXYY, first_bldg_client_num, SQL_building_filter);
            else if (first_bldg_client_num == 3077)
                return this.Drarilin_GetStudentsQuery(yearXXYY, first_bldg_client_num, SQL_building_filter);
            else if (first_bldg_client_num == 1083 || first_bldg_client_num == 2196)
                return this.Multiple_second_GetStudentsQuery(yearXXYY, first_bldg_client_num, SQL_building_filter);
            else if (first_bldg_client_num == 7004)
                return this.BraroDex_GetStudentsQuery(yearXXYY, first_bldg_client_num, SQL_building_filter);

            else if (first_bldg_client_num == 2798)
                return this.Dalbetor_GetStudentsQuery(yearXXYY, first_bldg_client_num, SQL_building_filter);

            else if (first_bldg_client_num == 2141)
                return this.ELVONIX_Manning_GetStudentsQuery(yearXXYY, first_bldg_client_num, SQL_building_filter);

            else if (first_bldg_client_num == 1605)
                return this.Sydalia_GetStudentsQuery(yearXXYY, first_bldg_client_num, SQL_building_filter);

            else if (first_bldg_client_num == 1259)
                return this.Northeast_GetStudentsQuery(yearXXYY, first_bldg_client_num, SQL_building_filter);

            else
                return this.Default_GetStudentsQuery(yearXXYY, first_bldg_client_num, SQL_building_filter);
        }

        /// <summary>
        /// Default student layout: one row per student and record-type-1 contact link, with eight
        /// numbered phone slots, each with its type text and four flags, plus lunch status and
        /// balance. The StuContactRefOther join is inner, so only students with that row appear.
        /// Every other join is LEFT, so missing contacts, phones or lunch data give blank fields
        /// instead of dropping the student.
        /// </summary>
        protected string Default_GetStudentsQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter)
        {
            // Holds the language lookup table, joined below as slang on LanguageCodeMN. It
            // supplies the optional Preferred Language column.
            string student_table = "static_languages_mn";
            // GetAYearTablename returns the per-year table name. The names assigned as plain
            // literals here are used unchanged in every year.
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";
            string balance_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
            string lunch_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);

            // Adults are grade 98 rows, which the grade CASE labels 'Adult'. Whether they are let
            // in depends on DoesClientWantAdults for this client number.
            bool adultsAreWanted = this.DoesClientWantAdults(first_bldg_client_num);
            // Default filter: members who are not grade 98. It stays in place for the eight client
            // numbers DoesClientWantAdults excludes.
            string mem_or_adult_clause = @" WHERE (s.Grade != 98 AND s.IsMember = 1) ";
            // Turns the grade into text. Grade 7 becomes '07' via LPAD, grade 98 becomes 'Adult',
            // and grade 0 with KindergartenGroup 3 becomes 'KC'. A grade outside 1 to 12 and not
            // 98, with a NULL group, falls to 'Kindergarten'. The leading comma lets the
            // expression be spliced straight into the column list.
            string grade_field = @", (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.Grade = 98 THEN 'Adult' WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'Kindergarten' END) ";

            if (adultsAreWanted == true)
            {
                // The clause is built in pieces: the parenthesis opened here is closed after the
                // optional membership test. For 1612 the result requires IsMember = 1 on adult
                // rows too. For other clients that want adults, every grade 98 row passes whatever
                // its IsMember value.
                mem_or_adult_clause = @" WHERE ((s.Grade != 98 AND s.IsMember = 1) OR (s.Grade = 98 ";

                if (first_bldg_client_num == 1612 || first_bldg_client_num == 1734 || first_bldg_client_num == 2645 || first_bldg_client_num == 1289)
                    mem_or_adult_clause += @"AND s.IsMember = 1 ";

                mem_or_adult_clause += @")) ";
            }

            string language = "";

            // Only 1409 and 7189 get the Preferred Language column. The slang join is present for
            // every client but adds no column otherwise.
            if (first_bldg_client_num == 1409 || first_bldg_client_num == 7189)
            {
                language = ", slang.LanguageNameMN AS 'Preferred Language' ";
            }

            // mem_or_adult_clause starts with a space and WHERE and is appended right after the
            // last join, and the building filter follows with AND, so the clause must always carry
            // its own WHERE. A student with three record-type-1 links yields three rows. A student
            // with no record-type-7 link shows a balance of 0.00 through the IFNULL and the
            // DECIMAL(10,2) cast.
            string query = @"SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
" + grade_field + @" AS Grade
, s.Gender AS Gender
, IFNULL(scro.EmailAddress,'') AS Student_Email
, CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS Lunch_balance
, sl.LunchStatus AS Lunch_status
" + language + @"
, scr.FamilyNumber AS Contact_number
, IFNULL(scr.Description,'Primary') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, IFNULL(c.Email2,'') AS Contact_email_2
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp3.Number, '') AS Contact_phone3
, IFNULL(spt3.PhoneTypeDescription,'') AS Contact_phone3_type
, IFNULL(cp4.Number, '') AS Contact_phone4
, IFNULL(spt4.PhoneTypeDescription,'') AS Contact_phone4_type
, IFNULL(cp5.Number, '') AS Contact_phone5
, IFNULL(spt5.PhoneTypeDescription,'') AS Contact_phone5_type
, IFNULL(cp6.Number, '') AS Contact_phone6
, IFNULL(spt6.PhoneTypeDescription,'') AS Contact_phone6_type
, IFNULL(cp7.Number, '') AS Contact_phone7
, IFNULL(spt7.PhoneTypeDescription,'') AS Contact_phone7_type
, IFNULL(cp8.Number, '') AS Contact_phone8
, IFNULL(spt8.PhoneTypeDescription,'') AS Contact_phone8_type
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
, IFNULL(cp3.IsSMS,'') AS Contact_phone3_SMS
, IFNULL(cp3.IsEmergency,'') AS Contact_phone3_Emergency_Weather
, IFNULL(cp3.IsStudentRelated,'') AS Contact_phone3_Student_Lunch
, IFNULL(cp3.IsGeneralInfo,'') AS Contact_phone3_General_info
, IFNULL(cp4.IsSMS,'') AS Contact_phone4_SMS
, IFNULL(cp4.IsEmergency,'') AS Contact_phone4_Emergency_Weather
, IFNULL(cp4.IsStudentRelated,'') AS Contact_phone4_Student_Lunch
, IFNULL(cp4.IsGeneralInfo,'') AS Contact_phone4_General_info
, IFNULL(cp5.IsSMS,'') AS Contact_phone5_SMS
, IFNULL(cp5.IsEmergency,'') AS Contact_phone5_Emergency_Weather
, IFNULL(cp5.IsStudentRelated,'') AS Contact_phone5_Student_Lunch
, IFNULL(cp5.IsGeneralInfo,'') AS Contact_phone5_General_info
, IFNULL(cp6.IsSMS,'') AS Contact_phone6_SMS
, IFNULL(cp6.IsEmergency,'') AS Contact_phone6_Emergency_Weather
, IFNULL(cp6.IsStudentRelated,'') AS Contact_phone6_Student_Lunch
, IFNULL(cp6.IsGeneralInfo,'') AS Contact_phone6_General_info
, IFNULL(cp7.IsSMS,'') AS Contact_phone7_SMS
, IFNULL(cp7.IsEmergency,'') AS Contact_phone7_Emergency_Weather
, IFNULL(cp7.IsStudentRelated,'') AS Contact_phone7_Student_Lunch
, IFNULL(cp7.IsGeneralInfo,'') AS Contact_phone7_General_info
, IFNULL(cp8.IsSMS,'') AS Contact_phone8_SMS
, IFNULL(cp8.IsEmergency,'') AS Contact_phone8_Emergency_Weather
, IFNULL(cp8.IsStudentRelated,'') AS Contact_phone8_Student_Lunch
, IFNULL(cp8.IsGeneralInfo,'') AS Contact_phone8_General_info
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
LEFT JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
LEFT JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
LEFT JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3
LEFT JOIN " + phone_type_table + @" spt3 ON spt3.PhoneType = cp3.Type
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4
LEFT JOIN " + phone_type_table + @" spt4 ON spt4.PhoneType = cp4.Type
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5
LEFT JOIN " + phone_type_table + @" spt5 ON spt5.PhoneType = cp5.Type
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6
LEFT JOIN " + phone_type_table + @" spt6 ON spt6.PhoneType = cp6.Type
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7
LEFT JOIN " + phone_type_table + @" spt7 ON spt7.PhoneType = cp7.Type
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8
LEFT JOIN " + phone_type_table + @" spt8 ON spt8.PhoneType = cp8.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
LEFT JOIN " + stu_cont_ref + @" scrLunch ON scrLunch.StuRefNum = s.StuRefNum AND scrLunch.RecordType = 7
LEFT JOIN " + balance_table + @" clb ON clb.FamRefNum = scrLunch.FamRefNum
LEFT JOIN " + student_table + @" slang ON slang.LanguageCodeMN=s.LanguageMn " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @") ";

            return query;
        }

        /// <summary>
        /// Two SELECTs joined by UNION. The first half takes record-type-1 contacts through LEFT
        /// joins, defaulting the description to 'Primary'. The second half takes record-type-5
        /// contacts through inner joins, defaulting to 'Storm', so a student appears there only
        /// when such a contact exists. Both halves must keep the same column count and order. UNION
        /// drops rows that come out identical.
        /// </summary>
        protected string Northeast_GetStudentsQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter)
        {
            // Same per-year table set as the default builder. It has no language lookup, because
            // this layout ends with Bus Number instead.
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";
            string balance_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
            string lunch_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);

            bool adultsAreWanted = this.DoesClientWantAdults(first_bldg_client_num);
            string mem_or_adult_clause = @" WHERE (s.Grade != 98 AND s.IsMember = 1) ";
            // Same grade text as the default builder: 7 becomes '07' and 98 becomes 'Adult', and
            // kindergarten groups are decoded to two-letter codes.
            string grade_field = @", (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.Grade = 98 THEN 'Adult' WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'Kindergarten' END) ";

            if (adultsAreWanted == true)
            {
                // Admitting adults only when they are members makes the filter equal to IsMember =
                // 1 for any non-NULL grade. Adult members are therefore exported, and non-member
                // adults are not.
                mem_or_adult_clause = @" WHERE ((s.Grade != 98 AND s.IsMember = 1) OR (s.Grade = 98 AND s.IsMember = 1)) ";
            }

            // Every phone slot joins only where IsSMS = 1, so a number not flagged for SMS comes
            // out blank in its slot. Its SMS flag column then shows an empty string rather than 0.
            // The same WHERE text is appended to both halves of the UNION.
            string query = @"SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
" + grade_field + @" AS Grade
, s.Gender AS Gender
, IFNULL(scro.EmailAddress,'') AS Student_Email
, CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS Lunch_balance
, sl.LunchStatus AS Lunch_status
, scr.FamilyNumber AS Contact_number
, IFNULL(scr.Description,'Primary') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, IFNULL(c.Email2,'') AS Contact_email_2
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp3.Number, '') AS Contact_phone3
, IFNULL(spt3.PhoneTypeDescription,'') AS Contact_phone3_type
, IFNULL(cp4.Number, '') AS Contact_phone4
, IFNULL(spt4.PhoneTypeDescription,'') AS Contact_phone4_type
, IFNULL(cp5.Number, '') AS Contact_phone5
, IFNULL(spt5.PhoneTypeDescription,'') AS Contact_phone5_type
, IFNULL(cp6.Number, '') AS Contact_phone6
, IFNULL(spt6.PhoneTypeDescription,'') AS Contact_phone6_type
, IFNULL(cp7.Number, '') AS Contact_phone7
, IFNULL(spt7.PhoneTypeDescription,'') AS Contact_phone7_type
, IFNULL(cp8.Number, '') AS Contact_phone8
, IFNULL(spt8.PhoneTypeDescription,'') AS Contact_phone8_type
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
, IFNULL(cp3.IsSMS,'') AS Contact_phone3_SMS
, IFNULL(cp3.IsEmergency,'') AS Contact_phone3_Emergency_Weather
, IFNULL(cp3.IsStudentRelated,'') AS Contact_phone3_Student_Lunch
, IFNULL(cp3.IsGeneralInfo,'') AS Contact_phone3_General_info
, IFNULL(cp4.IsSMS,'') AS Contact_phone4_SMS
, IFNULL(cp4.IsEmergency,'') AS Contact_phone4_Emergency_Weather
, IFNULL(cp4.IsStudentRelated,'') AS Contact_phone4_Student_Lunch
, IFNULL(cp4.IsGeneralInfo,'') AS Contact_phone4_General_info
, IFNULL(cp5.IsSMS,'') AS Contact_phone5_SMS
, IFNULL(cp5.IsEmergency,'') AS Contact_phone5_Emergency_Weather
, IFNULL(cp5.IsStudentRelated,'') AS Contact_phone5_Student_Lunch
, IFNULL(cp5.IsGeneralInfo,'') AS Contact_phone5_General_info
, IFNULL(cp6.IsSMS,'') AS Contact_phone6_SMS
, IFNULL(cp6.IsEmergency,'') AS Contact_phone6_Emergency_Weather
, IFNULL(cp6.IsStudentRelated,'') AS Contact_phone6_Student_Lunch
, IFNULL(cp6.IsGeneralInfo,'') AS Contact_phone6_General_info
, IFNULL(cp7.IsSMS,'') AS Contact_phone7_SMS
, IFNULL(cp7.IsEmergency,'') AS Contact_phone7_Emergency_Weather
, IFNULL(cp7.IsStudentRelated,'') AS Contact_phone7_Student_Lunch
, IFNULL(cp7.IsGeneralInfo,'') AS Contact_phone7_General_info
, IFNULL(cp8.IsSMS,'') AS Contact_phone8_SMS
, IFNULL(cp8.IsEmergency,'') AS Contact_phone8_Emergency_Weather
, IFNULL(cp8.IsStudentRelated,'') AS Contact_phone8_Student_Lunch
, IFNULL(cp8.IsGeneralInfo,'') AS Contact_phone8_General_info
, s.BusNumber AS 'Bus Number'
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
LEFT JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
LEFT JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
LEFT JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1 AND cp1.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2 AND cp2.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3 AND cp3.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt3 ON spt3.PhoneType = cp3.Type
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4 AND cp4.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt4 ON spt4.PhoneType = cp4.Type
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5 AND cp5.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt5 ON spt5.PhoneType = cp5.Type
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6 AND cp6.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt6 ON spt6.PhoneType = cp6.Type
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7 AND cp7.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt7 ON spt7.PhoneType = cp7.Type
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8 AND cp8.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt8 ON spt8.PhoneType = cp8.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
LEFT JOIN " + stu_cont_ref + @" scrLunch ON scrLunch.StuRefNum = s.StuRefNum AND scrLunch.RecordType = 7
LEFT JOIN " + balance_table + @" clb ON clb.FamRefNum = scrLunch.FamRefNum " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @")
UNION
SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
" + grade_field + @" AS Grade
, s.Gender AS Gender
, IFNULL(scro.EmailAddress,'') AS Student_Email
, CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS Lunch_balance
, sl.LunchStatus AS Lunch_status
, scr.FamilyNumber AS Contact_number
, IFNULL(scr.Description,'Storm') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, IFNULL(c.Email2,'') AS Contact_email_2
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp3.Number, '') AS Contact_phone3
, IFNULL(spt3.PhoneTypeDescription,'') AS Contact_phone3_type
, IFNULL(cp4.Number, '') AS Contact_phone4
, IFNULL(spt4.PhoneTypeDescription,'') AS Contact_phone4_type
, IFNULL(cp5.Number, '') AS Contact_phone5
, IFNULL(spt5.PhoneTypeDescription,'') AS Contact_phone5_type
, IFNULL(cp6.Number, '') AS Contact_phone6
, IFNULL(spt6.PhoneTypeDescription,'') AS Contact_phone6_type
, IFNULL(cp7.Number, '') AS Contact_phone7
, IFNULL(spt7.PhoneTypeDescription,'') AS Contact_phone7_type
, IFNULL(cp8.Number, '') AS Contact_phone8
, IFNULL(spt8.PhoneTypeDescription,'') AS Contact_phone8_type
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
, IFNULL(cp3.IsSMS,'') AS Contact_phone3_SMS
, IFNULL(cp3.IsEmergency,'') AS Contact_phone3_Emergency_Weather
, IFNULL(cp3.IsStudentRelated,'') AS Contact_phone3_Student_Lunch
, IFNULL(cp3.IsGeneralInfo,'') AS Contact_phone3_General_info
, IFNULL(cp4.IsSMS,'') AS Contact_phone4_SMS
, IFNULL(cp4.IsEmergency,'') AS Contact_phone4_Emergency_Weather
, IFNULL(cp4.IsStudentRelated,'') AS Contact_phone4_Student_Lunch
, IFNULL(cp4.IsGeneralInfo,'') AS Contact_phone4_General_info
, IFNULL(cp5.IsSMS,'') AS Contact_phone5_SMS
, IFNULL(cp5.IsEmergency,'') AS Contact_phone5_Emergency_Weather
, IFNULL(cp5.IsStudentRelated,'') AS Contact_phone5_Student_Lunch
, IFNULL(cp5.IsGeneralInfo,'') AS Contact_phone5_General_info
, IFNULL(cp6.IsSMS,'') AS Contact_phone6_SMS
, IFNULL(cp6.IsEmergency,'') AS Contact_phone6_Emergency_Weather
, IFNULL(cp6.IsStudentRelated,'') AS Contact_phone6_Student_Lunch
, IFNULL(cp6.IsGeneralInfo,'') AS Contact_phone6_General_info
, IFNULL(cp7.IsSMS,'') AS Contact_phone7_SMS
, IFNULL(cp7.IsEmergency,'') AS Contact_phone7_Emergency_Weather
, IFNULL(cp7.IsStudentRelated,'') AS Contact_phone7_Student_Lunch
, IFNULL(cp7.IsGeneralInfo,'') AS Contact_phone7_General_info
, IFNULL(cp8.IsSMS,'') AS Contact_phone8_SMS
, IFNULL(cp8.IsEmergency,'') AS Contact_phone8_Emergency_Weather
, IFNULL(cp8.IsStudentRelated,'') AS Contact_phone8_Student_Lunch
, IFNULL(cp8.IsGeneralInfo,'') AS Contact_phone8_General_info
, s.BusNumber AS 'Bus Number'
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
LEFT JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 5
JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1 AND cp1.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2 AND cp2.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3 AND cp3.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt3 ON spt3.PhoneType = cp3.Type
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4 AND cp4.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt4 ON spt4.PhoneType = cp4.Type
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5 AND cp5.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt5 ON spt5.PhoneType = cp5.Type
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6 AND cp6.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt6 ON spt6.PhoneType = cp6.Type
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7 AND cp7.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt7 ON spt7.PhoneType = cp7.Type
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8 AND cp8.IsSMS = 1
LEFT JOIN " + phone_type_table + @" spt8 ON spt8.PhoneType = cp8.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
LEFT JOIN " + stu_cont_ref + @" scrLunch ON scrLunch.StuRefNum = s.StuRefNum AND scrLunch.RecordType = 7
LEFT JOIN " + balance_table + @" clb ON clb.FamRefNum = scrLunch.FamRefNum " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @") ";

            return query;
        }

        /// <summary>
        /// Narrow variant with only phone slots 1 and 2, each with type and four flags, plus the
        /// usual lunch columns. All joins except StuContactRefOther are LEFT.
        /// </summary>
        protected string Sydalia_GetStudentsQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";
            string balance_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
            string lunch_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);

            bool adultsAreWanted = this.DoesClientWantAdults(first_bldg_client_num);
            // Default filter: members who are not grade 98. The adult branch below widens it.
            string mem_or_adult_clause = @" WHERE (s.Grade != 98 AND s.IsMember = 1) ";
            string grade_field = @", (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.Grade = 98 THEN 'Adult' WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'Kindergarten' END) ";

            if (adultsAreWanted == true)
            {
                // Here the adult branch admits every grade 98 row, whether or not it is a member,
                // while non-adults still need IsMember = 1.
                mem_or_adult_clause = @" WHERE ((s.Grade != 98 AND s.IsMember = 1) OR s.Grade = 98) ";
            }

            // A student without a record-type-1 link still gets one row, with Contact_description
            // 'Primary' and empty contact and phone fields, because those joins are LEFT.
            string query = @"SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
" + grade_field + @" AS Grade
, s.Gender AS Gender
, IFNULL(scro.EmailAddress,'') AS Student_Email
, CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS Lunch_balance
, sl.LunchStatus AS Lunch_status
, scr.FamilyNumber AS Contact_number
, IFNULL(scr.Description,'Primary') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, IFNULL(c.Email2,'') AS Contact_email_2
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
LEFT JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
LEFT JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
LEFT JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
LEFT JOIN " + stu_cont_ref + @" scrLunch ON scrLunch.StuRefNum = s.StuRefNum AND scrLunch.RecordType = 7
LEFT JOIN " + balance_table + @" clb ON clb.FamRefNum = scrLunch.FamRefNum " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @") ";

            return query;
        }

        /// <summary>
        /// Same eight-slot layout as the default builder, with the student's cell phone added last
        /// as Student_number. StudentLunch and the record-type-7 link are inner joins, so students
        /// lacking either are left out.
        /// </summary>
        protected string Dalbetor_GetStudentsQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";
            string balance_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
            string lunch_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);

            bool adultsAreWanted = this.DoesClientWantAdults(first_bldg_client_num);
            string mem_or_adult_clause = @" WHERE (s.Grade != 98 AND s.IsMember = 1) ";
            string grade_field = @", (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.Grade = 98 THEN 'Adult' WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'Kindergarten' END) ";

            if (adultsAreWanted == true)
            {
                // Admitting adults only when they are members makes the filter equal to IsMember =
                // 1 for any non-NULL grade.
                mem_or_adult_clause = @" WHERE ((s.Grade != 98 AND s.IsMember = 1) OR (s.Grade = 98 AND s.IsMember = 1)) ";
            }

            // Because the lunch joins are inner, a student with two record-type-7 links appears
            // once per link for each contact row. A student with no lunch link does not appear at
            // all.
            string query = @"SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
" + grade_field + @" AS Grade
, s.Gender AS Gender
, IFNULL(scro.EmailAddress,'') AS Student_Email
, CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS Lunch_balance
, sl.LunchStatus AS Lunch_status
, scr.FamilyNumber AS Contact_number
, IFNULL(scr.Description,'Primary') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, IFNULL(c.Email2,'') AS Contact_email_2
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp3.Number, '') AS Contact_phone3
, IFNULL(spt3.PhoneTypeDescription,'') AS Contact_phone3_type
, IFNULL(cp4.Number, '') AS Contact_phone4
, IFNULL(spt4.PhoneTypeDescription,'') AS Contact_phone4_type
, IFNULL(cp5.Number, '') AS Contact_phone5
, IFNULL(spt5.PhoneTypeDescription,'') AS Contact_phone5_type
, IFNULL(cp6.Number, '') AS Contact_phone6
, IFNULL(spt6.PhoneTypeDescription,'') AS Contact_phone6_type
, IFNULL(cp7.Number, '') AS Contact_phone7
, IFNULL(spt7.PhoneTypeDescription,'') AS Contact_phone7_type
, IFNULL(cp8.Number, '') AS Contact_phone8
, IFNULL(spt8.PhoneTypeDescription,'') AS Contact_phone8_type
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
, IFNULL(cp3.IsSMS,'') AS Contact_phone3_SMS
, IFNULL(cp3.IsEmergency,'') AS Contact_phone3_Emergency_Weather
, IFNULL(cp3.IsStudentRelated,'') AS Contact_phone3_Student_Lunch
, IFNULL(cp3.IsGeneralInfo,'') AS Contact_phone3_General_info
, IFNULL(cp4.IsSMS,'') AS Contact_phone4_SMS
, IFNULL(cp4.IsEmergency,'') AS Contact_phone4_Emergency_Weather
, IFNULL(cp4.IsStudentRelated,'') AS Contact_phone4_Student_Lunch
, IFNULL(cp4.IsGeneralInfo,'') AS Contact_phone4_General_info
, IFNULL(cp5.IsSMS,'') AS Contact_phone5_SMS
, IFNULL(cp5.IsEmergency,'') AS Contact_phone5_Emergency_Weather
, IFNULL(cp5.IsStudentRelated,'') AS Contact_phone5_Student_Lunch
, IFNULL(cp5.IsGeneralInfo,'') AS Contact_phone5_General_info
, IFNULL(cp6.IsSMS,'') AS Contact_phone6_SMS
, IFNULL(cp6.IsEmergency,'') AS Contact_phone6_Emergency_Weather
, IFNULL(cp6.IsStudentRelated,'') AS Contact_phone6_Student_Lunch
, IFNULL(cp6.IsGeneralInfo,'') AS Contact_phone6_General_info
, IFNULL(cp7.IsSMS,'') AS Contact_phone7_SMS
, IFNULL(cp7.IsEmergency,'') AS Contact_phone7_Emergency_Weather
, IFNULL(cp7.IsStudentRelated,'') AS Contact_phone7_Student_Lunch
, IFNULL(cp7.IsGeneralInfo,'') AS Contact_phone7_General_info
, IFNULL(cp8.IsSMS,'') AS Contact_phone8_SMS
, IFNULL(cp8.IsEmergency,'') AS Contact_phone8_Emergency_Weather
, IFNULL(cp8.IsStudentRelated,'') AS Contact_phone8_Student_Lunch
, IFNULL(cp8.IsGeneralInfo,'') AS Contact_phone8_General_info
, IFNULL(scro.CellPhoneNumber,'') AS Student_number
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
LEFT JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
LEFT JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3
LEFT JOIN " + phone_type_table + @" spt3 ON spt3.PhoneType = cp3.Type
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4
LEFT JOIN " + phone_type_table + @" spt4 ON spt4.PhoneType = cp4.Type
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5
LEFT JOIN " + phone_type_table + @" spt5 ON spt5.PhoneType = cp5.Type
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6
LEFT JOIN " + phone_type_table + @" spt6 ON spt6.PhoneType = cp6.Type
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7
LEFT JOIN " + phone_type_table + @" spt7 ON spt7.PhoneType = cp7.Type
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8
LEFT JOIN " + phone_type_table + @" spt8 ON spt8.PhoneType = cp8.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
JOIN " + stu_cont_ref + @" scrLunch ON scrLunch.StuRefNum = s.StuRefNum AND scrLunch.RecordType = 7
LEFT JOIN " + balance_table + @" clb ON clb.FamRefNum = scrLunch.FamRefNum " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @") ";

            return query;
        }


        /// <summary>
        /// Widest student layout. Student_number comes right after Student_Email, earlier in the
        /// column order than in Dalbetor, and the contact columns run from name to address before
        /// the phone slots.
        /// </summary>
        protected string BraroDex_GetStudentsQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";
            string balance_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
            string lunch_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);

            // Adults are included only when DoesClientWantAdults returns true for the number
            // passed in.
            bool adultsAreWanted = this.DoesClientWantAdults(first_bldg_client_num);
            string mem_or_adult_clause = @" WHERE (s.Grade != 98 AND s.IsMember = 1) ";
            string grade_field = @", (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.Grade = 98 THEN 'Adult' WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'Kindergarten' END) ";

            if (adultsAreWanted == true)
            {
                // Admitting adults only when they are members makes the filter equal to IsMember =
                // 1 for any non-NULL grade.
                mem_or_adult_clause = @" WHERE ((s.Grade != 98 AND s.IsMember = 1) OR (s.Grade = 98 AND s.IsMember = 1)) ";
            }

            // Address fields, a third email and per-slot phone descriptions are included. The
            // lunch joins below are inner, as in Dalbetor.
            string query = @"SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
" + grade_field + @" AS Grade
, s.Gender AS Gender
, IFNULL(scro.EmailAddress,'') AS Student_Email
, IFNULL(scro.CellPhoneNumber,'') AS Student_number
, CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS Lunch_balance
, sl.LunchStatus AS Lunch_status
, scr.FamilyNumber AS Contact_number
, IFNULL(scr.Description,'Primary') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, IFNULL(c.Email2,'') AS Contact_email_2
, IFNULL(c.Email3,'') AS Contact_email_3
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, c.Address AS Contact_address
, c.Address2 AS Contact_address_2
, c.City AS Contact_city
, c.State AS Contact_state
, c.Zip AS Contact_zip_code
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp1.Description,'') AS Contact_phone1_description
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp2.Description,'') AS Contact_phone2_description
, IFNULL(cp3.Number, '') AS Contact_phone3
, IFNULL(spt3.PhoneTypeDescription,'') AS Contact_phone3_type
, IFNULL(cp3.Description,'') AS Contact_phone3_description
, IFNULL(cp4.Number, '') AS Contact_phone4
, IFNULL(spt4.PhoneTypeDescription,'') AS Contact_phone4_type
, IFNULL(cp4.Description,'') AS Contact_phone4_description
, IFNULL(cp5.Number, '') AS Contact_phone5
, IFNULL(spt5.PhoneTypeDescription,'') AS Contact_phone5_type
, IFNULL(cp5.Description,'') AS Contact_phone5_description
, IFNULL(cp6.Number, '') AS Contact_phone6
, IFNULL(spt6.PhoneTypeDescription,'') AS Contact_phone6_type
, IFNULL(cp6.Description,'') AS Contact_phone6_description
, IFNULL(cp7.Number, '') AS Contact_phone7
, IFNULL(spt7.PhoneTypeDescription,'') AS Contact_phone7_type
, IFNULL(cp7.Description,'') AS Contact_phone7_description
, IFNULL(cp8.Number, '') AS Contact_phone8
, IFNULL(spt8.PhoneTypeDescription,'') AS Contact_phone8_type
, IFNULL(cp8.Description,'') AS Contact_phone8_description
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
, IFNULL(cp3.IsSMS,'') AS Contact_phone3_SMS
, IFNULL(cp3.IsEmergency,'') AS Contact_phone3_Emergency_Weather
, IFNULL(cp3.IsStudentRelated,'') AS Contact_phone3_Student_Lunch
, IFNULL(cp3.IsGeneralInfo,'') AS Contact_phone3_General_info
, IFNULL(cp4.IsSMS,'') AS Contact_phone4_SMS
, IFNULL(cp4.IsEmergency,'') AS Contact_phone4_Emergency_Weather
, IFNULL(cp4.IsStudentRelated,'') AS Contact_phone4_Student_Lunch
, IFNULL(cp4.IsGeneralInfo,'') AS Contact_phone4_General_info
, IFNULL(cp5.IsSMS,'') AS Contact_phone5_SMS
, IFNULL(cp5.IsEmergency,'') AS Contact_phone5_Emergency_Weather
, IFNULL(cp5.IsStudentRelated,'') AS Contact_phone5_Student_Lunch
, IFNULL(cp5.IsGeneralInfo,'') AS Contact_phone5_General_info
, IFNULL(cp6.IsSMS,'') AS Contact_phone6_SMS
, IFNULL(cp6.IsEmergency,'') AS Contact_phone6_Emergency_Weather
, IFNULL(cp6.IsStudentRelated,'') AS Contact_phone6_Student_Lunch
, IFNULL(cp6.IsGeneralInfo,'') AS Contact_phone6_General_info
, IFNULL(cp7.IsSMS,'') AS Contact_phone7_SMS
, IFNULL(cp7.IsEmergency,'') AS Contact_phone7_Emergency_Weather
, IFNULL(cp7.IsStudentRelated,'') AS Contact_phone7_Student_Lunch
, IFNULL(cp7.IsGeneralInfo,'') AS Contact_phone7_General_info
, IFNULL(cp8.IsSMS,'') AS Contact_phone8_SMS
, IFNULL(cp8.IsEmergency,'') AS Contact_phone8_Emergency_Weather
, IFNULL(cp8.IsStudentRelated,'') AS Contact_phone8_Student_Lunch
, IFNULL(cp8.IsGeneralInfo,'') AS Contact_phone8_General_info
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
LEFT JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
LEFT JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3
LEFT JOIN " + phone_type_table + @" spt3 ON spt3.PhoneType = cp3.Type
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4
LEFT JOIN " + phone_type_table + @" spt4 ON spt4.PhoneType = cp4.Type
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5
LEFT JOIN " + phone_type_table + @" spt5 ON spt5.PhoneType = cp5.Type
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6
LEFT JOIN " + phone_type_table + @" spt6 ON spt6.PhoneType = cp6.Type
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7
LEFT JOIN " + phone_type_table + @" spt7 ON spt7.PhoneType = cp7.Type
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8
LEFT JOIN " + phone_type_table + @" spt8 ON spt8.PhoneType = cp8.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
JOIN " + stu_cont_ref + @" scrLunch ON scrLunch.StuRefNum = s.StuRefNum AND scrLunch.RecordType = 7
LEFT JOIN " + balance_table + @" clb ON clb.FamRefNum = scrLunch.FamRefNum " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @") ";

            return query;
        }


        /// <summary>
        /// Adds the raw LanguageMn code as Home_Primary_Lanuage, with no lookup join. For 2196
        /// only, it adds the student's cell phone as Student_phone1 ahead of the contact columns.
        /// All lunch joins are LEFT.
        /// </summary>
        protected string Multiple_second_GetStudentsQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";
            string balance_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
            string lunch_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);

            bool adultsAreWanted = this.DoesClientWantAdults(first_bldg_client_num);
            string mem_or_adult_clause = @" WHERE (s.Grade != 98 AND s.IsMember = 1) ";
            string grade_field = @", (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.Grade = 98 THEN 'Adult' WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'Kindergarten' END) ";

            if (adultsAreWanted == true)
            {
                // Admitting adults only when they are members makes the filter equal to IsMember =
                // 1 for any non-NULL grade.
                mem_or_adult_clause = @" WHERE ((s.Grade != 98 AND s.IsMember = 1) OR (s.Grade = 98 AND s.IsMember = 1)) ";
            }

            // Stays empty for 1083. The splice below then leaves only a blank line in the column
            // list and adds no column, so 1083 and 2196 files differ by one column.
            string student_number_if_wc = "";

            if (first_bldg_client_num == 2196)
            {
                student_number_if_wc = ", IFNULL(scro.CellPhoneNumber, '') AS Student_phone1";
            }

            // The optional student phone column goes between the language code and Contact_number.
            // Anything reading columns by position must allow for that shift between the two
            // clients.
            string query = @"SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
" + grade_field + @" AS Grade
, s.Gender AS Gender
, IFNULL(scro.EmailAddress,'') AS Student_Email
, CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS Lunch_balance
, sl.LunchStatus AS Lunch_status
, s.LanguageMn AS Home_Primary_Lanuage
" + student_number_if_wc + @"
, scr.FamilyNumber AS Contact_number
, IFNULL(scr.Description,'Primary') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, IFNULL(c.Email2,'') AS Contact_email_2
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp3.Number, '') AS Contact_phone3
, IFNULL(spt3.PhoneTypeDescription,'') AS Contact_phone3_type
, IFNULL(cp4.Number, '') AS Contact_phone4
, IFNULL(spt4.PhoneTypeDescription,'') AS Contact_phone4_type
, IFNULL(cp5.Number, '') AS Contact_phone5
, IFNULL(spt5.PhoneTypeDescription,'') AS Contact_phone5_type
, IFNULL(cp6.Number, '') AS Contact_phone6
, IFNULL(spt6.PhoneTypeDescription,'') AS Contact_phone6_type
, IFNULL(cp7.Number, '') AS Contact_phone7
, IFNULL(spt7.PhoneTypeDescription,'') AS Contact_phone7_type
, IFNULL(cp8.Number, '') AS Contact_phone8
, IFNULL(spt8.PhoneTypeDescription,'') AS Contact_phone8_type
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
, IFNULL(cp3.IsSMS,'') AS Contact_phone3_SMS
, IFNULL(cp3.IsEmergency,'') AS Contact_phone3_Emergency_Weather
, IFNULL(cp3.IsStudentRelated,'') AS Contact_phone3_Student_Lunch
, IFNULL(cp3.IsGeneralInfo,'') AS Contact_phone3_General_info
, IFNULL(cp4.IsSMS,'') AS Contact_phone4_SMS
, IFNULL(cp4.IsEmergency,'') AS Contact_phone4_Emergency_Weather
, IFNULL(cp4.IsStudentRelated,'') AS Contact_phone4_Student_Lunch
, IFNULL(cp4.IsGeneralInfo,'') AS Contact_phone4_General_info
, IFNULL(cp5.IsSMS,'') AS Contact_phone5_SMS
, IFNULL(cp5.IsEmergency,'') AS Contact_phone5_Emergency_Weather
, IFNULL(cp5.IsStudentRelated,'') AS Contact_phone5_Student_Lunch
, IFNULL(cp5.IsGeneralInfo,'') AS Contact_phone5_General_info
, IFNULL(cp6.IsSMS,'') AS Contact_phone6_SMS
, IFNULL(cp6.IsEmergency,'') AS Contact_phone6_Emergency_Weather
, IFNULL(cp6.IsStudentRelated,'') AS Contact_phone6_Student_Lunch
, IFNULL(cp6.IsGeneralInfo,'') AS Contact_phone6_General_info
, IFNULL(cp7.IsSMS,'') AS Contact_phone7_SMS
, IFNULL(cp7.IsEmergency,'') AS Contact_phone7_Emergency_Weather
, IFNULL(cp7.IsStudentRelated,'') AS Contact_phone7_Student_Lunch
, IFNULL(cp7.IsGeneralInfo,'') AS Contact_phone7_General_info
, IFNULL(cp8.IsSMS,'') AS Contact_phone8_SMS
, IFNULL(cp8.IsEmergency,'') AS Contact_phone8_Emergency_Weather
, IFNULL(cp8.IsStudentRelated,'') AS Contact_phone8_Student_Lunch
, IFNULL(cp8.IsGeneralInfo,'') AS Contact_phone8_General_info
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
LEFT JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
LEFT JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
LEFT JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3
LEFT JOIN " + phone_type_table + @" spt3 ON spt3.PhoneType = cp3.Type
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4
LEFT JOIN " + phone_type_table + @" spt4 ON spt4.PhoneType = cp4.Type
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5
LEFT JOIN " + phone_type_table + @" spt5 ON spt5.PhoneType = cp5.Type
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6
LEFT JOIN " + phone_type_table + @" spt6 ON spt6.PhoneType = cp6.Type
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7
LEFT JOIN " + phone_type_table + @" spt7 ON spt7.PhoneType = cp7.Type
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8
LEFT JOIN " + phone_type_table + @" spt8 ON spt8.PhoneType = cp8.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
LEFT JOIN " + stu_cont_ref + @" scrLunch ON scrLunch.StuRefNum = s.StuRefNum AND scrLunch.RecordType = 7
LEFT JOIN " + balance_table + @" clb ON clb.FamRefNum = scrLunch.FamRefNum " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @") ";

            return query;
        }

        /// <summary>
        /// Adds Bus Number after Gender. StudentLunch and the record-type-7 link are inner joins,
        /// so students missing either are excluded.
        /// </summary>
        protected string Talviria_Selritro_Torvivia_GetStudentsQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";
            string balance_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
            string lunch_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);

            bool adultsAreWanted = this.DoesClientWantAdults(first_bldg_client_num);
            string mem_or_adult_clause = @" WHERE (s.Grade != 98 AND s.IsMember = 1) ";
            string grade_field = @", (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.Grade = 98 THEN 'Adult' WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'Kindergarten' END) ";

            if (adultsAreWanted == true)
            {
                // Admitting adults only when they are members makes the filter equal to IsMember =
                // 1 for any non-NULL grade.
                mem_or_adult_clause = @" WHERE ((s.Grade != 98 AND s.IsMember = 1) OR (s.Grade = 98 AND s.IsMember = 1)) ";
            }

            // Uses the same eight-slot contact layout as the default builder but has no language
            // column. Bus Number sits before Student_Email in the column order.
            string query = @"SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
" + grade_field + @" AS Grade
, s.Gender AS Gender
, s.BusNumber AS 'Bus Number'
, IFNULL(scro.EmailAddress,'') AS Student_Email
, CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS Lunch_balance
, sl.LunchStatus AS Lunch_status
, scr.FamilyNumber AS Contact_number
, IFNULL(scr.Description,'Primary') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, IFNULL(c.Email2,'') AS Contact_email_2
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp3.Number, '') AS Contact_phone3
, IFNULL(spt3.PhoneTypeDescription,'') AS Contact_phone3_type
, IFNULL(cp4.Number, '') AS Contact_phone4
, IFNULL(spt4.PhoneTypeDescription,'') AS Contact_phone4_type
, IFNULL(cp5.Number, '') AS Contact_phone5
, IFNULL(spt5.PhoneTypeDescription,'') AS Contact_phone5_type
, IFNULL(cp6.Number, '') AS Contact_phone6
, IFNULL(spt6.PhoneTypeDescription,'') AS Contact_phone6_type
, IFNULL(cp7.Number, '') AS Contact_phone7
, IFNULL(spt7.PhoneTypeDescription,'') AS Contact_phone7_type
, IFNULL(cp8.Number, '') AS Contact_phone8
, IFNULL(spt8.PhoneTypeDescription,'') AS Contact_phone8_type
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
, IFNULL(cp3.IsSMS,'') AS Contact_phone3_SMS
, IFNULL(cp3.IsEmergency,'') AS Contact_phone3_Emergency_Weather
, IFNULL(cp3.IsStudentRelated,'') AS Contact_phone3_Student_Lunch
, IFNULL(cp3.IsGeneralInfo,'') AS Contact_phone3_General_info
, IFNULL(cp4.IsSMS,'') AS Contact_phone4_SMS
, IFNULL(cp4.IsEmergency,'') AS Contact_phone4_Emergency_Weather
, IFNULL(cp4.IsStudentRelated,'') AS Contact_phone4_Student_Lunch
, IFNULL(cp4.IsGeneralInfo,'') AS Contact_phone4_General_info
, IFNULL(cp5.IsSMS,'') AS Contact_phone5_SMS
, IFNULL(cp5.IsEmergency,'') AS Contact_phone5_Emergency_Weather
, IFNULL(cp5.IsStudentRelated,'') AS Contact_phone5_Student_Lunch
, IFNULL(cp5.IsGeneralInfo,'') AS Contact_phone5_General_info
, IFNULL(cp6.IsSMS,'') AS Contact_phone6_SMS
, IFNULL(cp6.IsEmergency,'') AS Contact_phone6_Emergency_Weather
, IFNULL(cp6.IsStudentRelated,'') AS Contact_phone6_Student_Lunch
, IFNULL(cp6.IsGeneralInfo,'') AS Contact_phone6_General_info
, IFNULL(cp7.IsSMS,'') AS Contact_phone7_SMS
, IFNULL(cp7.IsEmergency,'') AS Contact_phone7_Emergency_Weather
, IFNULL(cp7.IsStudentRelated,'') AS Contact_phone7_Student_Lunch
, IFNULL(cp7.IsGeneralInfo,'') AS Contact_phone7_General_info
, IFNULL(cp8.IsSMS,'') AS Contact_phone8_SMS
, IFNULL(cp8.IsEmergency,'') AS Contact_phone8_Emergency_Weather
, IFNULL(cp8.IsStudentRelated,'') AS Contact_phone8_Student_Lunch
, IFNULL(cp8.IsGeneralInfo,'') AS Contact_phone8_General_info
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
LEFT JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
LEFT JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3
LEFT JOIN " + phone_type_table + @" spt3 ON spt3.PhoneType = cp3.Type
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4
LEFT JOIN " + phone_type_table + @" spt4 ON spt4.PhoneType = cp4.Type
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5
LEFT JOIN " + phone_type_table + @" spt5 ON spt5.PhoneType = cp5.Type
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6
LEFT JOIN " + phone_type_table + @" spt6 ON spt6.PhoneType = cp6.Type
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7
LEFT JOIN " + phone_type_table + @" spt7 ON spt7.PhoneType = cp7.Type
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8
LEFT JOIN " + phone_type_table + @" spt8 ON spt8.PhoneType = cp8.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
JOIN " + stu_cont_ref + @" scrLunch ON scrLunch.StuRefNum = s.StuRefNum AND scrLunch.RecordType = 7
LEFT JOIN " + balance_table + @" clb ON clb.FamRefNum = scrLunch.FamRefNum " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @") ";

            return query;
        }

        /// <summary>
        /// Adds Bus Number and Student_number, and repeats phone slot 1 as 'Cell 1' just before
        /// Contact_phone1, so the first number appears in two columns. Lunch joins are LEFT, so
        /// students without lunch data still appear.
        /// </summary>
        protected string ELVONIX_Manning_GetStudentsQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";
            string balance_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
            string lunch_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);

            bool adultsAreWanted = this.DoesClientWantAdults(first_bldg_client_num);
            string mem_or_adult_clause = @" WHERE (s.Grade != 98 AND s.IsMember = 1) ";
            string grade_field = @", (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.Grade = 98 THEN 'Adult' WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'Kindergarten' END) ";

            if (adultsAreWanted == true)
            {
                // Admitting adults only when they are members makes the filter equal to IsMember =
                // 1 for any non-NULL grade.
                mem_or_adult_clause = @" WHERE ((s.Grade != 98 AND s.IsMember = 1) OR (s.Grade = 98 AND s.IsMember = 1)) ";
            }

            string query = @"SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
" + grade_field + @" AS Grade
, s.Gender AS Gender
, s.BusNumber AS 'Bus Number'
, IFNULL(scro.EmailAddress,'') AS Student_Email
, IFNULL(scro.CellPhoneNumber,'') AS Student_number
, CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS Lunch_balance
, sl.LunchStatus AS Lunch_status
, scr.FamilyNumber AS Contact_number
, IFNULL(scr.Description,'Primary') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, IFNULL(c.Email2,'') AS Contact_email_2
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS 'Cell 1'
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp3.Number, '') AS Contact_phone3
, IFNULL(spt3.PhoneTypeDescription,'') AS Contact_phone3_type
, IFNULL(cp4.Number, '') AS Contact_phone4
, IFNULL(spt4.PhoneTypeDescription,'') AS Contact_phone4_type
, IFNULL(cp5.Number, '') AS Contact_phone5
, IFNULL(spt5.PhoneTypeDescription,'') AS Contact_phone5_type
, IFNULL(cp6.Number, '') AS Contact_phone6
, IFNULL(spt6.PhoneTypeDescription,'') AS Contact_phone6_type
, IFNULL(cp7.Number, '') AS Contact_phone7
, IFNULL(spt7.PhoneTypeDescription,'') AS Contact_phone7_type
, IFNULL(cp8.Number, '') AS Contact_phone8
, IFNULL(spt8.PhoneTypeDescription,'') AS Contact_phone8_type
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
, IFNULL(cp3.IsSMS,'') AS Contact_phone3_SMS
, IFNULL(cp3.IsEmergency,'') AS Contact_phone3_Emergency_Weather
, IFNULL(cp3.IsStudentRelated,'') AS Contact_phone3_Student_Lunch
, IFNULL(cp3.IsGeneralInfo,'') AS Contact_phone3_General_info
, IFNULL(cp4.IsSMS,'') AS Contact_phone4_SMS
, IFNULL(cp4.IsEmergency,'') AS Contact_phone4_Emergency_Weather
, IFNULL(cp4.IsStudentRelated,'') AS Contact_phone4_Student_Lunch
, IFNULL(cp4.IsGeneralInfo,'') AS Contact_phone4_General_info
, IFNULL(cp5.IsSMS,'') AS Contact_phone5_SMS
, IFNULL(cp5.IsEmergency,'') AS Contact_phone5_Emergency_Weather
, IFNULL(cp5.IsStudentRelated,'') AS Contact_phone5_Student_Lunch
, IFNULL(cp5.IsGeneralInfo,'') AS Contact_phone5_General_info
, IFNULL(cp6.IsSMS,'') AS Contact_phone6_SMS
, IFNULL(cp6.IsEmergency,'') AS Contact_phone6_Emergency_Weather
, IFNULL(cp6.IsStudentRelated,'') AS Contact_phone6_Student_Lunch
, IFNULL(cp6.IsGeneralInfo,'') AS Contact_phone6_General_info
, IFNULL(cp7.IsSMS,'') AS Contact_phone7_SMS
, IFNULL(cp7.IsEmergency,'') AS Contact_phone7_Emergency_Weather
, IFNULL(cp7.IsStudentRelated,'') AS Contact_phone7_Student_Lunch
, IFNULL(cp7.IsGeneralInfo,'') AS Contact_phone7_General_info
, IFNULL(cp8.IsSMS,'') AS Contact_phone8_SMS
, IFNULL(cp8.IsEmergency,'') AS Contact_phone8_Emergency_Weather
, IFNULL(cp8.IsStudentRelated,'') AS Contact_phone8_Student_Lunch
, IFNULL(cp8.IsGeneralInfo,'') AS Contact_phone8_General_info
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
LEFT JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
LEFT JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
LEFT JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3
LEFT JOIN " + phone_type_table + @" spt3 ON spt3.PhoneType = cp3.Type
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4
LEFT JOIN " + phone_type_table + @" spt4 ON spt4.PhoneType = cp4.Type
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5
LEFT JOIN " + phone_type_table + @" spt5 ON spt5.PhoneType = cp5.Type
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6
LEFT JOIN " + phone_type_table + @" spt6 ON spt6.PhoneType = cp6.Type
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7
LEFT JOIN " + phone_type_table + @" spt7 ON spt7.PhoneType = cp7.Type
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8
LEFT JOIN " + phone_type_table + @" spt8 ON spt8.PhoneType = cp8.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
LEFT JOIN " + stu_cont_ref + @" scrLunch ON scrLunch.StuRefNum = s.StuRefNum AND scrLunch.RecordType = 7
LEFT JOIN " + balance_table + @" clb ON clb.FamRefNum = scrLunch.FamRefNum " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @") ";

            return query;
        }

        /// <summary>
        /// Selects no lunch columns, but the inner StudentLunch and record-type-7 joins still drop
        /// students that lack them. Through GetClientStudentQuery it runs only for 1245, for which
        /// DoesClientWantAdults returns false, so only non-adult members are selected.
        /// </summary>
        protected string QuaraFen_GetStudentsQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";
            string balance_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
            string lunch_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);

            bool adultsAreWanted = this.DoesClientWantAdults(first_bldg_client_num);
            string mem_or_adult_clause = @" WHERE (s.Grade != 98 AND s.IsMember = 1) ";
            string grade_field = @", (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.Grade = 98 THEN 'Adult' WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'Kindergarten' END) ";

            if (adultsAreWanted == true)
            {
                // When reached with a number that wants adults, every grade 98 row passes
                // regardless of IsMember.
                mem_or_adult_clause = @" WHERE ((s.Grade != 98 AND s.IsMember = 1) OR s.Grade = 98) ";
            }

            // The column list stops after the phone flags and has no student email or lunch
            // fields. Its rows still come from the same per-contact joins, so there is one row per
            // record-type-1 link.
            string query = @"SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
" + grade_field + @" AS Grade
, s.Gender AS Gender
, scr.FamilyNumber AS Contact_number
, IFNULL(scr.Description,'Primary') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, IFNULL(c.Email2,'') AS Contact_email_2
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp3.Number, '') AS Contact_phone3
, IFNULL(spt3.PhoneTypeDescription,'') AS Contact_phone3_type
, IFNULL(cp4.Number, '') AS Contact_phone4
, IFNULL(spt4.PhoneTypeDescription,'') AS Contact_phone4_type
, IFNULL(cp5.Number, '') AS Contact_phone5
, IFNULL(spt5.PhoneTypeDescription,'') AS Contact_phone5_type
, IFNULL(cp6.Number, '') AS Contact_phone6
, IFNULL(spt6.PhoneTypeDescription,'') AS Contact_phone6_type
, IFNULL(cp7.Number, '') AS Contact_phone7
, IFNULL(spt7.PhoneTypeDescription,'') AS Contact_phone7_type
, IFNULL(cp8.Number, '') AS Contact_phone8
, IFNULL(spt8.PhoneTypeDescription,'') AS Contact_phone8_type
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
, IFNULL(cp3.IsSMS,'') AS Contact_phone3_SMS
, IFNULL(cp3.IsEmergency,'') AS Contact_phone3_Emergency_Weather
, IFNULL(cp3.IsStudentRelated,'') AS Contact_phone3_Student_Lunch
, IFNULL(cp3.IsGeneralInfo,'') AS Contact_phone3_General_info
, IFNULL(cp4.IsSMS,'') AS Contact_phone4_SMS
, IFNULL(cp4.IsEmergency,'') AS Contact_phone4_Emergency_Weather
, IFNULL(cp4.IsStudentRelated,'') AS Contact_phone4_Student_Lunch
, IFNULL(cp4.IsGeneralInfo,'') AS Contact_phone4_General_info
, IFNULL(cp5.IsSMS,'') AS Contact_phone5_SMS
, IFNULL(cp5.IsEmergency,'') AS Contact_phone5_Emergency_Weather
, IFNULL(cp5.IsStudentRelated,'') AS Contact_phone5_Student_Lunch
, IFNULL(cp5.IsGeneralInfo,'') AS Contact_phone5_General_info
, IFNULL(cp6.IsSMS,'') AS Contact_phone6_SMS
, IFNULL(cp6.IsEmergency,'') AS Contact_phone6_Emergency_Weather
, IFNULL(cp6.IsStudentRelated,'') AS Contact_phone6_Student_Lunch
, IFNULL(cp6.IsGeneralInfo,'') AS Contact_phone6_General_info
, IFNULL(cp7.IsSMS,'') AS Contact_phone7_SMS
, IFNULL(cp7.IsEmergency,'') AS Contact_phone7_Emergency_Weather
, IFNULL(cp7.IsStudentRelated,'') AS Contact_phone7_Student_Lunch
, IFNULL(cp7.IsGeneralInfo,'') AS Contact_phone7_General_info
, IFNULL(cp8.IsSMS,'') AS Contact_phone8_SMS
, IFNULL(cp8.IsEmergency,'') AS Contact_phone8_Emergency_Weather
, IFNULL(cp8.IsStudentRelated,'') AS Contact_phone8_Student_Lunch
, IFNULL(cp8.IsGeneralInfo,'') AS Contact_phone8_General_info
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
LEFT JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
LEFT JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3
LEFT JOIN " + phone_type_table + @" spt3 ON spt3.PhoneType = cp3.Type
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4
LEFT JOIN " + phone_type_table + @" spt4 ON spt4.PhoneType = cp4.Type
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5
LEFT JOIN " + phone_type_table + @" spt5 ON spt5.PhoneType = cp5.Type
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6
LEFT JOIN " + phone_type_table + @" spt6 ON spt6.PhoneType = cp6.Type
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7
LEFT JOIN " + phone_type_table + @" spt7 ON spt7.PhoneType = cp7.Type
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8
LEFT JOIN " + phone_type_table + @" spt8 ON spt8.PhoneType = cp8.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
JOIN " + stu_cont_ref + @" scrLunch ON scrLunch.StuRefNum = s.StuRefNum AND scrLunch.RecordType = 7
LEFT JOIN " + balance_table + @" clb ON clb.FamRefNum = scrLunch.FamRefNum " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @") ";

            return query;
        }

        /// <summary>
        /// Adds IsMember as Status and the student's cell phone as Student_number. The
        /// record-type-1 link and Contacts are inner joins, so students without a contact are
        /// dropped. With adults wanted, non-member rows can appear only as grade 98, which is where
        /// Status can differ from the member value.
        /// </summary>
        protected string Privibex_GetStudentsQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";
            string balance_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
            string lunch_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);

            bool adultsAreWanted = this.DoesClientWantAdults(first_bldg_client_num);
            string mem_or_adult_clause = @" WHERE (s.Grade != 98 AND s.IsMember = 1) ";
            // Short grade expression: 98 gives 'Adult', and any other grade is passed through as
            // stored. For example, 7 stays 7, and kindergarten groups are not decoded.
            string grade_field = @", CASE WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END ";

            if (adultsAreWanted == true)
            {
                // Every grade 98 row passes, member or not, alongside the non-adult members.
                mem_or_adult_clause = @" WHERE ((s.Grade != 98 AND s.IsMember = 1) OR s.Grade = 98) ";
            }

            // Only one contact email column is exported here. Contact_email_2 is not part of this
            // layout.
            string query = @"SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
, s.IsMember AS Status
" + grade_field + @" AS Grade
, s.Gender AS Gender
, IFNULL(scro.CellPhoneNumber,'') AS Student_number
, CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS Lunch_balance
, sl.LunchStatus AS Lunch_status
, scr.FamilyNumber AS Contact_number
, IFNULL(scr.Description,'Primary') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp3.Number, '') AS Contact_phone3
, IFNULL(spt3.PhoneTypeDescription,'') AS Contact_phone3_type
, IFNULL(cp4.Number, '') AS Contact_phone4
, IFNULL(spt4.PhoneTypeDescription,'') AS Contact_phone4_type
, IFNULL(cp5.Number, '') AS Contact_phone5
, IFNULL(spt5.PhoneTypeDescription,'') AS Contact_phone5_type
, IFNULL(cp6.Number, '') AS Contact_phone6
, IFNULL(spt6.PhoneTypeDescription,'') AS Contact_phone6_type
, IFNULL(cp7.Number, '') AS Contact_phone7
, IFNULL(spt7.PhoneTypeDescription,'') AS Contact_phone7_type
, IFNULL(cp8.Number, '') AS Contact_phone8
, IFNULL(spt8.PhoneTypeDescription,'') AS Contact_phone8_type
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
, IFNULL(cp3.IsSMS,'') AS Contact_phone3_SMS
, IFNULL(cp3.IsEmergency,'') AS Contact_phone3_Emergency_Weather
, IFNULL(cp3.IsStudentRelated,'') AS Contact_phone3_Student_Lunch
, IFNULL(cp3.IsGeneralInfo,'') AS Contact_phone3_General_info
, IFNULL(cp4.IsSMS,'') AS Contact_phone4_SMS
, IFNULL(cp4.IsEmergency,'') AS Contact_phone4_Emergency_Weather
, IFNULL(cp4.IsStudentRelated,'') AS Contact_phone4_Student_Lunch
, IFNULL(cp4.IsGeneralInfo,'') AS Contact_phone4_General_info
, IFNULL(cp5.IsSMS,'') AS Contact_phone5_SMS
, IFNULL(cp5.IsEmergency,'') AS Contact_phone5_Emergency_Weather
, IFNULL(cp5.IsStudentRelated,'') AS Contact_phone5_Student_Lunch
, IFNULL(cp5.IsGeneralInfo,'') AS Contact_phone5_General_info
, IFNULL(cp6.IsSMS,'') AS Contact_phone6_SMS
, IFNULL(cp6.IsEmergency,'') AS Contact_phone6_Emergency_Weather
, IFNULL(cp6.IsStudentRelated,'') AS Contact_phone6_Student_Lunch
, IFNULL(cp6.IsGeneralInfo,'') AS Contact_phone6_General_info
, IFNULL(cp7.IsSMS,'') AS Contact_phone7_SMS
, IFNULL(cp7.IsEmergency,'') AS Contact_phone7_Emergency_Weather
, IFNULL(cp7.IsStudentRelated,'') AS Contact_phone7_Student_Lunch
, IFNULL(cp7.IsGeneralInfo,'') AS Contact_phone7_General_info
, IFNULL(cp8.IsSMS,'') AS Contact_phone8_SMS
, IFNULL(cp8.IsEmergency,'') AS Contact_phone8_Emergency_Weather
, IFNULL(cp8.IsStudentRelated,'') AS Contact_phone8_Student_Lunch
, IFNULL(cp8.IsGeneralInfo,'') AS Contact_phone8_General_info
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
LEFT JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3
LEFT JOIN " + phone_type_table + @" spt3 ON spt3.PhoneType = cp3.Type
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4
LEFT JOIN " + phone_type_table + @" spt4 ON spt4.PhoneType = cp4.Type
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5
LEFT JOIN " + phone_type_table + @" spt5 ON spt5.PhoneType = cp5.Type
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6
LEFT JOIN " + phone_type_table + @" spt6 ON spt6.PhoneType = cp6.Type
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7
LEFT JOIN " + phone_type_table + @" spt7 ON spt7.PhoneType = cp7.Type
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8
LEFT JOIN " + phone_type_table + @" spt8 ON spt8.PhoneType = cp8.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
LEFT JOIN " + stu_cont_ref + @" scrLunch ON scrLunch.StuRefNum = s.StuRefNum AND scrLunch.RecordType = 7
LEFT JOIN " + balance_table + @" clb ON clb.FamRefNum = scrLunch.FamRefNum " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @") ";

            return query;
        }

        /// <summary>
        /// Smallest student layout: no lunch tables, phone slots 1 and 2 only, and no school or
        /// gender columns. The record-type-1 link and Contacts are inner joins, so only students
        /// with a contact appear.
        /// </summary>
        protected string BralaRo_GetStudentsQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";

            bool adultsAreWanted = this.DoesClientWantAdults(first_bldg_client_num);
            string mem_or_adult_clause = @" WHERE (s.Grade != 98 AND s.IsMember = 1) ";
            // Same short grade expression as Privibex: 98 becomes 'Adult' and other grades pass
            // through unformatted.
            string grade_field = @", CASE WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END ";

            if (adultsAreWanted == true)
            {
                mem_or_adult_clause = @" WHERE ((s.Grade != 98 AND s.IsMember = 1) OR s.Grade = 98) ";
            }

            // Grade follows the names directly, and the student's cell phone comes before the
            // contact email. This column order differs from every other student builder.
            string query = @"SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
" + grade_field + @" AS Grade
, IFNULL(scro.CellPhoneNumber,'') AS Student_number
, IFNULL(c.Email,'') AS Contact_email
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @") ";

            return query;
        }


        /// <summary>
        /// student_id_field is spliced in as the first column. That is how 1721 exports s.StudentID
        /// and 1449 exports s.StuRefNum under the same Student_id header. The record-type-1 link
        /// and Contacts are inner joins, so students without a contact are dropped.
        /// </summary>
        protected string Multiple_GetStudentsQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter, string student_id_field)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";

            string balance_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
            string lunch_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);

            bool adultsAreWanted = this.DoesClientWantAdults(first_bldg_client_num);
            string mem_or_adult_clause = @" WHERE (s.Grade != 98 AND s.IsMember = 1) ";
            // Short grade expression: 98 becomes 'Adult', and other grades pass through without
            // zero padding or kindergarten decoding.
            string grade_field = @", CASE WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END ";

            if (adultsAreWanted == true)
            {
                // When adults are wanted, every grade 98 row passes regardless of IsMember.
                mem_or_adult_clause = @" WHERE ((s.Grade != 98 AND s.IsMember = 1) OR s.Grade = 98) ";
            }

            // The caller must pass a column expression that uses the s alias, because it is
            // inserted unquoted right after SELECT.
            string query = @"SELECT " + student_id_field + @" AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
" + grade_field + @" AS Grade
, s.Gender AS Gender
, scr.FamilyNumber as Contact_number
, IFNULL(scr.Description,'Primary') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp3.Number, '') AS Contact_phone3
, IFNULL(spt3.PhoneTypeDescription,'') AS Contact_phone3_type
, IFNULL(cp4.Number, '') AS Contact_phone4
, IFNULL(spt4.PhoneTypeDescription,'') AS Contact_phone4_type
, IFNULL(cp5.Number, '') AS Contact_phone5
, IFNULL(spt5.PhoneTypeDescription,'') AS Contact_phone5_type
, IFNULL(cp6.Number, '') AS Contact_phone6
, IFNULL(spt6.PhoneTypeDescription,'') AS Contact_phone6_type
, IFNULL(cp7.Number, '') AS Contact_phone7
, IFNULL(spt7.PhoneTypeDescription,'') AS Contact_phone7_type
, IFNULL(cp8.Number, '') AS Contact_phone8
, IFNULL(spt8.PhoneTypeDescription,'') AS Contact_phone8_type
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
, IFNULL(cp3.IsSMS,'') AS Contact_phone3_SMS
, IFNULL(cp3.IsEmergency,'') AS Contact_phone3_Emergency_Weather
, IFNULL(cp3.IsStudentRelated,'') AS Contact_phone3_Student_Lunch
, IFNULL(cp3.IsGeneralInfo,'') AS Contact_phone3_General_info
, IFNULL(cp4.IsSMS,'') AS Contact_phone4_SMS
, IFNULL(cp4.IsEmergency,'') AS Contact_phone4_Emergency_Weather
, IFNULL(cp4.IsStudentRelated,'') AS Contact_phone4_Student_Lunch
, IFNULL(cp4.IsGeneralInfo,'') AS Contact_phone4_General_info
, IFNULL(cp5.IsSMS,'') AS Contact_phone5_SMS
, IFNULL(cp5.IsEmergency,'') AS Contact_phone5_Emergency_Weather
, IFNULL(cp5.IsStudentRelated,'') AS Contact_phone5_Student_Lunch
, IFNULL(cp5.IsGeneralInfo,'') AS Contact_phone5_General_info
, IFNULL(cp6.IsSMS,'') AS Contact_phone6_SMS
, IFNULL(cp6.IsEmergency,'') AS Contact_phone6_Emergency_Weather
, IFNULL(cp6.IsStudentRelated,'') AS Contact_phone6_Student_Lunch
, IFNULL(cp6.IsGeneralInfo,'') AS Contact_phone6_General_info
, IFNULL(cp7.IsSMS,'') AS Contact_phone7_SMS
, IFNULL(cp7.IsEmergency,'') AS Contact_phone7_Emergency_Weather
, IFNULL(cp7.IsStudentRelated,'') AS Contact_phone7_Student_Lunch
, IFNULL(cp7.IsGeneralInfo,'') AS Contact_phone7_General_info
, IFNULL(cp8.IsSMS,'') AS Contact_phone8_SMS
, IFNULL(cp8.IsEmergency,'') AS Contact_phone8_Emergency_Weather
, IFNULL(cp8.IsStudentRelated,'') AS Contact_phone8_Student_Lunch
, IFNULL(cp8.IsGeneralInfo,'') AS Contact_phone8_General_info
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3
LEFT JOIN " + phone_type_table + @" spt3 ON spt3.PhoneType = cp3.Type
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4
LEFT JOIN " + phone_type_table + @" spt4 ON spt4.PhoneType = cp4.Type
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5
LEFT JOIN " + phone_type_table + @" spt5 ON spt5.PhoneType = cp5.Type
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6
LEFT JOIN " + phone_type_table + @" spt6 ON spt6.PhoneType = cp6.Type
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7
LEFT JOIN " + phone_type_table + @" spt7 ON spt7.PhoneType = cp7.Type
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8
LEFT JOIN " + phone_type_table + @" spt8 ON spt8.PhoneType = cp8.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
LEFT JOIN " + stu_cont_ref + @" scrLunch ON scrLunch.StuRefNum = s.StuRefNum AND scrLunch.RecordType = 7
LEFT JOIN " + balance_table + @" clb ON clb.FamRefNum = scrLunch.FamRefNum " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @") ";

            return query;
        }

        /// <summary>
        /// Does not consult DoesClientWantAdults, so member adults are always included, which makes
        /// the filter IsMember = 1 for any non-NULL grade. Only phone slots 1 and 2 are output,
        /// with the usual lunch columns and two contact emails.
        /// </summary>
        protected string Drarilin_GetStudentsQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";
            string balance_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
            string lunch_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);

            // Fixed member-only clause. The client number passed in has no effect on which rows
            // are selected.
            string mem_or_adult_clause = @" WHERE ((s.Grade != 98 AND s.IsMember = 1) OR (s.Grade = 98 AND s.IsMember = 1)) ";
            string grade_field = @", (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.Grade = 98 THEN 'Adult' WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'Kindergarten' END) ";

            string query = @"SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
" + grade_field + @" AS Grade
, s.Gender AS Gender
, IFNULL(scro.EmailAddress,'') AS Student_Email
, CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS Lunch_balance
, sl.LunchStatus AS Lunch_status
, scr.FamilyNumber as Contact_number
, IFNULL(scr.Description,'Primary') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, IFNULL(c.Email2,'') AS Contact_email_2
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
LEFT JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
LEFT JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
LEFT JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3
LEFT JOIN " + phone_type_table + @" spt3 ON spt3.PhoneType = cp3.Type
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4
LEFT JOIN " + phone_type_table + @" spt4 ON spt4.PhoneType = cp4.Type
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5
LEFT JOIN " + phone_type_table + @" spt5 ON spt5.PhoneType = cp5.Type
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6
LEFT JOIN " + phone_type_table + @" spt6 ON spt6.PhoneType = cp6.Type
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7
LEFT JOIN " + phone_type_table + @" spt7 ON spt7.PhoneType = cp7.Type
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8
LEFT JOIN " + phone_type_table + @" spt8 ON spt8.PhoneType = cp8.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
LEFT JOIN " + stu_cont_ref + @" scrLunch ON scrLunch.StuRefNum = s.StuRefNum AND scrLunch.RecordType = 7
LEFT JOIN " + balance_table + @" clb ON clb.FamRefNum = scrLunch.FamRefNum " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @") ";

            return query;
        }

        /// <summary>
        /// Adds the language name as PriL_Txt and homeroom teachers as Advisor and Advisor2,
        /// through two LEFT joins on SysInfo_Teachers keyed by Homeroom and Homeroom2. It outputs
        /// four phone slots with no flag columns. StudentLunch, the record-type-1 link and Contacts
        /// are inner joins.
        /// </summary>
        protected string Fenrorio_Country_Central_GetStudentsQuery(string yearXXYY, int first_bldg_client_num, string SQL_building_filter)
        {
            // Language lookup, joined as slang to supply PriL_Txt.
            string student_table = "static_languages_mn";
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";
            string balance_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
            string lunch_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);
            // Per-year teacher table, joined twice under different aliases so that both homeroom
            // numbers resolve to a teacher name, with '' when there is no match.
            string teacher_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

            bool adultsAreWanted = this.DoesClientWantAdults(first_bldg_client_num);
            string mem_or_adult_clause = @" WHERE (s.Grade != 98 AND s.IsMember = 1) ";
            string grade_field = @", (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.Grade = 98 THEN 'Adult' WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'Kindergarten' END) ";

            if (adultsAreWanted == true)
            {
                // Reached for 2322, which DoesClientWantAdults lists as not wanting adults, so
                // through the dispatcher only non-adult members are selected.
                mem_or_adult_clause = @" WHERE ((s.Grade != 98 AND s.IsMember = 1) OR s.Grade = 98) ";
            }

            string query = @"SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
" + grade_field + @" AS Grade
, s.Gender AS Gender
, slang.LanguageNameMN AS PriL_Txt
, IFNULL(t.Teacher,'') AS Advisor
, IFNULL(t2.Teacher,'') AS Advisor2
, scr.FamilyNumber as Contact_number
, IFNULL(scr.Description,'Primary') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, IFNULL(c.Email2,'') AS Contact_email_2
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp3.Number, '') AS Contact_phone3
, IFNULL(spt3.PhoneTypeDescription,'') AS Contact_phone3_type
, IFNULL(cp4.Number, '') AS Contact_phone4
, IFNULL(spt4.PhoneTypeDescription,'') AS Contact_phone4_type
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3
LEFT JOIN " + phone_type_table + @" spt3 ON spt3.PhoneType = cp3.Type
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4
LEFT JOIN " + phone_type_table + @" spt4 ON spt4.PhoneType = cp4.Type
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5
LEFT JOIN " + phone_type_table + @" spt5 ON spt5.PhoneType = cp5.Type
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6
LEFT JOIN " + phone_type_table + @" spt6 ON spt6.PhoneType = cp6.Type
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7
LEFT JOIN " + phone_type_table + @" spt7 ON spt7.PhoneType = cp7.Type
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8
LEFT JOIN " + phone_type_table + @" spt8 ON spt8.PhoneType = cp8.Type
LEFT JOIN " + teacher_table + @" t ON t.TeacherNumber = s.Homeroom
LEFT JOIN " + teacher_table + @" t2 ON t2.TeacherNumber = s.Homeroom2
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
LEFT JOIN " + student_table + @" slang ON slang.LanguageCodeMN=s.LanguageMn " + mem_or_adult_clause + @"
AND s.DbBuildingNumber IN (" + SQL_building_filter + @") ";

            return query;
        }

        /// <summary>
        /// Static and independent of the export. It writes nothing unless the application setting
        /// DoWriteToLogFiles is "1". It creates the App_Data, Logs, per-database and
        /// DatabaseVersions folders, makes sure the per-database log list file and the target file
        /// exist, and appends one entry. Each newly created file is noted in the log list through a
        /// recursive call. Failures go to LogToSystemEventLog and are not thrown.
        /// </summary>
        public static void WriteToErrorLogFileNoSession(string directoryAndLogFilePath, string message, string db_name)
        {
            if (Global.SavedApplicationState.App["DoWriteToLogFiles"].ToString().Equals("1"))
            {
                // Stays true only when all four directories exist or were created. Any failure
                // turns it off, and then no message is composed or written.
                bool bothFoldersAreGood = true;

                // root App_Data
                try
                {
                    // MapPath needs the hosting environment, so this only works inside the web
                    // application. Any exception in this block is logged and skips the write.
                    string app_data_dir = HostingEnvironment.MapPath("~/App_Data");
                    if (!Directory.Exists(app_data_dir)) { Directory.CreateDirectory(app_data_dir); }

                    // Logs
                    string logs_path_to_make = HostingEnvironment.MapPath("~/App_Data/Logs");
                    if (!Directory.Exists(logs_path_to_make)) { Directory.CreateDirectory(logs_path_to_make); }

                    // DB Name dir
                    string db_path_to_make = HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name);
                    if (!Directory.Exists(db_path_to_make)) { Directory.CreateDirectory(db_path_to_make); }

                    // DatabaseVersion dir
                    string ver_path_to_make = HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name + "/DatabaseVersions");
                    if (!Directory.Exists(ver_path_to_make)) { Directory.CreateDirectory(ver_path_to_make); }
                }
                catch (Exception e)
                {
                    // Routes the failure to the system event log, so a folder problem never
                    // reaches the caller.
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(e);
                    bothFoldersAreGood = false;
                }

                string msg = "";
                if (bothFoldersAreGood)
                {
                    string userContext = "Unknown user";
                    string userFromHost = "";

                    // No session is available here, so both user fields are fixed text rather than
                    // looked up.
                    userFromHost = "(background)";

                    string dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // The prefix is local time, a tab, 'Unknown user', a tab, '(background)' and
                    // CRLF. The message itself therefore starts on the line after the header.
                    msg = dt + "\t" + userContext + "\t" + userFromHost + "\r\n";
                }

                if (bothFoldersAreGood)
                {
                    try
                    {
                        // BuildLogListPath gives the virtual path of the per-database log list.
                        // Both paths are mapped once for the existence checks, while the recursive
                        // calls receive the virtual form.
                        string log_path_to_check_for = HostingEnvironment.MapPath(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name));
                        string specific_path_to_check_for = HostingEnvironment.MapPath(directoryAndLogFilePath);

                        // The recursion ends because, in the nested call, the list path and the
                        // target path are both the just-created list file, which now exists.
                        // Neither branch recurses again. The new list file therefore records its
                        // own creation.
                        if (!File.Exists(log_path_to_check_for))
                        {
                            // File.Create returns an open stream. Closing it at once releases the
                            // file, so the later append can open it.
                            File.Create(log_path_to_check_for).Close();
                            if (File.Exists(log_path_to_check_for) == true)
                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + log_path_to_check_for, db_name);
                        }

                        // A 'Writing <path>' line goes into the log list before the target file is
                        // created. The list thus records every log file this method starts.
                        if (!File.Exists(specific_path_to_check_for))
                        {
                            WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + specific_path_to_check_for, db_name);
                            File.Create(specific_path_to_check_for).Close();
                        }

                        // The lock covers only the append, so entries from threads in this process
                        // do not interleave inside a file. Folder and file creation above run
                        // outside it.
                        lock (s_logfile_lock)
                        {
                            using (StreamWriter sw = File.AppendText(specific_path_to_check_for))
                            {
                                // WriteLine ends the entry with a line break, so consecutive
                                // entries start on fresh lines after their header.
                                sw.WriteLine(msg + message);
                                sw.Flush();
                                sw.Close();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Append failures are logged to the system event log and swallowed, like
                        // the folder failures.
                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(e);
                    }
                }
            }
        }

        /// <summary>
        /// A single process-wide lock for every log file. Appends to different files also wait on
        /// each other.
        /// </summary>
        private static object s_logfile_lock = new object();

        /// <summary>
        /// Returns false for the eight client numbers listed and true for every other number,
        /// including unknown ones. Student builders that consult it widen their WHERE clause to
        /// also admit grade 98 rows.
        /// </summary>
        protected bool DoesClientWantAdults(int first_bldg_client_num)
        {
            bool adultsAreWanted = true;
            switch (first_bldg_client_num)
            {
                case 1021:
                case 1160:
                case 1198:
                case 1245:
                case 1339:
                case 1462:
                case 2322:
                case 2365:
                    adultsAreWanted = false;
                    break;
                default:
                    break;
            }
            return adultsAreWanted;
        }

        /// <summary>
        /// 1449 reports s.StuRefNum as StudentID, 1109 gets the Bellatro variant with code
        /// descriptions, and every other client uses s.StudentID.
        /// </summary>
        protected string GetAttendanceQuery(DataTable dt_buildings, string yearXXYY, int first_bldg_client_num)
        {
            if (first_bldg_client_num == 1449)
                return this.Default_AttendanceQuery(dt_buildings,yearXXYY,first_bldg_client_num,"s.StuRefNum");
            else if (first_bldg_client_num == 1109)
                return this.Bellatro_Attendance_Query(dt_buildings, yearXXYY, first_bldg_client_num);
            else
                return this.Default_AttendanceQuery(dt_buildings, yearXXYY, first_bldg_client_num, "s.StudentID");
        }

        /// <summary>
        /// Emits one SELECT per kept building and per period, joined with UNION. Two buildings and
        /// 9 periods give 18 SELECTs joined by 17 UNIONs. Each part returns member rows whose
        /// period code is '2' on the day whose DayNames date equals CURDATE(). If no DayNames row
        /// matches today, the result is empty.
        /// </summary>
        protected string Default_AttendanceQuery(DataTable dt_buildings, string yearXXYY, int first_bldg_client_num, string student_id_field)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string day_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

            // Only 1589 gets a Student_Name column, made of first and last name joined by a space.
            bool wantsNameInAttendanceFile = this.DoesClientWantNameInAttendanceFile(first_bldg_client_num);

            string name_field = "";
            if (wantsNameInAttendanceFile == true)
            {
                name_field = ", CONCAT(s.FirstName, ' ', s.Lastname) AS Student_Name";
            }

            string buffer = "";

            int how_many_periods = this.GetAttendanceLoopNumber(first_bldg_client_num);
            // RemoveUnwantedBuildingsAttendance trims dt_buildings itself. This loop sees the
            // reduced table, and so does every later user of the same DataTable.
            foreach (DataRow dr_bldg in this.RemoveUnwantedBuildingsAttendance(dt_buildings, first_bldg_client_num).Rows)
            {
                // Building 7 becomes '007'. The padded text is written as a literal into the
                // output column and parsed back with Convert.ToInt32 to 7 for the PeriodAttendance
                // table name.
                string building_client_num = dr_bldg["BuildingClientNumber"].ToString().PadLeft(3, '0');
                string attendance = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, Convert.ToInt32(building_client_num));
                
                // GetAttendanceLoopNumber returns 7 or 9, which keeps i to a single digit, so the
                // Per0<i> column names run from Per01 to at most Per09.
                for (int i = 1; i <= how_many_periods; i++)
                {
                    // UNION, not UNION ALL, so identical rows collapse. The period and building
                    // literals keep parts from different periods and buildings apart.
                    if (!string.IsNullOrEmpty(buffer))
                        buffer += " UNION ";
                    // The building literal has no alias. Under UNION, MySQL names that column
                    // after the first part's value, such as 007.
                    buffer += @"SELECT " + student_id_field + @" AS StudentID " + name_field + ", d.daydate AS 'Absent Date' , '" + (i).ToString() + @"' AS 'Period Missed' , '" + building_client_num + @"' 
FROM " + attendance + @" a 
JOIN " + student + @" s ON s.StuRefNum = a.StuRefNum 
JOIN " + day_table + @" d ON d.daynumber = a.daynum 
WHERE s.Ismember = '1' AND Per0" + (i).ToString() + @"AttendCode = '2' AND d.DayNumber = (SELECT DayNumber FROM "+day_table+@" WHERE DayDate = CURDATE()) ";
                }
            }

            return buffer;
        }

        /// <summary>
        /// Like the default attendance builder, but it reports every code other than '0' and adds
        /// the code's description through an inner join to the AM/PM code table, so codes missing
        /// from that table are left out. StudentID is always s.StudentID, and no name column is
        /// added.
        /// </summary>
        protected string Bellatro_Attendance_Query(DataTable dt_buildings, string yearXXYY, int first_bldg_client_num)
        {
            string ampm_table = "static_attendanceampmcodes";
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string day_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

            string buffer = "";

            // The loop count comes from GetAttendanceLoopNumber, so Per0<i> stays a single-digit
            // column name here too.
            int how_many_periods = this.GetAttendanceLoopNumber(first_bldg_client_num);
            foreach (DataRow dr_bldg in this.RemoveUnwantedBuildingsAttendance(dt_buildings,first_bldg_client_num).Rows)
            {
                string building_client_num = dr_bldg["BuildingClientNumber"].ToString().PadLeft(3, '0');
                string attendance = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, Convert.ToInt32(building_client_num));
                
                for (int i = 1; i <= how_many_periods; i++)
                {
                    if (!string.IsNullOrEmpty(buffer))
                        buffer += " UNION ";
                    buffer += @"SELECT s.StudentID , d.daydate AS 'Absent Date' , '" + (i).ToString() + @"' AS 'Period Missed' , '" + building_client_num + @"' , ampm.AmPmDescription AS 'Attendance Code' 
FROM " + attendance + @" a 
JOIN " + student + @" s ON s.StuRefNum = a.StuRefNum 
JOIN " + day_table + @" d ON d.daynumber = a.daynum 
JOIN " + ampm_table + @" ampm ON ampm.AMPMCode = a.Per0" + (i).ToString() + @"AttendCode 
WHERE s.Ismember = '1' AND a.Per0" + (i).ToString() + @"AttendCode <> '0' AND d.DayNumber = (SELECT DayNumber FROM " + day_table + @" WHERE DayDate = CURDATE()) ";
                }
            }

            return buffer;
        }

        /// <summary>
        /// 1612 checks periods 1 to 7, and every other client checks 1 to 9. Both values keep the
        /// period number to one digit for the Per0&lt;n&gt; column names.
        /// </summary>
        protected int GetAttendanceLoopNumber(int first_bldg_client_num)
        {
            int attendance_loop_end = 0;

            if (first_bldg_client_num == 1612)
                attendance_loop_end = 7;
            else
                attendance_loop_end = 9;

            return attendance_loop_end;
        }

        /// <summary>
        /// Shared by the daily block and historical builders. For each building it first queries
        /// that building's SysInfo_AdminInfo for SchoolPeriods, then adds one SELECT per period
        /// from 0 up to that count, capped at 9, joined with UNION ALL so repeated rows are kept.
        /// SchoolPeriods 7 gives periods 0 to 7, eight parts. Grade 98 and non-member students are
        /// excluded.
        /// </summary>
        protected string AttendancePro_PeriodAttendanceQuery(DataTable dt_buildings, string yearXXYY, bool is_historical, MySqlConnection myConnection)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string day_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            string ampm_table = "static_attendanceampmcodes";

            string buffer = "";

            foreach (DataRow dr_bldg in dt_buildings.Rows)
            {
                // Not padded here, unlike the default attendance builder. The value only feeds the
                // two table names.
                string building_client_num = dr_bldg["BuildingClientNumber"].ToString();
                string attendance = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, Convert.ToInt32(building_client_num));
                // The period count is read from Rows[0], so that table must hold at least one row
                // for this building.
                string sysinfo = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, Convert.ToInt32(building_client_num));

                // Determine how many periods each building has
                int max_period = Convert.ToInt32(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT SchoolPeriods FROM " + sysinfo + @";", myConnection).Rows[0]["SchoolPeriods"]);

                // j starts at 0, so Per00 is read too. The j <= 9 cap keeps the Per0<j> column
                // name one digit even when SchoolPeriods is 10 or more.
                for (int j = 0; j <= max_period && j <= 9; j++)
                {
                    if (!string.IsNullOrEmpty(buffer))
                        buffer += " UNION ALL ";
                    // Period is the loop number written as a literal. The absence code text comes
                    // from an inner join to the AM/PM code table, so codes absent from that table
                    // drop out.
                    buffer += @"SELECT s.StudentID
 , sb.BuildingName AS School_Name
 , d.DayDate
 , " + j.ToString() + @" AS Period
 , ampm.AmPmDescription AS Absence_Code
FROM " + attendance + @" a 
JOIN " + student + @" s ON s.StuRefNum = a.StuRefNum 
JOIN " + day_table + @" d ON d.DayNumber = a.DayNum 
JOIN " + ampm_table + @" ampm ON ampm.AmPmCode = a.Per0" + j.ToString() + @"AttendCode 
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber 
WHERE s.IsMember = 1 AND s.Grade <> 98 ";

                    // Historical mode keeps codes 1 to 4 on any day up to today, and daily mode
                    // keeps code 2 on today only. DayDate is compared with CURDATE() directly,
                    // with no DayNumber subquery.
                    if (is_historical == true)
                        buffer += "AND a.Per0" + j.ToString() + "AttendCode IN (1,2,3,4) AND d.DayDate <= CURDATE() ";
                    else
                        buffer += "AND a.Per0" + j.ToString() + "AttendCode = 2 AND d.DayDate = CURDATE() ";
                }// end j<max_period loop
            }//end buildings loop

            return buffer;
        }

        /// <summary>
        /// Wraps the daily period union as derived table e so the whole set is formatted and sorted
        /// once. The date is rendered as year-month-day, rows are ordered by student then period,
        /// and an empty Comment column is added.
        /// </summary>
        protected string AttendancePro_BlockAttendanceQuery(DataTable dt_buildings, string yearXXYY, MySqlConnection myConnection)
        {
            string query = @"SELECT e.StudentID
 , e.School_Name
 , DATE_FORMAT(e.DayDate, '%Y-%m-%d') AS 'Date'
 , e.Absence_Code
 , e.Period
 , '' AS Comment
FROM ("+AttendancePro_PeriodAttendanceQuery(dt_buildings,yearXXYY,false,myConnection)+") e ORDER BY e.StudentID, e.Period ";
            return query;
        }

        /// <summary>
        /// Same wrapping for the historical union, ordered by student, then by the raw DayDate,
        /// then by period, so each student's absences run in date order.
        /// </summary>
        protected string AttendancePro_HistoricalAttendanceQuery(DataTable dt_buildings, string yearXXYY, MySqlConnection myConnection)
        {
            string query = @"SELECT e.StudentID
 , e.School_Name
 , DATE_FORMAT(e.DayDate, '%Y-%m-%d') AS Absence_Date
 , e.Absence_Code
 , e.Period
FROM (" + AttendancePro_PeriodAttendanceQuery(dt_buildings, yearXXYY, true, myConnection) + ") e ORDER BY e.StudentID, e.DayDate, e.Period ";

            return query;
        }

        /// <summary>
        /// Returns one row per student and record-type-1 link for non-adult members in the filtered
        /// buildings, or one row with empty guardian fields when the student has no link. There is
        /// no StuContactRefOther join, so students without that row are still listed.
        /// </summary>
        protected string AttendancePro_RosterQuery(string yearXXYY, string SQL_building_filter)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            // Roster grade text: grades 1 to 12 unpadded, so 7 stays 7, and kindergarten groups 1
            // to 6 decoded. Everything else, including group 0 and NULL, becomes 'KG'. Grade 98
            // never reaches it because the WHERE excludes adults.
            string grade_field = @"(CASE WHEN s.Grade BETWEEN 1 AND 12 THEN s.Grade WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' ELSE 'KG' END) ";

            // GuardianPhone takes the first of slots 1 to 8 whose Type is 30 or 31, and a NULL
            // Type moves on to the next slot. PrimaryGuardianFlag is '1' for the lowest
            // FamilyNumber among the student's record-type-1 links, '2' for the others, and empty
            // without a contact. Links 2 and 5 give flags 1 then 2.
            string query = @"SELECT s.StudentID AS StudentID
 , s.FirstName AS StudentFirstName
 , s.LastName AS StudentLastName
 , sb.BuildingName AS SchoolName
 , " + grade_field + @" AS Grade
 , IFNULL(c.FirstName,'') AS GuardianFirstName
 , IFNULL(c.LastName,'') AS GuardianLastName
 , (CASE WHEN cp1.Type IN (30,31) THEN cp1.Number WHEN cp2.Type IN (30,31) THEN cp2.Number WHEN cp3.Type IN (30,31) THEN cp3.Number WHEN cp4.Type IN (30,31) THEN cp4.Number WHEN cp5.Type IN (30,31) THEN cp5.Number WHEN cp6.Type IN (30,31) THEN cp6.Number WHEN cp7.Type IN (30,31) THEN cp7.Number WHEN cp8.Type IN (30,31) THEN cp8.Number ELSE '' END) AS GuardianPhone
 , IFNULL(c.Email,'') AS GuardianEmail
 , '' AS GuardianLanguage
 , (CASE WHEN c.FamRefNum IS NULL THEN '' WHEN scr.FamilyNumber = (SELECT MIN(p.FamilyNumber) FROM " + stu_cont_ref + @" p WHERE p.StuRefNum = s.StuRefNum AND p.RecordType = 1) THEN '1' ELSE '2' END) AS PrimaryGuardianFlag
FROM " + student + @" s 
LEFT JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1 
LEFT JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum 
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber 
WHERE (s.Grade != 98 AND s.IsMember = 1) 
AND s.DbBuildingNumber IN (" + SQL_building_filter + @")
ORDER BY s.StuRefNum, scr.FamilyNumber ";
            return query;
        }

        /// <summary>
        /// Routes teacher exports: 1544 and 1616 add an empty cell column, 1109 and 2141 add it
        /// plus each teacher's building, 1021 gets BelteFen_TeacherQuery, and all other clients get
        /// the default. dt_buildings is the translated table from CreateExport, read before any
        /// attendance trimming.
        /// </summary>
        protected string GetClientTeacherQuery(DataTable dt_buildings, string yearXXYY, int first_bldg_client_num)
        {

            if (first_bldg_client_num == 1544 || first_bldg_client_num == 1616)
                return this.Multiple_TeacherQuery(dt_buildings, yearXXYY, first_bldg_client_num);
            else if (first_bldg_client_num == 1109 || first_bldg_client_num == 2141)
                return this.Multiple_v2_TeacherQuery(dt_buildings, yearXXYY, first_bldg_client_num);
            else if (first_bldg_client_num == 1021)
                return this.BelteFen_TeacherQuery(yearXXYY);
            else
                return this.Default_TeacherQuery(dt_buildings, yearXXYY, first_bldg_client_num);
        }

        /// <summary>
        /// One SELECT per building row, joined with UNION, and an empty table leaves the query
        /// empty. Teachers need non-empty Teacher, LastName and FirstName. Teacher_number is 'T'
        /// plus a three-character pad, so 7 gives T007, and MySQL's LPAD also cuts longer values to
        /// three characters. Without a building column, UNION folds a multi-building teacher into
        /// one row.
        /// </summary>
        protected string Default_TeacherQuery(DataTable dt_buildings, string yearXXYY, int first_bldg_client_num)
        {
            string teacher = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string teacher_building = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
            string bldg_num_field = "";

            string query = "";
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                string building_client_num = dt_buildings.Rows[i]["BuildingClientNumber"].ToString();
                // bldg_num_field is reassigned on every pass, so each SELECT carries its own
                // padded building. The text ends with a space, so FROM follows cleanly.
                if (first_bldg_client_num == 1264 || first_bldg_client_num == 1589) // these clients use building number instead of main office
                    bldg_num_field = @", '" + building_client_num.PadLeft(3, '0') + @"' AS Building_number ";

                if (i > 0)
                    query += " UNION ";
                query += @"SELECT CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS Teacher_number
, t.LastName AS Last_name
, t.FirstName AS First_name
, t.Email AS Teacher_email
" + bldg_num_field + @"FROM " + teacher + @" t 
JOIN " + teacher_building + @" tb ON tb.TeacherNumber = t.TeacherNumber 
WHERE t.Teacher != '' AND t.LastName != '' AND t.FirstName != '' 
AND tb.BuildingNumber IN (" + building_client_num + @") ";
            }

            return query;
        }

        /// <summary>
        /// Like the default, but it always adds an empty Teacher_cell_number and the teacher's
        /// building from the link table. Because rows differ by building, a teacher in two listed
        /// buildings gives two rows.
        /// </summary>
        protected string Multiple_v2_TeacherQuery(DataTable dt_buildings, string yearXXYY, int first_bldg_client_num)
        {
            string teacher = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string teacher_building = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

            string query = "";
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                string building_client_num = dt_buildings.Rows[i]["BuildingClientNumber"].ToString();

                if (i > 0)
                    query += " UNION ";
                query += @"SELECT CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS Teacher_number
, t.LastName AS Last_name
, t.FirstName AS First_name
, t.Email AS Teacher_email
, '' AS 'Teacher_cell_number'
, tb.BuildingNumber AS 'Teacher_Building'
FROM " + teacher + @" t 
JOIN " + teacher_building + @" tb ON tb.TeacherNumber = t.TeacherNumber 
WHERE t.Teacher != '' AND t.LastName != '' AND t.FirstName != '' AND tb.BuildingNumber IN (" + building_client_num + @") ";
            }

            return query;
        }

        /// <summary>
        /// Adds only an empty Teacher_Cell_Number. The rows carry no building, so UNION collapses a
        /// teacher linked to several listed buildings into one row.
        /// </summary>
        protected string Multiple_TeacherQuery(DataTable dt_buildings, string yearXXYY, int first_bldg_client_num)
        {
            string teacher = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string teacher_building = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

            string query = "";
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                string building_client_num = dt_buildings.Rows[i]["BuildingClientNumber"].ToString();

                if (i > 0)
                    query += " UNION ";
                query += @"SELECT CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS Teacher_number
, t.LastName AS Last_name
, t.FirstName AS First_name
, t.Email AS Teacher_email
, '' AS Teacher_Cell_Number
FROM " + teacher + @" t 
JOIN " + teacher_building + @" tb ON tb.TeacherNumber = t.TeacherNumber 
WHERE t.Teacher != '' AND t.LastName != '' AND t.FirstName != '' AND tb.BuildingNumber IN (" + building_client_num + @") ";
            }

            return query;
        }

        /// <summary>
        /// Returns the student column layout restricted to grade 98 members, with no building
        /// filter, so it reads every such row in the year's Students table. StudentLunch, the
        /// record-type-1 link, Contacts and the record-type-7 link are inner joins. For 1021,
        /// GetFileName names this file staff.csv.
        /// </summary>
        protected string BelteFen_TeacherQuery(string yearXXYY)
        {
            string student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stu_cont_ref_other = @"StuContactRefOther";
            string stu_cont_ref = @"StuContactRef";
            string cont_table = @"Contacts";
            string cont_phone_table = @"ContactsPhones";
            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string phone_type_table = @"static_phonetypes";
            string balance_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
            string lunch_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);

            string query = @"SELECT s.studentid AS Student_id
, s.firstname AS first_name
, s.lastname AS last_name
, sb.BuildingName AS School_name
, CASE WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END AS Grade
, s.Gender AS Gender
, CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS Lunch_balance
, sl.LunchStatus AS Lunch_status
, scr.FamilyNumber as Contact_number
, IFNULL(scr.Description,'Primary') AS Contact_description
, IFNULL(c.Email,'') AS Contact_email
, c.FirstName AS Contact_first_name
, c.LastName AS Contact_last_name
, IFNULL(cp1.Number,'') AS Contact_phone1
, IFNULL(spt1.PhoneTypeDescription,'') AS Contact_phone1_type
, IFNULL(cp2.Number, '') AS Contact_phone2
, IFNULL(spt2.PhoneTypeDescription,'') AS Contact_phone2_type
, IFNULL(cp3.Number, '') AS Contact_phone3
, IFNULL(spt3.PhoneTypeDescription,'') AS Contact_phone3_type
, IFNULL(cp4.Number, '') AS Contact_phone4
, IFNULL(spt4.PhoneTypeDescription,'') AS Contact_phone4_type
, IFNULL(cp5.Number, '') AS Contact_phone5
, IFNULL(spt5.PhoneTypeDescription,'') AS Contact_phone5_type
, IFNULL(cp6.Number, '') AS Contact_phone6
, IFNULL(spt6.PhoneTypeDescription,'') AS Contact_phone6_type
, IFNULL(cp7.Number, '') AS Contact_phone7
, IFNULL(spt7.PhoneTypeDescription,'') AS Contact_phone7_type
, IFNULL(cp8.Number, '') AS Contact_phone8
, IFNULL(spt8.PhoneTypeDescription,'') AS Contact_phone8_type
, IFNULL(cp1.IsSMS,'') AS Contact_phone1_SMS
, IFNULL(cp1.IsEmergency,'') AS Contact_phone1_Emergency_Weather
, IFNULL(cp1.IsStudentRelated,'') AS Contact_phone1_Student_Lunch
, IFNULL(cp1.IsGeneralInfo,'') AS Contact_phone1_General_info
, IFNULL(cp2.IsSMS,'') AS Contact_phone2_SMS
, IFNULL(cp2.IsEmergency,'') AS Contact_phone2_Emergency_Weather
, IFNULL(cp2.IsStudentRelated,'') AS Contact_phone2_Student_Lunch
, IFNULL(cp2.IsGeneralInfo,'') AS Contact_phone2_General_info
, IFNULL(cp3.IsSMS,'') AS Contact_phone3_SMS
, IFNULL(cp3.IsEmergency,'') AS Contact_phone3_Emergency_Weather
, IFNULL(cp3.IsStudentRelated,'') AS Contact_phone3_Student_Lunch
, IFNULL(cp3.IsGeneralInfo,'') AS Contact_phone3_General_info
, IFNULL(cp4.IsSMS,'') AS Contact_phone4_SMS
, IFNULL(cp4.IsEmergency,'') AS Contact_phone4_Emergency_Weather
, IFNULL(cp4.IsStudentRelated,'') AS Contact_phone4_Student_Lunch
, IFNULL(cp4.IsGeneralInfo,'') AS Contact_phone4_General_info
, IFNULL(cp5.IsSMS,'') AS Contact_phone5_SMS
, IFNULL(cp5.IsEmergency,'') AS Contact_phone5_Emergency_Weather
, IFNULL(cp5.IsStudentRelated,'') AS Contact_phone5_Student_Lunch
, IFNULL(cp5.IsGeneralInfo,'') AS Contact_phone5_General_info
, IFNULL(cp6.IsSMS,'') AS Contact_phone6_SMS
, IFNULL(cp6.IsEmergency,'') AS Contact_phone6_Emergency_Weather
, IFNULL(cp6.IsStudentRelated,'') AS Contact_phone6_Student_Lunch
, IFNULL(cp6.IsGeneralInfo,'') AS Contact_phone6_General_info
, IFNULL(cp7.IsSMS,'') AS Contact_phone7_SMS
, IFNULL(cp7.IsEmergency,'') AS Contact_phone7_Emergency_Weather
, IFNULL(cp7.IsStudentRelated,'') AS Contact_phone7_Student_Lunch
, IFNULL(cp7.IsGeneralInfo,'') AS Contact_phone7_General_info
, IFNULL(cp8.IsSMS,'') AS Contact_phone8_SMS
, IFNULL(cp8.IsEmergency,'') AS Contact_phone8_Emergency_Weather
, IFNULL(cp8.IsStudentRelated,'') AS Contact_phone8_Student_Lunch
, IFNULL(cp8.IsGeneralInfo,'') AS Contact_phone8_General_info
FROM " + student + @" s
JOIN " + stu_cont_ref_other + @" scro ON scro.StuRefNum = s.StuRefNum
JOIN " + lunch_table + @" sl ON sl.StuRefNum = s.StuRefNum
JOIN " + stu_cont_ref + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1
JOIN " + cont_table + @" c ON c.FamRefNum = scr.FamRefNum
LEFT JOIN " + cont_phone_table + @" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1
LEFT JOIN " + phone_type_table + @" spt1 ON spt1.PhoneType = cp1.Type
LEFT JOIN " + cont_phone_table + @" cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2
LEFT JOIN " + phone_type_table + @" spt2 ON spt2.PhoneType = cp2.Type
LEFT JOIN " + cont_phone_table + @" cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3
LEFT JOIN " + phone_type_table + @" spt3 ON spt3.PhoneType = cp3.Type
LEFT JOIN " + cont_phone_table + @" cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4
LEFT JOIN " + phone_type_table + @" spt4 ON spt4.PhoneType = cp4.Type
LEFT JOIN " + cont_phone_table + @" cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5
LEFT JOIN " + phone_type_table + @" spt5 ON spt5.PhoneType = cp5.Type
LEFT JOIN " + cont_phone_table + @" cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6
LEFT JOIN " + phone_type_table + @" spt6 ON spt6.PhoneType = cp6.Type
LEFT JOIN " + cont_phone_table + @" cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7
LEFT JOIN " + phone_type_table + @" spt7 ON spt7.PhoneType = cp7.Type
LEFT JOIN " + cont_phone_table + @" cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8
LEFT JOIN " + phone_type_table + @" spt8 ON spt8.PhoneType = cp8.Type
LEFT JOIN " + building_table + @" sb ON sb.BuildingNumber = s.BuildingNumber
JOIN " + stu_cont_ref + @" scrLunch ON scrLunch.StuRefNum = s.StuRefNum AND scrLunch.RecordType = 7
LEFT JOIN " + balance_table + @" clb ON clb.FamRefNum = scrLunch.FamRefNum
WHERE (s.Grade = 98 AND s.IsMember = 1) ";

            return query;
        }

        /// <summary>
        /// Returns the same DataTable it receives. For 2365 it keeps only building 172, and for
        /// 1098 only buildings 1 and 6, deleting the rest in place, so the caller's table changes
        /// too. Other client numbers leave the table untouched.
        /// </summary>
        protected DataTable RemoveUnwantedBuildingsAttendance(DataTable dt_buildings, int first_bldg_client_num)
        {
            DataTable cleaned = dt_buildings;

            if (first_bldg_client_num == 2365)
            {
                // For rows in the Unchanged state, Delete only marks the row. Indexes therefore do
                // not shift while this loop runs, and each row is read once before it is marked.
                for (int i = 0; i < cleaned.Rows.Count; i++)
                {
                    // only building 172 is wanted for this client
                    if (Convert.ToInt16(cleaned.Rows[i]["BuildingClientNumber"]) != 172)
                        cleaned.Rows[i].Delete();
                }//end i loop
                // AcceptChanges removes the marked rows. Later loops over Rows, here and in
                // CreateExport's later attendance blocks, then never touch a deleted row, whose
                // fields would throw when read.
                cleaned.AcceptChanges();
            }
            //only the elementary and junior high buildings are wanted for this client
            else if (first_bldg_client_num == 1098)
            {
                for (int i = 0; i < cleaned.Rows.Count; i++)
                {
                    int building_number = Convert.ToInt16(cleaned.Rows[i]["BuildingClientNumber"]);

                    switch (building_number)
                    {
                        case 1: //elementary is building id 1
                        case 6: //jr/hs is building id 6
                            // do nothing, we want these
                            break;
                        default:
                            // delete the row, we don't want other buildings
                            cleaned.Rows[i].Delete();
                            break;
                    }// end switch
                }//end i loop
                // Same removal step for the 1098 branch, so only buildings 1 and 6 remain in the
                // shared table afterwards.
                cleaned.AcceptChanges();
            }

            return cleaned;
        }

        /// <summary>
        /// Maps a File_Types_Exported value to the entry name inside the zip. 1142 gets RU-prefixed
        /// student and teacher names, 1021's teacher file is staff.csv, the attendance-pro files
        /// have fixed AP_ names, and an unknown type gives an empty string.
        /// </summary>
        protected string GetFileName(int first_bldg_client_num, int file_typ)
        {
            string out_put = "";

            if (file_typ == (int)File_Types_Exported.student)
            {
                if (first_bldg_client_num == 1142)
                {
                    out_put = "RUstudents.csv";
                }
                else
                {
                    out_put = "students.csv";
                }
            }
            else if (file_typ == (int)File_Types_Exported.teacher)
            {
                switch (first_bldg_client_num)
                {
                    case 1021:
                        out_put = "staff.csv";
                        break;
                    case 1142:
                        out_put = "RUteachers.csv";
                        break;
                    default:
                        out_put = "teachers.csv";
                        break;
                }
            }
            else if (file_typ == (int)File_Types_Exported.attendance)
            {
                out_put = "attendance.csv";
            }
            else if (file_typ == (int)File_Types_Exported.block_attendance)
            {
                out_put = "AP_Daily_Attendance.csv";
            }
            else if (file_typ == (int)File_Types_Exported.historical_attendance)
            {
                out_put = "AP_Historical_Attendance.csv";
            }
            else if (file_typ == (int)File_Types_Exported.roster)
            {
                out_put = "AP_Rostering.csv";
            }

            return out_put;
        }

        /// <summary>
        /// Only 1589 gets the Student_Name column, and only in the default attendance file. The
        /// Bellatro variant never adds it.
        /// </summary>
        protected bool DoesClientWantNameInAttendanceFile(int first_bldg_client_num)
        {
            bool wantName = false;

            if (first_bldg_client_num == 1589)
                wantName = true;

            return wantName;
        }
    };
}
