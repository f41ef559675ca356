/*
 * Builds MySQL query text for attendance reports and runs each query through
 * DataAccess_thread_safe.RunSqlQuerywithDataTable on a connection the caller supplies. Every
 * method returns a DataTable except GetSchoolPeriodTotal, which returns an int.
 * SqlTableDefinitions_Thread_Safe resolves table names per school year, and for some tables per
 * building as well; a few lookup tables use fixed names. Filter values the caller passes in go
 * through QuoteSqlValue before being spliced into the SQL, while building numbers are appended as
 * integers. GetPeriodAttendance, the largest method, pairs every day with a building's students
 * and joins ten period slots to their codes, reasons and, optionally, SIF reference ids. The
 * methods are static, share no state and can be called in any order.
 */
using System;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using SolviVex;
using DalmeVia;

namespace RalraTo
{
    public partial class Attendance_thread_safe
    {
        /// <summary>
        /// Turns a value into a quoted MySQL string literal: null becomes the empty string,
        /// MySqlHelper.EscapeString escapes the content, and single quotes are wrapped around it,
        /// so "12" becomes '12'. Numeric columns compared against these literals rely on MySQL
        /// converting the string.
        /// </summary>
        private static string QuoteSqlValue(string value) {
            return "'" + MySqlHelper.EscapeString(value ?? string.Empty) + "'";
        }

        #region PeriodAttendance

        /// <summary>
        /// Returns rows per school day for a building's students who have IncludeInAttendance = 1
        /// and a SysInfo_Cutoffs row for their grade. Each row carries the ten period codes Per00
        /// to Per09 with their descriptions, reasons and flags, the day's AM and PM codes and, when
        /// isSifEnabled is true, SIF reference ids. day_number and stuRefNum_filter narrow the
        /// inner query, and onlyNegativeEvents adds a period-code filter at the end. The text is
        /// built as a select list plus a FROM/WHERE half, and the two are joined just before the
        /// query runs.
        /// </summary>
        public static DataTable GetPeriodAttendance(int dbBldgNum, string yearXXYY, MySqlConnection myConnection, string day_number = null, string state = null, bool isSifEnabled = false, bool onlyNegativeEvents = true, string stuRefNum_filter = null) {
            string yearXXYYtablename_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // PeriodAttendance, SysInfo_Reasons and SysInfo_Cutoffs names carry the building
            // number as well as the year, so the query reads per-building tables for those three
            // and year-wide tables for students, days, daily attendance and SIF ids.
            string yearXXYYtablename_periodAttendance = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, dbBldgNum);
            string yearXXYYtablename_daynames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            // These two lookup tables keep one fixed name for every year.
            string yearXXYYtablename_kindergartenGroups = "static_kindergartengroups";
            string yearXXYYtablename_static_attendanceampmcodes = "static_attendanceampmcodes";
            string yearXXYYtablename_sysinfo_reasons = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, dbBldgNum);
            string staticBuildingTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            string yearXXYYtablename_sif_refids = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SIF_RefIds", yearXXYY);
            string yearXXYYtablename_attendance = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance", yearXXYY);

            string yearXXYYtablename_sysinfo_cutoffs = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Cutoffs", yearXXYY, dbBldgNum);

            string sifJoinString = string.Empty;

            // getStateIDColumn returns the column expression selected as StateId, and through
            // sifJoinString it returns join text that is appended to the FROM clause after the SIF
            // joins.
            string stateIDColumn = DalmeVia.Utilities.getStateIDColumn(state, out sifJoinString);

            string day_numberSqlFilter = "";
            // A null or empty day_number leaves every day in the result. Given "12", the filter
            // reads AND a.DayNum = '12'. Because it tests the left-joined PeriodAttendance alias
            // a, days without a period record are dropped too.
            if (!string.IsNullOrEmpty(day_number)) {
                day_numberSqlFilter = " AND a.DayNum = " + QuoteSqlValue(day_number) + " ";
            }

