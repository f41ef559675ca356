/*
 * Request-bound forms of the Common_thread_safe helpers. Most public methods open a new connection
 * from DataAccess.ConnectionString() inside a using block. They read the year, building, user or
 * user name through the SessionValues struct, pass these to the inherited overload that takes them
 * explicitly, and dispose the connection when it returns. The others build their own MySQL
 * commands, or work on the current HTTP request and response. Any method that touches
 * SessionValues or HttpContext needs a current request with a session.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Web;
using GalmeNia;
using MySql.Data.MySqlClient;
using TelmeLio;

namespace PrireTia
{
    /// <summary>
    /// The session forms of Common_thread_safe for a web request: the school year is the one the
    /// user signed in to (Session["currentSQLYear"], Session["schoolSpecsYear"] its fall year),
    /// the building the one selected (Lic_Specs.CurrentBuildingSpecs()), the user the one in
    /// Session["currUserObject"] and the connection the site's.
    /// </summary>
    public class Common : Common_thread_safe
    {
        #region enums

        /// <summary>
        /// Kindergarten is grade 0, the value CalculateGraduationYear treats as the farthest from
        /// graduation.
        /// </summary>
        public enum Grade { Kinder = 0, Adult = 98 }
        public enum HealthForm { IHP = 1 }
        public enum GeneralStoreTransactionType { NoTransaction = 0 }
        public enum RalvoBexStudentSettings_DetailLevels { Summary, Detail, OnlyJSON }
        /// <summary>
        /// ExternalCommunicationDetailLog.MessageType (1 email, 2 call, 3 text) and SendLocation
        /// (6 discipline, 7 grades) values.
        /// </summary>
        public enum ENUM_RecipientType : short { Anonymous = 1 }
        public enum ENUM_ExternalCommLogCommType : short { DisciplineEmail = 6 }
        public enum ExternalCommEmailTypes { ReportCards = 1 }
        public enum ExternalCommEmailPageTypes { ReportCards = 7 }

        /// <summary>
        /// StuContactRef.RecordType of a lunch account contact.
        /// </summary>
        public enum Student_Contact_RecordType { Lunch = 7 }
        public enum Vendors { RalvoBex = 5 }
        /// <summary>
        /// UserPriv and PrivLevels use the same numbers, so a value cast from one to the other
        /// keeps its meaning.
        /// </summary>
        public enum UserPriv { EDIT = 1, READ_ONLY = 2, NONE = 3 }
        public enum PrivLevels { EDIT = 1, READ_ONLY = 2, NONE = 3 }
        public enum UserAdministrationPriv { YES = 1, NO = 3 }
        public enum security_types { none = 3 }
        public enum Privilege { disable = 3 }

        /// <summary>
        /// Privilege areas as CurrentUserSettings.GetCurrentUserPriv numbers them.
        /// </summary>
        public enum sections { Reporting = 8 }
        public enum enumPrivilege { DataImportManagement = 18 }
        public enum CurrentUserPrivLevels { CommendationDetailMaintenance = 10 }

        #endregion

        #region session

        /// <summary>
        /// A new struct is returned on each access. It holds no data: each property reads the
        /// session, the building specs or the current user settings again when used, so nothing is
        /// cached across calls.
        /// </summary>
        private static SessionValues Session => new SessionValues();

        /// <summary>
        /// Reads the session values the helpers use.
        /// </summary>
        private struct SessionValues
        {
            /// <summary>
            /// The year text goes to the table-name helpers and the thread-safe overloads. A
            /// missing session key gives "" here and 0 for YearAsOfFall, since Convert maps null to
            /// those.
            /// </summary>
            public string YearXXYY => Convert.ToString(HttpContext.Current.Session["currentSQLYear"]);
            public short YearAsOfFall => Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            /// <summary>
            /// The current building's lic_Number, converted to int; this is the building the
            /// per-building tables and settings are chosen by.
            /// </summary>
            public int DbBuildingNumber => Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            public int UserID => CurrentUserSettings.GetCurrentUserSettings().UserID;
            public string UserName => CurrentUserSettings.GetCurrentUserSettings().UserName;
        }

        private static MySqlConnection NewConnection()
        {
            return new MySqlConnection(DataAccess.ConnectionString());
        }

        #endregion

        #region preferences

        /// <summary>
        /// The signed-in user's preference for the session's school year (Preferences row of the
        /// user and the year as of spring); the default when not saved.
        /// </summary>
        public static string LoadPreference(string key, string defaultValue)
        {
            // Preference rows are keyed by spring year, so a session in fall year 2023 reads the
            // 2024 row.
            return LoadPreference(Session.YearAsOfFall + 1, key, defaultValue);
        }

        public static bool LoadPreference(string key, bool defaultValue)
        {
            // The bool default is passed down as "True" or "False". A stored value that does not
            // parse as a bool also falls back to the default.
            return bool.TryParse(LoadPreference(key, defaultValue.ToString()), out bool b) ? b : defaultValue;
        }

        public static string LoadPreference(int yearAsOfSpring, string key, string defaultValue)
        {
            using (var conn = NewConnection())
                return LoadKeyValueFromPreference(yearAsOfSpring, Session.UserID, key, defaultValue, conn);
        }

        public static void SavePreference(string key, string value)
        {
            SavePreference(Session.YearAsOfFall + 1, key, value);
        }

        public static void SavePreference(string key, bool value)
        {
            // Saves "True" or "False", the form that LoadPreference(key, bool) parses back.
            SavePreference(key, value.ToString());
        }

        public static void SavePreference(int yearAsOfSpring, string key, string value)
        {
            using (var conn = NewConnection())
                SaveKeyValueToPreference(yearAsOfSpring, Session.UserID, key, value, Session.UserName, null, conn);
        }

        /// <summary>
        /// A district preference (user -1) of the office, read by the teacher application.
        /// </summary>
        public static string LoadOfficePreferenceFromTeacher(string key, string defaultValue)
        {
            // Year 0 and user -1 are passed instead of session values, so the result does not
            // depend on the session's year or user.
            using (var conn = NewConnection())
                return LoadKeyValueFromPreference(0, -1, key, defaultValue, conn);
        }

        /// <summary>
        /// A teacher's preference (PreferencesTeacher: key, teacher, building, year as of spring).
        /// </summary>
        public static string LoadPreferenceTeacher(string key, string defaultValue, int teacherNumber, string buildingNumber, int yearAsOfFall)
        {
            // Parameters named yearAsOfFall are turned into the spring year (+1) to match
            // YearAsOfSpring. LIMIT 1 returns a single row. With no row the default comes back; a
            // NULL Value comes back as "".
            var cmd = new MySqlCommand("SELECT Value FROM " + SqlTableDefinitions_Thread_Safe.Table_PreferencesTeacher +
                " WHERE PreferenceKey = @k AND TeacherNumber = @t AND BuildingNumber = @b AND YearAsOfSpring = @y LIMIT 1;");
            cmd.Parameters.AddWithValue("@k", key);
            cmd.Parameters.AddWithValue("@t", teacherNumber);
            cmd.Parameters.AddWithValue("@b", buildingNumber);
            cmd.Parameters.AddWithValue("@y", yearAsOfFall + 1);
            DataTable dt = DataAccess.RunQueryCommandwithDataTable(cmd);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : defaultValue;
        }

        public static bool LoadPreferenceTeacher(string key, bool defaultValue, int teacherNumber, string buildingNumber, int yearAsOfFall)
        {
            return bool.TryParse(LoadPreferenceTeacher(key, defaultValue.ToString(), teacherNumber, buildingNumber, yearAsOfFall), out bool b) ? b : defaultValue;
        }

        public static void SavePreferenceTeacher(string key, string value, int teacherNumber, string buildingNumber, int yearAsOfFall)
        {
            // REPLACE INTO overwrites a row with the same unique key instead of failing.
            // UpdateDate is set by the server, and a null value is stored as "".
            var cmd = new MySqlCommand("REPLACE INTO " + SqlTableDefinitions_Thread_Safe.Table_PreferencesTeacher +
                " (PreferenceKey, TeacherNumber, BuildingNumber, YearAsOfSpring, Value, UpdateDate) VALUES (@k, @t, @b, @y, @v, NOW());");
            cmd.Parameters.AddWithValue("@k", key);
            cmd.Parameters.AddWithValue("@t", teacherNumber);
            cmd.Parameters.AddWithValue("@b", buildingNumber);
            cmd.Parameters.AddWithValue("@y", yearAsOfFall + 1);
            cmd.Parameters.AddWithValue("@v", value ?? "");
            DataAccess.SendMySQLCommand(cmd);
        }

        public static void SavePreferenceTeacher(string key, bool value, int teacherNumber, string buildingNumber, int yearAsOfFall)
        {
            SavePreferenceTeacher(key, value.ToString(), teacherNumber, buildingNumber, yearAsOfFall);
        }

        #endregion

        #region school year, days, buildings

        /// <summary>
        /// The session's school year as "2023-2024".
        /// </summary>
        public static string GetTwoPartSchoolYear()
        {
            short fall = Session.YearAsOfFall;
            return fall + "-" + (fall + 1);
        }

        /// <summary>
        /// The graduation year (spring) of a student now in the grade: a senior (12) graduates in
        /// the spring of the session's year.
        /// </summary>
        public static int CalculateGraduationYear(int grade)
        {
            // For a session in fall year 2023 and grade 10: 2023 + 1 + (12 - 10) = 2026.
            // Kindergarten (0) gives 2036.
            return Session.YearAsOfFall + 1 + (12 - grade);
        }

        /// <summary>
        /// Graduation years from this year's seniors to this year's kindergarten (column GradYear).
        /// </summary>
        public static DataTable LoadGraduationYears()
        {
            var dt = new DataTable();
            dt.Columns.Add("GradYear", typeof(int));
            // Gives 13 rows from grade 12 down to 0, so the earliest graduation year comes first.
            for (int grade = 12; grade >= 0; grade--) dt.Rows.Add(CalculateGraduationYear(grade));
            return dt;
        }

        public static DataTable LoadAdminSettings()
        {
            return LoadAdminSettings(Session.DbBuildingNumber);
        }

        public static DataTable LoadAdminSettings(int dbBuildingNumber)
        {
            using (var conn = NewConnection())
                return LoadAdminSettings(dbBuildingNumber, Session.YearXXYY, conn);
        }

        public static DataTable LoadDays()
        {
            using (var conn = NewConnection())
                return LoadDays(Session.YearXXYY, conn);
        }

        public static DataTable LoadDaysAll()
        {
            using (var conn = NewConnection())
                return LoadDaysAll(Session.YearXXYY, conn);
        }

        public static DataTable LoadDaysByBuilding(int dbBuildingNumber, string yearXXYY)
        {
            using (var conn = NewConnection())
                return LoadDaysByBuilding(dbBuildingNumber, yearXXYY, conn);
        }

        /// <summary>
        /// The building's school days of the summer school part of the year: days after the
        /// district's last school day.
        /// </summary>
        public static DataTable LoadSummerSchoolDaysAllGradesByBuilding(int dbBuildingNumber, string yearXXYY)
        {
            using (var conn = NewConnection())
            {
                // The days come from the building's calendar, but the cutoff is the district's
                // last day. Clone copies only the columns, and ImportRow keeps the qualifying rows
                // in their original order. A day numbered at or below the district's last day is
                // left out.
                DataTable days = LoadDaysByBuilding(dbBuildingNumber, yearXXYY, conn);
                short last = GetLastDayOfSchoolYear_District_DayNumber(conn, yearXXYY);
                DataTable result = days.Clone();
                foreach (DataRow r in days.Rows)
                    if (Convert.ToInt32(r["DayNumber"]) > last) result.ImportRow(r);
                return result;
            }
        }

        public static int FindClosestDayNumber(string date, bool goForward)
        {
            using (var conn = NewConnection())
                return FindClosestDayNumber(date, Session.YearXXYY, goForward, conn);
        }

        public static int FindClosestDayNumber(string date)
        {
            // Searches forward by default.
            return FindClosestDayNumber(date, true);
        }

        public static short GetFirstDayOfSchool_DayNumber()
        {
            using (var conn = NewConnection())
                return GetFirstDayOfSchoolYear_District_DayNumber(conn, Session.YearXXYY);
        }

        public static short GetLastDayOfSchool_DayNumber()
        {
            using (var conn = NewConnection())
                return GetLastDayOfSchoolYear_District_DayNumber(conn, Session.YearXXYY);
        }

        /// <summary>
        /// Date (M/d/yyyy) of the district's first school day of the year; false when the year has
        /// no first day or it has no date.
        /// </summary>
        public static bool GetFirstDayOfSchool_DateAsString(string yearXXYY, out string date)
        {
            date = "";
            using (var conn = NewConnection())
            {
                short first = GetFirstDayOfSchoolYear_District_DayNumber(conn, yearXXYY);
                // A day number of 0 or less is taken to mean there is no first day.
                if (first <= 0) return false;
                // DataTable.Select filter text; the day number is a short, so the filter holds
                // digits only.
                DataRow row = LoadDaysAll(yearXXYY, conn).Select("DayNumber = " + first).FirstOrDefault();
                if (row == null || row["DayDate"] == DBNull.Value) return false;
                date = Convert.ToDateTime(row["DayDate"]).ToString("M/d/yyyy");
                return true;
            }
        }

        /// <summary>
        /// True when today is after the district's last school day of the session's year and the
        /// next school year's data exists (the time to prepare the next year).
        /// </summary>
        public static bool IsPastLastDayOfSchoolAndSchoolYearExists()
        {
            using (var conn = NewConnection())
            {
                string yearXXYY = Session.YearXXYY;
                short last = GetLastDayOfSchoolYear_District_DayNumber(conn, yearXXYY);
                DataRow row = LoadDaysAll(yearXXYY, conn).Select("DayNumber = " + last).FirstOrDefault();
                // The comparison is strict, so on the last school day itself the result is still
                // false. A missing day row or date also gives false, and then the next-year check
                // is skipped.
                bool past = row != null && row["DayDate"] != DBNull.Value && DateTime.Today > Convert.ToDateTime(row["DayDate"]);
                // The next school year is checked by fall year + 1.
                return past && SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist((short)(Session.YearAsOfFall + 1), conn);
            }
        }

        public static int GetLeaId(int yearAsOfFall)
        {
            using (var conn = NewConnection())
                return GetLeaId(conn, yearAsOfFall);
        }

        public static int GetLeaId(string yearXXYY)
        {
            using (var conn = NewConnection())
                return GetLeaId(conn, yearXXYY);
        }

        /// <summary>
        /// District number and name for the year (static_district row in force).
        /// </summary>
        public static string GetDistrictNumber(string yearXXYY)
        {
            return DistrictValue("DistrictNumber", yearXXYY);
        }

        public static string GetDistrictName(string yearXXYY)
        {
            return DistrictValue("DistrictName", yearXXYY);
        }

        private static string DistrictValue(string column, string yearXXYY)
        {
            // Picks the district row whose start and end fall years bracket the year, with a NULL
            // end counting as open. ORDER BY StartYearAsOfFall DESC prefers the latest start.
            // MySQL sorts NULL last in descending order, so a row with a NULL start is used only
            // when no dated row matches.
            var cmd = new MySqlCommand("SELECT " + column + " FROM static_district WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= @y) AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= @y) ORDER BY StartYearAsOfFall DESC LIMIT 1;");
            cmd.Parameters.AddWithValue("@y", YearAsOfFallFromXXYY(yearXXYY));
            DataTable dt = DataAccess.RunQueryCommandwithDataTable(cmd);
            // Returns "" when no district row matches; a NULL value also comes back as "".
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// The state school id and the name of a building of the session's year (static_buildings).
        /// </summary>
        public static int GetSchoolNumber(string buildingNumber)
        {
            using (var conn = NewConnection())
                return GetSchoolId(buildingNumber, conn, Session.YearXXYY);
        }

        public static string GetSchoolName(string buildingNumber)
        {
            // The building table of the session's year; "" is returned when the building has no
            // row.
            string table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", Session.YearXXYY);
            var cmd = new MySqlCommand("SELECT BuildingName FROM " + table + " WHERE BuildingNumber = @b LIMIT 1;");
            cmd.Parameters.AddWithValue("@b", buildingNumber);
            DataTable dt = DataAccess.RunQueryCommandwithDataTable(cmd);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        public static DataTable LoadStates()
        {
            return DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + SqlTableDefinitions_Thread_Safe.Table_Static_States + ";");
        }

        public static DataTable LoadCountries()
        {
            return DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + SqlTableDefinitions_Thread_Safe.Table_Static_Countries + ";");
        }

        public static DataTable LoadYearsInUSSchools()
        {
            return DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + SqlTableDefinitions_Thread_Safe.Table_Static_Years_In_US_Schools + ";");
        }

        /// <summary>
        /// Schools of the state list (static_RalvoBex_schools) for the year: all of them, or those
        /// of one LEA.
        /// </summary>
        public static DataTable LoadSchools_RalvoBex(string leaId, string yearAsOfFall)
        {
            // leaId "ALL" drops the WHERE clause and returns every school; any other value filters
            // on LEA_ID.
            string sql = "SELECT * FROM " + SqlTableDefinitions_Thread_Safe.Table_RalvoBex_Schools + (leaId == "ALL" ? "" : " WHERE LEA_ID = @lea") + " ORDER BY NameOfInstitution;";
            var cmd = new MySqlCommand(sql);
            cmd.Parameters.AddWithValue("@lea", leaId);
            return DataAccess.RunQueryCommandwithDataTable(cmd);
        }

        public static DataTable LoadSchools_RalvoBex_NE(string yearAsOfSpring)
        {
            return DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + SqlTableDefinitions_Thread_Safe.Table_RalvoBex_Schools_NE + " ORDER BY NameOfInstitution;");
        }

        public static DataTable LoadLeas_RalvoBex_NE(string yearAsOfSpring)
        {
            return DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + SqlTableDefinitions_Thread_Safe.Table_RalvoBex_LEAs + " ORDER BY NameOfInstitution;");
        }

        /// <summary>
        /// The buildings of the year (static_buildings).
        /// </summary>
        public static DataTable LoadStaticSchools(string yearXXYY)
        {
            return DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY) + " ORDER BY BuildingNumber;");
        }

        #endregion

        #region grades

        /// <summary>
        /// Grade of a student who graduates in the spring of gradYear (inverse of
        /// CalculateGraduationYear).
        /// </summary>
        public static int CalculateGradeLevel(int gradYear)
        {
            // For a session in fall year 2023 and graduation year 2026: 12 - (2026 - 2024) = 10.
            return 12 - (gradYear - (Session.YearAsOfFall + 1));
        }

        /// <summary>
        /// Privilege areas (CurrentUserSettings numbering) of the teacher applications.
        /// </summary>
        public static class AppNameForPrivileges { public const int AMS_LessonPlanner = 3; }

        /// <summary>
        /// Term flag columns of Sysinfo_GradeAcceptanceSettings and their term codes (ElsaVo.TL).
        /// </summary>
        private static readonly (string Column, int Term, int SchemeTermType)[] acceptanceTerms = {
            ("IsYearSemester", ElsaVo.TL.YEAR, ElsaVo.TT.YEAR), ("IsYearTrimester", ElsaVo.TL.YR_TRI_YEAR_ENDING, ElsaVo.TT.YR_TRI),
            ("IsSemester1", ElsaVo.TL.SEM1, ElsaVo.TT.SEM), ("IsSemester2", ElsaVo.TL.SEM2, ElsaVo.TT.SEM),
            ("IsQuarter1", ElsaVo.TL.QTR1, ElsaVo.TT.QTR), ("IsQuarter2", ElsaVo.TL.QTR2, ElsaVo.TT.QTR),
            ("IsQuarter3", ElsaVo.TL.QTR3, ElsaVo.TT.QTR), ("IsQuarter4", ElsaVo.TL.QTR4, ElsaVo.TT.QTR),
            ("IsTrimester1", ElsaVo.TL.TRI1, ElsaVo.TT.TRIMESTER), ("IsTrimester2", ElsaVo.TL.TRI2, ElsaVo.TT.TRIMESTER),
            ("IsTrimester3", ElsaVo.TL.TRI3, ElsaVo.TT.TRIMESTER),
            ("IsHex1", ElsaVo.TL.HEX1, ElsaVo.TT.HEX), ("IsHex2", ElsaVo.TL.HEX2, ElsaVo.TT.HEX), ("IsHex3", ElsaVo.TL.HEX3, ElsaVo.TT.HEX),
            ("IsHex4", ElsaVo.TL.HEX4, ElsaVo.TT.HEX), ("IsHex5", ElsaVo.TL.HEX5, ElsaVo.TT.HEX), ("IsHex6", ElsaVo.TL.HEX6, ElsaVo.TT.HEX),
            ("IsSummer", ElsaVo.TL.SUMR, ElsaVo.TT.SUMR) };

        /// <summary>
        /// The settings table is per year and per building. Only its first row is used, and null
        /// comes back when the table is empty.
        /// </summary>
        private static DataRow GradeAcceptanceSettings()
        {
            string table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_GradeAcceptanceSettings", Session.YearXXYY, Session.DbBuildingNumber);
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + table + ";");
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// Term codes (comma list) the office accepts standards grades for now: the terms checked
        /// in the building's grade acceptance settings when standards grades (IsGradesSB) are
        /// accepted; "" when none.
        /// </summary>
        public static string GetGradeAcceptanceAssessmentTermsSB()
        {
            DataRow row = GradeAcceptanceSettings();
            // With IsGradesSB off, nothing is returned even if terms are checked.
            if (row == null || !Convert.ToBoolean(row["IsGradesSB"])) return "";
            // Codes appear in the order of acceptanceTerms, not sorted by value.
            return string.Join(",", acceptanceTerms.Where(t => Convert.ToBoolean(row[t.Column])).Select(t => t.Term));
        }

        /// <summary>
        /// Grading schemes (comma list of static_gradingschemes ids) whose term type has a term
        /// checked in the building's grade acceptance settings; "" when none.
        /// </summary>
        public static string GetGradeAcceptanceGradingSchemeIDs()
        {
            DataRow row = GradeAcceptanceSettings();
            if (row == null) return "";
            // Several terms share one term type (all four quarters map to the quarter type), so
            // Distinct keeps one of each before the IN list is built. Unlike the SB method, this
            // one does not look at IsGradesSB.
            var termTypes = acceptanceTerms.Where(t => Convert.ToBoolean(row[t.Column])).Select(t => t.SchemeTermType).Distinct().ToList();
            if (termTypes.Count == 0) return "";
            // The IN list holds only the int term types from acceptanceTerms, so it is written
            // into the SQL text.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT GradingSchemeID FROM " + SqlTableDefinitions_Thread_Safe.Table_Static_GradingSchemes +
                " WHERE TermType IN (" + string.Join(",", termTypes) + ") ORDER BY GradingSchemeID;");
            return string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        #endregion

        #region new students

        /// <summary>
        /// The column names the Students insert may write. StuRefNum is in both lists and links a
        /// student row to its additional information row.
        /// </summary>
        private static readonly string[] newStudentColumns = {
            "StudentID", "StuRefNum", "LastName", "FirstName", "MiddleName", "SuffixName", "LockerNumber", "LockerCombination",
            "SocialSecurityNumber", "BusNumber", "Homeroom", "Homeroom2", "Grade", "Gender", "DateOfBirth", "BuildingNumber",
            "DbBuildingNumber", "AccountableBuilding", "AdultPriceGroupID", "EllExitDate", "EllPlacementDate", "Has504PlanDate",
            "Homeless", "IepDate", "IepValue", "IncludeInAttendance", "IsGifted", "IsHas504Plan", "IsInHonorRoll",
            "IsIncludeInStateReporting", "IsMember", "IsRanked", "IsSpecialConsiderations", "IsSpecialEducation", "IsTitle3",
            "KindergartenGroup", "LanguageISO", "LepPart", "MN_EconomicIndicator", "MN_TitleOneParticipation", "PrimaryDisability",
            "Race", "ResidentDistrict", "ResidentStatus", "SD_StatusStartDate", "SpecialEducationDate", "Transported",
            "UpdateDate", "UpdateUsername" };

        private static readonly string[] additionalInformationColumns = {
            "StuRefNum", "BirthCountry", "BirthSex", "BirthState", "Birthplace", "Comments", "EmailAddress", "EmailAddress2",
            "EntryDateDistrict", "EntryDateSchool", "EthnicityAsian", "EthnicityBlack", "EthnicityHispanic", "EthnicityIndian",
            "EthnicityPacificIslander", "EthnicityWhite", "GraduationDate", "ImmigrantDate", "ImmigrantFrom", "IsImmigrant",
            "LastSchoolAttended", "MarssAlternateID", "Migrant", "MigrantDate", "StateId", "StudentPassword", "UpdateDate", "Username" };

        /// <summary>
        /// The empty tables a new student is filled into: the Students columns (returned) and the
        /// additional information columns (additionalInformation), one row each per student.
        /// </summary>
        public static DataTable CreateStudentsDataTableToFillForNewStudentCreation(ref DataTable additionalInformation)
        {
            // Every column is typed object, so callers can store any value or leave DBNull. The
            // table passed in through the ref parameter is replaced, not reused.
            additionalInformation = new DataTable("AdditionalInformation");
            foreach (string c in additionalInformationColumns) additionalInformation.Columns.Add(c, typeof(object));
            var students = new DataTable("Students");
            foreach (string c in newStudentColumns) students.Columns.Add(c, typeof(object));
            return students;
        }

        /// <summary>
        /// Inserts each student row, with the additional information row of the same StuRefNum,
        /// into the Students table of the school year. Columns left empty (DBNull) are not written,
        /// so they take the table's defaults; with clearLeftovers what an earlier failed creation
        /// left for the StuRefNum is removed first.
        /// </summary>
        public static void InsertNewStudentFromDataTable(DataTable students, DataTable additionalInformation, string yearXXYY, bool clearLeftovers, MySqlConnection myConnection)
        {
            string table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            foreach (DataRow student in students.Rows)
            {
                string stuRefNum = Convert.ToString(student["StuRefNum"]);
                // Only non-empty cells become columns of the INSERT, so each student can get a
                // different column list.
                var values = new System.Collections.Generic.Dictionary<string, object>();
                foreach (DataColumn c in students.Columns)
                    if (student[c] != DBNull.Value && student[c] != null) values[c.ColumnName] = student[c];
                // The extra row is matched by StuRefNum text, and only the first match is used. A
                // Students value wins when both tables hold the column, as they do for StuRefNum
                // and UpdateDate.
                DataRow extra = additionalInformation?.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToString(r["StuRefNum"]) == stuRefNum);
                if (extra != null)
                    foreach (DataColumn c in additionalInformation.Columns)
                        if (!values.ContainsKey(c.ColumnName) && extra[c] != DBNull.Value && extra[c] != null) values[c.ColumnName] = extra[c];

                var commands = new System.Collections.Generic.List<MySqlCommand>();
                // The delete and the insert go out together in one SendMySQLCommands call, delete
                // first, so the old row with the same StuRefNum is gone before the insert.
                if (clearLeftovers)
                {
                    var delete = new MySqlCommand("DELETE FROM " + table + " WHERE StuRefNum = @s;");
                    delete.Parameters.AddWithValue("@s", stuRefNum);
                    commands.Add(delete);
                }
                // Columns are backquoted and values bound as @p0, @p1 and so on. Both the column
                // list and the parameter loop enumerate the same dictionary, so each name stays
                // paired with its value.
                var insert = new MySqlCommand("INSERT INTO " + table + " (" + string.Join(", ", values.Keys.Select(k => "`" + k + "`")) + ") VALUES (" +
                    string.Join(", ", values.Keys.Select((k, i) => "@p" + i)) + ");");
                int n = 0;
                foreach (var kv in values) insert.Parameters.AddWithValue("@p" + n++, kv.Value);
                commands.Add(insert);
                // One call per student; the result table is discarded.
                SolviVex.DataAccess_thread_safe.SendMySQLCommands(commands, myConnection, out DataTable _);
            }
        }

        #endregion

        #region state rules

        /// <summary>
        /// States whose state reporting goes through RalvoBex.
        /// </summary>
        public static bool IsRalvoBexState()
        {
            // The building's lic_State is compared exactly as stored, unlike Is_US_State_WI, which
            // trims and ignores case.
            string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
            return state == "NE" || state == "WI" || state == "MN";
        }

        /// <summary>
        /// States whose discipline is reported through RalvoBex (then edited in the state screens).
        /// </summary>
        public static bool IsRalvoBexDisciplineState()
        {
            // A subset of IsRalvoBexState: MN uses RalvoBex state reporting but is not a RalvoBex
            // discipline state.
            string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
            return state == "NE" || state == "WI";
        }

        public static bool IsGenderXState()
        {
            using (var conn = NewConnection())
                return IsShowGenderXForClient(conn);
        }

        public static bool Is_US_State_WI(string stateCode)
        {
            // Null gives false. The code is trimmed and upper-cased, so " wi " counts.
            return (stateCode ?? "").Trim().ToUpperInvariant() == "WI";
        }

        public static string GetWisconsinRalvoBexProfile()
        {
            using (var conn = NewConnection())
                return GetWisconsinRalvoBexProfile(conn, Session.YearXXYY);
        }

        /// <summary>
        /// ImplementationStatus of the RalvoBex integration of the session's year ("" when none).
        /// </summary>
        public static string GetRalsavioRalvoBexImplementationStatus()
        {
            string table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", Session.YearXXYY);
            // IFNULL turns a NULL status into "", and a missing vendor row also gives "".
            var cmd = new MySqlCommand("SELECT IFNULL(ImplementationStatus, '') FROM " + table + " WHERE VendorID = @v;");
            cmd.Parameters.AddWithValue("@v", (int)Vendors.RalvoBex);
            DataTable dt = DataAccess.RunQueryCommandwithDataTable(cmd);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        #endregion

        #region email

        public static SmtpClient New_SmtpClient()
        {
            using (var conn = NewConnection())
                return New_SmtpClient(Session.YearXXYY, Session.DbBuildingNumber, conn);
        }

        public static SmtpClient New_SmtpClient_AllowZenretixSendFromNoReply()
        {
            // The session's year and building are passed, with true as the last argument.
            using (var conn = NewConnection())
                return New_SmtpClient_AllowZenretixSendFromNoReply_No_Session(Session.YearXXYY, Session.DbBuildingNumber, conn, true);
        }

        /// <summary>
        /// Sends the message through the current building's SMTP settings.
        /// </summary>
        public static bool SendEmail(MailMessage msg, ref string errorMessage)
        {
            // Sends with the SMTP settings of the session's building and year, passing
            // "SysInfo_AdminInfo" as the table name. On failure the thread-safe method sets
            // errorMessage through the ref parameter.
            using (var conn = NewConnection())
                return Common_thread_safe.SendEmailByBuildingYear(msg, "SysInfo_AdminInfo", Session.YearXXYY, Session.DbBuildingNumber, conn, ref errorMessage);
        }

        public static string GetSenderDisplayName(short dbBuildingNumber)
        {
            using (var conn = NewConnection())
                return GetSenderDisplayName(dbBuildingNumber, conn);
        }

        /// <summary>
        /// A teacher's email signature (SysInfo_Teachers.EmailSignature of the year).
        /// </summary>
        public static string GetEmailSignatureTeacher(int teacherNumber, MySqlConnection myConnection)
        {
            // Uses the caller's connection, but the year still comes from the session; "" is
            // returned when the teacher has no row or no signature.
            string table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", Session.YearXXYY);
            var cmd = new MySqlCommand("SELECT IFNULL(EmailSignature, '') FROM " + table + " WHERE TeacherNumber = @t LIMIT 1;");
            cmd.Parameters.AddWithValue("@t", teacherNumber);
            DataTable dt = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(cmd, myConnection);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        #endregion

        #region SIF and RalvoBex events

        public static bool IsInterestingSifStudent(string stuRefNum)
        {
            using (var conn = NewConnection())
                return IsInterestingSifStudent(conn, stuRefNum, Session.YearXXYY);
        }

        public static void Insert_SIF_Event(string stuRefNum, string eventType, string objectType, string status, string comment)
        {
            using (var conn = NewConnection())
                Insert_SIF_Event(stuRefNum, eventType, objectType, status, comment, Session.YearAsOfFall, conn);
        }

        public static void Insert_SIF_Student_Schedule_Event(string stuRefNum, string eventType, string objectType, string status, string comment)
        {
            // Schedule events are stored exactly as student events are.
            Insert_SIF_Event(stuRefNum, eventType, objectType, status, comment);
        }

        public static void Insert_SIF_contact_Event(string famRefNum, string eventType, string objectType, string status, string comment)
        {
            InsertSifRow("FamRefNum", famRefNum, null, null, eventType, objectType, status, comment);
        }

        public static void Insert_SIF_Teacher_Event(string teacherNumber, string eventType, string objectType, string status, string comment)
        {
            InsertSifRow("TeacherNumber", teacherNumber, null, null, eventType, objectType, status, comment);
        }

        public static void Insert_SIF_Course_Event(string courseNum, string eventType, string objectType, string status, string comment)
        {
            InsertSifRow("CourseNum", courseNum, null, null, eventType, objectType, status, comment);
        }

        public static void Insert_SIF_Course_Section_Event(string courseNum, string sectionID, string eventType, string objectType, string status, string comment)
        {
            InsertSifRow("CourseNum", courseNum, "SectionID", sectionID, eventType, objectType, status, comment);
        }

        private static void InsertSifRow(string refColumn, string refValue, string refColumn2, string refValue2, string eventType, string objectType, string status, string comment)
        {
            // The reference column names are written into the SQL text. The second pair is added
            // only when refColumn2 is given, but @r2 is bound in every case. The building comes
            // from the current building specs and the year is the spring year.
            var cmd = new MySqlCommand("INSERT INTO " + SqlTableDefinitions_Thread_Safe.BaseTable_SIF_Events +
                " (BuildingNumber, " + refColumn + (refColumn2 != null ? ", " + refColumn2 : "") + ", YearAsOfSpring, EventType, ObjectType, Status, Comment, UpdateDate)" +
                " VALUES (@b, @r" + (refColumn2 != null ? ", @r2" : "") + ", @y, @e, @o, @s, @c, NOW());");
            cmd.Parameters.AddWithValue("@b", Lic_Specs.CurrentBuildingSpecs().lic_Number);
            cmd.Parameters.AddWithValue("@r", refValue ?? "");
            cmd.Parameters.AddWithValue("@r2", refValue2 ?? "");
            cmd.Parameters.AddWithValue("@y", Session.YearAsOfFall + 1);
            cmd.Parameters.AddWithValue("@e", eventType ?? "");
            cmd.Parameters.AddWithValue("@o", objectType ?? "");
            cmd.Parameters.AddWithValue("@s", status ?? "");
            cmd.Parameters.AddWithValue("@c", comment ?? "");
            DataAccess.SendMySQLCommand(cmd);
        }

        /// <summary>
        /// Queues a student change for the RalvoBex agent (RalvoBex_Events, logged by the user).
        /// </summary>
        public static void Insert_RalvoBex_Event(string stuRefNum, string eventType, string resourceType, string status, string comment)
        {
            // The event is logged under the session's user name, with the spring year of the
            // session. Null texts other than stuRefNum are stored as "".
            var cmd = new MySqlCommand("INSERT INTO RalvoBex_Events (EventType, ResourceType, StuRefNum, YearAsOfSpring, Status, CommentWhenLogged, UpdateUser, UpdateDate) " +
                "VALUES (@e, @r, @s, @y, @st, @c, @u, NOW());");
            cmd.Parameters.AddWithValue("@e", eventType ?? "");
            cmd.Parameters.AddWithValue("@r", resourceType ?? "");
            cmd.Parameters.AddWithValue("@s", stuRefNum);
            cmd.Parameters.AddWithValue("@y", Session.YearAsOfFall + 1);
            cmd.Parameters.AddWithValue("@st", status ?? "");
            cmd.Parameters.AddWithValue("@c", comment ?? "");
            cmd.Parameters.AddWithValue("@u", Session.UserName ?? "");
            DataAccess.SendMySQLCommand(cmd);
        }

        /// <summary>
        /// As above for a resource of one database building; the building is put in the comment.
        /// </summary>
        public static void Insert_RalvoBex_Event(string stuRefNum, string eventType, string resourceType, string status, string dbBuildingNumber, string comment)
        {
            // Differs from the five-string overload only by the extra dbBuildingNumber before
            // comment, so the argument order decides which overload runs. For building 3 and
            // comment "x", "Building 3: x" is logged.
            Insert_RalvoBex_Event(stuRefNum, eventType, resourceType, status, "Building " + dbBuildingNumber + ": " + comment);
        }

        #endregion

        #region requests

        /// <summary>
        /// True when the request comes from a phone or tablet browser.
        /// </summary>
        public static bool DetermineMobile()
        {
            HttpRequest request = HttpContext.Current.Request;
            // The browser capability flag is checked first. The user-agent substrings catch
            // devices it misses; "ipad" and "android" also make tablets count as mobile.
            if (request.Browser != null && request.Browser.IsMobileDevice) return true;
            string agent = (request.UserAgent ?? "").ToLowerInvariant();
            return new[] { "iphone", "ipad", "android", "mobile", "blackberry", "windows phone" }.Any(agent.Contains);
        }

        /// <summary>
        /// Sends Session["ExportFileDataTable"] to the browser as the file
        /// Session["ExportFileName"]: first the Session["ExportFileHeaderRowCount"] title rows (their
        /// first cell), then, when the delimiter is not empty, the column names, then the rows with
        /// Session["ExportFileDelimiter"] between the cells.
        /// </summary>
        public static void ExportFile_To_Text()
        {
            // The delimiter decides both flags. Column names are written whenever there is a
            // delimiter, and quoting happens only for a comma. So a tab gives names without
            // quoting, and an empty delimiter gives neither.
            string delimiter = Convert.ToString(HttpContext.Current.Session["ExportFileDelimiter"]) ?? "";
            ExportFile_To_Text(delimiter != "", delimiter == ",");
        }

        public static void ExportFile_To_Text(bool includeColumnNames, bool quoteValues)
        {
            var session = HttpContext.Current.Session;
            var dt = (DataTable)session["ExportFileDataTable"];
            string fileName = Convert.ToString(session["ExportFileName"]);
            string delimiter = Convert.ToString(session["ExportFileDelimiter"]) ?? "";
            // A missing or non-numeric count leaves headerRows at 0.
            int.TryParse(Convert.ToString(session["ExportFileHeaderRowCount"]), out int headerRows);
            WriteFile(BuildText(dt, delimiter, headerRows, includeColumnNames, quoteValues), fileName);
        }

        public static void ExportDataTable_To_Text(ref DataTable dt, ref string FileName, string Delimiter)
        {
            // Applies the same delimiter rules as the session form, with no title rows.
            WriteFile(BuildText(dt, Delimiter ?? "", 0, (Delimiter ?? "") != "", Delimiter == ","), FileName);
        }

        /// <summary>
        /// The text of an export (see ExportFile_To_Text).
        /// </summary>
        public static string BuildText(DataTable dt, string delimiter, int headerRows, bool includeColumnNames, bool quoteValues)
        {
            // Quotes a cell only when quoteValues is on and the cell holds the delimiter, a double
            // quote or a newline. Inner quotes are doubled, so a"b becomes "a""b". Null and DBNull
            // give an empty cell.
            string Cell(object v)
            {
                string s = v == null || v == DBNull.Value ? "" : v.ToString();
                if (quoteValues && (s.Contains(delimiter) || s.Contains("\"") || s.Contains("\n")))
                    s = "\"" + s.Replace("\"", "\"\"") + "\"";
                return s;
            }
            var sb = new StringBuilder();
            // Title rows are the first headerRows data rows, and only their first cell is written,
            // without quoting. If headerRows exceeds the row count, every row becomes a title.
            for (int i = 0; i < headerRows && i < dt.Rows.Count; i++)
                sb.Append(dt.Rows[i][0]).Append("\r\n");
            if (includeColumnNames)
                sb.Append(string.Join(delimiter, dt.Columns.Cast<DataColumn>().Select(c => Cell(c.ColumnName)))).Append("\r\n");
            // The data loop starts after the title rows, so those rows are not written twice. Each
            // line ends with CRLF.
            for (int i = headerRows; i < dt.Rows.Count; i++)
                sb.Append(string.Join(delimiter, dt.Rows[i].ItemArray.Select(Cell))).Append("\r\n");
            return sb.ToString();
        }

        private static void WriteFile(string text, string fileName)
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = "text/plain";
            // Quotes are stripped from the name so the header stays well-formed, and a null name
            // becomes "export.txt".
            response.AddHeader("Content-Disposition", "attachment; filename=\"" + (fileName ?? "export.txt").Replace("\"", "") + "\"");
            response.Write(text);
            response.Flush();
            // In ASP.NET, Response.End stops the request by raising ThreadAbortException, so code
            // after the export call in the calling page does not run.
            response.End();
        }

        #endregion
    }
}
