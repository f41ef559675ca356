using System;
using System.Collections.Generic;
using System.Data;
using SolviVex;
using System.Configuration;
using System.Web;
using MySql.Data.MySqlClient;
using static SolviVex.DataAccess_thread_safe;
using static SqlGenericFunctions_thread_safe;
using static SqlTableDefinitions_Thread_Safe;
public class SqlDatabaseVersionFunctions
{
	public const int WEB_OLDEST_SCHOOLYEAR = 2009;
	public const int WEB_NEWEST_SCHOOLYEAR = 2027;
	// for year 'ALL' because it isn't a year but we need a year value that external2 can turn into the word ALL
	private const Int16 AllYearsInSoftware = 9999;
	/// <summary>
	/// Table type of each custom-field table: the student custom fields stand one table per building
	/// ("007_CustomFields_StudentData").
	/// </summary>
	/// <summary>
	/// Table types (SqlDatabaseVersionUpdates.TableType_*) by the level that keeps the table: the state's
	/// tables are plain, a building's by year, a district's per building and a school's by year and building.
	/// </summary>
	public enum OrgTypes : short
	{
		State = SqlDatabaseVersionUpdates.TableType_PlainName,
		Building = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYear,
		District = SqlDatabaseVersionUpdates.TableType_BaseNamePlusBuilding,
		School = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding
	}

	public enum TableTypes : short
	{
		DistrictTable = OrgTypes.District
	}

	public static class TableForCustomType
	{
		public const Int16 Student = SqlDatabaseVersionUpdates.TableType_BaseNamePlusBuilding;
	}
	public class OverallVersion
	{
		public Int16 year;
		public Int16? majorVersion;
		public Int16? minorVersion;
		public string updateName;
		public OverallVersion()
		{
			year = 0;
			majorVersion = 0;
			minorVersion = 0;
			updateName = "";
		}
		public OverallVersion(Int16 in_year, Int16? in_majorVersion, Int16? in_minorVersion, string in_updateName = "")
		{
			year = in_year;
			majorVersion = in_majorVersion;
			minorVersion = in_minorVersion;
			updateName = in_updateName;
		}
	}

	public static bool IsServerCurrent()
	{
		bool retVal = true;
		// Updates are found in "DatabaseVersionUpdates"
		// The smaller of 2 database version numbers is the lower one
		// Updates are dated based on Fall, so 2015 is 15-16 school year
		// Overall update is 1. building specific update is version 1
		
		// need a var to hold particular bldg name(s)
		List<string> sixDigitConnString = new List<string>();
		
		// get all connection strings for this district
		sixDigitConnString = DataAccess_thread_safe.LoadConnectionStrings();
		// remove the "hangfire" one from the list, since we don't check it for updates
		sixDigitConnString.RemoveAll(x => x == "hangfire");
		foreach (string connString in sixDigitConnString)
		{
			string theName = connString.ToString();
			// The list holds connection-string names, which are looked up in the application
			// configuration to build each connection.
			MySqlConnection myConnection = new MySqlConnection(ConfigurationManager.ConnectionStrings[theName].ToString());
			
			if (!CheckForAndApplyUpdates(false, myConnection))
			{
				retVal = false;
			}
			if (!retVal)
			{
				break;
			}
		}

		return retVal;
	}

