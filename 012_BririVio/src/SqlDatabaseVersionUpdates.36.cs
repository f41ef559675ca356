/*
 * Applies a run of dated schema and reference-data changes, each a private static method that
 * returns bool and sends MySQL statements through ExecuteChange. Each call passes a table name, a
 * numeric mode, and the statement text that goes before and after that name. Within a method,
 * every step is guarded by blnSuccess, so the first call that returns false skips the remaining
 * steps and the method returns false. Some methods act only for certain values of gYearToApply,
 * and the rest run whatever the year. Many of them close old reference rows by setting
 * EndYearAsOfFall to 2025 and add replacement rows with StartYearAsOfFall 2026, so that the old
 * and new rows for a code cover separate years.
 */
using System;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Web.Caching;
using System.Collections.Concurrent;
using RestSharp;
using RestSharp.Authenticators;
using System.Web;
using Newtonsoft.Json;
using System.Web.UI.WebControls;
using System.Net.Http;
using MySql.Data.MySqlClient;
using Google.Cloud.Translate.V3;

public partial class SqlDatabaseVersionUpdates { 
	
  

    #region Procedures

    // ******************************************************************************************************
    // DoUpdate_260526_1
    // Updated Static_PerkinsCourseCodes for the 25-26 school year.
    private static bool DoUpdate_260526_1()
    {
        // Starts true, so the first guarded step always runs; each later step runs only while
        // every earlier ExecuteChange call has returned true, and the final value is what the
        // caller receives.
        bool blnSuccess = true;
        string strPrefix;
        string strSuffix;
        string strDBName;
        short intStart2Digits;
        short intEnd2Digits;

        // Two-digit school-year tag from the field gYearToApply: 2025 gives 25 and 26, formatted
        // as "2526"; the 00 format pads, so 2099 gives "9900".
        strDBName = string.Format("{0:00}{1:00}", (gYearToApply % 100), ((gYearToApply + 1) % 100));
	    // The remainder keeps only the last two digits, for example 25 for 2025, and the end
	    // digits on the next line are 26.
	    intStart2Digits = (short) (gYearToApply % 100 );
	    intEnd2Digits = (short) ((gYearToApply + 1) % 100) ;

        var yearAsNumeric = gYearToApply; // e.g. 2024

	    // ----------------------------------------------- Command ------------------------------------
        if (yearAsNumeric >= 2025)
	    {
            // Reached only when gYearToApply is 2025 or later; for an earlier year the whole block
            // is skipped and the method returns true without touching any table.
            if ( blnSuccess )
		    {
                // The prefix and suffix are written so that the table name handed to ExecuteChange
                // completes the statement between them, here DELETE FROM, then the table, then the
                // WHERE clause.
                strPrefix = "DELETE FROM ";
                // The row-constructor IN matches each (ProgramCode, CourseCode) pair as a unit, so
                // ('019901','03') removes course 03 of program 019901 only, not course 03 under
                // any other program; a pair with no row simply matches nothing.
                strSuffix = " WHERE (ProgramCode,CourseCode) IN (('019901','03'),('019901','04'),('019901','06'),('019901','08'),('019901','13'),('019901','18'),('019901','21'),('019901','26'),('019901','27'),('019901','28'),('019901','32'),('019901','33'),('019901','34'),('019901','36'),('019901','37'),('019901','43'),('019901','80'),('019901','90'),('140710','07'),('140710','13'),('140710','23'),('140710','73'),('070300','25'),('070300','35'),('070300','36'),('070300','37'),('090401','07'),('090401','08'),('090401','09'),('170302','73'),('171512','06'),('090204','05'),('090204','06'),('090204','07'),('090201','01'),('090201','02'),('090201','03'),('090201','04'),('090201','05'),('090201','06'),('090201','07'),('090301','01'),('090301','02'),('090301','03'),('090301','04'),('090301','05'),('090301','06'),('090301','07'),('090301','08'),('090301','09'),('090301','10'),('090301','11'),('090301','12'),('090301','18'),('090301','19'),('090301','20'),('090301','21'),('090301','27'),('090301','28'),('090101','16'),('090101','17'),('090101','19'),('090101','20'),('090101','21'),('090101','22'),('090101','23'),('090101','24'),('090101','40'),('090101','41'),('090101','42'),('090101','46'),('090101','47'),('090101','48'),('090101','62'),('090101','68'),('090101','69'));";
                // Every step of this method names static_perkinscoursecodes with the same mode 2,
                // so all of them go to whatever set of tables ExecuteChange selects for that mode.
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                // Each rename names one program and course pair, so it changes at most the rows
                // with that pair; an absent pair leaves the table as it was.
                strSuffix = " SET CourseTitle = 'Principles of Animal Science' WHERE ProgramCode = '019901' AND CourseCode = '14';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Personal and Family Finance' WHERE ProgramCode = '090101' AND CourseCode = '06';";
                // These renames all stay under program 090101, while several of the same titles
                // are also inserted below under other programs, for example Child Development as
                // 090201/25 besides 090101/25.
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Lifespan Development' WHERE ProgramCode = '090101' AND CourseCode = '10';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Family Systems' WHERE ProgramCode = '090101' AND CourseCode = '11';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Behavioral and Mental Health' WHERE ProgramCode = '090101' AND CourseCode = '12';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Psychology' WHERE ProgramCode = '090101' AND CourseCode = '13';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Human Services Field Experience' WHERE ProgramCode = '090101' AND CourseCode = '18';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Child Development' WHERE ProgramCode = '090101' AND CourseCode = '25';";
                // Course 25 keeps its place under 090101 with this title; the insert below adds
                // the same title as a separate row under 090201.
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Early Childhood Education 2' WHERE ProgramCode = '090101' AND CourseCode = '27';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Child Psychology' WHERE ProgramCode = '090101' AND CourseCode = '28';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Food Science' WHERE ProgramCode = '090101' AND CourseCode = '57';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Hospitality and Tourism Management' WHERE ProgramCode = '090101' AND CourseCode = '60';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Conference and Event Management' WHERE ProgramCode = '090101' AND CourseCode = '61';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Introduction to Visual Arts and Design' WHERE ProgramCode = '090101' AND CourseCode = '70';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Housing and Interior Design 1' WHERE ProgramCode = '090101' AND CourseCode = '71';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Housing and Interior Design 2' WHERE ProgramCode = '090101' AND CourseCode = '72';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET CourseTitle = 'Design Technology' WHERE ProgramCode = '090101' AND CourseCode = '73';";
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }

            if ( blnSuccess )
		    {
                // This insert names its four columns, so values map by name and not by table
                // order; PathwayTitle gets an empty string, not null, in every new row.
                strPrefix = "INSERT INTO " ;
                // None of the inserted pairs appears in the DELETE list above, for example 090201
                // loses courses 01 to 07 and gains 25 to 36, so the delete and the insert never
                // act on the same rows.
                strSuffix = " (ProgramCode, CourseCode, CourseTitle, PathwayTitle) VALUES " +
					" ('140710', '15', 'Office Administration and Management',''), " +
					" ('090401', '20', 'First Aid and CPR', ''), " +
					" ('090401', '21', 'Emergency Medical Responder (EMR)', ''), " +
					" ('090401', '40', 'Junior ROTC 1', ''), " +
					" ('090401', '41', 'Junior ROTC 2', ''), " +
					" ('090401', '42', 'Junior ROTC 3', ''), " +
					" ('090401', '43', 'Junior ROTC 4', ''), " +
					" ('090204', '04', 'Cosmetology 4', ''), " +
					" ('090204', '08', 'Esthetician 1', ''), " +
					" ('090204', '12', 'Nail Technician 1', ''), " +
					" ('090204', '13', 'Nail Technician 2', ''), " +
					" ('090204', '14', 'Nail Technician 3', ''), " +
					" ('090204', '15', 'Nail Technician 4', ''), " +
					" ('090201', '25', 'Child Development', ''), " +
					" ('090201', '26', 'Early Childhood Education 1', ''), " +
					" ('090201', '27', 'Early Childhood Education 2', ''), " +
					" ('090201', '28', 'Child Psychology', ''), " +
					" ('090201', '29', 'Introduction to Education', ''), " +
					" ('090201', '30', 'Introduction to Special Education', ''), " +
					" ('090201', '31', 'Educational and Assistive Technology', ''), " +
					" ('090201', '32', 'Creating Culturally Responsive Classrooms', ''), " +
					" ('090201', '36', 'Education Field Experience', ''), " +
					" ('090301', '50', 'Culinary Arts 1', ''), " +
					" ('090301', '51', 'Culinary Arts 2', ''), " +
					" ('090301', '52', 'Culinary Arts Innovations', ''), " +
					" ('090301', '53', 'Global Foods', ''), " +
					" ('090301', '54', 'Farm to Table', ''), " +
					" ('090301', '55', 'Nutrition and Food Preparation', ''), " +
					" ('090301', '56', 'Nutrition and Wellness', ''), " +
					" ('090301', '57', 'Food Science', ''), " +
					" ('090301', '58', 'Foundations of Baking', ''), " +
					" ('090301', '59', 'Advanced Baking and Pastry', ''), " +
					" ('090301', '60', 'Hospitality and Tourism Management', ''), " +
					" ('090301', '61', 'Conference and Event Management', ''), " +
					" ('090301', '65', 'Hospitality, Events, and Tourism Field Experience', ''), " +
					" ('090214', '70', 'Introduction to Visual Arts and Design', ''), " +
					" ('090214', '71', 'Housing and Interior Design 1', ''), " +
					" ('090214', '72', 'Housing and Interior Design 2', ''), " +
					" ('090214', '73', 'Design Technology', ''), " +
					" ('090214', '74', 'Fashion and Apparel Production 1', ''), " +
					" ('090214', '75', 'Fashion and Apparel Production 2', ''), " +
					" ('090214', '76', 'Fashion Design and Marketing', ''), " +
					" ('090214', '77', 'Innovations of Design', ''), " +
					" ('090214', '80', 'Visual Arts and Design Field Experience', ''), " +
					" ('090101', '02', 'Personal and Professional Skills in FCS', ''), " +
					" ('090101', '05', 'Human Service Careers', ''), " +
					" ('090101', '07', 'Consumer Resource Management', ''), " +
					" ('090101', '08', 'Interpersonal Communication', ''), " +
					" ('090101', '26', 'Early Childhood Education 1', ''), " +
					" ('090101', '29', 'Introduction to Education', ''), " +
					" ('090101', '30', 'Introduction to Special Education', ''), " +
					" ('090101', '31', 'Educational and Assistive Technology', ''), " +
					" ('090101', '32', 'Creating Culturally Responsive Classrooms', ''), " +
					" ('090101', '50', 'Culinary Arts 1', ''), " +
					" ('090101', '51', 'Culinary Arts 2', ''), " +
					" ('090101', '52', 'Culinary Arts Innovations', ''), " +
					" ('090101', '53', 'Global Foods', ''), " +
					" ('090101', '54', 'Farm to Table', ''), " +
					" ('090101', '55', 'Nutrition and Food Preparation', ''), " +
					" ('090101', '56', 'Nutrition and Wellness', ''), " +
					" ('090101', '58', 'Foundations of Baking', ''), " +
					" ('090101', '59', 'Advanced Baking and Pastry', ''), " +
					" ('090101', '65', 'Hospitality, Events, and Tourism Field Experience', ''), " +
					" ('090101', '74', 'Fashion and Apparel Production 1', ''), " +
					" ('090101', '75', 'Fashion and Apparel Production 2', ''), " +
					" ('090101', '76', 'Fashion Design and Marketing', ''), " +
					" ('090101', '77', 'Innovations of Design', ''), " +
					" ('090101', '80', 'Visual Arts and Design Field Experience', '');";
                // If this call returns false, the method returns false even though the delete and
                // the renames above have already been sent; nothing in this method reverses them.
                blnSuccess = ExecuteChange("static_perkinscoursecodes", 2, strPrefix, strSuffix);
		    }
	    }

	    // True either when the year gate was not met or when every step succeeded.
	    return blnSuccess ;
    }


