/*
 * Applies a run of numbered schema and reference-data updates to a MySQL database, each a private
 * static method that returns true on success. Every method builds its SQL as a leading piece and a
 * trailing piece and passes them to ExecuteChange with a table name and a small integer flag.
 * Steps are chained through a boolean, so a failed step skips the steps after it. Several methods
 * read the class's shared static state, gYearToApply, gMyConnection and the license specs, to
 * decide whether a step applies. Some updates rely on earlier ones, such as columns placed after
 * columns a previous update added, or rows that reference categories inserted just before.
 */
using System.Data;
using MySql.Data.MySqlClient;

public partial class SqlDatabaseVersionUpdates
{

    #region Building Loop Functions

    #region 220209_6
    /// <summary>
    /// Drops the community message center SMS log table and rebuilds it empty, so any rows it held
    /// are lost; the CREATE runs only if the DROP reported success.
    /// </summary>
    private static bool DoUpdate_220209_6()
    {
        // Starts true so the first guarded block runs; each later block checks the result of the
        // one before, so the chain stops at the first failure.
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            // Leading piece of the statement; the table name is passed to ExecuteChange
            // separately, and the trailing piece is only the terminating semicolon.
            sqlCreateString = "DROP TABLE IF EXISTS ";
            sqlCreateString2 = ";";
            lResult = ExecuteChange(ApplicationTables.community_message_center_phone_sms_log.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        if (lResult)
        {
            sqlCreateString = "CREATE TABLE  ";
            // AutoSequenceID is the only key; UserType, ToNumber and UpdateDate are NOT NULL with
            // no default, so an insert that omits them is rejected when MySQL runs in strict mode.
            sqlCreateString2 = " ( " +
                "`AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, " +
                "`message_uuid` varchar(55) DEFAULT NULL, " +
                "`ZENRETIXUser` varchar(45) DEFAULT NULL, " +
                "`UserType` int(10) unsigned NOT NULL, " +
                "`UserAutoSequenceID` bigint(20) unsigned DEFAULT '0', " +
                "`FullName` varchar(100) DEFAULT NULL, " +
                "`ToNumber` varchar(20) NOT NULL, " +
                "`SMSStatus` varchar(250) DEFAULT NULL, " +
                "`SendLocation` varchar(55) DEFAULT NULL, " +
                "`message_ID` int(10) unsigned NOT NULL DEFAULT '0', " +
                "`UpdateDate` datetime NOT NULL, " +
                "PRIMARY KEY(`AutoSequenceID`) " +
                ") ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
            // Runs only if the drop succeeded; if the create then fails, the table is left absent
            // and false is returned to the caller.
            lResult = ExecuteChange(ApplicationTables.community_message_center_phone_sms_log.ToString(), 1, sqlCreateString, sqlCreateString2);
        }

        return lResult;
    }
    #endregion

    #region 220209_7
    /// <summary>
    /// Rebuilds the message center phones table empty; its primary key pairs PhoneAutoSequenceID
    /// with UserAutoSequenceID, and the AUTO_INCREMENT = 25 clause makes the first generated phone
    /// id 25 rather than 1.
    /// </summary>
    private static bool DoUpdate_220209_7()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "DROP TABLE IF EXISTS ";
            sqlCreateString2 = ";";
            lResult = ExecuteChange(ApplicationTables.Community_Message_Center_Phones.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        if (lResult)
        {
            sqlCreateString = "CREATE TABLE  ";
            sqlCreateString2 = " ( " +
                "`UserAutoSequenceID` int(11) unsigned NOT NULL DEFAULT '0', " +
                "`PhoneAutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, " +
                "`Number` varchar(17) DEFAULT NULL, " +
                "`VerificationToken` varchar(50) DEFAULT NULL, " +
                "`VerificationPin` varchar(5) DEFAULT NULL, " +
                "`IsVoiceVerified` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                "`IsSMSVerified` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                "`IsSMS` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                "`UpdateDate` datetime NOT NULL DEFAULT '0000-00-00 00:00:00', " +
                "PRIMARY KEY(`PhoneAutoSequenceID`,`UserAutoSequenceID`) " +
                ") ENGINE = InnoDB AUTO_INCREMENT = 25 DEFAULT CHARSET = latin1; ";
            lResult = ExecuteChange(ApplicationTables.Community_Message_Center_Phones.ToString(), 1, sqlCreateString, sqlCreateString2);
        }

        return lResult;
    }
    #endregion

    #region 220209_8
    /// <summary>
    /// Rebuilds the message center queue empty; the primary key spans AutoSequenceID, MessageType
    /// and message_ID as a B-tree, and this table uses utf8 while the other message center tables
    /// here use latin1. SendDateTime must be supplied, while Attempts starts at 0 and
    /// lastAttemptTime may stay NULL.
    /// </summary>
    private static bool DoUpdate_220209_8()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "DROP TABLE IF EXISTS ";
            sqlCreateString2 = ";";
            lResult = ExecuteChange(ApplicationTables.community_message_center_queue.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        if (lResult)
        {
            sqlCreateString = "CREATE TABLE  ";
            sqlCreateString2 = " ( " +
                "`AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, " +
                "`MessageType` int(10) unsigned NOT NULL, " +
                "`UserType` int(10) unsigned NOT NULL, " +
                "`UserAutoSequenceID` bigint(20) unsigned DEFAULT '0', " +
                "`FullName` varchar(100) DEFAULT NULL, " +
                "`PhoneNum` varchar(20) DEFAULT NULL, " +
                "`Email_Address` text, " +
                "`message_ID` int(10) unsigned NOT NULL DEFAULT '0', " +
                "`CallUUID` varchar(55) DEFAULT NULL, " +
                "`Attempts` int(10) unsigned DEFAULT '0', " +
                "`SendDateTime` datetime NOT NULL, " +
                "`lastAttemptTime` datetime DEFAULT NULL, " +
                "`BaseUrl` varchar(100) DEFAULT NULL, " +
                "`ZENRETIXUser` varchar(45) DEFAULT NULL, " +
                "`SendLocation` varchar(55) DEFAULT NULL, " +
                "PRIMARY KEY(`AutoSequenceID`,`MessageType`,`message_ID`) USING BTREE " +
                ") ENGINE = InnoDB AUTO_INCREMENT = 19 DEFAULT CHARSET = utf8; ";
            lResult = ExecuteChange(ApplicationTables.community_message_center_queue.ToString(), 1, sqlCreateString, sqlCreateString2);
        }

        return lResult;
    }
    #endregion

    #region 220209_9
    /// <summary>
    /// Rebuilds the message center users table empty; Username and Password are unbounded TEXT
    /// while the other text fields have fixed lengths, and State holds at most two characters.
    /// </summary>
    private static bool DoUpdate_220209_9()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "DROP TABLE IF EXISTS ";
            sqlCreateString2 = ";";
            lResult = ExecuteChange(ApplicationTables.Community_Message_Center_Users.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        if (lResult)
        {
            sqlCreateString = "CREATE TABLE  ";
            sqlCreateString2 = " ( " +
                "`UserAutoSequenceID` int(11) unsigned NOT NULL AUTO_INCREMENT, " +
                "`FirstName` varchar(50) DEFAULT NULL, " +
                "`LastName` varchar(50) DEFAULT NULL, " +
                "`Address` varchar(50) DEFAULT NULL, " +
                "`Address2` varchar(50) DEFAULT NULL, " +
                "`City` varchar(31) DEFAULT NULL, " +
                "`State` varchar(2) DEFAULT NULL, " +
                "`Zip` varchar(10) DEFAULT NULL, " +
                "`Username` text, " +
                "`Password` text, " +
                "`PasswordResetToken` varchar(50) DEFAULT NULL, " +
                "`VerificationToken` varchar(50) DEFAULT NULL, " +
                "`IsVerified` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                "`IsAdministrator` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                "`UpdateDate` datetime NOT NULL, " +
                "PRIMARY KEY (`UserAutoSequenceID`) " +
                ") ENGINE = InnoDB AUTO_INCREMENT = 17 DEFAULT CHARSET = latin1; ";
            lResult = ExecuteChange(ApplicationTables.Community_Message_Center_Users.ToString(), 1, sqlCreateString, sqlCreateString2);
        }

        return lResult;
    }
    #endregion

    #region 220217_1
    /// <summary>
    /// Adds a flag column placed after ParentTeacherConferenceStatus, so that column must already
    /// exist; every existing row receives 1 from the default.
    /// </summary>
    private static bool DoUpdate_220217_1()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "ALTER TABLE ";
            sqlCreateString2 = " ADD COLUMN `IsShowGradePercentages` TINYINT(1) UNSIGNED NOT NULL DEFAULT 1 AFTER `ParentTeacherConferenceStatus`;";
            lResult = ExecuteChange(ApplicationTables.SysInfo_AdminInfo.ToString(), 4, sqlCreateString, sqlCreateString2);
        }
        return lResult;
    }
    #endregion

    #region 220217_2
    /// <summary>
    /// With no AFTER clause the new column is appended at the end of the table, and every existing
    /// row receives 'Study' from the default.
    /// </summary>
    private static bool DoUpdate_220217_2()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "ALTER TABLE ";
            sqlCreateString2 = " ADD COLUMN `UnscheduledPeriodText` VARCHAR(200) NOT NULL DEFAULT 'Study';";
            lResult = ExecuteChange(ApplicationTables.SysInfo_AdminInfo.ToString(), 4, sqlCreateString, sqlCreateString2);
        }
        return lResult;
    }
    #endregion

    #region 220217_3
    /// <summary>
    /// Drops, recreates and seeds the grade level table in three chained steps; a failure at any
    /// step skips the rest and returns false.
    /// </summary>
    private static bool DoUpdate_220217_3()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "DROP TABLE IF EXISTS ";
            sqlCreateString2 = ";";
            lResult = ExecuteChange(ApplicationTables.Sysinfo_GradeLevels.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        if (lResult)
        {
            sqlCreateString = "CREATE TABLE  ";
            // gradelevel_code and sortorder each carry a unique key, so the seed rows must keep
            // both distinct or the INSERT fails; update_date is refreshed by MySQL on every row
            // change, and AUTO_INCREMENT = 21 starts generated ids one past the twenty seeded ids.
            sqlCreateString2 = " ( " +
                " `id` int(11) NOT NULL AUTO_INCREMENT COMMENT 'Meaning less Key '," +
                " `gradelevel_code` varchar(2) NOT NULL COMMENT 'Grade codes: KA,KG, PS, 1, 12, 98'," +
                " `description1` varchar(20) NOT NULL COMMENT 'Short Grade label : KG, PS, 01, 12, Adult'," +
                " `description2` varchar(45) NOT NULL COMMENT 'Long form Label: Kindergarden, 1st Grade, Adult'," +
                " `group` varchar(45) NOT NULL COMMENT 'Grades with the same group could be be filtered together:\nPre-School, Early Childhood, Kindergarten, Elementary, Secondary.\n'," +
                " `sortorder` int(11) NOT NULL," +
                " `create_user` varchar(45) NOT NULL," +
                " `create_date` datetime NOT NULL," +
                " `update_user` varchar(45) NOT NULL," +
                " `update_date` timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP," +
                " PRIMARY KEY(`id`)," +
                " UNIQUE KEY `sortorder_UNIQUE` (`sortorder`)," +
                " UNIQUE KEY `gradelevel_code_UNIQUE` (`gradelevel_code`) " +
                ") ENGINE = InnoDB AUTO_INCREMENT = 21 DEFAULT CHARSET = utf16; ";
            lResult = ExecuteChange(ApplicationTables.Sysinfo_GradeLevels.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        if (lResult)
        {
            sqlCreateString = "INSERT INTO  ";
            // Ids 1 through 20 are given explicitly with sortorder 0 through 19, so sortorder
            // equals id minus one: id 8 has code '1', short label '01' and sortorder 7. Codes must
            // fit varchar(2), so the adult row uses the code '98' while its labels read 'Adult'.
            sqlCreateString2 = " (`id`,`gradelevel_code`,`description1`,`description2`,`group`,`sortorder`,`create_user`,`create_date`,`update_user`,`update_date`)" +
                " VALUES " +
                " (1,'KA','KA','KA','Kindergarten',0,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(2,'KB','KB','KB','Kindergarten',1,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(3,'KC','KC','KC','Kindergarten',2,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(4,'KD','KD','KD','Kindergarten',3,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(5,'EC','EC','EC','Kindergarten',4,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(6,'HK','HK','HK','Kindergarten',5,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(7,'KG','KG','Kindergarten','Kindergarten',6,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(8,'1','01','1st','Elementary',7,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(9,'2','02','2nd','Elementary',8,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(10,'3','03','3rd','Elementary',9,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(11,'4','04','4th','Elementary',10,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(12,'5','05','5th','Elementary',11,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(13,'6','06','6th','Secondary',12,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(14,'7','07','7th','Secondary',13,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(15,'8','08','8th','Secondary',14,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(16,'9','09','Freshman','High',15,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(17,'10','10','Sophmore','High',16,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(18,'11','11','Junior','High',17,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(19,'12','12','Senior','High',18,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20')" +
                " ,(20,'98','Adult','Adult','Adult',19,'JMCADMIN','2022-02-15 09:35:24','JMCADMIN','2022-02-15 09:48:20');";
            lResult = ExecuteChange(ApplicationTables.Sysinfo_GradeLevels.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        return lResult;
    }
    #endregion

    #region 220218_1
    /// <summary>
    /// Drops and recreates courseSectionPrograms empty; the summary on DoUpdate_220218_2 ties that
    /// method to this regeneration.
    /// </summary>
    private static bool DoUpdate_220218_1()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "DROP TABLE IF EXISTS ";
            sqlCreateString2 = ";";
            lResult = ExecuteChange(ApplicationTables.courseSectionPrograms.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        if (lResult)
        {
            sqlCreateString = "CREATE TABLE  ";
            // Rows are identified only by the generated AutoSequenceID, so nothing in the table
            // prevents two rows for the same building, course, section, program and year.
            sqlCreateString2 = " ( " +
                "`AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, " +
                " `BuildingNumber` bigint(20) unsigned NOT NULL DEFAULT '0'," +
                " `CourseNum` smallint(6) NOT NULL, " +
                " `SectionID` smallint(6) NOT NULL, " +
                " `ProgramCode` varchar(20) NOT NULL, " +
                " `YearAsOfFall` smallint(6) NOT NULL, " +
                " PRIMARY KEY(`AutoSequenceID`) USING BTREE " +
                " ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
            lResult = ExecuteChange(ApplicationTables.courseSectionPrograms.ToString(), 1, sqlCreateString, sqlCreateString2);

        }
        return lResult;
    }
    #endregion

    #region 220218_2
    /// <summary>
    /// To be run whenever the 220218 table regenration is run
    /// </summary>
    /// <returns></returns>
    private static bool DoUpdate_220218_2()
    {
        // The result is never changed below, so this method returns true unless a call throws.
        bool lResult = true;

        short lNuggetYearAsOfFall = 0;
        // Looks up license specs for gYearToApply; only the first entry's lic_State is read, so an
        // empty array would throw IndexOutOfRangeException on the next line.
        Lic_Specs_thread_safe.SchoolSpecsData[] lSpecList = Lic_Specs_thread_safe.GetNuggetSpecs(gYearToApply, out lNuggetYearAsOfFall, gMyConnection);
        string lApplicationState = lSpecList[0].lic_State;
        // Builds a four-digit school year from the last two digits of the start year and of the
        // following year, each zero-padded: 2021 gives "21" and "22", so "2122", and 2009 would
        // give "0910".
        string wSchoolYear = string.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);
        // The migration runs only when the state is "WI" and the school year is "2122" or "2223",
        // that is start years ending in 21 or 22; any other state or year leaves the data
        // untouched.
        if (lApplicationState == "WI")
        {
            if (wSchoolYear == "2122" || wSchoolYear == "2223")
            {
                MigratePrograms_WI(gMyConnection, wSchoolYear);
            }
        }
        return lResult;

    }
    #endregion

    #region 220223_1
    /// <summary>
    /// Adds test categories 136 and 137 with an explicit column list; the test codes added by
    /// DoUpdate_220223_2 refer to these category numbers, so this step has to run first.
    /// </summary>
    private static bool DoUpdate_220223_1()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "INSERT INTO ";
            sqlCreateString2 = " (CategoryNumber, CategoryID, CategoryName, Publisher, RecordType, SortOrder) " +
                " VALUES " +
                " (136, 'FPRAssess','Fountas & Pinnell Reading Assessment','',0,7000), " +
                " (137, 'Avant','Avant','',0,7000); ";
            lResult = ExecuteChange(ApplicationTables.static_test_categories.ToString(), 1, sqlCreateString, sqlCreateString2);
        }

        return lResult;
    }
    #endregion

    #region 220223_2
    /// <summary>
    /// Adds one test code per new category, '99991000' under 136 and '99991100' under 137, writing
    /// NULL explicitly for TestType and ScoreType.
    /// </summary>
    private static bool DoUpdate_220223_2()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "INSERT INTO ";
            sqlCreateString2 = " (TestID, CategoryNumber, TestName, Description, IsGradStatus, TestType, TestGroup, RecordType, ScoreType, SubjectArea)" +
                " VALUES " +
                " ('99991000', 136, 'FPRAssess - Composite', '', 0, NULL,'FPComp',0,NULL,'R'), " +
                " ('99991100', 137, 'Avant - Spanish Heritage Language', '', 0, NULL,'SHL',0,NULL,'FL'); ";
            lResult = ExecuteChange(ApplicationTables.Static_TestCodes.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        return lResult;
    }
    #endregion

    #region 220223_3
    /// <summary>
    /// Formsignatures
    /// </summary>
    /// <returns></returns>
    private static bool DoUpdate_220223_3()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        int bldCount = gBuildingsList.Rows.Count;
        if (lResult)
        {
            sqlCreateString = "ALTER TABLE ";
            // One ALTER adds three columns, each placed after an existing column (ContactDeclined,
            // StudentDeclined, StudentSignatureDate), so all three must exist or the whole
            // statement is rejected; existing rows get 0 in the two flags and NULL in UpdateLog.
            sqlCreateString2 = " ADD COLUMN `ContactPaperSignature` TINYINT(4) NULL DEFAULT 0 AFTER `ContactDeclined`,  "+
                " ADD COLUMN `StudentPaperSignature` TINYINT(4) NULL DEFAULT 0 AFTER `StudentDeclined`,  "+
                " ADD COLUMN `UpdateLog` TEXT NULL DEFAULT NULL AFTER `StudentSignatureDate`; ";
            lResult = ExecuteChange(ApplicationTables.FormSignatures.ToString(), 2, sqlCreateString, sqlCreateString2);
        }
        return lResult;
    }
    #endregion

    #region 220223_4
    /// <summary>
    /// static_studentlistitems
    /// </summary>
    /// <returns></returns>
    private static bool DoUpdate_220223_4()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "INSERT INTO ";
            // With no column list the single value must match the table's column count, so the
            // table needs exactly one column; ON DUPLICATE KEY UPDATE keeps the statement from
            // failing when 1862 is already present under a unique key, so a rerun does no harm.
            sqlCreateString2 = " VALUES (1862) ON DUPLICATE KEY UPDATE ItemId = 1862;";
            lResult = ExecuteChange(ApplicationTables.static_studentlistitems.ToString(), 2, sqlCreateString, sqlCreateString2);
        }

        return lResult;
    }
    #endregion


    #region 220223_5
    /// <summary>
    /// static_studentlistcategoryitems
    /// </summary>
    /// <returns></returns>
    private static bool DoUpdate_220223_5()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "INSERT INTO ";
            // Adds category item 1862, the same id DoUpdate_220223_4 puts into
            // static_studentlistitems; the ten positional values must follow the table's column
            // order, and the SQL fragments are stored as text, not executed here.
            sqlCreateString2 = " VALUES " +
                " ('1862', '1', 'Student Photo', 'students', 's.PhotoFilePath AS StudentPhoto', 's.PhotoFilePath', 's.PhotoFilePath', 'ZZ', 0, 0); ";
            lResult = ExecuteChange(ApplicationTables.static_studentlistcategoryitems.ToString(), 1, sqlCreateString, sqlCreateString2);
        }

        return lResult;
    }
    #endregion

    #region 220225_1
    /// <summary>
    /// Update program Codes
    /// </summary>
    /// <returns></returns>
    private static bool DoUpdate_220225_1()
    {
        // NULLs are replaced with 0 in three ProgramHistory columns before the ALTER turns them
        // NOT NULL; MySQL can reject that change while any row still holds NULL, and the chain
        // skips the ALTER if any of the updates fails.
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "UPDATE ";
            sqlCreateString2 = " SET PrimaryCTEProgramIndicator  = 0 WHERE PrimaryCTEProgramIndicator  IS NULL;";
            lResult = ExecuteChange(ApplicationTables.ProgramHistory.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        if (lResult)
        {
            sqlCreateString = "UPDATE ";
            sqlCreateString2 = " SET SlipaLanguageInstructionPrimaryService = 0 WHERE SlipaLanguageInstructionPrimaryService IS NULL;";
            lResult = ExecuteChange(ApplicationTables.ProgramHistory.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        if (lResult)
        {
            sqlCreateString = "UPDATE ";
            sqlCreateString2 = " SET PriorityForServices = 0 WHERE PriorityForServices IS NULL;";
            lResult = ExecuteChange(ApplicationTables.ProgramHistory.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        if (lResult)
        {
            // CHANGE COLUMN keeps each name and only redefines its type as TINYINT(1) with default
            // '0', all three in one statement.
            sqlCreateString = "ALTER TABLE ";
            sqlCreateString2 = " CHANGE COLUMN PrimaryCTEProgramIndicator PrimaryCTEProgramIndicator TINYINT(1) NOT NULL DEFAULT '0',"+
                "  CHANGE COLUMN SlipaLanguageInstructionPrimaryService SlipaLanguageInstructionPrimaryService TINYINT(1) NOT NULL DEFAULT '0', "+
                " CHANGE COLUMN PriorityForServices PriorityForServices TINYINT(1) NOT NULL NULL DEFAULT '0'; ";
            lResult = ExecuteChange(ApplicationTables.ProgramHistory.ToString(), 1, sqlCreateString, sqlCreateString2);
        }

        return lResult;
    }
    #endregion


    #region 220303_1
    /// <summary>
    /// static_studentlistcategoryitems
    /// </summary>
    /// <returns></returns>
    private static bool DoUpdate_220303_1()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "INSERT INTO ";
            // Adds item 7006 under category 22, reading c1.UserName through the contacts_primary
            // source; like the other positional inserts it depends on the table's column order.
            sqlCreateString2 = " VALUES  (7006, 22, 'Prim Username', 'contacts_primary', 'c1.UserName AS Prim_Username', 'c1.UserName', 'c1.UserName', 'ZZ', 0, 0); ";
            lResult = ExecuteChange(ApplicationTables.static_studentlistcategoryitems.ToString(), 1, sqlCreateString, sqlCreateString2);
        }

        return lResult;
    }
    #endregion

    #region 220304_1
    private static bool DoUpdate_220304_1()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "INSERT INTO ";
            // Adds items 2373 and 2374 tagged 'WI'; each \t puts a tab into the SQL text, which
            // MySQL treats as whitespace. DoUpdate_220304_3 adds the same ids to
            // static_studentlistitems.
            sqlCreateString2 = " VALUES "+
                " (\t2373, 41, 'Reason Exited Cd', 'specialedhistory', 'seh.ReasonExited AS SE_ReasExitCd', 'seh.ReasonExited', 'seh.ReasonExited', 'WI', 0, 0), "+
                " (\t2374, 41, 'Reason Exited Txt', 'specialedhistory', 'sere_wi.ReasonShortDescription AS SE_ReasExitTxt', 'sere_wi.ReasonShortDescription', 'sere_wi.ReasonShortDescription', 'WI', 0, 0); ";
            lResult = ExecuteChange(ApplicationTables.static_studentlistcategoryitems.ToString(), 1, sqlCreateString, sqlCreateString2);
        }

        return lResult;
    }
    #endregion

    #region 220304_2
    private static bool DoUpdate_220304_2()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "UPDATE ";
            // Gives item 2550 the same seh.ReasonExited display expression and SE_ReasExitCd alias
            // used by item 2373; only DisplayColumnName changes for this item.
            sqlCreateString2 = " SET DisplayColumnName = 'seh.ReasonExited AS SE_ReasExitCd' WHERE CategoryItemID = 2550; ";
            lResult = ExecuteChange(ApplicationTables.static_studentlistcategoryitems.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        if (lResult)
        {
            sqlCreateString = "UPDATE ";
            // Item 2551 gets the sere_ne expression in its display, filter and order-by columns;
            // the WHERE uses CategoryItemId where the step above uses CategoryItemID, and MySQL
            // column names are not case sensitive, so both match the same column.
            sqlCreateString2 = " SET DisplayColumnName = 'sere_ne.ReasonShortDescription AS SE_ReasExitTxt', " +
                " FilterColumnName = 'sere_ne.ReasonShortDescription', "+
                "OrderByColumn = 'sere_ne.ReasonShortDescription' "+
                "WHERE CategoryItemId = 2551; ";
            lResult = ExecuteChange(ApplicationTables.static_studentlistcategoryitems.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        return lResult;
    }
    #endregion

    #region 220304_3
    private static bool DoUpdate_220304_3()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "INSERT INTO ";
            // Without ON DUPLICATE KEY this insert fails if either id is already present under a
            // unique key, and the year-gated insert below is then skipped.
            sqlCreateString2 = " VALUES (2373), (2374);";
            lResult = ExecuteChange(ApplicationTables.static_studentlistitems.ToString(), 2, sqlCreateString, sqlCreateString2);
        }
        // Items 30 and 31 are added only when gYearToApply is after 2016: 2017 adds them, 2016
        // does not. Because the year check wraps the result check, an earlier year returns the
        // first insert's result unchanged.
        if (gYearToApply > 2016)
        {
            if (lResult)
            {
                sqlCreateString = "INSERT INTO ";
                sqlCreateString2 = " VALUES (30), (31);";
                lResult = ExecuteChange(ApplicationTables.static_studentlistitems.ToString(), 2, sqlCreateString, sqlCreateString2);
            }
        }

        return lResult;
    }
    #endregion

    #region 220304_4
    private static bool DoUpdate_220304_4()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "UPDATE ";
            // The C# escape \\' reaches MySQL as \', so the stored text holds a CASE expression
            // with 'Y' and 'N' in plain single quotes inside the outer quoted literal;
            // IsYesNoSelect is set to 1 in the same statement.
            sqlCreateString2 = " SET DisplayColumnName = '(CASE WHEN disc.EarlyReinstatementCondition = 1 THEN \\'Y\\' ELSE \\'N\\' END) AS Disc_ER1', IsYesNoSelect=1 WHERE CategoryItemID = 1490; ";
            lResult = ExecuteChange(ApplicationTables.static_studentlistcategoryitems.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        if (lResult)
        {
            sqlCreateString = "UPDATE ";
            // Same change for item 1491, reading EarlyReinstatementCondition2 and aliased
            // Disc_ER2.
            sqlCreateString2 = " SET DisplayColumnName = '(CASE WHEN disc.EarlyReinstatementCondition2 = 1 THEN \\'Y\\' ELSE \\'N\\' END) AS Disc_ER2', IsYesNoSelect=1 WHERE CategoryItemId = 1491; ";
            lResult = ExecuteChange(ApplicationTables.static_studentlistcategoryitems.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        return lResult;
    }
    #endregion

    #region 220309_1
    private static bool DoUpdate_220309_1()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        // Uses the latest year found in the database rather than gYearToApply, and falls back to a
        // fixed year when the lookup returns 0, so the spec lookup below always has a year to
        // query.
        short latestYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (latestYear == 0)
        {
            latestYear = 2021;
        }
        short lNuggetYearAsOfFall = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] lSpecList = Lic_Specs_thread_safe.GetNuggetSpecs(latestYear, out lNuggetYearAsOfFall, gMyConnection);
        // As in DoUpdate_220218_2, only the first spec entry's state is used, and the recode below
        // runs only for "WI".
        string lApplicationState = lSpecList[0].lic_State;
        if (lApplicationState == "WI")
        {
            if (lResult)
            {
                sqlCreateString = "UPDATE ";
                sqlCreateString2 = " SET ReasonExited = ";
                // There is no WHERE, so every row is recoded: one-letter codes map to themselves,
                // full words map to their first letter (for example 'Transferred' becomes 'T'),
                // and any other value, including NULL, becomes '0'.
                sqlCreateString2 += "(CASE " +
                    " WHEN ReasonExited = 'C' THEN 'C' " +
                    " WHEN ReasonExited = 'R' THEN 'R' " +
                    " WHEN ReasonExited = 'T' THEN 'T' " +
                    " WHEN ReasonExited = 'E' THEN 'E' " +
                    " WHEN ReasonExited = 'Continuing' THEN 'C' " +
                    " WHEN ReasonExited = 'Revoked' THEN 'R' " +
                    " WHEN ReasonExited = 'Transferred' THEN 'T' " +
                    " WHEN ReasonExited = 'Exited' THEN 'E' " +
                    " ELSE '0' END);";
                lResult = ExecuteChange(ApplicationTables.SpecialEdHistory.ToString(), 1, sqlCreateString, sqlCreateString2);
            }
        }
        return lResult;
    }
    #endregion

    #region 220309_2
    private static bool DoUpdate_220309_2()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";

        // The old name is a literal, while the steps after this one address the table through
        // ApplicationTables.static_languages_biliteracy_seal, so they can find it only after this
        // rename has succeeded.
        string oldName = "static_languages_ia_biliteracy_seal";
        string newName = "static_languages_biliteracy_seal";
        if (lResult)
        {

            sqlCreateString = "ALTER TABLE ";
            // The old name goes to ExecuteChange as the table name, and the new name travels in
            // the trailing piece after RENAME TO.
            sqlCreateString2 = " RENAME TO " + newName + ";";
            lResult = ExecuteChange(oldName, 1, sqlCreateString, sqlCreateString2);

        }
        return lResult;
    }
    #endregion

    #region 220309_3
    private static bool DoUpdate_220309_3()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "ALTER TABLE " + " ";
            // The second clause places its column after the one the first clause adds, so the
            // order of the clauses matters; existing rows get 0 in both new columns.
            sqlCreateString2 = " ADD COLUMN `IsUsedIA` TINYINT(1) NULL DEFAULT 0 AFTER `Language`," +
                "  ADD COLUMN `IsUsedNE` TINYINT(1) NULL DEFAULT 0 AFTER `IsUsedIA`; ";
            lResult = ExecuteChange(ApplicationTables.static_languages_biliteracy_seal.ToString(), 1, sqlCreateString, sqlCreateString2);

        }
        return lResult;
    }
    #endregion

    #region 220309_4
    private static bool DoUpdate_220309_4()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "UPDATE ";
            // DoUpdate_220309_3 has just given every existing row 0, so this marks the whole
            // existing list as used for IA; rows holding NULL are not matched by = 0 and stay as
            // they are.
            sqlCreateString2 = " SET IsUsedIA = 1 WHERE IsUsedIA = 0; ";
            lResult = ExecuteChange(ApplicationTables.static_languages_biliteracy_seal.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        return lResult;
    }
    #endregion

    #region 220309_5
    private static bool DoUpdate_220309_5()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "UPDATE ";
            // Marks only the listed languages as used for NE, matched against Language as stored;
            // the C# \\' in 'Yup\\'ik' reaches MySQL as \', an escaped quote inside the literal.
            sqlCreateString2 = " SET IsUsedNE  = 1 WHERE "+
                " Language IN ('Albanian' ,'Amharic','American Sign Language','Arabic','Armenian','Bosnian','Bulgarian', " +
                " 'Chin (Hakha)','Chinese (Cantonese)','Chinese (Mandarin)','Czech','Dari','French','German','Haitian Creole','Hebrew','Hindi', " +
                " 'Hmong','Illocano','Italian','Japanese','Korean','Latin','Malayalam','Marathi','Pashto','Polish','Portuguese','Russian','Samoan', " +
                " 'Serbian/Croatian','Spanish','Swahili','Tagalog','Tamil','Telugu','Thai','Turkish','Ukrainian','Urdu','Vietnamese','Yoruba', " +
                " 'Yup\\'ik','Zulu'); ";
            lResult = ExecuteChange(ApplicationTables.static_languages_biliteracy_seal.ToString(), 1, sqlCreateString, sqlCreateString2);
        }
        return lResult;
    }
    #endregion

    #region 220309_6
    private static bool DoUpdate_220309_6()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "INSERT INTO ";
            // With no column list, each four-value tuple must match the table's column count and
            // order as left by DoUpdate_220309_3; these rows come after the NE update above, so
            // their flags come only from the values given here.
            sqlCreateString2 = " VALUES " +
                " ('chk', 'Chuukese', 0, 1), " +
                " ('guj', 'Gujarati', 0, 1), " +
                " ('haw', 'Hawaiian', 0, 1), " +
                " ('kan', 'Kannada', 0, 1), " +
                " ('mah', 'Marshallese', 0, 1); ";
            lResult = ExecuteChange(ApplicationTables.static_languages_biliteracy_seal.ToString(), 1, sqlCreateString, sqlCreateString2);

        }
        return lResult;
    }
    #endregion

    #region 220309_7
    private static bool DoUpdate_220309_7()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "INSERT INTO ";
            // Adds the Gold and Silver seal program codes 'BSG' and 'BSS'; the values are
            // positional again, with NULL in the fifth column.
            sqlCreateString2 = " VALUES " +
                " ('BSG', 'Nebraska Seal of Biliteracy - Gold', 'Nebraska Seal of Biliteracy - Gold', 2021, NULL), " +
                " ('BSS', 'Nebraska Seal of Biliteracy - Silver', 'Nebraska Seal of Biliteracy - Silver', 2021, NULL); ";
            lResult = ExecuteChange(ApplicationTables.static_programs_ralvobex_ne.ToString(), 1, sqlCreateString, sqlCreateString2);

        }
        return lResult;
    }
    #endregion

    #region 220309_8
    private static bool DoUpdate_220309_8()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "DELETE FROM ";
            // Deletes items 1869 and 1868 before inserting them again, so the insert below does
            // not collide with existing rows and the step can be rerun; if the delete fails, the
            // insert is skipped.
            sqlCreateString2 = " WHERE CategoryItemId IN (1869, 1868); ";
            lResult = ExecuteChange(ApplicationTables.static_studentlistcategoryitems.ToString(), 1, sqlCreateString, sqlCreateString2);

        }
        if (lResult)
        {
            sqlCreateString = "INSERT INTO ";
            // 1869 reads the language code from programhistoryne through the alias ph, and 1868
            // reads the language text from biliteracy_seal_ne through the alias bsn; both are
            // tagged 'NE'.
            sqlCreateString2 = " VALUES " +
                " (1869, 45, 'Biliteracy Seal Lang Cd', 'programhistoryne', 'ph.BiliteracySealLanguageCode AS BilitLangCd', 'ph.BiliteracySealLanguageCode', 'ph.BiliteracySealLanguageCode', 'NE', 0, 0), " +
                " (1868, 45, 'Biliteracy Seal Lang Txt', 'biliteracy_seal_ne', 'bsn.Language AS BilitLangTxt', 'bsn.Language', 'bsn.Language', 'NE', 0, 0); ";
            lResult = ExecuteChange(ApplicationTables.static_studentlistcategoryitems.ToString(), 1, sqlCreateString, sqlCreateString2);

        }

        return lResult;
    }
    #endregion

    #region 220309_9
    private static bool DoUpdate_220309_9()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        // Items 1868 and 1869 are listed only when gYearToApply is after 2020; for 2020 or earlier
        // nothing runs and true is returned.
        if (gYearToApply > 2020)
        {
            if (lResult)
            {
                sqlCreateString = "INSERT INTO ";
                sqlCreateString2 = " VALUES (1868), (1869);";
                lResult = ExecuteChange(ApplicationTables.static_studentlistitems.ToString(), 2, sqlCreateString, sqlCreateString2);
            }
        }

        return lResult;
    }
    #endregion

    #region 220310_1
    private static bool DoUpdate_220310_1()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "ALTER TABLE " + " ";
            // Adds an Attempts counter after message_ID in the email log, starting at 0 for
            // existing rows; DoUpdate_220310_4 places StartDateTime after this column, so it has
            // to run first.
            sqlCreateString2 = " ADD COLUMN `Attempts` INTEGER UNSIGNED NOT NULL DEFAULT 0 AFTER `message_ID`; ";
            lResult = ExecuteChange(ApplicationTables.messagecenter_email_log.ToString(), 1, sqlCreateString, sqlCreateString2);

        }
        return lResult;
    }
    #endregion

    #region 220310_2
    private static bool DoUpdate_220310_2()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "ALTER TABLE " + " ";
            // Same Attempts column for the SMS log, which DoUpdate_220310_5 needs before it can
            // add StartDateTime.
            sqlCreateString2 = " ADD COLUMN `Attempts` INTEGER UNSIGNED NOT NULL DEFAULT 0 AFTER `message_ID`; ";
            lResult = ExecuteChange(ApplicationTables.phone_sms_log.ToString(), 1, sqlCreateString, sqlCreateString2);

        }
        return lResult;
    }
    #endregion

    #region 220310_3
    private static bool DoUpdate_220310_3()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "ALTER TABLE ";
            // Same Attempts column for the call log, which DoUpdate_220310_6 needs before it can
            // add StartDateTime.
            sqlCreateString2 = " ADD COLUMN `Attempts` INTEGER UNSIGNED NOT NULL DEFAULT 0 AFTER `message_ID`;";
            lResult = ExecuteChange(ApplicationTables.phone_call_log.ToString(), 1, sqlCreateString, sqlCreateString2);

        }
        return lResult;
    }
    #endregion

    #region 220310_4
    private static bool DoUpdate_220310_4()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "ALTER TABLE " + " ";
            // Places StartDateTime right after the Attempts column added by DoUpdate_220310_1; a
            // default of 0 for a DATETIME is MySQL's zero datetime.
            sqlCreateString2 = " ADD COLUMN `StartDateTime` DATETIME NOT NULL DEFAULT 0 AFTER `Attempts`; ";
            lResult = ExecuteChange(ApplicationTables.messagecenter_email_log.ToString(), 1, sqlCreateString, sqlCreateString2);

        }
        return lResult;
    }
    #endregion

    #region 220310_5
    private static bool DoUpdate_220310_5()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "ALTER TABLE " + " ";
            // SMS log counterpart, relying on the Attempts column from DoUpdate_220310_2.
            sqlCreateString2 = " ADD COLUMN `StartDateTime` DATETIME NOT NULL DEFAULT 0 AFTER `Attempts`; ";
            lResult = ExecuteChange(ApplicationTables.phone_sms_log.ToString(), 1, sqlCreateString, sqlCreateString2);

        }
        return lResult;
    }
    #endregion

    #region 220310_6
    private static bool DoUpdate_220310_6()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "ALTER TABLE ";
            // Call log counterpart, relying on the Attempts column from DoUpdate_220310_3.
            sqlCreateString2 = " ADD COLUMN `StartDateTime` DATETIME NOT NULL DEFAULT 0 AFTER `Attempts`;";
            lResult = ExecuteChange(ApplicationTables.phone_call_log.ToString(), 1, sqlCreateString, sqlCreateString2);

        }
        return lResult;
    }
    #endregion 

    #region 220310_7
    private static bool DoUpdate_220310_7()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "DROP TABLE IF EXISTS ";
            sqlCreateString2 = ";";
            lResult = ExecuteChange(ApplicationTables.IncomingGradesAcceptance.ToString(), 4, sqlCreateString, sqlCreateString2);
        }
        if (lResult)
        {
            sqlCreateString = "CREATE TABLE ";
            // The six-column primary key lets the same grade id appear once per student, course,
            // section, midterm flag and description; MySQL makes primary key columns NOT NULL
            // implicitly, so AcceptanceGradesDescription cannot actually hold NULL.
            sqlCreateString2 = " ( "+
                    "   `GradesID` int(11) NOT NULL,"+
                    "    `TeacherNumber` smallint(6) DEFAULT NULL,"+
                    "    `TeacherName` varchar(30) DEFAULT NULL,"+
                    "    `StuRefNum` bigint(20) NOT NULL DEFAULT '0',"+
                    "    `CourseNumber` smallint(6) NOT NULL,"+
                    "    `SectionID` smallint(6) NOT NULL,"+
                    "    `IsGradesMidterm` tinyint(1) NOT NULL DEFAULT '0',"+
                    "    `AcceptanceFromDate` date DEFAULT NULL,"+
                    "    `AcceptanceToDate` date DEFAULT NULL,"+
                    "    `AcceptanceGradesDescription` varchar(150) DEFAULT NULL,"+
                    "    `UpdateDate` datetime NOT NULL,"+
                    "    PRIMARY KEY (`GradesID`,`StuRefNum`,`CourseNumber`,`SectionID`,`IsGradesMidterm`,`AcceptanceGradesDescription`) "+
                " ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
            lResult = ExecuteChange(ApplicationTables.IncomingGradesAcceptance.ToString(), 4, sqlCreateString, sqlCreateString2);
        }
        return lResult;
    }
    #endregion

    #region 220310_9
    private static bool DoUpdate_220310_9()
    {
        bool lResult = true;
        string sqlCreateString = "";
        string sqlCreateString2 = "";
        if (lResult)
        {
            sqlCreateString = "DROP TABLE IF EXISTS ";
            sqlCreateString2 = ";";
            lResult = ExecuteChange(ApplicationTables.Incoming_BenchmarkResultsAcceptance.ToString(), 4, sqlCreateString, sqlCreateString2);
        }
        if (lResult)
        {
            sqlCreateString = "CREATE TABLE ";
            // There is no primary key, only the non-unique OneTeacher index on TeacherNumber, so
            // duplicate rows are allowed; StandardID and BenchmarkID use a case-sensitive latin1
            // collation, so 'a' and 'A' compare as different in those columns only.
            sqlCreateString2 = " ( " +
                    "   `TeacherNumber` smallint(6) DEFAULT NULL,"+
                    "   `TeacherName` varchar(30) DEFAULT NULL,"+
                    "   `StuRefNum` bigint(20) NOT NULL DEFAULT '0',"+
                    "   `SubjectAreaID` varchar(5) NOT NULL DEFAULT '',"+
                    "   `StandardID` varchar(5) CHARACTER SET latin1 COLLATE latin1_general_cs NOT NULL DEFAULT '',"+
                    "   `BenchmarkGroupID` varchar(5) NOT NULL,"+
                    "   `BenchmarkID` varchar(5) CHARACTER SET latin1 COLLATE latin1_general_cs NOT NULL DEFAULT '',"+
                    "   `BenchmarkInstanceID` varchar(5) NOT NULL DEFAULT '',"+
                    "   `Date` date NOT NULL,"+
                    "   `Term` varchar(3) DEFAULT NULL," +
                    "   `IsCalculated` tinyint(1) NOT NULL DEFAULT '0'," +
                    "   `AcceptanceFromDate` date DEFAULT NULL," +
                    "   `AcceptanceToDate` date DEFAULT NULL," +
                    "   `AcceptanceGradesDescription` varchar(150) DEFAULT NULL," +
                    "   `UpdateDate` datetime NOT NULL,"+
                    "   KEY `OneTeacher` (`TeacherNumber`) "+
                " ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
            lResult = ExecuteChange(ApplicationTables.Incoming_BenchmarkResultsAcceptance.ToString(), 4, sqlCreateString, sqlCreateString2);
        }

        return lResult;
    }
    #endregion

    #endregion

}
