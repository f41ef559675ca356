/*
 * Applies a series of one-off schema and reference-data changes to MySQL tables, one parameterless
 * DoUpdate method per change, each returning a Boolean result. Every method builds each SQL
 * statement from two parts: a leading verb fragment and the text that follows it. It passes those
 * with a table name and a numeric code to ExecuteChange, and keeps the result in myReturn, so the
 * first step that returns false skips all later steps in that method and false is returned.
 * Several methods first read the installation's state code through GetLatestYearInDatabase and
 * Lic_Specs_thread_safe.GetNuggetSpecs on the shared gMyConnection, then compare it and the shared
 * gYearToApply before changing anything. Some methods work on the same ids: the 28 category items
 * reinserted by DoUpdate_250911_1 are the ids DoUpdate_250911_2 adds to static_studentlistitems,
 * and item 1461, deleted there, is added back by DoUpdate_251031_1.
 */
using System;
using System.Configuration;
using System.Web;
using MySql.Data.MySqlClient;

// ***************************************************************************
// This file contains methods to make special updates to the student, teacher,
// and systems databases if they are needed.
//
// This is used with SqlDatabaseVersionFunctions.cs.
// ***************************************************************************
public partial class SqlDatabaseVersionUpdates
{
	// Provide access to variables needed by versioning changes.

