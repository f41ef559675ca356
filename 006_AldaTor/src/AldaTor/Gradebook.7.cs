/*
 * Builds gradebook tables for one teacher's course section in one grading term by querying the
 * year-and-building specific Gradebook tables, whose names SqlTableDefinitions resolves on each
 * call. GetAssignmentScoreInfoByDate runs two queries, one for stored scores and one for every
 * student-by-slot pairing dated up to a cutoff. It then walks the slots, looks up each slot's
 * score and emits one typed row carrying the assignment settings, the stored score and a display
 * code. GetCourseAssignments and GetCourseCategories return raw query results listing the
 * section's assignments and its multi-assignment categories. In these queries, a category flagged
 * as single-assignment is treated as one assignment whose ID is 0 and whose fields come from the
 * category itself, merged with ordinary assignments through UNION.
 */
using System;
using System.Data;
using System.Web;
using System.Data;
using MySql.Data.MySqlClient;
using TelmeLio;


namespace AldaTor
{
	// Gradebook Class for System Values & Common code

	public partial class Gradebook
	{
		// Retrieve the Scores by Course-Section + Term + Date
		public static DataTable GetAssignmentScoreInfoByDate(Int32 teacher_number, Int32 course_number, Int32 course_section_id, Int32 grade_term_code, String date_to)
		{
			// Escape the date before it goes into the queries
			date_to = MySqlHelper.EscapeString(date_to ?? "");

			// User's Schema
			String gradebook_grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
			// Each lookup maps a base table name to the physical table for the current year and
			// building; both queries below must use the same set of names so their rows pair up by
			// CategoryID and AssignmentID.
			String gradebook_scores = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
			String gradebook_categories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
			// The scores query has two halves joined by UNION: the first pairs scores with
			// ordinary assignments filtered by assignment date, the second pairs scores whose
			// AssignmentID is 0 with single-assignment categories filtered by category date. An
			// undated item always passes the cutoff through the IS NULL test. UNION without ALL
			// also removes rows identical in every selected column. The result is only searched
			// with Select, so its ORDER BY matters only for which row comes first when several
			// match one slot.
			String gradebook_assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");


			// Retrieve the base Score information
			DataTable scores_dt = DataAccess.RunSqlQuerywithDataTable(
				"SELECT s.ScoresID " +
				", s.StuRefNum " +
				", s.CategoryID " +
				", s.AssignmentID " +
				", ass.AssignmentDate AS AssignmentDate " +
				", s.Score " +
				", s.ScoreNote " +
				", cat.SortOrder AS CategorySortOrder " +
				", ass.SortOrder AS AssignmentSortOrder " +
				"FROM " + gradebook_scores + " s " +
				"JOIN " + gradebook_assignments + " ass ON ass.CategoryID = s.CategoryID AND ass.AssignmentID = s.AssignmentID " +
				"JOIN " + gradebook_categories + " cat ON cat.CategoryID = ass.CategoryID " +
				"WHERE cat.CourseNumber = " + course_number.ToString() + " " +
				"AND cat.SectionID = " + course_section_id.ToString() + " " +
				"AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
				"AND cat.TeacherNumber = " + teacher_number.ToString() + " " +
				"AND cat.IsSingleAssignmentCategory = 0 " +
				"AND (ass.AssignmentDate <= '" + date_to + "' OR ass.AssignmentDate IS NULL) " +

				"UNION " +

				"SELECT s.ScoresID " +
				", s.StuRefNum " +
				", s.CategoryID " +
				", s.AssignmentID " +
				", cat.CategoryDate AS AssignmentDate " +
				", s.Score " +
				", s.ScoreNote " +
				", cat.SortOrder AS CategorySortOrder " +
				", 0 AS AssignmentSortOrder " +
				"FROM " + gradebook_scores + " s " +
				"JOIN " + gradebook_categories + " cat ON cat.CategoryID = s.CategoryID AND s.AssignmentID = 0 " +
				"WHERE cat.CourseNumber = " + course_number.ToString() + " " +
				"AND cat.SectionID = " + course_section_id.ToString() + " " +
				"AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
				"AND cat.TeacherNumber = " + teacher_number.ToString() + " " +
				"AND (cat.CategoryDate <= '" + date_to + "' OR cat.CategoryDate IS NULL) " +				
				"AND cat.IsSingleAssignmentCategory = 1 " +

				"ORDER BY AssignmentDate ASC, CategorySortOrder ASC, CategoryID, AssignmentSortOrder ASC;");


			// Create the DataTable Response for this method
			DataTable data_dt = new DataTable();
			DataColumn data_dc = new DataColumn();

			// The response table is built column by column with fixed types; every switch branch
			// below writes values by these names, so renaming or retyping a column here must be
			// matched in each branch and by whoever reads the result.
			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.Int64");
			data_dc.ColumnName = "StuRefNum";
			data_dt.Columns.Add(data_dc);

			// ScoresID is 0 in rows whose student has no stored score for the slot, because the
			// loop defaults it to 0 before the lookup.
			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.Int32");
			data_dc.ColumnName = "ScoresID";
			data_dt.Columns.Add(data_dc);

			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.Int32");
			data_dc.ColumnName = "CategoryID";
			data_dt.Columns.Add(data_dc);

			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.String");
			data_dc.ColumnName = "CategoryName";
			data_dt.Columns.Add(data_dc);

			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.Int32");
			data_dc.ColumnName = "AssignmentID";
			data_dt.Columns.Add(data_dc);

			// For single-assignment slots AssignmentName holds the category name, since the slot
			// query aliases CategoryName into this column.
			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.String");
			data_dc.ColumnName = "AssignmentName";
			data_dt.Columns.Add(data_dc);

			// AssignmentDate is typed DateTime although the slot query returns it as a Date_Format
			// string in month/day/year form; that string is what each branch stores into this
			// column.
			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.DateTime");
			data_dc.ColumnName = "AssignmentDate";
			data_dt.Columns.Add(data_dc);

			// AssignmentPoints and AssignmentWeight come from the assignment for ordinary slots
			// and from CategoryPoints and CategoryWeight for single-assignment slots, so in those
			// slots AssignmentWeight equals CategoryWeight.
			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.Double");
			data_dc.ColumnName = "AssignmentPoints";
			data_dt.Columns.Add(data_dc);

			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.Double");
			data_dc.ColumnName = "AssignmentWeight";
			data_dt.Columns.Add(data_dc);

			// This and the following category settings are read from the category for every slot,
			// including ordinary assignments, so they repeat unchanged on every row of a category.
			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.Int32");
			data_dc.ColumnName = "AssignmentWeightsCalculation";
			data_dt.Columns.Add(data_dc);

			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.Int32");
			data_dc.ColumnName = "CalculateOption";
			data_dt.Columns.Add(data_dc);

			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.Int32");
			data_dc.ColumnName = "LowScoresToDrop";
			data_dt.Columns.Add(data_dc);

			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.Int32");
			data_dc.ColumnName = "RecentScores";
			data_dt.Columns.Add(data_dc);

			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.Double");
			data_dc.ColumnName = "DecayingAverage";
			data_dt.Columns.Add(data_dc);

			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.Boolean");
			data_dc.ColumnName = "IsExtraCredit";
			data_dt.Columns.Add(data_dc);

			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.Double");
			data_dc.ColumnName = "CategoryWeight";
			data_dt.Columns.Add(data_dc);

			// DroppedAssignment is set to false in every row built here; nothing in this method
			// marks a score as dropped.
			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.Boolean");
			data_dc.ColumnName = "DroppedAssignment";
			data_dt.Columns.Add(data_dc);

			// AssignmentDateOrder is a string column holding the text of the raw, unformatted
			// date, kept beside the formatted AssignmentDate.
			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.String");
			data_dc.ColumnName = "AssignmentDateOrder";
			data_dt.Columns.Add(data_dc);

			// Score and ScoreDisplay are strings because a score can be a number or one of the
			// Gradebook status constants; the switch below puts a short code in ScoreDisplay for
			// each constant and the raw text otherwise.
			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.String");
			data_dc.ColumnName = "Score";
			data_dt.Columns.Add(data_dc);

			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.String");
			data_dc.ColumnName = "ScoreDisplay";
			data_dt.Columns.Add(data_dc);

			data_dc = new DataColumn();
			data_dc.DataType = System.Type.GetType("System.String");
			data_dc.ColumnName = "ScoreNote";
			data_dt.Columns.Add(data_dc);


			// Go thru Assignments
			DataTable assign_dt = DataAccess.RunSqlQuerywithDataTable(
				"SELECT g.StuRefNum " +
				", cat.CategoryID " +
				", cat.CategoryName " +
				", ass.AssignmentID " +
				", ass.AssignmentName " +
				", Date_Format(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate " +
				", ass.AssignmentPoints " +
				", ass.AssignmentWeight " +
				", cat.AssignmentWeights AS AssignmentWeightsCalculation " +
				", cat.CalculateOption " +
				", cat.LowScoresToDrop " +
				", cat.RecentScores " +
				", cat.DecayingAverage " +
				", cat.IsExtraCredit " +
				", cat.CategoryWeight " +
				", ass.AssignmentDate AS AssignmentDateOrder " +
				", cat.SortOrder AS CategorySortOrder " +
				", ass.SortOrder AS AssignmentSortOrder " +
				"FROM " + gradebook_grades + " g " +
				"JOIN " + gradebook_categories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
				"JOIN " + gradebook_assignments + " ass ON cat.CategoryID = ass.CategoryID  " +
				"WHERE cat.CourseNumber = " + course_number.ToString() + " " +
				"AND cat.SectionID = " + course_section_id.ToString() + " " +
				"AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
				"AND cat.TeacherNumber = " + teacher_number.ToString() + " " +
				"AND cat.IsSingleAssignmentCategory = 0 " +
				"AND (ass.AssignmentDate <= '" + date_to + "' OR ass.AssignmentDate IS NULL) " +

				"UNION " +

				"SELECT g.StuRefNum " +
				", cat.CategoryID " +
				", cat.CategoryName " +
				", 0 AS AssignmentID " +
				", cat.CategoryName AS AssignmentName " +
				", Date_Format(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate " +
				", cat.CategoryPoints AS AssignmentPoints " +
				", cat.CategoryWeight AS AssignmentWeight " +
				", cat.AssignmentWeights AS AssignmentWeightsCalculation " +
				", cat.CalculateOption " +
				", cat.LowScoresToDrop " +
				", cat.RecentScores " +
				", cat.DecayingAverage " +
				", cat.IsExtraCredit " +
				", cat.CategoryWeight " +		
				", cat.CategoryDate AS AssignmentDateOrder " +
				", cat.SortOrder AS CategorySortOrder " +
				", 0 AS AssignmentSortOrder " +
				"FROM " + gradebook_grades + " g " +
				"JOIN " + gradebook_categories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
				"WHERE cat.CourseNumber = " + course_number.ToString() + " " +
				"AND cat.SectionID = " + course_section_id.ToString() + " " +
				"AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
				"AND cat.TeacherNumber = " + teacher_number.ToString() + " " +
				"AND cat.IsSingleAssignmentCategory = 1 " +
				"AND (cat.CategoryDate <= '" + date_to + "' OR cat.CategoryDate IS NULL) " +

				"ORDER BY StuRefNum, CategorySortOrder ASC, CategoryID, AssignmentSortOrder, AssignmentDateOrder;");


			// Construct the Gradebook_Scores Datatable
			for (int assign_row = 0; assign_row < assign_dt.Rows.Count; assign_row++)
			{
				// assign_dt holds one row per student and gradable slot: joining Grades to the
				// section's categories on course number and section ID supplies the students, and
				// the UNION adds one slot per ordinary assignment within the cutoff plus one per
				// single-assignment category. UNION also collapses the identical rows produced
				// when one student has several Grades rows for the section. Because the query
				// sorts by StuRefNum first, output rows come out grouped by student, then in
				// category and assignment sort order. A NULL in any column passed to Convert below
				// makes Convert throw, since DBNull cannot become a number or Boolean.
				Int64 stu_refnum = Convert.ToInt64(assign_dt.Rows[assign_row]["StuRefNum"]);

				// Category and assignment IDs together identify a slot; single-assignment slots
				// use AssignmentID 0, the same value the scores query requires, which is what lets
				// the lookup below pair them.
				Int32 categoryid = Convert.ToInt32(assign_dt.Rows[assign_row]["CategoryID"]);
				Int32 assignmentid = Convert.ToInt32(assign_dt.Rows[assign_row]["AssignmentID"]);

				String categoryname = assign_dt.Rows[assign_row]["CategoryName"].ToString();
				String assignmentname = assign_dt.Rows[assign_row]["AssignmentName"].ToString();
				// The formatted date text, empty when the item has no date because ToString of
				// DBNull returns an empty string.
				String assignmentdate = assign_dt.Rows[assign_row]["AssignmentDate"].ToString();
				// Points, weights and the category settings are read once per slot and written
				// unchanged into whichever branch the switch takes.
				Double assignmentpoints = Convert.ToDouble(assign_dt.Rows[assign_row]["AssignmentPoints"]);
				Double assignmentweight = Convert.ToDouble(assign_dt.Rows[assign_row]["AssignmentWeight"]);
				Int32 assignmentweightcalculation = Convert.ToInt32(assign_dt.Rows[assign_row]["AssignmentWeightsCalculation"]);
				Int32 calculateoption = Convert.ToInt32(assign_dt.Rows[assign_row]["CalculateOption"]);
				Int32 lowscorestodrop = Convert.ToInt32(assign_dt.Rows[assign_row]["LowScoresToDrop"]);
				Int32 recentscores = Convert.ToInt32(assign_dt.Rows[assign_row]["RecentScores"]);
				Double decayingaverage = Convert.ToDouble(assign_dt.Rows[assign_row]["DecayingAverage"]);
				// Convert.ToBoolean turns a numeric flag into true for any non-zero value and
				// false for zero.
				Boolean isextracredit = Convert.ToBoolean(assign_dt.Rows[assign_row]["IsExtraCredit"]);
				Double categoryweight = Convert.ToDouble(assign_dt.Rows[assign_row]["CategoryWeight"]);
				// Text of the raw date value, empty when NULL, copied into AssignmentDateOrder
				// unchanged.
				String assignmentdateorder = assign_dt.Rows[assign_row]["AssignmentDateOrder"].ToString();

				// Defaults for a slot with no stored score: ScoresID 0 and empty Score and
				// ScoreNote, which then go through the switch like a stored score.
				Int32 scores_scoresid = 0;
				String scores_score = "";
				String scores_note = "";

				// Find actual score for this student/category/assignment
				DataRow[] score_rows = scores_dt.Select("StuRefNum = " + stu_refnum.ToString() + " AND CategoryID = " + categoryid.ToString() + " AND AssignmentID = " + assignmentid.ToString());

				// Select filters the in-memory scores table on student, category and assignment.
				// If several score rows match one slot, only the first returned is used and the
				// rest are ignored.
				if (score_rows.Length > 0)
				{
					scores_scoresid = Convert.ToInt32(score_rows[0]["ScoresID"]);
					scores_score = score_rows[0]["Score"].ToString();
					// ToString of a NULL note gives an empty string, so a NULL note and an empty
					// note look the same in the result.
					scores_note = score_rows[0]["ScoreNote"].ToString();
				}


				// Add the row
				switch (scores_score)
				{
					// Each status case copies the slot's settings unchanged, stores the Gradebook
					// constant itself in Score and a short code in ScoreDisplay; this one shows as
					// X.
					case Gradebook.ExemptScore:
						DataRow ex_rw = data_dt.NewRow();
						ex_rw["StuRefNum"] = stu_refnum;
						ex_rw["ScoresID"] = scores_scoresid;
						ex_rw["CategoryID"] = categoryid;
						ex_rw["CategoryName"] = categoryname;
						ex_rw["AssignmentID"] = assignmentid;
						// The date is copied from the query row rather than from the
						// assignmentdate string, so a NULL date reaches the DateTime column as
						// DBNull instead of as an empty string.
						ex_rw["AssignmentDate"] = assign_dt.Rows[assign_row]["AssignmentDate"];
						ex_rw["AssignmentDateOrder"] = assignmentdateorder;
						ex_rw["AssignmentPoints"] = assignmentpoints;
						ex_rw["AssignmentWeight"] = assignmentweight;
						ex_rw["AssignmentWeightsCalculation"] = assignmentweightcalculation;
						ex_rw["CalculateOption"] = calculateoption;
						ex_rw["LowScoresToDrop"] = lowscorestodrop;
						ex_rw["RecentScores"] = recentscores;
						ex_rw["DecayingAverage"] = decayingaverage;
						ex_rw["IsExtraCredit"] = isextracredit;
						ex_rw["CategoryWeight"] = categoryweight;
						ex_rw["DroppedAssignment"] = false;
						ex_rw["Score"] = Gradebook.ExemptScore;
						ex_rw["ScoreDisplay"] = "X";
						ex_rw["ScoreNote"] = scores_note;

						data_dt.Rows.Add(ex_rw);
						break;

					// The handed-in exempt status shows as HI; as in every branch, points and
					// weights stay as they came from the slot.
					case Gradebook.HandedIn_ExemptScore:
						DataRow he_rw = data_dt.NewRow();
						he_rw["StuRefNum"] = stu_refnum;
						he_rw["ScoresID"] = scores_scoresid;
						he_rw["CategoryID"] = categoryid;
						he_rw["CategoryName"] = categoryname;
						he_rw["AssignmentID"] = assignmentid;
						he_rw["AssignmentDate"] = assign_dt.Rows[assign_row]["AssignmentDate"];
						he_rw["AssignmentDateOrder"] = assignmentdateorder;
						he_rw["AssignmentPoints"] = assignmentpoints;
						he_rw["AssignmentWeight"] = assignmentweight;
						he_rw["AssignmentWeightsCalculation"] = assignmentweightcalculation;
						he_rw["CalculateOption"] = calculateoption;
						he_rw["LowScoresToDrop"] = lowscorestodrop;
						he_rw["RecentScores"] = recentscores;
						he_rw["DecayingAverage"] = decayingaverage;
						he_rw["IsExtraCredit"] = isextracredit;
						he_rw["CategoryWeight"] = categoryweight;
						he_rw["DroppedAssignment"] = false;
						he_rw["Score"] = Gradebook.HandedIn_ExemptScore;
						he_rw["ScoreDisplay"] = "HI";
						he_rw["ScoreNote"] = scores_note;

						data_dt.Rows.Add(he_rw);
						break;

					// The late exempt status shows as LX.
					case Gradebook.LateExemptScore:
						DataRow lx_rw = data_dt.NewRow();
						lx_rw["StuRefNum"] = stu_refnum;
						lx_rw["ScoresID"] = scores_scoresid;
						lx_rw["CategoryID"] = categoryid;
						lx_rw["CategoryName"] = categoryname;
						lx_rw["AssignmentID"] = assignmentid;
						lx_rw["AssignmentName"] = assignmentname;
						lx_rw["AssignmentDate"] = assign_dt.Rows[assign_row]["AssignmentDate"];
						lx_rw["AssignmentDateOrder"] = assignmentdateorder;
						lx_rw["AssignmentPoints"] = assignmentpoints;
						lx_rw["AssignmentWeight"] = assignmentweight;
						lx_rw["AssignmentWeightsCalculation"] = assignmentweightcalculation;
						lx_rw["CalculateOption"] = calculateoption;
						lx_rw["LowScoresToDrop"] = lowscorestodrop;
						lx_rw["RecentScores"] = recentscores;
						lx_rw["DecayingAverage"] = decayingaverage;
						lx_rw["IsExtraCredit"] = isextracredit;
						lx_rw["CategoryWeight"] = categoryweight;
						lx_rw["DroppedAssignment"] = false;
						lx_rw["Score"] = Gradebook.LateExemptScore;
						lx_rw["ScoreDisplay"] = "LX";
						lx_rw["ScoreNote"] = scores_note;

						data_dt.Rows.Add(lx_rw);
						break;

					// The late included status shows as LI.
					case Gradebook.LateIncludedScore:
						DataRow li_rw = data_dt.NewRow();
						li_rw["StuRefNum"] = stu_refnum;
						li_rw["ScoresID"] = scores_scoresid;
						li_rw["CategoryID"] = categoryid;
						li_rw["CategoryName"] = categoryname;
						li_rw["AssignmentID"] = assignmentid;
						li_rw["AssignmentName"] = assignmentname;
						li_rw["AssignmentDate"] = assign_dt.Rows[assign_row]["AssignmentDate"];
						li_rw["AssignmentDateOrder"] = assignmentdateorder;
						li_rw["AssignmentPoints"] = assignmentpoints;
						li_rw["AssignmentWeight"] = assignmentweight;
						li_rw["AssignmentWeightsCalculation"] = assignmentweightcalculation;
						li_rw["CalculateOption"] = calculateoption;
						li_rw["LowScoresToDrop"] = lowscorestodrop;
						li_rw["RecentScores"] = recentscores;
						li_rw["DecayingAverage"] = decayingaverage;
						li_rw["IsExtraCredit"] = isextracredit;
						li_rw["CategoryWeight"] = categoryweight;
						li_rw["DroppedAssignment"] = false;
						li_rw["Score"] = Gradebook.LateIncludedScore;
						li_rw["ScoreDisplay"] = "LI";
						li_rw["ScoreNote"] = scores_note;

						data_dt.Rows.Add(li_rw);
						break;

					// The missing exempt status shows as M, and the missing included status below
					// shows as MI, so the two differ only by the second letter.
					case Gradebook.MissingExemptScore:
						DataRow mx_rw = data_dt.NewRow();
						mx_rw["StuRefNum"] = stu_refnum;
						mx_rw["ScoresID"] = scores_scoresid;
						mx_rw["CategoryID"] = categoryid;
						mx_rw["CategoryName"] = categoryname;
						mx_rw["AssignmentID"] = assignmentid;
						mx_rw["AssignmentName"] = assignmentname;
						mx_rw["AssignmentDate"] = assign_dt.Rows[assign_row]["AssignmentDate"];
						mx_rw["AssignmentDateOrder"] = assignmentdateorder;
						mx_rw["AssignmentPoints"] = assignmentpoints;
						mx_rw["AssignmentWeight"] = assignmentweight;
						mx_rw["AssignmentWeightsCalculation"] = assignmentweightcalculation;
						mx_rw["CalculateOption"] = calculateoption;
						mx_rw["LowScoresToDrop"] = lowscorestodrop;
						mx_rw["RecentScores"] = recentscores;
						mx_rw["DecayingAverage"] = decayingaverage;
						mx_rw["IsExtraCredit"] = isextracredit;
						mx_rw["CategoryWeight"] = categoryweight;
						mx_rw["DroppedAssignment"] = false;
						mx_rw["Score"] = Gradebook.MissingExemptScore;
						mx_rw["ScoreDisplay"] = "M";
						mx_rw["ScoreNote"] = scores_note;

						data_dt.Rows.Add(mx_rw);
						break;

					case Gradebook.MissingIncludedScore:
						DataRow mi_rw = data_dt.NewRow();
						mi_rw["StuRefNum"] = stu_refnum;
						mi_rw["ScoresID"] = scores_scoresid;
						mi_rw["CategoryID"] = categoryid;
						mi_rw["CategoryName"] = categoryname;
						mi_rw["AssignmentID"] = assignmentid;
						mi_rw["AssignmentName"] = assignmentname;
						mi_rw["AssignmentDate"] = assign_dt.Rows[assign_row]["AssignmentDate"];
						mi_rw["AssignmentDateOrder"] = assignmentdateorder;
						mi_rw["AssignmentPoints"] = assignmentpoints;
						mi_rw["AssignmentWeight"] = assignmentweight;
						mi_rw["AssignmentWeightsCalculation"] = assignmentweightcalculation;
						mi_rw["CalculateOption"] = calculateoption;
						mi_rw["LowScoresToDrop"] = lowscorestodrop;
						mi_rw["RecentScores"] = recentscores;
						mi_rw["DecayingAverage"] = decayingaverage;
						mi_rw["IsExtraCredit"] = isextracredit;
						mi_rw["CategoryWeight"] = categoryweight;
						mi_rw["DroppedAssignment"] = false;
						mi_rw["Score"] = Gradebook.MissingIncludedScore;
						mi_rw["ScoreDisplay"] = "MI";
						mi_rw["ScoreNote"] = scores_note;

						data_dt.Rows.Add(mi_rw);
						break;

					// The pending status shows as P.
					case Gradebook.PendingScore:
						DataRow pending_rw = data_dt.NewRow();
						pending_rw["StuRefNum"] = stu_refnum;
						pending_rw["ScoresID"] = scores_scoresid;
						pending_rw["CategoryID"] = categoryid;
						pending_rw["CategoryName"] = categoryname;
						pending_rw["AssignmentID"] = assignmentid;
						pending_rw["AssignmentDate"] = assign_dt.Rows[assign_row]["AssignmentDate"];
						pending_rw["AssignmentDateOrder"] = assignmentdateorder;
						pending_rw["AssignmentPoints"] = assignmentpoints;
						pending_rw["AssignmentWeight"] = assignmentweight;
						pending_rw["AssignmentWeightsCalculation"] = assignmentweightcalculation;
						pending_rw["CalculateOption"] = calculateoption;
						pending_rw["LowScoresToDrop"] = lowscorestodrop;
						pending_rw["RecentScores"] = recentscores;
						pending_rw["DecayingAverage"] = decayingaverage;
						pending_rw["IsExtraCredit"] = isextracredit;
						pending_rw["CategoryWeight"] = categoryweight;
						pending_rw["DroppedAssignment"] = false;
						pending_rw["Score"] = Gradebook.PendingScore;
						pending_rw["ScoreDisplay"] = "P";
						pending_rw["ScoreNote"] = scores_note;

						data_dt.Rows.Add(pending_rw);
						break;

					// The incomplete status shows as I.
					case Gradebook.IncompleteScore:
						DataRow i_rw = data_dt.NewRow();
						i_rw["StuRefNum"] = stu_refnum;
						i_rw["ScoresID"] = scores_scoresid;
						i_rw["CategoryID"] = categoryid;
						i_rw["CategoryName"] = categoryname;
						i_rw["AssignmentID"] = assignmentid;
						i_rw["AssignmentDate"] = assign_dt.Rows[assign_row]["AssignmentDate"];
						i_rw["AssignmentDateOrder"] = assignmentdateorder;
						i_rw["AssignmentPoints"] = assignmentpoints;
						i_rw["AssignmentWeight"] = assignmentweight;
						i_rw["AssignmentWeightsCalculation"] = assignmentweightcalculation;
						i_rw["CalculateOption"] = calculateoption;
						i_rw["LowScoresToDrop"] = lowscorestodrop;
						i_rw["RecentScores"] = recentscores;
						i_rw["DecayingAverage"] = decayingaverage;
						i_rw["IsExtraCredit"] = isextracredit;
						i_rw["CategoryWeight"] = categoryweight;
						i_rw["DroppedAssignment"] = false;
						i_rw["Score"] = Gradebook.IncompleteScore;
						i_rw["ScoreDisplay"] = "I";
						i_rw["ScoreNote"] = scores_note;

						data_dt.Rows.Add(i_rw);
						break;


					// The exemplary status shows as E, distinct from the X used for exempt.
					case Gradebook.ExemplaryScore:
						DataRow exemp_rw = data_dt.NewRow();
						exemp_rw["StuRefNum"] = stu_refnum;
						exemp_rw["ScoresID"] = scores_scoresid;
						exemp_rw["CategoryID"] = categoryid;
						exemp_rw["CategoryName"] = categoryname;
						exemp_rw["AssignmentID"] = assignmentid;
						exemp_rw["AssignmentDate"] = assign_dt.Rows[assign_row]["AssignmentDate"];
						exemp_rw["AssignmentDateOrder"] = assignmentdateorder;
						exemp_rw["AssignmentPoints"] = assignmentpoints;
						exemp_rw["AssignmentWeight"] = assignmentweight;
						exemp_rw["AssignmentWeightsCalculation"] = assignmentweightcalculation;
						exemp_rw["CalculateOption"] = calculateoption;
						exemp_rw["LowScoresToDrop"] = lowscorestodrop;
						exemp_rw["RecentScores"] = recentscores;
						exemp_rw["DecayingAverage"] = decayingaverage;
						exemp_rw["IsExtraCredit"] = isextracredit;
						exemp_rw["CategoryWeight"] = categoryweight;
						exemp_rw["DroppedAssignment"] = false;
						exemp_rw["Score"] = Gradebook.ExemplaryScore;
						exemp_rw["ScoreDisplay"] = "E";
						exemp_rw["ScoreNote"] = scores_note;

						data_dt.Rows.Add(exemp_rw);
						break;

					// The meeting status shows as MT, so it stays distinct from the M used for
					// missing exempt.
					case Gradebook.MeetingScore:
						DataRow meeting_rw = data_dt.NewRow();
						meeting_rw["StuRefNum"] = stu_refnum;
						meeting_rw["ScoresID"] = scores_scoresid;
						meeting_rw["CategoryID"] = categoryid;
						meeting_rw["CategoryName"] = categoryname;
						meeting_rw["AssignmentID"] = assignmentid;
						meeting_rw["AssignmentDate"] = assign_dt.Rows[assign_row]["AssignmentDate"];
						meeting_rw["AssignmentDateOrder"] = assignmentdateorder;
						meeting_rw["AssignmentPoints"] = assignmentpoints;
						meeting_rw["AssignmentWeight"] = assignmentweight;
						meeting_rw["AssignmentWeightsCalculation"] = assignmentweightcalculation;
						meeting_rw["CalculateOption"] = calculateoption;
						meeting_rw["LowScoresToDrop"] = lowscorestodrop;
						meeting_rw["RecentScores"] = recentscores;
						meeting_rw["DecayingAverage"] = decayingaverage;
						meeting_rw["IsExtraCredit"] = isextracredit;
						meeting_rw["CategoryWeight"] = categoryweight;
						meeting_rw["DroppedAssignment"] = false;
						meeting_rw["Score"] = Gradebook.MeetingScore;
						meeting_rw["ScoreDisplay"] = "MT";
						meeting_rw["ScoreNote"] = scores_note;

						data_dt.Rows.Add(meeting_rw);
						break;

					// The approaching status shows as A.
					case Gradebook.ApproachingScore:
						DataRow app_rw = data_dt.NewRow();
						app_rw["StuRefNum"] = stu_refnum;
						app_rw["ScoresID"] = scores_scoresid;
						app_rw["CategoryID"] = categoryid;
						app_rw["CategoryName"] = categoryname;
						app_rw["AssignmentID"] = assignmentid;
						app_rw["AssignmentDate"] = assign_dt.Rows[assign_row]["AssignmentDate"];
						app_rw["AssignmentDateOrder"] = assignmentdateorder;
						app_rw["AssignmentPoints"] = assignmentpoints;
						app_rw["AssignmentWeight"] = assignmentweight;
						app_rw["AssignmentWeightsCalculation"] = assignmentweightcalculation;
						app_rw["CalculateOption"] = calculateoption;
						app_rw["LowScoresToDrop"] = lowscorestodrop;
						app_rw["RecentScores"] = recentscores;
						app_rw["DecayingAverage"] = decayingaverage;
						app_rw["IsExtraCredit"] = isextracredit;
						app_rw["CategoryWeight"] = categoryweight;
						app_rw["DroppedAssignment"] = false;
						app_rw["Score"] = Gradebook.ApproachingScore;
						app_rw["ScoreDisplay"] = "A";
						app_rw["ScoreNote"] = scores_note;

						data_dt.Rows.Add(app_rw);
						break;

					// The not-yet status shows as N.
					case Gradebook.NotYetScore:
						DataRow notyet_rw = data_dt.NewRow();
						notyet_rw["StuRefNum"] = stu_refnum;
						notyet_rw["ScoresID"] = scores_scoresid;
						notyet_rw["CategoryID"] = categoryid;
						notyet_rw["CategoryName"] = categoryname;
						notyet_rw["AssignmentID"] = assignmentid;
						notyet_rw["AssignmentDate"] = assign_dt.Rows[assign_row]["AssignmentDate"];
						notyet_rw["AssignmentDateOrder"] = assignmentdateorder;
						notyet_rw["AssignmentPoints"] = assignmentpoints;
						notyet_rw["AssignmentWeight"] = assignmentweight;
						notyet_rw["AssignmentWeightsCalculation"] = assignmentweightcalculation;
						notyet_rw["CalculateOption"] = calculateoption;
						notyet_rw["LowScoresToDrop"] = lowscorestodrop;
						notyet_rw["RecentScores"] = recentscores;
						notyet_rw["DecayingAverage"] = decayingaverage;
						notyet_rw["IsExtraCredit"] = isextracredit;
						notyet_rw["CategoryWeight"] = categoryweight;
						notyet_rw["DroppedAssignment"] = false;
						notyet_rw["Score"] = Gradebook.NotYetScore;
						notyet_rw["ScoreDisplay"] = "N";
						notyet_rw["ScoreNote"] = scores_note;

						data_dt.Rows.Add(notyet_rw);
						break;

					// The collected status shows as C.
					case Gradebook.CollectedScore:
						DataRow collected_rw = data_dt.NewRow();
						collected_rw["StuRefNum"] = stu_refnum;
						collected_rw["ScoresID"] = scores_scoresid;
						collected_rw["CategoryID"] = categoryid;
						collected_rw["CategoryName"] = categoryname;
						collected_rw["AssignmentID"] = assignmentid;
						collected_rw["AssignmentDate"] = assign_dt.Rows[assign_row]["AssignmentDate"];
						collected_rw["AssignmentDateOrder"] = assignmentdateorder;
						collected_rw["AssignmentPoints"] = assignmentpoints;
						collected_rw["AssignmentWeight"] = assignmentweight;
						collected_rw["AssignmentWeightsCalculation"] = assignmentweightcalculation;
						collected_rw["CalculateOption"] = calculateoption;
						collected_rw["LowScoresToDrop"] = lowscorestodrop;
						collected_rw["RecentScores"] = recentscores;
						collected_rw["DecayingAverage"] = decayingaverage;
						collected_rw["IsExtraCredit"] = isextracredit;
						collected_rw["CategoryWeight"] = categoryweight;
						collected_rw["DroppedAssignment"] = false;
						collected_rw["Score"] = Gradebook.CollectedScore;
						collected_rw["ScoreDisplay"] = "C";
						collected_rw["ScoreNote"] = scores_note;

						data_dt.Rows.Add(collected_rw);
						break;

					// Any value matching none of the constants lands here, such as a numeric
					// score; an unscored slot also lands here with an empty Score unless one of
					// the constants is itself empty.
					default:
						DataRow scores_rw = data_dt.NewRow();
						scores_rw["StuRefNum"] = stu_refnum;
						scores_rw["ScoresID"] = scores_scoresid;
						scores_rw["CategoryID"] = categoryid;
						scores_rw["CategoryName"] = categoryname;
						scores_rw["AssignmentID"] = assignmentid;
						scores_rw["AssignmentName"] = assignmentname;
						scores_rw["AssignmentDate"] = assign_dt.Rows[assign_row]["AssignmentDate"];
						scores_rw["AssignmentDateOrder"] = assignmentdateorder;
						scores_rw["AssignmentPoints"] = assignmentpoints;
						scores_rw["AssignmentWeight"] = assignmentweight;
						scores_rw["AssignmentWeightsCalculation"] = assignmentweightcalculation;
						scores_rw["CalculateOption"] = calculateoption;
						scores_rw["LowScoresToDrop"] = lowscorestodrop;
						scores_rw["RecentScores"] = recentscores;
						scores_rw["DecayingAverage"] = decayingaverage;
						scores_rw["IsExtraCredit"] = isextracredit;
						scores_rw["CategoryWeight"] = categoryweight;
						scores_rw["DroppedAssignment"] = false;
						// Score keeps the text exactly as stored, so a stored 8.5 stays the string
						// "8.5" and anything computing with it has to parse it.
						scores_rw["Score"] = scores_score;
						// With no status code to translate, ScoreDisplay shows the same raw text
						// as Score, so an unscored slot displays blank.
						scores_rw["ScoreDisplay"] = scores_score;
						scores_rw["ScoreNote"] = scores_note;

						data_dt.Rows.Add(scores_rw);
						break;
				}
			}

			// Return
			return data_dt;
		}



