/*
 * Recalculates, stores and returns one student's competency result for one benchmark in a course
 * section and grade term. SaveGradeLock first writes the chosen result ID and lock flag into the
 * competency assessment results table. It then calls the inherited DoCalculate, which builds a
 * one-student score table from the session's benchmark list and the database and passes it to
 * AldaTor.Gradebook.CalculateAssessmentResults. DoCalculate writes the outcome back and, depending
 * on the benchmark's calculation type, also mirrors it into the gradebook scores table or the
 * standards-based benchmark results table. The session must already hold the benchmark DataTable
 * and the result display setting before any of this runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MySql.Data.MySqlClient;

public partial class competency_edit_competency_assessments : System.Web.UI.Page
{
	public class ReturnSavedAssessmentDesc
	{
		public string message;
		public string innerHTML;
	}

	public class AjaxErrors
	{
		public string StuRefNum { get; set; }
		public string FieldToUpdate { get; set; }
		public string locked { get; set; }
		public string saved { get; set; }
	}

	/// <summary>
	/// Carries one student's recalculated result as strings and holds the calculation that
	/// SaveGradeLock inherits. FetchSaveLetterGradeLock sets percent from PercentageDisplay, grade
	/// from Grade, locked from Locked, calculated_result_color from ResultColor and
	/// calculated_result_text from ResultText, and it sets both assessment_result fields to empty
	/// strings.
	/// </summary>
	public class CalculateGrades
	{
		public string percent { get; set; }
		public string grade { get; set; }
		public string locked { get; set; }
		/// <summary>
		/// FetchSaveLetterGradeLock sets saved only on its failure path, to "False"; items built
		/// from a successful recalculation leave it null.
		/// </summary>
		public string saved { get; set; }
		public string calculated_result_color { get; set; }
		public string assessment_result_color { get; set; }
		public string calculated_result_text { get; set; }
		public string assessment_result_text { get; set; }

		/// <summary>
		/// Builds the score table for a single student and benchmark, runs the shared gradebook
		/// calculation on it, persists the outcome and returns the calculation's output table. The
		/// roster query is filtered to StuRefNum, so when the student is not in the section no
		/// roster row is built.
		/// </summary>
		protected DataTable DoCalculate(long StuRefNum, int course_number, int course_section_id, int grade_term_code, string subject_area_id, string standard_id, string benchmark_group_id, string benchmark_id)
		{
			string strStudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
			string strGradesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
			string competency_resultdefs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
			string competency_assessmentresults_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");
			string strSBBenchmarkResultsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
			string strSysInfoTeachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

			string SB_ResultDefs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");

			// These escaped copies are used inside single-quoted literals in the competency
			// tables' SQL; the standards-based ids read below go through StringCleaner instead.
			string subject_area_id_sql = SqlEscape(subject_area_id);
			string standard_id_sql = SqlEscape(standard_id);
			string benchmark_group_id_sql = SqlEscape(benchmark_group_id);
			string benchmark_id_sql = SqlEscape(benchmark_id);

			// The section's teacher number is used only when results are mirrored into the
			// standards-based table (calculation type 2).
			int teachernumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);

			string CategoryID = "";
			string AssignmentID = "";
			int AssessmentCalculationType = 0;
			string SubjectAreaID_SB = "";
			string StandardID_SB = "";
			string BenchmarkGroupID_SB = "";
			string BenchmarkID_SB = "";
			string EndOfTermDate = "";

			// Finds this benchmark's settings row in the session table. The session entry must
			// hold a DataTable or the Select call fails. Apostrophes in the id are doubled because
			// DataTable.Select filters use single-quoted string literals. If no row matches, every
			// setting keeps its default, AssessmentCalculationType stays 0, and neither mirroring
			// branch below runs.
			DataRow[] drBmkCurrList = ((DataTable)HttpContext.Current.Session["CompetencyBenchmarksDataTable"]).Select("BenchmarkID = '" + (benchmark_id ?? "").Replace("'", "''") + "'");
			if (drBmkCurrList.Length > 0)
			{
				int AssessmentCount = Convert.ToInt32(drBmkCurrList[0]["AssessmentCount"]);
				CategoryID = drBmkCurrList[0]["CategoryID"].ToString();
				AssignmentID = drBmkCurrList[0]["AssignmentID"].ToString();
				AssessmentCalculationType = Convert.ToInt32(drBmkCurrList[0]["AssessmentCalculationType"]);
				int CalculateOption = Convert.ToInt32(drBmkCurrList[0]["CalculateOption"]);
				int HighScoresToUse = Convert.ToInt32(drBmkCurrList[0]["HighScoresToUse"]);
				int RecentScores = Convert.ToInt32(drBmkCurrList[0]["RecentScores"]);
				double DecayingAverage = Convert.ToDouble(drBmkCurrList[0]["DecayingAverage"]);
				int ProficiencyTargetNumber = Convert.ToInt32(drBmkCurrList[0]["ProficiencyTargetNumber"]);
				SubjectAreaID_SB = drBmkCurrList[0]["SubjectAreaID_SB"].ToString();
				// Each standards-based id becomes either the bare SQL keyword NULL or the cleaned
				// text in single quotes, so later statements splice it in directly without adding
				// quotes of their own.
				if (SubjectAreaID_SB == "")
				{
					SubjectAreaID_SB = "NULL";
				}
				else
				{
					SubjectAreaID_SB = "'" + GalmeNia.Common_thread_safe.StringCleaner(SubjectAreaID_SB) + "'";
				}
				StandardID_SB = drBmkCurrList[0]["StandardID_SB"].ToString();
				if (StandardID_SB == "")
				{
					StandardID_SB = "NULL";
				}
				else
				{
					StandardID_SB = "'" + GalmeNia.Common_thread_safe.StringCleaner(StandardID_SB) + "'";
				}
				BenchmarkGroupID_SB = drBmkCurrList[0]["BenchmarkGroupID_SB"].ToString();
				if (BenchmarkGroupID_SB == "")
				{
					BenchmarkGroupID_SB = "NULL";
				}
				else
				{
					BenchmarkGroupID_SB = "'" + GalmeNia.Common_thread_safe.StringCleaner(BenchmarkGroupID_SB) + "'";
				}
				BenchmarkID_SB = drBmkCurrList[0]["BenchmarkID_SB"].ToString();
				if (BenchmarkID_SB == "")
				{
					BenchmarkID_SB = "NULL";
				}
				else
				{
					BenchmarkID_SB = "'" + GalmeNia.Common_thread_safe.StringCleaner(BenchmarkID_SB) + "'";
				}
				// EndOfTermDate follows the same rule: it is either NULL or a quoted date
				// reformatted for MySQL, and it is used as the Date value of the standards-based
				// result rows.
				EndOfTermDate = drBmkCurrList[0]["EndOfTermDate"].ToString();
				if (EndOfTermDate == "")
				{
					EndOfTermDate = "NULL";
				}
				else
				{
					EndOfTermDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(EndOfTermDate) + "'";
				}
			}

			// Column layout: StuRefNum is at index 0 and Student at 1. A score_ and note_ pair
			// follows for each course assessment, starting at index 2, and the fixed result
			// columns come last. Later code addresses assessment columns by position, so this
			// order must be kept.
			DataTable dtStuRosterScores = new DataTable();

			DataColumn myDataColumn;
			
			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.Int64");
			myDataColumn.ColumnName = "StuRefNum";
			dtStuRosterScores.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.String");
			myDataColumn.ColumnName = "Student";
			dtStuRosterScores.Columns.Add(myDataColumn);

			DataTable dtCourseAssessment = GetCourseAssessment(course_number, course_section_id, grade_term_code, standard_id, subject_area_id, benchmark_group_id, benchmark_id);
			int dtCourseAssessmentCount = dtCourseAssessment.Rows.Count;
			for (int i = 0; i < dtCourseAssessmentCount; i++)
			{
				string CourseNumber = dtCourseAssessment.Rows[i]["CourseNumber"].ToString();
				string SectionID = dtCourseAssessment.Rows[i]["SectionID"].ToString();
				string GradeTermCode = dtCourseAssessment.Rows[i]["GradeTermCode"].ToString();
				string AssessmentID = dtCourseAssessment.Rows[i]["AssessmentID"].ToString();
				// The key joins course, section, term and assessment with X, Y and Z between them.
				// For example, course 101, section 2, term 4 and assessment 15 give
				// score_101X2Y4Z15. The separators keep pairs such as 1 and 12 apart from 11 and
				// 2, which would both read 112 without them.
				string key = CourseNumber + "X" + SectionID + "Y" + GradeTermCode + "Z" + AssessmentID;

				myDataColumn = new DataColumn();
				myDataColumn.DataType = System.Type.GetType("System.String");
				myDataColumn.ColumnName = "score_" + key;
				dtStuRosterScores.Columns.Add(myDataColumn);

				myDataColumn = new DataColumn();
				myDataColumn.DataType = System.Type.GetType("System.String");
				myDataColumn.ColumnName = "note_" + key;
				dtStuRosterScores.Columns.Add(myDataColumn);
			}

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.String");
			myDataColumn.ColumnName = "PercentageDisplay";
			dtStuRosterScores.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.Double");
			myDataColumn.ColumnName = "Percentage";
			dtStuRosterScores.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.Int32");
			myDataColumn.ColumnName = "Grade";
			dtStuRosterScores.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.Boolean");
			myDataColumn.ColumnName = "Locked";
			dtStuRosterScores.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.String");
			myDataColumn.ColumnName = "Points";
			dtStuRosterScores.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.String");
			myDataColumn.ColumnName = "ResultColor";
			dtStuRosterScores.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.Double");
			myDataColumn.ColumnName = "ResultValue";
			dtStuRosterScores.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.String");
			myDataColumn.ColumnName = "ResultName";
			dtStuRosterScores.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.String");
			myDataColumn.ColumnName = "ResultText";
			dtStuRosterScores.Columns.Add(myDataColumn);


			// The license year is added to 2000, so 19 gives 2019. From 2019 on, the queries read
			// the stored calculated results and the definition values. Earlier years substitute
			// constant zeros and empty names.
			int buildyear = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
			string strSql = "";
			if (buildyear >= 2019)
			{
				// The left joins keep the student even when no stored result exists. In that case
				// IFNULL yields result ID 0, unlocked, color 0 and value 0, and ResultName stays
				// NULL, which reads back as an empty string. Students whose IsStudentStillInClass
				// is 0 get a leading asterisk on their name, and sorting ignores apostrophes in
				// last names.
				strSql = "SELECT DISTINCT st.StuRefNum " +
						", st.Grade AS StudentGrade " +
						", (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', st.LastName, ', ', st.FirstName) ELSE CONCAT(st.LastName, ', ', st.FirstName) END) AS StudentName " +
						", IFNULL(ass.CalculatedResultID, 0) AS CalculatedResultID " +
						", IFNULL(ass.IsLockedResult, 0) AS IsLockedResult " +
						", IFNULL(r.ResultColor, 0) AS ResultColor " +
						", IFNULL(r.Value, 0) AS ResultValue " +
						", r.Name AS ResultName " +
						"FROM " + strStudentsTablename + " st " +
						"JOIN " + strGradesTablename + " g ON st.StuRefNum = g.StuRefNum " +
						"LEFT JOIN " + competency_assessmentresults_tablename + " ass ON g.CourseNumber = ass.CourseNumber AND g.SectionID = ass.SectionID AND g.StuRefNum = ass.StuRefNum " +
						"AND ass.SubjectAreaID = '" + subject_area_id_sql + "' AND ass.StandardID = '" + standard_id_sql + "' AND ass.BenchmarkGroupID = '" + benchmark_group_id_sql + "' AND ass.BenchmarkID = '" + benchmark_id_sql + "' AND ass.GradeTermCode = " + grade_term_code.ToString() + " " +
						"LEFT JOIN " + competency_resultdefs_tablename + " r ON ass.CourseNumber = r.CourseNumber AND ass.SectionID = r.SectionID AND ass.GradeTermCode = r.GradeTermCode AND ass.CalculatedResultID = r.ID " +
						"WHERE g.CourseNumber = " + course_number.ToString() + " " +
						"AND g.SectionID = " + course_section_id.ToString() + " " +
						"AND st.StuRefNum = " + StuRefNum.ToString() + " " +
						"ORDER BY REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;";
			}
			else
			{
				strSql = "SELECT DISTINCT st.StuRefNum " +
						", st.Grade AS StudentGrade " +
						", (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', st.LastName, ', ', st.FirstName) ELSE CONCAT(st.LastName, ', ', st.FirstName) END) AS StudentName " +
						", 0 AS CalculatedResultID " +
						", 0 AS IsLockedResult " +
						", 0 AS ResultColor " +
						", 0 AS ResultValue " +
						", '' AS ResultName " +
						"FROM " + strStudentsTablename + " st " +
						"JOIN " + strGradesTablename + " g ON st.StuRefNum = g.StuRefNum " +
						"WHERE g.CourseNumber = " + course_number.ToString() + " " +
						"AND g.SectionID = " + course_section_id.ToString() + " " +
						"AND st.StuRefNum = " + StuRefNum.ToString() + " " +
						"ORDER BY REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;";
			}
			DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSql);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				string StudentName = dt.Rows[i]["StudentName"].ToString();
				int CalculatedResultID = Convert.ToInt32(dt.Rows[i]["CalculatedResultID"]);
				bool IsLockedResult = Convert.ToBoolean(dt.Rows[i]["IsLockedResult"]);
				string ResultColor = dt.Rows[i]["ResultColor"].ToString();
				double ResultValue = Convert.ToDouble(dt.Rows[i]["ResultValue"]);
				string ResultName = dt.Rows[i]["ResultName"].ToString();

				string ResultText = "";
				// A display setting of 0 shows the numeric result value and 1 shows the result
				// name. A setting of 2, or any other value, leaves the text empty. A missing
				// session entry converts to 0.
				int CBGResultDisplay = Convert.ToInt32(HttpContext.Current.Session["CBGResultDisplay"]);
				switch (CBGResultDisplay)
				{
					case 0:
						ResultText = ResultValue.ToString();
						break;
					case 1:
						ResultText = ResultName;
						break;
					case 2:
						ResultText = "";
						break;
				}

				// One roster row is added per query row, in query order. This is what lets the
				// later loops use the same index m for both dt and dtStuRosterScores.
				DataRow my_dr = dtStuRosterScores.NewRow();
				my_dr["StuRefNum"] = StuRefNum;
				my_dr["Student"] = StudentName;
				my_dr["Grade"] = CalculatedResultID;
				my_dr["Locked"] = IsLockedResult;
				my_dr["ResultColor"] = ResultColor;
				my_dr["ResultValue"] = ResultValue;
				my_dr["ResultName"] = ResultName;
				my_dr["ResultText"] = ResultText;

				dtStuRosterScores.Rows.Add(my_dr);
			}

			// GetAssessmentResultInfo is not given the student, so its rows are narrowed by
			// StuRefNum in the loop below.
			DataTable dtScore = competency_edit_competency_assessments.GetAssessmentResultInfo(course_number, course_section_id, grade_term_code, subject_area_id, standard_id, benchmark_group_id, benchmark_id);

			for (int m = 0; m < dtStuRosterScores.Rows.Count; m++)
			{
				// Row m of dt and row m of the roster describe the same student, because roster
				// rows were added in dt order.
				long CurrStuRefNum = Convert.ToInt64(dt.Rows[m]["StuRefNum"]);

				foreach (DataRow dr in dtScore.Select("StuRefNum = " + CurrStuRefNum.ToString()))
				{
					int AssessmentID = Convert.ToInt32(dr["AssessmentID"]);
					int ResultID = Convert.ToInt32(dr["ResultID"]);
					double ResultValue = Convert.ToDouble(dr["ResultValue"]);
					string ScoreNote = dr["ScoreNote"].ToString();

					// Each stored result is matched to a course assessment by AssessmentID. The
					// position j of the match picks that assessment's column pair in the roster
					// row.
					for (int j = 0; j < dtCourseAssessmentCount; j++)
					{
						int IDfromCourseAssessment = Convert.ToInt32(dtCourseAssessment.Rows[j]["AssessmentID"]);
						if (AssessmentID == IDfromCourseAssessment)
						{
							dtStuRosterScores.Rows[m][(j * 2) + 3] = ResultID;
						}
					}
				}
			}

			for (int m = 0; m < dtStuRosterScores.Rows.Count; m++)
			{
				int CalculatedResultID = 0;
				bool IsLockedResult = false;

				// These come straight from the roster query, so a student without a stored result
				// gets Grade 0 and Locked false.
				CalculatedResultID = Convert.ToInt32(dt.Rows[m]["CalculatedResultID"]);
				IsLockedResult = Convert.ToBoolean(dt.Rows[m]["IsLockedResult"]);

				dtStuRosterScores.Rows[m]["Grade"] = CalculatedResultID;
				dtStuRosterScores.Rows[m]["Locked"] = IsLockedResult;
			}

			// get result definitions
			string strSql2a = "";

			// From 2019 on, definitions are sorted by Value in descending order, so row 0 holds
			// the highest value. Definitions flagged IsNotUsedInCalculation show an empty
			// ValueDisplay. SB_Name and SB_Cutoff join only to standards-based definitions in the
			// benchmark's standards-based subject area. Before 2019 the query is not filtered by
			// grade term, returns constants for the value and standards-based columns, and orders
			// by ID.
			if (buildyear >= 2019)
			{
				strSql2a = "SELECT rd.ID , rd.Name , rd.Description , rd.ResultColor , rd.Value , (CASE WHEN rd.IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(rd.Value, 1) END) AS ValueDisplay , rd.IsProficiencyTarget , (CASE WHEN rd.IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay , rd.SB_ID , rd.IsNotUsedInCalculation , (CASE WHEN rd.IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay " +
						", sbrd.Name AS SB_Name, sbrd.Cutoff AS SB_Cutoff " +
						"FROM " + competency_resultdefs_tablename + " rd " +
						"LEFT JOIN " + SB_ResultDefs_tablename + " sbrd ON rd.SB_ID = sbrd.ID AND sbrd.SubjectAreaID = " + SubjectAreaID_SB + " " +
						"WHERE rd.CourseNumber = " + course_number.ToString() + " " +
						"AND rd.SectionID = " + course_section_id.ToString() + " " +
						"AND rd.GradeTermCode = " + grade_term_code.ToString() + " " +
						"ORDER BY rd.Value DESC, ValueDisplay DESC;";
			}
			else
			{
				strSql2a = "SELECT rd.ID , rd.Name , rd.Description , rd.ResultColor , 0 AS Value , 0 AS IsProficiencyTarget , 'No' AS IsProficiencyTargetDisplay , '' AS SB_ID , '' AS SB_Name, 0 AS IsNotUsedInCalculation , 'No' AS IsNotUsedInCalculationDisplay , 0 AS SB_Cutoff " +
						"FROM " + competency_resultdefs_tablename + " rd " +
						"WHERE rd.CourseNumber = " + course_number.ToString() + " " +
						"AND rd.SectionID = " + course_section_id.ToString() + " " +
						"ORDER BY rd.ID;";
			}
			DataTable dtResultDefs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSql2a);
			// ResultValue100 is the Value of the first definition row. That is the highest value
			// from 2019 on. It is 0 before 2019, where Value is a constant 0, and 0 when no
			// definitions exist.
			double ResultValue100 = 0;
			if (dtResultDefs.Rows.Count > 0)
			{
				ResultValue100 = Convert.ToDouble(dtResultDefs.Rows[0]["Value"]);
			}

			// The calculation receives the roster, the stored per-assessment results, the
			// definitions and the benchmark settings row. The code below reads StuRefNum, Grade,
			// Locked and ResultValue from its output by row index, alongside the roster row at the
			// same index.
			DataTable dtAssessmentResult = AldaTor.Gradebook.CalculateAssessmentResults(dtStuRosterScores, course_number, dtScore, dtResultDefs, drBmkCurrList);

			if (dtAssessmentResult.Rows.Count > 0)
			{
				if (buildyear >= 2019)
				{
					// Only from 2019 on is the calculated result written back to the competency
					// results table, and DoSetStuCurFinalGrade writes only the first output row.
					DoSetStuCurFinalGrade(dtAssessmentResult, course_number, course_section_id, grade_term_code, subject_area_id, standard_id, benchmark_group_id, benchmark_id);
				}

				// Calculation type 1 mirrors the result into the gradebook scores table as a score
				// for the benchmark's category and assignment ids.
				if (AssessmentCalculationType == 1)
				{
					// update the benchmark assignment score as well
					string strScoresTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");

					string strSql80 = "";
					string strSql81 = "";
					string strSql82 = "";

					// For each student, a locked result uses the output ResultValue as the score
					// and an unlocked one uses the roster Percentage. For example, a locked
					// student with ResultValue 3 gets Score = 3 whatever the percentage. An
					// existing score is updated when a result was calculated (Grade above 0) and
					// deleted when not. A missing score is inserted only when a result exists.
					for (int ij = 0; ij < dtAssessmentResult.Rows.Count; ij++)
					{
						long CurrStuRefNum = Convert.ToInt64(dtAssessmentResult.Rows[ij]["StuRefNum"]);
						bool IsLockedResult = Convert.ToBoolean(dtStuRosterScores.Rows[ij]["Locked"]);
						double ResultValue = Convert.ToDouble(dtAssessmentResult.Rows[ij]["ResultValue"]);
						double perc = Convert.ToDouble(dtStuRosterScores.Rows[ij]["Percentage"]);
						int CalculatedResult = Convert.ToInt32(dtAssessmentResult.Rows[ij]["Grade"]);

						double perc_final = 0;
						if (IsLockedResult)
						{
							perc_final = ResultValue;
						}
						else
						{
							perc_final = perc;
						}

						// check if the score has been inserted in the score data table

						DataTable dtScoreReal = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ScoresID , Score FROM " + strScoresTablename + " WHERE StuRefNum = " + CurrStuRefNum.ToString() + " AND CategoryID = " + CategoryID + " AND AssignmentID = " + AssignmentID + ";");
						if (dtScoreReal.Rows.Count > 0)
						{
							int ScoresID = Convert.ToInt32(dtScoreReal.Rows[0]["ScoresID"]);

							if (CalculatedResult > 0)
							{
								strSql81 = strSql81 + "UPDATE " + strScoresTablename + " SET Score = " + perc_final.ToString() + " WHERE ScoresID = " + ScoresID.ToString() + ";";
							}
							else
							{
								strSql82 = strSql82 + "DELETE FROM " + strScoresTablename + " WHERE ScoresID = " + ScoresID.ToString() + ";";
							}
						}
						else
						{
							if (CalculatedResult > 0)
							{
								strSql80 = strSql80 + "INSERT INTO " + strScoresTablename + " (StuRefNum, CategoryID, AssignmentID, Score) VALUES(" + CurrStuRefNum.ToString() + ", " + CategoryID + ", " + AssignmentID + ", " + perc_final.ToString() + ");";
							}
						}
					}

					// All collected statements run in one transaction call, with inserts first,
					// then updates, then deletes. If no student needed a change, nothing is sent.
					if (strSql80 != "" || strSql81 != "" || strSql82 != "")
					{
						TelmeLio.DataAccess.RunNonQueryTransaction(strSql80 + strSql81 + strSql82);
					}
				}

				// Calculation type 2 mirrors the result into the standards-based benchmark results
				// table, which is keyed by the standards-based ids, the instance id, the teacher
				// and the term or date.
				if (AssessmentCalculationType == 2)
				{
					// update the benchmark assignment score as well
					string strSql78 = "SELECT Teacher FROM " + strSysInfoTeachersTablename + " WHERE TeacherNumber = " + teachernumber.ToString() + ";";
					DataTable dtTeacher = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSql78);
					// Row 0 is read directly, so the section's teacher number must exist in the
					// teachers table or this line throws.
					string Teacher = GalmeNia.Common_thread_safe.StringCleaner(dtTeacher.Rows[0]["Teacher"].ToString());

					string Term1 = "";
					// Maps the grade term code to the term label stored with each result. Codes 1
					// and 17 both give YR, 2 and 3 give S1 and S2, 4 to 7 give Q1 to Q4, 8 to 10
					// give T1 to T3, and 11 to 16 give H1 to H6. Any other code leaves Term1
					// empty.
					switch (grade_term_code)
					{
						case 1:
						case 17://set to year
							Term1 = "YR";
							break;
						case 2:
							Term1 = "S1";
							break;
						case 3:
							Term1 = "S2";
							break;
						case 4:
							Term1 = "Q1";
							break;
						case 5:
							Term1 = "Q2";
							break;
						case 6:
							Term1 = "Q3";
							break;
						case 7:
							Term1 = "Q4";
							break;
						case 8:
							Term1 = "T1";
							break;
						case 9:
							Term1 = "T2";
							break;
						case 10:
							Term1 = "T3";
							break;
						case 11:
							Term1 = "H1";
							break;
						case 12:
							Term1 = "H2";
							break;
						case 13:
							Term1 = "H3";
							break;
						case 14:
							Term1 = "H4";
							break;
						case 15:
							Term1 = "H5";
							break;
						case 16:
							Term1 = "H6";
							break;
					}

					// The instance id is C followed by the course number padded with zeros to at
					// least three digits. For example, 7 gives C007, and 1234 gives C1234 because
					// PadLeft never truncates.
					string BenchmarkInstanceID = "C" + course_number.ToString().PadLeft(3, '0');

					string strSql70 = "";
					string strSql71 = "";
					string strSql83 = "";

					for (int ij = 0; ij < dtStuRosterScores.Rows.Count; ij++)
					{
						long CurrStuRefNum = Convert.ToInt64(dtStuRosterScores.Rows[ij]["StuRefNum"]);
						double ResultValue = Convert.ToDouble(dtStuRosterScores.Rows[ij]["ResultValue"]);
						string calculatedResultID = dtStuRosterScores.Rows[ij]["Grade"].ToString();

						double ResultPercent = 0;
						if (ResultValue100 > 0)
						{
							ResultPercent = ResultValue / ResultValue100;
						}

						// CompetencyResultID stays the literal text NULL when no result was
						// calculated (Grade "0"), and that value selects the delete path below.
						// Otherwise it is the SB_ID of the definition whose ID matches Grade, and
						// the [0] index throws if that ID is missing from the definitions.
						string CompetencyResultID = "NULL";
						if (calculatedResultID != "0")
						{
							CompetencyResultID = dtResultDefs.Select("ID = '" + calculatedResultID + "'")[0]["SB_ID"].ToString();
						}

						// The grade level comes from the roster query row for the same student.
						// This Select always finds a row, because every roster row was built from
						// dt.
						int GradeLevel = Convert.ToInt32(dt.Select("StuRefNum = " + CurrStuRefNum.ToString())[0]["StudentGrade"]);

						// This lookup matches on the end-of-term Date, while the update and delete
						// below match on the Term label instead. When EndOfTermDate is NULL, the
						// comparison Date = NULL is never true in SQL, so no row is found and the
						// insert branch runs.
						string strSql73a = "SELECT SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , DATE_FORMAT(Date, '%m/%d/%Y') AS Date , ResultID , ResultPercent , IsCalculated , TeacherNumber , Teacher , Comment , Term , GradeLevel , StuRefNum " +
							"FROM " + strSBBenchmarkResultsTablename + " " +
							"WHERE StuRefNum = " + CurrStuRefNum.ToString() + " " +
							"AND SubjectAreaID = " + SubjectAreaID_SB + " " +
							"AND StandardID = " + StandardID_SB + " " +
							"AND BenchmarkGroupID = " + BenchmarkGroupID_SB + " " +
							"AND BenchmarkID = " + BenchmarkID_SB + " " +
							"AND BenchmarkInstanceID = '" + BenchmarkInstanceID + "' " +
							"AND TeacherNumber = " + teachernumber.ToString() + " " +
							"AND Date = " + EndOfTermDate + ";";

						DataTable dtResultActualTest = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSql73a);

						// An existing row gets the standards-based result ID, with ResultPercent
						// cleared to NULL, IsCalculated set to 0 and IsCBG set to 1, or it is
						// deleted when no result was calculated. A missing row is inserted only
						// when a result exists.
						if (dtResultActualTest.Rows.Count > 0)
						{
							if (CompetencyResultID != "NULL")
							{
								strSql70 = strSql70 + "UPDATE " + strSBBenchmarkResultsTablename + " " +
													"SET ResultID = '" + CompetencyResultID + "' , ResultPercent = NULL , IsCalculated = 0 , IsCBG = 1 " +
													"WHERE StuRefNum = " + CurrStuRefNum.ToString() + " " +
													"AND SubjectAreaID = " + SubjectAreaID_SB + " " +
													"AND StandardID = " + StandardID_SB + " " +
													"AND BenchmarkGroupID = " + BenchmarkGroupID_SB + " " +
													"AND BenchmarkID = " + BenchmarkID_SB + " " +
													"AND BenchmarkInstanceID = '" + BenchmarkInstanceID + "' " +
													"AND TeacherNumber = " + teachernumber.ToString() + " " +
													"AND Term = '" + Term1 + "' " +
													";";
							}
							else
							{
								strSql83 = strSql83 + "DELETE FROM " + strSBBenchmarkResultsTablename + " " +
													"WHERE StuRefNum = " + CurrStuRefNum.ToString() + " " +
													"AND SubjectAreaID = " + SubjectAreaID_SB + " " +
													"AND StandardID = " + StandardID_SB + " " +
													"AND BenchmarkGroupID = " + BenchmarkGroupID_SB + " " +
													"AND BenchmarkID = " + BenchmarkID_SB + " " +
													"AND BenchmarkInstanceID = '" + BenchmarkInstanceID + "' " +
													"AND TeacherNumber = " + teachernumber.ToString() + " " +
													"AND Term = '" + Term1 + "' " +
													";";
							}
						}
						else
						{
							if (CompetencyResultID != "NULL")
							{
								// ON DUPLICATE KEY UPDATE makes an insert that collides with a key
								// refresh only the teacher number and name, instead of failing the
								// whole transaction.
								strSql71 = strSql71 + "INSERT INTO " + strSBBenchmarkResultsTablename + " " +
													"(SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, ResultID, ResultPercent, IsCalculated, IsCBG, TeacherNumber, Teacher, Comment, Term, GradeLevel, StuRefNum) " +
													"VALUES(" + SubjectAreaID_SB + " , " + StandardID_SB + " , " + BenchmarkGroupID_SB + " , " + BenchmarkID_SB + " , '" + BenchmarkInstanceID + "' , " + EndOfTermDate + " , '" + CompetencyResultID + "' , NULL , 0 , 1 ," + teachernumber.ToString() + " ,'" + Teacher + "' , NULL ,'" + Term1 + "' , " + GradeLevel.ToString() + " ," + CurrStuRefNum.ToString() + " ) ON DUPLICATE KEY UPDATE TeacherNumber = " + teachernumber.ToString() + ", Teacher = '" + Teacher + "';";
							}
						}
					}

					// The statements run in one transaction call, in the order inserts, updates,
					// deletes. The call is skipped when all three strings are empty.
					if (strSql71 != "" || strSql70 != "" || strSql83 != "")
					{
						TelmeLio.DataAccess.RunNonQueryTransaction(strSql71 + strSql70 + strSql83);
					}
				}

			}

			return dtAssessmentResult;
		}

		/// <summary>
		/// Writes the calculated result ID and lock flag from the first row of dt into the
		/// competency results table for the given section, term, benchmark and student. A SELECT
		/// first decides between UPDATE and INSERT. Returns true only when the statement reports at
		/// least one affected row. dt must hold a row, which the caller checks before calling.
		/// </summary>
		protected bool DoSetStuCurFinalGrade(DataTable dt, int course_number, int course_section_id, int grade_term_code, string subject_area_id, string standard_id, string benchmark_group_id, string benchmark_id)
		{
			string competency_assessmentresults_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");

			string subject_area_id_sql = SqlEscape(subject_area_id);
			string standard_id_sql = SqlEscape(standard_id);
			string benchmark_group_id_sql = SqlEscape(benchmark_group_id);
			string benchmark_id_sql = SqlEscape(benchmark_id);

			long StuRefNum = Convert.ToInt64(dt.Rows[0]["StuRefNum"]);
			bool Locked = Convert.ToBoolean(dt.Rows[0]["Locked"]);
			int CalculatedResultID = Convert.ToInt32(dt.Rows[0]["Grade"]);
			double ResultValue = Convert.ToDouble(dt.Rows[0]["ResultValue"]);

			string strSql3 = "SELECT * FROM " + competency_assessmentresults_tablename + " " +
							"WHERE CourseNumber = " + course_number.ToString() + " " +
							"AND SectionID = " + course_section_id.ToString() + " " +
							"AND GradeTermCode = " + grade_term_code.ToString() + " " +
							"AND SubjectAreaID = '" + subject_area_id_sql + "' " +
							"AND StandardID = '" + standard_id_sql + "' " +
							"AND BenchmarkGroupID = '" + benchmark_group_id_sql + "' " +
							"AND BenchmarkID = '" + benchmark_id_sql + "' " +
							"AND StuRefNum = " + StuRefNum.ToString() + ";";
			DataTable dtExistCheck = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSql3);
			string strSql35 = "";
			if (dtExistCheck.Rows.Count > 0)
			{
				// Locked.ToString() gives True or False, which MySQL accepts as its boolean
				// literals 1 and 0.
				strSql35 = "UPDATE " + competency_assessmentresults_tablename + " SET CalculatedResultID = " + CalculatedResultID.ToString() + " , IsLockedResult = " + Locked.ToString() + " " +
							"WHERE CourseNumber = " + course_number.ToString() + " " +
							"AND SectionID = " + course_section_id.ToString() + " " +
							"AND GradeTermCode = " + grade_term_code.ToString() + " " +
							"AND SubjectAreaID = '" + subject_area_id_sql + "' " +
							"AND StandardID = '" + standard_id_sql + "' " +
							"AND BenchmarkGroupID = '" + benchmark_group_id_sql + "' " +
							"AND BenchmarkID = '" + benchmark_id_sql + "' " +
							"AND StuRefNum = " + StuRefNum.ToString() + ";";
			}
			else
			{
				strSql35 = "INSERT INTO " + competency_assessmentresults_tablename + " (CourseNumber , SectionID , GradeTermCode , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , StuRefNum , CalculatedResultID , IsLockedResult) " +
							"VALUES (" + course_number.ToString() + ", " + course_section_id.ToString() + ", " + grade_term_code.ToString() + ", '" + subject_area_id_sql + "', " +
							"'" + standard_id_sql + "', '" + benchmark_group_id_sql + "', '" + benchmark_id_sql + "', " + StuRefNum.ToString() + " , " + CalculatedResultID.ToString() + ", " + Locked.ToString() + ");";
			}

			int numrows_a = 0;

			if (strSql35 != "")
			{
				numrows_a = TelmeLio.DataAccess.RunNonQueryTransaction(strSql35);
			}

			if (numrows_a > 0)
			{
				// it worked
				return true;
			}
			else
			{
				// it did not
				return false;
			}
		}

		/// <summary>
		/// Escapes characters that are special inside single-quoted MySQL string literals. A null
		/// value is treated as an empty string, so a null id is compared with an empty column
		/// value.
		/// </summary>
		protected static string SqlEscape(string value)
		{
			return MySqlHelper.EscapeString(value ?? "");
		}
	}

	/// <summary>
	/// Inherits CalculateGrades to reuse DoCalculate, and each returned item is itself a
	/// SaveGradeLock carrying the result strings.
	/// </summary>
	public class SaveGradeLock : CalculateGrades
	{
		/// <summary>
		/// The save must come first because DoCalculate reads the stored result ID and lock flag
		/// back from the same table. On success, each output row becomes one item, and an empty
		/// calculation output gives an empty list. When the save affects no row, the list holds one
		/// item whose only set field is saved = "False".
		/// </summary>
		public List<SaveGradeLock> FetchSaveLetterGradeLock(long StuRefNum, int course_number, int course_section_id, int grade_term_code, string subject_area_id, string standard_id, string benchmark_group_id, string benchmark_id, int result_id, int is_grade_lockedChk)
		{
			List<SaveGradeLock> saveGradeLocks = new List<SaveGradeLock>();

			if (DoSaveLetterGradeLock(StuRefNum, course_number, course_section_id, grade_term_code, subject_area_id, standard_id, benchmark_group_id, benchmark_id, result_id, is_grade_lockedChk))
			{
				saveGradeLocks = DoCalculate(StuRefNum, course_number, course_section_id, grade_term_code, subject_area_id, standard_id, benchmark_group_id, benchmark_id).Rows.Cast<DataRow>().Select(row => new SaveGradeLock { percent = row["PercentageDisplay"].ToString(), grade = row["Grade"].ToString(), locked = row["Locked"].ToString(), calculated_result_color = row["ResultColor"].ToString(), assessment_result_color = "", calculated_result_text = row["ResultText"].ToString(), assessment_result_text = "" }).ToList();
			}
			else
			{
				saveGradeLocks.Add(new SaveGradeLock { saved = "False" });
			}

			return saveGradeLocks;
		}

		/// <summary>
		/// Stores result_id and the lock flag with an UPDATE only. When no row exists yet for this
		/// student, benchmark, section and term, zero rows are affected, nothing is created here,
		/// and the method returns false.
		/// </summary>
		protected bool DoSaveLetterGradeLock(long StuRefNum, int course_number, int course_section_id, int grade_term_code, string subject_area_id, string standard_id, string benchmark_group_id, string benchmark_id, int result_id, int is_grade_lockedChk)
		{
			string competency_assessmentresults_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");

			// Any nonzero is_grade_lockedChk counts as locked: 1 gives True and 0 gives False. The
			// value is then written as the MySQL literal True or False.
			bool is_locked = Convert.ToBoolean(is_grade_lockedChk);

			string strSql35 = "";
			// lock and unlock scenario first
			strSql35 = strSql35 + "UPDATE " + competency_assessmentresults_tablename + " SET CalculatedResultID = " + result_id.ToString() + " , IsLockedResult = " + is_locked.ToString() + " " +
				"WHERE CourseNumber = " + course_number.ToString() + " " +
				"AND SectionID = " + course_section_id.ToString() + " " +
				"AND GradeTermCode = " + grade_term_code.ToString() + " " +
				"AND SubjectAreaID = '" + SqlEscape(subject_area_id) + "' " +
				"AND StandardID = '" + SqlEscape(standard_id) + "' " +
				"AND BenchmarkGroupID = '" + SqlEscape(benchmark_group_id) + "' " +
				"AND BenchmarkID = '" + SqlEscape(benchmark_id) + "' " +
				"AND StuRefNum = " + StuRefNum.ToString() + ";";

			int numrows_a = 0;

			if (strSql35 != "")
			{
				numrows_a = TelmeLio.DataAccess.RunNonQueryTransaction(strSql35);
			}

			if (numrows_a > 0)
			{
				// it worked
				return true;
			}
			else
			{
				// it did not
				return false;
			}
		}
    }
}
