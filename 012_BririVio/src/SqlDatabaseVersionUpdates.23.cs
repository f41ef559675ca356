/*
 * Adds tables, columns and reference rows to a MySQL schema through a series of static update
 * methods, each named with a six-digit stamp and a sequence number. Each method returns true only
 * when every statement it issued succeeded. Every statement is built in two pieces: a leading
 * keyword phrase in sSql and the rest in sTrailing. Both go to ExecuteChange together with a table
 * name and a small integer, so no table name is written into the SQL text here. Steps inside a
 * method are chained on the success flag: once an ExecuteChange returns false, the later steps are
 * skipped and the method returns false, while steps that already ran stay applied because nothing
 * here reverses them. Several methods rely on columns or rows created by others, so the stamp
 * order matters; for example, DoUpdate_220706_3 places a column after one added by
 * DoUpdate_220623_2.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Data.SqlClient;

public partial class SqlDatabaseVersionUpdates
{
    /// <summary>
    /// Rebuilds the neglected-or-delinquent outcome lookup table from nothing: drop, create, then
    /// fill with nine coded rows. Because the drop comes first, running it again discards any rows
    /// added since and restores exactly this list, and IF EXISTS keeps the first run from failing
    /// when the table is absent.
    /// </summary>
    static bool DoUpdate_220608_2()
    {
        // success starts true so the first guarded block always runs; each later block tests the
        // value left by the previous ExecuteChange call.
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            sSql = "DROP TABLE IF EXISTS ";
            sTrailing = ";";
            // The statement text is only the DROP phrase plus a closing semicolon, with the table
            // name passed separately as the first argument; every statement in these methods uses
            // the same split.
            success = ExecuteChange("static_programs_neglected_or_delinquent_program_outcomes_ralvobex_MN", 1, sSql, sTrailing);
        }
        if (success)
        {
            sSql = "CREATE TABLE " + " ";
            // Five columns in this order. The INSERT below gives no column list, so each VALUES
            // tuple must supply exactly these five in this order. smallint holds -32768 to 32767,
            // so four-digit years fit the two year bounds, which default to null.
            sTrailing = " " +
                " " + "( " +
                " " + "  `OutcomeCode` varchar(15) NOT NULL, " +
                " " + "  `OutcomeDescription` varchar(100) NOT NULL, " +
                " " + "  `uri` varchar(25) NOT NULL, " +
                " " + "  `StartYearAsOfFall` smallint(6) default null, " +
                " " + "  `EndYearAsOfFall` smallint(6) default null " +
                " " + ") ENGINE=InnoDB DEFAULT CHARSET=utf8; " +
            "";
            success = ExecuteChange("static_programs_neglected_or_delinquent_program_outcomes_ralvobex_MN", 1, sSql, sTrailing);
        }
        if (success)
        {
            // Nine tuples of five values each, with both year bounds null on every row. The
            // namespace value is 22 characters long and fits the varchar(25) uri column, and the
            // first row's empty code and uri pass the NOT NULL constraints since an empty string
            // is not null.
            sSql = "INSERT INTO " + " "; sTrailing =
                " " + "  VALUES " +
                " " + "  ('','Not Specified','', null, null), " +
                " " + "  ('ENROLLSCH','Enrolled in a local district school', 'uri://education.mn.gov', null, null), " +
                " " + "  ('EARNGED','Earned a GED', 'uri://education.mn.gov', null, null), " +
                " " + "  ('EARNDIPL','Obtained high school diploma', 'uri://education.mn.gov', null, null), " +
                " " + "  ('EARNCRE','Earned high school course credits', 'uri://education.mn.gov', null, null), " +
                " " + "  ('ENROLLGED','Enrolled in a GED program', 'uri://education.mn.gov', null, null), " +
                " " + "  ('POSTSEC','Were accepted and/or enrolled into post-secondary education', 'uri://education.mn.gov', null, null), " +
                " " + "  ('ENROLLTRAIN','Enrolled in job training courses/programs', 'uri://education.mn.gov', null, null), " +
                " " + "  ('OBTAINEMP','Obtained employment', 'uri://education.mn.gov', null, null);" +
            "";
            // Runs only after the create succeeded, so the rows always go into a freshly built,
            // empty table.
            success = ExecuteChange("static_programs_neglected_or_delinquent_program_outcomes_ralvobex_MN", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Same drop, create and fill sequence as DoUpdate_220608_2, applied to the service lookup
    /// table, with codes '1' through '11' stored as text in varchar(15).
    /// </summary>
    static bool DoUpdate_220608_3()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            sSql = "DROP TABLE IF EXISTS ";
            sTrailing = ";";
            success = ExecuteChange("static_programs_neglected_or_delinquent_program_services_ralvobex_MN", 1, sSql, sTrailing);
        }
        if (success)
        {
            sSql = "CREATE TABLE " + " ";
            sTrailing = " " +
                " " + "( " +
                " " + "  `ServiceCode` varchar(15) NOT NULL, " +
                " " + "  `ServiceDescription` varchar(100) NOT NULL, " +
                " " + "  `uri` varchar(25) NOT NULL, " +
                " " + "  `StartYearAsOfFall` smallint(6) default null, " +
                " " + "  `EndYearAsOfFall` smallint(6) default null " +
                " " + ") ENGINE=InnoDB DEFAULT CHARSET=utf8; " +
            "";
            success = ExecuteChange("static_programs_neglected_or_delinquent_program_services_ralvobex_MN", 1, sSql, sTrailing);
        }
        if (success)
        {
            // Codes are quoted strings, so they compare as text: an ORDER BY on ServiceCode puts
            // '10' and '11' before '2'.
            sSql = "INSERT INTO " + " "; sTrailing =
                " " + "  VALUES " +
                " " + "  ('','Not Specified','', null, null), " +
                " " + "  ('1','GED', 'uri://education.mn.gov', null, null), " +
                " " + "  ('2','Credit', 'uri://education.mn.gov', null, null), " +
                " " + "  ('3','Industrial Certification', 'uri://education.mn.gov', null, null), " +
                " " + "  ('4','Personal Education Plans', 'uri://education.mn.gov', null, null), " +
                " " + "  ('5','College and Career Readiness ', 'uri://education.mn.gov', null, null), " +
                " " + "  ('6','Family and Student involvement ', 'uri://education.mn.gov', null, null), " +
                " " + "  ('7','Tutoring, Mentoring Services', 'uri://education.mn.gov', null, null), " +
                " " + "  ('8','Mental Health Services', 'uri://education.mn.gov', null, null), " +
                " " + "  ('9','Job Placement Services or Apprenticeship', 'uri://education.mn.gov', null, null), " +
                " " + "  ('10','Assistance Obtaining Student Financial Aid', 'uri://education.mn.gov', null, null), " +
                " " + "  ('11','Transitional Career Counseling Services', 'uri://education.mn.gov', null, null);" +
            "";
            success = ExecuteChange("static_programs_neglected_or_delinquent_program_services_ralvobex_MN", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Same sequence again for the progress lookup table, here with four change codes plus the Not
    /// Specified row, five rows in all.
    /// </summary>
    static bool DoUpdate_220608_4()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            sSql = "DROP TABLE IF EXISTS ";
            sTrailing = ";";
            success = ExecuteChange("static_programs_neglected_or_delinquent_program_progress_ralvobex_MN", 1, sSql, sTrailing);
        }
        if (success)
        {
            sSql = "CREATE TABLE " + " ";
            sTrailing = " " +
                " " + "( " +
                " " + "  `ProgressCode` varchar(15) NOT NULL, " +
                " " + "  `ProgressDescription` varchar(100) NOT NULL, " +
                " " + "  `uri` varchar(25) NOT NULL, " +
                " " + "  `StartYearAsOfFall` smallint(6) default null, " +
                " " + "  `EndYearAsOfFall` smallint(6) default null " +
                " " + ") ENGINE=InnoDB DEFAULT CHARSET=utf8; " +
            "";
            success = ExecuteChange("static_programs_neglected_or_delinquent_program_progress_ralvobex_MN", 1, sSql, sTrailing);
        }
        if (success)
        {
            sSql = "INSERT INTO " + " "; sTrailing =
                " " + "  VALUES " +
                " " + "  ('','Not Specified','', null, null), " +
                " " + "  ('NEGGRADE','Negative change', 'uri://education.mn.gov', null, null), " +
                " " + "  ('NOCHANGE','No change', 'uri://education.mn.gov', null, null), " +
                " " + "  ('UPONEGRADE','Up to one full grade', 'uri://education.mn.gov', null, null), " +
                " " + "  ('UPGTONE','More than one full grade', 'uri://education.mn.gov', null, null);" +
            "";
            success = ExecuteChange("static_programs_neglected_or_delinquent_program_progress_ralvobex_MN", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Registers the 'Neglect' program code in static_programs_ralvobex_mn with a short and a long
    /// description.
    /// </summary>
    static bool DoUpdate_220620_1()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            // Three values with no column list, so the table must have exactly three columns when
            // this runs; DoUpdate_220711_1 later appends StartYearAsOfFall and EndYearAsOfFall,
            // after which a three-value insert no longer fits.
            sSql = "INSERT INTO " + " "; sTrailing =
                " " + "  VALUES " +
                " " + "  ('Neglect', 'Neglected or Delinquent', 'Neglected or Delinquent Program'); " +
            "";
            success = ExecuteChange("static_programs_ralvobex_mn", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Adds five nullable VARCHAR(3) columns to ProgramHistory in a single ALTER statement.
    /// </summary>
    static bool DoUpdate_220620_2()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            // Each clause places its column after the one added by the clause before it, so the
            // clauses must stay in this order; the result is UnaccompaniedYouth followed by
            // NeglectedOrDelinquentProgramService, ProgressLevel_ELA, ProgressLevel_Math,
            // NeglectedOrDelinquentProgramOutcome and ExitedNeglectedOrDelinquentProgramOutcome. A
            // second run errors in MySQL, since ADD COLUMN rejects a name that already exists.
            sSql = "ALTER TABLE " + " "; sTrailing =
                " " + "  ADD COLUMN `NeglectedOrDelinquentProgramService` VARCHAR(3) NULL DEFAULT NULL AFTER `UnaccompaniedYouth`,  " +
                " " + "  ADD COLUMN `ProgressLevel_ELA` VARCHAR(3) NULL DEFAULT NULL AFTER `NeglectedOrDelinquentProgramService`,  " +
                " " + "  ADD COLUMN `ProgressLevel_Math` VARCHAR(3) NULL DEFAULT NULL AFTER `ProgressLevel_ELA`,  " +
                " " + "  ADD COLUMN `NeglectedOrDelinquentProgramOutcome` VARCHAR(3) NULL DEFAULT NULL AFTER `ProgressLevel_Math`, " +
                " " + " ADD COLUMN `ExitedNeglectedOrDelinquentProgramOutcome` VARCHAR(3) NULL DEFAULT NULL AFTER `NeglectedOrDelinquentProgramOutcome`;" +
            "";
            success = ExecuteChange("ProgramHistory", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Removes the rows for program codes MPBS and MGBS; on a repeat run the WHERE list matches
    /// nothing, so no further rows are deleted.
    /// </summary>
    static bool DoUpdate_220621_2()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            sSql = "DELETE FROM " + " "; sTrailing =
                " " + " WHERE ProgramCode IN ('MPBS', 'MGBS'); " +
            "";
            success = ExecuteChange("static_programs_ralvobex_mn", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Redefines UpdateUsername in the digital-equity table, whose name comes from a constant
    /// rather than a literal.
    /// </summary>
    static bool DoUpdate_220621_3()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            // MODIFY COLUMN replaces the whole column definition, so any NOT NULL or DEFAULT the
            // column had is dropped unless restated; afterwards it is a nullable varchar(50) with
            // default NULL. Existing values longer than 50 characters make MySQL fail the change
            // in strict mode or cut them short otherwise.
            sSql = "ALTER TABLE " + " "; sTrailing =
                " " + " MODIFY COLUMN UpdateUsername Varchar(50); " +
            "";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Adds the IsLanguageSealMN flag to static_languages_mn directly after LanguageNameMN.
    /// </summary>
    static bool DoUpdate_220621_4()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            // Existing rows receive the default 0 when the column is added; DoUpdate_220628_1
            // later sets it to 1 for a named list of languages, so every language left out of that
            // list keeps 0.
            sSql = "ALTER TABLE " + " "; sTrailing =
                " " + " ADD COLUMN `IsLanguageSealMN` TINYINT(1) NULL DEFAULT 0 AFTER `LanguageNameMN`;" +
            "";
            success = ExecuteChange("static_languages_mn", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Adds five World Language program codes to the same program table that DoUpdate_220620_1
    /// writes to.
    /// </summary>
    static bool DoUpdate_220621_5()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            // Three values per row, in the same order as the 'Neglect' row; all five codes are
            // among the six that DoUpdate_220711_1 later gives a StartYearAsOfFall of 2023.
            sSql = "INSERT INTO " + " "; sTrailing =
                " " + "  VALUES " +
                " " + "  ('WLWLP', 'World Language - World Language Proficiency', 'World Language - World Language Proficiency'), " +
                " " + "  ('WLPBS', 'World Language - Platinum Bilingual Seal', 'World Language - Platinum Bilingual Seal'), " +
                " " + "  ('WLGBS', 'World Language - Gold Bilingual Seal', 'World Language - Gold Bilingual Seal'), " +
                " " + "  ('WLPMS', 'World Language - Platinum Multilingual Seal', 'World Language - Platinum Multilingual Seal'), " +
                " " + "  ('WLGMS', 'World Language - Gold Multilingual Seal', 'World Language - Gold Multilingual Seal'); " +
            "";
            success = ExecuteChange("static_programs_ralvobex_mn", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Drops the IsUsedMN column from static_languages_biliteracy_seal, then deletes three language
    /// rows by code.
    /// </summary>
    static bool DoUpdate_220623_1()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            sSql = "ALTER TABLE " + " "; sTrailing =
                " " + " DROP COLUMN `IsUsedMN`; " +
            "";
            success = ExecuteChange("static_languages_biliteracy_seal", 1, sSql, sTrailing);
        }
        if (success)
        {
            // The delete runs only if the column drop reported success; if the drop fails, the
            // delete is skipped and the method returns false.
            sSql = "DELETE FROM " + " "; sTrailing =
                " " + " WHERE Code IN ('dak', 'kar', 'orm'); " +
            "";
            success = ExecuteChange("static_languages_biliteracy_seal", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Adds WorldLanguageAssessmentCode to ProgramHistory as VARCHAR(45), the same type as the
    /// primary key of the assessment category table built in DoUpdate_220623_4. DoUpdate_220706_3
    /// positions a later column after this one, so this must be applied first.
    /// </summary>
    static bool DoUpdate_220623_2()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            sSql = "ALTER TABLE " + " "; sTrailing =
                " " + " ADD COLUMN `WorldLanguageAssessmentCode` VARCHAR(45) NULL AFTER `BiliteracySealLanguageCode`; " +
            "";
            success = ExecuteChange("ProgramHistory", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Rebuilds WorldLanguage_Multilingual_Languages_MN, whose rows carry a
    /// ProgramHistoryAutoSequenceID, a student number, a program code, a numeric language code and
    /// a year, each keyed by its own auto-increment id.
    /// </summary>
    static bool DoUpdate_220623_3()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";
        if (success)
        {
            sSql = "DROP TABLE IF EXISTS " + " "; sTrailing = ";";
            success = ExecuteChange("WorldLanguage_Multilingual_Languages_MN", 1, sSql, sTrailing);
        }
        if (success)
        {
            sSql = "CREATE TABLE " + " ";
            // No ENGINE or CHARSET clause is given, so the server defaults apply, unlike the
            // lookup tables above; AutoSequenceID is the only key, and LanguageCode is a SMALLINT,
            // not a text code.
            sTrailing = " " +
                " " + "( " +
                " " + "  `AutoSequenceID` INT NOT NULL AUTO_INCREMENT, " +
                " " + "  `ProgramHistoryAutoSequenceID` INT NOT NULL, " +
                " " + "  `StuRefNum` BIGINT(20) NULL, " +
                " " + "  `ProgramCode` VARCHAR(45) NULL, " +
                " " + "  `LanguageCode` SMALLINT(5) NULL, " +
                " " + "  `YearAsOfFall` SMALLINT(6) NULL, " +
                " " + "  PRIMARY KEY (`AutoSequenceID`) " +
                " " + "); " +
            "";
            success = ExecuteChange("WorldLanguage_Multilingual_Languages_MN", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Rebuilds the World Language assessment category lookup and fills it with ten rows.
    /// </summary>
    static bool DoUpdate_220623_4()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            sSql = "DROP TABLE IF EXISTS " + " "; sTrailing = ";";
            success = ExecuteChange("Static_WorldLanguage_AssessmentCategory_MN", 1, sSql, sTrailing);
        }
        if (success)
        {
            sSql = "CREATE TABLE " + " ";
            // The code is the primary key, so the ten codes below must be distinct; the
            // description is TEXT NOT NULL and both year bounds are nullable.
            sTrailing = " " +
                " " + "( " +
                " " + "  `WorldLanguageAssessmentCode` VARCHAR(45) NOT NULL, " +
                " " + "  `WorldLanguageAssessmentDescription` TEXT NOT NULL, " +
                " " + "  `StartYearAsOfFall` SMALLINT(6) NULL, " +
                " " + "  `EndYearAsOfFall` SMALLINT(6) NULL, " +
                " " + "  PRIMARY KEY (`WorldLanguageAssessmentCode`) " +
                " " + "); " +
            "";
            success = ExecuteChange("Static_WorldLanguage_AssessmentCategory_MN", 1, sSql, sTrailing);
        }
        if (success)
        {
            // Four values per row match the four columns by position; codes '0' through '9' are
            // stored as text, and both years are NULL on every row.
            sSql = "INSERT INTO " + " "; sTrailing =
                " " + "  VALUES " +
                " " + "  ('0', 'Other Language Assessment', NULL, NULL), " +
                " " + "  ('1', 'ACTFL AAPPL', NULL, NULL), " +
                " " + "  ('2', 'AVANT STAMP4S', NULL, NULL), " +
                " " + "  ('3', 'AVANT WorldSpeak and Ralsavio Bilingual Seals Assessment', NULL, NULL), " +
                " " + "  ('4', 'AP Language Exams', NULL, NULL), " +
                " " + "  ('5', 'IB DP Language A Exam', NULL, NULL), " +
                " " + "  ('6', 'IB DP Language B Exam', NULL, NULL), " +
                " " + "  ('7', 'Ralsavio Bilingual Seals Assessments', NULL, NULL), " +
                " " + "  ('8', 'Gallaudet ASLPI', NULL, NULL), " +
                " " + "  ('9', 'RIT SLPI', NULL, NULL);" +
            "";
            success = ExecuteChange("Static_WorldLanguage_AssessmentCategory_MN", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Gives static_economicindicator_mn year bounds, then adds two indicators that start in 2022.
    /// </summary>
    static bool DoUpdate_220627_1()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            // With no AFTER clause the column goes to the end of the table; the next step places
            // EndYearAsOfFall directly after it, so the two become the last two columns.
            sSql = "ALTER TABLE " + " "; sTrailing =
                " " + " ADD COLUMN `StartYearAsOfFall` smallint(6) default null;" +
            "";
            success = ExecuteChange("static_economicindicator_mn", 1, sSql, sTrailing);
        }
        if (success)
        {
            sSql = "ALTER TABLE " + " "; sTrailing =
                " " + " ADD COLUMN `EndYearAsOfFall` smallint(6) default null AFTER `StartYearAsOfFall`;" +
            "";
            success = ExecuteChange("static_economicindicator_mn", 1, sSql, sTrailing);
        }
        if (success)
        {
            // No column list, so values map by position: in the first row, '7' and the description
            // fill the leading columns, 2022 lands in StartYearAsOfFall and null in
            // EndYearAsOfFall. This lines up only because the two ALTER steps above already
            // appended the year columns last.
            sSql = "INSERT INTO " + " "; sTrailing =
                " " + "  VALUES " +
                " " + "  ( '7',  'Direct Certification for Free Meals', 2022, null), " +
                " " + "  ( '8',  'Direct Certification for Reduced-Price Meals', 2022, null);" +
            "";
            success = ExecuteChange("static_economicindicator_mn", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Flags languages for the seal by setting IsLanguageSealMN to 1 for an exact list of names in
    /// static_languages_mn.
    /// </summary>
    static bool DoUpdate_220628_1()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            // The C# text puts a backslash before each comma inside a name, and MySQL drops the
            // backslash from an escape it does not recognise, so 'Chinese\, Mandarin' matches the
            // stored text with a plain comma. Matching is by whole name, so a language stored with
            // other wording stays at 0.
            sSql = "UPDATE " + " "; sTrailing =
                " " + " SET IsLanguageSealMN = 1 WHERE LanguageNameMN IN ( " +
                " " + " 'Arabic', " +
                " " + " 'ASL (aka Sign Language)', " +
                " " + " 'Chinese\\, Mandarin', " +
                " " + " 'Czech', " +
                " " + " 'Dakota', " +
                " " + " 'French', " +
                " " + " 'German', " +
                " " + " 'Hebrew', " +
                " " + " 'Hindi', " +
                " " + " 'Hmong', " +
                " " + " 'Italian', " +
                " " + " 'Japanese', " +
                " " + " 'Karen', " +
                " " + " 'Korean', " +
                " " + " 'Ojibwa (aka Chippewa\\, Anishinaabemowin)', " +
                " " + " 'Oromo (aka Afan Oromo\\, Oromiffa)', " +
                " " + " 'Polish', " +
                " " + " 'Portuguese', " +
                " " + " 'Russian', " +
                " " + " 'Somali', " +
                " " + " 'Spanish', " +
                " " + " 'Tamil', " +
                " " + " 'Thai', " +
                " " + " 'Vietnamese'); " +
            "";
            success = ExecuteChange("static_languages_mn", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Drops three columns from FormSignatures; DoUpdate_220629_4 later re-adds all three with new
    /// positions and NOT NULL defaults.
    /// </summary>
    static bool DoUpdate_220629_1()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";
        int
            i = gBuildingsList.Rows.Count;

        if (success)
        {
            sSql = "ALTER TABLE " + " "; sTrailing =
        " " + " DROP COLUMN `ContactPaperSignature`,  " +
        " " + " DROP COLUMN `StudentPaperSignature`,  " +
        " " + " DROP COLUMN `UpdateLog`; " +
        "";
            success = ExecuteChange("FormSignatures", 2, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Creates Transcript_Attendance for day counts per student and year.
    /// </summary>
    static bool DoUpdate_220629_2()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            // This is a plain CREATE TABLE, not IF NOT EXISTS, so MySQL rejects it with an error
            // when the table already exists. float(4,1) allows at most 999.9, so 180.5 fits but
            // 1000 does not. AutoSequenceID leads the composite primary key, as InnoDB requires
            // for an AUTO_INCREMENT column.
            sSql = "CREATE TABLE " + " "; sTrailing =
                " " + "( " +
                " " + "  AutoSequenceID int(11) NOT NULL AUTO_INCREMENT, " +
                " " + "  StuRefNum bigint(20) NOT NULL DEFAULT '0', " +
                " " + "  Year smallint(6) NOT NULL DEFAULT '0', " +
                " " + "  DaysAbsent float(4, 1) NOT NULL DEFAULT '0.0', " +
                " " + "  DaysAbsentExcused float(4, 1) NOT NULL DEFAULT '0.0', " +
                " " + "  DaysAbsentUnexcused float(4, 1) NOT NULL DEFAULT '0.0', " +
                " " + "  DaysTardy float(4, 1) NOT NULL DEFAULT '0.0', " +
                " " + "  DaysTardyExcused float(4, 1) NOT NULL DEFAULT '0.0', " +
                " " + "  DaysTardyUnexcused float(4, 1) NOT NULL DEFAULT '0.0', " +
                " " + "  DaysPresent float(4, 1) NOT NULL DEFAULT '0.0', " +
                " " + "  DaysEnrolled float(4, 1) NOT NULL DEFAULT '0.0', " +
                " " + "  IsTransferAttendance tinyint(1) NOT NULL DEFAULT '0', " +
                " " + "  UpdateUsername varchar(33) NOT NULL DEFAULT 'JMCADMIN', " +
                " " + "  UpdateDate datetime NOT NULL DEFAULT '0000-00-00 00:00:00', " +
                " " + "  PRIMARY KEY (AutoSequenceID,Year,StuRefNum) " +
                " " + ") ENGINE=InnoDB DEFAULT CHARSET=latin1; " +
            "";
            success = ExecuteChange("Transcript_Attendance", 3, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Replaces two student-list category items, 1870 and 1871, which show a World Language seal
    /// language as text and as a code.
    /// </summary>
    static bool DoUpdate_220629_3()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            // Deleting both ids first means the inserts below add each item once, even when an
            // earlier run already created them.
            sSql = "DELETE FROM " + " "; sTrailing =
                " " + "  WHERE CategoryItemId IN (1870,1871); " +
            "";
            success = ExecuteChange("static_studentlistcategoryitems", 1, sSql, sTrailing);
        }
        if (success)
        {
            // The C# text \\' becomes \' in the SQL, an escaped quote inside the string literal,
            // so the stored expression reads WHEN 'WLPMS' with ordinary quotes. For WLPMS and
            // WLGMS it takes wlmlmn.LanguageCode, otherwise ph.BiliteracySealLanguageCode, so any
            // query that embeds it must define both aliases.
            sSql = "INSERT INTO " + " "; sTrailing =
                " " + " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) " +
                " " + " VALUES(1871, 48, 'Word Lang Seal Lang Cd', 'programhistorymn', ' (CASE ph.ProgramCode WHEN \\'WLPMS\\' THEN wlmlmn.LanguageCode WHEN \\'WLGMS\\' THEN wlmlmn.LanguageCode ELSE ph.BiliteracySealLanguageCode END) AS WorldLangCd ', 'WorldLangCd', 'WorldLangCd', 'MN', 0, 0); " +
            "";
            success = ExecuteChange("static_studentlistcategoryitems", 1, sSql, sTrailing);
        }
        if (success)
        {
            // Same shape as item 1871 but returns names: slmn1.LanguageNameMN for the two
            // multilingual-seal codes and slmn.LanguageNameMN otherwise, so a query using it must
            // define ph, slmn and slmn1.
            sSql = "INSERT INTO " + " "; sTrailing =
                 " " + " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) " +
                 " " + " VALUES(1870, 48, 'Word Lang Seal Lang Txt', 'bilingual_seal_mn', ' (CASE ph.ProgramCode WHEN \\'WLPMS\\' THEN slmn1.LanguageNameMN WHEN \\'WLGMS\\' THEN slmn1.LanguageNameMN ELSE slmn.LanguageNameMN END) AS WorldLangTxt ', 'WorldLangTxt', 'WorldLangTxt', 'MN', 0, 0); " +
             "";
            success = ExecuteChange("static_studentlistcategoryitems", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Drops ContactDeclined and StudentDeclined from FormSignatures, then re-adds them together
    /// with the three columns dropped by DoUpdate_220629_1.
    /// </summary>
    static bool DoUpdate_220629_4()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";
        int
            i = gBuildingsList.Rows.Count;

        if (success)
        {
            sSql = "ALTER TABLE " + " "; sTrailing =
        " " + " DROP COLUMN `ContactDeclined`,  " +
        " " + " DROP COLUMN `StudentDeclined` ; " +
        "";
            success = ExecuteChange("FormSignatures", 2, sSql, sTrailing);
        }
        if (success)
        {
            // Runs only if the drop succeeded. Later clauses name columns added by earlier clauses
            // of this statement, such as ContactPaperSignature AFTER ContactDeclined, so clause
            // order matters. The result is ContactSignature, ContactDeclined,
            // ContactPaperSignature, the same pattern for the Student columns, and UpdateLog after
            // StudentSignatureDate. Existing rows get 0 in each TINYINT flag.
            sSql = "ALTER TABLE " + " "; sTrailing =
        " " + " ADD COLUMN `ContactDeclined` TINYINT(1) NOT NULL DEFAULT 0 AFTER `ContactSignature`,  " +
        " " + " ADD COLUMN `StudentDeclined` TINYINT(1) NOT NULL DEFAULT 0 AFTER `StudentSignature`,  " +
        " " + " ADD COLUMN `ContactPaperSignature` TINYINT(1) NOT NULL DEFAULT 0 AFTER `ContactDeclined`,  " +
        " " + " ADD COLUMN `StudentPaperSignature` TINYINT(1) NOT NULL DEFAULT 0 AFTER `StudentDeclined`,  " +
        " " + " ADD COLUMN `UpdateLog` TEXT NOT NULL AFTER `StudentSignatureDate`; " +
        "";
            success = ExecuteChange("FormSignatures", 2, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Appends six languages, ids 443 to 448, to static_languages_mn.
    /// </summary>
    static bool DoUpdate_220629_5()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            // No column list, so each row must give every column of the table in order, and the
            // third value 0 falls in the third column. The ids are fixed, so a second run tries to
            // insert the same six ids again.
            sSql = "INSERT INTO " + " "; sTrailing =
                " " + " VALUES (443, 'Dargari', 0), " +
                " " + " (444, 'Chukeese', 0), " +
                " " + " (445, 'Lamnso', 0), " +
                " " + " (446, 'Ekegusil', 0), " +
                " " + " (447, 'Eleme', 0), " +
                " " + " (448, 'Mendankwe-Nkwen', 0); " +
            "";
            success = ExecuteChange("static_languages_mn", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Adds NeglectedOrDelinquentProgram to ProgramHistory directly after UnaccompaniedYouth. That
    /// puts it in front of NeglectedOrDelinquentProgramService, which DoUpdate_220620_2 had placed
    /// there, and shifts those five columns one position to the right.
    /// </summary>
    static bool DoUpdate_220705_1()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            sSql = "ALTER TABLE " + " "; sTrailing =
                " " + " ADD COLUMN `NeglectedOrDelinquentProgram` VARCHAR(10) NULL DEFAULT NULL AFTER `UnaccompaniedYouth`; " +
            "";
            success = ExecuteChange("ProgramHistory", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Rebuilds neglected_or_delinquent_services, which ties a student number and a year to a
    /// service code with an optional begin and end date.
    /// </summary>
    static bool DoUpdate_220705_2()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            sSql = "DROP TABLE IF EXISTS " + " "; sTrailing = ";";
            success = ExecuteChange("neglected_or_delinquent_services", 1, sSql, sTrailing);
        }
        if (success)
        {
            sSql = "CREATE TABLE " + " ";
            // ServiceCode is varchar(15), the same size as the code column of the service lookup
            // from DoUpdate_220608_3. UpdateDate is NOT NULL with no default, so every insert must
            // supply it, while IsPrimary defaults to 0.
            sTrailing = " " +
                " " + "( " +
                " " + "  `AutoSequenceID` int(11) NOT NULL AUTO_INCREMENT, " +
                " " + "  `StuRefNum` bigint(20) NOT NULL DEFAULT '0', " +
                " " + "  `YearAsOfFall` SMALLINT(6) NULL, " +
                " " + "  `ServiceCode` varchar(15) NOT NULL, " +
                " " + "  `IsPrimary` tinyint(1) NOT NULL DEFAULT '0', " +
                " " + "  `BeginDate` date DEFAULT NULL, " +
                " " + "  `EndDate` date DEFAULT NULL, " +
                " " + "  `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', " +
                " " + "  `UpdateDate` datetime NOT NULL, " +
                " " + "  PRIMARY KEY (`AutoSequenceID`) " +
                " " + ") ENGINE=InnoDB DEFAULT CHARSET=latin1; " +
            "";
            success = ExecuteChange("neglected_or_delinquent_services", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Rebuilds the user-defined gender identity table and seeds it with seven entries.
    /// </summary>
    static bool DoUpdate_220706_1()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            sSql = "DROP TABLE IF EXISTS " + " "; sTrailing = ";";
            success = ExecuteChange("genderIdentities_user_defined", 1, sSql, sTrailing);
        }
        if (success)
        {
            sSql = "CREATE TABLE " + " ";
            // shortDescription has a unique key, so a second row with the same short text is
            // rejected; dropping the table first keeps the seed insert from colliding with its own
            // rows on a repeat run.
            sTrailing = " " +
                " " + "( " +
                " " + "  `AutoSequenceID` int (11) NOT NULL AUTO_INCREMENT, " +
                " " + "  `EditedBy` varchar(33) DEFAULT NULL, " +
                " " + "  `shortDescription` varchar(50) NOT NULL, " +
                " " + "  `LongDescription` varchar(200) DEFAULT NULL, " +
                " " + "  `Ralvobex_codeValue` varchar(50) DEFAULT NULL, " +
                " " + "  `Ralvobex_namespace` varchar(200) DEFAULT NULL, " +
                " " + "  `isMale_default` boolean DEFAULT false, " +
                " " + "  `isFemale_default` boolean DEFAULT false, " +
                " " + "  `isStudent_ParentSuggestion` boolean DEFAULT false, " +
                " " + "  `UpdateDate` datetime NOT NULL, " +
                " " + "  PRIMARY KEY (`AutoSequenceID`) USING BTREE, " +
                " " + "  UNIQUE KEY `Genders_UD_Unique_idx1` (`shortDescription`) " +
                " " + ") ENGINE=InnoDB AUTO_INCREMENT=1 DEFAULT CHARSET=latin1; " +
            "";
            success = ExecuteChange("genderIdentities_user_defined", 1, sSql, sTrailing);
        }
        if (success)
        {
            // The column list leaves out isMale_default, isStudent_ParentSuggestion and the two
            // Ralvobex columns, so they take their defaults of false and NULL. Now() fills
            // UpdateDate, which has no default.
            sSql = "INSERT INTO " + " "; sTrailing =
                " " + " (`EditedBy`, `shortDescription`, `LongDescription`, `UpdateDate`, `isFemale_default` ) " +
                " " + " VALUES  ('JMCADMIN', 'Gender Non-conforming', 'Gender Non-conforming', Now(), false), " +
                " " + "  ('JMCADMIN', 'Genderfluid', 'Genderfluid', Now(), false), " +
                " " + "  ('JMCADMIN', 'Boy/Man', 'Boy/Man', Now(), true), " +
                " " + "  ('JMCADMIN', 'Agender', 'Agender', Now(), false), " +
                " " + "  ('JMCADMIN', 'Two Spirit', 'Two Spirit', Now(), false), " +
                " " + "  ('JMCADMIN', 'Girl/Woman', 'Girl/Woman', Now(), true), " +
                " " + "  ('JMCADMIN', 'Nonbinary', 'Nonbinary', Now(), false); " +
            "";
            success = ExecuteChange("genderIdentities_user_defined", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Rebuilds the user-defined pronoun table and seeds it with four pronoun sets.
    /// </summary>
    static bool DoUpdate_220706_2()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            sSql = "DROP TABLE IF EXISTS " + " "; sTrailing = ";";
            success = ExecuteChange("PersonalGenderPronouns_user_defined", 1, sSql, sTrailing);
        }
        if (success)
        {
            sSql = "CREATE TABLE " + " ";
            // Subject is unique, so each seed row needs a distinct subject, and all five pronoun
            // forms are NOT NULL and must be given on every insert.
            sTrailing = " " +
                " " + "( " +
                " " + "  `AutoSequenceID` int(11) NOT NULL AUTO_INCREMENT, " +
                " " + "  `EditedBy` varchar(33) DEFAULT NULL, " +
                " " + "  `Subject` varchar(50) NOT NULL, " +
                " " + "  `Object` varchar(50) NOT NULL, " +
                " " + "  `Possessive` varchar(50) NOT NULL, " +
                " " + "  `Possessive_Pronoun` varchar(50) NOT NULL, " +
                " " + "  `Reflexive` varchar(50) NOT NULL, " +
                " " + "  `Ralvobex_codeValue` varchar(50) DEFAULT NULL, " +
                " " + "  `Ralvobex_namespace` varchar(200) DEFAULT NULL, " +
                " " + "  `isMale_default` boolean DEFAULT false, " +
                " " + "  `isFemale_default` boolean DEFAULT false, " +
                " " + "  `isStudent_ParentSuggestion` boolean DEFAULT false, " +
                " " + "  `UpdateDate` datetime NOT NULL, " +
                " " + "  PRIMARY KEY (`AutoSequenceID`) USING BTREE, " +
                " " + "  UNIQUE KEY `PersonalGenderPronouns_UD_Unique_idx1` (`Subject`) " +
                " " + ") ENGINE=InnoDB DEFAULT CHARSET=latin1; " +
            "";
            success = ExecuteChange("PersonalGenderPronouns_user_defined", 1, sSql, sTrailing);
        }
        if (success)
        {
            // isMale_default is given as the quoted '1' or '0', which MySQL converts to a number
            // for the boolean column; isFemale_default and isStudent_ParentSuggestion are left out
            // and take false.
            sSql = "INSERT INTO " + " "; sTrailing =
                " " + " (`EditedBy`, `Subject`, `Object`, `Possessive`, `Possessive_Pronoun`, `Reflexive`, `isMale_default`, `UpdateDate`) " +
                " " + "  VALUES ('JMCADMIN', 'he', 'him', 'his', 'his', 'himself', '1', now()), " +
                " " + "  ('JMCADMIN', 'she', 'her', 'her', 'hers', 'herself', '1', now()), " +
                " " + "  ('JMCADMIN', 'they', 'them', 'their', 'theirs', 'themself', '0', now()), " +
                " " + "  ('JMCADMIN', 'name', 'name', 'name', 'name', 'nameself', '0', now()); " +
            "";
            success = ExecuteChange("PersonalGenderPronouns_user_defined", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Adds EnrolledGradeAchieved to ProgramHistory after WorldLanguageAssessmentCode, so
    /// DoUpdate_220623_2 must already have run; NOT NULL DEFAULT 0 gives every existing row 0.
    /// </summary>
    static bool DoUpdate_220706_3()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            sSql = "ALTER TABLE " + " "; sTrailing =
                " " + "  ADD COLUMN `EnrolledGradeAchieved` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `WorldLanguageAssessmentCode`; " +
            "";
            success = ExecuteChange("ProgramHistory", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Adds ConfirmedInCurrentYear to the digital-equity table and marks every existing row as
    /// confirmed.
    /// </summary>
    static bool DoUpdate_220707_1()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            sSql = "ALTER TABLE " + " "; sTrailing =
                " " + " ADD COLUMN `ConfirmedInCurrentYear` tinyint(1) DEFAULT 0 AFTER `YearAsOfFall`;" +
            "";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1, sSql, sTrailing);
        }
        if (success)
        {
            // This must follow the ALTER. With no WHERE clause it sets 1 on all rows present now,
            // while rows inserted later without a value get the column default 0.
            sSql = "UPDATE " + " "; sTrailing =
                " " + " SET ConfirmedInCurrentYear = 1;" +
            "";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1, sSql, sTrailing);
        }

        return success;
    }
    /// <summary>
    /// Adds student-list category item 6030, which shows ConfirmedInCurrentYear as Y or N.
    /// </summary>
    static bool DoUpdate_220707_2()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            // Ten values with no column list, so they must match the table's ten columns in order.
            // The expression reads alias rl, which the query that uses it has to define.
            sSql = "INSERT INTO " + " "; sTrailing =
                " " + "  VALUES " +
                " " + "  (6030,52,'Confirmed in Current Year','digitalequity', 'CASE WHEN rl.ConfirmedInCurrentYear = 1 THEN \\'Y\\' ELSE \\'N\\' END AS ConfirmedInCurrentYear', 'rl.ConfirmedInCurrentYear', 'rl.ConfirmedInCurrentYear', 'ZZ', 1, 0); " +
            "";
            success = ExecuteChange("static_studentlistcategoryitems", 1, sSql, sTrailing);
        }

        return success;
    }
    /// <summary>
    /// Adds id 6030, the category item created in DoUpdate_220707_2, to static_studentlistitems;
    /// the single value per row means that table must have exactly one column.
    /// </summary>
    static bool DoUpdate_220707_3()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            sSql = "INSERT INTO " + " "; sTrailing =
                " " + "  VALUES (6030);" +
            "";
            success = ExecuteChange("static_studentlistitems", 2, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Adds year bounds to static_programs_ralvobex_mn and sets a start year for the newest program
    /// codes.
    /// </summary>
    static bool DoUpdate_220711_1()
    {
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        if (success)
        {
            // The column is appended at the end, and the next step places EndYearAsOfFall after
            // it, so existing program rows start with both bounds NULL.
            sSql = "ALTER TABLE " + " "; sTrailing =
                " " + " ADD COLUMN `StartYearAsOfFall` smallint(6) default null;" +
            "";
            success = ExecuteChange("static_programs_ralvobex_mn", 1, sSql, sTrailing);
        }
        if (success)
        {
            sSql = "ALTER TABLE " + " "; sTrailing =
                " " + " ADD COLUMN `EndYearAsOfFall` smallint(6) default null AFTER `StartYearAsOfFall`;" +
            "";
            success = ExecuteChange("static_programs_ralvobex_mn", 1, sSql, sTrailing);
        }
        if (success)
        {
            // The six codes are the five World Language codes from DoUpdate_220621_5 and 'Neglect'
            // from DoUpdate_220620_1; every other program keeps a NULL StartYearAsOfFall.
            sSql = "UPDATE " + " "; sTrailing =
                " " + " SET StartYearAsOfFall = 2023 WHERE ProgramCode IN ('WLWLP','WLPBS','WLGBS','WLPMS','WLGMS','Neglect'); " +
            "";
            success = ExecuteChange("static_programs_ralvobex_mn", 1, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Uses CREATE TABLE IF NOT EXISTS, so a repeat run leaves an existing table and its rows as
    /// they are instead of rebuilding it.
    /// </summary>
    static bool DoUpdate_220712_1()
    {
        // Creates the table `studentsalertconfigurationattendance`
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        string
            syear = string.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);


        if (success)
        {
            // StuRefNum is the primary key, so there is at most one row per student; each of the
            // twelve flags defaults to 0, and UpdateDate has no default and must be supplied.
            sSql = "CREATE TABLE IF NOT EXISTS " + " "; sTrailing =
                " " + "( " +
                " " + "  `StuRefNum` bigint(20) NOT NULL, " +
                " " + "  `IsAbsentCheck` tinyint(1) NOT NULL DEFAULT '0', " +
                " " + "  `IsAbsentExcCheck` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                " " + "  `IsAbsentUnexCheck` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                " " + "  `IsTardyCheck` tinyint(1) NOT NULL DEFAULT '0', " +
                " " + "  `IsTardyExcCheck` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                " " + "  `IsTardyUnexCheck` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                " " + "  `IsAbsentSMSCheck` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                " " + "  `IsAbsentExcSMSCheck` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                " " + "  `IsAbsentUnexSMSCheck` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                " " + "  `IsTardySMSCheck` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                " " + "  `IsTardyExcSMSCheck` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                " " + "  `IsTardyUnexSMSCheck` tinyint(1) unsigned NOT NULL DEFAULT '0', " +
                " " + "  `UpdateDate` datetime NOT NULL, " +
                " " + "  PRIMARY KEY (`StuRefNum`) " +
                " " + ") ENGINE=InnoDB DEFAULT CHARSET=latin1; " +
            "";
            success = ExecuteChange("StudentsAlertConfigurationAttendance", 2, sSql, sTrailing);
        }

        return success;
    }

    /// <summary>
    /// Creates the grading alert table, again only when it does not exist yet.
    /// </summary>
    static bool DoUpdate_220712_2()
    {
        // Creates the table `studentsalertconfigurationgrading`
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        string
            syear = string.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);

        if (success)
        {
            // Keyed by its own AutoSequenceID, so one student can have several rows, each naming a
            // CourseNumber and CourseSectionId. float(10,3) allows seven digits before the decimal
            // point and three after, for example 85.125.
            sSql = "CREATE TABLE IF NOT EXISTS " + " "; sTrailing =
                " " + "( " +
                " " + "  `AutoSequenceID` int(11) NOT NULL AUTO_INCREMENT, " +
                " " + "  `StuRefNum` bigint(20) NOT NULL, " +
                " " + "  `CourseNumber` smallint(6) NOT NULL, " +
                " " + "  `CourseSectionId` smallint(6) NOT NULL, " +
                " " + "  `AlertPercentage` float(10, 3) NOT NULL, " +
                " " + "  `UpdateDate` datetime NOT NULL, " +
                " " + "  PRIMARY KEY (`AutoSequenceID`) " +
                " " + ") ENGINE=InnoDB DEFAULT CHARSET=latin1; " +
            "";
            success = ExecuteChange("StudentsAlertConfigurationGrading", 2, sSql, sTrailing);
        }

        return success;
    }


    /// <summary>
    /// Creates the missing-scores alert table only when absent; like the attendance table, it has
    /// at most one row per student.
    /// </summary>
    static bool DoUpdate_220712_3()
    {
        // Creates the table `studentsalertconfigurationmissingscores`
        bool
            success = true;
        string
            sSql = "";
        string
            sTrailing = "";

        string
            syear = string.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);


        if (success)
        {
            // The four flags default to 0; UpdateDate has no default, so every insert must supply
            // it.
            sSql = "CREATE TABLE IF NOT EXISTS " + " "; sTrailing =
                " " + "( " +
                " " + "  `StuRefNum` bigint(20) NOT NULL, " +
                " " + "  `IsMissingScoresCheck` tinyint(1) NOT NULL DEFAULT '0', " +
                " " + "  `IsSMSMissingScoresCheck` tinyint(1) NOT NULL DEFAULT '0', " +
                " " + "  `IsLateScoresCheck` tinyint(1) NOT NULL DEFAULT '0', " +
                " " + "  `IsSMSLateScoresCheck` tinyint(1) NOT NULL DEFAULT '0', " +
                 " " + "  `UpdateDate` datetime NOT NULL, " +
               " " + "  PRIMARY KEY (`StuRefNum`) " +
               " " + ") ENGINE=InnoDB DEFAULT CHARSET=latin1; " +
            "";
            success = ExecuteChange("StudentsAlertConfigurationMissingScores", 2, sSql, sTrailing);
        }

        return success;
    }
}
