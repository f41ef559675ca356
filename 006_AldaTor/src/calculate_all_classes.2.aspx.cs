/*
 * Recalculates the stored final term and year grades of every student in every course section of
 * the current teacher, then writes them back. The click handler loads each section's grade
 * calculation settings and its student grade rows, and turns each row's grading periods and exam
 * into GradingPeriod objects. It then switches on the grading scheme and term code to choose which
 * grade to compute. Term and quarter or hexamester year grades go through GradeCalculator, which
 * weights assignment percentages or, when needed, letter grade values. Semester and trimester year
 * grades are weighted from letter grades only. Values from the student's sections of other terms
 * are read by extra queries, and each section's UPDATE statements are run together as one
 * transaction.
 */
using AldaTor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using DorneNia;
using ZENRETIXGroupings;
using ZENRETIXLocksheet;
using ZENRETIXReportCards;
using NorleTroArea;
using BririVio;
using System.Data;

public partial class calculate_all_classes : System.Web.UI.Page
{
	#region Constants

	//Grade term codes. They are used for the grade columns as well as for the course section term codes.
	private const Int32 COL_SEMESTER_1 = 2;
	/// <summary>
	/// Grade term codes of the quarter, hexamester and exam columns, used to key the calculation
	/// settings and to load assignments and cutoffs.
	/// </summary>
	private const Int32 COL_SEMESTER_2 = 3;
	private const Int32 COL_QUARTER_1 = 4;
	private const Int32 COL_QUARTER_2 = 5;
	private const Int32 COL_QUARTER_3 = 6;
	private const Int32 COL_QUARTER_4 = 7;
	private const Int32 COL_TRIMESTER_1 = 8;
	private const Int32 COL_TRIMESTER_2 = 9;
	private const Int32 COL_TRIMESTER_3 = 10;
	private const Int32 COL_HEXAMESTER_1 = 11;
	private const Int32 COL_HEXAMESTER_2 = 12;
	private const Int32 COL_HEXAMESTER_3 = 13;
	private const Int32 COL_HEXAMESTER_4 = 14;
	private const Int32 COL_HEXAMESTER_5 = 15;
	private const Int32 COL_HEXAMESTER_6 = 16;
	private const Int32 COL_EXAM_YEAR = 18;
	private const Int32 COL_EXAM_SEMESTER_1 = 19;
	private const Int32 COL_EXAM_SEMESTER_2 = 20;
	private const Int32 COL_EXAM_TRIMESTER_1 = 25;
	private const Int32 COL_EXAM_TRIMESTER_2 = 26;
	private const Int32 COL_EXAM_TRIMESTER_3 = 27;
	private const Int32 COL_EXAM_HEXAMESTER_YEAR = 34;

	//Grading schemes.
	private const Int32 GS_QUARTER_SEMESTER_YEAR = 1;
	/// <summary>
	/// Scheme ids compared against each student row's GradingSchemeID; any other id skips the
	/// student.
	/// </summary>
	private const Int32 GS_QUARTER_SEMESTER_EXAM = 2;
	private const Int32 GS_QUARTER_YEAR = 3;
	private const Int32 GS_HEXAMESTER_SEMESTER_YEAR = 5;
	private const Int32 GS_HEXAMESTER_SEMESTER_EXAM = 6;
	private const Int32 GS_HEXAMESTER_YEAR = 7;
	private const Int32 GS_SEMESTER_YEAR = 9;
	private const Int32 GS_QUARTER_SEMESTER_EXAM_NO_YEAR = 12;
	private const Int32 GS_HEXAMESTER_SEMESTER_EXAM_NO_YEAR = 14;
	private const Int32 GS_HEXAMESTER_TRIMESTER_EXAM_NO_YEAR = 18;
	private const Int32 GS_HEXAMESTER_TRIMESTER_YEAR = 22;
	private const Int32 GS_HEXAMESTER_TRIMESTER_EXAM = 23;
	private const Int32 GS_HEXAMESTER_YEAR_BY_TRIMESTER = 24;
	private const Int32 GS_TRIMESTER_YEAR = 26;

	#endregion

	#region Event Handlers

