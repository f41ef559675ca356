/*
 * Holds dated, one-off database migration steps for a MySQL schema. Each step is a private static
 * method that builds a leading SQL fragment and a trailing fragment, shaped so that header, table
 * name and footer read as one statement, then passes them with a table name and an integer to
 * ExecuteChange and returns the Boolean it reports. Several steps read the licence state from the
 * first licence spec for the latest database year and act only for one state, and some also only
 * for gYearToApply 2024. Steps share the class-wide gMyConnection, gYearToApply and
 * gBuildingsList. Where a step issues several statements, each later statement runs only if the
 * earlier one succeeded.
 */
using System;
using System.Data;
using System.Configuration;
using MySql.Data.MySqlClient;

public partial class SqlDatabaseVersionUpdates
{


    /// <summary>
    /// Runs only when the IsRelease app setting is "1", gYearToApply is 2024 and the licence state
    /// is NE. It then changes two URL columns on the same Integrations row in two statements. If
    /// any condition fails, no SQL runs and true is returned, so a skipped step still counts as
    /// success.
    /// </summary>
    private static Boolean DoUpdate_240730_1()
    {
        // The flag starts true so a step that skips all work still reports success. Each later
        // block runs only while it stays true, so the first failed ExecuteChange stops the rest of
        // the method and its false is returned.
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        if (lContinueProcessing)
        {
            //NE only - update API URL
            Int16 iYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
            // A zero year from the database is swapped for a fixed year so the licence lookup
            // below still gets a usable year. This method falls back to 2022, while the later
            // state-gated steps fall back to 2023.
            if (iYear == 0) { iYear = 2022; } //fake it out

            Int16 iGradebookID = 0;
            // Only the first returned spec's lic_State is read. The gradebook id comes back
            // through the out parameter but is not used again in this method.
            String lic_state = Lic_Specs_thread_safe.GetNuggetSpecs(iYear, out iGradebookID, gMyConnection)[0].lic_State;
            // The IsRelease key must be present in app settings, because ToString is called on the
            // looked-up value directly. All three conditions must hold, so a non-release build
            // never runs these updates even for an NE licence in 2024.
            if (ConfigurationManager.AppSettings["IsRelease"].ToString() == "1" && gYearToApply == 2024 && lic_state == "NE")
            {
                if (lContinueProcessing)
                {
                    sHeader = "UPDATE ";
                    sFooter = " SET ApiUrl = 'https://app-adviser-api-prod-2025.azurewebsites.net/data/v3/2025/' WHERE VendorName = 'WI RalvoBex'; ";
                    // ExecuteChange's result replaces the flag, which decides whether the second
                    // update below runs.
                    lContinueProcessing = ExecuteChange("Integrations", 2, sHeader, sFooter);
                }

                if (lContinueProcessing)
                {
                    sHeader = "UPDATE ";
                    sFooter = " SET OauthUrl = 'https://app-adviser-api-prod-2025.azurewebsites.net/' WHERE VendorName = 'WI RalvoBex'; ";
                    // Runs only if the ApiUrl update succeeded, so a failure there leaves OauthUrl
                    // unchanged and returns false.
                    lContinueProcessing = ExecuteChange("Integrations", 2, sHeader, sFooter);
                }
            }
        }

        return lContinueProcessing;
    }


    /// <summary>
    /// Unlike the state-gated steps, this one has no licence or year check, so every database gets
    /// the row with code '15' inserted into the NE-named EL status table.
    /// </summary>
    private static Boolean DoUpdate_240730_2()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        if (lContinueProcessing)
        {
            //All:  Scaffolding:  enter dismissedByIepReview value for EL status descriptors -- added before NE so it is applied to all customers
            sHeader = "INSERT INTO ";
            sFooter = " VALUES  ('15', 'Dismissed by IEP Review');";
            // The VALUES list gives two columns with no column names, so the target table must
            // have exactly two columns in that order.
            lContinueProcessing = ExecuteChange("static_englishLearnerStatus_NE", 1, sHeader, sFooter);
        }