            #region Per X Section Information
            // The select list sits inside derived table V so that the outer WHERE can test aliases
            // such as AmCode and RalvoBex_NumPeriods, which MySQL does not allow at the same
            // level. AmCode_orig and PmCode_orig keep the raw daily codes, which are NULL when
            // there is no Attendance row, while AmCode and PmCode turn that NULL into 0.
            // DisplayGrade is Adult for grade 98, the kindergarten group description for grade 0,
            // and the grade otherwise. Each N_code_desc shows '.' for code '0'. The constant 0,
            // 0.000 and '' columns, per_* included, appear in every row but are never filled here.
            string structA_sql = "SELECT * FROM (" +
                        "SELECT s.StudentID , s.StuRefNum , " + stateIDColumn + " as StateId , s.BuildingNumber , Concat(SUBSTRING(DayName(d.DayDate), 1, 3), ' ', DATE_FORMAT(d.DayDate, '%m/%d/%Y')) AS Day " +
                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLFM , d.DayNumber , s.DbBuildingNumber , d.DayDate , 0 AS SpecialDayAttCode , 0 AS SessionCount , 0 AS SpecialDaySum , dat.AmCode AS AmCode_orig , dat.PmCode AS PmCode_orig , IFNULL(dat.AmCode, 0) as AmCode, IFNULL(dat.PmCode, 0) as PmCode,  s.IsIncludeInStateReporting , s.Grade , co.RalvoBex_NumPeriods , co.RalvoBex_PeriodsString , s.KindergartenGroup , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , a.UpdateUsername AS UserID , a.UpdateDate " +
                        ", a.Per00AttendCode , a.Per01AttendCode , a.Per02AttendCode , a.Per03AttendCode , a.Per04AttendCode , a.Per05AttendCode , a.Per06AttendCode , a.Per07AttendCode , a.Per08AttendCode , a.Per09AttendCode , '' as PerAttendCode, IF(x0.AmPmCode = '0', \".\", x0.AmPmDescription) AS 0_code_desc , IF(x1.AmPmCode = '0', \".\", x1.AmPmDescription) AS 1_code_desc , IF(x2.AmPmCode = '0', \".\", x2.AmPmDescription) AS 2_code_desc , IF(x3.AmPmCode = '0', \".\", x3.AmPmDescription) AS 3_code_desc , IF(x4.AmPmCode = '0', \".\", x4.AmPmDescription) AS 4_code_desc , IF(x5.AmPmCode = '0', \".\", x5.AmPmDescription) AS 5_code_desc , IF(x6.AmPmCode = '0', \".\", x6.AmPmDescription) AS 6_code_desc , IF(x7.AmPmCode = '0', \".\", x7.AmPmDescription) AS 7_code_desc , IF(x8.AmPmCode = '0', \".\", x8.AmPmDescription) AS 8_code_desc , IF(x9.AmPmCode = '0', \".\", x9.AmPmDescription) AS 9_code_desc , '' as per_code_desc " +
                        ", 0.000 AS ProportionAbsentFromInstruction" +
                        ", 0.000 AS ProportionAbsentFromInstructionByPeriod" +
                        ", 0.000 AS DayProportionAbsentUnexcusedFromInstruction" +
                        ", 0.000 AS DayProportionAbsentExcusedFromInstruction";
            #endregion
            #region Section Information Only For Nebraska
            // Descriptor columns are added only when state equals "NE" exactly, with a
            // case-sensitive comparison. For any other state the result has no N_descriptor
            // columns.
            if (state == "NE")
            {
                structA_sql = structA_sql +
                        ", IF(x0.AmPmCode = '0', \"\", CAST(res0.Descriptor AS CHAR)) AS 0_descriptor " +
                        ", IF(x1.AmPmCode = '0', \"\", CAST(res1.Descriptor AS CHAR)) AS 1_descriptor " +
                        ", IF(x2.AmPmCode = '0', \"\", CAST(res2.Descriptor AS CHAR)) AS 2_descriptor " +
                        ", IF(x3.AmPmCode = '0', \"\", CAST(res3.Descriptor AS CHAR)) AS 3_descriptor " +
                        ", IF(x4.AmPmCode = '0', \"\", CAST(res4.Descriptor AS CHAR)) AS 4_descriptor " +
                        ", IF(x5.AmPmCode = '0', \"\", CAST(res5.Descriptor AS CHAR)) AS 5_descriptor " +
                        ", IF(x6.AmPmCode = '0', \"\", CAST(res6.Descriptor AS CHAR)) AS 6_descriptor " +
                        ", IF(x7.AmPmCode = '0', \"\", CAST(res7.Descriptor AS CHAR)) AS 7_descriptor " +
                        ", IF(x8.AmPmCode = '0', \"\", CAST(res8.Descriptor AS CHAR)) AS 8_descriptor " +
                        ", IF(x9.AmPmCode = '0', \"\", CAST(res9.Descriptor AS CHAR)) AS 9_descriptor " +
                        ", '' AS per_descriptor ";
            }
            #endregion
            #region Continue Per X Section Information
            // For each slot N, the reason text is blank when the period code is '0' and otherwise
            // comes from the SysInfo_Reasons line matched on Per0NReason. IsExemptFromTruancy and
            // IsValidReason come straight from that line and are NULL when no LineNumber matches.
            // The weight and bld_course_section columns are fixed 0 and '' values for each slot.
            structA_sql = structA_sql +
                        ", IF(x0.AmPmCode = '0', \"\", CAST(res0.Reasons AS CHAR)) AS 0_Reason , IF(x1.AmPmCode = '0', \"\", CAST(res1.Reasons AS CHAR)) AS 1_Reason , IF(x2.AmPmCode = '0', \"\", CAST(res2.Reasons AS CHAR)) AS 2_Reason , IF(x3.AmPmCode = '0', \"\", CAST(res3.Reasons AS CHAR)) AS 3_Reason , IF(x4.AmPmCode = '0', \"\", CAST(res4.Reasons AS CHAR)) AS 4_Reason , IF(x5.AmPmCode = '0', \"\", CAST(res5.Reasons AS CHAR)) AS 5_Reason , IF(x6.AmPmCode = '0', \"\", CAST(res6.Reasons AS CHAR)) AS 6_Reason , IF(x7.AmPmCode = '0', \"\", CAST(res7.Reasons AS CHAR)) AS 7_Reason , IF(x8.AmPmCode = '0', \"\", CAST(res8.Reasons AS CHAR)) AS 8_Reason , IF(x9.AmPmCode = '0', \"\", CAST(res9.Reasons AS CHAR)) AS 9_Reason  " +
                        ", '' as per_Reason" +
                        ", res0.IsExemptFromTruancy AS 0_IsExemptFromTruancy , res1.IsExemptFromTruancy AS 1_IsExemptFromTruancy , res2.IsExemptFromTruancy AS 2_IsExemptFromTruancy , res3.IsExemptFromTruancy AS 3_IsExemptFromTruancy , res4.IsExemptFromTruancy AS 4_IsExemptFromTruancy , res5.IsExemptFromTruancy AS 5_IsExemptFromTruancy , res6.IsExemptFromTruancy AS 6_IsExemptFromTruancy , res7.IsExemptFromTruancy AS 7_IsExemptFromTruancy , res8.IsExemptFromTruancy AS 8_IsExemptFromTruancy , res9.IsExemptFromTruancy AS 9_IsExemptFromTruancy " +
                        ", '' as per_IsExemptFromTruancy" +
                        ", res0.IsValidReason AS 0_IncludeInConversion , res1.IsValidReason AS 1_IncludeInConversion , res2.IsValidReason AS 2_IncludeInConversion , res3.IsValidReason AS 3_IncludeInConversion , res4.IsValidReason AS 4_IncludeInConversion , res5.IsValidReason AS 5_IncludeInConversion , res6.IsValidReason AS 6_IncludeInConversion , res7.IsValidReason AS 7_IncludeInConversion , res8.IsValidReason AS 8_IncludeInConversion , res9.IsValidReason AS 9_IncludeInConversion " +
                        ", '' AS per_IncludeInConversion " +
                        ", 0 AS 0_weightForDayCalc , 0 AS 1_weightForDayCalc , 0 AS 2_weightForDayCalc , 0 AS 3_weightForDayCalc , 0 AS 4_weightForDayCalc , 0 AS 5_weightForDayCalc , 0 AS 6_weightForDayCalc , 0 AS 7_weightForDayCalc , 0 AS 8_weightForDayCalc , 0 AS 9_weightForDayCalc " +
                        ", 0 AS Per_weightForDayCalc " +
                        ", '' AS 0_bld_course_section , '' AS 1_bld_course_section , '' AS 2_bld_course_section , '' AS 3_bld_course_section , '' AS 4_bld_course_section , '' AS 5_bld_course_section , '' AS 6_bld_course_section , '' AS 7_bld_course_section , '' AS 8_bld_course_section , '' AS 9_bld_course_section , '' AS per_bld_course_section ";
            #endregion
            #region SIF Section Information
            // These columns name the sif aliases that structB_sql joins under the same
            // isSifEnabled flag. The two checks must agree, or MySQL reports unknown columns.
            if (isSifEnabled)
            {
                // The joins below key ObjectType 14 period rows as the code plus 2000 followed by
                // the period count padded to two digits: code 3 with 7 periods gives 200307,
                // matched with the student's BuildingNumber. A NULL code makes the key NULL, so
                // nothing matches. The day row uses AmCode*100 + PmCode + 1000, so AM 2 and PM 3
                // give 1203. ObjectType 16 keys are the day number padded to three digits plus the
                // slot padded to two, so day 45 slot 2 gives 04502, matched with StuRefNum.
                structA_sql = structA_sql +
                        ", sif1.RefId AS StudentPersonalRefId" +
                        ", sif3.RefId AS SchoolRefId" +
                        ", sif14_0.RefId AS AttCodeInfoRef0" +
                        ", sif14_1.RefId AS AttCodeInfoRef1" +
                        ", sif14_2.RefId AS AttCodeInfoRef2" +
                        ", sif14_3.RefId AS AttCodeInfoRef3" +
                        ", sif14_4.RefId AS AttCodeInfoRef4" +
                        ", sif14_5.RefId AS AttCodeInfoRef5" +
                        ", sif14_6.RefId AS AttCodeInfoRef6" +
                        ", sif14_7.RefId AS AttCodeInfoRef7" +
                        ", sif14_8.RefId AS AttCodeInfoRef8" +
                        ", sif14_9.RefId AS AttCodeInfoRef9" +
                        ", sif14day.RefId AS DayAttCodeInfoRef" +
                        ", '' AS PerAttCodeInfoRef" +
                        ", sif16_0.RefId AS PerAttRef0" +
                        ", sif16_1.RefId AS PerAttRef1" +
                        ", sif16_2.RefId AS PerAttRef2" +
                        ", sif16_3.RefId AS PerAttRef3" +
                        ", sif16_4.RefId AS PerAttRef4" +
                        ", sif16_5.RefId AS PerAttRef5" +
                        ", sif16_6.RefId AS PerAttRef6" +
                        ", sif16_7.RefId AS PerAttRef7" +
                        ", sif16_8.RefId AS PerAttRef8" +
                        ", sif16_9.RefId AS PerAttRef9" +
                        ", '' AS PerAttRef" +
                        ", '' AS PerSectionInfoRefId ";
            }
            #endregion

