/*
 * Schema and reference-data updates for a MySQL database, each a static method that returns a bool
 * for success. Each method builds a statement in two pieces: sql_start holds the leading keywords
 * and sql_end the clause that follows. It passes both to ExecuteChange with a table name and a
 * number. Steps inside a method run in order, and each runs only while result is still true, so
 * the first false skips every later step and is what the method returns. Several methods read
 * shared static state of the partial class: gYearToApply gates steps by year and gives a
 * four-digit year code, gBuildingsList supplies building numbers, and gMyConnection goes to a
 * license lookup. Some steps drop and recreate a table, which discards its rows before any refill;
 * others add columns and then copy old flag values into them, so the ALTER must come before those
 * UPDATEs.
 */
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using MySql.Data.MySqlClient;


public partial class SqlDatabaseVersionUpdates
{



    //------------------------------------------------------------------------------------------------------
    // 0ct 20, 2021
    //
    // #1 Update static_studentlistcategoryitems to add new old address fields
    //------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211020_2()
    {
        bool result = true;

        // The statement is kept in two halves so the table name can be passed to ExecuteChange on
        // its own; sql_start ends with the keyword that precedes the table name, and sql_end
        // begins with what follows it.
        string sql_start = "";
        string sql_end = "";


        if (result == true)
        {
            // No column list follows the table name, so each ten-value tuple must match the
            // table's column order exactly. The 45 rows take ids 8096 to 8140 in nine blocks of
            // five, one block for each category value 22 to 28, 30 and 31. Each block gives
            // Address, Address2, City, State and Zip in that order; for example 8100 is the Zip
            // row of category 22, and 8136 starts category 31.
            sql_start = "INSERT INTO ";
            //Individual addresses:
            sql_end = " VALUES" +
                      "  (8096, 22, 'Prim Old Address', 'OldAddresses_primary', 'oldadd1.Address AS Prim_Old_Address', 'oldadd1.Address', 'oldadd1.Address', 'ZZ',0,0)," +
                      "  (8097, 22, 'Prim Old Address 2', 'OldAddresses_primary', 'oldadd1.Address2 AS Prim_Old_Address_2', 'oldadd1.Address2', 'oldadd1.Address2', 'ZZ',0,0)," +
                      "  (8098, 22, 'Prim Old City', 'OldAddresses_primary', 'oldadd1.City AS Prim_Old_City', 'oldadd1.City', 'oldadd1.City', 'ZZ',0,0)," +
                      "  (8099, 22, 'Prim Old State', 'OldAddresses_primary', 'oldadd1.State AS Prim_Old_State', 'oldadd1.State', 'oldadd1.State', 'ZZ',0,0)," +
                      "  (8100, 22, 'Prim Old Zip', 'OldAddresses_primary', 'oldadd1.Zip AS Prim_Old_Zip', 'oldadd1.Zip', 'oldadd1.Zip', 'ZZ',0,0)," +
                      "" +
                      "  (8101, 23, 'Sec Old Address', 'OldAddresses_secondary', 'oldadd2.Address AS Sec_Old_Address', 'oldadd2.Address', 'oldadd2.Address', 'ZZ',0,0)," +
                      "  (8102, 23, 'Sec Old Address 2', 'OldAddresses_secondary', 'oldadd2.Address2 AS Sec_Old_Address_2', 'oldadd2.Address2', 'oldadd2.Address2', 'ZZ',0,0)," +
                      "  (8103, 23, 'Sec Old City', 'OldAddresses_secondary', 'oldadd2.City AS Sec_Old_City', 'oldadd2.City', 'oldadd2.City', 'ZZ',0,0)," +
                      "  (8104, 23, 'Sec Old State', 'OldAddresses_secondary', 'oldadd2.State AS Sec_Old_State', 'oldadd2.State', 'oldadd2.State', 'ZZ',0,0)," +
                      "  (8105, 23, 'Sec Old Zip', 'OldAddresses_secondary', 'oldadd2.Zip AS Sec_Old_Zip', 'oldadd2.Zip', 'oldadd2.Zip', 'ZZ',0,0)," +
                      "" +
                      "  (8106, 24, 'Emer Old Address', 'OldAddresses_emergency', 'oldadd3.Address AS Emer_Old_Address', 'oldadd3.Address', 'oldadd3.Address', 'ZZ',0,0)," +
                      "  (8107, 24, 'Emer Old Address 2', 'OldAddresses_emergency', 'oldadd3.Address2 AS Emer_Old_Address_2', 'oldadd3.Address2', 'oldadd3.Address2', 'ZZ',0,0)," +
                      "  (8108, 24, 'Emer Old City', 'OldAddresses_emergency', 'oldadd3.City AS Emer_Old_City', 'oldadd3.City', 'oldadd3.City', 'ZZ',0,0)," +
                      "  (8109, 24, 'Emer Old State', 'OldAddresses_emergency', 'oldadd3.State AS Emer_Old_State', 'oldadd3.State', 'oldadd3.State', 'ZZ',0,0)," +
                      "  (8110, 24, 'Emer Old Zip', 'OldAddresses_emergency', 'oldadd3.Zip AS Emer_Old_Zip', 'oldadd3.Zip', 'oldadd3.Zip', 'ZZ',0,0)," +
                      
                      "  (8111, 25, 'Doctor Old Address', 'OldAddresses_doctor', 'oldadd4.Address AS Doctor_Old_Address', 'oldadd4.Address', 'oldadd4.Address', 'ZZ',0,0)," +
                      "  (8112, 25, 'Doctor Old Address 2', 'OldAddresses_doctor', 'oldadd4.Address2 AS Doctor_Old_Address_2', 'oldadd4.Address2', 'oldadd4.Address2', 'ZZ',0,0)," +
                      "  (8113, 25, 'Doctor Old City', 'OldAddresses_doctor', 'oldadd4.City AS Doctor_Old_City', 'oldadd4.City', 'oldadd4.City', 'ZZ',0,0)," +
                      "  (8114, 25, 'Doctor Old State', 'OldAddresses_doctor', 'oldadd4.State AS Doctor_Old_State', 'oldadd4.State', 'oldadd4.State', 'ZZ',0,0)," +
                      "  (8115, 25, 'Doctor Old Zip', 'OldAddresses_doctor', 'oldadd4.Zip AS Doctor_Old_Zip', 'oldadd4.Zip', 'oldadd4.Zip', 'ZZ',0,0)," +

                      "  (8116, 26, 'Storm Old Address', 'OldAddresses_storm', 'oldadd5.Address AS Storm_Old_Address', 'oldadd5.Address', 'oldadd5.Address', 'ZZ',0,0)," +
                      "  (8117, 26, 'Storm Old Address 2', 'OldAddresses_storm', 'oldadd5.Address2 AS Storm_Old_Address_2', 'oldadd5.Address2', 'oldadd5.Address2', 'ZZ',0,0)," +
                      "  (8118, 26, 'Storm Old City', 'OldAddresses_storm', 'oldadd5.City AS Storm_Old_City', 'oldadd5.City', 'oldadd5.City', 'ZZ',0,0)," +
                      "  (8119, 26, 'Storm Old State', 'OldAddresses_storm', 'oldadd5.State AS Storm_Old_State', 'oldadd5.State', 'oldadd5.State', 'ZZ',0,0)," +
                      "  (8120, 26, 'Storm Old Zip', 'OldAddresses_storm', 'oldadd5.Zip AS Storm_Old_Zip', 'oldadd5.Zip', 'oldadd5.Zip', 'ZZ',0,0)," +

                      "  (8121, 27, 'Lunch Old Address', 'OldAddresses_lunch', 'oldadd7.Address AS Lunch_Old_Address', 'oldadd7.Address', 'oldadd7.Address', 'ZZ',0,0)," +
                      "  (8122, 27, 'Lunch Old Address 2', 'OldAddresses_lunch', 'oldadd7.Address2 AS Lunch_Old_Address_2', 'oldadd7.Address2', 'oldadd7.Address2', 'ZZ',0,0)," +
                      "  (8123, 27, 'Lunch Old City', 'OldAddresses_lunch', 'oldadd7.City AS Lunch_Old_City', 'oldadd7.City', 'oldadd7.City', 'ZZ',0,0)," +
                      "  (8124, 27, 'Lunch Old State', 'OldAddresses_lunch', 'oldadd7.State AS Lunch_Old_State', 'oldadd7.State', 'oldadd7.State', 'ZZ',0,0)," +
                      "  (8125, 27, 'Lunch Old Zip', 'OldAddresses_lunch', 'oldadd7.Zip AS Lunch_Old_Zip', 'oldadd7.Zip', 'oldadd7.Zip', 'ZZ',0,0)," +
                      "" +
                      "  (8126, 28, 'Other Old Address', 'OldAddresses_other', 'oldadd6.Address AS Other_Old_Address', 'oldadd6.Address', 'oldadd6.Address', 'ZZ',0,0)," +
                      "  (8127, 28, 'Other Old Address 2', 'OldAddresses_other', 'oldadd6.Address2 AS Other_Old_Address_2', 'oldadd6.Address2', 'oldadd6.Address2', 'ZZ',0,0)," +
                      "  (8128, 28, 'Other Old City', 'OldAddresses_other', 'oldadd6.City AS Other_Old_City', 'oldadd6.City', 'oldadd6.City', 'ZZ',0,0)," +
                      "  (8129, 28, 'Other Old State', 'OldAddresses_other', 'oldadd6.State AS Other_Old_State', 'oldadd6.State', 'oldadd6.State', 'ZZ',0,0)," +
                      "  (8130, 28, 'Other Old Zip', 'OldAddresses_other', 'oldadd6.Zip AS Other_Old_Zip', 'oldadd6.Zip', 'oldadd6.Zip', 'ZZ',0,0)," +

                      "  (8131, 30, 'Fee Old Address', 'OldAddresses_fee', 'oldadd8.Address AS Fee_Old_Address', 'oldadd8.Address', 'oldadd8.Address', 'ZZ',0,0)," +
                      "  (8132, 30, 'Fee Old Address 2', 'OldAddresses_fee', 'oldadd8.Address2 AS Fee_Old_Address_2', 'oldadd8.Address2', 'oldadd8.Address2', 'ZZ',0,0)," +
                      "  (8133, 30, 'Fee Old City', 'OldAddresses_fee', 'oldadd8.City AS Fee_Old_City', 'oldadd8.City', 'oldadd8.City', 'ZZ',0,0)," +
                      "  (8134, 30, 'Fee Old State', 'OldAddresses_fee', 'oldadd8.State AS Fee_Old_State', 'oldadd8.State', 'oldadd8.State', 'ZZ',0,0)," +
                      "  (8135, 30, 'Fee Old Zip', 'OldAddresses_fee', 'oldadd8.Zip AS Fee_Old_Zip', 'oldadd8.Zip', 'oldadd8.Zip', 'ZZ',0,0)," +

                      "  (8136, 31, 'Fee Org Old Address', 'OldAddresses_fee_organization', 'oldadd9.Address AS Fee_Org_Old_Address', 'oldadd9.Address', 'oldadd9.Address', 'ZZ',0,0)," +
                      "  (8137, 31, 'Fee Org Old Address 2', 'OldAddresses_fee_organization', 'oldadd9.Address2 AS Fee_Org_Old_Address_2', 'oldadd9.Address2', 'oldadd9.Address2', 'ZZ',0,0)," +
                      "  (8138, 31, 'Fee Org Old City', 'OldAddresses_fee_organization', 'oldadd9.City AS Fee_Org_Old_City', 'oldadd9.City', 'oldadd9.City', 'ZZ',0,0)," +
                      "  (8139, 31, 'Fee Org Old State', 'OldAddresses_fee_organization', 'oldadd9.State AS Fee_Org_Old_State', 'oldadd9.State', 'oldadd9.State', 'ZZ',0,0)," +
                      "  (8140, 31, 'Fee Org Old Zip', 'OldAddresses_fee_organization', 'oldadd9.Zip AS Fee_Org_Old_Zip', 'oldadd9.Zip', 'oldadd9.Zip', 'ZZ',0,0);";



            // If this insert fails, result becomes false and is returned. These are the same 45
            // ids that DoUpdate_211020_3 inserts into static_studentlistitems.
            result = ExecuteChange("static_studentlistcategoryitems", 1, sql_start, sql_end);
        }

        return result;
    }
    //------------------------------------------------------------------------------------------------------
    // 0ct 20, 2021
    //
    // #2 Update static_studentlistitems to add new old address fields;
    //    Note, this is ONLY done for the Next year.
    //------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211020_3()
    {
        // Adds the 45 item ids 8096 to 8140 from DoUpdate_211020_2 to static_studentlistitems, as
        // one single-value row each.
        bool result = true;

        string sql_start = "";
        string sql_end = "";


        // For years before 2021 no insert runs, and the method still returns true, so such a year
        // reports success with no rows added.
        if (gYearToApply >= 2021)
        {
            if (result == true)
            {
                sql_start = "INSERT INTO ";
                // Each parenthesised value is a separate row: 8096 through 8140 inclusive is 45
                // rows, one for each category item inserted by DoUpdate_211020_2. The extra spaces
                // before (8118) are only whitespace inside the SQL.
                sql_end = " VALUES (8096),(8097),(8098),(8099),(8100),(8101),(8102),(8103),(8104),(8105),(8106),(8107),(8108),(8109),(8110),(8111),(8112),(8113),(8114),(8115),(8116)," +
                                   "(8117),  (8118),(8119),(8120),(8121),(8122),(8123),(8124),(8125),(8126),(8127),(8128),(8129),(8130),(8131),(8132),(8133),(8134),(8135),(8136),(8137)," +
                                   "(8138),(8139),(8140);";

                result = ExecuteChange("static_studentlistitems", 2, sql_start, sql_end);
            }
        }

        return result;
    }

