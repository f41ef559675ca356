/*
 * Applies one batch of database version steps, where each private static method builds SQL
 * statements and returns the local lSuccess flag. Every statement is split into a head holding the
 * verb and a tail holding the rest, and both are passed to ExecuteChange along with a table name
 * and a numeric argument. The head and tail read as one statement once the table name sits between
 * them. Within a method, the lSuccess flag chains the steps, so nothing after the first false
 * result runs. Some steps read gYearToApply, and some also read the license state through
 * gMyConnection, so the same step can rewrite rows on one database and do nothing on another.
 * Several pairs share item ids: one method registers category items in
 * static_studentlistcategoryitems, and a later one lists the same ids in static_studentlistitems.
 */
using MySql.Data.MySqlClient;
using System;

using BririVio; // this piece of the global SqlDatabaseVersionUpdates stood in namespace BririVio
    public partial class SqlDatabaseVersionUpdates
    {

        /// <summary>
        /// Points one integration row at new API and OAuth addresses, but only when the year being
        /// applied is 2026 and the database's license state is "NE". Every other database returns
        /// true without running any SQL.
        /// </summary>
        private static Boolean DoUpdate_260723_3()
        {
            // Starts true, so the first guarded block always runs. Each later block runs only if
            // every earlier ExecuteChange returned true, so the method returns false from the
            // first failing statement onward.
            Boolean lSuccess = true;
            String Sql = "";
            String SqlPart = "";

            // Get State of the database license
            Int16 lLatestYearInDatabase = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
            // When the latest year comes back as 0, the license lookup below uses 2025 instead, so
            // it never receives a zero year.
            if (lLatestYearInDatabase == 0) { lLatestYearInDatabase = 2025; }

            Int16 lLicYear = 0;
            // Only the lic_State of the first returned entry decides the branch below.
            string lCallingDbState = Lic_Specs_thread_safe.GetNuggetSpecs(Convert.ToInt32(lLatestYearInDatabase), out lLicYear, gMyConnection)[0].lic_State;

            // Both tests must hold. A 2026 apply on a database licensed for "MN", or an "NE"
            // database applying 2025, skips both updates and still returns true.
            if (gYearToApply == 2026 && lCallingDbState == "NE")
            {

                if (lSuccess)
                {
                    Sql = "UPDATE ";
                    // The leading space in the tail keeps the table name, which ExecuteChange
                    // places after "UPDATE ", apart from SET.
                    SqlPart = " SET ApiUrl = ";
                    SqlPart += "'https://app-adviser-api-prod-2027.azurewebsites.net/2027/data/v3/' ";
                    SqlPart += "WHERE VendorName = 'WI RalvoBex'; ";

                    // The boolean from ExecuteChange is the only failure signal checked here; a
                    // false result skips the OauthUrl update below.
                    lSuccess = ExecuteChange("Integrations", 2, Sql, SqlPart);
                }

                if (lSuccess)
                {
                    Sql = "UPDATE ";
                    // OauthUrl for the same VendorName row gets a shorter base address that is a
                    // prefix of the ApiUrl value written above.
                    SqlPart = " SET OauthUrl = ";
                    SqlPart += "'https://app-adviser-api-prod-2027.azurewebsites.net/2027/' ";
                    SqlPart += "WHERE VendorName = 'WI RalvoBex'; ";

                    lSuccess = ExecuteChange("Integrations", 2, Sql, SqlPart);
                }
            }

            return lSuccess;
        }




        /// <summary>
        /// Adds one attendance drop code row for 2026 to the NE table. There is no guard on year or
        /// license state, so it runs on every database that reaches this step.
        /// </summary>
        private static Boolean DoUpdate_260723_4()
        {
            Boolean lSuccess = true;
            String Sql = "";
            String SqlPart = "";

            if (lSuccess)
            {
                Sql = "INSERT INTO ";
                SqlPart = " VALUES ";
                // With no column list, the five values must match the table's columns in number
                // and order; the last one is stored as NULL.
                SqlPart += "(18, 218, 'Completer with a State High School Diploma', 2026, null); ";

                lSuccess = ExecuteChange("Static_AttendanceDropCodes_NE", 1, Sql, SqlPart);
            }

            return lSuccess;
        }





        /// <summary>
        /// Gives each English learner status a start and an end year, then closes status 15 with
        /// end year 2025.
        /// </summary>
        private static Boolean DoUpdate_260723_5()
        {
            Boolean lSuccess = true;
            String Sql = "";
            String SqlPart = "";

            if (lSuccess)
            {
                Sql = "ALTER TABLE ";
                // The column is nullable with default NULL, so every existing status row holds
                // NULL here until it is updated.
                SqlPart = " ADD COLUMN `StartYearAsOfFall` smallint(6) default null;";

                lSuccess = ExecuteChange("static_englishLearnerStatus_NE", 1, Sql, SqlPart);
            }

            if (lSuccess)
            {
                Sql = "ALTER TABLE ";
                // Must run after the first ALTER, because AFTER `StartYearAsOfFall` fails while
                // that column does not yet exist.
                SqlPart = " ADD COLUMN `EndYearAsOfFall` smallint(6) default null AFTER `StartYearAsOfFall`;";

                lSuccess = ExecuteChange("static_englishLearnerStatus_NE", 1, Sql, SqlPart);
            }

            if (lSuccess)
            {
                Sql = "UPDATE ";
                // Needs both ALTERs to have succeeded first. Only StatusCode 15 gets an end year;
                // every other row keeps NULL in both new columns.
                SqlPart = " SET EndYearAsOfFall = 2025 WHERE StatusCode IN (15);";

                lSuccess = ExecuteChange("static_englishLearnerStatus_NE", 1, Sql, SqlPart);
            }

            return lSuccess;
        }


        /// <summary>
        /// Adds a screener proficiency flag to Students on every database, placed after
        /// LepEligibility.
        /// </summary>
        private static Boolean DoUpdate_260723_6()
        {
            Boolean lSuccess = true;
            String Sql = "";
            String SqlPart = "";

            if (lSuccess)
            {
                Sql = "ALTER TABLE ";
                // NOT NULL DEFAULT 0 fills every existing student row with 0 rather than NULL. The
                // AFTER clause needs LepEligibility to exist already.
                SqlPart = " ADD COLUMN IsLepTestedProficientOnScreener tinyint(1) NOT NULL DEFAULT 0 AFTER LepEligibility;";

                lSuccess = ExecuteChange("Students", 2, Sql, SqlPart);
            }

            return lSuccess;
        }


        /// <summary>
        /// Adds a per-integration IDEA events switch, placed right after IsMcccEnabled.
        /// </summary>
        private static Boolean DoUpdate_260731_1()
        {
            Boolean lSuccess = true;
            String Sql = "";
            String SqlPart = "";


            if (lSuccess)
            {
                Sql = "ALTER TABLE ";
                // With DEFAULT 0 and no NOT NULL, existing rows get 0, while later writes can
                // still store NULL.
                SqlPart = " ADD COLUMN `IsIDEAEventsEnabled` tinyint(1) DEFAULT 0 AFTER `IsMcccEnabled`;";

                lSuccess = ExecuteChange("Integrations", 2, Sql, SqlPart);
            }

            return lSuccess;
        }


        /// <summary>
        /// Redefines UpdateUser on the events table as a nullable varchar(33) with default NULL.
        /// </summary>
        private static Boolean DoUpdate_260731_2()
        {
            Boolean lSuccess = true;
            String Sql = "";
            String SqlPart = "";

            if (lSuccess)
            {
                Sql = "ALTER TABLE ";
                // MODIFY COLUMN replaces the whole column definition, so any attribute not
                // repeated here is dropped. Existing values longer than 33 characters either fail
                // the statement or are cut, depending on the server's SQL mode.
                SqlPart = " MODIFY COLUMN `UpdateUser` varchar(33) DEFAULT NULL;";

                lSuccess = ExecuteChange("RalvoBex_Events", 1, Sql, SqlPart);
            }

            return lSuccess;
        }



        /// <summary>
        /// Moves NE students from English learner status 13 to 15 when applying 2026, using the
        /// same license lookup as the other state-gated steps.
        /// </summary>
        private static Boolean DoUpdate_260731_3()
        {
            Boolean lSuccess = true;
            String Sql = "";
            String SqlPart = "";

            // Get State of the database license
            Int16 lLatestYearInDatabase = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
            // Same 2025 fallback and first-entry license read as in DoUpdate_260723_3.
            if (lLatestYearInDatabase == 0) { lLatestYearInDatabase = 2025; }

            Int16 lLicYear = 0;
            string lCallingDbState = Lic_Specs_thread_safe.GetNuggetSpecs(Convert.ToInt32(lLatestYearInDatabase), out lLicYear, gMyConnection)[0].lic_State;

            // Any database not licensed for "NE", or any apply year other than 2026, keeps its
            // status 13 rows.
            if (gYearToApply == 2026 && lCallingDbState == "NE")
            {

                if (lSuccess)
                {
                    Sql = "UPDATE ";
                    // Matching on the old value means a rerun changes nothing more unless a 13 is
                    // written again. For example, a student at 13 becomes 15, while one already at
                    // 15 is left as it is.
                    SqlPart = " SET EnglishLearnerStatus = 15 WHERE EnglishLearnerStatus = 13;";

                    lSuccess = ExecuteChange("Students", 2, Sql, SqlPart);
                }
            }

            return lSuccess;
        }




        /// <summary>
        /// Registers four WI student-list category items. Their ids 2874, 2387, 2425 and 1874 are
        /// the same ones DoUpdate_260805_2 inserts into static_studentlistitems.
        /// </summary>
        private static Boolean DoUpdate_260805_1()
        {
            Boolean lSuccess = true;
            String Sql = "";
            String SqlPart = "";


            if (lSuccess)
            {
                Sql = "INSERT INTO ";
                // The explicit column list maps the ten values in each row by name rather than by
                // table position.
                SqlPart = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES ";
                SqlPart += " (2874,47,'Next Year Grade Level','enrollmenthistory_WI','ehwi.NextYearGrade','ehwi.NextYearGrade','ehwi.NextYearGrade','WI',0,0), ";
                SqlPart += " (2387,41,'SSEPEA Eval Delay Reason Txt','specialedhistory','ralvobexDescriptorEvalDelayReason.description AS SE_EvalDelayReasTxt','ralvobexDescriptorEvalDelayReason.description','ralvobexDescriptorEvalDelayReason.description','WI',0,0), ";
                SqlPart += " (2425,42,'Primary Night Time Residence - Homeless', 'programhistorywi', 'ralvobexDescriptorPrimaryNightRes.description as PriNightTimeRes', 'ralvobexDescriptorPrimaryNightRes.description', 'ralvobexDescriptorPrimaryNightRes.description','WI',0,0), ";
                // In C#, \\' becomes \' in the SQL text, which is an escaped quote inside the
                // MySQL string literal. So the stored DisplayColumnName holds the CASE with 'Y'
                // and 'N' quoted. This row is the only one of the four with IsYesNoSelect 1.
                SqlPart += " (1874,9,'Opt Out of Graduation Status', 'students','(CASE WHEN s.GradStatusOptOut = 1 THEN \\'Y\\' ELSE \\'N\\' END) AS GradStatusOptOut','s.GradStatusOptOut','s.GradStatusOptOut','WI',1,0) ; ";

                lSuccess = ExecuteChange("static_studentlistcategoryitems", 1, Sql, SqlPart);
            }

            return lSuccess;
        }




        /// <summary>
        /// Swaps student-list items by apply year. For 2025, item 2820 is replaced by 2874. For
        /// 2026 and later, three items are removed and four added. Earlier years change nothing and
        /// return true.
        /// </summary>
        private static Boolean DoUpdate_260805_2()
        {
            Boolean lSuccess = true;
            String Sql = "";
            String SqlPart = "";

            // This equality test and the >= test below cannot both hold, so at most one branch
            // runs. For example, 2025 takes this branch, 2027 takes the next, and 2024 takes
            // neither.
            if (gYearToApply == 2025)
            {
                if (lSuccess)
                {
                    Sql = "DELETE FROM ";
                    SqlPart = " WHERE ItemId IN (2820);";
                    lSuccess = ExecuteChange("static_studentlistitems", 2, Sql, SqlPart);
                }

                if (lSuccess)
                {
                    Sql = "INSERT INTO ";
                    // There is no column list, so a one-value tuple only fits while the table has
                    // exactly one column.
                    SqlPart = " VALUES (2874);";

                    lSuccess = ExecuteChange("static_studentlistitems", 2, Sql, SqlPart);
                }
            }

            if (gYearToApply >= 2026)
            {
                if (lSuccess)
                {
                    Sql = "DELETE FROM ";
                    // Later years also remove 2385 and 2414 along with 2820.
                    SqlPart = " WHERE ItemId IN (2820, 2385, 2414);";
                    lSuccess = ExecuteChange("static_studentlistitems", 2, Sql, SqlPart);
                }

                if (lSuccess)
                {
                    Sql = "INSERT INTO ";
                    // Adds all four category ids from DoUpdate_260805_1, whereas the 2025 branch
                    // adds only 2874.
                    SqlPart = " VALUES (2874),(2387),(1874),(2425);";

                    lSuccess = ExecuteChange("static_studentlistitems", 2, Sql, SqlPart);
                }
            }


            return lSuccess;
        }


        /// <summary>
        /// For MN databases applying 2026, writes a fixed string into FTPPassword on the
        /// integration row whose VendorID is 30.
        /// </summary>
        private static Boolean DoUpdate_260805_3()
        {
            Boolean lSuccess = true;
            String Sql = "";
            String SqlPart = "";

            // Get State of the database license
            Int16 lLatestYearInDatabase = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
            // Same 2025 fallback as the other state-gated steps, so the license read below never
            // receives year 0.
            if (lLatestYearInDatabase == 0) { lLatestYearInDatabase = 2025; }

            Int16 lLicYear = 0;

            string lCallingDbState = Lic_Specs_thread_safe.GetNuggetSpecs(Convert.ToInt32(lLatestYearInDatabase), out lLicYear, gMyConnection)[0].lic_State;

            // Unlike the NE steps, this one is gated on an "MN" license state. An NE or WI
            // database applying 2026 skips it.
            if (gYearToApply == 2026 && lCallingDbState == "MN")
            {
                if (lSuccess)
                {
                    Sql = "UPDATE ";
                    // 30.ToString() gives "30", so the tail reads WHERE VendorID = 30 with the id
                    // as a bare number.
                    SqlPart = " SET FTPPassword = 'FTP_PASSWORD_PLACEHOLDER' WHERE VendorID = " + 30.ToString() + ";";

                    lSuccess = ExecuteChange("Integrations", 2, Sql, SqlPart);
                }
            }

            return lSuccess;
        }




        /// <summary>
        /// Creates a discipline action lookup table and fills it in the same step. Because CREATE
        /// TABLE has no IF NOT EXISTS, it fails when the table is already present, and the INSERT
        /// is then skipped.
        /// </summary>
        private static Boolean DoUpdate_260805_4()
        {
            Boolean lSuccess = true;
            String Sql = "";
            String SqlPart = "";

            if (lSuccess)
            {
                Sql = "CREATE TABLE ";
                SqlPart = " (`StateCode` smallint unsigned NOT NULL, ";

                SqlPart += " `ActionCode` smallint unsigned NOT NULL, ";
                SqlPart += " `ActionType` varchar(100) NOT NULL, ";
                SqlPart += " `ActionDescription` varchar(300) NOT NULL, ";

                // The primary key is ActionCode, not StateCode, so a repeated ActionCode anywhere
                // in the single multi-row INSERT below makes that whole statement fail.
                SqlPart += " PRIMARY KEY(`ActionCode`) ";
                SqlPart += " ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";

                lSuccess = ExecuteChange("static_discipline_action_taken_xx", 1, Sql, SqlPart);
            }

            if (lSuccess)
            {
                Sql = "INSERT INTO ";
                // With no column list, each tuple is StateCode, ActionCode, ActionType,
                // ActionDescription. There are 22 rows: StateCode runs 0 to 21, ActionCode is 0 in
                // the first row and 1001 to 1021 in the rest. Type text must fit 100 characters
                // and description text 300.
                SqlPart = " VALUES ";
                SqlPart += "(0, 0, 'Not Specified', 'Not specified'), ";

                SqlPart += "(1, 1001, 'In-School Suspension', 'Administrative removal of a student from regular classes or activities for disciplinary reasons, but the student continues to be under the supervision of the school district'), ";
                SqlPart += "(2, 1002, 'Out-of-School Suspension', 'Administrative removal of a student from regular classes or activities for disciplinary reasons'), ";
                SqlPart += "(3, 1003, 'Expulsion', 'School board action resulting in the removal of a student from the rolls of a district (unless the student has an IEP and requires continuing services) for disciplinary reasons'), ";
                SqlPart += "(4, 1004, 'Expulsion following a suspension for the same incident', 'For students who are initially suspended and then eventually expelled by board action for disciplinary reasons'), ";

                SqlPart += "(5, 1005, 'Interim setting by School Personnel', 'Student is placed in an alternative educational setting'), ";
                // This is the longest action description, and it has to fit within the
                // 300-character ActionDescription column.
                SqlPart += "(6, 1006, 'Interim setting by Impartial Hearing Officer', 'Student is placed in an alternative educational setting. This action taken is a valid option only for IEP students if the problem behavior was drug related, weapon related, or resulted in Serious Bodily Injury. The maximum duration of this action is 45 days (per incident)'), ";
                SqlPart += "(7, 1007, 'Apology/Restitution', 'Action taken that results in apologizing or compensating for loss, damage, or injury' ), ";
                SqlPart += "(8, 1008, 'Bus Suspension', 'Action taken that results in the student not being allowed on the bus'), ";

                SqlPart += "(9, 1009, 'Community Service', 'Action taken that results in involvement in community service activities or projects'), ";
                SqlPart += "(10, 1010, 'Conference with Student', 'Action taken that results in student meeting with administrator, teacher, and/or parent (in any combination)'), ";
                // The doubled backslash puts \' into the SQL, so the apostrophe in student's stays
                // inside the quoted description.
                SqlPart += "(11, 1011, 'Individualized Instruction', 'Action taken that results in the student receiving individualized instruction specifically related to the student\\'s problem behaviors'), ";
                SqlPart += "(12, 1012, 'Loss of Privilege', 'Action taken that results in the student being unable to participate in some type of privilege'), ";

                SqlPart += "(13, 1013, 'Parent Contact', 'Action taken that results in parent communication by phone, email, or person-to-person about the problem'), ";
                SqlPart += "(14, 1014, 'Saturday School', 'Action taken that results in the student attending classes on a Saturday'), ";
                SqlPart += "(15, 1015, 'Time in Office', 'Action taken that results in the student spending time in the office away from scheduled activities/classes'), ";
                SqlPart += "(16, 1016, 'Time Out/Detention', 'Action taken that results in the student spending time in a specified area away from scheduled activities/classes'), ";

                SqlPart += "(17, 1017, 'Action Pending', 'Action taken is pending'), ";
                SqlPart += "(18, 1018, 'Other', 'Other'), ";
                SqlPart += "(19, 1019, 'Ind Behav Support Plan', 'Individualized Behavior Support Plan'), ";

                SqlPart += "(20, 1020, 'Alternative Educational Environment', 'Alternative Educational Environment'), ";
                // The last tuple ends with a semicolon instead of a comma, which closes the single
                // statement holding all 22 rows.
                SqlPart += "(21, 1021, 'Counseling', 'Counseling');";

                lSuccess = ExecuteChange("static_discipline_action_taken_xx", 1, Sql, SqlPart);
            }

            return lSuccess;
        }




        /// <summary>
        /// Creates the problem behavior lookup table and loads 34 rows into it, in the same
        /// create-then-insert order as DoUpdate_260805_4.
        /// </summary>
        private static Boolean DoUpdate_260805_5()
        {
            Boolean lSuccess = true;
            string Sql = "";
            string SqlPart = "";

            if (lSuccess)
            {
                Sql = "CREATE TABLE ";
                SqlPart = " (`StateCode` smallint unsigned NOT NULL, ";

                SqlPart += " `BehaviorCode` smallint unsigned NOT NULL, ";
                SqlPart += " `BehaviorType` varchar(100) NOT NULL, ";
                // Description width is 500 characters, wider than the 300 used by the action
                // table.
                SqlPart += " `BehaviorDescription` varchar(500) NOT NULL, ";

                // As in the action table, the key is the code column, so duplicate BehaviorCode
                // values fail the INSERT below.
                SqlPart += " PRIMARY KEY(`BehaviorCode`) ";
                SqlPart += " ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";

                lSuccess = ExecuteChange("static_discipline_problem_behavior_xx", 1, Sql, SqlPart);
            }

            if (lSuccess)
            {
                Sql = "INSERT INTO ";
                SqlPart = " VALUES ";
                // Unlike the action table, the not-specified row takes BehaviorCode 1000. In every
                // row BehaviorCode equals 1000 plus StateCode; for example, StateCode 12 maps to
                // 1012 and StateCode 33 to 1033.
                SqlPart += "(0, 1000, 'Not Specified', 'Not specified'), ";

                SqlPart += "(1, 1001, 'Abusive or inappropriate language, profanity', 'Student delivers verbal messages that include swearing, name calling, or use of words in an inappropriate way. Mark as minor if the behavior is low intensity.'), ";
                SqlPart += "(2, 1002, 'Alcohol related', 'Student is in possession of or is using alcohol'), ";
                SqlPart += "(3, 1003, 'Arson', 'Student plans and/or participates in malicious burning of property'), ";
                SqlPart += "(4, 1004, 'Communication of a Threat', 'Communication of a verifiable threat through any means to endanger students and/or staff en masse'), ";

                SqlPart += "(5, 1005, 'Bullying', 'Student delivers direct, indirect, or technology-based unwanted, aggressive behavior that involves a real or perceived power imbalance. The behavior is repeated, or has the potential to be repeated, over time. The targeted student may experience one or more of the following: fear of harm to themselves or property, detrimental effect on health, or detrimental effect on performance or participation in school activities.messages that involve intimidation, teasing, taunting, threats, or name calling'), ";
                SqlPart += "(6, 1006, 'Combustible related', 'Student is in possession of substances/objects readily capable of causing bodily harm and/or property damage (matches, lighters, firecrackers, gasoline, lighter fluid)'), ";
                SqlPart += "(7, 1007, 'Defiance, insubordination, or non-compliance', 'Student engages in refusal to follow directions or talks back to teachers/staff. Mark as minor if the behavior is brief or low intensity.'), ";
                SqlPart += "(8, 1008, 'Disrespect', 'Student delivers socially rude or dismissive messages to adults or students. Mark as minor if the behavior is low intensity.'), ";

                SqlPart += "(9, 1009, 'Disruption', 'Student engages in behavior causing an interruption in a class or activity including sustained loud talk, yelling, or screaming; noise with materials; horseplay or roughhousing; and/or sustained out-of-seat behavior. Mark as minor if the behavior is low intensity.'), ";
                SqlPart += "(10, 1010, 'Dress code violation', 'Student wears clothing that does not fit within the dress code guidelines practiced by the school/district. Mark as minor if clothing is near, but not within, the dress code guidelines.'), ";
                SqlPart += "(11, 1011, 'Drug related', 'Student is in possession of or is using illegal drugs/substances or imitations'), ";
                SqlPart += "(12, 1012, 'Forgery, plagiarism', 'Student signs a person\\'s name without that person\\'s permission or claims someone else\\'s work as their own'), ";

                SqlPart += "(13, 1013, 'Gang affiliation display', 'Student uses gesture, dress, and/or speech to display affiliation with a gang'), ";
                SqlPart += "(14, 1014, 'Harassment', 'Student delivers direct, indirect, or technology based unwanted, aggressive behavior that involves a real or perceived power imbalance and is related to race, color, national origin, sex, or disability.'), ";
                SqlPart += "(15, 1015, 'Inappropriate display of affection', 'Student engages in inappropriate, consensual verbal and/or physical gestures or contact of a sexual nature with another student/adult'), ";
                SqlPart += "(16, 1016, 'Inappropriate location', 'Student is in an area that is outside of school boundaries (as defined by school)'), ";

                SqlPart += "(17, 1017, 'Lying/cheating', 'Student delivers a message that is untrue or deliberately violates rules about cheating'), ";
                SqlPart += "(18, 1018, 'Physical aggression with injury', 'Student engages in actions involving serious physical contact (e.g., hitting, punching, hitting with an object, kicking, hair pulling, scratching, etc.) where either the offender(s) or victim(s) require professional medical attention. Does not include bullying or harassment'), ";
                // BehaviorType for this row is the longest type text here and must still fit the
                // 100-character column.
                SqlPart += "(19, 1019, 'Physical aggression with serious bodily injury (includes assault)', 'Student engages in actions involving serious physical contact (e.g., hitting, punching, hitting with an object, kicking, hair pulling, scratching, etc.) where either the offender(s) or victim(s) require off-site professional medical attention for extreme physical pain, protracted and obvious disfigurement, protracted loss or impairment of the function of a bodily member, organ, or faculty, or substantial risk of death'), ";
                SqlPart += "(20, 1020, 'Physical aggression without injury', 'Student engages in actions involving serious physical contact (e.g., hitting, punching, hitting with an object, kicking, hair pulling, scratching, etc.) where the offender(s) or victim(s) do not require professional medical attention. Does not include bullying or harassment Mark as minor if the behavior is nonserious, but inappropriate physical contact.'), ";
                SqlPart += "(21, 1021, 'Physical fighting with injury', 'Student engages in a mutual physical fight where the offender(s) or victim(s) require professional medical attention. Does not include bullying or harassment'), ";
                SqlPart += "(22, 1022, 'Physical fighting with serious bodily injury', 'Student engages in a mutual physical fight where either the offender(s) or victim(s) require off-site professional medical attention for extreme physical pain, protracted and obvious disfigurement, protracted loss or impairment of the function of a bodily member, organ, or faculty, or substantial risk of death'), ";
                SqlPart += "(23, 1023, 'Physical fighting without injury', 'Student engages in a mutual physical fight where the offender(s) or victim(s) do not require professional medical attention. Does not include bullying or harassment'), ";
                SqlPart += "(24, 1024, 'Property damage/vandalism/misuse', 'Student participates in an activity that results in damage, or destruction, or misuse of property. Mark as minor if the behavior is low intensity misuse of property.'), ";
                SqlPart += "(25, 1025, 'Skip class', 'Student leaves or misses class without permission'), ";
                SqlPart += "(26, 1026, 'Special education administrative law judge decision', 'Problem behavior involving a special education administrative law judge mandate due to threat of injury. This does not apply to decision by the school board, juvenile court officer, juvenile court judge, or district court judge'), ";
                SqlPart += "(27, 1027, 'Tardy', 'Student is late to class or the start of the school day. Mark as minor if the student arrives shortly after the bell (or signal that class has started).'), ";
                SqlPart += "(28, 1028, 'Technology violation', 'Student engages in inappropriate use of cell phone, pager, music/video players, camera, and/or electronic devices. Mark as minor if the behavior is non-serious, but inappropriate as defined by the school.'), ";
                SqlPart += "(29, 1029, 'Theft', 'Student is responsible for possessing or passing on someone else\\'s property'), ";
                SqlPart += "(30, 1030, 'Tobacco related', 'Student is in possession of or is using tobacco'), ";
                // Escaped quotes keep 'unexcused absence' quoted inside the description without
                // ending the SQL string.
                SqlPart += "(31, 1031, 'Truancy', 'Student receives an \\'unexcused absence\\' for half day or more'), ";
                SqlPart += "(32, 1032, 'Weapon related', 'Student is in possession of knives (> 6 in., < 6 in.) and guns (real or look alike), or other objects readily capable of causing bodily harm'), ";
                SqlPart += "(33, 1033, 'Other', 'Mark as minor if the behavior is low intensity.'); ";

                lSuccess = ExecuteChange("static_discipline_problem_behavior_xx", 1, Sql, SqlPart);
            }

            return lSuccess;
        }




        /// <summary>
        /// Registers 14 student-list category items. Special Considerations appears once for each
        /// of IA, MN, WI and XX, followed by NE items for the screener flag, special education IDEA
        /// events and residence names. DoUpdate_260812_2 lists exactly these 14 ids.
        /// </summary>
        private static Boolean DoUpdate_260812_1()
        {
            Boolean lSuccess = true;
            String Sql = "";
            string SqlPart = "";


            if (lSuccess)
            {
                Sql = "INSERT INTO ";
                SqlPart = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES ";
                // Ids 1875 to 1878 differ only in CategoryItemId and State, with one row stored
                // per state code.
                SqlPart += "(1875,1,'Special Considerations','students','(CASE WHEN s.IsSpecialConsiderations=1 THEN \\'Y\\' ELSE \\'N\\' END) AS SpConsider','s.IsSpecialConsiderations','s.IsSpecialConsiderations','IA',1,0), ";
                SqlPart += "(1876,1,'Special Considerations','students','(CASE WHEN s.IsSpecialConsiderations=1 THEN \\'Y\\' ELSE \\'N\\' END) AS SpConsider','s.IsSpecialConsiderations','s.IsSpecialConsiderations','MN',1,0), ";
                SqlPart += "(1877,1,'Special Considerations','students','(CASE WHEN s.IsSpecialConsiderations=1 THEN \\'Y\\' ELSE \\'N\\' END) AS SpConsider','s.IsSpecialConsiderations','s.IsSpecialConsiderations','WI',1,0), ";
                SqlPart += "(1878,1,'Special Considerations','students','(CASE WHEN s.IsSpecialConsiderations=1 THEN \\'Y\\' ELSE \\'N\\' END) AS SpConsider','s.IsSpecialConsiderations','s.IsSpecialConsiderations','XX',1,0), ";
                // Reads the IsLepTestedProficientOnScreener column that DoUpdate_260723_6 adds to
                // Students, and shows it as Y or N.
                SqlPart += "(1922,10,'Tested Proficient on Screener','students','(CASE WHEN s.IsLepTestedProficientOnScreener=1 THEN \\'Y\\' ELSE \\'N\\' END) AS EL_TestProfScreener','s.IsLepTestedProficientOnScreener','s.IsLepTestedProficientOnScreener','NE',1,0), ";

                // Category 44 items read from specialedhistoryne through the alias seh, or through
                // the description joins named in each expression.
                SqlPart += "(2426,44,'SpEd History Record Type', 'specialedhistoryne', 'seh.RecordType AS SE_RecordType', 'seh.RecordType', 'seh.RecordType','NE',0,0), ";
                SqlPart += "(2427,44,'IDEA Event Cd', 'specialedhistoryne', 'seh.IDEAEvent AS SE_IDEAEventCd', 'seh.IDEAEvent', 'seh.IDEAEvent','NE',0,0), ";
                SqlPart += "(2428,44,'IDEA Event Txt', 'specialedhistoryne', 'IDEA_event_descr.description AS SE_IDEAEventTxt', 'IDEA_event_descr.description', 'IDEA_event_descr.description','NE',0,0), ";
                SqlPart += "(2429,44,'IDEA Event Reason Cd', 'specialedhistoryne', 'seh.IDEAEventReason AS SE_IDEAEventReasCd', 'seh.IDEAEventReason', 'seh.IDEAEventReason','NE',0,0), ";
                SqlPart += "(2430,44,'IDEA Event Reason Txt', 'specialedhistoryne', 'IDEA_event_reason_descr.description AS SE_IDEAEventReasTxt', 'IDEA_event_reason_descr.description', 'IDEA_event_reason_descr.description','NE',0,0), ";
                // DATE_FORMAT with %m/%d/%Y shows the date as a two-digit month, a two-digit day
                // and a four-digit year separated by slashes. IsDateField is 1 on this row and the
                // next.
                SqlPart += "(2431,44,'IDEA Event Begin Date','specialedhistoryne', 'Date_Format(seh.IDEAEventBeginDate, \\'%m/%d/%Y\\') AS IDEAEvent_BeginDate', 'seh.IDEAEventBeginDate','seh.IDEAEventBeginDate','NE',0,1), ";
                SqlPart += "(2432,44,'IDEA Event End Date','specialedhistoryne', 'Date_Format(seh.IDEAEventEndDate, \\'%m/%d/%Y\\') AS IDEAEvent_EndDate', 'seh.IDEAEventEndDate','seh.IDEAEventEndDate','NE',0,1), ";

                SqlPart += "(2732,46,'District of Residence Name','enrollmenthistory_NE', 'ehne_lea.NameOfInstitution AS DistResName', 'ehne_lea.NameOfInstitution','ehne_lea.NameOfInstitution','NE',0,1), ";
                SqlPart += "(2733,46,'School of Residence Name','enrollmenthistory_NE', 'ehne_school.NameOfInstitution AS SchoolResName', 'ehne_school.NameOfInstitution','ehne_school.NameOfInstitution','NE',0,1) ; ";

                lSuccess = ExecuteChange("static_studentlistcategoryitems", 1, Sql, SqlPart);
            }

            return lSuccess;
        }


        /// <summary>
        /// For 2026 and later, removes 17 student-list items and adds the 14 ids registered by
        /// DoUpdate_260812_1. Earlier years return true unchanged.
        /// </summary>
        private static Boolean DoUpdate_260812_2()
        {
            Boolean lSuccess = true;
            String Sql = "";
            string SqlPart = "";

            if (gYearToApply >= 2026)
            {
                if (lSuccess)
                {
                    Sql = "DELETE FROM ";
                    // The DELETE runs first; if it returns false, the INSERT below is skipped and
                    // the method returns false.
                    SqlPart = " WHERE ItemId IN (638,2522,2523,2709,627,659,329,628,660,1841,630,662,1834,61,759,30,31);";
                    lSuccess = ExecuteChange("static_studentlistitems", 2, Sql, SqlPart);
                }

                if (lSuccess)
                {
                    Sql = "INSERT INTO ";
                    // These are the same 14 ids DoUpdate_260812_1 registers, listed in a different
                    // order.
                    SqlPart = " VALUES (1922),(2426),(2427),(2428),(2429),(2430),(2431),(2432),(2732),(2733),(1875),(1876),(1877),(1878);";

                    lSuccess = ExecuteChange("static_studentlistitems", 2, Sql, SqlPart);
                }
            }

            return lSuccess;
        }




        /// <summary>
        /// Registers three WI category items, then relabels items 646 and 647 and changes both the
        /// label and the display expression of item 640.
        /// </summary>
        private static Boolean DoUpdate_260813_1()
        {
            Boolean lSuccess = true;
            String Sql = "";
            String SqlPart = "";

            if (lSuccess)
            {
                Sql = "INSERT INTO ";
                SqlPart = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES ";
                // Items 1879 and 1881 read from stucontactrefother through the alias scro, unlike
                // 1880, which reads Students.
                SqlPart += "(1879,1,'Multiple Birth','stucontactrefother','(CASE WHEN scro.IsMultipleBirth=1 THEN \\'Y\\' ELSE \\'N\\' END) AS MultBirth','scro.IsMultipleBirth','scro.IsMultipleBirth','WI',1,0), ";
                // Shows Y only when the grade is 11 or 12 and IsDirectAdmissions is 1. For
                // example, grade 10 with the flag set shows N because the grade test fails.
                SqlPart += "(1880,1,'Direct Admit','students','(CASE WHEN (s.Grade=11 OR s.Grade=12) AND s.IsDirectAdmissions=1 THEN \\'Y\\' ELSE \\'N\\' END) AS DirectAdmit','s.IsDirectAdmissions','s.IsDirectAdmissions','WI',1,0), ";
                SqlPart += "(1881,1,'Ineligible for Activity Entry','stucontactrefother','(CASE WHEN scro.IsIneligibleActivityEntry=1 THEN \\'Y\\' ELSE \\'N\\' END) AS IneligActEntry','scro.IsIneligibleActivityEntry','scro.IsIneligibleActivityEntry','WI',1,0); ";

                lSuccess = ExecuteChange("static_studentlistcategoryitems", 1, Sql, SqlPart);
            }

            if (lSuccess)
            {
                Sql = "UPDATE ";
                // Both the SELECT expression and the label of item 640 change, so lists using it
                // get s.LepPart under the alias LIEP_Prof.
                SqlPart = " SET DisplayColumnName = 's.LepPart as LIEP_Prof', CategoryItemName = 'LIEP Proficiency' ";
                SqlPart += " WHERE CategoryItemId = 640; ";

                lSuccess = ExecuteChange("static_studentlistcategoryitems", 1, Sql, SqlPart);
            }

            if (lSuccess)
            {
                Sql = "UPDATE ";
                // Only the label changes; the display and filter expressions of item 646 stay as
                // they were.
                SqlPart = " SET CategoryItemName = 'Language ISO Cd'  WHERE CategoryItemId = 646; ";

                lSuccess = ExecuteChange("static_studentlistcategoryitems", 1, Sql, SqlPart);
            }

            if (lSuccess)
            {
                Sql = "UPDATE ";
                // Only the label of item 647 changes, in the same way as item 646 above.
                SqlPart = " SET CategoryItemName = 'Language Txt'  WHERE CategoryItemId = 647; ";
                lSuccess = ExecuteChange("static_studentlistcategoryitems", 1, Sql, SqlPart);
            }

            return lSuccess;
        }




        /// <summary>
        /// For 2026 and later, removes 14 student-list items and adds the three WI items from
        /// DoUpdate_260813_1. Earlier years return true unchanged.
        /// </summary>
        private static Boolean DoUpdate_260813_2()
        {
            Boolean lSuccess = true;
            String Sql = "";
            string SqlPart = "";

            if (gYearToApply >= 2026)
            {
                if (lSuccess)
                {
                    Sql = "DELETE FROM ";
                    SqlPart = " WHERE ItemId IN (653,650,124,1915,1911,693,663,340,341,342,344,1835,1836,346);";
                    lSuccess = ExecuteChange("static_studentlistitems", 2, Sql, SqlPart);
                }

                if (lSuccess)
                {
                    Sql = "INSERT INTO ";
                    SqlPart = " VALUES (1879),(1880),(1881);";

                    lSuccess = ExecuteChange("static_studentlistitems", 2, Sql, SqlPart);
                }
            }

            return lSuccess;
        }


        /// <summary>
        /// Adds category 60 with state code 'ZZ', the category under which DoUpdate_260818_2
        /// registers its health form items.
        /// </summary>
        private static Boolean DoUpdate_260818_1()
        {
            Boolean lSuccess = true;
            String Sql = "";
            string SqlPart = "";

            if (lSuccess)
            {
                Sql = "INSERT INTO ";
                SqlPart = " (CategoryID, CategoryName, State) VALUES ";
                // An explicit column list maps the three values by name.
                SqlPart += "(60, 'Health Forms', 'ZZ'); ";

                lSuccess = ExecuteChange("static_studentlistcategory", 1, Sql, SqlPart);
            }

            return lSuccess;
        }


        /// <summary>
        /// Registers three health form items in category 60, all with state code 'ZZ'. Ids 3050 to
        /// 3052 are the ones DoUpdate_260818_3 inserts.
        /// </summary>
        private static Boolean DoUpdate_260818_2()
        {
            Boolean lSuccess = true;
            String Sql = "";
            string SqlPart = "";

            if (lSuccess)
            {
                Sql = "INSERT INTO ";
                SqlPart = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES ";
                // Item 3050 shows the form type text with IsYesNoSelect 0, while 3051 and 3052
                // turn the IsActive and IsSharedWithTeachers flags into Y or N.
                SqlPart += "(3050,60,'Health Form Type','healthForms','hFormType.FormType AS HealthFormType','hFormType.FormType','hFormType.FormType','ZZ',0,0), ";
                SqlPart += "(3051,60,'Health Form Is Active','healthForms','(CASE WHEN hForm.IsActive=1 THEN \\'Y\\' ELSE \\'N\\' END) AS HealthForm_Active','hForm.IsActive','hForm.IsActive','ZZ',1,0), ";
                SqlPart += "(3052,60,'Health Form Share w Teachers','healthForms','(CASE WHEN hForm.IsSharedWithTeachers=1 THEN \\'Y\\' ELSE \\'N\\' END) AS HealthForm_Shared','hForm.IsSharedWithTeachers','hForm.IsSharedWithTeachers','ZZ',1,0); ";

                lSuccess = ExecuteChange("static_studentlistcategoryitems", 1, Sql, SqlPart);
            }

            return lSuccess;
        }

        /// <summary>
        /// For 2026 and later, adds the three health form items to static_studentlistitems without
        /// deleting any existing ones. Earlier years return true unchanged.
        /// </summary>
        private static Boolean DoUpdate_260818_3()
        {
            Boolean lSuccess = true;
            String Sql = "";
            string SqlPart = "";

            if (gYearToApply >= 2026)
            {
                if (lSuccess)
                {
                    Sql = "INSERT INTO ";
                    SqlPart = " VALUES (3050),(3051),(3052);";

                    lSuccess = ExecuteChange("static_studentlistitems", 2, Sql, SqlPart);
                }
            }

            return lSuccess;
        }


    }
