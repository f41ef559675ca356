/*
 * Applies one-off MySQL schema and reference-data changes, each as a private static method that
 * returns true when its steps succeed. Every step builds a SQL prefix and suffix written to sit
 * either side of a table name, then passes the name, the two strings and a ZENRETIXFunctionLevel
 * value to ExecuteChange, whose bool result becomes the step's result. In methods with several
 * steps, updateSuccessful starts true and guards each step, so the first step that fails skips all
 * later ones and its false is returned. A few methods read the static gYearToApply or
 * gMyConnection to decide whether to change anything at all. Some steps depend on columns or
 * tables that other methods here add or remove, so those methods have to run in order.
 */
using System;
using MySql.Data.MySqlClient;

using BririVio; // this piece of the global SqlDatabaseVersionUpdates stood in namespace BririVio
    public partial class SqlDatabaseVersionUpdates
    {


        #region Update Methods


        // 2025.11.25.2 - Add index to phone_sms_log table.
        private static bool DoUpdate_251125_2b()
        {
            // Starts true so the guarded step below runs; the same true-then-guard shape repeats
            // in every method here and only changes the flow where a method has more than one
            // step.
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                // The prefix ends with a space and the suffix begins with one, so the table name
                // passed beside them fits between the two as a complete ALTER TABLE statement.
                sqlString = "ALTER TABLE ";
                // MySQL index names only have to be unique within one table, so idx_message_id can
                // be reused on the other log tables below; adding it a second time to
                // phone_sms_log fails with a duplicate key name error.
                subString = " ADD INDEX idx_message_id (message_ID);";
                updateSuccessful = ExecuteChange("phone_sms_log", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            // Carries ExecuteChange's result straight out; false means the index was not added.
            return updateSuccessful;
        }

        // 2025.11.25.2 - Add index to phone_sms_log table.
        private static bool DoUpdate_251125_2c()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // A second, separate index on the same table, in its own method, so its success is
                // reported apart from the message_ID index above.
                subString = " ADD INDEX idx_MessageGroupID (MessageGroupID);";
                updateSuccessful = ExecuteChange("phone_sms_log", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2025.11.25.3 - Add index to messagecenter_email_log table.
        private static bool DoUpdate_251125_3()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // Same column and index name as on phone_sms_log, now on messagecenter_email_log;
                // the ALTER fails if this table has no message_ID column.
                subString = " ADD INDEX idx_message_id (message_ID);";
                updateSuccessful = ExecuteChange("messagecenter_email_log", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }

        // 2025.11.25.4 - Add index to community_message_center_email_log table.
        private static bool DoUpdate_251125_4()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // Indexes message_ID on community_message_center_email_log, the table
                // DoUpdate_251125_10 later prunes by UpdateDate.
                subString = " ADD INDEX idx_message_id (message_ID);";
                updateSuccessful = ExecuteChange("community_message_center_email_log", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }

        // 2025.11.25.5 - Add index to community_message_center_phone_call_log table.
        private static bool DoUpdate_251125_5a()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // CallUUID gets its own single-column index; the message_ID index on the same
                // table follows in the next method as a separate statement.
                subString = " ADD INDEX idx_calluuid (CallUUID);";
                updateSuccessful = ExecuteChange("community_message_center_phone_call_log", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }

        // 2025.11.25.5 - Add index to community_message_center_phone_call_log table.
        private static bool DoUpdate_251125_5b()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // Second index on community_message_center_phone_call_log, reusing the
                // idx_message_id name, which is allowed because the name only has to be unique per
                // table.
                subString = " ADD INDEX idx_message_id (message_ID);";
                updateSuccessful = ExecuteChange("community_message_center_phone_call_log", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }

        // 2025.11.25.6 - Add index to community_message_center_phone_sms_log table.
        private static bool DoUpdate_251125_6a()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // The index covers message_uuid; the method below adds the message_ID index to the
                // same table separately.
                subString = " ADD INDEX idx_message_uuid (message_uuid);";
                updateSuccessful = ExecuteChange("community_message_center_phone_sms_log", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }

        // 2025.11.25.6 - Add index to community_message_center_phone_sms_log table.
        private static bool DoUpdate_251125_6b()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // Same message_ID index as on the other log tables, so each of them can be
                // searched by message ID.
                subString = " ADD INDEX idx_message_id (message_ID);";
                updateSuccessful = ExecuteChange("community_message_center_phone_sms_log", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2025.11.25.7 - Delete messages older than 1 year.
        private static bool DoUpdate_251125_7()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                // The prefix and suffix wrap the table name into a DELETE whose cutoff comes from
                // the server clock when it runs.
                sqlString = "DELETE FROM ";
                // The rows removed depend on when the update runs: a row whose UpdateDate is 366
                // days before that moment is deleted, one 364 days before is kept, and a row with
                // NULL UpdateDate is kept because the comparison is not true for it.
                subString = " WHERE UpdateDate < NOW() - INTERVAL 1 YEAR;";
                updateSuccessful = ExecuteChange("MessageCenter_Messages", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2025.11.25.8 - Delete messages older than 1 year.
        private static bool DoUpdate_251125_8()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                // Same one-year cutoff, applied to MessageCenter_Email_Messages; rows newer than a
                // year stay.
                sqlString = "DELETE FROM ";
                subString = " WHERE UpdateDate < NOW() - INTERVAL 1 YEAR;";
                updateSuccessful = ExecuteChange("MessageCenter_Email_Messages", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2025.11.25.9 - Delete messages older than 1 year.
        private static bool DoUpdate_251125_9()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                // Prunes phone_call_log with the same one-year rule; the table must have an
                // UpdateDate column or the statement fails.
                sqlString = "DELETE FROM ";
                subString = " WHERE UpdateDate < NOW() - INTERVAL 1 YEAR;";
                updateSuccessful = ExecuteChange("phone_call_log", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }

        // 2025.11.25.10 - Delete messages older than 1 year.
        private static bool DoUpdate_251125_10()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "DELETE FROM ";
                // Prunes community_message_center_email_log, which DoUpdate_251125_4 indexed on
                // message_ID; the delete filters on UpdateDate, not that index.
                subString = " WHERE UpdateDate < NOW() - INTERVAL 1 YEAR;";
                updateSuccessful = ExecuteChange("community_message_center_email_log", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }

        // 2025.11.25.11 - Delete messages older than 1 year.
        private static bool DoUpdate_251125_11()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "DELETE FROM ";
                // Prunes phone_sms_log, the table indexed in DoUpdate_251125_2b and
                // DoUpdate_251125_2c, with the same one-year rule.
                subString = " WHERE UpdateDate < NOW() - INTERVAL 1 YEAR;";
                updateSuccessful = ExecuteChange("phone_sms_log", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }

        // 2025.11.25.12 - Delete messages older than 1 year.
        private static bool DoUpdate_251125_12()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "DELETE FROM ";
                // Prunes phone_recordings with the same rule; only database rows are deleted by
                // this statement.
                subString = " WHERE UpdateDate < NOW() - INTERVAL 1 YEAR;";
                updateSuccessful = ExecuteChange("phone_recordings", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }

        // 2025.12.19.1 - Added new FASTbridge AutoReading test codes.
        private static bool DoUpdate_251219_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {

                // All rows go in one INSERT statement built from this prefix, the table name and
                // the long suffix below.
                sqlString = "INSERT INTO ";
                // The explicit column list fixes the order of the ten values per row. 38 rows: six
                // summary codes 86002000 to 86002005, then eight sub-tests, each taking a block of
                // ten IDs with four used, e.g. Decoding at 86002010 to 86002013. Every row shares
                // CategoryNumber 94, IsGradStatus 0, TestGroup 'FAST', SubjectArea 'C', RecordType
                // 0 and a NULL ScoreType.
                subString = " (TestID, CategoryNumber, TestName, Description, IsGradStatus, TestType, TestGroup, SubjectArea, RecordType, ScoreType) VALUES " +
                    " (86002000, 94, 'FAST - AUTOreading - Composite Scaled Score', '', 0, 'AUTOr_CSS', 'FAST', 'C', 0, null), " +
                    " (86002001, 94, 'FAST - AUTOreading - School Percentile Score', '', 0, 'AUTOr_SPS', 'FAST', 'C', 0, null), " +
                    " (86002002, 94, 'FAST - AUTOreading - LEA Percentile Score', '', 0, 'AUTOr_LPS', 'FAST', 'C', 0, null), " +
                    " (86002003, 94, 'FAST - AUTOreading - National Percentile Score', '', 0, 'AUTOr_NPS', 'FAST', 'C', 0, null), " +
                    " (86002004, 94, 'FAST - AUTOreading - Risk Level', '', 0, 'AUTOr_RL', 'FAST', 'C', 0, null), " +
                    " (86002005, 94, 'FAST - AUTOreading - Date', '', 0, 'AUTOr_DT', 'FAST', 'C', 0, null), " +
                    " (86002010, 94, 'FAST - AUTOreading - Decoding Theta', '', 0, 'AUTOr_dec_TS', 'FAST', 'C', 0, null), " +
                    " (86002011, 94, 'FAST - AUTOreading - Decoding School Percentile Score', '', 0, 'AUTOr_dec_SPS', 'FAST', 'C', 0, null), " +
                    " (86002012, 94, 'FAST - AUTOreading - Decoding LEA Percentile Score', '', 0, 'AUTOr_dec_LPS', 'FAST', 'C', 0, null), " +
                    " (86002013, 94, 'FAST - AUTOreading - Decoding National Percentile Score', '', 0, 'AUTOr_dec_NPS', 'FAST', 'C', 0, null), " +
                    " (86002020, 94, 'FAST - AUTOreading - Encoding Theta', '', 0, 'AUTOr_enc_TS', 'FAST', 'C', 0, null), " +
                    " (86002021, 94, 'FAST - AUTOreading - Encoding School Percentile Score', '', 0, 'AUTOr_enc_SPS', 'FAST', 'C', 0, null), " +
                    " (86002022, 94, 'FAST - AUTOreading - Encoding LEA Percentile Score', '', 0, 'AUTOr_enc_LPS', 'FAST', 'C', 0, null), " +
                    " (86002023, 94, 'FAST - AUTOreading - Encoding National Percentile Score', '', 0, 'AUTOr_enc_NPS', 'FAST', 'C', 0, null), " +
                    " (86002030, 94, 'FAST - AUTOreading - Letter Names Theta', '', 0, 'AUTOr_ln_TS', 'FAST', 'C', 0, null), " +
                    " (86002031, 94, 'FAST - AUTOreading - Letter Names School Percentile Score', '', 0, 'AUTOr_ln_SPS', 'FAST', 'C', 0, null), " +
                    " (86002032, 94, 'FAST - AUTOreading - Letter Names LEA Percentile Score', '', 0, 'AUTOr_ln_LPS', 'FAST', 'C', 0, null), " +
                    " (86002033, 94, 'FAST - AUTOreading - Letter Names National Percentile Score', '', 0, 'AUTOr_ln_NPS', 'FAST', 'C', 0, null), " +
                    " (86002040, 94, 'FAST - AUTOreading - Letter Sounds Theta', '', 0, 'AUTOr_ls_TS', 'FAST', 'C', 0, null), " +
                    " (86002041, 94, 'FAST - AUTOreading - Letter Sounds School Percentile Score', '', 0, 'AUTOr_ls_SPS', 'FAST', 'C', 0, null), " +
                    " (86002042, 94, 'FAST - AUTOreading - Letter Sounds LEA Percentile Score', '', 0, 'AUTOr_ls_LPS', 'FAST', 'C', 0, null), " +
                    " (86002043, 94, 'FAST - AUTOreading - Letter Sounds National Percentile Score', '', 0, 'AUTOr_ls_NPS', 'FAST', 'C', 0, null), " +
                    " (86002050, 94, 'FAST - AUTOreading - Word Identification Theta', '', 0, 'AUTOr_wi_TS', 'FAST', 'C', 0, null), " +
                    " (86002051, 94, 'FAST - AUTOreading - Word Identification School Percentile Score', '', 0, 'AUTOr_wi_SPS', 'FAST', 'C', 0, null), " +
                    " (86002052, 94, 'FAST - AUTOreading - Word Identification LEA Percentile Score', '', 0, 'AUTOr_wi_LPS', 'FAST', 'C', 0, null), " +
                    " (86002053, 94, 'FAST - AUTOreading - Word Identification National Percentile Score', '', 0, 'AUTOr_wi_NPS', 'FAST', 'C', 0, null), " +
                    " (86002060, 94, 'FAST - AUTOreading - Vocabulary Theta', '', 0, 'AUTOr_voc_TS', 'FAST', 'C', 0, null), " +
                    " (86002061, 94, 'FAST - AUTOreading - Vocabulary School Percentile Score', '', 0, 'AUTOr_voc_SPS', 'FAST', 'C', 0, null), " +
                    " (86002062, 94, 'FAST - AUTOreading - Vocabulary LEA Percentile Score', '', 0, 'AUTOr_voc_LPS', 'FAST', 'C', 0, null), " +
                    " (86002063, 94, 'FAST - AUTOreading - Vocabulary National Percentile Score', '', 0, 'AUTOr_voc_NPS', 'FAST', 'C', 0, null), " +
                    " (86002070, 94, 'FAST - AUTOreading - Matching Synonyms Theta', '', 0, 'AUTOr_ms_TS', 'FAST', 'C', 0, null), " +
                    " (86002071, 94, 'FAST - AUTOreading - Matching Synonyms School Percentile Score', '', 0, 'AUTOr_ms_SPS', 'FAST', 'C', 0, null), " +
                    " (86002072, 94, 'FAST - AUTOreading - Matching Synonyms LEA Percentile Score', '', 0, 'AUTOr_ms_LPS', 'FAST', 'C', 0, null), " +
                    " (86002073, 94, 'FAST - AUTOreading - Matching Synonyms National Percentile Score', '', 0, 'AUTOr_ms_NPS', 'FAST', 'C', 0, null), " +
                    " (86002080, 94, 'FAST - AUTOreading - Morphology Theta', '', 0, 'AUTOr_mor_TS', 'FAST', 'C', 0, null), " +
                    " (86002081, 94, 'FAST - AUTOreading - Morphology School Percentile Score', '', 0, 'AUTOr_mor_SPS', 'FAST', 'C', 0, null), " +
                    " (86002082, 94, 'FAST - AUTOreading - Morphology LEA Percentile Score', '', 0, 'AUTOr_mor_LPS', 'FAST', 'C', 0, null), " +
                    " (86002083, 94, 'FAST - AUTOreading - Morphology National Percentile Score', '', 0, 'AUTOr_mor_NPS', 'FAST', 'C', 0, null); ";


                // One ExecuteChange call sends all 38 rows, and its result is what the method
                // returns.
                updateSuccessful = ExecuteChange("Static_TestCodes", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }
            return updateSuccessful;
        }


        #endregion Update Functions







        #region 2026 Updates
        /// <summary>
        /// Replaces one row of static_MN_DAM_School_ACT_Ids keyed by ACT_ID '975550': delete first,
        /// then insert, so running it again leaves one row instead of two.
        /// </summary>
        private static bool DoUpdate_260107_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "DELETE FROM ";
                // Removes any existing row with this ACT_ID; where none exists the DELETE matches
                // nothing.
                subString = " WHERE ACT_ID = '975550'; ";
                updateSuccessful = ExecuteChange("static_MN_DAM_School_ACT_Ids", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            // Runs only if the delete succeeded, so a failed delete never leaves a second copy
            // beside the old row.
            if (updateSuccessful)
            {
                sqlString = "INSERT INTO ";
                // No column list, so the eight values must match the table's columns in count and
                // order; the rename in DoUpdate_260107_2 keeps the renamed column in its position.
                subString = " VALUES " +
                    " (2026, 'La Crescent Montessori & STEM School', '4054', '07', '010', '4054-07-020', '2700178', '975550'); ";
                updateSuccessful = ExecuteChange("static_MN_DAM_School_ACT_Ids", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        /// <summary>
        /// Renames SchoolNumber to DbBuildingNumber in the same table; with CHANGE COLUMN, MySQL
        /// takes the full new definition, so the column becomes varchar(3) NOT NULL whatever type
        /// it had.
        /// </summary>
        private static bool DoUpdate_260107_2()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                // The prefix carries two trailing spaces, which SQL ignores.
                sqlString = "ALTER TABLE  ";
                subString = " CHANGE COLUMN `SchoolNumber` `DbBuildingNumber` varchar(3) NOT NULL;";
                updateSuccessful = ExecuteChange("static_MN_DAM_School_ACT_Ids", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        /// <summary>
        /// Creates MN_DAM_Tier_Overrides with five columns and no primary or unique key, so nothing
        /// in the schema stops two rows for the same StuRefNum and YearAsOfFall; with no ENGINE or
        /// charset clause, the server defaults apply.
        /// </summary>
        private static bool DoUpdate_260107_3()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                // Without IF NOT EXISTS, the statement fails when the table is already there, and
                // the method returns false.
                sqlString = "CREATE TABLE ";
                // DAMTierOverride and UpdateDate are NOT NULL with no default, so every insert
                // must supply both; UpdateUsername falls back to its fixed default text when
                // omitted.
                subString = " (" +
                    " StuRefNum bigint(20) NOT NULL, " +
                    " YearAsOfFall smallint(6) DEFAULT NULL, " +
                    " DAMTierOverride INT(2) NOT NULL, " +
                    " UpdateUsername varchar(33) NOT NULL DEFAULT 'JMCADMIN'," +
                    " UpdateDate datetime NOT NULL);";
                updateSuccessful = ExecuteChange("MN_DAM_Tier_Overrides", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        /// <summary>
        /// Renames one test category and sets its Publisher; it matches on the exact old
        /// CategoryName, so a second run finds no row and changes nothing.
        /// </summary>
        private static bool DoUpdate_260113_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "UPDATE ";
                subString = " SET CategoryName = 'FASTbridge - Formative Assessment System for Teachers', " +
                    " Publisher = 'FASTbridge (Illuminate Education)' " +
                    " WHERE CategoryName = 'FAST - Formative Assessment System for Teachers'; ";
                updateSuccessful = ExecuteChange("static_test_categories", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.1.13.2 - Added new FASTbridge CBMmath Automaticity test codes.
        private static bool DoUpdate_260113_2()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "INSERT INTO ";
                // Six rows with consecutive TestIDs 86010100 to 86010105, in the same category 94
                // and TestGroup as the codes from DoUpdate_251219_1; here the separating comma
                // starts each row after the first instead of ending the one before.
                subString = " (TestID, CategoryNumber, TestName, Description, IsGradStatus, TestType, TestGroup, SubjectArea, RecordType, ScoreType) VALUES " +
                    " (86010100, 94, 'CBMmath Automaticity - Items Correct Score', '', 0, 'CBMmath_ICS', 'FAST', 'C', 0, null) " +
                    " ,(86010101, 94, 'CBMmath Automaticity - School Percentile Score', '', 0, 'CBMmath_SPS', 'FAST', 'C', 0, null) " +
                    " ,(86010102, 94, 'CBMmath Automaticity - LEA Percentile Score', '', 0, 'CBMmath_LPS', 'FAST', 'C', 0, null) " +
                    " ,(86010103, 94, 'CBMmath Automaticity - National Percentile Score', '', 0, 'CBMmath_NPS', 'FAST', 'C', 0, null) " +
                    " ,(86010104, 94, 'CBMmath Automaticity - Risk Level', '', 0, 'CBMmath_RL', 'FAST', 'C', 0, null) " +
                    " ,(86010105, 94, 'CBMmath Automaticity - Date', '', 0, 'CBMmath_DT', 'FAST', 'C', 0, null); ";
                // One statement for all six rows, run at the same level as the other
                // Static_TestCodes inserts.
                updateSuccessful = ExecuteChange("Static_TestCodes", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.01.21.1 - Changed "BuildingNumber" field to "DbBuildingNumber".
        private static bool DoUpdate_260121_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                // CHANGE COLUMN renames and redefines at once: BuildingNumber becomes
                // DbBuildingNumber as bigint(20) unsigned NOT NULL DEFAULT 0, and existing values
                // are converted to that type.
                sqlString = "ALTER TABLE  ";
                subString = " CHANGE COLUMN `BuildingNumber` `DbBuildingNumber` bigint(20) unsigned NOT NULL DEFAULT 0;";
                updateSuccessful = ExecuteChange("courseSectionPrograms", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.01.21.2 - Added "DbBuildingNumber" field.
        private static bool DoUpdate_260121_2()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // Existing rows get 0 from the DEFAULT; the name and type match the column renamed
                // in courseSectionPrograms by DoUpdate_260121_1.
                subString = " ADD COLUMN `DbBuildingNumber` bigint(20) unsigned NOT NULL DEFAULT 0;";
                updateSuccessful = ExecuteChange("studentSectionPrograms", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.01.21.3 - Updated to end with 2025-26 school year.
        private static bool DoUpdate_260121_3()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "UPDATE ";
                // Every row whose StateRosterCode is outside the 23 listed codes gets
                // EndYearAsOfSpring 2026, and rows with a listed code keep their value; a row with
                // a NULL StateRosterCode is not updated, because NOT IN gives no true result for
                // NULL.
                subString = " SET EndYearAsOfSpring = 2026 " +
                    " WHERE StateRosterCode NOT IN (10318,12974,10268,12969,10298,12964,10293,10165,10163,16305,10091,10178,10148,13233,13232,12959,10198,10099,12944,10238,10233,10218,10213);";
                updateSuccessful = ExecuteChange("static_wi_daw_mathcourses", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.02.04.1 - Added "IsSex" field to Sysinfo_StudentSubmissionSettings table.
        private static bool DoUpdate_260204_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // AFTER `IsGender` places the new column and requires IsGender to exist; existing
                // rows start at 0, and DoUpdate_260407_1 later sets the flag to 1 on some
                // databases.
                subString = " ADD COLUMN `IsSex` TINYINT(1) NOT NULL DEFAULT 0 AFTER `IsGender`;";
                // This and DoUpdate_260407_1 pass LOCAL_OPERATIONS_MANAGER rather than the
                // PS_SYSTEM_ADMINISTRATOR level most methods here use.
                updateSuccessful = ExecuteChange("Sysinfo_StudentSubmissionSettings", ZENRETIXFunctionLevel.LOCAL_OPERATIONS_MANAGER, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.02.04.2 - Added "Sex" field to IncomingNewStudentsExistingContact table.
        private static bool DoUpdate_260204_2()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // Nullable CHAR(1) with a NULL default, so rows already in the table read NULL
                // until filled; Gender must exist for the AFTER clause.
                subString = " ADD COLUMN `Sex` CHAR(1) DEFAULT NULL AFTER `Gender`;";
                updateSuccessful = ExecuteChange("IncomingNewStudentsExistingContact", ZENRETIXFunctionLevel.PS_REGISTRAR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.02.04.3 - Added "Sex" field to IncomingStudentSubmissions table.
        private static bool DoUpdate_260204_3()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // Same Sex column, placed after Gender, on IncomingStudentSubmissions.
                subString = " ADD COLUMN `Sex` CHAR(1) DEFAULT NULL AFTER `Gender`;";
                // Uses PS_REGISTRAR, like the IncomingNewStudentsExistingContact change above.
                updateSuccessful = ExecuteChange("IncomingStudentSubmissions", ZENRETIXFunctionLevel.PS_REGISTRAR, sqlString, subString);
            }

            return updateSuccessful;
        }

        // 2026.02.11.1 - Removed Event and Category records 632.
        private static bool DoUpdate_260211_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";


            // Only do for 2020 or greater
            if (gYearToApply >= 2020)
            {
                // When gYearToApply is below 2020, the whole block is skipped and the method
                // returns true even though nothing was deleted.
                if (updateSuccessful)
                {
                    sqlString = "DELETE FROM ";
                    // IN with one value behaves as ItemId = 632; further IDs would go inside the
                    // same parentheses.
                    subString = " WHERE ItemId IN (632);";
                    updateSuccessful = ExecuteChange("static_studentlistitems", ZENRETIXFunctionLevel.PS_REGISTRAR, sqlString, subString);
                }
            }

            return updateSuccessful;
        }

        // 2026.02.13.1 - Added new fields and value to 'static_discipline_action_ralvobex' table.
        private static bool DoUpdate_260213_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                // Without an AFTER clause, StartYearAsOfFall is appended as the table's last
                // column.
                sqlString = "ALTER TABLE ";
                subString = " ADD COLUMN `StartYearAsOfFall` smallint(6) default null;";
                updateSuccessful = ExecuteChange("static_discipline_action_ralvobex", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // AFTER StartYearAsOfFall needs the first ALTER to have worked, which the
                // updateSuccessful guard ensures; the two new columns end up as the table's last
                // two.
                subString = " ADD COLUMN `EndYearAsOfFall` smallint(6) default null AFTER StartYearAsOfFall;";
                updateSuccessful = ExecuteChange("static_discipline_action_ralvobex", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            if (updateSuccessful)
            {
                sqlString = "INSERT INTO ";
                // Positional insert: the row's last two values, 2025 and null, fill
                // StartYearAsOfFall and EndYearAsOfFall, so this step must follow both ALTERs, and
                // the first three values go to the columns that came before them.
                subString = " VALUES " +
                    " ('10', '2010', 'Emergency Exclusion', 2025, null);";
                updateSuccessful = ExecuteChange("static_discipline_action_ralvobex", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }

        // 2026.03.13.1 - Added new field.
        private static bool DoUpdate_260313_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // Both columns are added in one ALTER statement, and existing Discipline rows get
                // an empty string because the columns are NOT NULL DEFAULT ''.
                subString = " ADD COLUMN `EmergencyExclusionReason1` varchar(50) NOT NULL DEFAULT '', " +
                    " ADD COLUMN `EmergencyExclusionReason2` varchar(50) NOT NULL DEFAULT '';";
                updateSuccessful = ExecuteChange("Discipline", ZENRETIXFunctionLevel.LOCAL_OPERATIONS_MANAGER, sqlString, subString);
            }

            return updateSuccessful;
        }

        // 2026.3.24.1 - Added new indexes to the ScheduleGrades table.
        private static bool DoUpdate_260324_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                // Here the index name sits in the prefix and the column list in the suffix, so the
                // table name lands right after ON.
                sqlString = "CREATE INDEX idx_StuRefNum_Courses_Sections ON ";
                // ALGORITHM DEFAULT and LOCK DEFAULT let MySQL choose how to build the index and
                // how much to lock; the index serves lookups on StuRefNum alone, StuRefNum with
                // Courses, or all three columns.
                subString = " (StuRefNum, Courses, Sections) COMMENT '' ALGORITHM DEFAULT LOCK DEFAULT;";
                updateSuccessful = ExecuteChange("ScheduleGrades", ZENRETIXFunctionLevel.PS_REGISTRAR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.3.24.2 - Added new indexes to the ScheduleGrades table.
        private static bool DoUpdate_260324_2()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "CREATE INDEX idx_Courses_Sections ON ";
                // MySQL uses a composite index from its leftmost column, so the StuRefNum-first
                // index above cannot serve searches that start at Courses; this one covers Courses
                // alone and Courses with Sections.
                subString = " (Courses, Sections) COMMENT '' ALGORITHM DEFAULT LOCK DEFAULT;";
                updateSuccessful = ExecuteChange("ScheduleGrades", ZENRETIXFunctionLevel.PS_REGISTRAR, sqlString, subString);
            }

            return updateSuccessful;
        }

        // 2026.3.25.1 - Added new discipline action codes.
        private static bool DoUpdate_260325_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "INSERT INTO ";
                // Two positional rows of five values each, both with StartYearAsOfFall 2025 and no
                // end year; they rely on the two columns added in DoUpdate_260213_1, without which
                // the value count does not match.
                subString = " VALUES " +
                    " ('08', '2008', 'No action for incident', 2025, null)," +
                    " ('09', '2009', 'No action for incident due to student death, withdrawal, or incarceration', 2025, null);";
                updateSuccessful = ExecuteChange("static_discipline_action_ralvobex", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            if (updateSuccessful)
            {
                sqlString = "UPDATE ";
                // Gives ActionCode '2006' an end year of 2025; this runs only after both inserts
                // succeeded.
                subString = " SET EndYearAsOfFall = 2025" +
                    " WHERE ActionCode = '2006';";
                updateSuccessful = ExecuteChange("static_discipline_action_ralvobex", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.3.26.1 - Cleared "-" birth sex values on contacts.
        private static bool DoUpdate_260326_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "UPDATE ";
                // MySQL column names are not case sensitive, so birthsex and BirthSex name the
                // same column; a rerun finds no '-' values and changes nothing.
                subString = " set birthsex = '' where BirthSex = '-';";
                updateSuccessful = ExecuteChange("StuContactRefOther", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.3.31.1 - Added school safety fields to the static_buildings table.
        private static bool DoUpdate_260331_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // Nine columns added in one ALTER statement; existing buildings get NULL for
                // SafetySpecialist and 0 for HabitualTruants and the seven tinyint flags.
                subString = " ADD COLUMN `SafetySpecialist` varchar(50) DEFAULT NULL," +
                    " ADD COLUMN `HabitualTruants` smallint(6) DEFAULT 0," +
                    " ADD COLUMN `HasSafetyPlan` tinyint(1) DEFAULT 0," +
                    " ADD COLUMN `HasAntiViolencePolicy` tinyint(1) DEFAULT 0," +
                    " ADD COLUMN `HasDrugEducation` tinyint(1) DEFAULT 0," +
                    " ADD COLUMN `HasZeroTolerancePolicy` tinyint(1) DEFAULT 0," +
                    " ADD COLUMN `HasAntiBullyingPolicy` tinyint(1) DEFAULT 0," +
                    " ADD COLUMN `HasCrisisPlan` tinyint(1) DEFAULT 0," +
                    " ADD COLUMN `HasComplaintProcedure` tinyint(1) DEFAULT 0;";
                updateSuccessful = ExecuteChange("static_buildings", ZENRETIXFunctionLevel.PS_REGISTRAR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.4.1.1 - Added discipline_victims table.
        private static bool DoUpdate_260401_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "CREATE TABLE ";
                // The suffix starts at the opening parenthesis with no leading space, which still
                // parses after the table name. AutoSequenceID is the only key and numbers rows
                // from 1; BehaviorIncidentNumber and UpdateDate are NOT NULL with no default, so
                // each insert must supply them.
                subString = "(AutoSequenceID int unsigned NOT NULL AUTO_INCREMENT," +
                    " YearAsOfFall smallint(6) DEFAULT NULL," +
                    " DbBuildingNumber bigint(20) unsigned NOT NULL DEFAULT 0," +
                    " BehaviorIncidentNumber varchar(10) NOT NULL," +
                    " VictimType smallint not null default 0," +
                    " VictimName varchar(33) default null," +
                    " IsReasonableForceIncident tinyint(1) not null default 0," +
                    " ReasonableForceAgent smallint(5) not null default 0," +
                    " IsVictimInjured tinyint(1) NOT NULL DEFAULT 0," +
                    " CostToVictim smallint(5) NOT NULL DEFAULT 0," +
                    " SeriousBodilyInjury tinyint(1) NOT NULL DEFAULT 0," +
                    " UpdateUsername varchar(33) NOT NULL DEFAULT 'JMCADMIN'," +
                    " UpdateDate datetime NOT NULL," +
                    " PRIMARY KEY(AutoSequenceID) ) ENGINE = InnoDB AUTO_INCREMENT = 1 DEFAULT CHARSET = utf8mb3;";
                updateSuccessful = ExecuteChange("discipline_victims", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.4.7.1 - Turned on "IsSex" for Iowa databases.
        private static bool DoUpdate_260407_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            // Reads the newest year in the database through the shared gMyConnection; 0 is treated
            // as no year found.
            short latestYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
            if (latestYear == 0)
            {
                // Falls back to 2025, so the spec lookup below still gets a concrete year.
                latestYear = 2025;
            }

            // specsStatus only receives the out value from GetNuggetSpecs; the decision rests on
            // the state field of the first returned entry.
            short specsStatus = 0;
            // Because && tests its left side first, GetNuggetSpecs runs before the year test; the
            // update happens only when that entry's lic_State is "IA" and gYearToApply is at least
            // 2025, and otherwise true is returned with nothing changed.
            if (Lic_Specs_thread_safe.GetNuggetSpecs(latestYear, out specsStatus, gMyConnection)[0].lic_State == "IA" && gYearToApply >= 2025)
            {
                if (updateSuccessful)
                {
                    sqlString = "UPDATE ";
                    // With no WHERE clause, every row of Sysinfo_StudentSubmissionSettings gets
                    // IsSex = 1.
                    subString = " SET IsSex=1;";
                    updateSuccessful = ExecuteChange("Sysinfo_StudentSubmissionSettings", ZENRETIXFunctionLevel.LOCAL_OPERATIONS_MANAGER, sqlString, subString);
                }
            }

            return updateSuccessful;
        }


        // 2026.4.8.1 - Renamed "TechnologyTpe" field to "TechnologyType".
        private static bool DoUpdate_260408_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // CHANGE COLUMN needs the full definition, so the renamed TechnologyType also
                // becomes smallint(5) NOT NULL DEFAULT 0; the statement fails once TechnologyTpe
                // no longer exists, as on a second run.
                subString = " CHANGE COLUMN `TechnologyTpe` `TechnologyType` smallint(5) NOT NULL DEFAULT 0;";
                updateSuccessful = ExecuteChange("Discipline", ZENRETIXFunctionLevel.LOCAL_OPERATIONS_MANAGER, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.4.8.2 - Added discipline_weapons table.
        private static bool DoUpdate_260408_2()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "CREATE TABLE ";
                // ParentAutoSequenceID, like UpdateDate, is NOT NULL with no default, so inserts
                // must set both; NumberOfWeaponsInvolved defaults to 1, and every yes/no flag
                // defaults to 0.
                subString = "(AutoSequenceID int unsigned NOT NULL AUTO_INCREMENT," +
                    " StuRefNum bigint DEFAULT NULL," +
                    " YearAsOfFall smallint(6) DEFAULT NULL," +
                    " DbBuildingNumber bigint(20) unsigned NOT NULL DEFAULT 0," +
                    " ParentAutoSequenceID varchar(10) NOT NULL," +
                    " WeaponType varchar(5) DEFAULT NULL," +
                    " NumberOfWeaponsInvolved smallint NOT NULL DEFAULT 1," +
                    " IsWeaponDangerousByStateStatute tinyint(1) NOT NULL DEFAULT 0," +
                    " IsWeaponDangerousByFederalStatutes tinyint(1) NOT NULL DEFAULT 0," +
                    " WasGunLoaded tinyint(1) NOT NULL DEFAULT 0," +
                    " WasGunCased tinyint(1) NOT NULL DEFAULT 0," +
                    " WasGunInTrunkOfVehicle tinyint(1) NOT NULL DEFAULT 0," +
                    " UpdateUsername varchar(33) NOT NULL DEFAULT 'JMCADMIN'," +
                    " UpdateDate datetime NOT NULL," +
                    " PRIMARY KEY(AutoSequenceID) ) ENGINE = InnoDB AUTO_INCREMENT = 1 DEFAULT CHARSET = utf8mb3; ";
                updateSuccessful = ExecuteChange("discipline_weapons", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.4.16.1 - Added index to the uploadedfiles table.
        private static bool DoUpdate_260416_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "ALTER TABLE ";
                // Column order matters: the index serves queries that filter on StuRefNum and then
                // isDeleted, and can return matching rows already ordered by SortOrder.
                subString = " ADD INDEX ix_uploadedfiles_sturef_deleted_sort (StuRefNum, isDeleted, SortOrder); ";
                updateSuccessful = ExecuteChange("uploadedfiles", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.4.21.1 - Added Discipline_UnknownOffender table.
        private static bool DoUpdate_260421_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "CREATE TABLE ";
                // Same AutoSequenceID key, engine and charset as the other discipline tables here;
                // DoUpdate_260522_1 drops this table, so anything written to it between the two
                // updates is lost.
                subString = "(AutoSequenceID int unsigned NOT NULL AUTO_INCREMENT," +
                    " YearAsOfFall smallint(6) DEFAULT NULL," +
                    " DbBuildingNumber bigint(20) unsigned NOT NULL DEFAULT 0," +
                    " DateAndTime datetime DEFAULT NULL," +
                    " BehaviorIncidentNumber varchar(10) NOT NULL," +
                    " ReportingPerson varchar(33) default null," +
                    " Locations varchar(33) default null," +
                    " IncidentLocation smallint(5) NOT NULL DEFAULT 0," +
                    " IsIncidentOcurredOutsideOfSchoolHours tinyint(1) NOT NULL DEFAULT 0," +
                    " CostToProperty smallint(5) NOT NULL DEFAULT 0," +
                    " ViolationCode smallint(6) DEFAULT NULL," +
                    " isFinished tinyint(1) NOT NULL DEFAULT 0," +
                    " UpdateUsername varchar(33) NOT NULL DEFAULT 'JMCADMIN'," +
                    " UpdateDate datetime NOT NULL," +
                    " PRIMARY KEY(AutoSequenceID) ) ENGINE = InnoDB AUTO_INCREMENT = 1 DEFAULT CHARSET = utf8mb3; ";
                updateSuccessful = ExecuteChange("Discipline_UnknownOffender", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.4.24.1 - Renamed ISASP performance level test codes and added ELA-Reading.
        private static bool DoUpdate_260424_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "UPDATE ";
                // TestGroup = 'ISASP' limits the rename to that group, so rows of any other group
                // with TestType 'ELA_Ach' are left alone; a second run finds no match and changes
                // nothing.
                subString = " SET TestName = 'ISASP - English Language Arts Performance Level', TestType = 'ELA_Perf'" +
                    " WHERE TestType = 'ELA_Ach' AND TestGroup = 'ISASP'; ";
                updateSuccessful = ExecuteChange("Static_TestCodes", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            if (updateSuccessful)
            {
                sqlString = "UPDATE ";
                // Same rename for the math code; runs only if the first rename succeeded.
                subString = " SET TestName = 'ISASP - Math Performance Level', TestType = 'Math_Perf'" +
                    " WHERE TestType = 'Math_Ach' AND TestGroup = 'ISASP'; ";
                updateSuccessful = ExecuteChange("Static_TestCodes", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            if (updateSuccessful)
            {
                sqlString = "INSERT INTO ";
                // The column list puts RecordType, ScoreType and SubjectArea in a different order
                // from the earlier Static_TestCodes inserts, and the values follow this list;
                // TestID is written as a quoted string with leading zeros, and ScoreType is ''
                // here rather than null.
                subString = " (TestID, CategoryNumber, TestName, Description, IsGradStatus, TestType, TestGroup, RecordType, ScoreType, SubjectArea) VALUES " +
                    " ('00030109', 134, 'ISASP - ELA-Reading Performance Level', '', 0, 'Read_Perf', 'ISASP', 0, '', 'R'); ";
                updateSuccessful = ExecuteChange("Static_TestCodes", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.5.5.1 - Added discipline_action_nonexclusionary_discipline_DIRS table.
        private static bool DoUpdate_260505_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "CREATE TABLE ";
                // NonExclusionaryDisciplineType and IsAction1 default to 0, while
                // ParentAutoSequenceID and UpdateDate have no default and must be supplied on
                // insert.
                subString = "(AutoSequenceID int unsigned NOT NULL AUTO_INCREMENT," +
                    " ParentAutoSequenceID varchar(10) NOT NULL," +
                    " StuRefNum bigint DEFAULT NULL," +
                    " YearAsOfFall smallint(6) DEFAULT NULL," +
                    " NonExclusionaryDisciplineType smallint not null default 0," +
                    " IsAction1 tinyint(1) NOT NULL DEFAULT 0," +
                    " UpdateUsername varchar(33) NOT NULL DEFAULT 'JMCADMIN'," +
                    " UpdateDate datetime NOT NULL," +
                    " PRIMARY KEY(AutoSequenceID) ) ENGINE = InnoDB AUTO_INCREMENT = 1 DEFAULT CHARSET = utf8mb3;";
                updateSuccessful = ExecuteChange("discipline_action_nonexclusionary_discipline_DIRS", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.5.19.1 - Added new math course.
        private static bool DoUpdate_260519_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                sqlString = "INSERT INTO ";
                // Positional insert of four values, so it matches static_wi_daw_mathcourses only
                // while that table has four columns in this order.
                subString = " VALUES " +
                    " (2025, NULL, 10150, 'IB Middle Years Program'); ";
                updateSuccessful = ExecuteChange("static_wi_daw_mathcourses", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        // 2026.5.22.1 - Dropped Discipline_UnknownOffender table.
        private static bool DoUpdate_260522_1()
        {
            bool updateSuccessful = true;
            string sqlString = "";
            string subString = "";

            if (updateSuccessful)
            {
                // IF EXISTS means MySQL raises no error whether or not the table is present, so a
                // second run still returns the result of a statement that succeeds.
                sqlString = "DROP TABLE IF EXISTS ";
                // The suffix is only the statement terminator; the table name goes straight after
                // the prefix.
                subString = "; ";
                updateSuccessful = ExecuteChange("Discipline_UnknownOffender", ZENRETIXFunctionLevel.PS_SYSTEM_ADMINISTRATOR, sqlString, subString);
            }

            return updateSuccessful;
        }


        #endregion 2026 Updates
    }
