/*
 * Applies a run of dated schema and reference-data changes to a MySQL database, one private static
 * step method per change, each returning a bool to its caller. Every method starts with bError set
 * to true and builds each SQL statement as a prefix plus a body. It hands both, with a table name
 * and a numeric type argument, to ExecuteChange and stores the result back into bError. Each later
 * step is guarded by bError, so the first false result skips what follows and is what the method
 * returns. Some steps depend on earlier ones having run, such as DoUpdate_230131_2 copying a
 * description set by DoUpdate_221220_1 and DoUpdate_230206_1 filling the table DoUpdate_230203_1
 * rebuilds. Others run only for certain values of gYearToApply or of the licensed state.
 */
using System;
using System.Linq;
using MySql.Data.MySqlClient;

public partial class SqlDatabaseVersionUpdates
{

    #region 13000_oneroster11 -> 12000_oneroster11
    /// <summary>
    /// Adds 39 AVANT STAMP test codes to Static_TestCodes in a single multi-row INSERT: ids
    /// 99991101 to 99991114 for the 4S languages and 99991151 to 99991175 for the WS languages, all
    /// in category 137.
    /// </summary>
    private static bool DoUpdate_221216_1()
    {
        // Despite its name, bError holds success: it starts true so the first guarded block runs,
        // and a false value from ExecuteChange is what stops the method.
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "INSERT INTO ";
            // The body starts with the column list, so the table name passed to ExecuteChange has
            // to fall between "INSERT INTO " and this text. The C# sequence \\' becomes \' in the
            // SQL, which MySQL reads as an escaped quote, so the last row stores the name Yup'ik.
            sSql = " (TestID, CategoryNumber, TestName, Description, IsGradStatus, TestType, TestGroup, SubjectArea, RecordType, ScoreType) VALUES " +
                    " (99991101, 137, 'AVANT STAMP 4S - Arabic', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991102, 137, 'AVANT STAMP 4S - English', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991103, 137, 'AVANT STAMP 4S - French', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991104, 137, 'AVANT STAMP 4S - German', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991105, 137, 'AVANT STAMP 4S - Hebrew', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991106, 137, 'AVANT STAMP 4S - Hindi', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991107, 137, 'AVANT STAMP 4S - Italian', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991108, 137, 'AVANT STAMP 4S - Japanese', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991109, 137, 'AVANT STAMP 4S - Korean', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991110, 137, 'AVANT STAMP 4S - Mandarin', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991111, 137, 'AVANT STAMP 4S - Polish', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991112, 137, 'AVANT STAMP 4S - Portuguese', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991113, 137, 'AVANT STAMP 4S - Spanish', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991114, 137, 'AVANT STAMP 4S - Monolingual', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991151, 137, 'AVANT STAMP WS - Amharic', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991152, 137, 'AVANT STAMP WS - Armenian', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991153, 137, 'AVANT STAMP WS - Cabo Verdean', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991154, 137, 'AVANT STAMP WS - Chin (Hakha)', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991155, 137, 'AVANT STAMP WS - Chuukese', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991156, 137, 'AVANT STAMP WS - Czech', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991157, 137, 'AVANT STAMP WS - Filipino (Tagalog)', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991158, 137, 'AVANT STAMP WS - Haitian Creole', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991159, 137, 'AVANT STAMP WS - Hawaiian', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991160, 137, 'AVANT STAMP WS - Hmong', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991161, 137, 'AVANT STAMP WS - Ilocano', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991162, 137, 'AVANT STAMP WS - Kannada', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991163, 137, 'AVANT STAMP WS - Marathi', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991164, 137, 'AVANT STAMP WS - Marshallese', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991165, 137, 'AVANT STAMP WS - Samoan', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991166, 137, 'AVANT STAMP WS - Somali Maay Maay', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991167, 137, 'AVANT STAMP WS - Somali Maxaa', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991168, 137, 'AVANT STAMP WS - Tamil', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991169, 137, 'AVANT STAMP WS - Telegu', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991170, 137, 'AVANT STAMP WS - Turkish', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991171, 137, 'AVANT STAMP WS - Ukrainian', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991172, 137, 'AVANT STAMP WS - Urdu', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991173, 137, 'AVANT STAMP WS - Vietnamese', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991174, 137, 'AVANT STAMP WS - Yup\\'ik', '', 0, '', 'AVANT', 'FL', 0, null), " +
                    " (99991175, 137, 'AVANT STAMP WS - Zomi', '', 0, '', 'AVANT', 'FL', 0, null); ";

            // The method's result is exactly this call's result, because there is no later step.
            bError = ExecuteChange("Static_TestCodes", 1, sSqlPrefix, sSql);
        }

