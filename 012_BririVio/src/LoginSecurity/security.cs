/*
 * Enforces sign-in and password rules against MySQL tables and builds date-based codes.
 * LoadAppSecuritySettings reads each application's password minimums, or seeds them with the
 * AppSecuritySettings defaults, and ValidatePassword applies them, while CheckPasswordRequirements
 * turns minimums into a sentence for users. Log_LoginEvent writes every sign-in attempt, first
 * pruning old rows, and CheckLoginThrottle counts recent failed rows in that same table to decide
 * whether the next attempt may go ahead. DateHash mixes today's day and month with a client number
 * through HashPassword and maps the resulting bytes to capital letters.
 */
using System;
using System.Text;
using System.Data;
using System.Security.Cryptography;
using System.Collections.Concurrent;
using System.Net;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using Telerik.Web.UI;
using System.Xml.Serialization;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GalmeNia;
using TelmeLio;
using MySql.Data.MySqlClient;

namespace LoginSecurity
{
    /// <summary>
    /// Result of CheckLoginThrottle. A fresh instance means allowed with no wait, which is also
    /// what the check returns when it fails with an exception.
    /// </summary>
    public class LoginThrottleResult
    {
        public bool Allowed = true;
        public int RetryAfterSeconds = 0;

        public string Message
        {
            get
            {
                // Rounds seconds up to whole minutes with a floor of one: 0 gives 1 minute, 61
                // gives 2 minutes, 120 gives 2 minutes.
                int retryMinutes = Math.Max(1, (RetryAfterSeconds + 59) / 60);
                return "Too many sign-in attempts. Please wait " + retryMinutes.ToString() + (retryMinutes == 1 ? " minute" : " minutes") + " and try again.";
            }
        }
    }

    public class Security
    {
        /// <summary>
        /// Last purge time per connection string, shared by all threads in the process, so that
        /// Delete_OLD_LoginEvents runs its DELETE at most once an hour for each database.
        /// </summary>
        private static readonly ConcurrentDictionary<string, DateTime> lastLoginEventPurge = new ConcurrentDictionary<string, DateTime>();

        /// <summary>
        /// Length of the window, in minutes, over which failures are counted; it also sets how long
        /// until the oldest counted failure drops out.
        /// </summary>
        public static int ThrottleWindowMinutes = 15;
        /// <summary>
        /// Failure limits inside the window: per user name across the linked AppIDs, per IP, and
        /// per IP that had a recent successful sign-in. Reaching a limit, not exceeding it, blocks
        /// the attempt.
        /// </summary>
        public static int ThrottleMaxUserFailures = 10;
        public static int ThrottleMaxIpFailures = 20;
        public static int ThrottleMaxKnownIpFailures = 200;
        /// <summary>
        /// Rows logged with this Status are left out of the failure counts in CheckLoginThrottle.
        /// </summary>
        public const string Status_Throttled = "Throttled";

        public static object AppSecuritySettings { get; set; }

