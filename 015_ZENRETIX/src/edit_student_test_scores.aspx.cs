///
/// Edit Student Test Scores - THIS CLASS MAY NEED TO BE DEPRECATED
/// 
/// When RalvoBex data is utilized by the entire Data Manager system, THIS CLASS MAY NEED TO BE DEPRECATED.
/// THIS CLASS IS ONLY NEEDED BECAUSE ORGANIZATION IS EITHER DISTRICT OR LAEA AND STATE KNOWLEDGE IS NOT AVAILABLE.
/// 
/// If this class CONTINUES to be needed SO THAT STATE KNOWLEDGE DOES NOT NEED TO BE AVAILABLE
/// then it must reference RalvoBex tables only and not the static_test tables.
///
using System;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Text;
using System.Configuration;
using System.Web;

using TelmeLioTools;
using TelmeLio;
using PrireTia;
public partial class edit_student_test_scores : System.Web.UI.Page
{


    /// <summary>
    /// Table names are pasted straight into the SQL text built throughout the page, so each value
    /// must be a literal table name with no quoting.
    /// </summary>
    private string table_testscores = "TestScores";
    private string table_static_test_codes = "Static_TestCodes";
    private string table_standard_results_types = "static_standards_resulttypes";
    private string table_static_standards_prof_types = "static_standards_proficiencytypes";
    private string table_static_test_categories = "static_test_categories";


    // edit and add grids
    const int k_col_achievement = 6;
    /// <summary>
    /// Column indexes into gv_add.Columns used to show or hide the achievement (proficiency),
    /// result and percentile columns of the add grid; moving a column in the markup means these
    /// numbers must change with it.
    /// </summary>
    const int k_col_result = 7;
    const int k_col_percent = 8;
  /// <summary>
  /// Assigned by AssignToStateGrids on every request, because a new page object is built per
  /// request and these private fields are not kept across postbacks; every handler that uses them
  /// depends on that call having run in Page_Load first.
  /// </summary>
  private GridView gv;
  private GridView gv_add;
  private LinkButton lbAdd;
  private LinkButton lbSave;
  private LinkButton lbCancel;

  // Control IDs
  private string _lblSequenceID;
  /// <summary>
  /// FindControl IDs of the template controls inside the edit grid's rows, filled in by
  /// AssignToStateGrids; a mismatch with the markup makes FindControl return null and the following
  /// cast or property access throw.
  /// </summary>
  private string _lblStuRefNum;
  private string _lblTestNum;
  private string _ddlTestName;
  private string _txtDate;
  private string _txtScore;
  private string _txtComment;
  private string _txtGrade;
  private string _lblTestCategory;
  private string _lblTestName;
  private string _ddlTestCategory;

  // add grid control IDs
  private string _ddlTestNameAdd;
  /// <summary>
  /// FindControl IDs of the controls in the single row of the add grid, set alongside the edit-grid
  /// IDs in AssignToStateGrids.
  /// </summary>
  private string _txtDateAdd;
  private string _txtScoreAdd;
  private string _txtCommentAdd;
  private string _txtGradeAdd;
  private string _ddlTestCategoryAdd;

  /// <summary>
  /// Reference number of the student currently shown, kept in ViewState so it survives postbacks;
  /// LoadStudentInfo sets it, and the score query, the previous/next search and the insert all read
  /// it, with empty string when it was never set.
  /// </summary>
  public string pStuRefNum
  {
    get
    {
        string s = (string)ViewState["StuRefNum"];
        if (s != null)
              return s;
        else
                return String.Empty;
    }
    set
        { ViewState["StuRefNum"] = value; }
  }

    /// <summary>
    /// Category number used while editing or adding a row, kept in ViewState; it reads as "0" when
    /// unset, so LoadTestByCategory's Convert.ToInt32 still gets a number.
    /// </summary>
    public string tCategory
    {
        get
        {
            string s = (string)ViewState["tCategory"];

            if (s != null)
            {
                return s;
            }
            else
            {
                return "0";
            }
        }
        set
        {
            ViewState["tCategory"] = value;
        }
    }
    /// <summary>
    /// Test ID whose record type decides which result, proficiency and percentile inputs are shown;
    /// reads as "0" when unset, and lb_add_test_Click resets it to "0".
    /// </summary>
    public string tTestID
    {
        get
        {
            string s = (string)ViewState["tTestID"];

            if (s != null)
            {
                return s;
            }
            else
            {
                return "0";
            }
        }
        set
        {
            ViewState["tTestID"] = value;
        }
    }
    /// <summary>
    /// Test ID of the row put into edit mode, read from the row's label before rebinding and used
    /// afterwards to reselect the test-name dropdown.
    /// </summary>
    public string tNum
  {
    get
        {
            string s = (string)ViewState["tNum"];
        if (s != null)
              return s;
        else
                return String.Empty;
    }
    set
        { ViewState["tNum"] = value; }
  }

  /// <summary>
  /// Test name label text of the row being edited, captured in gv_scores_RowEditing.
  /// </summary>
  public string tName
  {
    get
        {
            string s = (string)ViewState["tName"];
        if (s != null)
              return s;
        else
                return String.Empty;
    }
    set
        { ViewState["tName"] = value; }
  }

    /// <summary>
    /// ORDER BY text for the score query, taken from ddlSort and saved as a user preference;
    /// LoadStudentTestsGrid_MN only uses it when it matches one of ddlSort's item values.
    /// </summary>
    public string sort
    {
        get
        {
            string s = (string)ViewState["sort"];
            if (s != null)
            {
                return s;
            }
            else
            {
                return String.Empty;
            }
        }
        set
        {
            ViewState["sort"] = value;
        }
    }

    /// <summary>
    /// Record type "1" to "4" of the test being edited or added; the switch statements map it to
    /// which of result, proficiency and percentile are visible, and any other value hides all
    /// three.
    /// </summary>
    public string recordType
    {
        get
        {
            string s = (string)ViewState["recordType"];
            if (s != null)
            {
                return s;
            }
            else
            {
                return String.Empty;
            }
        }
        set
        {
            ViewState["recordType"] = value;
        }
    }

    // to keep track of whether to allow edit data
    public bool edit_allowed
    {
        // Reads false when nothing was stored, so the page behaves read-only until Page_Load sets
        // it from GetCurrentUserPriv(3).
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["edit_allowed"];
            }
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    /// <summary>
    /// ViewState-backed string that reads as empty when unset.
    /// </summary>
    public string pStuIDNum
    {
        get
        {
            string s = (string)ViewState["pStuIDNum"];
            if (s != null)
                return s;
            else
                return String.Empty;
        }
        set
        { ViewState["pStuIDNum"] = value; }
    }

    /// <summary>
    /// Unboxes the ViewState entry directly, so reading it before the setter has run throws on the
    /// null value; it is separate from the Session key of the same name used by LoadCategory and
    /// lb_submit_add_Click.
    /// </summary>
    protected int SelectedCategory
    {
        get { return (int)ViewState["SelectedCategory"]; }
        set { ViewState["SelectedCategory"] = value; }
    }

    /// <summary>
    /// Same precondition as SelectedCategory: the getter throws if nothing was stored; the Session
    /// entry "SelectedTest" is a different store.
    /// </summary>
    protected int SelectedTest
    {
        get { return (int)ViewState["SelectedTest"]; }
        set { ViewState["SelectedTest"] = value; }
    }

    /// <summary>
    /// ViewState flag that reads false when unset; the test-loading code reads the Session entry of
    /// the same name instead, not this property.
    /// </summary>
    protected bool DoSelectFirstTestCategory
    {
        get
        {
            if (ViewState["DoSelectFirstTestCategory"] == null)
                return false;
            else
                return (bool)ViewState["DoSelectFirstTestCategory"];
        }
        set { ViewState["DoSelectFirstTestCategory"] = value; }
    }

    /// <summary>
    /// Runs before any postback event handler, so the Session flag and the grid field wiring below
    /// are in place by the time a handler runs.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Reset on every request so LoadTestByCategory takes the first category from
        // Session["SelectedCategory"]; gv_scores_RowEditing and
        // ddlTestCategoryAdd_SelectedIndexChanged clear it later in the same request to keep
        // tCategory instead.
        Session["DoSelectFirstTestCategory"] = true;

