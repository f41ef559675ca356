/*
 * Applies a run of database updates, each a parameterless static method that returns true on
 * success and builds its SQL from two fragments handed to ExecuteChange with a table name and an
 * integer. Every method passes one tOkay flag through its steps, and each step runs only while the
 * flag is still true. The first step that fails therefore turns every later step in that method
 * into a no-op, and the method returns false. The updates add columns to existing tables and
 * recreate SysInfo_SpecialAtt. They call per-grade-group helpers for every building in
 * gBuildingsList, using the year in gYearToApply, and they rebuild several static lookup tables
 * from literal rows. Inside a method the order matters: each table is dropped before it is
 * created, and created before rows are inserted into it or updated.
 */
using System;
using System.Data;
using System.Linq;

public partial class SqlDatabaseVersionUpdates {
    // This is the year that the updates will be applied to

    private static bool DoUpdate_210217_1() {
        // With a single guarded step the flag is still true when the guard is checked, so the step
        // always runs and the method returns exactly what ExecuteChange returns.
        bool tOkay = true;
        string tSqlBefore = "";
        string tSqlAfter = "";

        if (tOkay) {
            // The head ends with a space and the tail starts with one, so a table name can sit
            // between them and form one ALTER TABLE statement.
            tSqlBefore = "ALTER TABLE ";
            // NOT NULL DEFAULT 0 gives every existing row the value 0 the moment the column
            // appears. AFTER names AlertDisciplineEmails, so MySQL rejects the statement if that
            // column is absent. MySQL also rejects adding a column that already exists, so a
            // second run of this step does not succeed.
            tSqlAfter = " ADD COLUMN `IsAllowStudentChangePassword` TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER `AlertDisciplineEmails`; ";
            // The integer passed here is 4, while the next two methods pass 2 and every later call
            // passes 1; the value goes to ExecuteChange unchanged.
            tOkay = ExecuteChange("SysInfo_AdminInfo", 4, tSqlBefore, tSqlAfter);
        }
        return tOkay;
    }
    private static bool DoUpdate_210217_2() {
        bool tOkay = true;
        string tSqlBefore = "";
        string tSqlAfter = "";

        if (tOkay) {
            tSqlBefore = "ALTER TABLE ";
            // A nullable TEXT column is added with no value supplied, so existing rows read NULL
            // in Notes. The AFTER clause needs UpdateDate to exist in the table.
            tSqlAfter = " ADD COLUMN `Notes` TEXT NULL AFTER `UpdateDate`;";
            tOkay = ExecuteChange("SysInfo_Substitutes", 2, tSqlBefore, tSqlAfter);
        }
        return tOkay;
    }
    private static bool DoUpdate_210217_3() {
        bool tOkay = true;
        string tSqlBefore = "";
        string tSqlAfter = "";

        if (tOkay) {
            tSqlBefore = "ALTER TABLE ";
            // DEFAULT NULL on a TEXT column gives existing rows NULL here too, the same result as
            // the bare NULL in the previous method. The AFTER clause needs TeacherPhoto to exist.
            tSqlAfter = " ADD COLUMN `Notes` TEXT DEFAULT NULL AFTER `TeacherPhoto`;";
            tOkay = ExecuteChange("SysInfo_Teachers", 2, tSqlBefore, tSqlAfter);
        }
        return tOkay;
    }
    private static bool DoUpdate_210223_1() {
        bool tOkay = true;
        string tSqlBefore = "";
        string tSqlAfter = "";

        if (tOkay) {
            // IF EXISTS lets the drop succeed whether or not the table is there. Any rows it held
            // are lost before the new definition is created.
            tSqlBefore = "DROP TABLE IF EXISTS ";
            tSqlAfter = ";";
            tOkay = ExecuteChange("SysInfo_SpecialAtt", 1, tSqlBefore, tSqlAfter);
        }
        if (tOkay) {
            // The four-column primary key allows one row per day number, year code, building and
            // grade group, and MySQL rejects a second row with the same combination. GradeGroup is
            // varchar(4), which holds the two-character codes that DoUpdate_210223_2 passes.
            // YearXXYY is a smallint, so a four-digit code such as 2021 fits well inside its 32767
            // limit.
            tSqlBefore = "CREATE TABLE ";
            tSqlAfter =
                " (" +
                "  `DayNumber` smallint(6) NOT NULL DEFAULT '0'," +
                "  `AttCode` smallint(6) NOT NULL DEFAULT '0'," +
                "  `InstructionalDayCode` smallint(6) NOT NULL DEFAULT '0'," +
                "  `YearXXYY` smallint(6) NOT NULL DEFAULT '0'," +
                "  `DbBuildingNumber` int(10) NOT NULL DEFAULT '0'," +
                "  `GradeGroup` varchar(4) NOT NULL DEFAULT ''," +
                "  `UpdateUserName` text," +
                "  `UpdateDate` datetime NOT NULL DEFAULT '0000-00-00 00:00:00'," +
                "  PRIMARY KEY (`DayNumber`,`YearXXYY`,`DbBuildingNumber`,`GradeGroup`)" +
                ") ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            // This step uses the same table name and integer as the drop above. Because of the
            // guard it runs only if the drop reported success, so it never tries to create over a
            // table the drop could not remove.
            tOkay = ExecuteChange("SysInfo_SpecialAtt", 1, tSqlBefore, tSqlAfter);
        }

        return tOkay;
    }
    private static bool DoUpdate_210223_2() {
        bool tOkay = true;
        // The row count is read once, before any helper runs, so the loop below covers exactly the
        // buildings present at this point.
        int tBuildingCount = gBuildingsList.Rows.Count;
        Int16 tBuildingNumber;
        // The format pads each part to two digits. A gYearToApply of 2020 gives 20 and 21, so the
        // string is "2021". A gYearToApply of 2005 gives "0506", and 2099 gives 99 and 0, so the
        // string is "9900".
        string tYearXXYY = string.Format("{0:00}{1:00}", (gYearToApply % 100), ((gYearToApply + 1) % 100));

        // Each of the nineteen guarded calls that follow builds a name from a grade-group base
        // name, the year string and building number 0, then hands it to
        // DeleteOldSpecialAttTableForGradeGroup. The chain stops at the first call that returns
        // false, and no later delete, insert or cleanup runs after that.
        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_KA", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_KB", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_KC", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_KD", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_EC", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_HK", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_KG", tYearXXYY, 0));
        }

