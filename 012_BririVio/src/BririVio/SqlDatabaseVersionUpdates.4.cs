/*
 * Runs schema and reference-data migrations against a MySQL database, each as a private static
 * method of the partial SqlDatabaseVersionUpdates class that returns true on success. Most methods
 * build a SQL prefix and suffix and pass them to ExecuteChange with a table name and a small
 * integer, so the statement reads as prefix, table name, suffix; for example "UPDATE " +
 * "Contacts" + " SET ...". Steps inside a method are chained through retSuccess, so the first
 * failing step skips the rest and its false is returned. Several methods read the shared static
 * fields gYearToApply and gMyConnection to act only for certain years or a licensed state. Some
 * steps depend on a column or row that an earlier step or method added.
 */
#pragma warning disable 1591
#region Namespaces


using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Web.UI;
using MySql.Data.MySqlClient;
using System.Net.Http;
using Twilio;
using Newtonsoft.Json;
using RestSharp;
using Twilio.Rest.Api.V2010.Account;
using Newtonsoft.Json.Linq;
using System.Security.Authentication;
using System.Net.Security;
#endregion

using BririVio; // this piece of the global SqlDatabaseVersionUpdates stood in namespace BririVio
    #region SqlDatabaseVersionUpdates
    public partial class SqlDatabaseVersionUpdates {


        //2022-7-12
        static private bool DoUpdate_220712_4() {
            // Creates a table keyed by StuRefNum, so it can hold at most one Amount per student.
            // IF NOT EXISTS leaves an existing table as it is, so running this again does not fail
            // on the create.
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";
            // strYear joins the two-digit years of the fall and the next spring. With gYearToApply
            // 2022, 2022 % 100 = 22 and 2023 % 100 = 23, giving "2223".
            string strYear = string.Format("{0:00}{1:00}",gYearToApply%100,(gYearToApply+1)%100);


            if (retSuccess) {
                strPreSQL =
@"CREATE TABLE IF NOT EXISTS ";
                strPostSQL = @" (
  `StuRefNum` bigint(20) NOT NULL,
  `Amount` bigint(20) NOT NULL,
  `UpdateDate` datetime NOT NULL,
  PRIMARY KEY (`StuRefNum`)
) ENGINE=InnoDB DEFAULT CHARSET=latin1; ";
                retSuccess = ExecuteChange("StudentsAlertConfigurationLunchBalance", 2, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-7-13
        static private bool DoUpdate_220713_2() {
            // Rewrites the description only on the row whose EnrollDestinationCode is 16. If no
            // row has that code, the update matches nothing and other codes are not touched.
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess) {
                strPreSQL = "UPDATE ";
                strPostSQL = " SET EnrollDestinationCodeDescription = '16 - Independent Charter School' WHERE EnrollDestinationCode = 16;";
                retSuccess = ExecuteChange("static_EnrollmentDestinationCodes_ia", 1, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-7-13
        static private bool DoUpdate_220713_3() {
            // Rewrites the description only on the row whose EnrollmentEntryCode is 8. Other codes
            // keep their text.
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess) {
                strPreSQL = "UPDATE ";
                strPostSQL = " SET EnrollmentEntryCodeDescription = '8 - Non-Public Accredited, Shared Time' WHERE EnrollmentEntryCode = 8;";
                retSuccess = ExecuteChange("static_enrollmententrycodes_ia", 1, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }


        //2022-7-14
        static private bool DoUpdate_220714_1() {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            // Runs only when gYearToApply is exactly 2022. For any other year the method returns
            // true without running any statement.
            if (gYearToApply == 2022) {
                if (retSuccess) {
                    strPreSQL =
    @"UPDATE ";
                    // Clears IsMcccEnabled only on rows with VendorID 5. Other integrations keep
                    // their setting.
                    strPostSQL = @" SET IsMcccEnabled = 0 WHERE VendorID = 5;";
                    retSuccess = ExecuteChange("Integrations", 2, strPreSQL, strPostSQL);
                }
            }

            return retSuccess;
        }

        //2022-7-21
        static private bool DoUpdate_220721_1() {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            // Applies for 2019 and later. For earlier years the method returns true with no
            // change.
            if (gYearToApply >= 2019) {
                if (retSuccess) {
                    strPreSQL =
                        @"ALTER TABLE ";
                    // The AFTER clause names IsNotUsedInCalculation, so that column must already
                    // exist in the table for the ALTER to work.
                    strPostSQL = @" ADD COLUMN SB_SubjectAreaID VARCHAR(5) AFTER IsNotUsedInCalculation;";
                    retSuccess = ExecuteChange("gradebook_competency_resultdefs", 4, strPreSQL, strPostSQL);
                }
            }

            return retSuccess;
        }
        //2022-7-21
        static private bool DoUpdate_220721_2() {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess) {
                strPreSQL = "UPDATE ";
                // Only rows whose LanguageNameMN is exactly 'Amharic' get the flag. The IN list is
                // where more names would go.
                strPostSQL = " SET IsLanguageSealMN = 1 WHERE LanguageNameMN IN ('Amharic'); ";
                retSuccess = ExecuteChange("static_languages_mn", 1, strPreSQL, strPostSQL);
            }
            return retSuccess;
        }

        //2022-7-26 Format for Parent_password fields
        static private bool DoUpdate_220726_1() {
            // Runs ten updates to static_studentlistcategoryitems, each aimed at one
            // CategoryItemId. Each points that item's display, filter and ordering expressions at
            // a password column under one alias. Because every step is gated on retSuccess, a
            // failure leaves the earlier items changed and the later ones unchanged.
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess) {
                strPreSQL = "UPDATE ";
                // Item 53 maps to alias c1. Each following step uses the next alias: c2 for 181,
                // c3 for 212, c4 for 243, and so on up to c9 for 600.
                strPostSQL = " SET `DisplayColumnName`='c1.ParentPassword AS Prim_Passord', `FilterColumnName`='c1.ParentPassword ', `OrderByColumn`='c1.ParentPassword ' WHERE (`CategoryItemId`='53'); ";
                retSuccess = ExecuteChange("static_studentlistcategoryitems", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess) {
                strPreSQL = "UPDATE ";
                strPostSQL = " SET `DisplayColumnName`='c2.ParentPassword AS Sec_Password', `FilterColumnName`='c2.ParentPassword ', `OrderByColumn`='c2.ParentPassword ' WHERE (`CategoryItemId`='181'); ";
                retSuccess = ExecuteChange("static_studentlistcategoryitems", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess) {
                strPreSQL = "UPDATE ";
                strPostSQL = " SET `DisplayColumnName`='c3.ParentPassword AS Emer_Password', `FilterColumnName`='c3.ParentPassword ', `OrderByColumn`='c3.ParentPassword ' WHERE (`CategoryItemId`='212'); ";
                retSuccess = ExecuteChange("static_studentlistcategoryitems", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess) {
                strPreSQL = "UPDATE ";
                strPostSQL = " SET `DisplayColumnName`='c4.ParentPassword AS Doctor_Password', `FilterColumnName`='c4.ParentPassword ', `OrderByColumn`='c4.ParentPassword ' WHERE (`CategoryItemId`='243'); ";
                retSuccess = ExecuteChange("static_studentlistcategoryitems", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess) {
                strPreSQL = "UPDATE ";
                strPostSQL = " SET `DisplayColumnName`='c5.ParentPassword AS Storm_Password', `FilterColumnName`='c5.ParentPassword', `OrderByColumn`='c5.ParentPassword ' WHERE (`CategoryItemId`='260'); ";
                retSuccess = ExecuteChange("static_studentlistcategoryitems", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess) {
                strPreSQL = "UPDATE ";
                strPostSQL = " SET `DisplayColumnName`='c6.ParentPassword AS Other_Password', `FilterColumnName`='c6.ParentPassword', `OrderByColumn`='c6.ParentPassword ' WHERE (`CategoryItemId`='277'); ";
                retSuccess = ExecuteChange("static_studentlistcategoryitems", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess) {
                strPreSQL = "UPDATE ";
                strPostSQL = " SET `DisplayColumnName`='c7.ParentPassword AS Lunch_Password', `FilterColumnName`='c7.ParentPassword ', `OrderByColumn`='c7.ParentPassword ' WHERE (`CategoryItemId`='308'); ";
                retSuccess = ExecuteChange("static_studentlistcategoryitems", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess) {
                strPreSQL = "UPDATE ";
                // Items 565 and 600 set only the display and filter expressions. Their
                // OrderByColumn keeps whatever value it already had.
                strPostSQL = " SET `DisplayColumnName`='c8.ParentPassword AS Fee_Password', `FilterColumnName`='c8.ParentPassword' WHERE (`CategoryItemId`='565'); ";
                retSuccess = ExecuteChange("static_studentlistcategoryitems", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess) {
                strPreSQL = "UPDATE ";
                strPostSQL = " SET `DisplayColumnName`='c9.ParentPassword AS Fee_Org_Password', `FilterColumnName`='c9.ParentPassword ' WHERE (`CategoryItemId`='600'); ";
                retSuccess = ExecuteChange("static_studentlistcategoryitems", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess) {
                strPreSQL = "UPDATE ";
                // The last step points item 66 at scro.StudentPassword instead of a ParentPassword
                // column, and it sets all three expressions.
                strPostSQL = " SET `DisplayColumnName`='scro.StudentPassword AS Pwd', `FilterColumnName`='scro.StudentPassword ', `OrderByColumn`='scro.StudentPassword ' WHERE (`CategoryItemId`='66'); ";
                retSuccess = ExecuteChange("static_studentlistcategoryitems", 1, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-7-26 - Clear ApiURL and OAuthUrl for WI RalvoBex integration with new school year
        static private bool DoUpdate_220726_2()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            //Check whether yearAsOfFall has State is MN and selected year for update is RALVOBEX-MN 2022
            short latestYearInDatabase = 0;
            // The state check reads licence specs for the newest year found in the database, not
            // for gYearToApply.
            latestYearInDatabase = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
            // When the lookup returns 0, the year 2017 is used so the licence query still gets a
            // year.
            if (latestYearInDatabase == 0)
                latestYearInDatabase = (short)2017;
            short lic_year;
            // Only lic_State of the first returned spec is compared. Both conditions must hold:
            // the state is "MN" and gYearToApply is 2022. Otherwise true is returned with no
            // change.
            if (Lic_Specs_thread_safe.GetNuggetSpecs((int)latestYearInDatabase, out lic_year, gMyConnection)[0].lic_State == "MN" && gYearToApply == 2022)
            {
                if (retSuccess)
                {
                    strPreSQL = "UPDATE ";
                    // Blanks ApiUrl on the row whose VendorName is 'WI RalvoBex'. The next step
                    // blanks OauthUrl in a separate statement, and DoUpdate_220818_4 later writes
                    // fixed values into both.
                    strPostSQL = " SET ApiUrl = '' WHERE VendorName = 'WI RalvoBex'; ";
                    retSuccess = ExecuteChange("Integrations", 2, strPreSQL, strPostSQL);
                }

                if (retSuccess)
                {
                    strPreSQL = "UPDATE ";
                    strPostSQL = " SET OauthUrl = '' WHERE VendorName = 'WI RalvoBex'; ";
                    retSuccess = ExecuteChange("Integrations", 2, strPreSQL, strPostSQL);
                }
            }
            
            return retSuccess;
        }

        //2022-7-27 - Cleanup Beginning of Year Checklist
        static private bool DoUpdate_220727_1()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "DELETE FROM ";
                // Deletes checklist rows by CheckboxName. A name that is not present matches
                // nothing, so the statement still runs with fewer rows removed.
                strPostSQL = " WHERE CheckboxName IN ('cb_new_message_displayed_parents', 'cb_family_enroll', 'cb_student_registration', 'cb_import_last_year_benchmarks_standards', 'cb_teacher_view_update', 'cb_download_benchmark_standard_instruction', 'cb_student_medication', 'cb_online_application', 'cb_lunch_status', 'cb_extend_benefits', 'cb_next_gen_instruction_video', 'cb_ia_building_end_dates', 'cb_ia_sri', 'cb_ne_term_dates', 'cb_wi_enrollment_history', 'cb_wi_program_history', 'cb_wi_calander');";
                retSuccess = ExecuteChange("BeginningOfYearChecklist", 2, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-7-27 - Set Contact UserName = LastName if not entered
        static private bool DoUpdate_220727_3()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "UPDATE ";
                // Copies LastName into Username only where Username is empty or NULL. A row whose
                // LastName is also NULL keeps a NULL Username.
                strPostSQL = " SET Username=LastName WHERE Username = '' OR Username IS NULL; ";
                retSuccess = ExecuteChange("Contacts", 1, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-7-28 MN FAPE add StartYearAsOfFall and EndYearAsOfFall columns
        static private bool DoUpdate_220728_1()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "ALTER TABLE ";
                // With no AFTER clause, StartYearAsOfFall is added as the last column of the
                // table.
                strPostSQL = " ADD COLUMN `StartYearAsOfFall` smallint(6) default null;";
                retSuccess = ExecuteChange("static_programs_neglected_or_delinquent_programs_ralvobex_MN", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                strPreSQL = "ALTER TABLE ";
                // AFTER StartYearAsOfFall needs the previous step's column. The retSuccess chain
                // runs this ALTER only after that step succeeded.
                strPostSQL = " ADD COLUMN `EndYearAsOfFall` smallint(6) default null AFTER `StartYearAsOfFall`;";
                retSuccess = ExecuteChange("static_programs_neglected_or_delinquent_programs_ralvobex_MN", 1, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-7-29 MN support manual override for Instructional Minutes
        static private bool DoUpdate_220729_1()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL =
@"ALTER TABLE ";
                // DEFAULT 0 gives every existing course section an override flag of 0.
                // InstructionMinutesPerTerm must exist for the AFTER clause.
                strPostSQL = @" ADD COLUMN `InstructionMinutesPerTermManualOverride` tinyint(1) DEFAULT 0 AFTER `InstructionMinutesPerTerm`;";
                retSuccess = ExecuteChange("CourseSections", 4, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-8-2 MN New Table for Conference Comments for publishing Course Grades
        static private bool DoUpdate_220802_1()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "CREATE TABLE IF NOT EXISTS ";
                // The primary key includes UpdateDate, so one teacher, course, section and term
                // can hold several comments if their timestamps differ. Two comments with the same
                // UpdateDate would collide.
                strPostSQL = @" ( 
                    TeacherNumber	smallint(6) NOT NULL,
                    CourseNumber	smallint(6) NOT NULL,
                    CourseSectionId	smallint(6) NOT NULL,
                    GradeTermCode	smallint(6) NOT NULL,
                    Comment	text NOT NULL,
                    UpdateDate	datetime NOT NULL,
                    PRIMARY KEY(TeacherNumber, CourseNumber, CourseSectionId, GradeTermCode, UpdateDate)
                ) ENGINE = InnoDB DEFAULT CHARSET = latin1; "; 
                retSuccess = ExecuteChange("Gradebook_Publish_Course_comments", 4, strPreSQL, strPostSQL);
            }
            return retSuccess;
        }

        //2022-8-2 NE update for restraint category codes
        static private bool DoUpdate_220802_2()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                // Drops the table first so the CREATE TABLE below, which has no IF NOT EXISTS,
                // does not fail on an existing table. Any rows the table held are lost and
                // replaced by the three inserted afterwards.
                strPreSQL = "DROP TABLE IF EXISTS ";
                strPostSQL = ";";
                retSuccess = ExecuteChange("static_restraint_category_ralvobex_ne", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                strPreSQL = @"CREATE TABLE  ";
                strPostSQL = @" ( " +
                                "`RestraintCode` VARCHAR(45) NOT NULL, " +
                                "`RestraintDescription` VARCHAR(45) NOT NULL, " +
                                "`StartYearAsOfFall` SMALLINT(6) NULL, " +
                                "`EndYearAsOfFall` SMALLINT(6) NULL, " +
                                "PRIMARY KEY(`RestraintCode`));";
                retSuccess = ExecuteChange("static_restraint_category_ralvobex_ne", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                strPreSQL = "INSERT INTO ";
                // The INSERT lists no columns, so each tuple follows the table's column order:
                // code, description, start year, end year. NULL leaves both year columns empty.
                // RestraintCode is the primary key, so the three codes must stay distinct.
                strPostSQL = @" VALUES " +
                                "('Mechanical', 'Mechanical', NULL, NULL), " +
                                "('Physical', 'Physical', NULL, NULL), " +
                                "('Seclusion', 'Seclusion', NULL, NULL);";
                retSuccess = ExecuteChange("static_restraint_category_ralvobex_ne", 1, strPreSQL, strPostSQL);
            }                 

            return retSuccess;
        }

        //2022-8-2 NE update for restraint category
        static private bool DoUpdate_220802_3()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                // Uses the same drop-then-create pattern as the restraint code table. Every
                // existing row in DisciplineRestraintCategories is discarded, and the new table
                // starts empty.
                strPreSQL = "DROP TABLE IF EXISTS ";
                strPostSQL = ";";
                retSuccess = ExecuteChange("DisciplineRestraintCategories", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                strPreSQL = @"CREATE TABLE  ";
                // AutoSequenceID is generated by AUTO_INCREMENT. DisciplineAutoSequenceID is the
                // only other NOT NULL column; StuRefNum, RestraintCode and YearAsOfFall may be
                // NULL.
                strPostSQL = @" ( " +
                                "`AutoSequenceID` INT NOT NULL AUTO_INCREMENT, " +
                                "`DisciplineAutoSequenceID` INT NOT NULL, " +
                                "`StuRefNum` BIGINT(20) NULL, " +
                                "`RestraintCode` VARCHAR(20) NULL, " +
                                "`YearAsOfFall` SMALLINT(6) NULL, " +
                                "PRIMARY KEY(`AutoSequenceID`)); ";
                retSuccess = ExecuteChange("DisciplineRestraintCategories", 1, strPreSQL, strPostSQL);
            }           

            return retSuccess;
        }

        //2022-8-3 WI 2023 digital equity
        static private bool DoUpdate_220803_2()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "INSERT INTO ";
                // No column list is given, so the five values must match
                // BeginningOfYearChecklist's column order. The two steps add two separate checkbox
                // names, each starting with the value '0'.
                strPostSQL = " VALUES ('cb_digitalEquity', '0', NULL, NULL, 0);";
                retSuccess = ExecuteChange("BeginningOfYearChecklist", 2, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                strPreSQL = "INSERT INTO ";
                strPostSQL = " VALUES ('cb_digitalEquityNewStudents', '0', NULL, NULL, 0);";
                retSuccess = ExecuteChange("BeginningOfYearChecklist", 2, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-8-3 MN add start and end years to discipline behaviors
        static private bool DoUpdate_220803_3()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "ALTER TABLE ";
                // StartYearAsOfFall is added at the end of the table, and the next ALTER places
                // EndYearAsOfFall right after it. Those two therefore become the last columns.
                strPostSQL = " ADD COLUMN `StartYearAsOfFall` smallint(6) default null;";
                retSuccess = ExecuteChange("static_discipline_behavior_ralvobex", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                strPreSQL = "ALTER TABLE ";
                strPostSQL = " ADD COLUMN `EndYearAsOfFall` smallint(6) default null AFTER StartYearAsOfFall;";
                retSuccess = ExecuteChange("static_discipline_behavior_ralvobex", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                strPreSQL = "INSERT INTO ";
                // Each row has seven values with no column list. The last two, 2022 and null, land
                // in the year columns added above, so this INSERT works only after both ALTERs
                // succeed. The five behaviors start in 2022 with no end year.
                strPostSQL = " VALUES " +
                    "('Property Damage', '2120', 'Property Damage', '114', 'Property Damage', 2022, null), " +
                    "('Theft', '2121', 'Theft', '115', 'Theft', 2022, null), " +
                    "('Alcohol', '2122', 'Alcohol', '116', 'Alcohol', 2022, null), " +
                    "('Public Indecency', '2123', 'Public Indecency', '117', 'Public Indecency', 2022, null), " +
                    "('Harassment of Bullying Other', '2124', 'Harassment of Bullying Other', '118', 'Harassment of Bullying Other', 2022, null);";
                retSuccess = ExecuteChange("static_discipline_behavior_ralvobex", 1, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-8-3 IA support Deaf or Hard of Hearing for special ed primary disability 
        static private bool DoUpdate_220803_4()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "UPDATE ";
                // Changes the description only for DisabilityCode '03'. Other codes keep their
                // text.
                strPostSQL = " SET DisabilityDescription = 'Deaf or Hard of Hearing' WHERE DisabilityCode = '03';";
                retSuccess = ExecuteChange("static_primarydisCodes_RalvoBex", 1, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-8-8 - Support for changing Num Periods, Periods, and Section Attendance At The Year End
        static private bool DoUpdate_220808_1()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "ALTER TABLE ";
                // NOT NULL with a default gives every existing row a value, so this ALTER and the
                // next two work on a populated table. Existing rows get 0, an empty string and 0
                // for the three new columns.
                strPostSQL = " ADD COLUMN `RalvoBex_NumPeriods` smallint(6) NOT NULL DEFAULT 0;";
                retSuccess = ExecuteChange("SysInfo_Cutoffs", 4, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                strPreSQL = "ALTER TABLE ";
                strPostSQL = " ADD COLUMN `RalvoBex_PeriodsString` varchar(50) NOT NULL DEFAULT '';";
                retSuccess = ExecuteChange("SysInfo_Cutoffs", 4, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                strPreSQL = "ALTER TABLE ";
                strPostSQL = " ADD COLUMN `RalvoBex_EnableStudentSectionAttendance` tinyint(1) NOT NULL DEFAULT 0;";
                retSuccess = ExecuteChange("SysInfo_Cutoffs", 4, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-8-9 - Support for Student Attendance and Student Section Attendance having an end date
        static private bool DoUpdate_220809_1()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL =
  @"UPDATE ";
                // Only settings rows for spring year 2023 are set to '0'. Rows for other years
                // keep their Value.
                strPostSQL =
@" 
  SET Value = '0' WHERE SettingName = 'RalvoBex_Building_StudentSchoolAttendance' AND YearAsOfSpring = 2023;";
                retSuccess = ExecuteChange("building_settings", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                strPreSQL =
  @"UPDATE ";
                strPostSQL =
@" 
  SET Value = '0' WHERE SettingName = 'RalvoBex_Building_StudentSectionAttendance' AND YearAsOfSpring = 2023;";
                retSuccess = ExecuteChange("building_settings", 1, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-8-10 - Added Control to allow parent access to attendance and grade email
        static private bool DoUpdate_220810_1()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "ALTER TABLE ";
                // The parenthesised ADD COLUMN form adds both flags in one statement. DEFAULT 1
                // turns both on for existing rows.
                strPostSQL = " ADD COLUMN (IsAllowStudentAttendanceEmails tinyint(1) DEFAULT 1, IsAllowStudentScoreEmails tinyint(1) DEFAULT 1);";
                retSuccess = ExecuteChange("SysInfo_AdminInfo", 4, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-8-18 MN postsecondary transcript support - primary tribal affiliation
        static private bool DoUpdate_220818_2()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL =
 @"INSERT INTO ";
                // Adds category item 766 with ten values in table column order. DoUpdate_220818_3
                // then inserts 766 into static_studentlistitems, which refers to this item.
                strPostSQL =
@" VALUES  
    (766,54,'Primary Tribal Affiliation','tribal', 'tribal.TribalCode AS PrimaryTribalAffiliation', 'tribal.TribalCode', 'tribal.TribalCode', 'WI', 0, 0); ";
                retSuccess = ExecuteChange("static_studentlistcategoryitems", 1, strPreSQL, strPostSQL);
            }
            return retSuccess;
        }
        //2022-8-18 MN postsecondary transcript support
        static private bool DoUpdate_220818_3()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "INSERT INTO ";
                // Inserts the single id 766, which matches the category item added in
                // DoUpdate_220818_2.
                strPostSQL = " VALUES (766);";
                retSuccess = ExecuteChange("static_studentlistitems", 2, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-8-18 - Update ApiURL and OAuthUrl for WI RalvoBex integration with new school year
        static private bool DoUpdate_220818_4()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            //Check whether yearAsOfFall has State is MN and selected year for update is RALVOBEX-MN 2022
            short latestYearInDatabase = 0;
            // Uses the same licence check as DoUpdate_220726_2.
            latestYearInDatabase = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
            // The fallback year is 2021 here when the database reports 0.
            if (latestYearInDatabase == 0)
                latestYearInDatabase = (short)2021;
            short lic_year;
            if (Lic_Specs_thread_safe.GetNuggetSpecs((int)latestYearInDatabase, out lic_year, gMyConnection)[0].lic_State == "MN" && gYearToApply == 2022)
            {
                if (retSuccess)
                {
                    strPreSQL = "UPDATE ";
                    // Writes a fixed API address over the blank value that DoUpdate_220726_2 left.
                    // The next step does the same for OauthUrl.
                    strPostSQL = " SET ApiUrl = 'https://ralvobex5.education.mn.gov/api/data/v3/2023' WHERE VendorName = 'WI RalvoBex'; ";
                    retSuccess = ExecuteChange("Integrations", 2, strPreSQL, strPostSQL);
                }

                if (retSuccess)
                {
                    strPreSQL = "UPDATE ";
                    strPostSQL = " SET OauthUrl = 'https://ralvobex5.education.mn.gov/api/' WHERE VendorName = 'WI RalvoBex'; ";
                    retSuccess = ExecuteChange("Integrations", 2, strPreSQL, strPostSQL);
                }
            }

            return retSuccess;
        }

        //2022-8-23 - Add RalvoBexTermDescriptor_MN_alt2 term descriptor mapping to the grading term crosswalk
        static private bool DoUpdate_220823_1()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "ALTER TABLE ";
                // The new column goes after RalvoBexTermDescriptor_MN_alt, which must exist. The
                // UPDATE below relies on this column being added first.
                strPostSQL = @"  ADD COLUMN `RalvoBexTermDescriptor_MN_alt2` varchar(20) DEFAULT NULL AFTER `RalvoBexTermDescriptor_MN_alt`;";
                retSuccess = ExecuteChange("static_GradingTermCrosswalk", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                // Fills the new column for every row. There is no WHERE clause, so any value
                // already present is overwritten.
                strPreSQL = "UPDATE ";
                // Codes are compared as strings. Code '5' gives 'Second Quarter', and codes '1'
                // and '17' both give 'Year Round'. An unlisted code such as '20' gives an empty
                // string, not NULL.
                strPostSQL =
@" SET RalvoBexTermDescriptor_MN_alt2 = (CASE 
  WHEN ZENRETIXTermCode = '1' THEN 'Year Round'
  WHEN ZENRETIXTermCode = '2' THEN 'First Semester'
  WHEN ZENRETIXTermCode = '3' THEN 'Second Semester'
  WHEN ZENRETIXTermCode = '4' THEN 'First Quarter'
  WHEN ZENRETIXTermCode = '5' THEN 'Second Quarter'
  WHEN ZENRETIXTermCode = '6' THEN 'Third Quarter'
  WHEN ZENRETIXTermCode = '7' THEN 'Fourth Quarter'
  WHEN ZENRETIXTermCode = '8' THEN 'First Trimester'
  WHEN ZENRETIXTermCode = '9' THEN 'Second Trimester'
  WHEN ZENRETIXTermCode = '10' THEN 'Third Trimester'
  WHEN ZENRETIXTermCode = '11' THEN 'First Hexamester'
  WHEN ZENRETIXTermCode = '12' THEN 'Second Hexamester'
  WHEN ZENRETIXTermCode = '13' THEN 'Third Hexamester'
  WHEN ZENRETIXTermCode = '14' THEN 'Fourth Hexamester'
  WHEN ZENRETIXTermCode = '15' THEN 'Fifth Hexamester'
  WHEN ZENRETIXTermCode = '16' THEN 'Sixth Hexamester'
  WHEN ZENRETIXTermCode = '17' THEN 'Year Round'
  WHEN ZENRETIXTermCode = '35' THEN 'First Summer'
  ELSE ''
END);";
                retSuccess = ExecuteChange("static_GradingTermCrosswalk", 1, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }


        //2022-8-23 Initialize RecordType in SpecialEdHistory to SSEPA if blank
        static private bool DoUpdate_220823_2()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";
            //Check whether yearAsOfFall has State is WI
            short latestYearInDatabase = 0;
            latestYearInDatabase = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
            if (latestYearInDatabase == 0)
                latestYearInDatabase = (short)2021;
            short lic_year;
            // Only the state is checked, with no year condition, so any gYearToApply passes when
            // the first spec's lic_State is "WI".
            if (Lic_Specs_thread_safe.GetNuggetSpecs((int)latestYearInDatabase, out lic_year, gMyConnection)[0].lic_State == "WI")
            {
                if (retSuccess)
                {                
                    if (retSuccess)
                    {
                        strPreSQL = "UPDATE ";
                        // Only blank or NULL RecordType values become 'SSEPA'. Rows that already
                        // have a type keep it.
                        strPostSQL = " SET RecordType = 'SSEPA' WHERE RecordType IS NULL OR RecordType = ''; ";
                        retSuccess = ExecuteChange("SpecialEdHistory", 1, strPreSQL, strPostSQL);
                    }
                }
            }

            return retSuccess;
        }

        //2022-8-25 IA SSPI support for updated attendance metrics
        static private bool DoUpdate_220825_1()
        {
            bool retSuccess = true;
            // strYear is built the same way as elsewhere. With 2022 it is "2223"; with 2099, (2099
            // + 1) % 100 = 0 formats as "00", giving "9900".
            string strYear = string.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);

            // For years before 2022 the views are not rebuilt, and true is returned.
            if (gYearToApply >= 2022)
            {
                if (retSuccess)
                {
                    // RecreateDatabaseViews_attendance receives the year string, and its result
                    // becomes this method's result.
                    retSuccess = RecreateDatabaseViews_attendance(strYear);
                }
            }

            return retSuccess;
        }

        //2022-8-29 - MN add NumericDescriptor column to static_programs_ralvobex_mn
        static private bool DoUpdate_220829_1()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL =
@"ALTER TABLE ";
                strPostSQL =
@" ADD COLUMN `NumericDescriptor` smallint(6) default null AFTER `ProgramCode`;";
                // The UPDATE below reads and writes NumericDescriptor, so this ALTER must succeed
                // first. ProgramCode must exist for the AFTER clause.
                retSuccess = ExecuteChange("static_programs_ralvobex_mn", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                strPreSQL =
@"UPDATE ";
                // ADP gives 1, II gives 4, RAEL gives 5 and SLIFE gives 6. Any other code, such as
                // 'XYZ', gets 0, and so does a NULL ProgramCode because no WHEN matches it.
                strPostSQL =
@" SET 
NumericDescriptor = (CASE 
  WHEN ProgramCode = 'ADP' THEN 1
  WHEN ProgramCode = 'II' THEN 4
  WHEN ProgramCode = 'RAEL' THEN 5
  WHEN ProgramCode = 'SLIFE' THEN 6
ELSE 0 END);";
                retSuccess = ExecuteChange("static_programs_ralvobex_mn", 1, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-8-29 MN Replacing the SL InstructionMethod Descriptor with DFSL and SFSL
        static private bool DoUpdate_220829_2()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL =
@"UPDATE ";
                // Gives SL an end year of 2021. The next step starts the two replacement codes in
                // 2022, so the old and new year ranges do not overlap.
                strPostSQL =
@" SET EndYearAsOfFall = 2021 WHERE MethodCode = 'SL';";
                retSuccess = ExecuteChange("static_CourseSectionInstructionMethodCodes_MN", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                strPreSQL =
@"INSERT INTO ";
                // Four values per row, in column order: code, description, start year 2022, and a
                // null end year.
                strPostSQL =
@" VALUES 
  ('DFSL','District-Funded Supplemental',2022,null),
  ('SFSL','State-Funded Supplemental',2022,null);";
                retSuccess = ExecuteChange("static_CourseSectionInstructionMethodCodes_MN", 1, strPreSQL, strPostSQL);
            }
            return retSuccess;
        }

        //2022-8-29 MN Replacing the SL InstructionMethod Descriptor with DFSL and SFSL
        static private bool DoUpdate_220829_3()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";
            //Check whether yearAsOfFall has State is MN and selected year for update is RALVOBEX-MN 2022
            short latestYearInDatabase = 0;
            latestYearInDatabase = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
            if (latestYearInDatabase == 0)
                latestYearInDatabase = (short)2021;
            short lic_year;
            // Uses the same MN and 2022 licence check as DoUpdate_220818_4, with 2021 as the
            // fallback year.
            if (Lic_Specs_thread_safe.GetNuggetSpecs((int)latestYearInDatabase, out lic_year, gMyConnection)[0].lic_State == "MN" && gYearToApply == 2022)
            {
                if (retSuccess)
                {
                    //update instruction method descriptor where the referenced RalvoBexDescriptor no longer exists
                    strPreSQL = "UPDATE ";
                    // Clears every section that still uses 'SL', the code that DoUpdate_220829_2
                    // ended at 2021. Sections with other methods are not touched.
                    strPostSQL = " SET InstructionMethod = ''  WHERE InstructionMethod='SL';";
                    retSuccess = ExecuteChange("CourseSections", 4, strPreSQL, strPostSQL);
                }              
            }

            return retSuccess;
        }

        //2022-8-30 Add Support for Override October 1st
        static private bool DoUpdate_220830_1()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL =
 @"ALTER TABLE ";
                // MySQL places each column directly after etranscript_rank_term_type as its clause
                // is applied, so the last clause ends up first. The final order is
                // MembershipFirstFridayMayDate, MembershipSecondFridayJanDate,
                // MembershipThirdFridayDate. All three are nullable and start empty.
                strPostSQL =
@" ADD COLUMN `MembershipThirdFridayDate` DATE NULL DEFAULT NULL AFTER `etranscript_rank_term_type`, 
 ADD COLUMN `MembershipSecondFridayJanDate` DATE NULL DEFAULT NULL AFTER `etranscript_rank_term_type`, 
 ADD COLUMN `MembershipFirstFridayMayDate` DATE NULL DEFAULT NULL AFTER `etranscript_rank_term_type`; ";
                retSuccess = ExecuteChange("SysInfo_SchoolData", 4, strPreSQL, strPostSQL);
            }
            return retSuccess;
        }

        //2022-8-30 Add Support for Override October 1st
        static private bool DoUpdate_220830_2()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL =
 @"ALTER TABLE ";
                // Each column is placed after the one added just before it, so they keep the
                // written order; OverrideOCT1 must exist for the first AFTER. The IsCalculated
                // flags default to 1 and the overrides to NULL, so existing rows stay on
                // calculated values.
                strPostSQL =
@" 
ADD COLUMN `IsCalculatedMembershipTFS` TINYINT(1)  NOT NULL DEFAULT '1' AFTER `OverrideOCT1`, 
ADD COLUMN `OverrideMembershipTFS` VARCHAR(1) NULL DEFAULT NULL AFTER `IsCalculatedMembershipTFS`, 
ADD COLUMN `IsCalculatedMembershipSFJ` TINYINT(1) NOT NULL DEFAULT '1' AFTER `OverrideMembershipTFS`, 
ADD COLUMN `OverrideMembershipSFJ` VARCHAR(1) NULL DEFAULT NULL AFTER `IsCalculatedMembershipSFJ`, 
ADD COLUMN `IsCalculatedMembershipFFM` TINYINT(1) NOT NULL DEFAULT '1' AFTER `OverrideMembershipSFJ`, 
ADD COLUMN `OverrideMembershipFFM` VARCHAR(1) NULL DEFAULT NULL AFTER `IsCalculatedMembershipFFM`; ";
                retSuccess = ExecuteChange("EnrollmentHistory_WI", 2, strPreSQL, strPostSQL);
            }
            return retSuccess;
        }

        //2022-9-1 - Family Flex Schedule Rosters
        static private bool DoUpdate_220901_1()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            // Creates the roster table only when gYearToApply is 2022. Other years return true
            // with no change.
            if (gYearToApply == 2022)
            {
                if (retSuccess)
                {
                    strPreSQL = "CREATE TABLE IF NOT EXISTS ";
                    // RosterID is generated by AUTO_INCREMENT. Each roster carries exactly one
                    // TeacherNumber.
                    strPostSQL = @" (
	`RosterID` int(11) NOT NULL AUTO_INCREMENT,
  `RosterName` text NOT NULL,
  `TeacherNumber` smallint(6) NOT NULL,
  PRIMARY KEY (`RosterID`) USING BTREE 
) ENGINE=InnoDB AUTO_INCREMENT=1 DEFAULT CHARSET=latin1; ";
                    retSuccess = ExecuteChange("FlexSchedule_Rosters", 4, strPreSQL, strPostSQL);
                }
            }
            return retSuccess;
        }

        //2022-9-1 - Family Flex Schedule Roster Student Assignments
        static private bool DoUpdate_220901_2()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            // Uses the same 2022-only condition as the roster table.
            if (gYearToApply == 2022)
            {
                if (retSuccess)
                {
                    strPreSQL = "CREATE TABLE IF NOT EXISTS ";
                    // The key on RosterID and StuRefNum lets a student belong to many rosters but
                    // appear only once in each.
                    strPostSQL = @" (
	`RosterID` int(11) NOT NULL,
  `StuRefNum` bigint(20) NOT NULL,
  PRIMARY KEY (`RosterID`,`StuRefNum`) USING BTREE 
) ENGINE=InnoDB DEFAULT CHARSET=latin1; ";
                    retSuccess = ExecuteChange("FlexSchedule_Rosters_Students", 4, strPreSQL, strPostSQL);
                }
            }
            return retSuccess;
        }

        //2022-9-7 Add uploadedpendingfiles to allow for digital equity form responses to be uploaded
        static private bool DoUpdate_220907_2()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                // Drops the table first because the CREATE below has no IF NOT EXISTS. Any pending
                // uploads already stored are lost.
                strPreSQL = "DROP TABLE IF EXISTS ";
                strPostSQL = ";";
                retSuccess = ExecuteChange("uploadedpendingfiles", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                strPreSQL = @"CREATE TABLE  ";
                // Unlike the other tables created here, this one uses utf8. FileContent is a
                // longblob holding the file bytes, and FileKey and UpdateUserName are required.
                strPostSQL = @" ( 
  `FileUploadID` int(11) NOT NULL AUTO_INCREMENT,
  `FileKey` varchar(100) NOT NULL,
  `FileName` varchar(100) DEFAULT NULL,
  `FileContent` longblob,
  `FileType` varchar(100) DEFAULT NULL,
  `UpdateUserName` varchar(33) NOT NULL,
  `UpdateDate` datetime NOT NULL,
  PRIMARY KEY (`FileUploadID`) USING BTREE 
) ENGINE=InnoDB AUTO_INCREMENT=1 DEFAULT CHARSET=utf8; ";
                retSuccess = ExecuteChange("uploadedpendingfiles", 1, strPreSQL, strPostSQL);
            }
            return retSuccess;
        }

        //2022-9-7 Add isDeleted flag to uploadedfiles to identify inactive uploaded files
        static private bool DoUpdate_220907_3()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";


            if (retSuccess)
            {
                strPreSQL = "ALTER TABLE ";
                // DEFAULT 0 marks every existing uploaded file as not deleted.
                strPostSQL = " ADD COLUMN `isDeleted` tinyint(1) default 0; ";
                retSuccess = ExecuteChange("uploadedfiles", 1, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-9-8 MN MARSS International Language is IsLanguageSealMN with start and end year
        static private bool DoUpdate_220908_2()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "ALTER TABLE ";
                // StartYearAsOfFall goes after IsLanguageSealMN, and the next step places
                // EndYearAsOfFall after it. The chain keeps them in that order.
                strPostSQL = " ADD COLUMN `StartYearAsOfFall` SMALLINT(6) DEFAULT null AFTER `IsLanguageSealMN`;";
                retSuccess = ExecuteChange("static_languages_mn", 1, strPreSQL, strPostSQL);
            }

            if (retSuccess)
            {
                strPreSQL = "ALTER TABLE ";
                strPostSQL = " ADD COLUMN `EndYearAsOfFall` SMALLINT(6) DEFAULT null AFTER `StartYearAsOfFall`;";
                retSuccess = ExecuteChange("static_languages_mn", 1, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }

        //2022-9-13 MN add ProgramCode and ProgramName to StudentListUI as ProgramCd and ProgramTxt
        static private bool DoUpdate_220913_1()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "INSERT INTO ";
                // Adds items 7007 and 7008 with ten values each, in column order.
                // DoUpdate_220913_2 lists both ids in static_studentlistitems.
                strPostSQL = " VALUES " +
                   @"(7007,4,'Program Code','coursesections', 'ssp.ProgramCode AS ProgramCd', 'ssp.ProgramCode', 'ssp.ProgramCode', 'WI', 0, 0), " +
                   @" (7008,4,'Program Description','coursesections', 's_ssp.ProgramName AS ProgramTxt', 's_ssp.ProgramName', 's_ssp.ProgramName', 'WI', 0, 0); ";
                retSuccess = ExecuteChange("static_studentlistcategoryitems", 1, strPreSQL, strPostSQL);
            }
            return retSuccess;
        }

        //2022-9-13 MN add Program Code and Program Description to StudentListUI 
        static private bool DoUpdate_220913_2()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "INSERT INTO ";
                // Inserts two one-column rows, 7007 and 7008, matching the category items from
                // DoUpdate_220913_1.
                strPostSQL = " VALUES (7007),(7008);";
                retSuccess = ExecuteChange("static_studentlistitems", 2, strPreSQL, strPostSQL);
            }
            return retSuccess;
        }

        #region NewParentLoungeSchema
        //2022-9-14
        static private bool DoUpdate_220914_1()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "CREATE TABLE IF NOT EXISTS ";
                // IF NOT EXISTS leaves an existing table as it is. AppointmentID is an unsigned
                // AUTO_INCREMENT key. ConferenceID has the same name and type as the key of
                // SysInfo_Conferences, but no foreign key is declared.
                strPostSQL = " ( " +
" AppointmentID int(10) unsigned NOT NULL AUTO_INCREMENT, " +
" ConferenceID smallint(6) NOT NULL DEFAULT '0', " +
" TeacherNumber smallint(6) NOT NULL DEFAULT '0', " +
" AppointmentStart datetime DEFAULT NULL, " +
" AppointmentEnd datetime DEFAULT NULL, " +
" RoomNumber smallint(6) NOT NULL DEFAULT '0', " +
" FamRefNum bigint(20) DEFAULT NULL, " +
" StuRefNum bigint(20) DEFAULT NULL, " +
" IsParentAttend tinyint(1) NOT NULL DEFAULT '0', " +
" Comments text, " +
" UpdateUserName text, " +
" UpdateDate datetime NOT NULL DEFAULT '0000-00-00 00:00:00', " +
" PRIMARY KEY (AppointmentID) " +
" ) ENGINE=InnoDB DEFAULT CHARSET=latin1; ";
                retSuccess = ExecuteChange("ConferenceAppointments", 4, strPreSQL, strPostSQL);
            }
            return retSuccess;
        }

        //2022-9-14
        static private bool DoUpdate_220914_2()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";
            if (retSuccess)
            {
                strPreSQL = "CREATE TABLE IF NOT EXISTS ";
                // ConferenceID is generated by AUTO_INCREMENT. The date, time and
                // AppointmentLength columns are nullable, and UpdateDate has a zero-date default.
                strPostSQL = " ( " +
" ConferenceID smallint(6) NOT NULL AUTO_INCREMENT, " +
" ConferenceDate datetime DEFAULT NULL, " +
" StartDateTime datetime DEFAULT NULL, " +
" EndDateTime datetime DEFAULT NULL, " +
" AppointmentLength smallint(6) DEFAULT NULL, " +
" UpdateUserName text, " +
" UpdateDate datetime NOT NULL DEFAULT '0000-00-00 00:00:00', " +
" PRIMARY KEY (ConferenceID) " +
" ) ENGINE=InnoDB DEFAULT CHARSET=latin1; ";
                retSuccess = ExecuteChange("SysInfo_Conferences", 4, strPreSQL, strPostSQL);
            }
            return retSuccess;
        }
        #endregion

        #region WIRalvoBexDescriptors
        //2022-9-14
        static private bool DoUpdate_220914_3()
        {
            bool retSuccess = true;
            string strPreSQL = "";
            string strPostSQL = "";

            if (retSuccess)
            {
                strPreSQL = "CREATE TABLE IF NOT EXISTS ";
                // Creates the descriptor table only if it is absent, with no year or state
                // condition. Rows are keyed by the text id; objectName, codeValue, description,
                // namespace, shortDescription and etag are required, while the effective dates and
                // priorDescriptorId may be NULL.
                strPostSQL = " ( `id` VARCHAR(36) NOT NULL, " +
                "`objectName` VARCHAR(255) NOT NULL, " +
                "`objectDescriptorId` INT NOT NULL, " +
                "`codeValue` VARCHAR(50) NOT NULL, " +
                "`description` TEXT NOT NULL, " +
                "`effectiveBeginDate` DATE NULL, " +
                "`effectiveEndDate` DATE NULL, " +
                "`namespace` VARCHAR(255) NOT NULL, " +
                "`priorDescriptorId` INT NULL, " +
                "`shortDescription` VARCHAR(75) NOT NULL, " +
                "`etag` VARCHAR(100) NOT NULL, " +
                "PRIMARY KEY(`id`)); ";
                retSuccess = ExecuteChange("ralvobex_descriptors", 2, strPreSQL, strPostSQL);
            }

            return retSuccess;
        }
        #endregion
    }
#endregion
#pragma warning restore 1591
