/*
 * Applies a series of dated schema and lookup-data changes to a MySQL school database. Each
 * DoUpdate_ method builds its SQL as a leading keyword and a trailing clause split around a table
 * name, and passes both pieces with the name to ExecuteChange. Within a method the steps are
 * chained through ReturnValue, so the first step that reports false skips every later step and the
 * method returns false. Several updates read the shared statics gYearToApply and gMyConnection to
 * decide whether to act and which year's tables to use. The later methods create per-year balance
 * views, and rewrite NE enrollment-history residence fields by translating stored district and
 * school numbers into ids from the static RalvoBex tables.
 */
using System;
using System.Linq;
using System.Data;
using MySql.Data.MySqlClient;
using MySql.Data.Types;


public partial class SqlDatabaseVersionUpdates
{

    /// <summary>
    /// Applies only when gYearToApply is 2018 or later; for 2017 nothing runs and the method
    /// returns true. Relabels reason code 2 in the Reading, Math and Science tables and reason code
    /// 7 in the Science table, each step gated on the previous one succeeding.
    /// </summary>
    private static bool DoUpdate_180626_5()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (gYearToApply >= Convert.ToInt16(2018))
        {
            if (ReturnValue == true)
            {
                strQueryBegin = "UPDATE ";
                strQueryEnd = " SET ReasonTypeDescription = '2 - Parental Decision' WHERE ReasonCode = 2;";
                ReturnValue = ExecuteChange("static_ReasonsNotAssessed_Reading", 2, strQueryBegin, strQueryEnd);
            }

            if (ReturnValue == true)
            {
                strQueryBegin = "UPDATE ";
                strQueryEnd = " SET ReasonTypeDescription = '2 - Parental Decision' WHERE ReasonCode = 2;";
                ReturnValue = ExecuteChange("static_ReasonsNotAssessed_Math", 2, strQueryBegin, strQueryEnd);
            }

            if (ReturnValue == true)
            {
                strQueryBegin = "UPDATE ";
                strQueryEnd = " SET ReasonTypeDescription = '2 - Parental Decision' WHERE ReasonCode = 2;";
                ReturnValue = ExecuteChange("static_ReasonsNotAssessed_Science", 2, strQueryBegin, strQueryEnd);
            }

            // Same table as the step above but a different row, code 7. The four UPDATEs touch
            // separate rows, so their order matters only for where the stop-on-failure chain
            // halts.
            if (ReturnValue == true)
            {
                strQueryBegin = "UPDATE ";
                strQueryEnd = " SET ReasonTypeDescription = '7 - Alternate Assessment (DLM) not required in this grade' WHERE ReasonCode = 7;";
                ReturnValue = ExecuteChange("static_ReasonsNotAssessed_Science", 2, strQueryBegin, strQueryEnd);
            }
        }
        
        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Rewords the type and description of behavior code 1004, and again runs only for 2018 or
    /// later.
    /// </summary>
    private static bool DoUpdate_180626_6()
    {
        bool ReturnValue = true;

        string strQueryBegin = "";
        string strQueryEnd = "";

        if (gYearToApply >= Convert.ToInt16(2018))
        {
            if (ReturnValue == true)
            {
                strQueryBegin = "UPDATE ";
                strQueryEnd = " SET BehaviorType = 'Communication of a Threat',  BehaviorDescription = 'Communication of a verifiable threat through any means to endanger students and/or staff en masse' WHERE BehaviorCode = 1004;";
                ReturnValue = ExecuteChange("static_discipline_problem_behavior", 2, strQueryBegin, strQueryEnd);
            }
        }

        return ReturnValue;

    }//Update to definitions file.
    
