/*
 * Applies one-off schema and reference-data changes to a MySQL database. Each static method
 * bundles the steps of one change and returns true only if every step it ran reported success.
 * Every step passes a table name and two SQL fragments to ExecuteChange, and the fragments are
 * written so the table name sits between them, as in "UPDATE " + table + " SET ...". Each step is
 * guarded by the success flag, so the first failure skips the remaining steps of that method, and
 * steps already run are not undone here. Some methods read the shared gYearToApply and
 * gBuildingsList values, and some depend on tables or rows created by earlier methods.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Web;
using BririVio;


public partial class SqlDatabaseVersionUpdates
{

    #region 24-11-19

    /// <summary>
    /// Moves category item 60 under category 15 in static_studentlistcategoryitems. The flag starts
    /// true, so the single guarded step always runs and its result is returned directly.
    /// </summary>
    static bool DoUpdate_241119_3()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";
		
		if (success)
        {
            strQuery1 = "UPDATE ";
            strQuery2 = " SET CategoryID = 15  WHERE CategoryItemId = 60; ";
			success = ExecuteChange("static_studentlistcategoryitems", 1, strQuery1, strQuery2);
        }
		
		return success;
	}

    #endregion 24-11-19

    
    #region 24-11-27

    /// <summary>
    /// Rewrites the description of eight test codes, IDs 80104000 through 80104070 in steps of 10,
    /// with one UPDATE per ID and only the subject word changing. Because each step checks success,
    /// a failure at 80104030 leaves 80104000 to 80104020 already updated and skips the rest.
    /// Running it again simply sets the same text again.
    /// </summary>
    static bool DoUpdate_241127_1()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

        if (success)
        {
            strQuery1 = "UPDATE ";
            strQuery2 = " SET description = 'If a student takes the ACT more than once, this will be the highest English score they received.' where testid = 80104000;";
            success = ExecuteChange("Static_TestCodes", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "UPDATE ";
            strQuery2 = " SET description = 'If a student takes the ACT more than once, this will be the highest Math score they received.' where testid = 80104010;";
            success = ExecuteChange("Static_TestCodes", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "UPDATE ";
            strQuery2 = " SET description = 'If a student takes the ACT more than once, this will be the highest Science score they received.' where testid = 80104020;";
            success = ExecuteChange("Static_TestCodes", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "UPDATE ";
            strQuery2 = " SET description = 'If a student takes the ACT more than once, this will be the highest Writing score they received.' where testid = 80104030;";
            success = ExecuteChange("Static_TestCodes", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "UPDATE ";
            strQuery2 = " SET description = 'If a student takes the ACT more than once, this will be the highest Reading score they received.' where testid = 80104040;";
            success = ExecuteChange("Static_TestCodes", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "UPDATE ";
            strQuery2 = " SET description = 'If a student takes the ACT more than once, this will be the highest STEM score they received.' where testid = 80104050;";
            success = ExecuteChange("Static_TestCodes", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "UPDATE ";
            strQuery2 = " SET description = 'If a student takes the ACT more than once, this will be the highest ELA score they received.' where testid = 80104060;";
            success = ExecuteChange("Static_TestCodes", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "UPDATE ";
            strQuery2 = " SET description = 'If a student takes the ACT more than once, this will be the highest Composite score they received.' where testid = 80104070;";
            success = ExecuteChange("Static_TestCodes", 1, strQuery1, strQuery2);
        }

		return success;
	}

	/// <summary>
	/// Adds nine test codes in one multi-row INSERT: IDs 80401090 to 80401098 under category 51.
	/// The five Reading and Writing rows get SubjectArea 'LA' and the four Math rows get 'M'. Every
	/// row has an empty description and null year bounds.
	/// </summary>
	static bool DoUpdate_241127_2()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

		if (success)
        {
            strQuery1 = "INSERT INTO ";
            strQuery2 = " (TestID, CategoryNumber, TestName, Description, IsGradStatus, TestType, TestGroup, RecordType, ScoreType, SubjectArea, StartYearAsOfFall, EndYearAsOfFall) VALUES  (80401090, 51, 'PSAT/NMSQT - Reading and Writing Knowledge and Skills: Reading and Writing Section', '', 0, NULL, 'PSAT/NMSQT', 0, 'Raw', 'LA', NULL, NULL),  (80401091, 51, 'PSAT/NMSQT - Reading and Writing Knowledge and Skills: Information and Ideas', '', 0, NULL, 'PSAT/NMSQT', 0, 'Raw', 'LA', NULL, NULL),  (80401092, 51, 'PSAT/NMSQT - Reading and Writing Knowledge and Skills: Craft and Structure', '', 0, NULL, 'PSAT/NMSQT', 0, 'Raw', 'LA', NULL, NULL),  (80401093, 51, 'PSAT/NMSQT - Reading and Writing Knowledge and Skills: Standard English Conventions', '', 0, NULL, 'PSAT/NMSQT', 0, 'Raw', 'LA', NULL, NULL),  (80401094, 51, 'PSAT/NMSQT - Reading and Writing Knowledge and Skills: Expression of Ideas', '', 0, NULL, 'PSAT/NMSQT', 0, 'Raw', 'LA', NULL, NULL),  (80401095, 51, 'PSAT/NMSQT - Math Knowledge and Skills: Algebra', '', 0, NULL, 'PSAT/NMSQT', 0, 'Raw', 'M', NULL, NULL),  (80401096, 51, 'PSAT/NMSQT - Math Knowledge and Skills: Advanced Math Performance Score Band', '', 0, NULL, 'PSAT/NMSQT', 0, 'Raw', 'M', NULL, NULL),  (80401097, 51, 'PSAT/NMSQT - Math Knowledge and Skills: Problem-Solving', '', 0, NULL, 'PSAT/NMSQT', 0, 'Raw', 'M', NULL, NULL),  (80401098, 51, 'PSAT/NMSQT - Math Knowledge and Skills: Geometry and Trigonometry', '', 0, NULL, 'PSAT/NMSQT', 0, 'Raw', 'M', NULL, NULL); ";
            success = ExecuteChange("Static_TestCodes", 1, strQuery1, strQuery2);
        }
		return success;
	}

    #endregion 24-11-27

    
    #region 24-12-10

    /// <summary>
    /// Removes the immunization row with code 90697, then adds a row with code 67. The insert is
    /// attempted only when the delete reports success.
    /// </summary>
    static bool DoUpdate_241210_1()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

        if (success)
        {
            strQuery1 = "DELETE FROM ";
            strQuery2 = " WHERE ImmunizationCode = 90697;";
            success = ExecuteChange("static_immunizations", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            // The columns from DTP through covid are 0/1 flags. This row sets DTP, DTPTd, Td, Pol,
            // HepB and Hib to 1 and the rest to 0. MySQL accepts the keyword VALUE as a synonym of
            // VALUES.
            strQuery1 = "INSERT INTO ";
            strQuery2 = " (ImmunizationCode, SortOrder, ImmunizationFamilyCode, IsFamily, Abbreviation, Description, DTP, DTPTd, Td, Pol, MMR, HepA, HepB, Hib, Var, Men, Pneum, H1N1, covid)  VALUE  (67, 399, 67, 0, 'Vaxelis', 'Diphtheria, Tetanus, Pertussis, Polio, Hepatitis B, Hib', 1, 1, 1, 1, 0, 0, 1, 1, 0, 0, 0, 0, 0);";
            success = ExecuteChange("static_immunizations", 1, strQuery1, strQuery2);
        }
        
        return success;
	}

	#endregion 24-12-10


    #region 24-12-11
    
    /// <summary>
    /// Renames two tables. Here the table-name argument is the new name, because strQuery1 already
    /// holds "RENAME TABLE old TO " and strQuery2 only closes the statement.
    /// </summary>
    static bool DoUpdate_241211_1()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";
		
		if (success)
        {
            strQuery1 = "RENAME TABLE static_programs_homeless_primaryHightTimeResidence_ralvobex_mn TO ";
            strQuery2 = " ; ";
			success = ExecuteChange("static_programs_homeless_primaryNightTimeResidence_ralvobex_mn", 1, strQuery1, strQuery2);
        }

		// Runs only after the first rename succeeded, so a failure on the first table leaves both
		// tables under their old names.
		if (success)
        {
            strQuery1 = "RENAME TABLE static_programs_homeless_primaryHightTimeResidence_ralvobex_ne TO ";
            strQuery2 = " ; ";
			success = ExecuteChange("static_programs_homeless_primaryNightTimeResidence_ralvobex_ne", 1, strQuery1, strQuery2);
        }
		
		return success;
	}

	
	/// <summary>
	/// Creates the Static_TimeUnits lookup table and fills it with four units, each keyed by at
	/// most one character.
	/// </summary>
	static bool DoUpdate_241211_2()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";
		
		if (success)
        {
            strQuery1 = " CREATE TABLE ";
            // UnitId defaults to '' and is the primary key, so the empty string is itself a valid
            // key, used here for the 'Unspecified' row. A second row with '' would collide with
            // it.
            strQuery2 = " (  `UnitId` varchar(1) DEFAULT '' ,  `UnitText` VARCHAR(50) NOT NULL DEFAULT '' ,  PRIMARY KEY(`UnitId`)); ";
			success = ExecuteChange("Static_TimeUnits", 1, strQuery1, strQuery2);
        }
		
		if (success)
        {
            strQuery1 = " INSERT INTO ";
            // No column list is given, so each pair follows the column order above: UnitId, then
            // UnitText. Inserting the same rows a second time fails on the duplicate keys.
            strQuery2 = " VALUES  ('', 'Unspecified'),  ('D', 'Days'),  ('H', 'Hours'),  ('M', 'Minutes'); ";
			success = ExecuteChange("Static_TimeUnits", 1, strQuery1, strQuery2);
        }
		
		return success;
	}

	
	/// <summary>
	/// Adds four one-character unit columns to Discipline, each placed with AFTER right behind the
	/// length column it pairs with.
	/// </summary>
	static bool DoUpdate_241211_3()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";
		
		if (success)
        {
            strQuery1 = "ALTER TABLE ";
            // The default 'D' matches the 'Days' row inserted by DoUpdate_241211_2, so every
            // existing discipline row gets days as its unit without a separate data update.
            // Nothing here enforces that a stored value exists in Static_TimeUnits.
            strQuery2 = " ADD COLUMN `Removal1_Length_TimeUnits` varchar(1) NOT NULL DEFAULT 'D' AFTER `LengthInDays`,  ADD COLUMN `Removal1_Actual_Length_TimeUnits` varchar(1) NOT NULL DEFAULT 'D' AFTER `ActualRemovalLength`,  ADD COLUMN `Removal2_Length_TimeUnits` varchar(1) NOT NULL DEFAULT 'D' AFTER `LengthInDaysRemoval2`,  ADD COLUMN `Removal2_Actual_Length_TimeUnits` varchar(1) NOT NULL DEFAULT 'D' AFTER `ActualRemoval2Length`;";
			success = ExecuteChange("Discipline", 4, strQuery1, strQuery2);
        }
		
		return success;
	}

    #endregion 24-12-11


    #region 25/01/22

    /// <summary>
    /// Adds IsOnTrackToGraduateDAW to Students as a NOT NULL flag with default 1, so every existing
    /// student row is set to 1 when the column is added.
    /// </summary>
    static bool DoUpdate_250122_1()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

        if (success)
        {
            strQuery1 = "ALTER TABLE ";
            strQuery2 = " ADD COLUMN IsOnTrackToGraduateDAW TINYINT(1) NOT NULL DEFAULT 1 AFTER IsDirectAdmissions;";
            success = ExecuteChange("Students", 2, strQuery1, strQuery2);
        }

        return success;
	}

    #endregion 25/01/22


    #region 25/01/29

    /// <summary>
    /// Redefines Integrations.FTPPort as int(7). In MySQL the 7 is a display width and does not
    /// limit the range, which stays that of a signed 32-bit integer.
    /// </summary>
    static bool DoUpdate_250129_1()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

        if (success)
        {
            strQuery1 = "ALTER TABLE ";
            // MODIFY COLUMN replaces the whole column definition, so any NOT NULL or DEFAULT the
            // column had before is not kept unless it is restated here.
            strQuery2 = " MODIFY COLUMN FTPPort int(7);";
            success = ExecuteChange("Integrations", 2, strQuery1, strQuery2);
        }

        return success;
	}

    #endregion 25/01/29

    
    #region 25/02/06

    /// <summary>
    /// Adds five colour columns to Gradebook_TeacherPreferences in a single ALTER TABLE statement.
    /// </summary>
    static bool DoUpdate_250206_1()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

		if (success)
        {
            strQuery1 = "ALTER TABLE ";
            // Each column is NOT NULL with default '#FFFFFF', a seven-character hex colour string
            // that fits varchar(20). Existing preference rows take that value.
            strQuery2 = " ADD COLUMN `ExemplaryScoreColor` varchar(20) not null default '#FFFFFF', ADD COLUMN `MeetingScoreColor` varchar(20) not null default '#FFFFFF', ADD COLUMN `ApproachingScoreColor` varchar(20) not null default '#FFFFFF', ADD COLUMN `NotYetScoreColor` varchar(20) not null default '#FFFFFF', ADD COLUMN `CollectedScoreColor` varchar(20) not null default '#FFFFFF';";
            
            success = ExecuteChange("Gradebook_TeacherPreferences", 2, strQuery1, strQuery2);
        }

        return success;
	}

    #endregion 25/02/06


    #region 25/02/25

	/// <summary>
	/// Adds category item 18, 'In Attendance Summer', to category 1 of
	/// static_studentlistcategoryitems.
	/// </summary>
	static bool DoUpdate_250225_1()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

        if (success)
        {
            strQuery1 = "INSERT INTO ";
            // In C#, "\\'" becomes \' in the SQL text, which MySQL reads as a quote inside the
            // string literal. The stored DisplayColumnName is therefore (CASE WHEN
            // s.IncludeInAttendanceSummer = 1 THEN 'Y' ELSE 'N' END) AS InAttSummer. A student
            // with the flag set to 1 shows Y, and any other value, NULL included, shows N.
            strQuery2 = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES  (18,1,'In Attendance Summer','students','(CASE WHEN s.IncludeInAttendanceSummer = 1 THEN \\'Y\\' ELSE \\'N\\' END) AS InAttSummer','s.IncludeInAttendanceSummer','s.IncludeInAttendanceSummer','ZZ',1,0); ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, strQuery1, strQuery2);
        }

        return success;
	}

	/// <summary>
	/// Adds item 18 from DoUpdate_250225_1 to static_studentlistitems, but only when gYearToApply
	/// is 2024 or later. For an earlier year nothing runs and the method returns true.
	/// </summary>
	static bool DoUpdate_250225_2()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

        if (gYearToApply >= 2024)
        {
            if (success)
            {
                strQuery1 = "INSERT INTO ";
                // With no column list, MySQL needs one value for every column, so this single
                // value works only while the target table has exactly one column.
                strQuery2 = " VALUES (18);";
                success = ExecuteChange("static_studentlistitems", 2, strQuery1, strQuery2);
            }
        }

        return success;
	}

	/// <summary>
	/// Adds HasSummerSchool to static_buildings after IsPrivateSchool. It defaults to 0, but
	/// without NOT NULL it can still hold NULL, so code reading it should allow for NULL.
	/// </summary>
	static bool DoUpdate_250225_3()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

        if (success)
        {
            strQuery1 = "ALTER TABLE ";
            strQuery2 = " ADD COLUMN `HasSummerSchool` tinyint(1) DEFAULT 0 AFTER `IsPrivateSchool`;";
            success = ExecuteChange("static_buildings", 2, strQuery1, strQuery2);
        }

        return success;
	}
	
	/// <summary>
	/// Changes the filter expression of category items 348 and 356 so each formats a day date as
	/// text.
	/// </summary>
	static bool DoUpdate_250225_4()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

        if (success)
        {
            strQuery1 = "UPDATE ";
            // The \\' pairs become quotes inside the stored value, so FilterColumnName becomes
            // Date_Format(d1.DayDate,'%Y/%m/%d'). That gives a four-digit year, two-digit month
            // and two-digit day joined by slashes, so text order matches calendar order.
            strQuery2 = " SET FilterColumnName = 'Date_Format(d1.DayDate,\\'%Y/%m/%d\\')' WHERE CategoryItemId = 348; ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "UPDATE ";
            // Makes the same change for item 356, reading d2 instead of d1.
            strQuery2 = " SET FilterColumnName = 'Date_Format(d2.DayDate,\\'%Y/%m/%d\\')' WHERE CategoryItemId = 356; ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, strQuery1, strQuery2);
        }

        return success;
	}
	
	/// <summary>
	/// Adds category item 5007, 'Minutes Per Day', to category 7; it reads m.MinutesPerDay from the
	/// marss table.
	/// </summary>
	static bool DoUpdate_250225_5()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

        if (success)
        {
            strQuery1 = "INSERT INTO ";
            // No column list is given, so the ten values must follow the table's column order.
            // They line up with the list named in DoUpdate_250225_1, ending with state 'MN',
            // IsYesNoSelect 0 and IsDateField 0.
            strQuery2 = " VALUES  (5007, 7, 'Minutes Per Day', 'marss', 'm.MinutesPerDay AS MinPerDay', 'm.MinutesPerDay', 'm.MinutesPerDay', 'MN', 0, 0);";
            success = ExecuteChange("static_studentlistcategoryitems", 1, strQuery1, strQuery2);
        }

        return success;
	}

	/// <summary>
	/// Adds item 5007 from DoUpdate_250225_5 to static_studentlistitems. Unlike DoUpdate_250225_2
	/// it has no year check, so it runs for any gYearToApply.
	/// </summary>
	static bool DoUpdate_250225_6()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

        if (success)
        {
            strQuery1 = "INSERT INTO ";
            strQuery2 = " VALUES (5007);";
            success = ExecuteChange("static_studentlistitems", 2, strQuery1, strQuery2);
        }

        return success;
	}
	
    #endregion 25/02/25


    #region 25/03/06

	/// <summary>
	/// Creates the behavior code table and loads 32 codes. The methods after it follow the same
	/// create-then-load pattern for other discipline lookups.
	/// </summary>
	static bool DoUpdate_250306_1()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

		if (success)
        {
            strQuery1 = "CREATE TABLE ";
            // BehaviorCode is the primary key, so each code may appear only once, while StateCode
            // and SeverityRank are not keys and can repeat. If the create reports failure, for
            // example because the table already exists, the insert is skipped.
            strQuery2 = " ( `StateCode` smallint(5) unsigned NOT NULL,  `SeverityRank` varchar(100) NOT NULL,  `BehaviorCode` varchar(100) NOT NULL,  `BehaviorDescription` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null,  PRIMARY KEY (`BehaviorCode`)  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
            success = ExecuteChange("static_discipline_behavior_dirs_mn", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "INSERT INTO ";
            // Values follow the column order StateCode, SeverityRank, BehaviorCode,
            // BehaviorDescription, StartYearAsOfFall, EndYearAsOfFall. Numbers given for varchar
            // columns are stored as text, so (30, 22, 3001, ...) yields StateCode 30, SeverityRank
            // '22' and BehaviorCode '3001'. Every row has start year 2025 and a null end year.
            strQuery2 = " VALUES  (0, 0, 0, 'Not Specified', 2025, null), (30, 22, 3001, 'Academic Dishonesty', 2025, null), (1, 19, 3002, 'Alcohol', 2025, null), (2, 4, 3003, 'Arson', 2025, null), (3, 5, 3004, 'Assault', 2025, null), (24, 30, 3005, 'Attendance', 2025, null), (4, 3, 3006, 'Bomb', 2025, null), (5, 10, 3007, 'Bomb Threat', 2025, null), (31, 13, 3008, 'Bullying/Harassment (includes cyber bullying)', 2025, null), (35, 20, 3009, 'Cannabis', 2025, null), (6, 9, 3010, 'Controlled Substances (prescription)', 2025, null), (8, 18, 3011, 'Disruptive/Disorderly/Insubordination', 2025, null), (9, 15, 3012, 'Extortion', 2025, null), (10, 17, 3013, 'Fighting', 2025, null), (11, 26, 3014, 'Gang Activity', 2025, null), (26, 6, 3015, 'Hazing', 2025, null), (28, 1, 3016, 'Homicide', 2025, null), (13, 8, 3017, 'Illegal Drugs', 2025, null), (34, 29, 3018, 'On School Property without Permission', 2025, null), (23, 31, 3019, 'Other', 2025, null), (14, 23, 3020, 'Over-the-counter Medications Against School Policy', 2025, null), (32, 17, 3021, 'Physical Contact', 2025, null), (15, 27, 3022, 'Pyrotechnics', 2025, null), (29, 7, 3023, 'Robbery (using force)', 2025, null), (33, 28, 3024, 'Technology', 2025, null), (16, 11, 3025, 'Terroristic Threats', 2025, null), (17, 24, 3026, 'Theft', 2025, null), (18, 16, 3027, 'Threat/Intimidation', 2025, null), (19, 21, 3028, 'Tobacco', 2025, null), (20, 25, 3029, 'Vandalism/Property Related', 2025, null), (21, 14, 3030, 'Verbal Abuse', 2025, null), (22, 2, 3031, 'Weapon', 2025, null);";
            success = ExecuteChange("static_discipline_behavior_dirs_mn", 1, strQuery1, strQuery2);
        }

        return success;
	}

	/// <summary>
	/// Creates and loads the action code table. The insert is skipped if the create reports
	/// failure, as in the other create-then-load methods.
	/// </summary>
	static bool DoUpdate_250306_2()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

		if (success)
        {
            strQuery1 = "CREATE TABLE ";
            strQuery2 = " ( `StateCode` smallint(5) unsigned NOT NULL,  `ActionCode` varchar(100) NOT NULL,  `ActionDescription` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null,  PRIMARY KEY (`ActionCode`)  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
            success = ExecuteChange("static_discipline_action_dirs_mn", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "INSERT INTO ";
            // Each ActionCode is 3000 plus its StateCode; for example, StateCode 7 gives '3007'.
            // The exception is the 'Not Specified' row, where both are 0. ActionCode is the key,
            // so a repeated code would make the insert fail.
            strQuery2 = " VALUES  (0, 0, 'Not Specified', 2025, null), (1, 3001, 'In-school suspension', 2025, null), (2, 3002, 'Out-of-school suspension', 2025, null), (3, 3003, 'Expulsion from the school setting', 2025, null), (4, 3004, 'Exclusion from the school setting', 2025, null), (5, 3005, 'Unilateral removal to an alternative educational setting', 2025, null), (6, 3006, 'Removal by hearing officer on determination of likely injury', 2025, null), (7, 3007, 'Administrative transfer', 2025, null), (8, 3008, 'Student requested to transfer within district', 2025, null), (9, 3009, 'Student requested to transfer to another district', 2025, null), (11, 3011, 'No school response', 2025, null), (13, 3013, 'Other', 2025, null), (14, 3014, 'Student withdrew from school - without pupil withdrawal agreement', 2025, null), (15, 3015, 'Student withdrew from school - with pupil withdrawal agreement', 2025, null);";
            success = ExecuteChange("static_discipline_action_dirs_mn", 1, strQuery1, strQuery2);
        }

        return success;
	}

	/// <summary>
	/// Creates the incident location table keyed by LocationCode and loads codes 0 to 10, with 0 as
	/// 'Not Specified'.
	/// </summary>
	static bool DoUpdate_250306_3()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

		if (success)
        {
            strQuery1 = "CREATE TABLE ";
            strQuery2 = " (  `LocationCode` varchar(100) NOT NULL,  `LocationDescription` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null,  PRIMARY KEY (`LocationCode`)  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
            success = ExecuteChange("static_discipline_incident_location_dirs_mn", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "INSERT INTO ";
            // Each row gives code, description, start year 2025 and a null end year, in table
            // column order. The numeric codes are stored as text in the varchar key.
            strQuery2 = " VALUES  (0, 'Not Specified', 2025, null), (1, 'Classroom', 2025, null), (2, 'Hallway', 2025, null), (3, 'Locker', 2025, null), (4, 'Restroom', 2025, null), (5, 'Other indoor area', 2025, null), (6, 'School bus', 2025, null), (7, 'Parking Lot', 2025, null), (8, 'Other outdoor area (on campus)', 2025, null), (9, 'Off campus', 2025, null), (10, 'Online', 2025, null);";
            success = ExecuteChange("static_discipline_incident_location_dirs_mn", 1, strQuery1, strQuery2);
        }

        return success;
	}

	/// <summary>
	/// Creates the weapon type table and loads its codes. The codes are not contiguous (6 is
	/// followed by 9), and only the listed codes exist in the table.
	/// </summary>
	static bool DoUpdate_250306_5()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

		if (success)
        {
            strQuery1 = "CREATE TABLE ";
            strQuery2 = " (  `WeaponCode` varchar(100) NOT NULL,  `WeaponDescription` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null,  PRIMARY KEY (`WeaponCode`)  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
            success = ExecuteChange("static_discipline_weapon_type_dirs_mn", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "INSERT INTO ";
            // Code '0' with 'Not Specified' is the same fallback row that each of these lookup
            // tables receives.
            strQuery2 = " VALUES  (0, 'Not Specified', 2025, null), (1, 'Long Gun', 2025, null), (2, 'Hand Gun', 2025, null), (3, 'Pellet/BB/Air Gun', 2025, null), (4, 'Paintball Gun', 2025, null), (5, 'Replica/Toy Gun', 2025, null), (6, 'Knife', 2025, null), (9, 'Blunt Object (ex: numchucks or nanchuka, chains', 2025, null), (11, 'Pocketknife less than 2 1/2 inches', 2025, null), (12, 'Pocketknife 2 1/2 inches or greater', 2025, null), (13, 'Sharp Object', 2025, null), (14, 'Mace/Noxious Substance', 2025, null), (15, 'Stun Guns/Taser Gun', 2025, null);";
            success = ExecuteChange("static_discipline_weapon_type_dirs_mn", 1, strQuery1, strQuery2);
        }

        return success;
	}

	/// <summary>
	/// Creates the drug type table keyed by DrugCode and loads eight codes, again with '0' as 'Not
	/// Specified'.
	/// </summary>
	static bool DoUpdate_250306_6()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

		if (success)
        {
            strQuery1 = "CREATE TABLE ";
            strQuery2 = " (  `DrugCode` varchar(100) NOT NULL,  `DrugDescription` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null,  PRIMARY KEY (`DrugCode`)  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
            success = ExecuteChange("static_discipline_drug_type_dirs_mn", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "INSERT INTO ";
            // All rows go in one statement, so the column order and key set by the CREATE above
            // must hold for every row.
            strQuery2 = " VALUES  (0, 'Not Specified', 2025, null), (1, 'Amphetamines', 2025, null), (2, 'Crack/Cocaine', 2025, null), (3, 'Ecstasy/MDMA', 2025, null), (4, 'Inhalants', 2025, null), (5, 'LSD/Psychadelics', 2025, null), (7, 'Methamphetamines', 2025, null), (8, 'Other', 2025, null);";
            success = ExecuteChange("static_discipline_drug_type_dirs_mn", 1, strQuery1, strQuery2);
        }

        return success;
	}

	/// <summary>
	/// Creates the bullying and harassment type table keyed by HarassmentCode and loads codes 0 to
	/// 10.
	/// </summary>
	static bool DoUpdate_250306_7()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

		if (success)
        {
            strQuery1 = "CREATE TABLE ";
            strQuery2 = " (  `HarassmentCode` varchar(100) NOT NULL,  `HarassmentDescription` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null,  PRIMARY KEY (`HarassmentCode`)  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
            success = ExecuteChange("static_discipline_bullying_harassment_type_dirs_mn", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "INSERT INTO ";
            // Only HarassmentCode is a key, so two codes may carry the same description text
            // without a conflict.
            strQuery2 = " VALUES  (0, 'Not Specified', 2025, null), (1, 'Disability', 2025, null), (2, 'Race, Color, or National Origin', 2025, null), (3, 'Religion', 2025, null), (4, 'Sex', 2025, null), (5, 'Sexual Orientation', 2025, null), (6, 'Gender Identity', 2025, null), (7, 'Sexual Orientation', 2025, null), (8, 'Socioeconomic Status', 2025, null), (9, 'Other', 2025, null), (10, 'Unknown', 2025, null);";
            success = ExecuteChange("static_discipline_bullying_harassment_type_dirs_mn", 1, strQuery1, strQuery2);
        }

        return success;
	}

	/// <summary>
	/// Creates the weapon activity table and loads five codes.
	/// </summary>
	static bool DoUpdate_250306_8()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

		if (success)
        {
            strQuery1 = "CREATE TABLE ";
            strQuery2 = " (  `ActivityCode` varchar(100) NOT NULL,  `ActivityDescription` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null,  PRIMARY KEY (`ActivityCode`)  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
            success = ExecuteChange("static_discipline_weapon_activity_type_dirs_mn", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "INSERT INTO ";
            // Codes 2, 4, 15 and 22 equal the StateCode values that DoUpdate_250306_1 gives to
            // Arson, Bomb, Pyrotechnics and Weapon in the behavior table.
            strQuery2 = " VALUES  (0, 'Not Specified', 2025, null), (2, 'Arson', 2025, null), (4, 'Bomb', 2025, null), (15, 'Pyrotechnics', 2025, null), (22, 'Weapon', 2025, null);";
            success = ExecuteChange("static_discipline_weapon_activity_type_dirs_mn", 1, strQuery1, strQuery2);
        }

        return success;
	}

	/// <summary>
	/// Creates the educational setting table keyed by SettingCode and loads the settings, again
	/// starting with '0' for 'Not Specified'.
	/// </summary>
	static bool DoUpdate_250306_11()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

		if (success)
        {
            strQuery1 = "CREATE TABLE ";
            strQuery2 = " (  `SettingCode` varchar(100) NOT NULL,  `SettingDescription` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null,  PRIMARY KEY (`SettingCode`)  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
            success = ExecuteChange("static_discipline_educational_setting_dirs_mn", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "INSERT INTO ";
            strQuery2 = " VALUES  (0, 'Not Specified', 2025, null), (1, 'Enrollment in an area learning center', 2025, null), (2, 'Enrollment in another district', 2025, null), (3, 'Homebound instruction (at home or at a neutral site)', 2025, null), (4, 'Tele-teaching (electronic media, on-line teaching)', 2025, null), (5, 'Supervised homework (ongoing contact between teacher and student to monitor progress)', 2025, null), (6, 'Independent study', 2025, null), (7, 'Special tutoring', 2025, null), (8, 'District-run program for out of school suspensions', 2025, null), (9, 'Other', 2025, null), (10, 'Modified Curriculum', 2025, null), (11, 'Modified Instruction', 2025, null), (12, 'Instruction through electronic media', 2025, null), (13, 'Special Education services', 2025, null), (15, 'No services provided', 2025, null);";
            success = ExecuteChange("static_discipline_educational_setting_dirs_mn", 1, strQuery1, strQuery2);
        }

        return success;
	}

	/// <summary>
	/// Creates the nonexclusionary discipline table. Its key is the pair DisciplineCode and
	/// GradeLevels, so the same code can appear once per grade band.
	/// </summary>
	static bool DoUpdate_250306_12()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

		if (success)
        {
            strQuery1 = "CREATE TABLE ";
            strQuery2 = " (  `DisciplineCode` varchar(100) NOT NULL,  `DisciplineDescription` varchar(300) NOT NULL,  `GradeLevels` varchar(4) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null,  PRIMARY KEY (`DisciplineCode`, `GradeLevels`)  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
            success = ExecuteChange("static_discipline_nonexclusionary_discipline_type_dirs_mn", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "INSERT INTO ";
            // Code 0 appears twice, once with '4-12' and once with 'K-3', which the composite key
            // allows. Codes 1 to 8 use '4-12' and 9 to 16 use 'K-3', and both band values fit
            // varchar(4). The \\' in code 9 yields an escaped quote inside its description.
            strQuery2 = " VALUES  (0, 'Not Specified', '4-12',  2025, null), (0, 'Not Specified', 'K-3',  2025, null), (1, 'Evidence-based positive behavior interventions and supports', '4-12', 2025, null), (2, 'Social and emotional services', '4-12', 2025, null), (3, 'School-linked mental health services', '4-12', 2025, null), (4, 'Counseling services', '4-12', 2025, null), (5, 'Social work services', '4-12', 2025, null), (6, 'Academic screening for Title 1 services or reading interventions', '4-12', 2025, null), (7, 'Alternative education services', '4-12', 2025, null), (8, 'Other', '4-12', 2025, null), (9, 'Collaborating with the pupil\\'s family or guardian', 'K-3', 2025, null), (10, 'Collaborating with child mental health consultant or provider', 'K-3', 2025, null), (11, 'Collaborating with education specialist', 'K-3', 2025, null), (12, 'Collaborating or other community-based support', 'K-3', 2025, null), (13, 'Creating a plan, written with the parent or guardian, that details the action and support needed for the pupil to fully participate in the current educational program, including a preschool or prekindergarten program', 'K-3', 2025, null), (14, 'Providing a referral for needed support services, including parenting education, home visits, other supportive education interventions', 'K-3', 2025, null), (15, 'Evaluation to determine if the pupil is eligible for special education services or section 504 services', 'K-3', 2025, null), (16, 'Other', 'K-3', 2025, null);";
            success = ExecuteChange("static_discipline_nonexclusionary_discipline_type_dirs_mn", 1, strQuery1, strQuery2);
        }

        return success;
	}

	/// <summary>
	/// Creates the victim type table keyed by VictimCode and loads codes 0 to 4.
	/// </summary>
	static bool DoUpdate_250306_13()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

		if (success)
        {
            strQuery1 = "CREATE TABLE ";
            strQuery2 = " (  `VictimCode` varchar(100) NOT NULL,  `VictimDescription` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null,  PRIMARY KEY (`VictimCode`)  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
            success = ExecuteChange("static_discipline_victim_type_dirs_mn", 1, strQuery1, strQuery2);
        }

        if (success)
        {
            strQuery1 = "INSERT INTO ";
            strQuery2 = " VALUES  (0, 'Not Specified', 2025, null), (1, 'Student (MARSS information known)', 2025, null), (2, 'Teacher', 2025, null), (3, 'District Employee', 2025, null), (4, 'Student (MARSS information unknown)', 2025, null);";
            success = ExecuteChange("static_discipline_victim_type_dirs_mn", 1, strQuery1, strQuery2);
        }

        return success;
	}

    #endregion 25/03/06

    
    #region 25/03/25

	/// <summary>
	/// For each building in gBuildingsList, rebuilds the conference parent table from the parent
	/// IDs found in that building's conference table for gYearToApply.
	/// </summary>
	static bool DoUpdate_250325_1()
	{
		bool success = true;
		string strQuery1 = "";
		string strQuery2 = "";

        // An empty buildings list skips the loop, and the method returns true without changing
        // anything.
        for (int index = 0; index < gBuildingsList.Rows.Count; index++)
        {
            // Convert.ToInt16 throws if BuildingNumber is outside the short range or cannot be
            // converted. That ends the method with an exception rather than a false result.
            short buildingNumber = Convert.ToInt16(gBuildingsList.Rows[index]["BuildingNumber"]);

            // Once one building fails, the loop still runs to the end but skips every later
            // building, and false is returned.
            if (success)
            {
                // Both names are looked up with the same year and building number, so the parent
                // table being filled belongs to the same building and year as the conference table
                // being read.
                string ConfTableName = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("SysInfo_Conferences", TableType.Building, gYearToApply, buildingNumber);
                string ConfParentTableName = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("SysInfo_ConferencesParent", TableType.Building, gYearToApply, buildingNumber);
                // strQuery1 carries two statements, and both go through one ExecuteChange call.
                // Emptying the parent table before the INSERT means it ends up with exactly one
                // row per distinct ConferenceParentID and nothing left from before.
                strQuery1 = "DELETE FROM " + ConfParentTableName + "; INSERT INTO ";
                // Each parent gets a name built from its ID, so ID 12 becomes 'ConferenceName 12',
                // plus a fixed update user name and the current time from NOW(). DISTINCT keeps a
                // single row even when many conferences share a parent ID.
                strQuery2 = " (ConferenceParentID, ConferenceParentName, UpdateUserName, UpdateDate)  SELECT DISTINCT ConferenceParentID, CONCAT('ConferenceName ', ConferenceParentID), 'JMCADMIN', NOW()  FROM " + ConfTableName + ";";
                success = ExecuteChange(ConfParentTableName, 1, strQuery1, strQuery2);
            }
        }

		return success;
	}

    #endregion 25/03/25
}