        /// <summary>
        /// Reads the password minimums for one application, taking only the first row. AppID 7
        /// reads its own table with no AppID filter, and every other AppID is looked up in
        /// App_Security_Settings. When nothing is found, a row holding the AppSecuritySettings
        /// defaults is inserted into the matching table and those defaults are returned, so the
        /// next call finds a row.
        /// </summary>
        public static AppSecuritySettings LoadAppSecuritySettings(int AppID)
        {
            AppSecuritySettings pwrequirements = new AppSecuritySettings();
            string table = "App_Security_Settings";
            string cmcTable = "community_message_center_application_security";
            string sqlString;

            //with CMC being the "base" App and gets the new settings first (7) Assign to Community Message Center (7) App Sec Table until the bulk is built and it can be spooled out to the rest of the apps
            if (AppID == 7)
                sqlString = "SELECT * FROM " + cmcTable;
            else
                sqlString = "SELECT * FROM " + table + " WHERE AppID = " + AppID + ";";

            // Only row 0 of this table is read below.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlString);

            string insertSQL = "";
            // Convert.ToInt16 throws if a column holds NULL or a value outside the 16-bit range.
            if (dt.Rows.Count > 0)
            {
                pwrequirements.MinPasswordLength = Convert.ToInt16(dt.Rows[0]["MinPasswordLength"]);
                pwrequirements.MinNumericCharacters = Convert.ToInt16(dt.Rows[0]["MinNumericCharacters"]);
                pwrequirements.MinSymbolCharacters = Convert.ToInt16(dt.Rows[0]["MinSymbolCharacters"]);
                pwrequirements.MinUpperCaseCharacters = Convert.ToInt16(dt.Rows[0]["MinUpperCaseCharacters"]);
                pwrequirements.MinLowerCaseCharacters = Convert.ToInt16(dt.Rows[0]["MinLowerCaseCharacters"]);
            }
            else if (dt.Rows.Count == 0 && AppID != 7)
            {
                insertSQL = "INSERT INTO " + table + "(AppID, MinPasswordLength, MinNumericCharacters, MinSymbolCharacters, MinUpperCaseCharacters, MinLowerCaseCharacters, UpdateDate) VALUES (" + AppID + "," + pwrequirements.MinPasswordLength + "," + pwrequirements.MinNumericCharacters + "," + pwrequirements.MinSymbolCharacters + "," + pwrequirements.MinUpperCaseCharacters + "," + pwrequirements.MinLowerCaseCharacters + ", NOW());";
            }
            else if (dt.Rows.Count == 0 && AppID == 7)
            {
                insertSQL = "INSERT INTO " + cmcTable + "(AppID, MinPasswordLength, MinNumericCharacters, MinSymbolCharacters, MinUpperCaseCharacters, MinLowerCaseCharacters, UpdateDate) VALUES (" + AppID + "," + pwrequirements.MinPasswordLength + "," + pwrequirements.MinNumericCharacters + "," + pwrequirements.MinSymbolCharacters + "," + pwrequirements.MinUpperCaseCharacters + "," + pwrequirements.MinLowerCaseCharacters + ", NOW());";
            }

            // Empty only when a row was found, in which case nothing is written.
            if (!string.IsNullOrEmpty(insertSQL))
                DataAccess.RunNonQueryTransaction(insertSQL);

            return pwrequirements;
        }

        /// <summary>
        /// Changes an existing row only; an AppID without a row stays unchanged until
        /// LoadAppSecuritySettings creates one on its first call.
        /// </summary>
        public static void UpdateAppSecuritySettings(int AppID, int minPasswordLength, int minNumericCharacters, int minSymbolCharacters, int minUpperCaseCharacters, int minLowerCaseCharacters)
        {
            string table = "App_Security_Settings";
            DataAccess.RunNonQueryTransaction("UPDATE " + table + "  SET MinPasswordLength = " + minPasswordLength + ", MinNumericCharacters = " + minNumericCharacters + ", MinSymbolCharacters = " + minSymbolCharacters + ", MinUpperCaseCharacters = " + minUpperCaseCharacters + ", MinLowerCaseCharacters = " + minLowerCaseCharacters + ", UpdateDate = NOW()  WHERE AppID = " + AppID + ";");
        }

        /// <summary>
        /// Same UPDATE as above, but against the table that LoadAppSecuritySettings reads for AppID
        /// 7; the WHERE clause still matches on AppID.
        /// </summary>
        public static void UpdateCommunityMessageCenterSecuritySettings(int AppID, int minPasswordLength, int minNumericCharacters, int minSymbolCharacters, int minUpperCaseCharacters, int minLowerCaseCharacters)
        {
            string table = "community_message_center_application_security";
            DataAccess.RunNonQueryTransaction("UPDATE " + table + "  SET MinPasswordLength = " + minPasswordLength + ", MinNumericCharacters = " + minNumericCharacters + ", MinSymbolCharacters = " + minSymbolCharacters + ", MinUpperCaseCharacters = " + minUpperCaseCharacters + ", MinLowerCaseCharacters = " + minLowerCaseCharacters + ", UpdateDate = NOW()  WHERE AppID = " + AppID + ";");
        }

