/*
 * Page code that works out summary figures for a student list, rewrites a scheduled task when a
 * list report ID changes, and keeps list-box selections in step with hidden fields.
 * DisplayPlaceholdersIfNecessary reads the list DataTable and computes GPA and test score max,
 * min, mean and median. It writes them into header labels, shows the matching placeholders and
 * drops helper columns from the caller's table. UpdateScheduledEmailIfNeeded finds the TaskManager
 * row whose input string points at the old list report ID and writes the new ID into it. The
 * deletion handler removes an item from the ranges list and from the caret-delimited custom-field
 * hidden values. ResetPlaceholders hides the header placeholders again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using Ionic.Zip;
using TelmeLio;

public partial class student_lists : System.Web.UI.Page
{
    #region Functions

    #region Parsing
     
    /// <summary>
    /// Fills the GPA and test score header labels from dt_list_data and makes their placeholders
    /// visible, but only for the statistics columns the table has. It mutates the caller's table:
    /// GPAstats and every TestNameN column it processes are removed. yearXXYY and myConnection are
    /// used only to look up the client number that decides GPA rounding.
    /// </summary>
    protected void DisplayPlaceholdersIfNecessary(DataTable dt_list_data, string yearXXYY, MySqlConnection myConnection)
    {
        //Calculate display specs
        Lic_Specs_thread_safe.SchoolSpecsData[] nuggetSpecsData = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out short nugget_order_populated, myConnection); int lic_client_num = 0;
        // The client number comes from the first spec entry; with no entries it stays 0, and that
        // 0 is passed to the rounding lookup below.
        if (nuggetSpecsData.Length != 0) { lic_client_num = nuggetSpecsData[0].lic_ClientNum; }
        
        // GPA figures are produced only when the query included a GPAstats column; otherwise
        // ph_header_gpa keeps whatever visibility it already had.
        if (dt_list_data.Columns.IndexOf("GPAstats") >= 0)
        {

            double gpa_max = 0;
            double gpa_min = 0;
            double gpa_mean = 0;
            double gpa_median = 0;
            if (dt_list_data.Rows.Count > 0)
            {
                //Find max, min and avg
                gpa_max = Convert.ToDouble(dt_list_data.Compute("MAX(GPAstats)", ""));
                gpa_min = Convert.ToDouble(dt_list_data.Compute("MIN(GPAstats)", ""));
                gpa_mean = Convert.ToDouble(dt_list_data.Compute("AVG(GPAstats)", ""));
            }

            // Builds a sorted copy through a DataView so the median can be read by position
            // without reordering the caller's rows.
            DataTable dt_temp = new DataView(dt_list_data) { Sort = "GPAstats" }.ToTable();
            if (dt_temp.Rows.Count > 0)
            {
                // An even count averages the two middle rows and an odd count takes the single
                // middle row.
                if (dt_temp.Rows.Count % 2 == 0)
                {
                    int index1;
                    int index2;
                    // For exactly 2 rows, the fixed indices 0 and 1 are the same pair that
                    // Count/2-1 and Count/2 give, so both branches pick the two central rows.
                    if (dt_temp.Rows.Count >= 4)
                    {
                        index1 = (dt_temp.Rows.Count / 2) - 1;
                        index2 = (dt_temp.Rows.Count / 2);
                    }
                    else
                    {
                        index1 = 0;
                        index2 = 1;
                    }
                    // Worked example: sorted GPAs 2.0, 2.5, 3.0, 3.5 give Count 4, so indices 1
                    // and 2 are used and the median is (2.5 + 3.0) / 2 = 2.75.
                    gpa_median = (Convert.ToDouble(dt_temp.Rows[index1]["GPAstats"]) + Convert.ToDouble(dt_temp.Rows[index2]["GPAstats"])) / 2;
                }
                else
                {
                    int index1;
                    index1 = 0;
                    // Integer division gives the middle index for odd counts; for example, 5 rows
                    // give index 2, the third value, and 1 row keeps index 0.
                    if (dt_temp.Rows.Count > 1) { index1 = (dt_temp.Rows.Count / 2); }
                    if (dt_temp.Rows.Count > 0) { gpa_median = Convert.ToDouble(dt_temp.Rows[index1]["GPAstats"]); }

                }
            }

            // This is the placeholder that ResetPlaceholders hides again.
            ph_header_gpa.Visible = true;
            // The client setting gives the number of decimals, and the "N" format rounds to that
            // many places with group separators. For example, with 2 decimals, 3.456 is shown as
            // 3.46.
            int lic_round_gpa_decimals = Lic_Specs.RoundGPAToXPlacesClientSetting(lic_client_num);
            lbl_gpa_max_data.Text = gpa_max.ToString("N" + lic_round_gpa_decimals.ToString());
            lbl_gpa_mean_data.Text = gpa_mean.ToString("N" + lic_round_gpa_decimals.ToString());
            lbl_gpa_median_data.Text = gpa_median.ToString("N" + lic_round_gpa_decimals.ToString());
            lbl_gpa_min_data.Text = gpa_min.ToString("N" + lic_round_gpa_decimals.ToString());

            // Removed only after all GPA figures are read, so that later steps and whatever binds
            // the table no longer see this column.
            dt_list_data.Columns.Remove("GPAstats");
        }

        //Find Scores
        bool hasTestScores = false;
        // These accumulators are shared by all eight TestScoreN blocks. Each block that runs
        // overwrites them, so the labels end up showing the figures and name from the
        // highest-numbered TestScore column present.
        double test_score_max = 0;
        double test_score_min = 0;
        double test_score_mean = 0;
        double test_score_median = 0;
        string testName = "";

        // Works on a copy so that blank scores can be dropped without deleting the caller's
        // student rows.
        if (dt_list_data.Columns.IndexOf("TestScore1") >= 0)
        {
            //Get rid of any blank rows
            DataTable dt_temp = dt_list_data.Copy();
            // A helper column holds the parsed score so that Compute and Sort can treat it as a
            // number, not as text.
            dt_temp.Columns.Add("TestScoreInt", typeof(int));
            int row_count = dt_temp.Rows.Count;
            // The bound is captured before the loop. Delete on a row that was not newly added only
            // marks it as Deleted, so the row indices stay in step until AcceptChanges removes the
            // marked rows.
            for (int index = 0; index < row_count; index++)
            {
                string test_score = dt_temp.Rows[index]["TestScore1"].ToString().Trim();
                if (string.IsNullOrEmpty(test_score))
                {
                    dt_temp.Rows[index].Delete();
                }
                else
                {
                    dt_temp.Rows[index]["TestScoreInt"] = Convert.ToDouble(test_score);
                }
            }
            // Commits the deletions so that Rows.Count, Compute and the sorted copy below see only
            // rows with a score.
            dt_temp.AcceptChanges();

            //Find if not empty
            hasTestScores = true;
            // If every score was blank, the copy is empty. max, min, mean and name are then left
            // at the values from earlier blocks, or at zero and an empty name, but hasTestScores
            // is already true.
            if(dt_temp.Rows.Count > 0)
            {
                //Find max, min and avg 
                test_score_max = Convert.ToDouble(dt_temp.Compute("MAX(TestScoreInt)", ""));
                test_score_min = Convert.ToDouble(dt_temp.Compute("MIN(TestScoreInt)", ""));
                test_score_mean = Convert.ToDouble(dt_temp.Compute("AVG(TestScoreInt)", ""));

                //Find test_name
                DataRow[] dt_results = dt_temp.Select("TestName1 <> ''");
                // Select returns rows in table order and skips rows whose TestName1 is null,
                // because a null never satisfies <> ''. The first non-empty name is used as the
                // label, and "Test 1" is the fallback.
                if(dt_results.Length > 0)
                {
                    testName = dt_results[0]["TestName1"].ToString();
                }
                else
                {
                    testName = "Test 1";
                }
            }

            //Find median
            DataTable dt_temp2 = new DataView(dt_temp) { Sort = "TestScoreInt" }.ToTable();
            // The median uses the same even/odd index rules as the GPA median, applied to the
            // sorted non-blank scores. For example, scores 60, 70, 80 give index 1, which is 70.
            if (dt_temp2.Rows.Count > 0)
            {
                if (dt_temp2.Rows.Count % 2 == 0)
                {
                    int index1;
                    int index2;
                    if (dt_temp2.Rows.Count >= 4)
                    {
                        index1 = (dt_temp2.Rows.Count / 2) - 1;
                        index2 = (dt_temp2.Rows.Count / 2);
                    }
                    else
                    {
                        index1 = 0;
                        index2 = 1;
                    }
                    test_score_median = (Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]) + Convert.ToDouble(dt_temp2.Rows[index2]["TestScoreInt"])) / 2;
                }
                else
                {
                    int index1;
                    index1 = 0;
                    if (dt_temp2.Rows.Count > 1) { index1 = (dt_temp2.Rows.Count / 2); }
                    if (dt_temp2.Rows.Count > 0) { test_score_median = Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]); }

                }
            }
            // Only the name column is removed from the caller's table; TestScore1 itself stays.
            dt_list_data.Columns.Remove("TestName1");
        }
        // Same steps as the TestScore1 block, reading TestScore2 and TestName2. When this column
        // exists, its figures replace those of block 1.
        if (dt_list_data.Columns.IndexOf("TestScore2") >= 0)
        {
            //Get rid of any blank rows
            DataTable dt_temp = dt_list_data.Copy();
            dt_temp.Columns.Add("TestScoreInt", typeof(int));
            int row_count = dt_temp.Rows.Count;
            for (int index = 0; index < row_count; index++)
            {
                string test_score = dt_temp.Rows[index]["TestScore2"].ToString().Trim();
                if (string.IsNullOrEmpty(test_score))
                {
                    dt_temp.Rows[index].Delete();
                }
                else
                {
                    dt_temp.Rows[index]["TestScoreInt"] = Convert.ToDouble(test_score);
                }
            }
            dt_temp.AcceptChanges();

            //Find if not empty
            hasTestScores = true;
            if (dt_temp.Rows.Count > 0)
            {
                //Find max, min and avg 
                test_score_max = Convert.ToDouble(dt_temp.Compute("MAX(TestScoreInt)", ""));
                test_score_min = Convert.ToDouble(dt_temp.Compute("MIN(TestScoreInt)", ""));
                test_score_mean = Convert.ToDouble(dt_temp.Compute("AVG(TestScoreInt)", ""));
                DataRow[] dt_results = dt_temp.Select("TestName2 <> ''");
                if (dt_results.Length > 0)
                {
                    testName = dt_results[0]["TestName2"].ToString();
                }
                else
                {
                    testName = "Test 2";
                }
            }

            //Find median
            DataTable dt_temp2 = new DataView(dt_temp) { Sort = "TestScoreInt" }.ToTable();
            if (dt_temp2.Rows.Count > 0)
            {
                if (dt_temp2.Rows.Count % 2 == 0)
                {
                    int index1;
                    int index2;
                    if (dt_temp2.Rows.Count >= 4)
                    {
                        index1 = (dt_temp2.Rows.Count / 2) - 1;
                        index2 = (dt_temp2.Rows.Count / 2);
                    }
                    else
                    {
                        index1 = 0;
                        index2 = 1;
                    }
                    test_score_median = (Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]) + Convert.ToDouble(dt_temp2.Rows[index2]["TestScoreInt"])) / 2;
                }
                else
                {
                    int index1;
                    index1 = 0;
                    if (dt_temp2.Rows.Count > 1) { index1 = (dt_temp2.Rows.Count / 2); }
                    if (dt_temp2.Rows.Count > 0) { test_score_median = Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]); }

                }
            }
            dt_list_data.Columns.Remove("TestName2");
        }
        // Third copy of the per-test steps, for TestScore3 and TestName3, again overwriting the
        // shared figures.
        if (dt_list_data.Columns.IndexOf("TestScore3") >= 0)
        {
            //Get rid of any blank rows
            DataTable dt_temp = dt_list_data.Copy();
            dt_temp.Columns.Add("TestScoreInt", typeof(int));
            int row_count = dt_temp.Rows.Count;
            for (int index = 0; index < row_count; index++)
            {
                string test_score = dt_temp.Rows[index]["TestScore3"].ToString().Trim();
                if (string.IsNullOrEmpty(test_score))
                {
                    dt_temp.Rows[index].Delete();
                }
                else
                {
                    dt_temp.Rows[index]["TestScoreInt"] = Convert.ToDouble(test_score);
                }
            }
            dt_temp.AcceptChanges();

            //Find if not empty
            hasTestScores = true;
            if (dt_temp.Rows.Count > 0)
            {
                //Find max, min and avg 
                test_score_max = Convert.ToDouble(dt_temp.Compute("MAX(TestScoreInt)", ""));
                test_score_min = Convert.ToDouble(dt_temp.Compute("MIN(TestScoreInt)", ""));
                test_score_mean = Convert.ToDouble(dt_temp.Compute("AVG(TestScoreInt)", ""));
                DataRow[] dt_results = dt_temp.Select("TestName3 <> ''");
                if (dt_results.Length > 0)
                {
                    testName = dt_results[0]["TestName3"].ToString();
                }
                else
                {
                    testName = "Test 3";
                }
            }

            //Find median
            DataTable dt_temp2 = new DataView(dt_temp) { Sort = "TestScoreInt" }.ToTable();
            if (dt_temp2.Rows.Count > 0)
            {
                if (dt_temp2.Rows.Count % 2 == 0)
                {
                    int index1;
                    int index2;
                    if (dt_temp2.Rows.Count >= 4)
                    {
                        index1 = (dt_temp2.Rows.Count / 2) - 1;
                        index2 = (dt_temp2.Rows.Count / 2);
                    }
                    else
                    {
                        index1 = 0;
                        index2 = 1;
                    }
                    test_score_median = (Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]) + Convert.ToDouble(dt_temp2.Rows[index2]["TestScoreInt"])) / 2;
                }
                else
                {
                    int index1;
                    index1 = 0;
                    if (dt_temp2.Rows.Count > 1) { index1 = (dt_temp2.Rows.Count / 2); }
                    if (dt_temp2.Rows.Count > 0) { test_score_median = Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]); }

                }
            }
            dt_list_data.Columns.Remove("TestName3");
        }
        // Per-test steps for TestScore4 and TestName4, with the fallback name "Test 4".
        if (dt_list_data.Columns.IndexOf("TestScore4") >= 0)
        {
            //Get rid of any blank rows
            DataTable dt_temp = dt_list_data.Copy();
            dt_temp.Columns.Add("TestScoreInt", typeof(int));
            int row_count = dt_temp.Rows.Count;
            for (int index = 0; index < row_count; index++)
            {
                string test_score = dt_temp.Rows[index]["TestScore4"].ToString().Trim();
                if (string.IsNullOrEmpty(test_score))
                {
                    dt_temp.Rows[index].Delete();
                }
                else
                {
                    dt_temp.Rows[index]["TestScoreInt"] = Convert.ToDouble(test_score);
                }
            }
            dt_temp.AcceptChanges();

            //Find if not empty
            hasTestScores = true;
            if (dt_temp.Rows.Count > 0)
            {
                //Find max, min and avg 
                test_score_max = Convert.ToDouble(dt_temp.Compute("MAX(TestScoreInt)", ""));
                test_score_min = Convert.ToDouble(dt_temp.Compute("MIN(TestScoreInt)", ""));
                test_score_mean = Convert.ToDouble(dt_temp.Compute("AVG(TestScoreInt)", ""));
                DataRow[] dt_results = dt_temp.Select("TestName4 <> ''");
                if (dt_results.Length > 0)
                {
                    testName = dt_results[0]["TestName4"].ToString();
                }
                else
                {
                    testName = "Test 4";
                }
            }

            //Find median
            DataTable dt_temp2 = new DataView(dt_temp) { Sort = "TestScoreInt" }.ToTable();
            if (dt_temp2.Rows.Count > 0)
            {
                if (dt_temp2.Rows.Count % 2 == 0)
                {
                    int index1;
                    int index2;
                    if (dt_temp2.Rows.Count >= 4)
                    {
                        index1 = (dt_temp2.Rows.Count / 2) - 1;
                        index2 = (dt_temp2.Rows.Count / 2);
                    }
                    else
                    {
                        index1 = 0;
                        index2 = 1;
                    }
                    test_score_median = (Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]) + Convert.ToDouble(dt_temp2.Rows[index2]["TestScoreInt"])) / 2;
                }
                else
                {
                    int index1;
                    index1 = 0;
                    if (dt_temp2.Rows.Count > 1) { index1 = (dt_temp2.Rows.Count / 2); }
                    if (dt_temp2.Rows.Count > 0) { test_score_median = Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]); }

                }
            }
            dt_list_data.Columns.Remove("TestName4");
        }
        // Per-test steps for TestScore5 and TestName5, with the fallback name "Test 5".
        if (dt_list_data.Columns.IndexOf("TestScore5") >= 0)
        {
            //Get rid of any blank rows
            DataTable dt_temp = dt_list_data.Copy();
            dt_temp.Columns.Add("TestScoreInt", typeof(int));
            int row_count = dt_temp.Rows.Count;
            for (int index = 0; index < row_count; index++)
            {
                string test_score = dt_temp.Rows[index]["TestScore5"].ToString().Trim();
                if (string.IsNullOrEmpty(test_score))
                {
                    dt_temp.Rows[index].Delete();
                }
                else
                {
                    dt_temp.Rows[index]["TestScoreInt"] = Convert.ToDouble(test_score);
                }
            }
            dt_temp.AcceptChanges();

            //Find if not empty
            hasTestScores = true;
            if (dt_temp.Rows.Count > 0)
            {
                //Find max, min and avg 
                test_score_max = Convert.ToDouble(dt_temp.Compute("MAX(TestScoreInt)", ""));
                test_score_min = Convert.ToDouble(dt_temp.Compute("MIN(TestScoreInt)", ""));
                test_score_mean = Convert.ToDouble(dt_temp.Compute("AVG(TestScoreInt)", ""));
                DataRow[] dt_results = dt_temp.Select("TestName5 <> ''");
                if (dt_results.Length > 0)
                {
                    testName = dt_results[0]["TestName5"].ToString();
                }
                else
                {
                    testName = "Test 5";
                }
            }

            //Find median
            DataTable dt_temp2 = new DataView(dt_temp) { Sort = "TestScoreInt" }.ToTable();
            if (dt_temp2.Rows.Count > 0)
            {
                if (dt_temp2.Rows.Count % 2 == 0)
                {
                    int index1;
                    int index2;
                    if (dt_temp2.Rows.Count >= 4)
                    {
                        index1 = (dt_temp2.Rows.Count / 2) - 1;
                        index2 = (dt_temp2.Rows.Count / 2);
                    }
                    else
                    {
                        index1 = 0;
                        index2 = 1;
                    }
                    test_score_median = (Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]) + Convert.ToDouble(dt_temp2.Rows[index2]["TestScoreInt"])) / 2;
                }
                else
                {
                    int index1;
                    index1 = 0;
                    if (dt_temp2.Rows.Count > 1) { index1 = (dt_temp2.Rows.Count / 2); }
                    if (dt_temp2.Rows.Count > 0) { test_score_median = Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]); }

                }
            }
            dt_list_data.Columns.Remove("TestName5");
        }
        // Per-test steps for TestScore6 and TestName6, with the fallback name "Test 6".
        if (dt_list_data.Columns.IndexOf("TestScore6") >= 0)
        {
            //Get rid of any blank rows
            DataTable dt_temp = dt_list_data.Copy();
            dt_temp.Columns.Add("TestScoreInt", typeof(int));
            int row_count = dt_temp.Rows.Count;
            for (int index = 0; index < row_count; index++)
            {
                string test_score = dt_temp.Rows[index]["TestScore6"].ToString().Trim();
                if (string.IsNullOrEmpty(test_score))
                {
                    dt_temp.Rows[index].Delete();
                }
                else
                {
                    dt_temp.Rows[index]["TestScoreInt"] = Convert.ToDouble(test_score);
                }
            }
            dt_temp.AcceptChanges();

            //Find if not empty
            hasTestScores = true;
            if (dt_temp.Rows.Count > 0)
            {
                //Find max, min and avg 
                test_score_max = Convert.ToDouble(dt_temp.Compute("MAX(TestScoreInt)", ""));
                test_score_min = Convert.ToDouble(dt_temp.Compute("MIN(TestScoreInt)", ""));
                test_score_mean = Convert.ToDouble(dt_temp.Compute("AVG(TestScoreInt)", ""));
                DataRow[] dt_results = dt_temp.Select("TestName6 <> ''");
                if (dt_results.Length > 0)
                {
                    testName = dt_results[0]["TestName6"].ToString();
                }
                else
                {
                    testName = "Test 6";
                }
            }

            //Find median
            DataTable dt_temp2 = new DataView(dt_temp) { Sort = "TestScoreInt" }.ToTable();
            if (dt_temp2.Rows.Count > 0)
            {
                if (dt_temp2.Rows.Count % 2 == 0)
                {
                    int index1;
                    int index2;
                    if (dt_temp2.Rows.Count >= 4)
                    {
                        index1 = (dt_temp2.Rows.Count / 2) - 1;
                        index2 = (dt_temp2.Rows.Count / 2);
                    }
                    else
                    {
                        index1 = 0;
                        index2 = 1;
                    }
                    test_score_median = (Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]) + Convert.ToDouble(dt_temp2.Rows[index2]["TestScoreInt"])) / 2;
                }
                else
                {
                    int index1;
                    index1 = 0;
                    if (dt_temp2.Rows.Count > 1) { index1 = (dt_temp2.Rows.Count / 2); }
                    if (dt_temp2.Rows.Count > 0) { test_score_median = Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]); }

                }
            }
            dt_list_data.Columns.Remove("TestName6");
        }
        // Per-test steps for TestScore7 and TestName7, with the fallback name "Test 7".
        if (dt_list_data.Columns.IndexOf("TestScore7") >= 0)
        {

            //Get rid of any blank rows
            DataTable dt_temp = dt_list_data.Copy();
            dt_temp.Columns.Add("TestScoreInt", typeof(int));
            int row_count = dt_temp.Rows.Count;
            for (int index = 0; index < row_count; index++)
            {
                string test_score = dt_temp.Rows[index]["TestScore7"].ToString().Trim();
                if (string.IsNullOrEmpty(test_score))
                {
                    dt_temp.Rows[index].Delete();
                }
                else
                {
                    dt_temp.Rows[index]["TestScoreInt"] = Convert.ToDouble(test_score);
                }
            }
            dt_temp.AcceptChanges();

            //Find if not empty
            hasTestScores = true;
            if (dt_temp.Rows.Count > 0)
            {
                //Find max, min and avg 
                test_score_max = Convert.ToDouble(dt_temp.Compute("MAX(TestScoreInt)", ""));
                test_score_min = Convert.ToDouble(dt_temp.Compute("MIN(TestScoreInt)", ""));
                test_score_mean = Convert.ToDouble(dt_temp.Compute("AVG(TestScoreInt)", ""));
                DataRow[] dt_results = dt_temp.Select("TestName7 <> ''");
                if (dt_results.Length > 0)
                {
                    testName = dt_results[0]["TestName7"].ToString();
                }
                else
                {
                    testName = "Test 7";
                }
            }

            //Find median
            DataTable dt_temp2 = new DataView(dt_temp) { Sort = "TestScoreInt" }.ToTable();
            if (dt_temp2.Rows.Count > 0)
            {
                if (dt_temp2.Rows.Count % 2 == 0)
                {
                    int index1;
                    int index2;
                    if (dt_temp2.Rows.Count >= 4)
                    {
                        index1 = (dt_temp2.Rows.Count / 2) - 1;
                        index2 = (dt_temp2.Rows.Count / 2);
                    }
                    else
                    {
                        index1 = 0;
                        index2 = 1;
                    }
                    test_score_median = (Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]) + Convert.ToDouble(dt_temp2.Rows[index2]["TestScoreInt"])) / 2;
                }
                else
                {
                    int index1;
                    index1 = 0;
                    if (dt_temp2.Rows.Count > 1) { index1 = (dt_temp2.Rows.Count / 2); }
                    if (dt_temp2.Rows.Count > 0) { test_score_median = Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]); }

                }
            }
            dt_list_data.Columns.Remove("TestName7");
        }
        // Last per-test block, for TestScore8 and TestName8. If it runs, its figures are the ones
        // displayed.
        if (dt_list_data.Columns.IndexOf("TestScore8") >= 0)
        {
            //Get rid of any blank rows
            DataTable dt_temp = dt_list_data.Copy();
            dt_temp.Columns.Add("TestScoreInt", typeof(int));
            int row_count = dt_temp.Rows.Count;
            for (int index = 0; index < row_count; index++)
            {
                string test_score = dt_temp.Rows[index]["TestScore8"].ToString().Trim();
                if (string.IsNullOrEmpty(test_score))
                {
                    dt_temp.Rows[index].Delete();
                }
                else
                {
                    dt_temp.Rows[index]["TestScoreInt"] = Convert.ToDouble(test_score);
                }
            }
            dt_temp.AcceptChanges();
            //Find if not empty
            hasTestScores = true;
            if (dt_temp.Rows.Count > 0)
            {
                //Find max, min and avg 
                test_score_max = Convert.ToDouble(dt_temp.Compute("MAX(TestScoreInt)", ""));
                test_score_min = Convert.ToDouble(dt_temp.Compute("MIN(TestScoreInt)", ""));
                test_score_mean = Convert.ToDouble(dt_temp.Compute("AVG(TestScoreInt)", ""));
                DataRow[] dt_results = dt_temp.Select("TestName8 <> ''");
                if (dt_results.Length > 0)
                {
                    testName = dt_results[0]["TestName8"].ToString();
                }
                else
                {
                    testName = "Test 8";
                }
            }

            //Find median
            DataTable dt_temp2 = new DataView(dt_temp) { Sort = "TestScoreInt" }.ToTable();
            if (dt_temp2.Rows.Count > 0)
            {
                if (dt_temp2.Rows.Count % 2 == 0)
                {
                    int index1;
                    int index2;
                    if (dt_temp2.Rows.Count >= 4)
                    {
                        index1 = (dt_temp2.Rows.Count / 2) - 1;
                        index2 = (dt_temp2.Rows.Count / 2);
                    }
                    else
                    {
                        index1 = 0;
                        index2 = 1;
                    }
                    test_score_median = (Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]) + Convert.ToDouble(dt_temp2.Rows[index2]["TestScoreInt"])) / 2;
                }
                else
                {
                    int index1;
                    index1 = 0;
                    if (dt_temp2.Rows.Count > 1) { index1 = (dt_temp2.Rows.Count / 2); }
                    if (dt_temp2.Rows.Count > 0) { test_score_median = Convert.ToDouble(dt_temp2.Rows[index1]["TestScoreInt"]); }

                }
            }
            dt_list_data.Columns.Remove("TestName8");
        }

        // True as soon as any TestScoreN column existed, even when every score in it was blank.
        if (hasTestScores)
        {
            ph_header_test_scores.Visible = true;
            lbl_test_name_data.Text = testName;
            // Unlike the GPA labels, these use default ToString with no client rounding, so a mean
            // such as 72.3333333333333 is shown in full.
            lbl_test_score_min_data.Text = test_score_min.ToString();
            lbl_test_score_max_data.Text = test_score_max.ToString();
            lbl_test_score_mean_data.Text = test_score_mean.ToString();
            lbl_test_score_median_data.Text = test_score_median.ToString();

        }//End has test scores if statement


    }//End DisplayPlaceholdersIfNecessary

    /// <summary>
    /// Looks up the scheduled TaskManager tasks with ReportID 5. It takes the first one whose input
    /// string holds old_list_report_id after "&amp;StudentListReportID=" and rewrites that value to
    /// new_list_report_id. If no row matches, nothing is written.
    /// </summary>
    protected void UpdateScheduledEmailIfNeeded(
        int old_list_report_id, //e.g. 123
        int new_list_report_id  //e.g. 133
        )
    {

        bool autoID_FOUND = false;
        string tblname_TaskManager = "TaskManager";
        // The query fetches only the row key and the input string, because those are all that is
        // needed to match and update.
        String SqlCmd_TblExists_TaskManager = "SELECT AutoSequenceID, InputString FROM " + tblname_TaskManager + " WHERE ReportID = 5;";
        DataTable dt_TaskManager = DataAccess.RunSqlQuerywithDataTable(SqlCmd_TblExists_TaskManager);
        int autoIstring = -1;
        foreach (DataRow dr in dt_TaskManager.Rows)
        {
            // Convert.ToInt32 throws on text that is not a whole number, so every ReportID 5 row's
            // input string must carry a numeric ID for the scan to finish.
            int listReportIDstring = Convert.ToInt32(GetValueBetweenStrings(dr["InputString"].ToString(), "&StudentListReportID=", "&"));

            if (listReportIDstring == old_list_report_id)
            {
                autoID_FOUND = true;
                // Stores the row position, not the row, and break stops at the first match, so
                // later rows with the same ID are left unchanged.
                autoIstring = dt_TaskManager.Rows.IndexOf(dr);
                break;
            }
        }

        if (autoID_FOUND)
        {
            string updated_inputstring = dt_TaskManager.Rows[autoIstring]["InputString"].ToString();
            string value_in_inputstring = GetValueBetweenStrings(updated_inputstring, "&StudentListReportID=", "&").ToString();
            int old_plus_one_substring = 0;
            // The marker "&StudentListReportID=" is 21 characters, so the offset is 21 plus the
            // number of digits in the old ID. For a value of five or more digits, or none, the
            // offset stays 0 and the whole old string follows the new prefix.
            switch (value_in_inputstring.Length)
            {
                case 1: old_plus_one_substring = 22; break;
                case 2: old_plus_one_substring = 23; break;
                case 3: old_plus_one_substring = 24; break;
                case 4: old_plus_one_substring = 25; break;
            }

            // The rewrite assumes the input string starts with the marker. For example,
            // "&StudentListReportID=123&x=1" with new ID 133 uses offset 24, keeps "&x=1" and
            // produces "&StudentListReportID=133&x=1".
            updated_inputstring = "&StudentListReportID=" + new_list_report_id.ToString() + updated_inputstring.Substring(old_plus_one_substring, updated_inputstring.Length - old_plus_one_substring);
            int autoIDstring = Convert.ToInt32(dt_TaskManager.Rows[autoIstring]["AutoSequenceID"]);
            // The new input string is passed through MySqlHelper.EscapeString before it is placed
            // inside the quoted literal. The row is targeted by its AutoSequenceID.
            DataAccess.RunNonQueryTransaction("UPDATE " + tblname_TaskManager + " SET InputString = '" + MySqlHelper.EscapeString(updated_inputstring) + "' WHERE AutoSequenceID = " + autoIDstring.ToString() + ";");

        }
    }


    #endregion

    #region List Deletion / Upkeep

    /// <summary>
    /// Runs when an item is removed from the selected-items list box. It keeps the other controls
    /// in step: the ranges list, the custom-field hidden values, the selection drop-down, the
    /// buttons and the update panel.
    /// </summary>
    protected void lbox_selected_items_Deleted(object sender, RadListBoxEventArgs e)
    {

        // Only the first deleted item is handled; its Value is the numeric category item ID used
        // for every step below.
        string delete_value = ((ControlItem)e.Items[0]).Value;

        // lbox_ranges mirrors the selected items by value, so the entry with the same value is
        // removed from it too.
        ListItem item_to_delete = lbox_ranges.Items.FindByValue(delete_value);
        lbox_ranges.Items.Remove(item_to_delete);

        // The ID band decides which hidden fields change. 20000 and above are health custom
        // fields, 10000 to 19999 are ordinary custom fields, and 20000 itself goes to the health
        // branch because that test comes first. IDs below 10000 change no hidden field.
        int category_item_id_num = Convert.ToInt32(delete_value);

        //Update the Custom Fields Hidden Values
        if (category_item_id_num >= 20000)
        {
            UpdateHealthCustomFieldsHiddenValues(Convert.ToInt32(delete_value));
        }
        else if (category_item_id_num >= 10000 && category_item_id_num <= 20000)
        {
            UpdateCustomFieldsHiddenValues(Convert.ToInt32(delete_value));
        }

        // The drop-down and buttons are recomputed after the removal so that they reflect the
        // reduced selection.
        SelectionDropDownEnabling();
        ResetButtons();

        // Asks the main update panel to re-render in this async postback so that the changed
        // controls reach the browser.
        update_panel_main.Update();

    }

    /// <summary>
    /// Removes one health custom field from the pair of caret-delimited hidden values. The ID minus
    /// 20000 is the field number; for example, 20007 gives field 7.
    /// </summary>
    protected void UpdateHealthCustomFieldsHiddenValues(int category_item_id_num)
    {
        //Assumes that the hiddenfield value has format of "#^#^#^"

        int health_cf_value = category_item_id_num - 20000;

        // The two hidden values are parallel lists, so position i in one belongs with position i
        // in the other. The num list must not have more entries than the one list, or the blanking
        // below indexes past the end.
        string[] health_cf_one = hdn_health_custom_field_choice_one.Value.Split('^');
        string[] health_cf_num = hdn_health_custom_field_choice_num.Value.Split('^');

        int int_to_delete = -1;
        // Empty entries, such as the one after the trailing caret, are skipped so that
        // Convert.ToInt32 never sees an empty string.
        for (int i = 0; i < health_cf_num.Length; i++)
        {
            string cf_num = health_cf_num[i];
            if (!string.IsNullOrEmpty(cf_num))
            {
                int cf_num_int = Convert.ToInt32(cf_num);

                if (health_cf_value == cf_num_int)
                {
                    int_to_delete = i;
                    break;
                }
            }
        }

        // Both lists are blanked at the same position, and the empty entries are dropped when the
        // lists are rejoined. If the field number is not found, both values are only normalised.
        if (int_to_delete != -1)
        {
            health_cf_one[int_to_delete] = "";
            health_cf_num[int_to_delete] = "";
        }

        //Save Values
        hdn_health_custom_field_choice_one.Value = string.Join("^", health_cf_one.Where(s => !string.IsNullOrEmpty(s))) + "^";
        // Worked example: "3^7^9^" with field 7 splits into 3, 7, 9 and an empty entry, blanks the
        // 7 and rejoins to "3^9^". An empty hidden value comes out as "^".
        hdn_health_custom_field_choice_num.Value = string.Join("^", health_cf_num.Where(s => !string.IsNullOrEmpty(s))) + "^";

    }

    /// <summary>
    /// Same removal as the health variant, but for ordinary custom fields. The field number is the
    /// ID minus 10000; for example, 10004 gives field 4.
    /// </summary>
    protected void UpdateCustomFieldsHiddenValues(int category_item_id_num)
    {
        //Assumes that the hiddenfield value has format of "#^#^#^"

        int cf_value = category_item_id_num - 10000;

        // These are parallel caret-delimited lists, so entries at the same position describe the
        // same field. Empty entries are dropped when the lists are rejoined, so the pairing holds
        // only while neither list has gaps between values.
        string[] cf_one = hdn_custom_field_choice_one.Value.Split('^');
        string[] cf_num = hdn_custom_field_choice_num.Value.Split('^');

        int int_to_delete = -1;
        for (int i = 0; i < cf_num.Length; i++)
        {
            string cf_num_index = cf_num[i];
            if (!string.IsNullOrEmpty(cf_num_index))
            {
                int cf_num_int = Convert.ToInt32(cf_num_index);

                if (cf_value == cf_num_int)
                {
                    int_to_delete = i;
                    break;
                }
            }
        }

        if (int_to_delete != -1)
        {
            cf_one[int_to_delete] = "";
            cf_num[int_to_delete] = "";
        }

        //Save Values
        hdn_custom_field_choice_one.Value = string.Join("^", cf_one.Where(s => !string.IsNullOrEmpty(s))) + "^";
        // The trailing caret keeps the "#^#^" shape that the split above expects; an emptied list
        // becomes "^".
        hdn_custom_field_choice_num.Value = string.Join("^", cf_num.Where(s => !string.IsNullOrEmpty(s))) + "^";

    }
    #endregion

    #region Reset functions
    /// <summary>
    /// Hides all the data placeholders
    /// </summary>
    protected void ResetPlaceholders()
    {
        // Hides ph_header_gpa and ph_header_test_scores along with the other data placeholders.
        // DisplayPlaceholdersIfNecessary turns the two headers back on only when their statistics
        // columns exist.
        ph_data.Visible = false;
        ph_header_test_scores.Visible = false;
        ph_test_summary.Visible = false;
        ph_selection_random.Visible = false;
        ph_header_gpa.Visible = false;
    }
    #endregion

    #endregion
}//End page