	/// <summary>
	/// Runs the full recalculation for every course section of the current teacher, then shows the
	/// success message and refreshes the send-to-office link.
	/// </summary>
	protected void btn_execute_Click(object sender, EventArgs e)
	{
		//***** The purpose of this method is to re-calculate the gradesheet grades for the student for the course. *****
		//Initialize the variables.
		//Get the tablename.
		string gradesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
		//Gets the table name for course sections.
		string csTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		//Checks to make sure the IsRoundToDetermineGrades session variable is populated. It determines if we want to utilize decimal values or not.
		Boolean isRoundToDetermineGrades = Convert.ToBoolean(Gradebook.GetSessionObj("IsRoundToDetermineGrades"));
		//Gets the current teacher number.
		int teacherNum = Gradebook.GetCurrentTeacherNum();
		//Gets all the course sections for the current teacher.
		DataTable dtCourseSection = LoadTeacherCourseSections(teacherNum);
		// Collects the UPDATE statements of one section, reset for each section and run once after
		// all its students are processed.
		string updateQuery = "";

		for (int i = 0; i < dtCourseSection.Rows.Count; i++)
		{
			updateQuery = "";
			Int32 courseNum = Convert.ToInt32(dtCourseSection.Rows[i]["CourseNum"]);
			Int32 sectionID = Convert.ToInt32(dtCourseSection.Rows[i]["SectionID"]);
			// The section's own teacher number is used for the settings, grades and cutoffs below,
			// not the current teacher's number.
			Int32 teacherNumber = Gradebook.GetCourseSectionTeacherNumber(courseNum, sectionID);
			// Settings are read once per section, with one row per grade term code expected, and
			// shared by all its students.
			string gradeCalcTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
			string gradeCalcQuery = "SELECT GradeCalculationType , IsGradeScaleBased , GradeScaleMax , GradeTermCode FROM " + gradeCalcTable +
				" WHERE CourseNumber = " + courseNum + " AND SectionID = " + sectionID + " AND TeacherNumber = " + teacherNumber + ";";
			DataTable dtGradeCalculation = DataAccess.RunSqlQuerywithDataTable(gradeCalcQuery);
			//Load the grade calculation settings of every grading period. They are shared by all the students of the section.
			Dictionary<Int32, GradeCalculation> gradeCalculations = LoadGradeCalculations(dtGradeCalculation);

			// Each returned row holds one student's weights, final grades and lock flags for every
			// grading period of this section.
			DataTable dtStudentGrades = LoadStudentGrades(teacherNumber , courseNum , sectionID);
			for (int j = 0; j < dtStudentGrades.Rows.Count; j++)
			{
				DataRow studentRow = dtStudentGrades.Rows[j];
				Int32 courseTermType = Convert.ToInt32(studentRow["CourseTermType"]);
				Int32 termCode = Convert.ToInt32(studentRow["TermCode"]);
				Int32 gradingSchemeId = Convert.ToInt32(studentRow["GradingSchemeID"]);
				Int32 sem1GradeWeight = Convert.ToInt32(studentRow["Sem1GradeWeight"]);
				Int32 sem2GradeWeight = Convert.ToInt32(studentRow["Sem2GradeWeight"]);
				Int32 tri1GradeWeight = Convert.ToInt32(studentRow["Tri1GradeWeight"]);
				Int32 tri2GradeWeight = Convert.ToInt32(studentRow["Tri2GradeWeight"]);
				Int32 tri3GradeWeight = Convert.ToInt32(studentRow["Tri3GradeWeight"]);
				Int32 examGradeWeightYear = Convert.ToInt32(studentRow["ExamGradeWeightYear"]);
				Int32 examGradeWeightS1T1 = Convert.ToInt32(studentRow["ExamGradeWeightS1T1"]);
				Int32 examGradeWeightT2 = Convert.ToInt32(studentRow["ExamGradeWeightT2"]);
				Int32 examGradeWeightS2T3 = Convert.ToInt32(studentRow["ExamGradeWeightS2T3"]);
				Int32 gradesID = Convert.ToInt32(studentRow["GradesID"]);
				Int64 stuRefNum = Convert.ToInt64(studentRow["StuRefNum"]);
				String studentName = Convert.ToString(studentRow["StudentName"]);
				Boolean isLockedSem1GradeFinal = Convert.ToBoolean(studentRow["IsLockedSem1GradeFinal"]);
				Boolean isLockedSem2GradeFinal = Convert.ToBoolean(studentRow["IsLockedSem2GradeFinal"]);
				GradingPeriod q1 = ReadGradingPeriod(studentRow, "Qtr1", "Q1", COL_QUARTER_1, sectionID, gradeCalculations);
				GradingPeriod q2 = ReadGradingPeriod(studentRow, "Qtr2", "Q2", COL_QUARTER_2, sectionID, gradeCalculations);
				GradingPeriod q3 = ReadGradingPeriod(studentRow, "Qtr3", "Q3", COL_QUARTER_3, sectionID, gradeCalculations);
				GradingPeriod q4 = ReadGradingPeriod(studentRow, "Qtr4", "Q4", COL_QUARTER_4, sectionID, gradeCalculations);
				Boolean isLockedTri1GradeFinal = Convert.ToBoolean(studentRow["IsLockedTri1GradeFinal"]);
				Boolean isLockedTri2GradeFinal = Convert.ToBoolean(studentRow["IsLockedTri2GradeFinal"]);
				Boolean isLockedTri3GradeFinal = Convert.ToBoolean(studentRow["IsLockedTri3GradeFinal"]);
				GradingPeriod hex1 = ReadGradingPeriod(studentRow, "Hex1", "H1", COL_HEXAMESTER_1, sectionID, gradeCalculations);
				GradingPeriod hex2 = ReadGradingPeriod(studentRow, "Hex2", "H2", COL_HEXAMESTER_2, sectionID, gradeCalculations);
				GradingPeriod hex3 = ReadGradingPeriod(studentRow, "Hex3", "H3", COL_HEXAMESTER_3, sectionID, gradeCalculations);
				GradingPeriod hex4 = ReadGradingPeriod(studentRow, "Hex4", "H4", COL_HEXAMESTER_4, sectionID, gradeCalculations);
				GradingPeriod hex5 = ReadGradingPeriod(studentRow, "Hex5", "H5", COL_HEXAMESTER_5, sectionID, gradeCalculations);
				GradingPeriod hex6 = ReadGradingPeriod(studentRow, "Hex6", "H6", COL_HEXAMESTER_6, sectionID, gradeCalculations);
				Int32 examGradeFinal = Convert.ToInt32(studentRow["ExamGradeFinal"]);
				Boolean isLockedExamGradeFinal = Convert.ToBoolean(studentRow["IsLockedExamGradeFinal"]);
				Boolean isLockedYearGradeFinal = Convert.ToBoolean(studentRow["IsLockedYearGradeFinal"]);
				Boolean isCalcFromLetterGrade = Convert.ToBoolean(Gradebook.GetSessionObj("IsCalcUsingLetterGrades"));

				//The exam grade is shared by all the exam columns, only the weight and the calculation settings differ.
				Func<Int32, Int32, GradingPeriod> createExamPeriod = (column, weight) => CreateExamPeriod(column, sectionID, weight, examGradeFinal, isLockedExamGradeFinal, gradeCalculations);
				// Reads a stored final grade of this student from the section of the given term,
				// giving 0 when there is none.
				Func<String, Int32, Int32> loadTermGrade = (gradeColumn, gradeTermCode) => LoadTermGradeFinal(gradesTable, csTable, gradeColumn, gradeTermCode, stuRefNum, courseNum);
				Func<String, String> buildUpdateQuery = setClause => "UPDATE " + gradesTable + " SET " + setClause + " WHERE GradesID = " + gradesID + " AND CourseNumber = " + courseNum + " AND SectionID = " + sectionID + " AND StuRefNum = " + stuRefNum + ";";

				//Create the main assignment data table used for the percentage calculations.
				DataTable dtAssignmentList = Gradebook.CreateMainDataTable();
				// A single-row table for this student that the calculator passes to the percentage
				// calculation of each grading period.
				DataRow mainDataRow = dtAssignmentList.NewRow();
				mainDataRow["GradesID"] = gradesID;
				mainDataRow["StuRefNum"] = stuRefNum;
				mainDataRow["Student"] = studentName;
				mainDataRow["Grade"] = 0;
				mainDataRow["Locked"] = 0;
				mainDataRow["Points"] = 0;
				mainDataRow["PercentageDisplay"] = 0;
				mainDataRow["Percentage"] = 0;
				dtAssignmentList.Rows.Add(mainDataRow);

				//Start forming the necessary variables to load the grade scales.
				String gradingScaleNull = Convert.ToString(DateTime.Now.Date.Month) + "/" + Convert.ToString(DateTime.Now.Date.Day) + "/" + Convert.ToString(DateTime.Now.Date.Year);
				// The date string is today's month, day and year, without leading zeros, joined by
				// slashes, and it is passed on to the percentage calculation.
				GradeCalculator calculator = new GradeCalculator(teacherNumber, courseNum, courseTermType, isCalcFromLetterGrade, isRoundToDetermineGrades, gradingScaleNull, dtAssignmentList);
				GradingPeriod[] periods;
				GradingPeriod exam;
				Int32 yearGradeFinal;

				//Switch based on the grading scheme to determine if we are constructing semester, trimester, or end of year grades.
				switch (gradingSchemeId)
				{
					//Semester grades from quarters or hexamesters.
					case GS_QUARTER_SEMESTER_YEAR:
					// Inside this switch, continue moves on to the next student, so nothing is
					// written for that student, while break adds the built statement.
					case GS_QUARTER_SEMESTER_EXAM:
					case GS_QUARTER_SEMESTER_EXAM_NO_YEAR:
					case GS_HEXAMESTER_SEMESTER_YEAR:
					case GS_HEXAMESTER_SEMESTER_EXAM:
					case GS_HEXAMESTER_SEMESTER_EXAM_NO_YEAR:
					{
						Boolean isHexamester = gradingSchemeId == GS_HEXAMESTER_SEMESTER_YEAR || gradingSchemeId == GS_HEXAMESTER_SEMESTER_EXAM || gradingSchemeId == GS_HEXAMESTER_SEMESTER_EXAM_NO_YEAR;
						Boolean isSemesterExam = gradingSchemeId != GS_QUARTER_SEMESTER_YEAR && gradingSchemeId != GS_HEXAMESTER_SEMESTER_YEAR;
						Boolean isYearGradeUpdated = gradingSchemeId != GS_QUARTER_SEMESTER_EXAM_NO_YEAR && gradingSchemeId != GS_HEXAMESTER_SEMESTER_EXAM_NO_YEAR;

						//Semester 1 grade calculation.
						if (termCode == COL_SEMESTER_1)
						{
							// A locked final grade is never overwritten.
							if (isLockedSem1GradeFinal)
							{
								continue;
							}
							periods = isHexamester ? new GradingPeriod[] { hex1, hex2, hex3 } : new GradingPeriod[] { q1, q2 };
							exam = isSemesterExam ? createExamPeriod(COL_EXAM_SEMESTER_1, examGradeWeightS1T1) : null;
							// A total weight of 0 would make the weighted average divide by zero,
							// so such students are skipped. Example: quarter weights of 50 and 50
							// with no exam give 100 and the grade is calculated.
							if (SumWeights(periods, exam) <= 0)
							{
								continue;
							}
							// The exam settings are looked up even when exam is null, because the
							// calculator still checks the exam column's calculation type.
							Int32 s1GradeFinal = calculator.CalculateTermGrade(periods, exam, gradeCalculations[COL_EXAM_SEMESTER_1]);
							updateQuery += buildUpdateQuery("Sem1GradeFinal = " + s1GradeFinal);
						}
						//Semester 2 grade calculation.
						else if (termCode == COL_SEMESTER_2)
						{
							if (isLockedSem2GradeFinal)
							{
								continue;
							}
							periods = isHexamester ? new GradingPeriod[] { hex4, hex5, hex6 } : new GradingPeriod[] { q3, q4 };
							exam = isSemesterExam ? createExamPeriod(COL_EXAM_SEMESTER_2, examGradeWeightS2T3) : null;
							if (SumWeights(periods, exam) <= 0)
							{
								continue;
							}
							Int32 s2GradeFinal = calculator.CalculateTermGrade(periods, exam, gradeCalculations[COL_EXAM_SEMESTER_2]);
							String setClause = "Sem2GradeFinal = " + s2GradeFinal;
							if (isYearGradeUpdated)
							{
								yearGradeFinal = 0;
								//The end of year grade is formed from both semesters and the year exam.
								if (!isSemesterExam)
								{
									// Semester 1's grade is read back from the student's semester
									// 1 section, as stored there. A year grade is only calculated
									// for the two schemes without a semester exam; the other
									// schemes that update the year write 0.
									Int32 s1GradeFinal = loadTermGrade("Sem1GradeFinal", COL_SEMESTER_1);
									yearGradeFinal = CalculateFromLetterGrades(GradingPeriod.FromGrade(sem1GradeWeight, s1GradeFinal), GradingPeriod.FromGrade(sem2GradeWeight, s2GradeFinal), createExamPeriod(COL_EXAM_YEAR, examGradeWeightYear));
								}
								setClause += " , YearGradeFinal = " + yearGradeFinal;
							}
							updateQuery += buildUpdateQuery(setClause);
						}
						break;
					}

					//Trimester grades from hexamesters.
					case GS_HEXAMESTER_TRIMESTER_EXAM_NO_YEAR:
					// Trimester 1 reuses the semester 1 exam weight and trimester 3 the semester 2
					// exam weight, while trimester 2 has its own.
					case GS_HEXAMESTER_TRIMESTER_YEAR:
					case GS_HEXAMESTER_TRIMESTER_EXAM:
					{
						Boolean isTrimesterExam = gradingSchemeId != GS_HEXAMESTER_TRIMESTER_YEAR;
						Boolean isLocked;
						Int32 examColumn;
						Int32 examWeight;
						String gradeColumn;

						// The term code of the row picks which two hexamesters, exam column and
						// grade column belong to the trimester; other term codes skip the student.
						if (termCode == COL_TRIMESTER_1)
						{
							isLocked = isLockedTri1GradeFinal;
							periods = new GradingPeriod[] { hex1, hex2 };
							examColumn = COL_EXAM_TRIMESTER_1;
							examWeight = examGradeWeightS1T1;
							gradeColumn = "Tri1GradeFinal";
						}
						else if (termCode == COL_TRIMESTER_2)
						{
							isLocked = isLockedTri2GradeFinal;
							periods = new GradingPeriod[] { hex3, hex4 };
							examColumn = COL_EXAM_TRIMESTER_2;
							examWeight = examGradeWeightT2;
							gradeColumn = "Tri2GradeFinal";
						}
						else if (termCode == COL_TRIMESTER_3)
						{
							isLocked = isLockedTri3GradeFinal;
							periods = new GradingPeriod[] { hex5, hex6 };
							examColumn = COL_EXAM_TRIMESTER_3;
							examWeight = examGradeWeightS2T3;
							gradeColumn = "Tri3GradeFinal";
						}
						else
						{
							continue;
						}

						if (isLocked)
						{
							continue;
						}
						exam = isTrimesterExam ? createExamPeriod(examColumn, examWeight) : null;
						if (SumWeights(periods, exam) <= 0)
						{
							continue;
						}
						Int32 triGradeFinal = calculator.CalculateTermGrade(periods, exam, gradeCalculations[examColumn]);
						String setClause = gradeColumn + " = " + triGradeFinal;
						// The year grade is written only with trimester 3, and it is calculated
						// only for the scheme without trimester exams; the exam scheme with a year
						// writes 0.
						if (termCode == COL_TRIMESTER_3 && gradingSchemeId != GS_HEXAMESTER_TRIMESTER_EXAM_NO_YEAR)
						{
							yearGradeFinal = 0;
							//The end of year grade is formed from all trimesters and the year exam.
							if (!isTrimesterExam)
							{
								// Trimesters 1 and 2 come from the student's other sections, while
								// trimester 3 uses the grade just calculated.
								Int32 tri1GradeFinal = loadTermGrade("Tri1GradeFinal", COL_TRIMESTER_1);
								Int32 tri2GradeFinal = loadTermGrade("Tri2GradeFinal", COL_TRIMESTER_2);
								yearGradeFinal = CalculateFromLetterGrades(GradingPeriod.FromGrade(tri1GradeWeight, tri1GradeFinal), GradingPeriod.FromGrade(tri2GradeWeight, tri2GradeFinal), GradingPeriod.FromGrade(tri3GradeWeight, triGradeFinal), createExamPeriod(COL_EXAM_YEAR, examGradeWeightYear));
							}
							setClause += " , YearGradeFinal = " + yearGradeFinal;
						}
						updateQuery += buildUpdateQuery(setClause);
						break;
					}

					//End of year calculation from the quarters.
					case GS_QUARTER_YEAR:
					{
						// The year grade is only built on the semester 2 row, where quarters 3 and
						// 4 belong to this section.
						if (isLockedYearGradeFinal || termCode != COL_SEMESTER_2)
						{
							continue;
						}
						periods = new GradingPeriod[] { q1, q2, q3, q4 };
						exam = createExamPeriod(COL_EXAM_YEAR, examGradeWeightYear);
						if (SumWeights(periods, exam) <= 0)
						{
							continue;
						}
						//The first semester quarters come from the semester 1 section.
						LoadSectionGrades(gradesTable, csTable, gradeCalcTable, COL_SEMESTER_1, stuRefNum, courseNum, q1, q2);
						// The weights checked above stay those of the semester 2 row; only grades,
						// locks, section ids and settings of q1 and q2 were replaced.
						yearGradeFinal = calculator.CalculateYearGrade(periods, exam);
						updateQuery += buildUpdateQuery("YearGradeFinal = " + yearGradeFinal);
						break;
					}

					//End of year calculation from the hexamesters of two semesters.
					case GS_HEXAMESTER_YEAR:
					{
						// The year grade is only built on the semester 2 row, the section that
						// holds hexamesters 4 to 6.
						if (isLockedYearGradeFinal || termCode != COL_SEMESTER_2)
						{
							continue;
						}
						periods = new GradingPeriod[] { hex1, hex2, hex3, hex4, hex5, hex6 };
						exam = createExamPeriod(COL_EXAM_YEAR, examGradeWeightYear);
						if (SumWeights(periods, exam) <= 0)
						{
							continue;
						}
						//The first semester hexamesters come from the semester 1 section.
						LoadSectionGrades(gradesTable, csTable, gradeCalcTable, COL_SEMESTER_1, stuRefNum, courseNum, hex1, hex2, hex3);
						yearGradeFinal = calculator.CalculateYearGrade(periods, exam);
						updateQuery += buildUpdateQuery("YearGradeFinal = " + yearGradeFinal);
						break;
					}

					//End of year calculation from the hexamesters of three trimesters.
					case GS_HEXAMESTER_YEAR_BY_TRIMESTER:
					{
						// The year grade is only built on the trimester 3 row, the section that
						// holds hexamesters 5 and 6.
						if (isLockedYearGradeFinal || termCode != COL_TRIMESTER_3)
						{
							continue;
						}
						periods = new GradingPeriod[] { hex1, hex2, hex3, hex4, hex5, hex6 };
						exam = createExamPeriod(COL_EXAM_HEXAMESTER_YEAR, examGradeWeightYear);
						if (SumWeights(periods, exam) <= 0)
						{
							continue;
						}
						//The earlier hexamesters come from the trimester 1 and trimester 2 sections.
						LoadSectionGrades(gradesTable, csTable, gradeCalcTable, COL_TRIMESTER_1, stuRefNum, courseNum, hex1, hex2);
						LoadSectionGrades(gradesTable, csTable, gradeCalcTable, COL_TRIMESTER_2, stuRefNum, courseNum, hex3, hex4);
						yearGradeFinal = calculator.CalculateYearGrade(periods, exam);
						updateQuery += buildUpdateQuery("YearGradeFinal = " + yearGradeFinal);
						break;
					}

					//End of year calculation from the semester grades.
					case GS_SEMESTER_YEAR:
					{
						// Only the weights are checked here, because the grades come from the
						// stored semester finals.
						if (isLockedYearGradeFinal || termCode != COL_SEMESTER_2)
						{
							continue;
						}
						if (sem1GradeWeight + sem2GradeWeight + examGradeWeightYear <= 0)
						{
							continue;
						}
						Int32 s1GradeFinal = loadTermGrade("Sem1GradeFinal", COL_SEMESTER_1);
						Int32 s2GradeFinal = loadTermGrade("Sem2GradeFinal", COL_SEMESTER_2);
						yearGradeFinal = CalculateFromLetterGrades(GradingPeriod.FromGrade(sem1GradeWeight, s1GradeFinal), GradingPeriod.FromGrade(sem2GradeWeight, s2GradeFinal), createExamPeriod(COL_EXAM_YEAR, examGradeWeightYear));
						updateQuery += buildUpdateQuery("YearGradeFinal = " + yearGradeFinal);
						break;
					}

					//End of year calculation from the trimester grades.
					case GS_TRIMESTER_YEAR:
					{
						// Only the weights are checked here, since all three trimester grades,
						// including trimester 3's, are read back from storage.
						if (isLockedYearGradeFinal || termCode != COL_TRIMESTER_3)
						{
							continue;
						}
						if (tri1GradeWeight + tri2GradeWeight + tri3GradeWeight + examGradeWeightYear <= 0)
						{
							continue;
						}
						Int32 tri1GradeFinal = loadTermGrade("Tri1GradeFinal", COL_TRIMESTER_1);
						Int32 tri2GradeFinal = loadTermGrade("Tri2GradeFinal", COL_TRIMESTER_2);
						Int32 tri3GradeFinal = loadTermGrade("Tri3GradeFinal", COL_TRIMESTER_3);
						yearGradeFinal = CalculateFromLetterGrades(GradingPeriod.FromGrade(tri1GradeWeight, tri1GradeFinal), GradingPeriod.FromGrade(tri2GradeWeight, tri2GradeFinal), GradingPeriod.FromGrade(tri3GradeWeight, tri3GradeFinal), createExamPeriod(COL_EXAM_YEAR, examGradeWeightYear));
						updateQuery += buildUpdateQuery("YearGradeFinal = " + yearGradeFinal);
						break;
					}

					// Schemes not listed above get no grade update.
					default:
						continue;
				}
			}

			// Sections with no updated student run no statement.
			if (updateQuery != "")
			{
				DataAccess.RunNonQueryTransaction(updateQuery);
			}
		}

		// The success placeholder is shown once all sections are processed.
		ph_success.Visible = true;
		update_panel_main.Update();

		//Determines if the send everything to the office hyperlink should be shown.
		if (Grades.DisplayTeacherToOfficeLink("Grades"))
		{
			// The link text is built from the grades reported by the gradebook for acceptance.
			ph_teacher_to_office.Visible = true;
			String tempGrade = Gradebook.GetGradeAcceptanceGrades();
			lb_teacher_to_office.Text = "Send Grades: " + tempGrade + " <br> for All Courses to Office.";
		}
		else
		{
			ph_teacher_to_office.Visible = false;
		}
		//Makes sure to update the teacher to office link for the select gradebook.
		update_panel_links.Update();
	}