	// 25.07.25 *************************************************************
	private static Boolean DoUpdate_250725_1()
	{
		// Add Harassment or Bullying - Gender Identity and renumber Harassment or Bullying - Other.
		Boolean myReturn = true;
		// Each statement is split into a verb fragment (mySQLcommand) and the rest of the
		// statement (mySQLcommand2). The table is passed to ExecuteChange as its own argument, and
		// neither fragment names it.
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		// myReturn chains the steps: once ExecuteChange returns false, every later block is
		// skipped and false is returned. So if the insert fails, descriptor 118 is left unchanged.
		if (myReturn)
		{
			mySQLcommand = "INSERT INTO ";
			// The values are positional with no column list, so this row must match the table's
			// column count and order exactly.
			mySQLcommand2 = " VALUES  ('Harassment or Bullying - Gender Identity', '2125', 'Harassment or Bullying - Gender Identity', '119', 'Harassment or Bullying - Gender Identity', 2025, null);";
			myReturn = ExecuteChange("static_discipline_behavior_ralvobex", 1, mySQLcommand, mySQLcommand2);
		}
		if (myReturn)
		{
			mySQLcommand = "UPDATE ";
			// Only rows with BehaviorDescriptor 118 are touched, and StateCode and both
			// description columns get the same text. If no such row exists, the update changes
			// nothing and still counts as a normal run.
			mySQLcommand2 = " SET StateCode = 'Harassment or Bullying - Other', BehaviorDescription = 'Harassment or Bullying - Other',  BehaviorDescriptionV3 = 'Harassment or Bullying - Other'  WHERE BehaviorDescriptor = 118;";
			myReturn = ExecuteChange("static_discipline_behavior_ralvobex", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.07.25b *************************************************************
	private static Boolean DoUpdate_250725_2()
	{
		// Add new overlapping settings and sunset existing old shells.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		// Setting 14 gets its end year before the four new settings are inserted. A failed update
		// returns false without attempting the inserts.
		if (myReturn)
		{
			mySQLcommand = "UPDATE ";
			mySQLcommand2 = " SET EndYearAsOfFall = 2024 WHERE SettingCode IN (14); ";
			myReturn = ExecuteChange("static_SpecialEdSettings_RalvoBex", 1, mySQLcommand, mySQLcommand2);
		}
		if (myReturn)
		{
			mySQLcommand = "INSERT INTO ";
			// One statement inserts four positional rows, codes 23 through 26, each with 2025 and
			// null in the last two columns.
			mySQLcommand2 = " VALUES  ('23', 'Nonpublic School or Exempt (Home) School - inside Regular Class 80% or More of the Day with an IEP', 2025, null), ('24', 'Nonpublic School or Exempt (Home) School - inside Regular Class 40% through 79% of the Day with an IEP', 2025, null), ('25', 'Nonpublic School or Exempt (Home) School - inside Regular Class Less than 40% of the Day with an IEP', 2025, null), ('26', 'Nonpublic School Student with an IEP', 2025, null);";
			myReturn = ExecuteChange("static_SpecialEdSettings_RalvoBex", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.08.05 *************************************************************
	private static Boolean DoUpdate_250805_1()
	{
		// Missed this new 2024 code.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		if (myReturn)
		{
			mySQLcommand = "INSERT INTO ";
			// A single positional row with code 17. No year columns are supplied, unlike most
			// static inserts in this file.
			mySQLcommand2 = " VALUES  (17, 'Determination Made - Denied - Invalid Case Number');";
			myReturn = ExecuteChange("static_lunchtransactiontypes", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.08.08 *************************************************************
	private static Boolean DoUpdate_250808_1()
	{
		// New URL for MN V3 Update.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		// The latest year chooses which license specs are read. A 0 result is replaced so
		// GetNuggetSpecs still gets a real year; this method falls back to 2024, while the other
		// state checks in this file fall back to 2023.
		Int16 myLatestYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
		if (myLatestYear == 0)
		{
			// This should not happen, but default to safest value for the installations if it did.
			myLatestYear = Convert.ToInt16(2024);
		}
		Int16 myTemp = 0;
		// The state code is taken from lic_State of the first returned spec, so indexing with [0]
		// needs GetNuggetSpecs to return at least one entry.
		string myState = Lic_Specs_thread_safe.GetNuggetSpecs(myLatestYear, out myTemp, gMyConnection)[0].lic_State;
		// Both conditions must hold: only a MN installation applying year 2025 gets the new
		// endpoints. Every other combination returns true without touching Integrations.
		if (myState == "MN" && gYearToApply == 2025)
		{
			if (myReturn)
			{
				mySQLcommand = "UPDATE ";
				// Both URLs are set on the row whose VendorName is 'WI RalvoBex'. If no row has that
				// name, nothing changes and the step still succeeds.
				mySQLcommand2 = " SET ApiUrl = 'https://api.education.mn.gov/edfiapi/data/v3/2026' WHERE VendorName = 'WI RalvoBex'; ";
				myReturn = ExecuteChange("Integrations", 2, mySQLcommand, mySQLcommand2);
			}
			// The OAuth update runs only if the API URL update succeeded. If the first fails, the
			// method returns false and OauthUrl is left as it was.
			if (myReturn)
			{
				mySQLcommand = "UPDATE ";
				mySQLcommand2 = " SET OauthUrl = 'https://api.education.mn.gov/edfiapi' WHERE VendorName = 'WI RalvoBex'; ";
				myReturn = ExecuteChange("Integrations", 2, mySQLcommand, mySQLcommand2);
			}
		}
		return myReturn;
	}

	// 25.08.13 *************************************************************
	private static Boolean DoUpdate_250813_1()
	{
		// New URL for Nebr V3 Update.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		Int16 myLatestYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
		if (myLatestYear == 0)
		{
			// This should not happen, but default to safest value for the installations if it did.
			myLatestYear = Convert.ToInt16(2023);
		}
		Int16 myTemp = 0;
		string myState = Lic_Specs_thread_safe.GetNuggetSpecs(myLatestYear, out myTemp, gMyConnection)[0].lic_State;
		// The IsRelease key must exist in AppSettings, because its value is converted with
		// ToString before the comparison. Since && is evaluated left to right, the setting is read
		// before the year and state are checked, and only "1" lets the update proceed.
		if (System.Configuration.ConfigurationManager.AppSettings["IsRelease"].ToString() == "1"
			&& gYearToApply == 2025 && myState == "NE")
		{
			if (myReturn)
			{
				mySQLcommand = "UPDATE ";
				// Same row selection as the MN update: the 'WI RalvoBex' vendor row gets both
				// URLs, each in its own statement.
				mySQLcommand2 = " SET ApiUrl = 'https://app-adviser-api-prod-2026.azurewebsites.net/2026/data/v3/' WHERE VendorName = 'WI RalvoBex'; ";
				myReturn = ExecuteChange("Integrations", 2, mySQLcommand, mySQLcommand2);
			}
			if (myReturn)
			{
				mySQLcommand = "UPDATE ";
				mySQLcommand2 = " SET OauthUrl = 'https://app-adviser-api-prod-2026.azurewebsites.net/2026/' WHERE VendorName = 'WI RalvoBex'; ";
				myReturn = ExecuteChange("Integrations", 2, mySQLcommand, mySQLcommand2);
			}
		}
		return myReturn;
	}

	// 25.08.19 *************************************************************
	private static Boolean DoUpdate_250819_1()
	{
		// Remove the worthless WI RalvoBex setting for Nebraska.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		Int16 myLatestYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
		if (myLatestYear == 0)
		{
			// This should not happen, but default to safest value for the installations if it did.
			myLatestYear = Convert.ToInt16(2023);
		}
		Int16 myTemp = 0;
		string myState = Lic_Specs_thread_safe.GetNuggetSpecs(myLatestYear, out myTemp, gMyConnection)[0].lic_State;
		// Uses <= so every NE year up to and including 2023 is covered. For example, gYearToApply
		// 2022 disables the row, while 2024 leaves it as it is.
		if (gYearToApply <= 2023 && myState == "NE")
		{
			if (myReturn)
			{
				mySQLcommand = "UPDATE ";
				// IsEnabled is cleared instead of deleting the row, so the vendor's other
				// Integrations columns stay in place.
				mySQLcommand2 = " SET IsEnabled = 0 WHERE VendorName = 'WI RalvoBex'; ";
				myReturn = ExecuteChange("Integrations", 2, mySQLcommand, mySQLcommand2);
			}
		}
		return myReturn;
	}

	// 25.08.27 *************************************************************
	private static Boolean DoUpdate_250827_1()
	{
		// This just fixes the wrong immunization group for some vaccinations.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		if (myReturn)
		{
			mySQLcommand = "INSERT INTO ";
			// Six positional rows pair the values 1, 2, 3, 4, 6 and 7 with 67. The insert only
			// adds rows and removes no existing membership.
			mySQLcommand2 = " VALUES (1, 67),(2, 67),(3, 67),(4, 67),(6, 67),(7, 67);";
			myReturn = ExecuteChange("static_immunizationgroupmembership", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.08.29 *************************************************************
	private static Boolean DoUpdate_250829_1()
	{
		// Widen the StuContactRefOther email columns for addresses longer than 75 characters.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		if (myReturn)
		{
			mySQLcommand = "ALTER TABLE ";
			// Both columns are widened in one ALTER TABLE. The latin1 character set,
			// latin1_swedish_ci collation and null default are restated because MODIFY COLUMN
			// replaces the whole column definition, and anything left out would be reset.
			mySQLcommand2 = " MODIFY COLUMN EmailAddress VARCHAR(200) CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL,  MODIFY COLUMN EmailAddress2 VARCHAR(200) CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
			myReturn = ExecuteChange("StuContactRefOther", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.08.29 a *************************************************************
	private static Boolean DoUpdate_250829_2()
	{
		// Widen the SysInfo_Teachers email column for addresses longer than 75 characters.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		if (myReturn)
		{
			mySQLcommand = "ALTER TABLE ";
			// Same full redefinition as the contact email columns, for the single Email column.
			// This one is passed with code 2 rather than 1.
			mySQLcommand2 = " MODIFY COLUMN Email VARCHAR(200) CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL; ";
			myReturn = ExecuteChange("SysInfo_Teachers", 2, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.09.02 *************************************************************
	private static Boolean DoUpdate_250902_1()
	{
		// Remove the 4 behavior codes that were temporarily added to static_discipline_behavior_ralvobex in the 2024 update.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		if (myReturn)
		{
			mySQLcommand = "UPDATE ";
			// Setting EndYearAsOfFall to 2018 closes these four behavior codes without deleting
			// them. Rows that point to them still find a matching row.
			mySQLcommand2 = " SET EndYearAsOfFall = 2018 WHERE BehaviorCode IN (2055,2061,2062,2063);";
			myReturn = ExecuteChange("static_discipline_behavior_ralvobex", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.09.02 *************************************************************
	private static Boolean DoUpdate_250902_2()
	{
		// There was a fix made for this to GitProd past the point of version update release so this sets it to fields.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		// Same state lookup and 2023 fallback as the other state-specific updates. The result
		// decides whether the vendor row below is touched.
		Int16 myLatestYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
		if (myLatestYear == 0)
		{
			// This should not happen, but default to most recent year if it did.
			myLatestYear = Convert.ToInt16(2023);
		}
		Int16 myTemp = 0;
		string myState = Lic_Specs_thread_safe.GetNuggetSpecs(myLatestYear, out myTemp, gMyConnection)[0].lic_State;
		// Only MN installations applying exactly 2025 are changed. Other states and years return
		// true with Integrations unchanged.
		if (gYearToApply == 2025 && myState == "MN")
		{
			if (myReturn)
			{
				mySQLcommand = "UPDATE ";
				// 30.ToString() produces "30", so the WHERE clause reads VendorID = 30 and selects
				// the row by id alone, not by name.
				mySQLcommand2 = " SET FTPPassword = 'FTP_PASSWORD_PLACEHOLDER' WHERE VendorID = " + 30.ToString() + ";";
				myReturn = ExecuteChange("Integrations", 2, mySQLcommand, mySQLcommand2);
			}
		}
		return myReturn;
	}

	// 25.09.12 h (this is the 25.10.11 update) *************************************
	private static Boolean DoUpdate_250911_1()
	{
		// This is to correct static_studentlistcategoryitems for the max lengths in the fields.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";

		// The name column becomes VARCHAR(75) NOT NULL before the rows are reinserted. Every
		// CategoryItemName below must therefore be non-null and fit in 75 characters.
		if (myReturn)
		{
			mySQLcommand = "ALTER TABLE ";
			mySQLcommand2 = " MODIFY COLUMN CategoryItemName VARCHAR(75) NOT NULL ;";
			myReturn = ExecuteChange("static_studentlistcategoryitems", 1, mySQLcommand, mySQLcommand2);
		}
		if (myReturn)
		{
			// Ids 9047 through 9074 are deleted first so that the insert below replaces any of
			// those rows already present instead of adding them a second time.
			mySQLcommand = "DELETE FROM ";
			mySQLcommand2 = " WHERE CategoryItemId IN (9047,9048,9049,9050,9051,9052,9053,9054,9055,9056,9057,9058,9059,9060,9061,9062,9063,9064,9065,9066,9067,9068,9069,9070,9071,9072,9073,9074) ;";
			myReturn = ExecuteChange("static_studentlistcategoryitems", 1, mySQLcommand, mySQLcommand2);
		}
		if (myReturn)
		{
			// This insert names its ten columns explicitly, unlike most positional inserts here.
			// All 28 rows use category 36, table 'discipline' and state 'MN'.
			mySQLcommand = "INSERT INTO ";
			// In the C# string, \\' becomes \' in the SQL text, which MySQL reads as a quote
			// inside the quoted DisplayColumnName. For the yes/no rows, the CASE shows 1 as 'Y', 0
			// as 'N' and anything else, including null, as a blank. Those rows have IsYesNoSelect
			// 1, while rows showing a plain column or a description from a joined alias have 0.
			mySQLcommand2 = "(CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
				" (9047,36,'Disc Incident Outside School Hrs','discipline','(CASE WHEN disc.IsIncidentOcurredOutsideOfSchoolHours = 1 THEN \\'Y\\' WHEN disc.IsIncidentOcurredOutsideOfSchoolHours = 0 THEN \\'N\\' ELSE \\' \\' END) AS Disc_IncidentOutsideSchoolHrs','disc.IsIncidentOcurredOutsideOfSchoolHours','disc.IsIncidentOcurredOutsideOfSchoolHours','MN',1,0), " +
				" (9048,36,'Disc Weapon Dangerous State','discipline','(CASE WHEN disc.IsWeaponDangerousByStateStatute = 1 THEN \\'Y\\' WHEN disc.IsWeaponDangerousByStateStatute = 0 THEN \\'N\\' ELSE \\' \\' END) AS Disc_WeaponDangerousState','disc.IsWeaponDangerousByStateStatute','disc.IsWeaponDangerousByStateStatute','MN',1,0), " +
				" (9049,36,'Disc Weapon Dangerous Federal','discipline','(CASE WHEN disc.IsWeaponDangerousByFederalStatutes = 1 THEN \\'Y\\' WHEN disc.IsWeaponDangerousByFederalStatutes = 0 THEN \\'N\\' ELSE \\' \\' END) AS Disc_WeaponDangerousFed','disc.IsWeaponDangerousByFederalStatutes','disc.IsWeaponDangerousByFederalStatutes','MN',1,0), " +
				" (9050,36,'Disc Reasonable Force Incident','discipline','(CASE WHEN disc.IsReasonableForceIncident = 1 THEN \\'Y\\' WHEN disc.IsReasonableForceIncident = 0 THEN \\'N\\' ELSE \\' \\' END) AS Disc_ReasonableForceIncident','disc.IsReasonableForceIncident','disc.IsReasonableForceIncident','MN',1,0), " +
				" (9051,36,'Disc Reasonable Force Agent Cd','discipline','disc.ReasonableForceAgent AS Disc_ReasonableForceAgentCd','disc.ReasonableForceAgent','disc.ReasonableForceAgent','MN',0,0), " +
				" (9052,36,'Disc Reasonable Force Agent Txt','discipline','disc_rfa.AgentDescription AS Disc_ReasonableForceAgentTxt','disc_rfa.AgentDescription','disc_rfa.AgentDescription','MN',0,0), " +
				" (9053,36,'Disc Victim Injured','discipline','(CASE WHEN disc.IsVictimInjured = 1 THEN \\'Y\\' WHEN disc.IsVictimInjured = 0 THEN \\'N\\' ELSE \\' \\' END) AS Disc_VictimInjured','disc.IsVictimInjured','disc.IsVictimInjured','MN',1,0), " +
				" (9054,36,'Disc Number Weapons Involved','discipline','disc.NumberOfWeaponsInvolved AS Disc_NumWeapons','disc.NumberOfWeaponsInvolved','disc.NumberOfWeaponsInvolved','MN',0,0), " +
				" (9055,36,'Disc Under Suspension or Expulsion','discipline','(CASE WHEN disc.IsUnderSuspensionOrExpulsionAtTimeOfIncident = 1 THEN \\'Y\\' WHEN disc.IsUnderSuspensionOrExpulsionAtTimeOfIncident = 0 THEN \\'N\\' ELSE \\' \\' END) AS Disc_UnderSuspenOrExpul','disc.IsUnderSuspensionOrExpulsionAtTimeOfIncident','disc.IsUnderSuspensionOrExpulsionAtTimeOfIncident','MN',1,0), " +
				" (9056,36,'Disc Was Gun Loaded','discipline','(CASE WHEN disc.WasGunLoaded = 1 THEN \\'Y\\' WHEN disc.WasGunLoaded = 0 THEN \\'N\\' ELSE \\' \\' END) AS Disc_WasGunLoaded','disc.WasGunLoaded','disc.WasGunLoaded','MN',1,0), " +
				" (9057,36,'Disc Was Gun Cased','discipline','(CASE WHEN disc.WasGunCased = 1 THEN \\'Y\\' WHEN disc.WasGunCased = 0 THEN \\'N\\' ELSE \\' \\' END) AS Disc_WasGunCased','disc.WasGunCased','disc.WasGunCased','MN',1,0), " +
				" (9058,36,'Disc Was Gun In Trunk','discipline','(CASE WHEN disc.WasGunInTrunkOfVehicle = 1 THEN \\'Y\\' WHEN disc.WasGunInTrunkOfVehicle = 0 THEN \\'N\\' ELSE \\' \\' END) AS Disc_WasGunInTrunk','disc.WasGunInTrunkOfVehicle','disc.WasGunInTrunkOfVehicle','MN',1,0), " +
				" (9059,36,'Disc Arrested','discipline','(CASE WHEN disc.ArrestedByLawEnforcement = 1 THEN \\'Y\\' WHEN disc.ArrestedByLawEnforcement = 0 THEN \\'N\\' ELSE \\' \\' END) AS Disc_Arrested','disc.ArrestedByLawEnforcement','disc.ArrestedByLawEnforcement','MN',1,0), " +
				" (9060,36,'Disc Cost to Property','discipline','disc_cost_property.CostDescription AS Disc_CostToProperty','disc_cost_property.CostDescription','disc_cost_property.CostDescription','MN',0,0), " +
				" (9061,36,'Disc Cost to Victim','discipline','disc_cost_victim.CostDescription AS Disc_CostToVictim','disc_cost_victim.CostDescription','disc_cost_victim.CostDescription','MN',0,0), " +
				" (9062,36,'Disc Offense Type Alcohol CntlSubst','discipline','disc_offense_alcohol.OffenseDescription AS Disc_OffenseAlcoholContrSub','disc_offense_alcohol.OffenseDescription','disc_offense_alcohol.OffenseDescription','MN',0,0), " +
				" (9063,36,'Disc Illegal Drug Type','discipline','disc_illegal_drug.DrugDescription AS Disc_IllegalDrug','disc_illegal_drug.DrugDescription','disc_illegal_drug.DrugDescription','MN',0,0), " +
				" (9064,36,'Disc Offense Type Illegal Drug','discipline','disc_offense_illegal_drug.OffenseDescription AS Disc_OffenseIllegalDrug','disc_offense_illegal_drug.OffenseDescription','disc_offense_illegal_drug.OffenseDescription','MN',0,0), " +
				" (9065,36,'Disc Offense Type Arson','discipline','disc_offense_arson.OffenseDescription AS Disc_OffenseArson','disc_offense_arson.OffenseDescription','disc_offense_arson.OffenseDescription','MN',0,0), " +
				" (9066,36,'Disc Offense Type Assault','discipline','disc_offense_assault.OffenseDescription AS Disc_OffenseAssault','disc_offense_assault.OffenseDescription','disc_offense_assault.OffenseDescription','MN',0,0), " +
				" (9067,36,'Disc Offense Type Bullying','discipline','disc_offense_bullying.OffenseDescription AS Disc_OffenseBullying','disc_offense_bullying.OffenseDescription','disc_offense_bullying.OffenseDescription','MN',0,0), " +
				" (9068,36,'Disc Offense Type Technology','discipline','disc_offense_technology.OffenseDescription AS Disc_OffenseTechnology','disc_offense_technology.OffenseDescription','disc_offense_technology.OffenseDescription','MN',0,0), " +
				" (9069,36,'Disc Action 1 Ed Setting','discipline','disc_ed_set1.SettingDescription AS Disc_Act1EdSetting','disc_ed_set1.SettingDescription','disc_ed_set1.SettingDescription','MN',0,0), " +
				" (9070,36,'Disc Action 2 Ed Setting','discipline','disc_ed_set2.SettingDescription AS Disc_Act2EdSetting','disc_ed_set2.SettingDescription','disc_ed_set2.SettingDescription','MN',0,0), " +
				" (9071,36,'Disc Action 1 NonExclDisc','discipline','disc_nonexcl1.DisciplineDescription AS Disc_Act1NonExclDisc','disc_nonexcl1.DisciplineDescription','disc_nonexcl1.DisciplineDescription','MN',0,0), " +
				" (9072,36,'Disc Action 2 NonExclDisc','discipline','disc_nonexcl2.DisciplineDescription AS Disc_Act2NonExclDisc','disc_nonexcl2.DisciplineDescription','disc_nonexcl2.DisciplineDescription','MN',0,0), " +
				" (9073,36,'Disc Perpetrator Or Victim','discipline','disc.PerpetratorOrVictim as Disc_PerpOrVic','disc.PerpetratorOrVictim','disc.PerpetratorOrVictim','MN',0,0), " +
				"(9074,36,'Disc Serious Bodily Injury','discipline','(CASE WHEN disc.SeriousBodilyInjury = 1 THEN \\'Y\\' WHEN disc.SeriousBodilyInjury = 0 THEN \\'N\\' ELSE \\' \\' END) AS  Disc_SerBodInj','disc.SeriousBodilyInjury','disc.SeriousBodilyInjury','MN',1,0);";
			// If this insert fails, false is returned after the delete has already run, so ids
			// 9047 to 9074 are left absent.
			myReturn = ExecuteChange("static_studentlistcategoryitems", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.09.12 i *************************************
	private static Boolean DoUpdate_250911_2()
	{
		// The menu items were added backwards.  This removes the old incorrect ones and adds the correct ones.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		// This is done in only 2025+.
		if (gYearToApply >= 2025)
		{
			// For years before 2025, both steps are skipped and true is returned, so no menu items
			// are deleted or added.
			if (myReturn)
			{
				mySQLcommand = "DELETE FROM ";
				// Eleven ids are removed, and none of them falls in 9047 to 9074, so this delete
				// does not conflict with the rows added next.
				mySQLcommand2 = " WHERE ItemId IN (1436,1441, 1473, 9004, 9029, 9030, 1465, 1469, 1461, 1477, 9033);";
				myReturn = ExecuteChange("static_studentlistitems", 2, mySQLcommand, mySQLcommand2);
			}
			if (myReturn)
			{
				mySQLcommand = "INSERT INTO ";
				// Each single-column row adds one of the 28 ids (9047 to 9074) that
				// DoUpdate_250911_1 reinserted into static_studentlistcategoryitems. This table is
				// passed with code 2, while that one used code 1.
				mySQLcommand2 = " VALUES (9047),(9048),(9049),(9050),(9051),(9052),(9053),(9054),(9055),(9056),(9057),(9058),(9059),(9060),(9061),(9062),(9063),(9064),(9065),(9066),(9067),(9068),(9069),(9070),(9071),(9072),(9073),(9074);";
				myReturn = ExecuteChange("static_studentlistitems", 2, mySQLcommand, mySQLcommand2);
			}
		}
		return myReturn;
	}

	// 25.09.12 j ***********************************
	private static Boolean DoUpdate_250911_3()
	{
		// Create a new directory table for MN agents.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";

		if (myReturn)
		{
			// MySQL rejects CREATE TABLE without IF NOT EXISTS when the table already exists. A
			// false result from this step skips the insert.
			mySQLcommand = "CREATE TABLE ";
			mySQLcommand2 = " (  `AgentCode` varchar(100) NOT NULL,  `AgentDescription` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null,  PRIMARY KEY (`AgentCode`)  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
			myReturn = ExecuteChange("static_discipline_reasonable_force_agent_dirs_mn", 1, mySQLcommand, mySQLcommand2);
		}
		if (myReturn)
		{
			mySQLcommand = "INSERT INTO ";
			// Codes 0 through 4 are written as numbers into the varchar AgentCode key, which MySQL
			// stores as the strings '0' to '4'. Each row has StartYearAsOfFall 2025 and a null
			// EndYearAsOfFall.
			mySQLcommand2 = " VALUES  (0, 'Not Specified', 2025, null), (1, 'Licensed professional', 2025, null), (2, 'Nonlicensed personnel', 2025, null), (3, 'School resource officer', 2025, null), (4, 'Other school or district agent', 2025, null);";
			myReturn = ExecuteChange("static_discipline_reasonable_force_agent_dirs_mn", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.09.12 k *************************************************************
	private static Boolean DoUpdate_250911_4()
	{
		// Create a new directory table for MN costs.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		if (myReturn)
		{
			mySQLcommand = "CREATE TABLE ";
			// Same four-column layout as the agent directory, with CostCode as the primary key.
			mySQLcommand2 = " (  `CostCode` varchar(100) NOT NULL,  `CostDescription` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null,  PRIMARY KEY (`CostCode`)  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
			myReturn = ExecuteChange("static_discipline_cost_dirs_mn", 1, mySQLcommand, mySQLcommand2);
		}
		if (myReturn)
		{
			mySQLcommand = "INSERT INTO ";
			// Four cost rows with codes 0 to 3, each starting in fall 2025 with no end year. As in
			// the other directory tables, code 0 is 'Not Specified'.
			mySQLcommand2 = " VALUES  (0, 'Not Specified', 2025, null), (1, '$0', 2025, null), (2, '$1 - $500', 2025, null), (3, 'Over $500', 2025, null);";
			myReturn = ExecuteChange("static_discipline_cost_dirs_mn", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.09.12 l *************************************************************
	private static Boolean DoUpdate_250911_5()
	{
		// Create a new directory table for MN offense types.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		if (myReturn)
		{
			mySQLcommand = "CREATE TABLE ";
			// Same layout again, keyed by OffenseCode. The insert depends on this create
			// succeeding.
			mySQLcommand2 = " (  `OffenseCode` varchar(100) NOT NULL,  `OffenseDescription` varchar(300) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null,  PRIMARY KEY (`OffenseCode`)  ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
			myReturn = ExecuteChange("static_discipline_offense_type_dirs_mn", 1, mySQLcommand, mySQLcommand2);
		}
		if (myReturn)
		{
			mySQLcommand = "INSERT INTO ";
			// Thirteen offense rows. Codes 3 and 4 are not used, so the keys run 0 to 2 and 5 to
			// 14.
			mySQLcommand2 = " VALUES  (0, 'Not Specified', 2025, null), (1, 'Physical Assault', 2025, null), (2, 'Sexual Assault', 2025, null), (5, 'Possession/Use', 2025, null), (6, 'Solicitation/Sale', 2025, null), (7, 'With Accelerant', 2025, null), (8, 'Without Accelerant', 2025, null), (9, 'Possession', 2025, null), (10, 'Use', 2025, null), (11, 'Sale/Distribution', 2025, null), (12, 'Request/Solicitation', 2025, null), (13, 'Personal device', 2025, null), (14, 'School device', 2025, null);";
			myReturn = ExecuteChange("static_discipline_offense_type_dirs_mn", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.09.12 p *************************************
	private static Boolean DoUpdate_250911_6()
	{
		// Handle changes to Discipline for 2025 renames.  V270 uses temp columns.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		Int16 myLatestYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
		if (myLatestYear == 0)
		{
			// This should not happen, but default to most recent year if it did.
			myLatestYear = Convert.ToInt16(2023);
		}
		Int16 myTemp = 0;
		string myState = Lic_Specs_thread_safe.GetNuggetSpecs(myLatestYear, out myTemp, gMyConnection)[0].lic_State;

		// The copy runs only for MN at 2025 or later. Each update sets the new flag to 1 where the
		// old flag is 1, and never clears a new flag that is already set.
		if (gYearToApply >= 2025 && myState == "MN")
		{
			if (myReturn)
			{
				mySQLcommand = "UPDATE ";
				mySQLcommand2 = " SET IsWeaponDangerousByStateStatute = 1 WHERE IsDangerousWeaponState = 1;";
				myReturn = ExecuteChange("Discipline", 4, mySQLcommand, mySQLcommand2);
			}
			if (myReturn)
			{
				mySQLcommand = "UPDATE ";
				mySQLcommand2 = " SET IsWeaponDangerousByFederalStatutes = 1 WHERE IsDangerousWeaponFederal = 1;";
				myReturn = ExecuteChange("Discipline", 4, mySQLcommand, mySQLcommand2);
			}
		}
		// The drop is outside the state and year check, so it runs for every installation that
		// reaches this point. For MN at 2025 or later, the two copies must succeed first, because
		// values kept only in the old columns are gone after the drop.
		if (myReturn)
		{
			mySQLcommand = "ALTER TABLE ";
			mySQLcommand2 = " DROP COLUMN `IsDangerousWeaponState`,  DROP COLUMN `IsDangerousWeaponFederal`; ";
			myReturn = ExecuteChange("Discipline", 4, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.09.12 q *************************************************************
	private static Boolean DoUpdate_250911_7()
	{
		// Fix menu names for 2026 agent dir.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		if (myReturn)
		{
			// The two items are deleted and then inserted again with the same ids, so the table
			// ends with exactly one row for each of 1426 and 1427, whether or not they were
			// present before.
			mySQLcommand = "DELETE FROM ";
			mySQLcommand2 = " WHERE ItemId IN (1426,1427);";
			myReturn = ExecuteChange("static_studentlistitems", 2, mySQLcommand, mySQLcommand2);
		}
		if (myReturn)
		{
			mySQLcommand = "INSERT INTO ";
			mySQLcommand2 = " VALUES (1426),(1427);";
			myReturn = ExecuteChange("static_studentlistitems", 2, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.09.15 *************************************************************
	private static Boolean DoUpdate_250915_1()
	{
		// Look for DDs who started entering "N" values at prompt when nuggets had "" as the null default for the 2025 update.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		// Same state lookup with a 2023 fallback as the other state-specific updates.
		Int16 myLatestYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
		if (myLatestYear == 0)
		{
			// This should not happen, but default to most recent year if it did.
			myLatestYear = Convert.ToInt16(2023);
		}
		Int16 myTemp = 0;
		string myState = Lic_Specs_thread_safe.GetNuggetSpecs(myLatestYear, out myTemp, gMyConnection)[0].lic_State;
		// Applies only to MN at exactly 2025. Both '9' and 'N' become the string '0'.
		if (myState == "MN" && gYearToApply == 2025)
		{
			if (myReturn)
			{
				mySQLcommand = "UPDATE ";
				mySQLcommand2 = " SET WeaponType = '0' WHERE WeaponType IN ('9','N');";
				myReturn = ExecuteChange("Discipline", 4, mySQLcommand, mySQLcommand2);
			}
		}
		return myReturn;
	}

	// 25.09.15 a *************************************************************
	private static Boolean DoUpdate_250915_2()
	{
		// Look for Nebr DDs who started entering "N" values at prompt when nuggets had "" as the null default for the 2023 update.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		Int16 myLatestYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
		if (myLatestYear == 0)
		{
			// This should not happen, but default to most recent year if it did.
			myLatestYear = Convert.ToInt16(2023);
		}
		Int16 myTemp = 0;
		string myState = Lic_Specs_thread_safe.GetNuggetSpecs(myLatestYear, out myTemp, gMyConnection)[0].lic_State;
		// Uses >= 2022, so NE years 2022 onward change 'N' to an empty string. Unlike the MN
		// update, '9' is left alone.
		if (myState == "NE" && gYearToApply >= 2022)
		{
			if (myReturn)
			{
				mySQLcommand = "UPDATE ";
				mySQLcommand2 = " SET WeaponType = '' WHERE WeaponType IN ('N');";
				myReturn = ExecuteChange("Discipline", 4, mySQLcommand, mySQLcommand2);
			}
		}
		return myReturn;
	}

	// 25.09.17 *************************************************************
	private static Boolean DoUpdate_250917_1()
	{
		// Mark all records in UploadedFiles marked as isDeleted = 0 and FileContent is null as 1.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		if (myReturn)
		{
			mySQLcommand = "UPDATE ";
			// Only rows with no content that are still marked 0 change. Rows already marked 1, or
			// rows holding content, are untouched, so a second run changes nothing further.
			mySQLcommand2 = " SET isDeleted = 1 WHERE FileContent IS NULL AND isDeleted = 0; ";
			myReturn = ExecuteChange("uploadedfiles", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.09.17 a *************************************************************
	private static Boolean DoUpdate_250917_2()
	{
		// This changes the IL SIS lookup preference key to the more general PDF import key.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		if (myReturn)
		{
			mySQLcommand = "UPDATE ";
			// The key is renamed in place. Rows that already use the new key are not merged or
			// removed, so such an installation can end up with both.
			mySQLcommand2 = "  SET preferenceKey = 'SpEdFormsFilesImport_ShareWithTeacher' WHERE preferenceKey = 'SpEdFormsPDFImport_ShareWithTeacher';";
			myReturn = ExecuteChange("Preferences", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.09.17 b *************************************************************
	private static Boolean DoUpdate_250917_3()
	{
		// This only applies to DDs who have not manually already added this record to the new integrations table.
		// This adds a new record to the normal list to correspond to the 504 list we needed for plan/redetermination records.
		// It duplicates details from the normal list that are also used by the 504 list.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		// Runs only when the year being applied is exactly 2025. The SELECT below reads
		// 2526_integrations by name, while the target table is passed as Integrations.
		if (gYearToApply == 2025)
		{
			if (myReturn)
			{
				mySQLcommand = "INSERT INTO ";
				// INSERT ... SELECT copies the VendorID 14 row, overriding only VendorID (35),
				// VendorName and IsEnabled (0). The SELECT list is positional, so its order must
				// match the target's column order. If a VendorID 35 row exists, NOT EXISTS makes
				// the SELECT return nothing; if there is no VendorID 14 row, nothing is inserted
				// either. Both cases insert zero rows.
				mySQLcommand2 = " (  SELECT  35  AS VendorID,  'SpEd Forms 504 Plan PDF import'  AS VendorName,  0 IsEnabled,  IsRealTimeEnabled,  RealTimeErrorNotificationEmail,  RealTimeStudentErrorNotificationEmail,  RealTimeParentErrorNotificationEmail,  RealTimeStaffErrorNotificationEmail,  RealTimeCourseErrorNotificationEmail,  RealTimeDisciplineErrorNotificationEmail,  RealTimeAttendanceErrorNotificationEmail,  IsSpecialEdEnabled,  IsMcccEnabled,  IsScheduledUpdateEnabled,  WriteHour,  WriteMinute,  IsFTPEnabled,  FTPProtocol,  FTPHost,  FTPUsername,  FTPPassword,  FTPPort,  OauthUrl,  ClientKey,  ClientSecret,  `Profile`,  ImplementationStatus,  GradesCutoff,  SortOrder,  ApiUrl,  ImmunizationsUrl,  IdentityUrl,  IsSendZipFile,  ExportComment  FROM 2526_integrations  WHERE VendorID = 14   AND NOT EXISTS (  SELECT 1  FROM 2526_integrations  WHERE VendorID = 35)  ); ";
				myReturn = ExecuteChange("Integrations", 2, mySQLcommand, mySQLcommand2);
			}
		}
		return myReturn;
	}

	// 25.10.06 ***************************************************************
	private static Boolean DoUpdate_251006_1()
	{
		// Change output column to have more room for new missing scores hidden upon publish values.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		if (myReturn)
		{
			mySQLcommand = "ALTER TABLE ";
			// CHANGE COLUMN with the same old and new name only redefines MissingScores, here as
			// VARCHAR(100), nullable, with a null default.
			mySQLcommand2 = " CHANGE COLUMN `MissingScores` `MissingScores` VARCHAR(100) NULL DEFAULT NULL; ";
			myReturn = ExecuteChange("Gradebook_ProgressReports_Publish", 4, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.10.06 a *************************************************************
	private static Boolean DoUpdate_251006_2()
	{
		// Add 3 year-specific new code sets to SY26 static_StarAssignmentCodes table.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";

		// Both the new codes and the delete apply only from 2025 on. Earlier years return true
		// with the table unchanged.
		if (gYearToApply >= 2025)
		{
			if (myReturn)
			{
				mySQLcommand = "INSERT INTO ";
				// Fifteen code/description pairs in one positional insert. The codes are quoted
				// strings, so leading zeros such as 050200 are kept.
				mySQLcommand2 = " VALUES ('050200','READ Act Literacy Lead'),('060215','Norwegian'),('060216','Polish'),('060220','Swedish'),('060223','Lakota'),('060224','American Indian Language, Not Dakota, Ojibwe, Lakota'),('060225','Swahili'),('060226','Korean'),('060400','Hmong'),('060402','Somali'),('060403','Karen'),('060404','Hindi'),('060405','Amharic'),('060406','Tigrinya'),('950501','Coordinator, American Indian Education');";
				myReturn = ExecuteChange("Static_StarAssignmentCodes", 2, mySQLcommand, mySQLcommand2);
			}
			if (myReturn)
			{
				// This was set to read only after release to beta.
				mySQLcommand = "DELETE FROM ";
				// Runs after the insert, so the table ends without '069991' whether or not it was
				// present.
				mySQLcommand2 = " WHERE AssignmentCode IN ('069991');";
				myReturn = ExecuteChange("Static_StarAssignmentCodes", 2, mySQLcommand, mySQLcommand2);
			}
		}
		return myReturn;
	}

	// 25.10.08 ***************************************************************
	private static Boolean DoUpdate_251008_1()
	{
		// Make final change for 2025 for Sexual Harassment code value of 7.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";

		if (myReturn)
		{
			mySQLcommand = "UPDATE ";
			// Only the description of code 7 changes. If code 7 is absent, nothing is added.
			mySQLcommand2 = " SET HarassmentDescription = 'Sexual Harassment' WHERE HarassmentCode = 7;";
			myReturn = ExecuteChange("static_discipline_bullying_harassment_type_dirs_mn", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.10.15 ***************************************************************
	private static Boolean DoUpdate_251015_1()
	{
		// For schools where assessment course number is 12 CHAR.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";

		if (myReturn)
		{
			mySQLcommand = "ALTER TABLE ";
			// MODIFY COLUMN drops any attribute not restated, so CourseNum ends as a nullable
			// varchar(12) with default NULL.
			mySQLcommand2 = " MODIFY COLUMN `CourseNum` varchar(12) DEFAULT NULL;";
			myReturn = ExecuteChange("RalvoBex_Events", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.10.15 a ***************************************************************
	private static Boolean DoUpdate_251015_2()
	{
		// For Mpls schools starting with Aim.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";

		if (myReturn)
		{
			mySQLcommand = "INSERT INTO ";
			// One positional row. The combined value '4285-07-010' is the three preceding parts,
			// '4285', '07' and '010', joined with hyphens, and the first value is 2023.
			mySQLcommand2 = " VALUES  (2023, 'Aim Academy of Science and Technology', '4285', '07', '010', '4285-07-010', '', ''); ";
			myReturn = ExecuteChange("static_MN_DAM_School_ACT_Ids", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.10.31 ***************************************************************
	private static Boolean DoUpdate_251031_1()
	{
		// Fix 2025 student lists for denied readmission to school and removed from district for truancy.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";

		if (gYearToApply >= 2025)
		{
			if (myReturn)
			{
				mySQLcommand = "INSERT INTO ";
				// Inserts item 1461, one of the ids DoUpdate_250911_2 deleted, for installations
				// at 2025 or later. Earlier years return true unchanged.
				mySQLcommand2 = " VALUES (1461);";
				myReturn = ExecuteChange("static_studentlistitems", 2, mySQLcommand, mySQLcommand2);
			}
		}
		return myReturn;
	}

	// 25.11.11 ***************************************************************
	private static Boolean DoUpdate_251111_1()
	{
		// Expand message bodies to support longer base64 encoded strings.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";
		if (myReturn)
		{
			mySQLcommand = "ALTER TABLE ";
			// MEDIUMTEXT holds up to about 16 MB. utf8mb3 and NOT NULL are restated because MODIFY
			// COLUMN replaces the whole column definition.
			mySQLcommand2 = " MODIFY COLUMN `Message_body` MEDIUMTEXT CHARACTER SET utf8mb3 COLLATE utf8mb3_general_ci NOT NULL; ";
			myReturn = ExecuteChange("MessageCenter_Email_Messages", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.11.14 ***************************************************************
	private static Boolean DoUpdate_251114_1()
	{
		// Missing 2025 IA code set.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";

		if (myReturn)
		{
			mySQLcommand = "INSERT INTO ";
			// Positional row: code 'STEM', the same description twice, then 2025 and null like the
			// other year-bounded inserts here.
			mySQLcommand2 = " VALUES ('STEM', 'STEM Participation', 'STEM Participation', 2025, null);";
			myReturn = ExecuteChange("static_programs_ia", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.11.14 a ***************************************************************
	private static Boolean DoUpdate_251114_2()
	{
		// Missing imports for 2025 that fail.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";

		if (myReturn)
		{
			mySQLcommand = "INSERT INTO ";
			// A single positional row for code 'AN' with 2025 and null. As the only step, its
			// result is returned directly.
			mySQLcommand2 = " VALUES  ('AN','Applied Instruction',2025,null);";
			myReturn = ExecuteChange("static_CourseSectionInstructionMethodCodes_MN", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.11.14 b ***************************************************************
	private static Boolean DoUpdate_251114_3()
	{
		// New early education implementation statuses.
		Boolean myReturn = true;
		String mySQLcommand = "";
		String mySQLcommand2 = "";

		if (myReturn)
		{
			mySQLcommand = "UPDATE ";
			// Sets the spring end year to 2025 for three statuses instead of deleting them. Other
			// statuses keep their current end year.
			mySQLcommand2 = " SET EndYearAsOfSpring = 2025 WHERE StatusDescriptor IN ('CBEG','CEXP','CMNT');";
			myReturn = ExecuteChange("static_earlyeducationimplementationstatus_mn", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.11.25 *************************************************************
	private static Boolean DoUpdate_251125_1a()
	{
		// Add index to program.
		Boolean myReturn = true;
		string mySQLcommand = "";
		string mySQLcommand2 = "";

		if (myReturn)
		{
			mySQLcommand = "ALTER TABLE ";
			// MySQL rejects ADD INDEX when an index with that name already exists on the table, so
			// this step needs idx_calluuid to be absent. Each of the three phone_call_log indexes
			// is added by its own method.
			mySQLcommand2 = " ADD INDEX idx_calluuid (CallUUID);";
			myReturn = ExecuteChange("phone_call_log", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}
	// 25.11.25 a *************************************************************
	private static Boolean DoUpdate_251125_1b()
	{
		// Add index to program.
		Boolean myReturn = true;
		string mySQLcommand = "";
		string mySQLcommand2 = "";

		if (myReturn)
		{
			mySQLcommand = "ALTER TABLE ";
			// Adds idx_message_id on message_ID. It has the same rule about an existing index name
			// as the CallUUID index.
			mySQLcommand2 = " ADD INDEX idx_message_id (message_ID);";
			myReturn = ExecuteChange("phone_call_log", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}
	// 25.11.25 b *************************************************************
	private static Boolean DoUpdate_251125_1c()
	{
		// Add index to program.
		Boolean myReturn = true;
		string mySQLcommand = "";
		string mySQLcommand2 = "";

		if (myReturn)
		{
			mySQLcommand = "ALTER TABLE ";
			// Adds idx_MessageGroupID on MessageGroupID, the third separate index on
			// phone_call_log.
			mySQLcommand2 = " ADD INDEX idx_MessageGroupID (MessageGroupID);";
			myReturn = ExecuteChange("phone_call_log", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}

	// 25.11.25 *************************************************************
	private static Boolean DoUpdate_251125_2a()
	{
		// Add index to program.
		Boolean myReturn = true;
		string mySQLcommand = "";
		string mySQLcommand2 = "";

		if (myReturn)
		{
			mySQLcommand = "ALTER TABLE ";
			// Adds idx_message_uuid on message_uuid in phone_sms_log. It has the same rule about
			// an existing index name as the phone_call_log indexes.
			mySQLcommand2 = " ADD INDEX idx_message_uuid (message_uuid);";
			myReturn = ExecuteChange("phone_sms_log", 1, mySQLcommand, mySQLcommand2);
		}
		return myReturn;
	}
}
