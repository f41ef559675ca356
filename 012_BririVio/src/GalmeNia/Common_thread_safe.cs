using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MySql.Data.MySqlClient;
using SolviVex;

namespace GalmeNia
{
    /// <summary>
    /// Helpers shared by every application that take what they need (connection, school year,
    /// building) as arguments and never read the session. PrireTia.Common adds the session-based
    /// forms on top of this class.
    /// </summary>
    public class Common_thread_safe : Common_thread_safe_RefForms
    {
        #region constants and enums

        /// <summary>
        /// An SMTP connection is closed and opened again after this many messages, so that the
        /// mail server does not drop it.
        /// </summary>
        public const int MAX_MESSAGES_PER_CONNECTION = 50;

        /// <summary>
        /// VendorID values of the Integrations table (see ExportUtilities_thread_safe.Vendors).
        /// </summary>
        public enum ExternalApiVendorsList { RalvoBex = 5 }
        public enum vendor { RalvoBex = 5 }
        public enum INTEGRATION_VENDOR_IDs { RalvoBex = 5, MN_RalvoBex_Modernization = 5 }
        public enum WisconsinDataGatewayVendorTypes { Maintenance = 5 }

        /// <summary>
        /// Values of SchoolSpecsData.lic_StateRpting.
        /// </summary>
        public enum lic_StateRptng : short { NONE = 0, MINNESOTA = 1, WISCONSIN = 5, NEBRASKA = 6 }

        public enum CustomFieldsDataType
        {
            Alphanumeric_25_or_less = 1,
            Date = 2,
            Dropdown05 = 3,
            Dropdown12 = 4
        }

        public enum TableName : short { Presets = 1 }
        public enum LoggingCommunicationDisplayType : short { Discipline = 1 }
        public enum ModuleNamesUsedWithSecuritySystem { StudentTranscripts_EditTrans = 1 }

        #endregion

        #region strings

        /// <summary>
        /// Makes user text safe to place between single quotes in SQL and to show: a quote becomes
        /// the apostrophe ’, double quotes, backslashes and control characters are removed, blanks
        /// around the text trimmed. null gives "".
        /// </summary>
        public static string StringCleaner(string inputString)
        {
            if (inputString == null) return "";
            var sb = new StringBuilder(inputString.Length);
            foreach (char c in inputString)
            {
                if (c == '\'') sb.Append('\u2019');
                else if (c == '"' || c == '\\' || (char.IsControl(c) && c != '\r' && c != '\n' && c != '\t')) continue;
                else sb.Append(c);
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Escapes a value for a DataTable.Select string literal (quotes doubled).
        /// </summary>
        public static string CleanDataTableSelectLiterals(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Escapes a value for a LIKE pattern of DataTable.Select: the wildcard characters and
        /// brackets are put in brackets, quotes doubled.
        /// </summary>
        public static string EscapeLikeValue_forDTSelect(string value)
        {
            var sb = new StringBuilder();
            foreach (char c in value ?? "")
            {
                if (c == '*' || c == '%' || c == '[' || c == ']') sb.Append('[').Append(c).Append(']');
                else if (c == '\'') sb.Append("''");
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Replaces accented letters by their plain letters and drops every other non-ASCII character.
        /// </summary>
        public static string StripForeignChars(string input)
        {
            if (string.IsNullOrEmpty(input)) return input ?? "";
            var sb = new StringBuilder();
            foreach (char c in input.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark) continue;
                if (c < 128) sb.Append(c);
            }
            return sb.ToString();
        }

        public static int NumberOfOccurrencesOfString(string text, string search)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(search)) return 0;
            int count = 0, pos = 0;
            while ((pos = text.IndexOf(search, pos, StringComparison.Ordinal)) >= 0) { count++; pos += search.Length; }
            return count;
        }

        public static bool ArrayContainsValue(string[] array, string value)
        {
            return array != null && array.Contains(value);
        }

        /// <summary>
        /// Removes the characters a file name may not hold.
        /// </summary>
        public static string CleanFileName(string fileName)
        {
            var invalid = Path.GetInvalidFileNameChars();
            return new string((fileName ?? "").Where(c => !invalid.Contains(c)).ToArray()).Trim();
        }

        /// <summary>
        /// A database, table or column name may hold letters, digits, '_' and '$' only. The
        /// characters found that are not allowed are returned in invalidCharacters.
        /// </summary>
        public static bool IsValidIdentifierName(string name, out string invalidCharacters)
        {
            invalidCharacters = new string((name ?? "").Where(c => !(char.IsLetterOrDigit(c) && c < 128) && c != '_' && c != '$').Distinct().ToArray());
            return !string.IsNullOrEmpty(name) && invalidCharacters.Length == 0;
        }

        /// <summary>
        /// Removes script and style blocks, event handler attributes and javascript: links from
        /// html typed in a rich text editor.
        /// </summary>
        public static string SanitizeRadEditorHtml(string html)
        {
            if (string.IsNullOrEmpty(html)) return "";
            string s = Regex.Replace(html, @"<\s*(script|style|iframe|object|embed)\b[^>]*>.*?<\s*/\s*\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            s = Regex.Replace(s, @"<\s*/?\s*(script|style|iframe|object|embed)\b[^>]*>", "", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\s+on[a-z]+\s*=\s*(""[^""]*""|'[^']*'|[^\s>]+)", "", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"(href|src)\s*=\s*([""']?)\s*javascript:[^""'>]*\2", "$1=\"#\"", RegexOptions.IgnoreCase);
            return s.Trim();
        }

        /// <summary>
        /// The selected values of the list joined by the separator.
        /// </summary>
        public static string GetRadMultiSelectValuesString(Telerik.Web.UI.RadMultiSelect list, string separator)
        {
            return string.Join(separator, list.Items.Where(i => i.Selected).Select(i => i.Value));
        }

        /// <summary>
        /// The texts of the selected items, each between the quote given, joined by the separator
        /// (e.g. "'12','14'" for an SQL IN list).
        /// </summary>
        public static string GetRadMultiSelectText(Telerik.Web.UI.RadMultiSelect list, string separator, string quote)
        {
            return string.Join(separator, list.Items.Where(i => i.Selected).Select(i => quote + i.Text + quote));
        }

        #endregion

        #region email

        private static readonly Regex emailRegex = new Regex(@"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z]{2,}$", RegexOptions.Compiled);

        public static bool IsValidEmailAddress(string email)
        {
            return !string.IsNullOrWhiteSpace(email) && emailRegex.IsMatch(email.Trim());
        }

        /// <summary>
        /// Same test as IsValidEmailAddress; used on submitted contact addresses.
        /// </summary>
        public static bool CheckEmail(string email)
        {
            return IsValidEmailAddress(email);
        }

        /// <summary>
        /// The visible text of an email body: html tags and entities removed when it is html,
        /// blanks collapsed.
        /// </summary>
        public static string EmailTextForBlankCheck(string body, bool isHtml)
        {
            string s = body ?? "";
            if (isHtml)
            {
                s = Regex.Replace(s, @"<[^>]*>", " ");
                s = WebUtility.HtmlDecode(s);
            }
            return Regex.Replace(s, @"\s+", " ").Trim();
        }

        /// <summary>
        /// The sources of the images a body holds; an image only message is not blank.
        /// </summary>
        public static string EmailImageKeys(string body)
        {
            var keys = Regex.Matches(body ?? "", @"<img[^>]*src\s*=\s*[""']([^""']*)[""']", RegexOptions.IgnoreCase)
                .Cast<Match>().Select(m => m.Groups[1].Value);
            return string.Join("|", keys);
        }

        /// <summary>
        /// True when the body holds nothing but the sender's signature: no text and no images
        /// beyond those of the signature.
        /// </summary>
        public static bool IsEmailBodyBlank(string body, bool isHtml, string signature)
        {
            string text = EmailTextForBlankCheck(body, isHtml);
            string sig = EmailTextForBlankCheck(signature, true);
            if (sig.Length > 0) text = text.Replace(sig, "").Trim();
            string images = EmailImageKeys(body);
            string sigImages = EmailImageKeys(signature);
            return text.Length == 0 && (images.Length == 0 || images == sigImages);
        }

        /// <summary>
        /// Admin settings row (SysInfo_AdminInfo) of a building for a school year.
        /// </summary>
        public static DataTable LoadAdminSettings(int dbBuildingNumber, string yearXXYY, MySqlConnection myConnection)
        {
            string table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, dbBuildingNumber);
            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + table + ";", myConnection);
        }

