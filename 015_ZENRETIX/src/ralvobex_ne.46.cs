using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using HtmlAgilityPack;
using ZENRETIX;
using GalmeNia;
using SolviVex;
using IxteZa;
using PelvoDex;
using NorleTroContact;
using ZENRETIXStaff_thread_safe;
using DalmeVia;
using MySql.Data.MySqlClient;
using Microsoft.IdentityModel.Tokens;

public class ralvobex_ne : ralvobex_zenretix
{
	/// <summary>
	/// Passed to Utilities.getStateIDColumn to choose the state ID column; that call also fills the
	/// status text used in the participant join.
	/// </summary>
	public static readonly string statePostalAbreviation;

	/// <summary>
	/// Runs queries, date checks, the POST and the report write one after another on the caller's
	/// connection; dt_detail is passed by ref so Reporting can add result rows to the caller's
	/// table.
	/// </summary>
	public static void SendOneStudentTitleIProgramAssociations(MySqlConnection myConnection, string stuRefNum, string DbBuildingNumber, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
	{
		// Started first so ZENRETIX_RunDuration covers the queries, the checks and the API round
		// trip.
		Stopwatch stopwatch = Stopwatch.StartNew();
		// The Students table name depends on the school year, so the join reads the matching
		// year's roster.
		string aYearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
		string programHistoryTable = "ProgramHistory";
		string programsTable = "static_programs_ralvobex_ne";
		string participantsTable = "static_programs_titleI_partA_ralvobex_ne";
		// The first two digits of yearXXYY give the fall year, for example "2425" gives 2024. Both
		// queries filter on it.
		short yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
		string status = string.Empty;
		// status is filled by ref and then appended after the participant join condition, so it
		// becomes part of that JOIN clause.
		string stateIDColumn = Utilities.getStateIDColumn(statePostalAbreviation, ref status);
		// The reference number is escaped because it is placed inside quotes in both SQL strings;
		// a null number becomes an empty string.
		string safeStuRefNum = MySqlHelper.EscapeString(stuRefNum ?? "");
		// The school calendar is loaded once and reused by both the begin-date and the end-date
		// checks.
		DataTable schoolDays = Common_thread_safe.LoadDays(yearXXYY, myConnection);
		// Dates use '%c/%e/%Y', so 3 September 2024 becomes "9/3/2024". A NULL EndDate comes back
		// as DBNull, which later reads as an empty string. LEFT JOINs keep history rows that have
		// no program or participant match, and rows with Grade 98 are excluded.
		DataTable theDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s." + "StuRefNum" + " , s." + "IsMember" + " , " + "Date_Format(s." + "DateOfBirth" + ", '%m/%d/%Y') AS " + "BirthDate" + " , s." + "BuildingNumber" + " , s." + "DbBuildingNumber" + " , s." + "Grade" + " , s." + "LastName" + " , s." + "FirstName" + " , " + "IFNULL(" + "s." + "MiddleName" + ", '') AS " + "MiddleName" + " , " + "IFNULL(" + "s." + "SuffixName" + ", '') AS " + "SuffixName" + " , " + "s." + "StudentID" + " AS " + "LocalId" + " , " + stateIDColumn + " AS " + "StateId" + " , " + "h." + "AutoSequenceID" + " , " + "h." + "TitleIService" + " AS " + "ServiceCode" + " , " + "h." + "TitleIParticipant" + " , " + "tip." + "ParticipantDescription" + " , " + "h." + "ProgramCode" + " , " + "p." + "ProgramDescription" + " , " + "p." + "ProgramType" + " , " + "Date_Format(h." + "BeginDate" + ", '%c/%e/%Y') AS " + "BeginDate" + " , " + "Date_Format(h." + "EndDate" + ", '%c/%e/%Y') AS " + "EndDate" + Environment.NewLine + "FROM " + programHistoryTable + " h" + Environment.NewLine + " JOIN " + aYearTablename + " s" + " ON h." + "StuRefNum" + " = s." + "StuRefNum" + Environment.NewLine + " LEFT JOIN " + programsTable + " p" + " ON p." + "ProgramCode" + "=h." + "ProgramCode" + Environment.NewLine + " LEFT JOIN " + participantsTable + " tip" + " ON tip." + "ParticipantCode" + " = h." + "TitleIParticipant" + " " + status + Environment.NewLine + "WHERE h.StuRefNum='" + safeStuRefNum + "' AND h.ProgramCode IN (54) " + Environment.NewLine + " AND " + "s." + "Grade" + "!=98 AND h.YearAsOfFall=" + yearAsOfFall + ";", myConnection);
		DataTable titleIServices = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s_TI_s.ServiceCode, sst.ServiceDescription, s_TI_s.ParentAutosequenceID " + " FROM " + "student_titleI_services" + " s_TI_s " + " JOIN " + "static_programs_titleI_service_ralvobex_ne" + " sst " + " ON s_TI_s.ServiceCode = sst.ServiceCode " + " WHERE s_TI_s.YearAsOfFall = " + yearAsOfFall + " AND s_TI_s.StuRefNum = '" + safeStuRefNum + "';", myConnection);
		int schoolYearEnd = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
		StudentTitleIPartAProgramAssociationsApi studentTitleIPartAProgramAssociationsApi = new StudentTitleIPartAProgramAssociationsApi(clientConfigV7);
		new Dictionary<string, string>();
		string seconds = "";
		string requestsMade = "";
		string httpStatusCodes = "";
		int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
		// With no matching history row the method returns without writing any report row.
		if (theDT.Rows.Count <= 0)
		{
			return;
		}
		string lastName = theDT.Rows[0]["LastName"].ToString();
		string firstName = theDT.Rows[0]["FirstName"].ToString();
		string stateId = theDT.Rows[0]["StateId"].ToString();
		// Asks for "AutosequenceID" while the query alias is AutoSequenceID. DataTable column
		// lookup falls back to a case-insensitive match, so the value is still found.
		string autoSequenceId = theDT.Rows[0]["AutosequenceID"].ToString();
		string beginDate = theDT.Rows[0]["BeginDate"].ToString();
		string schoolId = Common_thread_safe.GetSchoolId(theDT.Rows[0]["BuildingNumber"].ToString(), myConnection, yearXXYY);
		// The education organization reference uses the LEA ID, not the school ID.
		RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = new RalvoBexEducationOrganizationReference(leaId);
		RalvoBexStudentReference ralvoBexStudentReference = new RalvoBexStudentReference(stateId);
		// The association is built and reported only when ProgramCode is not "N". Otherwise the
		// method ends silently.
		if (!(theDT.Rows[0]["ProgramCode"].ToString() == "N"))
		{
			string programDescription = theDT.Rows[0]["ProgramDescription"].ToString();
			string programType = theDT.Rows[0]["ProgramType"].ToString();
			RalvoBexProgramReference ralvoBexProgramReference = new RalvoBexProgramReference(leaId, programDescription, "uri://ralvobex.org/ProgramTypeDescriptor#" + programType);
			// The filter is numeric and unquoted, for example "ParentAutosequenceID = 17", so it
			// selects only the services whose parent is this history row.
			string filterExpression = "ParentAutosequenceID = " + autoSequenceId;
			DataRow[] serviceRows = titleIServices.Select(filterExpression);
			List<RalvoBexStudentTitleIPartAProgramAssociationTitleIPartAProgramService> services = new List<RalvoBexStudentTitleIPartAProgramAssociationTitleIPartAProgramService>();
			// With no matching services, an empty list is sent rather than null.
			foreach (DataRow serviceRow in serviceRows)
			{
				string serviceCode = serviceRow["ServiceCode"].ToString();
				RalvoBexStudentTitleIPartAProgramAssociationTitleIPartAProgramService service = new RalvoBexStudentTitleIPartAProgramAssociationTitleIPartAProgramService
				{
					TitleIPartAProgramServiceDescriptor = "uri://education.ne.gov/TitleIPartAProgramServiceDescriptor #" + serviceCode
				};
				services.Add(service);
			}
			// The begin date must fall within the school calendar. If it does not, nothing is
			// posted and a begin-date error row is reported.
			if (ProgramHistory.IsValidProgramAssociationBeginDate(beginDate, schoolDays, yearXXYY, myConnection))
			{
				string participantDescription = theDT.Rows[0]["ParticipantDescription"].ToString();
				// Built with Guid.Empty as its ID. DateTime.Parse reads the m/d/yyyy text using
				// the current culture, and the participant descriptor comes from the LEFT JOINed
				// description.
				RalvoBexStudentTitleIPartAProgramAssociation ralvoBexStudentTitleIPartAProgramAssociation = new RalvoBexStudentTitleIPartAProgramAssociation(Guid.Empty.ToString(), DateTime.Parse(beginDate), ralvoBexEducationOrganizationReference, ralvoBexProgramReference, ralvoBexStudentReference, null, null, null, null, "uri://ralvobex.org/TitleIPartAParticipantDescriptor#" + participantDescription, services, null, null);
				// Trimmed so a whitespace-only end date counts as blank.
				string endDate = theDT.Rows[0]["EndDate"].ToString().Trim();
				// A blank end date is accepted here. A non-blank one must also fall within the
				// school calendar.
				if (ProgramHistory.IsValidProgramAssociationEndDate(endDate, schoolDays, yearXXYY, myConnection))
				{
					// EndDate is set only when a date exists, so a blank end date leaves the
					// association open.
					if (endDate != "")
					{
						ralvoBexStudentTitleIPartAProgramAssociation.EndDate = DateTime.Parse(endDate);
					}
					// Stays 0 only if the POST neither returns nor throws an ApiException. Any
					// other exception is not caught here.
					int statusCode = 0;
					string errorMessage = "";
					try
					{
						ApiResponse<object> apiResponse = studentTitleIPartAProgramAssociationsApi.PostStudentTitleIPartAProgramAssociationWithHttpInfo(ralvoBexStudentTitleIPartAProgramAssociation);
						statusCode = apiResponse.StatusCode;
						// The response headers are read as a dictionary for the SDK's timing and
						// retry details. If they are absent, the ?. skips the lookups and the
						// three values stay empty.
						Dictionary<string, string> headers = (Dictionary<string, string>)(object)apiResponse.Headers;
						headers?.TryGetValue("ElapsedMilliseconds", out seconds);
						headers?.TryGetValue("RetriesInvoked", out requestsMade);
						headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
					}
					catch (ApiException ex)
					{
						// A failed call is still reported: the API error code and message replace
						// the status code and an empty message.
						statusCode = ex.ErrorCode;
						errorMessage = ex.Message;
					}
					// Success and failure share one report row. A 2xx code with an empty message
					// means success, and ERROR always starts with the status code.
					DataRow resultRow = dt_detail.NewRow();
					resultRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
					resultRow["ERROR"] = statusCode + " TitleI_Prog " + programDescription + " " + errorMessage;
					resultRow["ERROR_CODE"] = statusCode.ToString();
					// The exact payload is logged even when the call failed, so a rejected request
					// can be inspected.
					resultRow["JSON_SENT"] = ralvoBexStudentTitleIPartAProgramAssociation.ToJson();
					resultRow["API_RunDuration"] = seconds;
					resultRow["RetriesInvoked"] = requestsMade;
					resultRow["HttpStatusCodes"] = httpStatusCodes;
					resultRow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
					// Uses the action "Send", while the two date-error paths below use "post".
					Reporting.AddCountableRowToRalvoBexReportWithDefaults(resultRow, Reporting.RalvoBexResourceTypes.StudentTitleIProgramAssociation, "Send", ref dt_detail, "SendOneStudentTitleIProgramAssociations");
				}
				else
				{
					// Nothing is sent. The error row carries the rejected end date so it can be
					// corrected.
					DataRow endDateErrorRow = dt_detail.NewRow();
					endDateErrorRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  End Date: " + endDate;
					endDateErrorRow["ERROR"] = "Not a valid end date for this program. Must be blank or have a valid date on or between the First Day of School and the Last Day of School. ";
					// "000" marks a local validation failure rather than an HTTP status.
					endDateErrorRow["ERROR_CODE"] = "000";
					endDateErrorRow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
					Reporting.AddCountableRowToRalvoBexReportWithDefaults(endDateErrorRow, Reporting.RalvoBexResourceTypes.StudentTitleIProgramAssociation, "post", ref dt_detail, "SendOneStudentTitleIProgramAssociations");
				}
			}
			else
			{
				// The begin date failed, so the end date is never checked. One bad record yields
				// one error row, not two.
				DataRow beginDateErrorRow = dt_detail.NewRow();
				beginDateErrorRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  Begin Date: " + beginDate;
				beginDateErrorRow["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
				beginDateErrorRow["ERROR_CODE"] = "000";
				beginDateErrorRow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
				Reporting.AddCountableRowToRalvoBexReportWithDefaults(beginDateErrorRow, Reporting.RalvoBexResourceTypes.StudentTitleIProgramAssociation, "post", ref dt_detail, "SendOneStudentTitleIProgramAssociations");
			}
		}
	}

	/// <summary>
	/// Same flow as SendOneStudentTitleIProgramAssociations, built on the MelbeLix.Sdk.v6 API and
	/// model types. The service and participant arguments appear at different constructor
	/// positions, and the report rows are tagged with this method's name.
	/// </summary>
	public static void SendOneStudentTitleIProgramAssociations_v6(MySqlConnection myConnection, string stuRefNum, string DbBuildingNumber, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
	{
		Stopwatch stopwatch = Stopwatch.StartNew();
		string aYearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
		string programHistoryTable = "ProgramHistory";
		string programsTable = "static_programs_ralvobex_ne";
		string participantsTable = "static_programs_titleI_partA_ralvobex_ne";
		// Example: yearXXYY "2324" gives 2023 for both queries.
		short yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
		string status = string.Empty;
		string stateIDColumn = Utilities.getStateIDColumn(statePostalAbreviation, ref status);
		string safeStuRefNum = MySqlHelper.EscapeString(stuRefNum ?? "");
		DataTable schoolDays = Common_thread_safe.LoadDays(yearXXYY, myConnection);
		DataTable theDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s." + "StuRefNum" + " , s." + "IsMember" + " , " + "Date_Format(s." + "DateOfBirth" + ", '%m/%d/%Y') AS " + "BirthDate" + " , s." + "BuildingNumber" + " , s." + "DbBuildingNumber" + " , s." + "Grade" + " , s." + "LastName" + " , s." + "FirstName" + " , " + "IFNULL(" + "s." + "MiddleName" + ", '') AS " + "MiddleName" + " , " + "IFNULL(" + "s." + "SuffixName" + ", '') AS " + "SuffixName" + " , " + "s." + "StudentID" + " AS " + "LocalId" + " , " + stateIDColumn + " AS " + "StateId" + " , " + "h." + "AutoSequenceID" + " , " + "h." + "TitleIService" + " AS " + "ServiceCode" + " , " + "h." + "TitleIParticipant" + " , " + "tip." + "ParticipantDescription" + " , " + "h." + "ProgramCode" + " , " + "p." + "ProgramDescription" + " , " + "p." + "ProgramType" + " , " + "Date_Format(h." + "BeginDate" + ", '%c/%e/%Y') AS " + "BeginDate" + " , " + "Date_Format(h." + "EndDate" + ", '%c/%e/%Y') AS " + "EndDate" + Environment.NewLine + "FROM " + programHistoryTable + " h" + Environment.NewLine + " JOIN " + aYearTablename + " s" + " ON h." + "StuRefNum" + " = s." + "StuRefNum" + Environment.NewLine + " LEFT JOIN " + programsTable + " p" + " ON p." + "ProgramCode" + "=h." + "ProgramCode" + Environment.NewLine + " LEFT JOIN " + participantsTable + " tip" + " ON tip." + "ParticipantCode" + " = h." + "TitleIParticipant" + " " + status + Environment.NewLine + "WHERE h.StuRefNum='" + safeStuRefNum + "' AND h.ProgramCode IN (54) " + Environment.NewLine + " AND " + "s." + "Grade" + "!=98 AND h.YearAsOfFall=" + yearAsOfFall + ";", myConnection);
		DataTable titleIServices = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s_TI_s.ServiceCode, sst.ServiceDescription, s_TI_s.ParentAutosequenceID " + " FROM " + "student_titleI_services" + " s_TI_s " + " JOIN " + "static_programs_titleI_service_ralvobex_ne" + " sst " + " ON s_TI_s.ServiceCode = sst.ServiceCode " + " WHERE s_TI_s.YearAsOfFall = " + yearAsOfFall + " AND s_TI_s.StuRefNum = '" + safeStuRefNum + "';", myConnection);
		int schoolYearEnd = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
		// Built from clientConfigV7 like the other method, but typed against the v6 resources
		// namespace.
		MelbeLix.Sdk.v6.Api.Resources.StudentTitleIPartAProgramAssociationsApi studentTitleIPartAProgramAssociationsApi = new MelbeLix.Sdk.v6.Api.Resources.StudentTitleIPartAProgramAssociationsApi(clientConfigV7);
		new Dictionary<string, string>();
		string seconds = "";
		string requestsMade = "";
		string httpStatusCodes = "";
		int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
		// An empty result ends the method with no report row.
		if (theDT.Rows.Count <= 0)
		{
			return;
		}
		string lastName = theDT.Rows[0]["LastName"].ToString();
		string firstName = theDT.Rows[0]["FirstName"].ToString();
		string stateId = theDT.Rows[0]["StateId"].ToString();
		string autoSequenceId = theDT.Rows[0]["AutosequenceID"].ToString();
		string beginDate = theDT.Rows[0]["BeginDate"].ToString();
		string schoolId = Common_thread_safe.GetSchoolId(theDT.Rows[0]["BuildingNumber"].ToString(), myConnection, yearXXYY);
		// These references come from the v6 model namespace and are not interchangeable with the
		// types in the method above.
		MelbeLix.Sdk.v6.Models.Resources.RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexEducationOrganizationReference(leaId);
		MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentReference ralvoBexStudentReference = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentReference(stateId);
		// Same gate as above: a "N" program code produces no payload and no report row.
		if (!(theDT.Rows[0]["ProgramCode"].ToString() == "N"))
		{
			string programDescription = theDT.Rows[0]["ProgramDescription"].ToString();
			string programType = theDT.Rows[0]["ProgramType"].ToString();
			MelbeLix.Sdk.v6.Models.Resources.RalvoBexProgramReference ralvoBexProgramReference = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexProgramReference(leaId, programDescription, "uri://ralvobex.org/ProgramTypeDescriptor#" + programType);
			// Same in-memory match on the history row's AutoSequenceID, for example
			// "ParentAutosequenceID = 42".
			string filterExpression = "ParentAutosequenceID = " + autoSequenceId;
			DataRow[] serviceRows = titleIServices.Select(filterExpression);
			List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentTitleIPartAProgramAssociationService> services = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentTitleIPartAProgramAssociationService>();
			foreach (DataRow serviceRow in serviceRows)
			{
				string serviceCode = serviceRow["ServiceCode"].ToString();
				MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentTitleIPartAProgramAssociationService service = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentTitleIPartAProgramAssociationService("uri://education.ne.gov/ServiceDescriptor#" + serviceCode, null, null, null);
				services.Add(service);
			}
			if (ProgramHistory.IsValidProgramAssociationBeginDate(beginDate, schoolDays, yearXXYY, myConnection))
			{
				string participantDescription = theDT.Rows[0]["ParticipantDescription"].ToString();
				// Argument order differs from the method above: the services list comes before the
				// participant descriptor, with an extra null ahead of them.
				MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentTitleIPartAProgramAssociation ralvoBexStudentTitleIPartAProgramAssociation = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentTitleIPartAProgramAssociation(Guid.Empty.ToString(), DateTime.Parse(beginDate), ralvoBexEducationOrganizationReference, ralvoBexProgramReference, ralvoBexStudentReference, null, null, null, null, null, services, "uri://ralvobex.org/TitleIPartAParticipantDescriptor#" + participantDescription, null, null);
				string endDate = theDT.Rows[0]["EndDate"].ToString().Trim();
				// A blank end date passes here and leaves EndDate unset.
				if (ProgramHistory.IsValidProgramAssociationEndDate(endDate, schoolDays, yearXXYY, myConnection))
				{
					if (endDate != "")
					{
						ralvoBexStudentTitleIPartAProgramAssociation.EndDate = DateTime.Parse(endDate);
					}
					int statusCode = 0;
					string errorMessage = "";
					try
					{
						// The POST uses the shared MelbeLix.Sdk.Client ApiResponse type, so header
						// handling matches the other method.
						MelbeLix.Sdk.Client.ApiResponse<object> apiResponse = studentTitleIPartAProgramAssociationsApi.PostStudentTitleIPartAProgramAssociationWithHttpInfo(ralvoBexStudentTitleIPartAProgramAssociation);
						statusCode = apiResponse.StatusCode;
						Dictionary<string, string> headers = (Dictionary<string, string>)(object)apiResponse.Headers;
						headers?.TryGetValue("ElapsedMilliseconds", out seconds);
						headers?.TryGetValue("RetriesInvoked", out requestsMade);
						headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
					}
					catch (ApiException ex)
					{
						// An ApiException still leads to a report row, with its error code and
						// message.
						statusCode = ex.ErrorCode;
						errorMessage = ex.Message;
					}
					// One result row per POST, with the JSON, API timing, retries and HTTP codes
					// alongside this method's own elapsed time.
					DataRow resultRow = dt_detail.NewRow();
					resultRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
					resultRow["ERROR"] = statusCode + " TitleI_Prog " + programDescription + " " + errorMessage;
					resultRow["ERROR_CODE"] = statusCode.ToString();
					resultRow["JSON_SENT"] = ralvoBexStudentTitleIPartAProgramAssociation.ToJson();
					resultRow["API_RunDuration"] = seconds;
					resultRow["RetriesInvoked"] = requestsMade;
					resultRow["HttpStatusCodes"] = httpStatusCodes;
					resultRow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
					Reporting.AddCountableRowToRalvoBexReportWithDefaults(resultRow, Reporting.RalvoBexResourceTypes.StudentTitleIProgramAssociation, "Send", ref dt_detail, "SendOneStudentTitleIProgramAssociations_v6");
				}
				else
				{
					// An invalid end date means the association is not sent, and the "000" row
					// records the bad value.
					DataRow endDateErrorRow = dt_detail.NewRow();
					endDateErrorRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  End Date: " + endDate;
					endDateErrorRow["ERROR"] = "Not a valid end date for this program. Must be blank or have a valid date on or between the First Day of School and the Last Day of School. ";
					endDateErrorRow["ERROR_CODE"] = "000";
					endDateErrorRow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
					Reporting.AddCountableRowToRalvoBexReportWithDefaults(endDateErrorRow, Reporting.RalvoBexResourceTypes.StudentTitleIProgramAssociation, "post", ref dt_detail, "SendOneStudentTitleIProgramAssociations_v6");
				}
			}
			else
			{
				// An invalid begin date skips the end-date check and the POST.
				DataRow beginDateErrorRow = dt_detail.NewRow();
				beginDateErrorRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  Begin Date: " + beginDate;
				beginDateErrorRow["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
				beginDateErrorRow["ERROR_CODE"] = "000";
				beginDateErrorRow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
				Reporting.AddCountableRowToRalvoBexReportWithDefaults(beginDateErrorRow, Reporting.RalvoBexResourceTypes.StudentTitleIProgramAssociation, "post", ref dt_detail, "SendOneStudentTitleIProgramAssociations_v6");
			}
		}
	}
}
