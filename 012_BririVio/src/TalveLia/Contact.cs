/*
 * Reads and updates contact records in a MySQL database by building SQL text and passing it to
 * DataAccess helpers, which return DataTable results or run non-query transactions. Key values
 * placed in SQL are wrapped by QuoteSqlValue, free-text search input is cleaned and escaped, and
 * caller-supplied LIMIT text is checked by LimitClause before it is appended. Student-related
 * queries look up the per-school-year Students table name, and the multi-year methods loop over a
 * range of years, skipping any year for which SqlGenericFunctions reports no data. LoadContactInfo
 * decrypts stored parent passwords after its query, using the year and connection it is given.
 */
using TelmeLio;

using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using MySql.Data.MySqlClient;

namespace TalveLia {
    /// <summary>
    /// Holds only static query helpers and keeps no state, so each method builds its SQL from its
    /// arguments alone.
    /// </summary>
    public class Contact {
        public Contact() {
        }
        /// <summary>
        /// Wraps a value in single quotes after MySqlHelper.EscapeString has escaped characters
        /// such as quotes, so O'Brien becomes 'O\'Brien'. A null value is treated as empty and
        /// yields ''.
        /// </summary>
        private static string QuoteSqlValue(string value) {
            return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
        }
        /// <summary>
        /// Lets a blank limit pass through unchanged, with null becoming "". Any other text must
        /// match the pattern, or an ArgumentException is thrown before any SQL is built. Accepted
        /// forms, in any letter case, are "LIMIT 10", "LIMIT 20, 10" and "LIMIT 10 OFFSET 20".
        /// </summary>
        private static string LimitClause(string limit) {
            if (string.IsNullOrWhiteSpace(limit)) {
                return limit ?? "";
            }
            if (!Regex.IsMatch(limit, @"^\s*LIMIT\s+\d+\s*(,\s*\d+\s*|OFFSET\s+\d+\s*)?$", RegexOptions.IgnoreCase)) {
                throw new ArgumentException("Invalid limit clause.", nameof(limit));
            }
            return limit;
        }
        /// <summary>
        /// Returns every contact with a non-empty last name as FamRefNum plus a "Last, First"
        /// display name. A null first name becomes empty, so the result reads "Smith, ".
        /// </summary>
        public static DataTable LoadContacts() {
            string strContactsTable = "Contacts";

            // The ORDER BY strips apostrophes before sorting, so O'Brien sorts as OBrien, between
            // Obama and Ochoa rather than ahead of both.
            string sqlQuery = "SELECT c.FamRefNum " +
                ", CONCAT(c.LastName, ', ', IFNULL(c.FirstName, '')) AS ContactName " +
                "FROM " + strContactsTable + " c " +
                "WHERE c.LastName <> '' " +
                "ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName;";

            return DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        }

        /// <summary>
        /// Returns the full title code and description list from TranscriptContactPositionTitle
        /// with no filter or ordering.
        /// </summary>
        public static DataTable LoadContactPositionTitles() {
            string strTranscriptContactPositionTitleTable = "TranscriptContactPositionTitle";

            string sqlQuery = "SELECT TitleCode, TitleDescription " +
                "FROM " + strTranscriptContactPositionTitleTable + ";";

            return DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        }

        /// <summary>
        /// The filter is cleaned, then escaped, and then placed inside LIKE '%...%' patterns. It
        /// matches the name, any of the eight email columns, or a phone number. An empty filter
        /// becomes '%%', which matches any non-null value, so only the LastName and limit
        /// conditions narrow the result.
        /// </summary>
        public static DataTable LoadContacts(string limit, string filterString) {
            filterString = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(filterString) ?? "");
            limit = LimitClause(limit);

