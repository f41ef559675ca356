/*
 * Holds schema and reference-data migration steps for a MySQL database, each a private static
 * method that returns true when every statement it issued reported success. Each step splits a
 * statement into a leading keyword part and a trailing clause part, then hands both to
 * ExecuteChange along with a table name and a database or table-kind constant. Within a step, a
 * bContinue flag chains the statements so a later one runs only after the earlier one succeeds.
 * Several steps depend on columns or tables made by earlier ones, such as AFTER clauses naming
 * columns added before, so they must run in date order. The shared static gYearToApply picks the
 * target table in one step and gates another.
 */
using System.Linq;

using BririVio; // this piece of the global SqlDatabaseVersionUpdates stood in namespace BririVio
    public partial class SqlDatabaseVersionUpdates
    {

        /// <summary>
        /// Creates the per-adult income table for meal applications in SCH_DB. Because of IF NOT
        /// EXISTS, a rerun leaves an existing table untouched, even one whose columns differ from
        /// this list.
        /// </summary>
        private static bool DoUpdate_190430_4()
        {
            // Starts true so the first guarded block always runs. The same flag carries
            // ExecuteChange's result out as the step's return value.
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            // True on entry, so this block always runs; in multi-statement steps, later blocks use
            // the same test to run only after the one before succeeded.
            if (bContinue)
            {
                sSqlString = "CREATE TABLE IF NOT EXISTS ";
                // Each income source is a triple of a tinyint(1) flag, a varchar(13) Amount and a
                // varchar(20) Frequency, so amounts are stored as text rather than numbers.
                // HasIncome sits ahead of the triples, AdultID is generated, and ApplicationID is
                // a plain int with no foreign key declared here.
                sParms = @"  (  AdultID int auto_increment primary key, ApplicationID int, FirstName varchar(50), MiddleName varchar(50), LastName varchar(50), Suffix varchar(50), HasIncome tinyint(1), MilitaryBasicPay tinyint(1), MilitaryBasicPayAmount varchar(13), MilitaryBasicPayFrequency varchar(20), MilitaryCashBonus tinyint(1), MilitaryCashBonusAmount varchar(13), MilitaryCashBonusFrequency varchar(20), MilitaryAllowance tinyint(1), MilitaryAllowanceAmount varchar(13), MilitaryAllowanceFrequency varchar(20), Job tinyint(1), JobAmount varchar(13), JobFrequency varchar(20), Tips tinyint(1), TipsAmount varchar(13), TipsFrequency varchar(20), Commission tinyint(1), CommissionAmount varchar(13), CommissionFrequency varchar(20), CashBonus tinyint(1), CashBonusAmount varchar(13), CashBonusFrequency varchar(20), SelfEmployment tinyint(1), SelfEmploymentAmount varchar(13), SelfEmploymentFrequency varchar(20), SSI tinyint(1), SSIAmount varchar(13), SSIFrequency varchar(20), CashAssistance tinyint(1), CashAssistanceAmount varchar(13), CashAssistanceFrequency varchar(20), AlimonyIncome tinyint(1), AlimonyIncomeAmount varchar(13), AlimonyIncomeFrequency varchar(20), ChildSupport tinyint(1), ChildSupportAmount varchar(13), ChildSupportFrequency varchar(20), UnemploymentBenefits tinyint(1), UnemploymentBenefitsAmount varchar(13), UnemploymentBenefitsFrequency varchar(20), WorkComp tinyint(1), WorkCompAmount varchar(13), WorkCompFrequency varchar(20), StrikeBenefits tinyint(1), StrikeBenefitsAmount varchar(13), StrikeBenefitsFrequency varchar(20), SSDI tinyint(1), SSDIAmount varchar(13), SSDIFrequency varchar(20), VetBenefits tinyint(1), VetBenefitsAmount varchar(13), VetBenefitsFrequency varchar(20), SocialSecurity tinyint(1), SocialSecurityAmount varchar(13), SocialSecurityFrequency varchar(20), Pension tinyint(1), PensionAmount varchar(13), PensionFrequency varchar(20), CashPayments tinyint(1), CashPaymentsAmount varchar(13), CashPaymentsFrequency varchar(20), RentalIncome tinyint(1), RentalIncomeAmount varchar(13), RentalIncomeFrequency varchar(20), EarnedInterest tinyint(1), EarnedInterestAmount varchar(13), EarnedInterestFrequency varchar(20), InvestmentIncome tinyint(1), InvestmentIncomeAmount varchar(13), InvestmentIncomeFrequency varchar(20), Annuity tinyint(1), AnnuityAmount varchar(13), AnnuityFrequency varchar(20), OtherIncome tinyint(1), OtherIncomeAmount varchar(13), OtherIncomeFrequency varchar(20) ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
                // The table name stays out of both SQL strings, which leave a space on each side
                // of where the name goes. The returned boolean becomes this step's result.
                bContinue = ExecuteChange("meals_applications_adults", ConstantsEnum.SCH_DB, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Adds five columns to StudentLunchTransactionsDetail: three varchar(20) case numbers
        /// defaulting to the empty string, a selection flag defaulting to 0, and a nullable
        /// SelectedDate.
        /// </summary>
        private static bool DoUpdate_190430_5()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE ";
                // All five ADD clauses form one ALTER statement. If any of the names already
                // exists, MySQL rejects the whole statement and none of the columns are added.
                sParms = "  ADD SNAPCaseNumber varchar(20) DEFAULT '', ADD TANFCaseNumber varchar(20) DEFAULT '', ADD FDPIRCaseNumber varchar(20) DEFAULT '', ADD WasSelectedRandom tinyint(1) DEFAULT 0, ADD SelectedDate datetime DEFAULT NULL;";
                bContinue = ExecuteChange("StudentLunchTransactionsDetail", ConstantsEnum.SCH_DB, sSqlString, sParms);
            }

            return bContinue;
        }


        /// <summary>
        /// Adds ConcussionAwareDate to a year-specific table whose name is computed rather than
        /// written out.
        /// </summary>
        private static bool DoUpdate_190509_1()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                short nGrade = 0;
                // The grade argument is fixed at 0 and the year comes from the shared
                // gYearToApply, so the resolved name can differ with the year being applied.
                string sTableToModify = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("Activities_YearSpecificDefs", ConstantsEnum.TABLE_YR_DEF, gYearToApply, nGrade);

                sSqlString = "ALTER TABLE ";
                // The AFTER clause needs ParentPermDate to exist in the resolved table; otherwise
                // MySQL rejects the statement.
                sParms = " ADD COLUMN `ConcussionAwareDate` DATE DEFAULT NULL AFTER `ParentPermDate`;";

                // The computed name is paired with TABLE_MASTER, whereas DoUpdate_190509_3 and
                // DoUpdate_190509_7 pass the base name Activities_YearSpecificDefs with
                // TABLE_YR_DEF.
                bContinue = ExecuteChange(sTableToModify, ConstantsEnum.TABLE_MASTER, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Rebuilds EnrollmentHistory_WI from scratch: drop first, then create.
        /// </summary>
        private static bool DoUpdate_190509_2()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "DROP TABLE IF EXISTS ";
                // The tail is just a semicolon because the statement ends right after the table
                // name.
                sParms = ";";
                // Dropping first discards any rows already present and lets the plain CREATE TABLE
                // below succeed even when the table existed.
                bContinue = ExecuteChange("EnrollmentHistory_WI", ConstantsEnum.SCH_DB, sSqlString, sParms);
            }

            // Runs only if the drop reported success, so a failed drop never leads to a CREATE
            // against a table that is still there.
            if (bContinue)
            {
                sSqlString = "CREATE TABLE ";
                // Rows are keyed by StuRefNum and SequenceID together, so one student can hold
                // many enrollment rows told apart by sequence. The two attendance counts are
                // unsigned float(5,2), at most 999.99 each. UpdateDate is NOT NULL with no
                // default, so under strict SQL mode an insert that omits it fails.
                sParms = @"  (  `StuRefNum` bigint(20) NOT NULL DEFAULT '0',  `SequenceID` smallint(6) NOT NULL DEFAULT '0',  `DbBuildingNumber` bigint(20) NOT NULL,  `Grade` smallint(6) DEFAULT NULL,  `IsPrimaryEnrollment` tinyint(1) NOT NULL DEFAULT '1',  `IsRepeatGrade` tinyint(1) NOT NULL DEFAULT '0',  `IsCompletedSchoolTerm` tinyint(1) NOT NULL DEFAULT '1',  `IsReceivingServices_ThirdFridaySeptember` tinyint(1) NOT NULL DEFAULT '1',  `IsReceivingServices_October1` tinyint(1) NOT NULL DEFAULT '1',  `IsPrivateSchoolChoiceParticipant` tinyint(1) NOT NULL DEFAULT '0',  `IsCalculatedAttendance` tinyint(1) NOT NULL DEFAULT '1',  `ActualDaysAttendance` float(5, 2) UNSIGNED DEFAULT 0.00,  `PossibleDaysAttendance` float(5, 2) UNSIGNED DEFAULT 0.00,  `EntryCode` varchar(6) DEFAULT NULL,  `ExitCode` varchar(6) DEFAULT NULL,  `EntryDate` date DEFAULT NULL,  `ExitDate` date DEFAULT NULL,  `ExpectedTransferEducationOrganization` bigint(20) DEFAULT NULL,  `ExpectedTransferSchool` bigint(20) DEFAULT NULL,  `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN',  `UpdateDate` datetime NOT NULL,  PRIMARY KEY(`StuRefNum`,`SequenceID`)  ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
                bContinue = ExecuteChange("EnrollmentHistory_WI", ConstantsEnum.SCH_DB, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Adds a nullable FunDate column at the end of Activities_YearSpecificDefs, since no AFTER
        /// clause is given.
        /// </summary>
        private static bool DoUpdate_190509_3()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE ";
                sParms = " ADD COLUMN `FunDate` DATE DEFAULT NULL;";
                bContinue = ExecuteChange("Activities_YearSpecificDefs", ConstantsEnum.TABLE_YR_DEF, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Points one reference row's OrderByColumn at Num_Disc_Records.
        /// </summary>
        private static bool DoUpdate_190509_4()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "UPDATE ";
                // Matches only CategoryItemID 1497. If that row is absent, the UPDATE changes
                // nothing, which MySQL does not treat as an error.
                sParms = " SET OrderByColumn='Num_Disc_Records' WHERE CategoryItemID=1497;";
                bContinue = ExecuteChange("static_studentlistcategoryitems", ConstantsEnum.TABLE_MASTER, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Recreates the attendance-notification settings table in GLOB_DB rather than SCH_DB.
        /// </summary>
        private static bool DoUpdate_190509_5()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "DROP TABLE IF EXISTS ";
                sParms = ";";
                // Dropping throws away any settings row saved before this step ran.
                bContinue = ExecuteChange("messagecenter_attend_notification", ConstantsEnum.GLOB_DB, sSqlString, sParms);
            }

            if (bContinue)
            {
                sSqlString = "CREATE TABLE ";
                // IsEnabled is the primary key, so the table holds at most one row per distinct
                // IsEnabled value; excused_unexcused defaults to 'B'. ReportEmail, SendTime,
                // Message and LastSentDate are NOT NULL with no default, so a new row has to
                // supply them.
                sParms = "  (  `IsEnabled` tinyint(3) unsigned NOT NULL DEFAULT '0',  `ReportEmail` varchar(200) NOT NULL,  `excused_unexcused` varchar(2) NOT NULL DEFAULT 'B',  `SendTime` datetime NOT NULL,  `Message` text NOT NULL,  `LastSentDate` datetime NOT NULL,  PRIMARY KEY (`IsEnabled`)  ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
                bContinue = ExecuteChange("messagecenter_attend_notification", ConstantsEnum.GLOB_DB, sSqlString, sParms);
            }

            return bContinue;

        }

        /// <summary>
        /// Adds two Fees columns in a single statement.
        /// </summary>
        private static bool DoUpdate_190509_6()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE ";
                // FeeDescription's AFTER names IsOnlineStore, which the earlier clause of the same
                // statement adds, so clause order matters; IsParentSelfAssign must already exist.
                // FeeDescription is TEXT NOT NULL with no default, so MySQL gives existing rows an
                // empty string.
                sParms = " ADD COLUMN `IsOnlineStore` TINYINT(3) UNSIGNED NOT NULL DEFAULT 0 AFTER `IsParentSelfAssign`,  ADD COLUMN `FeeDescription` TEXT NOT NULL AFTER `IsOnlineStore`; ";
                bContinue = ExecuteChange("Fees", ConstantsEnum.SCH_DB, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Adds ActivityFeeID after IsActive in the year-specific activities table.
        /// </summary>
        private static bool DoUpdate_190509_7()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE ";
                // With DEFAULT 0, every existing activity row reads ActivityFeeID 0 once the
                // column is added.
                sParms = " ADD COLUMN `ActivityFeeID` SMALLINT(6) DEFAULT 0 AFTER `IsActive`;";
                bContinue = ExecuteChange("Activities_YearSpecificDefs", ConstantsEnum.TABLE_YR_DEF, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Recreates TaskManager under TABLE_MASTER, discarding any stored rows.
        /// </summary>
        private static bool DoUpdate_190509_8()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "DROP TABLE IF EXISTS ";
                sParms = ";";
                bContinue = ExecuteChange("TaskManager", ConstantsEnum.TABLE_MASTER, sSqlString, sParms);
            }

            if (bContinue)
            {
                sSqlString = "CREATE TABLE ";
                // The key spans AutoSequenceID, ReportID and UserRecordNumber. AUTO_INCREMENT = 38
                // makes the first generated AutoSequenceID in the new, empty table equal 38. This
                // table uses utf8 while the other tables created here use latin1. InputString
                // starts as varchar(200) and is widened later by DoUpdate_190521_3.
                sParms = " (  `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT  ,`BuildingNumber` varchar(10) NOT NULL  ,`EmailAddress` varchar(200) NOT NULL  ,`ReportID` int(10) unsigned NOT NULL  ,`ReportInterval` int(10) unsigned NOT NULL  ,`InputString` varchar(200) DEFAULT NULL  ,`LastRunDate` datetime DEFAULT NULL  ,`UserRecordNumber` smallint(6) NOT NULL  ,`UpdateUsername` varchar(33) DEFAULT NULL  ,`UpdateDate` datetime NOT NULL  , PRIMARY KEY(`AutoSequenceID`,`ReportID`,`UserRecordNumber`) USING BTREE  ) ENGINE = InnoDB AUTO_INCREMENT = 38 DEFAULT CHARSET = utf8; ";
                bContinue = ExecuteChange("TaskManager", ConstantsEnum.TABLE_MASTER, sSqlString, sParms);
            }

            return bContinue;

        }

        /// <summary>
        /// Rewords three descriptions in Static_AttendanceDropCodes_NE and adds one code, but only
        /// when the year being applied is 2019 or later.
        /// </summary>
        private static bool DoUpdate_190510_1()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            // When gYearToApply is before 2019, nothing runs and bContinue stays true, so the step
            // reports success without changing anything.
            if (gYearToApply >= 2019)
            {
                if (bContinue)
                {
                    sSqlString = "UPDATE ";
                    // Each UPDATE matches a single DropCode. The three run in order, each only
                    // after the previous one succeeded.
                    sParms = " SET DropCodeDesc = 'Completer with Regular Diploma' WHERE DropCode = 210;";
                    bContinue = ExecuteChange("Static_AttendanceDropCodes_NE", ConstantsEnum.SCH_DB, sSqlString, sParms);
                }
                
                if (bContinue)
                {
                    sSqlString = "UPDATE ";
                    sParms = " SET DropCodeDesc = 'Completer with Diploma Alternative Graduation Credentials' WHERE DropCode = 211;";
                    bContinue = ExecuteChange("Static_AttendanceDropCodes_NE", ConstantsEnum.SCH_DB, sSqlString, sParms);
                }
                
                if (bContinue)
                {
                    sSqlString = "UPDATE ";
                    sParms = " SET DropCodeDesc = 'Completer No Diploma' WHERE DropCode = 212;";
                    bContinue = ExecuteChange("Static_AttendanceDropCodes_NE", ConstantsEnum.SCH_DB, sSqlString, sParms);
                }

                if (bContinue)
                {
                    sSqlString = "INSERT INTO ";
                    // No column list is given, so the three values fill the table's columns in
                    // their defined order and the table must have exactly three columns. A second
                    // run inserts the row again unless a unique key on the table rejects it.
                    sParms = " VALUES (9,209,'Withdrawal from Mandatory Attendance');";
                    bContinue = ExecuteChange("Static_AttendanceDropCodes_NE", ConstantsEnum.SCH_DB, sSqlString, sParms);
                }
            }

            return bContinue;
        }

        /// <summary>
        /// Adds an OptOut flag, default 0, at the end of meals_applications.
        /// </summary>
        private static bool DoUpdate_190514_1()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE  ";
                sParms = " ADD COLUMN `OptOut` tinyint(1) DEFAULT 0 ;";
                bContinue = ExecuteChange("meals_applications", ConstantsEnum.SCH_DB, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Seeds placeholder meal and à la carte price definitions for price groups 6 through 19.
        /// </summary>
        private static bool DoUpdate_190515_1()
        {
            // Tracks overall success across groups. Unlike the other steps, this flag never stops
            // the loop.
            bool bContinue = true;

            // Runs for nGroupCounter 6 to 19, which is 14 groups. Each group issues two multi-row
            // INSERTs, 28 statements in all.
            for(short nGroupCounter = 6; nGroupCounter < 20; nGroupCounter++)
            { 
                // Per-group flag: a group's à la carte insert runs only if that group's meal
                // insert succeeded. The flag starts fresh at true for every group.
                bool bGroupContinue = true;
                string sSqlString = "";
                string sParms = "";

                //main meals
                if (bGroupContinue)
                {
                    sSqlString = "INSERT INTO ";
                    // Builds 28 rows per group: meal times 0 and 1, each with MealID 0 through 13.
                    // All three costs are 0, and IDs 12 and 13 have empty names. For group 6,
                    // every row begins with (6, and NOW() stamps the time the statement runs.
                    sParms = " (PriceGroupID, MealTimeID, MealID, MealName, MealDescription, StuCost, StateCost, FedCost, UpdateUser, UpdateDate) VALUES " +
                        " (" + nGroupCounter.ToString() + ", 0, 0, 'Student Breakfast', 'Student Breakfast', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 1, 'Reduced Breakfast', 'Reduced Breakfast', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 2, 'Free Breakfast', 'Free Breakfast', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 3, 'Student Extra Milk', 'Student Extra Milk', 0, 0, 0, 'JMCADMIN', Now()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 4, 'Adult Breakfast', 'Adult Breakfast', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 5, 'Adult Extra Milk', 'Adult Extra Milk', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 6, 'Alternative Student Breakfast 1', 'Alternative Student Breakfast 1', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 7, 'Alternative Reduced Breakfast 1', 'Alternative Reduced Breakfast 1', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 8, 'Alternative Free Breakfast 1', 'Alternative Free Breakfast 1', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 9, 'Alternative Student Breakfast 2', 'Alternative Student Breakfast 2', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 10, 'Alternative Reduced Breakfast 2', 'Alternative Reduced Breakfast 2', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 11, 'Alternative Free Breakfast 2', 'Alternative Free Breakfast 2', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 12, '', '', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 13, '', '', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 0, 'Student Lunch', 'Student Lunch', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 1, 'Reduced Lunch', 'Reduced Lunch', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 2, 'Free Lunch', 'Free Lunch', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 3, 'Student Extra Milk', 'Student Extra Milk', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 4, 'Adult Lunch', 'Adult Lunch', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 5, 'Adult Extra Milk', 'Adult Extra Milk', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 6, 'Alternative Student Lunch 1', 'Alternative Student Lunch 1', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 7, 'Alternative Reduced Lunch 1', 'Alternative Reduced Lunch 1', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 8, 'Alternative Free Lunch 1', 'Alternative Free Lunch 1', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 9, 'Alternative Student Lunch 2', 'Alternative Student Lunch 2', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 10, 'Alternative Reduced Lunch 2', 'Alternative Reduced Lunch 2', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 11, 'Alternative Free Lunch 2', 'Alternative Free Lunch 2', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 12, '', '', 0, 0, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 13, '', '', 0, 0, 0, 'JMCADMIN', NOW()); ";

                    bGroupContinue = ExecuteChange("MealPrices_MealDefs", ConstantsEnum.SCH_DB, sSqlString, sParms);
                }

                //alacarte
                if (bGroupContinue)
                {
                    sSqlString = "INSERT INTO ";
                    // Builds 80 rows per group: meal times 0 and 1, each with AlaCarteID 0 through
                    // 39, with a NULL ItemName and zero student cost. Together with the 28 meal
                    // rows, that makes 108 rows per group and 1512 across all 14 groups.
                    sParms = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) VALUES " +
                        "(" + nGroupCounter.ToString() + ", 0, 0, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 1, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 2, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 3, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 4, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 5, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 6, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 7, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 8, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 9, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 10, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 11, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 12, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 13, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 14, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 15, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 16, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 17, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 18, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 19, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 20, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 21, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 22, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 23, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 24, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 25, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 26, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 27, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 28, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 29, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 30, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 31, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 32, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 33, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 34, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 35, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 36, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 37, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 38, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 0, 39, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 0, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 1, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 2, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 3, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 4, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 5, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 6, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 7, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 8, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 9, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 10, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 11, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 12, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 13, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 14, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 15, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 16, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 17, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 18, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 19, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 20, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 21, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 22, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 23, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 24, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 25, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 26, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 27, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 28, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 29, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 30, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 31, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 32, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 33, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 34, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 35, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 36, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 37, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 38, NULL, 0, 'JMCADMIN', NOW()), " +
                        "(" + nGroupCounter.ToString() + ", 1, 39, NULL, 0, 'JMCADMIN', NOW());";
                    bGroupContinue = ExecuteChange("MealPrices_AlaCarteDefs", ConstantsEnum.SCH_DB, sSqlString, sParms);
                }

                //if this group failed, report failure
                if (!bGroupContinue)
                {
                    // Marks the whole step failed but keeps looping, so groups after a failed one
                    // are still attempted.
                    bContinue = false;
                }
            }

            // Returns false if any of the 14 groups failed, even when later groups succeeded.
            return bContinue;
        }

        /// <summary>
        /// Replaces the instruction-medium code list under TABLE_MASTER: drop, create, then fill.
        /// </summary>
        private static bool DoUpdate_190516_1()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "DROP TABLE IF EXISTS ";
                sParms = ";";
                bContinue = ExecuteChange("static_CourseSectionInstructionMediumCodes_WI", ConstantsEnum.TABLE_MASTER, sSqlString, sParms);
            }

            if (bContinue)
            {
                sSqlString = "CREATE TABLE  ";
                // MediumCode is the key and defaults to 7, which the insert below describes as
                // 'Other'. MediumDescriptor allows 10 characters; the longest one inserted,
                // 'Virtual', has 7.
                sParms = @" ( `MediumCode` smallint(6) DEFAULT 7, `MediumDescriptor` varchar(10) DEFAULT NULL, `MediumDescription` varchar(60) DEFAULT NULL, PRIMARY KEY (`MediumCode`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
                bContinue = ExecuteChange("static_CourseSectionInstructionMediumCodes_WI", ConstantsEnum.TABLE_MASTER, sSqlString, sParms);
            }

            if (bContinue)
            {
                sSqlString = "INSERT INTO ";
                // Inserts 14 rows, codes 0 through 13, in the order code, descriptor, description,
                // since no column list is given. The table was just created empty, so these keys
                // cannot clash with existing rows.
                sParms = " VALUES  (0, 'NS', 'Not Specified'), (1, 'CB', 'Center-based instruction'), (2, 'Corr', 'Correspondence instruction'), " +
                    "(3, 'Dist', 'Distance Learning (other than online)'), (4, 'F2F', 'Face-to-face instruction'), (5, 'IS', 'Independent study'), " +
                    "(6, 'Int', 'Internship'), (7, 'O', 'Other'), (8, 'OTB', 'Other technology-based instruction'), " +
                    "(9, 'TBC', 'Technology-based instruction in classroom'), (10, 'Video', 'Telepresence/video conference'), (11, 'Tele', 'Televised'), " +
                    "(12, 'Pre', 'Videotaped/prerecorded video'), (13, 'Virtual', 'Virtual/On-line Distance learning');";
                bContinue = ExecuteChange("static_CourseSectionInstructionMediumCodes_WI", ConstantsEnum.TABLE_MASTER, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Adds IsParentPlacedPrivate right after IsPrivateSchoolChoiceParticipant in
        /// EnrollmentHistory_WI.
        /// </summary>
        private static bool DoUpdate_190519_1()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE ";
                // The AFTER column is one that DoUpdate_190509_2 creates, so that step has to have
                // run first. Existing rows get 0.
                sParms = " ADD COLUMN `IsParentPlacedPrivate` tinyint(1) NOT NULL DEFAULT 0 AFTER `IsPrivateSchoolChoiceParticipant`; ";
                bContinue = ExecuteChange("EnrollmentHistory_WI", ConstantsEnum.SCH_DB, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Replaces the 2018 early-education standards rows with nine new ones.
        /// </summary>
        private static bool DoUpdate_190521_1()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "DELETE FROM ";
                // Removes every row with StartYearAsOfFall 2018 first, so running the step again
                // does not leave two copies of the set.
                sParms = " WHERE StartYearAsOfFall = 2018;";
                bContinue = ExecuteChange("static_earlyeducationstandards_mn", ConstantsEnum.TABLE_MASTER, sSqlString, sParms);
            }

            // If the delete fails, the insert is skipped, so the new rows are never added on top
            // of old 2018 rows.
            if (bContinue)
            {
                sSqlString = "INSERT INTO ";
                // The nine rows share the first four values ('99', 2018, null, '0-5') and differ
                // only in description and code, from 99.E5.All through 99.E5.8. Only the first
                // piece is verbatim; the rest are ordinary C# strings, so the \\- literal reaches
                // MySQL as backslash-hyphen, which default escape handling stores as a plain
                // hyphen.
                sParms = @" VALUES  ('99',2018,null,'0-5','All four domains in ages birth through five','99.E5.All'), " +
                    "('99',2018,null,'0-5','1. Social and Emotional Domain','99.E5.1'), " +
                    "('99',2018,null,'0-5','2. Approaches to Learning','99.E5.2'), " +
                    "('99',2018,null,'0-5','3. Language, Literacy and Communication Domain','99.E5.3'), " +
                    "('99',2018,null,'0-5','4. The Arts Domain','99.E5.4'), " +
                    "('99',2018,null,'0-5','5. Social Systems \\- Cognitive Development','99.E5.5'), " +
                    "('99',2018,null,'0-5','6. Physical and Movement Development Domain','99.E5.6'), " +
                    "('99',2018,null,'0-5','7. Mathematics Domain','99.E5.7'), " +
                    "('99',2018,null,'0-5','8. Scientific Thinking Domain','99.E5.8');";
                bContinue = ExecuteChange("static_earlyeducationstandards_mn", ConstantsEnum.TABLE_MASTER, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Adds IsAllowTeacherAccess to SysInfo_AdminInfo in GLOB_DB, placed after
        /// IsReportCardHonorRollCheck. With DEFAULT 1, existing rows start at 1.
        /// </summary>
        private static bool DoUpdate_190521_2()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE ";
                sParms = " ADD COLUMN `IsAllowTeacherAccess` TINYINT(1) UNSIGNED NOT NULL DEFAULT 1 AFTER `IsReportCardHonorRollCheck`;";
                bContinue = ExecuteChange("SysInfo_AdminInfo", ConstantsEnum.GLOB_DB, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Widens TaskManager.InputString from the varchar(200) set in DoUpdate_190509_8 to
        /// varchar(300).
        /// </summary>
        private static bool DoUpdate_190521_3()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE ";
                // MODIFY replaces the whole column definition, so every attribute the column
                // should keep, such as character set, collation and DEFAULT NULL, has to be
                // written out here.
                sParms = " MODIFY COLUMN `InputString` VARCHAR(300) CHARACTER SET utf8 COLLATE utf8_general_ci DEFAULT NULL;";
                bContinue = ExecuteChange("TaskManager", ConstantsEnum.TABLE_MASTER, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Adds HasLunchAccess and HasFeesAccess, both default 0, to StuContactRef; the second goes
        /// right after the first within the same statement.
        /// </summary>
        private static bool DoUpdate_190603_1()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE ";
                // IsIncludeInMailings must already exist for the first AFTER clause to work.
                sParms = " ADD COLUMN `HasLunchAccess` TINYINT(1) DEFAULT 0 AFTER `IsIncludeInMailings` , ADD COLUMN `HasFeesAccess` TINYINT(1) DEFAULT 0 AFTER `HasLunchAccess`; ";
                bContinue = ExecuteChange("StuContactRef", ConstantsEnum.TABLE_MASTER, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Adds SortNewestOldest, default 0, after SortAssignColumns in the teacher-preferences
        /// table.
        /// </summary>
        private static bool DoUpdate_190603_2()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE ";
                sParms = " ADD COLUMN `SortNewestOldest` tinyint(1) Default 0 AFTER SortAssignColumns;";
                bContinue = ExecuteChange("Gradebook_TeacherPreferences", ConstantsEnum.SCH_DB, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Adds a FeeImage MEDIUMBLOB column to Fees after FeeDescription.
        /// </summary>
        private static bool DoUpdate_190603_3()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE ";
                // FeeDescription comes from DoUpdate_190509_6, so that step must run before this
                // one. A MEDIUMBLOB holds up to about 16 MB per value, and existing rows get NULL.
                sParms = " ADD COLUMN `FeeImage` MEDIUMBLOB AFTER `FeeDescription`; ";
                bContinue = ExecuteChange("Fees", ConstantsEnum.SCH_DB, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Adds a nullable Comment TEXT column to Contacts after UpdateUsername.
        /// </summary>
        private static bool DoUpdate_190603_4()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE ";
                sParms = " ADD COLUMN `Comment` TEXT AFTER `UpdateUsername`;";
                bContinue = ExecuteChange("Contacts", ConstantsEnum.TABLE_MASTER, sSqlString, sParms);
            }
            
            return bContinue;
        }

        /// <summary>
        /// Adds two flags, both default 1, to the student-submission settings in GLOB_DB.
        /// </summary>
        private static bool DoUpdate_190603_5()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE ";
                // Without AFTER, both columns land at the end of the table in the order written.
                // An existing column with either name makes MySQL reject the whole statement.
                sParms = " ADD COLUMN IsAllowAddNewStudent tinyint(1) default 1, ADD COLUMN IsAllowEmergencyContactEdit tinyint(1) default 1;" ;
                bContinue = ExecuteChange("Sysinfo_StudentSubmissionSettings", ConstantsEnum.GLOB_DB, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Adds a nullable WaiverSignature varchar(100) at the end of meals_applications.
        /// </summary>
        private static bool DoUpdate_190603_6()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE  ";
                sParms = " ADD COLUMN WaiverSignature varchar(100);";
                bContinue = ExecuteChange("meals_applications", ConstantsEnum.SCH_DB, sSqlString, sParms);
            }

            return bContinue;
        }

        /// <summary>
        /// Adds MealsInfoLetter, up to 200 characters and NULL by default, to SysInfo_AdminInfo in
        /// GLOB_DB.
        /// </summary>
        private static bool DoUpdate_190603_7()
        {
            bool bContinue = true;
            string sSqlString = "";
            string sParms = "";

            if (bContinue)
            {
                sSqlString = "ALTER TABLE ";
                sParms = " ADD COLUMN `MealsInfoLetter` varchar(200) DEFAULT NULL;";
                bContinue = ExecuteChange("SysInfo_AdminInfo", ConstantsEnum.GLOB_DB, sSqlString, sParms);
            }

            return bContinue;
        }
    }