    //------------------------------------------------------------------------------------------------------
    // 0ct 20, 2021
    //
    // #4 Update ContactsAlertConfigurationAttendance for the Excused Unexecused Split
    //------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211020_4()
    {
        // Splits each absence and tardy alert flag into an excused and an unexcused flag, for both
        // the plain and the SMS variants, then seeds the new flags from the old ones.
        bool result = true;

        string sql_start = "";
        string sql_end = "";


        if (result == true)
        {
            sql_start = "ALTER TABLE ";
            // Each AFTER clause names a column that either exists already or is added earlier in
            // this same statement. The order of the ADD COLUMN clauses therefore matters:
            // IsAbsentUnexCheck is placed after IsAbsentExcCheck, so that clause must come first.
            // All eight columns start at 0 for existing rows.
            sql_end = " ADD COLUMN IsAbsentExcCheck TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER IsAbsentCheck, " +
                      " ADD COLUMN IsAbsentUnexCheck TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER IsAbsentExcCheck, " +
                      " ADD COLUMN IsTardyExcCheck TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER IsTardyCheck, " +
                      " ADD COLUMN IsTardyUnexCheck TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER IsTardyExcCheck, " +
                      " ADD COLUMN IsAbsentExcSMSCheck TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER IsAbsentSMSCheck, " +
                      " ADD COLUMN IsAbsentUnexSMSCheck TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER IsAbsentExcSMSCheck, " +
                      " ADD COLUMN IsTardyExcSMSCheck TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER IsTardySMSCheck, " +
                      " ADD COLUMN IsTardyUnexSMSCheck TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER IsTardyExcSMSCheck; ";

            // The ALTER has to succeed before any UPDATE below, because those statements write to
            // the new columns. A false result here skips all four updates.
            result = ExecuteChange("ContactsAlertConfigurationAttendance", 2, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = " UPDATE ";
            // A row whose IsAbsentCheck is 1 gets both split flags set to 1, so a contact who was
            // alerted on every absence stays alerted on both kinds. Rows with 0 keep the default 0
            // from the ALTER.
            sql_end = " SET IsAbsentExcCheck = '1', IsAbsentUnexCheck = '1' WHERE IsAbsentCheck = '1'; ";
            result = ExecuteChange("ContactsAlertConfigurationAttendance", 2, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = " UPDATE ";
            // The same copy for tardies: IsTardyCheck = 1 turns on both IsTardyExcCheck and
            // IsTardyUnexCheck.
            sql_end = " SET IsTardyExcCheck = '1', IsTardyUnexCheck = '1' WHERE IsTardyCheck = '1'; ";
            result = ExecuteChange("ContactsAlertConfigurationAttendance", 2, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = " UPDATE ";
            // The SMS form of the absence copy, keyed on IsAbsentSMSCheck.
            sql_end = " SET IsAbsentExcSMSCheck = '1', IsAbsentUnexSMSCheck = '1' WHERE IsAbsentSMSCheck = '1'; ";
            result = ExecuteChange("ContactsAlertConfigurationAttendance", 2, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = " UPDATE ";
            // The SMS form of the tardy copy. As the last step, its result is the method's result
            // when all earlier steps succeeded.
            sql_end = " SET IsTardyExcSMSCheck = '1', IsTardyUnexSMSCheck = '1' WHERE IsTardySMSCheck = '1'; ";
            result = ExecuteChange("ContactsAlertConfigurationAttendance", 2, sql_start, sql_end);
        }

        return result;
    }

    //------------------------------------------------------------------------------------------------------
    // 0ct 20, 2021
    //
    // #8 Update SysInfo_AdminInfo for new teacher attendance options due to the excused/unexcused split.
    //------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211020_8()
    {
        // Adds seven teacher attendance option columns to SysInfo_AdminInfo in a single ALTER.
        bool result = true;

        string sql_start = "";
        string sql_end = "";


        if (result == true)
        {
            sql_start = "ALTER TABLE ";
            // The columns chain one after another, starting after IsParentDigitalEquityQuestions,
            // so that column must already exist. Six of them default to 1, which turns those
            // options on for rows already in the table. IsAllowTeacherToChangeAttEvenIfReason
            // defaults to 0 and so starts off.
            sql_end = " ADD COLUMN IsAllowTeachersAbsenceExcused TINYINT(1) UNSIGNED NOT NULL DEFAULT 1 AFTER IsParentDigitalEquityQuestions, " +
                      " ADD COLUMN IsAllowTeachersAbsenceUnexcused TINYINT(1) UNSIGNED NOT NULL DEFAULT 1 AFTER IsAllowTeachersAbsenceExcused, " +
                      " ADD COLUMN IsAllowTeachersTardyExcused TINYINT(1) UNSIGNED NOT NULL DEFAULT 1 AFTER IsAllowTeachersAbsenceUnexcused, " +
                      " ADD COLUMN IsAllowTeachersTardyUnexcused TINYINT(1) UNSIGNED NOT NULL DEFAULT 1 AFTER IsAllowTeachersTardyExcused, " +
                      " ADD COLUMN IsAllowTeachersShowAttendReasons TINYINT(1) UNSIGNED NOT NULL DEFAULT 1 AFTER IsAllowTeachersTardyUnexcused, " +
                      " ADD COLUMN IsAllowTeachersShowAttendComments TINYINT(1) UNSIGNED NOT NULL DEFAULT 1 AFTER IsAllowTeachersShowAttendReasons, " +
                      " ADD COLUMN IsAllowTeacherToChangeAttEvenIfReason TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER IsAllowTeachersShowAttendComments; ";

            result = ExecuteChange("SysInfo_AdminInfo", 4, sql_start, sql_end);
        }

        return result;
    }

    //------------------------------------------------------------------------------------------------------
    // Oct 21, 2021
    //
    // # 1. Set the description of course code 05149.
    //------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211021_1()
    {
        // Sets the description of the course whose Code is '05149'. If no row has that code, the
        // UPDATE changes nothing.
        bool result = true;

        string sql_start = "";
        string sql_end = "";


        if (result == true)
        {
            sql_start = "UPDATE ";
            sql_end = " SET Description = '(Add a description in the Local Course Description field below)' WHERE Code = '05149';";

            result = ExecuteChange("static_MCCC_Courses", 1, sql_start, sql_end);
        }

        return result;
    }

    //------------------------------------------------------------------------------------------------------
    // Nov 1, 2021
    //
    // # 1. Drop this field.
    //------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211101_1()
    {
        // Removes IsParentRemoteLearningQuestions from SysInfo_AdminInfo.
        bool result = true;

        string sql_start = "";
        string sql_end = "";


        if (result == true)
        {
            sql_start = "ALTER TABLE ";
            // MySQL rejects DROP COLUMN for a column that is absent, so this statement errors at
            // the database if the column is already gone.
            sql_end = " DROP COLUMN `IsParentRemoteLearningQuestions`;";

            result = ExecuteChange("SysInfo_AdminInfo", 4, sql_start, sql_end);
        }

        return result;
    }

    //------------------------------------------------------------------------------------------------------
    // Nov 3, 2021
    //
    // # 1. Drop Gradebook_Publish_Course_comments and rebuild with Composite key to avoid issues.
    //------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211103_1()
    {
        // Replaces Gradebook_Publish_Course_comments with a new definition. The DROP discards any
        // rows the table held, and nothing here copies them back.
        bool result = true;

        string sql_start = "";
        string sql_end = "";


        if (result == true)
        {
            // IF EXISTS lets the drop succeed whether or not the table is present, so the CREATE
            // below always starts with no table.
            sql_start = "DROP TABLE IF EXISTS ";
            sql_end = ";";

            // The CREATE below runs only if this drop returned true.
            result = ExecuteChange("Gradebook_Publish_Course_comments", 4, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "CREATE TABLE ";
            // The primary key spans five columns, including UpdateDate. The same teacher, course,
            // section and term can therefore hold several comments, as long as their UpdateDate
            // values differ; two saves with the same datetime collide on the key.
            sql_end = " (  TeacherNumber smallint(6) NOT NULL,  CourseNumber smallint(6) NOT NULL,  CourseSectionId smallint(6) NOT NULL,  GradeTermCode smallint(6) NOT NULL,  Comment text NOT NULL,  UpdateDate datetime NOT NULL,  PRIMARY KEY(TeacherNumber, CourseNumber, CourseSectionId, GradeTermCode, UpdateDate)  ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";

            result = ExecuteChange("Gradebook_Publish_Course_comments", 4, sql_start, sql_end);
        }

        return result;
    }

    //------------------------------------------------------------------------------------------------------
    // Nov 4, 2021
    //
    // # 1. FY22 Course Pathways-Wisconsin Update to adjust for 900-term.  Only valid when AYear represents
    //      the upcoming year, not live SIS Data.
    //------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211104_1()
    {
        // Raises CourseCareerPathways_WI course numbers for YearAsOfFall 2021 by 999 where they
        // are below 600.
        bool result = true;

        string sql_start = "";
        string sql_end = "";


        if (result == true)
        {
            sql_start = "UPDATE ";
            // Example: CourseNum 123 becomes 1122. The smallest shifted value is 999, which no
            // longer matches CourseNum < 600, so running the step again leaves rows it already
            // shifted alone. Numbers from 600 to 998, and rows of other years, are never touched.
            sql_end = " SET CourseNum = CourseNum + 999 " +
                      " WHERE YearAsOfFall = 2021 AND CourseNum < 600; ";

            result = ExecuteChange("CourseCareerPathways_WI", 1, sql_start, sql_end);
        }

        return result;
    }


    //------------------------------------------------------------------------------------------------------
    // Nov 10, 2021
    //
    // # 1. Since we have multiple buildings, just do this move for those buildings already added.
    //------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211110_1()
    {
        // Adds one unchecked 'cb_wi_child_count_date' checklist row for each building in
        // gBuildingsList.
        bool result = true;

        string sql_start = "";
        string sql_end = "";
        // The row count is read once. With no buildings the loop does nothing and the method
        // returns true.
        int i_buildings = gBuildingsList.Rows.Count;

        // Before 2021 nothing is inserted for any building.
        if (gYearToApply >= 2021)
        {
            for (int i = 0; i < i_buildings; i++)
            {
                // The building number is read as text and written into the VALUES list without
                // quotes, so MySQL receives it as a numeric literal. For BuildingNumber 3 the
                // statement ends with NULL, NULL, 3).
                string bldgnam = gBuildingsList.Rows[i]["BuildingNumber"].ToString();

                // After a failed insert, result stays false. The loop keeps iterating but skips
                // the remaining buildings, and false is returned.
                if (result == true)
                {
                    sql_start = "INSERT INTO ";
                    sql_end = " (Checkboxname, checked, updateusername, updatedate, buildingnum) VALUES ('cb_wi_child_count_date', 0, NULL, NULL, " + bldgnam + ");";

                    result = ExecuteChange("BeginningOfYearChecklist", 2, sql_start, sql_end);
                }
            }
        }

        return result;
    }
    

    //------------------------------------------------------------------------------------------------------
    // Nov 10, 2021
    //
    // # 1. Add new fields to FormSignatures
    //------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211110_2()
    {
        // Adds two declined flags to FormSignatures, each placed next to its signature column.
        bool result = true;

        string sql_start = "";
        string sql_end = "";
        int i_buildings = gBuildingsList.Rows.Count;

        if (result == true)
        {
            sql_start = "ALTER TABLE ";
            // Both columns allow NULL but default to 0, so rows that already exist read 0 rather
            // than NULL.
            sql_end = " ADD COLUMN `ContactDeclined` TINYINT NULL DEFAULT 0 AFTER `ContactSignature`, " +
                      " ADD COLUMN `StudentDeclined` TINYINT NULL DEFAULT 0 AFTER `StudentSignature`; ";

            result = ExecuteChange("FormSignatures", 2, sql_start, sql_end);
        }

        return result;
    }

    //------------------------------------------------------------------------------------------------------
    // Nov 10, 2021
    //
    // # 1. Add field to store logic rule for grade caps and particpants
    //------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211110_3()
    {
        // Adds LogicRuleLimitNumber after CutoffNumber in Gradebook_GradeCutoffs; existing rows
        // get 0.
        bool result = true;

        string sql_start = "";
        string sql_end = "";


        if (result == true)
        {
            sql_start = "ALTER TABLE ";
            sql_end = "  ADD COLUMN `LogicRuleLimitNumber` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `CutoffNumber`; ";

            result = ExecuteChange("Gradebook_GradeCutoffs", 4, sql_start, sql_end);
        }

        return result;
    }

    //------------------------------------------------------------------------------------------------------
    // Nov 16, 2021
    //
    // FY22 -23.  Perkins Course Codes Load
    //------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211117_6()
    {
        // Rebuilds static_perkinscoursecodes for 2020 and later, and reloads it from a
        // year-specific file for 2020 or 2021 only. For 2022 or later the table is recreated and
        // left empty. Below 2020 nothing runs and true is returned.
        bool result = true;
        string Term = string.Format("{0:00}{1:00}", (gYearToApply % 100), ((gYearToApply + 1) % 100));

        string sql_start = "";
        string sql_end = "";

        // Perkins Course codes
        if (gYearToApply >= 2020)
        {
            if (result == true)
            {
                // For FY22.  FY21 already existed.
                sql_start = "DROP TABLE IF EXISTS ";
                // The drop discards whatever rows the table held, so the file load below is the
                // only thing that refills it.
                sql_end = ";";
                result = ExecuteChange("static_perkinscoursecodes", 2, sql_start, sql_end);
            }

            if (result == true)
            {
                sql_start = "CREATE TABLE  ";
                // The \t characters are tab whitespace inside the SQL. The key pairs ProgramCode
                // with CourseCode, so one course code may appear under several programs but only
                // once under each program.
                sql_end = " ( " +
                          "  `ProgramCode` char(6) NOT NULL,  " +
                          "  `CourseCode` char(6) NOT NULL,  " +
                          "  `CourseTitle` char(100) NOT NULL, "+
                          "\t`PathwayTitle` char(100) NOT NULL, "+
                          "\tPRIMARY KEY (`ProgramCode`,`CourseCode`) " +
                          ") ENGINE=InnoDB DEFAULT CHARSET=latin1;";

                // If the create fails, result is false and neither file load below runs.
                result = ExecuteChange("static_perkinscoursecodes", 2, sql_start, sql_end);
            }

        }

        // The two load branches match the year exactly, so at most one of them runs.
        if(gYearToApply == 2021) //FY22
        {
            if (result == true)
            {
                // LoadFromFile receives only a file name, and its result becomes the method's
                // result.
                result = LoadFromFile("perkinscoursecodes_2122_v2.sql");
            }
        }

        if (gYearToApply == 2020) //FY21
        {
            if (result == true)
            {
                // For 2020, the 2021 file is loaded into the table just recreated.
                result = LoadFromFile("perkinscoursecodes_2021_v2.sql");
            }
        }

        return result;
    }


    //------------------------------------------------------------------------------------------------------
    // Nov 30, 2021
    //
    // Update static_MCCC_Courses titles and end years, and add the Cybersecurity course.
    //------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211130_1()
    {
        // Retitles five courses, ends 27 course codes at 2019 and adds course 10021. Each step
        // runs only if the previous one succeeded.
        bool result = true;

        string sql_start = "";
        string sql_end = "";


        if (result == true)
        {
            sql_start = "UPDATE ";
            sql_end = " SET Title = 'IB Language A: Literature (English)' WHERE CODE = '01008';";

            result = ExecuteChange("static_MCCC_Courses", 1, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "UPDATE ";
            sql_end = " SET Title = 'IB Environmental Systems and Societies' WHERE CODE = '03208';";

            result = ExecuteChange("static_MCCC_Courses", 1, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "UPDATE ";
            sql_end = " SET Title = 'AP Studio Art: 2-D Design' WHERE CODE = '05171';";

            result = ExecuteChange("static_MCCC_Courses", 1, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "UPDATE ";
            sql_end = " SET Title = 'AP Studio Art: 3-D Design' WHERE CODE = '05172';";

            result = ExecuteChange("static_MCCC_Courses", 1, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "UPDATE ";
            sql_end = " SET Title = 'IB Computing Science' WHERE CODE = '10159';";

            result = ExecuteChange("static_MCCC_Courses", 1, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "UPDATE ";
            // Sets EndYearAsOfFall to 2019 for 27 codes in one statement. Listed codes that are
            // not in the table are simply not matched.
            sql_end = " SET EndYearAsOfFall = 2019 WHERE CODE IN " +
                      " ('02133','03160','04262','08007','08054','10019','10158','18503','89099','89105','89199','90097','90098','90099'," +
                      " '90197','90198','90199','90297','90298','90299','90399','91993','91994','91995','91996','91997','91999');";

            result = ExecuteChange("static_MCCC_Courses", 1, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "INSERT INTO ";
            // There is no column list, so the five values fill the table's columns in order: code,
            // 2019, null, title and description. This is the same five-value shape used for the
            // rows in DoUpdate_211130_2.
            sql_end = " VALUES" +
                      "  ('10021', 2019, null, 'Cybersecurity', 'Cybersecurity courses introduce students to the concepts of cybersecurity.  These courses provide students with the knowledge and skills to assess cyber risks to computers, networks, and software programs.  Students will learn how to create solutions to mitigate cybersecurity risks. These courses may also cover the legal environment and ethical computing behavior related to cybersecurity.' );";

            result = ExecuteChange("static_MCCC_Courses", 1, sql_start, sql_end);
        }

        return result;
    }

    //------------------------------------------------------------------------------------------------------
    // Nov 30, 2021
    //
    // Add new static_MCCC_Courses entries for 2020 and update codes and titles.
    //------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211130_2()
    {
        // Adds eight course rows with 2020 as their second value, then changes one code and two
        // titles.
        bool result = true;

        string sql_start = "";
        string sql_end = "";


        if (result == true)
        {
            sql_start = "INSERT INTO ";
            // Eight five-value tuples go in one INSERT. A false result here skips the code change
            // and both title updates below.
            sql_end = " VALUES" +
                        "  ('04068', 2020, null, 'AP World History: Modern', 'Courses in this classification are designed to parallel college-level World History courses, AP World History: Modern courses examine world history from 1200 CE to the present with the aim of helping students make connections of historical evolution across times and places. These courses highlight the interaction between humans and the environment; development and interaction of cultures; state-building, expansion and conflict; creation, expansion and interaction of economic systems; development and transformation of social structures; and technology and innovation.' )," +
                        "  ('05019', 2020, null, 'General Dance', 'Courses in the classification explore dance content through the artistic processes of creating, performing, responding, and connecting. These courses may introduce dance history, culture, and vocabulary in the context of these processes. General Dance courses may also develop students\\’ ability to move expressively, without an emphasis on particular dance forms or on developing specific dance techniques.')," +
                        "  ('05047', 2020, null, 'Dance—Workplace Experience', 'Courses in this classification provide students with professional experience in a field related to dance. Goals are typically set cooperatively by the student, teacher, and professional (students are not necessarily paid). These courses may include classroom activities as well, involving further study of the field or discussion regarding experiences that students encounter in the field. If this is work-based learning, licensure requirements apply.')," +
                        "  ('05079', 2020, null, 'Drama–Multi-Grade Levels K-8', 'Courses in this classification are similar in content to the grade-specific courses (K-8) but apply to a range of consecutive grades, K-8 (e.g., 4th and 5th grade drama, combined 1st and 2nd grade drama, etc.)')," +
                        "  ('05097', 2020, null, 'Theater—Workplace Experience', 'Courses in this classification provide professional experience in a field related to drama and the theater. Goals are typically set cooperatively by the student, teacher, and professional (students are not necessarily paid). These courses may include classroom activities as well, involving further study of the field or discussion regarding experiences that students encounter in the field. If this is work-based learning, licensure requirements apply.')," +
                        "  ('05147', 2020, null, 'Music—Workplace Experience', 'Courses in this classification provide students with professional experience in a field related to music. Goals are typically set cooperatively by the student, teacher, and professional (students are not necessarily paid). These courses may include classroom activities as well, involving further study of the field or discussion regarding experiences that students encounter in the field. If this is work-based learning, licensure requirements apply.')," +
                        "  ('05189', 2020, null, 'Art–Multi-Grade Levels K-8', 'Courses in this classification are similar in content to the grade-specific courses (K-8) but apply to a range of consecutive grades, K-8 (e.g., 4th and 5th grade art, combined 1st and 2nd grade art, etc.)')," +
                        "  ('05197', 2020, null, 'Visual Arts—Workplace Experience', 'Courses in this classification provide students with professional experience in a field related to visual arts. Goals are typically set cooperatively by the student, teacher, and professional (students are not necessarily paid). These courses may include classroom activities as well, involving further study of the field or discussion regarding experiences that students encounter in the field. If this is work-based learning, licensure requirements apply.'); ";

            result = ExecuteChange("static_MCCC_Courses", 1, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "UPDATE ";
            // Changes the code of the existing row in place rather than adding a copy, so lookups
            // by '05174' in this table no longer find it.
            sql_end = " SET Code = '05202' WHERE CODE = '05174';";

            result = ExecuteChange("static_MCCC_Courses", 1, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "UPDATE ";
            sql_end = " SET Title = 'Wildlife and Recreation Management' WHERE CODE = '18501';";

            result = ExecuteChange("static_MCCC_Courses", 1, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "UPDATE ";
            sql_end = " SET Title = 'Forestry Management' WHERE CODE = '18502';";

            result = ExecuteChange("static_MCCC_Courses", 1, sql_start, sql_end);
        }

        return result;
    }


    /////------------------------------------------------------------------------------------------------------
    //// Dec 8
    ////
    /// Needed since 2.1.20 went out without.
    ///
    /// Create the Alert Config tickboard if it does not exist. This typically occurs when a district 
    /// updates to 2.1.20 but still has their next year on 2.1.18, so the alert tickboard tables did not update. 
    /// After updating to 2.1.21, the alert tables will be created in both years and the form will work without errors.
    /////------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211208_1()
    {
        // Recreates StudentsAlertConfigurationAttendance and seeds one row for each high-school
        // student taken from the year's Students table.
        bool result = true;

        string sql_start = "";
        string sql_end = "";

        // Builds a four-digit code from the last two digits of this year and the next, each padded
        // to two digits. For example, 2021 gives "2122" and 2099 gives "9900".
        string yy = string.Format("{0:00}{1:00}", (gYearToApply % 100), ((gYearToApply + 1) % 100));
        // The Students table name for that code comes from GetAYearTablename, so the seed below
        // reads the students of gYearToApply.
        string stu_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yy);

        if (result == true)
        {
            // Dropping first means any settings already saved in this table are lost, and every
            // seeded row starts from the values below.
            sql_start = "DROP TABLE IF EXISTS ";
            sql_end = ";";

            result = ExecuteChange("StudentsAlertConfigurationAttendance", 2, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "CREATE TABLE ";
            // Fourteen columns: StuRefNum, six non-SMS absence and tardy flags, six SMS flags, and
            // UpdateDate. StuRefNum alone is the key, so there is one row per student.
            sql_end = " (  `StuRefNum` bigint(20) NOT NULL,  `IsAbsentCheck` tinyint(1) NOT NULL DEFAULT '0',  `IsAbsentExcCheck` tinyint(1) unsigned NOT NULL DEFAULT '0',  `IsAbsentUnexCheck` tinyint(1) unsigned NOT NULL DEFAULT '0',  `IsTardyCheck` tinyint(1) NOT NULL DEFAULT '0',  `IsTardyExcCheck` tinyint(1) unsigned NOT NULL DEFAULT '0',  `IsTardyUnexCheck` tinyint(1) unsigned NOT NULL DEFAULT '0',  `IsAbsentSMSCheck` tinyint(1) unsigned NOT NULL DEFAULT '0',  `IsAbsentExcSMSCheck` tinyint(1) unsigned NOT NULL DEFAULT '0',  `IsAbsentUnexSMSCheck` tinyint(1) unsigned NOT NULL DEFAULT '0',  `IsTardySMSCheck` tinyint(1) unsigned NOT NULL DEFAULT '0',  `IsTardyExcSMSCheck` tinyint(1) unsigned NOT NULL DEFAULT '0',  `IsTardyUnexSMSCheck` tinyint(1) unsigned NOT NULL DEFAULT '0',  `UpdateDate` datetime NOT NULL,  PRIMARY KEY (`StuRefNum`)  ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";

            result = ExecuteChange("StudentsAlertConfigurationAttendance", 2, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "INSERT INTO ";
            // The select gives fourteen values in column order: sturefnum, then 1 for each of the
            // six non-SMS flags, 0 for each of the six SMS flags, and NOW() for UpdateDate. Only
            // students in grades 9 to 12 with includeinattendance = 1 and ismember = 1 are seeded.
            // A student number repeated in the source would violate the StuRefNum key.
            sql_end = " select sturefnum, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, NOW() "+
                       " from " + stu_table +" where grade in (9,10,11,12) "+
                       " and includeinattendance = 1 "+
                       " and ismember = 1; ";

            result = ExecuteChange("StudentsAlertConfigurationAttendance", 2, sql_start, sql_end);
        }

        return result;
    }

    /////------------------------------------------------------------------------------------------------------
    //// Dec 8
    ////
    /// Needed since 2.1.20 went out without.
    ///
    /// Create the Alert Config tickboard if it does not exist. This typically occurs when a district 
    /// updates to 2.1.20 but still has their next year on 2.1.18, so the alert tickboard tables did not update. 
    /// After updating to 2.1.21, the alert tables will be created in both years and the form will work without errors.
    /////------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211208_2()
    {
        // Recreates StudentsAlertConfigurationGrading empty; this method seeds no rows.
        bool result = true;

        string sql_start = "";
        string sql_end = "";


        if (result == true)
        {
            sql_start = "DROP TABLE IF EXISTS ";
            sql_end = ";";

            result = ExecuteChange("StudentsAlertConfigurationGrading", 2, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "CREATE TABLE ";
            // AutoSequenceID is the only key, so several rows may share the same student, course
            // and section.
            sql_end = " (  `AutoSequenceID` int(11) NOT NULL AUTO_INCREMENT,  `StuRefNum` bigint(20) NOT NULL,  `CourseNumber` smallint(6) NOT NULL,  `CourseSectionId` smallint(6) NOT NULL,  `AlertPercentage` float(10, 3) NOT NULL,  `UpdateDate` datetime NOT NULL,  PRIMARY KEY (`AutoSequenceID`)  ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";

            result = ExecuteChange("StudentsAlertConfigurationGrading", 2, sql_start, sql_end);
        }

        return result;
    }


    /////------------------------------------------------------------------------------------------------------
    //// Dec 8
    ////
    /// Needed since 2.1.20 went out without.
    ///
    /// Create the Alert Config tickboard if it does not exist. This typically occurs when a district 
    /// updates to 2.1.20 but still has their next year on 2.1.18, so the alert tickboard tables did not update. 
    /// After updating to 2.1.21, the alert tables will be created in both years and the form will work without errors.
    /////------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211208_3()
    {
        // Recreates StudentsAlertConfigurationMissingScores and seeds it from the year's Students
        // table, using the same year code as DoUpdate_211208_1.
        bool result = true;

        string sql_start = "";
        string sql_end = "";

        string yy = string.Format("{0:00}{1:00}", (gYearToApply % 100), ((gYearToApply + 1) % 100));
        string stu_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yy);

        if (result == true)
        {
            sql_start = "DROP TABLE IF EXISTS ";
            sql_end = ";";

            result = ExecuteChange("StudentsAlertConfigurationMissingScores", 2, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "CREATE TABLE ";
            sql_end = " (  `StuRefNum` bigint(20) NOT NULL,  `IsMissingScoresCheck` tinyint(1) NOT NULL DEFAULT '0',  `IsSMSMissingScoresCheck` tinyint(1) NOT NULL DEFAULT '0',  `IsLateScoresCheck` tinyint(1) NOT NULL DEFAULT '0',  `IsSMSLateScoresCheck` tinyint(1) NOT NULL DEFAULT '0',  `UpdateDate` datetime NOT NULL,  PRIMARY KEY (`StuRefNum`)  ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";

            result = ExecuteChange("StudentsAlertConfigurationMissingScores", 2, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "INSERT INTO ";
            // In column order, the values set IsMissingScoresCheck to 1, IsSMSMissingScoresCheck
            // to 0, IsLateScoresCheck to 1 and IsSMSLateScoresCheck to 0. Unlike the attendance
            // seed, this filter has no includeinattendance test, only grades 9 to 12 and ismember
            // = 1.
            sql_end = " select sturefnum, 1, 0, 1, 0, NOW() "+
                       " from "+ stu_table +" where grade in (9,10,11,12) "+
                       " and ismember = 1; ";

            result = ExecuteChange("StudentsAlertConfigurationMissingScores", 2, sql_start, sql_end);
        }

        return result;
    }

    /////------------------------------------------------------------------------------------------------------
    //// Dec 8
    ////
    /// Needed since 2.1.20 went out without.
    ///
    /// Create the Alert Config tickboard if it does not exist. This typically occurs when a district 
    /// updates to 2.1.20 but still has their next year on 2.1.18, so the alert tickboard tables did not update. 
    /// After updating to 2.1.21, the alert tables will be created in both years and the form will work without errors.
    /////------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211208_4()
    {
        // Recreates StudentsAlertConfigurationLunchBalance empty, keyed by StuRefNum, with no
        // seed.
        bool result = true;

        string sql_start = "";
        string sql_end = "";


        if (result == true)
        {
            sql_start = "DROP TABLE IF EXISTS ";
            sql_end = ";";

            result = ExecuteChange("StudentsAlertConfigurationLunchBalance", 2, sql_start, sql_end);
        }

        if (result == true)
        {
            sql_start = "CREATE TABLE ";
            // Amount is a bigint, so it holds whole numbers only.
            sql_end = " (  `StuRefNum` bigint(20) NOT NULL,  `Amount` bigint(20) NOT NULL,  `UpdateDate` datetime NOT NULL,  PRIMARY KEY (`StuRefNum`)  ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";

            result = ExecuteChange("StudentsAlertConfigurationLunchBalance", 2, sql_start, sql_end);
        }

        return result;
    }

    //------------------------------------------------------------------------------------------------------
    //// Dec 9, 2021
    ////
    /// Iowa request - setting a Behavior Numbering for the new incidents.
    ///------------------------------------------------------------------------------------------------------
    static bool DoUpdate_211209_1()
    {
        // Runs SetBehaviorIncidentNumbers only for 2021 or later when the state is "IA". This
        // method never changes result, so it returns true unless a call throws.
        bool result = true;
        short shLicenseType = 0;

        // GetNuggetSpecs receives the year and the connection and fills shLicenseType through the
        // out argument; only the returned list is used below.
        var jic = Lic_Specs_thread_safe.GetNuggetSpecs(gYearToApply, out shLicenseType, gMyConnection);

        // The state comes from the first entry's lic_State, so the returned list must hold at
        // least one entry, or indexing it throws.
        string state = jic[0].lic_State;

        // The string comparison is exact and case-sensitive: only "IA" qualifies, not "ia".
        if( result == true && gYearToApply >= 2021 && state == "IA")
        {
            SetBehaviorIncidentNumbers();
        }

        return result;
    }
}
