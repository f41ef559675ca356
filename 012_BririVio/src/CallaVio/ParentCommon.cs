/*
 * Stores and reads parents' alert preferences (lunch balance, attendance, missing or late scores,
 * per-section grade thresholds) in MySQL tables named for a school year, records attendance
 * hotline submissions, and emails the student's contacts about each submission. Each method
 * resolves its table names by year, and sometimes by building, through
 * SqlTableDefinitions_Thread_Safe, builds SQL text by concatenation, and passes the caller's
 * MySqlConnection to DataAccess_thread_safe. Student and family numbers go through ToSqlInteger
 * before they reach SQL text. The load methods return the shapes their save counterparts take
 * back: LoadFamilyAlertSettings returns one row of strings matching SaveFamilyAlertSettings'
 * parameters, and LoadGradeAlerts returns rows whose AutoSequenceID of 0 tells
 * SaveFamilyGradeAlerts to insert rather than update.
 */
using System;
using System.Data;
using System.Globalization;


using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using GalmeNia;
using Telerik.Web.UI;
using System.Web;
using SolviVex;


namespace CallaVio
{
    public partial class ParentCommon
    {

        public ParentCommon()
        {
        }

        /// <summary>
        /// Each marker score is a two-decimal string, and the values count down by one from
        /// 99999.00 to 99987.00, so no two markers share a value.
        /// </summary>
        public const string ExemptScore = "99999.00";
        public const string LateExemptScore = "99998.00";
        public const string LateIncludedScore = "99997.00";
        public const string MissingExemptScore = "99996.00";
        public const string MissingIncludedScore = "99995.00";
        public const string HandedIn_ExemptScore = "99994.00";
        public const string PendingScore = "99993.00";
        public const string IncompleteScore = "99992.00";
        public const string ExemplaryScore = "99991.00";
        public const string MeetingScore = "99990.00";
        public const string ApproachingScore = "99989.00";
        public const string NotYetScore = "99988.00";
        public const string CollectedScore = "99987.00";
        /* these terms are in the static_Terms table */
        public const int YRsem = 1;          // YEAR
        /// <summary>
        /// These term codes are spliced into the SQL built by LoadGradeAlerts, both in its TermCode
        /// IN filters and in its FIND_IN_SET ordering list, so changing a value changes which
        /// sections are selected and how they sort.
        /// </summary>
        public const int SEM1 = 2;           // SEMESTER 1
        public const int SEM2 = 3;           // SEMESTER 2
        public const int QTR1 = 4;           // QUARTER 1
        public const int QTR2 = 5;           // QUARTER 2
        public const int QTR3 = 6;           // QUARTER 3
        public const int QTR4 = 7;           // QUARTER 4
        public const int TRI1 = 8;           // TRIMESTER 1
        public const int TRI2 = 9;           // TRIMESTER 2
        public const int TRI3 = 10;          // TRIMESTER 3
        public const int HEX1 = 11;          // HEX PERIOD 1
        public const int HEX2 = 12;          // HEX PERIOD 2
        public const int HEX3 = 13;          // HEX PERIOD 3
        public const int HEX4 = 14;          // HEX PERIOD 4
        public const int HEX5 = 15;          // HEX PERIOD 5
        public const int HEX6 = 16;          // HEX PERIOD 6
        public const int YRtri = 17;          //FULL YEAR TRIMESTER
        public const int SUMMER = 35;          //SUMMER

