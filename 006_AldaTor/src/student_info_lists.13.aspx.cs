/*
 * Computes summary statistics for a student list table and shows them in header labels on the
 * page. It first looks up the client's specs for the given year, and uses them to decide how many
 * decimal places GPA values get. If a GPAstats column exists, it fills the max, min, mean and
 * median GPA labels and then drops that column from the caller's table. It then checks eight fixed
 * TestScoreN/TestNameN column pairs in order, summarising each present pair on a private copy of
 * the table with blank scores removed. All pairs share one set of result variables, so a later
 * pair overwrites an earlier one, and the test-score labels are filled once at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;

public partial class student_info_lists : System.Web.UI.Page
{
    /// <summary>
    /// Changes dt_list_data in place by removing GPAstats and every TestNameN column it processes.
    /// yearXXYY and myConnection are used only for the spec lookup that sets GPA rounding.
    /// </summary>
    protected void DisplayPlaceholdersIfNecessary(DataTable dt_list_data, string yearXXYY, MySqlConnection myConnection)
    {
        // Reused by all eight score loops to hold the trimmed text of the current row's score.
        string testResult;
        short clientNum_local;
        Lic_Specs_thread_safe.SchoolSpecsData[] nuggetSpecs_AA;
        // Only the client number of the first returned spec is read below.
        nuggetSpecs_AA = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out clientNum_local, myConnection);

        // Stays 0 when the lookup returns no specs, and 0 is still passed to the rounding lookup.
        int local_ClientNum_no_specs_yet_year = 0;
        if (nuggetSpecs_AA.Length > 0)
        {
            local_ClientNum_no_specs_yet_year = nuggetSpecs_AA[0].lic_ClientNum;
        }

        // IndexOf returns -1 for a missing column, so a table without GPAstats skips the whole GPA
        // section and leaves the GPA header as it was.
        if (dt_list_data.Columns.IndexOf("GPAstats") >= 0)
        {
            double maxGpaRow = 0;
            double minGpaRow = 0;
            double meanGpaRow = 0;
            double medianGpaRow = 0;

            // Guards the aggregates so an empty table keeps all four GPA values at 0 instead of
            // converting an empty result.
            if (dt_list_data.Rows.Count > 0)
            {
                maxGpaRow = Convert.ToDouble(dt_list_data.Compute("MAX(GPAstats)", ""));
                minGpaRow = Convert.ToDouble(dt_list_data.Compute("MIN(GPAstats)", ""));
                meanGpaRow = Convert.ToDouble(dt_list_data.Compute("AVG(GPAstats)", ""));
            }

            // Builds a new table sorted ascending by GPAstats so the median can be read by
            // position; the caller's row order is not touched.
            DataTable dt_gpaStats = new DataView(dt_list_data) { Sort = "GPAstats" }.ToTable();

            if (dt_gpaStats.Rows.Count > 0)
            {
                // With an even row count the median is the mean of the two middle values.
                if (dt_gpaStats.Rows.Count % 2 == 0)
                {
                    int gpaAlower;
                    int gpaAhigher;

                    // For exactly 2 rows the else branch picks indices 0 and 1, which is what
                    // n/2-1 and n/2 also give. For example, 6 rows use indices 2 and 3.
                    if (dt_gpaStats.Rows.Count >= 4)
                    {
                        gpaAlower = dt_gpaStats.Rows.Count / 2 - 1;
                        gpaAhigher = dt_gpaStats.Rows.Count / 2;
                    }
                    else
                    {
                        gpaAlower = 0;
                        gpaAhigher = 1;
                    }
                    // Example: sorted GPAs 2.0, 3.0, 3.5, 4.0 give indices 1 and 2, so the median
                    // is (3.0 + 3.5) / 2 = 3.25.
                    medianGpaRow = (Convert.ToDouble(dt_gpaStats.Rows[gpaAlower]["GPAstats"]) + Convert.ToDouble(dt_gpaStats.Rows[gpaAhigher]["GPAstats"])) / 2;
                }
                else
                {
                    // With an odd count the middle index is n/2 under integer division, so 5 rows
                    // give index 2. A single row gives 0, which is also 1/2.
                    int gpaAalt = 0;
                    if (dt_gpaStats.Rows.Count > 1)
                    {
                        gpaAalt = dt_gpaStats.Rows.Count / 2;
                    }
                    // Always true here, because the enclosing check already requires at least one
                    // row.
                    if (dt_gpaStats.Rows.Count > 0)
                    {
                        medianGpaRow = Convert.ToDouble(dt_gpaStats.Rows[gpaAalt]["GPAstats"]);
                    }
                }
            }

            // The GPA header is shown whenever the column exists, even for an empty table, in
            // which case every label reads 0 in the chosen format.
            ph_header_gpa.Visible = true;
            // The number of decimal places comes from a per-client setting keyed by the client
            // number found above.
            int roundGPAXplaces = Lic_Specs.RoundGPAToXPlacesClientSetting(local_ClientNum_no_specs_yet_year);
            // The "N" format rounds to the given number of places and adds the current culture's
            // group separators. For example, 3.456 with 2 places shows as 3.46.
            lbl_gpa_max_data.Text = maxGpaRow.ToString("N" + roundGPAXplaces.ToString());
            lbl_gpa_mean_data.Text = meanGpaRow.ToString("N" + roundGPAXplaces.ToString());
            lbl_gpa_median_data.Text = medianGpaRow.ToString("N" + roundGPAXplaces.ToString());
            lbl_gpa_min_data.Text = minGpaRow.ToString("N" + roundGPAXplaces.ToString());
            // Removed only after the statistics, since Compute and the sorted view both need the
            // column. The caller's table no longer has it afterwards.
            dt_list_data.Columns.Remove("GPAstats");
        }

        //TestScoreStudent
        bool displayTestScore = false;
        // These five values are shared by all eight test blocks. The labels show the last present
        // column that has at least one non-blank score. A present column with no scores leaves the
        // earlier values, or zeros and an empty name, in place.
        double maxScoreRow = 0;
        double minScoreRow = 0;
        double meanScoreRow = 0;
        double medianScoreRow = 0;
        string testNameRow = "";

        // First of eight blocks with identical steps; only the column suffix differs.
        if (dt_list_data.Columns.IndexOf("TestScore1") >= 0)
        {
            // Works on a copy so that deleting rows with blank scores does not remove students
            // from the caller's table.
            DataTable dt_listTestScore = dt_list_data.Copy();

            // An Int32 column makes MIN, MAX and the sort numeric. As text, "10" would sort before
            // "9".
            dt_listTestScore.Columns.Add("TestScoreInt", System.Type.GetType("System.Int32"));
            // The bound is fixed at the starting count. Delete on a row that is not in the Added
            // state only flags it, so the indices stay valid during the loop.
            for (int j = 0, test_P = dt_listTestScore.Rows.Count; j < test_P; j++)
            {
                DataRow rowTest = dt_listTestScore.Rows[j];
                testResult = rowTest["TestScore1"].ToString().Trim();
                if (String.IsNullOrEmpty(testResult))
                {
                    // Rows whose score is empty or only whitespace after Trim are left out of all
                    // four statistics.
                    rowTest.Delete();
                }
                else
                {
                    // The Int32 column converts the text, so "85" is stored as 85. Text that is
                    // not a whole number makes this assignment throw, and the method stops.
                    rowTest["TestScoreInt"] = testResult;
                }
            }

            // Drops the flagged rows, so Rows.Count, Compute and the sorted view below see only
            // rows that have a score.
            dt_listTestScore.AcceptChanges();

            displayTestScore = true;
            // When every score was blank this is skipped, and the min, max, mean and test name
            // keep their previous values.
            if (dt_listTestScore.Rows.Count > 0)
            {
                maxScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MAX(TestScoreInt)", ""));
                minScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MIN(TestScoreInt)", ""));
                meanScoreRow = Convert.ToDouble(dt_listTestScore.Compute("AVG(TestScoreInt)", ""));
                // The first row, in table order, that has a non-empty TestName1 supplies the
                // label. This Select assumes the TestName1 column exists alongside TestScore1.
                DataRow[] drsTestName = dt_listTestScore.Select("TestName1 <> ''");
                if (drsTestName.Length > 0)
                {
                    testNameRow = drsTestName[0]["TestName1"].ToString();
                }
                else
                {
                    // Fallback label when no row carries a name for this test.
                    testNameRow = "Test 1";
                }
            }
            // Sorted copy by the numeric score, used for the positional median.
            DataTable dt_testScores = new DataView(dt_listTestScore) { Sort = "TestScoreInt" }.ToTable();

            if (dt_testScores.Rows.Count > 0)
            {
                // Even count: average of the two middle scores, using the same index rule as the
                // GPA median.
                if (dt_testScores.Rows.Count % 2 == 0)
                {
                    int scoreAlower;
                    int scoreAhigher;

                    if (dt_testScores.Rows.Count >= 4)
                    {
                        scoreAlower = dt_testScores.Rows.Count / 2 - 1;
                        scoreAhigher = dt_testScores.Rows.Count / 2;
                    }
                    else
                    {
                        scoreAlower = 0;
                        scoreAhigher = 1;
                    }
                    // Example: sorted scores 70, 80, 90, 95 use indices 1 and 2, giving (80 + 90)
                    // / 2 = 85.
                    medianScoreRow = (Convert.ToDouble(dt_testScores.Rows[scoreAlower]["TestScoreInt"]) + Convert.ToDouble(dt_testScores.Rows[scoreAhigher]["TestScoreInt"])) / 2;
                }
                else
                {
                    // Odd count: the single middle score. Scores 60, 75, 90 give index 1, so the
                    // median is 75.
                    int scoreAalt = 0;
                    if (dt_testScores.Rows.Count > 1)
                    {
                        scoreAalt = dt_testScores.Rows.Count / 2;
                    }
                    if (dt_testScores.Rows.Count > 0)
                    {
                        medianScoreRow = Convert.ToDouble(dt_testScores.Rows[scoreAalt]["TestScoreInt"]);
                    }
                }
            }

            // Only the name column is removed from the caller's table; TestScore1 stays. This line
            // throws if TestName1 is missing.
            dt_list_data.Columns.Remove("TestName1");
        }

        // Same steps for the TestScore2/TestName2 pair. If this pair has scored rows, its results
        // replace those from TestScore1.
        if (dt_list_data.Columns.IndexOf("TestScore2") >= 0)
        {
            // The copy is taken from the caller's table as it is now, already without GPAstats and
            // TestName1, so each block starts from the full set of student rows.
            DataTable dt_listTestScore = dt_list_data.Copy();
            dt_listTestScore.Columns.Add("TestScoreInt", System.Type.GetType("System.Int32"));

            for (int j = 0, test_P = dt_listTestScore.Rows.Count; j < test_P; j++)
            {
                DataRow rowTest = dt_listTestScore.Rows[j];
                testResult = rowTest["TestScore2"].ToString().Trim();
                if (String.IsNullOrEmpty(testResult))
                {
                    rowTest.Delete();
                }
                else
                {
                    rowTest["TestScoreInt"] = testResult;
                }
            }

            // After this, rows blank in TestScore2 are gone from this copy, even if they had a
            // TestScore1 value.
            dt_listTestScore.AcceptChanges();

            displayTestScore = true;
            if (dt_listTestScore.Rows.Count > 0)
            {
                maxScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MAX(TestScoreInt)", ""));
                minScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MIN(TestScoreInt)", ""));
                meanScoreRow = Convert.ToDouble(dt_listTestScore.Compute("AVG(TestScoreInt)", ""));
                // Needs the TestName2 column; a TestScore2 column without it makes Select throw.
                DataRow[] drsTestName = dt_listTestScore.Select("TestName2 <> ''");
                if (drsTestName.Length > 0)
                {
                    testNameRow = drsTestName[0]["TestName2"].ToString();
                }
                else
                {
                    testNameRow = "Test 2";
                }
            }
            // A new sorted table is built per block, so each median reflects only this column's
            // non-blank scores.
            DataTable dt_testScores = new DataView(dt_listTestScore) { Sort = "TestScoreInt" }.ToTable();

            if (dt_testScores.Rows.Count > 0)
            {
                if (dt_testScores.Rows.Count % 2 == 0)
                {
                    int scoreAlower;
                    int scoreAhigher;

                    if (dt_testScores.Rows.Count >= 4)
                    {
                        scoreAlower = dt_testScores.Rows.Count / 2 - 1;
                        scoreAhigher = dt_testScores.Rows.Count / 2;
                    }
                    else
                    {
                        scoreAlower = 0;
                        scoreAhigher = 1;
                    }
                    // Example with 2 scored rows, 50 and 100: indices 0 and 1 give a median of 75.
                    medianScoreRow = (Convert.ToDouble(dt_testScores.Rows[scoreAlower]["TestScoreInt"]) + Convert.ToDouble(dt_testScores.Rows[scoreAhigher]["TestScoreInt"])) / 2;
                }
                else
                {
                    int scoreAalt = 0;
                    if (dt_testScores.Rows.Count > 1)
                    {
                        scoreAalt = dt_testScores.Rows.Count / 2;
                    }
                    if (dt_testScores.Rows.Count > 0)
                    {
                        medianScoreRow = Convert.ToDouble(dt_testScores.Rows[scoreAalt]["TestScoreInt"]);
                    }
                }
            }
            // Drops TestName2 from the caller's table, so later copies no longer carry it.
            dt_list_data.Columns.Remove("TestName2");
        }

        // Third pair. Same pattern, and it overwrites results from the first two pairs when it has
        // scored rows.
        if (dt_list_data.Columns.IndexOf("TestScore3") >= 0)
        {
            DataTable dt_listTestScore = dt_list_data.Copy();
            // The temporary column name is the same in every block; this is possible only because
            // each block adds it to its own fresh copy.
            dt_listTestScore.Columns.Add("TestScoreInt", System.Type.GetType("System.Int32"));

            for (int j = 0, test_P = dt_listTestScore.Rows.Count; j < test_P; j++)
            {
                DataRow rowTest = dt_listTestScore.Rows[j];
                testResult = rowTest["TestScore3"].ToString().Trim();
                if (String.IsNullOrEmpty(testResult))
                {
                    rowTest.Delete();
                }
                else
                {
                    rowTest["TestScoreInt"] = testResult;
                }
            }

            dt_listTestScore.AcceptChanges();

            // Set before the row check, so a present but fully blank TestScore3 still turns the
            // test header on.
            displayTestScore = true;
            if (dt_listTestScore.Rows.Count > 0)
            {
                maxScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MAX(TestScoreInt)", ""));
                minScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MIN(TestScoreInt)", ""));
                meanScoreRow = Convert.ToDouble(dt_listTestScore.Compute("AVG(TestScoreInt)", ""));
                // The label comes from the first named row among rows scored in TestScore3, not
                // from the whole table.
                DataRow[] drsTestName = dt_listTestScore.Select("TestName3 <> ''");
                if (drsTestName.Length > 0)
                {
                    testNameRow = drsTestName[0]["TestName3"].ToString();
                }
                else
                {
                    testNameRow = "Test 3";
                }
            }
            DataTable dt_testScores = new DataView(dt_listTestScore) { Sort = "TestScoreInt" }.ToTable();

            if (dt_testScores.Rows.Count > 0)
            {
                if (dt_testScores.Rows.Count % 2 == 0)
                {
                    int scoreAlower;
                    int scoreAhigher;

                    // Example: 4 scored rows give indices 4/2-1 = 1 and 4/2 = 2.
                    if (dt_testScores.Rows.Count >= 4)
                    {
                        scoreAlower = dt_testScores.Rows.Count / 2 - 1;
                        scoreAhigher = dt_testScores.Rows.Count / 2;
                    }
                    else
                    {
                        scoreAlower = 0;
                        scoreAhigher = 1;
                    }
                    medianScoreRow = (Convert.ToDouble(dt_testScores.Rows[scoreAlower]["TestScoreInt"]) + Convert.ToDouble(dt_testScores.Rows[scoreAhigher]["TestScoreInt"])) / 2;
                }
                else
                {
                    int scoreAalt = 0;
                    if (dt_testScores.Rows.Count > 1)
                    {
                        scoreAalt = dt_testScores.Rows.Count / 2;
                    }
                    if (dt_testScores.Rows.Count > 0)
                    {
                        medianScoreRow = Convert.ToDouble(dt_testScores.Rows[scoreAalt]["TestScoreInt"]);
                    }
                }
            }
            // Removes TestName3 after its use in Select above; the order matters because Select
            // needs the column.
            dt_list_data.Columns.Remove("TestName3");
        }

        // Fourth pair, same steps. Its results replace earlier ones only when at least one
        // TestScore4 value is non-blank.
        if (dt_list_data.Columns.IndexOf("TestScore4") >= 0)
        {
            DataTable dt_listTestScore = dt_list_data.Copy();
            dt_listTestScore.Columns.Add("TestScoreInt", System.Type.GetType("System.Int32"));

            for (int j = 0, test_P = dt_listTestScore.Rows.Count; j < test_P; j++)
            {
                DataRow rowTest = dt_listTestScore.Rows[j];
                // A DBNull score gives an empty string from ToString, so it is treated as blank
                // and its row is deleted.
                testResult = rowTest["TestScore4"].ToString().Trim();
                if (String.IsNullOrEmpty(testResult))
                {
                    rowTest.Delete();
                }
                else
                {
                    rowTest["TestScoreInt"] = testResult;
                }
            }

            dt_listTestScore.AcceptChanges();

            displayTestScore = true;
            if (dt_listTestScore.Rows.Count > 0)
            {
                // Computed on the Int32 column, so these are the numeric extremes of the non-blank
                // TestScore4 values.
                maxScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MAX(TestScoreInt)", ""));
                minScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MIN(TestScoreInt)", ""));
                meanScoreRow = Convert.ToDouble(dt_listTestScore.Compute("AVG(TestScoreInt)", ""));
                DataRow[] drsTestName = dt_listTestScore.Select("TestName4 <> ''");
                if (drsTestName.Length > 0)
                {
                    testNameRow = drsTestName[0]["TestName4"].ToString();
                }
                else
                {
                    testNameRow = "Test 4";
                }
            }
            DataTable dt_testScores = new DataView(dt_listTestScore) { Sort = "TestScoreInt" }.ToTable();

            if (dt_testScores.Rows.Count > 0)
            {
                if (dt_testScores.Rows.Count % 2 == 0)
                {
                    int scoreAlower;
                    int scoreAhigher;

                    // Example: 8 scored rows average the values at indices 3 and 4.
                    if (dt_testScores.Rows.Count >= 4)
                    {
                        scoreAlower = dt_testScores.Rows.Count / 2 - 1;
                        scoreAhigher = dt_testScores.Rows.Count / 2;

                    }
                    else
                    {
                        scoreAlower = 0;
                        scoreAhigher = 1;
                    }
                    medianScoreRow = (Convert.ToDouble(dt_testScores.Rows[scoreAlower]["TestScoreInt"]) + Convert.ToDouble(dt_testScores.Rows[scoreAhigher]["TestScoreInt"])) / 2;
                }
                else
                {
                    int scoreAalt = 0;
                    if (dt_testScores.Rows.Count > 1)
                    {
                        scoreAalt = dt_testScores.Rows.Count / 2;
                    }
                    if (dt_testScores.Rows.Count > 0)
                    {
                        medianScoreRow = Convert.ToDouble(dt_testScores.Rows[scoreAalt]["TestScoreInt"]);
                    }
                }
            }
            // Drops TestName4 from the caller's table.
            dt_list_data.Columns.Remove("TestName4");
        }

        // Fifth pair. Its copy lacks TestName1 through TestName4 but still has every TestScoreN
        // column.
        if (dt_list_data.Columns.IndexOf("TestScore5") >= 0)
        {
            DataTable dt_listTestScore = dt_list_data.Copy();
            dt_listTestScore.Columns.Add("TestScoreInt", System.Type.GetType("System.Int32"));

            for (int j = 0, test_P = dt_listTestScore.Rows.Count; j < test_P; j++)
            {
                DataRow rowTest = dt_listTestScore.Rows[j];
                testResult = rowTest["TestScore5"].ToString().Trim();
                if (String.IsNullOrEmpty(testResult))
                {
                    rowTest.Delete();
                }
                else
                {
                    // A value such as "88.5" is not a whole number, so this conversion throws.
                    rowTest["TestScoreInt"] = testResult;
                }
            }

            dt_listTestScore.AcceptChanges();

            displayTestScore = true;
            if (dt_listTestScore.Rows.Count > 0)
            {
                maxScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MAX(TestScoreInt)", ""));
                minScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MIN(TestScoreInt)", ""));
                meanScoreRow = Convert.ToDouble(dt_listTestScore.Compute("AVG(TestScoreInt)", ""));
                // Picks the first non-empty TestName5 among rows with a TestScore5 value; it falls
                // back to "Test 5" below.
                DataRow[] drsTestName = dt_listTestScore.Select("TestName5 <> ''");
                if (drsTestName.Length > 0)
                {
                    testNameRow = drsTestName[0]["TestName5"].ToString();
                }
                else
                {
                    testNameRow = "Test 5";
                }
            }
            DataTable dt_testScores = new DataView(dt_listTestScore) { Sort = "TestScoreInt" }.ToTable();

            if (dt_testScores.Rows.Count > 0)
            {
                if (dt_testScores.Rows.Count % 2 == 0)
                {
                    int scoreAlower;
                    int scoreAhigher;

                    if (dt_testScores.Rows.Count >= 4)
                    {
                        scoreAlower = dt_testScores.Rows.Count / 2 - 1;
                        scoreAhigher = dt_testScores.Rows.Count / 2;

                    }
                    else
                    {
                        scoreAlower = 0;
                        scoreAhigher = 1;
                    }
                    medianScoreRow = (Convert.ToDouble(dt_testScores.Rows[scoreAlower]["TestScoreInt"]) + Convert.ToDouble(dt_testScores.Rows[scoreAhigher]["TestScoreInt"])) / 2;
                }
                else
                {
                    int scoreAalt = 0;
                    if (dt_testScores.Rows.Count > 1)
                    {
                        // Example: 7 scored rows give index 3, the fourth lowest score.
                        scoreAalt = dt_testScores.Rows.Count / 2;
                    }
                    if (dt_testScores.Rows.Count > 0)
                    {
                        medianScoreRow = Convert.ToDouble(dt_testScores.Rows[scoreAalt]["TestScoreInt"]);
                    }
                }
            }
            // Drops TestName5 from the caller's table.
            dt_list_data.Columns.Remove("TestName5");
        }

        // Sixth pair, with the same steps and the same overwrite rule.
        if (dt_list_data.Columns.IndexOf("TestScore6") >= 0)
        {
            DataTable dt_listTestScore = dt_list_data.Copy();
            dt_listTestScore.Columns.Add("TestScoreInt", System.Type.GetType("System.Int32"));

            for (int j = 0, test_P = dt_listTestScore.Rows.Count; j < test_P; j++)
            {
                DataRow rowTest = dt_listTestScore.Rows[j];
                testResult = rowTest["TestScore6"].ToString().Trim();
                if (String.IsNullOrEmpty(testResult))
                {
                    rowTest.Delete();
                }
                else
                {
                    rowTest["TestScoreInt"] = testResult;
                }
            }

            // Makes the deletions final on this copy only; the caller's table still has every
            // student row.
            dt_listTestScore.AcceptChanges();

            displayTestScore = true;
            if (dt_listTestScore.Rows.Count > 0)
            {
                maxScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MAX(TestScoreInt)", ""));
                minScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MIN(TestScoreInt)", ""));
                meanScoreRow = Convert.ToDouble(dt_listTestScore.Compute("AVG(TestScoreInt)", ""));
                DataRow[] drsTestName = dt_listTestScore.Select("TestName6 <> ''");
                if (drsTestName.Length > 0)
                {
                    testNameRow = drsTestName[0]["TestName6"].ToString();
                }
                else
                {
                    testNameRow = "Test 6";
                }
            }
            // Ascending sort on the Int32 column, which places the lowest score at index 0.
            DataTable dt_testScores = new DataView(dt_listTestScore) { Sort = "TestScoreInt" }.ToTable();

            if (dt_testScores.Rows.Count > 0)
            {
                if (dt_testScores.Rows.Count % 2 == 0)
                {
                    int scoreAlower;
                    int scoreAhigher;

                    if (dt_testScores.Rows.Count >= 4)
                    {
                        scoreAlower = dt_testScores.Rows.Count / 2 - 1;
                        scoreAhigher = dt_testScores.Rows.Count / 2;

                    }
                    else
                    {
                        scoreAlower = 0;
                        scoreAhigher = 1;
                    }
                    medianScoreRow = (Convert.ToDouble(dt_testScores.Rows[scoreAlower]["TestScoreInt"]) + Convert.ToDouble(dt_testScores.Rows[scoreAhigher]["TestScoreInt"])) / 2;
                }
                else
                {
                    int scoreAalt = 0;
                    if (dt_testScores.Rows.Count > 1)
                    {
                        scoreAalt = dt_testScores.Rows.Count / 2;
                    }
                    if (dt_testScores.Rows.Count > 0)
                    {
                        medianScoreRow = Convert.ToDouble(dt_testScores.Rows[scoreAalt]["TestScoreInt"]);
                    }
                }
            }
            // Drops TestName6 from the caller's table.
            dt_list_data.Columns.Remove("TestName6");
        }

        // Seventh pair, with the same steps and the same overwrite rule.
        if (dt_list_data.Columns.IndexOf("TestScore7") >= 0)
        {
            DataTable dt_listTestScore = dt_list_data.Copy();
            dt_listTestScore.Columns.Add("TestScoreInt", System.Type.GetType("System.Int32"));

            for (int j = 0, test_P = dt_listTestScore.Rows.Count; j < test_P; j++)
            {
                DataRow rowTest = dt_listTestScore.Rows[j];
                testResult = rowTest["TestScore7"].ToString().Trim();
                if (String.IsNullOrEmpty(testResult))
                {
                    rowTest.Delete();
                }
                else
                {
                    rowTest["TestScoreInt"] = testResult;
                }
            }

            dt_listTestScore.AcceptChanges();

            displayTestScore = true;
            if (dt_listTestScore.Rows.Count > 0)
            {
                maxScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MAX(TestScoreInt)", ""));
                minScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MIN(TestScoreInt)", ""));
                meanScoreRow = Convert.ToDouble(dt_listTestScore.Compute("AVG(TestScoreInt)", ""));
                // As in the other blocks, this requires TestName7 to be present whenever
                // TestScore7 is.
                DataRow[] drsTestName = dt_listTestScore.Select("TestName7 <> ''");
                if (drsTestName.Length > 0)
                {
                    testNameRow = drsTestName[0]["TestName7"].ToString();
                }
                else
                {
                    testNameRow = "Test 7";
                }
            }
            DataTable dt_testScores = new DataView(dt_listTestScore) { Sort = "TestScoreInt" }.ToTable();

            if (dt_testScores.Rows.Count > 0)
            {
                if (dt_testScores.Rows.Count % 2 == 0)
                {
                    int scoreAlower;
                    int scoreAhigher;

                    if (dt_testScores.Rows.Count >= 4)
                    {
                        scoreAlower = dt_testScores.Rows.Count / 2 - 1;
                        scoreAhigher = dt_testScores.Rows.Count / 2;

                    }
                    else
                    {
                        scoreAlower = 0;
                        scoreAhigher = 1;
                    }
                    // Example: scores 40, 60 give (40 + 60) / 2 = 50.
                    medianScoreRow = (Convert.ToDouble(dt_testScores.Rows[scoreAlower]["TestScoreInt"]) + Convert.ToDouble(dt_testScores.Rows[scoreAhigher]["TestScoreInt"])) / 2;
                }
                else
                {
                    int scoreAalt = 0;
                    if (dt_testScores.Rows.Count > 1)
                    {
                        scoreAalt = dt_testScores.Rows.Count / 2;
                    }
                    if (dt_testScores.Rows.Count > 0)
                    {
                        medianScoreRow = Convert.ToDouble(dt_testScores.Rows[scoreAalt]["TestScoreInt"]);
                    }
                }
            }

            // Drops TestName7 from the caller's table.
            dt_list_data.Columns.Remove("TestName7");
        }

        // Eighth and last pair. If it has scored rows, the labels below show its statistics.
        if (dt_list_data.Columns.IndexOf("TestScore8") >= 0)
        {
            DataTable dt_listTestScore = dt_list_data.Copy();
            dt_listTestScore.Columns.Add("TestScoreInt", System.Type.GetType("System.Int32"));

            for (int j = 0, test_P = dt_listTestScore.Rows.Count; j < test_P; j++)
            {
                DataRow rowTest = dt_listTestScore.Rows[j];
                testResult = rowTest["TestScore8"].ToString().Trim();
                if (String.IsNullOrEmpty(testResult))
                {
                    rowTest.Delete();
                }
                else
                {
                    rowTest["TestScoreInt"] = testResult;
                }
            }

            // Finalises the removal of rows with a blank TestScore8 on this copy.
            dt_listTestScore.AcceptChanges();

            displayTestScore = true;
            if (dt_listTestScore.Rows.Count > 0)
            {
                maxScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MAX(TestScoreInt)", ""));
                minScoreRow = Convert.ToDouble(dt_listTestScore.Compute("MIN(TestScoreInt)", ""));
                meanScoreRow = Convert.ToDouble(dt_listTestScore.Compute("AVG(TestScoreInt)", ""));
                DataRow[] drsTestName = dt_listTestScore.Select("TestName8 <> ''");
                if (drsTestName.Length > 0)
                {
                    testNameRow = drsTestName[0]["TestName8"].ToString();
                }
                else
                {
                    testNameRow = "Test 8";
                }
            }

            // Sorted copy for the median of TestScore8.
            DataTable dt_testScores = new DataView(dt_listTestScore) { Sort = "TestScoreInt" }.ToTable();

            if (dt_testScores.Rows.Count > 0)
            {
                if (dt_testScores.Rows.Count % 2 == 0)
                {
                    int scoreAlower;
                    int scoreAhigher;

                    if (dt_testScores.Rows.Count >= 4)
                    {
                        scoreAlower = dt_testScores.Rows.Count / 2 - 1;
                        scoreAhigher = dt_testScores.Rows.Count / 2;
                    }
                    else
                    {
                        scoreAlower = 0;
                        scoreAhigher = 1;
                    }

                    medianScoreRow = (Convert.ToDouble(dt_testScores.Rows[scoreAlower]["TestScoreInt"]) + Convert.ToDouble(dt_testScores.Rows[scoreAhigher]["TestScoreInt"])) / 2;
                }
                else
                {
                    int scoreAalt = 0;
                    if (dt_testScores.Rows.Count > 1)
                    {
                        scoreAalt = dt_testScores.Rows.Count / 2;
                    }
                    if (dt_testScores.Rows.Count > 0)
                    {
                        medianScoreRow = Convert.ToDouble(dt_testScores.Rows[scoreAalt]["TestScoreInt"]);
                    }
                }
            }
            // Drops TestName8. Every processed TestScoreN column remains in the caller's table.
            dt_list_data.Columns.Remove("TestName8");
        }
        // Labels are filled once, after all eight pairs, from whatever values the last
        // contributing pair left.
        if (displayTestScore)
        {
            ph_header_test_scores.Visible = true;
            // Can be an empty string when every present test column had only blank scores.
            lbl_test_name_data.Text = testNameRow;
            // Formatted with the default ToString, unlike the GPA labels, so a median such as 82.5
            // keeps its fraction.
            lbl_test_score_min_data.Text = minScoreRow.ToString();
            lbl_test_score_max_data.Text = maxScoreRow.ToString();
            lbl_test_score_mean_data.Text = meanScoreRow.ToString();
            lbl_test_score_median_data.Text = medianScoreRow.ToString();
        }
    }
    
}