            #region structB_sql
            // Every DayNames day is paired with every included student of the building, because no
            // condition links s to d. The inner JOIN on SysInfo_Cutoffs drops students whose grade
            // has no cutoff row; the other joins are LEFT, so missing records give NULL columns
            // instead of losing the row. The outer filter keeps rows whose grade has periods and
            // whose AM or PM code is below 5. AM 5 with PM 5 is removed, AM 5 with PM 0 stays, and
            // a day with no Attendance row passes because both codes become 0.
            string structB_sql = "FROM " + yearXXYYtablename_daynames + " d " +
                        "JOIN " + yearXXYYtablename_students + " s ON s.DbBuildingNumber = " + dbBldgNum.ToString() +
                        " AND s.IncludeInAttendance = 1 " +
                        "JOIN " + yearXXYYtablename_sysinfo_cutoffs + " co ON co.Grade = s.Grade " +
                        "LEFT JOIN " + yearXXYYtablename_periodAttendance + " a  ON a.StuRefNum = s.StuRefNum AND a.DayNum = d.DayNumber " +
                        "LEFT JOIN " + yearXXYYtablename_attendance + " dat ON s.StuRefNum = dat.StuRefNum AND dat.Daynumber = d.Daynumber " +
                        "LEFT JOIN " + yearXXYYtablename_kindergartenGroups + " x  ON s.KindergartenGroup = x.KindergartenGroupType " +
                        "LEFT JOIN " + yearXXYYtablename_sysinfo_reasons + " res0 ON a.Per00Reason = res0.LineNumber LEFT JOIN " + yearXXYYtablename_sysinfo_reasons + " res1 ON a.Per01Reason = res1.LineNumber LEFT JOIN " + yearXXYYtablename_sysinfo_reasons + " res2 ON a.Per02Reason = res2.LineNumber LEFT JOIN " + yearXXYYtablename_sysinfo_reasons + " res3 ON a.Per03Reason = res3.LineNumber LEFT JOIN " + yearXXYYtablename_sysinfo_reasons + " res4 ON a.Per04Reason = res4.LineNumber LEFT JOIN " + yearXXYYtablename_sysinfo_reasons + " res5 ON a.Per05Reason = res5.LineNumber LEFT JOIN " + yearXXYYtablename_sysinfo_reasons + " res6 ON a.Per06Reason = res6.LineNumber LEFT JOIN " + yearXXYYtablename_sysinfo_reasons + " res7 ON a.Per07Reason = res7.LineNumber LEFT JOIN " + yearXXYYtablename_sysinfo_reasons + " res8 ON a.Per08Reason = res8.LineNumber LEFT JOIN " + yearXXYYtablename_sysinfo_reasons + " res9 ON a.Per09Reason = res9.LineNumber " +
                        "LEFT JOIN " + yearXXYYtablename_static_attendanceampmcodes + " x0 ON a.Per00AttendCode = x0.AmPmCode " +
                        "LEFT JOIN " + yearXXYYtablename_static_attendanceampmcodes + " x1 ON a.Per01AttendCode = x1.AmPmCode " +
                        "LEFT JOIN " + yearXXYYtablename_static_attendanceampmcodes + " x2 ON a.Per02AttendCode = x2.AmPmCode " +
                        "LEFT JOIN " + yearXXYYtablename_static_attendanceampmcodes + " x3 ON a.Per03AttendCode = x3.AmPmCode " +
                        "LEFT JOIN " + yearXXYYtablename_static_attendanceampmcodes + " x4 ON a.Per04AttendCode = x4.AmPmCode " +
                        "LEFT JOIN " + yearXXYYtablename_static_attendanceampmcodes + " x5 ON a.Per05AttendCode = x5.AmPmCode " +
                        "LEFT JOIN " + yearXXYYtablename_static_attendanceampmcodes + " x6 ON a.Per06AttendCode = x6.AmPmCode " +
                        "LEFT JOIN " + yearXXYYtablename_static_attendanceampmcodes + " x7 ON a.Per07AttendCode = x7.AmPmCode " +
                        "LEFT JOIN " + yearXXYYtablename_static_attendanceampmcodes + " x8 ON a.Per08AttendCode = x8.AmPmCode " +
                        "LEFT JOIN " + yearXXYYtablename_static_attendanceampmcodes + " x9 ON a.Per09AttendCode = x9.AmPmCode " +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif1 ON sif1.ObjectType=1 AND sif1.PrimaryKey=s.StuRefNum " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif3 ON sif3.ObjectType=3 AND sif3.PrimaryKey=s.BuildingNumber " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif14_0 ON sif14_0.ObjectType=14 AND CONCAT((a.Per00AttendCode + 2000), LPAD(co.RalvoBex_NumPeriods, 2, '0'))=sif14_0.PrimaryKey AND sif14_0.SecondaryKey=s.BuildingNumber " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif14_1 ON sif14_1.ObjectType=14 AND CONCAT((a.Per01AttendCode + 2000), LPAD(co.RalvoBex_NumPeriods, 2, '0'))=sif14_1.PrimaryKey AND sif14_1.SecondaryKey=s.BuildingNumber " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif14_2 ON sif14_2.ObjectType=14 AND CONCAT((a.Per02AttendCode + 2000), LPAD(co.RalvoBex_NumPeriods, 2, '0'))=sif14_2.PrimaryKey AND sif14_2.SecondaryKey=s.BuildingNumber " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif14_3 ON sif14_3.ObjectType=14 AND CONCAT((a.Per03AttendCode + 2000), LPAD(co.RalvoBex_NumPeriods, 2, '0'))=sif14_3.PrimaryKey AND sif14_3.SecondaryKey=s.BuildingNumber " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif14_4 ON sif14_4.ObjectType=14 AND CONCAT((a.Per04AttendCode + 2000), LPAD(co.RalvoBex_NumPeriods, 2, '0'))=sif14_4.PrimaryKey AND sif14_4.SecondaryKey=s.BuildingNumber " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif14_5 ON sif14_5.ObjectType=14 AND CONCAT((a.Per05AttendCode + 2000), LPAD(co.RalvoBex_NumPeriods, 2, '0'))=sif14_5.PrimaryKey AND sif14_5.SecondaryKey=s.BuildingNumber " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif14_6 ON sif14_6.ObjectType=14 AND CONCAT((a.Per06AttendCode + 2000), LPAD(co.RalvoBex_NumPeriods, 2, '0'))=sif14_6.PrimaryKey AND sif14_6.SecondaryKey=s.BuildingNumber " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif14_7 ON sif14_7.ObjectType=14 AND CONCAT((a.Per07AttendCode + 2000), LPAD(co.RalvoBex_NumPeriods, 2, '0'))=sif14_7.PrimaryKey AND sif14_7.SecondaryKey=s.BuildingNumber " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif14_8 ON sif14_8.ObjectType=14 AND CONCAT((a.Per08AttendCode + 2000), LPAD(co.RalvoBex_NumPeriods, 2, '0'))=sif14_8.PrimaryKey AND sif14_8.SecondaryKey=s.BuildingNumber " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif14_9 ON sif14_9.ObjectType=14 AND CONCAT((a.Per09AttendCode + 2000), LPAD(co.RalvoBex_NumPeriods, 2, '0'))=sif14_9.PrimaryKey AND sif14_9.SecondaryKey=s.BuildingNumber " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif14day ON sif14day.ObjectType=14 AND (IFNULL(dat.AmCode,0) * 100) + IFNULL(dat.PmCode,0) + 1000 =sif14day.PrimaryKey AND sif14day.SecondaryKey=s.BuildingNumber " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif16_0 ON sif16_0.ObjectType=16 AND sif16_0.PrimaryKey = CONCAT(LPAD(d.DayNumber, 3, '0'), LPAD('0', 2, '0')) AND sif16_0.SecondaryKey=s.StuRefNum " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif16_1 ON sif16_1.ObjectType=16 AND sif16_1.PrimaryKey = CONCAT(LPAD(d.DayNumber, 3, '0'), LPAD('1', 2, '0')) AND sif16_1.SecondaryKey=s.StuRefNum " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif16_2 ON sif16_2.ObjectType=16 AND sif16_2.PrimaryKey = CONCAT(LPAD(d.DayNumber, 3, '0'), LPAD('2', 2, '0')) AND sif16_2.SecondaryKey=s.StuRefNum " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif16_3 ON sif16_3.ObjectType=16 AND sif16_3.PrimaryKey = CONCAT(LPAD(d.DayNumber, 3, '0'), LPAD('3', 2, '0')) AND sif16_3.SecondaryKey=s.StuRefNum " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif16_4 ON sif16_4.ObjectType=16 AND sif16_4.PrimaryKey = CONCAT(LPAD(d.DayNumber, 3, '0'), LPAD('4', 2, '0')) AND sif16_4.SecondaryKey=s.StuRefNum " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif16_5 ON sif16_5.ObjectType=16 AND sif16_5.PrimaryKey = CONCAT(LPAD(d.DayNumber, 3, '0'), LPAD('5', 2, '0')) AND sif16_5.SecondaryKey=s.StuRefNum " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif16_6 ON sif16_6.ObjectType=16 AND sif16_6.PrimaryKey = CONCAT(LPAD(d.DayNumber, 3, '0'), LPAD('6', 2, '0')) AND sif16_6.SecondaryKey=s.StuRefNum " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif16_7 ON sif16_7.ObjectType=16 AND sif16_7.PrimaryKey = CONCAT(LPAD(d.DayNumber, 3, '0'), LPAD('7', 2, '0')) AND sif16_7.SecondaryKey=s.StuRefNum " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif16_8 ON sif16_8.ObjectType=16 AND sif16_8.PrimaryKey = CONCAT(LPAD(d.DayNumber, 3, '0'), LPAD('8', 2, '0')) AND sif16_8.SecondaryKey=s.StuRefNum " : "") +
                        (isSifEnabled ? "LEFT JOIN " + yearXXYYtablename_sif_refids + " sif16_9 ON sif16_9.ObjectType=16 AND sif16_9.PrimaryKey = CONCAT(LPAD(d.DayNumber, 3, '0'), LPAD('9', 2, '0')) AND sif16_9.SecondaryKey=s.StuRefNum " : "") +
                        sifJoinString +
                        " WHERE 1 = 1 " +
                        (string.IsNullOrEmpty(stuRefNum_filter) ? "" : (" AND s.StuRefNum = " + QuoteSqlValue(stuRefNum_filter) + "")) +
                        day_numberSqlFilter +
                        ") V WHERE RalvoBex_NumPeriods > 0 AND (AmCode < 5 OR PmCode < 5) ";

            // When onlyNegativeEvents is true, text appended after the outer WHERE names two
            // alternatives. One is some period slot with a non-zero code. The other is no
            // PeriodAttendance record (Per00AttendCode NULL) while the day has an AM or PM code on
            // file. When the flag is false, rows whose periods are all 0 are returned as well.
            if (onlyNegativeEvents)
            {
                structB_sql += "AND (Per00AttendCode <> 0 " +
            " OR Per01AttendCode <> 0 " +
            " OR Per02AttendCode <> 0 " +
            " OR Per03AttendCode <> 0 " +
            " OR Per04AttendCode <> 0 " +
            " OR Per05AttendCode <> 0 " +
            " OR Per06AttendCode <> 0 " +
            " OR Per07AttendCode <> 0 " +
            " OR Per08AttendCode <> 0 " +
            " OR Per09AttendCode <> 0) OR (Per00AttendCode IS NULL AND (AmCode_orig IS NOT NULL OR PmCode_orig IS NOT NULL));";
            }
            #endregion

            // The select list must come first: structB_sql starts with FROM and also closes the
            // derived table V that structA_sql opened with SELECT * FROM (.
            structA_sql = structA_sql + structB_sql;

            // The caller's connection is passed straight through, and this method does not open or
            // close it itself.
            DataTable dt_period_attendance = DataAccess_thread_safe.RunSqlQuerywithDataTable(structA_sql, myConnection);

            return dt_period_attendance;
        }
        #endregion

        #region Reasons
        /// <summary>
        /// Lists the building's reason lines whose text is neither NULL nor empty, ordered by
        /// LineNumber. These LineNumber values are what the PerNNReason columns match in
        /// GetPeriodAttendance. Because blank lines are skipped, the numbers need not be
        /// contiguous.
        /// </summary>
        public static DataTable GetReasonData(int dbBldgNum, string yearXXYY, MySqlConnection myConnection) {
            string yearXXYYtablename_sysinfo_reasons = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, dbBldgNum);
            string structA_sql = "SELECT LineNumber, Reasons FROM " + yearXXYYtablename_sysinfo_reasons + " WHERE Reasons IS NOT NULL AND Reasons <> '' ORDER BY LineNumber;";

            DataTable dt_reasons = DataAccess_thread_safe.RunSqlQuerywithDataTable(structA_sql, myConnection);
            return dt_reasons;
        }
        #endregion

        #region Statistics
        /// <summary>
        /// Takes SchoolPeriods from the first row of the building's admin-info table and returns it
        /// plus one, so a stored 7 returns 8. With no rows the result is 0. The value passes
        /// through ToString, so a NULL becomes an empty string and Convert.ToInt32 throws
        /// FormatException.
        /// </summary>
        public static int GetSchoolPeriodTotal(int dbBldgNum, string yearXXYY, MySqlConnection myConnection) {
            string yearXXYYtablename_sysinfo_admininfo = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, dbBldgNum);
            string structA_sql = "SELECT SchoolPeriods FROM " + yearXXYYtablename_sysinfo_admininfo + ";";
            int numberOfSchoolPeriods = 0;

            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(structA_sql, myConnection);
            if (dt.Rows.Count > 0) {
                numberOfSchoolPeriods = Convert.ToInt32(dt.Rows[0].ItemArray.GetValue(0).ToString()) + 1;           
            }
            return numberOfSchoolPeriods;
        }
        #endregion

        #region Attendance For a Day
        /// <summary>
        /// Lists, for one day in building bldgNum, students included in attendance whose daily AM
        /// or PM code is something other than 0 or 5, along with code descriptions and tag. The
        /// inner JOIN on Attendance leaves out students with no record for that day. The result
        /// then goes by ref to RemoveNonPresentRecordsDueToSpecialDaysCalendar together with
        /// dt_buildings and the year.
        /// </summary>
        public static DataTable GetAttendanceForDayData(string day_number, bool show_kindergarten_groups, bool sort_by_grade, int bldgNum, string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings, string grade_from = "", string grade_to = "") {
            string yearXXYYtablename_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string yearXXYYtablename_attendance = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance", yearXXYY);
            string yearXXYYtablename_tags = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Tags", yearXXYY);
            string yearXXYYtablename_kindergartenGroups = "static_kindergartengroups";

            // FullNameLF is "Last, First Middle"; when MiddleName is NULL it ends with a trailing
            // space. Tag comes from a LEFT JOIN, so it is NULL for students without a matching
            // TagNumber.
            string allStudents = "" +
                    "SELECT " +
                        "s.StudentID " +
                        ", s.StuRefNum " +
                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                        ", s.Grade " +
                        ", t.Tag " ;

            // DisplayGrade refers to alias x, so the kindergarten-groups join added further down
            // under the same flag must stay in step with this branch.
            if (show_kindergarten_groups) {
                allStudents += ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade ";
            } else {
                allStudents += ", s.Grade AS DisplayGrade ";
            }

            // Students outside grade 0 report KindergartenGroup 0 whatever value is stored for
            // them.
            allStudents +=
                        ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                        ", s.DbBuildingNumber "+
                        ", a.DayNumber "+
                        ", a.AMcode "+
                        ", x3.AMPMDescription AS AM_code_desc "+
                        ", a.PMcode "+
                        ", x4.AMPMDescription AS PM_code_desc "+
                    "FROM " + yearXXYYtablename_students + " s " +
                    "JOIN " + yearXXYYtablename_attendance + " a " +
                    "ON s.StuRefNum = a.StuRefNum " ;
            
            if (show_kindergarten_groups) {
                allStudents += "LEFT JOIN " + yearXXYYtablename_kindergartenGroups + " x " +
                "ON s.KindergartenGroup = x.KindergartenGroupType ";
            }

            // The code filter drops rows whose AM and PM codes are both 0 or 5: AM 0 with PM 5 is
            // dropped, while AM 2 with PM 0 is kept. The WHERE is left open so that the
            // grade-range text below can append more AND conditions.
            allStudents +=
                    "LEFT JOIN static_attendanceampmcodes x3 " +
                    "ON x3.AmPmCode = a.AMcode " +
                    "LEFT JOIN static_attendanceampmcodes x4 " +
                    "ON x4.AmPmCode = a.PMcode " +
                    "LEFT JOIN " + yearXXYYtablename_tags + " t " +
                    "ON t.TagNumber = s.TagNumber " +
                    "WHERE a.DayNumber = " + QuoteSqlValue(day_number) +" " +
                    "AND (a.AMcode NOT IN (0,5) OR a.PMcode NOT IN (0,5)) " +
                    "AND s.DbBuildingNumber = " + bldgNum + " " +
                    "AND s.IncludeInAttendance = 1 ";


            string sortedOptionsSql;
            // The range applies only when both ends are non-empty; otherwise a lone space is
            // appended and every grade is returned. Kindergarten values are read by their second
            // character, so "K4" gives 4, and a K value shorter than two characters makes
            // Substring throw ArgumentOutOfRangeException.
            if (grade_from != "" && grade_to != "")
            {
                // With kindergarten at both ends, K4 to K0 keeps group 0 together with groups 4
                // through 6, while K4 to K5 keeps groups 4 and 5. Either way only grade 0 rows are
                // returned.
                if (grade_from.Contains("K") && grade_to.Contains("K")) { //K4-K6 , k4-k5
                    string k_start = grade_from.Substring(1, 1);
                    string k_end = grade_to.Substring(1, 1);
                    if (k_start != "0" && k_end == "0")
                    {
                        sortedOptionsSql = " AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + QuoteSqlValue(k_start) + " AND " + 6 + ") AND s.Grade = 0 ";
                    }
                    else
                    {
                        sortedOptionsSql = " AND s.KindergartenGroup BETWEEN " + QuoteSqlValue(k_start) + " AND " + QuoteSqlValue(k_end) + " AND s.Grade = 0 ";
                    }
                }
                else if (grade_from.Contains("K") && !grade_to.Contains("K"))
                {
                    // With a kindergarten start and a numeric end, K4 to 3 keeps grade 0 in groups
                    // 4 to 6 or group 0, plus grades 1 to 3. K0 to 3 keeps only group 0 of grade
                    // 0, plus grades 1 to 3.
                    string k_start = grade_from.Substring(1, 1);

                    if (k_start != "0")
                    {
                        sortedOptionsSql = " AND (" +
                            "(" +
                                "(s.KindergartenGroup BETWEEN " + QuoteSqlValue(k_start) + " AND " + 6 + " AND s.Grade = 0) " +
                                "OR (s.KindergartenGroup = 0 AND s.Grade = 0)" +
                            ") OR (s.Grade BETWEEN " + 1 + " AND " + QuoteSqlValue(grade_to) + ")) ";
                    }
                    else
                    {
                        sortedOptionsSql = " AND ((s.KindergartenGroup = " + QuoteSqlValue(k_start) + " AND s.Grade = 0) OR (s.Grade BETWEEN " + 1 + " AND " + QuoteSqlValue(grade_to) + ")) ";
                    }
                }
                else
                {
                    // A numeric start with a kindergarten end also lands here. Values are compared
                    // as quoted literals, so 3 to 5 gives s.Grade BETWEEN '3' AND '5'.
                    sortedOptionsSql = " AND s.Grade BETWEEN " + QuoteSqlValue(grade_from) + " AND " + QuoteSqlValue(grade_to) + " ";
                }
            }
            else
            {
                sortedOptionsSql = " ";
            }

            string orderbySection = "";
            // Sorting strips apostrophes from last names, since '''' in SQL is a one-quote
            // literal, so O'Brien sorts as OBrien. With kindergarten groups shown, DisplayGrade
            // orders the groups within grade 0 before names.
            if (sort_by_grade) {
                if (show_kindergarten_groups) {
                    orderbySection = "ORDER BY s.Grade, DisplayGrade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                } else {
                    orderbySection = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                }
            } else {
                orderbySection = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            }

            // sortedOptionsSql must follow the WHERE built above and come before ORDER BY; its
            // leading AND attaches it to those conditions.
            allStudents = allStudents + sortedOptionsSql + orderbySection;

            DataTable dt_all_student_attendance = DataAccess_thread_safe.RunSqlQuerywithDataTable(allStudents, myConnection);
            // AcceptChanges runs only when the call returns true. It commits whatever row changes
            // were made, so deleted rows leave the table and the rest become Unchanged.
            if (RemoveNonPresentRecordsDueToSpecialDaysCalendar(ref dt_all_student_attendance, 1, myConnection, dt_buildings, yearXXYY)) {
                dt_all_student_attendance.AcceptChanges();
            }

            
            return dt_all_student_attendance;
        }
        #endregion

        #region SpecialAttendance
        /// <summary>
        /// Builds an in-memory calendar with one row per DayNames day for each grade level other
        /// than 98, joined to any SysInfo_SpecialAtt entry for that day, grade group and year. Rows
        /// without an entry get sa_AttCode 0, InstructionalDayCode 1 and a NULL DbBuildingNumber,
        /// and several entries for one day and grade group give one row each. The
        /// special-attendance and grade-level tables have fixed names, so the year test sits inside
        /// the LEFT JOIN, where a mismatch only blanks the special columns and does not remove the
        /// day.
        /// </summary>
        public static DataTable InMemInit_ReadEverySpecialAtt_All_days(string yearXXYY, MySqlConnection myConnection) {
            DataTable special_attendances_all_days = new DataTable();
            string sysInfo_SpecialAtt = "SysInfo_SpecialAtt";
            string yearXXYYtablename_daynames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            string gradeLevelsTablename = "Sysinfo_GradeLevels";

            // The same date appears in several text forms. formated_DayDate and
            // MYSQLformated_DayDate pad month and day to two digits, DayDateString and
            // DayDateString_YYYYsMMsDD do not, and DayDateMARSS has no separators. GradeGroup pads
            // the level code to two digits, so 5 becomes 05.
            string sql = "SELECT " +
            "dnt.DayNumber " +
            ", IFNULL(sat.AttCode, 0) as sa_AttCode " +
            ", dnt.AttCode as dn_AttCode " +
            ", IFNULL(sat.InstructionalDayCode, 1) as InstructionalDayCode " +
            ", sat.DbBuildingNumber " +
            ", LPAD(glvls.gradelevel_code,2, '0') as GradeGroup " +
            ", CONCAT(DATE_FORMAT(dnt.DayDate, '%m/%d/%Y'), ' - ', DayName(dnt.DayDate)) AS DayName " +
            ", DATE_FORMAT(dnt.DayDate, '%m/%d/%Y') AS formated_DayDate " +
            ", CAST(CONCAT(Month(dnt.DayDate), '/', Day(dnt.DayDate), '/', Year(dnt.DayDate)) AS CHAR) AS DayDateString " +
            ", CAST(CONCAT(Year(dnt.DayDate), '/', Month(dnt.DayDate), '/', Day(dnt.DayDate)) AS CHAR) AS DayDateString_YYYYsMMsDD " +
            ", DATE_FORMAT(dnt.DayDate, '%Y%m%d') AS DayDateMARSS " +
            ", DayDate " +
            ", DATE_FORMAT(dnt.DayDate, '%Y/%m/%d') AS MYSQLformated_DayDate " + 
            " FROM " + yearXXYYtablename_daynames + " dnt " +
            " JOIN " + gradeLevelsTablename + " glvls ON (glvls.gradelevel_code <> 98) "+
            " LEFT JOIN " + sysInfo_SpecialAtt + " sat ON ( sat.DayNumber = dnt.DayNumber " +
            " AND glvls.gradelevel_code = sat.GradeGroup AND " +
            " YearXXYY = " + QuoteSqlValue(yearXXYY) + " );";


            // The table is returned exactly as the query produced it, with rows for every building
            // that has special entries.
            DataTable mem_ed = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
            return mem_ed;

        }
        #endregion
    }


}
