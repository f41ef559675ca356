/*
 * Reads one student's records from year-specific MySQL tables, turns them into RalvoBex MN SDK
 * resources, posts each one, and writes a row into the caller's dt_detail report for every post,
 * skip or validation error. The first method maps MARSS status lines to student school
 * associations. It converts stored day numbers to calendar dates through the district day tables
 * and uses the caller's dt_SSA table to suppress repeated school and entry-date pairs across
 * calls. The second method maps economic-indicator program history to school food service program
 * associations. Both methods catch the SDK's ApiException, so a rejected post becomes a report row
 * instead of stopping the loop.
 */
using RalvoBex.MN.Sdk;
using RalvoBex.MN.Sdk.Api;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Apis.Mnunboundresources;
using RalvoBex.MN.Sdk.Apis.Mnunboundresourcesautho;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Model;
using RalvoBex.MN.Sdk.Models.Resources;
using FileHelpers;
using Hangfire;
using HangFireUtils;
using ZENRETIX;
using ZENRETIXAuthentication;
using PrireTia;
using ZENRETIXConfig;
using TelmeLio;
using IxteZa;
using ZENRETIXIntegratedDistrictServices;
using BririVio;
using NorleTro;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web.Services.Protocols;
using static IxteZa.Reporting;
using static ZENRETIXReports.Reports;
using static NorleTroAfterSchoolCare.StudentAfterSchoolCare;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
	/// <summary>
	/// Callers pass dt_detail and dt_SSA by ref and reuse them. Each call appends its report rows
	/// to dt_detail and appends one School_Id and EntryDate pair to dt_SSA per post attempt. An
	/// empty stateId writes only a "no state ID" row. If the day table has no rows, only a "Day 1
	/// is not defined" row is written.
	/// </summary>
	public static void SendOneStudentSchoolAssociationsFromMarssHistory_ReturnDataTable(MySqlConnection myConnection, string stuRefNum, string stateId, string BuildingNumber, string dbBldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, int client_number, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_SSA)
	{
		// The stopwatch is restarted after each report row, so ZENRETIX_RunDuration holds the time
		// spent since the previous row, not the total for the call.
		System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
		stopwatch.Start();
		string marssTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
		string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
		string contactRefTablename = "StuContactRefOther";
		_ = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
		short endYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
		// Indexed by the numeric MARSS grade. Index 0 gives "KG", index 9 gives "3" and index 19
		// gives "21". A MARSS grade below 0 or above 19 throws IndexOutOfRangeException at the
		// lookup below.
		string[] gradeLevels = new string[20]
		{
			"KG", "KA", "KB", "KC", "KD", "EC", "HK", "1", "2", "3",
			"4", "5", "6", "7", "8", "9", "10", "11", "12", "21"
		};
		if (stateId != "")
		{
			// The JOIN on MarssAlternateID restricts rows to this student's state ID. Rows with
			// grade 98 or not flagged for state reporting are excluded. EntryDate and ExitDate
			// come back as day numbers, not dates.
			DataTable dt_Marss = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.BuildingNumber , m.DbBuildingNumber , s.LastName , s.FirstName , s.MiddleName , s.SuffixName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.Gender , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.StudentID , s.Grade AS Student_Grade , m.Grade AS MARSS_Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , scr.MarssAlternateID , m.SequenceID , m.ResidentDistrictNumber , m.DistrictType AS ResidentDistrictType , m.StatusStartDate AS EntryDate , m.StatusEndDate AS ExitDate , m.LastLocationOfAttendance AS EntryType , m.StatusEndCode AS ExitWithdrawType , m.PercentEnrolled , m.MembershipDays  , m.DaysAttended , m.SpecialEdEvalStatus , m.TransportingDistNum , m.TransportingDistType , m.TransportationCode  , m.IsHomeBound AS HomeboundServiceIndicator , m.IsSpecialPupilForCareAndTreatment , m.StateAidCategory FROM " + marssTablename + " m JOIN " + contactRefTablename + " scr ON m.StuRefNum = scr.StuRefNum LEFT JOIN " + studentsTablename + " s ON s.StuRefNum = m.StuRefNum WHERE s.Grade <> 98 AND s.IsIncludeInStateReporting = 1 AND s.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "' AND scr.MarssAlternateID = '" + MySqlHelper.EscapeString(stateId ?? "") + "';", myConnection);
			RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSchoolAssociationsApi studentSchoolAssociationsApi = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSchoolAssociationsApi(clientConfigV7);
			string[] dateParts = new string[5]
			{
				DateTime.Now.Date.Month.ToString(),
				"/",
				null,
				null,
				null
			};
			DateTime today = DateTime.Now.Date;
			dateParts[2] = today.Day.ToString();
			dateParts[3] = "/";
			today = DateTime.Now.Date;
			dateParts[4] = today.Year.ToString();
			string.Concat(dateParts);
			// Two day tables are loaded. dt_Days decides whether a day number is valid. dt_DaysAll
			// is used only to show the real calendar date of a rejected day number in the error
			// text.
			DataTable dt_Days = GalmeNia.Common_thread_safe.LoadDaysAll(yearXXYY, myConnection);
			DataTable dt_DaysAll = GalmeNia.Common_thread_safe.LoadDaysAll_I_Mean_It(yearXXYY, myConnection);
			if (dt_Days.Rows.Count > 0)
			{
				// Each MARSS row is validated, deduplicated and posted on its own. A failure on
				// one row is reported and the loop moves on to the next row.
				for (int i = 0; i < dt_Marss.Rows.Count; i++)
				{
					string lastName = dt_Marss.Rows[i]["LastName"].ToString();
					string firstName = dt_Marss.Rows[i]["FirstName"].ToString();
					string entryDate = "";
					string dbBuildingNumber = dt_Marss.Rows[i]["DbBuildingNumber"].ToString();
					DataTable dt_School = LoadSchoolData(myConnection, dbBuildingNumber, yearXXYY);
					string marssGrade = dt_Marss.Rows[i]["MARSS_Grade"].ToString();
					string gradeLevel = "";
					short gradeNum = Convert.ToInt16(dt_Marss.Rows[i]["MARSS_Grade"]);
					_ = Convert.ToInt16(dt_Marss.Rows[i]["Student_Grade"]);
					int stateAidCategory = Convert.ToInt32(dt_Marss.Rows[i]["StateAidCategory"]);
					int percentEnrolled = Convert.ToInt16(dt_Marss.Rows[i]["PercentEnrolled"]);
					if (NorleTro.Student.StateAidCategoryIntercept(stateAidCategory))
					{
						GetSchoolNumForPS(dt_School, client_number);
					}
					else
					{
						GetSchoolNum(dt_School, gradeNum);
					}
					// gradeNum is re-read from the MARSS grade, so the grade lookup below always
					// uses the MARSS grade and not the student record's grade.
					gradeNum = Convert.ToInt16(marssGrade);
					gradeLevel = gradeLevels[gradeNum].ToString();
					// Only the first seven slots, KG through HK, are rewritten. Categories 41 to
					// 45 become "EE"; for example, category 43 with MARSS grade 0 sends "EE"
					// instead of "KG". Other categories go through GetGradeZeroLevelIfAppropriate.
					if (gradeLevel != "" && gradeNum < 7)
					{
						if (stateAidCategory > 40 && stateAidCategory < 46)
						{
							gradeLevel = "EE";
						}
						else
						{
							gradeLevel = GetGradeZeroLevelIfAppropriate(myConnection, yearXXYY, dbBuildingNumber, gradeNum, gradeLevel);
						}
					}
					string gradeLevelDescriptor = gradeLevel;
					string entryDayNumber = dt_Marss.Rows[i]["EntryDate"].ToString();
					// The day number is used as a DataTable.Select filter. For example, entry day
					// 12 builds "DayNumber=12" and takes DayDate from the first matching row.
					string filter = "DayNumber=" + entryDayNumber;
					DataRow[] dayRows = dt_Days.Select(filter);
					if (dayRows.Length != 0)
					{
						entryDate = dayRows[0]["DayDate"].ToString();
					}
					// An entry day number missing from dt_Days skips the row. The error text shows
					// the date from dt_DaysAll, or an empty date if that table has no match
					// either.
					if (!(entryDate.Trim() != ""))
					{
						string invalidEntryDate = "";
						filter = "DayNumber=" + entryDayNumber;
						dayRows = dt_DaysAll.Select(filter);
						if (dayRows.Length != 0)
						{
							invalidEntryDate = dayRows[0]["DayDate"].ToString();
						}
						DataRow invalidEntryRow = dt_detail.NewRow();
						invalidEntryRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
						invalidEntryRow["ERROR"] = "Status Start Date " + invalidEntryDate + " is invalid for this student's MARSS status line.";
						invalidEntryRow["ERROR_CODE"] = "000";
						Reporting.AddCountableRowToRalvoBexReportWithDefaults(invalidEntryRow, Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "Send", ref dt_detail, "SendOneStudentSchoolAssociationsFromMarssHistory_ReturnDataTable");
						continue;
					}
					string entryType = dt_Marss.Rows[i]["EntryType"].ToString();
					bool okToSend = true;
					string exitDate = "";
					string exitDayNumber = dt_Marss.Rows[i]["ExitDate"].ToString();
					// Exit day "0" means the status line has not ended. exitDate then stays empty
					// and ExitWithdrawDate is sent as null.
					if (exitDayNumber != "0")
					{
						filter = "DayNumber=" + exitDayNumber;
						DataRow[] exitDayRows = dt_Days.Select(filter);
						if (exitDayRows.Length != 0)
						{
							exitDate = exitDayRows[0]["DayDate"].ToString();
						}
						// Unlike an invalid entry date, an invalid exit date does not continue at
						// once. It clears okToSend, and the row is skipped after schoolId has been
						// computed.
						if (exitDate.Trim() == "")
						{
							string invalidExitDate = "";
							filter = "DayNumber=" + exitDayNumber;
							dayRows = dt_DaysAll.Select(filter);
							if (dayRows.Length != 0)
							{
								invalidExitDate = dayRows[0]["DayDate"].ToString();
							}
							DataRow invalidExitRow = dt_detail.NewRow();
							invalidExitRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
							invalidExitRow["ERROR"] = "Status End Date " + invalidExitDate + " is invalid for this student's MARSS status line.";
							invalidExitRow["ERROR_CODE"] = "000";
							Reporting.AddCountableRowToRalvoBexReportWithDefaults(invalidExitRow, Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "Send", ref dt_detail, "SendOneStudentSchoolAssociationsFromMarssHistory_ReturnDataTable");
							okToSend = false;
						}
					}
					string exitWithdrawType = dt_Marss.Rows[i]["ExitWithdrawType"].ToString();
					string studentBuildingNumber = dt_Marss.Rows[i]["BuildingNumber"].ToString();
					int schoolId = GalmeNia.Common_thread_safe.GetSchoolId_MN_Custom(client_number, dbBuildingNumber, studentBuildingNumber, marssGrade, dt_School, myConnection, yearXXYY);
					// A line with category 41 to 45 is withheld when any MARSS row for the same
					// state ID has a category outside 41 to 45. In that case only the other lines
					// are posted for this student.
					if (okToSend && stateAidCategory > 40 && stateAidCategory < 46)
					{
						for (int j = 0; j < dt_Marss.Rows.Count; j++)
						{
							int otherStateAidCategory = Convert.ToInt32(dt_Marss.Rows[j]["StateAidCategory"]);
							string alternateId = dt_Marss.Rows[j]["MarssAlternateID"].ToString();
							if ((otherStateAidCategory < 41 || otherStateAidCategory > 45) && alternateId == stateId)
							{
								okToSend = false;
								break;
							}
						}
					}
					if (!okToSend)
					{
						continue;
					}
					DateTime entryDateTime = Convert.ToDateTime(entryDate);
					// The entry date is normalised to MM/dd/yyyy so that it matches the EntryDate
					// values stored in dt_SSA. For example, 5 Sept 2023 becomes "09/05/2023".
					string entryDateFormatted = entryDateTime.Month.ToString().PadLeft(2, '0') + "/" + entryDateTime.Day.ToString().PadLeft(2, '0') + "/" + entryDateTime.Year;
					string filterExpression = "School_Id = " + schoolId + " AND EntryDate = '" + entryDateFormatted + "'";
					// dt_SSA persists across rows and across calls. A second status line with the
					// same school and start date, whether in this student's rows or already
					// recorded by the caller, is reported as a duplicate and not posted.
					if (dt_SSA.Select(filterExpression).Length != 0)
					{
						DataRow duplicateRow = dt_detail.NewRow();
						duplicateRow["ERROR_STU"] = "RalvoBex Process - Send One Student School Association: Student has more than one MARSS status line for same Status Start Date and building (School_Id = " + schoolId + " EntryDate = " + entryDateFormatted + ")";
						Reporting.AddCountableRowToRalvoBexReportWithDefaults(duplicateRow, Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "Send", ref dt_detail, "SendOneStudentSchoolAssociationsFromMarssHistory_ReturnDataTable");
						continue;
					}
					// ExitWithdrawType must convert to an integer here; a non-numeric value throws
					// FormatException and is not caught.
					int exitCode = Convert.ToInt32(exitWithdrawType);
					// For categories 41 to 45 with an exit code from 60 to 69, the exit type sent
					// becomes 99 and the category becomes 0. The StateAidCategoryDescriptor then
					// ends in "00".
					if (stateAidCategory > 40 && stateAidCategory < 46 && exitCode >= 60 && exitCode < 70)
					{
						exitWithdrawType = "99";
						stateAidCategory = 0;
					}
					RalvoBex.MN.Sdk.Models.Resources.RalvoBexSchoolReference ralvoBexSchoolReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexSchoolReference(schoolId);
					RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference ralvoBexStudentReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference(stateId);
					_ = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexSchoolYearTypeReference(endYear);
					// Grade level and entry type are appended as fragments to fixed
					// education.mn.gov descriptor URIs. The exit date is parsed only when a date
					// was found.
					RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSchoolAssociation ralvoBexStudentSchoolAssociation = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSchoolAssociation(new Guid().ToString(), DateTime.Parse(entryDate), null, null, null, ralvoBexSchoolReference, null, ralvoBexStudentReference, null, null, null, "uri://education.mn.gov/GradeLevelDescriptor#" + gradeLevelDescriptor, null, "uri://education.mn.gov/EntryTypeDescriptor#" + entryType)
					{
						ExitWithdrawDate = ((exitDate == "") ? ((DateTime?)null) : new DateTime?(DateTime.Parse(exitDate)))
					};
					// The exit/withdraw descriptor is set only for a non-empty code. An empty code
					// would already have failed the integer conversion above.
					if (exitWithdrawType != "")
					{
						ralvoBexStudentSchoolAssociation.ExitWithdrawTypeDescriptor = "uri://education.mn.gov/ExitWithdrawTypeDescriptor#" + exitWithdrawType;
					}
					RalvoBex.MN.Sdk.Models.Resources.StudentSchoolAssociationExtensions studentSchoolAssociationExtensions = new RalvoBex.MN.Sdk.Models.Resources.StudentSchoolAssociationExtensions();
					RalvoBex.MN.Sdk.Models.Resources.MnStudentSchoolAssociationExtension mnStudentSchoolAssociationExtension = new RalvoBex.MN.Sdk.Models.Resources.MnStudentSchoolAssociationExtension();
					mnStudentSchoolAssociationExtension.HomeboundServiceIndicator = Convert.ToBoolean(dt_Marss.Rows[i]["HomeboundServiceIndicator"]);
					string residentDistrictNumber = dt_Marss.Rows[i]["ResidentDistrictNumber"].ToString();
					// The district reference number is the type padded to 2 digits, then the
					// number padded to 4, then "000". For example, type 1 and district 625 give
					// "010625000", which parses to 10625000.
					RalvoBex.MN.Sdk.Models.Resources.RalvoBexLocalEducationAgencyReference resLocalEducationAgencyReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexLocalEducationAgencyReference(Convert.ToInt32(dt_Marss.Rows[i]["ResidentDistrictType"].ToString().PadLeft(2, '0') + residentDistrictNumber.PadLeft(4, '0') + "000"));
					mnStudentSchoolAssociationExtension.ResidentLocalEducationAgencyReference = resLocalEducationAgencyReference;
					string attendanceUnit = "Days";
					// Percent-enrolled values of 999 and 998 switch the membership attendance unit
					// from Days to Hours. Every other value reports Days.
					if (percentEnrolled == 999 || percentEnrolled == 998)
					{
						attendanceUnit = "Hours";
					}
					int membershipDays = Convert.ToInt32(dt_Marss.Rows[i]["MembershipDays"]);
					// DaysAttended is stored in tenths. A stored 1725 is sent as 172.5.
					double daysAttended = Convert.ToDouble(dt_Marss.Rows[i]["DaysAttended"]) / 10.0;
					int membershipPercent = Convert.ToInt16(dt_Marss.Rows[i]["PercentEnrolled"]);
					RalvoBex.MN.Sdk.Models.Resources.MnStudentSchoolAssociationMembership membership = new RalvoBex.MN.Sdk.Models.Resources.MnStudentSchoolAssociationMembership("uri://education.mn.gov/MembershipAttendanceUnitDescriptor#" + attendanceUnit, daysAttended, membershipDays, membershipPercent);
					mnStudentSchoolAssociationExtension.Membership = membership;
					string specialEdEvalStatus = dt_Marss.Rows[i]["SpecialEdEvalStatus"].ToString();
					// Evaluation statuses "0" and "8" leave the descriptor unset. Any other value
					// is sent as a descriptor fragment.
					if (specialEdEvalStatus != "0" && specialEdEvalStatus != "8")
					{
						mnStudentSchoolAssociationExtension.SpecialEducationEvaluationStatusDescriptor = "uri://education.mn.gov/SpecialEducationEvaluationStatusDescriptor#" + specialEdEvalStatus;
					}
					bool specialPupil = Convert.ToBoolean(dt_Marss.Rows[i]["IsSpecialPupilForCareAndTreatment"]);
					mnStudentSchoolAssociationExtension.SpecialPupilIndicator = specialPupil;
					mnStudentSchoolAssociationExtension.StateAidCategoryDescriptor = "uri://education.mn.gov/StateAidCategoryDescriptor#" + stateAidCategory.ToString().PadLeft(2, '0');
					string transportationCode = dt_Marss.Rows[i]["TransportationCode"].ToString();
					string transportingDistNum = dt_Marss.Rows[i]["TransportingDistNum"].ToString();
					// The transporting district reference is built with the same pad-and-append
					// rule as the resident district.
					RalvoBex.MN.Sdk.Models.Resources.RalvoBexLocalEducationAgencyReference transportationDistrict = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexLocalEducationAgencyReference(Convert.ToInt32(dt_Marss.Rows[i]["TransportingDistType"].ToString().PadLeft(2, '0') + transportingDistNum.PadLeft(4, '0') + "000"));
					RalvoBex.MN.Sdk.Models.Resources.MnStudentSchoolAssociationTransportation transportation = new RalvoBex.MN.Sdk.Models.Resources.MnStudentSchoolAssociationTransportation("uri://education.mn.gov/TransportationCategoryDescriptor#" + transportationCode.PadLeft(2, '0'), transportationDistrict);
					mnStudentSchoolAssociationExtension.Transportation = transportation;
					studentSchoolAssociationExtensions.MN = mnStudentSchoolAssociationExtension;
					ralvoBexStudentSchoolAssociation.Ext = studentSchoolAssociationExtensions;
					int statusCode = 0;
					string errorMessage = "";
					Dictionary<string, string> headers = new Dictionary<string, string>();
					try
					{
						// Only ApiException is caught. The status code and message then come from
						// the exception, and headers stays an empty dictionary, so the header
						// lookups below leave the timing columns empty.
						RalvoBex.MN.Sdk.Client.ApiResponse<Object> apiResponse = studentSchoolAssociationsApi.PoststudentSchoolAssociationWithHttpInfo(ralvoBexStudentSchoolAssociation);
						statusCode = apiResponse.StatusCode;
						headers = (Dictionary<string, string>)apiResponse.Headers;
					}
					catch (RalvoBex.MN.Sdk.Client.ApiException ex)
					{
						statusCode = ex.ErrorCode;
						errorMessage = ex.Message;
					}
					DataRow resultRow = dt_detail.NewRow();
					resultRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName + " Entry Date:" + entryDate;
					resultRow["ERROR"] = " SendOneSSA " + errorMessage;
					resultRow["ERROR_CODE"] = statusCode.ToString();
					resultRow["JSON_SENT"] = ralvoBexStudentSchoolAssociation.ToJson();
					string apiRunDuration = "";
					string retriesInvoked = "";
					string httpStatusCodes = "";
					// The SDK response headers carry the API timing and retry details. TryGetValue
					// leaves each value null when its header is absent.
					headers?.TryGetValue("ElapsedMilliseconds", out apiRunDuration);
					headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
					headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
					resultRow["API_RunDuration"] = apiRunDuration;
					// The row records time since the last restart, which covers building and
					// posting this association. The restart then starts timing the next row.
					resultRow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
					stopwatch.Restart();
					resultRow["RetriesInvoked"] = retriesInvoked;
					resultRow["HttpStatusCodes"] = httpStatusCodes;
					Reporting.AddCountableRowToRalvoBexReportWithDefaults(resultRow, Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "Post", ref dt_detail, "SendOneStudentSchoolAssociationsFromMarssHistory_ReturnDataTable");
					// The pair is recorded whether the post succeeded or failed, so a later line
					// with the same school and start date in this run is treated as a duplicate.
					DataRow ssaRow = dt_SSA.NewRow();
					ssaRow["School_Id"] = schoolId.ToString();
					ssaRow["EntryDate"] = entryDateFormatted;
					dt_SSA.Rows.Add(ssaRow);
				}
			}
			else
			{
				DataRow noDaysRow = dt_detail.NewRow();
				noDaysRow["ERROR_STU"] = "RalvoBex Process - Send One Student School Association: Day 1 is not defined";
				Reporting.AddCountableRowToRalvoBexReportWithDefaults(noDaysRow, Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "Send", ref dt_detail, "SendOneStudentSchoolAssociationsFromMarssHistory_ReturnDataTable");
			}
		}
		else
		{
			DataRow noStateIdRow = dt_detail.NewRow();
			noStateIdRow["ERROR_STU"] = "Student: " + stuRefNum;
			noStateIdRow["ERROR"] = "RalvoBex Process - Send One Student School Association: Student does not have a state ID.";
			noStateIdRow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
			stopwatch.Restart();
			Reporting.AddCountableRowToRalvoBexReportWithDefaults(noStateIdRow, Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "Post", ref dt_detail, "SendOneStudentSchoolAssociationsFromMarssHistory_ReturnDataTable");
		}
		// The closing debug row is written on every path, including the no-state-ID and no-days
		// paths, with the stopwatch time since its last restart.
		Reporting.addDebugLineToDetail("Student: " + stuRefNum.ToString(), "SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable Completed", Reporting.RalvoBexResourceTypes.StudentEnrollmentAndMembershipAndPerformance, "None", ref dt_detail, stopwatch.ElapsedMilliseconds);
		stopwatch.Stop();
	}

	/// <summary>
	/// Posts one food service program association per "EconomicInd" program-history row for the
	/// fall year of yearXXYY. Rows with indicator "0" are skipped. The method returns early with a
	/// single report row when the day table is empty.
	/// </summary>
	public static void SendOneStudentSchoolFoodServiceProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
	{
		string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
		string programHistoryTablename = "ProgramHistory";
		_ = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt16(DbBuildingNumber));
		string buildingsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
		// The fall year is "20" plus the first two digits of yearXXYY. For example, "2324" gives
		// 2023, which the query compares with YearAsOfFall.
		short fallYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
		DataTable dt_Days = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
		if (dt_Days.Rows.Count <= 0)
		{
			DataRow noDaysRow = dt_detail.NewRow();
			noDaysRow["ERROR_STU"] = "RalvoBex Process - Send One Student School Food Service Program Association: Day 1 is not defined";
			Reporting.AddCountableRowToRalvoBexReportWithDefaults(noDaysRow, Reporting.RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociation, "Post", ref dt_detail, "SendOneStudentSchoolFoodServiceProgramAssociations");
			return;
		}
		_ = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
		// The first row of the day table supplies the default begin date for program rows that
		// have no BeginDate.
		string firstDayDate = dt_Days.Rows[0]["DayDate"].ToString();
		// BeginDate and EndDate are formatted without leading zeros, for example 9/5/2023, and
		// DateTime.Parse reads them later. RalvoBexSchoolID comes from a LEFT JOIN, so it is empty
		// when the building has no static_buildings row.
		DataTable dt_Programs = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber , s.DbBuildingNumber , s.Grade , s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , s.StudentID AS LocalId , (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender , h.AutoSequenceID , h.ProgramCode , sb.SchoolId AS RalvoBexSchoolID , h.EconomicIndicator , Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate , Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate  FROM " + programHistoryTablename + " h  JOIN " + studentsTablename + " s  ON h.StuRefNum = s.StuRefNum  LEFT JOIN " + buildingsTablename + " sb  ON sb.BuildingNumber = h.BuildingNumber  WHERE h.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "' AND h.ProgramCode IN ('EconomicInd')  AND s.Grade!=98 AND h.YearAsOfFall=" + fallYear + ";", myConnection);
		_ = dt_Programs.Clone();
		// The LEA id is looked up once and used as the program owner in every program reference
		// built in the loop.
		int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
		for (int i = 0; i < dt_Programs.Rows.Count; i++)
		{
			_ = dt_Programs.Rows[i]["StuRefNum"].ToString();
			string lastName = dt_Programs.Rows[i]["LastName"].ToString();
			string firstName = dt_Programs.Rows[i]["FirstName"].ToString();
			string bldgNum = dt_Programs.Rows[i]["BuildingNumber"].ToString();
			string economicIndicator = dt_Programs.Rows[i]["EconomicIndicator"].ToString();
			string beginDate = dt_Programs.Rows[i]["BeginDate"].ToString();
			string endDate = dt_Programs.Rows[i]["EndDate"].ToString();
			if (!(economicIndicator != "0"))
			{
				continue;
			}
			RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSchoolFoodServiceProgramAssociationsApi studentSchoolFoodServiceProgramAssociationsApi = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSchoolFoodServiceProgramAssociationsApi(clientConfigV7);
			string ralvoBexSchoolId = dt_Programs.Rows[i]["RalvoBexSchoolID"].ToString();
			// A missing or zero school id from the buildings table falls back to GetSchoolId using
			// the row's building number.
			if (ralvoBexSchoolId == null || ralvoBexSchoolId == "")
			{
				ralvoBexSchoolId = "0";
			}
			int schoolId = Convert.ToInt32(ralvoBexSchoolId);
			if (schoolId == 0)
			{
				schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum, myConnection, yearXXYY);
			}
			RalvoBex.MN.Sdk.Models.Resources.RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(schoolId);
			_ = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexSchoolReference(schoolId);
			RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference ralvoBexStudentReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference(stateId);
			if (beginDate == "")
			{
				beginDate = firstDayDate;
			}
			RalvoBex.MN.Sdk.Models.Resources.RalvoBexProgramReference ralvoBexProgramReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexProgramReference(leaId, "School Food Service", "uri://education.mn.gov/ProgramTypeDescriptor#School Food Service");
			bool remappedIndicator = false;
			// Indicators 7 and 8 are sent as service codes 2 and 1, and remappedIndicator becomes
			// true. Every other indicator is sent unchanged with the flag false.
			switch (economicIndicator)
			{
			case "7":
				economicIndicator = "2";
				remappedIndicator = true;
				break;
			case "8":
				economicIndicator = "1";
				remappedIndicator = true;
				break;
			}
			List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService> services = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService>();
			RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService service = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService("uri://education.mn.gov/SchoolFoodServiceProgramServiceDescriptor#" + economicIndicator);
			services.Add(service);
			RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSchoolFoodServiceProgramAssociation ralvoBexStudentSchoolFoodServiceProgramAssociation = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSchoolFoodServiceProgramAssociation(new Guid().ToString(), DateTime.Parse(beginDate), ralvoBexEducationOrganizationReference, ralvoBexProgramReference, ralvoBexStudentReference, remappedIndicator, null, null, null, null, services);
			// The end date is set only when it parses. An empty or unparsable EndDate leaves the
			// association without an end date instead of failing the post.
			if (endDate != "")
			{
				try
				{
					ralvoBexStudentSchoolFoodServiceProgramAssociation.EndDate = DateTime.Parse(endDate);
				}
				catch
				{
					endDate = null;
				}
			}
			else
			{
				endDate = null;
			}
			int statusCode = 0;
			string errorMessage = "";
			// As in the school association method, ApiException supplies the status code and
			// message. Any other exception leaves this method.
			try
			{
				RalvoBex.MN.Sdk.Client.ApiResponse<Object> apiResponse = studentSchoolFoodServiceProgramAssociationsApi.PoststudentSchoolFoodServiceProgramAssociationWithHttpInfo(ralvoBexStudentSchoolFoodServiceProgramAssociation);
				statusCode = apiResponse.StatusCode;
			}
			catch (RalvoBex.MN.Sdk.Client.ApiException ex)
			{
				statusCode = ex.ErrorCode;
				errorMessage = ex.Message;
			}
			DataRow resultRow = dt_detail.NewRow();
			resultRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
			// Unlike the school association rows, the status code is repeated at the start of the
			// ERROR text as well as in ERROR_CODE.
			resultRow["ERROR"] = statusCode.ToString() + " SendOneSSFSPA " + errorMessage;
			resultRow["ERROR_CODE"] = statusCode.ToString();
			resultRow["JSON_SENT"] = ralvoBexStudentSchoolFoodServiceProgramAssociation.ToJson();
			Reporting.AddCountableRowToRalvoBexReportWithDefaults(resultRow, Reporting.RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociation, "Post", ref dt_detail, "SendOneStudentSchoolFoodServiceProgramAssociations");
		}
	}
}