	#endregion

	#region Grade Calculation Helpers

	//Loads the calculation settings of every grading period that the calculations use.
	private static Dictionary<Int32, GradeCalculation> LoadGradeCalculations(DataTable dtGradeCalculation)
	{
		// Every term code that a grading period or exam can use is given an entry, so the
		// dictionary lookups by these codes find a key.
		Int32[] gradeTermCodes = { COL_QUARTER_1, COL_QUARTER_2, COL_QUARTER_3, COL_QUARTER_4,
			COL_HEXAMESTER_1, COL_HEXAMESTER_2, COL_HEXAMESTER_3, COL_HEXAMESTER_4, COL_HEXAMESTER_5, COL_HEXAMESTER_6,
			COL_EXAM_SEMESTER_1, COL_EXAM_SEMESTER_2, COL_EXAM_TRIMESTER_1, COL_EXAM_TRIMESTER_2, COL_EXAM_TRIMESTER_3,
			COL_EXAM_YEAR, COL_EXAM_HEXAMESTER_YEAR };
		Dictionary<Int32, GradeCalculation> gradeCalculations = new Dictionary<Int32, GradeCalculation>();
		foreach (Int32 gradeTermCode in gradeTermCodes)
		{
			GradeCalculation gradeCalculation = new GradeCalculation();
			// Only the first matching row is used. A code without a row keeps a default setting of
			// type 1, not scale based, with a scale maximum of 0.
			DataRow[] foundRows = dtGradeCalculation.Select("GradeTermCode = " + gradeTermCode);
			if (foundRows.Length != 0)
			{
				gradeCalculation.Load(foundRows[0], "");
			}
			gradeCalculations[gradeTermCode] = gradeCalculation;
		}
		return gradeCalculations;
	}

