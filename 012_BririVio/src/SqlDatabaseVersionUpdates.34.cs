/*
 * Schema and reference-data migration steps, each a private static method that returns true on
 * success. Every step splits its SQL into a verb and the text that follows the table name, then
 * passes both to ExecuteChange along with the table name and a numeric argument. A boolean carries
 * the result from step to step, so one failure skips the rest of that method and false is
 * returned. Shared static state steers some steps: gYearToApply gates year-specific changes,
 * gMyConnection is used to find the latest stored year and the licensed state, and gBuildingsList
 * drives per-building inserts. Several methods assume earlier ones have run, because they fill,
 * alter or link to tables, columns and category item IDs that those earlier methods create.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Net.Sockets;
using System.Net;

#region Additional Namespaces ---------------------------------------------

using Telerik.Web.UI;

using MySql.Data.MySqlClient;
using iTextSharp.text.pdf;

using FileHelpers;

using Newtonsoft.Json;
using GridDataItem = Telerik.Web.UI.GridDataItem;
using GridEditFormItem = Telerik.Web.UI.GridEditFormItem;

using System.Text.Json;
using KellermanSoftware.NetEmailValidation;


#endregion Additional Namespaces ------------------------------------------

    public partial class SqlDatabaseVersionUpdates {
        
        #region variables


        #endregion variables

        // Add stuff to IA Enrollment Subject/Experience reference tables
        private static bool DoUpdate_250613_3()
        {
            // Starts true so the first guarded step runs. Each later step runs only if every
            // earlier ExecuteChange call returned true, so one failure skips the rest and the
            // method returns false.
            bool retValue = true;

            // The SQL verb and the statement tail are kept apart because ExecuteChange takes them
            // as separate arguments next to the table name. Each tail is written to follow the
            // table name.
            string aSqlCharType = "";
            string aSqlStatement = "";

            if (retValue)
            {

                #region Build new enrollment subject reference table
                // The tail opens with the column list. No primary key is declared and SubjectCode
                // may be NULL. The start and end fall years bound when a code applies, and a NULL
                // end year leaves the code open.
                aSqlCharType = "CREATE TABLE ";
                aSqlStatement = " (  `SubjectCode` varchar(100) DEFAULT NULL,  `SubjectDescription` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";

                // The table has to exist before the insert below, which targets the same table
                // name; a failed create skips that insert.
                retValue = ExecuteChange("static_subject_areas_sced_ia", 1, aSqlCharType, aSqlStatement);
                #endregion Build new enrollment subject reference table
            }

            if (retValue)
            {
                #region Add data to the new enrollment subject reference table
                aSqlCharType = "INSERT INTO ";
                // Values are positional, in column order: code, description, start year, end year.
                // Every row starts in fall 2025 with no end year, and the empty-string code is the
                // 'Not Specified' entry. The codes are two characters, which fits the VARCHAR(2)
                // WblSubject column that DoUpdate_250613_5 adds.
                aSqlStatement = " VALUES  ('', 'Not Specified', 2025, null), ('01', 'English Language and Literature', 2025, null), ('02', 'Mathematics', 2025, null), ('03', 'Life and Physical Science', 2025, null), ('04', 'Social Sciences and History', 2025, null), ('05', 'Visual and Performing Arts', 2025, null), ('07', 'Religious Education and Theology', 2025, null), ('08', 'Physical Health and Safety Education', 2025, null), ('09', 'Military Science', 2025, null), ('10', 'Information Technology', 2025, null), ('11', 'Communication and Audio/Visual Technology', 2025, null), ('12', 'Business and Marketing', 2025, null), ('13', 'Manufacturing', 2025, null), ('14', 'Health Care Sciences', 2025, null), ('15', 'Public, Protective, and Government Services', 2025, null), ('16', 'Hospitality and Tourism', 2025, null), ('17', 'Architecture and Construction', 2025, null), ('18', 'Agriculture, Food, and Natural Resources', 2025, null), ('19', 'Human Services', 2025, null), ('20', 'Transportation, Distribution and Logistics', 2025, null), ('21', 'Engineering and Technology', 2025, null), ('22', 'Miscellaneous', 2025, null), ('24', 'World Languages', 2025, null), ('25', 'Integrative Learning', 2025, null);";

                retValue = ExecuteChange("static_subject_areas_sced_ia", 1, aSqlCharType, aSqlStatement);
                #endregion Add data to the new enrollment subject reference table
            }

            return retValue;

        } // DoUpdate_250613_3

        // Add stuff to IA Enrollment Work-based Learning Experience reference tables
        private static bool DoUpdate_250613_4()
        {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            if (retValue)
            {

                #region Build new enrollment work-based learning experience reference table
                aSqlCharType = "CREATE TABLE ";
                // Unlike the subject table, ExperienceCode is NOT NULL and is the primary key.
                // Each code, including the empty 'Not Specified' one, can therefore appear only
                // once, and a repeated code in the insert below would be a duplicate-key error.
                aSqlStatement = " (  `ExperienceCode` varchar(100) NOT NULL,  `ExperienceDescription` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null,  PRIMARY KEY (`ExperienceCode`)  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";

                retValue = ExecuteChange("static_work_based_learning_experience_ia", 1, aSqlCharType, aSqlStatement);
                #endregion Build new enrollment work-based learning experience reference table
            }

            if (retValue)
            {
                #region Add data to the new enrollment work-based learning experience reference table
                aSqlCharType = "INSERT INTO ";
                // Codes 11 to 17 are two characters, matching the VARCHAR(2) WblExperience column
                // added by DoUpdate_250613_5. All rows start in fall 2025 and stay open.
                aSqlStatement = " VALUES  ('', 'Not Specified', 2025, null), ('11', 'Industry Partnership Projects', 2025, null), ('12', 'Simulated Work Experience', 2025, null), ('13', 'Student Learner Programs', 2025, null), ('14', 'Pre-apprenticeships', 2025, null), ('15', 'Internships', 2025, null), ('16', 'Unregistered Apprenticeships', 2025, null), ('17', 'Registered Apprenticeships', 2025, null);";
                    
                // Runs only if the CREATE TABLE above returned true.
                retValue = ExecuteChange("static_work_based_learning_experience_ia", 1, aSqlCharType, aSqlStatement);
                #endregion Add data to the new enrollment work-based learning experience reference table
            }

            return retValue;

        } // DoUpdate_250613_4

        // Add columns to ProgramHistoryIA for the new WBL subject/experience
        //      columns in the StuProgramsFull table of the database
        private static bool DoUpdate_250613_5()
        {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            if (retValue)
            {
                #region  Add columns to ProgramHistoryIA
                aSqlCharType = "ALTER TABLE ";
                // Both columns are added in one ALTER. The second AFTER names WblSubject, which is
                // created earlier in the same statement, so the two land in order right after
                // IrcCredential. Their two-character width holds the subject and experience codes
                // inserted by the two methods above.
                aSqlStatement = " ADD COLUMN `WblSubject` VARCHAR(2) DEFAULT NULL AFTER `IrcCredential`,  ADD COLUMN `WblExperience` VARCHAR(2) DEFAULT NULL AFTER `WblSubject`; ";
                retValue = ExecuteChange("ProgramHistory", 1, aSqlCharType, aSqlStatement);
                #endregion Add columns to ProgramHistoryIA
            }

            return retValue;
        } // DoUpdate_250613_5

        // IA embedded work-based learning reference table for WBL Experience changes
        private static bool DoUpdate_250624_1()
        {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            #region Add StartYear/EndYear columns to embedded work-based learning static table
            if (retValue)
            {
                aSqlCharType = "ALTER TABLE ";
                // The columns are added without AFTER, so MySQL appends them to the end of the
                // table. The positional INSERT below relies on that: its last two values go into
                // StartYearAsOfFall and EndYearAsOfFall.
                aSqlStatement = " ADD COLUMN StartYearAsOfFall smallint(6) default null, ADD COLUMN EndYearAsOfFall smallint(6) default null;";
                retValue = ExecuteChange("static_embeddedWorkBasedLearning_IA", 1, aSqlCharType, aSqlStatement);
            }

            if (retValue)
            {
                aSqlCharType = "UPDATE ";
                // Codes 14 and 16 are closed at fall 2024 before the new rows go in. This UPDATE
                // selects only by code, so run after the insert it would also close the 2025 rows.
                // For example, the old 14 row ends in 2024 and the new 14 row starts in 2025.
                aSqlStatement = " SET EndYearAsOfFall = 2024 WHERE code IN (14,16);";
                retValue = ExecuteChange("static_embeddedWorkBasedLearning_IA", 1, aSqlCharType, aSqlStatement);
            }

            if (retValue)
            {
                aSqlCharType = "INSERT INTO ";
                // Codes 14 and 16 come back with new descriptions and 17 is added. All three start
                // in 2025 with an open end year, so old and new rows share a code and differ only
                // in their year range.
                aSqlStatement = " VALUES  ( 14,'Quality Pre-apprenticeships',2025,null), ( 16,'Unregistered Apprenticeships',2025,null), ( 17,'Registered Apprenticeships',2025,null);";
                retValue = ExecuteChange("static_embeddedWorkBasedLearning_IA", 1, aSqlCharType, aSqlStatement);
            }
            #endregion Add StartYear/EndYear columns to embedded work-based learning static table
            
            return retValue;

        } // DoUpdate_250624_1

        // Reading reasons not assessed code 9 (incomplete assessment)
        private static bool DoUpdate_250624_2()
        {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            if (retValue)
            {

                #region Add 9 reasons not assessed to static reference table
                aSqlCharType = "INSERT INTO ";
                // Five positional values: the first two are both '9', then the display text, the
                // start year 2025 and an open end year. Existing rows in the table are left as
                // they are.
                aSqlStatement = " VALUES  ('9', '9', '9 - Incomplete Assessment', 2025, null);";
                retValue = ExecuteChange("static_ReasonsNotAssessed_Reading", 1, aSqlCharType, aSqlStatement);
                #endregion Add 9 reasons not assessed to static reference table
            }
            
            return retValue;

        } // DoUpdate_250624_2

        // Math reasons not assessed code 9 (incomplete assessment)
        private static bool DoUpdate_250624_3()
        {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            if (retValue)
            {

                #region Add 9 reasons not assessed to static reference table
                aSqlCharType = "INSERT INTO ";
                // The same code 9 row as the reading table, inserted into the math table.
                aSqlStatement = " VALUES  ('9', '9', '9 - Incomplete Assessment', 2025, null);";
                retValue = ExecuteChange("static_ReasonsNotAssessed_Math", 1, aSqlCharType, aSqlStatement);
                #endregion Add 9 reasons not assessed to static reference table
            }

            return retValue;

        } // DoUpdate_250624_3

        // Science reasons not assessed code 9 (incomplete assessment)
        private static bool DoUpdate_250624_4()
        {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            if (retValue)
            {

                #region Add 9 reasons not assessed to static reference table
                aSqlCharType = "INSERT INTO ";
                // The same code 9 row as the reading and math tables, inserted into the science
                // table.
                aSqlStatement = " VALUES  ('9', '9', '9 - Incomplete Assessment', 2025, null);";
                retValue = ExecuteChange("static_ReasonsNotAssessed_Science", 1, aSqlCharType, aSqlStatement);
                #endregion Add 9 reasons not assessed to static reference table
            }

            return retValue;

        } // DoUpdate_250624_4

        // Military connected status for database reporting for 2025
        private static bool DoUpdate_250624_5()
        {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            #region Add StartYear/EndYear columns to static table
            if (retValue)
            {
                aSqlCharType = "ALTER TABLE ";
                // Appended at the end of the table, as in DoUpdate_250624_1, so the four
                // positional values inserted below map their last two to these year columns.
                aSqlStatement = " ADD COLUMN StartYearAsOfFall smallint(6) default null, ADD COLUMN EndYearAsOfFall smallint(6) default null;";
                retValue = ExecuteChange("static_militaryconnectedstatuscodes_ia", 1, aSqlCharType, aSqlStatement);
            }

            // The existing primary key is dropped so that the new codes can be added
            //  alongside the pre-changed records, which are closed off with an end year.
            if (retValue)
            {
                aSqlCharType = "ALTER TABLE ";
                aSqlStatement = " DROP PRIMARY KEY; ";
                retValue = ExecuteChange("static_militaryconnectedstatuscodes_ia", 1, aSqlCharType, aSqlStatement);
            }

            if (retValue)
            {
                aSqlCharType = "UPDATE ";
                // There is no WHERE clause, so every row present at this point gets end year 2016.
                // This is why it runs before the insert: run afterwards, it would also close the
                // four 2025 rows.
                aSqlStatement = " SET EndYearAsOfFall = 2016;";
                retValue = ExecuteChange("static_militaryconnectedstatuscodes_ia", 1, aSqlCharType, aSqlStatement);
            }

            if (retValue)
            {
                aSqlCharType = "INSERT INTO ";
                // Codes 0, 2, 3 and 4 start in 2025 and stay open. With the primary key dropped,
                // they can coexist with older closed rows that carry the same code.
                aSqlStatement = " VALUES  ( 0,'0 - Not Applicable',2025,null), ( 2,'2 - Army, Navy, Air Force, Space Force, Marine Corp, or Coast Guard on Active Duty',2025,null), ( 3,'3 - National Guard',2025,null), ( 4,'4 - Reserve force of the United States military (Army, Navy, Air Force, Space Force, Marine Corps, or Coast Guard)',2025,null);";
                retValue = ExecuteChange("static_militaryconnectedstatuscodes_ia", 1, aSqlCharType, aSqlStatement);
            }
            #endregion Add StartYear/EndYear columns to static table

            return retValue;

        } // DoUpdate_250624_5

        // Enrollment Entry Code reference table update for 2025
        private static bool DoUpdate_250624_6()
        {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            if (retValue)
            {

                #region Add EndYearAsOfFall to code 19 in the reference data table
                aSqlCharType = "UPDATE ";
                // Only code 19 is closed, as of fall 2024. No replacement row is inserted here.
                aSqlStatement = " SET EndYearAsOfFall = 2024 WHERE EnrollmentEntryCode = 19;";
                retValue = ExecuteChange("static_enrollmententrycodes_ia", 1, aSqlCharType, aSqlStatement);
                #endregion Add EndYearAsOfFall to code 19 in the reference data table
            }

            return retValue;

        } // DoUpdate_250624_6

        // Add new IRC's for 2025
        private static bool DoUpdate_250625_1()
        {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            if (retValue)
            {
                #region Add to IRC list
                aSqlCharType = "INSERT INTO ";
                // The first value is the category code and the second is the credential code. Each
                // credential code begins with its category digit, for example '107' under '1',
                // '257' under '2' and '900' under '9', so one credential name can appear under two
                // categories with different codes. Category 5 rows carry '' in the fourth column
                // where the others carry 'N/A'. Categories '8' and '9' used here are added to the
                // category table by DoUpdate_250625_2.
                aSqlStatement = " VALUES ('1', '107', 'ServSafe Food Handler', 'N/A', null, null), ('1', '108', 'ServSafe Food Manager', 'N/A', null, null), ('1', '109', 'Ecology Conservation Management', 'N/A', null, null), ('1', '110', 'Fundamentals of Conservation & Sustainability in Agriculture', 'N/A', null, null), ('1', '111', 'Principals of Livestock Selection and Evaluation', 'N/A', null, null), ('1', '112', 'BASF Plant Science Certification', 'N/A', null, null), ('1', '113', 'LEEPS Welding Safety', 'N/A', null, null), ('1', '114', 'LEEPS Principles of Welding', 'N/A', null, null), ('1', '115', 'LEEPS Intro to SMAW', 'N/A', null, null), ('1', '116', 'LEEPS Advanced GMAW', 'N/A', null, null), ('1', '117', 'LEEPS Intro to FCAW', 'N/A', null, null), ('1', '118', 'LEEPS Advanced FCAW', 'N/A', null, null), ('1', '119', 'LEEPS Thermal Cutting (OFC)', 'N/A', null, null), ('1', '120', 'LEEPS Thermal Cutting (PAC)', 'N/A', null, null), ('1', '121', 'LEEPS Thermal Cutting (CAC-A)', 'N/A', null, null), ('1', '122', 'LEEPS Basic Welding Print Reading', 'N/A', null, null), ('1', '123', 'LEEPS Welding Math and Measurement', 'N/A', null, null), ('1', '124', 'LEEPS Fabrication 1', 'N/A', null, null), ('1', '125', 'LEEPS Fabrication 2', 'N/A', null, null), ('1', '126', 'LEEPS API Intro to Pipe Welding', 'N/A', null, null), ('1', '127', 'LEEPS API Intermediate Pipe Welding', 'N/A', null, null), ('1', '128', 'LEEPS ASME Introductory Pipe Welding', 'N/A', null, null), ('1', '129', 'LEEPS ASME Intermediate Pipe Welding', 'N/A', null, null), ('1', '130', 'LEEPS Submerged Arc Welding', 'N/A', null, null), ('1', '131', 'LEEPS GMAW Aluminum Welding', 'N/A', null, null), ('1', '132', 'LEEPS GMAW Stainless Steel Welding', 'N/A', null, null), ('1', '133', 'AWS Sense Level I', 'N/A', null, null), ('1', '134', 'AWS Sense Level II', 'N/A', null, null), ('1', '135', 'AWS Fundamentals of Welding', 'N/A', null, null), ('1', '136', 'AWS Online Educational Library', 'N/A', null, null), ('1', '137', 'Pork Quality Assurance', 'N/A', null, null), ('1', '138', 'Transportation Quality Assurance', 'N/A', null, null), ('1', '139', 'SFMA Turfgrass Science Certification', 'N/A', null, null), ('1', '140', 'OSHA 10 General Industry', 'N/A', null, null), ('1', '141', 'OSHA Forklift', 'N/A', null, null), ('1', '142', 'OSHA Aerial Scissor Lift', 'N/A', null, null), ('1', '143', 'OSHA Scaffolding', 'N/A', null, null), ('2', '257', 'OSHA Forklift', 'N/A', null, null), ('2', '258', 'OSHA Aerial Scissor Lift', 'N/A', null, null), ('2', '259', 'OSHA Scaffolding', 'N/A', null, null), ('2', '260', 'AWS Sense Level I', 'N/A', null, null), ('2', '261', 'AWS Sense Level II', 'N/A', null, null), ('2', '262', 'AWS Fundamentals of Welding', 'N/A', null, null), ('2', '263', 'AWS Online Educational Library', 'N/A', null, null), ('2', '264', 'EETC Principles of Small Engine Technology Certification', 'N/A', null, null), ('2', '265', 'SP/2 Automotive Service', 'N/A', null, null), ('2', '266', 'SP/2 Collision Repair', 'N/A', null, null), ('2', '267', 'SP/2 Welding', 'N/A', null, null), ('2', '268', 'I-CAR Academy', 'N/A', null, null), ('2', '269', '6H NESHAP', 'N/A', null, null), ('2', '270', 'Interim Credential', 'N/A', null, null), ('2', '271', 'Introduction to Engineering Design Certificate', 'N/A', null, null), ('2', '272', 'Principles of Engineering Certificate', 'N/A', null, null), ('2', '273', 'Digital Electronics Certificate', 'N/A', null, null), ('2', '274', 'Civil Engineering and Architecture Certificate', 'N/A', null, null), ('2', '275', 'Aerospace Engineering Certificate', 'N/A', null, null), ('2', '276', 'General Maintenance Credential', 'N/A', null, null), ('2', '277', 'Certified Aviation Pilot', 'N/A', null, null), ('2', '278', 'Aviation Mechanic Certificate - Airframe and Powerplant (A&P)', 'N/A', null, null), ('4', '414', 'Microsoft Office Specialist Certification - Word (all versions)', 'N/A', null, null), ('4', '415', 'Microsoft Office Specialist Certification - Excel (all versions)', 'N/A', null, null), ('4', '416', 'Center for Financial Literacy Certification', 'N/A', null, null), ('4', '417', 'Innovative Leader Credential', 'N/A', null, null), ('5', '516', 'eFoodhandlers Course/Basic Food Safety', '', null, null), ('5', '517', 'Iowa Food Handler', '', null, null), ('5', '518', 'Prostart National Certificate of Achievement - Level 2', '', null, null), ('5', '519', 'Essentials Child Care Preservice', '', null, null), ('5', '520', 'Guest Service Gold Tourism Training', '', null, null), ('5', '521', 'Emergency Medical Technician (EMT)', '', null, null), ('5', '522', 'Emergency Medical Responder (EMR)', '', null, null), ('5', '523', 'Firefighter I Certification', '', null, null), ('5', '524', 'Hazardous Materials Awareness Certification', '', null, null), ('5', '525', 'Hazardous Materials Operations Certification', '', null, null), ('5', '526', 'Introduction to Incident Command System', '', null, null), ('5', '527', 'Introduction to National Incident Management System', '', null, null), ('5', '528', 'OSHA Universal Precautions', '', null, null), ('5', '529', 'Human Services Careers Preparation Credential', '', null, null), ('6', '616', 'Emergency Medical Responder (EMR)', 'N/A', null, null), ('6', '617', 'National Health Science Certificate', 'N/A', null, null), ('6', '618', 'Wilderness First Aid', 'N/A', null, null), ('6', '619', 'Biotechnology Aptitude and Competency Exam (BACE)', 'N/A', null, null), ('6', '620', 'OSHA Universal Precautions', 'N/A', null, null), ('6', '621', 'Health Careers Preparation Credential', 'N/A', null, null), ('7', '710', 'Microsoft Office Specialist Certification - Word (all versions)', 'N/A', null, null), ('7', '711', 'Microsoft Office Specialist Certification - Excel (all versions)', 'N/A', null, null), ('7', '712', 'Google Cloud - Foundational', 'N/A', null, null), ('7', '713', 'AWS (Amazon Web Services) - Foundational', 'N/A', null, null), ('7', '714', 'IT Specialist - AI', 'N/A', null, null), ('7', '715', 'IT Specialist - Cybersecurity', 'N/A', null, null), ('7', '716', 'IT Specialist - Networking', 'N/A', null, null), ('7', '717', 'Unity Certification', 'N/A', null, null), ('7', '718', 'Fortinet Certified Fundamentals Cybersecurity', 'N/A', null, null), ('7', '719', 'Certified Entry Level Python Programmer', 'N/A', null, null), ('8', '800', 'ACT Workkeys National Career Readiness Certificate (NCRC)', 'N/A', null, null), ('8', '801', 'Essential Work Skills Credential', 'N/A', null, null), ('8', '802', 'Six Sigma Certification (white, yellow, or green belt)', 'N/A', null, null), ('8', '803', 'Student Scrum Certification', 'N/A', null, null), ('8', '804', 'Certified ScrumMaster (CSM)', 'N/A', null, null), ('8', '805', 'Certified Scrum Product Owner (CSPO)', 'N/A', null, null), ('8', '806', 'Project Management Professional (PMP) Certification', 'N/A', null, null), ('8', '807', 'Skills to Pay the Bills: Mastering Softskills for Workplace Success', 'N/A', null, null), ('8', '808', 'Career Preparedness Certification', 'N/A', null, null), ('8', '809', 'Lead4Change Program', 'N/A', null, null), ('8', '810', 'Professional Communications Certification', 'N/A', null, null), ('8', '811', 'The Recreational UAS Safety Test (TRUST)', 'N/A', null, null), ('8', '812', 'IBM SkillsBuild Digital Credentials', 'N/A', null, null), ('9', '900', 'Paraeducator Generalist Certification', 'N/A', null, null), ('9', '901', 'Coaching Authorization', 'N/A', null, null), ('9', '902', 'Iowa FFA Degree', 'N/A', null, null); ";

                retValue = ExecuteChange("static_programs_industryRecognizedCredentials_ia", 1, aSqlCharType, aSqlStatement);
                #endregion Add to IRC list
            }

            if (retValue)
            {
                #region Change category code for IRCs that moved category
                aSqlCharType = "UPDATE ";
                // Moves existing credentials 602, 603 and 604 into category 6. Afterward their
                // category matches their leading digit, the same pattern the inserted rows follow.
                // This runs only if the insert above returned true.
                aSqlStatement = " SET CredentialCategoryCode = '6' WHERE CredentialCode IN ('602','603','604');";

                retValue = ExecuteChange("static_programs_industryRecognizedCredentials_ia", 1, aSqlCharType, aSqlStatement);
                #endregion Change category code for IRCs that moved category
            }

            return retValue;

        } // DoUpdate_250625_1

        // Add 2 new IRC Categories for 2025
        private static bool DoUpdate_250625_2()
        {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            if (retValue)
            {
                #region Add IRC Categories
                aSqlCharType = "INSERT INTO ";
                // Adds categories 8 and 9 with no start or end year. The credentials inserted
                // under '8' and '9' by DoUpdate_250625_1 refer to these codes.
                aSqlStatement = " VALUES  ('8','Multiple CTE Content Areas', null, null),  ('9','State-Recognized Credentials', null, null);";

                retValue = ExecuteChange("static_programs_industryRecognizedCredentialCategories_ia", 1, aSqlCharType, aSqlStatement);
                #endregion Add IRC Categories
            }

            return retValue;

        } // DoUpdate_250625_2

        // Studentlist change - deleting no longer used items for 2025
        private static bool DoUpdate_250625_3()
        {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            // Applies for apply year 2025 or later. For an earlier year nothing is changed and
            // true is returned.
            if (gYearToApply >= 2025)
            {
                #region List Builder Items 2025
                //   Delete any existing now obsolete entries into the tables - items 911 and 1821 in 2024
                if (retValue)
                {
                    aSqlCharType = "DELETE FROM ";
                    // The DELETE matches by ItemId. If the two items are already gone it simply
                    // affects no rows, which is not an SQL error.
                    aSqlStatement = " WHERE ItemId IN (911,1821);";
                    retValue = ExecuteChange("static_studentlistitems", 2, aSqlCharType, aSqlStatement);
                }
                // Add 2025 tool data
                if (retValue)
                {
                    aSqlCharType = "INSERT INTO ";
                    // A single value with no column list. It is added only if the delete above
                    // returned true.
                    aSqlStatement = " VALUES (901);";
                    retValue = ExecuteChange("static_studentlistitems", 2, aSqlCharType, aSqlStatement);
                }
                #endregion List Builder Items 2025
            }
            return retValue;

        } // DoUpdate_250625_3

        // Change column name for sex discrepancy change
        private static bool DoUpdate_250701_1() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            if(retValue) {
                #region change column name to BirthSex
                aSqlCharType = "ALTER TABLE ";
                // CHANGE renames BirthGender to BirthSex and restates its type in the same
                // statement. The category items in DoUpdate_250701_2 and the fill in
                // DoUpdate_250702_1 refer to scro.BirthSex, so this rename has to come first.
                aSqlStatement = " CHANGE `BirthGender` `BirthSex` varchar(1) DEFAULT null; ";
                retValue = ExecuteChange("StuContactRefOther", 1, aSqlCharType, aSqlStatement);
                #endregion change column name to BirthSex
            }

            return retValue;
        } // DoUpdate_250701_1

        // Category Items of sex discrepancy report options
        private static bool DoUpdate_250701_2() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            #region Category Items of sex discrepancy report options
            if(retValue) {
                aSqlCharType = "INSERT INTO ";
                // This insert names its columns, so values bind by name rather than by table
                // order. In the C# literal \\' becomes \' in the SQL, an escaped quote inside the
                // string value; the 8813 row, for example, stores ph.WblSubject as 'Wbl_Subj_Cd'.
                // Items 5008, 5009 and 5011 read BirthSex through the scro alias, 5010 reads
                // students Gender, and 8812 to 8815 read the WBL columns from DoUpdate_250613_5.
                aSqlStatement = "(CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " + 
                    " (5008,1,'Sex','stucontactrefother','scro.BirthSex as Sex','scro.BirthSex','scro.BirthSex','IA',0,0), " + 
                    " (5009,6,'Sex','stucontactrefother','scro.BirthSex as Sex','scro.BirthSex','scro.BirthSex','IA',0,0), " + 
                    " (5010,15,'Gender','students','s.Gender','s.Gender','s.Gender','IA',0,0), " + 
                    " (5011,15,'Sex','stucontactrefother','scro.BirthSex as Sex','scro.BirthSex','scro.BirthSex','IA',0,0), " + 
                    " (8812,58,'WBL Subject Description','programhistoryia','p_wbl_subj.SubjectDescription as \\'WBL_Subj_Desc\\'','p_wbl_subj.SubjectDescription ','p_wbl_subj.SubjectDescription ','IA',0,0), " + 
                    " (8813,58,'WBL Subject Code','programhistoryia','ph.WblSubject as \\'Wbl_Subj_Cd\\'','ph.WblSubject','ph.WblSubject','IA',0,0), " + 
                    " (8814,58,'WBL Experience Description','programhistoryia','p_wbl_exp.ExperienceDescription as \\'Wbl_Exp_Desc\\'','p_wbl_exp.ExperienceDescription ','p_wbl_exp.ExperienceDescription ','IA',0,0), " + 
                    " (8815,58,'WBL Experience Code','programhistoryia','ph.WblExperience as \\'Wbl_Exp_Cd\\'','ph.WblExperience','ph.WblExperience','IA',0,0); ";

                retValue = ExecuteChange("static_studentlistcategoryitems", 1, aSqlCharType, aSqlStatement);
            }

            if(retValue) {
                aSqlCharType = "UPDATE ";
                // Points existing item 5006 at scro.BirthSex with the display alias Birth Sex. The
                // display, filter and order columns are set together, so all three refer to the
                // same column.
                aSqlStatement = " SET DisplayColumnName = 'scro.BirthSex as \\'Birth Sex\\'', FilterColumnName = 'scro.BirthSex',  OrderByColumn = 'scro.BirthSex'  WHERE CategoryItemId = 5006; ";
                retValue = ExecuteChange("static_studentlistcategoryitems", 1, aSqlCharType, aSqlStatement);
            }
            #endregion Category Items of sex discrepancy report options

            return retValue;
        } // DoUpdate_250701_2

        // Studentlistitems - connect category items to sections
        private static bool DoUpdate_250701_3() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            // Gated on apply year 2025 or later, like DoUpdate_250625_3.
            if(gYearToApply >= 2025) {
                #region Studentlistitems - connect category items to sections process
                if(retValue) {
                    aSqlCharType = "INSERT INTO ";
                    // These eight IDs are the CategoryItemId values inserted by DoUpdate_250701_2.
                    // The two lists are kept in step, so a changed ID has to change in both.
                    aSqlStatement = " VALUES (5008),(5009),(5010),(5011),(8812),(8813),(8814),(8815);";
                    retValue = ExecuteChange("static_studentlistitems", 2, aSqlCharType, aSqlStatement);
                }
                #endregion Studentlistitems - connect category items to sections process
            }
            return retValue;
        }

        // adding in sex at birth in StuContactRefOther where it is missing
        private static bool DoUpdate_250702_1() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            // The latest school year stored in the database selects which license specs are read.
            // A result of 0 falls back to 2024.
            short aSchoolYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);

            if(aSchoolYear == 0) {
                aSchoolYear = 2024;
            }

            // Needed for the out parameter of GetNuggetSpecs. The state is then taken from the
            // first element of the returned collection.
            short aBuildingNumber = 0;

            // get annual state from the license file
            string aAnnualState = Lic_Specs_thread_safe.GetNuggetSpecs(aSchoolYear, out aBuildingNumber, gMyConnection)[0].lic_State;

            // Runs only when the apply year is exactly 2025 and the license state is IA. For 2026
            // or any other state nothing changes and true is returned.
            if(gYearToApply == 2025 && aAnnualState == "IA") {
                // Builds the year key from the last two digits of the apply year and of the next
                // year, each zero-padded to two digits. For example, 2025 gives 25 and 26, so
                // "2526", and 2099 would give 99 and 00, so "9900".
                string aYearYYYY = string.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);

                #region UPDATE StuContactRefOther
                // Resolves the yearly Students table name for that key; the alias s refers to it
                // in the join below.
                string aAYearTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", aYearYYYY);

                if(retValue) {
                    aSqlCharType = " UPDATE ";
                    // The tail begins with the alias scro, so it is written to follow the table
                    // name. Only rows whose BirthSex is empty or NULL are changed, and each takes
                    // the student's Gender when that is M or F. A CASE with no ELSE yields NULL,
                    // so any other Gender, or no matching student through the LEFT JOIN, leaves
                    // BirthSex NULL.
                    aSqlStatement = " scro LEFT JOIN " + 
                        aAYearTable + " s ON scro.StuRefNum = s.StuRefNum  SET scro.BirthSex = " + 
                        "(CASE " + 
                            " WHEN s.Gender = 'M' THEN 'M' " + 
                            " WHEN s.Gender = 'F' THEN 'F'" + 
                        " END)  WHERE scro.BirthSex = '' OR scro.BirthSex IS NULL; ";

                    retValue = ExecuteChange("StuContactRefOther", 1, aSqlCharType, aSqlStatement);
                }
                #endregion UPDATE StuContactRefOther
            } // if(gYearToApply == 2025 && aAnnualState == "IA")

            return retValue;
        } // DoUpdate_250702_1

        // Checklist changes
        private static bool DoUpdate_250702_2() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            // Each building row gets its own set of checklist rows. With zero rows nothing is
            // inserted and true is returned.
            int aBuildingCount = gBuildingsList.Rows.Count;

            // Only for apply year exactly 2025.
            if(gYearToApply == 2025) {
                #region Beginning of Year Checklist for each building
                for(int i = 0; i < aBuildingCount; i++) {
                    // The BuildingNumber value is written into the SQL unquoted as the buildingnum
                    // value, so it goes in as a numeric literal.
                    string aDistrictNumber = gBuildingsList.Rows[i]["BuildingNumber"].ToString();

                    // box 2
                    if(retValue) {
                        aSqlCharType = "INSERT INTO ";
                        // New boxes start unchecked, with no user or date. If an insert fails, the
                        // loop keeps going but every later insert is skipped because retValue
                        // stays false.
                        aSqlStatement = " (Checkboxname, checked, updateusername, updatedate, buildingnum) VALUES ('cb_set_district_sex_gender_settings', 0, NULL, NULL, " + aDistrictNumber + ");";
                        retValue = ExecuteChange("BeginningOfYearChecklist", 2, aSqlCharType, aSqlStatement);
                    }
                    // box 3
                    if(retValue) {
                        aSqlCharType = "INSERT INTO ";
                        aSqlStatement = " (Checkboxname, checked, updateusername, updatedate, buildingnum) VALUES ('cb_set_district_sex_gender_edits', 0, NULL, NULL, " + aDistrictNumber + ");";
                        retValue = ExecuteChange("BeginningOfYearChecklist", 2, aSqlCharType, aSqlStatement);
                    }
                    // box X
                    if(retValue) {
                        aSqlCharType = "INSERT INTO ";
                        // Three boxes per building, in the order 2, 3, X; for example, two
                        // buildings produce six inserts.
                        aSqlStatement = " (Checkboxname, checked, updateusername, updatedate, buildingnum) VALUES ('cb_set_district_gender_x_list', 0, NULL, NULL, " + aDistrictNumber + ");";
                        retValue = ExecuteChange("BeginningOfYearChecklist", 2, aSqlCharType, aSqlStatement);
                    }
                } // for(int i = 0; i < aBuildingCount; i++)
                #endregion Beginning of Year Checklist for each building
            } // if(gYearToApply == 2025)

            return retValue;
        } // DoUpdate_250702_2

        // For WI - point the state RalvoBex integration at the new 2026 api url locations
        private static bool DoUpdate_250703_1() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            #region for WI - change to new api url location
            // Same year lookup and 2024 fallback as DoUpdate_250702_1, used here only to read the
            // license state.
            short aSchoolYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);

            if(aSchoolYear == 0) {
                aSchoolYear = 2024;
            }

            short aBuildingNumber = 0;

            // get annual state from the license file
            string aAnnualState = Lic_Specs_thread_safe.GetNuggetSpecs(aSchoolYear, out aBuildingNumber, gMyConnection)[0].lic_State;

            // Changes happen only when the license state is WI and the apply year is exactly 2025.
            // Every other case returns true with nothing changed.
            if(aAnnualState == "WI" && gYearToApply == 2025) {
                if(retValue) {
                    // Each of the four URL columns is set in its own UPDATE on the same vendor
                    // row. A failure stops the ones after it, so a partial run can leave some
                    // columns on the new location and some on the old.
                    aSqlCharType = "UPDATE ";
                    //ApiUrl
                    aSqlStatement = " SET ApiUrl = 'https://apps.dpi.wi.gov/RalvoBexWebApiV7/2026/data/v3' WHERE VendorName = 'WI RalvoBex'; ";
                    // An UPDATE whose VendorName matches no row changes nothing, which is not an
                    // SQL error.
                    retValue = ExecuteChange("Integrations", 2, aSqlCharType, aSqlStatement);
                }
                if(retValue) {
                    aSqlCharType = "UPDATE ";
                    //OauthUrl
                    aSqlStatement = " SET OauthUrl = 'https://apps.dpi.wi.gov/RalvoBexWebApiV7/2026' WHERE VendorName = 'WI RalvoBex'; ";
                    retValue = ExecuteChange("Integrations", 2, aSqlCharType, aSqlStatement);
                }
                if(retValue) {
                    aSqlCharType = "UPDATE ";
                    //IdentityUrl
                    aSqlStatement = " SET IdentityUrl = 'https://apps.dpi.wi.gov/RalvoBexWebApiV7/2026/Identity/v2' WHERE VendorName = 'WI RalvoBex'; ";
                    retValue = ExecuteChange("Integrations", 2, aSqlCharType, aSqlStatement);
                }
                if(retValue) {
                    aSqlCharType = "UPDATE ";
                    //ImmunizationsUrl
                    aSqlStatement = " SET ImmunizationsUrl = 'https://apps.dpi.wi.gov/RalvoBexWebApiV7/2026/Immunizations/v1' WHERE VendorName = 'WI RalvoBex'; ";
                    retValue = ExecuteChange("Integrations", 2, aSqlCharType, aSqlStatement);
                }
            }
            #endregion for WI - change to new api url location

            return retValue;
        } // DoUpdate_250703_1

        // Drop the CreditsNeededToGraduate and OriginalLearningYearProgramDate
        //  columns from StuContactRefOther
        private static bool DoUpdate_250708_1() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            #region drop columns from StuContactRefOther
            if(retValue) {
                aSqlCharType = "ALTER TABLE ";
                // Each column is dropped in its own statement, and if the first fails the second
                // is skipped. Dropping a column that no longer exists is an SQL error in MySQL, so
                // a repeated run fails at this step.
                aSqlStatement = " DROP COLUMN CreditsNeededToGraduate; ";
                retValue = ExecuteChange("StuContactRefOther", 1, aSqlCharType, aSqlStatement);
            }

            if(retValue) {
                aSqlCharType = "ALTER TABLE ";
                aSqlStatement = " DROP COLUMN OriginalLearningYearProgramDate; ";
                retValue = ExecuteChange("StuContactRefOther", 1, aSqlCharType, aSqlStatement);
            }
            #endregion drop columns from StuContactRefOther

            return retValue;
        } // DoUpdate_250708_1

        // Adding BirthSex to IncomingNewStudents
        private static bool DoUpdate_250708_2() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            #region Add BirthSex Column to IncomingNewStudents
            if(retValue) {
                aSqlCharType = "ALTER TABLE ";
                // char(1) holds the single letters M or F that DoUpdate_250702_1 writes into
                // BirthSex, and AFTER keeps the new column next to Gender.
                aSqlStatement = " ADD COLUMN `BirthSex` char(1) DEFAULT NULL AFTER `Gender`; ";
                retValue = ExecuteChange("IncomingNewStudents", 1, aSqlCharType, aSqlStatement);
            }
            #endregion Add BirthSex Column to IncomingNewStudents

            return retValue;
        } // DoUpdate_250708_2

        // remove unused 2024 tasks from Checkbox lists
        //  2025 already identified and not present
        private static bool DoUpdate_250715_1() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            if(gYearToApply == 2025) {
                if(retValue) {
                    aSqlCharType = "DELETE FROM ";
                    // Runs only for apply year 2025. There is no buildingnum filter, so the four
                    // names are removed for every building at once.
                    aSqlStatement = " WHERE Checkboxname IN ('cb_new_to_message_center','cb_new_taking_attendance','cb_new_health_people_view_instruction','cb_create_lunch_account_new_student');";
                    retValue = ExecuteChange("BeginningOfYearChecklist", 2, aSqlCharType, aSqlStatement);
                }
            } // if(gYearToApply == 2025)

            return retValue;
        } // DoUpdate_250715_1

        // new studentlistcategory items for rcc settings in SSEPA page
        private static bool DoUpdate_250715_2() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            #region Category Items of SSEPA RCC Settings report options
            // This step has no retValue guard because it is the only step; the result of
            // ExecuteChange is returned directly.
            aSqlCharType = "INSERT INTO ";
            // The column list is given explicitly, and every row is for state WI in category 41.
            // Item 2309 is a yes/no select because its CASE turns ShortenedSchoolDayIndicator = 1
            // into 'Y' and anything else, NULL included, into 'N'. Items 2315 and 2316 show the
            // in-state provider as a code from seh and as a name through the rcc_cp alias.
            aSqlStatement = "(CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " + 
                " (2309,41,'SSEPA Shortened School Day','specialedhistory','(CASE WHEN seh.ShortenedSchoolDayIndicator = 1 THEN \\'Y\\' ELSE \\'N\\' END) AS ShortenedDay','seh.ShortenedSchoolDayIndicator','seh.ShortenedSchoolDayIndicator','WI',1,0), " + 
                " (2312,41,'SSEPA School Hours per Week','specialedhistory','seh.SchoolHoursPerWeek SchHrsPerWeek','seh.SchoolHoursPerWeek','seh.SchoolHoursPerWeek','WI',0,0), " + 
                " (2313,41,'SSEPA Reducton in Hours','specialedhistory','seh.ReductionInHoursPerWeekComparedToPeers as ReductionHrs','seh.ReductionInHoursPerWeekComparedToPeers','seh.ReductionInHoursPerWeekComparedToPeers','WI',0,0), " + 
                " (2314,41,'SSEPA RCC Placement Type','specialedhistory','seh.RccPlacementType AS RCC_PlacementType','seh.RccPlacementType','seh.RccPlacementType','WI',0,0), " + 
                " (2315,41,'SSEPA RCC Provider In-state Cd','specialedhistory','seh.RccProvider_inState AS RCC_ProvInStateCd','seh.RccProvider_inState','seh.RccProvider_inState','WI',0,0), " + 
                " (2316,41,'SSEPA RCC Provider In-state Txt','specialedhistory','rcc_cp.NameOfInstitution AS RCC_ProvInStateTxt','rcc_cp.NameOfInstitution','rcc_cp.NameOfInstitution','WI',0,0), " + 
                " (2317,41,'SSEPA RCC Facility Out-of-state','specialedhistory','seh.RccFacilityName_outOfState AS RCC_FacilityOutState','seh.RccFacilityName_outOfState','seh.RccFacilityName_outOfState','WI',0,0), " + 
                " (2318,41,'SSEPA RCC City Out-of-state','specialedhistory','seh.RccCity_outOfState AS RCC_CityOutState','seh.RccCity_outOfState','seh.RccCity_outOfState','WI',0,0), " + 
                " (2319,41,'SSEPA RCC State Out-of-state','specialedhistory','seh.RccState_outOfState AS RCC_StateOutState','seh.RccState_outOfState','seh.RccState_outOfState','WI',0,0); ";

            retValue = ExecuteChange("static_studentlistcategoryitems", 1, aSqlCharType, aSqlStatement);
            #endregion Category Items of SSEPA RCC Settings report options

            return retValue;
        } // DoUpdate_250715_2

        // Studentlistitems - connect category items to sections
        private static bool DoUpdate_250715_3() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            // Gated on apply year 2025 or later.
            if(gYearToApply >= 2025) {
                #region Studentlistitems - connect category items to sections process
                if(retValue) {
                    aSqlCharType = "INSERT INTO ";
                    // The nine IDs match the CategoryItemId values inserted by DoUpdate_250715_2;
                    // 2310 and 2311 appear in neither list.
                    aSqlStatement = " VALUES (2309),(2312),(2313),(2314),(2315),(2316),(2317),(2318),(2319);";
                    retValue = ExecuteChange("static_studentlistitems", 2, aSqlCharType, aSqlStatement);
                }
                #endregion Studentlistitems - connect category items to sections process
            }
            return retValue;
        } // DoUpdate_250715_3

        // Correct indexing on responsibility joint powers
        private static bool DoUpdate_250716_1() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            #region change index
            if(retValue) {
                #region remove any old unique index
                aSqlCharType = "ALTER TABLE ";
                // One ALTER drops the old primary key, makes AutoSequenceID the only key and turns
                // it AUTO_INCREMENT. MySQL requires an AUTO_INCREMENT column to be indexed, so
                // adding the key in the same statement lets the MODIFY succeed.
                aSqlStatement = " DROP PRIMARY KEY,  ADD PRIMARY KEY(`AutoSequenceID`),  MODIFY COLUMN `AutoSequenceID` INTEGER NOT NULL AUTO_INCREMENT; ";
                retValue = ExecuteChange("responsibility_JointPowers_MN", 2, aSqlCharType, aSqlStatement);
                #endregion remove any old unique index
            }
            #endregion change index

            return retValue;
        } // DoUpdate_250716_1

        // new studentlistcategory items for rcc type in SSEPA page
        private static bool DoUpdate_250717_1() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            #region Category item of SSEPA RCC Type report option
            aSqlCharType = "INSERT INTO ";
            // A single WI item in category 41, using the same column list as DoUpdate_250715_2.
            // Its ID 2322 is linked by DoUpdate_250717_2.
            aSqlStatement = "(CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " + 
                " (2322,41,'SSEPA RCC Location','specialedhistory','seh.RccProviderType AS RCC_ProviderType','seh.RccProviderType','seh.RccProviderType','WI',0,0); ";

            retValue = ExecuteChange("static_studentlistcategoryitems", 1, aSqlCharType, aSqlStatement);
            #endregion Category item of SSEPA RCC Type report option

            return retValue;
        } // DoUpdate_250717_1

        // Studentlistitems - connect category item to section
        private static bool DoUpdate_250717_2() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            if(gYearToApply >= 2025) {
                #region Studentlistitems - connect category item to section process
                if(retValue) {
                    aSqlCharType = "INSERT INTO ";
                    // Linked only for apply year 2025 or later, matching the item ID inserted by
                    // DoUpdate_250717_1.
                    aSqlStatement = " VALUES (2322);";
                    retValue = ExecuteChange("static_studentlistitems", 2, aSqlCharType, aSqlStatement);
                }
                #endregion Studentlistitems - connect category item to section process
            }
            return retValue;
        } // DoUpdate_250717_2

        // new table to hold all comments for discipline records
        //  primary key on all but comment and the updates
        private static bool DoUpdate_250721_2() {
            bool retValue = true;

            string aSqlCharType = "";
            string aSqlStatement = "";

            if(retValue) {
                #region new table DisciplineRecordComments
                aSqlCharType = "CREATE TABLE ";
                // The key columns are NOT NULL with 0 or '' defaults, so every part of the key
                // always has a value. Because CommentType is in the key, each discipline record
                // holds one comment per type, and a second insert with the same five values is a
                // duplicate-key error. UpdateDate defaults to the zero datetime, which MySQL
                // accepts only if its SQL mode allows zero dates.
                aSqlStatement = " (" +
                    " StuRefNum bigint(20) NOT NULL DEFAULT 0, " + 
                    " DbBuildingNumber smallint(6) NOT NULL DEFAULT 0, " + 
                    " YearXXYY smallint(6) NOT NULL DEFAULT 0, " + 
                    " DisciplineAutoSequenceID smallint(6) NOT NULL DEFAULT 0, " + 
                    " CommentType varchar(100) NOT NULL DEFAULT '', " + 
                    " Comment text, UpdateUserName VARCHAR(33) NOT NULL DEFAULT 'JMCADMIN', UpdateDate datetime NOT NULL DEFAULT '0000-00-00 00:00:00', " + 
                    " PRIMARY KEY (`StuRefNum`,`DbBuildingNumber`,`YearXXYY`,`DisciplineAutoSequenceID`,`CommentType`) " + 
                    " ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
                retValue = ExecuteChange("DisciplineRecordComments", 1, aSqlCharType, aSqlStatement);
                #endregion new table DisciplineRecordComments
            }

            return retValue;
        } // DoUpdate_250721_2
        
    } // SqlDatabaseVersionUpdates
