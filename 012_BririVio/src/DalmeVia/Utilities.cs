/*
 * Gives state-dependent answers about student data. It says which state codes belong to the
 * enrollment-history and state-reporting groups, and whether a chain of start-year-prep flags is
 * all set for the following year. It also supplies the SQL expression and join that yield a
 * student's state ID. The getStateIDColumn overloads each resolve a state code from an argument,
 * the year's building specs or the session, and all end in the overload that returns the column
 * expression with its join clause. The lookup methods splice that fragment into a query on the
 * year's Students table, aliased s, and pass numeric inputs through NumericSqlValue before they
 * reach the SQL text.
 */
using System;
using System.Data;

using System.Globalization;

using System.Web.SessionState;

using MySql.Data.MySqlClient;



namespace DalmeVia
{
    public class Utilities
    {
        /// <summary>
        /// Exact, case-sensitive match: only "IA", "NE" and "WI" give true; lower-case codes and
        /// null give false.
        /// </summary>
        public static bool IsEnrollmentHistoryState(string state)
        {
            bool result = false;
            switch (state)
            {
                case "IA":
                case "NE":
                case "WI":
                    result = true;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Same as the enrollment-history group plus "MN".
        /// </summary>
        public static bool IsStateReportableState(string state)
        {
            bool result = false;
            switch (state)
            {
                case "IA":
                case "MN":
                case "NE":
                case "WI":
                    result = true;
                    break;
            }
            return result;
        }
        public static bool StartYearPrepDoneForMCCC(int school_year_as_of_fall, MySqlConnection myConnection)
        {
            bool myResult = false;
            // Flags are read for the year after the one passed, so 2025 checks the preferences
            // stored under 2026.
            int nextYearAsOfFall = (school_year_as_of_fall + 1);

            //See if any of the Start Year Prep functions have been run.
            myResult = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(nextYearAsOfFall, -1, "MnRalvoBex_StartYrPrepStudents", "false", myConnection));
            // Each if reads the next flag only while all earlier ones are true. The first false
            // flag ends the reads and the method returns false, so true requires every flag in the
            // chain.
            if (myResult)
            {
                myResult = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(nextYearAsOfFall, -1, "MnRalvoBex_StartYrPrepStudentLunchStatus", "false", myConnection));
            }
            if (myResult)
            {
                myResult = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(nextYearAsOfFall, -1, "MnRalvoBex_StartYrPrepStudentStateIds", "false", myConnection));
            }
            if (myResult)
            {
                myResult = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(nextYearAsOfFall, -1, "MnRalvoBex_StartYrPrepDayNames", "false", myConnection));
            }
            if (myResult)
            {
                myResult = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(nextYearAsOfFall, -1, "MnRalvoBex_StartYrPrepCalendarDates", "false", myConnection));
            }
            if (myResult)
            {
                myResult = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(nextYearAsOfFall, -1, "MnRalvoBex_StartYrPrepDefineBellSchedules", "false", myConnection));
            }
            if (myResult)
            {
                myResult = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(nextYearAsOfFall, -1, "MnRalvoBex_StartYrPrepDefineClassPeriods", "false", myConnection));
            }
            if (myResult)
            {
                myResult = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(nextYearAsOfFall, -1, "MnRalvoBex_StartYrPrepAssignBellSchedule", "false", myConnection));
            }
            if (myResult)
            {
                myResult = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(nextYearAsOfFall, -1, "MnRalvoBex_StartYrPrepSectionTeacherPeriod", "false", myConnection));
            }
            if (myResult)
            {
                myResult = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(nextYearAsOfFall, -1, "MnRalvoBex_StartYrPrepImportCourseData", "false", myConnection));
            }
            if (myResult)
            {
                myResult = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(nextYearAsOfFall, -1, "MnRalvoBex_StartYrPrepTeacherStateIds", "false", myConnection));
            }

            if (myResult)
            {
                //Make sure we have people!
                myResult = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(nextYearAsOfFall, -1, "MnRalvoBex_StartYrPrepStudents", "false", myConnection));
            }

            return myResult;

        }

        public static string getStateIDColumn(string state, out string stateIDJoinClaus)
        {
            string msg = "StuContactRefOther";
            string sRes = null;

            // ToUpperInvariant makes the match case-insensitive, and a null state throws here. MN
            // and SD read an alternate ID from StuContactRefOther joined on StuRefNum. IA and NE
            // read GeneralStateID from the student row itself, with NULL turned into an empty
            // string and no join. Every other code, listed or not, reads StateId through the same
            // join as MN and SD.
            switch (state.ToUpperInvariant())
            {
                case "MN":
                case "SD":
                    sRes = " scro.MarssAlternateID ";
                    // The fragments carry leading and trailing spaces so they can be concatenated
                    // directly, and they refer to the students table by the alias s, which the
                    // calling query must use.
                    stateIDJoinClaus = " JOIN " + msg + " scro ON s.StuRefNum = scro.StuRefNum ";
                    break;
                case "IA":
                case "NE":
                    sRes = " IFNULL(s.GeneralStateID, '') ";
                    stateIDJoinClaus = "";
                    break;
                case "WI":
                case "KS":
                case "MO":
                case "YY":
                case "IL":
                default:
                    sRes = " scro.StateId ";
                    stateIDJoinClaus = " JOIN " + msg + " scro ON s.StuRefNum = scro.StuRefNum ";
                    break;
            }

            return sRes;
        }


        public static string getStateIDColumn(string state)
        {
            string joinClaus = "";

            // The join clause is discarded, so for codes whose column uses the scro alias the
            // caller must add that join itself.
            return getStateIDColumn(state, out joinClaus);
        }

        public static string getStateIDColumn(string yearXXYY, MySqlConnection myConnection, out string stateIDJoinClaus)
        {
            short school_year_as_of_fall;
            Lic_Specs_thread_safe.SchoolSpecsData[] mySpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            // The preallocated array is replaced by the one GetNuggetSpecs returns, and the out
            // year is ignored; building index 0 supplies the state.
            mySpecs = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out school_year_as_of_fall, myConnection);
            return getStateIDColumn(mySpecs[0].lic_State, out stateIDJoinClaus);

        }

        public static string getStateIDColumn(string yearXXYY, MySqlConnection myConnection)
        {
            string joinClaus = "";
            return getStateIDColumn(yearXXYY, myConnection, out joinClaus);
        }

        public static string getStateIDColumn(Lic_Specs_thread_safe.SchoolSpecsData[] theSpecs)
        {
            string joinClaus = "";
            return getStateIDColumn(theSpecs[0].lic_State, out joinClaus);
        }

        public static string getStateIDColumn(HttpSessionState session, out string stateIDJoinClaus)
        {
            // A missing "Specs" entry casts to null and then throws on the [0] index.
            Lic_Specs_thread_safe.SchoolSpecsData[] mySpecs = (Lic_Specs_thread_safe.SchoolSpecsData[])session["Specs"];
            return getStateIDColumn(mySpecs[0].lic_State, out stateIDJoinClaus);

        }

        public static string GetStateIdFromRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY, string state)
        {
            string result = "";
            string msg_studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stateIDJoinClaus = "";
            string strStateId = getStateIDColumn(state, out stateIDJoinClaus);
            // A reference number that is not an integer becomes NULL, so the WHERE clause matches
            // no row and the result stays empty. When several rows match, only the first is used.
            DataTable joinData = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " + strStateId + " AS StateId FROM " + msg_studentsTablename + " s " + stateIDJoinClaus + " WHERE s.StuRefNum=" + NumericSqlValue(stuRefNum) + ";", myConnection);
            if (joinData.Rows.Count > 0)
            {
                result = joinData.Rows[0]["StateId"].ToString();
            }
            return result;
        }

        public static string GetStateIdFromStudentNum(MySqlConnection myConnection, string student_num, string yearXXYY, string state)
        {
            string result = "";
            string msg_studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stateIDJoinClaus = "";
            string strStateId = getStateIDColumn(state, out stateIDJoinClaus);

            // An empty student number skips the query and returns an empty string. A non-empty but
            // non-numeric one reaches the query as NULL and also returns empty.
            if (student_num != "")
            {
                DataTable joinData = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " + strStateId + " AS StateId FROM " + msg_studentsTablename + " s " + stateIDJoinClaus + " WHERE s.StudentID=" + NumericSqlValue(student_num) + ";", myConnection);
                if (joinData.Rows.Count > 0)
                {
                    result = joinData.Rows[0]["StateId"].ToString();
                }
            }

            return result;
        }

        public static string GetRefNumFromStateId(MySqlConnection myConnection, string student_StateId, string state, string yearXXYY)
        {
            string result = "";
            string msg_studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stateIDJoinClaus = "";
            string strStateId = getStateIDColumn(state, out stateIDJoinClaus);

            if (!string.IsNullOrEmpty(student_StateId))
            {
                // The state ID is compared as a number, so "00123" is sent as 123, and an ID
                // containing letters becomes NULL and finds nothing.
                DataTable joinData = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum  FROM " + msg_studentsTablename + " s " + stateIDJoinClaus + " WHERE " + strStateId + " = " + NumericSqlValue(student_StateId) + ";", myConnection);
                if (joinData.Rows.Count > 0)
                {
                    result = joinData.Rows[0]["StuRefNum"].ToString();
                }
            }

            return result;
        }

        public static string GetStateIdFromStudentNum(string student_num, string state)
        {
            // The year comes from the session key currentSQLYear, and ToString throws if that
            // entry is missing.
            string yearXXYY =  System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            return GetStateIdFromStudentNum(myConnection, student_num, yearXXYY, state);
        }

        /// <summary>
        /// Returns an integer literal or the SQL keyword NULL, so only digits and an optional sign
        /// reach the query. Parsing uses the invariant culture and allows surrounding whitespace
        /// and a leading sign: " 042" gives "42" and "-7" gives "-7". "12a", null, an empty string
        /// or a value beyond the long range all give "NULL".
        /// </summary>
        private static string NumericSqlValue(string value)
        {
            long parsed;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed))
            {
                return parsed.ToString(CultureInfo.InvariantCulture);
            }
            return "NULL";
        }
    }
}
