/*
 * Builds a student's progress-report grid as a DataTable and reads standards-based benchmark
 * results. ProgressReportClassListingByStudent creates eight fixed columns plus 33 seven-column
 * term groups. It first adds one row per scheduled report-card section, with empty term cells
 * labelled according to the course's grading scheme. It then writes published grades onto the
 * matching row, or appends a new row when none matches. ColumnPrefixForOnlineSchedule maps a term
 * code to the "ColN" group that holds it. sReadBenchmarkResults merges entered and calculated
 * benchmark results, and sPointToBenchmarkResult picks the latest matching result from such a
 * table.
 */
#region Namespace Includes

using System;
using System.Data;
using TelmeLio;
using GalmeNia;
using System.Net; // for System.Net.HttpStatusCode
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.SessionState;


#endregion

namespace DorneNia {
	/// <summary>
	/// Grades Findings
	/// </summary>
	public partial class Grades : Grades_thread_safe {
		/// <summary>
		/// Returns one row per course section for the student. If sturefnum does not parse,
		/// TryParse leaves the number at 0 and both queries filter on StuRefNum = 0. Any
		/// term_display other than 2, 3, 8, 9 or 10 adds no term filter, the same as 1.
		/// </summary>
		public static DataTable ProgressReportClassListingByStudent(string sturefnum, short stuBuilding, int term_display = 1) { 
			string colPrefix = "";
			string whereclause = "";

			long stuRefNumValue;
			// Only this parsed number, never the raw string, is placed into the SQL text below.
			long.TryParse(sturefnum, out stuRefNumValue);

			// Most tables are resolved per school year and building; schedule and teacher tables
			// only per year.
			string Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", stuBuilding);
			string scheduleTablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
			string courseTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", stuBuilding);
			string courseSectionTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", stuBuilding);
			string teacherTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers"); 
			string gradeCalcTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation", stuBuilding);

			// Static_Terms is not year-specific; it holds the IsPartN flags that term_display
			// filters on.
			string termTablename = "Static_Terms";

			// n and m are inclusive term-code bounds, reused from one schedule row to the next.
			int n = 0;
			int m = 0;
			DataTable dt = new DataTable();
			DataColumn dc = new DataColumn("TermCode", System.Type.GetType("System.Int32"));

			dt.Columns.Add(dc);

			dc = new DataColumn("CourseNum", System.Type.GetType("System.Int32"));
			dt.Columns.Add(dc);

			dc = new DataColumn("SectionID", System.Type.GetType("System.Int32"));
			dt.Columns.Add(dc);

			dc = new DataColumn("PrimaryTerm", System.Type.GetType("System.String"));
			dt.Columns.Add(dc);

			dc = new DataColumn("Period", System.Type.GetType("System.Int16"));
			dt.Columns.Add(dc);

			dc = new DataColumn("CourseName", System.Type.GetType("System.String"));
			dt.Columns.Add(dc);

			dc = new DataColumn("Teacher", System.Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("TeacherEmail", System.Type.GetType("System.String"));
			dt.Columns.Add(dc);


			// make columns 1-33 for online schedules
			for(int i = 1; i <= 33; i++) {
				// Each i adds Col{i} plus its Grade, Pct, TotPoints, MissingScore, Link and
				// IsGradeScaleBased columns; for example, i = 5 gives Col5 through
				// Col5IsGradeScaleBased. The table ends with 8 + 33 × 7 = 239 columns.
				colPrefix = "Col"+i;

				dc = new DataColumn(colPrefix, System.Type.GetType("System.String"));
				dt.Columns.Add(dc);
				dc = new DataColumn(colPrefix + "Grade", System.Type.GetType("System.String"));
				dt.Columns.Add(dc);
				dc = new DataColumn(colPrefix + "Pct", System.Type.GetType("System.String"));
				dt.Columns.Add(dc);
				dc = new DataColumn(colPrefix + "TotPoints", System.Type.GetType("System.String"));
				dt.Columns.Add(dc);
				dc = new DataColumn(colPrefix + "MissingScore", System.Type.GetType("System.String"));
				dt.Columns.Add(dc);
				dc = new DataColumn(colPrefix + "Link", System.Type.GetType("System.String"));
				dt.Columns.Add(dc);

				dc = new DataColumn(colPrefix + "IsGradeScaleBased", System.Type.GetType("System.Boolean"));
				dt.Columns.Add(dc);
			}

			whereclause = "";

			// Each fragment must begin with AND and end with a space, because the queries append
			// it directly before "AND c.IsReportCard = 1". It tests flags on the Static_Terms row
			// joined through the section's term code.
			switch(term_display) {
			case 1:
				whereclause = "";
				break;
			case 2:
				whereclause = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4 OR st.IsPart5 OR st.IsPart6) ";
				break;
			case 3:
				whereclause = "AND (st.IsPart7 OR st.IsPart8 OR st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12) ";
				break;
			case 8:
				whereclause = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4) ";
				break;
			case 9:
				whereclause = "AND (st.IsPart5 OR st.IsPart6 OR st.IsPart7 OR st.IsPart8) ";
				break;
			case 10:
				whereclause = "AND (st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12) ";
				break;
			}

