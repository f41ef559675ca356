/*
 * Works out summary statistics for one gradebook score box and supports two small page actions.
 * CalcAssignmentSummary reads a category and assignment from a box id such as score_12X345Y7. It
 * loads the section's settings, categories, assignments, enrolled students and stored scores, then
 * turns stored score codes into editable numbers, percentages and grade letters. For category rows
 * it runs the category calculation and returns mean, median, maximum and minimum strings.
 * SavePublishCourseComment inserts or updates a published comment for a teacher, course, section
 * and term. getPreference reads the current teacher's notification window, and the email button
 * handler passes on to EmailTeacher.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;

using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class Scores_assignment_scores : System.Web.UI.Page
{
    /// <summary>
    /// Runs as an ASP.NET page method with session enabled, because it reads
    /// HttpContext.Current.Session and session-held grading options. The work runs in order: table
    /// names and options, parsing the box id, the queries, a pass over student rows, a pass over
    /// categories, and finally the statistics that fill the returned AssignmentSummary.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static AssignmentSummary CalcAssignmentSummary(string assignScoreTextBox, int course_number, int course_section_id, int grade_term_code)
    {
        //  Get the table names
        string strStudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        // Gradebook tables are resolved per year and building, while the students table is
        // resolved per year only. Every query below concatenates these names directly into its SQL
        // text.
        string strGradesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string strCategoriesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string strAssignmentsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string strScoresTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        // A fixed table shared across years. It is joined in the assignment query only to supply
        // GradeTermCodeDescription.
        string strGradeTermsTableName = "static_gradebook_gradeterms";

        // The teacher comes from the course section, not from the signed-in user, so every query
        // below filters on the section's own teacher.
        int iClassTeacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);
        // Passed unchanged to every FindTheGrade and FindTheGradeUsingScale call below, so per-row
        // letters and summary letters follow the same rounding rule.
        Boolean blRoundGrades = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsRoundToDetermineGrades"));
        // Client number, used by the half-credit check for the missing and no-credit codes and by
        // the 50 percent floor below.
        int iDistrictGlobalID = Lic_Specs.GetClientNumAsLong();
        // Used only by the show-percentages check when each row's percentage display is built.
        short iLicenseNumber = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // Convert.ToInt16 turns a missing session value into 0, which counts as a year before 2021
        // in the floor check below.
        short iSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Per-section calculation settings, looked up for one course, section, teacher and grade
        // term.
        string table1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

        // Get the grade calculation, scale information
        DataTable gradeCalculationStrings = TelmeLio.DataAccess.RunSqlQuerywithDataTable(" " +
           "SELECT GradeCalculationType " +
                ", IsGradeScaleBased " +
                ", GradeScaleMax " +
           "FROM " + table1 + " " +
           "WHERE CourseNumber = " + course_number.ToString() + " " +
           "AND SectionID = " + course_section_id.ToString() + " " +
           "AND TeacherNumber = " + iClassTeacherNumber.ToString() + " " +
           "AND GradeTermCode = " + grade_term_code.ToString() + ";");

        // Defaults when the section has no calculation row: type 1, percentage grading rather than
        // scale grading, and a scale maximum of 0.
        int iCalcType = 1;
        Boolean bScaleGrading = false;
        double iScaleMax = 0;
        
        // Set the variables to what the calc table has
        if (gradeCalculationStrings.Rows.Count > 0)
        {
            // Only the first matching row is read; any further rows for the same section and term
            // are ignored.
            iCalcType = Convert.ToInt32(gradeCalculationStrings.Rows[0]["GradeCalculationType"]);
            bScaleGrading = Convert.ToBoolean(gradeCalculationStrings.Rows[0]["IsGradeScaleBased"]);
            // In scale mode a score fraction is multiplied by this value, so 3 of 4 points with a
            // maximum of 4 gives 3.0 instead of 75.
            iScaleMax = Convert.ToDouble(gradeCalculationStrings.Rows[0]["GradeScaleMax"]);
        }
        
        // Convert the comma-delieated string to where-stratement values.        
        string strCategoryIDSQL     = "";
        // Filled by the parsing block below and spliced verbatim into the WHERE clauses of the
        // category, assignment and student queries.
        string strAssignmentIDOrSQL = "";
        string strCategoryIDList    = "";
        // Holds the assignment part of the box id. A value of 0 means the category row itself,
        // which the queries give AssignmentID 0. It then makes the statistics count blank scores
        // as 0 and makes the summary show percentages only. A positive id shows raw scores as
        // well.
        int iSelectedAssignmentID   = 0;

        // Strip anything in front of the score_ prefix
        int start_index = assignScoreTextBox.IndexOf("score_");
        int prefix_length = "score_".Length;
        // Keeps everything after the first score_, so an id such as ctl00_score_12X345Y7 becomes
        // 12X345Y7. Any container prefix on the client id is dropped this way.
        assignScoreTextBox = assignScoreTextBox.Substring(start_index + prefix_length, assignScoreTextBox.Length - (start_index + prefix_length));
        // Re-adding the prefix puts score_ at index 0, which the fixed offsets in the parser below
        // depend on.
        assignScoreTextBox = "score_" + assignScoreTextBox;
        
        // Always true after the line above, so this block always runs. A malformed id shows up as
        // an exception from Substring or Convert.ToInt32, not as a skipped block.
        if (assignScoreTextBox.Contains("score_"))
        {
            int start_score_lenth = "score_".Length;
            // The category id is the digits between score_ and the first X. In score_12X345Y7, X
            // is at index 8, so the length is 8 - 6 = 2 and Substring(6, 2) gives 12.
            int X_Loc = assignScoreTextBox.IndexOf("X");
            int start_loc_2 = X_Loc + 1;
            int substring_length = X_Loc - start_score_lenth;
            int iCategoryID = Convert.ToInt32(assignScoreTextBox.Substring(start_score_lenth, substring_length));

            int start_loc = start_loc_2;
            // end_loc is a length, not a position: Y is at index 12 and the assignment starts at
            // 9, so Substring(9, 3) gives 345. Anything after Y is ignored.
            int end_loc = assignScoreTextBox.IndexOf("Y") - start_loc;
            iSelectedAssignmentID = Convert.ToInt32(assignScoreTextBox.Substring(start_loc, end_loc));
            // Pairs the category with the assignment, so the assignment branches of the union
            // queries return only this one assignment. The category branches use the IN lists
            // instead.
            strAssignmentIDOrSQL = "(cat.CategoryID = " + iCategoryID.ToString() + " AND ass.AssignmentID = " + iSelectedAssignmentID.ToString() + ")";

            // Exactly one category id goes into the list, so every IN clause below names that one
            // category and dtCategories holds at most one row.
            strCategoryIDList += iCategoryID.ToString();
            // strCategoryIDSQL and strCategoryIDList hold the same text; the queries use either
            // name for the same IN list.
            strCategoryIDSQL = strCategoryIDList;
        }        

        //  Load the course's grade cutoffs
        DataTable dtCourseGradeCutoffs = AldaTor.Gradebook.LoadCourseGradeCutoffs(
            iClassTeacherNumber, course_number, course_section_id, grade_term_code);

        //  Get a list of the categories associated with this course
        DataTable dtCategories = TelmeLio.DataAccess.RunSqlQuerywithDataTable(" " +
            "SELECT DISTINCT CategoryID " +
            "FROM " + strCategoriesTableName + " " +
            "WHERE CategoryID IN (" + strCategoryIDList + ");");

        //  Get a list of all the assignments associated with this course
        //  ORDERED by CategoryID AND then AssignmentID; 0s come first (since they are category names
        //  used as the "Assignment" when the category isn't a single assignment category)
        DataTable dtAssignments = TelmeLio.DataAccess.RunSqlQuerywithDataTable(" " +
            "SELECT cat.CategoryID " +
                ", cat.CategoryName " +
                ", ass.AssignmentID " +
                ", ass.AssignmentName " +
                ", DATE_FORMAT(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate " +
                ", ass.AssignmentPoints " +
                ", ass.AssignmentWeight " +
                ", cat.IsSingleAssignmentCategory " +
                ", x.GradeTermCodeDescription " +
            "FROM " + strCategoriesTableName + " cat " +
            "JOIN " + strAssignmentsTableName + " ass ON cat.CategoryID = ass.CategoryID " +
            "JOIN " + strGradeTermsTableName + " x ON x.GradeTermCode = cat.GradeTermCode " +
            "WHERE cat.CourseNumber = " + course_number.ToString() + " " +
            "AND cat.SectionID = " + course_section_id.ToString() + " " +
            "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
            "AND cat.TeacherNumber = " + iClassTeacherNumber.ToString() + " " +
            "AND cat.IsSingleAssignmentCategory = 0 " +
            "AND (" + strAssignmentIDOrSQL + ") " +

            "UNION " +
            "SELECT cat.CategoryID " +
                ", cat.CategoryName " +
                ", 0 AS AssignmentID " +
                ", cat.CategoryName AS AssignmentName " +
                ", DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate " +
                ", cat.CategoryPoints AS AssignmentPoints " +
                ", cat.CategoryWeight AS AssignmentWeight " +
                ", cat.IsSingleAssignmentCategory " +
                ", x.GradeTermCodeDescription " +
            "FROM " + strCategoriesTableName + " cat " +
            "JOIN " + strGradeTermsTableName + " x ON x.GradeTermCode = cat.GradeTermCode " +
            "WHERE cat.CourseNumber = " + course_number.ToString() + " " +
            "AND cat.SectionID = " + course_section_id.ToString() + " " +
            "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
            "AND cat.TeacherNumber = " + iClassTeacherNumber.ToString() + " " +
            "AND cat.IsSingleAssignmentCategory = 0 " +
            "AND cat.CategoryID IN (" + strCategoryIDSQL + ") " +

            "UNION " +
            "SELECT cat.CategoryID " +
                ", cat.CategoryName " +
                ", 0 AS AssignmentID " +
                ", cat.CategoryName AS AssignmentName " +
                ", DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate " +
                ", cat.CategoryPoints AS AssignmentPoints " +
                ", cat.CategoryWeight AS AssignmentWeight " +
                ", cat.IsSingleAssignmentCategory " +
                ", x.GradeTermCodeDescription " +
            "FROM " + strCategoriesTableName + " cat " +
            "JOIN " + strGradeTermsTableName + " x ON x.GradeTermCode = cat.GradeTermCode " +
            "WHERE cat.CourseNumber = " + course_number.ToString() + " " +
            "AND cat.SectionID = " + course_section_id.ToString() + " " +
            "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
            "AND cat.TeacherNumber = " + iClassTeacherNumber.ToString() + " " +
            "AND cat.IsSingleAssignmentCategory = 1 " +
            "AND cat.CategoryID IN (" + strCategoryIDList + ")" +
            " ORDER BY CategoryID, AssignmentID;");

        //  Get a list of all the students, their StuRefNum, their grade for the category, and their assignment scores
        DataTable dtStudentData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(" " +
            "SELECT g.StuRefNum " +
                ", st.StudentID " +
                ", CONCAT(st.LastName, ', ', st.FirstName) AS Student " +
                ", cat.CategoryID " +
                ", cat.CategoryName " +
                ", ass.AssignmentID " +
                ", ass.AssignmentName " +
                ", DATE_FORMAT(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate " +
                ", ass.AssignmentPoints " +
                ", ass.AssignmentWeight " +
                ", g.GradesID " +
                ", 'XX' AS GradeLetter " +
                ", cat.AssignmentWeights AS AssignmentWeightsCalculation " +
                ", cat.LowScoresToDrop " +
                ", cat.IsExtraCredit " +
                ", cat.CategoryWeight " +
                //......Display TextBox fields.......
                ", '99999' AS Score " +
                ", '99999' AS ScoreDisplay " +
                ", '' AS ScoreNote " +
                ", 'False' AS BlankScore " +
                ", 'False' AS MissingScore " +
                ", 0.000 AS AssignmentAverage " +
                ", '000.000%' AS AssignmentAverageDisplay " +
                ", 'False' AS DroppedAssignment " +
                ", cat.IsSingleAssignmentCategory " +
                ", cat.CalculateOption " +
                ", cat.LowScoresToDrop " +
                ", cat.RecentScores " +
                ", cat.DecayingAverage " +                
            "FROM " + strStudentsTableName + " st " +
            "JOIN " + strGradesTableName + " g ON st.StuRefNum = g.StuRefNum " +
            "JOIN " + strCategoriesTableName + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "JOIN " + strAssignmentsTableName + " ass ON cat.CategoryID = ass.CategoryID " +
            "WHERE cat.CourseNumber = " + course_number.ToString() + " " +
            "AND cat.SectionID = " + course_section_id.ToString() + " " +
            "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
            "AND cat.TeacherNumber = " + iClassTeacherNumber.ToString() + " " +
            "AND (" + strAssignmentIDOrSQL + ") " +
            "AND g.IsStudentStillInClass = 1 " +

            "UNION " +
            "SELECT g.StuRefNum " +
                ", st.StudentID " +
                ", CONCAT(st.LastName, ', ', st.FirstName) AS Student " +
                ", cat.CategoryID " +
                ", cat.CategoryName " +
                ", 0 AS AssignmentID " +
                ", cat.CategoryName AS AssignmentName " +
                ", DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate " +
                ", cat.CategoryPoints AS AssignmentPoints " +
                ", cat.CategoryWeight AS AssignmentWeight " +
                ", 0 AS GradesID " +
                ", 'XX' AS GradeLetter " +
                ", cat.AssignmentWeights AS AssignmentWeightsCalculation " +
                ", cat.LowScoresToDrop " +
                ", cat.IsExtraCredit " +
                ", cat.CategoryWeight " +
                //......Display TextBox fields.......
                ", '99999' AS Score " +
                ", '99999' AS ScoreDisplay " +
                ", '' AS ScoreNote " +
                ", 'False' AS BlankScore " +
                ", 'False' AS MissingScore " +
                ", 0.000 AS AssignmentAverage " +
                ", '000.000%' AS AssignmentAverageDisplay " +
                ", 'False' AS DroppedAssignment " +
                ", cat.IsSingleAssignmentCategory " +
                ", cat.CalculateOption " +
                ", cat.LowScoresToDrop " +
                ", cat.RecentScores " +
                ", cat.DecayingAverage " +
            "FROM " + strStudentsTableName + " st " +
            "JOIN " + strGradesTableName + " g ON st.StuRefNum = g.StuRefNum " +
            "JOIN " + strCategoriesTableName + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "WHERE cat.CourseNumber = " + course_number.ToString() + " " +
            "AND cat.SectionID = " + course_section_id.ToString() + " " +
            "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
            "AND cat.TeacherNumber = " + iClassTeacherNumber.ToString() + " " +
            "AND cat.IsSingleAssignmentCategory = 0 " +
            "AND cat.CategoryID IN (" + strCategoryIDSQL + ") " +
            "AND g.IsStudentStillInClass = 1 " +

            "UNION " +
            "SELECT g.StuRefNum " +
                ", st.StudentID " +
                ", CONCAT(st.LastName, ', ', st.FirstName) AS Student " +
                ", cat.CategoryID " +
                ", cat.CategoryName " +
                ", 0 AS AssignmentID " +
                ", cat.CategoryName AS AssignmentName " +
                ", DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate " +
                ", cat.CategoryPoints AS AssignmentPoints " +
                ", cat.CategoryWeight AS AssignmentWeight " +
                ", g.GradesID " +
                ", 'XX' AS GradeLetter " +
                ", cat.AssignmentWeights AS AssignmentWeightsCalculation " +
                ", cat.LowScoresToDrop " +
                ", cat.IsExtraCredit " +
                ", cat.CategoryWeight " +
                //......Display TextBox fields.......
                ", '99999' AS Score " +
                ", '99999' AS ScoreDisplay " +
                ", '' AS ScoreNote " +
                ", 'False' AS BlankScore " +
                ", 'False' AS MissingScore " +
                ", 0.000 AS AssignmentAverage " +
                ", '000.000%' AS AssignmentAverageDisplay " +
                ", 'False' AS DroppedAssignment " +
                ", cat.IsSingleAssignmentCategory " +
                ", cat.CalculateOption " +
                ", cat.LowScoresToDrop " +
                ", cat.RecentScores " +
                ", cat.DecayingAverage " +
            "FROM " + strStudentsTableName + " st " +
            "JOIN " + strGradesTableName + " g ON st.StuRefNum = g.StuRefNum " +
            "JOIN " + strCategoriesTableName + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "WHERE cat.CourseNumber = " + course_number.ToString() + " " +
            "AND cat.SectionID = " + course_section_id.ToString() + " " +
            "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
            "AND cat.TeacherNumber = " + iClassTeacherNumber.ToString() + " " +
            "AND cat.IsSingleAssignmentCategory = 1 " +
            "AND cat.CategoryID IN (" + strCategoryIDSQL + ") " +
            "AND g.IsStudentStillInClass = 1 " +
            "ORDER BY categoryid, student;");
        
        //  Fill in student scores by category and assignment into dtStudentData
        DataTable dtStudentScores = AldaTor.Gradebook.GetAssignmentScoreInfo(
            iClassTeacherNumber, course_number, course_section_id, grade_term_code);

        // dtStudentData has one row per enrolled student (IsStudentStillInClass = 1) for the
        // selected assignment, plus category rows with AssignmentID 0 from the category branches.
        // Its Score, ScoreDisplay, GradeLetter and average columns start as placeholder literals
        // from the SQL and are overwritten here row by row.
        for (int iUpdateStudentAssignment = 0; iUpdateStudentAssignment < dtStudentData.Rows.Count; iUpdateStudentAssignment++)
        {
            // Student, category and assignment together key the lookup into the stored scores.
            long stuRef = Convert.ToInt64(dtStudentData.Rows[iUpdateStudentAssignment]["StuRefNum"]);            
            int iCategoryID = Convert.ToInt32(dtStudentData.Rows[iUpdateStudentAssignment]["CategoryID"]);
            int iAssignmentID = Convert.ToInt32(dtStudentData.Rows[iUpdateStudentAssignment]["AssignmentID"]);
            // Single-assignment category rows are the ones whose display text is blanked in scale
            // mode below.
            Boolean isSingleCategory = Convert.ToBoolean(dtStudentData.Rows[iUpdateStudentAssignment]["IsSingleAssignmentCategory"]);
            String letter = "";
            
            //  Get the score and score display values
            DataRow[] drSelectedStudentScore = dtStudentScores.Select("StuRefNum = " + stuRef + " AND CategoryID = " + iCategoryID + " AND AssignmentID = " + iAssignmentID);
            // Score holds the stored value, which may be one of the five-digit codes handled in
            // the switch below. ScoreDisplay holds the text compared against the letter codes and
            // shown next to it.
            string score = "";
            string scoretxt = "";
            // Only the first matching stored score is used. With no match both strings stay empty
            // and the row is treated as having no score.
            if (drSelectedStudentScore.Length != 0)
            {
                score = Convert.ToString(drSelectedStudentScore[0]["Score"]);
                scoretxt = Convert.ToString(drSelectedStudentScore[0]["ScoreDisplay"]);
            }            

            //  Convert code to display value.
            //  N for numeric.
            if (score != "")
            {
                // Scale grading shows the display value alone. Percentage grading appends " = " to
                // the stored display text, so 17 becomes "17 = ".
                if (bScaleGrading == true)
                {
                    //  Is the Score a Grade letter, then decode to number.?
                    if (scoretxt != "X" && scoretxt != "LX" && scoretxt != "LI" && scoretxt != "M" && scoretxt != "MI" && scoretxt != "HI" && scoretxt != "P" && scoretxt != "I" && scoretxt != "E" && scoretxt != "MT" && scoretxt != "A" && scoretxt != "N" && scoretxt != "C")
                    {
                        scoretxt = Convert.ToDouble(scoretxt).ToString("N2");
                    }

                    if (isSingleCategory == true)
                    {
                        // Single-assignment category rows show no display text in scale mode.
                        dtStudentData.Rows[iUpdateStudentAssignment]["ScoreDisplay"] = "";
                    }
                    else
                    {
                        dtStudentData.Rows[iUpdateStudentAssignment]["ScoreDisplay"] = scoretxt;
                    }
                }
                else
                {
                    dtStudentData.Rows[iUpdateStudentAssignment]["ScoreDisplay"] = scoretxt + " = ";
                }
            }
            else
            {
                // With no stored score, nothing is displayed for the row.
                dtStudentData.Rows[iUpdateStudentAssignment]["ScoreDisplay"] = "";
            }

            // Builds the editable number. New, not marked, make-up, absent, period-missing and
            // blank codes give an empty score. Missing and no-credit give 0 or half the points.
            // Any other value is taken as the numeric score itself.
            String student_score = "";
            //  Get the actual score the use can edit as a number
            switch (score)
            {
                //  New assignment
                case "99999":
                    student_score = "";
                    break;

                // NM = Not Marked 99998
                case "99998":
                    student_score = "";
                    break;

                // M = Missing 99997
                case "99997":
                    student_score = "0";
                    // AssignmentPoints goes through Convert.ToInt32, so a fractional point value
                    // is rounded to a whole number before halving.
                    double adminMissingPoints = Convert.ToInt32(dtStudentData.Rows[iUpdateStudentAssignment]["AssignmentPoints"]);
                    if (Lic_Specs.Is_MI_LI_Count_Half_Client(iDistrictGlobalID))
                    {
                        // Half credit for clients with that setting: 20 points gives 0.5 * 20 =
                        // 10, formatted as 10.0.
                        student_score = (.5 * adminMissingPoints).ToString("N1");
                    }
                    break;

                // MT = Make up Test  99996
                case "99996":
                    student_score = "";
                    break;

                // N = No Credit 99995
                case "99995":
                    student_score = "0";
                    if (Lic_Specs.Is_MI_LI_Count_Half_Client(iDistrictGlobalID))
                    {
                        // Same half-credit rule as the missing code, here applied to no credit.
                        double adminMissingPoints2 = Convert.ToInt32(dtStudentData.Rows[iUpdateStudentAssignment]["AssignmentPoints"]);
                        student_score = (.5 * adminMissingPoints2).ToString("N1");
                    }
                    break;
                // A = Absent  99994
                case "99994":
                    student_score = "";
                    break;
                // P = Missing Current Grading Period  99993
                case "99993":
                    student_score = "";
                    break;
                // I = Missing Prior Grading Period  99992
                case "99992":
                    student_score = "";
                    break;

                // Blank
                case "99989":
                case "99988":
                case "99987":
                case "99991":
                case "99990":
                    student_score = "";
                    break;
                // Any other stored value is copied as the score and must parse as a number in the
                // average step below.
                default:
                    student_score = score;
                    break;
            }

            // Score now holds either an empty string or numeric text; the statistics loop further
            // down relies on this.
            dtStudentData.Rows[iUpdateStudentAssignment]["Score"] = student_score;
            // Stays 0 when there is no numeric score or the assignment has no points, and is
            // stored as 0 in that case.
            double iPercentScoreElementAverage = 0;

            //  Store the AssignmentAverage
            if (student_score != "")
            {
                double student_score_double = Convert.ToDouble(student_score);
                double total_assignment_points = Convert.ToInt32(dtStudentData.Rows[iUpdateStudentAssignment]["AssignmentPoints"]);

                // Points of 0 or less skip the division, leaving the average 0 and the letter
                // empty.
                if (total_assignment_points > 0)
                {
                    if (bScaleGrading == true)
                    {
                        // Scale mode: 3 of 4 points with a scale maximum of 4 gives 3.0. The
                        // letter is looked up on that scale value directly.
                        iPercentScoreElementAverage = student_score_double / total_assignment_points * iScaleMax;
                        letter = AldaTor.Gradebook.GetGradeLetter(AldaTor.Gradebook.FindTheGradeUsingScale(iPercentScoreElementAverage, dtCourseGradeCutoffs, blRoundGrades));
                    }
                    else
                    {
                        // Percentage mode: 17 of 20 points gives 17 / 20 * 100 = 85.
                        iPercentScoreElementAverage = student_score_double / total_assignment_points * 100;

                        // For client number 1253 with a school specs year before 2021, a
                        // percentage below 50 is raised to 50. For example, 8 of 20 is stored as
                        // 50 rather than 40.
                        if ((iDistrictGlobalID == 1253) && (iSchoolSpecsYear < 2021))
                        {
                            if (iPercentScoreElementAverage < 50.0)
                            {
                                iPercentScoreElementAverage = 50.0;
                            }
                        }

                        // FindTheGrade takes a fraction, so 85 is passed as 0.85; the scale branch
                        // above passes the unscaled value instead.
                        letter = AldaTor.Gradebook.GetGradeLetter(AldaTor.Gradebook.FindTheGrade(iPercentScoreElementAverage / 100, dtCourseGradeCutoffs, blRoundGrades));
                    }                    
                }
            }
            
            // Category rows get this first-pass value here. The category pass below replaces it
            // when the calculation returns a row for the student.
            dtStudentData.Rows[iUpdateStudentAssignment]["AssignmentAverage"] = iPercentScoreElementAverage;
            // The letter stays empty when there is no numeric score or the assignment has no
            // points.
            dtStudentData.Rows[iUpdateStudentAssignment]["GradeLetter"] = letter;

            //  Only show a percentage when there is a stored score
            if (((Lic_Specs.IsShowPercentagesClient(course_number, iLicenseNumber)) && (score != "")) && (bScaleGrading == false))
            {
                // Shown rounded to a whole number, so 84.6 shows as 85%. It appears only for
                // clients set to show percentages, only when a value is stored, and only in
                // percentage mode.
                dtStudentData.Rows[iUpdateStudentAssignment]["AssignmentAverageDisplay"] = iPercentScoreElementAverage.ToString("N0") + "%";
            }
            else
            {
                dtStudentData.Rows[iUpdateStudentAssignment]["AssignmentAverageDisplay"] = "";
            }
        }
        
        // Create our summary table
        DataTable dtMainData = AldaTor.Gradebook.CreateMainDataTable();
        
        // Grab a list of grades for our class        
        DataTable dtGradesInClass = TelmeLio.DataAccess.RunSqlQuerywithDataTable(" " +
            "SELECT DISTINCT g.GradesID " +
                ", st.StuRefNum " +
                ", st.StudentID " +
                ", CONCAT(st.LastName, ', ', st.FirstName) AS Student " +
                
            "FROM " + strStudentsTableName + " st " +
            "JOIN " + strGradesTableName + " g ON st.StuRefNum = g.StuRefNum " +
            "JOIN " + strCategoriesTableName + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "WHERE cat.CourseNumber = " + course_number.ToString() + " " +
            "AND cat.SectionID = " + course_section_id.ToString() + " " +
            "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
            "AND cat.TeacherNumber = " + iClassTeacherNumber.ToString() + "; ");

        // Build the main data table
        for (int t = 0; t < dtGradesInClass.Rows.Count; t++)
        {
            // dtGradesInClass lists each distinct grade record and student for the section,
            // teacher and term, without the still-in-class filter used above. Each becomes one row
            // of dtMainData, which CalculateToDate receives below.
            long iStuRefNum = Convert.ToInt64(dtGradesInClass.Rows[t]["StuRefNum"]);
            string strStudentName = dtGradesInClass.Rows[t]["Student"].ToString();
            int iGradesID = Convert.ToInt32(dtGradesInClass.Rows[t]["GradesID"]);
            
            //  Add new rows for all the students.            
            DataRow drNewStudentRow = dtMainData.NewRow();
            
                // Default values for all of these scores will get updated later
                drNewStudentRow["GradesID"] = iGradesID;
                drNewStudentRow["StuRefNum"] = iStuRefNum;
                drNewStudentRow["Student"] = strStudentName;
                // Each student row starts with grade 0 and unlocked.
                drNewStudentRow["Grade"] = 0;
                drNewStudentRow["Locked"] = false;

                dtMainData.Rows.Add(drNewStudentRow);            
        }


        //  For each category
        for (int j = 0; j < dtCategories.Rows.Count; j++)
        {
            //  Test its scores for dropping, and change its DroppedAssignment to true if needed
            int iCatRef = Convert.ToInt32(dtCategories.Rows[j]["CategoryID"]);

            // Snapshot of the student rows, taken before this category's rows are changed. The
            // assignment rows below read their DroppedAssignment flag from it.
            DataTable dtStudentData2 = dtStudentData.Copy();
            // Select returns references to rows of dtStudentData, so the changes made to them
            // below write straight into that table.
            DataRow[] drSelectedStudentScores = dtStudentData.Select("CategoryId = " + iCatRef);

            foreach (DataRow row in drSelectedStudentScores)
            {
                long iStuRef = Convert.ToInt64(row["StuRefNum"]);
                int iAssignmentRef = Convert.ToInt32(row["AssignmentID"]);

                // Assignment rows only copy a dropped flag; category rows (AssignmentID 0) get the
                // full category calculation.
                if (iAssignmentRef != 0)
                {
                    // Look for assignment drops
                    DataRow[] selectedRow = dtStudentData2.Select("StuRefNum = " + iStuRef + " AND AssignmentId = " + iAssignmentRef + " AND CategoryId = " + iCatRef);

                    // A true flag in the snapshot is carried over to the live row. A false flag or
                    // no match leaves the row as it is.
                    if ((selectedRow.Length > 0) && (Convert.ToBoolean(selectedRow[0]["DroppedAssignment"])))
                    {
                        row["DroppedAssignment"] = true;
                    }
                }
                else
                {
                    //  Get the Percentage
                    string rowfilter = "StuRefNum = " + iStuRef + " AND CategoryId = " + iCatRef;
                    string sort = "";                    
                    // This student's stored scores in this category are copied to their own
                    // unsorted table, so CalculateToDate sees nothing else.
                    DataTable dtStudentScoresForPercentage = new DataView(dtStudentScores, rowfilter, sort, DataViewRowState.CurrentRows).ToTable();

                    //  Apply the rules to see if any assignment scores need to be dropped, calcs whether or not extra credit should used, returns a single category percentage                    
                    DataTable tempStudentSummarydt1 = new DataTable();
                    // CalculateToDate receives today's date as month/day/year text without zero
                    // padding, plus the section's calculation type and scale settings. Only this
                    // student's row is taken from the table it returns.
                    DataRow[] tempStudentSummaryRow = AldaTor.Gradebook.CalculateToDate(
                        dtMainData, 
                        course_number, 
                        dtStudentScoresForPercentage, 
                        dtCourseGradeCutoffs, 
                        iCalcType, 
                        bScaleGrading, 
                        iScaleMax, 
                        (DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString()), 
                        blRoundGrades,
                        out tempStudentSummarydt1).Select("StuRefNum = " + iStuRef);

                    // If no row comes back for the student, the average, letter and display from
                    // the first pass stay in place.
                    if (tempStudentSummaryRow.Length != 0)
                    {
                        double iCategoryPercentage = Convert.ToDouble(tempStudentSummaryRow[0]["Percentage"]);
                        int iGrade = 0;

                        // Percentage is read on the scale itself in scale mode but as a fraction
                        // in percentage mode. That is why only the percentage branch multiplies by
                        // 100, so 0.875 becomes 87.5.
                        if (bScaleGrading)
                        {
                            iGrade = AldaTor.Gradebook.FindTheGradeUsingScale(iCategoryPercentage, dtCourseGradeCutoffs, blRoundGrades);
                            row["AssignmentAverage"] = iCategoryPercentage;
                        } 
                        else
                        {
                            iGrade = AldaTor.Gradebook.FindTheGrade(iCategoryPercentage, dtCourseGradeCutoffs, blRoundGrades);
                            row["AssignmentAverage"] = iCategoryPercentage * 100;
                        }
                        
                        // The letter from the category percentage replaces the placeholder or
                        // first-pass letter on the category row.
                        String iGradeDescription = AldaTor.Gradebook.GetGradeLetter(iGrade);
                        row["GradeLetter"] = iGradeDescription;
                        // The display text is taken as returned in PercentageDisplay, not built
                        // with the whole-number format used in the first pass.
                        row["AssignmentAverageDisplay"] = tempStudentSummaryRow[0]["PercentageDisplay"];
                    }
                }
            }
        }

        //  Calculate statistics
        DataSet dsStatisticsTables = new DataSet();
        // dtAssignments holds the selected assignment plus the category's own row with
        // AssignmentID 0, ordered by category and assignment. Both tables move into this DataSet,
        // and a DataTable can belong to only one DataSet at a time.
        dsStatisticsTables.Tables.Add(dtAssignments);   // index 0, no joins
        dsStatisticsTables.Tables.Add(dtStudentData);   // index 1, no joins

        DataColumn[] parentColumns =
        {
        dsStatisticsTables.Tables[0].Columns["CategoryID"],
        dsStatisticsTables.Tables[0].Columns["AssignmentID"]
        };
        DataColumn[] childColumns =
        {
        dsStatisticsTables.Tables[1].Columns["CategoryID"],
        dsStatisticsTables.Tables[1].Columns["AssignmentID"]
        };
        
        // Links assignment rows to student rows on the CategoryID and AssignmentID pair. With
        // default constraint creation, Relations.Add needs that pair to be unique in dtAssignments
        // and each pair in dtStudentData to exist there, or it throws.
        DataRelation dataStatsRelation = new DataRelation("CategoryIDAssignmentID", parentColumns, childColumns);
        dsStatisticsTables.Relations.Add(dataStatsRelation);

        // A two-column numeric table that holds a score and a percentage for each student row
        // entering the statistics.
        DataTable dtItems = new DataTable();
        DataColumn dataColumn = new DataColumn();
        dataColumn.DataType = System.Type.GetType("System.Double");
        dataColumn.ColumnName = "Score";
        dtItems.Columns.Add(dataColumn);

        dataColumn = new DataColumn();
        dataColumn.DataType = System.Type.GetType("System.Double");
        dataColumn.ColumnName = "AssignmentAverage";
        dtItems.Columns.Add(dataColumn);

        // Assignment rows and category rows of dtStudentData are both scanned; which ones enter
        // dtItems depends on the rules below.
        for (int i = 0; i < dtStudentData.Rows.Count; i++)
        {
            string scoreStr = dtStudentData.Rows[i]["Score"].ToString();
            string assignmentAverageStr = dtStudentData.Rows[i]["AssignmentAverage"].ToString();

            // For a selected assignment, only rows with a numeric score count; students without a
            // score are left out of every statistic.
            if ((scoreStr != "") && (iSelectedAssignmentID > 0))
            {
                DataRow row = dtItems.NewRow();
                row["Score"] = Convert.ToDouble(scoreStr);
                row["AssignmentAverage"] = Convert.ToDouble(assignmentAverageStr);
                dtItems.Rows.Add(row);
            }

            if ((scoreStr != "") && (iSelectedAssignmentID == 0))
            {
                DataRow row = dtItems.NewRow();
                row["Score"] = Convert.ToDouble(scoreStr);
                row["AssignmentAverage"] = Convert.ToDouble(assignmentAverageStr);
                dtItems.Rows.Add(row);
            }

            // For a category selection, a blank score counts as 0. Its stored average, 0 unless
            // the category pass replaced it, is included too.
            if ((scoreStr == "") && (iSelectedAssignmentID == 0))
            {
                scoreStr = "0";

                DataRow row = dtItems.NewRow();
                row["Score"] = Convert.ToDouble(scoreStr);
                row["AssignmentAverage"] = Convert.ToDouble(assignmentAverageStr);
                dtItems.Rows.Add(row);
            }
        }

        //  Find all our elements
        double max_score = 0;
        double min_score = 0;
        double ave_score = 0;
        double q2_score = 0;

        // Compute runs over all dtItems rows; with no rows every statistic stays 0.
        if (dtItems.Rows.Count > 0)
        {
            max_score = Convert.ToDouble(dtItems.Compute("MAX(Score)", ""));
            min_score = Convert.ToDouble(dtItems.Compute("MIN(Score)", ""));
            // AVG gives the plain mean of the included scores, so 10, 15 and 20 give 15.
            ave_score = Convert.ToDouble(dtItems.Compute("AVG(Score)", ""));
        }

        double max_assignmentAverage = 0;
        double min_assignmentAverage = 0;
        double ave_assignmentAverage = 0;
        double q2_assignmentAverage = 0;

        if (dtItems.Rows.Count > 0)
        {
            //  Calc our elements
            max_assignmentAverage = Convert.ToDouble(dtItems.Compute("MAX(AssignmentAverage)", ""));
            min_assignmentAverage = Convert.ToDouble(dtItems.Compute("MIN(AssignmentAverage)", ""));
            // Percentage statistics are taken from the same rows as the score statistics, so both
            // sets cover the same students.
            ave_assignmentAverage = Convert.ToDouble(dtItems.Compute("AVG(AssignmentAverage)", ""));

            // Sort for the quartile calc
            DataTable dtSorted = new DataView(dtItems) { Sort = "AssignmentAverage" }.ToTable();

            // Median of the rows sorted by percentage: with 4 rows it is the mean of indexes 1 and
            // 2, with 5 rows index 2 alone.
            if ((dtSorted.Rows.Count % 2) == 0)  // not odd
            {
                // Get the middle two rows
                int row_index1 = (dtSorted.Rows.Count / 2) - 1;
                int row_index2 = (dtSorted.Rows.Count / 2) - 0;

                q2_assignmentAverage = (Convert.ToDouble(dtSorted.Rows[row_index1]["AssignmentAverage"]) + Convert.ToDouble(dtSorted.Rows[row_index2]["AssignmentAverage"])) / 2;
                // The score median comes from the rows sorted by percentage, not by score, so it
                // is the score of the median-percentage rows.
                q2_score = (Convert.ToDouble(dtSorted.Rows[row_index1]["Score"]) + Convert.ToDouble(dtSorted.Rows[row_index2]["Score"])) / 2;
            }
            else // row is odd
            {
                // middle-most row
                int row_index = dtSorted.Rows.Count / 2;

                q2_assignmentAverage = Convert.ToDouble(dtSorted.Rows[row_index]["AssignmentAverage"]);
                q2_score = Convert.ToDouble(dtSorted.Rows[row_index]["Score"]);
            }
        }

        // The .xAvgGrade needs a string grade
        int iAvg;
        int iMedian;
        int iMax;
        int iMin;
        // Scale mode looks up the scale value directly, while percentage mode divides by 100
        // first, so 85 becomes 0.85.
        if (bScaleGrading)
        {
            //  Find the grade scale numbers
            iAvg = AldaTor.Gradebook.FindTheGradeUsingScale(ave_assignmentAverage, dtCourseGradeCutoffs, blRoundGrades);
            iMedian = AldaTor.Gradebook.FindTheGradeUsingScale(q2_assignmentAverage, dtCourseGradeCutoffs, blRoundGrades);
            iMax = AldaTor.Gradebook.FindTheGradeUsingScale(max_assignmentAverage, dtCourseGradeCutoffs, blRoundGrades);
            iMin = AldaTor.Gradebook.FindTheGradeUsingScale(min_assignmentAverage, dtCourseGradeCutoffs, blRoundGrades);
        }
        else
        {
            //  Find the grade percent numbers
            iAvg = AldaTor.Gradebook.FindTheGrade(ave_assignmentAverage / 100, dtCourseGradeCutoffs, blRoundGrades);
            iMedian = AldaTor.Gradebook.FindTheGrade(q2_assignmentAverage / 100, dtCourseGradeCutoffs, blRoundGrades);
            iMax = AldaTor.Gradebook.FindTheGrade(max_assignmentAverage / 100, dtCourseGradeCutoffs, blRoundGrades);
            iMin = AldaTor.Gradebook.FindTheGrade(min_assignmentAverage / 100, dtCourseGradeCutoffs, blRoundGrades);
        }
        //// Load the string versions
        String gradeAvg = AldaTor.Gradebook.GetGradeLetter(iAvg);
        // Each integer grade is turned into its letter for the summary strings.
        String gradeMedian = AldaTor.Gradebook.GetGradeLetter(iMedian);
        String gradeMax = AldaTor.Gradebook.GetGradeLetter(iMax);
        String gradeMin = AldaTor.Gradebook.GetGradeLetter(iMin);


        AssignmentSummary asmsumm = new AssignmentSummary();
        // A category selection reports the percentage statistics only.
        if (iSelectedAssignmentID == 0)
        {            
            if (bScaleGrading)
            {
                // Scale mode shows two decimals, a space and the letter, as in 3.25 followed by
                // its letter.
                asmsumm.mean = ave_assignmentAverage.ToString("N2") + " " + gradeAvg;
                asmsumm.median = q2_assignmentAverage.ToString("N2") + " " + gradeMedian;
                asmsumm.maximum = max_assignmentAverage.ToString("N2") + " " + gradeMax;
                asmsumm.minimum = min_assignmentAverage.ToString("N2") + " " + gradeMin;
            }
            else
            {
                // Percentage mode shows three decimals, a percent sign, two spaces and the letter,
                // as in 87.500% followed by its letter.
                asmsumm.mean = ave_assignmentAverage.ToString("N3") + "%  " + gradeAvg;
                asmsumm.median = q2_assignmentAverage.ToString("N3") + "%  " + gradeMedian;
                asmsumm.maximum = max_assignmentAverage.ToString("N3") + "%  " + gradeMax;
                asmsumm.minimum = min_assignmentAverage.ToString("N3") + "%  " + gradeMin;
            }           
        }
        else
        {
            // An assignment selection reports raw score statistics, but the letters still come
            // from the percentage statistics computed above.
            if (bScaleGrading)
            {
                asmsumm.mean = ave_score.ToString("N2") + " " + gradeAvg;
                asmsumm.median = q2_score.ToString("N2") + " " + gradeMedian;
                asmsumm.maximum = max_score.ToString("N2") + " " + gradeMax;
                asmsumm.minimum = min_score.ToString("N2") + " " + gradeMin;
            }
            else
            {
                // A score with one decimal, then its percentage, as in 17.0 = 85.000% and the
                // letter. Highest score and highest percentage are computed separately and paired
                // only by label.
                asmsumm.mean = ave_score.ToString("N1") + " = " + ave_assignmentAverage.ToString("N3") + "%  " + gradeAvg;
                asmsumm.median = q2_score.ToString("N1") + " = " + q2_assignmentAverage.ToString("N3") + "%  " + gradeMedian;
                asmsumm.maximum = max_score.ToString("N1") + " = " + max_assignmentAverage.ToString("N3") + "%  " + gradeMax;
                asmsumm.minimum = min_score.ToString("N1") + " = " + min_assignmentAverage.ToString("N3") + "%  " + gradeMin;
            }            
        }

        return asmsumm;
    }

    /// <summary>
    /// Returns the OfficeNotificationsTimeWindow of the signed-in teacher. The inner join also
    /// needs a matching teacher row; with no row, Rows[0] throws IndexOutOfRangeException.
    /// </summary>
    private int getPreference()
    {
        string preferencesTableName = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
        string teachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // Uses the signed-in teacher, unlike the web methods, which use the section's teacher.
        int iTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();

        DataTable dtPreferences = TelmeLio.DataAccess.RunSqlQuerywithDataTable(" " +
            "SELECT p.OfficeNotificationsTimeWindow " +
                ", t.Teacher " +
            "FROM " + preferencesTableName + " p " +
            "INNER JOIN " + teachersTableName + " t ON p.TeacherNumber = t.TeacherNumber " +
            "WHERE p.TeacherNumber = " + iTeacherNumber + "; ");

        // Only the first returned row is read.
        return Convert.ToInt32(dtPreferences.Rows[0]["OfficeNotificationsTimeWindow"]);
    }

    //  Course comments support
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static SavedCourseComment SavePublishCourseComment(string comment, int course_number, int course_section_id, int grade_term_code)
    {
        // Comment rows are found by teacher, course, section and grade term, and the
        // select-then-update-or-insert below works on that key.
        string Gradebook_Publish_Course_comments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Publish_Course_comments");
        SavedCourseComment result = new SavedCourseComment();

        // The comment belongs to the section's teacher, not necessarily to the signed-in user.
        int iTeacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);

        // Checked only for row count, to choose between update and insert.
        DataTable existingData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(" " +
            "SELECT Comment " +
            "FROM " + Gradebook_Publish_Course_comments + " " +
            "WHERE CourseNumber = " + course_number + " " +
            "AND CourseSectionId = " + course_section_id + " " +
            "AND GradeTermCode = " + grade_term_code + " " +
            "AND TeacherNumber = " + iTeacherNumber + "; ");

        string strQuery = "";
        // The comment arrives URL-encoded; decoding turns Good%20work back into Good work before
        // the blank check.
        string strComment = HttpUtility.UrlDecode(comment);

        // An empty or whitespace-only comment becomes the text NULL. Other text passes through
        // StringCleaner before it is placed between the quotes of the SQL value.
        if (strComment.Trim() == "")
        {
            strComment = "NULL";
        }
        else
        {
            strComment = GalmeNia.Common_thread_safe.StringCleaner(strComment);
        }

        // An existing row is updated in place, and its UpdateDate is left as it was.
        if (existingData.Rows.Count > 0)
        {
            strQuery = "UPDATE " + Gradebook_Publish_Course_comments + " " +
            "SET Comment = '" + strComment + "' " +
            "WHERE CourseNumber = " + course_number + " " +
            "AND CourseSectionId = " + course_section_id + " " +
            "AND GradeTermCode = " + grade_term_code + " " +
            "AND TeacherNumber = " + iTeacherNumber + "; ";
        }
        else
        {
            // A new row records the teacher, course, section, term and comment, with UpdateDate
            // set by the database's NOW().
            strQuery = "INSERT INTO " + Gradebook_Publish_Course_comments + " " +
            "(TeacherNumber, CourseNumber, CourseSectionId, GradeTermCode, Comment, UpdateDate) " +
            "VALUES(" + iTeacherNumber + ", " + course_number + ", " + course_section_id + ", " + grade_term_code + ", '" + strComment + "', NOW());";
        }

        if (strQuery.Length > 0)
        {
            // saved becomes OK once RunNonQueryTransaction returns; what a failing statement does
            // depends on that call.
            TelmeLio.DataAccess.RunNonQueryTransaction(strQuery);
            result.saved = "OK";
        } else
        {
            result.saved = "Failed";
        }
         
        return result;
    }

    /// <summary>
    /// Email button handler that calls EmailTeacher with an empty string.
    /// </summary>
    protected void lb_email_teachers_Click(object sender, EventArgs e)
    {
        EmailTeacher("");
    }
}
