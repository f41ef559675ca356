/*
 * Builds a zip of comma separated files (users, terms, courses, sections, enrollments) from one
 * school year's MySQL tables and can also send them over SFTP. The short CreateExport runs the
 * full CreateExport only when the daily check on the zip path allows it. The full one loads the
 * buildings to include and takes the first building's client number as a key. That key picks a
 * per-client SQL variant for every file. Each file is written to a temporary file and added to the
 * zip. After the zip is saved and the optional upload has run, the temporary files are deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Hosting;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Data.Sql;
using System.Data;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Transactions;
using Ionic.Zip;

using static ZENRETIX.Integration.SFTP_Default_Values;

/// <summary>
/// Holds no instance state, only two constants, so each call works only from its arguments and the
/// database connection it is given.
/// </summary>
public class canvas_output
{
    /// <summary>
    /// Used both when the export directory is created and when the zip path is built, so the folder
    /// that is made and the zip path always match.
    /// </summary>
    private const string exportSubfolderName = "Canvas";
    /// <summary>
    /// Key handed to the helper that picks the buildings to include and to the SFTP upload, so both
    /// work with the same integration's settings.
    /// </summary>
    private const string IntegrationWorkingIn = "CanvasExport";

    /// <summary>
    /// Scheduled entry point: checks the daily timing first and, if due, builds the export; the
    /// returned zip path and the upload text are thrown away.
    /// </summary>
    public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds, Canvas_Files_to_Send files_To_Send    )
    {
        // The check works from the zip path for this year and database, so the timing is judged
        // per year and per database.
        if (IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection))
        {
            string upload_text = "";
            // The out argument overwrites the empty upload_text set just above; neither value is
            // used after this call.
            CreateExport(yearXXYY, myConnection, ftp_creds, files_To_Send, out upload_text);
        }
    }

    /// <summary>
    /// Passes the zip path, not the year, to the shared daily check, so any rule based on that file
    /// (for example its existence or age) decides whether a new export is due.
    /// </summary>
    protected bool IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
    {
        return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(GetExportPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
    }

    /// <summary>
    /// Works out the zip path only from the year string and the connection's database name. For
    /// year "2122" on database "dbA" the virtual path is
    /// "~/App_Data/Exports/dbA/Canvas/Canvas-2122.zip", which HostingEnvironment.MapPath turns into
    /// a physical path. Every run for the same year and database aims at the same file.
    /// </summary>
    public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
    {
        // The year string goes into the name as given, so "2122" gives "Canvas-2122.zip".
        string zipfilename = String.Format("Canvas-{0}.zip", yearXXYY);
        return HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + zipfilename);
    }

    /// <summary>
    /// Builds every selected file, saves the zip, uploads if FTP is enabled and returns the zip
    /// path. upload_text is "" unless an upload ran. The query builders all receive the converted
    /// building table and the first client building number, and that number chooses the
    /// client-specific variant in each dispatcher.
    /// </summary>
    public string CreateExport(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds, Canvas_Files_to_Send files_To_Send, out string upload_text)
    {
        // GetBuildings has to return at least one row, because Rows[0] on an empty DataTable
        // throws.
        DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
        // The first row's BuildingClientNumber becomes the client key. It is compared against
        // fixed numbers throughout this class to choose queries, columns and filters.
        int first_client_building = Convert.ToInt32(dt_buildings.Rows[0]["BuildingClientNumber"]);
        // The result goes into an IN (...) clause as it is, so it has to be a comma separated SQL
        // list of building numbers.
        string which_buildings = ZENRETIX.Integration.SFTP_Exports.GetBuildingsToInclude(dt_buildings, IntegrationWorkingIn, myConnection);

        string static_buildings_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // Swaps the table for one that holds DbBuildingNumber under the alias BuildingNumber.
        // Every builder below reads "BuildingNumber" but actually gets the DbBuildingNumber values
        // that name the per-building tables.
        dt_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DbBuildingNumber AS BuildingNumber " +
            " FROM " + static_buildings_tbl + " WHERE BuildingNumber IN (" + which_buildings + ");", myConnection);
        // Fallback when the list matched no BuildingNumber: the same list is tried as
        // DbBuildingNumber values, and DISTINCT folds rows that share one.
        if (dt_buildings.Rows.Count == 0)
        {
            dt_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT DbBuildingNumber AS BuildingNumber " +
            " FROM " + static_buildings_tbl + " WHERE DbBuildingNumber IN (" + which_buildings + ");", myConnection);
        }
        // Computed from the converted building table and passed to GetSectionsQuery as
        // LPAD_length.
        int LPADlen = GetLPADLength(first_client_building, dt_buildings);

        DataTable dt;
        // Maps each temporary file path to its file name inside the zip. The upload uses it, and
        // the cleanup at the end deletes its keys.
        Dictionary<string, string> files_to_compress = new Dictionary<string, string>();
        
        // Has to come before zipper.Save, which writes into this directory.
        ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);
        string filename = GetExportPathAndFilename(yearXXYY, myConnection);

        // create zipped file
        using (ZipFile zipper = new ZipFile())
        {
            // Each selected file follows the same steps. A temporary file is made, its query runs
            // and the table is written as CSV. The writer is closed so the bytes are flushed to
            // disk, and then the file is added to the zip under a fixed name and recorded in
            // files_to_compress.
            if (files_To_Send.users)
            {
                string export_filename = "users.csv";
                // GetTempFileName creates an empty file with a unique name, and FileMode.Create
                // below truncates and reuses it.
                string temp_filepath = Path.GetTempFileName();
                StreamWriter w = new StreamWriter(new FileStream(temp_filepath, FileMode.Create));

                // Picks the client's users query; every branch returns the columns user_id,
                // login_id, password, first_name, last_name, email, status and User, in that
                // order.
                string users_query = GetStudentsQuery(dt_buildings, yearXXYY, first_client_building);

                dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(users_query, myConnection);

                // Decrypts passwords in place before writing. Empty values, and DBNull, which
                // ToString turns into "", are left as they are. The key id depends on the User
                // column: "Teacher" and "Parent" get their own ids, and every other label,
                // including "Student" and "Adult", uses the Student id.
                for (int q = 0; q < dt.Rows.Count; q++)
                {
                    string encrypted_password = dt.Rows[q]["Password"].ToString();
                    string user_type = dt.Rows[q]["User"].ToString();

                    if (!string.IsNullOrEmpty(encrypted_password))
                    {
                        if (user_type == "Teacher")
                        {
                            // The year string is converted to Int16 and passed as part of the key
                            // selection; "2122" becomes 2122.
                            string password = AESEncryption.DecryptPassword(encrypted_password, Convert.ToInt16(AESEncryption.AppAESIDs.Teacher), Convert.ToInt16(yearXXYY), myConnection);
                            dt.Rows[q]["Password"] = password;
                        }
                        else if (user_type == "Parent")
                        {
                            // Only the query from GetStudentsQuery_Northeast produces rows
                            // labelled "Parent".
                            string password = AESEncryption.DecryptPassword(encrypted_password, Convert.ToInt16(AESEncryption.AppAESIDs.Parent), Convert.ToInt16(yearXXYY), myConnection);
                            dt.Rows[q]["Password"] = password;
                        }
                        else
                        {
                            string password = AESEncryption.DecryptPassword(encrypted_password, Convert.ToInt16(AESEncryption.AppAESIDs.Student), Convert.ToInt16(yearXXYY), myConnection);
                            dt.Rows[q]["Password"] = password;
                        }
                    }
                }

                // For this client the Password column is dropped after decryption, so users.csv
                // has no password column; AcceptChanges then commits the row edits pending from
                // the loop.
                if (first_client_building == 1539) // remove password field
                {
                    dt.Columns.Remove("Password");
                    dt.AcceptChanges();
                }
                // Writes the table with a comma separator; the header and quoting rules belong to
                // SpillDataTableToWriter.
                ExportUtilities_thread_safe.SpillDataTableToWriter(dt, w, ",");
                w.Close();

                // AddFile records the temporary path, and setting FileName renames the entry to
                // users.csv inside the archive. The data is read from disk when Save runs, which
                // is why the temporary files have to stay until after Save.
                zipper.AddFile(temp_filepath).FileName = export_filename;
                files_to_compress.Add(temp_filepath, export_filename);
            }

            if (files_To_Send.terms)
            {
                string export_filename = "terms.csv";
                string temp_filepath = Path.GetTempFileName();
                StreamWriter w = new StreamWriter(new FileStream(temp_filepath, FileMode.Create));

                // The filter is appended after the FROM/JOIN clause by each terms builder. By
                // default it drops term codes 1 and 17.
                string term_filter = " WHERE st.TermCode NOT IN (1,17)";
                // For client 2639 the exclusion is replaced by an explicit list of term codes 2
                // through 7.
                if (first_client_building == 2639)
                {
                    term_filter = " WHERE st.TermCode IN (2,3,4,5,6,7)";
                }
                string term_query =  GetTermsQuery(dt_buildings, yearXXYY, term_filter, first_client_building);

                // For client 1539 the result carries the extra zenretixTermID column, which the
                // next block removes.
                dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(term_query, myConnection);

                // zenretixTermID exists only in the client 1539 terms query, where it serves as the
                // sort key. It is removed here so it does not appear in terms.csv.
                if (first_client_building == 1539) // remove sorting column
                {
                    dt.Columns.Remove("zenretixTermID");
                }
                ExportUtilities_thread_safe.SpillDataTableToWriter(dt, w, ",");
                w.Close();

                zipper.AddFile(temp_filepath).FileName = export_filename;
                files_to_compress.Add(temp_filepath, export_filename);
            }

            if (files_To_Send.courses)
            {
                string export_filename = "courses.csv";
                string temp_filepath = Path.GetTempFileName();
                StreamWriter w = new StreamWriter(new FileStream(temp_filepath, FileMode.Create));

                // The course_id and term_id built here must use the same formula as the sections,
                // enrollments and terms files, because those files refer to the same ids.
                string course_query = GetCoursesQuery(dt_buildings, yearXXYY, first_client_building);
                dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(course_query, myConnection);
                ExportUtilities_thread_safe.SpillDataTableToWriter(dt, w, ",");
                w.Close();

                zipper.AddFile(temp_filepath).FileName = export_filename;
                files_to_compress.Add(temp_filepath, export_filename);
            }

            if (files_To_Send.sections)
            {
                string export_filename = "sections.csv";
                string temp_filepath = Path.GetTempFileName();
                StreamWriter w = new StreamWriter(new FileStream(temp_filepath, FileMode.Create));

                // LPADlen is passed through; the section_id and course_id are built inside
                // GetSectionsQuery.
                string section_query = GetSectionsQuery(dt_buildings, yearXXYY, LPADlen, first_client_building);
                dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(section_query, myConnection);
                ExportUtilities_thread_safe.SpillDataTableToWriter(dt, w, ",");
                w.Close();

                zipper.AddFile(temp_filepath).FileName = export_filename;
                files_to_compress.Add(temp_filepath, export_filename);
            }

            if (files_To_Send.enrollments)
            {
                string export_filename = "enrollments.csv";
                string temp_filepath = Path.GetTempFileName();
                StreamWriter w = new StreamWriter(new FileStream(temp_filepath, FileMode.Create));

                // Enrollment teacher rows get their user_id from GetTeacherIDPerClient, the same
                // method used for teacher rows in users.csv, so the ids in the two files agree.
                string enrollment_query = GetEnrollmentQuery(dt_buildings, yearXXYY, first_client_building);

                dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(enrollment_query, myConnection);
                ExportUtilities_thread_safe.SpillDataTableToWriter(dt, w, ",");
                w.Close();

                zipper.AddFile(temp_filepath).FileName = export_filename;
                files_to_compress.Add(temp_filepath, export_filename);
            }

            // Writes the archive with only the files whose flags were set; if no flag is set the
            // zip has no entries.
            zipper.Save(filename);
        }

        upload_text = "";
        // The upload gets both the temporary CSV paths with their names and the zip path; what it
        // sends and the text it returns are decided by UploadFilesToSFTPServer.
        if (ftp_creds.isFtpEnabled)
        {
            upload_text = ZENRETIX.Integration.SFTP_Exports.UploadFilesToSFTPServer(yearXXYY, myConnection, ftp_creds, IntegrationWorkingIn, files_to_compress, filename); 
        }

        // make sure uncompressed temp files are deleted
        foreach (string temp_file_path in new List<string>(files_to_compress.Keys))
        {
            // Runs after the upload because the upload receives the same temporary paths; deleting
            // them earlier would leave it nothing to read.
            FileInfo temp_file_info = new FileInfo(temp_file_path);
            temp_file_info.Delete();
        }

        return filename;
    }

    /// <summary>
    /// Chooses the users query by first client building number: 2639, 1259 and 7252 have their own
    /// builders, and every other value uses the default.
    /// </summary>
    protected string GetStudentsQuery(DataTable dt_buildings, string yearXXYY, int client_first_bldg_num)
    {
        switch (client_first_bldg_num)
        {
            case 2639: return GetStudentsQuery_QualaVia(dt_buildings, yearXXYY, client_first_bldg_num);

            case 1259: return GetStudentsQuery_Northeast(dt_buildings, yearXXYY, client_first_bldg_num);

            case 7252: return GetStudentsQuery_Caldavel(dt_buildings, yearXXYY, client_first_bldg_num);

            default: return GetStudentsQuery_Default(dt_buildings, yearXXYY, client_first_bldg_num);
        }
    }

    /// <summary>
    /// Builds one student SELECT followed by one teacher UNION branch per building, plus an
    /// optional adult branch. UNION matches columns by position, so every branch keeps the same
    /// order of eight columns. The last column, User, holds the label that CreateExport uses to
    /// choose the decryption key.
    /// </summary>
    protected string GetStudentsQuery_Default(DataTable dt_buildings, string yearXXYY, int client_first_bldg_num)
    {
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string contacts_table = "StuContactRefOther";
        string teachers_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string bldg_list = "(";

        string teacher_union = "";
        string teacher_login = "t.username ";
        string student_login = "scro.Username ";
        string teacher_password = "IFNULL(t.Teacherpassword,'') ";
        string student_password = "IFNULL(scro.Studentpassword,'') ";

        // For clients 1539 and 3077 the login is the email column instead of the username.
        if (client_first_bldg_num == 1539 || client_first_bldg_num == 3077) // these clients need Email instead of Username
        {
            teacher_login = "t.Email ";
            student_login = "scro.EmailAddress ";
        }

        // Client 3077 gets a literal empty password, so the decryption loop skips those rows and
        // users.csv carries blank passwords.
        if (client_first_bldg_num == 3077)
        {
            teacher_password = "''";
            student_password = "''";
        }

        // One pass per building appends the number to bldg_list and adds that building's teacher
        // branch. Convert.ToInt16 limits building numbers to the Int16 range.
        foreach (DataRow drow in dt_buildings.Rows)
        {
            int buildingNumber = Convert.ToInt16(drow["BuildingNumber"]);
            bldg_list += (buildingNumber.ToString() + ",");

            // The returned expression starts with a space, so "UNION SELECT" + user_id still forms
            // valid SQL.
            string user_id = GetTeacherIDPerClient(client_first_bldg_num, buildingNumber);

            string courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, buildingNumber);
            string sections_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, buildingNumber);
            string teachers_building_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

                // Teachers come from the sections of this building's course tables and must be
                // linked to the building in SysInfo_Teachers_Buildings. GROUP BY gives one row per
                // teacher per building. With the default id "T" + padded TeacherNumber, a teacher
                // in two buildings yields identical rows that UNION folds into one.
                teacher_union += @"UNION SELECT" + user_id + @", " + teacher_login + @"AS login_id, " + teacher_password + @" AS 'password' "
                + @", t.Firstname AS first_name "
                + @", t.LastName AS last_name "
                + @", t.Email AS email "
                + @", 'active' AS status "
                + @", 'Teacher' AS User "
                + "FROM " + courses_table + @" c "
                + "JOIN " + sections_table + @" cs ON cs.CourseNum = c.CourseNum "
                + "JOIN " + teachers_table + @" t ON t.TeacherNumber = cs.Teacher "
                + "JOIN " + teachers_building_tbl + @" tb ON t.TeacherNumber = tb.TeacherNumber "
                + @"WHERE t.Teacher <> '' "
                + @"AND tb.BuildingNumber = " + buildingNumber.ToString() + " "
                + @"GROUP BY t.TeacherNumber ";

        }

        // Replaces the trailing comma with the closing parenthesis: buildings 12 and 45 give
        // "(12,45," and then "(12,45)".
        bldg_list = bldg_list.Substring(0, bldg_list.Length - 1) + ")";

        // Client 1173 forces the student list to building 172; the teacher branches above were
        // already built from the real building table and are unaffected.
        if (client_first_bldg_num == 1173)
        {
            bldg_list = "(172)";
        }

        // Students are members (IsMember = 1) whose grade is not 98, joined to their contact row.
        // The inner JOIN leaves out students with no contact row.
        string users_query = @"SELECT s.studentid AS user_id "
                    + @", IFNULL(" + student_login + ",'') AS login_id "
                    + @", " + student_password + " AS 'password' "
                    + @", s.firstname AS first_name "
                    + @", s.lastname AS last_name "
                    + @", IFNULL(scro.emailaddress,'') AS email "
                    + @", 'active' AS status "
                    + @", 'Student' AS User "
                    + "FROM " + students_table + @" s "
                    + @"JOIN " + contacts_table + @" scro ON scro.sturefnum = s.sturefnum "
                    + @"WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.DbBuildingNumber IN " + bldg_list + " "
                    + teacher_union + @" ";

        // Adds grade 98 records labelled 'Adult'. They use a LEFT JOIN, so records without a
        // contact row are kept with empty login, password and email, and their password still goes
        // through the Student key.
        if (DoesClientWantParents(client_first_bldg_num))
        {
            users_query += @"UNION SELECT s.studentid AS user_id "
                + @", IFNULL(" + student_login + ",'') AS login_id "
                + @", IFNULL(scro.Studentpassword,'') AS 'password' "
                + @", s.firstname AS first_name "
                + @", s.lastname AS last_name "
                + @", IFNULL(scro.emailaddress,'') AS email "
                + @", 'active' AS status "
                + @", 'Adult' AS User "
                + "FROM " + students_table + " s "
                + "LEFT JOIN " + contacts_table + " scro ON scro.sturefnum = s.sturefnum "
                + "WHERE s.Grade = 98 AND s.IsMember = 1 AND s.DbBuildingNumber IN " + bldg_list + ";";
        }
        else
        {
            // Without the adult branch the statement is simply closed here.
            users_query += ";";
        }

        return users_query;
    }

    /// <summary>
    /// Client variant with no adult branch. Teachers log in by email, and teachers with an empty
    /// email are skipped. Students are limited to grades 7 through 12.
    /// </summary>
    protected string GetStudentsQuery_QualaVia(DataTable dt_buildings, string yearXXYY, int client_first_bldg_num)
    {
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string contacts_table = "StuContactRefOther";
        string teachers_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string bldg_list = "(";

        string teacher_union = "";

        foreach (DataRow drow in dt_buildings.Rows)
        {
            // Same per-building steps as the default builder: the list is extended and the teacher
            // branch is built with this building's table names.
            int buildingNumber = Convert.ToInt16(drow["BuildingNumber"]);
            bldg_list += (buildingNumber.ToString() + ",");

            string user_id = GetTeacherIDPerClient(client_first_bldg_num, buildingNumber);

            string courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, buildingNumber);
            string sections_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, buildingNumber);
            string teachers_building_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

            // The teacher password has no IFNULL here, so NULL passwords stay NULL and the
            // decryption loop treats them as empty.
            teacher_union += @"UNION SELECT" + user_id + @", t.Email AS login_id"
                + @", t.Teacherpassword AS 'password' "
                + @", t.Firstname AS first_name "
                + @", t.LastName AS last_name "
                + @", t.Email AS email "
                + @", 'active' AS status "
                + @", 'Teacher' AS User "
                + "FROM " + courses_table + @" c "
                + "JOIN " + sections_table + @" cs ON cs.CourseNum = c.CourseNum "
                + "JOIN " + teachers_table + @" t ON t.TeacherNumber = cs.Teacher "
                + "JOIN " + teachers_building_tbl + @" tb ON t.TeacherNumber = tb.TeacherNumber "
                + @"WHERE t.Teacher <> '' AND t.Email <> '' "
                + @"AND tb.BuildingNumber = " + buildingNumber + " "
                + @"GROUP BY t.TeacherNumber ";
        }

        bldg_list = bldg_list.Substring(0, bldg_list.Length - 1) + ")";

        // The student login and email both come from the contact row's EmailAddress, with '' when
        // it is NULL.
        string users_query = "SELECT s.studentid AS user_id "
            + @", IFNULL(scro.EmailAddress,'') AS login_id "
            + @", IFNULL(scro.Studentpassword,'') AS 'password' "
            + @", s.firstname AS first_name "
            + @", s.lastname AS last_name "
            + @", IFNULL(scro.emailaddress,'') AS email "
            + @", 'active' AS status "
            + @", 'Student' AS User ";

        // bldg_list and teacher_union are added after the WHERE clause, and the single semicolon
        // ends the whole union.
        users_query += "FROM " + students_table + " s "
           + "JOIN " + contacts_table + " scro ON scro.sturefnum = s.sturefnum "
           + "WHERE s.Grade <> 98 AND s.Grade IN (7,8,9,10,11,12) AND s.IsMember = 1 AND s.DbBuildingNumber IN " + bldg_list + " " + teacher_union + ";";

        return users_query;
    }

    /// <summary>
    /// Client variant that adds a 'Parent' branch from the Contacts table. Student logins are built
    /// from first and last name, and an adult branch is added when DoesClientWantParents allows it.
    /// </summary>
    protected string GetStudentsQuery_Northeast(DataTable dt_buildings, string yearXXYY, int client_first_bldg_num)
    {
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string contacts_table = "StuContactRefOther";
        string teachers_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string eduweb_contacts_tbl = "Contacts";
        string eduweb_detail_tbl = "StuContactRef";

        // Parents get the id 'P' followed by FamRefNum. Only families linked through StuContactRef
        // to a member student who is not in grade 98, with DbBuildingNumber 172 and FamilyNumber
        // 1, are included. Building 172 is fixed in this text, whatever the building table holds.
        string parents_union = @"UNION SELECT CONCAT('P', c.FamRefNum), IFNULL(c.Email, '') AS login_id, c.ParentPassword AS password,
            c.FirstName AS first_name, c.LastName AS last_name, IFNULL(c.Email, '') AS email, 'active' AS status, 'Parent' AS User 
            FROM " + eduweb_contacts_tbl + " c " +
            "JOIN (SELECT DISTINCT famrefnum FROM " + eduweb_detail_tbl + " scr " +
            "JOIN " + students_table + " s ON s.sturefnum = scr.sturefnum " +
            "WHERE Grade != 98 AND IsMember = 1 AND DbBuildingNumber = 172 AND FamilyNumber = 1) fam " +
            "ON fam.famrefnum = c.famrefnum ";

        // build query
        string bldg_list = "(";

        string teacher_union = "";

        foreach (DataRow drow in dt_buildings.Rows)
        {
            int buildingNumber = Convert.ToInt16(drow["BuildingNumber"]);
            bldg_list += (buildingNumber.ToString() + ",");

            string user_id = GetTeacherIDPerClient(client_first_bldg_num, buildingNumber);

            string courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, buildingNumber);
            string sections_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, buildingNumber);
            string teachers_building_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

            // Teacher login is the username column here; the rest of the branch matches the
            // default builder.
            teacher_union += @"UNION SELECT" + user_id + @", t.username AS login_id"
                + @", t.Teacherpassword AS 'password' "
                + @", t.Firstname AS first_name "
                + @", t.LastName AS last_name "
                + @", t.Email AS email "
                + @", 'active' AS status "
                + @", 'Teacher' AS User "
                + "FROM " + courses_table + @" c "
                + "JOIN " + sections_table + @" cs ON cs.CourseNum = c.CourseNum "
                + "JOIN " + teachers_table + @" t ON t.TeacherNumber = cs.Teacher "
                + "JOIN " + teachers_building_tbl + @" tb ON t.TeacherNumber = tb.TeacherNumber "
                + @"WHERE t.Teacher <> '' "
                + @"AND tb.BuildingNumber = " + buildingNumber + " "
                + @"GROUP BY t.TeacherNumber ";
        }

        // Same trailing-comma replacement as in the default builder.
        bldg_list = bldg_list.Substring(0, bldg_list.Length - 1) + ")";

        // full query
        string users_query = @"SELECT s.studentid AS user_id "
            + @", CONCAT(s.firstname, '.', s.lastname,'@students.example') AS login_id "
            + @", scro.StudentPassword AS 'password' "
            + @", s.firstname AS first_name "
            + @", s.lastname AS last_name "
            + @", IFNULL(scro.emailaddress, '') AS email, 'active' AS status "
            + @", 'Student' AS User "
            + "FROM " + students_table + " s "
            + "JOIN " + contacts_table + " scro ON scro.sturefnum = s.sturefnum "
            + "WHERE s.Grade <> 98 AND s.IsMember = 1 "
            + "AND s.DbBuildingNumber IN " + bldg_list + " "
            + teacher_union + " "
            + parents_union + " ";

        // Only client 1259 passes this check, so for the clients dispatched here the 'Adult'
        // branch is added.
        if (DoesClientWantParents(client_first_bldg_num))
        {
            users_query += "UNION SELECT s.studentid AS user_id "
                 + @", CONCAT(s.firstname, '.', s.lastname,'@students.example') AS login_id "
                 + @", IFNULL(scro.Studentpassword,'') AS 'password' "
                 + @", s.firstname AS first_name "
                 + @", s.lastname AS last_name "
                 + @", IFNULL(scro.emailaddress,'') AS email "
                 + @", 'active' AS status "
                 + @", 'Adult' AS User "
                 + "FROM " + students_table + " s "
                 + "LEFT JOIN " + contacts_table + " scro ON scro.sturefnum = s.sturefnum "
                 + "WHERE s.Grade = 98 AND s.IsMember = 1 AND s.DbBuildingNumber IN " + bldg_list + ";";
        }
        else
        {
            users_query += ";";
        }

        return users_query;
    }

    /// <summary>
    /// Client variant shaped like the default builder without the per-client login and password
    /// switches. Students in grade 0 are also excluded.
    /// </summary>
    protected string GetStudentsQuery_Caldavel(DataTable dt_buildings, string yearXXYY, int client_first_bldg_num)
    {
        string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string contacts_table = "StuContactRefOther";
        string teachers_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string bldg_list = "(";

        string teacher_union = "";
        string teacher_login = "t.username ";
        string student_login = "scro.Username ";
        string teacher_password = "IFNULL(t.Teacherpassword,'') ";
        string student_password = "IFNULL(scro.Studentpassword,'') ";

        foreach (DataRow drow in dt_buildings.Rows)
        {
            int buildingNumber = Convert.ToInt16(drow["BuildingNumber"]);
            bldg_list += (buildingNumber.ToString() + ",");

            string user_id = GetTeacherIDPerClient(client_first_bldg_num, buildingNumber);

            string courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, buildingNumber);
            string sections_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, buildingNumber);
            string teachers_building_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

            // With the fixed username login and IFNULL password, this branch gives the same
            // teacher rows as the default builder does for clients without an override.
            teacher_union += @"UNION SELECT" + user_id + @", " + teacher_login + @"AS login_id, " + teacher_password + @" AS 'password' "
                + @", t.Firstname AS first_name "
                + @", t.LastName AS last_name "
                + @", t.Email AS email "
                + @", 'active' AS status "
                + @", 'Teacher' AS User "
                + "FROM " + courses_table + @" c "
                + "JOIN " + sections_table + @" cs ON cs.CourseNum = c.CourseNum "
                + "JOIN " + teachers_table + @" t ON t.TeacherNumber = cs.Teacher "
                + "JOIN " + teachers_building_tbl + @" tb ON t.TeacherNumber = tb.TeacherNumber "
                + @"WHERE t.Teacher <> '' "
                + @"AND tb.BuildingNumber = " + buildingNumber.ToString() + " "
                + @"GROUP BY t.TeacherNumber ";
        }

        bldg_list = bldg_list.Substring(0, bldg_list.Length - 1) + ")";
        
        string users_query = @"SELECT s.studentid AS user_id "
            + @", IFNULL(" + student_login + ",'') AS login_id "
            + @", " + student_password + " AS 'password' "
            + @", s.firstname AS first_name "
            + @", s.lastname AS last_name "
            + @", IFNULL(scro.emailaddress,'') AS email "
            + @", 'active' AS status "
            + @", 'Student' AS User "
            + "FROM " + students_table + @" s "
            + @"JOIN " + contacts_table + @" scro ON scro.sturefnum = s.sturefnum "
            + @"WHERE s.Grade <> 98 AND s.Grade <> 0 AND s.IsMember = 1 AND s.DbBuildingNumber IN " + bldg_list + " "
            + teacher_union + @" ";

        if (DoesClientWantParents(client_first_bldg_num))
        {
            users_query += @"UNION SELECT s.studentid AS user_id "
                + @", IFNULL(" + student_login + ",'') AS login_id "
                + @", IFNULL(scro.Studentpassword,'') AS 'password' "
                + @", s.firstname AS first_name "
                + @", s.lastname AS last_name "
                + @", IFNULL(scro.emailaddress,'') AS email "
                + @", 'active' AS status "
                + @", 'Adult' AS User "
                + "FROM " + students_table + " s "
                + "LEFT JOIN " + contacts_table + " scro ON scro.sturefnum = s.sturefnum "
                + "WHERE s.Grade = 98  AND s.IsMember = 1 AND s.DbBuildingNumber IN " + bldg_list + ";";
        }
        else
        {
            users_query += ";";
        }

        return users_query;
    }

    /// <summary>
    /// Chooses the terms query: 1539 uses the per-building prefixed ids, 2639 and 3077 use
    /// per-building date ranges, and every other value uses the plain static term list.
    /// </summary>
    protected string GetTermsQuery(DataTable dt_buildings, string yearXXYY, string term_filter, int first_client_bldg_num)
    {
        switch (first_client_bldg_num)
        {
            case 1539: return GetTermQuery_DalveVio(dt_buildings, yearXXYY, term_filter, first_client_bldg_num);

            case 2639:
            case 3077: return GetTermsQuery_Multiple(dt_buildings, yearXXYY, term_filter, first_client_bldg_num);

            default: return GetTermsQuery_Default(dt_buildings, yearXXYY, term_filter, first_client_bldg_num);
        }
    }

    /// <summary>
    /// Reads only the Static_Terms table, so buildings play no part. term_id is TermCode, a dash
    /// and the year: code 2 and year "2122" give "2-2122", the same form the default and 1259
    /// course builders put in their term_id column.
    /// </summary>
    protected string GetTermsQuery_Default(DataTable dt_buildings, string yearXXYY, string term_filter, int first_bldg_client_num)
    {
        string static_terms_tbl = "Static_Terms";
        string term_query = @"SELECT CONCAT(st.TermCode,'-" + yearXXYY + "')AS term_id, st.TermCodeDescLong AS name, 'active' AS status " +
            "FROM " + static_terms_tbl + " st " + term_filter + " ORDER BY term_id;";
        return term_query;
    }

    /// <summary>
    /// For each building adds a complete SELECT on Static_Terms joined to that building's term
    /// dates, each ending in its own ORDER BY and semicolon. The statements are joined back to back
    /// with no UNION, so the string holds one statement per building.
    /// </summary>
    protected string GetTermsQuery_Multiple(DataTable dt_buildings, string yearXXYY, string term_filter, int first_bldg_client_num)
    {
        string sysinfo_termDates_tbl;
        string static_terms_tbl = "Static_Terms";

        int bldgNum;
        string term_query;
        term_query = "";

        foreach (DataRow r in dt_buildings.Rows)
        {
            bldgNum = Convert.ToInt32(r["BuildingNumber"]);
            sysinfo_termDates_tbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, bldgNum);
            // The name joins the long description, the year and the start and end dates as
            // month-day-year; start_date and end_date are given separately as year-month-day.
            term_query = term_query + "SELECT CONCAT(st.TermCode,'-" + yearXXYY + "')AS term_id, CONCAT(st.TermCodeDescLong, ' - ', " +
                         "'" + yearXXYY + "', ' - ', DATE_FORMAT(t.StartDate, '%m-%d-%Y'), ' to ', DATE_FORMAT(t.EndDate, '%m-%d-%Y')) AS name, " +
                         "'active' AS status, DATE_FORMAT(t.StartDate, '%Y-%m-%d') AS 'start_date', DATE_FORMAT(t.EndDate, '%Y-%m-%d') AS 'end_date' " +
                         "FROM " + static_terms_tbl + " st " +
                         "JOIN " + sysinfo_termDates_tbl + " t ON t.TermCode = st.TermCode " + term_filter + " ORDER BY term_id;";
        }
        return term_query;
    }

    /// <summary>
    /// Builds one UNION branch per building with building-prefixed term ids and dates that include
    /// the time of day. The branches are sorted by the raw term code, which CreateExport removes
    /// before writing.
    /// </summary>
    protected string GetTermQuery_DalveVio(DataTable dt_buildings, string yearXXYY, string term_filter, int first_bldg_client_num)
    {
        string static_terms_tbl = "Static_Terms";
        int bldgNum;
        string sysinfo_termDates_tbl;
        string term_query;
        term_query = "";

        foreach (DataRow r in dt_buildings.Rows)
        {
            bldgNum = Convert.ToInt32(r["BuildingNumber"]);
            sysinfo_termDates_tbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, bldgNum);
            // A UNION goes before every branch except the first, so a single building gives a
            // plain SELECT.
            if (term_query != "")
            {
                term_query += " UNION ";
            }
            // For client 1539, term_id is prefixed with the building padded to 3 digits. Building
            // 45, term 2 and year 2122 give "045-2-2122", which matches the term_id made in
            // GetCoursesQuery_DalveVio.
            term_query = term_query + "SELECT CONCAT(LPAD('" + bldgNum.ToString() + "', 3, '0'), '-', st.TermCode, '-" + yearXXYY + "')AS term_id, "
                + "st.TermCodeDescLong AS 'name', "
                + "DATE_FORMAT(t.StartDate, '%Y-%m-%dT%T') AS 'start_date', DATE_FORMAT(t.EndDate, '%Y-%m-%dT%T') AS 'end_date', "
                + "'active' AS 'status', st.TermCode AS 'zenretixTermID' "
                + "FROM " + static_terms_tbl + " st "
                + "JOIN " + sysinfo_termDates_tbl + " t ON t.TermCode = st.TermCode " + term_filter + " ";
            }
            // The ORDER BY after the last branch sorts the whole union.
            term_query += "ORDER BY zenretixTermID;";
            return term_query;
    }

    /// <summary>
    /// Chooses the courses query: 1259 makes one course per section, 1539 uses building-prefixed
    /// term ids, and every other value uses the default.
    /// </summary>
    protected string GetCoursesQuery(DataTable dt_buildings, string yearXXYY, int first_bldg_client_num)
    {
        switch (first_bldg_client_num)
        {
            case 1259:  return GetCoursesQuery_Northeast(dt_buildings, yearXXYY);

            case 1539:  return GetCoursesQuery_DalveVio(dt_buildings, yearXXYY);

            default:  return GetCoursesQuery_Default(dt_buildings, yearXXYY);
        }
    }

    /// <summary>
    /// Builds one SELECT DISTINCT per building, joined by UNION, with one course row per course and
    /// term. course_id is the building padded to 4, the course id padded to at least 3, the term
    /// padded to 2, a dash and the year. Building 45, UserCourseID "12", term 3 and year "2122"
    /// give "004501203-2122".
    /// </summary>
    protected string GetCoursesQuery_Default(DataTable dt_buildings, string yearXXYY)
    {
        string course_query = "";

        for (int i = 0; i < dt_buildings.Rows.Count; i++)
        {
            int bldgNum = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
            string Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
            string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);

            course_query += "SELECT DISTINCT ";
            // The year string is compared as a number. From 2122 on, UserCourseID is used, and
            // GREATEST keeps ids longer than 3 characters whole, because LPAD shortens values
            // longer than the target length. Earlier years use CourseNum padded to exactly 3.
            if (Convert.ToInt32(yearXXYY) >= 2122)
            {
                course_query += "CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id";
            }
            else
            {
                course_query += "CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.CourseNum,3,'0'),LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id";
            }

            course_query += @", c.CourseName AS short_name
                , c.CourseName AS long_name
                , CONCAT(cs.TermCode,'-" + yearXXYY + "') AS term_id"
        + @",'active' AS status "
            + @"FROM " + Courses + @" c "
            + @"JOIN " + CourseSections + @" cs ON cs.CourseNum=c.CourseNum "
            + @"WHERE c.CourseName!='' AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL ";

            // Adds UNION after every branch except the last; with one building no UNION is added.
            if (dt_buildings.Rows.Count > 1 && dt_buildings.Rows.Count != (i + 1))
            {
                course_query += "UNION ";
            }
        }

        // A single ORDER BY after the last branch sorts the combined result.
        course_query += " ORDER BY course_id; ";

        return course_query;
    }

    /// <summary>
    /// Same course_id and filters as the default builder. Only term_id differs, using the
    /// building-padded form that GetTermQuery_DalveVio produces.
    /// </summary>
    protected string GetCoursesQuery_DalveVio(DataTable dt_buildings, string yearXXYY)
    {
        string course_query = "";

        for (int i = 0; i < dt_buildings.Rows.Count; i++)
        {
            int bldgNum = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
            string Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
            string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);

            course_query += "SELECT DISTINCT ";
            if (Convert.ToInt32(yearXXYY) >= 2122)
            {
                course_query += "CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id";
            }
            else
            {
                course_query += "CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.CourseNum,3,'0'),LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id";
            }

            course_query += @", c.CourseName AS short_name "
                        + @", c.CourseName AS long_name "
                        + @", CONCAT(LPAD('" + bldgNum.ToString() + "', 3, '0'), '-', cs.TermCode, '-" + yearXXYY + "')AS term_id "
                        + @",'active' AS status "
                        + @"FROM " + Courses + @" c "
                        + @"JOIN " + CourseSections + @" cs ON cs.CourseNum=c.CourseNum "
                        + @"WHERE c.CourseName != '' AND cs.TermCode != 0 AND cs.Period != 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL ";

            if (dt_buildings.Rows.Count > 1 && dt_buildings.Rows.Count != (i + 1))
            {
                course_query += "UNION ";
            }
        }

        course_query += " ORDER BY course_id; ";

        return course_query;
    }

    /// <summary>
    /// Client 1259 variant in which the section number is part of course_id, so every section
    /// becomes its own course. Names get the period added, as in "Algebra - Per 4".
    /// </summary>
    protected string GetCoursesQuery_Northeast(DataTable dt_buildings, string yearXXYY)
    {

        string course_query = "";

        for (int i = 0; i < dt_buildings.Rows.Count; i++)
        {
            int bldgNum = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
            string Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
            string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);

            course_query += "SELECT DISTINCT ";
            if (Convert.ToInt32(yearXXYY) >= 2122)
            {
                // SectionID padded to 2 sits between the course id and the term: building 45,
                // course "12", section 1, term 3 and year "2122" give "00450120103-2122".
                // GetSectionsQuery and GetEnrollmentQuery_Northeast use the same order for this
                // client.
                course_query += "CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID,2,'0'),LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id";
            }
            else
            {
                course_query += "CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.CourseNum,3,'0'), LPAD(cs.SectionID,2,'0'), LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id";
            }

            course_query += @", CONCAT(c.CourseName, ' - Per ', cs.Period) AS short_name
                , CONCAT(c.CourseName, ' - Per ', cs.Period) AS long_name
                , CONCAT(cs.TermCode,'-" + yearXXYY + "') AS term_id" +
            ",'active' AS status "
            + @"FROM " + Courses + @" c "
            + @"JOIN " + CourseSections + @" cs ON cs.CourseNum=c.CourseNum "
            + @"WHERE c.CourseName!='' AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL ";

            if (dt_buildings.Rows.Count > 1 && dt_buildings.Rows.Count != (i + 1))
            {
                course_query += "UNION ";
            }
        }

        course_query += " ORDER BY course_id; ";

        return course_query;
    }

    /// <summary>
    /// Builds one sections SELECT per building, joined by UNION, sorted at the end by course_id and
    /// then section_id. section_id appends SectionID padded to 2 after the term, for example
    /// "0045012" + "03" + "01" + "-2122". The course_id column repeats the course formula so each
    /// section points at its course.
    /// </summary>
    protected string GetSectionsQuery(DataTable dt_buildings, string yearXXYY, int LPAD_length, int first_bldg_client_num)
    {
        string static_terms_tbl = "Static_Terms";
        string teachers_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string sysinfo_termDates_tbl;
        string Courses, CourseSections;

        string section_query = "";

        for (int i = 0; i < dt_buildings.Rows.Count; i++)
        {
            // A UNION goes before every branch except the first.
            if (section_query.Length > 0)
            {
                section_query += " UNION ";
            }

            int bldgNum = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
            Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
            CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
            sysinfo_termDates_tbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, bldgNum);

            string convert_course_id = "CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id, ";

            // For client 1259, course_id includes the section number so it matches the ids from
            // GetCoursesQuery_Northeast.
            if (first_bldg_client_num == 1259)
            {
                convert_course_id = "CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID,2,'0'),LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id, ";
            }
            // The inner joins require a teacher row, a Static_Terms row and a row in the
            // building's term dates table for the section's term. Sections whose term has no dates
            // row are left out even though no td column is selected. Courses with CourseTermType 0
            // or a missing or zero GradingSchemeID are also left out.
            section_query += "SELECT CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),LPAD(cs.SectionID,2,'0'),'-" + yearXXYY + "') AS section_id, " + convert_course_id
                + "CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - '," +
                " st.TermCodeDescShort) AS name," +
                "'active' AS status FROM " + CourseSections + " cs JOIN " + Courses + @" c ON c.CourseNum = cs.CourseNum JOIN " + teachers_tbl + @" t ON t.TeacherNumber = cs.Teacher
                JOIN " + static_terms_tbl + @" st ON st.TermCode = cs.TermCode JOIN " + sysinfo_termDates_tbl + @" td ON td.TermCode = cs.TermCode
                WHERE c.CourseName <> '' AND c.CourseTermType <> 0 AND cs.TermCode <> 0 AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL AND t.Teacher <> ''
                AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID <> 0 ";
        }

        section_query += " ORDER BY course_id,section_id;";

        return section_query;
    }

    /// <summary>
    /// Only client 1259 has its own enrollments builder; every other value uses the default.
    /// </summary>
    protected string GetEnrollmentQuery(DataTable dt_buildings, string yearXXYY, int first_bldg_client_num)
    {
        if (first_bldg_client_num == 1259)
        {
            return GetEnrollmentQuery_Northeast(dt_buildings, yearXXYY, first_bldg_client_num);
        }

        return GetEnrollmentQuery_Default(dt_buildings, yearXXYY, first_bldg_client_num);
    }

    /// <summary>
    /// For each building adds student rows from ScheduleGrades and teacher rows from the section's
    /// main teacher, plus 'teacher2' rows for AdditionalTeacher1 when IsWantTeacher2 allows it.
    /// Branches are joined by UNION and the result is sorted by course_id and section_id. course_id
    /// and section_id use the same formulas as GetSectionsQuery.
    /// </summary>
    protected string GetEnrollmentQuery_Default(DataTable dt_buildings, string yearXXYY, int client_first_bldg_num)
    {
        string Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachers_building_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

        bool want_teacher2 = IsWantTeacher2(client_first_bldg_num);

        string enrollment_query = "";

        for (int i = 0; i < dt_buildings.Rows.Count; i++)
        {
            int bldgNum = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
            string user_id = GetTeacherIDPerClient(client_first_bldg_num, bldgNum);
            string Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
            string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);

            // Student rows need a ScheduleGrades entry on a section above 0 for a member student
            // of this building who is not in grade 98. The same course, section name and term
            // filters as in the courses query apply.
            enrollment_query += "SELECT CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id"
            + ", s.studentid AS user_id"
            + ", 'student' AS role, "
            + "CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),LPAD(cs.SectionID,2,'0'),'-" + yearXXYY + "') AS section_id "
            + @",'active' AS status "
            + @"FROM " + Courses + @" c "
            + @"JOIN " + CourseSections + @" cs ON cs.CourseNum=c.CourseNum "
            + @"JOIN " + SysInfo_Teachers + @" t ON t.TeacherNumber=cs.Teacher "
            + @"JOIN " + ScheduleGrades + @" sg ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID "
            + @"JOIN " + Students + @" s ON s.StuRefNum=sg.StuRefNum "
            + @"WHERE  c.CourseName!='' AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL "
            + @"AND t.Teacher!='' "
            + @"AND s.Grade!=98 and s.IsMember=1 and s.DbBuildingNumber=" + bldgNum.ToString() + " and sg.Sections>0 "
            + @"UNION SELECT  CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id "
            + @", " + user_id
            + @", 'teacher' AS role, "
            + "CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),LPAD(cs.SectionID,2,'0'),'-" + yearXXYY + "') AS section_id "
            + @",'active' AS status "
            + @"FROM " + Courses + @" c "
            + @"JOIN " + CourseSections + @" cs ON cs.CourseNum=c.CourseNum "
            + @"JOIN " + SysInfo_Teachers + @" t ON t.TeacherNumber=cs.Teacher "
            + @"WHERE c.CourseName!='' AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL "
            + @"AND t.Teacher!='' ";

            if (want_teacher2)
            {

                // Here the teachers table is joined on AdditionalTeacher1, so the id expression,
                // which reads t, gives the additional teacher's id.
                enrollment_query += @"UNION SELECT CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id "
                + @", " + user_id
                + @", 'teacher2' AS role, "
                + "CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),LPAD(cs.SectionID,2,'0'),'-" + yearXXYY + "') AS section_id "
                + @",'active' AS status "
                + @"FROM " + Courses + @" c  "
                + @"JOIN " + CourseSections + @" cs ON cs.CourseNum = c.CourseNum "
                + @"JOIN " + SysInfo_Teachers + @" t ON t.TeacherNumber = cs.AdditionalTeacher1 "
                + @"WHERE c.CourseName != '' AND cs.TermCode != 0 AND cs.Period != 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL "
                + @"AND t.Teacher != '' ";
            }

            // Adds UNION only between buildings, after each building's last branch except the
            // final building's.
            if (dt_buildings.Rows.Count > 1 && dt_buildings.Rows.Count != (i + 1))
            {
                enrollment_query += "UNION ";
            }
        }

        enrollment_query += " ORDER BY course_id,section_id;";
        return enrollment_query;
    }

    /// <summary>
    /// Client 1259 variant with no section_id column. course_id includes the section number, and
    /// for years before 2122 it uses CourseNum, in the same way as GetCoursesQuery_Northeast, so
    /// enrollments point at the per-section courses.
    /// </summary>
    protected string GetEnrollmentQuery_Northeast(DataTable dt_buildings, string yearXXYY, int client_first_bldg_num)
    {
        string Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachers_building_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

        string enrollment_query = "";

        for (int i = 0; i < dt_buildings.Rows.Count; i++)
        {
            int bldgNum = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
            string user_id = GetTeacherIDPerClient(client_first_bldg_num, bldgNum);
            string Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
            string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);

            enrollment_query += @"SELECT";

            if (Convert.ToInt32(yearXXYY) >= 2122)
            {
                enrollment_query += @" CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID,2,'0'), LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id";
            }
            else
            {
                enrollment_query += @" CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.CourseNum,3,'0'), LPAD(cs.SectionID,2,'0'), LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id";
            }

            enrollment_query += @", s.studentid AS user_id"
            + @", 'student' AS role, "
            + @"'active' AS status "
            + @"FROM " + Courses + @" c "
            + @"JOIN " + CourseSections + @" cs ON cs.CourseNum=c.CourseNum "
            + @"JOIN " + SysInfo_Teachers + @" t ON t.TeacherNumber=cs.Teacher "
            + @"JOIN " + ScheduleGrades + @" sg ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID "
            + @"JOIN " + Students + @" s ON s.StuRefNum=sg.StuRefNum "
            + @"WHERE  c.CourseName!='' AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL "
            + @"AND t.Teacher!='' "
            + @"AND s.Grade!=98 and s.IsMember=1 and s.DbBuildingNumber=" + bldgNum.ToString() + " and sg.Sections>0 "
            + @"UNION SELECT";

            if (Convert.ToInt32(yearXXYY) >= 2122)
            {
                enrollment_query += @" CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID,2,'0'), LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id";
            }
            else
            {
                enrollment_query += " CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.CourseNum,3,'0'), LPAD(cs.SectionID,2,'0'), LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id";
            }

            enrollment_query += @", " + user_id
            + @", 'teacher' AS role, "
            + @"'active' AS status "
            + @"FROM " + Courses + @" c "
            + @"JOIN " + CourseSections + @" cs ON cs.CourseNum=c.CourseNum "
            + @"JOIN " + SysInfo_Teachers + @" t ON t.TeacherNumber=cs.Teacher "
            + @"WHERE c.CourseName!='' AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL "
            + @"AND t.Teacher!='' ";

            if (dt_buildings.Rows.Count > 1 && dt_buildings.Rows.Count != (i + 1))
            {
                enrollment_query += "UNION ";
            }
        }

        // Sorted by course_id only, because this variant has no section_id.
        enrollment_query += " ORDER BY course_id;";
        return enrollment_query;
    }

    /// <summary>
    /// Same structure as the default enrollment builder. The student branch also requires EXISTS:
    /// at least one student with a grade other than 0 must be scheduled in the same course and
    /// section.
    /// </summary>
    protected string GetEnrollmentQuery_Caldavel(DataTable dt_buildings, string yearXXYY, int client_first_bldg_num)
    {
        string Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachers_building_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

        bool want_teacher2 = IsWantTeacher2(client_first_bldg_num);

        string enrollment_query = "";

        for (int i = 0; i < dt_buildings.Rows.Count; i++)
        {
            int bldgNum = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
            string user_id = GetTeacherIDPerClient(client_first_bldg_num, bldgNum);
            string Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
            string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);

            enrollment_query += "SELECT CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id"
            + ", s.studentid AS user_id"
            + ", 'student' AS role, "
            + "CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),LPAD(cs.SectionID,2,'0'),'-" + yearXXYY + "') AS section_id "
            + @",'active' AS status "
            + @"FROM " + Courses + @" c "
            + @"JOIN " + CourseSections + @" cs ON cs.CourseNum=c.CourseNum "
            + @"JOIN " + SysInfo_Teachers + @" t ON t.TeacherNumber=cs.Teacher "
            + @"JOIN " + ScheduleGrades + @" sg ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID "
            + @"JOIN " + Students + @" s ON s.StuRefNum=sg.StuRefNum "
            + @"WHERE  c.CourseName!='' AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL "
            + @"AND t.Teacher!='' "
            + @"AND s.Grade!=98 and s.IsMember=1 and s.DbBuildingNumber=" + bldgNum.ToString() + " and sg.Sections>0 AND EXISTS (SELECT 1 FROM " + ScheduleGrades + " sg2 JOIN " + Students + " s2 ON s2.StuRefNum=sg2.StuRefNum WHERE sg2.Courses=cs.CourseNum AND sg2.Sections=cs.SectionID AND s2.Grade<>0) "
            + @"UNION SELECT  CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id "
            + @", " + user_id
            + @", 'teacher' AS role, "
            + "CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),LPAD(cs.SectionID,2,'0'),'-" + yearXXYY + "') AS section_id "
            + @",'active' AS status "
            + @"FROM " + Courses + @" c "
            + @"JOIN " + CourseSections + @" cs ON cs.CourseNum=c.CourseNum "
            + @"JOIN " + SysInfo_Teachers + @" t ON t.TeacherNumber=cs.Teacher "
            + @"WHERE c.CourseName!='' AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL "
            + @"AND t.Teacher!='' ";

            if (want_teacher2)
            {

                enrollment_query += @"UNION SELECT CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),'-" + yearXXYY + "') AS course_id "
                + @", " + user_id
                + @", 'teacher2' AS role, "
                + "CONCAT(LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(cs.TermCode,2,'0'),LPAD(cs.SectionID,2,'0'),'-" + yearXXYY + "') AS section_id "
                + @",'active' AS status "
                + @"FROM " + Courses + @" c  "
                + @"JOIN " + CourseSections + @" cs ON cs.CourseNum = c.CourseNum "
                + @"JOIN " + SysInfo_Teachers + @" t ON t.TeacherNumber = cs.AdditionalTeacher1 "
                + @"WHERE c.CourseName != '' AND cs.TermCode != 0 AND cs.Period != 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL "
                + @"AND t.Teacher != '' ";
            }

            if (dt_buildings.Rows.Count > 1 && dt_buildings.Rows.Count != (i + 1))
            {
                enrollment_query += "UNION ";
            }
        }

        enrollment_query += " ORDER BY course_id,section_id;";
        return enrollment_query;
    }

    /// <summary>
    /// Returns the SQL expression for a teacher's user_id, starting with a space and aliased
    /// user_id, for the users and enrollment queries. Client 2056 uses t.filefolder. The listed
    /// clients get 'T', the building padded to 4 and the teacher number padded to 3, so building 45
    /// and teacher 7 give "T0045007". All other clients get "T007", with no building, so one
    /// teacher has one id across buildings.
    /// </summary>
    protected string GetTeacherIDPerClient(int client_first_bld_num, int bldgNum)
    {
        string user_id;

        switch (client_first_bld_num)
        {
            case 2056:
                user_id = @" t.filefolder AS user_id ";
                break;

            case 1173:
            case 1445:
            case 1605:
            case 1668:
            case 1773:
            case 2588:
            case 7193:
                // Building is part of the id, so a teacher in two buildings gets two different
                // ids.
                user_id = @" CONCAT('T',LPAD('" + bldgNum.ToString() + "',4,'0'),LPAD(t.TeacherNumber,3,'0')) AS user_id ";
                break;

            default:
                // LPAD to 3 shortens longer teacher numbers, so 1234 would give "T123".
                user_id = @" CONCAT('T',LPAD(t.TeacherNumber,3,'0')) AS user_id ";
                break;
        }

        return user_id;
    }

    // currently hard-coded for a single client
    protected bool IsWantTeacher2(int first_bldg_client_num)
    {
        // Read by both enrollment builders that check it; only client 1539 gets the extra
        // 'teacher2' rows.
        bool want_teacher2 = false;
        if (first_bldg_client_num == 1539)
        {
            want_teacher2 = true;
        }

        return want_teacher2;
    }

    /// <summary>
    /// Starts at 3 and switches to 4 as soon as any BuildingNumber has exactly four characters
    /// after trimming; buildings 45 and 1200 give 4. Client 1034 then gets 2 whatever the buildings
    /// are.
    /// </summary>
    protected int GetLPADLength(int first_bldg_client_num, DataTable dt_buildings)
    {
        int LPAD_length = 3;
        foreach (DataRow drow in dt_buildings.Rows)
        {
           if(drow["BuildingNumber"].ToString().Trim().Length == 4)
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
    /// Only client 1259 returns true. The default, Northeast and Caldavel users builders call this
    /// to decide whether to add the grade 98 'Adult' rows.
    /// </summary>
    protected bool DoesClientWantParents(int first_bldg_client_num)
    {
        bool does_want = false;
        if (first_bldg_client_num == 1259)
        {
            does_want = true;
        }
        return does_want;
    }
}