        /// <summary>
        /// Writes the lunch, attendance and missing-score settings for one student and family as a
        /// single transaction. It first loads each setting's current row to choose between UPDATE,
        /// INSERT or DELETE. Afterwards LoadFamilyAlertSettings reads the same values back as
        /// strings. The flag parameters must be strings Convert.ToBoolean accepts ("True"/"false",
        /// any case), or null, which reads as false; any other text throws FormatException before
        /// anything is written.
        /// </summary>
        public static bool SaveFamilyAlertSettings(string sturefnum, string famRefNum, string alert_lunch_balance, string IsAbsentCheck, string IsTardyCheck,
            string IsMissingScoresCheck, string IsSMSMissingScoresCheck, string IsLateScoresCheck, string IsSMSLateScoresCheck, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            // Both ids are normalised up front, so a non-integer id throws here before any query
            // runs, and the normalised text is what the later WHERE clauses and INSERT values use.
            sturefnum = ToSqlInteger(sturefnum);
            famRefNum = ToSqlInteger(famRefNum);
            // All three table names are resolved for the same school year, so the batch below only
            // touches that year's tables.
            string SqlLunchTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationLunchBalance", current_school_yearXXYY);
            string SqlAttendanceTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationAttendance", current_school_yearXXYY);
            string SqlMissingScoresTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationMissingScores", current_school_yearXXYY);

            /* Load Lunch Balance Data - Are we adding -- updating -- deleting? */
            DataTable dtLunch = ParentCommon.LoadLunchBalanceAlerts(famRefNum, current_school_yearXXYY, myConnection);
            string sqlLunch = "";
            // An empty balance means "no lunch alert". An existing row is then deleted, and if
            // there is no row, sqlLunch stays empty and adds nothing to the batch.
            if (alert_lunch_balance != "")
            {
                // The balance is stored in hundredths. For "12.50", Convert.ToDecimal (current
                // culture) gives 12.50 and ×100 gives 1250. For "12.345", ×100 gives 1234.5, and
                // Convert.ToInt32 rounds half to even, giving 1234.
                int val = Convert.ToInt32(Convert.ToDecimal(alert_lunch_balance) * 100);
                if (dtLunch.Rows.Count > 0)
                {
                    sqlLunch = "UPDATE " + SqlLunchTable + " SET Amount = " + val + ", UpdateDate = NOW() WHERE FamRefNum = " + famRefNum + ";";
                }
                else
                {
                    sqlLunch = "INSERT INTO " + SqlLunchTable + " (FamRefNum, Amount, UpdateDate) VALUES (" + famRefNum + ", " + val + ", NOW());";
                }
            }
            else if (dtLunch.Rows.Count > 0)
            {
                sqlLunch = "DELETE FROM " + SqlLunchTable + " WHERE FamRefNum = " + famRefNum + ";";
            }

            /* Load Attendance Data - Are we adding -- updating -- deleting? */
            DataTable dtAttendance = ParentCommon.LoadAttendanceAlerts(sturefnum, famRefNum, current_school_yearXXYY, myConnection);
            string sqlAttendance = "";
            int IsAbsentUnexCheck = 0;
            int IsAbsentExcCheck = 0;
            int IsTardyUnexCheck = 0;
            int IsTardyExcCheck = 0;
            // A single absent flag sets both the excused and unexcused columns, and likewise for
            // tardy. LoadFamilyAlertSettings folds the pair back into one flag with OR.
            if (Convert.ToBoolean(IsAbsentCheck))
            {
                IsAbsentUnexCheck = 1;
                IsAbsentExcCheck = 1;
            }
            if (Convert.ToBoolean(IsTardyCheck))
            {
                IsTardyUnexCheck = 1;
                IsTardyExcCheck = 1;
            }
            // Unlike lunch, this part always produces a statement: an UPDATE if the pair already
            // has a row, otherwise an INSERT, even when every flag is 0.
            if (dtAttendance.Rows.Count > 0)
            {
                sqlAttendance = "UPDATE " + SqlAttendanceTable + " SET IsAbsentExcCheck = " + IsAbsentExcCheck + ", IsAbsentUnexCheck = " + IsAbsentUnexCheck + ", IsTardyExcCheck = " + IsTardyExcCheck + ", IsTardyUnexCheck = " + IsTardyUnexCheck + " WHERE FamRefNum = " + famRefNum + " AND StuRefNum = " + sturefnum + ";";
            }
            else
            {
                sqlAttendance = "INSERT INTO " + SqlAttendanceTable + " (FamRefNum, StuRefNum, IsAbsentExcCheck, IsAbsentUnexCheck, IsTardyExcCheck, IsTardyUnexCheck, UpdateDate) VALUES (" + famRefNum + ", " + sturefnum + ", " + IsAbsentExcCheck + ", " + IsAbsentUnexCheck + ", " + IsTardyExcCheck + ", " + IsTardyUnexCheck + ", NOW());";
            }

            /* Load Missing Scores Alerts Data - Are we adding - updating - deleting */
            DataTable dtMissingScores = ParentCommon.LoadMissingScoresAlerts(sturefnum, famRefNum, current_school_yearXXYY, myConnection);
            string sqlMissingScores = "";
            if (dtMissingScores.Rows.Count > 0)
            {
                // Concatenating a bool writes its text form "True" or "False", which MySQL reads
                // as the boolean literals.
                sqlMissingScores = "UPDATE " + SqlMissingScoresTable + " SET IsMissingScoresCheck = " + Convert.ToBoolean(IsMissingScoresCheck) + ", IsSMSMissingScoresCheck = " + Convert.ToBoolean(IsSMSMissingScoresCheck) + ", IsLateScoresCheck =" + Convert.ToBoolean(IsLateScoresCheck) + ", IsSMSLateScoresCheck=" + Convert.ToBoolean(IsSMSLateScoresCheck) + " WHERE FamRefNum = " + famRefNum + " AND StuRefNum = " + sturefnum + ";";
            }
            else
            {
                sqlMissingScores = "INSERT INTO " + SqlMissingScoresTable + " (FamRefNum, StuRefNum, IsMissingScoresCheck, IsSMSMissingScoresCheck, IsLateScoresCheck, IsSMSLAteScoresCheck, UpdateDate) VALUES (" + famRefNum + ", " + sturefnum + ", " + Convert.ToBoolean(IsMissingScoresCheck) + ", " + Convert.ToBoolean(IsSMSMissingScoresCheck) + ", " + Convert.ToBoolean(IsLateScoresCheck) + ", " + Convert.ToBoolean(IsSMSLateScoresCheck) + ", NOW());";
            }

            // The three statements run in the order lunch, attendance, missing scores in one
            // transaction. The method returns true only when RunNonQueryTransaction reports a
            // count above zero.
            if (SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlLunch + sqlAttendance + sqlMissingScores, myConnection) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a one-row table of string columns named after SaveFamilyAlertSettings'
        /// parameters, so a page can show the values and post them back unchanged. Missing rows
        /// give an empty balance and "False" flags rather than an empty table.
        /// </summary>
        public static DataTable LoadFamilyAlertSettings(string sturefnum, string famRefNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            DataTable dt = new DataTable();

            //Columns
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Low_lunch_balance_limit";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IsAbsentCheck";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IsTardyCheck";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IsMissingScoresCheck";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IsSMSMissingScoresCheck";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IsLateScoresCheck";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IsSMSLateScoresCheck";
            dt.Columns.Add(dc);

            //Rows
            DataRow dr = dt.NewRow();

            /* Load Lunch Balance Alerts Data */
            DataTable dtLunchBalance = ParentCommon.LoadLunchBalanceAlerts(famRefNum, current_school_yearXXYY, myConnection);
            if (dtLunchBalance.Rows.Count > 0)
            {
                // Amount is stored in hundredths. 1250 / 100 = 12.5, and "{0:f2}" renders "12.50"
                // using the current culture's decimal separator, the same culture Save uses to
                // parse it.
                dr["Low_lunch_balance_limit"] = string.Format("{0:f2}", Convert.ToDouble(dtLunchBalance.Rows[0]["Amount"]) / 100);
            }
            else
            {
                dr["Low_lunch_balance_limit"] = "";
            }

            /* Load Attendance Data */
            DataTable dtAttendance = LoadAttendanceAlerts(sturefnum, famRefNum, current_school_yearXXYY, myConnection);
            if (dtAttendance.Rows.Count > 0)
            {
                dr["IsAbsentCheck"] = false.ToString();
                dr["IsTardyCheck"] = false.ToString();
                // The row counts as absent-alerting if either the excused or the unexcused column
                // is set, which mirrors Save writing both columns from one flag. The query's
                // IFNULL keeps DBNull out of Convert.ToBoolean.
                if (Convert.ToBoolean(dtAttendance.Rows[0]["IsAbsentExcCheck"]) || Convert.ToBoolean(dtAttendance.Rows[0]["IsAbsentUnexCheck"]))
                {
                    dr["IsAbsentCheck"] = true.ToString();
                }
                if (Convert.ToBoolean(dtAttendance.Rows[0]["IsTardyExcCheck"]) || Convert.ToBoolean(dtAttendance.Rows[0]["IsTardyUnexCheck"]))
                {
                    dr["IsTardyCheck"] = true.ToString();
                }
            }
            else
            {
                dr["IsAbsentCheck"] = false.ToString();
                dr["IsTardyCheck"] = false.ToString();
            }

            /* Missing Scores Alerts Settings */
            DataTable dtMissingScores = LoadMissingScoresAlerts(sturefnum, famRefNum, current_school_yearXXYY, myConnection);
            if (dtMissingScores.Rows.Count > 0)
            {
                // The stored values are converted to bool and back to "True"/"False", so the
                // strings match what Convert.ToBoolean in Save accepts.
                dr["IsMissingScoresCheck"] = Convert.ToBoolean(dtMissingScores.Rows[0]["IsMissingScoresCheck"]).ToString();
                dr["IsSMSMissingScoresCheck"] = Convert.ToBoolean(dtMissingScores.Rows[0]["IsSMSMissingScoresCheck"]).ToString();
                dr["IsLateScoresCheck"] = Convert.ToBoolean(dtMissingScores.Rows[0]["IsLateScoresCheck"]).ToString();
                dr["IsSMSLateScoresCheck"] = Convert.ToBoolean(dtMissingScores.Rows[0]["IsSMSLateScoresCheck"]).ToString();
            }
            else
            {
                dr["IsMissingScoresCheck"] = false.ToString();
                dr["IsSMSMissingScoresCheck"] = false.ToString();
                dr["IsLateScoresCheck"] = false.ToString();
                dr["IsSMSLateScoresCheck"] = false.ToString();
            }
            // The table always holds exactly one row, whether or not any alert rows exist.
            dt.Rows.Add(dr);

            return dt;
        }

        /// <summary>
        /// Applies a JSON array of per-section grade alert edits for one student and family. A
        /// positive AutoSequenceID points at an existing alert row, which is updated when a
        /// percentage is given and deleted when the percentage is empty. An id of 0, as
        /// LoadGradeAlerts returns for sections without an alert, inserts a new row, but only when
        /// a percentage is given.
        /// </summary>
        public static bool SaveFamilyGradeAlerts(string sturefnum, int bldgNum, string famrefnum, string data, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string sql;
            string SqlTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationGrading", current_school_yearXXYY);

            string sqlUpdateCmd = "";
            string sqlInsertCmd = "";
            string sqlDeleteCmd = "";
            // The JSON must be an array of objects carrying AutoSequenceID, AlertPercentage,
            // CourseNum and SectionID. The ids are read through Convert.ToInt32, so they must
            // parse as integers.
            var courseSectionDataStructure = JsonConvert.DeserializeObject<GradeAlertSettingsData[]>(data);

            for (int i = 0; i < courseSectionDataStructure.Length; i++)
            {
                int autoSequenceID = Convert.ToInt32(courseSectionDataStructure[i].AutoSequenceID);
                string alertPercentage = courseSectionDataStructure[i].AlertPercentage;
                if (!string.IsNullOrEmpty(alertPercentage))
                {
                    // The percentage is parsed and rewritten with the invariant culture, so it
                    // always reaches SQL with a dot separator. "85.5" stays "85.5", and "85.50"
                    // stays "85.50" because decimal keeps its scale.
                    alertPercentage = Convert.ToDecimal(alertPercentage, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                }
                int courseNum = Convert.ToInt32(courseSectionDataStructure[i].CourseNum);
                int sectionId = Convert.ToInt32(courseSectionDataStructure[i].SectionID);
                // An AutoSequenceID comes from the alerts table itself, so a value above zero
                // means the row exists and is addressed by that key alone.
                if (autoSequenceID > 0)
                {
                    /* update or delete what's in the table */
                    if (alertPercentage != "")
                    {
                        /* update */
                        sqlUpdateCmd += "UPDATE " + SqlTable + " SET AlertPercentage = " + alertPercentage + ", UpdateDate = Now() WHERE AutoSequenceId = " + autoSequenceID + ";";
                    }
                    else
                    {
                        /* delete */
                        sqlDeleteCmd += "DELETE FROM " + SqlTable + " WHERE AutoSequenceId = " + autoSequenceID + ";";
                    }
                }
                else
                {
                    // With no existing row and an empty percentage there is nothing to store, so
                    // the entry adds no statement.
                    if (alertPercentage != "")
                    {
                        /* insert */
                        sqlInsertCmd += "INSERT INTO " + SqlTable + " (FamRefNum, StuRefNum, CourseNumber, CourseSectionID, AlertPercentage, UpdateDate) VALUES (" + ToSqlInteger(famrefnum) + ", " + ToSqlInteger(sturefnum) + ", " + courseNum + ", " + sectionId + ", " + alertPercentage + ", Now());";
                    }
                }
            }

            // All inserts run first, then updates, then deletes, in one batch.
            sql = sqlInsertCmd + sqlUpdateCmd + sqlDeleteCmd;


            // When no entry produced a statement, the method reports success without calling the
            // database.
            if (sql.Length > 0)
            {
                if (SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Lists the student's scheduled sections together with any grade alert the family has set
        /// on each, for the term range the building's settings choose. A section with no alert
        /// still appears, with AutoSequenceID 0 and an empty AlertPercentage, which is the form
        /// SaveFamilyGradeAlerts treats as a new row.
        /// </summary>
        public static DataTable LoadGradeAlerts(string sturefnum, int bldgNum, string famRefNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string SqlGradingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", current_school_yearXXYY);
            string SqlClassesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string SqlSectionsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string SqlTeachersTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            string SqlStaticTermsTable = "Static_Terms";
            string SqlAlertsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationGrading", current_school_yearXXYY);
            string SqlBasicAdmnInfoTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", current_school_yearXXYY, bldgNum);

            // If the building has no settings row, the defaults show every term (display 1) and
            // allow the schedule to be listed.
            DataTable dtBasicAdmin = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IsScheduleCheck , ScheduleTermDisplay FROM " + SqlBasicAdmnInfoTable + ";", myConnection);
            int ScheduleTermDisplay = 1;
            bool IsScheduleCheck = true;
            if (dtBasicAdmin.Rows.Count > 0)
            {
                ScheduleTermDisplay = Convert.ToInt32(dtBasicAdmin.Rows[0]["ScheduleTermDisplay"]);
                IsScheduleCheck = Convert.ToBoolean(dtBasicAdmin.Rows[0]["IsScheduleCheck"]);
            }

            string strWhereClause = "";
            // ScheduleTermDisplay values match the term codes. For example, 2 (SEM1) keeps
            // sections coded SEM1, QTR1, QTR2, HEX1, HEX2 or HEX3, that is "IN (2,4,5,11,12,13)".
            // A value of 1 or any unlisted value adds no filter.
            switch (ScheduleTermDisplay)
            {
                case 1:
                    strWhereClause = "";
                    break;
                case 2:
                    strWhereClause = "AND cs.TermCode IN (" + SEM1 + "," + QTR1 + "," + QTR2 + "," + HEX1 + "," + HEX2 + "," + HEX3 + ") ";
                    break;
                case 3:
                    strWhereClause = "AND cs.TermCode IN (" + SEM2 + "," + QTR3 + "," + QTR4 + "," + HEX4 + "," + HEX5 + "," + HEX6 + ") ";
                    break;
                case 8:
                    strWhereClause = "AND cs.TermCode IN (" + TRI1 + "," + HEX1 + "," + HEX2 + ") ";
                    break;
                case 9:
                    strWhereClause = "AND cs.TermCode IN (" + TRI2 + "," + HEX3 + "," + HEX4 + ") ";
                    break;
                case 10:
                    strWhereClause = "AND cs.TermCode IN (" + TRI3 + "," + HEX5 + "," + HEX6 + ") ";
                    break;
                case 35:
                    strWhereClause = "AND cs.TermCode IN (" + SUMMER + ") ";
                    break;
                default:
                    strWhereClause = "";
                    break;
            }

            DataTable dt = new DataTable();
            // When the building turns the schedule check off, the caller gets an empty table with
            // no columns at all, not even the usual ones.
            if (IsScheduleCheck)
            {
                // The LEFT JOIN keeps sections with no alert row, and IFNULL turns their missing
                // id and percentage into 0 and ''. FIND_IN_SET sorts by the position of the term
                // code in the list "2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,0". SEM2 (3) is at
                // position 10, so its sections follow all first-half terms. A code not in the
                // list, such as 35, gets 0 and sorts first, and rows within a term sort by period.
                dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IFNULL(a.AutoSequenceID, 0) AS AutoSequenceID , " +
                    "cs.Period , cs.TermCode , x.termcodedesc , c.CourseName , t.Teacher " +
                    ", cs.CourseNum , cs.SectionID , t.TeacherNumber , IFNULL(FORMAT(a.AlertPercentage,2), '') AS AlertPercentage " +
                    "FROM " + SqlGradingTable + " sg " +
                    "JOIN " + SqlClassesTable + " c ON sg.Courses = c.CourseNum " +
                    "JOIN " + SqlSectionsTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                    "JOIN " + SqlTeachersTable + " t ON cs.Teacher = t.TeacherNumber " +
                    "JOIN " + SqlStaticTermsTable + " x ON cs.termcode = x.termcode " +
                    "LEFT JOIN " + SqlAlertsTable + " a ON a.CourseNumber = cs.CourseNum AND a.CourseSectionID = cs.SectionID AND a.StuRefNum = sg.StuRefNum AND a.FamRefNum = " + ToSqlInteger(famRefNum) + " " +
                    "WHERE sg.StuRefNum = " + ToSqlInteger(sturefnum) + " AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " + strWhereClause +
                    "ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '" + SEM1 + "," + QTR1 + "," + QTR2 + "," + TRI1 + "," + HEX1 + "," + HEX2 + "," + TRI2 + "," + HEX3 + "," + HEX4 + "," + SEM2 + "," + QTR3 + "," + QTR4 + "," + TRI3 + "," + HEX5 + "," + HEX6 + "," + YRsem + "," + YRtri + ",0'), cs.Period;", myConnection);

                // TeacherPhoto is added after the query and filled row by row, so it exists only
                // on the non-empty branch.
                DataColumn dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = "TeacherPhoto";
                dt.Columns.Add(dc);

                foreach (DataRow dr in dt.Rows)
                {
                    // TeacherNumber is narrowed to Int16, so a value above 32767 throws
                    // OverflowException. One LoadTeacherPhoto call is made per row.
                    dr["TeacherPhoto"] = ParentCommon.LoadTeacherPhoto(Convert.ToInt16(dr["TeacherNumber"]), current_school_yearXXYY, myConnection);
                }
            }

            return dt;
        }
        /// <summary>
        /// Returns the family's lunch balance alert row, or no rows. Amount is in hundredths, as
        /// SaveFamilyAlertSettings writes it.
        /// </summary>
        protected static DataTable LoadLunchBalanceAlerts(string famRefNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string SqlTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationLunchBalance", current_school_yearXXYY);
            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT Amount FROM " + SqlTable + " WHERE FamRefNum = " + ToSqlInteger(famRefNum) + ";", myConnection);
        }

        /// <summary>
        /// IFNULL maps NULL flags to 0, because callers pass these values to Convert.ToBoolean,
        /// which throws InvalidCastException on DBNull.
        /// </summary>
        protected static DataTable LoadAttendanceAlerts(string sturefnum, string famRefNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string SqlTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationAttendance", current_school_yearXXYY);
            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IFNULL(IsAbsentExcCheck, 0) AS IsAbsentExcCheck , IFNULL(IsAbsentUnexCheck, 0) AS IsAbsentUnexCheck , IFNULL(IsTardyExcCheck, 0) AS IsTardyExcCheck , IFNULL(IsTardyUnexCheck, 0) AS IsTardyUnexCheck FROM " + SqlTable + " WHERE StuRefNum = " + ToSqlInteger(sturefnum) + " AND FamRefNum = " + ToSqlInteger(famRefNum) + ";", myConnection);
        }
        /// <summary>
        /// Same shape as LoadAttendanceAlerts: one row per student-family pair, with NULL flags
        /// read as 0 so Convert.ToBoolean in the callers never sees DBNull.
        /// </summary>
        protected static DataTable LoadMissingScoresAlerts(string sturefnum, string famRefNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string SqlTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationMissingScores", current_school_yearXXYY);
            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IFNULL(IsMissingScoresCheck, 0) AS IsMissingScoresCheck , IFNULL(IsSMSMissingScoresCheck, 0) AS IsSMSMissingScoresCheck , IFNULL(IsLateScoresCheck, 0) AS IsLateScoresCheck , IFNULL(IsSMSLateScoresCheck, 0) AS IsSMSLateScoresCheck FROM " + SqlTable + " WHERE StuRefNum = " + ToSqlInteger(sturefnum) + " AND FamRefNum = " + ToSqlInteger(famRefNum) + ";", myConnection);
        }

        /// <summary>
        /// Reparses an id as a 64-bit integer and writes it back in invariant form, so only an
        /// optional minus sign and digits reach the SQL text. " 007 " becomes "7". "12.0" throws
        /// FormatException, a value beyond the long range throws OverflowException, and null throws
        /// ArgumentNullException.
        /// </summary>
        private static string ToSqlInteger(string value)
        {
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Records one attendance hotline report and, once the insert reports a positive count,
        /// emails the student's contacts. It returns false without touching the database when
        /// either id is null or empty, and false when the insert reports nothing written.
        /// </summary>
        public static bool InsertAttendanceHotlineData(string StuRefNum, int bldgNum, string FamRefNum, string StartDateTime, string EndDateTime, string AllDay, string Reason, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string strPAHTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("incoming_peratt_hotline", current_school_yearXXYY);
            if (!String.IsNullOrEmpty(StuRefNum) && !String.IsNullOrEmpty(FamRefNum))
            {
                int AllDayCheck = 0;
                // AllDay is normalised to "1" for "true" in any case or "1", and to "0" for
                // anything else. The integer-to-bool round trip that follows therefore sets
                // AllDayCheck to 1 in exactly those cases.
                if (AllDay.ToUpper() == "TRUE" || AllDay == "1")
                {
                    AllDay = "1";
                }
                else
                {
                    AllDay = "0";
                }
                if (Convert.ToBoolean(Convert.ToInt32(AllDay)))
                {
                    AllDayCheck = 1;
                }

                string sqlStart;
                var reformattedStartDateTime = "";
                // An empty start or end time is stored as SQL NULL. Otherwise the text is
                // reformatted for MySQL and wrapped in quotes.
                if (StartDateTime.Length > 0)
                {
                    reformattedStartDateTime = Common_thread_safe.ReformatDateTimeForMySQL(StartDateTime);
                    sqlStart = "'" + reformattedStartDateTime + "'";
                }
                else
                {
                    sqlStart = "NULL";
                }

                string sqlEnd;
                var reformattedEndDateTime = "";
                if (EndDateTime.Length > 0)
                {
                    reformattedEndDateTime = Common_thread_safe.ReformatDateTimeForMySQL(EndDateTime);
                    sqlEnd = "'" + reformattedEndDateTime + "'";
                }
                else
                {
                    sqlEnd = "NULL";
                }

                // The reason passes through Common_thread_safe.StringCleaner before being quoted
                // into the INSERT. The raw Reason is what later goes into the email body.
                string sqlReason = "'" + Common_thread_safe.StringCleaner(Reason) + "'";

                if (DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + strPAHTable + " (StuRefNum, DbBuildingNumber, FamRefNum, StartDateTime, EndDateTime, IsAllday, ReasonText, SubmitDateTime) VALUES (" + ToSqlInteger(StuRefNum) + " , " + bldgNum.ToString() + " , " + ToSqlInteger(FamRefNum) + " , " + sqlStart + " , " + sqlEnd + " , " + AllDayCheck.ToString() + " , " + sqlReason + " , NOW()); ", myConnection) > 0)
                {
                    // The emails are sent only after a successful insert and receive the
                    // unformatted StartDateTime. The method returns true whatever the mailing
                    // does, because SendAddtendanceSubmitionEmails swallows its own exceptions.
                    SendAddtendanceSubmitionEmails(StuRefNum, StartDateTime, Reason, current_school_yearXXYY, bldgNum, myConnection);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Emails each linked contact of the student a notice of a hotline submission. The body is
        /// signed with the building's name and address taken from the license specs, and its
        /// address, phone and website from the building's mobile app settings where those fields
        /// are non-empty.
        /// </summary>
        protected static void SendAddtendanceSubmitionEmails(string StuRefNum, string StartDateTime, string Reason, string current_school_yearXXYY, int buildingNum, MySqlConnection myConnection)
        {
            string SqlStudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string SqlContactsTable = "Contacts";
            string SqlStuConRefTable = "StuContactRef";

            // Every step, including the queries, sits inside a catch-all, so any failure ends the
            // mailing silently and the caller never sees it.
            try
            {
                DateTime dtStartDate;
                // A start time that does not parse leaves dtStartDate at DateTime.MinValue, which
                // the body then shows as "01-01-01 at 12:00 AM".
                DateTime.TryParse(StartDateTime, out dtStartDate);

                // One row is returned per contact linked to the student through the reference
                // table, restricted by its RecordType and IsIncludeInMailings columns. Each row
                // carries up to eight email columns.
                DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , CONCAT(IFNULL(con.FirstName, ''), ' ', IFNULL(con.LastName, '')) AS ContactName , con.Email AS ContactEmail1 , con.Email2 AS ContactEmail2 , con.Email3 AS ContactEmail3 , con.Email4 AS ContactEmail4 , con.Email5 AS ContactEmail5 , con.Email6 AS ContactEmail6 , con.Email7 AS ContactEmail7 , con.Email8 AS ContactEmail8 , s.StuRefNum , con.FamRefNum " +
                    "FROM " + SqlStudentsTable + " s JOIN " + SqlStuConRefTable + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + SqlContactsTable + " con ON con.FamRefNum = scr.FamRefNum WHERE s.StuRefNum =  " + ToSqlInteger(StuRefNum) + " AND scr.RecordType = 1 AND scr.IsIncludeInMailings = 1;", myConnection);

                string APP_ID = "School Attendance Hotline";

                string SqlBuildingAppInfoTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_ParentMobileApp", current_school_yearXXYY, buildingNum);
                DataTable dtBuildingAppInfo = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT  SchoolAddress , SchoolCity , SchoolState , SchoolZip , SchoolPhone , SchoolFax , SchoolWebSite FROM " + SqlBuildingAppInfoTable, myConnection);

                string strSchoolName = "";
                string strSchoolAddress1 = "";
                string strSchoolCity = "";
                string strSchoolState = "";
                string strSchoolZipCode = "";
                string strSchoolPhone = "";
                string strSchoolWebSite = "";

                short numItems = 0;
                Lic_Specs_thread_safe.SchoolSpecsData[] arrSpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                arrSpecs = Lic_Specs_thread_safe.GetNuggetSpecs(current_school_yearXXYY, out numItems, myConnection);
                // The loop scans every spec entry for the building number, so if several match,
                // the last one's name and address win. Phone and website have no source here and
                // stay empty unless the app settings supply them.
                for (short ii = 0; ii < numItems; ii++)
                {
                    if (Convert.ToInt32(arrSpecs[ii].lic_Number) == buildingNum)
                    {
                        strSchoolName = arrSpecs[ii].lic_Name;
                        strSchoolAddress1 = arrSpecs[ii].lic_Address;
                        strSchoolCity = arrSpecs[ii].lic_City;
                        strSchoolState = arrSpecs[ii].lic_State;
                        strSchoolZipCode = arrSpecs[ii].lic_Zip;
                    }
                }

                // Only the first row of the building's app settings is read, and each field
                // replaces the spec value only when it is non-empty. The school name always comes
                // from the specs.
                if (dtBuildingAppInfo.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(dtBuildingAppInfo.Rows[0]["SchoolAddress"].ToString()))
                    {
                        strSchoolAddress1 = dtBuildingAppInfo.Rows[0]["SchoolAddress"].ToString();
                    }

                    if (!string.IsNullOrEmpty(dtBuildingAppInfo.Rows[0]["SchoolCity"].ToString()))
                    {
                        strSchoolCity = dtBuildingAppInfo.Rows[0]["SchoolCity"].ToString();
                    }

                    if (!string.IsNullOrEmpty(dtBuildingAppInfo.Rows[0]["SchoolState"].ToString()))
                    {
                        strSchoolState = dtBuildingAppInfo.Rows[0]["SchoolState"].ToString();
                    }

                    if (!string.IsNullOrEmpty(dtBuildingAppInfo.Rows[0]["SchoolZip"].ToString()))
                    {
                        strSchoolZipCode = dtBuildingAppInfo.Rows[0]["SchoolZip"].ToString();
                    }

                    if (!string.IsNullOrEmpty(dtBuildingAppInfo.Rows[0]["SchoolPhone"].ToString()))
                    {
                        strSchoolPhone = dtBuildingAppInfo.Rows[0]["SchoolPhone"].ToString();
                    }

                    if (!string.IsNullOrEmpty(dtBuildingAppInfo.Rows[0]["SchoolWebSite"].ToString()))
                    {
                        strSchoolWebSite = dtBuildingAppInfo.Rows[0]["SchoolWebSite"].ToString();
                    }
                }

                // A notice is built per contact row, stamped with the current time in "MM-dd-yy"
                // and "h:mm tt" form, for example "03-04-25 at 2:05 PM". DBNull emails read as ""
                // through ToString.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string strStudentName = dt.Rows[i]["StudentName"].ToString();
                    string strEmail1 = dt.Rows[i]["ContactEmail1"].ToString();
                    string strEmail2 = dt.Rows[i]["ContactEmail2"].ToString();
                    string strEmail3 = dt.Rows[i]["ContactEmail3"].ToString();
                    string strEmail4 = dt.Rows[i]["ContactEmail4"].ToString();
                    string strEmail5 = dt.Rows[i]["ContactEmail5"].ToString();
                    string strEmail6 = dt.Rows[i]["ContactEmail6"].ToString();
                    string strEmail7 = dt.Rows[i]["ContactEmail7"].ToString();
                    string strEmail8 = dt.Rows[i]["ContactEmail8"].ToString();

                    string notice = "Hi there!<p>You are receiving this email because an attendance hotline submission on " + System.DateTime.Now.ToString("MM-dd-yy") + " at " + System.DateTime.Now.ToString("h:mm tt") + " was sent for " + strStudentName + ". The absence was reported for " + dtStartDate.ToString("MM-dd-yy") + " at " + dtStartDate.ToString("h:mm tt") + " for the following reason: " + Reason + ".</p>Please note replies to this message are routed to an unmonitored mailbox. If you have questions please contact your kiddo's school.<br>Have a great day.<br><br>" + strSchoolName + "<br>" + strSchoolAddress1 + "<br>" + strSchoolCity + ", " + strSchoolState + " " + strSchoolZipCode + "<br>Phone: " + strSchoolPhone + "<br>Website: " + strSchoolWebSite;

                    // Each of the eight addresses that passes IsValidEmailAddress receives its own
                    // copy of the notice, so an address repeated across columns receives it more
                    // than once.
                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail1) || GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail2) || GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail3) || GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail4) || GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail5) || GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail6) || GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail7) || GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail8))
                    {
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail1))
                        {
                            ParentCommon.SendEmail(APP_ID, notice, strEmail1, myConnection);
                        }
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail2))
                        {
                            ParentCommon.SendEmail(APP_ID, notice, strEmail2, myConnection);
                        }
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail3))
                        {
                            ParentCommon.SendEmail(APP_ID, notice, strEmail3, myConnection);
                        }
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail4))
                        {
                            ParentCommon.SendEmail(APP_ID, notice, strEmail4, myConnection);
                        }
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail5))
                        {
                            ParentCommon.SendEmail(APP_ID, notice, strEmail5, myConnection);
                        }
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail6))
                        {
                            ParentCommon.SendEmail(APP_ID, notice, strEmail6, myConnection);
                        }
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail7))
                        {
                            ParentCommon.SendEmail(APP_ID, notice, strEmail7, myConnection);
                        }
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmail8))
                        {
                            ParentCommon.SendEmail(APP_ID, notice, strEmail8, myConnection);
                        }
                    }
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Returns every menu row for the school year, ordered by AutoSequenceId, with no
        /// filtering.
        /// </summary>
        public static DataTable LoadFoodServiceMenus(string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string SqlTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Food_Service_Menus", current_school_yearXXYY);
            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceId, MenuType,MenuName,MenuUrl,UpdateDate FROM " + SqlTable + " ORDER BY AutoSequenceId;", myConnection);
        }

    }

}
