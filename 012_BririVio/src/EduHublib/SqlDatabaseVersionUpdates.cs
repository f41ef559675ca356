/*
 * Applies a series of schema and seed-data changes to a MySQL-style school database, with one
 * private static step per DoUpdate method, each returning true on success. Each step sets a SQL
 * prefix such as "ALTER TABLE " or "INSERT INTO " and a suffix that reads as the text after the
 * table name. It then passes both, with a table name and a numeric scope, to ExecuteChange, which
 * is defined elsewhere in the class. Inside a method, each step runs only while bReturnBool is
 * still true, so the first failed call skips the remaining steps and its false is returned. Steps
 * read the class-wide gBuildingsList and gYearToApply, and several depend on columns or tables
 * that earlier steps create.
 */
using System;
using System.Linq;
using System.Data;

    public partial class SqlDatabaseVersionUpdates {

        // these are all possible versions and updates

        private static bool DoUpdate_190625_4() {
            // Rebuilds BeginningOfYearChecklist from nothing. It drops the table, creates it,
            // inserts a shared set of rows under building number '000', then inserts a further set
            // for every building in gBuildingsList. Because the drop comes first, any Checked
            // flags, usernames and dates already stored are lost, and every row starts again with
            // Checked at its default of 0.
            bool bReturnBool = true;
            // sDropTablesSql carries the SQL that goes before the table name and
            // sAlterTablesPostSql the SQL after it. Both variables are reused by every step, so
            // each step sets both of them before it calls ExecuteChange.
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";


            // --------------------------------------------------------------------------------
            //  Alter Table: 	BeginningOfYearChecklist
            // --------------------------------------------------------------------------------
            // ADD NEWLY APPLIED CHECKLIST ITEMS TO EXISTING BUILDING RECORDS (cumulative)
            if (bReturnBool) {
                // IF EXISTS keeps the drop from raising an SQL error on a database where the table
                // was never created, so the same step works on new and older schemas.
                sDropTablesSql = "DROP TABLE IF EXISTS ";
                sAlterTablesPostSql = ";";

                // Every ExecuteChange call in this method passes scope 2, so the drop, the create
                // and all inserts address the table under the same scope.
                bReturnBool = ExecuteChange(
                   "BeginningOfYearChecklist", 2, sDropTablesSql, sAlterTablesPostSql);
            }

            // The create only runs after a successful drop, which keeps CREATE TABLE from erroring
            // on a table that is still present.
            if (bReturnBool) {


                // The new table declares no primary key or unique index. Checked defaults to 0,
                // and UpdateUsername and UpdateDate stay NULL until something writes them.
                // BuildingNum starts as CHAR(100) and is changed to INT(5) later by
                // DoUpdate_190703_2.
                sDropTablesSql = "CREATE TABLE ";
                sAlterTablesPostSql = "  (  CheckboxName char(100),"
                    + "  Checked TINYINT(1) DEFAULT 0,"
                    + "  UpdateUsername CHAR(100),"
                    + "  UpdateDate CHAR(100),"
                    + "  BuildingNum CHAR(100)); "
                    ;

                bReturnBool = ExecuteChange(
                    "BeginningOfYearChecklist",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            // The shared rows go in before the per-building rows, and only if the create
            // succeeded, since inserting into a missing table would fail.
            if (bReturnBool) {

                // re-insert new items
                sDropTablesSql = "INSERT INTO ";
                // Eleven rows are stored under BuildingNum '000' instead of a real building
                // number. Only CheckboxName and BuildingNum are listed, so Checked takes its
                // default of 0 and the update columns are NULL.
                sAlterTablesPostSql = " (CheckboxName, BuildingNum) VALUES "
                    + " ('cb_school_days_in_session', '000'), "
                    + " ('cb_locker_num_combination', '000'), "
                    + " ('cb_graduation_date', '000'), "
                    + " ('cb_new_message_displayed_parents', '000'), "
                    + " ('cb_parent_lunch_alerts', '000'), "
                    + " ('cb_toggle_parent_regist', '000'), "
                    + " ('cb_uncheck_last_year', '000'), "
                    + " ('cb_check_this_year', '000'), "
                    + " ('cb_roll_over_lunch_balances', '000'), "
                    + " ('cb_import_student_lunch_status', '000'), "
                    + " ('cb_family_enroll', '000'); ";

                bReturnBool = ExecuteChange(
                    "BeginningOfYearChecklist",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);

            }

            if (bReturnBool) {
                // nMax is the number of rows loaded into gBuildingsList. With zero buildings the
                // loop body never runs, and the method returns the result of the '000' insert.
                int nMax = gBuildingsList.Rows.Count;
                string sBuildingNum = "";

                if (bReturnBool) {
                    // Move through each building
                    for (int i = 0; i < nMax; i++) {
                        // Each building row's BuildingNumber value is converted to text and placed
                        // between single quotes in every VALUES tuple of that building's insert.
                        sBuildingNum = gBuildingsList.Rows[i]["BuildingNumber"].ToString();

                        sDropTablesSql = "INSERT INTO ";
                        // One INSERT per building adds 70 rows. For example, with three buildings
                        // the method makes 6 ExecuteChange calls in total (drop, create, shared
                        // insert, three building inserts), and the table ends with 11 + 3 × 70 =
                        // 221 rows.
                        sAlterTablesPostSql = " (CheckboxName, BuildingNum) VALUES "
                            + " ('cb_add_remove_health_history_category', '" + sBuildingNum + "'), "
                            + " ('cb_adjust_lunch_contacts', '" + sBuildingNum + "'), "
                            + " ('cb_allow_parent_view_health_history', '" + sBuildingNum + "'), "
                            + " ('cb_assign_advisors', '" + sBuildingNum + "'), "
                            + " ('cb_create_lunch_account_new_student', '" + sBuildingNum + "'), "
                            + " ('cb_credit_checker', '" + sBuildingNum + "'), "
                            + " ('cb_determine_free_lunch', '" + sBuildingNum + "'), "
                            + " ('cb_download_benchmark_standard_instruction', '" + sBuildingNum + "'), "
                            + " ('cb_export_information', '" + sBuildingNum + "'), "
                            + " ('cb_federal_state_lunch_reimburse', '" + sBuildingNum + "'), "
                            + " ('cb_flags_checked', '" + sBuildingNum + "'), "
                            + " ('cb_give_new_personel_username_pass', '" + sBuildingNum + "'), "
                            + " ('cb_give_new_teacher_username_pass', '" + sBuildingNum + "'), "
                            + " ('cb_ia_building_end_dates', '" + sBuildingNum + "'), "
                            + " ('cb_ia_check_state_report_page', '" + sBuildingNum + "'), "
                            + " ('cb_ia_import_enrollment_history', '" + sBuildingNum + "'), "
                            + " ('cb_ia_spec_ed', '" + sBuildingNum + "'), "
                            + " ('cb_ia_liep', '" + sBuildingNum + "'), "
                            + " ('cb_import_account_balances', '" + sBuildingNum + "'), "
                            + " ('cb_import_course_data', '" + sBuildingNum + "'), "
                            + " ('cb_import_direct_certification_files', '" + sBuildingNum + "'), "
                            + " ('cb_import_last_year_benchmarks_standards', '" + sBuildingNum + "'), "
                            + " ('cb_import_medical_emergency', '" + sBuildingNum + "'), "
                            + " ('cb_import_prerequisites', '" + sBuildingNum + "'), "
                            + " ('cb_import_review_fields', '" + sBuildingNum + "'), "
                            + " ('cb_import_student_lunch_status', '" + sBuildingNum + "'), "
                            + " ('cb_mn_check_state_report_page', '" + sBuildingNum + "'), "
                            + " ('cb_mn_import_enrollment_history', '" + sBuildingNum + "'), "
                            + " ('cb_mn_state_id', '" + sBuildingNum + "'), "
                            + " ('cb_new_health_people_view_instruction', '" + sBuildingNum + "'), "
                            + " ('cb_new_portal_student_username_password', '" + sBuildingNum + "'), "
                            + " ('cb_new_student_usernmae_password', '" + sBuildingNum + "'), "
                            + " ('cb_new_taking_attendance', '" + sBuildingNum + "'), "
                            + " ('cb_new_teacher_personel_lunch_account', '" + sBuildingNum + "'), "
                            + " ('cb_new_to_message_center', '" + sBuildingNum + "'), "
                            + " ('cb_new_user_username_password', '" + sBuildingNum + "'), "
                            + " ('cb_next_gen_instruction_video', '" + sBuildingNum + "'), "
                            + " ('cb_ne_adviser', '" + sBuildingNum + "'), "
                            + " ('cb_parent_access_schedules', '" + sBuildingNum + "'), "
                            + " ('cb_parent_alerts', '" + sBuildingNum + "'), "
                            + " ('cb_pos_preferences', '" + sBuildingNum + "'), "
                            + " ('cb_print_direct_certification', '" + sBuildingNum + "'), "
                            + " ('cb_review_access_settings', '" + sBuildingNum + "'), "
                            + " ('cb_review_student_absence_reason', '" + sBuildingNum + "'), "
                            + " ('cb_schedule_lock', '" + sBuildingNum + "'), "
                            + " ('cb_schedule_not_complete', '" + sBuildingNum + "'), "
                            + " ('cb_send_report_cards', '" + sBuildingNum + "'), "
                            + " ('cb_standardized_test_score_visible', '" + sBuildingNum + "'), "
                            + " ('cb_student_medication', '" + sBuildingNum + "'), "
                            + " ('cb_student_registration', '" + sBuildingNum + "'), "
                            + " ('cb_teacher_view_update', '" + sBuildingNum + "'), "
                            + " ('cb_test_message_center', '" + sBuildingNum + "'), "
                            + " ('cb_transcript_linker', '" + sBuildingNum + "'), "
                            + " ('cb_update_activity_roster', '" + sBuildingNum + "'), "
                            + " ('cb_update_comment_specED_tab', '" + sBuildingNum + "'), "
                            + " ('cb_update_submitted_summer_contacts', '" + sBuildingNum + "'), "
                            + " ('cb_update_submitted_summer_students', '" + sBuildingNum + "'), "
                            + " ('cb_web_base_pos', '" + sBuildingNum + "'), "
                            + " ('cb_what_parents_submit', '" + sBuildingNum + "'), "
                            + " ('cb_wi_wisedata', '" + sBuildingNum + "'), "
                            + " ('cb_wi_wiseid','" + sBuildingNum + "'), "
                            + " ('cb_end_term_dates', '" + sBuildingNum + "'), "
                            + " ('cb_enter_sub_teacher', '" + sBuildingNum + "'), "
                            + " ('cb_add_coach_advisor_info', '" + sBuildingNum + "'), "
                            + " ('cb_import_enter_sport_roster', '" + sBuildingNum + "'), "
                            + " ('cb_absent_tardy_letter', '" + sBuildingNum + "'), "
                            + " ('cb_extend_benefits', '" + sBuildingNum + "'), "
                            + " ('cb_lunch_status', '" + sBuildingNum + "'), "
                            + " ('cb_online_application', '" + sBuildingNum + "'), "
                            + " ('cb_review_online_payment', '" + sBuildingNum + "'); ";

                        // The loop does not test bReturnBool before moving on, so an insert is
                        // attempted for every building and the value the method returns is the one
                        // from the last building's call.
                        bReturnBool = ExecuteChange(
                            "BeginningOfYearChecklist",
                            2,
                            sDropTablesSql,
                            sAlterTablesPostSql);


                    }
                }
            } // END BUILDING CYCLING REPOPULATE

            return bReturnBool;
        }

        /// <summary>
        /// Changes Fees.FeeDescription to a latin1 TEXT column. MODIFY COLUMN restates the whole
        /// column definition, so DEFAULT NULL is repeated here to keep the column nullable with a
        /// NULL default. Existing values are converted to the new character set as part of the same
        /// statement.
        /// </summary>
        private static bool DoUpdate_190625_5() {
            bool bReturnBool = true;

            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";

            // --------------------------------------------------------------------------------
            //  Alter Table: 	Fees
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql =
                   "ALTER TABLE ";

                // change everything back to latin1 default -> it may have been set by other process
                sAlterTablesPostSql = " MODIFY COLUMN `FeeDescription` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL; ";

                // This is a single-step update, so its return value is exactly the result of this
                // one ExecuteChange call.
                bReturnBool = ExecuteChange(
                    "Fees",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            } // set fees
            return bReturnBool;
        }

        /// <summary>
        /// Replaces HealthCustomFields_Medications with an empty table. The drop discards every
        /// stored medication row before the create runs, so this step cannot be repeated without
        /// losing data entered since it last ran.
        /// </summary>
        private static bool DoUpdate_190625_6() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";
            // --------------------------------------------------------------------------------
            //  CLEAR TABLES HealthCustomFields_Medications
            // --------------------------------------------------------------------------------
            // need to know columns within table
            if (bReturnBool) {
                sDropTablesSql = "DROP TABLE IF EXISTS ";
                sAlterTablesPostSql = ";";

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_Medications",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            // The create is skipped when the drop failed, which keeps CREATE TABLE from erroring
            // against a table that still exists.
            if (bReturnBool) {
                // create HealthCustomFields_Medications
                sDropTablesSql = "CREATE TABLE ";
                // AutoSequenceID is assigned by the database on insert. StuRefNum is neither
                // unique nor indexed, so one student can have any number of medication rows, each
                // told apart only by its AutoSequenceID.
                sAlterTablesPostSql = "  (  AutoSequenceID int AUTO_INCREMENT PRIMARY KEY,"
                    + "  StuRefNum bigint(20),"
                    + "  Medication varchar(50),"
                    + "  Dosage varchar(50),"
                    + "  HowOften varchar(50),"
                    + "  Conditions varchar(200)); "
                    ;

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_Medications",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            return bReturnBool;
        }



        /// <summary>
        /// Rebuilds HealthCustomFields_Allergies the same way the medications table is rebuilt: the
        /// drop discards all stored allergy rows and the create leaves the table empty.
        /// </summary>
        private static bool DoUpdate_190625_7() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";
            // --------------------------------------------------------------------------------
            //  CLEAR TABLES HealthCustomFields_Allergies
            // --------------------------------------------------------------------------------
            // need to know columns within table
            if (bReturnBool) {
                sDropTablesSql = "DROP TABLE IF EXISTS ";
                sAlterTablesPostSql = ";";

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_Allergies",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            if (bReturnBool) {
                // create HealthCustomFields_Allergies
                sDropTablesSql = "CREATE TABLE ";
                // As with medications, the only key is AutoSequenceID, so a student's allergies
                // are all the rows that share that StuRefNum. Reaction allows up to 100 characters
                // and Allergy up to 50.
                sAlterTablesPostSql = "  (  AutoSequenceID int AUTO_INCREMENT PRIMARY KEY,"
                    + "  StuRefNum bigint(20),"
                    + "  Allergy varchar(50),"
                    + "  Reaction varchar(100)); "
                    ;

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_Allergies",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }
            return bReturnBool;
        }


        /// <summary>
        /// Recreates HealthCustomFields_TableDescriptions as an empty table with one row per custom
        /// field. DoUpdate_190717_1 drops this table and builds it again with the same columns.
        /// </summary>
        private static bool DoUpdate_190625_8() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";
            // --------------------------------------------------------------------------------
            //  CLEAR TABLES HealthCustomFields_TableDescriptions
            // --------------------------------------------------------------------------------
            // need to know columns within table
            if (bReturnBool) {
                sDropTablesSql = "DROP TABLE IF EXISTS ";
                sAlterTablesPostSql = ";";

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_TableDescriptions",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            if (bReturnBool) {
                // create HealthCustomFields_TableDescriptions
                sDropTablesSql = "CREATE TABLE ";
                // CustomFieldNum is a smallint primary key without AUTO_INCREMENT, so every insert
                // has to supply its own distinct number. UpdateDate is NOT NULL with no default,
                // so every insert also has to give it a value.
                sAlterTablesPostSql = "  (  CustomFieldNum smallint NOT NULL PRIMARY KEY,"
                    + "  Year smallint,"
                    + "  ColumnName varchar(300),"
                    + "  DataType smallint(6),"
                    + "  Length smallint(6),"
                    + "  Permanence smallint(6),"
                    + "  UpdateDate datetime NOT NULL "
                    + "); ";

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_TableDescriptions",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }
            return bReturnBool;
        }

        /// <summary>
        /// Recreates HealthCustomFields_TableListing as an empty table. Like the descriptions
        /// table, it is keyed by CustomFieldNum, so it holds at most one listing row per field
        /// number. No foreign key ties the two tables together.
        /// </summary>
        private static bool DoUpdate_190625_9() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";
            // --------------------------------------------------------------------------------
            //  CLEAR TABLES HealthCustomFields_TableListing
            // --------------------------------------------------------------------------------
            // need to know columns within table
            if (bReturnBool) {
                sDropTablesSql = "DROP TABLE IF EXISTS ";
                sAlterTablesPostSql = ";";

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_TableListing",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            if (bReturnBool) {
                // create HealthCustomFields_TableListing
                sDropTablesSql = "CREATE TABLE ";
                // IsCurrentYear defaults to NULL, while IsStudentSubmission and
                // IsRequiredDuringRegistration are NOT NULL with a default of 0. UpdateDate again
                // has no default and has to be supplied on insert.
                sAlterTablesPostSql = "  (  CustomFieldNum smallint(6) NOT NULL PRIMARY KEY,"
                    + "  IsCurrentYear tinyint(1) DEFAULT NULL,"
                    + "  IsStudentSubmission tinyint(1) NOT NULL DEFAULT 0,"
                    + "  IsRequiredDuringRegistration tinyint(1) NOT NULL DEFAULT 0,"
                    + "  SortOrder smallint(6),"
                    + "  UpdateDate datetime NOT NULL "
                    + "); ";

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_TableListing",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }
            return bReturnBool;
        }
        /// <summary>
        /// Recreates HealthCustomFields_StudentData, which holds the value each student has for
        /// each custom field. The drop discards every stored value.
        /// </summary>
        private static bool DoUpdate_190625_10() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";
            // --------------------------------------------------------------------------------
            //  CLEAR TABLES HealthCustomFields_StudentData
            // --------------------------------------------------------------------------------
            // need to know columns within table
            if (bReturnBool) {
                sDropTablesSql = "DROP TABLE IF EXISTS ";
                sAlterTablesPostSql = ";";

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_StudentData",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            if (bReturnBool) {
                // create HealthCustomFields_StudentData
                sDropTablesSql = "CREATE TABLE ";
                // The composite key (CustomFieldNum, StuRefNum) allows one stored value per field
                // per student. For example, field 3 for student 1001 can be inserted once, and a
                // second plain INSERT of that pair is rejected as a duplicate key.
                sAlterTablesPostSql = "  (  CustomFieldNum smallint(6),"
                    + "  StuRefNum bigint(20),"
                    + "  DataField varchar(300),"
                    + "  UpdateUsername varchar(33),"
                    + "  UpdateDate datetime,"
                    + "  PRIMARY KEY(CustomFieldNum, StuRefNum) "
                    + "); ";

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_StudentData",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }
            return bReturnBool;
        }

        /// <summary>
        /// Replaces the primary keys of six gradebook_competency tables, using scope 4 each time.
        /// Every new key begins with CourseNumber, SectionID and GradeTermCode. When gYearToApply
        /// is earlier than 2019, the whole block is skipped and the method returns true without any
        /// change.
        /// </summary>
        private static bool DoUpdate_190625_11() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";

            // changes for gradebook reporting
            if (gYearToApply >= 2019) {
                // --------------------------------------------------------------------------------
                //  alter table:                   gradebook_competency_standards
                // --------------------------------------------------------------------------------
                if (bReturnBool) {
                    sDropTablesSql = "ALTER TABLE ";
                    // Dropping and adding the primary key inside one ALTER statement means the
                    // table is never without a key. The statement fails if existing rows repeat a
                    // combination of the new key columns, and it leaves the old key in place when
                    // it does.
                    sAlterTablesPostSql = " DROP PRIMARY KEY, ADD PRIMARY KEY "
                + "USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`, `SubjectAreaID`, `ID`); ";
                    bReturnBool = ExecuteChange(
                        "gradebook_competency_standards",
                        4,
                        sDropTablesSql,
                        sAlterTablesPostSql);
                } // standards

                // --------------------------------------------------------------------------------
                //  alter table:                   gradebook_competency_benchmarkgroups
                // --------------------------------------------------------------------------------
                if (bReturnBool) {
                    sDropTablesSql = "ALTER TABLE ";
                    // The benchmark-group key has no SubjectAreaID, unlike the standards key above
                    // it, so groups are told apart only by course, section, term and ID.
                    sAlterTablesPostSql = " DROP PRIMARY KEY, ADD PRIMARY KEY "
                        + "USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`, `ID`); ";
                    bReturnBool = ExecuteChange(
                        "gradebook_competency_benchmarkgroups",
                        4,
                        sDropTablesSql,
                        sAlterTablesPostSql);
                } // benchmarkgroups

                // --------------------------------------------------------------------------------
                //  Alter Table: 	gradebook_competency_benchmarks
                // --------------------------------------------------------------------------------
                if (bReturnBool) {
                    sDropTablesSql =
                       "ALTER TABLE ";

                    // This key has seven columns and puts StandardID and BenchmarkGroupID ahead of
                    // ID, so a benchmark ID may repeat under different standards or groups within
                    // the same section and term.
                    sAlterTablesPostSql = " DROP PRIMARY KEY, ADD PRIMARY KEY "
                        + "USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`, `SubjectAreaID`, `StandardID`, `BenchmarkGroupID`, `ID`); ";

                    bReturnBool = ExecuteChange(
                        "gradebook_competency_benchmarks",
                        4,
                        sDropTablesSql,
                        sAlterTablesPostSql);
                } //benchmarks

                // --------------------------------------------------------------------------------
                //  Alter Table: 	gradebook_competency_resultdefs
                // --------------------------------------------------------------------------------
                if (bReturnBool) {
                    sDropTablesSql =
                       "ALTER TABLE ";

                    // The resultdefs key has the same four columns as the benchmark-group key.
                    sAlterTablesPostSql = " DROP PRIMARY KEY, ADD PRIMARY KEY "
                    + "USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`, `ID`); ";

                    bReturnBool = ExecuteChange(
                        "gradebook_competency_resultdefs",
                        4,
                        sDropTablesSql,
                        sAlterTablesPostSql);
                } // resultdefs

                // --------------------------------------------------------------------------------
                //  Alter Table: 	gradebook_competency_assessments
                // --------------------------------------------------------------------------------
                if (bReturnBool) {
                    sDropTablesSql =
                       "ALTER TABLE ";

                    // The assessments key ends with AssessmentID rather than ID and has no
                    // SubjectAreaID or BenchmarkGroupID.
                    sAlterTablesPostSql = " DROP PRIMARY KEY, ADD PRIMARY KEY "
                    + "USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`, `StandardID`, `BenchmarkID`, `AssessmentID`); ";

                    bReturnBool = ExecuteChange(
                        "gradebook_competency_assessments",
                        4,
                        sDropTablesSql,
                        sAlterTablesPostSql);
                } // competency assessments

                // --------------------------------------------------------------------------------
                //  Alter Table: 	gradebook_competency_assessmentresults
                // --------------------------------------------------------------------------------
                if (bReturnBool) {
                    sDropTablesSql = "ALTER TABLE ";

                    // The results key has eight columns and ends with StuRefNum. It keeps one
                    // result row per student for each course, section, term, subject area,
                    // standard, benchmark group and benchmark combination.
                    sAlterTablesPostSql = " DROP PRIMARY KEY, ADD PRIMARY KEY "
                    + "USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`, `SubjectAreaID`, `StandardID`, `BenchmarkGroupID`, `BenchmarkID`, `StuRefNum`); ";

                    bReturnBool = ExecuteChange(
                        "gradebook_competency_assessmentresults",
                        4,
                        sDropTablesSql,
                        sAlterTablesPostSql);
                } // end gradebook competency assessmentresults
            } // end if gYearToApply >= 2019

            return bReturnBool;
        }


        /// <summary>
        /// Adds IsHealthRegistration to SysInfo_AdminInfo, so every existing row starts at 0. The
        /// AFTER clause needs IsSBReportCardsCheck to exist, and the ALTER raises an SQL error if
        /// IsHealthRegistration is already present.
        /// </summary>
        private static bool DoUpdate_190628_1() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";



            // --------------------------------------------------------------------------------
            //  Alter Table: 	SysInfo_AdminInfo
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql =
                   "ALTER TABLE ";

                sAlterTablesPostSql = " ADD IsHealthRegistration tinyint(1) DEFAULT 0 AFTER IsSBReportCardsCheck;";

                bReturnBool = ExecuteChange(
                    "SysInfo_AdminInfo",
                    4,  // building year
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end alter table
            return bReturnBool;
        }
        /// <summary>
        /// Adds the same IsBeenDeleted flag to StudentFeePayments and then to ContactFeePayments.
        /// The contact table is only altered if the student table change succeeded.
        /// </summary>
        private static bool DoUpdate_190628_2() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";

            // --------------------------------------------------------------------------------
            //  Alter Table: 	StudentFeePayments
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "ALTER TABLE ";
                // NOT NULL combined with DEFAULT 0 lets the ALTER fill every existing payment row
                // with 0 instead of failing on the constraint. The AFTER clause needs a
                // PaymentAmount column in the table.
                sAlterTablesPostSql = " ADD COLUMN `IsBeenDeleted` TINYINT(1) NOT NULL DEFAULT 0 AFTER `PaymentAmount`;";

                bReturnBool = ExecuteChange(
                    "StudentFeePayments",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end alter table

            // --------------------------------------------------------------------------------
            //  Alter Table: 	ContactFeePayments
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                // Same column definition and position as for StudentFeePayments, so both payment
                // tables carry IsBeenDeleted right after PaymentAmount.
                sDropTablesSql = "ALTER TABLE ";
                sAlterTablesPostSql = " ADD COLUMN `IsBeenDeleted` TINYINT(1) NOT NULL DEFAULT 0 AFTER `PaymentAmount`;";

                bReturnBool = ExecuteChange(
                    "ContactFeePayments",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end alter table
            return bReturnBool;
        }

        /// <summary>
        /// Drops and recreates BFileStudents under scope 1, the scope the inline comments call
        /// core. The drop discards every stored row, and the create leaves the table empty.
        /// </summary>
        private static bool DoUpdate_190703_1() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";


            // --------------------------------------------------------------------------------
            //  Alter Table: 	Drop:		BFileStudents
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql =
                   "DROP TABLE IF EXISTS ";

                sAlterTablesPostSql = ";";

                bReturnBool = ExecuteChange(
                    "BFileStudents",
                    1,  // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end drop table

            // --------------------------------------------------------------------------------
            //  Alter Table: 	CREATE 	BFileStudents
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "CREATE TABLE  ";
                // No column is NOT NULL and there is no primary key, so any row, including an
                // entirely empty one, can be inserted. BuildingNum is int(10) here, while
                // DistrictNum and TransportDistrict are char(5).
                sAlterTablesPostSql = " ( "
                  + "`MARSSID` varchar(100) DEFAULT NULL,  "
                  + "`FirstName` char(30) DEFAULT NULL,  "
                  + "`MiddleName` char(30) DEFAULT NULL,  "
                  + "`LastName` char(30) DEFAULT NULL,  "
                  + "`Grade` tinyint(3) DEFAULT NULL,  "
                  + "`Disability` int(5) DEFAULT NULL,  "
                  + "`BuildingNum` int(10) DEFAULT NULL,  "
                  + "`Hispanic` char(1) DEFAULT NULL,  "
                  + "`NativeIndian` char(1) DEFAULT NULL,  "
                  + "`Asian` char(1) DEFAULT NULL,  "
                  + "`Black` char(1) DEFAULT NULL,  "
                  + "`Hawiian` char(1) DEFAULT NULL,  "
                  + "`White` char(1) DEFAULT NULL,  "
                  + "`BirthDate` date DEFAULT NULL,  "
                  + "`Gender` char(1) DEFAULT NULL,  "
                  + "`EconIndicator` char(2) DEFAULT NULL,  "
                  + "`TransportDistrict` char(5) DEFAULT NULL,  "
                  + "`TransportIndicator` char(3) DEFAULT NULL,  "
                  + "`DistrictNum` char(5) DEFAULT NULL "
                  + "); ";

                bReturnBool = ExecuteChange(
                    "BFileStudents",
                    1,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end create table
            return bReturnBool;
        }

        /// <summary>
        /// Changes BeginningOfYearChecklist.BuildingNum from CHAR(100) to INT(5). Numeric strings
        /// convert to integers during the ALTER; for example, the '000' rows inserted by
        /// DoUpdate_190625_4 become the integer 0.
        /// </summary>
        private static bool DoUpdate_190703_2() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";


            // --------------------------------------------------------------------------------
            //  Alter Table: 	BeginningOfYearChecklist
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql =
                   "ALTER TABLE ";

                sAlterTablesPostSql = " MODIFY COLUMN BuildingNum INT(5); ";

                bReturnBool = ExecuteChange(
                    "BeginningOfYearChecklist",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end alter table

            return bReturnBool;
        }
        /// <summary>
        /// Changes Students.BusNumber to CHAR(10). Existing integer bus numbers become their digit
        /// text, so 12 becomes '12', and values with letters can be stored from then on.
        /// </summary>
        private static bool DoUpdate_190703_3() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";


            // --------------------------------------------------------------------------------
            //  Alter Table: 	Students			BusNum from INT to CHAR
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "ALTER TABLE ";

                sAlterTablesPostSql = " MODIFY COLUMN BusNumber CHAR(10);";
                bReturnBool = ExecuteChange(
                    "Students",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            return bReturnBool;
        }


        /// <summary>
        /// Gives static_programs_ralvobex a start and end year per program, then closes programs
        /// ELL, CESA and OTHER with an end year of 2018. The three steps run in a fixed order
        /// because each one uses the column the previous one created.
        /// </summary>
        private static bool DoUpdate_190703_4() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";


            // --------------------------------------------------------------------------------
            //  Alter Table: 	static_programs_ralvobex:			Change the dates to match 2019-2020 specs
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "ALTER TABLE ";

                // StartYearAsOfFall is placed right after ProgramCode. Existing rows get NULL
                // because the column defaults to null.
                sAlterTablesPostSql = " ADD COLUMN `StartYearAsOfFall` smallint(6) default null AFTER `ProgramCode`;";
                bReturnBool = ExecuteChange(
                    "static_programs_ralvobex",
                    1, // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }
            // EndYearAsOfFall is placed AFTER StartYearAsOfFall, so this ALTER only works once the
            // previous one has added that column.
            if (bReturnBool) {
                sDropTablesSql = "ALTER TABLE ";

                sAlterTablesPostSql = " ADD COLUMN `EndYearAsOfFall` smallint(6) default null AFTER `StartYearAsOfFall`;";

                bReturnBool = ExecuteChange(
                    "static_programs_ralvobex",
                    1, // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }
            // The UPDATE has to follow both ALTERs because it writes EndYearAsOfFall. Rows with
            // any other program code keep NULL in both year columns.
            if (bReturnBool) {
                sDropTablesSql = "UPDATE ";

                sAlterTablesPostSql = " SET EndYearAsOfFall = 2018" +
                    " WHERE ProgramCode IN ('ELL','CESA','OTHER');";
                bReturnBool = ExecuteChange(
                    "static_programs_ralvobex",
                    1, // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            // end update 1 static_programs_ralvobex change existing program end dates
            return bReturnBool;
        }



        /// <summary>
        /// Rebuilds static_programs_liep_languageInstructionProgram_ralvobex_WI as a two-column
        /// code list and reloads its twelve entries, from 'NA' to 'ESL-IS'.
        /// </summary>
        private static bool DoUpdate_190703_6() {
            // --------------------------------------------------------------------------------
            //  Alter Table: 	DROP static_programs_liep_languageInstructionProgram_ralvobex_WI
            // --------------------------------------------------------------------------------
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";


            // --------------------------------------------------------------------------------
            //  Alter Table: 	static_programs_liep_languageInstructionProgram_ralvobex_WI
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "DROP TABLE IF EXISTS ";

                sAlterTablesPostSql = ";";

                bReturnBool = ExecuteChange(
                    "static_programs_liep_languageInstructionProgram_ralvobex_WI",
                    1,  // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end drop table

            if (bReturnBool) {
                // The table is created as InnoDB with latin1 as its default character set, and
                // both columns are NOT NULL.
                sDropTablesSql = "CREATE TABLE  ";
                sAlterTablesPostSql = " (  "
                    + "`LanguageInstructionProgramCode` varchar(10) NOT NULL,  "
                    + "`LanguageInstructionProgramDescription` varchar(300) NOT NULL "
                    + ") ENGINE=InnoDB DEFAULT CHARSET=latin1;";

                bReturnBool = ExecuteChange(
                    "static_programs_liep_languageInstructionProgram_ralvobex_WI",
                    1,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end create static_programs_liep_languageInstructionProgram_ralvobex_WI

            if (bReturnBool) {
                // The INSERT lists no columns, so each tuple maps by position onto
                // LanguageInstructionProgramCode and then LanguageInstructionProgramDescription as
                // just created. A column added to the CREATE would make this insert fail. The
                // longest code, six characters ('NO-ESL', 'ESL-CB'), fits varchar(10).
                sDropTablesSql = "INSERT INTO ";
                // repopulate with new values
                sAlterTablesPostSql = " VALUES "
                + " ('NA', 'Not Applicable'),"
                + " ('BDD', 'Bilingual Program type - Developmental or Late - Dual Language Immersion'),"
                + " ('BDT', 'Bilingual Program type -Developmental or Late -Transitional Bilingual Program'),"
                + " ('BT', 'Bilingual Program type -Transitional Bilingual Education'),"
                + " ('BH', 'Bilingual Program type - Heritage language program or Indigenous language program'),"
                + " ('ESL-CB', 'ESL/Bilingual - Content-Based ESL-Bilingual'),"
                + " ('ESL-S', 'ESL Program Type - (ESL - Sheltered Instruction)'),"
                + " ('ESL-I', 'ESL Program Type- (ESL - Integrated or Co-teaching models)'),"
                + " ('NO-ESL', 'ESL  Program Type- (No ESL program available)'),"
                + " ('EN', 'ESL/Bilingual Program Type - Newcomer-ESL'),"
                + " ('ESL-NB', 'ESL/Bilingual Program Type - Newcomer-Bilingual'),"
                + " ('ESL-IS', 'ESL/Bilingual Program Type- Integrated EL-Special Education')"
                + ";";

                bReturnBool = ExecuteChange(
                    "static_programs_liep_languageInstructionProgram_ralvobex_WI",
                    1,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end repopulate

            // end update 6
            return bReturnBool;
        }

        /// <summary>
        /// Rebuilds static_programs_liep_monitored_ralvobex_WI and reloads its three monitor codes
        /// in the same drop, create and insert order as DoUpdate_190703_6.
        /// </summary>
        private static bool DoUpdate_190703_7() {
            // --------------------------------------------------------------------------------
            //  Alter Table: 	DROP static_programs_liep_monitored_ralvobex_WI
            // --------------------------------------------------------------------------------
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";


            // --------------------------------------------------------------------------------
            //  Alter Table: 	static_programs_liep_monitored_ralvobex_WI
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "DROP TABLE IF EXISTS ";

                sAlterTablesPostSql = ";";

                bReturnBool = ExecuteChange(
                    "static_programs_liep_monitored_ralvobex_WI",
                    1,  // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end drop table

            if (bReturnBool) {
                sDropTablesSql = "CREATE TABLE  ";
                sAlterTablesPostSql = " (  "
                    + "`MonitorCode` varchar(10) NOT NULL,  "
                    + "`MonitorDescription` varchar(300) NOT NULL "
                    + ") ENGINE=InnoDB DEFAULT CHARSET=latin1;";

                bReturnBool = ExecuteChange(
                    "static_programs_liep_monitored_ralvobex_WI",
                    1,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end create static_programs_liep_monitored_ralvobex_WI

            if (bReturnBool) {
                // The tuples map by position onto MonitorCode and MonitorDescription, so the
                // VALUES list has to keep the two-column order of the CREATE just above.
                sDropTablesSql = "INSERT INTO ";
                // repopulate with new values
                sAlterTablesPostSql = " VALUES "
                + " ('NA', 'Not Applicable'),"
                + " ('01', 'Monitor Year 1'),"
                + " ('02', 'Monitor Year 2')"
                + ";";

                bReturnBool = ExecuteChange(
                    "static_programs_liep_monitored_ralvobex_WI",
                    1,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end repopulate
            // end update 7
            return bReturnBool;
        }
        /// <summary>
        /// Adds two LIEP columns to Students, each NOT NULL with a default of 'NA', so every
        /// existing student gets 'NA' in both.
        /// </summary>
        private static bool DoUpdate_190703_8() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";


            // --------------------------------------------------------------------------------
            //  Alter Table: 	Students				Add Services as of Fall (lep, liep program code)
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "ALTER TABLE ";

                // VARCHAR(2) holds the monitor codes 'NA', '01' and '02' loaded into
                // static_programs_liep_monitored_ralvobex_WI. Existing students get 'NA' through the
                // default.
                sAlterTablesPostSql = " ADD COLUMN LiepMonitorYear VARCHAR(2) NOT NULL DEFAULT 'NA' AFTER LepProgram;";
                bReturnBool = ExecuteChange(
                    "Students",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            // LiepLanguageInstructionProgram goes AFTER LiepMonitorYear, so it depends on the
            // ALTER above. Its VARCHAR(10) matches LanguageInstructionProgramCode in the table
            // rebuilt by DoUpdate_190703_6, and 'NA' is one of that table's codes.
            if (bReturnBool) {
                sDropTablesSql = "ALTER TABLE ";

                sAlterTablesPostSql = " ADD COLUMN LiepLanguageInstructionProgram VARCHAR(10) NOT NULL DEFAULT 'NA' AFTER LiepMonitorYear;";
                bReturnBool = ExecuteChange(
                    "Students",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            // end update 8
            return bReturnBool;
        }
        /// <summary>
        /// Sets StartYearAsOfFall to 2018 for program code MIL. It writes the column added by
        /// DoUpdate_190703_4, which therefore has to have run first. A database with no MIL row is
        /// left unchanged.
        /// </summary>
        private static bool DoUpdate_190703_9() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";


            // --------------------------------------------------------------------------------
            //  Alter Table: 	static_programs_ralvobex				update Military start date
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "UPDATE ";

                sAlterTablesPostSql = " SET StartYearAsOfFall = 2018" +
                    " WHERE ProgramCode IN ('MIL');";
                bReturnBool = ExecuteChange(
                    "static_programs_ralvobex",
                    1, // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }
            // end update 9
            return bReturnBool;
        }
        /// <summary>
        /// Adds CareerPathwayDescriptor to the career pathway table and fills it from
        /// CareerPathwayTypeId. The UPDATE depends on the ALTER before it, since it writes the new
        /// column.
        /// </summary>
        private static bool DoUpdate_190703_10() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";

            // --------------------------------------------------------------------------------
            //  Alter Table: 	static_programs_cte_careerPathway_ralvobex_wi
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "ALTER TABLE ";

                sAlterTablesPostSql = " ADD COLUMN CareerPathwayDescriptor varchar(2) DEFAULT NULL AFTER CareerPathwayTypeId;";
                bReturnBool = ExecuteChange(
                    "static_programs_cte_careerPathway_ralvobex_wi",
                    1, // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            if (bReturnBool) {
                sDropTablesSql = "UPDATE ";

                // Maps CareerPathwayTypeId '2008' through '2023' onto '1' through '16', each
                // descriptor being the id minus 2007; for example, '2015' gives '8'. The CASE has
                // no ELSE, so any other id sets the descriptor to NULL. The varchar(2) column fits
                // the longest result, '16'.
                sAlterTablesPostSql = " SET CareerPathwayDescriptor = (CASE " +
                      " WHEN CareerPathwayTypeId = '2008' THEN '1' " +
                      " WHEN CareerPathwayTypeId = '2009' THEN '2' " +
                      " WHEN CareerPathwayTypeId = '2010' THEN '3' " +
                      " WHEN CareerPathwayTypeId = '2011' THEN '4' " +
                      " WHEN CareerPathwayTypeId = '2012' THEN '5' " +
                      " WHEN CareerPathwayTypeId = '2013' THEN '6' " +
                      " WHEN CareerPathwayTypeId = '2014' THEN '7' " +
                      " WHEN CareerPathwayTypeId = '2015' THEN '8' " +
                      " WHEN CareerPathwayTypeId = '2016' THEN '9' " +
                      " WHEN CareerPathwayTypeId = '2017' THEN '10' " +
                      " WHEN CareerPathwayTypeId = '2018' THEN '11' " +
                      " WHEN CareerPathwayTypeId = '2019' THEN '12' " +
                      " WHEN CareerPathwayTypeId = '2020' THEN '13' " +
                      " WHEN CareerPathwayTypeId = '2021' THEN '14' " +
                      " WHEN CareerPathwayTypeId = '2022' THEN '15' " +
                      " WHEN CareerPathwayTypeId = '2023' THEN '16' END);";

                bReturnBool = ExecuteChange(
                    "static_programs_cte_careerPathway_ralvobex_wi",
                    1, // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            return bReturnBool;
        }

        /// <summary>
        /// Adds LiepAssessment and LiepAssessmentYear to Students, both VARCHAR(2) NOT NULL with a
        /// default of 'NS', so every existing student starts at 'NS'.
        /// </summary>
        private static bool DoUpdate_190706_1() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";

            // --------------------------------------------------------------------------------
            //  Alter Table: 	Students				Add LIEP status/assessment
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "ALTER TABLE ";

                // The AFTER clause needs LiepLanguageInstructionProgram, which DoUpdate_190703_8
                // adds, so that update has to have run first.
                sAlterTablesPostSql = " ADD COLUMN LiepAssessment VARCHAR(2) NOT NULL DEFAULT 'NS' AFTER LiepLanguageInstructionProgram;";
                bReturnBool = ExecuteChange(
                    "Students",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            if (bReturnBool) {
                sDropTablesSql = "ALTER TABLE ";

                // LiepAssessmentYear is placed after LiepAssessment, which makes this ALTER depend
                // on the one above.
                sAlterTablesPostSql = " ADD COLUMN LiepAssessmentYear VARCHAR(2) NOT NULL DEFAULT 'NS' AFTER LiepAssessment;";
                bReturnBool = ExecuteChange(
                    "Students",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }


            // end update 1
            return bReturnBool;
        }
        /// <summary>
        /// Adds two program rows to static_programs_ralvobex and then sets the end year of one
        /// program code to 2018.
        /// </summary>
        private static bool DoUpdate_190706_2() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";


            // --------------------------------------------------------------------------------
            //  Alter Table: 	static_programs_ralvobex				add coorditated early intervening services, change end year for cesa
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "INSERT INTO ";

                // The INSERT lists no columns, so each five-value tuple depends on the table's
                // column order. The AFTER clauses in DoUpdate_190703_4 put StartYearAsOfFall and
                // EndYearAsOfFall right after ProgramCode, which is where 2019 and null land. Both
                // rows start in 2019 and have no end year.
                sAlterTablesPostSql = " VALUES " +
                    " ( 'LIEP', 2019, null, 'Language Instruction Program',  'LIEP Language Instruction Program')," +
                    " ( 'Co', 2019, null, 'Cocurricular Programs',  'Coordinated Early Intervening Services');";
                bReturnBool = ExecuteChange(
                    "static_programs_ralvobex",
                    1, // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            if (bReturnBool) {
                sDropTablesSql = "UPDATE ";
                // An UPDATE whose WHERE matches no row is not an SQL error, so this step changes
                // nothing when no row has ProgramCode 'CEIS'.
                sAlterTablesPostSql = " SET EndYearAsOfFall = 2018 WHERE ProgramCode IN ('CEIS');";


                bReturnBool = ExecuteChange(
                    "static_programs_ralvobex",
                    1, // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }



            // end update 2
            return bReturnBool;
        }
        /// <summary>
        /// Adds LiepProgramServices to ProgramHistory under scope 1. The column is nullable, and
        /// existing history rows get 'NS', the 'Not Specified' code loaded by DoUpdate_190706_4.
        /// Its varchar(6) fits the longest codes in that table, 'LIEP10' and 'LIEP11'.
        /// </summary>
        private static bool DoUpdate_190706_3() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";


            // --------------------------------------------------------------------------------
            //  Alter Table: 	ProgramHistory				add LIEP services
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "ALTER TABLE ";

                sAlterTablesPostSql = " ADD COLUMN LiepProgramServices varchar(6) DEFAULT 'NS' AFTER `UnaccompaniedYouth`;";
                bReturnBool = ExecuteChange(
                    "ProgramHistory",
                    1, // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            // end update 3
            return bReturnBool;
        }
        /// <summary>
        /// Rebuilds static_programs_liep_programServices_ralvobex_WI and loads twelve rows, 'NS'
        /// plus 'LIEP1' through 'LIEP11'.
        /// </summary>
        private static bool DoUpdate_190706_4() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";


            // --------------------------------------------------------------------------------
            //  Alter Table: 	DROP static_programs_liep_programServices_ralvobex_WI
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "DROP TABLE IF EXISTS ";

                sAlterTablesPostSql = ";";

                bReturnBool = ExecuteChange(
                    "static_programs_liep_programServices_ralvobex_WI",
                    1,  // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end drop table

            if (bReturnBool) {
                sDropTablesSql = "CREATE TABLE  ";
                // All three columns are NOT NULL, and ProgramCode has no key, so uniqueness of the
                // codes rests on the insert below.
                sAlterTablesPostSql =
                    " (  " +
                    "`ProgramCode` varchar(10) NOT NULL,  " +
                    "`ProgramTypeDescriptor` varchar(100) NOT NULL,  " +
                    "`ProgramName` varchar(100) NOT NULL  " +
                    ") ENGINE=InnoDB DEFAULT CHARSET=latin1;";

                bReturnBool = ExecuteChange(
                    "static_programs_liep_programServices_ralvobex_WI",
                    1,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end create static_programs_liep_programServices_ralvobex_WI

            if (bReturnBool) {
                sDropTablesSql = "INSERT INTO ";
                // repopulate with new values
                sAlterTablesPostSql = " VALUES " +
                " ( 'NS',  'Not Specified',  '')," +
                " ( 'LIEP1',  'LIEP-Bilingual',  'Dual Language Immersion')," +
                " ( 'LIEP2',  'LIEP-Bilingual',  'Developmental or Late - Transitional Bilingual Program')," +
                " ( 'LIEP3',  'LIEP-Bilingual',  'Heritage language program or Indigenous language program')," +
                " ( 'LIEP4',  'LIEP-Bilingual',  'Transitional Bilingual Education')," +
                " ( 'LIEP5',  'LIEP-ESL',  'ESL - Integrated or Co-teaching models')," +
                " ( 'LIEP6',  'LIEP-ESL',  'No ESL program available')," +
                " ( 'LIEP7',  'LIEP-ESL',  'ESL - Sheltered Instruction')," +
                " ( 'LIEP8',  'LIEP-ESL/Bilingual',  'Content - Based ESL - Bilingual')," +
                " ( 'LIEP9',  'LIEP-ESL/Bilingual',  'Newcomer-Bilingual')," +
                " ( 'LIEP10', 'LIEP-ESL/Bilingual',  'Integrated EL-Special Education')," +
                " ( 'LIEP11', 'LIEP-ESL/Bilingual',  'Newcomer-ESL');";


                bReturnBool = ExecuteChange(
                    "static_programs_liep_programServices_ralvobex_WI",
                    1,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }// end repopulate

            // end update 4
            return bReturnBool;
        }
        /// <summary>
        /// Builds a four-digit school-year label from gYearToApply and passes it to
        /// CreateDatabaseViews_3, which is defined elsewhere in the class. The label keeps the last
        /// two digits of the year and of the next year, each zero-padded. For example, 2019 gives
        /// "1920", 2009 gives "0910", and 2099 gives "9900" because 2100 % 100 is 0.
        /// </summary>
        private static bool DoUpdate_190712_1() {
            bool bReturnBool = true;

            // Change upper view in db based on year to apply
            string sYear = string.Format("{0:D2}{1:D2}", (gYearToApply % 100), ((gYearToApply + 1) % 100));

            // For years before 2018, nothing is called and the method returns true without calling
            // CreateDatabaseViews_3.
            if (gYearToApply >= 2018) {
                if (bReturnBool) {
                    bReturnBool = CreateDatabaseViews_3(sYear);
                }
            }
            return bReturnBool;
        }

        /// <summary>
        /// Adds IsParentMealsApplication to SysInfo_AdminInfo. The column is NOT NULL with a
        /// default of 1, so every existing row starts with the flag set. The AFTER clause needs a
        /// MealsHowTo column in the table.
        /// </summary>
        private static bool DoUpdate_190712_2() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";

            // --------------------------------------------------------------------------------
            //  Alter Table: 	SysInfo_AdminInfo
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "ALTER TABLE ";
                sAlterTablesPostSql = " ADD COLUMN `IsParentMealsApplication` TINYINT(1) NOT NULL DEFAULT 1 AFTER `MealsHowTo`;";

                bReturnBool = ExecuteChange(
                    "SysInfo_AdminInfo",
                    4,  // building year
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }//    SysInfo_AdminInfo

            return bReturnBool;
        }
        /// <summary>
        /// Adds LiepServicesPrimaryIndicator to Students with a default of 1, so existing students
        /// start at 1. The column is nullable. The AFTER clause needs LiepAssessmentYear, which
        /// DoUpdate_190706_1 adds.
        /// </summary>
        private static bool DoUpdate_190715_1() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";

            // --------------------------------------------------------------------------------
            //  Alter Table: 	Students
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "ALTER TABLE ";
                sAlterTablesPostSql = " ADD COLUMN LiepServicesPrimaryIndicator tinyint(1) DEFAULT 1 AFTER LiepAssessmentYear;";

                bReturnBool = ExecuteChange(
                    "Students",
                    2,  // building
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }//    Students

            return bReturnBool;
        }

        /// <summary>
        /// Adds ReasonDescriptor to static_SpecialEdReasonExited_RalvoBex_WI and then fills it from
        /// ReasonCode. The second step writes the column the first one creates.
        /// </summary>
        private static bool DoUpdate_190715_2() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";

            // --------------------------------------------------------------------------------
            //  Alter Table: 	static_SpecialEdReasonExited_RalvoBex_WI
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "ALTER TABLE ";
                sAlterTablesPostSql = "  ADD COLUMN `ReasonDescriptor` varchar(2) DEFAULT 0;";

                bReturnBool = ExecuteChange(
                    "static_SpecialEdReasonExited_RalvoBex_WI",
                    1,  // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            if (bReturnBool) {
                sDropTablesSql = "UPDATE ";
                // The UPDATE has no WHERE, so every row is rewritten. ReasonCode '0' through '4'
                // map to '0', 'C', 'R', 'T' and 'E'; for example, '3' gives 'T'. Because of the
                // ELSE, any other code gets an empty string rather than NULL.
                sAlterTablesPostSql = " SET ReasonDescriptor = (CASE " +
                    " WHEN ReasonCode = '0' THEN '0' " +
                    " WHEN ReasonCode = '1' THEN 'C' " +
                    " WHEN ReasonCode = '2' THEN 'R' " +
                    " WHEN ReasonCode = '3' THEN 'T' " +
                    " WHEN ReasonCode = '4' THEN 'E' ELSE '' END);";

                bReturnBool = ExecuteChange(
                    "static_SpecialEdReasonExited_RalvoBex_WI",
                    1,  // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            return bReturnBool;
        }

        /// <summary>
        /// Adds RalvoBexTermDescriptor_V3 to static_GradingTermCrosswalk and fills it from
        /// ZENRETIXTermCode. Like the other add-then-fill updates, the UPDATE only runs once the
        /// ALTER has succeeded.
        /// </summary>
        private static bool DoUpdate_190715_3() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";

            // --------------------------------------------------------------------------------
            //  Alter Table: 	static_GradingTermCrosswalk
            // --------------------------------------------------------------------------------
            if (bReturnBool) {
                sDropTablesSql = "ALTER TABLE ";
                sAlterTablesPostSql = "  ADD COLUMN `RalvoBexTermDescriptor_V3` varchar(6) DEFAULT NULL;";

                bReturnBool = ExecuteChange(
                    "static_GradingTermCrosswalk",
                    1,  // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            if (bReturnBool) {
                sDropTablesSql = "UPDATE ";
                // Every row is rewritten. '1' and '17' both give 'A'; '2' and '3' give S1 and S2;
                // '4' through '7' give Q1 to Q4; '8' through '10' give T1 to T3; '11' through '16'
                // give B1 to B6. For example, '12' gives 'B2', and any unmatched code gets an
                // empty string.
                sAlterTablesPostSql = " SET RalvoBexTermDescriptor_V3 = (CASE " +
                    " WHEN ZENRETIXTermCode = '1' THEN 'A' " +
                    " WHEN ZENRETIXTermCode = '2' THEN 'S1' " +
                    " WHEN ZENRETIXTermCode = '3' THEN 'S2' " +
                    " WHEN ZENRETIXTermCode = '4' THEN 'Q1' " +
                    " WHEN ZENRETIXTermCode = '5' THEN 'Q2' " +
                    " WHEN ZENRETIXTermCode = '6' THEN 'Q3' " +
                    " WHEN ZENRETIXTermCode = '7' THEN 'Q4' " +
                    " WHEN ZENRETIXTermCode = '8' THEN 'T1' " +
                    " WHEN ZENRETIXTermCode = '9' THEN 'T2' " +
                    " WHEN ZENRETIXTermCode = '10' THEN 'T3' " +
                    " WHEN ZENRETIXTermCode = '11' THEN 'B1' " +
                    " WHEN ZENRETIXTermCode = '12' THEN 'B2' " +
                    " WHEN ZENRETIXTermCode = '13' THEN 'B3' " +
                    " WHEN ZENRETIXTermCode = '14' THEN 'B4' " +
                    " WHEN ZENRETIXTermCode = '15' THEN 'B5' " +
                    " WHEN ZENRETIXTermCode = '16' THEN 'B6' " +
                    " WHEN ZENRETIXTermCode = '17' THEN 'A' ELSE '' END);";

                bReturnBool = ExecuteChange(
                    "static_GradingTermCrosswalk",
                    1,  // core
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }
            return bReturnBool;
        }


        /// <summary>
        /// Update HealthCustomFields tables based on the new change
        /// </summary>
        /// <returns>success bool</returns>
        private static bool DoUpdate_190717_1() {
            // Drops and recreates HealthCustomFields_TableDescriptions with the same columns
            // DoUpdate_190625_8 defines. Every custom field description stored in the meantime is
            // discarded.
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";

            // --------------------------------------------------------------------------------
            //  CLEAR TABLES HealthCustomFields_TableDescriptions
            // --------------------------------------------------------------------------------
            // need to know columns within table
            if (bReturnBool) {
                sDropTablesSql = "DROP TABLE IF EXISTS ";
                sAlterTablesPostSql = ";";

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_TableDescriptions",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            if (bReturnBool) {
                // create HealthCustomFields_TableDescriptions
                sDropTablesSql = "CREATE TABLE ";
                // The schema is the one from DoUpdate_190625_8, so CustomFieldNum still has to be
                // supplied on insert and UpdateDate still has no default.
                sAlterTablesPostSql = "  (  CustomFieldNum smallint NOT NULL PRIMARY KEY,"
                    + "  Year smallint,"
                    + "  ColumnName varchar(300),"
                    + "  DataType smallint(6),"
                    + "  Length smallint(6),"
                    + "  Permanence smallint(6),"
                    + "  UpdateDate datetime NOT NULL "
                    + "); ";

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_TableDescriptions",
                    3,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }
            return bReturnBool;
        }

        /// <summary>
        /// Drops and recreates HealthCustomFields_TableListing with the columns DoUpdate_190625_9
        /// defines, discarding every listing row.
        /// </summary>
        private static bool DoUpdate_190717_2() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";

            // --------------------------------------------------------------------------------
            //  CLEAR TABLES HealthCustomFields_TableListing
            // --------------------------------------------------------------------------------
            // need to know columns within table
            if (bReturnBool) {
                sDropTablesSql = "DROP TABLE IF EXISTS ";
                sAlterTablesPostSql = ";";

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_TableListing",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            if (bReturnBool) {
                // create HealthCustomFields_TableListing
                sDropTablesSql = "CREATE TABLE ";
                // The flag defaults match DoUpdate_190625_9: IsCurrentYear NULL, and the two NOT
                // NULL flags 0.
                sAlterTablesPostSql = "  (  CustomFieldNum smallint(6) NOT NULL PRIMARY KEY,"
                    + "  IsCurrentYear tinyint(1) DEFAULT NULL,"
                    + "  IsStudentSubmission tinyint(1) NOT NULL DEFAULT 0,"
                    + "  IsRequiredDuringRegistration tinyint(1) NOT NULL DEFAULT 0,"
                    + "  SortOrder smallint(6),"
                    + "  UpdateDate datetime NOT NULL "
                    + "); ";

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_TableListing",
                    4,  // building year
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }
            return bReturnBool;
        }
        /// <summary>
        /// Drops and recreates HealthCustomFields_StudentData with the columns DoUpdate_190625_10
        /// defines, so every stored student custom field value is lost.
        /// </summary>
        private static bool DoUpdate_190717_3() {
            bool bReturnBool = true;
            string sDropTablesSql = "";
            string sAlterTablesPostSql = "";

            // --------------------------------------------------------------------------------
            //  CLEAR TABLES HealthCustomFields_StudentData
            // --------------------------------------------------------------------------------
            // need to know columns within table
            if (bReturnBool) {
                sDropTablesSql = "DROP TABLE IF EXISTS ";
                sAlterTablesPostSql = ";";

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_StudentData",
                    2,
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }

            if (bReturnBool) {
                // create HealthCustomFields_StudentData
                sDropTablesSql = "CREATE TABLE ";
                // The key is again (CustomFieldNum, StuRefNum), so each student still holds at
                // most one value per custom field.
                sAlterTablesPostSql = "  (  CustomFieldNum smallint(6),"
                    + "  StuRefNum bigint(20),"
                    + "  DataField varchar(300),"
                    + "  UpdateUsername varchar(33),"
                    + "  UpdateDate datetime,"
                    + "  PRIMARY KEY(CustomFieldNum, StuRefNum) "
                    + "); ";

                bReturnBool = ExecuteChange(
                    "HealthCustomFields_StudentData",
                    4,  // 4 - building year
                    sDropTablesSql,
                    sAlterTablesPostSql);
            }
            return bReturnBool;
        }

    }