        return bError;
    }

    /// <summary>
    /// Renames the CTE program's description. DoUpdate_230131_2 later copies ProgramDescription
    /// into the new ProgramName column, so this text is what that copy picks up for the CTE row.
    /// </summary>
    private static bool DoUpdate_221220_1()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "UPDATE ";
            sSql = " SET ProgramDescription = 'Career and Technical Education Concentrator' WHERE ProgramCode = 'CTE';";

            bError = ExecuteChange("static_programs_ralvobex", 1, sSqlPrefix, sSql);
        }

        return bError;
    }

    /// <summary>
    /// Turns off the WI RalvoBex integration for Wisconsin databases whose target year is 2020 or
    /// earlier.
    /// </summary>
    private static bool DoUpdate_221220_2()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";
        // A return of 0 from GetLatestYearInDatabase is replaced with 2021, so the license lookup
        // below always receives a non-zero year.
        short nCurrentYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (nCurrentYear == 0)
            nCurrentYear = 2021;

        string sState;
        short nLatestYear = 0;
        // Only the first element of the returned spec list is read, and only its lic_State. The
        // out value nLatestYear is not used again in this method.
        sState = Lic_Specs_thread_safe.GetNuggetSpecs(nCurrentYear, out nLatestYear, gMyConnection)[0].lic_State;

        // When the state is not WI, or gYearToApply is 2021 or later, nothing is run and bError
        // stays true. For example, a WI database applying year 2021 returns true with no change.
        if (bError)
            if (sState == "WI" && gYearToApply <= 2020)
            {
                sSqlPrefix = "UPDATE ";
                sSql = " SET IsEnabled = 0 WHERE VendorName = 'WI RalvoBex'; ";

                // The update sets IsEnabled to 0 on every Integrations row whose VendorName
                // matches, not on a single row.
                bError = ExecuteChange("Integrations", 2, sSqlPrefix, sSql);
            }

        return bError;
    }

    /// <summary>
    /// Adds ProgressReportTermDisplay to SysInfo_AdminInfo, placed after ScheduleTermDisplay.
    /// Because the column is NOT NULL DEFAULT 1, existing rows read 1 as soon as the ALTER
    /// completes.
    /// </summary>
    private static bool DoUpdate_221221_1()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "ALTER TABLE ";
            sSql = " ADD COLUMN ProgressReportTermDisplay SMALLINT(6) NOT NULL DEFAULT 1 AFTER ScheduleTermDisplay;";

            bError = ExecuteChange("SysInfo_AdminInfo", 4, sSqlPrefix, sSql);
        }

        return bError;
    }
    #endregion

    #region 13000_oneroster11 -> 13007_oneroster11
    /// <summary>
    /// Rebuilds the admin-info table named by
    /// SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo so that it holds only the two-factor
    /// settings copied from 000_2223_sysinfo_admininfo.
    /// </summary>
    private static bool DoUpdate_230105_1()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            // The drop runs first because the CREATE TABLE that follows has no IF NOT EXISTS, so
            // it would fail if the table were still there. With IF EXISTS, the drop also succeeds
            // when there is no table to remove.
            sSqlPrefix = "DROP TABLE IF EXISTS ";
            sSql = ";";

            bError = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo, 1, sSqlPrefix, sSql);
        }

        if (bError)
        {
            sSqlPrefix = "CREATE TABLE ";
            // CREATE TABLE ... SELECT takes its column definitions from the query and copies the
            // selected rows. The result therefore has exactly IsTwoFactorAuthentication and
            // TwoFactorExpirationDays, with whatever rows the source table held.
            sSql = " SELECT IsTwoFactorAuthentication, TwoFactorExpirationDays FROM 000_2223_sysinfo_admininfo; ";

            bError = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo, 1, sSqlPrefix, sSql);
        }

        return bError;
    }

    /// <summary>
    /// Creates the privs table as a copy of 1617_privs, first its structure and then its rows.
    /// </summary>
    private static bool DoUpdate_230109_1()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            // CREATE TABLE ... LIKE copies the column and index definitions but no rows. With no
            // IF NOT EXISTS clause, this step fails where privs already exists, and the copy below
            // is then skipped.
            sSqlPrefix = "CREATE TABLE ";
            sSql = " LIKE 1617_privs; ";

            bError = ExecuteChange("privs", 1, sSqlPrefix, sSql);
        }

        if (bError)
        {
            // INSERT ... SELECT * with no column list requires privs to have the same column order
            // as 1617_privs, which the LIKE above provides.
            sSqlPrefix = "INSERT INTO ";
            sSql = " SELECT * FROM 1617_privs; ";

            bError = ExecuteChange("privs", 1, sSqlPrefix, sSql);
        }

        return bError;
    }

    private static bool DoUpdate_230112_1()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "UPDATE ";
            // Replaces the four-character string 'NULL' with a real SQL NULL. Rows that already
            // hold NULL fail the equality test and are left untouched.
            sSql = " SET IsaspClaimCode = null WHERE IsaspClaimCode = 'NULL';";

            bError = ExecuteChange("Students", 2, sSqlPrefix, sSql);
        }

        return bError;
    }

    /// <summary>
    /// Replaces the four discipline date items 1415 to 1418 in static_studentlistcategoryitems.
    /// DoUpdate_230118_2 registers the same ids in static_studentlistitems.
    /// </summary>
    private static bool DoUpdate_230118_1()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            // Deleting the ids first means that running this method again replaces these four rows
            // instead of adding a second copy of them.
            sSqlPrefix = "DELETE FROM ";
            sSql = " WHERE CategoryItemId IN (1415,1416,1417,1418); ";

            bError = ExecuteChange("static_studentlistcategoryitems", 1, sSqlPrefix, sSql);
        }


        if (bError)
        {
            sSqlPrefix = "INSERT INTO ";
            // DisplayColumnName holds an SQL fragment that is stored as text. For id 1415 the
            // stored value is Date_Format(disc.RemovalDate, '%m/%d/%Y') AS Disc_RemDate, because
            // \\' in C# becomes an escaped quote in the SQL literal. IsDateField is 1 for all four
            // rows.
            sSql = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                                " (1415, 36, 'Action 1 Assigned Date', 'discipline', 'Date_Format(disc.RemovalDate, \\'%m/%d/%Y\\') AS Disc_RemDate ', 'disc.RemovalDate', 'disc.RemovalDate', 'ZZ', 0, 1), " +
                                " (1416, 36, 'Action 1 Completed Date', 'discipline', 'Date_Format(disc.ActionCompletedDate, \\'%m/%d/%Y\\') AS Disc_CompDate ', 'disc.ActionCompletedDate', 'disc.ActionCompletedDate', 'ZZ', 0, 1), " +
                                " (1417, 36, 'Action 2 Assigned Date', 'discipline', 'Date_Format(disc.Removal2Date, \\'%m/%d/%Y\\') AS Disc_Rem2Date ', 'disc.Removal2Date', 'disc.Removal2Date', 'ZZ', 0, 1), " +
                                " (1418, 36, 'Action 2 Completed Date', 'discipline', 'Date_Format(disc.ActionCompletedDate2, \\'%m/%d/%Y\\') AS Disc_Comp2Date ', 'disc.ActionCompletedDate2', 'disc.ActionCompletedDate2', 'ZZ', 0, 1);";

            bError = ExecuteChange("static_studentlistcategoryitems", 1, sSqlPrefix, sSql);
        }


        return bError;
    }

    /// <summary>
    /// Mirrors DoUpdate_230118_1 for static_studentlistitems, deleting and then re-inserting
    /// ItemIds 1415 to 1418.
    /// </summary>
    private static bool DoUpdate_230118_2()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "DELETE FROM ";
            sSql = " WHERE ItemId IN (1415,1416,1417,1418); ";

            bError = ExecuteChange("static_studentlistitems", 2, sSqlPrefix, sSql);
        }


        if (bError)
        {
            sSqlPrefix = "INSERT INTO ";
            // VALUES with no column list supplies one value per row, so it only succeeds while
            // static_studentlistitems has a single column to receive it.
            sSql = " VALUES (1415),(1416),(1417),(1418);";

            bError = ExecuteChange("static_studentlistitems", 2, sSqlPrefix, sSql);
        }


        return bError;
    }

    private static bool DoUpdate_230118_6()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            // CHANGE COLUMN keeps the name ScheduleName but redefines it as varchar(30) that
            // accepts NULL and defaults to NULL.
            sSqlPrefix = "ALTER TABLE  ";
            sSql = " CHANGE COLUMN `ScheduleName` `ScheduleName` varchar(30) DEFAULT NULL; ";

            bError = ExecuteChange("BellSchedules", 1, sSqlPrefix, sSql);
        }

        return bError;
    }

    private static bool DoUpdate_230125_1()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            // Adds a nullable CourseTermDate column after AppointmentLength. DoUpdate_230207_1
            // includes the same column when it creates the conference table for later years.
            sSqlPrefix = "ALTER TABLE ";
            sSql = " ADD COLUMN CourseTermDate DATETIME AFTER AppointmentLength;";

            bError = ExecuteChange("SysInfo_Conferences", 4, sSqlPrefix, sSql);
        }

        return bError;
    }

    private static bool DoUpdate_230127_1()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            // The column is dropped before it is re-added, so every existing StateId value is
            // discarded. This step also fails, stopping the method, if StuContactRefOther has no
            // StateId column.
            sSqlPrefix = "ALTER TABLE ";
            sSql = " DROP COLUMN `StateId`; ";

            bError = ExecuteChange("StuContactRefOther", 1, sSqlPrefix, sSql);
        }

        if (bError)
        {
            // Re-adds StateId as VARCHAR(14), placed after StuRefNum; every row starts at NULL.
            // DoUpdate_230303_5 later adds list items that read scro.StateId.
            sSqlPrefix = "ALTER TABLE ";
            sSql = " ADD COLUMN `StateId` VARCHAR(14) DEFAULT NULL AFTER `StuRefNum`; ";

            bError = ExecuteChange("StuContactRefOther", 1, sSqlPrefix, sSql);
        }

        return bError;
    }

    /// <summary>
    /// Adds ProgramName to static_programs_ralvobex and fills it in three steps whose order
    /// matters.
    /// </summary>
    private static bool DoUpdate_230131_2()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "ALTER TABLE ";
            sSql = " ADD COLUMN ProgramName varchar(100) DEFAULT NULL;";

            bError = ExecuteChange("static_programs_ralvobex", 1, sSqlPrefix, sSql);
        }

        if (bError)
        {
            sSqlPrefix = "UPDATE ";
            // Copies every row's description into the new column. This has to come before the CTE
            // override below, or the override would be overwritten.
            sSql = " SET ProgramName = ProgramDescription;";

            bError = ExecuteChange("static_programs_ralvobex", 1, sSqlPrefix, sSql);
        }

        if (bError)
        {
            sSqlPrefix = "UPDATE ";
            // Only the CTE row differs from its description. After DoUpdate_221220_1 its
            // description reads 'Career and Technical Education Concentrator', while its name ends
            // up as 'Career and Technical Education'.
            sSql = " SET ProgramName = 'Career and Technical Education' WHERE ProgramCode = 'CTE';";

            bError = ExecuteChange("static_programs_ralvobex", 1, sSqlPrefix, sSql);
        }

        return bError;
    }

    /// <summary>
    /// Checks for Ralsavio and year 2021 or earlier, yet turns off the integration with vendor
    /// name 'WI RalvoBex'. The state lookup works the same way as in DoUpdate_221220_2.
    /// </summary>
    private static bool DoUpdate_230202_2()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";
        short nCurrentYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (nCurrentYear == 0)
            nCurrentYear = 2021;

        string sState;
        short nLatestYear = 0;
        // The state lookup and the default year of 2021 work exactly as in DoUpdate_221220_2.
        sState = Lic_Specs_thread_safe.GetNuggetSpecs(nCurrentYear, out nLatestYear, gMyConnection)[0].lic_State;

        // The update runs only for state MN with gYearToApply at 2021 or earlier. For example, MN
        // applying 2021 is disabled, MN applying 2022 returns true with no change, and WI never
        // matches.
        if (bError)
            if (sState == "MN" && gYearToApply <= 2021)
            {
                sSqlPrefix = "UPDATE ";
                sSql = " SET IsEnabled = 0 WHERE VendorName = 'WI RalvoBex'; ";

                bError = ExecuteChange("Integrations", 2, sSqlPrefix, sSql);
            }

        return bError;
    }

    /// <summary>
    /// Adds AllowRecurringPayments after IsFeeItemsOnly. Because the column is NOT NULL DEFAULT 0,
    /// existing payment settings start at 0.
    /// </summary>
    private static bool DoUpdate_230202_3()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "ALTER TABLE ";
            sSql = " ADD COLUMN AllowRecurringPayments TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER IsFeeItemsOnly;";

            bError = ExecuteChange("OnlinePayment_settings", 1, sSqlPrefix, sSql);
        }

        return bError;
    }

    /// <summary>
    /// Rebuilds the local-code to RalvoBex descriptor mapping table. The unique key on data element,
    /// code name and RalvoBex object allows only one mapping per local code per descriptor type.
    /// </summary>
    private static bool DoUpdate_230203_1()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            // Dropping the table first means the IF NOT EXISTS create below always builds the new
            // definition. Any mappings held in the old table are lost here, and DoUpdate_230206_1
            // refills it.
            sSqlPrefix = "DROP TABLE IF EXISTS ";
            sSql = " ; ";

            bError = ExecuteChange("code_descriptor_mappings", 2, sSqlPrefix, sSql);
        }

        if (bError)
        {
            // AutoSequenceID is only a surrogate key; lookups by the natural triple go through the
            // unique key named Natural.
            sSqlPrefix = "CREATE TABLE IF NOT EXISTS ";
            sSql = " ( `AutoSequenceID` INT NOT NULL AUTO_INCREMENT, " +
                            " `zenretix_DataElement` VARCHAR(100) NOT NULL, " +
                            " `zenretix_CodeName` VARCHAR(100) NOT NULL, " +
                            " `ralvobex_objectName` VARCHAR(255) NOT NULL, `ralvobex_codeValue` VARCHAR(50) NOT NULL, PRIMARY KEY(`AutoSequenceID`), " +
                            " UNIQUE KEY `Natural` (`zenretix_DataElement`,`zenretix_CodeName`,`ralvobex_objectName`) " +
                            " ) ENGINE = InnoDB AUTO_INCREMENT = 88 DEFAULT CHARSET = utf8; ";

            bError = ExecuteChange("code_descriptor_mappings", 2, sSqlPrefix, sSql);
        }

        return bError;
    }

    private static bool DoUpdate_230206_1()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            // A DELETE with no WHERE clause empties the whole mapping table, so the four inserts
            // below leave exactly the rows they list.
            sSqlPrefix = "DELETE FROM ";
            sSql = " ; ";

            bError = ExecuteChange("code_descriptor_mappings", 2, sSqlPrefix, sSql);
        }

        if (bError)
        {
            sSqlPrefix = "INSERT INTO ";
            // Each group maps a local code name to a RalvoBex code value with the same text. This
            // first group adds 5 EntryTypeDescriptors rows under Attendance_AddCodes.
            sSql = " (zenretix_DataElement, zenretix_CodeName, ralvobex_objectName, ralvobex_codeValue) VALUES " +
                        " ('Attendance_AddCodes', 'Re-entry', 'EntryTypeDescriptors', 'Re-entry'), " +
                        " ('Attendance_AddCodes', 'Next year school', 'EntryTypeDescriptors', 'Next year school'), " +
                        " ('Attendance_AddCodes', 'Other', 'EntryTypeDescriptors', 'Other'), " +
                        " ('Attendance_AddCodes', 'New to education system', 'EntryTypeDescriptors', 'New to education system'), " +
                        " ('Attendance_AddCodes', 'Transfer', 'EntryTypeDescriptors', 'Transfer'); ";

            bError = ExecuteChange("code_descriptor_mappings", 2, sSqlPrefix, sSql);
        }

        if (bError)
        {
            sSqlPrefix = "INSERT INTO ";
            // Adds 15 ExitWithdrawTypeDescriptors rows. 'Other' also appears under
            // Attendance_AddCodes, but the unique key includes the data element and object name,
            // so the two rows do not collide.
            sSql = " (zenretix_DataElement, zenretix_CodeName, ralvobex_objectName, ralvobex_codeValue) VALUES " +
                        " ('Attendance_DropExitCodes', 'Completed', 'ExitWithdrawTypeDescriptors', 'Completed'), " +
                        " ('Attendance_DropExitCodes', 'Incarcerated', 'ExitWithdrawTypeDescriptors', 'Incarcerated'), " +
                        " ('Attendance_DropExitCodes', 'Other', 'ExitWithdrawTypeDescriptors', 'Other'), " +
                        " ('Attendance_DropExitCodes', 'No show', 'ExitWithdrawTypeDescriptors', 'No show'), " +
                        " ('Attendance_DropExitCodes', 'Dropout', 'ExitWithdrawTypeDescriptors', 'Dropout'), " +
                        " ('Attendance_DropExitCodes', 'Transferred', 'ExitWithdrawTypeDescriptors', 'Transferred'), " +
                        " ('Attendance_DropExitCodes', 'Reached maximum age', 'ExitWithdrawTypeDescriptors', 'Reached maximum age'), " +
                        " ('Attendance_DropExitCodes', 'Enrolled in a high school diploma program', 'ExitWithdrawTypeDescriptors', 'Enrolled in a high school diploma program'), " +
                        " ('Attendance_DropExitCodes', 'Died or is permanently incapacitated', 'ExitWithdrawTypeDescriptors', 'Died or is permanently incapacitated'), " +
                        " ('Attendance_DropExitCodes', 'Involuntarily Removed', 'ExitWithdrawTypeDescriptors', 'Involuntarily Removed'), " +
                        " ('Attendance_DropExitCodes', 'End of school year', 'ExitWithdrawTypeDescriptors', 'End of school year'), " +
                        " ('Attendance_DropExitCodes', 'Invalid enrollment', 'ExitWithdrawTypeDescriptors', 'Invalid enrollment'), " +
                        " ('Attendance_DropExitCodes', 'Expelled', 'ExitWithdrawTypeDescriptors', 'Expelled'), " +
                        " ('Attendance_DropExitCodes', 'Graduated', 'ExitWithdrawTypeDescriptors', 'Graduated'), " +
                        " ('Attendance_DropExitCodes', 'Withdrawn', 'ExitWithdrawTypeDescriptors', 'Withdrawn'); ";

            bError = ExecuteChange("code_descriptor_mappings", 2, sSqlPrefix, sSql);
        }

        if (bError)
        {
            sSqlPrefix = "INSERT INTO ";
            // Adds 10 DisciplineDescriptors rows, bringing the running total to 30.
            sSql = " (zenretix_DataElement, zenretix_CodeName, ralvobex_objectName, ralvobex_codeValue) VALUES " +
                        " ('Discipline_ActionCodes', 'Expulsion under Guns Free School Act with Services', 'DisciplineDescriptors', 'Expulsion under Guns Free School Act with Services'), " +
                        " ('Discipline_ActionCodes', 'In School Suspension', 'DisciplineDescriptors', 'In School Suspension'), " +
                        " ('Discipline_ActionCodes', 'Expulsion', 'DisciplineDescriptors', 'Expulsion'), " +
                        " ('Discipline_ActionCodes', 'Community Service', 'DisciplineDescriptors', 'Community Service'), " +
                        " ('Discipline_ActionCodes', 'Expulsion under Guns Free School Act', 'DisciplineDescriptors', 'Expulsion under Guns Free School Act'), " +
                        " ('Discipline_ActionCodes', 'No action for incident', 'DisciplineDescriptors', 'No action for incident'), " +
                        " ('Discipline_ActionCodes', 'Expulsion with Services', 'DisciplineDescriptors', 'Expulsion with Services'), " +
                        " ('Discipline_ActionCodes', 'Out of School Suspension', 'DisciplineDescriptors', 'Out of School Suspension'), " +
                        " ('Discipline_ActionCodes', 'Other', 'DisciplineDescriptors', 'Other'), " +
                        " ('Discipline_ActionCodes', 'Removal from Classroom', 'DisciplineDescriptors', 'Removal from Classroom'); ";

            bError = ExecuteChange("code_descriptor_mappings", 2, sSqlPrefix, sSql);
        }

        if (bError)
        {
            sSqlPrefix = "INSERT INTO ";
            // Adds the last 4 rows, BehaviorDescriptors, for a total of 34 mappings when every
            // step succeeds.
            sSql = " (zenretix_DataElement, zenretix_CodeName, ralvobex_objectName, ralvobex_codeValue) VALUES " +
                        " ('Discipline_BehaviorCodes', 'Other', 'BehaviorDescriptors', 'Other'), " +
                        " ('Discipline_BehaviorCodes', 'School Code of Conduct', 'BehaviorDescriptors', 'School Code of Conduct'), " +
                        " ('Discipline_BehaviorCodes', 'State Offense', 'BehaviorDescriptors', 'State Offense'), " +
                        " ('Discipline_BehaviorCodes', 'School Violation', 'BehaviorDescriptors', 'School Violation'); ";

            bError = ExecuteChange("code_descriptor_mappings", 2, sSqlPrefix, sSql);
        }

        return bError;
    }

    /// <summary>
    /// Creates the SysInfo_Conferences table for gYearToApply only from 2023 on; for 2022 or
    /// earlier it returns true without running anything.
    /// </summary>
    private static bool DoUpdate_230207_1()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
            if (gYearToApply > 2022)
            {
                // The table name is resolved here from type 4 and the year, and the resolved name
                // is then passed to ExecuteChange with type 1. DoUpdate_230125_1, by contrast,
                // passes the base name with type 4.
                string sTableName = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("SysInfo_Conferences", 4, gYearToApply, 0);
                sSqlPrefix = "CREATE TABLE IF NOT EXISTS ";
                // IF NOT EXISTS leaves a year's existing table as it is, so a rerun succeeds
                // without change. The definition already includes CourseTermDate, matching the
                // column DoUpdate_230125_1 adds.
                sSql = " ( ConferenceID smallint(6) NOT NULL AUTO_INCREMENT, ConferenceDate datetime DEFAULT NULL, StartDateTime datetime DEFAULT NULL, EndDateTime datetime DEFAULT NULL, AppointmentLength smallint(6) DEFAULT NULL, CourseTermDate DATETIME,  UpdateUserName text, UpdateDate datetime NOT NULL DEFAULT '0000-00-00 00:00:00', PRIMARY KEY(ConferenceID) ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";

                bError = ExecuteChange(sTableName, 1, sSqlPrefix, sSql);
            }

        return bError;
    }

    /// <summary>
    /// Works the same way as DoUpdate_230207_1 for the year's ConferenceAppointments table. Its
    /// ConferenceID column is a smallint(6), like the ConferenceID key of the conference table.
    /// </summary>
    private static bool DoUpdate_230207_2()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
            if (gYearToApply > 2022)
            {
                string sTableName = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("ConferenceAppointments", 4, gYearToApply, 0);
                sSqlPrefix = "CREATE TABLE IF NOT EXISTS ";
                sSql = " (  AppointmentID int(10) unsigned NOT NULL AUTO_INCREMENT,  ConferenceID smallint(6) NOT NULL DEFAULT '0',  TeacherNumber smallint(6) NOT NULL DEFAULT '0',  AppointmentStart datetime DEFAULT NULL,  AppointmentEnd datetime DEFAULT NULL,  RoomNumber smallint(6) NOT NULL DEFAULT '0',  FamRefNum bigint(20) DEFAULT NULL,  StuRefNum bigint(20) DEFAULT NULL,  IsParentAttend tinyint(1) NOT NULL DEFAULT '0',  Comments text,  UpdateUserName text,  UpdateDate datetime NOT NULL DEFAULT '0000-00-00 00:00:00',  PRIMARY KEY(AppointmentID)  ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";

                bError = ExecuteChange(sTableName, 1, sSqlPrefix, sSql);
            }

        return bError;
    }

    private static bool DoUpdate_230210_1()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            // Creates the two-column admin-info table only if it is absent, so a table rebuilt by
            // DoUpdate_230105_1 keeps its copied rows.
            sSqlPrefix = "CREATE TABLE IF NOT EXISTS ";
            sSql = " ( `IsTwoFactorAuthentication` tinyint(1) NOT NULL DEFAULT '0', `TwoFactorExpirationDays` DOUBLE UNSIGNED NOT NULL DEFAULT 365); ";

            bError = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo, 1, sSqlPrefix, sSql);
        }

        if (bError)
        {
            sSqlPrefix = "INSERT INTO ";
            // Inserts the default row (0, 365) only when the table has no rows at all, so every
            // run leaves at least one row without adding a second. The table name is concatenated
            // into the subquery as well as passed to ExecuteChange.
            sSql = " " +
                    " SELECT 0, 365 WHERE NOT EXISTS" +
                    "(SELECT 1 FROM " + SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo + "); ";

            bError = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo, 1, sSqlPrefix, sSql);
        }

        return bError;
    }

    private static bool DoUpdate_230215_2()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "ALTER TABLE ";
            sSql = " ADD COLUMN LastStuEthnicityCheckDate DATETIME DEFAULT NULL AFTER laststuregistrationdate;";

            bError = ExecuteChange("Students", 2, sSqlPrefix, sSql);
        }

        return bError;
    }

    /// <summary>
    /// Adds CBGAllowRoundingPercentages with a default of 0, then sets it for every row according
    /// to gYearToApply.
    /// </summary>
    private static bool DoUpdate_230227_1()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "ALTER TABLE ";
            sSql = " ADD COLUMN CBGAllowRoundingPercentages TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER CBGFormativeAssessmentTerminology;";

            bError = ExecuteChange("SysInfo_AdminInfo", 4, sSqlPrefix, sSql);
        }

        // The two year tests cover every year exactly once: before 2023 the flag is set to 1, and
        // from 2023 on it is set to 0. For example, 2022 turns it on for all rows, while 2023
        // leaves the default value but still runs the update.
        if (gYearToApply < 2023)
            if (bError)
            {
                sSqlPrefix = "UPDATE ";
                sSql = " SET CBGAllowRoundingPercentages = 1;";

                bError = ExecuteChange("SysInfo_AdminInfo", 4, sSqlPrefix, sSql);
            }

        // Here the year is tested before bError, but the effect is unchanged, because both
        // conditions must hold before the update runs.
        if (gYearToApply >= 2023)
            if (bError)
            {
                sSqlPrefix = "UPDATE ";
                sSql = " SET CBGAllowRoundingPercentages = 0;";

                bError = ExecuteChange("SysInfo_AdminInfo", 4, sSqlPrefix, sSql);
            }

        return bError;
    }

    /// <summary>
    /// Redefines Code as non-null with a default of '0' and Subject as nullable, then adds a
    /// nullable Details text column to static_RalvobexCourses, each step running only if the one
    /// before succeeded.
    /// </summary>
    private static bool DoUpdate_230301_3()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "ALTER TABLE ";
            sSql = " MODIFY COLUMN Code VARCHAR(20) NOT NULL DEFAULT '0';";

            bError = ExecuteChange("static_RalvobexCourses", 1, sSqlPrefix, sSql);
        }

        if (bError)
        {
            sSqlPrefix = "ALTER TABLE ";
            sSql = " MODIFY COLUMN Subject VARCHAR(50) DEFAULT NULL;";

            bError = ExecuteChange("static_RalvobexCourses", 1, sSqlPrefix, sSql);
        }

        if (bError)
        {
            sSqlPrefix = "ALTER TABLE ";
            sSql = " ADD COLUMN Details TEXT DEFAULT NULL;";

            bError = ExecuteChange("static_RalvobexCourses", 1, sSqlPrefix, sSql);
        }

        return bError;
    }

    private static bool DoUpdate_230301_4()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "DELETE FROM ";
            // Removing ids 1818 and 1819 first lets the inserts below run again without repeating
            // these rows.
            sSql = " WHERE CategoryItemId IN (1818,1819); ";

            bError = ExecuteChange("static_studentlistcategoryitems", 1, sSqlPrefix, sSql);
        }

        if (bError)
        {
            // The column is widened to 1300 characters before the inserts, so it already has that
            // limit when the long CASE expressions are stored.
            sSqlPrefix = "ALTER TABLE ";
            sSql = " CHANGE COLUMN `DisplayColumnName` `DisplayColumnName` VARCHAR(1300) NOT NULL ;";

            bError = ExecuteChange("static_studentlistcategoryitems", 1, sSqlPrefix, sSql);
        }

        if (bError)
        {
            sSqlPrefix = "INSERT INTO ";
            // The stored fragment turns slt.TransactionType into a label. For example, 5 gives
            // 'Determination Reduced', 13 gives 'Direct Certification - Approved for Reduced', and
            // an unlisted value such as 8 gives a single space.
            sSql = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                                " (1818, 15, 'Lunch Status Desc', 'StudentLunchTransaction', " +
                                " '(CASE " +
                                " WHEN slt.TransactionType = 4 THEN \\'Determination Free\\' " +
                                " WHEN slt.TransactionType = 5 THEN \\'Determination Reduced\\' " +
                                " WHEN slt.TransactionType = 6 THEN \\'Determination Denied Earned\\' " +
                                " WHEN slt.TransactionType = 7 THEN \\'Determination Denied Other\\' " +
                                " WHEN slt.TransactionType = 10 THEN \\'Direct Certification -Approved for Free\\' " +
                                " WHEN slt.TransactionType = 13 THEN \\'Direct Certification - Approved for Reduced\\' " +
                                " ELSE \\' \\' END) AS LunchStatusDesc' , " +
                                " 'slt.TransactionType', 'slt.TransactionType', 'ZZ', 0, 0);";

            bError = ExecuteChange("static_studentlistcategoryitems", 1, sSqlPrefix, sSql);
        }

        if (bError)
        {
            sSqlPrefix = "INSERT INTO ";
            // The fragment returns each flag from sltd with NULL replaced by 0, plus an empty
            // LunchStatusMethod column. Filtering and ordering both use sltd.LunchStatusMethod.
            sSql = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                                " (1819, 15, 'Lunch Status Method', 'StudentLunchTransactionsDetail', " +
                                " ' (CASE WHEN sltd.SNAP IS NULL THEN 0 ELSE sltd.SNAP END) AS SNAP, " +
                                " (CASE WHEN sltd.SNAPLetterMethod IS NULL THEN 0 ELSE sltd.SNAPLetterMethod END) AS SNAPLetterMethod, " +
                                " (CASE WHEN sltd.TANF IS NULL THEN 0 ELSE sltd.TANF END) AS TANF, " +
                                " (CASE WHEN sltd.Medicaid IS NULL THEN 0 ELSE sltd.Medicaid END) AS Medicaid, " +
                                " (CASE WHEN sltd.FDPIR IS NULL THEN 0 ELSE sltd.FDPIR END) AS FDPIR, " +
                                " (CASE WHEN sltd.Other IS NULL THEN 0 ELSE sltd.Other END) AS Other, " +
                                " (CASE WHEN sltd.HeadStart IS NULL THEN 0 ELSE sltd.HeadStart END) AS HeadStart, " +
                                " (CASE WHEN sltd.EarlyStart IS NULL THEN 0 ELSE sltd.EarlyStart END) AS EarlyStart, " +
                                " (CASE WHEN sltd.Migrant IS NULL THEN 0 ELSE sltd.Migrant END) AS Migrant, " +
                                " (CASE WHEN sltd.Runaway IS NULL THEN 0 ELSE sltd.Runaway END) AS Runaway, " +
                                " (CASE WHEN sltd.Homeless IS NULL THEN 0 ELSE sltd.Homeless END) AS Homeless, " +
                                " (CASE WHEN sltd.FosterChild IS NULL THEN 0 ELSE sltd.FosterChild END) AS FosterChild, " +
                                " (CASE WHEN sltd.ErrorProne IS NULL THEN 0 ELSE sltd.ErrorProne END) AS ErrorProne, " +
                                " (CASE WHEN sltd.ApprovedBasedOnIncomeAndOrHouseholdSize IS NULL THEN 0 ELSE sltd.ApprovedBasedOnIncomeAndOrHouseholdSize END) AS ApprovedBasedOnIncomeAndOrHouseholdSize, " +
                                " \\'\\' AS LunchStatusMethod ', " +
                                " 'sltd.LunchStatusMethod', 'sltd.LunchStatusMethod', 'ZZ', 0, 0);";

            bError = ExecuteChange("static_studentlistcategoryitems", 1, sSqlPrefix, sSql);
        }

        return bError;
    }

    private static bool DoUpdate_230301_5()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "INSERT INTO ";
            // Registers ids 1818 and 1819, which DoUpdate_230301_4 defines, in
            // static_studentlistitems. As in DoUpdate_230118_2, each value fills the table's
            // single column.
            sSql = " VALUES (1818),(1819);";

            bError = ExecuteChange("static_studentlistitems", 2, sSqlPrefix, sSql);
        }

        return bError;
    }

    /// <summary>
    /// Wraps UpdateDiscipline so that an exception it throws becomes a false result instead of
    /// propagating to the caller.
    /// </summary>
    private static bool DoUpdate_230303_3()
    {
        bool bError = true;

        if (bError)
        {
            try
            {
                UpdateDiscipline();
            }
            catch
            {
                // The bare catch discards the exception itself, so the false return is the only
                // sign that UpdateDiscipline failed.
                bError = false;
            }
        }

        return bError;
    }

    private static bool DoUpdate_230303_4()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "ALTER TABLE ";
            // Dropping MarssAlternateID removes the column together with all its values from
            // Students.
            sSql = " DROP COLUMN MarssAlternateID;";

            bError = ExecuteChange("Students", 2, sSqlPrefix, sSql);
        }

        return bError;
    }

    private static bool DoUpdate_230303_5()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "INSERT INTO ";
            // Adds one 'State ID' list item per state code, with CategoryID 1 for all of them. KS
            // and MO read scro.StateId from stucontactrefother, the column DoUpdate_230127_1
            // re-adds, while IA, NE, WI and XX read s.GeneralStateID from students.
            sSql = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                                " (785, 1, 'State ID', 'stucontactrefother', ' scro.StateId AS StateID ', 'scro.StateId', 'scro.StateId', 'KS', 0, 0), " +
                                " (786, 1, 'State ID', 'stucontactrefother', ' scro.StateId AS StateID ', 'scro.StateId', 'scro.StateId', 'MO', 0, 0), " +
                                " (787, 1, 'State ID', 'students', 's.GeneralStateID AS StateID', 's.GeneralStateID ', 's.GeneralStateID ', 'IA', 0, 0), " +
                                " (788, 1, 'State ID', 'students', 's.GeneralStateID AS StateID', 's.GeneralStateID ', 's.GeneralStateID ', 'NE', 0, 0), " +
                                " (789, 1, 'State ID', 'students', 's.GeneralStateID AS StateID', 's.GeneralStateID ', 's.GeneralStateID ', 'WI', 0, 0), " +
                                " (790, 1, 'State ID', 'students', 's.GeneralStateID AS StateID', 's.GeneralStateID ', 's.GeneralStateID ', 'XX', 0, 0); ";

            bError = ExecuteChange("static_studentlistcategoryitems", 1, sSqlPrefix, sSql);
        }

        return bError;
    }

    private static bool DoUpdate_230303_6()
    {
        bool bError = true;
        string sSqlPrefix = "";
        string sSql = "";

        if (bError)
        {
            sSqlPrefix = "DELETE FROM ";
            // Removes list item 67 before adding the six state-specific items from
            // DoUpdate_230303_5.
            sSql = " WHERE ItemId IN (67); ";

            bError = ExecuteChange("static_studentlistitems", 2, sSqlPrefix, sSql);
        }


        if (bError)
        {
            sSqlPrefix = "INSERT INTO ";
            // Ids 785 to 790 match the category items inserted by DoUpdate_230303_5, one value per
            // row.
            sSql = " VALUES (785),(786),(787),(788),(789),(790);";

            bError = ExecuteChange("static_studentlistitems", 2, sSqlPrefix, sSql);
        }


        return bError;
    }
    #endregion
}
