/*
 * Builds zip exports for one database and school year. CreateExport reads the building list, then
 * writes a roster, a period attendance file, a behavior detail file and a grades file to temp
 * files. It zips them under App_Data/Exports, uploads them through SFTP_Exports when that is
 * enabled, and deletes the temp files. CreateExport_Photos follows the same path for student
 * photos: it loads each picture's bytes in GetStudentPhotos, resizes them, and stores one JPEG per
 * state ID. Each data method builds a single SQL statement by joining one SELECT per building with
 * UNION, using table names derived from the year and building number. A static lock serialises
 * appends in the session-free log writer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ionic.Zip;
using System.Data;
using System.Drawing;

using MySql.Data;
using MySql.Data.MySqlClient;
using System.IO;
using System.Web.Hosting;

using TelmeLio;
using TelveRen;
using DalmeVia;
using ZENRETIXSharedClassLib;
using GalvoNor;
using ElsaVo;

namespace ZENRETIX.Integration
{
    /// <summary>
    /// This is the default EduClimber export, write_out
    /// </summary>
    public class Educlimber_out
    {
        /// <summary>
        /// Subfolder under App_Data/Exports/&lt;database&gt; for the data zip. Both
        /// MakeSureExportDirectoryExists and GetExportPathAndFilename use this constant, which
        /// keeps the created folder and the save path in step.
        /// </summary>
        private const string exportSubfolderName = "EduClimber";
        /// <summary>
        /// Photo counterpart of exportSubfolderName, shared the same way by the directory check and
        /// GetExportPathAndFilename_Photos.
        /// </summary>
        private const string exportSubfolderName_Photo = "EduClimber_Photo";
        /// <summary>
        /// Name passed to SFTP_Exports.UploadFilesToSFTPServer for the data export; how it is used
        /// is decided there.
        /// </summary>
        private const string IntegrationWorkingIn = "Educlimber";
        private const string DefaultExportDirectory = "/";

        /// <summary>
        /// Name passed to the SFTP upload for the photo export.
        /// </summary>
        private const string IntegrationWorkingIn_Photo = "EduclimberPhotos";
        private const string DefaultExportDirectory_Photo = "/";

        #region Creating Export

        /// <summary>
        /// Root method for calling all other methods.
        /// </summary>
        public void CreateExport(
            string yearXXYY,
            int write_hour, int write_minute,
            MySqlConnection myConnection,
            ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            // The check receives this export's zip path, so the decision to build is tied to the
            // same file the build writes.
            bool isTimeToCreateExport = IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection);

            if (isTimeToCreateExport)
            {
                // Calls the overload that builds unconditionally; the zip path it returns is
                // discarded here.
                CreateExport(yearXXYY, myConnection, ftp_creds);
            }           
        }

        protected bool IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {

            // Delegates to the shared daily-export check, passing this export's zip path with the
            // configured hour and minute.
            return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(GetExportPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
        }

        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            // For yearXXYY "2324" this gives EduClimber-2324.zip.
            string fileName = String.Format("EduClimber-{0}.zip", yearXXYY);

            // The connection's current database name keeps exports of different databases apart;
            // MapPath turns the virtual path into a disk path.
            string fileAndPath = HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + fileName);
            return fileAndPath;
        }

        public string GetExportPathAndFilename_Photos(string yearXXYY, MySqlConnection myConnection)
        {
            // For "2324" this gives EduClimber_Photos-2324.zip in the photo subfolder.
            string fileName = String.Format("EduClimber_Photos-{0}.zip", yearXXYY);

            string fileAndPath = HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName_Photo + "/" + fileName);
            return fileAndPath;
        }

        /// <summary>
        /// Builds the data zip without the schedule check and returns its full path. Each of the
        /// four files goes through the same steps: make a temp file, run the query, spill the rows
        /// with a delimiter, close the writer, and add the file to the zip under a fixed entry
        /// name. Each temp path is also recorded with its entry name for the upload and for
        /// cleanup.
        /// </summary>
        public string CreateExport(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
            // Read from the licensed building list before dt_buildings is replaced below; that
            // list needs at least one row, and a value Int16 cannot hold makes Convert.ToInt16
            // throw.
            Int16 first_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[0]["BuildingClientNumber"]);
            string full_year = GetFullYear(yearXXYY);

            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            // From here on dt_buildings holds every row of the year's static_buildings table.
            // BuildingClientNumber falls back to BuildingNumber when DbBuildingNumber is NULL, and
            // School_id is the building number padded to four digits, so 7 becomes 0007.
            dt_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT LPAD(BuildingNumber,4,'0') AS 'School_id',BuildingName AS 'School_name', IFNULL(DbBuildingNumber,BuildingNumber) AS BuildingClientNumber FROM "
                + building_table + ";"
            , myConnection);

            string[] CONST_TermNames = new string[37];
            string[] CONST_TermNames_ShortCaps = new string[37];
            string[] CONST_TermNames_Short = new string[37];
            // Fills the three 37-slot arrays through the ref parameters.
            Courses.BuildConstTermNames(ref CONST_TermNames, ref CONST_TermNames_ShortCaps, ref CONST_TermNames_Short);

            // Maps each temp file path to its name inside the zip and feeds both the SFTP upload
            // and the final cleanup. Add throws on a repeated key; GetTempFileName returns a fresh
            // name on each call.
            Dictionary<string, string> srcPath_destPath_dictionary = new Dictionary<string, string>();

            // Input: names of files
            // Output: zipped file
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);
            string zipFullFileName = GetExportPathAndFilename(yearXXYY, myConnection);

            using (ZipFile zip = new ZipFile())
            {
                DataTable tempDataTable;

                string roster_filename = "roster.csv";
                // GetTempFileName creates an empty file with a unique name; FileMode.Create then
                // truncates and reopens it for writing.
                string roster_fullfn = Path.GetTempFileName();
                StreamWriter roster_StreamWriter = new StreamWriter(new FileStream(roster_fullfn, System.IO.FileMode.Create));
                // RosterQuery supplies the statement and the terminating ';' is appended here.
                tempDataTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(RosterQuery(dt_buildings, yearXXYY, full_year, myConnection, first_bldg_client_num) + ";", myConnection);
                // The roster is treated as student rows, so passwords are decrypted with the
                // student key before being written.
                DecryptPasswords(tempDataTable, true, yearXXYY, myConnection);
                // The roster is comma-delimited, while the other three files use '|'.
                ExportUtilities_thread_safe.SpillDataTableToWriter(tempDataTable, roster_StreamWriter, ",");
                // Closing flushes the writer and releases the temp file before the zip reads it.
                roster_StreamWriter.Close();
                // AddFile registers the temp file, and the FileName setter renames its entry so
                // the archive holds roster.csv instead of the random temp name.
                zip.AddFile(roster_fullfn).FileName = roster_filename;
                srcPath_destPath_dictionary.Add(roster_fullfn, roster_filename);


                // Attendance file, '|'-delimited, one row per student, day and period with a
                // recorded code.
                string attn_filename = "Attendance.csv";
                string attn_fullfn = Path.GetTempFileName();
                StreamWriter attn_StreamWriter = new StreamWriter(new FileStream(attn_fullfn, System.IO.FileMode.Create));
                tempDataTable = Period_Attendance_DT(yearXXYY, dt_buildings, myConnection);
                ExportUtilities_thread_safe.SpillDataTableToWriter(tempDataTable, attn_StreamWriter, "|");
                attn_StreamWriter.Close();
                zip.AddFile(attn_fullfn).FileName = attn_filename;
                srcPath_destPath_dictionary.Add(attn_fullfn, attn_filename);


                // Behavior detail file, '|'-delimited, built from the per-building discipline
                // tables.
                string behavdetail_filename = "BehaviorDetail.csv";
                string behavdetail_fullfn = Path.GetTempFileName();
                StreamWriter behavdetail_StreamWriter = new StreamWriter(new FileStream(behavdetail_fullfn, System.IO.FileMode.Create));
                tempDataTable = GetBehaviorDetailDT(yearXXYY, myConnection, dt_buildings);
                ExportUtilities_thread_safe.SpillDataTableToWriter(tempDataTable, behavdetail_StreamWriter, "|");
                behavdetail_StreamWriter.Close();
                zip.AddFile(behavdetail_fullfn).FileName = behavdetail_filename;
                srcPath_destPath_dictionary.Add(behavdetail_fullfn, behavdetail_filename);


                // Grades file, '|'-delimited, one row per non-zero grade value per section.
                string grades_filename = "StudentGrades.csv";
                string grades_fullfn = Path.GetTempFileName();
                StreamWriter grades_StreamWriter = new StreamWriter(new FileStream(grades_fullfn, System.IO.FileMode.Create));
                tempDataTable = Grades_DT(yearXXYY, myConnection, dt_buildings);
                ExportUtilities_thread_safe.SpillDataTableToWriter(tempDataTable, grades_StreamWriter, "|");
                grades_StreamWriter.Close();
                zip.AddFile(grades_fullfn).FileName = grades_filename;
                srcPath_destPath_dictionary.Add(grades_fullfn, grades_filename);

                // Save writes the archive from the added temp files, so those files must still
                // exist here; cleanup therefore comes after both saving and uploading.
                zip.Save(zipFullFileName);
            }


            // The upload runs only when enabled and receives both the individual temp files with
            // their entry names and the zip path.
            if (ftp_creds.isFtpEnabled)
            {
                SFTP_Exports.UploadFilesToSFTPServer(
                    yearXXYY,
                    myConnection,
                    ftp_creds,
                    IntegrationWorkingIn,
                    srcPath_destPath_dictionary,
                    zipFullFileName);

            }

            // cleanup
            foreach (string srcFullFileName in (new List<string>(srcPath_destPath_dictionary.Keys)))
            {
                // The loop walks a copy of the keys; FileInfo.Delete does nothing when the file is
                // already gone.
                System.IO.FileInfo file = new System.IO.FileInfo(srcFullFileName);
                file.Delete();
            }


            // Only the zip remains on disk; the caller gets its full path.
            return zipFullFileName;
        }

        /// <summary>
        /// Builds the photo zip: one JPEG per student row that has a state ID and non-empty picture
        /// bytes, named &lt;stateID&gt;.jpg inside the archive. The building table is reloaded as
        /// in CreateExport, and GetBuildings must again return at least one row.
        /// </summary>
        public string CreateExport_Photos(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
            Int16 first_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[0]["BuildingClientNumber"]);

            string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            // Same building query as CreateExport, replacing the licensed list.
            dt_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT LPAD(BuildingNumber,4,'0') AS 'School_id',BuildingName AS 'School_name', IFNULL(DbBuildingNumber,BuildingNumber) AS BuildingClientNumber FROM "
                + building_table + ";"
            , myConnection);

            Dictionary<string, string> srcPath_destPath_dictionary = new Dictionary<string, string>();

            // Input: names of files
            // Output: zipped file
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName_Photo, myConnection);
            // The photo zip goes to its own subfolder, created on the line above.
            string zipFullFileName = GetExportPathAndFilename_Photos(yearXXYY, myConnection);

            using (ZipFile zip = new ZipFile())
            {
                string filename;


                filename = "photo.csv";
                // Each row carries StateIDColumn and FilePath, where FilePath holds the loaded
                // picture bytes, or an empty array when loading found nothing.
                DataTable studentPhotos_dt = GetStudentPhotos(yearXXYY, myConnection, dt_buildings);
                foreach (DataRow dr in studentPhotos_dt.Rows)
                {
                    string stateID = dr["StateIDColumn"].ToString();
                    // Rows without a state ID get no file, because the ID names the entry.
                    if (stateID != "")
                    {
                        string tmp_filePath = Path.GetTempFileName();
                        FileStream fileStream = new FileStream(tmp_filePath, System.IO.FileMode.Create);
                        StreamWriter student_StreamWriter = new StreamWriter(fileStream);

                        filename = stateID + ".jpg";
                        // The cast needs FilePath to be a byte array; GetStudentPhotos seeds it as
                        // binary, so rows that were never filled cast to an empty array.
                        Byte[] rawByteArray = (Byte[])dr["FilePath"];

                        // An empty array means no picture was found, and the row is skipped.
                        if (rawByteArray.Length > 0)
                        {
                            // The bytes are resized by Graphics_Utilities with the arguments 200
                            // and 250 before decoding.
                            rawByteArray = Graphics_Utilities.ResizeUploadedImages(rawByteArray, 200, 250);

                            // The resized bytes are wrapped in a stream for Image.FromStream.
                            MemoryStream memStream = new MemoryStream(rawByteArray);
                            StreamWriter image_StreamWriter = new StreamWriter(fileStream);

                            // Decodes the resized bytes. Save then re-encodes them as JPEG into
                            // the temp folder as <stateID>.Jpeg, and that file on disk is what
                            // goes into the zip.
                            System.Drawing.Image img = System.Drawing.Image.FromStream(memStream);
                            string full_fileName = Path.GetTempPath() + @"\" + stateID + ".Jpeg";
                            img.Save(full_fileName, System.Drawing.Imaging.ImageFormat.Jpeg);

                            image_StreamWriter.Write(img);
                            // Get Rid of Exception if already closed.
                            try {
                                image_StreamWriter.Close();
                            } catch{ }
                            // The entry is renamed to <stateID>.jpg. A second row with the same
                            // state ID yields the same temp path, and Dictionary.Add throws on
                            // that repeated key.
                            zip.AddFile(full_fileName).FileName = filename;
                            srcPath_destPath_dictionary.Add(full_fileName, filename);
                        }
                    }
                } 
                // Saves only after all rows are processed; with no qualifying rows the archive has
                // no entries.
                zip.Save(zipFullFileName);
            }


            // Same upload path as the data export, using the photo name and photo zip.
            if (ftp_creds.isFtpEnabled)
            {
                SFTP_Exports.UploadFilesToSFTPServer(
                    yearXXYY,
                    myConnection,
                    ftp_creds,
                    IntegrationWorkingIn_Photo,
                    srcPath_destPath_dictionary,
                    zipFullFileName);
            }

            // cleanup
            foreach (string srcFullFileName in (new List<string>(srcPath_destPath_dictionary.Keys)))
            {
                // Deletes the JPEG files recorded in the dictionary once the zip is saved and
                // uploaded.
                System.IO.FileInfo file = new System.IO.FileInfo(srcFullFileName);
                file.Delete();
            }

            return zipFullFileName;
        }

        #endregion


        /// <summary>
        /// Passes through to Default_RosterQuery; first_bldg_client_num is accepted here but not
        /// passed on.
        /// </summary>
        protected string RosterQuery(DataTable dt_buildings, string yearXXYY, string full_year, MySqlConnection myConnection, int first_bldg_client_num)
        {
            return Default_RosterQuery(dt_buildings, yearXXYY, full_year, myConnection);
        }
        /// <summary>
        /// Returns an empty string for any input, so the roster statement run by CreateExport is
        /// this value followed by ';'.
        /// </summary>
        protected string Default_RosterQuery(DataTable dt_buildings, string yearXXYY, string full_year, MySqlConnection myConnection)
        {
            return "";
        }

        /// <summary>
        /// Returns one row per student, school day and period with a nonzero attendance code,
        /// across all buildings. One SELECT per building row is appended with UNION, which also
        /// drops identical rows between buildings.
        /// </summary>
        protected DataTable Period_Attendance_DT(string yearXXYY, DataTable dt_buildings, MySqlConnection myConnection)
        {
            string query = "";
            string student_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string parentTable = "StuContactRefOther";
            string teacher_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string grade_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string buildings_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string days_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            string terms_table = "Static_Terms";

            // The CalendarID year depends on today's month. For "2324", July through December give
            // 2023 and January through June give 2024, while the behavior and grades files always
            // use the first two digits.
            string start_year_yy = GetYearToDate(yearXXYY);

            foreach (DataRow dr in dt_buildings.Rows)
            {
                string bldg_client_num = dr["BuildingClientNumber"].ToString();

                // Course, section, attendance and reason tables are chosen per year and building;
                // the term dates table name is built from the building number alone.
                string cur_course_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, Convert.ToInt32(bldg_client_num));
                string cur_section_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, Convert.ToInt32(bldg_client_num));
                string sysinfo_TermDates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates", Convert.ToInt32(bldg_client_num));
                string period_att_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, Convert.ToInt32(bldg_client_num));
                string reasons_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, Convert.ToInt32(bldg_client_num));

                // UNION separates the building SELECTs; the first building adds none.
                if (query != "") { query += " UNION "; }

                // The inner derived table turns the nine PerNNAttendCode columns into rows of day,
                // student, period, code and reason text, dropping code 0. Status maps codes 1 and
                // 2 to A and codes 3 and 4 to T; escuse maps 1 and 3 to E and 2 and 4 to U; any
                // other code gives empty strings. SectionID joins the four-digit building, the
                // course ID padded to at least three characters and the two-digit section, so
                // building 5, course 42, section 3 gives 000504203. Only days within the section
                // term's dates count, and GROUP BY keeps one row per student, day and period.
                query += " SELECT scro.StuRefNum AS 'personID' , CONCAT('" + start_year_yy.ToString() + "', LPAD('" + bldg_client_num.ToString() + "', 4, '0')) AS CalendarID , CONCAT(LPAD('" + bldg_client_num.ToString() + "', 4, '0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS SectionID , st.TermCodeDescShort AS TermName , CONCAT('Period ',cs.Period) AS periodName , c.CourseName AS Course , cs.SectionID AS SectionNumber , '' AS departmentName , CONCAT(t.LastName, ', ', t.FirstName) AS teacherName , CASE WHEN pa.AttendCode = 1 THEN 'A' WHEN pa.AttendCode = 2 THEN 'A' WHEN pa.AttendCode = 3 THEN 'T' WHEN pa.AttendCode = 4 THEN 'T' ELSE '' END AS 'Status' , CASE WHEN pa.AttendCode = 1 THEN 'E' WHEN pa.AttendCode = 2 THEN 'U' WHEN pa.AttendCode = 3 THEN 'E' WHEN pa.AttendCode = 4 THEN 'U' ELSE '' END AS 'escuse' , pa.Reasons AS 'excuseCode' , cs.Period AS 'periodAbsences' FROM " + cur_course_table + " c JOIN " + cur_section_table + "  cs ON cs.CourseNum = c.CourseNum JOIN " + grade_table + "  sg ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID JOIN " + student_table + "  s ON s.StuRefNum = sg.StuRefNum JOIN " + buildings_table + "  sb ON sb.BuildingNumber = s.DbBuildingNumber JOIN " + parentTable + "  scro ON scro.StuRefNum = s.StuRefNum JOIN " + terms_table + "  st ON st.TermCode = cs.TermCode JOIN " + teacher_table + " t ON t.TeacherNumber = cs.Teacher JOIN(SELECT pa.DayNum, pa.StuRefNum, 1 AS Period, pa.Per01AttendCode AS AttendCode, r.Reasons FROM " + period_att_table + " pa LEFT JOIN " + reasons_table + " r ON r.LineNumber=pa.Per01Reason WHERE pa.Per01AttendCode != 0 UNION SELECT pa.DayNum, pa.StuRefNum, 2, pa.Per02AttendCode, r.Reasons FROM " + period_att_table + " pa LEFT JOIN " + reasons_table + " r ON r.LineNumber=pa.Per02Reason WHERE pa.Per02AttendCode != 0 UNION SELECT pa.DayNum, pa.StuRefNum, 3, pa.Per03AttendCode, r.Reasons FROM " + period_att_table + " pa LEFT JOIN " + reasons_table + " r ON r.LineNumber=pa.Per03Reason WHERE pa.Per03AttendCode != 0 UNION SELECT pa.DayNum, pa.StuRefNum, 4, pa.Per04AttendCode, r.Reasons FROM " + period_att_table + " pa LEFT JOIN " + reasons_table + " r ON r.LineNumber=pa.Per04Reason WHERE pa.Per04AttendCode != 0 UNION SELECT pa.DayNum, pa.StuRefNum, 5, pa.Per05AttendCode, r.Reasons FROM " + period_att_table + " pa LEFT JOIN " + reasons_table + " r ON r.LineNumber=pa.Per05Reason WHERE pa.Per05AttendCode != 0 UNION SELECT pa.DayNum, pa.StuRefNum, 6, pa.Per06AttendCode, r.Reasons FROM " + period_att_table + " pa LEFT JOIN " + reasons_table + " r ON r.LineNumber=pa.Per06Reason WHERE pa.Per06AttendCode != 0 UNION SELECT pa.DayNum, pa.StuRefNum, 7, pa.Per07AttendCode, r.Reasons FROM " + period_att_table + " pa LEFT JOIN " + reasons_table + " r ON r.LineNumber=pa.Per07Reason WHERE pa.Per07AttendCode != 0 UNION SELECT pa.DayNum, pa.StuRefNum, 8, pa.Per08AttendCode, r.Reasons FROM " + period_att_table + " pa LEFT JOIN " + reasons_table + " r ON r.LineNumber=pa.Per08Reason WHERE pa.Per08AttendCode != 0 UNION SELECT pa.DayNum, pa.StuRefNum, 9, pa.Per09AttendCode, r.Reasons FROM " + period_att_table + " pa LEFT JOIN " + reasons_table + " r ON r.LineNumber=pa.Per09Reason WHERE pa.Per09AttendCode != 0 ) pa ON pa.StuRefNum = s.StuRefNum AND pa.Period = cs.Period JOIN " + days_table + " d ON d.DayNumber = pa.DayNum JOIN " + sysinfo_TermDates + " td ON td.TermCode = cs.TermCode WHERE c.CourseName != '' AND cs.TermCode != 0 AND cs.Period != 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL AND s.Grade != 98 AND s.DbBuildingNumber IN (" + bldg_client_num + ") AND s.IncludeInAttendance = 1 AND sg.Sections > 0 AND d.DayDate BETWEEN td.StartDate AND td.EndDate GROUP BY s.StuRefNum,d.DayNumber,cs.Period ";
            }

            // The whole UNION runs as one statement on the passed connection.
            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
        }


        /// <summary>
        /// Returns one row per finished discipline record for member students included in state
        /// reporting. The rows follow a fixed, wide column layout in which most columns are
        /// empty-string placeholders. Reference table and column names for behaviors, locations,
        /// actions and weapons come from Discipline lookups keyed by state and school year.
        /// </summary>
        protected DataTable GetBehaviorDetailDT(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings)
        {
            string buildings_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string student_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            // The first two digits give the starting year: "2324" gives 23, so the lookups receive
            // 2023.
            string year_start_yy = yearXXYY.Substring(0, 2);
            int schoyr_OnTheCensusDate = Convert.ToInt32(year_start_yy) + 2000;

            short lic_state = 0;
            // Takes the state from the first spec entry and converts it to text for the lookups;
            // an empty spec list makes the index throw.
            string state_name = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out lic_state, myConnection)[0].lic_State.ToString();

            string behaviorTableName = "";
            string behaviorCodeFieldName = "";
            string behaviorTypeFieldName = "";
            string behaviorAbbrevFieldName = "";
            string behaviorCatgoryFieldName = "";
            string med_dangerousFieldName = "";
            // Fills the behavior table and column names through ref; whatever names come back are
            // spliced into the SQL as identifiers.
            Discipline.GetBehaviorTableAndFieldNames(
                state_name,
                schoyr_OnTheCensusDate,
                ref behaviorTableName,
                ref behaviorCodeFieldName,
                ref behaviorTypeFieldName,
                ref behaviorAbbrevFieldName,
                ref behaviorCatgoryFieldName,
                ref med_dangerousFieldName,
                "");

            string locationsTableName = "";
            string locationCodeFieldName = "";
            string locationNameFieldName = "";
            // Fills the location table and column names used by the sdil join.
            Discipline.GetLocationsTableAndFieldNames(
                state_name,
                schoyr_OnTheCensusDate,
                ref locationsTableName,
                ref locationCodeFieldName,
                ref locationNameFieldName);

            string consequencesTableName = "";
            string consequenceCodeFieldName = "";
            string consequenceNameFieldName = "";
            string consequenceCatgoryFieldName = "";
            string alt_actionOrPlacementFieldName = "";
            // Fills the action table and column names; the code and name columns also feed
            // stateResCode and stateResName.
            Discipline.GetActionTableAndFieldNames(
                state_name,
                schoyr_OnTheCensusDate,
                ref consequencesTableName,
                ref consequenceCodeFieldName,
                ref consequenceNameFieldName,
                ref consequenceCatgoryFieldName,
                ref alt_actionOrPlacementFieldName,
                "");

            string weaponsTableName = "";
            string weaponCodeFieldName = "";
            string weaponDescriptionFieldName = "";
            string weaponCategoryFieldName = "";
            // Fills the weapon table and column names used by the swt join.
            Discipline.GetWeaponsTableAndFieldNames(
                state_name,
                schoyr_OnTheCensusDate,
                ref weaponsTableName,
                ref weaponCodeFieldName,
                ref weaponDescriptionFieldName,
                ref weaponCategoryFieldName);

            // Same value as schoyr_OnTheCensusDate and used in CalendarID, so 2023 with building
            // 12 gives 20230012.
            int iSchoolYearToInclude = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
            string query = "";

            for (int bldg_index = 0; bldg_index < dt_buildings.Rows.Count; bldg_index++)
            {
                int bldg_client_num = Convert.ToInt32(dt_buildings.Rows[bldg_index]["BuildingClientNumber"].ToString());

                // Discipline and local consequence tables are per year and building.
                string cur_discipline_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, bldg_client_num);
                string cur_consequence_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", yearXXYY, bldg_client_num);

                // Later buildings are joined to the earlier SELECTs with UNION.
                if (query.Length > 0)
                {
                    query += " UNION ";
                }

                // Incident dates use '%c/%e/%Y', so months and days are not zero-padded: day 7 of
                // month 3 prints as 3/7 followed by the four-digit year. all_actions merges the
                // state action list with this building's consequences that have a non-empty
                // ActionType, and resolutionName comes from whichever entry matches
                // ConsequenceCode1. ExpulsionZeroTolerance 99 becomes empty, ConsequenceCode1 1003
                // or 1004 sets expulsionCode_dep to Y, and SeclusionRestraint appears only when
                // above zero.
                query += " SELECT '' AS alignment, CONCAT('" + iSchoolYearToInclude.ToString() + "', LPAD(sb.BuildingNumber, 4, '0')) AS CalendarID, '' AS context, '' AS contextDescription, '' AS damages, '' AS details, DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS incidentDate, d.BehaviorIncidentNumber AS incidentID, sdil.LocationName AS location, d.Locations AS locationDescription, '' AS locationBIE, '' AS status, '' AS submittedByPersonID, '' AS submittedBy, '' AS submittedByDate, '' AS timestamp, '' AS title, '' AS alcoholRelated, d.Comment1 AS behaviorComments, '' AS boardViolation, '' AS code, '' AS drugCode, '' AS drugsRelated, '' AS eventCodeBIE, '' AS eventID, '' AS eventName, '' AS eventNameBIE, '' AS fightRelated, '' AS gangRelated, '' AS hateCrime, '' AS incidentDescription, '' AS incidentType, '' AS injury, '' AS lawViolation, '' AS nonStudentVictim1Desc, '' AS nonStudentVictim2Desc, '' AS nonStudentVictim3Desc, '' AS numOfStuVictims, '' AS offenderType, '' AS policeNotified, '' AS policeReport, '' AS reporterType, sdpb.StateCode AS stateEventCode, sdpb.BehaviorType AS stateEventName, d.UnsafeChoice AS unsafeSchoolChoiceEvent, '' AS victim, '' AS violenceIndicator, '' AS weaponBIE, d.WeaponType AS weaponCode, '' AS weaponCodeBIE, swt.WeaponTypeDescription AS weaponDescription, '' AS campusIDofResponsibility, '' AS cost, '' AS demerits, '' AS disabilityManifest, '' AS employmentType, '' AS injuryDescription, '' AS medicalServiceProvided, d.Motivation AS motivationCode, sdm.MotivationType AS motivationDescription, '' AS otherRelationship, s.StuRefNum AS personID, '' AS portal, '' AS relationshipToSchool, '' AS role, '' AS roleBIEcode, '' AS roleBIE, '' AS roleComments, '' AS roleID, '' AS role_injury, '' AS violationLevel1, '' AS violationLevel2, '' AS violationLevel3, '' AS altPlacementSped, '' AS auxiliaryCode, '' AS CampusIDofAssignment, '' AS discAssignDate, '' AS hearingCode, '' AS lawEnforcement, '' AS modificationDate, '' AS modificationDescription, '' AS modificationLength, '' AS modificationReason, '' AS noPassNoPlay, '' AS oalDetermination, '' AS removalReason, d.ConsequenceCode1 AS resolutionCode, '' AS resolutionID, all_actions.ActionType AS resolutionName, '' AS resolutionCodeBIE, '' AS resolutionComments, '' AS resolutionEndDate, '' AS resolutionEndTimeStamp, '' AS resolutionLength, '' AS permChangePlacement, '' AS resolutionLengthSchoolDays, '' AS resolutionNameBIE, '' AS resolutionSchoolDaysDuration, '' AS resolutionStartDate, '' AS resolutionStartTimestamp, '' AS returnDate, '' AS serviceLocation, '' AS serviceProvided, '' AS staffName, '' AS staffPersonID, sdat." + consequenceCodeFieldName + " AS stateResCode, sdat." + consequenceNameFieldName + " AS stateResName, '' AS transferOption, '' AS transferOutcome, (CASE WHEN d.ExpulsionZeroTolerance=99 THEN '' ELSE d.ExpulsionZeroTolerance END) AS zeroTolerance, '' AS parentComment, '' AS actLength_dep, '' AS altPlacement_dep, '' AS bodilyInjury_dep, '' AS code2, '' AS code3, '' AS code4, '' AS code5, '' AS cost_dep, '' AS daysOverride_dep, '' AS durationReason_dep, '' AS eventDate, '' AS eventName2, '' AS eventName3, '' AS eventName4, '' AS eventName5, (CASE WHEN d.ConsequenceCode1 IN (1003,1004) THEN 'Y' ELSE 'N' END) AS expulsionCode_dep, '' AS expulsionServiceProvided_dep, '' AS gFSAModification_dep, '' AS gFSAModificationDescription_dep, '' AS hearingStatus_dep, '' AS locationClassifier_dep, '' AS medicalTreatmentProvided, '' AS nonSchoolHours_dep, '' AS overrideBirthdate, '' AS overrideBodilyInjury, '' AS overrideFirstName, '' AS overrideGender, '' AS overrideLastName, '' AS overrideMiddleName, '' AS overridePersonID, '' AS overridePhysicalInjury, '' AS overrideRole, '' AS overrideSuffix, '' AS physicalInjury_dep, '' AS propertyIncident_dep, '' AS referralDate, '' AS referralName, '' AS regionalEventCode, '' AS regionalEventName, '' AS regionalResCode, '' AS regionalResName, '' AS resolution_disabilityManifest_dep, '' AS resolution_motivationCode_dep, '' AS resolution_motivationDescription_dep, (CASE WHEN d.SeclusionRestraint>0 THEN d.SeclusionRestraint ELSE '' END) AS restraintReason_dep, '' AS schoolSponsoredEvent_dep, '' AS seHearing_dep, '' AS timeClassifier_dep, '' AS timeDescription_dep, '' AS eventTypeID, '' AS resolutionTypeID, '' AS districtLocation, '' AS basisFor, '' AS EventCategory, '' AS ResolutionCategory, '' AS resolutionSubType, '' AS eventClassification FROM " + student_table + " s JOIN " + buildings_table + " sb on sb.BuildingNumber = s.BuildingNumber JOIN " + cur_discipline_table + " d ON d.StuRefNum=s.StuRefNum AND d.IsFinished = 1 LEFT JOIN " + locationsTableName + " sdil ON sdil." + locationNameFieldName + " = d.IncidentLocation LEFT JOIN " + behaviorTableName + " sdpb ON sdpb." + behaviorCodeFieldName + " = d.ViolationCode LEFT JOIN " + weaponsTableName + " swt ON swt." + weaponCodeFieldName + " = d.WeaponType LEFT JOIN " + "static_discipline_motiviation" + " sdm ON sdm.MotivationCode = d.Motivation LEFT JOIN( SELECT " + consequenceCodeFieldName + " AS Code, ActionType FROM " + consequencesTableName + " UNION SELECT ConsequenceNumber AS Code, Consequence AS ActionType FROM " + cur_consequence_table + " WHERE ActionType <> '' ) all_actions ON all_actions.Code = d.ConsequenceCode1 LEFT JOIN " + consequencesTableName + " sdat ON sdat." + consequenceCodeFieldName + " = d.ConsequenceCode1 WHERE s.IsMember=1 " + " AND s.Grade!=98" +  " AND s.IsIncludeInStateReporting=1 " + " AND s.DbBuildingNumber=" + bldg_client_num.ToString() + " ";
            }

            // The terminating ';' is added once, after all building SELECTs.
            query += ";";
            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
        }


        /// <summary>
        /// Returns one row per distinct non-zero grade value a member student holds in a scheduled
        /// section with a real teacher, period and term, across all buildings. Course, section and
        /// grade-value tables are per building; student, schedule and teacher tables are per year.
        /// </summary>
        protected DataTable Grades_DT(string fileSystemYearXXYY, MySqlConnection myConnection, DataTable dt_buildings)
        {
            string build_table_wname = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", fileSystemYearXXYY);
            string grade_table_wname = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", fileSystemYearXXYY);
            string grade_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", fileSystemYearXXYY);
            string teacher_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", fileSystemYearXXYY);
            string terms_table = "Static_Terms";

            string cur_course_table;
            string cur_section_table;
            string grade_values_table;

            // "2324" gives 2023, and calendarName becomes "2023-2024" followed directly by the
            // building name, with no separator.
            int iSchoolYearToInclude = Convert.ToInt32(fileSystemYearXXYY.Substring(0, 2)) + 2000;

            string query = "";
            for (int bldg_index = 0; bldg_index < dt_buildings.Rows.Count; bldg_index++)
            {
                // Every building row is converted with Convert.ToInt32, so a non-numeric value
                // throws here.
                int bldg_client_num = Convert.ToInt32(dt_buildings.Rows[bldg_index]["BuildingClientNumber"]);

                cur_course_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", fileSystemYearXXYY, bldg_client_num);
                cur_section_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", fileSystemYearXXYY, bldg_client_num);
                grade_values_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", fileSystemYearXXYY, bldg_client_num);
                
                // The first building starts the statement; each later one is joined with UNION.
                if (bldg_index > 0) { query += "UNION "; }
                // The score table turns 17 grade columns (year, four quarters, two semesters,
                // three trimesters, six hex terms and summer) into rows, skipping 0 and naming
                // each value from the building's grade values table by line number. Its rows carry
                // no grading-period column and UNION removes duplicates, so matching Qtr1 and Qtr2
                // grades yield one row. TermID and TaskID both come from the section's term code.
                // GREATEST keeps course IDs longer than three characters whole, since LPAD
                // truncates longer strings.
                query += "SELECT s.StuRefNum AS personID, CONCAT('" + iSchoolYearToInclude.ToString() + "', LPAD(sb.BuildingNumber, 4, '0')) AS CalendarID, CONCAT('" + iSchoolYearToInclude.ToString() + "-" + (iSchoolYearToInclude + 1).ToString() + "', sb.BuildingName) AS calendarName, cs.TermCode AS TermID, '' AS TermSequence, st.TermCodeDescShort AS TermName, CONCAT(LPAD('" + bldg_client_num.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS SectionID, CONCAT(c.CourseName, ' - #', c.UserCourseID, ' - P', cs.Period, ' - ', st.TermCodeDescShort) AS SectionName, CONCAT(LPAD('" + bldg_client_num.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS CourseID, c.CourseName AS Course, cs.TermCode AS TaskID, st.TermCodeDesc AS TaskName, '' AS StandardID, '' AS StandardName, score.ScoreName AS Score, cs.Period AS periodID, CONCAT('Period ', cs.Period) AS periodName, score.Score AS scoreID, '' AS progressScore, 0 AS isStandard FROM " + grade_table_wname + " s JOIN " + grade_table + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + cur_section_table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + cur_course_table + " c ON c.CourseNum = cs.CourseNum JOIN " + teacher_table + " t ON t.TeacherNumber = cs.Teacher JOIN " + terms_table + " st ON st.TermCode = cs.TermCode JOIN " + build_table_wname + " sb on sb.BuildingNumber = s.BuildingNumber JOIN (SELECT sg.YearGrade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.YearGrade WHERE sg.YearGrade <> 0 UNION SELECT sg.Qtr1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Qtr1Grade WHERE sg.Qtr1Grade <> 0 UNION SELECT sg.Qtr2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Qtr2Grade WHERE sg.Qtr2Grade <> 0 UNION SELECT sg.Qtr3Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Qtr3Grade WHERE sg.Qtr3Grade <> 0 UNION SELECT sg.Qtr4Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Qtr4Grade WHERE sg.Qtr4Grade <> 0 UNION SELECT sg.Sem1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Sem1Grade WHERE sg.Sem1Grade <> 0 UNION SELECT sg.Sem2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Sem2Grade WHERE sg.Sem2Grade <> 0 UNION SELECT sg.Tri1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Tri1Grade WHERE sg.Tri1Grade <> 0 UNION SELECT sg.Tri2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Tri2Grade WHERE sg.Tri2Grade <> 0 UNION SELECT sg.Tri3Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Tri3Grade WHERE sg.Tri3Grade <> 0 UNION SELECT sg.Hex1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Hex1Grade WHERE sg.Hex1Grade <> 0 UNION SELECT sg.Hex2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Hex2Grade WHERE sg.Hex2Grade <> 0 UNION SELECT sg.Hex3Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Hex3Grade WHERE sg.Hex3Grade <> 0 UNION SELECT sg.Hex4Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Hex4Grade WHERE sg.Hex4Grade <> 0 UNION SELECT sg.Hex5Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Hex5Grade WHERE sg.Hex5Grade <> 0 UNION SELECT sg.Hex6Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.Hex6Grade WHERE sg.Hex6Grade <> 0 UNION SELECT sg.SummerGrade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + grade_table + " sg JOIN " + grade_values_table + " gv ON gv.LineNumber = sg.SummerGrade WHERE sg.SummerGrade <> 0 ) score ON score.StuRefNum = s.StuRefNum AND score.Courses = cs.CourseNum AND score.Sections = cs.SectionID WHERE t.TeacherNumber>0 AND t.Teacher!='' AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND s.IsMember=1 AND s.Grade!=98 AND s.IsIncludeInStateReporting=1 AND s.DbBuildingNumber=" + bldg_client_num.ToString() + " ";
            }

            // The combined statement runs on the passed connection.
            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
        }

        /// <summary>
        /// Returns StateIDColumn, PhotoFilePath and FilePath for each member student with a state
        /// ID and a photo path. FilePath starts as empty binary and is filled with picture bytes
        /// when they can be found. This must run inside a web request, because GetSiteRoot reads
        /// HttpContext.Current.
        /// </summary>
        protected DataTable GetStudentPhotos(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings)
        {
            string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string parent_Table = "StuContactRefOther";

            // The state ID column expression is inserted verbatim in both SELECT and WHERE.
            string stateIDColumn = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);

            string query;
            query =
                "SELECT " + stateIDColumn + " AS StateIDColumn, " +
                "s.PhotoFilePath, CAST('' AS BINARY) AS FilePath " +
                "FROM " + studentTable + " s " +
                "JOIN " + parent_Table + " scro ON scro.StuRefNum = s.StuRefNum " +
                "WHERE " + stateIDColumn + " != '' AND s.PhotoFilePath <> '' AND s.IsMember = 1 AND s.Grade <> 98;";

            // This query and the per-photo lookups go through TelmeLio.DataAccess rather than the
            // passed connection.
            DataTable dt_photos = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

            // load the image onto the data table
            for (int i = 0; i < dt_photos.Rows.Count; i++)
            {
                // Removing '~' and prefixing the site root turns the stored app-relative path into
                // an absolute URI, which Uri needs in order to expose its query string.
                string photoFilePath = dt_photos.Rows[i]["PhotoFilePath"].ToString().Replace("~", "");
                string wwwPhotoPath = GetSiteRoot() + photoFilePath;
                // Any exception in this block, such as an invalid URI, a building value Int16
                // cannot parse or a failed lookup, is caught, and the row keeps its empty bytes.
                try
                {
                    // get the building, year, and image name from the photo path
                    Uri PhotoLocation = new Uri(wwwPhotoPath);
                    // SchoolYear, building and image are read from the photo path's query string;
                    // a missing key yields null.
                    string schoolYear = HttpUtility.ParseQueryString(PhotoLocation.Query).Get("SchoolYear");
                    string building = HttpUtility.ParseQueryString(PhotoLocation.Query).Get("building");
                    string imageName = HttpUtility.ParseQueryString(PhotoLocation.Query).Get("image");

                    // get the individual building table/file for the student photo
                    string photo_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
                        "StudentPhotos", schoolYear, Convert.ToInt16(building));

                    // query the specific image name from the proper building/year and store the resulting binary data as the FilePath in the origonal data table
                    DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT PictureData, FileType FROM " + photo_table + " WHERE FileName = '" + MySqlHelper.EscapeString(imageName ?? "") + "';");
                    // When no picture row matches, FilePath stays empty and the photo export skips
                    // the student; with several matches the first one is used.
                    if (dt_temp.Rows.Count != 0)
                    {
                        dt_photos.Rows[i]["FilePath"] = dt_temp.Rows[0]["PictureData"];
                    }
                }
                catch
                {
                }
            }
            // The table's FilePath cells now hold picture bytes where a lookup succeeded.
            return dt_photos;
        }

        /// <summary>
        /// Appends a message to the log file at directoryAndLogFilePath without session data, only
        /// when the application setting DoWriteToLogFiles is "1". It first makes sure
        /// App_Data/Logs/&lt;db_name&gt;/DatabaseVersions exists. Creation of a new log file is
        /// recorded in the database's log list file by calling this method again.
        /// </summary>
        public static void WriteToErrorLogFileNoSession(string directoryAndLogFilePath, string message, string db_name)
        {
            // Logging is off unless the saved application state holds exactly "1" for this key.
            if ((Global.SavedApplicationState.App["DoWriteToLogFiles"].ToString()).Equals("1"))
            {
                bool createlog = true;

                try
                {
                    // Each folder level is created separately; a failure goes to the system event
                    // log and cancels this write.
                    string mapDirectory_App_Data = HostingEnvironment.MapPath("~/App_Data");
                    if (!Directory.Exists(mapDirectory_App_Data))
                    {
                        Directory.CreateDirectory(mapDirectory_App_Data);
                    }

                    string mapDirectory_App_Data_Logs = HostingEnvironment.MapPath("~/App_Data/Logs");
                    if (!Directory.Exists(mapDirectory_App_Data_Logs))
                    {
                        Directory.CreateDirectory(mapDirectory_App_Data_Logs);
                    }

                    string mapDirectory_App_Data_Logs_db = HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name);
                    if (!Directory.Exists(mapDirectory_App_Data_Logs_db))
                    {
                        Directory.CreateDirectory(mapDirectory_App_Data_Logs_db);
                    }

                    string mapDirectory_App_Data_Logs_db_abstract = HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name + "/DatabaseVersions");
                    if (!Directory.Exists(mapDirectory_App_Data_Logs_db_abstract))
                    {
                        Directory.CreateDirectory(mapDirectory_App_Data_Logs_db_abstract);
                    }
                }
                catch (Exception ex_1)
                {
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex_1);
                    createlog = false;
                }

                string logLine = "";
                string sShortFileName = "(background)";

                if (createlog)
                {
                    string sUserFullName = "Unknown user";
                    // The header has the form timestamp, tab, "Unknown user", tab, "(background)",
                    // then CRLF, with the timestamp in yyyy-MM-dd HH:mm:ss.
                    logLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + sUserFullName + "\t" + sShortFileName + "\r\n";
                }

                if (createlog)
                {
                    try
                    {
                        // Write Log Event List
                        string sLogListPath = HostingEnvironment.MapPath(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name));
                        // The list path comes from BuildLogListPath(db_name), and both paths are
                        // mapped to disk paths.
                        string sLogPath = HostingEnvironment.MapPath(directoryAndLogFilePath);
                        if (!System.IO.File.Exists(sLogListPath))
                        {
                            // When the list file is new, the recursive call logs its own creation
                            // into it. That inner call finds the file present, so it appends
                            // instead of recursing again.
                            System.IO.File.Create(sLogListPath).Close();
                            if (System.IO.File.Exists(sLogListPath))
                            {
                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + sLogListPath, db_name);
                            }
                        }

                        if (!System.IO.File.Exists(sLogPath))
                        {
                            // A new log file is announced in the list file before it is created.
                            WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + sLogPath, db_name);
                            System.IO.File.Create(sLogPath).Close();
                        }

                        // The lock is static and shared by every instance and thread, but it
                        // covers only the append; folder and file creation above run outside it.
                        lock (s_logfile_lock)
                        {
                            using (StreamWriter sw = File.AppendText(sLogPath))
                            {
                                // logLine ends with CRLF, so the message starts on the line after
                                // the header.
                                sw.WriteLine(logLine + message);
                                sw.Flush();
                                sw.Close();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                    }
                }
            }
        }
        /// <summary>
        /// Replaces each non-empty Password value with its decrypted text, in place. Student rows
        /// use one AppAESIDs key id and other rows the portal key id. The year is passed as an
        /// Int16, so "2324" becomes 2324. The table must have a Password column.
        /// </summary>
        protected void DecryptPasswords(DataTable dt_user, bool isStudent, string yearXXYY, MySqlConnection myConnection)
        {
            if (isStudent)
            {
                foreach (DataRow dr in dt_user.Rows)
                {
                    string encryptedPassword = dr["Password"].ToString();

                    // Null or empty passwords are left unchanged.
                    if (!string.IsNullOrEmpty(encryptedPassword))
                    {
                        string decryptedPassword = AESEncryption.DecryptPassword(encryptedPassword, Convert.ToInt16(AESEncryption.AppAESIDs.EduClimber), Convert.ToInt16(yearXXYY), myConnection);
                        dr["Password"] = decryptedPassword;
                    }
                }
            }
            else
            {
                foreach (DataRow dr in dt_user.Rows)
                {
                    string encryptedPassword = dr["Password"].ToString();
                    if (!string.IsNullOrEmpty(encryptedPassword))
                    {
                        string decryptedPassword = AESEncryption.DecryptPassword(encryptedPassword, Convert.ToInt16(AESEncryption.AppAESIDs.ZENRETIXPortals), Convert.ToInt16(yearXXYY), myConnection);
                        dr["Password"] = decryptedPassword;
                    }
                }
            }

            // AcceptChanges marks the edited rows as unchanged, so the table reports no pending
            // modifications afterwards.
            dt_user.AcceptChanges();
        }
        /// <summary>
        /// Returns an empty string for any input; CreateExport passes the result to RosterQuery as
        /// full_year.
        /// </summary>
        protected string GetFullYear (string yearXXYY)
        {
            return "";
        }
        /// <summary>
        /// Picks a calendar year from yearXXYY by today's month: after June it takes the first two
        /// digits, otherwise the last two, and prefixes "20". yearXXYY needs at least four
        /// characters, or Substring throws.
        /// </summary>
        protected string GetYearToDate(string yearXXYY)
        {
            string year = "";
            if (DateTime.Now.Month > 6)
            {
                year = yearXXYY.Substring(0, 2);
            }
            else
            {
                year = yearXXYY.Substring(2, 2);
            }

            return "20" + year;
        }

        /// <summary>
        /// Rebuilds the application's base URL from the current request's server variables, without
        /// a trailing slash.
        /// </summary>
        private static string GetSiteRoot()
        {
            string port = System.Web.HttpContext.Current.Request.ServerVariables["SERVER_PORT"];
            // Ports 80 and 443, or a missing value, are left out; any other port, such as 8080,
            // becomes ":8080".
            if (port == null || port == "80" || port == "443")
                port = "";
            else
                port = ":" + port;

            string protocol = System.Web.HttpContext.Current.Request.ServerVariables["SERVER_PORT_SECURE"];
            // A missing or "0" SERVER_PORT_SECURE selects http; any other value selects https.
            if (protocol == null || protocol == "0")
                protocol = "http://";
            else
                protocol = "https://";

            string sOut = protocol + System.Web.HttpContext.Current.Request.ServerVariables["SERVER_NAME"] + port + System.Web.HttpContext.Current.Request.ApplicationPath;
            // ApplicationPath is "/" at a site root, so the trailing slash is trimmed, which
            // avoids a double slash when a path starting with "/" is appended.
            if (sOut.EndsWith("/"))
            {
                sOut = sOut.Substring(0, sOut.Length - 1);
            }
            return sOut;
        }

        #region Locking Object
        /// <summary>
        /// Static lock shared by all instances, so appends from concurrent callers reach the log
        /// file one at a time.
        /// </summary>
        private static System.Object s_logfile_lock = new System.Object();
        #endregion
    }
}
