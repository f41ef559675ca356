/*
 * Builds a zip of roster CSV files for the STAR integration from one school year's MySQL tables,
 * and can upload the result over SFTP. CreateExport reads the district's buildings and filters
 * them by per-building preferences. It then asks a chain of query builders for one SQL string per
 * CSV; most builders loop over the building rows and join one SELECT per building with UNION. Each
 * result table is written to a temp file by SpillDataTableToWriter, added to the zip under a fixed
 * entry name, and recorded in a map of temp path to entry name that later drives the upload and
 * the temp-file cleanup. Password columns are decrypted in memory before writing, and a standalone
 * static method appends lines to a log file under a static lock.
 */
using AjaxControlToolkit;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using static ZENRETIX.Integration.ExportUtilities_thread_safe;
using static GalmeNia.Common_thread_safe;
using static SolviVex.DataAccess_thread_safe;
using static DalmeVia.Utilities;
using static SolviVex.SqlGenericFunctions_thread_safe;
using static Lic_Specs_thread_safe;
using static SqlTableDefinitions_Thread_Safe;
using System.Security.Policy;
using System.Web.UI;
using Telerik.Web.UI;
using Ionic.Zip;
using System.Drawing.Printing;

namespace ZENRETIX.Integration
{
    /// <summary>
    /// Holds no instance state: the fields are constants plus the static lock used by the log
    /// writer, so every method works only from its arguments and the open connection.
    /// </summary>
    public class Renaissance_Learning_STAR_out
    {
        private const string exportSubfolderName = "RenLearn_STAR";

        // Where to work
        private const string IntegrationWorkingIn = "RenLearn_STAR";
        private const string DefaultExportDirectory = "/";

        // This property use to write the log file in thread-safe manner.
        static object s_logfile_lock = new object();

