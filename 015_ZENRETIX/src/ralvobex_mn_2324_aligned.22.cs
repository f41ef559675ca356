/*
 * Pushes student data from the local MySQL school database to a remote education-data API through
 * its generated SDK, and records outcomes as rows in the caller's report table dt_detail. Course
 * sends read the students enrolled in one course, confirm the matching section already exists
 * remotely, then hand each student to SendOneStudentSectionAssociation. SendOneStudent checks
 * gender, state ID and birth date before posting a student record, while the program-association
 * sends read one student's program history for a school year and post one association per row. The
 * bool-returning wrappers run a detailed send into a fresh error log, scan it for HTTP errors,
 * then merge it into dt_detail. Year-based methods read yearXXYY as two two-digit years, such as
 * "2324".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using MySql.Data.MySqlClient;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Models.Resources;
using GalmeNia;
using IxteZa;

public partial class ralvobex_mn_2324_aligned   : ralvobex_zenretix
{
	/// <summary>
	/// Sends section associations for every qualifying student in one course of one building. The
	/// remote section lookup must return at least one match before any student is sent, so a
	/// missing section yields no posts and no report rows.
	/// </summary>
	public static void SendOneCourseStudentSectionAssociations(
		MySqlConnection myConnection, int bldgNum, int dbBldgNum, string yearXXYY, Configuration clientConfigV7,
		string p_displayed_course_number, ref DataTable dt_detail)
	{
		// yearXXYY "2324" gives iYear 2023 (the fall year) and NextYear 2024 (the spring year); a
		// string shorter than four characters makes Substring throw.
		short iYear = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
		short NextYear = System.Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
		// This school ID both builds the remote section lookup key and filters the remote query by
		// school.
		int schoolYear_school_id = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

		// Student, grade and teacher tables vary only by year, while the course, section and room
		// tables also vary by dbBldgNum.
		string str_StudentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename(
			"Students", yearXXYY);

		string grades_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename(
					"ScheduleGrades", yearXXYY);

		string str_StaticCoursesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
					"Courses", yearXXYY, dbBldgNum);
		string str_CourseSectionsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
					"CourseSections", yearXXYY, dbBldgNum);
		string str_StaticTeachersTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename(
					"SysInfo_Teachers", yearXXYY);
		string str_StaticRoomsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
					"SysInfo_Rooms", yearXXYY, dbBldgNum);
		// These three tables have fixed names and are shared across years and buildings.
		string termTableName = "Static_Terms";
		string termCrosswalkTableName = "static_GradingTermCrosswalk";
		string strKindergartenGroupTablename = "static_kindergartengroups";

		// The course number is always bound through the @courseNumber parameter; only the column
		// it is matched against changes with the year.
		string sqlwhere_CourseNumAndSectionID = " AND c.UserCourseID = @courseNumber";

		// For example, "1920" gives iYear 2019, so the match uses the internal CourseNum; "2324"
		// keeps the user-facing UserCourseID.
		if (iYear < 2021)
			sqlwhere_CourseNumAndSectionID = " AND c.CourseNum = @courseNumber";

		string stateIdJoinStatement = string.Empty;
		// Returns the SQL expression used as StateId and may set stateIdJoinStatement to an extra
		// join, which is appended after the term-crosswalk join; statePostalAbreviation is shared
		// state, not a parameter.
		var stateIdColumn = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref stateIdJoinStatement);

		// Only students flagged for both state reporting and MCCC are selected. A section row is
		// skipped when its period is missing or 255, its term is missing or outside 1–17, its SCED
		// code is blank, or its teacher is 0. Grade 0 shows the kindergarten group description,
		// and other grades are zero-padded, so 5 becomes "05". GROUP BY StuRefNum keeps a single
		// row per student. The inner join to the term crosswalk drops any section whose term code
		// has no RalvoBex mapping.
		var local_sql = "SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , " +
					" c.ScedCode AS StateCourseCode , c.GradingSchemeID AS GradingScheme , " +
					 "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
					 "s.StuRefNum , " + stateIdColumn + " AS StateId , " +
					 " cs.SectionID , cs.TermCode , tcc.RalvoBexTermDescriptorName, tc.TermCodeDescShort , cs.Period , cs.Teacher, cs.Room, tch.Teacher AS DisplayName , " +
					 "rm.room AS Classroom , CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName " +
					 "FROM " + grades_table_name + " sg " +

					 " JOIN " + str_StudentsTableName + " s ON sg.StuRefNum = s.StuRefNum " +

					 " JOIN " + str_CourseSectionsTableName + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +

					 " JOIN " + str_StaticCoursesTableName + " c ON cs.CourseNum = c.CourseNum " +

					 " LEFT JOIN " + str_StaticRoomsTableName + " rm ON cs.Room = rm.RoomNumber " +

					 " LEFT JOIN " + str_StaticTeachersTableName + " tch ON cs.Teacher = tch.TeacherNumber " +

					 " LEFT JOIN " + termTableName + " tc ON tc.TermCode = cs.TermCode " +

					 " LEFT JOIN " + strKindergartenGroupTablename + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " +
					 " JOIN " + termCrosswalkTableName + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " + stateIdJoinStatement +

					 " WHERE s.BuildingNumber = " + bldgNum.ToString() + " AND s.IsIncludeInStateReporting = 1 " +
					 " AND s.IsIncludeInMccc = 1 " +
						sqlwhere_CourseNumAndSectionID +
					" AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
					 " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
					 " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
					 " AND c.ScedCode <> '' AND c.ScedCode <> ' ' " +
					 " AND cs.Teacher!=0 " +
					 " GROUP BY s.StuRefNum " +
					 " ORDER BY c.UserCourseID, cs.SectionID, cs.Teacher, s.LastName, s.FirstName;";

		// The building number is written into the SQL text, while the course number goes in as a
		// parameter; the query holds a single SELECT, so Tables[0] holds every row.
		DataTable dt = MySqlHelper.ExecuteDataset(myConnection, local_sql,
					new MySqlParameter("@courseNumber", p_displayed_course_number)).Tables[0];
					var sctns = new SectionsApi(clientConfigV7);
					int offset = 0;
					Nullable<int> limit = 1;
					int studentScheduleGradeCount;
					// The lookup key joins school ID and displayed course number with a hyphen, so
					// school 1234 and course "MATH7" give "1234-MATH7".
					string studentGradeId = schoolYear_school_id + "-" + p_displayed_course_number;
					bool dataReload = false;
					Nullable<int> part_1_school_id = schoolYear_school_id;
					// The RalvoBex school year is the spring year, so "2324" queries 2024.
					Nullable<int> schoolYear = Convert.ToInt16(NextYear); 
					

					// The limit of 1 means this call only tests whether at least one matching
					// section already exists in RalvoBex.
					var resp = sctns.GetSectionsWithHttpInfo(
						offset, limit, null, null, dataReload,
						null, studentGradeId, part_1_school_id, schoolYear, null,
						null, null, null, null, null);

					int StatusCode = resp.StatusCode;
					// The count of returned sections is the only result this method acts on.
					studentScheduleGradeCount = resp.Data.Count;

					// The client number from the license specs travels to every student send as
					// its SIS identifier.
					var specs = Lic_Specs_thread_safe.GetClientSpecs(yearXXYY, myConnection);
					var sisId = specs.lic_ClientNum;
					
					// Students are sent only when the section exists in RalvoBex. When it does not,
					// nothing is posted and no report row is written for this course.
					if (studentScheduleGradeCount > 0)
					{
						// Each row is one student, because the query groups by StuRefNum.
						for (short ind = 0; ind < dt.Rows.Count; ind++)
						{
							var stuRefNum = dt.Rows[ind]["StuRefNum"].ToString();
							var stuName = dt.Rows[ind]["FullName"].ToString();
							var stateId = dt.Rows[ind]["StateId"].ToString();
							var ralvoBexGrade = dt.Rows[ind]["GradeName"].ToString();
						
							// Each call gets the row's state ID, display name and grade name plus
							// the displayed course number, and adds its own rows to dt_detail.
							SendOneStudentSectionAssociation(myConnection, stateId, stuRefNum,
								stuName, bldgNum.ToString(), dbBldgNum.ToString(), yearXXYY,
								false, clientConfigV7, ref dt_detail, sisId, ralvoBexGrade, p_displayed_course_number);
							
						}
					}
	}

	[Obsolete("Not Used in MN Yet", true)]
	public static void SendOneStaffSectionAssociations(MySqlConnection myConnection, string stateId, int bldgNum,
									int dbBldgNum, string yearXXYY,
									Configuration clientConfigV7, ref DataTable dt_detail)
	{
	}

	/// <summary>
	/// Posts one student record, or writes a single report row explaining why it could not. Checks
	/// run in a fixed order, gender first, then state ID, then birth date, and the first failed
	/// check writes its row and ends the method. Legal names are used only when both legal last and
	/// first names are non-empty; otherwise both preferred names are used.
	/// </summary>
	public static void SendOneStudent(string[] stuRefNum_array,
				string stateId,
				string preferred_last_name,
				string preferred_first_name,
				string preferred_middle_name,
				string preferred_suffix_name,
				string gender,
				string legal_last_name,
				string legal_first_name,
				string legal_middle_name,
				string legal_suffix_name,
				DateTime birth_date,
				ref DataTable dt_AllDescriptors,
				string profile,
				Configuration clientConfigV7, ref DataTable dt_detail)
	{

		// Measures local processing time, which is written as ZENRETIX_RunDuration and restarted
		// after each report row.
		Stopwatch stopWatch = Stopwatch.StartNew();
		List<RalvoBexStudent> studentDTO = new List<RalvoBexStudent>();
		Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
		string RunDuration = "";
		string RetriesInvoked = "";
		string HttpStatusCodes = "";

		// QueryStudents receives dt_detail by reference, so its rows may land in the report before
		// this method's own row.
		QueryStudents(clientConfigV7, ref dt_detail, stateId);

		var apiInstance1 = new StudentsApi(clientConfigV7);
		string argLegalLastName = "";
		string argLegalFirstName = "";
		// For example, legal names "Smith" and "" with preferred names "Smith" and "Jo" send
		// "Smith" and "Jo", since a blank legal first name switches both names to the preferred
		// pair.
		if (legal_last_name != "" && legal_first_name != "")
		{
			argLegalFirstName = legal_first_name;
			argLegalLastName = legal_last_name;
		}
		else
		{
			argLegalFirstName = preferred_first_name;
			argLegalLastName = preferred_last_name;
		}
		if (gender != "")
		{
			// The gender text is appended to the descriptor URI as given, so "Male" ends the URI
			// with "#Male".
			string argSexDescriptor = "uri://ralvobex.org/SexDescriptor#" + gender;
			if (stateId != "")
			{
				// DateTime.MinValue stands for an unknown birth date; any other value is sent.
				if (birth_date != DateTime.MinValue)
				{
					var oneStudent = new RalvoBexStudent(metaEdId:new Guid().ToString(), studentUniqueId:stateId, birthDate:birth_date, birthSexDescriptor:argSexDescriptor,
						firstName:argLegalFirstName, lastSurname: argLegalLastName);
        
					// The middle name and suffix each prefer the legal value, fall back to the
					// preferred value, and stay unset when both are empty.
					if (legal_middle_name != "")
					{
						oneStudent.MiddleName = legal_middle_name;
					}
					else if (preferred_middle_name != "")
					{
						oneStudent.MiddleName = preferred_middle_name;
					}
					if (legal_suffix_name != "")
					{
						oneStudent.GenerationCodeSuffix = legal_suffix_name;
					}
					else if (preferred_suffix_name != "")
					{
						oneStudent.GenerationCodeSuffix = preferred_suffix_name;
					}

					// Status, message and header values keep their initial values for any part of
					// the call that does not set them, so the report row can always be built.
					int statusCode = 0;
                    string err_message_s = "";
					Dictionary<string, string> headers = null;
					try
					{
						var resp = apiInstance1.PoststudentWithHttpInfo(oneStudent);
						statusCode = resp.StatusCode;
						// The headers are read as a string dictionary; when a key is absent
						// TryGetValue sets its variable to null, and when headers is null the
						// variables stay empty.
						headers = (Dictionary<string, string>)(object)resp.Headers;
						headers?.TryGetValue("ElapsedMilliseconds", out RunDuration);
						headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
						headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
					}
					catch (ApiException e)
					{
						statusCode = e.ErrorCode;
						err_message_s = e.Message;
					}

					// ERROR joins status and message, so a clean post with status 201 gives "201 "
					// and a failure also carries the SDK's message text.
					DataRow dr = dt_detail.NewRow();
					dr["ERROR_STU"] = "Student: " + argLegalLastName + ", " + argLegalFirstName;
					dr["ERROR"] = statusCode.ToString() + " " + err_message_s;
					dr["ERROR_CODE"] = statusCode.ToString();
					dr["JSON_SENT"] = oneStudent.ToJson();
					dr["API_RunDuration"] = RunDuration;
					dr["RetriesInvoked"] = RetriesInvoked;
					dr["HttpStatusCodes"] = HttpStatusCodes;
					dr["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
					stopWatch.Restart();
   
					// The helper receives the row, the resource type and the operation name, and
					// adds the row to dt_detail by reference.
					Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr,
									Reporting.RalvoBexResourceTypes.POST_STUDENT_INFORMATION,
									"Post", ref dt_detail, "SendOneStudent");

                    return;
				}
				else
				{
					// The row for a missing birth date has no status code or JSON, since nothing
					// was sent.
					DataRow dr = dt_detail.NewRow();
					dr["ERROR_STU"] = "Student: " + argLegalLastName + ", " + argLegalFirstName;
					dr["ERROR"] = "No Birth Date";
					dr["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
					stopWatch.Restart();
					Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.POST_STUDENT_INFORMATION,
									"Post", ref dt_detail, "SendOneStudent");
					return;
				}
			}
			else
			{
				// Without a state ID, the row names the student by local reference numbers, so
				// {"12","34"} gives "StuRefNum(s):12,34", and puts the preferred name in PERSON.
				DataRow dr = dt_detail.NewRow();
				dr["ERROR_STU"] = "StuRefNum(s):" + String.Join(",", stuRefNum_array);
				dr["PERSON"] = "Student: " + preferred_last_name + ", " + preferred_first_name;
				// stateIdentificationSystemBrandname is shared state that supplies the label of
				// the state ID system in the message.
				dr["ERROR"] = "No " + stateIdentificationSystemBrandname;
				dr["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
				stopWatch.Restart();
				Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.POST_STUDENT_INFORMATION,
								"Post", ref dt_detail, "SendOneStudent");
				return;
			}
		}
		else
		{
			// This branch does not fill ZENRETIX_RunDuration, unlike the other report rows.
			DataRow dr = dt_detail.NewRow();
			// When gender is blank, neither state ID nor birth date is checked, and the row names
			// the student by the names chosen above.
			dr["ERROR_STU"] = "Student: " + argLegalLastName + ", " + argLegalFirstName;
			dr["ERROR"] = "No Gender specified";
			Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.POST_STUDENT_INFORMATION,
							"Post", ref dt_detail, "SendOneStudent");
		}
	}

	public static bool SendOneStudent21stCenturyLearningCenterGrantProgramAssociations(MySqlConnection myConnection,
				string stateId, string stuRefNum,
			   string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail,
			   out string http_code, out string error_message)
	{
		bool no_errors = false;
		error_message = "";
		http_code = "";
		return no_errors;
	}

	/// <summary>
	/// Posts one 21st Century Learning Center grant program association for each of the student's
	/// '21C' program-history rows in the fall year, skipping grade 98, and writes one report row
	/// per post. The program description and type come from the program table row valid in that
	/// year, and the school comes from the history row's building.
	/// </summary>
	public static void SendOneStudent21stCenturyLearningCenterGrantProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum,
				string DbBuildingNumber, string yearXXYY, Configuration clientConfigV7,
				ref DataTable dt_detail)
	{
		string StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
		string ProgramHistoryTable = "ProgramHistory";
		string programCodeTableName = "static_programs_ralvobex_mn";
		string BuildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

		// iYear is the fall year; it filters the history rows and picks which program-table rows
		// are in effect.
		short iYear = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
		short iNextYear = System.Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

		// BeginDate and EndDate use unpadded month and day, so 2023-09-05 becomes "9/5/2023" for
		// DateTime.Parse, and a NULL EndDate arrives as an empty string; a program-table row whose
		// year range misses iYear leaves ProgramDescription and ProgramType empty.
		string sql_QueryProgramHistory = "Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber , s.DbBuildingNumber , s.Grade , s.LastName , s.FirstName , " +
					" IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , s.StudentID AS LocalId , (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender , " +
					" h.AutoSequenceID , h.ProgramCode , p.ProgramDescription , p.ProgramType , sb.SchoolId AS RalvoBexSchoolID , Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate , " +
					" Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate , h.AttendanceDays , h.AttendanceHours " +

					" FROM " + ProgramHistoryTable + " h " +

					" JOIN " + StudentsTable + " s " +
					" ON h.StuRefNum = s.StuRefNum " +

					" LEFT JOIN " + programCodeTableName + " p " +
					" ON p.ProgramCode=h.ProgramCode " +
					" AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + iYear.ToString() + ") " +
					" AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + iYear.ToString() + ") " +

					" LEFT JOIN " + BuildingsTable + " sb " +
					" ON sb.BuildingNumber = h.BuildingNumber " +

					" WHERE h.StuRefNum=@stuRefNum AND h.ProgramCode IN ('21C') " +
					" AND s.Grade!=98 " +
					" AND h.YearAsOfFall=" + iYear.ToString() + ";";

		// Only StuRefNum is bound as a parameter; the year is written into the SQL text.
		DataTable dtProgramHistory = MySqlHelper.ExecuteDataset(myConnection, sql_QueryProgramHistory,
					new MySqlParameter("@stuRefNum", stuRefNum)).Tables[0];

		var Program21stCenturyLearningCenterGrantAssociationApi = new Student21stCenturyLearningCenterGrantProgramAssociationsApi(clientConfigV7);

		// The district's LEA ID becomes the program's education organization in every program
		// reference built below.
		int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

		for (int rw = 0; rw < dtProgramHistory.Rows.Count; rw++)
		{
			string LastName = dtProgramHistory.Rows[rw]["LastName"].ToString();
			string FirstName = dtProgramHistory.Rows[rw]["FirstName"].ToString();
			var stuBuildingNumber = dtProgramHistory.Rows[rw]["BuildingNumber"].ToString();

			// A missing building match arrives as DBNull, which ToString turns into "", so the
			// value falls to "0" and the school ID is then looked up from the student's building
			// number.
			string ralvoBexSchoolId = dtProgramHistory.Rows[rw]["RalvoBexSchoolID"].ToString();
			if (ralvoBexSchoolId == null || ralvoBexSchoolId == "")
				ralvoBexSchoolId = "0";

			int ralvoBexSchoolIdInt = Convert.ToInt32(ralvoBexSchoolId);

			if (ralvoBexSchoolIdInt == 0)
				ralvoBexSchoolIdInt = Common_thread_safe.GetSchoolId(stuBuildingNumber, myConnection, yearXXYY);

			// Testing shows that an exception is thrown if the value is "N" and not a valid Program Code


			RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = new RalvoBexEducationOrganizationReference(ralvoBexSchoolIdInt);

			// The student is referenced by state ID, not by StuRefNum.
			RalvoBexStudentReference ralvoBexStudentReference = new RalvoBexStudentReference(stateId);

			// Rows with program code "N" produce neither a post nor a report row.
			if (dtProgramHistory.Rows[rw]["ProgramCode"].ToString() != "N")
			{
				var ProgramDescription = dtProgramHistory.Rows[rw]["ProgramDescription"].ToString();
				var ProgramType = dtProgramHistory.Rows[rw]["ProgramType"].ToString();
				// Attendance days and hours are copied from the history row into the association.
				int AttendanceDays = Convert.ToInt16(dtProgramHistory.Rows[rw]["AttendanceDays"]);
				double AttendanceHours = Convert.ToDouble(dtProgramHistory.Rows[rw]["AttendanceHours"]);
				// The program type is appended to the Minnesota descriptor URI, so type "X" ends
				// the URI with "#X".
				RalvoBexProgramReference ralvoBexProgramReference = new RalvoBexProgramReference(leaId, ProgramDescription, ("uri://education.mn.gov/ProgramTypeDescriptor#" + ProgramType));

				var BeginDate = dtProgramHistory.Rows[rw]["BeginDate"].ToString();
				var newStudent21stCenturyLearningCenterGrantProgramAssociation = new MnStudent21stCenturyLearningCenterGrantProgramAssociation(metaEdId:new Guid().ToString(),
								beginDate:DateTime.Parse(BeginDate),
								educationOrganizationReference:ralvoBexEducationOrganizationReference,
								programReference:ralvoBexProgramReference,
								studentReference:ralvoBexStudentReference,
								attendanceDays:AttendanceDays,
								attendanceHours:AttendanceHours);

				var EndDate = dtProgramHistory.Rows[rw]["EndDate"].ToString();
				// EndDate is set only when the history row has one; otherwise the association is
				// sent open-ended.
				if (EndDate != "")
				{
					newStudent21stCenturyLearningCenterGrantProgramAssociation.EndDate = DateTime.Parse(EndDate); ;
				}

				int statusCode = 0;
				string err_message = "";
				try
				{
					// A successful post records only its status code; the SDK's ApiException
					// supplies both the code and the message on failure.
					var resp = Program21stCenturyLearningCenterGrantAssociationApi.Poststudent21stCenturyLearningCenterGrantProgramAssociationWithHttpInfo(newStudent21stCenturyLearningCenterGrantProgramAssociation);
					statusCode = resp.StatusCode;
				}
				catch (RalvoBex.MN.Sdk.Client.ApiException e)
				{
					statusCode = e.ErrorCode;
					err_message = e.Message;
				}
				// For example, status 201 and description "After School" give "201
				// SendOneStu21stCenturyLearningCenterGrantProgAssoc After School ".
				string message = statusCode.ToString() + " SendOneStu21stCenturyLearningCenterGrantProgAssoc " + ProgramDescription + " " + err_message;
				var newRow = dt_detail.NewRow();
				newRow["ERROR_STU"] = "Student: " + LastName + ", " + FirstName;
				newRow["ERROR"] = message;
				newRow["ERROR_CODE"] = statusCode.ToString();
				newRow["JSON_SENT"] = newStudent21stCenturyLearningCenterGrantProgramAssociation.ToJson();

				Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow,
								Reporting.RalvoBexResourceTypes.POST_STUDENT_21ST_PROGRAM_ASSOC,
								"Post", ref dt_detail, "SendOneStudent21stCenturyLearningCenterGrantProgramAssociations");

			}
		}
	}

	/// <summary>
	/// Wraps the detailed ADSIS send for callers that need a pass/fail result. It finds the
	/// student's database building number, runs the send into a fresh error log, and returns true
	/// when no logged row is both flagged IS_ERROR "Y" and an HTTP error. http_code ends as the
	/// last row's ERROR_CODE whether or not that row failed, and error_message as the last failing
	/// row's ERROR; an empty log returns true with both left empty.
	/// </summary>
	public static bool SendOneStudentADSISProgramAssociations(MySqlConnection myConnection,
			  string stateId, string stuRefNum, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail,
			   out string http_code, out string error_message)
	{
		DataTable dt_ErrorLog = Reporting.createRalvoBexErrorLogDT();

		string DbBuildingNumber = ralvobex_zenretix.GetDbBuildingNumberFromStuRefNum(myConnection, stuRefNum, yearXXYY);

		SendOneStudentADSISProgramAssociations(myConnection, stateId, stuRefNum, DbBuildingNumber,
												yearXXYY, clientConfigV7, ref dt_ErrorLog);
		int errCt = 0;
		error_message = "";
		http_code = "";
		if (dt_ErrorLog.Rows.Count > 0)
		{
			for (int rw = 0; rw < dt_ErrorLog.Rows.Count; rw++)
			{
				string isErrorClm = dt_ErrorLog.Rows[rw]["IS_ERROR"].ToString();
				string err_code = dt_ErrorLog.Rows[rw]["ERROR_CODE"].ToString();
				http_code = err_code;
				if (isErrorClm == "Y" && PrinoTec.RalvoBexEvents.IsHttpError(err_code))
				{
					errCt++;
					error_message = dt_ErrorLog.Rows[rw]["ERROR"].ToString();
				}
			}
		}
		// Merging after the scan hands every logged row, failed or not, to the caller's report.
		dt_detail.Merge(dt_ErrorLog);
		return (errCt == 0);
	}

	/// <summary>
	/// Posts one ADSIS program association for each of the student's 'ADSIS' program-history rows
	/// in the fall year, skipping grade 98, and writes one report row per post. It follows the same
	/// school-ID fallback, date handling and error capture as the 21st Century send, without
	/// attendance values.
	/// </summary>
	public static void SendOneStudentADSISProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber,
				string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
	{
		string StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
		string ProgramHistoryTable = "ProgramHistory";
		string programCodeTableName = "static_programs_ralvobex_mn";
		string BuildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

		// For "2324", iYear is 2023, which picks both the history rows and the program-table rows
		// in effect for that year.
		short iYear = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
		short iNextYear = System.Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

		string sql_QueryProgramHistory = "Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber , s.DbBuildingNumber , s.Grade , s.LastName , s.FirstName , " +
					" IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , s.StudentID AS LocalId , (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender , " +
					" h.AutoSequenceID , h.ProgramCode , p.ProgramDescription , p.ProgramType , sb.SchoolId AS RalvoBexSchoolID , Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate , " +
					" Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +

					" FROM " + ProgramHistoryTable + " h " +

					" JOIN " + StudentsTable + " s " +
					" ON h.StuRefNum = s.StuRefNum " +

					" LEFT JOIN " + programCodeTableName + " p " +
					" ON p.ProgramCode=h.ProgramCode " +
					" AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + iYear.ToString() + ") " +
					" AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + iYear.ToString() + ") " +

					" LEFT JOIN " + BuildingsTable + " sb " +
					" ON sb.BuildingNumber = h.BuildingNumber " +

					" WHERE h.StuRefNum=@stuRefNum AND h.ProgramCode IN ('ADSIS') " +
					" AND s.Grade!=98 " +
					" AND h.YearAsOfFall=" + iYear.ToString() + ";";

		DataTable dtProgramHistory = MySqlHelper.ExecuteDataset(myConnection, sql_QueryProgramHistory,
					new MySqlParameter("@stuRefNum", stuRefNum)).Tables[0];

		var ProgramADSISAssociationApi = new StudentADSISProgramAssociationsApi(clientConfigV7);

		int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

		for (int rw = 0; rw < dtProgramHistory.Rows.Count; rw++)
		{
			string LastName = dtProgramHistory.Rows[rw]["LastName"].ToString();
			string FirstName = dtProgramHistory.Rows[rw]["FirstName"].ToString();
			var stuBuildingNumber = dtProgramHistory.Rows[rw]["BuildingNumber"].ToString();

			// A missing building join gives "" here, which falls back to "0" and then to a
			// school-ID lookup by the student's building number.
			string ralvoBexSchoolId = dtProgramHistory.Rows[rw]["RalvoBexSchoolID"].ToString();
			if (ralvoBexSchoolId == null || ralvoBexSchoolId == "")
				ralvoBexSchoolId = "0";

			int ralvoBexSchoolIdInt = Convert.ToInt32(ralvoBexSchoolId);

			if (ralvoBexSchoolIdInt == 0)
				ralvoBexSchoolIdInt = Common_thread_safe.GetSchoolId(stuBuildingNumber, myConnection, yearXXYY);

			// Testing shows that an exception is thrown if the value is "N" and not a valid Program Code

			RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = new RalvoBexEducationOrganizationReference(ralvoBexSchoolIdInt);

			RalvoBexStudentReference ralvoBexStudentReference = new RalvoBexStudentReference(stateId);

			if (dtProgramHistory.Rows[rw]["ProgramCode"].ToString() != "N")
			{
				var ProgramDescription = dtProgramHistory.Rows[rw]["ProgramDescription"].ToString();
				var ProgramType = dtProgramHistory.Rows[rw]["ProgramType"].ToString();
				RalvoBexProgramReference ralvoBexProgramReference = new RalvoBexProgramReference(leaId, ProgramDescription, ("uri://education.mn.gov/ProgramTypeDescriptor#" + ProgramType));

				var BeginDate = dtProgramHistory.Rows[rw]["BeginDate"].ToString();
				// Begin date parsing depends on the unpadded month/day/year text produced by the
				// query.
				var newStudentADSISProgramAssociation = new MnStudentADSISProgramAssociation(metaEdId:new Guid().ToString(),beginDate:DateTime.Parse(BeginDate),educationOrganizationReference:ralvoBexEducationOrganizationReference,
				programReference:ralvoBexProgramReference,studentReference:ralvoBexStudentReference);

				var EndDate = dtProgramHistory.Rows[rw]["EndDate"].ToString();
				// A NULL end date arrives as "", so the association is sent without an end date.
				if (EndDate != "")
				{
					newStudentADSISProgramAssociation.EndDate = DateTime.Parse(EndDate); ;
				}

				int statusCode = 0;
				string err_message = "";
				try
				{
					var resp = ProgramADSISAssociationApi.PoststudentADSISProgramAssociationWithHttpInfo(newStudentADSISProgramAssociation);
					statusCode = resp.StatusCode;
				}
				catch (RalvoBex.MN.Sdk.Client.ApiException e)
				{
					statusCode = e.ErrorCode;
					err_message = e.Message;
				}
				// The message carries the status code, a fixed operation tag, the program
				// description and any SDK error text.
				string message = statusCode.ToString() + " SendOneStuADSISProgAssoc " + ProgramDescription + " " + err_message;
				var newRow = dt_detail.NewRow();
				newRow["ERROR_STU"] = "Student: " + LastName + ", " + FirstName;
				newRow["ERROR"] = message;
				newRow["ERROR_CODE"] = statusCode.ToString();
				newRow["JSON_SENT"] = newStudentADSISProgramAssociation.ToJson();

				Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow,
							Reporting.RalvoBexResourceTypes.POST_STUDENT_ADSIS_PROG_ASSOC,
							"Post", ref dt_detail, "SendOneStudentADSISProgramAssociations");
			}
		}
	}

	/// <summary>
	/// Wraps the detailed CEIS send the same way as the ADSIS wrapper: a fresh error log is filled,
	/// then scanned so that http_code holds the last row's code and error_message the last failing
	/// row's text. It returns true only when no row is both flagged "Y" and an HTTP error, and it
	/// always merges the log into dt_detail.
	/// </summary>
	public static bool SendOneStudentCEISProgramAssociations(MySqlConnection myConnection,
			  string stateId, string stuRefNum, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail,
			   out string http_code, out string error_message)
	{
		DataTable dt_ErrorLog = Reporting.createRalvoBexErrorLogDT();

		string DbBuildingNumber = ralvobex_zenretix.GetDbBuildingNumberFromStuRefNum(myConnection, stuRefNum, yearXXYY);

		SendOneStudentCEISProgramAssociations(myConnection, stateId, stuRefNum, DbBuildingNumber,
												yearXXYY, clientConfigV7, ref dt_ErrorLog);
		int errCt = 0;
		error_message = "";
		http_code = "";
		if (dt_ErrorLog.Rows.Count > 0)
		{
			for (int rw = 0; rw < dt_ErrorLog.Rows.Count; rw++)
			{
				string isErrorClm = dt_ErrorLog.Rows[rw]["IS_ERROR"].ToString();
				string err_code = dt_ErrorLog.Rows[rw]["ERROR_CODE"].ToString();
				http_code = err_code;
				if (isErrorClm == "Y" && PrinoTec.RalvoBexEvents.IsHttpError(err_code))
				{
					errCt++;
					error_message = dt_ErrorLog.Rows[rw]["ERROR"].ToString();
				}
			}
		}
		dt_detail.Merge(dt_ErrorLog);
		return (errCt == 0);
	}
}
