/*
 * Shows the test scores of the quick-view student that the current user has marked to appear on
 * transcripts, and hides them behind a no-access placeholder when the user's grade privilege for
 * that student's building is 3. Each load copies the student reference number and school year from
 * session into ViewState, runs one joined query, then checks privileges. The privilege source
 * depends on the login: outside a district it reads the user's settings, and inside one it reads
 * the user's privs row, using the building column that matches the student's building.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class controls_QuickViewStudentTranscriptTestScores : System.Web.UI.UserControl
{
    /// <summary>
    /// Returns an empty string until a value has been stored.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            if (ViewState["StuRefNum"] != null)
                return (string)ViewState["StuRefNum"];
            else
                return string.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    public Int16 school_year_as_of_fall
    {
        get
        {
            // There is no fallback here: reading before any value is set unboxes null and throws,
            // so Page_Load assigns it first.
            return (Int16)ViewState["school_year_as_of_fall"];
        }
        set
        {
            ViewState["school_year_as_of_fall"] = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        pStuRefNum = Session["studentQuickViewRefNum"].ToString();
        school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        CurrentUserSettings currUserObject = (CurrentUserSettings)Session["currUserObject"];
        int userID = currUserObject.UserID;

        string student_table = SqlTableDefinitions.GetAYearTablename("Students");
        string testCodeTablename = "Static_TestCodes";
        string testScoreTablename = "TestScores";
        string testPrefTablename = "TestScorePreferences";

        long stuRefNum;
        // If the text does not parse, stuRefNum stays 0 and the query filters on StuRefNum = 0.
        long.TryParse(pStuRefNum, out stuRefNum);

        // Joining TestScorePreferences on the current user keeps only tests this user flagged
        // IsShowOnTranscript, so two users can see different lists for the same student.
        System.Data.DataTable testListTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT stu.StuRefNum, stu.StudentID, stu.LastName, stu.FirstName,stu.MiddleName, " +
                                                                                            " stu.SuffixName, stu.DbBuildingNumber, ts.Date, tc.TestName,ts.Score FROM "
                                                                                           + testScoreTablename + " ts" + " JOIN " + testCodeTablename + " tc" + " ON ts.TestID = tc.TestID " +
                                                                                           " JOIN " + student_table + " stu" + " ON ts.StuRefNum = stu.StuRefNum " +
                                                                                           " JOIN " + testPrefTablename + " tsp" + " ON ts.TestID = tsp.TestId " +
                                                                                           " WHERE stu.StuRefNum = " + stuRefNum.ToString() + " AND tsp.IsShowOnTranscript = 1 AND tsp.UserRecordNumber = " + userID.ToString() + ";");

        // Access is the default, and only the branches below can switch to the no-access view.
        ph_access.Visible = true;
        ph_no_access.Visible = false;

        // With no rows, no privilege check runs, the access view stays visible and
        // lbl_transcripts_scores is not hidden.
        if (testListTable.Rows.Count > 0)
        {
            lbl_transcripts_scores.Visible = false;

            // The building is taken from the first row only, since every row belongs to the same
            // student.
            int building_number = Convert.ToInt32(testListTable.Rows[0]["DbBuildingNumber"]);

            if (!Lic_Specs.LoggedIntoDistrict())
            {
                if (CurrentUserSettings.GetCurrentUserSettings().GradesPriv == 3)
                {
                    ph_access.Visible = false;
                    ph_no_access.Visible = true;
                }
            }
            else
            {
                // A UserID of -1 skips the district check, leaving access visible.
                if (currUserObject.UserID != -1)
                {
                    string user_priv_table = "privs";

                    System.Data.DataTable privsTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + user_priv_table + " WHERE RecordNum = "
                        + currUserObject.UserID.ToString() + ";");

                    if (privsTable.Rows.Count > 0)
                    {
                        // If no licensed building matches, i stays 0 and the first building's
                        // column is checked.
                        int i = 0;
                        //get index of the correct building
                        Lic_Specs_thread_safe.SchoolSpecsData[] s_array = (Lic_Specs_thread_safe.SchoolSpecsData[])HttpContext.Current.Session["Specs"];
                        Int16 num_of_buildings = (Int16)(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);
                        for (int cntr = 0; cntr < num_of_buildings; cntr++)
                        {
                            if (Convert.ToInt32(s_array[cntr].lic_Number) == building_number)
                            {
                                i = cntr;
                                break;
                            }
                        }

                        // For example, a match at cntr 2 gives "03", so the column read is
                        // PrivBldg03_Grades.
                        string building_num_formatted = string.Format("{0:00}", i + 1);

                        if (Convert.ToInt32(privsTable.Rows[0]["PrivBldg" + building_num_formatted + "_Grades"]) == 3)
                        {
                            ph_access.Visible = false;
                            ph_no_access.Visible = true;
                        }
                    }
                    else
                    {
                        // A user with no privs row gets the no-access view.
                        ph_access.Visible = false;
                        ph_no_access.Visible = true;
                    }
                }
            }
        }
        // The repeater is bound even when access is denied; the placeholders alone decide what is
        // shown.
        rpt_Transcript_Scores.DataSource = testListTable;
        rpt_Transcript_Scores.DataBind();
    }
}
