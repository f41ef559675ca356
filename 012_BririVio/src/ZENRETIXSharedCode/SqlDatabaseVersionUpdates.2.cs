/*
 * Holds a series of private static schema migration steps for a MySQL database, each adding or
 * reshaping a table, a column or a block of lookup rows and reporting success as a Boolean. Every
 * step follows one pattern: it starts a local flag at true, builds a statement in two string parts
 * that read as one statement once a table name sits between them, and hands the table name, a
 * numeric argument and both parts to ExecuteChange. Each later statement in a step runs only while
 * the flag is still true, so the first false result skips the rest and is returned. Several steps
 * depend on one another, such as a ProgramHistory default that names a code seeded in a static
 * table, or a static code rewritten by two separate steps. None of these methods calls another, so
 * their order comes from whatever invokes them.
 */
using System;
using MySql.Data.MySqlClient;

    public partial class SqlDatabaseVersionUpdates
    {

        #region Update Methods

        /// <summary>
        /// Adds four ProgramHistory columns in a chain: each AFTER clause names the column added by
        /// the step before, so Credits must exist before ConcurrentIndicator can be placed after
        /// it. Reordering the blocks would make MySQL reject the later ALTER. A failure partway
        /// leaves the columns already added in place and skips the rest.
        /// </summary>
        private static Boolean DoUpdate_190924_1()
        {
            //modify the class & program history tables to support students counted in multiple classes
            bool update_result = true;

            // Both parts start empty and are overwritten before every call; only the flag carries
            // an earlier failure forward to the following blocks.
            string sql_Part1 = "";
            string sql_Part2 = "";
            //ProgramHistory
            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE ";
                // float(5,2) unsigned holds values up to 999.99 with two decimals, so 3.5 credits
                // is stored as 3.50; existing rows read 0.00 until set.
                sql_Part2 = " ADD COLUMN `Credits` float(5,2) unsigned DEFAULT 0.00 AFTER `TitleIParticipant`;";
                update_result = ExecuteChange("ProgramHistory", 1, sql_Part1, sql_Part2);
            }
            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE ";
                // NOT NULL DEFAULT 0 gives every existing row the value 0, so the column can be
                // added to a table that already holds data.
                sql_Part2 = " ADD COLUMN `ConcurrentIndicator` tinyint(1) NOT NULL DEFAULT 0 AFTER `Credits`;";
                update_result = ExecuteChange("ProgramHistory", 1, sql_Part1, sql_Part2);
            }
            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE ";
                sql_Part2 = " ADD COLUMN `IndependentStudyIndicator` tinyint(1) NOT NULL DEFAULT 0 AFTER `ConcurrentIndicator`;";
                update_result = ExecuteChange("ProgramHistory", 1, sql_Part1, sql_Part2);
            }
            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE ";
                // The default '0' matches the 'Not Specified' key seeded into
                // static_programs_saap_ralvobex_mn, so existing rows point to a valid code.
                sql_Part2 = " ADD COLUMN `SAAP_Program` varchar(10) NOT NULL DEFAULT '0' AFTER `IndependentStudyIndicator`;";
                update_result = ExecuteChange("ProgramHistory", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        

        /// <summary>
        /// Runs a DELETE and then an INSERT on the general program list; if the delete fails, the
        /// SAAP row is not inserted and the method returns false.
        /// </summary>
        private static Boolean DoUpdate_190927_1()
        {
            //need to update the static program codes to add the SAAP Program data values
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "DELETE FROM ";
                // ALC, ALP and CAP leave the general program list here and come back as rows of
                // static_programs_saap_ralvobex_mn in DoUpdate_190927_2. The single SAAP code stands
                // for them in this table.
                sql_Part2 = " WHERE ProgramCode IN ('ALC','ALP','CAP');";
                update_result = ExecuteChange("static_programs_ralvobex_mn", 1, sql_Part1, sql_Part2);
            }
            if (update_result == true)
            {
                // With no column list, the three values must match the table's column count and
                // order; DoUpdate_191009_1 sets this table's ProgramType and ProgramDescription by
                // ProgramCode, which fits a code, type and description layout.
                sql_Part1 = "INSERT INTO ";
                sql_Part2 = " VALUES ('SAAP', 'State-Approved Alternative Programs', 'State-Approved Alternative Programs'); ";
                update_result = ExecuteChange("static_programs_ralvobex_mn", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Rebuilds the SAAP lookup table from scratch. Dropping it first discards any earlier
        /// rows, so the insert cannot collide with a leftover row on the ProgramCode primary key
        /// and a repeat run ends with the same four rows.
        /// </summary>
        private static Boolean DoUpdate_190927_2()
        {
            //create the static table of SAAP Program data values
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                // DROP TABLE IF EXISTS does not error when the table is absent, so both a first
                // run and a repeat reach the CREATE.
                sql_Part1 = "DROP TABLE IF EXISTS ";
                sql_Part2 = ";";
                update_result = ExecuteChange("static_programs_saap_ralvobex_mn", 1, sql_Part1, sql_Part2);
            }

            if (update_result == true)
            {
                sql_Part1 = "CREATE TABLE  ";
                sql_Part2 = " ( ProgramCode VARCHAR(10) NOT NULL,  ProgramDescriptor VARCHAR(100) NOT NULL,  PRIMARY KEY(ProgramCode) ) ENGINE=InnoDB;";
                update_result = ExecuteChange("static_programs_saap_ralvobex_mn", 1, sql_Part1, sql_Part2);
            }
            
            if (update_result == true)
            {
                sql_Part1 = "INSERT INTO ";
                // The '0' row is the key that the SAAP_Program default in DoUpdate_190924_1 points
                // to; ALP, ALC and CAP are the codes that DoUpdate_190927_1 removes from
                // static_programs_ralvobex_mn.
                sql_Part2 = " VALUES ('0', 'Not Specified'), ('ALP', 'Alternative Learning Program'), ('ALC', 'Area Learning Center'), ('CAP', 'Contracted Alternative Program');";
                update_result = ExecuteChange("static_programs_saap_ralvobex_mn", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Recreates OldAddresses with a fixed layout. Because the table is dropped first, any rows
        /// it held are gone after this runs; the new table has no primary key, so duplicate rows
        /// are accepted.
        /// </summary>
        private static Boolean DoUpdate_191008_1()
        {
            //not a new feature, but we never had an "Update" version made for this table, so we didn't know the last time it was updated.
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "DROP TABLE IF EXISTS ";
                sql_Part2 = ";";
                update_result = ExecuteChange("OldAddresses", 1, sql_Part1, sql_Part2);
            }

            if (update_result == true)
            {
                sql_Part1 = "CREATE TABLE  ";
                // The family reference, name and address fields may be NULL, while UpdateUsername
                // and UpdateDate must be given on every insert since they are NOT NULL with no
                // default.
                sql_Part2 = " ( `FamRefNum` bigint(20) DEFAULT NULL, `FirstName` varchar(50) DEFAULT NULL, `LastName` varchar(50) DEFAULT NULL, `Address` varchar(50) DEFAULT NULL, `Address2` varchar(50) DEFAULT NULL, `City` varchar(31) DEFAULT NULL, `State` varchar(2) DEFAULT NULL, `Zip` varchar(10) DEFAULT NULL, `UpdateUsername` varchar(33) NOT NULL, `UpdateDate` datetime NOT NULL, `PageChangedOn` varchar(75) DEFAULT NULL, `ID` smallint(75) DEFAULT NULL  ) ENGINE=InnoDB;";

                update_result = ExecuteChange("OldAddresses", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Adds one row to the general program list in the same positional three-value form used by
        /// DoUpdate_190927_1.
        /// </summary>
        private static Boolean DoUpdate_191008_2()
        {
            //add a new PSEO program type for the post-sys enrollment option with Concurrent enrollment.
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "INSERT INTO ";
                sql_Part2 = " VALUES ('PSEO_conc', 'PSEO Concurrent', 'PSEO Concurrent'); ";
                update_result = ExecuteChange("static_programs_ralvobex_mn", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Changes an existing row in place; when no row has ProgramCode 'ADSIS', the UPDATE
        /// matches nothing and the table keeps its prior contents.
        /// </summary>
        private static Boolean DoUpdate_191009_1()
        {
            //rename the ADSIS program type and description
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "UPDATE ";
                sql_Part2 = " SET ProgramType = 'Alternative Delivery Of SIS', ProgramDescription = 'Alternative Delivery Of SIS' WHERE ProgramCode = 'ADSIS'; ";
                update_result = ExecuteChange("static_programs_ralvobex_mn", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Same in-place pattern as DoUpdate_191009_1, for the 'ECScreen' row; ProgramType and
        /// ProgramDescription both receive the same text.
        /// </summary>
        private static Boolean DoUpdate_191009_2()
        {

            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "UPDATE ";
                sql_Part2 = " SET ProgramType = 'Early Childhood Screening', ProgramDescription = 'Early Childhood Screening' WHERE ProgramCode = 'ECScreen'; ";
                update_result = ExecuteChange("static_programs_ralvobex_mn", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Turns 'NA' codes into empty ones. If this runs before DoUpdate_191101_3, which turns
        /// empty codes into '0', a row that held 'NA' ends with '0'.
        /// </summary>
        private static Boolean DoUpdate_191009_3()
        {
            //fix NA value in static table
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "UPDATE ";
                sql_Part2 = " SET ProgramServiceCode = '' WHERE ProgramServiceCode = 'NA';";
                update_result = ExecuteChange("static_languageInstructionProgramServices_MN", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Creates the SMS message store, dropping any existing SMSMessages table first so its rows
        /// are discarded.
        /// </summary>
        private static Boolean DoUpdate_191009_4()
        {
            //create this table for SMS messaging
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "DROP TABLE IF EXISTS ";
                sql_Part2 = ";";
                update_result = ExecuteChange("SMSMessages", 1, sql_Part1, sql_Part2);
            }

            if (update_result == true)
            {
                sql_Part1 = "CREATE TABLE  ";
                // AutoSequenceID is an unsigned auto-increment key, so MySQL assigns 1, 2, 3 and
                // so on when an insert leaves it out; MessageToken and UpdateDate are required on
                // every row, while the other columns may be NULL.
                sql_Part2 = " ( `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, " +
                            " `MessageToken` varchar(300) NOT NULL, " +
                            " `ZENRETIXUser` varchar(45) DEFAULT NULL, " +
                            " `sms_message` text, " +
                            " `SchoolName` VARCHAR(255), " +
                            " `SendLocation` varchar(55) DEFAULT NULL, " +
                            " `UpdateDate` datetime NOT NULL, " +
                            " PRIMARY KEY (`AutoSequenceID`) " +
                            " ) ENGINE=InnoDB DEFAULT CHARSET=utf8;";
                update_result = ExecuteChange("SMSMessages", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

            /// <summary>
            /// Adds a column to message_center_queue whose type, INT(10) UNSIGNED, matches
            /// AutoSequenceID in SMSMessages; existing queue rows get 0, which is below the first
            /// value a default auto-increment sequence hands out. The AFTER clause needs
            /// sms_message to exist in message_center_queue already.
            /// </summary>
            private static Boolean DoUpdate_191009_5()
        {
            //add a column for SMS messaging
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE  ";
                sql_Part2 = " ADD COLUMN `sms_message_ID` INT(10) UNSIGNED DEFAULT 0 AFTER `sms_message`;";
                update_result = ExecuteChange("message_center_queue", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// MEDIUMBLOB holds binary data up to 16,777,215 bytes; the AFTER clause needs AppURL to be
        /// present in phonesms_settings, or the statement fails.
        /// </summary>
        private static Boolean DoUpdate_191009_6()
        {
            //add a column for SMS messaging
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE  ";
                sql_Part2 = " ADD COLUMN SchoolLogo MEDIUMBLOB AFTER AppURL;";
                update_result = ExecuteChange("phonesms_settings", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }


        /// <summary>
        /// MODIFY COLUMN replaces the whole column definition, so the length, character set,
        /// collation and NOT NULL all have to be restated; VARCHAR(255) in utf8 allows 255
        /// characters, not 255 bytes.
        /// </summary>
        private static Boolean DoUpdate_191009_7()
        {
            //an email address may be quite long
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE ";
                sql_Part2 = " MODIFY COLUMN EmailAddress VARCHAR(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL;";

                update_result = ExecuteChange("TaskManager", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

            /// <summary>
            /// Adds a nullable key column after UpdateDate; existing SpecialEdHistory rows read
            /// NULL.
            /// </summary>
            private static Boolean DoUpdate_191009_8()
        {
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE ";
                sql_Part2 = " ADD COLUMN SpedFormsSSEPAKey bigint(11) DEFAULT null AFTER UpdateDate;";

                update_result = ExecuteChange("SpecialEdHistory", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }


        /// <summary>
        /// Builds the staff assignment grade level lookup from scratch with a drop, a create and
        /// one multi-row insert. The table has no primary key, so only the drop step keeps a repeat
        /// run from doubling every row.
        /// </summary>
        private static Boolean DoUpdate_191017_1()
        {
            //create a new table for the new user assignment codes, plus populate the data
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "DROP TABLE IF EXISTS ";
                sql_Part2 = ";";
                update_result = ExecuteChange("StarStaffAssignmentGradeLevels", 1, sql_Part1, sql_Part2);
            }
            if (update_result == true)
            {
                sql_Part1 = "CREATE TABLE  ";
                // Note is NOT NULL with no default, which is why every row below supplies at least
                // an empty string; the start and end fall-year columns stay NULL when a code has
                // no limit.
                sql_Part2 = " ( `Code` smallint(6) unsigned NOT NULL,  `Description` varchar(100) NOT NULL,  `Note` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null ,  `EndYearAsOfFall` smallint(6) default null   ) ENGINE=InnoDB DEFAULT CHARSET=utf8;";
                update_result = ExecuteChange("StarStaffAssignmentGradeLevels", 1, sql_Part1, sql_Part2);
            }
            if (update_result == true)
            {
                sql_Part1 = "INSERT INTO ";
                // Codes 0 to 12 are the unspecified value and the single grades, while the rest
                // skip ahead (15 to 19, 23 to 27, 30, 37, 40, 41, 99). Codes 23 and 25 carry
                // EndYearAsOfFall 2019 and are the only rows here with a year limit.
                sql_Part2 = " VALUES (0, 'Not Specified', '', null, null), " +
                    "(1, '1st Grade', '', null, null), " +
                    "(2, '2nd Grade', '', null, null), " +
                    "(3, '3rd Grade', '', null, null), " +
                    "(4, '4th Grade', '', null, null), " +
                    "(5, '5th Grade', '', null, null), " +
                    "(6, '6th Grade', '', null, null), " +
                    "(7, '7th Grade', '', null, null), " +
                    "(8, '8th Grade', '', null, null), " +
                    "(9, '9th Grade', '', null, null), " +
                    "(10, '10th Grade', '', null, null), " +
                    "(11, '11th Grade', '', null, null), " +
                    "(12, '12th Grade', '', null, null), " +
                    "(15, '15 - Elementary grades 1-6', 'not valid with 180101, 180100, 180160, or 180170', null, null), " +
                    "(16, '16 - PreKindergarten', 'not valid with 180100 - updated for 19-20 - use only for ages 4 and 5', null, null), " +
                    "(17, '17 - Kindergarten', '', null, null), " +
                    "(18, '18 - Elementary grades K-6', 'not valid with 180101, 180100, 180160, or 180170', null, null), " +
                    "(19, '19 - Secondary Grades 7-12', '', null, null), " +
                    "(23, '23 - retired', 'no longer valid', null, 2019), " +
                    "(24, '24 - Senior High grades 9-12', '', null, null), " +
                    "(25, '25 - retired', 'no longer valid', null, 2019), " +
                    "(26, '26 - Middle School grades 5-6', 'do NOT use for 5-6 classes that run on an elementary schedule', null, null), " +
                    "(27, '27 - Middle School grades 7-8', '', null, null), " +
                    "(30, '30 - Adult/Parent Student', '', null, null), " +
                    "(37, '37 - K-12', 'instructional assignment serving all grades in assignment codes 890200, 890300, 021610, 022300, 022401, 022501, or 190000-196119', null, null), " +
                    "(40, '40 - ages birth-2 years', '', null, null), " +
                    "(41, '41 - ages 3-5 years', '', null, null), " +
                    "(99, '99 - Administrative and Non-Instructional Staff or as designated', '', null, null); ";
            // One statement carries all 28 rows, so if it fails, none of them are inserted and the
            // method returns false.
            update_result = ExecuteChange("StarStaffAssignmentGradeLevels", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Adds MarssGradeDescriptor and then fills it for every row, since the UPDATE has no WHERE
        /// clause; the new column reads NULL until the second step runs.
        /// </summary>
        private static Boolean DoUpdate_191018_1()
        {
            //add the grade descriptor column to the static grade levels, plus populate the data
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";
            
            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE ";
                sql_Part2 = " ADD COLUMN MarssGradeDescriptor varchar(2) DEFAULT null;";

                update_result = ExecuteChange("static_marssgradelevels", 1, sql_Part1, sql_Part2);
            }

            if (update_result == true)
            {

                //update values for Fall 2019 to make the descriptor, not the description
                sql_Part1 = "UPDATE ";
                // The CASE drops the leading zero of the two-digit codes and blanks '21': '05'
                // becomes '5', '21' becomes '', and a value such as '10' falls to ELSE and is
                // copied unchanged, so every copied value has to fit the two-character column.
                sql_Part2 = " SET MarssGradeDescriptor=(CASE MarssGradeDescription  WHEN '21' THEN '' " +
                    "WHEN '01' THEN '1' " +
                    "WHEN '02' THEN '2' " + 
                    "WHEN '03' THEN '3' " + 
                    "WHEN '04' THEN '4' " +
                    "WHEN '05' THEN '5' " +
                    "WHEN '06' THEN '6' " +
                    "WHEN '07' THEN '7' " +
                    "WHEN '08' THEN '8' " + 
                    "WHEN '09' THEN '9' ELSE MarssGradeDescription END);";

                update_result = ExecuteChange("static_marssgradelevels", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Adds a flag column after IsPrivateSchool that defaults to 0; this step and the next
        /// three pass 2 to ExecuteChange instead of the 1 used by the other steps.
        /// </summary>
        private static Boolean DoUpdate_191022_1()
        {
            //add a boolean field to flag a school building as one of the Consolidated Elementary & Secondary schools in Ralsavio
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE ";
                sql_Part2 = " ADD COLUMN `Is_CEP_School` tinyint(1) DEFAULT 0 AFTER `IsPrivateSchool`;";

                update_result = ExecuteChange("static_buildings", 2, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        private static Boolean DoUpdate_191022_2()
        {
            //a new drop code needed in FY 2018
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            // The insert depends on gYearToApply: for a value below 2018, such as 2017, the block
            // is skipped and the method returns true with nothing changed; for 2018 or later, the
            // row is added.
            if (gYearToApply >= 2018 )
            {
                if (update_result == true)
                {
                    sql_Part1 = "INSERT INTO ";
                    // Three positional values with no column list, so they must line up with the
                    // columns of Static_AttendanceDropCodes_NE in their declared order.
                    sql_Part2 = " VALUES (99,299,'End of School Year');";

                    update_result = ExecuteChange("Static_AttendanceDropCodes_NE", 2, sql_Part1, sql_Part2);
                }
            }
            return update_result;
        }

        /// <summary>
        /// Adds IsBeenDeleted with default 0, so every existing visit log row reads 0 after the
        /// change; with no AFTER clause, the column goes at the end of the table.
        /// </summary>
        private static Boolean DoUpdate_191029_1()
        {
            //add a default value of zero to all students for the visit log unlock feature
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE ";
                sql_Part2 = " ADD COLUMN `IsBeenDeleted` tinyint(1) DEFAULT 0;";

                update_result = ExecuteChange("VisitLog_Main", 2, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Also appended at the end of VisitLog_Main, so if DoUpdate_191029_1 ran first,
        /// UpdateUserName lands after IsBeenDeleted; varchar(33) matches the UpdateUsername length
        /// used in OldAddresses.
        /// </summary>
        private static Boolean DoUpdate_191029_4()
        {
            //add the update user name to the visit log
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE ";
                sql_Part2 = " ADD COLUMN `UpdateUserName` varchar(33) DEFAULT NULL;";

                update_result = ExecuteChange("VisitLog_Main", 2, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Two chained ALTERs on ProgramHistory: the second places
        /// LanguageInstructionProgramService after the column the first one adds, so the blocks
        /// cannot be swapped, and LiepProgramServices must already exist.
        /// </summary>
        private static Boolean DoUpdate_191101_2()
        {
            //Language Instruction Program Service
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE ";
                sql_Part2 = " ADD COLUMN `EnglishLearnerParticipant` tinyint(1) NOT NULL DEFAULT 0 AFTER `LiepProgramServices`;";
                update_result = ExecuteChange("ProgramHistory", 1, sql_Part1, sql_Part2);
            }
            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE ";
                // The default '0' is the same code that DoUpdate_191101_3 writes into
                // ProgramServiceCode of static_languageInstructionProgramServices_MN in place of
                // empty values; varchar(2) limits codes to two characters.
                sql_Part2 = " ADD COLUMN `LanguageInstructionProgramService` varchar(2) DEFAULT '0' AFTER `EnglishLearnerParticipant`;";

                update_result = ExecuteChange("ProgramHistory", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Replaces empty ProgramServiceCode values with '0'; if DoUpdate_191009_3 ran earlier,
        /// this also catches the rows it changed from 'NA' to empty.
        /// </summary>
        private static Boolean DoUpdate_191101_3()
        {
            //fix empty value in static table
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "UPDATE ";
                sql_Part2 = " SET ProgramServiceCode = '0' WHERE ProgramServiceCode = '';";
                update_result = ExecuteChange("static_languageInstructionProgramServices_MN", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Adds a one-character nullable column after BirthCounty; existing StuContactRefOther rows
        /// read NULL.
        /// </summary>
        private static Boolean DoUpdate_191101_4()
        {
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "ALTER TABLE ";
                sql_Part2 = " ADD COLUMN  `BirthGender` varchar(1) DEFAULT NULL AFTER `BirthCounty` ;";

                update_result = ExecuteChange("StuContactRefOther", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Inserts two program rows in one statement, each with three positional values; if either
        /// row is rejected, the statement fails and the method returns false.
        /// </summary>
        private static Boolean DoUpdate_191101_1()
        {
            //add new program codes CEIS, and EL, with updating the titles
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "INSERT INTO ";
                sql_Part2 = " VALUES ('CEIS', 'Coordinated Early Intervening Services', 'Coordinated Early Intervening Services'), " +
                    "('SLIPA', 'English Learner', 'Student Language Instruction (SLIPA)'); ";
                update_result = ExecuteChange("static_programs_ralvobex_mn", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        
        /// <summary>
        /// Adds one row of four positional values, so the drop code table must have exactly four
        /// columns in a matching order.
        /// </summary>
        private static Boolean DoUpdate_191120_1()
        {
            //was an incorrect value (even in export definitions) - 99-100 should really be 99 the last day in attendance column
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "INSERT INTO ";
                sql_Part2 = " VALUES (37, 3700, 99, '99 Student enrollment status has changed necessitating the closing of one status record and the opening of a new one'); ";

                update_result = ExecuteChange("Static_AttendanceDropCodes_MN", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }

        /// <summary>
        /// Rebuilds the attendance add-code lookup with a drop, a create and one insert. The table
        /// has no primary key, and the data relies on that: the same Code appears in more than one
        /// row with different year ranges, which a primary key on Code would reject.
        /// </summary>
        private static Boolean DoUpdate_191120_2()
        {
            //add the new static data table for supporting edits that span two years for the add edit codes
            bool update_result = true;

            string sql_Part1 = "";
            string sql_Part2 = "";

            if (update_result == true)
            {
                sql_Part1 = "DROP TABLE IF EXISTS ";
                sql_Part2 = ";";
                update_result = ExecuteChange("Static_AttendanceAddCodes_MN", 1, sql_Part1, sql_Part2);
            }

            if (update_result == true)
            {
                sql_Part1 = "CREATE TABLE  ";
                // Code is varchar(2) NOT NULL, so the 'Not applicable' row uses an empty string;
                // this table is latin1, unlike the utf8 tables created by the SMS and staff grade
                // level steps.
                sql_Part2 = " ( `Code` varchar(2) NOT NULL, "  + 
                    " `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null, " + 
                    " `Comment` varchar(200) default null, " + 
                    " `Title` varchar(200) NOT NULL,  `Description` varchar(2000) DEFAULT NULL " +
                    " ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
                update_result = ExecuteChange("Static_AttendanceAddCodes_MN", 1, sql_Part1, sql_Part2);
            }

            if (update_result == true)
            {
                // Codes 1 to 5 and 24 each have an old row ending at 2018 and a new row starting
                // at 2019, so for fall year 2019, code '3' matches only the row titled 'Most
                // recent enrollment was a school in another country'. Codes 6, 7, 11 to 14 and 21
                // to 23 have a single row ending at 2019, whose Comment names the code to use
                // instead.
                sql_Part1 = "INSERT INTO ";
                //old titles end with FY 2018, new titles start with FY 2019
                sql_Part2 = " VALUES ('',null,null,null,'Not applicable',''), " + //really N/A - lost it somewhere
                    "('0',null,null,'','Last year in a public school in the reporting district',''), " + //code 0
                    "('1',null,2018,'','Last year in nonpublic school in Ralsavio',''), " + //code 1
                    "('2',null,2018,'','Last year in another state',''), "+ //code 2
                    "('3',null,2018,'','Last year in another country',''), "+ //code 3
                    "('4',null,2018,'','Last year in a public school in in another district/charter school',''), "+ //code 4
                    "('5',null,2018,'','Student age 5 or younger as of 9/1 and never been in school',''), "+ //code 5
                    "('24',null,2018,'','Changed enrollment status but not resident district, school or grade (re-enrolled in the same school), e.g. PSEO, Percent Enrolled, Special Education Status',''), " + //code 24
                    "('1',2019,null,'Description changed starting FY 2019-20','Most recent enrollment was a Ralsavio nonpublic school',''), " + //code 1
                    "('2',2019,null,'Description changed starting FY 2019-20','Most recent enrollment was a school in another state',''), " +//code 2
                    "('3',2019,null,'Description changed starting FY 2019-20','Most recent enrollment was a school in another country',''), " + //code 3
                    "('4',2019,null,'Description changed starting FY 2019-20','Most recent enrollment was a school in another district/charter school',''), " + //code 4
                    "('5',2019,null,'Description changed starting FY 2019-20','Never been enrolled in a school before regardless of age',''), "+ //code 5
                    "('6',null,2019,'Inactivated starting FY 2019-20 - use code 5','Student age 6 or older as of 9/1 and never been in school',''), " + //code 6
                    "('7',null,2019,'Inactivated starting FY 2019-20 - use code 0,1,2,3 or 4','Previously enrolled but haven\\'t attended school at any location since start of prior school year',''), " + //code 7
                    "('11',null,2019,'Inactivated starting FY 2019-20 - use code 1','Transferred into reporting district since start of current school year from nonpublic school',''), " + //code 11 - removed now used #1
                    "('12',null,2019,'Inactivated starting FY 2019-20 - use code 2','Transferred into reporting district since start of current school year from another state',''), " + //code 12 - removed now used #2
                    "('13',null,2019,'Inactivated starting FY 2019-20 - use code 3','Transferred into reporting district since start of current school year from another country',''), " + //code 13 - removed now used #3
                    "('14',null,2019,'Inactivated starting FY 2019-20 - use code 4','Transferred into reporting district since start of current school year from another Ralsavio public school district',''), " + //code 14 - removed now used #4
                    "('21',null,2019,'Inactivated starting FY 2019-20 - use code 24','Transferred into school from another public school within the same district',''), " + //code 21 - removed now used #24
                    "('22',null,2019,'Inactivated starting FY 2019-20 - use code 24','Changed grade levels after the start of the school year in this school',''), " + //code 22 - removed now used #24
                    "('23',null,2019,'Inactivated starting FY 2019-20 - use code 24','Changed resident school district in this school',''), " + //code 23 - removed now used #24
                    "('24',2019,null,'Description changed starting FY 2019-20','Re-enrollment into the same school or inter-district transfer',''); ";//code 24


                // The C# text \\' reaches MySQL as \', which MySQL reads as a literal apostrophe
                // inside the quoted title for code 7; all 23 rows go in one statement, so a
                // failure inserts none of them.
                update_result = ExecuteChange("Static_AttendanceAddCodes_MN", 1, sql_Part1, sql_Part2);
            }
            return update_result;
        }
        #endregion
    }
