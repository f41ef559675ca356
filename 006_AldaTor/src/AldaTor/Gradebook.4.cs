/*
 * Computes each student's term percentage, display text and grade number up to an optional cutoff
 * date. It fills rows of dt_main in place and hands back a per-category breakdown through the out
 * table. For every student row it selects that student's score rows from dt_scores and walks them
 * grouped by CategoryID. Each category's drop-lowest, most-recent or decaying-average option is
 * applied, and one breakdown row is written per category reached. grade_calculation_type picks how
 * the pieces combine: 1 averages weighted category averages, 2 divides earned points by possible
 * points, and 3 tallies how many scores land in each grade band. Percent formatting, whether
 * percentages are shown, and half credit for late or missing marks come from Lic_Specs lookups,
 * and the year comes from the ASP.NET session, so the method must run inside a request with
 * session state.
 */
using System;
using System.Data;
using System.Web;
using System.Security.Cryptography;
using DataLayer;
using FileHelpers;

namespace AldaTor
{
    public partial class Gradebook
    {

        #region --- CalculateToDate METHOD

        /// <summary>
        /// dt_main needs StuRefNum, Locked, Percentage, PercentageDisplay and Grade columns, and
        /// type 2 also writes Points. dt_scores needs StuRefNum, AssignmentDate, CategoryID,
        /// AssignmentID, AssignmentWeight, CategoryWeight, CalculateOption, LowScoresToDrop,
        /// RecentScores, DecayingAverage, IsExtraCredit, Score, AssignmentPoints and a writable
        /// DroppedAssignment flag. The returned table is dt_main itself, changed in place. A
        /// grade_calculation_type other than 1, 2 or 3 matches no case, so dt_main is left
        /// untouched and the out table comes back with columns but no rows.
        /// </summary>
        public static DataTable CalculateToDate(
            DataTable dt_main
            , int courseNum
            , DataTable dt_scores
            , DataTable dt_grade_cutoffs
            , int grade_calculation_type
            , bool IsGradeScaleBased
            , double grade_scale_max
            , string check_date
            , bool is_round_to_determine_grades_pref
            , out DataTable dt_categoriesPartials_out)
        {
            // Breakdown table handed back through dt_categoriesPartials_out. Rows for every
            // student pile up in this one table across the whole student loop, which is why the
            // later total sums filter on StuRefNum. Only type 1 puts a non-zero value in
            // PartialWeightedAverage; types 2 and 3 always store 0 there.
            DataTable dt_categoriesPartials = new DataTable();
            DataColumn dc = new DataColumn();
            dc = new DataColumn();
            // Column types are resolved by name, so each value later assigned into a breakdown row
            // must convert to Int64, Int32, Double or Boolean as declared here, or DataRow
            // assignment throws.
            dc.DataType = System.Type.GetType("System.Int64");
            dc.ColumnName = "StuRefNum";
            dt_categoriesPartials.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "CategoryID";
            dt_categoriesPartials.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "PartialWeightedAverage";
            dt_categoriesPartials.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "RoundedAverage";
            dt_categoriesPartials.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "BlankScores";
            dt_categoriesPartials.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "MissingScores";
            dt_categoriesPartials.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.ColumnName = "IsExtraCredit";
            dt_categoriesPartials.Columns.Add(dc);

            // clientNum selects per-client rules further down: the half-credit lookup for late and
            // missing marks, and the 0.5 score floor applied only for one client number.
            int clientNum = Lic_Specs.GetClientNumAsLong();

            // The building number is only used for the IsShowPercentagesClient lookup that may
            // blank the display text.
            Int16 buildingNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            // Read from session state; a missing "schoolSpecsYear" entry converts to 0, which is
            // below 2021 and so keeps the score floor rule active for the matching client. Outside
            // a web request HttpContext.Current is null and this line throws.
            Int16 qsel_curr_and_next_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // Format string applied to the 0–100 percent in types 1 and 2 when the result is not
            // scale based; scale-based results use "N2" instead.
            string round_digit_str = Lic_Specs.GetClientRoundDigitStr_OverallPercentage(clientNum);

            // Each case loops over every dt_main row independently; the only state carried between
            // students is the growing breakdown table and any DroppedAssignment flags written back
            // into dt_scores.
            switch (grade_calculation_type)
            {
                // 9 weeks calculation type (Average of Averages)
                case 1:
                    {
                        // Weighted category average: each category first gets a weighted mean of
                        // its counted scores, then the student's result is the
                        // category-weight-weighted mean of those category means.
                        for (int cs = 0; cs < dt_main.Rows.Count; cs++)
                        {
                            // Denominator for the final average: grows by a category's weight only
                            // when that category produced at least one counted non-extra-credit
                            // score, so empty or fully exempt categories do not pull the result
                            // down.
                            double studentTotalWeights = 0;
                            long stu_ref_num = Convert.ToInt64(dt_main.Rows[cs]["StuRefNum"]);
                            string check_date_filter = "";
                            // An empty check_date means no date limit. Otherwise the date text
                            // goes between # signs as a DataTable.Select date literal, and rows
                            // with no AssignmentDate are always kept, so undated scores count no
                            // matter the cutoff.
                            if (check_date != "")
                            {
                                check_date_filter = "StuRefNum = " + stu_ref_num.ToString() + " AND (AssignmentDate <= #" + check_date + "# OR AssignmentDate IS NULL)";
                            }
                            else
                            {
                                check_date_filter = "StuRefNum = " + stu_ref_num.ToString();
                            }

                            // Sorting by CategoryID puts each category's rows next to each other,
                            // so the catID != oldCatID test below reacts only to the first row of
                            // each category and skips the rest, which are re-queried as a group.
                            DataRow[] foundRows = dt_scores.Select(check_date_filter, "CategoryID");
                            string score_check = "";
                            // weightedPartialTotal holds the current row's possible points;
                            // weightedPartialPercentageTotal and weightedPartialPercentage
                            // accumulate weights and weighted scores for the category being
                            // processed.
                            double weightedPartialTotal = 0;
                            double weightedPartialPercentageTotal = 0;
                            double weightedPartialPercentage = 0;
                            int oldCatID = 0;
                            foreach (DataRow row in foundRows)
                            {
                                int catID = Convert.ToInt32(row["CategoryID"]);
                                int assignID = Convert.ToInt32(row["AssignmentID"]);
                                // Counters are recreated for every row, but only the ones in the
                                // category's first row survive into that category's breakdown row,
                                // since the whole category is counted inside this single pass.
                                int blankScores = 0;
                                int missingScores = 0;
                                // Rows after the first in a category fall through untouched
                                // because their category was already handled by the query on
                                // CategoryID below.
                                if (catID != oldCatID)
                                {
                                    // Weights are rounded to one decimal with midpoints away from
                                    // zero, for example 12.25 becomes 12.3 and 7.04 becomes 7.0.
                                    double assignWeight = Math.Round(Convert.ToDouble(row["AssignmentWeight"]), 1, MidpointRounding.AwayFromZero);
                                    double catWeight = Math.Round(Convert.ToDouble(row["CategoryWeight"]), 1, MidpointRounding.AwayFromZero);
                                    // Category settings are taken from this first row only, so
                                    // they govern every row in the category.
                                    int cat_calc_option = Convert.ToInt32(row["CalculateOption"]);
                                    int cat_low_scores_drop = Convert.ToInt32(row["LowScoresToDrop"]);
                                    int cat_recent_scores = Convert.ToInt32(row["RecentScores"]);
                                    // DecayingAverage is stored as a percent and turned into a
                                    // factor here, for example 25 becomes 0.25; 0 turns the
                                    // decaying option off by the > 0 checks later.
                                    double cat_decaying_avg = Convert.ToDouble(row["DecayingAverage"]) / 100;
                                    bool isExtraCredit = Convert.ToBoolean(row["IsExtraCredit"]);
                                    // A first row with AssignmentID 0 is scored as a single
                                    // category-level entry: its Score against its
                                    // AssignmentPoints, with no drop or decay options applied.
                                    if (assignID == 0)
                                    {
                                        score_check = Convert.ToString(row["Score"]);
                                        // fullScoreReal keeps the untouched text so the floor rule
                                        // can still tell a late-included or missing-included mark
                                        // apart after score_check has been rewritten to a number.
                                        string fullScoreReal = Convert.ToString(row["Score"]);
                                        double assignPoints = Convert.ToDouble(row["AssignmentPoints"]);
                                        // Blank cells count as blank and the four late and missing
                                        // marks count as missing, but only outside extra-credit
                                        // categories, so extra-credit gaps never show up in these
                                        // counts.
                                        if (score_check == "" || score_check == LateExemptScore || score_check == LateIncludedScore || score_check == MissingExemptScore || score_check == MissingIncludedScore)
                                        {
                                            if (!isExtraCredit)
                                            {
                                                if (score_check == "")
                                                {
                                                    blankScores++;
                                                }
                                                else
                                                {
                                                    missingScores++;
                                                }
                                            }
                                        }
                                        // Late-included and missing-included marks are scored as
                                        // zero points, or as half the possible points for clients
                                        // that the half-credit lookup enables; for example 15
                                        // possible points becomes "7.5".
                                        if (score_check == LateIncludedScore || score_check == MissingIncludedScore)
                                        {
                                            score_check = "0";
                                            if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                                            {
                                                double numPoints = 0.5 * assignPoints;
                                                score_check = numPoints.ToString("N1");
                                            }
                                        }
                                        // A blank extra-credit score becomes "0" so it goes down
                                        // the scored path; it adds nothing to the partial, and its
                                        // weight is kept out of the denominator further down.
                                        if (score_check == "" & isExtraCredit)
                                        {
                                            score_check = "0";
                                        }
                                        // For a single-score category the possible points come
                                        // from the assignment row while the category's weight
                                        // comes from CategoryWeight.
                                        weightedPartialTotal = assignPoints;
                                        weightedPartialPercentageTotal = catWeight;

                                        // Exempt, pending, incomplete, blank and the other
                                        // non-numeric marks produce a zero breakdown row and add
                                        // no weight, so they leave the student's average as it
                                        // was.
                                        if (score_check == ExemptScore || score_check == "" || score_check == LateExemptScore || score_check == MissingExemptScore || score_check == HandedIn_ExemptScore || score_check == PendingScore || score_check == IncompleteScore || IsAObveDexSpecialScore(score_check))
                                        {
                                            DataRow dr = dt_categoriesPartials.NewRow();
                                            dr["StuRefNum"] = stu_ref_num;
                                            dr["CategoryID"] = catID;
                                            dr["PartialWeightedAverage"] = 0;
                                            dr["RoundedAverage"] = 0;
                                            dr["BlankScores"] = blankScores;
                                            dr["MissingScores"] = missingScores;
                                            // These rows are flagged as not extra credit; their
                                            // partial is 0, so the later sum of non-extra-credit
                                            // partials is unaffected by them.
                                            dr["IsExtraCredit"] = false;
                                            dt_categoriesPartials.Rows.Add(dr);
                                        }
                                        else if (weightedPartialTotal == 0)
                                        {
                                            DataRow dr = dt_categoriesPartials.NewRow();
                                            dr["StuRefNum"] = stu_ref_num;
                                            dr["CategoryID"] = catID;
                                            dr["PartialWeightedAverage"] = 0;
                                            dr["RoundedAverage"] = 0;
                                            dr["BlankScores"] = blankScores;
                                            dr["MissingScores"] = missingScores;
                                            dr["IsExtraCredit"] = false;
                                            dt_categoriesPartials.Rows.Add(dr);
                                        }
                                        else if (weightedPartialPercentageTotal == 0)
                                        {
                                            DataRow dr = dt_categoriesPartials.NewRow();
                                            dr["StuRefNum"] = stu_ref_num;
                                            dr["CategoryID"] = catID;
                                            dr["PartialWeightedAverage"] = 0;
                                            dr["RoundedAverage"] = 0;
                                            dr["BlankScores"] = blankScores;
                                            dr["MissingScores"] = missingScores;
                                            dr["IsExtraCredit"] = false;
                                            dt_categoriesPartials.Rows.Add(dr);
                                        }
                                        else
                                        {
                                            if (!isExtraCredit)
                                            {
                                                // The denominator grows by the row's rounded
                                                // AssignmentWeight here, while the partial below is
                                                // computed from CategoryWeight.
                                                studentTotalWeights += assignWeight;
                                            }
                                            // Score as a fraction of possible points, for example
                                            // 18 of 20 gives 0.9; on a grade scale with
                                            // grade_scale_max 4 it becomes 3.6.
                                            double score = (Convert.ToDouble(score_check) / weightedPartialTotal);
                                            if (IsGradeScaleBased)
                                            {
                                                score *= grade_scale_max;
                                            }

                                            // For client number 1253 while the session year is
                                            // below 2021, a non-extra-credit score under 0.5 that
                                            // was not originally a late-included or
                                            // missing-included mark is raised to 0.5; here the
                                            // comparison is made after scale multiplication, for
                                            // example 6 of 20 gives 0.3 and becomes 0.5.
                                            if (clientNum == 1253 && qsel_curr_and_next_year < 2021 && score < 0.5 && !isExtraCredit
                                                && fullScoreReal != MissingIncludedScore && fullScoreReal != LateIncludedScore)
                                            {
                                                score = 0.5;
                                            }
                                            DataRow dr = dt_categoriesPartials.NewRow();
                                            dr["StuRefNum"] = stu_ref_num;
                                            dr["CategoryID"] = catID;
                                            // The partial is weight over 10000 times the score,
                                            // for example weight 40 and score 0.9 give 0.0036; the
                                            // final step multiplies back by 10000 and divides by
                                            // the summed weights.
                                            dr["PartialWeightedAverage"] = (weightedPartialPercentageTotal / 10000) * score; // % of total * % correct
                                            // The stored average is the scaled score on a grade
                                            // scale, otherwise the fraction as a percent, for
                                            // example 0.9 stored as 90; no rounding happens here
                                            // despite the column name.
                                            if (IsGradeScaleBased)
                                            {
                                                dr["RoundedAverage"] = score;
                                            }
                                            else
                                            {
                                                dr["RoundedAverage"] = score * 100;
                                            }
                                            dr["BlankScores"] = blankScores;
                                            dr["MissingScores"] = missingScores;
                                            dr["IsExtraCredit"] = isExtraCredit;
                                            
                                            dt_categoriesPartials.Rows.Add(dr);
                                        }

                                    }
                                    else
                                    {
                                        // Reset both accumulators before the per-assignment loop
                                        // so a previous category's totals never carry into this
                                        // one.
                                        weightedPartialPercentage = 0;
                                        weightedPartialPercentageTotal = 0;

                                        string check_date_filter2 = "";
                                        if (check_date != "")
                                        {
                                            // Same date rule as the student filter, narrowed to
                                            // this category so every one of its rows is gathered
                                            // regardless of where the first row appeared.
                                            check_date_filter2 = "StuRefNum = " + stu_ref_num.ToString() + " AND (AssignmentDate <= #" + check_date + "# OR AssignmentDate IS NULL) AND CategoryID = " + catID.ToString();
                                        }
                                        else
                                        {
                                            check_date_filter2 = "StuRefNum = " + stu_ref_num.ToString() + " AND CategoryID = " + catID.ToString();
                                        }

                                        // No sort is given, so the order of these rows drives both
                                        // the drop-lowest indexes and the sequence the decaying
                                        // average sees.
                                        DataRow[] foundCategoryRows = dt_scores.Select(check_date_filter2);
                                        int foundCategoryRowsCount = foundCategoryRows.Length;

                                        #region LOW CHECKED/DIDNT CHECK

                                        // LOW
                                        if (cat_calc_option == (int)GlobalMisc.CatCalculateOption.Low && cat_low_scores_drop > 0)
                                        {
                                            // Make sure LowScoresToDrop is not greater than # scores turned in!
                                            if (cat_low_scores_drop > foundCategoryRowsCount)
                                            {
                                                // The drop count is capped at the number of rows in
                                                // the category, for example 3 drops with 2 rows
                                                // becomes 2, so the loop never asks for more drops
                                                // than there are rows.
                                                cat_low_scores_drop = foundCategoryRowsCount;
                                            }
                                            // Holds a position in foundCategoryRows; -1 means no
                                            // droppable row has been found yet, and the guard
                                            // below skips marking in that case.
                                            int lowestAssignIndex = -1;
                                            // for each number of drop..
                                            for (int ld_i = 0; ld_i < cat_low_scores_drop; ld_i++)
                                            {
                                                //    Search the category looking for the lowest score, marking it after to hide.
                                                double curr_lowest_score = 0;
                                                // 1000 is a starting value above any fraction or
                                                // scaled score a row is expected to reach, so the
                                                // first eligible row always becomes the current
                                                // lowest.
                                                double curr_lowest_percent = 1000;
                                                int curr_assign_index = 0;
                                                foreach (DataRow catRow in foundCategoryRows)
                                                {
                                                    // Rows already marked as dropped are skipped, but
                                                    // the position counter still advances so it stays
                                                    // aligned with the array indexes.
                                                    if (Convert.ToBoolean(catRow["DroppedAssignment"]))
                                                    {
                                                        curr_assign_index++;
                                                        continue;
                                                    }
                                                    int low_catID = Convert.ToInt32(catRow["CategoryID"]);
                                                    int low_assignID = Convert.ToInt32(catRow["AssignmentID"]);
                                                    double low_assignPoints = Convert.ToDouble(catRow["AssignmentPoints"]);
                                                    string low_score_check = Convert.ToString(catRow["Score"]);
                                                    // Exempt, blank, pending, incomplete and the other
                                                    // skipped marks are never candidates for dropping,
                                                    // since they do not count toward the category
                                                    // anyway.
                                                    if (low_score_check == ExemptScore || low_score_check == ""
                                                        || low_score_check == HandedIn_ExemptScore
                                                        || low_score_check == PendingScore || low_score_check == IncompleteScore
                                                        || IsAObveDexSpecialScore(low_score_check))
                                                    {
                                                        curr_assign_index++;
                                                        continue;
                                                    }
                                                    else if (low_score_check == LateExemptScore || low_score_check == LateIncludedScore || low_score_check == MissingIncludedScore)
                                                    {
                                                        // Late-exempt, late-included and missing-included
                                                        // marks are priced at zero or at half credit during
                                                        // this search, which makes them strong candidates to
                                                        // be dropped first.
                                                        low_score_check = "0";
                                                        if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                                                        {
                                                            double numPoints = 0.5 * low_assignPoints;
                                                            low_score_check = numPoints.ToString("N1");
                                                        }
                                                    }
                                                    weightedPartialTotal = low_assignPoints;
                                                    if (weightedPartialTotal == 0)
                                                    {
                                                        // A zero-point row scores 0 here, so it is chosen as
                                                        // the lowest before any row with a positive score.
                                                        curr_lowest_score = 0;
                                                    }
                                                    else
                                                    {
                                                        curr_lowest_score = (Convert.ToDouble(low_score_check) / weightedPartialTotal);
                                                        if (IsGradeScaleBased)
                                                        {
                                                            curr_lowest_score *= grade_scale_max;
                                                        }
                                                    }
                                                    // A strict less-than keeps the earliest row on ties.
                                                    // Example: 8/10, 5/10, 9/10 with one drop marks
                                                    // index 1; a second drop would then mark index 0,
                                                    // the 8/10.
                                                    if (curr_lowest_score < curr_lowest_percent)
                                                    {
                                                        curr_lowest_percent = curr_lowest_score;
                                                        lowestAssignIndex = curr_assign_index;
                                                    }
                                                    curr_assign_index++;
                                                }
                                                if (lowestAssignIndex >= 0)
                                                {
                                                    // Rows from Select belong to dt_scores itself, so
                                                    // this flag is written into the caller's table and
                                                    // stays set for the rest of this call and for any
                                                    // later call that reuses the same table.
                                                    foundCategoryRows[lowestAssignIndex]["DroppedAssignment"] = true;
                                                }
                                            }
                                        }

                                        // Most-recent option: only the newest RecentScores rows
                                        // count, and every other row in the category is marked
                                        // dropped.
                                        if (cat_calc_option == (int)GlobalMisc.CatCalculateOption.Recent && cat_recent_scores > 0)
                                        {
                                            foreach (DataRow catRow in foundCategoryRows)
                                            {
                                                if (catRow["AssignmentDate"].ToString() == "")
                                                {
                                                    // Rows with no AssignmentDate are always dropped
                                                    // under this option, since they cannot be placed in
                                                    // date order.
                                                    catRow["DroppedAssignment"] = true;
                                                }
                                            }
                                            // Re-query sorted newest first, with a higher
                                            // AssignmentID winning when two rows share a date;
                                            // this array lists the same rows as foundCategoryRows
                                            // in a different order.
                                            DataRow[] foundCategoryRowsInDateOrder = dt_scores.Select(check_date_filter2, "AssignmentDate DESC, AssignmentID DESC");
                                            int totalFoundCategoryRows = foundCategoryRowsInDateOrder.Length;
                                            // Make sure recentScoresTotalCounting is not greater than # scores turned in!
                                            if (cat_recent_scores > totalFoundCategoryRows)
                                            {
                                                // Capped at the number of rows so asking for more
                                                // recent scores than exist keeps everything.
                                                cat_recent_scores = totalFoundCategoryRows;
                                            }

                                            // Counter starts at 1, so the first RecentScores rows
                                            // pass and every later one is marked; for example 5
                                            // rows with RecentScores 3 drops the 4th and 5th
                                            // newest.
                                            int foundCategoryRowCount2 = 1;
                                            foreach (DataRow catRow2 in foundCategoryRowsInDateOrder)
                                            {
                                                if (foundCategoryRowCount2 > cat_recent_scores)
                                                {
                                                    int catID2 = Convert.ToInt32(catRow2["CategoryID"]);
                                                    int assignID2 = Convert.ToInt32(catRow2["AssignmentID"]);
                                                    // Dropping is applied to the matching row in
                                                    // foundCategoryRows by CategoryID and AssignmentID,
                                                    // because that array is the one the scoring loop
                                                    // below reads.
                                                    foreach (DataRow foundCategoryRow in foundCategoryRows)
                                                    {
                                                        if (catID2 == Convert.ToInt32(foundCategoryRow["CategoryID"])
                                                            && assignID2 == Convert.ToInt32(foundCategoryRow["AssignmentID"]))
                                                        {
                                                            foundCategoryRow["DroppedAssignment"] = true;
                                                        }
                                                    }
                                                }
                                                foundCategoryRowCount2++;
                                            }
                                        }

                                        // Start to display the scores/totals
                                        int foundCategoryRowCount = 0;
                                        // Running decaying average of raw points, built in the
                                        // order the rows were returned; foundCategoryRowCount says
                                        // whether a value has been seeded yet.
                                        double decayingInputScore = 0.0;
                                        foreach (DataRow catRow in foundCategoryRows)
                                        {
                                            // Rows dropped by the low or recent options never
                                            // reach the counters or the averages.
                                            if (Convert.ToBoolean(catRow["DroppedAssignment"]))
                                            {
                                                continue;
                                            }

                                            int catID2 = Convert.ToInt32(catRow["CategoryID"]);
                                            int assignID2 = Convert.ToInt32(catRow["AssignmentID"]);
                                            
                                            score_check = Convert.ToString(catRow["Score"]);
                                            string fullScoreReal = Convert.ToString(catRow["Score"]);
                                            double assignPoints = Convert.ToDouble(catRow["AssignmentPoints"]);
                                            // Item weight is used as stored, without the
                                            // one-decimal rounding applied to the category's
                                            // weights.
                                            double itemWeight = Convert.ToDouble(catRow["AssignmentWeight"]);
                                            if (score_check == "" || score_check == LateExemptScore || score_check == LateIncludedScore || score_check == MissingExemptScore || score_check == MissingIncludedScore)
                                            {
                                                // isExtraCredit is the category's flag read from its
                                                // first row, so blank and missing counting is
                                                // skipped for every row of an extra-credit category.
                                                if (!isExtraCredit)
                                                {
                                                    if (score_check == "")
                                                    {
                                                        blankScores++;
                                                    }
                                                    else
                                                    {
                                                        missingScores++;
                                                    }
                                                }
                                            }
                                            if (score_check == LateIncludedScore || score_check == MissingIncludedScore)
                                            {
                                                score_check = "0";
                                                if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                                                {
                                                    double numPoints = 0.5 * assignPoints;
                                                    score_check = numPoints.ToString("N1");
                                                }
                                            }
                                            if (score_check == "" & isExtraCredit)
                                            {
                                                score_check = "0";
                                            }
                                            // Only numeric scores pass this test; every skipped
                                            // mark listed here leaves both the weight total and
                                            // the weighted sum unchanged.
                                            if (score_check != ExemptScore && score_check != ""
                                                && score_check != LateExemptScore && score_check != MissingExemptScore
                                                && score_check != HandedIn_ExemptScore
                                                && score_check != PendingScore && score_check != IncompleteScore
                                                && !IsAObveDexSpecialScore(score_check))
                                            {
                                                weightedPartialTotal = assignPoints;
                                                // Rows with zero possible points are skipped
                                                // entirely, adding neither weight nor score.
                                                if (weightedPartialTotal != 0)
                                                {
                                                    weightedPartialPercentageTotal += itemWeight;
                                                    double input_score = Convert.ToDouble(score_check);

                                                    // Decaying average work
                                                    if (cat_calc_option == (int)GlobalMisc.CatCalculateOption.DecayingAverage && cat_decaying_avg > 0)
                                                    {
                                                        // Each new score takes the decay share and the
                                                        // previous value keeps the rest. Example with factor
                                                        // 0.6: 80 then 90 gives 80*0.4 + 90*0.6 = 86. Raw
                                                        // points are blended, not fractions.
                                                        double inv_decay_factor = 1.0 - cat_decaying_avg;
                                                        if (foundCategoryRowCount == 0)
                                                        {
                                                            decayingInputScore = input_score;
                                                        }
                                                        else
                                                        {
                                                            decayingInputScore = decayingInputScore * inv_decay_factor + input_score * cat_decaying_avg;
                                                        }
                                                    }


                                                    // In this path the 0.5 floor is checked on the
                                                    // unscaled fraction and the scale multiplication
                                                    // follows it.
                                                    double score = (input_score / weightedPartialTotal);
                                                    if (clientNum == 1253 && qsel_curr_and_next_year < 2021 && score < 0.5 && !isExtraCredit
                                                        && fullScoreReal != MissingIncludedScore && fullScoreReal != LateIncludedScore)
                                                    {
                                                        score = 0.5;
                                                    }
                                                    if (IsGradeScaleBased)
                                                    {
                                                        score *= grade_scale_max;
                                                    }
                                                    // Adds weight over 10000 times the score, paired
                                                    // with the weight added to the total above; the
                                                    // ratio of the two is the category's weighted mean.
                                                    weightedPartialPercentage += (itemWeight / 10000) * score; // % of total * % correct
                                                    foundCategoryRowCount++;
                                                }
                                            }
                                        }
                                        // No counted score in the category: a zero row is written
                                        // and the category's weight stays out of the student's
                                        // denominator.
                                        if (weightedPartialPercentageTotal == 0)
                                        {
                                            DataRow dr = dt_categoriesPartials.NewRow();
                                            dr["StuRefNum"] = stu_ref_num;
                                            dr["CategoryID"] = catID;
                                            dr["PartialWeightedAverage"] = 0;
                                            dr["RoundedAverage"] = 0;
                                            dr["BlankScores"] = blankScores;
                                            dr["MissingScores"] = missingScores;
                                            dr["IsExtraCredit"] = false;
                                            dt_categoriesPartials.Rows.Add(dr);
                                        }
                                        else
                                        {
                                            // Weighted mean of the category's scores. Example:
                                            // weights 1 and 3 with scores 0.8 and 0.6 give
                                            // (0.8+1.8)/4 = 0.65.
                                            double catTotalNew = weightedPartialPercentage * 10000 / weightedPartialPercentageTotal;
                                            if (!isExtraCredit)
                                            {
                                                // Extra-credit categories still write their partial,
                                                // but their weight is kept out of the denominator,
                                                // so they can only add to the result.
                                                studentTotalWeights += catWeight;
                                            }
                                            DataRow dr = dt_categoriesPartials.NewRow();
                                            dr["StuRefNum"] = stu_ref_num;
                                            dr["CategoryID"] = catID;
                                            // Category weight over 10000 times its mean, for
                                            // example weight 40 and mean 0.65 give 0.0026.
                                            dr["PartialWeightedAverage"] = (catWeight / 10000) * catTotalNew; // Cat % of total * Cat total
                                            if (IsGradeScaleBased)
                                            {
                                                // On a grade scale the decaying option shows the
                                                // decayed raw points rather than the weighted mean;
                                                // outside a grade scale the shown value is the
                                                // weighted mean as a percent either way.
                                                if (cat_calc_option == (int)GlobalMisc.CatCalculateOption.DecayingAverage && cat_decaying_avg > 0)
                                                {
                                                    dr["RoundedAverage"] = decayingInputScore;
                                                }
                                                else
                                                {
                                                    dr["RoundedAverage"] = catTotalNew;
                                                }
                                            }
                                            else
                                            {
                                                if (cat_calc_option == (int)GlobalMisc.CatCalculateOption.DecayingAverage && cat_decaying_avg > 0)
                                                {
                                                    dr["RoundedAverage"] = catTotalNew * 100;
                                                }
                                                else
                                                {
                                                    dr["RoundedAverage"] = catTotalNew * 100;
                                                }
                                            }
                                            dr["BlankScores"] = blankScores;
                                            dr["MissingScores"] = missingScores;
                                            dr["IsExtraCredit"] = isExtraCredit;
                                            dt_categoriesPartials.Rows.Add(dr);
                                        }
                                        #endregion
                                    }
                                    // Updated only when a new category starts, so later rows with
                                    // the same CategoryID keep failing the test above.
                                    oldCatID = catID;
                                }
                            } // All the categories/items have been through.
                            // Start to calculate Student's percentages

                            double global_Add_Them_Up = 0;
                            double global_Add_Them_Up_For_Display = 0;
                            bool global_Can_Add_Them_Up = false;
                            // Sums this student's non-extra-credit partials; the StuRefNum check
                            // is needed because the breakdown table also holds rows for every
                            // student already processed.
                            for (int i = 0; i < dt_categoriesPartials.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dt_categoriesPartials.Rows[i]["IsExtraCredit"]) == false)
                                {
                                    if (Convert.ToInt64(dt_categoriesPartials.Rows[i]["StuRefNum"]) == stu_ref_num)
                                    {
                                        global_Add_Them_Up += Convert.ToDouble(dt_categoriesPartials.Rows[i]["PartialWeightedAverage"]);
                                    }
                                }
                            }

                            // With no counted weight the student gets 0, and
                            // global_Can_Add_Them_Up stays false so the grade below is set to 0.
                            if (studentTotalWeights == 0)
                            {
                                global_Add_Them_Up_For_Display = 0;
                            }
                            else
                            {
                                // Example: categories of weight 40 at 0.65 and 60 at 0.9 sum to
                                // 0.008, times 10000 over 100 gives 0.80.
                                global_Add_Them_Up_For_Display = global_Add_Them_Up * 10000 / studentTotalWeights;
                                global_Can_Add_Them_Up = true;

                                for (int i = 0; i < dt_categoriesPartials.Rows.Count; i++)
                                {
                                    if (Convert.ToBoolean(dt_categoriesPartials.Rows[i]["IsExtraCredit"]) == true)
                                    {
                                        if (Convert.ToInt64(dt_categoriesPartials.Rows[i]["StuRefNum"]) == stu_ref_num)
                                        {
                                            // Extra-credit partials are scaled against the same
                                            // denominator and added on top. Example: weight 5 at
                                            // 1.0 adds 5/100 = 0.05, so 0.80 becomes 0.85.
                                            global_Add_Them_Up_For_Display += Convert.ToDouble(dt_categoriesPartials.Rows[i]["PartialWeightedAverage"]) * 10000 / studentTotalWeights;
                                        }
                                    }
                                }
                            }

                            // Percentage keeps the unrounded value: a fraction, or a scaled value
                            // on a grade scale.
                            dt_main.Rows[cs]["Percentage"] = global_Add_Them_Up_For_Display;
                            double new_percentage = global_Add_Them_Up_For_Display;

                            // NEW 10/28/2015 >> due to problems with # rounding (60.3449)
                            if (IsGradeScaleBased)
                            {
                                // Scale-based results are rounded to two places and shown with
                                // "N2", for example 3.456 shows as 3.46.
                                new_percentage = Math.Round(new_percentage, 2, MidpointRounding.AwayFromZero);
                                dt_main.Rows[cs]["PercentageDisplay"] = new_percentage.ToString("N2");
                            }
                            else
                            {
                                // Fraction to percent, rounded to two places: 0.912345 becomes
                                // 91.2345 and then 91.23, which is then formatted with the
                                // client's digit format and a percent sign.
                                new_percentage *= 100;
                                new_percentage = Math.Round(new_percentage, 2, MidpointRounding.AwayFromZero);
                                dt_main.Rows[cs]["PercentageDisplay"] = new_percentage.ToString(round_digit_str) + "%";
                            }

                            // Hiding percentages only clears the display text; Percentage and
                            // Grade are still written.
                            if (!Lic_Specs.IsShowPercentagesClient(courseNum, buildingNum))
                            {
                                dt_main.Rows[cs]["PercentageDisplay"] = "";
                            }

                            // A locked row keeps whatever Grade it already has; only the
                            // percentage columns are refreshed.
                            bool isGradeLocked = Convert.ToBoolean(dt_main.Rows[cs]["Locked"]);
                            int gradeFound = 0;
                            if (!isGradeLocked)
                            {
                                // No cutoff rows, or no counted weight, gives grade 0.
                                if (dt_grade_cutoffs.Rows.Count == 0 || global_Can_Add_Them_Up == false)
                                {
                                    dt_main.Rows[cs]["Grade"] = 0;
                                }
                                else
                                {
                                    if (IsGradeScaleBased)
                                    {
                                        gradeFound = FindTheGradeUsingScale(new_percentage, dt_grade_cutoffs, is_round_to_determine_grades_pref);
                                    }
                                    else
                                    {
                                        // The grade lookup gets the rounded percent turned back
                                        // into a fraction, for example 91.23 becomes 0.9123; the
                                        // scale lookup above gets the rounded scaled value
                                        // directly.
                                        gradeFound = FindTheGrade(new_percentage / 100, dt_grade_cutoffs, is_round_to_determine_grades_pref);
                                    }
                                    dt_main.Rows[cs]["Grade"] = gradeFound;
                                }
                            }
                        } // all students calculated
                    }
                    break;
                // Total Points calculation type
                case 2:
                    {
                        // Total points: a student's result is all earned points divided by all
                        // possible points from non-extra-credit work, with extra-credit points
                        // added to the earned side only.
                        for (int i = 0; i < dt_main.Rows.Count; i++)
                        {
                            // score_added collects earned points, extra credit included;
                            // total_scores_added collects possible points from non-extra-credit
                            // work only.
                            double score_added = 0;
                            double total_scores_added = 0;
                            long stu_ref_num = Convert.ToInt64(dt_main.Rows[i]["StuRefNum"]);

                            string check_date_filter = "";
                            if (check_date != "")
                            {
                                check_date_filter = "StuRefNum = " + stu_ref_num.ToString() + " AND (AssignmentDate <= #" + check_date + "# OR AssignmentDate IS NULL)";
                            }
                            else
                            {
                                check_date_filter = "StuRefNum = " + stu_ref_num.ToString();
                            }

                            // Same grouping as in type 1: sorted by CategoryID so each category is
                            // handled once, on its first row.
                            DataRow[] foundRows = dt_scores.Select(check_date_filter, "CategoryID");
                            string score_check = "";
                            double weightedPartialTotal = 0;
                            int oldCatID = 0;
                            int studentRowsCount = 0;
                            foreach (DataRow row in foundRows)
                            {
                                int catID = Convert.ToInt32(row["CategoryID"]);
                                int assignID = Convert.ToInt32(row["AssignmentID"]);
                                int blankScores = 0;
                                int missingScores = 0;
                                if (catID != oldCatID)
                                {
                                    // Category settings come from the first row only; weights are
                                    // not read because this type works in raw points.
                                    int cat_calc_option = Convert.ToInt32(row["CalculateOption"]);
                                    int cat_low_scores_drop = Convert.ToInt32(row["LowScoresToDrop"]);
                                    int cat_recent_scores = Convert.ToInt32(row["RecentScores"]);
                                    double cat_decaying_avg = Convert.ToDouble(row["DecayingAverage"]) / 100;
                                    bool isExtraCredit = Convert.ToBoolean(row["IsExtraCredit"]);

                                    // A first row with AssignmentID 0 is treated as one score for
                                    // the whole category, with no drop or decay options.
                                    if (assignID == 0)
                                    {
                                        score_check = Convert.ToString(row["Score"]);
                                        string fullScoreReal = Convert.ToString(row["Score"]);
                                        double cat_points = Convert.ToDouble(row["AssignmentPoints"]);

                                        // Blank and missing counting is skipped for extra-credit
                                        // categories, as in type 1.
                                        if (score_check == "" || score_check == LateExemptScore || score_check == LateIncludedScore || score_check == MissingExemptScore || score_check == MissingIncludedScore)
                                        {
                                            if (!isExtraCredit)
                                            {
                                                if (score_check == "")
                                                {
                                                    blankScores++;
                                                }
                                                else
                                                {
                                                    missingScores++;
                                                }
                                            }
                                        }
                                        // Late-included and missing-included marks become zero
                                        // points, or half the possible points for clients enabled
                                        // by the half-credit lookup.
                                        if (score_check == LateIncludedScore || score_check == MissingIncludedScore)
                                        {
                                            score_check = "0";
                                            if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                                            {
                                                double numPoints = 0.5 * cat_points;
                                                score_check = numPoints.ToString("N1");
                                            }
                                        }
                                        if (score_check == "" & isExtraCredit)
                                        {
                                            score_check = "0";
                                        }
                                        // Possible points for this single entry; zero is handled
                                        // separately below to avoid dividing by it.
                                        weightedPartialTotal = cat_points;

                                        // Non-numeric and exempt marks add neither earned nor
                                        // possible points; only a zero row is recorded.
                                        if (score_check == ExemptScore || score_check == "" || score_check == LateExemptScore || score_check == MissingExemptScore || score_check == HandedIn_ExemptScore || score_check == PendingScore || score_check == IncompleteScore || IsAObveDexSpecialScore(score_check))
                                        {
                                            DataRow dr = dt_categoriesPartials.NewRow();
                                            dr["StuRefNum"] = stu_ref_num;
                                            dr["CategoryID"] = catID;
                                            dr["PartialWeightedAverage"] = 0;
                                            dr["RoundedAverage"] = 0;
                                            dr["BlankScores"] = blankScores;
                                            dr["MissingScores"] = missingScores;
                                            dr["IsExtraCredit"] = false;
                                            dt_categoriesPartials.Rows.Add(dr);
                                        }
                                        else if (weightedPartialTotal == 0)
                                        {
                                            // if extra credit category and student is get XX extra which in
                                            // this case got 15 extra out of a 0.
                                            if (isExtraCredit)
                                            {
                                                // Extra-credit points earned against zero possible
                                                // points are added to the earned total with nothing
                                                // added to the possible total, so they raise the
                                                // percentage directly.
                                                score_added += Convert.ToDouble(score_check);
                                            }
                                            DataRow dr = dt_categoriesPartials.NewRow();
                                            dr["StuRefNum"] = stu_ref_num;
                                            dr["CategoryID"] = catID;
                                            dr["PartialWeightedAverage"] = 0;
                                            dr["RoundedAverage"] = 0;
                                            dr["BlankScores"] = blankScores;
                                            dr["MissingScores"] = missingScores;
                                            // Unlike type 1, the zero-point row keeps the
                                            // category's real extra-credit flag.
                                            dr["IsExtraCredit"] = isExtraCredit;
                                            dt_categoriesPartials.Rows.Add(dr);
                                        }
                                        else
                                        {
                                            double input_score = Convert.ToDouble(score_check);
                                            // Fraction of possible points, multiplied up when
                                            // scale based; earned and possible points are summed
                                            // separately below, not this fraction.
                                            double score = input_score / weightedPartialTotal;
                                            if (IsGradeScaleBased)
                                            {
                                                score *= grade_scale_max;
                                            }

                                            // For client number 1253 below session year 2021, a
                                            // low non-extra-credit score is raised to 0.5 and the
                                            // earned points rebuilt from it; here the test runs
                                            // after scale multiplication. Example unscaled: 6 of
                                            // 20 is 0.3, so earned points become 10.
                                            if (clientNum == 1253 && qsel_curr_and_next_year < 2021 && score < 0.5 && !isExtraCredit
                                                && fullScoreReal != MissingIncludedScore && fullScoreReal != LateIncludedScore)
                                            {
                                                score = 0.5;
                                                input_score = weightedPartialTotal * score;
                                            }

                                            score_added += input_score;

                                            if (!isExtraCredit)
                                            {
                                                // Extra-credit entries add their earned points above
                                                // but never their possible points.
                                                total_scores_added += weightedPartialTotal;
                                            }
                                            DataRow dr = dt_categoriesPartials.NewRow();
                                            dr["StuRefNum"] = stu_ref_num;
                                            dr["CategoryID"] = catID;
                                            // PartialWeightedAverage stays 0 throughout this type
                                            // because the final figure comes from point totals,
                                            // not category partials.
                                            dr["PartialWeightedAverage"] = 0;
                                            if (IsGradeScaleBased)
                                            {
                                                dr["RoundedAverage"] = score;
                                            }
                                            else
                                            {
                                                dr["RoundedAverage"] = score * 100;
                                            }
                                            dr["BlankScores"] = blankScores;
                                            dr["MissingScores"] = missingScores;
                                            dr["IsExtraCredit"] = isExtraCredit;
                                            dt_categoriesPartials.Rows.Add(dr);
                                        }
                                        studentRowsCount++;

                                    }
                                    else
                                    {
                                        // Earned points of this category's counted rows, later
                                        // added to the student's earned total in one step.
                                        double cat_score_added = 0;

                                        string check_date_filter2 = "";
                                        if (check_date != "")
                                        {
                                            check_date_filter2 = "StuRefNum = " + stu_ref_num.ToString() + " AND (AssignmentDate <= #" + check_date + "# OR AssignmentDate IS NULL) AND CategoryID = " + catID.ToString();
                                        }
                                        else
                                        {
                                            check_date_filter2 = "StuRefNum = " + stu_ref_num.ToString() + " AND CategoryID = " + catID.ToString();
                                        }

                                        // Same per-category query, unsorted, that type 1 uses; its
                                        // order drives the drop indexes and the decaying average.
                                        DataRow[] foundCategoryRows = dt_scores.Select(check_date_filter2);
                                        int foundCategoryRowsCount = foundCategoryRows.Length;

                                        #region LOW CHECKED/DIDNT CHECK

                                        // LOW
                                        if (cat_calc_option == (int)GlobalMisc.CatCalculateOption.Low && cat_low_scores_drop > 0)
                                        {
                                            // Make sure LowScoresToDrop is not greater than # scores turned in!
                                            if (cat_low_scores_drop > foundCategoryRowsCount)
                                            {
                                                // Drop count capped at the rows available, as in
                                                // type 1.
                                                cat_low_scores_drop = foundCategoryRowsCount;
                                            }
                                            int lowestAssignIndex = -1;
                                            // for each number of drop..
                                            for (int ld_i = 0; ld_i < cat_low_scores_drop; ld_i++)
                                            {
                                                //    Search the category looking for the lowest score, marking it after to hide.
                                                double curr_lowest_score = 0;
                                                // The drop-lowest search below matches type 1:
                                                // lowest fraction first, ties to the earliest row,
                                                // skipped marks never dropped, late and included
                                                // marks priced at zero or half credit.
                                                double curr_lowest_percent = 1000;
                                                int curr_assign_index = 0;
                                                foreach (DataRow catRow in foundCategoryRows)
                                                {
                                                    if (Convert.ToBoolean(catRow["DroppedAssignment"]))
                                                    {
                                                        curr_assign_index++;
                                                        continue;
                                                    }
                                                    int low_catID = Convert.ToInt32(catRow["CategoryID"]);
                                                    int low_assignID = Convert.ToInt32(catRow["AssignmentID"]);
                                                    double low_assignPoints = Convert.ToDouble(catRow["AssignmentPoints"]);
                                                    string low_score_check = Convert.ToString(catRow["Score"]);
                                                    if (low_score_check == ExemptScore || low_score_check == ""
                                                        || low_score_check == HandedIn_ExemptScore
                                                        || low_score_check == PendingScore || low_score_check == IncompleteScore
                                                        || IsAObveDexSpecialScore(low_score_check))
                                                    {
                                                        curr_assign_index++;
                                                        continue;
                                                    }
                                                    else if (low_score_check == LateExemptScore || low_score_check == LateIncludedScore || low_score_check == MissingIncludedScore)
                                                    {
                                                        low_score_check = "0";
                                                        if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                                                        {
                                                            double numPoints = 0.5 * low_assignPoints;
                                                            low_score_check = numPoints.ToString("N1");
                                                        }
                                                    }
                                                    weightedPartialTotal = low_assignPoints;
                                                    if (weightedPartialTotal == 0)
                                                    {
                                                        curr_lowest_score = 0;
                                                    }
                                                    else
                                                    {
                                                        curr_lowest_score = (Convert.ToDouble(low_score_check) / weightedPartialTotal);
                                                        if (IsGradeScaleBased)
                                                        {
                                                            curr_lowest_score *= grade_scale_max;
                                                        }
                                                    }
                                                    if (curr_lowest_score < curr_lowest_percent)
                                                    {
                                                        curr_lowest_percent = curr_lowest_score;
                                                        lowestAssignIndex = curr_assign_index;
                                                    }
                                                    curr_assign_index++;
                                                }
                                                
                                                if (lowestAssignIndex >= 0)
                                                {
                                                    // The flag lands in dt_scores itself, so this
                                                    // student's dropped rows stay marked after the
                                                    // method returns.
                                                    foundCategoryRows[lowestAssignIndex]["DroppedAssignment"] = true;
                                                }
                                            }
                                        }

                                        // Most-recent option, as in type 1: undated rows are
                                        // dropped, then every row past the newest RecentScores is
                                        // marked.
                                        if (cat_calc_option == (int)GlobalMisc.CatCalculateOption.Recent && cat_recent_scores > 0)
                                        {
                                            foreach (DataRow catRow in foundCategoryRows)
                                            {
                                                if (catRow["AssignmentDate"].ToString() == "")
                                                {
                                                    catRow["DroppedAssignment"] = true;
                                                }
                                            }
                                            DataRow[] foundCategoryRowsInDateOrder = dt_scores.Select(check_date_filter2, "AssignmentDate DESC, AssignmentID DESC");
                                            int totalFoundCategoryRows = foundCategoryRowsInDateOrder.Length;
                                            // Make sure recentScoresTotalCounting is not greater than # scores turned in!
                                            if (cat_recent_scores > totalFoundCategoryRows)
                                            {
                                                cat_recent_scores = totalFoundCategoryRows;
                                            }

                                            // Counter starts at 1; for example RecentScores 2 with
                                            // 4 rows drops the 3rd and 4th newest.
                                            int foundCategoryRowCount2 = 1;
                                            foreach (DataRow catRow2 in foundCategoryRowsInDateOrder)
                                            {
                                                if (foundCategoryRowCount2 > cat_recent_scores)
                                                {
                                                    int catID2 = Convert.ToInt32(catRow2["CategoryID"]);
                                                    int assignID2 = Convert.ToInt32(catRow2["AssignmentID"]);
                                                    foreach (DataRow foundCategoryRow in foundCategoryRows)
                                                    {
                                                        if (catID2 == Convert.ToInt32(foundCategoryRow["CategoryID"])
                                                            && assignID2 == Convert.ToInt32(foundCategoryRow["AssignmentID"]))
                                                        {
                                                            foundCategoryRow["DroppedAssignment"] = true;
                                                        }
                                                    }
                                                }
                                                foundCategoryRowCount2++;
                                            }
                                        }

                                        //    CATEGORY PERCENTAGE CALCULATION
                                        int foundCategoryRowCount = 0;
                                        // Possible points of counted rows with non-zero points;
                                        // zero-point extra-credit rows add earned points without
                                        // touching this.
                                        double weightedPartialTotalPoints = 0;
                                        double decayingInputScore = 0;
                                        foreach (DataRow catRow in foundCategoryRows)
                                        {
                                            // Dropped rows add neither earned nor possible points.
                                            if (Convert.ToBoolean(catRow["DroppedAssignment"]))
                                            {
                                                continue;
                                            }

                                            int catID2 = Convert.ToInt32(catRow["CategoryID"]);
                                            int assignID2 = Convert.ToInt32(catRow["AssignmentID"]);
                                            score_check = Convert.ToString(catRow["Score"]);
                                            string fullScoreReal = Convert.ToString(catRow["Score"]);
                                            double assignPoints = Convert.ToDouble(catRow["AssignmentPoints"]);
                                            if (score_check == "" || score_check == LateExemptScore || score_check == LateIncludedScore || score_check == MissingExemptScore || score_check == MissingIncludedScore)
                                            {
                                                // isExtraCredit is the category flag from the first
                                                // row, so extra-credit categories never add to these
                                                // counts.
                                                if (!isExtraCredit)
                                                {
                                                    if (score_check == "")
                                                    {
                                                        blankScores++;
                                                    }
                                                    else
                                                    {
                                                        missingScores++;
                                                    }
                                                }
                                            }
                                            if (score_check == LateIncludedScore || score_check == MissingIncludedScore)
                                            {
                                                score_check = "0";
                                                if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                                                {
                                                    double numPoints = 0.5 * assignPoints;
                                                    score_check = numPoints.ToString("N1");
                                                }
                                            }
                                            // A blank extra-credit score becomes "0" and is
                                            // counted as zero points earned.
                                            if (score_check == "" & isExtraCredit)
                                            {
                                                score_check = "0";
                                            }
                                            if (score_check != ExemptScore && score_check != ""
                                                && score_check != LateExemptScore && score_check != MissingExemptScore
                                                && score_check != HandedIn_ExemptScore
                                                && score_check != PendingScore && score_check != IncompleteScore
                                                && !IsAObveDexSpecialScore(score_check))
                                            {
                                                double input_score = Convert.ToDouble(score_check);
                                                weightedPartialTotal = assignPoints;

                                                // Decaying average work
                                                if (cat_calc_option == (int)GlobalMisc.CatCalculateOption.DecayingAverage && cat_decaying_avg > 0)
                                                {
                                                    // Decaying average of raw points, in row order: the
                                                    // first counted score seeds it, each later one
                                                    // blends by the decay factor. Here it also sees
                                                    // zero-point rows, since it runs before the points
                                                    // check.
                                                    double inv_decay_factor = 1.0 - cat_decaying_avg;
                                                    if (foundCategoryRowCount == 0)
                                                    {
                                                        decayingInputScore = input_score;
                                                    }
                                                    else
                                                    {
                                                        decayingInputScore = decayingInputScore * inv_decay_factor + input_score * cat_decaying_avg;
                                                    }
                                                }

                                                // Zero-point extra-credit rows add earned points
                                                // only; zero-point rows outside extra credit are
                                                // ignored.
                                                if (assignPoints == 0 && isExtraCredit)
                                                {
                                                    cat_score_added += input_score;
                                                }
                                                else if (assignPoints != 0)
                                                {
                                                    foundCategoryRowCount++;
                                                    weightedPartialTotalPoints += assignPoints;

                                                    // Fraction used only for the floor test; the points
                                                    // that are summed are input_score and assignPoints.
                                                    double score = input_score / assignPoints;
                                                    if (IsGradeScaleBased)
                                                    {
                                                        score *= grade_scale_max;
                                                    }

                                                    // For client number 1253 below session year 2021, a
                                                    // low non-extra-credit score is raised to half
                                                    // credit in points, for example 3 of 10 becomes 5
                                                    // points.
                                                    if (clientNum == 1253 && qsel_curr_and_next_year < 2021 && score < 0.5 && !isExtraCredit
                                                        && fullScoreReal != MissingIncludedScore && fullScoreReal != LateIncludedScore)
                                                    {
                                                        score = 0.5;
                                                        input_score = score * assignPoints;
                                                    }

                                                    cat_score_added += input_score;
                                                }
                                            }
                                        }
                                        studentRowsCount += foundCategoryRowCount;

                                        // A category with no possible points writes a row and adds
                                        // its earned points only when it is extra credit;
                                        // otherwise no breakdown row is written for it at all.
                                        if (weightedPartialTotalPoints == 0)
                                        {
                                            if (isExtraCredit)
                                            {
                                                score_added += cat_score_added;
                                                DataRow dr = dt_categoriesPartials.NewRow();
                                                dr["StuRefNum"] = stu_ref_num;
                                                dr["CategoryID"] = catID;
                                                dr["PartialWeightedAverage"] = 0;
                                                dr["RoundedAverage"] = 0;
                                                dr["BlankScores"] = blankScores;
                                                dr["MissingScores"] = missingScores;
                                                dr["IsExtraCredit"] = isExtraCredit;
                                                dt_categoriesPartials.Rows.Add(dr);
                                            }
                                        }
                                        else
                                        {
                                            score_added += cat_score_added;

                                            if (!isExtraCredit)
                                            {
                                                // Possible points join the student total only
                                                // outside extra credit, so an extra-credit category
                                                // with points still raises the earned side alone.
                                                total_scores_added += weightedPartialTotalPoints;
                                            }
                                            // Cat % = Add points/ total points added
                                            double catTotal = cat_score_added / weightedPartialTotalPoints;
                                            // Category percent is its own earned over possible
                                            // points, for example 27 of 30 shows as 90.
                                            DataRow dr = dt_categoriesPartials.NewRow();
                                            dr["StuRefNum"] = stu_ref_num;
                                            dr["CategoryID"] = catID;
                                            dr["PartialWeightedAverage"] = 0;
                                            if (IsGradeScaleBased)
                                            {
                                                // On a grade scale the shown value is the decayed
                                                // raw points with the decaying option, or the earned
                                                // points divided by the number of counted rows
                                                // without it; outside a grade scale it is the
                                                // category percent.
                                                if (cat_calc_option == (int)GlobalMisc.CatCalculateOption.DecayingAverage && cat_decaying_avg > 0)
                                                {
                                                    dr["RoundedAverage"] = decayingInputScore;
                                                }
                                                else
                                                {
                                                    dr["RoundedAverage"] = cat_score_added / foundCategoryRowCount;
                                                }
                                            }
                                            else
                                            {
                                                if (cat_calc_option == (int)GlobalMisc.CatCalculateOption.DecayingAverage && cat_decaying_avg > 0)
                                                {
                                                    dr["RoundedAverage"] = catTotal * 100;
                                                }
                                                else
                                                {
                                                    dr["RoundedAverage"] = catTotal * 100;
                                                }
                                            }
                                            dr["BlankScores"] = blankScores;
                                            dr["MissingScores"] = missingScores;
                                            dr["IsExtraCredit"] = isExtraCredit;
                                            dt_categoriesPartials.Rows.Add(dr);
                                        }
                                        #endregion
                                    }
                                    // Change old 
                                    oldCatID = catID;
                                }
                            }

                            #region CATEGORY LOOP DONE -- TOTAL POINT CALC TYPE

                            // clockAvg becomes the student's earned over possible fraction,
                            // multiplied up on a grade scale.
                            double clockAvg = 0;
                            double new_percentage = 0;
                            bool can_find_grade = false;
                            double points_earned = 0;
                            double points_possible = 0;

                            if (total_scores_added != 0)
                            {
                                // Example: 45/50 and 18/20 plus 5 extra-credit points against 0
                                // possible give (45+18+5)/70 ≈ 0.97143.
                                clockAvg = score_added / total_scores_added;
                                if (IsGradeScaleBased)
                                {
                                    clockAvg *= grade_scale_max;
                                }
                                points_earned = score_added;
                                points_possible = total_scores_added;
                            }
                            else
                            {
                                // No possible points means no percentage: the result stays 0 and
                                // points earned and possible stay 0.
                                clockAvg = 0;
                            }

                            if (total_scores_added != 0)
                            {
                                new_percentage = clockAvg;
                                // Only a student with some possible points can receive a grade;
                                // otherwise Grade is set to 0 below.
                                can_find_grade = true;
                            }
                            else
                            {
                                new_percentage = 0;
                            }
                            #endregion

                            // Written with default double formatting, for example "68/70 pts";
                            // with no possible points it reads "0/0 pts" even if extra-credit
                            // points were earned.
                            dt_main.Rows[i]["Points"] = points_earned.ToString() + "/" + points_possible.ToString() + " pts";

                            // NEW 10/28/2015 >> due to problems with # rounding (60.3449)
                            new_percentage = Math.Round(new_percentage * 100000, 0, MidpointRounding.AwayFromZero) / 100000;
                            // Stored after rounding to five places, for example 0.971428571
                            // becomes 0.97143.
                            dt_main.Rows[i]["Percentage"] = new_percentage;

                            // Scale-based values are rounded to two places and shown with "N2".
                            if (IsGradeScaleBased)
                            {
                                new_percentage = Math.Round(new_percentage, 2, MidpointRounding.AwayFromZero);
                                dt_main.Rows[i]["PercentageDisplay"] = new_percentage.ToString("N2");
                            }
                            else
                            {
                                // Fraction to percent, rounded to two places: 0.97143 becomes
                                // 97.143 and then 97.14.
                                new_percentage *= 100;
                                new_percentage = Math.Round(new_percentage, 2, MidpointRounding.AwayFromZero);
                                dt_main.Rows[i]["PercentageDisplay"] = new_percentage.ToString(round_digit_str) + "%";
                            }

                            // Hiding percentages clears only the display text; Points, Percentage
                            // and Grade stay written.
                            if (!Lic_Specs.IsShowPercentagesClient(courseNum, buildingNum))
                            {
                                dt_main.Rows[i]["PercentageDisplay"] = "";
                            }

                            // Locked rows keep their existing Grade.
                            bool isGradeLocked = Convert.ToBoolean(dt_main.Rows[i]["Locked"]);
                            int gradeFound = 0;
                            if (!isGradeLocked)
                            {
                                if (dt_grade_cutoffs.Rows.Count == 0 || !can_find_grade)
                                {
                                    dt_main.Rows[i]["Grade"] = 0;
                                }
                                else
                                {
                                    if (IsGradeScaleBased)
                                    {
                                        gradeFound = FindTheGradeUsingScale(new_percentage, dt_grade_cutoffs, is_round_to_determine_grades_pref);
                                    }
                                    else
                                    {
                                        // The grade lookup gets the rounded percent as a fraction,
                                        // for example 97.14 becomes 0.9714; the scale lookup above
                                        // gets the rounded scaled value.
                                        gradeFound = FindTheGrade(new_percentage / 100, dt_grade_cutoffs, is_round_to_determine_grades_pref);
                                    }
                                    dt_main.Rows[i]["Grade"] = gradeFound;
                                }
                            }
                        }
                    }
                    break;

