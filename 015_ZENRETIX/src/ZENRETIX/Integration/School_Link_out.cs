/*
 * Builds the yearly School Link export. It queries the district's MySQL year tables for schools,
 * students, staff, caseloads, tags, GPA, class rank, courses, attendance, ACT scores and
 * guardians. Each selected set is written as a CSV temp file, all of them are packed into one zip
 * under App_Data, they are handed to the SFTP helper when FTP is enabled, and the temp files are
 * then deleted. The timed CreateExport overload asks the shared daily-export check whether it is
 * time, then calls the worker overload, which drives every other method. The worker first computes
 * shared inputs: the first building's client number, the state, a pad length and two building
 * lists. It then reloads the buildings as the school table, whose School_Number column the
 * per-school query builders loop over. The builders only return SQL text or DataTables and never
 * touch the zip; a static, lock-guarded log writer sits beside them, apart from the export path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Data;

using MySql.Data.MySqlClient;
using Ionic.Zip;

using SolviVex;
using GalmeNia;
using DorneNia;
using RalraTo;
using DalmeVia;

namespace ZENRETIX.Integration
{
    /// <summary>
    /// Has no instance fields, only constants and a static lock, so all per-run data lives in the
    /// locals of the worker CreateExport and is passed down as arguments.
    /// </summary>
    public class School_Link_out
    {
        /// <summary>
        /// Scheduled entry point: the export is built only when IsTimeToCreateExport returns true.
        /// The archive path that the worker overload returns is dropped here, so a caller that
        /// needs the path uses the four-argument overload.
        /// </summary>
        public void CreateExport
        (
            string yearXXYY
            , int write_hour
            , int write_minute
            , MySqlConnection myConnection
            , ExportUtilities_thread_safe.FTPExportCredentials ftp_creds
            , SFTP_Default_Values.School_Link_Files_to_Send files_To_Send
        )
        {
            if (IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection))
            {
                CreateExport(yearXXYY, myConnection, ftp_creds, files_To_Send);
            }
        }

        /// <summary>
        /// Passes the archive path for this year, together with the wanted hour and minute, to the
        /// shared daily-export check. This class adds no timing rule of its own, so the check sees
        /// the same path that the worker later saves to.
        /// </summary>
        protected bool IsTimeToCreateExport
        (
            string yearXXYY
            , int write_hour
            , int write_minute
            , MySqlConnection myConnection
        )
        {
            return ExportUtilities_thread_safe.IsTimeToCreateDailyExport
            (GetExportPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
        }

        /// <summary>
        /// Folder name used both inside the archive path and when MakeSureExportDirectoryExists
        /// prepares the export folder.
        /// </summary>
        private const string exportSubfolderName = "SchoolLink";
        /// <summary>
        /// Integration key handed to SFTP_Exports, both for choosing buildings and for the upload.
        /// It differs from the folder name only by its underscore.
        /// </summary>
        private const string IntegrationWorkingIn = "School_Link";
        private const string DefaultExportDirectory = "/";

        /// <summary>
        /// Maps ~/App_Data/Exports/&lt;connection
        /// database&gt;/SchoolLink/SchoolLink-&lt;yearXXYY&gt;.zip to a physical path. For yearXXYY
        /// "2425" the file is SchoolLink-2425.zip in the current database's SchoolLink folder, so
        /// each database and each year keep a separate archive.
        /// </summary>
        public string GetExportPathAndFilename
        (
            string yearXXYY
            , MySqlConnection myConnection
        )
        {
            string exportFilename = String.Format("SchoolLink-{0}.zip", yearXXYY);
            return System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + exportFilename);
        }

        /// <summary>
        /// Worker overload: builds every CSV selected in files_To_Send, zips them at the archive
        /// path, optionally uploads them, deletes the temp files and returns the archive path.
        /// GetBuildings must return at least one row, because the first row's client number steers
        /// grade limits and course ID formats in many builders. The zip is saved even when no flag
        /// is set.
        /// </summary>
        public string CreateExport
        (
            string yearXXYY
            , MySqlConnection myConnection
            , ExportUtilities_thread_safe.FTPExportCredentials ftp_creds
            , SFTP_Default_Values.School_Link_Files_to_Send files_To_Send
        )
        {
            // load buildings in
            DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
            // Read before dt_buildings is replaced further down, because the replacement table has
            // no BuildingClientNumber column. Query builders compare this value with fixed client
            // numbers to add grade limits or change the course ID format.
            int first_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[0]["BuildingClientNumber"]);
            // The state picks the state-ID column for the students and ACT queries and the ELL
            // join for tags.
            string state = GetState(yearXXYY, myConnection);
            // Also taken from the original table's BuildingNumber column before it is replaced;
            // GetLPADLength returns 2, 3 or 4.
            int LPAD_length = GetLPADLength(first_bldg_client_num, dt_buildings);
            // Building list from the shared SFTP helper for this integration. It feeds the
            // students, ACT and guardians queries, while the rest filter by the preference-based
            // SQL_buildings_in built below or loop over the reloaded school table.
            string db_buildings_in = SFTP_Exports.GetBuildingsToInclude(dt_buildings, IntegrationWorkingIn, myConnection);

            dt_buildings.AcceptChanges();

            // Year table of buildings, read below for the school rows.
            string fullOrgsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            // determine which buildings to include
            int write_bldg_num;
            bool include_bldg;
            string str_include_bldg;
            // Comma list of included building numbers, built up by the loop below.
            string SQL_buildings_in = "";
            // Walks the original building table, one preference lookup per building.
            for (int row = 0; row < dt_buildings.Rows.Count; row++)
            {
                write_bldg_num = Convert.ToInt16(dt_buildings.Rows[row]["BuildingNumber"]);
                // The key carries the building number, e.g. School_Link_included_3 for building 3,
                // and "true" is passed in alongside it.
                str_include_bldg = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_included_" + write_bldg_num, "true", myConnection);
                // A value that Boolean.TryParse can't read counts as included, so only a stored
                // false turns a building off.
                if (!Boolean.TryParse(str_include_bldg, out include_bldg)) { include_bldg = true; }

                // build a concatenated list of buildings to include for reporting
                if (include_bldg)
                {
                    SQL_buildings_in += (write_bldg_num.ToString() + ",");
                }
            }
            // Drops the trailing comma: buildings 1, 2 and 5 give "1,2,5", ready for the SQL IN
            // lists below.
            SQL_buildings_in = SQL_buildings_in.TrimEnd(',');

            // sql variables
            DataTable dt_tmp = new DataTable();
            string SQL_query_string;

            // create filename list
            Dictionary<string, string> hspFileNamesList = new Dictionary<string, string>();

            // Runs before any file work so the target folder is prepared before Save.
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

            // create filename
            string exportPathAndFile_fullName = GetExportPathAndFilename(yearXXYY, myConnection);

            // DotNetZip reads added files only when Save runs, so every temp file added inside
            // this block must stay on disk until Save at the end. They are deleted only after the
            // optional upload.
            using (ZipFile zip = new ZipFile())
            {
                // ORGANIZATION
                SQL_query_string = "SELECT DbBuildingNumber AS 'School_Number', DbBuildingNumber AS 'School_sis_id', '' AS 'school_state_id', '' AS 'nces_state_id', '' AS 'ceeb_code', BuildingName AS 'Name', '' AS 'School_type', '' AS 'Low_Grade', '' AS 'High_Grade' " +
                "FROM " + fullOrgsTableName + " WHERE BuildingNumber IN (" + SQL_buildings_in + ");";

                // Replaces the building table with one row per included building, laid out as
                // schools.csv. From here on every helper reads the school number from its
                // School_Number column; the empty School_type, Low_Grade and High_Grade columns
                // are filled by the next call.
                dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL_query_string, myConnection);

                // Fills type and grade span in place on dt_buildings, before the table is written
                // out and before it is passed to the other builders.
                LoadGradesAndBuildingType(dt_buildings, yearXXYY, myConnection);

                // Each of the blocks below follows the same pattern: fresh temp file, build the
                // data, write it as CSV, close, add to the zip under a fixed entry name, then
                // record the temp path.
                if (files_To_Send.schools)
                {
                    // Entry name inside the zip; the temp file keeps its random name on disk.
                    string tmpzipPathAndFile = "schools.csv";

                    string tmp_csv_name = Path.GetTempFileName();
                    // GetTempFileName has already created an empty file, which FileMode.Create
                    // truncates and reuses.
                    StreamWriter tmp_csv_file = new StreamWriter(new FileStream(tmp_csv_name, FileMode.Create));

                    // The copy, not dt_buildings itself, is handed to the writer.
                    DataTable dt_to_work_on = dt_buildings.Copy();
                    // Writes the table as comma-separated text into the temp file.
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_work_on, tmp_csv_file, ",");
                    // Closed before the zip reads it at Save, so all buffered text reaches the
                    // file.
                    tmp_csv_file.Close();

                    // Renames the entry so the archive shows schools.csv rather than the temp
                    // file's own name.
                    zip.AddFile(tmp_csv_name).FileName = tmpzipPathAndFile;
                    // Keyed by temp path: the upload receives the pairs and the cleanup loop
                    // deletes the keys. Temp paths are unique, so Add never meets a duplicate key.
                    hspFileNamesList.Add(tmp_csv_name, tmpzipPathAndFile);

                }

                // STUDENTS
                if (files_To_Send.students)
                {
                    string tmpzipPathAndFile = "students.csv";
                    string tmp_csv_name = Path.GetTempFileName();
                    StreamWriter tmp_csv_file = new StreamWriter(new FileStream(tmp_csv_name, FileMode.Create));

                    // Students are filtered by db_buildings_in from the SFTP helper, not by the
                    // preference list.
                    dt_tmp = DataAccess_thread_safe.RunSqlQuerywithDataTable(StudentsQuery(state, db_buildings_in, yearXXYY, myConnection, first_bldg_client_num), myConnection);

                    // Replaces the encrypted Student Password values with their decrypted text
                    // before the table is written.
                    DecryptPasswords(dt_tmp, true, yearXXYY, myConnection);

                    DataTable dt_to_work_on = dt_tmp.Copy();
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_work_on, tmp_csv_file, ",");
                    tmp_csv_file.Close();

                    zip.AddFile(tmp_csv_name).FileName = tmpzipPathAndFile;
                    hspFileNamesList.Add(tmp_csv_name, tmpzipPathAndFile);
                }

                // TEACHERS
                if (files_To_Send.school_staff)
                {
                    string tmpzipPathAndFile = "school_staff.csv";
                    string tmp_csv_name = Path.GetTempFileName();
                    StreamWriter tmp_csv_file = new StreamWriter(new FileStream(tmp_csv_name, FileMode.Create));

                    // Teachers linked to a building in SQL_buildings_in; the empty
                    // school_sis_id_list column is filled by FillTeacherBuildings right after.
                    SQL_query_string = "" + GetClientTeacherQuery(yearXXYY, first_bldg_client_num, dt_buildings, SQL_buildings_in);
                    dt_tmp = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL_query_string, myConnection);

                    FillTeacherBuildings(dt_tmp, SQL_buildings_in, yearXXYY, myConnection);

                    DataTable dt_to_work_on = dt_tmp.Copy();
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_work_on, tmp_csv_file, ",");
                    tmp_csv_file.Close();

                    zip.AddFile(tmp_csv_name).FileName = tmpzipPathAndFile;
                    hspFileNamesList.Add(tmp_csv_name, tmpzipPathAndFile);
                }

                // CASELOADS
                if (files_To_Send.caseloads)
                {
                    string tmpzipPathAndFile = "caseloads.csv";
                    string tmp_csv_name = Path.GetTempFileName();
                    StreamWriter tmp_csv_file = new StreamWriter(new FileStream(tmp_csv_name, FileMode.Create));

                    // Caseloads loop over the reloaded school table, one UNION branch per school.
                    SQL_query_string = "" + GetClientCaseLoadsQuery(yearXXYY, first_bldg_client_num, dt_buildings, LPAD_length);
                    dt_tmp = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL_query_string, myConnection);

                    DataTable dt_to_work_on = dt_tmp.Copy();
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_work_on, tmp_csv_file, ",");
                    tmp_csv_file.Close();

                    zip.AddFile(tmp_csv_name).FileName = tmpzipPathAndFile;
                    hspFileNamesList.Add(tmp_csv_name, tmpzipPathAndFile);
                }

                // TAGS
                if (files_To_Send.student_tags)
                {
                    string tmpzipPathAndFile = "student_tags.csv";
                    string tmp_csv_name = Path.GetTempFileName();
                    StreamWriter tmp_csv_file = new StreamWriter(new FileStream(tmp_csv_name, FileMode.Create));

                    // Tags also take the state, which chooses the ELL join.
                    SQL_query_string = "" + GetClientTagsQuery(yearXXYY, first_bldg_client_num, dt_buildings, LPAD_length, state);
                    dt_tmp = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL_query_string, myConnection);

                    DataTable dt_to_work_on = dt_tmp.Copy();
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_work_on, tmp_csv_file, ",");
                    tmp_csv_file.Close();

                    zip.AddFile(tmp_csv_name).FileName = tmpzipPathAndFile;
                    hspFileNamesList.Add(tmp_csv_name, tmpzipPathAndFile);
                }

                // GPA
                if (files_To_Send.gpa)
                {
                    string tmpzipPathAndFile = "gpa.csv";
                    string tmp_csv_name = Path.GetTempFileName();
                    StreamWriter tmp_csv_file = new StreamWriter(new FileStream(tmp_csv_name, FileMode.Create));

                    // GPA and the builders after it return finished DataTables instead of SQL
                    // text.
                    dt_tmp = GetClientGPAQuery(yearXXYY, first_bldg_client_num, dt_buildings, myConnection);

                    DataTable dt_to_work_on = dt_tmp.Copy();
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_work_on, tmp_csv_file, ",");
                    tmp_csv_file.Close();

                    zip.AddFile(tmp_csv_name).FileName = tmpzipPathAndFile;
                    hspFileNamesList.Add(tmp_csv_name, tmpzipPathAndFile);
                }

                // Class_rank
                if (files_To_Send.class_rank)
                {
                    string tmpzipPathAndFile = "class_rank.csv";
                    string tmp_csv_name = Path.GetTempFileName();
                    StreamWriter tmp_csv_file = new StreamWriter(new FileStream(tmp_csv_name, FileMode.Create));

                    // Class rank combines the preference list with per-school rank calculations.
                    dt_tmp = Class_rank_Query(dt_buildings, LPAD_length, SQL_buildings_in, yearXXYY, myConnection, first_bldg_client_num);

                    DataTable dt_to_work_on = dt_tmp.Copy();
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_work_on, tmp_csv_file, ",");
                    tmp_csv_file.Close();

                    zip.AddFile(tmp_csv_name).FileName = tmpzipPathAndFile;
                    hspFileNamesList.Add(tmp_csv_name, tmpzipPathAndFile);
                }

                // Course_master
                if (files_To_Send.coursemaster)
                {
                    string tmpzipPathAndFile = "course_master.csv";
                    string tmp_csv_name = Path.GetTempFileName();
                    StreamWriter tmp_csv_file = new StreamWriter(new FileStream(tmp_csv_name, FileMode.Create));

                    // One course list per school, read from that school's year Courses table.
                    dt_tmp = Course_Master_Query(dt_buildings, LPAD_length, SQL_buildings_in, yearXXYY, myConnection, first_bldg_client_num);

                    DataTable dt_to_work_on = dt_tmp.Copy();
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_work_on, tmp_csv_file, ",");
                    tmp_csv_file.Close();

                    zip.AddFile(tmp_csv_name).FileName = tmpzipPathAndFile;
                    hspFileNamesList.Add(tmp_csv_name, tmpzipPathAndFile);
                }

                // student_courses
                if (files_To_Send.student_courses)
                {
                    string tmpzipPathAndFile = "student_courses.csv";
                    string tmp_csv_name = Path.GetTempFileName();
                    StreamWriter tmp_csv_file = new StreamWriter(new FileStream(tmp_csv_name, FileMode.Create));

                    // Current-year schedules plus four earlier years of transcript rows.
                    dt_tmp = Student_Courses_Query(dt_buildings, LPAD_length, SQL_buildings_in, yearXXYY, myConnection, first_bldg_client_num);

                    DataTable dt_to_work_on = dt_tmp.Copy();
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_work_on, tmp_csv_file, ",");
                    tmp_csv_file.Close();

                    zip.AddFile(tmp_csv_name).FileName = tmpzipPathAndFile;
                    hspFileNamesList.Add(tmp_csv_name, tmpzipPathAndFile);
                }

                // Excused_Absence_Count
                if (files_To_Send.excused_absence_count)
                {
                    string tmpzipPathAndFile = "excused_absence_count.csv";
                    string tmp_csv_name = Path.GetTempFileName();
                    StreamWriter tmp_csv_file = new StreamWriter(new FileStream(tmp_csv_name, FileMode.Create));

                    // Shares its builder with the unexcused file; each call recomputes attendance
                    // for every school.
                    dt_tmp = Excused_Absence_Count_Query(dt_buildings, LPAD_length, SQL_buildings_in, yearXXYY, myConnection, first_bldg_client_num);

                    DataTable dt_to_work_on = dt_tmp.Copy();
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_work_on, tmp_csv_file, ",");
                    tmp_csv_file.Close();

                    zip.AddFile(tmp_csv_name).FileName = tmpzipPathAndFile;
                    hspFileNamesList.Add(tmp_csv_name, tmpzipPathAndFile);
                }

                // Unexcused_Absence_Count
                if (files_To_Send.unexcused_absence_count)
                {
                    string tmpzipPathAndFile = "unexcused_absence_count.csv";
                    string tmp_csv_name = Path.GetTempFileName();
                    StreamWriter tmp_csv_file = new StreamWriter(new FileStream(tmp_csv_name, FileMode.Create));

                    // Same builder as the excused file, asked for the unexcused count.
                    dt_tmp = Unexcused_Absence_Count_Query(dt_buildings, LPAD_length, SQL_buildings_in, yearXXYY, myConnection, first_bldg_client_num);

                    DataTable dt_to_work_on = dt_tmp.Copy();
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_work_on, tmp_csv_file, ",");
                    tmp_csv_file.Close();

                    zip.AddFile(tmp_csv_name).FileName = tmpzipPathAndFile;
                    hspFileNamesList.Add(tmp_csv_name, tmpzipPathAndFile);
                }

                // Attendance_Percentage
                if (files_To_Send.attendance_percentage)
                {
                    string tmpzipPathAndFile = "attendance_percentage.csv";
                    string tmp_csv_name = Path.GetTempFileName();
                    StreamWriter tmp_csv_file = new StreamWriter(new FileStream(tmp_csv_name, FileMode.Create));

                    // Runs the attendance pipeline again to get a percentage per student.
                    dt_tmp = Attendance_Percentage_Query(dt_buildings, LPAD_length, SQL_buildings_in, yearXXYY, myConnection, first_bldg_client_num);

                    DataTable dt_to_work_on = dt_tmp.Copy();
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_work_on, tmp_csv_file, ",");
                    tmp_csv_file.Close();

                    zip.AddFile(tmp_csv_name).FileName = tmpzipPathAndFile;
                    hspFileNamesList.Add(tmp_csv_name, tmpzipPathAndFile);
                }

                // Act
                if (files_To_Send.act)
                {
                    string tmpzipPathAndFile = "act.csv";
                    string tmp_csv_name = Path.GetTempFileName();
                    StreamWriter tmp_csv_file = new StreamWriter(new FileStream(tmp_csv_name, FileMode.Create));

                    // ACT scores, filtered by db_buildings_in.
                    dt_tmp = DataAccess_thread_safe.RunSqlQuerywithDataTable(ACT_Query(state, db_buildings_in, yearXXYY, myConnection, first_bldg_client_num), myConnection);
                    DataTable dt_to_work_on = dt_tmp.Copy();
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_work_on, tmp_csv_file, ",");
                    tmp_csv_file.Close();

                    zip.AddFile(tmp_csv_name).FileName = tmpzipPathAndFile;
                    hspFileNamesList.Add(tmp_csv_name, tmpzipPathAndFile);
                }

                // guardians
                if (files_To_Send.guardians)
                {
                    string tmpzipPathAndFile = "guardians.csv";
                    string tmp_csv_name = Path.GetTempFileName();
                    StreamWriter tmp_csv_file = new StreamWriter(new FileStream(tmp_csv_name, FileMode.Create));

                    // Guardians, filtered by db_buildings_in.
                    dt_tmp = DataAccess_thread_safe.RunSqlQuerywithDataTable(GuardiansQuery(db_buildings_in, yearXXYY, myConnection, first_bldg_client_num), myConnection);

                    DataTable dt_to_work_on = dt_tmp.Copy();
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_to_work_on, tmp_csv_file, ",");
                    tmp_csv_file.Close();

                    zip.AddFile(tmp_csv_name).FileName = tmpzipPathAndFile;
                    hspFileNamesList.Add(tmp_csv_name, tmpzipPathAndFile);
                }

                // Writes the archive to the path from GetExportPathAndFilename; only now are the
                // temp files read.
                zip.Save(exportPathAndFile_fullName);
            }
            // The upload runs after the zip exists and before the temp files are removed, since it
            // receives both the archive path and the map from temp path to entry name.
            if (ftp_creds.isFtpEnabled)
            {
                SFTP_Exports.UploadFilesToSFTPServer(yearXXYY, myConnection, ftp_creds, IntegrationWorkingIn, hspFileNamesList, exportPathAndFile_fullName);
            }

            // clear memory by deleting temp files
            List<string> hspList = new List<string>(hspFileNamesList.Keys);
            // Iterates a copied key list; each temp file is deleted whether or not an upload took
            // place.
            foreach (string file in hspList)
            {
                FileInfo deleteFile = new FileInfo(file);
                deleteFile.Delete();
            }

            // Same path that IsTimeToCreateExport checks for this year.
            return exportPathAndFile_fullName;
        }

        /// <summary>
        /// Pass-through to Default_StudentsQuery with the same arguments.
        /// </summary>
        protected string StudentsQuery
        (
            string state
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            return Default_StudentsQuery(state, db_buildings_in, yearXXYY, myConnection, first_bldg_client_num);
        }

        /// <summary>
        /// One row per student: members only, grade 98 excluded, buildings in db_buildings_in, and
        /// grades 7 to 12 only for client numbers 1098 and 1621. The inner joins to the contact
        /// reference (RecordType 1), Contacts and StuContactRefOther can yield several rows per
        /// student; GROUP BY StudentID folds them into one. A student with no row in any of the
        /// three is left out.
        /// </summary>
        protected string Default_StudentsQuery
        (
            string state
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            // Year-specific students table; the contact tables are not split by year.
            string fullStudentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string fullStuContRefTableName = "StuContactRef";
            string fullContactsTableName = "Contacts";
            string fullStuContRefOtherTableName = "StuContactRefOther";

            // State-ID column expression chosen for the state by the shared utility.
            string fullStateColumName = Utilities.getStateIDColumn(state);

            string sqlExtraGradeWhere = "";
            // Both listed client numbers get the same grade limit; other clients get no extra
            // clause.
            if (first_bldg_client_num == 1098)
            {
                sqlExtraGradeWhere = "AND s.Grade IN (7,8,9,10,11,12) ";
            }
            else if (first_bldg_client_num == 1621)
            {
                sqlExtraGradeWhere = "AND s.Grade IN (7,8,9,10,11,12) ";
            }


            // class_Year and original_expected_graduation_Year both take the first four characters
            // of GraduationDate, or an empty string when it is NULL. The Student Password alias
            // must stay equal to the column name that DecryptPasswords reads.
            return "SELECT " + 
            "s.StudentID AS 'Student_sis_id', " +
            "s.StudentID AS 'Student_number', " +
            fullStateColumName + " AS 'student_state_id', " +
            "s.FirstName AS 'First_name', " +
            "IFNULL(s.MiddleName,'') AS 'Middle_name', " +
            "s.LastName AS 'Last_name', " +
            "s.gender AS 'Gender', " +
            "IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%Y-%m-%d'),'') AS 'birthday', " +
            "s.Grade AS 'Grade_year', " +
            "IFNULL(LEFT(scro.GraduationDate,4),'') AS 'class_Year', " +
            "IFNULL(LEFT(scro.GraduationDate,4),'') AS 'original_expected_graduation_Year', " +

            "s.DbBuildingNumber AS 'school_sis_id', " +

            "IFNULL(scro.EmailAddress,'') AS 'Email', " +
            "scro.StudentPassword AS 'Student Password' " +
            "FROM " + fullStudentsTableName + " s " +
            "JOIN " + fullStuContRefTableName + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1 " +
            "JOIN " + fullContactsTableName + " c ON c.FamRefNum = scr.FamRefNum " +
            "JOIN " + fullStuContRefOtherTableName + " scro ON scro.StuRefNum = s.StuRefNum " +
            "WHERE s.IsMember = 1 AND s.Grade != 98 AND s.DbBuildingNumber IN (" + db_buildings_in + ") " + sqlExtraGradeWhere +
            "GROUP BY s.StudentID";
        }

        /// <summary>
        /// Pass-through to SQL_teacher_Query.
        /// </summary>
        protected string GetClientTeacherQuery
        (
            string yearXXYY
            , int first_bldg_client_num
            , DataTable dt_buildings
            , string SQL_buildings_in
        )
        {
            return SQL_teacher_Query(yearXXYY, dt_buildings, SQL_buildings_in);
        }

        /// <summary>
        /// Builds two SELECTs joined by UNION. The first keeps teachers with more than one matching
        /// row in the teacher-building table for the listed buildings, the second those with
        /// exactly one, so every teacher with at least one listed building appears in one branch.
        /// Teacher, first name, last name and email must be non-empty. Teacher 7 becomes Staff_ID
        /// "T007" with staff_sis_id "007". The final ORDER BY sorts the whole UNION result.
        /// </summary>
        protected string SQL_teacher_Query
        (
            string yearXXYY
            , DataTable dt_buildings
            , string SQL_buildings_in
        )
        {
            string SQL_query = "";

            string fullTeachersTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

            // Teacher to Building table
            string fullTeachersBuildingsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

            // 0 = teachers in more than one building, 1 = teachers in a single building
            for (int teacher_type = 0; teacher_type < 2; teacher_type++)
            {
                // Adds UNION only between the two branches, never before the first.
                if (!string.IsNullOrEmpty(SQL_query))
                {
                    SQL_query += " UNION ";
                }

                // open up teacher select
                SQL_query = SQL_query +
                    "SELECT " +
                    // staff ids via various methods
                    "CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS 'Staff_ID', " +
                    "LPAD(t.TeacherNumber, 3, '0') AS 'staff_sis_id', " +
                    "LPAD(t.TeacherNumber, 3, '0') AS 'teacher_number', " +
                    "t.FirstName AS 'First_name', " +
                    "t.LastName AS 'Last_name', " +
                    "'Teacher' AS 'position', " +
                    "'Teacher' AS 'role', " +
                    "'' AS 'formal_alias', " +

                    "t.Email AS 'email', " +
                    "'' AS 'phone_number', " +

                    "'' AS 'reports_to', " +
                    "'school' AS 'access_type', " +
                    "'' AS 'school_sis_id_list', " +
                    "'' AS 'grades' " +

                    "FROM " + fullTeachersTableName + " t " +

                    "JOIN " + fullTeachersBuildingsTableName + " tb " +
                    "ON tb.TeacherNumber = t.TeacherNumber " +

                    "WHERE t.Teacher != '' AND t.LastName != '' AND t.FirstName != '' " +
                    "AND t.Email <> '' " +
                    "AND tb.BuildingNumber IN (" + SQL_buildings_in + ") " +
                    "GROUP BY t.TeacherNumber ";

                // COUNT(*) counts the teacher's joined building rows left after the building
                // filter.
                if (teacher_type == 0)
                {
                    SQL_query +=
                        "HAVING COUNT(*) > 1 ";
                }
                else
                {
                    SQL_query +=
                        "HAVING COUNT(*) = 1 ";
                }
            }

            // sort by staff ids
            SQL_query +=
                "ORDER BY Staff_ID ";

            return SQL_query;
        }

        /// <summary>
        /// Pass-through to SQL_CaseLoads_Query.
        /// </summary>
        protected string GetClientCaseLoadsQuery
        (
            string yearXXYY
            , int first_bldg_client_num
            , DataTable dt_buildings
            , int LPAD_length
        )
        {
            return SQL_CaseLoads_Query(yearXXYY, dt_buildings, LPAD_length, first_bldg_client_num);
        }

        /// <summary>
        /// One UNION branch per school in dt_buildings, pairing member students (grade 98 excluded,
        /// plus the 1098/1621 grade limit) with the teacher whose TeacherNumber equals the
        /// student's Homeroom. Staff_ID uses the same "T" plus three-digit padding as the staff
        /// file, so homeroom 12 gives "T012" and lines up with school_staff.csv. Students whose
        /// homeroom has no teacher row drop out of the inner join, and UNION removes repeated rows.
        /// </summary>
        protected string SQL_CaseLoads_Query
        (
            string yearXXYY
            , DataTable dt_buildings
            , int LPAD_length
            , int first_bldg_client_num
        )
        {
            string SQL_query = "";

            string fullStudentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            string fullTeachersTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

            // run through bldgs
            string db_building_number = "";

            string sqlExtraGradeWhere = "";

            if (first_bldg_client_num == 1098)
            {
                sqlExtraGradeWhere = "AND s.Grade IN (7,8,9,10,11,12) ";
            }
            else if (first_bldg_client_num == 1621)
            {
                sqlExtraGradeWhere = "AND s.Grade IN (7,8,9,10,11,12) ";
            }
            
            // The column is read as school_number; DataRow name lookup falls back to a
            // case-insensitive match, so it finds School_Number.
            foreach (DataRow row in dt_buildings.Rows)
            {
                // for each building, find the students
                db_building_number = row["school_number"].ToString();

                if (!string.IsNullOrEmpty(SQL_query))
                {
                    SQL_query += " UNION ";
                }

                SQL_query = SQL_query + "SELECT s.StudentID AS 'student_number', " +
                    "CONCAT('T', LPAD(s.Homeroom, 3, '0')) AS 'Staff_ID', " +
                    "CONCAT(t.Teacher ,' Advisory') AS 'caseload_name', " +
                    "'Advisory Group' AS 'caseload_category' " +

                    "FROM " + fullStudentsTableName + " s " +
                    "JOIN " + fullTeachersTableName + " t " +
                        "ON t.TeacherNumber = s.Homeroom " +

                    "WHERE s.DbBuildingnumber = " + db_building_number + " AND s.grade != 98 " + sqlExtraGradeWhere +
                    "AND s.ismember = 1 ";
            }

            return SQL_query;
        }

        /// <summary>
        /// Pass-through to SQL_Tags_Query.
        /// </summary>
        protected string GetClientTagsQuery
        (
            string yearXXYY
            , int first_bldg_client_num
            , DataTable dt_buildings
            , int LPAD_length
            , string state
        )
        {
            return SQL_Tags_Query(yearXXYY, dt_buildings, LPAD_length, state, first_bldg_client_num);
        }

        /// <summary>
        /// Per school, two branches. SPED rows are members of that school whose Marss record has
        /// SpecialEdEvalStatus in (4,6,7) and PrimaryDisability outside (0,54). ELL rows are
        /// students with LEPPart = 1, joined through the state's ELL clause. The ELL branch filters
        /// only on LEPPart and the grade clause, so every school's iteration yields the same ELL
        /// rows, which UNION then collapses. UNION takes its column names from the first SELECT, so
        /// the ELL branch's student_sis_id alias comes out as student_number.
        /// </summary>
        protected string SQL_Tags_Query
        (
            string yearXXYY
            , DataTable dt_buildings
            , int LPAD_length
            , string state
            , int first_bldg_client_num
        )
        {
            string SQL_query = "";

            string fullStudentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            string fullMarssTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);

            // Empty for states other than MN, IA, NE and WI; the ELL rows then come straight from
            // Students.
            string sqlELLCategoryJoin = GetStateSpecificELLJoin(state, yearXXYY);

            string sqlExtraGradeWhere = "";
            string sqlExtraGradeWhere2 = "";

            // The two clause strings are built the same way, one for each branch.
            if (first_bldg_client_num == 1098)
            {
                string gradeWhere = "s.Grade IN (7,8,9,10,11,12) ";
                sqlExtraGradeWhere = "AND " + gradeWhere;
                sqlExtraGradeWhere2 = "AND " + gradeWhere;
            }
            else if (first_bldg_client_num == 1621)
            {
                string gradeWhere = "s.Grade IN (7,8,9,10,11,12) ";
                sqlExtraGradeWhere = "AND " + gradeWhere;
                sqlExtraGradeWhere2 = "AND " + gradeWhere;
            }

            // run through bldgs
            string db_building_number = "";
            
            foreach (DataRow row in dt_buildings.Rows)
            {
                // for each building, find the students
                db_building_number = row["school_number"].ToString();

                // UNION is placed only between the schools' branch pairs.
                if (!string.IsNullOrEmpty(SQL_query))
                {
                    SQL_query += " UNION ";
                }

                // IEPs
                SQL_query = SQL_query + "SELECT s.StudentID AS 'student_number', 'SPED' AS 'name', 'Special Education' AS 'detailed_name', 'Special Education' AS 'description', '' AS 'is_sensitive' " +
                    "FROM " + fullStudentsTableName + " s " +
                    "JOIN " + fullMarssTableName + " marss ON marss.StuRefNum = s.StuRefNum " +
                    "WHERE s.DbBuildingnumber = " + db_building_number + " AND s.grade != 98 AND s.ismember = 1 " +
                    "AND marss.SpecialEdEvalStatus IN (4,6,7) AND marss.PrimaryDisability NOT IN (0,54) " + sqlExtraGradeWhere + 
                    "UNION " +
                    "SELECT s.StudentID AS 'student_sis_id', 'ELL' AS 'name', 'English Learners' AS 'detailed_name', 'English Learners' AS 'description', '' AS 'is_sensitive' " +
                    "FROM " + fullStudentsTableName + " s " + sqlELLCategoryJoin +
                    "WHERE s.LEPPart = 1 " + sqlExtraGradeWhere2;

            }

            return SQL_query;
        }

        /// <summary>
        /// Pass-through to SQL_GPA_DataTable.
        /// </summary>
        protected DataTable GetClientGPAQuery
        (
            string yearXXYY
            , int first_bldg_client_num
            , DataTable dt_buildings
            , MySqlConnection myConnection
        )
        {
            return SQL_GPA_DataTable(yearXXYY, first_bldg_client_num, dt_buildings, myConnection);
        }

        /// <summary>
        /// Starts from every StuContactRefOther row joined to its student, with no membership or
        /// building test; the only condition is the 1098/1621 grade limit, written with WHERE
        /// because it is the query's sole condition. GetStudentCalculations then fills the weighted
        /// and unweighted values. StuRefNum is kept until those lookups finish and removed
        /// afterwards; the denominator columns stay empty.
        /// </summary>
        protected DataTable SQL_GPA_DataTable
        (
            string yearXXYY
            , int first_bldg_client_num
            , DataTable dt_buildings
            , MySqlConnection myConnection
        )
        {
            string fullStuContRefOther_tableName = "StuContactRefOther";
            string fullStudents_tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // Holds the fall year, e.g. "2024" for yearXXYY "2425"; GetStudentCalculations
            // compares transcript years against this value.
            string tYear_as_of_spring = GetYearAsOfFall(yearXXYY);

            string sqlExtraGradeWhere = "";
            if (first_bldg_client_num == 1098)
            {
                sqlExtraGradeWhere = "WHERE s.Grade IN (7,8,9,10,11,12) ";
            }
            else if (first_bldg_client_num == 1621)
            {
                sqlExtraGradeWhere = "WHERE s.Grade IN (7,8,9,10,11,12) ";
            }


            // The four GPA columns start as empty strings and are filled later only for students
            // found in the transcript pass.
            DataTable dt_students = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.StudentID AS 'student_number', " +
                "'' AS 'numerator_unweighted', " +
                "'' AS 'denominator_unweighted', " +
                "'' AS 'numerator_weighted', " +
                "'' AS 'denominator_weighted' " +
                "FROM " + fullStuContRefOther_tableName + " scro " +
                "JOIN " + fullStudents_tableName + " s " +
                "ON s.StuRefNum = scro.StuRefNum " +
                sqlExtraGradeWhere + ";", myConnection);

            // run through bldgs to calculate gpa
            GetStudentCalculations(tYear_as_of_spring, first_bldg_client_num, dt_students, dt_buildings, myConnection, yearXXYY);

            // cleanup
            dt_students.Columns.Remove("StuRefNum");

            // Returns student_number and the four numerator and denominator columns.
            return dt_students;
        }

        /// <summary>
        /// Pass-through to Default_class_rank_Query.
        /// </summary>
        protected DataTable Class_rank_Query
        (
            DataTable dt_buildings
            , int LPAD_length
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            return Default_class_rank_Query(dt_buildings, LPAD_length, db_buildings_in, yearXXYY, myConnection, first_bldg_client_num);
        }

        /// <summary>
        /// Loads the candidate students, then asks Grades.CalculateClassRankMultipleGrades to rank
        /// every distinct grade of each school (98 excluded) and gathers the results in dt_results.
        /// A student whose StuRefNum has a rank row gets student_rank filled; everyone else keeps
        /// the empty string, as do rank_type, start_date and end_date for all rows.
        /// </summary>
        protected DataTable Default_class_rank_Query
        (
            DataTable dt_buildings
            , int LPAD_length
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            string fullStudentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string fullStuContRefTableName = "StuContactRef";

            string sqlExtraGradeWhere = "";
            if (first_bldg_client_num == 1098)
            {
                sqlExtraGradeWhere = "AND s.Grade IN (7,8,9,10,11,12) ";
            }
            else if (first_bldg_client_num == 1621)
            {
                sqlExtraGradeWhere = "AND s.Grade IN (7,8,9,10,11,12) ";
            }

            // total_students counts every row of the year's Students table with the same grade,
            // with no building or membership filter.
            DataTable dt_students = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, s.StudentID AS 'Student_number', " +
                "'' AS 'rank_type', " +
                "'' AS 'student_rank', " +
                "(SELECT COUNT(stuRefNum) FROM " + fullStudentsTableName + " WHERE Grade = s.Grade) AS 'total_students', " +
                "'weighted' AS 'rank_weighting', " +
                "'' AS 'start_date', " +
                "'' AS 'end_date' " +

                "FROM " + fullStudentsTableName + " s " +
                
                "JOIN " + fullStuContRefTableName + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1 " +
                
                "WHERE s.IsMember = 1 AND s.Grade != 98 AND s.DbBuildingNumber IN (" + db_buildings_in + ") " + sqlExtraGradeWhere +
                "GROUP BY s.StudentID", myConnection);

            // Starts with no columns; the first Merge brings in the schema of the calculated
            // table.
            DataTable dt_results = new DataTable();
            DataTable dt_results_calcd = new DataTable();
            // Fall year as a number, e.g. 2024 for "2425", passed to the rank calculation.
            int year_as_of_fall = Convert.ToInt32(GetYearAsOfFall(yearXXYY));
            foreach (DataRow row in dt_buildings.Rows)
            {
                int db_building_num = Convert.ToInt32(row["school_number"]);

                // Grade values loaded for this school under the graduation-date grade definition
                // ID.
                DataTable dt_grades = Grades.LoadSysInfoGradeValues((short)(Grades.SpecialIDsFromSysInfo_Grades.SysInfo_GraduationDateGradeDefID), yearXXYY, db_building_num, myConnection);

                // Ranks the school's distinct grades (98 excluded, in grade order), passing the
                // client number, school number and fall year along with fixed options.
                dt_results_calcd = Grades.CalculateClassRankMultipleGrades(
                    DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT Grade FROM " + fullStudentsTableName + " WHERE DbBuildingNumber = " + db_building_num.ToString() + " AND Grade <> 98 ORDER BY Grade;", myConnection), 
                    dt_grades, 
                    1, 
                    first_bldg_client_num, 
                    db_building_num.ToString(), 
                    0, 
                    year_as_of_fall, 
                    true, 
                    yearXXYY, myConnection, false);

                    // Collects ranks from all schools, so a student's rank is found by StuRefNum
                    // whatever school computed it.
                    dt_results.Merge(dt_results_calcd);
            }

            // Fills ranks into the student rows, which still hold StuRefNum at this point.
            foreach (DataRow stu in dt_students.Rows)
            {
                string stuNum = stu["StuRefNum"].ToString();
                // Numeric filter such as StuRefNum = 123; only the first match is used.
                DataRow[] result = dt_results.Select("StuRefNum = " + stuNum);

                if (result.Length > 0)
                {
                    string theRank = result[0]["ClassRank"].ToString();
                    if (theRank != "Unable to Rank")
                    {
                        // Keeps the text before the first '/', so "12/250" becomes "12"; a rank
                        // reading "Unable to Rank" leaves the column empty.
                        string[] rankPieces = theRank.Split('/');
                        stu["student_rank"] = rankPieces[0];
                    }
                }
            }


            // cleanup
            dt_students.Columns.Remove("StuRefNum");

            return dt_students;
        }

        /// <summary>
        /// Pass-through to Default_course_master_Query.
        /// </summary>
        protected DataTable Course_Master_Query
        (
            DataTable dt_buildings
            , int LPAD_length
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            return Default_course_master_Query(dt_buildings, LPAD_length, db_buildings_in, yearXXYY, myConnection, first_bldg_client_num);
        }

        /// <summary>
        /// One UNION branch per school, reading that school's Courses table for the year and
        /// skipping courses with an empty or NULL name. sis_course_id pads the school to three
        /// digits and the course number to four, so school 5 with course 42 gives "0050042".
        /// Credits divide Weight by 2 for CourseTermType 1 and by 3 for type 17, so Weight 1 with
        /// type 1 shows "0.500". terms_available maps each term type to a list and falls back to
        /// "1,2".
        /// </summary>
        protected DataTable Default_course_master_Query
        (
            DataTable dt_buildings
            , int LPAD_length
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            string sql_query = "";
            string current_course_table;

            foreach (DataRow building in dt_buildings.Rows)
            {
                string this_db_building_number = building["school_number"].ToString();

                // Course tables are split by year and by school number.
                current_course_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, Convert.ToInt32(this_db_building_number));

                string getCourseID = "c.UserCourseID AS course_id ";

                // For client 7170 course_id repeats the sis_course_id formula; every other client
                // uses UserCourseID.
                if (first_bldg_client_num == 7170) 
                { 
                    getCourseID = "CONCAT(LPAD('" + this_db_building_number + "',3,'0'),LPAD(c.CourseNum,4,'0')) AS course_id "; 
                }

                // UNION goes only between school branches.
                if (!string.IsNullOrEmpty(sql_query))
                {
                    sql_query += " UNION ";
                }

                // school_sis_id_list holds just this school's number as text.
                sql_query += "SELECT '" + this_db_building_number + "' AS school_sis_id_list" +
                ",CONCAT(LPAD('" + this_db_building_number + "',3,'0'),LPAD(c.CourseNum,4,'0')) AS sis_course_id" +
                ",IFNULL(c.SCEDCode,'') AS state_course_id" +
                ",c.CourseName AS name" +
                ",'' AS subject" +
                ",c.CourseComment AS description" +
                ",(CASE WHEN c.CourseTermType=1 THEN FORMAT(c.Weight/2,3) WHEN c.CourseTermType=17 THEN FORMAT(c.Weight/3,3) ELSE FORMAT(c.Weight,3) END) AS credits" +
                ",'' AS length" +
                ",'0' AS grade_lower" +
                ",'12' AS grade_upper" +
                ",(CASE WHEN c.CourseTermType IN (1,2) THEN '1,2' WHEN c.CourseTermType=4 THEN '1,2,3,4' WHEN c.CourseTermType IN (8,17) THEN '1,2,3' WHEN c.CourseTermType=11 THEN '1,2,3,4,5,6' WHEN c.CourseTermType=35 THEN '1' ELSE '1,2' END) AS terms_available" +
                ",'' AS tags" +
                ",'' AS enrollment_notes" +
                ",'' AS elective_eligibility" +
                ",'' AS alternate_eligibility" +
                ",'' AS max_completions_for_credit" +
                ",'' AS equivalent_course_ids" +
                ",'' AS part_of_sequence" +
                ",'' AS other_courses_in_sequence" +
                ",'' AS term_in_sequence" +
                ",'' AS requestable_by_student" +
                ",'' AS credit_group, " + 
                getCourseID +
                "FROM " + current_course_table + " c WHERE c.CourseName <> '' AND c.CourseName IS NOT NULL ";
            }

            // Terminates the combined statement once, after all branches.
            sql_query += ";";

            DataTable dt_course_master = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_query, myConnection);

            return dt_course_master;
        }

        /// <summary>
        /// Pass-through to Default_student_courses_Query.
        /// </summary>
        protected DataTable Student_Courses_Query
        (
            DataTable dt_buildings
            , int LPAD_length
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            return Default_student_courses_Query(dt_buildings, LPAD_length, db_buildings_in, yearXXYY, myConnection, first_bldg_client_num);
        }

        /// <summary>
        /// Builds one large UNION in two passes. The first pass takes this year's scheduled
        /// sections per school for member students in grades 9 to 12, with no grade and no awarded
        /// credit yet. The second pass walks the four earlier years per school through that
        /// school's transcript tables, adding fall, spring and transfer rows with the grade earned
        /// and credit awarded. Every branch keeps the same columns in the same order, since UNION
        /// lines columns up by position.
        /// </summary>
        protected DataTable Default_student_courses_Query
        (
            DataTable dt_buildings
            , int LPAD_length
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            // Term table shared by all years; transcript rows join it by TermCode so they can be
            // split into the fall and spring branches.
            string fullSemName = "Static_Terms";

            string current_students_Table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string current_schedulegrades_Table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            // Spring year, e.g. "2025" for "2425", used as school_year on current rows; the second
            // pass reassigns it for each earlier year.
            string tYear_as_of_spring = GetYearAsOfSpring(yearXXYY);

            string sql_query = "";
            string current_course_Table;
            string current_courseSections_Table;
            string current_tGrade_Table;
            string current_tCourse_Table;
            string current_tStudent_Table;

            int loop_draw_building;
            int this_db_building_num;
            int loop_year;
            string string_year;

            // current year
            foreach (DataRow student_building in dt_buildings.Rows)
            {
                // Current-year pass: one pair of branches per school.
                loop_draw_building = Convert.ToInt32(student_building["school_number"]);

                // build the current table names
                current_course_Table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, loop_draw_building);
                current_courseSections_Table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, loop_draw_building);

                // The trailing comma is part of the fragment because it sits in the middle of the
                // column list.
                string getCourseID = "c.UserCourseID AS course_id, ";
                if (first_bldg_client_num == 7170) 
                {
                    getCourseID = "CONCAT(LPAD('" + loop_draw_building + "',3,'0'),LPAD(c.CourseNum,4,'0')) AS course_id, ";
                }

                // UNION goes only between branches, never before the first.
                if (!string.IsNullOrEmpty(sql_query))
                {
                    sql_query += " UNION ";
                }

                // get all Semester courses
                sql_query = sql_query + 
                    "SELECT s.StudentID AS Student_number, " +
                    "CONCAT(LPAD('" + loop_draw_building.ToString() + "',3,'0'),LPAD(c.CourseNum,4,'0')) AS sis_course_id, " +
                    "c.CourseName AS course_name, " +
                    "'' AS course_subject, " +

                    "'" + tYear_as_of_spring + "' AS school_year, " +
                    "s.Grade AS grade_year, " +
                    "'1' AS academic_term, " +
                    "'' AS credit_awarded, " +
                    "(CASE WHEN c.CourseTermType=1 THEN FORMAT(c.Weight/2,3) WHEN c.CourseTermType=17 THEN FORMAT(c.Weight/3,3) ELSE FORMAT(c.Weight,3) END) AS credit_remaining_possible, " +
                    "'' AS grade_achieved, " +
                    "'' AS outside_credit_type, " +
                    getCourseID + 
                    "'0' AS transfer_course " +

                    "FROM " + current_students_Table + " s " +
                    "JOIN " + current_schedulegrades_Table + " sg ON sg.StuRefNum = s.StuRefNum " +
                    "JOIN " + current_courseSections_Table + " cs ON cs.SectionID = sg.Sections AND cs.CourseNum = sg.Courses " +
                    "JOIN " + current_course_Table + " c ON c.CourseNum = cs.CourseNum " +
                    "WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.Grade IN (9,10,11,12) " + 
                    "AND cs.TermCode IN (1,2,4,5,8,9,11,12,13,17) " +
                    "AND s.DbBuildingNumber = " + loop_draw_building.ToString() + " ";

                // Second branch for the same school: identical columns except academic_term '2'
                // and the NOT IN test on TermCode, so a section with a listed code falls into the
                // first branch and any other code into this one.
                sql_query = sql_query +
                    "UNION " +

                    "SELECT s.StudentID AS Student_number, " +
                    "CONCAT(LPAD('" + loop_draw_building.ToString() + "',3,'0'),LPAD(c.CourseNum,4,'0')) AS sis_course_id, " +
                    "c.CourseName AS course_name, " +
                    "'' AS course_subject, " +

                    "'" + tYear_as_of_spring + "' AS school_year, " +
                    "s.Grade AS grade_year, " +
                    "'2' AS academic_term, " +
                    "'' AS credit_awarded, " +
                    "(CASE WHEN c.CourseTermType=1 THEN FORMAT(c.Weight/2,3) WHEN c.CourseTermType=17 THEN FORMAT(c.Weight/3,3) ELSE FORMAT(c.Weight,3) END) AS credit_remaining_possible, " +
                    "'' AS grade_achieved, " +
                    "'' AS outside_credit_type, " +
                    getCourseID +
                    "'0' AS transfer_course " +

                    "FROM " + current_students_Table + " s " +
                    "JOIN " + current_schedulegrades_Table + " sg ON sg.StuRefNum = s.StuRefNum " +
                    "JOIN " + current_courseSections_Table + " cs ON cs.SectionID = sg.Sections AND cs.CourseNum = sg.Courses " +
                     "JOIN " + current_course_Table + " c ON c.CourseNum = cs.CourseNum " +
                    "WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.Grade IN (9,10,11,12) " + 
                    "AND cs.TermCode NOT IN (1,2,4,5,8,9,11,12,13,17) " +
                    "AND s.DbBuildingNumber = " + loop_draw_building.ToString() + " ";
                 }

                // now start building back in the years
                foreach (DataRow student_building in dt_buildings.Rows)
                {
                    // Earlier-year pass; runs after every school's current-year branches.
                    loop_draw_building = Convert.ToInt32(student_building["school_number"]);

                    // loop_year runs 1 to 4, one step per earlier year.
                    for (loop_year = 1; loop_year < 5; loop_year++)
                    {
                        // Subtracts a number built from loop_year, "0" and loop_year from the year
                        // code: for "2425", loop_year 1 subtracts 101 giving 2324, and loop_year 3
                        // subtracts 303 giving 2122. The value is a year code despite the
                        // variable's name.
                        this_db_building_num = (Convert.ToInt32(yearXXYY) - Convert.ToInt32(loop_year.ToString() + "0" +
                            loop_year.ToString()));

                        // Year code as text, for the spring-year lookup below.
                        string_year = this_db_building_num.ToString();

                        // build the current table names
                        current_tGrade_Table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", loop_draw_building); 
                        // Transcript tables are split only by school; the year is chosen through
                        // ts.Year in each WHERE clause.
                        current_tCourse_Table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", loop_draw_building);
                        current_tStudent_Table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", loop_draw_building);
                        current_course_Table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", string_year, loop_draw_building);
                        current_courseSections_Table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", string_year, loop_draw_building);

                        // Spring year of the earlier year code, e.g. "2324" gives "2024"; it is
                        // both the school_year label and the ts.Year filter.
                        tYear_as_of_spring = GetYearAsOfSpring(string_year);

                        string getCourseID = "c.UserCourseID AS course_id, ";
                        if (first_bldg_client_num == 7170)
                        {
                            getCourseID = "CONCAT(LPAD('" + loop_draw_building + "',3,'0'),LPAD(c.CourseNum,4,'0')) AS course_id, ";
                        }

                        // Three branches follow for each school and year: non-transfer rows with a
                        // listed term code as term 1, other non-transfer rows as term 2, and
                        // transfer rows as term 1 with no term test. All of them skip GradeNumber
                        // 0. grade_year subtracts loop_year from the current grade, so an 11th
                        // grader shows grade 9 for loop_year 2. credit_awarded is
                        // CourseWeight/Divisor, or '0' when GradeValue is 0.000.
                        if (!string.IsNullOrEmpty(sql_query))
                        {
                            sql_query += " UNION ";
                        }

                        // Marking Period Grades - fall
                        sql_query = sql_query +
                            "SELECT s.StudentID AS Student_number, " +
                            "CONCAT(LPAD('" + loop_draw_building.ToString() + "',3,'0'),LPAD(c.CourseNum,4,'0')) AS sis_course_id, " +
                            "c.CourseName AS course_name, " +
                            "'' AS course_subject, " +

                            "'" + tYear_as_of_spring + "' AS school_year, " +
                            "(s.Grade - " + loop_year.ToString() + ") AS grade_year, " +
                            "'1' AS academic_term, " +
                            
                            "(CASE WHEN tg.GradeValue <> 0.000 THEN CAST((c.CourseWeight / c.Divisor) AS DECIMAL(10,3)) ELSE '0' END) AS credit_awarded, " +
                            "CAST((c.CourseWeight / c.Divisor) AS DECIMAL(10,3)) AS credit_remaining_possible, " +
                       
                            "tg.GradeName AS grade_achieved, " +
                            "'' AS outside_credit_type, " +
                            getCourseID +
                            "ts.IsTransferGrade AS transfer_course " +

                            "FROM " + current_students_Table + " s " +
                            "JOIN " + current_tStudent_Table + " ts ON ts.StuRefNum = s.StuRefNum " +
                            "JOIN " + fullSemName + " st ON st.TermCode = ts.TermNumber " +
                            "JOIN " + current_tGrade_Table + " tg ON tg.GradeNumber = ts.GradeNumber AND tg.Year = ts.Year " +
                            "JOIN " + current_tCourse_Table + " c ON c.CourseNum = ts.CourseNum AND c.Year = ts.Year " +
                            "WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.Grade IN (9,10,11,12) " + 
                            "AND st.TermCode IN (1,2,4,5,8,9,11,12,13,17) " +
                            "AND s.DbBuildingNumber = " + loop_draw_building.ToString() + " " +
                            "AND ts.Year = " + tYear_as_of_spring + " " +
                            "AND ts.IsTransferGrade = 0 " +
                            "AND ts.GradeNumber <> 0 ";

                        // Marking Period Grades - spring 
                        sql_query = sql_query +
                            "UNION " +
                            "SELECT s.StudentID AS Student_number, " +
                            "CONCAT(LPAD('" + loop_draw_building.ToString() + "',3,'0'),LPAD(c.CourseNum,4,'0')) AS sis_course_id, " +
                            "c.CourseName AS course_name, " +
                            "'' AS course_subject, " +

                            "'" + tYear_as_of_spring + "' AS school_year, " +
                            "(s.Grade - " + loop_year.ToString() + ") AS grade_year, " +
                            "'2' AS academic_term, " +
                            
                            "(CASE WHEN tg.GradeValue <> 0.000 THEN CAST((c.CourseWeight / c.Divisor) AS DECIMAL(10,3)) ELSE '0' END) AS credit_awarded, " +
                            "CAST((c.CourseWeight / c.Divisor) AS DECIMAL(10,3)) AS credit_remaining_possible, " +

                            "tg.GradeName AS grade_achieved, " +
                            "'' AS outside_credit_type, " +
                            getCourseID +
                            "ts.IsTransferGrade AS transfer_course " +

                            "FROM " + current_students_Table + " s " +
                            "JOIN " + current_tStudent_Table + " ts ON ts.StuRefNum = s.StuRefNum " +
                            "JOIN " + fullSemName + " st ON st.TermCode = ts.TermNumber " +
                            "JOIN " + current_tGrade_Table + " tg ON tg.GradeNumber = ts.GradeNumber AND tg.Year = ts.Year " +
                            "JOIN " + current_tCourse_Table + " c ON c.CourseNum = ts.CourseNum AND c.Year = ts.Year " +
                            "WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.Grade IN (9,10,11,12) " + 
                            "AND st.TermCode NOT IN (1,2,4,5,8,9,11,12,13,17) " +
                            "AND s.DbBuildingNumber = " + loop_draw_building.ToString() + " " +
                            "AND ts.Year = " + tYear_as_of_spring + " " +
                            "AND ts.IsTransferGrade = 0 " +
                            "AND ts.GradeNumber <> 0 ";

                        // Transfer grades
                        sql_query = sql_query +
                                "UNION " +
                                "SELECT DISTINCT s.StudentID AS Student_number, " +
                                "CONCAT(LPAD('" + loop_draw_building.ToString() + "',3,'0'),LPAD(c.CourseNum,4,'0')) AS sis_course_id, " +
                                "c.CourseName AS course_name, " +
                                "'' AS course_subject, " +

                                "'" + tYear_as_of_spring + "' AS school_year, " +
                                "(s.Grade - " + loop_year.ToString() + ") AS grade_year, " +
                                "'1' AS academic_term, " +
                            
                                "(CASE WHEN tg.GradeValue <> 0.000 THEN CAST((c.CourseWeight / c.Divisor) AS DECIMAL(10,3)) ELSE '0' END) AS credit_awarded, " +
                                "CAST((c.CourseWeight / c.Divisor) AS DECIMAL(10,3)) AS credit_remaining_possible, " +
                            
                                "tg.GradeName AS grade_achieved, " +
                                "'' AS outside_credit_type, " +
                                getCourseID +
                                "ts.IsTransferGrade AS transfer_course " +

                                "FROM " + current_students_Table + " s " +
                                "JOIN " + current_tStudent_Table + " ts ON ts.StuRefNum = s.StuRefNum " +
                                "JOIN " + fullSemName + " st ON st.TermCode = ts.TermNumber " +
                                "JOIN " + current_tGrade_Table + " tg ON tg.GradeNumber = ts.GradeNumber AND tg.Year = ts.Year " +
                                "JOIN " + current_tCourse_Table + " c ON c.CourseNum = ts.CourseNum AND c.Year = ts.Year " +
                               "WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.Grade IN (9,10,11,12) " + 
                                "AND s.DbBuildingNumber = " + loop_draw_building.ToString() + " " +
                                "AND ts.Year = " + tYear_as_of_spring + " " +
                                "AND ts.IsTransferGrade = 1 " +
                                "AND ts.GradeNumber <> 0 ";
                    }
                }

            // One terminator after all branches from both passes.
            sql_query += ";";
            
            // Runs the whole statement in one round trip; UNION removes identical rows across
            // branches.
            DataTable dt_course_history = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_query, myConnection);

            return dt_course_history;
        }

        /// <summary>
        /// Asks the shared builder for the excused count.
        /// </summary>
        protected DataTable Excused_Absence_Count_Query
        (
            DataTable dt_buildings
            , int LPAD_length
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            return Default_excused_unexcused_absence_count_Query(dt_buildings, LPAD_length, db_buildings_in, yearXXYY, myConnection, first_bldg_client_num, true);
        }

        /// <summary>
        /// Asks the shared builder for the unexcused count.
        /// </summary>
        protected DataTable Unexcused_Absence_Count_Query
        (
            DataTable dt_buildings
            , int LPAD_length
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            return Default_excused_unexcused_absence_count_Query(dt_buildings, LPAD_length, db_buildings_in, yearXXYY, myConnection, first_bldg_client_num, false);
        }

        /// <summary>
        /// Computes excused or unexcused absence counts per student in grades 9 to 12, school by
        /// school, and merges them. For each school the window runs from its first listed day to
        /// the day matching today's date, or to its last listed day when today is not listed. The
        /// shared attendance helpers turn the day-by-day codes into totals; this method keeps the
        /// count chosen by is_looking_for_excused under its CSV header.
        /// </summary>
        protected DataTable Default_excused_unexcused_absence_count_Query
        (
            DataTable dt_buildings
            , int LPAD_length
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
            , bool is_looking_for_excused
        )
        {
            string fullStudents_tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string fullAttView_tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
            string fullAttLastLocation_tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("AttLastLocation", yearXXYY);
            string fullKinGroup_tableName = "static_kindergartengroups";
            string fullStuConRefOther_tableName = "StuContactRefOther";

            // The window end depends on the clock, so runs on different days give different
            // counts.
            DateTime localDate = DateTime.Now;
            // Short date text in the current culture; it must match the DayDateString format of
            // the day table for today to be found.
            string cur_date = localDate.ToString("d");
            // Closest school day number to today, used as the end day for the per-grade day
            // counts.
            int cur_dayNum = Common_thread_safe.FindClosestDayNumber(cur_date, yearXXYY, false, myConnection);

            // Distinct school and grade pairs for grades 9 to 12, filtered per school below.
            DataTable dt_bldgsAndGrades = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT DbBuildingNumber, Grade FROM " + fullStudents_tableName + " WHERE Grade >= 9 AND GRADE <= 12 GROUP BY DbBuildingNumber, Grade;", myConnection);

            // Empty at first; the first Merge gives it the columns of the first school's result.
            DataTable dt_combinedResults = new DataTable();

            // Spring year, e.g. "2025" for "2425", added as the school_year column of the first
            // table.
            string tYear_as_of_spring = GetYearAsOfSpring(yearXXYY);

            foreach (DataRow building in dt_buildings.Rows)
            {
                int cur_bldgNum = Convert.ToInt32(building["School_number"]);

                // The school's listed days; their order decides the first day and, as fallback,
                // the last.
                DataTable dt_avail_days = Common_thread_safe.LoadDaysByBuilding(cur_bldgNum, yearXXYY, myConnection);
                // The first listed day opens the window; a school with no day rows raises an
                // exception here.
                int firstDay = Convert.ToInt32(dt_avail_days.Rows[0]["DayNumber"]);

                // Special attendance tables loaded once per school and passed to each grade's day
                // count.
                DataTable[] dt_specialAtt = Attendance_thread_safe.InMemInit_ReadAllSpecialAtt(cur_bldgNum, yearXXYY, myConnection);

                int firstgrade = 1; int maxRunCount = 0;
                // Keeps the largest day count among this school's grades in maxRunCount.
                foreach (DataRow gradeRow in dt_bldgsAndGrades.Select("DbBuildingNumber = " + cur_bldgNum.ToString()))
                {
                    int currentRunCount = Attendance_thread_safe.CountOfDaysForGradeAndBuilding_HalfDaysCountAsWhole(Convert.ToInt16(gradeRow["Grade"]), 0, cur_bldgNum, yearXXYY, firstgrade.ToString(), cur_dayNum.ToString(), dt_specialAtt, myConnection);

                    if (currentRunCount > maxRunCount) { maxRunCount = currentRunCount; }
                }
                
                // Matches today's date text; the first matching row closes the window.
                DataRow[] result = dt_avail_days.Select("DayDateString = '" + cur_date + "'");
                int lastDay;
                // When today isn't listed, the school's last listed day closes the window.
                if (result.Length > 0) { lastDay = Convert.ToInt32(result[0]["DayNumber"]);  }
                else { lastDay = Convert.ToInt32(dt_avail_days.Rows[dt_avail_days.Rows.Count - 1]["DayNumber"]); }

                // First table: one row per student and attendance day inside the window, with the
                // LEFT JOIN keeping students who have no day rows and giving them DayNumber,
                // AMcode and PMcode 0. The helper receives it along with the school and year.
                DataTable return_tbl = Attendance_thread_safe.CalcAttendanceSpecialDays(
                    "SELECT s.StuRefNum " + //1
                    ", s.FirstName " + //2
                    ", s.LastName " + //3
                    ", s.Grade " + //4
                    ", s.Grade AS GradeName " + //5
                    ", 0 AS KindergartenGroup " + //6

                    ", a.DayNumber AS dummydaynum " + //7
                    ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber " + //8
                    ", (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode " + //9
                    ", (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode " + //10

                    ", CAST(IFNULL(s.Homeroom, 0) AS UNSIGNED INTEGER) AS Homeroom" + //11
                    ", '" + tYear_as_of_spring + "' AS 'school_year' " + //12

                    "FROM " + fullStudents_tableName + " s " + 

                    "LEFT JOIN " + fullAttView_tableName + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + firstDay.ToString() + " AND " + lastDay.ToString() + " " +
                        "WHERE s.LastName <> '' AND s.FirstName <> '' " +
                        "AND s.DbBuildingNumber = " + cur_bldgNum.ToString() + " AND s.IncludeInAttendance = 1 AND s.Grade IN (9,10,11,12);"
                    , cur_bldgNum, yearXXYY, myConnection);

                // Second table: one row per student number with zeroed counters and StuRefNum, for
                // CalcAttendance to fill. The window test on a.DayNumber sits in the inner join to
                // StuContactRefOther, so only students with such a row and at least one attendance
                // day in the window are listed.
                DataTable return_tbl2 = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT s.StudentID AS 'Student_number' " + //1
                    ", 0.0 AS TdyE " + //2
                    ", 0.0 AS TdyU " + //3
                    ", 0.0 AS TdyT " + //4
                    ", 0.0 AS AbsE " + //5
                    ", 0.0 AS AbsU " + //6
                    ", 0.0 AS AbsT " + //7
                    ", 0.0 AS PresT" + //8
                    ", 0.0 AS NonmT" + //9
                    ", s.StuRefNum" + //10

                    " FROM " + fullStudents_tableName + " s " +

                    "LEFT JOIN " + fullAttView_tableName + " a ON s.StuRefNum = a.StuRefNum " +
                    "JOIN " + fullStuConRefOther_tableName +" scro ON scro.StuRefNum = s.StuRefNum AND a.DayNumber BETWEEN " + firstDay.ToString() + " AND " + lastDay.ToString() + " " +
                    "LEFT JOIN " + fullAttLastLocation_tableName + " l ON s.StuRefNum = l.StuRefNum " +
                    "LEFT JOIN " + fullKinGroup_tableName + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +

                    "WHERE s.LastName <> '' AND s.FirstName <> '' " +
                    "AND s.DbBuildingNumber = " + cur_bldgNum.ToString() + " AND s.IncludeInAttendance = 1 AND s.Grade IN (9,10,11,12)"
                    , myConnection);

                // Combines both tables over the window into the counter columns.
                DataTable combinedResults = Attendance_thread_safe.CalcAttendance(return_tbl, return_tbl2, firstDay, lastDay);

                // Renames the kept absence column to its CSV header and drops the other, so each
                // file carries a single count column.
                if (is_looking_for_excused)
                {
                    combinedResults.Columns["AbsE"].ColumnName = "excused_absence_count";
                    combinedResults.Columns.Remove("AbsU");
                }
                else
                {
                    combinedResults.Columns["AbsU"].ColumnName = "unexcused_absence_count";
                    combinedResults.Columns.Remove("AbsE");
                }

                // Removes the key and the remaining counters before merging.
                combinedResults.Columns.Remove("StuRefNum");
                combinedResults.Columns.Remove("NonmT");
                combinedResults.Columns.Remove("PresT");
                combinedResults.Columns.Remove("AbsT");
                combinedResults.Columns.Remove("TdyT");
                combinedResults.Columns.Remove("TdyU");
                combinedResults.Columns.Remove("TdyE");

                // Rows from all schools end up in one table.
                dt_combinedResults.Merge(combinedResults);
            }

            return dt_combinedResults;
        }

        /// <summary>
        /// Pass-through to Default_Attendance_Percentage_Query.
        /// </summary>
        protected DataTable Attendance_Percentage_Query
        (
            DataTable dt_buildings
            , int LPAD_length
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            return Default_Attendance_Percentage_Query(dt_buildings, LPAD_length, db_buildings_in, yearXXYY, myConnection, first_bldg_client_num);
        }

        /// <summary>
        /// Same window and attendance pipeline as the absence counts, but the result keeps an
        /// attendance_percentage column computed from the present and total absence counts.
        /// </summary>
        protected DataTable Default_Attendance_Percentage_Query
        (
            DataTable dt_buildings
            , int LPAD_length
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            string fullKinGroup_tableName = "static_kindergartengroups";
            string fullStuConRefOther_tableName = "StuContactRefOther";

            string fullStudents_tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string fullAttView_tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
            string fullAttLastLocation_tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("AttLastLocation", yearXXYY);

            DateTime localDate = DateTime.Now;
            string cur_date = localDate.ToString("d");
            int cur_dayNum = Common_thread_safe.FindClosestDayNumber(cur_date, yearXXYY, false, myConnection);

            DataTable dt_bldgsAndGrades = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT DbBuildingNumber, Grade FROM " + fullStudents_tableName + " WHERE Grade >= 9 AND GRADE <= 12 GROUP BY DbBuildingNumber, Grade;", myConnection);

            DataTable dt_combinedResults = new DataTable();

            string tYear_as_of_spring = GetYearAsOfSpring(yearXXYY);

            foreach (DataRow building in dt_buildings.Rows)
            {
                int cur_bldgNum = Convert.ToInt32(building["School_number"]);

                DataTable dt_avail_days = Common_thread_safe.LoadDaysByBuilding(cur_bldgNum, yearXXYY, myConnection);
                int firstDay = Convert.ToInt32(dt_avail_days.Rows[0]["DayNumber"]);

                DataTable[] dt_specialAtt = Attendance_thread_safe.InMemInit_ReadAllSpecialAtt(cur_bldgNum, yearXXYY, myConnection);

                int firstgrade = 1; int maxRunCount = 0;
                foreach (DataRow gradeRow in dt_bldgsAndGrades.Select("DbBuildingNumber = " + cur_bldgNum.ToString()))
                {
                    int currentRunCount = Attendance_thread_safe.CountOfDaysForGradeAndBuilding_HalfDaysCountAsWhole(Convert.ToInt16(gradeRow["Grade"]), 0, cur_bldgNum, yearXXYY, firstgrade.ToString(), cur_dayNum.ToString(), dt_specialAtt, myConnection);

                    if (currentRunCount > maxRunCount) { maxRunCount = currentRunCount; }
                }

                DataRow[] result = dt_avail_days.Select("DayDateString = '" + cur_date + "'");
                int lastDay;
                if (result.Length > 0) { lastDay = Convert.ToInt32(result[0]["DayNumber"]); }
                else { lastDay = Convert.ToInt32(dt_avail_days.Rows[dt_avail_days.Rows.Count - 1]["DayNumber"]); }

                DataTable return_tbl = Attendance_thread_safe.CalcAttendanceSpecialDays(
                    "SELECT s.StuRefNum " + //1
                    ", s.FirstName " + //2
                    ", s.LastName " + //3
                    ", s.Grade " + //4
                    ", s.Grade AS GradeName " + //5
                    ", 0 AS KindergartenGroup " + //6

                    ", a.DayNumber AS dummydaynum " + //7
                    ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber " + //8
                    ", (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode " + //9
                    ", (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode " + //10

                    ", CAST(IFNULL(s.Homeroom, 0) AS UNSIGNED INTEGER) AS Homeroom" + //11
                    ", '" + tYear_as_of_spring + "' AS 'school_year' " + //12

                    "FROM " + fullStudents_tableName + " s " +

                    "LEFT JOIN " + fullAttView_tableName + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + firstDay.ToString() + " AND " + lastDay.ToString() + " " +
                        "WHERE s.LastName <> '' AND s.FirstName <> '' " +
                        "AND s.DbBuildingNumber = " + cur_bldgNum.ToString() + " AND s.IncludeInAttendance = 1 AND s.Grade IN (9,10,11,12);"
                    , cur_bldgNum, yearXXYY, myConnection);

                // Adds an empty attendance_percentage column ahead of the counters, filled by the
                // loop below.
                DataTable return_tbl2 = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT s.StudentID AS 'Student_number' " + //1
                    ", '' AS 'attendance_percentage' " + //2
                    ", 0.0 AS TdyE " + //3
                    ", 0.0 AS TdyU " + //4
                    ", 0.0 AS TdyT " + //5
                    ", 0.0 AS AbsE " + //6
                    ", 0.0 AS AbsU " + //7
                    ", 0.0 AS AbsT " + //8
                    ", 0.0 AS PresT" + //9
                    ", 0.0 AS NonmT" + //10
                    ", s.StuRefNum" + //11

                    " FROM " + fullStudents_tableName + " s " +

                    "LEFT JOIN " + fullAttView_tableName + " a ON s.StuRefNum = a.StuRefNum " +
                    "JOIN " + fullStuConRefOther_tableName + " scro ON scro.StuRefNum = s.StuRefNum AND a.DayNumber BETWEEN " + firstDay.ToString() + " AND " + lastDay.ToString() + " " +
                    "LEFT JOIN " + fullAttLastLocation_tableName + " l ON s.StuRefNum = l.StuRefNum " +
                    "LEFT JOIN " + fullKinGroup_tableName + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +

                    "WHERE s.LastName <> '' AND s.FirstName <> '' " +
                    "AND s.DbBuildingNumber = " + cur_bldgNum.ToString() + " AND s.IncludeInAttendance = 1 AND s.Grade IN (9,10,11,12)"
                    , myConnection);

                // Same combination step as in the absence counts.
                DataTable combinedResults = Attendance_thread_safe.CalcAttendance(return_tbl, return_tbl2, firstDay, lastDay);

                foreach (DataRow row in combinedResults.Rows)
                {
                    // AbsT and PresT are the total absence and presence counters filled by
                    // CalcAttendance.
                    double absenceCount = Convert.ToDouble(row["AbsT"]);
                    double presentCount = Convert.ToDouble(row["PresT"]);

                    // Present divided by present plus absent, rounded to two places: 170 present
                    // and 10 absent give 170/180 = 0.944..., stored as 0.94.
                    row["attendance_percentage"] = Math.Round(presentCount / (presentCount + absenceCount), 2);
                }

                // Removes all counters and the key, leaving Student_number and
                // attendance_percentage.
                combinedResults.Columns.Remove("StuRefNum");
                combinedResults.Columns.Remove("NonmT");
                combinedResults.Columns.Remove("PresT");
                combinedResults.Columns.Remove("AbsT");
                combinedResults.Columns.Remove("AbsU");
                combinedResults.Columns.Remove("AbsE");
                combinedResults.Columns.Remove("TdyT");
                combinedResults.Columns.Remove("TdyU");
                combinedResults.Columns.Remove("TdyE");

                // Merges each school's rows into the combined table.
                dt_combinedResults.Merge(combinedResults);
            }

            return dt_combinedResults;
        }

        /// <summary>
        /// Fills each teacher row's school_sis_id_list with the comma-joined building numbers of
        /// that teacher's buildings. The lookup keys teachers by the same "T" plus three-digit
        /// format as Staff_ID, so the two match. Only teachers with a non-empty Username get
        /// building rows; the rest keep an empty list.
        /// </summary>
        protected void FillTeacherBuildings
        (
            DataTable dt_teachers
            , string SQL_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
        )
        {
            string fullTeachersBuildingsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
            string fullOrgsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string fullTeachersTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

            // The subquery gives each building its DbBuildingNumber, or BuildingNumber when that
            // is NULL, and joins it to the teacher-building link.
            DataTable dt_buildingsToTeachers = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                " SELECT DISTINCT " +
                "CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS 'sourcedId', " +
                "b.DbBuildingNumber AS 'orgSourcedId' " +

                "FROM " + fullTeachersTableName + " t " +

                "JOIN " + fullTeachersBuildingsTableName + " tb ON tb.TeacherNumber = t.TeacherNumber " +

                "JOIN (SELECT IFNULL(DbBuildingNumber, BuildingNumber) AS DbBuildingNumber, BuildingNumber FROM " + fullOrgsTableName + ") b ON b.DbBuildingNumber = tb.BuildingNumber " +

                "WHERE t.Username != '' AND tb.BuildingNumber IN (" + SQL_buildings_in + ")"
                , myConnection);

            string teacher_num;
            string buildingMemberships;
            string unique_building;

            // Writes into the passed table in place; the caller then copies it for the CSV.
            for (int rowPos = 0; rowPos < dt_teachers.Rows.Count; rowPos++)
            {
                teacher_num = dt_teachers.Rows[rowPos]["Staff_ID"].ToString();
                buildingMemberships = "";

                // Filter by the formatted ID, e.g. sourcedId = 'T007'.
                DataRow[] result = dt_buildingsToTeachers.Select("sourcedId = '" + teacher_num + "'");
                foreach (DataRow buildings in result)
                {
                    unique_building = buildings["orgSourcedId"].ToString();
                    // Skips a building whose number already appears as text anywhere within the
                    // list, so repeats from the join are not written twice.
                    if (!buildingMemberships.Contains(unique_building))
                    {
                        if (buildingMemberships.Length > 0) { buildingMemberships += ","; }
                        buildingMemberships += unique_building;
                    }
                }

                // Teachers with no matching rows get an empty string.
                dt_teachers.Rows[rowPos]["school_sis_id_list"] = buildingMemberships;
            }
        }

        /// <summary>
        /// Returns a JOIN clause that limits the tags ELL branch to students whose language or
        /// status code has a match in the state's lookup table. MN and IA also require the entry to
        /// be valid for the fall year, where a NULL start or end counts as open. Any other state
        /// gets an empty string and no join.
        /// </summary>
        protected string GetStateSpecificELLJoin(string state, string yearXXYY)
        {
            string sql_join_for_ELL = "";

            string fullLanguageNcesTableName = "static_languages_nces";
            string fullLanguageIsoTableName = "static_languages_iso";
            string fullEllStatusIATableName = "static_EllStatus_ia";
            string fullLanguageMnTableName = "static_languages_mn";

            // Fall year, e.g. "2024" for "2425", for the validity ranges.
            string year_as_of_fall = GetYearAsOfFall(yearXXYY);

            switch (state)
            {
                case "MN":
                    sql_join_for_ELL = "JOIN " + fullLanguageMnTableName + " slangMN ON slangMN.LanguageCodeMN=s.LanguageMn AND (slangMN.StartYearAsOfFall IS NULL OR slangMN.StartYearAsOfFall <= " + year_as_of_fall.ToString() + ") AND (slangMN.EndYearAsOfFall IS NULL OR slangMN.EndYearAsOfFall >= " + year_as_of_fall.ToString() + ") ";
                    break;
                case "IA":
                    // IA joins both the ELL status table, matched on LEPPart, and the ISO language
                    // table.
                    sql_join_for_ELL = "JOIN " + fullEllStatusIATableName + " esia ON s.LEPPart = esia.StatusType AND (esia.StartYearAsOfFall IS NULL OR esia.StartYearAsOfFall <= " + year_as_of_fall.ToString() + ") AND (esia.EndYearAsOfFall IS NULL OR esia.EndYearAsOfFall >= " + year_as_of_fall.ToString() + ") JOIN " + fullLanguageIsoTableName + " isoIA ON isoIA.LanguageCodeISO=s.LanguageIso ";
                    break;
                case "NE":
                    sql_join_for_ELL = "JOIN " + fullLanguageNcesTableName + " slangNE ON slangNE.LanguageCodeNCES = s.LanguageNces ";
                    break;
                case "WI":
                    sql_join_for_ELL = "JOIN " + fullLanguageIsoTableName + " slangWI ON slangWI.LanguageCodeISO=s.LanguageIso ";
                    break;
            }

            return sql_join_for_ELL;
        }

        
        /// <summary>
        /// Computes, per school, a weighted value for the target year and a cumulative unweighted
        /// value from transcript grades, and writes them into numerator_weighted and
        /// numerator_unweighted of dt_students. Rows are read per student-year in StuRefNum then
        /// Year order, and the running totals reset when the student changes. Only grade rows where
        /// student, grade and course all count toward GPA contribute (a missing flag counts as
        /// yes), each multiplied by its credits.
        /// </summary>
        protected void GetStudentCalculations
        (
            string tYear_as_of_spring
            , int first_bldg_client_num
            , DataTable dt_students
            , DataTable dt_buildings
            , MySqlConnection myConnection
            , string yearXXYY
        )
        {
            foreach (DataRow building in dt_buildings.Rows)
            {
                int db_building_num = Convert.ToInt32(building["school_number"]);

                string fullTranscriptCourses_TableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", db_building_num);
                string fullTranscriptGrades_TableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", db_building_num);
                string fullTranscriptStudents_TableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", db_building_num);
                string fullStudents_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

                // The default clause limits rows to this school. For client 1339 the text instead
                // continues the JOIN condition with grades 11 and 12, and 1098 and 1621 likewise
                // add grades 7 to 12, so for those three the school filter is not applied.
                string sqlExtraGradeWhere = "WHERE s.DbBuildingNumber = " + db_building_num.ToString() + " ";
                if (first_bldg_client_num == 1339)
                {
                    sqlExtraGradeWhere = "AND s.Grade IN (11,12) ";
                }
                else if (first_bldg_client_num == 1098)
                {
                    sqlExtraGradeWhere = "AND s.Grade IN (7,8,9,10,11,12) ";
                }
                else if (first_bldg_client_num == 1621)
                {
                    sqlExtraGradeWhere = "AND s.Grade IN (7,8,9,10,11,12) ";
                }

                // Decimal places for rounding and display come from a per-client setting.
                int numDecimalPlaces = DalmeVia.Lic_Specs.RoundGPAToXPlacesClientSetting(first_bldg_client_num);

                // One row per student-year in the school's transcript, ordered so each student's
                // years are contiguous; the running-total logic relies on that order.
                DataTable dt_years = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT Year AS theYear, StuRefNum FROM " + fullTranscriptStudents_TableName + " ORDER BY StuRefNum, Year;", myConnection);
                // Grade rows with scale values and credits per course (CourseWeight/Divisor to
                // three places). The LEFT JOINs leave grade or course fields empty when nothing
                // matches, and those empties fall back to the defaults below.
                DataTable dt_grades = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID, a.StuRefNum , a.Year, a.CourseNum, a.GradeNumber, a.IsStudentInGPA, a.IsStudentInGCR, a.GradeLevel, " +
                "b.GradeValue, b.RaisedValue, b.LoweredValue, b.IsGradeInGPA, IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, " +
                "FORMAT(c.CourseWeight/c.Divisor,3) AS CourseWeight, " +
                "FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, " +
                "FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, " +
                "c.Divisor, c.IsCourseInGPA, IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, c.GradingScaleType AS GradingType " +
                "FROM " + fullTranscriptStudents_TableName + " a " +
                "LEFT JOIN " + fullTranscriptGrades_TableName + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year " +
                "LEFT JOIN " + fullTranscriptCourses_TableName + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year " +
                "JOIN " + fullStudents_TableName + " s ON s.StuRefNum = a.StuRefNum " + sqlExtraGradeWhere +
                "ORDER BY StuRefNum, Year;", myConnection);

                double runningTotalCreditsForGPA = 0;
                double runningTotalGradePointsForGPA = 0;
                double runningTotalUnweightedGradePointsForGPA = 0;
                double resultingGpaValue = 0;
                string studentGpaValue = "";

                // determine GPA
                string last_stuRefNum = "";
                string stuRefNum = "";
                string theYear = "";
                double tmp_student_sum_of_GPA_Course_Credits = 0;
                double tmp_student_sum_of_GPA_Course_GPA_Points_Raised = 0;
                double tmp_student_sum_of_GPA_Course_GPA_Points_Lowered = 0;

                foreach (DataRow two in dt_years.Rows)
                {
                    theYear = two["TheYear"].ToString();
                    stuRefNum = two["StuRefNum"].ToString();

                    // Quoted filter values. A student-year with no grade rows, for example outside
                    // the grade clause, leaves result empty and adds nothing.
                    DataRow[] result = dt_grades.Select("StuRefNum = '" + stuRefNum + "' AND Year = '" + theYear + "'");

                    // New student: resets the running totals and clears the stored weighted value,
                    // so no earlier student's result is written for this one.
                    if (last_stuRefNum != stuRefNum)
                    {
                        // this is a new student, so reset the numbers
                        runningTotalCreditsForGPA = 0;
                        runningTotalUnweightedGradePointsForGPA = 0;
                        runningTotalGradePointsForGPA = 0;
                        last_stuRefNum = stuRefNum;

                        studentGpaValue = "";
                    }

                    // Year sums restart on every student-year row.
                    tmp_student_sum_of_GPA_Course_Credits = 0;
                    tmp_student_sum_of_GPA_Course_GPA_Points_Raised = 0;
                    tmp_student_sum_of_GPA_Course_GPA_Points_Lowered = 0;

                    int rowCount = 0;

                    // Scratch values, reset before each use inside the loop.
                    float courseWeight = 0, creditsAOvrride = 0, r_val = 0, w_val = 0, u_val = 0;

                    foreach (DataRow row in result)
                    {
                        int gradingType = 0;
                        bool s_gpa = true, g_gpa = true, c_gpa = true;

                        // Empty text stands for a NULL from a LEFT JOIN; defaults are grading type
                        // 0 and counted in GPA.
                        if (row["GradingType"].ToString() != "") { gradingType = Convert.ToInt32(row["GradingType"]); }
                        if (row["IsStudentInGPA"].ToString() != "") { s_gpa = Convert.ToBoolean(row["IsStudentInGPA"]); }
                        if (row["IsGradeInGPA"].ToString() != "") { g_gpa = Convert.ToBoolean(row["IsGradeInGPA"]); }
                        if (row["IsCourseInGPA"].ToString() != "") { c_gpa = Convert.ToBoolean(row["IsCourseInGPA"]); }
                        courseWeight = 0;
                        if (row["CourseWeight"].ToString() != "") { courseWeight = float.Parse(row["CourseWeight"].ToString()); }
                        creditsAOvrride = 0;
                        if (row["CreditsAttemptedOverride"].ToString() != "") { creditsAOvrride = float.Parse(row["CreditsAttemptedOverride"].ToString()); }
                        r_val = 0;
                        if (row["GradeValue"].ToString() != "") { r_val = float.Parse(row["GradeValue"].ToString()); }
                        w_val = 0;
                        if (row["LoweredValue"].ToString() != "") { w_val = float.Parse(row["LoweredValue"].ToString()); }
                        u_val = 0;
                        if (row["RaisedValue"].ToString() != "") { u_val = float.Parse(row["RaisedValue"].ToString()); }

                        // tally to get values needed to figure student's GPA value
                        double gradeSingleStudentCredits = 0;
                        // Rows left out of GPA add no credits or points but still count toward
                        // rowCount.
                        if (s_gpa && c_gpa && g_gpa)
                        {
                            // A positive attempted-credits override replaces the course weight as
                            // the credit count.
                            if (creditsAOvrride > 0)
                            {
                                gradeSingleStudentCredits = creditsAOvrride;
                            }
                            else
                            {
                                gradeSingleStudentCredits = courseWeight;
                            }

                            tmp_student_sum_of_GPA_Course_Credits += gradeSingleStudentCredits;

                            // The weighted sum picks the value by grading type: type 1 uses
                            // RaisedValue, type 2 LoweredValue, any other GradeValue, each rounded
                            // to three places and multiplied by the credits.
                            switch (gradingType)
                            {
                                case 1:
                                    tmp_student_sum_of_GPA_Course_GPA_Points_Raised += Math.Round(u_val, 3, MidpointRounding.AwayFromZero) * gradeSingleStudentCredits;
                                    break;
                                case 2:
                                    tmp_student_sum_of_GPA_Course_GPA_Points_Raised += Math.Round(w_val, 3, MidpointRounding.AwayFromZero) * gradeSingleStudentCredits;
                                    break;
                                default:
                                    tmp_student_sum_of_GPA_Course_GPA_Points_Raised += Math.Round(r_val, 3, MidpointRounding.AwayFromZero) * gradeSingleStudentCredits;
                                    break;
                            }

                            // The second sum always uses GradeValue, whatever the grading type.
                            tmp_student_sum_of_GPA_Course_GPA_Points_Lowered += Math.Round(r_val, 3, MidpointRounding.AwayFromZero) * gradeSingleStudentCredits;
                        }

                        rowCount++;
                        // Year sums join the running totals only once, on the year's last row, so
                        // the current year is already included when the check below runs.
                        bool isLastRow = rowCount == result.Length;
                        if (isLastRow)
                        {
                            runningTotalCreditsForGPA += tmp_student_sum_of_GPA_Course_Credits;
                            runningTotalGradePointsForGPA += tmp_student_sum_of_GPA_Course_GPA_Points_Raised;
                            runningTotalUnweightedGradePointsForGPA += tmp_student_sum_of_GPA_Course_GPA_Points_Lowered;
                        }

                        // Only the target year's last row sets results. For example, credits 1.0
                        // and 0.5 with values 4.0 and 3.0 give 5.5/1.5 = 3.666..., shown as "3.67"
                        // with 2 places.
                        if (theYear == tYear_as_of_spring && isLastRow)
                        {
                            // finally, determine the student's GPA value
                            double ending_gpa_val;
                            // The weighted value uses only the target year's sums; zero points
                            // show as 0 in the same format, e.g. "0.00".
                            if (tmp_student_sum_of_GPA_Course_GPA_Points_Raised > 0)
                            {
                                ending_gpa_val = Math.Round(tmp_student_sum_of_GPA_Course_GPA_Points_Raised / tmp_student_sum_of_GPA_Course_Credits, numDecimalPlaces, MidpointRounding.AwayFromZero);
                                studentGpaValue = ending_gpa_val.ToString("N" + numDecimalPlaces.ToString());
                            }
                            else
                            {
                                int num = 0;
                                studentGpaValue = num.ToString("N" + numDecimalPlaces.ToString());
                            }

                            // compute the resulting unweighted GPA value
                            if (runningTotalUnweightedGradePointsForGPA > 0)
                            {
                                // The unweighted value covers all years up to the target: running
                                // GradeValue points divided by running credits.
                                resultingGpaValue = Math.Round(runningTotalUnweightedGradePointsForGPA / runningTotalCreditsForGPA, numDecimalPlaces, MidpointRounding.AwayFromZero);
                            }
                            else { resultingGpaValue = 0; }
                        }
                    }

                    // Written on the target year and again for any later year row of the same
                    // student, because studentGpaValue stays set until the next student.
                    if (!String.IsNullOrEmpty(studentGpaValue))
                    {
                        // Finds the output row by numeric StuRefNum; students missing from
                        // dt_students are skipped.
                        DataRow[] tmp_student = dt_students.Select("StuRefNum = " + stuRefNum);
                        if (tmp_student.Length > 0)
                        {
                            int tmp_student_pos = dt_students.Rows.IndexOf(tmp_student[0]);

                            dt_students.Rows[tmp_student_pos]["numerator_weighted"] = studentGpaValue;
                            dt_students.Rows[tmp_student_pos]["numerator_unweighted"] = resultingGpaValue;
                        }
                    }
                    // Keeps the student key for the change test on the next row.
                    last_stuRefNum = stuRefNum;
                }
            }
        }

        /// <summary>
        /// Appends one entry to a log file under App_Data when the application-state value
        /// DoWriteToLogFiles is "1". It first makes sure App_Data/Logs/&lt;db&gt;/DatabaseVersions
        /// exists; if that fails, the error goes to the system event log and nothing is written.
        /// Each entry is a tab-separated header (timestamp, "Unknown user", "(background)")
        /// followed on the next line by the message.
        /// </summary>
        public static void WriteToErrorLogFileNoSession
        (string
            directoryAndLogFilePath
            , string message
            , string db_name
         )
        {
            // Checked on every call; any other value makes the method do nothing.
            if (Global.SavedApplicationState.App["DoWriteToLogFiles"].ToString().Equals("1"))
            {
                bool bWroteToWebDir = true;

                // Creates each folder level separately, from the top down.
                try
                {
                    //
                    // Make sure the Webapp App_Data and Logs directories exists.
                    //

                    String filePath = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data");
                    if (!System.IO.Directory.Exists(filePath))
                        System.IO.Directory.CreateDirectory(filePath);

                    filePath = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs");
                    if (!System.IO.Directory.Exists(filePath))
                        System.IO.Directory.CreateDirectory(filePath);

                    filePath = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name);
                    if (!System.IO.Directory.Exists(filePath))
                        System.IO.Directory.CreateDirectory(filePath);

                    filePath = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name + "/DatabaseVersions");
                    if (!System.IO.Directory.Exists(filePath))
                        System.IO.Directory.CreateDirectory(filePath);

                }
                catch (Exception e)
                {
                    // A failure to create folders is logged to the system event log and skips the
                    // write.
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(e);
                    bWroteToWebDir = false;
                }

                //
                // Form the message.
                //
                string newMessage = "";
                if (bWroteToWebDir)
                {
                    string user = "Unknown user";
                    string requestInfo = "";
                    requestInfo = "(background)";
                    // 24-hour timestamp, year first, so entries sort by time as text.
                    string now = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    newMessage = now + "\t" + user + "\t" + requestInfo + "\r\n";
                }

                //
                // Write message to file
                //
                if (bWroteToWebDir)
                {
                    try
                    {
                        // The list file path comes from the shared builder for this database and
                        // is mapped like the target path.
                        var list_fullFilePath = System.Web.Hosting.HostingEnvironment.MapPath(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name));
                        var file_fullFilePath = System.Web.Hosting.HostingEnvironment.MapPath(directoryAndLogFilePath);

                        // When the list file is new, its creation is logged into the list file
                        // itself through a recursive call; that call finds both files present and
                        // doesn't recurse again.
                        if (!File.Exists(list_fullFilePath))
                        {
                            File.Create(list_fullFilePath).Close();
                            if (File.Exists(list_fullFilePath))
                            {
                                WriteToErrorLogFileNoSession(
                                    SqlGenericFunctions_thread_safe.BuildLogListPath(db_name),
                                    "Writing " + list_fullFilePath,
                                    db_name);
                            }
                        }

                        // A new target file is announced in the list file before it is created.
                        if (!File.Exists(file_fullFilePath))
                        {
                            WriteToErrorLogFileNoSession(
                                SqlGenericFunctions_thread_safe.BuildLogListPath(db_name),
                                "Writing " + file_fullFilePath,
                                db_name);
                            File.Create(file_fullFilePath).Close();
                        }

                        // The static lock serializes appends from concurrent calls in this
                        // process.
                        lock (s_logfile_lock)
                        {
                            using (StreamWriter sw = File.AppendText(file_fullFilePath))
                            {
                                // newMessage ends with CRLF, so the header and the message land on
                                // separate lines.
                                sw.WriteLine(newMessage + message);
                                sw.Flush();
                                sw.Close();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Write errors are logged to the system event log and not rethrown.
                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(e);
                    }
                }
            }
        }

        /// <summary>
        /// Shared by every call of WriteToErrorLogFileNoSession, across all instances.
        /// </summary>
        private static Object s_logfile_lock = new object();


        /// <summary>
        /// For each school row, reads the distinct member grades (98 excluded), orders them
        /// numerically and writes school_type, low_grade and high_grade into that row. Schools with
        /// no such students keep their empty values.
        /// </summary>
        protected void LoadGradesAndBuildingType
        (
            DataTable dt_buildings
            , string yearXXYY
            , MySqlConnection myConnection
        )
        {
            string fullStudentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            foreach (DataRow building in dt_buildings.Rows)
            {
                string db_building_number = building["school_number"].ToString();

                // Grades come back as text, so they are sorted through a numeric SortOrder rather
                // than directly.
                DataTable dt_grades = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT " +
                    "CAST(Grade AS CHAR) AS Grade " +
                    ", CAST(Grade AS CHAR) AS GradeNumber " +
                    ", 0 AS SortOrder " +
                    "FROM " + fullStudentsTableName + " WHERE DbBuildingNumber = " + db_building_number + " " +
                    "AND Grade <> 98 AND IsMember = 1;"
                    , myConnection);

                int gradeCount = dt_grades.Rows.Count;
                if (gradeCount > 0)
                {
                    for (int rowPos = 0; rowPos < gradeCount; rowPos++)
                    {
                        string gradeNumber = dt_grades.Rows[rowPos]["GradeNumber"].ToString();

                        // Appends 7 to the grade text and parses it, so grade 0 sorts as 7, 9 as
                        // 97 and 12 as 127, which puts the grades into numeric order.
                        dt_grades.Rows[rowPos]["SortOrder"] = Convert.ToInt32(gradeNumber + "7");
                    }

                    // The sorted view is copied to a new table in SortOrder order.
                    DataView dataView = new DataView(dt_grades);
                    dataView.Sort = "SortOrder";
                    dt_grades = dataView.ToTable();

                    // After sorting, the last row holds the highest grade and the first row the
                    // lowest.
                    int max_grade = Convert.ToInt32(dt_grades.Rows[gradeCount - 1]["Grade"]);
                    int min_grade = Convert.ToInt32(dt_grades.Rows[0]["Grade"]);

                    string school_type = "";
                    // A span within 5 to 8 is middle, a span ending below 7 is elementary, and any
                    // other span, such as 0 to 8 or 9 to 12, is high; for example 6 to 8 gives
                    // middle and 0 to 5 gives elementary.
                    if (max_grade < 9 && min_grade > 4)
                    {
                        school_type = "middle";
                    }
                    else if (max_grade < 7)
                    {
                        school_type = "elementary";
                    }
                    else
                    {
                        school_type = "high";
                    }
                    // Written into the caller's school row in place.
                    building["school_type"] = school_type;
                    building["low_grade"] = min_grade;
                    building["high_grade"] = max_grade;
                }
            }
        }

        /// <summary>
        /// Pad length 3 by default, 4 when any building number is four characters long after
        /// trimming (e.g. buildings 12 and 1005 give 4), and 2 for client 1034 whatever the
        /// buildings.
        /// </summary>
        protected int GetLPADLength
        (
            int first_bldg_client_num
            , DataTable dt_buildings
        )
        {
            int LPAD_length = 3;

            foreach (DataRow row in dt_buildings.Rows)
            {
                if (row["BuildingNumber"].ToString().Trim().Length == 4)
                {
                    LPAD_length = 4;
                    break;
                }
            }

            if (first_bldg_client_num == 1034)
            {
                LPAD_length = 2;
            }

            return LPAD_length;
        }

        /// <summary>
        /// Reads the license specs for the year and returns the state of the first entry; it
        /// decides the state-ID column and the ELL join.
        /// </summary>
        protected string GetState
        (
            string yearXXYY
            , MySqlConnection myConnection
        )
        {
            short numSchoolsInDistrict;
            Lic_Specs_thread_safe.SchoolSpecsData[] theSpecsData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            theSpecsData = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out numSchoolsInDistrict, myConnection);
            return theSpecsData[0].lic_State;
        }

        protected string GetYearAsOfFall
        (
            string yearXXYY
        )
        {
            // Takes yearXXYY's first two digits and places them in the 2000s: "2425" gives "2024".
            string two_digit = yearXXYY.Substring(0, 2);
            return "20" + two_digit.ToString();
        }

        protected string GetYearAsOfSpring
        (
            string yearXXYY
        )
        {
            // Takes the last two digits: "2425" gives "2025".
            string two_digit = yearXXYY.Substring(2, 2);
            return "20" + two_digit;
        }

        /// <summary>
        /// Replaces non-empty password values in place with their decrypted text. Students use the
        /// "Student Password" column and the StudentAccess key ID; staff use "Staff Password" and
        /// AdminAccess. The year code is passed as a number, e.g. 2425, and empty values stay
        /// empty.
        /// </summary>
        protected void DecryptPasswords
        (
            DataTable dt_user
            , bool isStudent
            , string yearXXYY
            , MySqlConnection myConnection
        )
        {
            if (isStudent)
            {
                foreach (DataRow row in dt_user.Rows)
                {
                    string encrypted_password = row["Student Password"].ToString();
                    if (!string.IsNullOrEmpty(encrypted_password))
                    {
                        string decrypted_password = AESEncryption.DecryptPassword(encrypted_password, Convert.ToInt16(AESEncryption.AppAESIDs.StudentAccess), Convert.ToInt16(yearXXYY), myConnection);
                        row["Student Password"] = decrypted_password;
                    }
                }
            }
            else
            {
                foreach (DataRow row in dt_user.Rows)
                {
                    string encrypted_password = row["Staff Password"].ToString();
                    if (!string.IsNullOrEmpty(encrypted_password))
                    {
                        string decrypted_password = AESEncryption.DecryptPassword(encrypted_password, Convert.ToInt16(AESEncryption.AppAESIDs.AdminAccess), Convert.ToInt16(yearXXYY), myConnection);
                        row["Staff Password"] = decrypted_password;
                    }
                }
            }

            // Marks the edited rows as unchanged.
            dt_user.AcceptChanges();
        }

        /// <summary>
        /// Pass-through to Default_ACT_Query.
        /// </summary>
        protected string ACT_Query
        (
            string state
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            return Default_ACT_Query(state, db_buildings_in, yearXXYY, myConnection, first_bldg_client_num);
        }

        /// <summary>
        /// One row per student, test date and test type. Test IDs starting with 802 are labelled
        /// PreACT and the rest ACT, and each subject column takes the MAX score among its listed
        /// IDs within that group, staying NULL where none exists. Limited to members in
        /// db_buildings_in with grade 98 excluded, ordered by student last name, first name, then
        /// date.
        /// </summary>
        protected string Default_ACT_Query
        (
            string state
            , string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            string fullStudentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string fullStuContactsOtherTableName = "StuContactRefOther";

            string fullTestScoresTableName = "TestScores";

            // Same state-ID column as in the students file, so the two files share the key.
            string fullStateColumName = Utilities.getStateIDColumn(state);

            string actTestIDs = "'80100211','80100204','80100201','80100208','80100213','80100212','80200204','80200202','80200201','80200203','80200210'";

            return "SELECT " +
            fullStateColumName + " AS student_state_id, " +
            "DATE_FORMAT(ts.`Date`,'%Y-%m-%d') AS test_date, " +
            "ts.Grade AS grade_year, " +
            "CASE WHEN ts.TestID LIKE '802%' THEN 'PreACT' ELSE 'ACT' END AS test_type, " +
            "MAX(CASE WHEN ts.TestID IN ('80100211','80200204') THEN ts.Score END) AS science, " +
            "MAX(CASE WHEN ts.TestID IN ('80100204','80200202') THEN ts.Score END) AS math, " +
            "MAX(CASE WHEN ts.TestID IN ('80100201','80200201') THEN ts.Score END) AS english, " +
            "MAX(CASE WHEN ts.TestID IN ('80100208','80200203') THEN ts.Score END) AS reading, " +
            "MAX(CASE WHEN ts.TestID = '80100213' THEN ts.Score END) AS writing, " +
            "MAX(CASE WHEN ts.TestID IN ('80100212','80200210') THEN ts.Score END) AS composite " +

            "FROM " + fullStudentsTableName + " s " +
            "JOIN " + fullStuContactsOtherTableName + " scro ON scro.StuRefNum = s.StuRefNum " +
            "JOIN " + fullTestScoresTableName + " ts ON ts.StuRefNum = s.StuRefNum " +
            "WHERE s.IsMember = 1 AND s.Grade != 98 AND s.DbBuildingNumber IN (" + db_buildings_in + ") " +
            "AND ts.TestID IN (" + actTestIDs + ") " +
            "GROUP BY s.StudentID, DATE_FORMAT(ts.`Date`,'%Y-%m-%d'), test_type " +
            "ORDER BY s.LastName, s.FirstName, test_date;";
        }

        /// <summary>
        /// Pass-through to Default_GuardiansQuery.
        /// </summary>
        protected string GuardiansQuery
        (
            string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            return Default_GuardiansQuery(db_buildings_in, yearXXYY, myConnection, first_bldg_client_num);
        }

        /// <summary>
        /// One row per student and guardian email, taken from household contacts (RecordType 1).
        /// Contacts lacking an email, a first name or a last name are dropped, and GROUP BY on
        /// student and trimmed email collapses contacts or phone rows that share an email. Only
        /// phone record ID 1 is read.
        /// </summary>
        protected string Default_GuardiansQuery
        (
            string db_buildings_in
            , string yearXXYY
            , MySqlConnection myConnection
            , int first_bldg_client_num
        )
        {
            string fullStudentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string fullStuContRefTableName = "StuContactRef";
            string fullContactsTableName = "Contacts";
            string fullContactsPhonesTableName = "ContactsPhones";
            string fullStuContRefOtherTableName = "StuContactRefOther";

            // Same grade limit for clients 1098 and 1621 as in the other student queries.
            string sqlExtraGradeWhere = "";
            if (first_bldg_client_num == 1098)
            {
                sqlExtraGradeWhere = "AND s.Grade IN (7,8,9,10,11,12) ";
            }
            else if (first_bldg_client_num == 1621)
            {
                sqlExtraGradeWhere = "AND s.Grade IN (7,8,9,10,11,12) ";
            }

            // Normalize phone: keep +digits; strip spaces, parentheses, dashes, dots, slashes
            var phoneRaw =
                "REPLACE(" +
                "REPLACE(" +
                "REPLACE(" +
                "REPLACE(" +
                "REPLACE(" +
                "REPLACE(cp1.Number,' ','')," +
                "'(',''),')',''),'-',''),'.',''),'/','')";

            // Normalized relationship (we'll compare against this)
            var relRaw = "LOWER(TRIM(IFNULL(scr.Description,'')))";

            // phone_number strips spaces, brackets, dashes, dots and slashes; a result of exactly
            // ten characters gets +1 in front, while any other length or a missing phone row gives
            // an empty string.
            return "SELECT " +
            "TRIM(c.Email) AS 'email', " +
            "'' AS 'preferred_email', " +
            "IF(CHAR_LENGTH(" + phoneRaw + ") = 10, CONCAT('+1', " + phoneRaw + "), '') AS 'phone_number', " +
            "TRIM(c.FirstName) AS 'first_name', " +
            "  '' AS 'middle_name', " +
            "TRIM(c.LastName) AS 'last_name', " +
            "s.StudentID AS 'student_sis_id', " +

            // Relationship mapping:
            // Mother/Mom -> mother
            // Father/Dad -> father
            // StepMother/StepMom... -> step mother
            // StepFather/StepDad... -> step father
            // Parent/Parents -> parent
            // else -> guardian
            "(CASE " +
            "WHEN " + relRaw + " IN ('mother','mom') THEN 'mother' " +
            "WHEN " + relRaw + " IN ('father','dad') THEN 'father' " +
            "WHEN " + relRaw + " IN ('step mother','stepmother','step-mother','step mom','stepmom','step-mom') THEN 'step mother' " +
            "WHEN " + relRaw + " IN ('step father','stepfather','step-father','step dad','stepdad','step-dad') THEN 'step father' " +
            "WHEN " + relRaw + " IN ('parent','parents') THEN 'parent' " +
            "ELSE 'guardian' " +
            "END) AS 'relationship' " +

            "FROM " + fullStudentsTableName + " s " +
            "JOIN " + fullStuContRefOtherTableName + " scro ON scro.StuRefNum = s.StuRefNum " +

            // Household linkage
            "JOIN " + fullStuContRefTableName + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1 " +
            "JOIN " + fullContactsTableName + " c ON c.FamRefNum = scr.FamRefNum " +

            // phone 1
            "LEFT JOIN " + fullContactsPhonesTableName + " cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1 " +

            "WHERE s.IsMember = 1 AND s.Grade != 98 AND s.DbBuildingNumber IN (" + db_buildings_in + ") " +
            sqlExtraGradeWhere +

            // Required fields
            "AND IFNULL(TRIM(c.Email),'') <> '' " +
            "AND IFNULL(TRIM(c.FirstName),'') <> '' " +
            "AND IFNULL(TRIM(c.LastName),'') <> '' " +

            "GROUP BY s.StudentID, TRIM(c.Email) " +
            "ORDER BY s.StudentID, c.LastName, c.FirstName";
        }
    }
}