            // The name is searched in the form "Smith, Ann *". Phone numbers are compared both as
            // stored and with spaces, parentheses, dashes and dots removed, so "(212) 555-0100"
            // also matches the filter "2125550100".
            string strContactFilter = "AND (CONCAT(c.LastName, ', ', IFNULL(c.FirstName, ''), ' ', '*') LIKE '%" + filterString + "%' " +
                "OR c.Email LIKE '%" + filterString + "%' " +
                "OR c.Email2 LIKE '%" + filterString + "%' " +
                "OR c.Email3 LIKE '%" + filterString + "%' " +
                "OR c.Email4 LIKE '%" + filterString + "%' " +
                "OR c.Email5 LIKE '%" + filterString + "%' " +
                "OR c.Email6 LIKE '%" + filterString + "%' " +
                "OR c.Email7 LIKE '%" + filterString + "%' " +
                "OR c.Email8 LIKE '%" + filterString + "%' " +
                "OR cp.Number LIKE '%" + filterString + "%' " +
                "OR REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(cp.number,' ',''),'(',''),')',''),'-',''),'.','') LIKE '%" + filterString + "%') ";
            string strContactsTable = "Contacts";
            string strContactsPhonesTable = "ContactsPhones";

            // The LEFT JOIN to phones repeats a contact once per phone row. GROUP BY FamRefNum
            // collapses those back to one row per contact, and the checked limit text is appended
            // after the ORDER BY.
            string sqlQuery = "SELECT c.FamRefNum, CONCAT(c.LastName, ', ', IFNULL(c.FirstName, '')) AS ContactName " +
                "FROM " + strContactsTable + " c " +
                    "LEFT JOIN " + strContactsPhonesTable + " cp ON cp.FamRefNum = c.FamRefNum " +
                "WHERE c.LastName <> '' " +
                    strContactFilter +
                "GROUP BY c.FamRefNum " +
                "ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName " + limit + ";";

            return DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        }
        /// <summary>
        /// Works like the two-argument overload, but the filter also searches Address, Address2 and
        /// Username, each only when the column is non-empty. inActiveFilter chooses the membership
        /// scope: 0 returns all contacts, 1 keeps contacts linked to a student with IsMember = 1,
        /// and any other value keeps those linked to a student with IsMember = 0.
        /// </summary>
        public static DataTable LoadContacts(string limit, string filterString, int inActiveFilter) {
            filterString = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(filterString) ?? "");
            limit = LimitClause(limit);

            string strContactFilter = "AND (CONCAT(c.LastName, ', ', IFNULL(c.FirstName, ''), ' ', '*') LIKE '%" + filterString + "%' " +
                "OR c.Email LIKE '%" + filterString + "%' " +
                "OR c.Email2 LIKE '%" + filterString + "%' " +
                "OR c.Email3 LIKE '%" + filterString + "%' " +
                "OR c.Email4 LIKE '%" + filterString + "%' " +
                "OR c.Email5 LIKE '%" + filterString + "%' " +
                "OR c.Email6 LIKE '%" + filterString + "%' " +
                "OR c.Email7 LIKE '%" + filterString + "%' " +
                "OR c.Email8 LIKE '%" + filterString + "%' " +
                "OR (c.Address LIKE '%" + filterString + "%' AND c.Address <> '') " +
                "OR (c.Address2 LIKE '%" + filterString + "%' AND c.Address2 <> '') " +
                "OR (c.Username LIKE '%" + filterString + "%' AND c.Username <> '') " +
                "OR cp.Number LIKE '%" + filterString + "%' " +
                "OR REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(cp.number,' ',''),'(',''),')',''),'-',''),'.','') LIKE '%" + filterString + "%') ";
            string strContactsTable = "Contacts";
            string strContactsPhonesTable = "ContactsPhones";
            // The Students table name depends on the school year, while the contact and link
            // tables are addressed by fixed names.
            string strStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
            string strStuContactRefTable = "StuContactRef";