        /// <summary>
        /// Public entrypoint for the autocreator.
        /// </summary>
        ///
        /// <param name="yearXXYY">
        /// UpdateYear of export
        /// </param>
        /// <param name="write_hour">
        /// At what hour of the day should the creator write the export.
        /// </param>
        /// <param name="write_minute">
        /// At what minute of the hour should the creator write the export.
        /// </param>
        /// <param name="myConnection">
        /// The active connection to the nugget db
        /// </param>
        /// <param name="ftp_creds">
        /// Username, Password & Server info for writing to the FTP.
        /// </param>
        public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySql.Data.MySqlClient.MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            // The full export runs only when the scheduling check passes, and the zip path
            // returned by the inner CreateExport is discarded here.
            if (IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection)) {
                CreateExport(yearXXYY, myConnection, ftp_creds);
            }
        }
        /// <summary>
        /// Public entrypoint to know if this export runs now.
        /// </summary>
        ///
        /// <param name="yearXXYY">
        /// UpdateYear of export
        /// </param>
        /// <param name="write_hour">
        /// I want to write the export on this hour.
        /// </param>
        /// <param name="write_minute">
        /// At what minute of the hour should the creator write the export.
        /// </param>
        /// <param name="myConnection">
        /// The active connection to the nugget db.
        /// </param>
        ///
        /// <returns>
        /// yes or no
        /// </returns>
        protected bool IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // The decision is made by IsTimeToCreateDailyExport, which receives the full path of
            // this year's zip together with the hour and minute, so it uses the same path rules as
            // the export itself.
            return (IsTimeToCreateDailyExport(GetExportPathAndFilename(yearXXYY, myConnection), write_hour, write_minute));
        }

        /// <summary>
        /// get the directory and filename to the spot in the nugget
        /// that holds this export.
        /// </summary>
        ///
        /// <param name="yearXXYY">
        /// UpdateYear of export
        /// </param>
        /// <param name="myConnection">
        /// The active connection to the nugget db.
        /// </param>
        ///
        /// <returns>
        /// The data.
        /// </returns>
        public string GetExportPathAndFilename(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // Example: yearXXYY "1213" gives "RenLearn_STAR-1213.zip"; the name depends only on
            // the year, so every run for that year targets the same file.
            string exportFilename = String.Format("{0}-{1}.zip", IntegrationWorkingIn, yearXXYY);
            // The virtual path gives each database its own folder, e.g.
            // ~/App_Data/Exports/<database>/RenLearn_STAR/RenLearn_STAR-1213.zip, and MapPath
            // turns it into a physical path on the server.
            return (System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + IntegrationWorkingIn + "/" + exportFilename));
        }

        /// <summary>
        /// Executes the creator function.
        /// </summary>
        ///
        /// <param name="yearXXYY">
        /// UpdateYear of export.
        /// </param>
        /// <param name="myConnection">
        /// The active connection to the nugget db.
        /// </param>
        /// <param name="ftp_creds">
        /// (Optional) Username, Password & Server info for writing to the FTP.
        /// </param>
        ///
        /// <returns>
        /// The data.
        /// </returns>
        public string CreateExport(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            // dt_buildings starts as the district's building list from GetBuildings and must carry
            // the BuildingClientNumber and BuildingNumber columns that the next lines read.
            DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
            // Rows[0] requires at least one building, so an empty table throws here before any
            // file is written; Convert.ToInt16 also throws for values above 32767.
            int first_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[0]["BuildingClientNumber"]);
            // The state later selects the student state-ID column used in the students query.
            string state = GetState(yearXXYY, myConnection);
            // Must run while dt_buildings still holds the raw building list, because the width is
            // derived from the length of the BuildingNumber values.
            int LPAD_length = GetLPADLength(first_bldg_client_num, dt_buildings);
            // This list is built from preference keys of the form RenLearn_STAR_<number> and feeds
            // only the students query; the loop below builds a separate list from
            // RenLearn_STAR_included_<number> keys for the other files.
            string db_buildings_in = GetBuildingsToInclude(dt_buildings, myConnection);
            dt_buildings.AcceptChanges();

            // Year-specific name of the static buildings table, queried for schools.csv.
            string fn_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            bool is_included = false;
            string db_nums_in = "";
            // Builds db_nums_in, a comma-separated list of the building numbers switched on for
            // this integration; e.g. buildings 7 and 12 both included give "7,12".
            for (int i = 0; i < dt_buildings.Rows.Count; i++) {
                int db_num = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
                string prefName = "RenLearn_STAR_included_" + db_num.ToString();
                // A preference that is missing or cannot be parsed counts as included: "true" is
                // passed as the default value, and if TryParse still fails, is_included is forced
                // to true, so only a value that parses as false drops a building.
                if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, prefName, "true", myConnection), out is_included)) {
                    is_included = true;
                }
                if (is_included) {
                    db_nums_in += db_num.ToString() + ",";
                }
            }
            // Removes the trailing comma; if no building is included, the list ends up empty.
            db_nums_in = db_nums_in.TrimEnd(',');


            // Maps each temp file path to its entry name in the zip; the same map drives the SFTP
            // upload and the temp-file cleanup after the archive is saved.
            Dictionary<string, string> dict_fn_labels = new Dictionary<string, string>();

            // The target folder must exist before zipFile.Save writes to the path built on the
            // next line.
            MakeSureExportDirectoryExists(IntegrationWorkingIn, myConnection);

            string exportFilePathAndName = GetExportPathAndFilename(yearXXYY, myConnection);

            // DotNetZip reads added files when Save is called, not when AddFile is called, so
            // every temp file must stay on disk until after Save.
            using (Ionic.Zip.ZipFile zipFile = new Ionic.Zip.ZipFile()) {

                #region schools.csv
                string fileNameOnServer = "schools.csv";
                // GetTempFileName creates an empty, uniquely named file in the system temp folder
                // and returns its path; FileMode.Create on the next line reopens it and truncates
                // it.
                string fileNameOnDisk = Path.GetTempFileName();
                // Each section opens its own writer and closes it before AddFile, so the content
                // is on disk before the zip reads it during Save.
                StreamWriter w_s_category = new StreamWriter(new FileStream(fileNameOnDisk, FileMode.Create));
                // dt_buildings is reassigned here to the schools result, so every later builder
                // loops over these rows. They hold only the included buildings, with the number
                // available as the zero-padded text column Unique School Number; e.g.
                // BuildingNumber 7 with width 3 becomes "007".
                dt_buildings = RunSqlQuerywithDataTable(
                    "SELECT " +
                    "LPAD(BuildingNumber," + LPAD_length + ",'0') AS 'Unique School Number', " +
                    "BuildingName AS 'Full School Name', " +
                    "'' AS 'Lowest Endrolled Grade', " +
                    "'' AS 'Highest Enrolled Grade', " +
                    "'' AS 'State School Number', " +
                    "'' AS 'School Short Name', " +
                    "'' AS 'Address 1', " +
                    "'' AS 'Address 2', " +
                    "'' AS 'City', 'MN' AS 'State', " +
                    "'' AS 'Postal Code', " +
                    "'USA' AS 'Country Code', " +
                    "'' AS 'Region or Zone Code' " +
                    "FROM " + fn_buildings + " " +
                    "WHERE DbBuildingNumber IN (" + db_nums_in + ");", myConnection);
                // A copy goes to the writer so that dt_buildings stays intact for the later loops;
                // the dt_buildings_category variable is then reused for each following section's
                // result.
                DataTable dt_buildings_category = dt_buildings.Copy();
                SpillDataTableToWriter(dt_buildings_category, w_s_category, ",");
                w_s_category.Close();
                // AddFile would otherwise name the entry after the temp path; setting FileName
                // stores it in the archive under the plain CSV name.
                zipFile.AddFile(fileNameOnDisk).FileName = fileNameOnServer;
                // Keys are temp paths, which GetTempFileName makes unique, so Add cannot meet a
                // duplicate key here.
                dict_fn_labels.Add(fileNameOnDisk, fileNameOnServer);
                #endregion

                #region school-year.csv
                // The entry names written into the zip are the strings assigned to
                // fileNameOnServer, which differ in spacing and case from the region labels, e.g.
                // "school year.csv" and "School Term.csv".
                fileNameOnServer = "school year.csv";
                fileNameOnDisk = Path.GetTempFileName();
                StreamWriter w_SchoolYearCategory = new StreamWriter(new FileStream(fileNameOnDisk, FileMode.Create));
                // The school year query is built from the padded rows now held in dt_buildings.
                dt_buildings_category = RunSqlQuerywithDataTable(
                    "" +
                    GetClientSchoolYear(yearXXYY, first_bldg_client_num, dt_buildings, db_nums_in), myConnection);
                SpillDataTableToWriter(dt_buildings_category, w_SchoolYearCategory, ",");
                w_SchoolYearCategory.Close();
                zipFile.AddFile(fileNameOnDisk).FileName = fileNameOnServer;
                dict_fn_labels.Add(fileNameOnDisk, fileNameOnServer);
                #endregion

                #region school-term.csv
                fileNameOnServer = "School Term.csv";
                fileNameOnDisk = Path.GetTempFileName();
                StreamWriter w_SchoolTermCategory = new StreamWriter(new FileStream(fileNameOnDisk, FileMode.Create));
                dt_buildings_category = RunSqlQuerywithDataTable(
                    "" +
                    GetClientSchoolTerm(yearXXYY, first_bldg_client_num, dt_buildings, db_nums_in, LPAD_length), myConnection);
                SpillDataTableToWriter(dt_buildings_category, w_SchoolTermCategory, ",");
                w_SchoolTermCategory.Close();
                zipFile.AddFile(fileNameOnDisk).FileName = fileNameOnServer;
                dict_fn_labels.Add(fileNameOnDisk, fileNameOnServer);
                #endregion

                #region personnel.csv
                fileNameOnServer = "personnel.csv";
                fileNameOnDisk = Path.GetTempFileName();
                StreamWriter w_PersonnelCategory = new StreamWriter(new FileStream(fileNameOnDisk, FileMode.Create));
                // Personnel rows are filtered by matching db_nums_in against the teacher-building
                // link table.
                dt_buildings_category = RunSqlQuerywithDataTable(
                    "" +
                        GetClientPersonnelQuery
                        (yearXXYY, first_bldg_client_num, dt_buildings, db_nums_in), myConnection);
                // Staff passwords come back encrypted; false selects the Staff Password column and
                // the teacher key. This must run before SpillDataTableToWriter so the CSV holds
                // the decrypted text.
                DecryptPasswords(dt_buildings_category, false, yearXXYY, myConnection);
                SpillDataTableToWriter(dt_buildings_category, w_PersonnelCategory, ",");
                w_PersonnelCategory.Close();
                zipFile.AddFile(fileNameOnDisk).FileName = fileNameOnServer;
                dict_fn_labels.Add(fileNameOnDisk, fileNameOnServer);
                #endregion

                #region course.csv
                fileNameOnServer = "course.csv";
                fileNameOnDisk = Path.GetTempFileName();
                StreamWriter w_CourseCategory = new StreamWriter(new FileStream(fileNameOnDisk, FileMode.Create));
                dt_buildings_category = RunSqlQuerywithDataTable(
                    "" +
                    GetClientCoursesQuery
                    (yearXXYY, first_bldg_client_num, dt_buildings), myConnection);
                SpillDataTableToWriter(dt_buildings_category, w_CourseCategory, ",");
                w_CourseCategory.Close();
                zipFile.AddFile(fileNameOnDisk).FileName = fileNameOnServer;
                dict_fn_labels.Add(fileNameOnDisk, fileNameOnServer);
                #endregion

                #region class.csv
                fileNameOnServer = "class.csv";
                fileNameOnDisk = Path.GetTempFileName();
                StreamWriter w_ClassCategory = new StreamWriter(new FileStream(fileNameOnDisk, FileMode.Create));
                dt_buildings_category = RunSqlQuerywithDataTable(
                    "" +
                    GetClientClassQuery
                    (yearXXYY, first_bldg_client_num, dt_buildings), myConnection);
                SpillDataTableToWriter(dt_buildings_category, w_ClassCategory, ",");
                w_ClassCategory.Close();
                zipFile.AddFile(fileNameOnDisk).FileName = fileNameOnServer;
                dict_fn_labels.Add(fileNameOnDisk, fileNameOnServer);
                #endregion

                #region classroster.csv
                fileNameOnServer = "classroster.csv";
                fileNameOnDisk = Path.GetTempFileName();
                StreamWriter w_ClassRosterCategory = new StreamWriter(new FileStream(fileNameOnDisk, FileMode.Create));
                dt_buildings_category = RunSqlQuerywithDataTable(
                    "" +
                    GetClientClassRosterQuery
                    (yearXXYY, first_bldg_client_num, dt_buildings, LPAD_length), myConnection);
                SpillDataTableToWriter(dt_buildings_category, w_ClassRosterCategory, ",");
                w_ClassRosterCategory.Close();
                zipFile.AddFile(fileNameOnDisk).FileName = fileNameOnServer;
                dict_fn_labels.Add(fileNameOnDisk, fileNameOnServer);
                #endregion

                #region students.csv
                fileNameOnServer = "students.csv";
                fileNameOnDisk = Path.GetTempFileName();
                StreamWriter w_StudentsCategory = new StreamWriter(new FileStream(fileNameOnDisk, FileMode.Create));
                // The students query filters with db_buildings_in from GetBuildingsToInclude
                // rather than db_nums_in, and also takes the state for the state-ID column.
                dt_buildings_category = RunSqlQuerywithDataTable(
                    StudentsQuery(dt_buildings, LPAD_length, state, db_buildings_in, yearXXYY, myConnection, first_bldg_client_num), myConnection);
                // true selects the Student Password column and the student key.
                DecryptPasswords(dt_buildings_category, true, yearXXYY, myConnection);
                SpillDataTableToWriter(dt_buildings_category, w_StudentsCategory, ",");
                w_StudentsCategory.Close();
                zipFile.AddFile(fileNameOnDisk).FileName = fileNameOnServer;
                dict_fn_labels.Add(fileNameOnDisk, fileNameOnServer);
                #endregion

                #region classstaff.csv
                fileNameOnServer = "classstaff.csv";
                fileNameOnDisk = Path.GetTempFileName();
                StreamWriter w_ClassStaffCategory = new StreamWriter(new FileStream(fileNameOnDisk, FileMode.Create));
                dt_buildings_category = RunSqlQuerywithDataTable(
                    "" +
                    GetClientClassStaffQuery
                    (yearXXYY, first_bldg_client_num, dt_buildings, LPAD_length), myConnection);
                SpillDataTableToWriter(dt_buildings_category, w_ClassStaffCategory, ",");
                w_ClassStaffCategory.Close();
                zipFile.AddFile(fileNameOnDisk).FileName = fileNameOnServer;
                dict_fn_labels.Add(fileNameOnDisk, fileNameOnServer);
                #endregion

                #region schoolprogram.csv
                fileNameOnServer = "Schoolprogram.csv";
                fileNameOnDisk = Path.GetTempFileName();
                StreamWriter w_SchoolProgramCategory = new StreamWriter(new FileStream(fileNameOnDisk, FileMode.Create));
                // The school program section produces one constant SPED row per building, with no
                // table lookup.
                dt_buildings_category = RunSqlQuerywithDataTable(
                    "" +
                    GetClientSchoolProgramQuery
                    (yearXXYY, first_bldg_client_num, dt_buildings, LPAD_length), myConnection);
                SpillDataTableToWriter(dt_buildings_category, w_SchoolProgramCategory, ",");
                w_SchoolProgramCategory.Close();
                zipFile.AddFile(fileNameOnDisk).FileName = fileNameOnServer;
                dict_fn_labels.Add(fileNameOnDisk, fileNameOnServer);
                #endregion

                // The archive is written only now: until this line no zip exists at
                // exportFilePathAndName, and each temp file is read during this call.
                zipFile.Save(exportFilePathAndName);
            } // using

            // Runs after Save, so both the zip and the temp files named in dict_fn_labels exist
            // when the upload reads them.
            if (ftp_creds.isFtpEnabled == true) {
                SFTP_Exports.UploadFilesToSFTPServer(yearXXYY, myConnection, ftp_creds, IntegrationWorkingIn, dict_fn_labels, exportFilePathAndName);
            }

            // CRITICAL: MUST be able to delete files out of the temp directory!
            List<string> keys = new List<string>(dict_fn_labels.Keys);
            // The keys are the temp paths; FileInfo.Delete does not throw when a file is already
            // gone. If anything above throws, this loop is not reached and the temp files stay in
            // the temp folder.
            foreach (String f_fullname in keys) {
                FileInfo fi = new FileInfo(f_fullname);
                fi.Delete();
            }

            // Returns the physical path of the saved zip, the same value GetExportPathAndFilename
            // computes.
            return exportFilePathAndName;
        }

        /// <summary>
        /// Retrieves the SQL string for the Students.csv category.
        /// </summary>
        ///
        /// <param name="dt_buildings">
        /// DataTable containing the buildings in the district.
        /// </param>
        /// <param name="LPAD_length">
        /// The length to pad the BuildingNumber to.
        /// </param>
        /// <param name="state">
        /// The state of the district.
        /// </param>
        /// <param name="db_buildings_in">
        /// Database building numbers of buildings to include in the query.
        /// </param>
        /// <param name="yearXXYY">
        /// UpdateYear of export.
        /// </param>
        /// <param name="myConnection">
        /// The active connection to the nugget db.
        /// </param>
        /// <param name="first_bldg_client_num">
        /// (Unused) First building's client number.
        /// </param>
        ///
        /// <returns>
        /// The data.
        /// </returns>
        protected string StudentsQuery(DataTable dt_buildings, int LPAD_length, string state, string db_buildings_in, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int first_bldg_client_num)
        {
            // A pass-through that keeps the default students builder in its own method.
            return (Default_StudentsQuery(dt_buildings, LPAD_length, state, db_buildings_in, yearXXYY, myConnection, first_bldg_client_num));
        }
        /// <summary>
        /// the default retrieval given a the standard table structure
        /// </summary>
        ///
        /// <param name="dt_buildings">
        /// DataTable containing the buildings in the district.
        /// </param>
        /// <param name="LPAD_length">
        /// The length to pad the BuildingNumber to.
        /// </param>
        /// <param name="state">
        /// The state of the district.
        /// </param>
        /// <param name="db_buildings_in">
        /// Database building numbers of buildings to include in the query.
        /// </param>
        /// <param name="yearXXYY">
        /// UpdateYear of export.
        /// </param>
        /// <param name="myConnection">
        /// The active connection to the nugget db.
        /// </param>
        /// <param name="first_bldg_client_num">
        /// (Unused) First building's client number.
        /// </param>
        ///
        /// <returns>
        /// The data.
        /// </returns>
        protected string Default_StudentsQuery(DataTable dt_buildings, int LPAD_length, string state, string db_buildings_in, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int first_bldg_client_num)
        {
            // The students table is year-specific; the three contact tables use fixed names with
            // no year.
            string fn_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string fn_ScrStudent = "StuContactRef";
            string fn_ScrFamily = "Contacts";
            string fn_ScrOther = "StuContactRefOther";
            // getStateIDColumn returns a column expression chosen by the state, which is placed
            // directly in the select list as the State Student Number.
            string isa_col = DalmeVia.Utilities.getStateIDColumn(state);
            string asOfFallYear = GetYearAsOfFall(yearXXYY);

            // Grade Level turns grades 1 to 12 into two digits (3 gives "03"); any other grade is
            // mapped from KindergartenGroup, where 0 to 6 give KG, KA, KB, KC, KD, EC and HK, and
            // anything else gives "Kindergarten". Ethnicity gives M when the five flags sum above
            // 6, e.g. two flags at 2 and three at 1 sum to 7. Otherwise the first flag equal to 2
            // decides, checked in the order Asian or PacificIslander, Black, Indian, White, with W
            // as the fallback. Dob 2005-03-09 becomes 03/09/2005.
            return ("SELECT " +
                    "s.StudentID AS 'Student id number', " +
                    "s.FirstName AS 'Firstname', " +
                    "IFNULL(s.MiddleName,'') AS 'MiddleName', " +
                    "s.LastName AS 'Lastname', " +
                    "LPAD(s.BuildingNumber," + LPAD_length + ",'0') AS 'Unique School Number', " +
                    "(CASE " +
                    "WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') " +
                    "WHEN s.KindergartenGroup = 6 THEN 'HK' " +
                    "WHEN s.KindergartenGroup = 5 THEN 'EC' " +
                    "WHEN s.KindergartenGroup = 4 THEN 'KD' " +
                    "WHEN s.KindergartenGroup = 3 THEN 'KC' " +
                    "WHEN s.KindergartenGroup = 2 THEN 'KB' " +
                    "WHEN s.KindergartenGroup = 1 THEN 'KA' " +
                    "WHEN s.KindergartenGroup = 0 THEN 'KG' " +
                    "ELSE 'Kindergarten' " +
                    "END) AS 'Grade Level', " +
                    // YYYY-MM-DD -> MM/DD/YYYY
                    "IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob', " +
                    "s.gender AS 'Gender', " +
                    isa_col + " AS 'State Student Number (ID)', " +
                    "'' AS 'Preferred First Name', " +
                    "'A' AS 'Enrollment Status', " +
                    "(CASE WHEN" +
                    "(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 " +
                    "THEN 'M' " +
                    "WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 " +
                    "THEN 'A' " +
                    "WHEN scro.EthnicityBlack = 2 " +
                    "THEN 'B' " +
                    "WHEN scro.EthnicityIndian = 2 " +
                    "THEN 'I' " +
                    "WHEN scro.EthnicityWhite = 2 " +
                    "THEN 'W' " +
                    "ELSE 'W' " +
                    "END) AS 'Ethnicity', " +
                    "scro.Username AS 'Student Username', " +
                    "scro.StudentPassword AS 'Student Password' " +
                "FROM " + fn_Students + " s " +
                "JOIN " + fn_ScrStudent + " scr ON scr.StuRefNum = s.StuRefNum " + "AND scr.RecordType = 1 " +
                "JOIN " + fn_ScrFamily + " c ON c.FamRefNum = scr.FamRefNum " +
                "JOIN " + fn_ScrOther + " scro ON scro.StuRefNum = s.StuRefNum " +
                "WHERE s.IsMember = 1 " +
                "AND s.Grade != 98 " +
                " AND s.DbBuildingNumber IN (" + db_buildings_in + ") " +
                "GROUP BY s.StudentID");
        }

        /// <summary>
        /// Retrieves the SQL String for school year.csv.
        /// </summary>
        ///
        /// <param name="yearXXYY">
        /// UpdateYear of export.
        /// </param>
        /// <param name="first_bldg_client_num">
        /// First building's client number.
        /// </param>
        /// <param name="dt_buildings">
        /// DataTable containing the buildings in the district.
        /// </param>
        ///
        /// <returns>
        /// The data.
        /// </returns>
        protected string GetClientSchoolYear(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, string SQL_buildings_in)
        {
            // Forwards to SQL_School_Year_Query; dt_buildings here is the padded schools result.
            return(SQL_School_Year_Query(yearXXYY, dt_buildings, SQL_buildings_in));
        }
        
        /// <summary>
        /// Builds the SQL query string for school year.csv
        /// </summary>
        /// 
        /// <param name="yearXXYY"></param>
        /// <param name="dt_buildings"></param>
        /// 
        /// <returns></returns>
        protected string SQL_School_Year_Query(string yearXXYY, DataTable dt_buildings, string SQL_buildings_in)
        {
            // Builds one SELECT per building, joined by UNION: the first building starts the
            // string and each later one is prefixed with " UNION ".
            string sql = "";
            string fn_sysinfo_TermDates;
            string fn_static_Terms = "Static_Terms";

            string asOfFallYear = GetYearAsOfFall(yearXXYY);
            // The spring year is the fall year plus one: "1213" gives fall "2012" and spring
            // "2013", so Description reads "2012-2013SY".
            string asOfSpringYear = (Convert.ToInt32(asOfFallYear) + 1).ToString();

            foreach (DataRow r in dt_buildings.Rows) {
                // Convert.ToInt32 strips the padding back off ("007" gives 7), because the
                // per-building table name is built from an integer building number.
                fn_sysinfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, Convert.ToInt32(r["Unique School Number"].ToString()));
                if (!string.IsNullOrEmpty(sql)) {
                    sql += " UNION ";
                }
                // Only term code 1 is read here, while the term file takes every other code. Dates
                // use %c/%e/%Y, so 2012-09-04 becomes 9/4/2012 with no leading zeros. The selected
                // values carry no building number, so buildings with identical dates collapse to a
                // single row under UNION.
                sql += "SELECT '" + asOfFallYear + "' AS 'Unique School Year ID', " +
                "CONCAT('" + asOfFallYear + "', '-', '" + asOfSpringYear + "', 'SY') AS 'Description', " +
                "IFNULL(Date_Format(td.StartDate, '%c/%e/%Y'), '') AS 'start_date', " +
                "IFNULL(Date_Format(td.EndDate, '%c/%e/%Y'), '') AS 'end_date' " +
                "FROM " + fn_sysinfo_TermDates + " td " +
                "JOIN " + fn_static_Terms + " tc ON tc.TermCode = td.TermCode " +
                "WHERE tc.TermCode = 1";
            }
            return sql;
        }

        /// <summary>
        /// Retrieves the SQL String of the schools table
        /// that defines the school periods
        /// </summary>
        ///
        /// <param name="yearXXYY">
        /// UpdateYear of export.
        /// </param>
        /// <param name="first_bldg_client_num">
        /// First building's client number.
        /// </param>
        /// <param name="dt_buildings">
        /// DataTable containing the buildings in the district.
        /// </param>
        /// <param name="LPAD_length">
        /// The length to pad the BuildingNumber to.
        /// </param>
        ///
        /// <returns>
        /// The data.
        /// </returns>
        protected string GetClientSchoolTerm(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, string SQL_buildings_in, int LPAD_length)
        {
            // Forwards to SQL_School_Term_Query with the padding width, so each row repeats the
            // school number in the schools.csv format.
            return (SQL_School_Term_Query(yearXXYY, LPAD_length, dt_buildings, SQL_buildings_in));
        }

        /// <summary>
        /// Builds the SQL query string for school-term.csv
        /// </summary>
        /// 
        /// <param name="yearXXYY"></param>
        /// <param name="LPAD_length"></param>
        /// <param name="dt_buildings"></param>
        /// 
        /// <returns></returns>
        protected string SQL_School_Term_Query(string yearXXYY, int LPAD_length, DataTable dt_buildings, string SQL_buildings_in)
        {
            string sql = "";
            string fn_sysinfo_TermDates;
            string fn_static_Terms = "Static_Terms";

            string asOfFallYear = GetYearAsOfFall(yearXXYY);

            foreach (DataRow r in dt_buildings.Rows) {
                // The padded text from the schools result, e.g. "007", reused as-is in the SELECT.
                string buildingNumber = r["Unique School Number"].ToString();
                fn_sysinfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, Convert.ToInt32(r["Unique School Number"].ToString()));
                if (!string.IsNullOrEmpty(sql)) {
                    sql += " UNION ";
                }
                // Gives one row per term code other than 1 in each building's term-dates table,
                // keyed by the padded school number and the fall year. LPAD leaves an already
                // padded value such as '007' unchanged at width 3.
                sql += "SELECT LPAD('" + buildingNumber + "'," + LPAD_length + ",'0') AS 'Unique School Number', " +
                "'" + asOfFallYear + "' AS 'Unique School Year ID', " +
                "td.TermCode AS 'SchoolPeriodID', " +
                "tc.TermCodeDesc AS 'SchoolPeriodDescription', " +
                "IFNULL(Date_Format(td.StartDate, '%c/%e/%Y'), '') AS 'School Period Start_Date', " +
                "IFNULL(Date_Format(td.EndDate, '%c/%e/%Y'), '') AS 'School Period End_Date' " +
                "FROM " + fn_sysinfo_TermDates + " td " +
                "JOIN " + fn_static_Terms + " tc ON tc.TermCode = td.TermCode " +
                "WHERE tc.TermCode <> 1";
            }
            return sql;
        }

        /// <summary>
        /// Forwards to SQL_Personnel_Query; SQL_buildings_in is the db_nums_in list from
        /// CreateExport.
        /// </summary>
        protected string GetClientPersonnelQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, string SQL_buildings_in)
        {
            return (SQL_Personnel_Query(yearXXYY, dt_buildings, SQL_buildings_in));
        }

        /// <summary>
        /// Builds the SQL query string for personnel.csv
        /// </summary>
        /// 
        /// <param name="yearXXYY"></param>
        /// <param name="dt_buildings"></param>
        /// 
        /// <returns></returns>
        protected string SQL_Personnel_Query(string yearXXYY, DataTable dt_buildings, string SQL_buildings_in)
        {
            string sql = "";

            string fn_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string fn_Teachers_Buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

            string asOfFallYear = GetYearAsOfFall(yearXXYY);


            // Two passes build the same SELECT with different HAVING clauses and join them by
            // UNION. The first keeps teachers linked to more than one listed building, the second
            // those linked to exactly one, so together they cover every teacher with at least one
            // link among the listed buildings.
            for (int i = 0; i < 2; i++) {
                if (!string.IsNullOrEmpty(sql)) {
                    sql += " UNION ";
                }
                // Staff IDs are T plus the teacher number padded to three digits, so teacher 5
                // gives "T005", the same form classstaff.csv uses. GROUP BY TeacherNumber leaves
                // one row per teacher, so a teacher in several buildings gets a single row whose
                // school number comes from one of the matched links. COUNT(*) counts only the
                // links that passed the WHERE filter.
                sql += "SELECT " +
                    "CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS 'Staff ID Number', " +
                    "t.FirstName AS 'Firstname', " +
                    "'' AS 'MiddleName', " +
                    "t.LastName AS 'Lastname', " +
                    "LPAD(tb.BuildingNumber, 3, '0') AS 'Unique School Number', " +
                    "'T' AS 'position', " +
                    "'' AS 'Gender', " +
                    "IFNULL(t.FileFolder, '') AS 'State Staff Number (ID)', " +
                    "t.FirstName AS 'Preferred First Name', " +
                    "t.UserName AS 'Staff UserName', " +
                    "t.TeacherPassword AS 'Staff Password', " +
                    "t.Email AS 'email' " +
                    "FROM " + fn_Teachers + " t " +
                    "JOIN " + fn_Teachers_Buildings + " tb ON tb.TeacherNumber = t.TeacherNumber " +
                    "WHERE t.Teacher != '' " +
                    "AND t.LastName != '' " +
                    "AND t.FirstName != '' " +
                    "AND tb.BuildingNumber IN (" + SQL_buildings_in + ") " +
                    "GROUP BY t.TeacherNumber ";
                // i is 0 only on the first pass; the HAVING clause has to follow GROUP BY
                // directly, which is why it is appended after the shared text.
                if (i == 0) {
                    sql += "HAVING COUNT(*) > 1 ";
                }
                else {
                    sql += "HAVING COUNT(*) = 1 ";
                }

            }


            return sql;
        }

        protected string GetClientCoursesQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings)
        {
            // Forwards to SQL_Courses_Query with the padded schools rows.
            return (SQL_Courses_Query(yearXXYY, dt_buildings));
        }

        protected string SQL_Courses_Query(string yearXXYY, DataTable dt_buildings)
        {
            string sql = "";
            string fn_CourseSections, fn_sysinfo_TermDates, fn_Courses;
            string fn_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string fn_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string asOfFallYear = GetYearAsOfFall(yearXXYY);

            /// add rows by building
            foreach (DataRow r in dt_buildings.Rows) {
                // buildingNumber is the padded text. It is used as literal text inside LPAD and
                // unquoted in the WHERE comparisons, where MySQL reads "007" as the number 7.
                string buildingNumber = r["Unique School Number"].ToString();
                fn_sysinfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, Convert.ToInt32(buildingNumber));
                fn_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, Convert.ToInt32(buildingNumber));
                fn_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, Convert.ToInt32(buildingNumber));

                if (!string.IsNullOrEmpty(sql)) {
                    sql += " UNION ";
                }
                // Unique Course ID is the building padded to three digits plus the course number
                // padded to four, so building 7 and course 42 give "0070042". A course is listed
                // only if a member student of this building, not grade 98, is scheduled into one
                // of its sections that has a term, a period other than 255 and a teacher. Each
                // such student yields a row, and UNION across buildings drops exact duplicates.
                sql += "SELECT " +
                    "CONCAT(LPAD('" + buildingNumber + "', 3, '0'), LPAD(c.CourseNum, 4, '0')) AS 'Unique Course ID', " +
                    "LPAD('" + buildingNumber + "', 3, '0') AS 'Unique School Number', " +
                    "c.CourseName AS 'course_name' " +
                    "FROM " + fn_CourseSections + " cs " +
                    "JOIN " + fn_Courses + " c ON c.CourseNum = cs.Coursenum " +
                    "JOIN " + fn_ScheduleGrades + " sg ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                    "JOIN " + fn_Students + " s ON s.StuRefNum = sg.StuRefNum " +
                    "WHERE c.CourseName != '' " +
                    "AND cs.TermCode != 0 " +
                    "AND cs.Period != 255 " +
                    "AND cs.TermCode IS NOT NULL " +
                    "AND cs.Period IS NOT NULL " +
                    "AND cs.Teacher != '' " +
                    "AND s.Grade != 98 " +
                    "AND s.IsMember = 1 " +
                    "AND s.BuildingNumber = " + buildingNumber + " " +
                    "AND s.DbBuildingNumber = " + buildingNumber + " ";
            }
            return sql;
        }

        protected string GetClientClassQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings)
        {
            // Forwards to SQL_Class_Query.
            return (SQL_Class_Query(yearXXYY, dt_buildings));
        }

        protected string SQL_Class_Query(string yearXXYY, DataTable dt_buildings)
        {
            string sql = "";
            string fn_CourseSections, fn_sysinfo_TermDates, fn_Courses;
            string fn_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string fn_static_Terms = "Static_Terms";
            string fn_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string fn_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string asOfFallYear = GetYearAsOfFall(yearXXYY);

            /// add rows by building
            foreach (DataRow r in dt_buildings.Rows) {
                string buildingNumber = r["Unique School Number"].ToString();
                fn_sysinfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, Convert.ToInt32(buildingNumber));
                fn_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, Convert.ToInt32(buildingNumber));
                fn_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, Convert.ToInt32(buildingNumber));

                if (!string.IsNullOrEmpty(sql)) {
                    sql += " UNION ";
                }
                // Section IDs extend the course ID with a two-digit section, so course 42, section
                // 3 in building 7 gives "007004203"; the course ID column equals course.csv's
                // Unique Course ID so the two files link. Unlike the courses query, the teacher
                // filter reads Teacher from the teacher table joined on cs.Teacher, so a section
                // whose teacher number has no teacher row is dropped.
                sql += "SELECT " +
                    "CONCAT(LPAD('" + buildingNumber + "', 3, '0'), LPAD(c.CourseNum, 4, '0'), LPAD(cs.SectionID, 2, '0')) AS 'Unique Section ID', " +
                    "LPAD('" + buildingNumber + "', 3, '0') AS 'Unique School Number', " +
                    "CONCAT(LPAD('" + buildingNumber + "', 3, '0'), LPAD(c.CourseNum, 4, '0')) AS 'course ID', " +
                    "st.TermCodeDescShort AS 'Term Duration' " +

                    "FROM " + fn_CourseSections + " cs " +
                    "JOIN " + fn_Courses + " c ON c.CourseNum = cs.Coursenum " +
                    "JOIN " + fn_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
                    "JOIN " + fn_static_Terms + " st ON st.TermCode = cs.TermCode " +
                    "JOIN " + fn_ScheduleGrades + " sg ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                    "JOIN " + fn_Students + " s ON s.StuRefNum = sg.StuRefNum " +
                    "WHERE c.CourseName != '' " +
                    "AND cs.TermCode != 0 " +
                    "AND cs.Period != 255 " +
                    "AND cs.TermCode IS NOT NULL " +
                    "AND cs.Period IS NOT NULL " +
                    "AND t.Teacher != '' " +
                    "AND s.Grade != 98 " +
                    "AND s.IsMember = 1 " +
                    "AND s.BuildingNumber = " + buildingNumber + " " +
                    "AND s.DbBuildingNumber = " + buildingNumber + " ";
            }
            return sql;
        }

        protected string GetClientClassRosterQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, int LPAD_length)
        {
            // Forwards to SQL_Class_Roster_Query with the padding width.
            return (SQL_Class_Roster_Query(yearXXYY, dt_buildings, LPAD_length));
        }

        protected string SQL_Class_Roster_Query(string yearXXYY, DataTable dt_buildings, int LPAD_length)
        {
            string sql = "";
            string fn_CourseSections, fn_Courses;
            string fn_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string fn_ScrOther = "StuContactRefOther";
            string fn_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string fn_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string fn_static_Terms = "Static_Terms";
            string asOfFallYear = GetYearAsOfFall(yearXXYY);



            /// add rows by building
            foreach (DataRow r in dt_buildings.Rows) {
                string buildingNumber = r["Unique School Number"].ToString();

                fn_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, Convert.ToInt32(buildingNumber));
                fn_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, Convert.ToInt32(buildingNumber));
                if (!string.IsNullOrEmpty(sql)) {
                    sql += " UNION ";
                }
                // Gives one row per scheduled student and section. The section and course IDs use
                // the same three- and four-digit scheme as class.csv, while Unique School Number
                // uses LPAD_length like schools.csv. The StuContactRefOther join keeps only
                // students with a row there, a table students.csv also joins; term, period,
                // teacher, grade and membership filters match class.csv.
                sql += "SELECT " +
                    "CONCAT(LPAD('" + buildingNumber + "', 3, '0'), LPAD(c.CourseNum, 4, '0'), LPAD(cs.SectionID, 2, '0')) AS 'Unique Section ID', " +
                    "s.StudentID AS 'Student ID Number', " +
                    "LPAD('" + buildingNumber + "', " + LPAD_length + ", '0') AS 'Unique School Number', " +
                    "CONCAT(LPAD('" + buildingNumber + "', 3, '0'), LPAD(c.CourseNum, 4, '0')) AS 'course id', " +
                    "st.TermcodeDescShort AS 'Term Duration' " +

                    "FROM " + fn_Students + " s " +
                    "JOIN " + fn_ScrOther + " scro ON scro.StuRefNum = s.StuRefNum " +
                    "JOIN " + fn_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum " +
                    "JOIN " + fn_Courses + " c ON c.CourseNum = sg.Courses " +
                    "JOIN " + fn_CourseSections + " cs ON cs.SectionID = sg.Sections AND cs.CourseNum = sg.Courses " +
                    "JOIN " + fn_static_Terms + " st ON st.TermCode = cs.TermCode " +
                    "JOIN " + fn_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
                    "WHERE s.BuildingNumber = " + buildingNumber + " " +
                    "AND s.DbBuildingnumber = " + buildingNumber + " " +
                    "AND s.grade != 98 " +
                    "AND s.ismember = 1 " +
                    "AND cs.TermCode != 0 " +
                    "AND cs.Period != 255 " +
                    "AND cs.TermCode IS NOT NULL " +
                    "AND cs.Period IS NOT NULL " +
                    "AND t.Teacher != '' ";
            }
            return sql;
        }

        protected string GetClientClassStaffQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, int LPAD_length)
        {
            // Forwards to SQL_Class_Staff_Query.
            return (SQL_Class_Staff_Query(yearXXYY, dt_buildings, LPAD_length));
        }

        protected string SQL_Class_Staff_Query(string yearXXYY, DataTable dt_buildings, int LPAD_length)
        {
            string sql = "";
            string fn_CourseSections, fn_Courses;
            string fn_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string fn_ScrOther = "StuContactRefOther";
            string fn_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string fn_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string fn_static_Terms = "Static_Terms";
            string asOfFallYear = GetYearAsOfFall(yearXXYY);

            /// add rows by building
            foreach (DataRow r in dt_buildings.Rows) {
                string buildingNumber = r["Unique School Number"].ToString();

                fn_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, Convert.ToInt32(buildingNumber));
                fn_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, Convert.ToInt32(buildingNumber));
                if (!string.IsNullOrEmpty(sql)) {
                    sql += " UNION ";
                }
                // Links each section to its teacher using the personnel Staff ID form, so teacher
                // 5 gives "T005". The joins start from students, so a section appears only if a
                // listed student is scheduled in it, and the row repeats once per student; UNION
                // across buildings removes exact duplicates.
                sql += "SELECT " +
                    "CONCAT(LPAD('" + buildingNumber + "', 3, '0'), LPAD(c.CourseNum, 4, '0'), LPAD(cs.SectionID, 2, '0')) AS 'Unique Section ID', " +
                    "CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS 'Staff ID Number', " +
                    "LPAD('" + buildingNumber + "', " + LPAD_length + ", '0') AS 'Unique School Number', " +
                    "CONCAT(LPAD('" + buildingNumber + "', 3, '0'), LPAD(c.CourseNum, 4, '0')) AS 'course id', " +
                    "st.TermcodeDescShort AS 'Term Duration' " +

                    "FROM " + fn_Students + " s " +
                    "JOIN " + fn_ScrOther + " scro ON scro.StuRefNum = s.StuRefNum " +
                    "JOIN " + fn_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum " +
                    "JOIN " + fn_Courses + " c ON c.CourseNum = sg.Courses " +
                    "JOIN " + fn_CourseSections + " cs ON cs.SectionID = sg.Sections AND cs.CourseNum = sg.Courses " +
                    "JOIN " + fn_static_Terms + " st ON st.TermCode = cs.TermCode " +
                    "JOIN " + fn_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
                    "WHERE s.BuildingNumber = " + buildingNumber + " " +
                    "AND s.DbBuildingnumber = " + buildingNumber + " " +
                    "AND s.grade != 98 " +
                    "AND s.ismember = 1 " +
                    "AND cs.TermCode != 0 " +
                    "AND cs.Period != 255 " +
                    "AND cs.TermCode IS NOT NULL " +
                    "AND cs.Period IS NOT NULL " +
                    "AND t.Teacher != '' ";
            }
            return sql;
        }

        protected string GetClientSchoolProgramQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, int LPAD_length)
        {
            // Forwards to SQL_School_Program_Query.
            return (SQL_School_Program_Query(yearXXYY, dt_buildings, LPAD_length));
        }

        protected string SQL_School_Program_Query(string yearXXYY, DataTable dt_buildings, int LPAD_length)
        {
            string sql = "";
            string fn_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string fn_Marss = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
            string asOfFallYear = GetYearAsOfFall(yearXXYY);

            /// add rows by building
            foreach (DataRow r in dt_buildings.Rows) {
                string buildingNumber = r["Unique School Number"].ToString();

                if (!string.IsNullOrEmpty(sql)) {
                    sql += " UNION ";
                }
                // A SELECT with no FROM returns one constant row, so each building contributes
                // exactly one SPED row; e.g. buildings "007" and "012" give two rows.
                sql += "SELECT " +
                    "'SPED' AS 'School Program ID', " +
                    "'Special Education' AS 'Description', " +
                    "LPAD('" + buildingNumber + "', " + LPAD_length + ", '0') AS 'Unique School Number' ";
            }
            return sql;
        }

        /// <summary>
        /// Retrieves the SQL String of the student-program-association.csv category.
        /// </summary>
        ///
        /// <returns>
        /// The data.
        /// </returns>
        protected string GetClientStudentProgramQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, int LPAD_length)
        {
            // Forwards to SQL_Student_Program_Query with the padded building rows.
            return (SQL_Student_Program_Query(yearXXYY, dt_buildings, LPAD_length));
        }

        protected string SQL_Student_Program_Query(string yearXXYY, DataTable dt_buildings, int LPAD_length)
        {
            string sql = "";
            string fn_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string fn_Marss = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
            string asOfFallYear = GetYearAsOfFall(yearXXYY);

            /// add rows by building
            foreach (DataRow r in dt_buildings.Rows) {
                string buildingNumber = r["Unique School Number"].ToString();

                if (!string.IsNullOrEmpty(sql)) {
                    sql += " UNION ";
                }
                // Gives one row per member student, not grade 98, in each building who has a Marss
                // row; the padded building text is compared unquoted to DbBuildingnumber.
                sql += "SELECT 'SPED' AS 'School Program ID', " +
                    "LPAD('" + buildingNumber + "', " + LPAD_length + ", '0') AS 'Unique School Number', " +
                    "s.StudentID AS 'StudentID Number' " +
                "FROM " + fn_Students + " s " +
                "JOIN " + fn_Marss + " marss ON marss.StuRefNum = s.StuRefNum " +
                "WHERE s.DbBuildingnumber = " + buildingNumber + " " +
                "AND s.grade != 98 " +
                "AND s.ismember = 1 ";
            }
            return sql;
        }

        #region enrollment
        /// <summary>
        /// Builds the SQL query string for enrollment.csv
        /// </summary>
        /// 
        /// <param name="yearXXYY">
        /// UpdateYear of export.
        /// </param>
        /// <param name="LPAD_length">
        /// The length to pad the BuildingNumber to.
        /// </param>
        /// <param name="first_bldg_client_num">
        /// First building's client number.
        /// </param>
        /// <param name="dt_buildings">
        /// DataTable containing the buildings in the district.
        /// </param>
        /// <param name="myConnection">
        /// The active connection to the nugget db.
        /// </param>
        /// 
        /// <returns></returns>
        protected DataTable OneBuildingEnrollmentQuery(string yearXXYY, int LPAD_length, int first_bldg_client_num, DataTable dt_buildings, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // Forwards to Default_OneBuildingEnrollmentQuery; unlike the SQL builders, this
            // returns the executed and decrypted table rather than a string.
            return (Default_OneBuildingEnrollmentQuery(yearXXYY, LPAD_length, first_bldg_client_num, dt_buildings, myConnection));
        }

            /// <summary>
            /// Builds the SQL query string for enrollment.csv
            /// </summary>
            /// 
            /// <param name="yearXXYY"></param>
            /// <param name="dt_buildings"></param>
            /// <param name="myConnection"></param>
            /// 
            /// <returns></returns>
            protected DataTable Default_OneBuildingEnrollmentQuery(string yearXXYY, int LPAD_length, int first_bldg_client_num, DataTable dt_buildings, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // Year-specific table names shared by every building; course and section tables are
            // resolved per building inside the loop.
            string fn_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string fn_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string fn_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string fn_ScrOther = "StuContactRefOther";

            string M_SQL = "";

            foreach (DataRow building in dt_buildings.Rows) {

                // Reads the raw BuildingNumber column, so dt_buildings must be the building list
                // from GetBuildings, not the padded schools result that the other builders take.
                int buildingNumber = Convert.ToInt32(building["BuildingNumber"]);
                string fn_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, buildingNumber);
                string fn_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, buildingNumber);

                // Each building after the first is prefixed with UNION, so all buildings come back
                // as one result set.
                if (M_SQL.Length > 0) { M_SQL += " UNION "; }
                // COURSEID pads the building to LPAD_length and UserCourseID to at least seven
                // characters, with GREATEST keeping longer IDs whole: building 7, width 3, course
                // 165 give "0070000165". CLASSID adds a two-digit section, a dash and yearXXYY, so
                // section 3 in "1213" gives "007000016503-1213". TID is T plus the unpadded
                // teacher number ("T5"). Only courses 165, 167 and 168 with a nonzero
                // CourseTermType, a nonzero grading scheme and a section above 0 are kept.
                M_SQL = M_SQL +
                "SELECT " +
                "s.StudentID AS 'SID', " +
                "scro.MarssAlternateID AS 'STATEDID', " +
                "s.FirstName AS 'SFIRST', " +
                "IFNULL(s.MiddleName,'') AS 'SMIDDLE', " +
                "s.LastName AS 'SLAST', " +
                "(CASE " +
                "WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') " +
                "WHEN s.KindergartenGroup = 6 THEN 'HK' " +
                "WHEN s.KindergartenGroup = 5 THEN 'EC' " +
                "WHEN s.KindergartenGroup = 4 THEN 'KD' " +
                "WHEN s.KindergartenGroup = 3 THEN 'KC' " +
                "WHEN s.KindergartenGroup = 2 THEN 'KB' " +
                "WHEN s.KindergartenGroup = 1 THEN 'KA' " +
                "WHEN s.KindergartenGroup = 0 THEN 'KG' " +
                "ELSE 'Kindergarten' " +
                "END) AS 'SGRADE', " +
                "s.Gender AS 'SGENDER', " +
                // YYYY-MM-DD -> MM/DD/YYYY
                "IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'SBIRTHDATE', " +
                "(CASE WHEN " +
                "(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 " +
                "THEN 'M'" +
                "WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 " +
                "THEN 'A'" +
                "WHEN scro.EthnicityBlack = 2 " +
                "THEN 'B'" +
                "WHEN scro.EthnicityIndian = 2 " +
                "THEN 'I'" +
                "WHEN scro.EthnicityWhite = 2 " +
                "THEN 'W'" +
                "ELSE 'W' " +
                "END) AS 'SRACE', " +
                "s.LanguageMn AS 'SLANGUAGE', " +
                "'' AS 'SCHARACTERISTICS', " +
                "scro.UserName AS 'SUSERNAME', " +
                "scro.StudentPassword AS 'SPASSWORD', " +
                "CONCAT(LPAD('" + buildingNumber + "', " + LPAD_length + ", '0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 7), '0')) AS 'COURSEID', " +
                "c.CourseName AS 'COURSE', " +
                "CONCAT(LPAD('" + buildingNumber + "', " + LPAD_length + ", '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 7), '0')," +
                "LPAD(CAST(cs.SectionID AS CHAR), 2, '0'),'-', '" + yearXXYY + "') AS 'CLASSID', " +
                "CONCAT(c.CourseName, ' -',LPAD(CAST(cs.SectionID AS CHAR), 2, '0')) AS 'CLASS', " +
                "'' AS 'SUBJECT', " +
                "CONCAT('T',t.teacherNumber) AS 'TID', " +
                "IFNULL(t.FileFolder,'') AS 'TSTATEID', " +
                "t.FirstName AS 'TFIRST', " +
                "'' AS 'TMIDDLE', " +
                "t.Lastname AS 'TLAST', " +
                "t.Email AS 'TEMAIL', " +
                "'' AS 'TGENDER', " +
                "'Teacher' AS 'TPOSITION', " +
                "t.username AS 'TUSERNAME', " +
                "t.TeacherPassword AS 'TPASSWORD' " +

                "FROM " + fn_Students + " s " +
                "JOIN " + fn_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum " +
                "JOIN " + fn_ScrOther + " scro ON scro.StuRefNum = s.StuRefNum " +
                "JOIN " + fn_Courses + " c ON c.CourseNum = sg.Courses " +
                "JOIN " + fn_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                "JOIN " + fn_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
                "WHERE s.Grade <> 98 " +
                "AND s.IsMember = 1 " +
                "AND s.DbBuildingNumber = " + buildingNumber + " " +
                "AND sg.Sections > 0 " +
                "AND c.CourseName <> '' " +
                "AND c.CourseTermType <> 0 " +
                "AND cs.TermCode <> 0 " +
                "AND cs.Period <> 255 " +
                "AND cs.TermCode IS NOT NULL " +
                "AND cs.Period IS NOT NULL " +
                "AND t.Teacher <> '' " +
                "AND c.GradingSchemeID IS NOT NULL " +
                "AND c.GradingSchemeID <> 0 " +
                "AND c.UserCourseID IN (165,167,168) ";
            }
            // Because it follows the last SELECT, the ORDER BY sorts the whole UNION result by the
            // SID and COURSEID aliases, keeping each student's rows together in course order.
            M_SQL += " ORDER BY SID, COURSEID;"; // critical ORDER BY to produce accurate results!

            // Runs the combined query on the given connection; the password columns come back
            // encrypted.
            DataTable dt = RunSqlQuerywithDataTable(M_SQL, myConnection);

            /// iterate the rows calling the decrypt
            foreach (DataRow r in dt.Rows) {

                // Empty student passwords are left unchanged; others are decrypted with the
                // student key and the year as a 16-bit number, so "1213" gives 1213.
                String pw_str = r["SPASSWORD"].ToString();

                if (!string.IsNullOrEmpty(pw_str)) {
                    String pw_str_decrypted = AESEncryption.DecryptPassword(pw_str, (short)AESEncryption.AppAESIDs.PASSWORD_SCRStudentOtherPassword, Convert.ToInt16(yearXXYY), myConnection);
                    r["SPASSWORD"] = pw_str_decrypted;
                }

                pw_str = r["TPASSWORD"].ToString();
                if (!string.IsNullOrEmpty(pw_str)) {

                    // Teacher passwords use the teacher key. The edited rows are not accepted
                    // here, so each changed row keeps its Modified row state for the caller.
                    String pw_str_decrypted = AESEncryption.DecryptPassword(pw_str, (short)AESEncryption.AppAESIDs.PASSWORD_TeacherRegistration, Convert.ToInt16(yearXXYY), myConnection);
                    r["TPASSWORD"] = pw_str_decrypted;
                }
            }
            return dt;
        }
        #endregion

        /// <summary>
        /// Writes a string to a tracking file.
        /// </summary>
        ///
        /// <param name="directoryAndLogFilePath">
        /// Directory to the logfile (/gui/Apps/ -> App_Data/Logs/)
        /// </param>
        /// <param name="message">
        /// The message we are appending sans a timestamp and username.
        /// </param>
        /// <param name="db_name">
        /// Version to use, we are setting up the tracking at this point, so that will be
        /// the file we use even if the database itself is older.
        /// </param>
        public static void WriteToErrorLogFileNoSession(String directoryAndLogFilePath, String message, String db_name)
        {
            // Writes only when the application-state flag DoWriteToLogFiles has the text value
            // "1"; otherwise the call does nothing.
            if (Global.SavedApplicationState.App["DoWriteToLogFiles"].ToString().Equals("1")) {
                bool isNuggetSane = true;

                // Creates the App_Data, Logs, per-database and DatabaseVersions folders one level
                // at a time; any failure goes to the system event log and blocks the file write
                // below.
                try {
                    String AppDataPath = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data");

                    if (!System.IO.Directory.Exists(AppDataPath)) {
                        System.IO.Directory.CreateDirectory(AppDataPath);
                    }

                    String LogFilesPath = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs");

                    if (!System.IO.Directory.Exists(LogFilesPath)) {
                        System.IO.Directory.CreateDirectory(LogFilesPath);
                    }

                    String LogFilesPathThisDB = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name);

                    if (!System.IO.Directory.Exists(LogFilesPathThisDB)) {
                        System.IO.Directory.CreateDirectory(LogFilesPathThisDB);
                    }

                    String LogFilesPathThisDBMessages = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name + "/DatabaseVersions");
                    if (!System.IO.Directory.Exists(LogFilesPathThisDBMessages)) {
                        System.IO.Directory.CreateDirectory(LogFilesPathThisDBMessages);
                    }
                }
                catch (Exception e) {
                    SolviVex.SqlGenericFunctions_thread_safe.LogToSystemEventLog(e);
                    isNuggetSane = false;
                }

                String message_line = "";
                // The header holds a local timestamp in yyyy-MM-dd HH:mm:ss form, a fixed user
                // label and a fixed caller label separated by tabs, and ends with CRLF so the
                // message starts on the next line.
                if (isNuggetSane) {

                    String user_id = "Unknown user";
                    String callingMethod = "";
                    callingMethod = "(background)";

                    String TimestampForNewFile = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    message_line = TimestampForNewFile + "\t" + user_id + "\t" + callingMethod + "\r\n";
                }
                if (isNuggetSane) {
                    try {
                        // Resolves the per-database log-list file and the target log file from
                        // virtual paths to physical ones.
                        String myLogFileList = System.Web.Hosting.HostingEnvironment.MapPath(Path.Combine(SolviVex.SqlGenericFunctions_thread_safe.BuildLogListPath(db_name)));
                        String myLogFile = System.Web.Hosting.HostingEnvironment.MapPath(directoryAndLogFilePath);

                        // When the list file is missing, it is created and then logged into itself
                        // by a recursive call. Because the file now exists, the nested call skips
                        // this branch and only appends, so the recursion stops after one level.
                        if (!File.Exists(myLogFileList)) {
                            File.Create(myLogFileList).Close();
                            if (File.Exists(myLogFileList)) {
                                WriteToErrorLogFileNoSession(Path.Combine(SolviVex.SqlGenericFunctions_thread_safe.BuildLogListPath(db_name)), "Writing " + myLogFileList, db_name);
                            }
                        }
                        // Records each new log file in the list file before creating it; the
                        // nested call writes to the list file, which exists by this point.
                        if (!File.Exists(myLogFile)) {
                            WriteToErrorLogFileNoSession(Path.Combine(SolviVex.SqlGenericFunctions_thread_safe.BuildLogListPath(db_name)), "Writing " + myLogFile, db_name);
                            File.Create(myLogFile).Close();
                        }

                        // The static lock serializes appends from concurrent threads in this
                        // process; the recursive calls above happen outside it, so no lock is held
                        // while they run.
                        lock (s_logfile_lock) {
                            using (StreamWriter stw = File.AppendText(myLogFile)) {
                                // WriteLine adds a line ending after the message, so each entry is
                                // a header line followed by the message line.
                                stw.WriteLine(message_line + message);

                                // flush here put all buffered data into the file and clears the buffer.
                                stw.Flush();
                                stw.Close();
                            }
                        }
                    }
                    catch (Exception e) {
                        SolviVex.SqlGenericFunctions_thread_safe.LogToSystemEventLog(e);
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves the length of the longest pad length
        /// of any of the buildings in the db.
        /// </summary>
        ///
        /// <param name="first_bldg_client_num">
        /// (Unused) First building's client number.
        /// </param>
        /// <param name="dt_buildings">
        /// DataTable containing the buildings in the district.
        /// </param>
        ///
        /// <returns>
        /// The data.
        /// </returns>
        protected int GetLPADLength(int first_bldg_client_num, DataTable dt_buildings)
        {
            // The width defaults to 3 and becomes 4 as soon as any building number has exactly
            // four characters after trimming; e.g. numbers 7, 12 and 1001 give 4.
            int LPAD_length = 3;

            foreach (DataRow r in dt_buildings.Rows) {
                if (r["BuildingNumber"].ToString().Trim().Length == 4) {
                    LPAD_length = 4;
                    break;
                }
            }
            return LPAD_length;
        }

        protected string GetBuildingsToInclude(DataTable dt_buildings, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // Builds a comma-separated list such as "7,12" of the buildings whose
            // RenLearn_STAR_<number> preference reads as true; an empty string is returned if none
            // qualify.
            string db_buildings_in = "";

            /// Create a string to filter the sql (and a bool to iterate the preferences and see if there are any
            /// buildings not to be included)
            /// iterate the bldgs adding to the buildings IN (x, y, z...)
            foreach (DataRow building in dt_buildings.Rows) {
                /// dt_buildings holds the actual buildingIDs used to process
                int BuildingNumber2 = Convert.ToInt16(building["BuildingNumber"]);

                /// Look over the preferences and see if the user has decided not to integrate the building
                /// with this vendor's server
                String preferenceName = IntegrationWorkingIn + "_" + BuildingNumber2;
                // "true" is passed as the default value. Convert.ToBoolean accepts only "True" or
                // "False" in any case and returns false for null, so a stored value in any other
                // form throws FormatException.
                if (Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, preferenceName, "true", myConnection))) {
                    /// add rows by building
                    db_buildings_in = db_buildings_in + BuildingNumber2.ToString() + ",";
                }
            }

            // Trims only when something was added, so an empty list stays empty instead of failing
            // in Substring.
            if (db_buildings_in.Length > 0) {
                /// this shaves the last "," that was added to the list of checked buildings in the above foreach
                db_buildings_in = db_buildings_in.Substring(0, db_buildings_in.Length - 1);
            }
            return (db_buildings_in);
        }

        /// <summary>
        /// Returns the state of the district.
        /// </summary>
        ///
        /// <param name="yearXXYY">
        /// UpdateYear of export.
        /// </param>
        /// <param name="myConnection">
        /// The active connection to the nugget db.
        /// </param>
        ///
        /// <returns>
        /// The data.
        /// </returns>
        protected string GetState(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            short building_count = 0;
            SchoolSpecsData[] _arr_specs = new SchoolSpecsData[MAX_BUILDINGS_IN_DISTRICT];
            // The array allocated on the line above is replaced by the one GetNuggetSpecs returns.
            _arr_specs = GetNuggetSpecs(yearXXYY, out building_count, myConnection);

            // Only the first spec entry's state is used.
            return _arr_specs[0].lic_State;
        }

        /// <summary>
        /// Returns the four-digit year in which the school year's fall falls.
        /// </summary>
        ///
        /// <param name="yearXXYY">
        /// UpdateYear of export.
        /// </param>
        ///
        /// <returns>
        /// The data.
        /// </returns>
        protected string GetYearAsOfFall(string yearXXYY)
        {
            // Takes the first two characters and prefixes "20", so "1213" gives "2012"; input
            // shorter than two characters makes Substring throw.
            string yearFirstNumber = yearXXYY.Substring(0, 2);
            string fullYear = "20" + yearFirstNumber;
            return fullYear;
        }

        /// <summary>
        /// Decrypt the password columns in the passed datatable.
        /// </summary>
        ///
        /// <param name="dt_user">
        /// DataTable containing the vendor's users for decryption.
        /// </param>
        /// <param name="isStudent">
        /// true if we're decrypting a student.
        /// </param>
        /// <param name="yearXXYY">
        /// UpdateYear of export.
        /// </param>
        /// <param name="myConnection">
        /// The active connection to the nugget db.
        /// </param>
        protected void DecryptPasswords(DataTable dt_user, bool isStudent, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // The column names must match the aliases "Student Password" and "Staff Password" set
            // in the students and personnel queries; a renamed alias makes the row indexer throw.
            if (isStudent == true) {
                foreach (DataRow r in dt_user.Rows) {

                    string pw_str = r["Student Password"].ToString();
                    if (!string.IsNullOrEmpty(pw_str)) {
                        // Empty values are skipped; others are decrypted with the student key and
                        // yearXXYY converted to a 16-bit number, so a year string that is not
                        // numeric throws FormatException.
                        string pw_str_decrypted = AESEncryption.DecryptPassword(pw_str, (short)AESEncryption.AppAESIDs.PASSWORD_SCRStudentOtherPassword, Convert.ToInt16(yearXXYY), myConnection);
                        r["Student Password"] = pw_str_decrypted;
                    }
                }
            }
            else {
                foreach (DataRow r in dt_user.Rows) {

                    string pw_str = r["Staff Password"].ToString();
                    if (!string.IsNullOrEmpty(pw_str)) {
                        // Staff rows use the teacher key with the same year conversion.
                        string pw_str_decrypted = AESEncryption.DecryptPassword(pw_str, (short)AESEncryption.AppAESIDs.PASSWORD_TeacherRegistration, Convert.ToInt16(yearXXYY), myConnection);
                        r["Staff Password"] = pw_str_decrypted;
                    }
                }
            }
            // Marks the decrypted edits as accepted, so every row returns to the Unchanged state
            // before the table is written.
            dt_user.AcceptChanges();
        }
    }
}
