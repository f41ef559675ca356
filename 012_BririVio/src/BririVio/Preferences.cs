/*
 * Reads and writes preference values stored per user and per spring year in a MySQL table, keyed
 * by the enum member's name. A load queries the table for that user, year and key and returns the
 * first row's Value when one exists. When no row exists, it saves the built-in default to the
 * table and then returns that default, so later loads find a row. A save replaces any existing row
 * by queuing a DELETE and then an INSERT and sending both together through the data-access helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

namespace BririVio
{
    public class Preferences
    {
        /// <summary>
        /// Filled only in the constructor. The two LastPerformedTime keys get no entry here, so
        /// their default is null.
        /// </summary>
        private Dictionary<PreferencesKeys, string> prefDefaults = new Dictionary<PreferencesKeys, string>();
        public Preferences()
        {
            this.prefDefaults.Add(PreferencesKeys.SpEdForms504_PDFImport_FilenameBase, "*_S5P_*.pdf");
            this.prefDefaults.Add(PreferencesKeys.SpEdForms504_PDFImport_RemoteFolder, "/504Plans");
            this.prefDefaults.Add(PreferencesKeys.SpEdFormsIEP_PDFImport_FilenameBase, "*_IEP_*.pdf");
            this.prefDefaults.Add(PreferencesKeys.SpEdFormsFilesImport_ShareWithTeacher, "false");
            this.prefDefaults.Add(PreferencesKeys.SpEdFormsIEP_PDFImport_RemoteFolder, "/IEPSnapshots");
            
            this.prefDefaults.Add(PreferencesKeys.IA_SexGender_UseGender, "true");
            
            this.prefDefaults.Add(PreferencesKeys.IA_SexGender_SexLocation, "SensitiveTab");
            this.prefDefaults.Add(PreferencesKeys.IA_SexGender_GenderLocation, "Top");
        }

        /// <summary>
        /// Every SQL statement in this class is built against this table name.
        /// </summary>
        private static readonly string preference_table_name = "Preferences";

        /// <summary>
        /// The member's name, not its number, is what gets stored in PreferenceKey. Renaming a
        /// member therefore leaves existing rows under the old name, where lookups no longer find
        /// them.
        /// </summary>
        public enum PreferencesKeys
        {
            SpEdForms504_PDFImport_FilenameBase,
            SpEdForms504_PDFImport_LastPerformedTime,
            SpEdForms504_PDFImport_RemoteFolder,

            SpEdFormsFilesImport_ShareWithTeacher,

            SpEdFormsIEP_PDFImport_FilenameBase,
            SpEdFormsIEP_PDFImport_LastPerformedTime,
            SpEdFormsIEP_PDFImport_RemoteFolder,
            
            IA_SexGender_UseGender,
            IA_SexGender_SexLocation,
            IA_SexGender_GenderLocation
        }

        /// <summary>
        ///  Return the defaults value for the preference if not set, else return null
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetDefault (PreferencesKeys key)
        {
            string defaultStr = null;
            // When the key has no default, TryGetValue sets defaultStr back to null and returns
            // false. The missing default therefore surfaces as null rather than as an exception.
            prefDefaults.TryGetValue(key, out defaultStr);
            return defaultStr;
        }

        //Function returns the preference value based 
        public string LoadKeyValueFromPreference(int the_yearAsOfSpring, int userID, PreferencesKeys key, string updateUser, MySqlConnection myConnection)
        {
            // The SQL key is the member's name, for example "IA_SexGender_UseGender".
            string easyKey = Enum.GetName(typeof(PreferencesKeys), key);
            string keyDefaultValue = GetDefault(key);
            string cmdStr = "SELECT Value FROM " + preference_table_name +
                " WHERE UserRecordNumber=" + userID +
                 " AND YearAsOfSpring=" + the_yearAsOfSpring +
                    " AND PreferenceKey='" + easyKey + "';";

            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(cmdStr, myConnection);
            // If several rows match, only the first row's Value is used.
            if(dt.Rows.Count > 0)
            {
                return dt.Rows[0]["Value"].ToString();
            }

            // A null default is saved as "" because the insert replaces null with "". This call
            // still returns null, but the next load for the same key reads the row back and
            // returns "".
            SaveKeyValueToPreference(the_yearAsOfSpring, userID, easyKey, keyDefaultValue, updateUser, myConnection);
            return keyDefaultValue;
        }

        //Function to save the values.
        public static void SaveKeyValueToPreference(int the_yearAsOfSpring, int userID, PreferencesKeys key, string the_value, string update_user, MySqlConnection myConnection)
        {
            // The public overload turns the enum member into its name and then delegates to the
            // string-keyed save.
            string easyKey = Enum.GetName(typeof(PreferencesKeys), key);
            SaveKeyValueToPreference(the_yearAsOfSpring, userID, easyKey, the_value, update_user, myConnection);
        }

        //Function to save the values.
        private static void SaveKeyValueToPreference(int the_yearAsOfSpring, int userID, string keyName, string the_value, string update_user, MySqlConnection myConnection)
        {
            string cmdStr;
            List<MySqlCommand> lst = new List<MySqlCommand>();
            MySqlCommand myCommand = new MySqlCommand();
            MySqlCommand myCommand2 = new MySqlCommand();

            // Because the DELETE is queued before the INSERT, this path leaves one row per key,
            // year and user. Swapping the two would remove the row that was just inserted.
            cmdStr = "DELETE FROM " + preference_table_name + 
                " WHERE PreferenceKey='" + keyName + 
                    "' AND YearAsOfSpring=" + the_yearAsOfSpring + 
                    " AND UserRecordNumber='" + userID + "';";
            myCommand.CommandText = cmdStr;
            lst.Add(myCommand);

            cmdStr = "INSERT INTO " + preference_table_name + " SET " +
                    "PreferenceKey='" + keyName + "', " +
                    "YearAsOfSpring=" + the_yearAsOfSpring + ", " +
                    "UserRecordNumber='" + userID + "', " +
                    "UpdateUsername=@update_user,  UpdateDate= NOW(), " +
                    "Value=@the_value;";
            myCommand2.CommandText = cmdStr;
            // Both parameters fall back to "" when null.
            myCommand2.Parameters.AddWithValue("@update_user", update_user ?? "");
            myCommand2.Parameters.AddWithValue("@the_value", the_value ?? "");
            lst.Add(myCommand2);

            DataTable returnDataTable = new DataTable();
            // Both commands go to the helper together in one call, DELETE first.
            SolviVex.DataAccess_thread_safe.SendMySQLCommands(lst, myConnection, out returnDataTable);
        }
    }
}