        //Function to Save the Login attempts to track and trend the attempts to breaching the application
        public static void Log_LoginEvent(int ApplicationID, Int16 buildingNum, string IP_Address, string UserName, string browser, bool IsLoggedIn, string Status)
        {
            // Runs before the insert, and returns early unless an hour has passed since the last
            // purge for this database.
            Delete_OLD_LoginEvents();   //Clean up the Events

            //Save the Record
            string loginEventTable = "Login_Events";
            MySqlCommand sqlCommand = new MySqlCommand("INSERT INTO " + loginEventTable + "(AppID, BuildingNumber, IPAddress, UserName, Browser, IsLoggedIn, Status, DateTime) VALUES (@appID, @buildingNum, @ip, @userName, @browser, @isLoggedIn, @status, NOW());");
            sqlCommand.Parameters.AddWithValue("@appID", ApplicationID);
            sqlCommand.Parameters.AddWithValue("@buildingNum", buildingNum);
            // IP and user name are cut to the same 45 and 51 characters that CheckLoginThrottle
            // applies to its own parameters.
            sqlCommand.Parameters.AddWithValue("@ip", TruncateForColumn(IP_Address, 45));
            sqlCommand.Parameters.AddWithValue("@userName", TruncateForColumn(UserName, 51));
            sqlCommand.Parameters.AddWithValue("@browser", TruncateForColumn(browser, 34));
            // Stored as 1 for a successful sign-in and 0 otherwise; CheckLoginThrottle counts only
            // the 0 rows.
            sqlCommand.Parameters.AddWithValue("@isLoggedIn", Convert.ToInt16(IsLoggedIn));
            sqlCommand.Parameters.AddWithValue("@status", TruncateForColumn(Status, 256));

            DataAccess.SendMySQLCommand(sqlCommand);
        }

        //Truncates a value to its column's max length so user-controlled input (e.g. a huge login username) can't throw a string-truncation error inside the security-event logging path.
        private static string TruncateForColumn(string value, int maxLength)
        {
            // Null becomes an empty string. For example, a 60-character name with maxLength 51
            // keeps its first 51 characters.
            string clean = value ?? "";
            return clean.Length <= maxLength ? clean : clean.Substring(0, maxLength);
        }

        //Routine to remove all events over 90 days old (will run at most once per hour per process; an unchanged DELETE otherwise re-runs on every login event)
        public static void Delete_OLD_LoginEvents()
        {
            // Keyed by connection string, so each database gets its own hourly purge.
            string purgeKey = DataAccess.ConnectionString();
            DateTime lastPurge;
            if (lastLoginEventPurge.TryGetValue(purgeKey, out lastPurge) && lastPurge > DateTime.Now.AddHours(-1))
                return;

            // Recorded before the DELETE runs, so a DELETE that throws is not tried again until
            // the hour has passed.
            lastLoginEventPurge[purgeKey] = DateTime.Now;

            string loginEventTable = "Login_Events";

            // Age is measured with the database clock, not this process's clock.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + loginEventTable + " WHERE DateTime < (NOW() - INTERVAL 90 DAY);");
        }

