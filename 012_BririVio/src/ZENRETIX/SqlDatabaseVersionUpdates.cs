/*
 * Applies a batch of schema and lookup-data changes to the MySQL databases, one method per change
 * set, each returning whether later work may proceed. Every method builds a statement as a prefix
 * and a suffix around a table name and hands both to ExecuteChange with a change type.
 * ExecuteChange turns the base name into one or more concrete names through
 * GetTableNameBasedOnType and sends each statement through ExecutedAndResultsOkay, which logs the
 * statement before running it. The methods read gYearToApply and gBuildingsList, which
 * PopulateGlobalVariables sets, so that call has to come first. A statement MySQL rejects is
 * logged and added to gNumberOfErrorsDuringUpdate, yet ExecutedAndResultsOkay still returns true,
 * so the following steps keep running.
 */
using System;

    public partial class SqlDatabaseVersionUpdates
    {
		#region Individual Version Updates

		#region 2018 Version 6.00 (477-700)

		/// <summary>
		/// Adds three program codes to the district-level RalvoBex program list. Running this again
		/// after it has succeeded would insert duplicates or fail on a key.
		/// </summary>
		private static bool DoUpdate_180601_1()
		{
			// OkayToContinue starts true and only a false result from ExecuteChange or
			// LoadFromFile can clear it; this pattern repeats in every method below.
			bool OkayToContinue = true;

			///// US53/TA2647, EDUPRO-17
			string syntaxStart = "", syntaxEnd = "";
			// Each step sits inside if (OkayToContinue), so a false result from an earlier step
			// skips every step after it in the same method.
			if (OkayToContinue)
			{
				syntaxStart = "INSERT INTO ";
				// There is no column list, so MySQL needs each row to give a value for every
				// column in table order; here that means the table must have exactly three
				// columns.
				syntaxEnd = " VALUES " +
							"('CTE', 'Career and Technical Education', 'Career and Technical Education'), " +
							"('H', 'Homeless', 'Education for Homeless Children and Youth'), " +
							"('MIL', 'Military Parent', 'Parent in Military');";
				// ExecuteChange joins syntaxStart, the resolved table name and syntaxEnd into one
				// statement. With type 1 it runs a single pass, and that pass still reads
				// BuildingNumber from the first row of gBuildingsList, so the list needs at least
				// one row.
				OkayToContinue = ExecuteChange("static_programs_ralvobex", 1, syntaxStart, syntaxEnd);
			}

			return OkayToContinue;
		}

		/// <summary>
		/// Widens ColumnName in each building's CustomFields_TableDescriptions table, adds
		/// ApplicationID to StudentLunchTransactionsDetail and changes the Race default in
		/// Students, in that order.
		/// </summary>
		private static bool DoUpdate_180607_1()
		{
			bool OkayToContinue = true;

			///// US53/TA2677, EDUPRO-17
			string syntaxStart = "", syntaxEnd = "";
			// The building count is read once, before the loop. With an empty building list the
			// loop body never runs and OkayToContinue stays true.
			int buildingLoopMax = gBuildingsList.Rows.Count;
			if (OkayToContinue)
			{
				// Edit custom field required at time of registration and student submission names specifically.
				//        Note that the column length for the students data set can't be changed to 225 because the table contains other 'IsRequiredDuringRegistration%' fields with longer names that need to be 300 charactes.
				int buildingLoop;
				short bldgNumber;
				for (buildingLoop = 0; buildingLoop < buildingLoopMax; buildingLoop++)
				{
					bldgNumber = Convert.ToInt16(gBuildingsList.Rows[buildingLoop]["BuildingNumber"]);
					// Type 3 resolves the per-building name here. That name is then passed to
					// ExecuteChange as type 1, so GetTableNameBasedOnType runs a second time on a
					// name it has already resolved.
					string tableNameBase = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("CustomFields_TableDescriptions", 3, gYearToApply, bldgNumber);
					syntaxStart = "ALTER TABLE ";
					syntaxEnd = " MODIFY COLUMN `ColumnName` VARCHAR(300) CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
					// OkayToContinue is overwritten on each pass and the loop does not check it,
					// so after the loop it holds only the last building's result. Example: with
					// buildings 10, 20 and 30, three ALTERs run and only the one for 30 decides
					// whether the next step runs.
					OkayToContinue = ExecuteChange(tableNameBase, 1, syntaxStart, syntaxEnd);
				}
			}
			if (OkayToContinue)
			{
				syntaxStart = "ALTER TABLE ";
				// AFTER `CaseNumber` needs CaseNumber to exist already. Existing rows get NULL in
				// the new column, and running the step again makes MySQL reject the duplicate
				// column.
				syntaxEnd = " ADD COLUMN `ApplicationID` VARCHAR(50) DEFAULT NULL AFTER `CaseNumber`;";
				OkayToContinue = ExecuteChange("StudentLunchTransactionsDetail", 2, syntaxStart, syntaxEnd);
			}

			///// US40/TA2642, EDUPRO-294
			if (OkayToContinue)
			{
				syntaxStart = "ALTER TABLE ";
				// A new DEFAULT applies only to rows inserted later; Race values already stored
				// stay as they are.
				syntaxEnd = " MODIFY COLUMN `Race` SMALLINT(6) DEFAULT 5;";
				OkayToContinue = ExecuteChange("Students", 2, syntaxStart, syntaxEnd);
			}

			return OkayToContinue;
		}
		
		/// <summary>
		/// Rebuilds IncomingEmergencyContactSubmissions. The drop runs first so the CREATE TABLE
		/// cannot fail on an existing table, and any rows already in that table are lost.
		/// </summary>
		private static bool DoUpdate_180611_1()
		{
			bool OkayToContinue = true;

			///// US39/TA2923, EDUPRO-293
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				syntaxStart = "DROP TABLE IF EXISTS ";
				syntaxEnd = ";";
				OkayToContinue = ExecuteChange("IncomingEmergencyContactSubmissions", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "CREATE TABLE ";
				// Holds eight numbered copies of each phone, phone type, description and the four
				// tinyint flags, plus Email through Email8. The flags are NOT NULL with default 0,
				// so an insert may leave them out.
				syntaxEnd = " (" +
							"  `AutoSequenceID` int(11) NOT NULL AUTO_INCREMENT," +
							"  `DateTime` datetime DEFAULT NULL," +
							"  `StuRefNum` bigint(20) unsigned NOT NULL," +
							"  `FamRefNum` bigint(20) DEFAULT NULL," +
							"  `Title` varchar(23) DEFAULT NULL," +
							"  `FirstName` varchar(50) DEFAULT NULL," +
							"  `LastName` varchar(50) DEFAULT NULL," +
							"  `Address` varchar(50) DEFAULT NULL," +
							"  `Address2` varchar(50) DEFAULT NULL," +
							"  `City` varchar(31) DEFAULT NULL," +
							"  `State` varchar(6) DEFAULT NULL," +
							"  `Zip` varchar(14) DEFAULT NULL," +
							"  `Email` varchar(44) DEFAULT NULL," +
							"  `Email2` varchar(200) DEFAULT NULL," +
							"  `Email3` varchar(200) DEFAULT NULL," +
							"  `Email4` varchar(200) DEFAULT NULL," +
							"  `Email5` varchar(200) DEFAULT NULL," +
							"  `Email6` varchar(200) DEFAULT NULL," +
							"  `Email7` varchar(200) DEFAULT NULL," +
							"  `Email8` varchar(200) DEFAULT NULL," +
							"  `Phone1` varchar(20) DEFAULT NULL," +
							"  `Phone2` varchar(20) DEFAULT NULL," +
							"  `Phone3` varchar(20) DEFAULT NULL," +
							"  `Phone4` varchar(20) DEFAULT NULL," +
							"  `Phone5` varchar(20) DEFAULT NULL," +
							"  `Phone6` varchar(20) DEFAULT NULL," +
							"  `Phone7` varchar(20) DEFAULT NULL," +
							"  `Phone8` varchar(20) DEFAULT NULL," +
							"  `PhoneType1` smallint(6) DEFAULT NULL," +
							"  `PhoneType2` smallint(6) DEFAULT NULL," +
							"  `PhoneType3` smallint(6) DEFAULT NULL," +
							"  `PhoneType4` smallint(6) DEFAULT NULL," +
							"  `PhoneType5` smallint(6) DEFAULT NULL," +
							"  `PhoneType6` smallint(6) DEFAULT NULL," +
							"  `PhoneType7` smallint(6) DEFAULT NULL," +
							"  `PhoneType8` smallint(6) DEFAULT NULL," +
							"  `Description1` varchar(30) DEFAULT NULL," +
							"  `Description2` varchar(30) DEFAULT NULL," +
							"  `Description3` varchar(30) DEFAULT NULL," +
							"  `Description4` varchar(30) DEFAULT NULL," +
							"  `Description5` varchar(30) DEFAULT NULL," +
							"  `Description6` varchar(30) DEFAULT NULL," +
							"  `Description7` varchar(30) DEFAULT NULL," +
							"  `Description8` varchar(30) DEFAULT NULL," +
							"  `IsSMS1` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsSMS2` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsSMS3` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsSMS4` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsSMS5` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsSMS6` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsSMS7` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsSMS8` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsEmergency1` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsEmergency2` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsEmergency3` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsEmergency4` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsEmergency5` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsEmergency6` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsEmergency7` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsEmergency8` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsStudentRelated1` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsStudentRelated2` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsStudentRelated3` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsStudentRelated4` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsStudentRelated5` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsStudentRelated6` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsStudentRelated7` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsStudentRelated8` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsGeneralInfo1` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsGeneralInfo2` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsGeneralInfo3` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsGeneralInfo4` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsGeneralInfo5` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsGeneralInfo6` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsGeneralInfo7` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  `IsGeneralInfo8` tinyint(1) unsigned NOT NULL DEFAULT '0'," +
							"  PRIMARY KEY (`AutoSequenceID`)  " +
							") ENGINE=InnoDB AUTO_INCREMENT=1 DEFAULT CHARSET=latin1;";
				// Uses the same base name and type as the drop above, so both statements resolve
				// to the same table.
				OkayToContinue = ExecuteChange("IncomingEmergencyContactSubmissions", 1, syntaxStart, syntaxEnd);
			}

			return OkayToContinue;
		}

		private static bool DoUpdate_180611_2()
		{
			bool OkayToContinue = true;

			///// US41/TA2933, EDUPRO-295
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
                syntaxStart = "ALTER TABLE ";
                // No NULL or DEFAULT clause is given, so MySQL makes the column nullable and
                // existing Contacts rows get NULL. PasswordResetToken must already exist for AFTER
                // to work.
                syntaxEnd = " ADD COLUMN `CustomerPaymentID` VARCHAR(50) AFTER `PasswordResetToken`;";
                OkayToContinue = ExecuteChange("Contacts", 1, syntaxStart, syntaxEnd);
			}

			return OkayToContinue;
		}
		
		private static bool DoUpdate_180614_1()
		{
			bool OkayToContinue = true;

			///// US54/TA2568, EDUPRO-299
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				// These statements only drop, with no recreate. IF EXISTS keeps MySQL from raising
				// an error when the table is already gone, so this method can run again.
				syntaxStart = "DROP TABLE IF EXISTS ";
				syntaxEnd = ";";
				OkayToContinue = ExecuteChange("static_RalvobexToCwcsCourseCodeCrosswalk", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "DROP TABLE IF EXISTS ";
				syntaxEnd = ";";
				OkayToContinue = ExecuteChange("static_programs_cte_careerPathway_ralvobex_wi", 1, syntaxStart, syntaxEnd);
			}
			
			return OkayToContinue;
		}

		/// <summary>
		/// Recreates SysInfo_Substitutes and seeds it with 200 rows that carry only a number and a
		/// date.
		/// </summary>
		private static bool DoUpdate_180614_2()
		{
			bool OkayToContinue = true;

			///// US3/TA3007, EDUPRO-298
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				syntaxStart = "DROP TABLE IF EXISTS ";
				syntaxEnd = ";";
				OkayToContinue = ExecuteChange("SysInfo_Substitutes", 2, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "CREATE TABLE  ";
				// UpdateDate is NOT NULL with no default, so every insert has to supply it; the
				// seed step below does this with NOW().
				syntaxEnd = " (" +
							"   `SubstituteNumber` smallint(6) NOT NULL, " +
							"   `Username` varchar(17) DEFAULT NULL, " +
							"   `Password` varchar(9) DEFAULT NULL, " +
							"  " +
							"   `FirstName` varchar(19) DEFAULT NULL, " +
							"   `LastName` varchar(19) DEFAULT NULL, " +
							"   `Address` varchar(50) DEFAULT NULL, " +
							"   `Address2` varchar(50) DEFAULT NULL, " +
							"   `City` varchar(31) DEFAULT NULL, " +
							"   `State` varchar(2) DEFAULT NULL, " +
							"   `Zip` varchar(10) DEFAULT NULL, " +
							"   `EmailAddress` varchar(51) DEFAULT NULL, " +
							"   `PhoneNumber1` varchar(17) DEFAULT NULL, " +
							"   `PhoneType1` smallint(6) DEFAULT NULL, " +
							"   `PhoneNumber2` varchar(17) DEFAULT NULL, " +
							"   `PhoneType2` smallint(6) DEFAULT NULL, " +
							"   `IsSMS1` tinyint(1) NOT NULL DEFAULT '0', " +
							"   `IsEmergency1` tinyint(1) NOT NULL DEFAULT '0', " +
							"   `IsStudentRelated1` tinyint(1) NOT NULL DEFAULT '0', " +
							"   `IsGeneralInfo1` tinyint(1) NOT NULL DEFAULT '0', " +
							"   `SMS_Gateway1` varchar(50) DEFAULT NULL, " +
							"   `IsSMS2` tinyint(1) NOT NULL DEFAULT '0', " +
							"   `IsEmergency2` tinyint(1) NOT NULL DEFAULT '0', " +
							"   `IsStudentRelated2` tinyint(1) NOT NULL DEFAULT '0', " +
							"   `IsGeneralInfo2` tinyint(1) NOT NULL DEFAULT '0', " +
							"   `SMS_Gateway2` varchar(50) DEFAULT NULL, " +
							"   `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', " +
							"   `UpdateDate` datetime NOT NULL, " +
							"   PRIMARY KEY (`SubstituteNumber`) " +
							"   ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
				OkayToContinue = ExecuteChange("SysInfo_Substitutes", 2, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "INSERT INTO  ";
				// Only SubstituteNumber and UpdateDate are listed. Every other column takes its
				// declared default: NULL, 0, or the UpdateUsername default.
				syntaxEnd = " (SubstituteNumber,UpdateDate) VALUES ";
				// Builds one multi-row VALUES list. x = 1 appends (1,NOW()), with a comma, x = 199
				// appends (199,NOW()), with a comma, and x = 200 appends (200,NOW()); to close the
				// statement. That gives 200 rows whose keys 1 to 200 are unique for the
				// SubstituteNumber primary key.
				for (int x = 1; x <= 200; x++)
				{
					if (x < 200)
					{
						syntaxEnd += "(" + x.ToString() + ",NOW()),";
					}
					else
					{
						syntaxEnd += "(" + x.ToString() + ",NOW());";
					}
				}
				// All 200 rows go out as one statement, so they make one log entry and at most one
				// counted error.
				OkayToContinue = ExecuteChange("SysInfo_Substitutes", 2, syntaxStart, syntaxEnd);
			}
			
			return OkayToContinue;
		}
		
		/// <summary>
		/// Recreates the link table between substitutes and buildings. The composite key allows one
		/// row per substitute and building pair, and no foreign key ties SubstituteNumber to
		/// SysInfo_Substitutes.
		/// </summary>
		private static bool DoUpdate_180614_3()
		{
			bool OkayToContinue = true;

			///// US3/TA3007, EDUPRO-298
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				syntaxStart = "DROP TABLE IF EXISTS ";
				syntaxEnd = ";";
				OkayToContinue = ExecuteChange("SysInfo_Substitutes_Buildings", 2, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "CREATE TABLE  ";
				syntaxEnd = " (" +
							"   `SubstituteNumber` smallint(6) NOT NULL, " +
							"   `BuildingNumber` bigint(20) unsigned NOT NULL DEFAULT '0', " + 
							"   PRIMARY KEY (`SubstituteNumber`,`BuildingNumber`) " +
							"   ) ENGINE=InnoDB DEFAULT CHARSET=latin1;"; 
				OkayToContinue = ExecuteChange("SysInfo_Substitutes_Buildings", 2, syntaxStart, syntaxEnd);
			}

			return OkayToContinue;
		}

		/// <summary>
		/// Recreates the substitute-to-teacher table. Its key (SubstituteNumber, TeacherNumber)
		/// allows one row per pair, so a substitute holds at most one StartDate and EndDate range
		/// for each teacher.
		/// </summary>
		private static bool DoUpdate_180614_4()
		{
			bool OkayToContinue = true;

			///// US3/TA3007, EDUPRO-298
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				syntaxStart = "DROP TABLE IF EXISTS ";
				syntaxEnd = ";";
				OkayToContinue = ExecuteChange("SysInfo_Substitutes_Teachers", 2, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "CREATE TABLE  ";
				syntaxEnd = " (" +
							"   `SubstituteNumber` smallint(6) NOT NULL, " +
							"   `TeacherNumber` smallint(6) NOT NULL, " +
							"   `StartDate` datetime DEFAULT NULL, " +
							"   `EndDate` datetime DEFAULT NULL, " +
							"   `IsGradebookAccess` tinyint(1) NOT NULL DEFAULT '0', " +
							"   `IsAttendanceAccess` tinyint(1) NOT NULL DEFAULT '0', " +
							"   `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', " +
							"   `UpdateDate` datetime NOT NULL, " +
							"   PRIMARY KEY (`SubstituteNumber`,`TeacherNumber`) USING BTREE " +
							"   ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
				OkayToContinue = ExecuteChange("SysInfo_Substitutes_Teachers", 2, syntaxStart, syntaxEnd);
			}

			return OkayToContinue;
		}
		
		private static bool DoUpdate_180614_5()
		{
			bool OkayToContinue = true;

			///// US3/TA3008, EDUPRO-300
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				syntaxStart = "ALTER TABLE ";
				syntaxEnd = " ADD COLUMN `IsRequiredDuringRegistration` TINYINT(1) NOT NULL DEFAULT 0 AFTER `IsStudentSubmission`;";
				// Type 4 runs one ALTER per row of gBuildingsList. When
				// ModifyDistrictLevelBuildingTable approves CustomFields_TableListing, it runs one
				// more pass with building number 0. Example: three buildings with that flag set
				// give loopMax 4, building numbers from rows 0 to 2, then 0. ExecuteChange stops
				// at the first false result.
				OkayToContinue = ExecuteChange("CustomFields_TableListing", 4, syntaxStart, syntaxEnd);
			}

			return OkayToContinue;
		}

		/// <summary>
		/// Renames the assessment code PRO_LADR to PRO-LADR in the type 2 lookup table and in the
		/// type 1 course table, so both tables carry the same spelling.
		/// </summary>
		private static bool DoUpdate_180614_6()
		{
			bool OkayToContinue = true;

			///// US49/TA2570, EDUPRO-291
			string syntaxStart = "", syntaxEnd = "", RalvoBexYearFromGlobal = string.Format("{0:00}{1:00}", ((gYearToApply) % 100), ((gYearToApply + 1) % 100));
			// Years before 2016 skip both updates, and the method returns true.
			if (gYearToApply >= 2016)
			{
				if (OkayToContinue)
				{
					syntaxStart = "UPDATE ";
					syntaxEnd = " SET AssessmentCode = 'PRO-LADR' WHERE AssessmentCode = 'PRO_LADR';";
					OkayToContinue = ExecuteChange("static_earlyeducationassessment_mn", 2, syntaxStart, syntaxEnd);
				}
				if (OkayToContinue)
				{
					syntaxStart = "UPDATE ";
					syntaxEnd = " SET AssessmentCode = 'PRO-LADR' WHERE AssessmentCode = 'PRO_LADR';";
					// An UPDATE that matches no rows is not an error, so running this again
					// changes nothing and counts no error.
					OkayToContinue = ExecuteChange("CourseEarlyEducationAssessment_MN", 1, syntaxStart, syntaxEnd);
				}
			}
			
			return OkayToContinue;
		}

		/// <summary>
		/// Rebuilds and seeds the special education exit reason lookup: drop, create, then insert,
		/// each step only if the one before returned true.
		/// </summary>
		private static bool DoUpdate_180614_7()
		{
			bool OkayToContinue = true;

			///// US2/TA2573, EDUPRO-296
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				syntaxStart = "DROP TABLE IF EXISTS ";
				syntaxEnd = ";";
				OkayToContinue = ExecuteChange("static_SpecialEdReasonExited_RalvoBex_WI", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "CREATE TABLE  ";
				syntaxEnd = " (" +
							"  `ReasonCode` varchar(10) NOT NULL," +
							"  `ReasonShortDescription` varchar(300) NOT NULL," +
							"  `ReasonDescription` varchar(300) NOT NULL," +
							"  PRIMARY KEY (`ReasonCode`) " +
							") ENGINE=InnoDB DEFAULT CHARSET=latin1;";
				OkayToContinue = ExecuteChange("static_SpecialEdReasonExited_RalvoBex_WI", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "INSERT INTO ";
				// There is no column list, so each row gives all three columns in table order. The
				// \t in the first row is only whitespace between SQL values and is not stored.
				syntaxEnd = " VALUES " + 
							" ('0',\t'0', 'Not Specified')," +
							" ('1', 'Continuing', 'Continuing in Special Education')," +
							" ('2', 'Revoked', 'Revoked consent for special education services')," +
							" ('3', 'Transferred', 'Transferred to regular education')," +
							" ('4', 'Exited', 'Exited district due to enrollment exit code');";
				OkayToContinue = ExecuteChange("static_SpecialEdReasonExited_RalvoBex_WI", 1, syntaxStart, syntaxEnd);
			}
			
			return OkayToContinue;
		}

		/// <summary>
		/// Rebuilds the IAC code lookup with a single placeholder row.
		/// </summary>
		private static bool DoUpdate_180619_1()
		{
			bool OkayToContinue = true;

			///// US47/TA2767, EDUPRO-297
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				syntaxStart = "DROP TABLE IF EXISTS ";
				syntaxEnd = ";";
				OkayToContinue = ExecuteChange("static_Programs_CTE_iacCodes_WI", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "CREATE TABLE  ";
				syntaxEnd = " (" +
							"  `IacCode` varchar(10) NOT NULL," +
							"  `IacCodeDescription` varchar(300) NOT NULL," +
							"  PRIMARY KEY (`IacCode`) " +
							") ENGINE=InnoDB DEFAULT CHARSET=latin1;";
				OkayToContinue = ExecuteChange("static_Programs_CTE_iacCodes_WI", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "INSERT INTO ";
				// Seeds only '0'. This matches the '0' default that DoUpdate_180619_2 gives the
				// IacCode column of ProgramHistory.
				syntaxEnd = " VALUES " +
							" ('0',\t'Not Specified');";
				OkayToContinue = ExecuteChange("static_Programs_CTE_iacCodes_WI", 1, syntaxStart, syntaxEnd);
			}
			
			return OkayToContinue;
		}

		private static bool DoUpdate_180619_2()
		{
			bool OkayToContinue = true;

			///// US47/TA2768, EDUPRO-297
			string syntaxStart = "", syntaxEnd = "";
			// The four ALTERs must run in this order. ProgramArea is placed AFTER IacCode, and
			// CertificatedProgramStatus AFTER CareerPathwayStatus, and each of those is added one
			// step earlier. ProgramParticpationLevel and CareerPathway must already exist, spelled
			// as written here.
			if (OkayToContinue)
			{
				syntaxStart = "ALTER TABLE ";
				syntaxEnd = " ADD COLUMN IacCode varchar(10) DEFAULT '0' AFTER `ProgramParticpationLevel`;";
				// Every existing ProgramHistory row gets '0' in the new column through the
				// DEFAULT.
				OkayToContinue = ExecuteChange("ProgramHistory", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "ALTER TABLE ";
				syntaxEnd = " ADD COLUMN ProgramArea varchar(10) DEFAULT '0' AFTER `IacCode`;";
				OkayToContinue = ExecuteChange("ProgramHistory", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "ALTER TABLE ";
				syntaxEnd = " ADD COLUMN CareerPathwayStatus varchar(10) DEFAULT '0' AFTER `CareerPathway`;";
				OkayToContinue = ExecuteChange("ProgramHistory", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "ALTER TABLE ";
				syntaxEnd = " ADD COLUMN CertificatedProgramStatus varchar(10) DEFAULT '0' AFTER `CareerPathwayStatus`;";
				OkayToContinue = ExecuteChange("ProgramHistory", 1, syntaxStart, syntaxEnd);
			}

			return OkayToContinue;
		}

		/// <summary>
		/// Rebuilds the program area lookup whose codes the ProgramArea column of ProgramHistory
		/// holds.
		/// </summary>
		private static bool DoUpdate_180619_3()
		{
			bool OkayToContinue = true;

			///// US47/TA2768, EDUPRO-297
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				syntaxStart = "DROP TABLE IF EXISTS ";
				syntaxEnd = ";";
				OkayToContinue = ExecuteChange("static_Programs_CTE_programAreas_WI", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "CREATE TABLE  ";
				syntaxEnd = " (" +
							"  `ProgramAreaCode` varchar(10) NOT NULL," +
							"  `ProgramAreaDescription` varchar(300) NOT NULL," +
							"  PRIMARY KEY (`ProgramAreaCode`) " +
							") ENGINE=InnoDB DEFAULT CHARSET=latin1;";
				OkayToContinue = ExecuteChange("static_Programs_CTE_programAreas_WI", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "INSERT INTO ";
				// '0' matches the ProgramArea default. The other codes are single letters, and
				// each must be unique under the ProgramAreaCode primary key.
				syntaxEnd = " VALUES " +
							" ('0',\t'Not Specified'), " +
							" ('A',\t'Agriculture and Natural Resources Education'), " +
							" ('B',\t'Business and Information Technology Education'), " +
							" ('M',\t'Marketing Education'), " +
							" ('F',\t'Family and Consumer Science Education'), " +
							" ('T',\t'Technology and Engineering Education'), " +
							" ('H', 'Health Science Education');";
				OkayToContinue = ExecuteChange("static_Programs_CTE_programAreas_WI", 1, syntaxStart, syntaxEnd);
			}

			return OkayToContinue;
		}

		/// <summary>
		/// Rebuilds the lookup for the CareerPathwayStatus column added to ProgramHistory.
		/// </summary>
		private static bool DoUpdate_180619_4()
		{
			bool OkayToContinue = true;

			///// US47/TA2768, EDUPRO-297
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				syntaxStart = "DROP TABLE IF EXISTS ";
				syntaxEnd = ";";
				OkayToContinue = ExecuteChange("static_Programs_CTE_careerPathwayStatus_WI", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "CREATE TABLE  ";
				syntaxEnd = " (" +
							"  `StatusCode` varchar(10) NOT NULL," +
							"  `StatusDescription` varchar(300) NOT NULL," +
							"  PRIMARY KEY (`StatusCode`) " +
							") ENGINE=InnoDB DEFAULT CHARSET=latin1;";
				OkayToContinue = ExecuteChange("static_Programs_CTE_careerPathwayStatus_WI", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "INSERT INTO ";
				// Row '0' matches that column's default of '0'; codes 1 and 2 follow it.
				syntaxEnd = " VALUES " +
							" ('0',\t'Not Specified'), " +
							" ('1',\t'Participation'), " +
							" ('2', 'Completion');";
				OkayToContinue = ExecuteChange("static_Programs_CTE_careerPathwayStatus_WI", 1, syntaxStart, syntaxEnd);
			}

			return OkayToContinue;
		}

		/// <summary>
		/// Rebuilds the lookup for the CertificatedProgramStatus column of ProgramHistory.
		/// </summary>
		private static bool DoUpdate_180619_5()
		{
			bool OkayToContinue = true;

			///// US47/TA2768, EDUPRO-297
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				syntaxStart = "DROP TABLE IF EXISTS ";
				syntaxEnd = ";";
				OkayToContinue = ExecuteChange("static_Programs_CTE_certificatedProgramStatus_WI", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "CREATE TABLE  ";
				syntaxEnd = " (" +
							"  `StatusCode` varchar(10) NOT NULL," +
							"  `StatusDescription` varchar(300) NOT NULL," +
							"  PRIMARY KEY (`StatusCode`) " +
							") ENGINE=InnoDB DEFAULT CHARSET=latin1;";
				OkayToContinue = ExecuteChange("static_Programs_CTE_certificatedProgramStatus_WI", 1, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "INSERT INTO ";
				// Row '0' matches the column default, and the remaining codes are the letters 'a'
				// to 'd'.
				syntaxEnd = " VALUES " +
							" ('0',\t'Not Specified'), " +
							" ('a',\t'Student met the requirements of the certificated program and was or is to be awarded a certificate'), " +
							" ('b',\t'Student is continuing in the certificated program'), " +
							" ('c',\t'Student has left the certificated program before completion'), " +
							" ('d', 'Student completed program but did not meet the requirements for the certificate');";
				OkayToContinue = ExecuteChange("static_Programs_CTE_certificatedProgramStatus_WI", 1, syntaxStart, syntaxEnd);
			}

			return OkayToContinue;
		}

		/// <summary>
		/// Adds one more row to the RalvoBex program list. It fails on a key if the row is already
		/// there.
		/// </summary>
		private static bool DoUpdate_180619_6()
		{
			// Targets the same type 1 table as DoUpdate_180601_1, so this row joins the three
			// added there.
			bool OkayToContinue = true;

			///// US47/TA2770, EDUPRO-297
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				syntaxStart = "INSERT INTO ";
				syntaxEnd = " VALUES ('CTEsum', 'CTE Concentrator Summary', 'CTE Concentrator Summary');";
				OkayToContinue = ExecuteChange("static_programs_ralvobex", 1, syntaxStart, syntaxEnd);
			}

			return OkayToContinue;
		}
		
		private static bool DoUpdate_180621_1()
		{
			bool OkayToContinue = true;

			///// US48/TA2929, EDUPRO-290
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				syntaxStart = "INSERT INTO ";
				// Gives three values with no column list, so static_perkinsprogramcodes must have
				// exactly three columns. If MySQL rejects the row, the error is logged and
				// counted.
				syntaxEnd = " VALUES ('170300', 'Truck Driving', '0');";
				OkayToContinue = ExecuteChange("static_perkinsprogramcodes", 1, syntaxStart, syntaxEnd);
			}
			
			return OkayToContinue;
		}
		
		/// <summary>
		/// Rebuilds the type 2 Perkins course code table, then fills it in a way chosen by
		/// gYearToApply.
		/// </summary>
		private static bool DoUpdate_180621_2()
		{
			bool OkayToContinue = true;

			///// US48/TA2925 & TA2926, EDUPRO-290
			string syntaxStart = "", syntaxEnd = "", RalvoBexYearFromGlobal = string.Format("{0:00}{1:00}", ((gYearToApply) % 100), ((gYearToApply + 1) % 100));
			if (OkayToContinue)
			{
				syntaxStart = "DROP TABLE IF EXISTS ";
				syntaxEnd = ";";
				OkayToContinue = ExecuteChange("static_perkinscoursecodes", 2, syntaxStart, syntaxEnd);
			}
			if (OkayToContinue)
			{
				syntaxStart = "CREATE TABLE  ";
				syntaxEnd = " ( " +
							"  `ProgramCode` char(6) NOT NULL, " +
							"   `CourseCode` char(6) NOT NULL, " +
							"   `CourseCodeDescription` char(65) NOT NULL, " +
							"\tPRIMARY KEY (`ProgramCode`,`CourseCode`) " +
							") ENGINE=InnoDB DEFAULT CHARSET=latin1;";
				OkayToContinue = ExecuteChange("static_perkinscoursecodes", 2, syntaxStart, syntaxEnd);
			}
			// For years up to 2016, rows are copied with SELECT * from the table literally named
			// static_perkinscoursecodes, not resolved through GetTableNameBasedOnType. Its column
			// order therefore has to match the new table.
			if (gYearToApply <= 2016)
			{
				if (OkayToContinue)
				{
					syntaxStart = "INSERT INTO ";
					syntaxEnd = " SELECT * FROM static_perkinscoursecodes ;";
					OkayToContinue = ExecuteChange("static_perkinscoursecodes", 2, syntaxStart, syntaxEnd);
				}
			}
			// 2017 and 2018 load a prepared SQL file instead. Years after 2018 are left with the
			// empty table just created.
			if (gYearToApply == 2017)
			{
				if (OkayToContinue)
				{
					// LoadFromFile maps ~/Import/ to a path, reads the whole file as ASCII and
					// runs it as one statement. It refuses files larger than MySQL
					// max_allowed_packet or containing CREATE DATABASE, logging and counting the
					// error. In those cases, and for a missing file, it still returns true.
					OkayToContinue = LoadFromFile("perkinscoursecodes_1718.sql");
				}
			}
			if (gYearToApply == 2018)
			{
				if (OkayToContinue)
				{
					OkayToContinue = LoadFromFile("perkinscoursecodes_1819.sql");
				}
			}
			
			return OkayToContinue;
		}
		
		private static bool DoUpdate_180621_3()
		{
			bool OkayToContinue = true;

			///// US48/TA2929, EDUPRO-290
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				// Drops the type 1 table for this base name. The copy in DoUpdate_180621_2 reads
				// the table literally named static_perkinscoursecodes, so where type 1 resolves to
				// that name, the copy must run before this drop.
				syntaxStart = "DROP TABLE IF EXISTS ";
				syntaxEnd = ";";
				OkayToContinue = ExecuteChange("static_perkinscoursecodes", 1, syntaxStart, syntaxEnd);
			}
			
			return OkayToContinue;
		}
		
		private static bool DoUpdate_180626_1()
		{
			bool OkayToContinue = true;

			///// US51/TA2937 & TA2938, EDUPRO-292
			string syntaxStart = "", syntaxEnd = "";
			if (OkayToContinue)
			{
				syntaxStart = "UPDATE ";
				// Only the short name of the TACSEI row changes. A missing row matches nothing and
				// is not an error.
				syntaxEnd = " SET InitiativeShortName = 'Pyramid (Tech Assist Center for Social Emotional Intervention)' WHERE InitiativeCode = 'TACSEI';";
				OkayToContinue = ExecuteChange("static_earlyeducationsitebasedinitiatives_mn", 1, syntaxStart, syntaxEnd);
			}
			
			return OkayToContinue;
		}

		private static bool DoUpdate_180626_2()
		{
			bool OkayToContinue = true;

			///// US39/TA2616, EDUPRO-289
			string syntaxStart = "", syntaxEnd = "";
			// Only years 2018 and later are changed; earlier years return true without running
			// anything.
			if (gYearToApply >= 2018)
			{
				if (OkayToContinue)
				{
					syntaxStart = "DELETE FROM ";
					syntaxEnd = " WHERE EnrollmentEntryCode IN (22,23);";
					// Removes codes 22 and 23 from the lookup only. Rows in other tables that
					// still hold those codes are not touched here.
					OkayToContinue = ExecuteChange("static_enrollmententrycodes_ia", 2, syntaxStart, syntaxEnd);
				}
				if (OkayToContinue)
				{
					syntaxStart = "INSERT INTO ";
					// Writes to static_ServiceOrFacilityTypes_ia, not the entry code table above.
					// Each row gives four values, so that table must have exactly four columns.
					syntaxEnd = " VALUES " +
								" (13,13,'Awaiting Trial','13 Awaiting Trial')," +
								" (14,14,'Study Abroad','14 Study Abroad');";
					OkayToContinue = ExecuteChange("static_ServiceOrFacilityTypes_ia", 2, syntaxStart, syntaxEnd);
				}
			}

			return OkayToContinue;
		}
		
		private static bool DoUpdate_180626_3()
		{
			bool OkayToContinue = true;

			///// US40/TA2645, EDUPRO-288
			string syntaxStart = "", syntaxEnd = "";
			// Only years 2018 and later are changed; earlier years return true without running
			// anything.
			if (gYearToApply >= 2018)
			{
				if (OkayToContinue)
				{
					syntaxStart = "DELETE FROM ";
					syntaxEnd = " WHERE AttendanceType IN (2,3);";
					// The three steps run in order: remove types 2 and 3, add type 1, then move
					// rows holding 2 or 3 onto 1. Afterwards no row in the type 2 Students table
					// keeps a code the lookup no longer lists.
					OkayToContinue = ExecuteChange("static_preschool_attendance_ia", 2, syntaxStart, syntaxEnd);
				}
				if (OkayToContinue)
				{
					syntaxStart = "INSERT INTO ";
					syntaxEnd = " VALUES " +
								" (1,'1 - Yes');";
					OkayToContinue = ExecuteChange("static_preschool_attendance_ia", 2, syntaxStart, syntaxEnd);
				}
				if (OkayToContinue)
				{
					syntaxStart = "UPDATE ";
					// PreschoolAttendance is compared as text ('2', '3') and set to '1'.
					syntaxEnd = " SET PreschoolAttendance = '1' WHERE PreschoolAttendance IN ('2','3');";
					OkayToContinue = ExecuteChange("Students", 2, syntaxStart, syntaxEnd);
				}
			}

			return OkayToContinue;
		}
		
		private static bool DoUpdate_180626_4()
		{
			bool OkayToContinue = true;

			///// US12/TA2564 & TA2849, EDUPRO-290
			string syntaxStart = "", syntaxEnd = "";
			if (gYearToApply >= 2018)
			{
				if (OkayToContinue)
				{
					syntaxStart = "UPDATE ";
					// Changes only the text of status 5. Its StatusType key stays the same, so
					// rows that store 5 still match.
					syntaxEnd = " SET StatusDescription = '5 - Screened And Not Identified As ELL' WHERE StatusType = 5;";
					OkayToContinue = ExecuteChange("static_EllStatus_ia", 2, syntaxStart, syntaxEnd);
				}
				if (OkayToContinue)
				{
					syntaxStart = "INSERT INTO ";
					// Adds status 8 as a new row. Each row gives two values, so
					// static_EllStatus_ia must have exactly two columns.
					syntaxEnd = " VALUES " +
								" (8,'8 - Pending');";
					OkayToContinue = ExecuteChange("static_EllStatus_ia", 2, syntaxStart, syntaxEnd);
				}
			}
			
			return OkayToContinue;
		}

		#endregion

		#endregion

	}