	/// <summary>
	/// Reads one grading period from the student row, building its column names from the name, e.g.
	/// "Qtr1" gives Qtr1GradeWeight, Qtr1GradeFinal and IsLockedQtr1GradeFinal. The Calculation is
	/// the same object as the dictionary entry, shared by every period of this column in the
	/// section.
	/// </summary>
	private static GradingPeriod ReadGradingPeriod(DataRow studentRow, String name, String suffix, Int32 column, Int32 sectionID, Dictionary<Int32, GradeCalculation> gradeCalculations)
	{
		GradingPeriod period = new GradingPeriod();
		period.Column = column;
		period.Name = name;
		period.Suffix = suffix;
		period.SectionID = sectionID;
		period.Calculation = gradeCalculations[column];
		period.Weight = Convert.ToInt32(studentRow[name + "GradeWeight"]);
		period.SetGrade(Convert.ToInt32(studentRow[name + "GradeFinal"]), Convert.ToBoolean(studentRow["IsLocked" + name + "GradeFinal"]));
		return period;
	}

	/// <summary>
	/// Builds an exam period from the single exam grade and lock flag of the row, with the weight
	/// and settings of the given exam column. It has no Name or Suffix, so it cannot be passed to
	/// LoadSectionGrades.
	/// </summary>
	private static GradingPeriod CreateExamPeriod(Int32 column, Int32 sectionID, Int32 weight, Int32 examGradeFinal, Boolean isLockedExamGradeFinal, Dictionary<Int32, GradeCalculation> gradeCalculations)
	{
		GradingPeriod period = new GradingPeriod();
		period.Column = column;
		period.SectionID = sectionID;
		period.Calculation = gradeCalculations[column];
		period.Weight = weight;
		period.SetGrade(examGradeFinal, isLockedExamGradeFinal);
		return period;
	}

