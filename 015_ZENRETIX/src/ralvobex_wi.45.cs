/*
 * Builds reporting data for a Ralvobex-style API from MySQL school tables and sends or evaluates
 * it. SendStaffSectionAssociations assembles one large UNION query of course sections with their
 * teachers, rooms and terms for a building and year, and hands the rows to the inherited
 * SendStaffSectionAssociation_base. SendStudent_base turns student rows into RalvoBexStudent
 * objects, posts each one through StudentsApi, and writes every error or response as a row in the
 * shared dt_detail report table. StudentIsIdeaEligibleOnRemovalDate_FromSpecialEdHistory builds a
 * day-by-day calendar, marks the days covered by the student's SSEPA special-ed history, and
 * checks the removal date against it. The inherited static progressmsg field is updated as each
 * stage starts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web;
using MySql.Data.MySqlClient;
using GalmeNia;
using System.Net;
using HtmlAgilityPack;
using System.Net.Sockets;
using ZENRETIXTables;
using ZENRETIXRalvoBex;
using ZENRETIXTasks;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Client;
using SolviVex;

/// <summary>
/// Static members only; this class adds state-specific senders and checks to the ralvobex_zenretix
/// base, whose descriptor lookup and section sender it calls.
/// </summary>
public class ralvobex_wi : ralvobex_zenretix
{

	///STAFFSECTIONASSOCIATIONS///

	public static void SendStaffSectionAssociations(MySqlConnection myConnection, int bldgNum, int dbBldgNum, ref DataTable dt_AllDescriptors, List<RalvoBexStaff> lst_allStaff, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string course_num = "")
	{

		var s = new Stopwatch();
		// The fall year comes from the first two digits of yearXXYY, so "2324" gives "20" + "23" =
		// 2023; a value shorter than two digits or non-numeric makes Convert.ToInt16 throw.
		short fullYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

		// Year-scoped tables are shared across buildings, while courses, sections and rooms are
		// also scoped by dbBldgNum; bldgNum is only used later to filter students by their
		// BuildingNumber.
		string str_sqlStudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
		string str_sqlScheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
		string str_sqlCoursesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
		string str_sqlSectionsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
		string str_sqlTeachersTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
		string str_sqlRoomsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, dbBldgNum);
		// These lookup tables are used by their fixed names, with no year or building suffix.
		string str_sqlGradingTermCrosswalk = "static_GradingTermCrosswalk";
		string str_sqlStaticTermsTable = "Static_Terms";
		string str_sqlStaticRalvoBexCourseCodesCrosswalkTable = "static_RalvobexToCwcsCourseCodeCrosswalk";
		string str_sqlCommonGradingSchemesDetailTable = "static_GradingSchemesDetail";
		string str_sqlBldgsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
		string str_sqlCommonGradingSchemesTable = "static_gradingschemes";

		string courseCondition = "";

		// An empty course_num leaves courseCondition empty, so every course is included; a null
		// course_num would throw on Trim.
		if (!String.IsNullOrEmpty(course_num.Trim()))
		{
			// The value is escaped because it is concatenated straight into SQL; from fall 2021 on
			// the filter matches UserCourseID.
			courseCondition = " AND c.UserCourseID = '" + MySqlHelper.EscapeString(course_num) + "' ";
			if (fullYear < 2021)
			{
                // Before fall 2021 the same value is matched against CourseNum instead, e.g.
                // yearXXYY "2021" gives 2020 and takes this branch.
                courseCondition = " AND c.CourseNum = '" + MySqlHelper.EscapeString(course_num) + "' ";
            }
		}

		// Every grading scheme detail row is passed through unchanged to the base sender.
		DataTable dt_gsdf = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + str_sqlCommonGradingSchemesDetailTable, myConnection);
		DataTable dt_allTerms = ScheduleUtils_thread_safe.GetAllScheduledTermDetails(myConnection, yearXXYY);
		// Finds each distinct scheme and section term pair for courses whose scheme detail has
		// IsInvertedScheme = 1 and whose scheme term type matches the course term type; each pair
		// later adds extra UNION blocks. The course filter applies here too, so a single-course
		// run only expands that course.
		DataTable dt_multiyeargrades = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.GradingSchemeID, cs.TermCode, gs.TermType, gs.IsYearSem1Gr, gs.YearSem1GrDesc, gs.IsTermGrade, gs.TermGradeDesc, gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, gs.Divisor FROM " + str_sqlCoursesTable + " c  JOIN " + str_sqlCommonGradingSchemesDetailTable + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID JOIN " + str_sqlSectionsTable + " cs ON cs.CourseNum = c.CourseNum JOIN " + str_sqlCommonGradingSchemesTable + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType  WHERE sgsd.IsInvertedScheme = 1 " + courseCondition + ";", myConnection);

		// Base block: LEFT JOINs keep a section when a teacher, room, term name or course-code
		// crosswalk row is missing, while the inner joins drop it when the student, building, term
		// crosswalk or scheme detail has no match. Only state-reporting students in bldgNum,
		// nonzero course codes, term codes 1 through 17, periods other than 255, non-inverted
		// schemes and non-Final scheme rows qualify. SchoolId falls back to 0 and dbBldgNum is
		// emitted as a constant column.
		string query = "SELECT DISTINCT c.CourseNum, c.UserCourseID , c.CourseName , c.CourseTermType , c.RalvoBexCourseCode AS StateCourseCode , c.GradingSchemeID AS GradingScheme , cs.SectionID , cs.TermCode , tc.TermCodeDescShort , tc.TermCodeDescShort AS TermName , tcc.RalvoBexTermDescriptorName_Alt, tcc.ColumnNameShort , cs.Period , tch1.TeacherNumber AS Teacher1, tch2.TeacherNumber AS Teacher2, tch3.TeacherNumber AS Teacher3, tch4.TeacherNumber AS Teacher4, cs.AdditionalTeacherRole1 , cs.AdditionalTeacherRole2 , cs.AdditionalTeacherRole3 , cs.Room, cs.PrimaryTeacherClassroomPosition AS Teacher1ClassroomPosition , cs.AdditionalTeacherClassroomPosition1 AS Teacher2ClassroomPosition , cs.AdditionalTeacherClassroomPosition2 AS Teacher3ClassroomPosition , cs.AdditionalTeacherClassroomPosition3 AS Teacher4ClassroomPosition , tch1.WISEid AS Teacher1StateID, tch2.WISEid AS Teacher2StateID, tch3.WISEid AS Teacher3StateID, tch4.WISEid AS Teacher4StateID, tch1.Teacher AS Teacher1DisplayName , tch2.Teacher AS Teacher2DisplayName , tch3.Teacher AS Teacher3DisplayName , tch4.Teacher AS Teacher4DisplayName , rm.room AS Classroom , ecc.Comment AS CourseCodeStatus , IFNULL(sb.SchoolId, 0) AS SchoolId , s.BuildingNumber , "+ dbBldgNum + " AS dbBldgNum  FROM " + str_sqlScheduleGradesTable + " sg  JOIN " + str_sqlStudentsTable + " s ON s.StuRefNum = sg.StuRefNum  JOIN " + str_sqlSectionsTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID  JOIN " + str_sqlCoursesTable + " c ON cs.CourseNum = c.CourseNum  JOIN " + str_sqlGradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode JOIN " + str_sqlCommonGradingSchemesDetailTable + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID  JOIN " + str_sqlBldgsTable + " sb  ON sb.BuildingNumber= s.BuildingNumber  LEFT JOIN " + str_sqlRoomsTable + " rm ON cs.Room = rm.RoomNumber  LEFT JOIN " + str_sqlTeachersTable + " tch1 ON cs.Teacher = tch1.TeacherNumber  LEFT JOIN " + str_sqlTeachersTable + " tch2 ON cs.AdditionalTeacher1 = tch2.TeacherNumber  LEFT JOIN " + str_sqlTeachersTable + " tch3 ON cs.AdditionalTeacher2 = tch3.TeacherNumber  LEFT JOIN " + str_sqlTeachersTable + " tch4 ON cs.AdditionalTeacher3 = tch4.TeacherNumber  LEFT JOIN " + str_sqlStaticTermsTable + " tc ON tc.TermCode = cs.TermCode  LEFT JOIN " + str_sqlStaticRalvoBexCourseCodesCrosswalkTable + " ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = " + fullYear +  " WHERE cs.TermCode IS NOT NULL AND cs.TermCode <> 0  AND cs.Period IS NOT NULL AND cs.Period <> 255  AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17)  AND c.RalvoBexCourseCode != 0  AND s.IsIncludeInStateReporting = 1  AND s.BuildingNumber = " + bldgNum + " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0  AND ( sgsd.Year is NULL OR sgsd.Year <> 'Final') " + courseCondition;

		// Collects the UNION blocks for inverted schemes; it stays empty when no such pairs were
		// found.
		string cc = "";

		foreach (DataRow dr_term in dt_multiyeargrades.Rows)
		{
			int nbrOfTermsInGrade = 0;
			int gradeColCnt = 0;
			int gradingSchemeId = Convert.ToInt32(dr_term["GradingSchemeID"]);
			int termCode = Convert.ToInt32(dr_term["TermCode"]);
			int startTermCode = 0;
			// Only schemes 4, 8, 13, 15, 19 and 25 expand; any other id skips the row through
			// continue. gradeColCnt marks the last position of a window of nbrOfTermsInGrade
			// positions, and startTermCode is the term code reported for position 1. For scheme 8
			// with TermCode 3, gradeColCnt = (3 - 2) * 3 + 3 = 6.
			switch (gradingSchemeId)
			{
				case 4:
					nbrOfTermsInGrade = 2;
					gradeColCnt = (termCode - 2) * (nbrOfTermsInGrade) + nbrOfTermsInGrade;
					startTermCode = 4;
					break;
				case 8:
					nbrOfTermsInGrade = 3;
					gradeColCnt = (termCode - 2) * (nbrOfTermsInGrade) + nbrOfTermsInGrade;
					startTermCode = 11;
					break;
				case 13:
					nbrOfTermsInGrade = 2;
					gradeColCnt = (termCode - 2) * (nbrOfTermsInGrade) + nbrOfTermsInGrade;
					startTermCode = 4;
					break;
				case 15:
					nbrOfTermsInGrade = 3;
					gradeColCnt = (termCode - 2) * (nbrOfTermsInGrade) + nbrOfTermsInGrade;
					startTermCode = 11;
					break;
				case 19:
					nbrOfTermsInGrade = 2;
					// Schemes 19 and 25 offset from 8 instead of 2, so TermCode 9 gives (9 - 8) *
					// 2 + 2 = 4.
					gradeColCnt = (termCode - 8) * (nbrOfTermsInGrade) + nbrOfTermsInGrade;
					startTermCode = 11;
					break;
				case 25:
					nbrOfTermsInGrade = 2;
					gradeColCnt = (termCode - 8) * (nbrOfTermsInGrade) + nbrOfTermsInGrade;
					startTermCode = 11;
					break;
				default:
					continue;
			}

			// The loop runs exactly nbrOfTermsInGrade times, from gradeColCnt - nbrOfTermsInGrade
			// + 1 to gradeColCnt. Scheme 8 with TermCode 3 gives j = 4, 5, 6 and term codes 11 +
			// 3, 11 + 4, 11 + 5 = 14, 15, 16; scheme 4 with TermCode 2 gives j = 1, 2 and term
			// codes 4, 5.
			for (int j = 1 + (gradeColCnt - nbrOfTermsInGrade); j <= gradeColCnt; j++)
			{
				int currentTermCode = startTermCode + (j - 1);
				string condition = " UNION ";

				// Same columns in the same order as the base block, but TermCode is the literal
				// currentTermCode, and the term crosswalk and term names are joined on that
				// literal. Rows are limited to the one grading scheme and the original section
				// TermCode, so each section is reported once per derived term.
				condition += "SELECT DISTINCT c.CourseNum, c.UserCourseID , c.CourseName , c.CourseTermType , c.RalvoBexCourseCode AS StateCourseCode , c.GradingSchemeID AS GradingScheme , cs.SectionID , " + currentTermCode + " as TermCode , tc.TermCodeDescShort , tc.TermCodeDescShort AS TermName , tcc.RalvoBexTermDescriptorName_Alt, tcc.ColumnNameShort , cs.Period , tch1.TeacherNumber AS Teacher1, tch2.TeacherNumber AS Teacher2, tch3.TeacherNumber AS Teacher3, tch4.TeacherNumber AS Teacher4, cs.AdditionalTeacherRole1 , cs.AdditionalTeacherRole2 , cs.AdditionalTeacherRole3 , cs.Room, cs.PrimaryTeacherClassroomPosition AS Teacher1ClassroomPosition , cs.AdditionalTeacherClassroomPosition1 AS Teacher2ClassroomPosition , cs.AdditionalTeacherClassroomPosition2 AS Teacher3ClassroomPosition , cs.AdditionalTeacherClassroomPosition3 AS Teacher4ClassroomPosition , tch1.WISEid AS Teacher1StateID, tch2.WISEid AS Teacher2StateID, tch3.WISEid AS Teacher3StateID, tch4.WISEid AS Teacher4StateID, tch1.Teacher AS Teacher1DisplayName , tch2.Teacher AS Teacher2DisplayName , tch3.Teacher AS Teacher3DisplayName , tch4.Teacher AS Teacher4DisplayName , rm.room AS Classroom , ecc.Comment AS CourseCodeStatus , IFNULL(sb.SchoolId, 0) AS SchoolId , s.BuildingNumber , "+ dbBldgNum + " AS dbBldgNum  FROM " + str_sqlScheduleGradesTable + " sg  JOIN " + str_sqlStudentsTable + " s ON s.StuRefNum = sg.StuRefNum  JOIN " + str_sqlSectionsTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID  JOIN " + str_sqlCoursesTable + " c ON cs.CourseNum = c.CourseNum  JOIN " + str_sqlGradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = " + currentTermCode + "  JOIN " + str_sqlCommonGradingSchemesDetailTable + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID  JOIN " + str_sqlBldgsTable + " sb  ON sb.BuildingNumber= s.BuildingNumber  LEFT JOIN " + str_sqlRoomsTable + " rm ON cs.Room = rm.RoomNumber  LEFT JOIN " + str_sqlTeachersTable + " tch1 ON cs.Teacher = tch1.TeacherNumber  LEFT JOIN " + str_sqlTeachersTable + " tch2 ON cs.AdditionalTeacher1 = tch2.TeacherNumber  LEFT JOIN " + str_sqlTeachersTable + " tch3 ON cs.AdditionalTeacher2 = tch3.TeacherNumber  LEFT JOIN " + str_sqlTeachersTable + " tch4 ON cs.AdditionalTeacher3 = tch4.TeacherNumber  LEFT JOIN " + str_sqlStaticTermsTable + " tc ON tc.TermCode = " + currentTermCode + "  LEFT JOIN " + str_sqlStaticRalvoBexCourseCodesCrosswalkTable + " ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = " + fullYear +  " WHERE cs.TermCode IS NOT NULL AND cs.TermCode <> 0  AND cs.Period IS NOT NULL AND cs.Period <> 255  AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17)  AND c.RalvoBexCourseCode != 0  AND s.IsIncludeInStateReporting = 1  AND s.BuildingNumber = " + bldgNum + " AND c.GradingSchemeID = " + gradingSchemeId + " AND cs.TermCode = " + termCode + " " + courseCondition;							
				// UNION rather than UNION ALL, so identical rows produced by different blocks
				// appear only once in the result.
				cc += condition;
			}
		}

		if (cc.Length > 0)
		{
			query += cc;
		}
		// Final-grade block: sections in term codes 3 or 10 whose scheme detail Year is 'Final'
		// are reported as TermCode 1, with the crosswalk and term names joined on 1. It covers
		// exactly the rows the base block excludes by Year <> 'Final'.
		query = query + " UNION SELECT DISTINCT c.CourseNum, c.UserCourseID , c.CourseName , c.CourseTermType , c.RalvoBexCourseCode AS StateCourseCode , c.GradingSchemeID AS GradingScheme , cs.SectionID , 1 as TermCode , tc.TermCodeDescShort , tc.TermCodeDescShort AS TermName , tcc.RalvoBexTermDescriptorName_Alt, tcc.ColumnNameShort , cs.Period , tch1.TeacherNumber AS Teacher1, tch2.TeacherNumber AS Teacher2, tch3.TeacherNumber AS Teacher3, tch4.TeacherNumber AS Teacher4, cs.AdditionalTeacherRole1 , cs.AdditionalTeacherRole2 , cs.AdditionalTeacherRole3 , cs.Room, cs.PrimaryTeacherClassroomPosition AS Teacher1ClassroomPosition , cs.AdditionalTeacherClassroomPosition1 AS Teacher2ClassroomPosition , cs.AdditionalTeacherClassroomPosition2 AS Teacher3ClassroomPosition , cs.AdditionalTeacherClassroomPosition3 AS Teacher4ClassroomPosition , tch1.WISEid AS Teacher1StateID, tch2.WISEid AS Teacher2StateID, tch3.WISEid AS Teacher3StateID, tch4.WISEid AS Teacher4StateID, tch1.Teacher AS Teacher1DisplayName , tch2.Teacher AS Teacher2DisplayName , tch3.Teacher AS Teacher3DisplayName , tch4.Teacher AS Teacher4DisplayName , rm.room AS Classroom , ecc.Comment AS CourseCodeStatus , IFNULL(sb.SchoolId, 0) AS SchoolId , s.BuildingNumber , " + dbBldgNum + " AS dbBldgNum  FROM " + str_sqlScheduleGradesTable + " sg  JOIN " + str_sqlStudentsTable + " s ON s.StuRefNum = sg.StuRefNum  JOIN " + str_sqlSectionsTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID  JOIN " + str_sqlCoursesTable + " c ON cs.CourseNum = c.CourseNum  JOIN " + str_sqlGradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = 1  JOIN " + str_sqlCommonGradingSchemesDetailTable + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID  JOIN " + str_sqlBldgsTable + " sb  ON sb.BuildingNumber= s.BuildingNumber  LEFT JOIN " + str_sqlRoomsTable + " rm ON cs.Room = rm.RoomNumber  LEFT JOIN " + str_sqlTeachersTable + " tch1 ON cs.Teacher = tch1.TeacherNumber  LEFT JOIN " + str_sqlTeachersTable + " tch2 ON cs.AdditionalTeacher1 = tch2.TeacherNumber  LEFT JOIN " + str_sqlTeachersTable + " tch3 ON cs.AdditionalTeacher2 = tch3.TeacherNumber  LEFT JOIN " + str_sqlTeachersTable + " tch4 ON cs.AdditionalTeacher3 = tch4.TeacherNumber  LEFT JOIN " + str_sqlStaticTermsTable + " tc ON tc.TermCode = 1  LEFT JOIN " + str_sqlStaticRalvoBexCourseCodesCrosswalkTable + " ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = " + fullYear +  " WHERE cs.TermCode IS NOT NULL AND cs.TermCode <> 0  AND cs.Period IS NOT NULL AND cs.Period <> 255  AND cs.TermCode IN (3,10)  AND c.RalvoBexCourseCode != 0  AND s.IsIncludeInStateReporting = 1  AND s.BuildingNumber = " + bldgNum + " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0  AND sgsd.Year = 'Final' " + courseCondition;


		// All blocks are combined by column position, so any column added to one block must be
		// added at the same place in all three.
		DataTable dt_sql = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
		// Staff, scheme details, descriptors, terms and the report table are passed on, the last
		// three by reference.
		SendStaffSectionAssociation_base(dt_sql, lst_allStaff, dt_gsdf, ref dt_AllDescriptors, ref dt_allTerms, yearXXYY, clientConfigV7, ref dt_detail);
	}

	/// <summary>
	/// Maps each student row to a RalvoBexStudent, logs rows that fail validation, then sends the
	/// valid ones and logs one report row per request. The input table must provide StateId,
	/// DateOfBirth, legal and preferred name parts, ImmigrantDate, IsMultipleBirth, Visa,
	/// BirthCity, BirthState, BirthCountry and StuRefNum.
	/// </summary>
	public static void SendStudent_base(DataTable dt_students, ref DataTable dt_AllDescriptors, string yearXXYY, string profile, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
	{
		// Started once for the whole call; its elapsed milliseconds go into the debug lines and
		// each API report row.
		var watch = System.Diagnostics.Stopwatch.StartNew();

		// Reused for each response; they receive header values that are copied into the report
		// row.
		string timeSpentActual="";
		string retriesInvoked="";
		string HttpStatusCode="";
		List<RalvoBexStudent> lst_studentInsert = new List<RalvoBexStudent>();
		List<RalvoBexStudent> lst_studentUpdate = new List<RalvoBexStudent>();

		progressmsg = "Mapping Student Data to Ralvobex API";

		for (int i = 0; i < dt_students.Rows.Count; i++)
		{
			DataRow dr_stu = dt_students.Rows[i];

			// A row without a StateId is reported as "No State ID" and is not sent.
			if (dr_stu["StateId"].ToString() != "")
			{
				// The cast requires a DateTime in the column; DateTime.MinValue is treated as a
				// missing birth date and reported instead of sent.
				if ((DateTime)dr_stu["DateOfBirth"] != DateTime.MinValue)
				{
					string lastName = "";
					string firstName = "";
					string middleName = "";
					string suffixName = "";

					// Legal names are used only when both the legal first and last names are
					// present; otherwise all four parts come from the regular name columns, so the
					// two sets are never mixed.
					if (dr_stu["LegalLastName"].ToString() != "" && dr_stu["LegalFirstName"].ToString() != "")
					{
						firstName = dr_stu["LegalFirstName"].ToString();
						lastName = dr_stu["LegalLastName"].ToString();
						middleName = dr_stu["LegalMiddleName"].ToString();
						suffixName = dr_stu["LegalSuffixName"].ToString();
					}
					else
					{
						firstName = dr_stu["FirstName"].ToString();
						lastName = dr_stu["LastName"].ToString();
						middleName = dr_stu["MiddleName"].ToString();
						suffixName = dr_stu["SuffixName"].ToString();
					}

					// Empty optional name parts become null so they are left unset rather than
					// sent as empty strings.
					if (middleName == "") { middleName = null; }
					if (suffixName == "") { suffixName = null; }

					RalvoBexStudent ralvobexStu;
					// StateId, birth date and the chosen name parts are passed positionally; every
					// other constructor argument is null and some are filled in below.
					ralvobexStu = new RalvoBexStudent(new Guid().ToString(), dr_stu["StateId"].ToString(), null, null, null, Convert.ToDateTime(dr_stu["DateOfBirth"]), null, null, null, null, null, firstName, suffixName, null, lastName, null, middleName, null, null, null, null, null, null, null, null, null);

					//Immigrant Date
					ralvobexStu.DateEnteredUS = dr_stu["ImmigrantDate"] != null ? Convert.ToDateTime(dr_stu["ImmigrantDate"]) : (DateTime?)null;

					//Multiple Birth Status
					ralvobexStu.MultipleBirthStatus = Convert.ToBoolean(dr_stu["IsMultipleBirth"]);

					//** Public **
					if (profile == "Public")
					{
						//Student Visa
						List<RalvoBexStudentVisa> ralvoBexStudent_Visa = new List<RalvoBexStudentVisa>();
						// Visas are set only for the "Public" profile and only when a Visa code
						// exists; otherwise Visas keeps whatever the constructor left.
						if(!string.IsNullOrEmpty(dr_stu["Visa"].ToString()))
						{
							// The raw code is resolved through the inherited descriptor lookup
							// using today's date, with the descriptor table and report table
							// passed by reference.
							var visa = new RalvoBexStudentVisa(ralvobex_zenretix.GetDescriptorURLandValue("VisaDescriptor", dr_stu["Visa"].ToString(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""));

							ralvoBexStudent_Visa.Add(visa);

							ralvobexStu.Visas = ralvoBexStudent_Visa;
						}
					}

					// BirthCity is always set, trimmed, even when it is empty.
					ralvobexStu.BirthCity = dr_stu["BirthCity"].ToString().Trim();

					// The birth state descriptor is set only when the code passes the US-state
					// check; otherwise it stays unset.
					if (GalmeNia.Common_thread_safe.IsStateCode_A_US_State(dr_stu["BirthState"].ToString())) //Added If for Required Field
						ralvobexStu.BirthStateAbbreviationDescriptor = ralvobex_zenretix.GetDescriptorURLandValue("StateAbbreviationDescriptor", dr_stu["BirthState"].ToString(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");

					// The birth country descriptor is looked up only when a country is present,
					// and its value is trimmed first.
					if (!string.IsNullOrEmpty(dr_stu["BirthCountry"].ToString()))//Not Required optional field; Added If to stop data from being 'required'
						ralvobexStu.BirthCountryDescriptor = ralvobex_zenretix.GetDescriptorURLandValue("CountryDescriptor", dr_stu["BirthCountry"].ToString().Trim(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");

					// Only rows with a StateId and a birth date reach the insert list.
					lst_studentInsert.Add(ralvobexStu);
				}
				else
				{
					DataRow dr = dt_detail.NewRow();
					// The error row names the student, StateId and StuRefNum so the failed row can
					// be found.
					dr["ERROR_STU"] = "Student: " + dr_stu["LastName"].ToString() + ", " + dr_stu["FirstName"].ToString() + "; StateID: " + dr_stu["StateId"] +"; StuRefNum(s):" + String.Join(",", dr_stu["StuRefNum"].ToString());
					dr["ERROR"] = "No Birth Date / Invalid Birth Date";

					// Counted in the report under the Students resource with the "Send" action.
					IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Students, "Send", ref dt_detail);
				}
			}
			else
			{
				DataRow dr = dt_detail.NewRow();
				dr["ERROR_STU"] = "Student: " + dr_stu["LastName"].ToString() + ", " + dr_stu["FirstName"].ToString() + "; StuRefNum(s):" + String.Join(",", dr_stu["StuRefNum"].ToString());
				dr["ERROR"] = "No State ID";

				IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Students, "Send", ref dt_detail);
			}
			// A debug line is written for every input row, valid or not, with the elapsed
			// milliseconds.
			IxteZa.Reporting.addDebugLineToDetail("StuRefNum(s):" + String.Join(", ", dr_stu["StuRefNum"].ToString()) +"; State ID: " + dr_stu["StateId"], "SendOneStudent Completed", IxteZa.Reporting.RalvoBexResourceTypes.General, "None", ref dt_detail, watch.ElapsedMilliseconds);
			watch.Stop();
		}

		// One API client built from clientConfigV7 serves every POST and PUT below.
		var studentsApi = new StudentsApi(clientConfigV7);

		progressmsg = "Sending New Student records to YY's Ralvobex API";

		// Each queued student is posted once; an ApiException is caught and recorded, so one
		// failure does not stop the rest, while other exception types leave the method.
		foreach (RalvoBexStudent es in lst_studentInsert)
		{
			int riStatusCodePost = 0;
			string riStatusMsgPost = "";
			Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
			try
			{
				var result = studentsApi.PostStudentWithHttpInfo(es);
				riStatusCodePost = result.StatusCode;
				// Response headers are kept only to read the timing and retry fields below.
				responseHeaders = (Dictionary<string, string>)result.Headers;
			}
			catch (DormeRel.Sdk.Client.ApiException ex)
			{
				// On an API error the status code and message come from the exception and the
				// headers stay empty.
				riStatusCodePost = ex.ErrorCode;
				riStatusMsgPost = ex.Message;
			}

			// One report row per request, success or failure, holding the status, the message and
			// the JSON that was sent.
			DataRow dr = dt_detail.NewRow();
			dr["ERROR_STU"] = "Student: " + es.LastSurname + ", " + es.FirstName;
			dr["ERROR"] = riStatusCodePost + " " + riStatusMsgPost;
			dr["ERROR_CODE"] = riStatusCodePost.ToString();
			dr["JSON_SENT"] = es.ToJson();
			// TryGetValue overwrites each variable, setting it to null when the header is absent,
			// so nothing carries over from the previous student.
			timeSpentActual = ""; retriesInvoked = ""; HttpStatusCode = "";
			responseHeaders?.TryGetValue("ElapsedMilliseconds", out timeSpentActual);
			responseHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
			responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCode);
			dr["API_RunDuration"] = timeSpentActual;
			// This is time since the method started, not the duration of this one request.
			dr["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
			dr["RetriesInvoked"] = retriesInvoked;
			dr["HttpStatusCodes"] = HttpStatusCode;

			// Counted under the "Post" action.
			IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Students, "Post", ref dt_detail);
		}

		progressmsg = "Updating Existing Student records to YY's Ralvobex API";

		// Mirrors the POST loop but sends a PUT addressed by the student's Id.
		foreach (RalvoBexStudent es in lst_studentUpdate)
		{
			int riStatusCodePut = 0;
			string riStatusMsgPut = "";
			Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
			try
			{
				var result = studentsApi.PutStudentWithHttpInfo(es.Id, es);
				riStatusCodePut = result.StatusCode;
				responseHeaders = (Dictionary<string, string>)result.Headers;
			}
			catch (DormeRel.Sdk.Client.ApiException ex)
			{
				riStatusCodePut = ex.ErrorCode;
				riStatusMsgPut = ex.Message;
			}

			DataRow dr = dt_detail.NewRow();
			dr["ERROR_STU"] = "Student: " + es.LastSurname + ", " + es.FirstName;
			dr["ERROR"] = riStatusCodePut + " " + riStatusMsgPut;
			dr["ERROR_CODE"] = riStatusCodePut.ToString();
			dr["JSON_SENT"] = es.ToJson();
			timeSpentActual = ""; retriesInvoked = ""; HttpStatusCode = "";
			responseHeaders?.TryGetValue("ElapsedMilliseconds", out timeSpentActual);
			responseHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
			responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCode);
			dr["API_RunDuration"] = timeSpentActual;
			dr["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
			dr["RetriesInvoked"] = retriesInvoked;
			dr["HttpStatusCodes"] = HttpStatusCode;

			// Counted under the "Put" action.
			IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Students, "Put", ref dt_detail);
		}
		
		progressmsg = "Done Proccesing Student records";
	}

	/// <summary>
	/// Returns true only when removal_date falls on a calendar day covered by one of the student's
	/// SSEPA history ranges. It returns false when the year has no days, the grade's last day
	/// cannot be resolved, removal_date is empty, or the date lies outside the calendar built here.
	/// </summary>
	public static Boolean StudentIsIdeaEligibleOnRemovalDate_FromSpecialEdHistory(MySqlConnection myConnection, string yearXXYY, string StuRefNum, int db_bldgNum, string incident_date, string removal_date, string gradeName)
	{
		Boolean b_StudentIsIdeaEligibleOnRemovalDate = false;
		string str_sqlHistoryTable = "SpecialEdHistory";
		// Matches the YearAsOfFall filter in the history query, e.g. "2324" gives 2023.
		short fullYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
		DataTable dt_days = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
		if (dt_days.Rows.Count > 0)
        {
			// The first loaded day row is taken as the first day of the year.
			string firstDayOf_Year = dt_days.Rows[0]["DayDate"].ToString();
			// The grade's last school day is turned from a day number into a date string; an empty
			// result skips all work and returns false.
			string lastDayOf_grade_Year = GetDateStrFromDayNumber(QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuildingAndGradeName(myConnection, db_bldgNum, yearXXYY, gradeName), dt_days);

			if (lastDayOf_grade_Year != "")
			{
				// All three columns hold strings: a running day index, the date text, and a Status
				// of N or Y.
				DataTable allCalanderDates = new DataTable();

				DataColumn colDay = new DataColumn();
				colDay = new DataColumn();
				colDay.DataType = System.Type.GetType("System.String");
				colDay.ColumnName = "Day";
				allCalanderDates.Columns.Add(colDay);

				colDay = new DataColumn();
				colDay.DataType = System.Type.GetType("System.String");
				colDay.ColumnName = "Date";
				allCalanderDates.Columns.Add(colDay);

				colDay = new DataColumn();
				colDay.DataType = System.Type.GetType("System.String");
				colDay.ColumnName = "Status";
				allCalanderDates.Columns.Add(colDay);
				int dateCnt = 0;

				DateTime firstDateTime = new DateTime();
				if (firstDayOf_Year != "") { firstDateTime = DateTime.Parse(firstDayOf_Year); }


				DateTime lastDateTime = new DateTime();
				if (lastDayOf_grade_Year != "") { lastDateTime = DateTime.Parse(lastDayOf_grade_Year); }

				// Adds one row per calendar day from the first day to the grade's last day
				// inclusive, and always at least one row. From 9/1 to 9/3 it adds days 0, 1 and 2.
				do
				{
					DataRow dr = allCalanderDates.NewRow();
					dr["Day"] = dateCnt.ToString();
					// The date is stored as DateTime.ToString text, and the lookups below build
					// their keys with Convert.ToString on a DateTime, so both sides use the same
					// format.
					dr["Date"] = firstDateTime.ToString();
					dr["Status"] = "N";//Non IDEA or School Closed
					allCalanderDates.Rows.Add(dr);
					dateCnt++;
					firstDateTime = firstDateTime.AddDays(1);
				} while (DateTime.Compare(firstDateTime, lastDateTime) <= 0);

				// Only SSEPA rows for this student and fall year are read, oldest begin date
				// first; dates come back as month/day/year for DateTime.Parse. A null StuRefNum is
				// queried as an empty string.
				DataTable dt_sehDates = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT h.AutoSequenceID "
															   + ", h.SpecialEdStatus "
															   + ", Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate "
															   + ", Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate "
															   + ", h.IepStatus "
															   + ", Date_Format(h.IepBeginDate, '%c/%e/%Y') AS IepBeginDate "
															   + ", Date_Format(h.IepEndDate, '%c/%e/%Y') AS IepEndDate "
															   + ", Date_Format(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
															   + ", h.ParentallyPlacedPrivate "
															   + ", h.PrimaryDisability "
															   + "FROM " + str_sqlHistoryTable + " h "
															   + "WHERE h.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum ?? "") + "'"
															   + " AND h.YearAsOfFall=" + fullYear
															   + " AND h.RecordType = 'SSEPA' "
															   + "ORDER BY Date(h.SpecialEdBeginDate) ASC;", myConnection);

				if (dt_sehDates.Rows.Count > 0)
				{

					// Each history range marks its days Y; overlapping ranges simply mark the same
					// days again.
					for (int i = 0; i < dt_sehDates.Rows.Count; i++)
					{
						string str_SpecialEdBeginDate = dt_sehDates.Rows[i]["SpecialEdBeginDate"].ToString();
						string str_SpecialEdEndDate = dt_sehDates.Rows[i]["SpecialEdEndDate"].ToString();

						DateTime dt_SpecialEdBeginDate = new DateTime();
						if (str_SpecialEdBeginDate != "") { dt_SpecialEdBeginDate = DateTime.Parse(str_SpecialEdBeginDate); }

						// A range with no end date is treated as open and runs to the grade's last
						// school day.
						DateTime dt_SpecialEdEndDate = new DateTime();
						if (str_SpecialEdEndDate != "") { dt_SpecialEdEndDate = DateTime.Parse(str_SpecialEdEndDate); }
						else if (lastDayOf_grade_Year != "")
						{
							dt_SpecialEdEndDate = lastDateTime;
						}

						firstDateTime = dt_SpecialEdBeginDate;
						// Marks at least the begin day; days before the first day or after the
						// last day have no calendar row and are skipped.
						do
						{
							string queryS = "Date='" + Convert.ToString(firstDateTime) + "'";
							// DataTable.Select matches the stored date text exactly, so only days
							// created by the calendar loop can be found.
							DataRow[] foundRows = allCalanderDates.Select(queryS);
							if (foundRows.Length > 0)
							{
								foundRows[0]["Status"] = "Y";//IDEA days
							}
							firstDateTime = firstDateTime.AddDays(1);
						} while (DateTime.Compare(firstDateTime, dt_SpecialEdEndDate) <= 0);
					}
				}


				DateTime dt_removal_date = new DateTime();
				// With an empty removal date nothing is checked and the result stays false.
				if (removal_date != "")
				{
					dt_removal_date = DateTime.Parse(removal_date);

					string queryS = "Date='" + Convert.ToString(dt_removal_date) + "'";
					DataRow[] foundRows = allCalanderDates.Select(queryS);
					if (foundRows.Length > 0)
					{
						// True only for a day marked Y; a removal date outside the calendar finds
						// no row and stays false.
						b_StudentIsIdeaEligibleOnRemovalDate = (foundRows[0]["Status"].ToString() == "Y");
					}
				}
			}
		}

		return b_StudentIsIdeaEligibleOnRemovalDate;
	}
}