        //Rate-limits login attempts by IP and by username using the Login_Events log. Returns whether the attempt is allowed and how long to wait otherwise.
        public static LoginThrottleResult CheckLoginThrottle(int ApplicationID, string IP_Address, string UserName)
        {
            // Starts as allowed with zero wait. Each limit that is reached sets Allowed to false
            // and raises RetryAfterSeconds to the larger wait.
            LoginThrottleResult throttle = new LoginThrottleResult();

            try
            {
                IPAddress parsedIp;
                // A missing or unparsable IP turns off the IP limit, and a blank user name turns
                // off the user limit. With neither, the attempt is allowed without a query.
                bool hasIp = IPAddress.TryParse(Convert.ToString(IP_Address), out parsedIp);
                bool hasUserName = !string.IsNullOrWhiteSpace(UserName);
                if (!hasIp && !hasUserName)
                    return throttle;

                //AppID 3 is the parent app, 8 is the Parent of Store app. This is the Same Family so we want to include both App IDs in the limitter
                int linkedApplicationID = ApplicationID;
                // AppIDs 3 and 8 count user-name failures together, so a request for either also
                // matches rows of the other. Any other AppID is passed twice, so IN matches only
                // itself.
                if (ApplicationID == 3)
                    linkedApplicationID = 8;
                else if (ApplicationID == 8)
                    linkedApplicationID = 3;

                //Count NON-successful attempts only (IsLoggedIn = 0) that were not themselves throttled
                string loginEventTable = "Login_Events";
                // Returns one aggregate row. MySQL treats each comparison as 0 or 1, so SUM counts
                // matching rows, and COALESCE turns the NULL that SUM gives over no rows into 0.
                // Each retry column is the seconds from now until the oldest matching failure
                // leaves the window; with a 15-minute window and an oldest failure 10 minutes old,
                // it is about 300. A NULL parameter makes its comparisons NULL, so that side
                // counts nothing.
                MySqlCommand sqlCommand = new MySqlCommand(
                    "SELECT " +
                    " COALESCE(SUM(AppID IN (@appID, @linkedAppID) AND UserName = @userName), 0) AS UserFailures, " +
                    " COALESCE(SUM(IPAddress = @ip), 0) AS IpFailures, " +
                    " TIMESTAMPDIFF(SECOND, NOW(), MIN(CASE WHEN AppID IN (@appID, @linkedAppID) AND UserName = @userName THEN DateTime END) + INTERVAL " + ThrottleWindowMinutes + " MINUTE) AS UserRetrySeconds, " +
                    " TIMESTAMPDIFF(SECOND, NOW(), MIN(CASE WHEN IPAddress = @ip THEN DateTime END) + INTERVAL " + ThrottleWindowMinutes + " MINUTE) AS IpRetrySeconds " +
                    " FROM " + loginEventTable +
                    " WHERE IsLoggedIn = 0 AND Status <> @throttled " +
                    " AND DateTime > NOW() - INTERVAL " + ThrottleWindowMinutes + " MINUTE " +
                    " AND ((AppID IN (@appID, @linkedAppID) AND UserName = @userName) OR IPAddress = @ip);");

                sqlCommand.Parameters.AddWithValue("@appID", ApplicationID);
                sqlCommand.Parameters.AddWithValue("@linkedAppID", linkedApplicationID);
                // Trimmed and cut to 51 characters, the width Log_LoginEvent stores; DBNull when
                // the name is blank.
                sqlCommand.Parameters.AddWithValue("@userName", hasUserName ? TruncateForColumn(UserName.Trim(), 51) : (object)DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ip", hasIp ? TruncateForColumn(IP_Address, 45) : (object)DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@throttled", Status_Throttled);

                // An aggregate without GROUP BY returns one row even when nothing matches, so this
                // check only guards an empty result.
                DataTable dt = DataAccess.RunQueryCommandwithDataTable(sqlCommand);
                if (dt.Rows.Count == 0)
                    return throttle;

                // COALESCE keeps both counts non-NULL, so these conversions never meet DBNull.
                int userFailures = Convert.ToInt32(dt.Rows[0]["UserFailures"]);
                int ipFailures = Convert.ToInt32(dt.Rows[0]["IpFailures"]);

                // For example, once 10 failures for this name are counted in the window, every
                // further check is refused until the oldest one ages out.
                if (hasUserName && userFailures >= ThrottleMaxUserFailures)
                {
                    throttle.Allowed = false;
                    throttle.RetryAfterSeconds = Math.Max(throttle.RetryAfterSeconds, RetrySeconds(dt.Rows[0]["UserRetrySeconds"]));
                }

                //An IP with a successful login within the past 7 days is treated as known and gets the higher limit.
                if (hasIp && ipFailures >= ThrottleMaxIpFailures)
                {
                    // The known-IP query runs only after the base IP limit is reached. It raises
                    // the limit to ThrottleMaxKnownIpFailures when the IP had a successful sign-in
                    // in the last 7 days under any AppID other than 7 and 8. For example, 25
                    // failures block an unknown IP but not a known one.
                    int effectiveIpMaximum = ThrottleMaxIpFailures;
                    MySqlCommand knownIpCommand = new MySqlCommand(
                        "SELECT 1 FROM " + loginEventTable +
                        " WHERE IPAddress = @ip AND IsLoggedIn = 1 AND AppID NOT IN (@cmcAppID, @storeAppID) AND DateTime > NOW() - INTERVAL 7 DAY LIMIT 1;");
                    knownIpCommand.Parameters.AddWithValue("@ip", TruncateForColumn(IP_Address, 45));
                    knownIpCommand.Parameters.AddWithValue("@cmcAppID", 7);
                    knownIpCommand.Parameters.AddWithValue("@storeAppID", 8);

                    // Any returned row marks the IP as known; LIMIT 1 stops the query at the first
                    // match.
                    if (DataAccess.RunQueryCommandwithDataTable(knownIpCommand).Rows.Count > 0)
                        effectiveIpMaximum = ThrottleMaxKnownIpFailures;

                    if (ipFailures >= effectiveIpMaximum)
                    {
                        throttle.Allowed = false;
                        // When both limits are hit, the longer of the two waits wins.
                        throttle.RetryAfterSeconds = Math.Max(throttle.RetryAfterSeconds, RetrySeconds(dt.Rows[0]["IpRetrySeconds"]));
                    }
                }
            }
            catch (Exception)
            {
                //If the throttle check itself fails (e.g. DB issue) fall back to an allowed result
                return new LoginThrottleResult();
            }

            return throttle;
        }

