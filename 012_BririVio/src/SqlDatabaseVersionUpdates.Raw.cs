/*
 * Applies a run of dated MySQL schema and reference-data changes, one private static method per
 * change, with the date carried in the method name. Every method follows the same pattern: result
 * starts true, each step fills prepend and append around a table name and hands them with a number
 * to ExecuteChange, and later steps run only while earlier calls returned true. Several updates
 * depend on one another: lookup tables, categories and columns created in one are referenced by
 * rows or columns in a later one, so they rely on running in name order. Two updates are gated by
 * the shared gYearToApply value and return true without changes for earlier years.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;

public partial class SqlDatabaseVersionUpdates
{


    #region 21.05.05

        /// <summary>
        /// Rebuilds the email log table with a drop followed by a create, so running it where the
        /// table already exists leaves it empty with the new layout instead of stopping at the
        /// create.
        /// </summary>
        private static bool DoUpdate_210505_1()
        {
            // result gates each step: it starts true so the first block runs, and every later
            // block runs only when the previous ExecuteChange returned true, so a failed drop
            // skips the create and false goes back to the caller.
            bool result = true;
            // prepend and append are reused by each step, and every block sets both before its
            // call, so no text from an earlier step carries into the next one.
            string prepend = "";
            string append = "";

            //email log table

            if (result)
            {
                //---------- drop-old-table ----------

                prepend = "DROP TABLE IF EXISTS ";
                append = ";";
                // The table name is passed apart from the text placed before and after it; the
                // same name is passed again for the create below.
                result = ExecuteChange("messagecenter_email_log", 1, prepend, append);
            }

            if (result)
            {
                //---------- add-new-table ----------

                prepend = "CREATE TABLE  ";
                // AutoSequenceID is the only key and auto-increments, so each log row gets its own
                // ID; FamRefNum, StuRefNum and message_ID default to 0, while EmailAddress and
                // UpdateDate are NOT NULL with no default.
                append = " ( `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT,  `ZENRETIXUser` varchar(45) DEFAULT NULL,  `FamRefNum` bigint(20) unsigned DEFAULT '0',  `FamName` varchar(100) DEFAULT NULL,  `StuRefNum` bigint(20) unsigned DEFAULT '0',  `StuName` varchar(200) DEFAULT NULL,  `EmailAddress` TEXT NOT NULL,  `Status` varchar(250) DEFAULT NULL,  `SendLocation` varchar(55) DEFAULT NULL,  `message_ID` int(10) unsigned NOT NULL DEFAULT '0',  `UpdateDate` datetime NOT NULL,  PRIMARY KEY(`AutoSequenceID`)  ) ENGINE = InnoDB AUTO_INCREMENT = 0 DEFAULT CHARSET = latin1; ";
                result = ExecuteChange("messagecenter_email_log", 1, prepend, append);
            }

            // True only when both the drop and the create reported success.
            return result;
        }

    #endregion 21.05.05


    #region 21.05.05.1

    /// <summary>
    /// Adds a nullable SubmitDate column to the health/custom submissions table right after
    /// DataField2; existing rows get NULL.
    /// </summary>
    private static bool DoUpdate_210505_2()
        {
            bool result = true;
            string prepend = "";
            string append = "";

            //health/custom tables

            if (result)
            {
                //---------- alter-database-1 ----------

                prepend = "ALTER TABLE ";
                append = " ADD COLUMN `SubmitDate` DATETIME NULL DEFAULT NULL AFTER `DataField2`;";
                // This call passes 2 where most updates here pass 1; the number goes to
                // ExecuteChange unchanged.
                result = ExecuteChange("IncomingStudentSubmissionsHealthCustomFields", 2, prepend, append);
            }

            return result;
        }

    #endregion 21.05.05.1


    #region 21.05.05 general store priv

        /// <summary>
        /// Adds a GeneralStore privilege column for each of the twenty buildings, 01 through 20, to
        /// two tables, 1617_Privs first and then privs, using the same ALTER text for both.
        /// </summary>
        private static bool DoUpdate_210505_3()
        {
            bool result = true;
            string prepend = "";
            string append = "";

            //---------- add-privs-columns ----------
            if (result)
            {
                //1617_Privs table

                prepend = "ALTER TABLE ";
                // Every column is a smallint defaulting to '3' and is placed after the
                // MessageCenter column of the same building, so each building's columns stay side
                // by side; all twenty ADD clauses form one statement, and only the last ends with
                // a semicolon.
                append = " ADD PrivBldg01_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg01_MessageCenter," +
                    "  ADD PrivBldg02_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg02_MessageCenter," +
                    "  ADD PrivBldg03_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg03_MessageCenter," +
                    "  ADD PrivBldg04_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg04_MessageCenter," +
                    "  ADD PrivBldg05_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg05_MessageCenter," +
                    "  ADD PrivBldg06_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg06_MessageCenter," +
                    "  ADD PrivBldg07_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg07_MessageCenter," +
                    "  ADD PrivBldg08_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg08_MessageCenter," +
                    "  ADD PrivBldg09_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg09_MessageCenter," +
                    "  ADD PrivBldg10_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg10_MessageCenter," +
                    "  ADD PrivBldg11_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg11_MessageCenter," +
                    "  ADD PrivBldg12_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg12_MessageCenter," +
                    "  ADD PrivBldg13_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg13_MessageCenter," +
                    "  ADD PrivBldg14_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg14_MessageCenter," +
                    "  ADD PrivBldg15_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg15_MessageCenter," +
                    "  ADD PrivBldg16_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg16_MessageCenter," +
                    "  ADD PrivBldg17_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg17_MessageCenter," +
                    "  ADD PrivBldg18_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg18_MessageCenter," +
                    "  ADD PrivBldg19_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg19_MessageCenter," +
                    "  ADD PrivBldg20_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg20_MessageCenter; ";
                // If this ALTER fails, result becomes false and the privs table is left untouched.
                result = ExecuteChange("1617_Privs", 1, prepend, append);

            }

            // Runs only after 1617_Privs was altered; if this second ALTER fails, the first table
            // keeps its new columns, since MySQL commits DDL as it runs, and the method returns
            // false.
            if (result)
            {
                //privs table
                prepend = "ALTER TABLE ";
                // Same twenty clauses as above, so both tables end up with matching names,
                // positions and defaults; the two lists stay alike only while they are edited
                // together.
                append = " ADD PrivBldg01_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg01_MessageCenter," +
                    "  ADD PrivBldg02_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg02_MessageCenter," +
                    "  ADD PrivBldg03_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg03_MessageCenter," +
                    "  ADD PrivBldg04_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg04_MessageCenter," +
                    "  ADD PrivBldg05_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg05_MessageCenter," +
                    "  ADD PrivBldg06_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg06_MessageCenter," +
                    "  ADD PrivBldg07_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg07_MessageCenter," +
                    "  ADD PrivBldg08_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg08_MessageCenter," +
                    "  ADD PrivBldg09_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg09_MessageCenter," +
                    "  ADD PrivBldg10_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg10_MessageCenter," +
                    "  ADD PrivBldg11_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg11_MessageCenter," +
                    "  ADD PrivBldg12_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg12_MessageCenter," +
                    "  ADD PrivBldg13_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg13_MessageCenter," +
                    "  ADD PrivBldg14_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg14_MessageCenter," +
                    "  ADD PrivBldg15_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg15_MessageCenter," +
                    "  ADD PrivBldg16_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg16_MessageCenter," +
                    "  ADD PrivBldg17_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg17_MessageCenter," +
                    "  ADD PrivBldg18_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg18_MessageCenter," +
                    "  ADD PrivBldg19_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg19_MessageCenter," +
                    "  ADD PrivBldg20_GeneralStore smallint(6) DEFAULT '3' AFTER PrivBldg20_MessageCenter; ";
                result = ExecuteChange("privs", 1, prepend, append);

            }



            return result;
        }

    #endregion 21.05.05 general store priv


    #region 21.05.06 Postsecondary Institutions template

        /// <summary>
        /// Recreates the post-secondary institutions lookup table empty; the drop comes first so
        /// the create does not meet an existing table.
        /// </summary>
        private static bool DoUpdate_210506_1()
        {
            bool result = true;
            string prepend = "";
            string append = "";

            if (result)
            {
                //---------- drop-table ----------

                prepend = "DROP TABLE IF EXISTS ";
                append = ";";
                result = ExecuteChange("static_RalvoBex_PostSecondaryInstitutions", 1, prepend, append);
            }

            if (result)
            {
                //---------- add-table ----------

                prepend = "CREATE TABLE  ";
                // The primary key pairs InstitutionID with YearAsOfSpring, so the same institution
                // can appear once per year, e.g. one row for 2020 and another for 2021, but not
                // twice in the same year.
                append = " ( `YearAsOfSpring` smallint(6) NOT NULL DEFAULT '0',  `NameOfInstitution` varchar(100) NOT NULL,  `InstitutionID` varchar(20) NOT NULL,  PRIMARY KEY(`InstitutionID`,`YearAsOfSpring`) USING BTREE  ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
                result = ExecuteChange("static_RalvoBex_PostSecondaryInstitutions", 1, prepend, append);
            }

            return result;
        }

    #endregion 21.05.06 Postsecondary Institutions template


    #region 21.05.10 SpecialEd MN

        /// <summary>
        /// Extends SpecialEdHistory with five columns chained after SchoolHoursPerWeek, each AFTER
        /// naming the column added just before it, so they land in the listed order.
        /// </summary>
        private static bool DoUpdate_210510_1()
        {
            bool result = true;
            string prepend = "";
            string append = "";

            if (result)
            {
                //---------- add-columns ----------

                prepend = "ALTER TABLE ";
                // EvaluationStatus defaults to '1', the code that the status lookup built by
                // DoUpdate_210510_3 gives to 'Not evaluated'; InstructionalSetting and
                // PlacingLocalEducationAgency are redefined as text columns by DoUpdate_210513_1,
                // so that update depends on these columns existing.
                append = " ADD COLUMN `SchoolId` varchar(20) DEFAULT null AFTER SchoolHoursPerWeek," +
                    "  ADD COLUMN `ServiceHours` smallint(6) DEFAULT null AFTER SchoolId," +
                    "  ADD COLUMN `InstructionalSetting` smallint(6) DEFAULT '00' AFTER ServiceHours," +
                     "  ADD COLUMN `EvaluationStatus` smallint(6) DEFAULT '1' AFTER InstructionalSetting," +
                     "  ADD COLUMN `PlacingLocalEducationAgency` smallint(6) DEFAULT null AFTER EvaluationStatus;";
                result = ExecuteChange("SpecialEdHistory", 1, prepend, append);
            }

            return result;
        }

        /// <summary>
        /// Recreates the Minnesota instructional-setting lookup and fills it; the drop, create and
        /// insert run in that order because the insert has no column list and relies on the two
        /// columns just created.
        /// </summary>
        private static bool DoUpdate_210510_2()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- drop-table ----------

                prepend = "DROP TABLE IF EXISTS ";
                append = ";";
                result = ExecuteChange("static_SpecialEdInstructionalSettings_RalvoBex_MN", 1, prepend, append);
            }

            if (result)
            {
                //---------- add-table ----------

                prepend = "CREATE TABLE  ";
                // SettingCode is the primary key, so each code in the insert below may appear only
                // once; a repeated code would make the insert fail and the method return false.
                append = " ( `SettingCode` varchar(3) NOT NULL,  `SettingDescription` varchar(200) NOT NULL,  PRIMARY KEY(`SettingCode`) USING BTREE  ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
                result = ExecuteChange("static_SpecialEdInstructionalSettings_RalvoBex_MN", 1, prepend, append);
            }


            if (result)
            {
                //---------- add-records ----------

                prepend = "INSERT INTO ";
                // Values go positionally as (SettingCode, SettingDescription), with codes kept as
                // strings so the leading zero stays, e.g. '01' rather than 1. Codes are grouped by
                // age band with gaps between groups: 00 for no IEP/IFSP, 01-08 for ages 6-21,
                // 11-17 for birth to 2, and 30-45 for PK 3-5.
                append = " VALUES  ('00','No IEP/IFSP'),  ('01','6-21: Outside of regular class room less than 21 percent of school day'),  ('02','6-21: Resource room between 21 percent and 60 percent of school day'),  ('03','6-21: Separate classroom more than 60 percent of school day'),  ('04','6-21: Public separate day school facility > 50 percent of school day'),  ('05','6-21: Private separate day school facility > 50 percent of school day'),  ('06','6-21: Public residential facility greater than 50 percent of school day'),  ('07','6-21: Private residential facility greater than 50 percent of school day'),  ('08','6-21: Homebound/hospital placement'),  ('11','Birth-2: Designed for children with development delays'),  ('12','Birth-2: Designed for typically developing children'),  ('13','Birth-2: Home'),  ('14','Birth-2: Hospital (inpatient)'),  ('15','Birth-2: Residential Facility'),  ('16','Birth-2: Service provider location'),  ('17','Birth-2: Other setting'),  ('30','PK 3-5: Child enrolled in and receiving special education services in approved voluntary pre-K setting'),  ('31','PK 3-5: Participates in an EC or KG (non-special ed) program at least 10 hrs per week and receives the majority of SpEd services in setting'),  ('32','PK 3-5: Participates in an EC or KG (non-special ed) program at least 10 hrs per week and receives the majority of SpEd services in another location'),  ('33','PK 3-5: Participates in an EC or KG (non-special ed) program up to 10 hrs per week and receives the majority of SpEd services in this setting'),  ('34','PK 3-5: Participates in an EC or KG (non-special ed) program up to 10 hrs per week but receives the majority of SpEd services in another location'),  ('39','PK 3-5: Child enrolled in and receiving special education services in approved school readiness plus program setting'),  ('41','PK 3-5: Separate Class'),  ('42','PK 3-5: Separate School'),  ('43','PK 3-5: Residential Facility'),  ('44','PK 3-5: Service Provider Location'),  ('45','PK 3-5: Home'); ";
                result = ExecuteChange("static_SpecialEdInstructionalSettings_RalvoBex_MN", 1, prepend, append);
            }

            return result;
        }

        /// <summary>
        /// Recreates the Minnesota evaluation-status lookup in the same three steps as the
        /// instructional-setting one: drop, create with StatusCode as primary key, then a
        /// positional insert.
        /// </summary>
        private static bool DoUpdate_210510_3()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- drop-table ----------

                prepend = "DROP TABLE IF EXISTS ";
                append = ";";
                result = ExecuteChange("static_SpecialEdEvaluationStatus_RalvoBex_MN", 1, prepend, append);
            }

            if (result)
            {
                //---------- add-table ----------

                prepend = "CREATE TABLE  ";
                append = " ( `StatusCode` varchar(3) NOT NULL,  `StatusDescription` varchar(100) NOT NULL,  PRIMARY KEY(`StatusCode`) USING BTREE  ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
                result = ExecuteChange("static_SpecialEdEvaluationStatus_RalvoBex_MN", 1, prepend, append);
            }


            if (result)
            {
                //---------- add-records ----------

                prepend = "INSERT INTO ";
                // Eight single-character codes, '1' through '8'; '1' is the value that
                // SpecialEdHistory.EvaluationStatus defaults to since DoUpdate_210510_1.
                append = " VALUES  ('1','Not evaluated, non-disabled, no IEP/IFSP regular education only'),  ('2','Shared-Time K-12 – Evaluated or EC – Evaluated'),  ('3','Evaluated – requires services but not yet in a program'),  ('4','Evaluated – receiving special education services'),  ('5','Evaluated – qualifies for services, parent refused'),  ('6','Evaluated – receiving services in district and receiving services through a public agency'),  ('7','Student IEP/IFSP was terminated during the school year'),  ('8','Student in Early Intervening Services'); ";
                result = ExecuteChange("static_SpecialEdEvaluationStatus_RalvoBex_MN", 1, prepend, append);
            }


            return result;
        }

        /// <summary>
        /// Renames the LEA lookup to drop its state suffix; unlike the other updates, the name
        /// given to ExecuteChange is the old table name, and the new one travels inside append.
        /// </summary>
        private static bool DoUpdate_210510_4()
        {
            bool result = true;
            string prepend = "";
            string append = "";

            //rename to remove ne
            string oldName = "static_RalvoBex_LEAs_NE";
            string newName = "static_RalvoBex_LEAs";
            if (result)
            {
                //---------- alter-table ----------

                prepend = "ALTER TABLE ";  //TABLE must come before dbname
                // This builds "ALTER TABLE static_RalvoBex_LEAs_NE RENAME TO static_RalvoBex_LEAs;".
                append = " RENAME TO " + newName + ";";
                // Only one statement runs, so the method's result is just this call's outcome.
                result = ExecuteChange(oldName, 1, prepend, append);
            }


            return result;
        }


        /// <summary>
        /// Adds an iCal row to Integrations, but only for years from 2020 on.
        /// </summary>
        private static bool DoUpdate_210512_1()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            // gYearToApply decides whether the change applies: for 2019 the block is skipped and
            // the method still returns true, counting as success with nothing inserted; for 2020
            // or later the row is added.
            if (gYearToApply >= 2020)
            {

                if (result)
                {
                    //---------- add-new-integration ----------


                    prepend = "INSERT INTO ";
                    // VendorID 15 is given explicitly, with write hour 19 and minute 0;
                    // IsFTPEnabled is 0 and FTPProtocol is 'None'.
                    append = " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol)" +
                         "  VALUES (15, 'iCal', 1, 19, 0, 0, 'None'); ";
                    // Passes 2, like the later Integrations column change in DoUpdate_210518_1.
                    result = ExecuteChange("Integrations", 2, prepend, append);
                }

            }


            return result;
        }

    /// <summary>
    /// Registers the ELPA21 test category as CategoryNumber 135; the test codes added by
    /// DoUpdate_210512_3 use this number, so this update comes first.
    /// </summary>
    private static bool DoUpdate_210512_2()
        {
            bool result = true;
            string prepend = "";
            string append = "";

            //add new category

            if (result)
            {
                //---------- add-records ----------

                prepend = "INSERT INTO ";
                append = " (CategoryNumber, CategoryID, CategoryName, Publisher, RecordType, SortOrder)" +
                    "  VALUES(135, 'ktsELPA21', 'ELPA21', 'ELPA21', 0, 6830); ";
                result = ExecuteChange("static_test_categories", 1, prepend, append);
            }




            return result;
        }


        /// <summary>
        /// Adds ten ELPA21 test codes, all under CategoryNumber 135 and TestGroup 'ELPA21', each
        /// with IsGradStatus false and RecordType 0.
        /// </summary>
        private static bool DoUpdate_210512_3()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- add-records ----------

                prepend = "INSERT INTO ";
                // TestIDs step by 100 per skill, from 03100100 for the overall score through
                // 03100500 for writing, and a trailing 10 marks the second measure of a skill,
                // e.g. 03100300 Reading Scale Score and 03100310 Reading Performance Level;
                // SubjectArea is 'C', 'LA', 'R' or 'W' to match.
                append = " (TestID, CategoryNumber, TestName, Description, IsGradStatus, TestGroup, RecordType, SubjectArea) VALUES  ('03100100', 135, 'Grade 9 ELPA21 Summative Scale Score', '', false, 'ELPA21', 0,  'C'),  ('03100110', 135, 'Grade 9 ELPA21 Summative Comprehension Scale Score', '', false, 'ELPA21', 0,  'C'),  ('03100200', 135, 'Listening Scale Score', '', false, 'ELPA21', 0,  'LA'),  ('03100210', 135, 'Listening Performance Level', '', false, 'ELPA21', 0,  'LA'),  ('03100300', 135, 'Reading Scale Score', '', false, 'ELPA21', 0,  'R'),  ('03100310', 135, 'Reading Performance Level', '', false, 'ELPA21', 0,  'R'),  ('03100400', 135, 'Speaking Scale Score', '', false, 'ELPA21', 0,  'LA'),  ('03100410', 135, 'Speaking Performance Level', '', false, 'ELPA21', 0,  'LA'),  ('03100500', 135, 'Writing Scale Score', '', false, 'ELPA21', 0,  'W'),  ('03100510', 135, 'Writing Performance Level', '', false, 'ELPA21', 0,  'W');";
                result = ExecuteChange("Static_TestCodes", 1, prepend, append);
            }

            return result;
        }

        /// <summary>
        /// Redefines TestScores.Score as nullable VARCHAR(20) defaulting to NULL, so after this it
        /// holds any text up to 20 characters.
        /// </summary>
        private static bool DoUpdate_210512_4()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- change-column ----------

                prepend = "ALTER TABLE ";
                append = " CHANGE COLUMN `Score` `Score` VARCHAR(20) NULL DEFAULT NULL ;";
                result = ExecuteChange("TestScores", 1, prepend, append);
            }

            return result;
        }




        /// <summary>
        /// Turns two SpecialEdHistory columns added by DoUpdate_210510_1 into strings:
        /// InstructionalSetting becomes varchar(2) defaulting to '00', the same form as
        /// two-character SettingCode values such as '03', and PlacingLocalEducationAgency becomes
        /// varchar(20) defaulting to NULL.
        /// </summary>
        private static bool DoUpdate_210513_1()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- change-columns ----------

                prepend = "ALTER TABLE ";
                // CHANGE COLUMN takes an old and a new name; both are the same here, so only the
                // type and default change.
                append = " CHANGE COLUMN `InstructionalSetting` `InstructionalSetting` varchar(2) DEFAULT '00'," +
                "  CHANGE COLUMN `PlacingLocalEducationAgency` `PlacingLocalEducationAgency` varchar(20) DEFAULT NULL;";
                result = ExecuteChange("SpecialEdHistory", 1, prepend, append);
            }

            return result;
        }


        /// <summary>
        /// Adds student list category 56, 'Special Ed History', for MN; the thirteen items inserted
        /// by DoUpdate_210514_2 carry 56 as their second value.
        /// </summary>
        private static bool DoUpdate_210514_1()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- add-records ----------

                prepend = "INSERT INTO ";
                append = " (CategoryID, CategoryName, State) VALUES  (56, 'Special Ed History', 'MN'); ";
                result = ExecuteChange("static_studentlistcategory", 1, prepend, append);
            }

            return result;
        }

        /// <summary>
        /// Inserts thirteen MN student-list items, IDs 3100 through 3112, each a row of nine
        /// positional values: item ID, category 56, label, the string 'specialedhistorymn', a
        /// select expression with alias, two more column expressions, 'MN' and a trailing 0.
        /// </summary>
        private static bool DoUpdate_210514_2()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- add-records ----------

                prepend = "INSERT INTO ";
                // In the C# literal \\' becomes \' in the SQL, an escaped quote inside a MySQL
                // string, so item 3100 stores Date_Format(seh.SpecialEdBeginDate, '%m/%d/%Y') AS
                // SE_BeginDate. Most items pair a code with its text, e.g. 3108 selects
                // seh.InstructionalSetting and 3109 seis.SettingDescription, the description
                // column of the lookup built in DoUpdate_210510_2.
                append = " VALUES  (3100, 56, 'SpEd Begin Date', 'specialedhistorymn', 'Date_Format(seh.SpecialEdBeginDate, \\'%m/%d/%Y\\') AS SE_BeginDate', 'seh.SpecialEdBeginDate', 'seh.SpecialEdBeginDate', 'MN', 0),  (3101, 56, 'SpEd End Date', 'specialedhistorymn', 'Date_Format(seh.SpecialEdEndDate, \\'%m/%d/%Y\\') AS SE_EndDate', 'seh.SpecialEdEndDate', 'seh.SpecialEdEndDate', 'MN', 0),  (3102, 56, 'SpEd Serving Sch Cd', 'specialedhistorymn', 'seh.SchoolId AS SE_SrvSchCd', 'seh.SchoolId', 'seh.SchoolId', 'MN', 0),  (3103, 56, 'SpEd Serving Sch Txt', 'specialedhistorymn', 'b_mn.BuildingName AS SE_SrvSchTxt', 'b_mn.BuildingName', 'b_mn.BuildingName', 'MN', 0),  (3104, 56, 'SpEd Placing LEA Cd', 'specialedhistorymn', 'seh.PlacingLocalEducationAgency AS SE_PlcLeaCd', 'seh.PlacingLocalEducationAgency', 'seh.PlacingLocalEducationAgency', 'MN', 0),  (3105, 56, 'SpEd Placing LEA Txt', 'specialedhistorymn', 'lea.NameOfInstitution AS SE_PlcLeaTxt', 'lea.NameOfInstitution', 'lea.NameOfInstitution', 'MN', 0),  (3106, 56, 'SpEd Prim Dis Cd', 'specialedhistorymn', 'seh.PrimaryDisability AS SE_PrimDisCd', 'seh.PrimaryDisability', 'seh.PrimaryDisability', 'MN', 0),  (3107, 56, 'SpEd Prim Dis Txt', 'specialedhistorymn', 'dis_mn.DisabilityDesc AS SE_PrimDisTxt', 'dis_mn.DisabilityDesc', 'dis_mn.DisabilityDesc', 'MN', 0),  (3108, 56, 'SpEd Instr Set Cd', 'specialedhistorymn', 'seh.InstructionalSetting AS SE_InstrSetCd', 'seh.InstructionalSetting', 'seh.InstructionalSetting', 'MN', 0),  (3109, 56, 'SpEd Instr Set Txt', 'specialedhistorymn', 'seis.SettingDescription AS SE_InstrSetTxt', 'seis.SettingDescription', 'seis.SettingDescription', 'MN', 0),  (3110, 56, 'SpEd Eval Status Cd', 'specialedhistorymn', 'seh.EvaluationStatus AS SE_EvalStatCd', 'seh.EvaluationStatus', 'seh.EvaluationStatus', 'MN', 0),  (3111, 56, 'SpEd Eval Status Txt', 'specialedhistorymn', 'sees.StatusDescription AS SE_EValStatTxt', 'sees.StatusDescription', 'sees.StatusDescription', 'MN', 0),  (3112, 56, 'SpEd Service Hrs', 'specialedhistorymn', 'seh.ServiceHours AS SE_ServHrs', 'seh.ServiceHours', 'seh.ServiceHours', 'MN', 0); ";
                result = ExecuteChange("static_studentlistcategoryitems", 1, prepend, append);
            }

            return result;
        }

    /// <summary>
    /// Adds the thirteen new item IDs, 3100 to 3112, to static_studentlistitems only when
    /// gYearToApply is 2021 or later; for 2020 nothing is inserted and true is returned.
    /// </summary>
    private static bool DoUpdate_210514_3()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (gYearToApply >= 2021)
            {

                if (result)
                {
                    //---------- add-records ----------

                    prepend = "INSERT INTO ";
                    // Each value is a one-column row, and the IDs mirror those inserted by
                    // DoUpdate_210514_2.
                    append = " VALUES (3100),(3101),(3102),(3103),(3104),(3105),(3106),(3107),(3108),(3109),(3110),(3111),(3112);";
                    result = ExecuteChange("static_studentlistitems", 2, prepend, append);
                }
            }

            return result;
        }

    /// <summary>
    /// Adds a nullable IdentityUrl text column to Integrations right after ImmunizationsUrl.
    /// </summary>
    private static bool DoUpdate_210518_1()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- add-column ----------

                prepend = "ALTER TABLE ";
                append = " ADD COLUMN `IdentityUrl` text DEFAULT null AFTER `ImmunizationsUrl`;";
                result = ExecuteChange("Integrations", 2, prepend, append);
            }

            return result;
        }


        /// <summary>
        /// Adds attendance totals to ProgramHistory after EconomicIndicator: whole days as a
        /// smallint and hours as unsigned float(7,2), both 0 for existing rows. float(7,2) keeps
        /// two decimals and up to five digits before the point, so the largest value is 99999.99.
        /// </summary>
        private static bool DoUpdate_210518_2()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- add-extra-fields ----------

                prepend = "ALTER TABLE ";
                append = " ADD COLUMN `AttendanceDays` smallint(6) DEFAULT 0 AFTER `EconomicIndicator`," +
                    "  ADD COLUMN `AttendanceHours` float(7,2) unsigned DEFAULT 0.00 AFTER `AttendanceDays`; ";
                result = ExecuteChange("ProgramHistory", 1, prepend, append);
            }

            return result;
        }


        /// <summary>
        /// Adds two calculated/override pairs to EnrollmentHistory_WI, chained after
        /// ExpectedTransferSchool: each IsCalculated flag is NOT NULL and defaults to 1, so every
        /// existing row starts with it set, while its one-character override column starts as NULL.
        /// </summary>
        private static bool DoUpdate_210518_3()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- add-override-fields ----------

                prepend = "ALTER TABLE ";
                append = " ADD COLUMN `IsCalculatedTFS` TINYINT(1) NOT NULL DEFAULT '1' AFTER `ExpectedTransferSchool`," +
                    "  ADD COLUMN `OverrideTFS` VARCHAR(1) NULL AFTER `IsCalculatedTFS`, " +
                    " ADD COLUMN `IsCalculatedOCT1` TINYINT(1) NOT NULL DEFAULT '1' AFTER `OverrideTFS`, " +
                    " ADD COLUMN `OverrideOCT1` VARCHAR(1) NULL DEFAULT NULL AFTER `IsCalculatedOCT1`; ";
                result = ExecuteChange("EnrollmentHistory_WI", 2, prepend, append);
            }

            return result;
        }

    /// <summary>
    /// Adds Description, ZENRETIXUser and UpdateDate after Content, each AFTER naming the previous
    /// new column so they land in that order; DoUpdate_210518_5 and DoUpdate_210518_6 apply the
    /// same text to two other template tables.
    /// </summary>
    private static bool DoUpdate_210518_4()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- add-fields ----------

                prepend = "ALTER TABLE ";
                append = " ADD COLUMN `Description` TEXT AFTER `Content`, " +
                    " ADD COLUMN `ZENRETIXUser` TEXT AFTER `Description`, " +
                    " ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `ZENRETIXUser`; ";
                result = ExecuteChange("Templates_StandardsBenchmarkForms", 1, prepend, append);
            }

            return result;
        }

        /// <summary>
        /// Same three columns as DoUpdate_210518_4, on the report card template table; the three
        /// appends are identical, so the template tables stay alike only while they are edited
        /// together.
        /// </summary>
        private static bool DoUpdate_210518_5()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- add-fields ----------

                prepend = "ALTER TABLE ";
                append = " ADD COLUMN `Description` TEXT AFTER `Content`, " +
                    " ADD COLUMN `ZENRETIXUser` TEXT AFTER `Description`, " +
                    " ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `ZENRETIXUser`; ";
                result = ExecuteChange("Templates_ReportCardForms", 1, prepend, append);
            }

            return result;
        }

        /// <summary>
        /// Third copy of the same column additions, for the student info template table.
        /// </summary>
        private static bool DoUpdate_210518_6()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- add-fields ----------

                prepend = "ALTER TABLE ";
                append = " ADD COLUMN `Description` TEXT AFTER `Content`, " +
                    " ADD COLUMN `ZENRETIXUser` TEXT AFTER `Description`, " +
                    " ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `ZENRETIXUser`; ";
                result = ExecuteChange("Templates_StudentInfoForms", 1, prepend, append);
            }

            return result;
        }

        /// <summary>
        /// Gives the WI career education program lookup a year range and closes four programs at
        /// 2020. The two columns are added without AFTER, so they become the last two columns,
        /// which the positional insert in DoUpdate_210518_8 relies on.
        /// </summary>
        private static bool DoUpdate_210518_7()
        {
            bool result = true;
            string prepend = "";
            string append = "";

            //add date fields
            if (result)
            {
                //---------- add-fields ----------

                prepend = "ALTER TABLE ";
                append = " ADD COLUMN `StartYearAsOfFall` smallint(6) default null, " +
                    " ADD COLUMN `EndYearAsOfFall` smallint(6) default null;";
                result = ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", 1, prepend, append);
            }

            //Non certified are not being used after 2020-21
            if (result)
            {
                //---------- update-records ----------

                prepend = "UPDATE ";
                // Ends ProgramIDs 1043 to 1046 with 2020; every other row keeps NULL in both new
                // columns.
                append = " SET EndYearAsOfFall = 2020 WHERE ProgramID IN (1043,1044,1045,1046);";
                result = ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", 1, prepend, append);
            }

            return result;
        }



        /// <summary>
        /// Drops the table's primary key and then adds six programs starting in 2021. The drop
        /// comes first because two of the new rows reuse ProgramIDs 1044 and 1045, which the
        /// previous update ended at 2020.
        /// </summary>
        private static bool DoUpdate_210518_8()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- drop-primary-key ----------

                prepend = "ALTER TABLE ";
                append = " DROP PRIMARY KEY;";
                result = ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", 1, prepend, append);
            }

            if (result)
            {
                //---------- add-records ----------

                prepend = "INSERT INTO ";
                // Values are positional: ID, type, name, StartYearAsOfFall, EndYearAsOfFall. For
                // example, '1044' now has one row ending in 2020 and another, Supervised
                // Agricultural Experience, starting in 2021 with no end, so the two ranges do not
                // overlap.
                append = " VALUES  ('1044', 'Non Certified Career Education Program', 'Supervised Agricultural Experience', 2021, null), " +
                    "('1045', 'Non Certified Career Education Program', 'Simulated Worksite', 2021, null), " +
                    "('1048', 'Non Certified Career Education Program', 'Work Release', 2021, null), " +
                    "('1049', 'Non Certified Career Education Program', 'Volunteer', 2021, null), " +
                    " ('1050', 'Non Certified Career Education Program', 'Entrepreneurial Student Business', 2021, null), " +
                    " ('1051', 'Non Certified Career Education Program', 'Internship/Local co-op', 2021, null); ";
                result = ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", 1, prepend, append);
            }

            return result;
        }

    /// <summary>
    /// Rebuilds the WI section program lookup from one list that merges world language, dual
    /// enrollment and career education codes, each with an optional year range.
    /// </summary>
    private static bool DoUpdate_210520_1()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- drop-table ----------

                prepend = "DROP TABLE IF EXISTS ";
                append = ";";
                result = ExecuteChange("static_studentSectionPrograms_WI", 1, prepend, append);
            }

            if (result)
            {
                //---------- add-table ----------

                prepend = "CREATE TABLE  ";
                // No primary key is declared, so the same ProgramCode can sit in more than one
                // row, as 1044 and 1045 do below with ranges ending in 2020 and starting in 2021.
                append = " ( `ProgramCode` varchar(20) NOT NULL," +
                    "  `ProgramTypeDescriptor` varchar(100) NOT NULL," +
                    "  `ProgramName` varchar(100) NOT NULL," +
                    "  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null" +
                    "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
                result = ExecuteChange("static_studentSectionPrograms_WI", 1, prepend, append);
            }


            if (result)
            {
                //---------- add-records ----------

                prepend = "INSERT INTO ";
                // Rows are (ProgramCode, ProgramTypeDescriptor, ProgramName, StartYearAsOfFall,
                // EndYearAsOfFall), and NULL leaves that side of the range open; 'NA' has an empty
                // type and name. The dual set shows the ranges: 'AS' ends in 2017, 'CC_PrivC' runs
                // from 2018 to 2019, and 'WI_CC_PrivC' starts in 2020 with no end.
                append = " VALUES  ('NA','','',null,null),  ('FLEX','WL','Foreign Language Exploratory Programs (FLEX)',null,null)," +
                    "  ('FLES','WL','Foreign Language in the Elementary School Programs (FLES)',null,null),  ('IMMR','WL','Immersion Programs (IMMR)',null,null)," +
                    "  ('WL','WL','World Language (WL)',null,null),  ('AS', 'Dual', 'Advanced Standing (AS)', null, 2017),  ('CCHS', 'Dual', 'College Credit in High School (CCHS)', null, 2017)," +
                    "  ('TC', 'Dual', 'Transcripted Credit (TS)', null, 2017),  ('YA', 'Dual', 'Youth Apprenticeship (YA)', null, 2017),  ('YOPC', 'Dual', 'Youth Options - Private College (YOPC)', null, 2017)," +
                    "  ('YOTC', 'Dual', 'Youth Options - Technical College (YOTC)', null, 2017),  ('YOUW', 'Dual', 'Youth Options - UW-System (YOUW)', null, 2017),  ('CO', 'Dual', 'Course Options (CO)', null, 2017)," +
                    "  ('CC_PrivC', 'Dual', 'College Course with Private College', 2018, 2019),  ('CC_TechC', 'Dual', 'College Course with Technical College', 2018, 2019),  ('CC_TribC', 'Dual', 'College Course with Tribal College', 2018, 2019)," +
                    "  ('CC_UW', 'Dual', 'College Course with UW System', 2018, null),  ('WI_CC_PrivC', 'Dual', 'College Course with WI Private College', 2020, null)," +
                    "  ('WI_CC_TechC', 'Dual', 'College Course with WI Technical College', 2020, null),  ('WI_CC_TribC', 'Dual', 'College Course with WI Tribal College', 2020, null)," +
                    "  ('HSC_PrivC', 'Dual', 'High School Course with Private College', 2018, 2019),  ('HSC_TechC', 'Dual', 'High School Course with Technical College', 2018, 2019)," +
                    "  ('HSC_TribC', 'Dual', 'High School Course with Tribal College', 2018, 2019),  ('HCS_UW', 'Dual', 'High School Course with UW System', 2018, null)," +
                    "  ('WI_HSC_PrivC', 'Dual', 'High School Course with WI Private College', 2020, null),  ('WI_HSC_TechC', 'Dual', 'High School Course with WI Technical College', 2020, null)," +
                    "  ('WI_HSC_TribC', 'Dual', 'High School Course with WI Tribal College', 2020, null),  ('OOS', 'Dual', 'Out-of-state Dual Enrollment', 2020, null)," +
                    "  ('1034', 'Certified', 'Youth Apprenticeship', null, null),  ('1035', 'Certified', 'State Co-op Ed. Skill Standards - DPI Occupational', null, null)," +
                    "  ('1036', 'Certified', 'State Co-op Ed. Skill Standards - DPI Youth Leadership', null, null),  ('1037', 'Certified', 'State Co-op Ed. Skill Standards - DPI Employability Skills', null, null)," +
                    "  ('1038', 'Certified', 'IRC State Approved WTCS- Embedded Technical Diploma', null, null),  ('1039', 'Certified', 'IRC State Approved WTCS- Technical Diploma', null, null)," +
                    "  ('1040', 'Certified', 'IRC State Approved WTCS- Associates', null, null),  ('1041', 'Certified', 'IRC State Approved Business & Industry', null, null)," +
                    "  ('1042', 'Certified', 'IRC - Not State Approved', null, null),  ('1043', 'Non Certified', 'Local Co-op', null, 2020),  ('1044', 'Non Certified', 'Supervised occupational experience', null, 2020)," +
                    "  ('1045', 'Non Certified', 'Simulation', null, 2020),  ('1046', 'Non Certified', 'Internship', null, 2020),  ('1047', 'Non Certified', 'School-based Enterprise', null, null)," +
                    "  ('1044', 'Non Certified', 'Supervised Agricultural Experience', 2021, null),  ('1045', 'Non Certified', 'Simulated Worksite', 2021, null),  ('1048', 'Non Certified', 'Work Release', 2021, null)," +
                    "  ('1049', 'Non Certified', 'Volunteer', 2021, null),  ('1050', 'Non Certified', 'Entrepreneurial Student Business', 2021, null),  ('1051', 'Non Certified', 'Internship/Local co-op', 2021, null); ";
                result = ExecuteChange("static_studentSectionPrograms_WI", 1, prepend, append);
            }

            return result;
        }

    /// <summary>
    /// Recreates the per-student section program table empty, dropping any existing rows; each row
    /// ties StuRefNum, CourseNum, SectionID and YearAsOfFall to a ProgramCode.
    /// </summary>
    private static bool DoUpdate_210521_1()
        {
            bool result = true;
            string prepend = "";
            string append = "";


            if (result)
            {
                //---------- drop-old-table ----------

                prepend = "DROP TABLE IF EXISTS ";
                append = ";";
                result = ExecuteChange("studentSectionPrograms", 1, prepend, append);
            }

            if (result)
            {
                //---------- add-table ----------

                prepend = "CREATE TABLE  ";
                // AutoSequenceID is the only key, so the other columns need not be unique
                // together; ProgramCode is varchar(20), the same size as ProgramCode in
                // static_studentSectionPrograms_WI.
                append = " ( `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT,  `StuRefNum` bigint(20) unsigned DEFAULT '0',  `CourseNum` smallint(6) NOT NULL,  `SectionID` smallint(6) NOT NULL,  `ProgramCode` varchar(20) NOT NULL,  `YearAsOfFall` smallint(6) NOT NULL,  PRIMARY KEY(`AutoSequenceID`) USING BTREE  ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
                result = ExecuteChange("studentSectionPrograms", 1, prepend, append);
            }

            return result;
        }


    #endregion 21.05.06 

}