	/// <summary>
	/// Returns true when updates were applied, or when nothing is pending and the update list
	/// passed its integrity checks. In check-only mode a false result means at least one update is
	/// pending or a year's version record could not be read cleanly.
	/// </summary>
	public static bool CheckForAndApplyUpdates(bool doApplyUpdates, MySqlConnection myConnection)
	{
		// returns true if updates exist and/or if updates are successfully applied
		//
		// Reasons we are here:
		//
		// 1. UPDATE = FALSE and there are change(s) to perform
		// 2. UPDATE = FALSE and there are integrity errors 
		// 3. UPDATE = TRUE  and there are change(s) to perform
		// 4. UPDATE = TRUE  and there are no change(s) to perform, but we successfully applied some changes
		// 5. UPDATE = TRUE  and there are no change(s) to perform, and we didn't successfully apply any change(s)
		//
		bool returnVal = false;
		bool updateIntegrityIsGood = true;
		string updateSuccesses = "";
		string updateErrors = "";
		Int16 minOfferingsNeeded = 0;
		bool overallVersionArraysAreValid = true;
		Int16 i = 0;
		Int16 arrayCount = 0;
		string updateErrorsTemp = "";
		string updateSuccessesTemp = "";
		string tmpMsg = "";

		const Int16 oldestYear = WEB_OLDEST_SCHOOLYEAR;
		const Int16 newestYear = WEB_NEWEST_SCHOOLYEAR;
		// One slot per school year from 2009 through 2027 inclusive, so 19 entries; slot i holds
		// year 2009 + i.
		arrayCount = Convert.ToInt16(newestYear - oldestYear + 1);

		// read all the info about updates into an array
		SqlDatabaseVersionUpdates.DatabaseUpdatesRec[] theDatabaseUpdates = SqlDatabaseVersionUpdates.GetDatabaseUpdates();

		// this will hold info on the current update since the data access functions only let us read one record at a time (they assume there can be multiple)
		OverallVersion foundVersion = new OverallVersion();

		// obtain info about current database version
		OverallVersion overallVersion = GetDatabaseVersion(AllYearsInSoftware, out bool anErrorOccurred, myConnection);
		if (anErrorOccurred)
		{
			overallVersionArraysAreValid = false;
		}

		// check for new updates
		// see if there are any problems in the updates list
		if (!DatabaseHasFirstUpdateInListInstalled(theDatabaseUpdates, AllYearsInSoftware, overallVersion, out tmpMsg, myConnection.Database))
		{
			updateErrors += tmpMsg + "\r\n";
			updateIntegrityIsGood = false;
		}

		// Slots for years with no stored data keep year 0, which the apply loop uses to skip those
		// years.
		OverallVersion[] buildingYearOverallVersion = new OverallVersion[arrayCount];
		for (Int16 v = 0; v < arrayCount; v++)
		{
			buildingYearOverallVersion[v] = new OverallVersion();
		}

		// now do the year-specific ones
		i = 0;
		// The index i must advance for every year, including years with no data, so that it stays
		// aligned with the year.
		for (short year = oldestYear; year <= newestYear; year++)
		{
			// see if there is this year of data in the database
			bool storedYrDataExists = DoesSchoolYearDataExist(year, myConnection);
			
			if (storedYrDataExists)
			{
				// read a record from the databaseversions table into a struct that is easier to work with
				buildingYearOverallVersion[i] = GetDatabaseVersion(year, out anErrorOccurred, myConnection);
				
				if (anErrorOccurred)
				{
					overallVersionArraysAreValid = false;
				}
				
				// see if there are any problems in the updates list
				if (!DatabaseHasFirstUpdateInListInstalled(theDatabaseUpdates, year, buildingYearOverallVersion[i], out tmpMsg, myConnection.Database))
				{
					updateErrors += tmpMsg + "\r\n";
					updateIntegrityIsGood = false;
				}
			}
			i++;
		}
		
		// If any version record failed to read, nothing is checked or applied and the method falls
		// through to return false.
		if (overallVersionArraysAreValid)
		{
			// now get the list of updates and see if they are installed
			// The smaller of 2 database version numbers is the lower one
			// Updates are dated based on Fall, so 2015 is 15-16 school year
			int updateCount = theDatabaseUpdates.Length;

			if (updateIntegrityIsGood)
			{
				if (!DuplicateDatabaseNamesExist(theDatabaseUpdates))
				{
					if (updateCount >= 1)
					{
						// Walks the update list from its last entry to its first; the applied
						// versions are recorded in that order.
						for (Int16 w = Convert.ToInt16(updateCount - 1); w >= 0; w--)
						{
							bool enabledStatus = Convert.ToBoolean(theDatabaseUpdates[w].enabled);
							if (enabledStatus == true)
							{
								foundVersion.majorVersion = theDatabaseUpdates[w].majorVersion;
								foundVersion.minorVersion = theDatabaseUpdates[w].minorVersion;
								foundVersion.year = theDatabaseUpdates[w].year;
								foundVersion.updateName = theDatabaseUpdates[w].updateName;
								if (foundVersion.year == AllYearsInSoftware)
								{
									// Is this an overall version or a building-specific version to be applied?
									// is key version higher?
									if (IsLeftUpdateLargerThanRight(foundVersion, overallVersion))
									{
										if (doApplyUpdates)
										{
											// prepare this update
											PrepareThenApplyThisUpdate(theDatabaseUpdates[w], AllYearsInSoftware, out updateSuccessesTemp, out updateErrorsTemp, myConnection);
											updateSuccesses += updateSuccessesTemp;
											updateErrors += updateErrorsTemp;
											returnVal = true;
										}
										else
										{
											minOfferingsNeeded++;
										}
									}
								}
								else
								{
									// do all applicable years-specific ones (which takes building and version info into account)
									i = 0;
									for (short year = oldestYear; year <= newestYear; year++)
									{
										// only try updating the year as defined in the update record
										// is the version number different from the software?
										if ((buildingYearOverallVersion[i].year != 0) && (foundVersion.year <= year) && (IsLeftUpdateLargerThanRight(foundVersion, buildingYearOverallVersion[i])))
										{
											if (doApplyUpdates)
											{
												// prepare this update
												PrepareThenApplyThisUpdate(theDatabaseUpdates[w], year, out updateSuccessesTemp, out updateErrorsTemp, myConnection);
												updateSuccesses += updateSuccessesTemp;
												updateErrors += updateErrorsTemp;
												returnVal = true;
											}
											else
											{
												minOfferingsNeeded++;
											}
										}
										i++;
									}
								}
							}
						}
					}
					else
					{
						SqlGenericFunctions.PromptProgrammer("There is a problem, we found " + updateCount.ToString() + " updates in the database updates list.");
					}
				}
				else
				{
					SqlGenericFunctions.PromptProgrammer("Duplicate database update names exist in the database updates list.");
				}
				
				// In check-only mode returnVal stays false, so the result is true only when no
				// update was counted as pending.
				if (returnVal == false)
				{
					return (minOfferingsNeeded == 0);
				}
			
			}
			else
			{
				// Integrity errors make the method report true so that the summary below, which
				// includes those errors, is published.
				returnVal = true;
			}
		}
		
		if (returnVal == true)
		{
			// tell the programmer about the result
			if (updateSuccesses.Length == 0)
			{
				updateSuccesses = "(none)";
			}
			if (updateErrors.Length == 0)
			{
				updateErrors = "(none)";
			}
			updateSuccesses = updateSuccesses.Replace("\r\n", "<br>");
			updateErrors = updateErrors.Replace("\r\n", "<br>");
			// There is no HttpContext when this runs outside a web request; the summary is then
			// dropped.
			if (HttpContext.Current != null)
			{
				HttpContext.Current.Cache["DbUpdateSuccesses"] = updateSuccesses;
				HttpContext.Current.Cache["DbUpdateErrors"] = updateErrors;
				// Error type 13 is read by the web application together with the two cached
				// message strings.
				HttpContext.Current.Cache["ErrorType"] = (Int16)13;
			}
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Applies one update for either all years or a single fall year, logs its start and outcome,
	/// and records the new version. The returned strings use "\r\n" line breaks and are meant to be
	/// concatenated by the caller.
	/// </summary>
	private static void PrepareThenApplyThisUpdate(SqlDatabaseVersionUpdates.DatabaseUpdatesRec updateToApply, Int16 yearAsOfFallToApply, out string out_updateSuccesses, out string out_updateErrors, MySqlConnection myConnection)
	{
		string logFilePath = BuildGeneralLogPath(myConnection.Database);
		// need a var to hold particular bldg name(s)
		DataTable theBldgTbl;
		string s;
		string temp_updateMessage;

		Int16 tblErrUpdate = 0;

		out_updateSuccesses = "";
		out_updateErrors = "";

		// determine building to work on
		if (yearAsOfFallToApply == AllYearsInSoftware)
		{
			// handling ALL buildings
			s = "ALL";
			theBldgTbl = Lic_Specs_thread_safe.CreateBuildingListForAllYears(myConnection);
		}
		else
		{
			s = yearAsOfFallToApply.ToString();
			// Converts the fall year into a four-digit school-year code, for example 2015 becomes
			// "1516" and 2099 becomes "9900".
			theBldgTbl = Lic_Specs_thread_safe.GetBuildings(string.Format("{0:00}{1:00}", yearAsOfFallToApply % 100, (yearAsOfFallToApply + 1) % 100), myConnection);
		}
		
		string sqlServerVersion = GetSqlServerInformation(myConnection);
		if (sqlServerVersion.Length > 0)
		{
			sqlServerVersion = "[" + sqlServerVersion + "] ";
		}
		temp_updateMessage = string.Format(sqlServerVersion + "Starting database update " + updateToApply.updateName + " ({0:0}.{1:00}) for year " + s + ".", updateToApply.majorVersion, updateToApply.minorVersion);
		WriteToErrorLogFile(logFilePath, temp_updateMessage, myConnection.Database);
		if (SqlDatabaseVersionUpdates.ApplyUpdate(updateToApply, yearAsOfFallToApply, theBldgTbl, out tblErrUpdate, myConnection))
		{
			// okay, it is done, let's inform the programmer
			if (tblErrUpdate > 0)
			{
				temp_updateMessage = "There were " + tblErrUpdate.ToString() + " errors during the update.";
				WriteToErrorLogFile(logFilePath, temp_updateMessage, myConnection.Database);
				temp_updateMessage = string.Format("There were " + tblErrUpdate.ToString() + " errors during the update to database version {0:0}.{1:00} for year " + s + ".\r\n", updateToApply.majorVersion, updateToApply.minorVersion);
				out_updateErrors += temp_updateMessage;
			}
			// The version row is stamped only when both parts are positive, so an update with a
			// major or minor of 0 never advances the stored version.
			if ((updateToApply.majorVersion > 0) && (updateToApply.minorVersion > 0))
			{
				// The year key is "ALL" or the four-digit fall year, which matches the values
				// GetDatabaseVersion queries.
				DataAccess_thread_safe.RunNonQueryTransaction("UPDATE DatabaseVersion SET MajorVersion='" + updateToApply.majorVersion.ToString() + "', MinorVersion='" + updateToApply.minorVersion.ToString() + "', UpdateDate=NOW() WHERE Year='" + s + "';", myConnection);
			}

			// A success message is produced only when the update ran with zero table errors.
			// Partial errors are reported as errors even though the version has already been
			// stamped.
			if (tblErrUpdate == 0)
			{
				temp_updateMessage = string.Format("Successfully updated to database version " + updateToApply.updateName + " {0:0}.{1:00} for year " + s + ".\r\n", updateToApply.majorVersion, updateToApply.minorVersion);
				out_updateSuccesses += temp_updateMessage;
			}
			temp_updateMessage = string.Format("Completed database update " + updateToApply.updateName + " ({0:0}.{1:00}) for year " + s + ".", updateToApply.majorVersion, updateToApply.minorVersion);
			WriteToErrorLogFile(logFilePath, temp_updateMessage, myConnection.Database);
		}
		else
		{
			// we were unable to update database version during the update of the specifc year & school (based on the bldgnum of each)
			temp_updateMessage = string.Format("Database update failed to version {0:0}.{1:00} for year " + s + ".", updateToApply.majorVersion, updateToApply.minorVersion);
			WriteToErrorLogFile(logFilePath, temp_updateMessage, myConnection.Database);
		}
	}

	/// <summary>
	/// Reads the DatabaseVersion row for one year, or for "ALL" when given 9999. Exactly one row
	/// must exist. A query error returns year 0; a missing or duplicate row keeps the requested
	/// year. Both cases set anErrorOccurred.
	/// </summary>
	private static OverallVersion GetDatabaseVersion(Int16 yearChoice, out bool anErrorOccurred, MySqlConnection myConnection)
	{
		string theTable = "DatabaseVersion";
		anErrorOccurred = false;
		int MysqlErrNum = 0;
		string MySqlErrStr = "";
		string yearChoiceStr;
		
		if (yearChoice == AllYearsInSoftware)
		{
			yearChoiceStr = "ALL";
		}
		else
		{
			yearChoiceStr = yearChoice.ToString();
		}
		DataTable versionTable = DataAccess_thread_safe.RunSqlQuerywithDataTableNoException("SELECT Year,MajorVersion,MinorVersion FROM " + theTable + " WHERE Year='" + yearChoiceStr + "';", out MysqlErrNum, out MySqlErrStr, myConnection);
		OverallVersion returnVal;
		if (MysqlErrNum > 0)
		{
			// unexpected error
			MySqlErrStr = "MySQL error " + MysqlErrNum.ToString() + ": " + MySqlErrStr;
			returnVal = new OverallVersion();
			anErrorOccurred = true;
		}
		else if (versionTable.Rows.Count == 1)
		{
			Int16 newMajorVersion = Convert.ToInt16(versionTable.Rows[0]["MajorVersion"]);
			Int16 newMinorVersion = Convert.ToInt16(versionTable.Rows[0]["MinorVersion"]);
			returnVal = new OverallVersion(yearChoice, newMajorVersion, newMinorVersion);
		}
		else
		{
			MySqlErrStr = versionTable.Rows.Count.ToString() + " " + theTable + " records found for year " + yearChoiceStr + ".";
			returnVal = new OverallVersion();
			returnVal.year = yearChoice;
			anErrorOccurred = true;
		}
		return returnVal;
	}

	/// <summary>
	/// Compares the major version first, then the minor version. A left minor of 0 never counts as
	/// larger even when the major versions tie. Comparisons against null versions are false.
	/// </summary>
	private static bool IsLeftUpdateLargerThanRight(OverallVersion leftUpdateVersion, OverallVersion rightUpdateVersion)
	{
		// if left update is larger than right, then return true
		if (leftUpdateVersion.majorVersion > rightUpdateVersion.majorVersion)
		{
			return true;
		}
		if (leftUpdateVersion.majorVersion == rightUpdateVersion.majorVersion)
		{
			if (leftUpdateVersion.minorVersion > rightUpdateVersion.minorVersion)
			{
				if (leftUpdateVersion.minorVersion > 0)
				{
					return true;
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// Returns true if any two entries share an update name. The comparison is exact and
	/// case-sensitive, and it is O(n²) over the list.
	/// </summary>
	private static bool DuplicateDatabaseNamesExist(SqlDatabaseVersionUpdates.DatabaseUpdatesRec[] theDatabaseUpdates)
	{
		Int16 x = 0;
		Int16 y = 0;
		string first;
		string second;
		Int16 checkErrDbUpdates = 0;
		
		for (x = 0; x < theDatabaseUpdates.Length - 1; x++)
		{
			for (y = Convert.ToInt16(x + 1); y < theDatabaseUpdates.Length; y++)
			{
				first = theDatabaseUpdates[x].updateName;
				second = theDatabaseUpdates[y].updateName;
				if (first.Equals(second))
				{
					checkErrDbUpdates = Convert.ToInt16(checkErrDbUpdates + 1);
					// We didn't print error messages about specific names because this function is likely called from a method that printed the error message.
				}
			}
		}
		if (checkErrDbUpdates > 0)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// Finds the lowest enabled update with positive versions that applies here: "ALL" entries for
	/// the overall check, or entries for this year or earlier for a year check. The database must
	/// already be at or above one minor version below it.
	/// </summary>
	private static bool DatabaseHasFirstUpdateInListInstalled(SqlDatabaseVersionUpdates.DatabaseUpdatesRec[] theDatabaseUpdates, Int16 yearToApply, OverallVersion currentDatabaseVersion, out string out_updateErrors, string db_name)
	{
		// returns TRUE if the first update in the list has been installed. This checks ALL years (yearToApply = 9999) or for a year (yearToApply <> 9999)

		Int16 updateCount = Convert.ToInt16(theDatabaseUpdates.Length);
		OverallVersion theCurrentRecord = new OverallVersion();
		OverallVersion highestDatabaseUpdate = new OverallVersion();
		// Starts from 9999.9999 so that the first qualifying entry always replaces it.
		highestDatabaseUpdate.majorVersion = 9999;
		highestDatabaseUpdate.minorVersion = 9999;
		highestDatabaseUpdate.year = AllYearsInSoftware;
		out_updateErrors = "";

		for (Int16 x = Convert.ToInt16(updateCount - 1); x >= 0; x--)
		{
			theCurrentRecord.majorVersion = theDatabaseUpdates[x].majorVersion;
			theCurrentRecord.minorVersion = theDatabaseUpdates[x].minorVersion;
			theCurrentRecord.year = theDatabaseUpdates[x].year;
			theCurrentRecord.updateName = theDatabaseUpdates[x].updateName;

			bool enabledStatus = Convert.ToBoolean(theDatabaseUpdates[x].enabled);
			if (enabledStatus == true)
			{
				// we only care about entries that are of the type of "doe we need to apply this?" in this case
				if (((theCurrentRecord.year == AllYearsInSoftware) && (yearToApply == AllYearsInSoftware)) || ((theCurrentRecord.year != AllYearsInSoftware) && (yearToApply != AllYearsInSoftware) && (theCurrentRecord.year <= yearToApply)))
				{
					if (theCurrentRecord.minorVersion > 0)
					{
						if (theCurrentRecord.majorVersion > 0)
						{
							if (IsLeftUpdateLargerThanRight(highestDatabaseUpdate, theCurrentRecord))
							{
								// update it
								highestDatabaseUpdate.majorVersion = theCurrentRecord.majorVersion;
								highestDatabaseUpdate.minorVersion = theCurrentRecord.minorVersion;
								highestDatabaseUpdate.year = theCurrentRecord.year;
								highestDatabaseUpdate.updateName = theCurrentRecord.updateName;
							}
						}
					}
				}
			}
		}
		
		// now see, if somehow the minimum version is higher than the updates we offer, then the program should not be allowed to run
		highestDatabaseUpdate.minorVersion = Convert.ToInt16(highestDatabaseUpdate.minorVersion - 1);
		
		if (IsLeftUpdateLargerThanRight(highestDatabaseUpdate, currentDatabaseVersion))
		{
			// could not see this update, so the highest update does not match what this software contains
			// the database is significantly out of date
			string aYearMsg = "";
			if (yearToApply == AllYearsInSoftware)
			{
				aYearMsg = "for year ALL";
			}
			else
			{
				aYearMsg = "for year " + yearToApply.ToString();
			}
			string tmpMsg = string.Format("Minimum database version {0:0}.{1:00} " + aYearMsg + " is not met (current is {2:0}.{3:00} " + aYearMsg + ").", highestDatabaseUpdate.majorVersion, highestDatabaseUpdate.minorVersion, currentDatabaseVersion.majorVersion, currentDatabaseVersion.minorVersion);
			
			out_updateErrors = tmpMsg;

			WriteToErrorLogFile(BuildWarningLogPath(db_name), tmpMsg, db_name);
			return false;
		}
		else
		{
			return true;
		}
	}
	
	/// <summary>
	/// Table types: 1 is the base name, 2 adds the school year, 3 adds the building number, 4 adds
	/// both. Any other type prompts the programmer and returns an empty string.
	/// </summary>
	public static string GetTableNameBasedOnType(string baseTableName, Int16 tableType, Int16 yearToApply, Int16 dbBldgNum)
	{
		string tableName = "";
		if (tableType == 1)
		{
			// normal table name
			tableName = baseTableName;
		}
		else if (tableType == 2)
		{
			string yearStr = string.Format("{0:00}{1:00}", yearToApply % 100, (yearToApply + 1) % 100);
			tableName = GetAYearTablename(baseTableName, yearStr);
		}
		else if (tableType == 3)
		{
			tableName = GetABuildingNumTablename(baseTableName, dbBldgNum);
		}
		else if (tableType == 4)
		{
			string yearStr = string.Format("{0:00}{1:00}", yearToApply % 100, (yearToApply + 1) % 100);
			tableName = GetABuildingNumTablename(GetAYearTablename(baseTableName, yearStr), dbBldgNum);
		}
		else
		{
			SqlGenericFunctions.PromptProgrammer("Invalid tableType of " + tableType.ToString() + ".");
		}

		return tableName;
	}

	public static bool ModifyDistrictLevelBuildingTable(string baseTableName)
	{
		bool shouldModifyTableForDistrict = false;
		// The returned value is discarded, so only the lowercase result is used for the match.
		baseTableName.ToUpper();
		// Matching is case-insensitive because the name is lowered before the switch.
		baseTableName = baseTableName.ToLower();
		switch (baseTableName)
		{
			case "activities_commendations":
			case "activities_defsmain":
			case "sysinfo_conferences":
			case "sysinfo_gradevalues":
			case "sysinfo_lunchcounts":
			case "activities_defsref":
			case "activities_student":
			case "sysinfo_schooldata":
			case "activities_yearspecificdefs":
			case "conferenceappointments":
			case "sysinfo_lunchnoticemsg":
			case "eventschedule":
			case "sysinfo_rooms":
			case "sysinfo_admininfo":
			case "sysinfo_dayscycle":
			case "sysinfo_studydata":
			case "sysinfo_termdates":
			case "sysinfo_comments":
			case "sysinfo_teachers":
			case "sysinfo_cutoffs":
			case "sysinfo_reasons":
			case "sysinfo_feenoticemsg":
			case "sysinfo_reportcardformattingoptions":
			case "sysinfo_reportcardformattingoptionsheaderseries":
			case "sysinfo_restrictcaesubmissiondate":
			case "sysinfo_studentsubmissionsettings":
			case "sysinfo_schooldata_optionalfields_ia":
			case "sysinfo_specialatt_01":
			case "sysinfo_specialatt_11":
			case "sysinfo_specialatt_02":
			case "sysinfo_specialatt_12":
			case "sysinfo_specialatt_03":
			case "sysinfo_specialatt_04":
			case "sysinfo_specialatt_05":
			case "sysinfo_specialatt_06":
			case "sysinfo_specialatt_07":
			case "sysinfo_specialatt_08":
			case "sysinfo_specialatt_09":
			case "sysinfo_specialatt_10":
			case "sysinfo_specialatt_ec":
			case "sysinfo_specialatt_kc":
			case "sysinfo_specialatt_hk":
			case "sysinfo_specialatt_ka":
			case "sysinfo_specialatt_kb":
			case "sysinfo_specialatt_kd":
			case "sysinfo_specialatt_kg":
			{
				shouldModifyTableForDistrict = true;
				break;
			}
		}
		
		return shouldModifyTableForDistrict;
	}
	
	public static void RenumberStuLists_01(MySqlConnection myConnection)
	{
		string theTable = "static_studentlistcategoryitems";
		// Runs from the highest ID downward so that each row shifts up by 36 into a slot already
		// vacated. Counting upward would collide with rows that have not yet moved. IDs 1214
		// through 1357 become 1250 through 1393.
		for (int itemNum = 1357; itemNum > 1213; itemNum--)
		{
			DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + theTable + " SET CategoryItemID = CategoryItemID+36 WHERE CategoryItemID=" + itemNum.ToString() + ";", myConnection);
		}
	}
	/// <summary>
	/// Each version gets its own log file, named from the update name, "ALL" or "YEAR", and the
	/// version. For example, update X at 2.05 for 2015 writes to X_YEAR_2_05_2015.txt.
	/// </summary>
	public static void WriteMessageToDatabaseVersionLog(string message, OverallVersion versionBeingInstalled, string db_name)
	{
		string hyphen = "";
		
		if (versionBeingInstalled.year == AllYearsInSoftware)
		{
			hyphen = string.Format(versionBeingInstalled.updateName + "_ALL_{0:0}_{1:00}", versionBeingInstalled.majorVersion, versionBeingInstalled.minorVersion);
		}
		else
		{
			string yearStr = "";
			yearStr = versionBeingInstalled.year.ToString();
			hyphen = string.Format(versionBeingInstalled.updateName + "_YEAR_{0:0}_{1:00}_" + yearStr, versionBeingInstalled.majorVersion, versionBeingInstalled.minorVersion);
		}
		// this is separated by version, since we likely apply a set for A, then a set of versions for B,
		//   then a set for C, then a set of versions for D, as they are 2 separate types of updates
		WriteToErrorLogFile("~/App_Data/Logs/" + db_name + "/DatabaseVersions/" + hyphen + ".txt", message, db_name);
	}

	private static string GetSqlServerInformation(MySqlConnection myConnection)
	{
		// Column 1 of the SHOW VARIABLES result holds the value. An empty string is returned when
		// the variable is not found.
		DataTable returnTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SHOW VARIABLES WHERE Variable_name='version';", myConnection);
		string sqlVersion = "";
		if (returnTable.Rows.Count == 1)
		{
			sqlVersion = Convert.ToString(returnTable.Rows[0][1]);
		}
		else
		{
			string message = "Unable to determine the value of the MySQL variable 'version'.";
			WriteToErrorLogFile(BuildWarningLogPath(myConnection.Database), message, myConnection.Database);
		}
		return sqlVersion;
	}

	public static uint GetSqlServerMaxPacket(MySqlConnection myConnection)
	{
		DataTable returnTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SHOW VARIABLES WHERE Variable_name='max_allowed_packet';", myConnection);
		// Falls back to 1048576 bytes (1 MiB) when the server value cannot be read.
		uint sqlMaxPacket = 1048576;
		if (returnTable.Rows.Count == 1)
		{
			sqlMaxPacket = Convert.ToUInt32(returnTable.Rows[0][1]);
		}
		else
		{
			string message = "Unable to determine the value of the MySQL variable 'max_allowed_packet'.";
			WriteToErrorLogFile(BuildWarningLogPath(myConnection.Database), message, myConnection.Database);
		}
		return sqlMaxPacket;
	}
	public static Int16 GetLatestYearInDatabase(MySqlConnection myConnection)
	{
		// Year is compared as text, so the descending sort works only because every numeric year
		// has four digits. The "ALL" and "Startup" rows are excluded because they would fail the
		// Int16 conversion.
		DataTable returnTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT Year FROM DatabaseVersion WHERE Year!='ALL' AND Year NOT LIKE 'Startup%' ORDER BY YEAR DESC LIMIT 1;", myConnection);
		Int16 latestYearInDb = 0;
		if (returnTable.Rows.Count == 1)
		{
			latestYearInDb = Convert.ToInt16(returnTable.Rows[0]["Year"]);
		}
		else
		{
			string message = "Unable to obtain the latest year in the database.";
			WriteToErrorLogFile(BuildWarningLogPath(myConnection.Database), message, myConnection.Database);
		}
		// Returns 0 when no year row exists.
		return latestYearInDb;
	}
}
