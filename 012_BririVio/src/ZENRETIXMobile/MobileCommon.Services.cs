/*
 * Serves the mobile web services: it turns an auth key into credentials, keeps session tokens in
 * mobile_sessions, and reads and writes student data for the apps. InsertAuthKey stores a key and
 * token pair, and UpdateAuthKey later checks that token and extends the session. Most public
 * methods open their own connection with NewConnection and take the current school year from
 * CurrentYear. Where a table is kept per building, they find the student's building with
 * StudentBuilding before building table names. Reads go through Query with parameters, and the
 * insert methods report through Done as statusCode "OK" or "Failed".
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using GalmeNia;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using SolviVex;

namespace ZENRETIXMobile
{
    /// <summary>
    /// What the mobile web services share: signing in with an auth key (the user name and password
    /// encrypted with AESEncryption.ZENRETIXEncryptionKey), the sessions kept in mobile_sessions,
    /// and the student data the apps show. Students are read from the current school year.
    /// </summary>
    public partial class MobileCommon
    {
        #region types

        /// <summary>
        /// mobile_sessions.Type of each kind of mobile sign-in (6 is the teacher hand-off).
        /// </summary>
        public enum AuthenticationStatus : short { ADMIN_CONTACTS = 1 }
        public enum MobileApp : short { ZENRETIXActivitiesConnect = 2 }

        /// <summary>
        /// Days a mobile session stays valid after its last use.
        /// </summary>
        public const int SESSION_DAYS = 30;

        /// <summary>
        /// Credentials that DecryptAuthKey reads from an auth key. Both fields are empty strings,
        /// never null, when the key cannot be read.
        /// </summary>
        public class LoginClass
        {
            public string username { get; set; }
            public string password { get; set; }
        }

        /// <summary>
        /// Result of a sign-in check. UpdateAuthKey sets loggedIn to 1 and message to "OK" for a
        /// live session, and to 0 otherwise. InsertAuthKey and UpdateAuthKey fill AuthKey and
        /// AuthToken.
        /// </summary>
        public class LoginReturn
        {
            public int loggedIn { get; set; }
            public string message { get; set; }
            public string ZENRETIXUserID { get; set; }
            public string AuthKey { get; set; }
            public string AuthToken { get; set; }
            public int Dist_MessageCenterPriv { get; set; }
            public string TeacherNumber { get; set; }
        }

        /// <summary>
        /// These add nothing to ReturnObject. Callers can return them as distinct types with the
        /// same statusCode and Message.
        /// </summary>
        public class ReturnStatus : ReturnObject { }
        public class ReturnEvents : ReturnObject { }

        public class ReturnDeviceData : ReturnObject
        {
            public string deviceToken { get; set; }
        }

        public class ReturnVersion
        {
            public string BuildDate { get; set; }
            public string MobileVersion { get; set; }
        }

        public class ReturnUserPrivs : ReturnObject
        {
            public int PrivBldg_Attendance { get; set; }
            public int PrivBldg_Schedules { get; set; }
            public int PrivBldg_Grades { get; set; }
            public int PrivBldg_PeriodAttendance { get; set; }
            public int PrivBldg_Discipline { get; set; }
            public int PrivBldg_Communication { get; set; }
        }

        public class ReturnTeachersData : ReturnObject
        {
            public List<ReturnTeacherData> TeacherData { get; set; }
        }

        public class ReturnStudentTeachersData : ReturnObject
        {
            public List<StudentTeacherData> TeacherData { get; set; }
        }

        /// <summary>
        /// Not a ReturnObject: it carries its own statusCode string, with the settings in dt_Data.
        /// </summary>
        public class ReturnMessageCenterSettings
        {
            public string statusCode { get; set; }
            public PhoneSMSSettings dt_Data { get; set; }
        }

        /// <summary>
        /// Holds a DataSet such as LoadDisciplinePickers builds, with tables Violations,
        /// Consequences, Locations and Severity.
        /// </summary>
        public class ReturnDisciplinePickers : ReturnObject
        {
            public DataSet Pickers { get; set; }
        }

        public class AttendanceReturnObject : ReturnObject
        {
            public string Date { get; set; }
        }

        /// <summary>
        /// dt_Data holds Schedule items like those GetStudentScheduleGradesDetail returns.
        /// </summary>
        public class ScheduleGradesItems
        {
            public string statusCode { get; set; }
            public List<Schedule> dt_Data { get; set; }
        }

        /// <summary>
        /// One course of a student's schedule with the student's grades in it.
        /// </summary>
        public class Schedule
        {
            public string CourseNum { get; set; }
            public string SectionID { get; set; }
            public string CourseName { get; set; }
            public string Period { get; set; }
            public string TermCode { get; set; }
            public string Teacher { get; set; }
            /// <summary>
            /// Keyed by ScheduleGrades column names that end in "Grade", with only non-null values.
            /// For example, a column Q1Grade holding "A" gives {"Q1Grade": "A"}. The dictionary is
            /// empty when the student has no ScheduleGrades row for this course and section.
            /// </summary>
            public Dictionary<string, string> Grades { get; set; }
        }

        /// <summary>
        /// The site an app is pointed at.
        /// </summary>
        public class ZENRETIXSite
        {
            public string SiteName { get; set; }
            /// <summary>
            /// Site root of the current request, or "" when there is no HttpContext, as when called
            /// outside a request.
            /// </summary>
            public string SiteUrl { get; set; }
            /// <summary>
            /// lic_ClientNum of the licence, turned into a string.
            /// </summary>
            public string ClientNumber { get; set; }
            public string State { get; set; }
        }

        /// <summary>
        /// Key the office sends to the vendor's web services (appSettings ZENRETIXAuthKey).
        /// </summary>
        public static string ZENRETIXAuthKey => ConfigurationManager.AppSettings["ZENRETIXAuthKey"] ?? "";

        /// <summary>
        /// Push service key (service account file) of each mobile app id: appSettings
        /// FCM_PUSH_KEY_&lt;AppID&gt;.
        /// </summary>
        public static readonly Dictionary<int, string> FCM_PUSH_KEYS = ConfigurationManager.AppSettings.AllKeys
            .Where(k => k.StartsWith("FCM_PUSH_KEY_") && int.TryParse(k.Substring(13), out int _))
            .ToDictionary(k => int.Parse(k.Substring(13)), k => ConfigurationManager.AppSettings[k]);

        #endregion

        #region sign-in

        /// <summary>
        /// The user name and password an auth key holds ({'userName':..., 'password':...});
        /// empty when the key cannot be read.
        /// </summary>
        public static LoginClass DecryptAuthKey(string authKey, int type)
        {
            // Both fields start as "" so that a failed decrypt or parse still returns a usable
            // object. Callers need no null checks.
            var login = new LoginClass { username = "", password = "" };
            try
            {
                // The key is decrypted with the shared encryption key and then parsed as a JSON
                // object. A bad key, bad ciphertext or bad JSON ends in the catch below.
                JObject json = JObject.Parse(AESEncryption.OpenSSLDecrypt(authKey, AESEncryption.ZENRETIXEncryptionKey));
                // A missing property gives a null token, which the cast turns into null and ??
                // turns into "".
                login.username = (string)json["userName"] ?? "";
                login.password = (string)json["password"] ?? "";
            }
            catch (Exception ex) when (ex is FormatException || ex is System.Security.Cryptography.CryptographicException || ex is Newtonsoft.Json.JsonException)
            {
            }
            return login;
        }

        /// <summary>
        /// Starts a mobile session for a signed-in user: a new token (the same credentials
        /// encrypted again) is kept with the key in mobile_sessions and both are returned.
        /// </summary>
        public static LoginReturn InsertAuthKey(LoginReturn login, string authKey, int type)
        {
            // The key is decrypted again, so a key that cannot be decrypted throws here and no
            // session row is written.
            string plain = AESEncryption.OpenSSLDecrypt(authKey, AESEncryption.ZENRETIXEncryptionKey);
            // The token is encrypted from the key's plaintext credentials, not from the key text
            // itself.
            string token = AESEncryption.OpenSSLEcrypt(plain, AESEncryption.ZENRETIXEncryptionKey);
            // Removing any session with the same key and type first means a new sign-in replaces
            // the earlier session instead of adding a second one.
            var delete = new MySqlCommand("DELETE FROM " + SqlTableDefinitions_Thread_Safe.Table_Mobile_sessions + " WHERE AuthKey = @k AND Type = @t;");
            var insert = new MySqlCommand("INSERT INTO " + SqlTableDefinitions_Thread_Safe.Table_Mobile_sessions + " (AuthKey, AuthToken, Type, UpdateDate) VALUES (@k, @token, @t, NOW());");
            // Both commands take the same @k and @t values. Only the insert also needs @token.
            foreach (var c in new[] { delete, insert })
            {
                c.Parameters.AddWithValue("@k", authKey);
                c.Parameters.AddWithValue("@t", type);
            }
            insert.Parameters.AddWithValue("@token", token);
            // Both commands go in one call, delete first, so the old row is gone before the new
            // one is added.
            using (var conn = NewConnection())
                DataAccess_thread_safe.SendMySQLCommands(new List<MySqlCommand> { delete, insert }, conn, out DataTable _);
            // The same LoginReturn object is changed and returned, so the caller's instance now
            // holds the key and token.
            login.AuthKey = authKey;
            login.AuthToken = token;
            return login;
        }

        /// <summary>
        /// Checks a session token: valid when used within SESSION_DAYS; then its use is recorded
        /// and loggedIn is 1 with the key and token, else loggedIn is 0.
        /// </summary>
        public static LoginReturn UpdateAuthKey(LoginReturn login, string authToken, int type)
        {
            // The session counts only if it was used within SESSION_DAYS days. With 30, a token
            // last used 29 days ago passes and one last used 31 days ago does not. SESSION_DAYS is
            // a const int, so it is concatenated into the SQL as a number.
            var select = new MySqlCommand("SELECT AuthKey FROM " + SqlTableDefinitions_Thread_Safe.Table_Mobile_sessions +
                " WHERE AuthToken = @token AND Type = @t AND UpdateDate >= (NOW() - INTERVAL " + SESSION_DAYS + " DAY);");
            // A null token is sent as "", so the parameter always has a value.
            select.Parameters.AddWithValue("@token", authToken ?? "");
            select.Parameters.AddWithValue("@t", type);
            using (var conn = NewConnection())
            {
                DataTable dt = DataAccess_thread_safe.RunQueryCommandwithDataTable(select, conn);
                // No row means the token is unknown, belongs to another type, or has not been used
                // within the window.
                if (dt.Rows.Count == 0)
                {
                    login.loggedIn = 0;
                    login.message = "Authentication failed. Please login.";
                    return login;
                }
                // Setting UpdateDate to NOW() slides the window, so each successful check gives
                // the session another SESSION_DAYS days. It updates every row with this token and
                // type.
                var touch = new MySqlCommand("UPDATE " + SqlTableDefinitions_Thread_Safe.Table_Mobile_sessions + " SET UpdateDate = NOW() WHERE AuthToken = @token AND Type = @t;");
                touch.Parameters.AddWithValue("@token", authToken);
                touch.Parameters.AddWithValue("@t", type);
                DataAccess_thread_safe.SendMySQLCommand(touch, conn);
                login.loggedIn = 1;
                login.message = "OK";
                // If more than one row matches, the key of the first row returned is used.
                login.AuthKey = dt.Rows[0]["AuthKey"].ToString();
                login.AuthToken = authToken;
                return login;
            }
        }

        /// <summary>
        /// The district the site serves (licence of the current year) and the address the app
        /// called.
        /// </summary>
        public static ZENRETIXSite GetSiteData()
        {
            using (var conn = NewConnection())
            {
                // Only the year string is needed here, to pick the licence of the current year.
                // The short out value is discarded.
                Common_thread_safe.GetCurrentYearVars(out string yearXXYY, out short _, conn);
                var specs = Lic_Specs_thread_safe.GetClientSpecs(yearXXYY, conn);
                return new ZENRETIXSite
                {
                    SiteName = specs.lic_Name,
                    ClientNumber = specs.lic_ClientNum.ToString(),
                    State = specs.lic_State,
                    SiteUrl = HttpContext.Current != null ? PrireTia.ServerUtils.GetSiteRoot(HttpContext.Current) : ""
                };
            }
        }

        #endregion

        #region students

        /// <summary>
        /// Each call makes a new connection on the site's connection string. Every caller here
        /// wraps it in using, so each public method uses and disposes its own connection.
        /// </summary>
        private static MySqlConnection NewConnection()
        {
            return new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        }

        /// <summary>
        /// Returns the current school year in the XXYY form that the table-name helpers take. The
        /// short out value is discarded.
        /// </summary>
        private static string CurrentYear(MySqlConnection conn)
        {
            Common_thread_safe.GetCurrentYearVars(out string yearXXYY, out short _, conn);
            return yearXXYY;
        }

        private static DataTable Query(string sql, MySqlConnection conn, params (string Name, object Value)[] parameters)
        {
            var cmd = new MySqlCommand(sql);
            foreach (var p in parameters) cmd.Parameters.AddWithValue(p.Name, p.Value ?? DBNull.Value);
            return DataAccess_thread_safe.RunQueryCommandwithDataTable(cmd, conn);
        }

        /// <summary>
        /// The student's DbBuildingNumber in the given year, or 0 when the student is not in that
        /// year's Students table or the column is null. Callers then build building table names
        /// with that 0.
        /// </summary>
        private static int StudentBuilding(string stuRefNum, string yearXXYY, MySqlConnection conn)
        {
            DataTable dt = Query("SELECT DbBuildingNumber FROM " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY) + " WHERE StuRefNum = @s;", conn, ("@s", stuRefNum));
            return dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value ? Convert.ToInt32(dt.Rows[0][0]) : 0;
        }

        public static DataTable LoadStudentDemoByRefNum(string stuRefNum)
        {
            using (var conn = NewConnection())
            {
                string students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", CurrentYear(conn));
                // MySQL formats DateOfBirth as mm/dd/yyyy, so the app receives text and not a date
                // value.
                return Query("SELECT StuRefNum, StudentID, LastName, FirstName, MiddleName, Grade, Gender, DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS DateOfBirth, " +
                    "BuildingNumber, DbBuildingNumber, Homeroom, BusNumber, LockerNumber, PhotoFilePath FROM " + students + " WHERE StuRefNum = @s;", conn, ("@s", stuRefNum));
            }
        }

        /// <summary>
        /// The student's contacts (all, or only the primary ones, RecordType 1).
        /// </summary>
        public static DataTable LoadStudentContactsByStuRefNum(string stuRefNum)
        {
            return LoadContacts(stuRefNum, false);
        }

        public static DataTable LoadStudentPrimaryContactsByStuRefNum(string stuRefNum)
        {
            return LoadContacts(stuRefNum, true);
        }

        /// <summary>
        /// The LEFT JOIN on ContactsPhones gives one row per phone. A contact with three phones
        /// appears three times, and a contact with none appears once with null PhoneNumber and
        /// PhoneType. The RecordType 1 filter is added only when primaryOnly is true.
        /// </summary>
        private static DataTable LoadContacts(string stuRefNum, bool primaryOnly)
        {
            using (var conn = NewConnection())
                return Query("SELECT c.FamRefNum, c.FirstName, c.LastName, CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName, " +
                    "c.Address, c.Address2, c.City, c.State, c.Zip, c.Email, scr.RecordType, scr.Description, scr.FamilyNumber, " +
                    "p.PhoneNumber, p.PhoneType FROM StuContactRef scr JOIN Contacts c ON c.FamRefNum = scr.FamRefNum " +
                    "LEFT JOIN ContactsPhones p ON p.FamRefNum = c.FamRefNum WHERE scr.StuRefNum = @s" + (primaryOnly ? " AND scr.RecordType = 1" : "") +
                    " ORDER BY scr.FamilyNumber;", conn, ("@s", stuRefNum));
        }

        /// <summary>
        /// Adds the student's photo (column Photo, a data URI; "" when none) to each row with a
        /// StuRefNum.
        /// </summary>
        public static DataTable GetStudentPhotos(DataTable dt)
        {
            // The column is added only when missing, so a table that already has Photo is reused
            // and not rejected.
            if (!dt.Columns.Contains("Photo")) dt.Columns.Add("Photo", typeof(string));
            using (var conn = NewConnection())
            {
                string yearXXYY = CurrentYear(conn);
                string students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                foreach (DataRow row in dt.Rows)
                {
                    // Each row is set to "" first, so a row whose student has no photo ends with
                    // "" and keeps no earlier value.
                    row["Photo"] = "";
                    // One query per row. The table must have a StuRefNum column, because the
                    // DataRow indexer throws for a column that is not there.
                    DataTable s = Query("SELECT PhotoFilePath, DbBuildingNumber FROM " + students + " WHERE StuRefNum = @s;", conn, ("@s", row["StuRefNum"].ToString()));
                    if (s.Rows.Count == 0 || s.Rows[0]["PhotoFilePath"].ToString() == "") continue;
                    // The photo table is per year and building, picked by the student's
                    // DbBuildingNumber. That value must not be null here, because Convert.ToInt32
                    // does not accept DBNull.
                    string photos = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("StudentPhotos", yearXXYY, Convert.ToInt32(s.Rows[0]["DbBuildingNumber"]));
                    DataTable p = Query("SELECT PictureData, FileType FROM " + photos + " WHERE FileName = @f;", conn, ("@f", s.Rows[0]["PhotoFilePath"].ToString()));
                    // A URI is built only when PictureData comes back as a byte array. The result
                    // is "data:" + FileType + ";base64," followed by the encoded bytes.
                    if (p.Rows.Count > 0 && p.Rows[0]["PictureData"] is byte[] data)
                        row["Photo"] = "data:" + p.Rows[0]["FileType"] + ";base64," + Convert.ToBase64String(data);
                }
            }
            // The same DataTable that was passed in is changed in place and returned.
            return dt;
        }

        /// <summary>
        /// As GetStudentPhotos for the students of a family's table.
        /// </summary>
        public static DataTable GetFamilyStudentPhotos(DataTable dt)
        {
            // Calls GetStudentPhotos unchanged, so the same StuRefNum column rule applies.
            return GetStudentPhotos(dt);
        }

        /// <summary>
        /// The student's courses: course, section, period, term and teacher.
        /// </summary>
        public static DataTable GetStudentScheduleDetail(string stuRefNum)
        {
            using (var conn = NewConnection())
                return LoadSchedule(stuRefNum, CurrentYear(conn), conn);
        }

        /// <summary>
        /// The student's building picks which Courses and CourseSections tables to join. The inner
        /// joins drop any scheduled course that is missing from them, while the LEFT JOIN on
        /// teachers keeps the row with a null Teacher. Rows come sorted by term code, then period.
        /// </summary>
        private static DataTable LoadSchedule(string stuRefNum, string yearXXYY, MySqlConnection conn)
        {
            int bldg = StudentBuilding(stuRefNum, yearXXYY, conn);
            return Query("SELECT sg.Courses AS CourseNum, sg.Sections AS SectionID, c.CourseName, cs.Period, cs.TermCode, t.Teacher " +
                "FROM " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY) + " sg " +
                "JOIN " + SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldg) + " c ON c.CourseNum = sg.Courses " +
                "JOIN " + SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldg) + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                "LEFT JOIN " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY) + " t ON t.TeacherNumber = cs.Teacher " +
                "WHERE sg.StuRefNum = @s ORDER BY cs.TermCode, cs.Period;", conn, ("@s", stuRefNum));
        }

        /// <summary>
        /// The student's courses with the grades of each (the *Grade columns of ScheduleGrades).
        /// </summary>
        public static List<Schedule> GetStudentScheduleGradesDetail(string stuRefNum, string yearXXYY, MySqlConnection myConnection)
        {
            // Schedule rows and grade rows are read separately and matched in memory below. This
            // uses the caller's connection and year, not the current year.
            DataTable schedule = LoadSchedule(stuRefNum, yearXXYY, myConnection);
            // SELECT * brings every column, so any grade column ending in "Grade" is picked up
            // without listing it.
            DataTable grades = Query("SELECT * FROM " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY) + " WHERE StuRefNum = @s;", myConnection, ("@s", stuRefNum));
            var list = new List<Schedule>();
            foreach (DataRow r in schedule.Rows)
            {
                // Rows are matched on course and section, both compared as strings. If several
                // grade rows match, the first is used.
                DataRow g = grades.Rows.Cast<DataRow>().FirstOrDefault(x => x["Courses"].ToString() == r["CourseNum"].ToString() && x["Sections"].ToString() == r["SectionID"].ToString());
                list.Add(new Schedule
                {
                    CourseNum = r["CourseNum"].ToString(),
                    SectionID = r["SectionID"].ToString(),
                    CourseName = r["CourseName"].ToString(),
                    Period = r["Period"].ToString(),
                    TermCode = r["TermCode"].ToString(),
                    Teacher = r["Teacher"].ToString(),
                    Grades = g == null ? new Dictionary<string, string>() : grades.Columns.Cast<DataColumn>()
                        .Where(c => c.ColumnName.EndsWith("Grade") && g[c] != DBNull.Value).ToDictionary(c => c.ColumnName, c => g[c].ToString())
                });
            }
            // The list keeps LoadSchedule's order: term code, then period.
            return list;
        }

        /// <summary>
        /// The student's period attendance of the year: day, date and the code and reason of each
        /// period.
        /// </summary>
        public static DataTable GetStudentAttendanceDetail(string stuRefNum)
        {
            using (var conn = NewConnection())
            {
                string yearXXYY = CurrentYear(conn);
                int bldg = StudentBuilding(stuRefNum, yearXXYY, conn);
                // Builds the column list for periods 00 through 09, since Range(0, 10) yields 0 to
                // 9: "pa.Per00AttendCode, pa.Per00Reason, …, pa.Per09Reason", 20 columns in all.
                string periods = string.Join(", ", Enumerable.Range(0, 10).Select(i => "pa.Per" + i.ToString("00") + "AttendCode, pa.Per" + i.ToString("00") + "Reason"));
                // The LEFT JOIN on DayNames keeps days that have no DayNames row, with a null
                // DayDate. Rows come newest day first.
                return Query("SELECT pa.DayNum, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDate, " + periods +
                    " FROM " + SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, bldg) + " pa" +
                    " LEFT JOIN " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY) + " d ON d.DayNumber = pa.DayNum" +
                    " WHERE pa.StuRefNum = @s ORDER BY pa.DayNum DESC;", conn, ("@s", stuRefNum));
            }
        }

        /// <summary>
        /// Adds the absences the family reported through the attendance hotline
        /// (incoming_peratt_hotline) to the attendance rows, as rows with Source "Hotline".
        /// </summary>
        public static DataTable Merge_AttendanceHotline(DataTable attendance, string stuRefNum)
        {
            // Rows already present get Source "Attendance" when it is null, so they can be told
            // apart from the hotline rows added below.
            if (!attendance.Columns.Contains("Source")) attendance.Columns.Add("Source", typeof(string));
            foreach (DataRow r in attendance.Rows) if (r["Source"] == DBNull.Value) r["Source"] = "Attendance";
            if (!attendance.Columns.Contains("HotlineReason")) attendance.Columns.Add("HotlineReason", typeof(string));
            using (var conn = NewConnection())
            {
                // Hotline dates use the same mm/dd/yyyy format as GetStudentAttendanceDetail's
                // DayDate, so both can share one column.
                DataTable hotline = Query("SELECT DATE_FORMAT(StartDateTime, '%m/%d/%Y') AS DayDate, ReasonText FROM " +
                    SqlTableDefinitions_Thread_Safe.GetAYearTablename("incoming_peratt_hotline", CurrentYear(conn)) +
                    " WHERE StuRefNum = @s ORDER BY StartDateTime DESC;", conn, ("@s", stuRefNum));
                foreach (DataRow h in hotline.Rows)
                {
                    DataRow r = attendance.NewRow();
                    // DayDate is copied only when the table has that column. All other columns of
                    // the new row stay null.
                    if (attendance.Columns.Contains("DayDate")) r["DayDate"] = h["DayDate"];
                    r["Source"] = "Hotline";
                    r["HotlineReason"] = h["ReasonText"];
                    // Hotline rows are appended after the existing rows and are not merged into
                    // them by date.
                    attendance.Rows.Add(r);
                }
            }
            return attendance;
        }

        /// <summary>
        /// The building's students in the activity (Activities_Student) for the school day of the
        /// date (column DayNumber; the closest school day after it when it is none).
        /// </summary>
        public static DataTable LoadAttendanceByDateActivity(string activityID, string buildingNumber, string date)
        {
            using (var conn = NewConnection())
            {
                string yearXXYY = CurrentYear(conn);
                int day = Common_thread_safe.FindClosestDayNumber(date, yearXXYY, true, conn);
                // @day is selected as a constant column, so every row carries the same DayNumber.
                // Students are filtered by the building given, compared with DbBuildingNumber.
                return Query("SELECT s.StuRefNum, s.StudentID, s.LastName, s.FirstName, s.Grade, @day AS DayNumber FROM Activities_Student a " +
                    "JOIN " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY) + " s ON s.StuRefNum = a.StuRefNum " +
                    "WHERE a.ActivityID = @a AND s.DbBuildingNumber = @b ORDER BY s.LastName, s.FirstName;", conn,
                    ("@day", day), ("@a", activityID), ("@b", buildingNumber));
            }
        }

        #endregion

        #region discipline and communication

        /// <summary>
        /// Joins the reformatted date and time, using "00:00:00" when the time reformats to "".
        /// Trim drops the leading space when the date is empty, so an empty date and time give
        /// "00:00:00".
        /// </summary>
        private static string DateAndTime(string date, string time)
        {
            string d = Common_thread_safe.ReformatDateForMySQL(date);
            string t = Common_thread_safe.ReformatSubmittedTimeToDatabaseTime(time);
            return (d + " " + (t == "" ? "00:00:00" : t)).Trim();
        }

        /// <summary>
        /// statusCode is "OK" when ok is true and "Failed" otherwise, with the message given.
        /// </summary>
        private static ReturnObject Done(bool ok, string message)
        {
            return new ReturnObject { statusCode = ok ? "OK" : "Failed", Message = message };
        }

        /// <summary>
        /// Adds a discipline referral for the office to review (IncomingDisciplineReferrals of the
        /// student's building).
        /// </summary>
        public static ReturnObject InsertStudentDisciplineReferral(string stuRefNum, string date, string time, string reportingPerson, string violationCode,
            string incidentLocation, string locations, string consequenceCode1, string consequenceCode2, string severity, string motivation, string comment)
        {
            using (var conn = NewConnection())
            {
                string yearXXYY = CurrentYear(conn);
                // The table is that of the student's building in the current year. If the student
                // is not found, StudentBuilding returns 0 and that number is used.
                string table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(SqlTableDefinitions_Thread_Safe.BaseTable_IncomingDisciplineReferrals, yearXXYY, StudentBuilding(stuRefNum, yearXXYY, conn));
                // TeacherNumber is written as the literal 0, and the reporting person's name goes
                // into Teacher.
                var cmd = new MySqlCommand("INSERT INTO " + table + " (StuRefNum, ViolationCode, DateAndTime, IncidentLocation, Locations, ConsequenceCode1, ConsequenceCode2, Severity, Motivation, TeacherNumber, Teacher, Comment, UpdateDate) " +
                    "VALUES (@s, @v, @dt, @il, @l, @c1, @c2, @sev, @m, 0, @t, @c, NOW());");
                cmd.Parameters.AddWithValue("@s", stuRefNum);
                cmd.Parameters.AddWithValue("@v", violationCode);
                cmd.Parameters.AddWithValue("@dt", DateAndTime(date, time));
                cmd.Parameters.AddWithValue("@il", incidentLocation);
                cmd.Parameters.AddWithValue("@l", locations);
                cmd.Parameters.AddWithValue("@c1", consequenceCode1);
                cmd.Parameters.AddWithValue("@c2", consequenceCode2);
                cmd.Parameters.AddWithValue("@sev", severity);
                cmd.Parameters.AddWithValue("@m", motivation);
                cmd.Parameters.AddWithValue("@t", reportingPerson);
                cmd.Parameters.AddWithValue("@c", comment);
                // The insert counts as saved when SendMySQLCommand reports more than zero affected
                // rows.
                bool ok = DataAccess_thread_safe.SendMySQLCommand(cmd, conn) > 0;
                return Done(ok, ok ? "Referral saved." : "The referral was not saved.");
            }
        }

        /// <summary>
        /// The student's discipline records of the year, newest first.
        /// </summary>
        public static DataTable LoadStudentDisciplineList(string stuRefNum)
        {
            using (var conn = NewConnection())
            {
                string yearXXYY = CurrentYear(conn);
                string table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, StudentBuilding(stuRefNum, yearXXYY, conn));
                // AutoSequenceID descending puts the newest records first.
                return Query("SELECT * FROM " + table + " WHERE StuRefNum = @s ORDER BY AutoSequenceID DESC;", conn, ("@s", stuRefNum));
            }
        }

        /// <summary>
        /// The lists a referral is made from, for the student's building: Violations,
        /// Consequences, Locations and Severity.
        /// </summary>
        public static DataSet LoadDisciplinePickers(string stuRefNum)
        {
            var set = new DataSet("Pickers");
            using (var conn = NewConnection())
            {
                string yearXXYY = CurrentYear(conn);
                int bldg = StudentBuilding(stuRefNum, yearXXYY, conn);
                // A local function that captures conn and set. Each call runs SQL without
                // parameters and adds the result under the given table name.
                void Add(string name, string sql)
                {
                    DataTable t = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, conn);
                    t.TableName = name;
                    set.Tables.Add(t);
                }
                // Violations and Consequences come from the building's tables for the year.
                // Locations and Severity come from single shared tables.
                Add("Violations", "SELECT * FROM " + SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(SqlTableDefinitions_Thread_Safe.BaseTable_Violations, yearXXYY, bldg) + ";");
                Add("Consequences", "SELECT * FROM " + SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(SqlTableDefinitions_Thread_Safe.BaseTable_Consequences, yearXXYY, bldg) + ";");
                Add("Locations", "SELECT * FROM " + SqlTableDefinitions_Thread_Safe.Table_DisciplineIncidentLocation + ";");
                Add("Severity", "SELECT * FROM " + SqlTableDefinitions_Thread_Safe.Table_DisciplineSeverity + ";");
            }
            return set;
        }

        /// <summary>
        /// Records a communication with the family (Communication of the student's building).
        /// </summary>
        public static ReturnObject InsertStudentCommunication(string stuRefNum, string date, string time, string reportingPerson, string reason, string action, string detail)
        {
            // Goes straight into the accepted Communication table with TeacherNumber "0".
            return InsertCommunication("Communication", stuRefNum, date, time, "0", reportingPerson, reason, action, detail);
        }

        /// <summary>
        /// Records a teacher's communication for the office to accept (IncomingCommunication).
        /// </summary>
        public static ReturnObject InsertPendingStudentCommunication(string stuRefNum, string date, string time, string teacherNumber, string reportingPerson, string reason, string action, string detail)
        {
            return InsertCommunication(SqlTableDefinitions_Thread_Safe.BaseTable_IncomingCommunication, stuRefNum, date, time, teacherNumber, reportingPerson, reason, action, detail);
        }

        /// <summary>
        /// The shared insert for accepted and pending communications. baseTable picks the table,
        /// which is then named for the student's building and the current year.
        /// </summary>
        private static ReturnObject InsertCommunication(string baseTable, string stuRefNum, string date, string time, string teacherNumber, string reportingPerson, string reason, string action, string detail)
        {
            using (var conn = NewConnection())
            {
                string yearXXYY = CurrentYear(conn);
                string table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(baseTable, yearXXYY, StudentBuilding(stuRefNum, yearXXYY, conn));
                var cmd = new MySqlCommand("INSERT INTO " + table + " (StuRefNum, DateAndTime, TeacherNumber, Teacher, Reason, `Action`, Detail, UpdateDate) VALUES (@s, @dt, @tn, @t, @r, @a, @d, NOW());");
                cmd.Parameters.AddWithValue("@s", stuRefNum);
                cmd.Parameters.AddWithValue("@dt", DateAndTime(date, time));
                cmd.Parameters.AddWithValue("@tn", teacherNumber);
                cmd.Parameters.AddWithValue("@t", reportingPerson);
                cmd.Parameters.AddWithValue("@r", reason);
                cmd.Parameters.AddWithValue("@a", action);
                cmd.Parameters.AddWithValue("@d", detail);
                bool ok = DataAccess_thread_safe.SendMySQLCommand(cmd, conn) > 0;
                return Done(ok, ok ? "Communication saved." : "The communication was not saved.");
            }
        }

        /// <summary>
        /// The student's communication records of the year ("ALL", or those of one reason).
        /// </summary>
        public static DataTable LoadStudentCommunication(string stuRefNum, string reason)
        {
            using (var conn = NewConnection())
            {
                string yearXXYY = CurrentYear(conn);
                string table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Communication", yearXXYY, StudentBuilding(stuRefNum, yearXXYY, conn));
                // "ALL" leaves out the reason filter. @r is still passed to Query but is not used
                // in that SQL.
                return Query("SELECT * FROM " + table + " WHERE StuRefNum = @s" + (reason == "ALL" ? "" : " AND Reason = @r") + " ORDER BY DateAndTime DESC;", conn, ("@s", stuRefNum), ("@r", reason));
            }
        }

        /// <summary>
        /// What an advisor sees of a student's communication: the accepted records and the
        /// advisor's own pending ones (Status Accepted / Pending).
        /// </summary>
        public static DataTable LoadAdvisorStudentCommunication(string stuRefNum, string teacherNumber, string userName)
        {
            using (var conn = NewConnection())
            {
                string yearXXYY = CurrentYear(conn);
                int bldg = StudentBuilding(stuRefNum, yearXXYY, conn);
                string accepted = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Communication", yearXXYY, bldg);
                string pending = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(SqlTableDefinitions_Thread_Safe.BaseTable_IncomingCommunication, yearXXYY, bldg);
                // UNION ALL joins the building's accepted records with pending ones limited to
                // this advisor, matched by teacher number or user name. The literal Status column
                // marks each row as Accepted or Pending, and the ORDER BY sorts the whole combined
                // result.
                return Query("SELECT StuRefNum, DateAndTime, Teacher, Reason, `Action`, Detail, 'Accepted' AS Status FROM " + accepted + " WHERE StuRefNum = @s " +
                    "UNION ALL SELECT StuRefNum, DateAndTime, Teacher, Reason, `Action`, Detail, 'Pending' AS Status FROM " + pending +
                    " WHERE StuRefNum = @s AND (TeacherNumber = @t OR Teacher = @u) ORDER BY DateAndTime DESC;", conn, ("@s", stuRefNum), ("@t", teacherNumber), ("@u", userName));
            }
        }

        /// <summary>
        /// Sends what the app asks for (CalneRex.MessageCenter.SendMessageClass as JSON) through the
        /// message center.
        /// </summary>
        public static CalneRex.MessageCenter.ReturnMessageClass SendMessages(string data)
        {
            // Malformed JSON throws here, before anything is sent.
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<CalneRex.MessageCenter.SendMessageClass>(data);
            // "Mobile Message Center" is passed as the source label. The two tables and two views
            // returned through out are discarded.
            return CalneRex.MessageCenter.SendMessages(message, "Mobile Message Center", out DataTable _, out DataTable _, out DataView _, out DataView _);
        }

        #endregion
    }
}