        /// <summary>
        /// Turns a retry column into seconds with a floor of 60: NULL gives 60, 30 gives 60, and
        /// 400 stays 400.
        /// </summary>
        private static int RetrySeconds(object value)
        {
            if (value == null || value == DBNull.Value)
                return 60;

            return Math.Max(60, Convert.ToInt32(value));
        }

        /// <summary>
        /// Loads the AppID's minimums on every call, which can also insert a default row, and
        /// returns false at the first unmet minimum. Only ASCII letters, digits and the listed
        /// symbols are counted by class; other characters, such as spaces, count toward length
        /// alone. A null password throws inside countContain.
        /// </summary>
        public static bool ValidatePassword(String password, int AppID)
        {
            String letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            String smallLetters = "abcdefghijklmnopqrstuvwxyz";
            String numbers = "0123456789";
            String symbols = "!@#$%^&*?_~+=-";

            AppSecuritySettings pwrequirements = LoadAppSecuritySettings(AppID);

            int reqLen = pwrequirements.MinPasswordLength;
            int reqSym = pwrequirements.MinSymbolCharacters;
            int reqNum = pwrequirements.MinNumericCharacters;
            int reqSml = pwrequirements.MinLowerCaseCharacters;
            int reqLet = pwrequirements.MinUpperCaseCharacters;

            int numLettersOK = countContain(password, letters);
            int numSmallLettersOK = countContain(password, smallLetters);
            int numNumbersOK = countContain(password, numbers);
            int numSymbolsOK = countContain(password, symbols);

            if (password.Length < reqLen) //Length
                return false;

            if (numSymbolsOK < reqSym) //Symbols
                return false;

            if (numNumbersOK < reqNum) //Numbers
                return false;

            if (numSmallLettersOK < reqSml) //Smalls
                return false;

            if (numLettersOK < reqLet) //Big
                return false;

            return true;
        }

