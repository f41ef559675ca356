/*
 * Holds a run of schema and reference-data steps for a MySQL database. Each step is a private
 * static bool method that returns true only if every statement it tried succeeded. Most steps
 * build a statement in two halves, a leading verb such as UPDATE or CREATE TABLE and a trailing
 * clause, and pass both to ExecuteChange along with a table name; two steps instead import whole
 * script files through LoadFromFile. The methods read static state set elsewhere in the partial
 * class: gYearToApply gates many steps by school year, gMyConnection serves the license lookup and
 * logging, and gVersionBeingInstalled tags log entries. Several steps depend on earlier ones, such
 * as a table being created before it is loaded or updated, or a category row existing before its
 * items are inserted.
 */
using System;
using MySql.Data.MySqlClient;

public partial class SqlDatabaseVersionUpdates
{

    private static bool DoUpdate_230821_1()
    {
        // ReturnValue starts true and is checked again before each statement. The first
        // ExecuteChange that returns false skips every later step, and that false is what the
        // method returns.
        bool ReturnValue = true;
        // SQLCommand carries the verb and SQLStatement the rest. Neither names the table, which
        // ExecuteChange receives as its own argument, so the two strings only read as one
        // statement with the table name between them.
        string SQLCommand = "";
        string SQLStatement = "";


        if (ReturnValue)
        {
            // Deleting the four ids first keeps the INSERT below from colliding with rows left by
            // an earlier run, so a second run still ends with one copy of each id.
            SQLCommand = @"DELETE FROM ";
            SQLStatement = @" WHERE CategoryItemId IN (9032,9033,9034,9035); ";
            ReturnValue = ExecuteChange("static_studentlistcategoryitems", 1, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = @"INSERT INTO ";
            // The four rows are identical except for CategoryItemId and the State value, so each
            // of the four state codes gets its own copy of the same list item.
            SQLStatement = @" (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                @" (9032, 36, 'Disc Weapon Txt', 'discipline', 'disc_w.WeaponTypeDescription AS Disc_Weapon_Txt', 'disc_w.WeaponTypeDescription' , 'disc_w.WeaponTypeDescription' , 'IA', 0, 0), " +
                @" (9033, 36, 'Disc Weapon Txt', 'discipline', 'disc_w.WeaponTypeDescription AS Disc_Weapon_Txt', 'disc_w.WeaponTypeDescription' , 'disc_w.WeaponTypeDescription' , 'MN', 0, 0), " +
                @" (9034, 36, 'Disc Weapon Txt', 'discipline', 'disc_w.WeaponTypeDescription AS Disc_Weapon_Txt', 'disc_w.WeaponTypeDescription' , 'disc_w.WeaponTypeDescription' , 'WI', 0, 0), " + 
                @" (9035, 36, 'Disc Weapon Txt', 'discipline', 'disc_w.WeaponTypeDescription AS Disc_Weapon_Txt', 'disc_w.WeaponTypeDescription' , 'disc_w.WeaponTypeDescription' , 'XX', 0, 0); ";
            // If the DELETE above failed, this INSERT never runs and the method returns false.
            ReturnValue = ExecuteChange("static_studentlistcategoryitems", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_230821_2()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        // Runs only when the year being applied is 2023 or later. For earlier years nothing is
        // executed and the method returns true.
        if (gYearToApply >= 2023)
        {
            if (ReturnValue)
            {
                SQLCommand = $"DELETE FROM ";
                // Item 1424 is taken out before 9036 is put in. The INSERT has no column list, so
                // the single value 9036 has to match the table's column layout.
                SQLStatement = $" WHERE ItemId = 1424;";
                ReturnValue = ExecuteChange("static_studentlistitems", 2, SQLCommand, SQLStatement);
            }

            if (ReturnValue)
            {
                SQLCommand = $"INSERT INTO ";
                SQLStatement = $" VALUES (9036);";
                ReturnValue = ExecuteChange("static_studentlistitems", 2, SQLCommand, SQLStatement);
            }
        }
        return ReturnValue;
    }

    /// <summary>
    /// The name is set for 9031 through 9035, but the display column is split. 9031 reads from the
    /// RalvoBex descriptor, while 9032 to 9035 read from the disc_w alias.
    /// </summary>
    private static bool DoUpdate_230824_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";


        if (ReturnValue)
        {
            SQLCommand = @"UPDATE ";
            // 9031 is renamed together with the four rows that DoUpdate_230821_1 inserts, so all
            // five share one CategoryItemName.
            SQLStatement = @" SET CategoryItemName = 'Disc Weapon Txt' WHERE CategoryItemId IN (9031,9032,9033,9034,9035); ";
            ReturnValue = ExecuteChange("static_studentlistcategoryitems", 1, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = @"UPDATE ";
            // The two DisplayColumnName updates touch disjoint id sets, so their order does not
            // change the result.
            SQLStatement = @" SET DisplayColumnName = 'ralvobex_descr_weapon.description AS Disc_Weapon_Txt' WHERE CategoryItemId IN (9031); ";
            ReturnValue = ExecuteChange("static_studentlistcategoryitems", 1, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = @"UPDATE ";
            SQLStatement = @" SET DisplayColumnName = 'disc_w.WeaponTypeDescription AS Disc_Weapon_Txt' WHERE CategoryItemId IN (9032,9033,9034,9035); ";
            ReturnValue = ExecuteChange("static_studentlistcategoryitems", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_230829_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        // This is an equality test, not a lower bound. Only a 2023 run sets IsMcccEnabled to 0 for
        // VendorID 5; every other year leaves Integrations untouched.
        if (gYearToApply == 2023)
        {
            if (ReturnValue)
            {
                SQLCommand = $"UPDATE ";
                SQLStatement = $" SET IsMcccEnabled = 0 WHERE VendorID = 5;";
                ReturnValue = ExecuteChange("Integrations", 2, SQLCommand, SQLStatement);
            }
        }


        return ReturnValue;
    }

    private static bool DoUpdate_230829_2()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        // The license lookup uses the latest year found in the database, not gYearToApply. When
        // that lookup returns 0, the code falls back to 2022, so GetNuggetSpecs still receives a
        // year.
        short ActiveYearAsOfFall = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if(ActiveYearAsOfFall == 0) { ActiveYearAsOfFall = 2022; }
        // Only the first element of the returned array is read, and the second output of
        // GetNuggetSpecs is discarded.
        Lic_Specs_thread_safe.SchoolSpecsData[] mySpecs = Lic_Specs_thread_safe.GetNuggetSpecs(ActiveYearAsOfFall, out _, gMyConnection);

        // Both conditions must hold: the license state must equal "NE" and the year being applied
        // must be 2021 or earlier. For example, a 2022 run with that state changes nothing.
        if (mySpecs[0].lic_State == "NE" && gYearToApply <= 2021)
        {
            if (ReturnValue)
            {
                SQLCommand = $"UPDATE ";
                SQLStatement = $" SET IsEnabled = 0 WHERE VendorID = 5;";
                ReturnValue = ExecuteChange("Integrations", 2, SQLCommand, SQLStatement);
            }
        }

        return ReturnValue;
    }
    
    private static bool DoUpdate_230830_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        // This uses the same latest-year lookup and 2022 fallback as DoUpdate_230829_2. The state
        // check below reads the license data, while the branches inside it test gYearToApply.
        short ActiveYearAsOfFall = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (ActiveYearAsOfFall == 0) { ActiveYearAsOfFall = 2022; }
        Lic_Specs_thread_safe.SchoolSpecsData[] mySpecs = Lic_Specs_thread_safe.GetNuggetSpecs(ActiveYearAsOfFall, out _, gMyConnection);

        if (mySpecs[0].lic_State == "NE")
        {
            // Only 2022 and 2023 have branches, so any other year changes nothing even when the
            // state matches. Within each branch ApiUrl is written before OauthUrl, and a failure
            // on the first skips the second.
            if (gYearToApply == 2022)
            {
                if (ReturnValue)
                {
                    SQLCommand = $"UPDATE ";
                    // The WHERE matches on VendorName rather than VendorID, so every Integrations
                    // row with exactly that name receives the new value.
                    SQLStatement = $" SET ApiUrl = 'https://app-adviser-api-prod-2023.azurewebsites.net/data/v3/2023/' WHERE VendorName = 'WI RalvoBex'; ";
                    ReturnValue = ExecuteChange("Integrations", 2, SQLCommand, SQLStatement);
                }

                if (ReturnValue)
                {
                    SQLCommand = $"UPDATE ";
                    SQLStatement = $" SET OauthUrl = 'https://app-adviser-api-prod-2023.azurewebsites.net/' WHERE VendorName = 'WI RalvoBex'; ";
                    ReturnValue = ExecuteChange("Integrations", 2, SQLCommand, SQLStatement);
                }
            }

            // Each year branch writes its own pair of ApiUrl and OauthUrl values to the same row,
            // so the row ends up with whichever pair belongs to the year being applied.
            if (gYearToApply == 2023)
            {
                if (ReturnValue)
                {
                    SQLCommand = $"UPDATE ";
                    SQLStatement = $" SET ApiUrl = 'https://app-adviser-api-prod-2024.azurewebsites.net/data/v3/2024/' WHERE VendorName = 'WI RalvoBex'; ";
                    ReturnValue = ExecuteChange("Integrations", 2, SQLCommand, SQLStatement);
                }

                if (ReturnValue)
                {
                    SQLCommand = $"UPDATE ";
                    SQLStatement = $" SET OauthUrl = 'https://app-adviser-api-prod-2024.azurewebsites.net/' WHERE VendorName = 'WI RalvoBex'; ";
                    ReturnValue = ExecuteChange("Integrations", 2, SQLCommand, SQLStatement);
                }
            }
        }

        return ReturnValue;
    }
    
    private static bool DoUpdate_230907_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        // For 2023 and later, item 325 is removed from static_studentlistitems; earlier years keep
        // it.
        if (gYearToApply >= 2023)
        {
            if (ReturnValue)
            {
                SQLCommand = $"DELETE FROM ";
                SQLStatement = $" WHERE ItemId = 325;";
                ReturnValue = ExecuteChange("static_studentlistitems", 2, SQLCommand, SQLStatement);
            }
        }
        return ReturnValue;
    }

    #region Version 23.09.12

    private static bool DoUpdate_230912_2()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = @"CREATE TABLE ";
            // The table is created with no primary key or index, so nothing prevents duplicate
            // OpeID rows. DoUpdate_231018_1 later updates rows by OpeID and changes every match.
            SQLStatement = @" ( YearAsOfSpring smallint(6) NOT NULL DEFAULT '0', " +
                                @" OpeID varchar(20) NOT NULL, " +
                                @" InstitutionName varchar(100) NOT NULL, " +
                                @" InstitutionCity varchar(30) NOT NULL, " +
                                @" GroupName varchar(50) NOT NULL, " +
                                @" Website varchar(50) NOT NULL, " +
                                @" Tier INT(2) NOT NULL); ";
            ReturnValue = ExecuteChange("static_MN_DAM_PostSecondaryInstitutions", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_230912_3()
    {
        bool ReturnValue = true;

        if (ReturnValue)
        {
            // LoadFromFile runs the named script file, and its result becomes the method's return
            // value.
            ReturnValue = LoadFromFile("PostSecondaries_DAM.sql");
            // The log entry is written right after the load whatever LoadFromFile returned. Its
            // text names the table that DoUpdate_230912_2 creates, so that step has to have run
            // before this import.
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("PostSecondaries_DAM.sql imported into static_MN_DAM_PostSecondaryInstitutions", gVersionBeingInstalled, gMyConnection.Database);
        }

        return ReturnValue;
    }

    #endregion

    #region Version 23.09.27
    private static bool DoUpdate_230927_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = @"CREATE TABLE ";
            // BookmarkID is a signed smallint, so it tops out at 32767. The AUTO_INCREMENT=8 table
            // option makes the first generated id 8 rather than 1. UserAutoSequenceID defaults to
            // 0, and SortNum, Icon, PageTitle and PageURL may be NULL.
            SQLStatement = @" ( BookmarkID smallint(6) NOT NULL AUTO_INCREMENT,  " +
                                @" UserAutoSequenceID smallint(6) NOT NULL DEFAULT '0',  " +
                                @" SortNum smallint(6) DEFAULT NULL, " +
                                @" Icon blob, " +
                                @" PageTitle text, " +
                                @" PageURL text, " +
                                @" PRIMARY KEY (BookmarkID) ) ENGINE=InnoDB AUTO_INCREMENT=8 DEFAULT CHARSET=utf8;";
            ReturnValue = ExecuteChange("Community_Message_Center_User_Bookmarks", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_230927_2()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = @"CREATE TABLE ";
            // AppID is an unsigned tinyint primary key, so ids run from 0 to 255 with one settings
            // row each. The Min columns default to a length of 4 and zero of each character class.
            // UpdateDate has no default, so every insert must supply it.
            SQLStatement = @" ( `AppID` tinyint(3) unsigned NOT NULL," +
                                @" `MinPasswordLength` tinyint(3) unsigned NOT NULL DEFAULT '4'," +
                                @" `MinNumericCharacters` tinyint(3) unsigned NOT NULL DEFAULT '0'," +
                                @" `MinSymbolCharacters` tinyint(3) unsigned NOT NULL DEFAULT '0'," +
                                @" `MinUpperCaseCharacters` tinyint(3) unsigned NOT NULL DEFAULT '0'," +
                                @" `MinLowerCaseCharacters` tinyint(3) unsigned NOT NULL DEFAULT '0'," +
                                @" `UpdateDate` datetime NOT NULL," +
                                @" PRIMARY KEY(`AppID`)" +
                                @" ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
            ReturnValue = ExecuteChange("community_message_center_application_security", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 23.10.03
    private static bool DoUpdate_231003_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = @"CREATE TABLE ";
            // FileToken has a plain, non-unique index named Index. Lookups by token are indexed,
            // but two uploads may share a token; FileUploadID is the only unique key. The whole
            // table uses utf8mb4 with a unicode collation.
            SQLStatement = @" ( `FileUploadID` int(11) NOT NULL AUTO_INCREMENT," +
                                @" `FileToken` varchar(25) COLLATE utf8mb4_unicode_ci NOT NULL," +
                                @" `FileName` varchar(100) COLLATE utf8mb4_unicode_ci DEFAULT NULL," +
                                @" `FileType` varchar(100) COLLATE utf8mb4_unicode_ci DEFAULT NULL," +
                                @" `FileContent` longblob," +
                                @" `UpdateUserName` varchar(33)COLLATE utf8mb4_unicode_ci NOT NULL," +
                                @" `UpdateDate` datetime NOT NULL," +
                                @" PRIMARY KEY(`FileUploadID`) USING BTREE," +
                                @" KEY `Index` (`FileToken`) " +
                                @" ) ENGINE = InnoDB AUTO_INCREMENT = 1 DEFAULT CHARSET = utf8mb4 COLLATE = utf8mb4_unicode_ci; ";
            ReturnValue = ExecuteChange("community_message_center_uploadedfiles", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 23.10.10
    private static bool DoUpdate_231010_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $"UPDATE ";
            // The existing CTE row is closed at 2020 before the new row is added. If the INSERT
            // ran first, this WHERE would also match the new row and set its EndYearAsOfFall to
            // 2020.
            SQLStatement = $" SET EndYearAsOfFall = 2020 WHERE ProgramCode IN ('CTE');";
            ReturnValue = ExecuteChange("static_programs_ralvobex", 1, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = $"INSERT INTO ";
            // No column list is given, so the six values must follow the table's own column order.
            SQLStatement = $@" VALUES  ( 'CTE', 2021, null, 'Career and Technical Education', 'Career and Technical Education', 'Career and Technical Education'); ";
            ReturnValue = ExecuteChange("static_programs_ralvobex", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_231012_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = @"CREATE TABLE ";
            // This table also has no primary key. All eight columns are NOT NULL, and the ids are
            // stored as width-limited text, for example DistrictNumber up to 4 characters and
            // ACT_ID up to 6, so leading zeros are kept.
            SQLStatement = @" ( YearAsOfSpring smallint(6) NOT NULL DEFAULT '0', " +
                                @" OrganizationName varchar(100) NOT NULL, " +
                                @" DistrictNumber varchar(4) NOT NULL, " +
                                @" DistrictType varchar(2) NOT NULL, " +
                                @" SchoolNumber varchar(3) NOT NULL, " +
                                @" MDE_Org_Number varchar(11) NOT NULL, " +
                                @" NCES_ID varchar(12) NOT NULL, " +
                                @" ACT_ID varchar(6) NOT NULL); ";
            ReturnValue = ExecuteChange("static_MN_DAM_School_ACT_Ids", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_231012_2()
    {
        bool ReturnValue = true;

        if (ReturnValue)
        {
            // This follows the same pattern as DoUpdate_230912_3. The load result is returned, and
            // a log line naming the table from DoUpdate_231012_1 is written either way.
            ReturnValue = LoadFromFile("ACT_Ids_DAM.sql");
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("ACT_Ids_DAM.sql imported into static_MN_DAM_School_ACT_Ids", gVersionBeingInstalled, gMyConnection.Database);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 23.10.16
    private static bool DoUpdate_231016_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = @"CREATE TABLE ";
            // The four-column primary key allows one row per combination of MessageType,
            // MessageID, SenderType and RecipientID. Inserting the same recipient twice for one
            // message and sender type fails on the key.
            SQLStatement = @" ( MessageType int(2) unsigned NOT NULL, " +
                                @" MessageID int(10) unsigned NOT NULL, " +
                                @" SenderType varchar(2) NOT NULL, " +
                                @" RecipientID int(11) NOT NULL, " +
                                @" PRIMARY KEY(`MessageType`,`MessageID`,`SenderType`,`RecipientID`) " +
                                @" ) ENGINE = InnoDB DEFAULT CHARSET = latin1;";
            ReturnValue = ExecuteChange("community_message_center_recipients", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 23.10.18
    private static bool DoUpdate_231018_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $"UPDATE ";
            // Each UPDATE targets one OpeID in the table loaded by DoUpdate_230912_3. An OpeID
            // with no matching row changes nothing, and because the table has no key, every row
            // sharing that OpeID gets the new Tier.
            SQLStatement = $" SET Tier = 3 WHERE OpeID = '01037400';";
            ReturnValue = ExecuteChange("static_MN_DAM_PostSecondaryInstitutions", 1, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = $"UPDATE ";
            SQLStatement = $" SET Tier = 5 WHERE OpeID = '00233400';";
            ReturnValue = ExecuteChange("static_MN_DAM_PostSecondaryInstitutions", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 23.10.31
    private static bool DoUpdate_231031_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = @"INSERT INTO ";
            // The column list pins each value to its column. Both year bounds are NULL, so no
            // start or end year is stored for test code 10100043.
            SQLStatement = @" (TestID, CategoryNumber, TestName, Description, IsGradStatus, TestType, TestGroup, RecordType, ScoreType, SubjectArea, StartYearAsOfFall, EndYearAsOfFall) VALUES " +
                @" (10100043, 3, 'AP - Computer Science Principles', '', 0, NULL, 'AP', 0, NULL, 'S', NULL, NULL); ";
            ReturnValue = ExecuteChange("Static_TestCodes", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 23.11.01
    private static bool DoUpdate_231101_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $"INSERT INTO  ";
            // There are twelve values and no column list, so they must match the table's column
            // order exactly; empty strings fill the text columns left blank.
            SQLStatement = $@" VALUES ('COVID-19', 'Pfizer COVID-19 (5-11Y)', 'SARS-COV-2 (COVID-19) vaccine, mRNA, spike protein, LNP, preservative free, 10 mcg/0.2 mL dose, tris-sucrose formulation', 'Pfizer COVID-19 (5-11Y)',218,91307,'','',57,4,'',''); ";
            ReturnValue = ExecuteChange("static_vaccine_codes_WIR2", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 23.11.02
    private static bool DoUpdate_231102_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $"ALTER TABLE ";
            // Both columns are added without an AFTER clause, so MySQL appends them at the end of
            // the table. The INSERT below relies on that, because the last two values in each of
            // its rows fill these columns.
            SQLStatement = $" ADD COLUMN StartYearAsOfFall smallint(6) default null, ADD COLUMN EndYearAsOfFall smallint(6) default null;";
            ReturnValue = ExecuteChange("static_earlyeducationprogramtype_mn", 1, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = $"ALTER TABLE ";
            // Dropping the primary key lets rows repeat the old key values. DoUpdate_231107_1
            // later deletes by ProgramCode together with StartYearAsOfFall, which singles out one
            // row among several with the same code.
            SQLStatement = $" DROP PRIMARY KEY; ";
            ReturnValue = ExecuteChange("static_earlyeducationprogramtype_mn", 1, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = $"UPDATE ";
            // This UPDATE runs before the INSERT so the new rows keep a NULL EndYearAsOfFall. In
            // the other order, every inserted code, none of which is 'K', would also be closed at
            // 2022.
            SQLStatement = $" SET EndYearAsOfFall = 2022 WHERE ProgramCode != 'K';";
            ReturnValue = ExecuteChange("static_earlyeducationprogramtype_mn", 1, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = $"INSERT INTO ";
            // Each of the four rows opens a program at 2023 with no end year; for example, 'VPK'
            // lands with 2023 and NULL in the two appended columns.
            SQLStatement = $@" VALUES  ('ECFE', 'Early Education - Early Childhood Family Education', 'EE-ECFE', 'EE-ECFE', 2023, NULL),  ('SR', 'Early Education - School Readiness', 'EE-SR', 'EE-SR', 2023, NULL),  ('ECSE', 'Early Childhood Special Education', 'EE-ECSE', 'EE-ECSE', 2023, null),  ('VPK', 'Voluntary Pre-Kindergarten', 'EE-VPK', 'EE-VPK', 2023, null); ";
            ReturnValue = ExecuteChange("static_earlyeducationprogramtype_mn", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 23.11.03
    private static bool DoUpdate_231103_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            // The new column is placed after IsDeleted, so the ALTER fails if
            // Community_Message_Center_Groups has no IsDeleted column.
            SQLStatement = $@" ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `IsDeleted`; ";
            ReturnValue = ExecuteChange("Community_Message_Center_Groups", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 23.11.06
    private static bool DoUpdate_231106_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            // Existing call-log rows get Attempts 0 from the default, and the column is placed
            // after message_ID.
            SQLStatement = $@" ADD COLUMN `Attempts` int(10) unsigned DEFAULT '0' AFTER `message_ID`; ";
            ReturnValue = ExecuteChange("community_message_center_phone_call_log", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_231106_2()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            // The same ZENRETIXUserID column, with the same type and position after jmcuser, is
            // added to three tables by DoUpdate_231106_2, _3 and _6. Each ALTER needs a jmcuser
            // column in its target table.
            SQLStatement = $@" ADD COLUMN `ZENRETIXUserID` int(11) NOT NULL AFTER `jmcuser`; ";
            ReturnValue = ExecuteChange("community_message_center_queue", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_231106_3()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            SQLStatement = $@" ADD COLUMN `ZENRETIXUserID` int(11) NOT NULL AFTER `jmcuser`; ";
            ReturnValue = ExecuteChange("community_message_center_messages", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_231106_4()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            // ResultEmailDateSent is nullable with a NULL default, so existing rows read NULL
            // until a value is written. DoUpdate_231106_5 adds the same column to the email
            // message table.
            SQLStatement = $@" ADD COLUMN `ResultEmailDateSent` DATETIME DEFAULT NULL AFTER `SendLocation`; ";
            ReturnValue = ExecuteChange("community_message_center_messages", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_231106_5()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            // This is the same column definition as DoUpdate_231106_4, so both message tables need
            // a SendLocation column to place it after.
            SQLStatement = $@" ADD COLUMN `ResultEmailDateSent` DATETIME DEFAULT NULL AFTER `SendLocation`; ";
            ReturnValue = ExecuteChange("community_message_center_email_messages", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_231106_6()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            SQLStatement = $@" ADD COLUMN `ZENRETIXUserID` int(11) NOT NULL AFTER `jmcuser`; ";
            ReturnValue = ExecuteChange("community_message_center_email_messages", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 23.11.07
    private static bool DoUpdate_231107_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $"DELETE FROM ";
            // Only the 'EI' row that starts in 2023 is deleted. Any older 'EI' row stays, and the
            // next UPDATE closes it at 2022.
            SQLStatement = $" WHERE ProgramCode = 'EI' AND StartYearAsOfFall = 2023;";
            ReturnValue = ExecuteChange("static_earlyeducationprogramtype_mn", 1, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = $"UPDATE ";
            // 'K' is now added to the codes closed at 2022, since DoUpdate_231102_1 skipped it
            // with ProgramCode != 'K'. Existing rows for the other three codes already held 2022
            // and are set to the same value again.
            SQLStatement = $" SET EndYearAsOfFall = 2022 WHERE ProgramCode IN ('K','HS','EHS','EI');";
            ReturnValue = ExecuteChange("static_earlyeducationprogramtype_mn", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_231107_2()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $"DELETE FROM ";
            // Removes 2023 rows for the four codes that now end at 2022; rows for other years
            // stay.
            SQLStatement = $" WHERE ProgramCode IN ('K','EI','EHS','HS') AND YearAsOfFall = 2023;";
            ReturnValue = ExecuteChange("CourseEarlyEducationPrograms_MN", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 23.11.14
    private static bool DoUpdate_231114_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $"CREATE TABLE  ";
            // The status table has to exist before its rows go in. Its MessageStatusID values are
            // inserted explicitly as 1 to 6 rather than left to auto_increment.
            SQLStatement = $" ( `MessageStatusID` smallint(6) NOT NULL auto_increment,  `MessageStatusDescription` varchar(255) NOT NULL,   PRIMARY KEY(`MessageStatusID`)  ) ENGINE = InnoDB DEFAULT CHARSET = latin1;";
            ReturnValue = ExecuteChange("static_community_message_center_message_statuses", 1, SQLCommand, SQLStatement);
        }
        
        if (ReturnValue)
        {
            SQLCommand = $"INSERT INTO ";
            SQLStatement = $@" VALUES  (1, 'Scheduled'), (2, '1st Attempts In Progress'), (3, '2nd Attempts In Progress'), (4, '3rd Attempts In Progress'), (5, 'Completed'), (6, 'Stopped');";
            ReturnValue = ExecuteChange("static_community_message_center_message_statuses", 1, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            // DEFAULT 1 puts every existing message at status 1, which the lookup rows above pair
            // with 'Scheduled'. No foreign key ties this column to the status table.
            SQLStatement = $@" ADD COLUMN `MessageStatus` SMALLINT(6) NOT NULL DEFAULT 1 AFTER `SendLocation`; ";
            ReturnValue = ExecuteChange("community_message_center_messages", 1, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            // This column is placed AFTER MessageStatus, so it must be added second; the same
            // two-step order is repeated for the email message table below.
            SQLStatement = $@" ADD COLUMN `MessageStatusUpdateDate` DATETIME NOT NULL AFTER `MessageStatus`; ";
            ReturnValue = ExecuteChange("community_message_center_messages", 1, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            SQLStatement = $@" ADD COLUMN `MessageStatus` SMALLINT(6) NOT NULL DEFAULT 1 AFTER `SendLocation`; ";
            ReturnValue = ExecuteChange("community_message_center_email_messages", 1, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            SQLStatement = $@" ADD COLUMN `MessageStatusUpdateDate` DATETIME NOT NULL AFTER `MessageStatus`; ";
            ReturnValue = ExecuteChange("community_message_center_email_messages", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_231114_2()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = @"INSERT INTO ";
            // Category 57 has to exist before DoUpdate_231114_3 inserts its eight items with
            // CategoryID 57.
            SQLStatement = @" (CategoryID, CategoryName, State) VALUES " +
                @" (57, 'Residency Status History', 'WI'); ";
            ReturnValue = ExecuteChange("static_studentlistcategory", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_231114_3()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = @"INSERT INTO ";
            // No column list is given, so each row's ten values must follow the table's column
            // order. In the two date rows, the backslash-escaped quotes reach MySQL as \', which
            // it reads as a quote inside the string literal, and Date_Format with '%m/%d/%Y'
            // renders the dates as two-digit month and day with a four-digit year.
            SQLStatement = @" VALUES " +
                @" (5500, 57, 'Residency Status Cd', 'residencyStatusHistory', 'rsh.zenretixResidencyStatus AS ResHist_StatusCd', 'rsh.zenretixResidencyStatus', 'rsh.zenretixResidencyStatus', 'WI', 0, 0), " +
                @" (5501, 57, 'Residency Status Descriptor Cd', 'residencyStatusHistory', 'rsh_cdm.ralvobex_codeValue AS ResHist_StatusDescriptorCd', 'rsh_cdm.ralvobex_codeValue', 'rsh_cdm.ralvobex_codeValue', 'WI', 0, 0), " +
                @" (5502, 57, 'Residency Status Descriptor Name', 'residencyStatusHistory', 'ralvobexDescriptorResidency.description AS ResHist_StatusDescriptorName', 'ralvobexDescriptorResidency.description', 'ralvobexDescriptorResidency.description', 'WI', 0, 0), " +
                @" (5503, 57, 'Residency Status Name', 'residencyStatusHistory', 'rsh_cdm.zenretix_CodeName AS ResHist_StatusName', 'rsh_cdm.zenretix_CodeName', 'rsh_cdm.zenretix_CodeName', 'WI', 0, 0), " +
                @" (5504, 57, 'Residency Begin Date', 'residencyStatusHistory', 'Date_Format(rsh.BeginDate, \'%m/%d/%Y\') AS ResHist_BeginDate', 'rsh.BeginDate', 'rsh.BeginDate', 'WI', 0, 1), " +
                @" (5505, 57, 'Residency End Date', 'residencyStatusHistory', 'Date_Format(rsh.EndDate, \'%m/%d/%Y\') AS ResHist_EndDate', 'rsh.EndDate', 'rsh.EndDate', 'WI', 0, 1), " +
                @" (5506, 57, 'Residency Res Ed Org ID', 'residencyStatusHistory', 'rsh.ResidentEducationOrganization AS ResHist_ResEdOrgID', 'rsh.ResidentEducationOrganization', 'rsh.ResidentEducationOrganization', 'WI', 0, 0), " +
                @" (5507, 57, 'Residency Res Ed Org Name', 'residencyStatusHistory', 'rsh_lea.NameOfInstitution AS ResHist_ResEdOrgName', 'rsh_lea.NameOfInstitution', 'rsh_lea.NameOfInstitution', 'WI', 0, 0); ";
            ReturnValue = ExecuteChange("static_studentlistcategoryitems", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_231114_4()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        // From 2023 on, seven of the eight new items are added to static_studentlistitems; 5502 is
        // not in the list.
        if (gYearToApply >= 2023)
        {
            if (ReturnValue)
            {
                SQLCommand = $"INSERT INTO ";
                SQLStatement = $" VALUES (5500),(5501),(5503),(5504),(5505),(5506),(5507);";
                ReturnValue = ExecuteChange("static_studentlistitems", 2, SQLCommand, SQLStatement);
            }
        }
        return ReturnValue;
    }
    #endregion

    #region Version 23.11.21
    private static bool DoUpdate_231121_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            SQLStatement = $@" ADD COLUMN `IsWorldLanguage` tinyint(1) DEFAULT 0 AFTER `IsCareerTechnical`; ";
            ReturnValue = ExecuteChange("static_RalvobexToCwcsCourseCodeCrosswalk", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 23.12.04
    private static bool DoUpdate_231204_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            // Default 1 means every existing student row starts with IsDirectAdmissions set. The
            // display item from DoUpdate_231204_2 still shows 'N' unless the student is also in
            // grade 12.
            SQLStatement = $@" ADD COLUMN IsDirectAdmissions tinyint(1) DEFAULT 1 AFTER IsInHonorRoll;";
            ReturnValue = ExecuteChange("Students", 2, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_231204_2()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = @"INSERT INTO ";
            // The CASE shows 'Y' only when IsDirectAdmissions is 1 and Grade is 12. For example, a
            // grade 11 student with the flag set shows 'N', while filtering and ordering use the
            // raw flag.
            SQLStatement = @" (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                @" (63, 1, 'In Direct Admissions', 'students', '(CASE WHEN s.IsDirectAdmissions = 1 AND s.Grade = 12 THEN \'Y\' ELSE \'N\' END) AS DirectAdmiss', 's.IsDirectAdmissions', 's.IsDirectAdmissions', 'MN', 1, 0); ";
            ReturnValue = ExecuteChange("static_studentlistcategoryitems", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_231204_3()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        // Item 63 from DoUpdate_231204_2 is added to static_studentlistitems only for 2023 and
        // later.
        if (gYearToApply >= 2023)
        {
            if (ReturnValue)
            {
                SQLCommand = $"INSERT INTO ";
                SQLStatement = $" VALUES (63);";
                ReturnValue = ExecuteChange("static_studentlistitems", 2, SQLCommand, SQLStatement);
            }
        }

        return ReturnValue;
    }
    #endregion

    #region Version 23.12.08
    private static bool DoUpdate_231208_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            // Both columns are nullable dates, so existing staff rows read NULL.
            SQLStatement = $@" ADD COLUMN `HireOrReturnFromLeaveDate` DATE DEFAULT NULL AFTER BirthDate;";
            ReturnValue = ExecuteChange("Staff_Licensed", 4, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            // This column is placed AFTER HireOrReturnFromLeaveDate, so the ALTER above must
            // succeed first.
            SQLStatement = $@" ADD COLUMN `TerminationOrLeaveEffectiveDate` DATE DEFAULT NULL AFTER HireOrReturnFromLeaveDate;";
            ReturnValue = ExecuteChange("Staff_Licensed", 4, SQLCommand, SQLStatement);
        }
        return ReturnValue;
    }
    #endregion

    #region Version 23.12.11
    private static bool DoUpdate_231211_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = @"CREATE TABLE ";
            // BuildingID auto-increments from 1 within a signed smallint, which caps the table at
            // 32767 ids. The logo is a nullable longblob.
            SQLStatement = @" ( BuildingID smallint(6) NOT NULL AUTO_INCREMENT, " +
                                @" BuildingLogo longblob, " +
                                @" PRIMARY KEY (BuildingID) ) ENGINE=InnoDB AUTO_INCREMENT=1 DEFAULT CHARSET=utf8mb4;";
            ReturnValue = ExecuteChange("Community_Message_Center_Admin_Settings", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 23.12.29
    private static bool DoUpdate_231229_1()
    {
        bool ReturnValue = true;

        short ActiveYearAsOfFall = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (ActiveYearAsOfFall == 0) { ActiveYearAsOfFall = 2022; }
        Lic_Specs_thread_safe.SchoolSpecsData[] mySpecs = Lic_Specs_thread_safe.GetNuggetSpecs(ActiveYearAsOfFall, out _, gMyConnection);
        string licState = mySpecs[0].lic_State;

        // Only a 2023 run inserts anything. The license state is still looked up on every run,
        // with the same 2022 fallback as the other steps.
        if (gYearToApply == 2023)
        {
            if (ReturnValue)
            {
                // gYearToApply % 100 and the following year % 100 are each padded to two digits
                // and joined. For example, 2023 gives 23 and 24, producing "2324".
                string school_year_entered = $@"{string.Format("{0:00}{1:00}", gYearToApply % 100, ((gYearToApply + 1) % 100))}";
                // InsertDAMIntegrationIfNotAlreadyThere receives the connection, the license state
                // and the four-character year code, and its result becomes the return value.
                ReturnValue = InsertDAMIntegrationIfNotAlreadyThere(gMyConnection, licState, school_year_entered);
            }
        }

        return ReturnValue;
    }
    #endregion

    #region Version 24.01.05
    private static bool DoUpdate_240105_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            // With no AFTER clause, TimeZoneValue is appended last. Existing rows take '-06:00',
            // which fills CHAR(6) exactly.
            SQLStatement = $@" ADD COLUMN TimeZoneValue CHAR(6) NOT NULL DEFAULT '-06:00';";
            ReturnValue = ExecuteChange("SysInfo_AdminInfo", 4, SQLCommand, SQLStatement);
        }

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            // This column is placed after TimeZoneValue, so it depends on the first ALTER.
            // Existing rows get 'Central Standard Time'.
            SQLStatement = $@" ADD COLUMN TimeZoneText VARCHAR(45) NOT NULL DEFAULT 'Central Standard Time' AFTER TimeZoneValue;";
            ReturnValue = ExecuteChange("SysInfo_AdminInfo", 4, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 24.01.16
    private static bool DoUpdate_240116_2()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            // MODIFY redefines the whole column as NOT NULL with default ''. Existing values
            // longer than eight characters, or NULLs, do not fit the new definition, so depending
            // on the server's SQL mode the ALTER can fail or change those values.
            SQLStatement = $@" MODIFY COLUMN CollegeCode Varchar(8) NOT NULL DEFAULT '';";
            ReturnValue = ExecuteChange("Courses", 4, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

    #region Version 24.01.19
    private static bool DoUpdate_240119_1()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            // Unlike the three log tables in DoUpdate_240119_2 to _4, this NOT NULL column is
            // given no DEFAULT.
            SQLStatement = $@" ADD COLUMN `MessageGroupID` INT(10) UNSIGNED NOT NULL AFTER `message_ID`; ";
            ReturnValue = ExecuteChange("community_message_center_queue", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_240119_2()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            SQLStatement = $@" ADD COLUMN `MessageGroupID` INT(10) UNSIGNED NOT NULL DEFAULT '0' AFTER `message_ID`; ";
            // Existing rows get MessageGroupID 0, and each of the three log tables needs a
            // message_ID column for the AFTER clause.
            ReturnValue = ExecuteChange("community_message_center_phone_sms_log", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }

    private static bool DoUpdate_240119_3()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            SQLStatement = $@" ADD COLUMN `MessageGroupID` INT(10) UNSIGNED NOT NULL DEFAULT '0' AFTER `message_ID`; ";
            ReturnValue = ExecuteChange("community_message_center_email_log", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    private static bool DoUpdate_240119_4()
    {
        bool ReturnValue = true;
        string SQLCommand = "";
        string SQLStatement = "";

        if (ReturnValue)
        {
            SQLCommand = $@"ALTER TABLE ";
            SQLStatement = $@" ADD COLUMN `MessageGroupID` INT(10) UNSIGNED NOT NULL DEFAULT '0' AFTER `message_ID`; ";
            // DoUpdate_231106_1 already placed Attempts after message_ID in this table, so adding
            // MessageGroupID after message_ID puts it between the two.
            ReturnValue = ExecuteChange("community_message_center_phone_call_log", 1, SQLCommand, SQLStatement);
        }

        return ReturnValue;
    }
    #endregion

}
