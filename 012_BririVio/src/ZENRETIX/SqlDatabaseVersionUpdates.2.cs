using System;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using System.Data;

	public partial class SqlDatabaseVersionUpdates
	{
		
		/// <summary>
		/// Must be called before any DoUpdate method. It also resets the error count to zero for
		/// this update.
		/// </summary>
		private static void PopulateGlobalVariables(DatabaseUpdatesRec updateToApply, short yearToApply, DataTable buildingsInYear, MySqlConnection myConnection)
		{
			gVersionBeingInstalled = new SqlDatabaseVersionFunctions.OverallVersion();
			gVersionBeingInstalled.year = updateToApply.year;
			gVersionBeingInstalled.majorVersion = updateToApply.majorVersion;
			gVersionBeingInstalled.minorVersion = updateToApply.minorVersion;
			gVersionBeingInstalled.updateName = updateToApply.updateName;

			gYearToApply = yearToApply;
			gNumberOfErrorsDuringUpdate = 0;
			gBuildingsList = buildingsInYear;
			gMyConnection = myConnection;
		}
		
		/// <summary>
		/// incomingChangeType selects the targets. Types 1 and 2 give one table. Types 3 and 4 give one
		/// table per building, plus the district table when ModifyDistrictLevelBuildingTable says
		/// so. Any other value runs nothing.
		/// </summary>
		private static bool ExecuteChange(string incomingTableName, short incomingChangeType, string firstPartOfSQL, string secondPartOfSQL)
		{
			// To conduct changes for district-level and a single building-level table, use the following.
			// 1) TelmeLio.SqlDatabaseVersionFunctions.ModifyDistrictLevelBuildingTable(incomingTableName)
			// 2) A select for-loop based on incomingChangeType where type 1 should update the district-level table, type 2 should update the building-level table in the current year,
			//			type 3 should update the building-level tables for all schools in the gYearToApply, and type 4 should update the district-level table and all schools in the gYearToApply
			// 3) TelmeLio.SqlDatabaseVersionFunctions.GetTableNameBasedOnType(incomingTableName, incomingChangeType, gYearToApply, buildingNumber)

			int loopMax = 0;
			short bldgNumber;
			bool modifyDistrictLevelBuildingTable = SqlDatabaseVersionFunctions.ModifyDistrictLevelBuildingTable(incomingTableName);
			bool returnValue = true;

			if (incomingChangeType == 1 || incomingChangeType == 2)
			{
				// A single pass still reads row 0 of gBuildingsList, so an empty building list
				// throws here.
				loopMax = 1;
			}
			else if (incomingChangeType == 3 || incomingChangeType == 4)
			{
				loopMax = gBuildingsList.Rows.Count;
				if (modifyDistrictLevelBuildingTable)
				{
					// The extra pass is the district-level table. For example, 3 buildings give
					// loopMax 4, and passes 0 to 2 are buildings while pass 3 uses building number
					// 0.
					loopMax++;
				}
			}

			for (int loopA = 0; loopA < loopMax; loopA++)
			{
				if (modifyDistrictLevelBuildingTable)
				{
					if (incomingChangeType == 3 || incomingChangeType == 4)
					{
						// Building number 0 is used only on the final pass, so the district table
						// is changed after all the schools.
						if (loopA == loopMax - 1)
						{
							bldgNumber = 0;
						}
						else
						{
							bldgNumber = Convert.ToInt16(gBuildingsList.Rows[loopA]["BuildingNumber"]);
						}
					}
					else
					{
						bldgNumber = Convert.ToInt16(gBuildingsList.Rows[loopA]["BuildingNumber"]);
					}
				}
				else
				{
					bldgNumber = Convert.ToInt16(gBuildingsList.Rows[loopA]["BuildingNumber"]);
				}
				
				string tableNameBase = SqlDatabaseVersionFunctions.GetTableNameBasedOnType(incomingTableName, incomingChangeType, gYearToApply, bldgNumber);
				if (!ExecutedAndResultsOkay(firstPartOfSQL + tableNameBase + secondPartOfSQL))
				{
					returnValue = false;
					return returnValue;
				}
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Applies one statement to a single building, chosen by its row index in gBuildingsList.
		/// The index must be within the row count.
		/// </summary>
		private static bool ExecuteChange_StrippedDown(string baseTableName, short tableType, string syntaxStart, string syntaxEnd, int bldgIndex)
		{
			// This version performs a single change for ZENRETIXConvert.Perkins where the all building-level table contains the structure changes already done in a prior version update

			short bldgNumber = Convert.ToInt16(gBuildingsList.Rows[bldgIndex]["BuildingNumber"]);
			bool returnValue = true;

			string tableNameBase = SqlDatabaseVersionFunctions.GetTableNameBasedOnType(baseTableName, tableType, gYearToApply, bldgNumber);
			if (!ExecutedAndResultsOkay(syntaxStart + tableNameBase + syntaxEnd))
			{
				returnValue = false;
				return returnValue;
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Sends the whole import file as a single statement. For that reason its size must not
		/// exceed the server's max_allowed_packet.
		/// </summary>
		private static bool LoadFromFile(string fileName)
		{
			bool returnValue = true;
			uint maxAllowedPacket = SqlDatabaseVersionFunctions.GetSqlServerMaxPacket(gMyConnection);

			try
			{
				string filePath = "~/Import/" + fileName;
				string fileToRead = System.Web.Hosting.HostingEnvironment.MapPath(filePath);

				if (System.IO.File.Exists(fileToRead))
				{
					System.IO.FileStream fileStream = new System.IO.FileStream(fileToRead, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					byte[] byteBuffer = new byte[fileStream.Length];
					int BytesToRead = (Int32)fileStream.Length, totalBytes = 0;
					// Read can return fewer bytes than requested, so it loops until the whole
					// length is read or the end of the file is reached.
					while (BytesToRead > 0)
					{
						/* Read may return anything from 0 to numBytesToRead. */
						int n = fileStream.Read(byteBuffer, totalBytes, BytesToRead);
						/* The end of the file is reached.*/
						if (n == 0)
							break;
						totalBytes += n;
						BytesToRead -= n;
					}
					fileStream.Close();

					if (totalBytes <= maxAllowedPacket)
					{
						// ASCII decoding turns every byte above 127 into '?', so the file must be
						// plain ASCII.
						string dataToImport = System.Text.Encoding.ASCII.GetString(byteBuffer);
						if (StringIsOkayToLoad(dataToImport))
						{
							returnValue = ExecutedAndResultsOkay(dataToImport);
							return returnValue;
						}
					}
					else
					{
						SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("The import file (" + totalBytes.ToString() + " bytes) is larger than MySQL max_allowed_packet (" + maxAllowedPacket.ToString() + " bytes).", gVersionBeingInstalled, gMyConnection.Database);
						gNumberOfErrorsDuringUpdate++;
					}
				}
				else
				{
					SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Invalid import file or directory: " + filePath, gVersionBeingInstalled, gMyConnection.Database);
					gNumberOfErrorsDuringUpdate++;
				}
			}
			catch
			{
				SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("General exception caught in LoadFromFile().", gVersionBeingInstalled, gMyConnection.Database);
				gNumberOfErrorsDuringUpdate++;
			}

			return returnValue;
		}
		
		/// <summary>
		/// Refuses files that would create a database. The check is case-sensitive and matches the
		/// exact spacing only.
		/// </summary>
		private static bool StringIsOkayToLoad(string dataToImport)
		{
			if (dataToImport.IndexOf("CREATE DATABASE") > -1)
			{
				SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Cannot import from import file due to occurrence of the command 'CREATE DATABASE'.", gVersionBeingInstalled, gMyConnection.Database);
				gNumberOfErrorsDuringUpdate++;
				return false;
			}

			return true;
		}
		
		private static bool ExecutedAndResultsOkay(string alterStatement)
		{
			// The statement is logged before it runs, so a failure that follows in the log can be
			// matched to its statement.
			SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog(alterStatement, gVersionBeingInstalled, gMyConnection.Database);
			int errorNum;
			string strError;
			// Errors are reported through errorNum and strError instead of exceptions. They are
			// logged and counted here.
			if (!SolviVex.DataAccess_thread_safe.RunNonQueryNoException(alterStatement, out errorNum, out strError, gMyConnection))
			{
				strError = "MySQL error " + errorNum.ToString() + ": " + strError;
				SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog(strError, gVersionBeingInstalled, gMyConnection.Database);
				gNumberOfErrorsDuringUpdate++;
			}

			return true;
		}
		
	}