        /// <summary>
        /// Builds one sentence from the minimums, listing numbers, symbols, lowercase and uppercase
        /// in that order, then the length. For example, numeric 1, lowercase 2 and length 8 give
        /// "Passwords must contain 1 number, 2 lowercase characters and be 8 characters long."
        /// Length 8 alone gives "Passwords must be 8 characters long.", and all zeros give an empty
        /// string.
        /// </summary>
        public static String CheckPasswordRequirements(String inputPass, int MinPasswordLength, int MinSymbolCharacters, int MinimumNumericCharacters, int MinimumLowerCaseCharacters, int MinimumUpperCaseCharacters)
        {
            String letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            String smallLetters = "abcdefghijklmnopqrstuvwxyz";
            String numbers = "0123456789";
            String symbols = "!@#$%^&*?_~+=-";

            int numLettersReq = countContain(inputPass, letters);
            int numSmallLettersReq = countContain(inputPass, smallLetters);
            int numNumbersReq = countContain(inputPass, numbers);
            int numSymbolsReq = countContain(inputPass, symbols);

            String reqMsg = "Passwords must contain ";
            if (MinimumNumericCharacters > 0)
            {
                reqMsg = addCommaToList(reqMsg);
                if (MinimumNumericCharacters == 1)
                    reqMsg = reqMsg + MinimumNumericCharacters.ToString() + " number";
                else
                    reqMsg = reqMsg + MinimumNumericCharacters.ToString() + " numbers";
            }

            if (MinSymbolCharacters > 0)
            {
                reqMsg = addCommaToList(reqMsg);
                if (MinSymbolCharacters == 1)
                    reqMsg = reqMsg + MinSymbolCharacters.ToString() + " special character";
                else
                    reqMsg = reqMsg + MinSymbolCharacters.ToString() + " special characters";
            }

            if (MinimumLowerCaseCharacters > 0)
            {
                reqMsg = addCommaToList(reqMsg);
                if (MinimumLowerCaseCharacters == 1)
                    reqMsg = reqMsg + MinimumLowerCaseCharacters.ToString() + " lowercase character";
                else
                    reqMsg = reqMsg + MinimumLowerCaseCharacters.ToString() + " lowercase characters";
            }

            if (MinimumUpperCaseCharacters > 0)
            {
                reqMsg = addCommaToList(reqMsg);
                if (MinimumUpperCaseCharacters == 1)
                    reqMsg = reqMsg + MinimumUpperCaseCharacters.ToString() + " uppercase character";
                else
                    reqMsg = reqMsg + MinimumUpperCaseCharacters.ToString() + " uppercase characters";
            }

            // An unchanged prefix means no character class was listed, so the sentence switches to
            // the length-only form.
            if (reqMsg == "Passwords must contain ")
                reqMsg = "Passwords must be ";
            else if (MinPasswordLength != 0)
                reqMsg += " and be ";

            if (MinPasswordLength > 0)
            {
                if (MinPasswordLength == 1)
                    reqMsg = reqMsg + MinPasswordLength.ToString() + " character long";
                else
                    reqMsg = reqMsg + MinPasswordLength.ToString() + " characters long";
            }

            // A bare prefix here means there was nothing to require at all, so an empty string is
            // returned instead of a sentence fragment.
            if (reqMsg == "Passwords must be ")
                reqMsg = "";
            else
                reqMsg += ".";

            return reqMsg;
        }
        /// <summary>
        /// Appends a comma separator unless the text is still the bare prefix, so the first listed
        /// requirement gets no leading comma.
        /// </summary>
        public static String addCommaToList(String inputString)
        {
            if (inputString == "Passwords must contain ") //empty list just return
                return inputString;

            inputString += ", ";

            return inputString;
        }

        /// <summary>
        /// Counts the password's characters found anywhere in strCheck, counting repeats each time;
        /// for example, "aB1b" against the lowercase set gives 2.
        /// </summary>
        public static int countContain(String strPassword, String strCheck)
        {
            int intCount = 0;
            int i;

            for (i = 0; i < strPassword.Length; i++)
                if (strCheck.IndexOf(strPassword[i]) > -1)
                    intCount++;

            return intCount;
        }
        /// <summary>
        /// generates a hash based on the current day, month and clientNum
        /// </summary>
        /// <param name="seed">Salt information stored in the database mezzanine</param>
        /// <param name="in_clientNum">Client Number</param>
        /// <returns></returns>
        public static String DateHash(String seed, int in_clientNum)
        {
            String str;

            byte[] hash;
            Int16 i;

            String day;
            Int16 in_month;
            String month;

            // Uses the server's local date. Builds an 8-character clear text from the day, the
            // client number and the month number minus one, padded with spaces or zeros. For
            // example, the 5th of March with client 42 gives " 50042 2", and any January date
            // gives a two-space month.
            System.DateTime D = System.DateTime.Today.Date;

            day = D.Day.ToString();
            if (day.Length == 1)
                day = " " + day;

            month = D.Month.ToString();
            // Turns the month into Int16; the subtraction makes January 0 and December 11.
            Int16.TryParse(month, out in_month);
            in_month = (Int16)(in_month - 1);

            if (in_month == 0)
                month = "  ";
            else if (in_month < 10)
                month = " " + in_month.ToString();
            else
                month = in_month.ToString();

            str = day + String.Format("{0:0000}", in_clientNum) + month;

            hash = HashPassword(seed, str);

            // because its 8 bits much we can mod our way to an alphabetic digit
            for (i = 0; i < str.Length; i++)
                hash[i] = (byte)((Int16)(hash[i] % 26) + 65);

            return System.Text.Encoding.ASCII.GetString(hash);
        }
        /// <summary>
        /// generates a hash based on the current day, month and clientNum
        /// </summary>
        /// <param name="seed">Salt information stored in the database mezzanine</param>
        /// <param name="in_clientNum">Client Number</param>
        /// <returns></returns>
        public static String DateHash_Pre20180918(String seed, int in_clientNum)
        {
            String str;

            byte[] hash;
            Int16 i;

            String day;
            Int16 in_month;
            String month;

            System.DateTime D = System.DateTime.Today.Date;

            day = D.Day.ToString();
            if (day.Length == 1)
                day = " " + day;

            month = D.Month.ToString();
            Int16.TryParse(month, out in_month);
            in_month = (Int16)(in_month - 1);

            if (in_month == 0)
                month = "  ";
            else if (in_month < 10)
                month = " " + in_month.ToString();
            else
                month = in_month.ToString();

            // The only difference from DateHash is that the month comes before the client number:
            // the 5th of March with client 42 gives " 5 20042", so the two methods give different
            // codes for the same day.
            str = day + month + String.Format("{0:0000}", in_clientNum);  //<-- old way

            hash = HashPassword(seed, str);

            // because its 8 bits much we can mod our way to an alphabetic digit
            for (i = 0; i < str.Length; i++)
                hash[i] = (byte)((Int16)(hash[i] % 26) + 65);

            return System.Text.Encoding.ASCII.GetString(hash);
        }