        /// <summary>
        /// Builds an SmtpClient from the admin settings of the building (building 0 when the
        /// building has no server set). The appSettings SMTP_servername overrides the stored server.
        /// </summary>
        public static SmtpClient New_SmtpClient(string yearXXYY, int dbBuildingNumber, MySqlConnection myConnection)
        {
            DataRow row = GetSmtpSettingsRow(yearXXYY, dbBuildingNumber, myConnection);
            return BuildSmtpClient(row);
        }

        /// <summary>
        /// As New_SmtpClient; when the district has no SMTP server set and allowNoReply is true,
        /// the server of the appSettings (SMTP_servername) is used to send from the no-reply address.
        /// </summary>
        public static SmtpClient New_SmtpClient_AllowZenretixSendFromNoReply_No_Session(string yearXXYY, int dbBuildingNumber, MySqlConnection myConnection, bool allowNoReply)
        {
            DataRow row = GetSmtpSettingsRow(yearXXYY, dbBuildingNumber, myConnection);
            if ((row == null || row["SmtpServer"].ToString() == "") && !allowNoReply) return null;
            return BuildSmtpClient(row);
        }

        /// <summary>
        /// SmtpClient of the district (building 0) for the current school year.
        /// </summary>
        public static SmtpClient New_Latest_district_SmtpClient(MySqlConnection myConnection)
        {
            GetCurrentYearVars(out string yearXXYY, out short _, myConnection);
            return New_SmtpClient(yearXXYY, 0, myConnection);
        }

        private static DataRow GetSmtpSettingsRow(string yearXXYY, int dbBuildingNumber, MySqlConnection myConnection)
        {
            DataTable dt = LoadAdminSettings(dbBuildingNumber, yearXXYY, myConnection);
            if ((dt.Rows.Count == 0 || dt.Rows[0]["SmtpServer"].ToString() == "") && dbBuildingNumber != 0)
                dt = LoadAdminSettings(0, yearXXYY, myConnection);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        private static SmtpClient BuildSmtpClient(DataRow row)
        {
            string server = ConfigurationManager.AppSettings["SMTP_servername"];
            var client = new SmtpClient();
            if (!string.IsNullOrEmpty(server))
            {
                client.Host = server;
                if (int.TryParse(ConfigurationManager.AppSettings["SMTP_port"], out int port)) client.Port = port;
                return client;
            }
            if (row == null) return client;
            string host = row["SmtpServer"].ToString();
            int colon = host.LastIndexOf(':');
            if (colon > 0 && int.TryParse(host.Substring(colon + 1), out int p)) { client.Port = p; host = host.Substring(0, colon); }
            client.Host = host;
            client.EnableSsl = row.Table.Columns.Contains("IsSMTP_SSL") && Convert.ToBoolean(row["IsSMTP_SSL"] == DBNull.Value ? 0 : row["IsSMTP_SSL"]);
            if (row.Table.Columns.Contains("IsSMTP_Authentication") && Convert.ToBoolean(row["IsSMTP_Authentication"] == DBNull.Value ? 0 : row["IsSMTP_Authentication"]))
                client.Credentials = new NetworkCredential(row["SMTP_AuthUsername"].ToString(), row["SMTP_AuthPassword"].ToString());
            return client;
        }

        /// <summary>
        /// Sends the message; on failure the reason is returned in errorMessage and false.
        /// </summary>
        public static bool SendEmail(MailMessage msg, SmtpClient client, out string errorMessage)
        {
            errorMessage = "";
            try
            {
                client.Send(msg);
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : "");
                return false;
            }
        }

