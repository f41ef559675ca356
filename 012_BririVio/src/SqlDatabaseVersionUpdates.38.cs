/*
 * Applies a series of schema and reference-data changes to a MySQL database, each method returning
 * true only when every statement it issued reported success. Every method follows one pattern: a
 * local success flag gates each step, and each step passes ExecuteChange a table name, a numeric
 * argument, and an SQL prefix and suffix written so that the table name fits between them. Several
 * methods read shared static state (gYearToApply, gBuildingsList and gMyConnection) to decide
 * which statements run or to build them. The later group drops and recreates General Store tables,
 * then seeds some of them with fixed rows whose IDs the other seeds refer to.
 */
using System.Data;
using System.Runtime.InteropServices;

public partial class SqlDatabaseVersionUpdates
{

	/// <summary>
	/// Adds a three-column index to SIF_Events; because of the column order, lookups filtering on
	/// Status alone, or on Status and YearAsOfSpring, can use it as well as lookups on all three.
	/// </summary>
	private static bool DoUpdate_261016_4()
	{
		// The flag starts true, so the first step always runs; each later step runs only if every
		// earlier one succeeded, and the first failure becomes the method's result.
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		if (process_success == true) {
			stringToExecute1 = "ALTER TABLE ";
			stringToExecute2 = " ADD INDEX idx_Status_YearAsOfSpring_ObjectType (`Status`, `YearAsOfSpring`, `ObjectType`);";
			process_success = ExecuteChange("SIF_Events", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}

	/// <summary>
	/// Adds the same single-column index on PaymentTransactionID to four transaction tables in
	/// turn; a failure on one table skips the rest, and nothing here removes indexes already added
	/// by earlier steps.
	/// </summary>
	private static bool DoUpdate_261016_5()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Lunch
		if (process_success == true) {
			stringToExecute1 = "ALTER TABLE ";
			stringToExecute2 = " ADD INDEX idx_PaymentTransactionID (`PaymentTransactionID`);";
			process_success = ExecuteChange("ContactLunchTransactions", 2, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "ALTER TABLE ";
			stringToExecute2 = " ADD INDEX idx_PaymentTransactionID (`PaymentTransactionID`);";
			process_success = ExecuteChange("StudentLunchTransactions", 2, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "ALTER TABLE ";
			stringToExecute2 = " ADD INDEX idx_PaymentTransactionID (`PaymentTransactionID`);";
			process_success = ExecuteChange("ContactFeeTransactions", 2, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "ALTER TABLE ";
			stringToExecute2 = " ADD INDEX idx_PaymentTransactionID (`PaymentTransactionID`);";
			process_success = ExecuteChange("StudentFeeTransactions", 2, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}

	/// <summary>
	/// Runs only when the year being applied is exactly 2026, not later years: it clears seven
	/// checklist entries, then adds four unchecked entries for each building.
	/// </summary>
	private static bool DoUpdate_261017_1()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;
		// Counted once before the loop; with zero buildings only the DELETE runs.
		int building_count = gBuildingsList.Rows.Count;
		string building_num_str;

		if (gYearToApply == 2026) {
			if (process_success == true) {
				stringToExecute1 = "DELETE FROM ";
				// This WHERE has no building filter, so the listed checkbox rows are removed for
				// every building at once, before any inserts run.
				stringToExecute2 = " WHERE Checkboxname IN ('cb_ia_check_state_report_page','cb_ia_import_enrollment_history','cb_ia_spec_ed','cb_ia_liep','cb_set_district_gender_x_list','cb_set_district_sex_gender_settings','cb_set_district_sex_gender_edits');";
				process_success = ExecuteChange("BeginningOfYearChecklist", 2, stringToExecute1, stringToExecute2);
			}
			// The loop keeps iterating after a failure, but the flag check skips every remaining
			// insert, so the result stays false.
			for (int i = 0; i < building_count; i++) {
				// The building number goes into the SQL unquoted; a row with BuildingNumber 5
				// yields values such as ('cb_ia_confirm_calendars', 0, NULL, NULL, 5).
				building_num_str = gBuildingsList.Rows[i]["BuildingNumber"].ToString();
				if (process_success == true) {
					//In addition to the DBAs in the IA checklist, 2022-09-12
					stringToExecute1 = "INSERT INTO ";
					// Each building gets four rows with checked set to 0 and no update user or
					// date; with three buildings, the loop issues three inserts that add twelve
					// rows.
					stringToExecute2 = " (Checkboxname, checked, updateusername, updatedate, buildingnum) VALUES " +
						" ('cb_ia_confirm_calendars', 0, NULL, NULL, " + building_num_str + ")," +
						" ('cb_ia_configure_period_attendance', 0, NULL, NULL, " + building_num_str + ")," +
						" ('cb_ia_confirm_teacher_roles', 0, NULL, NULL, " + building_num_str + ")," +
						" ('cb_ia_sif_validations', 0, NULL, NULL, " + building_num_str + ");";
					process_success = ExecuteChange("BeginningOfYearChecklist", 2, stringToExecute1, stringToExecute2);
				}
			}
		}

		return process_success;
	}

	/// <summary>
	/// Resets three discipline consequence codes to 0, but only when the state read from the specs
	/// is IA and the year being applied is 2026 or later.
	/// </summary>
	private static bool DoUpdate_261021_1()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;
		// Returns 0 when no school year exists yet, which the next check replaces with a default
		// year.
		short lLastYearInDatabase = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);

		if (lLastYearInDatabase == 0) {
			// no years set up yet, setting default year to 2025.
			lLastYearInDatabase = 2025;
		}
		// Receives the out value of the specs lookup; nothing below reads it.
		short temp_int16 = 0;
		// Because && evaluates left to right, the specs lookup runs before the year test, so it
		// runs even when gYearToApply is below 2026; its first entry is indexed directly, so the
		// lookup must return at least one.
		if (Lic_Specs_thread_safe.GetNuggetSpecs(lLastYearInDatabase, out temp_int16, gMyConnection)[0].lic_State == "IA" && gYearToApply >= 2026) {
			if (process_success == true) {
				stringToExecute1 = "UPDATE ";
				// Rows with ConsequenceCode1 of 1009, 1011 or 1015 become 0; a row with 1010 is
				// left unchanged.
				stringToExecute2 = " SET ConsequenceCode1 = 0 WHERE ConsequenceCode1 IN (1009,1011,1015);";
				process_success = ExecuteChange("Discipline", 4, stringToExecute1, stringToExecute2);
			}
		}

		return process_success;
	}

	/// <summary>
	/// Ends drop code 3 at the 2025 fall year, retitles code 14, adds new 2026 rows for codes 3 and
	/// 9, then adds and fills a RowOrder column, in that order.
	/// </summary>
	private static bool DoUpdate_261028_1()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		if (process_success == true) {
			stringToExecute1 = "UPDATE ";
			// Closes the existing code 3 row before a second code 3 row starting in 2026 is
			// inserted below, leaving the old one ending 2025 and the new one starting 2026.
			stringToExecute2 = " SET EndYearAsOfFall = 2025 WHERE Code = '3'; ";
			process_success = ExecuteChange("Static_AttendanceDropCodes_MN", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "UPDATE ";
			stringToExecute2 = " SET Title = 'Students withdrawn after 15 consecutive days absence, expected back' WHERE Code = '14'; ";
			process_success = ExecuteChange("Static_AttendanceDropCodes_MN", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "INSERT INTO ";
			// The insert gives six values with no column names, so it depends on the table having
			// exactly six columns; it must run before the ALTER below, which adds a seventh.
			stringToExecute2 = " VALUES " +
				"('3',2026,null,null,'Transferred to an approved nonpublic, homeschool or out of state online learning program',''), " +
				"('9',2026,null,null,'Graduated by meeting objectives of IEP',''); ";
			process_success = ExecuteChange("Static_AttendanceDropCodes_MN", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "ALTER TABLE ";
			// A NOT NULL column with no default gives every existing row the type's implicit value
			// of 0 until the updates below set it.
			stringToExecute2 = " ADD COLUMN RowOrder smallint(5) NOT NULL AFTER Code; ";
			process_success = ExecuteChange("Static_AttendanceDropCodes_MN", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "UPDATE ";
			// Code is compared and added as a number, so Code '14' gets RowOrder 15 and both code
			// 3 rows get 4, while codes missing from the list keep 0. An empty Code converts to 0
			// and also matches, so it gets 1 here.
			stringToExecute2 = " SET RowOrder = Code + 1 WHERE Code IN (0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30,31,32,33,34,35,36,37,38,39,40,41,42,50,60,61,62,63,64,65,66,99); ";
			process_success = ExecuteChange("Static_AttendanceDropCodes_MN", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "UPDATE ";
			// Runs after the numeric update so that the empty-code row ends at 0, replacing the 1
			// it received above.
			stringToExecute2 = " SET RowOrder = 0 WHERE Code = ''; ";
			process_success = ExecuteChange("Static_AttendanceDropCodes_MN", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}

	/// <summary>
	/// Adds the column directly after FundingSource_EarlyLearningScholarship, which must already
	/// exist on earlyeducation_mn; existing rows get 0.
	/// </summary>
	private static bool DoUpdate_261029_1()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;
        //
        //EE tab on Student Info screen
        //
        if (process_success == true) {
			stringToExecute1 = "ALTER TABLE ";
			stringToExecute2 = " ADD COLUMN `FundingSource_AmericanIndianEducationAid` tinyint(1) DEFAULT 0 AFTER `FundingSource_EarlyLearningScholarship`; ";
			process_success = ExecuteChange("earlyeducation_mn", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}

	/// <summary>
	/// Inserts student-list category item 4077 with ten positional values; DoUpdate_261029_3 refers
	/// to the same ID.
	/// </summary>
	private static bool DoUpdate_261029_2()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		if (process_success == true) {
			stringToExecute1 = "INSERT INTO ";
			stringToExecute2 = " VALUES  (4077, 40, 'EE Fund_AIEA', 'earlyeducation', 'ee.FundingSource_AmericanIndianEducationAid AS EE_Fund_AIEA', 'ee.FundingSource_AmericanIndianEducationAid', 'ee.FundingSource_AmericanIndianEducationAid', 'MN', 1, 0); ";
			process_success = ExecuteChange("static_studentlistcategoryitems", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}

	/// <summary>
	/// Adds item 4077 to static_studentlistitems only for years 2026 and later, while the category
	/// row from DoUpdate_261029_2 is inserted regardless of year.
	/// </summary>
	private static bool DoUpdate_261029_3()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		if (gYearToApply >= 2026) {
			if (process_success == true) {
				stringToExecute1 = "INSERT INTO ";
				stringToExecute2 = " VALUES (4077);";
				process_success = ExecuteChange("static_studentlistitems", 2, stringToExecute1, stringToExecute2);
			}
		}

		return process_success;
	}

	/// <summary>
	/// With no AFTER clause, the new column is appended last, and existing courses get NULL.
	/// </summary>
	private static bool DoUpdate_261029_4()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		if (process_success == true) {
			stringToExecute1 = "ALTER TABLE ";
			stringToExecute2 = " ADD COLUMN `CareerPathway` varchar(4) DEFAULT NULL;";
			process_success = ExecuteChange("Courses", 4, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}

	/// <summary>
	/// For 2026 and later only, converts the table's default character set and its existing text
	/// columns to utf8mb4, rewriting the stored values.
	/// </summary>
	private static bool DoUpdate_261109_1()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Missing Scores
		if (gYearToApply >= 2026) {
			if (process_success == true)
			{
				stringToExecute1 = "ALTER TABLE ";
				stringToExecute2 = " CONVERT TO CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci; ";
				process_success = ExecuteChange("Gradebook_MissingScores_Publish", 4, stringToExecute1, stringToExecute2);
			}
		}

		return process_success;
	}

	/// <summary>
	/// Adds seven category items, renames one display label, repoints item 2003's display column
	/// and deletes item 1823, with each step gated on the previous one.
	/// </summary>
	private static bool DoUpdate_261111_1()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//New Student Lists for Program History
		if (process_success == true) {
			stringToExecute1 = "INSERT INTO ";
			// In the C# literals, \\' becomes \' in the SQL, an escaped quote inside the quoted
			// value, so item 734 stores the text (CASE WHEN s.IsTeenParent=1 THEN 'Y' ELSE 'N'
			// END) AS TeenParent.
			stringToExecute2 = " VALUES " +
				" (2924, 48, 'SLIPA Language Instr Pr Serv Cd', 'programhistorymn', 'ph.LanguageInstructionProgramService AS SLIPA_LangInstrPrServCd', 'ph.LanguageInstructionProgramService', 'ph.LanguageInstructionProgramService', 'MN', 0, 0), " +
				" (2925, 48, 'SLIPA Language Instr Pr Serv Txt', 'programhistorymn', 'lips.ProgramServiceDescriptor AS SLIPA_LangInstrPrServTxt', 'lips.ProgramServiceDescriptor', 'lips.ProgramServiceDescriptor', 'MN', 0, 0), " +
				" (2926, 48, 'SLIPA English Learner Participation', 'programhistorymn', '(CASE WHEN ph.EnglishLearnerParticipant=1 THEN \\'Y\\' WHEN ph.EnglishLearnerParticipant=0 THEN \\'N\\' ELSE \\' \\' END) AS SLIPA_EnglLearnPart', 'ph.EnglishLearnerParticipant', 'ph.EnglishLearnerParticipant', 'MN', 1, 0), " +
				" (2927, 48, 'SLIPA Language Instr Program Service', 'programhistorymn', 'ph.LanguageInstructionProgramService AS SLIPA_LangInstrPrServ', 'ph.LanguageInstructionProgramService', 'ph.LanguageInstructionProgramService', 'MN', 0, 0), " +
				" (734, 1, 'Teen Parent', 'students', '(CASE WHEN s.IsTeenParent=1 THEN \\'Y\\' ELSE \\'N\\' END) AS TeenParent', 's.IsTeenParent', 's.IsTeenParent', 'MN', 1, 0), " +
				" (735, 7, 'Special Pupil', 'marss', '(CASE WHEN m.IsSpecialPupilForCareAndTreatment=1 THEN \\'Y\\' ELSE \\'N\\' END) AS SpecialPupil', 'm.IsSpecialPupilForCareAndTreatment ', 'm.IsSpecialPupilForCareAndTreatment ', 'MN', 1, 0), " +
				" (2010, 19, 'IEP Status Txt', 'iep_status_mn', 'iep_status.IEPStatusDescription AS IepStatusTxt', 'iep_status.IEPStatusDescription', 'iep_status.IEPStatusDescription', 'MN', 0, 0); ";
			process_success = ExecuteChange("static_studentlistcategoryitems", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "UPDATE ";
			// Matches by name, so every row labelled 'Spec Consider' is renamed, whatever its ID.
			stringToExecute2 = " SET CategoryItemName = 'Special Considerations'  WHERE CategoryItemName = 'Spec Consider' ; ";
			process_success = ExecuteChange("static_studentlistcategoryitems", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "UPDATE ";
			stringToExecute2 = " SET DisplayColumnName = 's.IepStatus AS IepStatusCd'  WHERE CategoryItemId = 2003 ; ";
			process_success = ExecuteChange("static_studentlistcategoryitems", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true)
		{
			stringToExecute1 = "DELETE FROM ";
			stringToExecute2 = " WHERE CategoryItemId = 1823; ";
			process_success = ExecuteChange("static_studentlistcategoryitems", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}

	/// <summary>
	/// Chooses the listed student-list items by year: for 2026 and later it also removes 718 and
	/// adds 2927, while earlier years keep 718 and add 2924 and 2925 instead.
	/// </summary>
	private static bool DoUpdate_261111_2()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		if (gYearToApply >= 2026) {
			if (process_success == true) {
				stringToExecute1 = "DELETE FROM ";
				// Item 734 is deleted here and reinserted below, so the list ends with a single
				// 734 row even if one or more were there before.
				stringToExecute2 = " WHERE ItemID IN (718, 327, 734, 322);";
				process_success = ExecuteChange("static_studentlistitems", 2, stringToExecute1, stringToExecute2);
			}
			if (process_success == true) {
				stringToExecute1 = "INSERT INTO ";
				stringToExecute2 = " VALUES (2926), (2927), (2003), (734), (735), (2010);";
				process_success = ExecuteChange("static_studentlistitems", 2, stringToExecute1, stringToExecute2);
			}
		} else {
			if (process_success == true) {
				stringToExecute1 = "DELETE FROM ";
				// Like the other branch, clears 734 before reinserting it, but leaves 718 in
				// place.
				stringToExecute2 = " WHERE ItemID IN (327, 734, 322);";
				process_success = ExecuteChange("static_studentlistitems", 2, stringToExecute1, stringToExecute2);
			}
			if (process_success == true) {
				stringToExecute1 = "INSERT INTO ";
				// Adds 2924 and 2925, which the 2026 branch leaves out, and omits 2927, which that
				// branch adds.
				stringToExecute2 = " VALUES (2924), (2925), (2926), (2003), (734), (735), (2010);";
				process_success = ExecuteChange("static_studentlistitems", 2, stringToExecute1, stringToExecute2);
			}
		}

		return process_success;
	}

	/// <summary>
	/// Recreates the About Us table empty; AboutUsID has no AUTO_INCREMENT, so every insert must
	/// supply it.
	/// </summary>
	private static bool DoUpdate_260623_1()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//About Us for GeneralStore
		if (process_success == true) {
			// Dropping first means a rerun always produces a fresh table but loses any rows the
			// old table held; each General Store method below uses the same drop-then-create pair.
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_aboutus", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "CREATE TABLE ";
			stringToExecute2 = " (" +
				"`AboutUsID` int NOT NULL, " +
				"`AboutUsImage` longblob, " +
				"`AboutUsTitle` varchar(60) DEFAULT NULL, " +
				"`AboutUsText` varchar(250) DEFAULT NULL, " +
				"PRIMARY KEY (`AboutUsID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_aboutus", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}

	/// <summary>
	/// Recreates the accessories display-category table with no seed rows; name and URL are
	/// required, while the display flag and sort order default to 1 and 0.
	/// </summary>
	private static bool DoUpdate_260623_2()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Accessories display categories for General Store
		if (process_success == true) {
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_accessories_display", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "CREATE TABLE ";
			stringToExecute2 = " (" +
				"`AccessoriesDisplayCategoryID` int NOT NULL AUTO_INCREMENT, " +
				"`AccessoriesDisplayCategoryName` varchar(128) NOT NULL, " +
				"`AccessoriesDisplayCategoryImage` longblob, " +
				"`AccessoriesDisplayCategoryURL` varchar(100) NOT NULL, " +
				"`IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', " +
				"`SortOrder` smallint NOT NULL DEFAULT '0', " +
				"PRIMARY KEY (`AccessoriesDisplayCategoryID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_accessories_display", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}
	/// <summary>
	/// Uses the same layout as the accessories display table, here for apparel.
	/// </summary>
	private static bool DoUpdate_260623_3()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Apparel display categories for General Store
		if (process_success == true) {
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_apparel_display", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "CREATE TABLE ";
			stringToExecute2 = " (" +
				"`ApparelDisplayCategoryID` int NOT NULL AUTO_INCREMENT, " +
				"`ApparelDisplayCategoryName` varchar(128) NOT NULL, " +
				"`ApparelDisplayCategoryImage` longblob, " +
				"`ApparelDisplayCategoryURL` varchar(100) NOT NULL, " +
				"`IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', " +
				"`SortOrder` smallint NOT NULL DEFAULT '0', " +
				"PRIMARY KEY (`ApparelDisplayCategoryID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_apparel_display", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}
	/// <summary>
	/// Recreates the store categories table and seeds five categories.
	/// </summary>
	private static bool DoUpdate_260623_4()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Categories for General Store
		if (process_success == true) {
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_categories", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "CREATE TABLE ";
			// UpdateDate is NOT NULL with no default, so every insert must give it; the seed below
			// uses NOW(), while CreationDate is left NULL.
			stringToExecute2 = " (" +
				"`CategoryID` int NOT NULL AUTO_INCREMENT, " +
				"`CategoryName` varchar(128) NOT NULL, " +
				"`CategoryDescription` mediumtext, " +
				"`CategoryImage` longblob, " +
				"`CreationDate` datetime DEFAULT NULL, " +
				"`IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', " +
				"`IsShownOnHomepage` tinyint(1) NOT NULL DEFAULT '1', " +
				"`SortOrder` smallint NOT NULL DEFAULT '0', " +
				"`UpdateDate` datetime NOT NULL, " +
				"PRIMARY KEY (`CategoryID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_categories", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "INSERT INTO ";
			// On the freshly created table, with default auto-increment settings, the rows take
			// CategoryID 1 to 5 in the listed order, Apparel as 1 through Fundraisers as 5, while
			// SortOrder puts Community Education third and Events fifth; the subcategory seed
			// relies on those IDs.
			stringToExecute2 = " (CategoryName, SortOrder, UpdateDate) VALUES " +
				"('Apparel',             1, NOW()), " +
				"('Accessories',         2, NOW()), " +
				"('Events',              5, NOW()), " +
				"('Community Education', 3, NOW()), " +
				"('Fundraisers',         4, NOW());";
			process_success = ExecuteChange("generalstore_categories", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}

	/// <summary>
	/// Recreates the subcategory table and seeds sixteen rows with explicit IDs, each tied to a
	/// parent by CategoryID.
	/// </summary>
	private static bool DoUpdate_260623_5()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//section subcategories for General Store
		if (process_success == true)
		{
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_categories_sub", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true)
		{
			stringToExecute1 = "CREATE TABLE ";
			stringToExecute2 = " (" +
				"`CategorySubID` int NOT NULL AUTO_INCREMENT, " +
				"`CategoryID` int NOT NULL, " +
				"`CategorySubName` varchar(128) NOT NULL, " +
				"`IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', " +
				"PRIMARY KEY (`CategorySubID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_categories_sub", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true)
		{
			stringToExecute1 = "INSERT INTO ";
			// Parent IDs follow the category seed (1 Apparel, 2 Accessories, 3 Events, 4 Community
			// Education, 5 Fundraisers), so (12, 4, 'Education') sits under Community Education.
			// No foreign key is declared, so nothing checks that the parent exists.
			stringToExecute2 = " (CategorySubID, CategoryID, CategorySubName) VALUES " +
				"(1, 1, 'Tops'), " +
				"(2, 1, 'Hoodies and sweatshirts'), " +
				"(3, 1, 'Shorts'), " +
				"(4, 1, 'Pants'), " +
				"(5, 1, 'Jackets and vests'), " +
				"(6, 2, 'Headwear'), " +
				"(7, 2, 'Bags'), " +
				"(8, 2, 'Drinkware'), " +
				"(9, 2, 'Miscellaneous '), " +
				"(10, 3, 'Academic'), " +
				"(11, 3, 'Extracurricular'), " +
				"(12, 4, 'Education'), " +
				"(13, 4, 'Recreation'), " +
				"(14, 5, 'Academic'), " +
				"(15, 5, 'Extracurricular'), " +
				"(16, 5, 'District');";
			process_success = ExecuteChange("generalstore_categories_sub", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}

	/// <summary>
	/// Recreates the color table and seeds fourteen colors, each with a hex value in ColorValue.
	/// </summary>
	private static bool DoUpdate_260623_6()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Colors for General Store
		if (process_success == true) {
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_colors", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "CREATE TABLE ";
			stringToExecute2 = " (" +
				"`ColorID` int NOT NULL AUTO_INCREMENT, " +
				"`ColorParentID` int NOT NULL, " +
				"`ColorName` varchar(50) NOT NULL, " +
				"`ColorValue` varchar(10) NOT NULL, " +
				"PRIMARY KEY (`ColorID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_colors", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "INSERT INTO ";
			// Each ColorParentID equals its ColorID, matching the fourteen parent rows seeded by
			// DoUpdate_260623_7; no foreign key links the two tables, so either can be created
			// first.
			stringToExecute2 = " (ColorID, ColorParentID, ColorName, ColorValue) VALUES " +
				"(1, 1, 'Black', '#000000'), " +
				"(2, 2, 'Blue', '#0000FF'), " +
				"(3, 3, 'Brown', '#7C4700'), " +
				"(4, 4, 'Clear', '#F0F4FF'), " +
				"(5, 5, 'Gray', '#808080'), " +
				"(6, 6, 'Green', '#3BB143'), " +
				"(7, 7, 'Metallic', '#DDDDDD'), " +
				"(8, 8, 'Orange', '#FFA500'), " +
				"(9, 9, 'Pink', '#FC0FC0'), " +
				"(10, 10, 'Purple', '#4B0082'), " +
				"(11, 11, 'Red', '#FF0000'), " +
				"(12, 12, 'White', '#FFFFFF'), " +
				"(13, 13, 'Yellow', '#FFFF00'), " +
				"(14, 14, 'Pattern', '#666666');";
			process_success = ExecuteChange("generalstore_colors", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}
	/// <summary>
	/// Recreates the parent color groups with explicit IDs 1 to 14, which the color seed refers to.
	/// </summary>
	private static bool DoUpdate_260623_7()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Colors for General Store
		if (process_success == true) {
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_colors_parent", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "CREATE TABLE ";
			stringToExecute2 = " (" +
				"`ColorParentID` int NOT NULL AUTO_INCREMENT, " +
				"`ColorParentName` varchar(50) NOT NULL, " +
				"PRIMARY KEY (`ColorParentID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_colors_parent", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "INSERT INTO ";
			stringToExecute2 = " (ColorParentID, ColorParentName) VALUES " +
				"(1, 'Black'), " +
				"(2, 'Blue'), " +
				"(3, 'Brown'), " +
				"(4, 'Clear'), " +
				"(5, 'Gray'), " +
				"(6, 'Green'), " +
				"(7, 'Metallic'), " +
				"(8, 'Orange'), " +
				"(9, 'Pink'), " +
				"(10, 'Purple'), " +
				"(11, 'Red'), " +
				"(12, 'White'), " +
				"(13, 'Yellow'), " +
				"(14, 'Pattern');";
			process_success = ExecuteChange("generalstore_colors_parent", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}

	/// <summary>
	/// Recreates the community education offering table with no seed rows.
	/// </summary>
	private static bool DoUpdate_260623_8()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Community Education for General Store
		if (process_success == true) {
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_community_education", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "CREATE TABLE ";
			// Columns that are NOT NULL with no default, such as ItemsIncluded, ItemsNeeded,
			// LastRegistrationDate, CreationDate and UpdateDate, must be given on every insert.
			// The composite index lets a lookup on CategoryID and IsDisplayed also read
			// LastRegistrationDate from the index.
			stringToExecute2 = " (" +
				"`CommunityEducationID` int NOT NULL AUTO_INCREMENT, " +
				"`CategoryID` int NOT NULL DEFAULT '0', " +
				"`GenderID` int NOT NULL DEFAULT '0', " +
				"`CategorySubID` int NOT NULL DEFAULT '0', " +
				"`TypeID` int NOT NULL DEFAULT '0', " +
				"`CommunityEducationName` varchar(128) NOT NULL, " +
				"`CommunityEducationDescription` mediumtext, " +
				"`CommunityEducationImage` longblob, " +
				"`LocationID` int NOT NULL DEFAULT '0', " +
				"`InstructorID` int NOT NULL DEFAULT '0', " +
				"`ItemsIncluded` mediumtext NOT NULL, " +
				"`ItemsNeeded` mediumtext NOT NULL, " +
				"`IsGradeRange` smallint DEFAULT NULL, " +
				"`MinGrade` smallint DEFAULT NULL, " +
				"`MaxGrade` smallint DEFAULT NULL, " +
				"`MinAge` smallint DEFAULT NULL, " +
				"`MaxAge` smallint DEFAULT NULL, " +
				"`Fee` decimal(19,2) DEFAULT NULL, " +
				"`LastRegistrationDate` datetime NOT NULL, " +
				"`HasClassReminders` tinyint(1) NOT NULL DEFAULT '1', " +
				"`IsAllowCancellation` tinyint(1) NOT NULL DEFAULT '0', " +
				"`CancellationDeadline` int NOT NULL DEFAULT '0', " +
				"`CancellationDeadlineDays` int DEFAULT NULL, " +
				"`FeeDeadline` int NOT NULL DEFAULT '0', " +
				"`FeeDeadlineDays` int DEFAULT NULL, " +
				"`CancellationPolicy` mediumtext, " +
				"`HasCancellationFee` tinyint(1) NOT NULL DEFAULT '1', " +
				"`CancellationFee` decimal(19,2) DEFAULT NULL, " +
				"`RefundMethod` int NOT NULL DEFAULT '0', " +
				"`LiabilityWaiver` longblob, " +
				"`RoomNumber` varchar(17) DEFAULT NULL, " +
				"`CreationDate` datetime NOT NULL, " +
				"`IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', " +
				"`SortOrder` smallint DEFAULT '0', " +
				"`UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', " +
				"`UpdateDate` datetime NOT NULL, " +
				"PRIMARY KEY (`CommunityEducationID`), " +
				"KEY `idx_gsce_category_display_reg` (`CategoryID`,`IsDisplayed`,`LastRegistrationDate`,`CommunityEducationID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_community_education", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}
	/// <summary>
	/// Recreates the community education display-category table, with the same layout as the
	/// apparel and accessories display tables.
	/// </summary>
	private static bool DoUpdate_260623_9()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Community Education Display Categories for General Store
		if (process_success == true) {
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_community_education_display", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "CREATE TABLE ";
			stringToExecute2 = " (" +
				"`CommunityEducationDisplayCategoryID` int NOT NULL AUTO_INCREMENT, " +
				"`CommunityEducationDisplayCategoryName` varchar(128) NOT NULL, " +
				"`CommunityEducationDisplayCategoryImage` longblob, " +
				"`CommunityEducationDisplayCategoryURL` varchar(100) NOT NULL, " +
				"`IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', " +
				"`SortOrder` smallint NOT NULL DEFAULT '0', " +
				"PRIMARY KEY (`CommunityEducationDisplayCategoryID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_community_education_display", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}
	/// <summary>
	/// Recreates the forms table; CommunityEducationID defaults to 0, and UpdateDate must be
	/// supplied.
	/// </summary>
	private static bool DoUpdate_260623_10()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Community Education Forms for General Store
		if (process_success == true) {
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_community_education_forms", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "CREATE TABLE ";
			stringToExecute2 = " (" +
				"`FormID` int NOT NULL AUTO_INCREMENT, " +
				"`CommunityEducationID` int NOT NULL DEFAULT '0', " +
				"`FormName` varchar(128) NOT NULL, " +
				"`Form` longblob, " +
				"`UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', " +
				"`UpdateDate` datetime NOT NULL, " +
				"PRIMARY KEY (`FormID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_community_education_forms", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}
	/// <summary>
	/// Recreates the instructors table; every name and contact column can be NULL.
	/// </summary>
	private static bool DoUpdate_260623_11()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Community Education Instructors for General Store
		if (process_success == true)
		{
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_community_education_instructors", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true)
		{
			stringToExecute1 = "CREATE TABLE ";
			stringToExecute2 = " (" +
				"`InstructorID` int NOT NULL AUTO_INCREMENT, " +
				"`FirstName` varchar(50) DEFAULT NULL, " +
				"`MiddleName` varchar(50) DEFAULT NULL, " +
				"`LastName` varchar(50) DEFAULT NULL, " +
				"`Email` varchar(200) DEFAULT NULL, " +
				"`Phone` varchar(17) DEFAULT NULL, " +
				"`SortOrder` smallint NOT NULL DEFAULT '0', " +
				"`IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', " +
				"`UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', " +
				"`UpdateDate` datetime NOT NULL, " +
				"PRIMARY KEY (`InstructorID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_community_education_instructors", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}

	/// <summary>
	/// Recreates the locations table; only Title and UpdateDate must be given on insert.
	/// </summary>
	private static bool DoUpdate_260623_12()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Community Education Locations for General Store
		if (process_success == true) {
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_community_education_locations", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "CREATE TABLE ";
			stringToExecute2 = " (" +
				"`LocationID` int NOT NULL AUTO_INCREMENT, " +
				"`Title` varchar(50) NOT NULL, " +
				"`Address1` varchar(50) DEFAULT NULL, " +
				"`Address2` varchar(50) DEFAULT NULL, " +
				"`City` varchar(31) DEFAULT NULL, " +
				"`State` varchar(2) DEFAULT NULL, " +
				"`Zip` varchar(10) DEFAULT NULL, " +
				"`SortOrder` smallint NOT NULL DEFAULT '0', " +
				"`IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', " +
				"`UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', " +
				"`UpdateDate` datetime NOT NULL, " +
				"PRIMARY KEY (`LocationID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_community_education_locations", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}
	/// <summary>
	/// Recreates the session date table; the index on SessionID then SessionDate lets a lookup by
	/// SessionID read that session's dates in date order from the index.
	/// </summary>
	private static bool DoUpdate_260623_13()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Community Education Session Dates for General Store
		if (process_success == true) {
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_community_education_session_dates", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "CREATE TABLE ";
			stringToExecute2 = " (" +
				"`DateID` int NOT NULL AUTO_INCREMENT, " +
				"`SessionID` int NOT NULL DEFAULT '0', " +
				"`SessionDate` datetime DEFAULT NULL, " +
				"`UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', " +
				"`UpdateDate` datetime NOT NULL, " +
				"PRIMARY KEY (`DateID`), " +
				"KEY `idx_gscesd_session_start` (`SessionID`,`SessionDate`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_community_education_session_dates", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}
	/// <summary>
	/// Recreates the sessions table; all seven weekday flags default to 1, and StartDate, EndDate
	/// and UpdateDate must be supplied.
	/// </summary>
	private static bool DoUpdate_260623_14()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Community Education Sessions for General Store
		if (process_success == true) {
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_community_education_sessions", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "CREATE TABLE ";
			stringToExecute2 = " (" +
				"`SessionID` int NOT NULL AUTO_INCREMENT, " +
				"`CommunityEducationID` int NOT NULL DEFAULT '0', " +
				"`SessionNumber` varchar(45) NOT NULL, " +
				"`Capacity` int NOT NULL DEFAULT '0', " +
				"`HasWaitList` tinyint(1) NOT NULL DEFAULT '1', " +
				"`IsSunday` tinyint(1) NOT NULL DEFAULT '1', " +
				"`IsMonday` tinyint(1) NOT NULL DEFAULT '1', " +
				"`IsTuesday` tinyint(1) NOT NULL DEFAULT '1', " +
				"`IsWednesday` tinyint(1) NOT NULL DEFAULT '1', " +
				"`IsThursday` tinyint(1) NOT NULL DEFAULT '1', " +
				"`IsFriday` tinyint(1) NOT NULL DEFAULT '1', " +
				"`IsSaturday` tinyint(1) NOT NULL DEFAULT '1', " +
				"`StartDate` datetime NOT NULL, " +
				"`EndDate` datetime NOT NULL, " +
				"`IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', " +
				"`SortOrder` smallint DEFAULT '0', " +
				"`UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', " +
				"`UpdateDate` datetime NOT NULL, " +
				"PRIMARY KEY (`SessionID`), " +
				"KEY `idx_gsces_ce_display_end` (`CommunityEducationID`,`IsDisplayed`,`EndDate`,`SessionID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_community_education_sessions", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}

	/// <summary>
	/// Recreates the types table with no seed rows, so TypeID values start with the first insert.
	/// </summary>
	private static bool DoUpdate_260623_15()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Community Education Types for General Store
		if (process_success == true) {
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_community_education_types", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true) {
			stringToExecute1 = "CREATE TABLE ";
			stringToExecute2 = " (" +
				"`TypeID` int NOT NULL AUTO_INCREMENT, " +
				"`TypeName` varchar(50) NOT NULL DEFAULT '', " +
				"`IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', " +
				"`SortOrder` smallint NOT NULL DEFAULT '0', " +
				"PRIMARY KEY (`TypeID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_community_education_types", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}

	/// <summary>
	/// Recreates the waitlist table; its only key is the unsigned AutoSequenceID, so nothing stops
	/// the same family member from being listed twice for one session.
	/// </summary>
	private static bool DoUpdate_260623_16()
	{
		bool process_success = true;
		string stringToExecute1, stringToExecute2;

		//Community Education Waitlist General Store
		if (process_success == true)
		{
			stringToExecute1 = "DROP TABLE IF EXISTS ";
			stringToExecute2 = ";";
			process_success = ExecuteChange("generalstore_community_education_waitlist", 1, stringToExecute1, stringToExecute2);
		}
		if (process_success == true)
		{
			stringToExecute1 = "CREATE TABLE ";
			stringToExecute2 = " (" +
				"`AutoSequenceID` int unsigned NOT NULL AUTO_INCREMENT, " +
				"`CommunityEducationID` int NOT NULL, " +
				"`SessionID` int NOT NULL, " +
				"`FamRefNum` bigint NOT NULL, " +
				"`StoreFamilyMemberID` bigint NOT NULL, " +
				"PRIMARY KEY (`AutoSequenceID`) " +
				") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			process_success = ExecuteChange("generalstore_community_education_waitlist", 1, stringToExecute1, stringToExecute2);
		}

		return process_success;
	}
}