		// Retrieve the Assignment Name, Date, Points and Weights
		public static DataTable GetCourseAssignments(Int32 teacher_number, Int32 course_number, Int32 course_section_id, Int32 grade_term_code)
		{
			// User's Schema
			String gradebook_grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
			// Unlike the score method, this query has no date cutoff, so every assignment of the
			// section and term is listed; DISTINCT and UNION collapse the repeats the Grades join
			// creates, one per Grades row in the section. Single-assignment categories appear with
			// AssignmentID 0, the category's date, description, points and weight, and a NULL
			// GoogleCourseWorkID. Ordering is by date first, where MySQL puts NULL dates ahead of
			// dated ones in ascending order, then category sort order, category ID and assignment
			// sort order. A section with no Grades rows yields an empty table, because the inner
			// join finds no categories.
			String gradebook_categories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
			String gradebook_assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");


			// Retrieve the base Assignments by Course and Term
			DataTable assign_dt = DataAccess.RunSqlQuerywithDataTable
			(
				"SELECT DISTINCT cat.CategoryID " +
				", cat.CategoryName " +
				", cat.CategoryColor " +
				", ass.AssignmentID " +
				", ass.AssignmentDate AS AssignmentDate " +
				", ass.AssignmentName " +
				", ass.AssignmentDescription " +
				", ass.AssignmentPoints " +
				", ass.AssignmentWeight " +
				", ass.GoogleCourseWorkID " +
				", cat.SortOrder AS CategorySortOrder " +
				", ass.SortOrder AS AssignmentSortOrder " +
				"FROM " + gradebook_grades + " g " +
				"JOIN " + gradebook_categories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
				"JOIN " + gradebook_assignments + " ass ON cat.CategoryID = ass.CategoryID " +
				"WHERE cat.CourseNumber = " + course_number.ToString() + " " +
				"AND cat.SectionID = " + course_section_id.ToString() + " " +
				"AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
				"AND cat.TeacherNumber = " + teacher_number.ToString() + " " +
				"AND cat.IsSingleAssignmentCategory = 0 " +

				"UNION " +

				"SELECT DISTINCT cat.CategoryID " +
				", cat.CategoryName " +
				", cat.CategoryColor " +
				", 0 AS AssignmentID " +
				", cat.CategoryDate AS AssignmentDate " +
				", cat.CategoryName AS AssignmentName " +
				", cat.CategoryDescription AS AssignmentDescription " +
				", cat.CategoryPoints AS AssignmentPoints " +
				", cat.CategoryWeight AS AssignmentWeight " +
				", NULL AS GoogleCourseWorkID " +
				", cat.SortOrder AS CategorySortOrder " +
				", 0 AS AssignmentSortOrder " +
				"FROM " + gradebook_grades + " g " +
				"JOIN " + gradebook_categories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
				"WHERE cat.CourseNumber = " + course_number.ToString() + " " +
				"AND cat.SectionID = " + course_section_id.ToString() + " " +
				"AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
				"AND cat.TeacherNumber = " + teacher_number.ToString() + " " +
				"AND cat.IsSingleAssignmentCategory = 1 " +

				"ORDER BY AssignmentDate ASC, CategorySortOrder ASC, CategoryID, AssignmentSortOrder ASC;"
			);


			// Return
			return assign_dt;
		}


