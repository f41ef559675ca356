/*
 * Builds a zip of OneRoster 1.1 CSV files (manifest, orgs, users, courses, classes, academic
 * sessions, enrollments, demographics) for one school year from a district's MySQL data, saves it
 * under the site's App_Data export folder, and can pass the files to an SFTP upload. CreateExport
 * reads the first building's client number once. It passes that number and a roster selector
 * string into every query builder, which use them to pick client-specific filters, id formats and
 * columns. Each builder concatenates one SQL statement, often one SELECT per building joined by
 * UNION, and returns a DataTable. That table is written to a temp CSV, added to the zip, and the
 * temp file is deleted after the save and the optional upload. Several files share id expressions,
 * such as the building number padded to four digits, so that a row in one file takes the same form
 * as the ids it refers to in another.
 */
using Ionic.Zip;
using JMCDM;
using ZENRETIXSecurity;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.Hosting;

/// <summary>
/// Holds no instance state besides one constant, so an instance can be reused across exports. Every
/// input arrives as a method parameter, and the MySQL connection is handed through to the
/// data-access helpers without being opened or closed in this class.
/// </summary>
public class oneroster_output
{
	public oneroster_output()
	{
	}

    /// <summary>
    /// Passed to the export-directory check, and with the roster selector appended used as the SFTP
    /// upload subfolder. GetExportPathAndFilename spells the same folder name as a literal in its
    /// path, so a rename has to change both places together.
    /// </summary>
    private const string exportSubfolderName = "OneRoster";