    // ******************************************************************************************************
    // DoUpdate_2025_06_16_1
    // In Integrations, the "OKWidget" (vendorid 5) is unique as it can be enabled for certain schools.  However, it should not get affected when marking "service enabled" for all other vendors.
    private static bool DoUpdate_260616_1()
    {
        // Same guard chain as the other updates: one false result stops the remaining steps.
        bool blnSuccess = true;
        string strPrefix;
        string strSuffix;
        string strDBName;
        short intStart2Digits;
        short intEnd2Digits;

        // For 2026, the only year this method acts on, these come to "2627", 26 and 27.
        strDBName = string.Format("{0:00}{1:00}", (gYearToApply % 100), ((gYearToApply + 1) % 100));
        intStart2Digits = (short)(gYearToApply % 100);
        intEnd2Digits = (short)((gYearToApply + 1) % 100);
        string strDistrictDBName;

        var yearAsNumeric = gYearToApply; // e.g. 2024
        // Acts only when gYearToApply is exactly 2026; any other year leaves every table untouched
        // and returns true.
        if (yearAsNumeric == 2026)
        {
	        // ----------------------------------------------- Command ------------------------------------
			strDistrictDBName = "2526_integrations";

	        // The copy must run before the reset in the second step: in the other order the flags
	        // in 2526_integrations would first be zeroed and those zeros then copied, so no vendor
	        // would get its earlier flag back.
	        if ( blnSuccess )
		    {
                strPrefix = "UPDATE " ;
                // The table name given to ExecuteChange becomes alias n and is joined to
                // 2526_integrations on vendorid; only rows of n still at isenabled 0 take the
                // joined row's value. Example: vendor 3 with 0 in n and 1 in the district table
                // ends at 1; a vendor already at 1 in n is left alone.
                strSuffix =
					" n, " + strDistrictDBName + " O" +
					" SET n.isenabled = o.isenabled " +
					" WHERE n.vendorid = o.vendorid" +
					" AND n.isenabled = 0" +
					" AND n.vendorid<> 5; " ;
                // A vendor with no row in 2526_integrations finds no join partner and keeps its
                // flag in the target table.
                blnSuccess = ExecuteChange("Integrations", 2, strPrefix, strSuffix);
		    }

	        if ( blnSuccess )
		    {
                // This step targets the district table itself, passed as the table name with mode
                // 1, and sets every vendor except 5 to 0, including vendors that had no
                // counterpart in the copy step.
                strPrefix = "UPDATE " ;
                strSuffix =
					" SET isenabled = 0 " +
					"WHERE vendorid<>5; " ;
		        // Vendor 5 is excluded here just as in the copy, so both statements leave its flag
		        // exactly as it was.
		        blnSuccess = ExecuteChange(strDistrictDBName, 1, strPrefix, strSuffix);
		    }
        }

        // True when the year is not 2026, since no step ran.
        return blnSuccess ;
    }