		// Retrieve the Category IDs and Categories for a Course-Section + Term
		public static DataTable GetCourseCategories(Int32 teacher_number, Int32 course_number, Int32 course_section_id, Int32 grade_term_code)
		{
			// User's Schema
			String gradebook_grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
			// Only categories with IsSingleAssignmentCategory 0 are returned, so the
			// single-assignment categories that the other methods list as AssignmentID 0 items are
			// absent here. The join to Grades again limits results to sections with at least one
			// Grades row, and DISTINCT leaves one row per distinct category ID, name and sort
			// order. Rows come back in category sort order, with CategoryID breaking ties between
			// equal sort orders.
			String gradebook_categories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
			String gradebook_assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");


			// Retrieve the base Assignments by Course and Term
			DataTable assign_dt = DataAccess.RunSqlQuerywithDataTable
			(
				"SELECT DISTINCT cat.CategoryID " +
				", cat.CategoryName " +
				", cat.SortOrder AS CategorySortOrder " +
				"FROM " + gradebook_grades + " g " +
				"JOIN " + gradebook_categories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
				"WHERE cat.CourseNumber = " + course_number.ToString() + " " +
				"AND cat.SectionID = " + course_section_id.ToString() + " " +
				"AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
				"AND cat.TeacherNumber = " + teacher_number.ToString() + " " +
				"AND cat.IsSingleAssignmentCategory = 0 " +
				"ORDER BY CategorySortOrder ASC, CategoryID;"
			);


			// Return
			return assign_dt;
		}		
	}
}
