/*
 * Builds a yearly zip of pipe-delimited extracts (students, student-teacher rosters, grades,
 * behavior incidents and period attendance) from MySQL tables, writes it under the web
 * application's App_Data export folder and can also send it over SFTP. The scheduled CreateExport
 * overload asks ExportUtilities_thread_safe whether it is time, then calls the working overload.
 * That overload reads the building list once and passes the same DataTable to the per-building
 * query builders. Each builder resolves year- and building-specific table names through
 * SqlTableDefinitions_Thread_Safe and returns a DataTable, which is spilled to a temporary file,
 * zipped under a fixed entry name and later deleted. The query builders all share the caller's
 * MySqlConnection, and the yearXXYY string drives the table names, the start year and the course
 * ID format.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Ionic.Zip;
using TelveRen;
using DalmeVia;
using MySql.Data.MySqlClient;
using SolviVex;
using TelmeLio;
using ElsaVo;
using System.Web.Hosting;
using ZENRETIX.SQL_Table_Definitions;
using ZENRETIX.Integration;


    /// <summary>
    /// Holds no instance state beyond constants. Every path and table name is rebuilt on each call
    /// from yearXXYY and the connection's database name.
    /// </summary>
    public class tableau_output
    {
        /// <summary>
        /// The folder name is used three ways: as the subfolder in the path
        /// GetExportPathAndFilename builds, as the directory MakeSureExportDirectoryExists
        /// prepares, and as the folder argument to the SFTP upload. Changing it also moves the file
        /// the schedule check looks at.
        /// </summary>
        private const string exportSubfolderName = "Tableau";
        private const string IntegrationWorkingIn = "Tableau";
        const string DefaultFileName = "/Zenretix";

        /// <summary>
        /// Scheduled entry point. It hands off to the working CreateExport only when
        /// IsTimeToCreateExport agrees, and it returns nothing, so a caller that needs the zip path
        /// must call the three-argument overload directly.
        /// </summary>
        public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            if (IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection))
            {
                CreateExport(yearXXYY, myConnection, ftp_creds);
            }
        }

        /// <summary>
        /// Checks to see if its time to create a schedule export.
        /// </summary>
        protected bool IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            // The schedule check gets the same path that CreateExport writes to, along with the
            // hour and minute. This ties the decision to this year's zip for this database.
            return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(GetExportPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
        }

        /// <summary>
        /// Used to get the export's path and filename
        /// </summary>
        public string GetExportPathAndFilename(string yearXXYY,MySqlConnection myConnection)
        {
            // Builds one archive name per school year; for example, yearXXYY "2324" gives
            // Tableau-2324.zip, so exports for different years never share a file.
            string filename = String.Format("Tableau-{0}.zip", yearXXYY);
            return HostingEnvironment.MapPath(@"~/App_Data/Exports/" + myConnection.Database + @"/" + exportSubfolderName + @"/" + filename);
        }

        //Run the Tableau Export
        public string CreateExport(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            // Rows[0] means GetBuildings must return at least one row, or this throws before any
            // file is created. The value is converted to a 16-bit number, so it must fit in a
            // short.
            short bnum = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
            // The year's static_buildings table name is resolved first because the building query
            // below reads from it.
            string static_buildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            //get buildings
            string buildingsql = "SELECT DISTINCT IFNULL(LPAD(DbBuildingNumber,GREATEST(3,CHAR_LENGTH(DbBuildingNumber)),'0'),LPAD(BuildingNumber,GREATEST(3,CHAR_LENGTH(BuildingNumber)),'0')) AS BuildingClientNumber FROM " + static_buildingsTable + ";";
            // Returns one row per distinct building, preferring DbBuildingNumber and falling back
            // to BuildingNumber when it is NULL. Each number is padded to at least three digits
            // without cutting longer ones, so 7 becomes "007" and 1234 stays "1234". The builders
            // run Convert.ToInt32 on this text, turning "007" back into 7 for table names. The
            // roster, grade, behavior and attendance builders all get this one DataTable, so they
            // cover the same buildings.
            DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(buildingsql, myConnection);

            //create filenames for sftp and the actual zip
            Dictionary<String,String> filelist = new Dictionary<string, string>();
            // The folder must exist before zip.Save writes into it. Only the subfolder name is
            // passed; the database part of the path comes from the connection.
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection); // Makes sure the Tableau folder is created in the App_Data/Exports folder.
            string zipPathAndFileName = GetExportPathAndFilename(yearXXYY, myConnection);
            // The ZipFile is disposed when this block ends, after Save has written the archive.
            // The temporary files it read stay on disk until the cleanup loop below.
            using (var zip = new ZipFile())
            {
                string StudentTeacherFilename = "StudentTeacher.csv";
                // Each extract follows the same pattern: GetTempFileName creates an empty,
                // uniquely named file, FileMode.Create opens it for overwrite, the DataTable is
                // spilled with a pipe separator, and the writer is closed.
                string StudentTeacherPath = Path.GetTempFileName();
                StreamWriter StudentTeacher_sw = new StreamWriter(new FileStream(StudentTeacherPath, FileMode.Create));
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetStudentTeacherDT(yearXXYY, myConnection, dt_buildings), StudentTeacher_sw, "|");
                // Closing the writer flushes the buffered text and releases the file. This must
                // happen before AddFile and Save read the file back.
                StudentTeacher_sw.Close();
                // AddFile stores the temp file under its random name, so the entry's FileName is
                // reset to a fixed, readable name inside the archive.
                zip.AddFile(StudentTeacherPath).FileName = StudentTeacherFilename;
                // filelist maps each temp path to its entry name. The SFTP upload receives it and
                // the cleanup loop deletes every key, so each extract must be added here to be
                // both uploaded and removed. Dictionary.Add would throw on a repeated path.
                filelist.Add(StudentTeacherPath,StudentTeacherFilename);

                string StudentFilename = "Student.csv";
                string StudentPath = Path.GetTempFileName();
                StreamWriter Student_sw = new StreamWriter(new FileStream(StudentPath, FileMode.Create));
                // GetStudentDT is the only builder here that does not take dt_buildings; it
                // selects students from all buildings in a single query.
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetStudentDT(yearXXYY, myConnection), Student_sw, "|");
                Student_sw.Close();
                zip.AddFile(StudentPath).FileName = StudentFilename;
                filelist.Add(StudentPath, StudentFilename);

                string GradeFilename = "StudentGrades.csv";
                string GradePath = Path.GetTempFileName();
                StreamWriter Grade_sw = new StreamWriter(new FileStream(GradePath, FileMode.Create));
                // This file is filled by Grades_DT, not GetStudentGradesDT. It holds one row per
                // nonzero grade found in the term grade columns.
                ExportUtilities_thread_safe.SpillDataTableToWriter(Grades_DT(yearXXYY, myConnection, dt_buildings), Grade_sw, "|");
                Grade_sw.Close();
                zip.AddFile(GradePath).FileName = GradeFilename;
                filelist.Add(GradePath, GradeFilename);

                string DisciplineFilename = "BehaviorDetail.csv";
                string DisciplinePath = Path.GetTempFileName();
                StreamWriter Discipline_sw = new StreamWriter(new FileStream(DisciplinePath, FileMode.Create));
                // Behavior rows cover only incidents marked finished, because of the IsFinished
                // join condition in GetBehaviorDetailDT.
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetBehaviorDetailDT(yearXXYY, myConnection, dt_buildings), Discipline_sw, "|");
                Discipline_sw.Close();
                zip.AddFile(DisciplinePath).FileName = DisciplineFilename;
                filelist.Add(DisciplinePath, DisciplineFilename);

                string AttendanceFilename = "Attendance.csv";
                string AttendancePath = Path.GetTempFileName();
                StreamWriter Attendance_sw = new StreamWriter(new FileStream(AttendancePath, FileMode.Create));
                //Accounts for tardys and absences for each student
                ExportUtilities_thread_safe.SpillDataTableToWriter(Period_Attendance_DT(yearXXYY, dt_buildings, myConnection), Attendance_sw, "|");
                Attendance_sw.Close();
                zip.AddFile(AttendancePath).FileName = AttendanceFilename;
                filelist.Add(AttendancePath, AttendanceFilename);

                // Save runs only after all five extracts are built, so a failing query stops the
                // export before any archive is written.
                zip.Save(zipPathAndFileName);
            }

            //SFTP
            if (ftp_creds.isFtpEnabled)
            {
                // The upload runs only when the credentials enable it. It gets both the individual
                // temp files (through filelist) and the zip path, so it must finish before the
                // cleanup below deletes those files.
                SFTP_Exports.UploadFilesToSFTPServer(yearXXYY, myConnection, ftp_creds, exportSubfolderName, filelist, zipPathAndFileName);
            }
            //Cleanup
            foreach (string tempFile in new List<string>(filelist.Keys))
            {
                // Each temp file is deleted through its own FileInfo. The keys were first copied
                // into a new list, so the dictionary is not being enumerated while files are
                // removed. The zip itself is kept.
                FileInfo info = new FileInfo(tempFile);
                info.Delete();
            }
            // Returns the physical zip path, the same value GetExportPathAndFilename gives for
            // this year and database.
            return zipPathAndFileName;
        }

        /// <summary>
        /// Maps a grade term code to a grade column of a ScheduleGrades row: 100-101 read the Sem
        /// columns, 102-105 the Qtr columns, 106-108 the Tri columns, 109-114 the Hex columns, 116
        /// YearGrade and 117 SummerGrade. For example, 103 reads Qtr2Grade. Any other code, 115
        /// included, returns 0, which the caller treats as no grade. A DBNull in the chosen column
        /// makes Convert.ToInt32 throw.
        /// </summary>
        protected int GetGradeNumber(int gradeTerms, DataRow r)
        {
            int retval = 0;
            switch (gradeTerms)
            {
                case 100:
                    retval = Convert.ToInt32(r["Sem1Grade"]);
                    break;
                case 101:
                    retval = Convert.ToInt32(r["Sem2Grade"]);
                    break;
                case 102:
                    retval = Convert.ToInt32(r["Qtr1Grade"]);
                    break;
                case 103:
                    retval = Convert.ToInt32(r["Qtr2Grade"]);
                    break;
                case 104:
                    retval = Convert.ToInt32(r["Qtr3Grade"]);
                    break;
                case 105:
                    retval = Convert.ToInt32(r["Qtr4Grade"]);
                    break;
                case 106:
                    retval = Convert.ToInt32(r["Tri1Grade"]);
                    break;
                case 107:
                    retval = Convert.ToInt32(r["Tri2Grade"]);
                    break;
                case 108:
                    retval = Convert.ToInt32(r["Tri3Grade"]);
                    break;
                case 109:
                    retval = Convert.ToInt32(r["Hex1Grade"]);
                    break;
                case 110:
                    retval = Convert.ToInt32(r["Hex2Grade"]);
                    break;
                case 111:
                    retval = Convert.ToInt32(r["Hex3Grade"]);
                    break;
                case 112:
                    retval = Convert.ToInt32(r["Hex4Grade"]);
                    break;
                case 113:
                    retval = Convert.ToInt32(r["Hex5Grade"]);
                    break;
                case 114:
                    retval = Convert.ToInt32(r["Hex6Grade"]);
                    break;
                case 117:
                    retval = Convert.ToInt32(r["SummerGrade"]);
                    break;
                case 116:
                    retval = Convert.ToInt32(r["YearGrade"]);
                    break;
                default:
                    retval = 0;
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Looks up a grade value's display name in the table built from SysInfo_GradeValues, where
        /// LineNumber was renamed GradeNumber. It returns an empty string when nothing matches, and
        /// the first row when several match.
        /// </summary>
        protected string GetGradeName(DataTable dt_gradeNames, int gradeNumber)
        {
            string retVal = "";
            // DataTable.Select takes a filter expression, so the number is written into the text,
            // for example "GradeNumber = 12".
            DataRow[] foundRows = dt_gradeNames.Select("GradeNumber = " + gradeNumber.ToString());
            if (foundRows.Length > 0)
            {
                retVal = foundRows[0]["GradeName"].ToString();
            }
            return retVal;
        }

        /// <summary>
        /// Builds the student demographic extract in one query with no per-building loop, ordered
        /// by name. A student appears only with rows in StuContactRefOther and static_buildings
        /// (inner joins). A missing lunch or enrollment history row only leaves those columns at
        /// their defaults or NULL.
        /// </summary>
        protected DataTable GetStudentDT(string yearXXYY, MySqlConnection myConnection)
        {
            string static_buildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY); // Static_Buildings
            string StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY); // Students
            string StudentLunchTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY); // StudentLunch
            string EnrollmentHistoryTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistoryV3", yearXXYY);
            const string StuContactRefOtherTable = "StuContactRefOther";
            // The start year comes from the first two digits: "2324" gives 23 + 2000 = 2023. So
            // calendarName reads "2023-2024" followed directly by the building name, and
            // CalendarID is "2023" plus the four-digit building number, for example "20230007".
            int beginyear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
            // The returned column expression is spliced into the SELECT as it stands and renamed
            // stateID, so it must be a valid column expression in this query.
            string stateidcolumn = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);

            string sql = "";
            // EconDis and MealStatus both come from LunchStatus: F or R counts as Yes, and
            // anything else, including a missing lunch row, shows No and Paid. For the race
            // columns, Hispanic = 2 is tested first. Otherwise a sum above 6 across the five race
            // fields picks the multi-race label before any single race is checked; for example,
            // 2,2,1,1,1 sums to 7. Empty literals fill fixed output columns that have no source
            // here.
            sql += " SELECT (CASE WHEN s.IsMember = 1 THEN 'Y' ELSE 'N' END) AS Active, '1' AS ActiveYear, " +
                   "CONCAT('" + beginyear.ToString() + "', LPAD(sb.BuildingNumber, 4, '0')) AS CalendarID, " +
                   "CONCAT('" + beginyear.ToString() + "-" + (beginyear + 1).ToString() + "', sb.BuildingName) AS calendarName, " +
                   "'' AS calendarStateExlude, " +
                   "(CASE WHEN sl.LunchStatus IN('F', 'R') THEN 'Yes' ELSE 'No' END) AS EconDis, " +
                   "(CASE WHEN s.LEPPart = 1 THEN 'Y' ELSE 'N' END) AS ELL, " +
                   "DATE_FORMAT(e.ExitDate, '%m/%d/%Y') AS EnrollmentEndDate, " +
                   "DATE_FORMAT(e.EntryDate, '%m/%d/%Y') AS EnrollStartDate, " +
                   "(CASE WHEN s.LepProgram = 16 THEN 'Yes' ELSE 'No' END) AS ESL, " +
                   "s.FirstName AS FirstName, " +
                   "e.FTE AS FTE, " +
                   "s.Gender AS Gender, " +
                   "s.Grade AS Grade, " +
                   "s.LastName AS LastName, " +
                   "(CASE WHEN sl.LunchStatus = 'F' THEN 'Free' WHEN sl.LunchStatus = 'R' THEN 'Reduced' ELSE 'Paid' END) AS MealStatus, " +
                   "s.MiddleName, " +
                   "s.StuRefNum AS personID, " +
                   "(CASE WHEN scro.EthnicityHispanic = 2 THEN '1-Hispanic/Latino' WHEN scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite > 6 THEN '7-More than one race indicated' WHEN scro.EthnicityIndian = 2 THEN '2-American Indian or Alaskan Native' WHEN scro.EthnicityAsian = 2 THEN '3-Asian' WHEN scro.EthnicityBlack = 2 THEN '4-Black or African American' WHEN scro.EthnicityPacificIslander = 2 THEN '5-Native Hawaiian or Other Pacific Islander' WHEN scro.EthnicityWhite = 2 THEN '6-White' ELSE 'Unknown' END ) AS RaceEthnicityFed, " +
                   "(CASE WHEN scro.EthnicityHispanic = 2 THEN 'H-Hispanic/Latino' WHEN scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite > 6 THEN 'M-Two or more races' WHEN scro.EthnicityIndian = 2 THEN 'I-American Indian or Alaskan Native' WHEN scro.EthnicityAsian = 2 THEN 'A-Asian' WHEN scro.EthnicityBlack = 2 THEN 'B-Black or African American' WHEN scro.EthnicityPacificIslander = 2 THEN 'P-Native Hawaiian or Other Pacific Islander' WHEN scro.EthnicityWhite = 2 THEN 'W-White' ELSE 'Unknown' END ) AS RaceEthnicityState, " +
                   "sb.BuildingName AS SchoolName, " +
                   "'P' AS ServiceType, " +
                   "'" + beginyear.ToString() + "' AS StartYear," +
                   "" + stateidcolumn + " AS stateID, " +
                   "s.StudentID AS studentNumber, " +
                   "'' AS SummerSchoolFlag, " +
                   "'' AS userNameList, " +
                   "s.AtRisk AS AtRisk, " +
                   "(CASE WHEN s.IsGifted THEN 'Y' ELSE 'N' END) AS Gifted, " +
                   "s.Homeless AS Homeless, " +
                   "e.IepLevel AS IEP, " +
                   "(CASE WHEN scro.IsImmigrant THEN 'Y' ELSE 'N' END) AS immigrant, " +
                   "scro.Migrant AS Migrant, " +
                   "(CASE WHEN s.IsHas504Plan THEN 'Y' ELSE 'N' END) AS Section504, " +
                   "'' AS SpecialEdDisability, " +
                   "(CASE WHEN s.MN_TitleOneParticipation + s.IsTitle1Math > 0 THEN '1' ELSE '0' END) AS TitleI";
            // The LEFT JOIN to enrollment history has no date filter, so a student with several
            // history rows appears once per row. The ORDER BY strips apostrophes from last names
            // before sorting, so O'Neil sorts as ONeil.
            sql += " FROM " + StudentsTable + " s" +
                   " JOIN " + StuContactRefOtherTable + " scro ON scro.StuRefNum = s.StuRefNum" +
                   " LEFT JOIN " + StudentLunchTable + " sl on sl.sturefnum = s.sturefnum" +
                   " JOIN " + static_buildingsTable + " sb on sb.BuildingNumber = s.BuildingNumber LEFT JOIN " + EnrollmentHistoryTable + " e ON e.StuRefNum = s.StuRefNum" +
                   " WHERE s.IsMember=1 " + // Name in BM is 'generalExportRestrict'
                   " AND s.Grade!=98" + // <--- 98 = no enrollment data exists.
                   " AND s.IsIncludeInStateReporting=1 " + // '<--- for being included in State Reports...
                   " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            return DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
        }

        /// <summary>
        /// Builds the student-to-section roster as one SELECT per building, joined with UNION, so
        /// identical rows appear only once. Each part reads that building's Courses, CourseSections
        /// and Sysinfo_TermDates tables and only students whose DbBuildingNumber equals the
        /// building number. This keeps a student's rows paired with the course tables of the same
        /// building.
        /// </summary>
        protected DataTable GetStudentTeacherDT(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings)
        {
            string static_buildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY); // Static_Buildings
            string StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY); // Students
            string ScheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY); // ScheduleGrades
            string SysInfo_TeacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY); // SysInfo_Teachers
            const string Static_Terms = "Static_Terms";
            const string StuContactRefOtherTable = "StuContactRefOther";
            int beginyear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

            string sql = "";
            // Parts are added in dt_buildings order, but UNION does not promise that order in the
            // result.
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                // BuildingClientNumber is zero-padded text such as "007". Converting it gives 7,
                // which is used both for the table names and for the match against
                // s.DbBuildingNumber.
                int j = Convert.ToInt32(dt_buildings.Rows[i]["BuildingClientNumber"].ToString());
                string RegularCoursesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, j); // Courses.<yr><bldnum>
                string CourseSectionTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, j); // CourseSections.<yr><bldnum>
                string TermsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, j); // Sysinfo_TermDates.<yr><bldnum>
                string stateidcolumn = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);

                // UNION goes between parts only once sql already holds text, so the first building
                // starts the statement without it.
                if (sql.Length > 0) { sql += " UNION "; }
                sql += " SELECT (CASE WHEN s.IsMember = 1 THEN 'Y' ELSE 'N' END) AS Active, s.StuRefNum AS personID," + stateidcolumn + " AS stateID, " +
                    "s.StudentID AS studentNumber, s.Grade AS Grade, " +
                    "CONCAT('" + beginyear.ToString() + "-" + (beginyear + 1).ToString() + "', sb.BuildingName) AS calendarName, CONCAT('" + beginyear.ToString() + "', LPAD(sb.BuildingNumber, 4, '0')) AS CalendarID, " +
                    "sb.BuildingName AS SchoolName, '" + beginyear.ToString() + "' AS StartYear, '1' AS ActiveYear, '' AS SummerSchoolFlag, cs.TermCode AS TermID, '' AS TermSequence, " +
                    "st.TermCodeDescShort AS TermName,";
                // The year code is compared as a number: "2122" and later use the text
                // UserCourseID, earlier years use CourseNum. CourseID is the building number
                // padded to four digits, followed by the course. Building 7 with CourseNum 5 gives
                // "0007005"; with UserCourseID "AB" it gives "00070AB"; a UserCourseID of three or
                // more characters is kept whole.
                if (Convert.ToInt32(yearXXYY) >= 2122)
                    sql += " CONCAT(LPAD('" + j.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS CourseID,";
                else
                    sql += " CONCAT(LPAD('" + j.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0')) AS CourseID,";

                sql += " c.CourseName AS Course,";

                // CourseNumber repeats CourseID, and SectionID appends the section padded to two
                // digits, so "0007005" with section 3 becomes "000700503". SectionName joins
                // course name, course number, period and the short term description.
                if (Convert.ToInt32(yearXXYY) >= 2122)
                    sql += " CONCAT(LPAD('" + j.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS CourseNumber, " +
                        "CONCAT(LPAD('" + j.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS SectionID, " +
                        "CONCAT(c.CourseName, ' - #', c.UserCourseID, ' - P', cs.Period, ' - ', st.TermCodeDescShort) AS SectionName,";
                else
                    sql += " CONCAT(LPAD('" + j.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0')) AS CourseNumber, " +
                        "CONCAT(LPAD('" + j.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0'), LPAD(cs.SectionID, 2, '0')) AS SectionID, " +
                        "CONCAT(c.CourseName, ' - #', c.CourseNum, ' - P', cs.Period, ' - ', st.TermCodeDescShort) AS SectionName,";

                // Roster dates are the term's start and end dates in mm/dd/yyyy form, or empty
                // when the date is NULL. DroppedClass is always 0.
                sql += "t.TeacherNumber AS TeacherID,CONCAT(t.LastName, ', ', t.FirstName) AS Teacher,'' AS Department,cs.Period AS Period,'' AS HomeroomFlag,'' AS Team," +
                    "t.Username AS Username,IFNULL(Date_Format(td1.StartDate, '%m/%d/%Y'), '') AS RosterStartDate,IFNULL(Date_Format(td2.EndDate, '%m/%d/%Y'), '') AS RosterEndDate, 0 AS DroppedClass" +
                    " FROM "  + StudentsTable + " s" +
                    " JOIN " + StuContactRefOtherTable + " scro ON scro.StuRefNum = s.StuRefNum" +
                    " JOIN " + ScheduleGradesTable + " sg ON s.StuRefNum = sg.StuRefNum" +
                    " JOIN " + CourseSectionTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections" +
                    " JOIN " + RegularCoursesTable + " c ON c.CourseNum = cs.CourseNum" +
                    " JOIN " + SysInfo_TeacherTable + " t ON t.TeacherNumber = cs.Teacher" +
                    " JOIN " + Static_Terms + " st ON st.TermCode = cs.TermCode" +
                    " JOIN " + TermsTable + " td1 ON td1.TermCode = cs.TermCode" +
                    " JOIN " + TermsTable + " td2 ON td2.TermCode = cs.TermCode" +
                    " JOIN " + static_buildingsTable + " sb on sb.BuildingNumber = s.BuildingNumber" +
                    " WHERE t.TeacherNumber>0" +  // Business Rule - must have teacher number to be reported
                    " AND t.Teacher!=''" +        // Business Rule - must have teacher name to be reported
                    " AND cs.Period IS NOT NULL" + // Many areas depend on the 255 (not assigned) value, so nulls are excluded as well.
                    " AND cs.Period <> 255" +      // '<--- not-assigned indicator --- 4/20/2012
                    " AND cs.TermCode IS NOT NULL" +
                    " AND cs.TermCode <> 0" +      // '<--- summer school uses a term code of 0 --- 4/20/2012 // 3/16/2013 : no longer using 0 for summer courses
                    " AND s.IsMember=1" +          // Name in BM is 'generalExportRestrict'
                    " AND s.Grade!=98" +           // '<--- 98 = no enrollment data exists.
                    " AND s.IsIncludeInStateReporting=1" + // '<--- for being included in State Reports...
                    " AND s.DbBuildingNumber=" + j.ToString() + " "; // Only do the building we're on in this iteration...
            }
            // A single semicolon ends the combined UNION statement after the loop.
            sql += ";";

            return DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
        }

        //This function is no longer used.  This function records one row per student per course per term.
        protected DataTable GetStudentGradesDT(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings)
        {
            // Builds one row per student, section and graded term, working in code rather than
            // SQL. For each building it loads a template row per enrolled section, then the raw
            // grade columns with the course's grading scheme flags, and asks
            // DorneNia.Grades.GetCumGPACourse which terms apply. Each applicable nonzero grade
            // fills a copy of the matching template row. Rows from all buildings are gathered in
            // outTable, which stays null when dt_buildings has no rows.
            DataTable outTable = null;
            string static_buildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY); // Static_Buildings
            string StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY); // Students
            string ScheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY); // ScheduleGrades
            string SysInfo_TeacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY); // SysInfo_Teachers
            const string Static_Terms = "Static_Terms";
            const string StaticGradingSchemesTable = "static_gradingschemes";
            int beginyear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
            // Courses.BuildConstTermNames fills these 37-slot arrays. TermNames is later indexed
            // by the numbers GetCumGPACourse writes into aryGradeNums, so those numbers must stay
            // within 0-36.
            string[] TermNames = new string[37];
            string[] TermName_Shorts = new string[37];
            string[] TermNames_Reverse = new string[37];
            Courses.BuildConstTermNames(ref TermNames, ref TermName_Shorts, ref TermNames_Reverse);

            // Unlike the UNION builders, each building here runs its own queries, and its rows are
            // merged in afterwards.
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int j = Convert.ToInt32(dt_buildings.Rows[i]["BuildingClientNumber"].ToString());
                string RegularCoursesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, j); // Courses.<yr><bldnum>
                string CourseSectionTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, j); // CourseSections.<yr><bldnum>
                string SysInfo_GradeValuesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, j); // SysInfo_GradeValues.<yr><bldnum>
                // The template query returns the output columns with placeholders: SPACE(3),
                // SPACE(100) and SPACE(5) stand in for TaskID, TaskName, Score and scoreID, which
                // the loop below overwrites with term and grade values.
                string sql = "SELECT s.StuRefNum AS personID, CONCAT('" + beginyear.ToString() + "', LPAD(sb.BuildingNumber, 4, '0')) AS CalendarID, " +
                    "CONCAT('" + beginyear.ToString() + "-" + (beginyear + 1).ToString() + "', sb.BuildingName) AS calendarName, " +
                    "cs.TermCode AS TermID, '' AS TermSequence, st.TermCodeDescShort AS TermName,";
                if (Convert.ToInt32(yearXXYY) >= 2122)
                    sql += " CONCAT(LPAD('" + j.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS SectionID, CONCAT(c.CourseName, ' - #', c.UserCourseID, ' - P', cs.Period, ' - ', st.TermCodeDescShort) AS SectionName, CONCAT(LPAD('" + j.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS CourseID,";
                else
                    sql += " CONCAT(LPAD('" + j.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0'), LPAD(cs.SectionID, 2, '0')) AS SectionID, CONCAT(c.CourseName, ' - #', c.CourseNum, ' - P', cs.Period, ' - ', st.TermCodeDescShort) AS SectionName, CONCAT(LPAD('" + j.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0')) AS CourseID,";
                sql += " c.CourseName AS Course, SPACE(3) AS TaskID, SPACE(100) AS TaskName, '' AS StandardID, '' AS StandardName, SPACE(5) AS Score, " +
                    "cs.Period AS periodID, CONCAT('Period '," + "cs.Period) AS periodName, SPACE(5) AS scoreID, '' AS progressScore, 0 AS isStandard " +
                    "FROM " + StudentsTable + " s JOIN " + ScheduleGradesTable + " sg ON s.StuRefNum = sg.StuRefNum " +
                    "JOIN " + CourseSectionTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                    "JOIN " + RegularCoursesTable + " c ON c.CourseNum = cs.CourseNum " +
                    "JOIN " + SysInfo_TeacherTable + " t ON t.TeacherNumber = cs.Teacher " +
                    "JOIN " + Static_Terms + " st ON st.TermCode = cs.TermCode " +
                    "JOIN " + static_buildingsTable + " sb on sb.BuildingNumber = s.BuildingNumber " +
                    "WHERE t.TeacherNumber>0" +  // Business Rule - must have teacher number to be reported
                    " AND t.Teacher!=''" +        // Business Rule - must have teacher name to be reported
                    " AND cs.Period IS NOT NULL" + // Many areas depend on the 255 (not assigned) value, so nulls are excluded as well.
                    " AND cs.Period <> 255" +      // '<--- not-assigned indicator --- 4/20/2012
                    " AND cs.TermCode IS NOT NULL" +
                    " AND cs.TermCode <> 0" +      // '<--- summer school uses a term code of 0 --- 4/20/2012 // 3/16/2013 : no longer using 0 for summer courses
                    " AND s.IsMember=1" +          // Name in BM is 'generalExportRestrict'
                    " AND s.Grade!=98" +           // '<--- 98 = no enrollment data exists.
                    " AND s.IsIncludeInStateReporting=1" + // '<--- for being included in State Reports...
                    " AND s.DbBuildingNumber=" + j.ToString() + ";"; // Only do the building we're on in this iteration...
                // The rows above are the output template; the grades themselves come from the query below.
                DataTable tempTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
                // This query repeats the template's joins and filters and adds the grading scheme
                // join. So every grade row has a template row with the same student and SectionID,
                // while courses with no matching scheme produce no grade rows.
                sql = "SELECT";
                if (Convert.ToInt32(yearXXYY) >= 2122)
                    sql += " CONCAT(LPAD('" + j.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS SectionID";
                else
                    sql += " CONCAT(LPAD('" + j.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0'), LPAD(cs.SectionID, 2, '0')) AS SectionID";
                sql += ", s.StuRefNum";
                if (Convert.ToInt32(yearXXYY) >= 2122)
                    sql += ", c.UserCourseID AS CourseNum";
                else
                    sql += ", c.CourseNum";
                sql += ", c.CourseName, gs.IsSubTerm1Gr, gs.IsSubTerm3Gr, gs.IsTermGrade, gs.IsYearSem1Gr, cs.TermCode, c.CourseTermType, sg.YearGrade, sg.Qtr1Grade, sg.Qtr2Grade, sg.Qtr3Grade, sg.Qtr4Grade, sg.Sem1Grade, sg.Sem2Grade, sg.Tri1Grade, sg.Tri2Grade, sg.Tri3Grade, sg.Hex1Grade, sg.Hex2Grade, sg.Hex3Grade, sg.Hex4Grade, sg.Hex5Grade, sg.Hex6Grade, sg.SummerGrade " +
                    "FROM " + StudentsTable + " s JOIN " + ScheduleGradesTable + " sg ON s.StuRefNum = sg.StuRefNum " +
                    "JOIN " + CourseSectionTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                    "JOIN " + RegularCoursesTable + " c ON c.CourseNum = cs.CourseNum " +
                    "JOIN " + SysInfo_TeacherTable + " t ON t.TeacherNumber = cs.Teacher " +
                    "JOIN " + Static_Terms + " st ON st.TermCode = cs.TermCode " +
                    "JOIN " + static_buildingsTable + " sb on sb.BuildingNumber = s.BuildingNumber " +
                    "JOIN " + StaticGradingSchemesTable + " gs ON c.GradingSchemeID = gs.GradingSchemeID " +
                    "WHERE t.TeacherNumber>0" +  // Business Rule - must have teacher number to be reported
                    " AND t.Teacher!=''" +        // Business Rule - must have teacher name to be reported
                    " AND cs.Period IS NOT NULL" + // Many areas depend on the 255 (not assigned) value, so nulls are excluded as well.
                    " AND cs.Period <> 255" +      // '<--- not-assigned indicator --- 4/20/2012
                    " AND cs.TermCode IS NOT NULL" + 
                    " AND cs.TermCode <> 0" +      // '<--- summer school uses a term code of 0 --- 4/20/2012 // 3/16/2013 : no longer using 0 for summer courses
                    " AND s.IsMember=1" +          // Name in BM is 'generalExportRestrict'
                    " AND s.Grade!=98" +           // '<--- 98 = no enrollment data exists.
                    " AND s.IsIncludeInStateReporting=1" + // '<--- for being included in State Reports...
                    " AND s.DbBuildingNumber=" + j.ToString() + ";"; // Only do the building we're on in this iteration...
                DataTable gradesTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
                // Grade value names are read per building because SysInfo_GradeValues is a
                // building table. LineNumber is renamed GradeNumber to fit GetGradeName.
                DataTable gradeValuesTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT gv.LineNumber AS GradeNumber, gv.Name AS GradeName, gv.IsCredit, gv.IsInGPA FROM " + SysInfo_GradeValuesTable + " gv;", myConnection);
                // Clone copies only the column layout, so returnTable starts empty with the
                // template's columns, ready for ImportRow.
                DataTable returnTable = tempTable.Clone();
                foreach (DataRow aRow in gradesTable.Rows)
                {
                    int[] aryGradeTerms = new int[6] { 0, 0, 0, 0, 0, 0 };
                    int[] aryGradeNums = new int[6] { 0, 0, 0, 0, 0, 0 };
                    // A DBNull gives empty text from ToString, and empty text is taken as 0 or
                    // false, so missing scheme or term data does not reach Convert and throw.
                    int courseTermType = aRow["CourseTermType"].ToString() == "" ? 0 : Convert.ToInt32(aRow["CourseTermType"]);
                    int ctTermCode = aRow["TermCode"].ToString() == "" ? 0 : Convert.ToInt32(aRow["TermCode"]);
                    Boolean IsYearSem1Gr = aRow["IsYearSem1Gr"].ToString() == "" ? false : Convert.ToBoolean(aRow["IsYearSem1Gr"]);
                    Boolean IsTermGrade = aRow["IsTermGrade"].ToString() == "" ? false : Convert.ToBoolean(aRow["IsTermGrade"]);
                    Boolean IsSubTerm1Gr = aRow["IsSubTerm1Gr"].ToString() == "" ? false : Convert.ToBoolean(aRow["IsSubTerm1Gr"]);
                    Boolean IsSubTerm3Gr = aRow["IsSubTerm3Gr"].ToString() == "" ? false : Convert.ToBoolean(aRow["IsSubTerm3Gr"]);
                    // StuRefNum is read as an unsigned number and later written into the filter
                    // text that matches personID.
                    uint uStudent = Convert.ToUInt32(aRow["StuRefNum"]);
                    int nCourse = Convert.ToInt32(aRow["CourseNum"]);
                    string strCourse = aRow["CourseName"].ToString();
                    string strSection = aRow["SectionID"].ToString();
                    // Judging by how the arrays are read below, slot 0 of aryGradeTerms holds a
                    // count and slots 1 onward hold term codes for GetGradeNumber. aryGradeNums
                    // holds the TermNames index for the same slot. Both arrays have six slots.
                    DorneNia.Grades.GetCumGPACourse(3, courseTermType, ctTermCode,
                                        IsYearSem1Gr, IsTermGrade, IsSubTerm1Gr, IsSubTerm3Gr,
                                        ref aryGradeTerms, ref aryGradeNums);
                    // Slots 1 to aryGradeTerms[0] are used. For example, a count of 2 with codes
                    // 102 and 103 checks Qtr1Grade and then Qtr2Grade. A zero grade, or a code
                    // GetGradeNumber does not map, adds no row.
                    for (int i2 = 0; i2 < aryGradeTerms[0]; i2++)
                    {
                        int gradeNumber = GetGradeNumber(aryGradeTerms[(i2 + 1)], aRow);
                        if (gradeNumber != 0)
                        {
                            string gradeName = GetGradeName(gradeValuesTable, gradeNumber);
                            int aryGradeNums_i2 = aryGradeNums[(i2 + 1)];
                            // The template row is found by student and section. SectionID is
                            // quoted because it is text with leading zeros, while personID is
                            // compared as a number.
                            DataRow[] foundRows = tempTable.Select("personID=" + uStudent.ToString() + " AND SectionID='" + strSection + "'");
                            if (foundRows.Length > 0)
                            {
                                foundRows[0]["TaskID"] = aryGradeNums_i2.ToString();
                                foundRows[0]["TaskName"] = TermNames[aryGradeNums_i2]; // Real Task Names aren't used in this area... 05/04/2012
                                foundRows[0]["Score"] = gradeName;
                                foundRows[0]["scoreID"] = gradeNumber.ToString();
                                // The same template row is rewritten for every term, so ImportRow
                                // must follow the writes each time. It copies the row's current
                                // values into returnTable, leaving one separate row per term even
                                // though tempTable holds a single shared row.
                                returnTable.ImportRow(foundRows[0]);
                            }
                        }
                    }
                }
                // The first building's rows become outTable through Copy, and later buildings are
                // merged in. With no primary key on these tables, Merge appends the rows.
                if (outTable == null)
                {
                    outTable = returnTable.Copy();
                }
                else
                {
                    outTable.Merge(returnTable);
                }
            }
            return outTable;
        }

        /// <summary>
        /// Builds the grades extract entirely in SQL, as one SELECT per building joined with UNION.
        /// Each enrolled section is joined to a derived table holding one row per nonzero grade in
        /// any of the seventeen ScheduleGrades term columns. The result has one row per student,
        /// section and distinct grade, with the grade value's name as Score and its number as
        /// scoreID.
        /// </summary>
        protected DataTable Grades_DT(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings)
        {
            string static_buildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY); ; // Static_Buildings
            string StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY); // Students
            string ScheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY); // ScheduleGrades
            string SysInfo_TeacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY); // SysInfo_Teachers
            const string Static_Terms = "Static_Terms";
            string RegularCoursesTable, CourseSectionTable, SysInfo_GradeValuesTable;

            int beginyear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

            string sql = "";
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                // This converts the cell object directly; ToInt32 parses text such as "012" to 12.
                int j = Convert.ToInt32(dt_buildings.Rows[i]["BuildingClientNumber"]);
                RegularCoursesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, j); // Courses.<yr><bldnum>
                CourseSectionTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, j); // CourseSections.<yr><bldnum>
                SysInfo_GradeValuesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, j); // SysInfo_GradeValues.<yr><bldnum>

                 // The loop index decides where UNION goes: every part after the first building
                 // gets it in front.
                 if (i > 0) { sql += "UNION "; }
                     sql += "SELECT s.StuRefNum AS personID, CONCAT('" + beginyear.ToString() + "', LPAD(sb.BuildingNumber, 4, '0')) AS CalendarID, " +
                     "CONCAT('" + beginyear.ToString() + "-" + (beginyear + 1).ToString() + "', sb.BuildingName) AS calendarName, " +
                     "cs.TermCode AS TermID, '' AS TermSequence, st.TermCodeDescShort AS TermName,";
                     // Course and section IDs here always use UserCourseID, whatever the year
                     // code. For example, building 12 with UserCourseID "7" and section 4 gives
                     // SectionID "001200704".
                     sql += " CONCAT(LPAD('" + j.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS SectionID, CONCAT(c.CourseName, ' - #', c.UserCourseID, ' - P', cs.Period, ' - ', st.TermCodeDescShort) AS SectionName, CONCAT(LPAD('" + j.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS CourseID,";
                     // TaskID and TaskName come from the section's term code, so every grade of a
                     // section carries the same task, whichever term column it came from. In the
                     // score derived table, each term column is its own SELECT that joins
                     // SysInfo_GradeValues on LineNumber and skips zeros. Because these parts are
                     // joined with UNION, two columns holding the same grade for one student and
                     // section become one row. A grade number missing from SysInfo_GradeValues
                     // drops out at the inner join.
                     sql += " c.CourseName AS Course, cs.TermCode AS TaskID, st.TermCodeDesc AS TaskName, '' AS StandardID, '' AS StandardName, score.ScoreName AS Score, " +
                     "cs.Period AS periodID, CONCAT('Period ', cs.Period) AS periodName, score.Score AS scoreID, '' AS progressScore, 0 AS isStandard " +
                     "FROM " + StudentsTable + " s JOIN " + ScheduleGradesTable + " sg ON s.StuRefNum = sg.StuRefNum " +
                     "JOIN " + CourseSectionTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                     "JOIN " + RegularCoursesTable + " c ON c.CourseNum = cs.CourseNum " +
                     "JOIN " + SysInfo_TeacherTable + " t ON t.TeacherNumber = cs.Teacher " +
                     "JOIN " + Static_Terms + " st ON st.TermCode = cs.TermCode " +
                     "JOIN " + static_buildingsTable + " sb on sb.BuildingNumber = s.BuildingNumber " +
                     "JOIN (SELECT sg.YearGrade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.YearGrade WHERE sg.YearGrade <> 0 " +
                     "UNION SELECT sg.Qtr1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Qtr1Grade WHERE sg.Qtr1Grade <> 0 " +
                     "UNION SELECT sg.Qtr2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Qtr2Grade WHERE sg.Qtr2Grade <> 0 " +
                     "UNION SELECT sg.Qtr3Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Qtr3Grade WHERE sg.Qtr3Grade <> 0 " +
                     "UNION SELECT sg.Qtr4Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Qtr4Grade WHERE sg.Qtr4Grade <> 0 " +
                     "UNION SELECT sg.Sem1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Sem1Grade WHERE sg.Sem1Grade <> 0  " +
                     "UNION SELECT sg.Sem2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Sem2Grade WHERE sg.Sem2Grade <> 0 " +
                     "UNION SELECT sg.Tri1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Tri1Grade WHERE sg.Tri1Grade <> 0   " +
                     "UNION SELECT sg.Tri2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Tri2Grade WHERE sg.Tri2Grade <> 0 " +
                     "UNION SELECT sg.Tri3Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Tri3Grade WHERE sg.Tri3Grade <> 0 " +
                     "UNION SELECT sg.Hex1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Hex1Grade WHERE sg.Hex1Grade <> 0 " +
                     "UNION SELECT sg.Hex2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Hex2Grade WHERE sg.Hex2Grade <> 0 " +
                     "UNION SELECT sg.Hex3Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Hex3Grade WHERE sg.Hex3Grade <> 0 " +
                     "UNION SELECT sg.Hex4Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Hex4Grade WHERE sg.Hex4Grade <> 0 " +
                     "UNION SELECT sg.Hex5Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Hex5Grade WHERE sg.Hex5Grade <> 0 " +
                     "UNION SELECT sg.Hex6Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.Hex6Grade WHERE sg.Hex6Grade <> 0 " +
                     "UNION SELECT sg.SummerGrade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + ScheduleGradesTable + " sg JOIN " + SysInfo_GradeValuesTable + " gv ON gv.LineNumber = sg.SummerGrade WHERE sg.SummerGrade <> 0 ) score ON score.StuRefNum = s.StuRefNum AND score.Courses = cs.CourseNum " +
                     "AND score.Sections = cs.SectionID WHERE t.TeacherNumber>0" +  // Business Rule - must have teacher number to be reported
                     " AND t.Teacher!=''" +        // Business Rule - must have teacher name to be reported
                     " AND cs.Period IS NOT NULL" + // Many areas depend on the 255 (not assigned) value, so nulls are excluded as well.
                     " AND cs.Period <> 255" +      // '<--- not-assigned indicator --- 4/20/2012
                     " AND cs.TermCode IS NOT NULL" + 
                     " AND cs.TermCode <> 0" +      // '<--- summer school uses a term code of 0 --- 4/20/2012 // 3/16/2013 : no longer using 0 for summer courses
                     " AND s.IsMember=1" +          // Name in BM is 'generalExportRestrict'
                     " AND s.Grade!=98" +           // '<--- 98 = no enrollment data exists.
                     " AND s.IsIncludeInStateReporting=1" + // '<--- for being included in State Reports...
                     " AND s.DbBuildingNumber=" + j.ToString() + " "; // Only do the building we're on in this iteration...
            }
            // The concatenated UNION runs as one statement for all buildings.
            return DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
        }

        /// <summary>
        /// Builds the behavior incident extract: for each building, one SELECT over the finished
        /// incidents in that building's Discipline table, joined with UNION. The state behavior and
        /// action lookup tables and their key columns are chosen at run time from the license state
        /// and start year. So the SQL text depends on those returned names being valid identifiers.
        /// </summary>
        protected DataTable GetBehaviorDetailDT(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings)
        {
            const string Static_DisciplineIncidentLocation = "static_discipline_incident_location";
            const string static_weapontypesTable = "static_weapontypes_ia";
            const string static_discipline_motivationTable = "static_discipline_motiviation";
            string static_buildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY); // Static_Buildings
            string StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);  // Students
            int beginyear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
            short av = 0;
            // Only the first spec returned is used. Its lic_State drives the table and column name
            // lookups below.
            var info_src = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY,out av,myConnection);
            var licinfo = info_src[0];
            string lic_state = licinfo.lic_State.ToString();
            string sql = "";
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int j = Convert.ToInt32(dt_buildings.Rows[i]["BuildingClientNumber"].ToString());
                string DisciplineTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, j); // Discipline.<yr><bldnum>
                string ConsequenceTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", yearXXYY, j); // Consequences.<yr><bldnum>

                //get behavior and action names
                string nm_bte = "";
                string nm_bfn = "";
                string nm_bcd = "";
                string nm_bon = "";
                string nm_bmd = "";
                string nm_pf = "";
                // Fills the behavior lookup names through ref parameters. nm_bte names the state
                // behavior table and nm_bfn the column joined to d.ViolationCode, which supplies
                // stateEventCode and stateEventName. The call repeats for each building with the
                // same arguments.
                TelveRen.Discipline.GetBehaviorTableAndFieldNames(lic_state, beginyear, ref nm_bte, ref nm_bfn, ref nm_bcd, ref nm_bon, ref nm_bmd, ref nm_pf, "");

                string nm_ate = "";
                string nm_acd = "";
                string nm_asn = "";
                string nm_ant = "";
                string nm_arf = "";
                // Fills the action lookup names: nm_ate is the state action table, nm_acd its code
                // column and nm_asn its name column. All three are used both in the all_actions
                // union and in the sdat join.
                TelveRen.Discipline.GetActionTableAndFieldNames(lic_state, beginyear, ref nm_ate, ref nm_acd, ref nm_asn, ref nm_ant, ref nm_arf, "");

                // UNION goes in front of every building's SELECT except the first.
                if (sql.Length > 0) { sql += " UNION "; }
                // Most columns are empty literals that keep the output's fixed column set.
                // incidentDate uses %c/%e/%Y, so month and day have no leading zeros (3 rather
                // than 03), unlike the mm/dd/yyyy dates elsewhere. resolutionName comes from
                // all_actions, which unions the state action table with this building's nonblank
                // Consequences, so local consequence codes still get a name. stateResCode and
                // stateResName come only from the state table and stay NULL for local codes.
                // zeroTolerance is blank for 99, and restraintReason is blank unless
                // SeclusionRestraint is positive.
                sql += " SELECT '' AS alignment, CONCAT('" + beginyear.ToString() + "', LPAD(sb.BuildingNumber, 4, '0')) AS CalendarID, '' AS context, " +
                    "'' AS contextDescription, '' AS damages, '' AS details, DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS incidentDate, d.BehaviorIncidentNumber AS incidentID, " +
                    "sdil.LocationName AS location, d.Locations AS locationDescription, '' AS locationBIE, '' AS status, '' AS submittedByPersonID, '' AS submittedBy, " +
                    "'' AS submittedByDate, '' AS timestamp, '' AS title, '' AS alcoholRelated, d.Comment1 AS behaviorComments, '' AS boardViolation, '' AS code, " +
                    "'' AS drugCode, '' AS drugsRelated, '' AS eventCodeBIE, '' AS eventID, '' AS eventName, '' AS eventNameBIE, '' AS fightRelated, '' AS gangRelated, " +
                    "'' AS hateCrime, '' AS incidentDescription, '' AS incidentType, '' AS injury, '' AS lawViolation, '' AS nonStudentVictim1Desc, " +
                    "'' AS nonStudentVictim2Desc, '' AS nonStudentVictim3Desc, '' AS numOfStuVictims, '' AS offenderType, '' AS policeNotified, '' AS policeReport, '' AS reporterType, " +
                    "sdpb.StateCode AS stateEventCode, sdpb.BehaviorType AS stateEventName, d.UnsafeChoice AS unsafeSchoolChoiceEvent, '' AS victim, '' AS violenceIndicator, " +
                    "'' AS weaponBIE, d.WeaponType AS weaponCode, '' AS weaponCodeBIE, swt.WeaponTypeDescription AS weaponDescription, '' AS campusIDofResponsibility, " +
                    "'' AS cost, '' AS demerits, '' AS disabilityManifest, '' AS employmentType, '' AS injuryDescription, '' AS medicalServiceProvided, d.Motivation AS motivationCode, " +
                    "sdm.MotivationType AS motivationDescription, '' AS otherRelationship, s.StuRefNum AS personID, '' AS portal, '' AS relationshipToSchool, '' AS role, " +
                    "'' AS roleBIEcode, '' AS roleBIE, '' AS roleComments, '' AS roleID, '' AS role_injury, '' AS violationLevel1, '' AS violationLevel2, '' AS violationLevel3, " +
                    "'' AS altPlacementSped, '' AS auxiliaryCode, '' AS CampusIDofAssignment, '' AS discAssignDate, '' AS hearingCode, '' AS lawEnforcement, " +
                    "'' AS modificationDate, '' AS modificationDescription, '' AS modificationLength, '' AS modificationReason, '' AS noPassNoPlay, '' AS oalDetermination, '' AS removalReason, " +
                    "d.ConsequenceCode1 AS resolutionCode, '' AS resolutionID, all_actions.ActionType AS resolutionName, '' AS resolutionCodeBIE, '' AS resolutionComments, '' AS resolutionEndDate, " +
                    "'' AS resolutionEndTimeStamp, '' AS resolutionLength, '' AS permChangePlacement, '' AS resolutionLengthSchoolDays, '' AS resolutionNameBIE, " +
                    "'' AS resolutionSchoolDaysDuration, '' AS resolutionStartDate, '' AS resolutionStartTimestamp, '' AS returnDate, '' AS serviceLocation, '' AS serviceProvided, " +
                    "'' AS staffName, '' AS staffPersonID, sdat." + nm_acd + " AS stateResCode, sdat." + nm_asn + " AS stateResName, " +
                    "'' AS transferOption, '' AS transferOutcome, (CASE WHEN d.ExpulsionZeroTolerance=99 THEN '' ELSE d.ExpulsionZeroTolerance END) AS zeroTolerance, " +
                    "'' AS parentComment, '' AS actLength_dep, '' AS altPlacement_dep, '' AS bodilyInjury_dep, '' AS code2, '' AS code3, '' AS code4, '' AS code5, " +
                    "'' AS cost_dep, '' AS daysOverride_dep, '' AS durationReason_dep, '' AS eventDate, '' AS eventName2, '' AS eventName3, '' AS eventName4, '' AS eventName5, " +
                    "(CASE WHEN d.ConsequenceCode1 IN (1003,1004) THEN 'Y' ELSE 'N' END) AS expulsionCode_dep, '' AS expulsionServiceProvided_dep, '' AS gFSAModification_dep, '' AS gFSAModificationDescription_dep, " +
                    "'' AS hearingStatus_dep, '' AS locationClassifier_dep, '' AS medicalTreatmentProvided, '' AS nonSchoolHours_dep, '' AS overrideBirthdate, " +
                    "'' AS overrideBodilyInjury, '' AS overrideFirstName, '' AS overrideGender, '' AS overrideLastName, '' AS overrideMiddleName, " +
                    "'' AS overridePersonID, '' AS overridePhysicalInjury, '' AS overrideRole, '' AS overrideSuffix, '' AS physicalInjury_dep, " +
                    "'' AS propertyIncident_dep, '' AS referralDate, '' AS referralName, '' AS regionalEventCode, '' AS regionalEventName, " +
                    "'' AS regionalResCode, '' AS regionalResName, '' AS resolution_disabilityManifest_dep, '' AS resolution_motivationCode_dep, " +
                    "'' AS resolution_motivationDescription_dep, (CASE WHEN d.SeclusionRestraint>0 THEN d.SeclusionRestraint ELSE '' END) AS restraintReason_dep, '' AS schoolSponsoredEvent_dep, '' AS seHearing_dep, " +
                    "'' AS timeClassifier_dep, '' AS timeDescription_dep, '' AS eventTypeID, '' AS resolutionTypeID, '' AS districtLocation, '' AS basisFor, " +
                    "'' AS EventCategory, '' AS ResolutionCategory, '' AS resolutionSubType, '' AS eventClassification" +
                    " FROM " + StudentsTable + " s" +
                    " JOIN " + static_buildingsTable + " sb on sb.BuildingNumber = s.BuildingNumber" +
                    " JOIN " + DisciplineTable + " d ON d.StuRefNum=s.StuRefNum AND d.IsFinished = 1" +
                    " LEFT JOIN " + Static_DisciplineIncidentLocation + " sdil ON sdil.LocationCode = d.IncidentLocation" +
                    " LEFT JOIN " + nm_bte + " sdpb ON sdpb." + nm_bfn + " = d.ViolationCode" +
                    " LEFT JOIN " + static_weapontypesTable + " swt ON swt.WeaponType=d.WeaponType" +
                    " LEFT JOIN " + static_discipline_motivationTable + " sdm ON sdm.MotivationCode = d.Motivation" +
                    " LEFT JOIN" +
                    "(" +
                    "   SELECT " + nm_acd + " AS Code, " + nm_asn + " AS ActionType" +
                    "   FROM " + nm_ate + "" +
                    "   UNION" +
                    "   SELECT ConsequenceNumber, Consequence" +
                    "   FROM " + ConsequenceTable + "" +
                    "   WHERE Consequence <> ''" +
                    ")all_actions" +
                    " ON all_actions.Code = d.ConsequenceCode1" +
                    " LEFT JOIN " + nm_ate + " sdat ON sdat." + nm_acd + " = d.ConsequenceCode1" +
                    " WHERE s.IsMember=1" +          // Name in BM is 'generalExportRestrict'
                    " AND s.Grade!=98" +           // '<--- 98 = no enrollment data exists.
                    " AND s.IsIncludeInStateReporting=1" + // '<--- for being included in State Reports...
                    " AND s.DbBuildingNumber=" + j.ToString() + " "; // Only do the building we're on in this iteration...
            }
            sql += ";";

            return DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
        }

        /// <summary>
        /// Builds a per-section attendance summary in code. It reads its own building list and
        /// loads one template row per student and section for each building. It then counts period
        /// attendance records between the term's first and last day numbers and writes each count
        /// into a copy of the template row. It uses BuildingNumber for SectionID and the student
        /// filter, and DbBuildingNumber for the table names and the student filter.
        /// </summary>
        protected DataTable OLDGetAttendanceDT(string yearXXYY, MySqlConnection myConnection)
        {
            DataTable outTable = null;
            string static_buildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY); // Static_Buildings
            string StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY); // Students
            string ScheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY); // ScheduleGrades
            string SysInfo_TeacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY); // SysInfo_Teachers
            const string Static_Terms = "Static_Terms";
            string DayNamesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY); // DayNames >yr<
            // Misc vars
            int beginyear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

            String[] TermNames = new string[37];
            String[] TermName_Shorts = new string[37];
            String[] TermNames_Reverse = new string[37];
            Courses.BuildConstTermNames(ref TermNames, ref TermName_Shorts, ref TermNames_Reverse);
            // Each building row carries both numbers, with DbBuildingNumber falling back to
            // BuildingNumber when NULL. The query filters students on both, so a student must
            // match the pair.
            DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber FROM " + static_buildingsTable + " b;", myConnection);
            int numbuildings = dt_buildings.Rows.Count;
            if (numbuildings > 0)
            {
                for (int i = 0; i < numbuildings; i++)
                { // There may be more than one building...
                    int bldnum = Convert.ToInt32(dt_buildings.Rows[i]["BuildingNumber"].ToString());
                    int dbbldnum = Convert.ToInt32(dt_buildings.Rows[i]["DbBuildingNumber"].ToString());
                    // Course, section, term, attendance and reason tables are all chosen by
                    // DbBuildingNumber, so buildings sharing a DbBuildingNumber read the same
                    // tables.
                    string RegularCoursesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbbldnum);
                    string CourseSectionTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbbldnum);
                    string TermsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbbldnum);
                    string PeriodAttendanceTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, dbbldnum); // PeriodAttendance.<yr><bldnum>
                    string Reasons = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, dbbldnum);

                    // StartDayNum and EndDayNum map the term's start and end dates to DayNames day
                    // numbers, with 0 when a date is missing. cs.Period is selected so the loop
                    // can pick the attendance columns. All three helper columns are removed before
                    // returning.
                    string sql = "SELECT s.StuRefNum AS personID, CONCAT('" + beginyear.ToString() + "', LPAD(sb.BuildingNumber, 4, '0')) AS CalendarID,";
                    if (Convert.ToInt32(yearXXYY) >= 2122)
                        sql += " CONCAT(LPAD('" + bldnum.ToString() + "', 4, '0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS SectionID,";
                    else
                        sql += " CONCAT(LPAD('" + bldnum.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0'), LPAD(cs.SectionID, 2, '0')) AS SectionID,";
                    sql += " st.TermCodeDescShort AS TermName, CONCAT('Period ',cs.Period) AS periodName, c.CourseName AS Course, cs.SectionID AS SectionNumber," +
                        " '' AS departmentName, CONCAT(t.LastName, ', ', t.FirstName) AS teacherName, ' ' AS status, ' ' AS excuse, SPACE(100) AS excuseCode, " +
                        "0 AS periodAbsences, IFNULL(d1.DayNumber,0) AS StartDayNum, IFNULL(d2.DayNumber,0) AS EndDayNum, cs.Period " +
                        "FROM " + StudentsTable + " s JOIN " + ScheduleGradesTable + " sg ON s.StuRefNum = sg.StuRefNum " +
                        "JOIN " + CourseSectionTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                        "JOIN " + RegularCoursesTable + " c ON c.CourseNum = cs.CourseNum " +
                        "JOIN " + SysInfo_TeacherTable + " t ON t.TeacherNumber = cs.Teacher " +
                        "JOIN " + Static_Terms + " st ON st.TermCode = cs.TermCode " +
                        "JOIN " + TermsTable + " td1 ON td1.TermCode = cs.TermCode " +
                        "JOIN " + TermsTable + " td2 ON td2.TermCode = cs.TermCode " +
                        "LEFT JOIN " + DayNamesTable + " d1 ON d1.DayDate = td1.StartDate AND td1.StartDate IS NOT NULL " +
                        "LEFT JOIN " + DayNamesTable + " d2 ON d2.DayDate = td2.EndDate AND td2.EndDate IS NOT NULL " +
                        "JOIN " + static_buildingsTable + " sb on sb.BuildingNumber = s.BuildingNumber " +
                        "WHERE t.TeacherNumber>0" +  // Business Rule - must have teacher number to be reported
                        " AND t.Teacher!=''" +        // Business Rule - must have teacher name to be reported
                        " AND cs.Period IS NOT NULL" + // Many areas depend on the 255 (not assigned) value, so nulls are excluded as well.
                        " AND cs.Period <> 255" +      // '<--- not-assigned indicator --- 4/20/2012
                        " AND cs.TermCode IS NOT NULL" +
                        " AND cs.TermCode <> 0" +      // '<--- summer school uses a term code of 0 --- 4/20/2012 // 3/16/2013 : no longer using 0 for summer courses
                        " AND s.IsMember=1" +          // Name in BM is 'generalExportRestrict'
                        " AND s.Grade!=98" +           // '<--- 98 = no enrollment data exists.
                        " AND s.IsIncludeInStateReporting=1" + // '<--- for being included in State Reports...
                        " AND s.DbBuildingNumber=" + dbbldnum.ToString() + " AND s.BuildingNumber=" + bldnum.ToString() + ";"; // Only do the building we're on in this iteration...
                    DataTable tempDT = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
                    // returnDT starts empty with the template layout. Only sections that produce
                    // attendance rows are imported, so a section with no records is absent from
                    // the output.
                    DataTable returnDT = tempDT.Clone();
                    foreach (DataRow row2 in tempDT.Rows)
                    {
                        uint student = Convert.ToUInt32(row2["personID"]);
                        string section = row2["SectionID"].ToString();
                        // row2["period"] finds the column selected as cs.Period because
                        // DataColumnCollection lookups fall back to a case-insensitive match.
                        int period = Convert.ToInt32(row2["period"]);
                        int dayNum1 = Convert.ToInt32(row2["StartDayNum"]);
                        int dayNum2 = Convert.ToInt32(row2["EndDayNum"]);
                        // Sections whose term dates both map to 0 are skipped. If only one is 0,
                        // the BETWEEN range starts or ends at day 0.
                        if (((dayNum1 != 0) || (dayNum2 != 0)))
                        {
                            // The period number is spliced in after "Per0", so period 3 reads
                            // Per03AttendCode and Per03Reason. Codes 1 and 2 give status A and
                            // other codes T; codes 1 and 3 give E and others U. Grouping by code
                            // and reason gives one counted row per pair: three days with code 1
                            // and one day with code 4 yield two rows, with counts 3 and 1.
                            string strSQL = "SELECT " +
                                "  (CASE WHEN Per0" + period.ToString() + "AttendCode IN (1,2) THEN 'A' ELSE 'T' END) AS status, " +
                                "  (CASE WHEN Per0" + period.ToString() + "AttendCode IN (1,3) THEN 'E' ELSE 'U' END) AS excuse, " +
                                "  r.Reasons AS excuseCode, " +
                                "  COUNT(*) AS periodAbsences " +
                                "FROM " + PeriodAttendanceTable + " pa " +
                                "LEFT JOIN " + Reasons + " r ON r.LineNumber=pa.Per0" + period.ToString() + "Reason " +
                                "WHERE pa.StuRefNum=" + student.ToString() + " " +
                                "AND pa.DayNum BETWEEN " + dayNum1.ToString() + " AND " + dayNum2.ToString() + "" +
                                " GROUP BY pa.Per0" + period.ToString() + "AttendCode, pa.Per0" + period.ToString() + "Reason;";
                            // Each template row triggers its own attendance query, so the number
                            // of queries grows with the number of student-section rows.
                            DataTable aTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQL, myConnection);
                            for (int i2 = 0; i2 < aTable.Rows.Count; i2++)
                            {
                                // The same template row is rewritten for each code and reason pair
                                // and copied by ImportRow right after, so each pair becomes its
                                // own output row.
                                DataRow[] foundRows = tempDT.Select("personID=" + student.ToString() + " AND SectionID='" + section + "'");
                                if (foundRows.Length > 0)
                                {
                                    foundRows[0]["status"] = aTable.Rows[i2]["status"].ToString();
                                    foundRows[0]["excuse"] = aTable.Rows[i2]["excuse"].ToString();
                                    foundRows[0]["excuseCode"] = aTable.Rows[i2]["excuseCode"].ToString();
                                    foundRows[0]["periodAbsences"] = Convert.ToUInt32(aTable.Rows[i2]["periodAbsences"]);
                                    returnDT.ImportRow(foundRows[0]);
                                }
                            }
                        }
                    }
                    // The first building's rows are copied into outTable, and later buildings are
                    // merged in after them.
                    if (outTable == null)
                    {
                        outTable = returnDT.Copy();
                    }
                    else
                    {
                        outTable.Merge(returnDT);
                    }
                }
            }
            // Column removal also matches names case-insensitively, so "period" removes the column
            // selected as cs.Period. Only the output columns remain.
            outTable.Columns.Remove("StartDayNum");
            outTable.Columns.Remove("EndDayNum");
            outTable.Columns.Remove("period");
            return outTable;
        }

        /// <summary>
        /// Builds the attendance extract in SQL, one formatted copy of sql2 per building, joined
        /// with UNION. Each part unpivots the nine period columns of PeriodAttendance into rows and
        /// matches them to the student's enrolled sections by period. It keeps only days inside the
        /// section's term dates and groups by student, day and period. Students are filtered by
        /// IncludeInAttendance, not the IsMember and state-reporting flags the other extracts use.
        /// </summary>
        protected DataTable Period_Attendance_DT(string yearXXYY, DataTable dt_buildings, MySqlConnection myConnection)
        {
            string strSql = "";
            #region sql from analytic's get_tableau_periodAttendance_sql()
            // Placeholders: {0} year, {1} building number, {2} Courses, {3} CourseSections, {4}
            // ScheduleGrades, {5} SysInfo_Teachers, {6} Students, {7} static_buildings, {8}
            // StuContactRefOther, {9} DayNames, {10} Static_Terms, {11} PeriodAttendance, {12}
            // term dates, {13} SysInfo_Reasons, in the argument order of the String.Format call
            // below. The template must hold no other braces, since String.Format would read them
            // as placeholders. Codes 1-2 give status A and 3-4 give T; 1 and 3 are E, 2 and 4 are
            // U; any other nonzero code gives blanks.
            const string sql2 = "SELECT " +
                "  scro.StuRefNum AS 'personID' " +
                "  , CONCAT('{0}', LPAD('{1}', 4, '0')) AS CalendarID " +
                "  , CONCAT(LPAD('{1}', 4, '0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS SectionID " +
                "  , st.TermCodeDescShort AS TermName " +
                "  , CONCAT('Period ',cs.Period) AS periodName " +
                "  , c.CourseName AS Course " +
                "  , cs.SectionID AS SectionNumber " +
                "  , '' AS departmentName " +
                "  , CONCAT(t.LastName, ', ', t.FirstName) AS teacherName " +
                "  , CASE " +
                "    WHEN pa.AttendCode = 1 THEN 'A' " +
                "    WHEN pa.AttendCode = 2 THEN 'A' " +
                "    WHEN pa.AttendCode = 3 THEN 'T' " +
                "    WHEN pa.AttendCode = 4 THEN 'T' " +
                "    ELSE '' " +
                "  END AS 'Status' " +
                "  , CASE " +
                "    WHEN pa.AttendCode = 1 THEN 'E' " +
                "    WHEN pa.AttendCode = 2 THEN 'U' " +
                "    WHEN pa.AttendCode = 3 THEN 'E' " +
                "    WHEN pa.AttendCode = 4 THEN 'U' " +
                "    ELSE '' " +
                "  END AS 'escuse' " +
                "  , pa.Reasons AS 'excuseCode'" +
                "  , cs.Period AS 'periodAbsences' " +
                "FROM " +
                "  {2} c " +
                "  JOIN {3} cs " +
                "    ON cs.CourseNum = c.CourseNum " +
                "  JOIN {4} sg " +
                "    ON sg.Courses = cs.CourseNum " +
                "    AND sg.Sections = cs.SectionID " +
                "  JOIN {6} s " +
                "    ON s.StuRefNum = sg.StuRefNum " +
                "  JOIN {7} sb " +
                "    ON sb.BuildingNumber = s.DbBuildingNumber " +
                "  JOIN {8} scro " +
                "    ON scro.StuRefNum = s.StuRefNum " +
                "  JOIN {10} st " +
                "    ON st.TermCode = cs.TermCode " +
                "  JOIN {5} t " +
                "    ON t.TeacherNumber = cs.Teacher " +
                "  JOIN( " +
                "      SELECT " +
                "        pa.DayNum " +
                "        , pa.StuRefNum " +
                "        , 1 AS Period " +
                "        , pa.Per01AttendCode AS AttendCode " +
                "  , r.Reasons " +
                "      FROM " +
                "        {11} pa " +
                "  LEFT JOIN {13} r ON r.LineNumber=pa.Per01Reason " +
                "      WHERE " +
                "        pa.Per01AttendCode != 0 " +
                "      UNION " +
                "      SELECT " +
                "        pa.DayNum " +
                "        , pa.StuRefNum " +
                "        , 2 " +
                "        , pa.Per02AttendCode " +
                "  , r.Reasons " +
                "      FROM " +
                "        {11} pa " +
                "  LEFT JOIN {13} r ON r.LineNumber=pa.Per02Reason " +
                "      WHERE " +
                "        pa.Per02AttendCode != 0 " +
                "      UNION " +
                "      SELECT " +
                "        pa.DayNum " +
                "        , pa.StuRefNum " +
                "        , 3 " +
                "        , pa.Per03AttendCode " +
                "  , r.Reasons " +
                "      FROM " +
                "        {11} pa " +
                "  LEFT JOIN {13} r ON r.LineNumber=pa.Per03Reason " +
                "      WHERE " +
                "        pa.Per03AttendCode != 0 " +
                "      UNION " +
                "      SELECT " +
                "        pa.DayNum " +
                "        , pa.StuRefNum " +
                "        , 4 " +
                "        , pa.Per04AttendCode " +
                "  , r.Reasons " +
                "      FROM " +
                "        {11} pa " +
                "  LEFT JOIN {13} r ON r.LineNumber=pa.Per04Reason " +
                "      WHERE " +
                "        pa.Per04AttendCode != 0 " +
                "      UNION " +
                "      SELECT " +
                "        pa.DayNum " +
                "        , pa.StuRefNum " +
                "        , 5 " +
                "        , pa.Per05AttendCode " +
                "  , r.Reasons " +
                "      FROM " +
                "        {11} pa " +
                "  LEFT JOIN {13} r ON r.LineNumber=pa.Per05Reason " +
                "      WHERE " +
                "        pa.Per05AttendCode != 0 " +
                "      UNION " +
                "      SELECT " +
                "        pa.DayNum " +
                "        , pa.StuRefNum " +
                "        , 6 " +
                "        , pa.Per06AttendCode " +
                "  , r.Reasons " +
                "      FROM " +
                "        {11} pa " +
                "  LEFT JOIN {13} r ON r.LineNumber=pa.Per06Reason " +
                "      WHERE " +
                "        pa.Per06AttendCode != 0 " +
                "      UNION " +
                "      SELECT " +
                "        pa.DayNum " +
                "        , pa.StuRefNum " +
                "        , 7 " +
                "        , pa.Per07AttendCode " +
                "  , r.Reasons " +
                "      FROM " +
                "        {11} pa " +
                "  LEFT JOIN {13} r ON r.LineNumber=pa.Per07Reason " +
                "      WHERE " +
                "        pa.Per07AttendCode != 0 " +
                "      UNION " +
                "      SELECT " +
                "        pa.DayNum " +
                "        , pa.StuRefNum " +
                "        , 8 " +
                "        , pa.Per08AttendCode " +
                "  , r.Reasons " +
                "      FROM " +
                "        {11} pa " +
                "  LEFT JOIN {13} r ON r.LineNumber=pa.Per08Reason " +
                "      WHERE " +
                "        pa.Per08AttendCode != 0 " +
                "      UNION " +
                "      SELECT " +
                "        pa.DayNum " +
                "        , pa.StuRefNum " +
                "        , 9 " +
                "        , pa.Per09AttendCode " +
                "  , r.Reasons " +
                "      FROM " +
                "        {11} pa " +
                "  LEFT JOIN {13} r ON r.LineNumber=pa.Per09Reason " +
                "      WHERE " +
                "        pa.Per09AttendCode != 0 " +
                "    ) pa " +
                "    ON pa.StuRefNum = s.StuRefNum " +
                "    AND pa.Period = cs.Period " +
                "  JOIN {9} d " +
                "    ON d.DayNumber = pa.DayNum " +
                "  JOIN {12} td " +
                "    ON td.TermCode = cs.TermCode " +
                "WHERE " +
                "  c.CourseName != '' " +
                "  and cs.TermCode != 0  " +
                "  and cs.Period != 255 " +
                "  and cs.TermCode is not null " +
                "  and cs.Period is not null " +
                "  and s.Grade != 98 " +
                "  and s.DbBuildingNumber IN ({1}) " +
                "  and s.IncludeInAttendance = 1 " +
                "  and sg.Sections > 0 " +
                "  and d.DayDate between td.StartDate AND td.EndDate" +
                " GROUP BY s.StuRefNum,d.DayNumber,cs.Period ";
            #endregion

            // The year tables are resolved once, outside the loop; only the building tables change
            // per iteration.
            string StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY); // Students
            const string StuContactRefOtherTable = "StuContactRefOther";
            string SysInfo_TeacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY); // SysInfo_Teachers
            string ScheduleGradesTable =  SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY); // ScheduleGrades
            string static_buildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY); // Static_Buildings
            string DayNamesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY); // DayNames >yr<
            const string Static_Terms = "Static_Terms";
            string RegularCoursesTable;
            string CourseSectionTable;
            string SysInfo_ReasonsTable;
            string PeriodAttendanceTable;
            string TermsTable;
            string year;

            // The year placeholder comes from GetYearToDate, so CalendarID here depends on the
            // current month. For "2324" it starts with 2023 from July to December and 2024 from
            // January to June, while the other extracts always use the first year.
            year = GetYearToDate(yearXXYY);
            foreach(DataRow row1 in dt_buildings.Rows) // This should only run once, but if a district is built with schools in different years (e.g. some schools are block, some are not) this supports it.
            {
                // The padded text, such as "007", is used unchanged for {1}. LPAD('007', 4, '0')
                // gives "0007", and IN (007) still matches 7 numerically, while Convert.ToInt32
                // turns it into 7 for the table names.
                string schoolNumber = row1["BuildingClientNumber"].ToString();
                RegularCoursesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, Convert.ToInt32(schoolNumber)); // Courses.<yr><bldnum>
                CourseSectionTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, Convert.ToInt32(schoolNumber)); // CourseSections.<yr><bldnum>
                // The term dates table name is built by SqlTableDefinitions from the building
                // number alone, with no year argument, unlike the year-and-building tables around
                // it.
                TermsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates", Convert.ToInt32(schoolNumber)); // Sysinfo_TermDates.<bldnum>
                PeriodAttendanceTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, Convert.ToInt32(schoolNumber)); // PeriodAttendance.<yr><bldnum>
                SysInfo_ReasonsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, Convert.ToInt32(schoolNumber)); // SysInfo_Reasons.<yr><bldnum>
                // An empty strSql means this is the first building, which gets no UNION in front.
                if(String.IsNullOrEmpty(strSql)) { } else { strSql+=" UNION "; }
                strSql += String.Format(sql2, year, schoolNumber, // We put this first because it needs the year from the parameters, not inside the loop.
                RegularCoursesTable,
                CourseSectionTable,
                ScheduleGradesTable,
                SysInfo_TeacherTable,
                StudentsTable,
                static_buildingsTable,
                StuContactRefOtherTable,
                DayNamesTable,
                Static_Terms,
                PeriodAttendanceTable,
                TermsTable,
                SysInfo_ReasonsTable);
            }
            // The combined statement runs once for all buildings, and UNION drops rows that are
            // identical across them.
            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSql,myConnection);
        }

        /// <summary>
        /// Picks which half of the school year code counts as the calendar year today: from July to
        /// December the first two digits, from January to June the last two, with "20" prefixed.
        /// For "2324" it returns "2023" in October and "2024" in March. It reads the local clock
        /// through DateTime.Now, so the result depends on the month the export runs.
        /// </summary>
        protected String GetYearToDate(string yearXXYY)
        {
            string year;
            if (DateTime.Now.Month>6)
            {
                year=yearXXYY.Substring(0, 2);
            }
            else
            {
                year=yearXXYY.Substring(2,2);
            }
            return "20"+year;
        }
    }