                // Grade Scale calculation type
                case 3:
                    {
                        // Grade scale: no percentage is produced; each counted score adds one to
                        // the grade band it reaches, and the band counts pick the student's grade.
                        for (int g_i = 0; g_i < dt_main.Rows.Count; g_i++)
                        {
                            // A fresh copy per student so the band tallies in
                            // LogicRuleLimitNumberCount start from the cutoff table's own values
                            // each time and never leak into the next student or back into
                            // dt_grade_cutoffs.
                            DataTable dt_grade_scale_list = dt_grade_cutoffs.Copy();
                            long stu_ref_num = Convert.ToInt64(dt_main.Rows[g_i]["StuRefNum"]);
                            string check_date_filter = "";
                            if (check_date != "")
                            {
                                check_date_filter = "StuRefNum = " + stu_ref_num.ToString() + " AND (AssignmentDate <= #" + check_date + "# OR AssignmentDate IS NULL)";
                            }
                            else
                            {
                                check_date_filter = "StuRefNum = " + stu_ref_num.ToString();
                            }

                            // Same date filter and CategoryID grouping as the other types; drop
                            // and decay options are not read in this type.
                            DataRow[] foundRows = dt_scores.Select(check_date_filter, "CategoryID");
                            string score_check = "";
                            double weightedPartialTotal = 0;
                            int oldCatID = 0;
                            foreach (DataRow row in foundRows)
                            {
                                int catID = Convert.ToInt32(row["CategoryID"]);
                                int assignID = Convert.ToInt32(row["AssignmentID"]);
                                int blankScores = 0;
                                int missingScores = 0;
                                if (catID != oldCatID)
                                {
                                    // A single category-level entry is tallied as one score
                                    // against its possible points.
                                    if (assignID == 0)
                                    {
                                        score_check = Convert.ToString(row["Score"]);
                                        string fullScoreReal = Convert.ToString(row["Score"]);
                                        double assignPoints = Convert.ToDouble(row["AssignmentPoints"]);

                                        // Unlike the other types, blank and missing marks are
                                        // counted here whether or not the category is extra
                                        // credit.
                                        if (score_check == "" || score_check == LateExemptScore || score_check == LateIncludedScore || score_check == MissingExemptScore || score_check == MissingIncludedScore)
                                        {
                                            if (score_check == "")
                                            {
                                                blankScores++;
                                            }
                                            else
                                            {
                                                missingScores++;
                                            }
                                        }
                                        // Late-included and missing-included marks become zero or
                                        // half credit before being tallied.
                                        if (score_check == LateIncludedScore || score_check == MissingIncludedScore)
                                        {
                                            score_check = "0";
                                            if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                                            {
                                                double numPoints = 0.5 * assignPoints;
                                                score_check = numPoints.ToString("N1");
                                            }
                                        }
                                        weightedPartialTotal = assignPoints;

                                        // Non-numeric and exempt marks are not tallied into any
                                        // band.
                                        if (score_check == ExemptScore || score_check == "" || score_check == LateExemptScore || score_check == MissingExemptScore || score_check == HandedIn_ExemptScore || score_check == PendingScore || score_check == IncompleteScore || IsAObveDexSpecialScore(score_check))
                                        {
                                            DataRow dr = dt_categoriesPartials.NewRow();
                                            dr["StuRefNum"] = stu_ref_num;
                                            dr["CategoryID"] = catID;
                                            dr["PartialWeightedAverage"] = 0;
                                            dr["RoundedAverage"] = 0;
                                            dr["BlankScores"] = blankScores;
                                            dr["MissingScores"] = missingScores;
                                            dr["IsExtraCredit"] = false;
                                            dt_categoriesPartials.Rows.Add(dr);
                                        }
                                        else if (weightedPartialTotal == 0)
                                        {
                                            DataRow dr = dt_categoriesPartials.NewRow();
                                            dr["StuRefNum"] = stu_ref_num;
                                            dr["CategoryID"] = catID;
                                            dr["PartialWeightedAverage"] = 0;
                                            dr["RoundedAverage"] = 0;
                                            dr["BlankScores"] = blankScores;
                                            dr["MissingScores"] = missingScores;
                                            dr["IsExtraCredit"] = false;
                                            dt_categoriesPartials.Rows.Add(dr);
                                        }
                                        else
                                        {
                                            // Fraction of possible points with no scale
                                            // multiplication; the band cutoffs are compared
                                            // against it as a percent.
                                            double score = (Convert.ToDouble(score_check) / weightedPartialTotal);

                                            // For client number 1253 below session year 2021, a
                                            // score under 0.5 that was not originally a
                                            // late-included or missing-included mark is raised to
                                            // 0.5; extra credit is not excluded here.
                                            if (clientNum == 1253 && qsel_curr_and_next_year < 2021 && score < 0.5 && fullScoreReal != MissingIncludedScore && fullScoreReal != LateIncludedScore)
                                            {
                                                score = 0.5;
                                            }

                                            // The first band in table order whose cutoff the
                                            // percent reaches gets the count, so with cutoffs
                                            // listed from highest to lowest, a score of 0.82
                                            // against 90, 80, 70 lands in the 80 band. A score
                                            // below every cutoff is not tallied.
                                            for (int x = 0; x < dt_grade_scale_list.Rows.Count; x++)
                                            {
                                                int dtgsl_number = Convert.ToInt32(dt_grade_scale_list.Rows[x]["GradeNumber"]);
                                                double dtgsl_cutoff = Convert.ToDouble(dt_grade_scale_list.Rows[x]["CutoffNumber"]);
                                                if (score * 100 >= dtgsl_cutoff)
                                                {
                                                    int dtgsl_logicRuleCount = Convert.ToInt32(dt_grade_scale_list.Rows[x]["LogicRuleLimitNumberCount"]);
                                                    dt_grade_scale_list.Rows[x]["LogicRuleLimitNumberCount"] = dtgsl_logicRuleCount + 1;
                                                    break;
                                                }
                                            }

                                            // Every breakdown row in this type holds zeros apart
                                            // from the blank and missing counts.
                                            DataRow dr = dt_categoriesPartials.NewRow();
                                            dr["StuRefNum"] = stu_ref_num;
                                            dr["CategoryID"] = catID;
                                            dr["PartialWeightedAverage"] = 0;
                                            dr["RoundedAverage"] = 0;
                                            dr["BlankScores"] = blankScores;
                                            dr["MissingScores"] = missingScores;
                                            dr["IsExtraCredit"] = false;
                                            dt_categoriesPartials.Rows.Add(dr);
                                        }

                                    }
                                    else
                                    {
                                        string check_date_filter2 = "";
                                        if (check_date != "")
                                        {
                                            check_date_filter2 = "StuRefNum = " + stu_ref_num.ToString() + " AND (AssignmentDate <= #" + check_date + "# OR AssignmentDate IS NULL) AND CategoryID = " + catID.ToString();
                                        }
                                        else
                                        {
                                            check_date_filter2 = "StuRefNum = " + stu_ref_num.ToString() + " AND CategoryID = " + catID.ToString();
                                        }

                                        // DroppedAssignment is not consulted here, so every row of
                                        // the category returned by the filter is tallied.
                                        DataRow[] foundCategoryRows = dt_scores.Select(check_date_filter2);
                                        foreach (DataRow catRow in foundCategoryRows)
                                        {
                                            int catID2 = Convert.ToInt32(catRow["CategoryID"]);
                                            int assignID2 = Convert.ToInt32(catRow["AssignmentID"]);
                                            score_check = Convert.ToString(catRow["Score"]);
                                            string fullScoreReal = Convert.ToString(catRow["Score"]);
                                            double assignPoints = Convert.ToDouble(catRow["AssignmentPoints"]);
                                            // Blank and missing are counted for every row of the
                                            // category, including extra-credit ones.
                                            if (score_check == "" || score_check == LateExemptScore || score_check == LateIncludedScore || score_check == MissingExemptScore || score_check == MissingIncludedScore)
                                            {
                                                if (score_check == "")
                                                {
                                                    blankScores++;
                                                }
                                                else
                                                {
                                                    missingScores++;
                                                }
                                            }
                                            // Late-included and missing-included marks are priced
                                            // at zero or half credit before tallying.
                                            if (score_check == LateIncludedScore || score_check == MissingIncludedScore)
                                            {
                                                score_check = "0";
                                                if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                                                {
                                                    double numPoints = 0.5 * assignPoints;
                                                    score_check = numPoints.ToString("N1");
                                                }
                                            }
                                            if (score_check != ExemptScore && score_check != ""
                                                && score_check != LateExemptScore && score_check != MissingExemptScore
                                                && score_check != HandedIn_ExemptScore
                                                && score_check != PendingScore && score_check != IncompleteScore
                                                && !IsAObveDexSpecialScore(score_check))
                                            {
                                                double input_score = Convert.ToDouble(score_check);

                                                weightedPartialTotal = assignPoints;
                                                // Rows with zero possible points are not tallied.
                                                if (weightedPartialTotal != 0)
                                                {
                                                    double score = (input_score / weightedPartialTotal);
                                                    // The same 0.5 floor as the single-entry path, with
                                                    // no extra-credit exclusion.
                                                    if (clientNum == 1253 && qsel_curr_and_next_year < 2021 && score < 0.5
                                                    && fullScoreReal != MissingIncludedScore && fullScoreReal != LateIncludedScore)
                                                    {
                                                        score = 0.5;
                                                    }

                                                    // Each counted score adds one to the first band in
                                                    // table order whose cutoff its percent reaches.
                                                    for (int x = 0; x < dt_grade_scale_list.Rows.Count; x++)
                                                    {
                                                        int dtgsl_number = Convert.ToInt32(dt_grade_scale_list.Rows[x]["GradeNumber"]);
                                                        double dtgsl_cutoff = Convert.ToDouble(dt_grade_scale_list.Rows[x]["CutoffNumber"]);
                                                        if (score * 100 >= dtgsl_cutoff)
                                                        {
                                                            int dtgsl_logicRuleCount = Convert.ToInt32(dt_grade_scale_list.Rows[x]["LogicRuleLimitNumberCount"]);
                                                            dt_grade_scale_list.Rows[x]["LogicRuleLimitNumberCount"] = dtgsl_logicRuleCount + 1;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // One zero row per category, carrying the blank and
                                        // missing counts gathered across all its rows.
                                        DataRow dr = dt_categoriesPartials.NewRow();
                                        dr["StuRefNum"] = stu_ref_num;
                                        dr["CategoryID"] = catID;
                                        dr["PartialWeightedAverage"] = 0;
                                        dr["RoundedAverage"] = 0;
                                        dr["BlankScores"] = blankScores;
                                        dr["MissingScores"] = missingScores;
                                        dr["IsExtraCredit"] = false;
                                        dt_categoriesPartials.Rows.Add(dr);
                                    }
                                }
                                // Set for every row, which has the same effect as in the other
                                // types: only the first row of each category triggers processing.
                                oldCatID = catID;
                            }

                            #region All categories have been done.
                            // Grade scale results carry no percentage, so the display text is
                            // always cleared; the Percentage column is left as it was.
                            dt_main.Rows[g_i]["PercentageDisplay"] = "";
                            bool isGradeLocked = Convert.ToBoolean(dt_main.Rows[g_i]["Locked"]);
                            if (!isGradeLocked)
                            {
                                int gradeFound = 0;
                                int gradeChecker = 0;
                                // Bands are checked in table order. A band whose own tally reaches
                                // its LogicRuleLimitNumber wins outright; otherwise its tally adds
                                // to a running total, and the band where that total reaches its
                                // limit wins. Example: A limit 3 tally 2, B limit 3 tally 1: A
                                // fails (running 2), B gives running 3, so B.
                                for (int x = 0; x < dt_grade_scale_list.Rows.Count; x++)
                                {
                                    int dtgsl_number = Convert.ToInt32(dt_grade_scale_list.Rows[x]["GradeNumber"]);
                                    int dtgsl_logicRuleLimitNumber = Convert.ToInt32(dt_grade_scale_list.Rows[x]["LogicRuleLimitNumber"]);
                                    int dtgsl_logicRuleCount = Convert.ToInt32(dt_grade_scale_list.Rows[x]["LogicRuleLimitNumberCount"]);
                                    if (dtgsl_logicRuleCount >= dtgsl_logicRuleLimitNumber)
                                    {
                                        gradeFound = dtgsl_number;
                                        gradeChecker = 0;
                                        break;
                                    }
                                    else
                                    {
                                        gradeChecker += dtgsl_logicRuleCount;
                                        // If the count is at or above the limit, give the associated grade and leave the loop
                                        if (gradeChecker >= dtgsl_logicRuleLimitNumber)
                                        {
                                            gradeFound = dtgsl_number;
                                            gradeChecker = 0;
                                            break;
                                        }
                                    }
                                }
                                // Stays 0 when no band meets its limit, including when the cutoff
                                // table has no rows.
                                dt_main.Rows[g_i]["Grade"] = gradeFound;
                            }
                            #endregion
                        }
                    }
                    break;
            }
            // The out table holds breakdown rows for every student processed, in processing order;
            // callers can filter it by StuRefNum.
            dt_categoriesPartials_out = dt_categoriesPartials;
            // The same dt_main instance passed in, now carrying the updated Percentage,
            // PercentageDisplay, Grade and, for type 2, Points values.
            return dt_main;
        }
        #endregion

    }
}
