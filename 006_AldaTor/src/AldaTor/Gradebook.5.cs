/*
 * Works out competency-based results for a gradebook and turns percentages into grades, using
 * cutoff tables and per-course settings loaded from the database. CalculateAssessmentResults first
 * reads an admin rounding setting, the point scale from the first result definition and the
 * formative assessment settings row. For each student row in dt_main it then selects that
 * student's scores for one standard and benchmark. Depending on the calculation option, it marks
 * some of those score rows as dropped by setting DroppedAssessment in dt_scores itself. It
 * averages the rest and writes points, percentage and the matched result back into dt_main. The
 * Find* helpers scan a cutoff table and take the first row whose cutoff the value meets, so they
 * expect rows in descending cutoff order, which LoadCourseGradeCutoffs returns.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

using System.Data.OleDb;
using MySql.Data.MySqlClient;
using TelmeLio;


namespace AldaTor
{
    public partial class Gradebook
    {
        /// <summary>
        /// Fills the Points, Percentage, PercentageDisplay, Grade, ResultColor and ResultValue
        /// columns of each dt_main row and returns the same table. dt_scores is changed too,
        /// because DroppedAssessment is set on its own rows. The calculation options are 1 (keep
        /// the highest N scores), 2 (keep the most recent N), 3 (decaying average) and 4
        /// (proficiency target). With any other option, or no settings row, the grade is never
        /// marked possible, so unlocked rows get grade "0".
        /// </summary>
        public static DataTable CalculateAssessmentResults(DataTable dt_main, Int32 courseNum, DataTable dt_scores, DataTable dt_result_defs, DataRow[] foundFormativeAssessmentRow)
        {
            // These defaults apply when foundFormativeAssessmentRow is empty. Option 0 then leaves
            // every unlocked student at grade "0".
            Int32 calcOptionFormativeAssessment = 0;
            Int32 highNumberFormativeAssessment = 0;
            Int32 recentScoreFormativeAssessment = 0;
            double decayingAveragePercent = 0.0;
            Int32 proficiencyTargetNumFormativeAssessment = 0;
            string standardIDFormativeAssessment = "0";
            string benchmarkIDFormativeAssessment = "0";

            // This is the top of the point scale, taken from the first result definition row. Each
            // score counts as this many points possible, so the final average comes out on this
            // scale, not as a fraction.
            double pointsUnit = 0;

            // Used later to decide whether the percentage text may be shown for this course.
            Int16 system_lic_number = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            
            string SQL = "";
            string admin_info_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo",0);
            SQL = "SELECT CBGAllowRoundingPercentages FROM " + admin_info_tablename + ";";
            DataTable dt_admin_info = DataAccess.RunSqlQuerywithDataTable(SQL);
            // Reads only the first row of the admin settings. When this is false, the grade value
            // is truncated before it is matched to a result.
            Boolean zeroAllowPerc = Convert.ToBoolean(dt_admin_info.Rows[0]["CBGAllowRoundingPercentages"]);
            
            // CBG = CompetencyBasedGradebook

            if (dt_result_defs.Rows.Count > 0)
            {
                // If there are no result definitions, pointsUnit stays 0. Then no points are
                // possible and every unlocked row gets grade "0".
                pointsUnit = Convert.ToDouble(dt_result_defs.Rows[0]["Value"]);
            }

            if (foundFormativeAssessmentRow.Length != 0 )
            {
                calcOptionFormativeAssessment = Convert.ToInt32(foundFormativeAssessmentRow[0]["CalculateOption"]);
                highNumberFormativeAssessment = Convert.ToInt32(foundFormativeAssessmentRow[0]["HighScoresToUse"]);
                recentScoreFormativeAssessment = Convert.ToInt32(foundFormativeAssessmentRow[0]["RecentScores"]);
                // The stored percent becomes a weight: a stored 65 gives 0.65 for the newest
                // score.
                decayingAveragePercent = Convert.ToDouble(foundFormativeAssessmentRow[0]["DecayingAverage"]) / 100.0;
                proficiencyTargetNumFormativeAssessment = Convert.ToInt32(foundFormativeAssessmentRow[0]["ProficiencyTargetNumber"]);
                standardIDFormativeAssessment = foundFormativeAssessmentRow[0]["StandardID"].ToString();
                benchmarkIDFormativeAssessment = foundFormativeAssessmentRow[0]["BenchmarkID"].ToString();
            }

            // This session preference sets the order of a student's scores. That order decides
            // which rows count as "most recent" for option 2 and which row wins a tie for lowest
            // score.
            Boolean is_CBG_sort_assessment_name_pref = Convert.ToBoolean(GetSessionObj("IsCBGSortAssessmentName")); 

            string CBG_sort_SQL = "";

            if (is_CBG_sort_assessment_name_pref)
            {
                CBG_sort_SQL = "AssessmentID ASC, AssessmentDateSort ASC";
            }
            else
            {
                CBG_sort_SQL = "AssessmentDateSort ASC, AssessmentID ASC";
            }

            // Each dt_main row is one student. All totals below start again at zero for each
            // student.
            for (int dt_main_row_num = 0; dt_main_row_num <= (dt_main.Rows.Count - 1); dt_main_row_num++)
            {
                double studentPointsTotal = 0;
                double pointsPossibleTotal = 0;

                long stu_ref_num = Convert.ToInt64(dt_main.Rows[dt_main_row_num]["StuRefNum"]);
                   
                // Takes only scores that count: a non-zero ResultID, not excluded from
                // calculation, and on the same standard and benchmark as the settings row.
                string row_filter = "StuRefNum = " + stu_ref_num.ToString() + " AND ResultID <> '0' AND IsNotUsedInCalculation = 0 AND StandardID = '" + standardIDFormativeAssessment + "' AND BenchmarkID = '" + benchmarkIDFormativeAssessment + "'";
                // Select returns the table's own rows, so marking DroppedAssessment on them below
                // changes dt_scores for the caller.
                DataRow[] dt_result_scores_simple_friendly = dt_scores.Select(row_filter, CBG_sort_SQL);
                int dt_result_scores_simple_friendly_count = dt_result_scores_simple_friendly.Length;

                double studentPossibleTotalTemp = 0;

                //Dropping Lowest Scores
                if (calcOptionFormativeAssessment == 1 && highNumberFormativeAssessment > 0)
                {
                    Int32 totalDropingAssessments = 0;
                    Int32 calculatedHighNumberAssessments = 0;
                    // This caps the number of scores to keep at the number available. For example,
                    // keeping 5 when a student has 3 keeps all 3 and drops none. With 0 scores,
                    // the drop count is negative and the loop does not run.
                    if (highNumberFormativeAssessment > dt_result_scores_simple_friendly_count && dt_result_scores_simple_friendly_count > 0)
                    {
                        calculatedHighNumberAssessments = dt_result_scores_simple_friendly_count;
                    }
                    else
                    {
                        calculatedHighNumberAssessments = highNumberFormativeAssessment;
                    }
                    // Example: 6 scores, keep the highest 4, so 2 passes each drop the current
                    // lowest.
                    totalDropingAssessments = dt_result_scores_simple_friendly_count - calculatedHighNumberAssessments;
                    // This is declared outside the pass loop, so it keeps the last chosen index
                    // from one pass to the next.
                    Int32 lowestScoreLoopCounter = -1;
                    for (int j = 0; j < totalDropingAssessments; j++)
                    {
                        //drop 1 by 1 lowest score
                        double lowestScore = 0;
                        // This starting value is above any expected score, so the first eligible
                        // score always becomes the lowest.
                        double lowestScoreCompare = 1000;
                        // This counts every row, dropped or not, so it always equals the row's
                        // index in dt_result_scores_simple_friendly.
                        Int32 lowestScoreLoopCounterTemp = 0;
                        foreach (DataRow dr in dt_result_scores_simple_friendly)
                        {
                            // Rows dropped in an earlier pass, or already flagged on entry, are
                            // skipped but still advance the index.
                            if(Convert.ToBoolean(dr["DroppedAssessment"]) == true)
                            {
                                //this loop will now match the assessment that should be dropped
                                //and the loop count will grow
                                lowestScoreLoopCounterTemp = lowestScoreLoopCounterTemp + 1;
                            }
                            else
                            {
                                int resultID = Convert.ToInt32(dr["ResultID"]);
                                double resultValue = Convert.ToDouble(dr["ResultValue"]);

                                if (resultID == 0 && resultValue == 0)
                                {
                                    //this loop will match with "-label-" i.e., everything empty in assessment
                                    //loop count will grow but value should not be as even though if it is lower, 
                                    //it won't be eligible to be dropped
                                    lowestScoreLoopCounterTemp = lowestScoreLoopCounterTemp + 1;
                                }
                                else
                                {
                                    studentPossibleTotalTemp = pointsUnit;
                                    if (studentPossibleTotalTemp == 0)
                                    {
                                        lowestScore = 0;
                                    }
                                    else
                                    {
                                        // Dividing by pointsUnit and multiplying by it again gives
                                        // back the raw result value, so scores are compared as
                                        // they are stored.
                                        lowestScore = Convert.ToDouble(resultValue) / studentPossibleTotalTemp;
                                        lowestScore = lowestScore * pointsUnit;
                                    }

                                    // A strict comparison means that, on a tie, the earliest row
                                    // in the chosen sort order is dropped.
                                    if (lowestScore < lowestScoreCompare)
                                    {
                                        lowestScoreCompare = lowestScore;
                                        //this loop will match with the lowest value encountered so far
                                        //we are doing this to accommodate for any future assessments linked to the same standard
                                        //so we'll use this value for future assessments to match as well
                                        //this loop count will grow
                                        lowestScoreLoopCounter = lowestScoreLoopCounterTemp;
                                    }
                                    lowestScoreLoopCounterTemp = lowestScoreLoopCounterTemp + 1;
                                }
                            }
                        }

                        //at the end of the loop, pass on the lowest score loop matcher Index to be marked as minus points
                        if (lowestScoreLoopCounter >= 0)
                        {
                            // Marking the row removes it from later passes and from the totals
                            // below.
                            dt_result_scores_simple_friendly[lowestScoreLoopCounter]["DroppedAssessment"] = true;
                        }
                    }
                }

                //Dropping Top Most Recent Scores
                if (calcOptionFormativeAssessment == 2 && recentScoreFormativeAssessment > 0)
                {
                    int calcRecentScoreFormativeAssessment = 0;
                    if (recentScoreFormativeAssessment > dt_result_scores_simple_friendly_count && dt_result_scores_simple_friendly_count > 0)
                    {
                        calcRecentScoreFormativeAssessment = dt_result_scores_simple_friendly_count;
                    }
                    else
                    {
                        calcRecentScoreFormativeAssessment = recentScoreFormativeAssessment;
                    }

                    // A drop happens only when there are more scores than the number to keep.
                    if (calcRecentScoreFormativeAssessment < dt_result_scores_simple_friendly_count)
                    {
                        // The first rows in the sort order are dropped. Example: 6 scores, keep
                        // the 4 most recent: rows at positions 1 and 2 are marked.
                        int totalDropingAssessments = dt_result_scores_simple_friendly_count - calcRecentScoreFormativeAssessment;

                        int loopSimpleCounter = 0;

                        foreach (DataRow row_main in dt_result_scores_simple_friendly)
                        {
                            loopSimpleCounter = loopSimpleCounter + 1;
                            if (totalDropingAssessments >= loopSimpleCounter)
                            {
                                //mark the top most assessments as minus points
                                row_main["DroppedAssessment"] = true;
                            }
                        }
                    }
                }

                //Proficiency Based
                if (calcOptionFormativeAssessment == 4 && proficiencyTargetNumFormativeAssessment > 0)
                {
                    // Keeps as many of the highest scores as the proficiency target. Example:
                    // values 2, 3, 4, 3 with target 2 drop 2 and then the first 3, leaving 4 and
                    // 3. If there are fewer scores than the target, the count is negative and
                    // nothing is dropped.
                    int totalDropingAssessments = dt_result_scores_simple_friendly_count - proficiencyTargetNumFormativeAssessment;
                    int lowestScoreLoopCounter = -1;
                    
                    for (int j = 0; j < totalDropingAssessments; j++)
                    {
                        double lowestScoreCompare = 1000;
                        int lowestScoreLoopCounterTemp = 0;

                        //drop 1 by 1 lowest score
                        foreach (DataRow dr in dt_result_scores_simple_friendly)
                        {
                            if (Convert.ToBoolean(dr["DroppedAssessment"]) == true)
                            {
                                //this loop will now match the assessment that should be dropped
                                //and the loop count will grow
                                lowestScoreLoopCounterTemp = lowestScoreLoopCounterTemp + 1;
                            }
                            else
                            {
                                int resultID = Convert.ToInt32(dr["ResultID"]);
                                double resultValue = Convert.ToDouble(dr["ResultValue"]);

                                if (resultID == 0 && resultValue == 0)
                                {
                                    //this loop will match with "-label-" i.e., everything empty in assessment
                                    //loop count will grow but value should not be as even though if it is lower, 
                                    //it won't be eligible to be dropped
                                    lowestScoreLoopCounterTemp = lowestScoreLoopCounterTemp + 1;
                                }
                                else
                                {
                                    studentPossibleTotalTemp = pointsUnit;
                                    if (studentPossibleTotalTemp == 0)
                                    {
                                        // With no point scale, every eligible value counts as 0,
                                        // so the earliest eligible row is the one dropped.
                                        resultValue = 0;
                                    }

                                    // Raw values are compared here, and a tie drops the earliest
                                    // row.
                                    if (resultValue < lowestScoreCompare)
                                    {
                                        lowestScoreCompare = resultValue;
                                        //this loop will match with the lowest value encountered so far
                                        //we are doing this to accommodate for any future assessments linked to the same standard
                                        //so we'll use this value for future assessments to match as well
                                        //this loop count will grow
                                        lowestScoreLoopCounter = lowestScoreLoopCounterTemp;
                                    }
                                    lowestScoreLoopCounterTemp = lowestScoreLoopCounterTemp + 1;
                                }
                            }
                        }

                        //at the end of the loop, pass on the lowest score loop matcher Index to be marked as minus points
                        if (lowestScoreLoopCounter >= 0)
                        {
                            // Same index rule as option 1: the chosen index is the position in the
                            // student's sorted rows.
                            dt_result_scores_simple_friendly[lowestScoreLoopCounter]["DroppedAssessment"] = true;
                        }
                    }
                }

                //Now Loop through the entire student's assessment scores to calculate overall numbers
                int loopCounter = 0;
                // This holds the running decaying average. loopCounter == 0 marks the first
                // counted score, which starts the average.
                double decayingAverageValue = 0;
                foreach (DataRow row_main in dt_result_scores_simple_friendly)
                {
                    // Only rows not marked as dropped count toward the totals and the decaying
                    // average.
                    if (Convert.ToBoolean(row_main["DroppedAssessment"]) == false)
                    {
                        string resultValueTemp = Convert.ToString(row_main["ResultValue"]);
                        double resultPointsUnitTemp = pointsUnit;
                        double resultValue = Convert.ToDouble(resultValueTemp);
                        if (calcOptionFormativeAssessment == 3 && decayingAveragePercent > 0)
                        {
                            double decayingAveragePercentSubtractionAmount = 1.0 - decayingAveragePercent;
                            if (loopCounter == 0)
                            {
                                decayingAverageValue = resultValue;
                            }
                            else
                            {
                                // Each new score gets the configured weight and the running value
                                // gets the rest. Example with weight 0.65 and scores 2 then 4:
                                // 2*0.35 + 4*0.65 = 3.3.
                                decayingAverageValue = decayingAverageValue * decayingAveragePercentSubtractionAmount + resultValue * decayingAveragePercent;
                            }
                        }
                        studentPossibleTotalTemp = resultPointsUnitTemp;
                        // A score counts toward the totals only when a point scale exists. Each
                        // counted score adds one full pointsUnit to the points possible.
                        if (studentPossibleTotalTemp != 0)
                        {
                            loopCounter = loopCounter + 1;
                            pointsPossibleTotal = pointsPossibleTotal + studentPossibleTotalTemp;
                            studentPointsTotal = studentPointsTotal + resultValue;
                        }
                    }
                }

                double percentValue = 0;
                double gradeValue = 0;
                Boolean is_grade_possible = false;
                double calcStudentPoints = 0;
                double calcStudentPossible = 0;

                // With no counted scores, every value stays 0 and is_grade_possible stays false.
                if (pointsPossibleTotal != 0)
                {
                    // The result is the mean score on the point scale. Example: pointsUnit 4,
                    // values 3, 4 and 2 give 9/12*4 = 3.
                    percentValue = studentPointsTotal / pointsPossibleTotal;
                    percentValue = percentValue * pointsUnit;

                    if (calcOptionFormativeAssessment == 3 && decayingAveragePercent > 0)
                    {
                        // For option 3, the decaying average replaces the plain mean.
                        percentValue = decayingAverageValue;
                        is_grade_possible = true;
                    }

                    if (calcOptionFormativeAssessment == 4 && proficiencyTargetNumFormativeAssessment > 0)
                    {
                        //find lowest score to match with proficiency target option
                        DataRow[] dt_filtered_assessment_results = dt_result_scores_simple_friendly.CopyToDataTable().Select("DroppedAssessment = 'False'", "ResultValue ASC");

                        // The grade needs at least as many kept scores as the target. Example:
                        // kept 4 and 3 with target 2 give 3. A single score with target 2 gives no
                        // grade.
                        if (dt_filtered_assessment_results.Length >= proficiencyTargetNumFormativeAssessment)
                        {
                            percentValue = Convert.ToDouble(dt_filtered_assessment_results[0]["ResultValue"]);
                            is_grade_possible = true;
                        }
                        else
                        {
                            percentValue = 0;
                            is_grade_possible = false;
                        }
                        // Zeroing this makes the points possible for option 4 come out as 0.
                        // Points are not written for this option anyway.
                        pointsPossibleTotal = 0;
                    }

                    calcStudentPoints = studentPointsTotal;
                    calcStudentPossible = pointsPossibleTotal;
                    gradeValue = percentValue;

                    // Options 1 and 2 always produce a grade once there are counted scores, even
                    // when the keep count was not applied.
                    if (calcOptionFormativeAssessment == 1 || calcOptionFormativeAssessment == 2)
                    {
                        is_grade_possible = true;
                    }
                }


                //for profiency values dont show points
                if (calcOptionFormativeAssessment != 4)
                {
                    // Written even for locked rows. Example: "9/12 pts". A student with no counted
                    // scores gets "0/0 pts".
                    dt_main.Rows[dt_main_row_num]["Points"] = calcStudentPoints.ToString() + "/" + calcStudentPossible.ToString() + " pts";
                }

                // Rounding to five decimals removes floating-point noise, so 3.3000000000000003 is
                // stored as 3.3.
                gradeValue = Math.Round(gradeValue * 100000.0, 0, MidpointRounding.AwayFromZero) / 100000.0;
                dt_main.Rows[dt_main_row_num]["Percentage"] = gradeValue;
                // The display uses two decimals, and the N2 format follows the current culture's
                // number style.
                gradeValue = Math.Round(gradeValue, 2, MidpointRounding.AwayFromZero);
                string percentDisplayValue = gradeValue.ToString("N2");
                dt_main.Rows[dt_main_row_num]["PercentageDisplay"] = percentDisplayValue;

                // If the license rules hide percentages for this course, the display text is
                // blanked but the Percentage column keeps its value.
                if (!Lic_Specs.IsShowPercentagesClient(courseNum, system_lic_number))
                {
                    dt_main.Rows[dt_main_row_num]["PercentageDisplay"] = "";
                }

                // Locked rows keep their existing Grade, ResultColor and ResultValue. Points and
                // Percentage above are still overwritten.
                if (Convert.ToBoolean(dt_main.Rows[dt_main_row_num]["Locked"]) == false) {
                    if (dt_result_defs.Rows.Count == 0 || is_grade_possible == false)
                    {
                        dt_main.Rows[dt_main_row_num]["Grade"] = "0";
                        dt_main.Rows[dt_main_row_num]["ResultColor"] = "#FFFFFF";
                        dt_main.Rows[dt_main_row_num]["ResultValue"] = 0;
                    }
                    else
                    {
                        if (zeroAllowPerc == false)
                        {
                            //round down
                            gradeValue = Math.Truncate(gradeValue);
                        }
                        // This call is expected to return an ID found in dt_result_defs. Only the
                        // first matching definition is read for its color and value.
                        double resultTypeCalculated = FindTheResultUsingScale(gradeValue, dt_result_defs);

                        DataRow[] dr_result_details = dt_result_defs.Select("ID = '" + resultTypeCalculated.ToString() + "'");
                        string resultColor = dr_result_details[0]["ResultColor"].ToString();
                        string resultValue = dr_result_details[0]["Value"].ToString();
                        dt_main.Rows[dt_main_row_num]["Grade"] = resultTypeCalculated.ToString();
                        dt_main.Rows[dt_main_row_num]["ResultColor"] = resultColor;
                        dt_main.Rows[dt_main_row_num]["ResultValue"] = resultValue;
                    }
                }



            }

            return dt_main;
        }

        /// <summary>
        /// Scans the column names one by one with string.Equals, so the match is case-sensitive. It
        /// returns false for a table with no columns.
        /// </summary>
        public static bool ColumnNameExists(DataTable dt_main, string assignment_name)
        {
            Boolean column_exists = false;

            for (int column_num = 0; column_num < dt_main.Columns.Count; column_num++)
            {
                if (dt_main.Columns[column_num].ColumnName.Equals(assignment_name))
                {
                    column_exists = true;
                    break;
                }
            }

            return column_exists;
        }

        /// <summary>
        /// The value is rounded to two decimals, and negative values are clamped to 0. It is then
        /// compared against CutoffNumber in row order. The GradeNumber of the first row whose
        /// cutoff the value meets is returned. If no row matches, the last row's GradeNumber is
        /// returned, and an empty table gives 0.
        /// </summary>
        public static int FindTheGradeUsingScale(double overall_grade_scale, DataTable dt_grade_cutoffs, bool is_round_to_determine_grades_pref)
        {
            int cutoff_count = dt_grade_cutoffs.Rows.Count;
            int grade_number = 0;

            overall_grade_scale = overall_grade_scale * 100;
            // Example: 2.345 becomes 234.5, rounds away from zero to 235, then becomes 2.35.
            overall_grade_scale = Math.Round(overall_grade_scale, 0, MidpointRounding.AwayFromZero) / 10 / 10;

            if (overall_grade_scale < 0)
            {
                overall_grade_scale = 0;
            }

            // Rows are meant to come highest cutoff first, as LoadCourseGradeCutoffs orders them.
            // Otherwise a lower grade could match before a higher one.
            for (int cutoff_row_num = 0; cutoff_row_num < cutoff_count; cutoff_row_num++)
            {
                grade_number = Convert.ToInt32(dt_grade_cutoffs.Rows[cutoff_row_num]["GradeNumber"]);
                double cutoff_number = Convert.ToDouble(dt_grade_cutoffs.Rows[cutoff_row_num]["CutoffNumber"]);

                if (overall_grade_scale >= cutoff_number)
                {
                    break;
                }
            }

            return grade_number;
        }

        /// <summary>
        /// Takes a fraction such as 0.89456 and turns it into a percent with two decimals, 89.46.
        /// When the rounding preference is set, that becomes the whole percent 89 before it is
        /// compared. It returns the GradeNumber of the first cutoff row met, the last row's number
        /// if none is met, or 0 for an empty table.
        /// </summary>
        public static int FindTheGrade(double overall_percent, DataTable dt_grade_cutoffs, bool is_round_to_determine_grades_pref)
        {
            int grade_number = 0;
            double compare_percent = 0;

            // Scaling by 10000 and then dividing by 10 twice turns a fraction into a percent. The
            // rounding happens at the hundredth of a percent.
            overall_percent = overall_percent * 10000;
            compare_percent = Math.Round(overall_percent, 0, MidpointRounding.AwayFromZero);
            compare_percent = compare_percent / 10;
            overall_percent = compare_percent / 10;

            if (overall_percent < 0)
            {
                overall_percent = 0;
            }

            if (is_round_to_determine_grades_pref)
            {
                // Rounding away from zero means that 89.5 counts as 90 here.
                compare_percent = Math.Round(overall_percent, 0, MidpointRounding.AwayFromZero);
            }
            else
            {
                compare_percent = overall_percent;
            }

            int cutoff_count = dt_grade_cutoffs.Rows.Count;
            for (int cutoff_row_num = 0; cutoff_row_num < cutoff_count; cutoff_row_num++)
            {
                grade_number = Convert.ToInt32(dt_grade_cutoffs.Rows[cutoff_row_num]["GradeNumber"]);
                double cutoff_number = Convert.ToDouble(dt_grade_cutoffs.Rows[cutoff_row_num]["CutoffNumber"]);

                if (compare_percent >= cutoff_number)
                {
                    break;
                }
            }

            return grade_number;
        }

        /// <summary>
        /// Uses the same fraction-to-percent conversion and optional whole-percent rounding as
        /// FindTheGrade, and returns the percent without looking up a grade. Example: 0.8950 gives
        /// 89.5, or 90 with the preference set.
        /// </summary>
        public static double FindThePercentage(double overall_percent, bool is_round_to_determine_grades_pref)
        {
            double compare_percent = 0;

            overall_percent = overall_percent * 10000;
            compare_percent = Math.Round(overall_percent, 0, MidpointRounding.AwayFromZero);
            compare_percent = compare_percent / 10;
            overall_percent = compare_percent / 10;

            if (overall_percent < 0)
            {
                overall_percent = 0;
            }

            if (is_round_to_determine_grades_pref)
            {
                compare_percent = Math.Round(overall_percent, 0, MidpointRounding.AwayFromZero);
            }
            else
            {
                compare_percent = overall_percent;
            }

            return compare_percent;
        }

        /// <summary>
        /// Maps a fraction to a result ID using a table with ID and Cutoff columns. The percent is
        /// always rounded to a whole number here, whatever the preference says. It returns the
        /// first ID whose cutoff is met, the last row's ID if none is met, or an empty string for
        /// an empty table.
        /// </summary>
        public static string FindTheStandardBenchmarkResult(double overall_percent, DataTable dt_grade_cutoffs, bool is_round_to_determine_grades_pref)
        {
            string result_id = "";
            double compare_percent = 0;

            overall_percent = overall_percent * 10000;
            compare_percent = Math.Round(overall_percent, 0, MidpointRounding.AwayFromZero);
            compare_percent = compare_percent / 10;
            overall_percent = compare_percent / 10;

            if (overall_percent < 0)
            {
                overall_percent = 0;
            }

            // Example: 0.7449 becomes 74.49 and then 74, so a cutoff of 74.5 is not met.
            compare_percent = Math.Round(overall_percent, 0, MidpointRounding.AwayFromZero);

            int cutoff_count = dt_grade_cutoffs.Rows.Count;
            for (int cutoff_row_num = 0; cutoff_row_num < cutoff_count; cutoff_row_num++)
            {
                result_id = Convert.ToString(dt_grade_cutoffs.Rows[cutoff_row_num]["ID"]);
                double cutoff_number = Convert.ToDouble(dt_grade_cutoffs.Rows[cutoff_row_num]["Cutoff"]);

                if (compare_percent >= cutoff_number)
                {
                    break;
                }
            }

            return result_id;
        }

        /// <summary>
        /// Load the Grade Cutoff Benchmarks for the Competency Based Gradebook or Course Based Gradebook
        /// </summary>
        /// <param name="teacher_number"></param>
        /// <param name="course_number"></param>
        /// <param name="course_section_id"></param>
        /// <param name="grade_term_code"></param>
        /// <returns></returns>
        public static DataTable LoadCourseGradeCutoffs(int teacher_number, int course_number, int course_section_id, int grade_term_code)
        {
            string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs");

            // The numeric IDs go straight into the SQL text. Descending CutoffNumber order is what
            // the Find* helpers above rely on. LogicRuleLimitNumberCount is added as a constant 0
            // column so callers have a field to fill in.
            string SQL = "SELECT GradeNumber , CutoffNumber , LogicRuleLimitNumber , 0 AS LogicRuleLimitNumberCount FROM " + tablename + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " ORDER BY CutoffNumber DESC;";

            return DataAccess.RunSqlQuerywithDataTable(SQL);
        }

        /// <summary>
        /// Define the weights for the grades for the current course/section
        /// Used in the Competency Based Gradebook (CBG) and Course Based Gradebook (CBG)
        /// </summary>
        /// <param name="teacher_number"></param>
        /// <param name="course_number"></param>
        /// <param name="course_section_id"></param>
        /// <returns></returns>
        public static DataTable LoadCourseSpecificInfo(int teacher_number, int course_number, int course_section_id)
        {
            // Returns the row or rows for one teacher, course and section. Null weights come back
            // as 0, and midterm dates come back as MM/DD/YYYY strings.
            string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");

            string SQL = "";

            SQL += "SELECT ";
            // The one ExamGradeWeight column is returned under four aliases, so the year, S1T1, T2
            // and S2T3 exam weights always hold the same value.
            SQL += "IFNULL(ExamGradeWeight, 0) AS ExamGradeWeightYear ";
            SQL += ", IFNULL(ExamGradeWeight, 0) AS ExamGradeWeightS1T1 ";
            SQL += ", IFNULL(ExamGradeWeight, 0) AS ExamGradeWeightT2 ";
            SQL += ", IFNULL(ExamGradeWeight, 0) AS ExamGradeWeightS2T3 ";

            SQL += ", IFNULL(YearGradeWeight, 0) AS YearGradeWeight ";

            SQL += ", IFNULL(Qtr1GradeWeight, 0) AS Qtr1GradeWeight ";
            SQL += ", IFNULL(Qtr2GradeWeight, 0) AS Qtr2GradeWeight ";
            SQL += ", IFNULL(Qtr3GradeWeight, 0) AS Qtr3GradeWeight ";
            SQL += ", IFNULL(Qtr4GradeWeight, 0) AS Qtr4GradeWeight ";

            SQL += ", IFNULL(Sem1GradeWeight, 0) AS Sem1GradeWeight ";
            SQL += ", IFNULL(Sem2GradeWeight, 0) AS Sem2GradeWeight ";

            SQL += ", IFNULL(Tri1GradeWeight, 0) AS Tri1GradeWeight ";
            SQL += ", IFNULL(Tri2GradeWeight, 0) AS Tri2GradeWeight ";
            SQL += ", IFNULL(Tri3GradeWeight, 0) AS Tri3GradeWeight ";

            SQL += ", IFNULL(Hex1GradeWeight, 0) AS Hex1GradeWeight ";
            SQL += ", IFNULL(Hex2GradeWeight, 0) AS Hex2GradeWeight ";
            SQL += ", IFNULL(Hex3GradeWeight, 0) AS Hex3GradeWeight ";
            SQL += ", IFNULL(Hex4GradeWeight, 0) AS Hex4GradeWeight ";
            SQL += ", IFNULL(Hex5GradeWeight, 0) AS Hex5GradeWeight ";
            SQL += ", IFNULL(Hex6GradeWeight, 0) AS Hex6GradeWeight ";

            SQL += ", IFNULL(SummerGradeWeight, 0) AS SummerGradeWeight ";

            // ExamMidtermDate is also repeated under four aliases, matching the exam weight
            // columns above. A null date stays null, since DATE_FORMAT of NULL is NULL.
            SQL += ", DATE_FORMAT(ExamMidtermDate, '%m/%d/%Y') AS ExamYearMidtermDate ";
            SQL += ", DATE_FORMAT(ExamMidtermDate, '%m/%d/%Y') AS ExamS1T1MidtermDate ";
            SQL += ", DATE_FORMAT(ExamMidtermDate, '%m/%d/%Y') AS ExamT2MidtermDate ";
            SQL += ", DATE_FORMAT(ExamMidtermDate, '%m/%d/%Y') AS ExamS2T3MidtermDate ";

            SQL += ", DATE_FORMAT(YearMidtermDate, '%m/%d/%Y') AS YearMidtermDate ";
            SQL += ", DATE_FORMAT(Sem1MidtermDate, '%m/%d/%Y') AS Sem1MidtermDate ";
            SQL += ", DATE_FORMAT(Sem2MidtermDate, '%m/%d/%Y') AS Sem2MidtermDate ";
            SQL += ", DATE_FORMAT(Qtr1MidtermDate, '%m/%d/%Y') AS Qtr1MidtermDate ";
            SQL += ", DATE_FORMAT(Qtr2MidtermDate, '%m/%d/%Y') AS Qtr2MidtermDate ";
            SQL += ", DATE_FORMAT(Qtr3MidtermDate, '%m/%d/%Y') AS Qtr3MidtermDate ";
            SQL += ", DATE_FORMAT(Qtr4MidtermDate, '%m/%d/%Y') AS Qtr4MidtermDate ";
            SQL += ", DATE_FORMAT(Tri1MidtermDate, '%m/%d/%Y') AS Tri1MidtermDate ";
            SQL += ", DATE_FORMAT(Tri2MidtermDate, '%m/%d/%Y') AS Tri2MidtermDate ";
            SQL += ", DATE_FORMAT(Tri3MidtermDate, '%m/%d/%Y') AS Tri3MidtermDate ";
            SQL += ", DATE_FORMAT(Hex1MidtermDate, '%m/%d/%Y') AS Hex1MidtermDate ";
            SQL += ", DATE_FORMAT(Hex2MidtermDate, '%m/%d/%Y') AS Hex2MidtermDate ";
            SQL += ", DATE_FORMAT(Hex3MidtermDate, '%m/%d/%Y') AS Hex3MidtermDate ";
            SQL += ", DATE_FORMAT(Hex4MidtermDate, '%m/%d/%Y') AS Hex4MidtermDate ";
            SQL += ", DATE_FORMAT(Hex5MidtermDate, '%m/%d/%Y') AS Hex5MidtermDate ";
            SQL += ", DATE_FORMAT(Hex6MidtermDate, '%m/%d/%Y') AS Hex6MidtermDate ";
            SQL += ", DATE_FORMAT(SummerMidtermDate, '%m/%d/%Y') AS SummerMidtermDate ";

            SQL += ", SeatingChartSize ";
            // The IDs are integers concatenated into the WHERE clause. All three conditions must
            // match.
            SQL += " FROM " + tablename + " WHERE CourseNumber = " + course_number;
            SQL += " AND TeacherNumber = " + teacher_number;
            SQL += " AND SectionID = " + course_section_id;

            SQL += ";";

            return DataAccess.RunSqlQuerywithDataTable(SQL);
        }
    }
}
