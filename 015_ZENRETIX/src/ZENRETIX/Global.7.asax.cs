/*
 * Runs a background loop that checks every five minutes for scheduled reports that are due for
 * each building and emails them. Each pass reads the current school year and lists the licensed
 * buildings. It keeps only the buildings returned by the mail-settings filter, then reads that
 * building's rows from the TaskManager table. For each report that is due, it first moves the
 * stored run time forward, then builds an HTML body or a PDF or CSV attachment. It sends the
 * message through the building's mail settings and writes a log entry. The caller sees progress
 * only through the ref result string, and every value put into HTML goes through HtmlText.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Configuration;

using MySql.Data.MySqlClient;

using System.Web.Http;

using System.Net.Mail;
using System.Data;

using System.Threading;

using System.Diagnostics;

using System.IO;
using BririVio;
using System.Web.UI.WebControls;
using PushSharp;
using PushSharp.Apple;
using System.Web.Http.Tracing;
using Microsoft.Owin;
using System.Data.SqlClient;
using SolviVex;
using GalmeNia;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ZENRETIX
{
    public partial class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Worker body for a thread that never returns on its own: the only exit is the dev-mode
        /// break. The caller supplies the MySQL connection as the first argument and reads status
        /// text back through result, while progress is only ever set to zero.
        /// </summary>
        private static void worker_RunTaskManager(ref int progress, ref object result, params object[] arguments)
        {
            // Every query in the loop uses this one connection. An empty argument array, or a
            // first argument that is not a MySqlConnection, throws here, before the loop and
            // outside its try.
            MySqlConnection os_connection = (MySqlConnection)arguments[0];
            // Each pass either does the work once or skips it, and then sleeps five minutes at the
            // bottom. The loop is left only through the dev-mode break further down.
            while (true)
            {
				result = "Running";
				// While a database update is pending, the whole pass is skipped and control drops
				// straight to the five-minute sleep at the bottom of the loop.
				if (!Global_Updating.DbUpdateRequired)
				{
					result = "Running";
					// Any exception thrown anywhere in this pass ends the pass. Buildings and
					// reports not yet reached wait for the next pass, and the catch below logs the
					// exception.
					try
					{
						String year = "";
						short yearid = 0;

						// Fills both the school-year string and its numeric id from the database.
						// The string drives the year-scoped table names, and the number feeds the
						// display label and the lunch notice data.
						Common_thread_safe.GetCurrentYearVars(out year, out yearid, os_connection);
						string school_year = year;

						// With no current year there is nothing to schedule. The continue jumps
						// back to the top of the while loop and checks again.
						if (school_year == "")
						{
							continue;
						}
						short end_Year = yearid;
						// Builds the label used in the communication log as the year id, a dash,
						// and the id plus one. For example, an id of 10 gives "10-11".
						string school_year_display = yearid + "-" + (yearid + 1);

						// Work happens only when data for this year exists. Otherwise the pass
						// falls through to the five-minute sleep.
						if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(yearid, os_connection))
						{
							CompilationSection compilation = (CompilationSection)ConfigurationManager.GetSection("system.web/compilation");
							// All three conditions must hold for dev mode: IsRelease is "0",
							// compilation debug is on, and no SMTP server name is configured. A
							// missing IsRelease setting makes ToString throw, and the catch logs
							// it.
							if (ConfigurationManager.AppSettings["IsRelease"].ToString() == "0" && compilation.Debug && string.IsNullOrEmpty(ConfigurationManager.AppSettings["SMTP_servername"]))
							{
								result = "in Dev Mode: Skipping Task Manager.";
								progress = 0;
								// Because this break sits inside the while loop, it ends the loop
								// and the method. The worker then stops for good, and result keeps
								// the dev-mode message.
								break;
							}

							#region see if there are any smtpsettings to have background alerts working with

							// Holds one row per licensed building, with the padded number, name,
							// client number and city/state/zip text. The SMTP filter below
							// consumes this table, and later the period-attendance report (case 2)
							// consumes it too.
							DataTable buildings = new DataTable();
							DataColumn buildingsCol = new DataColumn();
							buildingsCol = new DataColumn();
							buildingsCol.DataType = System.Type.GetType("System.String");
							buildingsCol.ColumnName = "BuildingNumber";
							buildings.Columns.Add(buildingsCol);

							buildingsCol = new DataColumn();
							buildingsCol.DataType = System.Type.GetType("System.String");
							buildingsCol.ColumnName = "BuildingName";
							buildings.Columns.Add(buildingsCol);

							buildingsCol = new DataColumn();
							buildingsCol.DataType = System.Type.GetType("System.Int32");
							buildingsCol.ColumnName = "BuildingClientNumber";
							buildings.Columns.Add(buildingsCol);

							buildingsCol = new DataColumn();
							buildingsCol.DataType = System.Type.GetType("System.String");
							buildingsCol.ColumnName = "BuildingAddress";
							buildings.Columns.Add(buildingsCol);

							Int16 total_number_of_buildings = 0;
							// The array allocated here is replaced at once by the array
							// GetNuggetSpecs returns. Only the first total_number_of_buildings
							// entries of that array are read.
							Lic_Specs_thread_safe.SchoolSpecsData[] specsData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
							specsData = Lic_Specs_thread_safe.GetNuggetSpecs(year, out total_number_of_buildings, os_connection);

							for (short i = 0; i < total_number_of_buildings; i++)
							{
								DataRow dr = buildings.NewRow();

								string bldg_num = specsData[i].lic_Number;
								// Pads building numbers to three digits so they match the
								// table-name and display format. For example, "7" becomes "007",
								// while "123" stays as it is.
								bldg_num = bldg_num.PadLeft(3, '0');
								dr["BuildingNumber"] = bldg_num;
								dr["BuildingName"] = specsData[i].lic_Name;
								dr["BuildingClientNumber"] = specsData[i].lic_ClientNum;
								// Joins city, state and zip with one space, then two spaces. The
								// lunch notice PDF later prints this text as the building address.
								dr["BuildingAddress"] = specsData[i].lic_City + " " + specsData[i].lic_State + "  " + specsData[i].lic_Zip;
								buildings.Rows.Add(dr);
							}

							// The returned table replaces the full building list. From here on,
							// only its rows are processed, and an empty result sends the worker
							// into the seven-day sleep.
							buildings = Common_thread_safe.BuildingsWithSMTPsettings(buildings, school_year, os_connection);

							#endregion

							if (buildings.Rows.Count > 0)
							{
								// These names are scoped to the school year only, so they are
								// shared by all buildings. Queries on the student and attendance
								// tables filter by DbBuildingNumber to keep to one building.
								string studentTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", school_year);

								string attendanceTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", school_year);
								string classGradeTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", school_year);

								string alertReplyToEmailAddress = "";
								string tablename = "TaskManager";
								string kindergartenGroupsTablename = "static_kindergartengroups";
								string atRiskTypesTableName = "static_AtRiskTypes";

								#region grab and cycle through each year building to see if there's any scheduled reports that need running
								Int32 buildingnumber = 0;
								// Building number 0 selects the district-level settings table for
								// this first lookup. Rows[0] throws if that table has no row,
								// which ends the pass through the catch.
								string district_settings = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", school_year, buildingnumber);
								string timeZoneText = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + district_settings + ";", os_connection).Rows[0]["TimeZoneText"].ToString();

								// Each building with mail settings is handled in turn. Its own
								// settings, report list and send address are read before any of
								// its reports run.
								for (int i = 0; i < buildings.Rows.Count; i++)
								{
									string bldg_num_str = buildings.Rows[i]["BuildingNumber"].ToString();
									// Parsing the padded text turns it back into the plain number.
									// For example, "007" becomes 7, which the table-name helpers
									// and WHERE clauses need.
									Int32 bldgnum = Int32.Parse(bldg_num_str);
									string buildingname = buildings.Rows[i]["BuildingName"].ToString();
									int buildingClientNumber = System.Convert.ToInt32(buildings.Rows[i]["BuildingClientNumber"]);
									string buildingAddress = buildings.Rows[i]["BuildingAddress"].ToString();

									// district_settings now points at this building's own settings
									// table. The same name is later passed to
									// SendEmailByBuildingYear, so the send uses this building's
									// mail settings.
									district_settings = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", school_year, bldgnum);

									string discipline = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", school_year, bldgnum);
									string atRiskLevelSettings = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AtRiskLevelSettings", school_year, bldgnum);
									string gradeSettings = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", school_year, bldgnum);
									string coursesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", school_year, bldgnum);
									string sectionsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", school_year, bldgnum);
									string presentGradesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", school_year, bldgnum);

									DataTable alertReplyToEmailTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SendFromEmailAddress FROM " + district_settings + ";", os_connection);
									// The number of periods fixes how many period columns the
									// period-attendance report (case 1) builds for this building.
									Int32 periods = RalraTo.Attendance_thread_safe.GetSchoolPeriodTotal(bldgnum, school_year, os_connection);
									// The first settings row supplies the address that every
									// report for this building is sent from, and that replies go
									// to.
									alertReplyToEmailAddress = alertReplyToEmailTable.Rows[0]["SendFromEmailAddress"].ToString();

									// A building with a bad send address gets a warning in the log
									// and is skipped entirely, so none of its scheduled reports
									// run on this pass.
									if (!Common_thread_safe.IsValidEmailAddress(alertReplyToEmailAddress))
									{
										WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildWarningLogPath(os_connection.Database), "The AlertReplyToEmailAddress in " + district_settings + " is invalid.", os_connection.Database);
										continue;
									}
									// Reads every scheduled report for the building. The CASE
									// covers ReportIDs 1 to 4 only, so a ReportID 5 row gets a
									// NULL ReportName, which reads as an empty string.
									// DifferenceInHours is the number of whole hours since the
									// last run, and DayOfWeekNumber is MySQL's DAYOFWEEK, where 1
									// is Sunday and 7 is Saturday.
									DataTable reports = DataAccess_thread_safe.RunSqlQuerywithDataTable(
									"SELECT AutoSequenceID "
									+ ", EmailAddress "
									+ ", ReportID "
									+ ", (CASE WHEN ReportID = 1 THEN 'Period Attendance For Day' "
									+ "WHEN ReportID = 2 THEN 'Attendance For Day' "
									+ "WHEN ReportID = 3 THEN 'Lunch Low Balance Notices' "
									+ "WHEN ReportID = 4 THEN 'AtRisk Alerts' "
									+ "END) AS ReportName "
									+ ", ReportInterval "
									+ ", InputString "
									+ ", LastRunDate "
									+ ", UserRecordNumber "
									+ ", UpdateUsername "
									+ ", DATE_FORMAT(UpdateDate, '%m/%d/%Y') AS UpdateDate "
									+ ", TIMESTAMPDIFF(hour, lastrundate, NOW()) AS DifferenceInHours "
									+ ", DAYOFWEEK(NOW()) AS DayOfWeekNumber "
									+ "FROM " + tablename
									+ " WHERE BuildingNumber = " + bldgnum + ";", os_connection);
									string mysubject = "";

									for (int j = 0; j < reports.Rows.Count; j++)
									{
										int autoSequenceID = System.Convert.ToInt32(reports.Rows[j]["AutoSequenceID"]);
										Int16 reportid = System.Convert.ToInt16(reports.Rows[j]["ReportID"]);
										Int16 reportinterval = System.Convert.ToInt16(reports.Rows[j]["ReportInterval"]);
										string inputstring = reports.Rows[j]["InputString"].ToString();
										string emailaddress = reports.Rows[j]["EmailAddress"].ToString();
										DateTime lastrundate = System.Convert.ToDateTime(reports.Rows[j]["LastRunDate"]);
										int userrecordnumber = System.Convert.ToInt16(reports.Rows[j]["UserRecordNumber"]);
										// Keeps the time of day of the last run. It is joined with
										// today's date below, so each report keeps its scheduled
										// clock time.
										string lastruntime = lastrundate.TimeOfDay.ToString();
										string updateusername = reports.Rows[j]["UpdateUsername"].ToString();
										string updatedate = reports.Rows[j]["UpdateDate"].ToString();
										Int16 differenceinhours = System.Convert.ToInt16(reports.Rows[j]["DifferenceInHours"]);
										Int16 dayofweeknumber = System.Convert.ToInt16(reports.Rows[j]["DayOfWeekNumber"]);
										string reportname = reports.Rows[j]["ReportName"].ToString();
										String errorMsg = "";
										int hourticker = 0;
										// Turns the stored interval code into the minimum number
										// of hours between runs. Code 1 is daily (24 hours) and
										// code 2 is weekly (168 hours). Code 3, or any other
										// value, leaves 0, so the hours test below passes whenever
										// the difference is not negative.
										switch (reportinterval)
										{
											case 1:
												hourticker = 24; // Every 24 Hrs. 
												break;
											case 2:
												hourticker = 168; // Every 7 Days 
												break;
											case 3:
												break;
										}

										bool IsWeekDay = false;
										// Maps MySQL DAYOFWEEK values. 1 (Sunday) and 7 (Saturday)
										// are weekend days, and 2 to 6 are weekdays, so reports
										// run only Monday to Friday.
										switch (dayofweeknumber)
										{
											case 1:
											case 7:
												IsWeekDay = false;
												break;
											case 2:
												IsWeekDay = true;
												break;
											case 3:
												IsWeekDay = true;
												break;
											case 4:
												IsWeekDay = true;
												break;
											case 5:
												IsWeekDay = true;
												break;
											case 6:
												IsWeekDay = true;
												break;
										}

										// Builds today's date as month/day/year with no zero
										// padding, so single-digit months and days stay one digit.
										// This form must match the DayDateString values searched
										// below.
										string currdate = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();

										// A report is due when three things hold: enough hours
										// have passed, the current time of day has reached the
										// scheduled time, and it is a weekday. For example, with a
										// daily report last run at 07:00 some 26 hours ago, a
										// check at 09:00 passes because 26 >= 24 and 09:00 >=
										// 07:00.
										if (differenceinhours >= hourticker && System.DateTime.Now.TimeOfDay >= lastrundate.TimeOfDay && IsWeekDay)
										{
											// The new run date is today's date with the old time
											// of day. In the example above it becomes today at
											// 07:00, not 09:00, so the schedule does not drift
											// later by up to one loop interval each run.
											string newtaskmanagerdate = Common_thread_safe.ReformatDateTimeForMySQL(currdate + " " + lastruntime);

											// The run date is stored before the report is built or
											// sent. If anything later throws, or today turns out
											// not to be a school day, the report still waits for
											// its next interval rather than being tried again five
											// minutes later.
											DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tablename + " SET LastRunDate = '" + newtaskmanagerdate + "' WHERE AutoSequenceID = " + autoSequenceID + ";", os_connection);

											MailMessage Msg = new MailMessage();
											// A letter-size PDF document is created for every due
											// report, but only the lunch notice case (3) writes
											// anything to it.
											Document doc = new Document(PageSize.LETTER);
											string attachment = "";
											string failedEmails = "";
											string sentEmails = "";

											// Loads the building's school calendar for the year.
											// Today must appear in it as a school day, or nothing
											// is built or sent, even though the run date has
											// already moved.
											DataTable schoolDays = Common_thread_safe.LoadDaysByBuilding(bldgnum, year, os_connection);
											DataRow[] todayRows = schoolDays.Select("DayDateString = '" + currdate + "'");
											if (schoolDays.Rows.Count > 0 && todayRows.Length != 0)
											{
												// The calendar's day number feeds the attendance
												// queries. The Day text appears in the subject line
												// as the day label.
												int dayNumber = System.Convert.ToInt32(todayRows[0]["DayNumber"]);
												string dayName = todayRows[0]["Day"].ToString();

												// The district address used for the Reply-To header
												// and the log is the same send address read from
												// this building's settings.
												string districtEmailAddress = alertReplyToEmailAddress;

												string mybody = "";
												bool IsBodyHtml = true;
												// ReportIDs 1 to 5 each build their own subject,
												// body and attachments. A ReportID with no case adds
												// nothing here.
												switch (reportid)
												{
													case 1:
														bool sortbygrade = false;
														bool showsubgroups = false;
														// Options are found by plain substring search on the
														// stored input string. The key must appear with its
														// leading ampersand and the exact casing "True" to
														// switch the option on.
														if (inputstring.Contains("&SortByGrade=True"))
														{
															sortbygrade = true;
														}

														if (inputstring.Contains("&ShowKindergartenSubgroups=True"))
														{
															showsubgroups = true;
														}

														mysubject = "Scheduled Report - Period Attendance For A Day - Day #:" + dayName;
														mybody = HtmlText(buildingname) + "<br><br>You are receiving this scheduled report because the user, " + HtmlText(updateusername) + ", scheduled it on " + HtmlText(updatedate) + ".<br /><br /><table width='100%'>";

														// Fetches one row per student to list for the day.
														// Each row has period columns named by period index,
														// read below as "<n>_code_desc" and "<n>_reason".
														DataTable dt = RalraTo.Attendance_thread_safe.GetPeriodAttendanceForDayData(buildingClientNumber, dayNumber.ToString(), showsubgroups, sortbygrade, bldgnum, school_year, os_connection);
														DataTable reasons = RalraTo.Attendance_thread_safe.GetReasonData(bldgnum, year, os_connection);


														if (dt.Rows.Count > 0)
														{
															// Four fixed columns plus one per period set the
															// rule's colspan. For example, 7 periods give 11.
															int totalcolspans = 4 + periods;
															mybody += "<tr><td colspan='" + totalcolspans + "'><hr /></td></tr><tr><td class='label'>Student Name</td><td class='label'>StudentID</td><td class='label'>Grade</td><td class='label'>Phone Number</td>";
															// Period headers are numbered from 0 to periods - 1,
															// the same indexes used in the data column names
															// below.
															for (int x = 0; x < periods; x++)
															{
																mybody += "<td align='center' class='label'>" + x + "</td>";
															}
															mybody += "</tr><tr><td colspan='" + totalcolspans + "'><hr /></td></tr>";

															for (int k = 0; k < dt.Rows.Count; k++)
															{
																mybody += "<tr>";
																mybody += "<td class='data'>" + HtmlText(dt.Rows[k]["FullNameLFM"]) + "</td><td class='data'>" + HtmlText(dt.Rows[k]["StudentID"]) + "</td><td class='data'>" + HtmlText(dt.Rows[k]["DisplayGrade"]) + "</td><td class='data'>" + HtmlText(dt.Rows[k]["Phone"]) + "</td>";
																for (int x = 0; x < periods; x++)
																{
																	// Each period cell shows the attendance code
																	// description and then the reason, separated by a
																	// non-breaking space.
																	mybody += "<td align='center' class='data'>" + HtmlText(dt.Rows[k][x + "_code_desc"]) + "&nbsp;" + HtmlText(dt.Rows[k][x + "_reason"]) + "</td>";
																}
																mybody += "</tr>";
															}
														}
														else
														{
															// The "Everyone was present" message appears when
															// the attendance query returns no rows for the day.
															mybody += "<tr><td><hr /></td></tr><tr><td class='data'>Everyone was present this day.</td></tr><tr><td><hr /></td></tr>";
														}

														// Below the attendance table is a legend of
														// attendance reasons, four per row. For example, 8
														// reasons fill two rows: cells 0 to 3, then cells 4
														// to 7.
														mybody += "</table><br /><br /><table width='100%'><tr><td colspan='4' class='label'>Reasons</td></tr>";
														for (int w = 0; w < reasons.Rows.Count; w++)
														{
															// A table row opens before every reason whose index
															// is a multiple of four.
															if (w % 4 == 0)
															{
																mybody += "<tr>";
															}
															mybody += "<td class='data'>" + HtmlText(reasons.Rows[w]["LineNumber"]) + " - " + HtmlText(reasons.Rows[w]["Reasons"]) + "</td>";
															// The row closes after every reason whose index
															// leaves a remainder of three, that is, after each
															// fourth cell.
															if (w % 4 == 3)
															{
																mybody += "</tr>";
															}
														}
														mybody += "<br />";
														break;
													case 2:
														bool sortbygrade1 = false;
														bool showsubgroups1 = false;
														if (inputstring.Contains("&SortByGrade=True"))
														{
															sortbygrade1 = true;
														}

														if (inputstring.Contains("&ShowKindergartenSubgroups=True"))
														{
															showsubgroups1 = true;
														}

														mysubject = "Scheduled Report - Attendance For A Day - Day #:" + dayName;
														mybody = HtmlText(buildingname) + "<br><br>You are receiving this scheduled report because the user, " + HtmlText(updateusername) + ", scheduled it on " + HtmlText(updatedate) + ".<br /><br /><table width='100%'>";

														// Unlike case 1, this call also gets the building
														// table built earlier, plus two empty filter
														// strings. It returns AM and PM codes per student
														// for the day.
														DataTable dt2 = RalraTo.Attendance_thread_safe.GetAttendanceForDayData(dayNumber.ToString(), showsubgroups1, sortbygrade1, bldgnum, school_year, os_connection, buildings, "", "");

														if (dt2.Rows.Count > 0)
														{
															// Five columns: name, ID, grade, AM code and PM
															// code.
															mybody += "<tr><td colspan='5'><hr /></td></tr><tr><td class='label'>Student Name</td><td class='label'>StudentID</td><td class='label'>Grade</td><td class='label'>AM</td><td class='label'>PM</td>";
															for (int k = 0; k < dt2.Rows.Count; k++)
															{
																mybody += "<tr>";
																mybody += "<td class='data'>" + HtmlText(dt2.Rows[k]["FullNameLF"]) + "</td><td class='data'>" + HtmlText(dt2.Rows[k]["StudentID"]) + "</td><td class='data'>" + HtmlText(dt2.Rows[k]["DisplayGrade"]) + "</td><td class='data'>" + HtmlText(dt2.Rows[k]["AM_code_desc"]) + "</td><td class='data'>" + HtmlText(dt2.Rows[k]["PM_code_desc"]) + "</td>";
																mybody += "</tr>";
															}
														}
														else
														{
															mybody += "<tr><td><hr /></td></tr><tr><td class='data'>Everyone was present this day.</td></tr><tr><td><hr /></td></tr>";
														}

														mybody += "</table>";
														break;
													case 3:
														// Each option of the lunch notice is read from the
														// stored input string by its key, and each ends at
														// the next ampersand.
														string selectBy = GetValueBetweenStrings(inputstring, "&SelectBy=", "&");
														string days = GetValueBetweenStrings(inputstring, "&Days=", "&");
														string minimumBal = GetValueBetweenStrings(inputstring, "&MinimumBalance=", "&");
														string minimumBalReduced = GetValueBetweenStrings(inputstring, "&MinimumBalanceReduced=", "&");
														string studentIDList = GetValueBetweenStrings(inputstring, "&StudentIdList=", "&");
														string sort_options = GetValueBetweenStrings(inputstring, "&SortBy=", "&");
														string formHeight = GetValueBetweenStrings(inputstring, "&FormHeight=", "&");
														bool SanpBackLunchPrint = false;
														string selectedScheduleRep_Time = GetValueBetweenStrings(inputstring, "&selected_scheduleTime=", "&");
														// These conversions throw when the stored value is
														// not a valid date or boolean. The outer catch logs
														// the error, and the report does not send on this
														// pass.
														DateTime? selectedScheduleDate_message = Convert.ToDateTime(GetValueBetweenStrings(inputstring, "&selectedScheduleDate_message=", "&"));
														DateTime selectedScheduleTime_message = Convert.ToDateTime(GetValueBetweenStrings(inputstring, "&selectedScheduleTime_message=", "&"));
														TimeSpan? selectedSchedul_Message_Time = selectedScheduleTime_message.TimeOfDay;
														bool emailIfPossible = Convert.ToBoolean(GetValueBetweenStrings(inputstring, "&EmailIfPossible=", "&"));
														bool includeInactiveStudents = Convert.ToBoolean(GetValueBetweenStrings(inputstring, "&IncludeInactiveStudents=", ""));
														// The notice text printed on each letter comes from
														// the first row of this building's lunch-notice
														// settings table.
														string lunchNotceTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_LunchNoticeMsg", year, bldgnum);
														DataTable dt_noticetablename = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LunchNoticeMessage FROM " + lunchNotceTablename + ";", os_connection);
														string lunchNoticeMessage = dt_noticetablename.Rows[0]["LunchNoticeMessage"].ToString();
														// Selects the students that the stored options pick
														// for low-balance notices. It uses the numeric year
														// id, not the year string.
														DataTable tableToReturn = low_balance_notices_print.GetMainData(end_Year, selectBy, days, minimumBal, minimumBalReduced, studentIDList, sort_options, includeInactiveStudents, bldg_num_str, school_year, os_connection);


														// The PDF is built and attached only when at least
														// one student qualifies. The subject and body are
														// set below in either case.
														if (tableToReturn.Rows.Count > 0)
														{
															MemoryStream memoryStream = new MemoryStream();
															// The writer must be attached to the document before
															// Open, so that everything added to the document
															// goes into the memory stream.
															PdfWriter writer = PdfWriter.GetInstance(doc, memoryStream);
															doc.Open();

															// The notice builder adds the pages to the open
															// document and returns it. The returned document is
															// then closed here.
															doc = low_balance_notices_print.LunchLowBalanceNotices(tableToReturn, end_Year, selectBy, days, minimumBal, minimumBalReduced, formHeight, emailIfPossible, SanpBackLunchPrint, selectedScheduleRep_Time, selectedScheduleDate_message, selectedSchedul_Message_Time, districtEmailAddress, includeInactiveStudents, lunchNoticeMessage, userrecordnumber, updateusername, buildingname, bldg_num_str, buildingAddress, school_year, os_connection, doc, writer);

															// CloseStream = false keeps doc.Close from closing
															// the MemoryStream, which is still needed as the
															// attachment source.
															writer.CloseStream = false;
															doc.Close();

															// Rewinding to position 0 lets the attachment read
															// the PDF from its first byte, instead of from the
															// end where writing stopped.
															memoryStream.Position = 0;
															attachment = "LowBalanceNotices.pdf";

															Attachment myAttachment = new Attachment(memoryStream, attachment, "application/pdf");
															Msg.Attachments.Add(myAttachment);
														}

														mysubject = "Scheduled Report - Lunch Low Balance Notices";
														mybody = HtmlText(buildingname) + "<br><br>You are receiving this scheduled report because the user, " + HtmlText(updateusername) + ", scheduled it on " + HtmlText(updatedate) + ".  See attached.<br /><br />";
														break;
													// AtRisk Alert
													case 4:
														mysubject = "Scheduled Report - At Risk Alerts - Day #:" + dayName;
														mybody = HtmlText(buildingname) + "<br><br>You are receiving this scheduled report because the user, " + HtmlText(updateusername) + ", scheduled it on " + HtmlText(updatedate) + ".<br /><br /><table width='100%'>";

														// Each of the three queries loads the level settings
														// for one at-risk type: 1 is discipline, 2 is
														// attendance and 3 is grades. They are sorted by
														// cutoff, highest first, so the first cutoff a
														// student meets is the highest level they reach.
														DataTable atRiskDisciplineTypes = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT a.AtRiskType, x.AtRiskTypeDescription, a.AtRiskLevelID, a.AtRiskLevelDescription, a.AtRiskLevelCutoff, a.AtRiskLevelColor FROM " + atRiskLevelSettings + " a JOIN " + atRiskTypesTableName + " x ON a.AtRiskType = x.AtRiskType WHERE a.AtRiskType = 1 ORDER BY a.AtRiskLevelCutoff DESC;", os_connection);
														DataTable atRiskAttendanceTypes = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT a.AtRiskType, x.AtRiskTypeDescription, a.AtRiskLevelID, a.AtRiskLevelDescription, a.AtRiskLevelCutoff, a.AtRiskLevelColor FROM " + atRiskLevelSettings + " a JOIN " + atRiskTypesTableName + " x ON a.AtRiskType = x.AtRiskType WHERE a.AtRiskType = 2 ORDER BY a.AtRiskLevelCutoff DESC;", os_connection);
														DataTable atRiskGradeTypes = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT a.AtRiskType, x.AtRiskTypeDescription, a.AtRiskLevelID, a.AtRiskLevelDescription, a.AtRiskLevelCutoff, a.AtRiskLevelColor FROM " + atRiskLevelSettings + " a JOIN " + atRiskTypesTableName + " x ON a.AtRiskType = x.AtRiskType WHERE a.AtRiskType = 3 ORDER BY a.AtRiskLevelCutoff DESC;", os_connection);

														// Lists the building's students (grade 98 excluded)
														// with their stored at-risk levels. GradeName shows
														// the kindergarten group description for grade 0,
														// and the grade number otherwise.
														DataTable students = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum"
															+ ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName"
															+ ", s.LastName"
															+ ", s.FirstName"
															+ ", s.StudentID"
															+ ", s.Grade"
															+ ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS GradeName"
															+ ", s.Gender"
															+ ", s.AtRiskLevelDiscipline"
															+ ", s.AtRiskLevelAttendance"
															+ ", s.AtRiskLevelGrades"
															+ " FROM " + studentTableName + " s"
															+ " LEFT JOIN " + kindergartenGroupsTablename + " kg ON kg.KindergartenGroupType = s.KindergartenGroup"
															+ " WHERE s.DbBuildingNumber = " + bldgnum
															+ " AND s.Grade <> 98"
															+ " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;", os_connection);

														// Counts finished discipline records per student.
														// Students with no finished records get no row, and
														// are treated as 0 below.
														DataTable studentReferrals = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum, COUNT(d.AutoSequenceID) AS ReferralCount FROM " + studentTableName + " s JOIN " + discipline + " d ON s.StuRefNum = d.StuRefNum AND d.IsFinished = 1 WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + bldgnum + " AND s.Grade <> 98 GROUP BY s.StuRefNum;", os_connection);

														// Attendance is totalled from day 1 up to the school
														// day nearest today. If the first lookup gives 0,
														// the lookup is repeated with the other direction
														// flag.
														int day_start = 1;
														int day_end = GalmeNia.Common_thread_safe.FindClosestDayNumber(currdate, year, false, os_connection);

														if (day_end == 0)
														{
															day_end = GalmeNia.Common_thread_safe.FindClosestDayNumber(currdate, year, true, os_connection);
														}

														// Returns raw attendance rows per student and day
														// for the range. A missing attendance row becomes
														// day 0 with codes 0, so every eligible student
														// still appears.
														DataTable attendances = RalraTo.Attendance_thread_safe.CalcAttendanceSpecialDays("SELECT s.StuRefNum, s.Grade, s.IsMember "
															+ ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup "
															+ ", a.DayNumber AS dummydaynum "
															+ ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber"
															+ ", (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode"
															+ ", (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode "
															+ "FROM " + studentTableName + " s "
															+ "LEFT JOIN " + attendanceTableName + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + day_start + " AND " + day_end
															+ " WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + bldgnum + " AND s.Grade <> 98 AND s.IncludeInAttendance = 1;",
															bldgnum,
															year,
															os_connection);
														// One row per student with all attendance totals set
														// to 0.0. CalcAttendance fills these totals from the
														// raw rows.
														DataTable attendancesData = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT "
															+ "DISTINCT s.StuRefNum"
															+ ", s.Grade"
															+ ", s.IsMember"
															+ ", 0.0 AS TdyE"
															+ ", 0.0 AS TdyU"
															+ ", 0.0 AS TdyT"
															+ ", 0.0 AS AbsE"
															+ ", 0.0 AS AbsU"
															+ ", 0.0 AS AbsT"
															+ ", 0.0 AS PresT"
															+ ", 0.0 AS NonmT"
															+ " FROM " + studentTableName + " s "
															+ "LEFT JOIN " + attendanceTableName + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + day_start + " AND " + day_end
															+ " WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + bldgnum + " AND s.Grade <> 98 AND s.IncludeInAttendance = 1;", os_connection);


														// The totals come back per student. Only AbsT, the
														// total absences, is used for the attendance risk
														// level below.
														DataTable ret_attndnce = RalraTo.Attendance_thread_safe.CalcAttendance(attendances, attendancesData, 1, day_end);

														// Lists every course grade record for the building's
														// students, with LowGradeCount starting at 0. The
														// helper below fills in that count.
														DataTable studentLowGrades = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum"
															+ ", c.CourseNum"
															+ ", IFNULL(c.GradingSchemeID, 0) AS GradingSchemeID"
															+ ", cs.SectionID"
															+ ", IFNULL(cs.TermCode, 0) AS TermCode"
															+ ", IFNULL(cs.Period, 0) AS Period"
															+ ", sg.ExamGrade"
															+ ", sg.YearGrade"
															+ ", sg.Qtr1Grade"
															+ ", sg.Qtr2Grade"
															+ ", sg.Qtr3Grade"
															+ ", sg.Qtr4Grade"
															+ ", sg.Sem1Grade"
															+ ", sg.Sem2Grade"
															+ ", sg.Tri1Grade"
															+ ", sg.Tri2Grade"
															+ ", sg.Tri3Grade"
															+ ", sg.Hex1Grade"
															+ ", sg.Hex2Grade"
															+ ", sg.Hex3Grade"
															+ ", sg.Hex4Grade"
															+ ", sg.Hex5Grade"
															+ ", sg.Hex6Grade"
															+ ", sg.SummerGrade"
															+ ", 0 AS LowGradeCount"
															+ " FROM " + studentTableName + " s"
															+ " JOIN " + classGradeTableName + " sg ON s.StuRefNum = sg.StuRefNum"
															+ " JOIN " + sectionsTablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
															+ " JOIN " + coursesTablename + " c ON c.CourseNum = cs.CourseNum"
															+ " WHERE s.LastName <> '' AND s.FirstName <> '' AND s.Grade <> 98 AND s.DbBuildingNumber = " + bldgnum + ";", os_connection);

														// Adds the published progress grades that start with
														// F or D. These also count toward each student's
														// low-grade total.
														DataTable studentPresentGrades = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum"
															+ ", p.CourseNumber"
															+ ", p.CourseSectionID"
															+ ", p.GradeTermCode"
															+ ", p.PresentGrade"
															+ " FROM " + studentTableName + " s"
															+ " JOIN " + presentGradesTablename + " p ON s.StuRefNum = p.StuRefNum"
															+ " WHERE s.LastName <> '' AND s.FirstName <> '' AND s.Grade <> 98"
															+ " AND s.DbBuildingNumber = " + bldgnum + " AND (p.PresentGrade LIKE 'F%' OR p.PresentGrade LIKE 'D%');", os_connection);

														// Produces one row per student with a LowGradeCount.
														// It is looked up by StuRefNum like the other two
														// measures.
														DataTable ret_lowgradecounts = NorleTro.Student.CalculateStudentLowGradeCounts(studentLowGrades, studentPresentGrades, os_connection, bldgnum, year);

														// The three tables built here collect only the
														// students whose level changed on this run, one
														// table per at-risk type. They share a layout except
														// for the count column, and they become the three
														// sections of the email.
														DataTable modifiedDiscipline = new DataTable();
														DataColumn modifiedDisciplineCol = new DataColumn();
														modifiedDisciplineCol.DataType = System.Type.GetType("System.String");
														modifiedDisciplineCol.ColumnName = "StudentName";
														modifiedDiscipline.Columns.Add(modifiedDisciplineCol);

														modifiedDisciplineCol = new DataColumn();
														modifiedDisciplineCol.DataType = System.Type.GetType("System.String");
														modifiedDisciplineCol.ColumnName = "FirstName";
														modifiedDiscipline.Columns.Add(modifiedDisciplineCol);

														modifiedDisciplineCol = new DataColumn();
														modifiedDisciplineCol.DataType = System.Type.GetType("System.String");
														modifiedDisciplineCol.ColumnName = "LastName";
														modifiedDiscipline.Columns.Add(modifiedDisciplineCol);

														modifiedDisciplineCol = new DataColumn();
														modifiedDisciplineCol.DataType = System.Type.GetType("System.String");
														modifiedDisciplineCol.ColumnName = "StudentID";
														modifiedDiscipline.Columns.Add(modifiedDisciplineCol);

														modifiedDisciplineCol = new DataColumn();
														modifiedDisciplineCol.DataType = System.Type.GetType("System.String");
														modifiedDisciplineCol.ColumnName = "Grade";
														modifiedDiscipline.Columns.Add(modifiedDisciplineCol);

														modifiedDisciplineCol = new DataColumn();
														modifiedDisciplineCol.DataType = System.Type.GetType("System.Double");
														modifiedDisciplineCol.ColumnName = "ReferralCount";
														modifiedDiscipline.Columns.Add(modifiedDisciplineCol);

														modifiedDisciplineCol = new DataColumn();
														modifiedDisciplineCol.DataType = System.Type.GetType("System.String");
														modifiedDisciplineCol.ColumnName = "AtRiskLevelDescription";
														modifiedDiscipline.Columns.Add(modifiedDisciplineCol);

														modifiedDisciplineCol = new DataColumn();
														modifiedDisciplineCol.DataType = System.Type.GetType("System.String");
														modifiedDisciplineCol.ColumnName = "AtRiskLevelColor";
														modifiedDiscipline.Columns.Add(modifiedDisciplineCol);

														DataRow modifiedDisciplineRow;

														DataTable modifiedAttendance = new DataTable();
														DataColumn modifiedAttendanceCol = new DataColumn();
														modifiedAttendanceCol.DataType = System.Type.GetType("System.String");
														modifiedAttendanceCol.ColumnName = "StudentName";
														modifiedAttendance.Columns.Add(modifiedAttendanceCol);

														modifiedAttendanceCol = new DataColumn();
														modifiedAttendanceCol.DataType = System.Type.GetType("System.String");
														modifiedAttendanceCol.ColumnName = "FirstName";
														modifiedAttendance.Columns.Add(modifiedAttendanceCol);

														modifiedAttendanceCol = new DataColumn();
														modifiedAttendanceCol.DataType = System.Type.GetType("System.String");
														modifiedAttendanceCol.ColumnName = "LastName";
														modifiedAttendance.Columns.Add(modifiedAttendanceCol);

														modifiedAttendanceCol = new DataColumn();
														modifiedAttendanceCol.DataType = System.Type.GetType("System.String");
														modifiedAttendanceCol.ColumnName = "StudentID";
														modifiedAttendance.Columns.Add(modifiedAttendanceCol);

														modifiedAttendanceCol = new DataColumn();
														modifiedAttendanceCol.DataType = System.Type.GetType("System.String");
														modifiedAttendanceCol.ColumnName = "Grade";
														modifiedAttendance.Columns.Add(modifiedAttendanceCol);

														modifiedAttendanceCol = new DataColumn();
														modifiedAttendanceCol.DataType = System.Type.GetType("System.Double");
														modifiedAttendanceCol.ColumnName = "TotalAbsences";
														modifiedAttendance.Columns.Add(modifiedAttendanceCol);

														modifiedAttendanceCol = new DataColumn();
														modifiedAttendanceCol.DataType = System.Type.GetType("System.String");
														modifiedAttendanceCol.ColumnName = "AtRiskLevelDescription";
														modifiedAttendance.Columns.Add(modifiedAttendanceCol);

														modifiedAttendanceCol = new DataColumn();
														modifiedAttendanceCol.DataType = System.Type.GetType("System.String");
														modifiedAttendanceCol.ColumnName = "AtRiskLevelColor";
														modifiedAttendance.Columns.Add(modifiedAttendanceCol);

														DataRow modifiedAttendanceRow;

														DataTable modifiedLowgrades = new DataTable();
														DataColumn modifiedLowgradesCol = new DataColumn();
														modifiedLowgradesCol.DataType = System.Type.GetType("System.String");
														modifiedLowgradesCol.ColumnName = "StudentName";
														modifiedLowgrades.Columns.Add(modifiedLowgradesCol);

														modifiedLowgradesCol = new DataColumn();
														modifiedLowgradesCol.DataType = System.Type.GetType("System.String");
														modifiedLowgradesCol.ColumnName = "FirstName";
														modifiedLowgrades.Columns.Add(modifiedLowgradesCol);

														modifiedLowgradesCol = new DataColumn();
														modifiedLowgradesCol.DataType = System.Type.GetType("System.String");
														modifiedLowgradesCol.ColumnName = "LastName";
														modifiedLowgrades.Columns.Add(modifiedLowgradesCol);

														modifiedLowgradesCol = new DataColumn();
														modifiedLowgradesCol.DataType = System.Type.GetType("System.String");
														modifiedLowgradesCol.ColumnName = "StudentID";
														modifiedLowgrades.Columns.Add(modifiedLowgradesCol);

														modifiedLowgradesCol = new DataColumn();
														modifiedLowgradesCol.DataType = System.Type.GetType("System.String");
														modifiedLowgradesCol.ColumnName = "Grade";
														modifiedLowgrades.Columns.Add(modifiedLowgradesCol);

														modifiedLowgradesCol = new DataColumn();
														modifiedLowgradesCol.DataType = System.Type.GetType("System.Double");
														modifiedLowgradesCol.ColumnName = "LowGradeCount";
														modifiedLowgrades.Columns.Add(modifiedLowgradesCol);

														modifiedLowgradesCol = new DataColumn();
														modifiedLowgradesCol.DataType = System.Type.GetType("System.String");
														modifiedLowgradesCol.ColumnName = "AtRiskLevelDescription";
														modifiedLowgrades.Columns.Add(modifiedLowgradesCol);

														modifiedLowgradesCol = new DataColumn();
														modifiedLowgradesCol.DataType = System.Type.GetType("System.String");
														modifiedLowgradesCol.ColumnName = "AtRiskLevelColor";
														modifiedLowgrades.Columns.Add(modifiedLowgradesCol);

														DataRow modifiedLowgradesRow;

														// All level changes are gathered into one string of
														// UPDATE statements. They run together once every
														// student has been checked.
														string sql_for_updates = "";
														for (int k = 0; k < students.Rows.Count; k++)
														{
															long stuRefNum = System.Convert.ToInt64(students.Rows[k]["StuRefNum"]);
															string studentFullName = students.Rows[k]["StudentFullName"].ToString();
															string firstName = students.Rows[k]["FirstName"].ToString();
															string lastName = students.Rows[k]["LastName"].ToString();
															string studentID = students.Rows[k]["StudentID"].ToString();
															string grade = students.Rows[k]["GradeName"].ToString();
															// The level stored from the last run. A student
															// whose newly reached level equals it is neither
															// updated nor listed.
															int syear_atrisk_cached = System.Convert.ToInt32(students.Rows[k]["AtRiskLevelDiscipline"]);

															int disciplines = 0;
															// Students with no finished referrals have no row
															// here, so their count stays 0.
															DataRow[] tempTable = studentReferrals.Select("StuRefNum = " + stuRefNum);
															if (tempTable.Length > 0)
															{
																disciplines = System.Convert.ToInt32(tempTable[0]["ReferralCount"]);
															}

															// A count of zero skips the walk entirely, so the
															// stored level is left as it is. Otherwise levels
															// are tried from the highest cutoff down. For
															// example, with cutoffs 10 (id 3), 5 (id 2) and 2
															// (id 1), a student with 6 referrals and stored
															// level 1 matches id 2, gets an update and is
															// listed. A student with 1 referral matches nothing
															// and is reset to 0.
															if (disciplines > 0)
															{
																for (int l = 0; l < atRiskDisciplineTypes.Rows.Count; l++)
																{
																	int atrisklvlid = System.Convert.ToInt32(atRiskDisciplineTypes.Rows[l]["AtRiskLevelID"]);
																	int atrisklvlcutoff = System.Convert.ToInt32(atRiskDisciplineTypes.Rows[l]["AtRiskLevelCutoff"]);
																	string atrisklvldescription = atRiskDisciplineTypes.Rows[l]["AtRiskLevelDescription"].ToString();
																	string atrisklvlcolor = atRiskDisciplineTypes.Rows[l]["AtRiskLevelColor"].ToString();

																	if (disciplines >= atrisklvlcutoff)
																	{
																		// The level is unchanged, so the walk stops with no
																		// update and no alert row.
																		if (syear_atrisk_cached == atrisklvlid) break;

																		sql_for_updates += "UPDATE " + studentTableName + " SET AtRiskLevelDiscipline = " + atrisklvlid + " WHERE StuRefNum = " + stuRefNum + ";";

																		modifiedDisciplineRow = modifiedDiscipline.NewRow();
																		modifiedDisciplineRow["StudentName"] = studentFullName;
																		modifiedDisciplineRow["FirstName"] = firstName;
																		modifiedDisciplineRow["LastName"] = lastName;
																		modifiedDisciplineRow["StudentID"] = studentID;
																		modifiedDisciplineRow["Grade"] = grade;
																		modifiedDisciplineRow["ReferralCount"] = disciplines;
																		modifiedDisciplineRow["AtRiskLevelDescription"] = atrisklvldescription;
																		modifiedDisciplineRow["AtRiskLevelColor"] = atrisklvlcolor;
																		modifiedDiscipline.Rows.Add(modifiedDisciplineRow);
																		break;
																	}
																	else if (l == atRiskDisciplineTypes.Rows.Count - 1)
																	{
																		// This branch runs only when the last, lowest cutoff
																		// is also not met. It resets the stored level to 0,
																		// and such a student is not listed in the email.
																		sql_for_updates += "UPDATE " + studentTableName + " SET AtRiskLevelDiscipline = 0 WHERE StuRefNum = " + stuRefNum + ";";
																	}
																}
															}

															int syear_atrisk_cached1 = System.Convert.ToInt32(students.Rows[k]["AtRiskLevelAttendance"]);
															DataRow[] tempTable1 = ret_attndnce.Select("StuRefNum = " + stuRefNum);
															double absences = 0.0;
															if (tempTable1.Length > 0)
															{
																// AbsT is the total absences over days 1 to day_end,
																// as computed by CalcAttendance.
																absences = System.Convert.ToDouble(tempTable1[0]["AbsT"]);
															}

															if (absences > 0.0)
															{
																for (int l = 0; l < atRiskAttendanceTypes.Rows.Count; l++)
																{
																	int atrisklvlid = System.Convert.ToInt32(atRiskAttendanceTypes.Rows[l]["AtRiskLevelID"]);
																	int atrisklvlcutoff = System.Convert.ToInt32(atRiskAttendanceTypes.Rows[l]["AtRiskLevelCutoff"]);
																	string atrisklvldescription = atRiskAttendanceTypes.Rows[l]["AtRiskLevelDescription"].ToString();
																	string atrisklvlcolor = atRiskAttendanceTypes.Rows[l]["AtRiskLevelColor"].ToString();

																	// Absences are a double and are compared with an
																	// integer cutoff. For example, 4.5 absences meet a
																	// cutoff of 4 but not a cutoff of 5.
																	if (absences >= atrisklvlcutoff)
																	{
																		if (syear_atrisk_cached1 == atrisklvlid) break;
																		sql_for_updates += "UPDATE " + studentTableName + " SET AtRiskLevelAttendance = " + atrisklvlid + " WHERE StuRefNum = " + stuRefNum + ";";

																		modifiedAttendanceRow = modifiedAttendance.NewRow();
																		modifiedAttendanceRow["StudentName"] = studentFullName;
																		modifiedAttendanceRow["FirstName"] = firstName;
																		modifiedAttendanceRow["LastName"] = lastName;
																		modifiedAttendanceRow["StudentID"] = studentID;
																		modifiedAttendanceRow["Grade"] = grade;
																		modifiedAttendanceRow["TotalAbsences"] = absences;
																		modifiedAttendanceRow["AtRiskLevelDescription"] = atrisklvldescription;
																		modifiedAttendanceRow["AtRiskLevelColor"] = atrisklvlcolor;
																		modifiedAttendance.Rows.Add(modifiedAttendanceRow);
																		break;
																	}
																	else if (l == atRiskAttendanceTypes.Rows.Count - 1)
																	{
																		sql_for_updates += "UPDATE " + studentTableName + " SET AtRiskLevelAttendance = 0 WHERE StuRefNum = " + stuRefNum + ";";
																	}
																}
															}

															int syear_atrisk_cached2 = System.Convert.ToInt32(students.Rows[k]["AtRiskLevelGrades"]);
															DataRow[] tempTable2 = ret_lowgradecounts.Select("StuRefNum = " + stuRefNum);
															int lowgrades = 0;
															if (tempTable2.Length > 0)
															{
																// The low-grade count combines course grades and
																// published D/F progress grades for the student.
																lowgrades = System.Convert.ToInt32(tempTable2[0]["LowGradeCount"]);
															}

															if (lowgrades > 0)
															{
																for (int l = 0; l < atRiskGradeTypes.Rows.Count; l++)
																{
																	int atrisklvlid = System.Convert.ToInt32(atRiskGradeTypes.Rows[l]["AtRiskLevelID"]);
																	int atrisklvlcutoff = System.Convert.ToInt32(atRiskGradeTypes.Rows[l]["AtRiskLevelCutoff"]);
																	string atrisklvldescription = atRiskGradeTypes.Rows[l]["AtRiskLevelDescription"].ToString();
																	string atrisklvlcolor = atRiskGradeTypes.Rows[l]["AtRiskLevelColor"].ToString();

																	if (lowgrades >= atrisklvlcutoff)
																	{
																		if (syear_atrisk_cached2 == atrisklvlid) break;
																		sql_for_updates += "UPDATE " + studentTableName + " SET AtRiskLevelGrades = " + atrisklvlid + " WHERE StuRefNum = " + stuRefNum + ";";

																		modifiedLowgradesRow = modifiedLowgrades.NewRow();
																		modifiedLowgradesRow["StudentName"] = studentFullName;
																		modifiedLowgradesRow["FirstName"] = firstName;
																		modifiedLowgradesRow["LastName"] = lastName;
																		modifiedLowgradesRow["StudentID"] = studentID;
																		modifiedLowgradesRow["Grade"] = grade;
																		modifiedLowgradesRow["LowGradeCount"] = lowgrades;
																		modifiedLowgradesRow["AtRiskLevelDescription"] = atrisklvldescription;
																		modifiedLowgradesRow["AtRiskLevelColor"] = atrisklvlcolor;
																		modifiedLowgrades.Rows.Add(modifiedLowgradesRow);
																		break;
																	}
																	else if (l == atRiskGradeTypes.Rows.Count - 1)
																	{
																		sql_for_updates += "UPDATE " + studentTableName + " SET AtRiskLevelGrades = 0 WHERE StuRefNum = " + stuRefNum + ";";
																	}
																}
															}
														}

														// Updates run only when at least one level changed.
														// All of them go through a single transaction call.
														if (sql_for_updates != "")
														{
															DataAccess_thread_safe.RunNonQueryTransaction(sql_for_updates, os_connection);
														}

														// Each section lists only students newly moved to a
														// level on this run. An empty section shows a "No
														// new" line instead.
														if (modifiedDiscipline.Rows.Count > 0)
														{
															mybody += "<tr><td colspan='5'><hr /></td></tr><tr><td colspan='5' class='label'><b>Discipline/Referrals</b></td></tr><tr><td colspan='5'><hr /></td></tr><tr><td class='label'><b>Student Name</b></td><td class='label'><b>StudentID</b></td><td class='label'><b>Grade</b></td><td class='label'><b>Referral Count</b></td><td class='label'><b>Risk Level</b></td>";
															for (int k = 0; k < modifiedDiscipline.Rows.Count; k++)
															{
																mybody += "<tr>";
																// The count is written without HtmlText because it
																// is a number. The level colour becomes the cell's
																// bgcolor, and encoding it stops a quote from ending
																// the attribute early.
																mybody += "<td class='data'>" + HtmlText(modifiedDiscipline.Rows[k]["StudentName"]) + "</td><td class='data'>" + HtmlText(modifiedDiscipline.Rows[k]["StudentID"]) + "</td><td class='data'>" + HtmlText(modifiedDiscipline.Rows[k]["Grade"]) + "</td><td class='data'>" + modifiedDiscipline.Rows[k]["ReferralCount"] + "</td><td class='data' bgcolor='" + HtmlText(modifiedDiscipline.Rows[k]["AtRiskLevelColor"]) + "'>" + HtmlText(modifiedDiscipline.Rows[k]["AtRiskLevelDescription"]) + "</td>";
																mybody += "</tr>";
															}
														}
														else
														{
															mybody += "<tr><td><hr /></td></tr><tr><td class='data'><b>No new 'At Risk - Discipline/Referrals' Students today.</b></td></tr><tr><td><hr /></td></tr>";
														}

														if (modifiedAttendance.Rows.Count > 0)
														{
															mybody += "<tr><td colspan='5'><hr /></td></tr><tr><td colspan='5' class='label'><b>Attendance/Absences</b></td></tr><tr><td colspan='5'><hr /></td></tr><tr><td class='label'><b>Student Name</b></td><td class='label'><b>StudentID</b></td><td class='label'><b>Grade</b></td><td class='label'><b>Total Absences</b></td><td class='label'><b>Risk Level</b></td>";
															for (int k = 0; k < modifiedAttendance.Rows.Count; k++)
															{
																mybody += "<tr>";
																mybody += "<td class='data'>" + HtmlText(modifiedAttendance.Rows[k]["StudentName"]) + "</td><td class='data'>" + HtmlText(modifiedAttendance.Rows[k]["StudentID"]) + "</td><td class='data'>" + HtmlText(modifiedAttendance.Rows[k]["Grade"]) + "</td><td class='data'>" + modifiedAttendance.Rows[k]["TotalAbsences"] + "</td><td class='data' bgcolor='" + HtmlText(modifiedAttendance.Rows[k]["AtRiskLevelColor"]) + "'>" + HtmlText(modifiedAttendance.Rows[k]["AtRiskLevelDescription"]) + "</td>";
																mybody += "</tr>";
															}
														}
														else
														{
															mybody += "<tr><td><hr /></td></tr><tr><td class='data'><b>No new 'At Risk - Attendance' Students today.</b></td></tr><tr><td><hr /></td></tr>";
														}

														if (modifiedLowgrades.Rows.Count > 0)
														{
															mybody += "<tr><td colspan='5'><hr /></td></tr><tr><td colspan='5' class='label'><b>Low Grades</b></td></tr><tr><td colspan='5'><hr /></td></tr><tr><td class='label'><b>Student Name</b></td><td class='label'><b>StudentID</b></td><td class='label'><b>Grade</b></td><td class='label'><b>Low Grade Count</b></td><td class='label'><b>Risk Level</b></td>";
															for (int k = 0; k < modifiedLowgrades.Rows.Count; k++)
															{
																mybody += "<tr>";
																mybody += "<td class='data'>" + HtmlText(modifiedLowgrades.Rows[k]["StudentName"]) + "</td><td class='data'>" + HtmlText(modifiedLowgrades.Rows[k]["StudentID"]) + "</td><td class='data'>" + HtmlText(modifiedLowgrades.Rows[k]["Grade"]) + "</td><td class='data'>" + modifiedLowgrades.Rows[k]["LowGradeCount"] + "</td><td class='data' bgcolor='" + HtmlText(modifiedLowgrades.Rows[k]["AtRiskLevelColor"]) + "'>" + HtmlText(modifiedLowgrades.Rows[k]["AtRiskLevelDescription"]) + "</td>";
																mybody += "</tr>";
															}
														}
														else
														{
															mybody += "<tr><td><hr /></td></tr><tr><td class='data'><b>No new 'At Risk - Grades' Students today.</b></td></tr><tr><td><hr /></td></tr>";
														}
														mybody += "</table>";
														break;
													case 5:
														// Reads the saved student list report's id and
														// building from the input string. Building 0 sets
														// DoSPAN, and a non-numeric value throws into the
														// outer catch.
														int studentlistreportid = System.Convert.ToInt32(GetValueBetweenStrings(inputstring, "&StudentListReportID=", "&"));
														Int16 BuildingNumber = System.Convert.ToInt16(GetValueBetweenStrings(inputstring, "&BuildingNumber=", "&"));
														bool DoSPAN = false;
														if (BuildingNumber == 0) DoSPAN = true;


														Student_lists lists = new Student_lists();
														DataTable tableForReport = new DataTable();

														// Returns the report rows whose columns become the
														// CSV header. Nothing is attached when no rows come
														// back.
														DataTable studentCols = lists.LoadStudentListReportToBeEmailed(studentlistreportid, os_connection, tableForReport, DoSPAN, BuildingNumber, "", 0, -1);


														if (studentCols.Rows.Count > 0)
														{
															string newFilenameFromSL = "StudentListExport.csv";
															mysubject = "Scheduled Student List Report.";
															mybody = HtmlText(buildingname) + "<br><br>You are receiving this scheduled report because the user, " + HtmlText(updateusername) + ", scheduled it on " + HtmlText(updatedate) + ".  See attached.<br /><br />";


															MemoryStream memoryStream = new MemoryStream();
															StreamWriter streamWriter = new StreamWriter(memoryStream);
															// Column names are rewritten before export. Commas
															// become underscores so a name cannot split the CSV
															// header, and a column named "#" becomes "Number".
															foreach (DataColumn column in studentCols.Columns)
															{
																string old_value = column.ColumnName;
																old_value = old_value.Replace(',', '_');
																switch (old_value.Trim())
																{
																	case "#":
																		old_value = "Number";
																		break;
																}
																column.ColumnName = old_value;
															}

															// Writes the header and rows to the stream with
															// comma separators.
															ExportUtilities_thread_safe.SpillDataTableToWriter(studentCols, streamWriter, ",");

															// Rewinding lets the attachment read the CSV from
															// the start.
															memoryStream.Position = 0;

															Attachment newFile = new Attachment(memoryStream, newFilenameFromSL, "text/csv");
															Msg.Attachments.Add(newFile);
														}
														break;
												}

												// Starts as true and is overwritten by the result of
												// the send call below.
												bool sendresult = true; // Specifies the results of send attempt. Passed successfully or failed

												// The sender is the building's send address, with a
												// display name looked up for the building.
												Msg.From = new MailAddress(alertReplyToEmailAddress, Common_thread_safe.GetSenderDisplayName(System.Convert.ToInt16(bldgnum), os_connection));

												// Add the options to the message
												Msg.ReplyToList.Add(districtEmailAddress);
												// Every report type sends HTML, because IsBodyHtml
												// is never set to false.
												Msg.Subject = mysubject;
												Msg.Body = mybody;
												Msg.IsBodyHtml = IsBodyHtml;

												Msg.Priority = MailPriority.Normal;

												// Newlines are removed from the stored list, and the
												// list is split on commas. Addresses that fail
												// validation after trimming are skipped without
												// notice, and the rest go into the To list.
												emailaddress = emailaddress.Replace("\n", "");
												string[] emails = emailaddress.Split(',');
												string sendthisemail = "";
												for (int p = 0; p < emails.Length; p++)
												{
													sendthisemail = emails[p].ToString();
													if (Common_thread_safe.IsValidEmailAddress(sendthisemail.Trim()) == true)
													{
														Msg.To.Add(sendthisemail);
													}
												}

												// Sends through the building's mail settings for the
												// year. A failure message is returned through
												// errorMsg.
												sendresult = Common_thread_safe.SendEmailByBuildingYear(Msg, district_settings, year, bldgnum, os_connection, ref errorMsg);

												// The whole raw address list is recorded as sent or
												// as failed, since the result covers one send, not
												// each address.
												if (sendresult == false)
												{
													failedEmails = emailaddress;
													WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(os_connection.Database), "An email in Scheduled Report - " + reportname + " failed.", os_connection.Database);
												}
												else
												{
													sentEmails = emailaddress;
												}

												// The log entry is an HTML table that records the
												// year label, building, report name, addresses,
												// subject, and the failed or sent address lists.
												// Every value is HTML-encoded.
												string logmsg = "<table><tr><td>" + school_year_display + " " + HtmlText(buildingname) + "(" + HtmlText(bldg_num_str) + ") Scheduled Report - " + HtmlText(reportname) + " sent by Background Alerts. </td></tr><tr><td>From:  " + HtmlText(districtEmailAddress) + "</td></tr><tr><td>Reply To Address:  " + HtmlText(alertReplyToEmailAddress) + "</td></tr><tr><td>Subject:  " + HtmlText(mysubject) + "</td></tr>"
													+ "<tr><td>Listed addressess were NOT emailed due to an error:  </td></tr><tr><td>" + HtmlText(failedEmails) + "</td></tr>"
													+ "<tr><td>Listed addressess were emailed:  </td></tr><tr><td>" + HtmlText(sentEmails) + "</td></tr>"
													+ "</table>";

												// Writes the entry to the external communication log
												// table for this building and year, under the title
												// "Scheduled Reports - <name>".
												SqlGenericFunctions_thread_safe.WriteToExternalCommunicationDetailLogTable(1, bldg_num_str, school_year_display, logmsg, 22, "Scheduled Reports - " + reportname, os_connection);
											}
										}
									}
								}
								#endregion
							}
							else
							{
								// With no building left after the mail-settings filter, the worker
								// sleeps 604,800,000 ms, which is 7 × 24 × 3,600 × 1,000 ms, or
								// seven days. After waking it still takes the five-minute sleep
								// below before the next pass.
								result = "Sleeping until " + DateTime.Now.AddMilliseconds(604800000).ToString("f"); // 604800000 = 7 days

								Thread.Sleep(604800000);
							}
						}
					}
					catch (Exception S1Exception)
					{
						// Logs the exception's message, source, target method and stack trace to
						// the database's exception log. The loop then goes on to the sleep and the
						// next pass.
						WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(os_connection.Database), "MESSAGE: " + S1Exception.Message + "\r\n"
						 + "SOURCE: " + S1Exception.Source + "\r\n" + "TARGETSITE: " + S1Exception.TargetSite + "\r\n" + "STACKTRACE: " + S1Exception.StackTrace + "\r\n", os_connection.Database);
					}
				}

				// 300,000 ms is 5 × 60 × 1,000 ms, or five minutes. Every pass that does not end
				// in the dev-mode break waits this long.
				result = "Sleeping until " + DateTime.Now.AddMilliseconds(300000).ToString("f"); // 300000 = 5 minutes

				Thread.Sleep(300000);
			} //end of while loop
		}

		/// <summary>
		/// Turns any value into HTML-encoded text. Convert.ToString gives an empty string for null
		/// or DBNull, so empty database fields render as blanks rather than throwing.
		/// </summary>
		private static string HtmlText(object value)
		{
			// Encoding escapes characters such as <, > and &. For example, "Smith & Sons" becomes
			// "Smith &amp; Sons", so names and settings cannot change the email's markup.
			return HttpUtility.HtmlEncode(System.Convert.ToString(value));
		}
    }
}