        if (!IsPostBack)
        {
            // Direct user if not logged into a district
            if (!ZENRETIXTranslations.Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            // User may only view and edit grade information if the user priv is checked
            edit_allowed = ZENRETIXTranslations.CurrentUserSettings.GetCurrentUserPriv(3);
            // Without the privilege the read-only label shows and the add, save and cancel links
            // are hidden; LoadStudentTestsGrid_MN also hides grid column 0 from the same flag.
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
                lb_add_test_MN.Visible = false;
                lb_submit_add_MN.Visible = false;
                lb_cancel_add_MN.Visible = false;
            }

            // The loaded preference is copied into sort and written straight back, so a replaced
            // legacy value from LoadStudentTestScorePrefs is stored in its new form.
            LoadStudentTestScorePrefs();
            sort = ddlSort.SelectedValue;
            SaveStudentTestScorePrefs();

            // Order matters: grades first because LoadStudents reads ddl_grades, students before
            // LoadStudentInfo because it reads wc_students, and AssignToStateGrids before the grid
            // load because that uses gv.
            LoadGrades();
            LoadStudents();
            LoadStudentInfo();
            AssignToStateGrids();
            LoadStudentTestsGrid_MN();

            wc_students.Focus(); 
        }
        else
        {
            // On postbacks only the grid and link fields are rewired; the rest of the state comes
            // from ViewState and Session.
            AssignToStateGrids();
        }
    }

    /// <summary>
    /// Student list for the combo box search and the previous/next buttons; limit and expression
    /// are passed through to the loaders, and "All" switches between the district and building
    /// loaders, including historical students.
    /// </summary>
    protected System.Data.DataTable LoadStudents(string limit, string expression, string grade)
    {
        // Load students
        System.Data.DataTable dt = new System.Data.DataTable();

        // "All" loads every student for the current district or building instead of filtering by
        // one grade value.
        if (grade == "All")
        {
            // load inactive students as well based on year
            bool loadHistoricalStudents = true;
            if (ZENRETIXTranslations.Lic_Specs.LoggedIntoDistrict())
            {
                dt = NorleTro.Student.LoadStudentNamesDistrict(loadHistoricalStudents, limit, expression, true, true);
                    
            }
            else
            {
                dt = NorleTro.Student.LoadStudentNamesBuilding(loadHistoricalStudents, limit, expression, true, true);
            }
            
            // if students were not found, search for the adults
            if (dt.Rows.Count == 0)
            {
                // When the search finds nobody, grade "98" is listed instead through the
                // two-argument overload, which ignores both limit and expression.
                dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
            }
        }
        else
        {
            if (grade == "Adults")
            {
                // The "Adults" choice in ddl_grades is sent to the loader as grade "98".
                grade = "98";
            }

            dt = NorleTro.Student.LoadStudentNamesByGrade(grade, limit, expression, false);
        }

        return dt;
    }


    /// <summary>
    /// Fills the combo box on demand as the user types; e.Text is run through StringCleaner before
    /// it reaches the loader, and the list is capped with the text "LIMIT 150".
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        // Limit to 150
        string limit = "LIMIT ";
        // Produces the clause "LIMIT 150", which LoadStudents hands on unchanged.
        short itemLimit = 150;
        limit = limit + itemLimit.ToString();

        // Get students
        System.Data.DataTable dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);

        // Items show the full name and carry StudentID as value, which LoadStudentInfo later looks
        // up.
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }
    /// <summary>
    /// Shows the newly chosen student; EditIndex is reset before the rebind so no row of the new
    /// student's grid opens in edit mode.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
  {
    // Display the selected student.
    LoadStudentInfo();

    // Cancel columns
    gv.EditIndex = -1;
    // Clears the header text that gv_scores_RowEditing sets on column 2.
    gv.Columns[1].HeaderText = "";

        // Load this student's tests
        LoadStudentTestsGrid_MN();

    wc_students.Focus();   
  }


  /// <summary>
  /// Moves to the previous student in the full, unlimited list for the selected grade, wrapping
  /// from the first entry to the last.
  /// </summary>
  protected void btn_previous_student_Click(object sender, EventArgs e)
  {
      // Get previous
      System.Data.DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);
      
      // Index of the last row; with 5 rows, count is 4.
      int count = dt.Rows.Count - 1;
      int pos = 0, i;
      string classCode;

      // The current student is matched by StuRefNum, but the selection below is made by StudentID;
      // if no match is found pos stays 0.
      for (i = 0; i < dt.Rows.Count; i++)
      {
          classCode = dt.Rows[i]["StuRefNum"].ToString();
          if (pStuRefNum == classCode)
          {
              pos = i;
              break;
          }
      }

      // Either select previous team or set to last team if initial team is selected
      string previousTeam = "";
      // At position 0, or when the student was not found, wrap to the last row; with 5 rows and
      // pos 0 the student at row 4 is chosen.
      if (pos == 0)
      {
          previousTeam = dt.Rows[count]["StudentID"].ToString();
      }
      else
      {
          previousTeam = dt.Rows[pos - 1]["StudentID"].ToString();
      }

      // Select previous team
      wc_students.SelectedValue = previousTeam;


    // Display the selected student.
    LoadStudentInfo();

    // Cancel columns
    gv.EditIndex = -1;
    gv.Columns[1].HeaderText = "";

        // Load this student's tests
        LoadStudentTestsGrid_MN();

    wc_students.Focus();   
  }

  /// <summary>
  /// Moves to the next student in the full list for the selected grade, wrapping from the last
  /// entry to the first.
  /// </summary>
  protected void btn_next_student_Click(object sender, EventArgs e)
  {
        // Get next
        System.Data.DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);
        
        int count = dt.Rows.Count - 1;
        int pos = 0, i;
        string classCode;

        for (i = 0; i < dt.Rows.Count; i++)
        {
            classCode = dt.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == classCode)
            {
                pos = i;
                break;
            }
        }

        // Either select next team or set to first team if final team is selected
        string nextTeam = "";
        // At the last row wrap to row 0; if the current student is not found, pos stays 0 and row
        // 1 is chosen.
        if (pos == count)
        {
            nextTeam = dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            nextTeam = dt.Rows[pos + 1]["StudentID"].ToString();
        }

        // Select next team
        wc_students.SelectedValue = nextTeam;

    // Display the selected student.
    LoadStudentInfo();

    // Cancel columns
    gv.EditIndex = -1;
    gv.Columns[1].HeaderText = "";

        // Load this student's tests
        LoadStudentTestsGrid_MN();

    wc_students.Focus();  
  }

  /// <summary>
  /// Looks up the selected StudentID and fills the info labels; it also sets pStuRefNum, which the
  /// score query depends on, so it must run before LoadStudentTestsGrid_MN.
  /// </summary>
  protected void LoadStudentInfo()
  {
    // Get Student ID
    string this_student_id = wc_students.SelectedValue;
    
        // Update information if Student ID is present
        if (this_student_id != "")
        {
            // The Students table name depends on the academic year, so the student is looked up in
            // that year's table; the ID is escaped before being quoted into the SQL, and row 0 is
            // read with no check that a row came back.
            String studentsTable = SqlTableDefinitions.GetAYearTablename("Students");

            // Get information
            System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullName , s.Grade , s.DateOfBirth , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup FROM " + studentsTable + " s WHERE s.StudentID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(this_student_id) + "';");

            // Keep track of the student's reference number
            pStuRefNum = dt.Rows[0]["StuRefNum"].ToString();

            // Update information
            if (dt.Rows[0]["DateOfBirth"].ToString() == "")
            {
                // An empty DateOfBirth shows "N/A" instead of failing Convert.ToDateTime.
                lbl_birthdate_age_data.Text = "N/A";
            }
            else
            {
                // The label shows the stored date followed by the age in brackets, for example
                // "date (12)".
                int age = GalmeNia.Common_thread_safe.CalculateAge(Convert.ToDateTime(dt.Rows[0]["DateOfBirth"].ToString()));
                lbl_birthdate_age_data.Text = dt.Rows[0]["DateOfBirth"].ToString() + " (" + Convert.ToString(age) + ")";
            }
            lbl_student_name_data.Text = dt.Rows[0]["FullName"].ToString();

            string GradeToWrite = dt.Rows[0]["Grade"].ToString();
            lbl_student_grade_data.Text = GradeToWrite;
            // Student ID label comes from the query result, not straight from the combo selection.
            lbl_student_id_data.Text = dt.Rows[0]["StudentID"].ToString();

            // Clear the Telerik Combobox Text (but do not clear selected value check utility function SaveTelerikComboBoxSelectedValue)
            wc_students.Text = ""; 
        }
    }

    /// <summary>
    /// Fills the grade filter from the building's grades and inserts "All" at index 0, so on first
    /// load the full student list is used.
    /// </summary>
    protected void LoadGrades()
    {
        // building grades
        System.Data.DataTable dt_Grades = NorleTro.Student.LoadGradesBuilding();
    ddl_grades.DataTextField = "Grade";
    ddl_grades.DataValueField = "Grade";
    ddl_grades.DataSource = dt_Grades;
    ddl_grades.DataBind();
        ddl_grades.Items.Insert(0, "All");
    }

    /// <summary>
    /// Chooses the starting student for the selected grade: the student kept in
    /// Session["studentID"] if the combo accepts it, otherwise the first student in the list, or
    /// "0" when the list is empty.
    /// </summary>
    protected void LoadStudents()
    {
        // Populate students (based on the selected grade)

        string grade = ddl_grades.SelectedValue;

        System.Data.DataTable dt = new DataTable();

        if (grade == "All")
        {
            // load inactive students as well based on year
            Boolean loadHistoricalStudents = true;
            if (ZENRETIXTranslations.Lic_Specs.LoggedIntoDistrict())
            {
                dt = NorleTro.Student.LoadStudentNamesDistrict(loadHistoricalStudents, true, true);
            }
            else
            {
                dt = NorleTro.Student.LoadStudentNamesBuilding(loadHistoricalStudents, true, true);
            }
        }
        else
        {
            if (grade == "Adults")
            {
                grade = "98";
            }

            dt = NorleTro.Student.LoadStudentNamesByGrade(grade, false);
        }

        // "0" marks an empty list, the same value used below for "no student remembered".
        string firststudentid = "";
        if (dt.Rows.Count > 0)
        {
            firststudentid = dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            firststudentid = "0";
        }

        // A missing Session entry is treated like "0", so the first student is selected.
        string selectedstudentid = "0";
        if (Session["studentID"] == null)
        {
            selectedstudentid = "0";
        }
        else
        {
            selectedstudentid = Session["studentID"].ToString();
        }

        // Nothing remembered, so select the first student of the list.
        if (selectedstudentid == "0")
        {
            wc_students.SelectedValue = firststudentid;
        }
        else
        {
            // When the remembered student cannot be selected, SelectedValue reads back empty and
            // the first student is used instead.
            wc_students.SelectedValue = selectedstudentid;

            // if selectedstudentid not on page, switch selection to the first student id
            if (wc_students.SelectedValue == "")
            {
                wc_students.SelectedValue = firststudentid;
            }
        }

        // Writes back whatever was selected so the choice carries into later requests through
        // Session.
        Session["studentID"] = wc_students.SelectedValue;
    }

    /// <summary>
    /// Binds the page's GridViews, LinkButtons and FindControl IDs into the generic fields used by
    /// all grid handlers; every request has to call it before those handlers run.
    /// </summary>
    protected void AssignToStateGrids()
    {
        gv = gv_student_scores_MN;
        gv_add = gv_student_scores_add_MN;
        lbAdd = lb_add_test_MN;
        lbSave = lb_submit_add_MN;
        lbCancel = lb_cancel_add_MN;

        // Get the Column Ids
        _ddlTestCategory = "ddlTestCategory_MN";
        _ddlTestName = "ddlTestName_MN";
        _txtDate = "txtDate_MN";
        _txtScore = "txtScore_MN";
        _txtComment = "txtComment_MN";
        _txtGrade = "txtGrade_MN";
        _lblTestCategory = "lblTestCategory_MN";
        _lblTestName = "lblTestName_MN";
        _lblTestNum = "lblTestNum_MN";
        _lblSequenceID = "lblSequenceID_MN";
        _lblStuRefNum = "lblStuRefNum_MN";

        // for grid_add
        _ddlTestCategoryAdd = "ddlTestCategoryAdd_MN";
        _ddlTestNameAdd = "ddlTestNameAdd_MN";
        _txtDateAdd = "txtDateAdd_MN";
        _txtScoreAdd = "txtScoreAdd_MN";
        _txtCommentAdd = "txtCommentAdd_MN";
        _txtGradeAdd = "txtGradeAdd_MN";
    }

    /// <summary>
    /// Builds and runs the score query for pStuRefNum and binds it to the edit grid; it is called
    /// after nearly every change so the grid reflects the database and the current EditIndex.
    /// </summary>
    protected void LoadStudentTestsGrid_MN()
    {
        // see if "only show test scores with show on screen = true."
        bool show_only_preferences = false;
        // Display index 1 limits rows to tests the current user marked IsShowOnScreen in
        // TestScorePreferences; index 0 shows all scores.
        if (ddlDisplay.SelectedIndex == 1)
        {
            show_only_preferences = true;
        }

        // Only sort orders offered by the sort list are used
        string sortOrder = sort;
        // Only a sort string that is one of ddlSort's values is placed after ORDER BY; anything
        // else falls back to "t.TestName, s.Date".
        if (ddlSort.Items.FindByValue(sortOrder) == null)
        {
            sortOrder = "t.TestName, s.Date";
        }
        // Escaped once here and quoted into either WHERE branch below.
        string stuRefNum = MySql.Data.MySqlClient.MySqlHelper.EscapeString(pStuRefNum);

        // Based on the card chosen, setup the SQL
        StringBuilder SQLSelect = new StringBuilder();
        // Selects category, record type and result type alongside each score so the item and edit
        // templates can show them and the edit handlers can read them from labels.
        SQLSelect.Append("SELECT t.CategoryNumber, z.CategoryName, z.RecordType, ");
        SQLSelect.Append("t.TestName, ");
        // DateType picks the display form: 0 gives day precision such as 3/5/2007, 1 gives 3/2007,
        // and any other value gives 2007.
        SQLSelect.Append("If(s.DateType=0,Date_Format(s.Date, '%c/%e/%Y'),If(s.DateType=1,Date_Format(s.Date, '%c/%Y'),Date_Format(s.Date, '%Y'))) AS Date, ");
        SQLSelect.Append("s.AutoSequenceID AS SequenceID, ");
        SQLSelect.Append("s.TestID, s.StuRefNum, ");
        SQLSelect.Append("s.Grade, ");
        SQLSelect.Append("s.Score, ");
        SQLSelect.Append("s.Result AS ResultNumber, ");
        SQLSelect.Append("u.ResultType, ");
        SQLSelect.Append("s.Percentile, ");
        SQLSelect.Append("s.Proficiency, ");
        SQLSelect.Append("s.TestScoresComment AS Comment ");

        // The inner join keeps only scores whose TestID exists in the test code table; the two
        // LEFT JOINs keep scores whose category or result number has no match, leaving those
        // columns null.
        SQLSelect.Append("FROM " + table_testscores + " s JOIN " + table_static_test_codes + " t ");
        SQLSelect.Append("ON s.TestID = t.TestID ");
        SQLSelect.Append("LEFT JOIN " + table_static_test_categories + " z On t.CategoryNumber = z.CategoryNumber ");
        SQLSelect.Append("LEFT JOIN " + table_standard_results_types + " u on s.Result = u.ResultNumber ");

        // If the end user only wants to show scores with a show on screen = true in their TestScorePreferences, add this ability
        if (show_only_preferences)
        {
          // The current user object is read from Session and its UserID goes into the filter, so
          // this branch needs Session["currUserObject"] set.
          string scores_perferences_table_name = "TestScorePreferences";
          ZENRETIXTranslations.CurrentUserSettings currUserObject = (ZENRETIXTranslations.CurrentUserSettings)Session["currUserObject"];

          SQLSelect.Append("JOIN " + scores_perferences_table_name + " p ");
          SQLSelect.Append("ON t.TestID = p.TestId ");
          SQLSelect.Append("WHERE p.UserRecordNumber = " + currUserObject.UserID.ToString() + " ");
          SQLSelect.Append("AND p.IsShowOnScreen = true ");
          SQLSelect.Append("AND (s.StuRefNum = '" + stuRefNum + "') ");
          SQLSelect.Append("ORDER BY " + sortOrder + ";");
        }
        else
        {
          // Without the preference filter only the student condition is applied.
          SQLSelect.Append("WHERE (s.StuRefNum = '" + stuRefNum + "') ");
          SQLSelect.Append("ORDER BY " + sortOrder + ";");
        }

        // Get test scores
        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQLSelect.ToString());
        // Column 0 shows only to users with the edit privilege.
        gv.Columns[0].Visible = edit_allowed;

        // Bind data to grid
        gv.DataSource = dt;
    gv.DataBind();
  }

    /// <summary>
    /// A new grade reselects a student for that grade, then reloads the info and the grid in the
    /// order LoadStudentTestsGrid_MN needs.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged1(object sender, EventArgs e)
    {
        // Clear student data
        LoadStudents();

        // Display the selected student.
        LoadStudentInfo();

        // Load this student's tests
        LoadStudentTestsGrid_MN();
    
        wc_students.Focus();    
    }
    
    /// <summary>
    /// The grid is rebuilt with the new order and the choice is saved as the user's preference.
    /// </summary>
    protected void ddlSort_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Get sort DropDownList
        DropDownList ddlSort = (DropDownList)sender;

        // Get selected sort order
        sort = ddlSort.SelectedValue;

        // Load student's test scores
        LoadStudentTestsGrid_MN();

        SaveStudentTestScorePrefs();
    }

  /// <summary>
  /// Puts a row into edit mode; the row's labels are read before the grid is rebound, since after
  /// rebinding with EditIndex set the row holds edit controls instead.
  /// </summary>
  protected void gv_scores_RowEditing(object sender, GridViewEditEventArgs e)
  {
    // Change edit index of the grid based on the index
    gv.EditIndex = e.NewEditIndex;
    // Column 2 gets its header only while a row is being edited; cancel and student changes clear
    // column 1's header.
    gv.Columns[2].HeaderText = "Test Category";

    // Get the row
    GridViewRow dr = gv.Rows[gv.EditIndex];

    // Get the label with testcode Number
    Label lblTestCategoryControl = (Label)dr.FindControl(_lblTestCategory);
    Label lblTestNameControl = (Label)dr.FindControl(_lblTestName);

    // Get the data
    Label lblTestControl = (Label)dr.FindControl(_lblTestNum);
    Label lblRecordControl = (Label)dr.FindControl("lblRecordType_MN");

    // Keep track of this value (for the test NUMBER of this data row)
    tNum = lblTestControl.Text;
    // Captures the test, name, category and record type of the row so the edit controls can be
    // preset after rebinding.
    tName = lblTestNameControl.Text;
    string cat = lblTestCategoryControl.Text;
    tCategory = cat;

    recordType = lblRecordControl.Text;

    // Set false so that, for the rest of this request, LoadTestByCategory keeps tCategory, the
    // edited row's category, instead of taking the first category.
    Session["DoSelectFirstTestCategory"] = false;

    // Rebinding here creates the edit controls for the row at EditIndex; the row is fetched again
    // below because the earlier reference belongs to the previous binding.
    LoadStudentTestsGrid_MN();

    // Reaccess the row since edit index has been changed
    dr = gv.Rows[gv.EditIndex];

    // Get info
    DropDownList ddl_testcategory = (DropDownList)dr.FindControl(_ddlTestCategory);
    DropDownList ddltestname = (DropDownList)dr.FindControl(_ddlTestName);

    // update category dropdown
    foreach (ListItem item in ddl_testcategory.Items)
    {
      // Selects the item whose value equals the stored category; with no match the dropdown keeps
      // its bound selection.
      if (item.Value == tCategory)
      {
        ddl_testcategory.ClearSelection();
        item.Selected = true;
      }
    }

    // update testname dropdown
    ddltestname.SelectedValue = tNum;

    // Result choices come from the result types table with a blank item first; the row's hidden
    // result text box supplies the stored value to reselect.
    DropDownList ddlResult = (DropDownList)dr.FindControl("ddlResult_MN");

    ddlResult.DataSource = LoadResult();
    ddlResult.DataTextField = "ResultType";
    ddlResult.DataValueField = "ResultNumber";
    ddlResult.DataBind();
    // The blank item lets a score have no result, which gv_scores_RowUpdating turns into NULL.
    ddlResult.Items.Insert(0, new ListItem("", ""));

    TextBox txtResult = (TextBox)dr.FindControl("txt_Result_MN");
    ddlResult.SelectedValue = txtResult.Text;

    // Proficiency items use the type name as both text and value, matching the text stored in the
    // score's Proficiency column.
    DropDownList ddlProficiency = (DropDownList)dr.FindControl("ddlProficiency_MN");

    ddlProficiency.DataSource = LoadProficiency();
    ddlProficiency.DataTextField = "ProficiencyType";
    ddlProficiency.DataValueField = "ProficiencyType";
    ddlProficiency.DataBind();
    ddlProficiency.Items.Insert(0, new ListItem("", ""));

    TextBox txtProficiency = (TextBox)dr.FindControl("txt_Proficiency_MN");
    ddlProficiency.SelectedValue = txtProficiency.Text;

    TextBox txtPercentile = (TextBox)dr.FindControl("txtPercentile_MN");

    // Record type decides which inputs show: "1" shows result and proficiency, "2" proficiency and
    // percentile, "3" proficiency only, and "4" or anything else none.
    switch (recordType)
    {
      case "4":
        ddlResult.Visible = false;
        ddlProficiency.Visible = false;
        txtPercentile.Visible = false;
        break;
      case "3":
        ddlResult.Visible = false;
        ddlProficiency.Visible = true;
        txtPercentile.Visible = false;
        break;
      case "2":
        ddlResult.Visible = false;
        ddlProficiency.Visible = true;
        txtPercentile.Visible = true;
        break;
      case "1":
        ddlResult.Visible = true;
        ddlProficiency.Visible = true;
        txtPercentile.Visible = false;
        break;
      default:
        ddlResult.Visible = false;
        ddlProficiency.Visible = false;
        txtPercentile.Visible = false;
        break;
    }
  }

  /// <summary>
  /// Leaves edit mode without writing anything, then rebinds so the row shows read-only again.
  /// </summary>
  protected void gv_scores_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
  {
        gv.Columns[1].HeaderText = "";

        // User clicks on cancel -- do not save changes
        gv.EditIndex = -1;

        // Load test scores
        LoadStudentTestsGrid_MN();
    }

    /// <summary>
    /// Deletes by the row's AutoSequenceID label, escaped and quoted, then rebinds the grid.
    /// </summary>
    protected void gv_scores_RowDeleting(object sender, GridViewDeleteEventArgs e)
  {
    // Get the Sequence ID Value
        Label newlabel = (Label)gv.Rows[e.RowIndex].FindControl(_lblSequenceID);

        // Update test scores
        TelmeLio.DataAccess.RunNonQueryTransaction("Delete from " + table_testscores + " Where AutoSequenceID='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(newlabel.Text) + "';");

        // Load test scores
        LoadStudentTestsGrid_MN();
    }


    /// <summary>
    /// Turns a parseable date string into year/month/day form and reports whether parsing worked;
    /// on failure the out value is DateTime.MinValue's short date.
    /// </summary>
    protected bool IsValidDateForMySQL(out string the_date, string newDate)
    {
        try
        {
            DateTime tempDateTime = Convert.ToDateTime(newDate).Date;
            // In a .NET custom format the "/" is the culture's date separator, so the output is
            // "2007/03/05" only under a culture that uses "/".
            string dateAsString = String.Format("{0:yyyy/MM/dd}", tempDateTime);
            the_date = dateAsString;
            return true;
        }
        catch
        {
            // The out parameter must be assigned on every path, so failure still produces a value.
            the_date = DateTime.MinValue.ToShortDateString();
            return false;
        }
    }

    /// <summary>
    /// Saves the edited row: reads the edit controls, validates the date, and updates the score
    /// identified by both StuRefNum and AutoSequenceID.
    /// </summary>
    protected void gv_scores_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        gv.Columns[2].HeaderText = "Test Category";
        // Get current grid row
        GridViewRow dr = gv.Rows[e.RowIndex];

        // Get the ID labels
        Label newlabel = (Label)dr.FindControl(_lblSequenceID);
        Label studentrefnumlabel = (Label)dr.FindControl(_lblStuRefNum);

        // Test ID comes from the test-name dropdown, so editing can move a score to another test.
        DropDownList ddlTestName = (DropDownList)(dr.FindControl(_ddlTestName));

        TextBox txtDate = (TextBox)(dr.FindControl(_txtDate));
        TextBox txtScore = (TextBox)(dr.FindControl(_txtScore));
        TextBox txtComment = (TextBox)(dr.FindControl(_txtComment));
        TextBox txtGrade = (TextBox)(dr.FindControl(_txtGrade));

        // -1 marks "no value" for result and percentile and becomes SQL NULL below.
        int iResult = 0;
        int iPercentile = 0;
        string proficiency = "";

        // Get Current Result, Percentile, and Proficiency Data
        DropDownList ddlResultControl = (DropDownList)dr.FindControl("ddlResult_MN");
        TextBox txtPercentil2Control = (TextBox)dr.FindControl("txtPercentile_MN");
        DropDownList ddlProficiencyControl = (DropDownList)dr.FindControl("ddlProficiency_MN");

        // Cannot parse if the values are left empty. Therefore check first.
        iResult = (ddlResultControl.SelectedItem.Value == "") ? -1 : int.Parse(ddlResultControl.SelectedItem.Value);
        // An empty box means NULL; any other text goes to int.Parse, which throws on non-numeric
        // text such as "85%".
        iPercentile = (txtPercentil2Control.Text == "") ? -1 : int.Parse(txtPercentil2Control.Text);
        // The proficiency value is escaped here because it is placed inside quotes in the SQL
        // below.
        proficiency = MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddlProficiencyControl.SelectedValue);

        // Extract values
        string sequence_id = MySql.Data.MySqlClient.MySqlHelper.EscapeString(newlabel.Text);
        // Both identifiers come from hidden labels in the edited row and are escaped before being
        // quoted into the WHERE clause.
        string stu_ref_num = MySql.Data.MySqlClient.MySqlHelper.EscapeString(studentrefnumlabel.Text);
        string test_code = MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddlTestName.SelectedValue);
        string date = txtDate.Text;

        // Verify date
        short datetype = -1;
        // ParseAssessmentDate returns the date already wrapped in quotes, so the UPDATE below
        // inserts it without adding any; datetype -1 means no pattern matched.
        ParseAssessmentDate(ref date, out datetype);

        // Exit if date is in wrong format
        if (datetype == -1)
        {
            // A browser alert is registered and the row stays in edit mode; nothing is written.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "dateScript", "<script language='javascript'>alert('The date is not in a recognized format.'); </script>", false);
            return;
        }
        else
        {
            // Clear warning message
            lblMessage.Text = "";
            lblMessage.Visible = false;
        }

        // Setup other values
        string score = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txtScore.Text);
        // The comment goes through StringCleaner instead of EscapeString before being quoted into
        // the SQL.
        string comments = txtComment.Text;
        comments = GalmeNia.Common_thread_safe.StringCleaner(comments);
        string grade = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txtGrade.Text);

        // Update the Test Score Value
        string strSQLStatement = "UPDATE " + table_testscores + " SET Score = '" + score + "' , TestScoresComment = '" + comments + "' , TestID = '" + test_code + "' , Date = " + date + " , DateType = " + datetype + " , Grade = '" + grade + "' ";

        // Adding in the Result Type values
        if (iResult != -1)
        {
            // Result is a number and goes in unquoted; -1 becomes NULL so a cleared dropdown
            // empties the column.
            strSQLStatement = strSQLStatement + ", Result = " + iResult;
        }
        else
        {
            strSQLStatement = strSQLStatement + ", Result = NULL";
        }
        // Percentile follows the same -1-to-NULL rule as result.
        if (iPercentile != -1)
        {
            strSQLStatement = strSQLStatement + ", Percentile = " + iPercentile;
        }
        else
        {
            strSQLStatement = strSQLStatement + ", Percentile = NULL";
        }
        // An empty proficiency selection is stored as NULL instead of an empty string.
        if (proficiency != "")
        {
            strSQLStatement = strSQLStatement + ", Proficiency = '" + proficiency + "' ";
        }
        else
        {
            strSQLStatement = strSQLStatement + ", Proficiency = NULL";
        }

        // Add the rest of the statement
        strSQLStatement = strSQLStatement + " WHERE StuRefNum = '" + stu_ref_num + "'";
        // Matching on both values means a sequence ID belonging to another student updates
        // nothing.
        strSQLStatement = strSQLStatement + " AND AutoSequenceID = '" + sequence_id + "';";

        TelmeLio.DataAccess.RunNonQueryTransaction(strSQLStatement);

        // Grid View Update Section
        gv.EditIndex = -1;
        // EditIndex is reset before the rebind so the saved row shows read-only.
        LoadStudentTestsGrid_MN();
    }

    /// <summary>
    /// Index 0 shows all scores, index 1 only the user's preferred tests (both through
    /// LoadStudentTestsGrid_MN), and index 2 swaps the score panel for the test selection control.
    /// </summary>
    protected void ddlDisplay_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Get the display DropDownList
        DropDownList ddlDisplay = (DropDownList)sender;

        switch (ddlDisplay.SelectedIndex)
        {
            case 0:
                LoadStudentTestsGrid_MN();
        
                pnlEditStudentScores.Visible = true;
                ctlTestSelection.Visible = false;

                break;

            case 1:
                LoadStudentTestsGrid_MN();
                
                pnlEditStudentScores.Visible = true;
                ctlTestSelection.Visible = false;

                break;

            case 2:
                pnlEditStudentScores.Visible = false;
                ctlTestSelection.Visible = true;
                
                break;
        }
    }

    /// <summary>
    /// Returns the RecordType of the category in tCategory; with several rows the last one wins,
    /// and with none it returns "", which the switches treat as hide-all.
    /// </summary>
    protected string GetRecordTypeFromTestCategory()
    {
        // Query for record type
        System.Data.DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT RecordType FROM " + table_static_test_categories + " WHERE CategoryNumber = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(tCategory) + "';");

        string strtype = "";
        foreach (System.Data.DataRow dr1 in dt1.Rows)
        {
            strtype = dr1["RecordType"].ToString();
        }

        return strtype;
    }

    /// <summary>
    /// Returns the RecordType of the test in tTestID; an unknown ID gives "", so the callers'
    /// default branch hides result, proficiency and percentile.
    /// </summary>
    protected string GetRecordTypeFromTestRecord()
    {
        // Query for record type
        System.Data.DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT RecordType FROM " + table_static_test_codes + " WHERE TestID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(tTestID) + "';");

        string strtype = "";
        foreach (System.Data.DataRow dr1 in dt1.Rows)
        {
            strtype = dr1["RecordType"].ToString();
        }

        return strtype;
    }

    /// <summary>
    /// Handles a category change inside the edit row: stores the new category, rebinds so the row's
    /// controls are rebuilt, reselects the category and sets input visibility for the test now
    /// selected.
    /// </summary>
    protected void ddlTestCategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Get category number
        DropDownList ddl = (DropDownList)sender;
        // Stored before the rebind, which is then expected to build the edit row for this
        // category.
        tCategory = ddl.SelectedItem.Value;

        // Load once (no need for method) because it must be set if user changes test name or test category
        LoadStudentTestsGrid_MN();
        // Assumes a row is in edit mode; EditIndex -1 here would throw.
        GridViewRow dr = gv.Rows[gv.EditIndex];

        // update category dropdown
        DropDownList ddl_testcategory = (DropDownList)dr.FindControl(_ddlTestCategory);
        foreach (ListItem item in ddl_testcategory.Items)
        {
            if (item.Value == tCategory)
            {
                ddl_testcategory.ClearSelection();
                item.Selected = true;
                break;
            }
        }
        
        // Get  Controls
        DropDownList ddlResult = (DropDownList)dr.FindControl("ddlResult_MN");
        DropDownList ddlProficiency = (DropDownList)dr.FindControl("ddlProficiency_MN");
        TextBox txtPercentlie = (TextBox)dr.FindControl("txtPercentile_MN");
        DropDownList ddlTestName = (DropDownList)dr.FindControl("ddlTestName_MN");

        // Record type comes from the test selected in the rebuilt test-name dropdown, not from the
        // category.
        tTestID = ddlTestName.SelectedItem.Value;
        recordType = GetRecordTypeFromTestRecord();

        // Make necessary columns visible
        switch (recordType)
        {
            // This switch only hides controls; those it does not touch keep the visibility they
            // got from the rebind. Types "4" and unknown also clear the percentile text.
            case "4":
                ddlProficiency.Visible = false;
                txtPercentlie.Text = "";
                txtPercentlie.Visible = false;
                ddlResult.Visible = false;
                break;
            case "3":
                ddlResult.Visible = false;
                txtPercentlie.Visible = false;
                break;
            case "2":
                ddlResult.Visible = false;
                break;
            case "1":
                ddlProficiency.Visible = false;
                txtPercentlie.Visible = false;
                break;
            default:
                ddlProficiency.Visible = false;
                txtPercentlie.Text = "";
                txtPercentlie.Visible = false;
                ddlResult.Visible = false;
                break;
        }
    }

    

    /// <summary>
    /// Recomputes input visibility when another test is chosen in the edit row, using the same
    /// rules as the category handler.
    /// </summary>
    protected void ddlTestName_SelectedIndexChanged(object sender, EventArgs e)
    {
        // get test id
        DropDownList ddl = (DropDownList)sender;
        tTestID = ddl.SelectedItem.Value;

        // Get the Record Type
        recordType = GetRecordTypeFromTestRecord();

        // Declare variables
        GridViewRow dr = gv.Rows[gv.EditIndex];

        // The controls belong to the row at EditIndex; the handler relies on a row already being
        // in edit mode.
        DropDownList ddlResult = (DropDownList)dr.FindControl("ddlResult_MN");
        DropDownList ddlProficiency = (DropDownList)dr.FindControl("ddlProficiency_MN");
        TextBox txtPercentlie = (TextBox)dr.FindControl("txtPercentile_MN");

        // Make necessary columns visible
        switch (recordType)
        {
            case "4":
                ddlProficiency.Visible = false;
                txtPercentlie.Text = "";
                txtPercentlie.Visible = false;
                ddlResult.Visible = false;
                break;
            case "3":
                ddlResult.Visible = false;
                txtPercentlie.Visible = false;
                break;
            case "2":
                ddlResult.Visible = false;
                break;
            case "1":
                ddlProficiency.Visible = false;
                txtPercentlie.Visible = false;
                break;
            default:
                ddlProficiency.Visible = false;
                txtPercentlie.Text = "";
                txtPercentlie.Visible = false;
                ddlResult.Visible = false;
                break;
        }
    }

    /// <summary>
    /// Shows or hides the add grid's achievement, result and percentile columns for the chosen
    /// test, by column index rather than by control.
    /// </summary>
    protected void ddlTestNameAdd_SelectedIndexChanged(object sender, EventArgs e)
    {
        // get test id
        DropDownList ddl = (DropDownList)sender;
        tTestID = ddl.SelectedItem.Value;

        // Get the Record Type
        recordType = GetRecordTypeFromTestRecord();

        // An empty test value leaves the columns as they were.
        if (tTestID != "")
        {
            // Make necessary columns visible
            switch (recordType)
            {
                case "4":
                    gv_add.Columns[k_col_result].Visible = false;
                    gv_add.Columns[k_col_percent].Visible = false;
                    gv_add.Columns[k_col_achievement].Visible = false;
                    break;
                case "3":
                    gv_add.Columns[k_col_result].Visible = false;
                    gv_add.Columns[k_col_percent].Visible = false;
                    gv_add.Columns[k_col_achievement].Visible = true;
                    break;
                case "2":
                    gv_add.Columns[k_col_result].Visible = false;
                    gv_add.Columns[k_col_percent].Visible = true;
                    gv_add.Columns[k_col_achievement].Visible = true;
                    break;
                case "1":
                    gv_add.Columns[k_col_result].Visible = true;
                    gv_add.Columns[k_col_percent].Visible = false;
                    gv_add.Columns[k_col_achievement].Visible = true;
                    break;
                default:
                    gv_add.Columns[k_col_result].Visible = false;
                    gv_add.Columns[k_col_percent].Visible = false;
                    gv_add.Columns[k_col_achievement].Visible = false;
                    break;
            }
        }
    }

    /// <summary>
    /// Category change in the add row: rebinds a fresh one-row table, reselects the category,
    /// derives the record type from the first test offered and refills the result and proficiency
    /// lists.
    /// </summary>
    protected void ddlTestCategoryAdd_SelectedIndexChanged(object sender, EventArgs e)
    {

        // For the Add There is Only One Data Row
        // Get test id from drop down box where they choose test category
        DropDownList ddl = (DropDownList)sender;
        tCategory = ddl.SelectedItem.Value;

        // Clear the Data Source
        DataTable dt = new DataTable();
        // Rebinding a fresh empty row discards anything already typed in the add row.
        dt = CreateOneRowDataTable();

        // Clear the Session variable
        Session["DoSelectFirstTestCategory"] = false;

        // Bind the pertinent information
        gv_add.DataSource = dt;
        // Session["DoSelectFirstTestCategory"] was cleared just before this binding, so
        // LoadTestByCategory keeps the chosen tCategory.
        gv_add.DataBind();

        // An empty category skips presetting, leaving the freshly bound row as is.
        if (tCategory != "")
        {
            // Declare variables
            GridViewRow dr = gv_add.Rows[0];

            DropDownList ddl_testcategory_add = (DropDownList)dr.FindControl(_ddlTestCategoryAdd);
            foreach (ListItem item in ddl_testcategory_add.Items)
            {
                if (item.Value == tCategory)
                {
                    ddl_testcategory_add.ClearSelection();
                    item.Selected = true;
                    break;
                }
            }

            // TestName Add Section
            DropDownList ddlTestNameAdd = (DropDownList)dr.FindControl(_ddlTestNameAdd);
            // After the rebind the test-name dropdown's selected item is used to read the record
            // type, so visibility follows the selected test.
            tTestID = ddlTestNameAdd.SelectedItem.Value;

            // Get the Record Type
            recordType = GetRecordTypeFromTestRecord();

            // Make necessary columns visible
            switch (recordType)
            {
                case "4":
                    gv_add.Columns[k_col_result].Visible = false;
                    gv_add.Columns[k_col_percent].Visible = false;
                    gv_add.Columns[k_col_achievement].Visible = false;
                    break;
                case "3":
                    gv_add.Columns[k_col_result].Visible = false;
                    gv_add.Columns[k_col_percent].Visible = false;
                    gv_add.Columns[k_col_achievement].Visible = true;
                    break;
                case "2":
                    gv_add.Columns[k_col_result].Visible = false;
                    gv_add.Columns[k_col_percent].Visible = true;
                    gv_add.Columns[k_col_achievement].Visible = true;
                    break;
                case "1":
                    gv_add.Columns[k_col_result].Visible = true;
                    gv_add.Columns[k_col_percent].Visible = false;
                    gv_add.Columns[k_col_achievement].Visible = true;
                    break;
                default:
                    gv_add.Columns[k_col_result].Visible = false;
                    gv_add.Columns[k_col_percent].Visible = false;
                    gv_add.Columns[k_col_achievement].Visible = false;
                    break;
            }

            // Result Drop Down
            DropDownList ddlResult = (DropDownList)dr.FindControl("ddlResultAdd_MN");
            // The hidden result box in the fresh row sets the preselected result; a blank value
            // matches the blank item inserted first.
            ddlResult.DataSource = LoadResult();
            ddlResult.DataTextField = "ResultType";
            ddlResult.DataValueField = "ResultNumber";
            ddlResult.DataBind();
            ddlResult.Items.Insert(0, new ListItem("", ""));

            TextBox txtResult = (TextBox)dr.FindControl("txt_Result_Add_MN");
            ddlResult.SelectedValue = txtResult.Text;

            // Proficiency Drop Down
            DropDownList ddlProficiency = (DropDownList)dr.FindControl("ddlProficiencyAdd_MN");
            ddlProficiency.DataSource = LoadProficiency();
            ddlProficiency.DataTextField = "ProficiencyType";
            ddlProficiency.DataValueField = "ProficiencyType";
            ddlProficiency.DataBind();
            ddlProficiency.Items.Insert(0, new ListItem("", ""));

            TextBox txtProficiency = (TextBox)dr.FindControl("txt_Proficiency_Add_MN");
            ddlProficiency.SelectedValue = txtProficiency.Text;
        }

        gv_add.Visible = true;
    }
    
    /// <summary>
    /// Lists test categories for the dropdowns; with display index 1 only categories that contain a
    /// test the user marked IsShowOnScreen, otherwise all categories by name.
    /// </summary>
    protected System.Data.DataTable LoadCategory()
    {
        string strSQLquery;
        System.Data.DataTable dt;

        if (ddlDisplay.SelectedIndex == 1)
        {
            string scores_perferences_table_name = "TestScorePreferences";
            ZENRETIXTranslations.CurrentUserSettings currUserObject = (ZENRETIXTranslations.CurrentUserSettings)Session["currUserObject"];

            strSQLquery ="SELECT c.CategoryName, c.CategoryNumber, c.RecordType FROM " +table_static_test_categories + " c JOIN " + table_static_test_codes + " t ON ";
            strSQLquery +="t.CategoryNumber=c.CategoryNumber JOIN " + scores_perferences_table_name + " p ON ";
            strSQLquery +="t.TestID = p.TestId ";
            strSQLquery +="WHERE p.UserRecordNumber = " + currUserObject.UserID.ToString() + " ";
            strSQLquery +="AND p.IsShowOnScreen = true ";
            // The joins yield one row per matching test, so GROUP BY c.CategoryNumber collapses
            // them to one row per category.
            strSQLquery +="GROUP BY c.CategoryNumber ORDER BY c.CategoryName";
        }
        else
        {
            strSQLquery ="SELECT c.CategoryName, c.CategoryNumber, c.RecordType FROM " +table_static_test_categories + " c ORDER BY c.CategoryName";
        }
        // Get test category
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQLquery);

        // The first category becomes Session["SelectedCategory"], or "0" when none exist;
        // lb_submit_add_Click refuses to save while it is "0".
        if (dt.Rows.Count == 0)
        {
            Session["SelectedCategory"] = "0";
        }
        else
        {
            Session["SelectedCategory"] = System.Convert.ToString(dt.Rows[0]["CategoryNumber"]);
        }

        return dt;
    }

    /// <summary>
    /// Lists the tests of category tCategory that are valid in the session's school year and
    /// records the first test ID in Session["SelectedTest"].
    /// </summary>
    protected System.Data.DataTable LoadTestByCategory()
    {
        // While the Session flag is true, tCategory is replaced by the first category stored by
        // LoadCategory; handlers clear the flag to keep their own category.
        if ((bool)Session["DoSelectFirstTestCategory"])
        {
            tCategory = (string)Session["SelectedCategory"];
        }

        // Converted to an int so only a number is placed into the year conditions; a missing
        // Session value converts to 0.
        int schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        // Only displays tests offered for the specified school year
        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(tc.TestName, ' - ', Description) as TestName,  tc.TestID,  tc.RecordType FROM " + table_static_test_codes + " tc WHERE tc.CategoryNumber=" + System.Convert.ToInt32(tCategory).ToString() + "  AND (tc.StartYearAsOfFall IS NULL OR tc.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ")  AND (tc.EndYearAsOfFall IS NULL OR tc.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ")  ORDER BY tc.TestName;");

        // A NULL start or end year means open-ended; with year 2023, a test running 2020 to NULL
        // is listed and one ending in 2022 is not. No tests gives "0".
        if (dt.Rows.Count == 0)
        {
            Session["SelectedTest"] = "0";
        }
        else
        {
            Session["SelectedTest"] = System.Convert.ToString(dt.Rows[0]["TestID"]);
        }

        return dt;
    }

    /// <summary>
    /// All result types, used for the result dropdowns with ResultType as text and ResultNumber as
    /// value.
    /// </summary>
    protected System.Data.DataTable LoadResult()
    {
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ResultType, ResultNumber FROM " + table_standard_results_types + ";");
    }

    /// <summary>
    /// All proficiency types; the name serves as both text and value.
    /// </summary>
    protected System.Data.DataTable LoadProficiency()
    {
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProficiencyType FROM " + table_static_standards_prof_types + ";");
    }

    /// <summary>
    /// Opens the add form: resets the test state, binds a one-row table to the add grid, fills its
    /// dropdowns, hides the type-dependent columns and swaps the grid and link visibility.
    /// </summary>
    protected void lb_add_test_Click(object sender, EventArgs e)
    {
        // reset tCategory and tTestID
        tCategory = "0";
        // "0" makes LoadTestByCategory see no category until one is chosen.
        tTestID = "0";

        // Create a one row data table
        DataTable dt = new DataTable();
        dt = CreateOneRowDataTable();

        gv_add.DataSource = dt;
        // The add grid needs one data row for its template controls to exist, so they can be found
        // through Rows[0].
        gv_add.DataBind();

        // Get the row
        GridViewRow dr = gv_add.Rows[0];

        // Result Drop Down
        DropDownList ddlResult = (DropDownList)dr.FindControl("ddlResultAdd_MN");
        ddlResult.DataSource = LoadResult();
        ddlResult.DataTextField = "ResultType";
        ddlResult.DataValueField = "ResultNumber";
        ddlResult.DataBind();
        ddlResult.Items.Insert(0, new ListItem("", ""));

        TextBox txtResult = (TextBox)dr.FindControl("txt_Result_Add_MN");
        ddlResult.SelectedValue = txtResult.Text;

        // Proficiency Drop Down
        DropDownList ddlProficiency = (DropDownList)dr.FindControl("ddlProficiencyAdd_MN");
        ddlProficiency.DataSource = LoadProficiency();
        ddlProficiency.DataTextField = "ProficiencyType";
        ddlProficiency.DataValueField = "ProficiencyType";
        ddlProficiency.DataBind();
        ddlProficiency.Items.Insert(0, new ListItem("", ""));

        TextBox txtProficiency = (TextBox)dr.FindControl("txt_Proficiency_Add_MN");
        ddlProficiency.SelectedValue = txtProficiency.Text;

        // Hide the result, percentile and achievement columns
        gv_add.Columns[k_col_result].Visible = false;
        // The type-dependent columns stay hidden until a test is chosen and ddlTestNameAdd or
        // ddlTestCategoryAdd shows the right ones.
        gv_add.Columns[k_col_percent].Visible = false;
        gv_add.Columns[k_col_achievement].Visible = false;

        gv_add.Visible = true;
        // The score grid is hidden while adding so only one form is on screen.
        if (gv.Visible)
        {
            gv.Visible = false;
        }

        // Save and cancel replace the add link until lb_submit_add_Click or lb_cancel_add_Click
        // restores it.
        lbSave.Visible = true;
        lbCancel.Visible = true;
        lbAdd.Visible = false;
    }

    /// <summary>
    /// Inserts the add row as a new score for pStuRefNum, then returns to the score grid.
    /// </summary>
    protected void lb_submit_add_Click(object sender, EventArgs e)
    {
        // Get Category and Test
        string cat_value = (string)Session["SelectedCategory"];
        string test_value = (string)Session["SelectedTest"];

        // Refuses to save while Session shows no category or test; this happens when LoadCategory
        // or LoadTestByCategory found nothing, for example with display index 1 and no preferred
        // tests.
        if (cat_value.Equals("0") || test_value.Equals("0"))
        {
            SqlGenericFunctions.DisplayError("warning_type", "Please select a test category and name before saving. You may first need to select some tests from Grading>Transcripts>Test Score Selections.", this);
            return;
        }

        // Declare variables
        GridViewRow dr = gv_add.Rows[0];

        // Controls are found in row 0, the only row the add grid ever has.
        TextBox txtComment = (TextBox)dr.FindControl(_txtCommentAdd);
        TextBox txtScore = (TextBox)dr.FindControl(_txtScoreAdd);
        TextBox txtDate = (TextBox)dr.FindControl(_txtDateAdd);
        TextBox txtGrade = (TextBox)dr.FindControl(_txtGradeAdd);
        DropDownList ddltestname = (DropDownList)dr.FindControl(_ddlTestNameAdd);

        int iResult = 0;
        int iPercentile = 0;
        string proficiency = "";

        // Get Current Result, Percentile, and Proficiency Data
        DropDownList ddlResultControl = (DropDownList)dr.FindControl("ddlResultAdd_MN");
        TextBox txtPercentil2Control = (TextBox)dr.FindControl("txtPercentileAdd_MN");
        DropDownList ddlProficiencyControl = (DropDownList)dr.FindControl("ddlProficiencyAdd_MN");

        // Cannot parse if the values are left empty. Therefore check first.
        iResult = (ddlResultControl.SelectedValue == "") ? -1 : int.Parse(ddlResultControl.Text);
        // Same rule as in the update: empty text gives -1 (NULL), other text goes to int.Parse.
        iPercentile = (txtPercentil2Control.Text == "") ? -1 : int.Parse(txtPercentil2Control.Text);
        proficiency = MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddlProficiencyControl.SelectedValue);

        // Extract values
        string comments = txtComment.Text;
        comments = GalmeNia.Common_thread_safe.StringCleaner(comments);
        string score = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txtScore.Text);
        string date = txtDate.Text;

        // Verify date
        short datetype = -1;
        // The returned date is already quoted, so the INSERT places it without quotes; -1 stops
        // the save with an alert.
        ParseAssessmentDate(ref date, out datetype);

        // Exit if date is in wrong format
        if (datetype == -1)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "dateScript", "<script language='javascript'>alert('The date is not in a recognized format.'); </script>", false);
            return;
        }
        else
        {
            // Clear warning message
            lblMessage.Text = "";
            lblMessage.Visible = false;
        }

        string grade = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txtGrade.Text);
        // The test ID is taken from the add row's test dropdown, not from Session["SelectedTest"].
        string test_code = MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddltestname.SelectedValue);

        // Insert new row into database
        string strSQLStatement = "INSERT INTO " + table_testscores + " (Score, TestID, Grade, TestScoresComment, Date, DateType, StuRefNum, Result, Percentile, Proficiency, CreationDate ) VALUES ('" + score + "', '" + test_code + "', '" + grade + "', '" + comments + "',  "+ date +", '" + datetype + "', '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(pStuRefNum) + "' ";

        // Values are appended in the order of the column list: Result, Percentile, Proficiency,
        // then CreationDate; each branch adds its own leading comma.
        if (iResult != -1)
        {
            strSQLStatement = strSQLStatement + ",";
            strSQLStatement = strSQLStatement + iResult;
        }
        else
        {
            strSQLStatement = strSQLStatement + ",NULL";
        }
        if (iPercentile != -1)
        {
            strSQLStatement = strSQLStatement + ",";
            strSQLStatement = strSQLStatement + iPercentile;
        }
        else
        {
            strSQLStatement = strSQLStatement + ",NULL";
        }
        if (proficiency != "")
        {
            strSQLStatement = strSQLStatement + ", '" + proficiency + "' ";
        }
        else
        {
            strSQLStatement = strSQLStatement + ",NULL";
        }

        // CreationDate is set by the database clock at insert time.
        strSQLStatement = strSQLStatement + ",NOW()";

        strSQLStatement = strSQLStatement + ");";

        TelmeLio.DataAccess.RunNonQueryTransaction(strSQLStatement);

        //DataGrid Section
        gv.EditIndex = -1;  // so that the data is the original row
        // Reload so the new score appears, then restore the normal grid and links.
        LoadStudentTestsGrid_MN();
        lbAdd.Visible = true;
        gv.Visible = true;
        gv_add.Visible = false;
        lbSave.Visible = false;
        lbCancel.Visible = false;
    }


    /// <summary>
    /// Leaves the add form without saving and restores the score grid and add link.
    /// </summary>
    protected void lb_cancel_add_Click(object sender, EventArgs e)
    {
        gv.EditIndex = -1;  // so that the data is the original row
        LoadStudentTestsGrid_MN();
        lbAdd.Visible = true;
        gv.Visible = true;
        gv_add.Visible = false;
        lbSave.Visible = false;
        lbCancel.Visible = false;
    }

    /// <summary>
    /// Normalizes a month/year string into year/month/00 form for the database, filling theMessage
    /// when the text is invalid; strings of other lengths pass through unchanged.
    /// </summary>
    protected bool CheckDate(out string theDate, out string theMessage, string newDate)
    {
        // Be sure that the date isn't loaded with junk for more complex DB functions
        theDate = DateTime.MinValue.ToShortDateString();

        // No date
        theMessage = "";
        bool isDate = false;

        // Trim the date - remove spaces at start or end
        newDate = newDate.Trim();

        // The branch is chosen by length: 6 characters means M/YYYY, 7 means MM/YYYY.
        switch (newDate.Length)
        {
            // Example "3/2007": the slash must sit at index 1, so the month is one digit.
            case 6:
                // Month and year with a single digit month (M/YYYY)
                if ((newDate.Split('/')).Length != 2)
                {
                    theMessage = "The Date is not valid. Please enter a valid date in the form of MM/DD/YYYY or MM/YYYY";
                }
                else if (newDate.IndexOf("/") != 1)
                {
                    theMessage = "The Date is not valid. Please enter a valid date in the form of MM/DD/YYYY or MM/YYYY";
                }
                else
                {
                    // Get month and year
                    int mon = int.Parse(newDate.Substring(0, 1));
                    // Year is the four characters after the slash; the year must be after 1970 and
                    // not later than the current year.
                    int year = int.Parse(newDate.Substring(2, 4));

                    // Verify that the month and year are acceptable
                    if ((mon > 0 && mon < 12) && (year > 1970 && year <= DateTime.Now.Year))
                    {
                        // A zero is prepended to the one-digit month and the day is 00: "3/2007"
                        // becomes "2007/03/00".
                        theDate = year.ToString() + "/0" + mon.ToString() + "/00";
                        break;
                    }
                    else
                    {
                        theMessage = "The Date is not valid. Please enter a valid date in the form of MM/DD/YYYY or MM/YYYY";
                    }
                }
                break;

            // Example "11/2007": the slash must sit at index 2.
            case 7:
                // Month and year with a two digit month (MM/YYYY)
                if ((newDate.Split('/')).Length != 2)
                {
                    theMessage = "The Date is not valid. Please enter a valid date in the form of MM/DD/YYYY or MM/YYYY";
                }
                else if (newDate.IndexOf("/") != 2)    // The / must follow a two digit month
                {
                    theMessage = "The Date is not valid. Please enter a valid date in the form of MM/DD/YYYY or MM/YYYY";
                }
                else
                {
                    // Get month and year
                    int mon = int.Parse(newDate.Substring(0, 2));
                    int year = int.Parse(newDate.Substring(3, 4));

                    // Verify that the month and year are acceptable
                    if ((mon > 0 && mon < 13) && (year > 1970 && year <= DateTime.Now.Year))
                    {
                        // The month is not zero-padded here, so "03/2007" becomes "2007/3/00" and
                        // "11/2007" becomes "2007/11/00".
                        theDate = year.ToString() + "/" + mon.ToString() + "/00";
                        break;
                    }
                    else
                    {
                        theMessage = "The Date is not valid. Please enter a valid date in the form of MM/DD/YYYY or MM/YYYY";
                    }
                }
                break;

            // For any other case default to sending value as sent
            default:
                // Full dates and other lengths are passed on unchanged with no message.
                theDate = newDate;
                break;
        }

        return isDate;
    }

    /// <summary>
    /// Rewrites the Date column of each row, expecting fixed positions MM/DD/YYYY: a 00 day becomes
    /// MM/YYYY, and a date equal to DateTime.MinValue becomes blank.
    /// </summary>
    protected DataTable ProcessSpecialDates(DataTable dataTable)
    {
        foreach (DataRow dr in dataTable.Rows)
        {
            string dateAsString = dr["Date"].ToString();
            // Fixed offsets: day at 3-4, year at 6-9, month at 0-1, so "03/00/2007" yields day
            // "00" and becomes "03/2007"; shorter strings make Substring throw.
            string day = dateAsString.Substring(3, 2);
            string year = dateAsString.Substring(6, 4);
            string month = dateAsString.Substring(0, 2);

            // If day = 00, only show the month and year
            if (day == "00")
            {
                // Get only the month
                dr["Date"] = month + '/' + year;
            }
            else if (DateTime.Parse(dateAsString) == DateTime.MinValue)
            {
                // A row holding DateTime.MinValue is shown as an empty date.
                dr["Date"] = "";
            }
        }
        return dataTable;
    }

    /// <summary>
    /// Builds the schema the add grid's templates bind to, with one row whose first two columns are
    /// empty strings; DataRowCollection.Add fills the remaining columns with DBNull.
    /// </summary>
    protected DataTable CreateOneRowDataTable()
    {
        DataTable dt = new DataTable();
        dt.Clear();

        // Create the columns
        dt.Columns.Add("SequenceID", typeof(String));
        dt.Columns.Add("StuRefNum", typeof(String));
        dt.Columns.Add("TestID", typeof(String));
        dt.Columns.Add("CategoryNumber", typeof(String));
        dt.Columns.Add("TestName", typeof(String));
        dt.Columns.Add("Date", typeof(String));
        dt.Columns.Add("Grade", typeof(String));
        dt.Columns.Add("Score", typeof(String));
        dt.Columns.Add("ResultNumber", typeof(String));
        dt.Columns.Add("ResultType", typeof(String));
        dt.Columns.Add("Percentile", typeof(String));
        dt.Columns.Add("ProficiencyType", typeof(String));
        dt.Columns.Add("Comment", typeof(String));

        // Add one row of epmty strings
        dt.Rows.Add(new object[] { "", "" });

        return dt;
    }

    /// <summary>
    /// Classifies a user-typed date as full (0), month/year (1) or year only (2) and replaces it
    /// with the quoted MySQL form; datetype stays -1 when no pattern matches.
    /// </summary>
    protected void ParseAssessmentDate(ref string imm_date, out short datetype)
    {
        // Parse a date sent via AJAX by a user, and determine the type of date.
        // 0 - full date, 1 - month, year, 2 - year

        imm_date = imm_date.Trim();
        // An empty date becomes today's short date string, which only matches the full pattern if
        // the culture writes dates as month/day/year.
        if (imm_date == "")
        {
            // if date is missing, assume the test is based on today's date
            imm_date = DateTime.Today.ToShortDateString();
        }

        // Verify the date with regular expressions to see
        // that the user has entered a valid date (.NET library)
        datetype = -1;

        // ex. 03/31/2007
        string datefull = "^(([1-9])|(0[1-9])|(1[0-2]))/(([0-9])|([0-2][0-9])|(3[0-1]))/(([0-9][0-9])|((19|20)[0-9][0-9]))$" ;

        // ex. 03/2007
        string datepartial = "^(([1-9])|(0[1-9])|(1[0-2]))/(([0-9][0-9])|((19|20)[0-9][0-9]))$";

        // ex. 2007
        string dateyearonly = "^(([0-9][0-9])|((19|20)[0-9][0-9]))$";
        //your validator
        System.Configuration.RegexStringValidator fulldate = new System.Configuration.RegexStringValidator(datefull);
        // RegexStringValidator.Validate throws when the string does not match, so each check below
        // is a try/catch.
        System.Configuration.RegexStringValidator partialdate = new System.Configuration.RegexStringValidator(datepartial);
        System.Configuration.RegexStringValidator yearonly = new System.Configuration.RegexStringValidator(dateyearonly);

        try
        {
            // Example "3/31/2007" matches only this pattern; "03/2007" only the partial one;
            // "2007" only the year one; "2007-03-31" matches none and leaves -1.
            fulldate.Validate(imm_date);

            // Full date found
            datetype = 0;
        }
        catch
        {
            // Not a full date
        }

        try
        {
            // The three patterns differ in slash count (two, one or none), so at most one match
            // can set datetype.
            partialdate.Validate(imm_date);

            // Partial date found
            datetype = 1;
        }
        catch
        {
            // Not a partial date
        }

        try
        {
            // Two-digit years such as "07" also pass the year-only pattern.
            yearonly.Validate(imm_date);

            // Year found
            datetype = 2;
        }
        catch
        {
            // Not a year only
        }

        // Modify SQL statement according to date retrieved
        if (imm_date.Length > 0)
        {
            // Only the matched kind is reformatted; with -1 the string is left as trimmed, and the
            // callers stop on that value.
            if (datetype == 0)
            {
                // The single quotes are added here so callers can place imm_date directly into
                // SQL.
                imm_date = "\'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(imm_date) + "\'";
            }
            else if (datetype == 1)
            {
                imm_date = "\'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL_NoDay(imm_date) + "\'";
            }
            else if (datetype == 2)
            {
                imm_date = "\'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL_NoDayOrMonth(imm_date) + "\'";
            }
        }
        else
        {
            imm_date = "\'" + DateTime.Today.ToShortDateString() + "\'";
        }
    }

    /// <summary>
    /// Restores the saved sort order into ddlSort, defaulting to "t.TestName, s.Date".
    /// </summary>
    protected void LoadStudentTestScorePrefs()
    {
        string loaded_sortorder = PrireTia.Common.LoadPreference("StudentTestScore_Sort", "t.TestName, s.Date");
        // The stored value "t.SortOrder, s.Date" is mapped onto "t.TestName, s.Date"; Page_Load
        // then saves the mapped value back.
        if (loaded_sortorder == "t.SortOrder, s.Date") // Replace the old default sort order with t.TestName, s.Date
        {
            loaded_sortorder = "t.TestName, s.Date";
        }
        // Sets the dropdown only; Page_Load copies the selection into sort afterwards.
        ddlSort.SelectedValue = loaded_sortorder;
    }

    /// <summary>
    /// Saves ddlSort's current value, so it must be called after the selection has changed.
    /// </summary>
    protected void SaveStudentTestScorePrefs()
    {
        PrireTia.Common.SavePreference("StudentTestScore_Sort", ddlSort.SelectedValue);
    }
}