        /// <summary>
        /// performs a bitwise hash and returns a byte array of cyphertext
        /// </summary>
        /// <param name="seed">Password Salt Information</param>
        /// <param name="clearText">Text should be limited to 2 digit day, 2 digit month, 4 char clientnum</param>
        /// <returns></returns>
        public static byte[] HashPassword(String seed, String clearText)
        {
            int i;
            // The seed must not be empty, because positions wrap with i % seedLen and a zero
            // length divides by zero. Non-ASCII characters in either string become '?' under ASCII
            // encoding. The result has one byte per clear-text character, each from 0 to 127.
            Int16 seedLen = (Int16)seed.Length;
            Int16 clearTextLen = (Int16)clearText.Length;

            Int16 sum = (Int16)0;
            Byte mask;

            Byte[] ct = new byte[clearText.Length];
            byte[] seedBytes = Encoding.ASCII.GetBytes(seed);
            byte[] clearBytes = Encoding.ASCII.GetBytes(clearText);

            // we encrypt clearText with the seed in a manner that can be reproduced later
            for (i = 0; i < clearTextLen; i++)
            {
                // Combines each clear byte with the seed byte at the same position, repeating the
                // seed as needed, and keeps the low 7 bits, since + binds tighter than &.
                ct[i] = (Byte)((clearBytes[i] | seedBytes[i % seedLen]) + seedBytes[i % seedLen] * clearBytes[i] & 127);

                // sum of text
                sum += ct[i];

                // for each letter, take the sum and mask out one byte based on the letter number
                mask = (Byte)(255 - (0x01 << (i % 8)));  //--Removed BIT
                // The mask clears bit i % 8, so i = 0 uses 254 and i = 9 uses 253. Adding sum,
                // which already includes this byte, makes each byte depend on every earlier one.
                ct[i] = (Byte)((((ct[i] & mask) + sum)) & 127);

                // periodically an unprintable character can appear and mess up the password
                if (ct[i] == 0) ct[i] = (Byte)(65 + i);
            }

            // this means a change in any letter moves through all the letters 
            for (i = 0; i < clearTextLen; i++)
            {
                // Abs(i - (len - 1)) is the mirror position, len - 1 - i, so with 8 characters
                // byte 0 mixes with byte 7, and byte 7 mixes with the already-updated byte 0. The
                // mirror byte is then taken off sum, so later positions see a smaller sum.
                ct[i] = (Byte)(((ct[i] + ct[System.Math.Abs(i - (clearTextLen - 1))] + System.Math.Abs(sum))) & 0x7f);
                sum -= ct[System.Math.Abs(i - (clearTextLen - 1))];
            }

            return ct;
        }

        // need for debugging only
        /// <summary>
        /// this is only used for debugging for decodes
        /// </summary>
        /// <param name="encoded"></param>
        /// <returns></returns>
        public static String ByteArrayToHexString(Byte[] encoded)
        {
            // Two uppercase hex digits per byte; for example, {10, 255} gives "0AFF".
            StringBuilder sb = new StringBuilder();
            foreach (byte b in encoded)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