        return lContinueProcessing;
    }


    //Scaffolding 240730 - DRS discipline updates (New columns) 
    private static Boolean DoUpdate_240730_3()
    {
        // Adds IncidentLocationSchoolId to Discipline with default 0, so existing rows start at 0.
        // DoUpdate_241106_1 later fills only rows still holding 0.
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All tables
        if (lContinueProcessing)
        {
            sHeader = "ALTER TABLE ";
            // AFTER `DateAndTime` only places the column, but the statement fails if Discipline
            // has no DateAndTime column.
            sFooter = " ADD COLUMN `IncidentLocationSchoolId` bigint(20) NOT NULL DEFAULT 0 AFTER `DateAndTime`;";
            lContinueProcessing = ExecuteChange("Discipline", 4, sHeader, sFooter);
        }


        return lContinueProcessing;
    }


    //Scaffolding 240814 - SysInfo_Reasons - add truancyExempt for NE (1st) and other states
    private static Boolean DoUpdate_240814_1()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All tables
        if (lContinueProcessing)
        {
            sHeader = "ALTER TABLE ";
            // Existing reason rows get IsExemptFromTruancy 0, so none are treated as
            // truancy-exempt until a later change sets the flag.
            sFooter = " ADD COLUMN `IsExemptFromTruancy` TINYINT(1) NOT NULL DEFAULT '0' AFTER `IsValidReason`;";
            lContinueProcessing = ExecuteChange("SysInfo_Reasons", 4, sHeader, sFooter);
        }


        return lContinueProcessing;
    }


    //Scaffolding 240820 - responsibility for annual schema
    private static Boolean DoUpdate_240820_1()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";
        // Builds a four-digit school-year string from the two-digit endings of gYearToApply and
        // the next year. For example, 2024 gives 24 and 25, so "2425", and 2099 gives "9900"
        // because of the modulo and the zero-padded format.
        String yearDigit = string.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);
        // The year string selects the year-specific NE enrollment history table name, which serves
        // below as the template for the new table.
        string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", yearDigit);

        // All tables.
        if (lContinueProcessing)
        {
            sHeader = "CREATE TABLE ";
            // In MySQL, CREATE TABLE ... LIKE copies the template table's columns and indexes but
            // none of its rows, so the new table starts empty. The template table must already
            // exist or the statement fails.
            sFooter = " LIKE " + tableName + "; ";
            // The table created is the IL-named one, passed as the table argument, while its
            // structure comes from the NE year table named in the footer.
            lContinueProcessing = ExecuteChange("EnrollmentHistory_IL", 2, sHeader, sFooter);
        }

        return lContinueProcessing;
    }


    //Scaffolding 240821 - responsibility for annual schema (again)
    private static Boolean DoUpdate_240821_1()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All tables
        if (lContinueProcessing)
        {
            sHeader = "CREATE TABLE ";
            // Builds the full column list for the new table. The composite primary key (StuRefNum,
            // AutoSequenceID) lets one student hold several rows told apart by sequence number.
            // BeginDate and EndDate may be NULL. UpdateDate is NOT NULL with no default, so
            // inserts are expected to supply it.
            sFooter = " ( " +
                "  `StuRefNum` bigint(20) NOT NULL DEFAULT '0',  " +
                "  `AutoSequenceID` smallint(6) NOT NULL DEFAULT '0', " +
                "\t`ReportingLeaId` bigint(20) NOT NULL DEFAULT 0, " +
                "\t`ResponsibleLeaId` bigint(20) NOT NULL DEFAULT 0, " +
                "\t`ResponsibleSchoolId` bigint(20) NOT NULL DEFAULT 0, " +
                "  `BeginDate` date DEFAULT NULL,  " +
                "  `EndDate` date DEFAULT NULL,  " +
                "  `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN',  " +
                "  `UpdateDate` datetime NOT NULL,  " +
                "  `CreationDate` datetime DEFAULT NULL,  " +
                "  PRIMARY KEY(`StuRefNum`,`AutoSequenceID`)  " +
                "  ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
            lContinueProcessing = ExecuteChange("responsibility_JointPowers_MN", 2, sHeader, sFooter);
        }

        return lContinueProcessing;
    }


    //Scaffolding 240821 - responsibility for school table 
    private static Boolean DoUpdate_240821_2()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";
        // The current name goes in as the table argument and the new name sits in the footer.
        // After a successful rename the old name no longer exists, so running this statement again
        // fails for lack of that table.
        string tableNameOld = "static_RalvoBex_schools_NE";
        string tableNameNew = "static_RalvoBex_schools";

        //All tables
        if (lContinueProcessing)
        {
            sHeader = "ALTER TABLE ";
            sFooter = " RENAME TO " + tableNameNew + ";";
            lContinueProcessing = ExecuteChange(tableNameOld, 1, sHeader, sFooter);
        }

        return lContinueProcessing;
    }


    /// <summary>
    /// Runs only for an MN licence with gYearToApply 2024, and unlike DoUpdate_240730_1 it does not
    /// check the IsRelease setting. It sets FTPPassword on the Integrations row whose VendorID is
    /// 30.
    /// </summary>
    private static Boolean DoUpdate_240903_1()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //MN only - update FTP password
        Int16 iYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        // A zero latest year falls back to 2023 so the licence spec lookup still receives a year.
        if (iYear == 0) { iYear = 2023; } //fake it out

        Int16 iGradebookID = 0;
        String lic_state = Lic_Specs_thread_safe.GetNuggetSpecs(iYear, out iGradebookID, gMyConnection)[0].lic_State;
        if (gYearToApply == 2024 && lic_state == "MN")
        {
            if (lContinueProcessing)
            {
                sHeader = "UPDATE ";
                sFooter = " SET FTPPassword = '<FTP_PASSWORD>' WHERE VendorID = 30;";
                lContinueProcessing = ExecuteChange("Integrations", 2, sHeader, sFooter);
            }
        }
        return lContinueProcessing;
    }


    //Scaffolding 240909 - sysinfo -- add bus and Discipline checking options 
    private static Boolean DoUpdate_240909_1()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All tables
        if (lContinueProcessing)
        {
            sHeader = "ALTER TABLE ";
            // The new flag is placed after IsStudentBusInfoCheck, so that column must already
            // exist in SysInfo_AdminInfo for the ALTER to succeed. Existing rows get 0.
            sFooter = " ADD COLUMN `IsStudentDisciplineCheck` TINYINT(1) NOT NULL DEFAULT 0 AFTER `IsStudentBusInfoCheck`; ";
            lContinueProcessing = ExecuteChange("SysInfo_AdminInfo", 4, sHeader, sFooter);
        }


        return lContinueProcessing;
    }


    //Scaffolding 240920 - prep for IR for IA - reload IR values
    private static Boolean DoUpdate_240920_1()
    {
        // Reloads the credential lookup table in two steps: it empties the table, then inserts the
        // full list. The insert therefore never collides with older rows, and rerunning the step
        // leaves the same contents.
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All tables
        if (lContinueProcessing)
        {
            sHeader = "DELETE FROM ";
            sFooter = ";";
            // With the footer being only ";", the DELETE has no WHERE clause and removes every
            // row.
            lContinueProcessing = ExecuteChange("static_programs_industryRecognizedCredentials_ia", 1, sHeader, sFooter);
        }


        // Runs only if the delete succeeded, so a failed delete leaves the old rows in place and
        // skips the insert.
        if (lContinueProcessing)
        {
            sHeader = "INSERT INTO ";
            // Each tuple gives six values: a group number, a three-digit code, a credential name,
            // an issuing body and two NULLs. Codes ending in 99 are a group's catch-all "Other"
            // entry, and ('0','999') is the Not Applicable row. In the C# literal, \\' becomes \'
            // in the SQL text, which MySQL reads as an apostrophe inside a quoted string.
            sFooter = " VALUES " +
                "('0', '999', 'Not Applicable', 'Not Applicable', null, null), " +
                "('1', '100', 'CASE Course Certification', 'NOCTI', null, null), " +
                "('1', '101', 'Private Applicator', 'Iowa Department of Agriculture & Land Stewardship', null, null), " +
                "('1', '102', 'Youth Quality Assurance Program', 'Youth for the Quality Care of Animals (YQCA)', null, null), " +
                "('1', '103', 'Food Safety & Science', 'American Meat Science Association', null, null), " +
                "('1', '104', 'Beef Quality Assurance', 'National Cattlemen\\'s Beef Association', null, null), " +
                "('1', '105', 'Drone - FFA UAS Rules (Part 107)', 'Federal Aviation Administration', null, null), " +
                "('1', '106', 'Commercial Driver\\'s License (CDL)', 'Iowa Department of Transportation', null, null), " +
                "('1', '199', 'Agriculture, Food and Natural Resources - Other', 'N/A', null, null), " +
                "('2', '200', 'OSHA 10 (General Industry)', 'OSHA', null, null), " +
                "('2', '201', 'OSHA 10 Construction', 'OSHA', null, null), " +
                "('2', '202', 'ASE Entry-Level Certification', 'ASE', null, null), " +
                "('2', '203', 'AWS (SMAW, GMAW, FCAW, GTAW code D1.1)', 'AWS', null, null), " +
                "('2', '204', 'Autodesk Certified User', 'Certiport', null, null), " +
                "('2', '205', 'Precision Measurement (Stackable)', 'Snap-ON/NC3', null, null), " +
                "('2', '206', 'Torque Fundamentals', 'Snap-ON/NC3', null, null), " +
                "('2', '207', 'Multimeter', 'Snap-ON/NC3', null, null), " +
                "('2', '208', 'Hand Tool Identification & Safety', 'Snap-ON/NC3', null, null), " +
                "('2', '209', 'Automotive Scanner Diagnostics', 'Snap-ON/NC3', null, null), " +
                "('2', '210', 'Wheel Service and Alignment', 'Snap-ON/NC3', null, null), " +
                "('2', '211', 'Advanced Driver Assistance Systems', 'Snap-ON/NC3', null, null), " +
                "('2', '212', 'Rotor Matching Master Technician', 'Snap-ON/NC3', null, null), " +
                "('2', '213', 'Battery, Starting, and Charging', 'Snap-ON/NC3', null, null), " +
                "('2', '214', 'Diesel Scanner Diagnostics', 'Snap-ON/NC3', null, null), " +
                "('2', '215', 'Tire Pressure Monitor', 'Snap-ON/NC3', null, null), " +
                "('2', '216', 'EPA 609 Certification', 'U.S. Environmental Protection Agency (EPA)', null, null), " +
                "('2', '217', 'Drone - FFA UAS Rules (Part 107)', 'Federal Aviation Administration', null, null), " +
                "('2', '218', '3M Worker Health and Safety Awareness Program', 'NC3', null, null), " +
                "('2', '219', 'Festo Stem Certification Intro to Mechatronics', 'NC3', null, null), " +
                "('2', '220', 'Festo Stem Certification Intro to Exploring Electricity', 'NC3', null, null), " +
                "('2', '221', 'Festo Stem Certification Intro to Process Engineering', 'NC3', null, null), " +
                "('2', '222', 'Festo Stem Certification Fundamentals of Industry 4.0', 'NC3', null, null), " +
                "('2', '223', 'Greenlee Advanced Conduit Bending', 'NC3', null, null), " +
                "('2', '224', 'Greenlee Basic Conduit Bending', 'NC3', null, null), " +
                "('2', '225', 'Greenlee Electrical Wire Termination', 'NC3', null, null), " +
                "('2', '226', 'Greenlee Fishing Conduits/Raceways and Cable Pulling', 'NC3', null, null), " +
                "('2', '227', 'Greenlee Hand Bending', 'NC3', null, null), " +
                "('2', '228', 'Greenlee Insulation and Ground Rod Resistance Testing', 'NC3', null, null), " +
                "('2', '229', 'Greenlee Wire Pathways', 'NC3', null, null), " +
                "('2', '230', 'Basic Lathe Operator (Level 1)', 'HAAS', null, null), " +
                "('2', '231', 'Basic Mill Operator (Level 1)', 'HAAS', null, null), " +
                "('2', '232', 'LEEPS Welding Safety', 'Lincoln Electric', null, null), " +
                "('2', '233', 'LEEPS Principles of Welding', 'Lincoln Electric', null, null), " +
                "('2', '234', 'LEEPS Intro to SMAW', 'Lincoln Electric', null, null), " +
                "('2', '235', 'LEEPS Advanced GMAW', 'Lincoln Electric', null, null), " +
                "('2', '236', 'LEEPS Intro to FCAW', 'Lincoln Electric', null, null), " +
                "('2', '237', 'LEEPS Advanced FCAW', 'Lincoln Electric', null, null), " +
                "('2', '238', 'LEEPS Thermal Cutting (OFC)', 'Lincoln Electric', null, null), " +
                "('2', '239', 'LEEPS Thermal Cutting (PAC)', 'Lincoln Electric', null, null), " +
                "('2', '240', 'LEEPS Thermal Cutting (CAC-A)', 'Lincoln Electric', null, null), " +
                "('2', '241', 'LEEPS Basic Welding Print Reading', 'Lincoln Electric', null, null), " +
                "('2', '242', 'LEEPS Welding Math and Measurement', 'Lincoln Electric', null, null), " +
                "('2', '243', 'LEEPS Fabrication 1', 'Lincoln Electric', null, null), " +
                "('2', '244', 'LEEPS Fabrication 2', 'Lincoln Electric', null, null), " +
                "('2', '245', 'LEEPS APY Intro to Pipe Welding', 'Lincoln Electric', null, null), " +
                "('2', '246', 'LEEPS API Intermediate Pipe Welding', 'Lincoln Electric', null, null), " +
                "('2', '247', 'LEEPS ASME Introductory Pipe Welding', 'Lincoln Electric', null, null), " +
                "('2', '248', 'LEEPS ASME Intermediate Pipe Welding', 'Lincoln Electric', null, null), " +
                "('2', '249', 'LEEPS Submerged Arc Welding', 'Lincoln Electric', null, null), " +
                "('2', '250', 'LEEPS GMAW Aluminum Welding', 'Lincoln Electric', null, null), " +
                "('2', '251', 'LEEPS GMAW Stainless Steel Welding', 'Lincoln Electric', null, null), " +
                "('2', '252', 'Tire Changer Equipment', 'Hunter Engineering', null, null), " +
                "('2', '253', 'Road Force Wheel Balancer', 'Hunter Engineering', null, null), " +
                "('2', '254', 'Wheel Alignment Equipment', 'Hunter Engineering', null, null), " +
                "('2', '255', 'Brake Lathe Equipment', 'Hunter Engineering', null, null), " +
                "('2', '256', 'Career Essentials', 'SkillsUSA', null, null), " +
                "('2', '299', 'Applied Sciences, Technology, Engineering and Manufacturing- Other', 'N/A', null, null), " +
                "('4', '400', 'Microsoft Office Specialist Certification', 'Certiport', null, null), " +
                "('4', '401', 'Microsoft Office Specialist Certification - Access', 'Certiport', null, null), " +
                "('4', '402', 'Microsoft Office Specialist Certification - OneNote', 'Certiport', null, null), " +
                "('4', '403', 'Microsoft Office Specialist Certification - Outlook', 'Certiport', null, null), " +
                "('4', '404', 'Microsoft Office Specialist Certification - PowerPoint', 'Certiport', null, null), " +
                "('4', '405', 'Intuit Certified Bookkeeping Professional', 'Certiport', null, null), " +
                "('4', '406', 'Adobe Certified Professional', 'Certiport', null, null), " +
                "('4', '407', 'Quickbooks Certified User Desktop Certification', 'Intuit', null, null), " +
                "('4', '408', 'Quickbooks Certified User Online Certification', 'Intuit', null, null), " +
                "('4', '409', 'Institute for the Assessment of the Skills and Knowledge of Business: Entrepreneurship/Management', 'MBA Research and Curriculum Center', null, null), " +
                "('4', '410', 'Institute for the Assessment of the Skills and Knowledge of Business: Finance', 'MBA Research and Curriculum Center', null, null), " +
                "('4', '411', 'Institute for the Assessment of the Skills and Knowledge of Business: Fundamental Business Concepts', 'MBA Research and Curriculum Center', null, null), " +
                "('4', '412', 'Institute for the Assessment of the Skills and Knowledge of Business: Fundamental Marketing Concepts', 'MBA Research and Curriculum Center', null, null), " +
                "('4', '413', 'Institute for the Assessment of the Skills and Knowledge of Business: Fundamentals of Ethics', 'MBA Research and Curriculum Center', null, null), " +
                "('4', '499', 'Business, Finance, Marketing and Management - Other', 'N/A', null, null), " +
                "('5', '500', 'ServeSafe Food Handler', 'National Restaurant Association', null, null), " +
                "('5', '501', 'ServeSafe Food Manager', 'National Restaurant Association', null, null), " +
                "('5', '502', 'Prostart National Certicate of Achievement', 'National Restaurant Association', null, null), " +
                "('5', '503', 'AAFCS Pre-PAC Culinary Arts', 'American Association of Family & Consumer Sciences', null, null), " +
                "('5', '504', 'AAFCS Pre-PAC Food Science Fundamentals', 'American Association of Family & Consumer Sciences', null, null), " +
                "('5', '505', 'AAFCS Pre-PAC Housing and Furnishings', 'American Association of Family & Consumer Sciences', null, null), " +
                "('5', '506', 'AAFCS Pre PAC Interior Design Fundamentals', 'American Association of Family & Consumer Sciences', null, null), " +
                "('5', '507', 'AAFCS Pre-PAC Fashion, Textiles, and Apparel', 'American Association of Family & Consumer Sciences', null, null), " +
                "('5', '508', 'AAFCS Pre-PAC Early Childhood Education', 'American Association of Family & Consumer Sciences', null, null), " +
                "('5', '509', 'AAFCS Pre-PAC Education Fundamentals', 'American Association of Family & Consumer Sciences', null, null), " +
                "('5', '510', 'AAFCS Pre-PAC Broad Field Family and Consumer Sciences', 'American Association of Family & Consumer Sciences', null, null), " +
                "('5', '511', 'AAFCS Pre-PAC Family and Consumer Services', 'American Association of Family & Consumer Sciences', null, null), " +
                "('5', '512', 'Child Development Associate (CDA)', 'Council for Professional Recognition', null, null), " +
                "('5', '513', 'Cardiopulmonary Resuscitation (CPR)', 'American Red Cross or American Heart Association (AHA)', null, null), " +
                "('5', '514', 'Automated External Defibrillator (AED)', 'American Red Cross or American Heart Association (AHA)', null, null), " +
                "('5', '515', 'First Aid', 'American Red Cross or American Heart Association (AHA)', null, null), " +
                "('5', '599', 'Human Services/Family and Consumer Science - Other', 'N/A', null, null), " +
                "('6', '600', 'Certified Medical Assistant (CMA)', 'American Association of Medical Assistants National Healthcareer Association', null, null), " +
                "('6', '601', 'Registered Medical Assistant (RMA)', 'American Medical Technologists', null, null), " +
                "('5', '602', 'Cardiopulmonary Resuscitation (CPR)', 'American Red Cross or American Heart Association (AHA)', null, null), " +
                "('5', '603', 'Automated External Defibrillator (AED)', 'American Red Cross or American Heart Association (AHA)', null, null), " +
                "('5', '604', 'First Aid', 'American Red Cross or American Heart Association (AHA)', null, null), " +
                "('6', '605', 'Basic Life Support (BLS)', 'American Red Cross  or American Heart Association (AHA)', null, null), " +
                "('6', '606', 'Advanced Cardiovascular Life Support (ACLS)', 'American Red Cross or American Heart Association (AHA)', null, null), " +
                "('6', '607', 'Certified Nursing Assistant (CNA)', 'Iowa Department of Inspections, Appeals and Licensing', null, null), " +
                "('6', '608', 'Certified Phlebotomy Technician (CPT)', 'National Healthcareer Association National Phlebotomy Association', null, null), " +
                "('6', '609', 'Certified Pharmacy Technician (CPhT)', 'Pharmacy Technician Certification Board (PTCB) National Healthcareer Association', null, null), " +
                "('6', '610', 'Emergency Medical Technician (EMT)', 'National Registry of Emergency Medical Technicians', null, null), " +
                "('6', '611', 'Certified Professional Coder (CPC)', 'American Academy of Professional Coders (AAPC)', null, null), " +
                "('6', '612', 'Certified Coding Associate (CCA)', 'American Health Information Management Association (AHIMA)', null, null), " +
                "('6', '613', 'Certified Billing and Coding Specialist (CBCS)', 'National Healthcareer Association (NHA)', null, null), " +
                "('6', '614', 'Certified Dental Assistant (CDA)', 'Dental Assisting National Board (DANB)', null, null), " +
                "('6', '615', 'Certified Surgical Technologist (CST)', 'National Board of Surgical Technology and Surgical Assisting (NBSTSA)', null, null), " +
                "('6', '699', 'Health Sciences - Other', 'N/A', null, null), " +
                "('7', '700', 'Microsoft Office Specialist', 'Certiport', null, null), " +
                "('7', '701', 'Microsoft Office Specialist - Access', 'Certiport', null, null), " +
                "('7', '702', 'Microsoft Office Specialist - OneNote', 'Certiport', null, null), " +
                "('7', '703', 'Microsoft Office Specialist - Outlook', 'Certiport', null, null), " +
                "('7', '704', 'Microsoft Office Specialist - PowerPoint', 'Certiport', null, null), " +
                "('7', '705', 'CompTIA A+', 'CompTIA', null, null), " +
                "('7', '706', 'Java SE 8 Programmer', 'Oracle', null, null), " +
                "('7', '707', 'Cisco Certified Network Associate (CCNA)', 'Cisco', null, null), " +
                "('7', '708', 'Site Development Associate', 'CIW', null, null), " +
                "('7', '709', 'Adobe Certified Professional', 'Certiport', null, null), " +
                "('7', '799', 'Information Technology/Computer Science - Other', 'N/A', null, null); ";
            lContinueProcessing = ExecuteChange("static_programs_industryRecognizedCredentials_ia", 1, sHeader, sFooter);
        }


        return lContinueProcessing;
    }


    //Scaffolding 240920 - create tbl for message center languages
    private static Boolean DoUpdate_240920_2()
    {
        // Rebuilds the language lookup table from scratch in three steps: drop it, create it, then
        // fill it. Each step runs only if the one before succeeded.
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All tables
        if (lContinueProcessing)
        {
            // Dropping first means the CREATE below always builds the current column layout rather
            // than keeping an older table, and the insert cannot collide with leftover keys.
            sHeader = "DROP TABLE IF EXISTS ";
            sFooter = ";";
            lContinueProcessing = ExecuteChange("static_message_center_languages", 1, sHeader, sFooter);
        }

        if (lContinueProcessing)
        {
            sHeader = "CREATE TABLE IF NOT EXISTS ";
            // The first code column is the primary key, so each of the rows inserted below must
            // have a distinct value there. LanguageName is required, and the second code column
            // may be NULL.
            sFooter = " ( " +
                "`TwilioLangCode` varchar(10) NOT NULL DEFAULT '', " +
                "`GoogleLangISO` varchar(10) DEFAULT NULL, " +
                "`LanguageName` varchar(100) NOT NULL, " +
                "PRIMARY KEY(`TwilioLangCode`)  " +
                ") ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
            lContinueProcessing = ExecuteChange("static_message_center_languages", 1, sHeader, sFooter);
        }

        if (lContinueProcessing)
        {
            sHeader = "INSERT INTO ";
            // Each row gives a messaging language code, a shorter language code and a display
            // name. Some names note that the language is limited to text and email. All
            // first-column values are distinct, as the primary key requires.
            sFooter = " VALUES " +
                " ('ar-AR', 'ar', 'Arabic (Text and email only)'), " +
                " ('ca-ES', 'ca', 'Catalan'), " +
                " ('da-DK', 'da', 'Danish'), " +
                " ('de-DE', 'de', 'German'), " +
                " ('en-US', 'en', 'English'), " +
                " ('es-MX', 'es', 'Spanish'), " +
                " ('fi-FI', 'fi', 'Finnish'), " +
                " ('fr-FR', 'fr', 'French'), " +
                " ('hmn', 'hmn', 'Hmong (Text and email only)'), " +
                " ('it-IT', 'it', 'Italian'), " +
                " ('ja-JP', 'ja', 'Japanese'), " +
                " ('ko-KR', 'ko', 'Korean'), " +
                " ('nb-NO', 'no', 'Norwegian'), " +
                " ('nl-NL', 'nl', 'Dutch'), " +
                " ('pl-PL', 'pl', 'Polish'), " +
                " ('pt-BR', 'pt-BR', 'Portuguese (Brazil)'), " +
                " ('pt-PT', 'pt', 'Portuguese (Portugal)'), " +
                " ('ru-RU', 'ru', 'Russian'), " +
                " ('so-so', 'so', 'Somali (Text and Email only)'), " +
                " ('sv-SE', 'sv', 'Swedish'), " +
                " ('zh-CN', 'zh', 'Chinese (Mandarin)'), " +
                " ('zh-TW', 'zh-TW', 'Chinese (Traditional)'); ";
            lContinueProcessing = ExecuteChange("static_message_center_languages", 1, sHeader, sFooter);
        }


        return lContinueProcessing;
    }


    //Scaffolding 240920 - implementation status data changes 
    private static Boolean DoUpdate_240920_3()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All tables
        if (lContinueProcessing)
        {
            // Adds one two-column row to the implementation status lookup table. The VALUES list
            // has no column names, so the table must have exactly two columns in this order.
            sHeader = "INSERT INTO ";
            sFooter = " VALUES " +
                " ('Testing', 'Testing / UA');";
            lContinueProcessing = ExecuteChange("static_implementationStatus_RalvoBex", 1, sHeader, sFooter);
        }


        return lContinueProcessing;
    }


    //Scaffolding 240926 - delete descriptors update timestamp for WI 2025
    private static Boolean DoUpdate_240926_1()
    {
        // Runs for a WI licence whatever gYearToApply is. It deletes only the stored descriptor
        // update timestamp preference for spring year 2025, leaving other preference rows alone.
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All
        Int16 iYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        // A zero latest year falls back to 2023 before the licence state is read.
        if (iYear == 0) { iYear = 2023; } //fake it out

        Int16 iGradebookID = 0;
        String lic_state = Lic_Specs_thread_safe.GetNuggetSpecs(iYear, out iGradebookID, gMyConnection)[0].lic_State;
        if (lic_state == "WI")
        {
            if (lContinueProcessing)
            {
                sHeader = "DELETE FROM ";
                sFooter = " WHERE PreferenceKey = 'lbl_RalvoBex_update_all_descriptors_timestamp' AND YearAsOfSpring = 2025;";
                lContinueProcessing = ExecuteChange("Preferences", 1, sHeader, sFooter);
            }
        }
        return lContinueProcessing;
    }


    //Scaffolding 241002 - Add includeInStateReporting 
    private static Boolean DoUpdate_241002_1()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All tables
        if (lContinueProcessing)
        {
            sHeader = "ALTER TABLE ";
            // The default of '1' means every existing course starts with IncludeInStateReporting
            // set to included. The column must go after an existing PrimarySubjectArea column.
            sFooter = " ADD COLUMN `IncludeInStateReporting` TINYINT(1) NOT NULL DEFAULT '1' AFTER `PrimarySubjectArea`;";
            lContinueProcessing = ExecuteChange("Courses", 4, sHeader, sFooter);
        }


        return lContinueProcessing;
    }


    //Scaffolding 241009 - Include in State Reporting transcript courses
    private static Boolean DoUpdate_241009_1()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //Transcript Courses table
        if (lContinueProcessing)
        {
            sHeader = "ALTER TABLE ";
            // Matches the Courses column added in DoUpdate_241002_1, again defaulting to included,
            // here placed after EmbeddedWorkBasedLearning on Transcript_Courses.
            sFooter = " ADD COLUMN `IncludeInStateReporting` TINYINT(1) NOT NULL DEFAULT '1' AFTER `EmbeddedWorkBasedLearning`;";
            lContinueProcessing = ExecuteChange("Transcript_Courses", 3, sHeader, sFooter);
        }

        return lContinueProcessing;
    }


    //Scaffolding 241023 - UA data source issue - new unique keys 
    private static Boolean DoUpdate_241023_1()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All
        if (lContinueProcessing)
        {
            sHeader = "ALTER TABLE ";
            // Dropping and re-adding the primary key in one ALTER swaps the key in a single
            // statement. If existing rows share the same values across all the new key columns,
            // MySQL rejects the ALTER and the step returns false.
            sFooter = " DROP PRIMARY KEY, ADD PRIMARY KEY(SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, StuRefNum, Term);";
            lContinueProcessing = ExecuteChange("Gradebook_SB_BenchmarkResults", 4, sHeader, sFooter);
        }

        return lContinueProcessing;
    }


    //Scaffolding 241023 - UA data source issue - new unique keys 
    private static Boolean DoUpdate_241023_2()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All
        if (lContinueProcessing)
        {
            sHeader = "ALTER TABLE ";
            sFooter = " DROP PRIMARY KEY, ADD PRIMARY KEY(SubjectAreaID, StandardID, StandardInstanceID, Date, StuRefNum, Term);";
            // The same key swap for standard results, using StandardInstanceID in place of the
            // benchmark columns.
            lContinueProcessing = ExecuteChange("Gradebook_SB_StandardResults", 4, sHeader, sFooter);
        }


        return lContinueProcessing;
    }


    //Scaffolding 241023 - UA data source issue - new unique keys 
    private static Boolean DoUpdate_241023_3()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All
        if (lContinueProcessing)
        {
            sHeader = "ALTER TABLE ";
            // Unlike the Gradebook_ tables above, this key also includes `Year`, so rows that
            // differ only by year stay distinct.
            sFooter = " DROP PRIMARY KEY, ADD PRIMARY KEY(`SubjectAreaID`, `StandardID`, `BenchmarkGroupID`, `BenchmarkID`, `BenchmarkInstanceID`, `Date`, `Year`, `StuRefNum`, `Term`);";
            lContinueProcessing = ExecuteChange("SB_BenchmarkResults", 4, sHeader, sFooter);
        }

        return lContinueProcessing;
    }


    //Scaffolding 241023 - UA data source issue - new unique keys 
    private static Boolean DoUpdate_241023_4()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All
        if (lContinueProcessing)
        {
            sHeader = "ALTER TABLE ";
            sFooter = " DROP PRIMARY KEY, ADD PRIMARY KEY(`SubjectAreaID`, `StandardID`, `BenchmarkGroupID`, `BenchmarkID`, `BenchmarkInstanceID`, `Date`, `Year`, `StuRefNum`, `Term`);";
            // Gives the calculated benchmark table the same key columns as SB_BenchmarkResults.
            lContinueProcessing = ExecuteChange("SB_BenchmarkResultsCalculated", 4, sHeader, sFooter);
        }


        return lContinueProcessing;
    }


    //Scaffolding 241023 - UA data source issue - new unique keys 
    private static Boolean DoUpdate_241023_5()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All
        if (lContinueProcessing)
        {
            sHeader = "ALTER TABLE ";
            // Standard results get the key with `Year` included, matching the form used for the
            // benchmark tables.
            sFooter = " DROP PRIMARY KEY, ADD PRIMARY KEY(`SubjectAreaID`, `StandardID`, `StandardInstanceID`, `Date`, `Year`, `StuRefNum`, `Term`);";
            lContinueProcessing = ExecuteChange("SB_StandardResults", 4, sHeader, sFooter);
        }


        return lContinueProcessing;
    }


    //Scaffolding 241023 - UA data source issue - new unique keys 
    private static Boolean DoUpdate_241023_6()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All
        if (lContinueProcessing)
        {
            sHeader = "ALTER TABLE ";
            sFooter = " DROP PRIMARY KEY, ADD PRIMARY KEY(`SubjectAreaID`, `StandardID`, `StandardInstanceID`, `Date`, `Year`, `StuRefNum`, `Term`);";
            // Gives the calculated standard table the same key as SB_StandardResults.
            lContinueProcessing = ExecuteChange("SB_StandardResultsCalculated", 4, sHeader, sFooter);
        }


        return lContinueProcessing;
    }


    //Scaffolding 241029 - NCES sub-student component
    private static Boolean DoUpdate_241029_1()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All
        if (lContinueProcessing)
        {
            sHeader = "ALTER TABLE ";
            // Adds PostSecondaryInstitution with default 0. DoUpdate_241029_2 then fills it from
            // CollegeCode.
            sFooter = " ADD COLUMN `PostSecondaryInstitution` bigint(20) NOT NULL DEFAULT 0 AFTER `CollegeCode`;";
            lContinueProcessing = ExecuteChange("Courses", 4, sHeader, sFooter);
        }


        return lContinueProcessing;
    }


    //Scaffolding 241029 - NCES sub-student component
    private static Boolean DoUpdate_241029_2()
    {
        // Fills Courses.PostSecondaryInstitution by matching each course's CollegeCode to a
        // post-secondary institution's OpeID.
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All tables
        Int32 lNumBuildings = gBuildingsList.Rows.Count;
        if (lContinueProcessing)
        {
            // The same UPDATE is issued once for each row in gBuildingsList. With an empty
            // building list no statement runs and true is returned.
            for (int iCounter = 0; iCounter < lNumBuildings; iCounter++)
            {
                Int16 iBuildingNumber = Convert.ToInt16(gBuildingsList.Rows[iCounter]["BuildingNumber"]);

                // For gYearToApply 2024 this gives "2425", in the same way as the year string in
                // DoUpdate_240820_1.
                String nextYearDigit = string.Format("{0:00}{1:00}", (gYearToApply % 100), ((gYearToApply + 1) % 100));

                String studentTblName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", nextYearDigit);
                String tblNameSchools = "static_RalvoBex_PostSecondaryInstitutions";


                sHeader = "UPDATE ";
                // RPAD right-pads CollegeCode with '0' to eight characters, and in MySQL cuts
                // longer values to eight. For example, '012345' becomes '01234500' before it is
                // compared with OpeID. Courses with an empty CollegeCode are excluded by the WHERE
                // clause.
                sFooter = " c " +
                    " LEFT JOIN " + tblNameSchools + " psi ON RPAD(c.CollegeCode, 8, '0') = psi.OpeID " +
                    " SET c.PostSecondaryInstitution = psi.InstitutionId WHERE c.CollegeCode != '';";
                lContinueProcessing = ExecuteChange("Courses", 4, sHeader, sFooter);
            }
        }


        return lContinueProcessing;
    }


    //Scaffolding 241105 - Set invalid SCED codes for IA to '0'
    private static Boolean DoUpdate_241105_1()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All
        Int16 iYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (iYear == 0) { iYear = 2023; } //fake it out

        Int16 iGradebookID = 0;
        String lic_state = Lic_Specs_thread_safe.GetNuggetSpecs(iYear, out iGradebookID, gMyConnection)[0].lic_State;
        // Runs only for an IA licence with gYearToApply 2024.
        if (gYearToApply == 2024 && lic_state == "IA")
        {
            if (lContinueProcessing)
            {
                sHeader = "UPDATE ";
                // Set the SCED code to '0' where it is 2 characters or shorter and not already '0', for named courses.
                sFooter = " SET scedcode = '0' WHERE LENGTH(IFNULL(scedcode, '')) <= 2 AND scedcode <> '0' AND CourseName <> '';";
                lContinueProcessing = ExecuteChange("Courses", 4, sHeader, sFooter);
            }
        }
        return lContinueProcessing;
    }


    //Scaffolding 241106 - NE: DRS discipline updates (New columns) 
    private static Boolean DoUpdate_241106_1()
    {
        // For an NE licence with gYearToApply 2024, fills the incident school id added by
        // DoUpdate_240730_3 from the school of the student's building.
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        // Update incident location school in discipline table.  NOTE: Really all customers have this field now, but currently this is only supported in NE.
        Int16 iYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (iYear == 0) { iYear = 2023; } //fake it out

        Int16 iGradebookID = 0;
        String lic_state = Lic_Specs_thread_safe.GetNuggetSpecs(iYear, out iGradebookID, gMyConnection)[0].lic_State;
        if (gYearToApply == 2024 && lic_state == "NE")
        { 
            // The UPDATE below is issued once for each row in gBuildingsList. Because it only
            // touches rows still at 0, passes after the first that succeeds change nothing more.
            Int32 lNumBuildings = gBuildingsList.Rows.Count;

            if (lContinueProcessing)
            {
                for (int iCounter = 0; iCounter < lNumBuildings; iCounter++)
                {
                    Int16 iBuildingNumber = Convert.ToInt16(gBuildingsList.Rows[iCounter]["BuildingNumber"]);

                    String nextYearDigit = string.Format("{0:00}{1:00}", (gYearToApply % 100), ((gYearToApply + 1) % 100));
                    // Both joined tables use the next school year's names, for example "2425" for
                    // 2024, so students and buildings come from that year's tables.
                    String studentTblName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", nextYearDigit);
                    String buildingTblName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", nextYearDigit);


                    sHeader = "UPDATE ";
                    // The inner joins mean a discipline row whose student is missing from that
                    // year's student table, or whose building is missing from the building table,
                    // keeps its 0. Rows already holding a nonzero school id are never overwritten.
                    sFooter = " d" +
                        " JOIN " + studentTblName + " s ON d.StuRefNum = s.StuRefNum " +
                        " JOIN " + buildingTblName + " b ON s.BuildingNumber = b.BuildingNumber " +
                        " SET d.IncidentLocationSchoolId = b.SchoolId WHERE d.IncidentLocationSchoolId = 0;";
                    lContinueProcessing = ExecuteChange("Discipline", 4, sHeader, sFooter);
                }
            }
        }
        return lContinueProcessing;
    }

    //Scaffolding 241108 - NE: DRS discipline updates (New fields) -- changes to SL category for student lists
    private static Boolean DoUpdate_241108_2()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All tables
        if (lContinueProcessing)
        {
            sHeader = "INSERT INTO ";
            // Adds two NE-only category items, 9045 and 9046, under category 36. The display,
            // filter and order-by values are stored as SQL column expressions, so they must name
            // columns and aliases exactly as written. The column list is explicit, so each tuple
            // follows that order rather than the table's column order.
            sFooter = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                " (9045,36,'Disc Incident School Code','discipline','disc.IncidentLocationSchoolId','disc.IncidentLocationSchoolId','disc.IncidentLocationSchoolId','NE',0,0), " +
                " (9046,36,'Disc Incident School Name','discipline','b_disc_inc_ne.BuildingName ','b_disc_inc_ne.BuildingName','b_disc_inc_ne.BuildingName','NE',0,0); ";
            lContinueProcessing = ExecuteChange("static_studentlistcategoryitems", 1, sHeader, sFooter);
        }


        return lContinueProcessing;
    }


    //Scaffolding 241108 - NE: DRS discipline updates (New fields) -- changes to SL category for student lists
    private static Boolean DoUpdate_241108_3()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All tables
        if (lContinueProcessing)
        {
            sHeader = "INSERT INTO ";
            // Inserts the same two ids added to static_studentlistcategoryitems by
            // DoUpdate_241108_2, one single-column row each.
            sFooter = " VALUES (9045),(9046);";
            lContinueProcessing = ExecuteChange("static_studentlistitems", 2, sHeader, sFooter);
        }


        return lContinueProcessing;
    }


    //Scaffolding 241113 - Teacher Lockout -- Who/When on unlock 
    private static Boolean DoUpdate_241113_2()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All
        if (lContinueProcessing)
        {
            sHeader = "ALTER TABLE ";
            // Both columns are added in one statement, in order, so UpdateDate can be placed after
            // the UpdateUserName column added just before it. The statement fails if
            // 2FA_CookieExpirationDate does not exist.
            sFooter = " ADD COLUMN UpdateUserName VARCHAR(33) NOT NULL DEFAULT 'JMCADMIN' AFTER 2FA_CookieExpirationDate, " +
            " ADD COLUMN UpdateDate DATETIME NOT NULL DEFAULT 0 AFTER UpdateUserName; ";
            lContinueProcessing = ExecuteChange("SysInfo_Teachers", 2, sHeader, sFooter);
        }

        return lContinueProcessing;
    }

    //Scaffolding 241115 - Lunch status desc/method SL Category item additions 
    private static Boolean DoUpdate_241115_1()
    {
        Boolean lContinueProcessing = true; //return value, assume true
        String sHeader = "";
        String sFooter = "";

        //All tables
        if (lContinueProcessing)
        {
            // Removing 1818 and 1819 first lets the insert below recreate them with the new values
            // without clashing on existing ids, and rerunning gives the same two rows.
            sHeader = "DELETE FROM ";
            sFooter = " WHERE CategoryItemId IN (1818,1819); ";
            lContinueProcessing = ExecuteChange("static_studentlistcategoryitems", 1, sHeader, sFooter);
        }


        if (lContinueProcessing)
        {
            sHeader = "INSERT INTO ";
            // In the C# literal, \\'\\' becomes \'\' in the SQL text, so the stored display
            // expression is '' AS LunchStatusDesc (and likewise for LunchStatusMethod): an empty
            // string literal given the column's alias. Each tuple follows the explicit column
            // list.
            sFooter = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                " (1818, 15, 'Lunch Status Desc', 'StudentLunchTransaction', " +
                " '\\'\\' AS LunchStatusDesc' , " +
                " 'LunchStatusDesc', 'LunchStatusDesc', 'ZZ', 0, 0), " +
                "(1819, 15, 'Lunch Status Method', 'StudentLunchTransactionsDetail', " +
                " ' \\'\\' AS LunchStatusMethod ', " +
                " 'LunchStatusMethod', 'LunchStatusMethod', 'ZZ', 0, 0);";
            lContinueProcessing = ExecuteChange("static_studentlistcategoryitems", 1, sHeader, sFooter);
        }

        return lContinueProcessing;
    }

}
