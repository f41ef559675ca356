/*
 * Schema and reference-data migrations for a MySQL database. Each migration is a private static
 * bool method that builds SQL as a prefix and a suffix and passes them, with a base table name and
 * a numeric type code, to ExecuteChange. Inside each method the steps run in sequence, and each
 * step is guarded by the running result, so the first step that returns false skips all later
 * steps and that false is returned. Several methods build on columns or tables created by earlier
 * ones, so they must be applied in order. Two methods also read shared class state, gYearToApply
 * and gBuildingsList, to decide whether to run and which per-building tables to touch.
 */
using System;
using System.Data;

public partial class SqlDatabaseVersionUpdates
{

    /// <summary>
    /// Adds a non-null flag column to phonesms_settings with default 0, so every existing row reads
    /// 0 afterwards. The AFTER clause places it next to RecordingTwiMLBin, which must already
    /// exist; otherwise the ALTER fails and false is returned.
    /// </summary>
    private static bool DoUpdate_240130_1()
    {
        // Starts true so the first guarded step runs. Each step reassigns it from ExecuteChange,
        // and each later step checks it first, which is how one failure stops the rest.
        bool functionReturnValue = true;
        // The prefix holds the SQL up to the table name and the suffix holds everything after it.
        // The table name itself is passed to ExecuteChange as a separate argument, so neither
        // string names the table here.
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN `IsMultiLanguageClient` TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER `RecordingTwiMLBin`;";
            // The type code is passed through unchanged. Other methods in this class pass 2 or 4
            // for other tables, so keep each table's existing code when adding steps for it.
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("phonesms_settings", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Adds two columns to Family_Enrollment_Settings in two separate ALTER statements. Both name
    /// FormRejectedMessage in AFTER, so the second lands directly after it, ahead of the first. The
    /// final order is FormRejectedMessage, FormWelcomeMessage, EnrollmentLogo.
    /// </summary>
    private static bool DoUpdate_240130_2()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            // longblob holds binary data and is given no default, so existing rows hold NULL in
            // it.
            strModSQLSuffix = " ADD COLUMN `EnrollmentLogo` longblob AFTER FormRejectedMessage;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("Family_Enrollment_Settings", 2, strModSQLPrefix, strModSQLSuffix);
        }
        // Runs only if the logo column was added. If that ALTER failed, the welcome column is not
        // attempted and false is returned.
        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN `FormWelcomeMessage` text AFTER FormRejectedMessage;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("Family_Enrollment_Settings", 2, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Places IsStandaloneCM after IsMultiLanguageClient, the column created by DoUpdate_240130_1.
    /// This ALTER therefore fails unless that method has already been applied to the same table.
    /// </summary>
    private static bool DoUpdate_240215_1()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN `IsStandaloneCM` TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER `IsMultiLanguageClient`;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("phonesms_settings", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Inserts six rows for generic course codes '01', '02' and '03', once with YearAsOfSpring 2024
    /// and once with 2023. The explicit column list maps the values by name, so column order in the
    /// table does not matter here.
    /// </summary>
    private static bool DoUpdate_240229_1()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "INSERT INTO ";
            // Each row has 16 values matching the 16 listed columns: code, title, description,
            // 'NS' for Subject and CareerCluster, nine zero flags, an empty Comment and the year.
            // The same code appears in two rows that differ only in YearAsOfSpring, so a unique
            // key on the code alone would reject the second set and return false.
            strModSQLSuffix = " (Code, Title, Description, Subject, CareerCluster, IsAdvancedPlacement, IsInternationalBaccalaureate, " +
                                " IsBilingual, IsIndependentStudy, IsMultipleMark, IsProjectBasedLearning, IsProjectLeadTheWay, " +
                                " IsRigorousCourse, IsUnclassifiedCourse, Comment, YearAsOfSpring) VALUES " +
                                " ('01', 'Direct Admissions MN (DAM) - English - zenretix', " +
                                " 'This was added for users to be able to set courses to a generic English course for state course codes so they do not have to enter the actual state course codes for courses for Direct Admissions MN.', " +
                                " 'NS', 'NS', 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 2024), " +
                                " ('02', 'Direct Admissions MN (DAM) - Math - zenretix', " +
                                " 'This was added for users to be able to set courses to a generic Math course for state course codes so they do not have to enter the actual state course codes for courses for Direct Admissions MN.', " +
                                " 'NS', 'NS', 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 2024), " +
                                " ('03', 'Direct Admissions MN (DAM) - Science - zenretix', " +
                                " 'This was added for users to be able to set courses to a generic Science course for state course codes so they do not have to enter the actual state course codes for courses for Direct Admissions MN.', " +
                                " 'NS', 'NS', 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 2024), " +
                                " ('01', 'Direct Admissions MN (DAM) - English - zenretix', " +
                                " 'This was added for users to be able to set courses to a generic English course for state course codes so they do not have to enter the actual state course codes for courses for Direct Admissions MN.', " +
                                " 'NS', 'NS', 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 2023), " +
                                " ('02', 'Direct Admissions MN (DAM) - Math - zenretix', " +
                                " 'This was added for users to be able to set courses to a generic Math course for state course codes so they do not have to enter the actual state course codes for courses for Direct Admissions MN.', " +
                                " 'NS', 'NS', 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 2023), " +
                                " ('03', 'Direct Admissions MN (DAM) - Science - zenretix', " +
                                " 'This was added for users to be able to set courses to a generic Science course for state course codes so they do not have to enter the actual state course codes for courses for Direct Admissions MN.', " +
                                " 'NS', 'NS', 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 2023); ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_RalvobexCourses_MN", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Adds the same three generic codes to static_MCCC_Courses, each with the year value 2021 and
    /// a null third column.
    /// </summary>
    private static bool DoUpdate_240229_2()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "INSERT INTO ";
            // No column list is given, so each row's five values must match the table's column
            // count and order exactly. A column added to that table would make this statement
            // fail.
            strModSQLSuffix = " VALUES " +
                                " ('01', 2021, null, 'Direct Admissions MN (DAM) - English - zenretix', " +
                                " 'This was added for users to be able to set courses to a generic English course for state course codes so they do not have to enter the actual state course codes for courses for Direct Admissions MN.'), " +
                                " ('02', 2021, null, 'Direct Admissions MN (DAM) - Math - zenretix', " +
                                " 'This was added for users to be able to set courses to a generic Math course for state course codes so they do not have to enter the actual state course codes for courses for Direct Admissions MN.'), " +
                                " ('03', 2021, null, 'Direct Admissions MN (DAM) - Science - zenretix', " +
                                " 'This was added for users to be able to set courses to a generic Science course for state course codes so they do not have to enter the actual state course codes for courses for Direct Admissions MN.'); ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Adds three flag columns to SysInfo_AdminInfo, each in its own ALTER with no AFTER clause, so
    /// they are appended in the order run. The defaults are quoted as '1', '0' and '1'. MySQL
    /// converts these to the numeric column type, and every existing row takes its default.
    /// </summary>
    private static bool DoUpdate_240308_1()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN `IsAllowUseRegistrationControls` tinyint(1) unsigned NOT NULL DEFAULT '1';";
            // Uses type code 4, the same code every SysInfo_AdminInfo step in this class uses.
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("SysInfo_AdminInfo", 4, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            // DoUpdate_240314_1 later sets this column to 1 for earlier years, so that method
            // depends on this step having succeeded.
            strModSQLSuffix = " ADD COLUMN `IsRanMissingLunchApplicationCheck` tinyint(1) unsigned NOT NULL DEFAULT '0';";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("SysInfo_AdminInfo", 4, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN `IsAllowRegistrationProcessUse` tinyint(1) unsigned NOT NULL DEFAULT '1';";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("SysInfo_AdminInfo", 4, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Adds Teacher2GradebookAccess to CourseSections with type code 4, positioned after
    /// GoogleCourseID, which must exist. Existing sections get 0.
    /// </summary>
    private static bool DoUpdate_240312_1()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN Teacher2GradebookAccess SMALLINT(6) NOT NULL DEFAULT 0 AFTER GoogleCourseID;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("CourseSections", 4, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Marks the missing-lunch-application check as already run, but only for years before 2024.
    /// For example, with gYearToApply 2023 the UPDATE sets the flag on every row; with 2024 or
    /// later no SQL is sent and the method returns true.
    /// </summary>
    private static bool DoUpdate_240314_1()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        // gYearToApply is shared class state that this method only reads. This comparison alone
        // decides whether any SQL runs.
        if (gYearToApply < 2024)
        {
            if (functionReturnValue)
            {
                strModSQLPrefix = "UPDATE ";
                // There is no WHERE clause, so every row in the resolved table is updated. The
                // column must already exist from DoUpdate_240308_1.
                strModSQLSuffix = " SET IsRanMissingLunchApplicationCheck = 1;";
                functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("SysInfo_AdminInfo", 4, strModSQLPrefix, strModSQLSuffix);
            }
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Adds five nullable flag columns to IncomingNewStudents in a single ALTER. Each is positioned
    /// after the previous one, starting after IsIEP504, which must already exist.
    /// </summary>
    private static bool DoUpdate_240319_1()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            // The chained AFTER clauses give the order IsIEP504, Is504, IsIEP, IsGifted,
            // NeedsBussing, PreviouslyAttendedDistrict. With no NOT NULL or DEFAULT, existing rows
            // get NULL in all five. Because this is one statement, a bad reference in any clause
            // fails the whole ALTER.
            strModSQLSuffix = " ADD COLUMN `Is504` tinyint(1) unsigned AFTER IsIEP504, " +
                                " ADD COLUMN `IsIEP` tinyint(1) unsigned AFTER Is504, " +
                                " ADD COLUMN `IsGifted` tinyint(1) unsigned AFTER IsIEP, " +
                                " ADD COLUMN `NeedsBussing` tinyint(1) unsigned AFTER IsGifted, " +
                                " ADD COLUMN `PreviouslyAttendedDistrict` tinyint(1) unsigned AFTER NeedsBussing; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("IncomingNewStudents", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Empties six temporary report tables in a fixed order. Each DELETE has no WHERE clause, so
    /// all rows are removed while the table structures stay.
    /// </summary>
    private static bool DoUpdate_240403_1()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "DELETE FROM ";
            // The suffix is only the statement terminator, so each statement is just DELETE FROM
            // plus the table name.
            strModSQLSuffix = "; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("Gradebook_ProgressReports_Temp", 4, strModSQLPrefix, strModSQLSuffix);
        }
        // If an earlier DELETE fails, this table and every later one keeps its rows and the method
        // returns false.
        if (functionReturnValue)
        {
            strModSQLPrefix = "DELETE FROM ";
            strModSQLSuffix = "; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("EmailCommunicationReports_Temp", 4, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "DELETE FROM ";
            strModSQLSuffix = "; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("EmailDisciplineReports_Temp", 4, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "DELETE FROM ";
            strModSQLSuffix = "; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("EmailReportCards_Temp", 4, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "DELETE FROM ";
            strModSQLSuffix = "; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("EmailReportCardsMidTerm_Temp", 4, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "DELETE FROM ";
            strModSQLSuffix = "; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("EmailSchedules_Temp", 4, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Adds a nullable ConferenceParentID after ConferenceID in SysInfo_Conferences. Existing rows
    /// hold NULL until DoUpdate_240430_3 copies values into it.
    /// </summary>
    private static bool DoUpdate_240430_1()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN ConferenceParentID SMALLINT(6) AFTER ConferenceID;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("SysInfo_Conferences", 4, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Creates SysInfo_ConferencesParent with type code 4, the same code used for
    /// SysInfo_Conferences. Its key has the same smallint(6) type as the column added by
    /// DoUpdate_240430_1, so IDs can be matched between the two tables.
    /// </summary>
    private static bool DoUpdate_240430_2()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "CREATE TABLE ";
            // Every column except the key has a NOT NULL default, so an insert may name just the
            // key and still fill the other columns.
            strModSQLSuffix = " ( ConferenceParentID smallint(6) NOT NULL AUTO_INCREMENT, " +
                                " ConferenceParentName varchar(45) NOT NULL DEFAULT '', " +
                                " UpdateUserName varchar(45) NOT NULL DEFAULT '', " +
                                " UpdateDate datetime NOT NULL DEFAULT '0000-00-00 00:00:00', " +
                                " PRIMARY KEY(ConferenceParentID) " +
                                " ) ENGINE = InnoDB DEFAULT CHARSET = utf8mb4; ";
            // CREATE TABLE has no IF NOT EXISTS, so if the table already exists this step fails
            // and the method returns false.
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("SysInfo_ConferencesParent", 4, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Gives every conference a parent ID equal to its own ConferenceID, so each starts as its own
    /// single-member group. For example, a row with ConferenceID 7 gets ConferenceParentID 7. This
    /// needs the column from DoUpdate_240430_1.
    /// </summary>
    private static bool DoUpdate_240430_3()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "UPDATE ";
            strModSQLSuffix = " SET ConferenceParentID = ConferenceID;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("SysInfo_Conferences", 4, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Rebuilds SysInfo_ConferencesParent for each building in gBuildingsList. Each parent table
    /// gets one row per distinct ConferenceParentID found in that building's SysInfo_Conferences
    /// table for gYearToApply. It relies on DoUpdate_240430_2 having created the parent tables and
    /// DoUpdate_240430_3 having filled the IDs.
    /// </summary>
    private static bool DoUpdate_240430_4()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";
        int intIndex;
        // The row count is read once before the loop. An empty building list skips the loop and
        // returns true without running any SQL.
        int i = gBuildingsList.Rows.Count;
        short intBuildingNumber;

        // The loop keeps iterating after a failure, but the check below skips every remaining
        // building, so buildings after the failing one are left untouched.
        for (intIndex = 0; intIndex < i; intIndex++)
        {
            // Convert.ToInt16 throws on a DBNull BuildingNumber or on a value outside the short
            // range. An exception here leaves the method instead of returning false.
            intBuildingNumber = Convert.ToInt16(gBuildingsList.Rows[intIndex]["BuildingNumber"]);
            if (functionReturnValue)
            {
                // Resolves concrete table names from the base name, type code 4, the year and the
                // building number, so each building works on its own pair of tables.
                string strTableConferences = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("SysInfo_Conferences", 4, gYearToApply, intBuildingNumber);
                string strTableConferencesParent = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("SysInfo_ConferencesParent", 4, gYearToApply, intBuildingNumber);

                // The DELETE empties the parent table first, so running this again replaces its
                // rows rather than adding to them. The prefix already names that table for the
                // DELETE, and the INSERT INTO that follows is completed by the resolved name
                // passed below.
                strModSQLPrefix = "DELETE FROM " + strTableConferencesParent + "; INSERT INTO ";
                // SELECT DISTINCT yields one row per parent ID. The name is the literal text
                // followed by the ID, so ID 7 becomes 'ConferenceName 7'. A fixed user name
                // literal and NOW() fill the audit columns.
                strModSQLSuffix = " (ConferenceParentID, ConferenceParentName, UpdateUserName, UpdateDate) " +
                                    " SELECT DISTINCT ConferenceParentID, CONCAT('ConferenceName ', ConferenceParentID), 'JMCADMIN', NOW() " +
                                    " FROM " + strTableConferences + ";";
                // Here the already resolved table name is passed with type code 1, rather than the
                // base name with code 4.
                functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange(strTableConferencesParent, 1, strModSQLPrefix, strModSQLSuffix);
            }
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Adds start and end year columns to Static_GradeLevelPlacementCodes_WI, drops its primary
    /// key, then sets an end year for grade K3. The order matters because the UPDATE needs the new
    /// column.
    /// </summary>
    private static bool DoUpdate_240502_1()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN StartYearAsOfFall smallint(6) default null, " +
                                " ADD COLUMN EndYearAsOfFall smallint(6) default null;";
            // Both new columns default to NULL, so existing rows have no year bounds until set.
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("Static_GradeLevelPlacementCodes_WI", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            // After this the table has no primary key, so the key no longer stops two rows from
            // sharing the same values.
            strModSQLSuffix = " DROP PRIMARY KEY; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("Static_GradeLevelPlacementCodes_WI", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "UPDATE ";
            // Only K3 gets an end year (2023). Every other row keeps NULL in both new columns.
            strModSQLSuffix = " SET EndYearAsOfFall = 2023 WHERE GradeID = 'K3';";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("Static_GradeLevelPlacementCodes_WI", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Adds two nullable text columns to the crosswalk table. The second is positioned after the
    /// first, so the two ALTERs must run in this order.
    /// </summary>
    private static bool DoUpdate_240503_1()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            // CteCareerPathwayType3 must already exist for the AFTER clause to resolve.
            strModSQLSuffix = " ADD COLUMN `UnMappedLevelCharacteristics` text NULL DEFAULT NULL AFTER `CteCareerPathwayType3`; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_RalvobexToCwcsCourseCodeCrosswalk", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN `cteDepartments` text NULL DEFAULT NULL AFTER `UnMappedLevelCharacteristics`; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_RalvobexToCwcsCourseCodeCrosswalk", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Adds three nullable smallint default columns to static_buildings in one ALTER with type code
    /// 2. DefaultEntryCode is placed after DefaultResidentCounty, which this same statement adds;
    /// the other two follow existing columns.
    /// </summary>
    private static bool DoUpdate_240514_1()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN `DefaultTransportationCategory` SMALLINT(6) DEFAULT NULL AFTER `DefaultTransportingDistrictType`, " +
                                " ADD COLUMN `DefaultResidentCounty` SMALLINT(6) DEFAULT NULL AFTER `DefaultSpecialEdInstructionSetting`, " +
                                " ADD COLUMN `DefaultEntryCode` SMALLINT(6) DEFAULT NULL AFTER `DefaultResidentCounty`; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_buildings", 2, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Appends a nullable CalendarCodeSuffix of up to ten characters to static_buildings. With no
    /// AFTER clause it becomes the last column.
    /// </summary>
    private static bool DoUpdate_240529_1()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN `CalendarCodeSuffix` VARCHAR(10) DEFAULT NULL; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_buildings", 2, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Ends the 'Certified' and 'Non Certified' program types at EndYearAsOfFall 2024, then adds
    /// fourteen IRC and WBL rows starting in 2024.
    /// </summary>
    private static bool DoUpdate_240529_2()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "UPDATE ";
            // The EndYearAsOfFall IS NULL filter skips rows that already have an end year, so
            // running this UPDATE again changes nothing.
            strModSQLSuffix = " SET EndYearAsOfFall = 2024 WHERE ProgramTypeDescriptor IN ('Certified','Non Certified') AND EndYearAsOfFall IS NULL;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_studentSectionPrograms_WI", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "INSERT INTO ";
            // Fourteen rows with codes 1089 through 1102: five IRC and nine WBL. Codes are quoted
            // strings, and each row gives five positional values, so the table's column order must
            // match. The same codes are inserted by DoUpdate_240529_6 into a different table.
            strModSQLSuffix = " VALUES " +
                                " ('1089','IRC','IRC - Not State Approved',2024,null), " +
                                " ('1090','IRC','IRC State Approved Business & Industry',2024,null), " +
                                " ('1091','IRC','IRC State Approved WTCS- Associates',2024,null), " +
                                " ('1092','IRC','IRC State Approved WTCS- Embedded Technical Diploma',2024,null), " +
                                " ('1093','IRC','IRC State Approved WTCS- Technical Diploma',2024,null), " +
                                " ('1094','WBL','Entrepreneurial Student Business',2024,null), " +
                                " ('1095','WBL','Internship/Local Co-op',2024,null), " +
                                " ('1096','WBL','School-based Enterprise',2024,null), " +
                                " ('1097','WBL','Simulated Worksite',2024,null), " +
                                " ('1098','WBL','Supervised Agricultural Experience',2024,null), " +
                                " ('1099','WBL','State Co-op Ed. Skill Standards - DPI Employability Skills',2024,null), " +
                                " ('1100','WBL','State Co-op Ed. Skill Standards - DPI Occupational',2024,null), " +
                                " ('1101','WBL','State Co-op Ed. Skill Standards - DPI Youth Leadership',2024,null), " +
                                " ('1102','WBL','Youth Apprenticeship',2024,null); ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_studentSectionPrograms_WI", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Creates static_programs_ia with a varchar ProgramCode key and an optional year range, then
    /// seeds it with the IRC and 'N' programs.
    /// </summary>
    private static bool DoUpdate_240529_3()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "CREATE TABLE ";
            strModSQLSuffix = " ( `ProgramCode` varchar(10) NOT NULL, " +
                                " `ProgramType` varchar(40) NOT NULL, " +
                                " `ProgramDescription` varchar(100) NOT NULL, " +
                                " `StartYearAsOfFall` smallint(6) default null, " +
                                " `EndYearAsOfFall` smallint(6) default null, " +
                                " PRIMARY KEY (`ProgramCode`) " +
                                " ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_programs_ia", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "INSERT INTO ";
            // Both rows leave StartYearAsOfFall and EndYearAsOfFall null. The insert fails if the
            // table already holds either code, because ProgramCode is the primary key.
            strModSQLSuffix = " VALUES ('IRC', 'Industry Recognized Credential', 'Industry Recognized Credential', null, null), ('N', 'Not Specified', 'Not Specified', null, null);";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_programs_ia", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Creates the credential table with a varchar CredentialCode key, then loads 47 credentials
    /// coded '99' and '1' to '46', all with null year ranges.
    /// </summary>
    private static bool DoUpdate_240529_4()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "CREATE TABLE ";
            strModSQLSuffix = " ( `CredentialCode` varchar(10) NOT NULL, " +
                                " `CredentialType` varchar(60) NOT NULL, " +
                                " `CredentialDescription` varchar(100) NOT NULL, " +
                                " `StartYearAsOfFall` smallint(6) default null, " +
                                " `EndYearAsOfFall` smallint(6) default null, " +
                                " PRIMARY KEY (`CredentialCode`) " +
                                " ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_programs_industryRecognizedCredentials_ia", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "INSERT INTO ";
            // In entry '5', the doubled backslash in the C# literal reaches MySQL as a
            // backslash-escaped apostrophe, keeping the string literal intact. Some titles repeat
            // under different codes, which the key on code alone allows.
            strModSQLSuffix = " VALUES ('99', 'Not Applicable', 'Not Applicable', null, null), " +
                                " ('1', 'CASE Course Certification', 'Issued by NOCTI', null, null), " +
                                " ('2', 'Private Applicator', 'Issued by Iowa Department of Agriculture & Land Stewardship', null, null), " +
                                " ('3', 'Youth Quality Assurance Program', 'Issue by Youth for the Quality Care of Animals (YQCA)', null, null), " +
                                " ('4', 'Food Safety & Science', 'Issued by the American Meat Science Association', null, null), " +
                                " ('5', 'Beef Quality Assurance', 'Issued by the National Cattlemen\\'s Beef Association', null, null), " +
                                " ('6', 'ASE Entry Level', 'Issued by ASE', null, null), " +
                                " ('7', 'OSHA 10 (General Industry)', 'Issued by OSHA', null, null), " +
                                " ('8', 'OSHA 10', 'Issued by OSHA', null, null), " +
                                " ('9', 'AWS (SMAW, GMAW, FCAW, GTAW code D1.1)', 'Issued by AWS', null, null), " +
                                " ('10', 'Autodesk Certified User', 'Issued by Certiport', null, null), " +
                                " ('11', 'Precision Measurement (Stackable)', 'Issued by Snap-ON/NC3', null, null), " +
                                " ('12', 'Torque Fundamentals', 'Issued by Snap-ON/NC3', null, null), " +
                                " ('13', 'Multimeter', 'Issued by Snap-ON/NC3', null, null), " +
                                " ('14', 'Hand Tool Identification & Safety', 'Issued by Snap-ON/NC3', null, null), " +
                                " ('15', 'EPA 609', 'Issued by EPA', null, null), " +
                                " ('16', 'Microsoft Office Specialist', 'Issued by Certiport', null, null), " +
                                " ('17', 'Intuit Certified Bookkeeping Professional', 'Issued by Certiport', null, null), " +
                                " ('18', 'Adobe Certified Professional', 'Issued by Certiport', null, null), " +
                                " ('19', 'ServeSafe Food Handler', 'Issued by the National Restaurant Association', null, null), " +
                                " ('20', 'Prostart', 'Issued by the National Restaurant Association', null, null), " +
                                " ('21', 'AAFCS Pre-PAC Culinary Arts', 'Issued by the American Association of Family & Consumer Sciences', null, null), " +
                                " ('22', 'AAFCS Pre-PAC Food Science Fundamentals', 'Issued by the American Association of Family & Consumer Sciences', null, null), " +
                                " ('23', 'AAFCS Pre-PAC Housing and Furnishings', 'Issued by the American Association of Family & Consumer Sciences', null, null), " +
                                " ('24', 'AAFCS Pre-PAC Fashion, Textiles, and Apparel', 'Issued by the American Association of Family & Consumer Sciences', null, null), " +
                                " ('25', 'AAFCS Pre-PAC Early Childhood Education', 'Issued by the American Association of Family & Consumer Sciences', null, null), " +
                                " ('26', 'AAFCS Pre-PAC Education Fundamentals', 'Issued by the American Association of Family & Consumer Sciences', null, null), " +
                                " ('27', 'AAFCS Pre-PAC Broad Field Family and Consumer Sciences', 'Issued by the American Association of Family & Consumer Sciences', null, null), " +
                                " ('28', 'AAFCS Pre-PAC Family and Consumer Services', 'Issued by the American Association of Family & Consumer Sciences', null, null), " +
                                " ('29', 'AAFCS Pre PAC Interior Design Fundamentals', 'Issued by the American Association of Family & Consumer Sciences', null, null), " +
                                " ('30', 'Child Development Associate (CDA)', 'Issued by the Council for Professional Recognition', null, null), " +
                                " ('31', 'Certified Medical Assistant (CMA)', 'Issued by the American Association of Medical Assistants National Healthcareer Association', null, null), " +
                                " ('32', 'Registered Medical Assistant (RMA)', 'Issued by the American Medical Technologists', null, null), " +
                                " ('33', 'Cardiopulmonary resuscitation (CPR)', 'Issued by the American Red Cross', null, null), " +
                                " ('34', 'Automated External Defibrillator (AED)', 'Issued by the American Red Cross', null, null), " +
                                " ('35', 'First Aid', 'Issued by the American Red Cross', null, null), " +
                                " ('36', 'Basic Life Support (BLS)', 'Issued by the American Red Cross', null, null), " +
                                " ('37', 'Certified Nursing Assistant (CNA)', 'Issued by the Iowa Department of Inspections, Appeals and Licensing', null, null), " +
                                " ('38', 'Certified Phlebotomy Technician (CPT)', 'Issued by the National Healthcareer Association National Phlebotomy Association', null, null), " +
                                " ('39', 'Certified Pharmacy Technician (CPhT)', 'Issued by the Pharmacy Technician Certification Board (PTCB) National Healthcareer Association', null, null), " +
                                " ('40', 'Emergency Medical Technician (EMT)', 'Issued by the National Registry of Emergency Medical Technicians', null, null), " +
                                " ('41', 'Microsoft Office Specialist', 'Issued by the Certiport', null, null), " +
                                " ('42', 'CompTIA A+', 'Issued by the CompTIA', null, null), " +
                                " ('43', 'Java SE 8 Programmer', 'Issued by the Oracle', null, null), " +
                                " ('44', 'Cisco Certified Network Associate (CCNA)', 'Issued by the Cisco', null, null), " +
                                " ('45', 'Site Development Associate', 'Issued by the CIW', null, null), " +
                                " ('46', 'Adobe Certified Professional', 'Issued by the Certiport', null, null);";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_programs_industryRecognizedCredentials_ia", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Adds IrcCredential to ProgramHistory with default 99, matching the code '99' that
    /// DoUpdate_240529_4 gives 'Not Applicable'. This column is numeric, while that code is stored
    /// as text.
    /// </summary>
    private static bool DoUpdate_240529_5()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN `IrcCredential` SMALLINT(6) NOT NULL DEFAULT 99 AFTER `ProgramCode`; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("ProgramHistory", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Ends a set of career-education programs at 2024, then inserts the same fourteen IRC and WBL
    /// codes as DoUpdate_240529_2, here with a category name and six values per row.
    /// </summary>
    private static bool DoUpdate_240529_6()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "UPDATE ";
            // Programs 1044 and 1045 are ended only in rows that start in 2021, so other rows for
            // those IDs keep their end year.
            strModSQLSuffix = " SET EndYearAsOfFall = 2024 WHERE ProgramID IN (1044,1045) AND StartYearAsOfFall = 2021;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "UPDATE ";
            // These eleven IDs are ended in every row, with no start-year filter.
            strModSQLSuffix = " SET EndYearAsOfFall = 2024 WHERE ProgramID IN (1034,1035,1036,1037,1038,1039,1040,1041,1042,1050,1051);";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "INSERT INTO ";
            strModSQLSuffix = " VALUES " +
                                " ('1089','Industry Recognized Credentials','IRC','IRC - Not State Approved',2024,null), " +
                                " ('1090','Industry Recognized Credentials','IRC','IRC State Approved Business & Industry',2024,null), " +
                                " ('1091','Industry Recognized Credentials','IRC','IRC State Approved WTCS- Associates',2024,null), " +
                                " ('1092','Industry Recognized Credentials','IRC','IRC State Approved WTCS- Embedded Technical Diploma',2024,null), " +
                                " ('1093','Industry Recognized Credentials','IRC','IRC State Approved WTCS- Technical Diploma',2024,null), " +
                                " ('1094','Work-based Learning','WBL','Entrepreneurial Student Business',2024,null), " +
                                " ('1095','Work-based Learning','WBL','Internship/Local Co-op',2024,null), " +
                                " ('1096','Work-based Learning','WBL','School-based Enterprise',2024,null), " +
                                " ('1097','Work-based Learning','WBL','Simulated Worksite',2024,null), " +
                                " ('1098','Work-based Learning','WBL','Supervised Agricultural Experience',2024,null), " +
                                " ('1099','Work-based Learning','WBL','State Co-op Ed. Skill Standards - DPI Employability Skills',2024,null), " +
                                " ('1100','Work-based Learning','WBL','State Co-op Ed. Skill Standards - DPI Occupational',2024,null), " +
                                " ('1101','Work-based Learning','WBL','State Co-op Ed. Skill Standards - DPI Youth Leadership',2024,null), " +
                                " ('1102','Work-based Learning','WBL','Youth Apprenticeship',2024,null); ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Ends the CCEP and NCCEP program codes at 2023, then adds IRC and WBL with StartYearAsOfFall
    /// 2024 and no end year.
    /// </summary>
    private static bool DoUpdate_240529_7()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "UPDATE ";
            strModSQLSuffix = " SET EndYearAsOfFall = 2023 WHERE ProgramCode IN ('CCEP','NCCEP');";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_programs_ralvobex", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "INSERT INTO ";
            // Six positional values per row, so the table must have exactly six columns in this
            // order.
            strModSQLSuffix = " VALUES " +
                                " ( 'IRC', 2024, null, 'Industry Recognized Credentials', 'Industry Recognized Credentials', 'Industry Recognized Credentials'), " +
                                " ( 'WBL', 2024, null, 'Work-based Learning', 'Work-based Learning', 'Work-based Learning');";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_programs_ralvobex", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Adds TotalMessagesQueued, defaulting to 1, after MessageStatus in two community message
    /// tables, so existing messages each count as one queued message.
    /// </summary>
    private static bool DoUpdate_240614_1()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN TotalMessagesQueued SmallInt(6) NOT NULL DEFAULT 1 AFTER MessageStatus; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("community_message_center_messages", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN TotalMessagesQueued SmallInt(6) NOT NULL DEFAULT 1 AFTER MessageStatus; ";
            // Runs only if the first table was altered, so a failure there leaves the email table
            // unchanged.
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("community_message_center_email_messages", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Adds the same column to the MessageCenter message tables, positioned after SendLocation. If
    /// the first ALTER fails, the email table is not altered.
    /// </summary>
    private static bool DoUpdate_240614_2()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN TotalMessagesQueued SmallInt(6) NOT NULL DEFAULT 1 AFTER SendLocation; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("MessageCenter_Messages", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN TotalMessagesQueued SmallInt(6) NOT NULL DEFAULT 1 AFTER SendLocation; ";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("MessageCenter_Email_Messages", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Appends a nullable CTEdepartmentCode to CourseSections using type code 4, the same code used
    /// by DoUpdate_240312_1.
    /// </summary>
    private static bool DoUpdate_240625_3()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "ALTER TABLE ";
            strModSQLSuffix = " ADD COLUMN `CTEdepartmentCode` VARCHAR(50) NULL DEFAULT NULL;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("CourseSections", 4, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Ends entry code 51 at 2023, adds codes 30, 31 and a new 51 starting in 2024, then ends code
    /// 90 at 2022.
    /// </summary>
    private static bool DoUpdate_240625_4()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "UPDATE ";
            // This UPDATE must run before the insert below. Run afterwards, WHERE
            // EnrollmentEntryCode = 51 would also match the new 51 row and end it at 2023 too.
            strModSQLSuffix = " SET EndYearAsOfFall = 2023 WHERE EnrollmentEntryCode = 51;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_enrollmententrycodes_ia", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "INSERT INTO ";
            // The new 51 row sits beside the ended one and is told apart by its year range. A
            // unique key on the code would reject it, returning false and skipping the code 90
            // update.
            strModSQLSuffix = " VALUES " +
                                " (30, 30, '30 - 2BE Out for HSAP', 2024, null), " +
                                " (31, 31, '31 - 2BE Out for HSAP and CPI Dual Enrolled', 2024, null), " +
                                " (51, 51, '51 - Open Enrolled Out/Charter School - Co-curricular', 2024, null);";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_enrollmententrycodes_ia", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "UPDATE ";
            strModSQLSuffix = " SET EndYearAsOfFall = 2022 WHERE EnrollmentEntryCode = 90;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_enrollmententrycodes_ia", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Adds accreditation program areas 11 and 12, both starting in 2024, with six positional
    /// values each.
    /// </summary>
    private static bool DoUpdate_240625_5()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "INSERT INTO ";
            strModSQLSuffix = " VALUES " +
                                " (11, '11 CTE & Mathematics', '11', 11, 2024, null), " +
                                " (12, '12 CTE & Science', '12', 12, 2024, null);";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_accreditationprogramarea_ia", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Renames codes 3 and 4, then adds codes 11 through 16 in static_embeddedWorkBasedLearning_IA.
    /// </summary>
    private static bool DoUpdate_240625_6()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "UPDATE ";
            strModSQLSuffix = " SET description = 'Career Exploration Experience ' WHERE code = 3;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_embeddedWorkBasedLearning_IA", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "UPDATE ";
            strModSQLSuffix = " SET description = 'Career Exploration Projects' WHERE code = 4;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_embeddedWorkBasedLearning_IA", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "INSERT INTO ";
            // Each row has only a code and a description, so this table must have exactly those
            // two columns in that order.
            strModSQLSuffix = " VALUES " +
                                " ( 11,'Industry Partnership Projects'), " +
                                " ( 12,'Simulated Work Experience'), " +
                                " ( 13,'Student Learner Programs'), " +
                                " ( 14,'Pre-apprenticeships'), " +
                                " ( 15,'Internships'), " +
                                " ( 16,'Apprenticeships');";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_embeddedWorkBasedLearning_IA", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Copies every row of static_MN_DAM_PostSecondaryInstitutions back into the same table with
    /// the first value set to '2025', then reassigns tiers for selected OpeIDs within those copies.
    /// </summary>
    private static bool DoUpdate_240628_1()
    {
        bool functionReturnValue = true;
        string strModSQLPrefix = "";
        string strModSQLSuffix = "";

        if (functionReturnValue)
        {
            strModSQLPrefix = "INSERT INTO ";
            // The SELECT reads from the target table itself, so each existing row yields one new
            // row. The first value is '2025' and the other six columns are copied in position.
            strModSQLSuffix = " (SELECT '2025', OpeID, InstitutionName, InstitutionCity, GroupName, Website, Tier FROM static_mn_dam_postsecondaryinstitutions);";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_MN_DAM_PostSecondaryInstitutions", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "UPDATE ";
            // The YearAsOfSpring = 2025 filter limits the tier change to rows labelled 2025,
            // leaving other years' tiers unchanged. The IDs are unquoted numbers, so they are
            // compared numerically and leading zeros do not count.
            strModSQLSuffix = " SET Tier = 2 WHERE OpeID IN (00233700,00234700,01232800,00237500) AND YearAsOfSpring = 2025;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_MN_DAM_PostSecondaryInstitutions", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "UPDATE ";
            // The three tier lists share no OpeID, so their order does not affect the result. Each
            // step still runs only if the previous one succeeded.
            strModSQLSuffix = " SET Tier = 3 WHERE OpeID IN (00236700,00406900,00239400) AND YearAsOfSpring = 2025;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_MN_DAM_PostSecondaryInstitutions", 1, strModSQLPrefix, strModSQLSuffix);
        }
        if (functionReturnValue)
        {
            strModSQLPrefix = "UPDATE ";
            // The last tier step. If it fails, the copies made above stay in place with tiers 2
            // and 3 already set, and false is returned.
            strModSQLSuffix = " SET Tier = 5 WHERE OpeID IN (00235300,00235400,00396903) AND YearAsOfSpring = 2025;";
            functionReturnValue = SqlDatabaseVersionUpdates.ExecuteChange("static_MN_DAM_PostSecondaryInstitutions", 1, strModSQLPrefix, strModSQLSuffix);
        }
        return functionReturnValue;
    }
}