        /// <summary>
        /// Sends the message through the SMTP settings of the building for the school year.
        /// adminInfoLabel names the settings in the error text.
        /// </summary>
        public static bool SendEmailByBuildingYear(MailMessage msg, string adminInfoLabel, string yearXXYY, int dbBuildingNumber, MySqlConnection myConnection, out string errorMessage)
        {
            errorMessage = "";
            SmtpClient client;
            try
            {
                client = New_SmtpClient(yearXXYY, dbBuildingNumber, myConnection);
            }
            catch (Exception ex)
            {
                errorMessage = adminInfoLabel + ": " + ex.Message;
                return false;
            }
            if (string.IsNullOrEmpty(client.Host))
            {
                errorMessage = adminInfoLabel + ": no SMTP server is set.";
                return false;
            }
            using (client)
                return SendEmail(msg, client, out errorMessage);
        }

        /// <summary>
        /// Sends a log message to the address of appSettings LogMailTo through the district server
        /// of the current year. Failures are written to the log file, never thrown.
        /// </summary>
        public static void SendLogMail(string htmlBody)
        {
            string to = ConfigurationManager.AppSettings["LogMailTo"];
            if (!IsValidEmailAddress(to)) return;
            try
            {
                using (var conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
                using (var msg = new MailMessage(to, to, "Log", htmlBody) { IsBodyHtml = true })
                using (var client = New_Latest_district_SmtpClient(conn))
                    client.Send(msg);
            }
            catch (Exception ex)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
            }
        }

        /// <summary>
        /// Display name mail is sent under: SentFromDisplayName of the building, else of the district.
        /// </summary>
        public static string GetSenderDisplayName(short dbBuildingNumber, MySqlConnection myConnection)
        {
            GetCurrentYearVars(out string yearXXYY, out short _, myConnection);
            foreach (int b in new[] { (int)dbBuildingNumber, 0 })
            {
                DataTable dt = LoadAdminSettings(b, yearXXYY, myConnection);
                if (dt.Rows.Count > 0 && dt.Columns.Contains("SentFromDisplayName") && dt.Rows[0]["SentFromDisplayName"].ToString() != "")
                    return dt.Rows[0]["SentFromDisplayName"].ToString();
            }
            return "";
        }