            string sqlQuery;
            if (inActiveFilter == 0) {              //All contacts
                sqlQuery = "SELECT c.FamRefNum, CONCAT(c.LastName, ', ', IFNULL(c.FirstName, '')) AS ContactName " +
                "FROM " + strContactsTable + " c " +
                    "LEFT JOIN " + strContactsPhonesTable + " cp ON cp.FamRefNum = c.FamRefNum " +
                "WHERE c.LastName <> '' " +
                    strContactFilter +
                "GROUP BY c.FamRefNum " +
                "ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName " + limit + ";";
            } else {
                // The default of IsMember = 0 covers every nonzero value other than 1, so passing
                // 2 or -1 behaves the same as a value for inactive members.
                string strMemberFilter = "s.IsMember = 0 ";
                if (inActiveFilter == 1) {
                    strMemberFilter = "s.IsMember = 1 ";        //Returning
                }
                // The IN subquery keeps a contact if at least one of its linked students in this
                // year's Students table matches the membership condition. A contact linked to both
                // a member and a non-member student passes under either setting.
                sqlQuery = "SELECT c.FamRefNum, CONCAT(c.LastName, ', ', IFNULL(c.FirstName, '')) AS ContactName " +
                    "FROM " + strContactsTable + " c " +
                        "LEFT JOIN " + strContactsPhonesTable + " cp ON cp.FamRefNum = c.FamRefNum " +
                    "WHERE c.LastName <> '' " +
                        "AND  c.FamRefNum IN ( Select scf.FamRefNum " +
                            "FROM " + strStudentsTable + " s " +
                            "JOIN " + strStuContactRefTable + " scf ON scf.stuRefNum = s.stuRefNum " +
                            "WHERE " + strMemberFilter + ") " +
                        strContactFilter +
                    "GROUP BY c.FamRefNum " +
                    "ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName " + limit + ";";
            }

