/*
 * Pulls student PDF files from an SFTP server into the uploadedfiles table as blobs, at most once
 * per daily slot for each kind of file. One path handles IEP snapshot PDFs and a second, nearly
 * identical path handles 504 plan PDFs. Each path starts at an AfterTimeCheck method, which asks
 * IsTimeToPerformAction whether the daily slot has passed since the last recorded run, then calls
 * the import method, which calls the download method. The download matches each remote file name's
 * leading state ID to a student, skips names the student already has, inserts the rest with the
 * next sort order, and may turn on the student's comment-sharing flag. It finishes by writing the
 * current time to the same preference key the time check reads, and that saved time keeps a path
 * from running twice in one slot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Threading;

using Ionic.Zip;

using Hangfire;

using BririVio;
using static BririVio.Preferences;
using ExportUtilities_thread_safe;

using KellermanSoftware.NetSFtpLibrary;
using KellermanSoftware.NetSFtpLibrary.Interfaces;

using System.Runtime.Remoting.Contexts;
using System.Web.UI;
using ExportUtilities;

using System.Security;
using System.Linq.Expressions;
using System.Net.Http.Formatting;
using iTextSharp.text;
using System.Drawing.Printing;
using System.Net.Http;

using ZENRETIXLogin_Second_Try;
using Hangfire.States;

using SharedClassLibrary.Database;
using SolviVex;
using BririVio.Database;
using System.Net.Http.Headers;
using Google.Apis.Classroom.v1;
using Google.Apis.Services;
using Google.Apis.Auth.OAuth2;
using TelmeLio;
using System.Web.UI.WebControls;
using System.Web;

namespace ExportUtilities
{
    public class SpEdForms
    {
	    private const string exportSubfolderName = "SpEdForms";
        /// <summary>
        /// Decides whether a daily job is due by comparing the last run time saved under key with
        /// the most recent write_hour:write_minute that has already passed. Example with a 02:30
        /// slot: at 01:00 the last passed slot is yesterday 02:30, so a saved time from two days
        /// ago gives true and one from yesterday 03:00 gives false; at 03:00 the last passed slot
        /// is today 02:30. An hour outside 0–23 or a minute outside 0–59 makes the DateTime
        /// constructor throw.
        /// </summary>
        protected bool IsTimeToPerformAction(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, PreferencesKeys key)
        {
            Preferences myPreferences = new Preferences();
            DateTime lastWriteTime;
            DateTime now = DateTime.Now;

            if (!DateTime.TryParse(myPreferences.LoadKeyValueFromPreference(0, -1, key, "Spedforms.IsTimeToPerformAction", myConnection), out lastWriteTime))
            {
                // A missing or unparsable saved time falls back to 24 hours ago. That is always
                // earlier than the last passed slot, so the job runs.
                lastWriteTime = now.AddDays(-1);
            }

            DateTime previousWriteTime;
            DateTime nextWriteTime;

            // Today's slot time. Whether it or the same time yesterday counts as the last passed
            // slot depends on whether now has reached it.
            DateTime temp = new DateTime(now.Year, now.Month, now.Day, write_hour, write_minute, 0);

            if (DateTime.Compare(now, temp) < 0)
            {
                previousWriteTime = temp.AddDays(-1);
                nextWriteTime = temp;
            }
            else
            {
                previousWriteTime = temp;
                nextWriteTime = temp.AddDays(1);
            }

            bool doWrite = false;
            // Due when the last run happened before the most recent slot that has already passed.
            if (DateTime.Compare(lastWriteTime, previousWriteTime) < 0)
            {
                doWrite = true;
            }
            else if (DateTime.Compare(nextWriteTime, now) < 0)
            {
                doWrite = true;
            }

            return doWrite;
         }

        /// <summary>
        /// Error log columns for Sp Ed Forms
        /// </summary>
        public static DataTable createSpEdFormsErrorLogDT()
        {
            // Each call returns a new, empty table with four string columns in this order:
            // ERROR_STU, ERROR, ERROR_CODE, IS_ERROR.
            DataTable spEdFormsErrorLogDT = new DataTable();
            DataColumn dc = new DataColumn();

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ERROR_STU";
            spEdFormsErrorLogDT.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ERROR";
            spEdFormsErrorLogDT.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ERROR_CODE";
            spEdFormsErrorLogDT.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IS_ERROR"; // bool not allowed a value of null which is sometimes needed to count and log errors accurately
            spEdFormsErrorLogDT.Columns.Add(dc);

            return spEdFormsErrorLogDT;
        }

		/// <summary>
		/// Entry point for the IEP snapshot path. The import runs only when the IEP start-time key
		/// says the slot is due, and the download rewrites that same key when it finishes.
		/// </summary>
		internal void ImportSpEdFormsIepSnapshotPDFsAfterTimeCheck(string run_yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, FTPExportCredentials ftp_creds)
        {
            if (IsTimeToPerformAction(run_yearXXYY, write_hour, write_minute, myConnection, PreferencesKeys.PREFERENCE_EXPORT_IEP_SNAPSHOT_PDFS_START_TIME))
            {
                ImportIepSnapshotPDFs(run_yearXXYY, myConnection, ftp_creds);
            }
        }

        /// <summary>
        /// import IEP Snapshot .pdf files. separate script will do 504 plans.
        /// </summary>
        public static void ImportIepSnapshotPDFs(string yearXXYY, MySqlConnection myConnection, FTPExportCredentials ftp_creds)
        {
	        string resultStr = "";
	        DownloadIEPSnapshotPDFFilesFromFTP(myConnection, ftp_creds, yearXXYY, out resultStr);
        }

		#region IEP Snapshot pdf import
		// =========================

        /// <summary>
        /// note download directly into sql db UploadedFiles table as blob
        /// </summary>
        private static void DownloadIEPSnapshotPDFFilesFromFTP(MySqlConnection myConnection, FTPExportCredentials ftp_creds, string yearXXYY, out string resultStr)
		{
			resultStr = "";

			string uploadFilesTableName = "uploadedfiles";
			// Only the students table name depends on the school year; the uploaded files and
			// contact table names are fixed strings.
			string studentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
			string StuContTableName = "StuContactRefOther";
			// The first two characters of yearXXYY become the fall year. For "2324", 23 goes
			// through the current culture's ToFourDigitYear, which gives 2023 under the default
			// Gregorian cutoff of 2029. A yearXXYY shorter than two characters, or one that does
			// not start with digits, throws here before any SFTP work.
			int yearYYYY = CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(Convert.ToInt16(yearXXYY.Substring(0, 2)));
			string importMethod = "DownloadIEPMethod";
			Preferences myPreferences = new Preferences();

			string yearAsOfFall = yearYYYY.ToString();
		   
			string state = "";

			// get students state and set id numbers offset accordingly
			if (Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows.Count > 0)
			{
				short maxBuildings = 0;
				Lic_Specs_thread_safe.SchoolSpecsData[] mySpecsData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
				mySpecsData = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out maxBuildings, myConnection); // gets district info with 0 in hand only usable index
				// The state comes from the specs entry at index 0. When there are no building
				// rows, state stays empty and the default ID length applies.
				state = GetABuildingSpecsByIndex(0, mySpecsData).lic_State;
			}

			// The state ID is the first 10 characters of each remote file name, or the first 13
			// when state is "MN". This length decides where every file name is split.
			int state_id_length = 10;
			if (state == "MN")
			{
				state_id_length = 13;
			}

			// get studentsStateID map
			string studentsStateIDDefJoin = "";
			// Returns the SQL expression for a student's state ID in this state and sets
			// studentsStateIDDefJoin to any join that expression needs. Both are inserted into the
			// next query.
			string studentsStateID = DalmeVia.Utilities.getStateIDColumn(state, ref studentsStateIDDefJoin);

            // Loaded once per run: it maps every student in the year table to a state ID and is
            // searched in memory for each remote file.
            DataTable stuState_dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT  s.StuRefNum , " + studentsStateID + " as StateID  FROM " + studentsTableName + " s " + studentsStateIDDefJoin, myConnection);

			// get withatt?
			DataTable attachments_dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FileName , StuRefNum , SortOrder FROM " + uploadFilesTableName + " WHERE TableName = '" + StuContTableName + "' AND ColumnName = 'SpecialEdComments' ORDER BY StuRefNum ASC, FileName ASC", myConnection);

			// Connect to ftp properly and download any files
			if (ftp_creds.isFtpEnabled)
			{
				string UIFileName = "";

				try
				{
					// One buffer is reused for every file and emptied after each insert.
					using (MemoryStream ms = new MemoryStream())
					{
						// The directories come from preferences, not from the credentials object.
						string directory = myPreferences.LoadKeyValueFromPreference(0, -1, PreferencesKeys.PREFERENCE_EXPORT_IEP_SNAPSHOT_PDFS_FTP_SERVER_DIRECTORY, importMethod, myConnection);
						string remoteDirectory = myPreferences.LoadKeyValueFromPreference(0, -1, PreferencesKeys.PREFERENCE_EXPORT_IEP_SNAPSHOT_PDFS_FTP_SERVER_REMOTEDIR, importMethod, myConnection);
						// startStudents is compared with "true" exactly, so any other value,
						// including an empty one, leaves the share flag untouched.
						string startStudents = myPreferences.LoadKeyValueFromPreference(0, -1, PreferencesKeys.PREFERENCE_EXPORT_504_PLAN_PDFS_START_ATTACHMENTS, importMethod, myConnection);

						// Only the protocol value "SFTP" leads to a download. FTP, FTPS and any
						// other value skip straight to saving the run time.
						if (!ftp_creds.protocol.Equals("FTP") && !ftp_creds.protocol.Equals("FTPS"))
						{
							if (ftp_creds.protocol.Equals("SFTP"))
							{
								SFTP sftp = new SFTP(ExportUtilities_thread_safe.ExportUtilities_thread_safe.KELLERMAN_USERNAME_SFTP_3, ExportUtilities_thread_safe.ExportUtilities_thread_safe.KELLERMAN_SFTP_LICENSE_3);
								sftp.HostAddress = ftp_creds.host;
								sftp.UserName = ftp_creds.username;
								sftp.Password = ftp_creds.password;
								// A port of 0 keeps the client's default port.
								if (ftp_creds.port != 0)
								{
									sftp.Port = ftp_creds.port;
								}
								sftp.Timeout = 10000;
								sftp.DefaultDirectory = directory;

								try
								{
									// A connection error is added to resultStr, and execution goes
									// on to the directory listing.
									sftp.Connect();
								}
								catch (KellermanSoftware.NetSFtpLibrary.Implementation.SftpException sftpError)
								{
									resultStr += sftpError.Message;
								}


								sftp.CurrentDirectory = directory;

								// Lists remoteDirectory after the current directory has been set
								// to directory.
								List<FTPFileInfo> files = sftp.GetDirectoryListing(remoteDirectory, false);

								if (files.Count > 0)
								{
									foreach (FTPFileInfo file in files)
									{
										UIFileName = file.FileName;
                                        string studentStateID = "";
										string onlyAttachmentFileName = "";
										Int64 StuRefNum = 0;
										int sortOrder = 0;
										bool attExists = false;

										// A name needs at least the ID length plus one character:
										// the ID, then one separator character that is dropped.
										// Example with length 10: "1234567890_plan.pdf" gives the
										// ID "1234567890" and the stored name "plan.pdf".
										if (UIFileName.Trim().Length >= state_id_length + 1)
										{
											studentStateID = UIFileName.Substring(0, state_id_length);
											onlyAttachmentFileName = UIFileName.Remove(0, state_id_length + 1);

											// Quotes in the ID are doubled for the DataTable
											// filter. If several students share the ID, the last
											// matching row wins; if none match, StuRefNum stays 0.
											foreach (DataRow dr in stuState_dt.Select("StateID = '" + studentStateID.Trim().Replace("'", "''") + "'"))
											{
												StuRefNum = Convert.ToInt64(dr["StuRefNum"]); // this setup assumes unique state id values for students enrolled at this time
											}

                                            // 0 means no student matched, so the file is reported
                                            // and skipped.
                                            if (StuRefNum != 0)
											{
                                                // attachments_dt was read once before the loop, and
                                                // inserts made in this loop are not added to it. The
                                                // duplicate check and the sort order therefore see
                                                // only rows that existed when the run began. This
                                                // Select also sorts the student's rows by SortOrder.
                                                DataRow[] hasAttachmentsRows = attachments_dt.Select("StuRefNum = '" + StuRefNum.ToString() + "'", "SortOrder");

                                                // if there are attachments for the student already
                                                if (hasAttachmentsRows.Length > 0)
                                                {
													// With the rows sorted ascending, the last one holds
													// the highest SortOrder, and the new file gets that
													// value plus one. A student with no attachments gets
													// 1. Example: existing orders 1, 2 and 4 give 5.
													sortOrder = Convert.ToInt32(hasAttachmentsRows[hasAttachmentsRows.Length - 1]["SortOrder"]); // assumes datatable sorted by SortOrder

													// Check current uploaded file names for the already attached student matching file to be attached yet again
													foreach (DataRow dr2 in hasAttachmentsRows.CopyToDataTable().Select("FileName = '" + onlyAttachmentFileName.Replace("'", "''") + "'"))
													{
														attExists = true;
													}
												}

												if (!attExists)
												{
                                                    // The download is started asynchronously and polled
                                                    // every 100 ms until the client is idle, so ms holds
                                                    // the whole file before the insert reads it.
                                                    sftp.DownloadStreamAsync(ms, UIFileName);

													while (sftp.IsBusy == true)
													{
														Thread.Sleep(100);
													}

                                                    string sqlUpdateFtpAttachment = ""
														  + " INSERT INTO " + uploadFilesTableName + " (FileUploadID, FileName, FileType, FileContent, StuRefNum, TableName, ColumnName, SortOrder, YearAsOfFall, "
												          + " UpdateUserName, UpdateDate) "
													      + " VALUES "
                                                          + " (null, @FileName, @FileType, @FileContent,"
													      + "@StuRefNum, '" + StuContTableName + "', 'SpecialEdComments', @SortOrder, " 
                                                          + " @YearAsOfFall, " 
                                                          + " 'SpEdFormsDownloadPDFfromFTP', NOW());";

                                                    // Opened only if closed, because ExecuteNonQuery
                                                    // needs an open connection.
                                                    if (myConnection.State == ConnectionState.Closed)
                                                    {
                                                        myConnection.Open();
                                                    }
                                                    using (MySqlCommand theCommand = new MySqlCommand(sqlUpdateFtpAttachment, myConnection))
													{
														theCommand.Parameters.Add("@FileName", MySqlDbType.VarChar).Value = onlyAttachmentFileName;
														theCommand.Parameters.Add("@FileType", MySqlDbType.VarChar).Value = "application/pdf";
														// The whole buffer is copied into the parameter,
														// sized by ms.Length.
														theCommand.Parameters.Add("@FileContent", (MySqlDbType) 753, (int) ms.Length).Value = ms.ToArray();
                                                        theCommand.Parameters.Add("@StuRefNum", MySqlDbType.Int64).Value = StuRefNum;
														theCommand.Parameters.Add("@SortOrder", MySqlDbType.Int16).Value = sortOrder + 1;
														theCommand.Parameters.Add("@YearAsOfFall", MySqlDbType.VarChar).Value = yearAsOfFall;

														theCommand.ExecuteNonQuery();
													}

                                                    // Without this reset, the next file's bytes would be
                                                    // added to this file's bytes and stored with them.
                                                    ms.SetLength(0); // clears out and resets for next file stream

                                                    // and finally turn on the school official observable setting
                                                    if (startStudents.Equals("true"))
													{
														try
														{
                                                            // Sets the student's share flag; the <> 1 condition
                                                            // leaves rows already at 1 unchanged. Any error here
                                                            // is swallowed, so the inserted file stays.
                                                            string sqlUpdateShareWithTeachersSetting = ""
																 + " UPDATE " + StuContTableName + " SET ShareSpecialEdCommentsWithTeachers = 1,  UpdateDate = NOW() "
                                                                 + " WHERE StuRefNum = @StuRefNum "
																 + " AND ShareSpecialEdCommentsWithTeachers <> 1;";
                                                            if (myConnection.State == ConnectionState.Closed)
																{
																    myConnection.Open();
																}
                                                            using (MySqlCommand theCommand = new MySqlCommand(sqlUpdateShareWithTeachersSetting, myConnection))
															{
                                                                theCommand.Parameters.Add("@StuRefNum", MySqlDbType.Int64).Value = StuRefNum;
                                                                theCommand.ExecuteNonQuery();
															}
														}
														catch (Exception)
														{
														}
													}
												}
											}
											else
											{
                                                // Unmatched IDs and unparsable names are appended to
                                                // resultStr, and the loop moves on to the next file.
                                                resultStr += "StateID: " + studentStateID.Trim() + " found in Sped Forms Filename was not found in zenretix Students table; ";
											}
										}
										else
										{
											resultStr += "File: " + file.FileName + " found in Sped Forms has a Filename that cannot be parsed for a " + state + " Student State ID number.";
										}

									}
								}
								else
								{
									resultStr += "There were no matching files on server; ";
								}

								// Reached only when the loop finishes; an exception jumps to the
								// outer catch instead.
								sftp.Disconnect();
								sftp.Dispose();
							}
						}
						ms.Close();
					}
				}
				catch (Exception error)
				{
					// Any exception from the listing, a download or an insert ends the whole
					// batch, and files already inserted remain.
					resultStr += error.Message + "; ";
				}
			}

			resultStr = "Complete; ";
			// end of download pdfs section

			myConnection.Close();
			// Saves now under the IEP start-time key, which the next IsTimeToPerformAction call
			// compares against. It is saved whether or not any files were imported, so the next
			// run waits for the following slot.
			Preferences.SaveKeyValueToPreference(0, -1, PreferencesKeys.PREFERENCE_EXPORT_IEP_SNAPSHOT_PDFS_START_TIME, DateTime.Now.ToString(), importMethod, myConnection);
		}

		protected static Lic_Specs_thread_safe.SchoolSpecsData GetABuildingSpecsByIndex(short buildingIndex, Lic_Specs_thread_safe.SchoolSpecsData[] theSpecs)
		{
			// Callers pass only index 0. An index past the end of the array throws
			// IndexOutOfRangeException.
			return theSpecs[buildingIndex];
		}
		#endregion



		#region 504 pdf import
		// ======================
		internal static void Import504PDFs(string yearXXYY, MySqlConnection myConnection, FTPExportCredentials ftp_creds_504_plan_Import)
		{
			// Runs the 504 download with the 504 credentials. This method has no time check; that
			// lives in ImportSpEdForms504PlanPDFsAfterTimeCheck.
			string resultStr = "";
			Download504PDFFilesFromFTP(myConnection, ftp_creds_504_plan_Import, yearXXYY, out resultStr);
		}

        /// <summary>
        /// note download directly into sql db UploadedFiles table as blob
        /// </summary>
		private static void Download504PDFFilesFromFTP(MySqlConnection myConnection, FTPExportCredentials ftp_creds, string yearXXYY, out string resultStr)
		{
			// Follows the same steps as the IEP download, but reads the 504 preference keys for
			// directories and saves its run time under the 504 start-time key. Files still go to
			// the SpecialEdComments column of the same contact table.
			resultStr = "";

			string uploadFilesTableName = "uploadedfiles";
			string studentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
			string StuContTableName = "StuContactRefOther";
			// Same year rule as the IEP path: "2324" gives a fall year of 2023 under the default
			// cutoff.
			int yearYYYY = CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(Convert.ToInt16(yearXXYY.Substring(0, 2)));
			string importMethod = "Download504Method";
			Preferences myPreferences = new Preferences();

			string yearAsOfFall = yearYYYY.ToString();
		   
			string state = "";

			// get students state and set id numbers offset accordingly
			if (Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows.Count > 0)
			{
				short maxBuildings = 0;
				Lic_Specs_thread_safe.SchoolSpecsData[] mySpecsData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
				mySpecsData = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out maxBuildings, myConnection); // gets district info with 0 in hand only usable index
				state = GetABuildingSpecsByIndex(0, mySpecsData).lic_State;
			}

			// 10-character state IDs, or 13 when state is "MN"; the same split rule as the IEP
			// path.
			int state_id_length = 10;
			if (state == "MN")
			{
				state_id_length = 13;
			}

			// get studentsStateID map
			string studentsStateIDDefJoin = "";
			string studentsStateID = DalmeVia.Utilities.getStateIDColumn(state, ref studentsStateIDDefJoin);

			DataTable stuState_dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , " + studentsStateID + " as StateID  FROM " + studentsTableName + " s " + studentsStateIDDefJoin, myConnection);

			// get withatt?
			DataTable attachments_dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FileName , StuRefNum , SortOrder FROM " + uploadFilesTableName + " WHERE TableName = '" + StuContTableName + "' AND ColumnName = 'SpecialEdComments' ORDER BY StuRefNum ASC, FileName ASC", myConnection);

			// Connect to ftp properly and download any files
			if (ftp_creds.isFtpEnabled)
			{
				string UIFileName = "";

				try
				{
					using (MemoryStream ms = new MemoryStream())
					{
						string directory = myPreferences.LoadKeyValueFromPreference(0, -1, PreferencesKeys.PREFERENCE_EXPORT_504_PLAN_PDFS_FTP_SERVER_DIRECTORY, importMethod, myConnection);
						string remoteDirectory = myPreferences.LoadKeyValueFromPreference(0, -1, PreferencesKeys.PREFERENCE_EXPORT_504_PLAN_PDFS_FTP_SERVER_REMOTEDIR, importMethod, myConnection);
						string startStudents = myPreferences.LoadKeyValueFromPreference(0, -1, PreferencesKeys.PREFERENCE_EXPORT_504_PLAN_PDFS_START_ATTACHMENTS, importMethod, myConnection);

						if (!ftp_creds.protocol.Equals("FTP") && !ftp_creds.protocol.Equals("FTPS"))
						{
							if (ftp_creds.protocol.Equals("SFTP"))
							{
								SFTP sftp = new SFTP(ExportUtilities_thread_safe.ExportUtilities_thread_safe.KELLERMAN_USERNAME_SFTP_3, ExportUtilities_thread_safe.ExportUtilities_thread_safe.KELLERMAN_SFTP_LICENSE_3);
								sftp.HostAddress = ftp_creds.host;
								sftp.UserName = ftp_creds.username;
								sftp.Password = ftp_creds.password;
								if (ftp_creds.port != 0)
								{
									sftp.Port = ftp_creds.port;
								}
								sftp.Timeout = 10000;

								try
								{
									sftp.Connect();
								}
								catch (KellermanSoftware.NetSFtpLibrary.Implementation.SftpException sftpError)
								{
									resultStr += sftpError.Message;
								}


								// Listing happens relative to directory. A connection failure
								// caught above leaves the listing to fail into the outer catch.
								sftp.CurrentDirectory = directory;

								List<FTPFileInfo> files = sftp.GetDirectoryListing(remoteDirectory, false);

								if (files.Count > 0)
								{
									foreach (FTPFileInfo file in files)
									{
										UIFileName = file.FileName;
										string studentStateID = "";
										string onlyAttachmentFileName = "";
										Int64 StuRefNum = 0;
										int sortOrder = 0;
										bool attExists = false;

										// Same split as the IEP path: with length 10,
										// "1234567890_504.pdf" gives the ID "1234567890" and the
										// stored name "504.pdf".
										if (UIFileName.Trim().Length >= state_id_length + 1)
										{
											studentStateID = UIFileName.Substring(0, state_id_length);
											onlyAttachmentFileName = UIFileName.Remove(0, state_id_length + 1);

											foreach (DataRow dr in stuState_dt.Select("StateID = '" + studentStateID.Trim().Replace("'", "''") + "'"))
											{
												// If several students share the ID, the last match
												// wins; no match leaves 0, and the file is reported.
												StuRefNum = Convert.ToInt64(dr["StuRefNum"]); // this setup assumes unique state id values for students enrolled at this time
											}

                                            if (StuRefNum != 0)
											{
                                                // Uses the attachment list read before the loop, so
                                                // two files for one student in the same run both see
                                                // the same starting SortOrder.
                                                DataRow[] hasAttachmentsRows = attachments_dt.Select("StuRefNum = '" + StuRefNum.ToString() + "'", "SortOrder");

                                                // if there are attachments for the student already
                                                if (hasAttachmentsRows.Length > 0)
                                                {
													// The next order is the highest existing SortOrder
													// plus one, or 1 when the student has none.
													sortOrder = Convert.ToInt32(hasAttachmentsRows[hasAttachmentsRows.Length - 1]["SortOrder"]); // assumes datatable sorted by SortOrder

													// Check current uploaded file names for the already attached student matching file to be attached yet again
													foreach (DataRow dr2 in hasAttachmentsRows.CopyToDataTable().Select("FileName = '" + onlyAttachmentFileName.Replace("'", "''") + "'"))
													{
														attExists = true;
													}
												}

												if (!attExists)
												{
                                                    // Polling until IsBusy clears makes the asynchronous
                                                    // download finish before its bytes are inserted.
                                                    sftp.DownloadStreamAsync(ms, UIFileName);

													while (sftp.IsBusy == true)
													{
														Thread.Sleep(100);
													}

                                                    string sqlUpdateFtpAttachment = ""
														  + " INSERT INTO " + uploadFilesTableName + " (FileUploadID, FileName, FileType, FileContent, StuRefNum, TableName, ColumnName, SortOrder, YearAsOfFall,  UpdateUserName, UpdateDate) "
													      + " VALUES  (null, @FileName, @FileType, @FileContent,@StuRefNum, '" + StuContTableName + "', 'SpecialEdComments', @SortOrder,  @YearAsOfFall,  'SpEdFormsDownloadPDFfromFTP', NOW());";

                                                    if (myConnection.State == ConnectionState.Closed)
                                                    {
                                                        myConnection.Open();
                                                    }
                                                    using (MySqlCommand theCommand = new MySqlCommand(sqlUpdateFtpAttachment, myConnection))
													{
														theCommand.Parameters.Add("@FileName", MySqlDbType.VarChar).Value = onlyAttachmentFileName;
														theCommand.Parameters.Add("@FileType", MySqlDbType.VarChar).Value = "application/pdf";
														theCommand.Parameters.Add("@FileContent", (MySqlDbType) 753, (int) ms.Length).Value = ms.ToArray();
                                                        theCommand.Parameters.Add("@StuRefNum", MySqlDbType.Int64).Value = StuRefNum;
														theCommand.Parameters.Add("@SortOrder", MySqlDbType.Int16).Value = sortOrder + 1;
														theCommand.Parameters.Add("@YearAsOfFall", MySqlDbType.VarChar).Value = yearAsOfFall;

														theCommand.ExecuteNonQuery();
													}

                                                    // Emptied so the next downloaded file does not carry
                                                    // this file's bytes.
                                                    ms.SetLength(0); // clears out and resets for next file stream

                                                    // and finally turn on the school official observable setting
                                                    if (startStudents.Equals("true"))
													{
														try
														{
                                                            string sqlUpdateShareWithTeachersSetting = ""
																 + " UPDATE " + StuContTableName + " SET ShareSpecialEdCommentsWithTeachers = 1,  UpdateDate = NOW() "
                                                                 + " WHERE StuRefNum = @StuRefNum "
																 + " AND ShareSpecialEdCommentsWithTeachers <> 1;";
                                                            if (myConnection.State == ConnectionState.Closed)
																{
																    myConnection.Open();
																}
                                                            using (MySqlCommand theCommand = new MySqlCommand(sqlUpdateShareWithTeachersSetting, myConnection))
															{
                                                                theCommand.Parameters.Add("@StuRefNum", MySqlDbType.Int64).Value = StuRefNum;
                                                                theCommand.ExecuteNonQuery();
															}
														}
														catch (Exception)
														{
														}
													}
												}
											}
											else
											{
                                                resultStr += "StateID: " + studentStateID.Trim() + " found in Sped Forms Filename was not found in zenretix Students table; ";
											}
										}
										else
										{
											resultStr += "File: " + file.FileName + " found in Sped Forms has a Filename that cannot be parsed for a " + state + " Student State ID number.";
										}

									}
								}
								else
								{
									resultStr += "There were no matching files on server; ";
								}

								sftp.Disconnect();
								sftp.Dispose();
							}
						}
						ms.Close();
					}
				}
				catch (Exception error)
				{
					// An exception stops the remaining files, but the run time below is still
					// saved.
					resultStr += error.Message + "; ";
				}
			}

			resultStr = "Complete; ";
			// end of download pdfs section

			Preferences.SaveKeyValueToPreference(0, -1, PreferencesKeys.PREFERENCE_EXPORT_504_PLAN_PDFS_START_TIME, DateTime.Now.ToString(), importMethod, myConnection);
		}
		#endregion

		/// <summary>
		/// Entry point for the 504 path. It checks the 504 start-time key, which
		/// Download504PDFFilesFromFTP rewrites when it finishes.
		/// </summary>
		internal void ImportSpEdForms504PlanPDFsAfterTimeCheck(string run_yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, FTPExportCredentials ftp_creds)
        {
            if (IsTimeToPerformAction(run_yearXXYY, write_hour, write_minute, myConnection, PreferencesKeys.PREFERENCE_EXPORT_504_PLAN_PDFS_START_TIME))
            {
                Import504PDFs(run_yearXXYY, myConnection, ftp_creds);
            }
        }
	}
}