    // ******************************************************************************************************
    // DoUpdate_2025_06_18_1
    // Recreated the static tables Static_dicipline - Action Taken and Problem Behavior, includes adding columns to the table 
    
    private static bool DoUpdate_260618_1()
    {
        bool blnSuccess = true;
        string strPrefix;
        string strSuffix;

	    // ----------------------------------------------- Command ------------------------------------

        if ( blnSuccess )
		{
            // Dropping with IF EXISTS lets the CREATE below succeed whether or not the table
            // exists, and it discards any rows the table held, so a repeated run starts again from
            // an empty table.
            strPrefix = "DROP TABLE IF EXISTS " ;
            strSuffix = ";" ;
            blnSuccess = ExecuteChange("static_discipline_problem_behavior", 1, strPrefix, strSuffix);
		}

        if ( blnSuccess )
		{
            strPrefix = "CREATE TABLE  " ;
            // Six columns in this order; the insert below gives no column list, so its six values
            // per row fill StateCode, BehaviorCode, BehaviorType, BehaviorDescription,
            // StartYearAsOfFall and EndYearAsOfFall by position. The two codes are unsigned
            // smallints (0 to 65535), and no key is declared, so several rows may share a code.
            strSuffix = " ( `StateCode` smallint(5) unsigned NOT NULL,  `BehaviorCode` smallint(5) unsigned NOT NULL,  `BehaviorType` varchar(100) NOT NULL,  `BehaviorDescription` varchar(500) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            blnSuccess = ExecuteChange("static_discipline_problem_behavior", 1, strPrefix, strSuffix);
		}

        // BehaviorCode is 1000 plus StateCode throughout, for example 5 gives 1005. Several codes
        // have two rows, one with a null start and an end of 2015, the other starting 2016 with a
        // null end, so the two versions cover years that do not overlap; code 4 splits at 2017 and
        // 2018 instead and also changes its type text.
        if ( blnSuccess )
		{
            strPrefix = "INSERT INTO " ;
            // Inside the C# literal, \\' becomes \' in the SQL text, which MySQL reads as an
            // apostrophe inside the quoted value, as in someone else's.
            strSuffix = " VALUES  (0, 1000, 'Not Specified', 'Not specified', null, null), (1, 1001, 'Abusive or inappropriate language, profanity', 'Student delivers verbal messages that include swearing, name calling, or use of words in an inappropriate way', null, 2015), (1, 1001, 'Abusive or inappropriate language, profanity', 'Student delivers verbal messages that include swearing, name calling, or use of words in an inappropriate way. Mark as minor if the behavior is low intensity.', 2016, null), (2, 1002, 'Alcohol related', 'Student is in possession of or is using alcohol', null, null), (3, 1003, 'Arson', 'Student plans and/or participates in malicious burning of property', null, null), (4, 1004, 'Bomb threat', 'Student delivers a false message of possible explosive materials being on-campus, near campus, and/or pending explosion', null, 2017), (4, 1004, 'Communication of a Threat', 'Communication of a verifiable threat through any means to endanger students and/or staff en masse', 2018, null), (5, 1005, 'Bullying', 'Student delivers direct or technology-based messages that involve intimidation, teasing, taunting, threats, or name calling', null, 2015), (5, 1005, 'Bullying', 'Student delivers direct, indirect, or technology-based unwanted, aggressive behavior that involves a real or perceived power imbalance. The behavior is repeated, or has the potential to be repeated, over time. The targeted student may experience one or more of the following: fear of harm to themselves or property, detrimental effect on health, or detrimental effect on performance or participation in school activities.messages that involve intimidation, teasing, taunting, threats, or name calling', 2016, null), (6, 1006, 'Combustible related', 'Student is in possession of substances/objects readily capable of causing bodily harm and/or property damage (matches, lighters, firecrackers, gasoline, lighter fluid)', null, null), (7, 1007, 'Defiance, insubordination, or non-compliance', 'Student engages in refusal to follow directions or talks back to teachers/staff', null, 2015), (7, 1007, 'Defiance, insubordination, or non-compliance', 'Student engages in refusal to follow directions or talks back to teachers/staff. Mark as minor if the behavior is brief or low intensity.', 2016, null), (8, 1008, 'Disrespect', 'Student delivers socially rude or dismissive messages to adults or students', null, 2015), (8, 1008, 'Disrespect', 'Student delivers socially rude or dismissive messages to adults or students. Mark as minor if the behavior is low intensity.', 2016, null), (9, 1009, 'Disruption', 'Student engages in behavior causing an interruption in a class or activity including sustained loud talk, yelling, or screaming; noise with materials; horseplay or roughhousing; and/or sustained out-of-seat behavior. Mark as minor if the behavior is low intensity.', null, null), (10, 1010, 'Dress code violation', 'Student wears clothing that does not fit within the dress code guidelines practiced by the school/district', null, 2015), (10, 1010, 'Dress code violation', 'Student wears clothing that does not fit within the dress code guidelines practiced by the school/district. Mark as minor if clothing is near, but not within, the dress code guidelines.', 2016, null), (11, 1011, 'Drug related', 'Student is in possession of or is using illegal drugs/substances or imitations', null, null), (12, 1012, 'Forgery, plagiarism', 'Student signs a person\\'s name without that person\\'s permission or claims someone else\\'s work as their own', null, null), (13, 1013, 'Gang affiliation display', 'Student uses gesture, dress, and/or speech to display affiliation with a gang', null, null), (14, 1014, 'Harassment', 'Student delivers disrespectful messages in any format related to gender, ethnicity, sex, race, religion, disability, physical features, or other protected class', null, 2015), (14, 1014, 'Harassment', 'Student delivers direct, indirect, or technology based unwanted, aggressive behavior that involves a real or perceived power imbalance and is related to race, color, national origin, sex, or disability.', 2016, null), (15, 1015, 'Inappropriate display of affection', 'Student engages in inappropriate, consensual verbal and/or physical gestures or contact of a sexual nature with another student/adult', null, null), (16, 1016, 'Inappropriate location', 'Student is in an area that is outside of school boundaries (as defined by school)', null, null), (17, 1017, 'Lying/cheating', 'Student delivers a message that is untrue or deliberately violates rules about cheating', null, null), (18, 1018, 'Physical aggression with injury', 'Student engages in actions involving serious physical contact (e.g., hitting, punching, hitting with an object, kicking, hair pulling, scratching, etc.) where either the offender(s) or victim(s) require professional medical attention. Does not include bullying or harassment', null, null), (19, 1019, 'Physical aggression with serious bodily injury', 'Student engages in actions involving serious physical contact (e.g., hitting, punching, hitting with an object, kicking, hair pulling, scratching, etc.) where either the offender(s) or victim(s) require off-site professional medical attention for extreme physical pain, protracted and obvious disfigurement, protracted loss or impairment of the function of a bodily member, organ, or faculty, or substantial risk of death', null, null), (20, 1020, 'Physical aggression without injury', 'Student engages in actions involving serious physical contact (e.g., hitting, punching, hitting with an object, kicking, hair pulling, scratching, etc.) where the offender(s) or victim(s) do not require professional medical attention. Does not include bullying or harassment', null, 2015), (20, 1020, 'Physical aggression without injury', 'Student engages in actions involving serious physical contact (e.g., hitting, punching, hitting with an object, kicking, hair pulling, scratching, etc.) where the offender(s) or victim(s) do not require professional medical attention. Does not include bullying or harassment Mark as minor if the behavior is nonserious, but inappropriate physical contact.', 2016, null), (21, 1021, 'Physical fighting with injury', 'Student engages in a mutual physical fight where the offender(s) or victim(s) require professional medical attention. Does not include bullying or harassment', null, null), (22, 1022, 'Physical fighting with serious bodily injury', 'Student engages in a mutual physical fight where either the offender(s) or victim(s) require off-site professional medical attention for extreme physical pain, protracted and obvious disfigurement, protracted loss or impairment of the function of a bodily member, organ, or faculty, or substantial risk of death', null, null), (23, 1023, 'Physical fighting without injury', 'Student engages in a mutual physical fight where the offender(s) or victim(s) do not require professional medical attention. Does not include bullying or harassment', null, null), (24, 1024, 'Property damage/vandalism', 'Student participates in an activity that results in damage or destruction of property', null, 2015), (24, 1024, 'Property damage/vandalism/misuse', 'Student participates in an activity that results in damage, or destruction, or misuse of property. Mark as minor if the behavior is low intensity misuse of property.', 2016, null), (25, 1025, 'Skip class', 'Student leaves or misses class without permission', null, null), (26, 1026, 'Special education administrative law judge decision', 'Problem behavior involving a special education administrative law judge mandate due to threat of injury. This does not apply to decision by the school board, juvenile court officer, juvenile court judge, or district court judge', null, null), (27, 1027, 'Tardy', 'Student is late to class or the start of the school day', null, 2015), (27, 1027, 'Tardy', 'Student is late to class or the start of the school day. Mark as minor if the student arrives shortly after the bell (or signal that class has started).', 2016, null), (28, 1028, 'Technology violation', 'Student engages in inappropriate use of cell phone, pager, music/video players, camera, and/or electronic devices. Mark as minor if the behavior is non-serious, but inappropriate as defined by the school.', null, null), (29, 1029, 'Theft', 'Student is responsible for possessing or passing on someone else\\'s property', null, null), (30, 1030, 'Tobacco related', 'Student is in possession of or is using tobacco', null, null), (31, 1031, 'Truancy', 'Student receives an \\'unexcused absence\\' for half day or more', null, null), (32, 1032, 'Weapon related', 'Student is in possession of knives (> 6 in., < 6 in.) and guns (real or look alike), or other objects readily capable of causing bodily harm', null, null), (33, 1033, 'Other', 'Other', null, 2015), (33, 1033, 'Other', 'Mark as minor if the behavior is low intensity.', 2016, null);";
            blnSuccess = ExecuteChange("static_discipline_problem_behavior", 1, strPrefix, strSuffix);
		}
        

        // False if the drop, the create or the insert failed, with later steps skipped.
        return blnSuccess ;
    }
    
    
    // *********************************************************************************************************
    // DoUpdate_2025_06_26_1
    //Updated Static_Discipline_Action_Taken tables and added new columns.
    private static bool DoUpdate_260626_1()
    {
        bool blnSuccess = true;
        string strPrefix;
        string strSuffix;

	    // ----------------------------------------------- Command ------------------------------------

        if ( blnSuccess )
		{
            // Added without a position, so StartYearAsOfFall becomes the last column of the table.
            strPrefix = "ALTER TABLE " ;
            strSuffix = " ADD COLUMN `StartYearAsOfFall` smallint(6) default null;";
            blnSuccess = ExecuteChange("static_discipline_action_taken", 1, strPrefix, strSuffix);
		}
        
        // Must follow the previous step, since AFTER StartYearAsOfFall names the column that step
        // creates. Together the two steps leave both year columns at the end of the table, which
        // the insert below relies on. On a repeated run, MySQL rejects ADD COLUMN for a column
        // that already exists.
        if ( blnSuccess )
		{
            strPrefix = "ALTER TABLE " ;
            strSuffix = " ADD COLUMN `EndYearAsOfFall` smallint(6) default null AFTER `StartYearAsOfFall`;";
            blnSuccess = ExecuteChange("static_discipline_action_taken", 1, strPrefix, strSuffix);
		}
        
        if ( blnSuccess )
		{
            strPrefix = "UPDATE " ;
            // Existing rows start with null in both new columns; this sets an end of 2025 only for
            // state codes 9, 11 and 15 and leaves the others with null.
            strSuffix = " SET EndYearAsOfFall = 2025 WHERE StateCode  IN (9,11,15);";
            blnSuccess = ExecuteChange("static_discipline_action_taken", 1, strPrefix, strSuffix);
		}

        if ( blnSuccess )
		{
            strPrefix = "INSERT INTO " ;
            // No column list, so the six values fill the columns in table order, with the last two
            // going to the new year columns: both codes start in 2026 with no end, and each pairs
            // with 1000 plus its code, 20 with 1020 and 21 with 1021.
            strSuffix = " VALUES  (20, 1020, 'Alternative Educational Environment', 'Alternative Educational Environment', 2026, null), (21, 1021, 'Counseling', 'Counseling', 2026, null);";
            blnSuccess = ExecuteChange("static_discipline_action_taken", 1, strPrefix, strSuffix);
		}
       

        // False as soon as any of the four steps fails.
        return blnSuccess ;
    }
    
    
    // *********************************************************************************************************
    // DoUpdate_2025_06_26_2
    //Updated column  EndyearasOffall in Tables Static_embeddedWorkBasedLearning_IA
    private static bool DoUpdate_260626_2()
    {
        bool blnSuccess = true;
        string strPrefix;
        string strSuffix;

	    // ----------------------------------------------- Command ------------------------------------

	    if ( blnSuccess )
		    {
		        strPrefix = "UPDATE " ;
		        // The WHERE requires both the code and the exact description text, so a row whose
		        // description differs in any character keeps its end year.
		        strSuffix =
					" SET EndYearAsOfFall = 2025 WHERE code = 12 and description = 'Simulated Work Experience';" ;
		        blnSuccess = ExecuteChange("static_embeddedWorkBasedLearning_IA", 1, strPrefix, strSuffix);
		    }
            

    	    if ( blnSuccess )
		    {
		        strPrefix = "UPDATE " ;
		        // Code 16 is closed in the same way, and its replacement below keeps code 16 under
		        // the new wording 'Nonregistered Apprenticeships'.
		        strSuffix =
					" SET EndYearAsOfFall = 2025 WHERE code = 16 and description = 'Unregistered Apprenticeships';" ;
                    blnSuccess = ExecuteChange("static_embeddedWorkBasedLearning_IA", 1, strPrefix, strSuffix);
		    }
            

            if ( blnSuccess )
		    {
                // Four values per row, by table position. The new rows carry descriptions that
                // neither update above matches, so codes 12 and 16 each end up with an old row
                // ending in 2025 and a new row starting in 2026, and code 18 gets a row starting
                // in 2026.
                strPrefix = "INSERT INTO " ;
                strSuffix = " VALUES  (12, 'Simulated Work Experience with IRC', 2026, null), (16, 'Nonregistered Apprenticeships', 2026, null), (18, 'Youth Apprenticeships', 2026, null);";
                blnSuccess = ExecuteChange("static_embeddedWorkBasedLearning_IA", 1, strPrefix, strSuffix);
		    }
       

        return blnSuccess ;
    }
    
    
    