	//Loads the grades and calculation settings of grading periods that belong to the student's section of another term.
	private static void LoadSectionGrades(String gradesTable, String csTable, String gradeCalcTable, Int32 termCode, Int64 stuRefNum, Int32 courseNum, params GradingPeriod[] periods)
	{
		// The query lists the grades, then the lock flags, then the settings of each period,
		// joining one settings row per period under an alias from its suffix.
		String selectQuery = "SELECT gs.SectionID";
		foreach (GradingPeriod period in periods)
		{
			selectQuery += " , gs." + period.Name + "GradeFinal";
		}
		foreach (GradingPeriod period in periods)
		{
			selectQuery += " , gs.IsLocked" + period.Name + "GradeFinal";
		}
		foreach (GradingPeriod period in periods)
		{
			// The alias drops the suffix's first letter, e.g. "H3" gives "gc3", so the periods
			// passed in one call must differ in their trailing parts.
			String alias = "gc" + period.Suffix.Substring(1);
			selectQuery += " , " + alias + ".GradeCalculationType AS GradeCalculationType" + period.Suffix + " , " + alias + ".IsGradeScaleBased AS IsGradeScaleBased" + period.Suffix + " , " + alias + ".GradeScaleMax AS GradeScaleMax" + period.Suffix;
		}
		// Term and grade rows are matched through the course sections table to find the student's
		// section of the requested term.
		selectQuery += " FROM " + gradesTable + " gs JOIN " + csTable + " cs ON gs.CourseNumber = cs.CourseNum AND gs.SectionID = cs.SectionID";
		foreach (GradingPeriod period in periods)
		{
			String alias = "gc" + period.Suffix.Substring(1);
			// These are inner joins, so no row comes back unless every period has a settings row
			// for its grade term code.
			selectQuery += " JOIN " + gradeCalcTable + " " + alias + " ON " + alias + ".CourseNumber=gs.CourseNumber AND " + alias + ".SectionID=gs.SectionID AND " + alias + ".GradeTermCode=" + period.Column;
		}
		// Only an enrollment still marked as in the class is matched.
		selectQuery += " WHERE cs.TermCode = " + termCode + " AND gs.StuRefNum = " + stuRefNum + " AND gs.IsStudentStillInClass = 1 AND gs.CourseNumber = " + courseNum + ";";

		DataTable dtSectionGrades = DataAccess.RunSqlQuerywithDataTable(selectQuery);
		Int32 sectionID = 0;
		// Only the first returned row is used. Without a row, the periods keep their current
		// grades and settings.
		if (dtSectionGrades.Rows.Count > 0)
		{
			DataRow sectionRow = dtSectionGrades.Rows[0];
			sectionID = Convert.ToInt32(sectionRow["SectionID"]);
			foreach (GradingPeriod period in periods)
			{
				period.SetGrade(Convert.ToInt32(sectionRow[period.Name + "GradeFinal"]), Convert.ToBoolean(sectionRow["IsLocked" + period.Name + "GradeFinal"]));
				// The settings columns carry the period's suffix, as aliased in the query, and
				// they overwrite the period's shared Calculation object.
				period.Calculation.Load(sectionRow, period.Suffix);
			}
		}
		// The section id is set to 0 when no row was found, so later cutoff and assignment lookups
		// use section 0.
		foreach (GradingPeriod period in periods)
		{
			period.SectionID = sectionID;
		}
	}

