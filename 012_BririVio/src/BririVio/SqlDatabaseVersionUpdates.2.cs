/*
 * Applies a run of MySQL schema and seed-data steps, each a private static method that returns
 * true on success. Every step except DoUpdate_200310_1 splits a SQL statement around a table name
 * and hands ExecuteChange the table name, a small integer and the text before and after that name,
 * keeping the bool result in b. Steps with several statements guard each one with if (b), so the
 * first failure skips the rest and false is returned. Some steps read the shared static
 * gYearToApply so they run only for certain years. DoUpdate_200206_1 walks gBuildingsList to alter
 * one table per building, and DoUpdate_200310_1 calls SqlTableDefinitions_Thread_Safe directly
 * over gMyConnection.
 */
using System;
using System.Collections.Generic;
using System.Data;

using MySql.Data.MySqlClient;

using BririVio; // this piece of the global SqlDatabaseVersionUpdates stood in namespace BririVio
    public partial class SqlDatabaseVersionUpdates
    {

        // 191213 - Added "GoogleCourseID"
        private static bool DoUpdate_191213_1()
        {
            // b starts true, so the first guarded step always runs. Every step below uses this
            // same seed-and-guard shape, which means another statement can be appended behind its
            // own if (b) without changing how the result is returned.
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // BIGINT(15) sets only a display width; the column still accepts any signed 64-bit
                // value. DEFAULT NULL leaves existing CourseSections rows empty until a value is
                // written.
                strAfterTableNameInsert = " ADD GoogleCourseID BIGINT(15) DEFAULT NULL;";
                // The statement is passed as the text before and after the table name rather than
                // as one string, so ExecuteChange receives the table name on its own. The 4 is
                // passed through unchanged.
                b = ExecuteChange("CourseSections", 4, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 191213 - Added "GoogleCourseWorkID"
        private static bool DoUpdate_191213_2()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // Uses the same type and default as GoogleCourseID in DoUpdate_191213_1, here
                // added to Gradebook_Assignments.
                strAfterTableNameInsert = " ADD GoogleCourseWorkID BIGINT(15) DEFAULT NULL;";
                b = ExecuteChange("Gradebook_Assignments", 4, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 191216 - Added "MenACWY" to the static_immunizations table
        private static bool DoUpdate_191216_1()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "INSERT INTO ";
                // This is a positional insert of two rows with eighteen values each, so
                // static_immunizations must have exactly eighteen columns in this order. If the
                // table has a unique key and a row clashes with it, the statement fails and b
                // turns false.
                strAfterTableNameInsert = " VALUES " +
                    " (54, 285, 106, 0, 'MenACWY', 'Meningococcal', 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0), " +
                    "(55, 245, 55, 0, 'Menhibrix', 'Meningococcal C/Y-HIB PRP', 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0);";
                b = ExecuteChange("static_immunizations", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 191216 - Added "MenACWY" to the static_immunizationgroupmembership table
        private static bool DoUpdate_191216_2()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "INSERT INTO ";
                // The pairs (9, 54) and (7, 55) reuse 54 and 55, the leading values of the two
                // rows that DoUpdate_191216_1 inserts into static_immunizations.
                strAfterTableNameInsert = " VALUES (9, 54),(7, 55);";
                b = ExecuteChange("static_immunizationgroupmembership", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 191216 - Updated the descriptions of immunization codes 18 (MPSV4) and 19 (MCV4)
        private static bool DoUpdate_191216_3()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "UPDATE ";
                // Each UPDATE targets a single code through its WHERE clause. If no row has that
                // code, MySQL changes nothing and the statement itself still succeeds.
                strAfterTableNameInsert = " SET Description = 'Meningococcal polysaccharide - MPSV4' WHERE ImmunizationCode = 18;";
                b = ExecuteChange("static_immunizations", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            // Runs only when the update for code 18 succeeded.
            if (b)
            {
                strBeforeTableNameInsert = "UPDATE ";
                strAfterTableNameInsert = " SET Description = 'Meningococcal conjugate - MCV4' WHERE ImmunizationCode = 19;";
                b = ExecuteChange("static_immunizations", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 200113 - Added "incoming_peratt_hotline" table
        private static bool DoUpdate_200113_1()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                // Any earlier copy is dropped first, so the plain CREATE TABLE below cannot fail
                // because the table already exists. As a result, rows already in
                // incoming_peratt_hotline are discarded whenever this step runs.
                strBeforeTableNameInsert = "DROP TABLE IF EXISTS ";
                strAfterTableNameInsert = ";";
                b = ExecuteChange("incoming_peratt_hotline", 2, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            if (b)
            {
                strBeforeTableNameInsert = "CREATE TABLE  ";
                // AutoSequenceID is the primary key and auto-increments from 1. IsAllday and
                // IsMerged are NOT NULL with default 0, so inserts that omit them store 0 rather
                // than NULL.
                strAfterTableNameInsert = " ( `AutoSequenceID` int(11) NOT NULL AUTO_INCREMENT, " +
                    " `StuRefNum` bigint(20) DEFAULT NULL, " +
                    " `DbBuildingNumber` bigint(20) DEFAULT NULL, " +
                    " `FamRefNum` bigint(20) DEFAULT NULL, " +
                    " `StartDateTime` datetime DEFAULT NULL, " +
                    " `EndDateTime` datetime DEFAULT NULL, " +
                    " `IsAllday` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " `ReasonText` Text DEFAULT NULL, " +
                    " `IsMerged` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " `SubmitDateTime` datetime DEFAULT NULL, " +
                    " PRIMARY KEY (`AutoSequenceID`) " +
                    " ) ENGINE = InnoDB AUTO_INCREMENT = 1 DEFAULT CHARSET = latin1; ";
                b = ExecuteChange("incoming_peratt_hotline", 2, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 200113 - Added "IsAllowTeacherZENRETIXGoogleClassConnect" to "SysInfo_AdminInfo"
        private static bool DoUpdate_200113_2()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // AFTER places the new flag right behind IsParentMealsAppwaiver, so that column
                // must already exist in SysInfo_AdminInfo or MySQL rejects the whole ALTER.
                // Existing rows take the default 0.
                strAfterTableNameInsert = " ADD COLUMN `IsAllowTeacherZENRETIXGoogleClassConnect` TINYINT(1) NOT NULL default 0 AFTER `IsParentMealsAppwaiver`; ";
                b = ExecuteChange("SysInfo_AdminInfo", 4, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        /// <summary>
        /// Adds CBGResultDisplay to Gradebook_TeacherPreferences after IsShowStudentPhotos. Because
        /// the column is NOT NULL DEFAULT 0, every existing row is filled with 0.
        /// </summary>
        private static bool DoUpdate_200130_1()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                strAfterTableNameInsert = " ADD COLUMN `CBGResultDisplay` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `IsShowStudentPhotos`;";
                b = ExecuteChange("Gradebook_TeacherPreferences", 2, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200130_2()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            //  Only 2019 and above

            if (gYearToApply >= 2019)
            {
                // Reached only when gYearToApply is 2019 or later. For 2018 nothing runs and b
                // stays true, so the step still reports success.
                if (b)
                {
                    strBeforeTableNameInsert = "ALTER TABLE ";
                    // The default is written as the string '0', which MySQL converts to the
                    // tinyint 0 for existing and future rows.
                    strAfterTableNameInsert = " ADD COLUMN `IsNotUsedInCalculation` tinyint(1) NOT NULL DEFAULT '0' AFTER `IsProficiencyTarget`;";
                    b = ExecuteChange("gradebook_competency_resultdefs", 4, strBeforeTableNameInsert, strAfterTableNameInsert);
                }
            }

            return b;
        }

        private static bool DoUpdate_200206_1()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";
            // The building count is read once before the loop. With zero rows the loop body never
            // runs and the method returns true.
            int iTotalBuildings = gBuildingsList.Rows.Count;
            short iBldgNumber;
            string strTableName;

            if (b)
            {
                for (int iBuildingCount = 0; iBuildingCount < iTotalBuildings; iBuildingCount++)
                {
                    // Convert.ToInt16 throws on a DBNull BuildingNumber or on a value outside
                    // -32768 to 32767. A bad row therefore ends the step with an exception rather
                    // than a false result.
                    iBldgNumber = Convert.ToInt16(gBuildingsList.Rows[iBuildingCount]["BuildingNumber"]);
                    // The table to alter is resolved per building from the base name
                    // CustomFields_StudentData, the Student type, the year being applied and the
                    // building number, so each building's copy is changed in turn.
                    strTableName = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("CustomFields_StudentData",
                        SqlDatabaseVersionFunctions.TableForCustomType.Student, gYearToApply, iBldgNumber);
                    strBeforeTableNameInsert = "ALTER TABLE ";
                    // MODIFY COLUMN replaces the whole column definition. DataField becomes
                    // nullable latin1 TEXT, and any attribute not restated here, such as an
                    // earlier NOT NULL or default, is dropped.
                    strAfterTableNameInsert = " MODIFY COLUMN `DataField` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
                    b = ExecuteChange(strTableName, 1, strBeforeTableNameInsert, strAfterTableNameInsert);
                }
            }

            return b;
        }

        private static bool DoUpdate_200206_2()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // Applies the same DataField conversion as DoUpdate_200206_1, but to the single
                // IncomingStudentSubmissionsCustomFields table rather than a per-building copy.
                strAfterTableNameInsert = " MODIFY COLUMN `DataField` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
                b = ExecuteChange("IncomingStudentSubmissionsCustomFields", 2, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200207_1()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "INSERT INTO ";
                strAfterTableNameInsert = " VALUES " +
                    " ('SPED99', 'Change in SPED Record Only, Not an Exit', 'Change in SPED Record Only, Not an Exit');";
                // Three positional values, so static_SpecialEdReasonExited_RalvoBex must have
                // exactly three columns in this order.
                b = ExecuteChange("static_SpecialEdReasonExited_RalvoBex", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200210_1()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // TEXT holds up to 65,535 bytes. latin1 uses one byte per character, so ScoreNote
                // can take that many characters.
                strAfterTableNameInsert = " MODIFY COLUMN `ScoreNote` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
                b = ExecuteChange("Gradebook_Scores", 4, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200211_1()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // NOT NULL with no default means a row already holding NULL in ProgramCode cannot
                // keep it as NULL, and later inserts must supply a value.
                strAfterTableNameInsert = " MODIFY COLUMN `ProgramCode` varchar(12) NOT NULL;";
                b = ExecuteChange("static_programs_ralvobex_mn", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            if (b)
            {
                strBeforeTableNameInsert = "INSERT INTO ";
                // 'EconomicInd' is 11 characters, which fits the 12-character width set by the
                // ALTER above. That ALTER runs first, and this insert is skipped if it failed.
                strAfterTableNameInsert = " VALUES ('EconomicInd', 'Economic Indicator', 'Economic Indicator'); ";
                b = ExecuteChange("static_programs_ralvobex_mn", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200211_2()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // varchar(2) with the string default '0', so existing ProgramHistory rows get '0'.
                // The column is placed after GiftedTalentedParticipation, which must already
                // exist.
                strAfterTableNameInsert = " ADD COLUMN `EconomicIndicator` varchar(2) DEFAULT '0' AFTER `GiftedTalentedParticipation`;";
                b = ExecuteChange("ProgramHistory", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200211_3()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // This ProgramHistory column is widened to 12 characters, the same length used for
                // static_programs_ralvobex_mn.
                strAfterTableNameInsert = " MODIFY COLUMN `ProgramCode` varchar(12) DEFAULT NULL;";
                // Unlike the column in the static table, this one stays nullable with DEFAULT
                // NULL, so ProgramHistory rows may lack a code.
                b = ExecuteChange("ProgramHistory", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200213_1()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // This is the latin1 TEXT conversion used across most of the DoUpdate_200213
                // steps. latin1_swedish_ci is MySQL's default collation for latin1 and is named
                // here explicitly.
                strAfterTableNameInsert = " MODIFY COLUMN `AdditionalComments` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
                b = ExecuteChange("Gradebook_ProgressReport_AdditionalComments", 4, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200213_2()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // SB_BenchmarkResults, SB_StandardResults and their Calculated counterparts in the
                // next three steps all receive this identical Comment definition, one table per
                // step.
                strAfterTableNameInsert = " MODIFY COLUMN `Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
                b = ExecuteChange("SB_BenchmarkResults", 4, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200213_3()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                strAfterTableNameInsert = " MODIFY COLUMN `Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
                b = ExecuteChange("SB_StandardResults", 4, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200213_4()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                strAfterTableNameInsert = " MODIFY COLUMN `Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
                b = ExecuteChange("SB_BenchmarkResultsCalculated", 4, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200213_5()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                strAfterTableNameInsert = " MODIFY COLUMN `Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
                b = ExecuteChange("SB_StandardResultsCalculated", 4, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200213_6()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // All ten period comment columns are changed in one ALTER, so MySQL rebuilds
                // PeriodAttendance once instead of ten times and the ten changes succeed or fail
                // together.
                strAfterTableNameInsert = " MODIFY COLUMN `Per00Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL, " +
                    " MODIFY COLUMN `Per01Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL, " +
                    " MODIFY COLUMN `Per02Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL, " +
                    " MODIFY COLUMN `Per03Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL, " +
                    " MODIFY COLUMN `Per04Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL, " +
                    " MODIFY COLUMN `Per05Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL, " +
                    " MODIFY COLUMN `Per06Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL, " +
                    " MODIFY COLUMN `Per07Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL, " +
                    " MODIFY COLUMN `Per08Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL, " +
                    " MODIFY COLUMN `Per09Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL; ";
                b = ExecuteChange("PeriodAttendance", 4, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200213_7()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // Unlike the neighbouring steps, this one sets utf8 with utf8_general_ci. MODIFY
                // with a new character set converts the stored values, so this DataField ends up
                // in a different character set from the latin1 DataField columns changed
                // elsewhere.
                strAfterTableNameInsert = " MODIFY COLUMN `DataField` TEXT CHARACTER SET utf8 COLLATE utf8_general_ci DEFAULT NULL; ";
                b = ExecuteChange("HealthCustomFields_StudentData", 4, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200213_8()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                strAfterTableNameInsert = " MODIFY COLUMN `Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
                // The Comment column of IncomingStudentSubmissions gets the same latin1 TEXT
                // definition as IncomingContactSubmissions and IncomingNewContacts in the next two
                // steps.
                b = ExecuteChange("IncomingStudentSubmissions", 2, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200213_9()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                strAfterTableNameInsert = " MODIFY COLUMN `Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
                b = ExecuteChange("IncomingContactSubmissions", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200213_10()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                strAfterTableNameInsert = " MODIFY COLUMN `Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
                b = ExecuteChange("IncomingNewContacts", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200213_11()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";
            int iTotalBuildings = gBuildingsList.Rows.Count;

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // Naming RealTimeErrorNotificationEmail twice in CHANGE COLUMN keeps its name and
                // only redefines it as nullable Varchar(512). The six ADD clauses then chain by
                // AFTER, each placed behind the column added just before it; this works because
                // MySQL applies the clauses in order.
                strAfterTableNameInsert = " CHANGE COLUMN RealTimeErrorNotificationEmail RealTimeErrorNotificationEmail Varchar(512) default null, " +
                    " ADD COLUMN RealTimeStudentErrorNotificationEmail Varchar(512) default null " +
                    " AFTER RealTimeErrorNotificationEmail, " +
                    " ADD COLUMN RealTimeParentErrorNotificationEmail Varchar(512) default null" +
                    " AFTER RealTimeStudentErrorNotificationEmail, " +
                    " ADD COLUMN RealTimeStaffErrorNotificationEmail Varchar(512) default null" +
                    " AFTER RealTimeParentErrorNotificationEmail, " +
                    " ADD COLUMN RealTimeCourseErrorNotificationEmail Varchar(512) default null" +
                    " AFTER RealTimeStaffErrorNotificationEmail, " +
                    " ADD COLUMN RealTimeDisciplineErrorNotificationEmail Varchar(512) default null" +
                    " AFTER RealTimeCourseErrorNotificationEmail, " +
                    " ADD COLUMN RealTimeAttendanceErrorNotificationEmail Varchar(512) default null" +
                    " AFTER RealTimeDisciplineErrorNotificationEmail; ";
                    
                // This single ALTER adds Student, Parent, Staff, Course, Discipline and Attendance
                // variants next to the existing column, all nullable and all 512 wide.
                b = ExecuteChange("Integrations", 2, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200213_12()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // TEXT without NOT NULL or a default leaves Comment nullable, so existing
                // ContactLunchTransactions rows hold NULL. DoUpdate_200213_13 adds the same column
                // to StudentLunchTransactions.
                strAfterTableNameInsert = " ADD COLUMN `Comment` TEXT" +
                    " AFTER `PaymentTransactionID`;";

                b = ExecuteChange("ContactLunchTransactions", 2, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200213_13()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                strAfterTableNameInsert = " ADD COLUMN `Comment` TEXT" +
                    " AFTER `PaymentTransactionID`;";

                b = ExecuteChange("StudentLunchTransactions", 2, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        private static bool DoUpdate_200213_14()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // The NOT NULL default gives every existing Contacts row 0, so no contact has the
                // flag set when the column is created.
                strAfterTableNameInsert = " ADD COLUMN `ExcludeFromLowBalanceNotices` tinyint(1) NOT NULL DEFAULT 0" +
                    " AFTER `LastStuRegistrationDate`;";

                b = ExecuteChange("Contacts", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }


        // 200220 - Added "TextToVoiceTwiMLBin" and "RecordingTwiMLBin" to the phonesms_settings table
        private static bool DoUpdate_200220_1()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE  ";
                strAfterTableNameInsert = " ADD COLUMN `TextToVoiceTwiMLBin` VARCHAR(45) DEFAULT '' AFTER `SchoolLogo`;";
                b = ExecuteChange("phonesms_settings", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            // The two columns are added in separate ALTER statements. The second places
            // RecordingTwiMLBin after TextToVoiceTwiMLBin, so it depends on the first succeeding,
            // which this if (b) guard ensures.
            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE  ";
                strAfterTableNameInsert = " ADD COLUMN `RecordingTwiMLBin` VARCHAR(45) DEFAULT '' AFTER `TextToVoiceTwiMLBin`;";
                b = ExecuteChange("phonesms_settings", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 200220 - Added "message_ID" to the phone_sms_log table
        private static bool DoUpdate_200220_2()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // int(10) unsigned NOT NULL DEFAULT '0' gives every existing phone_sms_log row
                // message_ID 0. The same definition, including placement after SendLocation, is
                // used for phone_call_log in the next step and appears in message_center_queue_v2.
                strAfterTableNameInsert = " ADD COLUMN `message_ID` int(10) unsigned NOT NULL DEFAULT '0' AFTER `SendLocation`;";
                b = ExecuteChange("phone_sms_log", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 200220 - Added "message_ID" to the phone_call_log table
        private static bool DoUpdate_200220_3()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                strAfterTableNameInsert = " ADD COLUMN `message_ID` int(10) unsigned NOT NULL DEFAULT '0' AFTER `SendLocation`;";
                b = ExecuteChange("phone_call_log", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 200220 - Added "MessageCenter_Messages" table
        private static bool DoUpdate_200220_4()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                // IF NOT EXISTS, with no drop beforehand, keeps an existing MessageCenter_Messages
                // table and its rows. It also leaves a table that is already present with a
                // different layout unchanged.
                strBeforeTableNameInsert = "CREATE TABLE IF NOT EXISTS ";
                // AUTO_INCREMENT = 8 sets the counter only for a newly created table, so the first
                // generated AutoSequenceID is 8. KEY `Index` is a non-unique index on
                // MessageToken; the name needs backticks because INDEX is a reserved word in
                // MySQL.
                strAfterTableNameInsert = " (" +
                    "  `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT," +
                    "  `MessageToken` varchar(25) NOT NULL," +
                    "  `MessageType` int(10) NOT NULL," +
                    "  `ZENRETIXUser` varchar(45) DEFAULT NULL," +
                    "  `message` text," +
                    "  `recordingUrl` text," +
                    "  `SchoolName` varchar(255) DEFAULT NULL," +
                    "  `SendLocation` varchar(55) DEFAULT NULL," +
                    "  `UpdateDate` datetime NOT NULL," +
                    "  PRIMARY KEY(`AutoSequenceID`) USING BTREE," +
                    "  KEY `Index` (`MessageToken`)" +
                    "  ) ENGINE = InnoDB AUTO_INCREMENT = 8 DEFAULT CHARSET = utf8; ";
                b = ExecuteChange("MessageCenter_Messages", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 200220 - Added "message_center_queue_v2" table to manage queue
        private static bool DoUpdate_200220_5()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "CREATE TABLE IF NOT EXISTS ";
                // The primary key combines AutoSequenceID, MessageType and message_ID, with the
                // auto-increment column first as InnoDB requires. While AutoSequenceID values are
                // generated, each row already differs on that column alone. The first generated
                // value on a new table is 7.
                strAfterTableNameInsert = " (" +
                    "  `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT," +
                    "  `MessageType` int(10) unsigned NOT NULL," +
                    "  `BuildingNumber` varchar(10) NOT NULL," +
                    "  `FamRefNum` bigint(20) unsigned DEFAULT '0'," +
                    "  `ContactName` varchar(100) DEFAULT NULL," +
                    "  `StuRefNum` bigint(20) unsigned DEFAULT '0'," +
                    "  `StudentName` varchar(100) DEFAULT NULL," +
                    "  `PhoneNum` varchar(20) DEFAULT NULL," +
                    "  `Email_Address` varchar(200) DEFAULT NULL," +
                    "  `SMS_Gateway` varchar(100) DEFAULT NULL," +
                    "  `ZENRETIXUser` varchar(45) DEFAULT NULL," +
                    "  `message_ID` int(10) unsigned NOT NULL DEFAULT '0'," +
                    "  `CallUUID` varchar(55) DEFAULT NULL," +
                    "  `Attempts` int(10) unsigned DEFAULT '0'," +
                    "  `SendDateTime` datetime NOT NULL," +
                    "  `lastAttemptTime` datetime DEFAULT NULL," +
                    "  `BaseUrl` varchar(100) DEFAULT NULL," +
                    "  `SendLocation` varchar(55) DEFAULT NULL," +
                    "  PRIMARY KEY(`AutoSequenceID`,`MessageType`,`message_ID`) USING BTREE" +
                    "  ) ENGINE = InnoDB AUTO_INCREMENT = 7 DEFAULT CHARSET = utf8; ";
                b = ExecuteChange("message_center_queue_v2", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 200310 - Truncated Publish Tables, Temp Tables, Purch Tables and dropped Backup Tables
        private static bool DoUpdate_200310_1()
        {
            bool b = true;

            string strHeaderTableNameSuffix = "";

            strHeaderTableNameSuffix = String.Format("{0:00}{1:00}",
                gYearToApply % 100, (gYearToApply + 1) % 100);

            // Year gating: for gYearToApply 2017 or earlier both blocks run, for 2018 only the
            // backup, temp and purch block runs, and for 2019 onward neither runs, so the method
            // returns true without touching the database.
            if (gYearToApply <= 2017)
            {
                // These calls bypass ExecuteChange and work over the shared gMyConnection, passing
                // gYearToApply for both year arguments.
                SqlTableDefinitions_Thread_Safe.TruncatePublishTables(gYearToApply, gYearToApply, gMyConnection);
            }

            if (gYearToApply <= 2018)
            {
                // Backup tables are dropped for five base tables, one call each, before the temp
                // and purch tables are truncated.
                SqlTableDefinitions_Thread_Safe.DropBackupTables("Attendance", gYearToApply, gYearToApply, gMyConnection);
                SqlTableDefinitions_Thread_Safe.DropBackupTables("Courses", gYearToApply, gYearToApply, gMyConnection);
                SqlTableDefinitions_Thread_Safe.DropBackupTables("CourseSections", gYearToApply, gYearToApply, gMyConnection);
                SqlTableDefinitions_Thread_Safe.DropBackupTables("ScheduleGrades", gYearToApply, gYearToApply, gMyConnection);
                SqlTableDefinitions_Thread_Safe.DropBackupTables("ScheduleGradesOther", gYearToApply, gYearToApply, gMyConnection);
                SqlTableDefinitions_Thread_Safe.TruncateTempTables(gYearToApply, gYearToApply, gMyConnection);
                SqlTableDefinitions_Thread_Safe.TruncatePurchTables(gYearToApply, gYearToApply, gMyConnection);
            }

            return b;
        }

        // 200310 - Delete empty Attendance records
        private static bool DoUpdate_200310_2()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            // Runs only when gYearToApply is exactly 2020; any other year skips the delete and
            // still returns true.
            if (gYearToApply == 2020)
            {
                if (b)
                {
                    strBeforeTableNameInsert = "DELETE FROM ";
                    // The tests use IS NULL because a comparison with = NULL is never true in SQL.
                    // A row is deleted only when both codes are 0 and it has neither an add code
                    // nor a drop code.
                    strAfterTableNameInsert = " WHERE amcode = 0 AND pmcode = 0 AND addcode is null AND dropcode is null;";
                    b = ExecuteChange("Attendance", 2, strBeforeTableNameInsert, strAfterTableNameInsert);
                }
            }

            return b;
        }

        // 200313 - Widened the "Value" column of the "Preferences" table
        private static bool DoUpdate_200313_1()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // MODIFY restates Value as a nullable varchar(200), dropping any earlier NOT NULL
                // or default on it.
                strAfterTableNameInsert = " MODIFY COLUMN `Value` varchar(200) DEFAULT NULL;";
                b = ExecuteChange("Preferences", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 20200318 - Added additional fields to the "static_buildings" table
        private static bool DoUpdate_200318_1()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // With no AFTER clause, the seven columns are appended to the end of
                // static_buildings in the order listed. The tinyint flags and WiFiDeviceCount
                // default to 0, and the two varchar columns default to NULL.
                strAfterTableNameInsert = " ADD COLUMN `AlternativeStatus` varchar(20) DEFAULT NULL," +
                    " ADD COLUMN `UngradedDetail` varchar(5) DEFAULT NULL," +
                    " ADD COLUMN `IsFiberOpticConnection` tinyint(1) DEFAULT 0," +
                    " ADD COLUMN `IsAllClassroomsHaveWiFi` tinyint(1) DEFAULT 0," +
                    " ADD COLUMN `IsStudentsTakeHomeDevice` tinyint(1) DEFAULT 0," +
                    " ADD COLUMN `IsStudentsBringOwnDevice` tinyint(1) DEFAULT 0," +
                    " ADD COLUMN `WiFiDeviceCount` smallint(6) DEFAULT 0;";
                b = ExecuteChange("static_buildings", 2, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 200318 - Building Setting List - Alternative Status
        private static bool DoUpdate_200318_2()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                // Dropping and then recreating the table means the three rows inserted below are
                // its only contents after this step, whatever it held before.
                strBeforeTableNameInsert = "DROP TABLE IF EXISTS ";
                strAfterTableNameInsert = ";";
                b = ExecuteChange("building_settings_AlternativeStatus_RalvoBex_NE", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            if (b)
            {
                strBeforeTableNameInsert = "CREATE TABLE  ";
                // StatusCode is the primary key, so each code inserted below can appear only once.
                // Its VARCHAR(20) width matches the AlternativeStatus column added to
                // static_buildings in DoUpdate_200318_1.
                strAfterTableNameInsert = " ( StatusCode VARCHAR(20) NOT NULL, " +
                    " StatusDescriptor VARCHAR(100) NOT NULL, " +
                    " PRIMARY KEY(StatusCode)" +
                    " ) ENGINE=InnoDB;";
                b = ExecuteChange("building_settings_AlternativeStatus_RalvoBex_NE", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            if (b)
            {
                strBeforeTableNameInsert = "INSERT INTO ";
                strAfterTableNameInsert = " VALUES " +
                    " ('','Not Specified'), " +
                    " ('Academic','Academic'), " +
                    " ('Discipline','Discipline');";
                b = ExecuteChange("building_settings_AlternativeStatus_RalvoBex_NE", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 200318 - Building Setting List - Ungraded Detail
        private static bool DoUpdate_200318_3()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "DROP TABLE IF EXISTS ";
                strAfterTableNameInsert = ";";
                b = ExecuteChange("building_settings_UngradedDetail_RalvoBex_NE", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            if (b)
            {
                strBeforeTableNameInsert = "CREATE TABLE  ";
                strAfterTableNameInsert = " ( Code VARCHAR(5) NOT NULL, " +
                    " Descriptor VARCHAR(100) NOT NULL, " +
                    " PRIMARY KEY(Code)" +
                    " ) ENGINE=InnoDB;";
                b = ExecuteChange("building_settings_UngradedDetail_RalvoBex_NE", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            if (b)
            {
                strBeforeTableNameInsert = "INSERT INTO ";
                // Seven rows keyed by Code. The longest code, 'EMH', is three characters and fits
                // the VARCHAR(5) key, which matches the width of the UngradedDetail column added
                // to static_buildings in DoUpdate_200318_1.
                strAfterTableNameInsert = " VALUES " +
                    " ('','Not Specified'), " +
                    " ('EMH','Elementary, middle, and high school age students'), " +
                    " ('EM','Mainly elementary and middle school age students'), " +
                    " ('E','Mainly elementary school age students'), " +
                    " ('H','Mainly high school age students'), " +
                    " ('MH','Mainly middle and high school age students'), " +
                    " ('M','Mainly middle school age students');";
                b = ExecuteChange("building_settings_UngradedDetail_RalvoBex_NE", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 200318 - Parent App - ParentMobileAppUploadedFiles
        private static bool DoUpdate_200318_4()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                // Recreating the table on each run discards any files already stored in
                // ParentMobileAppUploadedFiles.
                strBeforeTableNameInsert = "DROP TABLE IF EXISTS ";
                strAfterTableNameInsert = ";";
                b = ExecuteChange("ParentMobileAppUploadedFiles", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            if (b)
            {
                strBeforeTableNameInsert = "CREATE TABLE  ";
                // FileContent is a longblob, which MySQL allows up to 4 GB per value.
                // UpdateUserName and UpdateDate are NOT NULL without defaults, so inserts are
                // expected to supply them, while UploadType falls back to 0.
                strAfterTableNameInsert = " ( `FileUploadID` int(11) NOT NULL AUTO_INCREMENT," +
                    "  `FileName` text DEFAULT NULL," +
                    "  `FileType` text DEFAULT NULL," +
                    "  `FileContent` longblob," +
                    "  `BuildingNumber` smallint(6) NOT NULL," +
                    "  `YearAsOfFall` smallint(6) NOT NULL," +
                    "  `UploadType` smallint(6) NOT NULL DEFAULT '0'," +
                    "  `UpdateUserName` text NOT NULL," +
                    "  `UpdateDate` datetime NOT NULL," +
                    "  PRIMARY KEY (`FileUploadID`) USING BTREE" +
                    "  ) ENGINE = InnoDB AUTO_INCREMENT = 1 DEFAULT CHARSET = utf8; ";
                b = ExecuteChange("ParentMobileAppUploadedFiles", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }    

            return b;
        }

        // 200318 - Parent App - Update SysInfo_ParentMobileApp datatypes
        private static bool DoUpdate_200318_5()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // Restates the Sem, Qtr, Tri and Hex flags, fifteen in all, as TINYINT(1) NOT NULL
                // DEFAULT 0 in one ALTER.
                strAfterTableNameInsert = " MODIFY COLUMN `IsSem1GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " MODIFY COLUMN `IsSem2GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " MODIFY COLUMN `IsQtr1GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " MODIFY COLUMN `IsQtr2GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " MODIFY COLUMN `IsQtr3GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " MODIFY COLUMN `IsQtr4GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " MODIFY COLUMN `IsTri1GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " MODIFY COLUMN `IsTri2GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " MODIFY COLUMN `IsTri3GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " MODIFY COLUMN `IsHex1GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " MODIFY COLUMN `IsHex2GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " MODIFY COLUMN `IsHex3GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " MODIFY COLUMN `IsHex4GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " MODIFY COLUMN `IsHex5GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0, " +
                    " MODIFY COLUMN `IsHex6GradeTermAccess` TINYINT(1) NOT NULL DEFAULT 0; ";
                b = ExecuteChange("SysInfo_ParentMobileApp", 4, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 200318 - Parent App - Update SysInfo_ParentMobileApp with new fields
        private static bool DoUpdate_200318_6()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "ALTER TABLE ";
                // The first new column goes after IsHex6GradeTermAccess, the last flag restated in
                // DoUpdate_200318_5, and each later one goes after the column added just before
                // it. This gives a fixed run of nineteen columns ending with CustomLinkURL4.
                strAfterTableNameInsert = " ADD COLUMN `SchoolAddress` varchar(50) DEFAULT NULL" +
                    " AFTER `IsHex6GradeTermAccess`, " +
                    " ADD COLUMN `SchoolCity` varchar(31) DEFAULT NULL" +
                    " AFTER `SchoolAddress`, " +
                    " ADD COLUMN `SchoolState` varchar(2) DEFAULT NULL" +
                    " AFTER `SchoolCity`, " +
                    " ADD COLUMN `SchoolZip` varchar(10) DEFAULT NULL" +
                    " AFTER `SchoolState`, " +
                    " ADD COLUMN `SchoolPhone` varchar(17) DEFAULT NULL" +
                    " AFTER `SchoolZip`, " +
                    " ADD COLUMN `SchoolFax` varchar(17) DEFAULT NULL" +
                    " AFTER `SchoolPhone`, " +
                    " ADD COLUMN `IsPeriodAttendanceHotline` tinyint(1) NOT NULL DEFAULT '0'" +
                    " AFTER `SchoolFax`, " +
                    " ADD COLUMN `IsLunchMenuURL` smallint(6) NOT NULL DEFAULT 1" +
                    " AFTER `IsPeriodAttendanceHotline`, " +
                    " ADD COLUMN `LunchMenuURL` Text NULL" +
                    " AFTER `IsLunchMenuURL`, " +
                    " ADD COLUMN `IsCalendarURL` smallint(6) NOT NULL DEFAULT 1" +
                    " AFTER `LunchMenuURL`, " +
                    " ADD COLUMN `CalendarURL` Text NULL" +
                    " AFTER `IsCalendarURL`, " +
                    " ADD COLUMN `CustomLinkDescription1` TEXT" +
                    " AFTER `CalendarURL`, " +
                    " ADD COLUMN `CustomLinkURL1` TEXT" +
                    " AFTER `CustomLinkDescription1`, " +
                    " ADD COLUMN `CustomLinkDescription2` TEXT" +
                    " AFTER `CustomLinkURL1`, " +
                    " ADD COLUMN `CustomLinkURL2` TEXT" +
                    " AFTER `CustomLinkDescription2`, " +
                    " ADD COLUMN `CustomLinkDescription3` TEXT" +
                    " AFTER `CustomLinkURL2`, " +
                    " ADD COLUMN `CustomLinkURL3` TEXT" +
                    " AFTER `CustomLinkDescription3`, " +
                    " ADD COLUMN `CustomLinkDescription4` TEXT" +
                    " AFTER `CustomLinkURL3`, " +
                    " ADD COLUMN `CustomLinkURL4` TEXT" +
                    " AFTER `CustomLinkDescription4`; ";
                                
                    // IsLunchMenuURL and IsCalendarURL are smallint with default 1, unlike
                    // IsPeriodAttendanceHotline's 0, so existing rows start with those two set.
                    // The URL and text columns are nullable.
                    b = ExecuteChange("SysInfo_ParentMobileApp", 4, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }

        // 200318 - Added Teacher Preferences table
        private static bool DoUpdate_200318_7()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                // Dropping and then creating the table resets PreferencesTeacher to empty each
                // time this step runs.
                strBeforeTableNameInsert = "DROP TABLE IF EXISTS ";
                strAfterTableNameInsert = ";";
                b = ExecuteChange("PreferencesTeacher", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            if (b)
            {
                strBeforeTableNameInsert = "CREATE TABLE  ";
                // The key is PreferenceKey, TeacherNumber and YearAsOfSpring only, so
                // BuildingNumber plays no part in uniqueness. A teacher holds one value per key
                // per year, whichever building the row names.
                strAfterTableNameInsert = " (" +
                    " `PreferenceKey` varchar(45) NOT NULL, " +
                    " `TeacherNumber` smallint(6) NOT NULL, " +
                    " `BuildingNumber` varchar(10) NOT NULL, " +
                    " `YearAsOfSpring` smallint(6) NOT NULL DEFAULT '0', " +
                    " `Value` varchar(45) NOT NULL, " +
                    " `UpdateDate` datetime NOT NULL, " +
                    " PRIMARY KEY (`PreferenceKey`,`TeacherNumber`,`YearAsOfSpring`) " +
                    " ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
                b = ExecuteChange("PreferencesTeacher", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }


        // 200323 - Added "SLIPA" Fed Programs to static_programs_ralvobex
        private static bool DoUpdate_200323_1()
        {
            bool b = true;
            string strBeforeTableNameInsert = "";
            string strAfterTableNameInsert = "";

            if (b)
            {
                strBeforeTableNameInsert = "INSERT INTO ";
                // A positional insert, so the column order of static_programs_ralvobex must match
                // these five values.
                strAfterTableNameInsert = " VALUES " +
                    " ( 'SLIPA', 2019, null, 'Language Instruction Education', " +
                    " 'SLIPA - EL 1-5 and EL 6 monitor years 1&2');";

                // The third value is written as SQL null, so that column must be nullable for the
                // insert to succeed.
                b = ExecuteChange("static_programs_ralvobex", 1, strBeforeTableNameInsert, strAfterTableNameInsert);
            }

            return b;
        }
    }