        // The seven non-numeric groups KA, KB, KC, KD, EC, HK and KG come first, then 01 through
        // 12. The loop below walks the same nineteen groups in the same order.
        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_01", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_02", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_03", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_04", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_05", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_06", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_07", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_08", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_09", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_10", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_11", tYearXXYY, 0));
        }

        if (tOkay) {
            tOkay = DeleteOldSpecialAttTableForGradeGroup(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_12", tYearXXYY, 0));
        }

        // This loop runs once per row of gBuildingsList, and an empty list skips it entirely.
        // After a failure the loop keeps iterating, but every guarded call is skipped, so each
        // remaining pass only converts a building number.
        for (int i = 0; i < tBuildingCount; i++) {
            // Convert.ToInt16 throws for a cell that does not fit a 16-bit integer, such as 40000,
            // instead of setting tOkay to false. The exception therefore leaves this method
            // without a return value.
            tBuildingNumber = System.Convert.ToInt16(gBuildingsList.Rows[i]["BuildingNumber"]);
            string tTableName = "";
            if (tOkay) {
                // Unlike the deletes above, which pass building number 0, this name uses the
                // current row's building number. Each building and grade group pair therefore
                // yields its own table name for the same year string.
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_KA", tYearXXYY, tBuildingNumber);
                // The group code passed as the last argument matches the suffix of the base name,
                // here KA for SysInfo_SpecialAtt_KA. Each later call keeps that pairing, and it is
                // worth preserving when groups are added or renamed.
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "KA");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_KB", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "KB");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_KC", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "KC");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_KD", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "KD");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_EC", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "EC");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_HK", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "HK");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_KG", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "KG");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_01", tYearXXYY, tBuildingNumber);
                // The numeric groups are passed as zero-padded two-character strings, so "01"
                // rather than "1", which keeps each code the same as the suffix of its table base
                // name.
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "01");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_02", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "02");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_03", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "03");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_04", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "04");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_05", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "05");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_06", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "06");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_07", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "07");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_08", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "08");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_09", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "09");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_10", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "10");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_11", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "11");
            }

            if (tOkay) {
                tTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SpecialAtt_12", tYearXXYY, tBuildingNumber);
                tOkay = InsertSpecialAttRowsForGradeGroup(tYearXXYY, tBuildingNumber, tTableName, "12");
            }
        }

        // This cleanup runs once after all buildings. It runs only if every delete and every
        // insert returned true, so a partial run never reaches it.
        if (tOkay) {
            tOkay = DeleteEmptySpecialAttRows();
        }

        return tOkay;
    }
    private static bool DoUpdate_210224_1() {
        bool tOkay = true;
        string tSqlBefore = "";
        string tSqlAfter = "";

        // This method and the six that follow share one pattern: drop the lookup table if it
        // exists, create it again, then insert a fixed set of rows. Because the table is dropped
        // first, running the method again leaves the same rows rather than duplicates.
        if (tOkay) {
            tSqlBefore = "DROP TABLE IF EXISTS ";
            tSqlAfter = ";";
            tOkay = ExecuteChange("static_accreditationprogramarea_ia", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            // The definition has no primary key or unique index, so two rows can share a
            // ProgramAreaCode, and the insert below needs exactly that.
            tSqlBefore = "CREATE TABLE  ";
            tSqlAfter =
                " ( `ProgramAreaCode` smallint(6) unsigned NOT NULL" +
                "  ,`ProgramAreaDescription` varchar(40) NOT NULL" +
                "  ,`ProgramAreaID` varchar(2) NOT NULL" +
                "  ,`ProgramAreaSortBy` smallint(6) unsigned NOT NULL" +
                "  ,`StartYearAsOfFall` smallint(6) default null" +
                "  ,`EndYearAsOfFall` smallint(6) default null" +
                "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            tOkay = ExecuteChange("static_accreditationprogramarea_ia", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            tSqlBefore = "INSERT INTO ";
            // The VALUES list names no columns, so each tuple must follow the six columns in
            // CREATE order. Adding or reordering a column above means editing every tuple. Code 9
            // appears twice, with ranges that meet without overlapping: one row ends at 2015 and
            // the other starts at 2016.
            tSqlAfter =
                " VALUES " +
                "  (0, '0 Not Used for Accreditation', '0', 0, null, null)" +
                "  ,(1, '1 English - Language Arts', '1', 1, null, null)" +
                "  ,(2, '2 Fine Arts', '2', 2, null, null)" +
                "  ,(3, '3 Foreign Language', '3', 3, null, null)" +
                "  ,(4, '4 Health', '4', 4, null, null)" +
                "  ,(5, '5 Mathematics', '5', 5, null, null)" +
                "  ,(6, '6 Physical Education', '6', 6, null, null)" +
                "  ,(7, '7 Science', '7', 7, null, null)" +
                "  ,(8, '8 Social Studies', '8', 8, null, null)" +
                "  ,(9, '9 Vocational / CTE', '9', 9, null, 2015)" +
                "  ,(9, '9 Career and Technical Education (CTE)', '9', 9, 2016, null)" +
                "  ;";
            // The insert runs only after the create succeeded, so rows never go into a table that
            // still has its old definition.
            tOkay = ExecuteChange("static_accreditationprogramarea_ia", 1, tSqlBefore, tSqlAfter);
        }
        return tOkay;
    }
    private static bool DoUpdate_210224_2() {
        bool tOkay = true;
        string tSqlBefore = "";
        string tSqlAfter = "";

        if (tOkay) {
            tSqlBefore = "DROP TABLE IF EXISTS ";
            tSqlAfter = ";";
            tOkay = ExecuteChange("static_AtRiskOptions_ia", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            tSqlBefore = "CREATE TABLE  ";
            // AtRiskType is unsigned, and every code inserted below, 0 through 3, falls within
            // that range. As in the table above, there is no key, so a code may be repeated across
            // year ranges.
            tSqlAfter =
                " ( `AtRiskType` smallint(5) unsigned NOT NULL" +
                "  ,`AtRiskTypeDescription` varchar(60) NOT NULL" +
                "  ,`StartYearAsOfFall` smallint(6) default null" +
                "  ,`EndYearAsOfFall` smallint(6) default null" +
                "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            tOkay = ExecuteChange("static_AtRiskOptions_ia", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            tSqlBefore = "INSERT INTO ";
            // Codes 1 and 2 each have one row ending in 2015 and another covering only 2016. Only
            // codes 0 and 3 have rows whose EndYearAsOfFall is null or at least 2017.
            tSqlAfter =
                " VALUES" +
                "  (0, '0 - No', null, null)" +
                "  ,(1, '1 - Yes And In A Program Funded By Allowable Growth', null, 2015)" +
                "  ,(2, '2 - Yes But Not In A Program Funded By Allowable Growth', null, 2015)" +
                "  ,(1, '1 - Yes and is identified as a potential / returning dropout', 2016, 2016)" +
                "  ,(2, '2 - Yes is identified as at-risk using district criteria', 2016, 2016)" +
                "  ,(3, '3 - Yes', 2017, null);";
            tOkay = ExecuteChange("static_AtRiskOptions_ia", 1, tSqlBefore, tSqlAfter);
        }
        return tOkay;
    }
    private static bool DoUpdate_210224_3() {
        bool tOkay = true;
        string tSqlBefore = "";
        string tSqlAfter = "";

        if (tOkay) {
            tSqlBefore = "DROP TABLE IF EXISTS ";
            tSqlAfter = ";";
            tOkay = ExecuteChange("Static_AttendanceDropCodes_NE", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            tSqlBefore = "CREATE TABLE  ";
            // RowOrder and DropCode are both nullable, since neither column is NOT NULL. That is
            // what lets the UPDATE at the end of this method store NULL in DropCode.
            tSqlAfter =
                " ( `RowOrder` smallint(6) DEFAULT NULL" +
                "  ,`DropCode` smallint(6) DEFAULT '0'" +
                "  ,`DropCodeDesc` varchar(255) DEFAULT NULL" +
                "  ,`StartYearAsOfFall` smallint(6) default null" +
                "  ,`EndYearAsOfFall` smallint(6) default null" +
                "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            tOkay = ExecuteChange("Static_AttendanceDropCodes_NE", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            tSqlBefore = "INSERT INTO ";
            // Each tuple is RowOrder, DropCode, description, start year, end year. Row orders 10,
            // 11 and 12 appear twice: once for 2016 through 2018 and again from 2019, keeping the
            // same codes 210 to 212 with new descriptions. Code 299 uses row order 99 and starts
            // in 2018.
            tSqlAfter =
                " VALUES" +
                "  (0, 0, 'Not applicable', null, null)" +
                "  ,(1, 200, 'Transfer Out - Intra-district', null, null)" +
                "  ,(2, 201, 'Transfer Out', null, null)" +
                "  ,(3, 202, 'Drop Out', null,null)" +
                "  ,(4, 203, 'Completer: Diploma', null, 2015)" +
                "  ,(5, 204, 'Completer: No Diploma', null, 2015)" +
                "  ,(6, 205, 'Not Enrolled, Eligible to Return', null, null)" +
                "  ,(7, 206, 'Deceased', null, null)" +
                "  ,(8, 208, 'Maximum Age', null, null)" +
                "  ,(9, 209, 'Withdrawal from Mandatory Attendance', 2019, null)" +
                "  ,(10, 210, 'Completer: Graduated with a regular or advanced Diploma', 2016, 2018)" +
                "  ,(11, 211, 'Completer with an Alternative/Modified Diploma', 2016, 2018)" +
                "  ,(12, 212, 'Noncompleter', 2016, 2018)" +
                "  ,(10, 210, 'Completer with Regular Diploma', 2019, null)" +
                "  ,(11, 211, 'Completer with Diploma Alternative Graduation Credentials', 2019, null)" +
                "  ,(12, 212, 'Completer No Diploma', 2019, null)" +
                "  ,(99, 299, 'End of School Year', 2018, null);";
            // The insert has to succeed before the following UPDATE runs, because on an empty
            // table that UPDATE would match nothing.
            tOkay = ExecuteChange("Static_AttendanceDropCodes_NE", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            tSqlBefore = "UPDATE ";
            // Only the Not applicable row was inserted with DropCode 0, so it is the only row that
            // ends with a null DropCode. A row inserted later without a DropCode still receives
            // the column default of 0.
            tSqlAfter = " SET DropCode = null WHERE DropCode = 0;";
            tOkay = ExecuteChange("Static_AttendanceDropCodes_NE", 1, tSqlBefore, tSqlAfter);
        }
        return tOkay;

    }
    private static bool DoUpdate_210224_4() {
        bool tOkay = true;
        string tSqlBefore = "";
        string tSqlAfter = "";

        if (tOkay) {
            tSqlBefore = "DROP TABLE IF EXISTS ";
            tSqlAfter = ";";
            tOkay = ExecuteChange("static_CourseOrigination_IA", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            tSqlBefore = "CREATE TABLE  ";
            // OriginationID is char(2), which holds the two-digit IDs such as '10', '51' and '81'.
            // OriginationSortBy is separate from OriginationCode, so a code's display order can
            // differ from its number.
            tSqlAfter =
                " ( `OriginationCode` int(10) unsigned NOT NULL" +
                "  ,`OriginationDescription` varchar(255) NOT NULL" +
                "  ,`OriginationShortDescription` varchar(100) NOT NULL" +
                "  ,`OriginationAltShortDescription` varchar(100) NOT NULL" +
                "  ,`OriginationID` char(2) NOT NULL" +
                "  ,`OriginationSortBy` int(10) unsigned NOT NULL" +
                "  ,`StartYearAsOfFall` smallint(6) default null" +
                "  ,`EndYearAsOfFall` smallint(6) default null" +
                "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            tOkay = ExecuteChange("static_CourseOrigination_IA", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            tSqlBefore = "INSERT INTO ";
            // Codes 3 and 5 each have two rows. Code 3 switches at 2017/2018, with new
            // descriptions. Code 5 switches at 2011/2012, and of its two rows only the short
            // description differs. Code 13 starts in 2020 with sort value 6, the same as code 6,
            // whose last year is 2019.
            tSqlAfter =
                " VALUES" +
                "  (1, '1 Local District Course taught by district teacher', '1 Local District Code', 'Local District Code', '1', 1, null, null)" +
                "  ,(2, '2 Postsecondary Enrollment Options', '2 Postsecondary', 'Postsecondary', '2', 2, null, null)" +
                "  ,(3, '3 Concurrent Enrollment / Not Career Academy course - offered by Community College', '3 Concurrent Credit', 'Concurrent Credit', '3', 3, null, 2017)" +
                "  ,(3, '3 Concurrent Enrollment', '3 Concurrent Enrollment', 'Concurrent Enrollment', '3', 3, 2018, null)" +
                "  ,(4, '4 Jointly administered course for high school credit - offered by Community College', '4 Joint Admin - HS Credit', 'High School Credit', '4', 4, null, null)" +
                "  ,(5, '5 District to district sharing - offered by another school district', '5 District to District, not regional acad', 'High School credit, not regional academy', '5', 5, null, 2011)" +
                "  ,(5, '5 District to district sharing - offered by another school district', '5 District to District', 'High School credit, not regional academy', '5', 5, 2012, null)" +
                "  ,(6, '6 Iowa Learning Online', '6 Iowa Learning Online', 'Iowa Learning Online', '6', 6, null, 2019)" +
                "  ,(7, '7 Iowa Online AP Academy', '7 Iowa Online AP Academy', 'Iowa Online AP Academy', '7', 7, null, null)" +
                "  ,(8, '8 Other', '8 Other', 'Other', '8', 8, null, null)" +
                "  ,(9, '9 Concurrent Enrollment / Career Academy - offered by community college', '9 Concurrent Enroll, career academy', 'Concurrent Credit, career academy', '9', 9, null, 2017)" +
                "  ,(10, '10 Regional Academy Course', '10 Regional Academy Course', 'Regional Academy Course', '10', 10, null, null)" +
                "  ,(11, '11 Local - nondist teacher', '11 Local District Course taught by non district teacher', 'Local District Code', '11', 11, 2011, null)" +
                "  ,(12, '12 Col Cred Other Dist', '12 College Credit Course offered by another district', 'College Credit Course offered by another district', '12', 12, 2011, null)" +
                "  ,(13, '13 Iowa e-Learning Central', '13 Iowa e-Learning Central', 'Iowa e-Learning Central', '13', 6, 2020, null)" +
                "  ,(51, '51 Transfer In', '51 Transfer In Course', 'Transfer in Course', '51', 51, 2011, null)" +
                "  ,(81, '81 Col Cred Nonpublic', '81 College Credit Course contracted with a Nonpublic School', 'College Credit Course contracted with a nonpublic school', '81', 81, 2011, null);";
            // The argument 1 and the table name match the drop and create above, so all three
            // statements address the same table.
            tOkay = ExecuteChange("static_CourseOrigination_IA", 1, tSqlBefore, tSqlAfter);
        }
        return tOkay;
    }
    private static bool DoUpdate_210224_5() {
        bool tOkay = true;
        string tSqlBefore = "";
        string tSqlAfter = "";

        if (tOkay) {
            tSqlBefore = "DROP TABLE IF EXISTS ";
            tSqlAfter = ";";
            tOkay = ExecuteChange("static_CpiDualEnrollmentCodes_ia", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            tSqlBefore = "CREATE TABLE  ";
            // The short description column is varchar(10), and the longest short value inserted
            // below, SpEdSup, has seven characters. The longer text goes in the varchar(60)
            // column.
            tSqlAfter =
                " ( `CpiDualEnrollmentCode` smallint(6) NOT NULL" +
                "  ,`CpiDualEnrollmentShortDescription` varchar(10) NOT NULL" +
                "  ,`CpiDualEnrollmentDescription` varchar(60) NOT NULL" +
                "  ,`StartYearAsOfFall` smallint(6) default null" +
                "  ,`EndYearAsOfFall` smallint(6) default null" +
                "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            tOkay = ExecuteChange("static_CpiDualEnrollmentCodes_ia", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            tSqlBefore = "INSERT INTO ";
            // Codes 4 and 5 begin in 2012 and 2014. Codes 1 to 3 and 99 have no start or end year.
            tSqlAfter =
                " VALUES" +
                "  (1, 'Acad', '1 Academic activities', null, null)" +
                "  ,(2, 'Extra', '2 Extracurricular activities', null, null)" +
                "  ,(3, 'Both', '3 Both academic and extracurricular activities', null, null)" +
                "  ,(4, 'Testing', '4 Testing Only', 2012, null)" +
                "  ,(5, 'SpEdSup', '5 Special Education support services only', 2014, null)" +
                "  ,(99, 'NA', '99 Not Applicable', null, null);";
            tOkay = ExecuteChange("static_CpiDualEnrollmentCodes_ia", 1, tSqlBefore, tSqlAfter);
        }
        return tOkay;
    }
    private static bool DoUpdate_210224_6() {
        bool tOkay = true;
        string tSqlBefore = "";
        string tSqlAfter = "";

        if (tOkay) {
            tSqlBefore = "DROP TABLE IF EXISTS ";
            tSqlAfter = ";";
            tOkay = ExecuteChange("static_earlyeducationassessment_mn", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            tSqlBefore = "CREATE TABLE  ";
            // AssessmentCode is varchar(10) with no key. The longest codes below, PRO-LADR and
            // INVESTGT, have eight characters.
            tSqlAfter =
                " ( `AssessmentCode` varchar(10) NOT NULL" +
                "  ,`AssessmentShortName` varchar(100) NOT NULL" +
                "  ,`AssessmentName` varchar(200) NOT NULL" +
                "  ,`StartYearAsOfFall` smallint(6) default null" +
                "  ,`EndYearAsOfFall` smallint(6) default null" +
                "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            tOkay = ExecuteChange("static_earlyeducationassessment_mn", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            tSqlBefore = "INSERT INTO ";
            // In the OWL row, the C# escape \\' becomes \' in the SQL text, which MySQL reads as
            // one apostrophe inside the quoted literal. Without the backslash, the quote would end
            // the string early and break the whole INSERT. Several tools have only an end year,
            // 2015 or 2016, while others start in 2016.
            tSqlAfter =
                " VALUES" +
                "  ('AEPS', 'Assessment,Evaluation,Programming', 'Assessment, Evaluation, and Programming System', null, null)" +
                "  ,('ASQ', 'Ages & Stages', 'Ages & Stages Questionnaires (Brookes Publishing)', null, null)" +
                "  ,('ASQ:SE', 'Ages & Stages Social Emotional', 'Ages & Stages Questionnaires: Social Emotional (Brookes Publishing)', null, null)" +
                "  ,('BDI-2', 'Battelle Developmental Inventory', 'Battelle Developmental Inventory, Second Edition (Nelson Education)', null, null)" +
                "  ,('BRI', 'Brigance Inventory of Early Dev', 'Brigance Inventory of Early Development (2nd edition) (Curriculum Associates)', null, null)" +
                "  ,('CIT', 'Carolina Infant Toddler', 'Carolina Infant Toddler (Brookes publishing)', null, 2015)" +
                "  ,('CKPA', 'Core Knowledge Preschool CKPA', 'Core Knowledge Preschool Assessment Kit', 2016, null)" +
                "  ,('CK_PAT', 'Core Knowledge Preschool CK-PAT', 'Core Knowledge Preschool Assessment Kit (CK-PAT)', 2016, 2016)" +
                "  ,('COR', 'Child Observation Record', 'Child Observation Record (HighScope)', null, null)" +
                "  ,('CP', 'Carolina Preschool', 'Carolina Preschool (Brookes publishing)', null, 2015)" +
                "  ,('DRDP-IT', 'Desired Results Devel Prof-I/T', 'Desired Results Developmental Profile- Infant/Toddler (WestEd)', 2016, null)" +
                "  ,('DRDP-PS', 'Desired Results Dev-PK', 'Desired Results Developmental Profile- Preschool (WestEd)', null, null)" +
                "  ,('ELAP', 'Early Learning Accompl Prof', 'Early Learning Accomplishment Profile (ELAP)', 2015, 2016)" +
                "  ,('ELS-P', 'Early Learning Scale-PK', 'Early Learning Scale- Preschool (National Institute for Early Ed. Research)', null, null)" +
                "  ,('FAST', 'Formative Assessment System for Teachers', 'Formative Assessment System for Teachers', 2016, 2017)" +
                "  ,('GOLD', 'Teaching Strategies Gold', 'Teaching Strategies Gold', null, null)" +
                "  ,('HELP', 'Hawaii Early Learning Profile', 'Hawaii Early Learning Profile - (VORT Corporation)', null, null)" +
                "  ,('HSCOR', 'High/Scope Child Obs Record', 'High/Scope Child Observation Record Advantage (COR Advantage)', 2016, null)" +
                "  ,('INVESTGT', 'InvestiGator Club: PK Assess/Interv', 'The InvestiGator Club: Prekindergarten Assessment and Intervention System', 2016, null)" +
                "  ,('LAP-3', 'Learning Accomplishment Profile', 'Learning Accomplishment Profile (LAP-3) 3rd Edition\t', 2016, null)" +
                "  ,('LCPN', 'LifeCubby Progress Notes', 'LifeCubby Progress Notes', 2016, null)" +
                "  ,('LCVA', 'LifeCubby Vine Assessments', 'LifeCubby Vine Assessments', 2016, null)" +
                "  ,('MGTAS', 'Mother Goose Time Assess Sys', 'Mother Goose Time Assessment System (2015)', 2016, null)" +
                "  ,('NONE', 'No assessment tool used', 'No assessment tool used', null, null)" +
                "  ,('NPP', 'New Portage Project: B-6', 'New Portage Project: Birth to Six', 2016, null)" +
                "  ,('OTHER', 'Other', 'Use OTHER when the Assesment Tool is not listed.', null, null)" +
                "  ,('OUNCE', 'Ounce Scale Assessment System', 'Ounce Scale Assessment System', null, null)" +
                "  ,('OWL', 'Opening the World of Learning', 'Opening the World of Learning: Planning and Assessment Teacher\\'s Guide and Observation Checklist', 2016, null)" +
                "  ,('POCET', 'Preschool Observation Checklist/Eval', 'Preschool Observation Checklist and Evaluation Tool (POCET)', 2016, null)" +
                "  ,('POCETE', 'Preschool Observation Checklist/Eval I/T', 'Preschool Observation Checklist and Evaluation Tool (POCET)-Infant and Toddler', 2016, null)" +
                "  ,('PRO-LADR', 'myIGDIs Profile of Preschool Learn and Devel', 'myIGDIs Profile of Preschool Learning and Development Readiness (Pro-LADR) 1st Edition and 2nd Edition', 2016, null)" +
                "  ,('WSS', 'Work Sampling System', 'Work Sampling System', null, null);";
            // This is the last step of the method, so its result is the method's result.
            tOkay = ExecuteChange("static_earlyeducationassessment_mn", 1, tSqlBefore, tSqlAfter);
        }
        return tOkay;
    }
    private static bool DoUpdate_210224_7() {
        bool tOkay = true;
        string tSqlBefore = "";
        string tSqlAfter = "";

        if (tOkay) {
            tSqlBefore = "DROP TABLE IF EXISTS ";
            tSqlAfter = ";";
            tOkay = ExecuteChange("static_earlyeducationcurriculum_mn", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            tSqlBefore = "CREATE TABLE  ";
            // CurriculumCode is varchar(10). The longest code below, SBIGDAYPK, has nine
            // characters, and every name is shorter than the varchar(100) limit.
            tSqlAfter =
                " ( `CurriculumCode` varchar(10) NOT NULL" +
                "  ,`CurriculumName` varchar(100) NOT NULL" +
                "  ,`StartYearAsOfFall` smallint(6) default null" +
                "  ,`EndYearAsOfFall` smallint(6) default null" +
                "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            tOkay = ExecuteChange("static_earlyeducationcurriculum_mn", 1, tSqlBefore, tSqlAfter);
        }

        if (tOkay) {
            tSqlBefore = "INSERT INTO ";
            // The CAC and LBLP rows use the same \\' escape as the assessment table, so their
            // names contain an apostrophe. Rows with an end year of 2015, 2016 or 2017 remain in
            // the table next to rows with no end year.
            tSqlAfter =
                " VALUES" +
                "  ('123', '1-2-3 Learn Curriculum', null, null)" +
                "  ,('BANK', 'Bank Street Development Interaction Approach', null, 2016)" +
                "  ,('BB', 'Bright Beginnings', null, 2015)" +
                "  ,('BB4M', 'Building Blocks for Math', null, 2015)" +
                "  ,('BC', 'Buttercups (by Funshire Express)', null, null)" +
                "  ,('BTL', 'Between the Lions', 2016, null)" +
                "  ,('CAC', 'Carol\\'s Affordable Curriculum', 2016, null)" +
                "  ,('CC', 'Curiosity Corner', null, null)" +
                "  ,('CORE', 'Core Knowledge', null, null)" +
                "  ,('CRCUE', 'Creative Curriculum for Infants, Toddlers, and Twos - 3rd Edition', 2016, null)" +
                "  ,('CRCUP', 'Creative Curriculum for Preschool - 2nd Edition', 2016, null)" +
                "  ,('DIG', 'DIG-Develop Inspire Grow - 1st Edition', 2016, null)" +
                "  ,('D2L', 'Doors to Learning', null, 2015)" +
                "  ,('DLM', 'DLM Early Learning Express', null, null)" +
                "  ,('ECFE', 'ECFE', null, null)" +
                "  ,('ELS', 'Early Learning Success', null, null)" +
                "  ,('EM', 'Everyday Math', null, null)" +
                "  ,('FIRE', 'Fireflies (by Funshine Express)', null, null)" +
                "  ,('FUNSHN', 'FunShine Online Curriculum', 2016, null)" +
                "  ,('GEEWIZ', 'Gee Whiz Education', 2016, null)" +
                "  ,('HAPEVAF', 'Happily Ever After', 2016, null)" +
                "  ,('GOLD', 'Creative Curriculum/Teaching Strategies Gold', null, 2015)" +
                "  ,('HEAD', 'HeadSprout', null, 2015)" +
                "  ,('HM', 'Houghton Mifflin Pre-K', null, 2015)" +
                "  ,('HRC', 'High Reach Curriculum for Pre-K and/or Toddlers & Twos', null, 2017)" +
                "  ,('HS', 'High Scope Infant/Toddler Curriculum', null, null)" +
                "  ,('HSP', 'High Scope Preschool Curriculum', 2016, null)" +
                "  ,('HWOT', 'Handwriting without Tears', 2017, null)" +
                "  ,('IC', 'Investigator Club', null, null)" +
                "  ,('IY', 'Incredible Years', 2017, null)" +
                "  ,('IYSS', 'Incredible Years/Second Step', null, 2015)" +
                "  ,('L2L', 'Ladders to Literacy', null, 2015)" +
                "  ,('LBLP', 'Let\\'s Begin with Letter People', null, 2015)" +
                "  ,('LE', 'Literacy Express', null, 2015)" +
                "  ,('LEDE', 'Learn Every Day: Infants, Toddlers, and Twos', 2016, null)" +
                "  ,('LEDP', 'Learn Every Day: The Preschool Curriculum', 2016, null)" +
                "  ,('LG', 'Little Goose (must be used with Mother Goose Time Curriculum)', null, null)" +
                "  ,('LOCAL', 'Locally developed standards-based curriculum', null, null)" +
                "  ,('MGT', 'Mother Goose Time', null, null)" +
                "  ,('MONT', 'Montessori', null, null)" +
                "  ,('NONE', 'No standards-based curriculum used', null, null)" +
                "  ,('OTHER', 'Use OTHER when the Curriculum used is not listed', null, null)" +
                "  ,('OWL', 'Opening the World of Learning (OWL)', null, null)" +
                "  ,('PEK', 'Project Early Kindergarten (PEK)', 2016, 2017)" +
                "  ,('PEKCC', 'Project Early Kindergarten curriculum for Family Child Care', 2016, 2017)" +
                "  ,('PINCUR', 'Pinnacle Curriculum for Infants, Toddlers, Twos, Threes and Fours', 2016, null)" +
                "  ,('PITC', 'Program for Infants and Toddlers (PITC)', null, null)" +
                "  ,('PKM', 'Pre-K Mathematics', null, 2015)" +
                "  ,('PLAYBK', 'PLAYbook', 2016, null)" +
                "  ,('SBIGDAYPK', 'Scholastic Big Day for Pre-K', 2016, 2016)" +
                "  ,('SCH', 'Scholastic Early Childhood Program', null, 2017)" +
                "  ,('SEEDS', 'Seeds of Learning: Seeds to Sprouts!', 2016, null)" +
                "  ,('SF', 'Sound Foundations', null, 2015)" +
                "  ,('SPARK', 'Skills Promoted through Arts, Skills, and Knowledge (SPARK)', null, 2015)" +
                "  ,('SPH', 'Splash into Pre-K', null, 2015)" +
                "  ,('SPPS', 'SPPS Curriculum / Early Childhood Workshop', null, 2015)" +
                "  ,('SS', 'Second Step', null, null)" +
                "  ,('STAR', 'Starfall Pre-K', null, null)" +
                "  ,('TOOLS', 'Tools of the Mind', 2016, null)" +
                "  ,('TOTES', 'Totes of Fun', 2016, 2017)" +
                "  ,('WEM', 'We All Matter', 2016, null);";

            // This insert runs only if both the drop and the create above succeeded. A failure in
            // either leaves it skipped, and the method returns false.
            tOkay = ExecuteChange("static_earlyeducationcurriculum_mn", 1, tSqlBefore, tSqlAfter);
        }
        return tOkay;
    }
}
