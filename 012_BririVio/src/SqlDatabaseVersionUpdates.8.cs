/*
 * Schema and lookup-data migration steps for a MySQL database, each written as a private static
 * bool method. Every statement goes through ExecuteChange, which receives a table name, a numeric
 * argument, a command prefix such as "ALTER TABLE " or "INSERT INTO ", and the text that follows
 * the table name. Within a method, steps run in order only while the previous call returned true,
 * and the first false result is what the method returns. Lookup tables are rebuilt by drop, create
 * and insert, in that order, and columns added elsewhere often default to the 'Not Specified' code
 * of those tables. Some steps depend on the shared gYearToApply field or on the lic_State that
 * Lic_Specs_thread_safe.GetNuggetSpecs reports, and DoUpdate_190905_3 overwrites gYearToApply for
 * whatever reads it afterwards.
 */
using System;
using System.Data;
using BririVio;
using MySql.Data.MySqlClient;

public partial class SqlDatabaseVersionUpdates
{
    // ======================================================================================
    // ======================================================================================
    // class variables


    // ======================================================================================
    // ======================================================================================
    // ========== UPDATE METHODS ==========
    // ======================================================================================
    // ======================================================================================
    // ======================================================================================
    private static bool DoUpdate_190820_1()
    {
        // rVal carries success from step to step: each block below runs only while it is still
        // true, and the first false ExecuteChange result skips the remaining blocks and is
        // returned. The first check is always true; it only keeps every step in the same shape.
        bool rVal = true;

        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            // The prefix ends with a space and the suffix begins with one, so on either side of
            // the table name given to ExecuteChange they read as a single statement. Every method
            // below uses the same split.
            theSQLCommand = "ALTER TABLE ";
            theSQLSubCommand = "  ADD COLUMN `RalvoBexTermDescriptor_NE_V3` varchar(20) DEFAULT NULL;";
            // The column starts as NULL for every row. The UPDATE that follows fills it from
            // ZENRETIXTermCode.
            rVal = ExecuteChange("static_GradingTermCrosswalk", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "UPDATE ";
            // Codes 1 and 17 both give 'Year Round'. Any code not listed, and a NULL code, gets ''
            // rather than NULL, because a NULL never satisfies a WHEN comparison. With no WHERE
            // clause every row is rewritten, so a rerun recomputes the column from the current
            // codes.
            theSQLSubCommand = " SET RalvoBexTermDescriptor_NE_V3 = (CASE" +
                " WHEN ZENRETIXTermCode = '1' THEN 'Year Round'" +
                " WHEN ZENRETIXTermCode = '2' THEN 'Fall Semester'" +
                " WHEN ZENRETIXTermCode = '3' THEN 'Spring Semester'" +
                " WHEN ZENRETIXTermCode = '4' THEN 'First Quarter'" +
                " WHEN ZENRETIXTermCode = '5' THEN 'Second Quarter'" +
                " WHEN ZENRETIXTermCode = '6' THEN 'Third Quarter'" +
                " WHEN ZENRETIXTermCode = '7' THEN 'Fourth Quarter'" +
                " WHEN ZENRETIXTermCode = '8' THEN 'First Trimester'" +
                " WHEN ZENRETIXTermCode = '9' THEN 'Second Trimester'" +
                " WHEN ZENRETIXTermCode = '10' THEN 'Third Trimester'" +
                " WHEN ZENRETIXTermCode = '11' THEN 'First Hexter'" +
                " WHEN ZENRETIXTermCode = '12' THEN 'Second Hexter'" +
                " WHEN ZENRETIXTermCode = '13' THEN 'Third Hexter'" +
                " WHEN ZENRETIXTermCode = '14' THEN 'Fourth Hexter'" +
                " WHEN ZENRETIXTermCode = '15' THEN 'Fifth Hexter'" +
                " WHEN ZENRETIXTermCode = '16' THEN 'Sixth Hexter'" +
                " WHEN ZENRETIXTermCode = '17' THEN 'Year Round'" +
                " ELSE '' END);";
            // This UPDATE runs only if the ALTER above succeeded; without the new column it would
            // have nothing to set.
            rVal = ExecuteChange("static_GradingTermCrosswalk", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    /// <summary>
    /// NOT NULL DEFAULT 1 gives every existing SysInfo_AdminInfo row the value 1 in the new flag.
    /// AFTER only sets the column's position and needs IsParentMealsApplication to exist.
    /// </summary>
    private static bool DoUpdate_190826_1()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            theSQLSubCommand = " ADD COLUMN `IsParentMealsAppwaiver` TINYINT(1) NOT NULL DEFAULT 1 AFTER `IsParentMealsApplication`; "; 
            rVal = ExecuteChange("SysInfo_AdminInfo", 4, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190826_2()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // The three columns are chained by AFTER, each naming the one added just before it, so
            // these blocks must stay in this order; moved ahead of its predecessor, an ALTER would
            // name a column that does not exist yet. None has a default or NOT NULL, so existing
            // rows hold NULL.
            theSQLSubCommand = " ADD COLUMN `DistrictOfResidence` varchar(10) AFTER `ResidencyStatus`;";
            rVal = ExecuteChange("EnrollmentHistory_NE", 2, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            theSQLSubCommand = " ADD COLUMN `SchoolOfResidence` varchar(10) AFTER `DistrictOfResidence`;";
            rVal = ExecuteChange("EnrollmentHistory_NE", 2, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            theSQLSubCommand = " ADD COLUMN `ExpectedHighSchoolOfGraduation` varchar(10) AFTER `SchoolOfResidence`;";
            rVal = ExecuteChange("EnrollmentHistory_NE", 2, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190826_3()
    {
        // NOTE: this is done only if the year to update
        //          = 2019 AND we are in NE

        bool rVal = true;
        short lic_year = 0;     // returned by function as out; not used here
        Lic_Specs_thread_safe.SchoolSpecsData[] lic_specs_struct = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

        // Because && evaluates left to right, GetNuggetSpecs is called before the year test and so
        // runs for every year. Only element [0] of the returned array is checked.
        if (Lic_Specs_thread_safe.GetNuggetSpecs(gYearToApply, out lic_year, gMyConnection)[0].lic_State == "NE"
            && gYearToApply == 2019)
        {
            if (rVal)
            {
                // The argument is a four-digit school-year string built from the last two digits
                // of the year and of the next year: for 2019, 2019 % 100 = 19 and 2020 % 100 = 20,
                // formatted as "1920". The 00 format keeps a leading zero, so 2009 would give
                // "0910".
                rVal = EnrollmentHistoryUpdate_NE(
                            string.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100));
            }
        }

        return rVal;
    }

    private static bool DoUpdate_190826_4()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // DisciplineID is nullable with no default, so existing Communication rows get NULL.
            // In INTEGER(11) the 11 is only a MySQL display width.
            theSQLSubCommand = " ADD COLUMN `DisciplineID` INTEGER(11) AFTER `Detail`;";
            rVal = ExecuteChange("Communication", 4, theSQLCommand, theSQLSubCommand);
        }


        return rVal;
    }

    private static bool DoUpdate_190826_5()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // NOT NULL DEFAULT 0 fills every existing student with 0 in each at-risk column.
            theSQLSubCommand = " ADD COLUMN AtRiskLevelAttendance SMALLINT(6) NOT NULL DEFAULT 0 AFTER LastStuRegistrationDate;";
            rVal = ExecuteChange("Students", 2, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // AFTER names the column added in the previous block, so this block must follow it.
            theSQLSubCommand = " ADD COLUMN AtRiskLevelDiscipline SMALLINT(6) NOT NULL DEFAULT 0 AFTER AtRiskLevelAttendance;";
            rVal = ExecuteChange("Students", 2, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // This is the last column in the chain. The three columns end up in the order
            // attendance, discipline, grades, right after LastStuRegistrationDate.
            theSQLSubCommand = " ADD COLUMN AtRiskLevelGrades SMALLINT(6) NOT NULL DEFAULT 0 AFTER AtRiskLevelDiscipline;";
            rVal = ExecuteChange("Students", 2, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190826_6()
    {
        bool rVal = true;

        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            // DROP TABLE IF EXISTS succeeds whether or not the table is present, so the method can
            // be run again. Each run discards any rows added to the lookup since the last run.
            theSQLCommand = "DROP TABLE IF EXISTS ";
            theSQLSubCommand = ";";
            rVal = ExecuteChange("static_AtRiskTypes", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "CREATE TABLE  ";
            theSQLSubCommand = " ( AtRiskType SMALLINT(6) NOT NULL," +
                " AtRiskTypeDescription VARCHAR(45) NOT NULL," +
                " PRIMARY KEY(AtRiskType) ) ENGINE=InnoDB;";
            rVal = ExecuteChange("static_AtRiskTypes", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "INSERT INTO ";
            // The INSERT names no columns, so each tuple follows the CREATE TABLE order: type,
            // then description. AtRiskType is the primary key, so a repeated code would make the
            // whole statement fail.
            theSQLSubCommand = " VALUES " +
                " (1,'Discipline-Referrals')," +
                " (2,'Attendance-Absences')," +
                " (3,'Grades-Ds/Fs');";
            rVal = ExecuteChange("static_AtRiskTypes", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190826_7()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // Both columns are added in one ALTER. The second can name the first in AFTER because
            // MySQL applies the clauses in order. FLOAT(6,3) allows 6 digits, 3 of them after the
            // point, so the largest value is 999.999. Neither column has a default, so existing
            // rows hold NULL.
            theSQLSubCommand = "  ADD COLUMN CreditsAttemptedOverride FLOAT(6,3) AFTER ToDate," +
                " ADD COLUMN CreditsEarnedOverride FLOAT(6,3) AFTER CreditsAttemptedOverride;";
            rVal = ExecuteChange("ScheduleGrades", 2, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190826_8()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // These are the same two override columns as in DoUpdate_190826_7, placed here after
            // InstitutionProviding in Transcript_Students.
            theSQLSubCommand = "  ADD COLUMN CreditsAttemptedOverride FLOAT(6,3) AFTER InstitutionProviding," +
                " ADD COLUMN CreditsEarnedOverride FLOAT(6,3) AFTER CreditsAttemptedOverride;";
            rVal = ExecuteChange("Transcript_Students", 3, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190826_9()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "DROP TABLE IF EXISTS ";
            theSQLSubCommand = ";";
            rVal = ExecuteChange("imagelibfiles", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "CREATE TABLE  ";
            // AUTO_INCREMENT = 12 starts numbering at 12, so the first row inserted into the new
            // empty table gets FileUploadID 12 and the next gets 13. FileContent is longblob and
            // holds the file bytes in the row. UpdateUserName and UpdateDate are NOT NULL with no
            // default, so there is no value to fall back on when an insert omits them.
            theSQLSubCommand = " ( `FileUploadID` int(11) NOT NULL AUTO_INCREMENT," +
                " `FileName` varchar(100) DEFAULT NULL," +
                " `FileType` varchar(100) DEFAULT NULL," +
                " `FileContent` longblob," +
                " `UpdateUserName` varchar(33) NOT NULL," +
                " `UpdateDate` datetime NOT NULL," +
                " PRIMARY KEY (`FileUploadID`) USING BTREE " +
                " ) ENGINE = InnoDB AUTO_INCREMENT = 12 DEFAULT CHARSET = utf8; ";
            rVal = ExecuteChange("imagelibfiles", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190828_1()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "DROP TABLE IF EXISTS ";
            theSQLSubCommand = ";";
            rVal = ExecuteChange("static_staffContactTypes_ne", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "CREATE TABLE  ";
            // ContactTypeCode is VARCHAR(10). The longest code inserted below, 'T_II_504', has 8
            // characters.
            theSQLSubCommand = " ( ContactTypeCode VARCHAR(10) NOT NULL," +
                " ContactTypeDescriptor VARCHAR(45) NOT NULL," +
                " PRIMARY KEY(ContactTypeCode) ) ENGINE=InnoDB;";
            rVal = ExecuteChange("static_staffContactTypes_ne", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "INSERT INTO ";
            // '' is a valid primary key value, so the 'Not Specified' row gives the empty code a
            // description. The ContactType columns added in DoUpdate_190828_2 default to '' and so
            // point at this row.
            theSQLSubCommand = " VALUES " +
                " ('','Not Specified')," +
                " ('T_II_504','Civil Rights Coordinator Section 504/Title II')," +
                " ('T_IX','Civil Rights Coordinator Title IX')," +
                " ('T_VI','Civil Rights Coordinator Title VI');";
            rVal = ExecuteChange("static_staffContactTypes_ne", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190828_2()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // With no AFTER clause the three columns are appended at the end of
            // SysInfo_Teachers_Buildings. Their width of 10 matches ContactTypeCode.
            theSQLSubCommand = " ADD COLUMN `ContactType1` varchar(10) NOT NULL DEFAULT ''," +
                " ADD COLUMN `ContactType2` varchar(10) NOT NULL DEFAULT ''," +
                " ADD COLUMN `ContactType3` varchar(10) NOT NULL DEFAULT '';";
            rVal = ExecuteChange("SysInfo_Teachers_Buildings", 2, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190828_3()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "DROP TABLE IF EXISTS ";
            theSQLSubCommand = ";";
            rVal = ExecuteChange("SysInfo_AtRiskLevelSettings", 4, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "CREATE TABLE  ";
            // The table is created empty; this method inserts no rows. The key pairs AtRiskType
            // with AtRiskLevelID, so a type can have several levels but each level ID only once
            // per type. No foreign key ties AtRiskType to static_AtRiskTypes, so the schema does
            // not limit it to the codes 1 to 3.
            theSQLSubCommand = " (`AtRiskType` smallint(6) NOT NULL," +
                "  `AtRiskLevelID` smallint(6) NOT NULL," +
                "  `AtRiskLevelDescription` varchar(45) NOT NULL," +
                "  `AtRiskLevelCutoff` smallint(6) NOT NULL," +
                "  `AtRiskLevelColor` varchar(10) DEFAULT NULL," +
                "  PRIMARY KEY(`AtRiskType`,`AtRiskLevelID`) " +
                ") ENGINE = InnoDB DEFAULT CHARSET = utf8; ";
            rVal = ExecuteChange("SysInfo_AtRiskLevelSettings", 4, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190802_1()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";


        // Both blocks test gYearToApply >= 2019, the opposite of the < 2019 test in
        // DoUpdate_190802_2. For a given year at most one of the two methods changes anything:
        // 2019 runs this one and 2018 runs the other. When the test fails, the method returns true
        // without touching the database.
        if (gYearToApply >= 2019)
        {
            if (rVal)
            {
                theSQLCommand = "ALTER TABLE ";
                // UNSIGNED NOT NULL DEFAULT 0 gives every existing standard the value 0 before the
                // UPDATE below changes some of them.
                theSQLSubCommand = " ADD COLUMN `AssessmentAreaType` SMALLINT(6) UNSIGNED NOT NULL DEFAULT 0 AFTER `Name`;";
                rVal = ExecuteChange("gradebook_competency_standards", 4, theSQLCommand, theSQLSubCommand);
            }
        }

        if (gYearToApply >= 2019)
        {
            if (rVal)
            {
                theSQLCommand = "UPDATE ";
                // MySQL column names are not case sensitive, so assessmentareatype is the column
                // just added. A row with categoryID 5 becomes 1, while rows with categoryID 0, a
                // negative value or NULL keep 0.
                theSQLSubCommand = " SET assessmentareatype = 1 WHERE categoryID > 0; ";
                rVal = ExecuteChange("gradebook_competency_standards", 4, theSQLCommand, theSQLSubCommand);
            }
        }

        return rVal;
    }

    private static bool DoUpdate_190802_2()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (gYearToApply < 2019)
        {
            if (rVal)
            {
                theSQLCommand = "ALTER TABLE ";
                // MODIFY COLUMN restates the whole definition. CalculateOption ends up SMALLINT
                // NOT NULL DEFAULT 0 whatever it was before, and any attribute not repeated here
                // is dropped.
                theSQLSubCommand = " MODIFY COLUMN `CalculateOption` SMALLINT(6) NOT NULL DEFAULT 0;";
                rVal = ExecuteChange("Gradebook_Categories", 4, theSQLCommand, theSQLSubCommand);
            }
        }

        if (gYearToApply < 2019)
        {
            if (rVal)
            {
                theSQLCommand = "UPDATE ";
                // Only rows with option 1 that drop no low scores are reset to 0. A row with
                // calculateoption 1 and lowscorestodrop 2 keeps 1.
                theSQLSubCommand = " SET calculateoption = 0 WHERE calculateoption = 1 AND lowscorestodrop = 0;";
                rVal = ExecuteChange("Gradebook_Categories", 4, theSQLCommand, theSQLSubCommand);
            }
        }

        return rVal;
    }



    private static bool DoUpdate_190829_1()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // MODIFY replaces the full definition, so BehaviorCode becomes varchar(6) NOT NULL.
            // That is wide enough for the four-digit codes matched in DoUpdate_190829_2.
            theSQLSubCommand = " MODIFY COLUMN `BehaviorCode` varchar(6) NOT NULL;";
            rVal = ExecuteChange("static_discipline_behavior_ralvobex", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190829_2()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // Both columns are nullable, which matters because the CASE updates below have no
            // ELSE.
            theSQLSubCommand = " ADD COLUMN `BehaviorDescriptor` varchar(5) DEFAULT NULL," +
                "  ADD COLUMN `BehaviorDescriptionV3` varchar(300) DEFAULT NULL;";
            rVal = ExecuteChange("static_discipline_behavior_ralvobex", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "UPDATE ";
            // CASE BehaviorCode compares the code with each WHEN value. With no ELSE, a code not
            // listed, such as '2052', gets NULL. For example, '2101' gives '102'. The WHEN values
            // are all distinct, so their order does not change the result.
            theSQLSubCommand = " SET BehaviorDescriptor=(CASE BehaviorCode " +
                " WHEN '0' THEN '0' WHEN '2051' THEN '101' WHEN '2054' THEN '104' WHEN '2058' THEN '113' " +
                " WHEN '2100' THEN '106' WHEN '2101' THEN '102' WHEN '2102' THEN '107' WHEN '2103' THEN '108' " +
                " WHEN '2104' THEN '105' WHEN '2105' THEN '111' WHEN '2106' THEN '103' WHEN '2107' THEN '110' " +
                " WHEN '2108' THEN '109' WHEN '2109' THEN '112' END) ;";
            rVal = ExecuteChange("static_discipline_behavior_ralvobex", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "UPDATE ";
            // This uses the same codes as the previous UPDATE, so each row's description matches
            // its descriptor: '2101' gets '102' above and 'Physical Attack' here. Neither UPDATE
            // has a WHERE clause, so every row is rewritten on each run.
            theSQLSubCommand = " SET BehaviorDescriptionV3=(CASE BehaviorCode " +
                " WHEN '0' THEN 'Not Specified' WHEN '2051' THEN 'Drugs, excluding Tobacco' WHEN '2054' THEN 'Weapons Possession' WHEN '2058' THEN 'Other' " +
                " WHEN '2100' THEN 'Harassment or Bullying - Race, Color, National Origin' WHEN '2101' THEN 'Physical Attack' WHEN '2102' THEN 'Harassment or Bullying - Disability' WHEN '2103' THEN 'Harassment or Bullying - Sexual Orientation' " +
                " WHEN '2104' THEN 'Harassment or Bullying - Sex' WHEN '2105' THEN 'Rape or Attempted Rape' WHEN '2106' THEN 'Threat of Physical Attack' WHEN '2107' THEN 'Robbery' " +
                " WHEN '2108' THEN 'Harassment or Bullying - Religion' WHEN '2109' THEN 'Sexual Assault, other than Rape' END) ;";
            rVal = ExecuteChange("static_discipline_behavior_ralvobex", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190829_3()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // NOT NULL DEFAULT 'P' gives every existing Discipline row 'P'. The column is one
            // character wide.
            theSQLSubCommand = " ADD COLUMN `PerpetratorOrVictim` varchar(1) NOT NULL DEFAULT 'P' AFTER `EarlyReinstatementCondition2`;";
            rVal = ExecuteChange("Discipline", 4, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190830_1()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // Both flags are NOT NULL DEFAULT 0, so existing rows read 0. The second flag is
            // placed after the first within the same ALTER.
            theSQLSubCommand = " ADD COLUMN `HomicideIndicator` tinyint(1) NOT NULL DEFAULT 0 AFTER `GunFreeSchoolViolation`," +
                "  ADD COLUMN `ShootingIndicator` tinyint(1) NOT NULL DEFAULT 0 AFTER `HomicideIndicator` ;";
            rVal = ExecuteChange("Discipline", 4, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190905_1()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "DROP TABLE IF EXISTS ";
            theSQLSubCommand = ";";
            rVal = ExecuteChange("static_languageInstructionProgramServices_NE", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "CREATE TABLE  ";
            // ProgramServiceCode is two characters wide. The Students column added in
            // DoUpdate_190905_2 uses the same width.
            theSQLSubCommand = " ( ProgramServiceCode VARCHAR(2) NOT NULL," +
                " ProgramServiceDescriptor VARCHAR(100) NOT NULL," +
                " PRIMARY KEY(ProgramServiceCode) ) ENGINE=InnoDB;";
            rVal = ExecuteChange("static_languageInstructionProgramServices_NE", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "INSERT INTO ";
            // The codes are stored as text, so '01' to '07' keep their leading zero. '' is the key
            // of 'Not Specified'.
            theSQLSubCommand = " VALUES " +
                " ('','Not Specified')," +
                " ('01','Content Classes with Integrated ESL Support or Sheltered Instruction')," +
                " ('02','Dual Language or Two-Way Immersion')," +
                " ('03','English as a Second Language or English Language Development')," +
                " ('04','Heritage Language')," +
                " ('05','Structured English Immersion or Newcomer Program')," +
                " ('06','Transitional Bilingual or Early-Exit Bilingual Education')," +
                " ('07','Other');";
            rVal = ExecuteChange("static_languageInstructionProgramServices_NE", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190905_2()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // The column defaults to NULL rather than to the '' row, so existing students have no
            // program code until one is set.
            theSQLSubCommand = " ADD COLUMN `LanguageInstructionProgramService` varchar(2) DEFAULT NULL AFTER `EnglishLearnerStatus`;";
            rVal = ExecuteChange("Students", 2, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190905_3()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";
        Lic_Specs_thread_safe.SchoolSpecsData[] lic_specs_struct = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        // This overwrites the shared gYearToApply with the latest year found in the database, so
        // any step that reads it after this call sees the new value. A result of 0 falls back to
        // 2019.
        gYearToApply = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (gYearToApply == 0)
        {
            gYearToApply = 2019;
        }

        // Unlike DoUpdate_190826_3, there is no year condition here; only lic_State of element [0]
        // decides.
        if (Lic_Specs_thread_safe.GetNuggetSpecs(gYearToApply,
                                                out short lic_year,
                                                gMyConnection)[0].lic_State == "NE")
        {
            if (rVal)
            {
                theSQLCommand = "UPDATE ";
                // The change is limited to YearAsOfFall 2018 and later: a 2017 row with
                // PlacementType 1 keeps 1, and a 2019 row with 1 becomes 0. A rerun finds no row
                // left to change, because updated rows no longer match.
                theSQLSubCommand = " SET PlacementType = 0 WHERE PlacementType = 1 AND YearAsOfFall >= 2018;";
                rVal = ExecuteChange("SpecialEdHistory", 1, theSQLCommand, theSQLSubCommand);
            }
        }

        return rVal;
    }

    private static bool DoUpdate_190909_1()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // The key is dropped and re-added in one ALTER, so the table is never without one.
            // Adding YearAsOfSpring lets a Lea_ID appear once per year. The ALTER fails if
            // existing rows already repeat a Lea_ID and YearAsOfSpring pair.
            theSQLSubCommand = " DROP PRIMARY KEY, ADD PRIMARY KEY USING BTREE(Lea_ID, YearAsOfSpring);";
            rVal = ExecuteChange("static_RalvoBex_LEAs", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190909_2()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // This follows the same pattern as DoUpdate_190909_1, with SchoolID between Lea_ID and
            // YearAsOfSpring. One school can now hold one row per year.
            theSQLSubCommand = " DROP PRIMARY KEY, ADD PRIMARY KEY USING BTREE(Lea_ID, SchoolID, YearAsOfSpring);";
            rVal = ExecuteChange("static_RalvoBex_schools_NE", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190916_1()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "INSERT INTO ";
            // There is no DROP or CREATE here, so these rows are added to whatever the table
            // already holds. The INSERT names no columns, so each three-value tuple must match the
            // table's column count and order.
            theSQLSubCommand = " VALUES ('21C', '21st Century Learning Center Grant', '21st Century Learning Center Grant')," +
                " ('ECScreen', 'Preschool Screening', 'Preschool Screening')," +
                " ('GT', 'Gifted and Talented', 'Gifted and Talented')," +
                " ('ADSIS', 'Alternative Delivery Of Specialized Instructional Services', 'Alternative Delivery Of Specialized Instructional Services')," +
                " ('Homeless', 'Homeless', 'Homeless')," +
                " ('ALP', 'Alternative Learning Program', 'Alternative Learning Program')," +
                " ('ALC', 'Area Learning Center', 'Area Learning Center')," +
                " ('CAP', 'Contracted Alternative Program', 'Contracted Alternative Program')," +
                " ('TitleI', 'Title I Part A', 'Title I Part A'); ";
            rVal = ExecuteChange("static_programs_ralvobex_mn", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190916_2()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "DROP TABLE IF EXISTS ";
            theSQLSubCommand = ";";
            rVal = ExecuteChange("static_programs_preschool_screening_exit_status_ralvobex_mn", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "CREATE TABLE  ";
            // ExitStatusCode holds text of up to two characters. '0' is 'Not Specified' and
            // matches the '0' default given to PreschoolScreeningExitStatus in DoUpdate_190916_7.
            theSQLSubCommand = " ( ExitStatusCode VARCHAR(2) NOT NULL," +
                " ExitStatusDescriptor VARCHAR(100) NOT NULL," +
                " PRIMARY KEY(ExitStatusCode) ) ENGINE=InnoDB;";
            rVal = ExecuteChange("static_programs_preschool_screening_exit_status_ralvobex_mn", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "INSERT INTO ";
            theSQLSubCommand = " VALUES " +
                " ('0','Not Specified')," +
                " ('1','No referral')," +
                " ('2','Referral to Special Education')," +
                " ('3','Referral to health care provider')," +
                " ('4','Referral to Special Education and health care provider')," +
                " ('5','Referral to early childhood programs')," +
                " ('6','Preschool student referral offered, parent declined')," +
                " ('7','Rescreen');";
            rVal = ExecuteChange("static_programs_preschool_screening_exit_status_ralvobex_mn", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190916_3()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "DROP TABLE IF EXISTS ";
            theSQLSubCommand = ";";
            rVal = ExecuteChange("static_programs_preschool_screener_ralvobex_mn", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "CREATE TABLE  ";
            // This has the same two-column shape as the exit-status table. Its '0' row is the
            // default target of the PreschoolScreener column.
            theSQLSubCommand = " ( ScreenerCode VARCHAR(2) NOT NULL," +
                " ScreenerDescriptor VARCHAR(100) NOT NULL," +
                " PRIMARY KEY(ScreenerCode) ) ENGINE=InnoDB;";
            rVal = ExecuteChange("static_programs_preschool_screener_ralvobex_mn", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "INSERT INTO ";
            theSQLSubCommand = " VALUES " +
                " ('0','Not Specified')," +
                " ('1','Screening by serving school district')," +
                " ('2','Child and Teen Checkups/EPSDT')," +
                " ('3','Head start')," +
                " ('4','Private Provider')," +
                " ('5','Conscientious Objector');";
            rVal = ExecuteChange("static_programs_preschool_screener_ralvobex_mn", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190916_4()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "DROP TABLE IF EXISTS ";
            theSQLSubCommand = ";";
            rVal = ExecuteChange("static_programs_gifted_talented_participation_ralvobex_mn", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "CREATE TABLE  ";
            // ParticipationCode is VARCHAR(10), but the ProgramHistory column that refers to it is
            // varchar(6). The codes inserted below have at most three characters and fit both.
            theSQLSubCommand = " ( ParticipationCode VARCHAR(10) NOT NULL," +
                " ParticipationDescriptor VARCHAR(100) NOT NULL," +
                " PRIMARY KEY(ParticipationCode) ) ENGINE=InnoDB;";
            rVal = ExecuteChange("static_programs_gifted_talented_participation_ralvobex_mn", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "INSERT INTO ";
            theSQLSubCommand = " VALUES " +
                " ('0','Not Specified')," +
                " ('AA','Advanced Academics')," +
                " ('EIS','Enrichment In School')," +
                " ('EOS','Enrichment Out of School')," +
                " ('FTS','Full-time Services')," +
                " ('GA','Grade Acceleration')," +
                " ('SA','Subject Acceleration');";
            rVal = ExecuteChange("static_programs_gifted_talented_participation_ralvobex_mn", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190916_5()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "DROP TABLE IF EXISTS ";
            theSQLSubCommand = ";";
            rVal = ExecuteChange("static_programs_homeless_primaryNightTimeResidence_ralvobex_mn", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "CREATE TABLE  ";
            // Unlike the other lookup tables in this file, this one sets CHARSET=latin1
            // explicitly.
            theSQLSubCommand = " (   `ResidenceCode` varchar(10) NOT NULL,  " +
                "  `ResidenceDescription` varchar(100) NOT NULL,  " +
                "  PRIMARY KEY (`ResidenceCode`) " +
                ") ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            rVal = ExecuteChange("static_programs_homeless_primaryNightTimeResidence_ralvobex_mn", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "INSERT INTO ";
            theSQLSubCommand = " VALUES " +
                "('0',  'Not Specified')," +
                "('DU',  'Doubled Up')," +
                "('HM',  'Hotels, Motels')," +
                "('SHR',  'Shelters')," +
                "('TH',  'Transitional Housing')," +
                "('UNS',  'Unsheltered');";
            rVal = ExecuteChange("static_programs_homeless_primaryNightTimeResidence_ralvobex_mn", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190916_6()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "DROP TABLE IF EXISTS ";
            theSQLSubCommand = ";";
            rVal = ExecuteChange("static_languageInstructionProgramServices_MN", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "CREATE TABLE  ";
            // This uses the same layout as the table from DoUpdate_190905_1, under a separate
            // table name, so both code lists can exist side by side.
            theSQLSubCommand = " ( ProgramServiceCode VARCHAR(2) NOT NULL," +
                " ProgramServiceDescriptor VARCHAR(100) NOT NULL," +
                " PRIMARY KEY(ProgramServiceCode) ) ENGINE=InnoDB;";
            rVal = ExecuteChange("static_languageInstructionProgramServices_MN", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "INSERT INTO ";
            // This Ralsavio list uses its own codes, separate from the NE table built in
            // DoUpdate_190905_1. 'O' is a single character within the two-character limit.
            theSQLSubCommand = " VALUES " +
                " ('','Not Specified')," +
                " ('CB','Content-Based ELD Instruction')," +
                " ('DB','Developmental Bilingual')," +
                " ('DL','Dual Language')," +
                " ('HL','Heritage Language')," +
                " ('TB','Transitional Bilingual')," +
                " ('TI','Two-Way Immersion')," +
                " ('NC','Newcomer Program')," +
                " ('O','Other');";
            rVal = ExecuteChange("static_languageInstructionProgramServices_MN", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190916_7()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // Each '0' default points at the 'Not Specified' row of the lookup table built in
            // DoUpdate_190916_2, DoUpdate_190916_3 or DoUpdate_190916_4.
            theSQLSubCommand = " ADD COLUMN `PreschoolScreeningExitStatus` varchar(2) DEFAULT '0' AFTER `EarlyLearningSetting`;";
            rVal = ExecuteChange("ProgramHistory", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // AFTER names the column added in the previous block, so these two blocks must stay in
            // this order.
            theSQLSubCommand = " ADD COLUMN `PreschoolScreener` varchar(2) DEFAULT '0' AFTER `PreschoolScreeningExitStatus`;";
            rVal = ExecuteChange("ProgramHistory", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // This column goes after the existing LiepProgramServices column, not after the two
            // just added.
            theSQLSubCommand = " ADD COLUMN `GiftedTalentedParticipation` varchar(6) DEFAULT '0' AFTER `LiepProgramServices`;";
            rVal = ExecuteChange("ProgramHistory", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190916_8()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // StartYearAsOfFall goes right after StaffTypeCode and EndYearAsOfFall right after it.
            // These positions are what the INSERT without a column list in DoUpdate_190916_10
            // relies on.
            theSQLSubCommand = " ADD COLUMN `StartYearAsOfFall` smallint(6) default null AFTER `StaffTypeCode`;";
            rVal = ExecuteChange("static_stafftypes_ia", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            theSQLSubCommand = " ADD COLUMN `EndYearAsOfFall` smallint(6) default null AFTER `StartYearAsOfFall`;";
            rVal = ExecuteChange("static_stafftypes_ia", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "UPDATE ";
            // Every row with a non-empty code gets an end year of 2018, while StartYearAsOfFall
            // stays NULL. Rows whose code is '' keep a NULL end year.
            theSQLSubCommand = " SET EndYearAsOfFall = 2018 WHERE StaffTypeCode != '';";
            rVal = ExecuteChange("static_stafftypes_ia", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190916_9()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // The primary key is removed with nothing in its place, so no key stands in the way of
            // DoUpdate_190916_10 adding its codes next to the rows ended at 2018.
            theSQLSubCommand = " DROP PRIMARY KEY;";
            rVal = ExecuteChange("static_stafftypes_ia", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190916_10()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "INSERT INTO ";
            // Each tuple is positional: code, StartYearAsOfFall 2019, EndYearAsOfFall NULL, then
            // two values for the table's remaining columns. Each new row is therefore open from
            // 2019 on. These eight codes are the list that DoUpdate_190916_11 keeps.
            theSQLSubCommand = " VALUES" +
                " ('1000', 2019, null, 100, 'MTSS classroom user')," +
                " ('1200', 2019, null, 200, 'MTSS building user')," +
                " ('1300', 2019, null, 300, 'MTSS district user')," +
                " ('2000', 2019, null, 400, 'FAST teacher')," +
                " ('2200', 2019, null, 500, 'FAST specialist')," +
                " ('2300', 2019, null, 600, 'FAST school manager')," +
                " ('2400', 2019, null, 700, 'FAST district manager')," +
                " ('2500', 2019, null, 800, 'FAST group proctor');";
            rVal = ExecuteChange("static_stafftypes_ia", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190916_11()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";
        Lic_Specs_thread_safe.SchoolSpecsData[] lic_specs_struct = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

        // The whole block needs lic_State "IA" on element [0] and a year of 2019 or later.
        // Otherwise nothing changes and true is returned.
        if (Lic_Specs_thread_safe.GetNuggetSpecs(gYearToApply,
                                                out short lic_year,
                                                gMyConnection)[0].lic_State == "IA"
            && gYearToApply >= 2019)
        {
            if (rVal)
            {
                theSQLCommand = "UPDATE ";
                // Any StaffType1 outside the eight codes inserted by DoUpdate_190916_10 is cleared
                // to '': '1200' stays, while '3000' becomes ''. A NULL StaffType1 stays NULL,
                // because NOT IN never yields true against NULL.
                theSQLSubCommand = " SET StaffType1 = '' WHERE StaffType1 NOT IN ('1000','1200','1300','2000','2200','2300','2400','2500');";
                rVal = ExecuteChange("SysInfo_Teachers_Buildings", 2, theSQLCommand, theSQLSubCommand);
            }

            if (rVal)
            {
                theSQLCommand = "UPDATE ";
                // The same rule is applied to StaffType2 through StaffType5, one UPDATE per
                // column, each only if the one before it succeeded.
                theSQLSubCommand = " SET StaffType2 = '' WHERE StaffType2 NOT IN ('1000','1200','1300','2000','2200','2300','2400','2500');";
                rVal = ExecuteChange("SysInfo_Teachers_Buildings", 2, theSQLCommand, theSQLSubCommand);
            }

            if (rVal)
            {
                theSQLCommand = "UPDATE ";
                theSQLSubCommand = " SET StaffType3 = '' WHERE StaffType3 NOT IN ('1000','1200','1300','2000','2200','2300','2400','2500');";
                rVal = ExecuteChange("SysInfo_Teachers_Buildings", 2, theSQLCommand, theSQLSubCommand);
            }

            if (rVal)
            {
                theSQLCommand = "UPDATE ";
                theSQLSubCommand = " SET StaffType4 = '' WHERE StaffType4 NOT IN ('1000','1200','1300','2000','2200','2300','2400','2500');";
                rVal = ExecuteChange("SysInfo_Teachers_Buildings", 2, theSQLCommand, theSQLSubCommand);
            }

            if (rVal)
            {
                theSQLCommand = "UPDATE ";
                theSQLSubCommand = " SET StaffType5 = '' WHERE StaffType5 NOT IN ('1000','1200','1300','2000','2200','2300','2400','2500');";
                rVal = ExecuteChange("SysInfo_Teachers_Buildings", 2, theSQLCommand, theSQLSubCommand);
            }
        }

        return rVal;
    }

    private static bool DoUpdate_190920_1()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "INSERT INTO ";
            // This adds one more row in the three-value shape used by DoUpdate_190916_1.
            theSQLSubCommand = " VALUES ('Section504', 'Section 504 Plan', 'Section 504 Plan'); ";
            rVal = ExecuteChange("static_programs_ralvobex_mn", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190920_2()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // MODIFY restates the full definition, so FileFolderNum ends up nullable with default
            // NULL and width 7.
            theSQLSubCommand = " MODIFY COLUMN `FileFolderNum` VARCHAR(7) DEFAULT NULL;";
            rVal = ExecuteChange("Staff_Licensed", 4, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190920_3()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        int theNumRows2;
        theNumRows2 = gBuildingsList.Rows.Count;

        if (rVal)
        {
            theSQLCommand = "ALTER TABLE ";
            // The default '0' matches the 'Not Participating' row of
            // static_implementationStatus_RalvoBex from DoUpdate_190920_4.
            theSQLSubCommand = " ADD COLUMN `ImplementationStatus` varchar(10) DEFAULT '0' AFTER `Profile`;";
            rVal = ExecuteChange("Integrations", 2, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }

    private static bool DoUpdate_190920_4()
    {
        bool rVal = true;
        string theSQLCommand = "";
        string theSQLSubCommand = "";

        if (rVal)
        {
            theSQLCommand = "DROP TABLE IF EXISTS ";
            theSQLSubCommand = ";";
            rVal = ExecuteChange("static_implementationStatus_RalvoBex", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "CREATE TABLE  ";
            // StatusCode is the primary key and holds the codes that
            // Integrations.ImplementationStatus refers to.
            theSQLSubCommand = " ( StatusCode VARCHAR(10) NOT NULL," +
                " StatusDescriptor VARCHAR(100) NOT NULL," +
                " PRIMARY KEY(StatusCode) ) ENGINE=InnoDB;";
            rVal = ExecuteChange("static_implementationStatus_RalvoBex", 1, theSQLCommand, theSQLSubCommand);
        }

        if (rVal)
        {
            theSQLCommand = "INSERT INTO ";
            // The INSERT names no columns, so each pair follows the CREATE TABLE order: code, then
            // descriptor.
            theSQLSubCommand = " VALUES " +
                " ('0','Not Participating')," +
                " ('Staging','Staging Environment')," +
                " ('Production','Production Environment')," +
                " ('RalvoBex_Only','RalvoBex Only Submissions');";
            rVal = ExecuteChange("static_implementationStatus_RalvoBex", 1, theSQLCommand, theSQLSubCommand);
        }

        return rVal;
    }
}