            return DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        }
        /// <summary>
        /// Lists the students linked to one contact in the current year's table, each labelled with
        /// its contact type description. Grade 98 is shown as "- Adult" and has no asterisk. Other
        /// grades end in " - Gr N", with an asterisk after the first name when IsMember is not 1,
        /// as in "&lt;type&gt; - Smith, Ann* - Gr 5". The inner join to static_contacttypes drops
        /// links whose RecordType has no matching type row.
        /// </summary>
        public static DataTable LoadContactStudents(string FamRefNum) {
            string strStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
            string strStuContactRefTable = "StuContactRef";
            string strStaticContactTypesTable = "static_contacttypes";

            string sqlQuery = "SELECT DISTINCT s.StuRefNum " +
                ", CAST((CASE WHEN s.Grade=98 THEN CONCAT(x.contacttypedescription, ' - ', s.LastName, ', ', s.FirstName, ' - Adult') ELSE CONCAT(x.contacttypedescription, ' - ', s.LastName, ', ', s.FirstName, IF(s.IsMember = 1,'','*'), ' - Gr ', s.Grade) END) AS CHAR) AS StudentName " +
                "FROM " + strStudentsTable + " s " +
                "JOIN " + strStuContactRefTable + " scf ON s.StuRefNum = scf.StuRefNum " +
                    "JOIN " + strStaticContactTypesTable + " x ON scf.RecordType = x.ContactType " +
                "WHERE s.LastName <> '' " +
                "AND s.FirstName <> '' " +
                "AND scf.FamRefNum = " + QuoteSqlValue(FamRefNum) + " " +
                "ORDER BY scf.RecordType, s.Grade DESC, s.LastName, s.FirstName, s.MiddleName;";

            return DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        }
        /// <summary>
        /// Returns the other students linked to the same contact through the same RecordType,
        /// leaving out stuRefNum itself. The StudentID column carries the key. Non-members get a
        /// leading asterisk, as in "*Ann Smith (5)", and grade 98 reads "Ann Smith Adult". Rows are
        /// ordered by ascending grade.
        /// </summary>
        public static DataTable LoadContactSiblings(string stuRefNum, string famRefNum, string contact_type) {
            string strStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
            string strStuContactRefTable = "StuContactRef";

            string sqlQuery = "SELECT DISTINCT s.StudentID " +
                            ", CAST((CASE WHEN s.Grade=98 THEN CONCAT(s.FirstName, ' ', s.LastName, ' Adult') ELSE CONCAT(IF(s.IsMember = 1,'','*'), s.FirstName, ' ', s.LastName, ' (', s.Grade, ')') END) AS CHAR) AS StudentNameGrade " +
                "FROM " + strStudentsTable + " s " +
                    "JOIN " + strStuContactRefTable + " scf ON s.StuRefNum = scf.StuRefNum " +
                "WHERE s.LastName <> '' " +
                    "AND s.FirstName <> '' " +
                    "AND scf.FamRefNum = " + QuoteSqlValue(famRefNum) + " " +
                    "AND s.StuRefNum <> " + QuoteSqlValue(stuRefNum) + " " +
                    "AND scf.RecordType = " + QuoteSqlValue(contact_type) + " " +
                "ORDER BY s.Grade ASC, s.LastName ASC, s.FirstName ASC;";

            return DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        }
        /// <summary>
        /// Returns phone types with their columns renamed to Value and Text, ordered by the
        /// PhoneType code.
        /// </summary>
        public static DataTable LoadPhoneTypes() {
            string strStaticPhoneTypesTable = "static_phonetypes";

            string sqlQuery = "SELECT PhoneType AS Value " +
                ", PhoneTypeDescription AS Text " +
                "FROM " + strStaticPhoneTypesTable + " " +
                "ORDER BY PhoneType;";

            return DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        }
        /// <summary>
        /// Returns at most four phone rows for a contact, ordered by Rank. Rank is backtick-quoted
        /// because RANK is a reserved word in MySQL 8. Each number is shown as "&lt;type&gt;:
        /// &lt;number&gt;" with two spaces, and "(description)" is added only when a description is
        /// non-empty. Phones whose Type has no row in static_phonetypes are dropped by the inner
        /// join.
        /// </summary>
        public static DataTable LoadContactPhones(string FamRefNum) {
            string strContactsPhonesTable = "ContactsPhones";
            string strStaticPhoneTypesTable = "static_phonetypes";

            string sqlQuery = "SELECT cp.FamRefNum " +
                ", cp.`Rank` " +
                ", CONCAT(x.PhoneTypeDescription, ':  ', (CASE WHEN cp.Description <> '' THEN CONCAT(cp.Number, ' (', cp.Description, ')') ELSE cp.Number END)) AS Number " +
                "FROM " + strContactsPhonesTable + " cp " +
                    "JOIN " + strStaticPhoneTypesTable + " x ON cp.Type = x.PhoneType " +
                "WHERE FamRefNum = " + QuoteSqlValue(FamRefNum) + " " +
                "ORDER BY cp.`Rank` " +
                "LIMIT 4;";

            return DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        }
        /// <summary>
        /// Needs an HttpContext with a session value for currentSQLYear that converts to Int16. If
        /// that value is missing, the ToString call throws before any query runs. A new connection
        /// object is built from the configured connection string and passed on for password
        /// decryption.
        /// </summary>
        public static DataTable LoadContactInfo(string FamRefNum) {
            short SchoolYearXXYY = Convert.ToInt16(HttpContext.Current.Session["currentSQLYear"].ToString());
            MySql.Data.MySqlClient.MySqlConnection myConnection = new(DataAccess.ConnectionString());

            return LoadContactInfo(FamRefNum, SchoolYearXXYY, myConnection);
        }
        /// <summary>
        /// Returns one flattened row per contact. Phone slots 1 to 8 come from eight LEFT JOINs on
        /// ContactsPhones.ID, so each slot fills its own set of Phone_*_N columns. A missing slot
        /// gives a NULL number, description and gateway, while IFNULL turns Type and the flag
        /// columns into 0. UpdateDate is formatted with a 24-hour %T followed by %p, so it reads
        /// like "3/7/2024 14:05:09 PM".
        /// </summary>
        public static DataTable LoadContactInfo(string FamRefNum, Int16 yearXXYY, MySqlConnection myConnection) {
            string strContactsTable = "Contacts";
            string strContactsPhonesTable = "ContactsPhones";

            DataTable result = DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum " +
                ", c.Title " +
                ", c.FirstName " +
                ", c.LastName " +
                ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
                ", c.Address " +
                ", c.Address2 " +
                ", c.City " +
                ", c.State " +
                ", c.Zip " +
                ", CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ " +
                ", c.Email " +
                ", c.Email2 " +
                ", c.Email3 " +
                ", c.Email4 " +
                ", c.Email5 " +
                ", c.Email6 " +
                ", c.Email7 " +
                ", c.Email8 " +
                ", c.Username " +
                ", c.ParentPassword " +
                ", '' AS SupervisorPassword " +
                ", c.IsGATEVolunteer " +
                ", IFNULL(c.Comment, '') AS Comment " +
                ", c.MessageCenterLang" +
                ", Date_Format(c.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                ", IFNULL(cp1.Type, 0) AS Phone_Type_1 " +
                ", cp1.Number AS Phone_Number_1 " +
                ", cp1.Description AS Phone_Description_1 " +
                ", cp1.ID AS Phone_ID_1 " +
                ", IFNULL(cp1.IsSMS, 0) AS Phone_IsSMS_1 " +
                ", cp1.SMS_Gateway AS Phone_SMS_Gateway_1 " +
                ", IFNULL(cp1.IsEmergency, 0) AS Phone_IsEmergency_1 " +
                ", IFNULL(cp1.IsStudentRelated, 0) AS Phone_IsStudentRelated_1 " +
                ", IFNULL(cp1.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_1 " +
                ", IFNULL(cp2.Type, 0) AS Phone_Type_2 " +
                ", cp2.Number AS Phone_Number_2 " +
                ", cp2.Description AS Phone_Description_2 " +
                ", cp2.ID AS Phone_ID_2 " +
                ", IFNULL(cp2.IsSMS, 0) AS Phone_IsSMS_2 " +
                ", cp2.SMS_Gateway AS Phone_SMS_Gateway_2 " +
                ", IFNULL(cp2.IsEmergency, 0) AS Phone_IsEmergency_2 " +
                ", IFNULL(cp2.IsStudentRelated, 0) AS Phone_IsStudentRelated_2 " +
                ", IFNULL(cp2.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_2 " +
                ", IFNULL(cp3.Type, 0) AS Phone_Type_3 " +
                ", cp3.Number AS Phone_Number_3 " +
                ", cp3.Description AS Phone_Description_3 " +
                ", cp3.ID AS Phone_ID_3 " +
                ", IFNULL(cp3.IsSMS, 0) AS Phone_IsSMS_3 " +
                ", cp3.SMS_Gateway AS Phone_SMS_Gateway_3 " +
                ", IFNULL(cp3.IsEmergency, 0) AS Phone_IsEmergency_3 " +
                ", IFNULL(cp3.IsStudentRelated, 0) AS Phone_IsStudentRelated_3 " +
                ", IFNULL(cp3.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_3 " +
                ", IFNULL(cp4.Type, 0) AS Phone_Type_4 " +
                ", cp4.Number AS Phone_Number_4 " +
                ", cp4.Description AS Phone_Description_4 " +
                ", cp4.ID AS Phone_ID_4 " +
                ", IFNULL(cp4.IsSMS, 0) AS Phone_IsSMS_4 " +
                ", cp4.SMS_Gateway AS Phone_SMS_Gateway_4 " +
                ", IFNULL(cp4.IsEmergency,0) AS Phone_IsEmergency_4 " +
                ", IFNULL(cp4.IsStudentRelated, 0) AS Phone_IsStudentRelated_4 " +
                ", IFNULL(cp4.IsGeneralInfo,0) AS Phone_IsGeneralInfo_4 " +
                ", IFNULL(cp5.Type, 0) AS Phone_Type_5 " +
                ", cp5.Number AS Phone_Number_5 " +
                ", cp5.Description AS Phone_Description_5 " +
                ", cp5.ID AS Phone_ID_5 " +
                ", IFNULL(cp5.IsSMS, 0) AS Phone_IsSMS_5 " +
                ", cp5.SMS_Gateway AS Phone_SMS_Gateway_5 " +
                ", IFNULL(cp5.IsEmergency,0) AS Phone_IsEmergency_5 " +
                ", IFNULL(cp5.IsStudentRelated, 0) AS Phone_IsStudentRelated_5 " +
                ", IFNULL(cp5.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_5 " +
                ", IFNULL(cp6.Type, 0) AS Phone_Type_6 " +
                ", cp6.Number AS Phone_Number_6 " +
                ", cp6.Description AS Phone_Description_6 " +
                ", cp6.ID AS Phone_ID_6 " +
                ", IFNULL(cp6.IsSMS,0) AS Phone_IsSMS_6 " +
                ", cp6.SMS_Gateway AS Phone_SMS_Gateway_6 " +
                ", IFNULL(cp6.IsEmergency, 0) AS Phone_IsEmergency_6 " +
                ", IFNULL(cp6.IsStudentRelated, 0) AS Phone_IsStudentRelated_6 " +
                ", IFNULL(cp6.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_6 " +
                ", IFNULL(cp7.Type, 0) AS Phone_Type_7 " +
                ", cp7.Number AS Phone_Number_7 " +
                ", cp7.Description AS Phone_Description_7 " +
                ", cp7.ID AS Phone_ID_7 " +
                ", IFNULL(cp7.IsSMS, 0) AS Phone_IsSMS_7 " +
                ", cp7.SMS_Gateway AS Phone_SMS_Gateway_7 " +
                ", IFNULL(cp7.IsEmergency, 0) AS Phone_IsEmergency_7 " +
                ", IFNULL(cp7.IsStudentRelated, 0) AS Phone_IsStudentRelated_7 " +
                ", IFNULL(cp7.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_7 " +
                ", IFNULL(cp8.Type, 0) AS Phone_Type_8 " +
                ", cp8.Number AS Phone_Number_8 " +
                ", cp8.Description AS Phone_Description_8 " +
                ", cp8.ID AS Phone_ID_8 " +
                ", IFNULL(cp8.IsSMS, 0) AS Phone_IsSMS_8 " +
                ", cp8.SMS_Gateway AS Phone_SMS_Gateway_8 " +
                ", IFNULL(cp8.IsEmergency, 0) AS Phone_IsEmergency_8 " +
                ", IFNULL(cp8.IsStudentRelated, 0) AS Phone_IsStudentRelated_8 " +
                ", IFNULL(cp8.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_8 " +
                "FROM " + strContactsTable + " c " +
                "   LEFT JOIN " + strContactsPhonesTable + " cp1 ON c.FamRefNum = cp1.FamRefNum AND cp1.ID = 1 " +
                "   LEFT JOIN " + strContactsPhonesTable + " cp2 ON c.FamRefNum = cp2.FamRefNum AND cp2.ID = 2 " +
                "   LEFT JOIN " + strContactsPhonesTable + " cp3 ON c.FamRefNum = cp3.FamRefNum AND cp3.ID = 3 " +
                "   LEFT JOIN " + strContactsPhonesTable + " cp4 ON c.FamRefNum = cp4.FamRefNum AND cp4.ID = 4 " +
                "   LEFT JOIN " + strContactsPhonesTable + " cp5 ON c.FamRefNum = cp5.FamRefNum AND cp5.ID = 5 " +
                "   LEFT JOIN " + strContactsPhonesTable + " cp6 ON c.FamRefNum = cp6.FamRefNum AND cp6.ID = 6 " +
                "   LEFT JOIN " + strContactsPhonesTable + " cp7 ON c.FamRefNum = cp7.FamRefNum AND cp7.ID = 7 " +
                "   LEFT JOIN " + strContactsPhonesTable + " cp8 ON c.FamRefNum = cp8.FamRefNum AND cp8.ID = 8 " +
                "WHERE c.FamRefNum = " + QuoteSqlValue(FamRefNum) + ";");

            // decrypt password as needed
            for (int i = 0; i < result.Rows.Count; i++) {
                // A NULL password converts to "" through DBNull.ToString, so the row keeps an
                // empty ParentPassword and its SupervisorPassword stays the '' written by the
                // query.
                string strPW = result.Rows[i]["ParentPassword"].ToString();                 //Is password encrypted?
                if (strPW != "") {
                    // The password is decrypted under the Parent application ID for the given
                    // year, and the same plaintext is written into both ParentPassword and
                    // SupervisorPassword.
                    string sDecryptedPassword = AESEncryption.DecryptPassword(strPW, Convert.ToInt16(AESEncryption.AppAESIDs.Parent), yearXXYY, myConnection);
                    result.Rows[i]["ParentPassword"] = sDecryptedPassword;
                    result.Rows[i]["SupervisorPassword"] = sDecryptedPassword;
                    }

            }

            return result;
        }

        /// <summary>
        /// Gives each contact that has a null Username, a non-empty LastName and a non-empty
        /// ParentPassword a username equal to its trimmed last name. A row with a NULL
        /// ParentPassword fails the &lt;&gt; '' test and is left unchanged. The method returns
        /// whatever integer RunNonQueryTransaction reports for the given connection.
        /// </summary>
        public static int InitParentUsernames(MySqlConnection myConnection) {
            string strContactsTable = "Contacts";

            string sqlQuery = "UPDATE " + strContactsTable + " " +
            "SET Username = TRIM(LastName) " +
            "WHERE " +
            " Username is null AND LastName  <> ''  AND ParentPassword <> '';"
            ;

            return SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlQuery, myConnection);

        }

        /// <summary>
        /// Returns true when another contact already uses the cleaned userName. In that case it
        /// also tries to fill sugestedUserName with a free variant. A non-empty FamRefNum excludes
        /// that contact's own row from the check. When every attempt collides, the out value stays
        /// "" but the method still returns true.
        /// </summary>
        public static bool IsDuplicateUserName(string FamRefNum, string userName, out string sugestedUserName, int numOfYearsToExclude) {
            int maxAttempts = 10;
            bool returnVal = false;
            sugestedUserName = "";

            userName = GalmeNia.Common_thread_safe.StringCleaner(userName);

            string strContactsTable = "Contacts";

            string joinStatement = "";
            string whereExcludeYears = "";
            string whereExcludeFamily = "";

            // FamRefNum must not be null, because its Length is read before anything else is
            // checked.
            if (FamRefNum.Length > 0) {
                whereExcludeFamily = " AND c.FamRefNum <> " + QuoteSqlValue(FamRefNum);

            }

            // With a positive year count, matches are limited to contacts that have StuContactRef
            // rows. If any school year in the loop has data, they are further limited to links
            // whose student appears in those years' Students tables. If no year in range has data,
            // only the join applies, so any contact with at least one link still counts.
            if (numOfYearsToExclude > 0) {
                joinStatement = "JOIN StuContactRef scr ON c.FamRefNum = scr.FamRefNum ";

                // The range ends at 2027 and reaches back numOfYearsToExclude years. For example,
                // 3 covers 2024 to 2027 inclusive, which is four years.
                for (int yearX = (2027 - numOfYearsToExclude); yearX <= 2027; yearX++) {
                    //make sure we have data for both DBs

                    if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(yearX))) {


                        //get a list of exclude RefNums
                        string yearXXYY = string.Format("{0:00}{1:00}", yearX % 100, (yearX + 1) % 100);
                        // The year code uses two digits for each year, so 2024 gives "2425" and
                        // 2099 gives "9900".
                        string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

                        // Each year's SELECT is joined to the previous ones with UNION, building a
                        // single list of student keys across every year that has data.
                        if (whereExcludeYears.Length > 0) {
                            whereExcludeYears += "UNION ";
                        }

                        whereExcludeYears += "SELECT s.StuRefNum FROM " + studentsTable + " s ";

                    }

                }

                if (whereExcludeYears.Length > 0) {
                    whereExcludeYears = " AND scr.StuRefNum IN (" + whereExcludeYears + ")";
                }
            }

            // check username dupe
            string sqlQuery1 = "SELECT c.FamRefNum " +
                                ", c.FirstName " +
                                ", c.LastName " +
                                ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
                                ", c.Username " +
                                "FROM " + strContactsTable + " c " + joinStatement +
                                "WHERE Username = " + QuoteSqlValue(userName) +
                                whereExcludeFamily + whereExcludeYears + ";";
            // The join can return one row per linked student, but only whether any row exists
            // matters.
            if (DataAccess.RunSqlQuerywithDataTable(sqlQuery1).Rows.Count > 0) {
                // generate random username suggestion for up to maxAttempts times
                char[] chars = new char[] { '0','1','2','3','4','5','6','7','8','9','!','@','#','$','%','^','&','*','?','~','+','=','-' };
                Random random = new();
                // Up to maxAttempts + 1 candidates are tried. Each is the cleaned name plus two
                // random picks from the 23-character set, so "smith" might become "smith4#". A
                // candidate is accepted when no other contact holds it. This check uses only the
                // family exclusion, not the year limit.
                for (int i = 0; i <= maxAttempts; i++) {
                    int len = chars.Length;
                    int rnum1 = random.Next(len);
                    int rnum2 = random.Next(len);
                    string sugestedUserName_attempt = userName + chars[rnum1] + chars[rnum2];
                    string sqlQuery2 = "SELECT c.FamRefNum " +
                                        ", c.FirstName " +
                                        ", c.LastName " +
                                        ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
                                        ", c.Username " +
                                        "FROM " + strContactsTable + " c " +
                                        "WHERE Username = " + QuoteSqlValue(sugestedUserName_attempt) +
                                        whereExcludeFamily + ";";
                    if (DataAccess.RunSqlQuerywithDataTable(sqlQuery2).Rows.Count == 0) {
                        sugestedUserName = sugestedUserName_attempt;
                        break;
                    }
                }
                returnVal = true;
            }

            return returnVal;
        }

        /// <summary>
        /// Merges this contact's linked students from every school year between 2009 and 2027 whose
        /// data and Students table both exist. Each label ends with the year code in parentheses,
        /// and grade 98 reads "- Adult" instead of "- Gr N".
        /// </summary>
        public static DataTable LoadContactStudentsAllYears(string FamRefNum) {
            string strStuContactRefTable = "StuContactRef";
            string strStaticContactTypesTable = "static_contacttypes";
            DataTable dt_years = new();
            // Years are visited in ascending order, so the merged rows are grouped by year, with
            // each year's rows kept in that query's own sort.
            for (int j = 2009; j <= 2027; j++) {
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(j))) {  //make sure we have data for both DBs
                    string yearXXYY = string.Format("{0:00}{1:00}", j % 100, (j + 1) % 100);
                    string strStudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

                    if (SqlGenericFunctions.TableExists(strStudentsTable)) {
                        string sqlQuery = "SELECT DISTINCT s.StuRefNum " +
                            ", CAST((CASE WHEN s.Grade = 98 THEN CONCAT(x.contacttypedescription, ' - ', s.LastName, ', ', s.FirstName, ' - Adult', ' (', " + yearXXYY + ", ')') " +
                            "   ELSE CONCAT(x.contacttypedescription, ' - ', s.LastName, ', ', s.FirstName, ' - Gr ', s.Grade, ' (', " + yearXXYY + ", ')') END) AS CHAR) AS StudentNameGrade " +
                            "FROM " + strStudentsTable + " s " +
                            " JOIN " + strStuContactRefTable + " scf ON s.StuRefNum = scf.StuRefNum " +
                            " JOIN " + strStaticContactTypesTable + " x ON scf.RecordType = x.ContactType " +
                            "WHERE s.LastName <> '' AND s.FirstName <> '' AND scf.FamRefNum = " + QuoteSqlValue(FamRefNum) + " " +
                            "ORDER BY scf.recordtype, s.Grade DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

                        DataTable dt_tmp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlQuery);
                        // The first merge gives the empty dt_years its schema. With no primary key
                        // defined, later merges append their rows rather than combining them.
                        dt_years.Merge(dt_tmp);
                    }
                }
            }
            return dt_years;
        }

        /// <summary>
        /// Matches the cleaned username and the stored password value exactly, so the caller must
        /// pass the password in its stored encrypted form. The result has FamRefNum, the password
        /// and the eight email columns, and it is empty when nothing matches.
        /// </summary>
        public static DataTable LoadContactLoginAccount(string form_username, string encrypted_password) {

            string strContactsTable = "Contacts";

            string sqlQuery = "SELECT FamRefNum, ParentPassword, Email , Email2 , Email3 , Email4 , Email5 , Email6 , Email7 , Email8 " +
            " FROM " + strContactsTable +
            " WHERE Username = " + QuoteSqlValue(GalmeNia.Common_thread_safe.StringCleaner(form_username)) + " " +
            "   AND ParentPassword = " + QuoteSqlValue(encrypted_password) + ";";

            return DataAccess.RunSqlQuerywithDataTable(sqlQuery);

        }
        /// <summary>
        /// Searches an in-memory DataTable, not the database, using a DataColumn filter expression.
        /// The value of check_famrefnum is inserted as-is, so it must be valid in expression
        /// syntax. The method returns true when any row has that FamRefNum and RecordType 1.
        /// </summary>
        public static bool CheckForDuplicatePrimaryContacts(string check_famrefnum, DataTable dt_ContactTable) {

            bool returnVal = false;

            string filterstring = "FamRefNum = " + check_famrefnum +
                                " AND RecordType = 1";

            DataRow[] dupefound = dt_ContactTable.Select(filterstring);
            if (dupefound.Length != 0) {
                returnVal = true;
            }

            return returnVal;

        }


    }


}
