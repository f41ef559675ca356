using System;



using MySql.Data.MySqlClient;











public partial class SqlDatabaseVersionUpdates
{

	// This scenario will apply when DistrictSetup is rebuilt for a school year
	// that already exists in the database.
	static private bool DoUpdate_200504_13()
	{
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// Two digits of the year and two of the next, so 2020 gives "2021" and 2099 gives "9900";
		// this picks the DayNames table for that school year.
		string strShortYear = String.Format("{0:00}{1:00}", gYearToApply%100, (gYearToApply+1)%100);
		string strDayNamesYearTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", strShortYear);

		// Only the 2020 school year is seeded; for any other year nothing runs and true is
		// returned.
		if (gYearToApply == 2020)
        {
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				// The insert has no column list, so each SpecialAtt table must have exactly these
				// four columns in this order: day number, attendance code, user name and
				// timestamp.
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				// Each numbered or lettered SpecialAtt table gets a full copy of the day numbers
				// and attendance codes from the same DayNames table. The first failure stops all
				// later copies.
				bContinue = ExecuteChange("SysInfo_SpecialAtt_01", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
            {
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_02", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_03", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_04", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_05", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
				{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_06", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_07", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_08", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_09", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_10", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_11", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_12", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_EC", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_HK", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_KA", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_KB", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_KC", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_KD", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
			if (bContinue)
			{
				strQueryStart = "INSERT INTO ";
				strQueryEnd = " SELECT daynumber, attcode, 'JMCADMIN', NOW() FROM " + strDayNamesYearTable + ";";
				bContinue = ExecuteChange("SysInfo_SpecialAtt_KG", SqlTableDefinitions.TABLE_SysInfo_SpecialAtt, strQueryStart, strQueryEnd);
			}
		}
		
		return bContinue;
	}

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200507_1()
	{
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		if (bContinue)
		{
			// Drop any existing downloadable links table
			strQueryStart = "DROP TABLE IF EXISTS ";
			strQueryEnd = ";";
			// Dropping first discards any stored links and file contents, so the create below
			// always starts from an empty table.
			bContinue = ExecuteChange("parent_downloadable_links", SqlTableDefinitions.TABLE_parent_downloadable_links, strQueryStart, strQueryEnd);
		}
		if (bContinue)
		{
			strQueryStart = "CREATE TABLE  ";
			strQueryEnd = " (" +
						  "  `LinkDisplayName` varchar(50) NOT NULL DEFAULT '', " +
						  "  `FileName` varchar(200) NOT NULL, " +
						  "  `FileContents` longblob, " +
						  "  `UpdateUsername` varchar(100) DEFAULT NULL, " +
						  "  `UpdateDate` datetime DEFAULT NULL, " +
						  "  `SortOrder` int(3) NOT NULL DEFAULT 0, " +
						  "  `LinkNumber` int(3) NOT NULL, " +
						  "  `FileDescription` varchar(300) NOT NULL DEFAULT '', " +
						  "  `IsActive` bool NOT NULL DEFAULT true); ";
			bContinue = ExecuteChange("parent_downloadable_links", SqlTableDefinitions.TABLE_parent_downloadable_links, strQueryStart, strQueryEnd);
		}

		return bContinue;
	}

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200507_2()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// Parent App - supress push notifications if you have checked all links
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			// The new column is placed after laststuregistrationdate and starts as null for every
			// contact.
			strQueryEnd = " ADD `AllDownloadLinksClicked` DATETIME DEFAULT NULL AFTER `laststuregistrationdate`;";
			bContinue = ExecuteChange("Contacts", SqlTableDefinitions.TABLE_Contacts, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200507_3()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		if (bContinue)
		{
			// Same year-table naming as in DoUpdate_200504_13, for example 2019 gives "1920".
			string strShortYear = String.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);
			string strDayNamesYearTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", strShortYear);
			// Only years before 2020 are updated here.
			if (bContinue && gYearToApply < 2020)
			{
				// Building 0 selects the admin-info table named for the year without a specific
				// building.
				short BuildingNumber = 0;
				string composeDestTable = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("SysInfo_AdminInfo", SqlTableDefinitions.TABLE_SysInfo_AdminInfo, gYearToApply, BuildingNumber);
				strQueryStart = "UPDATE ";
				 // The last school day is the day just before the first DayNames row with no date.
				 // For example, if day 181 is the first undated row, lastschooldaynumber becomes
				 // 180. If every row has a date, the derived table is empty, the join matches
				 // nothing and no admin row changes.
				 strQueryEnd = " a, (SELECT daynumber - 1 AS daynumber FROM " + strDayNamesYearTable + " WHERE daydate IS NULL ORDER BY daynumber ASC LIMIT 1) d " +
							  " SET a.firstschooldaynumber = 1 " +
							  " , a.lastschooldaynumber = d.daynumber; ";
				// The fully composed table name is passed here rather than the base name, with 1
				// as the table type.
				bContinue = ExecuteChange(composeDestTable, 1, strQueryStart, strQueryEnd);
			}
		}
		return bContinue;
	}

				// This scenario will apply to proper existing upgrades as there is no other place to apply it.
				static private bool DoUpdate_200513_1()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			// Changing to TEXT lifts the previous length limit on preference values. The character
			// set and collation stay latin1.
			strQueryEnd = " MODIFY COLUMN `Value` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
			bContinue = ExecuteChange("Preferences", SqlTableDefinitions.TABLE_Preferences, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200519_1()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		if (bContinue)
		{
			strQueryStart = "DELETE FROM ";
			strQueryEnd = ";";
			// Every cutoff row is removed, and this step inserts none back.
			bContinue = ExecuteChange("static_lunchdeterminationcutoffs", SqlTableDefinitions.TABLE_static_LunchDeterminationCutoffs, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}

	// This scenario will apply when DistrictSetup is rebuilt for a school year
	// that already exists in the database.
	static private bool DoUpdate_200526_1()
	{
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// For release v20.00 static_SpecialEdSettings_RalvoBex has added a new column 'EndYearAsOfFall'.
		// Since the only value that needs a end year is 10.  I am just doing manually.

		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			// Both year columns are added in this order at the end of the table. The positional
			// insert below depends on that order.
			strQueryEnd = " ADD COLUMN StartYearAsOfFall smallint(6) default null, ADD COLUMN EndYearAsOfFall smallint(6) default null;";
			bContinue = ExecuteChange("static_SpecialEdSettings_RalvoBex", SqlTableDefinitions.TABLE_static_SpecialEdSettings_RalvoBex, strQueryStart, strQueryEnd);
		}

		if (bContinue)
		{
			strQueryStart = "UPDATE ";
			// Code 10 is closed after 2019. With no start year, it stays valid for every earlier
			// year.
			strQueryEnd = " SET EndYearAsOfFall = 2019 WHERE SettingCode = 10;";
			bContinue = ExecuteChange("static_SpecialEdSettings_RalvoBex", SqlTableDefinitions.TABLE_static_SpecialEdSettings_RalvoBex, strQueryStart, strQueryEnd);
		}
		if (bContinue)
		{
			strQueryStart = "INSERT INTO ";
			// Each row holds setting code, description, start year and end year, in table order.
			// The new codes are open-ended from 2020.
			strQueryEnd = " VALUES " +
							" (20, 'Public School Inside regular class 80% or more of the day',     2020, null)," +
							"(21, 'Public School Inside regular class 40% through 79% of the day', 2020, null)," +
							"(22, 'Public School Inside regular class less than 40% of the day',   2020, null);";
			bContinue = ExecuteChange("static_SpecialEdSettings_RalvoBex", SqlTableDefinitions.TABLE_static_SpecialEdSettings_RalvoBex, strQueryStart, strQueryEnd);
		}

		return bContinue;
	}

	// This scenario will apply when DistrictSetup is rebuilt for a school year
	// that already exists in the database.
	static private bool DoUpdate_200526_2()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		if (bContinue)
		{
			strQueryStart = "UPDATE ";
			strQueryEnd = " SET ProgramDescription = 'Early Childhood Ed Program, Head Start' WHERE ProgramCode = '14';";
			bContinue = ExecuteChange("static_programs_ralvobex_ne", SqlTableDefinitions.TABLE_static_programs_ralvobex_ne, strQueryStart, strQueryEnd);
		}
		if (bContinue)
		{
			strQueryStart = "UPDATE ";
			strQueryEnd = " SET ProgramDescription = 'Early Childhood Ed Program, not Head Start' WHERE ProgramCode = '44';";
			bContinue = ExecuteChange("static_programs_ralvobex_ne", SqlTableDefinitions.TABLE_static_programs_ralvobex_ne, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}


	static private bool DoUpdate_200528_1()
	{
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// The primary key is a list of columns 
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			// The drop and the add happen in one statement. If existing rows repeat any
			// combination of these four columns, the new key fails and the chain stops.
			strQueryEnd = " DROP PRIMARY KEY, ADD PRIMARY KEY USING BTREE(`PreferenceKey`, `TeacherNumber`, `YearAsOfSpring`, `BuildingNumber`);";
			bContinue = ExecuteChange("PreferencesTeacher", SqlTableDefinitions.TABLE_PreferencesTeacher, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200528_2()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// This is to fix a problem: the Comment field is truncated when user records C19 entries in Scoring Guide's comment column.
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			strQueryEnd = " MODIFY COLUMN `Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
			bContinue = ExecuteChange("Gradebook_SB_BenchmarkResults", SqlTableDefinitions.TABLE_Gradebook_SB_BenchmarkResults, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}
	
	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200528_3()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// This is to fix a problem: the Comment field is truncated when user records C19 entries in Scoring Guide's comment column.
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			strQueryEnd = " MODIFY COLUMN `Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
			bContinue = ExecuteChange("Gradebook_SB_StandardResults", SqlTableDefinitions.TABLE_Gradebook_SB_StandardResults, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200528_4()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// This is to fix a problem: the Comment field is truncated when user records C19 entries in Scoring Guide's comment column.
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			strQueryEnd = " MODIFY COLUMN `Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
			bContinue = ExecuteChange("Incoming_BenchmarkResults", SqlTableDefinitions.TABLE_Incoming_BenchmarkResults, strQueryStart, strQueryEnd);
		}
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			strQueryEnd = " MODIFY COLUMN `Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
			bContinue = ExecuteChange("Incoming_BenchmarkResultsCalculated", SqlTableDefinitions.TABLE_Incoming_BenchmarkResultsCalculated, strQueryStart, strQueryEnd);
		}
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			strQueryEnd = " MODIFY COLUMN `Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
			bContinue = ExecuteChange("Incoming_StandardResults", SqlTableDefinitions.TABLE_Incoming_StandardResults, strQueryStart, strQueryEnd);
		}
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			strQueryEnd = " MODIFY COLUMN `Comment` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
			bContinue = ExecuteChange("Incoming_StandardResultsCalculated", SqlTableDefinitions.TABLE_Incoming_StandardResultsCalculated, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}

	// This scenario will apply when DistrictSetup is rebuilt for a school year
	// that already exists in the database.
	static private bool DoUpdate_200603_1()
	{
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// For release v20.00 static_programs_ralvobex_ne has added a new column 'EndYearAsOfFall'.

		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			// These columns must exist before the updates and inserts below can set them.
			strQueryEnd = " ADD COLUMN StartYearAsOfFall smallint(6) default null, " +
				" ADD COLUMN EndYearAsOfFall smallint(6) default null; ";
			bContinue = ExecuteChange("static_programs_ralvobex_ne", SqlTableDefinitions.TABLE_static_programs_ralvobex_ne, strQueryStart, strQueryEnd);
		}

		if (bContinue)
		{
			strQueryStart = "UPDATE ";
			// The old code 14 row is closed after 2019 and renamed. This overwrites the
			// description that DoUpdate_200526_2 set.
			strQueryEnd = " SET EndYearAsOfFall = 2019, " +
							"ProgramDescription = 'NDE Approved Early Childhood Ed Program, Head Start' " +
							"where ProgramCode = '14';";
			bContinue = ExecuteChange("static_programs_ralvobex_ne", SqlTableDefinitions.TABLE_static_programs_ralvobex_ne, strQueryStart, strQueryEnd);
		}
		if (bContinue)
		{
			strQueryStart = "UPDATE ";
			strQueryEnd = " SET EndYearAsOfFall = 2019, " +
							"ProgramDescription = 'NDE Approved Early Childhood Ed Program, not Head Start' " +
							"where ProgramCode = '44';";
			bContinue = ExecuteChange("static_programs_ralvobex_ne", SqlTableDefinitions.TABLE_static_programs_ralvobex_ne, strQueryStart, strQueryEnd);
		}
		if (bContinue)
		{
			strQueryStart = "INSERT INTO ";
			// The replacement codes carry the year in the code itself, so they do not collide with
			// the closed '14' and '44' rows.
			strQueryEnd = "  (ProgramCode, ProgramType, ProgramDescription, StartYearAsOfFall) " +
				"VALUES  " +
				"('2020_14', 'Early Head Start', 'Early Childhood Ed Program, Head Start Student', 2020 ),  " +
				"('2020_44', 'Public Preschool', 'Early Childhood Ed Program, not Head Start Student', 2020);";
			bContinue = ExecuteChange("static_programs_ralvobex_ne", SqlTableDefinitions.TABLE_static_programs_ralvobex_ne, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200604_1()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// Admin - Added IsAllowTeacherViewAllDiscipline column to SysInfo_AdminInfo Table
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			// Every existing admin row gets 0 here, which leaves viewing of all discipline turned
			// off.
			strQueryEnd = " ADD COLUMN IsAllowTeacherViewAllDiscipline int(2) NOT NULL DEFAULT 0;";
			bContinue = ExecuteChange("SysInfo_AdminInfo", SqlTableDefinitions.TABLE_SysInfo_AdminInfo, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200604_2()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// Set default checkbox for new setting in Admin year to year migration
		if (bContinue)
		{
			strQueryStart = "INSERT INTO ";
			strQueryEnd =
				" (checkboxname, buildingnum) " +
				"VALUES ('cb_import_edit_fees', 0); ";
			bContinue = ExecuteChange("BeginningOfYearChecklist", SqlTableDefinitions.TABLE_BeginningOfYearChecklist, strQueryStart, strQueryEnd);
		}

		return bContinue;
	}

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200611_1()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// C19 needs its own crisis event code
		// StaticCodeCrisisEventTypeNE.GetFullList(...) checks for field count as 3
		if (bContinue)
		{
			strQueryStart = "INSERT INTO ";
			// The insert has no column list, so the table must hold exactly three columns.
			strQueryEnd = " VALUES" +
							"  ('COVID-19','COVID-19','2020');";
			bContinue = ExecuteChange("static_crisis_event_types_NE", SqlTableDefinitions.TABLE_static_crisis_event_types_NE, strQueryStart, strQueryEnd);
		}

		return bContinue;
	}

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200612_1()
	{
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// For parent mobile app - drop any existing device ids table
		if (bContinue)
		{
			strQueryStart = "DROP TABLE IF EXISTS ";
			strQueryEnd = ";";
			// Existing device registrations are discarded together with the table.
			bContinue = ExecuteChange("mobile_parent_deviceids", SqlTableDefinitions.TABLE_mobile_parent_deviceids, strQueryStart, strQueryEnd);
		}
		if (bContinue)
		{
			strQueryStart = "CREATE TABLE ";
			strQueryEnd = " (" +
				"  `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, " +
				"`FamRefNum` bigint(20) NOT NULL DEFAULT '0', " +
				"`DeviceToken` varchar(300) NOT NULL, " +
				"`MobileOS` int(10) unsigned NOT NULL, " +
				"`Email_Alerts` tinyint(3) unsigned NOT NULL DEFAULT '0', " +
				"`PushNotifi_Alerts` tinyint(3) unsigned NOT NULL DEFAULT '0', " +
				"`UpdateDate` datetime NOT NULL, " +
				"PRIMARY KEY(`AutoSequenceID`) " +
				")  ENGINE = InnoDB AUTO_INCREMENT = 1 DEFAULT CHARSET = utf8; ";
			bContinue = ExecuteChange("mobile_parent_deviceids", SqlTableDefinitions.TABLE_mobile_parent_deviceids, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}
	// This scenario will apply to proper previous year upgrades as there is no other place to apply it.
	static private bool DoUpdate_200612_2()
	{
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// For new flex schedule feature - drop any existing FlexSchedule table
		if (bContinue)
		{
			strQueryStart = "DROP TABLE IF EXISTS ";
			strQueryEnd = ";";
			// Dropping the table also removes every stored flex schedule. Offerings and student
			// rows live in separate tables that the next two steps rebuild.
			bContinue = ExecuteChange("FlexSchedule", SqlTableDefinitions.TABLE_FlexSchedule, strQueryStart, strQueryEnd);
		}
		// Create new table
		if (bContinue)
		{
			// Have to rebuild these for previous years because of their unique infrastructure
			strQueryStart = "CREATE TABLE ";
			strQueryEnd = " (" +
			"  `FlexScheduleID` int(11) NOT NULL AUTO_INCREMENT, " +
			"`Title` varchar(200) NOT NULL, " +
			"`StartDate` datetime NOT NULL, " +
			"`EndDate` datetime DEFAULT NULL, " +
			"`UpdateUserName` varchar(33) NOT NULL DEFAULT 'JMCADMIN', " +
			"`UpdateDate` datetime NOT NULL, " +
			"`RecurrenceParentID` int(11) DEFAULT NULL, " +
			"`RecurrenceRule` text, " +
			"PRIMARY KEY(`FlexScheduleID`) USING BTREE " +
			") ENGINE = InnoDB DEFAULT CHARSET = utf8; ";
			bContinue = ExecuteChange("FlexSchedule", SqlTableDefinitions.TABLE_FlexSchedule, strQueryStart, strQueryEnd);
		}

		return bContinue;
	}
	// This scenario will apply to proper previous year upgrades as there is no other place to apply it.
	static private bool DoUpdate_200612_3()
	{
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// For new flex schedule feature - drop any existing FlexSchedule_Offerings table
		if (bContinue)
		{
			strQueryStart = "DROP TABLE IF EXISTS ";
			strQueryEnd = ";";
			bContinue = ExecuteChange("FlexSchedule_Offerings", SqlTableDefinitions.TABLE_FlexSchedule_Offerings, strQueryStart, strQueryEnd);
		}
		// Create new table
		if (bContinue)
		{
			// Have to rebuild these for previous years because of their unique infrastructure
			strQueryStart = "CREATE TABLE ";
			// The IsPrivate column defaults to 1, so new offerings are private unless set
			// otherwise.
			strQueryEnd = " (" +
				"  `OfferingID` int(11) NOT NULL AUTO_INCREMENT, " +
				"`FlexScheduleID` int(11) NOT NULL, " +
				"`TeacherNumber` smallint(6) NOT NULL, " +
				"`CourseNumber` smallint(6) NOT NULL DEFAULT '0', " +
				"`SectionID` smallint(6) NOT NULL DEFAULT '0', " +
				"`GradeTermCode` smallint(6) NOT NULL DEFAULT '0', " +
				"`OfferingName` text NOT NULL, " +
				"`RoomNumber` smallint(6) NOT NULL, " +
				"`IsPrivate` tinyint(1) NOT NULL DEFAULT '1', " +
				"`Capacity` smallint(6) NOT NULL, " +
				"PRIMARY KEY(`OfferingID`) USING BTREE " +
				") ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
			bContinue = ExecuteChange("FlexSchedule_Offerings", SqlTableDefinitions.TABLE_FlexSchedule_Offerings, strQueryStart, strQueryEnd);
		}

		return bContinue;
	}
	// This scenario will apply to proper previous year upgrades as there is no other place to apply it.
	static private bool DoUpdate_200612_4()
	{
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// For new flex schedule feature - drop any existing FlexSchedule_Offerings_Students table
		if (bContinue)
		{
			strQueryStart = "DROP TABLE IF EXISTS ";
			strQueryEnd = ";";
			bContinue = ExecuteChange("FlexSchedule_Offerings_Students", SqlTableDefinitions.TABLE_FlexSchedule_Offerings_Students, strQueryStart, strQueryEnd);
		}
		// Create new table
		if (bContinue)
		{
			// Have to rebuild these for previous years because of their unique infrastructure
			strQueryStart = "CREATE TABLE ";
			// The key is the pair of offering and student, so a student can appear only once per
			// offering.
			strQueryEnd = " (" +
				"  `OfferingID` int(11) NOT NULL, " +
				"`StuRefNum` bigint(20) NOT NULL, " +
				"`AttCode` smallint(6) NOT NULL, " +
				"`IsLocked` tinyint(1) NOT NULL DEFAULT '1', " +
				"`IsStudentSignUp` tinyint(1) NOT NULL DEFAULT '0', " +
				"PRIMARY KEY (`OfferingID`,`StuRefNum`) USING BTREE " +
				") ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
			bContinue = ExecuteChange("FlexSchedule_Offerings_Students", SqlTableDefinitions.TABLE_FlexSchedule_Offerings_Students, strQueryStart, strQueryEnd);
		}

		return bContinue;
	}

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200612_5()
	{
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// For new flex schedule feature - Add flex title and active days to SysInfo_AdminInfo for easier viewing in HMS/STU Admin Info
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			// Both columns go directly after LastSchoolDayNumber, with the active-days count
			// placed after the title.
			strQueryEnd = " ADD COLUMN `FlexScheduleTitle` TEXT AFTER `LastSchoolDayNumber`, " +
							" ADD COLUMN `FlexScheduleActiveDays` SMALLINT(6) DEFAULT 0 AFTER `FlexScheduleTitle`; ";
			bContinue = ExecuteChange("SysInfo_AdminInfo", SqlTableDefinitions.TABLE_SysInfo_AdminInfo, strQueryStart, strQueryEnd);
		}

		return bContinue;
	}

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200616_1()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// For C19 HAC
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			// Event resource types longer than the previous width now fit, up to 75 characters.
			strQueryEnd = " MODIFY COLUMN `ResourceType` varchar(75) NOT NULL;";
			bContinue = ExecuteChange("RalvoBex_Events", SqlTableDefinitions.TABLE_RalvoBex_Events, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200616_2()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// After 5.5, SERCPP got wiped out.
		// Is_DLSR has relationship to only a couple of (records of) tables.
		if (bContinue)
		{
			strQueryStart = "UPDATE ";
			// Only the end year changes. The SERCPP row remains, closed after 2019.
			strQueryEnd = " SET EndYearAsOfFall = 2019 WHERE ProgramCode = 'SERCPP';";
			bContinue = ExecuteChange("static_programs_ralvobex", SqlTableDefinitions.TABLE_static_programs_ralvobex, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}

	// This scenario will apply when DistrictSetup is rebuilt for a school year
	// that already exists in the database.
	static private bool DoUpdate_200616_3()
	{
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// It seems that this code "static_dualenrollmentcreditcodes_wi" table had existed, but in the
		// HMS database versions 20200518-5.5a, there was no value inserted into the table, so I had to reinsert
		// the original code from 5.3 - 5.5a.
		// I decided to use the <state abbreviation> aka. lic_State(from the Nugget Spec) as the foreign key in between "static_dualenrollmentcreditcodes_<state>" and
		// DualEnrollmentCredit(in CourseSections).
		// Although no other state was specified in s&o to implement the Dual Enrollment functionality, NE still needs this table with proper "code -> text" translation.

		if (bContinue) 
		{
			// The CreditCode(int8) is now changed to char(20).
			strQueryStart = "ALTER TABLE ";
			// The column must be widened to char(20) first; the text codes below would not fit the
			// old integer type.
			strQueryEnd = " MODIFY COLUMN `CreditCode` char(20) default null;";
			bContinue = ExecuteChange("static_dualenrollmentcreditcodes_wi", SqlTableDefinitions.TABLE_static_dualenrollmentcreditcodes_XX, strQueryStart, strQueryEnd);
		}
		if (bContinue) // though this is supposed to be null, let's set it to 2019.
		{
			strQueryStart = "UPDATE ";
			// The unprefixed WI codes are closed after 2019, so they remain visible for earlier
			// years only.
			strQueryEnd = " SET EndYearAsOfFall = 2019 WHERE CreditCode IN ('CC_PrivC','CC_TechC','CC_TribC','HSC_PrivC','HSC_TechC','HSC_TribC');";
			bContinue = ExecuteChange("static_dualenrollmentcreditcodes_wi", SqlTableDefinitions.TABLE_static_dualenrollmentcreditcodes_XX, strQueryStart, strQueryEnd);
		}
		if (bContinue)
		{
			// I choose to add the "WI_" to the front of all CreditCode prefix to increase its particularity.
			strQueryStart = "INSERT INTO ";
			// Each row holds id, code, short text, long text, start year and end year,
			// positionally. All the new codes are open-ended from 2020.
			strQueryEnd = " VALUES " +
				" (110, 'WI_CC_PrivC', 'College Course with WI Private College', 'College Course with WI Private College',2020,null), " +
				"(111, 'WI_CC_TechC', 'College Course with WI Technical College', 'College Course with WI Technical College',2020,null), " +
				"(112, 'WI_CC_TribC', 'College Course with WI Tribal College', 'College Course with WI Tribal College',2020,null), " +
				"(210, 'WI_HSC_PrivC', 'High School Course with WI Private College', 'High School Course with WI Private College',2020,null), " +
				"(211, 'WI_HSC_TechC', 'High School Course with WI Technical College', 'High School Course with WI Technical College',2020,null), " +
				"(212, 'WI_HSC_TribC', 'High School Course with WI Tribal College', 'High School Course with WI Tribal College',2020,null), " +
				"(300, 'OOS', 'Out-of-state Dual Enrollment', 'Out-of-state Dual Enrollment',2020,null);";
			bContinue = ExecuteChange("static_dualenrollmentcreditcodes_wi", SqlTableDefinitions.TABLE_static_dualenrollmentcreditcodes_XX, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}

    // This scenario will apply to proper existing upgrades as there is no other place to apply it.
    static private bool DoUpdate_200616_4()
    {
        bool bContinue = true;
        string strQueryStart = "";
        string strQueryEnd = "";

        // This is part of what is needed for v20.00 to support WI Dual Enrollment.
        // Prior versions - 5.3 > 5.5a - use a static value of WI_HSC_PrivC
        // instead of a table with various state abbreviations.

        if (bContinue)
        {
            // The school specs are read for the latest year in the database, not for the year
            // being applied.
            short compareyear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
            if (compareyear == 0)
            {
                // An empty database reports year 0, so the specs are read for 2019 instead.
                compareyear = (short)2019;
            }
            short ReturnCode = 0;
            Lic_Specs_thread_safe.SchoolSpecsData[] schoolspecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            schoolspecs = Lic_Specs_thread_safe.GetNuggetSpecs(compareyear, out ReturnCode, gMyConnection);

            // Only the first building's state decides the remap, and only from the 2020 year
            // onward. This must run after DoUpdate_200616_3 has added the WI_ prefixed codes these
            // values now point to.
            if (schoolspecs[0].lic_State == "WI" && gYearToApply >= 2020)
            {
                if (bContinue)
                {
                    strQueryStart = "UPDATE ";
                    // Each code is renamed separately and only exact old values match, so running
                    // this a second time changes nothing.
                    strQueryEnd = " SET DualEnrollCredit='WI_CC_PrivC' WHERE DualEnrollCredit = 'CC_PrivC';";
                    bContinue = ExecuteChange("CourseSections", SqlTableDefinitions.TABLE_CourseSections, strQueryStart, strQueryEnd);
                }
                if (bContinue)
                {
                    strQueryStart = "UPDATE ";
                    strQueryEnd = " SET DualEnrollCredit='WI_CC_TechC' WHERE DualEnrollCredit = 'CC_TechC';";
                    bContinue = ExecuteChange("CourseSections", SqlTableDefinitions.TABLE_CourseSections, strQueryStart, strQueryEnd);
                }
                if (bContinue)
                {
                    strQueryStart = "UPDATE ";
                    strQueryEnd = " SET DualEnrollCredit='WI_CC_TribC' WHERE DualEnrollCredit = 'CC_TribC';";
                    bContinue = ExecuteChange("CourseSections", SqlTableDefinitions.TABLE_CourseSections, strQueryStart, strQueryEnd);
                }
                if (bContinue)
                {
                    strQueryStart = "UPDATE ";
                    strQueryEnd = " SET DualEnrollCredit='WI_HSC_PrivC' WHERE DualEnrollCredit = 'HSC_PrivC';";
                    bContinue = ExecuteChange("CourseSections", SqlTableDefinitions.TABLE_CourseSections, strQueryStart, strQueryEnd);
                }
                if (bContinue)
                {
                    strQueryStart = "UPDATE ";
                    strQueryEnd = " SET DualEnrollCredit='WI_HSC_TechC' WHERE DualEnrollCredit = 'HSC_TechC';";
                    bContinue = ExecuteChange("CourseSections", SqlTableDefinitions.TABLE_CourseSections, strQueryStart, strQueryEnd);
                }
                if (bContinue)
                {
                    strQueryStart = "UPDATE ";
                    strQueryEnd = " SET DualEnrollCredit='WI_HSC_TribC' WHERE DualEnrollCredit = 'HSC_TribC';";
                    bContinue = ExecuteChange("CourseSections", SqlTableDefinitions.TABLE_CourseSections, strQueryStart, strQueryEnd);
                }
            }
        }
        return bContinue;
    }

    // This scenario will apply to proper existing upgrades as there is no other place to apply it.
    static private bool DoUpdate_200618_1()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// Graduation Requirements
		if (bContinue)
		{
            // Have to rebuild these for previous years because of their unique infrastructure
            strQueryStart = "DROP TABLE IF EXISTS ";
            strQueryEnd = ";";
            // Any stored graduation requirements are discarded along with the table.
            bContinue = ExecuteChange("GraduationRequirements", SqlTableDefinitions.TABLE_GraduationRequirements, strQueryStart, strQueryEnd);
        }
        // Create new table
        if (bContinue)
        {
            strQueryStart = "CREATE TABLE ";
            // Credit columns are float(5,2) unsigned, so they hold at most 999.99 and reject
            // negative values. Each row is keyed only by YearAsOfFall, which may be null.
            strQueryEnd = " (" +
                "  `YearAsOfFall` smallint(6) default null," +
                "  `EnglishLanguageAndLiteratureCredits` float(5,2) unsigned DEFAULT 0.00, " +
                "`MathematicsCredits` float(5,2) unsigned DEFAULT 0.00, " +
                "`LifeAndPhysicalScienceCredits` float(5,2) unsigned DEFAULT 0.00, " +
                "`SocialScienceAndHistoryCredits` float(5,2) unsigned DEFAULT 0.00, " +
                "`FineAndPerformingArtsCredits` float(5,2) unsigned DEFAULT 0.00, " +
                "`MiscellaneousRequiredCredits` float(5,2) unsigned DEFAULT 0.00, " +
                "`WorldLanguagesCredits` float(5,2) unsigned DEFAULT 0.00, " +
                "`HealthCredits` float(5,2) unsigned DEFAULT 0.00, " +
                "`PhysicalEducationCredits` float(5,2) unsigned DEFAULT 0.00, " +
                "`ComputerScienceCredits` float(5,2) unsigned DEFAULT 0.00, " +
                "`CareerTechnicalEducationCredits` float(5,2) unsigned DEFAULT 0.00, " +
                "`PersonalFinanceCredits` float(5,2) unsigned DEFAULT 0.00, " +
                "`RecommendedElectiveCredits` float(5,2) unsigned DEFAULT 0.00, " +
                "`TotalCredits` float(5,2) unsigned DEFAULT 0.00, " +
                "`HealthCreditsGrades7and8` float(5,2) unsigned DEFAULT 0.00, " +
                "`CommunityServiceHours` float(5,2) unsigned DEFAULT 0.00, " +
                "`IsCivicsExamRequired` tinyint(1) NOT NULL DEFAULT 0, " +
                "`ReasonForMiscellaneousRequiredCredits` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL " +
                "  )  ENGINE = InnoDB AUTO_INCREMENT = 1 DEFAULT CHARSET = utf8; ";
            bContinue = ExecuteChange("GraduationRequirements", SqlTableDefinitions.TABLE_GraduationRequirements, strQueryStart, strQueryEnd);
        }
        return bContinue;
    }

    // This scenario will apply to proper existing upgrades as there is no other place to apply it.
    static private bool DoUpdate_200618_4()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// For new flex schedule feature - This fixes data for the Title and UpdateUserName fields if users typed Unicode characters
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			// This requires the FlexSchedule table created by DoUpdate_200612_2. Both columns
			// become utf8 TEXT, so their earlier length limits no longer apply.
			strQueryEnd = " MODIFY COLUMN `Title` TEXT CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL, " +
							" MODIFY COLUMN `UpdateUserName` TEXT CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL; ";
			bContinue = ExecuteChange("FlexSchedule", SqlTableDefinitions.TABLE_FlexSchedule, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}

    // This scenario will apply to proper existing upgrades as there is no other place to apply it.
    static private bool DoUpdate_200618_5()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// For new flex schedule feature - Remove these unused columns
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			// These three columns come from the table built by DoUpdate_200612_3. This must run
			// after that step, or the drop fails.
			strQueryEnd = " DROP COLUMN `CourseNumber`, " +
							" DROP COLUMN `SectionID`, " +
							" DROP COLUMN `GradeTermCode`; ";
			bContinue = ExecuteChange("FlexSchedule_Offerings", SqlTableDefinitions.TABLE_FlexSchedule_Offerings, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}

    // This scenario will apply to proper existing upgrades as there is no other place to apply it.
    static private bool DoUpdate_200618_6()
    {
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// For new flex schedule feature - Add Admin preference for teachers' ability to create a flex schedule
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			// This also goes directly after LastSchoolDayNumber. Because it runs after
			// DoUpdate_200612_5, it ends up in front of FlexScheduleTitle.
			strQueryEnd = " ADD COLUMN `IsAllowTeachersFlexSchedules` TINYINT(1) NOT NULL DEFAULT 0 AFTER `LastSchoolDayNumber`; ";
			bContinue = ExecuteChange("SysInfo_AdminInfo", SqlTableDefinitions.TABLE_SysInfo_AdminInfo, strQueryStart, strQueryEnd);
		}

		return bContinue;
	}

	
	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200618_2()
	{
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

	// Add signaure feature to user preferences
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			strQueryEnd = " ADD COLUMN EmailSignature text;";
			// This needs two separate ALTERs. If the second fails, the signature text column
			// remains without its flag.
			bContinue = ExecuteChange("privs", SqlTableDefinitions.TABLE_Privs, strQueryStart, strQueryEnd);
		}
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			strQueryEnd = " ADD COLUMN IsIncludeSignature bool not null default 0;";
			bContinue = ExecuteChange("privs", SqlTableDefinitions.TABLE_Privs, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200618_3()
	{
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";

		// Mobile/Web App Parent Registration Form - Allow for optional School Website
		if (bContinue)
		{
			strQueryStart = "ALTER TABLE ";
			// The new column is placed after SchoolFax and starts as null.
			strQueryEnd = " ADD COLUMN `SchoolWebSite` TEXT AFTER `SchoolFax`; ";
			bContinue = ExecuteChange("SysInfo_ParentMobileApp", SqlTableDefinitions.TABLE_SysInfo_ParentMobileApp, strQueryStart, strQueryEnd);
		}
        return bContinue;
    }

	// This scenario will apply to proper existing upgrades as there is no other place to apply it.
	static private bool DoUpdate_200623_1()
	{
		bool bContinue = true;
		string strQueryStart = "";
		string strQueryEnd = "";


		// Create language table
		if (bContinue)
		{
			// Drop any existing table
			strQueryStart = "DROP TABLE IF EXISTS ";
			strQueryEnd = ";";
			// The table is rebuilt from scratch, so the language list is always exactly the one
			// inserted below.
			bContinue = ExecuteChange("static_languages_ia_biliteracy_seal", SqlTableDefinitions.TABLE_static_languages_ia_biliteracy_seal, strQueryStart, strQueryEnd);
		}
		if (bContinue)
		{
			strQueryStart = "CREATE TABLE ";
			// There is no key, so codes are not checked for uniqueness.
			strQueryEnd = " (" +
				"  `Code` varchar(3) DEFAULT NULL, " +
				" `Language` varchar(100) DEFAULT NULL " +
				" ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
			bContinue = ExecuteChange("static_languages_ia_biliteracy_seal", SqlTableDefinitions.TABLE_static_languages_ia_biliteracy_seal, strQueryStart, strQueryEnd);
		}
		if (bContinue)
		{
			// Populate the Seal of Biliteracy table (for previous years)
			strQueryStart = "INSERT INTO ";
			// The doubled backslash in C# becomes \' in the SQL, which escapes the quote inside
			// Yup'ik.
			strQueryEnd =
			" VALUES " +
			 "('afr','Afrikaans'),('aka','Akan-Twl'),('alb','Albanian'),('amh','Amharic'),('ase','American Sign Language'),('ara','Arabic'),('arm','Armenian')," +
			 "('aii','Assyrian (neo-Aramaic)'),('aze','Azerbaljani'),('bal','Baluchi'),('ben','Bengali'),('bos','Bosnian'),('bul','Bulgarian'),('bur','Burmese'),('khm','Cambodian (Central Khmer)')," +
			 "('ceb','Cebuano'),('cbk','Chavacano (Zamboanga)'),('che','Chechen'),('cnh','Chin (Hakha)'),('chu','Chinese'),('yue','Chinese (Cantonese)'),('cmn','Chinese (Mandarin)'),('cze','Czech'),('dan','Danish')," +
			 "('prs','Dari'),('dut','Dutch'),('fil','Filipino'),('fin','Finnish'),('fre','French'),('geo','Georgian'),('ger','German'),('gre','Greek'),('guj','Guajarati')," +
			 "('hat','Haitian Creole'),('hau','Hausa'),('heb','Hebrew'),('hin','Hindi'),('hmn','Hmong'),('hun','Hungarian'),('ilo','Illocano'),('ind','Indonesian'),('ita','Italian')," +
			 "('jpn','Japanese'),('jav','Javanese'),('kaz','Kazakh'),('kon','Kikongo'),('kin','Kinyarwanda'),('run','Kirundi'),('kor','Korean'),('kri','Krio'),('kmr','Kurdish-Kurmanji')," +
			 "('ckb','Kurdish-Sorani'),('lao','Lao'),('lin','Lingala'),('lat','Latin'),('may','Malay'),('mal','Malayalam'),('bam','Mandingo-Bambara'),('mar','Marathi'),('nep','Nepali')," +
			 "('nor','Norwegian'),('pus','Pashto'),('per','Persian Farsi'),('pol','Polish'),('por','Portuguese'),('pan','Punjabi'),('rum','Romanian'),('rus','Russian'),('smo','Samoan')," +
			 "('srp','Serbian/Croatian'),('snd','Sindhi'),('sin','Sinhalese'),('slo','Slovak'),('som','Somali'),('spa','Spanish'),('swa','Swahili'),('swe','Swedish'),('tgl','Tagalog')," +
			 "('tgk','Tajik'),('tam','Tamil'),('tsg','Tausug'),('tel','Telugu'),('tha','Thai'),('tur','Turkish'),('tuk','Turkmen'),('uig','Uighur'),('ukr','Ukrainian')," +
			 "('urd','Urdu'),('uzb','Uzbek'),('vie','Vietnamese'),('wol','Wolof'),('yor','Yoruba'),('ypk','Yup\\'ik'),('zul','Zulu');";
			bContinue = ExecuteChange("static_languages_ia_biliteracy_seal", SqlTableDefinitions.TABLE_static_languages_ia_biliteracy_seal, strQueryStart, strQueryEnd);
		}
		return bContinue;
	}
}