    // *********************************************************************************************************
    // DoUpdate 2025_06_26_4
    //Deleting a key column and adding separate rows with the start as the year column
    private static bool DoUpdate_260626_4()
    {
        bool blnSuccess = true;
        string strPrefix;
        string strSuffix;

        // ----------------------------------------------- Command ------------------------------------

        if (blnSuccess)
        {
            // The key is removed first because the insert below adds a second 'WBL' row and a
            // second 'STEM' row beside the rows being closed, which a key covering ProgramCode
            // would reject. MySQL also rejects DROP PRIMARY KEY on a table that has no primary
            // key.
            strPrefix = "ALTER TABLE ";
            strSuffix = " DROP PRIMARY KEY;";
            blnSuccess = ExecuteChange("static_programs_ia", 1, strPrefix, strSuffix);
        }

        if (blnSuccess)
        {
            strPrefix = "UPDATE ";
            // Matches on both ProgramCode and ProgramType, so only the 'Individual Work-Based
            // Learning' row is closed at 2025.
            strSuffix =
                " SET EndYearAsOfFall = 2025 WHERE ProgramCode = 'WBL' and ProgramType = 'Individual Work-Based Learning';";
            blnSuccess = ExecuteChange("static_programs_ia", 1, strPrefix, strSuffix);
        }

        if (blnSuccess)
        {
            strPrefix = "UPDATE ";
            // Same pattern for STEM: only the 'STEM Participation' row gets an end of 2025.
            strSuffix =
                " SET EndYearAsOfFall = 2025 where ProgramCode = 'STEM' and ProgramType = 'STEM Participation';";
            blnSuccess = ExecuteChange("static_programs_ia", 1, strPrefix, strSuffix);
        }



        if (blnSuccess)
        {
            strPrefix = "INSERT INTO ";
            // Five values per row, by table position. The new ProgramType texts differ from those
            // matched above, so the closed rows end at 2025 and the new rows start at 2026 with no
            // end.
            strSuffix =
                " VALUES  ('WBL', 'Individual Career-Connected Learning', 'Individual Career-Connected Learning', 2026, null), ('STEM', 'STEM Scale-Up Program', 'STEM Scale-Up Program', 2026, null);";
            blnSuccess = ExecuteChange("static_programs_ia", 1, strPrefix, strSuffix);
        }


        return blnSuccess;
    }
    
    
    // *********************************************************************************************************
    // DoUpdate_2025_06_26_5
    //Deleting a key column and adding a new columns for start and endyearasoffall
    private static bool DoUpdate_260626_5()
    {
        bool blnSuccess = true;
        string strPrefix;
        string strSuffix;

        // ----------------------------------------------- Command ------------------------------------


        if (blnSuccess)
        {
            // Dropped for the same reason as in static_programs_ia: code 16 gets a second row
            // below, which a key on ExperienceCode would block.
            strPrefix = "ALTER TABLE ";
            strSuffix = " DROP PRIMARY KEY;";
            blnSuccess = ExecuteChange("static_work_based_learning_experience_ia", 1, strPrefix, strSuffix);
        }

        
        if (blnSuccess)
        {
            strPrefix = "UPDATE ";
            // Only code 16 is closed here; the other codes in the insert below get rows starting
            // in 2026 without any existing row being ended by this method.
            strSuffix =
                " SET EndYearAsOfFall = 2025 where ExperienceCode = 16 and ExperienceDescription = 'Unregistered Apprenticeships';";
            blnSuccess = ExecuteChange("static_work_based_learning_experience_ia", 1, strPrefix, strSuffix);
        }


        if (blnSuccess)
        {
            strPrefix = "INSERT INTO ";
            // Twelve rows of four values each, by table position: codes 1 to 10, 16 and 18, all
            // starting in 2026 and open at the end.
            strSuffix =
                " VALUES  (1, 'Speakers', 2026, null), (2, 'Informational Interview', 2026, null), (3, 'Career Exploration Experience', 2026, null), (4, 'Career Exploration Projects', 2026, null), (5, 'Career-Based Service Learning', 2026, null), (6, 'Interactive Career Event', 2026, null), (7, 'Worksite Exploratory Event', 2026, null), (8, 'Job Shadow', 2026, null), (9, 'Professional Skills Workshop', 2026, null), (10, 'Mock Interviews', 2026, null), (16, 'Nonregistered Apprenticeships', 2026, null), (18, 'Youth Apprenticeships', 2026, null);";
            blnSuccess = ExecuteChange("static_work_based_learning_experience_ia", 1, strPrefix, strSuffix);

        }
       

        // False if the key drop, the update or the insert failed.
        return blnSuccess ;
    }
    
    
    // *********************************************************************************************************
    // DoUpdate_2025_06_26_6
    //Updated & added static_enrollmententrycodes_ia  tablle
    private static bool DoUpdate_260626_6()
    {
        bool blnSuccess = true;
        string strPrefix;
        string strSuffix;

	    // ----------------------------------------------- Command ------------------------------------

	    if ( blnSuccess )
		    {
		        strPrefix = "UPDATE " ;
		        // Closes the code 51 row only when its description matches exactly, including the
		        // leading '51 - '.
		        strSuffix =
					" SET EndYearAsOfFall = 2025 where EnrollmentEntryCode = 51 and EnrollmentEntryCodeDescription = '51 - Open Enrolled Out/Charter School - Co-curricular';" ;
		        blnSuccess = ExecuteChange("static_enrollmententrycodes_ia", 1, strPrefix, strSuffix);
		    }
        
        
	    if ( blnSuccess )
		{
            strPrefix = "INSERT INTO " ;
            // Each row repeats its code in the first two values, and four values are given per
            // row, by table position. Code 51 comes back under new wording from 2026, and 70, 71
            // and 83 get rows starting in 2026.
            strSuffix = " VALUES  (51, 51, '51 - Open Enrolled Out/Charter School Shared Time', 2026, null), (70, 70, '70 - Independent PK Provider Enrolled', 2026, null), (71, 71, '71 - Independent PK Provider Shared', 2026, null), (83, 83, '83 - Nonpublic Enrolled for Activities only', 2026, null);";
            blnSuccess = ExecuteChange("static_enrollmententrycodes_ia", 1, strPrefix, strSuffix);
		}

       

        return blnSuccess ;
    }

