/*
 * Holds a run of schema and reference-data changes, each a private static method that returns
 * whether its steps succeeded. Most methods build each SQL statement as a prefix and a suffix and
 * hand them to ExecuteChange along with the table name. A method goes on to its next statement
 * only while every earlier one has succeeded, and it returns the last result. Several changes rely
 * on earlier ones having run, such as filling a column that another method adds, or inserting test
 * codes whose category row another method adds. Some steps are limited by gYearToApply, by the
 * latest year in the database, or by the state in the first license spec entry.
 */
#region Namespaces

using MySql.Data.MySqlClient;
using System;

#endregion Namespaces

/// <summary>
/// Summary description for SqlDatabaseVersionUpdates
/// </summary>
public partial class SqlDatabaseVersionUpdates
{
    /* *************************************************************************** */

    /* NOTE: These should typically be treated as apppend-only because ORDER IS IMPORTANT */

    /* *************************************************************************** */

    #region Class Variables

    #endregion Class Variables


    #region Updates for ZENRETIXPlatform v1.1115

    #region 221019_6 - Add a table to track what days are active for acceptance of grades for a school year
    private static bool DoUpdate_221019_6()
    {
        // Creates a grade-acceptance settings table with an acceptance type, a FromDate to ToDate
        // range, a tinyint flag for each year, semester, quarter, trimester, Hex and summer
        // column, and midterm and SB flags. Because of IF NOT EXISTS, running this again leaves an
        // existing table and its rows as they are.
        bool didSucceed = true;
        // queryPre ends just before the table name and queryPost starts just after it;
        // ExecuteChange receives the name separately.
        string queryPre = "";
        string queryPost = "";

        // The flag starts true, so this first check always passes; it keeps this step in the same
        // guarded form as steps in longer methods.
        if (didSucceed)
        {
            queryPre  = "CREATE TABLE IF NOT EXISTS ";
            // Every flag column is NOT NULL with default 0, so a row inserted with only some flags
            // set has the rest off. UpdateDate is the only NOT NULL column with no default.
            queryPost = " (" +

                "   `AcceptanceType` smallint(6) DEFAULT NULL," +
                "   `FromDate` date DEFAULT NULL," +
                "   `ToDate` date DEFAULT NULL," +
                "   `IsGrades` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsGradesMidterm` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsGradesSB` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsYearSemester` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsSemester1` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsSemester2` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsQuarter1` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsQuarter2` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsQuarter3` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsQuarter4` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsTrimester1` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsTrimester2` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsTrimester3` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsHex1` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsHex2` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsHex3` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsHex4` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsHex5` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsHex6` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsYearTrimester` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `IsSummer` tinyint(1) NOT NULL DEFAULT '0'," +
                "   `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN'," +
                "   `UpdateDate` datetime NOT NULL" +
                "   ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";

            didSucceed = ExecuteChange("Sysinfo_GradeAcceptanceSettings", 4, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221019_6 - Add a table to track what days are active for acceptance of grades for a school year

    #region 221019_7 - Add new columns for Classroom Volunteer Descriptor to the MN Early Education table
    /// <summary>
    /// Adds a volunteer-descriptor column for each of the two registering persons, each placed
    /// right after that person's participation-type column, in a single statement. Existing rows
    /// get the empty-string default.
    /// </summary>
    private static bool DoUpdate_221019_7()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "ALTER TABLE ";
            queryPost = " ADD COLUMN `RegisteringPerson1_ClassroomVolunteerDescriptor` varchar(25) not null default '' after `RegisteringPerson1_ClassroomParticipationType`, " +
                        " ADD COLUMN `RegisteringPerson2_ClassroomVolunteerDescriptor` varchar(25) not null default '' after `RegisteringPerson2_ClassroomParticipationType`; ";
            didSucceed = ExecuteChange("earlyeducation_mn", 1, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221019_7 - Add new columns for Classroom Volunteer Descriptor to the MN Early Education table

    #region 221019_8 - Alter the MN Early Education table to have those new fields set on certain records
    /// <summary>
    /// Fills the two columns added by DoUpdate_221019_7, so that method has to have run first.
    /// Neither UPDATE has a WHERE clause, so every row is rewritten, and any row that matches no
    /// listed 2022 case gets the empty string from ELSE.
    /// </summary>
    private static bool DoUpdate_221019_8()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "UPDATE ";
            // Trace: participation type '03' in Year 2022 gives 'PartTimeVolunteer', '01' in 2022
            // gives '', and '03' in 2021 falls to ELSE and gives ''. Only '02', '03' and '99' in
            // 2022 produce a non-empty value.
            queryPost = " SET RegisteringPerson1_ClassroomVolunteerDescriptor = (CASE " +
                        " WHEN RegisteringPerson1_ClassroomParticipationType = '00' AND Year = 2022 THEN '' " +
                        " WHEN RegisteringPerson1_ClassroomParticipationType = '01' AND Year = 2022 THEN '' " +
                        " WHEN RegisteringPerson1_ClassroomParticipationType = '02' AND Year = 2022 THEN 'PartTimeVolunteer' " +
                        " WHEN RegisteringPerson1_ClassroomParticipationType = '03' AND Year = 2022 THEN 'PartTimeVolunteer' " +
                        " WHEN RegisteringPerson1_ClassroomParticipationType = '99' AND Year = 2022 THEN 'PartTimeVolunteer' ELSE '' END);";
            didSucceed = ExecuteChange("earlyeducation_mn", 1, queryPre, queryPost);
        }

        // Person 2 gets the same mapping from its own participation-type column, and this runs
        // only if the person 1 update succeeded.
        if (didSucceed)
        {
            queryPre = "UPDATE ";
            queryPost = " SET RegisteringPerson2_ClassroomVolunteerDescriptor = (CASE " +
                        " WHEN RegisteringPerson2_ClassroomParticipationType = '00' AND Year = 2022 THEN '' " +
                        " WHEN RegisteringPerson2_ClassroomParticipationType = '01' AND Year = 2022 THEN '' " +
                        " WHEN RegisteringPerson2_ClassroomParticipationType = '02' AND Year = 2022 THEN 'PartTimeVolunteer' " +
                        " WHEN RegisteringPerson2_ClassroomParticipationType = '03' AND Year = 2022 THEN 'PartTimeVolunteer' " +
                        " WHEN RegisteringPerson2_ClassroomParticipationType = '99' AND Year = 2022 THEN 'PartTimeVolunteer' ELSE '' END);";
            didSucceed = ExecuteChange("earlyeducation_mn", 1, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221019_8 - Alter the MN Early Education table to have those new fields set on certain records

    #region 221019_9 - Alter the MN Early Education ProgramName table adding the new fields and setting them
    /// <summary>
    /// Adds a start and an end fall year to the program-name table in two ALTERs. The second places
    /// EndYearAsOfFall after StartYearAsOfFall, so it has to follow the first, and the UPDATE needs
    /// the end column to exist. Both columns default to NULL, so unlisted program codes get no end
    /// year.
    /// </summary>
    private static bool DoUpdate_221019_9()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "ALTER TABLE ";
            queryPost = " ADD COLUMN `StartYearAsOfFall` SMALLINT(6) DEFAULT null AFTER `ProgramName`;";
            didSucceed = ExecuteChange("static_earlyeducationprogramname_mn", 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre = "ALTER TABLE ";
            queryPost = " ADD COLUMN `EndYearAsOfFall` SMALLINT(6) DEFAULT null AFTER `StartYearAsOfFall`;";
            didSucceed = ExecuteChange("static_earlyeducationprogramname_mn", 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre = "UPDATE ";
            // The codes given an end year of 2021 are the same six that DoUpdate_221019_10
            // rewrites on 2022 early-education rows.
            queryPost = " SET EndYearAsOfFall = 2021 WHERE ProgramCode IN ('03','04','200','201','202','99'); ";
            didSucceed = ExecuteChange("static_earlyeducationprogramname_mn", 1, queryPre, queryPost);
        }

        return didSucceed;
    }
    #endregion 221019_9 - Alter the MN Early Education ProgramName table adding the new fields and setting them

    #region 221019_10 - Alter the MN Early Education table to have those changed fields set on certain records
    /// <summary>
    /// Renumbers ProgramName on 2022 rows only. ELSE keeps the current value, so other years and
    /// unlisted codes are written back unchanged.
    /// </summary>
    private static bool DoUpdate_221019_10()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "UPDATE ";
            // Trace: '04' in 2022 becomes '01', '202' in 2022 becomes '00', and '04' in 2021 stays
            // '04'. A second run has no further effect on 2022 rows, because none of the new
            // values '00', '01' and '02' is among the old codes matched.
            queryPost = " SET ProgramName = (CASE " +
                        " WHEN ProgramName = '03' AND Year = 2022 THEN '02' " +
                        " WHEN ProgramName = '04' AND Year = 2022 THEN '01' " +
                        " WHEN ProgramName = '200' AND Year = 2022 THEN '00' " +
                        " WHEN ProgramName = '201' AND Year = 2022 THEN '00' " +
                        " WHEN ProgramName = '202' AND Year = 2022 THEN '00' " +
                        " WHEN ProgramName = '99' AND Year = 2022 THEN '00' ELSE ProgramName END);";
            didSucceed = ExecuteChange("earlyeducation_mn", 1, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221019_10 - Alter the MN Early Education table to have those changed fields set on certain records

    #region 221019_11 - Add a row or two in the Grade Acceptance Settings if 2022/2023
    /// <summary>
    /// Acts only when gYearToApply is exactly 2022; for any other year it does nothing and returns
    /// true.
    /// </summary>
    private static bool DoUpdate_221019_11()
    {
        bool didSucceed = true;

        if (didSucceed && gYearToApply == 2022)
        {
            // Builds a four-digit school year from the last two digits of this year and of the
            // next. For 2022: 2022 % 100 = 22 and 2023 % 100 = 23, formatted as "2223".
            string schoolYearToAdd = string.Format("{0:00}{1:00}", (gYearToApply % 100), ((gYearToApply + 1) % 100));
            // Any exception from the insert is caught and dropped, so this method returns true
            // whether or not the row was added.
            try
            {
                InsertRowIntoGradeAcceptanceSettingsTableIfNotExists(gMyConnection, schoolYearToAdd);
            }
            catch
            {
            }
        }

        return didSucceed;

    }
    #endregion 221019_11 - Add a row or two in the Grade Acceptance Settings if 2022/2023


    #region 221020_1 - Delete any Codes for some fields because now those DCIDs have new values
    /// <summary>
    /// Replaces the category items 4075 and 4076 with the values listed below.
    /// </summary>
    private static bool DoUpdate_221020_1()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            // Deleting 4075 and 4076 first means the insert starts from no rows with those IDs, so
            // whatever was stored under them is replaced by the listed values.
            queryPre = "DELETE FROM ";
            queryPost = " WHERE CategoryItemID IN (4075, 4076); ";
            didSucceed = ExecuteChange("static_studentlistcategoryitems", 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre = "INSERT INTO ";
            // No column list is given, so each tuple's ten values must match the table's columns
            // in count and order. Both items read a column added by DoUpdate_221019_7 through the
            // ee alias, and both are marked 'MN'.
            queryPost = " VALUES " +
                " (4075, 40, 'EE RP1_ClVol', 'earlyeducation', 'ee.RegisteringPerson1_ClassroomVolunteerDescriptor AS EE_RP1_ClVol', 'ee.RegisteringPerson1_ClassroomVolunteerDescriptor', 'ee.RegisteringPerson1_ClassroomVolunteerDescriptor', 'MN', 0, 0), " +
                "(4076, 40, 'EE RP2_ClVol', 'earlyeducation', 'ee.RegisteringPerson2_ClassroomVolunteerDescriptor AS EE_RP2_ClVol', 'ee.RegisteringPerson2_ClassroomVolunteerDescriptor', 'ee.RegisteringPerson2_ClassroomVolunteerDescriptor', 'MN', 0, 0);";

            didSucceed = ExecuteChange("static_studentlistcategoryitems", 1, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221020_1 - Delete any Codes for some fields because now those DCIDs have new values

    #region 221020_2 - Insert Codes for some fields because now those DCIDs have new values
    /// <summary>
    /// Swaps list items 4049 and 4069 for 4075 and 4076.
    /// </summary>
    private static bool DoUpdate_221020_2()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        /* Deletions and insertions will be year-specific because we don't want to break anything */

        if (gYearToApply >= 2022)
        {
            // Both the delete and the insert sit inside the check for gYearToApply of 2022 or
            // later. For earlier years nothing runs, 4049 and 4069 stay in the list, and the
            // method returns true.
            if (didSucceed)
            {
                queryPre = "DELETE FROM ";
                queryPost = " WHERE ItemId IN (4049, 4069);";
                didSucceed = ExecuteChange("static_studentlistitems", 2, queryPre, queryPost);
            }

            if (didSucceed)
            {
                queryPre = "INSERT INTO ";
                // These values match the CategoryItemID values that DoUpdate_221020_1 inserts.
                queryPost = " VALUES (4075), (4076);";
                didSucceed = ExecuteChange("static_studentlistitems", 2, queryPre, queryPost);
            }
        }

        return didSucceed;

    }
    #endregion 221020_2 - Insert Codes for some fields because now those DCIDs have new values

    #region 221024_1 - Add Isasp claim code to Students
    /// <summary>
    /// Adds the Isasp claim code column to Students.
    /// </summary>
    private static bool DoUpdate_221024_1()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "ALTER TABLE ";
            // The new column is nullable with a NULL default, so every existing student starts
            // with no claim code. DoUpdate_221026_2 builds a search item on this column.
            queryPost = " ADD COLUMN `IsaspClaimCode` varchar (20) DEFAULT NULL;";
            didSucceed = ExecuteChange("Students", 2, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221024_1 - Add Isasp claim code to Students


    #region 221026_1 - Add a table to track whether an Integrations / Hangfire task has been completed - when set up for all users

    // Structure for now is to drop it and recreate it.
    // Beginning updates it will not have everything in this table.

    private static bool DoUpdate_221026_1()
    {
        // Drops the work-log table and creates it again, so any rows it held are lost each time
        // this runs. The drop uses IF EXISTS, so a missing table is not an error. The create has
        // no IF NOT EXISTS and depends on the drop having succeeded.
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "DROP TABLE IF EXISTS ";
            queryPost = ";";

            // The table name comes from SqlTableDefinitions_Thread_Safe.Table_IntegrationsWorkLog
            // rather than a literal, and both statements use that same name.
            didSucceed = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_IntegrationsWorkLog, 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre = "CREATE TABLE ";
            // The unique key allows one row for each combination of integration, task name and run
            // job id, so a second insert of the same combination fails. Because starttime has ON
            // UPDATE CURRENT_TIMESTAMP, MySQL moves a row's starttime to the current moment on any
            // update to that row, such as setting isFinished. AUTO_INCREMENT = 35 makes the first
            // generated pkey 35.
            queryPost = " ( `pkey` int(11) NOT NULL AUTO_INCREMENT, " +
                " `integration` varchar(45) NOT NULL, " +
                " `hangfire_task_name` varchar(45) NOT NULL, " +
                " `hangfire_runJob_id` varchar(45) NOT NULL, " +
                " `data` text, " +
                " `isFinished` tinyint(1) NOT NULL DEFAULT '0', " +
                " `startCount` int(11) NOT NULL DEFAULT '1', " +
                " `starttime` timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP, " +
                " `endtime` timestamp NULL DEFAULT NULL, " +
                " PRIMARY KEY(`pkey`), " +
                " UNIQUE KEY `integrations_wl_uk` (`integration`,`hangfire_task_name`,`hangfire_runJob_id`) " +
                " ) ENGINE = InnoDB AUTO_INCREMENT = 35 DEFAULT CHARSET = utf8mb4 COMMENT = 'Used by Integrations / Hangfire to Track Idempotence '; ";

            didSucceed = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_IntegrationsWorkLog, 1, queryPre, queryPost);
        }

        return didSucceed;
    }
    #endregion 221026_1 - Add a table to track whether an Integrations / Hangfire task has been completed - when set up for all users

    #region 221026_2 - Apply the new target for Isasp claim code as a search field
    /// <summary>
    /// Adds search item 1863 to the category items.
    /// </summary>
    private static bool DoUpdate_221026_2()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "INSERT INTO ";
            // The one tuple reads IsaspClaimCode through the s alias and is marked 'IA'. The
            // column comes from DoUpdate_221024_1, and as elsewhere the ten values must match the
            // table's columns in order.
            queryPost = " VALUES " +
                " (1863, 1, 'Isasp Claim Code', 'student', 's.IsaspClaimCode AS IsaspClaimCd', 's.IsaspClaimCode', 's.IsaspClaimCode', 'IA', 0, 0);";
            didSucceed = ExecuteChange("static_studentlistcategoryitems", 1, queryPre, queryPost);
        }

        return didSucceed;
    }
    #endregion 221026_2 - Apply the new target for Isasp claim code as a search field

    #region 221026_3 - Insert the Isasp claim code item into the StudentListItems
    /// <summary>
    /// Adds 1863 to the student list items, matching the category item that DoUpdate_221026_2
    /// inserts. Unlike DoUpdate_221020_2, it has no year check.
    /// </summary>
    private static bool DoUpdate_221026_3()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "INSERT INTO ";
            queryPost = " VALUES (1863);";
            didSucceed = ExecuteChange("static_studentlistitems", 2, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221026_3 - Insert the Isasp claim code item into the StudentListItems


    #region 221103_1 - Allow ModifiedTerm to be null in the Discipline table before running so it doesn't fail
    private static bool DoUpdate_221103_1()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "ALTER TABLE ";
            queryPost = " ALTER COLUMN ModifiedTerm SET DEFAULT NULL; ";
            didSucceed = ExecuteChange("Discipline", 4, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221103_1 - Allow ModifiedTerm to be null in the Discipline table before running so it doesn't fail


    #region 221104_1 - Update Static_StarAssignmentCodes - description for code or add codes
    /// <summary>
    /// Adds three staff assignment codes for recent years.
    /// </summary>
    private static bool DoUpdate_221104_1()
    {
        bool didSucceed = true;


        // The three assignment codes go in only when gYearToApply is 2022 or later; otherwise the
        // method returns true having done nothing.
        if (gYearToApply >= 2022)
        {
            if (didSucceed)
            {
                string queryPre = "INSERT INTO ";
                // Each tuple is a code and its description with no column list, so the table's
                // columns must be exactly those two, in that order.
                string queryPost = " VALUES " +
                                   " ('890810', 'Title 1 Interventions'), " +
                                   " ('890820', 'ADSIS Interventions'), " +
                                   " ('990600', 'Licensed Early Childhood Screening Personnel'); ";
                didSucceed = ExecuteChange("Static_StarAssignmentCodes", 2, queryPre, queryPost);
            }
        }

        return didSucceed;
    }
    #endregion 221104_1 - Update Static_StarAssignmentCodes - description for code or add codes

    #region 221104_2 - Add Static_StarNonlicensedStaffAssignmentCodes code
    /// <summary>
    /// Inserts one code into the non-licensed staff table for every year. Unlike DoUpdate_221104_1,
    /// it has no year check.
    /// </summary>
    private static bool DoUpdate_221104_2()
    {
        bool didSucceed = true;

        if (didSucceed)
        {
            string queryPre = "INSERT INTO ";
            string queryPost = " VALUES  ('999985','Non-Licensed Early Childhood Screening Personnel');";
            didSucceed = ExecuteChange("Static_StarNonlicensedStaffAssignmentCodes", 1, queryPre, queryPost);
        }

        return didSucceed;
    }
    #endregion 221104_2 - Add Static_StarNonlicensedStaffAssignmentCodes code


    #region 221110_2 - Discipline for NE, add Safe Options, add second entities
    /// <summary>
    /// Adds the second-entity and action-completed columns to Discipline.
    /// </summary>
    private static bool DoUpdate_221110_2()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre  = "ALTER TABLE ";
            // Adds five columns in one statement. ActionCompletedDate2 is placed after
            // ActionCompletedDate, which the first clause adds, so the clause order matters.
            // Existing rows get NULL for the two dates, 0 for UnsafeChoice2 and
            // SeclusionRestraint2, and 99 for ExpulsionZeroTolerance2.
            queryPost = " ADD COLUMN `ActionCompletedDate` DATE NULL DEFAULT NULL AFTER `Removal2Date`, " +
                            " ADD COLUMN `ActionCompletedDate2` DATE NULL DEFAULT NULL AFTER `ActionCompletedDate`, " +
                            " ADD COLUMN `UnsafeChoice2` SMALLINT(6) NOT NULL DEFAULT '0' AFTER `UnsafeChoice`, " +
                            " ADD COLUMN `SeclusionRestraint2` SMALLINT(6) NOT NULL DEFAULT '0' AFTER `SeclusionRestraint`, " +
                            " ADD COLUMN `ExpulsionZeroTolerance2` SMALLINT(6) NOT NULL DEFAULT '99' AFTER `ExpulsionZeroTolerance`; ";
            didSucceed = ExecuteChange("Discipline", 4, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221110_2 - Discipline for NE, add Safe Options, add second entities


    #region 221110_3 - Assessments - Add AIMSWebPlus to Testcategory
    /// <summary>
    /// Adds test category 138.
    /// </summary>
    private static bool DoUpdate_221110_3()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "INSERT INTO ";
            // DoUpdate_221110_4 inserts test codes that point at CategoryNumber 138, and those
            // codes match this row. The column list is explicit, so any other columns take their
            // defaults.
            queryPost = " (CategoryNumber, CategoryID, CategoryName, Publisher, RecordType, SortOrder) " +
                " VALUES " +
                " (138, 'ktsAIMSWebPlus','AIMSWebPlus','Pearson',0,351); ";
            didSucceed = ExecuteChange("static_test_categories", 1, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221110_3 - Assessments - Add AIMSWebPlus to Testcategory

    #region 221110_4 - Assessments - Add AIMSWebPlus to Static testcodes
    /// <summary>
    /// Adds the AIMSWebPlus test codes.
    /// </summary>
    private static bool DoUpdate_221110_4()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "INSERT INTO ";
            // Inserts 24 test codes, 99991200 through 99991223. Each has CategoryNumber 138 and
            // TestGroup 'AIMSWP', SubjectArea is 'M', 'R' or 'E' for each test, and ScoreType is
            // NULL on every row.
            queryPost = " (TestID, CategoryNumber, TestName, Description, IsGradStatus, TestType, TestGroup, SubjectArea, RecordType, ScoreType) VALUES " +
                " (99991200, 138, 'AIMSWebPlus - Concepts & Applications','',0,'','AIMSWP','M',0,null), " +
                " (99991201, 138, 'AIMSWebPlus - Math', '', 0, '', 'AIMSWP', 'M', 0, null), " +
                " (99991202, 138, 'AIMSWebPlus - Oral Reading Fluency', '', 0, '', 'AIMSWP', 'R', 0, null), " +
                " (99991203, 138, 'AIMSWebPlus - Vocabulary', '', 0, '', 'AIMSWP', 'E', 0, null), " +
                " (99991204, 138, 'AIMSWebPlus - Mental Computation Fluency', '', 0, '', 'AIMSWP', 'M', 0, null), " +
                " (99991205, 138, 'AIMSWebPlus - Reading', '', 0, '', 'AIMSWP', 'R', 0, null), " +
                " (99991206, 138, 'AIMSWebPlus - Number Sense Fluency', '', 0, '', 'AIMSWP', 'M', 0, null), " +
                " (99991207, 138, 'AIMSWebPlus - Silent Reading Fluency', '', 0, '', 'AIMSWP', 'R', 0, null), " +
                " (99991208, 138, 'AIMSWebPlus - Number Comparison Fluency-Triads', '', 0, '', 'AIMSWP', 'M', 0, null), " +
                " (99991209, 138, 'AIMSWebPlus - Reading Comprehension', '', 0, '', 'AIMSWP', 'R', 0, null), " +
                " (99991210, 138, 'AIMSWebPlus - Early Literacy', '', 0, '', 'AIMSWP', 'R', 0, null), " +
                " (99991211, 138, 'AIMSWebPlus - Initial Sounds', '', 0, '', 'AIMSWP', 'R', 0, null), " +
                " (99991212, 138, 'AIMSWebPlus - Quantity Total Fluency', '', 0, '', 'AIMSWP', 'M', 0, null), " +
                " (99991213, 138, 'AIMSWebPlus - Letter Word Sounds Fluency', '', 0, '', 'AIMSWP', 'R', 0, null), " +
                " (99991214, 138, 'AIMSWebPlus - Print Concepts', '', 0, '', 'AIMSWP', 'E', 0, null), " +
                " (99991215, 138, 'AIMSWebPlus - Early Numeracy', '', 0, '', 'AIMSWP', 'M', 0, null), " +
                " (99991216, 138, 'AIMSWebPlus - Number Naming Fluency', '', 0, '', 'AIMSWP', 'M', 0, null), " +
                " (99991217, 138, 'AIMSWebPlus - Auditory Vocabulary', '', 0, '', 'AIMSWP', 'E', 0, null), " +
                " (99991218, 138, 'AIMSWebPlus - Letter Naming Fluency', '', 0, '', 'AIMSWP', 'R', 0, null), " +
                " (99991219, 138, 'AIMSWebPlus - Phoneme Segmentation', '', 0, '', 'AIMSWP', 'E', 0, null), " +
                " (99991220, 138, 'AIMSWebPlus - Math Facts Fluency-1 Digit', '', 0, '', 'AIMSWP', 'M', 0, null), " +
                " (99991221, 138, 'AIMSWebPlus - Number Comparison Fluency-Pairs', '', 0, '', 'AIMSWP', 'M', 0, null), " +
                " (99991222, 138, 'AIMSWebPlus - Nonsense Word Fluency', '', 0, '', 'AIMSWP', 'R', 0, null), " +
                " (99991223, 138, 'AIMSWebPlus - Word Reading Fluency', '', 0, '', 'AIMSWP', 'R', 0, null); ";
            didSucceed = ExecuteChange("Static_TestCodes", 1, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221110_4 - Assessments - Add AIMSWebPlus to Static testcodes

    #region 221114_1 - Integrations - add IsScheduledUpdateEnabled column to Integrations table
    /// <summary>
    /// Adds a scheduled-update flag to Integrations.
    /// </summary>
    private static bool DoUpdate_221114_1()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "ALTER TABLE ";
            // The new flag is nullable with default 0 and sits after IsMcccEnabled, so existing
            // integration rows read 0.
            queryPost = " ADD COLUMN `IsScheduledUpdateEnabled` tinyint(1) DEFAULT 0 AFTER `IsMcccEnabled`;";
            didSucceed = ExecuteChange("Integrations", 2, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221114_1 - Integrations - add IsScheduledUpdateEnabled column to Integrations table


    #region 221121_1 -  - Add new columns and new primary key columns in "community_message_center_messages"
    /// <summary>
    /// Converts the message table to utf8mb4 first. It then adds MessageGroupID and swaps the
    /// primary key, adds LanguageCode after MessageGroupID (which therefore has to exist by then),
    /// and finally copies AutoSequenceID into MessageGroupID.
    /// </summary>
    private static bool DoUpdate_221121_1()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "ALTER TABLE ";
            queryPost = " CONVERT TO CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;";
            didSucceed = ExecuteChange("community_message_center_messages", 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre = "ALTER TABLE ";
            // Dropping the old key and adding the composite key happen in the same ALTER, so no
            // separate statement runs while the table has no primary key. Right after this, every
            // row has MessageGroupID 0.
            queryPost = " ADD COLUMN `MessageGroupID` INTEGER UNSIGNED NOT NULL DEFAULT 0 AFTER `AutoSequenceID`, " +
                        " DROP PRIMARY KEY, " +
                        " ADD PRIMARY KEY(`AutoSequenceID`, `MessageGroupID`);";
            didSucceed = ExecuteChange("community_message_center_messages", 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre = "ALTER TABLE ";
            queryPost = " ADD COLUMN `LanguageCode` VARCHAR(10) NOT NULL DEFAULT 'en-US' AFTER `MessageGroupID`;";
            didSucceed = ExecuteChange("community_message_center_messages", 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre = "UPDATE ";
            // With no WHERE clause, every existing message gets MessageGroupID equal to its
            // AutoSequenceID; for example, the row with AutoSequenceID 17 gets MessageGroupID 17.
            // Rows added later take the default 0 unless they are given a value.
            queryPost = " SET `MessageGroupID`= AutoSequenceID;";
            didSucceed = ExecuteChange("community_message_center_messages", 1, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221121_1 -  - Add new columns and new primary key columns in "community_message_center_messages"

    #region 221121_2 -  - Add new columns and new primary key columns in "community_message_center_email_messages"
    /// <summary>
    /// Runs the same four steps as DoUpdate_221121_1 on the email message table. Each step runs
    /// only if the step before it succeeded.
    /// </summary>
    private static bool DoUpdate_221121_2()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "ALTER TABLE ";
            queryPost = " CONVERT TO CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;";
            didSucceed = ExecuteChange("community_message_center_email_messages", 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre = "ALTER TABLE ";
            queryPost = " ADD COLUMN `MessageGroupID` INTEGER UNSIGNED NOT NULL DEFAULT 0 AFTER `AutoSequenceID`, " +
                        " DROP PRIMARY KEY, " +
                        " ADD PRIMARY KEY(`AutoSequenceID`, `MessageGroupID`);";
            didSucceed = ExecuteChange("community_message_center_email_messages", 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre = "ALTER TABLE ";
            queryPost = " ADD COLUMN `LanguageCode` VARCHAR(10) NOT NULL DEFAULT 'en-US' AFTER `MessageGroupID`;";
            didSucceed = ExecuteChange("community_message_center_email_messages", 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre = "UPDATE ";
            queryPost = " SET `MessageGroupID`= AutoSequenceID;";
            didSucceed = ExecuteChange("community_message_center_email_messages", 1, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221121_2 -  - Add new columns and new primary key columns in "community_message_center_email_messages"

    #region 221121_3 -  -  Add MessageCenterLang column to "Community_Message_Center_Users" table
    /// <summary>
    /// Adds a message-center language column to the users table.
    /// </summary>
    private static bool DoUpdate_221121_3()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "ALTER TABLE ";
            // The user language column uses the same 'en-US' default and VARCHAR(10) size as
            // LanguageCode on the two message tables.
            queryPost = " ADD COLUMN `MessageCenterLang` VARCHAR(10) NOT NULL DEFAULT 'en-US' AFTER `IsAdministrator`;";
            didSucceed = ExecuteChange("Community_Message_Center_Users", 1, queryPre, queryPost);
        }

        return didSucceed;
    }
    #endregion 221121_3 -  -  Add MessageCenterLang column to "Community_Message_Center_Users" table


    #region 221205_1 - Create RalvoBex_ScheduledUpdateDetails Log table
    /// <summary>
    /// Drops and recreates the scheduled-update details table, so its rows are lost on each run.
    /// Apart from YearAsOfFall and UpdateDate, every column is varchar or text, including the
    /// timestamp and duration columns. UpdateDate is the only NOT NULL column and has no default.
    /// </summary>
    private static bool DoUpdate_221205_1()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "DROP TABLE IF EXISTS ";
            queryPost = ";";

            didSucceed = ExecuteChange("RalvoBex_ScheduledUpdateDetails", 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre = "CREATE TABLE ";
            queryPost = " ( `YearAsOfFall` smallint(6) DEFAULT NULL, " +
                " `hangfire_runJob_id` varchar(100) DEFAULT NULL, " +
                " `ERROR_STU` varchar(100) DEFAULT NULL, " +
                " `ERROR` text, " +
                " `ERROR_CODE` varchar(100) DEFAULT NULL, " +
                " `IS_ERROR` varchar(1) DEFAULT NULL, " +
                " `METHOD` varchar(100) DEFAULT NULL, " +
                " `RESOURCE_TYPE` varchar(100) DEFAULT NULL, " +
                " `API_ACTION` varchar(100) DEFAULT NULL, " +
                " `JSON_SENT` text, " +
                " `TIMESTAMP` varchar(100) DEFAULT NULL, " +
                " `API_RunDuration` varchar(100) DEFAULT NULL, " +
                " `ZENRETIX_RunDuration` varchar(100) DEFAULT NULL, " +
                " `Stack_Depth` varchar(100) DEFAULT NULL, " +
                " `RetriesInvoked` varchar(100) DEFAULT NULL, " +
                " `HttpStatusCodes` varchar(100) DEFAULT NULL, " +
                " `UpdateDate` datetime NOT NULL " +
                " ) ENGINE=InnoDB AUTO_INCREMENT=8 DEFAULT CHARSET=utf8; ";

            didSucceed = ExecuteChange("RalvoBex_ScheduledUpdateDetails", 1, queryPre, queryPost);
        }

        return didSucceed;
    }
    #endregion 221205_1 - Create RalvoBex_ScheduledUpdateDetails Log table
    #region 221207_1 - Clean up attendance sync setting for anything before the RalvoBex attendance sync for 2022-2023.
    /// <summary>
    /// Acts only when the first spec entry's lic_State is "NE". For any other state it writes a
    /// message to the database version log and still returns true.
    /// </summary>
    private static bool DoUpdate_221207_1()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        // The year comes from the latest year in the database rather than from gYearToApply, and a
        // result of 0 falls back to 2022.
        short yearToApply = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);

        if (yearToApply == 0)
        {
            yearToApply = 2022;
        }

        short archivedYear = 0;
        // Specs are loaded for the year chosen above, and only the first entry in the returned
        // list is checked.
        var nuggetSpecList = Lic_Specs_thread_safe.GetNuggetSpecs(yearToApply, out archivedYear, gMyConnection);

        if (nuggetSpecList[0].lic_State == "NE")
        {
            if (didSucceed)
            {
                queryPre = "UPDATE ";
                // Sets both building attendance settings to the string '0' for every row with
                // YearAsOfSpring before 2023. Rows for spring 2023 and later keep their values.
                queryPost = "  SET Value = '0' WHERE SettingName = 'RalvoBex_Building_StudentSchoolAttendance' AND YearAsOfSpring < 2023;";
                didSucceed = ExecuteChange("building_settings", 1, queryPre, queryPost);
            }

            if (didSucceed)
            {
                queryPre = "UPDATE ";
                queryPost = "  SET Value = '0' WHERE SettingName = 'RalvoBex_Building_StudentSectionAttendance' AND YearAsOfSpring < 2023;";
                didSucceed = ExecuteChange("building_settings", 1, queryPre, queryPost);
            }
        }
        else
        {
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Database update DoUpdate_221207_1 will only run for NE databases.  It did not run for this database.", gVersionBeingInstalled, gMyConnection.Database);
        }

        return didSucceed;

    }
    #endregion 221207_1 - Clean up attendance sync setting for anything before the RalvoBex attendance sync for 2022-2023.

    #region 221208_1 - Events - Make the comments be text just in case
    /// <summary>
    /// Changes the two event comment columns to text.
    /// </summary>
    private static bool DoUpdate_221208_1()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre  = "ALTER TABLE ";
            // A CHANGE COLUMN with the same old and new name keeps the name and redefines the
            // column as text. MySQL takes the whole definition from this clause, so any attribute
            // not restated here, such as NOT NULL or a default, does not carry over.
            queryPost = " CHANGE COLUMN `CommentWhenLogged` `CommentWhenLogged` text; ";
            didSucceed = ExecuteChange("RalvoBex_Events", 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre  = "ALTER TABLE ";
            queryPost = " CHANGE COLUMN `CommentWhenProcessed` `CommentWhenProcessed` text; ";
            didSucceed = ExecuteChange("RalvoBex_Events", 1, queryPre, queryPost);
        }

        return didSucceed;

    }
    #endregion 221208_1 - Events - Make the comments be text just in case
    #region 221212_1 - Update static AttendanceEventCategoryDescriptor table for Line relative to State Reportable Absence
    /// <summary>
    /// Adds a state-reportable flag to the NE attendance categories, inserts code '99', and flags a
    /// set of codes.
    /// </summary>
    private static bool DoUpdate_221212_1()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre  = "ALTER TABLE ";
            // The new flag defaults to 0, so every existing attendance category starts as not
            // state reportable until the UPDATE below.
            queryPost = " ADD COLUMN `IsStateReportableAbsence` tinyint(1) NOT NULL DEFAULT 0 AFTER `ExcusedOrUnexcused`; ";
            didSucceed = ExecuteChange("static_AttendanceEventCategoryDescriptor_NE", 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre  = "INSERT INTO ";
            // There is no column list, so the six values must match the table's columns as they
            // stand after the ALTER above, and this insert has to follow it.
            queryPost = " VALUES " +
                        " ('99','',0,'School Activity - not a state reportable absence', 2022, null); ";
            didSucceed = ExecuteChange("static_AttendanceEventCategoryDescriptor_NE", 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre  = "UPDATE ";
            // Marks only codes '06' through '12' as state reportable. Every other code, '99'
            // included, keeps the value it had.
            queryPost = " SET IsStateReportableAbsence = 1 WHERE Code IN ('06','07','08','09','10','11','12'); ";
            didSucceed = ExecuteChange("static_AttendanceEventCategoryDescriptor_NE", 1, queryPre, queryPost);
        }

        return didSucceed;
    }
    #endregion 221212_1 - Update static AttendanceEventCategoryDescriptor table for Line relative to State Reportable Absence


    #region 221214_2 - Add the two codes for Learning Modality
    /// <summary>
    /// Replaces the two Learning Modality category items.
    /// </summary>
    private static bool DoUpdate_221214_2()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "DELETE FROM ";
            // Removing 2672 and 2673 first lets the insert set them afresh.
            queryPost = " WHERE CategoryItemId IN (2672,2673); ";
            didSucceed = ExecuteChange("static_studentlistcategoryitems", 1, queryPre, queryPost);
        }

        if (didSucceed)
        {
            queryPre  = "INSERT INTO ";
            // Each doubled backslash in C# becomes \' in the SQL, which MySQL reads as a quote
            // inside the string. The stored select text is therefore (CASE WHEN ph.ProgramCode =
            // 'LM' THEN ph.LearningModalityProgramNumber ELSE '' END). Both items are in category
            // 42 and marked 'WI', and the second reads lm.program_name.
            queryPost = " VALUES " +
                        " (2672,42,'Learning Modality Program Cd','programhistorywi','(CASE WHEN ph.ProgramCode = \\'LM\\' THEN ph.LearningModalityProgramNumber ELSE \\'\\' END) AS LearnMod_ProgCd','ph.LearningModalityProgramNumber','ph.LearningModalityProgramNumber','WI',0,0), " +
                        " (2673,42,'Learning Modality Program Txt','programhistorywi','(CASE WHEN ph.ProgramCode = \\'LM\\' THEN lm.program_name ELSE \\'\\' END) AS LearnMod_ProgTxt','lm.program_name','lm.program_name','WI',0,0);";
            didSucceed = ExecuteChange("static_studentlistcategoryitems", 1, queryPre, queryPost);
        }

        return didSucceed;
    }
    #endregion 221214_2 - Add the two codes for Learning Modality

    #region 221214_3 - Add the two items to the StudentListItems for Learning Modality
    /// <summary>
    /// The delete runs for every year, but the insert runs only when gYearToApply is 2022 or later.
    /// For earlier years, 2672 and 2673 end up absent from the list.
    /// </summary>
    private static bool DoUpdate_221214_3()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "DELETE FROM ";
            queryPost = " WHERE ItemId IN (2672,2673); ";
            didSucceed = ExecuteChange("static_studentlistitems", 2, queryPre, queryPost);
        }

        if (gYearToApply >= 2022)
        {
            if (didSucceed)
            {
                queryPre  = "INSERT INTO ";
                queryPost = " VALUES (2672),(2673);";
                didSucceed = ExecuteChange("static_studentlistitems", 2, queryPre, queryPost);
            }
        }

        return didSucceed;

    }
    #endregion 221214_3 - Add the two items to the StudentListItems for Learning Modality


    #region 221215_1 - Add WIDA Screener to Testcategory
    /// <summary>
    /// Registers test category 139 with explicit columns; the codes that DoUpdate_221215_2 inserts
    /// point at 139.
    /// </summary>
    private static bool DoUpdate_221215_1()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "INSERT INTO ";
            queryPost = " (CategoryNumber, CategoryID, CategoryName, Publisher, RecordType, SortOrder) " +
                " VALUES " +
                " (139, 'WIDA_Screener','WIDA Screener','University of Wisconsin',0,6860); ";
            didSucceed = ExecuteChange("static_test_categories", 1, queryPre, queryPost);
        }

        return didSucceed;
    }
    #endregion 221215_1 - Add WIDA Screener to Testcategory

    #region 221215_2 - Add WIDA Screener to Static testcodes
    /// <summary>
    /// Adds the seven WIDA Screener test codes.
    /// </summary>
    private static bool DoUpdate_221215_2()
    {
        bool didSucceed = true;
        string queryPre = "";
        string queryPost = "";

        if (didSucceed)
        {
            queryPre = "INSERT INTO ";
            // Codes 99770001 to 99770003 are composites with SubjectArea 'C'. Codes 99770101 to
            // 99770104 are the four domains, each with its own SubjectArea: 'LA', 'R', 'S' and
            // 'W'. All seven share TestGroup 'WIDA'.
            queryPost = " (TestID, CategoryNumber, TestName, Description, IsGradStatus, TestType, TestGroup, SubjectArea, RecordType, ScoreType) VALUES " +
                " (99770001, 139, 'WIDA Screener - Composite - Overall', '', 0, '', 'WIDA', 'C', 0, null), " +
                " (99770002, 139, 'WIDA Screener - Composite - Oral Language', '', 0, '', 'WIDA', 'C', 0, null), " +
                " (99770003, 139, 'WIDA Screener - Composite - Literacy', '', 0, '', 'WIDA', 'C', 0, null), " +
                " (99770101, 139, 'WIDA Screener - Domain - Listening', '', 0, '', 'WIDA', 'LA', 0, null), " +
                " (99770102, 139, 'WIDA Screener - Domain - Reading', '', 0, '', 'WIDA', 'R', 0, null), " +
                " (99770103, 139, 'WIDA Screener - Domain - Speaking', '', 0, '', 'WIDA', 'S', 0, null), " +
                " (99770104, 139, 'WIDA Screener - Domain - Writing', '', 0, '', 'WIDA', 'W', 0, null); ";
            didSucceed = ExecuteChange("Static_TestCodes", 1, queryPre, queryPost);
        }

        return didSucceed;
    }

    #endregion 221215_2 - Add WIDA Screener to Static testcodes

    #endregion Updates for ZENRETIXPlatform v1.1115
}
