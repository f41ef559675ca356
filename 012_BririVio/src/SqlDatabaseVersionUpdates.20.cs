/*
 * Defines a batch of dated schema and data updates for a MySQL database, each a private static
 * method that returns true on success. Most of them build SQL as two fragments placed around a
 * table name and pass the name, the fragments and an integer to ExecuteChange. Steps run one after
 * another and stop at the first failure. Shared class state drives some steps: gYearToApply gates
 * year-dependent renumbering and forms view suffixes, and gMyConnection is used to read the latest
 * year and the specs that decide whether "NE"-only remaps run. Some updates rely on codes seeded
 * by others, such as 'Laptop' and 'Sometimes'.
 */
using MySql.Data.MySqlClient;
using System.Collections.Generic;

public partial class SqlDatabaseVersionUpdates
{





	/// <summary>
	/// Rebuilds the modality-of-learning program table from scratch and seeds two 2021 programs,
	/// returning false as soon as any of its four statements fails.
	/// </summary>
	private static bool DoUpdate_210802_3()
	{
		// lSuccess chains the steps: each block runs only while every earlier ExecuteChange
		// returned true, so one failure skips all later statements and becomes the return value.
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        if (lSuccess)
        {
            // Part0 ends and Part1 begins where the table name goes, so this yields a DROP TABLE
            // IF EXISTS for the named table. The drop lets the whole method run again without
            // failing on an existing table.
            lSQLCommandPart0 = "DROP TABLE IF EXISTS ";
            lSQLCommandPart1 = ";";
            lSuccess = ExecuteChange("ralvobex_modality_of_learning_program_defs", 1, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "CREATE TABLE  ";
            // Rows are unique per (program_number, YearAsOfFall), and two more unique keys stop
            // two programs in one year from sharing a name or the same modality type, time and
            // time type.
            lSQLCommandPart1 = " ( `program_number` smallint(6) NOT NULL," +
                 " `program_name` varchar(50) NOT NULL DEFAULT 'Full-time In-person'," +
                 " `modality_type` varchar(45) NOT NULL DEFAULT 'In Person'," +
                 " `modality_time` decimal(5, 2) NOT NULL DEFAULT '1.00'," +
                 " `modality_time_type` varchar(45) NOT NULL DEFAULT 'Percent'," +
                 " `YearAsOfFall` smallint(6) NOT NULL," +
                 " `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN'," +
                 " `UpdateDate` datetime DEFAULT NULL," +
                 " PRIMARY KEY (`program_number`,`YearAsOfFall`)," +
                 " UNIQUE KEY `program_name_UNIQUE` (`program_name`,`YearAsOfFall`)," +
                 " UNIQUE KEY `program_spec_UNIQUE` (`modality_type`,`modality_time`,`modality_time_type`,`YearAsOfFall`));";
            lSuccess = ExecuteChange("ralvobex_modality_of_learning_program_defs", 1, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "INSERT INTO ";
            // Only the key columns and UpdateDate are given, so program 1 takes every column
            // default: name 'Full-time In-person', type 'In Person', time 1.00, time type
            // 'Percent'.
            lSQLCommandPart1 = " (`program_number`, `YearAsOfFall`, `UpdateDate`) VALUES ('1', '2021', now());";
            lSuccess = ExecuteChange("ralvobex_modality_of_learning_program_defs", 1, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "INSERT INTO ";
            // modality_time_type is left at 'Percent', so the modality time of 0.00 is what keeps
            // this row apart from program 1 under program_spec_UNIQUE: ('In
            // Person',0.00,'Percent',2021) against ('In Person',1.00,'Percent',2021).
            lSQLCommandPart1 = " (`program_number`, `program_name`, `modality_type`, `modality_time`, `YearAsOfFall`, `UpdateDate`) VALUES ('2', 'Full-time Remote', 'In Person', 0.00, '2021', now());";
            lSuccess = ExecuteChange("ralvobex_modality_of_learning_program_defs", 1, lSQLCommandPart0, lSQLCommandPart1);

        }

        //// done
        return lSuccess;

    }

    /// <summary>
    /// Drops, recreates and seeds the internet-access-type lookup table, with Code as primary key
    /// and a Descriptor and a Description per row.
    /// </summary>
    private static bool DoUpdate_210803_1()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        if (lSuccess)
        {
            lSQLCommandPart0 = "DROP TABLE IF EXISTS ";
            lSQLCommandPart1 = ";";
            lSuccess = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex_NE, 1, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "CREATE TABLE ";
            // Code is limited to 10 characters and is the primary key, so every seeded code must
            // be unique and at most 10 long.
            lSQLCommandPart1 = " ( `Code` varchar(10) NOT NULL," +
                " `Descriptor` varchar(50) NOT NULL," +
                " `Description` varchar(50) NOT NULL," +
                " PRIMARY KEY (`Code`)" +
                " ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            lSuccess = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex_NE, 1, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "INSERT INTO ";
            // No column list is given, so each tuple maps by position to Code, Descriptor,
            // Description. The empty-string code is the 'Not Specified' row.
            lSQLCommandPart1 = " VALUES " +
                " ('','Not Specified','Not Specified')," +
                " ('RBB','Residential Broadband','Residential Broadband')," +
                " ('Cell','Cellular Network','Cellular Network')," +
                " ('HotSpot','Hot Spot','Hot Spot')," +
                " ('WiFi','Community Provided Wi-Fi','Community Provided Wi-Fi')," +
                " ('Sat','Satellite','Satellite')," +
                " ('DialUp','Dial-up','Dial-up')," +
                " ('Other','Other','Other')," +
                " ('None','None','None')," +
                " ('Unknown','Unknown','Unknown');";
            lSuccess = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex_NE, 1, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}
	/// <summary>
	/// Drops, recreates and seeds the digital-device lookup table with a code and a description per
	/// row.
	/// </summary>
	private static bool DoUpdate_210803_2()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        if (lSuccess)
        {
            lSQLCommandPart0 = "DROP TABLE IF EXISTS ";
            lSQLCommandPart1 = ";";
            lSuccess = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex_NE, 1, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "CREATE TABLE ";
            lSQLCommandPart1 = " ( `Code` varchar(10) NOT NULL," +
                " `Description` varchar(50) NOT NULL," +
                " PRIMARY KEY (`Code`)" +
                " ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            lSuccess = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex_NE, 1, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "INSERT INTO ";
            // Values are positional (Code, Description). 'Laptop' is the code that
            // DoUpdate_210803_3 remaps old device values to.
            lSQLCommandPart1 = " VALUES" +
                " ('','Not Specified')," +
                " ('Desktop','Desktop Computer')," +
                " ('Laptop','Laptop Computer')," +
                " ('Tablet','Tablet')," +
                " ('CB','Chromebook')," +
                " ('SmPh','SmartPhone')," +
                " ('None','None')," +
                " ('Other','Other');";
            lSuccess = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex_NE, 1, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}

	/// <summary>
	/// For an "NE" database only, rewrites the stored device code 'DskLapComp' to 'Laptop' in the
	/// digital-equity table. For any other state it changes nothing and returns true.
	/// </summary>
	private static bool DoUpdate_210803_3()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        //get up to date specs information to determine if we're nebraska or not
        //use specs for the year that we have the update programmed for if the update year is older than what is in the yeardefs table
        short lYearHighestInYeardefs = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);

        // GetLatestYearInDatabase returning 0 is treated as no year found, and 2020 is used for
        // the specs lookup instead.
        if (lYearHighestInYeardefs == 0)
            lYearHighestInYeardefs = 2020;

        short lNuggetRevisionNum = 0;
        // The out parameter lNuggetRevisionNum is filled by the call but not read here; only the
        // returned specs array is used.
        Lic_Specs_thread_safe.SchoolSpecsData[] lLicSpecs_Specific = Lic_Specs_thread_safe.GetNuggetSpecs(lYearHighestInYeardefs, out lNuggetRevisionNum, gMyConnection);

        // Only the first specs entry is checked. Its lic_State must equal "NE" exactly, with the
        // same case, for the update to run.
        if (lLicSpecs_Specific[0].lic_State == "NE")
        {
            if (lSuccess)
            {
                lSQLCommandPart0 = "UPDATE ";
                // Every row holding 'DskLapComp' is set to 'Laptop', so a rerun finds no rows left
                // to match and changes nothing more.
                lSQLCommandPart1 = " SET DigitalDevice = 'Laptop' WHERE DigitalDevice = 'DskLapComp';";
                lSuccess = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1, lSQLCommandPart0, lSQLCommandPart1);

            }
        }

        //// done
        return lSuccess;

    }
	/// <summary>
	/// Drops, recreates and seeds the internet-performance lookup table with four codes, including
	/// the empty 'Not Specified' code.
	/// </summary>
	private static bool DoUpdate_210803_4()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        if (lSuccess)
        {
            lSQLCommandPart0 = "DROP TABLE IF EXISTS ";
            lSQLCommandPart1 = ";";
            lSuccess = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex_NE, 1, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "CREATE TABLE ";
            lSQLCommandPart1 = " ( `Code` varchar(10) NOT NULL," +
                " `Description` varchar(50) NOT NULL," +
                " PRIMARY KEY (`Code`)" +
                " ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            lSuccess = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex_NE, 1, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "INSERT INTO ";
            // 'Sometimes' is the code that DoUpdate_210803_5 remaps the old 'YesNC' value to, so
            // the two updates must stay consistent.
            lSQLCommandPart1 = " VALUES" +
                " ('','Not Specified')," +
                " ('Yes','Yes')," +
                " ('Sometimes','Sometimes')," +
                " ('No','No');";
            lSuccess = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex_NE, 1, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}
	/// <summary>
	/// Works like DoUpdate_210803_3: it reads the latest year, falling back to 2020, loads the
	/// specs and, only when the first entry's state is "NE", rewrites a legacy value in the
	/// digital-equity table.
	/// </summary>
	private static bool DoUpdate_210803_5()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        //get up to date specs information to determine if we're nebraska or not
        //use specs for the year that we have the update programmed for if the update year is older than what is in the yeardefs table
        short lYearHighestInYeardefs = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);

        if (lYearHighestInYeardefs == 0)
            lYearHighestInYeardefs = 2020;

        short lNuggetRevisionNum = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] lLicSpecs_Specific = Lic_Specs_thread_safe.GetNuggetSpecs(lYearHighestInYeardefs, out lNuggetRevisionNum, gMyConnection);

        if (lLicSpecs_Specific[0].lic_State == "NE")
        {
            if (lSuccess)
            {
                lSQLCommandPart0 = "UPDATE ";
                // Rows with InternetPerformance 'YesNC' become 'Sometimes'. Other values,
                // including '', are left as they are.
                lSQLCommandPart1 = " SET InternetPerformance = 'Sometimes' WHERE InternetPerformance = 'YesNC';";
                lSuccess = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1, lSQLCommandPart0, lSQLCommandPart1);

            }
        }

		//// done
		return lSuccess;

	}

	/// <summary>
	/// Redefines ConflictString in schedulingaidmatrix as TEXT NOT NULL, keeping the same column
	/// name through CHANGE COLUMN.
	/// </summary>
	private static bool DoUpdate_210803_6()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        if (lSuccess)
        {
            lSQLCommandPart0 = "ALTER TABLE ";
            lSQLCommandPart1 = " CHANGE COLUMN `ConflictString` `ConflictString` TEXT NOT NULL;";
            lSuccess = ExecuteChange("schedulingaidmatrix", 4, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}
	/// <summary>
	/// Adds a CourseNumDisplay column of up to 11 characters right after CourseNumber. It defaults
	/// to '' so existing rows get a value without a separate update.
	/// </summary>
	private static bool DoUpdate_210803_7()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        //though this table never has stored prior-year data, this update is to ensure that the algorithm can place even very old courses in here for potential-placement-numbers.

        if (lSuccess)
        {
            lSQLCommandPart0 = "ALTER TABLE ";
            lSQLCommandPart1 = " ADD COLUMN `CourseNumDisplay` VARCHAR(11) NOT NULL DEFAULT '' AFTER `CourseNumber`;";
            lSuccess = ExecuteChange("schedulingaidworkarea", 4, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}

	/// <summary>
	/// For databases whose gYearToApply is 2021 or later, shifts the leading digits of some
	/// SIF_RefIds primary keys by 999. Earlier years are skipped and return true.
	/// </summary>
	private static bool DoUpdate_210804_1()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        // For a year before 2021 neither UPDATE runs, and lSuccess keeps its initial true.
        if(lSuccess && gYearToApply >= 2021)
        {

            if (lSuccess)
            {
                lSQLCommandPart0 = "UPDATE ";
                // For ObjectType 7 the leading part is every digit but the last two. Adding 99900
                // raises that part by 999 and keeps the last two digits. Example: 12345 has
                // leading part 123, which is at most 599, so it becomes 112245 with leading part
                // 1122.
                lSQLCommandPart1 = " SET PrimaryKey = PrimaryKey + 99900 WHERE ObjectType IN (7) AND SUBSTR(CONVERT(PrimaryKey, CHAR), 1, LENGTH(CONVERT(PrimaryKey, CHAR)) - 2) <= 599;";
                lSuccess = ExecuteChange("SIF_RefIds", 2, lSQLCommandPart0, lSQLCommandPart1);

            }
            if (lSuccess)
            {
                lSQLCommandPart0 = "UPDATE ";
                // For ObjectTypes 8, 9 and 18 the last three digits are dropped instead, so 999000
                // is used. Example: 450123 has leading part 450, which is at most 599, and becomes
                // 1449123. Shifted keys have leading parts of at least 999, so they fail the 599
                // test on a rerun.
                lSQLCommandPart1 = " SET PrimaryKey = PrimaryKey + 999000 WHERE ObjectType IN (8,9,18) AND SUBSTR(CONVERT(PrimaryKey, CHAR), 1, LENGTH(CONVERT(PrimaryKey, CHAR)) - 3) <= 599;";
                lSuccess = ExecuteChange("SIF_RefIds", 2, lSQLCommandPart0, lSQLCommandPart1);

            }

        }

		//// done
		return lSuccess;

	}

	/// <summary>
	/// Renumbers transcript course numbers below 600 for years 2022 and later by adding 999, then
	/// derives UserCourseID from the new numbers. The order of the three statements matters.
	/// </summary>
	private static bool DoUpdate_210805_1()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        if (lSuccess)
        {
            lSQLCommandPart0 = "UPDATE ";
            // Example: coursenum 45 in year 2022 becomes 1044. For non-negative numbers the result
            // is at least 999, so the < 600 filter stops a second run from shifting the same row
            // again.
            lSQLCommandPart1 = " set coursenum = coursenum + 999 where coursenum < 600 and year >= 2022;";
            lSuccess = ExecuteChange("Transcript_Students", 3, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "UPDATE ";
            // Transcript_Courses gets the same +999 shift as Transcript_Students, so course
            // numbers in the two tables still match after the update.
            lSQLCommandPart1 = " set coursenum = coursenum + 999 where coursenum < 600 and year >= 2022;";
            lSuccess = ExecuteChange("Transcript_Courses", 3, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "UPDATE ";
            // This runs after the shift, so it reads the new course numbers: 45 becomes 1044 and
            // then UserCourseID 6444. It covers every 2022+ row, not only the renumbered ones.
            lSQLCommandPart1 = " set UserCourseID = coursenum + 5400 where year >= 2022;";
            lSuccess = ExecuteChange("Transcript_Courses", 3, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}
	/// <summary>
	/// For databases of 2021 or later, adds 999 to coursenum in the student and contact fee
	/// transaction tables.
	/// </summary>
	private static bool DoUpdate_210805_2()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        //+999 for coursenum in fee transactions in databases 2021 or higher
        if (lSuccess && gYearToApply >= 2021)
        {

            if (lSuccess)
            {
                lSQLCommandPart0 = "UPDATE ";
                // No WHERE clause limits the rows, so every row in StudentFeeTransactions gains
                // 999 each time this statement runs.
                lSQLCommandPart1 = " set coursenum = coursenum + 999;";
                lSuccess = ExecuteChange("StudentFeeTransactions", 2, lSQLCommandPart0, lSQLCommandPart1);

            }
            if (lSuccess)
            {
                lSQLCommandPart0 = "UPDATE ";
                lSQLCommandPart1 = " set coursenum = coursenum + 999;";
                // Applies the same unconditional +999 to ContactFeeTransactions. If it fails, the
                // student table has already been changed by the step above.
                lSuccess = ExecuteChange("ContactFeeTransactions", 2, lSQLCommandPart0, lSQLCommandPart1);

            }

        }

		//// done
		return lSuccess;

	}
	/// <summary>
	/// Adds one 'LM' program row to static_programs_ralvobex_ne for 2021.
	/// </summary>
	private static bool DoUpdate_210810_1()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        //new eded to capture student modality rates
        if (lSuccess)
        {
            lSQLCommandPart0 = "INSERT INTO ";
            // No column list is given, so the five values must match that table's column count and
            // order. The last column is set to null.
            lSQLCommandPart1 = " VALUES " +
                 " ('LM', 'Learning Modality', 'Learning Modality', 2021, null);";
            lSuccess = ExecuteChange("static_programs_ralvobex_ne", 1, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}

	/// <summary>
	/// Adds the registration columns to IncomingNewStudents in a single ALTER, so either all six
	/// are added or the statement fails as one.
	/// </summary>
	private static bool DoUpdate_210811_1()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        //new fields in the database that are on the student registration page. all static data to be asked of student & parent 
        //HomeLanguage, PreviousSchoolName, PreviousSchoolCity, PreviousSchoolState, PreviousSchoolWebSite, IsIEP504
        if (lSuccess)
        {
            lSQLCommandPart0 = "ALTER TABLE ";
            // Each AFTER names the column added just before it, which places the six columns in
            // the listed order right after DateOfBirth. Existing rows get 'English', NULL for the
            // text columns, or 0 for IsIEP504.
            lSQLCommandPart1 = " ADD COLUMN `HomeLanguage` VARCHAR(100) DEFAULT 'English' AFTER `DateOfBirth`," +
                 " ADD COLUMN `PreviousSchoolName` TEXT AFTER `HomeLanguage`," +
                 " ADD COLUMN `PreviousSchoolCity` TEXT AFTER `PreviousSchoolName`," +
                 " ADD COLUMN `PreviousSchoolState` TEXT AFTER `PreviousSchoolCity`," +
                 " ADD COLUMN `PreviousSchoolWebSite` TEXT AFTER `PreviousSchoolState`," +
                 " ADD COLUMN `IsIEP504` TINYINT(1) UNSIGNED DEFAULT 0 AFTER `PreviousSchoolWebSite`; ";
            lSuccess = ExecuteChange("IncomingNewStudents", 1, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}
	/// <summary>
	/// Redefines PreferenceKey as VARCHAR(150) NOT NULL.
	/// </summary>
	private static bool DoUpdate_210812_3()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        if (lSuccess)
        {
            lSQLCommandPart0 = "ALTER TABLE ";
            lSQLCommandPart1 = " MODIFY COLUMN PreferenceKey VARCHAR (150) NOT NULL;";
            lSuccess = ExecuteChange("Preferences", 1, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}
	/// <summary>
	/// Adds OfficeNotificationsTimeWindow to teacher preferences. Existing and new rows get 5
	/// unless a value is set.
	/// </summary>
	private static bool DoUpdate_210812_4()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        //minutes x minutes window
        if (lSuccess)
        {
            lSQLCommandPart0 = "ALTER TABLE ";
            // NOT NULL with DEFAULT 5 fills every existing row with 5 in the same statement.
            lSQLCommandPart1 = "  ADD OfficeNotificationsTimeWindow int NOT NULL DEFAULT 5; ";
            lSuccess = ExecuteChange("Gradebook_TeacherPreferences", 2, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}
	/// <summary>
	/// Turns the two CTE indicator columns of ProgramHistory into non-null TINYINT(1) flags that
	/// default to 0, clearing the NULLs first.
	/// </summary>
	private static bool DoUpdate_210812_6()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        if (lSuccess)
        {
            lSQLCommandPart0 = "UPDATE ";
            // The NULL-to-0 updates must run before the ALTER below, so that no NULL is left when
            // the columns become NOT NULL.
            lSQLCommandPart1 = " SET CTEProgramCompletionIndicator = 0 WHERE CTEProgramCompletionIndicator IS NULL;";
            lSuccess = ExecuteChange("ProgramHistory", 1, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "UPDATE ";
            lSQLCommandPart1 = " SET PrimaryCTEProgramIndicator  = 0 WHERE PrimaryCTEProgramIndicator  IS NULL;";
            lSuccess = ExecuteChange("ProgramHistory", 1, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "ALTER TABLE ";
            // Both columns are changed in one statement and keep their names, with type TINYINT(1)
            // and default '0'.
            lSQLCommandPart1 = " CHANGE COLUMN CTEProgramCompletionIndicator CTEProgramCompletionIndicator TINYINT(1) NOT NULL DEFAULT '0'," +
                 " CHANGE COLUMN PrimaryCTEProgramIndicator PrimaryCTEProgramIndicator TINYINT(1) NOT NULL NULL DEFAULT '0'; ";
            lSuccess = ExecuteChange("ProgramHistory", 1, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}

	/// <summary>
	/// Adds a two-character Descriptor column to SysInfo_Reasons. It is non-null and defaults to ''
	/// for existing rows.
	/// </summary>
	private static bool DoUpdate_210813_1()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        if (lSuccess)
        {
            lSQLCommandPart0 = "ALTER TABLE ";
            lSQLCommandPart1 = " ADD COLUMN `Descriptor` varchar(2) NOT NULL DEFAULT '';";
            lSuccess = ExecuteChange("SysInfo_Reasons", 4, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}

	/// <summary>
	/// Adds a nullable two-character Descriptor column to Attendance right after DropCode, so
	/// existing rows hold NULL.
	/// </summary>
	private static bool DoUpdate_210813_3()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        if (lSuccess)
        {
            lSQLCommandPart0 = "ALTER TABLE ";
            lSQLCommandPart1 = " ADD COLUMN `Descriptor` varchar(2) DEFAULT NULL AFTER DropCode;";
            lSuccess = ExecuteChange("Attendance", 2, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}

	/// <summary>
	/// Drops, recreates and seeds the attendance event category lookup table.
	/// </summary>
	private static bool DoUpdate_210816_1()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        if (lSuccess)
        {
            lSQLCommandPart0 = "DROP TABLE IF EXISTS ";
            lSQLCommandPart1 = ";";
            lSuccess = ExecuteChange("static_AttendanceEventCategoryDescriptor_NE", 1, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "CREATE TABLE ";
            // This table has no primary key, so codes are not kept unique by the database. The
            // year bounds are nullable and every seeded row leaves them null.
            lSQLCommandPart1 = " ( `Code` varchar(10) NOT NULL," +
                " `ExcusedOrUnexcused` varchar(12) NOT NULL," +
                " `Description` varchar(75) NOT NULL," +
                " `StartYearAsOfFall` smallint(6) default null," +
                " `EndYearAsOfFall` smallint(6) default null  " +
                " ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            lSuccess = ExecuteChange("static_AttendanceEventCategoryDescriptor_NE", 1, lSQLCommandPart0, lSQLCommandPart1);

        }
        if (lSuccess)
        {
            lSQLCommandPart0 = "INSERT INTO ";
            // Values are positional: code, the ExcusedOrUnexcused value, description, start year,
            // end year. Codes 06 to 10 carry 'E' and 11 and 12 carry 'U'; the empty code has ''.
            lSQLCommandPart1 = " VALUES " +
                " ('','','Not Specified', null, null)," +
                " ('06','E','Disciplinary action, not receiving instruction', null, null)," +
                " ('07','E','Illness/Medical', null, null)," +
                " ('08','E','Noninstructional activity recognized by state, district, or school', null, null)," +
                " ('09','E','Transportation not available', null, null)," +
                " ('10','E','Other', null, null)," +
                " ('11','U','Student skipping school', null, null)," +
                " ('12','U','Other or unknown', null, null); ";
            lSuccess = ExecuteChange("static_AttendanceEventCategoryDescriptor_NE", 1, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}

	/// <summary>
	/// Rebuilds the attendance views for the current school-year suffix and returns whatever
	/// RecreateDatabaseViews_attendance returns.
	/// </summary>
	private static bool DoUpdate_210817_1()
	{
		bool lSuccess = true;

		// The suffix is the last two digits of gYearToApply and of the next year. Example: 2021
		// gives "21" and "22", so "2122"; 2099 gives "9900".
		string lYY1YY2 = string.Format("{0:00}{1:00}", (gYearToApply % 100), ((gYearToApply + 1) % 100));

        //recreate attendance views
        if (lSuccess)
        {
            lSuccess = RecreateDatabaseViews_attendance(lYY1YY2);

        }

		//// done
		return lSuccess;

	}

	/// <summary>
	/// Adds 19 per-grade display flags to CustomFields_TableListing: seven lettered grades and
	/// grades 1 to 12.
	/// </summary>
	private static bool DoUpdate_210818_1()
	{
		bool lSuccess = true;

		string lSQLCommandPart0 = "";
		string lSQLCommandPart1 = "";

        if (lSuccess)
        {
            lSQLCommandPart0 = "ALTER TABLE ";
            // Each column is placed after the one added before it, starting after SkipToQuestion,
            // so the grades keep the listed order. All default to 1, so existing rows show every
            // grade.
            lSQLCommandPart1 = " ADD COLUMN GradeKADisplayed int(1) NOT NULL default 1 AFTER SkipToQuestion," +
                " ADD COLUMN GradeKBDisplayed int(1) NOT NULL default 1 AFTER GradeKADisplayed," +
                " ADD COLUMN GradeKCDisplayed int(1) NOT NULL default 1 AFTER GradeKBDisplayed," +
                " ADD COLUMN GradeKDDisplayed int(1) NOT NULL default 1 AFTER GradeKCDisplayed," +
                " ADD COLUMN GradeECDisplayed int(1) NOT NULL default 1 AFTER GradeKDDisplayed," +
                " ADD COLUMN GradeHKDisplayed int(1) NOT NULL default 1 AFTER GradeECDisplayed," +
                " ADD COLUMN GradeKGDisplayed int(1) NOT NULL default 1 AFTER GradeHKDisplayed," +
                " ADD COLUMN Grade1Displayed int(1) NOT NULL default 1 AFTER GradeKGDisplayed," +
                " ADD COLUMN Grade2Displayed int(1) NOT NULL default 1 AFTER Grade1Displayed," +
                " ADD COLUMN Grade3Displayed int(1) NOT NULL default 1 AFTER Grade2Displayed," +
                " ADD COLUMN Grade4Displayed int(1) NOT NULL default 1 AFTER Grade3Displayed," +
                " ADD COLUMN Grade5Displayed int(1) NOT NULL default 1 AFTER Grade4Displayed," +
                " ADD COLUMN Grade6Displayed int(1) NOT NULL default 1 AFTER Grade5Displayed," +
                " ADD COLUMN Grade7Displayed int(1) NOT NULL default 1 AFTER Grade6Displayed," +
                " ADD COLUMN Grade8Displayed int(1) NOT NULL default 1 AFTER Grade7Displayed," +
                " ADD COLUMN Grade9Displayed int(1) NOT NULL default 1 AFTER Grade8Displayed," +
                " ADD COLUMN Grade10Displayed int(1) NOT NULL default 1 AFTER Grade9Displayed," +
                " ADD COLUMN Grade11Displayed int(1) NOT NULL default 1 AFTER Grade10Displayed," +
                " ADD COLUMN Grade12Displayed int(1) NOT NULL default 1 AFTER Grade11Displayed; ";
            lSuccess = ExecuteChange("CustomFields_TableListing", 4, lSQLCommandPart0, lSQLCommandPart1);

        }

		//// done
		return lSuccess;

	}
}