    // *********************************************************************************************************
    // DoUpdate_2025_06_26_8
    //Adding a new table static_stem_program_codes_ia
    private static bool DoUpdate_260626_8()
    {
        bool blnSuccess = true;
        string strPrefix;
        string strSuffix;



	    // ----------------------------------------------- Command ------------------------------------
	    if ( blnSuccess )
		{
            // No IF NOT EXISTS is given, so MySQL rejects this statement when the table already
            // exists, and the insert below runs only if ExecuteChange still returned true. No key
            // is declared, so nothing prevents duplicate codes.
            strPrefix = "CREATE TABLE  " ;
            strSuffix = " ( `code` smallint not null,  `description` varchar(100) not null,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            blnSuccess = ExecuteChange("static_stem_program_codes_ia", 1, strPrefix, strSuffix);
		}
        
	    if ( blnSuccess )
		{
            strPrefix = "INSERT INTO " ;
            // Codes 0 to 4, all starting in 2026 with no end; code 4 records taking both programs
            // 2 and 3 as a single value.
            strSuffix =
				" VALUES " +
				" (0, 'Not Applicable', 2026, null)," +
				" (1, 'STEMwonder', 2026, null)," +
				" (2, 'Exploring AI and the Future of Work', 2026, null)," +
				" (3, 'FIRST Tech Challenge', 2026, null)," +
				" (4, 'Both Exploring AI and the Future of Work and FIRST Tech Challenge', 2026, null);" ;
            blnSuccess = ExecuteChange("static_stem_program_codes_ia", 1, strPrefix, strSuffix);
		}
        

        return blnSuccess ;
    }

