/*
 * Builds a flat table for one teacher's course section and grade term, with one row for each
 * pairing of a student and a gradebook assignment. Each row carries the assignment's and its
 * category's grading settings, plus the student's stored score and note if there is one.
 * GetAssignmentScoreInfo runs two SQL queries: one loads every stored score for the section, the
 * other lists every student/assignment pairing from the grades, categories and assignments tables.
 * It then walks the pairings in the query's sort order, finds the matching score in memory, and
 * turns known score codes into short display labels before adding the row. Categories flagged as
 * single-assignment appear as if they were one assignment with AssignmentID 0.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using TelmeLio;

namespace AldaTor
{
    public partial class Gradebook
    {
        /// <summary>
        /// Returns a new DataTable shaped by the columns declared below, holding one row per
        /// student per assignment. All four arguments are joined against the categories table, so
        /// only categories owned by this teacher, course, section and term count. Rows come out in
        /// the order of the second query's ORDER BY: student, category sort order, category id,
        /// assignment sort order, assignment date. Pairings without a stored score still appear,
        /// with ScoresID 0 and empty Score and ScoreDisplay. If nothing matches, the table has its
        /// full set of columns and no rows.
        /// </summary>
        public static DataTable GetAssignmentScoreInfo(Int32 teacher_number, Int32 course_number, Int32 course_section_id, Int32 grade_term_code)
        {
            // Each physical table name is resolved through SqlTableDefinitions and spliced into
            // the SQL text of both queries below, so all four names must resolve before any query
            // runs.
            string gradebook_grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
            string gradebook_scores = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
            string gradebook_categories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
            string gradebook_assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

            // Loads every stored score for the section. The first half of the UNION takes scores
            // tied to real assignments in regular categories, joined through the assignments
            // table. The second half takes scores for single-assignment categories; those rows are
            // matched on CategoryID alone and must carry AssignmentID 0. UNION removes exact
            // duplicate rows across both halves. The result is used only as an in-memory lookup
            // keyed by student, category and assignment.
            DataTable dtScores = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.ScoresID " +
                ", s.StuRefNum " +
                ", s.CategoryID " +
                ", s.AssignmentID " +
                ", s.Score " +
                ", s.ScoreNote " +
                "FROM " + gradebook_scores + " s " +
                "JOIN " + gradebook_assignments + " ass " +
                "ON ass.CategoryID = s.CategoryID AND ass.AssignmentID = s.AssignmentID " +
                "JOIN " + gradebook_categories + " cat " +
                "ON cat.CategoryID = ass.CategoryID " +
                "WHERE cat.CourseNumber = " + course_number.ToString() +
                " AND cat.SectionID = " + course_section_id.ToString() +
                " AND cat.GradeTermCode = " + grade_term_code.ToString() +
                " AND cat.TeacherNumber = " + teacher_number.ToString() +
                " AND cat.IsSingleAssignmentCategory = 0 " +
                "UNION " +
                "SELECT s.ScoresID " +
                ", s.StuRefNum " +
                ", s.CategoryID " +
                ", s.AssignmentID " +
                ", s.Score " +
                ", s.ScoreNote " +
                "FROM " + gradebook_scores + " s " +
                "JOIN " + gradebook_categories + " cat " +
                "ON cat.CategoryID = s.CategoryID AND s.AssignmentID = 0 " +
                "WHERE cat.CourseNumber = " + course_number.ToString() +
                " AND cat.SectionID = " + course_section_id.ToString() +
                " AND cat.GradeTermCode = " + grade_term_code.ToString() +
                " AND cat.TeacherNumber = " + teacher_number.ToString() +
                " AND cat.IsSingleAssignmentCategory = 1;");

            // dt2 is the result table. Its column names and types are fixed here, and every row
            // added in the loop below fills them by name. Renaming a column here means changing
            // the matching assignments in every switch branch.
            DataTable dt2 = new DataTable();
            DataColumn dc = new DataColumn();

            // Int64 matches the long that StuRefNum is converted to in the loop.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int64");
            dc.ColumnName = "StuRefNum";
            dt2.Columns.Add(dc);

            // ScoresID is 0 when no stored score exists for the pairing, so 0 here means "not
            // scored yet" and not a real key.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "ScoresID";
            dt2.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "CategoryID";
            dt2.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CategoryName";
            dt2.Columns.Add(dc);

            // AssignmentID is 0 for single-assignment categories, which is also the value the
            // score lookup filters on for them.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "AssignmentID";
            dt2.Columns.Add(dc);

            // AssignmentName is only filled by some switch branches below. Rows from the other
            // branches leave it DBNull.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "AssignmentName";
            dt2.Columns.Add(dc);

            // The query returns AssignmentDate as text formatted month/day/year. The DataTable
            // converts that text to DateTime when it is assigned to this column, so the text must
            // be parseable as a date.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.DateTime");
            dc.ColumnName = "AssignmentDate";
            dt2.Columns.Add(dc);

            // For single-assignment categories, the points and weight come from the category's own
            // CategoryPoints and CategoryWeight columns, not from an assignment row.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "AssignmentPoints";
            dt2.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "AssignmentWeight";
            dt2.Columns.Add(dc);

            // Holds the category's AssignmentWeights column, renamed in the query; it is copied
            // through unchanged.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "AssignmentWeightsCalculation";
            dt2.Columns.Add(dc);

            // CalculateOption, LowScoresToDrop, RecentScores and DecayingAverage are
            // category-level settings. They are repeated on every assignment row of that category
            // so a later step can group rows without another lookup.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "CalculateOption";
            dt2.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "LowScoresToDrop";
            dt2.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "RecentScores";
            dt2.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "DecayingAverage";
            dt2.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.ColumnName = "IsExtraCredit";
            dt2.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "CategoryWeight";
            dt2.Columns.Add(dc);

            // Every branch below sets DroppedAssignment to false, so this method never marks a row
            // as dropped itself.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.ColumnName = "DroppedAssignment";
            dt2.Columns.Add(dc);

            // Stored as text from the raw date (assignment date, or category date for
            // single-assignment categories), through ToString. It therefore follows the runtime's
            // date formatting, not the fixed format used for AssignmentDate.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "AssignmentDateOrder";
            dt2.Columns.Add(dc);

            // Score is kept as text because it holds either numeric scores or coded values such as
            // the exempt and missing markers matched in the switch below.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Score";
            dt2.Columns.Add(dc);

            // ScoreDisplay is a short label for coded scores, or the raw score text for anything
            // else, including the empty string when unscored.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ScoreDisplay";
            dt2.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ScoreNote";
            dt2.Columns.Add(dc);

            // Lists every pairing of student and assignment. Gradebook_Grades is joined to
            // categories on course number and section only, so each grades row for the section
            // produces a row for every assignment. The second UNION half stands in a
            // single-assignment category as one assignment, with AssignmentID 0, the category name
            // as its name, and category date, points and weight. UNION collapses identical rows,
            // so repeated grades rows for one student yield one pairing each. The ORDER BY applies
            // to the whole union, and the loop keeps that order in dt2.
            DataTable dtAss = DataAccess.RunSqlQuerywithDataTable(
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
                "JOIN " + gradebook_categories + " cat " +
                "ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                "JOIN " + gradebook_assignments + " ass " +
                "ON cat.CategoryID = ass.CategoryID " +
                "WHERE cat.CourseNumber = " + course_number.ToString() +
                " AND cat.SectionID = " + course_section_id.ToString() +
                " AND cat.GradeTermCode = " + grade_term_code.ToString() +
                " AND cat.TeacherNumber = " + teacher_number.ToString() +
                " AND cat.IsSingleAssignmentCategory = 0 " +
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
                "JOIN " + gradebook_categories + " cat " +
                "ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                "WHERE cat.CourseNumber = " + course_number.ToString() +
                " AND cat.SectionID = " + course_section_id.ToString() +
                " AND cat.GradeTermCode = " + grade_term_code.ToString() +
                " AND cat.TeacherNumber = " + teacher_number.ToString() +
                " AND cat.IsSingleAssignmentCategory = 1 " +
                "ORDER BY StuRefNum, CategorySortOrder ASC, CategoryID, AssignmentSortOrder, AssignmentDateOrder;");

            // One output row is added per input pairing, on every path through the switch, so dt2
            // ends with exactly as many rows as dtAss.
            for (Int32 i = 0; i < dtAss.Rows.Count; i++)
            {
                // The Convert calls throw on a NULL in any of these columns, because DBNull cannot
                // convert to a number or Boolean. Every category setting read here must therefore
                // be non-null in the database. The string reads use ToString, which turns NULL
                // into an empty string.
                long stu_ref_num = Convert.ToInt64(dtAss.Rows[i]["StuRefNum"]);
                Int32 category_id = Convert.ToInt32(dtAss.Rows[i]["CategoryID"]);
                Int32 assignment_id = Convert.ToInt32(dtAss.Rows[i]["AssignmentID"]);
                string category_name = dtAss.Rows[i]["CategoryName"].ToString();
                string assignment_name = dtAss.Rows[i]["AssignmentName"].ToString();
                double assignment_points = Convert.ToDouble(dtAss.Rows[i]["AssignmentPoints"]);
                double assignmentweight = Convert.ToDouble(dtAss.Rows[i]["AssignmentWeight"]);
                Int32 AssignWeightsCalcOption = Convert.ToInt32(dtAss.Rows[i]["AssignmentWeightsCalculation"]);
                Int32 calc_option = Convert.ToInt32(dtAss.Rows[i]["CalculateOption"]);
                Int32 lowscorestodrop = Convert.ToInt32(dtAss.Rows[i]["LowScoresToDrop"]);
                Int32 recentscores = Convert.ToInt32(dtAss.Rows[i]["RecentScores"]);
                double decayingaverage = Convert.ToDouble(dtAss.Rows[i]["DecayingAverage"]);
                Boolean isextracredit = Convert.ToBoolean(dtAss.Rows[i]["IsExtraCredit"]);
                double CategoryWeight = Convert.ToDouble(dtAss.Rows[i]["CategoryWeight"]);
                // Kept as text and only copied to the output; the sort has already been done by
                // the SQL.
                string AssignmentDateOrder = dtAss.Rows[i]["AssignmentDateOrder"].ToString();

                // These defaults stand when the student has no score row: ScoresID 0, empty score
                // and empty note. The empty score then falls through to the switch's default
                // branch.
                Int32 scores_id = 0;
                string score = "";
                string scorenote = "";
                // Filters the in-memory score table by the pairing's three keys. For example,
                // student 1045 in category 12 of a single-assignment category gives the filter
                // "StuRefNum = 1045 AND CategoryID = 12 AND AssignmentID = 0". All three values
                // are numbers formatted by ToString, so no quoting is needed.
                DataRow[] dr_scores = dtScores.Select("StuRefNum = " + stu_ref_num.ToString() +
                    " AND CategoryID = " + category_id.ToString() +
                    " AND AssignmentID = " + assignment_id.ToString());
                // Only the first matching score row is used. If the scores table held duplicates
                // for one pairing, the others are ignored.
                if (dr_scores.Length > 0)
                {
                    scores_id = Convert.ToInt32(dr_scores[0]["ScoresID"]);
                    // A NULL Score or ScoreNote becomes an empty string through ToString, the same
                    // as having no score row.
                    score = dr_scores[0]["Score"].ToString();
                    scorenote = dr_scores[0]["ScoreNote"].ToString();
                }

                DataRow dr;
                // C# string switches compare exactly and case-sensitively against the string
                // constants in each case label. A coded score with different casing or extra
                // spaces therefore falls to the default branch and is shown as typed. Every branch
                // builds a full row; they differ only in the Score and ScoreDisplay values and in
                // whether AssignmentName is copied.
                switch (score)
                {
                    // Exempt score: shown as "X". This branch does not copy AssignmentName, so
                    // that cell stays DBNull.
                    case ExemptScore:
                        dr = dt2.NewRow();
                        dr["StuRefNum"] = stu_ref_num;
                        dr["ScoresID"] = scores_id;
                        dr["CategoryID"] = category_id;
                        dr["CategoryName"] = category_name;
                        dr["AssignmentID"] = assignment_id;
                        dr["AssignmentDate"] = dtAss.Rows[i]["AssignmentDate"];
                        dr["AssignmentDateOrder"] = AssignmentDateOrder;
                        dr["AssignmentPoints"] = assignment_points;
                        dr["AssignmentWeight"] = assignmentweight;
                        dr["AssignmentWeightsCalculation"] = AssignWeightsCalcOption;
                        dr["CalculateOption"] = calc_option;
                        dr["LowScoresToDrop"] = lowscorestodrop;
                        dr["RecentScores"] = recentscores;
                        dr["DecayingAverage"] = decayingaverage;
                        dr["IsExtraCredit"] = isextracredit;
                        dr["CategoryWeight"] = CategoryWeight;
                        dr["DroppedAssignment"] = false;
                        // The constant written here has the same text as score, since the case
                        // matched it exactly.
                        dr["Score"] = ExemptScore;
                        dr["ScoreDisplay"] = "X";
                        dr["ScoreNote"] = scorenote;
                        dt2.Rows.Add(dr);
                        break;
                    // Same layout as the exempt branch, labelled "HI", and also without
                    // AssignmentName.
                    case HandedIn_ExemptScore:
                        dr = dt2.NewRow();
                        dr["StuRefNum"] = stu_ref_num;
                        dr["ScoresID"] = scores_id;
                        dr["CategoryID"] = category_id;
                        dr["CategoryName"] = category_name;
                        dr["AssignmentID"] = assignment_id;
                        dr["AssignmentDate"] = dtAss.Rows[i]["AssignmentDate"];
                        dr["AssignmentDateOrder"] = AssignmentDateOrder;
                        dr["AssignmentPoints"] = assignment_points;
                        dr["AssignmentWeight"] = assignmentweight;
                        dr["AssignmentWeightsCalculation"] = AssignWeightsCalcOption;
                        dr["CalculateOption"] = calc_option;
                        dr["LowScoresToDrop"] = lowscorestodrop;
                        dr["RecentScores"] = recentscores;
                        dr["DecayingAverage"] = decayingaverage;
                        dr["IsExtraCredit"] = isextracredit;
                        dr["CategoryWeight"] = CategoryWeight;
                        dr["DroppedAssignment"] = false;
                        dr["Score"] = HandedIn_ExemptScore;
                        dr["ScoreDisplay"] = "HI";
                        dr["ScoreNote"] = scorenote;
                        dt2.Rows.Add(dr);
                        break;
                    // Labelled "LX". Unlike the branches above, this one also copies
                    // AssignmentName.
                    case LateExemptScore:
                        dr = dt2.NewRow();
                        dr["StuRefNum"] = stu_ref_num;
                        dr["ScoresID"] = scores_id;
                        dr["CategoryID"] = category_id;
                        dr["CategoryName"] = category_name;
                        dr["AssignmentID"] = assignment_id;
                        dr["AssignmentName"] = assignment_name;
                        dr["AssignmentDate"] = dtAss.Rows[i]["AssignmentDate"];
                        dr["AssignmentDateOrder"] = AssignmentDateOrder;
                        dr["AssignmentPoints"] = assignment_points;
                        dr["AssignmentWeight"] = assignmentweight;
                        dr["AssignmentWeightsCalculation"] = AssignWeightsCalcOption;
                        dr["CalculateOption"] = calc_option;
                        dr["LowScoresToDrop"] = lowscorestodrop;
                        dr["RecentScores"] = recentscores;
                        dr["DecayingAverage"] = decayingaverage;
                        dr["IsExtraCredit"] = isextracredit;
                        dr["CategoryWeight"] = CategoryWeight;
                        dr["DroppedAssignment"] = false;
                        dr["Score"] = LateExemptScore;
                        dr["ScoreDisplay"] = "LX";
                        dr["ScoreNote"] = scorenote;
                        dt2.Rows.Add(dr);
                        break;
                    // Labelled "LI", with AssignmentName copied, the same as the late-exempt
                    // branch.
                    case LateIncludedScore:
                        dr = dt2.NewRow();
                        dr["StuRefNum"] = stu_ref_num;
                        dr["ScoresID"] = scores_id;
                        dr["CategoryID"] = category_id;
                        dr["CategoryName"] = category_name;
                        dr["AssignmentID"] = assignment_id;
                        dr["AssignmentName"] = assignment_name;
                        dr["AssignmentDate"] = dtAss.Rows[i]["AssignmentDate"];
                        dr["AssignmentDateOrder"] = AssignmentDateOrder;
                        dr["AssignmentPoints"] = assignment_points;
                        dr["AssignmentWeight"] = assignmentweight;
                        dr["AssignmentWeightsCalculation"] = AssignWeightsCalcOption;
                        dr["CalculateOption"] = calc_option;
                        dr["LowScoresToDrop"] = lowscorestodrop;
                        dr["RecentScores"] = recentscores;
                        dr["DecayingAverage"] = decayingaverage;
                        dr["IsExtraCredit"] = isextracredit;
                        dr["CategoryWeight"] = CategoryWeight;
                        dr["DroppedAssignment"] = false;
                        dr["Score"] = LateIncludedScore;
                        dr["ScoreDisplay"] = "LI";
                        dr["ScoreNote"] = scorenote;
                        dt2.Rows.Add(dr);
                        break;
                    // Labelled "M", with AssignmentName copied.
                    case MissingExemptScore:
                        dr = dt2.NewRow();
                        dr["StuRefNum"] = stu_ref_num;
                        dr["ScoresID"] = scores_id;
                        dr["CategoryID"] = category_id;
                        dr["CategoryName"] = category_name;
                        dr["AssignmentID"] = assignment_id;
                        dr["AssignmentName"] = assignment_name;
                        dr["AssignmentDate"] = dtAss.Rows[i]["AssignmentDate"];
                        dr["AssignmentDateOrder"] = AssignmentDateOrder;
                        dr["AssignmentPoints"] = assignment_points;
                        dr["AssignmentWeight"] = assignmentweight;
                        dr["AssignmentWeightsCalculation"] = AssignWeightsCalcOption;
                        dr["CalculateOption"] = calc_option;
                        dr["LowScoresToDrop"] = lowscorestodrop;
                        dr["RecentScores"] = recentscores;
                        dr["DecayingAverage"] = decayingaverage;
                        dr["IsExtraCredit"] = isextracredit;
                        dr["CategoryWeight"] = CategoryWeight;
                        dr["DroppedAssignment"] = false;
                        dr["Score"] = MissingExemptScore;
                        dr["ScoreDisplay"] = "M";
                        dr["ScoreNote"] = scorenote;
                        dt2.Rows.Add(dr);
                        break;
                    // Labelled "MI", with AssignmentName copied; this is the last coded branch
                    // that sets the name.
                    case MissingIncludedScore:
                        dr = dt2.NewRow();
                        dr["StuRefNum"] = stu_ref_num;
                        dr["ScoresID"] = scores_id;
                        dr["CategoryID"] = category_id;
                        dr["CategoryName"] = category_name;
                        dr["AssignmentID"] = assignment_id;
                        dr["AssignmentName"] = assignment_name;
                        dr["AssignmentDate"] = dtAss.Rows[i]["AssignmentDate"];
                        dr["AssignmentDateOrder"] = AssignmentDateOrder;
                        dr["AssignmentPoints"] = assignment_points;
                        dr["AssignmentWeight"] = assignmentweight;
                        dr["AssignmentWeightsCalculation"] = AssignWeightsCalcOption;
                        dr["CalculateOption"] = calc_option;
                        dr["LowScoresToDrop"] = lowscorestodrop;
                        dr["RecentScores"] = recentscores;
                        dr["DecayingAverage"] = decayingaverage;
                        dr["IsExtraCredit"] = isextracredit;
                        dr["CategoryWeight"] = CategoryWeight;
                        dr["DroppedAssignment"] = false;
                        dr["Score"] = MissingIncludedScore;
                        dr["ScoreDisplay"] = "MI";
                        dr["ScoreNote"] = scorenote;
                        dt2.Rows.Add(dr);
                        break;
                    // Labelled "P". From here down to the default, the coded branches leave
                    // AssignmentName unset, so it stays DBNull.
                    case PendingScore:
                        dr = dt2.NewRow();
                        dr["StuRefNum"] = stu_ref_num;
                        dr["ScoresID"] = scores_id;
                        dr["CategoryID"] = category_id;
                        dr["CategoryName"] = category_name;
                        dr["AssignmentID"] = assignment_id;
                        dr["AssignmentDate"] = dtAss.Rows[i]["AssignmentDate"];
                        dr["AssignmentDateOrder"] = AssignmentDateOrder;
                        dr["AssignmentPoints"] = assignment_points;
                        dr["AssignmentWeight"] = assignmentweight;
                        dr["AssignmentWeightsCalculation"] = AssignWeightsCalcOption;
                        dr["CalculateOption"] = calc_option;
                        dr["LowScoresToDrop"] = lowscorestodrop;
                        dr["RecentScores"] = recentscores;
                        dr["DecayingAverage"] = decayingaverage;
                        dr["IsExtraCredit"] = isextracredit;
                        dr["CategoryWeight"] = CategoryWeight;
                        dr["DroppedAssignment"] = false;
                        dr["Score"] = PendingScore;
                        dr["ScoreDisplay"] = "P";
                        dr["ScoreNote"] = scorenote;
                        dt2.Rows.Add(dr);
                        break;
                    // Labelled "I", laid out like the pending branch.
                    case IncompleteScore:
                        dr = dt2.NewRow();
                        dr["StuRefNum"] = stu_ref_num;
                        dr["ScoresID"] = scores_id;
                        dr["CategoryID"] = category_id;
                        dr["CategoryName"] = category_name;
                        dr["AssignmentID"] = assignment_id;
                        dr["AssignmentDate"] = dtAss.Rows[i]["AssignmentDate"];
                        dr["AssignmentDateOrder"] = AssignmentDateOrder;
                        dr["AssignmentPoints"] = assignment_points;
                        dr["AssignmentWeight"] = assignmentweight;
                        dr["AssignmentWeightsCalculation"] = AssignWeightsCalcOption;
                        dr["CalculateOption"] = calc_option;
                        dr["LowScoresToDrop"] = lowscorestodrop;
                        dr["RecentScores"] = recentscores;
                        dr["DecayingAverage"] = decayingaverage;
                        dr["IsExtraCredit"] = isextracredit;
                        dr["CategoryWeight"] = CategoryWeight;
                        dr["DroppedAssignment"] = false;
                        dr["Score"] = IncompleteScore;
                        dr["ScoreDisplay"] = "I";
                        dr["ScoreNote"] = scorenote;
                        dt2.Rows.Add(dr);
                        break;
                    // Labelled "E", laid out like the pending branch.
                    case ExemplaryScore:
                        dr = dt2.NewRow();
                        dr["StuRefNum"] = stu_ref_num;
                        dr["ScoresID"] = scores_id;
                        dr["CategoryID"] = category_id;
                        dr["CategoryName"] = category_name;
                        dr["AssignmentID"] = assignment_id;
                        dr["AssignmentDate"] = dtAss.Rows[i]["AssignmentDate"];
                        dr["AssignmentDateOrder"] = AssignmentDateOrder;
                        dr["AssignmentPoints"] = assignment_points;
                        dr["AssignmentWeight"] = assignmentweight;
                        dr["AssignmentWeightsCalculation"] = AssignWeightsCalcOption;
                        dr["CalculateOption"] = calc_option;
                        dr["LowScoresToDrop"] = lowscorestodrop;
                        dr["RecentScores"] = recentscores;
                        dr["DecayingAverage"] = decayingaverage;
                        dr["IsExtraCredit"] = isextracredit;
                        dr["CategoryWeight"] = CategoryWeight;
                        dr["DroppedAssignment"] = false;
                        dr["Score"] = ExemplaryScore;
                        dr["ScoreDisplay"] = "E";
                        dr["ScoreNote"] = scorenote;
                        dt2.Rows.Add(dr);
                        break;
                    // Labelled "MT". The two-letter label keeps it apart from the "M" used for
                    // MissingExemptScore.
                    case MeetingScore:
                        dr = dt2.NewRow();
                        dr["StuRefNum"] = stu_ref_num;
                        dr["ScoresID"] = scores_id;
                        dr["CategoryID"] = category_id;
                        dr["CategoryName"] = category_name;
                        dr["AssignmentID"] = assignment_id;
                        dr["AssignmentDate"] = dtAss.Rows[i]["AssignmentDate"];
                        dr["AssignmentDateOrder"] = AssignmentDateOrder;
                        dr["AssignmentPoints"] = assignment_points;
                        dr["AssignmentWeight"] = assignmentweight;
                        dr["AssignmentWeightsCalculation"] = AssignWeightsCalcOption;
                        dr["CalculateOption"] = calc_option;
                        dr["LowScoresToDrop"] = lowscorestodrop;
                        dr["RecentScores"] = recentscores;
                        dr["DecayingAverage"] = decayingaverage;
                        dr["IsExtraCredit"] = isextracredit;
                        dr["CategoryWeight"] = CategoryWeight;
                        dr["DroppedAssignment"] = false;
                        dr["Score"] = MeetingScore;
                        dr["ScoreDisplay"] = "MT";
                        dr["ScoreNote"] = scorenote;
                        dt2.Rows.Add(dr);
                        break;
                    // Labelled "A", laid out like the pending branch.
                    case ApproachingScore:
                        dr = dt2.NewRow();
                        dr["StuRefNum"] = stu_ref_num;
                        dr["ScoresID"] = scores_id;
                        dr["CategoryID"] = category_id;
                        dr["CategoryName"] = category_name;
                        dr["AssignmentID"] = assignment_id;
                        dr["AssignmentDate"] = dtAss.Rows[i]["AssignmentDate"];
                        dr["AssignmentDateOrder"] = AssignmentDateOrder;
                        dr["AssignmentPoints"] = assignment_points;
                        dr["AssignmentWeight"] = assignmentweight;
                        dr["AssignmentWeightsCalculation"] = AssignWeightsCalcOption;
                        dr["CalculateOption"] = calc_option;
                        dr["LowScoresToDrop"] = lowscorestodrop;
                        dr["RecentScores"] = recentscores;
                        dr["DecayingAverage"] = decayingaverage;
                        dr["IsExtraCredit"] = isextracredit;
                        dr["CategoryWeight"] = CategoryWeight;
                        dr["DroppedAssignment"] = false;
                        dr["Score"] = ApproachingScore;
                        dr["ScoreDisplay"] = "A";
                        dr["ScoreNote"] = scorenote;
                        dt2.Rows.Add(dr);
                        break;
                    // Labelled "N", laid out like the pending branch.
                    case NotYetScore:
                        dr = dt2.NewRow();
                        dr["StuRefNum"] = stu_ref_num;
                        dr["ScoresID"] = scores_id;
                        dr["CategoryID"] = category_id;
                        dr["CategoryName"] = category_name;
                        dr["AssignmentID"] = assignment_id;
                        dr["AssignmentDate"] = dtAss.Rows[i]["AssignmentDate"];
                        dr["AssignmentDateOrder"] = AssignmentDateOrder;
                        dr["AssignmentPoints"] = assignment_points;
                        dr["AssignmentWeight"] = assignmentweight;
                        dr["AssignmentWeightsCalculation"] = AssignWeightsCalcOption;
                        dr["CalculateOption"] = calc_option;
                        dr["LowScoresToDrop"] = lowscorestodrop;
                        dr["RecentScores"] = recentscores;
                        dr["DecayingAverage"] = decayingaverage;
                        dr["IsExtraCredit"] = isextracredit;
                        dr["CategoryWeight"] = CategoryWeight;
                        dr["DroppedAssignment"] = false;
                        dr["Score"] = NotYetScore;
                        dr["ScoreDisplay"] = "N";
                        dr["ScoreNote"] = scorenote;
                        dt2.Rows.Add(dr);
                        break;
                    // Labelled "C", the last coded value; anything else falls through to the
                    // default.
                    case CollectedScore:
                        dr = dt2.NewRow();
                        dr["StuRefNum"] = stu_ref_num;
                        dr["ScoresID"] = scores_id;
                        dr["CategoryID"] = category_id;
                        dr["CategoryName"] = category_name;
                        dr["AssignmentID"] = assignment_id;
                        dr["AssignmentDate"] = dtAss.Rows[i]["AssignmentDate"];
                        dr["AssignmentDateOrder"] = AssignmentDateOrder;
                        dr["AssignmentPoints"] = assignment_points;
                        dr["AssignmentWeight"] = assignmentweight;
                        dr["AssignmentWeightsCalculation"] = AssignWeightsCalcOption;
                        dr["CalculateOption"] = calc_option;
                        dr["LowScoresToDrop"] = lowscorestodrop;
                        dr["RecentScores"] = recentscores;
                        dr["DecayingAverage"] = decayingaverage;
                        dr["IsExtraCredit"] = isextracredit;
                        dr["CategoryWeight"] = CategoryWeight;
                        dr["DroppedAssignment"] = false;
                        dr["Score"] = CollectedScore;
                        dr["ScoreDisplay"] = "C";
                        dr["ScoreNote"] = scorenote;
                        dt2.Rows.Add(dr);
                        break;
                    // Handles numeric scores, unknown codes and the empty string for unscored
                    // pairings. It copies AssignmentName, and the raw text goes into both Score
                    // and ScoreDisplay.
                    default:
                        dr = dt2.NewRow();
                        dr["StuRefNum"] = stu_ref_num;
                        dr["ScoresID"] = scores_id;
                        dr["CategoryID"] = category_id;
                        dr["CategoryName"] = category_name;
                        dr["AssignmentID"] = assignment_id;
                        dr["AssignmentName"] = assignment_name;
                        dr["AssignmentDate"] = dtAss.Rows[i]["AssignmentDate"];
                        dr["AssignmentDateOrder"] = AssignmentDateOrder;
                        dr["AssignmentPoints"] = assignment_points;
                        dr["AssignmentWeight"] = assignmentweight;
                        dr["AssignmentWeightsCalculation"] = AssignWeightsCalcOption;
                        dr["CalculateOption"] = calc_option;
                        dr["LowScoresToDrop"] = lowscorestodrop;
                        dr["RecentScores"] = recentscores;
                        dr["DecayingAverage"] = decayingaverage;
                        dr["IsExtraCredit"] = isextracredit;
                        dr["CategoryWeight"] = CategoryWeight;
                        dr["DroppedAssignment"] = false;
                        dr["Score"] = score;
                        // No formatting is applied, so a stored "87.50" is displayed as "87.50",
                        // and an unscored pairing shows an empty cell.
                        dr["ScoreDisplay"] = score;
                        dr["ScoreNote"] = scorenote;
                        dt2.Rows.Add(dr);
                        break;
                }
            }

            // The table is returned without AcceptChanges, so every row is still in the Added
            // state.
            return dt2;
        }
    }
}