	//Loads a final grade of the student's section of another term.
	private static Int32 LoadTermGradeFinal(String gradesTable, String csTable, String gradeColumn, Int32 termCode, Int64 stuRefNum, Int32 courseNum)
	{
		// Same match as LoadSectionGrades, reading a single final grade column.
		DataTable dtTermGrade = DataAccess.RunSqlQuerywithDataTable("SELECT gs." + gradeColumn + " FROM " + gradesTable + " gs JOIN " + csTable + " cs ON gs.CourseNumber = cs.CourseNum AND gs.SectionID = cs.SectionID WHERE cs.TermCode = " + termCode + " AND gs.StuRefNum = " + stuRefNum + " AND gs.IsStudentStillInClass = 1 AND gs.CourseNumber = " + courseNum + ";");
		if (dtTermGrade.Rows.Count > 0)
		{
			// Only the first matching row is used; no match gives 0.
			return Convert.ToInt32(dtTermGrade.Rows[0][gradeColumn]);
		}
		return 0;
	}

	/// <summary>
	/// Adds the weights of the periods and of the exam when there is one.
	/// </summary>
	private static Int32 SumWeights(GradingPeriod[] periods, GradingPeriod exam)
	{
		Int32 sumWeight = periods.Sum(p => p.Weight);
		if (exam != null)
		{
			sumWeight += exam.Weight;
		}
		return sumWeight;
	}

	/// <summary>
	/// Returns the same array when there is no exam, otherwise a new array with the exam added
	/// last.
	/// </summary>
	private static GradingPeriod[] AddExam(GradingPeriod[] periods, GradingPeriod exam)
	{
		return exam == null ? periods : periods.Concat(new GradingPeriod[] { exam }).ToArray();
	}

	//Weights the grade values of the letter grades and finds the closest grade.
	private static Int32 CalculateFromLetterGrades(params GradingPeriod[] periods)
	{
		// Any weighted grade that the gradebook leaves out of the GPA makes the result 0; a weight
		// of 0 never blocks.
		if (periods.Any(p => !p.IsInGpaCalc))
		{
			return 0;
		}
		// Example: weights 40, 40 and 20 with grade values 4, 3 and 2 give (160 + 120 + 40) / 100
		// = 3.2, which is turned into the nearest grade.
		double totalValue = 0;
		Int32 totalWeight = 0;
		foreach (GradingPeriod period in periods)
		{
			totalValue += period.Weight * Gradebook.GetGradeValue(period.Grade);
			totalWeight += period.Weight;
		}
		// Callers check that the weights add up above 0 where they do, which keeps this division
		// from being by zero.
		return Gradebook.FindGradeClosestToValue(totalValue / totalWeight);
	}

	#endregion

	#region Helper Classes

	/// <summary>
	/// Calculation settings of one grading period; a CalculationType of 3 makes the calculator use
	/// letter grades.
	/// </summary>
	private class GradeCalculation
	{
		public Int32 CalculationType = 1;
		public Boolean IsGradeScaleBased;
		public Double GradeScaleMax;

		/// <summary>
		/// The suffix is empty for the section's own settings query and is the period suffix for
		/// the joined columns of LoadSectionGrades.
		/// </summary>
		public void Load(DataRow row, String suffix)
		{
			CalculationType = Convert.ToInt32(row["GradeCalculationType" + suffix]);
			IsGradeScaleBased = Convert.ToBoolean(row["IsGradeScaleBased" + suffix]);
			GradeScaleMax = Convert.ToDouble(row["GradeScaleMax" + suffix]);
		}
	}