			// any courses the teacher hasn't entered grades for yet
			foreach(DataRow dr in TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT cs.Period " +
				" , cs.TermCode AS CourseTermCode , c.CourseName" +
				" , IFNULL(c.GradingSchemeID, 0) AS GradingSchemeID" +
				" , t.Teacher , t.Email" +
				" , sg.Courses , sg.Sections" +
				" FROM " + scheduleTablename + " sg" +
				" JOIN " + courseTablename + " c ON sg.Courses = c.CourseNum" +
				" JOIN " + courseSectionTablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID" +
				" LEFT JOIN " + teacherTablename + " t ON cs.Teacher = t.TeacherNumber" +
				" JOIN " + termTablename + " st ON cs.TermCode = st.TermCode" +
				" WHERE sg.StuRefNum = " + stuRefNumValue + " " + whereclause + "AND c.IsReportCard = 1" +
				" AND cs.Period IS NOT NULL AND cs.Period <> 255" +
				" AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0;").Rows) {

				// The first query lists the student's scheduled sections for report-card courses
				// with a real period (not null, not 255) and a nonzero term. The teacher join is
				// LEFT, so Teacher and Email may be DBNull, which ToString turns into empty
				// strings.
				int cNum = Convert.ToInt32(dr["Courses"]);
				int secID = Convert.ToInt32(dr["Sections"]);

				int courseTermcode = Convert.ToInt32(dr["CourseTermCode"]);
				int gradingSchemeID = Convert.ToInt32(dr["GradingSchemeID"]);

				// Each schedule row produces one grid row; the second pass later updates only the
				// first row that matches a section.
				DataRow newdr = dt.NewRow();

				newdr["TermCode"] = courseTermcode;

				newdr["PrimaryTerm"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, courseTermcode);

				newdr["CourseNum"] = cNum;
				newdr["SectionID"] = secID;

				newdr["Period"] = Convert.ToInt32(dr["Period"]);

				newdr["CourseName"] = dr["CourseName"].ToString();
				newdr["Teacher"] = dr["Teacher"].ToString();
				newdr["TeacherEmail"] = dr["Email"].ToString();

				// mark the proper column
				switch(gradingSchemeID) {
				// The grading scheme decides which term groups get a label with empty values. n
				// and m are term codes, not column numbers. For example, scheme 1 with course term
				// 2 loops over codes 4 and 5, which map to Col1 and Col3. Any other course term
				// uses codes 6 and 7, which map to Col7 and Col9. A scheme in no case, such as 0
				// from the IFNULL, leaves every term cell null.
				case 1:
				case 2:
				case 3:
				case 4:
				case 12:
				case 13:
					// if term code is 2 then columns are 4-5, other wise they are 6-7
					if(courseTermcode == 2) {
						n = 4;
						m = 5;
					} else {
						n = 6;
						m = 7;
					}
					for(int i = n; i <= m; i++) {
						colPrefix = ColumnPrefixForOnlineSchedule(i);
						newdr[colPrefix] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, i);

						newdr[colPrefix + "Grade"] = "";
						newdr[colPrefix + "Pct"] = "";
						newdr[colPrefix + "TotPoints"] = "";
						newdr[colPrefix + "MissingScore"] = "";
						newdr[colPrefix + "Link"] = "";
					}
					break;
				case 5:
				case 6:
				case 7:
				case 8:
				case 14:
				case 15:
					// Course term 2 uses codes 11–13 (Col13, Col15, Col19); any other course term
					// uses codes 14–16 (Col21, Col25, Col27).
					if(courseTermcode == 2) {
						n = 11;
						m = 13;
					} else {
						n = 14;
						m = 16;
					}
					for(int i = n; i <= m; i++) {
						colPrefix = ColumnPrefixForOnlineSchedule(i);
						newdr[colPrefix] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, i);

						newdr[colPrefix + "Grade"] = "";
						newdr[colPrefix + "Pct"] = "";
						newdr[colPrefix + "TotPoints"] = "";
						newdr[colPrefix + "MissingScore"] = "";
						newdr[colPrefix + "Link"] = "";
					}
					break;
				// These schemes label only the group for the course's own term code. Placeholders
				// never set IsGradeScaleBased, so it stays null until a grade arrives.
				case 9:
				case 10:
				case 16:
					colPrefix = ColumnPrefixForOnlineSchedule(courseTermcode);
					newdr[colPrefix] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, courseTermcode);

					newdr[colPrefix + "Grade"] = "";
					newdr[colPrefix + "Pct"] = "";
					newdr[colPrefix + "TotPoints"] = "";
					newdr[colPrefix + "MissingScore"] = "";
					newdr[colPrefix + "Link"] = "";
					break;
				case 11:
				case 28:
					// Schemes 11 and 28 always use term code 1, which maps to Col31, whatever the
					// course's term.
					colPrefix = ColumnPrefixForOnlineSchedule(1);
					newdr[colPrefix] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, 1);

					newdr[colPrefix + "Grade"] = "";
					newdr[colPrefix + "Pct"] = "";
					newdr[colPrefix + "TotPoints"] = "";
					newdr[colPrefix + "MissingScore"] = "";
					newdr[colPrefix + "Link"] = "";
					break;
				case 18:
				case 19:
				case 22:
				case 23:
				case 24:
				case 25:
					// Course term 8 covers codes 11–12, term 9 covers 13–14 and term 10 covers
					// 15–16. Any other course term covers only its own code.
					switch(courseTermcode) {
					case 8:
						n = 11;
						m = 12;
						break;
					case 9:
						n = 13;
						m = 14;
						break;
					case 10:
						n = 15;
						m = 16;
						break;
					default:
						n = courseTermcode;
						m = courseTermcode;
						break;
					}
					for(int i = n; i <= m; i++) {
						colPrefix = ColumnPrefixForOnlineSchedule(i);
						newdr[colPrefix] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, i);

						newdr[colPrefix + "Grade"] = "";
						newdr[colPrefix + "Pct"] = "";
						newdr[colPrefix + "TotPoints"] = "";
						newdr[colPrefix + "MissingScore"] = "";
						newdr[colPrefix + "Link"] = "";
					}
					break;
				// Schemes 17, 29, 21, and 20/26/27 each fill just the course term's own group, the
				// same way as 9/10/16.
				case 17:
					colPrefix = ColumnPrefixForOnlineSchedule(courseTermcode);
					newdr[colPrefix] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, courseTermcode);
					newdr[colPrefix + "Grade"] = "";
					newdr[colPrefix + "Pct"] = "";
					newdr[colPrefix + "TotPoints"] = "";
					newdr[colPrefix + "MissingScore"] = "";
					newdr[colPrefix + "Link"] = "";

					break;
				case 29:
					colPrefix = ColumnPrefixForOnlineSchedule(courseTermcode);
					newdr[colPrefix] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, courseTermcode);

					newdr[colPrefix + "Grade"] = "";
					newdr[colPrefix + "Pct"] = "";
					newdr[colPrefix + "TotPoints"] = "";
					newdr[colPrefix + "MissingScore"] = "";
					newdr[colPrefix + "Link"] = "";
					break;
				case 21:
					colPrefix = ColumnPrefixForOnlineSchedule(courseTermcode);
					newdr[colPrefix] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, courseTermcode);

					newdr[colPrefix + "Grade"] = "";
					newdr[colPrefix + "Pct"] = "";
					newdr[colPrefix + "TotPoints"] = "";
					newdr[colPrefix + "MissingScore"] = "";
					newdr[colPrefix + "Link"] = "";
					break;
				case 20:
				case 26:
				case 27:
					colPrefix = ColumnPrefixForOnlineSchedule(courseTermcode);
					newdr[colPrefix] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, courseTermcode);

					newdr[colPrefix + "Grade"] = "";
					newdr[colPrefix + "Pct"] = "";
					newdr[colPrefix + "TotPoints"] = "";
					newdr[colPrefix + "MissingScore"] = "";
					newdr[colPrefix + "Link"] = "";
					break;
				}
				// The row is added even when no scheme case matched.
				dt.Rows.Add(newdr);
			}

			// grades assigned for them already
			foreach(DataRow dr in TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT pr.GradeTermCode " +
				" , cs.Period , cs.TermCode AS CourseTermCode , c.CourseName" +
				" , t.Teacher , t.Email" +
				" , pr.CourseNumber , pr.CourseSectionID , pr.PresentGrade" +
				" , pr.PresentPercentage , pr.TotalPoints , pr.MissingScores" +
				" , IFNULL(gc.IsGradeScaleBased, 0) AS IsGradeScaleBased" +
				" FROM " + Tablename + " pr" +
				" JOIN " + courseTablename + " c ON pr.CourseNumber = c.CourseNum" +
				" JOIN " + courseSectionTablename + " cs ON pr.CourseNumber = cs.CourseNum AND pr.CourseSectionID = cs.SectionID" +
				" LEFT JOIN " + teacherTablename + " t ON pr.TeacherNumber = t.TeacherNumber" +
				" LEFT JOIN " + gradeCalcTablename + " gc ON pr.TeacherNumber = gc.TeacherNumber AND pr.CourseNumber = gc.CourseNumber AND pr.CourseSectionID = gc.SectionID AND pr.GradeTermCode =  gc.GradeTermCode" +
				" JOIN " + termTablename + " st ON cs.TermCode = st.TermCode" +
				" WHERE pr.StuRefNum = " + stuRefNumValue + " " + whereclause + "AND c.IsReportCard = 1" +
				" AND cs.Period IS NOT NULL AND cs.Period <> 255" +
				" AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0;").Rows) {

				// The second query reads published progress-report grades under the same course,
				// period, term and term_display filters. The LEFT JOIN on grade calculation makes
				// IsGradeScaleBased default to 0 when no calculation row exists.
				int cNum = Convert.ToInt32(dr["CourseNumber"]);
				int secID = Convert.ToInt32(dr["CourseSectionID"]);

				int gradeTermCode = Convert.ToInt32(dr["GradeTermCode"]);
				// The prefix comes from the grade's term code, not the course's term code. It is
				// an empty string when the code is not mapped.
				colPrefix = ColumnPrefixForOnlineSchedule(gradeTermCode);
				bool isGradeScaleBased = Convert.ToBoolean(dr["IsGradeScaleBased"]);

				// The link is a filter expression naming the student's section. Each cell appends
				// its own term; for example, student 123, course 45, section 2, term 4 gives
				// "StuRefNum=123 AND CourseNumber=45 AND CourseSectionID=2 AND GradeTermCode=4".
				string linkclause = "StuRefNum=" + stuRefNumValue + " AND CourseNumber=" + cNum + " AND CourseSectionID=" + secID;

				// Course number and section ID identify the grid row. Only rows[0] is updated, so
				// duplicate schedule rows keep their placeholders.
				DataRow[] rows = dt.Select("CourseNum=" + cNum + " AND SectionID=" + secID);

				if(rows.Length > 0) {
					// On an existing row, a grade whose term code has no mapped group is skipped.
					if(colPrefix.Length > 0) {
						rows[0][colPrefix] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, gradeTermCode);

						rows[0][colPrefix + "Grade"] = dr["PresentGrade"].ToString();
						// Percentages are written only when the licensing check for this course
						// and building allows it. Otherwise Pct keeps its placeholder "" or stays
						// null.
						if(Lic_Specs.IsShowPercentagesClient(cNum, stuBuilding))
							rows[0][colPrefix + "Pct"] = dr["PresentPercentage"].ToString();
						rows[0][colPrefix + "TotPoints"] = dr["TotalPoints"].ToString();
						rows[0][colPrefix + "MissingScore"] = dr["MissingScores"].ToString();
						rows[0][colPrefix + "Link"] = linkclause + " AND GradeTermCode=" + gradeTermCode;

						rows[0][colPrefix + "IsGradeScaleBased"] = isGradeScaleBased;
					}
				} else {
					// This branch handles a graded section that produced no row in the first pass.
					// It builds a full row from the grade query's own course, period and teacher
					// fields.
					DataRow newdr = dt.NewRow();

					int courseTermcode = Convert.ToInt32(dr["CourseTermCode"]);
					newdr["TermCode"] = courseTermcode;

					newdr["PrimaryTerm"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, courseTermcode);

					newdr["CourseNum"] = cNum;
					newdr["SectionID"] = secID;

					newdr["Period"] = Convert.ToInt32(dr["Period"]);

					newdr["CourseName"] = dr["CourseName"].ToString();
					newdr["Teacher"] = dr["Teacher"].ToString();
					newdr["TeacherEmail"] = dr["Email"].ToString();

					newdr[colPrefix] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, gradeTermCode);

					newdr[colPrefix + "Grade"] = dr["PresentGrade"].ToString();
					if(Lic_Specs.IsShowPercentagesClient(cNum, stuBuilding))
						newdr[colPrefix + "Pct"] = dr["PresentPercentage"].ToString();
					newdr[colPrefix + "TotPoints"] = dr["TotalPoints"].ToString();
					newdr[colPrefix + "MissingScore"] = dr["MissingScores"].ToString();
					newdr[colPrefix + "Link"] = linkclause + " AND GradeTermCode=" + gradeTermCode;

					newdr[colPrefix + "IsGradeScaleBased"] = isGradeScaleBased;

					dt.Rows.Add(newdr);
				}
			}

			return dt;
		}

		/// <summary>
		/// Maps term codes to column groups. Most groups come in adjacent pairs with codes 17
		/// apart: 4 gives Col1 and 21 gives Col2; 2 gives Col5 and 19 gives Col6. Codes 1 and 17
		/// both give Col31, and 18 and 34 both give Col32. Any unlisted code, such as 0, returns
		/// "".
		/// </summary>
		public static string ColumnPrefixForOnlineSchedule(int tcode) {
			string colprefix = "";
			switch(tcode) {
			case 4:
				colprefix = "Col1";
				break;
			case 21:
				colprefix = "Col2";
				break;
			case 5:
				colprefix = "Col3";
				break;
			case 22:
				colprefix = "Col4";
				break;
			case 2:
				colprefix = "Col5";
				break;
			case 19:
				colprefix = "Col6";
				break;
			case 6:
				colprefix = "Col7";
				break;
			case 23:
				colprefix = "Col8";
				break;
			case 7:
				colprefix = "Col9";
				break;
			case 24:
				colprefix = "Col10";
				break;
			case 3:
				colprefix = "Col11";
				break;
			case 20:
				colprefix = "Col12";
				break;

			case 11:
				colprefix = "Col13";
				break;
			case 28:
				colprefix = "Col14";
				break;
			case 12:
				colprefix = "Col15";
				break;
			case 29:
				colprefix = "Col16";
				break;
			case 8:
				colprefix = "Col17";
				break;
			case 25:
				colprefix = "Col18";
				break;
			case 13:
				colprefix = "Col19";
				break;
			case 30:
				colprefix = "Col20";
				break;
			case 14:
				colprefix = "Col21";
				break;
			case 31:
				colprefix = "Col22";
				break;
			case 9:
				colprefix = "Col23";
				break;
			case 26:
				colprefix = "Col24";
				break;
			case 15:
				colprefix = "Col25";
				break;
			case 32:
				colprefix = "Col26";
				break;
			case 16:
				colprefix = "Col27";
				break;
			case 33:
				colprefix = "Col28";
				break;
			case 10:
				colprefix = "Col29";
				break;
			case 27:
				colprefix = "Col30";
				break;
			case 17:
				colprefix = "Col31";
				break;
			case 18:
				colprefix = "Col32";
				break;

			case 1:
				colprefix = "Col31";
				break;
			case 34:
				colprefix = "Col32";
				break;
			case 35:
				colprefix = "Col33";
				break;
			case 36:
				colprefix = "Col34";
				break;
			}
			return colprefix;
		}
		/// <summary>
		/// Reads entered and calculated results for one student. Convert.ToInt16 throws on a
		/// non-numeric building_number. Result definitions load only when the building is licensed
		/// for standards and benchmarks. Otherwise dtResultDefs stays empty, and every calculated
		/// row gets ResultID "".
		/// </summary>
		private static DataTable sReadBenchmarkResults(long stuRefNum, string building_number) {

			string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults", Convert.ToInt16(building_number));
			string BenchmarkResultsCalculatedTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated", Convert.ToInt16(building_number));

			DataTable dtResultDefs = new DataTable();

			if(Lic_Specs.GetABuildingSpecsByBldgNum(building_number).lic_StdsAndBenchmarks) {
				string tblResultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs", Convert.ToInt16(building_number));

				dtResultDefs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
					"SELECT SubjectAreaID, ID, Cutoff AS CutoffMod" +
					" FROM " + tblResultDefs +
					" ORDER BY SubjectAreaID, Cutoff DESC");
			}

			// In the UNION, entered rows carry Calculated 0 and ResultPercent 0, while calculated
			// rows carry Calculated 1 and a five-space ResultID that the loop below replaces.
			// UNION also drops rows that are identical in every column.
			DataTable dtRetVal = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
				"SELECT 0 AS Calculated, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, 0 AS ResultPercent, ResultID, Comment, Term" +
				" FROM " + tableName +
				" WHERE StuRefNum = " + stuRefNum + " UNION " +
				"SELECT 1 AS Calculated , SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID" +
				" , BenchmarkInstanceID, Date, ResultPercent, SPACE(5) AS ResultID, Comment, Term" +
				" FROM " + BenchmarkResultsCalculatedTable +
				" WHERE StuRefNum = " + stuRefNum + ";");

			// This makes the string comparisons in later Select and RowFilter calls on this table
			// case-sensitive.
			dtRetVal.CaseSensitive = true;

			foreach(DataRow dr in dtRetVal.Rows) {
				if(dr["Calculated"].ToString() == "1") {
					double dblScale1 = 0.0d;
					double dblResult1 = 0.0d;

					// The percentage is rounded to one decimal, divided by ten, clamped at zero
					// and rounded to a whole number. For example, 87.46 → 874.6 → 875 → 87.5 →
					// 8.75 → 9, and 84.9 → 849 → 84.9 → 8.49 → 8.
					dblResult1 = Convert.ToDouble(dr["ResultPercent"]);
					dblResult1 = dblResult1 * 10.0d;
					dblScale1 = Math.Round(dblResult1, 0, MidpointRounding.AwayFromZero);
					dblScale1 = dblScale1 / 10.0d;

					dblResult1 = dblScale1 / 10.0d;

					if(dblResult1 < 0.0) {
						dblResult1 = 0.0;
					}

					dblScale1 = Math.Round(dblResult1, 0, MidpointRounding.AwayFromZero);

					// Only definitions from the same subject area are considered, highest cutoff
					// first. The value passes through CleanDataTableSelectLiterals before it goes
					// inside the quoted filter.
					DataRow[] arrdr = dtResultDefs.Select("SubjectAreaID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(dr["SubjectAreaID"].ToString()) + "'", "CutoffMod DESC");
					string rowID = "";
					string altID = "";

					// The first definition whose cutoff is at or below the scaled score wins. For
					// example, with cutoffs 8, 5 and 0, a score of 9 or 8 takes the first ID and 6
					// takes the second.
					foreach(DataRow dr2 in arrdr) {
						altID = dr2["ID"].ToString();
						if(dblScale1 >= Convert.ToDouble(dr2["CutoffMod"])) {
							rowID = altID;
							break;
						}
					}
					// When no cutoff is met, altID still holds the last, lowest-cutoff ID. When
					// the subject area has no definitions, it is "".
					if(rowID.Length < 1) {
						rowID = altID;
					}
					dr["ResultID"] = rowID;
				}
			}
			return dtRetVal;
		}

		/// <summary>
		/// Sets RowFilter and Sort on the table's DefaultView, and both stay on that view after the
		/// call returns. The argument values go into the quoted filter as given.
		/// </summary>
		private static void sPointToBenchmarkResult(DataTable _dtBenchmarks, string snb_subjectAreaID, string snb_standardID, string snb_benchmarkGroupID, string snb_benchmarkID, string snb_term, string snb_instanceID, out string resultID) {

			string rowFilter = "SubjectAreaID='" + snb_subjectAreaID + "' AND StandardID='" + snb_standardID + "' AND " +
				"BenchmarkGroupID='" + snb_benchmarkGroupID + "' AND BenchmarkID='" + snb_benchmarkID + "' AND BenchmarkInstanceID='" + snb_instanceID + "' AND " +
				"Term='" + snb_term + "'";
			string sort = "Date DESC, Term, ResultID DESC";

			_dtBenchmarks.DefaultView.RowFilter = rowFilter;
			_dtBenchmarks.DefaultView.Sort = sort;

			// ToTable copies the view in its filtered, sorted order. The first row is then the
			// most recent date, with ties ordered by Term and then by ResultID descending.
			DataTable dtResults = _dtBenchmarks.DefaultView.ToTable();
			if(dtResults.Rows.Count > 0) {
				resultID = dtResults.Rows[0]["ResultID"].ToString();
			} else {
				// With no matching row, the out value is an empty string rather than null.
				resultID = "";
			}
		}
	}
}