    // *********************************************************************************************************
    // DoUpdate_2025_06_26_9
    //Adding a new column StemProgram to existing table ProgramHistory
    private static bool DoUpdate_260626_9()
    {
        bool blnSuccess = true;
        string strPrefix;
        string strSuffix;

	    // ----------------------------------------------- Command ------------------------------------


        if ( blnSuccess )
		{
            strPrefix = "ALTER TABLE " ;
            // Nullable with a null default, so every existing row gets null; the smallint type
            // matches the code column of static_stem_program_codes_ia from DoUpdate_260626_8.
            strSuffix = " ADD COLUMN `StemProgram` smallint default null;";
            blnSuccess = ExecuteChange("ProgramHistory", 1, strPrefix, strSuffix);
		}
        

        return blnSuccess ;
    }
    
    
    // *********************************************************************************************************
    // DoUpdate_2025_06_30_1
    // Cleaned Static_GradeLevelPlacmentCodes_WI for 2026
	// Ended the old 4-year-old Kindergarten, Prekindergarten and Kindergarten rows and added new ones starting 2026
    private static bool DoUpdate_260630_1()
    {
        bool blnSuccess = true;
        string strPrefix;
        string strSuffix;

	    // ----------------------------------------------- Command ------------------------------------

	    if ( blnSuccess )
		    {
		        // This update must stay before the insert: it matches on GradeID alone, so if it
		        // ran afterwards the new K4, PK and KG rows would be closed at 2025 as well.
		        strPrefix = "UPDATE " ;
		        strSuffix =
					" SET EndYearAsOfFall = 2025 WHERE GradeID IN ('K4','PK','KG');" ;
		        blnSuccess = ExecuteChange("Static_GradeLevelPlacementCodes_WI", 1, strPrefix, strSuffix);
		    }
            

    	    if ( blnSuccess )
		{
            strPrefix = "INSERT INTO " ;
            // Five values per row, by table position. KG returns with the description '5-year-old
            // Kindergarten'; from 2026 each of the three grade IDs has one open row, and the older
            // rows end at 2025.
            strSuffix = " VALUES  (2,'K4', '4-year-old Kindergarten', 2026, NULL),  (3,'PK', 'Prekindergarten', 2026, NULL),  (4,'KG', '5-year-old Kindergarten', 2026, null); ";
            blnSuccess = ExecuteChange("Static_GradeLevelPlacementCodes_WI", 1, strPrefix, strSuffix);
		}
       

        return blnSuccess ;
    }