	/// <summary>
	/// One weighted grading period or exam, with its stored final grade, letter and lock, and the
	/// section and column used to recalculate it.
	/// </summary>
	private class GradingPeriod
	{
		/// <summary>
		/// Column is the grade term code used to load assignments, cutoffs and settings.
		/// </summary>
		public Int32 Column;
		public String Name;
		public String Suffix;
		public Int32 SectionID;
		public Int32 Weight;
		public Int32 GradeFinal;
		public String Grade;
		public Boolean IsLocked;
		public GradeCalculation Calculation;

		/// <summary>
		/// Stores the grade code together with its letter from the gradebook, so both stay in step.
		/// </summary>
		public void SetGrade(Int32 gradeFinal, Boolean isLocked)
		{
			GradeFinal = gradeFinal;
			Grade = Gradebook.GetGradeLetter(gradeFinal);
			IsLocked = isLocked;
		}

		//A weighted grading period without a grade or with a locked grade.
		public Boolean IsMissingOrLocked
		{
			// A period with weight 0 never counts here, whatever its grade.
			get { return Weight != 0 && (GradeFinal == 0 || IsLocked); }
		}

		public Boolean IsInGpaCalc
		{
			// A period with weight 0 always counts as included, so unweighted periods never force
			// a result of 0.
			get { return Gradebook.IsGradeInGpaCalc(GradeFinal) || Weight == 0; }
		}

		/// <summary>
		/// Builds a period with only a weight and a grade, with no Calculation or Column, so it
		/// only fits CalculateFromLetterGrades.
		/// </summary>
		public static GradingPeriod FromGrade(Int32 weight, Int32 gradeFinal)
		{
			GradingPeriod period = new GradingPeriod();
			period.Weight = weight;
			period.SetGrade(gradeFinal, false);
			return period;
		}
	}

	/// <summary>
	/// Holds one student's calculation context, and it is created anew for each student row.
	/// </summary>
	private class GradeCalculator
	{
		private readonly Int32 teacherNumber;
		private readonly Int32 courseNum;
		private readonly Int32 courseTermType;
		private readonly Boolean isCalcFromLetterGrade;
		private readonly Boolean isRoundToDetermineGrades;
		private readonly String gradingScaleNull;
		private readonly DataTable dtAssignmentList;

		public GradeCalculator(Int32 teacherNumber, Int32 courseNum, Int32 courseTermType, Boolean isCalcFromLetterGrade, Boolean isRoundToDetermineGrades, String gradingScaleNull, DataTable dtAssignmentList)
		{
			this.teacherNumber = teacherNumber;
			this.courseNum = courseNum;
			this.courseTermType = courseTermType;
			this.isCalcFromLetterGrade = isCalcFromLetterGrade;
			this.isRoundToDetermineGrades = isRoundToDetermineGrades;
			this.gradingScaleNull = gradingScaleNull;
			this.dtAssignmentList = dtAssignmentList;
		}

		//Calculates a semester or trimester grade from two or three grading periods and an optional exam.
		public Int32 CalculateTermGrade(GradingPeriod[] periods, GradingPeriod exam, GradeCalculation examCalculation)
		{
			// The letter route is taken when letter grades are forced or when cutoffs differ;
			// otherwise percentages are weighted. Two periods pick the two-period check, and any
			// other count uses the first three.
			if (IsThereLetterGrade(periods, exam, examCalculation) ||
				(periods.Length == 2 ? AreCutoffsDifferent(periods[0], periods[1], exam) : AreCutoffsDifferent(periods[0], periods[1], periods[2], exam)))
			{
				// The outer class's static CalculateFromLetterGrades is called, with the exam
				// added to the periods when there is one.
				return CalculateFromLetterGrades(AddExam(periods, exam));
			}
			// Percentages are recalculated from the assignments, so this route ignores the stored
			// period grades.
			return CalculateFromPercentages(periods, exam);
		}

		//Calculates an end of year grade from all the grading periods and the exam.
		public Int32 CalculateYearGrade(GradingPeriod[] periods, GradingPeriod exam)
		{
			// The exam is never null here, because every caller creates it.
			if (IsThereLetterGrade(periods, exam, exam.Calculation) || AreYearCutoffsDifferent(periods, exam))
			{
				return CalculateFromLetterGrades(AddExam(periods, exam));
			}
			return CalculateFromPercentages(periods, exam);
		}

		/// <summary>
		/// A weighted period or exam that is missing or locked forces the letter route, so its
		/// stored grade is used instead of one recalculated from assignments.
		/// </summary>
		private Boolean IsThereLetterGrade(GradingPeriod[] periods, GradingPeriod exam, GradeCalculation examCalculation)
		{
			if (isCalcFromLetterGrade || periods.Any(p => p.Calculation.CalculationType == 3) || examCalculation.CalculationType == 3)
			{
				return true;
			}
			return periods.Any(p => p.IsMissingOrLocked) || (exam != null && exam.IsMissingOrLocked);
		}

		/// <summary>
		/// Cutoffs depend on the period's section and column, so periods read from other sections
		/// use their own.
		/// </summary>
		private DataTable LoadCutoffs(GradingPeriod period)
		{
			return Gradebook.LoadCourseGradeCutoffs(teacherNumber, courseNum, period.SectionID, period.Column);
		}

		/// <summary>
		/// Two cutoff tables count as different when the gradebook does not find them identical for
		/// the course term type.
		/// </summary>
		private Boolean IsDifferent(DataTable dtFirstCutoffs, DataTable dtSecondCutoffs)
		{
			return !Gradebook.IsIdenticalCutoffs(dtFirstCutoffs, dtSecondCutoffs, courseTermType);
		}

		//Checks for equal cutoffs of two grading periods and the exam.
		private Boolean AreCutoffsDifferent(GradingPeriod first, GradingPeriod second, GradingPeriod exam)
		{
			// Nothing is compared unless both periods are weighted, and the exam is checked
			// against both periods.
			Boolean isDifferent = false;
			if (first.Weight > 0 && second.Weight > 0)
			{
				DataTable dtFirstCutoffs = LoadCutoffs(first);
				DataTable dtSecondCutoffs = LoadCutoffs(second);
				isDifferent |= IsDifferent(dtFirstCutoffs, dtSecondCutoffs);
				if (exam != null && exam.Weight > 0)
				{
					DataTable dtExamCutoffs = LoadCutoffs(exam);
					isDifferent |= IsDifferent(dtFirstCutoffs, dtExamCutoffs);
					isDifferent |= IsDifferent(dtExamCutoffs, dtSecondCutoffs);
				}
			}
			return isDifferent;
		}