        /// <summary>
        /// The office user's email signature (privs.EmailSignature); "" when none.
        /// </summary>
        public static string GetEmailSignatureOffice(int userRecordNumber, MySqlConnection myConnection)
        {
            var cmd = new MySqlCommand("SELECT EmailSignature FROM privs WHERE RecordNum = @id;");
            cmd.Parameters.AddWithValue("@id", userRecordNumber);
            DataTable dt = DataAccess_thread_safe.RunQueryCommandwithDataTable(cmd, myConnection);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// Keeps the buildings (rows with a DbBuildingNumber column) whose admin settings of the year
        /// hold an SMTP server.
        /// </summary>
        public static DataTable BuildingsWithSMTPsettings(DataTable buildings, string yearXXYY, MySqlConnection myConnection)
        {
            DataTable result = buildings.Clone();
            foreach (DataRow r in buildings.Rows)
            {
                int b = Convert.ToInt32(r["DbBuildingNumber"]);
                DataRow row = GetSmtpSettingsRow(yearXXYY, b, myConnection);
                if (row != null && row["SmtpServer"].ToString() != "") result.ImportRow(r);
            }
            return result;
        }

        #endregion

        #region dates

        private static DateTime? ParseDate(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return null;
            string v = value.Trim();
            string[] formats = { "M/d/yyyy", "M/d/yy", "yyyy-MM-dd", "yyyy-M-d", "M/d/yyyy h:mm:ss tt", "M/d/yyyy H:mm:ss", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd H:mm:ss", "MM/dd/yyyy HH:mm", "M/d/yyyy h:mm tt" };
            if (DateTime.TryParseExact(v, formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime d)) return d;
            if (DateTime.TryParse(v, CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            return null;
        }

        /// <summary>
        /// "m/d/yyyy" (or any date) to MySQL "yyyy-MM-dd"; "" when it is not a date.
        /// </summary>
        public static string ReformatDateForMySQL(string date)
        {
            DateTime? d = ParseDate(date);
            return d.HasValue ? d.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : "";
        }

        public static string ReformatDateForMySQL(DateTime date)
        {
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// As ReformatDateForMySQL; the value returned when it is not a date is given.
        /// </summary>
        public static string ReformatDateForMySQL(string date, string valueWhenInvalid)
        {
            string s = ReformatDateForMySQL(date);
            return s == "" ? valueWhenInvalid : s;
        }

        /// <summary>
        /// A month and year ("m/yyyy") to "yyyy-MM-00".
        /// </summary>
        public static string ReformatDateForMySQL_NoDay(string date)
        {
            var m = Regex.Match(date ?? "", @"^\s*(\d{1,2})[/-](\d{4})\s*$");
            if (m.Success) return m.Groups[2].Value + "-" + m.Groups[1].Value.PadLeft(2, '0') + "-00";
            DateTime? d = ParseDate(date);
            return d.HasValue ? d.Value.ToString("yyyy-MM-00", CultureInfo.InvariantCulture) : "";
        }

        /// <summary>
        /// A year alone to "yyyy-00-00".
        /// </summary>
        public static string ReformatDateForMySQL_NoDayOrMonth(string date)
        {
            var m = Regex.Match(date ?? "", @"(\d{4})");
            return m.Success ? m.Groups[1].Value + "-00-00" : "";
        }

        /// <summary>
        /// Date and time to MySQL "yyyy-MM-dd HH:mm:ss"; a time alone is put on today's date.
        /// "" when it is not a date.
        /// </summary>
        public static string ReformatDateTimeForMySQL(string dateTime)
        {
            DateTime? d = ParseDate(dateTime);
            return d.HasValue ? d.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : "";
        }

        /// <summary>
        /// A time typed by the user ("1:05 PM", "13:05") to the database form "HH:mm:ss"; "" when
        /// it is not a time.
        /// </summary>
        public static string ReformatSubmittedTimeToDatabaseTime(string time)
        {
            string[] formats = { "h:mm tt", "h:mmtt", "hh:mm tt", "h:mm:ss tt", "H:mm", "HH:mm", "H:mm:ss", "HH:mm:ss", "h tt", "htt" };
            if (DateTime.TryParseExact((time ?? "").Trim().ToUpperInvariant(), formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime d))
                return d.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            return "";
        }

        public static int CalculateAge(DateTime birthDate)
        {
            return CalculateAgeOnGivenDate(birthDate, DateTime.Today);
        }

        public static int CalculateAgeOnGivenDate(DateTime birthDate, DateTime onDate)
        {
            int age = onDate.Year - birthDate.Year;
            if (onDate.Month < birthDate.Month || (onDate.Month == birthDate.Month && onDate.Day < birthDate.Day)) age--;
            return age;
        }

        /// <summary>
        /// Fall year 2023 gives "23-24".
        /// </summary>
        public static string GetTwoPartSchoolYear_NoCentury(int yearAsOfSpring)
        {
            return string.Format("{0:00}-{1:00}", (yearAsOfSpring - 1) % 100, yearAsOfSpring % 100);
        }

        /// <summary>
        /// yearXXYY "2324" and a date: true when the date lies between July 1 2023 and June 30 2024.
        /// </summary>
        public static bool IsValidDateForSchoolYear(string yearXXYY, DateTime date)
        {
            int fall = YearAsOfFallFromXXYY(yearXXYY);
            return date >= new DateTime(fall, 7, 1) && date < new DateTime(fall + 1, 7, 1);
        }

        /// <summary>
        /// The four-digit fall year of a yearXXYY key ("2324" gives 2023).
        /// </summary>
        public static int YearAsOfFallFromXXYY(string yearXXYY)
        {
            return 2000 + Convert.ToInt32(yearXXYY.Substring(0, 2));
        }

        /// <summary>
        /// A school year given either as its key ("2324") or as its fall year ("2023") as the key.
        /// Four digits whose two halves are consecutive years are taken as a key.
        /// </summary>
        public static string NormalizeYearXXYY(string year)
        {
            if (year == null || year.Length != 4 || !year.All(char.IsDigit)) return year;
            int first = Convert.ToInt32(year.Substring(0, 2)), second = Convert.ToInt32(year.Substring(2, 2));
            return (first + 1) % 100 == second ? year : YearXXYYFromYearAsOfFall(Convert.ToInt32(year));
        }

        /// <summary>
        /// The yearXXYY key of a fall year (2023 gives "2324").
        /// </summary>
        public static string YearXXYYFromYearAsOfFall(int yearAsOfFall)
        {
            return string.Format("{0:00}{1:00}", yearAsOfFall % 100, (yearAsOfFall + 1) % 100);
        }

        /// <summary>
        /// A day name such as "Mon 9/5" holds a date; "Day 5" does not.
        /// </summary>
        public static bool DoesDayHaveADate(string dayName)
        {
            return Regex.IsMatch(dayName ?? "", @"\d{1,2}/\d{1,2}");
        }

        /// <summary>
        /// School years from firstYear up to lastYear (fall years), newest first: columns
        /// YearAsOfFall, YearXXYY and SchoolYear ("2023-2024").
        /// </summary>
        public static DataTable LoadSchoolYears(short lastYear, short firstYear)
        {
            var dt = new DataTable();
            dt.Columns.Add("YearAsOfFall", typeof(short));
            dt.Columns.Add("YearXXYY", typeof(string));
            dt.Columns.Add("SchoolYear", typeof(string));
            for (int y = lastYear; y >= firstYear; y--)
                dt.Rows.Add((short)y, YearXXYYFromYearAsOfFall(y), y + "-" + (y + 1));
            return dt;
        }

        #endregion

        #region school year, days and buildings

        /// <summary>
        /// The current school year: the year of today's date (a year starts July 1) when its tables
        /// exist, else the most recent year the database holds. Returns the key ("2324") and the
        /// fall year (2023).
        /// </summary>
        public static void GetCurrentYearVars(out string yearXXYY, out short yearAsOfFall, MySqlConnection myConnection)
        {
            DateTime today = DateTime.Today;
            int fall = today.Month >= 7 ? today.Year : today.Year - 1;
            List<string> years = GetDatabaseYears(myConnection);
            string key = YearXXYYFromYearAsOfFall(fall);
            if (years.Count > 0 && !years.Contains(key)) key = years.Last();
            yearXXYY = key;
            yearAsOfFall = (short)YearAsOfFallFromXXYY(key);
        }

        /// <summary>
        /// The yearXXYY keys that have a Nugget table, oldest first.
        /// </summary>
        private static List<string> GetDatabaseYears(MySqlConnection myConnection)
        {
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME LIKE '____\\_nugget';", myConnection);
            return dt.Rows.Cast<DataRow>().Select(r => r[0].ToString().Substring(0, 4))
                .Where(s => s.All(char.IsDigit)).OrderBy(s => Convert.ToInt32(s.Substring(0, 2))).ToList();
        }

        /// <summary>
        /// The client number of the most recent school year of the database, read through the
        /// licence; that year's key is returned in yearXXYY.
        /// </summary>
        public static string GetClientNumFromMostRecentDatabaseYear(out string yearXXYY, MySqlConnection myConnection)
        {
            List<string> years = GetDatabaseYears(myConnection);
            yearXXYY = years.Count > 0 ? years.Last() : "";
            if (yearXXYY == "") return "";
            return Lic_Specs_thread_safe.GetClientSpecs(yearXXYY, myConnection).lic_ClientNum.ToString();
        }

        /// <summary>
        /// The days of the school year that are school days (rows of DayNames with a date),
        /// ordered by day number.
        /// </summary>
        public static DataTable LoadDays(string yearXXYY, MySqlConnection myConnection)
        {
            string table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + table + " WHERE DayDate IS NOT NULL AND IFNULL(AttCode, 0) <> 3 ORDER BY DayNumber;", myConnection);
        }

        /// <summary>
        /// The school days of one building: the building's closed days (SysInfo_SpecialAtt code 3)
        /// are left out.
        /// </summary>
        public static DataTable LoadDaysByBuilding(int dbBuildingNumber, string yearXXYY, MySqlConnection myConnection)
        {
            string table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            var cmd = new MySqlCommand("SELECT d.* FROM " + table + " d LEFT JOIN SysInfo_SpecialAtt sa ON (sa.DayNumber = d.DayNumber AND sa.YearXXYY = @year AND sa.DbBuildingNumber = @bldg AND sa.GradeGroup = '') " +
                "WHERE d.DayDate IS NOT NULL AND IFNULL(sa.AttCode, IFNULL(d.AttCode, 0)) <> 3 ORDER BY d.DayNumber;");
            cmd.Parameters.AddWithValue("@year", yearXXYY);
            cmd.Parameters.AddWithValue("@bldg", dbBuildingNumber);
            return DataAccess_thread_safe.RunQueryCommandwithDataTable(cmd, myConnection);
        }

        /// <summary>
        /// All days with a date, closed days included.
        /// </summary>
        public static DataTable LoadDaysAll(string yearXXYY, MySqlConnection myConnection)
        {
            string table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + table + " WHERE DayDate IS NOT NULL ORDER BY DayNumber;", myConnection);
        }

        /// <summary>
        /// Every row of DayNames, undated ones too.
        /// </summary>
        public static DataTable LoadDaysAll_I_Mean_It(string yearXXYY, MySqlConnection myConnection)
        {
            string table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + table + " ORDER BY DayNumber;", myConnection);
        }

        /// <summary>
        /// The day number of the school day of the date; when the date is no school day, the next
        /// school day (goForward true) or the one before. 0 when there is none.
        /// </summary>
        public static int FindClosestDayNumber(string date, string yearXXYY, bool goForward, MySqlConnection myConnection)
        {
            return FindClosestDayNumber(date, LoadDays(yearXXYY, myConnection), goForward);
        }

        public static int FindClosestDayNumberByBuilding(string date, string yearXXYY, int dbBuildingNumber, bool goForward, MySqlConnection myConnection)
        {
            return FindClosestDayNumber(date, LoadDaysByBuilding(dbBuildingNumber, yearXXYY, myConnection), goForward);
        }

        /// <summary>
        /// The rule of FindClosestDayNumber on rows with DayNumber and DayDate.
        /// </summary>
        public static int FindClosestDayNumber(string date, DataTable days, bool goForward)
        {
            DateTime? d = ParseDate(date);
            if (!d.HasValue) return 0;
            var list = days.Rows.Cast<DataRow>().Where(r => r["DayDate"] != DBNull.Value)
                .Select(r => new { Num = Convert.ToInt32(r["DayNumber"]), Date = Convert.ToDateTime(r["DayDate"]).Date }).ToList();
            var exact = list.FirstOrDefault(x => x.Date == d.Value.Date);
            if (exact != null) return exact.Num;
            var pick = goForward
                ? list.Where(x => x.Date > d.Value.Date).OrderBy(x => x.Date).FirstOrDefault()
                : list.Where(x => x.Date < d.Value.Date).OrderByDescending(x => x.Date).FirstOrDefault();
            return pick != null ? pick.Num : 0;
        }

        public static short GetFirstDayOfSchoolYear_District_DayNumber(MySqlConnection myConnection, string yearXXYY)
        {
            short.TryParse(QuaneNia.Calendar.GetStartOfYearDayNumberForDistrict(myConnection, yearXXYY), out short n);
            return n;
        }

        public static short GetLastDayOfSchoolYear_District_DayNumber(MySqlConnection myConnection, string yearXXYY)
        {
            short.TryParse(QuaneNia.Calendar.GetEndOfYearDayNumberForDistrict(myConnection, yearXXYY), out short n);
            return n;
        }

        /// <summary>
        /// The state school id of the building for the year (static_buildings.SchoolId), 0 when none.
        /// </summary>
        public static int GetSchoolId(string buildingNumber, MySqlConnection myConnection, string yearXXYY)
        {
            string table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            var cmd = new MySqlCommand("SELECT IFNULL(SchoolId, 0) FROM " + table + " WHERE BuildingNumber = @b OR DbBuildingNumber = @b ORDER BY (BuildingNumber = @b) DESC LIMIT 1;");
            cmd.Parameters.AddWithValue("@b", buildingNumber);
            DataTable dt = DataAccess_thread_safe.RunQueryCommandwithDataTable(cmd, myConnection);
            return dt.Rows.Count > 0 && int.TryParse(dt.Rows[0][0].ToString(), out int id) ? id : 0;
        }

        /// <summary>
        /// The school responsible for the students of a database building: its own school id.
        /// </summary>
        public static int GetResponsibleSchoolId(string dbBuildingNumber, MySqlConnection myConnection, string yearXXYY)
        {
            return GetSchoolId(dbBuildingNumber, myConnection, yearXXYY);
        }

        /// <summary>
        /// MN school id: the row of schoolData (BuildingNumber, Grade and SchoolId columns where
        /// present) for the building and MARSS grade, else the building's school id. A state
        /// number below 10000 is the district part and is joined in front.
        /// </summary>
        public static int GetSchoolId_MN_Custom(long clientNumber, string dbBuildingNumber, string buildingNumber, string marssGrade, DataTable schoolData, MySqlConnection myConnection, string yearXXYY)
        {
            if (schoolData != null && schoolData.Columns.Contains("SchoolId"))
            {
                foreach (DataRow r in schoolData.Rows)
                {
                    bool bldg = !schoolData.Columns.Contains("BuildingNumber") || r["BuildingNumber"].ToString() == buildingNumber || r["BuildingNumber"].ToString() == dbBuildingNumber;
                    bool grade = !schoolData.Columns.Contains("Grade") || r["Grade"].ToString() == marssGrade || r["Grade"].ToString() == "";
                    if (bldg && grade && int.TryParse(r["SchoolId"].ToString(), out int sid) && sid > 0) return sid;
                }
            }
            int id = GetSchoolId(buildingNumber, myConnection, yearXXYY);
            return id != 0 ? id : GetSchoolId(dbBuildingNumber, myConnection, yearXXYY);
        }

        public static int GetSchoolId_MN_Custom(int clientNumber, string dbBuildingNumber, string buildingNumber, string marssGrade, DataTable schoolData, MySqlConnection myConnection, string yearXXYY)
        {
            return GetSchoolId_MN_Custom((long)clientNumber, dbBuildingNumber, buildingNumber, marssGrade, schoolData, myConnection, yearXXYY);
        }

        /// <summary>
        /// MARSS grade of a grade: the MarssGrade column of the school data row of the grade, with
        /// the kindergarten group for kindergarten; else the grade padded to two digits.
        /// </summary>
        public static string GetMarssGradeFromGradeInfo(DataTable schoolData, string grade, string kindergartenGroup)
        {
            if (schoolData != null && schoolData.Columns.Contains("Grade") && schoolData.Columns.Contains("MarssGrade"))
            {
                foreach (DataRow r in schoolData.Rows)
                    if (r["Grade"].ToString() == grade) return r["MarssGrade"].ToString();
            }
            if (grade == "K" || grade == "KG" || grade == "00") return string.IsNullOrEmpty(kindergartenGroup) ? "KA" : kindergartenGroup;
            return int.TryParse(grade, out int g) ? g.ToString("00") : grade;
        }

        /// <summary>
        /// The LEA id of the district for the year (static_district.LeaId of the row in force).
        /// </summary>
        public static int GetLeaId(MySqlConnection myConnection, int yearAsOfFall)
        {
            var cmd = new MySqlCommand("SELECT LeaId FROM static_district WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= @y) AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= @y) ORDER BY StartYearAsOfFall DESC LIMIT 1;");
            cmd.Parameters.AddWithValue("@y", yearAsOfFall);
            DataTable dt = DataAccess_thread_safe.RunQueryCommandwithDataTable(cmd, myConnection);
            return dt.Rows.Count > 0 && int.TryParse(dt.Rows[0][0].ToString(), out int id) ? id : 0;
        }

        public static int GetLeaId(MySqlConnection myConnection, string yearXXYY)
        {
            return GetLeaId(myConnection, YearAsOfFallFromXXYY(NormalizeYearXXYY(yearXXYY)));
        }

        /// <summary>
        /// True when any student tag is defined for the year (SysInfo_Tags).
        /// </summary>
        public static bool isTagInUse(string yearXXYY, MySqlConnection myConnection)
        {
            string table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Tags", yearXXYY);
            try
            {
                return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT 1 FROM " + table + " LIMIT 1;", myConnection).Rows.Count > 0;
            }
            catch (MySqlException)
            {
                return false;
            }
        }

        #endregion

        #region preferences

        /// <summary>
        /// Value of a Preferences row (key, year as of spring, user record number); the default
        /// when there is none. The user who last saved it comes back in updateUsername.
        /// </summary>
        public static string LoadKeyValueFromPreference(int yearAsOfSpring, int userRecordNumber, string key, string defaultValue, MySqlConnection myConnection, out string updateUsername)
        {
            DataRow row = LoadPreferenceRow(yearAsOfSpring, userRecordNumber, key, myConnection);
            updateUsername = row != null ? row["UpdateUsername"].ToString() : "";
            return row != null ? row["Value"].ToString() : defaultValue;
        }

        public static string LoadKeyValueFromPreference(int yearAsOfSpring, int userRecordNumber, string key, string defaultValue, MySqlConnection myConnection)
        {
            return LoadKeyValueFromPreference(yearAsOfSpring, userRecordNumber, key, defaultValue, myConnection, out string _);
        }

        public static string LoadUpdateUsernameFromPreference(int yearAsOfSpring, int userRecordNumber, string key, string defaultValue, MySqlConnection myConnection)
        {
            DataRow row = LoadPreferenceRow(yearAsOfSpring, userRecordNumber, key, myConnection);
            return row != null ? row["UpdateUsername"].ToString() : "";
        }

        /// <summary>
        /// When the preference was last saved; DateTime.MinValue when never.
        /// </summary>
        public static DateTime LoadUpdateDateFromPreference(int yearAsOfSpring, int userRecordNumber, string key, string defaultValue, MySqlConnection myConnection)
        {
            DataRow row = LoadPreferenceRow(yearAsOfSpring, userRecordNumber, key, myConnection);
            return row != null && row["UpdateDate"] != DBNull.Value ? Convert.ToDateTime(row["UpdateDate"]) : DateTime.MinValue;
        }

        private static DataRow LoadPreferenceRow(int yearAsOfSpring, int userRecordNumber, string key, MySqlConnection myConnection)
        {
            var cmd = new MySqlCommand("SELECT Value, UpdateUsername, UpdateDate FROM " + SqlTableDefinitions_Thread_Safe.Table_Preferences +
                " WHERE PreferenceKey = @key AND YearAsOfSpring = @year AND UserRecordNumber = @user LIMIT 1;");
            cmd.Parameters.AddWithValue("@key", key);
            cmd.Parameters.AddWithValue("@year", yearAsOfSpring);
            cmd.Parameters.AddWithValue("@user", userRecordNumber);
            DataTable dt = DataAccess_thread_safe.RunQueryCommandwithDataTable(cmd, myConnection);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// Saves (replaces) a Preferences row with the user and date of the change.
        /// </summary>
        public static void SaveKeyValueToPreference(int yearAsOfSpring, int userRecordNumber, string key, string value, string updateUsername, string updateDate, MySqlConnection myConnection)
        {
            var delete = new MySqlCommand("DELETE FROM " + SqlTableDefinitions_Thread_Safe.Table_Preferences +
                " WHERE PreferenceKey = @key AND YearAsOfSpring = @year AND UserRecordNumber = @user;");
            var insert = new MySqlCommand("INSERT INTO " + SqlTableDefinitions_Thread_Safe.Table_Preferences +
                " SET PreferenceKey = @key, YearAsOfSpring = @year, UserRecordNumber = @user, Value = @value, UpdateUsername = @updUser, UpdateDate = IFNULL(@updDate, NOW());");
            foreach (var c in new[] { delete, insert })
            {
                c.Parameters.AddWithValue("@key", key);
                c.Parameters.AddWithValue("@year", yearAsOfSpring);
                c.Parameters.AddWithValue("@user", userRecordNumber);
            }
            insert.Parameters.AddWithValue("@value", value ?? "");
            insert.Parameters.AddWithValue("@updUser", updateUsername ?? "");
            DateTime? when = ParseDate(updateDate);
            insert.Parameters.AddWithValue("@updDate", when.HasValue ? (object)when.Value : DBNull.Value);
            DataAccess_thread_safe.SendMySQLCommands(new List<MySqlCommand> { delete, insert }, myConnection, out DataTable _);
        }

        public static void SaveKeyValueToPreference(int yearAsOfSpring, int userRecordNumber, string key, string value, MySqlConnection myConnection)
        {
            SaveKeyValueToPreference(yearAsOfSpring, userRecordNumber, key, value, "", null, myConnection);
        }

        #endregion

        #region data tables

        /// <summary>
        /// The distinct combinations of the given columns, in the order first seen.
        /// </summary>
        public static DataTable SelectDistinct(DataTable source, params string[] columns)
        {
            return new DataView(source).ToTable(true, columns);
        }

        #endregion

        #region state and client rules

        private static readonly string[] usStates = {
            "AL","AK","AZ","AR","CA","CO","CT","DE","DC","FL","GA","HI","ID","IL","IN","IA","KS","KY","LA","ME","MD","MA","MI","MN","MS","MO",
            "MT","NE","NV","NH","NJ","NM","NY","NC","ND","OH","OK","OR","PA","RI","SC","SD","TN","TX","UT","VT","VA","WA","WV","WI","WY" };

        public static bool IsStateCode_A_US_State(string stateCode)
        {
            return usStates.Contains((stateCode ?? "").Trim().ToUpperInvariant());
        }

        /// <summary>
        /// States whose English learner field is a Y/N flag and not a code list.
        /// </summary>
        public static bool IsAnELL_YN_State(string licState)
        {
            return licState == "MN" || licState == "IA";
        }

        /// <summary>
        /// The RalvoBex profile of the Wisconsin integration (Integrations.Profile of vendor RalvoBex).
        /// </summary>
        public static string GetWisconsinRalvoBexProfile(MySqlConnection myConnection, string yearXXYY)
        {
            string table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            var cmd = new MySqlCommand("SELECT IFNULL(`Profile`, '') FROM " + table + " WHERE VendorID = @v;");
            cmd.Parameters.AddWithValue("@v", (int)ExternalApiVendorsList.RalvoBex);
            DataTable dt = DataAccess_thread_safe.RunQueryCommandwithDataTable(cmd, myConnection);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// Gender X is offered when the client's state allows it (preference ShowGenderX, default
        /// false).
        /// </summary>
        public static bool IsShowGenderXForClient(MySqlConnection myConnection)
        {
            bool.TryParse(LoadKeyValueFromPreference(0, -1, "ShowGenderX", "false", myConnection), out bool show);
            return show;
        }

        public static bool DistrictIsNebraska(MySqlConnection myConnection)
        {
            GetCurrentYearVars(out string yearXXYY, out short _, myConnection);
            return Lic_Specs_thread_safe.GetClientSpecs(yearXXYY, myConnection).lic_State == "NE";
        }

        /// <summary>
        /// The lunch status check is asked at most every 30 days: true (and the date saved) when the
        /// last check is 30 or more days old or was never made.
        /// </summary>
        public static bool IsBeen30DaysForLunchStatusCheck(MySqlConnection myConnection, string yearXXYY)
        {
            int spring = YearAsOfFallFromXXYY(yearXXYY) + 1;
            string last = LoadKeyValueFromPreference(spring, -1, "LunchStatusCheckDate", "", myConnection);
            DateTime? d = ParseDate(last);
            if (d.HasValue && (DateTime.Today - d.Value.Date).TotalDays < 30) return false;
            SaveKeyValueToPreference(spring, -1, "LunchStatusCheckDate", DateTime.Today.ToString("yyyy-MM-dd"), myConnection);
            return true;
        }

        /// <summary>
        /// Runs the action again (up to 3 tries, 1 s apart) when it fails because the connection
        /// pool was exhausted or a connection was taken by another request.
        /// </summary>
        public static void RetryOnConnectionPoolRace(Action action)
        {
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    action();
                    return;
                }
                catch (Exception ex) when (attempt < 3 && (ex is MySqlException || ex is InvalidOperationException))
                {
                    Thread.Sleep(1000);
                }
            }
        }

        #endregion

        #region RalvoBex and SIF events

        /// <summary>
        /// A student is reported to RalvoBex in real time when the client has real-time reporting
        /// on and the student has a state id.
        /// </summary>
        public static bool IsInterestingRalvoBexStudent(string stuRefNum, string yearXXYY, string state, bool isRealTimeEnabled, MySqlConnection myConnection)
        {
            if (!isRealTimeEnabled || string.IsNullOrEmpty(stuRefNum)) return false;
            return DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, stuRefNum, yearXXYY, state) != "";
        }

        /// <summary>
        /// As above for the year given, the state and real-time setting read from the licence and
        /// the integration settings of that year.
        /// </summary>
        public static bool IsInterestingRalvoBexStudent(string stuRefNum, string yearXXYY)
        {
            yearXXYY = NormalizeYearXXYY(yearXXYY);
            using (var conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            {
                string state = Lic_Specs_thread_safe.GetClientSpecs(yearXXYY, conn).lic_State;
                bool realTime = Lic_Specs_thread_safe.IsRalvoBexRealTimeEnabledClient(conn, yearXXYY);
                return IsInterestingRalvoBexStudent(stuRefNum, yearXXYY, state, realTime, conn);
            }
        }

        /// <summary>
        /// As above for the current school year.
        /// </summary>
        public static bool IsInterestingRalvoBexStudent(string stuRefNum)
        {
            return IsInterestingRalvoBexStudent(stuRefNum, CurrentYearXXYY());
        }

        private static string CurrentYearXXYY()
        {
            using (var conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            {
                GetCurrentYearVars(out string yearXXYY, out short _, conn);
                return yearXXYY;
            }
        }

        /// <summary>
        /// A student is of interest to SIF when the student is in the year's student table.
        /// </summary>
        public static bool IsInterestingSifStudent(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
        {
            string table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            var cmd = new MySqlCommand("SELECT 1 FROM " + table + " WHERE StuRefNum = @s LIMIT 1;");
            cmd.Parameters.AddWithValue("@s", stuRefNum);
            return DataAccess_thread_safe.RunQueryCommandwithDataTable(cmd, myConnection).Rows.Count > 0;
        }

        /// <summary>
        /// Queues a SIF event (SIF_Events, status "A") for the agent to send. The building is
        /// that of the student in the year's student table.
        /// </summary>
        public static void Insert_SIF_Event(string stuRefNum, string eventType, string objectType, string status, string comment, int yearAsOfFall, MySqlConnection myConnection)
        {
            string students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", YearXXYYFromYearAsOfFall(yearAsOfFall));
            var cmd = new MySqlCommand("INSERT INTO " + SqlTableDefinitions_Thread_Safe.BaseTable_SIF_Events +
                " (BuildingNumber, StuRefNum, YearAsOfSpring, EventType, ObjectType, Status, Comment, UpdateDate) " +
                " SELECT IFNULL((SELECT BuildingNumber FROM " + students + " WHERE StuRefNum = @s LIMIT 1), ''), @s, @spring, @e, @o, @st, @c, NOW();");
            cmd.Parameters.AddWithValue("@s", stuRefNum ?? "");
            cmd.Parameters.AddWithValue("@spring", yearAsOfFall + 1);
            cmd.Parameters.AddWithValue("@e", eventType ?? "");
            cmd.Parameters.AddWithValue("@o", objectType ?? "");
            cmd.Parameters.AddWithValue("@st", status ?? "");
            cmd.Parameters.AddWithValue("@c", comment ?? "");
            DataAccess_thread_safe.SendMySQLCommand(cmd, myConnection);
        }

        #endregion
    }

    /// <summary>
    /// The forms of some Common_thread_safe methods that the callers pass a ref argument to where
    /// others pass out. C# cannot declare both in one class; here in the base class, a call with
    /// ref finds these and a call with out finds those of Common_thread_safe.
    /// </summary>
    public class Common_thread_safe_RefForms
    {
        public static bool SendEmail(MailMessage msg, SmtpClient client, ref string errorMessage)
        {
            bool ok = Common_thread_safe.SendEmail(msg, client, out string err);
            errorMessage = err;
            return ok;
        }

        public static bool SendEmailByBuildingYear(MailMessage msg, string adminInfoLabel, string yearXXYY, int dbBuildingNumber, MySqlConnection myConnection, ref string errorMessage)
        {
            bool ok = Common_thread_safe.SendEmailByBuildingYear(msg, adminInfoLabel, yearXXYY, dbBuildingNumber, myConnection, out string err);
            errorMessage = err;
            return ok;
        }

        public static void GetCurrentYearVars(ref string yearXXYY, ref short yearAsOfFall, MySqlConnection myConnection)
        {
            Common_thread_safe.GetCurrentYearVars(out string y, out short f, myConnection);
            yearXXYY = y;
            yearAsOfFall = f;
        }

        public static string LoadKeyValueFromPreference(int yearAsOfSpring, int userRecordNumber, string key, string defaultValue, MySqlConnection myConnection, ref string updateUsername)
        {
            string value = Common_thread_safe.LoadKeyValueFromPreference(yearAsOfSpring, userRecordNumber, key, defaultValue, myConnection, out string user);
            updateUsername = user;
            return value;
        }
    }
}
