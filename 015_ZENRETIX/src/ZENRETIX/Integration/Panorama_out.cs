/*
 * Builds a zip of comma-separated extracts for one school year and one database, and optionally
 * uploads them over SFTP. The scheduled CreateExport first asks IsTimeToCreateExport, which gets
 * its path from GetExportPathAndFilename, and only then calls the CreateExport that builds the
 * files, so both steps use the same zip path. That method loads the buildings once and works out
 * the school-id pad width. It then passes the reshaped buildings table, the width and the first
 * building's client number to each query builder. Each extract goes to its own temp file, is added
 * to the zip under a fixed CSV name, and is recorded for upload and later deletion. Most protected
 * builders forward to a Default_ or SQL_ method; some return SQL text that the caller runs, and
 * others run their own per-building queries and return a DataTable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using MySql.Data.MySqlClient;
using GalmeNia;
using SolviVex;
using System.Data;
using ZENRETIXGlobalAppData_thread_safe;
using DalmeVia;
using TelveRen;
using ElsaVo;
using DorneNia;
using Ionic.Zip;
using SQLHelper_thread_safe;

namespace ZENRETIX.Integration
{
    public class Panorama_out
    {
        /// <summary>
        /// Subfolder name passed to MakeSureExportDirectoryExists and to the SFTP upload.
        /// GetExportPathAndFilename hard-codes the same "Panorama" folder in its path, so the two
        /// have to stay in step or the zip is saved to a folder that was never created.
        /// </summary>
        private const String exportSubfolderName = "Panorama";
		private const String IntegrationWorkingIn = "Panorama";
		private const String DefaultExportDirectory = "/";

        /// <summary>
        /// Scheduled entry point. It builds the export only when IsTimeToCreateExport says the
        /// daily write time has come. The zip path returned by the inner CreateExport is dropped
        /// here, so callers of this overload get no result and cannot tell whether a file was
        /// written.
        /// </summary>
        public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, ZENRETIX.ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            if (IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection))
            {
                CreateExport(yearXXYY, myConnection, ftp_creds);
            }
        }

        /// <summary>
        /// Works out the zip path exactly as CreateExport will. It hands that path with the hour
        /// and minute to the shared daily-export check, so the decision is tied to the same file
        /// this class writes.
        /// </summary>
        protected Boolean IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            String exportFilePath = GetExportPathAndFilename(yearXXYY, myConnection);

            return ZENRETIX.ExportUtilities_thread_safe.IsTimeToCreateDailyExport(exportFilePath, write_hour, write_minute);
        }

        // this is done to ensure we're using the same exportPath in both CreateExport and IsTimeToCreateExport 
        public String GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            // The zip name carries the year code unchanged: yearXXYY "2324" gives
            // "Panorama-2324.zip".
            String zipFilename = string.Format("Panorama-{0}.zip", yearXXYY);
            // The database name is part of the folder, so each database gets its own export folder
            // under App_Data/Exports. MapPath relies on the ASP.NET hosting environment, so this
            // method needs to run inside the web application.
            return System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/Panorama/" + zipFilename);
        }

        /// <summary>
        /// Builds all extracts, saves the zip and returns its full path. The buildings table loaded
        /// first decides three values used by every builder below: the pad width, the first
        /// building's client number, and the reshaped table that lists each building's number and
        /// client number.
        /// </summary>
        public string CreateExport(string yearXXYY, MySqlConnection myConnection, ZENRETIX.ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            // Building list for the year. Rows[0] is read on the next line, so an empty list
            // throws there and nothing is exported. Convert.ToInt16 also throws for a client
            // number outside the short range.
            DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
            int first_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[0]["BuildingClientNumber"]);
            // The pad width has to be computed from the table as loaded. GetLPADLength reads a
            // BuildingNumber column, and dt_buildings is replaced a few lines below with a table
            // that no longer has that column name.
            int LPAD_length = GetLPADLength(first_bldg_client_num, dt_buildings);
            DataTable dataTable = new DataTable();
            string query;
            string[] TermID, TermName, TermAbrev;
            string filename;
            String exportFilePath;

            // buildings
            string buildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            // SQL fragment that left-pads the building number with zeros. With LPAD_length 3,
            // building 7 becomes '007' and building 42 becomes '042'.
            string lpad = " LPAD(BuildingNumber," + LPAD_length.ToString() + ",'0')";
            // dt_buildings is replaced here. From now on it holds the padded School_id, the name
            // and BuildingClientNumber, where BuildingClientNumber falls back to BuildingNumber
            // when DbBuildingNumber is NULL. Every per-building loop below reads "school_id" or
            // "BuildingClientNumber" from this table. DataRow name lookups ignore case, so
            // "school_id" finds School_id.
            dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT" + lpad + " AS 'School_id'" +
            ",BuildingName AS 'School_name'" +
			", IFNULL(DbBuildingNumber,BuildingNumber) AS BuildingClientNumber" + 
            " FROM " + buildingTable + ";", myConnection);
            TermID = new string[37];
            TermName = new string[37];
            TermAbrev = new string[37];
            Courses.BuildConstTermNames(ref TermID, ref TermName, ref TermAbrev);
            // Maps each temp file path to the entry name it gets in the zip. The same map drives
            // the SFTP upload and the final temp-file cleanup. Each GetTempFileName call returns a
            // new path, so Add never meets a duplicate key.
            Dictionary<string, string> FilesToSendToFtp = new Dictionary<string, string>();

            //schools.csv
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);
            // Same path that IsTimeToCreateExport checked, computed after the export folder has
            // been made sure to exist.
            exportFilePath = GetExportPathAndFilename(yearXXYY, myConnection);

            // DotNetZip's AddFile reads the file from disk when Save runs. The temp files
            // therefore have to stay in place until zip.Save below has finished, which is why they
            // are deleted only at the end of the method.
            using (ZipFile zip = new ZipFile())
            {
                filename = "schools.csv";
                // create tempfile
                String tempFile = System.IO.Path.GetTempFileName();

                // write the tempfile to the zip
                using (StreamWriter sw = new StreamWriter(new FileStream(tempFile, FileMode.Create)))
                {
					// remove the BuildingClientNumber column before exporting
					DataTable dt_out = dt_buildings.Copy();
					// The column is removed from a copy, so dt_buildings keeps
					// BuildingClientNumber for the per-building loops that follow. schools.csv
					// gets only the padded id and the name.
					dt_out.Columns.Remove("BuildingClientNumber");
					
                    // Writes the table as rows separated by the given "," delimiter. The writer is
                    // closed straight after so that everything is flushed to disk before the file
                    // is added to the zip.
                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_out, sw, ",");
                    sw.Close();
                }
                // AddFile would use the random temp name as the entry name. Setting FileName
                // renames the entry to the fixed CSV name, so the zip has a flat list of known
                // file names.
                zip.AddFile(tempFile).FileName = filename;
                FilesToSendToFtp.Add(tempFile, filename);

                //roster.csv
                filename = "roster.csv";

                // create tempfile
                String tempFile2 = System.IO.Path.GetTempFileName();
                // This writer and the ones for the later files are opened without a using block.
                // Each is closed explicitly before its temp file is added, and that close is what
                // flushes its contents.
                StreamWriter sw2 = new StreamWriter(new FileStream(tempFile2, FileMode.Create));

                query = "";
                // The roster is a single query over the year's student table rather than a
                // per-building UNION, so dt_buildings is only passed through here.
                query += StudentsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, first_bldg_client_num);
                query += ";";
                // write the tempfile to the zip
                ExportUtilities_thread_safe.SpillDataTableToWriter(DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection), sw2, ",");
                sw2.Close();
                zip.AddFile(tempFile2).FileName = filename;
                FilesToSendToFtp.Add(tempFile2, filename);

                //marking_periods.csv
                filename = "marking_periods.csv";

                // create tempfile
                String tempFile3 = System.IO.Path.GetTempFileName();
                StreamWriter sw3 = new StreamWriter(new FileStream(tempFile3, FileMode.Create));

                query = "";
                query += MarkingPeriodsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, first_bldg_client_num);
                query += ";";
                // write the tempfile to the zip
                ExportUtilities_thread_safe.SpillDataTableToWriter(DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection), sw3, ",");
                sw3.Close();
                zip.AddFile(tempFile3).FileName = filename;
                FilesToSendToFtp.Add(tempFile3, filename);

                //sections.csv
                filename = "sections.csv";

                // create tempfile
                String tempFile4 = System.IO.Path.GetTempFileName();
                StreamWriter sw4 = new StreamWriter(new FileStream(tempFile4, FileMode.Create));

                query = "";
                // One SELECT per building, joined with UNION. The padded school_id, for example
                // '007', converts back to 7 and becomes part of the section id. The client number
                // chooses which per-building course tables are read.
                for (int ct_b = 0; ct_b < dt_buildings.Rows.Count; ct_b++)
                {
                    // school_id
                    short i_bldg_num = Convert.ToInt16(dt_buildings.Rows[ct_b]["school_id"]);
                    short i_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[ct_b]["BuildingClientNumber"]);

                    if (query.Length > 0) query += " UNION ";
                    query += OneBuildingSectionsQuery(yearXXYY, i_bldg_num, LPAD_length, first_bldg_client_num, myConnection, i_bldg_client_num);
                }
                // The ORDER BY applies to the whole UNION result. MySQL matches the Section_id
                // alias regardless of case.
                query += " ORDER BY section_id;";
                ExportUtilities_thread_safe.SpillDataTableToWriter(DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection), sw4, ",");
                sw4.Close();
                zip.AddFile(tempFile4).FileName = filename;
                FilesToSendToFtp.Add(tempFile4, filename);

                //section_enrollments.csv
                filename = "section_enrollments.csv";

                // create tempfile
                String tempFile5 = System.IO.Path.GetTempFileName();
                StreamWriter sw5 = new StreamWriter(new FileStream(tempFile5, FileMode.Create));

                query = "";
                // Same per-building UNION pattern as sections, with matching filters. The result
                // is ordered by student and then section, so each student's enrollments appear
                // together in the file.
                for (int ct_b = 0; ct_b < dt_buildings.Rows.Count; ct_b++)
                {
                    if (query.Length > 0) query += " UNION ";
                    short i_bldg_num = Convert.ToInt16(dt_buildings.Rows[ct_b]["school_id"]);
                    short i_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[ct_b]["BuildingClientNumber"]);
                    query += OneBuildingEnrollmentQuery(yearXXYY, i_bldg_num, LPAD_length, first_bldg_client_num, i_bldg_client_num);
                } // ct_b
                query += " ORDER BY student_id, section_id;";
                ExportUtilities_thread_safe.SpillDataTableToWriter(DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection), sw5, ",");
                sw5.Close();
                zip.AddFile(tempFile5).FileName = filename;
                FilesToSendToFtp.Add(tempFile5, filename);

                //section_attendance.csv
                filename = "section_attendance.csv";

                // create tempfile
                String tempFile6 = System.IO.Path.GetTempFileName();
                StreamWriter sw6 = new StreamWriter(new FileStream(tempFile6, FileMode.Create));

                // Section attendance runs one query per building and merges the results itself.
                // That is why a DataTable comes back here instead of SQL text.
                ExportUtilities_thread_safe.SpillDataTableToWriter(OneBuildingSectionAttendanceQuery(yearXXYY, dt_buildings, LPAD_length, first_bldg_client_num, myConnection), sw6, ",");
                sw6.Close();
                zip.AddFile(tempFile6).FileName = filename;
                FilesToSendToFtp.Add(tempFile6, filename);

                //daily_attendance.csv
                filename = "daily_attendance.csv";

                // create tempfile
                String tempFile7 = System.IO.Path.GetTempFileName();
                StreamWriter sw7 = new StreamWriter(new FileStream(tempFile7, FileMode.Create));

                query = "";
                // Daily attendance comes back as SQL text and runs as a single statement. That
                // statement ends with its own ORDER BY and semicolon.
                query += OneBuildingAttendanceRateQuery(yearXXYY, dt_buildings, LPAD_length, first_bldg_client_num, myConnection);
                ExportUtilities_thread_safe.SpillDataTableToWriter(DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection), sw7, ",");
                sw7.Close();
                zip.AddFile(tempFile7).FileName = filename;
                FilesToSendToFtp.Add(tempFile7, filename);

                //gpa.csv
                filename = "gpa.csv";

                // create tempfile
                String tempFile8 = System.IO.Path.GetTempFileName();
                StreamWriter sw8 = new StreamWriter(new FileStream(tempFile8, FileMode.Create));

                // GPA rows come back already computed. The SQL part only lists the students; the
                // GPA values are filled in from transcript data in C#.
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetClientGPAQuery(yearXXYY, first_bldg_client_num, dt_buildings, myConnection, LPAD_length), sw8, ",");
                sw8.Close();
                zip.AddFile(tempFile8).FileName = filename;
                FilesToSendToFtp.Add(tempFile8, filename);

                //in_progress_grades.csv
                filename = "in_progress_grades.csv";

                // create tempfile
                String tempFile9 = System.IO.Path.GetTempFileName();
                StreamWriter sw9 = new StreamWriter(new FileStream(tempFile9, FileMode.Create));

                // In-progress grades are assembled in memory from schedule and gradebook rows,
                // then turned into one row per graded term slot.
                ExportUtilities_thread_safe.SpillDataTableToWriter(In_Progress_Grades_DT(yearXXYY, myConnection, dt_buildings, LPAD_length, first_bldg_client_num), sw9, ",");
                sw9.Close();
                zip.AddFile(tempFile9).FileName = filename;
                FilesToSendToFtp.Add(tempFile9, filename);

                //finalized_grades.csv
                filename = "finalized_grades.csv";

                // create tempfile
                String tempFile10 = System.IO.Path.GetTempFileName();
                StreamWriter sw10 = new StreamWriter(new FileStream(tempFile10, FileMode.Create));
                // Finalized grades come from one UNION query over all buildings, run inside
                // Finalized_Grades_DT.
                ExportUtilities_thread_safe.SpillDataTableToWriter(Finalized_Grades_DT(yearXXYY, myConnection, dt_buildings, LPAD_length), sw10, ",");
                sw10.Close();
                zip.AddFile(tempFile10).FileName = filename;
                FilesToSendToFtp.Add(tempFile10, filename);

                //discipline.csv
                filename = "discipline.csv";

                // create tempfile
                String tempFile11 = System.IO.Path.GetTempFileName();
                StreamWriter sw11 = new StreamWriter(new FileStream(tempFile11, FileMode.Create));
                query = "";
                // Discipline SQL covers all buildings through UNION. It uses the licensed state's
                // behavior and action lookup tables.
                query += GetClientDisciplineQuery(yearXXYY, first_bldg_client_num, dt_buildings, LPAD_length, myConnection);
                ExportUtilities_thread_safe.SpillDataTableToWriter(DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection), sw11, ",");
                sw11.Close();
                zip.AddFile(tempFile11).FileName = filename;
                FilesToSendToFtp.Add(tempFile11, filename);

                //staff.csv
                filename = "staff.csv";

                // create tempfile
                String tempFile12 = System.IO.Path.GetTempFileName();
                StreamWriter sw12 = new StreamWriter(new FileStream(tempFile12, FileMode.Create));
                query = "";
                // Staff SQL is two SELECTs joined by UNION. One covers teachers linked to several
                // of the exported buildings and the other teachers linked to exactly one.
                query += GetClientStaffQuery(yearXXYY, first_bldg_client_num, dt_buildings, LPAD_length);
                // write the tempfile to the zip
                ExportUtilities_thread_safe.SpillDataTableToWriter(DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection), sw12, ",");
                sw12.Close();
                zip.AddFile(tempFile12).FileName = filename;
                FilesToSendToFtp.Add(tempFile12, filename);

                //Standards.csv
                filename = "Standards.csv";

                // create tempfile
                String tempFile13 = System.IO.Path.GetTempFileName();
                StreamWriter sw13 = new StreamWriter(new FileStream(tempFile13, FileMode.Create));
                query = "";
                // Standards SQL, one SELECT per building. Each lists standards that have
                // calculated results.
                query += GetClientStandardsQuery(yearXXYY, first_bldg_client_num, dt_buildings, LPAD_length);
                // write the tempfile to the zip
                ExportUtilities_thread_safe.SpillDataTableToWriter(DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection), sw13, ",");
                sw13.Close();
                zip.AddFile(tempFile13).FileName = filename;
                FilesToSendToFtp.Add(tempFile13, filename);

                //Standards_grades.csv
                filename = "Standards_grades.csv";

                // create tempfile
                String tempFile14 = System.IO.Path.GetTempFileName();
                StreamWriter sw14 = new StreamWriter(new FileStream(tempFile14, FileMode.Create));
                query = "";
                // Standards grades SQL, one SELECT per building, limited to results for the fall
                // year of yearXXYY.
                query += GetClientStandardsGradesQuery(yearXXYY, first_bldg_client_num, dt_buildings, LPAD_length);
                // write the tempfile to the zip
                ExportUtilities_thread_safe.SpillDataTableToWriter(DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection), sw14, ",");
                sw14.Close();
                zip.AddFile(tempFile14).FileName = filename;
                FilesToSendToFtp.Add(tempFile14, filename);

                // Writes the zip. The entries are read here from the temp files, which all still
                // exist at this point.
                zip.Save(exportFilePath);
            } // using {}


            // FTP
            if (ftp_creds.isFtpEnabled) {
                // The upload gets both the individual temp files, with their CSV names, and the
                // path of the saved zip, so the subfolder name and the file map are passed
                // together.
                SFTP_Exports.UploadFilesToSFTPServer(yearXXYY, myConnection, ftp_creds, exportSubfolderName, FilesToSendToFtp, exportFilePath);
            }

            // cleanup temp files
            var FileNamesList = new List<string>(FilesToSendToFtp.Keys);
            // Iterates over a copy of the keys and deletes every temp file that was written, after
            // the zip save and any upload have finished.
            foreach (string FileName in FileNamesList)
            {
                var tempFile = new FileInfo(FileName);
                tempFile.Delete();
            }

            // The returned path is the same one GetExportPathAndFilename gives for this year and
            // database.
            return exportFilePath;
        }

        protected string StudentsQuery(DataTable dt_buildings, int LPAD_length, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num)
        {
			// Forwards to the default roster query without change.
			return Default_StudentsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, first_bldg_client_num);
        }
		
        protected string Default_StudentsQuery(DataTable dt_buildings, int LPAD_length, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num)
        {
            // The student table is per year. The alias s is joined to lunch, contact,
            // state-reporting and language lookups by StuRefNum.
            String studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // The year's StudentLunch table, aliased sl. It is left-joined so that students
            // without a lunch row still appear, with frpl_status 'N'.
            String ScheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);
            String StuContactRefOtherTable = "StuContactRefOther";
            String marssTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
			// Expression for the state student id. It is placed as raw SQL into the select list,
			// so it has to be a valid column expression for the alias s.
			string sqlStateIDMapping = Utilities.getStateIDColumn(yearXXYY, myConnection);
			// Sums five ethnicity flags and returns 'M' when the sum is over 6. Otherwise it
			// returns the first race whose flag is exactly 2, in the order Asian or Pacific
			// Islander, Black, Indian, White, and falls back to 'W'. For example, flags 2,1,1,1,2
			// sum to 7 and give 'M', while 2,1,1,1,1 sum to 6 and give the matching single code.
			const string SQL_RACE_CALCULATION = "(CASE WHEN" +
                          "(scro.EthnicityIndian + " +
                          "scro.EthnicityAsian + " +
                          "scro.EthnicityBlack + " +
                          "scro.EthnicityPacificIslander + " +
                          "scro.EthnicityWhite) > 6 THEN 'M' " +
                          "WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' " +
                          "WHEN scro.EthnicityBlack = 2 THEN 'B' " +
                          "WHEN scro.EthnicityIndian = 2 THEN 'I' " +
                          "WHEN scro.EthnicityWhite = 2 THEN 'W' " +
                          "ELSE 'W' END)";
			
			// Language lookup. A NULL LanguageMn gives 'English'; otherwise LanguageNameMN is
			// used, so a code missing from the lookup gives NULL.
			string static_languages_mn = "static_languages_mn";
			// Grades 1 to 12 are padded to two digits, so 7 becomes '07'. Any other grade gives
			// 'Kindergarten' when KindergartenGroup is 0 and 'PreKindergarten' otherwise.
			// homeroom_advisor uses the same 'T' plus three digits format as the teacher ids in
			// sections.csv and staff.csv, so homeroom 5 becomes 'T005'. The inner join to
			// StuContactRefOther drops students with no row there. GROUP BY StudentID collapses
			// any repeats caused by the other joins.
			var query = "SELECT s.StudentID AS 'Student_id', " + sqlStateIDMapping + " AS 'student_state_id'" +
			", s.FirstName AS 'first_name'" +
			", IFNULL(s.MiddleName,'') AS 'middle_Name'" +
			", s.LastName AS 'last_name'" +
			", '' AS 'preffered_name'" +
			", (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') " +
			"       WHEN s.KindergartenGroup = 0 THEN 'Kindergarten' " +
			"       ELSE 'PreKindergarten' " +
			"   END) AS 'Grade_level'" +
			", IFNULL(LEFT(scro.GraduationDate,4),'') AS 'cohort'" +
			", s.IsMember AS 'is_active'" +
			", IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'date_of_birth'" +
			", s.gender AS 'Gender'" +
			", CONCAT('T',LPAD(s.homeroom,3,'0')) AS 'homeroom_advisor'" +
			", '' AS 'counselor'" +
			", (CASE WHEN sl.LunchStatus='F' THEN 'F' WHEN sl.LunchStatus='R' THEN 'R' ELSE 'N' END) AS 'frpl_status' " +
			", (CASE WHEN s.LEPPart = 1 THEN 'Y' " +
			"   ELSE 'N' END) AS ell_status" +
			", IFNULL(marss.SpecialEdEvalStatus,'0') AS special_ed_status" +
			", '' AS 'gifted_and_talented'" +
			", " + SQL_RACE_CALCULATION + " AS 'race/ethnicity1'" +
			", (CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino'" +
            ", CAST((CASE WHEN s.LanguageMn IS NULL THEN 'English' ELSE slang.LanguageNameMN END) AS CHAR) AS 'Home_Language'" +
			", s.IepStatus AS 'IEP_Status'" +
			", IFNULL(scro.EmailAddress,'') AS 'Student_email'" +
			", LPAD(s.BuildingNumber," + LPAD_length.ToString() + ",'0') 'School_id'" +
			" FROM " + studentTable + " s" +
			" LEFT JOIN " + ScheduleGradesTable + " sl ON sl.StuRefNum = s.StuRefNum" +
			" JOIN " + StuContactRefOtherTable + " scro ON scro.StuRefNum = s.StuRefNum" +
			" LEFT JOIN " + marssTable + " marss ON marss.StuRefNum = s.StuRefNum" +
			" LEFT JOIN " + static_languages_mn + " slang ON slang.LanguageCodeMN = s.LanguageMn" +
			" WHERE s.IsMember=1 AND s.Grade!=98 GROUP BY s.StudentID";
			
			return query;
        }

        protected string MarkingPeriodsQuery(DataTable dt_buildings, int LPAD_length, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num)
        {
			// Forwards to the default marking-period query without change.
			return Default_MarkingPeriodsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, first_bldg_client_num);
        }

        protected string Default_MarkingPeriodsQuery(DataTable dt_buildings, int LPAD_length, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num)
        {
			const string STATIC_TERMS_TABLENAME = "Static_Terms";
            String markingperiodTable;
            string query = "";
            // One SELECT per building against that building's term-dates table, joined with UNION.
            // No semicolon is added here; the caller appends it.
            foreach (DataRow dr_ in dt_buildings.Rows)
            {
                // The client number picks the per-building table. It is also what is padded into
                // school_id, so building client 7 with width 3 gives '007'.
                String i_bldg_num = dr_["BuildingClientNumber"].ToString();
                markingperiodTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, Convert.ToInt32(i_bldg_num));

                if (!String.IsNullOrEmpty(query))
                    query += " UNION ";

                // The '%c/%e/%Y' format drops leading zeros, so 5 September 2023 comes out as
                // 9/5/2023. Terms whose code is not in Static_Terms are dropped by the inner join,
                // and terms with no dates come out as empty strings.
                query += "SELECT tc.TermCode AS 'marking_period_id'" +
						", tc.TermCodeDescLong AS 'name'" +
						", tc.TermCodeDesc AS 'abbreviation'" +
						", '' AS 'marking_period_order'" +
						", IFNULL(Date_Format(td.StartDate, '%c/%e/%Y'), '') AS 'start_date'" +
						", IFNULL(Date_Format(td.EndDate, '%c/%e/%Y'), '') AS 'end_date'" +
						", " + "LPAD('" + i_bldg_num + "', " + LPAD_length.ToString() + ", '0') AS school_id" +
						"   FROM " + markingperiodTable + " td " +
						"   JOIN " + STATIC_TERMS_TABLENAME + " tc ON tc.TermCode = td.TermCode "; // join to per-building markingperiod table
            }

            return query;
        }

        protected string OneBuildingSectionsQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, MySqlConnection myConnection, int DbBuildingNumber)
        {
			// Forwards to the default sections query without change.
			return Default_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, first_bldg_client_num, myConnection, DbBuildingNumber);
        }

        /// <summary>
        /// SELECT for one building's sections. The caller joins the SELECTs with UNION and adds
        /// ORDER BY.
        /// </summary>
        protected string Default_OneBuildingSectionsQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, MySqlConnection myConnection, int dbBuildingNumber)
        {
            const string STATIC_TERMS_TABLENAME = "Static_Terms";
            // Course, section and term-date tables are per building and are chosen by the client
            // number. The teacher table is shared for the year.
            string courseTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
            string courseSectionTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
            string teacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string termDatesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBuildingNumber);
            string bldgNum_padded = bldgNum.ToString();
			
            // Section id is the padded building, then UserCourseID padded to at least 7
            // characters, then the section padded to 2 digits, then '-' and the year. Building 7,
            // width 3, UserCourseID '1234', section 3 and year '2324' give '007000123403-2324'.
            // GREATEST keeps longer course ids whole, because MySQL LPAD cuts a string down to the
            // target length. The enrollment, attendance, grade and standards builders repeat this
            // expression, and it has to stay identical in all of them or their rows stop matching
            // sections.csv.
            string SQL_SECTION_ID =
                "CONCAT(LPAD('" + bldgNum_padded + "'," + LPAD_length.ToString() + ",'0')" +
                ",LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 7), '0')" +
                ",LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "')";
			// Inner joins and the WHERE drop sections with an empty course name, term 0 or NULL,
			// period 255 or NULL, an empty teacher name, or a NULL or zero grading scheme. The
			// join to term dates also needs a date row for the section's term.
			string query =
			"SELECT " + SQL_SECTION_ID + " AS 'Section_id', c.CourseName AS 'Course_name'" +
			", CONCAT('T',LPAD(t.TeacherNumber,3,'0')) AS 'Teacher_id', t.teacher AS 'teacher_name'" +
			", st.TermCodeDesc AS 'Term'" +
			", LPAD('" + bldgNum_padded + "'," + LPAD_length.ToString() + ",'0') AS 'School_id', cs.SectionID AS 'section_number' " +
			"FROM " + courseSectionTable + " cs " +
			"JOIN " + courseTable + " c ON c.CourseNum = cs.CourseNum " +
			"JOIN " + teacherTable + " t ON t.TeacherNumber = cs.Teacher " +
			"JOIN " + STATIC_TERMS_TABLENAME + " st ON st.TermCode = cs.TermCode " +
			"JOIN " + termDatesTable + " td ON td.TermCode = cs.TermCode " +
			"WHERE c.CourseName <> '' AND c.CourseTermType <> 0 AND cs.TermCode <> 0 " +
			"AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL AND t.Teacher <> '' " +
			"AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID <> 0 ";
			
			return query;
        }

        protected string OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int DbBuildingNumber)
        {
            // Forwards to the default enrollment query without change.
            return Default_OneBuildingEnrollmentQuery(yearXXYY, bldgNum, LPAD_length, first_bldg_client_num, DbBuildingNumber);
        }

        /// <summary>
        /// SELECT for one building's enrollments: each row pairs a student with a section id built
        /// by the same expression as sections.csv.
        /// </summary>
        protected string Default_OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int dbBuildingNumber)
        {
            string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string scheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string courseTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
            String courseSectionTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
            string teacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string bldgNum_padded = bldgNum.ToString();
			
            string SQL_SECTION_ID =
                "CONCAT(LPAD('" + bldgNum_padded + "'," + LPAD_length.ToString() + ",'0')" +
                ",LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 7), '0')" +
                ",LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "')";
			// Students are limited to members of this building with a nonzero section, excluding
			// grade 98. The course and section filters repeat those of the sections query, so
			// enrollments point at sections that the sections query also keeps.
			string query =
			   "SELECT s.StudentID AS 'Student_id'" +
			", " + SQL_SECTION_ID + " AS 'Section_id'" +
			", LPAD('" + bldgNum_padded + "'," + LPAD_length.ToString() + ",'0') AS 'School_id'" +
			" FROM " + studentTable + " s" +
			" JOIN " + scheduleGradesTable + " sg ON sg.sturefnum = s.sturefnum" +
			" JOIN " + courseTable + " c ON c.CourseNum = sg.Courses" +
			" JOIN " + courseSectionTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections" +
			" JOIN " + teacherTable + " t ON t.TeacherNumber = cs.Teacher" +
			" WHERE s.Grade <> 98 AND s.DbBuildingNumber = " + dbBuildingNumber.ToString() + " AND s.IsMember = 1 AND sg.Sections > 0 " +
			   "AND c.CourseName <> '' AND c.CourseTermType <> 0 AND cs.TermCode <> 0 AND cs.Period <> 255 AND cs.TermCode IS NOT NULL " +
			   "AND cs.Period IS NOT NULL AND t.Teacher <> '' AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID <> 0 ";
			return query;
        }

        protected DataTable OneBuildingSectionAttendanceQuery(string yearXXYY, DataTable dt_buildings, int LPAD_length, int first_bldg_client_num, MySqlConnection myConnection)
        {
            // Forwards to the default section attendance builder without change.
            return Default_OneBuildingSectionAttendanceQuery(yearXXYY, dt_buildings, LPAD_length, first_bldg_client_num, myConnection);
        }

        /// <summary>
        /// Runs one query per building and merges each result into dt_disc. The first Merge into
        /// the empty table takes on the result's columns, and an empty buildings table gives an
        /// empty result.
        /// </summary>
        protected DataTable Default_OneBuildingSectionAttendanceQuery(string yearXXYY, DataTable dt_buildings, int LPAD_length, int first_bldg_client_num, MySqlConnection myConnection)
        {
            string query = "";
            string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string StuContactRefOtherTable = "StuContactRefOther";
            string teacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string scheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string buildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string daysOfWeekTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            string STATIC_TERMS_TABLENAME = "Static_Terms";
            String courseTable;
            String courseSectionTable;
            String markingperiodTable;
            String periodAttendanceTable;
            DataTable dt_disc = new DataTable();
            DataTable dt = new DataTable();

            foreach (DataRow dr_ in dt_buildings.Rows)
            {
                // The client number picks the four per-building tables and is padded into both the
                // section id and School_id.
                String i_bldg_num = dr_["BuildingClientNumber"].ToString();
                courseTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, Convert.ToInt32(i_bldg_num));
                courseSectionTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, Convert.ToInt32(i_bldg_num));
                markingperiodTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, Convert.ToInt32(i_bldg_num));
                periodAttendanceTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, Convert.ToInt32(i_bldg_num));

                string SQL_SECTION_ID =
                    "CONCAT(LPAD('" + i_bldg_num + "'," + LPAD_length.ToString() + ",'0')" +
                    ",LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 7), '0')" +
                    ",LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "')";

                // The UNION added here is overwritten by the assignment that follows. Each query
                // that actually runs is therefore a single SELECT for one building, and the
                // results are combined by Merge instead of by SQL.
                if (!String.IsNullOrEmpty(query))
                    query += " UNION ";

                // The derived table turns the nine per-period attendance columns into rows of day,
                // student, period and code, skipping code 0. It is joined on cs.Period, so a mark
                // counts only against the section that meets in that period. Codes 1 and 2 give
                // 'Abs E' and 'Abs U' with count_as_absent True, while 3 and 4 give the tardy
                // codes with count_as_tardy True. Dates are limited to the term's start and end,
                // and GROUP BY keeps one row per student, day and period.
                query =
                "SELECT s.StudentID AS 'student_id' , " + SQL_SECTION_ID + " AS 'Section_id' , Date_Format(d.DayDate, '%Y-%m-%d') AS 'date' " +
				", cs.Period AS 'period'" +
				", CASE " +
				"   WHEN pa.AttendCode = 1 THEN 'Abs E' " +
				"   WHEN pa.AttendCode = 2 THEN 'Abs U' " +
				"   WHEN pa.AttendCode = 3 THEN 'Tdy E' " +
				"   WHEN pa.AttendCode = 4 THEN 'Tdy U' " +
				"   ELSE '' " +
				"   END AS 'attendance_code'" +
				", CASE " +
				"   WHEN pa.AttendCode = 1 THEN 'True' " +
				"   WHEN pa.AttendCode = 2 THEN 'True' " +
				"   WHEN pa.AttendCode = 3 THEN 'False' " +
				"   WHEN pa.AttendCode = 4 THEN 'False' " +
				"   ELSE '' " +
				"   END AS 'count_as_absent'" +
				", CASE " +
				"   WHEN pa.AttendCode = 1 THEN 'False' " +
				"   WHEN pa.AttendCode = 2 THEN 'False' " +
				"   WHEN pa.AttendCode = 3 THEN 'True' " +
				"   WHEN pa.AttendCode = 4 THEN 'True' " +
				"   ELSE '' " +
				"   END AS 'count_as_tardy'" +
				", LPAD('" + i_bldg_num + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' " +
				"FROM " + courseTable + " c " +
				"JOIN " + courseSectionTable + "  cs " +
				"ON cs.CourseNum = c.CourseNum " +
				"JOIN " + scheduleGradesTable + "  sg " +
				"ON sg.Courses = cs.CourseNum " +
				"AND sg.Sections = cs.SectionID " +
				"JOIN " + studentTable + "  s " +
				"ON s.StuRefNum = sg.StuRefNum " +
				"JOIN " + buildingTable + "  sb " +
				"ON sb.BuildingNumber = s.DbBuildingNumber " +
				"JOIN " + StuContactRefOtherTable + "  scro " +
				"ON scro.StuRefNum = s.StuRefNum " +
				"JOIN " + STATIC_TERMS_TABLENAME + "  st " +
				"ON st.TermCode = cs.TermCode " +
			   "JOIN" + 
			   "(SELECT DayNum, StuRefNum, 1 AS Period, Per01AttendCode AS AttendCode FROM " + periodAttendanceTable + "  pa WHERE Per01AttendCode != 0 " +
			   "UNION SELECT DayNum, StuRefNum, 2, Per02AttendCode FROM " + periodAttendanceTable + " pa WHERE Per02AttendCode != 0 " +
			   "UNION SELECT DayNum, StuRefNum, 3, Per03AttendCode FROM " + periodAttendanceTable + " pa WHERE Per03AttendCode != 0 " +
			   "UNION SELECT DayNum, StuRefNum, 4, Per04AttendCode FROM " + periodAttendanceTable + " pa WHERE Per04AttendCode != 0 " +
			   "UNION SELECT DayNum, StuRefNum, 5, Per05AttendCode FROM " + periodAttendanceTable + " pa WHERE Per05AttendCode != 0 " +
			   "UNION SELECT DayNum, StuRefNum, 6, Per06AttendCode FROM " + periodAttendanceTable + " pa WHERE Per06AttendCode != 0 " +
			   "UNION SELECT DayNum, StuRefNum, 7, Per07AttendCode FROM " + periodAttendanceTable + " pa WHERE Per07AttendCode != 0 " +
			   "UNION SELECT DayNum, StuRefNum, 8, Per08AttendCode FROM " + periodAttendanceTable + " pa WHERE Per08AttendCode != 0 " +
			   "UNION SELECT DayNum, StuRefNum, 9, Per09AttendCode FROM " + periodAttendanceTable + " pa WHERE Per09AttendCode != 0 " + 
			   ") pa ON pa.StuRefNum = s.StuRefNum AND pa.Period = cs.Period " +
			   "JOIN " + daysOfWeekTable + "  d " +
			   "ON d.DayNumber = pa.DayNum " +
			   "JOIN " + markingperiodTable + "  td " +
			   "ON td.TermCode = cs.TermCode " +
			   "WHERE c.CourseName != '' AND cs.TermCode != 0 AND cs.Period != 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL " +
			   "AND s.Grade != 98 AND s.DbBuildingNumber IN (" + i_bldg_num + ") AND s.IncludeInAttendance = 1 " +
			   "AND sg.Sections > 0 AND d.DayDate BETWEEN td.StartDate AND td.EndDate " +
			   "GROUP BY s.StuRefNum,d.DayNumber,cs.Period ";
                // The executed query has no semicolon and no ORDER BY, so row order follows the
                // merge order, building by building.
                dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
                dt_disc.Merge(dt);

            } // ct_b

            return dt_disc;

        }

        protected string OneBuildingAttendanceRateQuery(string yearXXYY, DataTable dt_buildings, int LPAD_length, int first_bldg_client_num, MySqlConnection myConnection)
        {
            // Forwards to the default daily attendance query without change.
            return Default_OneBuildingAttendanceRateQuery(yearXXYY, dt_buildings, LPAD_length, first_bldg_client_num, myConnection);
        }

        /// <summary>
        /// Builds daily AM/PM attendance SQL limited to the school-day range read from the
        /// building-0 admin table.
        /// </summary>
        protected string Default_OneBuildingAttendanceRateQuery(string yearXXYY, DataTable dt_buildings, int LPAD_length, int first_bldg_client_num, MySqlConnection myConnection)
        {
            string query = "";
            string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string daysOfWeekTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            string attendanceTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
            const string ATTENDANCE_CODE_TABLENAME = "static_attendanceampmcodes";
            string sysinfo_admininfoTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);

            // Rows[0] is read below, so this admin table has to hold at least one row or the
            // export throws.
            string firstschoolday_query = "SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + sysinfo_admininfoTable + ";";
            DataTable dt_firstschoolday = DataAccess_thread_safe.RunSqlQuerywithDataTable(firstschoolday_query, myConnection);
            int firstschoolday = Convert.ToInt32(dt_firstschoolday.Rows[0]["FirstSchoolDayNumber"]);
            int lastschoolday = Convert.ToInt32(dt_firstschoolday.Rows[0]["LastSchoolDayNumber"]);

            // Each pass builds the SELECT for one building's students; the building's client
            // number is also padded into School_id.
            foreach (DataRow dr_ in dt_buildings.Rows)
            {
                String i_bldg_num = dr_["BuildingClientNumber"].ToString();
                if (!String.IsNullOrEmpty(query))
                    query += " UNION ";

                // count_as_absent and count_as_tardy check the AM code first and use the PM code
                // only when the AM code is not 1 to 4. With AM 3 and PM 1, absent is 'False' and
                // tardy is 'True', because the AM match ends the CASE. attendance_code takes the
                // PM description when AMcode is '0' and the AM description otherwise. Days are
                // limited to FirstSchoolDayNumber through LastSchoolDayNumber inclusive.
                query =
                   "SELECT s.StudentID AS 'Student_ID' , d.DayDate AS 'date' " +
				   ", (CASE WHEN a.AMcode='0' THEN CAST(x4.AMPMDescription AS CHAR)  " +
                   "ELSE CAST(x3.AMPMDescription AS CHAR) END) AS attendance_code" +
				   ", CASE " +
				   "   WHEN a.AMcode = 1 THEN 'True' " +
				   "   WHEN a.AMcode = 2 THEN 'True' " +
				   "   WHEN a.AMcode = 3 THEN 'False' " +
				   "   WHEN a.AMcode = 4 THEN 'False' " +
				   "   WHEN a.Pmcode = 1 THEN 'True' " +
				   "   WHEN a.Pmcode = 2 THEN 'True' " +
				   "   WHEN a.Pmcode = 3 THEN 'False' " +
				   "   WHEN a.Pmcode = 4 THEN 'False' " +
				   "   ELSE '' " +
				   "   END AS 'count_as_absent'" +
				   ", CASE " +
				   "   WHEN a.AMcode = 1 THEN 'False' " +
				   "   WHEN a.AMcode = 2 THEN 'False' " +
				   "   WHEN a.AMcode = 3 THEN 'True' " +
				   "   WHEN a.AMcode = 4 THEN 'True' " +
				   "   WHEN a.Pmcode = 1 THEN 'False' " +
				   "   WHEN a.Pmcode = 2 THEN 'False' " +
				   "   WHEN a.Pmcode = 3 THEN 'True' " +
				   "   WHEN a.Pmcode = 4 THEN 'True' " +
				   "   ELSE '' " +
				   "   END AS 'count_as_tardy'" +
				   ", LPAD('" + i_bldg_num + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' " +
				   "FROM " + attendanceTable + " a " +
				  "JOIN " + studentTable + " s " +
				  "ON a.StuRefNum = s.StuRefNum " +
				  "LEFT JOIN " + daysOfWeekTable + " d " +
				  "ON a.DayNumber = d.DayNumber " +
				  "LEFT JOIN " + ATTENDANCE_CODE_TABLENAME + " x3 " +
				  "ON x3.AmPmCode = a.AMcode " +
				  "LEFT JOIN " + ATTENDANCE_CODE_TABLENAME + " x4 " +
				  "ON x4.AmPmCode = a.PMcode " +
			 "WHERE a.DayNumber >= " + firstschoolday.ToString() + " AND a.DayNumber <= " + lastschoolday.ToString() + " " +
			"AND (a.AmCode <> 0 AND a.PmCode <> 0) AND (a.AmCode <> 0 OR a.PmCode <> 0) AND s.DbBuildingnumber = " + i_bldg_num + " ";
            } // ct_b



            // The ORDER BY and semicolon follow the trailing space of the last SELECT, so the text
            // ends as one valid statement ordered by day number.
            query += "ORDER BY a.DayNumber ASC;";

            return query;
        }

        protected DataTable GetClientGPAQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, MySqlConnection myConnection, int LPAD_length)
        {
            // Forwards to the GPA builder without change.
            return SQL_GPA_DataTable(yearXXYY, first_bldg_client_num, dt_buildings, myConnection, LPAD_length);
        }

        /// <summary>
        /// Lists the students, then fills in the GPA columns from transcript data. StuRefNum stays
        /// in the result because GetStudentCalculations finds each student's row by it, so it also
        /// appears in gpa.csv.
        /// </summary>
        protected DataTable SQL_GPA_DataTable(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, MySqlConnection myConnection, int LPAD_length)
        {
			String StuContactRefOtherTable = "StuContactRefOther";
			String StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
			// Despite its name, this holds GetYearAsOfFall's value: "2324" gives "2023".
			// GetStudentCalculations compares that string with the transcript Year values.
			string tYear_as_of_spring = GetYearAsOfFall(yearXXYY);
	
			// Both GPA columns start as empty strings. Students with no transcript result for the
			// target year keep them empty, and calculated_date is the database's current date.
			string query = "SELECT s.StuRefNum, s.StudentID AS 'student_id', '' AS 'weighted_gpa', '' AS 'simple_gpa'" +
			", LPAD(s.DbBuildingNumber," + LPAD_length.ToString() + ",'0') AS 'School_id'" +
			", DATE_FORMAT(NOW(), '%m/%d/%Y') AS 'calculated_date'" +
			" FROM " + StuContactRefOtherTable + " scro" +
			" JOIN " + StudentsTable + " s ON s.StuRefNum = scro.StuRefNum;";
			DataTable dt_result = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

			// Changes dt_result in place by setting simple_gpa and weighted_gpa on the matching
			// rows.
			GetStudentCalculations(tYear_as_of_spring, first_bldg_client_num, dt_result, dt_buildings, myConnection, yearXXYY);
			return dt_result;
        }

        /// <summary>
        /// Builds in-progress grades in two stages. First, each building's schedule and gradebook
        /// rows fill a wide table with 34 term slots per student, course and section. Then each
        /// filled slot becomes one output row with its marking period id.
        /// </summary>
        protected DataTable In_Progress_Grades_DT(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings, int LPAD_length, int first_bldg_client_num)
        {
            const string STATIC_TERMS_PK = "TermCode";
            const string STATIC_TERMS_TB = "Static_Terms";
            const string GRADE_SLOT_COLUMN = "grade_slot";
            String studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            String scheduleGradesTable;
            String courseTable;
            String courseSectionTable;
            String teacherTable;
            String gb;
            
            int terms_quarter1 = (int)StaticTerms.EQuarter1;
            int terms_quarter2 = (int)StaticTerms.EQuarter2;
            int terms_semester1 = (int)StaticTerms.ESemester1;
            int terms_semester2 = (int)StaticTerms.ESemester2;
            int terms_quarter3 = (int)StaticTerms.EQuarter3;
            int terms_quarter4 = (int)StaticTerms.EQuarter4;
            int terms_fullyear = (int)StaticTerms.EFullYear;
            int terms_hex1 = (int)StaticTerms.EHex1;
            int terms_hex2 = (int)StaticTerms.EHex2;
            int terms_hex3 = (int)StaticTerms.EHex3;
            int terms_hex4 = (int)StaticTerms.EHex4;
            int terms_hex5 = (int)StaticTerms.EHex5;
            int terms_hex6 = (int)StaticTerms.EHex6;
            int terms_summer = (int)StaticTerms.ESummer;


            // The wide table has 13 fixed columns plus 34 slot groups of 7 columns (Col1 through
            // Col34 with Grade, Pct, TotPoints, MissingScore, Link and IsGradeScaleBased), 251
            // columns in all. ColumnPrefixForOnlineSchedule must return one of Col1 to Col34; any
            // other name makes the DataRow indexer throw.
            DataTable dt = new DataTable();
            DataColumn col = new DataColumn(STATIC_TERMS_PK, System.Type.GetType("System.Int32"));
            dt.Columns.Add(col);
            col = new DataColumn("CourseNum", System.Type.GetType("System.Int32"));
            dt.Columns.Add(col);
            col = new DataColumn("SectionID", System.Type.GetType("System.Int32"));
            dt.Columns.Add(col);
            col = new DataColumn("PrimaryTerm", System.Type.GetType("System.String"));
            dt.Columns.Add(col);
            col = new DataColumn("Period", System.Type.GetType("System.Int16"));
            dt.Columns.Add(col);
            col = new DataColumn("CourseName", System.Type.GetType("System.String"));
            dt.Columns.Add(col);
            col = new DataColumn("Teacher", System.Type.GetType("System.String"));
            dt.Columns.Add(col);
            col = new DataColumn("TeacherEmail", System.Type.GetType("System.String"));
            dt.Columns.Add(col);
            col = new DataColumn("StuRefNum", System.Type.GetType("System.String"));
            dt.Columns.Add(col);
            col = new DataColumn("StudentID", System.Type.GetType("System.String"));
            dt.Columns.Add(col);
            col = new DataColumn("Section_id", System.Type.GetType("System.String"));
            dt.Columns.Add(col);
            col = new DataColumn(GRADE_SLOT_COLUMN, System.Type.GetType("System.String"));
            dt.Columns.Add(col);
            col = new DataColumn("School_id", System.Type.GetType("System.String"));
            dt.Columns.Add(col);

            for (int _termtask = 1; _termtask <= 34; _termtask++)
            {
                string columnName = "Col" + _termtask;
                col = new DataColumn(columnName, System.Type.GetType("System.String"));
                dt.Columns.Add(col);

                col = new DataColumn(columnName + "Grade", System.Type.GetType("System.String"));
                dt.Columns.Add(col);

                col = new DataColumn(columnName + "Pct", System.Type.GetType("System.String"));
                dt.Columns.Add(col);

                col = new DataColumn(columnName + "TotPoints", System.Type.GetType("System.String"));
                dt.Columns.Add(col);

                col = new DataColumn(columnName + "MissingScore", System.Type.GetType("System.String"));
                dt.Columns.Add(col);

                col = new DataColumn(columnName + "Link", System.Type.GetType("System.String"));
                dt.Columns.Add(col);

                col = new DataColumn(columnName + "IsGradeScaleBased", System.Type.GetType("System.Boolean"));
                dt.Columns.Add(col);
            }
            // Each building gets its own clone of the empty wide schema, filled from its schedule
            // and gradebook data and then merged into dt.
            foreach (DataRow dr_ in dt_buildings.Rows)
            {
                Int16 i_bldg_client_num = (Int16)Convert.ToInt32(dr_["BuildingClientNumber"]);
                String columnName = "";
                String primaryterm = "";
                String gp_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", yearXXYY, i_bldg_client_num);
                scheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
                courseTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, i_bldg_client_num);
                courseSectionTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, i_bldg_client_num);
                teacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
                gb = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation", yearXXYY, i_bldg_client_num);
                // Lower and upper term codes of the slot range for the current row, reassigned in
                // each scheme branch before use.
                int current_year = 0;
                int current_year_for_mp = 0;
                DataTable gradeTable = dt.Clone();
                Dictionary<string, DataRow> gradeRowsByKey;

				// Schedule query: every report-card section a student is scheduled in, with the
				// same section-id format as sections.csv. This query has no student building
				// filter; only the course tables are per building.
				string query = "SELECT cs.Period " +
					", cs.TermCode AS CourseTermCode" +
					", c.CourseName" +
					", IFNULL(c.GradingSchemeID, 0) AS GradingSchemeID" +
					", t.Teacher" +
					", t.Email" +
					", sg.StuRefNum" +
					", sg.Courses" +
					", sg.Sections" +
					", s.StudentID" +
					", CONCAT(LPAD('" + i_bldg_client_num.ToString() + "'," + LPAD_length.ToString() + ",'0')" +
					",LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 7), '0')" +
					",LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id'" +
					", st.TermCodeDesc AS 'grade_slot'" +
					", LPAD(s.DbBuildingNumber," + LPAD_length.ToString() + ",'0') AS 'School_id'" +
					" FROM " + scheduleGradesTable + " sg" +
					" JOIN " + studentTable + " s ON s.StuRefNum = sg.StuRefNum " +
					"JOIN " + courseTable + " c ON sg.Courses = c.CourseNum" +
					" JOIN " + courseSectionTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID" +
					" LEFT JOIN " + teacherTable + " t ON cs.Teacher = t.TeacherNumber" +
					" JOIN " + STATIC_TERMS_TB + " st ON st.TermCode = cs.TermCode" +
					" WHERE c.IsReportCard = 1 AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL " +
					" AND cs.TermCode <> 0;";
				DataTable dt_courses = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

                // Each schedule row becomes one wide row. The switch pre-fills the display names
                // of the slots the grading scheme uses, with empty grade values, and the gradebook
                // pass fills those values in later. Schemes not listed in the switch leave every
                // slot empty.
                foreach (DataRow dr in dt_courses.Rows)
                {
                    int iPeriod;
                    int i_courseNum = Convert.ToInt32(dr["Courses"]);
                    int i_sectionId = Convert.ToInt32(dr["Sections"]);
                    int gp_task = Convert.ToInt32(dr["CourseTermCode"]);
                    int i_GradingSchemeID = Convert.ToInt32(dr["GradingSchemeID"]);
                    DataRow newRow = gradeTable.NewRow();
                    newRow["TermCode"] = gp_task;
                    newRow["PrimaryTerm"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, gp_task);
                    newRow["CourseNum"] = i_courseNum;
                    newRow["SectionID"] = i_sectionId;
                    newRow["Period"] = Convert.ToInt32(dr["Period"]);
                    newRow["CourseName"] = dr["CourseName"].ToString();
					newRow["Teacher"] = dr["Teacher"].ToString();
					newRow["TeacherEmail"] = dr["Email"].ToString();
					newRow["StuRefNum"] = dr["StuRefNum"].ToString();
					newRow["studentID"] = dr["StudentID"].ToString();
					newRow["Section_id"] = dr["Section_id"].ToString();
					newRow["grade_slot"] = dr["grade_slot"].ToString();
					newRow["School_id"] = dr["School_id"].ToString();

                    switch (i_GradingSchemeID)
                    {
                        case (int)TranscriptGradingSchemeIDs.FullYear: //gr_gradingschemeid == "01";
                        case (int)TranscriptGradingSchemeIDs.FullYearQ:
                        case (int)TranscriptGradingSchemeIDs.FullYearT:
                        case (int)TranscriptGradingSchemeIDs.FullYearQT:
                        case (int)TranscriptGradingSchemeIDs.SemesterQE:
                        case (int)TranscriptGradingSchemeIDs.SchoolYear:
                            // A Sem1 course gets slots for Quarter1 through Quarter2, and any
                            // other term gets Quarter3 through Quarter4. The loop steps through
                            // every integer between the two term codes, so it fills only these
                            // slots when the codes are consecutive.
                            if (gp_task == terms_semester1)
                            {
                                current_year = terms_quarter1;
                                current_year_for_mp = terms_quarter2;
                            }
                            else
                            {
                                current_year = terms_quarter3;
                                current_year_for_mp = terms_quarter4;
                            }
                            for (int i = current_year; i <= current_year_for_mp; i++)
                            {
                                primaryterm = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, i);
                                columnName = DorneNia.Grades.ColumnPrefixForOnlineSchedule(i);
                                newRow[columnName] = primaryterm;
                                newRow[columnName + "Grade"] = "";
                                newRow[columnName + "Pct"] = "";
                                newRow[columnName + "TotPoints"] = "";
                                newRow[columnName + "MissingScore"] = "";
                                newRow[columnName + "Link"] = "";
                            }
                            break;

                        case (int)TranscriptGradingSchemeIDs.SemesterOnly:
                        case (int)TranscriptGradingSchemeIDs.SemesterOnlyT:
                        case (int)TranscriptGradingSchemeIDs.SemesterOnlyQ:
                        case (int)TranscriptGradingSchemeIDs.SemesterOnlyQT:
                        case (int)TranscriptGradingSchemeIDs.SemesterQExOnly:
                        case (int)TranscriptGradingSchemeIDs.SemesterTExOnly:
                            // The same idea with hex terms: Sem1 courses get Hex1 through Hex3,
                            // and others get Hex4 through Hex6.
                            if (gp_task == terms_semester1)
                            {
                                current_year = terms_hex1;
                                current_year_for_mp = terms_hex3;
                            }
                            else
                            {
                                current_year = terms_hex4;
                                current_year_for_mp = terms_hex6;
                            }
                            for (int i = current_year; i <= current_year_for_mp; i++)
                            {
                                primaryterm = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, i);
                                columnName = DorneNia.Grades.ColumnPrefixForOnlineSchedule(i);
                                newRow[columnName] = primaryterm;
                                newRow[columnName + "Grade"] = "";
                                newRow[columnName + "Pct"] = "";
                                newRow[columnName + "TotPoints"] = "";
                                newRow[columnName + "MissingScore"] = "";
                                newRow[columnName + "Link"] = "";
                            }
                            break;

                        case (int)TranscriptGradingSchemeIDs.QuarterOnlyT: //gr_gradingschemeid == "09";
                        case (int)TranscriptGradingSchemeIDs.QuarterOnly: //gr_gradingschemeid == "10";
                        case (int)TranscriptGradingSchemeIDs.QuarterSummerOnly: //gr_gradingschemeid == "16";
                            // These schemes get a single slot, named by the course's own term
                            // code.
                            columnName = DorneNia.Grades.ColumnPrefixForOnlineSchedule(gp_task);
                            primaryterm = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, gp_task);
                            newRow[columnName] = primaryterm;
                            newRow[columnName + "Grade"] = "";
                            newRow[columnName + "Pct"] = "";
                            newRow[columnName + "TotPoints"] = "";
                            newRow[columnName + "MissingScore"] = "";
                            newRow[columnName + "Link"] = "";
                            break;

                        case (int)TranscriptGradingSchemeIDs.SummerOnly: //gr_gradingschemeid == "11";
                        case (int)TranscriptGradingSchemeIDs.HexOnly: // 28
                            // These schemes always use the full-year slot, whatever the course
                            // term.
                            iPeriod = terms_fullyear;
                            columnName = DorneNia.Grades.ColumnPrefixForOnlineSchedule(iPeriod);
                            primaryterm = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, iPeriod);
                            newRow[columnName] = primaryterm;
                            newRow[columnName + "Grade"] = "";
                            newRow[columnName + "Pct"] = "";
                            newRow[columnName + "TotPoints"] = "";
                            newRow[columnName + "MissingScore"] = "";
                            newRow[columnName + "Link"] = "";
                            break;

                        case (int)TranscriptGradingSchemeIDs.TrimesterOnly: //gr_gradingschemeid == "17";
                            columnName = DorneNia.Grades.ColumnPrefixForOnlineSchedule(gp_task);
                            primaryterm = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, gp_task);
                            newRow[columnName] = primaryterm;
                            newRow[columnName + "Grade"] = "";
                            newRow[columnName + "Pct"] = "";
                            newRow[columnName + "TotPoints"] = "";
                            newRow[columnName + "MissingScore"] = "";
                            newRow[columnName + "Link"] = "";
                            break;

                        case (int)TranscriptGradingSchemeIDs.FullYearDailyHexOnly: //gr_gradingschemeid == "18";
                        case (int)TranscriptGradingSchemeIDs.SemesterTOnly: //gr_gradingschemeid == "19";
                        case (int)TranscriptGradingSchemeIDs.TNoSmrQuarterT: //gr_gradingschemeid == "22";
                        case (int)TranscriptGradingSchemeIDs.TNoSmrSemesterT: //gr_gradingschemeid == "23";
                        case (int)TranscriptGradingSchemeIDs.HexWithExamsOnly: //gr_gradingschemeid == "24";
                        case (int)TranscriptGradingSchemeIDs.HexAnnualOnly: //gr_gradingschemeid == "25";
                            // Set to valid gradeTask key
                            switch (gp_task)
                            {
                                case (int)StaticTerms.ETri1:
                                    current_year = terms_hex1;
                                    current_year_for_mp = terms_hex2;
                                    break;
                                case (int)StaticTerms.ETri2:
                                    current_year = terms_hex3;
                                    current_year_for_mp = terms_hex4;
                                    break;
                                case (int)StaticTerms.ETri3:
                                    current_year = terms_hex5;
                                    current_year_for_mp = terms_hex6;
                                    break;
                                default:
                                    current_year = gp_task;
                                    current_year_for_mp = gp_task;
                                    break;
                            }

                            for (int i = current_year; i <= current_year_for_mp; i++)
                            {
                                primaryterm = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, i);
                                columnName = DorneNia.Grades.ColumnPrefixForOnlineSchedule(i);
                                newRow[columnName] = primaryterm;
                                newRow[columnName + "Grade"] = "";
                                newRow[columnName + "Pct"] = "";
                                newRow[columnName + "TotPoints"] = "";
                                newRow[columnName + "MissingScore"] = "";
                                newRow[columnName + "Link"] = "";
                            }
                            break;
                        case (int)TranscriptGradingSchemeIDs.SmrOnlyHex: //gr_gradingschemeid == "21";
                            columnName = DorneNia.Grades.ColumnPrefixForOnlineSchedule(gp_task);
                            primaryterm = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, gp_task);
                            newRow[columnName] = primaryterm;
                            newRow[columnName + "Grade"] = "";
                            newRow[columnName + "Pct"] = "";
                            newRow[columnName + "TotPoints"] = "";
                            newRow[columnName + "MissingScore"] = "";
                            newRow[columnName + "Link"] = "";
                            break;
                        case (int)TranscriptGradingSchemeIDs.SummerOnlyD: //gr_gradingschemeid == "20";
                        case (int)TranscriptGradingSchemeIDs.DailySummerOnly: //gr_gradingschemeid == "26";
                        case (int)TranscriptGradingSchemeIDs.Daily16: //gr_gradingschemeid == "27";
                            columnName = DorneNia.Grades.ColumnPrefixForOnlineSchedule(gp_task);
                            primaryterm = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, gp_task);
                            newRow[columnName] = primaryterm;
                            newRow[columnName + "Grade"] = "";
                            newRow[columnName + "Pct"] = "";
                            newRow[columnName + "TotPoints"] = "";
                            newRow[columnName + "MissingScore"] = "";
                            newRow[columnName + "Link"] = "";
                            break;
                        case (int)TranscriptGradingSchemeIDs.DailyMinusSmrNum: // 29
                            columnName = DorneNia.Grades.ColumnPrefixForOnlineSchedule(gp_task);
                            primaryterm = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, gp_task);
                            newRow[columnName] = primaryterm;
                            newRow[columnName + "Grade"] = "";
                            newRow[columnName + "Pct"] = "";
                            newRow[columnName + "TotPoints"] = "";
                            newRow[columnName + "MissingScore"] = "";
                            newRow[columnName + "Link"] = "";
                            break;
                    }
                    gradeTable.Rows.Add(newRow);
                }
                // Index of wide rows keyed by course, section and student, so each gradebook row
                // finds its row without scanning the table. If the schedule has repeated keys, the
                // later row wins in the index.
                gradeRowsByKey = new Dictionary<string, DataRow>(gradeTable.Rows.Count * 2);
                foreach (DataRow gradeTableRow in gradeTable.Rows)
                {
                    string gradeRowKey = BuildGradeRowKey(
                        Convert.ToInt32(gradeTableRow["CourseNum"]),
                        Convert.ToInt32(gradeTableRow["SectionID"]),
                        gradeTableRow["StuRefNum"].ToString());
                    gradeRowsByKey[gradeRowKey] = gradeTableRow;
                }
                // Published progress grades for the building. A present grade of '-' becomes empty
                // for both grade and percentage, so the final pass skips that slot. A missing
                // calculation row defaults to not scale-based with calculation type 1.
                string gradebookQuery = "SELECT pr.GradeTermCode " +
					", cs.Period " +
					", cs.TermCode AS CourseTermCode" +
					", c.CourseName" +
					", t.Teacher" +
					", t.Email" +
					", pr.StuRefNum" +
					", pr.CourseNumber" +
					", pr.CourseSectionID" +
					", (CASE WHEN pr.PresentGrade = '-' THEN '' ELSE pr.PresentGrade END) AS PresentGrade" +
					", (CASE WHEN pr.PresentGrade = '-' THEN '' ELSE pr.PresentPercentage END) AS PresentPercentage" +
					", pr.TotalPoints" +
					", pr.MissingScores" +
					", IFNULL(gc.IsGradeScaleBased, 0) AS IsGradeScaleBased" +
					", IFNULL(gc.GradeCalculationType, 1) AS GradeCalculationType" +
					", s.StudentID" +
					", CONCAT(LPAD('" + i_bldg_client_num.ToString() + "'," + LPAD_length.ToString() + ",'0')" +
					",LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 7), '0')" +
					",LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id'" +
					", st.TermCodeDesc AS 'grade_slot'" +
					", LPAD(s.DbBuildingNumber," + LPAD_length.ToString() + ",'0') AS 'School_id'" +
					" FROM " + gp_table + " pr" +
					" JOIN " + studentTable + " s ON s.StuRefNum = pr.StuRefNum" +
					" JOIN " + courseTable + " c ON pr.CourseNumber = c.CourseNum" +
					" JOIN " + courseSectionTable + " cs ON pr.CourseNumber = cs.CourseNum AND pr.CourseSectionID = cs.SectionID" +
					" LEFT JOIN " + teacherTable + " t ON pr.TeacherNumber = t.TeacherNumber" +
					" LEFT JOIN " + gb + " gc ON pr.TeacherNumber = gc.TeacherNumber AND pr.CourseNumber = gc.CourseNumber AND pr.CourseSectionID = gc.SectionID AND pr.GradeTermCode =  gc.GradeTermCode" +
					" JOIN " + STATIC_TERMS_TB + " st ON st.TermCode = cs.TermCode" +
					" WHERE c.IsReportCard = 1 AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0;";
				DataTable gradebook_dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(gradebookQuery, myConnection);

                
                // Each gradebook row fills the slot for its own GradeTermCode. A matching wide row
                // is updated, and otherwise a new wide row is created and indexed.
                foreach (DataRow dr in gradebook_dataTable.Rows)
                {
                    int gb_courseNum = Convert.ToInt32(dr["CourseNumber"]);
                    int gb_sectionId = Convert.ToInt32(dr["CourseSectionID"]);
                    int gb_TermCode = Convert.ToInt32(dr["GradeTermCode"]);
                    columnName = DorneNia.Grades.ColumnPrefixForOnlineSchedule(gb_TermCode);
                    bool isGradeScaleBased = Convert.ToBoolean(dr["IsGradeScaleBased"]);
                    int calculationType = Convert.ToInt32(dr["GradeCalculationType"]);
                    string stuRefNum = dr["StuRefNum"].ToString();
                    string rowMatchKey = BuildGradeRowKey(gb_courseNum, gb_sectionId, stuRefNum);

                    // gb is reused here. It no longer holds the gradebook table name (the query
                    // above has already been built) and now holds a filter string such as
                    // "StuRefNum=123 AND CourseNumber=45 AND CourseSectionID=2". The GradeTermCode
                    // is appended to it for the Link column.
                    gb = "StuRefNum=" + stuRefNum + " AND CourseNumber=" + gb_courseNum
                        + " AND CourseSectionID=" + gb_sectionId;
                    DataRow matchingRow;
                    if (gradeRowsByKey.TryGetValue(rowMatchKey, out matchingRow))
                    {
                        if (columnName.Length > 0)
                        {
                            matchingRow[columnName] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, gb_TermCode);
                            matchingRow[columnName + "Grade"] = (dr["PresentGrade"].ToString());

                            // The percentage is copied only when percentages are shown for this
                            // course and client.
                            if (Lic_Specs.IsShowPercentagesClient(gb_courseNum, i_bldg_client_num, yearXXYY, myConnection, first_bldg_client_num))
                            {
                                matchingRow[columnName + "Pct"] = (dr["PresentPercentage"].ToString());
                            }

                            // This check comes after the percentage copy, so calculation type 3
                            // clears Pct even when percentages are shown, and also clears
                            // TotPoints.
                            if (calculationType == 3)
                            {
                                matchingRow[columnName + "Pct"] = "";
                                matchingRow[columnName + "TotPoints"] = "";
                            }
                            else
                            {
                                matchingRow[columnName + "TotPoints"] = (dr["TotalPoints"].ToString());
                            }
                            matchingRow[columnName + "MissingScore"] = (dr["MissingScores"].ToString());
                            matchingRow[columnName + "Link"] = (gb + " AND GradeTermCode=" + gb_TermCode);
                            matchingRow[columnName + "IsGradeScaleBased"] = isGradeScaleBased;
                        }
                    }
                    else
                    {
                        DataRow newRow = gradeTable.NewRow();

                        int gp_task = Convert.ToInt32(dr["CourseTermCode"]);
                        newRow["TermCode"] = (Convert.ToInt32(dr["CourseTermCode"]));
                        newRow["PrimaryTerm"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, gp_task);
                        newRow["CourseNum"] = gb_courseNum;
                        newRow["SectionID"] = gb_sectionId;
                        newRow["Period"] = Convert.ToInt32(dr["Period"]);
                        newRow["CourseName"] = dr["CourseName"].ToString();
                        newRow["Teacher"] = dr["Teacher"].ToString();
                        newRow["TeacherEmail"] = dr["Email"].ToString();
                        newRow["StuRefNum"] = stuRefNum;
                        newRow["StudentID"] = dr["StudentID"].ToString();
                        newRow["Section_id"] = dr["Section_id"].ToString();
                        newRow["grade_slot"] = dr["grade_slot"].ToString();
                        newRow["School_id"] = dr["School_id"].ToString();

                        newRow[columnName] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, gb_TermCode);
                        newRow[columnName + "Grade"] = (dr["PresentGrade"].ToString());

                        if (Lic_Specs.IsShowPercentagesClient(gb_courseNum, i_bldg_client_num, yearXXYY, myConnection, first_bldg_client_num))
                            newRow[columnName + "Pct"] = (dr["PresentPercentage"].ToString());

                        if (calculationType == 3)
                        {
                            newRow[columnName + "Pct"] = "";
                            newRow[columnName + "TotPoints"] = "";
                        }
                        else
                            newRow[columnName + "TotPoints"] = (dr["TotalPoints"].ToString());

                        newRow[columnName + "MissingScore"] = (dr["MissingScores"].ToString());
                        newRow[columnName + "Link"] = (gb + " AND GradeTermCode=" + gb_TermCode);
                        newRow[columnName + "IsGradeScaleBased"] = (isGradeScaleBased);

                        gradeTable.Rows.Add(newRow);
                        // The new row is indexed so that later gradebook rows for the same course,
                        // section and student, for other terms, fill this row instead of adding
                        // another.
                        gradeRowsByKey[rowMatchKey] = newRow;

                    }
                }

                // While dt is still the empty template, it is replaced by the building's table.
                // After that, later buildings are merged in.
                if (dt.Rows.Count > 0)
                    dt.Merge(gradeTable);
                else
                    dt = gradeTable;

            }

            // Output schema for in_progress_grades.csv, one row per filled slot.
            DataTable dt_results = new DataTable();
            col = new DataColumn("student_id", System.Type.GetType("System.String"));
            dt_results.Columns.Add(col);
            col = new DataColumn("section_id", System.Type.GetType("System.String"));
            dt_results.Columns.Add(col);
            col = new DataColumn("marking_period_id", System.Type.GetType("System.String"));
            dt_results.Columns.Add(col);
            col = new DataColumn("Course_name", System.Type.GetType("System.String"));
            dt_results.Columns.Add(col);
            col = new DataColumn("grade", System.Type.GetType("System.String"));
            dt_results.Columns.Add(col);
            col = new DataColumn("is_real_course", System.Type.GetType("System.String"));
            dt_results.Columns.Add(col);
            col = new DataColumn(GRADE_SLOT_COLUMN, System.Type.GetType("System.String"));
            dt_results.Columns.Add(col);
            col = new DataColumn("School_id", System.Type.GetType("System.String"));
            dt_results.Columns.Add(col);

            String columnName1 = "";
            String columnName2 = "";
            String columnName3 = "";
            var gp_temp = "";
            String marking_period_id = "";
            // Each wide row is checked across all 34 slots. A slot produces an output row only
            // when both its display name and its grade are non-empty. The display name, for
            // example "Qtr2", becomes grade_slot and picks the marking period code, here
            // EQuarter2.
            foreach (DataRow dr in dt.Rows)
            {
                for (int col_ct = 1; col_ct <= 34; col_ct++)
                {
                    columnName2 = "Col" + col_ct;
                    columnName1 = dr[columnName2].ToString();
                    columnName3 = "Col" + col_ct + "Grade";
                    gp_temp = dr[columnName3].ToString();
                    if (!String.IsNullOrEmpty(columnName1) && !String.IsNullOrEmpty(gp_temp))
                    {
                        DataRow newRow = dt_results.NewRow();
                        // DataRow column lookups ignore case, so "Course_Name" and "studentid"
                        // resolve to the Course_name and StudentID columns.
                        newRow["Course_Name"] = dr["CourseName"];
                        newRow["Grade"] = gp_temp;
                        newRow["is_real_course"] = "true";
                        newRow["student_id"] = dr["studentid"];
                        newRow["Section_id"] = dr["Section_id"];
                        newRow["School_id"] = dr["School_id"];
                        newRow[GRADE_SLOT_COLUMN] = columnName1;
                        switch (columnName1)
						{
                            case "Sem1":
                                marking_period_id = terms_semester1.ToString();
                                break;
                            case "Sem2":
                                marking_period_id = terms_semester2.ToString();
                                break;
                            case "Qtr1":
                                marking_period_id = terms_quarter1.ToString();
                                break;
                            case "Qtr2":
                                marking_period_id = terms_quarter2.ToString();
                                break;
                            case "Qtr3":
                                marking_period_id = terms_quarter3.ToString();
                                break;
                            case "Qtr4":
                                marking_period_id = terms_quarter4.ToString();
                                break;
                            case "Tri1":
                                marking_period_id = ((int)StaticTerms.ETri1).ToString();
                                break;
                            case "Tri2":
                                marking_period_id = ((int)StaticTerms.ETri2).ToString();
                                break;
                            case "Tri3":
                                marking_period_id = ((int)StaticTerms.ETri3).ToString();
                                break;
                            case "Hex1":
                                marking_period_id = terms_hex1.ToString();
                                break;
                            case "Hex2":
                                marking_period_id = terms_hex2.ToString();
                                break;
                            case "Hex3":
                                marking_period_id = terms_hex3.ToString();
                                break;
                            case "Hex4":
                                marking_period_id = terms_hex4.ToString();
                                break;
                            case "Hex5":
                                marking_period_id = terms_hex5.ToString();
                                break;
							case "Hex6":
                                marking_period_id = terms_hex6.ToString();
                                break;
							case "Smr":
                                marking_period_id = terms_summer.ToString();
                                break;
							default:
                                break;
						}
						newRow["Marking_period_id"] = marking_period_id;
                        dt_results.Rows.Add(newRow);
                    }
                }
            }

            return dt_results;
        }

        /// <summary>
        /// Key for the wide-row index. The separator keeps keys apart that plain joining would
        /// merge: course 12, section 3, student "45" gives "12|3|45", while course 1, section 23
        /// gives "1|23|45".
        /// </summary>
        private static string BuildGradeRowKey(int courseNum, int sectionId, string stuRefNum)
        {
            return courseNum.ToString() + "|" + sectionId.ToString() + "|" + stuRefNum;
        }

        /// <summary>
        /// Returns finalized grades for all buildings from one UNION query, each SELECT using that
        /// building's course, section and grade-value tables.
        /// </summary>
        protected DataTable Finalized_Grades_DT(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings, int LPAD_length)
        {


            var static_buildings_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            String studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            String scheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            String teacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            const string STATIC_TERMS_TABLENAME = "Static_Terms";
            const string StuContactRefOtherTable = "StuContactRefOther";
            String courseTable;
            String courseSectionTable;
            String grade_table;
            const int FULLYEAR = (int)StaticTerms.EFullYear;
            const int SEMESTER1 = (int)StaticTerms.ESemester1;
            const int SEMESTER2 = (int)StaticTerms.ESemester2;
            const int QUARTER1 = (int)StaticTerms.EQuarter1;
            const int QUARTER2 = (int)StaticTerms.EQuarter2;
            const int QUARTER3 = (int)StaticTerms.EQuarter3;
            const int QUARTER4 = (int)StaticTerms.EQuarter4;
            const int TRI1 = (int)StaticTerms.ETri1;
            const int TRI2 = (int)StaticTerms.ETri2;
            const int TRI3 = (int)StaticTerms.ETri3;
            const int HEX1 = (int)StaticTerms.EHex1;
            const int HEX2 = (int)StaticTerms.EHex2;
            const int HEX3 = (int)StaticTerms.EHex3;
            const int HEX4 = (int)StaticTerms.EHex4;
            const int HEX5 = (int)StaticTerms.EHex5;
            const int HEX6 = (int)StaticTerms.EHex6;
            const int SUMMER = (int)StaticTerms.ESummer;


            // Each building's SELECT ends with a space, so the "UNION " added before the next
            // SELECT stays valid SQL.
            String query = "";
            for (int ct_b = 0; ct_b < dt_buildings.Rows.Count; ct_b++)
            {
                int i_bldg_client_num = Convert.ToInt32(dt_buildings.Rows[ct_b]["BuildingClientNumber"]);
                courseTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, i_bldg_client_num);
                courseSectionTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, i_bldg_client_num);
                grade_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, i_bldg_client_num);
                if (ct_b > 0) query += "UNION ";

                // The derived table turns the 17 stored grade columns (year, four quarters, two
                // semesters, three trimesters, six hexes and summer) into rows tagged with their
                // term code. Grade 0 is skipped, and each line number is turned into its name from
                // SysInfo_GradeValues. marking_period_id is the course's term code, while
                // grade_slot describes the grade's own term. Students have to be members of this
                // building with a named teacher, and grade 98 is excluded.
                query += "SELECT s.StudentID AS 'student_id'" +
				", CONCAT(LPAD('" + i_bldg_client_num.ToString() + "'," + LPAD_length.ToString() + ",'0')" +
				",LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 7), '0')" +
				",LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id'" +
				", cs.Termcode AS 'marking_period_id'" +
				", c.CourseName AS 'Course_name'" +
				", score.ScoreName AS 'grade'" +
				", 'true' AS 'is_real_course'" +
				", st.TermCodeDesc AS 'grade_slot'" +
				", LPAD(s.DbBuildingNumber," + LPAD_length.ToString() + ",'0') AS 'School_id'" +
				" FROM " + studentTable + " s" +
				" JOIN " + StuContactRefOtherTable + " scro ON scro.StuRefNum = s.StuRefNum" +
				" JOIN " + scheduleGradesTable + " sg ON s.StuRefNum = sg.StuRefNum" +
				" JOIN " + courseSectionTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections" +
				" JOIN " + courseTable + " c ON c.CourseNum = cs.CourseNum" +
				" JOIN " + teacherTable + " t ON t.TeacherNumber = cs.Teacher" +
				" JOIN " + static_buildings_table + " sb on sb.BuildingNumber = s.BuildingNumber" +
				" JOIN " +
				"(SELECT sg.YearGrade AS score, " + FULLYEAR + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.YearGrade WHERE sg.YearGrade <> 0" +
				" UNION SELECT sg.Qtr1Grade AS score, " + QUARTER1 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Qtr1Grade WHERE sg.Qtr1Grade <> 0" +
				" UNION SELECT sg.Qtr2Grade AS score, " + QUARTER2 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Qtr2Grade WHERE sg.Qtr2Grade <> 0" +
				" UNION SELECT sg.Qtr3Grade AS score, " + QUARTER3 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Qtr3Grade WHERE sg.Qtr3Grade <> 0" +
				" UNION SELECT sg.Qtr4Grade AS score, " + QUARTER4 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Qtr4Grade WHERE sg.Qtr4Grade <> 0" +
				" UNION SELECT sg.Sem1Grade AS score, " + SEMESTER1 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Sem1Grade WHERE sg.Sem1Grade <> 0" +
				" UNION SELECT sg.Sem2Grade AS score, " + SEMESTER2 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Sem2Grade WHERE sg.Sem2Grade <> 0" +
				" UNION SELECT sg.Tri1Grade AS score, " + TRI1 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Tri1Grade WHERE sg.Tri1Grade <> 0" +
				" UNION SELECT sg.Tri2Grade AS score, " + TRI2 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Tri2Grade WHERE sg.Tri2Grade <> 0" +
				" UNION SELECT sg.Tri3Grade AS score, " + TRI3 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Tri3Grade WHERE sg.Tri3Grade <> 0" +
				" UNION SELECT sg.Hex1Grade AS score, " + HEX1 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Hex1Grade WHERE sg.Hex1Grade <> 0" +
				" UNION SELECT sg.Hex2Grade AS score, " + HEX2 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Hex2Grade WHERE sg.Hex2Grade <> 0" +
				" UNION SELECT sg.Hex3Grade AS score, " + HEX3 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Hex3Grade WHERE sg.Hex3Grade <> 0" +
				" UNION SELECT sg.Hex4Grade AS score, " + HEX4 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Hex4Grade WHERE sg.Hex4Grade <> 0" +
				" UNION SELECT sg.Hex5Grade AS score, " + HEX5 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Hex5Grade WHERE sg.Hex5Grade <> 0" +
				" UNION SELECT sg.Hex6Grade AS score, " + HEX6 + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.Hex6Grade WHERE sg.Hex6Grade <> 0" +
				" UNION SELECT sg.SummerGrade AS score, " + SUMMER + " AS TermCode, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName" +
				" FROM " + scheduleGradesTable + " sg JOIN " + grade_table + " gv ON gv.LineNumber = sg.SummerGrade WHERE sg.SummerGrade <> 0" +
				" ) score ON score.StuRefNum = s.StuRefNum AND score.Courses = cs.CourseNum AND score.Sections = cs.SectionID" +
				" JOIN " + STATIC_TERMS_TABLENAME + " st ON st.TermCode = score.TermCode" +
				" WHERE t.TeacherNumber>0 AND t.Teacher!='' AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND s.IsMember=1 " +
				"AND s.Grade!=98 AND s.DbBuildingNumber=" + i_bldg_client_num.ToString() + " ";
            } // ct_b

            return DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

        }

        protected string GetClientDisciplineQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, int LPAD_length, MySqlConnection myConnection)
        {

            // Forwards to the discipline builder. The client number parameter is not passed on.
            return SQL_Discipline_Query(yearXXYY, dt_buildings, LPAD_length, myConnection);
        }
        /// <summary>
        /// Builds discipline SQL for all buildings. Violation and consequence lookups combine the
        /// state-specific tables with each building's own tables.
        /// </summary>
        protected string SQL_Discipline_Query(string yearXXYY, DataTable dt_buildings, int LPAD_length, MySqlConnection myConnection)
        {

			String query = "";
            String StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            const string StuContactRefOtherTable = "StuContactRefOther";
            const string DisciplineSeverityTable = "static_discipline_severity";
            const string DisciplineMotivationTable = "static_discipline_motiviation";
            const string DisciplineIncidentLocationTable = "static_discipline_incident_location";
            const string TeachersTable = "SysInfo_Teachers";
            String BuildingRelationshipTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
            int iYear;
            String disciplineTable, violationsTable, consequencesTable;

            String teacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename(TeachersTable, yearXXYY);

            // Century year from the first two digits: "2324" gives 2023. Substring throws if
            // yearXXYY is shorter than two characters.
            iYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

			short nLicState = 0;
			// The license state of the first spec entry is passed as a string to the lookups that
			// choose the state behavior and action tables and their field names.
			string id = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out nLicState, myConnection)[0].lic_State.ToString();
            String sBehaviorTable = "";
            String sBCodeField = "";
            String sBDescrField = "";
            String sBExtrafield1 = "";
            String sBExtrafield2 = "";
            String sBExtrafield3 = "";

			// Fills the behavior table and field names by ref. sBExtrafield1 is appended raw right
			// after the table name in the SQL below, so it has to be valid SQL at that spot or
			// empty.
			TelveRen.Discipline.GetBehaviorTableAndFieldNames(id, iYear,
				ref sBehaviorTable, ref sBCodeField, ref sBDescrField,
				ref sBExtrafield1, ref sBExtrafield2, ref sBExtrafield3, "");
			
			string aBehaviorTable = "";
            String aBCodeField = "";
            String aBDescrField = "";
            String aBExtrafield1 = "";
            String aBExtrafield2 = "";
			
			TelveRen.Discipline.GetActionTableAndFieldNames(id, iYear,
				ref aBehaviorTable, ref aBCodeField, ref aBDescrField,
				ref aBExtrafield1, ref aBExtrafield2, "");


            foreach (DataRow dr_ in dt_buildings.Rows)
            {
                String i_bldg_num = dr_["BuildingClientNumber"].ToString();
                disciplineTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, Convert.ToInt32(i_bldg_num));
                violationsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", yearXXYY, Convert.ToInt32(i_bldg_num));
                consequencesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", yearXXYY, Convert.ToInt32(i_bldg_num));

                if (!String.IsNullOrEmpty(query))
                    query += " UNION ";

                // The reporting person is matched to a teacher by name, and the teacher has to be
                // linked to this building. Incidents whose reporter matches no linked teacher are
                // dropped by the inner join. Only ConsequenceCode1 is looked up. outcome_amount1
                // carries the consequence code and outcome_unit1 is empty.
                query +=   "SELECT s.StudentID AS 'student_id'," +
                    "Date_Format(d.DateAndTime, '%m/%d/%Y') AS 'date', " +
                            "v.Text AS 'Discipline Type' " +
                            ", v.Code AS 'Discipline Code' " +
                            ", d.ReportingPerson AS 'teacher_name1' " +
                            ", CONCAT('T',LPAD(t.TeacherNumber,3,'0')) AS 'Teacher_id1' " +

							", c.Text AS 'outcome_name1' " +
                            ", c.Code AS 'outcome_amount1' " +
                            ", '' AS 'outcome_unit1' " +
							
                            ", sdil.LocationName AS 'Location_name1' " +
                            ", sdil.LocationCode AS 'location_code1' " +

                            ", d.Comment1 AS 'comments' " +
                            ", LPAD(s.DbBuildingNumber," + LPAD_length.ToString() + ",'0') AS 'School_id'" +
							" FROM " + disciplineTable + " d " +
							" JOIN " + teacherTable + " t ON t.Teacher = d.ReportingPerson " +
							" JOIN " + BuildingRelationshipTable + " tb ON tb.TeacherNumber = t.TeacherNumber AND tb.BuildingNumber = " + i_bldg_num + " " +
							" LEFT JOIN " + DisciplineSeverityTable + " sds ON sds.SeverityCode = d.Severity " +
							" LEFT JOIN " + DisciplineMotivationTable + " sdm ON sdm.MotivationCode = d.Motivation " +
							" LEFT JOIN " + DisciplineIncidentLocationTable + " sdil ON sdil.LocationCode = d.IncidentLocation " +
							" LEFT JOIN(" +
							"           SELECT " + sBCodeField + " AS Code, " + sBDescrField + " AS Text FROM " + sBehaviorTable + " " + sBExtrafield1 +
							"           UNION SELECT ViolationNumber, Violation FROM " + violationsTable + " WHERE Violation <> ''" +
							"          ) v " +
							"ON v.Code = d.ViolationCode " +
							"LEFT JOIN" +
							"       (" +
							"       SELECT " + aBCodeField + " AS Code, " + aBDescrField + " AS Text FROM " + aBehaviorTable + " " + aBExtrafield1 +
							"       UNION SELECT ConsequenceNumber AS dvalue, Consequence AS dtext FROM " + consequencesTable + " WHERE Consequence <> ''" +
							"       ) c " +
							"ON c.Code = d.ConsequenceCode1 " +
							"JOIN " + StudentsTable + " s " +
							"ON s.StuRefNum = d.StuRefNum " +
							"JOIN " + StuContactRefOtherTable + " scro " +
							"ON scro.StuRefNum = s.StuRefNum " +
							"WHERE s.Grade != 98 AND s.DbBuildingNumber IN (" + i_bldg_num + ")";
            } // ct_b

            return query;
        }

        protected string GetClientStaffQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, int LPAD_length)
        {
            // Forwards to the staff builder. The client number is not passed on.
            return SQL_Staff_Query(yearXXYY, dt_buildings, LPAD_length);
        }

        /// <summary>
        /// Builds two SELECTs joined by UNION over the teacher-to-building links inside the
        /// exported buildings. The first keeps teachers linked more than once, the second those
        /// linked exactly once, and each outputs one row per teacher.
        /// </summary>
        protected string SQL_Staff_Query(string yearXXYY, DataTable dt_buildings, int LPAD_length)
        {
			
			String query = "";
            const string TeachersTable = "SysInfo_Teachers";
            const string BuildingRelationshipTable = "SysInfo_Teachers_Buildings";
            String teacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename(TeachersTable, yearXXYY);
            String buildingRelationship = SqlTableDefinitions_Thread_Safe.GetAYearTablename(BuildingRelationshipTable, yearXXYY);
            // Parenthesized building list, for example "(7,12) ". Its trailing space is why "GROUP
            // BY" follows it directly.
            string bldgClause = GetSQLBuildingsIn(dt_buildings);
            for (int ct_buildings = 0; ct_buildings < 2; ct_buildings++)
            {
                if (!String.IsNullOrEmpty(query))
                    query += " UNION ";

                query += "SELECT CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS 'staff_id'" +
						", t.FirstName AS 'first_name'" +
						", t.LastName AS 'last_name'" +
						", t.Email AS 'email'" +
						", LPAD(tb.BuildingNumber, " + LPAD_length.ToString() + ", '0') AS 'school_id'" +
						" FROM " + teacherTable + " t" +
						" JOIN " + buildingRelationship + " tb ON tb.TeacherNumber = t.TeacherNumber " +
						"WHERE t.Teacher != '' AND t.LastName != '' AND t.FirstName != '' AND tb.BuildingNumber IN " + bldgClause + "GROUP BY t.TeacherNumber ";
                // The first pass takes teachers with more than one building link and the second
                // those with exactly one. The UNION therefore covers every linked teacher once, in
                // two groups.
                if (ct_buildings == 0)
                {
                    query += "HAVING COUNT(*) > 1 ";
                }
                else
                {
                    query += "HAVING COUNT(*) = 1 ";
                }
            }
			return query;
        }

        protected string GetClientStandardsQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, int LPAD_length)
        {
            // Forwards to the standards builder. The client number is not passed on.
            return SQL_Standard_Query(yearXXYY, dt_buildings, LPAD_length);
        }

        /// <summary>
        /// Each building's SELECT lists standards joined to their instances and calculated results,
        /// so standards with no calculated result are left out.
        /// </summary>
        protected string SQL_Standard_Query(string yearXXYY, DataTable dt_buildings, int LPAD_length)
        {
            String sbstandardinstancesTable;
            String sbstandardsTable;
            String sbstandardresultscalculatedTable;
			int BuildingNumber;
			String query = "";

            foreach (DataRow dr_ in dt_buildings.Rows)
            {
				BuildingNumber = Convert.ToInt32(dr_["BuildingClientNumber"]);
				sbstandardinstancesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SB_StandardInstances", yearXXYY, BuildingNumber);
                sbstandardsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SB_Standards", yearXXYY, BuildingNumber);
                sbstandardresultscalculatedTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated", yearXXYY, BuildingNumber);

                if (!String.IsNullOrEmpty(query))
                    query += " UNION ";

                // With two or more buildings, MySQL UNION also removes duplicate rows from the
                // whole result. A single building's SELECT keeps any repeats created by the joins.
                query += "SELECT sbs.ID AS 'standard_id', '' AS 'parent_standard_id', sbs.Name AS 'name', sbsi.Text AS 'description', '' AS 'code'" +
				", '' AS 'display_position', 'true' AS 'is_active'" +
				", LPAD('" + BuildingNumber.ToString() + "'," + LPAD_length.ToString() + ",'0') AS 'School_id'" +
				" FROM " + sbstandardsTable + " sbs" +
				" JOIN " + sbstandardinstancesTable + " sbsi ON sbsi.StandardID = sbs.ID" +
				" JOIN " + sbstandardresultscalculatedTable + " sbsr ON sbsr.StandardID = sbs.ID ";
            } // ct_bldg
			
			return query;
        }

        protected string GetClientStandardsGradesQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, int LPAD_length)
        {
            // Forwards to the standards-grades builder. The client number is not passed on.
            return SQL_Standard_grades_Query(yearXXYY, dt_buildings, LPAD_length);

        }

        /// <summary>
        /// Builds one SELECT per building that links calculated standard results to a student, a
        /// result name and a section id in the sections.csv format.
        /// </summary>
        protected string SQL_Standard_grades_Query(string yearXXYY, DataTable dt_buildings, int LPAD_length)
        {
            int iBldgNum;
            String sbstandardinstancesTable;
            String sbstandardsTable;
            String sbstandardresultscalculatedTable;
            String sbstandardresultsTable;
            String sbresultdefsTable;
            String courseTable;
            String courseSectionTable;
            String studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            const string STATIC_TERMS_TABLENAME = "Static_Terms";
            // For "2324" this gives "2023". It filters SB_StandardResults by Year, unquoted, so it
            // is compared as a number.
            string tYear_as_of_fall = GetYearAsOfFall(yearXXYY);

			string query = "";

            foreach (DataRow dr_ in dt_buildings.Rows)
            {
                iBldgNum = Convert.ToInt32(dr_["BuildingClientNumber"]);
                sbstandardinstancesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SB_StandardInstances", yearXXYY, iBldgNum);
                sbstandardsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SB_Standards", yearXXYY, iBldgNum);
                sbstandardresultscalculatedTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated", yearXXYY, iBldgNum);
				sbstandardresultsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SB_StandardResults", yearXXYY, iBldgNum);
                sbresultdefsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SB_ResultDefs", yearXXYY, iBldgNum);
                courseTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, iBldgNum);
                courseSectionTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, iBldgNum);

                if (!String.IsNullOrEmpty(query))
                    query += " UNION ";

                // The course number is read from characters 2 to 5 of the standard instance id
                // (SUBSTRING start 2, length 4). The section is matched on that course, on the
                // result's teacher and on its term. A result with no matching section drops out,
                // and srd is matched on both ResultPercent and SubjectAreaID.
                query += "SELECT sbsr.AutoSequenceID AS 'standards_based_grade_id', sbs.ID AS 'standard_id', CONCAT(LPAD('" + iBldgNum.ToString() + "'," + LPAD_length.ToString() + ",'0')" +
					",LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 7), '0')" +
					",LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id'" +
					", s.StudentID AS 'student_id', sbsr.Term AS 'marking_period_id', srd.Name AS 'grade', st.TermCodeDesc AS 'grade_slot'" +
					", LPAD('" + iBldgNum.ToString() + "'," + LPAD_length.ToString() + ",'0') AS 'School_id'" +
					" FROM " + sbstandardsTable + " sbs" +
					" JOIN " + sbstandardinstancesTable + " sbsi ON sbsi.StandardID = sbs.ID" +
					" JOIN " + sbstandardresultscalculatedTable + " sbsr ON sbsr.StandardID = sbs.ID" +
					" JOIN " + sbresultdefsTable + " srd ON srd.ID = sbsr.ResultPercent AND srd.SubjectAreaID = sbsr.SubjectAreaID" +
					" JOIN " + sbstandardresultsTable + " srt ON srt.StandardInstanceID = sbsi.ID" +
					" JOIN " + courseTable + " c ON c.CourseNum = SUBSTRING(sbsi.ID, 2, 4)" +
					" JOIN " + courseSectionTable + " cs ON SUBSTRING(sbsi.ID, 2, 4) = cs.CourseNum AND sbsr.Teacher = cs.Teacher AND sbsr.Term = cs.TermCode" +
					" JOIN " + STATIC_TERMS_TABLENAME + " st ON st.TermCode = cs.TermCode" +
					" JOIN " + studentTable + " s ON s.StuRefNum = sbsr.StuRefNum" +
					" WHERE srt.Year = " + tYear_as_of_fall + " AND s.IsMember = 1 ";
            } // ct_bldg

            return query;
        }

        protected string GuardiansQuery(DataTable dt_buildings, int LPAD_length, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num)
        {
			// Forwards to the default guardians query without change.
			return Default_GuardiansQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, first_bldg_client_num);
        }

        /// <summary>
        /// Builds guardian SQL with one SELECT per building, followed by a GROUP BY.
        /// </summary>
        protected string Default_GuardiansQuery(DataTable dt_buildings, int LPAD_length, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num)
        {
            String studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            String guardianReferenceTable = "StuContactRef";
            String guardianMasterTable = "Contacts";
            String guardianPhoneTable = "ContactsPhones";
            String guardianRelationshipsTable = "static_contacttypes";
            String StuContactRefOtherTable = "StuContactRefOther";
			
			string gm_query = "";
            foreach (DataRow dr_ in dt_buildings.Rows)
            {
                String i_bldg_num = dr_["BuildingClientNumber"].ToString();
                if (!String.IsNullOrEmpty(gm_query))
                    gm_query += " UNION ";
					
				// Only record-type 1 contacts of the student's lowest-numbered family with a
				// record type 1 are taken. primary_phone is the contact's first phone by Rank and
				// then id. The other three phone columns each take the first phone of one Type
				// value in the same order, and any missing phone becomes an empty string. Each
				// SELECT here is for the year's students, and School_id is padded from
				// DbBuildingNumber.
				gm_query += "SELECT s.StudentID AS 'Student_id', c.FamRefNum AS 'guardian_id', s.FirstName AS 'First_name', '' AS 'middle_name'" +
						", s.LastName AS 'Last_name', '' AS 'gender', c.Email1 AS 'guardian_email', IFNULL(cp1.Number,'') AS 'primary_phone'" +
						", IFNULL(cp2.Number,'') AS 'cell_phone', IFNULL(cp3.Number,'') AS 'home_phone', IFNULL(cp4.Number,'') AS 'work_phone'" +
						", LPAD(s.DbBuildingNumber," + LPAD_length.ToString() + ",'0') AS 'School_id'" +
						", IFNULL(ct.ContactTypeDescription,'') AS 'relationship'" +
						", (CASE WHEN scr.RecordType = 1 THEN 'true' ELSE 'false' END) AS 'is_primary'" +
						", scr.RecordType AS 'priority_order'" +
						" FROM " + studentTable + " s" +
						" JOIN " + guardianReferenceTable + " scr ON scr.StuRefNum = s.StuRefNum" +
						" AND scr.FamilyNumber=(SELECT FamilyNumber FROM StuContactRef WHERE StuRefNum=s.StuRefNum AND RecordType=1 ORDER BY FamilyNumber LIMIT 0,1)" +
						" JOIN " + guardianMasterTable + " c ON c.FamRefNum = scr.FamRefNum" +
						" JOIN " + StuContactRefOtherTable + " scro ON scro.StuRefNum = s.StuRefNum" +
						" LEFT JOIN " + guardianRelationshipsTable + " ct ON ct.ContactType = scr.RecordType" +
						" LEFT JOIN " + guardianPhoneTable + " cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = (SELECT ID FROM " + guardianPhoneTable + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 0,1)" +
						" LEFT JOIN " + guardianPhoneTable + " cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = (SELECT ID FROM " + guardianPhoneTable + " WHERE FamRefNum=c.FamRefNum AND Type = 30 ORDER BY `Rank`,id LIMIT 0,1)" +
						" LEFT JOIN " + guardianPhoneTable + " cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = (SELECT ID FROM " + guardianPhoneTable + " WHERE FamRefNum=c.FamRefNum AND Type = 10 ORDER BY `Rank`,id LIMIT 0,1)" +
						" LEFT JOIN " + guardianPhoneTable + " cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = (SELECT ID FROM " + guardianPhoneTable + " WHERE FamRefNum=c.FamRefNum AND Type = 20 ORDER BY `Rank`,id LIMIT 0,1)" +
						" WHERE s.IsMember = 1 AND s.Grade != 98 AND scr.RecordType = 1 ";

            }
            // The GROUP BY is appended after the last SELECT's trailing space, so the string ends
            // as one statement.
            gm_query += "GROUP BY s.StudentID";
			return gm_query;
        }

        /// <summary>
        /// Returns the terms whose dates contain today, highest term code first, leaving out codes
        /// 1 and 17.
        /// </summary>
        protected DataTable GetCurrentTermInfo(int bldg_num, string yearXXYY, MySqlConnection myConnection)
        {

            const string STATIC_TERMS_TABLENAME = "Static_Terms";
            String markingPeriods_ = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, bldg_num);

			// Today's date as month/day/year without zero padding, for example 9/5/2023, converted
			// for MySQL before it goes into the WHERE clause.
			string CurDate =  DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
			String query ="SELECT td.TermCode AS CurrentTermCode" +
			", DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate" +
			", DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate" +
			" FROM " + markingPeriods_ + " td" +
			" JOIN " + STATIC_TERMS_TABLENAME + " s ON td.TermCode = s.TermCode" +
			" WHERE td.StartDate <= '" + Common_thread_safe.ReformatDateForMySQL(CurDate) + "' AND td.EndDate >= '" + Common_thread_safe.ReformatDateForMySQL(CurDate) + "'" +
			" AND td.TermCode NOT IN (1,17) ORDER BY td.TermCode DESC;";
			return DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
		}

        /// <summary>
        /// Returns the terms that started and ended on or before today, highest term code first,
        /// leaving out codes 1 and 17. A term ending today appears here and also in
        /// GetCurrentTermInfo.
        /// </summary>
        protected DataTable GetPastTermInfo(int bldg_num, string yearXXYY, MySqlConnection myConnection)
        {
            const string STATIC_TERMS_TABLENAME = "Static_Terms";
            String markingPeriods_ = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, bldg_num);

			string CurDate =  DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
			String query ="SELECT td.TermCode AS PastTermCode" +
				", DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS PastTermStartDate" +
				", DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS PastTermEndDate" +
				" FROM " + markingPeriods_ + " td" +
				" JOIN " + STATIC_TERMS_TABLENAME + " s ON td.TermCode = s.TermCode" +
				" WHERE td.StartDate <= '" + Common_thread_safe.ReformatDateForMySQL(CurDate) + "' AND td.EndDate <= '" + Common_thread_safe.ReformatDateForMySQL(CurDate) + "'" +
				" AND td.TermCode NOT IN (1,17) ORDER BY td.TermCode DESC;";
			return DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
        }

        /// <summary>
        /// First two characters of the year code with "20" in front: "2324" gives "2023". The
        /// result is a string.
        /// </summary>
        protected string GetYearAsOfFall(string yearXXYY)
        {
            string year = yearXXYY.Substring(0, 2);
            return "20" + year;
        }

        protected int GetLPADLength(int first_bldg_client_num, DataTable dt_buildings)
        {
            // if 'BuildingNumber' is <1000, Panorama expects it to be 2+1=3 digits wide, otherwise 2+2=4 digits wide.
            // this function settles that question
            int LPAD_length = 3;
			foreach (DataRow dr_ in dt_buildings.Rows)
            {
                // Only a building number of exactly four characters after trimming raises the
                // width. Buildings 7, 12 and 305 keep width 3, and adding 1002 makes it 4.
                if (dr_["BuildingNumber"].ToString().Trim().Length == 4)
                {
                    LPAD_length = 4;
                    break;
                }
            }
            return LPAD_length;
        }
		
		/// <summary>
		/// Lists every BuildingClientNumber in parentheses, for example rows 7 and 12 give "(7,12)
		/// ".
		/// </summary>
		protected string GetSQLBuildingsIn(DataTable dt_buildings)
		{
			string bldgClause = "(";
			foreach (DataRow dr_ in dt_buildings.Rows)
			{
				string i_bldg_num = dr_["BuildingClientNumber"].ToString();
				bldgClause = bldgClause + i_bldg_num + ",";
			}
			// Cuts the trailing comma and closes the list. With no rows the string is only "(", so
			// the cut removes it and the method returns just ") ".
			bldgClause = bldgClause.Substring(0, (bldgClause.Length - 1)) + ") ";	// dump the last comma, add ')'
			return bldgClause;
		}
		
        /// <summary>
        /// Fills simple_gpa and weighted_gpa in dt_students from transcript data, building by
        /// building. Rows are walked per student and year in student order, totals carry across a
        /// student's years, and GPAs are set when the last row of the target year is reached.
        /// </summary>
        protected void GetStudentCalculations(string tYear_as_of_spring, int first_bldg_client_num, DataTable dt_students, DataTable dt_buildings, MySqlConnection myConnection, string yearXXYY)
        {
            int iDivisor;
            int nothing;
            float fCreditsAttem;
            float fCreditsEarned;
            float fCourse_Weight;
            double dWGPASpringTest1;
            double dWCAST1;
            String iGradeNumber;
            int iCourseNum, tYear, iYear;
            float lowered_val;
            float raised_val;
            String year;
            bool bIsStudentInGCR;
            bool bIsStudentInGPA;
            bool bIsCourseInGCR;
            bool bIsCourseInGPA;
			float point_value;
            bool bIsGradeInGCR;
            bool bIsGradeInGPA;

            // Number of decimal places used to round and to format both GPAs, from the first
            // building's client setting.
            int round_gpa_to_x_places = Lic_Specs.RoundGPAToXPlacesClientSetting(first_bldg_client_num);
            foreach (DataRow dr_ in dt_buildings.Rows)
            {
                int iBldgNum = Convert.ToInt32(dr_["BuildingClientNumber"]);
                String transcriptCoursesTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", iBldgNum);
                String transcriptGradesTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", iBldgNum);
                String transcriptStudentsTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", iBldgNum);
                String studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                // Limits transcript rows to students whose current building is this one. For the
                // client with number 1339 the existing comment applies, and this text is replaced.
                String bldg_query = "WHERE s.DbBuildingNumber = " + iBldgNum.ToString() + " ";
                if (first_bldg_client_num == 1339)
                {
                    // this client exports grades 11 and 12 only
                    bldg_query = "AND s.Grade IN (11,12) ";
                }


                // Distinct (year, student) pairs ordered by student and then year. Totals reset
                // only when the student changes, so this order keeps each student's years
                // together.
                String dt_query = "SELECT DISTINCT Year AS theYear, StuRefNum FROM " + transcriptStudentsTable + " ORDER BY StuRefNum, Year;";
                DataTable dt_years = DataAccess_thread_safe.RunSqlQuerywithDataTable(dt_query, myConnection);

                // One row per transcript grade, with the grade's point values and the course's
                // weight per divisor formatted to three decimals. The left joins leave grade and
                // course fields NULL when no match exists, and those are read as empty strings
                // below.
                String dt_grades_query = "SELECT a.AutoSequenceID, a.StuRefNum " +
                                         ", a.Year, a.CourseNum, a.GradeNumber" +
                                         ", a.IsStudentInGPA, a.IsStudentInGCR" +
                                         ", a.GradeLevel, b.GradeValue, b.RaisedValue, b.LoweredValue" +
                                         ", b.IsGradeInGPA, IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR" +
                                         ", FORMAT(c.CourseWeight/c.Divisor,3) AS CourseWeight" +
                                         ", FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride" +
                                         ", FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride" +
                                         ", c.Divisor, c.IsCourseInGPA" +
                                         ", IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR" +
                                         ", c.GradingScaleType AS GradingType" +
                                         " FROM " + transcriptStudentsTable + " a" +
                                         " LEFT JOIN " + transcriptGradesTable + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year" +
                                         " LEFT JOIN " + transcriptCoursesTable + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year" +
                                         " JOIN " + studentTable + " s ON s.StuRefNum = a.StuRefNum " +
                                         bldg_query + "ORDER BY StuRefNum, Year;";
                DataTable dt_grades = DataAccess_thread_safe.RunSqlQuerywithDataTable(dt_grades_query, myConnection);

                double Total_Credit_Earned = 0;
                double Total_Weighted_Earned = 0;
                double Total_Credit_Attempted = 0;
                double dWGPASpringTest = 0;
                double dGPA = 0;
                String WCAST1 = "";
                String Last_GPA_ID = "";
                double Credits_Earned = 0;
                double Weighted_Credit_Earned = 0;
                double Credits_Attempted = 0;

                foreach (DataRow dr in dt_years.Rows)
                {
                    year = dr["TheYear"].ToString();
                    String stuRefNum = dr["StuRefNum"].ToString();
                    // Grade rows for one student and year. StuRefNum is quoted as a string in this
                    // filter.
                    DataRow[] results = dt_grades.Select("StuRefNum = '" + stuRefNum + "' AND Year = '" + year + "'");

                    // A new student clears the running totals and WCAST1. A further year of the
                    // same student keeps them.
                    if (Last_GPA_ID != stuRefNum)
                    {
                        Total_Credit_Earned = 0;
                        Total_Weighted_Earned = 0;
                        Total_Credit_Attempted = 0;
                        WCAST1 = "";
                    }
                    Credits_Earned = 0;
                    Weighted_Credit_Earned = 0;
                    Credits_Attempted = 0;
                    // Counts down the rows of this year. Zero marks the year's last row, where the
                    // year's sums are added to the running totals.
                    int counter = results.Length;
                    nothing = 0;
                    foreach (DataRow dr_v in results)
                    {
                        tYear = Convert.ToInt32(dr_v["Year"]);
                        iCourseNum = Convert.ToInt32(dr_v["CourseNum"]);
						iDivisor = 0;
                        if (dr_v["Divisor"].ToString() != "")
                        {
                            iDivisor = Convert.ToInt32(dr_v["Divisor"]);
                        }
                        iGradeNumber = dr_v["GradeNumber"].ToString();
                        if (dr_v["GradeNumber"].ToString() != "")
                        {
                            iYear = Convert.ToInt32(iGradeNumber);
                        }
						nothing = 0;
                        if (dr_v["GradingType"].ToString() != "")
                        {
                            nothing = Convert.ToInt32(dr_v["GradingType"]);
                        }
                        if (dr_v["IsStudentInGCR"].ToString() != "")
                        {
                            bIsStudentInGCR = Convert.ToBoolean(dr_v["IsStudentInGCR"]);
                        }
                        // The student, grade and course GPA flags default to true when the column
                        // is empty. A row counts toward GPA only when all three are true.
                        bIsStudentInGPA = true;
                        if (dr_v["IsStudentInGPA"].ToString() != "")
                        {
                            bIsStudentInGPA = Convert.ToBoolean(dr_v["IsStudentInGPA"]);
                        }
                        if (dr_v["IsGradeInGCR"].ToString() != "")
                        {
                            bIsGradeInGCR = Convert.ToBoolean(dr_v["IsGradeInGCR"]);
                        }
                        bIsGradeInGPA = true;
                        if (dr_v["IsGradeInGPA"].ToString() != "")
                        {
                            bIsGradeInGPA = Convert.ToBoolean(dr_v["IsGradeInGPA"]);
                        }
                        if (dr_v["IsCourseInGCR"].ToString() != "")
                        {
                            bIsCourseInGCR = Convert.ToBoolean(dr_v["IsCourseInGCR"]);
                        }
                        bIsCourseInGPA = true;
                        if (dr_v["IsCourseInGPA"].ToString() != "")
                        {
                            bIsCourseInGPA = Convert.ToBoolean(dr_v["IsCourseInGPA"]);
                        }
                        iGradeNumber = dr_v["GradeLevel"].ToString();
                        if (dr_v["GradeLevel"].ToString() != "")
                        {
                            iYear = Convert.ToInt32(iGradeNumber);
                        }
						fCourse_Weight = 0.0f;
                        if (dr_v["CourseWeight"].ToString() != "")
                        {
                            fCourse_Weight = float.Parse(dr_v["CourseWeight"].ToString());
                        }
						fCreditsAttem = 0.0f;
                        if (dr_v["CreditsAttemptedOverride"].ToString() != "")
                        {
                            fCreditsAttem = float.Parse(dr_v["CreditsAttemptedOverride"].ToString());
                        }
                        if (dr_v["CreditsEarnedOverride"].ToString() != "")
                        {
                            fCreditsEarned = float.Parse(dr_v["CreditsEarnedOverride"].ToString());
                        }
						point_value = 0.0f;
                        if (dr_v["GradeValue"].ToString() != "")
                        {
                            point_value = float.Parse(dr_v["GradeValue"].ToString());
                        }
						lowered_val = 0.0f;
                        if (dr_v["LoweredValue"].ToString() != "")
                        {
                            lowered_val = float.Parse(dr_v["LoweredValue"].ToString());
                        }
						raised_val = 0.0f;
                        if (dr_v["RaisedValue"].ToString() != "")
                        {
                            raised_val = float.Parse(dr_v["RaisedValue"].ToString());
                        }
                        double temp_val = 0;
                        // Credit is the attempted-credit override when it is above 0, otherwise
                        // the course weight. Grading type 1 weights by the raised value, type 2 by
                        // the lowered value, and other types by the grade value. Credits_Attempted
                        // sums grade value times credit, so it holds unweighted points. For
                        // example, credits 1.0 and 0.5 with grade values 4 and 3, and raised value
                        // 4.5 on the first (type 1), give credit 1.5, weighted 6.0 and points 5.5.
                        if (((bIsStudentInGPA == true && bIsCourseInGPA == true) && (bIsGradeInGPA == true)))
                        {
                            if (fCreditsAttem > 0)
                            {
                                temp_val = fCreditsAttem;
                            }
                            else
                            {
                                temp_val = fCourse_Weight;
                            }
                            Credits_Earned = Credits_Earned + temp_val;
                            switch (nothing)
                            {
                                case 1:
                                    Weighted_Credit_Earned = Weighted_Credit_Earned + (Math.Round(raised_val, 3, System.MidpointRounding.AwayFromZero) * temp_val);
                                    break;

                                case 2:
                                    Weighted_Credit_Earned = Weighted_Credit_Earned + (Math.Round(lowered_val, 3, System.MidpointRounding.AwayFromZero) * temp_val);
                                    break;
                                default:
                                    Weighted_Credit_Earned = Weighted_Credit_Earned + (Math.Round(point_value, 3, System.MidpointRounding.AwayFromZero) * temp_val);
                                    break;
                            }
                            Credits_Attempted = Credits_Attempted + (Math.Round(point_value, 3, System.MidpointRounding.AwayFromZero) * temp_val);
                        }
                        counter = counter - 1;
                        Boolean end_of_spring = counter == 0;
                        if (end_of_spring)
                        {
                            Total_Credit_Earned = Total_Credit_Earned + Credits_Earned;
                            Total_Weighted_Earned = Total_Weighted_Earned + Weighted_Credit_Earned;
                            Total_Credit_Attempted = Total_Credit_Attempted + Credits_Attempted;
                        }
                        // Computed only on the last row of the target year. The weighted GPA is
                        // total weighted points divided by total credit, and the simple GPA is
                        // total points divided by total credit. Continuing the example, 6.0/1.5
                        // gives 4.00 and 5.5/1.5 gives 3.67 with two decimal places.
                        if (((year == tYear_as_of_spring) && (end_of_spring)))
                        {
                            if (Weighted_Credit_Earned > 0)
                            {
                                dWGPASpringTest1 = Credits_Earned;
                                dWCAST1 = Weighted_Credit_Earned;

                                double dWGPASpring_ = Math.Round((dWCAST1 / dWGPASpringTest1), round_gpa_to_x_places, System.MidpointRounding.AwayFromZero);
                                WCAST1 = dWGPASpring_.ToString("N" + round_gpa_to_x_places.ToString());
                            }
                            else
                            {
                                nothing = 0;
                                WCAST1 = (nothing).ToString("N" + round_gpa_to_x_places.ToString());
                            }
                            if (Total_Weighted_Earned > 0)
                            {
                                dWGPASpringTest = Math.Round(Total_Weighted_Earned / Total_Credit_Earned, round_gpa_to_x_places, System.MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dWGPASpringTest = 0.0;
                            }
                            if (Total_Credit_Attempted > 0)
                            {
                                dGPA = Math.Round(Total_Credit_Attempted / Total_Credit_Earned, round_gpa_to_x_places, System.MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dGPA = 0.0;
                            }
                        }
                    }
                    // A non-empty WCAST1 shows the target year was reached for this student, so
                    // the first matching student row gets both values. Students without it keep
                    // the empty strings.
                    if (!String.IsNullOrEmpty(WCAST1))
                    {
                        DataRow[] studentrows = dt_students.Select("StuRefNum = " + stuRefNum);
                        if (studentrows.Length > 0)
                        {
                            int index = dt_students.Rows.IndexOf(studentrows[0]);
                            dt_students.Rows[index]["simple_gpa"] = dGPA;
                            dt_students.Rows[index]["weighted_gpa"] = dWGPASpringTest;
                        }
                    }
                    Last_GPA_ID = stuRefNum;
                }
            } // ct_b
        }
		
        /// <summary>
        /// Appends a timestamped line to a log file under the web app, but only when the
        /// application setting DoWriteToLogFiles is "1". It first makes sure the log folder tree
        /// exists, and on any folder error it logs to the system event log and writes nothing.
        /// </summary>
        public static void WriteToErrorLogFileNoSession(String directoryAndLogFilePath, String message, String db_name)
        {
            if (Global.SavedApplicationState.App["DoWriteToLogFiles"].ToString().Equals("1"))
            {
                Boolean dirs_created_fine = true;
                try
                {
                    String app_data_path = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data");
                    if (!System.IO.Directory.Exists(app_data_path))
                    {
                        System.IO.Directory.CreateDirectory(app_data_path);
                    }
                    String logs_path = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs");
                    if (!System.IO.Directory.Exists(logs_path))
                    {
                        System.IO.Directory.CreateDirectory(logs_path);
                    }
                    String db_name_path = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name);
                    if (!System.IO.Directory.Exists(db_name_path))
                    {
                        System.IO.Directory.CreateDirectory(db_name_path);
                    }
                    String db_version_path = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name + "/DatabaseVersions");
                    if (!System.IO.Directory.Exists(db_version_path))
                    {
                        System.IO.Directory.CreateDirectory(db_version_path);
                    }
                }
                catch (Exception e)
                {
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(e);
                    dirs_created_fine = false;
                }
                String logMessage = "";
                if (dirs_created_fine)
                {
                    String userID = "Unknown user";
                    String whatpage = "";
                    whatpage = "(background)";
                    string sTimeStamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // Header for the entry, timestamp, user and page separated by tabs and ended
                    // with CRLF. The message is written on the line after it.
                    logMessage = sTimeStamp + '\t' + userID + '\t' + whatpage + "\r\n";
                }
                if (dirs_created_fine)
                {
                    try
                    {
                        String LogFilePath_path = System.Web.Hosting.HostingEnvironment.MapPath(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name));
                        String directoryAndLogFilePath_path = System.Web.Hosting.HostingEnvironment.MapPath(directoryAndLogFilePath);
                        // When the log list file is missing, it is created and then records its
                        // own path through a recursive call. That call finds both the list file
                        // and its target existing, so the recursion ends after one level.
                        if (!System.IO.File.Exists(LogFilePath_path))
                        {
                            System.IO.File.Create(LogFilePath_path).Close();
                            if (System.IO.File.Exists(LogFilePath_path))
                            {
                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + LogFilePath_path, db_name);
                            }
                        }
                        // A new target log file is first noted in the log list by a recursive call
                        // and then created empty, so the append below always has a file to open.
                        if (!System.IO.File.Exists(directoryAndLogFilePath_path))
                        {
                            WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + directoryAndLogFilePath_path, db_name);
                            System.IO.File.Create(directoryAndLogFilePath_path).Close();
                        }
                        // The static lock lets only one thread of this process append at a time,
                        // so lines from concurrent calls do not interleave.
                        lock (s_logfile_lock)
                        {
                            using (StreamWriter w = System.IO.File.AppendText(directoryAndLogFilePath_path))
                            {
                                w.WriteLine(logMessage + message);
                                w.Flush();
                                w.Close();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(e);
                    }
                }
            }
        }
        /// <summary>
        /// One lock object shared by every call and instance, because it is static.
        /// </summary>
        static readonly object s_logfile_lock = new object();
    }
}