		//Checks for equal cutoffs of three grading periods and the exam.
		private Boolean AreCutoffsDifferent(GradingPeriod first, GradingPeriod second, GradingPeriod third, GradingPeriod exam)
		{
			// Tables start empty, so when a period is not loaded by any weighted pair, the exam is
			// compared against an empty table. The first and second periods may be loaded twice.
			Boolean isDifferent = false;
			DataTable dtFirstCutoffs = new DataTable();
			DataTable dtSecondCutoffs = new DataTable();
			DataTable dtThirdCutoffs = new DataTable();
			if (first.Weight > 0 && second.Weight > 0)
			{
				dtFirstCutoffs = LoadCutoffs(first);
				dtSecondCutoffs = LoadCutoffs(second);
				isDifferent |= IsDifferent(dtFirstCutoffs, dtSecondCutoffs);
			}
			if (first.Weight > 0 && third.Weight > 0)
			{
				dtFirstCutoffs = LoadCutoffs(first);
				dtThirdCutoffs = LoadCutoffs(third);
				isDifferent |= IsDifferent(dtFirstCutoffs, dtThirdCutoffs);
			}
			if (second.Weight > 0 && third.Weight > 0)
			{
				dtSecondCutoffs = LoadCutoffs(second);
				dtThirdCutoffs = LoadCutoffs(third);
				isDifferent |= IsDifferent(dtSecondCutoffs, dtThirdCutoffs);
			}
			// Comparing the exam with all three periods covers the exam as well.
			if (exam != null && exam.Weight > 0)
			{
				DataTable dtExamCutoffs = LoadCutoffs(exam);
				isDifferent |= IsDifferent(dtFirstCutoffs, dtExamCutoffs);
				isDifferent |= IsDifferent(dtExamCutoffs, dtSecondCutoffs);
				isDifferent |= IsDifferent(dtExamCutoffs, dtThirdCutoffs);
			}
			return isDifferent;
		}

		//Checks for equal cutoffs of all the grading periods of the year and the exam.
		private Boolean AreYearCutoffsDifferent(GradingPeriod[] periods, GradingPeriod exam)
		{
			// Nothing is compared unless every period is weighted. Each period is checked against
			// the first one, and the exam against every period.
			Boolean isDifferent = false;
			if (periods.All(p => p.Weight > 0))
			{
				List<DataTable> cutoffs = periods.Select(p => LoadCutoffs(p)).ToList();
				for (int k = 1; k < cutoffs.Count; k++)
				{
					isDifferent |= IsDifferent(cutoffs[0], cutoffs[k]);
				}
				if (exam.Weight > 0)
				{
					DataTable dtExamCutoffs = LoadCutoffs(exam);
					foreach (DataTable dtCutoffs in cutoffs)
					{
						isDifferent |= IsDifferent(dtCutoffs, dtExamCutoffs);
					}
				}
			}
			return isDifferent;
		}

		/// <summary>
		/// Recalculates the period's percentage to date from its assignment scores and settings
		/// over the student's single-row table, returning the Percentage of the first row. The
		/// cutoffs it loaded are passed back.
		/// </summary>
		private double GetPercentage(GradingPeriod period, out DataTable dtCourseGradeCutoffs)
		{
			DataTable dtAssignment = Gradebook.GetAssignmentScoreInfo(teacherNumber, courseNum, period.SectionID, period.Column);
			dtCourseGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacherNumber, courseNum, period.SectionID, period.Column);
			DataTable dtSecColumn;
			return Convert.ToDouble(Gradebook.CalculateToDate(dtAssignmentList, courseNum, dtAssignment, dtCourseGradeCutoffs, period.Calculation.CalculationType, period.Calculation.IsGradeScaleBased, period.Calculation.GradeScaleMax, gradingScaleNull, isRoundToDetermineGrades, out dtSecColumn).Rows[0]["Percentage"]);
		}

		//Weights the percentages of the grading periods and finds the grade with the cutoffs of the last one loaded.
		private Int32 CalculateFromPercentages(GradingPeriod[] periods, GradingPeriod exam)
		{
			// Any weighted period or exam outside the GPA calculation gives 0.
			if (AddExam(periods, exam).Any(p => !p.IsInGpaCalc))
			{
				return 0;
			}

			// The final lookup uses the cutoffs from the last GetPercentage call, which is the
			// exam's when it is weighted and the last period's otherwise; the earlier cutoff
			// checks make these match the others.
			DataTable dtCourseGradeCutoffs = null;
			double totalPercentage = 0;
			Int32 totalWeight = 0;
			Boolean isGradeScaleBased = true;
			foreach (GradingPeriod period in periods)
			{
				// Example: weights 45, 45 and 10 with 90, 80 and 70 percent give (4050 + 3600 +
				// 700) / 100 = 83.5.
				totalPercentage += period.Weight * GetPercentage(period, out dtCourseGradeCutoffs);
				totalWeight += period.Weight;
				isGradeScaleBased &= period.Calculation.IsGradeScaleBased;
			}
			// An exam with weight 0 is not loaded, adds nothing and leaves the scale flag alone.
			if (exam != null)
			{
				double examPercentage = 0;
				if (exam.Weight > 0)
				{
					examPercentage = GetPercentage(exam, out dtCourseGradeCutoffs);
					isGradeScaleBased &= exam.Calculation.IsGradeScaleBased;
				}
				totalPercentage += exam.Weight * examPercentage;
				totalWeight += exam.Weight;
			}

			// The total weight is above 0 here because callers skip students whose weights sum to
			// 0 or less.
			double tempGrade = totalPercentage / totalWeight;
			// A scale lookup is used only when every loaded period and a weighted exam are scale
			// based.
			if (isGradeScaleBased)
			{
				return Gradebook.FindTheGradeUsingScale(tempGrade, dtCourseGradeCutoffs, isRoundToDetermineGrades);
			}
			return Gradebook.FindTheGrade(tempGrade, dtCourseGradeCutoffs, isRoundToDetermineGrades);
		}
	}

	#endregion
}
