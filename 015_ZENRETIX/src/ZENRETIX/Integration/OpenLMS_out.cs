/*
 * Pushes school records from the ZENRETIX MySQL database to a Moodle site through its REST web
 * service. The main CreateExport overload picks one of four jobs by export_to_send: "0" creates
 * users, "1" creates courses from class sections, "2" enrols users and "3" unenrols them. Each job
 * builds a SQL query over year-specific and building-specific tables and reads the site's current
 * users or courses through GetMoodleInformation, so it can drop records already there or map them
 * to site ids. It then posts form-encoded batches through RunWantedMoodleAPICall and logs each
 * batch into an exported or a not-exported table. The jobs depend on order: enrolment only finds
 * users already on the site by idnumber, and only sections whose GoogleCourseID was written by
 * UpdateSectionsWithNewMoodleID after job "1".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.Script.Serialization;
using GalmeNia;
using SolviVex;
using MySql.Data.MySqlClient;

namespace ZENRETIX.Integration
{
    /// <summary>
    /// Holds the Moodle request and response shapes, the four upload jobs, and the helpers they
    /// share for batching, password decryption and building lists. The class has no instance state.
    /// Every job gets its connection, token, site URL and result tables as parameters.
    /// </summary>
    public class OpenLMS_out
    {
        /// <summary>
        /// Used both as the zip file's prefix and as its subfolder. For a yearXXYY of "2425" the
        /// file is OpenLMS-2425.zip inside .../OpenLMS/.
        /// </summary>
        const string exportSubfolderName = "OpenLMS";

        /// <summary>
        /// Replaces JavaScriptSerializer's default MaxJsonLength of 2,097,152 characters with
        /// 50,000,000. Without this, deserializing a full user or course list from a large site
        /// would throw.
        /// </summary>
        public static int pSerializerMax = 50000000;

        #region moodle serialize class definitions

        #region heavily used classes getting information from Moodle
        /// <summary>
        /// Property names are lower case to match the JSON keys, because JavaScriptSerializer maps
        /// keys to properties by name. idnumber carries the ZENRETIX id that the jobs match on: a
        /// student's StudentID, or a teacher's "T" plus a padded number.
        /// </summary>
        public class MoodleUser
        {
            public string email { get; set; }
            public string id { get; set; }
            public string idnumber { get; set; }
            public string firstname { get; set; }
            public string lastname { get; set; }
            public string username { get; set; }
        }

        /// <summary>
        /// Values passed as the wsfunction query parameter in RunWantedMoodleAPICall. Each one
        /// names the web service function the site runs for that request.
        /// </summary>
        public class MoodleAPICalls
        {
            /// <summary>
            /// Functions that change data on the site. The upload and enrol jobs post these in
            /// batches.
            /// </summary>
            public const string CreateCourses =                     "core_course_create_courses";
            public const string CreateUsers =                       "core_user_create_users";
            public const string UpdateCourses =                     "core_course_update_courses";
            public const string UpdateUsers =                       "core_user_update_user";
            public const string EnrollUsersInCourse =               "enrol_manual_enrol_users";
            public const string UnenrollUsersFromCourse =           "enrol_manual_unenrol_users";

            /// <summary>
            /// Read-only functions. GetMoodleInformation sends GetUsers with a search criterion and
            /// the others with an empty body.
            /// </summary>
            public const string GetCourses =                        "core_course_get_courses";
            public const string GetEnrolledUsersInSpecificCourse =  "core_enrol_get_enrolled_users";
            public const string GetSpecificUserEnrolledCourses =    "core_enrol_get_users_courses";
            public const string GetUsers =                          "core_user_get_users";
            public const string GetAllUsersGradesInCourse =         "gradereport_user_get_grade_items";
        }
        /// <summary>
        /// Shape of the error JSON the site returns in place of a normal result. Callers detect it
        /// with a plain Contains("exception") on the raw reply before choosing which type to
        /// deserialize into.
        /// </summary>
        public class MoodleException
        {
            public string exception { get; set; }
            public string errorcode { get; set; }
            public string message { get; set; }
            public string debuginfo { get; set; }
        }
        /// <summary>
        /// One element of the JSON array returned after users are created.
        /// </summary>
        public class MoodleCreateUserResponse
        {
            public string id { get; set; }
            public string username { get; set; }
            public string idnumber { get; set; }
        }
        /// <summary>
        /// Wrapper returned by core_user_get_users. The jobs read only its users list.
        /// </summary>
        public class MoodleGetUserRespone
        {
            public List<MoodleUser> users { get; set; }
            public MoodleWarning[] warnings { get; set; }
        }
        public class MoodleWarning
        {
            public string warnings { get; set; }
        }

        /// <summary>
        /// One element of the array returned by course creation. UpdateSectionsWithNewMoodleID uses
        /// shortname to find the source row and id as the value to store.
        /// </summary>
        public class MoodleCreateSectionsResponse
        {
            public string id { get; set; }
            public string fullname { get; set; }
            public string idnumber { get; set; }
            public string shortname { get; set; }
        }
        /// <summary>
        /// One element of the course list. UploadAllSections compares fullname, shortname and
        /// idnumber against its rows to skip courses the site already has.
        /// </summary>
        public class MoodleGetSectionResponse
        {
            public string id { get; set; }
            public string shortname { get; set; }
            public string fullname { get; set; }
            public string idnumber { get; set; }
            public string startdate { get; set; }
            public string enddate { get; set; }
        }

        /// <summary>
        /// Element type the enrol reply is deserialized into. The rows logged as exported are
        /// chosen by batch position, not by these fields.
        /// </summary>
        public class MoodleEnrollUsersResponse
        {
            public string id { get; set; }
            public string fullname { get; set; }
            public string idnumber { get; set; }
        }
        /// <summary>
        /// Element type for the unenrol reply, with the same fields as the enrol one.
        /// </summary>
        public class MoodleUnEnrollUsersResponse
        {
            public string id { get; set; }
            public string fullname { get; set; }
            public string idnumber { get; set; }
        }
        #endregion
        #endregion

        // std export routine for thread running
        public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            // Entry point for the background thread. It only runs the due-time check against the
            // zip path for the given year and connection.
            IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection);
        }
        /// <summary>
        /// ExportUtilities_thread_safe decides from the zip's path and the configured hour and
        /// minute whether today's export is due.
        /// </summary>
        protected bool IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(
                GetExportPathAndFilename(yearXXYY, myConnection),
                write_hour, write_minute);
        }
        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            // For yearXXYY "2425" this gives "OpenLMS-2425.zip".
            string filename = string.Format("{0}-{1}.zip", exportSubfolderName, yearXXYY);
            string filepath = HostingEnvironment.MapPath("~/App_Data/Exports/"
                + myConnection.Database + "/" + exportSubfolderName + "/" + filename);

            return filepath;
        }

        #region thread firendly calls from Integration Panel.
        /// <summary>
        /// Sends one POST to the site's REST endpoint and returns the raw response body. The token
        /// and function name go in the query string, the form-encoded postData goes in the body,
        /// and moodlewsrestformat=json makes the reply JSON.
        /// </summary>
        protected static string RunWantedMoodleAPICall(string postData, string api_to_call, string token, string site_URL)
        {
            // site_URL is joined in front of the format string rather than passed as an argument,
            // so it is used exactly as given. A trailing slash on it would produce a double slash.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(string.Format(site_URL + "/webservice/rest/server.php?wstoken={0}&wsfunction={1}&moodlewsrestformat=json", token, api_to_call));
            webRequest.Method = "POST";
            webRequest.ContentType = "application/x-www-form-urlencoded";
            byte[] byteArray = Encoding.UTF8.GetBytes(postData);
            // ContentLength is the byte count of the UTF-8 encoding, not the character count, and
            // must be set before the request stream is opened.
            webRequest.ContentLength = byteArray.Length;

            //Push all users to Moodle
            using (Stream workStream = webRequest.GetRequestStream())
            {
                workStream.Write(byteArray, 0, byteArray.Length);
            }

            // GetResponse throws WebException on HTTP error statuses, so only successful bodies
            // reach callers. Function-level failures from the site still arrive as a body
            // containing "exception".
            return new StreamReader(((HttpWebResponse)webRequest.GetResponse()).GetResponseStream()).ReadToEnd();
        }
        /// <summary>
        /// Runs one upload job chosen by export_to_send ("0" users, "1" sections, "2" enrol, "3"
        /// unenrol) and hands back the logged results. progress and progressmsg are passed by ref
        /// so the chosen job can update them while the caller polls.
        /// </summary>
        public bool CreateExport(
            string yearXXYY, MySqlConnection myConnection, string export_to_send, string[] specific_ids, DataTable dt_buildings,
            string token, string site_url,
            ref int progress, ref string progressmsg, out string errors,
            out DataTable dt_exported_data, out DataTable dt_not_exported_data)
        {
            // Never changed below, so this overload returns true whatever the job does. Outcomes
            // come back only through errors and the two tables.
            bool bSuccess = true;
            errors = "";

            // Both result tables get the same four columns, so ConvertReturnValueToDatatable and
            // FillNotExportedDataIntoDatatable can fill either one. OpenLMS_id is left empty by
            // both helpers.
            dt_exported_data = new DataTable();
            dt_exported_data.Columns.Add("Type_of_Export", typeof(string));
            dt_exported_data.Columns.Add("Name", typeof(string));
            dt_exported_data.Columns.Add("zenretix_id", typeof(string));
            dt_exported_data.Columns.Add("OpenLMS_id", typeof(string));

            dt_not_exported_data = new DataTable();
            dt_not_exported_data.Columns.Add("Type_of_Export", typeof(string));
            dt_not_exported_data.Columns.Add("Name", typeof(string));
            dt_not_exported_data.Columns.Add("zenretix_id", typeof(string));
            dt_not_exported_data.Columns.Add("OpenLMS_id", typeof(string));

            int first_bldg_client_num = 0;
            // Width for zero-padding building numbers inside section ids: 3, or 4 if any building
            // number has four digits.
            int LPAD_length = GetLPADLength(first_bldg_client_num, dt_buildings);

            // Exactly one branch can match. For any value other than "0" to "3" nothing runs,
            // errors stays "" and the tables stay empty.
            if (export_to_send == "0")
            {
                UploadAllUsers(yearXXYY, dt_buildings, LPAD_length, first_bldg_client_num,
                                myConnection, specific_ids,
                                token, site_url,
                                dt_exported_data, dt_not_exported_data, export_to_send,
                                ref progress, ref progressmsg, out errors);
            }

            if (export_to_send == "1")
            {
                UploadAllSections(yearXXYY, dt_buildings, LPAD_length, first_bldg_client_num,
                                    myConnection, specific_ids,
                                    token, site_url,
                                    dt_exported_data, dt_not_exported_data, export_to_send,
                                    ref progress, ref progressmsg, out errors);
            }

            if (export_to_send == "2")
            {
                EnrollUsersIntoCourses(yearXXYY, dt_buildings, LPAD_length, first_bldg_client_num,
                                        myConnection, specific_ids,
                                        token, site_url,
                                        dt_exported_data, dt_not_exported_data, export_to_send,
                                        ref progress, ref progressmsg, out errors);
            }

            if (export_to_send == "3")
            {
                UnEnrollUsersIntoCourses(yearXXYY, dt_buildings, LPAD_length, first_bldg_client_num,
                                            myConnection, specific_ids,
                                            token, site_url,
                                            dt_exported_data, dt_not_exported_data, export_to_send,
                                            ref progress, ref progressmsg, out errors);
            }

            return bSuccess;
        }

        // export_to_send = "0" - User for OpenLMS
        protected bool UploadAllUsers(
            string yearXXYY, DataTable dt_buildings, int LPAD_length, int first_bldg_client_num,
            MySqlConnection myConnection, string[] specific_ids,
            string token, string site_url,
            DataTable dt_exported_data, DataTable dt_not_exported_data, string export_to_send,
            ref int progress, ref string progressmsg, out string errors)
        {
            // Year-specific table names come from SqlTableDefinitions_Thread_Safe. The contact
            // tables are used under fixed names that do not depend on the year.
            string aYear_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string StudentContactRefTablename = "StuContactRef";
            string ContactTablename = "Contacts";
            string aYear_StuContactRefOther = "StuContactRefOther";

            string aYear_SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string aYear_SysInfo_Teachers_Buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
            string aYear_static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            // Comma list of DbBuildingNumber values in parentheses, used in both the student and
            // teacher building filters.
            string BuildingsIn = GetBuildingsIn(dt_buildings);
            bool needToDoStudents = false, needToDoTeachers = false;

            string Students_in = "", Teachers_in = "";
            // An id containing "T" is a teacher: "T12" drops its first character and becomes 12.
            // Any other id is a student id. ToSqlNumber turns text that does not parse into NULL,
            // which matches no row in an IN list.
            if (specific_ids.Length != 0)
            {
                foreach (string specific_id in specific_ids)
                {
                    if (specific_id.Contains("T"))
                    {
                        Teachers_in += (ToSqlNumber(specific_id.Substring(1, specific_id.Length - 1)) + ",");
                        if (!needToDoTeachers)
                            needToDoTeachers = true;
                    }
                    else
                    {
                        Students_in += (ToSqlNumber(specific_id) + ",");
                        if (!needToDoStudents)
                            needToDoStudents = true;
                    }
                }
            }
            else
            {
                // With no specific ids, every qualifying student and teacher is loaded.
                needToDoTeachers = true;
                needToDoStudents = true;
            }

            // Strips the trailing comma and wraps the list, e.g. "12,15," becomes "(12,15)".
            if (Students_in.Length != 0)
                Students_in = "(" + Students_in.Substring(0, Students_in.Length - 1) + ")";
            if (Teachers_in.Length != 0)
                Teachers_in = "(" + Teachers_in.Substring(0, Teachers_in.Length - 1) + ")";
            string sqlStr = "";
            //------------------------------Students------------------------------
            if (needToDoStudents)
            {
                // Every column is given the same alias as in the teacher SELECT, so the UNION
                // lines up by position. Students get Lang 'en' and an empty institution; teachers
                // later get their building list in that column.
                sqlStr += "SELECT DISTINCT " +
                   "'Student' AS 'Role', " + //ProfileName
                   "s.Firstname AS 'FirstName', " + //First_Name'
                   "s.LastName AS 'LastName', " + //'Last_Name'
                   "IFNULL(s.MiddleName,'') AS 'MiddleName', " +
                   "CAST(s.StudentID AS CHAR) AS 'idNumber', " + //'Given_Usr_Number'
                   "'en' AS 'Lang', " +
                   "'' AS 'institution', " +
                   "scro.EmailAddress AS 'Email', " + //'Email'
                   "scro.Username AS 'Username', " + //'Username'
                   "scro.StudentPassword AS 'Password', " + //'Password'
                   "scro.CellPhoneNumber AS 'PhoneNumber', " + //'PhoneNumber'
                   "c.City AS 'City', " +
                   "c.Address AS 'Address' " +
               "FROM " +
                   aYear_Students + " s " +
               "JOIN " +
                   aYear_StuContactRefOther + " scro ON scro.StuRefNum = s.StuRefNum " +
               "JOIN " +
                   StudentContactRefTablename + " scr ON scr.StuRefNum = s.StuRefNum " +
                   " AND scr.FamilyNumber=(SELECT FamilyNumber FROM stucontactref scr2 JOIN contacts c2 ON scr2.FamRefNum=c2.FamRefNum AND recordtype = 1 ORDER BY FamilyNumber LIMIT 0,1)" +
               "JOIN " +
                   ContactTablename + " c ON c.FamRefNum = scr.FamRefNum " +
                   "AND scr.RecordType = 1 " +
               "WHERE " +
                   "s.Grade <> 98 " +
                   "AND s.IsMember = 1 " +
                   "AND s.DbBuildingNumber IN " + BuildingsIn + " " +
                   "AND s.FirstName <> '' " +
                   "AND s.LastName <> '' " +
                   "AND scro.EmailAddress <> '' " +
                   "AND scro.EmailAddress IS NOT NULL " +
                   "AND scro.Username <> '' " +
                   "AND scro.Username IS NOT NULL " +
                   "AND scro.StudentPassword <> '' " +
                   "AND scro.StudentPassword IS NOT NULL ";

                // Applied only when specific student ids were given. Otherwise every student who
                // passes the filters in this building list is included.
                if (Students_in.Length != 0)
                    sqlStr += "AND s.StudentID IN " + Students_in + " ";

            }


            //------------------------------Teachers------------------------------
            if (needToDoTeachers)
            {
                // The UNION is added only when a student SELECT precedes it, so a teachers-only
                // request yields a single SELECT.
                if (sqlStr.Length > 0)
                    sqlStr += "UNION ";

                // A teacher's idNumber is "T" plus the number padded to three digits, e.g. 7
                // becomes "T007". This is the id matched against the site's idnumber here and in
                // the enrolment jobs.
                sqlStr += "SELECT 'Teacher' AS 'Role', " +
                "Firstname AS 'FirstName', " +
                "LastName AS 'LastName', " +
                "'' AS 'MiddleName', " +
                "CONCAT('T',LPAD(TeacherNumber,3,'0')) AS 'idNumber', " +
                "'' AS 'Lang', " +
                "'' AS 'Institution', " +
                "Email AS 'Email', " +
                "Username AS 'Username', " +
                "TeacherPassword AS 'Password', " +
                "'' AS 'PhoneNumber', " +
                "'' AS 'City', " +
                "'' AS 'Address' " +
            "FROM " +
                aYear_SysInfo_Teachers + " t " +
            "WHERE " +
                "Username <> '' " +
                "AND UserName IS NOT NULL " +
                "AND TeacherPassword <> '' " +
                "AND TeacherPassword IS NOT NULL " +
                "AND Email <> '' " +
                "AND Email IS NOT NULL " +
                "AND FirstName <> '' " +
                "AND LastName <> '' " +
                "AND Teacher <> '' " +
                "AND Teacher IS NOT NULL ";

                // This filter also ends the statement with a semicolon.
                if (Teachers_in.Length != 0)
                    sqlStr += "AND TeacherNumber IN " + Teachers_in + ";";
            }
            // One row per candidate user. The Role column ("Student" or "Teacher") chooses the
            // decryption key and the department value further down.
            DataTable dt_data = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStr, myConnection);

            //---process retrieved users and delete those that exist in Open LMS---

            //--Get Moodle list of uses--
            string jSonData = GetMoodleInformation(MoodleAPICalls.GetUsers, token, site_url);
            // Loads all users already on the site so the loop below can drop them and only new
            // accounts get created.
            JavaScriptSerializer js = new JavaScriptSerializer();
            js.MaxJsonLength = pSerializerMax;
            List<MoodleUser> _mUser = js.Deserialize<MoodleGetUserRespone>(jSonData).users;

            // A local row is removed if it matches a site user by idnumber or by email. Either
            // match is enough, so a student whose email is already taken on the site is not sent.
            foreach (MoodleUser mU in _mUser)
            {
                string idnumber = mU.idnumber;
                if (idnumber != null)
                    idnumber = idnumber.Trim();
                DataRow[] drs;
                if (!string.IsNullOrEmpty(idnumber))
                {
                    // DataTable.Select skips rows already marked deleted, so a row matched by both
                    // idnumber and email is deleted only once.
                    drs = dt_data.Select("idNumber = '" + idnumber + "'");
                    foreach (DataRow dr in drs)
                    {
                        dt_data.Rows[dt_data.Rows.IndexOf(dr)].Delete();
                    }
                }

                // Single quotes are doubled because the value goes inside a quoted literal in the
                // Select filter expression, e.g. O'Neil becomes O''Neil.
                string email = mU.email.Trim().Replace("'", "''");
                if (!string.IsNullOrEmpty(email))
                {
                    drs = dt_data.Select("Email = '" + email + "'");
                    foreach (DataRow dr in drs)
                    {
                        dt_data.Rows[dt_data.Rows.IndexOf(dr)].Delete();
                    }
                }
            }
            // Commits the deletions so they leave Rows before the index-based loop below runs.
            dt_data.AcceptChanges();
            // Drops every row whose email appears more than once in the remaining set. All copies
            // go, not just the extras, because the site would reject the second account with that
            // address.
            for (int i = 0; i < dt_data.Rows.Count; i++)
            {
                // A deleted row that was already committed stays in Rows until AcceptChanges, and
                // reading its fields throws. This check and the one below guard against that.
                if (dt_data.Rows[i].RowState != DataRowState.Deleted)
                {
                    string email = dt_data.Rows[i]["Email"].ToString().Replace("'", "''");
                    DataRow[] drs;

                    drs = dt_data.Select("Email = '" + email + "'");
                    if (drs.Length > 1)
                    {
                        foreach (DataRow dr in drs)
                        {
                            dt_data.Rows[dt_data.Rows.IndexOf(dr)].Delete();
                        }
                    }
                    if (dt_data.Rows[i].RowState != DataRowState.Deleted)
                    {
                        string encrypted_password = dt_data.Rows[i]["Password"].ToString();
                        string role = dt_data.Rows[i]["Role"].ToString();

                        // Applies the same transform as the upload loop (decrypt, replace '&' with
                        // '-', trim). Rows shorter than 8 characters are removed, so the batch is
                        // not rejected over a short password.
                        if (DecrptyPassword(encrypted_password, role).Replace('&', '-').Trim().Length < 8)
                        {
                            dt_data.Rows[dt_data.Rows.IndexOf(dt_data.Rows[i])].Delete();
                        }
                    }
                }
            }
            // After this commit, Rows holds only users that will be attempted. The batch helpers
            // rely on that, because they index rows by position.
            dt_data.AcceptChanges();

            //--set the Teachers' Building Array--
            DataTable dt_teacher_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(" " +
            "SELECT CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS 'idNumber', LPAD(b.BuildingNumber,4,'0') AS 'orgSourcedId' " +
            "FROM " + aYear_SysInfo_Teachers + " t " +
            "JOIN " + aYear_SysInfo_Teachers_Buildings + " tb ON tb.TeacherNumber = t.TeacherNumber " +
            "JOIN " +
            " (SELECT " +
            "  IFNULL(DbBuildingNumber, BuildingNumber) AS DbBuildingNumber, BuildingNumber " +
            "  FROM " + aYear_static_buildings + ") b ON b.DbBuildingNumber = tb.BuildingNumber " +
            "WHERE t.Username != '' AND tb.BuildingNumber IN " + BuildingsIn + " ", myConnection);
            //BuildingNumber is now Client number, in ZENRETIX

            foreach (DataRow dr in dt_data.Rows)
            {
                // For each teacher row, fills Institution from the teacher-to-building query just
                // run. It lists each building number padded to four digits, with idNumber built
                // the same "T"+3-digit way so the two results join.
                if (dr["role"].ToString().ToUpper() == "TEACHER")
                {
                    string currentIDNumber = dr["idNumber"].ToString();
                    string Teachers_district_ids = "";
                    // Joins the teacher's buildings with commas, e.g. buildings 12 and 40 give
                    // "0012,0040".
                    foreach (DataRow _dr in dt_teacher_buildings.Select("idNumber = '" + currentIDNumber + "'"))
                    {
                        if (Teachers_district_ids.Length > 0)
                            Teachers_district_ids += ",";
                        Teachers_district_ids += _dr["orgSourcedId"].ToString();
                    }
                    // DataTable column lookup falls back to a case-insensitive match, so
                    // "Institution" finds the UNION's column whether the student part named it
                    // "institution" or only the teacher part ran.
                    dr["Institution"] = Teachers_district_ids;
                }
            }

            string post_data = "";
            int session_number = 0;
            int first_offset_of_session = 0;
            // Batch size for user creation. post_data keeps growing until a row lands on a
            // multiple of this number.
            int num_of_users_in_session = 300;
            int total_num_of_users = dt_data.Rows.Count;
            errors = "";
            // session_number counts every row, valid or not. It is both the users[n] index and the
            // batch counter, so skipped rows leave gaps in the indexes.
            foreach (DataRow dr in dt_data.Rows)
            {
                if (!string.IsNullOrEmpty(post_data))
                    post_data += "&";

                // Percentage through the remaining rows, e.g. row 150 of 600 gives 25.
                progress = 100 * session_number / total_num_of_users;
                // '&' is replaced here and in the text fields below, with the reason given at the
                // password line; UrlEncode still escapes everything else.
                string email = dr["Email"].ToString().Replace('&', '-').Trim();

                string encrypted_password = dr["Password"].ToString();
                string role = dr["Role"].ToString();

                string password = DecrptyPassword(encrypted_password, role).Replace('&', '-').Trim(); //Decrypt and replace '&' since it's causing serious problems with moodle

                // Rows failing these checks add nothing to post_data but still advance
                // session_number further down.
                if (!string.IsNullOrEmpty(email) //Email
                    && GalmeNia.Common_thread_safe.CheckEmail(email) //Moodle email validation
                    && !string.IsNullOrEmpty(password) // && <required/> Password
                    && password.Length > 7) //Moodle valid password? All passwords are 8 in ZENRETIX
                {
                    #region Moodle Check Requirments

                    // The site reads array parameters in the form users[n][field]=value. All
                    // fields of one user share the same n.
                    post_data += "users[" + session_number.ToString() + "][email]=" + HttpUtility.UrlEncode(email);

                    post_data += "&users[" + session_number.ToString() + "][password]=" + HttpUtility.UrlEncode(password);

                    // The role text ("Student" or "Teacher") is sent as the department, so the two
                    // kinds of account can be told apart on the site.
                    string department = dr["Role"].ToString();

                    post_data += "&users[" + session_number.ToString() + "][department]=" + HttpUtility.UrlEncode(department);

                    string first_name = dr["FirstName"].ToString().Replace('&', '-');
                    if (!string.IsNullOrEmpty(first_name))
                        post_data += "&users[" + session_number.ToString() + "][firstname]=" + HttpUtility.UrlEncode(first_name); //<required/> FirstName

                    string last_name = dr["LastName"].ToString().Replace('&', '-');
                    if (!string.IsNullOrEmpty(last_name))
                        post_data += "&users[" + session_number.ToString() + "][lastname]=" + HttpUtility.UrlEncode(last_name); //<required/> LastName

                    string middle_name = dr["MiddleName"].ToString().Replace('&', '-');
                    if (!string.IsNullOrEmpty(middle_name))
                        post_data += "&users[" + session_number.ToString() + "][middlename]=" + HttpUtility.UrlEncode(middle_name);

                    // Usernames are lowercased and trimmed before sending.
                    string username = dr["Username"].ToString().ToLower().Trim();
                    if (!string.IsNullOrEmpty(username))
                        post_data += "&users[" + session_number.ToString() + "][username]=" + HttpUtility.UrlEncode(username); //<required/> Username

                    string idnumber = dr["idNumber"].ToString().Replace('&', '-');
                    if (!string.IsNullOrEmpty(idnumber))
                        post_data += "&users[" + session_number.ToString() + "][idnumber]=" + HttpUtility.UrlEncode(idnumber); //<required/> use ID created in ZENRETIX for students

                    string institution = dr["institution"].ToString().Replace('&', '-');
                    if (!string.IsNullOrEmpty(institution))
                        post_data += "&users[" + session_number.ToString() + "][institution]=" + HttpUtility.UrlEncode(institution);

                    string phone1 = dr["PhoneNumber"].ToString().Replace('&', '-');
                    if (!string.IsNullOrEmpty(phone1))
                        post_data += "&users[" + session_number.ToString() + "][phone1]=" + HttpUtility.UrlEncode(phone1);

                    string city = dr["City"].ToString().Replace('&', '-');
                    if (!string.IsNullOrEmpty(city))
                        post_data += "&users[" + session_number.ToString() + "][city]=" + HttpUtility.UrlEncode(city);

                    string address = dr["Address"].ToString().Replace('&', '-');
                    if (!string.IsNullOrEmpty(address))
                        post_data += "&users[" + session_number.ToString() + "][address]=" + HttpUtility.UrlEncode(address);

                    // Flushes when a valid row's index is a non-zero multiple of 300. The first
                    // post holds entries 0 through 300, and later posts start at 301, 601 and so
                    // on.
                    if (session_number % num_of_users_in_session == 0 && session_number != 0)
                    {
                        //Push the users over to Moodle, all 300 of them at a time
                        string returnValue = RunWantedMoodleAPICall(post_data, MoodleAPICalls.CreateUsers, token, site_url);
                        // A reply containing "exception" means the site refused the request. In
                        // that case the batch is logged as not exported.
                        if (returnValue.Contains("exception"))
                        {
                            MoodleException me = js.Deserialize<MoodleException>(returnValue);

                            first_offset_of_session = session_number;
                            // FillNotExportedDataIntoDatatable takes its counter before its mod
                            // number, the reverse of ConvertReturnValueToDatatable.
                            FillNotExportedDataIntoDatatable(dt_data, dt_not_exported_data, num_of_users_in_session, first_offset_of_session, export_to_send);
                        }
                        else
                        {
                            List<MoodleCreateUserResponse> mUser = js.Deserialize<List<MoodleCreateUserResponse>>(returnValue);

                            first_offset_of_session = session_number;
                            // Logs the batch by row position using session_number as the counter.
                            // A multiple of 300 selects the 300 rows just before it, e.g. 600
                            // selects rows 300 to 599.
                            ConvertReturnValueToDatatable(dt_data, dt_exported_data, num_of_users_in_session, first_offset_of_session, export_to_send);
                        }

                        // Cleared so the next batch starts fresh. The "&" separator is only added
                        // when post_data is non-empty.
                        post_data = "";
                    }

                    #endregion
                }

                session_number += 1;
            }

            //Move data outside loop
            if (!string.IsNullOrEmpty(post_data))
            {
                //Push the remaining users over to Moodle
                string returnValue = RunWantedMoodleAPICall(post_data, MoodleAPICalls.CreateUsers, token, site_url);
                // Sends whatever is left after the loop. session_number now equals the row count,
                // so the helpers take their remainder branch. For example, 650 rows give 650 % 300
                // = 50, and the last 50 rows are logged.
                if (returnValue.Contains("exception"))
                {
                    MoodleException me = js.Deserialize<MoodleException>(returnValue);

                    FillNotExportedDataIntoDatatable(dt_data, dt_not_exported_data, session_number, num_of_users_in_session, export_to_send);
                }
                else
                {
                    List<MoodleCreateUserResponse> mUser = js.Deserialize<List<MoodleCreateUserResponse>>(returnValue);                    
                    ConvertReturnValueToDatatable(dt_data, dt_exported_data, num_of_users_in_session, session_number, export_to_send);
                }
            }

            return true;
        }

        // export_to_send = "1" - Section for OpenLMS
        protected bool UploadAllSections(string yearXXYY, DataTable dt_buildings, int LPAD_length, int first_bldg_client_num,
                                          MySqlConnection myConnection, string[] specific_ids,
            string token, string site_url,
            DataTable dt_exported_data, DataTable dt_not_exported_data, string export_to_send,
            ref int progress, ref string progressmsg, out string errors)
        {
            // Holds the OR-joined (course, section) pairs for the current building. It is reset at
            // the start of each building when specific ids are given.
            string specifics_sqlStr = "";
            string all_building_sqlstr = "";

            errors = "";
            // Each building adds one SELECT to a single UNION query, because courses and sections
            // live in per-building tables.
            foreach (DataRow dr in dt_buildings.Rows)
            {
                bool needToDoBuilding = false;
                Int32 bldg_number = Convert.ToInt32(dr["DbBuildingNumber"]);
                string client_bldg_number = bldg_number.ToString();
                string bldg_category = dr["BuildingCategoryNumber"].ToString();

                if (specific_ids.Length != 0)
                {
                    specifics_sqlStr = "";
                    foreach (string users_sections_specific_id in specific_ids)
                    {
                        // A specific id has the form building@UserCourseID@SectionID, e.g.
                        // "12@4410@5" picks section 5 of course 4410 in building 12. Ids for other
                        // buildings are ignored on this pass.
                        string[] bldg_people = users_sections_specific_id.Split('@');
                        int current_bldg_id = Convert.ToInt32(bldg_people[0]);

                        if (current_bldg_id == bldg_number)
                        {
                            string UserCourseID = bldg_people[1];
                            string SectionID = bldg_people[2];

                            specifics_sqlStr += "(c.UserCourseID = " + ToSqlNumber(UserCourseID) + " AND cs.SectionID = " + ToSqlNumber(SectionID) + ") OR ";
                            if (!needToDoBuilding)
                                needToDoBuilding = true;
                        }
                    }
                }
                else
                {
                    // With no specific ids, every building's sections are selected.
                    needToDoBuilding = true;
                }

                if (needToDoBuilding)
                {
                    // Removes the trailing " OR " (four characters) and wraps the pairs in
                    // parentheses.
                    if (specifics_sqlStr.Length != 0)
                        specifics_sqlStr = "(" + specifics_sqlStr.Substring(0, specifics_sqlStr.Length - 4) + ")";

                    string Static_Terms = "Static_Terms";

                    // Per-building tables are named from the year and the building number.
                    // SysInfo_Teachers is year-wide and Static_Terms is fixed.
                    string year_and_bldgnum_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldg_number);
                    string year_and_bldgnum_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldg_number);
                    string year_SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
                    string year_and_bldgnum_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, bldg_number);

                    if (all_building_sqlstr.Length > 0)
                        all_building_sqlstr += "UNION ";

                    // Given_Section_id is the padded building, the course number and the two-digit
                    // section. Building 12 with width 3, course 4410 and section 5 gives
                    // "012441005". Only sections with a NULL GoogleCourseID are taken, i.e. those
                    // not yet created on the site.
                    all_building_sqlstr += "SELECT " +
                    "'" + client_bldg_number + "' AS BuildingNumber, " +
                    "'" + bldg_category + "' AS Category, " +
                    "cs.CourseNum, cs.SectionID, CONCAT(LPAD('" + client_bldg_number + "'," + LPAD_length.ToString() + ",'0'),c.CourseNum,LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS 'Given_Section_id', " +
                    "CONCAT(c.CourseName,' - #',c.CourseNum,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Course_long_Name', " +
                    "CONCAT(c.CourseName, ' -#',c.CourseNum, ' - ', LPAD(CAST(cs.SectionID AS CHAR),2,'0'),' - ', LPAD('" + bldg_number.ToString() + "'," + LPAD_length.ToString() + ",'0')) AS 'Course_short_name', " +
                    "cs.SectionID, DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS 'Term_start', DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS 'Term_end' " +
                    "FROM " + year_and_bldgnum_CourseSections + " cs " +
                    "JOIN " + year_and_bldgnum_Courses + " c ON c.CourseNum = cs.CourseNum " +
                    "JOIN " + year_SysInfo_Teachers + " t ON t.TeacherNumber = cs.Teacher  " +
                    "JOIN " + Static_Terms + " st ON st.TermCode = cs.TermCode " +
                    "JOIN " + year_and_bldgnum_TermDates + " td ON td.TermCode = cs.TermCode " +
                    "WHERE " +
                        "c.CourseName <> '' " +
                        "AND c.CourseTermType <> 0 " +
                        "AND cs.TermCode <> 0 " +
                        "AND cs.Period <> 255 " +
                        "AND cs.TermCode IS NOT NULL " +
                        "AND cs.Period IS NOT NULL " +
                        "AND t.Teacher <> '' " +
                        "AND c.GradingSchemeID IS NOT NULL " +
                        "AND c.GradingSchemeID <> 0 " +
                        "AND td.StartDate IS NOT NULL " +
                        "AND td.EndDate IS NOT NULL " +
                        "AND cs.GoogleCourseID IS NULL ";
                    // Narrows this building to the requested pairs when specific ids were given.
                    if (specifics_sqlStr.Length > 0)
                        all_building_sqlstr += "AND " + specifics_sqlStr + " ";
                }

            }

            //Execute queries
            if (all_building_sqlstr.Length > 0)
            {
                // One row per section to create. The constant columns carry the building number
                // and category into the request.
                DataTable dt_data = DataAccess_thread_safe.RunSqlQuerywithDataTable(all_building_sqlstr, myConnection);

                //---process retrieved sections and delete those that exist in Open LMS---
                //--Get Moodle list of courses--
                string jSonData = GetMoodleInformation(MoodleAPICalls.GetCourses, token, site_url);
                JavaScriptSerializer js = new JavaScriptSerializer();
                js.MaxJsonLength = pSerializerMax;
                // This call's reply is a bare JSON array of courses, unlike the users call, which
                // wraps its list.
                List<MoodleGetSectionResponse> mCourse = js.Deserialize<List<MoodleGetSectionResponse>>(jSonData);

                // A local row is dropped if its long name, short name or section id matches any
                // existing course, so re-running the job does not create duplicates.
                foreach (MoodleGetSectionResponse mC in mCourse)
                {
                    string fullname = mC.fullname;
                    if (!string.IsNullOrEmpty(fullname))
                    {
                        fullname = fullname.Trim().Replace("'", "''");
                        DataRow[] drs;
                        drs = dt_data.Select("Course_long_Name = '" + fullname + "'");
                        foreach (DataRow dr in drs)
                        {
                            dt_data.Rows[dt_data.Rows.IndexOf(dr)].Delete();
                        }
                    }

                    string shortname = mC.shortname;
                    if (!string.IsNullOrEmpty(shortname))
                    {
                        shortname = shortname.Trim().Replace("'", "''");
                        DataRow[] drs;
                        drs = dt_data.Select("Course_short_name = '" + shortname + "'");
                        foreach (DataRow dr in drs)
                        {
                            dt_data.Rows[dt_data.Rows.IndexOf(dr)].Delete();
                        }
                    }

                    string idNumber = mC.idnumber;
                    if (!string.IsNullOrEmpty(idNumber))
                    {
                        DataRow[] drs;
                        drs = dt_data.Select("Given_Section_id = '" + idNumber + "'");
                        foreach (DataRow dr in drs)
                        {
                            dt_data.Rows[dt_data.Rows.IndexOf(dr)].Delete();
                        }
                    }

                }
                dt_data.AcceptChanges();

                string post_data = "";
                int session_number = 0;
                int first_offset_of_session = 0;
                // Course creation is batched by 100, smaller than the 300 used for users.
                int num_of_sections_in_session = 100;
                int total_num_of_rows = dt_data.Rows.Count;

                foreach (DataRow dr in dt_data.Rows)
                {
                    progress = 100 * session_number / total_num_of_rows;
                    string given_section_id = (dr["Given_Section_id"]).ToString();
                    string sectionID = (dr["SectionID"]).ToString();
                    string course_long_name = dr["Course_long_Name"].ToString().Replace('&', '-');
                    string course_short_name = dr["Course_short_name"].ToString().Replace('&', '-');

                    string course_category_id = dr["Category"].ToString().Replace('&', '-');

                    // Term dates come from the query as mm/dd/yyyy text and are parsed with the
                    // current culture. A DateTimeOffset built from the resulting unspecified-kind
                    // DateTime takes the local offset, so the start is local midnight in Unix
                    // seconds.
                    long course_start_mil = (new DateTimeOffset(Convert.ToDateTime(dr["Term_start"]))).ToUnixTimeSeconds();
                    long course_end_mil = (new DateTimeOffset(Convert.ToDateTime(dr["Term_end"]))).ToUnixTimeSeconds();

                    if (!string.IsNullOrEmpty(post_data))
                        post_data += "&";
                    // Each course is sent as courses[n][field]. categoryid is the building's
                    // BuildingCategoryNumber, so the target category must already exist on the
                    // site.
                    post_data +=
                    String.Format("courses[" + session_number.ToString() + "][fullname]={0}" +
                                  "&courses[" + session_number.ToString() + "][shortname]={1}" +
                                  "&courses[" + session_number.ToString() + "][categoryid]={2}" +
                                  "&courses[" + session_number.ToString() + "][idnumber]={3}" +
                                  "&courses[" + session_number.ToString() + "][startdate]={4}" +
                                  "&courses[" + session_number.ToString() + "][enddate]={5}",
                                  HttpUtility.UrlEncode(course_long_name), HttpUtility.UrlEncode(course_short_name), HttpUtility.UrlEncode(course_category_id), HttpUtility.UrlEncode(given_section_id), course_start_mil, course_end_mil);

                    // Flushes on every non-zero multiple of 100, following the same indexing as
                    // the user upload.
                    if (session_number % num_of_sections_in_session == 0 && session_number != 0)
                    {
                        //Push the courses over to Moodle, all 100 of them at a time
                        string returnValue = RunWantedMoodleAPICall(post_data, MoodleAPICalls.CreateCourses, token, site_url);

                        if (returnValue.Contains("exception"))
                        {
                            MoodleException me = js.Deserialize<MoodleException>(returnValue);
                            first_offset_of_session = session_number;
                            FillNotExportedDataIntoDatatable(dt_data, dt_not_exported_data, first_offset_of_session, num_of_sections_in_session, export_to_send);
                        }
                        else
                        {

                            // On success, the new course ids are written back to the section
                            // tables before logging. Without this, the enrolment jobs would never
                            // see these sections.
                            List<MoodleCreateSectionsResponse> createdSections = js.Deserialize<List<MoodleCreateSectionsResponse>>(returnValue);

                            // Re-assigns the Moodle course ID back to the Sections that were inserted into OpenLMS successfully.
                            UpdateSectionsWithNewMoodleID(createdSections, yearXXYY, dt_data, myConnection);
                            first_offset_of_session = session_number;
                            ConvertReturnValueToDatatable(dt_data, dt_exported_data, num_of_sections_in_session, first_offset_of_session, export_to_send);
                        }
                        post_data = "";
                    }


                    session_number += 1;
                }


                //Move data outside loop - if the loop does not have 100 to run, it will still batch and upload to Moodle!
                if (!string.IsNullOrEmpty(post_data))
                {

                    // Posts the last partial batch, or the only one if there were 100 sections or
                    // fewer.
                    string returnValue = RunWantedMoodleAPICall(post_data, MoodleAPICalls.CreateCourses, token, site_url);

                    if (returnValue.Contains("exception"))
                    {
                        MoodleException me = js.Deserialize<MoodleException>(returnValue);
                        FillNotExportedDataIntoDatatable(dt_data, dt_not_exported_data, session_number, num_of_sections_in_session, export_to_send);
                    }
                    else
                    {
                        List<MoodleCreateSectionsResponse> createdSections = js.Deserialize<List<MoodleCreateSectionsResponse>>(returnValue);
                        UpdateSectionsWithNewMoodleID(createdSections, yearXXYY, dt_data, myConnection);
                        ConvertReturnValueToDatatable(dt_data, dt_exported_data, num_of_sections_in_session, session_number, export_to_send);
                        // errors is set to "Success!" only when this final post succeeds. A failed
                        // earlier batch does not change it.
                        errors = "Success!";
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// Stores each created course's site id in its section's GoogleCourseID column. The
        /// returned shortname is matched back to Course_short_name in the source rows, and the
        /// first match supplies the building, course and section to update.
        /// </summary>
        protected void UpdateSectionsWithNewMoodleID(List<MoodleCreateSectionsResponse> new_sections, string yearXXYY, DataTable dt_sections_that_were_created, MySqlConnection myConnection)
        {
            string sqlquery = "";
            for (int i = 0; i < new_sections.Count; i++)
            {

                string given_course_id = new_sections[i].shortname;
                DataRow[] drs;
                // A null shortname becomes an empty filter value through ?., so that entry finds
                // no row and is skipped.
                drs = dt_sections_that_were_created.Select("Course_short_name = '" + given_course_id?.Replace("'", "''") + "'");

                if (drs.Length != 0)
                {
                    string CourseNum = drs[0]["CourseNum"].ToString();
                    string SectionID = drs[0]["SectionID"].ToString();
                    string moodle_course_id = new_sections[i].id;
                    Int32 bldg_number = Convert.ToInt32(drs[0]["BuildingNumber"]);
                    // The building number comes from the matched row, so one batch can update
                    // tables of several buildings.
                    string year_and_bldgnum_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldg_number);

                    // Values are escaped with MySqlHelper.EscapeString. All updates are joined
                    // into one multi-statement string.
                    sqlquery += "UPDATE " + year_and_bldgnum_CourseSections +
                    " SET GoogleCourseID = '" + MySqlHelper.EscapeString(moodle_course_id ?? "") + "'" +
                    " WHERE CourseNum = '" + MySqlHelper.EscapeString(CourseNum) + "' AND SectionID = '" + MySqlHelper.EscapeString(SectionID) + "';";
                }

            }

            // Skipped when no returned course matched a row, so no empty statement is run.
            if (!string.IsNullOrEmpty(sqlquery))
                DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);
        }

        // export_to_send = "2" - Enrolling for OpenLMS
        protected bool EnrollUsersIntoCourses(string yearXXYY, DataTable dt_buildings, int LPAD_length, int first_bldg_client_num,
                                          MySqlConnection myConnection, string[] specific_ids,
            string token, string site_url,
            DataTable dt_exported_data, DataTable dt_not_exported_data, string export_to_send,
            ref int progress, ref string progressmsg, out string errors)
        {
            //Sections Per Building
            string year_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            // Year-wide student and teacher tables. Course tables are named per building inside
            // the loop.
            string year_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string year_SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

            //Get Moodle list of users
            string jSonData = GetMoodleInformation(MoodleAPICalls.GetUsers, token, site_url);
            // Site users are read so each local id can be turned into the site's numeric user id
            // that enrolment needs.
            JavaScriptSerializer js = new JavaScriptSerializer();
            js.MaxJsonLength = pSerializerMax;
            List<MoodleUser> mUser = js.Deserialize<MoodleGetUserRespone>(jSonData).users;

            DataRow drMU;
            // Two-column lookup from the site's idnumber to its user id. Users with an empty
            // idnumber are left out, so they can never be enrolled by this job.
            DataTable dt_all_moodle_users = new DataTable();
            DataColumn columnMU = new DataColumn();
            columnMU.ColumnName = "GivenUniqueIDNumber";
            columnMU.DataType = typeof(System.String);
            dt_all_moodle_users.Columns.Add(columnMU);
            columnMU = new DataColumn();
            columnMU.ColumnName = "MoodleUniqueID";
            columnMU.DataType = typeof(System.String);
            dt_all_moodle_users.Columns.Add(columnMU);

            for (int i = 0; i < mUser.Count; i++)
            {
                MoodleUser currentUser = mUser[i];
                string u_id_number = currentUser.idnumber;
                if (!string.IsNullOrEmpty(u_id_number))
                {
                    drMU = dt_all_moodle_users.NewRow();
                    drMU["GivenUniqueIDNumber"] = u_id_number;
                    drMU["MoodleUniqueID"] = currentUser.id;
                    dt_all_moodle_users.Rows.Add(drMU);
                }
            }

            // A "T" id marks a teacher and turns on the teacher SELECT. A student id only adds to
            // the student filter, so a students-only request leaves needToDoSomething false.
            bool needToDoSomething = false;
            string Students_specifics = "";
            string Teachers_specifics = "";

            if (specific_ids.Length != 0)
            {
                foreach (string id in specific_ids)
                {
                    if (id.Contains("T"))
                    {
                        Teachers_specifics += (ToSqlNumber(id.Substring(1, id.Length - 1)) + ",");
                        if (!needToDoSomething)
                            needToDoSomething = true;
                    }
                    else
                    {
                        Students_specifics += (ToSqlNumber(id) + ",");
                    }
                }
            }
            else
            {
                needToDoSomething = true;
            }

            if (Students_specifics.Length != 0)
                Students_specifics = "(" + Students_specifics.Substring(0, Students_specifics.Length - 1) + ")";

            if (Teachers_specifics.Length != 0)
                Teachers_specifics = "(" + Teachers_specifics.Substring(0, Teachers_specifics.Length - 1) + ")";

            string sqlstr = "";
            // Each building adds a student SELECT and possibly a teacher SELECT, so the final
            // query is a UNION over all buildings.
            foreach (DataRow dr in dt_buildings.Rows)
            {
                Int32 bldg_number = Convert.ToInt32(dr["DbBuildingNumber"]);
                string client_bldg_number = bldg_number.ToString();
                string year_and_bldgnum_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldg_number);
                string year_and_bldgnum_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldg_number);

                if (sqlstr.Length > 0)
                    sqlstr += " UNION ";

                // Student rows carry role id '5'. Only sections with a stored GoogleCourseID, i.e.
                // already created on the site, are included.
                sqlstr +=
                "SELECT '5' AS 'Role', " + //assigning students to 5 in moodle
                "s.StudentID AS UniqueID, " +
                "cs.GoogleCourseID, " +
                "CONCAT(LPAD('" + client_bldg_number + "'," + LPAD_length.ToString() + ",'0'),c.CourseNum,LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS 'Given_Section_id' " +

                "FROM " +
                    year_ScheduleGrades + " sg " +
                "JOIN " +
                    year_Students + " s ON s.StuRefNum = sg.StuRefNum " +
                "JOIN " +
                    year_and_bldgnum_CourseSections + " cs ON cs.SectionID = sg.Sections AND cs.Coursenum = sg.Courses " +
                "JOIN " +
                    year_and_bldgnum_Courses + " c ON c.CourseNum = cs.CourseNum " +
                "WHERE " +
                    "s.Grade <> 98 " +
                    "AND s.IsMember = 1 " +
                    "AND s.DbBuildingNumber = " + bldg_number.ToString() + " " +
                    "AND cs.GoogleCourseID IS NOT NULL AND cs.GoogleCourseID <> '' ";

                if (Students_specifics.Length != 0)
                    sqlstr += "AND s.StudentID IN " + Students_specifics + " ";

                // The teacher SELECT, with role id '3', is added when any teacher id was given or
                // no ids were given. A request with only student ids gets no teacher rows.
                if (needToDoSomething || (Teachers_specifics.Length == 0 && Students_specifics.Length == 0))
                {
                    sqlstr += "UNION " +
                   "SELECT '3' AS 'Role', " +
                   "CONCAT('T',LPAD(cs.Teacher,3,'')) AS UniqueID, " +
                   "cs.GoogleCourseID, " +
                   "CONCAT(LPAD('" + client_bldg_number + "'," + LPAD_length.ToString() + ",'0'),c.CourseNum,LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS 'Given_Section_id' " +
                    "FROM " + year_and_bldgnum_CourseSections + " cs " +
                    "JOIN " + year_and_bldgnum_Courses + " c ON c.CourseNum = cs.CourseNum " +
                    "JOIN " + year_SysInfo_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
                    "WHERE " +
                    "cs.GoogleCourseID IS NOT NULL AND cs.GoogleCourseID <> '' " +
                    "AND t.FirstName <> '' " +
                    "AND t.LastName <> '' " +
                    "AND t.Email <> '' " +
                    "AND t.Username <> '' " +
                    "AND t.TeacherPassword <> '' ";
                    if (Teachers_specifics.Length != 0)
                        sqlstr += "AND cs.Teacher IN " + Teachers_specifics + " ";
                }
            }
            // The GROUP BY is appended once, after the last SELECT of the whole UNION.
            sqlstr += "GROUP BY UniqueID;";
            //Run query to retreive all users and the google course IDs
            DataTable dt_data = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlstr, myConnection);
            errors = "";

            string post_data = "";
            int session_number = 0;
            int num_of_users_in_session = 100;
            int first_offset_of_session = 0;
            int total_num_of_records = dt_data.Rows.Count;
            // session_number advances only for rows that found a site user. So the enrolments[n]
            // indexes are consecutive and the batch count covers real entries only.
            foreach (DataRow dr in dt_data.Rows)
            {
                progress = 100 * session_number / total_num_of_records;
                string role = dr["Role"].ToString();
                string specific_uniqueID = dr["UniqueID"].ToString().Trim();
                string sqlStr_section_given_id = dr["Given_Section_id"].ToString();

                DataRow[] drs;
                // Maps the local UniqueID (StudentID or "T"+number) to the site's user id. Rows
                // with no site user are skipped silently.
                drs = dt_all_moodle_users.Select("GivenUniqueIDNumber = '" + specific_uniqueID + "'");
                if (drs.Length != 0)
                {
                    string moodleUniqueID = drs[0]["MoodleUniqueID"].ToString();
                    string googleCourseID = dr["GoogleCourseID"].ToString();

                    if (!string.IsNullOrEmpty(post_data))
                        post_data += "&";

                    // Each enrolment sends roleid, userid and courseid. courseid is the site
                    // course id held in GoogleCourseID.
                    post_data += String.Format("enrolments[" + session_number.ToString() + "][roleid]={0}&" +
                                  "enrolments[" + session_number.ToString() + "][userid]={1}&" +
                                  "enrolments[" + session_number.ToString() + "][courseid]={2}",
                                  HttpUtility.UrlEncode(role), HttpUtility.UrlEncode(moodleUniqueID), HttpUtility.UrlEncode(googleCourseID));

                    // Flushes at every non-zero multiple of 100.
                    if (session_number % num_of_users_in_session == 0 && session_number != 0)
                    {
                        //Push the 100 records to Moodle
                        string returnValue = RunWantedMoodleAPICall(post_data, MoodleAPICalls.EnrollUsersInCourse, token, site_url);

                        if (returnValue.Contains("exception"))
                        {
                            MoodleException me = js.Deserialize<MoodleException>(returnValue);
                            // errors takes the exception name from the site's reply and keeps it
                            // until a later batch overwrites it.
                            errors = me.exception;
                            first_offset_of_session = session_number;

                            // Unlike the other jobs, this logs from dt_all_moodle_users, the
                            // idnumber lookup table, not from the enrolment rows.
                            FillNotExportedDataIntoDatatable(dt_all_moodle_users, dt_not_exported_data, num_of_users_in_session, first_offset_of_session, export_to_send);
                        }
                        else
                        {
                            List<MoodleEnrollUsersResponse> enrolled_users = js.Deserialize<List<MoodleEnrollUsersResponse>>(returnValue);
                            first_offset_of_session = session_number;
                            ConvertReturnValueToDatatable(dt_all_moodle_users, dt_exported_data, num_of_users_in_session, first_offset_of_session, export_to_send);
                        }
                        post_data = "";

                    }


                    session_number += 1;
                }

            }


            //Move outside loop
            if (!string.IsNullOrEmpty(post_data))
            {
                //Push the remaining records to Moodle
                string returnValue = RunWantedMoodleAPICall(post_data, MoodleAPICalls.EnrollUsersInCourse, token, site_url);
                // Sends the remaining enrolments. On success errors becomes "Success!" and
                // replaces any earlier exception name.
                if (returnValue.Contains("exception"))
                {
                    MoodleException me = js.Deserialize<MoodleException>(returnValue);
                    errors = me.exception;
                    FillNotExportedDataIntoDatatable(dt_all_moodle_users, dt_not_exported_data, num_of_users_in_session, session_number, export_to_send);
                }
                else
                {
                    List<MoodleEnrollUsersResponse> enrolled_users = js.Deserialize<List<MoodleEnrollUsersResponse>>(returnValue);
                    ConvertReturnValueToDatatable(dt_all_moodle_users, dt_exported_data, num_of_users_in_session, session_number, export_to_send);
                    errors = "Success!";
                }
            }

            return true;
        }

        // export_to_send = "3" - UnEnrolling for OpenLMS
        protected bool UnEnrollUsersIntoCourses(string yearXXYY, DataTable dt_buildings, int LPAD_length, int first_bldg_client_num,
                                          MySqlConnection myConnection, string[] specific_ids,
            string token, string site_url,
            DataTable dt_exported_data, DataTable dt_not_exported_data, string export_to_send,
            ref int progress, ref string progressmsg, out string errors)
        {
            //Sections Per Building
            string year_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            // Only student tables are needed: this job never builds teacher rows.
            string year_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            //Get Moodle list of users
            string jSonData = GetMoodleInformation(MoodleAPICalls.GetUsers, token, site_url);
            JavaScriptSerializer js = new JavaScriptSerializer();
            js.MaxJsonLength = pSerializerMax;
            List<MoodleUser> mUser = js.Deserialize<MoodleGetUserRespone>(jSonData).users;

            DataRow drMU;
            DataTable dt_all_moodle_users = new DataTable();
            DataColumn columnMU = new DataColumn();
            columnMU.ColumnName = "GivenUniqueIDNumber";
            columnMU.DataType = typeof(System.String);
            dt_all_moodle_users.Columns.Add(columnMU);
            columnMU = new DataColumn();
            columnMU.ColumnName = "MoodleUniqueID";
            columnMU.DataType = typeof(System.String);
            dt_all_moodle_users.Columns.Add(columnMU);

            for (int i = 0; i < mUser.Count; i++)
            {
                MoodleUser currentUser = mUser[i];
                string u_id_number = currentUser.idnumber;
                if (!string.IsNullOrEmpty(u_id_number))
                {
                    drMU = dt_all_moodle_users.NewRow();
                    drMU["GivenUniqueIDNumber"] = u_id_number;
                    drMU["MoodleUniqueID"] = currentUser.id;
                    dt_all_moodle_users.Rows.Add(drMU);
                }
            }
            // Every specific id is treated as a student id. A teacher-style "T7" does not parse
            // and becomes NULL in the list.
            string Students_specifics = "";

            if (specific_ids.Length != 0)
            {
                foreach (string id in specific_ids)
                {
                    Students_specifics += (ToSqlNumber(id) + ",");
                }
            }

            if (Students_specifics.Length != 0)
                Students_specifics = "(" + Students_specifics.Substring(0, Students_specifics.Length - 1) + ")";

            string sqlstr = "";
            foreach (DataRow dr in dt_buildings.Rows)
            {
                Int32 bldg_number = Convert.ToInt32(dr["DbBuildingNumber"]);
                string client_bldg_number = bldg_number.ToString();
                string year_and_bldgnum_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldg_number);
                string year_and_bldgnum_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldg_number);

                if (sqlstr.Length > 0)
                    sqlstr += " UNION ";

                // Same student selection as enrolment with role '5', but the rows are posted to
                // the unenrol function, so they must still carry a site course id.
                sqlstr +=
                "SELECT '5' AS 'Role', " + // <-- students
                "s.StudentID AS UniqueID, " +
                "cs.GoogleCourseID, " +
                "CONCAT(LPAD('" + client_bldg_number + "'," + LPAD_length.ToString() + ",'0'),c.CourseNum,LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS 'Given_Section_id' " +

                "FROM " +
                    year_ScheduleGrades + " sg " +
                "JOIN " +
                    year_Students + " s ON s.StuRefNum = sg.StuRefNum " +
                "JOIN " +
                    year_and_bldgnum_CourseSections + " cs ON cs.SectionID = sg.Sections AND cs.Coursenum = sg.Courses " +
                "JOIN " +
                    year_and_bldgnum_Courses + " c ON c.CourseNum = cs.CourseNum " +
                "WHERE " +
                    "s.Grade <> 98 " +
                    "AND s.IsMember = 1 " +
                    "AND s.DbBuildingNumber = " + bldg_number.ToString() + " " +
                    "AND cs.GoogleCourseID IS NOT NULL AND cs.GoogleCourseID <> '' ";

                if (Students_specifics.Length != 0)
                    sqlstr += "AND s.StudentID IN " + Students_specifics + " ";
            }
            // Groups by StudentID once, after the whole UNION.
            sqlstr += "GROUP BY s.StudentID;";
            //Run query to retreive all users and the google course IDs
            DataTable dt_data = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlstr, myConnection);

            string post_data = "";
            int session_number = 0;
            int num_of_users_in_session = 100;
            int first_offset_of_session = 0;
            int total_num_of_records = dt_data.Rows.Count;
            foreach (DataRow dr in dt_data.Rows)
            {
                // Progress follows session_number, which here too counts only rows that matched a
                // site user.
                progress = 100 * session_number / total_num_of_records;
                string role = dr["Role"].ToString();
                string specific_uniqueID = dr["UniqueID"].ToString().Trim();
                string sqlStr_section_given_id = dr["Given_Section_id"].ToString();

                DataRow[] drs;
                drs = dt_all_moodle_users.Select("GivenUniqueIDNumber = '" + specific_uniqueID + "'");
                if (drs.Length != 0)
                {
                    string moodleUniqueID = drs[0]["MoodleUniqueID"].ToString();
                    string googleCourseID = dr["GoogleCourseID"].ToString();

                    if (!string.IsNullOrEmpty(post_data))
                        post_data += "&";

                    post_data += String.Format("enrolments[" + session_number.ToString() + "][roleid]={0}&" +
                                  "enrolments[" + session_number.ToString() + "][userid]={1}&" +
                                  "enrolments[" + session_number.ToString() + "][courseid]={2}",
                                  HttpUtility.UrlEncode(role), HttpUtility.UrlEncode(moodleUniqueID), HttpUtility.UrlEncode(googleCourseID));

                    // Flushes each 100 matched rows to the unenrol function.
                    if (session_number % num_of_users_in_session == 0 && session_number != 0)
                    {
                        //Push the 100 records to Moodle
                        string returnValue = RunWantedMoodleAPICall(post_data, MoodleAPICalls.UnenrollUsersFromCourse, token, site_url);


                        if (returnValue.Contains("exception"))
                        {
                            MoodleException me = js.Deserialize<MoodleException>(returnValue);
                            errors = me.exception;
                            first_offset_of_session = session_number;

                            FillNotExportedDataIntoDatatable(dt_all_moodle_users, dt_not_exported_data, num_of_users_in_session, first_offset_of_session, export_to_send);
                        }
                        else
                        {
                            List<MoodleUnEnrollUsersResponse> enrolled_dt_all_moodle_users = js.Deserialize<List<MoodleUnEnrollUsersResponse>>(returnValue);
                            first_offset_of_session = session_number;
                            ConvertReturnValueToDatatable(dt_all_moodle_users, dt_exported_data, num_of_users_in_session, first_offset_of_session, export_to_send);
                            errors = "Success!";
                        }

                        post_data = "";
                    }


                    session_number += 1;
                }

            }

            //Move outside loop
            if (!string.IsNullOrEmpty(post_data))
            {
                //Push the remaining records to Moodle
                string returnValue = RunWantedMoodleAPICall(post_data, MoodleAPICalls.UnenrollUsersFromCourse, token, site_url);
                if (returnValue.Contains("exception"))
                {
                    MoodleException me = js.Deserialize<MoodleException>(returnValue);
                    errors = me.exception;
                    FillNotExportedDataIntoDatatable(dt_all_moodle_users, dt_not_exported_data, num_of_users_in_session, session_number, export_to_send);
                }
                else
                {
                    List<MoodleUnEnrollUsersResponse> enrolled_users = js.Deserialize<List<MoodleUnEnrollUsersResponse>>(returnValue);
                    errors = "Success!";
                    ConvertReturnValueToDatatable(dt_all_moodle_users, dt_exported_data, num_of_users_in_session, session_number, export_to_send);
                }
            }

            // Cleared just before returning, so the caller gets "" for this job whatever the
            // batches returned.
            errors = "";
            return true;
        }
        #endregion

        /// <summary>
        /// Copies one batch's rows from dt_data into dt_exported_data, choosing rows by position.
        /// If counter is a multiple of mod_number, it takes the mod_number rows before counter,
        /// e.g. (300, 600) gives rows 300 to 599. Otherwise it takes the last counter % mod_number
        /// rows of the table, e.g. 650 rows and counter 650 give rows 600 to 649.
        /// </summary>
        protected void ConvertReturnValueToDatatable(DataTable dt_data, DataTable dt_exported_data, int mod_number, int counter, string type_of_export)
        {
            int offset;
            if (counter % mod_number == 0)
            {
                offset = counter - mod_number;
                counter = mod_number;
            }
            else
            {
                offset = dt_data.Rows.Count - (counter % mod_number);
                counter = counter % mod_number;
            }
            // For users, rows with an empty idNumber are not logged. The other types log every row
            // in range.
            if (type_of_export == "0")
            {
                for (int i = offset; i < counter + offset; i++)
                {
                    string zenretix_id = dt_data.Rows[i]["idNumber"].ToString();
                    if (!string.IsNullOrEmpty(zenretix_id))
                    {
                        DataRow newRow = dt_exported_data.NewRow();
                        newRow["Type_of_Export"] = "User";
                        newRow["Name"] = dt_data.Rows[i]["FirstName"]?.ToString() + " " + dt_data.Rows[i]["LastName"]?.ToString();
                        newRow["zenretix_id"] = zenretix_id;
                        newRow["OpenLMS_id"] = "";
                        dt_exported_data.Rows.Add(newRow);
                    }
                }
            }
            else if (type_of_export == "1")
            {
                // Section rows are logged by long name and the generated section id.
                for (int i = offset; i < counter + offset; i++)
                {
                    DataRow newRow = dt_exported_data.NewRow();
                    newRow["Type_of_Export"] = "Section";
                    newRow["Name"] = dt_data.Rows[i]["Course_long_name"];
                    newRow["zenretix_id"] = dt_data.Rows[i]["Given_Section_id"];
                    newRow["OpenLMS_id"] = "";
                    dt_exported_data.Rows.Add(newRow);
                }
            }
            else if (type_of_export == "2")
            {
                // Enrolment rows read FirstName, LastName and UniqueID from whichever table the
                // caller passed.
                for (int i = offset; i < counter + offset; i++)
                {
                    DataRow newRow = dt_exported_data.NewRow();
                    newRow["Type_of_Export"] = "Enrollment";
                    newRow["Name"] = dt_data.Rows[i]["FirstName"]?.ToString() + " " + dt_data.Rows[i]["LastName"]?.ToString();
                    newRow["zenretix_id"] = dt_data.Rows[i]["UniqueID"];
                    newRow["OpenLMS_id"] = "";
                    dt_exported_data.Rows.Add(newRow);
                }
            }
            else if (type_of_export == "3")
            {
                for (int i = offset; i < counter + offset; i++)
                {
                    DataRow newRow = dt_exported_data.NewRow();
                    newRow["Type_of_Export"] = "UnEnrollment";
                    newRow["Name"] = dt_data.Rows[i]["FirstName"]?.ToString() + " " + dt_data.Rows[i]["LastName"]?.ToString();
                    newRow["zenretix_id"] = dt_data.Rows[i]["UniqueID"];
                    newRow["OpenLMS_id"] = "";
                    dt_exported_data.Rows.Add(newRow);
                }
            }

        }

        /// <summary>
        /// Same position logic as ConvertReturnValueToDatatable, but with counter and mod_number in
        /// the opposite order. It writes to the not-exported table and logs user rows even when
        /// their idNumber is empty.
        /// </summary>
        protected void FillNotExportedDataIntoDatatable(DataTable dt_data, DataTable dt_not_exported_data, int counter, int mod_number, string type_of_export)
        {
            int offset;
            if (counter % mod_number == 0)
            {
                offset = counter - mod_number;
                counter = mod_number;
            }
            else
            {
                offset = dt_data.Rows.Count - (counter % mod_number);
                counter = counter % mod_number;
            }

            if (type_of_export == "0")
            {
                for (int i = offset; i < counter + offset; i++)
                {
                    DataRow newRow = dt_not_exported_data.NewRow();
                    newRow["Type_of_Export"] = "User";
                    newRow["Name"] = dt_data.Rows[i]["FirstName"]?.ToString() + " " + dt_data.Rows[i]["LastName"]?.ToString();
                    newRow["zenretix_id"] = dt_data.Rows[i]["idNumber"];
                    newRow["OpenLMS_id"] = "";
                    dt_not_exported_data.Rows.Add(newRow);
                }
            }
            else if (type_of_export == "1")
            {
                for (int i = offset; i < counter + offset; i++)
                {
                    DataRow newRow = dt_not_exported_data.NewRow();
                    newRow["Type_of_Export"] = "Section";
                    newRow["Name"] = dt_data.Rows[i]["Course_long_name"];
                    newRow["zenretix_id"] = dt_data.Rows[i]["Given_Section_id"];
                    newRow["OpenLMS_id"] = "";
                    dt_not_exported_data.Rows.Add(newRow);
                }
            }
            else if (type_of_export == "2")
            {
                for (int i = offset; i < counter + offset; i++)
                {
                    DataRow newRow = dt_not_exported_data.NewRow();
                    newRow["Type_of_Export"] = "Enrollment";
                    newRow["Name"] = dt_data.Rows[i]["FirstName"]?.ToString() + " " + dt_data.Rows[i]["LastName"]?.ToString();
                    newRow["zenretix_id"] = dt_data.Rows[i]["UniqueID"];
                    newRow["OpenLMS_id"] = "";
                    dt_not_exported_data.Rows.Add(newRow);
                }
            }
            else if (type_of_export == "3")
            {
                for (int i = offset; i < counter + offset; i++)
                {
                    DataRow newRow = dt_not_exported_data.NewRow();
                    newRow["Type_of_Export"] = "UnEnrollment";
                    newRow["Name"] = dt_data.Rows[i]["FirstName"]?.ToString() + " " + dt_data.Rows[i]["LastName"]?.ToString();
                    newRow["zenretix_id"] = dt_data.Rows[i]["UniqueID"];
                    newRow["OpenLMS_id"] = "";
                    dt_not_exported_data.Rows.Add(newRow);
                }
            }
        }

        /// <summary>
        /// Standalone walk-through of one user-creation call: build a MoodleUser, format
        /// users[0][...] form data, post it to the REST endpoint, then deserialize either the error
        /// or the created-user list. The results are kept only in locals.
        /// </summary>
        protected void FullMoodleAPICallExampleUnedited()
        {
            string token = "token-goes-here";

            MoodleUser newUser = new MoodleUser();
            newUser.username = HttpUtility.UrlEncode("sample.user@mail.example");
            newUser.firstname = HttpUtility.UrlEncode("Sam");
            newUser.lastname = HttpUtility.UrlEncode("Sample");
            newUser.email = HttpUtility.UrlEncode("sample.user@mail.example");

            MoodleUser[] mUser = { newUser };
            //All tags must have a value for creating users

            string post_data = String.Format("users[0][username]={0}&" +
                                              "users[0][password]={1}&" +
                                              "users[0][firstname]={2}&" +
                                              "users[0][lastname]={3}&" +
                                              "users[0][email]={4}",
                                              newUser.username, "", newUser.firstname, newUser.lastname, newUser.email);

            // Same URL pattern as RunWantedMoodleAPICall, but against a fixed host.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(string.Format("http://moodle.example/webservice/rest/server.php?wstoken={0}&wsfunction={1}&moodlewsrestformat=json", token, MoodleAPICalls.CreateUsers));
            webRequest.Method = "POST";
            webRequest.ContentType = "application/x-www-form-urlencoded";
            byte[] byteArray = Encoding.UTF8.GetBytes(post_data);
            webRequest.ContentLength = byteArray.Length;

            //Push all users to Moodle
            using (Stream postStream = webRequest.GetRequestStream())
            {
                postStream.Write(byteArray, 0, byteArray.Length);
            }

            //Deserialize data
            string returnValue = new StreamReader(((HttpWebResponse)webRequest.GetResponse()).GetResponseStream()).ReadToEnd();
            JavaScriptSerializer js = new JavaScriptSerializer();

            // Uses the same "exception" substring test as the upload jobs to choose the reply
            // type.
            if (returnValue.Contains("exception"))
            {
                MoodleException me = js.Deserialize<MoodleException>(returnValue);
            }
            else
            {
                //mUsers returns a list of the models of the new users created, very convencient if we need to modify an existing user.
                //Student ID number is 'idnumber'. 
                List<MoodleCreateUserResponse> mUsers = js.Deserialize<List<MoodleCreateUserResponse>>(returnValue);
            }
        }

        /// <summary>
        /// Returns 3 unless a building number is exactly four characters once trimmed, in which
        /// case it returns 4. Buildings "12" and "1040" give 4. A five-digit number does not change
        /// the result.
        /// </summary>
        protected int GetLPADLength(int first_bldg_client_num, DataTable dt_buildings)
        {
            int LPADlength = 3;
            foreach (DataRow dr in dt_buildings.Rows)
            {
                string client_bldg_number = dr["DbBuildingNumber"].ToString().Trim();
                if (client_bldg_number.Length == 4)
                {
                    LPADlength = 4;
                    break;
                }
            }
            return LPADlength;
        }

        /// <summary>
        /// Chooses the decryption key by role: student, parent or teacher portal id. Any other
        /// role, or an empty input, returns "". The upload job then treats "" as too short and
        /// drops the row.
        /// </summary>
        protected string DecrptyPassword(string encrypted_password, string role)
        {
            string password = "";
            if (!string.IsNullOrEmpty(encrypted_password))
            {
                switch (role.ToUpper())
                {
                    case "STUDENT":
                        password = AESEncryption.DecryptPassword(encrypted_password, Convert.ToInt16(AESEncryption.AppAESIDs.StudentPortal)); //STUDENT
                        break;
                    case "PARENT":
                        password = AESEncryption.DecryptPassword(encrypted_password, Convert.ToInt16(AESEncryption.AppAESIDs.ParentPortal)); //PARENT
                        break;
                    case "TEACHER":
                        password = AESEncryption.DecryptPassword(encrypted_password, Convert.ToInt16(AESEncryption.AppAESIDs.TeacherPortal)); //TEACHER                            
                        break;
                    default:
                        break;
                }
            }

            return password;
        }

        /// <summary>
        /// Builds an SQL IN list from DbBuildingNumber values, e.g. rows 12 and 40 give "(12,40)".
        /// Values are inserted as text, unquoted.
        /// </summary>
        protected string GetBuildingsIn(DataTable dt_buildings)
        {
            string buildingsArray = "(";
            foreach (DataRow dr in dt_buildings.Rows)
            {
                string clientnum = dr["DbBuildingNumber"].ToString();
                buildingsArray += clientnum + ",";
            }

            // The string always starts with "(" so this branch always runs. It removes the
            // trailing comma, or with no rows the opening parenthesis itself, which leaves ")".
            if (!string.IsNullOrEmpty(buildingsArray))
                buildingsArray = buildingsArray.Substring(0, buildingsArray.Length - 1);

            buildingsArray += ")";

            return buildingsArray;
        }

        /// <summary>
        /// Parses after trimming and writes the number back in invariant form. "  42 " gives "42",
        /// while null or "4a" gives the SQL keyword NULL, so text that does not parse never lands
        /// in the query.
        /// </summary>
        protected static string ToSqlNumber(string value)
        {
            long number;
            if (value != null && long.TryParse(value.Trim(), out number))
                return number.ToString();
            return "NULL";
        }

        /// <summary>
        /// Lists the licensed buildings for a year with a Checked flag read from saved preferences.
        /// Entries whose license number is 0 are skipped, and an empty input table returns an empty
        /// result with only the columns.
        /// </summary>
        protected DataTable LoadBuildingsIncluded(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings_in_district)
        {
            DataTable dt_bldgs_included = new DataTable();
            dt_bldgs_included.Columns.Add("Checked", typeof(bool));
            dt_bldgs_included.Columns.Add("DbBuildingNumber", typeof(string));
            dt_bldgs_included.Columns.Add("BuildingName", typeof(string));

            if (dt_buildings_in_district.Rows.Count > 0)
            {
                Int16 bldg_count;
                bool removed_first = false;
                Lic_Specs_thread_safe.SchoolSpecsData[] SchoolSpecsRecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                // GetNuggetSpecs fills bldg_count, which bounds the loop below over the returned
                // records.
                SchoolSpecsRecs = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out bldg_count, myConnection);

                // Add them to the dataTable
                for (Int16 i = 0; i < bldg_count; i++)
                {
                    // The license number is narrowed to Int16 before being stored as the building
                    // number.
                    Int32 db_bldg_number = Convert.ToInt16(SchoolSpecsRecs[i].lic_Number);
                    if (db_bldg_number != 0)
                    {
                        string bldg_name = SchoolSpecsRecs[i].lic_Name.ToString();
                        DataRow dr = dt_bldgs_included.NewRow();
                        dr["DbBuildingNumber"] = db_bldg_number; //client bldgnumber, not gonna pull db from this
                        if (bldg_name.Contains("'"))
                            bldg_name = bldg_name.Replace("'", "");

                        dr["BuildingName"] = bldg_name; //building valid name
                        dt_bldgs_included.Rows.Add(dr);

                        //load state - defaults to true
                        string key = "OpenLMS_" + db_bldg_number.ToString();
                        // The preference key is "OpenLMS_" plus the building number, e.g.
                        // "OpenLMS_12". A missing or unparsable value falls back to true, so
                        // buildings are included unless saved as false.
                        if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, key, "", myConnection), out bool in_export))
                            in_export = true;

                        // Once a zero entry has been skipped, record i sits at row i - 1. The flag
                        // is written there rather than at row i.
                        if (removed_first)
                        {
                            dt_bldgs_included.Rows[i - 1]["Checked"] = in_export;
                        }
                        else
                        {
                            dt_bldgs_included.Rows[i]["Checked"] = in_export;
                        }
                    }
                    else
                    {
                        removed_first = true;
                    }
                }
            }
            return dt_bldgs_included;
        }

        /// <summary>
        /// Reads data from the site for the given function. Only GetUsers sends a search criterion;
        /// every other function is posted with an empty body.
        /// </summary>
        public static string GetMoodleInformation(string API_to_call, string token, string site_url)
        {
            string postData = "";

            if (API_to_call == MoodleAPICalls.GetUsers)
            {
                //Search variables
                string search_key = "lastname";
                // "%" is sent as the lastname value so the search covers users of any last name
                // instead of one surname.
                string search_value = "%";

                postData = string.Format("criteria[0][key]={0}&criteria[0][value]={1}", search_key, search_value);

            }

            return RunWantedMoodleAPICall(postData, API_to_call, token, site_url);
        }
    }

}