    /// <summary>
    /// Scheduled entry point. It builds the export only when IsTimeToCreateExport reports that the
    /// daily write time has come for the existing zip. It discards both the upload status text and
    /// the zip path that the full overload returns.
    /// </summary>
    public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySql.Data.MySqlClient.MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds, string selected_one_roster)
    {
        if (IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection))
        {
            //
            // Write a new export file in this exports format
            //
            string dummy_upload_text = null;
            // Calls the full overload below, which chooses its branches from the client number in
            // the building data rather than from the hour and minute given here.
            CreateExport(yearXXYY, myConnection, ftp_creds, selected_one_roster, out dummy_upload_text);
        }
    }

    /// <summary>
    /// Finds where this year's zip would be written and lets the shared daily-export helper decide
    /// from that file and the given hour and minute whether a new export is due. The rule for that
    /// decision belongs to the helper, not to this class.
    /// </summary>
    protected bool IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySql.Data.MySqlClient.MySqlConnection myConnection)
    {
        string existing_file_path = GetExportPathAndFilename(yearXXYY, myConnection);
        return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(existing_file_path, write_hour, write_minute);
    }

    /// <summary>
    /// Maps the year code and database name to the zip's physical path. For example, database
    /// "district1" and "2223" give the server path for
    /// ~/App_Data/Exports/district1/OneRoster/OneRoster-2223.zip. The roster selector is not part
    /// of the file name.
    /// </summary>
    public string GetExportPathAndFilename(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
    {
        string filename = "OneRoster-" + yearXXYY + ".zip";
        string full_path = HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/OneRoster/" + filename);
        return full_path;
    }

    /// <summary>
    /// Writes every CSV, zips them to the path from GetExportPathAndFilename, uploads when FTP is
    /// enabled, deletes the temp CSVs and returns the zip path. upload_text gets the SFTP helper's
    /// result, or "" when no upload runs. selected_one_roster holds values such as "", "1", "2",
    /// "3" or "4"; together with the client number it decides which branch each builder takes.
    /// </summary>
    public string CreateExport(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds, string selected_one_roster, out string upload_text)
    {
        // Needs at least one building row. Row 0 supplies the client number that every
        // client-specific branch below tests, and an empty table makes the row indexer throw
        // before any file is written.
        DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
        int first_bldg_client_num = Convert.ToInt32(dt_buildings.Rows[0]["BuildingClientNumber"]);

        string removed_roster_bldg = RemoveUnwantedBuildings(dt_buildings, first_bldg_client_num, selected_one_roster);

        // The license home state decides the id expressions. "MN" switches students to the
        // alternate state ID and teachers to FileFolder in users, enrollments and demographics;
        // any other value keeps the 'S' and 'T' prefixed defaults.
        string district_home_state = GetDistrictHomeState(yearXXYY, myConnection);

        // Maps each temp file path to its entry name inside the zip. The same map feeds the SFTP
        // upload and the final cleanup, so every CSV added to the zip must also be added here, or
        // it is neither uploaded nor deleted.
        Dictionary<string, string> file_dict = new Dictionary<string, string>();

        // Makes sure the database's export folder exists before zip.Save writes the archive into
        // it.
        ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

        string outfile_path = GetExportPathAndFilename(yearXXYY, myConnection);

        // Each CSV is added by path and read when zip.Save runs. The temp files therefore have to
        // stay on disk through the save at the end of this block, and they are deleted only after
        // the block and the upload.
        using (ZipFile zip = new ZipFile())
        {
            const string manifest_filename = "manifest.csv";
            // GetTempFileName creates an empty, uniquely named file, and FileMode.Create then
            // truncates it for writing. Every CSV below repeats the same steps: write, close, add,
            // rename entry, record in the map.
            string manifest_path = System.IO.Path.GetTempFileName();
            StreamWriter swm = new StreamWriter(new FileStream(manifest_path, FileMode.Create));
            ExportUtilities_thread_safe.SpillDataTableToWriter(GetManifestDT(yearXXYY, myConnection), swm, ",");
            // Closing the writer flushes its buffer and releases the file, so the zip later reads
            // complete content.
            swm.Close();
            ZipEntry zipentry_manifest = zip.AddFile(manifest_path);
            // AddFile names the entry after the temp file's directory path. Resetting FileName
            // puts manifest.csv at the archive root under its fixed name.
            zipentry_manifest.FileName = manifest_filename;
            file_dict.Add(manifest_path, manifest_filename);

            const string orgs_filename = "orgs.csv";
            string orgs_path = System.IO.Path.GetTempFileName();
            StreamWriter swo = new StreamWriter(new FileStream(orgs_path, FileMode.Create));
            // orgs.csv holds the district rows and the school rows, with school filtering chosen
            // from the client number and the selector.
            ExportUtilities_thread_safe.SpillDataTableToWriter(GetOrgsDT(yearXXYY, myConnection, first_bldg_client_num, selected_one_roster), swo, ",");
            swo.Close();
            ZipEntry zipentry_orgs = zip.AddFile(orgs_path);
            zipentry_orgs.FileName = orgs_filename;
            file_dict.Add(orgs_path, orgs_filename);

            // The users entry name depends on the client and selector (Students.csv in one case),
            // so it is chosen before the temp file is written.
            string users_filename = GetUsersFileName(first_bldg_client_num, selected_one_roster);
            string users_path = System.IO.Path.GetTempFileName();
            StreamWriter swu = new StreamWriter(new FileStream(users_path, FileMode.Create));
            // users.csv gets the home state so its student and teacher ids use the same
            // expressions that enrollments.csv and demographics.csv use for the default and MN
            // cases.
            ExportUtilities_thread_safe.SpillDataTableToWriter(GetUsersDT(yearXXYY, myConnection, district_home_state, first_bldg_client_num, selected_one_roster), swu, ",");
            swu.Close();
            ZipEntry zipentry_users = zip.AddFile(users_path);
            zipentry_users.FileName = users_filename;
            file_dict.Add(users_path, users_filename);

            const string courses_filename = "courses.csv";
            string courses_path = System.IO.Path.GetTempFileName();
            StreamWriter swco = new StreamWriter(new FileStream(courses_path, FileMode.Create));
            // courses.csv holds one row per course with at least one qualifying student schedule
            // in a building.
            ExportUtilities_thread_safe.SpillDataTableToWriter(GetCoursesDT(yearXXYY, myConnection, first_bldg_client_num, selected_one_roster), swco, ",");
            swco.Close();
            ZipEntry zipentry_courses = zip.AddFile(courses_path);
            zipentry_courses.FileName = courses_filename;
            file_dict.Add(courses_path, courses_filename);

            const string classes_filename = "classes.csv";
            string classes_path = System.IO.Path.GetTempFileName();
            StreamWriter swc = new StreamWriter(new FileStream(classes_path, FileMode.Create));
            // classes.csv holds one row per course section with at least one qualifying student
            // schedule in a building.
            ExportUtilities_thread_safe.SpillDataTableToWriter(GetClassesDT(yearXXYY, myConnection, first_bldg_client_num, selected_one_roster), swc, ",");
            swc.Close();
            ZipEntry zipentry_classes = zip.AddFile(classes_path);
            zipentry_classes.FileName = classes_filename;
            file_dict.Add(classes_path, classes_filename);

            // The condition equals "not (client 1869 with selector "2")". That single combination
            // gets no academicSessions.csv; every other client, and client 1869 with any other
            // selector, gets the file.
            if ((first_bldg_client_num == 1869 && selected_one_roster != "2") || first_bldg_client_num != 1869)
            {
                const string academicSessions_filename = "academicSessions.csv";
                string academicSessions_path = System.IO.Path.GetTempFileName();
                StreamWriter swas = new StreamWriter(new FileStream(academicSessions_path, FileMode.Create));
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetAcademicSessionsDT(yearXXYY, myConnection, first_bldg_client_num, selected_one_roster), swas, ",");
                swas.Close();
                ZipEntry zipentry_academicSessions = zip.AddFile(academicSessions_path);
                zipentry_academicSessions.FileName = academicSessions_filename;
                file_dict.Add(academicSessions_path, academicSessions_filename);
            }

            const string enrollments_filename = "enrollments.csv";
            string enrollments_path = System.IO.Path.GetTempFileName();
            StreamWriter swe = new StreamWriter(new FileStream(enrollments_path, FileMode.Create));
            // enrollments.csv links students and teachers to class ids, so it needs the home state
            // for the same user id expressions as users.csv.
            ExportUtilities_thread_safe.SpillDataTableToWriter(GetEnrollmentsDT(yearXXYY, myConnection, district_home_state, first_bldg_client_num, selected_one_roster), swe, ",");
            swe.Close();
            ZipEntry zipentry_enrollments = zip.AddFile(enrollments_path);
            zipentry_enrollments.FileName = enrollments_filename;
            file_dict.Add(enrollments_path, enrollments_filename);

            const string demographics_filename = "demographics.csv";
            string demographics_path = System.IO.Path.GetTempFileName();
            StreamWriter swd = new StreamWriter(new FileStream(demographics_path, FileMode.Create));
            // demographics.csv is keyed by the same student id expressions, so it also takes the
            // home state.
            ExportUtilities_thread_safe.SpillDataTableToWriter(GetDemographicsDT(yearXXYY, myConnection, district_home_state, first_bldg_client_num, selected_one_roster), swd, ",");
            swd.Close();
            ZipEntry zipentry_demographics = zip.AddFile(demographics_path);
            zipentry_demographics.FileName = demographics_filename;
            file_dict.Add(demographics_path, demographics_filename);

            // skip categories

            // skip classResources

            // skip courseResources

            // skip resources

            // skip lineItems

            // skip results

            zip.Save(outfile_path);
        }

        // Keeps the out parameter defined when FTP is disabled; only the upload call below
        // replaces it.
        upload_text = ""; // default

        // if district's settings say we should upload this via FTP, then do so. 
        if (ftp_creds.isFtpEnabled)
        {
            // The remote folder carries the selector: "OneRoster" + "3" gives "OneRoster3", and
            // the empty selector leaves just "OneRoster".
            string upload_subfolder = exportSubfolderName + selected_one_roster;
            // Takes the temp-file map as well as the zip path. The upload has to run before the
            // cleanup loop below removes those temp files.
            upload_text = ZENRETIX.Integration.SFTP_Exports.UploadFilesToSFTPServer(yearXXYY, myConnection, ftp_creds, upload_subfolder, file_dict, outfile_path);
        }

        //
        // Remove the temp files (the zip file contains the exported data)
        //
        foreach (string kvp in new List<string>(file_dict.Keys))
        {
            // The temp CSV can be deleted here because zip.Save has already written its content
            // into the archive. FileInfo.Delete does not throw when the file is already gone.
            System.IO.FileInfo fileInfo = new FileInfo(kvp);
            fileInfo.Delete();
        }

        return outfile_path;
    }

    /// <summary>
    /// Returns the manifest as propertyName/value rows from one statement of constant SELECTs
    /// joined by UNION. The first SELECT's aliases name the two columns. Files this class writes
    /// are marked bulk and the ones it skips are marked absent. The rows are all literals, so the
    /// database only serves to return them as a table.
    /// </summary>
    protected DataTable GetManifestDT(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
    {
        String strSQL = "SELECT "
                            + "'manifest.version' AS 'propertyName', '1.0' AS 'value' UNION "
                            + "SELECT 'oneroster.version', '1.1' UNION "
                            + "SELECT 'file.academicSessions', 'bulk' UNION "
                            + "SELECT 'file.categories', 'absent' UNION "
                            + "SELECT 'file.classes', 'bulk' UNION "
                            + "SELECT 'file.classResources', 'absent' UNION "
                            + "SELECT 'file.courses', 'bulk' UNION "
                            + "SELECT 'file.courseResources', 'absent' UNION "
                            + "SELECT 'file.demographics', 'bulk' UNION "
                            + "SELECT 'file.enrollments', 'bulk' UNION "
                            + "SELECT 'file.lineItems', 'absent' UNION "
                            + "SELECT 'file.orgs', 'bulk' UNION "
                            + "SELECT 'file.resources', 'absent' UNION "
                            + "SELECT 'file.results', 'absent' UNION "
                            + "SELECT 'file.users', 'bulk' UNION "
                            + "SELECT 'source.systemName', 'ZENRETIX' UNION "
                            + "SELECT 'source.systemCode', '' ;";

        DataTable dt0 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQL, myConnection);

        return dt0;
    }

    /// <summary>
    /// Returns term rows plus one school-year row per building, or null when the building query
    /// finds no buildings. For each building it appends a term SELECT grouped by term code and a
    /// school-year SELECT, joins the blocks with UNION and runs them as one statement. A term
    /// appears only if some qualifying section in that building uses it: a real teacher, a period
    /// other than 255, a nonzero term code, and a member student with grade other than 98.
    /// </summary>
    protected DataTable GetAcademicSessionsDT(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int first_bldg_client_number, string selected_one_roster)
    {
        DataTable dt0 = null; // default
        // Year-scoped table names come from the year code alone. Per-building tables (courses,
        // sections, term dates) are named inside the loop from the building's data number.
        string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string schedulegrade_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string teacher_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string termCode_table = "Static_Terms";

        // Takes the first two digits of the year code plus 2000: "2223" gives 2022. startYear + 1
        // = 2023 is then written as schoolYear and used in the school-year id.
        int startYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

        string strSQL = "";

        string where_clause_courses = "";
        string where_clause_grades = "";
        string where_clause_teachers = "";

        // client-specific course and teacher filters
        if (first_bldg_client_number == 1539 && selected_one_roster == "3")
        {
            // These course and teacher filters are set before the loop and appended to every
            // building's WHERE clause. Copies of this client and selector table sit in
            // GetClassesDT, GetCoursesDT and GetEnrollmentsDT (the enrollments copy also adds a
            // grade filter), so the section-based files stay consistent only if all copies change
            // together.
            where_clause_courses = " AND c.UserCourseID IN (45,46,47,48,49,50,51,151,152,153,303,306) ";
        }
        else if (first_bldg_client_number == 2410 && selected_one_roster == "2")
        {
            where_clause_teachers = " AND cs.Teacher IN (144,135) ";
            where_clause_courses = " AND c.UserCourseID IN (115,116,131,132,144) ";
        }
        else if (first_bldg_client_number == 2293 && selected_one_roster == "")
        {
            // The parentheses keep the OR inside one condition: a row passes when the course name
            // contains "home" or the student's grade is outside 1 to 6.
            where_clause_courses = " AND (c.CourseName LIKE '%home%' OR s.Grade NOT IN (1,2,3,4,5,6)) ";
        }

        string where_bldg_num = "";
        // which building to export for this client
        if (first_bldg_client_number == 1617)
        {
            // where_bldg_num limits which building rows the loop visits; empty means every
            // building. Literals with leading zeros such as 006 are numeric in MySQL and compare
            // as 6.
            where_bldg_num = " WHERE b.BuildingNumber=409 ";
        }
        else if (first_bldg_client_number == 1098 && selected_one_roster == "")
        {
            where_bldg_num = " WHERE b.BuildingNumber=006 ";
        }
        else if (first_bldg_client_number == 2863)
        {
            where_bldg_num = " WHERE b.BuildingNumber=020 ";
        }
        else if (first_bldg_client_number == 1869 && selected_one_roster == "2")
        {
            where_bldg_num = " WHERE b.BuildingNumber=109 ";
        }

        // DbBuildingNumber falls back to BuildingNumber when null. The data number names the
        // per-building tables and filters s.DbBuildingNumber, while BuildingNumber feeds the ids
        // and s.BuildingNumber.
        DataTable dt_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber FROM " + building_table + " b " + where_bldg_num + ";", myConnection);
        int number_of_buildings = dt_buildings.Rows.Count;
        if (number_of_buildings > 0)
        {
            // build select statements for each building
            for (int bldg_ind = 0; bldg_ind < number_of_buildings; bldg_ind++)
            {
                // Each value goes through ToString and then Convert.ToInt32, so a non-numeric
                // building number throws here and stops the whole export.
                int building_number = Convert.ToInt32(dt_buildings.Rows[bldg_ind]["BuildingNumber"].ToString());
                int building_data_number = Convert.ToInt32(dt_buildings.Rows[bldg_ind]["DbBuildingNumber"].ToString());
                string courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, building_data_number);
                string coursesection_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, building_data_number);
                string term_date_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, building_data_number);
                string where_clause_to_reduce_inactive_sections = "";

                // These overrides sit inside the loop because they depend on the building number
                // or the data number, not just the client and selector.
                if (first_bldg_client_number == 1301 && building_number == 10)
                {
                    switch (selected_one_roster)
                    {
                        case "":
                            where_clause_courses = " AND c.UserCourseid BETWEEN 1 AND 550 ";
                            break;
                        case "2":
                            where_clause_grades = " AND s.Grade IN (0,1,2) ";
                            where_clause_courses = " AND c.UserCourseID IN (1,16,31,46,76,91,106,121,122,123,124,125,126,127,136,151,166,181) ";
                            break;
                        case "3":
                            where_clause_grades = " AND s.Grade IN (0,1,2) ";
                            break;
                    }
                }
                else if (first_bldg_client_number == 1301 && building_number == 30)
                {
                    if (selected_one_roster == "2")
                    {
                        // Building 30 of client 1301 is left out for selector "2". continue runs
                        // before the UNION separator is added, so the statement stays well formed.
                        continue;
                    }
                    switch (selected_one_roster)
                    {
                        case "":
                            where_clause_courses = " AND c.UserCourseid BETWEEN 10 AND 260 ";
                            break;
                        case "3":
                            where_clause_grades = " AND s.Grade IN (0,1,2) ";
                            break;
                    }
                }
                else if (first_bldg_client_number == 7199 && building_number == 1)
                {
                    if (selected_one_roster == "3")
                    {
                        where_clause_courses = " AND c.UserCourseID IN (998) ";
                    }
                }
                else if (first_bldg_client_number == 1044 && selected_one_roster == "")
                {
                    if (building_data_number == 109)
                    {
                        where_clause_courses = " AND c.UserCourseID IN (336, 341, 343, 344, 426, 430, 431, 435, 568, 569, 584, 585, 594, 595, 597) ";
                    }
                    else if (building_data_number == 409)
                    {
                        where_clause_courses = " AND c.UserCourseID IN (2, 12, 22, 32, 42, 52, 62, 72, 82, 92, 102, 112) ";
                    }
                }

                // Adds UNION only between building blocks, and the first block starts the
                // statement. UNION also removes rows that are identical across blocks.
                if (strSQL.Length > 0) { strSQL = strSQL + " UNION "; }

                // Term id is the building padded to 4 plus the term code padded to 2, e.g.
                // building 10, term 3 gives "001003", the form classes.csv uses for
                // termSourcedIds. The school-year id is the padded building + "99" + next year,
                // e.g. "0010992023", matching courses.csv schoolYearSourcedId. Its start date is
                // the first term with a start date in the order 1, 2, 8, 4, 11 (ranked by
                // FIND_IN_SET). The end date comes likewise from 1, 3, 10, 7, 16, and a missing
                // date becomes ''.
                strSQL = strSQL + @" SELECT CONCAT(LPAD('" + building_number.ToString() + "', 4, 0), LPAD(st.TermCode, 2, 0)) AS 'sourcedId', " +
                    " '' AS 'status', " +
                    " '' AS 'dateLastModified', " +
                    " st.TermCodeDescLong AS 'title', " +
                    " 'term' AS 'type', " +
                    " IFNULL(Date_Format(td.StartDate, '%Y-%m-%d'), '') AS 'startDate', " +
                    " IFNULL(Date_Format(td.EndDate, '%Y-%m-%d'), '') AS 'endDate', " +
                    " '' AS 'parentSourcedId', " +
                    " '" + (startYear + 1).ToString() + "' AS 'schoolYear'" +
                    " FROM " + students_table + " s " +
                    " JOIN " + schedulegrade_table + " sg ON s.StuRefNum = sg.StuRefNum " +
                    " JOIN " + coursesection_table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                    " JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum " +
                    " JOIN " + teacher_table + " t ON t.TeacherNumber = cs.Teacher " +
                    " JOIN " + termCode_table + " st ON st.TermCode = cs.TermCode " +
                    " JOIN " + term_date_table + " td ON td.TermCode = cs.TermCode " +
                    " JOIN " + building_table + " sb on sb.BuildingNumber = s.BuildingNumber " +
                    " WHERE t.TeacherNumber>0 AND t.Teacher!='' " + where_clause_courses + where_clause_grades + where_clause_teachers +
                    " AND cs.Period IS NOT NULL AND cs.Period <> 255 " + // remove non-period 'sections' from the results
                    " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " + // remove classes with unspecified term code
                    where_clause_to_reduce_inactive_sections +
                    " AND s.IsMember = 1 " +
                    " AND s.Grade != 98 " +
                    " AND s.DbBuildingNumber=" + building_data_number.ToString() +
                    " AND s.BuildingNumber=" + building_number.ToString() +
                    " GROUP BY st.TermCode " +
                    // school year
                    " UNION SELECT CONCAT(LPAD('" + building_number.ToString() + "', 4, 0), '99', '" + (startYear + 1).ToString() + "') AS 'sourcedId', " +
                    " '' AS 'status', " +
                    " '' AS 'dateLastModified', " +
                    " '" + (startYear + 1).ToString() + "' AS 'title', " +
                    " 'schoolYear' AS 'type', " +
                    " IFNULL(Date_Format(" +
                    " (SELECT td.StartDate FROM " + termCode_table + " st " +
                    " JOIN " + term_date_table + " td ON td.TermCode = st.TermCode" +
                    " WHERE st.TermCode IN (1, 2, 8, 4, 11) AND td.StartDate IS NOT NULL" +
                    " ORDER BY FIND_IN_SET(st.TermCode, '1,2,8,4,11') LIMIT 1), '%Y-%m-%d'), '') AS 'startDate', " +
                    " IFNULL(Date_Format(" +
                    " (SELECT td.EndDate FROM " + termCode_table + " st " +
                    " JOIN " + term_date_table + " td ON td.TermCode = st.TermCode" +
                    " WHERE st.TermCode IN(1, 3, 10, 7, 16) AND td.EndDate IS NOT NULL" +
                    " ORDER BY FIND_IN_SET(st.TermCode, '1,3,10,7,16') LIMIT 1), '%Y-%m-%d'), '') AS 'endDate', " +
                    " '' AS 'parentSourcedId', " +
                    " '" + (startYear + 1).ToString() + "' AS 'schoolYear' ";
            }
            // The terminator is added once after the loop, so all buildings run as one query and
            // come back in one table.
            strSQL = strSQL + ";";
            dt0 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQL, myConnection);
        }
        return dt0;
    }

    /// <summary>
    /// Returns one class row per course section with at least one qualifying student schedule in a
    /// building, or null when no building matches. The class ids written here are the values
    /// enrollments.csv has to reproduce as classSourcedId.
    /// </summary>
    protected DataTable GetClassesDT(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int first_bldg_client_number, string selected_one_roster)
    {
        DataTable dt0 = null; // default
        string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string schedulegrade_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string teacher_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string termCode_table = "Static_Terms";
        string strSQL = "";

        string where_clause_courses = "";
        string where_clause_grades = "";
        string where_clause_teachers = "";
        string where_clause_period = "";

        // client-specific course and teacher filters
        if (first_bldg_client_number == 1539 && selected_one_roster == "3")
        {
            where_clause_courses = " AND c.UserCourseID IN (45,46,47,48,49,50,51,151,152,153,303,306) ";
        }
        else if (first_bldg_client_number == 2410 && selected_one_roster == "2")
        {
            where_clause_teachers = " AND cs.Teacher IN (144,135) ";
            where_clause_courses = " AND c.UserCourseID IN (115,116,131,132,144) ";
        }
        else if (first_bldg_client_number == 2293 && selected_one_roster == "")
        {
            where_clause_courses = " AND (c.CourseName LIKE '%home%' OR s.Grade NOT IN (1,2,3,4,5,6)) ";
        }

        string where_bldg_num = "";
        // which building to export for this client
        if (first_bldg_client_number == 1617)
        {
            where_bldg_num = " WHERE b.BuildingNumber=409 ";
        }
        else if (first_bldg_client_number == 1098 && selected_one_roster == "")
        {
            where_bldg_num = " WHERE b.BuildingNumber=006 ";
        }
        else if (first_bldg_client_number == 2863)
        {
            where_bldg_num = " WHERE b.BuildingNumber=020 ";
        }
        else if (first_bldg_client_number == 1869 && selected_one_roster == "2")
        {
            where_bldg_num = " WHERE b.BuildingNumber=109 ";
        }
        else if (first_bldg_client_number == 1301)
        {
            // Client 1301 loops over every building except building 50.
            where_bldg_num = " WHERE b.BuildingNumber <> 50 ";
        }

        DataTable dt_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber FROM " + building_table + " b " + where_bldg_num + ";", myConnection);
        int number_of_buildings = dt_buildings.Rows.Count;
        if (number_of_buildings > 0)
        {
            // build select statements for each building
            for (int bldg_ind = 0; bldg_ind < number_of_buildings; bldg_ind++)
            {
                int building_number = Convert.ToInt32(dt_buildings.Rows[bldg_ind]["BuildingNumber"].ToString());
                int building_data_number = Convert.ToInt32(dt_buildings.Rows[bldg_ind]["DbBuildingNumber"].ToString());
                string courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, building_data_number);
                string coursesection_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, building_data_number);

                if (first_bldg_client_number == 1301 && building_number == 10)
                {
                    switch (selected_one_roster)
                    {
                        case "":
                            where_clause_courses = " AND c.UserCourseid BETWEEN 1 AND 550 ";
                            break;
                        case "2":
                            where_clause_grades = " AND s.Grade IN (0,1,2) ";
                            where_clause_courses = " AND c.UserCourseID IN (1,16,31,46,76,91,106,121,122,123,124,125,126,127,136,151,166,181) ";
                            break;
                        case "3":
                            where_clause_grades = " AND s.Grade IN (0,1,2) ";
                            break;
                    }
                }
                else if (first_bldg_client_number == 1301 && building_number == 30)
                {
                    if (selected_one_roster == "2")
                    {
                        continue;
                    }
                    switch (selected_one_roster)
                    {
                        case "":
                            where_clause_courses = " AND c.UserCourseid BETWEEN 10 AND 260 ";
                            break;
                        case "3":
                            where_clause_grades = " AND s.Grade IN (0,1,2) ";
                            break;
                    }
                }
                else if (first_bldg_client_number == 7199 && building_number == 1)
                {
                    if (selected_one_roster == "3")
                    {
                        where_clause_courses = " AND c.UserCourseID IN (998) ";
                    }
                }
                else if (first_bldg_client_number == 1044 && selected_one_roster == "")
                {
                    if (building_data_number == 109)
                    {
                        where_clause_courses = " AND c.UserCourseID IN (336, 341, 343, 344, 426, 430, 431, 435, 568, 569, 584, 585, 594, 595, 597) ";
                    }
                    else if (building_data_number == 409)
                    {
                        where_clause_courses = " AND c.UserCourseID IN (2, 12, 22, 32, 42, 52, 62, 72, 82, 92, 102, 112) ";
                    }
                }

                if (strSQL.Length > 0) { strSQL = strSQL + " UNION "; }

                strSQL = strSQL + " SELECT";
                string sourcedid_column;
                // Class id formats depend on the client. The default is the padded building + the
                // course id padded to at least 3 + the section padded to 2: building 10, course
                // 45, section 3 gives "001004503". GREATEST keeps longer course ids whole, since
                // MySQL LPAD cuts a longer string to the target length, so course 1234 stays
                // "1234". GetEnrollmentsDT rebuilds these forms for classSourcedId.
                if (first_bldg_client_number == 2643)
                {
                    // Client 2643 appends '_', a two-character code mapped from the term code, and
                    // the period padded to 2. Term 3 and period 4 on the id above give
                    // "001004503_2004". Term codes outside 2 to 16 map to '00'.
                    sourcedid_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0'), '_',(CASE WHEN cs.TermCode = 2 THEN '10' WHEN cs.TermCode = 3 THEN '20' WHEN cs.TermCode = 4 THEN '01' WHEN cs.TermCode = 5 THEN '02' WHEN cs.TermCode = 6 THEN '03' WHEN cs.TermCode = 7 THEN '04' WHEN cs.TermCode = 8 THEN '05' WHEN cs.TermCode = 9 THEN '06' WHEN cs.TermCode = 10 THEN '07' WHEN cs.TermCode = 11 THEN '08' WHEN cs.TermCode = 12 THEN '11' WHEN cs.TermCode = 13 THEN '12' WHEN cs.TermCode = 14 THEN '13' WHEN cs.TermCode = 15 THEN '14' WHEN cs.TermCode = 16 THEN '15' ELSE '00' END),LPAD(cs.Period,2,'0')) AS 'sourcedId',";
                }
                else if (first_bldg_client_number == 2172)
                {
                    // Client 2172 appends the year code, spliced into the SQL without quotes and
                    // so read as a number: "2223" turns "001004503" into "0010045032223".
                    sourcedid_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0'), " + yearXXYY + ") AS 'sourcedId',";
                }
                else
                {
                    sourcedid_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS 'sourcedId',";
                }
                strSQL = strSQL + sourcedid_column + " '' AS 'status', '' AS 'dateLastModified',";
                // The two titles differ only in the course-number marker: client 1301 gets " -
                // Num" where the others get " - #", as in "Math - #45 - P4 - Fall".
                if (first_bldg_client_number == 1301)
                {
                    strSQL = strSQL + " CONCAT(c.CourseName, ' - Num', c.UserCourseID, ' - P', cs.Period, ' - ', st.TermCodeDescShort) AS 'title',";
                }
                else
                {
                    strSQL = strSQL + " CONCAT(c.CourseName, ' - #', c.UserCourseID, ' - P', cs.Period, ' - ', st.TermCodeDescShort) AS 'title',";
                }
                // courseSourcedId repeats the sourcedId expression that GetCoursesDT uses for year
                // codes from 2122 on.
                strSQL = strSQL + " '' AS 'grades', CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS 'courseSourcedId',";
                // For client 1723 with the empty selector, classCode follows the highest grade
                // among the class's students. 0 to 6 keeps the title order, 7 to 12 puts term and
                // period first, and any other value falls back to the title order.
                if (first_bldg_client_number == 1723 && selected_one_roster == "")
                {
                    strSQL = strSQL + " CASE "
                        + " WHEN MAX(s.Grade) BETWEEN 0 AND 6 THEN "
                        + " CONCAT(c.CourseName, ' - #', c.UserCourseID, ' - P', cs.Period, ' - ', st.TermCodeDescShort) "
                        + " WHEN MAX(s.Grade) BETWEEN 7 AND 12 THEN "
                        + " CONCAT(st.TermCodeDescShort, ' - P', cs.Period, ' - ', c.CourseName, ' - #', c.UserCourseID) "
                        + " ELSE "
                        + " CONCAT(c.CourseName, ' - #', c.UserCourseID, ' - P', cs.Period, ' - ', st.TermCodeDescShort) "
                        + " END AS 'classCode',";
                }
                else
                {
                    strSQL = strSQL + " '' AS 'classCode',";
                }
                // schoolSourcedId is the padded building id from orgs.csv, and termSourcedIds uses
                // the academic sessions id form. GROUP BY course and section leaves one row per
                // section, however many students are scheduled into it.
                strSQL = strSQL + " 'scheduled' AS 'classType', '' AS 'location', LPAD('" + building_number.ToString() + "', 4, '0') AS 'schoolSourcedId', CONCAT(LPAD('" + building_number.ToString() + "', 4, 0), LPAD(st.TermCode, 2, 0)) AS 'termSourcedIds', '' AS 'subjects', '' AS 'subjectCodes', cs.Period AS 'periods' " +
                    " FROM " + students_table + " s " +
                    " JOIN " + schedulegrade_table + " sg ON s.StuRefNum = sg.StuRefNum " +
                    " JOIN " + coursesection_table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                    " JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum " +
                    " JOIN " + teacher_table + " t ON t.TeacherNumber = cs.Teacher " +
                    " JOIN " + termCode_table + " st ON st.TermCode = cs.TermCode " +
                    " WHERE t.TeacherNumber>0 AND t.Teacher!='' " +
                    " AND cs.Period IS NOT NULL AND cs.Period <> 255 " + // remove non-period 'sections' from the results
                    " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " + // remove classes with unspecified term code
                    where_clause_period + where_clause_courses + where_clause_grades + where_clause_teachers +
                    " AND s.IsMember = 1 " +
                    " AND s.Grade != 98 " +
                    " AND s.DbBuildingNumber=" + building_data_number.ToString() +
                    " AND s.BuildingNumber=" + building_number.ToString() +
                    " GROUP BY cs.CourseNum, cs.SectionID ";
            }
            strSQL = strSQL + ";";
            dt0 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQL, myConnection);
        }
        return dt0;
    }

    /// <summary>
    /// Returns one course row per course with at least one qualifying student schedule in a
    /// building, or null when no building matches. Its sourcedId is what classes.csv refers to as
    /// courseSourcedId.
    /// </summary>
    protected DataTable GetCoursesDT(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int first_bldg_client_number, string selected_one_roster)
    {
        DataTable dt0 = null; // default
        string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string schedulegrade_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string teacher_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        // Used only for the school-year reference: "2223" gives 2022, and 2023 goes into
        // schoolYearSourcedId.
        int startYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
        string strSQL = "";

        string where_clause_courses = "";
        string where_clause_grades = "";
        string where_clause_teachers = "";
        string where_clause_period = "";

        // client-specific course and teacher filters
        if (first_bldg_client_number == 1539 && selected_one_roster == "3")
        {
            where_clause_courses = " AND c.UserCourseID IN (45,46,47,48,49,50,51,151,152,153,303,306) ";
        }
        else if (first_bldg_client_number == 2410 && selected_one_roster == "2")
        {
            where_clause_teachers = " AND cs.Teacher IN (144,135) ";
            where_clause_courses = " AND c.UserCourseID IN (115,116,131,132,144) ";
        }
        else if (first_bldg_client_number == 2293 && selected_one_roster == "")
        {
            where_clause_courses = " AND (c.CourseName LIKE '%home%' OR s.Grade NOT IN (1,2,3,4,5,6)) ";
        }

        string where_bldg_num = "";
        // which building to export for this client
        if (first_bldg_client_number == 1617)
        {
            where_bldg_num = " WHERE b.BuildingNumber=409 ";
        }
        else if (first_bldg_client_number == 1098 && selected_one_roster == "")
        {
            where_bldg_num = " WHERE b.BuildingNumber=006 ";
        }
        else if (first_bldg_client_number == 2863)
        {
            where_bldg_num = " WHERE b.dbBuildingNumber=020 ";
        }
        else if (first_bldg_client_number == 1869 && selected_one_roster == "2")
        {
            where_bldg_num = " WHERE b.DbBuildingNumber=109 ";
        }
        else if (first_bldg_client_number == 1301)
        {
            where_bldg_num = " WHERE b.BuildingNumber <> 50 ";
        }

        DataTable dt_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber FROM " + building_table + " b " + where_bldg_num + ";", myConnection);
        int number_of_buildings = dt_buildings.Rows.Count;
        if (number_of_buildings > 0)
        {
            // build select statements for each building
            for (int bldg_ind = 0; bldg_ind < number_of_buildings; bldg_ind++)
            {
                int building_number = Convert.ToInt32(dt_buildings.Rows[bldg_ind]["BuildingNumber"].ToString());
                int building_data_number = Convert.ToInt32(dt_buildings.Rows[bldg_ind]["DbBuildingNumber"].ToString());
                string courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, building_data_number);
                string coursesection_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, building_data_number);

                if (first_bldg_client_number == 1301 && building_number == 10)
                {
                    switch (selected_one_roster)
                    {
                        case "":
                            where_clause_courses = " AND c.UserCourseid BETWEEN 1 AND 550 ";
                            break;
                        case "2":
                            where_clause_grades = " AND s.Grade IN (0,1,2) ";
                            where_clause_courses = " AND c.UserCourseID IN (1,16,31,46,76,91,106,121,122,123,124,125,126,127,136,151,166,181) ";
                            break;
                        case "3":
                            where_clause_grades = " AND s.Grade IN (0,1,2) ";
                            break;
                    }
                }
                else if (first_bldg_client_number == 1301 && building_number == 30)
                {
                    if (selected_one_roster == "2")
                    {
                        continue;
                    }
                    switch (selected_one_roster)
                    {
                        case "":
                            where_clause_courses = " AND c.UserCourseid BETWEEN 10 AND 260 ";
                            break;
                        case "3":
                            where_clause_grades = " AND s.Grade IN (0,1,2) ";
                            break;
                    }
                }
                else if (first_bldg_client_number == 7199 && building_number == 1)
                {
                    if (selected_one_roster == "3")
                    {
                        where_clause_courses = " AND c.UserCourseID IN (998) ";
                    }
                }
                else if (first_bldg_client_number == 1044 && selected_one_roster == "")
                {
                    if (building_data_number == 109)
                    {
                        where_clause_courses = " AND c.UserCourseID IN (336, 341, 343, 344, 426, 430, 431, 435, 568, 569, 584, 585, 594, 595, 597) ";
                    }
                    else if (building_data_number == 409)
                    {
                        where_clause_courses = " AND c.UserCourseID IN (2, 12, 22, 32, 42, 52, 62, 72, 82, 92, 102, 112) ";
                    }
                }

                if (strSQL.Length > 0) { strSQL = strSQL + " UNION "; }

                strSQL = strSQL + " SELECT";

                // The year code is compared as an integer. "2122" and later use the user-facing
                // course id padded to at least 3; earlier codes such as "2021" use the internal
                // CourseNum padded to 3.
                if (Convert.ToInt32(yearXXYY) >= 2122)
                {
                    strSQL = strSQL + " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS 'sourcedId',";
                }
                else
                {
                    strSQL = strSQL + " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0')) AS 'sourcedId',";
                }
                strSQL = strSQL + " '' AS 'status', '' AS 'dateLastModified',";
                // Same form as the school-year id in academicSessions.csv: building 10 in "2223"
                // gives "0010992023".
                strSQL = strSQL + " CONCAT(LPAD('" + building_number.ToString() + "', 4, 0), '99', '" + (startYear + 1).ToString() + "') AS 'schoolYearSourcedId', c.CourseName AS 'title',";
                if (Convert.ToInt32(yearXXYY) >= 2122)
                {
                    // courseCode reads like "Bldg 10 - # 45", following the same year split as
                    // sourcedId.
                    strSQL = strSQL + " CONCAT('Bldg " + building_number.ToString() + " - # ', c.UserCourseID) AS 'courseCode',";
                }
                else
                {
                    strSQL = strSQL + " CONCAT('Bldg " + building_number.ToString() + " - # ', c.CourseNum) AS 'courseCode',";
                }
                // orgSourcedId is the padded building id that orgs.csv gives each school. GROUP BY
                // CourseNum keeps one row per course, however many sections or students it has.
                strSQL = strSQL + " '' AS 'grades', LPAD('" + building_number.ToString() + "', 4, '0') AS 'orgSourcedId', " +
                    " '' AS 'subjects', '' AS 'subjectCodes' " +
                    " FROM " + students_table + " s " +
                    " JOIN " + schedulegrade_table + " sg ON s.StuRefNum = sg.StuRefNum " +
                    " JOIN " + coursesection_table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                    " JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum " +
                    " JOIN " + teacher_table + " t ON t.TeacherNumber = cs.Teacher " +
                    " WHERE t.TeacherNumber>0 AND t.Teacher!='' " +
                    " AND cs.Period IS NOT NULL AND cs.Period <> 255 " + // remove non-period 'sections' from the results
                    " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " + // remove classes with unspecified term code
                    where_clause_period + where_clause_courses + where_clause_grades + where_clause_teachers +
                    " AND s.IsMember = 1 " +
                    " AND s.Grade != 98 " +
                    " AND s.DbBuildingNumber=" + building_data_number.ToString() +
                    " AND s.BuildingNumber=" + building_number.ToString() +
                    " GROUP BY c.CourseNum ";
            }
            strSQL = strSQL + ";";
            dt0 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQL, myConnection);
        }
        return dt0;

    }

    /// <summary>
    /// Returns one demographics row per member student (grade not 98) who has a username, using a
    /// single query with no building loop. Building limits are applied to s.DbBuildingNumber. The
    /// default and MN student id expressions are the same as in GetUsersDT, so demographic rows
    /// line up with student users.
    /// </summary>
    protected DataTable GetDemographicsDT(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, string state, int first_bldg_client_number, string selected_one_roster)
    {
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string students_other_table = "StuContactRefOther";

        // default
        string studentIDSQL = "CONCAT('S',s.StuRefNum)";
        // MN districts identify students by the alternate ID column. Every other state gets 'S' +
        // the reference number, e.g. StuRefNum 512 gives "S512".
        if (state == "MN")
        {
            studentIDSQL = "scro.MarssAlternateID";
        }
        string select_columns = "";

        string where_clause_bldg_num = "";
        string where_clause_grades = "";

        // which building and grades to export for this client
        if (first_bldg_client_number == 1617)
        {
            where_clause_bldg_num = " AND s.DbBuildingNumber=409 ";
        }
        else if (first_bldg_client_number == 1098 && selected_one_roster == "")
        {
            where_clause_bldg_num = " AND s.DbBuildingNumber=006 ";
        }
        else if (first_bldg_client_number == 2863)
        {
            where_clause_bldg_num = " AND s.DbBuildingNumber=020 ";
        }
        else if (first_bldg_client_number == 1869 && selected_one_roster == "2")
        {
            // Client 1869 with selector "2" keeps building 109 only, limited to grades 7 and 8
            // plus a fixed list of StudentID values. GetUsersDT applies the same clause, so both
            // files hold the same students.
            where_clause_bldg_num = " AND s.DbBuildingNumber=109 AND (s.Grade IN (7,8) OR s.StudentID IN (263,1162,2108,148,504,111,1547,369,1143,1342,1135,1340,1898,581,127,145,1710,1868,1865,228,1299,2313,724,2324,2325,2116,164) ) ";
        }
        else if (first_bldg_client_number == 1301 && selected_one_roster != "")
        {
            where_clause_grades = " AND s.Grade IN (0,1,2) ";
        }
        else if (first_bldg_client_number == 2410 && selected_one_roster == "2")
        {
            where_clause_grades = " AND s.Grade IN (6,7,8) ";
        }
        else if (first_bldg_client_number == 7199 && selected_one_roster == "2")
        {
            where_clause_grades = " AND s.KinderGartenGroup = 0 ";
        }

        // Each race column is 'true' only when its source column equals 2; any other value gives
        // 'false'. The two-or-more column adds the five race columns and tests the sum against 6.
        // Sex is 'Male' for 'M' and 'Female' for any other value, and birthDate is written as
        // YYYY-MM-DD.
        select_columns = select_columns + " SELECT "
            + studentIDSQL + " AS 'sourcedId', '' AS 'status', '' AS 'dateLastModified',"
            + " DATE_FORMAT(s.DateOfBirth, '%Y-%m-%d') AS 'birthDate',"
            + " (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female'"
            + " END) AS 'sex',"
            + " (CASE WHEN scro.EthnicityIndian=2 THEN 'true' ELSE 'false'"
            + " END) AS 'americanIndianOrAlaskaNative',"
            + " (CASE WHEN scro.EthnicityAsian=2 THEN 'true' ELSE 'false'"
            + " END) AS 'asian',"
            + " (CASE WHEN scro.EthnicityBlack=2 THEN 'true' ELSE 'false'"
            + " END) AS 'blackOrAfricanAmerican',"
            + " (CASE WHEN scro.EthnicityPacificIslander=2 THEN 'true' ELSE 'false'"
            + " END) AS 'nativeHawaiianOrOtherPacificIslander',"
            + " (CASE WHEN scro.EthnicityWhite=2 THEN 'true' ELSE 'false'"
            + " END) AS 'white',"
            + " (CASE WHEN scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack +"
            + " scro.EthnicityPacificIslander + scro.EthnicityWhite > 6 THEN 'true'"
            + " ELSE 'false'"
            + " END) AS 'demographicRaceTwoOrMoreRaces',"
            + " (CASE WHEN scro.EthnicityHispanic=2 THEN 'true' ELSE 'false' END) AS 'hispanicOrLatinoEthnicity', "
            + " scro.BirthCountry AS 'countryOfBirthCode', '' AS 'stateOfBirthAbbreviation', scro.Birthplace AS 'cityOfBirth', '' AS 'publicSchoolResidenceStatus' "
            + " FROM " + students_table + " s "
            + " JOIN " + students_other_table + " scro ON scro.StuRefNum = s.StuRefNum "
            + " WHERE s.IsMember = 1 "
            + " AND s.Grade != 98 "
            + " AND scro.username != '' "
            + " AND scro.Username IS NOT NULL "
            + where_clause_grades
            + where_clause_bldg_num
            + ";";

        // The statement filters on s.DbBuildingNumber directly, so a non-matching client runs over
        // all buildings at once.
        return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(select_columns, myConnection);
    }

    /// <summary>
    /// Returns enrollment rows or null when no building matches. For each building it builds a
    /// SELECT for every student schedule row and one for each class's primary teacher, plus, for
    /// two clients, one for an additional teacher. All of these are joined by UNION and run as one
    /// statement. classSourcedId has to match classes.csv and userSourcedId has to match users.csv,
    /// so the id expressions mirror those builders.
    /// </summary>
    protected DataTable GetEnrollmentsDT(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, string state, int first_bldg_client_number, string selected_one_roster)
    {
        DataTable dt0 = null; // default
        string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string students_other_table = "StuContactRefOther";
        string schedulegrade_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string teacher_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string termCode_table = "Static_Terms";

        // default
        string studentIDSQL = "CONCAT('S',s.StuRefNum)";
        // The default teacher id is 'T' + the teacher number padded to 4, e.g. 7 gives "T0007",
        // the same expression GetUsersDT uses. MN uses FileFolder instead.
        string teacherIDSQL = "CONCAT('T', LPAD(t.TeacherNumber, 4, '0'))";
        if (state == "MN")
        {
            studentIDSQL = "scro.MarssAlternateID";
            teacherIDSQL = "t.FileFolder";
        }

        string strSQL = "";

        string where_clause_courses = "";
        string where_clause_grades = "";
        string where_clause_period = "";
        string where_clause_teachers = "";

        // client-specific course, grade and teacher filters
        if (first_bldg_client_number == 1539 && selected_one_roster == "3")
        {
            where_clause_courses = " AND c.UserCourseID IN (45,46,47,48,49,50,51,151,152,153,303,306) ";
        }
        else if (first_bldg_client_number == 2410 && selected_one_roster == "2")
        {
            where_clause_teachers = " AND cs.Teacher IN (144,135) ";
            where_clause_grades = " AND s.Grade IN (6,7,8) ";
            where_clause_courses = " AND c.UserCourseID IN (115,116,131,132,144) ";
        }
        else if (first_bldg_client_number == 2293 && selected_one_roster == "")
        {
            where_clause_courses = " AND (c.CourseName LIKE '%home%' OR s.Grade NOT IN (1,2,3,4,5,6)) ";
        }

        string where_bldg_num = "";
        // which building to export for this client
        if (first_bldg_client_number == 1617)
        {
            where_bldg_num = " WHERE b.BuildingNumber=409 ";
        }
        else if (first_bldg_client_number == 1098 && selected_one_roster == "")
        {
            where_bldg_num = " WHERE b.BuildingNumber=006 ";
        }
        else if (first_bldg_client_number == 2863)
        {
            where_bldg_num = " WHERE b.BuildingNumber=020 ";
        }
        else if (first_bldg_client_number == 1869 && selected_one_roster == "2")
        {
            where_bldg_num = " WHERE b.BuildingNumber=109 ";
        }
        else if (first_bldg_client_number == 1301)
        {
            where_bldg_num = " WHERE b.BuildingNumber <> 50 ";
        }

        DataTable dt_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber FROM " + building_table + " b " + where_bldg_num + ";", myConnection);
        int number_of_buildings = dt_buildings.Rows.Count;
        if (number_of_buildings > 0)
        {
            // build select statements for each building
            for (int bldg_ind = 0; bldg_ind < number_of_buildings; bldg_ind++)
            {
                int building_number = Convert.ToInt32(dt_buildings.Rows[bldg_ind]["BuildingNumber"].ToString());
                int building_data_number = Convert.ToInt32(dt_buildings.Rows[bldg_ind]["DbBuildingNumber"].ToString());
                string courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, building_data_number);
                string coursesection_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, building_data_number);
                string termdate_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, building_data_number);

                // These hold SQL text, not values. "''" is spliced in as an empty string literal,
                // so beginDate and endDate come out empty on every row.
                string beginDate = "''";
                string endDate = "''";

                if (first_bldg_client_number == 1301 && building_number == 10)
                {
                    switch (selected_one_roster)
                    {
                        case "":
                            where_clause_courses = " AND c.UserCourseid BETWEEN 1 AND 550 ";
                            break;
                        case "2":
                            where_clause_grades = " AND s.Grade IN (0,1,2) ";
                            where_clause_courses = " AND c.UserCourseID IN (1,16,31,46,76,91,106,121,122,123,124,125,126,127,136,151,166,181) ";
                            where_clause_teachers = " AND t.TeacherNumber IN (2,4,5,6,9,29,30,31,32,45,49,50,54,57,60,61,64,65,69,73,80,85,86,87,96,117,118,120) ";
                            break;
                        case "3":
                            where_clause_grades = " AND s.Grade IN (0,1,2) ";
                            break;
                    }
                }
                else if (first_bldg_client_number == 1301 && building_number == 30)
                {
                    if (selected_one_roster == "2")
                    {
                        continue;
                    }
                    switch (selected_one_roster)
                    {
                        case "":
                            where_clause_courses = " AND c.UserCourseid BETWEEN 10 AND 260 ";
                            break;
                        case "3":
                            where_clause_grades = " AND s.Grade IN (0,1,2) ";
                            break;
                    }
                }
                else if (first_bldg_client_number == 7199 && building_number == 1)
                {
                    if (selected_one_roster == "3")
                    {
                        where_clause_courses = " AND c.UserCourseID IN (998) ";
                        where_clause_teachers = " AND t.TeacherNumber IN (13,14,15,19,20,21,31,41,74) ";
                    }
                }
                else if (first_bldg_client_number == 1044 && selected_one_roster == "")
                {
                    if (building_data_number == 109)
                    {
                        where_clause_courses = " AND c.UserCourseID IN (336, 341, 343, 344, 426, 430, 431, 435, 568, 569, 584, 585, 594, 595, 597) ";
                    }
                    else if (building_data_number == 409)
                    {
                        where_clause_courses = " AND c.UserCourseID IN (2, 12, 22, 32, 42, 52, 62, 72, 82, 92, 102, 112) ";
                    }
                }

                if (strSQL.Length > 0) { strSQL = strSQL + " UNION "; }

                // students
                strSQL = strSQL + " SELECT sg.AutoSequenceID AS 'sourcedId', '' AS 'status', '' AS 'dateLastModified',";
                // The student SELECT has no GROUP BY: each schedule row becomes one enrollment,
                // keyed by its AutoSequenceID.
                string student_class_column;
                // Builds the class id in the forms GetClassesDT writes, plus a CourseNum-based
                // form padded to 3 that is used for year codes below 2122.
                if (first_bldg_client_number == 2643)
                {
                    if (Convert.ToInt32(yearXXYY) >= 2122)
                    {
                        student_class_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0'), '_',(CASE WHEN cs.TermCode = 2 THEN '10' WHEN cs.TermCode = 3 THEN '20' WHEN cs.TermCode = 4 THEN '01' WHEN cs.TermCode = 5 THEN '02' WHEN cs.TermCode = 6 THEN '03' WHEN cs.TermCode = 7 THEN '04' WHEN cs.TermCode = 8 THEN '05' WHEN cs.TermCode = 9 THEN '06' WHEN cs.TermCode = 10 THEN '07' WHEN cs.TermCode = 11 THEN '08' WHEN cs.TermCode = 12 THEN '11' WHEN cs.TermCode = 13 THEN '12' WHEN cs.TermCode = 14 THEN '13' WHEN cs.TermCode = 15 THEN '14' WHEN cs.TermCode = 16 THEN '15' ELSE '00' END),LPAD(cs.Period,2,'0')) AS 'classSourcedId',";
                    }
                    else
                    {
                        student_class_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0'), LPAD(cs.SectionID, 2, '0')) AS 'classSourcedId',";
                    }
                }
                else if (first_bldg_client_number == 2172)
                {
                    student_class_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0'), " + yearXXYY + ") AS 'classSourcedId',";
                }
                else if (Convert.ToInt32(yearXXYY) >= 2122)
                {
                    student_class_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS 'classSourcedId',";
                }
                else
                {
                    student_class_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0'), LPAD(cs.SectionID, 2, '0')) AS 'classSourcedId',";
                }
                strSQL = strSQL + student_class_column;
                // schoolSourcedId is the padded building, role is 'student' and primary is left
                // empty. The term date table is inner-joined (as td1 and td2) on the section's
                // term code, so a section whose term has no term-date row produces no enrollments.
                strSQL = strSQL + " LPAD('" + building_number.ToString() + "', 4, '0') AS 'schoolSourcedId', " + studentIDSQL + " AS 'userSourcedId', 'student' AS 'role', '' AS 'primary'," + beginDate + " AS 'beginDate'," + endDate + " AS 'endDate'"
                    + " FROM " + students_table + " s JOIN " + students_other_table + " scro ON scro.StuRefNum = s.StuRefNum"
                    + " JOIN " + schedulegrade_table + " sg ON s.StuRefNum = sg.StuRefNum"
                    + " JOIN " + coursesection_table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections"
                    + " JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum"
                    + " JOIN " + teacher_table + " t ON t.TeacherNumber = cs.Teacher"
                    + " JOIN " + termCode_table + " st ON st.TermCode = cs.TermCode"
                    + " JOIN " + termdate_table + " td1 ON td1.TermCode = cs.TermCode"
                    + " JOIN " + termdate_table + " td2 ON td2.TermCode = cs.TermCode"
                    + " JOIN " + building_table + " sb on sb.BuildingNumber = s.BuildingNumber"
                    + " WHERE t.TeacherNumber>0 AND t.Teacher!='' "
                    + " AND cs.Period IS NOT NULL AND cs.Period <> 255 "
                    + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 "
                    + where_clause_period + where_clause_courses + where_clause_grades + where_clause_teachers
                    + " AND s.IsMember = 1 "
                    + " AND s.Grade != 98 "
                    + " AND s.DbBuildingNumber=" + building_data_number.ToString()
                    + " AND s.BuildingNumber=" + building_number.ToString() + " ";

                // primary teachers
                strSQL = strSQL + " UNION SELECT";
                // The teacher enrollment id is 'T' + the class id without the client-specific
                // suffixes, e.g. "T001004503" for year codes from 2122 on.
                if (Convert.ToInt32(yearXXYY) >= 2122)
                {
                    strSQL = strSQL + " CONCAT('T',CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')))  AS 'sourcedId',";
                }
                else
                {
                    strSQL = strSQL + " CONCAT('T',CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0'), LPAD(cs.SectionID, 2, '0')))  AS 'sourcedId',";
                }
                strSQL = strSQL + " '' AS 'status', '' AS 'dateLastModified',";
                string teacher_class_column;
                // Uses the same class id choice as the student rows, except that the client 2172
                // year suffix is added only for year codes from 2122 on.
                if (first_bldg_client_number == 2643)
                {
                    if (Convert.ToInt32(yearXXYY) >= 2122)
                    {
                        teacher_class_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0'), '_',(CASE WHEN cs.TermCode = 2 THEN '10' WHEN cs.TermCode = 3 THEN '20' WHEN cs.TermCode = 4 THEN '01' WHEN cs.TermCode = 5 THEN '02' WHEN cs.TermCode = 6 THEN '03' WHEN cs.TermCode = 7 THEN '04' WHEN cs.TermCode = 8 THEN '05' WHEN cs.TermCode = 9 THEN '06' WHEN cs.TermCode = 10 THEN '07' WHEN cs.TermCode = 11 THEN '08' WHEN cs.TermCode = 12 THEN '11' WHEN cs.TermCode = 13 THEN '12' WHEN cs.TermCode = 14 THEN '13' WHEN cs.TermCode = 15 THEN '14' WHEN cs.TermCode = 16 THEN '15' ELSE '00' END),LPAD(cs.Period,2,'0')) AS 'classSourcedId',";
                    }
                    else
                    {
                        teacher_class_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0'), LPAD(cs.SectionID, 2, '0')) AS 'classSourcedId',";
                    }
                }
                else if (Convert.ToInt32(yearXXYY) >= 2122)
                {
                    if (first_bldg_client_number == 2172)
                    {
                        teacher_class_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0'), " + yearXXYY + ") AS 'classSourcedId',";
                    }
                    else
                    {
                        teacher_class_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS 'classSourcedId',";
                    }
                }
                else
                {
                    teacher_class_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0'), LPAD(cs.SectionID, 2, '0')) AS 'classSourcedId',";
                }
                strSQL = strSQL + teacher_class_column;
                // primary is 'true', and GROUP BY classSourcedId leaves one teacher row per class.
                // This SELECT applies the course and teacher filters but not the grade or period
                // strings, so a class keeps its teacher row when any member student in the
                // building is scheduled into it.
                strSQL = strSQL + " LPAD('" + building_number.ToString() + "', 4, '0') AS 'schoolSourcedId', " + teacherIDSQL + " AS 'userSourcedId', 'teacher' AS 'role', 'true' AS 'primary'," + beginDate + " AS 'beginDate'," + endDate + " AS 'endDate'"
                    + " FROM " + students_table + " s JOIN " + students_other_table + " scro ON scro.StuRefNum = s.StuRefNum"
                    + " JOIN " + schedulegrade_table + " sg ON s.StuRefNum = sg.StuRefNum"
                    + " JOIN " + coursesection_table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections"
                    + " JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum"
                    + " JOIN " + teacher_table + " t ON t.TeacherNumber = cs.Teacher"
                    + " JOIN " + termCode_table + " st ON st.TermCode = cs.TermCode"
                    + " JOIN " + termdate_table + " td1 ON td1.TermCode = cs.TermCode"
                    + " JOIN " + termdate_table + " td2 ON td2.TermCode = cs.TermCode"
                    + " JOIN " + building_table + " sb on sb.BuildingNumber = s.BuildingNumber"
                    + " WHERE t.TeacherNumber>0 AND t.Teacher!='' "
                    + " AND cs.Period IS NOT NULL AND cs.Period <> 255 "
                    + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 "
                    + where_clause_courses + where_clause_teachers
                    + " AND s.IsMember = 1 "
                    + " AND s.Grade != 98 "
                    + " AND s.DbBuildingNumber=" + building_data_number.ToString()
                    + " AND s.BuildingNumber=" + building_number.ToString()
                    + " GROUP BY classSourcedId ";

                // additional (non-primary) teachers
                if (first_bldg_client_number == 1539 || first_bldg_client_number == 1858)
                {
                    // Clients 1539 and 1858 also get a non-primary row for the teacher in
                    // cs.AdditionalTeacher1. The inner join plus TeacherNumber>0 drops sections
                    // with no matching additional teacher.
                    strSQL = strSQL + " UNION SELECT";
                    if (Convert.ToInt32(yearXXYY) >= 2122)
                    {
                        strSQL = strSQL + " CONCAT('T',CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')))  AS 'sourcedId',";
                    }
                    else
                    {
                        strSQL = strSQL + " CONCAT('T',CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0'), LPAD(cs.SectionID, 2, '0')))  AS 'sourcedId',";
                    }
                    strSQL = strSQL + " '' AS 'status', '' AS 'dateLastModified',";
                    if (Convert.ToInt32(yearXXYY) >= 2122)
                    {
                        teacher_class_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS 'classSourcedId',";
                    }
                    else
                    {
                        teacher_class_column = " CONCAT(LPAD('" + building_number.ToString() + "', 4, '0'), LPAD(c.CourseNum, 3, '0'), LPAD(cs.SectionID, 2, '0')) AS 'classSourcedId',";
                    }
                    strSQL = strSQL + teacher_class_column;
                    // This part uses only the default class id forms and applies only the course
                    // filter.
                    strSQL = strSQL + " LPAD('" + building_number.ToString() + "', 4, '0') AS 'schoolSourcedId', " + teacherIDSQL + " AS 'userSourcedId', 'teacher' AS 'role', 'false' AS 'primary'," + beginDate + " AS 'beginDate'," + endDate + " AS 'endDate'"
                        + " FROM " + students_table + " s JOIN " + students_other_table + " scro ON scro.StuRefNum = s.StuRefNum"
                        + " JOIN " + schedulegrade_table + " sg ON s.StuRefNum = sg.StuRefNum"
                        + " JOIN " + coursesection_table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections"
                        + " JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum"
                        + " JOIN " + teacher_table + " t ON t.TeacherNumber = cs.AdditionalTeacher1 "
                        + " JOIN " + termCode_table + " st ON st.TermCode = cs.TermCode"
                        + " JOIN " + termdate_table + " td1 ON td1.TermCode = cs.TermCode"
                        + " JOIN " + termdate_table + " td2 ON td2.TermCode = cs.TermCode"
                        + " JOIN " + building_table + " sb on sb.BuildingNumber = s.BuildingNumber"
                        + " WHERE t.TeacherNumber>0 AND t.Teacher!='' "
                        + " AND cs.Period IS NOT NULL AND cs.Period <> 255 "
                        + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 "
                        + where_clause_courses
                        + " AND s.IsMember = 1 "
                        + " AND s.Grade != 98 "
                        + " AND s.DbBuildingNumber=" + building_data_number.ToString()
                        + " AND s.BuildingNumber=" + building_number.ToString()
                        + " GROUP BY classSourcedId ";
                }
            }
            strSQL = strSQL + ";";
            dt0 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQL, myConnection);
        }
        return dt0;
    }

    /// <summary>
    /// Returns the org rows in one UNION statement: the district rows whose fall-year range
    /// includes this year, plus one school row per building that where_bldg_num keeps. School ids
    /// are the building number padded to 4, which the other files use for school and org
    /// references.
    /// </summary>
    protected DataTable GetOrgsDT(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int first_bldg_client_number, string selected_one_roster)
    {
        string district_table = "static_district";
        string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // Builds "20" + the first two digits of the year code, e.g. "2223" gives 2022. Below, a
        // null start or end year counts as open, and both bounds are inclusive.
        short year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string where_bldg_num = "";
        // which building to export for this client
        if (first_bldg_client_number == 1617)
        {
            where_bldg_num = " WHERE b.BuildingNumber=409 ";
        }
        else if (first_bldg_client_number == 1098 && selected_one_roster == "")
        {
            where_bldg_num = " WHERE b.BuildingNumber=006 ";
        }
        else if (first_bldg_client_number == 2863)
        {
            where_bldg_num = " WHERE b.BuildingNumber=020 ";
        }
        else if (first_bldg_client_number == 1869 && selected_one_roster == "2")
        {
            where_bldg_num = " WHERE b.BuildingNumber=109 ";
        }

        // The district id defaults to "0000", the same value every school row sets as
        // parentSourcedId and the default parent org in users.csv. Client 1213 with selector "2"
        // uses the padded district number instead.
        string district_sourcedid_column = " LPAD(0, 4, '0')";
        if (first_bldg_client_number == 1213 && selected_one_roster == "2")
        {
            district_sourcedid_column = " LPAD(d.districtnumber, 4, '0')";
        }

        string strSQL = "SELECT "
            + district_sourcedid_column + " AS 'sourcedId', "
            + " '' AS 'status',  '' AS 'dateLastModified', "
            + " d.DistrictName AS 'name', "
            + " 'district' AS 'type', "
            + "CONCAT('District #', LPAD(d.DistrictNumber, 4, '0')) AS 'identifier', "
            + " '' AS 'parentSourcedId' "
            + " FROM " + district_table + " d WHERE "
            + "(d.StartYearAsOfFall IS NULL OR d.StartYearAsOfFall <= " + year.ToString() + ") " +
            " AND " +
            "(d.EndYearAsOfFall IS NULL OR d.EndYearAsOfFall >= " + year.ToString() + ") "
            + " UNION SELECT "
            + " LPAD(b.BuildingNumber, 4, '0') AS 'sourcedId', "
            + " '' AS 'status',  '' AS 'dateLastModified', "
            + " b.BuildingName AS 'name', "
            + " 'school' AS 'type', "
            + "CONCAT('Building #', LPAD(b.BuildingNumber, 4, '0')) AS 'identifier', "
            + " LPAD(0, 4, '0') AS 'parentSourcedId' "
            + " FROM " + building_table + " b"
            + where_bldg_num
            + ";";

        return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQL, myConnection);
    }

    /// <summary>
    /// Returns users.csv rows from a student SELECT plus optional teacher and parent SELECTs joined
    /// by UNION. Every part must produce the same columns in the same order. After the query it
    /// decrypts passwords per role, replaces each student's agentSourcedIds with a comma-joined
    /// list of the student's contact ids, and replaces each teacher's orgSourcedIds with a
    /// comma-joined list of the teacher's buildings.
    /// </summary>
    protected DataTable GetUsersDT(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, string state, int first_bldg_client_number, string selected_one_roster)
    {
        string fam_contact_table = "Contacts";
        string stu_contact_table = "StuContactRef";
        string contact_phone_table = "ContactsPhones";
        string building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string students_other_table = "StuContactRefOther";
        string teacher_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teacher_building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        // When on, each SELECT adds the same metadata columns in the same order, so the UNION
        // stays aligned. Parents get real address values, while students and teachers get blanks
        // plus their homeroom or state ID.
        bool wants_metadata = DoesClientWantMetaData(first_bldg_client_number, selected_one_roster);

        // BEGIN VARIABLES THAT NEED SPECIFIC AMOUNTS OF QUOTES
        // "orgSourcedIds"
        string studentBldgColumn = "LPAD(s.BuildingNumber,4,'0')"; // default

        // These hold SQL expressions, not values, so the inner quotes are part of the text pasted
        // into each SELECT.
        string studentIDSQL = "CONCAT('S',s.StuRefNum)"; // default
        string teacherIDSQL = "CONCAT('T', LPAD(t.TeacherNumber, 4, '0'))"; // default
        string homeRoomIDSQL = "CONCAT('T', LPAD(s.Homeroom, 4, '0'))"; // default
        string teacherAdditionalIDCSQL = "''"; // default
        // Only client 2056 fills the teacher identifier column, with 'T' + EmployeeID padded to 4;
        // everyone else gets ''.
        if (first_bldg_client_number == 2056)
        {
            teacherAdditionalIDCSQL = "CONCAT('T', LPAD(t.EmployeeID, 4, '0'))";
        }
        if (state == "MN")
        {
            studentIDSQL = "scro.MarssAlternateID";
            teacherIDSQL = "t.FileFolder";
            // For MN, the homeroom reference is the FileFolder of the teacher whose number is the
            // student's homeroom, so it matches the MN teacher sourcedId.
            homeRoomIDSQL = "(SELECT FileFolder FROM " + teacher_table + " WHERE TeacherNumber = s.HomeRoom)";
        }
        else if (first_bldg_client_number == 2264 && selected_one_roster == "")
        {
            // Client 2264 with the empty selector takes student ids from the state ID column. This
            // override is made only in this method.
            studentIDSQL = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);
        }

        // "password"
        string studentPasswordSQL = "scro.StudentPassword";
        // The password columns are stored encrypted, and the loop after the query decrypts them.
        // Client 1044 with the empty selector gets '' for every role, and the loop leaves empty
        // values as they are.
        string teacherPasswordSQL = "t.Teacherpassword";
        string contactPasswordSQL = "IFNULL(c.ParentPassword, '')";
        if (first_bldg_client_number == 1044 && selected_one_roster == "")
        {
            studentPasswordSQL = "''";
            teacherPasswordSQL = "''";
            contactPasswordSQL = "''";
        }
        // END VARIABLES THAT NEED SPECIFIC AMOUNTS OF QUOTES

        string where_clause_students = "";
        string where_clause_teacherbldgs = "";
        string where_clause_teachers = "";
        string contactAgentColumn = "''";
        string where_clause_grades = "";
        // Client 2525 groups student rows by the student id expression, so rows sharing one id
        // come out as a single row.
        string studentidSQL_GroupBy = "";

        // client-specific building, grade and teacher filters
        if (first_bldg_client_number == 1617)
        {
            where_clause_students = " AND s.DbBuildingNumber=409 ";
            where_clause_teacherbldgs = " AND tb.BuildingNumber=409 ";
        }
        else if (first_bldg_client_number == 1098 && selected_one_roster == "")
        {
            where_clause_students = " AND s.DbBuildingNumber=006 ";
            where_clause_teacherbldgs = " AND tb.BuildingNumber=006 ";
        }
        else if (first_bldg_client_number == 2863)
        {
            where_clause_students = " AND s.DbBuildingNumber=020 ";
            where_clause_teacherbldgs = " AND tb.BuildingNumber=020 ";
        }
        else if (first_bldg_client_number == 1034 || first_bldg_client_number == 1110 || (first_bldg_client_number == 7137 && selected_one_roster == "2") || (first_bldg_client_number == 1869 && selected_one_roster == "3"))
        {
            // For these clients each parent row carries, as agentSourcedIds, the id of the student
            // it was joined through; for other clients that column is ''.
            contactAgentColumn = studentIDSQL;
        }
        else if (first_bldg_client_number == 1869 && selected_one_roster == "2")
        {
            where_clause_students = " AND s.DbBuildingNumber=109 AND (s.Grade IN (7,8) OR s.StudentID IN (263,1162,2108,148,504,111,1547,369,1143,1342,1135,1340,1898,581,127,145,1710,1868,1865,228,1299,2313,724,2324,2325,2116,164) ) ";
            where_clause_teacherbldgs = " AND tb.BuildingNumber=109 ";
        }
        else if (first_bldg_client_number == 1301)
        {
            switch (selected_one_roster)
            {
                case "":
                    // Client 1301 with the empty selector uses the student's data building number
                    // as the org instead of BuildingNumber.
                    studentBldgColumn = "LPAD(s.DbBuildingNumber,4,'0')";
                    break;
                case "2":
                    where_clause_grades = " AND s.Grade IN (0,1,2) ";
                    where_clause_teachers = " AND t.TeacherNumber IN (2,4,5,6,9,29,30,31,32,45,49,50,54,57,60,61,64,65,69,73,80,85,86,87,96,117,118,120) ";
                    break;
                case "3":
                    where_clause_grades = " AND s.Grade IN (0,1,2) ";
                    break;
            }
        }
        else if (first_bldg_client_number == 2410 && selected_one_roster == "2")
        {
            where_clause_teachers = " AND t.TeacherNumber IN (144,135) ";
            where_clause_grades = " AND s.Grade IN (6,7,8) ";
        }
        else if (first_bldg_client_number == 2525)
        {
            studentidSQL_GroupBy = " GROUP BY " + studentIDSQL;
        }
        else if (first_bldg_client_number == 7199 && selected_one_roster == "2")
        {
            where_clause_grades = " AND s.KinderGartenGroup = 0 ";
        }

        // Grades 1 to 12 become two-digit codes such as "03". Other grades become 'PK' when
        // KindergartenGroup is 5 and 'KG' otherwise. Client 2056 maps more kindergarten groups,
        // still with 'KG' as the fallback.
        string gradesColumn = " (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, '2', '0') WHEN s.KindergartenGroup = 5 THEN 'PK' ELSE 'KG' END) AS 'grades',";
        if (first_bldg_client_number == 2056)
        {
            gradesColumn = " (CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, '2', '0') WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KinderGartenGroup = 1 THEN 'KA' WHEN s.KinderGartenGroup = 2 THEN 'KB' WHEN s.KinderGartenGroup = 3 THEN 'KC' WHEN s.KinderGartenGroup = 4 THEN 'KD' WHEN s.KinderGartenGroup = 6 THEN 'HK' ELSE 'KG' END) AS 'grades',";
        }

        string metadata_stateID = "";
        string metadata_stateID_blank = "";
        // The state ID column and its blank counterpart are set together. Student rows get the
        // real value and teacher and parent rows get '' in the same position, so the column counts
        // of the UNION stay equal.
        if (first_bldg_client_number == 2293 || first_bldg_client_number == 2172 || first_bldg_client_number == 7199 || first_bldg_client_number == 2311 || (first_bldg_client_number == 1410 && selected_one_roster == ""))
        {
            metadata_stateID = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection) + " AS 'metadata.StateID', ";
            metadata_stateID_blank = " '' AS 'metadata.StateID', ";
        }

        string statusColumn = "''";
        string userIdsColumn = "''";
        if (state == "MN")
        {
            string stateIDColumn = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);
            // MN userIds read like "{StateID:123456}" from the trimmed state ID, or '' when it is
            // null or blank. Every other state writes ''.
            userIdsColumn = "CASE WHEN " + stateIDColumn + " IS NULL OR TRIM(" + stateIDColumn + ") = '' THEN '' ELSE CONCAT('{StateID:', TRIM(" + stateIDColumn + "), '}') END";
        }

        string select_columns = "";

        // agentSourcedIds starts as the student's StuRefNum as text. The loop after the query uses
        // it as the lookup key into the contact list and then overwrites it.
        select_columns = select_columns + " SELECT "
            + studentIDSQL
            + " AS 'sourcedId', " + statusColumn + " AS 'status', '' AS 'dateLastModified',"
            + " (CASE WHEN s.IsMember = true THEN 'true' ELSE 'false'"
            + " END) AS 'enabledUser',"
            + studentBldgColumn + " AS 'orgSourcedIds',"
            + " 'student' AS 'role', scro.Username AS 'username', "
            + userIdsColumn + " AS 'userIds', s.FirstName AS 'givenName',"
            + " s.LastName AS 'familyName', IFNULL(s.MiddleName,'') AS 'middleName',"
            + " s.StudentID AS 'identifier', scro.emailAddress AS 'email',"
            + " (CASE WHEN scro.IsSMS = 1"
            + " THEN scro.CellPhoneNumber"
            + " ELSE '' END) AS 'sms',"
            + " IFNULL(scro.CellPhoneNumber, '') AS 'phone', CAST(s.StuRefNum AS CHAR) AS 'agentSourcedIds',"
            + gradesColumn
            + studentPasswordSQL + " AS 'password' ";

        if (wants_metadata)
        {
            select_columns = select_columns + " ,'' AS 'metadata.address1', '' AS 'metadata.address2', '' AS 'metadata.city', '' AS 'metadata.state', '' AS 'metadata.zip',"
                + metadata_stateID
                + " IF(s.homeroom = 0, '', " + homeRoomIDSQL + ") AS 'metadata.homeroom' ";
        }

        // Only member students with a non-empty username and a grade other than 98 are exported,
        // within any grade and building filters chosen above.
        select_columns = select_columns + " FROM " + students_table + " s "
            + " JOIN " + students_other_table + " scro "
            + " ON scro.StuRefNum = s.StuRefNum "
            + " WHERE s.IsMember = 1 "
            + " AND s.Grade != 98 "
            + " AND scro.username != '' "
            + " AND scro.Username IS NOT NULL"
            + where_clause_grades
            + where_clause_students
            + studentidSQL_GroupBy;

        // Teachers are left out only for client 2014 with selector "2".
        if (DoesClientWantTeachers(first_bldg_client_number, selected_one_roster)) // block teachers
        {
            string role_column = "'teacher'"; // default
            // Client 1410 with the empty selector marks teachers 25 and 71 as 'administrator'.
            // Those rows skip the building merge and decrypt with the default key, because both
            // steps below test the role text.
            if (first_bldg_client_number == 1410 && selected_one_roster == "")
            {
                role_column = "CASE WHEN t.TeacherNumber IN (25,71) THEN 'administrator' ELSE 'teacher' END ";
            }

            // Teacher rows follow the student SELECT's column order and put blanks where a column
            // has no teacher value.
            select_columns = select_columns + " UNION SELECT "
                + teacherIDSQL + " AS 'sourcedId', "
                + statusColumn + " AS 'status', '' AS 'dateLastModified',"
                + " 'true' AS 'enabledUser',"
                + " LPAD(b.BuildingNumber,4,'0') AS 'orgSourcedIds',"
                + " " + role_column + " AS 'role', "
                + " t.Username AS 'username', '' AS 'userIds',"
                + " t.FirstName AS 'givenName', t.LastName AS 'familyName',"
                + " '' AS 'middleName', "
                + teacherAdditionalIDCSQL
                + " AS 'identifier', t.Email AS 'email',"
                + " '' AS 'sms', '' AS 'phone', '' AS 'agentSourcedIds',"
                + " '' AS 'grades',"
                + teacherPasswordSQL + " AS 'password' ";

            if (wants_metadata)
            {
                select_columns = select_columns + " , '' AS 'metadata.address1', '' AS 'metadata.address2', '' AS 'metadata.city', '' AS 'metadata.state', '' AS 'metadata.zip',"
                + metadata_stateID_blank + " '' AS 'metadata.homeroom' ";
            }

            // A teacher's building entry is matched to the data building number (which falls back
            // to BuildingNumber), and the org column takes BuildingNumber. Only teachers with a
            // username appear. GROUP BY sourcedId keeps one row per teacher, and the merge loop
            // later replaces its single org with the full list.
            select_columns = select_columns + " FROM " + teacher_table + " t JOIN " + teacher_building_table + " tb ON tb.TeacherNumber = t.TeacherNumber "
                + " JOIN "
                + " (SELECT IFNULL(DbBuildingNumber, BuildingNumber) AS DbBuildingNumber, BuildingNumber"
                + " FROM " + building_table + ") b"
                + " ON b.DbBuildingNumber = tb.BuildingNumber"
                + " WHERE t.Username != '' "
                + where_clause_teacherbldgs
                + where_clause_teachers
                + " GROUP BY sourcedId";

        }

        if (DoesClientWantParents(first_bldg_client_number, selected_one_roster)) // blocked for some clients
        {
            // 'sms' is the contact's phone flagged IsSMS with the lowest ID, then the lowest Rank.
            // 'phone' is the phone entry whose ID is 1.
            string where_clause_isSMS = "IsSMS = 1";
            string parentBldgColumn = "LPAD(0, 4, '0') ";
            // These clients get the linked student's building as the parent's org. All others get
            // "0000", the district id.
            if (first_bldg_client_number == 1858 || first_bldg_client_number == 7120 || (first_bldg_client_number == 1993 && selected_one_roster == "") || first_bldg_client_number == 2605 || (first_bldg_client_number == 1869 && selected_one_roster == "3") || (first_bldg_client_number == 2640 && selected_one_roster == "") || first_bldg_client_number == 1076)
            {
                parentBldgColumn = "LPAD(s.BuildingNumber,4,'0') ";
            }

            // Parents use 'C' + FamRefNum padded to 12 for both sourcedId and username, e.g. 345
            // gives "C000000000345", the same form the contact lookup below builds. One parent row
            // is produced per linked student. UNION removes only rows that come out fully
            // identical, as happens when org and agent columns do not vary.
            select_columns = select_columns + " UNION SELECT "
                + "CONCAT('C', LPAD(c.FamRefNum, 12, '0')) AS 'sourcedId', "
                + statusColumn + " AS 'status', '' AS 'dateLastModified',"
                + " 'true' AS 'enabledUser'," + parentBldgColumn + " AS 'orgSourcedIds',"
                + " 'parent' AS 'role', CONCAT('C', LPAD(c.FamRefNum, 12, '0'))"
                + " AS 'username', '' AS 'userIds', c.FirstName"
                + " AS 'givenName', c.LastName AS 'familyName', '' AS 'middleName',"
                + " '' AS 'identifier', IFNULL(c.Email, '') AS 'email', "
                + " IFNULL(cp2.Number,'') AS 'sms',"
                + " IFNULL(cp1.Number, '') AS 'phone',"
                + contactAgentColumn + " AS 'agentSourcedIds', "
                + " '' AS 'grades',"
                + contactPasswordSQL + " AS 'password' ";

            if (wants_metadata)
            {
                select_columns = select_columns + " , IFNULL(c.Address,'') AS 'metadata.address1', IFNULL(c.Address2,'') AS 'metadata.address2', "
                    + " IFNULL(c.City,'') AS 'metadata.city',"
                    + " IFNULL(c.State,'') AS 'metadata.state', IFNULL(c.Zip,'') AS 'metadata.zip',"
                    + metadata_stateID_blank + " '' AS 'metadata.homeroom'";
            }

            // Only contacts linked by RecordType 1 to a member student with grade other than 98,
            // under the same grade and building filters as students, are exported.
            select_columns = select_columns + " FROM "
                + fam_contact_table + " c JOIN " + stu_contact_table + " scr ON scr.FamRefNum = c.FamRefNum "
                + " AND scr.RecordType = 1"
                + " JOIN " + students_table + " s ON s.StuRefNum = scr.StuRefNum"
                + " JOIN " + students_other_table + " scro ON scro.StuRefNum = s.StuRefNum "
                + " LEFT JOIN " + contact_phone_table + " cp1 ON c.FamRefNum = cp1.FamRefNum AND cp1.ID = 1"
                + " LEFT JOIN " + contact_phone_table + " cp2 ON c.FamRefNum = cp2.FamRefNum AND cp2.ID = (SELECT ID FROM "
                + contact_phone_table + " WHERE FamRefNum = c.FamRefNum AND " + where_clause_isSMS + " ORDER BY ID,`Rank` LIMIT 0,1)"
                + " WHERE s.IsMember = 1 "
                + " AND s.Grade != 98 "
                + where_clause_grades
                + where_clause_students;
        }

        select_columns = select_columns + ";";

        DataTable dt_users = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(select_columns, myConnection);

        // decrypt passwords
        foreach (DataRow dr in dt_users.Rows)
        {
            // The lookups by "Password" and "Role" find the 'password' and 'role' columns, because
            // DataTable column lookup falls back to case-insensitive matching when there is no
            // exact-case name.
            string passwordText = dr["Password"].ToString();
            string role_text = dr["Role"].ToString().ToUpper();
            // The key defaults to the teacher one, so any role other than parent, teacher or
            // student, such as 'administrator', is decrypted with it.
            AESEncryption.AppAESIDs aesID = AESEncryption.AppAESIDs.PORTAL_TEACHERS;
            switch (role_text)
            {
                case "PARENT":
                    aesID = AESEncryption.AppAESIDs.PORTAL_CONTACTS;
                    break;
                case "TEACHER":
                    aesID = AESEncryption.AppAESIDs.PORTAL_TEACHERS;
                    break;
                case "STUDENT":
                    aesID = AESEncryption.AppAESIDs.PORTAL_STUDENTS;
                    break;
            }

            // Null or empty passwords, including the '' chosen for client 1044, are left
            // unchanged.
            if (!string.IsNullOrEmpty(passwordText))
            {
                // Besides the key id, decryption takes the year code as a number, e.g. "2223"
                // gives 2223, along with the connection.
                string decrypted_pswd = ZENRETIXSecurity.AESEncryption.DecryptPassword(passwordText, Convert.ToInt16(aesID), Convert.ToInt16(yearXXYY), myConnection);
                dr["Password"] = decrypted_pswd;
            }

        }

        // Contact-to-student pairs for the agent merge, filtered like the parent SELECT. The
        // contact id is already in the 'C' + 12-digit form, so it can be written straight into
        // agentSourcedIds.
        DataTable dt_contactStudents = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT "
        + " CONCAT('C', LPAD(c.FamRefNum, 12, '0')) AS 'FamRefNum', "
        + " s.StuRefNum AS 'StuRefNum' "
        + " FROM "
        + fam_contact_table + " c JOIN " + stu_contact_table + " scr ON scr.FamRefNum = c.FamRefNum "
        + " AND scr.RecordType = 1"
        + " JOIN " + students_table + " s ON s.StuRefNum = scr.StuRefNum"
        + " WHERE s.IsMember = 1 AND s.Grade != 98"
        + where_clause_grades
        + where_clause_students, myConnection);

        // This is set after the users query, so for client 2656 it only removes building 20 from
        // each teacher's merged list; no teacher row is dropped.
        if (first_bldg_client_number == 2656 && selected_one_roster == "")
        {
            where_clause_teacherbldgs = " AND b.BuildingNumber <> 20 ";
        }

        // Lists every building id per teacher id, using the same id expression and building join
        // as the teacher SELECT, so each teacher row's sourcedId finds its buildings.
        DataTable dt_teacherBuildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT "
        + teacherIDSQL + " AS 'sourcedId', "
        + " LPAD(b.BuildingNumber,4,'0') AS 'orgSourcedId' "
        + " FROM " + teacher_table + " t JOIN " + teacher_building_table + " tb ON tb.TeacherNumber = t.TeacherNumber "
        + " JOIN "
        + " (SELECT IFNULL(DbBuildingNumber, BuildingNumber) AS DbBuildingNumber, BuildingNumber"
        + " FROM " + building_table + ") b"
        + " ON b.DbBuildingNumber = tb.BuildingNumber"
        + " WHERE t.Username != '' "
        + where_clause_teacherbldgs, myConnection);


        // process rows of users
        for (int userListInd = 0; userListInd < dt_users.Rows.Count; userListInd++)
        {
            // Role text is compared exactly, so only 'student' and 'teacher' rows are rewritten.
            // Parents and 'administrator' rows keep their values from the query.
            if (dt_users.Rows[userListInd]["role"].ToString() == "student")
            {
                // Still the StuRefNum text at this point, used as the numeric filter value in
                // Select.
                string sru = dt_users.Rows[userListInd]["agentSourcedIds"].ToString();
                string new_fam_ref_ids = "";
                // A student can have more than one contact. This finds all contacts of the student and combines them into one comma-separated list
                foreach (DataRow contactstudentrow in dt_contactStudents.Select("StuRefNum = " + sru))
                {
                    if (new_fam_ref_ids.Length > 0)
                    {
                        new_fam_ref_ids += ",";
                    }
                    new_fam_ref_ids += contactstudentrow["FamRefNum"].ToString();
                }
                // A student with two contacts ends up with e.g. "C000000000345,C000000000346". A
                // student with no contacts ends up with an empty column.
                dt_users.Rows[userListInd]["agentSourcedIds"] = new_fam_ref_ids;
            }
            else if (dt_users.Rows[userListInd]["role"].ToString() == "teacher")
            {
                string su = dt_users.Rows[userListInd]["sourcedId"].ToString();
                string new_bldgs_ids = "";
                // A teacher can have more than one building associated with them. This finds all teacher building entries and combines them into one comma-separated list
                foreach (DataRow teacherbldgrow in dt_teacherBuildings.Select("sourcedId = '" + su + "'"))
                {
                    if (new_bldgs_ids.Length > 0)
                    {
                        new_bldgs_ids += ",";
                    }
                    new_bldgs_ids += teacherbldgrow["orgSourcedId"].ToString();
                }
                // For example, "0010,0030" for a teacher in buildings 10 and 30. It replaces the
                // single building the grouped SELECT returned.
                dt_users.Rows[userListInd]["orgSourcedIds"] = new_bldgs_ids;
            }

            // last minute modifications
            if (first_bldg_client_number == 7120 && selected_one_roster == "1")
            {
                // Client 7120 with selector "1" gets an empty org column on every user row,
                // including after the merges above.
                dt_users.Rows[userListInd]["orgSourcedIds"] = "";
            }

        }

        // Client 7199 with selector "3" or "4" drops the password column, so its users.csv has no
        // password field at all.
        if ((first_bldg_client_number == 7199 && selected_one_roster == "3") || (first_bldg_client_number == 7199 && selected_one_roster == "4"))
        {
            if (dt_users.Columns.Contains("Password"))
            {
                dt_users.Columns.Remove("Password");
            }
        }

        return dt_users;
    }


    /// <summary>
    /// Takes the state from the first license spec entry and returns "" when the array is empty.
    /// Callers compare the result with "MN".
    /// </summary>
    private string GetDistrictHomeState(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
    {
        string district_home_state = "";
        short err = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] nugget_specs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        nugget_specs = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out err, myConnection);

        if (nugget_specs.Length > 0)
        {
            district_home_state = nugget_specs[0].lic_State;
        }
        return district_home_state;
    }


    /// <summary>
    /// Parents are included unless the client and selector match one of these cases; any client not
    /// listed gets parents.
    /// </summary>
    protected bool DoesClientWantParents(int first_bldg_client_num, string selected_one_roster)
    {
        bool wantsParents = true;
        switch (first_bldg_client_num)
        {
            case 1203:
            case 1418:
                wantsParents = false;
                break;
            case 1723:
                if (selected_one_roster == "")
                {
                    wantsParents = false;
                }
                break;
            case 1301:
            case 2410:
                if (selected_one_roster == "2")
                {
                    wantsParents = false;
                }
                break;
            case 1410:
            case 1858:
                if (selected_one_roster == "3")
                {
                    wantsParents = false;
                }
                break;
            case 1720:
                if (selected_one_roster == "1")
                {
                    wantsParents = false;
                }
                break;
            case 2014:
                if (selected_one_roster == "2")
                {
                    wantsParents = false;
                }
                break;
            default:
                break;
        }
        return wantsParents;
    }


    /// <summary>
    /// Only client 2014 with selector "2" turns teachers off; every other combination keeps them.
    /// </summary>
    protected bool DoesClientWantTeachers(int first_bldg_client_num, string selected_one_roster)
    {
        bool wantsTeachers = true;
        if (first_bldg_client_num == 2014 && selected_one_roster == "2")
        {
            wantsTeachers = false;
        }
        return wantsTeachers;
    }

    /// <summary>
    /// Metadata columns are on unless the client and selector match one of these three cases.
    /// </summary>
    protected bool DoesClientWantMetaData(int first_bldg_client_num, string selected_one_roster)
    {
        bool wantMetaData = true;
        switch (first_bldg_client_num)
        {
            case 1602:
                if (selected_one_roster == "2")
                {
                    wantMetaData = false;
                }
                break;
            case 1858:
                if (selected_one_roster == "3")
                {
                    wantMetaData = false;
                }
                break;
            case 7120:
                if (selected_one_roster == "1")
                {
                    wantMetaData = false;
                }
                break;
            default:
                break;
        }
        return wantMetaData;
    }

    protected string RemoveUnwantedBuildings(DataTable dt_buildings, int first_bldg_client_num, string selected_one_roster)
    {
        string extra_info = ""; // default
        return extra_info;
    }

    /// <summary>
    /// Client 2014 with selector "2" also has teachers and parents turned off, so its users file,
    /// named Students.csv, holds only student rows.
    /// </summary>
    protected string GetUsersFileName(int first_bldg_client_num, string selected_one_roster)
    {
        string users_filename = "users.csv"; // default
        if (first_bldg_client_num == 2014 && selected_one_roster == "2")
        {
            users_filename = "Students.csv";
        }
        return users_filename;
    }
}