    // ******************************************************************************************************
    // DoUpdate_2026_07_01_1
    // New column for opting Integrations out of GradStatus report generation
    private static bool DoUpdate_260701_1()
    {
        bool blnSuccess = true;
        string strPrefix;
        string strSuffix;
        // The lookup runs before any change, so if it throws, the method exits before the ALTER
        // below is sent.
        int iLatestDistrictYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);

        if (blnSuccess)
        {
            strPrefix = "ALTER TABLE ";
            // Nullable with a null default, so existing Integrations rows get null; the column
            // holds text of up to 20 characters.
            strSuffix = " ADD COLUMN `GradStatusOptOut` varchar(20) NULL DEFAULT NULL;";
            blnSuccess = ExecuteChange("Integrations", 2, strPrefix, strSuffix); // 2 = Do the current and next year's DBs
        }
        return blnSuccess;
    }

    // ******************************************************************************************************
    // DoUpdate_2026_07_01_2
    // New column for opting Students on roster for GradStatus report generation
    private static bool DoUpdate_260701_2()
    {
        bool blnSuccess = true;
        string strPrefix;
        string strSuffix;
        int iLatestDistrictYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        
        if (blnSuccess)
        {
            strPrefix = "ALTER TABLE ";
            // Same column name as in Integrations but typed tinyint(1) here, so it holds small
            // integers such as 0 or 1 and not text; existing Students rows get null.
            strSuffix = " ADD COLUMN `GradStatusOptOut` tinyInt(1) NULL DEFAULT NULL;";
            blnSuccess = ExecuteChange("Students", 2, strPrefix, strSuffix); // 2 = Do the current and next year's DBs
        }
        // False only if ExecuteChange reported failure for the single ALTER.
        return blnSuccess;
    }

    #endregion
}
