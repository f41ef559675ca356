/*
 * Builds a fixed-width Perkins export file of per-course grade records for the current building
 * and sends it to the browser as a download. On a first load, Page_Load checks the user privilege
 * and calls loadPerkins. loadPerkins runs one joined query and expands each student-section row
 * into zero or more rows of an in-memory table. While doing so it calls Grades.GetCumCreditCrs to
 * choose grade columns, and GetCourseMinutes and StudentIsProficient to add minutes and assessment
 * results through further queries. ExportPerkinsFile then writes each table row as one
 * CRLF-terminated line, streams the file and ends the response.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Web.Services;
using System.Data;
using Telerik.Web.UI;
using ZENRETIXExceptionHandling;
using ZENRETIXSecurity_Classes;
using TelmeLio;
using ZENRETIXAdminSettings;
using ElsaVocheduling;
using ZENRETIXClassInfo;
using RalraTo;
using NorleTroDiscipline;
using DorneNia;
using ZENRETIXMessaging;

public partial class marss_capture_perkins_file_output : System.Web.UI.Page
{
	/// <summary>
	/// Codes the switch in loadPerkins expects in course_grade after Grades.GetCumCreditCrs; each
	/// maps to one grade column of the query row, for example 102 to Qtr1Grade.
	/// </summary>
	public const int SEM1_GRADE = 100;
	public const int SEM2_GRADE = 101;
	public const int QTR1_GRADE = 102;
	public const int QTR2_GRADE = 103;
	public const int QTR3_GRADE = 104;
	public const int QTR4_GRADE = 105;
	public const int TRI1_GRADE = 106;
	public const int TRI2_GRADE = 107;
	public const int TRI3_GRADE = 108;
	public const int HEX1_GRADE = 109;
	public const int HEX2_GRADE = 110;
	public const int HEX3_GRADE = 111;
	public const int HEX4_GRADE = 112;
	public const int HEX5_GRADE = 113;
	public const int HEX6_GRADE = 114;
	public const int EXAM_GRADE = 115;
	public const int YEAR_GRADE = 116;
	public const int SUMMER_GRADE = 117;
	/// <summary>
	/// Value handed to CurrentUserSettings.GetCurrentUserPriv in Page_Load; it is not one of the
	/// grade codes above and the switch never uses it.
	/// </summary>
	public const int Qtr4 = 7;

	protected void Page_Load(object sender, EventArgs e)
	{
		// The export only runs on the first request; a postback does nothing here, and loadPerkins
		// ends the response after sending the file.
		if (!Page.IsPostBack)
		{
			CurrentUserSettings.GetCurrentUserPriv(Qtr4);

			loadPerkins();
		}
	}
	/// <summary>
	/// Gathers every qualifying student-section row, expands it into one output row per grade code
	/// with a non-zero grade, and passes the finished table to ExportPerkinsFile.
	/// </summary>
	protected void loadPerkins()
	{
		// create tablenames
		string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
		string studentScrollTable = "StuContactRefOther";
		string gradeValuesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
		string perkinsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("PerkinsCodes");
		string scheduleGradesTableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
		String courseListTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
		String daysCycleTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
		String courseSectionsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		String gradingSchemesTableName = "static_gradingschemes";
		// The cycle length is the number of rows in the days-cycle table; GetCourseMinutes divides
		// by it.
		int days_in_cycle = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + daysCycleTableName + " ;").Rows.Count);
		// Loaded once and reused for every row as the lookup from a grade's LineNumber to its
		// IsCredit flag and display Name.
		DataTable dt_grade_values = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, IsCredit, Name FROM " + gradeValuesTableName + ";");

		// create main data table
		DataTable dt_main = new DataTable();
		DataColumn dataColumn = new DataColumn();

		//  StudentName
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "StudentName";
		dt_main.Columns.Add(dataColumn);

		//  StudentGrade
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.Int32");
		dataColumn.ColumnName = "StudentGrade";
		dt_main.Columns.Add(dataColumn);

		//  MarssAlternateID
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "MarssAlternateID";
		dt_main.Columns.Add(dataColumn);

		//  CourseName
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "CourseName";
		dt_main.Columns.Add(dataColumn);

		//  ProgramCode
		dataColumn = new DataColumn();
		// ProgramCode, CourseCode and CourseMinutes are Int32 columns although strings are stored
		// into them, so a value such as "001234" is kept as 1234; ExportPerkinsFile pads them back
		// to width.
		dataColumn.DataType = System.Type.GetType("System.Int32");
		dataColumn.ColumnName = "ProgramCode";
		dt_main.Columns.Add(dataColumn);

		//  CourseCode
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.Int32");
		dataColumn.ColumnName = "CourseCode";
		dt_main.Columns.Add(dataColumn);

		//  CourseMinutes
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.Int32");
		dataColumn.ColumnName = "CourseMinutes";
		dt_main.Columns.Add(dataColumn);

		//  GradeValue
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "GradeValue";
		dt_main.Columns.Add(dataColumn);

		//  Proficiency
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "Proficiency";
		dt_main.Columns.Add(dataColumn);

		//  TeenParent
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "TeenParent";
		dt_main.Columns.Add(dataColumn);

		//  DisplacedHomemaker
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "DisplacedHomemaker";
		dt_main.Columns.Add(dataColumn);

		//  TechnicalSkillAssessment
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "TechnicalSkillAssessment";
		dt_main.Columns.Add(dataColumn);

		//  TechnicalSkillAssessmentProficiency
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "TechnicalSkillAssessmentProficiency";
		dt_main.Columns.Add(dataColumn);

		//  LastName
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "LastName";
		dt_main.Columns.Add(dataColumn);

		//  FirstName
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "FirstName";
		dt_main.Columns.Add(dataColumn);

		//  MiddleName
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "MiddleName";
		dt_main.Columns.Add(dataColumn);

		//  Suffix
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "Suffix";
		dt_main.Columns.Add(dataColumn);

		//  Gender
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "Gender";
		dt_main.Columns.Add(dataColumn);

		//  BirthDate
		dataColumn = new DataColumn();
		dataColumn.DataType = System.Type.GetType("System.String");
		dataColumn.ColumnName = "BirthDate";
		dt_main.Columns.Add(dataColumn);

		// main query
		DataTable dt_sql = DataAccess.RunSqlQuerywithDataTable("SELECT p.CourseNum, sg.Sections, LPAD(CAST(p.ProgramCode AS CHAR ),6,'0')AS ProgramCode, LPAD(CAST(p.CourseCode AS CHAR ),2,'0')AS CourseCode, s.StuRefNum, s.LastName, s.FirstName, s.MiddleName, s.SuffixName, s.Gender, Date_Format(s.DateOfBirth, '%Y%m%d') AS BirthDate, s.StudentID , scro.MarssAlternateID , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName, CAST(s.IsTeenParent AS CHAR) AS TeenParent, CAST(s.IsDisplacedHomemaker AS CHAR) AS DisplacedHomemaker, c.CourseName, c.CourseTermType, c.GradingSchemeID, c.PerkinsTSA, cs.SectionID, cs.TermCode, cs.Period, '00' AS YEAR, '00000' AS CourseMinutes, gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , sg.ExamGrade , sg.YearGrade , sg.Qtr1Grade , sg.Qtr2Grade , sg.Qtr3Grade , sg.Qtr4Grade , sg.Sem1Grade , sg.Sem2Grade , sg.Tri1Grade , sg.Tri2Grade , sg.Tri3Grade , sg.Hex1Grade , sg.Hex2Grade , sg.Hex3Grade , sg.Hex4Grade , sg.Hex5Grade , sg.Hex6Grade , sg.SummerGrade  FROM " + scheduleGradesTableName + " sg JOIN " + perkinsTableName + " p ON p.CourseNum = sg.Courses LEFT JOIN " + studentTableName + " s ON s.StuRefNum = sg.StuRefNum LEFT JOIN " + studentScrollTable + " scro ON s.StuRefNum = scro.StuRefNum LEFT JOIN " + courseListTableName + " c ON c.CourseNum = p.CourseNum JOIN " + gradingSchemesTableName + " gs ON gs.GradingSchemeID = c.GradingSchemeID JOIN " + courseSectionsTableName + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections WHERE (p.ProgramCode > 0) AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 AND s.IsIncludeInStateReporting = 1 AND s.grade >= 8 ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

		// populate all of the main data
		for (int i = 0; i < dt_sql.Rows.Count; i++)
		{
			// Each row of dt_sql is one student's enrollment in one section of a course whose
			// Perkins ProgramCode is above 0, limited to the current building, to students marked
			// for attendance and state reporting, and to grade 8 and up. Rows arrive ordered by
			// last name with apostrophes ignored, then first and middle name. ProgramCode and
			// CourseCode come back zero-padded to 6 and 2 characters, and CourseMinutes is a
			// "00000" placeholder that is replaced below.
			string student_name = dt_sql.Rows[i]["StudentName"].ToString();
			// StuRefNum keys the test-score and minutes lookups below.
			Int64 student_id = Convert.ToInt64(dt_sql.Rows[i]["StuRefNum"]);
			Int64 student_number = Convert.ToInt64(dt_sql.Rows[i]["StudentID"]);
			string marss_id = dt_sql.Rows[i]["MarssAlternateID"].ToString();
			int student_grade = Convert.ToInt32(dt_sql.Rows[i]["Grade"]);
			// KindergartenGroup is 0 unless Grade is 0, per the query's CASE; GetCourseMinutes
			// uses it to choose a data line.
			int kg_group = Convert.ToInt32(dt_sql.Rows[i]["KindergartenGroup"]);
			string course_name = dt_sql.Rows[i]["CourseName"].ToString();
			int course_number = Convert.ToInt32(dt_sql.Rows[i]["CourseNum"]);
			int sectionID = Convert.ToInt32(dt_sql.Rows[i]["SectionID"]);
			int term_code = Convert.ToInt32(dt_sql.Rows[i]["TermCode"]);
			int term_type = Convert.ToInt32(dt_sql.Rows[i]["CourseTermType"]);
			string program_code = dt_sql.Rows[i]["ProgramCode"].ToString();
			string course_code = dt_sql.Rows[i]["CourseCode"].ToString();
			string course_minutes = dt_sql.Rows[i]["CourseMinutes"].ToString();
			string last_name = dt_sql.Rows[i]["LastName"].ToString();
			string first_name = dt_sql.Rows[i]["FirstName"].ToString();
			string middle_name = dt_sql.Rows[i]["MiddleName"].ToString();
			string suffix = dt_sql.Rows[i]["SuffixName"].ToString();
			string gender = dt_sql.Rows[i]["Gender"].ToString();
			string birth_date = dt_sql.Rows[i]["BirthDate"].ToString();

			string teen_parent = dt_sql.Rows[i]["TeenParent"].ToString();
			// Any flag text other than "0" becomes Y, including the empty string that an SQL NULL
			// yields through ToString.
			teen_parent = (teen_parent == "0") ? "N" : "Y";

			string displaced_homemaker = dt_sql.Rows[i]["DisplacedHomemaker"].ToString();
			displaced_homemaker = (displaced_homemaker == "0") ? "N" : "Y";

			// Convert.ToInt32 throws on a NULL column, so this value and the grade conversions
			// below must be present on every row.
			int perkins_tsa = Convert.ToInt32(dt_sql.Rows[i]["PerkinsTSA"]);

			string technical_skill_assessment = "N";
			// A positive PerkinsTSA marks the course as having a technical skill assessment; the
			// same number is the TSA_Num matched in StudentIsProficient.
			if (perkins_tsa > 0)
			{
				technical_skill_assessment = "Y";
			}

			string perkins_tsa_proficiency = "N";
			// A course without an assessment passes 0 here and gets N unless the student has a P
			// score with TSA_Num 0.
			if (StudentIsProficient(student_id, perkins_tsa))
			{
				perkins_tsa_proficiency = "P";
			}

			// These scheme flags are passed with the term type and term code to
			// Grades.GetCumCreditCrs, which fills course_grade with the codes read below.
			Boolean is_year_sem1_gr = Convert.ToBoolean(dt_sql.Rows[i]["IsYearSem1Gr"]);
			Boolean is_term_grade = Convert.ToBoolean(dt_sql.Rows[i]["IsTermGrade"]);
			Boolean is_subterm1_gr = Convert.ToBoolean(dt_sql.Rows[i]["IsSubTerm1Gr"]);
			Boolean is_subterm3_gr = Convert.ToBoolean(dt_sql.Rows[i]["IsSubTerm3Gr"]);

			int sem1_grade = Convert.ToInt32(dt_sql.Rows[i]["Sem1Grade"]);
			int sem2_grade = Convert.ToInt32(dt_sql.Rows[i]["Sem2Grade"]);
			int qtr1_grade = Convert.ToInt32(dt_sql.Rows[i]["Qtr1Grade"]);
			int qtr2_grade = Convert.ToInt32(dt_sql.Rows[i]["Qtr2Grade"]);
			int qtr3_grade = Convert.ToInt32(dt_sql.Rows[i]["Qtr3Grade"]);
			int qtr4_grade = Convert.ToInt32(dt_sql.Rows[i]["Qtr4Grade"]);
			int tri1_grade = Convert.ToInt32(dt_sql.Rows[i]["Tri1Grade"]);
			int tri2_grade = Convert.ToInt32(dt_sql.Rows[i]["Tri2Grade"]);
			int tri3_grade = Convert.ToInt32(dt_sql.Rows[i]["Tri3Grade"]);
			int hex1_grade = Convert.ToInt32(dt_sql.Rows[i]["Hex1Grade"]);
			int hex2_grade = Convert.ToInt32(dt_sql.Rows[i]["Hex2Grade"]);
			int hex3_grade = Convert.ToInt32(dt_sql.Rows[i]["Hex3Grade"]);
			int hex4_grade = Convert.ToInt32(dt_sql.Rows[i]["Hex4Grade"]);
			int hex5_grade = Convert.ToInt32(dt_sql.Rows[i]["Hex5Grade"]);
			int hex6_grade = Convert.ToInt32(dt_sql.Rows[i]["Hex6Grade"]);
			int summer_grade = Convert.ToInt32(dt_sql.Rows[i]["SummerGrade"]);
			int exam_grade = Convert.ToInt32(dt_sql.Rows[i]["ExamGrade"]);
			int year_grade = Convert.ToInt32(dt_sql.Rows[i]["YearGrade"]);

			// Grade 8 rows pass the query filter but produce no output; only grade 9 and above are
			// expanded.
			if (student_grade >= 9)
			{
				int num_days = 7;  // All term and exam
				// The loop treats element 0 as the count of codes and elements 1 onward as the
				// codes themselves, so the array has room for five codes after the count.
				int[] course_grade = new int[6];
				int final_course_grade = 0;
				string proficiency = "N";

				Grades.GetCumCreditCrs(num_days, term_type, term_code, is_year_sem1_gr, is_term_grade, is_subterm1_gr, is_subterm3_gr, ref course_grade);

				// With a count of 0 this row adds nothing to the output.
				if (course_grade[0] != 0)
				{
					for (int j = 0; j < course_grade[0]; j++)
					{
						int perkins_course_grade = 0;
						perkins_course_grade = course_grade[j + 1];

						// Maps the code to its already-read grade column; a code outside the cases
						// leaves final_course_grade as it was, which is 0 on the first pass and
						// the previous code's grade afterwards.
						switch (perkins_course_grade)
						{
							case SEM1_GRADE:
								final_course_grade = sem1_grade;
								break;
							case SEM2_GRADE:
								final_course_grade = sem2_grade;
								break;
							case QTR1_GRADE:
								final_course_grade = qtr1_grade;
								break;
							case QTR2_GRADE:
								final_course_grade = qtr2_grade;
								break;
							case QTR3_GRADE:
								final_course_grade = qtr3_grade;
								break;
							case QTR4_GRADE:
								final_course_grade = qtr4_grade;
								break;
							case TRI1_GRADE:
								final_course_grade = tri1_grade;
								break;
							case TRI2_GRADE:
								final_course_grade = tri2_grade;
								break;
							case TRI3_GRADE:
								final_course_grade = tri3_grade;
								break;
							case HEX1_GRADE:
								final_course_grade = hex1_grade;
								break;
							case HEX2_GRADE:
								final_course_grade = hex2_grade;
								break;
							case HEX3_GRADE:
								final_course_grade = hex3_grade;
								break;
							case HEX4_GRADE:
								final_course_grade = hex4_grade;
								break;
							case HEX5_GRADE:
								final_course_grade = hex5_grade;
								break;
							case HEX6_GRADE:
								final_course_grade = hex6_grade;
								break;
							case SUMMER_GRADE:
								final_course_grade = summer_grade;
								break;
							case EXAM_GRADE:
								final_course_grade = exam_grade;
								break;
							case YEAR_GRADE:
								final_course_grade = year_grade;
								break;
						}

						// A grade value of 0 counts as no grade, and that code is skipped.
						if (final_course_grade != 0)
						{
							String grade_filter = "LineNumber = " + final_course_grade.ToString() + "";
							// Rows[0] requires the grade value to exist as a LineNumber in the
							// grade values table; with no match this throws.
							Boolean is_credit = Convert.ToBoolean(new DataView(dt_grade_values, grade_filter, "", DataViewRowState.CurrentRows).ToTable().Rows[0]["IsCredit"]);

							proficiency = "N";
							// A credit-bearing grade marks the row P; otherwise it stays N.
							if (is_credit)
							{
								proficiency = "P";
							}

							// The section's minutes are split evenly across the rows for its codes
							// with integer division: 3600 minutes over 2 codes gives 1800 on each
							// row. GetCourseMinutes runs again for every code, and
							// perkins_course_grade is reused to hold the minutes.
							if (course_grade[0] > 0)
							{
								perkins_course_grade = GetCourseMinutes(student_id, student_grade, kg_group, course_number, sectionID, days_in_cycle) / course_grade[0];
								course_minutes = perkins_course_grade.ToString();
							}
							else
							{
								perkins_course_grade = GetCourseMinutes(student_id, student_grade, kg_group, course_number, sectionID, days_in_cycle);
								course_minutes = perkins_course_grade.ToString();
							}

							// Each code with a non-zero grade becomes its own output row carrying
							// the same student and course fields.
							AddMainDataTableRow(student_name, student_number, marss_id, student_grade, course_name, program_code, course_code, course_minutes, final_course_grade, proficiency, teen_parent, displaced_homemaker, technical_skill_assessment, perkins_tsa_proficiency, last_name, first_name, middle_name, suffix, gender, birth_date, dt_grade_values, dt_main);
						}
					}
				}
			}
		}

		// Runs even when no rows qualified, which sends an empty file.
		ExportPerkinsFile(dt_main);
	}
	/// <summary>
	/// Turns each table row into one fixed-field line, writes all lines to a temporary file, sends
	/// it as a download and ends the response, so nothing after this call runs.
	/// </summary>
	protected void ExportPerkinsFile(DataTable dt)
	{
		string building_id = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
		string district_id = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
		string district_type = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
		// The year is the building's fall year plus one, left-padded to two digits; PadLeft never
		// shortens a longer value.
		string school_year = (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');
		string file_name = "";

		// The name joins the padded ids: district 12, type 1, building 5 and fall year 23 give
		// P001201005.E24.
		file_name = "P" + district_id + district_type + building_id + ".E" + school_year;

		//Create output file
		StringBuilder output_string = new StringBuilder();
		FileInfo result_file;

		for (int i = 0; i < dt.Rows.Count; i++)
		{
			// Every line starts with the same year, district, type and building prefix used in the
			// file name, in that order.
			string db_record_id = school_year + district_id + district_type + building_id;
			// PadLeft fills numeric fields with zeros to their width, but a longer value is kept
			// whole and widens the line, shifting every later field.
			string marss_id = dt.Rows[i]["MarssAlternateID"].ToString().PadLeft(13, '0');
			string program_code = dt.Rows[i]["ProgramCode"].ToString().PadLeft(6, '0');
			string course_code = dt.Rows[i]["CourseCode"].ToString().PadLeft(2, '0');
			string course_minutes = dt.Rows[i]["CourseMinutes"].ToString().PadLeft(5, '0');
			// The next five fields are single characters: P or N for proficiency, Y or N for the
			// two flags and the assessment, and P or N for assessment proficiency.
			string proficiency = dt.Rows[i]["Proficiency"].ToString();
			string teen_parent = dt.Rows[i]["TeenParent"].ToString();
			string displaced_homemaker = dt.Rows[i]["DisplacedHomemaker"].ToString();
			string technical_skill_assessment = dt.Rows[i]["TechnicalSkillAssessment"].ToString();
			string technical_skill_assessment_proficiency = dt.Rows[i]["TechnicalSkillAssessmentProficiency"].ToString();
			string last_name = dt.Rows[i]["LastName"].ToString();
			// Names keep only letters, apostrophe, hyphen and space, then are padded to 40
			// characters; unlike the suffix they are not cut to 40.
			last_name = MassageStringForPermittedCharactersOnly(last_name);
			last_name = last_name.PadRight(40, ' ');
			string first_name = dt.Rows[i]["FirstName"].ToString();
			first_name = MassageStringForPermittedCharactersOnly(first_name);
			first_name = first_name.PadRight(40, ' ');
			string middle_name = dt.Rows[i]["MiddleName"].ToString();
			middle_name = MassageStringForPermittedCharactersOnly(middle_name);
			middle_name = middle_name.PadRight(40, ' '); ;
			string suffix = dt.Rows[i]["Suffix"].ToString();
			suffix = MassageStringForPermittedCharactersOnly(suffix);
			suffix = suffix.PadRight(4, ' ');
			// Only the suffix is truncated, so it always takes exactly four characters.
			if (suffix.Length > 4)
			{
				suffix = suffix.Substring(0, 4);
			}
			string gender = dt.Rows[i]["Gender"].ToString();
			// Any gender other than M, including an empty value, is written as F.
			if (gender != "M")
			{
				gender = "F";
			}
			// BirthDate is already in year-month-day digit form from the query's Date_Format,
			// eight characters when present.
			string birth_date = dt.Rows[i]["BirthDate"].ToString();

			output_string.Append(db_record_id);
			output_string.Append(marss_id);
			output_string.Append(program_code);
			output_string.Append(course_code);
			output_string.Append(course_minutes);
			output_string.Append(proficiency);
			output_string.Append(teen_parent);
			output_string.Append(displaced_homemaker);
			output_string.Append(technical_skill_assessment);
			output_string.Append(technical_skill_assessment_proficiency);
			output_string.Append(last_name);
			output_string.Append(first_name);
			output_string.Append(middle_name);
			output_string.Append(suffix);
			output_string.Append(gender);
			output_string.Append(birth_date);
			output_string.Append("\r\n");  // newline CRLF
		}

		// GetTempFileName creates an empty file, which FileMode.Create then opens and overwrites.
		string tempfile_name = System.IO.Path.GetTempFileName();
		StreamWriter sw = new StreamWriter(new FileStream(tempfile_name, FileMode.Create));

		sw.Write(output_string.ToString());
		// Closing flushes the writer so the whole text is on disk before it is sent.
		sw.Close();

		result_file = new FileInfo(tempfile_name);

		Response.Clear();
		// An attachment disposition with octet-stream asks the browser to save the text under the
		// built file name rather than display it.
		Response.AppendHeader("content-disposition", "attachment;filename=" + file_name);
		Response.ContentType = "application/octet-stream";
		Response.WriteFile(result_file.FullName);
		// The response is flushed before the temporary file is deleted, so its content has already
		// gone out when the file is removed.
		Response.Flush();

		result_file.Delete();

		// End stops the rest of the page lifecycle so no page markup is appended to the download.
		Response.End();
	}
	/// <summary>
	/// Trims the string, then replaces each character other than A–Z, a–z, apostrophe, hyphen and
	/// space with a space, keeping the trimmed length. For example, "O'Brien Jr." becomes "O'Brien
	/// Jr " because the period is replaced after trimming.
	/// </summary>
	protected string MassageStringForPermittedCharactersOnly(string TempStr_str)
	{
		TempStr_str = TempStr_str.Trim();
		char[] chars = TempStr_str.ToCharArray();
		string permittedCharacters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ'- ";

		for (int i = 0; i < chars.Length; i++)
		{
			if (permittedCharacters.Contains(chars[i].ToString()) == false)
			{
				chars[i] = ' ';
			}
		}

		return new string(chars);
	}

	/// <summary>
	/// Looks up the display name of the grade by LineNumber and appends one row to dt_main. A grade
	/// of 0 that matches a line gives None and adds no row; a value found on no line leaves
	/// GradeValue empty and the row is still added.
	/// </summary>
	protected void AddMainDataTableRow(string student_name, Int64 student_id, string marss_id, int student_grade, string course_name, string program_code, string course_code, string course_minutes, int course_grade, string proficiency, string teen_parent, string displaced_homemaker, string perkins_tsa, string perkins_tsa_proficiency, string last_name, string first_name, string middle_name, string suffix, string gender, string birth_date, DataTable dt_grade_values, DataTable dt_main)
	{
		string final_course_grade = "";

		for (int i = 0; i < dt_grade_values.Rows.Count; i++)
		{
			if (course_grade == Convert.ToInt32(dt_grade_values.Rows[i]["LineNumber"]))
			{
				if (course_grade != 0)
				{
					final_course_grade = dt_grade_values.Rows[i]["Name"].ToString();
				}
				else
				{
					final_course_grade = "None";
				}
				// Stops at the first matching LineNumber, so duplicate line numbers resolve to the
				// earliest row.
				break;
			}
		}

		if (final_course_grade != "None")
		{
			DataRow dataRow = dt_main.NewRow();

			dataRow["StudentName"] = student_name;
			dataRow["StudentGrade"] = student_grade;
			dataRow["MarssAlternateID"] = marss_id;
			dataRow["CourseName"] = course_name;
			// These three strings are converted to the Int32 column type on assignment, which
			// drops leading zeros.
			dataRow["ProgramCode"] = program_code;
			dataRow["CourseCode"] = course_code;
			dataRow["CourseMinutes"] = course_minutes;
			dataRow["GradeValue"] = final_course_grade;
			dataRow["Proficiency"] = proficiency;
			dataRow["TeenParent"] = teen_parent;
			dataRow["DisplacedHomemaker"] = displaced_homemaker;
			dataRow["TechnicalSkillAssessment"] = perkins_tsa;
			dataRow["TechnicalSkillAssessmentProficiency"] = perkins_tsa_proficiency;
			dataRow["LastName"] = last_name;
			dataRow["FirstName"] = first_name;
			dataRow["MiddleName"] = middle_name;
			dataRow["Suffix"] = suffix;
			dataRow["Gender"] = gender;
			dataRow["BirthDate"] = birth_date;

			dt_main.Rows.Add(dataRow);
		}
	}

	/// <summary>
	/// Counts the days of the cycle on which the section meets, one row per met day in
	/// CourseSectionsDays; GetCourseMinutes divides this by the cycle length.
	/// </summary>
	protected int GetNumDays(int in_crsNum, int in_sectionID)
	{
		// Find number of days
		string daysTnm = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
		int numDays = DataAccess.RunSqlQuerywithDataTable(" SELECT CourseNum, SectionID, DayNumber, IsDayMet "
														  + " FROM " + daysTnm
														  + " WHERE CourseNum = " + in_crsNum + " AND SectionID = " + in_sectionID + " AND IsDayMet = 1;").Rows.Count;
		return numDays;
	}

	/// <summary>
	/// Returns SchoolPeriods from the first row of the building's admin info; the course and
	/// section arguments do not change the result, and an empty table throws.
	/// </summary>
	protected int GetNumPeriods(int in_crsNum, int in_sectionID)
	{
		// Find number of periods
		string adminTnm1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
		int numPeriods = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable(
			                                                                " SELECT SchoolPeriods"
												                            + " FROM " + adminTnm1 + ";"
												                           ).Rows[0]["SchoolPeriods"]
		                               );
		return numPeriods;
	}

	/// <summary>
	/// Estimates a section's minutes as a grade-adjusted factor times a per-period minute share,
	/// both taken from school data. Example: SchoolGradeData03 180, TermTypeMatch 2 and 5 met days
	/// in a 5-day cycle give 90; SchoolGradeData05 360, BlockLength 0 and 6 periods give 60; the
	/// result is 5400.
	/// </summary>
	protected int GetCourseMinutes(long the_stu_ref_num, int stu_grade, int kg_group, int courseNumber, int sectionID, int int_days_in_cycle)
	{
		int gradeMinutes;
		string schDaysMinYearTNm = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
		DataTable dt_schDaysMinYear;
		string courseListTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
		string termTypeTableName = "Static_TermTypes";

		// calculate numAdjustedForGrade
		// minutes per term adjust for grade
		int num_data_line;
		if (stu_grade == 0 && kg_group > 0)
		{
			num_data_line = kg_group - 1;
		}
		else
		{
			num_data_line = stu_grade + 6;
		}
		dt_schDaysMinYear = DataAccess.RunSqlQuerywithDataTable(" SELECT LineNumber, GradeLevel, SchoolGradeData03, SchoolGradeData05"
																+ " FROM " + schDaysMinYearTNm
																+ " WHERE LineNumber = '" + num_data_line + "';"
															   );
		int SchMinTermGrade;
		int SchMinTermCourse;
		int termTypeMatch;
		float numAdjustedForGrade, numMinPerTerm;
		
		// Rows[0] requires a school data row for that line; a missing line throws.
		SchMinTermGrade = Convert.ToInt32(dt_schDaysMinYear.Rows[0]["SchoolGradeData03"]);
		SchMinTermCourse = Convert.ToInt32(dt_schDaysMinYear.Rows[0]["SchoolGradeData05"]);

		DataTable dt_courseList;
		dt_courseList = DataAccess.RunSqlQuerywithDataTable(" SELECT c.CourseNum, c.CourseName, c.CourseTermType, c.BlockLength, t.TermTypeMatch"
															+ " FROM " + courseListTableName + " c"
															+ " LEFT JOIN " + termTypeTableName + " t"
																+ " ON c.CourseTermType = t.TermTypeID"
															+ " WHERE c.CourseNum = '" + courseNumber + "';"
														   );

		int blockLength;
		blockLength = Convert.ToInt32(dt_courseList.Rows[0]["BlockLength"]);

		// TermTypeMatch comes through a LEFT JOIN, so a term type absent from Static_TermTypes
		// yields NULL, which Convert.ToInt32 rejects.
		termTypeMatch = Convert.ToInt32(dt_courseList.Rows[0]["TermTypeMatch"]);

		int numDays;
		numDays = GetNumDays(courseNumber, sectionID);
		// if the term type match is 0 then numAdjustedForGrade = 0
		if (termTypeMatch > 0)
		{
			// Divides SchoolGradeData03 by TermTypeMatch, then scales by the fraction of cycle
			// days the section meets; the division is in float, so a zero cycle length raises no
			// divide-by-zero exception.
			numAdjustedForGrade = (float)SchMinTermGrade / termTypeMatch * ((float)numDays / int_days_in_cycle);
		}
		else
		{
			numAdjustedForGrade = 0;
		}
		// end calculate numAdjustedForGrade

		// numMinPerTerm
		int numPeriods;
		numPeriods = GetNumPeriods(courseNumber, sectionID);
		// BlockLength 0 gives one period's share and each added unit adds another: with
		// SchoolGradeData05 360 and 6 periods, BlockLength 1 gives 120.
		numMinPerTerm = (float)SchMinTermCourse * (blockLength + 1) / (numPeriods);
		// end numMinPerTerm

		gradeMinutes = (int)Math.Round(numAdjustedForGrade * numMinPerTerm, MidpointRounding.AwayFromZero);

		// The product was rounded half away from zero before the cast to int, so 1799.5 minutes
		// becomes 1800.
		return gradeMinutes;
	}

	/// <summary>
	/// Returns true when any of the student's test scores linked to this TSA number reads P after
	/// trimming; no matching scores gives false.
	/// </summary>
	protected Boolean StudentIsProficient(long the_stu_ref_num, int perkins_tsa)
	{
		string testScoresTablename = "static_PerkinsTechnicalSkillsAssessments";
		string studentTestScoresTablename = "TestScores";

		DataTable dtTestScores = DataAccess.RunSqlQuerywithDataTable(
			"SELECT sc.Score , tsa.TSA_Num FROM " + studentTestScoresTablename + " sc " +
			"join " + testScoresTablename + " tsa  ON sc.TestID = tsa.TestID AND sc.StuRefNum =" + the_stu_ref_num + " WHERE tsa.TSA_Num=" + perkins_tsa + ";");

		for (int i = 0; i < dtTestScores.Rows.Count; i++)
		{
			if (dtTestScores.Rows[i]["Score"].ToString().Trim() == "P")
			{
				return true;
			}
		}
		return false;
	}
}
