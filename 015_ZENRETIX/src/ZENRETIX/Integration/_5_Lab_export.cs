/*
 * Builds a yearly zip of CSV extracts from the school database under App_Data/Exports, can push
 * that zip to an SFTP server, and can append entries to per-database log files. The scheduled
 * CreateExport asks IsTimeToCreateExport, which decides from the zip path that
 * GetExportPathAndFilename produces, and only then runs the full CreateExport. That method reads
 * the building list once. For each flag set in files_to_send it either has a SQL_* builder return
 * query text, runs it and spills the rows to a temp CSV, or, for grades and attendance rates, gets
 * a finished DataTable. Most builders emit one SELECT per building row joined with UNION, and they
 * share GetYearAsOfFall and GetSQLBuildingsIn for the year literal and the IN lists. A map from
 * temp path to entry name feeds both the upload and the final cleanup, and a static lock
 * serializes log appends across threads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.Hosting;
using Ionic.Zip;
using RalraTo;
using TelmeLio;
using TelveRen;
using MySql.Data.MySqlClient;

namespace ZENRETIX.Integration
{
    /// <summary>
    /// Has no instance fields, so an instance can be created for each call; the only shared state
    /// is the static log lock. Every query reads its year-specific and building-specific table
    /// names from SqlTableDefinitions_Thread_Safe, so yearXXYY and the building numbers decide
    /// which physical tables are touched.
    /// </summary>
    public class _5_Lab_export
    {
        /// <summary>
        /// Folder name under the database's export directory. MakeSureExportDirectoryExists and
        /// GetExportPathAndFilename both take it, and they must agree, or zip.Save would target a
        /// folder that was never created.
        /// </summary>
        private const string exportSubfolderName = "5Lab";
        /// <summary>
        /// Label handed to UploadFilesToSFTPServer together with the file map. It differs from the
        /// folder name above.
        /// </summary>
        private const string IntegrationWorkingIn = "5LabExport";

        /// <summary>
        /// Static, so one lock object covers every instance in the process. It guards only the
        /// append step of WriteToErrorLogFileNoSession, not the directory or file creation that
        /// runs before it.
        /// </summary>
        private static object s_logfile_lock = new object();

        /// <summary>
        /// Scheduled entry point. It does nothing unless the daily-export check passes, and it
        /// drops the zip path that the full overload returns, so callers that need the path call
        /// that overload directly.
        /// </summary>
        public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds, SFTP_Default_Values._5_Lab_Files_to_Send files_to_send)
        {
            if(IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection)==true)
            {
                // Takes the same year and connection as the time check, so the check and the build
                // agree on which database and year they mean.
                CreateExport(yearXXYY, myConnection, ftp_creds, files_to_send);
            }
        }

        /// <summary>
        /// Passes the full zip path rather than a folder, so the daily decision is made per
        /// database and per year, since both are part of that path.
        /// </summary>
        protected bool IsTimeToCreateExport( string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(GetExportPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
        }

        /// <summary>
        /// Returns a physical file path, not a folder. For yearXXYY "2324" and database "district1"
        /// it maps ~/App_Data/Exports/district1/5Lab/5Lab-2324.zip. The same call feeds the time
        /// check and zip.Save, so both see one location.
        /// </summary>
        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            string save_listing_in_directory = "";
            string export_filename = "";

            export_filename = String.Format("5Lab-{0}.zip", yearXXYY);
            // MapPath turns the application-relative path into a disk path. The database name
            // taken from the open connection keeps each database's exports in its own folder.
            save_listing_in_directory = HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + export_filename);

            return save_listing_in_directory;
        }

        /// <summary>
        /// Builds the export in a fixed order: building data, then the export folder, then one CSV
        /// per requested file into the zip, then the optional upload, then deletion of the temp
        /// files. It returns the zip path whether or not an upload ran. An exception in any step
        /// leaves the method before the temp files are deleted.
        /// </summary>
        public string CreateExport(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds, SFTP_Default_Values._5_Lab_Files_to_Send files_to_send)
        {
            // Takes BuildingClientNumber from the first row that GetBuildings returns.
            // Convert.ToInt16 means the value must fit a 16-bit integer, and Rows[0] throws when
            // no building row comes back. The number goes to every Get*Query wrapper as
            // first_bldg_client_num.
            int BuildingClientNumber = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);

            string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            // Yields one row per distinct building code, preferring DbBuildingNumber and falling
            // back to BuildingNumber when it is NULL, zero-padded to at least three characters: 7
            // becomes "007", while 1234 stays "1234". Later code reads the BuildingClientNumber
            // column and converts it with Convert.ToInt32, so "007" turns into 7 for table names,
            // while the padded text is reused in SQL literals.
            DataTable dt_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT IFNULL(LPAD(DbBuildingNumber,GREATEST(3,CHAR_LENGTH(DbBuildingNumber)),'0'),LPAD(BuildingNumber,GREATEST(3,CHAR_LENGTH(BuildingNumber)),'0')) AS BuildingClientNumber FROM " + tableName + ";", myConnection);

            // Maps each temp file path to the name it gets inside the zip. Keys are unique because
            // each comes from a fresh GetTempFileName call, so Add never meets a duplicate.
            Dictionary<string, string> filenamemap = new Dictionary<string, string>();

            // Make sure the data directory exists
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

            // Computed once, so Save, the upload and the return value all use the same path.
            string save_zip_in_directory = GetExportPathAndFilename(yearXXYY, myConnection);

            // The archive exists only inside this block. Every requested CSV must be written and
            // closed before the Save at its end.
            using (ZipFile zip = new ZipFile())
            {
                // Each file block follows one pattern: a new temp file, rows written as
                // comma-separated text by SpillDataTableToWriter, the writer closed, the file
                // added under a fixed entry name, and the temp path recorded for upload and
                // cleanup. A false flag leaves its file out of both the zip and the map.
                if (files_to_send.a_buildings == true)
                {
                    string filename = "a_buildings.csv";
                    // GetTempFileName creates an empty file with a unique name and returns its
                    // path. FileMode.Create then opens that file for writing and truncates it.
                    string a_buildings_csv = System.IO.Path.GetTempFileName();
                    StreamWriter writer_a_buildings = new StreamWriter(new FileStream(a_buildings_csv, FileMode.Create));
                    // The buildings builder needs the connection because it reads the district
                    // name while building the query text.
                    ExportUtilities_thread_safe.SpillDataTableToWriter(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(""+GetClientBuildingsQuery(yearXXYY, BuildingClientNumber, myConnection), myConnection), writer_a_buildings, ",");
                    // Closing flushes the buffered CSV text and frees the file handle before the
                    // zip reads the file.
                    writer_a_buildings.Close();
                    // Renames the entry inside the archive, so the zip holds a_buildings.csv
                    // rather than the random temp name. The file on disk keeps its temp name until
                    // cleanup.
                    zip.AddFile(a_buildings_csv).FileName = filename;
                    filenamemap.Add(a_buildings_csv, filename);
                }
                if (files_to_send.b_students == true)
                {
                    string filename = "b_students.csv";
                    string b_students_csv = System.IO.Path.GetTempFileName();
                    StreamWriter writer_b_students = new StreamWriter(new FileStream(b_students_csv, FileMode.Create));
                    // Students come from one query with an IN list of all buildings, unlike most
                    // other files, which union one SELECT per building.
                    ExportUtilities_thread_safe.SpillDataTableToWriter(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("" + GetClientStudentsQuery(yearXXYY, BuildingClientNumber, dt_buildings), myConnection), writer_b_students, ",");
                    writer_b_students.Close();
                    zip.AddFile(b_students_csv).FileName = filename;
                    filenamemap.Add(b_students_csv, filename);
                }
                if (files_to_send.bc_student_activities == true)
                {
                    string filename = "bc_student_activities.csv";
                    string bc_student_activities_csv = System.IO.Path.GetTempFileName();
                    StreamWriter writer_bc_student_activities = new StreamWriter(new FileStream(bc_student_activities_csv, FileMode.Create));
                    // Activity rows are selected per building from building-numbered tables and
                    // filtered by the fall year.
                    ExportUtilities_thread_safe.SpillDataTableToWriter(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(""+GetClientActivitiesQuery(yearXXYY, BuildingClientNumber, dt_buildings), myConnection), writer_bc_student_activities, ",");
                    writer_bc_student_activities.Close();
                    zip.AddFile(bc_student_activities_csv).FileName = filename;
                    filenamemap.Add(bc_student_activities_csv, filename);
                }
                if (files_to_send.c_staff == true)
                {
                    string filename = "c_staff.csv";
                    string c_staff_csv = System.IO.Path.GetTempFileName();
                    StreamWriter writer_c_staff = new StreamWriter(new FileStream(c_staff_csv, FileMode.Create));
                    // Staff rows are grouped per teacher, so a teacher linked to several buildings
                    // still appears once.
                    ExportUtilities_thread_safe.SpillDataTableToWriter(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("" + GetClientStaffQuery(yearXXYY, BuildingClientNumber, dt_buildings), myConnection), writer_c_staff, ",");
                    writer_c_staff.Close();
                    zip.AddFile(c_staff_csv).FileName = filename;
                    filenamemap.Add(c_staff_csv, filename);
                }
                if (files_to_send.d_discipline == true)
                {
                    string filename = "d_discipline.csv";
                    string d_discipline_csv = System.IO.Path.GetTempFileName();
                    StreamWriter writer_d_discipline = new StreamWriter(new FileStream(d_discipline_csv, FileMode.Create));
                    // The discipline builder gets the connection because it reads license settings
                    // to pick the behavior and action code tables.
                    ExportUtilities_thread_safe.SpillDataTableToWriter(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("" +GetClientDisciplineQuery(yearXXYY, BuildingClientNumber, dt_buildings, myConnection), myConnection), writer_d_discipline, ",");
                    writer_d_discipline.Close();
                    zip.AddFile(d_discipline_csv).FileName = filename;
                    filenamemap.Add(d_discipline_csv, filename);
                }
                if (files_to_send.e_courses == true)
                {
                    string filename = "e_courses.csv";
                    string e_courses_csv = System.IO.Path.GetTempFileName();
                    StreamWriter writer_e_courses = new StreamWriter(new FileStream(e_courses_csv, FileMode.Create));
                    // A course appears only when at least one member student of that building is
                    // scheduled in one of its sections.
                    ExportUtilities_thread_safe.SpillDataTableToWriter(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(""+GetClientCoursesQuery(yearXXYY, BuildingClientNumber, dt_buildings), myConnection), writer_e_courses, ",");
                    writer_e_courses.Close();
                    zip.AddFile(e_courses_csv).FileName = filename;
                    filenamemap.Add(e_courses_csv, filename);
                }
                if (files_to_send.f_schedule == true)
                {
                    string filename = "f_schedule.csv";
                    string f_schedule_csv = System.IO.Path.GetTempFileName();
                    StreamWriter writer_f_schedule = new StreamWriter(new FileStream(f_schedule_csv, FileMode.Create));
                    // Schedule rows come one per student per scheduled section, with section ids
                    // built from the building, course and section numbers.
                    ExportUtilities_thread_safe.SpillDataTableToWriter(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("" + GetClientSchedulesQuery(yearXXYY, BuildingClientNumber, dt_buildings), myConnection), writer_f_schedule, ",");
                    writer_f_schedule.Close();
                    zip.AddFile(f_schedule_csv).FileName = filename;
                    filenamemap.Add(f_schedule_csv, filename);
                }
                if (files_to_send.g_course_grades == true)
                {
                    string filename = "g_course_grades.csv";
                    string g_course_grades_csv = System.IO.Path.GetTempFileName();
                    StreamWriter writer_g_course_grades = new StreamWriter(new FileStream(g_course_grades_csv, FileMode.Create));
                    // Grades_DT runs its own query and hands back rows, so this block makes no
                    // RunSqlQuerywithDataTable call.
                    ExportUtilities_thread_safe.SpillDataTableToWriter(Grades_DT(yearXXYY, myConnection, dt_buildings), writer_g_course_grades, ",");
                    writer_g_course_grades.Close();
                    zip.AddFile(g_course_grades_csv).FileName = filename;
                    filenamemap.Add(g_course_grades_csv, filename);
                }
                if (files_to_send.h_period_attendance == true)
                {
                    string filename = "h_period_attendance.csv";
                    string h_period_attendance_csv = System.IO.Path.GetTempFileName();
                    StreamWriter writer_h_period_attendance = new StreamWriter(new FileStream(h_period_attendance_csv, FileMode.Create));
                    // Period attendance yields rows per student, school day and period that has a
                    // non-zero code.
                    ExportUtilities_thread_safe.SpillDataTableToWriter(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("" + GetClientPeriodAttendanceQuery(yearXXYY, BuildingClientNumber, dt_buildings), myConnection), writer_h_period_attendance, ",");
                    writer_h_period_attendance.Close();
                    zip.AddFile(h_period_attendance_csv).FileName = filename;
                    filenamemap.Add(h_period_attendance_csv, filename);
                }
                if (files_to_send.j_attendance_rates == true)
                {
                    string filename = "j_attendance_rates.csv";
                    string j_attendance_rates_csv = System.IO.Path.GetTempFileName();
                    StreamWriter writer_j_attendance_rates = new StreamWriter(new FileStream(j_attendance_rates_csv, FileMode.Create));
                    // Attendance rates are computed in memory per building, so this method returns
                    // a DataTable instead of query text.
                    ExportUtilities_thread_safe.SpillDataTableToWriter(GetClientAttendanceRateQuery(yearXXYY, BuildingClientNumber, dt_buildings, myConnection), writer_j_attendance_rates, ",");
                    writer_j_attendance_rates.Close();
                    zip.AddFile(j_attendance_rates_csv).FileName = filename;
                    filenamemap.Add(j_attendance_rates_csv, filename);
                }
                if (files_to_send.z_marking_periods == true)
                {
                    string filename = "z_marking_periods.csv";
                    string z_marking_periods_csv = System.IO.Path.GetTempFileName();
                    StreamWriter writer_z_marking_periods = new StreamWriter(new FileStream(z_marking_periods_csv, FileMode.Create));
                    // Marking periods list each building's term dates with their term
                    // descriptions.
                    ExportUtilities_thread_safe.SpillDataTableToWriter(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("" + GetClientMarkingPeriods(yearXXYY, BuildingClientNumber, dt_buildings), myConnection), writer_z_marking_periods, ",");
                    writer_z_marking_periods.Close();
                    zip.AddFile(z_marking_periods_csv).FileName = filename;
                    filenamemap.Add(z_marking_periods_csv, filename);
                }

                // Writes the archive to the path from GetExportPathAndFilename; the directory was
                // ensured before the zip was built.
                zip.Save(save_zip_in_directory);
            }

            // Send file via FTP  
            if (ftp_creds.isFtpEnabled == true)
            {
                // Runs only after Save, so the archive is complete on disk, and before cleanup, so
                // the temp files in the map still exist.
                SFTP_Exports.UploadFilesToSFTPServer(yearXXYY, myConnection, ftp_creds, IntegrationWorkingIn, filenamemap, save_zip_in_directory);
            }

            // Remove all temp files
            List<string> keys = new List<string>(filenamemap.Keys);
            // Only the files are deleted; the dictionary is not changed during the loop.
            foreach (string key in keys)
            {
                // FileInfo.Delete does nothing when the file is already gone, so a missing temp
                // file does not stop the loop.
                FileInfo fi = new FileInfo(key);
                fi.Delete();
            }

            // Returned even when the upload was skipped.
            return save_zip_in_directory;
        }

        /// <summary>
        /// Delegates to SQL_Buildings_Query; the resulting query covers every row of the year's
        /// static_buildings table.
        /// </summary>
        protected string GetClientBuildingsQuery(string yearXXYY, int first_bldg_client_num, MySqlConnection myConnection)
        {
            return SQL_Buildings_Query(yearXXYY, myConnection);
        }

        /// <summary>
        /// Produces one row per building in the year's static_buildings table, with the district
        /// name repeated on each row. The name is fetched first from static_district and placed in
        /// the SQL as a quoted literal after MySqlHelper.EscapeString, so a quote in the name
        /// cannot end the literal early.
        /// </summary>
        protected string SQL_Buildings_Query(string yearXXYY, MySqlConnection myConnection)
        {
            string table_1 = "static_district";
            string table_2 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            // Uses the first row only. An empty static_district table makes Rows[0] throw before
            // any SQL is returned.
            string district_name = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DistrictName FROM " + table_1 + ";", myConnection).Rows[0]["DistrictName"].ToString();

            // school_type is 'HS' only for BuildingNumber 1 and 'ES' for every other number.
            // school_code pads to three digits, so building 5 gives '005'. Building_status is the
            // constant '1' on each row.
            return "SELECT '"+ MySqlHelper.EscapeString(district_name) + "' AS 'district_name', LPAD(buildingnumber, GREATEST(3, CHAR_LENGTH(buildingnumber)), '0') AS 'school_code', buildingName AS 'school_name', (CASE WHEN BuildingNumber = 1 THEN 'HS' ELSE 'ES' END) AS 'school_type', schoolid AS 'school_state_code', '1' AS 'Building_status' FROM " + table_2;
        }

        /// <summary>
        /// Delegates to SQL_Marking_Periods_Query.
        /// </summary>
        protected string GetClientMarkingPeriods(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings)
        {
            return SQL_Marking_Periods_Query(yearXXYY, dt_buildings);
        }

        /// <summary>
        /// Builds one SELECT per building and joins them with UNION, which also removes identical
        /// rows across the combined result. An empty dt_buildings leaves the string empty, so empty
        /// query text is returned.
        /// </summary>
        protected string SQL_Marking_Periods_Query(string yearXXYY, DataTable dt_buildings)
        {
            string constructed_string_so_far = "";
            string tablename;
            string tablename_termcode = "Static_Terms";
            string school_year = GetYearAsOfFall(yearXXYY);
            foreach (DataRow r in dt_buildings.Rows) {
                // Kept as text, for example "007". The literal goes into LPAD unchanged, while
                // Convert.ToInt32 gives 7 for the per-building table name.
                string bldg = r["BuildingClientNumber"].ToString();
                tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, Convert.ToInt32(bldg));

                // Adds the separator only before the second and later SELECTs, so the text never
                // starts with UNION.
                if (!String.IsNullOrEmpty(constructed_string_so_far)) {
                    constructed_string_so_far += " UNION ";
                }
                // Dates use %c/%e/%Y, with no leading zeros on month and day (month 9, day 5
                // prints as 9/5/), and NULL dates become empty strings. marking_period_order is
                // always blank. Only terms with a matching Static_Terms code appear, because that
                // join is inner.
                constructed_string_so_far = constructed_string_so_far + "SELECT '" + school_year + "' AS 'school_year', LPAD('" + bldg + "',GREATEST(3,CHAR_LENGTH('" + bldg + "')),'0') AS 'school_code', td.TermCode AS 'marking_period_code', tc.TermCodeDesc AS 'marking_period_name', '' AS 'marking_period_order', IFNULL(Date_Format(td.StartDate, '%c/%e/%Y'), '') AS 'start_date', IFNULL(Date_Format(td.EndDate, '%c/%e/%Y'), '') AS 'end_date' FROM " + tablename + " td JOIN " + tablename_termcode + " tc ON tc.TermCode = td.TermCode ";
            }

            return constructed_string_so_far;
        }


        /// <summary>
        /// Delegates to SQL_Courses_Query.
        /// </summary>
        protected string GetClientCoursesQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings)
        {
            return SQL_Courses_Query(yearXXYY, dt_buildings);
        }

        /// <summary>
        /// Lists courses per building from sections that have a teacher, a term and a period. A
        /// section must also be joined to at least one enrolled member student of that building, so
        /// a course with no matching student produces no row.
        /// </summary>
        protected string SQL_Courses_Query(string yearXXYY, DataTable dt_buildings)
        {
            string constructed_string_so_far = "";
            string tablename_CourseNum;
            string tablename_CourseSections;
            string tablename_TermDates;

            string tablename_Transcript_Students;
            string tablename_Transcript_Courses;
            string tablename_Transcript_Grades;

            string tablename_SchedGrades;
            string tablename_Teachers;
            string tablename_Students;
            string tablename_termcode = "Static_Terms";
            string school_year = GetYearAsOfFall(yearXXYY);

            tablename_Transcript_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Transcript_Students", yearXXYY);
            tablename_Transcript_Courses = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Transcript_Courses", yearXXYY);
            tablename_Transcript_Grades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Transcript_Grades", yearXXYY);

            tablename_SchedGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            tablename_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            tablename_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            // Only the term dates, courses and sections tables change per building. Teachers,
            // schedules and students are year tables shared by all buildings and narrowed by the
            // building tests in WHERE.
            foreach(DataRow r in dt_buildings.Rows) {
                string bldg = r["BuildingClientNumber"].ToString();
                tablename_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, Convert.ToInt32(bldg));
                tablename_CourseNum = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, Convert.ToInt32(bldg));
                tablename_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, Convert.ToInt32(bldg));

                if (!String.IsNullOrEmpty(constructed_string_so_far)) {
                    constructed_string_so_far += " UNION ";
                }
                // course_code joins the padded building and the padded UserCourseID: building
                // "007" with course 42 gives "007042". course_provider is T plus a three-digit
                // teacher number, so teacher 5 gives "T005". Sections with term code 0 or period
                // 255 are left out, and the student must match the building in both BuildingNumber
                // and DbBuildingNumber.
                constructed_string_so_far = constructed_string_so_far + "SELECT '" + school_year + "' AS 'school_year', LPAD('" + bldg + "', GREATEST(3, CHAR_LENGTH('" + bldg + "')), '0') AS 'course_school_code', CONCAT(LPAD('" + bldg + "', GREATEST(3, CHAR_LENGTH('" + bldg + "')), '0'), LPAD(c.UserCourseID, GREATEST(3, CHAR_LENGTH(c.UserCourseID)), '0')) AS 'course_code', c.CourseName AS 'course_name', '' AS 'department', c.Weight AS 'credits_possible', '' AS 'state_course_code', CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS 'course_provider', '' AS 'ap_course', '' AS 'honors', '' AS 'dual_credit', '' AS 'cte', '' AS 'dual_enrollment', '' AS 'ib' FROM " + tablename_CourseSections + " cs JOIN " + tablename_CourseNum + " c ON c.CourseNum = cs.Coursenum JOIN " + tablename_Teachers + " t ON t.TeacherNumber = cs.Teacher JOIN " + tablename_termcode + " st ON st.TermCode = cs.TermCode JOIN " + tablename_TermDates + " td1 ON td1.TermCode = cs.TermCode JOIN " + tablename_TermDates + " td2 ON td2.TermCode = cs.TermCode JOIN " + tablename_SchedGrades + " sg ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID JOIN " + tablename_Students + " s ON s.StuRefNum = sg.StuRefNum WHERE c.CourseName != '' AND cs.TermCode != 0 AND cs.Period != 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL AND t.Teacher != '' AND s.Grade != 98 AND s.IsMember = 1 AND s.BuildingNumber = " + bldg + " AND s.DbBuildingNumber = " + bldg + " ";
            }
            return constructed_string_so_far;
        }


        /// <summary>
        /// Delegates to SQL_Attendance_Rate, which runs its queries itself.
        /// </summary>
        protected DataTable GetClientAttendanceRateQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, MySqlConnection myConnection)
        {
            return SQL_Attendance_Rate(yearXXYY, dt_buildings, myConnection);
        }

        /// <summary>
        /// Computes per-student attendance totals for each building over a day range. The range
        /// runs from the building's first listed day up to today, or up to its last listed day when
        /// today is not in the list. Every building's rows are merged into one table. A building's
        /// membership days are the largest day count over its grades 0 to 12.
        /// </summary>
        protected DataTable SQL_Attendance_Rate(string yearXXYY, DataTable dt_buildings, MySqlConnection myConnection)
        {
            string Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string AttendanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
            string AttLastLocation = SqlTableDefinitions_Thread_Safe.GetAYearTablename("AttLastLocation", yearXXYY);
            string Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string KindergartenGroups = "static_kindergartengroups";
            string Admin = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
            string DayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            string StuContactRef = "StuContactRefOther";


            DateTime dt1 = DateTime.Now;
            // The short-date string follows the current culture. It must match DayDateString
            // exactly, because the same text is used to find today's row in dt_days.
            string date_time = dt1.ToString("d");

            // Day number nearest to today for the year. It is passed to the per-grade day counter
            // as a string.
            int dayNumber = GalmeNia.Common_thread_safe.FindClosestDayNumber(date_time, yearXXYY, false, myConnection);

            // Gives one row per building and grade pair, for grades 0 through 12 only. These rows
            // are used to find each building's largest day count.
            DataTable dt_grade_building_max_days = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DbBuildingNumber, Grade FROM " + Students + " WHERE Grade >= 0 AND GRADE <= 12 GROUP BY DbBuildingNumber, Grade;", myConnection);

            // Starts with only the school_year column. Merge adds the remaining columns from the
            // first building's result, because DataTable.Merge adds missing columns by default.
            DataTable dt_Master = new DataTable();

            String year = GetYearAsOfFall(yearXXYY);

            DataColumn sqlYear = new DataColumn();
            sqlYear.DataType = System.Type.GetType("System.String");
            sqlYear.ColumnName = "school_year";
            dt_Master.Columns.Add(sqlYear);

            foreach (DataRow r in dt_buildings.Rows) {
                // Numeric form of the padded code, so "007" becomes 7.
                int building_number = Convert.ToInt32(r["BuildingClientNumber"]);

                DataTable dt_days = GalmeNia.Common_thread_safe.LoadDaysByBuilding(building_number, yearXXYY, myConnection);

                // The lower bound of the day range is the first row's DayNumber. A building with
                // no days makes Rows[0] throw.
                int lo_day_number = Convert.ToInt32(dt_days.Rows[0]["DayNumber"]);

                // readin special attendance
                DataTable[] dt_special_atts = RalraTo.Attendance_thread_safe.InMemInit_ReadAllSpecialAtt(building_number, yearXXYY, myConnection);

                // Passed as the string "1" to the day counter below.
                int per01AttendCode = 1;
                int maxDays = 0;

                string db_bldg_expr = "DbBuildingNumber = " + building_number.ToString();

                // Select narrows the in-memory building and grade pairs to this building.
                foreach (DataRow master_day_row in dt_grade_building_max_days.Select(db_bldg_expr)) {
                    // Counts days for one grade, with half days counted as whole days. Keeping the
                    // largest means grades with 170 and 172 days give maxDays 172.
                    int days = RalraTo.Attendance_thread_safe.CountOfDaysForGradeAndBuilding_HalfDaysCountAsWhole(Convert.ToInt16(master_day_row["Grade"]), 0, building_number, yearXXYY, per01AttendCode.ToString(), dayNumber.ToString(), dt_special_atts, myConnection);

                    if (days > maxDays) maxDays = days;
                }

                // Looks for today's row by its date string; when nothing matches, the code below
                // falls back to the last row.
                DataRow[] hi_day_rows = dt_days.Select("DayDateString = '" + date_time + "'");

                int hi_day_number = 0;

                // Verify that the current day is available
                if (hi_day_rows.Length > 0) {
                    hi_day_number = Convert.ToInt32(hi_day_rows[0]["DayNumber"]);
                } else {
                    // Falls back to the last row, so the range covers the whole listed calendar
                    // when today's date is not in dt_days.
                    hi_day_number = Convert.ToInt32(dt_days.Rows[dt_days.Rows.Count - 1]["DayNumber"]);
                }

                // Returns per-student, per-day codes within lo..hi. The left join keeps students
                // with no attendance row in the range, with DayNumber, AMcode and PMcode set to 0.
                // Grade 0 students get their group description as GradeName and their group number
                // as KindergartenGroup; every other grade gets 0 there.
                string sql_query = "SELECT s.StuRefNum , s.FirstName , s.LastName , s.Grade , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , a.DayNumber AS dummydaynum , (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber , (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode , (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode , CAST(IFNULL(s.Homeroom, 0) AS UNSIGNED INTEGER) AS Homeroom , '" + year + @"' AS 'school_year' FROM " + Students + @" s LEFT JOIN " + AttendanceView + @" a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + lo_day_number.ToString() + " AND " + hi_day_number.ToString() + @" LEFT JOIN " + KindergartenGroups + @" kg ON kg.KindergartenGroupType = s.KindergartenGroup WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + building_number.ToString() + @" AND s.IncludeInAttendance = 1;";

                // The query text and building go to CalcAttendanceSpecialDays, whose result is the
                // daily input for the rate calculation.
                DataTable dt_attendance = RalraTo.Attendance_thread_safe.CalcAttendanceSpecialDays(sql_query, building_number, yearXXYY, myConnection);


                // Builds one base row per student, with every counter at 0.0 and membership_days
                // set to maxDays as text. The day-range test sits in the inner join with
                // StuContactRefOther, so a student with no attendance row in the range produces no
                // row here.
                DataTable dt_active_sched_info = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT IFNULL(scro.MarssAlternateID,'') AS 'state_student_number' , '" + year + "' AS 'school_year' , NOW() AS run_date , '" + maxDays + "' AS membership_days , 0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT, 0.0 AS NonmT, s.StuRefNum , LPAD('"+building_number + "', GREATEST(3, CHAR_LENGTH('" + building_number + "')), '0') AS 'attend_school_code' FROM " + Students + " s LEFT JOIN " + AttendanceView + " a ON s.StuRefNum = a.StuRefNum JOIN " + StuContactRef + " scro ON scro.StuRefNum = s.StuRefNum AND a.DayNumber BETWEEN " + lo_day_number.ToString() + " AND " + hi_day_number.ToString() + " LEFT JOIN " + AttLastLocation + " l ON s.StuRefNum = l.StuRefNum LEFT JOIN " + KindergartenGroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = "+building_number + " AND s.IncludeInAttendance = 1 ", myConnection);

                // Combines the daily rows with the base rows over lo..hi. The result must still
                // hold AbsT, PresT and the other columns that are renamed or removed below.
                DataTable dt_attendance_rate = RalraTo.Attendance_thread_safe.CalcAttendance(dt_attendance, dt_active_sched_info, lo_day_number, hi_day_number);

                // Renames, then drops columns. Of the columns named in the base query, this leaves
                // state_student_number, school_year, run_date, membership_days, AbsU, days_absent,
                // days_present and attend_school_code. A missing column makes these lines throw.
                dt_attendance_rate.Columns["AbsT"].ColumnName = "days_absent";
                dt_attendance_rate.Columns["PresT"].ColumnName = "days_present";
                dt_attendance_rate.Columns.Remove("StuRefNum");
                dt_attendance_rate.Columns.Remove("NonmT");
                dt_attendance_rate.Columns.Remove("AbsE");
                dt_attendance_rate.Columns.Remove("TdyT");
                dt_attendance_rate.Columns.Remove("TdyU");
                dt_attendance_rate.Columns.Remove("TdyE");

                // Appends this building's rows, so rows arrive in dt_buildings order.
                dt_Master.Merge(dt_attendance_rate);
            }

            return dt_Master;

        }

        /// <summary>
        /// Delegates to SQL_Staff_Query.
        /// </summary>
        protected string GetClientStaffQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings)
        {
                return SQL_Staff_Query(yearXXYY, dt_buildings);
        }
        /// <summary>
        /// Builds two SELECTs over the same teacher-to-building join and unions them. The first
        /// keeps teachers linked to more than one listed building (HAVING COUNT(*) &gt; 1); the
        /// second keeps those linked to exactly one. Together they cover each teacher with at least
        /// one link, one row per teacher.
        /// </summary>
        protected string SQL_Staff_Query(string yearXXYY, DataTable dt_buildings)
        {
            string constructed_string_so_far = "";
            string table_Teachers;
            string table_SysInfoTeachersBuildings;
            // IN list such as "(007,012) "; MySQL reads 007 as the number 7.
            string buildings_string = GetSQLBuildingsIn(dt_buildings);
            string year_as_of_as_fall = GetYearAsOfFall(yearXXYY);

            table_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            table_SysInfoTeachersBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

            // Runs exactly twice, once for each HAVING branch.
            for (int i = 0; i < 2; i++)
            {
                if (!String.IsNullOrEmpty(constructed_string_so_far))
                {
                    constructed_string_so_far += " UNION ";
                }
                // GROUP BY TeacherNumber leaves one row per teacher, so for a teacher with several
                // buildings the query does not fix which building row supplies school_code. Rows
                // need a non-empty Teacher, LastName and FirstName, and staff_state_id falls back
                // to an empty string.
                constructed_string_so_far = constructed_string_so_far + "SELECT '"+ year_as_of_as_fall + "' AS 'school_year', CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS 'staff_code', t.LastName AS 'staff_last_name', t.FirstName AS 'staff_first_name', '' AS 'position_code','' AS 'position_descr', t.Email AS 'email', LPAD(tb.BuildingNumber, GREATEST(3, CHAR_LENGTH(tb.BuildingNumber)), '0') AS 'school_code', '' AS 'team', IFNULL(t.FileFolder, '') AS 'staff_state_id'FROM " + table_Teachers + " t JOIN " + table_SysInfoTeachersBuildings + " tb ON tb.TeacherNumber = t.TeacherNumber WHERE t.Teacher != '' AND t.LastName != '' AND t.FirstName != '' AND tb.BuildingNumber IN "+ buildings_string + "GROUP BY t.TeacherNumber ";

                if (i == 0)
                {
                    constructed_string_so_far = constructed_string_so_far+"HAVING COUNT(*) > 1 ";
                }
                else
                {
                    constructed_string_so_far = constructed_string_so_far + "HAVING COUNT(*) = 1 ";
                }
            }
            return constructed_string_so_far;
        }


        /// <summary>
        /// Delegates to SQL_Students_Query.
        /// </summary>
        protected string GetClientStudentsQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings)
        {
            return SQL_Students_Query(yearXXYY, dt_buildings);
        }


        /// <summary>
        /// Builds one query over every listed building, using an IN list on DbBuildingNumber and
        /// DISTINCT to fold rows that the contact and history joins repeat. A student needs a
        /// contact record of RecordType 1, a StuContactRefOther row and a matching building row,
        /// since those joins are inner.
        /// </summary>
        protected string SQL_Students_Query(string yearXXYY, DataTable dt_buildings)
        {
            string table_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string table_Contacts = "StuContactRef";
            string table_Contact_Info = "Contacts";
            string table_Contact_Phone_Numbers = "ContactsPhones";
            string table_Student_Lunch = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);
            string table_StuContactRef = "StuContactRefOther";
            string table_SpecialEdHistory = "SpecialEdHistory";
            string table_Static_Buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            // IN list for DbBuildingNumber. Its trailing space separates the closing parenthesis
            // from the AND that follows.
            string buildings_string = GetSQLBuildingsIn(dt_buildings);
            // Inserted as a quoted literal for school_year, and as a bare number in the class_of
            // arithmetic and the special-ed year test.
            string year_as_of_as_fall = GetYearAsOfFall(yearXXYY);

            // For race, a sum of the five flags above 6 gives 'M' (flags 2,2,1,1,1 sum to 7).
            // Otherwise the first flag equal to 2 decides, checked in the order Asian or Pacific
            // Islander, Black, Indian, White, and 'W' is the default. class_of uses
            // GradStandardYear, else fall year + 1 + (12 - grade): fall 2023 and grade 10 give
            // 2026. Grades 1-12 print as two digits ('05'); other grades map the kindergarten
            // group to HK, EC, KD, KC, KB, KA or KG.
            return "SELECT DISTINCT IFNULL(scro.MarssAlternateID, '') AS 'state_student_number', '"+ year_as_of_as_fall + "' AS 'school_year', LPAD(s.BuildingNumber, GREATEST(3, CHAR_LENGTH(s.BuildingNumber)), '0') AS 'school_code', sb.BuildingName AS 'school_name', s.LastName AS 'student_last_name', s.FirstName AS 'student_first_name', IF(s.DateOfBirth IS NOT NULL, DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y'), '') AS 'date_of_birth', s.Gender AS 'gender', (CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' WHEN scro.EthnicityBlack = 2 THEN 'B' WHEN scro.EthnicityIndian = 2 THEN 'I' WHEN scro.EthnicityWhite = 2 THEN 'W' ELSE 'W' END) AS 'race', (CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'ethnicity', (CASE WHEN s.GradStandardYear IS NOT NULL THEN s.GradStandardYear ELSE ("+ year_as_of_as_fall + " + 1 + (12 - s.Grade)) END) AS 'class_of', (CASE WHEN s.GradStandardYear IS NOT NULL THEN s.GradStandardYear ELSE (" + year_as_of_as_fall + " + 1 + (12 - s.Grade)) END) AS 'cohort_year', (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'Kindergarten' END) AS 'grade', (CASE WHEN s.IepStatus = 0 THEN '0' ELSE '1' END) AS 'sped', s.LepPart AS 'lep', (CASE WHEN s.MN_EconomicIndicator = '0' THEN '0' ELSE '1' END) AS 'low_income', s.StudentID AS 'local_student_id', (CASE WHEN s.IsMember = True THEN '1' ELSE '0' END) AS 'status', IFNULL(scro.EmailAddress, '') AS 'student_email' FROM "+table_Students+" s LEFT JOIN "+table_Student_Lunch+" sl ON sl.StuRefNum = s.StuRefNum JOIN " + table_StuContactRef + " scro ON scro.StuRefNum = s.StuRefNum JOIN " + table_Contacts + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1 JOIN "+table_Contact_Info+" c ON c.FamRefNum = scr.FamRefNum LEFT JOIN "+table_Contact_Phone_Numbers+" cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1 LEFT JOIN "+table_SpecialEdHistory+" seh ON seh.StuRefNum = s.StuRefNum JOIN "+table_Static_Buildings+" sb ON s.DbBuildingNumber = sb.DbBuildingNumber AND seh.YearAsOfFall = "+year_as_of_as_fall + " WHERE s.Grade != 98 and s.IsMember = 1 AND s.DbBuildingNumber IN " + buildings_string +"AND scr.RecordType = 1";
        }




        /// <summary>
        /// Delegates to SQL_Schedules_Query.
        /// </summary>
        protected string GetClientSchedulesQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings)
        {
            return SQL_Schedules_Query(yearXXYY, dt_buildings);
        }

        /// <summary>
        /// Builds one SELECT per building, joined with UNION, listing every section a student of
        /// that building is scheduled in.
        /// </summary>
        protected string SQL_Schedules_Query(string yearXXYY, DataTable dt_buildings)
        {
            string constructed_string_so_far = "";
            string table_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string table_StuContactRef = "StuContactRefOther";
            string table_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string table_SchedGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string table_CourseNum, table_CourseSections;
            string year_as_of_as_fall = GetYearAsOfFall(yearXXYY);


            foreach (DataRow r in dt_buildings.Rows) {
                string bldg = r["BuildingClientNumber"].ToString();
                table_CourseNum = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, Convert.ToInt32(bldg));
                table_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, Convert.ToInt32(bldg));

                if (!String.IsNullOrEmpty(constructed_string_so_far)) {
                    constructed_string_so_far += " UNION ";
                }
                // course_section_id adds a two-digit section to course_code: "007042" with section
                // 3 gives "00704203". marking_period_code is the section's term code and
                // class_period is its period. secondary_staff_code is always blank.
                constructed_string_so_far = constructed_string_so_far + "SELECT IFNULL(scro.MarssAlternateID, '') AS 'state_student_number', '" + year_as_of_as_fall + "' AS 'school_year', LPAD('" + bldg + "', GREATEST(3, CHAR_LENGTH('" + bldg + "')), '0') AS 'course_school_code', CONCAT(LPAD('" + bldg + "', GREATEST(3, CHAR_LENGTH('" + bldg + "')), '0'), LPAD(c.UserCourseID, GREATEST(3, CHAR_LENGTH(c.UserCourseID)), '0')) AS 'course_code', CONCAT(LPAD('" + bldg + "', GREATEST(3, CHAR_LENGTH('" + bldg + "')), '0'), LPAD(c.UserCourseID, GREATEST(3, CHAR_LENGTH(c.UserCourseID)), '0'), LPAD(cs.SectionID, 2, '0')) AS 'course_section_id', cs.Termcode AS 'marking_period_code', CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS 'staff_code', '' AS 'secondary_staff_code', cs.Period AS 'class_period' FROM " + table_Students + " s JOIN " + table_StuContactRef + " scro ON scro.StuRefNum = s.StuRefNum JOIN " + table_SchedGrades + " sg ON sg.sturefnum = s.sturefnum JOIN "+ table_CourseNum + " c ON c.CourseNum = sg.Courses JOIN "+ table_CourseSections + " cs ON cs.SectionID = sg.Sections AND cs.CourseNum = sg.Courses JOIN " + table_Teachers + " t ON t.TeacherNumber = cs.Teacher WHERE s.BuildingNumber = " + bldg + " and s.dbbuildingnumber = "+bldg + " AND s.grade != 98 AND s.ismember = 1 ";
            }

            return constructed_string_so_far;
        }



        /// <summary>
        /// Delegates to SQL_Activities_Query.
        /// </summary>
        protected string GetClientActivitiesQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings)
        {
            return SQL_Activities_Query(yearXXYY, dt_buildings);
        }

        /// <summary>
        /// Unions one SELECT per building over that building's activity tables, which are named by
        /// building number only. It keeps rows whose Year equals the fall year.
        /// </summary>
        protected string SQL_Activities_Query(string yearXXYY, DataTable dt_buildings)
        {
            string constructed_string_so_far = "";
            string table_1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string table_StuContactRef = "StuContactRefOther";
            string tableA, tableB, tableC;
            string year_as_of_as_fall = GetYearAsOfFall(yearXXYY);


            foreach (DataRow r in dt_buildings.Rows) {
                string bldg = r["BuildingClientNumber"].ToString();
                // These table names take no year, unlike the other per-building tables, so the
                // year filter is applied in WHERE.
                tableA = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", Convert.ToInt32(bldg));
                tableB = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", Convert.ToInt32(bldg));
                tableC = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_YearSpecificDefs", Convert.ToInt32(bldg));

                if (!String.IsNullOrEmpty(constructed_string_so_far)) {
                    constructed_string_so_far += " UNION ";
                }
                // activity_status is the year-specific IsActive, or '1' when the left join finds
                // no year row. activity_type is always 'S', and the start and end dates are blank.
                // school_code comes from the student's own BuildingNumber, not from the building
                // being looped.
                constructed_string_so_far = constructed_string_so_far + "SELECT scro.MarssAlternateID AS 'state_student_number', '" + year_as_of_as_fall + "' AS 'school_year', LPAD(stud.BuildingNumber, GREATEST(3, CHAR_LENGTH(stud.BuildingNumber)), '0') AS 'school_code', s.ActivityCodeSequenceID AS 'activity_code', a.ActivityName AS 'activity_name', 'S' AS 'activity_type', IFNULL(a2.IsActive, '1') AS 'activity_status', a2.Advisor AS 'activity_staff_code', '' AS 'StartDate', '' AS 'EndDate' FROM "+ tableA + " s JOIN "+ tableB + " a ON s.ActivityCodeSequenceID = a.AutoSequenceID LEFT JOIN "+ tableC + " a2 ON a.AutoSequenceID = a2.ActivityCodeSequenceID JOIN "+ table_1 + " stud ON s.SturefNum = stud.sturefnum JOIN "+ table_StuContactRef + " scro ON s.StuRefNum = scro.StuRefNum WHERE s.Year = " + year_as_of_as_fall;

            }

            return constructed_string_so_far;
        }

        /// <summary>
        /// Delegates to SQL_Discipline_Query.
        /// </summary>
        protected string GetClientDisciplineQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, MySqlConnection myConnection)
        {
            return SQL_Discipline_Query(yearXXYY, dt_buildings, myConnection);
        }

        /// <summary>
        /// Unions one SELECT per building over its incident, violation and consequence tables. Code
        /// descriptions come from two derived tables. Each one is a union of the standard codes
        /// chosen from the license and the building's own non-empty entries.
        /// </summary>
        protected string SQL_Discipline_Query(string yearXXYY, DataTable dt_buildings, MySqlConnection myConnection)
        {
            string constructed_string_so_far = "";
            string year_as_of_as_fall = GetYearAsOfFall(yearXXYY);
            string table_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string table_StuContactRef = "StuContactRefOther";
            string table_SeverityConst = "static_discipline_severity";
            string table_motivation = "static_discipline_motiviation";
            string table_incidentloc = "static_discipline_incident_location";
            // Adds 2000 to the first two digits: "2324" gives 2023, the same number
            // GetYearAsOfFall returns as text.
            int upper_year = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;


            // The first spec's lic_State, turned to text, decides which code tables Discipline
            // reports.
            var nuggetSpecs = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out short licNuggetId, myConnection);

            String nuggetSetSortByNum = nuggetSpecs[0].lic_State.ToString();


            string behavior_Table = "";
            string behavior_Code_Col = "";
            string behavior_Description_Col = "";
            string behavior_DefSys = "";
            string behavior_Extra_1 = "";
            string behavior_Extra_2 = "";
            string behavior_Descript_tag = "";

            // Fills the table name, column names and DefSys text through ref. The description tag
            // is passed by value, so it stays empty here.
            Discipline.GetBehaviorTableAndFieldNames(nuggetSetSortByNum, upper_year, ref behavior_Table, ref behavior_Code_Col, ref behavior_Description_Col, ref behavior_DefSys, ref behavior_Extra_1, ref behavior_Extra_2, behavior_Descript_tag);


            string action_Table = "";
            string action_Code_Col = "";
            string action_Description_Col = "";
            string action_DefSys = "";
            string action_Extra_1 = "";
            string action_Descript_tag = "";

            // Same lookup for consequence codes; actions have only one extra column.
            Discipline.GetActionTableAndFieldNames(nuggetSetSortByNum, upper_year, ref action_Table, ref action_Code_Col, ref action_Description_Col, ref action_DefSys, ref action_Extra_1, action_Descript_tag);



            foreach (DataRow r in dt_buildings.Rows) {
                string bldg = r["BuildingClientNumber"].ToString();
                string tableA = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, Convert.ToInt32(bldg));
                string tableB = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", yearXXYY, Convert.ToInt32(bldg));
                string tableC = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", yearXXYY, Convert.ToInt32(bldg));

                if (!String.IsNullOrEmpty(constructed_string_so_far)) {
                    constructed_string_so_far += " UNION ";
                }
                // The DefSys text sits right before UNION with no space, so when it is not empty
                // it must end in whitespace. Only ConsequenceCode1 is decoded, and left joins keep
                // incidents whose codes or location have no match, with NULL names. Incident dates
                // use %m/%d/%Y with leading zeros.
                constructed_string_so_far = constructed_string_so_far + "SELECT scro.MarssAlternateID AS 'state_student_number', '" + year_as_of_as_fall + "' AS 'school_year', v.Text AS 'Discipline_Type', v.Code AS 'Discipline_Code', c.Text AS `Action`, c.Code AS 'Action_Code', Date_Format(d.DateAndTime, '%m/%d/%Y') AS 'Incident_Date', sdil.LocationName AS 'Location', '' AS 'Period', d.BehaviorIncidentNumber AS 'incident_id', LPAD('" + bldg + "', GREATEST(3, CHAR_LENGTH('" + bldg + "')), '0') AS 'incident_school_code', d.ReportingPerson AS 'referred_by', '' AS 'referred_to', d.LengthInDays AS 'action_duration', d.RemovalDate AS 'action_start_date', d.Removal2Date AS 'action_end_date' FROM " + tableA + " d LEFT JOIN " + table_SeverityConst + " sds ON sds.SeverityCode = d.Severity LEFT JOIN " + table_motivation + " sdm ON sdm.MotivationCode = d.Motivation LEFT JOIN " + table_incidentloc + " sdil ON sdil.LocationCode = d.IncidentLocation LEFT JOIN ( SELECT " + behavior_Code_Col + " AS Code, " + behavior_Description_Col + " AS Text FROM " + behavior_Table + " " + behavior_DefSys + "UNION SELECT ViolationNumber, Violation FROM " + tableB + " WHERE Violation <> '' ) v ON v.Code = d.ViolationCode LEFT JOIN ( SELECT " + action_Code_Col + " AS Code, " + action_Description_Col + " AS Text FROM " + action_Table + " " + action_DefSys + "UNION SELECT ConsequenceNumber AS dvalue, Consequence AS dtext FROM " + tableC + " WHERE Consequence <> '' ) c ON c.Code = d.ConsequenceCode1 JOIN " + table_Students + " s ON s.StuRefNum = d.StuRefNum JOIN " + table_StuContactRef + " scro ON scro.StuRefNum = s.StuRefNum WHERE s.Grade != 98 AND s.DbBuildingNumber IN (" + bldg + ")";

            }
            return constructed_string_so_far;
        }


        /// <summary>
        /// Delegates to SQL_Period_Attendance_Query.
        /// </summary>
        protected string GetClientPeriodAttendanceQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings)
        {
            return SQL_Period_Attendance_Query(yearXXYY, dt_buildings);
        }

        /// <summary>
        /// Unions one SELECT per building. It turns each PeriodAttendance row's nine period columns
        /// into up to nine rows of day, student, period and code, keeping only non-zero codes. Each
        /// row is then matched to the section the student has in that period, within that term's
        /// dates.
        /// </summary>
        protected string SQL_Period_Attendance_Query(string yearXXYY, DataTable dt_buildings)
        {
            string constructed_string_so_far = "";


            string table_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string table_StuContactRef = "StuContactRefOther";
            string table_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string table_SchedGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string table_Static_Buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string table_DayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            string tablename_TermDates;
            string tablename_termcode = "Static_Terms";
            string table_CourseNum, table_CourseSections, table_PeriodAttendance;
            string year_as_of_as_fall = GetYearAsOfFall(yearXXYY);



            foreach (DataRow r in dt_buildings.Rows) {
                string bldg = r["BuildingClientNumber"].ToString();
                table_CourseNum = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, Convert.ToInt32(bldg));
                table_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, Convert.ToInt32(bldg));
                tablename_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, Convert.ToInt32(bldg));
                table_PeriodAttendance = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, Convert.ToInt32(bldg));

                if (!String.IsNullOrEmpty(constructed_string_so_far)) {
                    constructed_string_so_far += " UNION ";
                }
                // Codes 1 to 4 get the labels 'Abs E', 'Abs U', 'Tdy E' and 'Tdy U'; any other
                // code gets a blank description. Only periods 1 to 9 are unpivoted, so a section
                // with a higher period never matches. GROUP BY student, day and period leaves one
                // row each, and date_absent uses %Y-%m-%d.
                constructed_string_so_far = constructed_string_so_far + "SELECT scro.MarssAlternateID AS 'state_student_number' , '"+ year_as_of_as_fall + "' AS 'school_year' , Date_Format(d.DayDate, '%Y-%m-%d') AS 'date_absent' , pa.AttendCode AS 'absence_code' , CASE   WHEN pa.AttendCode = 1 THEN 'Abs E'   WHEN pa.AttendCode = 2 THEN 'Abs U'   WHEN pa.AttendCode = 3 THEN 'Tdy E'   WHEN pa.AttendCode = 4 THEN 'Tdy U'   ELSE ''   END AS 'absence_desc' , LPAD('"+ bldg + "', GREATEST(3, CHAR_LENGTH('" + bldg + "')), '0') AS 'course_school_code' , CONCAT(LPAD('" + bldg + "', GREATEST(3, CHAR_LENGTH('" + bldg + "')), '0'), LPAD(c.UserCourseID, GREATEST(3, CHAR_LENGTH(c.UserCourseID)), '0')) AS 'course_code' , CONCAT(LPAD('" + bldg + "', GREATEST(3, CHAR_LENGTH('" + bldg + "')), '0'), LPAD(c.UserCourseID, GREATEST(3, CHAR_LENGTH(c.UserCourseID)), '0'), LPAD(cs.SectionID, 2, '0')) AS 'course_section_id' , cs.Period AS 'period' , CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS 'staff_code' , cs.Termcode AS 'marking_period_code' FROM " + table_CourseNum + " c JOIN " + table_CourseSections + "  cs ON cs.CourseNum = c.CourseNum JOIN " + table_SchedGrades + "  sg ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID JOIN " + table_Students + "  s ON s.StuRefNum = sg.StuRefNum JOIN " + table_Static_Buildings + "  sb ON sb.BuildingNumber = s.DbBuildingNumber JOIN " + table_StuContactRef + "  scro ON scro.StuRefNum = s.StuRefNum JOIN " + tablename_termcode + "  st ON st.TermCode = cs.TermCode JOIN " + table_Teachers + " t ON t.TeacherNumber = cs.Teacher JOIN(SELECT DayNum, StuRefNum, 1 AS Period, Per01AttendCode AS AttendCode FROM " + table_PeriodAttendance + "  pa WHERE Per01AttendCode != 0 UNION SELECT DayNum, StuRefNum, 2, Per02AttendCode FROM " + table_PeriodAttendance + " pa WHERE Per02AttendCode != 0 UNION SELECT DayNum, StuRefNum, 3, Per03AttendCode FROM " + table_PeriodAttendance + " pa WHERE Per03AttendCode != 0 UNION SELECT DayNum, StuRefNum, 4, Per04AttendCode FROM " + table_PeriodAttendance + " pa WHERE Per04AttendCode != 0 UNION SELECT DayNum, StuRefNum, 5, Per05AttendCode FROM " + table_PeriodAttendance + " pa WHERE Per05AttendCode != 0 UNION SELECT DayNum, StuRefNum, 6, Per06AttendCode FROM " + table_PeriodAttendance + " pa WHERE Per06AttendCode != 0 UNION SELECT DayNum, StuRefNum, 7, Per07AttendCode FROM " + table_PeriodAttendance + " pa WHERE Per07AttendCode != 0 UNION SELECT DayNum, StuRefNum, 8, Per08AttendCode FROM " + table_PeriodAttendance + " pa WHERE Per08AttendCode != 0 UNION SELECT DayNum, StuRefNum, 9, Per09AttendCode FROM " + table_PeriodAttendance + " pa WHERE Per09AttendCode != 0 ) pa ON pa.StuRefNum = s.StuRefNum AND pa.Period = cs.Period JOIN " + table_DayNames + " d ON d.DayNumber = pa.DayNum JOIN " + tablename_TermDates + " td ON td.TermCode = cs.TermCode WHERE c.CourseName != '' AND cs.TermCode != 0 AND cs.Period != 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL AND s.Grade != 98 AND s.DbBuildingNumber IN (" + bldg + ") AND s.IncludeInAttendance = 1 AND sg.Sections > 0 AND d.DayDate BETWEEN td.StartDate AND td.EndDate GROUP BY s.StuRefNum,d.DayNumber,cs.Period ";

            }

            return constructed_string_so_far;
        }


        /// <summary>
        /// Delegates to SQL_GPA_DataTable and returns its table.
        /// </summary>
        protected DataTable GetClientGPAQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, MySqlConnection myConnection)
        {
            return SQL_GPA_DataTable(yearXXYY, first_bldg_client_num, dt_buildings, myConnection);
        }

        // for one client, calc only for grades 11 and 12 and add the student's name and id
        protected DataTable SQL_GPA_DataTable(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, MySqlConnection myConnection)
        {
            string table3 = "StuContactRefOther";

            string table2 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string year_as_of_as_fall = GetYearAsOfFall(yearXXYY);
            string filter, columns;

            // StuRefNum leads the column list because GetStudentCalculations finds each student's
            // row by it.
            columns = "s.StuRefNum, ";

            // Only the value 1339 switches on the grade 11-12 filter and the extra name and ID
            // columns. Any other number selects every student joined to StuContactRefOther.
            if (first_bldg_client_num == 1339)
            {
                filter = "WHERE s.Grade IN (11,12) ";
                columns = columns + "s.Firstname AS 'First Name', s.LastName AS 'Last Name', s.StudentID AS 'Student ID', ";
            }
            else
                filter = "";

            // GPA columns start as empty strings, and students without a computed GPA keep them
            // empty. calculated_date is today in %m/%d/%Y.
            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " + columns + "IFNULL(scro.MarssAlternateID,'') AS 'state_student_number', '" + year_as_of_as_fall + "' AS 'school_year', '' AS 'current_gpa_weighted', '' AS 'current_gpa_unweighted', '' AS 'cumulative_gpa_weighted', '' AS 'cumulative_gpa_unweighted', DATE_FORMAT(NOW(), '%m/%d/%Y') AS 'calculated_date' FROM " + table3 + " scro JOIN " + table2 + " s ON s.StuRefNum = scro.StuRefNum " + filter + ";", myConnection);

            // Fills the GPA columns in place. The fall year is passed as the year that
            // GetStudentCalculations compares with transcript years.
            GetStudentCalculations(year_as_of_as_fall, first_bldg_client_num, dt, dt_buildings, myConnection, yearXXYY);

            return dt;
        }

        /// <summary>
        /// Builds and runs one union query of per-building course-grade SELECTs. The score derived
        /// table turns the grade columns YearGrade, Qtr1-4, Sem1-2, Tri1-3, Hex1-6 and SummerGrade
        /// into one row per non-zero grade. Each grade is named through the building's grade values
        /// by LineNumber.
        /// </summary>
        protected DataTable Grades_DT(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings)
        {
            string nameTable2 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string nameTable1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string nameTable3 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string nameTable4 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string nameTable5 = "Static_Terms";
            string tablec_scro = "StuContactRefOther";
            string nameTable6, nameTable7, tableConst;
            string year_as_of_as_fall = GetYearAsOfFall(yearXXYY);
            string constructed_string_so_far = "";

            for (int i = 0; i < dt_buildings.Rows.Count; i++) {
                int building_num = Convert.ToInt32(dt_buildings.Rows[i]["BuildingClientNumber"]);
                nameTable6 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, building_num);
                nameTable7 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, building_num);
                tableConst = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, building_num);

                // UNION goes before every SELECT after the first. Each SELECT ends in a space, so
                // the pieces stay separated.
                if (i > 0) {
                    constructed_string_so_far = constructed_string_so_far + "UNION ";
                }

                // UNION inside score collapses rows that agree on every column, so the same grade
                // value in two quarters of one section gives one row. credit_attempted and
                // credit_earned both equal the course Weight. Only members with
                // IsIncludeInStateReporting set, teachers numbered above 0, and sections with a
                // real term and period appear.
                constructed_string_so_far = constructed_string_so_far + "SELECT IFNULL(scro.MarssAlternateID, '') AS 'state_student_number', '" + year_as_of_as_fall + "' AS 'school_year', LPAD('" + building_num.ToString() + "', GREATEST(3, CHAR_LENGTH('" + building_num.ToString() + "')), '0') AS 'course_school_code', CONCAT(LPAD('" + building_num.ToString() + "', GREATEST(3, CHAR_LENGTH('" + building_num.ToString() + "')), '0'), LPAD(c.UserCourseID, GREATEST(3, CHAR_LENGTH(c.UserCourseID)), '0')) AS 'course_code', CONCAT(LPAD('" + building_num.ToString() + "', GREATEST(3, CHAR_LENGTH('" + building_num.ToString() + "')), '0'), LPAD(c.UserCourseID, GREATEST(3, CHAR_LENGTH(c.UserCourseID)), '0'), LPAD(cs.SectionID, 2, '0')) AS 'course_section_id', CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS 'staff_code', cs.Termcode AS 'marking_period_code', score.ScoreName AS 'letter_grade', score.Score AS 'numeric_grade',c.Weight AS 'credit_attempted', c.Weight AS 'credit_earned' FROM " + nameTable1 + " s JOIN " + tablec_scro + " scro ON scro.StuRefNum = s.StuRefNum JOIN " + nameTable3 + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + nameTable7 + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + nameTable6 + " c ON c.CourseNum = cs.CourseNum JOIN " + nameTable4 + " t ON t.TeacherNumber = cs.Teacher JOIN " + nameTable5 + " st ON st.TermCode = cs.TermCode JOIN " + nameTable2 + " sb on sb.BuildingNumber = s.BuildingNumber JOIN (SELECT sg.YearGrade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN "+ tableConst + " gv ON gv.LineNumber = sg.YearGrade WHERE sg.YearGrade <> 0 UNION SELECT sg.Qtr1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Qtr1Grade WHERE sg.Qtr1Grade <> 0 UNION SELECT sg.Qtr2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Qtr2Grade WHERE sg.Qtr2Grade <> 0 UNION SELECT sg.Qtr3Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Qtr3Grade WHERE sg.Qtr3Grade <> 0 UNION SELECT sg.Qtr4Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Qtr4Grade WHERE sg.Qtr4Grade <> 0 UNION SELECT sg.Sem1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Sem1Grade WHERE sg.Sem1Grade <> 0 UNION SELECT sg.Sem2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Sem2Grade WHERE sg.Sem2Grade <> 0 UNION SELECT sg.Tri1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Tri1Grade WHERE sg.Tri1Grade <> 0 UNION SELECT sg.Tri2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Tri2Grade WHERE sg.Tri2Grade <> 0 UNION SELECT sg.Tri3Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Tri3Grade WHERE sg.Tri3Grade <> 0 UNION SELECT sg.Hex1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Hex1Grade WHERE sg.Hex1Grade <> 0 UNION SELECT sg.Hex2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Hex2Grade WHERE sg.Hex2Grade <> 0 UNION SELECT sg.Hex3Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Hex3Grade WHERE sg.Hex3Grade <> 0 UNION SELECT sg.Hex4Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Hex4Grade WHERE sg.Hex4Grade <> 0 UNION SELECT sg.Hex5Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Hex5Grade WHERE sg.Hex5Grade <> 0 UNION SELECT sg.Hex6Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.Hex6Grade WHERE sg.Hex6Grade <> 0 UNION SELECT sg.SummerGrade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + nameTable3 + " sg JOIN " + tableConst + " gv ON gv.LineNumber = sg.SummerGrade WHERE sg.SummerGrade <> 0 ) score ON score.StuRefNum = s.StuRefNum AND score.Courses = cs.CourseNum AND score.Sections = cs.SectionID WHERE t.TeacherNumber>0 AND t.Teacher!='' AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND s.IsMember=1 AND s.Grade!=98 AND s.IsIncludeInStateReporting=1 AND s.DbBuildingNumber=" + building_num.ToString() + " ";
            }
            // The whole text runs as one query on the given connection.
            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(constructed_string_so_far, myConnection);
        }

        /// <summary>
        /// Builds per-building SELECTs from transcript tables named by building only. Rows
        /// commented 'dc_college' set Attr1 and rows commented 'dc_career' set Attr2; each is 1
        /// when GradeNumber is at least 6 and 0 otherwise.
        /// </summary>
        protected DataTable SQL_Student_Attributes(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings)
        {
            string tableGrades;
            string tableStudents;
            string tableCourses;
            string tableStudentRef = "StuContactRefOther";
            string year_as_of_as_fall = GetYearAsOfFall(yearXXYY);

            string constructed_string_so_far = "";
            for (int i = 0; i < dt_buildings.Rows.Count; i++) {
                int building_num = Convert.ToInt32(dt_buildings.Rows[i]["BuildingClientNumber"]);

                tableGrades = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", building_num);
                tableStudents = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", building_num);
                tableCourses = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", building_num);


                if (!String.IsNullOrEmpty(constructed_string_so_far)) {
                    constructed_string_so_far += " UNION ";
                }
                constructed_string_so_far += "SELECT IFNULL(scro.MarssAlternateID, '') AS 'state_student_number', '" + year_as_of_as_fall + "' AS 'school_year', CASE WHEN a.GradeNumber >= 6 THEN 1 ELSE 0 END AS Attr1, 0 AS Attr2 FROM " + tableStudents + " a LEFT JOIN " + tableGrades + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year LEFT JOIN " + tableCourses + " tc ON a.CourseNum = tc.CourseNum AND a.Year = tc.Year JOIN " + tableStudentRef + " scro ON scro.StuRefNum = a.StuRefNum WHERE a.Comment = 'dc_college' AND a.GradeNumber <> 0 UNION SELECT IFNULL(scro.MarssAlternateID, '') AS 'state_student_number', '" + year_as_of_as_fall + "' AS 'school_year', 0 AS Attr1, CASE WHEN a.GradeNumber >= 6 THEN 1 ELSE 0 END AS Attr2 FROM " + tableStudents + " a LEFT JOIN " + tableGrades + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year LEFT JOIN " + tableCourses + " tc ON a.CourseNum = tc.CourseNum AND a.Year = tc.Year JOIN " + tableStudentRef + " scro ON scro.StuRefNum = a.StuRefNum WHERE a.Comment = 'dc_career' AND a.GradeNumber <> 0 ";

            }
            // Runs through DataAccess without the myConnection argument, unlike the other queries
            // here.
            return DataAccess.RunSqlQuerywithDataTable(constructed_string_so_far);

        }


        /// <summary>
        /// Computes GPAs per building from transcripts and writes them into dt_students. Pairs of
        /// student and year are walked in student order, so cumulative totals carry from year to
        /// year for one student and reset when the student changes. Current and cumulative GPAs are
        /// taken at the year equal to tYear_as_of_spring.
        /// </summary>
        protected void GetStudentCalculations(string tYear_as_of_spring, int first_bldg_client_num, DataTable dt_students, DataTable dt_buildings, MySqlConnection myConnection, string yearXXYY)
        {
            //calculations for each building
            foreach (DataRow r in dt_buildings.Rows) {
                int building_num = Convert.ToInt32(r["BuildingClientNumber"]);

                // These transcript tables are named per building only; the year comes from their
                // Year column.
                string table_Trans_Courses = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", building_num);
                string table_Trans_Grades = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", building_num);
                string table_Year_StudentTranscript = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", building_num);
                string table_Year_Student_Rosters = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                // Building filter on the roster join. For 1339 this text is replaced by a grade
                // test, which then extends the roster join's ON clause in place of the building
                // filter.
                string grade_exceptions = "WHERE s.DbBuildingNumber = " + building_num.ToString() + " ";

                if (first_bldg_client_num == 1339)
                {
                    grade_exceptions = "AND s.Grade IN (11,12) ";
                }

                // Number of decimal places used for every GPA rounding and for the N format: with
                // 2 places, 3.666 becomes 3.67 and prints "3.67".
                int rnd_grade_scale = Lic_Specs.RoundGPAToXPlacesClientSetting(first_bldg_client_num);

                // Distinct pairs of year and student, ordered by student then year. The reset test
                // below depends on this order keeping each student's years together.
                DataTable dt_year_for_students = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT Year AS theYear, StuRefNum FROM " + table_Year_StudentTranscript + " ORDER BY StuRefNum, Year;", myConnection);
                // Class rows with their grade values and course data; CourseWeight is weight
                // divided by divisor, formatted to three places. Only rows whose student is on the
                // year's roster survive, so a pair from the list above can find no class rows and
                // then adds nothing.
                DataTable dt_raw_transcript_for_students = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID, a.StuRefNum , a.Year, a.CourseNum, a.GradeNumber, a.IsStudentInGPA, a.IsStudentInGCR, a.GradeLevel, b.GradeValue, b.RaisedValue, b.LoweredValue, b.IsGradeInGPA, IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, FORMAT(c.CourseWeight/c.Divisor,3) AS CourseWeight, FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, c.Divisor, c.IsCourseInGPA, IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, c.GradingScaleType AS GradingType FROM " + table_Year_StudentTranscript + " a LEFT JOIN " + table_Trans_Grades + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year LEFT JOIN " + table_Trans_Courses + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year JOIN " + table_Year_Student_Rosters + " s ON s.StuRefNum = a.StuRefNum " + grade_exceptions + "ORDER BY StuRefNum, Year;", myConnection);

                // Running totals for the current student across all of that student's years.
                double cumulative_credits_attempted = 0;
                double cumulative_weighted_points = 0;
                double cumulative_unweighted_points = 0;

                double cumulative_gpa_weighted = 0;
                double cumulative_gpa_unweighted = 0;

                // Empty means no GPA has been computed yet for this student; the student's row is
                // updated only once this holds a value.
                string current_gpa = "";
                string last_student_stu_ref_num = "";

                double weighted_credit_attempted;
                double weighted_credit_earned;
                double unweighted_credit_earned;

                //for each student
                foreach (DataRow r0 in dt_year_for_students.Rows) {
                    // The Select below matches on the string forms of StuRefNum and Year.
                    string studentRefIDNum = r0["StuRefNum"].ToString();
                    string student__class_year = r0["TheYear"].ToString();

                    // get all the classes for the student in this year
                    DataRow[] rows = dt_raw_transcript_for_students.Select("StuRefNum = '" + studentRefIDNum + "' AND Year = '" + student__class_year + "'");

                    // a new student starts with empty cumulative totals
                    if (last_student_stu_ref_num != studentRefIDNum) {
                        cumulative_credits_attempted = 0;
                        cumulative_weighted_points = 0;
                        cumulative_unweighted_points = 0;

                        current_gpa = "";

                    }

                    // Per-year totals, reset for each pair of student and year.
                    weighted_credit_attempted = 0;
                    weighted_credit_earned = 0;
                    unweighted_credit_earned = 0;

                    //loop through all the classes that are taken in this year
                    int number_of_classes_this_year = rows.Length;
                    // Counts the classes seen, so the last class of the year can be spotted and
                    // the year's totals folded in once.
                    int current_class_number = 0;
                    foreach (DataRow class_row in rows) {
                        Convert.ToInt32(class_row["Year"]);
                        Convert.ToInt32(class_row["CourseNum"]);

                        if (class_row["Divisor"].ToString() != "") {
                            Convert.ToInt32(class_row["Divisor"]);
                        }

                        if (class_row["GradeNumber"].ToString() != "") {
                            Convert.ToInt32(class_row["GradeNumber"]);
                        }

                        // A blank GradingType means 0, which takes the default branch below.
                        int grading_type = 0;
                        if (class_row["GradingType"].ToString() != "") {
                            grading_type = Convert.ToInt32(class_row["GradingType"]);
                        }

                        if (class_row["IsStudentInGCR"].ToString() != "") {
                            Convert.ToBoolean(class_row["IsStudentInGCR"]);
                        }

                        // Blank inclusion flags count as true, so a class counts unless a flag is
                        // explicitly false.
                        bool student_in_gpa_check = true;
                        if (class_row["IsStudentInGPA"].ToString() != "") {
                            student_in_gpa_check = Convert.ToBoolean(class_row["IsStudentInGPA"]);
                        }

                        if (class_row["IsGradeInGCR"].ToString() != "") {
                            Convert.ToBoolean(class_row["IsGradeInGCR"]);
                        }

                        bool grade_in_gpa_check = true;
                        if (class_row["IsGradeInGPA"].ToString() != "") {
                            grade_in_gpa_check = Convert.ToBoolean(class_row["IsGradeInGPA"]);
                        }

                        if (class_row["IsCourseInGCR"].ToString() != "") {
                            Convert.ToBoolean(class_row["IsCourseInGCR"]);
                        }

                        bool course_in_gpa_check = true;
                        if (class_row["IsCourseInGPA"].ToString() != "") {
                            course_in_gpa_check = Convert.ToBoolean(class_row["IsCourseInGPA"]);
                        }

                        Convert.ToInt32(class_row["GradeLevel"]);
                        // Blank numeric fields become 0.
                        float weight_in_course = 0;
                        if (class_row["CourseWeight"].ToString() != "") {
                            weight_in_course = float.Parse(class_row["CourseWeight"].ToString());
                        }
                        float credits_attempted_override = 0;
                        if (class_row["CreditsAttemptedOverride"].ToString() != "") {
                            credits_attempted_override = float.Parse(class_row["CreditsAttemptedOverride"].ToString());
                        }

                        if (class_row["CreditsEarnedOverride"].ToString() != "") {
                            float.Parse(class_row["CreditsEarnedOverride"].ToString());
                        }

                        float grade_value = 0;
                        if (class_row["GradeValue"].ToString() != "") {
                            grade_value = float.Parse(class_row["GradeValue"].ToString());
                        }

                        float lowered_grade_value = 0;
                        if (class_row["LoweredValue"].ToString() != "") {
                            lowered_grade_value = float.Parse(class_row["LoweredValue"].ToString());
                        }

                        float raised_grade_value = 0;
                        if (class_row["RaisedValue"].ToString() != "") {
                            raised_grade_value = float.Parse(class_row["RaisedValue"].ToString());
                        }

                        double credits_calculating = 0;
                        // A class counts only when the student, course and grade all allow GPA
                        // inclusion; otherwise it adds nothing to any total.
                        if (student_in_gpa_check && course_in_gpa_check && grade_in_gpa_check) {

                            // A positive attempted-credits override replaces the course weight; 0
                            // or blank falls back to the weight.
                            if (credits_attempted_override > 0) {
                                credits_calculating = credits_attempted_override;
                            } else {
                                credits_calculating = weight_in_course;
                            }

                            // add credits together
                            weighted_credit_attempted += credits_calculating;

                            // this is the final gpa calc - [gpa value] X [credit value]
                            switch (grading_type) {
                                // GradingType 1 uses RaisedValue, 2 uses LoweredValue, and any
                                // other value uses GradeValue. Each is rounded to three places,
                                // half away from zero, before it is multiplied by the credits.
                                case 1: // Raised
                                    weighted_credit_earned += ((Math.Round(raised_grade_value, 3, MidpointRounding.AwayFromZero)) * credits_calculating);
                                    break;
                                case 2: // Lowered
                                    weighted_credit_earned += ((Math.Round(lowered_grade_value, 3, MidpointRounding.AwayFromZero)) * credits_calculating);
                                    break;
                                default:
                                    weighted_credit_earned += ((Math.Round(grade_value, 3, MidpointRounding.AwayFromZero)) * credits_calculating);
                                    break;
                            }

                            // the unweighted calc always uses the plain grade value
                            unweighted_credit_earned += ((Math.Round(grade_value, 3, MidpointRounding.AwayFromZero)) * credits_calculating);
                        }

                        current_class_number++;
                        // True only on the last class of this year.
                        bool is_last_class_this_year = current_class_number == number_of_classes_this_year;

                        if (is_last_class_this_year) {

                            // Sum it all up for a student GPA
                            cumulative_credits_attempted = cumulative_credits_attempted + weighted_credit_attempted;
                            // Year totals join the cumulative totals once per year, after the last
                            // class.
                            cumulative_weighted_points = cumulative_weighted_points + weighted_credit_earned;
                            cumulative_unweighted_points = cumulative_unweighted_points + unweighted_credit_earned;

                        }

                        //add the current students data for their most current date point
                        if (student__class_year == tYear_as_of_spring && is_last_class_this_year) {

                            // Calc current GPA
                            if (weighted_credit_earned > 0) {
                                // Current GPA is this year's weighted points divided by attempted
                                // credits. Example: weight 1.0 with raised value 4.5 under type 1,
                                // plus weight 0.5 with grade 3.0 under type 0, gives 6.0 / 1.5 =
                                // 4.0, printed "4.00" with two places.
                                double gpa_calc_val = Math.Round((weighted_credit_earned / weighted_credit_attempted), rnd_grade_scale, MidpointRounding.AwayFromZero);
                                current_gpa = gpa_calc_val.ToString("N" + rnd_grade_scale.ToString());
                            } else {
                                // Zero points print as zero in the same format, for example
                                // "0.00".
                                int gpa_calc_val = 0;
                                current_gpa = gpa_calc_val.ToString("N" + rnd_grade_scale.ToString());
                            }

                            // Calc Cumulative
                            if (cumulative_weighted_points > 0) {
                                // Cumulative weighted GPA: 10.5 points over 3.0 credits from
                                // earlier years plus this year's 6.0 over 1.5 gives 16.5 / 4.5 =
                                // 3.666..., rounded to 3.67 at two places.
                                cumulative_gpa_weighted = Math.Round((cumulative_weighted_points / cumulative_credits_attempted), rnd_grade_scale, MidpointRounding.AwayFromZero);
                            } else {
                                cumulative_gpa_weighted = 0;
                            }

                            // The unweighted total uses plain grade values, so the example classes
                            // add 4.0 + 1.5 = 5.5 points this year.
                            if (cumulative_unweighted_points > 0) {
                                cumulative_gpa_unweighted = Math.Round((cumulative_unweighted_points / cumulative_credits_attempted), rnd_grade_scale, MidpointRounding.AwayFromZero);
                            } else {
                                cumulative_gpa_unweighted = 0;
                            }

                        }

                    }

                    // Written after every year row once a current GPA exists, so later years of
                    // the same student rewrite the same values.
                    if (!String.IsNullOrEmpty(current_gpa)) {
                        // Numeric filter on StuRefNum. Only the first matching row is updated, and
                        // students missing from dt_students are skipped.
                        DataRow[] rows1 = dt_students.Select("StuRefNum = " + studentRefIDNum);
                        if (rows1.Length > 0) {
                            int the_student = dt_students.Rows.IndexOf(rows1[0]);

                            // The current GPA goes only into current_gpa_weighted;
                            // current_gpa_unweighted keeps the value the query gave it.
                            dt_students.Rows[the_student]["current_gpa_weighted"] = current_gpa;
                            dt_students.Rows[the_student]["cumulative_gpa_unweighted"] = cumulative_gpa_unweighted;
                            dt_students.Rows[the_student]["cumulative_gpa_weighted"] = cumulative_gpa_weighted;

                        }

                    }

                    // Remembered so the next pair can tell whether the student changed.
                    last_student_stu_ref_num = studentRefIDNum;
                }
            }

        }


        // Write to a client log file, FOR USE BY THE BACKGROUND THREAD
        public static void WriteToErrorLogFileNoSession(string directoryAndLogFilePath, string message, string db_name)
        {
            // Nothing is written unless the application setting DoWriteToLogFiles reads "1".
            if (Global.SavedApplicationState.App["DoWriteToLogFiles"].ToString().Equals("1"))
            {

                string username;
                string userIP;

                // Set to false when any directory step throws. The entry is then skipped, and only
                // the exception goes to the system event log.
                bool safelyCreatedDirectories = true;
                try 
                {
                    string basedir_path;
                    string sqlserver_dir_path;
                    string log_dir_path;
                    string version_dir_path;
                    // make sure the base directory exists
                    basedir_path = HostingEnvironment.MapPath("~/App_Data");

                    // Determine whether the directory exists.
                    if (Directory.Exists(basedir_path) == false)
                    {
                        // Try to create the directory.
                        DirectoryInfo di = Directory.CreateDirectory(basedir_path);
                    }

                    // Logs are per db inside of App_Data/Logs
                    sqlserver_dir_path = HostingEnvironment.MapPath("~/App_Data/Logs");
                    // Each level is checked and created in turn: App_Data, Logs, Logs/<db>, then
                    // Logs/<db>/DatabaseVersions.
                    if (Directory.Exists(sqlserver_dir_path) == false)
                    {
                        DirectoryInfo di = Directory.CreateDirectory(sqlserver_dir_path);
                    }

                    log_dir_path = HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name);
                    if (Directory.Exists(log_dir_path) == false)
                    {
                        DirectoryInfo di = Directory.CreateDirectory(log_dir_path);
                    }

                    // The DatabaseVersions folder is created here as well, although the entry
                    // itself goes to the path the caller passes.
                    version_dir_path = HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name + "/DatabaseVersions");
                    if (Directory.Exists(version_dir_path) == false)
                    {
                        DirectoryInfo di = Directory.CreateDirectory(version_dir_path);
                    }


                }
                catch (Exception e1)
                {
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(e1);
                    safelyCreatedDirectories = false;
                }

                string outputLogFileEntry = "";

                if (safelyCreatedDirectories == true)
                {
                    // Background calls have no session, so the user and address are fixed
                    // placeholder texts.
                    username = "Unknown user";

                    userIP = "";
                    userIP = "(background)";

                    //Add a time stamp to the login info
                    string timeStamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    // Header line of timestamp, user and address separated by tabs and ended by
                    // CRLF; the message follows on the next line.
                    outputLogFileEntry = timeStamp + "\t" + username + "\t" + userIP + "\r\n";
                }
                if (safelyCreatedDirectories == true)
                {
                    // Create the log path if it doesn't exist, otherwise logging will fail.
                    try
                    {
                        // BuildLogListPath gives the per-database list as a virtual path, which is
                        // mapped here. directoryAndLogFilePath is also expected as a virtual path.
                        string destBaseLogPath = HostingEnvironment.MapPath(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name));
                        string destLogPath = HostingEnvironment.MapPath(directoryAndLogFilePath);

                        //Create the base file if it doesn't exist. This list is per database for multiple database support mode
                        if (File.Exists(destBaseLogPath) == false)
                        {
                            // Creates the empty list file and closes the handle at once, so the
                            // recursive call can append to it.
                            File.Create(destBaseLogPath).Close();

                            //Log to recognize that we made a new file
                            if (File.Exists(destBaseLogPath))
                            {
                                // Recursive call that records the new list file in itself. The
                                // list now exists, so that call skips this branch and ends after
                                // appending.
                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + destBaseLogPath, db_name);
                            }
                        }

                        if (File.Exists(destLogPath) == false)
                        {
                            // Records a new log file in the list before creating it. The recursive
                            // call targets the list, which already exists, so it does not recurse
                            // further.
                            WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + destLogPath, db_name);
                            File.Create(destLogPath).Close();
                        }

                        //Append into the log file, with the interlocking object to make sure that only one logged event is written at a time
                        lock (s_logfile_lock)
                        {
                            // The lock serializes appends within this process, so two threads
                            // cannot interleave lines. File.AppendText creates the file if it is
                            // missing.
                            using (StreamWriter sr = File.AppendText(destLogPath))
                            {
                                sr.WriteLine(outputLogFileEntry + message);
                                sr.Flush();
                                sr.Close();
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        // A failed write goes to the system event log and is not rethrown to the
                        // caller.
                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(e1);
                    }
                }
            }
        }

        /// <summary>
        /// Prefixes "20" to the first two characters: "2324" gives "2023". A yearXXYY shorter than
        /// two characters makes Substring throw.
        /// </summary>
        protected string GetYearAsOfFall(string yearXXYY)
        {
            string year_2digit = yearXXYY.Substring(0, 2);

            return "20" + year_2digit;
        }

        // Turn the buildings table rows into a SQL compliant string
        protected string GetSQLBuildingsIn(DataTable dt_buildings)
        {
            // Starts with "(" and appends each code followed by a comma: "007" and "012" give
            // "(007,012," before the trim.
            string buildings_string = "(";

            foreach (DataRow r in dt_buildings.Rows) {
                string bldg = r["BuildingClientNumber"].ToString();
                buildings_string = buildings_string + bldg + ",";
            }

            // Drops the last character and closes the list: "(007,012," becomes "(007,012) ". With
            // no rows the string is only "(", so the result is ") " alone. The trailing space
            // keeps the list apart from SQL text appended after it.
            buildings_string = buildings_string.Substring(0, (buildings_string.Length - 1)) + ") ";

            return buildings_string;
        }
    }
}
