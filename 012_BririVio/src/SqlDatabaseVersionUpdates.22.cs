/*
 * Schema and lookup-data changes for a MySQL database, one private static method per dated step,
 * each reporting success as a bool. Every method follows the same pattern: a local inOK flag
 * starts true, and each SQL step runs only while it is still true. So the first step that
 * ExecuteChange reports as failed skips all later steps in that method, and the method returns
 * false. Each step is built from two text fragments around a target table name and handed to
 * ExecuteChange with a small number whose meaning is not shown here. Several methods rely on
 * columns or tables that an earlier method creates, so they have to run in the order their version
 * numbers give. The shared static gYearToApply picks which year a step targets in the methods that
 * read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;


public partial class SqlDatabaseVersionUpdates
{
    #region V22.3.10.11


    /// <summary>
    /// Recreates Incoming_StandardResultsAcceptance from scratch, dropping it first. Any rows
    /// already in that table are lost each time this runs.
    /// </summary>
    private static bool DoUpdate_220310_11()
    {
        // Gates every later step and becomes the return value. It starts true, so the first
        // guarded block always runs.
        bool inOK = true;

        // chgText1 ends just before the point where a table name belongs, and chgText2 starts just
        // after it. For example, "DROP TABLE IF EXISTS " plus the table name plus ";" reads as one
        // statement.
        string chgText1 = "";
        string chgText2 = "";

        // 22.03.10-1 -- New table for Standards Results Acceptance from Incoming_
        if (inOK)
        {
            chgText1 = "DROP TABLE IF EXISTS ";
            chgText2 = ";";
            // The drop has to come first: without it, the CREATE TABLE below would fail whenever
            // the table is already present, and inOK would turn false.
            inOK = ExecuteChange("Incoming_StandardResultsAcceptance", 4, chgText1, chgText2);
        }

        if (inOK)
        {
            chgText1 = "CREATE TABLE  ";
            chgText2 = " (";
            chgText2 += "   `TeacherNumber` smallint(6) DEFAULT NULL,";
            chgText2 += "   `TeacherName` varchar(30) DEFAULT NULL,";
            chgText2 += "   `StuRefNum` bigint(20) NOT NULL DEFAULT '0',";
            chgText2 += "   `SubjectAreaID` varchar(5) NOT NULL DEFAULT '',";
            // Only StandardID gets a case-sensitive collation, so 'ab1' and 'AB1' compare as
            // different IDs here, while the other text columns follow the table's default latin1
            // collation.
            chgText2 += "   `StandardID` varchar(5) CHARACTER SET latin1 COLLATE latin1_general_cs NOT NULL DEFAULT '',";
            chgText2 += "   `StandardInstanceID` varchar(5) NOT NULL DEFAULT '',";
            // Date and UpdateDate are NOT NULL with no default, so under strict SQL mode an insert
            // has to supply both or it is rejected.
            chgText2 += "   `Date` date NOT NULL,";
            chgText2 += "   `Term` varchar(3) DEFAULT NULL,";
            chgText2 += "   `IsCalculated` tinyint(1) NOT NULL DEFAULT '0',";
            chgText2 += "   `AcceptanceFromDate` date DEFAULT NULL,";
            chgText2 += "   `AcceptanceToDate` date DEFAULT NULL,";
            chgText2 += "   `AcceptanceGradesDescription` varchar(150) DEFAULT NULL,";
            chgText2 += "   `UpdateDate` datetime NOT NULL,";
            // OneTeacher is a plain, non-unique index, and the table has no primary key. Duplicate
            // rows for the same teacher, student and standard are therefore not prevented by the
            // schema.
            chgText2 += "   KEY `OneTeacher` (`TeacherNumber`) ";
            chgText2 += "   ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
            inOK = ExecuteChange("Incoming_StandardResultsAcceptance", 4, chgText1, chgText2);
        }

        // Returns false if either the drop or the create was reported as failed. Nothing in this
        // method reverts a drop that succeeded before a failing create.
        return inOK;
    }

    #endregion V22.3.10.11

    #region V22.3.11.1

    /// <summary>
    /// Adds the IsAllowClassRankCheck flag to SysInfo_AdminInfo. It is nullable with default 1, so
    /// existing rows come out as 1, that is, the check stays enabled.
    /// </summary>
    private static bool DoUpdate_220311_1()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.03.11-1 -- Need a way to disable the ClassRank access check
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            // AFTER `IsTranscriptsCheck` only fixes the column position. That column must already
            // exist or the ALTER fails.
            chgText2 = " ADD COLUMN `IsAllowClassRankCheck` TINYINT(1) NULL DEFAULT 1 AFTER `IsTranscriptsCheck`;";
            inOK = ExecuteChange("SysInfo_AdminInfo", 4, chgText1, chgText2);
        }


        return inOK;
    }

    #endregion V22.3.11.1

    #region V22.3.11.2

    /// <summary>
    /// Tightens the column added by DoUpdate_220311_1 and adds a matching student-side flag in one
    /// ALTER. It depends on that earlier step having created IsAllowClassRankCheck.
    /// </summary>
    private static bool DoUpdate_220311_2()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.03.11-1 -- Need a way to disable the ClassRank access check
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            // CHANGE COLUMN keeps the same name and only redefines the type, turning
            // IsAllowClassRankCheck from NULL-able into NOT NULL with default 1. The new
            // IsStudentAllowClassRankCheck is NOT NULL default 1 from the start, so existing rows
            // get 1.
            chgText2 = " ADD COLUMN `IsStudentAllowClassRankCheck` TINYINT(1) NOT NULL DEFAULT 1 AFTER `IsStudentTranscriptsCheck`,  CHANGE COLUMN `IsAllowClassRankCheck` `IsAllowClassRankCheck` TINYINT(1) NOT NULL DEFAULT '1'; ";
            inOK = ExecuteChange("SysInfo_AdminInfo", 4, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.3.11.2

    #region V22.3.17.1

    /// <summary>
    /// Adds a nullable three-character BiliteracySealLanguageCode to ProgramHistory. Existing rows
    /// get NULL.
    /// </summary>
    private static bool DoUpdate_220317_1()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.03.17-1 -- 2/3rd languages of biliteracy is missing from ProgramHistory
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " ADD COLUMN `BiliteracySealLanguageCode` VARCHAR(3) NULL DEFAULT NULL AFTER `LearningModalityProgramNumber`; ";
            inOK = ExecuteChange("ProgramHistory", 1, chgText1, chgText2);
        }


        return inOK;
    }


    #endregion V22.3.17.1

    #region V22.3.18.13

    /// <summary>
    /// Rewrites the DisplayColumnName of four fixed rows in static_studentlistcategoryitems, keyed
    /// by CategoryItemID 1856 through 1859. Each stored value is a column expression with an AS
    /// alias.
    /// </summary>
    private static bool DoUpdate_220318_13()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.03.18-13 -- Students: Program History : Add MN fields to Student portal Program History
        if (inOK)
        {
            chgText1 = "UPDATE ";
            // An ID with no matching row simply updates nothing. Failure here comes only from what
            // ExecuteChange reports, not from a missing row.
            chgText2 = " SET DisplayColumnName='scro.BiliteracySeal2ndLanguage AS BilitLang2Cd' WHERE CategoryItemID=1856; ";
            inOK = ExecuteChange("static_studentlistcategoryitems", 1, chgText1, chgText2);
        }
        // The four updates are independent of each other. They are chained through inOK only so
        // that the first reported failure skips the rest.
        if (inOK)
        {
            chgText1 = "UPDATE ";
            chgText2 = " SET DisplayColumnName = 'bs2.LanguageNameISO AS BilitLang2Txt' WHERE CategoryItemID = 1857; ";
            inOK = ExecuteChange("static_studentlistcategoryitems", 1, chgText1, chgText2);
        }
        if (inOK)
        {
            chgText1 = "UPDATE ";
            chgText2 = " SET DisplayColumnName = 'scro.BiliteracySeal3rdLanguage AS BilitLang3Cd' WHERE CategoryItemID = 1858; ";
            inOK = ExecuteChange("static_studentlistcategoryitems", 1, chgText1, chgText2);
        }
        if (inOK)
        {
            chgText1 = "UPDATE ";
            chgText2 = " SET DisplayColumnName = 'bs3.LanguageNameISO AS BilitLang3Txt' WHERE CategoryItemID = 1859; ";
            inOK = ExecuteChange("static_studentlistcategoryitems", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.3.18.13

    #region V22.3.23.1

    /// <summary>
    /// Creates Community_Message_Center_Groups with an auto-increment key and a GroupName that
    /// defaults to an empty string. No DROP precedes it, so this CREATE fails if the table already
    /// exists.
    /// </summary>
    private static bool DoUpdate_220323_1()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.03.23-1 -- New table for Community_Message_Center_Groups
        if (inOK)
        {
            chgText1 = "CREATE TABLE  ";
            chgText2 = " ( `AutoSequenceID` INTEGER UNSIGNED NOT NULL AUTO_INCREMENT,  `GroupName` VARCHAR(100) NOT NULL DEFAULT ''," +
                       "  PRIMARY KEY(`AutoSequenceID`)  ) ENGINE = InnoDB; ";
            inOK = ExecuteChange("Community_Message_Center_Groups", 1, chgText1, chgText2);
        }
        return inOK;
    }
    #endregion V22.3.23.1

    #region V22.3.23.2

    /// <summary>
    /// Creates Community_Message_Center_User_Groups, which links a user sequence ID to a group ID.
    /// Both default to 0 when not given.
    /// </summary>
    private static bool DoUpdate_220323_2()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.03.23-2 -- New table for Community_Message_Center_User_Groups
        if (inOK)
        {
            chgText1 = "CREATE TABLE  ";
            // The primary key spans AutoSequenceID, UserAutoSequenceID and GroupID. Because
            // AutoSequenceID is auto-increment and leads the key, each row is already unique by it
            // alone, so the same user and group pair can be stored more than once.
            chgText2 = " ( `AutoSequenceID` INTEGER UNSIGNED NOT NULL AUTO_INCREMENT, " +
                "`UserAutoSequenceID` INTEGER UNSIGNED NOT NULL DEFAULT 0, " +
                "`GroupID` INTEGER UNSIGNED NOT NULL DEFAULT 0, " +
                "`UpdateDate` DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, " +
                "PRIMARY KEY(`AutoSequenceID`, `UserAutoSequenceID`, `GroupID`)  ) ENGINE = InnoDB; ";
            inOK = ExecuteChange("Community_Message_Center_User_Groups", 1, chgText1, chgText2);
        }
        return inOK;
    }
    #endregion V22.3.23.2

    #region V22.3.28.1

    /// <summary>
    /// Adds a Description column to static_GradingSchemesDetail and fills it from GradingSchemeId.
    /// The ALTER must succeed first, because the UPDATE writes into the new column.
    /// </summary>
    private static bool DoUpdate_220328_1()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.03.28-1 -- “Grading Schemes Detail Table” build a description field.
        if (inOK)
        {
            chgText1 = "ALTER TABLE  ";
            chgText2 = " ADD COLUMN `Description` varchar(50) DEFAULT NULL AFTER `TermType`;";
            inOK = ExecuteChange("static_GradingSchemesDetail", 1, chgText1, chgText2);
        }
        if (inOK)
        {
            chgText1 = " UPDATE ";
            // There is no WHERE clause, so every row is rewritten. For example, a row with
            // GradingSchemeId 3 gets 'Qtr Qtr Qtr Qtr Year', id 29 gets 'Summer', and an id
            // outside 0 to 29 falls to ELSE and gets ''. Each text must fit the varchar(50) column
            // added above.
            chgText2 = " SET Description = " +
                        "(CASE " +
                            " WHEN GradingSchemeId = 0 THEN 'NOT SET' " +
                            " WHEN GradingSchemeId = 1 THEN 'Qtr Qtr Sem Qtr Qtr Sem Year' " +
                            " WHEN GradingSchemeId = 2 THEN 'Qtr Qtr Sem Qtr Qtr Sem' " +
                            " WHEN GradingSchemeId = 3 THEN 'Qtr Qtr Qtr Qtr Year' " +
                            " WHEN GradingSchemeId = 4 THEN 'Qtr Qtr Qtr Qtr' " +
                            " WHEN GradingSchemeId = 5 THEN 'Hex Hex Hex Sem Hex Hex Hex Sem Year' " +
                            " WHEN GradingSchemeId = 6 THEN 'Hex Hex Hex Sem Hex Hex Hex Sem' " +
                            " WHEN GradingSchemeId = 7 THEN 'Hex Hex Hex Hex Hex Hex Year' " +
                            " WHEN GradingSchemeId = 8 THEN 'Hex Hex Hex Hex Hex Hex' " +
                            " WHEN GradingSchemeId = 9 THEN 'Sem Sem Year' " +
                            " WHEN GradingSchemeId = 10 THEN 'Sem Sem' " +
                            " WHEN GradingSchemeId = 11 THEN 'Year' " +
                            " WHEN GradingSchemeId = 12 THEN 'Qtr Qtr Sem' " +
                            " WHEN GradingSchemeId = 13 THEN 'Qtr Qtr' " +
                            " WHEN GradingSchemeId = 14 THEN 'Hex Hex Hex Sem' " +
                            " WHEN GradingSchemeId = 15 THEN 'Hex Hex Hex' " +
                            " WHEN GradingSchemeId = 16 THEN 'Sem' " +
                            " WHEN GradingSchemeId = 17 THEN 'Qtr' " +
                            " WHEN GradingSchemeId = 18 THEN 'Hex Hex Tri' " +
                            " WHEN GradingSchemeId = 19 THEN 'Hex Hex' " +
                            " WHEN GradingSchemeId = 20 THEN 'Tri' " +
                            " WHEN GradingSchemeId = 21 THEN 'Hex' " +
                            " WHEN GradingSchemeId = 22 THEN 'Hex Hex Tri Hex Hex Tri Hex Hex Tri Year' " +
                            " WHEN GradingSchemeId = 23 THEN 'Hex Hex Tri Hex Hex Tri Hex Hex Tri' " +
                            " WHEN GradingSchemeId = 24 THEN 'Hex Hex Hex Hex Hex Hex Year' " +
                            " WHEN GradingSchemeId = 25 THEN 'Hex Hex Hex Hex Hex Hex' " +
                            " WHEN GradingSchemeId = 26 THEN 'Tri Tri Tri Year' " +
                            " WHEN GradingSchemeId = 27 THEN 'Tri Tri Tri' " +
                            " WHEN GradingSchemeId = 28 THEN 'Year' " +
                            " WHEN GradingSchemeId = 29 THEN 'Summer' " +
                         " ELSE '' " +
                         "END); ";
            inOK = ExecuteChange("static_GradingSchemesDetail", 1, chgText1, chgText2);
        }
        return inOK;
    }

    #endregion V22.3.28.1

    #region V22.4.4.1

    /// <summary>
    /// Adds the same nullable AdditionalInformation column, placed after ColumnName, to two
    /// custom-field description tables. The second table is only altered if the first ALTER
    /// succeeded.
    /// </summary>
    private static bool DoUpdate_220404_1()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.04.04-1 -- CustomFields_TableDescriptions and HealthCustomFields_TableDescriptions need an AdditionalInformation field
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " ADD COLUMN `AdditionalInformation` VARCHAR(300) NULL DEFAULT NULL AFTER `ColumnName`;";
            inOK = ExecuteChange("CustomFields_TableDescriptions", 3, chgText1, chgText2);
        }
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " ADD COLUMN `AdditionalInformation` VARCHAR(300) NULL DEFAULT NULL AFTER `ColumnName`;";
            inOK = ExecuteChange("HealthCustomFields_TableDescriptions", 3, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.4.4.1

    #region V22.4.4.2

    /// <summary>
    /// Adds ApplicationAccepted to IncomingEnrollmentForms. Without an AFTER clause it becomes the
    /// last column, and because it is NOT NULL with default 0, existing rows read as not accepted.
    /// </summary>
    private static bool DoUpdate_220404_2()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.04.04-2 -- Add the ApplicationAccepted field to IncomingEnrollmentForms
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " ADD COLUMN `ApplicationAccepted` TINYINT(1) UNSIGNED NOT NULL DEFAULT '0';";
            inOK = ExecuteChange("IncomingEnrollmentForms", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.4.4.2

    #region V22.4.11.1

    /// <summary>
    /// For the year in gYearToApply, points each matching UploadedFiles row at the student's
    /// emergency-plan row in that year's table. It does this by copying that row's AutoSequenceID
    /// into RefTableKey.
    /// </summary>
    private static bool DoUpdate_220411_1()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // Builds the school-year suffix from the two-digit ends of gYearToApply and the next year.
        // For example, 2021 gives 21 and 2022 % 100 = 22, so the suffix is "2122". 2099 gives 99
        // and 2100 % 100 = 0, padded to "00", so the suffix is "9900".
        string chgSYear = string.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);
        // The year-specific table name comes from this helper. The same string is used both as the
        // JOIN target and as the value matched against TableName below.
        string aYearTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("student_medical_emergency_plans", chgSYear);

        // 22.04.11-1 -- UploadedFiles PhotoID code field is not being set for past years.
        if (inOK)
        {
            chgText1 = "UPDATE ";
            // The fragment opens with the alias uf for the table being updated. The inner JOIN
            // means rows with no emergency-plan row for that StuRefNum are left unchanged, and
            // only rows whose TableName equals the year table name are touched.
            chgText2 = " uf " +
                        "JOIN " + aYearTableName + " smp ON smp.StuRefNum = uf.Sturefnum " +
                        "SET uf.RefTableKey = smp.AutoSequenceID " +
                        "WHERE TableName = '" + aYearTableName + "'; ";
            inOK = ExecuteChange("uploadedfiles", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.4.11.1

    #region V22.4.20.1

    /// <summary>
    /// Inserts two new health history codes, RecordType 39 and 40, each with the same label texts
    /// and Reversible 0.
    /// </summary>
    private static bool DoUpdate_220420_1()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.04.20-0 -- New Health Codes
        if (inOK)
        {
            chgText1 = "INSERT INTO ";
            // An explicit column list is given, so the inserted values do not depend on the
            // table's column order. Any column not listed takes its default.
            chgText2 = " (`RecordType`, `HealthCodeDescription`, `HealthLabel1Description`, `HealthLabel1List`, `HealthLabel2Description`, `HealthLabel2List`, `Reversible`) " +
                       "VALUES ('39', 'Return to Play/Participate', 'Misc. 1', '0', 'Misc. 2', '0', '0'), " +
                       " ('40', 'Return to Learn', 'Misc. 1', '0', 'Misc. 2', '0', '0'); ";
            inOK = ExecuteChange("static_healthhistorycodes", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.4.20.1

    #region V22.4.20.2

    /// <summary>
    /// Redefines RalvoBex_Events.StuStateID as a nullable VARCHAR(23). CHANGE COLUMN with an
    /// unchanged name only alters the definition, and existing values that fit are kept.
    /// </summary>
    private static bool DoUpdate_220420_2()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.04.20-0 -- RalvoBex_Events.StuStateID is 23 characters long
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " CHANGE COLUMN `StuStateID` `StuStateID` VARCHAR(23) NULL DEFAULT NULL ; ";
            inOK = ExecuteChange("RalvoBex_Events", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.4.20.2

    #region V22.4.22.1

    /// <summary>
    /// Replaces the alternate MN term descriptor in static_GradingTermCrosswalk using the row's
    /// ZENRETIXTermCode.
    /// </summary>
    private static bool DoUpdate_220422_1()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.04.22-1 -- Fix alt terms descriptors (were RalvoBex Term Descriptors, now MN Codes)
        if (inOK)
        {
            chgText1 = "UPDATE ";
            // Every row is rewritten from ZENRETIXTermCode. Codes that are not listed, such as 18
            // through 34, end up with an empty alternate descriptor.
            chgText2 = " SET RalvoBexTermDescriptor_MN_alt = (CASE " +
                                                " WHEN ZENRETIXTermCode = '1' THEN 'Year Round' " +
                                                " WHEN ZENRETIXTermCode = '2' THEN 'Fall Semester' " +
                                                " WHEN ZENRETIXTermCode = '3' THEN 'Spring Semester' " +
                                                " WHEN ZENRETIXTermCode = '4' THEN 'First Quarter' " +
                                                " WHEN ZENRETIXTermCode = '5' THEN 'Second Quarter' " +
                                                " WHEN ZENRETIXTermCode = '6' THEN 'Third Quarter' " +
                                                " WHEN ZENRETIXTermCode = '7' THEN 'Fourth Quarter' " +
                                                " WHEN ZENRETIXTermCode = '8' THEN 'First Trimester' " +
                                                " WHEN ZENRETIXTermCode = '9' THEN 'Second Trimester' " +
                                                " WHEN ZENRETIXTermCode = '10' THEN 'Third Trimester' " +
                                                " WHEN ZENRETIXTermCode = '11' THEN 'First Hexamester' " +
                                                " WHEN ZENRETIXTermCode = '12' THEN 'Second Hexamester' " +
                                                " WHEN ZENRETIXTermCode = '13' THEN 'Third Hexamester' " +
                                                " WHEN ZENRETIXTermCode = '14' THEN 'Fourth Hexamester' " +
                                                " WHEN ZENRETIXTermCode = '15' THEN 'Fifth Hexamester' " +
                                                " WHEN ZENRETIXTermCode = '16' THEN 'Sixth Hexamester' " +
                                                " WHEN ZENRETIXTermCode = '17' THEN 'End of Year' " +
                                                " WHEN ZENRETIXTermCode = '35' THEN 'First Summer' " +
                                                "ELSE '' " +
                                            "END);";
            inOK = ExecuteChange("static_GradingTermCrosswalk", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.4.22.1

    #region V22.4.25.1

    /// <summary>
    /// Adds IsPrimaryTribalAffiliation to tribalAffiliation, right after TribalCode. It is NOT NULL
    /// default 0, so no existing affiliation is marked primary.
    /// </summary>
    private static bool DoUpdate_220425_1()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.04.25-1 -- New Field "Primary Tribal Affiliation" on Family Summary Tab.
        if (inOK)
        {
            chgText1 = "ALTER TABLE  ";
            chgText2 = " ADD COLUMN `IsPrimaryTribalAffiliation` tinyint(1) NOT NULL DEFAULT 0 AFTER `TribalCode`; ";
            inOK = ExecuteChange("tribalAffiliation", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.4.25.1

    #region V22.4.25.2

    /// <summary>
    /// Gives Static_AttendanceDropCodes_WI start and end year columns, then adds drop code 63. The
    /// two ALTERs must succeed before the INSERT, whose values depend on those columns.
    /// </summary>
    private static bool DoUpdate_220425_2()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.04.25-2 -- Attendance Drop Codes: CE Compassion Exit / Code: 63
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            // StartYearAsOfFall goes after DropCodeDesc and EndYearAsOfFall after it. This places
            // both year columns exactly where the positional INSERT below expects them.
            chgText2 = " ADD COLUMN `StartYearAsOfFall` smallint(6) default null AFTER `DropCodeDesc`;";
            inOK = ExecuteChange("Static_AttendanceDropCodes_WI", 1, chgText1, chgText2);
        }
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " ADD COLUMN `EndYearAsOfFall` smallint(6) default null AFTER `StartYearAsOfFall`;";
            inOK = ExecuteChange("Static_AttendanceDropCodes_WI", 1, chgText1, chgText2);
        }

        if (inOK)
        {
            chgText1 = "INSERT INTO ";
            // There is no column list, so the six values fill the table's columns in order. The
            // row is valid only with the year columns in place, giving a start year of 2022 and no
            // end year.
            chgText2 = " VALUES  (14, 63, 'CE', 'CE Compassion Exit.', 2022, null);";
            inOK = ExecuteChange("Static_AttendanceDropCodes_WI", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.4.25.2

    #region V22.4.25.3

    /// <summary>
    /// Closes drop code 60 by setting its EndYearAsOfFall to 2021. It needs the EndYearAsOfFall
    /// column added by DoUpdate_220425_2.
    /// </summary>
    private static bool DoUpdate_220425_3()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.04.25-3 -- Attendance Drop Codes: ACGR 
        if (inOK)
        {
            chgText1 = "UPDATE ";
            // A table without a DropCode 60 row updates nothing, and success still depends only on
            // ExecuteChange.
            chgText2 = " SET EndYearAsOfFall = 2021 WHERE DropCode = 60;";
            inOK = ExecuteChange("Static_AttendanceDropCodes_WI", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.4.25.3

    #region V22.4.25.4

    /// <summary>
    /// Ends the listed world-language section programs at 2022 and adds the new program codes
    /// starting in 2022.
    /// </summary>
    private static bool DoUpdate_220425_4()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.04.25-4 -- student Section Programs "World Language" by Friday morning. 
        if (inOK)
        {
            chgText1 = "UPDATE ";
            // The end year is set before the inserts. The new rows, which start in 2022 with no
            // end year, are therefore never caught by this WHERE clause.
            chgText2 = " SET EndYearAsOfFall = 2022 WHERE ProgramCode IN ('FLEX','FLES','IMMR','WL');";
            inOK = ExecuteChange("static_studentSectionPrograms_WI", 1, chgText1, chgText2);
        }

        if (inOK)
        {
            chgText1 = "INSERT INTO ";
            // Each tuple has five positional values. The table's columns must match that count and
            // order for the INSERT to succeed.
            chgText2 = "  VALUES " +
                                        " ('EXWL','WL','Exploratory World Language Program (EXWL)',2022,null), " +
                                        " ('ESWL','WL','Elementary School World Language Program(ESWL)',2022,null), " +
                                        " ('CBWL','WL','Content-Based World Language Program (CBWL)',2022,null), " +
                                        " ('DLTW-WL','WL','Two-Way Dual Language Education Program(DLTW-WL)',2022,null), " +
                                        " ('DLTW-HL','WL','Dual Language Education - Heritage Learners(DLDB-HL)',2022,null), " +
                                        " ('SLWL','WL','Secondary Level World Language Program(SLWL)',2022,null), " +
                                        " ('HLWL','WL','Heritage Learner World Language Program(HLWL)',2022,null), " +
                                        " ('AIWL','WL','American Indian Language Program(AIWL)',2022,null), " +
                                        " ('FWLS','WL','Facilitated World Language Study Program(FWLS)',2022,null); ";
            inOK = ExecuteChange("static_studentSectionPrograms_WI", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.4.25.4

    #region V22.4.25.5

    /// <summary>
    /// Adds list item 1826 to static_studentlistitems, but only for target years 2016 through 2021.
    /// </summary>
    private static bool DoUpdate_220425_5()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.04.25-5 -- Student List Index / role: Report / 'Program - Language Instruction Educational Service'
        if (gYearToApply > 2015 && gYearToApply < 2022)
        {
            if (inOK)
            {
                chgText1 = "INSERT INTO ";
                // The single value fills the table's column list in order, so this assumes a
                // one-column table or an insert that ExecuteChange builds to accept it.
                chgText2 = " VALUES (1826);";
                inOK = ExecuteChange("static_studentlistitems", 2, chgText1, chgText2);
            }
        }

        return inOK;
    }

    #endregion V22.4.25.5

    #region V22.4.25.6

    /// <summary>
    /// Updates the LIEP language-instruction-program lookup table. The steps are: add year columns,
    /// widen the code column, close the old ESL-CB entry, then insert the 2022 codes.
    /// </summary>
    private static bool DoUpdate_220425_6()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.04.25-6 -- LIEP Codes - Updates to static_programs_liep_languageInstructionProgram_ralvobex_WI
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " ADD COLUMN `StartYearAsOfFall` smallint(6) default null AFTER `LanguageInstructionProgramDescription`;";
            inOK = ExecuteChange("static_programs_liep_languageInstructionProgram_ralvobex_WI", 1, chgText1, chgText2);
        }
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " ADD COLUMN `EndYearAsOfFall` smallint(6) default null AFTER `StartYearAsOfFall`;";
            inOK = ExecuteChange("static_programs_liep_languageInstructionProgram_ralvobex_WI", 1, chgText1, chgText2);
        }
        if (inOK)
        {
            chgText1 = "ALTER TABLE  ";
            // Makes LanguageInstructionProgramCode varchar(20) NOT NULL. The longest inserted
            // code, 'ESL-INTSPED', is 11 characters, which fits.
            chgText2 = " MODIFY COLUMN `LanguageInstructionProgramCode` varchar(20) NOT NULL;";
            inOK = ExecuteChange("static_programs_liep_languageInstructionProgram_ralvobex_WI", 1, chgText1, chgText2);
        }
        if (inOK)
        {
            chgText1 = "UPDATE ";
            // This runs before the INSERT, which adds another 'ESL-CB' row starting in 2022.
            // Reversing the two steps would also give the new row an end year of 2021.
            chgText2 = " SET EndYearAsOfFall = 2021 WHERE LanguageInstructionProgramCode IN ('ESL-CB');";
            inOK = ExecuteChange("static_programs_liep_languageInstructionProgram_ralvobex_WI", 1, chgText1, chgText2);
        }

        if (inOK)
        {
            chgText1 = "INSERT INTO ";
            // There is no column list, so each four-value tuple must match the columns in order:
            // code, description, and the two year columns added above.
            chgText2 = " VALUES " +
                                        " ('BI-AIHL', 'American Indian Heritage Language Bilingual', 2022, null), " +
                                        "('BI-DLDB', 'Dual Language Education - Developmental Bilingual', 2022, null), " +
                                        "('BI-DLTW', 'Dual Language Education - Two-Way Bilingual', 2022, null), " +
                                        "('BI-HL', 'Heritage Language Bilingual', 2022, null), " +
                                        "('BI-INTSPED', 'Bilingual - Integrated SPED', 2022, null), " +
                                        "('BI-NEW', 'Newcomer Bilingual', 2022, null), " +
                                        "('BI-TBEE', 'Transitional Bilingual - Early Exit', 2022, null), " +
                                        "('BI-TBLE', 'Transitional Bilingual - Late Exit', 2022, null), " +
                                        "('ESL-INTSPED', 'ESL - Integrated SPED', 2022, null), " +
                                        "('ESL-CB', 'Content-Based ESL', 2022, null), " +
                                        "('ESL-INT', 'Integrated ESL', 2022, null), " +
                                        "('ESL-NEW', 'Newcomer ESL', 2022, null), " +
                                        "('ESL-SA', 'Stand-Alone ESL/ELD', 2022, null), " +
                                        "('ESL-SEI', 'Structured English Immersion (SEI)', 2022, null), " +
                                        "('ESL-SI', 'Sheltered ESL Instruction', 2022, null), " +
                                        "('MISS', 'No LIEP Available', 2022, null), " +
                                        "('OTHER', 'Other', 2022, null), " +
                                        "('REF', 'Caregiver Refusal', 2022, null);";
            inOK = ExecuteChange("static_programs_liep_languageInstructionProgram_ralvobex_WI", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.4.25.6

    #region V22.4.27.1

    /// <summary>
    /// Adds IsSendZipFile and ExportComment to Integrations in one ALTER. Existing rows get 0 and
    /// an empty string.
    /// </summary>
    private static bool DoUpdate_220427_1()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.04.27-1 -- Export zip and attach PDFs.
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " ADD COLUMN IsSendZipFile tinyint(1) not null default 0, ADD COLUMN ExportComment VarChar(30) not null default ''; ";
            inOK = ExecuteChange("Integrations", 2, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.4.27.1

    #region V22.4.28.1

    /// <summary>
    /// Adds year columns to the LIEP program-services lookup, closes LIEP1 through LIEP11 at 2021,
    /// and adds the new LIEPB, LIEPE and LIEPO codes for 2022.
    /// </summary>
    private static bool DoUpdate_220428_1()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.04.28-1 -- LIEP Codes - Updates to static_programs_liep_programServices_ralvobex_WI
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            // With no AFTER clause, StartYearAsOfFall is appended as the last column. The next
            // step then places EndYearAsOfFall after it, so both year columns end the table, as
            // the positional INSERT below needs.
            chgText2 = " ADD COLUMN `StartYearAsOfFall` smallint(6) default null;";
            inOK = ExecuteChange("static_programs_liep_programServices_ralvobex_WI", 1, chgText1, chgText2);
        }
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " ADD COLUMN `EndYearAsOfFall` smallint(6) default null AFTER `StartYearAsOfFall`;";
            inOK = ExecuteChange("static_programs_liep_programServices_ralvobex_WI", 1, chgText1, chgText2);
        }

        if (inOK)
        {
            chgText1 = "UPDATE  ";
            // The listed old codes do not overlap the inserted ones. The order relative to the
            // INSERT therefore only matters in that both need the year columns to exist.
            chgText2 = " SET EndYearAsOfFall = 2021 WHERE ProgramCode IN ('LIEP1','LIEP2','LIEP3','LIEP4','LIEP5','LIEP6','LIEP7','LIEP8','LIEP9','LIEP10','LIEP11');";
            inOK = ExecuteChange("static_programs_liep_programServices_ralvobex_WI", 1, chgText1, chgText2);
        }

        if (inOK)
        {
            chgText1 = "INSERT INTO ";
            // Five positional values per row: a code, a group label, a description, then a start
            // year of 2022 and a null end year.
            chgText2 = " VALUES " +
                                        " ( 'LIEPB1',  'LIEP-Bilingual',  'Dual Language Education - Two-Way Bilingual', 2022, null), " +
                                        "( 'LIEPB2',  'LIEP-Bilingual',  'Dual Language Education - Developmental Bilingual', 2022, null), " +
                                        "( 'LIEPB3',  'LIEP-Bilingual',  'Transitional Bilingual-Early Exit', 2022, null), " +
                                        "( 'LIEPB4',  'LIEP-Bilingual',  'Transitional Bilingual-Late Exit', 2022, null), " +
                                        "( 'LIEPB5',  'LIEP-Bilingual',  'American Indian Heritage Language Bilingual', 2022, null), " +
                                        "( 'LIEPB6',  'LIEP-Bilingual',  'Heritage Language Bilingual', 2022, null), " +
                                        "( 'LIEPB7',  'LIEP-Bilingual',  'Newcomer Bilingual', 2022, null), " +
                                        "( 'LIEPB8',  'LIEP-Bilingual',  'Bilingual- Integrated SPED', 2022, null), " +
                                        "( 'LIEPE1',  'LIEP-ESL',  'Content-Based ESL', 2022, null), " +
                                        "( 'LIEPE2',  'LIEP-ESL',  'Sheltered ESL Instruction', 2022, null), " +
                                        "( 'LIEPE3',  'LIEP-ESL',  'Integrated ESL', 2022, null), " +
                                        "( 'LIEPE4',  'LIEP-ESL',  'Newcomer ESL', 2022, null), " +
                                        "( 'LIEPE5',  'LIEP-ESL',  'Structured English Immersion (SEI)', 2022, null), " +
                                        "( 'LIEPE6',  'LIEP-ESL',  'Stand-Alone ESL/ELD', 2022, null), " +
                                        "( 'LIEPE7',  'LIEP-ESL',  'ESL- Integrated SPED', 2022, null), " +
                                        "( 'LIEPO',  'LIEP-OTHER',  'Other', 2022, null);";
            inOK = ExecuteChange("static_programs_liep_programServices_ralvobex_WI", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.4.28.1

    #region V22.4.28.2

    /// <summary>
    /// Adds InstructionLanguageISO to CourseSections after InstructionLanguage. Its default 'eng'
    /// is filled into every existing row, and later inserts that omit the column also get 'eng'.
    /// </summary>
    private static bool DoUpdate_220428_2()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.04.28-2 -- CourseSections.InstructionLanguageISO
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " ADD COLUMN `InstructionLanguageISO` varchar(10) DEFAULT 'eng' AFTER `InstructionLanguage`;";
            inOK = ExecuteChange("CourseSections", 4, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.4.28.2

    #region V22.5.02.1

    /// <summary>
    /// Adds a nullable Sced9Code column after Sced8Code in the course-code crosswalk table.
    /// Sced8Code must exist for the AFTER clause to work.
    /// </summary>
    private static bool DoUpdate_220502_1()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.05.02-1 -- static_RalvobexToCwcsCourseCodeCrosswalk.Sced9Code
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " ADD COLUMN `Sced9Code` varchar(10) DEFAULT NULL AFTER `Sced8Code`; ";
            inOK = ExecuteChange("static_RalvobexToCwcsCourseCodeCrosswalk", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.5.02.1

    #region V22.5.04.1

    /// <summary>
    /// Adds a GeneralComment TEXT column after Per09Comment in PeriodAttendance. It has no default,
    /// so existing rows hold NULL.
    /// </summary>
    private static bool DoUpdate_220504_1()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.05.04-1 -- Add a GeneralComment to PeriodAttendance
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " ADD COLUMN `GeneralComment` TEXT AFTER `Per09Comment`; ";
            inOK = ExecuteChange("PeriodAttendance", 4, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.5.04.1

    #region V22.5.04.2

    /// <summary>
    /// Adds IsStudentAdded to ScheduleGrades after CollegeCreditEarned. It is NOT NULL default 0,
    /// so existing grade rows read as not student-added.
    /// </summary>
    private static bool DoUpdate_220504_2()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.05.04-2 -- Add IsStudentAdded to ScheduleGrades
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " ADD COLUMN IsStudentAdded TinyInt(1) NOT NULL DEFAULT 0 AFTER CollegeCreditEarned;";
            inOK = ExecuteChange("ScheduleGrades", 2, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.5.04.2

    #region V22.5.04.3

    /// <summary>
    /// Adds seven SpecialEdHistory columns in a single ALTER. If that statement fails, none of them
    /// is added.
    /// </summary>
    private static bool DoUpdate_220504_3()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.05.04-5 -- Updates to SpecialEdHistory
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            // The ADD clauses are applied left to right. This lets later clauses use AFTER with
            // columns added earlier in the same statement, such as ConsentToEvaluationReceivedDate
            // and EvaluationCompleteIndicator. Reordering the clauses could make those AFTER
            // targets unknown.
            chgText2 = " ADD COLUMN `RecordType` varchar(20) DEFAULT '' AFTER `YearAsOfFall`, " +
                       " ADD COLUMN `ConsentToEvaluationReceivedDate` Date DEFAULT null AFTER `SpecialEdStatus`, " +
                       " ADD COLUMN `EligibilityDeterminationDate` Date DEFAULT null AFTER `ConsentToEvaluationReceivedDate`, " +
                       " ADD COLUMN `EvaluationCompleteIndicator` tinyint(1) DEFAULT 0 AFTER `IepEndDate`, " +
                       " ADD COLUMN `EvaluationDelayReasonDescriptor` varchar(10) DEFAULT '' AFTER `EvaluationStatus`, " +
                       " ADD COLUMN `EvaluationLateReason` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL AFTER `EvaluationDelayReasonDescriptor`, " +
                       " ADD COLUMN `IdeaIndicator` tinyint(1) DEFAULT 0 AFTER `EvaluationCompleteIndicator`; ";
            inOK = ExecuteChange("SpecialEdHistory", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.5.04.3

    #region V22.5.04.4

    /// <summary>
    /// Recreates the static_SpecialEdHistoryRecordTypes lookup by drop, create and insert. The DROP
    /// makes a rerun possible but discards any rows added since.
    /// </summary>
    private static bool DoUpdate_220504_4()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.05.04-7 -- New table static_SpecialEdHistoryRecordTypes
        if (inOK)
        {
            chgText1 = "DROP TABLE IF EXISTS ";
            chgText2 = ";";
            inOK = ExecuteChange("static_SpecialEdHistoryRecordTypes", 1, chgText1, chgText2);
        }
        if (inOK)
        {
            chgText1 = "CREATE TABLE ";
            // There is no primary key or unique index, so a repeated INSERT would store duplicate
            // codes.
            chgText2 = " ( `Code` varchar(10) NOT NULL,  `Description` varchar(75) NOT NULL,  `StartYearAsOfFall` smallint(6) default null," +
                "  `EndYearAsOfFall` smallint(6) default null" +
                "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            inOK = ExecuteChange("static_SpecialEdHistoryRecordTypes", 1, chgText1, chgText2);
        }
        if (inOK)
        {
            chgText1 = "INSERT INTO ";
            // The '' code row matches the default '' that DoUpdate_220504_3 gives
            // SpecialEdHistory.RecordType. SSEPA has no year limits, while SEORA and SSEPEA start
            // in 2022.
            chgText2 = " VALUES " +
                                        " ('','Not Specified', null, null), " +
                                        " ('SSEPA','SSEPA (service)', null, null), " +
                                        " ('SEORA','SEORA (responsibility)', 2022, null), " +
                                        " ('SSEPEA','SSEPEA (eligibility)', 2022, null); ";
            inOK = ExecuteChange("static_SpecialEdHistoryRecordTypes", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.5.04.4

    #region V22.5.04.5

    /// <summary>
    /// Adds ResponsibilityBeginDate to SpecialEdHistory, placed after
    /// InitialSpecialEducationEntryDate. It is a nullable date, so existing rows get NULL.
    /// </summary>
    private static bool DoUpdate_220504_5()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.05.04-6 -- New field for SpecialEdHistory
        if (inOK)
        {
            chgText1 = "ALTER TABLE ";
            chgText2 = " ADD COLUMN `ResponsibilityBeginDate` Date DEFAULT null AFTER `InitialSpecialEducationEntryDate`; ";
            inOK = ExecuteChange("SpecialEdHistory", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.5.04.5

    #region V22.5.11.1

    /// <summary>
    /// Recreates the special-education evaluation delay reason lookup with the same drop, create
    /// and insert sequence as the record-type table, including a '' 'Not Specified' row.
    /// </summary>
    private static bool DoUpdate_220511_1()
    {
        bool inOK = true;

        string chgText1 = "";
        string chgText2 = "";

        // 22.05.11-1 - New table for static_SpecialEdEvaluationDelayReasonDescriptors_RalvoBex_WI
        if (inOK)
        {
            chgText1 = "DROP TABLE IF EXISTS ";
            chgText2 = ";";
            inOK = ExecuteChange("static_SpecialEdEvaluationDelayReasonDescriptors_RalvoBex_WI", 1, chgText1, chgText2);
        }
        if (inOK)
        {
            chgText1 = "CREATE TABLE ";
            chgText2 = " ( `Code` varchar(10) NOT NULL,  `Description` varchar(75) NOT NULL,  `StartYearAsOfFall` smallint(6) default null," +
                "  `EndYearAsOfFall` smallint(6) default null" +
                "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            inOK = ExecuteChange("static_SpecialEdEvaluationDelayReasonDescriptors_RalvoBex_WI", 1, chgText1, chgText2);
        }
        if (inOK)
        {
            chgText1 = "INSERT INTO ";
            // The '' row matches the default '' given to
            // SpecialEdHistory.EvaluationDelayReasonDescriptor in DoUpdate_220504_3. None of the
            // four rows has year limits.
            chgText2 = " VALUES " +
                                        " ('','Not Specified', null, null), " +
                                        " ('T','Transfer', null, null), " +
                                        " ('C','Child Unavailable', null, null), " +
                                        " ('I','Initial SLD Eval', null, null); ";
            inOK = ExecuteChange("static_SpecialEdEvaluationDelayReasonDescriptors_RalvoBex_WI", 1, chgText1, chgText2);
        }

        return inOK;
    }

    #endregion V22.5.11.1

}
