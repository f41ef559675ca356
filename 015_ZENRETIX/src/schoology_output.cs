/*
 * Builds a per-year export archive of users, enrollments and courses, plus a parents file for one
 * client, and can upload the files over SFTP. Each CSV is assembled by joining one SQL SELECT per
 * building with UNION, running it once, post-processing the DataTable, writing it to a temp file
 * and adding that file to a zip. Which query shape runs is chosen by the client number of the
 * first building row. The archive is saved to a fixed path under App_Data; that same path is what
 * the schedule check looks at, so the two must stay in step. Temp files are deleted only after the
 * save and any upload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Hosting;
using System.Data;
using ZENRETIXTables;
using ZENRETIXEnumeratedTypes;
using TelmeLioProvider;
using System.Web.SessionState;
using NorleTroSchedule;
using MySql.Data.MySqlClient;
using AESEncryption;
using ElsaVo;
using ZENRETIXRooms;
using ZENRETIXTeachers;
using DorneNia;
using SolviVex;
using TelmeLioSQLXMLReader;
using BririVio.Classes.GlobalConstants;
using BririVio.Classes.Dates;
using SkywardWriteOut;
using System.IO;
using GalmeNia;
using ZENRETIXAlerts_thread_safe;
using FileHelpers;
using ZENRETIX;
using System.Security.Cryptography;
using Telerik.Web.UI;
using AjaxControlToolkit;
using static JMCSSD.JMCSSD;
using ZENRETIX.Exports;
using JMCSSD;
using System.Xml.Linq;
using ZENRETIX.Compliance;
using ZENRETIX.Chat;
using JMCAPI;
using System.Net.Http;
using ZENRETIXTelerikTrans;
using Ionic.Zip;
using Hangfire;
using Option = EarlyWarningFileAsStudentIdentifierOption;
using ZENRETIX.Exports.Example;
using ZENRETIX.Zoom;
using ZENRETIX.API;
using ZENRETIX.ParentPortal;
using ZENRETIXAutoAlerts;
using static ExportUtilities_thread_safe;
using ZENRETIX.Integration;
using static ZENRETIX.Integration.SFTP_Exports;

public partial class schoology_output
{
    /// <summary>
    /// Names both the export subfolder under App_Data/Exports/&lt;database&gt;/ and the prefix of
    /// the zip file name.
    /// </summary>
    private const string exportSubfolderName = "Schoology";
    /// <summary>
    /// Label handed to the SFTP upload helper to identify this integration.
    /// </summary>
    private const string IntegrationWorkingIn = "SchoologyExport";

    /// <summary>
    /// Scheduled entry point: builds the export only when the daily-time check passes for the given
    /// hour and minute; otherwise it does nothing and returns nothing.
    /// </summary>
    public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, FTPExportCredentials ftp_creds)
    {
		if (IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection))
		{
			CreateExport(yearXXYY, myConnection, ftp_creds);
		}
    }
	
    protected bool IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
    {
        // The schedule check is given the same archive path that CreateExport saves to, so it is
        // keyed on that file.
        return IsTimeToCreateDailyExport(GetExportPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
    }
    public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
    {
        // For yearXXYY "2324" the name is "Schoology-2324.zip", mapped to
        // ~/App_Data/Exports/<connection database>/Schoology/Schoology-2324.zip.
        string exportFilename = "Schoology-" + yearXXYY + ".zip";
        return HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + exportFilename);
    }

    /// <summary>
    /// Builds users.csv, enrollments.csv, courses.csv and, for client 7035, Parents.csv. Each one
    /// is written to a temp file, added to the zip under its entry name and recorded in fileList.
    /// Returns the saved archive path.
    /// </summary>
    public string CreateExport(string yearXXYY, MySqlConnection myConnection, FTPExportCredentials ftp_creds)
    {
        DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
        // The client number is read from the first building row before filtering, so at least one
        // building row is required; every later branch on client number uses this value.
        int first_bldg_client_number = Convert.ToInt32(dt_buildings.Rows[0]["BuildingClientNumber"]);

		dt_buildings = FilterOutExemptBuildings(dt_buildings, first_bldg_client_number);

        // Term-name lookup tables indexed by grade term code; courses.csv indexes abbrevs directly
        // with GradeTermCode, so codes must stay within 0..36.
        string[] terms = new string[37];
        string[] abbrevs = new string[37];
        string[] long_terms = new string[37];
        ElsaVo.Courses.BuildConstTermNames(ref terms, ref abbrevs, ref long_terms);

        // Both preferences are compared against the string "1"; any other value, including the
        // default "0", takes the other path.
        string useActualTeacherNum = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Schoology_Export_UseActualTeacherNum", "0", myConnection);
        string SchoologyExportAddExamAndSemToQtrs = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Schoology_Export_AddExamAndSemToQtrs", "0", myConnection);

        string query;

        DataTable dt = new DataTable();
        DataTable dt_teacher_export = new DataTable();
        Dictionary<string, string> fileList = new Dictionary<string, string>();


        MakeSureExportDirectoryExists(exportSubfolderName, myConnection);
        string exportPathAndFilename = GetExportPathAndFilename(yearXXYY, myConnection);

        // Entries are read from the temp files when the zip is saved near the end of this block,
        // so the temp files must not be deleted before then.
        using (ZipFile zip_file = new ZipFile())
        {
            // Users.csv
            string usersFilename = "users.csv";
            // GetTempFileName creates an empty file; FileMode.Create then truncates and reuses it.
            string usersFilepath = Path.GetTempFileName();
            StreamWriter stream_writer_users = new StreamWriter(new FileStream(usersFilepath, FileMode.Create));
            // With the preference on, users come from GetAllUsers, which adds teachers from the
            // active-teacher query. Otherwise they come from the per-client query chosen in
            // OneBuildingUsersQuery.
            if (useActualTeacherNum == "1")
            {
                dt = GetAllUsers(yearXXYY, myConnection, dt_buildings);
            }
            else
            {
                query = "";
                // The first building's query gets "HAVING COUNT(*) > 1" and every later one "= 1".
                // Only the Pillager query uses this text; the other query builders ignore it.
                string sql_having = "HAVING COUNT(*) > 1";
                for (short b = 0; b < dt_buildings.Rows.Count; b++)
                {
                    if (b > 0)
                    {
                        // UNION also drops rows that are identical across buildings, and the
                        // single ORDER BY appended afterwards sorts the combined result. Every
                        // per-building part must return the same number of columns.
                        query += " UNION ";
                        sql_having = " HAVING COUNT(*) = 1";
                    }

                    short bldgNum = Convert.ToInt16(dt_buildings.Rows[b]["BuildingNumber"]);
                    query += OneBuildingUsersQuery(yearXXYY, bldgNum, first_bldg_client_number, sql_having, b, dt_buildings);
                }
                query += " ORDER BY UserUniqueID;";
                dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
            }

            foreach (DataRow cur_row in dt.Rows)
            {
                // Passwords come out of the database encrypted. Rows with a non-empty value are
                // decrypted in place, so the CSV receives the decrypted text.
                string encrypted_pwd = cur_row["Password"].ToString();
                if (!string.IsNullOrEmpty(encrypted_pwd))
                {
                    // The role is upper-cased before matching, so "Teacher" and "TEACHER" both
                    // pick the teacher key. Any other role, such as "Assistant Principal", keeps
                    // key ID 0.
                    string role = cur_row["Role"].ToString().ToUpper();
                    short aesID = 0;
                    switch (role)
                    {
                        case "PARENT":
                            aesID = Convert.ToInt16(AESEncryption.AppAESIDs.ParentPortalLogin);
                            break;
                        case "TEACHER":
                            aesID = Convert.ToInt16(AESEncryption.AppAESIDs.TeacherPortalLogIn);
                            break;
                        case "STUDENT":
                            aesID = Convert.ToInt16(AESEncryption.AppAESIDs.StudentPortalLogIn);
                            break;
                    }
                    // The year string is converted to a short and passed with the key ID, so
                    // yearXXYY must be numeric.
                    string decrypted_pwd = AESEncryption.DecryptPassword(encrypted_pwd, aesID, Convert.ToInt16(yearXXYY), myConnection);
                    cur_row["Password"] = decrypted_pwd;
                }
            }

            // For client 1034 the users table still carries xTeacherID. A full copy is kept for
            // the enrollment step before the column is removed from users.csv.
            if (first_bldg_client_number == 1034)
            {
                dt_teacher_export = dt.Copy();
                dt.Columns.Remove("xTeacherID");
            }
            SpillDataTableToWriter(dt, stream_writer_users, ",");
            stream_writer_users.Close();

            // The temp file keeps its random name on disk; setting FileName gives the zip entry
            // its fixed name.
            zip_file.AddFile(usersFilepath).FileName = usersFilename;
            fileList.Add(usersFilepath, usersFilename);

            // Enrollments.csv
            string enrollmentsFileName = "enrollments.csv";
            string enrollmentsFilepath = Path.GetTempFileName();
            StreamWriter stream_writer_enrollments = new StreamWriter(new FileStream(enrollmentsFilepath, FileMode.Create));
            query = "";
            for (short b = 0; b < dt_buildings.Rows.Count; b++)
            {
                if (b > 0)
                {
                    query += " UNION ";
                }

                short bldgNum = Convert.ToInt16(dt_buildings.Rows[b]["BuildingNumber"]);
                // The teacher-number preference is passed through so the enrollment query can
                // build matching user IDs.
                query += OneBuildingEnrollmentQuery(yearXXYY, bldgNum, first_bldg_client_number, useActualTeacherNum);
            }
            query += " ORDER BY CourseCode, SectionCode, UserUniqueID;";
            dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
            // GradingPeriod and the x-prefixed helper columns are only needed while processing, so
            // they are removed before writing. For client 1034, the teacher IDs are converted
            // using the saved users copy before xTeacherID is dropped.
            dt.Columns.Remove("GradingPeriod");
            if (first_bldg_client_number == 1034)
            {
                ConvertTeacherIDs(dt, dt_teacher_export);
                dt.Columns.Remove("xTeacherID");
            }
            dt.Columns.Remove("xCourseNum");
            dt.Columns.Remove("xSectionID");
            dt.Columns.Remove("xBuilding");
            SpillDataTableToWriter(dt, stream_writer_enrollments, ",");
            stream_writer_enrollments.Close();

            zip_file.AddFile(enrollmentsFilepath).FileName = enrollmentsFileName;
            fileList.Add(enrollmentsFilepath, enrollmentsFileName);

            // Courses.csv
            string coursesFileName = "courses.csv";
            string coursesPathname = Path.GetTempFileName();
            StreamWriter stream_writer_courses = new StreamWriter(new FileStream(coursesPathname, FileMode.Create));
            query = "";
            for (short b = 0; b < dt_buildings.Rows.Count; b++)
            {
                if (b > 0)
                {
                    query += " UNION ";
                }

                short bldgNum = Convert.ToInt16(dt_buildings.Rows[b]["BuildingNumber"]);
                query += OneBuildingCoursesQuery(yearXXYY, bldgNum, first_bldg_client_number);
            }
            query += " ORDER BY CourseCode, SectionCode;";
            // Rows carry xBuilding, xCourseNum and xSectionID so each can be matched to its
            // building's teacher course sections. The GradingPeriod column is filled in below and
            // those helper columns are then removed.
            dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

            for(short b = 0; b < dt_buildings.Rows.Count; b++)
            {
                short bldgNum = Convert.ToInt16(dt_buildings.Rows[b]["BuildingNumber"]);
                // Loaded once per building. Only rows whose xBuilding equals that building are
                // updated in this pass, so each row is filled at most once.
                DataTable dt_tcs = LoadTeacherCourseSections(false, 0, false, yearXXYY, bldgNum, myConnection);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (Convert.ToInt16(dt.Rows[i]["xBuilding"]) == bldgNum)
                    {
                        string course_num = dt.Rows[i]["xCourseNum"].ToString();
                        string section_id = dt.Rows[i]["xSectionID"].ToString();
                        // Matching sections are sorted by GradeTermCode, so the joined
                        // abbreviations follow term order. With no matching section the period
                        // stays empty.
                        DataRow[] rows = dt_tcs.Select("CourseNumber=" + course_num + " AND SectionID=" + section_id, "GradeTermCode");
                        string grading_period = "";
                        foreach (DataRow r in rows)
                        {
                            int term_code = Convert.ToInt16(r["GradeTermCode"]);
                            if (grading_period.Length > 0)
                            {
                                grading_period += "|";
                            }
                            // If the sorted codes map to abbreviations "Q1" and "Q2", the result
                            // is "Q1|Q2".
                            grading_period += abbrevs[term_code];
                        }

                        // With the preference on, only the exact strings "Q1|Q2" and "Q3|Q4" are
                        // extended, giving "Q1|Q2|E1|S1" and "Q3|Q4|E2|S2"; any other combination
                        // is left as built.
                        if (SchoologyExportAddExamAndSemToQtrs == "1")
                        {
                            if (grading_period.Equals("Q1|Q2"))
                            {
                                grading_period += "|E1|S1";
                            }
                            else if (grading_period.Equals("Q3|Q4"))
                            {
                                grading_period += "|E2|S2";
                            }
                        }

                        dt.Rows[i]["GradingPeriod"] = grading_period;
                    }
                }
            }

            dt.Columns.Remove("xCourseNum");
            dt.Columns.Remove("xSectionID");
            dt.Columns.Remove("xBuilding");
            SpillDataTableToWriter(dt, stream_writer_courses, ",");
            stream_writer_courses.Close();

            zip_file.AddFile(coursesPathname).FileName = coursesFileName;
            fileList.Add(coursesPathname, coursesFileName);

            // Parents.csv
            if (first_bldg_client_number == 7035)
            {
                // Written only for client 7035. Its entry name is capitalised, unlike the other
                // three files.
                string parentsFilename = "Parents.csv";
                string parentsPathname = Path.GetTempFileName();
                StreamWriter stream_writer_parents = new StreamWriter(new FileStream(parentsPathname, FileMode.Create));
                query = "";
                for (short b = 0; b < dt_buildings.Rows.Count; b++)
                {
                    if (b > 0)
                    {
                        query += " UNION ";
                    }

                    short bldgNum = Convert.ToInt16(dt_buildings.Rows[b]["BuildingNumber"]);
                    // The parent query for each building is joined with UNION, and the combined
                    // rows are sorted by the child's user ID.
                    query += OneBuildingParentQuery_Default(yearXXYY, bldgNum);
                }

                query += " ORDER BY ChildUserUniqueID;";
                dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
                SpillDataTableToWriter(dt, stream_writer_parents, ",");
                stream_writer_parents.Close();

                zip_file.AddFile(parentsPathname).FileName = parentsFilename;
                fileList.Add(parentsPathname, parentsFilename);
            }

            // Saving overwrites the archive at the fixed path. Its existence is what
            // IsTimeToCreateExport's path refers to.
            zip_file.Save(exportPathAndFilename);
        }

        if (ftp_creds.isFtpEnabled)
        {
            // The upload receives both the individual temp files, through fileList, and the saved
            // archive path, so it runs before the temp files are removed.
            UploadFilesToSFTPServer(yearXXYY, myConnection, ftp_creds, IntegrationWorkingIn, fileList, exportPathAndFilename);
        }

        // Keys are the temp paths; deleting them leaves only the saved archive on disk.
        List<string> pathname_list = new List<string>(fileList.Keys);
        foreach (string pathname in pathname_list)
        {
            FileInfo fi = new FileInfo(pathname);
            fi.Delete();
        }
        return exportPathAndFilename;
    }

    /// <summary>
    /// Used when actual teacher numbers are exported. Starts from student rows for all buildings,
    /// then appends one row per active teacher, taking the building list from the teacher-building
    /// table.
    /// </summary>
    protected DataTable GetAllUsers(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings)
    {
        string query = "";
        for (short b = 0; b < dt_buildings.Rows.Count; b++)
        {
            if (b > 0)
            {
                query += " UNION ";
            }

            short bldgNum = Convert.ToInt16(dt_buildings.Rows[b]["BuildingNumber"]);
            query += OneBuildingStudentsOnlyQuery(yearXXYY, bldgNum);
        }

        query += " ORDER BY UserUniqueID;";
        DataTable dt_users = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

        string tname1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string tname2 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

        // Every teacher-building pair for teachers with a non-empty Teacher field, across all
        // buildings; it serves as the lookup for each active teacher below.
        query = "SELECT tb.TeacherNumber, tb.BuildingNumber FROM " + tname2 + " tb JOIN " + tname1 + " t ON t.TeacherNumber = tb.TeacherNumber WHERE t.Teacher <> '';";
        DataTable dt_teachers = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

        query = "";
        for (short b = 0; b < dt_buildings.Rows.Count; b++)
        {
            if (b > 0)
            {
                query += " UNION ";
            }

            short bldgNum = Convert.ToInt16(dt_buildings.Rows[b]["BuildingNumber"]);
            query += OneBuildingActiveTeachersQuery(yearXXYY, bldgNum);
        }
        query += ";";

        DataTable dt_active_teachers = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

        // Each active-teacher row may carry any teacher number; only those found in the
        // teacher-building lookup produce a user row.
        foreach (DataRow dataRow in dt_active_teachers.Rows)
        {
            int teacher_num = Convert.ToInt16(dataRow["TeacherNumber"]);

            string building = "";
            string additional_schools = "";

            // If the lookup returns buildings 3, 5 and 8 in that order, Building is "3" and
            // Additional Schools is "5|8". The first row returned becomes the main building, since
            // Select is given no sort.
            DataRow[] rows = dt_teachers.Select("TeacherNumber = " + teacher_num.ToString());
            if (rows.Length >= 1)
            {
                building = rows[0]["BuildingNumber"].ToString();
                if (rows.Length >= 2)
                {
                    for (int i = 1; i < rows.Length; i++)
                    {
                        if (additional_schools.Length > 0)
                        {
                            additional_schools += "|";
                        }
                        additional_schools += rows[i]["BuildingNumber"].ToString();
                    }
                }

                // New rows use the student table's schema, so the columns written here, including
                // Building and Additional Schools, must exist in the student query's result.
                DataRow dataRow1 = dt_users.NewRow();
                dataRow1["UserUniqueID"] = dataRow["UserUniqueID"].ToString();
                dataRow1["Username"] = dataRow["Username"].ToString();
                dataRow1["Password"] = dataRow["Password"].ToString();
                dataRow1["FirstName"] = dataRow["FirstName"].ToString();
                dataRow1["LastName"] = dataRow["LastName"].ToString();
                dataRow1["Email"] = dataRow["Email"].ToString();
                dataRow1["Role"] = dataRow["Role"].ToString();
                dataRow1["Building"] = building;
                dataRow1["Additional Schools"] = additional_schools;
                dt_users.Rows.Add(dataRow1);
            }
        }

        return dt_users;
    }

    /// <summary>
    /// Chooses the user-query shape by client number. Clients sharing a case get identical SQL, and
    /// any client not listed falls to OneBuildingUsersQuery_Default_old.
    /// </summary>
    protected string OneBuildingUsersQuery(string yearXXYY, int bldgNum, int first_bldg_client_number, string SQL_having, int loop_number, DataTable dt_buildings)
    {
        switch (first_bldg_client_number)
        {
            case 226:
            case 1034:
                return OneBuildingUsersQuery_Pillager(yearXXYY, bldgNum, SQL_having, loop_number, dt_buildings);
            case 202:
            case 2737:
            case 2738:
            case 2739:
            case 2740:
            case 2741:
            case 2989:
            case 2990:
            case 2991:
            case 3012:
                return OneBuildingUsersQuery_VALMERIA(yearXXYY, bldgNum);
            case 1301:
                return OneBuildingUsersQuery_SyveZo(yearXXYY, bldgNum);
            case 1190:
                return OneBuildingUsersQuery_Default(yearXXYY, bldgNum);
            case 7035:
                return OneBuildingUsersQuery_Norlanix(yearXXYY, bldgNum);
            case 1098:
                return OneBuildingUsersQuery_RenvoZa(yearXXYY, bldgNum);
            default:
                return OneBuildingUsersQuery_Default_old(yearXXYY, bldgNum, first_bldg_client_number, dt_buildings);
        }
    }

    /// <summary>
    /// Students are members of the building whose grade is not 98. Teachers are those assigned to
    /// at least one section of that building's courses; GROUP BY turns several sections into one
    /// row per teacher.
    /// </summary>
    protected string OneBuildingUsersQuery_Default(string yearXXYY, int bldgNum)
    {
        string t_contacts_others = "StuContactRefOther";
        string t_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string t_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
        string t_course_sections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
        string t_teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string sBldgNum = bldgNum.ToString();
        string query = "SELECT CAST(s.StudentID AS CHAR) AS UserUniqueID, IFNULL(scro.username,'') AS Username, IFNULL(scro.Studentpassword,'') AS Password, s.FirstName AS FirstName, s.LastName AS LastName, IFNULL(scro.emailaddress,'') AS Email, 'Student' AS Role, CAST(s.DbBuildingNumber AS CHAR) AS Building ";
        query += "FROM " + t_students + " s JOIN " + t_contacts_others + " scro ON s.StuRefNum=scro.StuRefNum WHERE s.DbBuildingNumber=" + sBldgNum + " AND s.IsMember=1 AND s.Grade!=98 ";
        // Teacher IDs are "T", the building padded to 4 digits and the teacher number padded to 3.
        // Building 5 and teacher 12 give "T0005012". This variant does not apply MOD 200.
        query += "UNION SELECT CONCAT('T',LPAD('" + sBldgNum + "',4,'0'),LPAD(CAST(t.TeacherNumber AS CHAR),3,'0')) AS UserUniqueID, t.username, t.Teacherpassword, (CASE WHEN t.Firstname='' THEN '_' ELSE t.FirstName END) AS FirstName, t.LastName, t.Email, 'Teacher' AS Role, '" + sBldgNum + "' AS Building ";
        query += "FROM " + t_courses + " c JOIN " + t_course_sections + " cs ON cs.CourseNum=c.CourseNum JOIN " + t_teachers + " t ON t.TeacherNumber=cs.Teacher WHERE t.TeacherNumber>0 AND t.Teacher!='' GROUP BY t.TeacherNumber";
        return query;
    }

	/// <summary>
	/// Same student and teacher shape as the default. Its teacher IDs use MOD(TeacherNumber,200),
	/// and client 7199 gets an extra grade filter and an Additional Schools column.
	/// </summary>
	protected string OneBuildingUsersQuery_Default_old(string yearXXYY, int bldgNum, int first_bldg_client_num, DataTable dt_buildings)
	{
		string t_contacts_others = "StuContactRefOther";
		string t_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
		string t_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
		string t_course_sections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
		string t_teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
		string t_tch_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
		string sBldgNum = bldgNum.ToString();

		string additional_schools = "", middle_school_grade_filter = "";
		string query_payload_2 = "";
		
		// For client 7199 only, students are limited to grade 5 and up. Both halves of the UNION
		// get an Additional Schools column so their column counts match.
		if (first_bldg_client_num == 7199)
		{			
			string building_list = "";
			foreach (DataRow r in dt_buildings.Rows)
			{
				building_list += r["BuildingNumber"].ToString() + ",";				
			}
			building_list = building_list.TrimEnd(',');
			
			middle_school_grade_filter = " AND s.Grade >= 5 ";
			
			additional_schools = ", '' AS `Additional Schools`";
			
			// Lists the teacher's other buildings from the building list, sorted and joined by
			// "|". A teacher in buildings 2, 3 and 5 exported under building 3 gets "2|5", and one
			// with no other building gets ''.
			query_payload_2 = ", IFNULL((SELECT GROUP_CONCAT(DISTINCT tb.BuildingNumber ORDER BY tb.BuildingNumber SEPARATOR '|') FROM " + t_tch_buildings + 
				" tb WHERE tb.TeacherNumber=t.TeacherNumber AND tb.BuildingNumber<>" + sBldgNum + " AND tb.BuildingNumber IN (" + building_list + 
				")), '') AS `Additional Schools`";			
		}

		string query = "SELECT CAST(s.StudentID AS CHAR) AS UserUniqueID, IFNULL(scro.username,'') AS Username, IFNULL(scro.Studentpassword,'') AS Password, s.FirstName AS FirstName, s.LastName AS LastName, IFNULL(scro.emailaddress,'') AS Email, 'Student' AS Role, CAST(s.DbBuildingNumber AS CHAR) AS Building" + 
				additional_schools + " FROM " + t_students + " s JOIN " + t_contacts_others + " scro ON s.StuRefNum=scro.StuRefNum WHERE s.DbBuildingNumber=" + sBldgNum + 
				" AND s.IsMember=1 " + 
				" AND s.Grade!=98 " + middle_school_grade_filter +
				" UNION " + 
				"SELECT CONCAT('T',LPAD('" + sBldgNum + "',4,'0'),LPAD(CAST(MOD(t.TeacherNumber,200) AS CHAR),3,'0')) AS UserUniqueID, t.username, t.Teacherpassword, (CASE WHEN t.Firstname='' THEN '_' ELSE t.FirstName END) AS FirstName, t.LastName, t.Email, 'Teacher' AS Role, '" + sBldgNum + "' AS Building" + 
				query_payload_2 + 
				" FROM " + t_courses + " c JOIN " + 
				t_course_sections + " cs ON cs.CourseNum=c.CourseNum JOIN " + t_teachers + " t ON t.TeacherNumber=cs.Teacher WHERE t.TeacherNumber>0 AND t.Teacher!='' GROUP BY t.TeacherNumber";
		return query;
	}

    /// <summary>
    /// Same as the MOD-200 default but adds GradYear: the student's GradStandardYear, or '' when
    /// null, and always '' for teachers so the UNION columns line up.
    /// </summary>
    protected string OneBuildingUsersQuery_RenvoZa(string yearXXYY, int bldgNum)
    {
        string t_contacts_others = "StuContactRefOther";
        string t_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string t_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
        string t_course_sections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
        string t_teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string sBldgNum = bldgNum.ToString();

        string query = "SELECT CAST(s.StudentID AS CHAR) AS UserUniqueID, IFNULL(scro.username,'') AS Username, IFNULL(scro.Studentpassword,'') AS Password, s.FirstName AS FirstName, s.LastName AS LastName, IFNULL(scro.emailaddress,'') AS Email, 'Student' AS Role, CAST(s.DbBuildingNumber AS CHAR) AS Building, IFNULL(s.GradStandardYear,'') AS GradYear " +
            " FROM " + t_students + " s JOIN " + t_contacts_others + " scro ON s.StuRefNum=scro.StuRefNum WHERE s.DbBuildingNumber=" + sBldgNum + " AND s.IsMember=1 AND s.Grade!=98 " +
            "UNION SELECT CONCAT('T',LPAD('" + sBldgNum + "',4,'0'),LPAD(CAST(MOD(t.TeacherNumber,200) AS CHAR),3,'0')) AS UserUniqueID, t.username, t.Teacherpassword, (CASE WHEN t.Firstname='' THEN '_' ELSE t.FirstName END) AS FirstName, t.LastName, t.Email, 'Teacher' AS Role, '" + sBldgNum + "' AS Building, '' AS GradYear " +
            " FROM " + t_courses + " c JOIN " + t_course_sections + " cs ON cs.CourseNum=c.CourseNum JOIN " + t_teachers + " t ON t.TeacherNumber=cs.Teacher WHERE t.TeacherNumber>0 AND t.Teacher!='' GROUP BY t.TeacherNumber";
        return query;
    }

    /// <summary>
    /// Splits teachers into two UNION parts by a fixed list of teacher numbers. Listed numbers get
    /// the role 'Assistant Principal' and all others 'Teacher'; IN and NOT IN keep the two parts
    /// apart.
    /// </summary>
    protected string OneBuildingUsersQuery_SyveZo(string yearXXYY, int bldgNum)
    {
        string t_contacts_others = "StuContactRefOther";
        string t_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string t_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
        string t_course_sections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
        string t_teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string sBldgNum = bldgNum.ToString();
        string query = "SELECT CAST(s.StudentID AS CHAR) AS UserUniqueID, IFNULL(scro.username,'') AS Username, IFNULL(scro.Studentpassword,'') AS Password, s.FirstName AS FirstName, s.LastName AS LastName, IFNULL(scro.emailaddress,'') AS Email, 'Student' AS Role, CAST(s.DbBuildingNumber AS CHAR) AS Building ";
        query += "FROM " + t_students + " s JOIN " + t_contacts_others + " scro ON s.StuRefNum=scro.StuRefNum WHERE s.DbBuildingNumber=" + sBldgNum + " AND s.IsMember=1 AND s.Grade!=98 ";
        query += "UNION SELECT CONCAT('T',LPAD('" + sBldgNum + "',4,'0'),LPAD(CAST(MOD(t.TeacherNumber,200) AS CHAR),3,'0')) AS UserUniqueID, t.username, t.Teacherpassword, (CASE WHEN t.Firstname='' THEN '_' ELSE t.FirstName END) AS FirstName, t.LastName, t.Email, 'Teacher' AS Role, '" + sBldgNum + "' AS Building ";
        query += "FROM " + t_courses + " c JOIN " + t_course_sections + " cs ON cs.CourseNum=c.CourseNum JOIN " + t_teachers + " t ON t.TeacherNumber=cs.Teacher WHERE t.TeacherNumber>0 AND t.Teacher!='' AND t.TeacherNumber NOT IN (1,21,28,41,44,68) GROUP BY t.TeacherNumber ";
        query += "UNION SELECT CONCAT('T',LPAD('" + sBldgNum + "',4,'0'),LPAD(CAST(MOD(t.TeacherNumber,200) AS CHAR),3,'0')) AS UserUniqueID, t.username, t.Teacherpassword, (CASE WHEN t.Firstname='' THEN '_' ELSE t.FirstName END) AS FirstName, t.LastName, t.Email, 'Assistant Principal' AS Role, '" + sBldgNum + "' AS Building ";
        query += "FROM " + t_courses + " c JOIN " + t_course_sections + " cs ON cs.CourseNum=c.CourseNum JOIN " + t_teachers + " t ON t.TeacherNumber=cs.Teacher WHERE t.TeacherNumber>0 AND t.Teacher!='' AND t.TeacherNumber IN (1,21,28,41,44,68) GROUP BY t.TeacherNumber";
        return query;
    }

    /// <summary>
    /// Takes the first two characters of yearXXYY and prefixes "20"; "2324" gives "2023".
    /// </summary>
    protected string GetYearAsOfFall(string yearXXYY)
    {
        string left2 = yearXXYY.Substring(0, 2);
        return "20" + left2;
    }

    /// <summary>
    /// Students, teachers and parents in one query. The parent part is not filtered by building, so
    /// it is repeated in every building's query and the identical rows collapse under UNION.
    /// </summary>
    protected string OneBuildingUsersQuery_Norlanix(string yearXXYY, int bldgNum)
    {
        string t_contacts_others = "StuContactRefOther";
        string t_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string t_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
        string t_course_sections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
        string t_teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string t_contacts = "Contacts";
        string t_contact_ref = "StuContactRef";

        string sBldgNum = bldgNum.ToString();
        // Username falls back to FirstName.LastName when missing, and building 7 is reported as
        // "1". GradYear is the first four characters of GraduationDate, or else fall year + 1 +
        // (12 - Grade): for "2324" and grade 9 that is 2023 + 1 + 3 = 2027.
        string query = "SELECT CAST(s.StudentID AS CHAR) AS UserUniqueID, IFNULL(scro.Username,CONCAT(s.FirstName,'.',s.LastName)) AS Username, IFNULL(scro.Studentpassword,'') AS Password, s.FirstName AS FirstName, s.LastName AS LastName, IFNULL(scro.emailaddress,'') AS Email, 'Student' AS Role, IF(s.DbBuildingNumber = 7,'1',CAST(s.DbBuildingNumber AS CHAR)) AS Building, IFNULL(LEFT(scro.GraduationDate,4)," + GetYearAsOfFall(yearXXYY) + " + 1 + (12 - s.Grade)) AS GradYear ";
        query += "FROM " + t_students + " s JOIN " + t_contacts_others + " scro ON s.StuRefNum=scro.StuRefNum WHERE s.DbBuildingNumber=" + sBldgNum + " AND s.IsMember=1 AND s.Grade!=98 ";
        query += "UNION SELECT CONCAT('T',LPAD('" + sBldgNum + "',4,'0'),LPAD(CAST(MOD(t.TeacherNumber,200) AS CHAR),3,'0')) AS UserUniqueID, t.username, t.Teacherpassword, (CASE WHEN t.Firstname='' THEN '_' ELSE t.FirstName END) AS FirstName, t.LastName, t.Email, 'Teacher' AS Role, '" + sBldgNum + "' AS Building, '' AS GradYear ";
        query += "FROM " + t_courses + " c JOIN " + t_course_sections + " cs ON cs.CourseNum=c.CourseNum JOIN " + t_teachers + " t ON t.TeacherNumber=cs.Teacher WHERE t.TeacherNumber>0 AND t.Teacher!='' GROUP BY t.TeacherNumber ";
        // Parents are contacts linked by a StuContactRef row with RecordType 1 to a member student
        // whose grade is not 98. There is one row per FamRefNum, which also serves as the user ID,
        // and Building is always '1'.
        query += "UNION SELECT c.FamRefNum AS UserUniqueID, IFNULL(c.Username,'') AS Username, c.ParentPassword, c.FirstName, c.LastName, c.Email, 'Parent' AS Role, '1' AS Building, '' AS GradYear ";
        query += "FROM " + t_contacts + " c JOIN " + t_contact_ref + " stu ON stu.FamRefNum = c.FamRefNum AND stu.RecordType = 1 JOIN " + t_students + " s ON s.StuRefNum = stu.StuRefNum ";
        query += "WHERE s.IsMember = 1 and s.Grade <> 98 GROUP BY c.FamRefNum ";

        return query;
    }

    /// <summary>
    /// Students must be in grades 5 to 12, meet all listed flags and have a non-empty email.
    /// Teacher rows are added only for the first two buildings, with xTeacherID carrying the raw
    /// teacher number.
    /// </summary>
    protected string OneBuildingUsersQuery_Pillager(string yearXXYY, int bldgNum, string SQL_having, int loop_number, DataTable dt_buildings)
    {
        string t_contacts_others = "StuContactRefOther";
        string t_teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string t_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string t_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
        string t_course_sections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
        string t_teacher_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string sBldgNum = bldgNum.ToString();
        string query = "SELECT CAST(s.StudentID AS CHAR) AS UserUniqueID, IFNULL(scro.username,'') AS Username, IFNULL(scro.Studentpassword,'') AS Password, s.FirstName AS FirstName, s.LastName AS LastName, IFNULL(scro.emailaddress,'') AS Email, 'Student' AS Role, CAST(s.DbBuildingNumber AS CHAR) AS Building, '' AS xTeacherID ";
        query += " FROM " + t_students + " s JOIN " + t_contacts_others + " scro ON s.StuRefNum=scro.StuRefNum WHERE s.DbBuildingNumber=" + sBldgNum + " AND s.IsMember=1 AND s.Grade!=98 AND s.Grade IN (5,6,7,8,9,10,11,12) AND s.IncludeInAttendance=1 AND s.IsIncludeInStateReporting=1 AND s.IsRanked=1 AND s.IsInHonorRoll=1 AND scro.emailaddress IS NOT NULL AND scro.emailaddress!=''";
        if (loop_number < 2)
        {
            string building_list = "";
            foreach (DataRow r in dt_buildings.Rows)
            {
                building_list = building_list + r["BuildingNumber"].ToString() + ",";
            }
            // Builds a comma list of every building number for the IN clause. Trimming the last
            // character needs at least one building row.
            building_list = building_list.Substring(0, building_list.Length - 1);
            query += " UNION SELECT CONCAT('T',LPAD('" + sBldgNum + "',4,'0'),LPAD(CAST(MOD(t.TeacherNumber,200) AS CHAR),3,'0')) AS UserUniqueID, t.username, t.Teacherpassword, (CASE WHEN t.Firstname='' THEN '_' ELSE t.FirstName END) AS FirstName, t.LastName, t.Email, 'Teacher' AS Role, '" + sBldgNum + "' AS Building, t.TeacherNumber AS xTeacherID ";
            // Grouping per teacher over the listed buildings makes COUNT(*) the number of those
            // buildings the teacher belongs to. With the HAVING text from CreateExport, the first
            // building gets teachers in several buildings and the second gets teachers in exactly
            // one.
            query += " FROM " + t_teachers + " t JOIN " + t_teacher_buildings + " tb ON tb.TeacherNumber = t.TeacherNumber WHERE t.TeacherNumber>0 AND t.Teacher!='' AND tb.BuildingNumber IN (" + building_list + ") GROUP BY t.TeacherNumber " + SQL_having;
        }
        return query;
    }

    /// <summary>
    /// Same as the MOD-200 default but limits students to grades 3 to 12 and aliases the student
    /// password column as StudentPassword.
    /// </summary>
    protected string OneBuildingUsersQuery_VALMERIA(string yearXXYY, int bldgNum)
    {
        string t_contacts_others = "StuContactRefOther";
        string t_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string t_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
        string t_course_sections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
        string t_teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string sBldgNum = bldgNum.ToString();
        string query = "SELECT CAST(s.StudentID AS CHAR) AS UserUniqueID, IFNULL(scro.username,'') AS Username, IFNULL(scro.Studentpassword,'') AS StudentPassword, s.FirstName AS FirstName, s.LastName AS LastName, IFNULL(scro.emailaddress,'') AS Email, 'Student' AS Role, CAST(s.DbBuildingNumber AS CHAR) AS Building ";
        query += "FROM " + t_students + " s JOIN " + t_contacts_others + " scro ON s.StuRefNum=scro.StuRefNum WHERE s.DbBuildingNumber=" + sBldgNum + " AND s.IsMember=1 AND s.Grade!=98 AND s.Grade IN (3,4,5,6,7,8,9,10,11,12) ";
        query += "UNION SELECT CONCAT('T',LPAD('" + sBldgNum + "',4,'0'),LPAD(CAST(MOD(t.TeacherNumber,200) AS CHAR),3,'0')) AS UserUniqueID, t.username, t.Teacherpassword, (CASE WHEN t.Firstname='' THEN '_' ELSE t.FirstName END) AS FirstName, t.LastName, t.Email, 'Teacher' AS Role, '" + sBldgNum + "' AS Building ";
        query += "FROM " + t_courses + " c JOIN " + t_course_sections + " cs ON cs.CourseNum=c.CourseNum JOIN " + t_teachers + " t ON t.TeacherNumber=cs.Teacher WHERE t.TeacherNumber>0 AND t.Teacher!='' GROUP BY t.TeacherNumber";
        return query;
    }
}
