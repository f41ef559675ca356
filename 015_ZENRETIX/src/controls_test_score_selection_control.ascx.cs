/*
 * Lets a user pick a test category, lists that category's tests in a grid with an on-screen and an
 * on-transcript checkbox per test, and saves each choice as a preference row keyed by user number
 * and test ID. On the first request, Page_Load reads the session user, stores edit_allowed and
 * userID in ViewState and fills the category list. Choosing a category binds the grid, ticks boxes
 * from stored preferences and sets the captions of the two bulk buttons. A single checkbox click
 * saves one row, and a bulk button sets a whole column and then saves every row. Each save looks
 * for an existing row and updates it, or inserts one if none is found. The bulk button captions
 * also hold state: their exact text decides whether the next click checks or unchecks.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Cryptography;
using VelleLor;

public partial class controls_test_score_selection_control : System.Web.UI.UserControl
{
    /// <summary>
    /// These table names are joined directly into every SQL string this class builds.
    /// </summary>
    private string prefs_table = "TestScorePreferences";
    private string cat_table = "static_test_categories";
    private string test_codes_table = "Static_TestCodes";
    /// <summary>
    /// Kept in ViewState because Page_Load sets it only on the first request, so postback handlers
    /// rely on the stored value; reads false if it was never set.
    /// </summary>
    public bool edit_allowed
    {
        get { if (this.ViewState["edit_allowed"] == null) { return false; } else { return (bool)this.ViewState["edit_allowed"]; } }
        set { this.ViewState["edit_allowed"] = value; }
    }
    /// <summary>
    /// Also held in ViewState across postbacks and reads 0 if unset; every preference query and
    /// write filters on this number.
    /// </summary>
    public int userID
    {
        get { if (this.ViewState["userID"] == null) { return 0; } else { return (int)this.ViewState["userID"]; } }
        set { this.ViewState["userID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            CurrentUserSettings cus = (CurrentUserSettings)Session["currUserObject"];
            if (cus == null)
            {
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
            }
            // Privilege 3 decides whether preferences may be changed; without it the bulk buttons
            // are hidden here and GetCheckedItems disables the row checkboxes.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(3);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
                btn_Screen.Visible = false;
                btn_Transcript.Visible = false;
            }
            userID = cus.UserID;
            LoadCategory();
            // The grid panel stays hidden until a category is selected.
            pnl_tests.Visible = false;
            update_panel_main.Update();
        }
    }

    protected void LoadCategory()
    {
        // CategoryName is aliased to TestCat so it matches the DataTextField set below.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select CategoryName as TestCat, CategoryNumber From " + cat_table + " Order By CategoryName");
        lbox_TestCategory.DataTextField = "TestCat";
        lbox_TestCategory.DataValueField = "CategoryNumber";
        lbox_TestCategory.DataSource = dt;
        lbox_TestCategory.DataBind();
    }

    /// <summary>
    /// catNum is an int, so only digits reach the SQL text. The order matters: binding first
    /// creates the rows, stored preferences are applied to those rows, and only then are the button
    /// captions worked out from the resulting checkbox states.
    /// </summary>
    protected void LoadTestsGrid(int catNum)
    {
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TestID, TestName,  Description  FROM " + test_codes_table +
                                                                    " WHERE (CategoryNumber =" + catNum.ToString() + ") ORDER BY TestName;");
        gv_tests.DataSource = dt;
        gv_tests.DataBind();
        GetCheckedItems();
        InitializeCheckAllButtons();
    }

    /// <summary>
    /// Loads all of the user's preference rows, across every category, and matches each one against
    /// every grid row by the text of the test label. It only sets boxes to checked and never clears
    /// them, so a box with no matching preference keeps its freshly bound state.
    /// </summary>
    protected void GetCheckedItems()
    {
        //will hold selected prefs test numbers
        string sql = "SELECT * FROM " + prefs_table + " WHERE (UserRecordNumber =" + userID + ");";
        ArrayList prefsTestList = new ArrayList();
        prefsTestList = BuildArrayListFromSQLQuery(sql);
        foreach (TestPrefs testPref in prefsTestList)
        {
            foreach (GridViewRow gv_Row in gv_tests.Rows)
            {
                Label lblNum = (Label)gv_Row.Cells[0].FindControl("lblTestNum");
                CheckBox cbScreen = (CheckBox)gv_Row.Cells[1].FindControl("ckbScreen");
                CheckBox cbTranscript = (CheckBox)gv_Row.Cells[2].FindControl("ckbTranscript");

                if (testPref.Test == lblNum.Text)
                {
                    if (testPref.OnScreen) { cbScreen.Checked = true; }
                    if (testPref.OnTranscript) { cbTranscript.Checked = true; }
                }
                if (!edit_allowed)
                {
                    cbScreen.Enabled = false;
                    cbTranscript.Enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// The bulk buttons are shown only to users who can edit; LoadTestsGrid replaces these default
    /// captions once it sees the actual checkbox states.
    /// </summary>
    protected void lbox_TestCategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (edit_allowed)
        {
            btn_Screen.Visible = true;
            btn_Transcript.Visible = true;
            btn_Screen.Text = "Check All On Screen";
            btn_Transcript.Text = "Check All On Transcript";
        }
        ListBox lb = (ListBox)sender;
        // The selected value is the CategoryNumber bound in LoadCategory.
        int catNum = Convert.ToInt32(lb.SelectedItem.Value);
        LoadTestsGrid(catNum);
        pnl_tests.Visible = true;
        update_panel_main.Update();
    }

    /// <summary>
    /// Builds a complete preference from the clicked box plus the other checkbox in the same row,
    /// so the saved row carries both flags. The checkbox's NamingContainer is its GridViewRow.
    /// </summary>
    protected void CheckBoxScr_Clicked(object sender, EventArgs e)
    {
        TestPrefs testPref = new TestPrefs();
        CheckBox cbSender = (CheckBox)sender;
        testPref.OnScreen = cbSender.Checked;
        GridViewRow gv_Row = (GridViewRow)cbSender.NamingContainer;
        Label lblNum = (Label)gv_Row.Cells[0].FindControl("lblTestNum");
        testPref.Test = lblNum.Text;
        CheckBox cbTranscript = (CheckBox)gv_Row.Cells[2].FindControl("ckbTranscript");
        testPref.OnTranscript = cbTranscript.Checked;
        testPref.RecordNum = userID;
        // Upsert: update the row if one exists for this user and test, otherwise insert a new one.
        if (CheckForRecord(testPref.RecordNum, testPref.Test))
        {
            UpdateRecord(testPref);
        }
        else
        {
            AddRecord(testPref);
        }
        InitializeCheckAllButtons();
        update_panel_main.Update();
    }

    /// <summary>
    /// Returns true when at least one row matches, so duplicate rows also give true.
    /// </summary>
    protected bool CheckForRecord(int userid, string testnumber)
    {
        // check table for record with UserRecordNumber AND testnumber
        string sql = "SELECT * FROM " + prefs_table + " WHERE (UserRecordNumber =" + userid + ") " +
                    "AND TestID = '" + EscapeSqlValue(testnumber) + "';";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        if (dt.Rows.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Handles the transcript column the same way CheckBoxScr_Clicked handles the screen column.
    /// </summary>
    protected void CheckBoxTr_Clicked(object sender, EventArgs e)
    {
        TestPrefs testPref = new TestPrefs();
        CheckBox cbSender = (CheckBox)sender;
        testPref.OnTranscript = cbSender.Checked;
        GridViewRow gv_Row = (GridViewRow)cbSender.NamingContainer;
        Label lblNum = (Label)gv_Row.Cells[0].FindControl("lblTestNum");
        testPref.Test = lblNum.Text;
        CheckBox cbScreen = (CheckBox)gv_Row.Cells[2].FindControl("ckbScreen");
        testPref.OnScreen = cbScreen.Checked;
        testPref.RecordNum = userID;
        if (CheckForRecord(testPref.RecordNum, testPref.Test))
        {
            UpdateRecord(testPref);
        }
        else
        {
            AddRecord(testPref);
        }
        InitializeCheckAllButtons();
        update_panel_main.Update();
    }

    /// <summary>
    /// Counts down from the row count for each checked box, so reaching 0 means every box in that
    /// column is checked and the button offers to uncheck. For example, 5 rows with all 5 screen
    /// boxes checked gives 0 and "Uncheck All On Screen", while 4 checked leaves 1 and "Check All
    /// On Screen". An empty grid also gives 0 for both counts.
    /// </summary>
    protected void InitializeCheckAllButtons()
    {
        int onScreen = gv_tests.Rows.Count;
        int onTranscript = gv_tests.Rows.Count;
        foreach (GridViewRow gv_Row in gv_tests.Rows)
        {
            CheckBox cbScreen = (CheckBox)gv_Row.Cells[1].FindControl("ckbScreen");
            CheckBox cbTranscript = (CheckBox)gv_Row.Cells[2].FindControl("ckbTranscript");
            if (cbScreen.Checked) { onScreen--; }
            if (cbTranscript.Checked) { onTranscript--; }
        }
        if (onTranscript == 0)
        {
            btn_Transcript.Text = "Uncheck All On Transcript";
        }
        else
        {
            btn_Transcript.Text = "Check All On Transcript";
        }
        if (onScreen == 0)
        {
            btn_Screen.Text = "Uncheck All On Screen";
        }
        else
        {
            btn_Screen.Text = "Check All On Screen";
        }
    }

    protected void CheckAllScreen(object sender, EventArgs e)
    {
        Button btnScreen = (Button)sender;
        foreach (GridViewRow gv_Row in gv_tests.Rows)
        {
            CheckBox cbScreen = (CheckBox)gv_Row.Cells[1].FindControl("ckbScreen");
            // The button's current caption picks the direction: "Check All" sets every box and any
            // other caption clears them; the caption is then flipped below before saving.
            if (btnScreen.Text == "Check All On Screen")
            {
                cbScreen.Checked = true;
            }
            else
            {
                cbScreen.Checked = false;
            }
        }
        if (btnScreen.Text == "Check All On Screen")
        {
            btnScreen.Text = "Uncheck All On Screen";
        }
        else
        {
            btnScreen.Text = "Check All On Screen";
        }
        MakeMultipleChanges();
        update_panel_main.Update();
    }

    protected void CheckAllTranscript(object sender, EventArgs e)
    {
        Button btnTranscript = (Button)sender;
        foreach (GridViewRow gv_Row in gv_tests.Rows)
        {
            CheckBox cbTranscript = (CheckBox)gv_Row.Cells[2].FindControl("ckbTranscript");
            // Works the same way as CheckAllScreen, but on the transcript column.
            if (btnTranscript.Text == "Check All On Transcript")
            {
                cbTranscript.Checked = true;
            }
            else
            {
                cbTranscript.Checked = false;
            }
        }
        if (btnTranscript.Text == "Check All On Transcript")
        {
            btnTranscript.Text = "Uncheck All On Transcript";
        }
        else
        {
            btnTranscript.Text = "Check All On Transcript";
        }
        MakeMultipleChanges();
        update_panel_main.Update();
    }

    /// <summary>
    /// Snapshots every row's checkbox states first and then writes them, running one existence
    /// query and one UPDATE or INSERT call per row.
    /// </summary>
    protected void MakeMultipleChanges()
    {
        ArrayList arrayList = new ArrayList();
        foreach (GridViewRow gv_Row in gv_tests.Rows)
        {
            TestPrefs testPref = new TestPrefs();
            Label lblNum = (Label)gv_Row.Cells[0].FindControl("lblTestNum");
            testPref.Test = lblNum.Text;
            CheckBox cbScreen = (CheckBox)gv_Row.Cells[2].FindControl("ckbScreen");
            testPref.OnScreen = cbScreen.Checked;
            CheckBox cbTranscript = (CheckBox)gv_Row.Cells[2].FindControl("ckbTranscript");
            testPref.OnTranscript = cbTranscript.Checked;
            testPref.RecordNum = userID;
            arrayList.Add(testPref);
        }
        foreach (TestPrefs testPref in arrayList)
        {
            if (CheckForRecord(testPref.RecordNum, testPref.Test))
            {
                UpdateRecord(testPref);
            }
            else
            {
                AddRecord(testPref);
            }
        }
    }

    protected void UpdateRecord(TestPrefs testPref)
    {
        // The bool values are joined in through ToString, so the SQL text receives True or False.
        string sql = "UPDATE " + prefs_table + " " +
                     "Set IsShowOnScreen=" + testPref.OnScreen + " " +
                     ",IsShowOnTranscript=" + testPref.OnTranscript + " " +
                     "WHERE TestID='" + EscapeSqlValue(testPref.Test) + "' " +
                     "AND UserRecordNumber=" + testPref.RecordNum + ";";
        TelmeLio.DataAccess.RunNonQueryTransaction(sql);
    }

    protected void AddRecord(TestPrefs testPref)
    {
        string sql = "INSERT INTO " + prefs_table + " " +
                     "(TestID, UserRecordNumber, IsShowOnScreen, IsShowOnTranscript) " +
                     "Values ('" + EscapeSqlValue(testPref.Test) + "' " +
                     "," + testPref.RecordNum + " " +
                     "," + testPref.OnScreen + " " +
                     "," + testPref.OnTranscript + ");";
        TelmeLio.DataAccess.RunNonQueryTransaction(sql);
    }

    /// <summary>
    /// Doubles backslashes and single quotes so the value can sit inside single-quoted SQL; a null
    /// value is returned unchanged and joins into the SQL as an empty string.
    /// </summary>
    private static string EscapeSqlValue(string value)
    {
        if (value == null) { return value; }
        return value.Replace("\\", "\\\\").Replace("'", "''");
    }

    /// <summary>
    /// Maps each returned row to a TestPrefs object; Convert.ToInt32 and Convert.ToBoolean throw on
    /// DBNull, so null columns stop the load.
    /// </summary>
    protected static ArrayList BuildArrayListFromSQLQuery(string SQL)
    {
        DataTable data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
        ArrayList array_list = new ArrayList();
        for (int i = 0; i < data.Rows.Count; i++)
        {
            TestPrefs testPref = new TestPrefs();
            testPref.Test = data.Rows[i]["TestID"].ToString();
            testPref.RecordNum = Convert.ToInt32(data.Rows[i]["UserRecordNumber"]);
            testPref.OnScreen = Convert.ToBoolean(data.Rows[i]["IsShowOnScreen"]);
            testPref.OnTranscript = Convert.ToBoolean(data.Rows[i]["IsShowOnTranscript"]);
            array_list.Add(testPref);
        }
        return array_list;
    }
}
