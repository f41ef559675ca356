using SolviVex;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace RalraTo
{
    public partial class Attendance_thread_safe
    {
        /// <summary>
        /// Each row of dt_student_table must carry DayNumber, Grade, StuRefNum and the slot columns
        /// 0_code_desc to 9_code_desc and 0_reason to 9_reason. Rows are handled one at a time
        /// against the same connection, and each produces at most one UPDATE or INSERT stamped with
        /// login_user.
        /// </summary>
        public static void UpdateAMPM_2917(
           System.Data.DataTable dt_student_table, string login_user,
           string yearXXYY, MySqlConnection myConnection, int dbBldgNum)
        {
            // The attendance table is chosen per school year only, while the cutoff and admin
            // tables below are chosen per year and building, so dbBldgNum affects only the period
            // count, reasons and cutoffs.
            var AttTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance", yearXXYY);
            var Cutoffs_TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Cutoffs", yearXXYY, dbBldgNum);
            var AdminInfoTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, dbBldgNum);
            // mydx is the number of slots scanned: SchoolPeriods plus one, so a setting of 7 scans
            // slots 0 to 7. It stays 0 when the admin table returns no row, and then no absence is
            // ever counted.
            int mydx = 0;
            // The two cutoffs are declared outside the student loop. A student whose grade has no
            // cutoff row therefore inherits the previous student's values, or 0 for the first
            // student; with both at 0 every row reaches the full-day branch.
            int hf_cutoff = 0;
            int fl_cutoff = 0;
            System.Data.DataRow dr_curr_row = null;
            int resultCount = dt_student_table.Rows.Count;
            if (resultCount < 1) { return; } //no rows -> no attendance = exit.
            // Seeded from the first row so the variable is set before the loop; it is refreshed
            // from each row inside the loop.
            string dayNumberToLog = Convert.ToString(dt_student_table.Rows[0]["DayNumber"]);
            System.Data.DataTable dt_SchoolPeriodsInfo = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT r.SchoolPeriods " +
               "FROM " + AdminInfoTableName + " r ",
               myConnection);
            if (dt_SchoolPeriodsInfo.Rows.Count > 0)
            {
                // Only the first column of the first returned row is read, as a whole number.
                mydx = Convert.ToInt32(dt_SchoolPeriodsInfo.Rows[0].ItemArray.GetValue(0).ToString()) + 1;
            }
            string strReasons = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, dbBldgNum);
            // These reason rows are passed to ReasonCountsInConversion for every absence slot to
            // decide whether that absence counts toward the day totals.
            System.Data.DataTable dt_AmPmReasons = DataAccess_thread_safe.RunSqlQuerywithDataTable(
               "SELECT LineNumber, IsValidReason, Reasons " +
               "FROM " + strReasons + " " +
               "ORDER BY LineNumber;", // We assume that the Validreason manipulations are already done.
               myConnection);
            // Cutoffs are read once for every grade and matched to each student by the Grade
            // column inside the loop.
            System.Data.DataTable dt_Cutoffs_Data = DataAccess_thread_safe.RunSqlQuerywithDataTable(
               "SELECT * " +
               "FROM " + Cutoffs_TableName + " c ",
               myConnection);
            for (int i = 0; i < resultCount; i++)
            {
                if (dt_student_table.Rows.Count > 0)
                {
                    dr_curr_row = dt_student_table.Rows[i];
                    dayNumberToLog = Convert.ToString(dr_curr_row["DayNumber"]);
                }
                //First we need to get a full day cutoff and half day cutoff.
                var num_rows = dt_Cutoffs_Data.Rows.Count;
                // Grades are compared as strings. If several cutoff rows match, the last one wins
                // because each match overwrites both values.
                for (int m = 0; m < num_rows; m++)
                {
                    if (Convert.ToString(dt_Cutoffs_Data.Rows[m]["Grade"]) == Convert.ToString(dr_curr_row["Grade"]))
                    {
                        hf_cutoff = Convert.ToInt16(dt_Cutoffs_Data.Rows[m]["HalfDayCutoff"]);
                        fl_cutoff = Convert.ToInt16(dt_Cutoffs_Data.Rows[m]["FullDayCutoff"]);
                    }
                }

                string am = "";
                string pm = "";
                // Slot descriptions are copied out of the row so they can be indexed by slot
                // number; a blank description is treated as present.
                string[] presabsarr = new string[10]; //put into an array for slots
                presabsarr[0] = Convert.ToString(dr_curr_row["0_code_desc"]);
                presabsarr[1] = Convert.ToString(dr_curr_row["1_code_desc"]);
                presabsarr[2] = Convert.ToString(dr_curr_row["2_code_desc"]);
                presabsarr[3] = Convert.ToString(dr_curr_row["3_code_desc"]);
                presabsarr[4] = Convert.ToString(dr_curr_row["4_code_desc"]);
                presabsarr[5] = Convert.ToString(dr_curr_row["5_code_desc"]);
                presabsarr[6] = Convert.ToString(dr_curr_row["6_code_desc"]);
                presabsarr[7] = Convert.ToString(dr_curr_row["7_code_desc"]);
                presabsarr[8] = Convert.ToString(dr_curr_row["8_code_desc"]);
                presabsarr[9] = Convert.ToString(dr_curr_row["9_code_desc"]);
                for (int md = 0; md <= 9; md++)
                { if (presabsarr[md] == "") { presabsarr[md] = "Pres"; } }
                // Blank reasons become "0" so every slot has a reason string to test.
                string[] valabsarr = new string[10]; //put into an array for slots - sorted like in the timeofday drop down lists.
                valabsarr[0] = Convert.ToString(dr_curr_row["0_reason"]);
                valabsarr[1] = Convert.ToString(dr_curr_row["1_reason"]);
                valabsarr[2] = Convert.ToString(dr_curr_row["2_reason"]);
                valabsarr[3] = Convert.ToString(dr_curr_row["3_reason"]);
                valabsarr[4] = Convert.ToString(dr_curr_row["4_reason"]);
                valabsarr[5] = Convert.ToString(dr_curr_row["5_reason"]);
                valabsarr[6] = Convert.ToString(dr_curr_row["6_reason"]);
                valabsarr[7] = Convert.ToString(dr_curr_row["7_reason"]);
                valabsarr[8] = Convert.ToString(dr_curr_row["8_reason"]);
                valabsarr[9] = Convert.ToString(dr_curr_row["9_reason"]);
                for (int ad = 0; ad <= 9; ad++)
                { if (valabsarr[ad] == "") { valabsarr[ad] = "0"; } }
                int totalvalabsperiods = 0;
                int numvalabsperiods = 0;
                // amgroup records the type of the last counted absence: 1 for excused, 2 for
                // unexcused. A later slot overwrites an earlier one, so Abs E in slot 1 followed
                // by Abs U in slot 4 codes the day as 2.
                short amgroup = 0;
                // Weights place each slot on the day's timeline for the AM/PM average. Slots 3 and
                // 4 weigh 5 and 6, while slots 5 and 6 weigh 3 and 4; this matches the tardy scan
                // below, which treats slots 5 and 6 as morning and slots 3 and 4 as afternoon.
                int[] weightarr = new int[10];
                weightarr[0] = 0; weightarr[1] = 1; weightarr[2] = 2; weightarr[3] = 5; weightarr[4] = 6;
                weightarr[5] = 3; weightarr[6] = 4; weightarr[7] = 7; weightarr[8] = 8; weightarr[9] = 9;
                // Only slots 0 to mydx-1 are scanned. Codes other than the three switch labels,
                // such as tardies, match no case and add nothing here.
                for (int p = 0; p < mydx; p++)
                {
                    string code_cur_slot = presabsarr[p].ToString();
                    string reason_cur_slot = valabsarr[p].ToString();
                    switch (code_cur_slot)
                    {
                        case "Pres":
                            continue;
                        case "Abs E": //----------------------------
                            // An absence counts only when ReasonCountsInConversion accepts its
                            // reason; a rejected absence adds neither weight nor count and leaves
                            // amgroup unchanged.
                            if (ReasonCountsInConversion(reason_cur_slot, dt_AmPmReasons))
                            {
                                totalvalabsperiods += weightarr[p];
                                numvalabsperiods += 1;
                                amgroup = 1;
                            }
                            continue;
                        case "Abs U": //----------------------------
                            if (ReasonCountsInConversion(reason_cur_slot, dt_AmPmReasons))
                            {
                                totalvalabsperiods += weightarr[p];
                                numvalabsperiods += 1;
                                amgroup = 2;
                            }
                            continue;
                    }
                }
                // Full day: both halves get the absence type. When nothing was counted, amgroup is
                // still 0, so both halves come out as "0".
                if (numvalabsperiods >= fl_cutoff)
                {
                    am = amgroup.ToString();
                    pm = amgroup.ToString();
                }
                else if (numvalabsperiods >= hf_cutoff)
                {
                    // Half day: the average weight of the counted absences decides which half is
                    // marked, and the other half is set to "0".
                    float avgValInPeriod;
                    if (numvalabsperiods > 0)
                    { avgValInPeriod = ((float)totalvalabsperiods / (float)numvalabsperiods); }
                    else
                    { avgValInPeriod = 0; }
                    int ampmDecide = 0;
                    // The PM half is chosen when twice the average weight exceeds mydx. With mydx
                    // 8, absences in slots 3 and 4 average 5.5, and 11 > 8 gives PM; slots 0 and 1
                    // average 0.5, and 1 ≤ 8 gives AM. An average of exactly 4 gives 7.9999, which
                    // is not above 8, so ties go to AM.
                    if ((2 * avgValInPeriod) - .0001 > mydx)
                    { ampmDecide = 2; }
                    else
                    { ampmDecide = 1; }
                    //decide: AM or PM
                    if (ampmDecide == 1)
                    {
                        am = amgroup.ToString();
                        pm = "0";
                    }
                    else if (ampmDecide == 2)
                    {
                        am = "0";
                        pm = amgroup.ToString();
                    }
                }
                else
                {
                    // Fewer counted absences than the half-day cutoff leaves the whole day present
                    // before the tardy checks.
                    am = "0";
                    pm = "0";
                }
                // A tardy fills only a half that is still "0". Morning slots 0, 1, 2, 5 and 6 are
                // checked in that order and the first tardy found wins: excused gives 3, unexcused
                // gives 4. These slots are checked whatever the value of mydx.
                if (am == "0")
                {
                    if (presabsarr[0].ToString() == "Tdy E")
                    { am = "3"; }
                    else if (presabsarr[0].ToString() == "Tdy U")
                    { am = "4"; }
                    else if (presabsarr[1].ToString() == "Tdy E")
                    { am = "3"; }
                    else if (presabsarr[1].ToString() == "Tdy U")
                    { am = "4"; }
                    else if (presabsarr[2].ToString() == "Tdy E")
                    { am = "3"; }
                    else if (presabsarr[2].ToString() == "Tdy U")
                    { am = "4"; }
                    else if (presabsarr[5].ToString() == "Tdy E")
                    { am = "3"; }
                    else if (presabsarr[5].ToString() == "Tdy U")
                    { am = "4"; }
                    else if (presabsarr[6].ToString() == "Tdy E")
                    { am = "3"; }
                    else if (presabsarr[6].ToString() == "Tdy U")
                    { am = "4"; }
                }
                // Afternoon tardies are taken from slots 3, 4, 7, 8 and 9 in that order, with the
                // same 3/4 coding.
                if (pm == "0")
                {
                    if (presabsarr[3].ToString() == "Tdy E")
                    { pm = "3"; }
                    else if (presabsarr[3].ToString() == "Tdy U")
                    { pm = "4"; }
                    else if (presabsarr[4].ToString() == "Tdy E")
                    { pm = "3"; }
                    else if (presabsarr[4].ToString() == "Tdy U")
                    { pm = "4"; }
                    else if (presabsarr[7].ToString() == "Tdy E")
                    { pm = "3"; }
                    else if (presabsarr[7].ToString() == "Tdy U")
                    { pm = "4"; }
                    else if (presabsarr[8].ToString() == "Tdy E")
                    { pm = "3"; }
                    else if (presabsarr[8].ToString() == "Tdy U")
                    { pm = "4"; }
                    else if (presabsarr[9].ToString() == "Tdy E")
                    { pm = "3"; }
                    else if (presabsarr[9].ToString() == "Tdy U")
                    { pm = "4"; }
                }
                //Upsert into the attendance table
                var tb_SG_AMPM = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
                // This code lookup table is joined twice, once to describe the AM code and once to
                // describe the PM code of the existing record.
                var atc = "static_attendanceampmcodes";
                string currSRN = Convert.ToString(dr_curr_row["StuRefNum"]);
                // The student and day values are escaped and quoted. am and pm go into the SQL
                // unquoted because the logic above only ever produces digit strings for them.
                string srnValue = "'" + MySqlHelper.EscapeString(currSRN ?? "") + "'";
                string dayValue = "'" + MySqlHelper.EscapeString(dayNumberToLog ?? "") + "'";
                // Fetches any existing record for this student and day; whether a row comes back
                // decides between UPDATE and INSERT.
                System.Data.DataTable dt_SG_AMPM = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT a.StuRefNum , a.DayNumber , d.DayDate , a.AMcode , x3.AMPMDescription AS AM_code_desc , a.PMcode , x4.AMPMDescription AS PM_code_desc " +
                    "                        FROM " + AttTableName + " a " +
                    "                        LEFT JOIN " + tb_SG_AMPM + " d " +
                    "                        ON a.DayNumber = d.DayNumber " +
                    "                        LEFT JOIN " + atc + " x3 " +
                    "                        ON x3.AmPmCode = a.AMcode " +
                    "                        LEFT JOIN " + atc + " x4 " +
                    "                        ON x4.AmPmCode = a.PMcode " +
                    "                        WHERE a.StuRefNum = " + srnValue + " " +
                    "                        AND  a.DayNumber = " + dayValue + " " +
                    "                        ORDER BY a.DayNumber ASC;",
                    myConnection);
                string cmdosql = "";
                bool doUpdate = true;
                if (dt_SG_AMPM.Rows.Count > 0)
                {
                    short tmpAMStatus = Convert.ToInt16(dt_SG_AMPM.Rows[0]["AmCode"]);
                    short tmpPMStatus = Convert.ToInt16(dt_SG_AMPM.Rows[0]["PmCode"]);
                    // A code of 5 on either half locks the record, so the recalculated codes are
                    // not written for it.
                    if (tmpAMStatus == 5 || tmpPMStatus == 5)
                    {
                        doUpdate = false;
                    }
                    else
                    {
                        // The UPDATE overwrites both halves, so a recalculated all-present day
                        // resets an existing record to 0 and 0 rather than skipping it.
                        cmdosql =
                            "UPDATE " + AttTableName + " SET " +
                            "AmCode = " + am + ", " +
                            "PmCode = " + pm + ", " +
                            "UpdateUsername = '" + MySqlHelper.EscapeString(login_user ?? "") + "', " +
                            "UpdateDate = NOW() " +
                            "WHERE StuRefNum = " + srnValue + " " +
                            "AND DayNumber = " + dayValue + ";";
                    }
                }
                else if (am != "0" || pm != "0")
                {
                    // A new record is inserted only when at least one half is not present; AddCode
                    // and DropCode start as NULL.
                    cmdosql =
                           "INSERT INTO " + AttTableName + " " +
                           "(StuRefNum, DayNumber, AmCode, PmCode, AddCode, DropCode, UpdateUsername, UpdateDate) " +
                           "VALUES ( " + srnValue + ", " + dayValue + ", " + am + ", " + pm + ", NULL, NULL, '" + MySqlHelper.EscapeString(login_user ?? "") + "', NOW());";
                }
                else
                {
                    //preventing an empty override for present days.
                    doUpdate = false;
                }
                if (doUpdate)
                {
                    // Each student's statement runs through its own RunNonQueryTransaction call on
                    // the shared connection.
                    DataAccess_thread_safe.RunNonQueryTransaction(cmdosql, myConnection);
                }
            }
        }
        /// <summary>
        /// WARNING:  Try to do this use no more than once per page.
        /// </summary>
        public static DataTable[] InMemInit_ReadAllSpecialAtt(int DbBuildingNumber, string yearXXYY, MySqlConnection myConnection)
        {
            // This looks odd, but it is more efficient to read these 19 grade groups once per page, than to run 
            // MySql commands repeatedly for each student attendance that we need to process.
            string qInMemAttcodes = "";
            // Array layout: indexes 0 to 11 hold grades 01 to 12, 12 is EC, 13 is HK, 14 to 17 are
            // KA to KD, and 18 is KG. The InMemGet methods and GetArrayIndexFromGradeLevel rely on
            // this order.
            DataTable[] dt_allSpecialDays = new DataTable[19];
            // This table name is not year- or building-specific; year and building are applied as
            // WHERE filters instead.
            string sgTblName = "SysInfo_SpecialAtt";
            // The year is escaped and quoted once and reused in all nineteen queries; the building
            // number is an int and goes in unquoted.
            string yearValue = "'" + MySqlHelper.EscapeString(yearXXYY ?? "") + "'";
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='01';";
            dt_allSpecialDays[0] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='02';";
            dt_allSpecialDays[1] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='03';";
            dt_allSpecialDays[2] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='04';";
            dt_allSpecialDays[3] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='05';";
            dt_allSpecialDays[4] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='06';";
            dt_allSpecialDays[5] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='07';";
            dt_allSpecialDays[6] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='08';";
            dt_allSpecialDays[7] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='09';";
            dt_allSpecialDays[8] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='10';";
            dt_allSpecialDays[9] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='11';";
            dt_allSpecialDays[10] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='12';";
            dt_allSpecialDays[11] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='EC';";
            dt_allSpecialDays[12] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='HK';";
            dt_allSpecialDays[13] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='KA';";
            dt_allSpecialDays[14] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='KB';";
            dt_allSpecialDays[15] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='KC';";
            dt_allSpecialDays[16] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='KD';";
            dt_allSpecialDays[17] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            qInMemAttcodes = "SELECT DayNumber,AttCode,InstructionalDayCode FROM " + sgTblName + " " + "WHERE YearXXYY = " + yearValue + " AND DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND GradeGroup='KG';";
            dt_allSpecialDays[18] = DataAccess_thread_safe.RunSqlQuerywithDataTable(qInMemAttcodes, myConnection);
            // The caller owns the returned array and passes it to the InMemGet methods or indexes
            // it directly.
            return dt_allSpecialDays;
        }
        /// <summary>
        /// Returns the InstructionalDayCode of the first special-day row whose DayNumber matches.
        /// It returns 1 when the day has no entry, and -1 for Pre-K (98) or an unmapped
        /// kindergarten group. The connection is used only to name the database in PromptProgrammer
        /// messages.
        /// </summary>
        public static short InMemGet_OneSpecialInstructionalDayValue(short gradeLevel, short kgGroup, short dayNumber, DataTable[] dt_allSpecialDays, MySqlConnection myConnection) //A  For getting attendance codes that are set aside for special days scv.
        {
            short dataTableLocation = 0;
            short returnVal = 1;
            // 0) Gradelevel: 1-12
            //In the gb_AllSpecialAtt array:    0
            //      12gradegroup is array index 11
            // 98. Pre-K
            // 99. Kindergarten     kgGroup  remember 1-7 and gradelevel is 0
            // 90:  Kindergarten-A  1
            // 91:  Kindergarten-B  2
            // 92:  Kindergarten-C  3
            // 93:  Kindergarten-D  4
            // 94:  Elementary Complex 5
            // 95:  Half-Day 6
            if (gradeLevel == 98)
            {
                returnVal = -1; //the Prek group has no atconsts.
                return returnVal;
            }
            if (gradeLevel > 0)
            {
                // Grades above zero map directly, so grade 1 goes to index 0 and grade 12 to index
                // 11.
                dataTableLocation = Convert.ToInt16(gradeLevel - 1);
            }
            else
            {
                // because gradeLevel (0), decide on mask for kgGroup
                switch (kgGroup)
                {
                    // Kindergarten groups 0 to 6 map to KG, KA, KB, KC, KD, EC and HK, matching
                    // the array order built by InMemInit_ReadAllSpecialAtt and the IDs from
                    // GetSpecialAttGradeGroupID.
                    case 0: dataTableLocation = 18; break; //aka our kgGroup generic class = all
                    case 1: dataTableLocation = 14; break;
                    case 2: dataTableLocation = 15; break;
                    case 3: dataTableLocation = 16; break;
                    case 4: dataTableLocation = 17; break;
                    case 5: dataTableLocation = 12; break;
                    case 6: dataTableLocation = 13; break;
                    default:
                        SqlGenericFunctions_thread_safe.PromptProgrammer(
                            "Unknown KindergartenGroup: " + kgGroup.ToString() + ".",
                            myConnection.Database);
                        // -1 sends control to the else branch below, which prompts a second time
                        // and returns -1.
                        dataTableLocation = -1;
                        break;
                }
            }
            if (dataTableLocation >= 0)
            {
                // DataTable.Select filters the cached rows in memory by day number; only the first
                // match is used.
                DataRow[] drar = dt_allSpecialDays[dataTableLocation].Select("DayNumber = " + dayNumber.ToString());
                if (drar.Length > 0)
                {
                    returnVal = Convert.ToInt16(drar[0]["InstructionalDayCode"]);
                }
            }
            else
            { //Prompt Programmer --> 
                SqlGenericFunctions_thread_safe.PromptProgrammer(
                   "No value given to dataTableLocation HERE.",
                   myConnection.Database);
                returnVal = -1;
            }
            return returnVal;
        }
        /// <summary>
        /// Returns the AttCode of the first special-day row for this day. It returns 0 when the day
        /// has no entry, meaning an ordinary day, and -1 for Pre-K (98) or an unmapped kindergarten
        /// group. Callers treat any negative result as "no calendar applies".
        /// </summary>
        public static short InMemGet_OneSpecialAttDayValue(short gradeLevel, short kgGroup, short dayNumber, DataTable[] dt_allSpecialDays, MySqlConnection myConnection) //A  For getting attendance codes that are set aside for special days scv.
        {
            short dataTableLocation = 0;
            short returnVal = 0;
            // 0) Gradelevel: 1-12
            //In the gb_AllSpecialAtt array:    0
            //      12gradegroup is array index 11
            // 98. Pre-Kindergarten
            // 99. Kindergarten     kgGroup  remember 1-7 and gradelevel is 0
            // 90:  Kindergarten-A  1
            // 91:  Kindergarten-B  2
            // 92:  Kindergarten-C  3
            // 93:  Kindergarten-D  4
            // 94:  Elementary Complex 5
            if (gradeLevel == 98)
            {
                returnVal = -1; //We're in PreK. Nothing special about PreK.
                return returnVal;
            }
            if (gradeLevel > 0)
            {
                // Same mapping as in InMemGet_OneSpecialInstructionalDayValue: grade N goes to
                // index N-1.
                dataTableLocation = Convert.ToInt16(gradeLevel - 1);
            }
            else
            {
                // because gradeLevel (0), decide on mask for kgGroup
                switch (kgGroup)
                {
                    // The kindergarten mapping must stay identical to the other two lookups and to
                    // the order of the array.
                    case 0: dataTableLocation = 18; break;
                    case 1: dataTableLocation = 14; break;
                    case 2: dataTableLocation = 15; break;
                    case 3: dataTableLocation = 16; break;
                    case 4: dataTableLocation = 17; break;
                    case 5: dataTableLocation = 12; break;
                    case 6: dataTableLocation = 13; break;
                    default:
                        SqlGenericFunctions_thread_safe.PromptProgrammer(
                            "Unknown KindergartenGroup: " + kgGroup.ToString() + ".",
                            myConnection.Database);
                        dataTableLocation = -1;
                        break;
                }
            }
            if (dataTableLocation >= 0)
            {
                DataRow[] drar = dt_allSpecialDays[dataTableLocation].Select("DayNumber = " + dayNumber.ToString());
                if (drar.Length > 0)
                {
                    // The stored AttCode drives the later AM/PM handling: 1 marks the morning, 2
                    // the afternoon, and 3 both halves.
                    returnVal = Convert.ToInt16(drar[0]["AttCode"]);
                }
                //if not found return 0 because we got a Pres, Abs, or Tdy 
            }
            else
            { //Prompt Programmer --> 
                SqlGenericFunctions_thread_safe.PromptProgrammer(
                   "No Calendar Array Index defined for Gradelevel:" + gradeLevel.ToString() + "  And KG group: " + kgGroup.ToString(),
                   myConnection.Database);
                returnVal = -1;
            }
            return returnVal;
        }
        /// <summary>
        /// Gives the array index on its own, without reading the tables, using the same mapping as
        /// the InMemGet methods. It returns -1 for Pre-K and for an unknown kindergarten group.
        /// </summary>
        public static short GetArrayIndexFromGradeLevel(short gradeLevel, short kgGroup, MySqlConnection myConnection)
        {
            short returnIndex = -1;
            if (gradeLevel == 98)
            {
                return returnIndex;
            }
            if (gradeLevel > 0)
            {
                returnIndex = Convert.ToInt16(gradeLevel - 1);
            }
            else
            {
                // because gradeLevel (0), decide on mask for kgGroup
                switch (kgGroup)
                {
                    case 0: returnIndex = 18; break;
                    case 1: returnIndex = 14; break;
                    case 2: returnIndex = 15; break;
                    case 3: returnIndex = 16; break;
                    case 4: returnIndex = 17; break;
                    case 5: returnIndex = 12; break;
                    case 6: returnIndex = 13; break;
                    default:
                        SqlGenericFunctions_thread_safe.PromptProgrammer(
                            "Unknown KindergartenGroup: " + kgGroup.ToString() + ".",
                            myConnection.Database);
                        returnIndex = -1;
                        break;
                }
            }
            return returnIndex;
        }
        /// <summary>
        /// Rewrites the caller's table in place to honour each building's special-days calendar.
        /// Style 1 removes absences that fall on special halves; style 2 turns special halves into
        /// code 6. Any other style value leaves every row untouched. The method returns true only
        /// when at least one row was deleted.
        /// </summary>
        public static bool RemoveNonPresentRecordsDueToSpecialDaysCalendar(
            ref System.Data.DataTable dt_reference_table,
            short specialDayIndicationStyle,
            MySqlConnection myConnection,
            System.Data.DataTable dt_buildings, string current_school_yearXXYY)
        {
            // Clearing just one half of a row never sets this flag; only row deletions do.
            bool cleaningOccurred = false; //only parts within the if will return true - else we don't really care.
            short gradeLevel = 0;
            short kgGroup = 0;
            short dayNumber;
            short specialDay = 0;
            short am, pm;
            bool hasAM, hasPM;
            for (int k = 0; k < dt_buildings.Rows.Count; k++)
            {
                // Building 0 stands for all buildings and is skipped, so only rows of real
                // buildings are checked.
                int i = Convert.ToInt32(dt_buildings.Rows[k]["BuildingNumber"]); // 0 = all
                if (i != 0)
                {
                    // The nineteen grade-group queries run once per building rather than once per
                    // row.
                    var dt_allSpecialDays = InMemInit_ReadAllSpecialAtt(i, current_school_yearXXYY, myConnection);
                    for (int j = 0; j < dt_reference_table.Rows.Count; j++)
                    {
                        // A deleted row that was loaded, not newly added, stays in Rows marked
                        // Deleted, and reading its fields would throw, so such rows are skipped.
                        if (dt_reference_table.Rows[j].RowState != DataRowState.Deleted)
                        {
                            if (Convert.ToInt32(dt_reference_table.Rows[j]["DbBuildingNumber"]) == i)
                            {
                                gradeLevel = Convert.ToInt16(dt_reference_table.Rows[j]["Grade"]);
                                kgGroup = Convert.ToInt16(dt_reference_table.Rows[j]["KindergartenGroup"]);
                                dayNumber = Convert.ToInt16(dt_reference_table.Rows[j]["DayNumber"]);
                                specialDay = InMemGet_OneSpecialAttDayValue(gradeLevel, kgGroup, dayNumber, dt_allSpecialDays, myConnection);
                                // Negative results (Pre-K, unknown group) and 0 (no special day)
                                // leave the row alone.
                                if (specialDay >= 0)
                                { //trigger
                                    if (specialDay != 0)
                                    {
                                        //there is a special day value for this line
                                        if (specialDayIndicationStyle == 1)
                                        {
                                            // CLEAR THE ENTIRE RECORD for days that are marked absent in the Special days
                                            //   bc our attendance file is flawed - we only log absences per day
                                            //      this prevents us from running same-day-reports (Period by Period)
                                            hasAM = false; hasPM = false;
                                            // A half is flagged only when it holds an absence
                                            // (code above 0) and the special day covers it: 1
                                            // covers AM, 2 covers PM, 3 covers both. Any other
                                            // nonzero value flags nothing and changes nothing.
                                            am = Convert.ToInt16(dt_reference_table.Rows[j]["AmCode"]);
                                            pm = Convert.ToInt16(dt_reference_table.Rows[j]["PmCode"]);
                                            if (am > 0)
                                            {
                                                if (specialDay == 1 || specialDay == 3)
                                                { hasAM = true; }
                                            }
                                            if (pm > 0)
                                            {
                                                if (specialDay == 2 || specialDay == 3)
                                                { hasPM = true; }
                                            }
                                            //assume delete or update row.
                                            if (hasAM && hasPM)
                                            {
                                                // The row is removed when every absent half is
                                                // covered. For example, special day 1 with AmCode 2
                                                // and PmCode 0 is deleted.
                                                dt_reference_table.Rows[j].Delete(); cleaningOccurred = true;
                                            }
                                            else if (hasAM && pm == 0)
                                            {
                                                dt_reference_table.Rows[j].Delete(); cleaningOccurred = true;
                                            }
                                            else if (hasPM && am == 0)
                                            {
                                                dt_reference_table.Rows[j].Delete(); cleaningOccurred = true;
                                            }
                                            else if (hasAM)
                                            {
                                                // If the other half is still absent, the row is kept
                                                // and only the covered half is reset. For example,
                                                // special day 1 with AmCode 2 and PmCode 1 becomes
                                                // AmCode 0 "Pres".
                                                dt_reference_table.Rows[j]["AmCode"] = 0;
                                                dt_reference_table.Rows[j]["AM_code_desc"] = "Pres";
                                            }
                                            else if (hasPM)
                                            {
                                                dt_reference_table.Rows[j]["PmCode"] = 0;
                                                dt_reference_table.Rows[j]["PM_code_desc"] = "Pres";
                                            } // END IF ELSE - Delete or Update
                                        }
                                        else if (specialDayIndicationStyle == 2)
                                        {
                                            // 2 will make an absent day into a 6-code
                                            hasAM = false; hasPM = false;
                                            am = Convert.ToInt16(dt_reference_table.Rows[j]["AmCode"]);
                                            pm = Convert.ToInt16(dt_reference_table.Rows[j]["PmCode"]);
                                            // Style 2 ignores the current codes: a covered half is
                                            // flagged even if the student was present.
                                            if (specialDay == 1 || specialDay == 3)
                                            { hasAM = true; }
                                            if (specialDay == 2 || specialDay == 3)
                                            { hasPM = true; }
                                            //assume delete or update row.
                                            if (hasAM && hasPM)
                                            {
                                                // A special day covering both halves deletes the
                                                // row, whatever codes it held.
                                                dt_reference_table.Rows[j].Delete(); cleaningOccurred = true;
                                            }
                                            else if (hasAM)
                                            {
                                                // One covered half gets code 6 while its description
                                                // is set to "Pres"; the other half keeps its current
                                                // code.
                                                dt_reference_table.Rows[j]["AmCode"] = (short)6;
                                                dt_reference_table.Rows[j]["AM_code_desc"] = "Pres";
                                            }
                                            else if (hasPM)
                                            {
                                                dt_reference_table.Rows[j]["PmCode"] = (short)6;
                                                dt_reference_table.Rows[j]["PM_code_desc"] = "Pres";
                                            }
                                            // END IF/ ELSE - Delete or update
                                        } //END IF ELSE -  SpecialstyleDay
                                    } //special day 0?
                                } //Special day exists?
                            } //Converting only for this building number
                        } //"on my row"
                    } //End Looping through each row in the reference table
                } //traps for building zero because building zero means "all buildings" which we ignore.
            } //End loop through buildings section
            return cleaningOccurred; //if errors occurred, let it throw.
        }
        /// <summary>
        /// Builds the GradeGroup text used in the special-days table. Grade 7 gives "07", and grade
        /// 0 with group 5 gives "EC". Any other grade, or an unlisted kindergarten group, returns
        /// an empty string.
        /// </summary>
        public static string GetSpecialAttGradeGroupID(int gradeLevel, int kgGroup)
        {
            string gradeGroupName = "";
            if (gradeLevel >= 1 && gradeLevel <= 12)
            {
                // PadLeft gives two digits to match the stored GradeGroup values, so grade 1 gives
                // "01".
                gradeGroupName = gradeLevel.ToString().PadLeft(2, '0');
            }
            else if (gradeLevel == 0)
            {
                switch (kgGroup)
                {
                    case 0: gradeGroupName = "KG"; break;
                    case 1: gradeGroupName = "KA"; break;
                    case 2: gradeGroupName = "KB"; break;
                    case 3: gradeGroupName = "KC"; break;
                    case 4: gradeGroupName = "KD"; break;
                    case 5: gradeGroupName = "EC"; break;
                    case 6: gradeGroupName = "HK"; break;
                }
            }
            return gradeGroupName;
        }
        /// <summary>
        /// Checks one student's enrollment history rows in SequenceID then EntryDate order. The
        /// first inconsistency found shows one error on currentPage and returns false. A student
        /// with no history rows, or with every row consistent, returns true.
        /// </summary>
        public static bool ValidateEnrollmentHistoryRecordForAStudent_IA(string stuRefNum, Page currentPage, string yearXXYY, MySqlConnection myConnection)
        {
            var EnrollmentHistoryTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistoryV3", yearXXYY);
            DataTable dt_EToDDates;
            dt_EToDDates = DataAccess_thread_safe.RunSqlQuerywithDataTable(
               "SELECT EntryDate, ExitDate, ExitCode FROM " + EnrollmentHistoryTableName + " WHERE StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "' ORDER BY SequenceID ASC, EntryDate ASC;",
               myConnection);
            DateTime? dbColBD;
            DateTime? dbColED;
            short dbColDC = 0;
            for (int i = 0; i < dt_EToDDates.Rows.Count; i++)
            {
                // A DBNull entry or exit date becomes null so it can be tested below without
                // converting.
                if (System.Convert.IsDBNull(dt_EToDDates.Rows[i]["EntryDate"]))
                { dbColBD = null; }
                else
                { dbColBD = Convert.ToDateTime(dt_EToDDates.Rows[i]["EntryDate"]); }
                if (System.Convert.IsDBNull(dt_EToDDates.Rows[i]["ExitDate"]))
                { dbColED = null; }
                else
                { dbColED = Convert.ToDateTime(dt_EToDDates.Rows[i]["ExitDate"]); }
                // Exit codes are read as numbers, and 0 is taken to mean no exit code was given.
                dbColDC = Convert.ToInt16(dt_EToDDates.Rows[i]["ExitCode"]);
                if (dbColBD != null)  //the date could be empty at the end because they could be current.
                {
                    if (dbColED != null)
                    {
                        // An entry date later than the exit date on the same row fails the check;
                        // both dates must be present for this comparison.
                        if (dbColBD > dbColED) //logically impossible
                        {
                            SqlGenericFunctions.DisplayError("DateSequenceError", "Enrollment history for this student contains records that have dates that may be out of sequence.", currentPage);
                            return false;
                        }
                    }
                }
                else
                {
                    SqlGenericFunctions.DisplayError("DateSequenceError", "Enrollment history for this student contains records that are missing entry dates.", currentPage);
                    return false;
                }
                // Every row except the last must be closed with a nonzero exit code and an exit
                // date. Only the final row may stay open, for a current enrollment.
                if ((i + 1) < dt_EToDDates.Rows.Count)
                {
                    if (dbColDC == 0)
                    {
                        SqlGenericFunctions.DisplayError("ExitCodeError", "Enrollment history for this student contains records that have codes that may be incomplete.", currentPage);
                        return false;
                    }
                    else if (dbColED == null)
                    {
                        SqlGenericFunctions.DisplayError("ExitDateError", "Enrollment history for this student contains records that have dates that may be incomplete.", currentPage);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Runs the same checks as the _IA version against the EnrollmentHistory_NE table, with
        /// text exit codes. Instead of showing a page error, it appends one row to dt_details,
        /// which must have an ERROR column, and returns false at the first problem.
        /// </summary>
        public static bool ValidateEnrollmentHistoryRecordForAStudent_NE(string stuRefNum, ref DataTable dt_details, string yearXXYY, MySqlConnection myConnection)
        {
            var EnrollmentHistoryTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", yearXXYY);
            var Students_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            DataTable dt_EToDDates;
            // The LEFT JOIN keeps history rows even without a matching student; their names then
            // come out as empty strings in the messages.
            dt_EToDDates = DataAccess_thread_safe.RunSqlQuerywithDataTable(
               "SELECT  s.FirstName, s.LastName, eh.EntryDate, eh.ExitDate, eh.ExitCode FROM " + EnrollmentHistoryTableName + " eh " +
                 " LEFT JOIN " + Students_TableName + " s " +
                 " ON eh.StuRefNum = s.StuRefNum " +
                 " WHERE eh.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "' ORDER BY eh.SequenceID ASC, eh.EntryDate ASC;",
               myConnection);
            DateTime? dbColBD;
            DateTime? dbColED;
            string dbColDC;
            string LName;
            string FName;
            for (int i = 0; i < dt_EToDDates.Rows.Count; i++)
            {
                LName = dt_EToDDates.Rows[i]["LastName"].ToString();
                FName = dt_EToDDates.Rows[i]["FirstName"].ToString();
                if (System.Convert.IsDBNull(dt_EToDDates.Rows[i]["EntryDate"]))
                { dbColBD = null; }
                else
                { dbColBD = Convert.ToDateTime(dt_EToDDates.Rows[i]["EntryDate"]); }
                if (System.Convert.IsDBNull(dt_EToDDates.Rows[i]["ExitDate"]))
                { dbColED = null; }
                else
                { dbColED = Convert.ToDateTime(dt_EToDDates.Rows[i]["ExitDate"]); }
                // Convert.ToString turns a DBNull exit code into an empty string, so a NULL code
                // and a blank code are both treated as missing below.
                dbColDC = Convert.ToString(dt_EToDDates.Rows[i]["ExitCode"]);
                if (dbColBD != null)  //the date could be empty at the end because they could be current.
                {
                    if (dbColED != null)
                    {
                        if (dbColBD > dbColED) //logically impossible
                        {
                            // Only one error row is added per call, because the method returns
                            // immediately after adding it.
                            DataRow dr = dt_details.NewRow();
                            dr["ERROR"] = "Student: " + LName + ", " + FName + " - Enrollment history for this student contains records that have dates that may be out of sequence.";
                            dt_details.Rows.Add(dr);
                            return false;
                        }
                    }
                }
                else
                {
                    DataRow dr = dt_details.NewRow();
                    dr["ERROR"] = "Student: " + LName + ", " + FName + " - Enrollment history for this student contains records that are missing entry dates.";
                    dt_details.Rows.Add(dr);
                    return false;
                }
                // As in the _IA check, only the last history row may lack an exit code or exit
                // date.
                if ((i + 1) < dt_EToDDates.Rows.Count)
                {
                    if (dbColDC == "")
                    {
                        DataRow dr = dt_details.NewRow();
                        dr["ERROR"] = "Student: " + LName + ", " + FName + " - Enrollment history for this student contains records that have codes that may be incomplete.";
                        dt_details.Rows.Add(dr);
                        return false;
                    }
                    else if (dbColED == null)
                    {
                        DataRow dr = dt_details.NewRow();
                        dr["ERROR"] = "Student: " + LName + ", " + FName + " - Enrollment history for this student contains records that have dates that may be incomplete.";
                        dt_details.Rows.Add(dr);
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