    /// <summary>
    /// Retires course origination code 9 for 2018-or-later databases. It removes the code from the
    /// lookup, renames code 3, then moves course sections that carried 9 over to 3.
    /// </summary>
    private static bool DoUpdate_180626_7()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (gYearToApply >= Convert.ToInt16(2018))
        {
            if (ReturnValue == true)
            {
                strQueryBegin = "DELETE FROM ";
                strQueryEnd = " WHERE OriginationCode IN (9);";
                ReturnValue = ExecuteChange("static_CourseOrigination_IA", 2, strQueryBegin, strQueryEnd);
            }

            if (ReturnValue == true)
            {
                strQueryBegin = "UPDATE ";
                strQueryEnd = " SET OriginationDescription = '3 Concurrent Enrollment',  OriginationShortDescription = '3 Concurrent Enrollment',  OriginationAltShortDescription = 'Concurrent Enrollment'  WHERE OriginationCode = 3;";
                ReturnValue = ExecuteChange("static_CourseOrigination_IA", 2, strQueryBegin, strQueryEnd);
            }

            // Runs after the lookup delete and rename. Once all three steps succeed, no
            // CourseSections row points at the deleted code 9. If the delete fails, this remap is
            // skipped as well.
            if (ReturnValue == true)
            {
                strQueryBegin = "UPDATE ";
                strQueryEnd = " SET Origination=3 WHERE Origination=9;";
                ReturnValue = ExecuteChange("CourseSections", 4, strQueryBegin, strQueryEnd);
            }
        }
        return ReturnValue;

    }//Update to definitions file.


    /// <summary>
    /// Appends three language codes, 430 to 432, with no year check. The VALUES list gives two
    /// values per row without naming columns, so it relies on the table's column order.
    /// </summary>
    private static bool DoUpdate_180702_1()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "INSERT INTO ";
            strQueryEnd = " VALUES (430, 'Larteh'), (431, 'Mina'), (432, 'Sourashtra');";
            ReturnValue = ExecuteChange("static_languages_mn", 1, strQueryBegin, strQueryEnd);
        }

        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Adds a 0/1 flag placed after EthnicityWhite; the NOT NULL DEFAULT gives every existing row
    /// 0.
    /// </summary>
    private static bool DoUpdate_180704_1()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " ADD COLUMN  `EthnicityNorthAmericanIndian` TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER `EthnicityWhite` ;";
            ReturnValue = ExecuteChange("StuContactRefOther", 1, strQueryBegin, strQueryEnd);
        }
        
        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Registers category item 704, whose SQL fragments read scro.EthnicityNorthAmericanIndian.
    /// That column is added by DoUpdate_180704_1, so the expression only works in a query once that
    /// update has run.
    /// </summary>
    private static bool DoUpdate_180704_2()
    {
        bool ReturnValue = true;

        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "INSERT INTO ";
            // The doubled backslash in the C# literal leaves one backslash before each inner
            // quote. MySQL reads that as an escaped quote, so the stored CASE expression keeps 'Y'
            // and 'N' as quoted literals.
            strQueryEnd = " VALUES  (704, 17, 'Race-Ethn NorthAmIndian', 'stucontactrefother', '(CASE WHEN scro.EthnicityNorthAmericanIndian = 1 THEN \\'Y\\' ELSE \\'N\\' END) AS NorthAmInd', 'scro.EthnicityNorthAmericanIndian', 'scro.EthnicityNorthAmericanIndian', 'MN', 1);";
            ReturnValue = ExecuteChange("static_studentlistcategoryitems", 1, strQueryBegin, strQueryEnd);
        }
        
        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Adds 704 to the item list, matching the category item id inserted by DoUpdate_180704_2.
    /// </summary>
    private static bool DoUpdate_180704_3()
    {
        bool ReturnValue = true;

        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "INSERT INTO ";
            strQueryEnd = " VALUES (704);";
            ReturnValue = ExecuteChange("static_studentlistitems", 2, strQueryBegin, strQueryEnd);
        }
        
        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Rebuilds the residence lookup from scratch: drop it if present, create it keyed by
    /// ResidenceCode, then fill the five codes '0' to '4'. Because the drop comes first, running it
    /// again leaves the same five rows.
    /// </summary>
    private static bool DoUpdate_180705_1()
    {
        bool ReturnValue = true;

        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "DROP TABLE IF EXISTS ";
            strQueryEnd = ";";
            ReturnValue = ExecuteChange("static_programs_homeless_primaryNightTimeResidence_ralvobex_wi", 1, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "CREATE TABLE  ";
            strQueryEnd = " (   `ResidenceCode` varchar(10) NOT NULL,    `ResidenceDescription` varchar(100) NOT NULL,    PRIMARY KEY (`ResidenceCode`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            ReturnValue = ExecuteChange("static_programs_homeless_primaryNightTimeResidence_ralvobex_wi", 1, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "INSERT INTO ";
            // The pieces are joined with + into one multi-row VALUES list, so a single INSERT adds
            // all five rows.
            strQueryEnd = " VALUES ('0',   'Not Specified'), " +
                          "('1',  'Shelter and Transitional Housing'),"+
                          "('2',  'Doubled Up'),"+
                          "('3',  'Hotel/Motels'),"+
                          "('4',  'Unsheltered');";
            ReturnValue = ExecuteChange("static_programs_homeless_primaryNightTimeResidence_ralvobex_wi", 1, strQueryBegin, strQueryEnd);
        }

        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Adds three ESL/bilingual codes, 1013 to 1015, each with a category and a program name,
    /// relying on the table's column order.
    /// </summary>
    private static bool DoUpdate_180709_1()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "INSERT INTO ";
            strQueryEnd = " VALUES  (1013, 'Language Instruction Education Program - ESL/Bilingual', 'Integrated ESL-Special Education'), " + 
                          " (1014, 'Language Instruction Education Program - ESL/Bilingual', 'Newcomer-Bilingual'), " + 
                          " (1015, 'Language Instruction Education Program - ESL/Bilingual', 'Newcomer-ESL'); ";

            ReturnValue = ExecuteChange("static_bilingualeslcodes_ralvobex_wi", 1, strQueryBegin, strQueryEnd);
        }

        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Adds an end-year column and sets it to 2017 on every row present at that moment, then
    /// inserts the new credit codes. The UPDATE has no WHERE and runs before the INSERT, so the
    /// older rows are marked 2017 while the eight new rows keep EndYearAsOfFall NULL.
    /// </summary>
    private static bool DoUpdate_180709_2()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " ADD COLUMN `EndYearAsOfFall` smallint(6) default null;";
            ReturnValue = ExecuteChange("static_dualenrollmentcreditcodes_wi", 1, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            // char(10) holds the longest of the new codes, such as 'HSC_PrivC' at 9 characters.
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " MODIFY COLUMN `CreditCode` char(10) default null;";
            ReturnValue = ExecuteChange("static_dualenrollmentcreditcodes_wi", 1, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "UPDATE ";
            strQueryEnd = " SET EndYearAsOfFall = 2017;";
            ReturnValue = ExecuteChange("static_dualenrollmentcreditcodes_wi", 1, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "INSERT INTO ";
            // Names its columns explicitly, so any column left out, including EndYearAsOfFall,
            // takes its default.
            strQueryEnd = " (RowOrder, CreditCode, CreditDescription, RalvoBexName) VALUES  (100, 'CC_PrivC', 'College Course with Private College', 'College Course with Private College'), " + 
                                    " (101, 'CC_TechC', 'College Course with Technical College', 'College Course with Technical College'), " + 
                                    " (102, 'CC_TribC', 'College Course with Tribal College', 'College Course with Tribal College'), " + 
                                    " (103, 'CC_UW', 'College Course with UW System', 'College Course with UW System'), " + 
                                    " (200, 'HSC_PrivC', 'High School Course with Private College', 'High School Course with Private College'), " + 
                                    " (201, 'HSC_TechC', 'High School Course with Technical College', 'High School Course with Technical College'), " + 
                                    " (202, 'HSC_TribC', 'High School Course with Tribal College', 'High School Course with Tribal College'), " + 
                                    " (203, 'HCS_UW', 'High School Course with UW System', 'High School Course with UW System');";

            ReturnValue = ExecuteChange("static_dualenrollmentcreditcodes_wi", 1, strQueryBegin, strQueryEnd);
        }

        return ReturnValue;

    }//Update to definitions file.

    private static bool DoUpdate_180709_3()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " MODIFY COLUMN ReasonExited varchar(15) NOT NULL DEFAULT '0';";
            ReturnValue = ExecuteChange("SpecialEdHistory", 1, strQueryBegin, strQueryEnd);
        }
        
        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Drops and recreates the CTE program lookup keyed by ProgramID. It then loads code '0' plus
    /// fourteen programs: nine certified and five non-certified.
    /// </summary>
    private static bool DoUpdate_180709_4()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "DROP TABLE IF EXISTS ";
            strQueryEnd = ";";
            ReturnValue = ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", 1, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "CREATE TABLE  ";
            strQueryEnd = " (   `ProgramID` varchar(10) NOT NULL,    `ProgramType` varchar(100) NOT NULL,    `ProgramName` varchar(100) NOT NULL,    PRIMARY KEY (`ProgramID`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            ReturnValue = ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", 1, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "INSERT INTO ";
            // Listing order does not matter here. ProgramID is the primary key, so each id may
            // appear only once in the list.
            strQueryEnd = " VALUES  " + 
                                    " ('0', 'Not specified', 'Not Specified'), "
                                    + " ('1042', 'Certified Career Education Program', 'IRC - Not State Approved'), "
                                    + " ('1041', 'Certified Career Education Program', 'IRC State Approved Business & Industry'), "
                                    + " ('1040', 'Certified Career Education Program', 'IRC State Approved WTCS- Associates'), "
                                    + " ('1038', 'Certified Career Education Program', 'IRC State Approved WTCS- Embedded Technical Diploma'), "
                                    + " ('1039', 'Certified Career Education Program', 'IRC State Approved WTCS- Technical Diploma'), "
                                    + " ('1037', 'Certified Career Education Program', 'State Co-op Ed. Skill Standards - DPI Employability Skills'), " 
                                    + " ('1035', 'Certified Career Education Program', 'State Co-op Ed. Skill Standards - DPI Occupational'), "
                                    + " ('1036', 'Certified Career Education Program', 'State Co-op Ed. Skill Standards - DPI Youth Leadership'), "
                                    + " ('1034', 'Certified Career Education Program', 'Youth Apprenticeship'), "
                                    + " ('1046', 'Non Certified Career Education Program', 'Internship'), "
                                    + " ('1043', 'Non Certified Career Education Program', 'Local Co-op'), "
                                    + " ('1047', 'Non Certified Career Education Program', 'School-based Enterprise'), "
                                    + " ('1045', 'Non Certified Career Education Program', 'Simulation'), "
                                    + " ('1044', 'Non Certified Career Education Program', 'Supervised occupational experience');";
            ReturnValue = ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", 1, strQueryBegin, strQueryEnd);
        }
        
        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Makes two separate schema changes: it rekeys the substitute-teacher table and adds a
    /// two-factor flag to the admin settings table.
    /// </summary>
    private static bool DoUpdate_180726_1()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            // MySQL requires primary-key columns to be NOT NULL. That is why StartDate and EndDate
            // become NOT NULL in the same statement that puts them into the new four-column key. A
            // substitute and teacher pair can then appear once for each distinct date range.
            strQueryEnd = " MODIFY COLUMN `StartDate` DATETIME NOT NULL, MODIFY COLUMN `EndDate` DATETIME NOT NULL, DROP PRIMARY KEY, ADD PRIMARY KEY USING BTREE(`SubstituteNumber`, `TeacherNumber`, `StartDate`, `EndDate`);";
            ReturnValue = ExecuteChange("SysInfo_Substitutes_Teachers", 2, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " ADD COLUMN  `IsTwoFactorAuthentication` tinyint(1) NOT NULL DEFAULT '0' After ParentLunchPaymentURL;";
            ReturnValue = ExecuteChange("SysInfo_AdminInfo", 4, strQueryBegin, strQueryEnd);
        }

        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Adds an email column and three 2FA columns, each AFTER clause naming the column added just
    /// before it, plus UpdateUsername. Because of that chain, the clauses have to stay in this
    /// order.
    /// </summary>
    private static bool DoUpdate_180726_2()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " ADD COLUMN `EmailAddress` varchar(200) DEFAULT NULL After `Password`, ADD COLUMN `2FA_PasswordCode` char(32) DEFAULT NULL After `EmailAddress`, ADD COLUMN `2FA_CookieValue` char(32) DEFAULT NULL After `2FA_PasswordCode`, ADD COLUMN `2FA_CookieExpirationDate` datetime DEFAULT NULL After `2FA_CookieValue`, ADD COLUMN `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN' After `PrivBldg20_Communication`;";
            ReturnValue = ExecuteChange("privs", 1, strQueryBegin, strQueryEnd);
        }

        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Adds PaymentTransactionID after CheckNumber in the four lunch and fee transaction tables,
    /// then creates OnlinePayments if it is missing. The chain stops at the first ALTER that fails,
    /// leaving the later tables unchanged.
    /// </summary>
    private static bool DoUpdate_180726_3()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " ADD COLUMN `PaymentTransactionID` VARCHAR(50) DEFAULT NULL AFTER `CheckNumber`;";
            ReturnValue = ExecuteChange("StudentLunchTransactions", 2, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " ADD COLUMN `PaymentTransactionID` VARCHAR(50) DEFAULT NULL AFTER `CheckNumber`;";
            ReturnValue = ExecuteChange("ContactLunchTransactions", 2, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " ADD COLUMN `PaymentTransactionID` VARCHAR(50) DEFAULT NULL AFTER `CheckNumber`;";
            ReturnValue = ExecuteChange("StudentFeeTransactions", 2, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " ADD COLUMN `PaymentTransactionID` VARCHAR(50) DEFAULT NULL AFTER `CheckNumber`;";
            ReturnValue = ExecuteChange("ContactFeeTransactions", 2, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "CREATE TABLE IF NOT EXISTS ";
            // AutoSequenceID numbers each row and the amounts are unsigned BIGINT. IF NOT EXISTS
            // leaves an existing table and its rows untouched.
            strQueryEnd = " (" +
                                    "  `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, " +
                                    "  `TransactionID` varchar(50) NOT NULL, " +
                                    "  `PaymentMethod` varchar(45) NOT NULL, " +
                                    "  `DepositAmount` bigint(20) unsigned NOT NULL, " +
                                    "  `ChargeAmount` bigint(20) unsigned NOT NULL, " +
                                    "  `paymentType` INTEGER UNSIGNED NOT NULL DEFAULT 0, " +
                                    "  `TransactionDateTime` datetime NOT NULL, " +
                                    "  `UpdateDate` datetime NOT NULL, " +
                                    "  PRIMARY KEY(`AutoSequenceID`)" +
                                    ") ENGINE=InnoDB DEFAULT CHARSET=utf8;";
            ReturnValue = ExecuteChange("OnlinePayments", 2, strQueryBegin, strQueryEnd);
        }

        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Creates the payment settings table if missing. It then renames the contact payment-id column
    /// for lunch, adds a matching fees column, and resets transaction types 21 to 23.
    /// </summary>
    private static bool DoUpdate_180726_4()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "CREATE TABLE IF NOT EXISTS ";
            strQueryEnd = " (" +
                                    "  `IsEnabled` tinyint(1) unsigned NOT NULL, " +
                                    "  `paymentType` int(10) unsigned NOT NULL DEFAULT '0', " +
                                    "  `private_key` varchar(85) DEFAULT NULL, " +
                                    "  `public_key` varchar(85) DEFAULT NULL, " +
                                    "  `ConvenienceFeePecent` BIGINT(20) UNSIGNED NOT NULL DEFAULT 0, " +
                                    "  `MinDepositAmount` bigint(20) unsigned NOT NULL, " +
                                    "  `MaxDepositAmount` bigint(20) unsigned NOT NULL, " +
                                    "  `LastSettledDateCheck` datetime DEFAULT NULL, " +
                                    "  `LastMissingDateCheck` datetime DEFAULT NULL, " +
                                    "  `UpdateDate` datetime NOT NULL" +
                                    ") ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            ReturnValue = ExecuteChange("OnlinePayment_settings", 1, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            // CHANGE COLUMN renames and redefines the column in one step. The next ALTER places
            // FeesCustomerPaymentID AFTER the new name, so this rename has to succeed first, which
            // the ReturnValue chain enforces.
            strQueryEnd = " CHANGE COLUMN `CustomerPaymentID` `LunchCustomerPaymentID` VARCHAR(50);";
            ReturnValue = ExecuteChange("Contacts", 1, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " ADD COLUMN `FeesCustomerPaymentID` VARCHAR(50) AFTER `LunchCustomerPaymentID`;";
            ReturnValue = ExecuteChange("Contacts", 1, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "DELETE FROM ";
            // Deleting 21, 22 and 23 first lets the following INSERT put back exactly one row for
            // each, whether or not they were present before.
            strQueryEnd = " WHERE LunchTransactionType IN (21,22,23);";
            ReturnValue = ExecuteChange("static_lunchtransactiontypes", 1, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "INSERT INTO ";
            strQueryEnd = " VALUES (21, 'Pending Deposit'),(22, 'Pending Refund'),(23, 'Refund');";
            ReturnValue = ExecuteChange("static_lunchtransactiontypes", 1, strQueryBegin, strQueryEnd);
        }

        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// The new column defaults to 14, which DoUpdate_180727_2 defines as 'Not an English Learner',
    /// so existing students start with that status.
    /// </summary>
    private static bool DoUpdate_180727_1()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " ADD COLUMN `EnglishLearnerStatus` SMALLINT(6) DEFAULT 14 AFTER `Promotion`;";
            ReturnValue = ExecuteChange("Students", 2, strQueryBegin, strQueryEnd);
        }

        return ReturnValue;

    }//Update to definitions file.

    private static bool DoUpdate_180727_2()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "DROP TABLE IF EXISTS ";
            strQueryEnd = ";";
            ReturnValue = ExecuteChange("static_englishLearnerStatus_NE", 1, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            // A smallint code with its description. The quoted codes such as '14' in the insert
            // below are converted to numbers by MySQL.
            strQueryBegin = "CREATE TABLE  ";
            strQueryEnd = " (   `StatusCode` smallint(6) NOT NULL,    `StatusDescription` varchar(100) NOT NULL,    PRIMARY KEY (`StatusCode`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            ReturnValue = ExecuteChange("static_englishLearnerStatus_NE", 1, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "INSERT INTO ";
            strQueryEnd = " VALUES  " +
                                    " ('14', 'Not an English Learner'), " +
                                    " ('11', 'English Learner, Receiving Services'), " +
                                    " ('12', 'English Learner, Parent Opted Out of Services'), " +
                                    " ('13', 'Reclassified as English Fluent');";
            ReturnValue = ExecuteChange("static_englishLearnerStatus_NE", 1, strQueryBegin, strQueryEnd);
        }

        return ReturnValue;

    }//Update to definitions file.

    private static bool DoUpdate_180727_3()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " ADD COLUMN `IsDirectoryInformationOptOut` tinyint(1) NOT NULL DEFAULT 0 AFTER `IsMilitaryConnectedStatus`;";
            ReturnValue = ExecuteChange("Students", 2, strQueryBegin, strQueryEnd);
        }

        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Stores the expected high school as text. EnrollmentHistoryUpdate_NE later reads it back
    /// through IFNULL(...,'0') and looks it up as a school id.
    /// </summary>
    private static bool DoUpdate_180727_4()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " ADD COLUMN `ExpectedHighSchoolOfGraduation` varchar(20) DEFAULT 0 AFTER `ExpectedTransferSchool`;";
            ReturnValue = ExecuteChange("Students", 2, strQueryBegin, strQueryEnd);
        }

        return ReturnValue;

    }//Update to definitions file.
    
    /// <summary>
    /// Reads the latest year in the database, falling back to 2017 when that comes back 0, and
    /// loads the building specs for that year. The deletes run only when lic_State on the first
    /// spec entry is "NE".
    /// </summary>
    private static bool DoUpdate_180727_5()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";
        short iLatestYr = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (iLatestYr == 0)
        {
            iLatestYr = Convert.ToInt16(2017);
        }

        short iNum = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] SchoolSpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

        SchoolSpecs = Lic_Specs_thread_safe.GetNuggetSpecs(Convert.ToInt32(iLatestYr), out iNum, gMyConnection);
        if (SchoolSpecs[0].lic_State == "NE")
        {
            if (ReturnValue == true)
            {
                // Removes program codes '16' and '21' from the lookup first, then from
                // ProgramHistory. If the lookup delete fails, the history rows stay.
                strQueryBegin = "DELETE FROM ";
                strQueryEnd = " WHERE ProgramCode IN ('16','21');";
                ReturnValue = ExecuteChange("static_programs_ralvobex_ne", 1, strQueryBegin, strQueryEnd);
            }

            if (ReturnValue == true)
            {
                strQueryBegin = "DELETE FROM ";
                strQueryEnd = " WHERE ProgramCode IN ('16','21');";
                ReturnValue = ExecuteChange("ProgramHistory", 1, strQueryBegin, strQueryEnd);
            }
        }

        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Adds two discipline flags. The second is placed AFTER the first, so the first ALTER must
    /// succeed before the second can run, which the ReturnValue chain enforces.
    /// </summary>
    private static bool DoUpdate_180727_6()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " ADD COLUMN `ReferralToLawEnforcement` tinyint(1) NOT NULL DEFAULT 0 AFTER `GunFreeSchoolViolation`;";
            ReturnValue = ExecuteChange("Discipline", 4, strQueryBegin, strQueryEnd);
        }

        if (ReturnValue == true)
        {
            strQueryBegin = "ALTER TABLE ";
            strQueryEnd = " ADD COLUMN `SchoolRelatedArrestIndicator` tinyint(1) NOT NULL DEFAULT 0 AFTER `ReferralToLawEnforcement`;";
            ReturnValue = ExecuteChange("Discipline", 4, strQueryBegin, strQueryEnd);
        }

        return ReturnValue;

    }//Update to definitions file.

    private static bool DoUpdate_180727_7()
    {
        bool ReturnValue = true;
        string strQueryBegin = "";
        string strQueryEnd = "";

        if (ReturnValue == true)
        {
            strQueryBegin = "INSERT INTO ";
            strQueryEnd = " VALUES ('', 'Not born in US State');";
            ReturnValue = ExecuteChange("Static_States", 1, strQueryBegin, strQueryEnd);
        }
        
        return ReturnValue;

    }//Update to definitions file.


    private static bool DoUpdate_180803_1()
    {
        bool ReturnValue = true;
        // Builds the two-digit school-year code, zero-padded. For example, 2018 gives "1819", and
        // 2099 gives "9900" because (2099 + 1) % 100 is 0.
        string strYearXXYY = String.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);

        if (ReturnValue == true)
        {
            ReturnValue = CreateDatabaseViews(strYearXXYY);
        }

        // The cleanup blocks use nested thresholds. For 2015 the photo step is skipped but the
        // publish, backup, temp and purch steps all run; for 2018 none run. They run whether or
        // not the views were created, and their outcomes do not feed ReturnValue.
        if (gYearToApply <= 2014)
        {
            // Both year arguments are gYearToApply, so each call covers only the single year being
            // applied.
            SqlTableDefinitions_Thread_Safe.TruncatePhotoTables(Convert.ToInt16(gYearToApply), Convert.ToInt16(gYearToApply), gMyConnection);
        }

        if (gYearToApply <= 2016)
        {
            SqlTableDefinitions_Thread_Safe.TruncatePublishTables(Convert.ToInt16(gYearToApply), Convert.ToInt16(gYearToApply), gMyConnection);
        }

        if (gYearToApply <= 2017)
        {
            SqlTableDefinitions_Thread_Safe.DropBackupTables("Attendance", Convert.ToInt16(gYearToApply), Convert.ToInt16(gYearToApply), gMyConnection);
            SqlTableDefinitions_Thread_Safe.DropBackupTables("Courses", Convert.ToInt16(gYearToApply), Convert.ToInt16(gYearToApply), gMyConnection);
            SqlTableDefinitions_Thread_Safe.DropBackupTables("CourseSections", Convert.ToInt16(gYearToApply), Convert.ToInt16(gYearToApply), gMyConnection);
            SqlTableDefinitions_Thread_Safe.DropBackupTables("ScheduleGrades", Convert.ToInt16(gYearToApply), Convert.ToInt16(gYearToApply), gMyConnection);
            SqlTableDefinitions_Thread_Safe.DropBackupTables("ScheduleGradesOther", Convert.ToInt16(gYearToApply), Convert.ToInt16(gYearToApply), gMyConnection);
            SqlTableDefinitions_Thread_Safe.TruncateTempTables(Convert.ToInt16(gYearToApply), Convert.ToInt16(gYearToApply), gMyConnection);

            SqlTableDefinitions_Thread_Safe.TruncatePurchTables(Convert.ToInt16(gYearToApply), Convert.ToInt16(gYearToApply), gMyConnection);
        }

        return ReturnValue;

    }//Update to definitions file.

    /// <summary>
    /// Creates five per-year views in a fixed sequence and stops at the first one that returns
    /// false, so the later views are not created.
    /// </summary>
    private static bool CreateDatabaseViews(string yearXXYY)
    {
        bool ReturnValue = true;

        if (ReturnValue == true)
        {
            ReturnValue = Create_ContactFeeBalance_View(yearXXYY);
        }

        if (ReturnValue == true)
        {
            ReturnValue = Create_ContactLunchBalance_View(yearXXYY);
        }

        if (ReturnValue == true)
        {
            ReturnValue = Create_StudentFeeBalance_View(yearXXYY);
        }

        if (ReturnValue == true)
        {
            ReturnValue = Create_StudentLunchBalance_View(yearXXYY);
        }

        if (ReturnValue == true)
        {
            ReturnValue = Create_ContactLunchBalanceStudents_View(yearXXYY);
        }

        return ReturnValue;
    }//CreateDatabaseViews()


    /// <summary>
    /// For each enrollment-history row whose StuRefNum matches a loaded student, rewrites
    /// DistrictOfResidence, SchoolOfResidence and ExpectedHighSchoolOfGraduation. The new values
    /// are the student's current ones translated to RalvoBex ids. A field is set only when its
    /// lookup gives a non-zero id, and rows with nothing to set are left alone.
    /// </summary>
    private static bool EnrollmentHistoryUpdate_NE(string yearXXYY)
    {
        bool ReturnValue = true;

        if (ReturnValue == true)
        {
            //Get info.
            string strStudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // Both table names come from the same yearXXYY code, so students and history are read
            // from the same year.
            string strEnrollmentHistoryTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", yearXXYY);

            // Students in grade 98 are left out, so their history rows find no match below and are
            // skipped. IFNULL turns a missing expected school into '0'.
            DataTable StudentsInfo = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StudentID , StuRefNum , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullName , DbBuildingNumber , Grade , ResidentDistrictStr , SchoolOfResidenceStr , IFNULL(ExpectedHighSchoolOfGraduation,'0') AS ExpectedHighSchoolOfGraduation  FROM " + strStudentsTable + " WHERE Grade != 98;", gMyConnection);
            DataTable EnrRecords = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SequenceID , StuRefNum , DbBuildingNumber , EntryCode , ExitCode , Date_Format(EntryDate, '%c/%e/%Y') AS EntryDate , Date_Format(ExitDate, '%c/%e/%Y') AS ExitDate , Date_Format(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , DistrictOfResidence, SchoolOfResidence, ExpectedHighSchoolOfGraduation  FROM " + strEnrollmentHistoryTable + ";", gMyConnection);
            for (int i = 0; i < EnrRecords.Rows.Count; i++)
            {
                //Get info.
                Int64 iStuRefNum = Convert.ToInt64(EnrRecords.Rows[i]["StuRefNum"]);
                string iSequenceID = EnrRecords.Rows[i]["SequenceID"].ToString();

                //Locate the student's row.
                DataRow[] currentStuRow = StudentsInfo.Select("StuRefNum=" + iStuRefNum.ToString());
                // Select filters the loaded table in memory, with an unquoted numeric filter on
                // StuRefNum. If several student rows match, only the first is used.
                if (currentStuRow.Length > 0)
                {
                    //Initial UPDATE
                    string strSqlUpdate = "UPDATE " + strEnrollmentHistoryTable + " SET ";
                    // The unchanged copy lets the code tell afterwards whether any SET clause was
                    // appended.
                    string strSqlUpdate_originalClone = strSqlUpdate;

                    //Update to match.
                    string strDistrictNumber = currentStuRow[0]["ResidentDistrictStr"].ToString().Trim();
                    // Hyphens are removed before lookup, so "12-0001" becomes "120001".
                    strDistrictNumber = strDistrictNumber.Replace("-", "");

                    int iRalvobexLeaId = GetNeRalvoBexLeaIdFromUserInputDistrictNumber(strDistrictNumber);
                    if (iRalvobexLeaId != 0)
                    {
                        strSqlUpdate += " DistrictOfResidence=" + iRalvobexLeaId.ToString() + ", ";
                    }

                    //Update to match.
                    string strSchoolNumber = currentStuRow[0]["SchoolOfResidenceStr"].ToString().Trim();
                    strSchoolNumber = strSchoolNumber.Replace("-", "");

                    // A school number is used only when exactly three characters remain after
                    // hyphen removal and a district is present. The district digits are prefixed,
                    // so district "120001" and school "005" give "120001005", looked up as
                    // 120001005.
                    if (strSchoolNumber != "" && strSchoolNumber.Length == 3 && strDistrictNumber.Length > 0)
                    {
                        strSchoolNumber = strDistrictNumber + strSchoolNumber;

                        int iRalvobexSchoolId = GetNeRalvoBexSchoolIdFromUserInputSchoolNumber(strSchoolNumber);
                        // The school is written only when the district also resolved, so this pass
                        // never sets a school id without a district id.
                        if (iRalvobexSchoolId != 0 && iRalvobexLeaId != 0)
                        {
                            strSqlUpdate += " SchoolOfResidence=" + iRalvobexSchoolId.ToString() + ", ";
                        }
                    }

                    //Update to match.
                    string strExpectedSchoolNumber = currentStuRow[0]["ExpectedHighSchoolOfGraduation"].ToString().Trim();
                    strExpectedSchoolNumber = strExpectedSchoolNumber.Replace("-", "");
                    // Unlike the residence school, the expected school is looked up as stored,
                    // without the district prefix. The '0' default can never cause a write,
                    // because a match on 0 still returns 0.
                    if (strExpectedSchoolNumber != "")
                    {
                        int iRalvobexSchoolId = GetNeRalvoBexSchoolIdFromUserInputSchoolNumber(strExpectedSchoolNumber);
                        if (iRalvobexSchoolId != 0)
                        {
                            strSqlUpdate += " ExpectedHighSchoolOfGraduation=" + iRalvobexSchoolId.ToString() + ", ";
                        }
                    }

                    if (strSqlUpdate != strSqlUpdate_originalClone)
                    {
                        //SQL End
                        strSqlUpdate = strSqlUpdate.Substring(0, strSqlUpdate.Length - 2);
                        // The Substring call drops the trailing ", " left by the last clause, so
                        // "... DistrictOfResidence=55000, " ends at "=55000". SequenceID then
                        // narrows the WHERE so only this history row changes, even when other rows
                        // share the StuRefNum.
                        strSqlUpdate += " WHERE StuRefNum = " + iStuRefNum.ToString() + " AND SequenceID = " + iSequenceID + ";";

                        // Each row's update is sent on its own through RunNonQueryTransaction.
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(strSqlUpdate, gMyConnection);
                    }
                }
            }
        }

        return ReturnValue;
    }//EnrollmentHistoryUpdate_NE


    /// <summary>
    /// Translates a user-entered district number into an LEA_ID from static_RalvoBex_LEAs,
    /// returning 0 when neither form matches. The input must be empty or numeric, since
    /// Convert.ToInt32 throws on other text or on values beyond int range. The whole LEA table is
    /// read on every call, including once per history row in EnrollmentHistoryUpdate_NE.
    /// </summary>
    public static int GetNeRalvoBexLeaIdFromUserInputDistrictNumber(string res_dist_str)
    {
        int ralvobex_lea_id = 0;

        //Get info for validation
        string strRalvobexLEA = "static_RalvoBex_LEAs";
        // LEA_ID is cast to CHAR so the in-memory Select compares text, which is why the filter
        // values are quoted.
        DataTable RalvoBexLeaInfo = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT CAST(LEA_ID AS CHAR) AS LEA_ID, DistrictNumber FROM " + strRalvobexLEA+";", gMyConnection);

        int iResDist = 0;
        if (res_dist_str != "")
        {
            // Parsing drops leading zeros, so "0055" becomes 55 and is matched as '55'.
            iResDist = Convert.ToInt32(res_dist_str);
        }

        //First try to match without 000
        DataRow[] currRow_A = RalvoBexLeaInfo.Select("LEA_ID = '" + iResDist.ToString() + "'");
        if (currRow_A.Length > 0)
        {
            ralvobex_lea_id = Convert.ToInt32(currRow_A[0]["LEA_ID"]);
        }

        //Try to match with 000 appended.
        else
        {
            // The second attempt appends three zeros, so "55" becomes 55000. An empty input
            // becomes "000", which parses to 0, the same value the first attempt already tried.
            res_dist_str = res_dist_str + "000";
            iResDist = Convert.ToInt32(res_dist_str);
            DataRow[] currRow_B = RalvoBexLeaInfo.Select("LEA_ID = '" + iResDist.ToString() + "'");
            if (currRow_B.Length > 0)
            {
                ralvobex_lea_id = Convert.ToInt32(currRow_B[0]["LEA_ID"]);
            }
        }

        return ralvobex_lea_id;
    }//GetNeRalvoBexLeaIdFromUserInputDistrictNumber

    /// <summary>
    /// Looks up a school number as a SchoolID in static_RalvoBex_schools_NE and returns that id, or
    /// 0 when no row matches. Like the district lookup, it parses with Convert.ToInt32, so leading
    /// zeros are ignored and non-numeric text throws.
    /// </summary>
    public static int GetNeRalvoBexSchoolIdFromUserInputSchoolNumber(string res_sch_str)
    {
        int ralvobex_school_id = 0;

        //Get info for validation
        string strRalvobexLEA = "static_RalvoBex_schools_NE";
        // The school table is re-read on every call.
        DataTable RalvoBexLeaInfo = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SchoolID, BuildingNumber FROM " + strRalvobexLEA + ";", gMyConnection);

        int iResSch = 0;
        if (res_sch_str != "")
        {
            iResSch = Convert.ToInt32(res_sch_str);
        }

        DataRow[] currRow_A = RalvoBexLeaInfo.Select("SchoolID = '" + iResSch.ToString() + "'");
        if (currRow_A.Length > 0)
        {
            ralvobex_school_id = Convert.ToInt32(currRow_A[0]["SchoolID"]);
        }

        return ralvobex_school_id;
    }//GetNeRalvoBexSchoolIdFromUserInputSchoolNumber

    /// <summary>
    /// Creates the day-number view and then the attendance view for the given year, skipping the
    /// second if the first fails.
    /// </summary>
    private static bool CreateDatabaseViews_2(string yearXXYY)
    {
        bool ReturnValue = true;

        if (ReturnValue == true)
        {
            ReturnValue = Create_StudentDayNumbers_View(yearXXYY);
        }

        if (ReturnValue == true)
        {
            ReturnValue = Create_StudentAttendance_View(yearXXYY);
        }

        return ReturnValue;
    }//CreateDatabaseViews_2()

    /// <summary>
    /// Creates the contact-fee-per-student view, then the family fee view only if the first
    /// succeeded.
    /// </summary>
    private static bool CreateDatabaseViews_3(string yearXXYY)
    {
        bool ReturnValue = true;

        if (ReturnValue == true)
        {
            ReturnValue = Create_ContactFeeBalanceStudents_View(yearXXYY);
        }

        if (ReturnValue == true)
        {
            ReturnValue = Create_FamilyFeeBalance_View(yearXXYY);
        }

        return ReturnValue;
    }//CreateDatabaseViews_3()


    /// <summary>
    /// Defines a per-year view that sums the non-deleted contact fee amounts per FamRefNum and
    /// divides by 100. For example, amounts 1250 and -500 for one family give a Balance of 7.5000.
    /// CREATE OR REPLACE lets it run again over an existing view, and SQL SECURITY INVOKER makes
    /// queries on the view use the querying user's privileges.
    /// </summary>
    private static bool Create_ContactFeeBalance_View(string yearXXYY)
    {
        // The source table and the view both get year-specific names from yearXXYY, so the view
        // reads only that year's transactions.
        string strCurrentYearTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", yearXXYY);
        string redefineViewTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeBalance_View", yearXXYY);

        string redefineView1 = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
        string redefineView2 = " AS SELECT "
                                        + strCurrentYearTable + ".FamRefNum AS FamRefNum, "
                                        + "(SUM(" + strCurrentYearTable + ".Amount) / 100) AS Balance "
                                        + "FROM " + strCurrentYearTable
                                        + " WHERE ("
                                        + strCurrentYearTable + ".IsBeenDeleted = 0"
                                        + ")"
                                        + " GROUP BY " + strCurrentYearTable + ".FamRefNum";

        // The view name is passed where other updates pass a table name, landing between "VIEW "
        // and " AS SELECT".
        return ExecuteChange(redefineViewTable, 1, redefineView1, redefineView2);
    }

    /// <summary>
    /// Has the same shape as the contact fee view, but over the contact lunch transactions, giving
    /// one balance per FamRefNum.
    /// </summary>
    private static bool Create_ContactLunchBalance_View(string yearXXYY)
    {
        string strCurrentYearTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);
        string redefineViewTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchBalance_View", yearXXYY);

        string redefineView1 = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
        string redefineView2 = " AS SELECT "
                                        + strCurrentYearTable + ".FamRefNum AS FamRefNum, "
                                        + "(SUM(" + strCurrentYearTable + ".Amount) / 100) AS Balance "
                                        + "FROM " + strCurrentYearTable
                                        + " WHERE ("
                                        + strCurrentYearTable + ".IsBeenDeleted = 0"
                                        + ")"
                                        + " GROUP BY " + strCurrentYearTable + ".FamRefNum";

        return ExecuteChange(redefineViewTable, 1, redefineView1, redefineView2);
    }

    /// <summary>
    /// Grouped by StuRefNum instead of FamRefNum, giving one fee balance per student.
    /// </summary>
    private static bool Create_StudentFeeBalance_View(string yearXXYY)
    {
        string strCurrentYearTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", yearXXYY);
        string redefineViewTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeBalance_View", yearXXYY);

        string redefineView1 = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
        string redefineView2 = " AS SELECT "
                                        + strCurrentYearTable + ".StuRefNum AS StuRefNum, "
                                        + "(SUM(" + strCurrentYearTable + ".Amount) / 100) AS Balance "
                                        + "FROM " + strCurrentYearTable
                                        + " WHERE ("
                                        + strCurrentYearTable + ".IsBeenDeleted = 0"
                                        + ")"
                                        + " GROUP BY " + strCurrentYearTable + ".StuRefNum";

        return ExecuteChange(redefineViewTable, 1, redefineView1, redefineView2);
    }

    /// <summary>
    /// The student lunch counterpart. Rows flagged IsBeenDeleted are filtered out before grouping,
    /// so a student whose rows are all deleted has no row in the view.
    /// </summary>
    private static bool Create_StudentLunchBalance_View(string yearXXYY)
    {
        string strCurrentYearTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);
        string redefineViewTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchBalance_View", yearXXYY);

        string redefineView1 = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
        string redefineView2 = " AS SELECT "
                                        + strCurrentYearTable + ".StuRefNum AS StuRefNum, "
                                        + "(SUM(" + strCurrentYearTable + ".Amount) / 100) AS Balance "
                                        + "FROM " + strCurrentYearTable
                                        + " WHERE ("
                                        + strCurrentYearTable + ".IsBeenDeleted = 0"
                                        + ")"
                                        + " GROUP BY " + strCurrentYearTable + ".StuRefNum";

        return ExecuteChange(redefineViewTable, 1, redefineView1, redefineView2);
    }

}//SqlDatabaseVersionUpdates
