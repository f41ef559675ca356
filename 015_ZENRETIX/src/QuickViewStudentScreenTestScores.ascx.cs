/*
 * Lists, in a repeater, the student's test scores for tests the current user has marked to show on
 * screen, and decides whether to show them or a no-access placeholder. Scores are loaded first,
 * and the grades privilege is checked only when at least one score row exists. Outside a district
 * login that check uses the user's GradesPriv; inside one it uses the privs table column for the
 * student's building. The repeater is bound in every case, even when its placeholder is hidden.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;

public partial class controls_QuickViewStudentScreenTestScores : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        pStuRefNum = Session["studentQuickViewRefNum"].ToString();

        school_year_as_of_fall = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // The session user object supplies the ID that filters the preferences and looks up
        // privileges.
        CurrentUserSettings sessionUser = (CurrentUserSettings)Session["currUserObject"];
        int recNum = sessionUser.UserID;

        string stu_tbl_name = SqlTableDefinitions.GetAYearTablename("Students");
        string test_codes_tbl_name = "Static_TestCodes";
        string test_scores_tbl_name = "TestScores";
        string test_pref_tbl_name = "TestScorePreferences";


        // Inner joins drop any score whose test has no code row, or no preference row for this
        // user with IsShowOnScreen set to 1.
        string sql_query_screen_test_scores = "SELECT stu.StuRefNum, stu.StudentID, stu.LastName, stu.FirstName,stu.MiddleName, stu.SuffixName, stu.DbBuildingNumber, " +
                                                "ts.Date, tc.TestName,ts.Score " +
                                                "FROM " + test_scores_tbl_name + " ts " +
                                                    "JOIN " + test_codes_tbl_name + " tc ON ts.TestID = tc.TestID " +
                                                    "JOIN " + stu_tbl_name + " stu ON ts.StuRefNum = stu.StuRefNum " +
                                                    "JOIN " + test_pref_tbl_name + " tsp ON ts.TestID = tsp.TestId " +
                                                "WHERE stu.StuRefNum = " + SqlNumber(pStuRefNum) + " " +
                                                "AND tsp.IsShowOnScreen = 1 " +
                                                "AND tsp.UserRecordNumber = " + recNum.ToString() + ";";

        DataTable dt_screen = DataAccess.RunSqlQuerywithDataTable(sql_query_screen_test_scores);

        ph_access.Visible = true;
        ph_no_access.Visible = false;

        // With no scores, no privilege check runs and lbl_screen_scores keeps its markup
        // visibility.
        if (dt_screen.Rows.Count > 0)
        {
            lbl_screen_scores.Visible = false;
            int bldg_num = Convert.ToInt32(dt_screen.Rows[0]["DbBuildingNumber"]);

            if (!Lic_Specs.LoggedIntoDistrict())
            {
                if (CurrentUserSettings.GetCurrentUserSettings().GradesPriv == 3)
                {
                    ph_access.Visible = false;
                    ph_no_access.Visible = true;
                }
            }
            else if (sessionUser.UserID != -1)
            {
                // A UserID of -1 skips this lookup and leaves the scores shown.
                string user_priv = "privs";
                DataTable userPrivData = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + user_priv +
                                                                            " WHERE RecordNum = " + sessionUser.UserID.ToString() + ";");

                if (userPrivData.Rows.Count > 0)
                {
                    int bldgIndex = 0;
                    // Finds the student's building among the first numBldgs license entries; with
                    // no match the index stays 0, so the first building's column is checked.
                    Lic_Specs_thread_safe.SchoolSpecsData[] schools_data = (Lic_Specs_thread_safe.SchoolSpecsData[])System.Web.HttpContext.Current.Session["Specs"];
                    short numBldgs = (short)Session["numOfZENRETIX_Buildings"];

                    for (short x = 0; x < numBldgs; x++)
                    {
                        if (Convert.ToInt32(schools_data[x].lic_Number) == bldg_num)
                        {
                            bldgIndex = x;
                            break;
                        }
                    }

                    // The position becomes a one-based, two-digit suffix, e.g. index 2 reads
                    // column PrivBldg03_Grades.
                    string privBldgStr = String.Format("{0:00}", bldgIndex + 1);

                    if (Convert.ToInt32(userPrivData.Rows[0][("PrivBldg" + privBldgStr + "_Grades")]) == 3)
                    {
                        ph_access.Visible = false;
                        ph_no_access.Visible = true;
                    }


                }
                else
                {
                    // A user with no privs row gets the no-access placeholder.
                    ph_access.Visible = false;
                    ph_no_access.Visible = true;
                }
            }
        }


        rpt_screen_scores.DataSource = dt_screen;
        rpt_screen_scores.DataBind();

    }

    /// <summary>
    /// Text that does not parse becomes "0".
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "0";
    }
    
    // page-level variables
    public string pStuRefNum
    {
        set { ViewState["StuRefNum"] = value; }
        get { return (ViewState["StuRefNum"] != null) ? ViewState["StuRefNum"].ToString() : String.Empty; }
    }
    public short school_year_as_of_fall
    {
        set { ViewState["school_year_as_of_fall"] = value; }
        // The getter unboxes from ViewState, so reading it before Page_Load sets it throws.
        get { return (short)ViewState["school_year_as_of_fall"]; }
    }
}
