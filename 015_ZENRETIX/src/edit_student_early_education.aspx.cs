/*
 * Drives a page that shows and edits a student's early-education records for the session year. A
 * grade filter and a student combo box pick the student, and a list view shows that student's rows
 * from earlyeducation_mn with edit, update, delete, add-row and import-from-prior-year actions.
 * Page_Load picks the starting student from the session, and the navigation handlers set
 * pStuRefNum and call LoadStudentData, which fills the header labels and rebinds the list through
 * LoadStudentEarlyEducationData. The current reference number lives in ViewState, the chosen
 * StudentID is mirrored in Session["studentID"] so it carries over to later visits, and
 * Session["schoolSpecsYear"] decides which year's rows load and which field groups show. Writes
 * are SQL statements built as text and run through DataAccess, and after a write the list is
 * reloaded from the database.
 */
using GalmeNia;
using BririVio;
using NorleTro;
using System;
using System.Data;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TelmeLio;

/// <summary>
/// This page maintains early education attributes.
/// </summary>
public partial class edit_student_early_education : System.Web.UI.Page
{
    #region Properties

    /// <summary>
    /// The user's edit right, kept in ViewState so it survives postbacks after Page_Load sets it on
    /// the first request. Postbacks read it back in PreRender to decide whether display items offer
    /// Edit and Delete. A value that was never stored reads as false.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            // ViewState gives null for a key that has never been assigned, so this check must come
            // before the unboxing cast, which would throw NullReferenceException on null.
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                // Unboxes the stored value. Storing anything other than a bool under this key
                // would make this cast throw InvalidCastException.
                return (bool)ViewState["edit_allowed"];
            }
        }
        set
        {
            // ViewState is serialized into this page's hidden field, so the value comes back on
            // postbacks of this page but is not seen by other pages.
            ViewState["edit_allowed"] = value;
        }
    }

    /// <summary>
    /// Reference number (StuRefNum) of the student on screen. The early-education select,
    /// LoadOneRow, the prior-year copy, RowUpdating and RowDelete all key their SQL on it, and
    /// LoadStudentData is passed it by every caller in this page.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            // A direct cast of a null ViewState entry to string yields null rather than throwing,
            // and the check below relies on that.
            string result = (string)ViewState["StuRefNum"];
            if (result != null)
            {
                return result;
            }
            else
            {
                // Before any student is chosen the value is an empty string. Convert.ToInt64 on it
                // throws FormatException, so the insert and update paths need a student to have
                // been loaded first.
                return string.Empty;
            }
        }
        set
        {
            // Written by Page_Load, the student combo handler, the previous/next buttons and the
            // grade change, so it tracks whichever of those ran last.
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// State-report privilege level taken from CurrentUserSettings on the first request. PreRender
    /// compares it with 1 when it sets Edit and Delete visibility on display items. A value that
    /// was never stored reads as 0.
    /// </summary>
    public int stateRpt_Privs
    {
        get
        {
            // Same null guard as edit_allowed: an unset key gives null, and unboxing null to int
            // would throw.
            if (ViewState["stateRpt_Privs"] == null)
            {
                return (int)0;
            }
            else
            {
                return (int)ViewState["stateRpt_Privs"];
            }
        }
        // Stored as a boxed int, so the getter's (int) cast matches only if callers keep assigning
        // int values.
        set { ViewState["stateRpt_Privs"] = value; }
    }

    #endregion

    /// <summary>
    /// Escapes special characters such as quotes and backslashes through the MySQL connector's
    /// EscapeString, so a value can sit inside a single-quoted SQL literal. It adds no quotes
    /// itself, so each caller wraps the result in quotes.
    /// </summary>
    private static string EscapeSql(string value)
    {
        // A null input is returned as null without calling EscapeString. Concatenating that null
        // into a SQL string gives an empty literal.
        return value == null ? value : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
    }

    /// <summary>
    /// First-request setup. It may redirect by year, sets the district panels, records privileges,
    /// fills the grade list and chooses the starting student: the one remembered in
    /// Session["studentID"] when the combo box accepts it, otherwise the first student of the
    /// selected filter. Postbacks skip all of this and rely on the ViewState properties and the
    /// event handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Current year's students table name, resolved once and reused by the membership check and
        // the reference-number lookup below.
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");

        // All setup runs on the initial request only. On postbacks the controls keep their state
        // and the event handlers do their own loading.
        if (!this.Page.IsPostBack)
        {
            // A session year of 2022 or later sends the user to a different page. Convert.ToInt16
            // of a missing session value gives 0, so in that case there is no redirect and loading
            // goes on.
            if (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) >= 2022)
            {
                string url = "~/mn_ralvobex_edit_student_early_education.aspx";

                // The single-argument Response.Redirect ends the current response, so nothing
                // below runs for those years.
                Response.Redirect(url);
            }

            #region Common check

            // Without a district login the not-in-district panel is shown and first-load setup
            // continues below.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                // With a district login the in-district panel is shown instead.
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;

                // Returning here means a district login skips the privilege, grade and student
                // loading that follows.
                return;
            }

            #endregion

            #region Read-Only Settings

            // The argument 7 selects which privilege GetCurrentUserPriv reports. The result is
            // stored in ViewState so PreRender can read it on later postbacks.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(7);

            if (!edit_allowed)
            {
                // Only the read-only notice is switched on here. The Edit and Delete buttons are
                // handled during PreRender.
                lbl_Read_Only.Visible = true;
            }

            #endregion

            #region Check Rights to State Report

            // Cached in ViewState because CurrentUserSettings is not queried again on postbacks.
            stateRpt_Privs = CurrentUserSettings.GetCurrentUserSettings().StateRptPriv;

            #endregion

            // Must run before the next line reads SelectedItem. LoadGrades puts 'All Active' at
            // index 0, so that is the default filter on first load.
            LoadGrades();

            // Paints the dropdown for the current filter, which is 'All Active' (cyan) right after
            // LoadGrades.
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // Computed up front as the fallback. LoadFirstStudent may switch the filter to 'All'
            // when the active or inactive filter finds nobody, and it returns '' when nothing is
            // found.
            string firststudent = LoadFirstStudent();
            // "0" is the marker for no remembered student. The branches below treat a missing
            // session entry the same way.
            string student_session = "0";

            #region Retain last student edited

            // A missing session entry is treated as no remembered student.
            if (Session["studentID"] == null)
            {
                student_session = "0";
            }
            else
            {
                // The remembered StudentID from an earlier visit or navigation on this page.
                student_session = Session["studentID"].ToString();
            }

            // With nothing remembered, the first student of the current filter is selected.
            if (student_session == "0")
            {
                wc_students.SelectedValue = firststudent;
            }
            else
            {
                // Tries to reselect the remembered student. The check below treats an empty
                // SelectedValue after this assignment as meaning that student could not be
                // selected.
                wc_students.SelectedValue = student_session;

                if (wc_students.SelectedValue == "")
                {
                    // Falls back to the first student of the current filter.
                    wc_students.SelectedValue = firststudent;
                }
                else
                {
                    // Reads the IsMember flag of the remembered student from this year's table.
                    // The ID is escaped and quoted because it is spliced into the SQL text.
                    DataTable ismember_dt = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + _student_table + " WHERE StudentID = '" + EscapeSql(wc_students.SelectedValue) + "';");

                    // No row means the remembered ID is not in this year's students table. The
                    // session entry is cleared and the page is requested again, so the next first
                    // load takes the "0" branch.
                    if (ismember_dt.Rows.Count == 0)
                    {
                        Session["studentID"] = null;

                        // Redirecting to the current absolute URL starts a fresh request, now with
                        // the cleared session entry.
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }
                    else
                    {
                        // Convert.ToBoolean on a DBNull IsMember throws InvalidCastException. A
                        // true flag leaves the filter as it is.
                        if (!Convert.ToBoolean(ismember_dt.Rows[0]["IsMember"]))
                        {
                            // Index 2 is 'All', because LoadGrades inserts 'All Active', 'All
                            // Inactive' and 'All' at positions 0, 1 and 2.
                            ddl_grades.SelectedIndex = 2;
                            // The dropdown is repainted because the selected filter has just
                            // changed.
                            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                        }
                    }
                }
            }

            #endregion

            // Whichever branch ran, the combo box now holds the chosen StudentID.
            string studentid = wc_students.SelectedValue;
            // Saving it back to the session lets the next visit to this page start on the same
            // student.
            Session["studentID"] = studentid;

            // Turns the StudentID into the StuRefNum that every other query uses. When no student
            // was found the value is '', no row comes back, and Rows[0] throws
            // IndexOutOfRangeException.
            string stu_ref_no = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + _student_table + " WHERE StudentID = '" + EscapeSql(studentid) + "';").Rows[0]["StuRefNum"].ToString();

            pStuRefNum = stu_ref_no;

            // Fills the header labels and binds the early-education list for this student.
            LoadStudentData(pStuRefNum);

            // Keyboard focus goes to the student finder once the page renders.
            wc_students.Focus();
        }
    }

    /// <summary>
    /// Returns the StudentID of the first row of the student list for the selected grade filter, or
    /// '' when the list is empty. 'All Active', 'All Inactive' and 'All' use the district or
    /// building loader depending on the login, then fall back to grade "98" with false. The active
    /// and inactive filters fall back once more to the 'All' list. Any other value is a grade key,
    /// with 'Adults' mapped to "98".
    /// </summary>
    protected string LoadFirstStudent()
    {
        // Read from the dropdown rather than passed in, so callers must set the filter before
        // calling.
        string grade = ddl_grades.SelectedValue;

        DataTable stu_dt = new DataTable();
        // member stays true on every path below. is_active and is_inactive are the flags that
        // change between the filters.
        bool member = true;
        bool is_active = true;
        bool is_inactive = true;

        // The case labels match the texts LoadGrades inserts. Insert(int, string) gives those
        // items a value equal to their text.
        switch (grade)
        {
            // 'All' asks for both active and inactive students.
            case "All":
                is_active = true;
                is_inactive = true;
                // A district login lists students across the district; otherwise the building
                // loader is used.
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    stu_dt = Student.LoadStudentNamesDistrict(member, is_active, is_inactive);
                }
                else
                {
                    stu_dt = Student.LoadStudentNamesBuilding(member, is_active, is_inactive);
                }
                // An empty result falls back to the grade "98" list with false as the second
                // argument. The page's own student query maps Grade 98 to 'Adult'.
                if (stu_dt.Rows.Count == 0)
                {
                    stu_dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            // 'All Active' asks for active students only.
            case "All Active":
                is_active = true;
                is_inactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    stu_dt = Student.LoadStudentNamesDistrict(member, is_active, is_inactive);
                }
                else
                {
                    stu_dt = Student.LoadStudentNamesBuilding(member, is_active, is_inactive);
                }
                if (stu_dt.Rows.Count == 0)
                {
                    stu_dt = Student.LoadStudentNamesByGrade("98", false);
                    // Second fallback. When the grade "98" lookup is empty too, the filter is
                    // switched to 'All' and reloaded with both flags true, so the dropdown and the
                    // returned student match.
                    if (stu_dt.Rows.Count == 0)
                    {
                        // This changes the filter the user sees. Later previous/next or combo
                        // requests read 'All' from the dropdown as well.
                        ddl_grades.SelectedValue = "All";
                        is_active = true;
                        is_inactive = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            stu_dt = Student.LoadStudentNamesDistrict(member, is_active, is_inactive);
                        }
                        else
                        {
                            stu_dt = Student.LoadStudentNamesBuilding(member, is_active, is_inactive);
                        }
                    }
                }
                break;
            // 'All Inactive' mirrors 'All Active' with the flags swapped, including the same
            // two-step fallback.
            case "All Inactive":
                is_active = false;
                is_inactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    stu_dt = Student.LoadStudentNamesDistrict(member, is_active, is_inactive);
                }
                else
                {
                    stu_dt = Student.LoadStudentNamesBuilding(member, is_active, is_inactive);
                }
                if (stu_dt.Rows.Count == 0)
                {
                    // Same grade "98" fallback as the active case.
                    stu_dt = Student.LoadStudentNamesByGrade("98", false);
                    if (stu_dt.Rows.Count == 0)
                    {
                        // Same switch to 'All' as the active case, so an empty inactive list ends
                        // on the full list.
                        ddl_grades.SelectedValue = "All";
                        is_active = true;
                        is_inactive = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            stu_dt = Student.LoadStudentNamesDistrict(member, is_active, is_inactive);
                        }
                        else
                        {
                            stu_dt = Student.LoadStudentNamesBuilding(member, is_active, is_inactive);
                        }
                    }
                }
                break;
            // Any other value is a real grade entry from the database list.
            default:
                member = true;
                // 'Adults' uses the same grade "98" call as the fallbacks. Any other value, for
                // example "3", is passed as the grade key with member true.
                if (grade == "Adults")
                {
                    stu_dt = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    stu_dt = Student.LoadStudentNamesByGrade(grade, member);
                }
                break;
        }

        // Example: a filter with three students returns the first row's StudentID. With none it
        // returns '' and the caller decides what to do.
        if (stu_dt.Rows.Count > 0)
        {
            return stu_dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Builds the same filtered student list as LoadFirstStudent but returns the whole table and
    /// passes limit and expression to the district and building loaders. It never changes the
    /// dropdown and has a single fallback, to the grade "98" list. Every caller in this page passes
    /// empty strings for limit and expression.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable stu_dt = new DataTable();
        bool member = true;
        bool is_active = true;
        bool is_inactive = true;

        // Same filter texts as LoadFirstStudent, so a filter added to LoadGrades has to be handled
        // in both switches.
        switch (grade)
        {
            // Both flags true: active and inactive students.
            case "All":
                is_active = true;
                is_inactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    stu_dt = Student.LoadStudentNamesDistrict(member, limit, expression, is_active, is_inactive);
                }
                else
                {
                    stu_dt = Student.LoadStudentNamesBuilding(member, limit, expression, is_active, is_inactive);
                }
                // An empty 'All' list falls back to the grade "98" rows.
                if (stu_dt.Rows.Count == 0)
                {
                    stu_dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            // Active students only.
            case "All Active":
                is_active = true;
                is_inactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    stu_dt = Student.LoadStudentNamesDistrict(member, limit, expression, is_active, is_inactive);
                }
                else
                {
                    stu_dt = Student.LoadStudentNamesBuilding(member, limit, expression, is_active, is_inactive);
                }
                // Unlike LoadFirstStudent, an empty result here is not retried as 'All'.
                if (stu_dt.Rows.Count == 0)
                {
                    stu_dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            // Inactive students only.
            case "All Inactive":
                is_active = false;
                is_inactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    stu_dt = Student.LoadStudentNamesDistrict(member, limit, expression, is_active, is_inactive);
                }
                else
                {
                    stu_dt = Student.LoadStudentNamesBuilding(member, limit, expression, is_active, is_inactive);
                }
                // Empty inactive list: grade "98" fallback, nothing further.
                if (stu_dt.Rows.Count == 0)
                {
                    stu_dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            default:
                member = true;
                // 'Adults' and the numeric grades take the by-grade loader, with false for Adults
                // and true for any other grade.
                if (grade == "Adults")
                {
                    stu_dt = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    stu_dt = Student.LoadStudentNamesByGrade(grade, member);
                }
                break;
        }

        // May be empty. The previous/next handlers index into it, so an empty table makes them
        // throw.
        return stu_dt;
    }

    /// <summary>
    /// Fills the main student combo box when it requests items. Items are bound from the list for
    /// the selected grade, with FullName shown and StudentID as each item's value, which is what
    /// Page_Load and the selection handler read back.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable stu_dt;
        short maxsug = 150;
        string limit = "LIMIT " + maxsug.ToString();

        // The list follows the grade filter, so changing the filter changes what the finder
        // offers.
        stu_dt = LoadStudents("", "", ddl_grades.SelectedValue);


        // StudentID, not StuRefNum, becomes the item value. The selection handler converts it with
        // a lookup.
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = stu_dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// Switches the display to the student picked in the finder. The chosen StudentID is resolved
    /// to its StuRefNum, stored in the session and ViewState, and LoadStudentData refreshes the
    /// header and list.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        string studentid = wc_students.SelectedValue;

        // Style attributes on list items are not kept in ViewState, so the grade colours have to
        // be reapplied on this postback.
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // An empty value, for example text typed without picking an item, leaves the current
        // student on screen.
        if (studentid != "")
        {
            // Remembered for the next visit to this page.
            Session["studentID"] = studentid;

            // Rows[0] throws IndexOutOfRangeException if the ID is missing from this year's
            // students table.
            string stu_ref_no = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + _student_table + " WHERE StudentID = '" + EscapeSql(studentid) + "';").Rows[0]["StuRefNum"].ToString();

            pStuRefNum = stu_ref_no;

            LoadStudentData(pStuRefNum);
        }

        // Focus goes back to the finder for the next search.
        wc_students.Focus();
    }

    /// <summary>
    /// Copies last year's early-education rows for the current student into this year, then
    /// reloads. The reload must come second so the list includes the copied rows.
    /// </summary>
    protected void btn_import_early_education_Click(object sender, EventArgs e)
    {
        // Copies nothing when the student has no row in last year's students table.
        LoadStudentDataFromPriorYear(pStuRefNum);

        LoadStudentData(pStuRefNum);
    }

    /// <summary>
    /// Steps to the previous student in the filtered list and wraps from the first row to the last.
    /// The position is found by matching pStuRefNum against StuRefNum. A student not found in the
    /// list counts as row 0, so it also jumps to the last row.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable stu_dt = LoadStudents("", "", ddl_grades.SelectedValue);

        // Reapplied because list-item colours are lost on postback.
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // Index of the last row. With an empty list it is -1 and Rows[-1] below throws.
        int max_rows = stu_dt.Rows.Count - 1;
        int this_row = 0;
        string thisstu = "";

        // Linear search for the current student. The loop breaks at the first match, so a
        // duplicate StuRefNum resolves to its first position.
        for (int i = 0; i < stu_dt.Rows.Count; i++)
        {
            thisstu = stu_dt.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == thisstu)
            {
                this_row = i;
                break;
            }
        }

        string newstudent = "";
        string newstudentid = "";

        // Example: with 5 rows and the current student at index 0, index 4 is chosen. With the
        // student at index 3, index 2 is chosen.
        if (this_row == 0)
        {
            newstudent = stu_dt.Rows[max_rows]["StuRefNum"].ToString();
            newstudentid = stu_dt.Rows[max_rows]["StudentID"].ToString();
        }
        else
        {
            newstudent = stu_dt.Rows[this_row - 1]["StuRefNum"].ToString();
            newstudentid = stu_dt.Rows[this_row - 1]["StudentID"].ToString();
        }

        // The combo box, the session and pStuRefNum are all moved to the new student, so the
        // display, later reloads and the next visit agree.
        wc_students.SelectedValue = newstudentid;
        Session["studentID"] = newstudentid;

        pStuRefNum = newstudent;

        // Refreshes the header and list for the student just chosen.
        LoadStudentData(pStuRefNum);

        wc_students.Focus();
    }

    /// <summary>
    /// Steps to the next student in the filtered list and wraps from the last row to the first,
    /// using the same position search as the previous button.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable stu_dt = LoadStudents("", "", ddl_grades.SelectedValue);

        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // Last index. An empty list gives -1, and Rows[0] below then throws.
        int max_rows = stu_dt.Rows.Count - 1;
        int this_row = 0;
        string thisstu = "";

        // Same first-match search as the previous handler.
        for (int i = 0; i < stu_dt.Rows.Count; i++)
        {
            thisstu = stu_dt.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == thisstu)
            {
                this_row = i;
                break;
            }
        }

        string newstudent = "";
        string newstudentid = "";

        // Example: 5 rows with the current student at index 4 wraps to index 0, and index 1 moves
        // to index 2. A student not in the list leaves this_row at 0, so the second row is chosen,
        // or row 0 again when the list has one row.
        if (this_row == max_rows)
        {
            newstudent = stu_dt.Rows[0]["StuRefNum"].ToString();
            newstudentid = stu_dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            newstudent = stu_dt.Rows[this_row + 1]["StuRefNum"].ToString();
            newstudentid = stu_dt.Rows[this_row + 1]["StudentID"].ToString();
        }

        // Keeps the finder, session and ViewState in step with the new student.
        wc_students.SelectedValue = newstudentid;
        Session["studentID"] = newstudentid;

        pStuRefNum = newstudent;

        // Reloads the header and list for that student.
        LoadStudentData(pStuRefNum);

        wc_students.Focus();
    }

    /// <summary>
    /// Returns district students with member, active and inactive all true, whatever the user's
    /// login scope or grade filter. An empty result falls back to the grade "98" list.
    /// </summary>
    protected DataTable LoadSiblings(string limit, string expression)
    {
        DataTable stu_dt = new DataTable();

        // The district loader is used even for building logins, so siblings can come from any
        // building.
        stu_dt = Student.LoadStudentNamesDistrict(true, limit, expression, true, true);

        // Same grade "98" fallback the student loaders use.
        if (stu_dt.Rows.Count == 0)
        {
            stu_dt = Student.LoadStudentNamesByGrade("98", false);
        }

        return stu_dt;
    }

    /// <summary>
    /// Preselects the first district student in the given sibling combo box, or "0" when there are
    /// none, and asks the early-education update panel to re-render. Items are not bound here; the
    /// combo box gets them from its ItemsRequested handler.
    /// </summary>
    protected void LoadSiblingNames(RadComboBox wc_sibling_which_sibling)
    {
        DataTable stu_dt = new DataTable();

        // Same district query as LoadSiblings without limit or expression, used only to find a
        // default value.
        stu_dt = Student.LoadStudentNamesDistrict(true, true, true);

        string firststudent = "";

        if (stu_dt.Rows.Count > 0)
        {
            firststudent = stu_dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            // "0" is also the value new rows store in every empty sibling slot.
            firststudent = "0";
        }

        // Sets the value only. The visible text is not changed here.
        wc_sibling_which_sibling.SelectedValue = firststudent;

        // Update() re-renders the panel in a partial postback. UpdatePanel.Update throws
        // InvalidOperationException when the panel's UpdateMode is Always.
        update_panel_early_education.Update();
    }

    #region Load Siblings

    /// <summary>
    /// Gives the slot-1 sibling combo box its items when it asks for them. The nine handlers below
    /// do the same for slots 2 to 10.
    /// </summary>
    protected void wc_sibling_1_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable stu_dt;
        short maxsug = 150;
        string limit = "LIMIT " + maxsug.ToString();

        // The district list from LoadSiblings, independent of the grade filter.
        stu_dt = LoadSiblings("", "");

        // The sender is the combo box inside the edited list item. Casting it lets the handler
        // bind that control without a page field.
        RadComboBox wc = (RadComboBox)sender;
        // FullName is shown and StudentID is stored, matching what the slot-1 selection handler
        // reads.
        wc.DataTextField = "FullName";
        wc.DataValueField = "StudentID";
        wc.DataSource = stu_dt;
        // Binds the items fetched for this request.
        wc.DataBind();
    }

    /// <summary>
    /// Slot 2. A sibling combo box lives inside the list view's edit template, so the handler
    /// reaches it through the sender.
    /// </summary>
    protected void wc_sibling_2_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable stu_dt;
        short maxsug = 150;
        string limit = "LIMIT " + maxsug.ToString();

        // The grade filter is ignored, so a sibling can come from any grade in the district.
        stu_dt = LoadSiblings("", "");

        RadComboBox wc = (RadComboBox)sender;
        wc.DataTextField = "FullName";
        wc.DataValueField = "StudentID";
        wc.DataSource = stu_dt;
        wc.DataBind();
    }

    /// <summary>
    /// Slot 3. The list is fetched again on every request, with no reuse between slots or requests.
    /// </summary>
    protected void wc_sibling_3_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable stu_dt;
        short maxsug = 150;
        string limit = "LIMIT " + maxsug.ToString();

        stu_dt = LoadSiblings("", "");

        RadComboBox wc = (RadComboBox)sender;
        wc.DataTextField = "FullName";
        wc.DataValueField = "StudentID";
        wc.DataSource = stu_dt;
        wc.DataBind();
    }

    /// <summary>
    /// Slot 4. StudentID must stay the value field because the slot-4 selection handler turns it
    /// into a StuRefNum.
    /// </summary>
    protected void wc_sibling_4_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable stu_dt;
        short maxsug = 150;
        string limit = "LIMIT " + maxsug.ToString();

        stu_dt = LoadSiblings("", "");

        RadComboBox wc = (RadComboBox)sender;
        wc.DataTextField = "FullName";
        wc.DataValueField = "StudentID";
        wc.DataSource = stu_dt;
        wc.DataBind();
    }

    /// <summary>
    /// Slot 5. When the district list is empty, LoadSiblings falls back to the grade "98" rows, so
    /// the slot offers those.
    /// </summary>
    protected void wc_sibling_5_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable stu_dt;
        short maxsug = 150;
        string limit = "LIMIT " + maxsug.ToString();

        stu_dt = LoadSiblings("", "");

        RadComboBox wc = (RadComboBox)sender;
        wc.DataTextField = "FullName";
        wc.DataValueField = "StudentID";
        wc.DataSource = stu_dt;
        wc.DataBind();
    }

    /// <summary>
    /// Slot 6. FullName is the same display column the main student finder uses, so names read
    /// alike in both.
    /// </summary>
    protected void wc_sibling_6_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable stu_dt;
        short maxsug = 150;
        string limit = "LIMIT " + maxsug.ToString();

        stu_dt = LoadSiblings("", "");

        RadComboBox wc = (RadComboBox)sender;
        wc.DataTextField = "FullName";
        wc.DataValueField = "StudentID";
        wc.DataSource = stu_dt;
        wc.DataBind();
    }

    /// <summary>
    /// Slot 7. Binding is the same as the other slots, so a change to the data fields has to be
    /// made in all ten handlers.
    /// </summary>
    protected void wc_sibling_7_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable stu_dt;
        short maxsug = 150;
        string limit = "LIMIT " + maxsug.ToString();

        stu_dt = LoadSiblings("", "");

        RadComboBox wc = (RadComboBox)sender;
        wc.DataTextField = "FullName";
        wc.DataValueField = "StudentID";
        wc.DataSource = stu_dt;
        wc.DataBind();
    }

    /// <summary>
    /// Slot 8. Items come from the same district query, run once for this request.
    /// </summary>
    protected void wc_sibling_8_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable stu_dt;
        short maxsug = 150;
        string limit = "LIMIT " + maxsug.ToString();

        stu_dt = LoadSiblings("", "");

        RadComboBox wc = (RadComboBox)sender;
        wc.DataTextField = "FullName";
        wc.DataValueField = "StudentID";
        wc.DataSource = stu_dt;
        wc.DataBind();
    }

    /// <summary>
    /// Slot 9. Same binding as the other slots.
    /// </summary>
    protected void wc_sibling_9_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable stu_dt;
        short maxsug = 150;
        string limit = "LIMIT " + maxsug.ToString();

        stu_dt = LoadSiblings("", "");

        RadComboBox wc = (RadComboBox)sender;
        wc.DataTextField = "FullName";
        wc.DataValueField = "StudentID";
        wc.DataSource = stu_dt;
        wc.DataBind();
    }

    /// <summary>
    /// Slot 10, the last one. The stored row has sibling column groups Sibling1 to Sibling10, one
    /// per handler.
    /// </summary>
    protected void wc_sibling_10_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable stu_dt;
        short maxsug = 150;
        string limit = "LIMIT " + maxsug.ToString();

        stu_dt = LoadSiblings("", "");

        RadComboBox wc = (RadComboBox)sender;
        wc.DataTextField = "FullName";
        wc.DataValueField = "StudentID";
        wc.DataSource = stu_dt;
        wc.DataBind();
    }

    /// <summary>
    /// When a sibling is picked in slot 1, resolves the chosen StudentID to a StuRefNum, fetches
    /// that student's name, and writes name and reference number into the slot's labels.
    /// RowUpdating later reads the reference label to save Sibling1_StuRefNum.
    /// </summary>
    protected void wc_sibling_1_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        // The sender is the slot-1 combo box of the item being edited.
        RadComboBox wc = (RadComboBox)o;

        // NamingContainer is the list-view edit item, so FindControl searches only that item and
        // finds this row's labels.
        RadListViewEditableItem row = (RadListViewEditableItem)wc.NamingContainer;

        Label lbl_full_name = (Label)row.FindControl("lbl_edit_sibling_1_name");
        Label lbl_stuid = (Label)row.FindControl("lbl_edit_sibling_1_stu_ref_num");

        // The chosen item's value, which the ItemsRequested handlers bind as StudentID.
        string studentid = wc.SelectedValue;

        // Nothing picked, such as free text matching no item, leaves the labels unchanged.
        if (studentid != "")
        {
            // First lookup turns StudentID into StuRefNum. Rows[0] throws IndexOutOfRangeException
            // when the ID is not in this year's students table.
            string stu_ref_no = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + _student_table + " WHERE StudentID = '" + EscapeSql(studentid) + "';").Rows[0]["StuRefNum"].ToString();

            string _student_table_def = SqlTableDefinitions.GetAYearTablename("Students");

            // Second lookup fetches display fields by StuRefNum. Of these, only FullNameLF and
            // StuRefNum are copied to the labels.
            DataTable study_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF , s.Grade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge FROM " + _student_table_def + " s WHERE s.StuRefNum = " + stu_ref_no + ";");

            // FullNameLF reads 'Last, First Middle'.
            lbl_full_name.Text = study_dt.Rows[0]["FullNameLF"].ToString();
            lbl_stuid.Text = study_dt.Rows[0]["StuRefNum"].ToString();
            // Clearing the typed text leaves the chosen name showing in the label rather than in
            // the combo box.
            wc.Text = "";
        }

        // Focus stays on the slot after the partial postback.
        wc.Focus();
    }

    /// <summary>
    /// Slot 2 follows the slot-1 steps and differs only in the label IDs it fills.
    /// </summary>
    protected void wc_sibling_2_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        RadComboBox wc = (RadComboBox)o;

        // Resolves the edit item that owns this slot-2 control.
        RadListViewEditableItem row = (RadListViewEditableItem)wc.NamingContainer;

        Label lbl_full_name = (Label)row.FindControl("lbl_edit_sibling_2_name");
        Label lbl_stuid = (Label)row.FindControl("lbl_edit_sibling_2_stu_ref_num");

        string studentid = wc.SelectedValue;

        if (studentid != "")
        {
            string stu_ref_no = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + _student_table + " WHERE StudentID = '" + EscapeSql(studentid) + "';").Rows[0]["StuRefNum"].ToString();

            string _student_table_def = SqlTableDefinitions.GetAYearTablename("Students");

            // IFNULL turns a null middle name into '', so the name ends with a space, for example
            // 'Lee, Ana '.
            DataTable study_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF , s.Grade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge FROM " + _student_table_def + " s WHERE s.StuRefNum = " + stu_ref_no + ";");

            lbl_full_name.Text = study_dt.Rows[0]["FullNameLF"].ToString();
            // The reference label is what RowUpdating stores as Sibling2_StuRefNum.
            lbl_stuid.Text = study_dt.Rows[0]["StuRefNum"].ToString();
            wc.Text = "";
        }

        wc.Focus();
    }

    /// <summary>
    /// Slot 3 uses the same lookup path, writing to the slot-3 labels.
    /// </summary>
    protected void wc_sibling_3_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        RadComboBox wc = (RadComboBox)o;

        RadListViewEditableItem row = (RadListViewEditableItem)wc.NamingContainer;

        Label lbl_full_name = (Label)row.FindControl("lbl_edit_sibling_3_name");
        Label lbl_stuid = (Label)row.FindControl("lbl_edit_sibling_3_stu_ref_num");

        string studentid = wc.SelectedValue;

        if (studentid != "")
        {
            // The reference number goes unquoted into the next query, so it is used there as a
            // number.
            string stu_ref_no = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + _student_table + " WHERE StudentID = '" + EscapeSql(studentid) + "';").Rows[0]["StuRefNum"].ToString();

            string _student_table_def = SqlTableDefinitions.GetAYearTablename("Students");

            // CurrAge is whole years: days since birth divided by 365.25 and truncated, for
            // example 1500 days gives 4.1, stored as 4.
            DataTable study_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF , s.Grade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge FROM " + _student_table_def + " s WHERE s.StuRefNum = " + stu_ref_no + ";");

            lbl_full_name.Text = study_dt.Rows[0]["FullNameLF"].ToString();
            lbl_stuid.Text = study_dt.Rows[0]["StuRefNum"].ToString();
            wc.Text = "";
        }

        wc.Focus();
    }

    /// <summary>
    /// Slot 4 uses the same lookup path, writing to the slot-4 labels.
    /// </summary>
    protected void wc_sibling_4_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        RadComboBox wc = (RadComboBox)o;

        RadListViewEditableItem row = (RadListViewEditableItem)wc.NamingContainer;

        Label lbl_full_name = (Label)row.FindControl("lbl_edit_sibling_4_name");
        Label lbl_stuid = (Label)row.FindControl("lbl_edit_sibling_4_stu_ref_num");

        string studentid = wc.SelectedValue;

        // An empty SelectedValue skips both lookups and the label updates.
        if (studentid != "")
        {
            string stu_ref_no = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + _student_table + " WHERE StudentID = '" + EscapeSql(studentid) + "';").Rows[0]["StuRefNum"].ToString();

            string _student_table_def = SqlTableDefinitions.GetAYearTablename("Students");

            DataTable study_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF , s.Grade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge FROM " + _student_table_def + " s WHERE s.StuRefNum = " + stu_ref_no + ";");

            lbl_full_name.Text = study_dt.Rows[0]["FullNameLF"].ToString();
            lbl_stuid.Text = study_dt.Rows[0]["StuRefNum"].ToString();
            wc.Text = "";
        }

        wc.Focus();
    }

    /// <summary>
    /// Slot 5 uses the same lookup path, writing to the slot-5 labels.
    /// </summary>
    protected void wc_sibling_5_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        RadComboBox wc = (RadComboBox)o;

        RadListViewEditableItem row = (RadListViewEditableItem)wc.NamingContainer;

        // FindControl returns null when the template has no control with this ID, and the Text
        // assignment below would then throw NullReferenceException.
        Label lbl_full_name = (Label)row.FindControl("lbl_edit_sibling_5_name");
        Label lbl_stuid = (Label)row.FindControl("lbl_edit_sibling_5_stu_ref_num");

        string studentid = wc.SelectedValue;

        if (studentid != "")
        {
            string stu_ref_no = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + _student_table + " WHERE StudentID = '" + EscapeSql(studentid) + "';").Rows[0]["StuRefNum"].ToString();

            string _student_table_def = SqlTableDefinitions.GetAYearTablename("Students");

            DataTable study_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF , s.Grade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge FROM " + _student_table_def + " s WHERE s.StuRefNum = " + stu_ref_no + ";");

            lbl_full_name.Text = study_dt.Rows[0]["FullNameLF"].ToString();
            lbl_stuid.Text = study_dt.Rows[0]["StuRefNum"].ToString();
            wc.Text = "";
        }

        wc.Focus();
    }

    /// <summary>
    /// Slot 6 uses the same lookup path, writing to the slot-6 labels.
    /// </summary>
    protected void wc_sibling_6_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        RadComboBox wc = (RadComboBox)o;

        // The cast expects the combo box to sit directly in a RadListViewEditableItem. Another
        // naming container in between would make it throw InvalidCastException.
        RadListViewEditableItem row = (RadListViewEditableItem)wc.NamingContainer;

        Label lbl_full_name = (Label)row.FindControl("lbl_edit_sibling_6_name");
        Label lbl_stuid = (Label)row.FindControl("lbl_edit_sibling_6_stu_ref_num");

        string studentid = wc.SelectedValue;

        if (studentid != "")
        {
            string stu_ref_no = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + _student_table + " WHERE StudentID = '" + EscapeSql(studentid) + "';").Rows[0]["StuRefNum"].ToString();

            string _student_table_def = SqlTableDefinitions.GetAYearTablename("Students");

            DataTable study_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF , s.Grade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge FROM " + _student_table_def + " s WHERE s.StuRefNum = " + stu_ref_no + ";");

            lbl_full_name.Text = study_dt.Rows[0]["FullNameLF"].ToString();
            lbl_stuid.Text = study_dt.Rows[0]["StuRefNum"].ToString();
            wc.Text = "";
        }

        wc.Focus();
    }

    /// <summary>
    /// Slot 7 uses the same lookup path, writing to the slot-7 labels.
    /// </summary>
    protected void wc_sibling_7_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        RadComboBox wc = (RadComboBox)o;

        RadListViewEditableItem row = (RadListViewEditableItem)wc.NamingContainer;

        Label lbl_full_name = (Label)row.FindControl("lbl_edit_sibling_7_name");
        Label lbl_stuid = (Label)row.FindControl("lbl_edit_sibling_7_stu_ref_num");

        string studentid = wc.SelectedValue;

        if (studentid != "")
        {
            string stu_ref_no = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + _student_table + " WHERE StudentID = '" + EscapeSql(studentid) + "';").Rows[0]["StuRefNum"].ToString();

            string _student_table_def = SqlTableDefinitions.GetAYearTablename("Students");

            DataTable study_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF , s.Grade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge FROM " + _student_table_def + " s WHERE s.StuRefNum = " + stu_ref_no + ";");

            lbl_full_name.Text = study_dt.Rows[0]["FullNameLF"].ToString();
            // The label holds the StuRefNum as text. RowUpdating escapes it and stores it quoted
            // in Sibling7_StuRefNum.
            lbl_stuid.Text = study_dt.Rows[0]["StuRefNum"].ToString();
            wc.Text = "";
        }

        wc.Focus();
    }

    /// <summary>
    /// Slot 8 uses the same lookup path, writing to the slot-8 labels.
    /// </summary>
    protected void wc_sibling_8_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        RadComboBox wc = (RadComboBox)o;

        RadListViewEditableItem row = (RadListViewEditableItem)wc.NamingContainer;

        Label lbl_full_name = (Label)row.FindControl("lbl_edit_sibling_8_name");
        Label lbl_stuid = (Label)row.FindControl("lbl_edit_sibling_8_stu_ref_num");

        string studentid = wc.SelectedValue;

        if (studentid != "")
        {
            string stu_ref_no = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + _student_table + " WHERE StudentID = '" + EscapeSql(studentid) + "';").Rows[0]["StuRefNum"].ToString();

            string _student_table_def = SqlTableDefinitions.GetAYearTablename("Students");

            DataTable study_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF , s.Grade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge FROM " + _student_table_def + " s WHERE s.StuRefNum = " + stu_ref_no + ";");

            lbl_full_name.Text = study_dt.Rows[0]["FullNameLF"].ToString();
            lbl_stuid.Text = study_dt.Rows[0]["StuRefNum"].ToString();
            wc.Text = "";
        }

        // Keeps keyboard focus on slot 8 after its partial postback.
        wc.Focus();
    }

    /// <summary>
    /// Slot 9 uses the same lookup path, writing to the slot-9 labels.
    /// </summary>
    protected void wc_sibling_9_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        RadComboBox wc = (RadComboBox)o;

        RadListViewEditableItem row = (RadListViewEditableItem)wc.NamingContainer;

        Label lbl_full_name = (Label)row.FindControl("lbl_edit_sibling_9_name");
        Label lbl_stuid = (Label)row.FindControl("lbl_edit_sibling_9_stu_ref_num");

        string studentid = wc.SelectedValue;

        if (studentid != "")
        {
            string stu_ref_no = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + _student_table + " WHERE StudentID = '" + EscapeSql(studentid) + "';").Rows[0]["StuRefNum"].ToString();

            // Resolves the same current-year students table as the name above; both refer to this
            // year's data.
            string _student_table_def = SqlTableDefinitions.GetAYearTablename("Students");

            DataTable study_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF , s.Grade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge FROM " + _student_table_def + " s WHERE s.StuRefNum = " + stu_ref_no + ";");

            lbl_full_name.Text = study_dt.Rows[0]["FullNameLF"].ToString();
            lbl_stuid.Text = study_dt.Rows[0]["StuRefNum"].ToString();
            wc.Text = "";
        }

        wc.Focus();
    }

    /// <summary>
    /// Slot 10 uses the same lookup path, writing to the slot-10 labels.
    /// </summary>
    protected void wc_sibling_10_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        RadComboBox wc = (RadComboBox)o;

        RadListViewEditableItem row = (RadListViewEditableItem)wc.NamingContainer;

        Label lbl_full_name = (Label)row.FindControl("lbl_edit_sibling_10_name");
        Label lbl_stuid = (Label)row.FindControl("lbl_edit_sibling_10_stu_ref_num");

        string studentid = wc.SelectedValue;

        if (studentid != "")
        {
            string stu_ref_no = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + _student_table + " WHERE StudentID = '" + EscapeSql(studentid) + "';").Rows[0]["StuRefNum"].ToString();

            string _student_table_def = SqlTableDefinitions.GetAYearTablename("Students");

            DataTable study_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF , s.Grade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge FROM " + _student_table_def + " s WHERE s.StuRefNum = " + stu_ref_no + ";");

            lbl_full_name.Text = study_dt.Rows[0]["FullNameLF"].ToString();
            // Sets the last sibling slot's reference label, which RowUpdating writes to
            // Sibling10_StuRefNum.
            lbl_stuid.Text = study_dt.Rows[0]["StuRefNum"].ToString();
            wc.Text = "";
        }

        wc.Focus();
    }

    #endregion

    /// <summary>
    /// Fills the header labels for one student and reloads that student's early-education rows. The
    /// query joins the kindergarten group table so that DisplayGrade is the group description for
    /// Grade 0, 'Adult' for Grade 98, and the grade number otherwise.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        // Fixed name, not year-specific, unlike the students table.
        string _kindergartengroups_table = "static_kindergartengroups";

        // The inner JOIN drops a student whose KindergartenGroup has no matching group type, and
        // Rows[0] below then throws IndexOutOfRangeException. Example: Grade 5 gives DisplayGrade
        // '5'.
        DataTable stud_dt = DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge FROM " + _student_table + " s JOIN " + _kindergartengroups_table + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.StuRefNum = " + StuRefNum + ";");

        lbl_full_name.Text = stud_dt.Rows[0]["FullNameLF"].ToString();
        lbl_grade_level.Text = stud_dt.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id.Text = stud_dt.Rows[0]["StudentID"].ToString();
        // BirthDate followed by CurrAge in parentheses, so a nine-year-old shows the date then '
        // (9)'.
        lbl_birthdate.Text = stud_dt.Rows[0]["BirthDate"].ToString() + " (" + stud_dt.Rows[0]["CurrAge"].ToString() + ")";

        // false: no blank record is inserted; the list is only reloaded.
        LoadStudentEarlyEducationData(false);

        // Re-renders the header panel in a partial postback.
        update_panel_student_info.Update();

        // Clears any text typed into the finder.
        wc_students.Text = "";
    }

    /// <summary>
    /// Checks that the student has a row in last year's students table, joined to the kindergarten
    /// groups as in LoadStudentData, and if so copies last year's early-education rows into this
    /// year. Only the row count of that query is used; its columns are not copied anywhere.
    /// </summary>
    protected void LoadStudentDataFromPriorYear(string StuRefNum)
    {
        // Points at last year's students table, so a student new this year has no row and nothing
        // is copied.
        string _student_table = SqlTableDefinitions.GetALastYearTablename("Students");
        string _kindergartengroups_table = "static_kindergartengroups";

        DataTable stud_dt = DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge FROM " + _student_table + " s JOIN " + _kindergartengroups_table + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.StuRefNum = " + StuRefNum + ";");

        // The gate: zero rows means no copy.
        if (stud_dt.Rows.Count > 0)
        {
            LoadStudentEarlyEducationDataFromPriorYear();
        }

        // Refreshes the header panel whether or not anything was copied.
        update_panel_student_info.Update();
    }

    /// <summary>
    /// Loads the current student's early-education rows for the session year and binds them to the
    /// list view, with lookup descriptions and sibling names joined in. With add_row true it first
    /// inserts a default record through LoadOneRow, then re-runs the select so the new record comes
    /// back with its database-assigned AutoSequenceID.
    /// </summary>
    protected void LoadStudentEarlyEducationData(bool add_row)
    {
        // The early-education and lookup tables have fixed names, so the Year column is what
        // separates one year's rows from another's.
        string _early_education_table = "earlyeducation_mn";
        string _early_education_program_names_table = "static_earlyeducationprogramname_mn";
        string _early_education_fee_status_table = "static_earlyeducationfeestatus_mn";
        string _sif_relationship_to_student_table = "static_relationshiptostudent_sif";
        string _sif_education_background_table = "static_educationbackground_sif";
        string _early_education_employment_status_table = "static_earlyeducationemploymentstatus_mn";
        string _early_education_classroom_participation_type_table = "static_earlyeducationclassroomparticipationtype_mn";
        string _early_education_services_or_program_referred_from = "static_earlyeducationserviceorprogramreferredfrom_mn";
        string _early_education_services_or_program_referred_to = "static_earlyeducationserviceorprogramreferredto_mn";
        string _early_education_reason_exited = "static_earlyeducationreasonexited_mn";
        // Sibling names come from this year's students table.
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        // A missing session value converts to 0, and then no rows match the Year filter.
        short session_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Lookups are LEFT JOINs, so a code with no lookup match still returns its row with a null
        // description. The reason-exited table is an inner JOIN, so a row whose ReasonExited has
        // no matching Descriptor is left out of the list.
        string sql = "SELECT ees.AutoSequenceID , ees.RecordType , ees.ReasonExited , Date_Format(ees.RegistrationDate, '%m/%d/%Y') AS RegistrationDate , Date_Format(ees.BeginDate, '%m/%d/%Y') AS BeginDate , Date_Format(ees.EndDate, '%m/%d/%Y') AS EndDate , ees.ReasonExited AS ReasonExitedDescriptor , eere.Description AS ReasonExitedDescription , ees.ProgramName, ecpn.ProgramName as ProgramNameDesc, ees.CountOfClasses, ees.FeeStatus, ees.CountyOfResidence, ees.McKinneyVentoHomeless, ees.ImmunizationsUpToDate, ees.SpecialNeeds, ees.SecondLanguage, ees.HoursAttended, ees.DaysAttended, ees.ServiceAttendanceHours, ees.ServiceMembershipHours, ees.ServicesOrProgramReferredTo, ecsprt.ProgramName AS ServicesOrProgramReferredToName, ees.ServicesOrProgramReferredFrom, ecsprf.ProgramName AS ServicesOrProgramReferredFromName, ecfee.FeeName as FeeStatusDesc, ees.FundingSource_Pathway, ees.FundingSource_ParentFee, ees.FundingSource_SR, ees.FundingSource_ECFE, ees.FundingSource_ECSE, ees.FundingSource_HeadStart, ees.FundingSource_EarlyHeadStart, ees.FundingSource_Title1, ees.FundingSource_NonDHSFundedChildcare, ees.FundingSource_OtherDistrict, ees.FundingSource_OtherCounty, ees.FundingSource_CommunityScholarship, ees.FundingSource_PrivateFoundationGrant, ees.FundingSource_EarlyLearningScholarship, ees.RegisteringPerson1_LastName, ees.RegisteringPerson1_FirstName, Date_Format(ees.RegisteringPerson1_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson1_DateOfBirth , ees.RegisteringPerson1_Type, ecrpt1.TypeName as RegisteringPerson1_TypeDesc, ees.RegisteringPerson1_EducationBackground, ecrpeb1.BackgroundShortName as RegisteringPerson1_EducationBackgroundDesc, ees.RegisteringPerson1_EmploymentStatus, ecrpes1.EmploymentShortName as RegisteringPerson1_EmploymentStatusDesc, ees.RegisteringPerson1_HouseholdIncome, ees.RegisteringPerson1_NumPeopleInHousehold, ees.RegisteringPerson1_ReceiveInterpretAssist, ees.RegisteringPerson1_ClassroomParticipationType, ecrpcpt1.ParticipationName as RegisteringPerson1_ClassroomParticipationTypeDesc, ees.RegisteringPerson2_LastName, ees.RegisteringPerson2_FirstName, Date_Format(ees.RegisteringPerson2_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson2_DateOfBirth , ees.RegisteringPerson2_Type, ecrpt2.TypeName as RegisteringPerson2_TypeDesc, ees.RegisteringPerson2_EducationBackground, ecrpeb2.BackgroundShortName as RegisteringPerson2_EducationBackgroundDesc, ees.RegisteringPerson2_EmploymentStatus, ecrpes2.EmploymentShortName as RegisteringPerson2_EmploymentStatusDesc, ees.RegisteringPerson2_HouseholdIncome, ees.RegisteringPerson2_NumPeopleInHousehold, ees.RegisteringPerson2_ReceiveInterpretAssist, ees.RegisteringPerson2_ClassroomParticipationType, ecrpcpt2.ParticipationName as RegisteringPerson2_ClassroomParticipationTypeDesc, ees.Sibling1_StuRefNum, CONCAT(sibling1.LastName, ', ', sibling1.FirstName) AS Sibling1_Name, ees.Sibling1_CountyOfResidence, ees.Sibling1_PrimaryLanguage, ees.Sibling1_SecondaryLanguage, ees.Sibling1_ImmunizationsUpToDate, ees.Sibling2_StuRefNum, CONCAT(sibling2.LastName, ', ', sibling2.FirstName) AS Sibling2_Name, ees.Sibling2_CountyOfResidence, ees.Sibling2_PrimaryLanguage, ees.Sibling2_SecondaryLanguage, ees.Sibling2_ImmunizationsUpToDate, ees.Sibling3_StuRefNum, CONCAT(sibling3.LastName, ', ', sibling3.FirstName) AS Sibling3_Name, ees.Sibling3_CountyOfResidence, ees.Sibling3_PrimaryLanguage, ees.Sibling3_SecondaryLanguage, ees.Sibling3_ImmunizationsUpToDate, ees.Sibling4_StuRefNum, CONCAT(sibling4.LastName, ', ', sibling4.FirstName) AS Sibling4_Name, ees.Sibling4_CountyOfResidence, ees.Sibling4_PrimaryLanguage, ees.Sibling4_SecondaryLanguage, ees.Sibling4_ImmunizationsUpToDate, ees.Sibling5_StuRefNum, CONCAT(sibling5.LastName, ', ', sibling5.FirstName) AS Sibling5_Name, ees.Sibling5_CountyOfResidence, ees.Sibling5_PrimaryLanguage, ees.Sibling5_SecondaryLanguage, ees.Sibling5_ImmunizationsUpToDate, ees.Sibling6_StuRefNum, CONCAT(sibling6.LastName, ', ', sibling6.FirstName) AS Sibling6_Name, ees.Sibling6_CountyOfResidence, ees.Sibling6_PrimaryLanguage, ees.Sibling6_SecondaryLanguage, ees.Sibling6_ImmunizationsUpToDate, ees.Sibling7_StuRefNum, CONCAT(sibling7.LastName, ', ', sibling7.FirstName) AS Sibling7_Name, ees.Sibling7_CountyOfResidence, ees.Sibling7_PrimaryLanguage, ees.Sibling7_SecondaryLanguage, ees.Sibling7_ImmunizationsUpToDate, ees.Sibling8_StuRefNum, CONCAT(sibling8.LastName, ', ', sibling8.FirstName) AS Sibling8_Name, ees.Sibling8_CountyOfResidence, ees.Sibling8_PrimaryLanguage, ees.Sibling8_SecondaryLanguage, ees.Sibling8_ImmunizationsUpToDate, ees.Sibling9_StuRefNum, CONCAT(sibling9.LastName, ', ', sibling9.FirstName) AS Sibling9_Name, ees.Sibling9_CountyOfResidence, ees.Sibling9_PrimaryLanguage, ees.Sibling9_SecondaryLanguage, ees.Sibling9_ImmunizationsUpToDate, ees.Sibling10_StuRefNum, CONCAT(sibling10.LastName, ', ', sibling10.FirstName) AS Sibling10_Name, ees.Sibling10_CountyOfResidence, ees.Sibling10_PrimaryLanguage, ees.Sibling10_SecondaryLanguage, ees.Sibling10_ImmunizationsUpToDate, Date_Format(ees.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + _early_education_table + " ees LEFT JOIN " + _early_education_program_names_table + " ecpn ON ees.ProgramName = ecpn.ProgramCode LEFT JOIN " + _early_education_services_or_program_referred_from + " ecsprf ON ecsprf.ProgramCode = ees.ServicesOrProgramReferredFrom LEFT JOIN " + _early_education_services_or_program_referred_to + " ecsprt ON ecsprt.ProgramCode = ees.ServicesOrProgramReferredTo LEFT JOIN " + _early_education_fee_status_table + " ecfee ON ees.FeeStatus = ecfee.FeeCode LEFT JOIN " + _sif_relationship_to_student_table + " ecrpt1 ON ees.RegisteringPerson1_Type = ecrpt1.TypeCode LEFT JOIN " + _sif_relationship_to_student_table + " ecrpt2 ON ees.RegisteringPerson2_Type = ecrpt2.TypeCode LEFT JOIN " + _sif_education_background_table + " ecrpeb1 ON ees.RegisteringPerson1_EducationBackground = ecrpeb1.BackgroundCode LEFT JOIN " + _sif_education_background_table + " ecrpeb2 ON ees.RegisteringPerson2_EducationBackground = ecrpeb2.BackgroundCode LEFT JOIN " + _early_education_employment_status_table + " ecrpes1 ON ees.RegisteringPerson1_EmploymentStatus = ecrpes1.EmploymentCode LEFT JOIN " + _early_education_employment_status_table + " ecrpes2 ON ees.RegisteringPerson2_EmploymentStatus = ecrpes2.EmploymentCode LEFT JOIN " + _early_education_classroom_participation_type_table + " ecrpcpt1 ON ees.RegisteringPerson1_ClassroomParticipationType = ecrpcpt1.ParticipationCode LEFT JOIN " + _early_education_classroom_participation_type_table + " ecrpcpt2 ON ees.RegisteringPerson2_ClassroomParticipationType = ecrpcpt2.ParticipationCode LEFT JOIN " + _student_table + " sibling1 ON sibling1.StuRefNum = ees.Sibling1_StuRefNum LEFT JOIN " + _student_table + " sibling2 ON sibling2.StuRefNum = ees.Sibling2_StuRefNum LEFT JOIN " + _student_table + " sibling3 ON sibling3.StuRefNum = ees.Sibling3_StuRefNum LEFT JOIN " + _student_table + " sibling4 ON sibling4.StuRefNum = ees.Sibling4_StuRefNum LEFT JOIN " + _student_table + " sibling5 ON sibling5.StuRefNum = ees.Sibling5_StuRefNum LEFT JOIN " + _student_table + " sibling6 ON sibling6.StuRefNum = ees.Sibling6_StuRefNum LEFT JOIN " + _student_table + " sibling7 ON sibling7.StuRefNum = ees.Sibling7_StuRefNum LEFT JOIN " + _student_table + " sibling8 ON sibling8.StuRefNum = ees.Sibling8_StuRefNum LEFT JOIN " + _student_table + " sibling9 ON sibling9.StuRefNum = ees.Sibling9_StuRefNum LEFT JOIN " + _student_table + " sibling10 ON sibling10.StuRefNum = ees.Sibling10_StuRefNum " +
            " JOIN " + _early_education_reason_exited + " eere " +
            " ON eere.Descriptor = ees.ReasonExited " +
            "WHERE ees.StuRefNum = " + pStuRefNum + " AND Year = " + session_year.ToString() + ";";

        // Rows for this student and year, possibly none.
        DataTable stud_dt = DataAccess.RunSqlQuerywithDataTable(sql);

        // The add path: build a default record, write it, then reload.
        if (add_row)
        {
            // NewRow uses the query's schema, so the default record has exactly the columns
            // LoadOneRow reads.
            DataRow testrow = stud_dt.NewRow();

            // 'EE' is the record type that PreRender and RowEditing use to choose the EE layout.
            testrow["RecordType"] = "EE";
            testrow["ReasonExited"] = "";
            // Empty dates become SQL NULL in LoadOneRow.
            testrow["RegistrationDate"] = "";
            testrow["BeginDate"] = "";
            testrow["EndDate"] = "";
            testrow["ReasonExitedDescriptor"] = "";
            // Coded defaults such as "00" are selected by value later, when RowEditing binds the
            // lookup dropdowns.
            testrow["ProgramName"] = "00";
            // CountOfClasses starts at 1 and is written unquoted as a number.
            testrow["CountOfClasses"] = 1;
            testrow["FeeStatus"] = "00";
            testrow["CountyOfResidence"] = "";
            // Flag defaults are written to SQL as True or False through bool.ToString, which MySQL
            // reads as boolean literals.
            testrow["McKinneyVentoHomeless"] = false;
            testrow["ImmunizationsUpToDate"] = true;
            testrow["SpecialNeeds"] = false;
            testrow["SecondLanguage"] = 0;
            testrow["HoursAttended"] = 0;
            testrow["DaysAttended"] = 0;
            testrow["ServiceAttendanceHours"] = 0;
            testrow["ServiceMembershipHours"] = 0;
            testrow["ServicesOrProgramReferredTo"] = "00";
            testrow["ServicesOrProgramReferredFrom"] = "00";
            testrow["FundingSource_Pathway"] = "";
            testrow["FundingSource_ParentFee"] = false;
            testrow["FundingSource_SR"] = false;
            testrow["FundingSource_ECFE"] = false;
            testrow["FundingSource_ECSE"] = false;
            testrow["FundingSource_HeadStart"] = false;
            testrow["FundingSource_EarlyHeadStart"] = false;
            testrow["FundingSource_Title1"] = false;
            testrow["FundingSource_NonDHSFundedChildcare"] = false;
            testrow["FundingSource_OtherDistrict"] = false;
            testrow["FundingSource_OtherCounty"] = false;
            testrow["FundingSource_CommunityScholarship"] = false;
            testrow["FundingSource_PrivateFoundationGrant"] = false;
            testrow["FundingSource_EarlyLearningScholarship"] = false;
            testrow["RegisteringPerson1_LastName"] = "";
            testrow["RegisteringPerson1_FirstName"] = "";
            testrow["RegisteringPerson1_DateOfBirth"] = "1/1/1970";
            testrow["RegisteringPerson1_Type"] = "1735";
            testrow["RegisteringPerson1_EducationBackground"] = "0000";
            testrow["RegisteringPerson1_EmploymentStatus"] = "00";
            testrow["RegisteringPerson1_HouseholdIncome"] = "";
            testrow["RegisteringPerson1_NumPeopleInHousehold"] = 0;
            testrow["RegisteringPerson1_ReceiveInterpretAssist"] = false;
            testrow["RegisteringPerson1_ClassroomParticipationType"] = "00";
            testrow["RegisteringPerson2_LastName"] = "";
            testrow["RegisteringPerson2_FirstName"] = "";
            // Person 2's birth date is empty, so LoadOneRow stores NULL for it.
            testrow["RegisteringPerson2_DateOfBirth"] = "";
            testrow["RegisteringPerson2_Type"] = "0000";
            testrow["RegisteringPerson2_EducationBackground"] = "0000";
            testrow["RegisteringPerson2_EmploymentStatus"] = "00";
            testrow["RegisteringPerson2_HouseholdIncome"] = "";
            testrow["RegisteringPerson2_NumPeopleInHousehold"] = 0;
            testrow["RegisteringPerson2_ReceiveInterpretAssist"] = false;
            testrow["RegisteringPerson2_ClassroomParticipationType"] = "00";
            // "0" is the empty-slot value for siblings, the same value LoadSiblingNames preselects
            // when there are no students.
            testrow["Sibling1_StuRefNum"] = "0";
            testrow["Sibling1_CountyOfResidence"] = "";
            testrow["Sibling1_PrimaryLanguage"] = "";
            testrow["Sibling1_SecondaryLanguage"] = "";
            testrow["Sibling1_ImmunizationsUpToDate"] = false;
            testrow["Sibling2_StuRefNum"] = "0";
            testrow["Sibling2_CountyOfResidence"] = "";
            testrow["Sibling2_PrimaryLanguage"] = "";
            testrow["Sibling2_SecondaryLanguage"] = "";
            testrow["Sibling2_ImmunizationsUpToDate"] = false;
            testrow["Sibling3_StuRefNum"] = "0";
            testrow["Sibling3_CountyOfResidence"] = "";
            testrow["Sibling3_PrimaryLanguage"] = "";
            testrow["Sibling3_SecondaryLanguage"] = "";
            testrow["Sibling3_ImmunizationsUpToDate"] = false;
            testrow["Sibling4_StuRefNum"] = "0";
            testrow["Sibling4_CountyOfResidence"] = "";
            testrow["Sibling4_PrimaryLanguage"] = "";
            testrow["Sibling4_SecondaryLanguage"] = "";
            testrow["Sibling4_ImmunizationsUpToDate"] = false;
            testrow["Sibling5_StuRefNum"] = "0";
            testrow["Sibling5_CountyOfResidence"] = "";
            testrow["Sibling5_PrimaryLanguage"] = "";
            testrow["Sibling5_SecondaryLanguage"] = "";
            testrow["Sibling5_ImmunizationsUpToDate"] = false;
            testrow["Sibling6_StuRefNum"] = "0";
            testrow["Sibling6_CountyOfResidence"] = "";
            testrow["Sibling6_PrimaryLanguage"] = "";
            testrow["Sibling6_SecondaryLanguage"] = "";
            testrow["Sibling6_ImmunizationsUpToDate"] = false;
            testrow["Sibling7_StuRefNum"] = "0";
            testrow["Sibling7_CountyOfResidence"] = "";
            testrow["Sibling7_PrimaryLanguage"] = "";
            testrow["Sibling7_SecondaryLanguage"] = "";
            testrow["Sibling7_ImmunizationsUpToDate"] = false;
            testrow["Sibling8_StuRefNum"] = "0";
            testrow["Sibling8_CountyOfResidence"] = "";
            testrow["Sibling8_PrimaryLanguage"] = "";
            testrow["Sibling8_SecondaryLanguage"] = "";
            testrow["Sibling8_ImmunizationsUpToDate"] = false;
            testrow["Sibling9_StuRefNum"] = "0";
            testrow["Sibling9_CountyOfResidence"] = "";
            testrow["Sibling9_PrimaryLanguage"] = "";
            testrow["Sibling9_SecondaryLanguage"] = "";
            testrow["Sibling9_ImmunizationsUpToDate"] = false;
            testrow["Sibling10_StuRefNum"] = "0";
            testrow["Sibling10_CountyOfResidence"] = "";
            testrow["Sibling10_PrimaryLanguage"] = "";
            testrow["Sibling10_SecondaryLanguage"] = "";
            testrow["Sibling10_ImmunizationsUpToDate"] = false;

            // Adding the row to stud_dt does not save it. LoadOneRow writes it, and stud_dt is
            // replaced by the reload below.
            stud_dt.Rows.Add(testrow);

            // Inserts the default record for pStuRefNum in the session year.
            LoadOneRow(testrow);

            // Re-selects this student's rows for the year so the new record appears with its
            // AutoSequenceID and descriptions.
            string reload_sql = "SELECT ees.AutoSequenceID , ees.RecordType , Date_Format(ees.RegistrationDate, '%m/%d/%Y') AS RegistrationDate , Date_Format(ees.BeginDate, '%m/%d/%Y') AS BeginDate , Date_Format(ees.EndDate, '%m/%d/%Y') AS EndDate , ees.ReasonExited AS ReasonExitedDescriptor , eere.Description AS ReasonExitedDescription , ees.ProgramName, ecpn.ProgramName as ProgramNameDesc, ees.CountOfClasses, ees.FeeStatus, ecfee.FeeName as FeeStatusDesc, ees.CountyOfResidence, ees.McKinneyVentoHomeless, ees.ImmunizationsUpToDate, ees.SpecialNeeds, ees.SecondLanguage, ees.HoursAttended, ees.DaysAttended, ees.ServiceAttendanceHours, ees.ServiceMembershipHours, ees.ServicesOrProgramReferredTo, ecsprt.ProgramName AS ServicesOrProgramReferredToName, ees.ServicesOrProgramReferredFrom, ecsprf.ProgramName AS ServicesOrProgramReferredFromName, ees.FundingSource_Pathway, ees.FundingSource_ParentFee, ees.FundingSource_SR, ees.FundingSource_ECFE, ees.FundingSource_ECSE, ees.FundingSource_HeadStart, ees.FundingSource_EarlyHeadStart, ees.FundingSource_Title1, ees.FundingSource_NonDHSFundedChildcare, ees.FundingSource_OtherDistrict, ees.FundingSource_OtherCounty, ees.FundingSource_CommunityScholarship, ees.FundingSource_PrivateFoundationGrant, ees.FundingSource_EarlyLearningScholarship, ees.RegisteringPerson1_LastName, ees.RegisteringPerson1_FirstName, Date_Format(ees.RegisteringPerson1_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson1_DateOfBirth , ees.RegisteringPerson1_Type, ecrpt1.TypeName as RegisteringPerson1_TypeDesc, ees.RegisteringPerson1_EducationBackground, ecrpeb1.BackgroundShortName as RegisteringPerson1_EducationBackgroundDesc, ees.RegisteringPerson1_EmploymentStatus, ecrpes1.EmploymentShortName as RegisteringPerson1_EmploymentStatusDesc, ees.RegisteringPerson1_HouseholdIncome, ees.RegisteringPerson1_NumPeopleInHousehold, ees.RegisteringPerson1_ReceiveInterpretAssist, ees.RegisteringPerson1_ClassroomParticipationType, ecrpcpt1.ParticipationName as RegisteringPerson1_ClassroomParticipationTypeDesc, ees.RegisteringPerson2_LastName, ees.RegisteringPerson2_FirstName, Date_Format(ees.RegisteringPerson2_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson2_DateOfBirth , ees.RegisteringPerson2_Type, ecrpt2.TypeName as RegisteringPerson2_TypeDesc, ees.RegisteringPerson2_EducationBackground, ecrpeb2.BackgroundShortName as RegisteringPerson2_EducationBackgroundDesc, ees.RegisteringPerson2_EmploymentStatus, ecrpes2.EmploymentShortName as RegisteringPerson2_EmploymentStatusDesc, ees.RegisteringPerson2_HouseholdIncome, ees.RegisteringPerson2_NumPeopleInHousehold, ees.RegisteringPerson2_ReceiveInterpretAssist, ees.RegisteringPerson2_ClassroomParticipationType, ecrpcpt2.ParticipationName as RegisteringPerson2_ClassroomParticipationTypeDesc, ees.Sibling1_StuRefNum, CONCAT(sibling1.LastName, ', ', sibling1.FirstName) AS Sibling1_Name, ees.Sibling1_CountyOfResidence, ees.Sibling1_PrimaryLanguage, ees.Sibling1_SecondaryLanguage, ees.Sibling1_ImmunizationsUpToDate, ees.Sibling2_StuRefNum, CONCAT(sibling2.LastName, ', ', sibling2.FirstName) AS Sibling2_Name, ees.Sibling2_CountyOfResidence, ees.Sibling2_PrimaryLanguage, ees.Sibling2_SecondaryLanguage, ees.Sibling2_ImmunizationsUpToDate, ees.Sibling3_StuRefNum, CONCAT(sibling3.LastName, ', ', sibling3.FirstName) AS Sibling3_Name, ees.Sibling3_CountyOfResidence, ees.Sibling3_PrimaryLanguage, ees.Sibling3_SecondaryLanguage, ees.Sibling3_ImmunizationsUpToDate, ees.Sibling4_StuRefNum, CONCAT(sibling4.LastName, ', ', sibling4.FirstName) AS Sibling4_Name, ees.Sibling4_CountyOfResidence, ees.Sibling4_PrimaryLanguage, ees.Sibling4_SecondaryLanguage, ees.Sibling4_ImmunizationsUpToDate, ees.Sibling5_StuRefNum, CONCAT(sibling5.LastName, ', ', sibling5.FirstName) AS Sibling5_Name, ees.Sibling5_CountyOfResidence, ees.Sibling5_PrimaryLanguage, ees.Sibling5_SecondaryLanguage, ees.Sibling5_ImmunizationsUpToDate, ees.Sibling6_StuRefNum, CONCAT(sibling6.LastName, ', ', sibling6.FirstName) AS Sibling6_Name, ees.Sibling6_CountyOfResidence, ees.Sibling6_PrimaryLanguage, ees.Sibling6_SecondaryLanguage, ees.Sibling6_ImmunizationsUpToDate, ees.Sibling7_StuRefNum, CONCAT(sibling7.LastName, ', ', sibling7.FirstName) AS Sibling7_Name, ees.Sibling7_CountyOfResidence, ees.Sibling7_PrimaryLanguage, ees.Sibling7_SecondaryLanguage, ees.Sibling7_ImmunizationsUpToDate, ees.Sibling8_StuRefNum, CONCAT(sibling8.LastName, ', ', sibling8.FirstName) AS Sibling8_Name, ees.Sibling8_CountyOfResidence, ees.Sibling8_PrimaryLanguage, ees.Sibling8_SecondaryLanguage, ees.Sibling8_ImmunizationsUpToDate, ees.Sibling9_StuRefNum, CONCAT(sibling9.LastName, ', ', sibling9.FirstName) AS Sibling9_Name, ees.Sibling9_CountyOfResidence, ees.Sibling9_PrimaryLanguage, ees.Sibling9_SecondaryLanguage, ees.Sibling9_ImmunizationsUpToDate, ees.Sibling10_StuRefNum, CONCAT(sibling10.LastName, ', ', sibling10.FirstName) AS Sibling10_Name, ees.Sibling10_CountyOfResidence, ees.Sibling10_PrimaryLanguage, ees.Sibling10_SecondaryLanguage, ees.Sibling10_ImmunizationsUpToDate, Date_Format(ees.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + _early_education_table + " ees LEFT JOIN " + _early_education_program_names_table + " ecpn ON ees.ProgramName = ecpn.ProgramCode LEFT JOIN " + _early_education_services_or_program_referred_from + " ecsprf ON ecsprf.ProgramCode = ees.ServicesOrProgramReferredFrom LEFT JOIN " + _early_education_services_or_program_referred_to + " ecsprt ON ecsprt.ProgramCode = ees.ServicesOrProgramReferredTo LEFT JOIN " + _early_education_fee_status_table + " ecfee ON ees.FeeStatus = ecfee.FeeCode LEFT JOIN " + _sif_relationship_to_student_table + " ecrpt1 ON ees.RegisteringPerson1_Type = ecrpt1.TypeCode LEFT JOIN " + _sif_relationship_to_student_table + " ecrpt2 ON ees.RegisteringPerson2_Type = ecrpt2.TypeCode LEFT JOIN " + _sif_education_background_table + " ecrpeb1 ON ees.RegisteringPerson1_EducationBackground = ecrpeb1.BackgroundCode LEFT JOIN " + _sif_education_background_table + " ecrpeb2 ON ees.RegisteringPerson2_EducationBackground = ecrpeb2.BackgroundCode LEFT JOIN " + _early_education_employment_status_table + " ecrpes1 ON ees.RegisteringPerson1_EmploymentStatus = ecrpes1.EmploymentCode LEFT JOIN " + _early_education_employment_status_table + " ecrpes2 ON ees.RegisteringPerson2_EmploymentStatus = ecrpes2.EmploymentCode LEFT JOIN " + _early_education_classroom_participation_type_table + " ecrpcpt1 ON ees.RegisteringPerson1_ClassroomParticipationType = ecrpcpt1.ParticipationCode LEFT JOIN " + _early_education_classroom_participation_type_table + " ecrpcpt2 ON ees.RegisteringPerson2_ClassroomParticipationType = ecrpcpt2.ParticipationCode LEFT JOIN " + _student_table + " sibling1 ON sibling1.StuRefNum = ees.Sibling1_StuRefNum LEFT JOIN " + _student_table + " sibling2 ON sibling2.StuRefNum = ees.Sibling2_StuRefNum LEFT JOIN " + _student_table + " sibling3 ON sibling3.StuRefNum = ees.Sibling3_StuRefNum LEFT JOIN " + _student_table + " sibling4 ON sibling4.StuRefNum = ees.Sibling4_StuRefNum LEFT JOIN " + _student_table + " sibling5 ON sibling5.StuRefNum = ees.Sibling5_StuRefNum LEFT JOIN " + _student_table + " sibling6 ON sibling6.StuRefNum = ees.Sibling6_StuRefNum LEFT JOIN " + _student_table + " sibling7 ON sibling7.StuRefNum = ees.Sibling7_StuRefNum LEFT JOIN " + _student_table + " sibling8 ON sibling8.StuRefNum = ees.Sibling8_StuRefNum LEFT JOIN " + _student_table + " sibling9 ON sibling9.StuRefNum = ees.Sibling9_StuRefNum LEFT JOIN " + _student_table + " sibling10 ON sibling10.StuRefNum = ees.Sibling10_StuRefNum " +
                " JOIN " + _early_education_reason_exited + " eere " +
                " ON eere.Descriptor = ees.ReasonExited " +
                "WHERE ees.StuRefNum = " + pStuRefNum + " AND Year = " + session_year.ToString() + ";";

            // The reloaded table replaces the one holding the in-memory row.
            stud_dt = DataAccess.RunSqlQuerywithDataTable(reload_sql);
        }

        // DataBind, then EditIndexes.Clear, then Rebind, leaves the list in display mode after a
        // reload, including after an update, delete or cancel.
        rlv_early_education.DataSource = stud_dt;
        rlv_early_education.DataBind();
        rlv_early_education.EditIndexes.Clear();
        rlv_early_education.Rebind();
    }

    /// <summary>
    /// Copies the current student's previous-year rows into the session year, resetting
    /// RegistrationDate to today and setting UpdateDate with Now(). BeginDate, EndDate and
    /// ReasonExited are neither read nor written, so the new rows get the column defaults. Nothing
    /// here looks for earlier copies, so running the import again inserts the rows again.
    /// </summary>
    protected void LoadStudentEarlyEducationDataFromPriorYear()
    {
        string _early_education_table = "earlyeducation_mn";
        // Selected as a table name for this year.
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        short session_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Example: session year 2021 reads the rows stored with Year 2020.
        int last_session_year = session_year - 1;

        // Dates are selected unformatted so they can be passed to ReformatDateForMySQL.
        string sql = "SELECT ees.AutoSequenceID , ees.RecordType , " + session_year.ToString() + " AS Year , ees.RegistrationDate , ees.ProgramName, ees.CountOfClasses, ees.FeeStatus, ees.CountyOfResidence, ees.McKinneyVentoHomeless, ees.ImmunizationsUpToDate, ees.SpecialNeeds, ees.SecondLanguage, ees.HoursAttended, ees.DaysAttended, ees.ServiceAttendanceHours, ees.ServiceMembershipHours, ees.ServicesOrProgramReferredTo, ees.ServicesOrProgramReferredFrom, ees.FundingSource_Pathway, ees.FundingSource_ParentFee, ees.FundingSource_SR, ees.FundingSource_ECFE, ees.FundingSource_ECSE, ees.FundingSource_HeadStart, ees.FundingSource_EarlyHeadStart, ees.FundingSource_Title1, ees.FundingSource_NonDHSFundedChildcare, ees.FundingSource_OtherDistrict, ees.FundingSource_OtherCounty, ees.FundingSource_CommunityScholarship, ees.FundingSource_PrivateFoundationGrant, ees.FundingSource_EarlyLearningScholarship, ees.RegisteringPerson1_LastName, ees.RegisteringPerson1_FirstName, ees.RegisteringPerson1_DateOfBirth , ees.RegisteringPerson1_Type, ees.RegisteringPerson1_EducationBackground, ees.RegisteringPerson1_EmploymentStatus, ees.RegisteringPerson1_HouseholdIncome, ees.RegisteringPerson1_NumPeopleInHousehold, ees.RegisteringPerson1_ReceiveInterpretAssist, ees.RegisteringPerson1_ClassroomParticipationType, ees.RegisteringPerson2_LastName, ees.RegisteringPerson2_FirstName, ees.RegisteringPerson2_DateOfBirth , ees.RegisteringPerson2_Type, ees.RegisteringPerson2_EducationBackground, ees.RegisteringPerson2_EmploymentStatus, ees.RegisteringPerson2_HouseholdIncome, ees.RegisteringPerson2_NumPeopleInHousehold, ees.RegisteringPerson2_ReceiveInterpretAssist, ees.RegisteringPerson2_ClassroomParticipationType, ees.Sibling1_StuRefNum, ees.Sibling1_CountyOfResidence, ees.Sibling1_PrimaryLanguage, ees.Sibling1_SecondaryLanguage, ees.Sibling1_ImmunizationsUpToDate, ees.Sibling2_StuRefNum, ees.Sibling2_CountyOfResidence, ees.Sibling2_PrimaryLanguage, ees.Sibling2_SecondaryLanguage, ees.Sibling2_ImmunizationsUpToDate, ees.Sibling3_StuRefNum, ees.Sibling3_CountyOfResidence, ees.Sibling3_PrimaryLanguage, ees.Sibling3_SecondaryLanguage, ees.Sibling3_ImmunizationsUpToDate, ees.Sibling4_StuRefNum, ees.Sibling4_CountyOfResidence, ees.Sibling4_PrimaryLanguage, ees.Sibling4_SecondaryLanguage, ees.Sibling4_ImmunizationsUpToDate, ees.Sibling5_StuRefNum, ees.Sibling5_CountyOfResidence, ees.Sibling5_PrimaryLanguage, ees.Sibling5_SecondaryLanguage, ees.Sibling5_ImmunizationsUpToDate, ees.Sibling6_StuRefNum, ees.Sibling6_CountyOfResidence, ees.Sibling6_PrimaryLanguage, ees.Sibling6_SecondaryLanguage, ees.Sibling6_ImmunizationsUpToDate, ees.Sibling7_StuRefNum, ees.Sibling7_CountyOfResidence, ees.Sibling7_PrimaryLanguage, ees.Sibling7_SecondaryLanguage, ees.Sibling7_ImmunizationsUpToDate, ees.Sibling8_StuRefNum, ees.Sibling8_CountyOfResidence, ees.Sibling8_PrimaryLanguage, ees.Sibling8_SecondaryLanguage, ees.Sibling8_ImmunizationsUpToDate, ees.Sibling9_StuRefNum, ees.Sibling9_CountyOfResidence, ees.Sibling9_PrimaryLanguage, ees.Sibling9_SecondaryLanguage, ees.Sibling9_ImmunizationsUpToDate, ees.Sibling10_StuRefNum, ees.Sibling10_CountyOfResidence, ees.Sibling10_PrimaryLanguage, ees.Sibling10_SecondaryLanguage, ees.Sibling10_ImmunizationsUpToDate, Now() AS UpdateDate " +
            " FROM " + _early_education_table + " ees " +
            "WHERE ees.StuRefNum = " + pStuRefNum + " AND ees.Year = " + last_session_year.ToString() + ";";

        DataTable stud_dt = DataAccess.RunSqlQuerywithDataTable(sql);

        // No previous-year rows means nothing is inserted.
        if (stud_dt.Rows.Count > 0)
        {
            // One INSERT per previous-year row.
            foreach (DataRow dr in stud_dt.Rows)
            {
                // The new row belongs to the student on screen, not to a value read from the old
                // row.
                string str_StuRefNum = pStuRefNum;
                string str_RecordType = dr["RecordType"].ToString();
                // Builds today's date as month/day/year without leading zeros, for example month
                // 3, day 7 gives '3/7/' plus the year, then converts it for MySQL and wraps it in
                // quotes.
                string str_RegistrationDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
                str_RegistrationDate = Common_thread_safe.ReformatDateForMySQL(str_RegistrationDate);
                str_RegistrationDate = "'" + str_RegistrationDate + "'";
                string str_ProgramName = dr["ProgramName"].ToString();
                string str_CountOfClasses = dr["CountOfClasses"].ToString();
                string str_FeeStatus = dr["FeeStatus"].ToString();
                // Free-text fields go through EscapeSql before being quoted. Coded values are
                // copied as read.
                string str_CountyOfResidence = EscapeSql(dr["CountyOfResidence"].ToString());
                // Convert.ToBoolean on DBNull throws InvalidCastException, so a null flag in an
                // old row stops the import at that row.
                bool chk_McKinneyVentoHomeless = Convert.ToBoolean(dr["McKinneyVentoHomeless"]);
                bool chk_ImmunizationsUpToDate = Convert.ToBoolean(dr["ImmunizationsUpToDate"]);
                bool chk_SpecialNeeds = Convert.ToBoolean(dr["SpecialNeeds"]);
                string str_SecondLanguage = dr["SecondLanguage"].ToString();
                string str_HoursAttended = dr["HoursAttended"].ToString();
                string str_DaysAttended = dr["DaysAttended"].ToString();
                string str_ServiceAttendanceHours = dr["ServiceAttendanceHours"].ToString();
                string str_ServiceMembershipHours = dr["ServiceMembershipHours"].ToString();
                string str_ServicesOrProgramReferredTo = dr["ServicesOrProgramReferredTo"].ToString();
                string str_ServicesOrProgramReferredFrom = dr["ServicesOrProgramReferredFrom"].ToString();
                string str_FundingSource_Pathway = dr["FundingSource_Pathway"].ToString();
                bool chk_FundingSource_ParentFee = Convert.ToBoolean(dr["FundingSource_ParentFee"]);
                bool chk_FundingSource_SR = Convert.ToBoolean(dr["FundingSource_SR"]);
                bool chk_FundingSource_ECFE = Convert.ToBoolean(dr["FundingSource_ECFE"]);
                bool chk_FundingSource_ECSE = Convert.ToBoolean(dr["FundingSource_ECSE"]);
                bool chk_FundingSource_HeadStart = Convert.ToBoolean(dr["FundingSource_HeadStart"]);
                bool chk_FundingSource_EarlyHeadStart = Convert.ToBoolean(dr["FundingSource_EarlyHeadStart"]);
                bool chk_FundingSource_Title1 = Convert.ToBoolean(dr["FundingSource_Title1"]);
                bool chk_FundingSource_NonDHSFundedChildcare = Convert.ToBoolean(dr["FundingSource_NonDHSFundedChildcare"]);
                bool chk_FundingSource_OtherDistrict = Convert.ToBoolean(dr["FundingSource_OtherDistrict"]);
                bool chk_FundingSource_OtherCounty = Convert.ToBoolean(dr["FundingSource_OtherCounty"]);
                bool chk_FundingSource_CommunityScholarship = Convert.ToBoolean(dr["FundingSource_CommunityScholarship"]);
                bool chk_FundingSource_PrivateFoundationGrant = Convert.ToBoolean(dr["FundingSource_PrivateFoundationGrant"]);
                bool chk_FundingSource_EarlyLearningScholarship = Convert.ToBoolean(dr["FundingSource_EarlyLearningScholarship"]);
                string str_RegisteringPerson1_LastName = EscapeSql(dr["RegisteringPerson1_LastName"].ToString());
                string str_RegisteringPerson1_FirstName = EscapeSql(dr["RegisteringPerson1_FirstName"].ToString());
                // DBNull.ToString() gives '', so a null birth date takes the NULL branch below.
                string str_RegisteringPerson1_DateOfBirth = dr["RegisteringPerson1_DateOfBirth"].ToString();

                // An empty birth date becomes the bare keyword NULL. Otherwise it is reformatted
                // and quoted.
                if (str_RegisteringPerson1_DateOfBirth == "")
                {
                    str_RegisteringPerson1_DateOfBirth = "NULL";
                }
                else
                {
                    str_RegisteringPerson1_DateOfBirth = Common_thread_safe.ReformatDateForMySQL(str_RegisteringPerson1_DateOfBirth);
                    str_RegisteringPerson1_DateOfBirth = "'" + str_RegisteringPerson1_DateOfBirth + "'";
                }

                string str_RegisteringPerson1_Type = dr["RegisteringPerson1_Type"].ToString();
                string str_RegisteringPerson1_EducationBackground = dr["RegisteringPerson1_EducationBackground"].ToString();
                string str_RegisteringPerson1_EmploymentStatus = dr["RegisteringPerson1_EmploymentStatus"].ToString();
                string str_RegisteringPerson1_HouseholdIncome = EscapeSql(dr["RegisteringPerson1_HouseholdIncome"].ToString());
                // The household count is escaped and later written quoted, like a text value.
                string str_RegisteringPerson1_NumPeopleInHousehold = EscapeSql(dr["RegisteringPerson1_NumPeopleInHousehold"].ToString());
                bool chk_RegisteringPerson1_ReceiveInterpretAssist = Convert.ToBoolean(dr["RegisteringPerson1_ReceiveInterpretAssist"]);
                string str_RegisteringPerson1_ClassroomParticipationType = dr["RegisteringPerson1_ClassroomParticipationType"].ToString();
                string str_RegisteringPerson2_LastName = EscapeSql(dr["RegisteringPerson2_LastName"].ToString());
                string str_RegisteringPerson2_FirstName = EscapeSql(dr["RegisteringPerson2_FirstName"].ToString());
                // Person 2's birth date gets the same NULL-or-quoted treatment as person 1's.
                string str_RegisteringPerson2_DateOfBirth = dr["RegisteringPerson2_DateOfBirth"].ToString();

                if (str_RegisteringPerson2_DateOfBirth == "")
                {
                    str_RegisteringPerson2_DateOfBirth = "NULL";
                }
                else
                {
                    str_RegisteringPerson2_DateOfBirth = Common_thread_safe.ReformatDateForMySQL(str_RegisteringPerson2_DateOfBirth);
                    str_RegisteringPerson2_DateOfBirth = "'" + str_RegisteringPerson2_DateOfBirth + "'";
                }

                string str_RegisteringPerson2_Type = dr["RegisteringPerson2_Type"].ToString();
                string str_RegisteringPerson2_EducationBackground = dr["RegisteringPerson2_EducationBackground"].ToString();
                string str_RegisteringPerson2_EmploymentStatus = dr["RegisteringPerson2_EmploymentStatus"].ToString();
                string str_RegisteringPerson2_HouseholdIncome = EscapeSql(dr["RegisteringPerson2_HouseholdIncome"].ToString());
                string str_RegisteringPerson2_NumPeopleInHousehold = EscapeSql(dr["RegisteringPerson2_NumPeopleInHousehold"].ToString());
                bool chk_RegisteringPerson2_ReceiveInterpretAssist = Convert.ToBoolean(dr["RegisteringPerson2_ReceiveInterpretAssist"]);
                string str_RegisteringPerson2_ClassroomParticipationType = dr["RegisteringPerson2_ClassroomParticipationType"].ToString();

                // Sibling reference numbers are copied as they stand and written quoted. The
                // sibling immunization values are written unquoted from their text form.
                string str_Sibling1_StuRefNum = dr["Sibling1_StuRefNum"].ToString();
                string str_Sibling1_CountyOfResidence = EscapeSql(dr["Sibling1_CountyOfResidence"].ToString());
                string str_Sibling1_PrimaryLanguage = EscapeSql(dr["Sibling1_PrimaryLanguage"].ToString());
                string str_Sibling1_SecondaryLanguage = EscapeSql(dr["Sibling1_SecondaryLanguage"].ToString());
                string str_Sibling1_ImmunizationsUpToDate = dr["Sibling1_ImmunizationsUpToDate"].ToString();

                string str_Sibling2_StuRefNum = dr["Sibling2_StuRefNum"].ToString();
                string str_Sibling2_CountyOfResidence = EscapeSql(dr["Sibling2_CountyOfResidence"].ToString());
                string str_Sibling2_PrimaryLanguage = EscapeSql(dr["Sibling2_PrimaryLanguage"].ToString());
                string str_Sibling2_SecondaryLanguage = EscapeSql(dr["Sibling2_SecondaryLanguage"].ToString());
                string str_Sibling2_ImmunizationsUpToDate = dr["Sibling2_ImmunizationsUpToDate"].ToString();

                string str_Sibling3_StuRefNum = dr["Sibling3_StuRefNum"].ToString();
                string str_Sibling3_CountyOfResidence = EscapeSql(dr["Sibling3_CountyOfResidence"].ToString());
                string str_Sibling3_PrimaryLanguage = EscapeSql(dr["Sibling3_PrimaryLanguage"].ToString());
                string str_Sibling3_SecondaryLanguage = EscapeSql(dr["Sibling3_SecondaryLanguage"].ToString());
                string str_Sibling3_ImmunizationsUpToDate = dr["Sibling3_ImmunizationsUpToDate"].ToString();

                string str_Sibling4_StuRefNum = dr["Sibling4_StuRefNum"].ToString();
                string str_Sibling4_CountyOfResidence = EscapeSql(dr["Sibling4_CountyOfResidence"].ToString());
                string str_Sibling4_PrimaryLanguage = EscapeSql(dr["Sibling4_PrimaryLanguage"].ToString());
                string str_Sibling4_SecondaryLanguage = EscapeSql(dr["Sibling4_SecondaryLanguage"].ToString());
                string str_Sibling4_ImmunizationsUpToDate = dr["Sibling4_ImmunizationsUpToDate"].ToString();

                string str_Sibling5_StuRefNum = dr["Sibling5_StuRefNum"].ToString();
                string str_Sibling5_CountyOfResidence = EscapeSql(dr["Sibling5_CountyOfResidence"].ToString());
                string str_Sibling5_PrimaryLanguage = EscapeSql(dr["Sibling5_PrimaryLanguage"].ToString());
                string str_Sibling5_SecondaryLanguage = EscapeSql(dr["Sibling5_SecondaryLanguage"].ToString());
                string str_Sibling5_ImmunizationsUpToDate = dr["Sibling5_ImmunizationsUpToDate"].ToString();

                string str_Sibling6_StuRefNum = dr["Sibling6_StuRefNum"].ToString();
                string str_Sibling6_CountyOfResidence = EscapeSql(dr["Sibling6_CountyOfResidence"].ToString());
                string str_Sibling6_PrimaryLanguage = EscapeSql(dr["Sibling6_PrimaryLanguage"].ToString());
                string str_Sibling6_SecondaryLanguage = EscapeSql(dr["Sibling6_SecondaryLanguage"].ToString());
                string str_Sibling6_ImmunizationsUpToDate = dr["Sibling6_ImmunizationsUpToDate"].ToString();

                string str_Sibling7_StuRefNum = dr["Sibling7_StuRefNum"].ToString();
                string str_Sibling7_CountyOfResidence = EscapeSql(dr["Sibling7_CountyOfResidence"].ToString());
                string str_Sibling7_PrimaryLanguage = EscapeSql(dr["Sibling7_PrimaryLanguage"].ToString());
                string str_Sibling7_SecondaryLanguage = EscapeSql(dr["Sibling7_SecondaryLanguage"].ToString());
                string str_Sibling7_ImmunizationsUpToDate = dr["Sibling7_ImmunizationsUpToDate"].ToString();

                string str_Sibling8_StuRefNum = dr["Sibling8_StuRefNum"].ToString();
                string str_Sibling8_CountyOfResidence = EscapeSql(dr["Sibling8_CountyOfResidence"].ToString());
                string str_Sibling8_PrimaryLanguage = EscapeSql(dr["Sibling8_PrimaryLanguage"].ToString());
                string str_Sibling8_SecondaryLanguage = EscapeSql(dr["Sibling8_SecondaryLanguage"].ToString());
                string str_Sibling8_ImmunizationsUpToDate = dr["Sibling8_ImmunizationsUpToDate"].ToString();

                string str_Sibling9_StuRefNum = dr["Sibling9_StuRefNum"].ToString();
                string str_Sibling9_CountyOfResidence = EscapeSql(dr["Sibling9_CountyOfResidence"].ToString());
                string str_Sibling9_PrimaryLanguage = EscapeSql(dr["Sibling9_PrimaryLanguage"].ToString());
                string str_Sibling9_SecondaryLanguage = EscapeSql(dr["Sibling9_SecondaryLanguage"].ToString());
                string str_Sibling9_ImmunizationsUpToDate = dr["Sibling9_ImmunizationsUpToDate"].ToString();

                string str_Sibling10_StuRefNum = dr["Sibling10_StuRefNum"].ToString();
                string str_Sibling10_CountyOfResidence = EscapeSql(dr["Sibling10_CountyOfResidence"].ToString());
                string str_Sibling10_PrimaryLanguage = EscapeSql(dr["Sibling10_PrimaryLanguage"].ToString());
                string str_Sibling10_SecondaryLanguage = EscapeSql(dr["Sibling10_SecondaryLanguage"].ToString());
                string str_Sibling10_ImmunizationsUpToDate = dr["Sibling10_ImmunizationsUpToDate"].ToString();

                // The VALUES list must follow this column order exactly. Adding a column means
                // adding it in both lists at the same position.
                sql = @"INSERT INTO " + _early_education_table + @" (StuRefNum,
                                                                                        Year,
                                                                                        RecordType,
                                                                                        RegistrationDate,
                                                                                        ProgramName,
                                                                                        CountOfClasses,
                                                                                        FeeStatus,
                                                                                        CountyOfResidence,
                                                                                        McKinneyVentoHomeless,
                                                                                        ImmunizationsUpToDate,
                                                                                        SpecialNeeds,
                                                                                        SecondLanguage,
                                                                                        HoursAttended,
                                                                                        DaysAttended,
                                                                                        ServiceAttendanceHours,
                                                                                        ServiceMembershipHours,
                                                                                        ServicesOrProgramReferredTo,
                                                                                        ServicesOrProgramReferredFrom,
                                                                                        FundingSource_Pathway,
                                                                                        FundingSource_ParentFee,
                                                                                        FundingSource_SR,
                                                                                        FundingSource_ECFE,
                                                                                        FundingSource_ECSE,
                                                                                        FundingSource_HeadStart,
                                                                                        FundingSource_EarlyHeadStart,
                                                                                        FundingSource_Title1,
                                                                                        FundingSource_NonDHSFundedChildcare,
                                                                                        FundingSource_OtherDistrict,
                                                                                        FundingSource_OtherCounty,
                                                                                        FundingSource_CommunityScholarship,
                                                                                        FundingSource_PrivateFoundationGrant,
                                                                                        FundingSource_EarlyLearningScholarship,
                                                                                        RegisteringPerson1_LastName,
                                                                                        RegisteringPerson1_FirstName,
                                                                                        RegisteringPerson1_DateOfBirth,
                                                                                        RegisteringPerson1_Type,
                                                                                        RegisteringPerson1_EducationBackground,
                                                                                        RegisteringPerson1_EmploymentStatus,
                                                                                        RegisteringPerson1_HouseholdIncome,
                                                                                        RegisteringPerson1_NumPeopleInHousehold,
                                                                                        RegisteringPerson1_ReceiveInterpretAssist,
                                                                                        RegisteringPerson1_ClassroomParticipationType,
                                                                                        RegisteringPerson2_LastName,
                                                                                        RegisteringPerson2_FirstName,
                                                                                        RegisteringPerson2_DateOfBirth,
                                                                                        RegisteringPerson2_Type,
                                                                                        RegisteringPerson2_EducationBackground,
                                                                                        RegisteringPerson2_EmploymentStatus,
                                                                                        RegisteringPerson2_HouseholdIncome,
                                                                                        RegisteringPerson2_NumPeopleInHousehold,
                                                                                        RegisteringPerson2_ReceiveInterpretAssist,
                                                                                        RegisteringPerson2_ClassroomParticipationType,
                                                                                        Sibling1_StuRefNum,
                                                                                        Sibling1_CountyOfResidence,
                                                                                        Sibling1_PrimaryLanguage,
                                                                                        Sibling1_SecondaryLanguage,
                                                                                        Sibling1_ImmunizationsUpToDate,
                                                                                        Sibling2_StuRefNum,
                                                                                        Sibling2_CountyOfResidence,
                                                                                        Sibling2_PrimaryLanguage,
                                                                                        Sibling2_SecondaryLanguage,
                                                                                        Sibling2_ImmunizationsUpToDate,
                                                                                        Sibling3_StuRefNum,
                                                                                        Sibling3_CountyOfResidence,
                                                                                        Sibling3_PrimaryLanguage,
                                                                                        Sibling3_SecondaryLanguage,
                                                                                        Sibling3_ImmunizationsUpToDate,
                                                                                        Sibling4_StuRefNum,
                                                                                        Sibling4_CountyOfResidence,
                                                                                        Sibling4_PrimaryLanguage,
                                                                                        Sibling4_SecondaryLanguage,
                                                                                        Sibling4_ImmunizationsUpToDate,
                                                                                        Sibling5_StuRefNum,
                                                                                        Sibling5_CountyOfResidence,
                                                                                        Sibling5_PrimaryLanguage,
                                                                                        Sibling5_SecondaryLanguage,
                                                                                        Sibling5_ImmunizationsUpToDate,
                                                                                        Sibling6_StuRefNum,
                                                                                        Sibling6_CountyOfResidence,
                                                                                        Sibling6_PrimaryLanguage,
                                                                                        Sibling6_SecondaryLanguage,
                                                                                        Sibling6_ImmunizationsUpToDate,
                                                                                        Sibling7_StuRefNum,
                                                                                        Sibling7_CountyOfResidence,
                                                                                        Sibling7_PrimaryLanguage,
                                                                                        Sibling7_SecondaryLanguage,
                                                                                        Sibling7_ImmunizationsUpToDate,
                                                                                        Sibling8_StuRefNum,
                                                                                        Sibling8_CountyOfResidence,
                                                                                        Sibling8_PrimaryLanguage,
                                                                                        Sibling8_SecondaryLanguage,
                                                                                        Sibling8_ImmunizationsUpToDate,
                                                                                        Sibling9_StuRefNum,
                                                                                        Sibling9_CountyOfResidence,
                                                                                        Sibling9_PrimaryLanguage,
                                                                                        Sibling9_SecondaryLanguage,
                                                                                        Sibling9_ImmunizationsUpToDate,
                                                                                        Sibling10_StuRefNum,
                                                                                        Sibling10_CountyOfResidence,
                                                                                        Sibling10_PrimaryLanguage,
                                                                                        Sibling10_SecondaryLanguage,
                                                                                        Sibling10_ImmunizationsUpToDate,
                                                                                        UpdateDate ) " +
                " VALUES (" +
                " " + Convert.ToInt64(str_StuRefNum).ToString() + ", " +
                " " + session_year.ToString() + ", " +
                " '" + str_RecordType + "', " +
                " " + str_RegistrationDate + ", " +
                " '" + str_ProgramName + "', " +
                " " + str_CountOfClasses + ", " +
                " '" + str_FeeStatus + "', " +
                " '" + str_CountyOfResidence + "', " +
                " " + chk_McKinneyVentoHomeless.ToString() + ", " +
                " " + chk_ImmunizationsUpToDate.ToString() + ", " +
                " " + chk_SpecialNeeds.ToString() + ", " +
                " " + str_SecondLanguage + ", " +
                " " + str_HoursAttended + ", " +
                " " + str_DaysAttended + ", " +
                " " + str_ServiceAttendanceHours + ", " +
                " " + str_ServiceMembershipHours + ", " +
                " '" + str_ServicesOrProgramReferredTo + "', " +
                " '" + str_ServicesOrProgramReferredFrom + "', " +
                " '" + str_FundingSource_Pathway + "', " +
                " " + chk_FundingSource_ParentFee.ToString() + ", " +
                " " + chk_FundingSource_SR.ToString() + ", " +
                " " + chk_FundingSource_ECFE.ToString() + ", " +
                " " + chk_FundingSource_ECSE.ToString() + ", " +
                " " + chk_FundingSource_HeadStart.ToString() + ", " +
                " " + chk_FundingSource_EarlyHeadStart.ToString() + ", " +
                " " + chk_FundingSource_Title1.ToString() + ", " +
                " " + chk_FundingSource_NonDHSFundedChildcare.ToString() + ", " +
                " " + chk_FundingSource_OtherDistrict.ToString() + ", " +
                " " + chk_FundingSource_OtherCounty.ToString() + ", " +
                " " + chk_FundingSource_CommunityScholarship.ToString() + ", " +
                " " + chk_FundingSource_PrivateFoundationGrant.ToString() + ", " +
                " " + chk_FundingSource_EarlyLearningScholarship.ToString() + ", " +
                " '" + str_RegisteringPerson1_LastName + "', " +
                " '" + str_RegisteringPerson1_FirstName + "', " +
                " " + str_RegisteringPerson1_DateOfBirth + ", " +
                " '" + str_RegisteringPerson1_Type + "', " +
                " '" + str_RegisteringPerson1_EducationBackground + "', " +
                " '" + str_RegisteringPerson1_EmploymentStatus + "', " +
                " '" + str_RegisteringPerson1_HouseholdIncome + "', " +
                " '" + str_RegisteringPerson1_NumPeopleInHousehold + "', " +
                " " + chk_RegisteringPerson1_ReceiveInterpretAssist.ToString() + ", " +
                " '" + str_RegisteringPerson1_ClassroomParticipationType + "', " +
                " '" + str_RegisteringPerson2_LastName + "', " +
                " '" + str_RegisteringPerson2_FirstName + "', " +
                " " + str_RegisteringPerson2_DateOfBirth + ", " +
                " '" + str_RegisteringPerson2_Type + "', " +
                " '" + str_RegisteringPerson2_EducationBackground + "', " +
                " '" + str_RegisteringPerson2_EmploymentStatus + "', " +
                " '" + str_RegisteringPerson2_HouseholdIncome + "', " +
                " '" + str_RegisteringPerson2_NumPeopleInHousehold + "', " +
                " " + chk_RegisteringPerson2_ReceiveInterpretAssist.ToString() + ", " +
                " '" + str_RegisteringPerson2_ClassroomParticipationType + "', " +
                " '" + str_Sibling1_StuRefNum + "', " +
                " '" + str_Sibling1_CountyOfResidence + "', " +
                " '" + str_Sibling1_PrimaryLanguage + "', " +
                " '" + str_Sibling1_SecondaryLanguage + "', " +
                " " + str_Sibling1_ImmunizationsUpToDate + ", " +
                " '" + str_Sibling2_StuRefNum + "', " +
                " '" + str_Sibling2_CountyOfResidence + "', " +
                " '" + str_Sibling2_PrimaryLanguage + "', " +
                " '" + str_Sibling2_SecondaryLanguage + "', " +
                " " + str_Sibling2_ImmunizationsUpToDate + ", " +
                " '" + str_Sibling3_StuRefNum + "', " +
                " '" + str_Sibling3_CountyOfResidence + "', " +
                " '" + str_Sibling3_PrimaryLanguage + "', " +
                " '" + str_Sibling3_SecondaryLanguage + "', " +
                " " + str_Sibling3_ImmunizationsUpToDate + ", " +
                " '" + str_Sibling4_StuRefNum + "', " +
                " '" + str_Sibling4_CountyOfResidence + "', " +
                " '" + str_Sibling4_PrimaryLanguage + "', " +
                " '" + str_Sibling4_SecondaryLanguage + "', " +
                " " + str_Sibling4_ImmunizationsUpToDate + ", " +
                " '" + str_Sibling5_StuRefNum + "', " +
                " '" + str_Sibling5_CountyOfResidence + "', " +
                " '" + str_Sibling5_PrimaryLanguage + "', " +
                " '" + str_Sibling5_SecondaryLanguage + "', " +
                " " + str_Sibling5_ImmunizationsUpToDate + ", " +
                " '" + str_Sibling6_StuRefNum + "', " +
                " '" + str_Sibling6_CountyOfResidence + "', " +
                " '" + str_Sibling6_PrimaryLanguage + "', " +
                " '" + str_Sibling6_SecondaryLanguage + "', " +
                " " + str_Sibling6_ImmunizationsUpToDate + ", " +
                " '" + str_Sibling7_StuRefNum + "', " +
                " '" + str_Sibling7_CountyOfResidence + "', " +
                " '" + str_Sibling7_PrimaryLanguage + "', " +
                " '" + str_Sibling7_SecondaryLanguage + "', " +
                " " + str_Sibling7_ImmunizationsUpToDate + ", " +
                " '" + str_Sibling8_StuRefNum + "', " +
                " '" + str_Sibling8_CountyOfResidence + "', " +
                " '" + str_Sibling8_PrimaryLanguage + "', " +
                " '" + str_Sibling8_SecondaryLanguage + "', " +
                " " + str_Sibling8_ImmunizationsUpToDate + ", " +
                " '" + str_Sibling9_StuRefNum + "', " +
                " '" + str_Sibling9_CountyOfResidence + "', " +
                " '" + str_Sibling9_PrimaryLanguage + "', " +
                " '" + str_Sibling9_SecondaryLanguage + "', " +
                " " + str_Sibling9_ImmunizationsUpToDate + ", " +
                " '" + str_Sibling10_StuRefNum + "', " +
                " '" + str_Sibling10_CountyOfResidence + "', " +
                " '" + str_Sibling10_PrimaryLanguage + "', " +
                " '" + str_Sibling10_SecondaryLanguage + "', " +
                " " + str_Sibling10_ImmunizationsUpToDate + ", " +
                " Now() " +
                " );";

                // Each row is written by its own call, so a failure on one row leaves the rows
                // already copied in place.
                DataAccess.RunNonQueryTransaction(sql);
            }
        }
    }

    /// <summary>
    /// Inserts one early-education record for the current student and session year from the values
    /// in dr, with UpdateDate set by Now(). Empty dates become NULL, coded and text values are
    /// quoted, and numbers and flags are written bare. Its caller is the add-row path, which passes
    /// a row of defaults.
    /// </summary>
    protected void LoadOneRow(DataRow dr)
    {
        string _early_education_table = "earlyeducation_mn";

        // The Year written comes from the session, not from dr.
        short session_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // The StuRefNum comes from pStuRefNum, so the record belongs to the student on screen.
        string str_StuRefNum = pStuRefNum;
        string str_RecordType = dr["RecordType"].ToString();
        string str_RegistrationDate = dr["RegistrationDate"].ToString();

        // An empty registration date is written as the keyword NULL.
        if (str_RegistrationDate == "")
        {
            str_RegistrationDate = "NULL";
        }

        string str_BeginDate = dr["BeginDate"].ToString();

        if (str_BeginDate == "")
        {
            str_BeginDate = "NULL";
        }

        string str_EndDate = dr["EndDate"].ToString();

        if (str_EndDate == "")
        {
            str_EndDate = "NULL";
        }

        // ReasonExited is part of this insert, unlike the prior-year copy.
        string str_ReasonExited = dr["ReasonExited"].ToString();
        string str_ProgramName = dr["ProgramName"].ToString();
        string str_CountOfClasses = dr["CountOfClasses"].ToString();
        string str_FeeStatus = dr["FeeStatus"].ToString();
        string str_CountyOfResidence = dr["CountyOfResidence"].ToString();
        // Reads the bool defaults from the new row. ToString below emits True or False.
        bool chk_McKinneyVentoHomeless = Convert.ToBoolean(dr["McKinneyVentoHomeless"]);
        bool chk_ImmunizationsUpToDate = Convert.ToBoolean(dr["ImmunizationsUpToDate"]);
        bool chk_SpecialNeeds = Convert.ToBoolean(dr["SpecialNeeds"]);
        string str_SecondLanguage = dr["SecondLanguage"].ToString();
        string str_HoursAttended = dr["HoursAttended"].ToString();
        string str_DaysAttended = dr["DaysAttended"].ToString();
        string str_ServiceAttendanceHours = dr["ServiceAttendanceHours"].ToString();
        string str_ServiceMembershipHours = dr["ServiceMembershipHours"].ToString();
        string str_ServicesOrProgramReferredTo = dr["ServicesOrProgramReferredTo"].ToString();
        string str_ServicesOrProgramReferredFrom = dr["ServicesOrProgramReferredFrom"].ToString();
        string str_FundingSource_Pathway = dr["FundingSource_Pathway"].ToString();
        bool chk_FundingSource_ParentFee = Convert.ToBoolean(dr["FundingSource_ParentFee"]);
        bool chk_FundingSource_SR = Convert.ToBoolean(dr["FundingSource_SR"]);
        bool chk_FundingSource_ECFE = Convert.ToBoolean(dr["FundingSource_ECFE"]);
        bool chk_FundingSource_ECSE = Convert.ToBoolean(dr["FundingSource_ECSE"]);
        bool chk_FundingSource_HeadStart = Convert.ToBoolean(dr["FundingSource_HeadStart"]);
        bool chk_FundingSource_EarlyHeadStart = Convert.ToBoolean(dr["FundingSource_EarlyHeadStart"]);
        bool chk_FundingSource_Title1 = Convert.ToBoolean(dr["FundingSource_Title1"]);
        bool chk_FundingSource_NonDHSFundedChildcare = Convert.ToBoolean(dr["FundingSource_NonDHSFundedChildcare"]);
        bool chk_FundingSource_OtherDistrict = Convert.ToBoolean(dr["FundingSource_OtherDistrict"]);
        bool chk_FundingSource_OtherCounty = Convert.ToBoolean(dr["FundingSource_OtherCounty"]);
        bool chk_FundingSource_CommunityScholarship = Convert.ToBoolean(dr["FundingSource_CommunityScholarship"]);
        bool chk_FundingSource_PrivateFoundationGrant = Convert.ToBoolean(dr["FundingSource_PrivateFoundationGrant"]);
        bool chk_FundingSource_EarlyLearningScholarship = Convert.ToBoolean(dr["FundingSource_EarlyLearningScholarship"]);
        string str_RegisteringPerson1_LastName = dr["RegisteringPerson1_LastName"].ToString();
        string str_RegisteringPerson1_FirstName = dr["RegisteringPerson1_FirstName"].ToString();
        string str_RegisteringPerson1_DateOfBirth = dr["RegisteringPerson1_DateOfBirth"].ToString();

        // Empty person-1 birth date becomes NULL.
        if (str_RegisteringPerson1_DateOfBirth == "")
        {
            str_RegisteringPerson1_DateOfBirth = "NULL";
        }

        string str_RegisteringPerson1_Type = dr["RegisteringPerson1_Type"].ToString();
        string str_RegisteringPerson1_EducationBackground = dr["RegisteringPerson1_EducationBackground"].ToString();
        string str_RegisteringPerson1_EmploymentStatus = dr["RegisteringPerson1_EmploymentStatus"].ToString();
        string str_RegisteringPerson1_HouseholdIncome = dr["RegisteringPerson1_HouseholdIncome"].ToString();
        string str_RegisteringPerson1_NumPeopleInHousehold = dr["RegisteringPerson1_NumPeopleInHousehold"].ToString();
        bool chk_RegisteringPerson1_ReceiveInterpretAssist = Convert.ToBoolean(dr["RegisteringPerson1_ReceiveInterpretAssist"]);
        string str_RegisteringPerson1_ClassroomParticipationType = dr["RegisteringPerson1_ClassroomParticipationType"].ToString();
        string str_RegisteringPerson2_LastName = dr["RegisteringPerson2_LastName"].ToString();
        string str_RegisteringPerson2_FirstName = dr["RegisteringPerson2_FirstName"].ToString();
        string str_RegisteringPerson2_DateOfBirth = dr["RegisteringPerson2_DateOfBirth"].ToString();

        // Empty person-2 birth date becomes NULL, which is the case for the default row.
        if (str_RegisteringPerson2_DateOfBirth == "")
        {
            str_RegisteringPerson2_DateOfBirth = "NULL";
        }

        string str_RegisteringPerson2_Type = dr["RegisteringPerson2_Type"].ToString();
        string str_RegisteringPerson2_EducationBackground = dr["RegisteringPerson2_EducationBackground"].ToString();
        string str_RegisteringPerson2_EmploymentStatus = dr["RegisteringPerson2_EmploymentStatus"].ToString();
        string str_RegisteringPerson2_HouseholdIncome = dr["RegisteringPerson2_HouseholdIncome"].ToString();
        string str_RegisteringPerson2_NumPeopleInHousehold = dr["RegisteringPerson2_NumPeopleInHousehold"].ToString();
        bool chk_RegisteringPerson2_ReceiveInterpretAssist = Convert.ToBoolean(dr["RegisteringPerson2_ReceiveInterpretAssist"]);
        string str_RegisteringPerson2_ClassroomParticipationType = dr["RegisteringPerson2_ClassroomParticipationType"].ToString();

        // Sibling slot values are read as text. The defaults give "0" and empty strings.
        string str_Sibling1_StuRefNum = dr["Sibling1_StuRefNum"].ToString();
        string str_Sibling1_CountyOfResidence = dr["Sibling1_CountyOfResidence"].ToString();
        string str_Sibling1_PrimaryLanguage = dr["Sibling1_PrimaryLanguage"].ToString();
        string str_Sibling1_SecondaryLanguage = dr["Sibling1_SecondaryLanguage"].ToString();
        string str_Sibling1_ImmunizationsUpToDate = dr["Sibling1_ImmunizationsUpToDate"].ToString();

        string str_Sibling2_StuRefNum = dr["Sibling2_StuRefNum"].ToString();
        string str_Sibling2_CountyOfResidence = dr["Sibling2_CountyOfResidence"].ToString();
        string str_Sibling2_PrimaryLanguage = dr["Sibling2_PrimaryLanguage"].ToString();
        string str_Sibling2_SecondaryLanguage = dr["Sibling2_SecondaryLanguage"].ToString();
        string str_Sibling2_ImmunizationsUpToDate = dr["Sibling2_ImmunizationsUpToDate"].ToString();

        string str_Sibling3_StuRefNum = dr["Sibling3_StuRefNum"].ToString();
        string str_Sibling3_CountyOfResidence = dr["Sibling3_CountyOfResidence"].ToString();
        string str_Sibling3_PrimaryLanguage = dr["Sibling3_PrimaryLanguage"].ToString();
        string str_Sibling3_SecondaryLanguage = dr["Sibling3_SecondaryLanguage"].ToString();
        string str_Sibling3_ImmunizationsUpToDate = dr["Sibling3_ImmunizationsUpToDate"].ToString();

        string str_Sibling4_StuRefNum = dr["Sibling4_StuRefNum"].ToString();
        string str_Sibling4_CountyOfResidence = dr["Sibling4_CountyOfResidence"].ToString();
        string str_Sibling4_PrimaryLanguage = dr["Sibling4_PrimaryLanguage"].ToString();
        string str_Sibling4_SecondaryLanguage = dr["Sibling4_SecondaryLanguage"].ToString();
        string str_Sibling4_ImmunizationsUpToDate = dr["Sibling4_ImmunizationsUpToDate"].ToString();

        string str_Sibling5_StuRefNum = dr["Sibling5_StuRefNum"].ToString();
        string str_Sibling5_CountyOfResidence = dr["Sibling5_CountyOfResidence"].ToString();
        string str_Sibling5_PrimaryLanguage = dr["Sibling5_PrimaryLanguage"].ToString();
        string str_Sibling5_SecondaryLanguage = dr["Sibling5_SecondaryLanguage"].ToString();
        string str_Sibling5_ImmunizationsUpToDate = dr["Sibling5_ImmunizationsUpToDate"].ToString();

        string str_Sibling6_StuRefNum = dr["Sibling6_StuRefNum"].ToString();
        string str_Sibling6_CountyOfResidence = dr["Sibling6_CountyOfResidence"].ToString();
        string str_Sibling6_PrimaryLanguage = dr["Sibling6_PrimaryLanguage"].ToString();
        string str_Sibling6_SecondaryLanguage = dr["Sibling6_SecondaryLanguage"].ToString();
        string str_Sibling6_ImmunizationsUpToDate = dr["Sibling6_ImmunizationsUpToDate"].ToString();

        string str_Sibling7_StuRefNum = dr["Sibling7_StuRefNum"].ToString();
        string str_Sibling7_CountyOfResidence = dr["Sibling7_CountyOfResidence"].ToString();
        string str_Sibling7_PrimaryLanguage = dr["Sibling7_PrimaryLanguage"].ToString();
        string str_Sibling7_SecondaryLanguage = dr["Sibling7_SecondaryLanguage"].ToString();
        string str_Sibling7_ImmunizationsUpToDate = dr["Sibling7_ImmunizationsUpToDate"].ToString();

        string str_Sibling8_StuRefNum = dr["Sibling8_StuRefNum"].ToString();
        string str_Sibling8_CountyOfResidence = dr["Sibling8_CountyOfResidence"].ToString();
        string str_Sibling8_PrimaryLanguage = dr["Sibling8_PrimaryLanguage"].ToString();
        string str_Sibling8_SecondaryLanguage = dr["Sibling8_SecondaryLanguage"].ToString();
        string str_Sibling8_ImmunizationsUpToDate = dr["Sibling8_ImmunizationsUpToDate"].ToString();

        string str_Sibling9_StuRefNum = dr["Sibling9_StuRefNum"].ToString();
        string str_Sibling9_CountyOfResidence = dr["Sibling9_CountyOfResidence"].ToString();
        string str_Sibling9_PrimaryLanguage = dr["Sibling9_PrimaryLanguage"].ToString();
        string str_Sibling9_SecondaryLanguage = dr["Sibling9_SecondaryLanguage"].ToString();
        string str_Sibling9_ImmunizationsUpToDate = dr["Sibling9_ImmunizationsUpToDate"].ToString();

        string str_Sibling10_StuRefNum = dr["Sibling10_StuRefNum"].ToString();
        string str_Sibling10_CountyOfResidence = dr["Sibling10_CountyOfResidence"].ToString();
        string str_Sibling10_PrimaryLanguage = dr["Sibling10_PrimaryLanguage"].ToString();
        string str_Sibling10_SecondaryLanguage = dr["Sibling10_SecondaryLanguage"].ToString();
        string str_Sibling10_ImmunizationsUpToDate = dr["Sibling10_ImmunizationsUpToDate"].ToString();

        // Same column list as the prior-year copy, plus BeginDate, EndDate and ReasonExited.
        // AutoSequenceID is not listed, so the database supplies it.
        string sqlstmt = @"INSERT INTO " + _early_education_table + @" (StuRefNum,
                                                                                        Year,
                                                                                        RecordType,
                                                                                        RegistrationDate,
                                                                                        BeginDate,
                                                                                        EndDate,
                                                                                        ReasonExited,
                                                                                        ProgramName,
                                                                                        CountOfClasses,
                                                                                        FeeStatus,
                                                                                        CountyOfResidence,
                                                                                        McKinneyVentoHomeless,
                                                                                        ImmunizationsUpToDate,
                                                                                        SpecialNeeds,
                                                                                        SecondLanguage,
                                                                                        HoursAttended,
                                                                                        DaysAttended,
                                                                                        ServiceAttendanceHours,
                                                                                        ServiceMembershipHours,
                                                                                        ServicesOrProgramReferredTo,
                                                                                        ServicesOrProgramReferredFrom,
                                                                                        FundingSource_Pathway,
                                                                                        FundingSource_ParentFee,
                                                                                        FundingSource_SR,
                                                                                        FundingSource_ECFE,
                                                                                        FundingSource_ECSE,
                                                                                        FundingSource_HeadStart,
                                                                                        FundingSource_EarlyHeadStart,
                                                                                        FundingSource_Title1,
                                                                                        FundingSource_NonDHSFundedChildcare,
                                                                                        FundingSource_OtherDistrict,
                                                                                        FundingSource_OtherCounty,
                                                                                        FundingSource_CommunityScholarship,
                                                                                        FundingSource_PrivateFoundationGrant,
                                                                                        FundingSource_EarlyLearningScholarship,
                                                                                        RegisteringPerson1_LastName,
                                                                                        RegisteringPerson1_FirstName,
                                                                                        RegisteringPerson1_DateOfBirth,
                                                                                        RegisteringPerson1_Type,
                                                                                        RegisteringPerson1_EducationBackground,
                                                                                        RegisteringPerson1_EmploymentStatus,
                                                                                        RegisteringPerson1_HouseholdIncome,
                                                                                        RegisteringPerson1_NumPeopleInHousehold,
                                                                                        RegisteringPerson1_ReceiveInterpretAssist,
                                                                                        RegisteringPerson1_ClassroomParticipationType,
                                                                                        RegisteringPerson2_LastName,
                                                                                        RegisteringPerson2_FirstName,
                                                                                        RegisteringPerson2_DateOfBirth,
                                                                                        RegisteringPerson2_Type,
                                                                                        RegisteringPerson2_EducationBackground,
                                                                                        RegisteringPerson2_EmploymentStatus,
                                                                                        RegisteringPerson2_HouseholdIncome,
                                                                                        RegisteringPerson2_NumPeopleInHousehold,
                                                                                        RegisteringPerson2_ReceiveInterpretAssist,
                                                                                        RegisteringPerson2_ClassroomParticipationType,
                                                                                        Sibling1_StuRefNum,
                                                                                        Sibling1_CountyOfResidence,
                                                                                        Sibling1_PrimaryLanguage,
                                                                                        Sibling1_SecondaryLanguage,
                                                                                        Sibling1_ImmunizationsUpToDate,
                                                                                        Sibling2_StuRefNum,
                                                                                        Sibling2_CountyOfResidence,
                                                                                        Sibling2_PrimaryLanguage,
                                                                                        Sibling2_SecondaryLanguage,
                                                                                        Sibling2_ImmunizationsUpToDate,
                                                                                        Sibling3_StuRefNum,
                                                                                        Sibling3_CountyOfResidence,
                                                                                        Sibling3_PrimaryLanguage,
                                                                                        Sibling3_SecondaryLanguage,
                                                                                        Sibling3_ImmunizationsUpToDate,
                                                                                        Sibling4_StuRefNum,
                                                                                        Sibling4_CountyOfResidence,
                                                                                        Sibling4_PrimaryLanguage,
                                                                                        Sibling4_SecondaryLanguage,
                                                                                        Sibling4_ImmunizationsUpToDate,
                                                                                        Sibling5_StuRefNum,
                                                                                        Sibling5_CountyOfResidence,
                                                                                        Sibling5_PrimaryLanguage,
                                                                                        Sibling5_SecondaryLanguage,
                                                                                        Sibling5_ImmunizationsUpToDate,
                                                                                        Sibling6_StuRefNum,
                                                                                        Sibling6_CountyOfResidence,
                                                                                        Sibling6_PrimaryLanguage,
                                                                                        Sibling6_SecondaryLanguage,
                                                                                        Sibling6_ImmunizationsUpToDate,
                                                                                        Sibling7_StuRefNum,
                                                                                        Sibling7_CountyOfResidence,
                                                                                        Sibling7_PrimaryLanguage,
                                                                                        Sibling7_SecondaryLanguage,
                                                                                        Sibling7_ImmunizationsUpToDate,
                                                                                        Sibling8_StuRefNum,
                                                                                        Sibling8_CountyOfResidence,
                                                                                        Sibling8_PrimaryLanguage,
                                                                                        Sibling8_SecondaryLanguage,
                                                                                        Sibling8_ImmunizationsUpToDate,
                                                                                        Sibling9_StuRefNum,
                                                                                        Sibling9_CountyOfResidence,
                                                                                        Sibling9_PrimaryLanguage,
                                                                                        Sibling9_SecondaryLanguage,
                                                                                        Sibling9_ImmunizationsUpToDate,
                                                                                        Sibling10_StuRefNum,
                                                                                        Sibling10_CountyOfResidence,
                                                                                        Sibling10_PrimaryLanguage,
                                                                                        Sibling10_SecondaryLanguage,
                                                                                        Sibling10_ImmunizationsUpToDate,
                                                                                        UpdateDate ) " +
            " VALUES (" +
            " " + Convert.ToInt64(str_StuRefNum).ToString() + ", " +
            " " + session_year.ToString() + ", " +
            " '" + str_RecordType + "', " +
            " " + str_RegistrationDate + ", " +
            " " + str_BeginDate + ", " +
            " " + str_EndDate + ", " +
            " '" + str_ReasonExited + "', " +
            " '" + str_ProgramName + "', " +
            " " + str_CountOfClasses + ", " +
            " '" + str_FeeStatus + "', " +
            " '" + str_CountyOfResidence + "', " +
            " " + chk_McKinneyVentoHomeless.ToString() + ", " +
            " " + chk_ImmunizationsUpToDate.ToString() + ", " +
            " " + chk_SpecialNeeds.ToString() + ", " +
            " " + str_SecondLanguage + ", " +
            " " + str_HoursAttended + ", " +
            " " + str_DaysAttended + ", " +
            " " + str_ServiceAttendanceHours + ", " +
            " " + str_ServiceMembershipHours + ", " +
            " '" + str_ServicesOrProgramReferredTo + "', " +
            " '" + str_ServicesOrProgramReferredFrom + "', " +
            " '" + str_FundingSource_Pathway + "', " +
            " " + chk_FundingSource_ParentFee.ToString() + ", " +
            " " + chk_FundingSource_SR.ToString() + ", " +
            " " + chk_FundingSource_ECFE.ToString() + ", " +
            " " + chk_FundingSource_ECSE.ToString() + ", " +
            " " + chk_FundingSource_HeadStart.ToString() + ", " +
            " " + chk_FundingSource_EarlyHeadStart.ToString() + ", " +
            " " + chk_FundingSource_Title1.ToString() + ", " +
            " " + chk_FundingSource_NonDHSFundedChildcare.ToString() + ", " +
            " " + chk_FundingSource_OtherDistrict.ToString() + ", " +
            " " + chk_FundingSource_OtherCounty.ToString() + ", " +
            " " + chk_FundingSource_CommunityScholarship.ToString() + ", " +
            " " + chk_FundingSource_PrivateFoundationGrant.ToString() + ", " +
            " " + chk_FundingSource_EarlyLearningScholarship.ToString() + ", " +
            " '" + str_RegisteringPerson1_LastName + "', " +
            " '" + str_RegisteringPerson1_FirstName + "', " +
            " " + str_RegisteringPerson1_DateOfBirth + ", " +
            " '" + str_RegisteringPerson1_Type + "', " +
            " '" + str_RegisteringPerson1_EducationBackground + "', " +
            " '" + str_RegisteringPerson1_EmploymentStatus + "', " +
            " '" + str_RegisteringPerson1_HouseholdIncome + "', " +
            " '" + str_RegisteringPerson1_NumPeopleInHousehold + "', " +
            " " + chk_RegisteringPerson1_ReceiveInterpretAssist.ToString() + ", " +
            " '" + str_RegisteringPerson1_ClassroomParticipationType + "', " +
            " '" + str_RegisteringPerson2_LastName + "', " +
            " '" + str_RegisteringPerson2_FirstName + "', " +
            " " + str_RegisteringPerson2_DateOfBirth + ", " +
            " '" + str_RegisteringPerson2_Type + "', " +
            " '" + str_RegisteringPerson2_EducationBackground + "', " +
            " '" + str_RegisteringPerson2_EmploymentStatus + "', " +
            " '" + str_RegisteringPerson2_HouseholdIncome + "', " +
            " '" + str_RegisteringPerson2_NumPeopleInHousehold + "', " +
            " " + chk_RegisteringPerson2_ReceiveInterpretAssist.ToString() + ", " +
            " '" + str_RegisteringPerson2_ClassroomParticipationType + "', " +
            " '" + str_Sibling1_StuRefNum + "', " +
            " '" + str_Sibling1_CountyOfResidence + "', " +
            " '" + str_Sibling1_PrimaryLanguage + "', " +
            " '" + str_Sibling1_SecondaryLanguage + "', " +
            " " + str_Sibling1_ImmunizationsUpToDate + ", " +
            " '" + str_Sibling2_StuRefNum + "', " +
            " '" + str_Sibling2_CountyOfResidence + "', " +
            " '" + str_Sibling2_PrimaryLanguage + "', " +
            " '" + str_Sibling2_SecondaryLanguage + "', " +
            " " + str_Sibling2_ImmunizationsUpToDate + ", " +
            " '" + str_Sibling3_StuRefNum + "', " +
            " '" + str_Sibling3_CountyOfResidence + "', " +
            " '" + str_Sibling3_PrimaryLanguage + "', " +
            " '" + str_Sibling3_SecondaryLanguage + "', " +
            " " + str_Sibling3_ImmunizationsUpToDate + ", " +
            " '" + str_Sibling4_StuRefNum + "', " +
            " '" + str_Sibling4_CountyOfResidence + "', " +
            " '" + str_Sibling4_PrimaryLanguage + "', " +
            " '" + str_Sibling4_SecondaryLanguage + "', " +
            " " + str_Sibling4_ImmunizationsUpToDate + ", " +
            " '" + str_Sibling5_StuRefNum + "', " +
            " '" + str_Sibling5_CountyOfResidence + "', " +
            " '" + str_Sibling5_PrimaryLanguage + "', " +
            " '" + str_Sibling5_SecondaryLanguage + "', " +
            " " + str_Sibling5_ImmunizationsUpToDate + ", " +
            " '" + str_Sibling6_StuRefNum + "', " +
            " '" + str_Sibling6_CountyOfResidence + "', " +
            " '" + str_Sibling6_PrimaryLanguage + "', " +
            " '" + str_Sibling6_SecondaryLanguage + "', " +
            " " + str_Sibling6_ImmunizationsUpToDate + ", " +
            " '" + str_Sibling7_StuRefNum + "', " +
            " '" + str_Sibling7_CountyOfResidence + "', " +
            " '" + str_Sibling7_PrimaryLanguage + "', " +
            " '" + str_Sibling7_SecondaryLanguage + "', " +
            " " + str_Sibling7_ImmunizationsUpToDate + ", " +
            " '" + str_Sibling8_StuRefNum + "', " +
            " '" + str_Sibling8_CountyOfResidence + "', " +
            " '" + str_Sibling8_PrimaryLanguage + "', " +
            " '" + str_Sibling8_SecondaryLanguage + "', " +
            " " + str_Sibling8_ImmunizationsUpToDate + ", " +
            " '" + str_Sibling9_StuRefNum + "', " +
            " '" + str_Sibling9_CountyOfResidence + "', " +
            " '" + str_Sibling9_PrimaryLanguage + "', " +
            " '" + str_Sibling9_SecondaryLanguage + "', " +
            " " + str_Sibling9_ImmunizationsUpToDate + ", " +
            " '" + str_Sibling10_StuRefNum + "', " +
            " '" + str_Sibling10_CountyOfResidence + "', " +
            " '" + str_Sibling10_PrimaryLanguage + "', " +
            " '" + str_Sibling10_SecondaryLanguage + "', " +
            " " + str_Sibling10_ImmunizationsUpToDate + ", " +
            " Now() " +
            " );";

        // Runs the insert. The caller re-queries to pick up the new AutoSequenceID.
        DataAccess.RunNonQueryTransaction(sqlstmt);
    }

    /// <summary>
    /// Choosing a grade filter switches to that filter's first student and reloads the header and
    /// list.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Current-year students table for the reference lookup.
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");

        // May switch the filter to 'All' when the chosen filter finds nobody.
        string firststudent = LoadFirstStudent();

        // The finder and the session both move to the new first student.
        wc_students.SelectedValue = firststudent;
        Session["studentID"] = firststudent;

        // Repaints for the filter text now selected, which can differ from what the user chose if
        // LoadFirstStudent switched it.
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // Resolves the first student's StuRefNum. Rows[0] throws IndexOutOfRangeException when no
        // student is found.
        string stu_ref_no = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + _student_table + " WHERE StudentID = " + firststudent + ";").Rows[0]["StuRefNum"].ToString();

        pStuRefNum = stu_ref_no;

        LoadFirstStudent();

        // Loads the header and list for the new first student.
        LoadStudentData(pStuRefNum);

        wc_students.Focus();
    }

    /// <summary>
    /// Binds the grade dropdown from the district or building grade list, showing Grade and storing
    /// GradeNumber, then inserts three filter entries at the top. Page_Load's SelectedIndex = 2 and
    /// the filter switches in the student loaders depend on these positions and texts.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt = new DataTable();
        // Passed unchanged to whichever grade loader is used.
        bool flag = true;

        // District logins list every grade in the district; otherwise the building's grades are
        // listed.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadGradesAllDistrict(flag);
        }
        else
        {
            dt = Student.LoadGradesAllBuilding(flag);
        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";

        ddl_grades.DataSource = dt;
        ddl_grades.DataBind();

        // Insert(int, string) creates items whose value equals their text. Each insert shifts the
        // bound grades down, ending with 'All Active' at 0, 'All Inactive' at 1 and 'All' at 2.
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }

    /// <summary>
    /// Adds a default record for the current student and reloads the list.
    /// </summary>
    protected void btn_add_early_education_Click(object sender, EventArgs e)
    {
        // true triggers the insert of a default record.
        LoadStudentEarlyEducationData(true);
    }

    /// <summary>
    /// Builds the record-type choices in memory: 'EE', plus 'EES' for session years before 2021.
    /// Example: year 2020 gives two rows and year 2021 gives one, so an 'EES' value has no matching
    /// item in 2021 or later.
    /// </summary>
    protected DataTable LoadRecordTypes()
    {
        short session_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable record_type_options = new DataTable();
        DataColumn column;

        // Create new DataColumn, set DataType and ColumnName
        column = new DataColumn();
        // Both columns are strings, matching the Code and Name fields RowEditing binds.
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "Code";
        record_type_options.Columns.Add(column);

        // Create second column.
        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "Name";
        record_type_options.Columns.Add(column);

        record_type_options.Rows.Add(new object[] { "EE", "EE Enrollment" });
        // The 2021 cutoff matches the year checks in PreRender.
        if (session_year < 2021)
        {
            record_type_options.Rows.Add(new object[] { "EES", "EES" });
        }

        return record_type_options;
    }

    /// <summary>
    /// Reads the Descriptor/Description pairs from the reason-exited lookup for the edit dropdown.
    /// These are the same descriptors the list query joins on.
    /// </summary>
    protected DataTable LoadReasonExited()
    {
        string _early_education_reason_exited = "static_earlyeducationreasonexited_mn";

        string sql = "SELECT Descriptor, Description" +
            " FROM " + _early_education_reason_exited + ";";

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Reads ProgramCode/ProgramName pairs for the referred-from dropdown.
    /// </summary>
    protected DataTable LoadEarlyEducationServicesOrProgramReferredFrom()
    {
        string _early_education_services_or_program_referred_from = "static_earlyeducationserviceorprogramreferredfrom_mn";

        string sql = "SELECT ProgramCode, ProgramName" +
            " FROM " + _early_education_services_or_program_referred_from + ";";

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Reads ProgramCode/ProgramName pairs for the referred-to dropdown, from a separate table from
    /// the referred-from list.
    /// </summary>
    protected DataTable LoadEarlyEducationServicesOrProgramReferredTo()
    {
        string _early_education_services_or_program_referred_to = "static_earlyeducationserviceorprogramreferredto_mn";

        string sql = "SELECT ProgramCode, ProgramName" +
            " FROM " + _early_education_services_or_program_referred_to + ";";

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Reads the program names used to fill ddl_program_name.
    /// </summary>
    protected DataTable LoadEarlyEducationProgramNames()
    {
        string _early_education_program_names_table = "static_earlyeducationprogramname_mn";

        string sql = "SELECT ProgramCode, ProgramName" +
            " FROM " + _early_education_program_names_table + ";";

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Reads FeeCode/FeeName pairs for the fee-status dropdown.
    /// </summary>
    protected DataTable LoadEarlyEducationFeeStatus()
    {
        string _early_education_fee_status_table = "static_earlyeducationfeestatus_mn";

        string sql = "SELECT FeeCode, FeeName" +
            " FROM " + _early_education_fee_status_table + ";";

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Reads relationship TypeCode/TypeName pairs. RowEditing binds them for both registering
    /// persons.
    /// </summary>
    protected DataTable LoadSIFRelationshipToStudent()
    {
        string _sif_relationship_to_student_table = "static_relationshiptostudent_sif";

        string sql = "SELECT TypeCode, TypeName" +
            " FROM " + _sif_relationship_to_student_table + ";";

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Reads BackgroundCode/BackgroundName pairs. The edit dropdown shows BackgroundName, while the
    /// list query shows BackgroundShortName.
    /// </summary>
    protected DataTable LoadSIFEducationBackground()
    {
        string _sif_education_background_table = "static_educationbackground_sif";

        string sql = "SELECT BackgroundCode, BackgroundName" +
            " FROM " + _sif_education_background_table + ";";

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Reads EmploymentCode/EmploymentName pairs for both registering persons.
    /// </summary>
    protected DataTable LoadEmploymentStatus()
    {
        string _early_education_employment_status_table = "static_earlyeducationemploymentstatus_mn";

        string sql = "SELECT EmploymentCode, EmploymentName" +
            " FROM " + _early_education_employment_status_table + ";";

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Reads classroom participation codes and names for both registering persons.
    /// </summary>
    protected DataTable LoadClassroomParticipation()
    {
        string _early_education_classroom_participation_type_table = "static_earlyeducationclassroomparticipationtype_mn";

        string sql = "SELECT ParticipationCode, ParticipationName" +
            " FROM " + _early_education_classroom_participation_type_table + ";";

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Shows the section for registering person 1 or 2 in the edited item, based on the chosen
    /// value 'RP1' or 'RP2'.
    /// </summary>
    protected void ddl_select_registering_person_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;

        // The dropdown sits in the edit item, so FindControl below searches that item's controls.
        RadListViewEditableItem row = (RadListViewEditableItem)ddl.NamingContainer;

        string sel_rp = ddl.SelectedValue;

        PlaceHolder ph_rp1 = (PlaceHolder)row.FindControl("ph_RegisteringPerson1");
        PlaceHolder ph_rp2 = (PlaceHolder)row.FindControl("ph_RegisteringPerson2");

        // A value other than 'RP1' or 'RP2' leaves both sections as they were.
        switch (sel_rp)
        {
            case "RP1":
                ph_rp1.Visible = true;
                ph_rp2.Visible = false;
                break;
            case "RP2":
                ph_rp1.Visible = false;
                ph_rp2.Visible = true;
                break;
        }
    }

    /// <summary>
    /// Hides all ten sibling sections in the edited item, then shows the one chosen ('S1' to 'S10')
    /// and preselects the first district student in its combo box.
    /// </summary>
    protected void ddl_siblings_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;

        RadListViewEditableItem row = (RadListViewEditableItem)ddl.NamingContainer;

        string sel_sibling = ddl.SelectedValue;

        // Placeholders for the ten sibling slots of this item.
        PlaceHolder ph1 = (PlaceHolder)row.FindControl("ph_sibling1");
        PlaceHolder ph2 = (PlaceHolder)row.FindControl("ph_sibling2");
        PlaceHolder ph3 = (PlaceHolder)row.FindControl("ph_sibling3");
        PlaceHolder ph4 = (PlaceHolder)row.FindControl("ph_sibling4");
        PlaceHolder ph5 = (PlaceHolder)row.FindControl("ph_sibling5");
        PlaceHolder ph6 = (PlaceHolder)row.FindControl("ph_sibling6");
        PlaceHolder ph7 = (PlaceHolder)row.FindControl("ph_sibling7");
        PlaceHolder ph8 = (PlaceHolder)row.FindControl("ph_sibling8");
        PlaceHolder ph9 = (PlaceHolder)row.FindControl("ph_sibling9");
        PlaceHolder ph10 = (PlaceHolder)row.FindControl("ph_sibling10");

        // The combo boxes passed to LoadSiblingNames.
        RadComboBox wc1 = (RadComboBox)row.FindControl("wc_sibling_1");
        RadComboBox wc2 = (RadComboBox)row.FindControl("wc_sibling_2");
        RadComboBox wc3 = (RadComboBox)row.FindControl("wc_sibling_3");
        RadComboBox wc4 = (RadComboBox)row.FindControl("wc_sibling_4");
        RadComboBox wc5 = (RadComboBox)row.FindControl("wc_sibling_5");
        RadComboBox wc6 = (RadComboBox)row.FindControl("wc_sibling_6");
        RadComboBox wc7 = (RadComboBox)row.FindControl("wc_sibling_7");
        RadComboBox wc8 = (RadComboBox)row.FindControl("wc_sibling_8");
        RadComboBox wc9 = (RadComboBox)row.FindControl("wc_sibling_9");
        RadComboBox wc10 = (RadComboBox)row.FindControl("wc_sibling_10");

        // Hiding all ten first means one section at most is visible after the switch.
        ph1.Visible = false;
        ph2.Visible = false;
        ph3.Visible = false;
        ph4.Visible = false;
        ph5.Visible = false;
        ph6.Visible = false;
        ph7.Visible = false;
        ph8.Visible = false;
        ph9.Visible = false;
        ph10.Visible = false;

        // Any other value leaves all ten sections hidden.
        switch (sel_sibling)
        {
            case "S1":
                ph1.Visible = true;
                LoadSiblingNames(wc1);
                break;
            case "S2":
                ph2.Visible = true;
                LoadSiblingNames(wc2);
                break;
            case "S3":
                ph3.Visible = true;
                LoadSiblingNames(wc3);
                break;
            case "S4":
                ph4.Visible = true;
                LoadSiblingNames(wc4);
                break;
            case "S5":
                ph5.Visible = true;
                LoadSiblingNames(wc5);
                break;
            case "S6":
                ph6.Visible = true;
                LoadSiblingNames(wc6);
                break;
            case "S7":
                ph7.Visible = true;
                LoadSiblingNames(wc7);
                break;
            case "S8":
                ph8.Visible = true;
                LoadSiblingNames(wc8);
                break;
            case "S9":
                ph9.Visible = true;
                LoadSiblingNames(wc9);
                break;
            case "S10":
                ph10.Visible = true;
                LoadSiblingNames(wc10);
                break;
        }
    }

    /// <summary>
    /// Copies the chosen record type into txt_record_type, the text box RowEditing reads when it
    /// rebinds the record-type dropdown and picks the layout.
    /// </summary>
    protected void ddl_record_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;

        RadListViewEditableItem row = (RadListViewEditableItem)ddl.NamingContainer;

        string record_type = ddl.SelectedValue;

        TextBox txt_record_type = (TextBox)row.FindControl("txt_record_type");

        // Without this copy, the next RowEditing pass would restore the previous record type from
        // the text box.
        txt_record_type.Text = record_type;
    }

    /// <summary>
    /// Reads the editable controls of one list item, turns empty dates into NULL and empty counters
    /// into 0, and runs one UPDATE keyed by the student's StuRefNum and the row's AutoSequenceID,
    /// then reloads the list.
    /// </summary>
    protected void rlv_early_education_RowUpdating(RadListViewDataItem row)
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        string _early_education_table = "earlyeducation_mn";

        // Row key. Convert.ToInt64 in the WHERE clause throws FormatException if the label text is
        // not numeric.
        string str_SequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;
        string str_RecordType = EscapeSql(((DropDownList)row.FindControl("ddl_record_type")).SelectedValue);
        string str_RegistrationDate = ((TextBox)row.FindControl("txt_registration_date")).Text;

        // A date is reformatted for MySQL, escaped and quoted. An empty box stores NULL.
        if (str_RegistrationDate != "")
        {
            str_RegistrationDate = Common_thread_safe.ReformatDateForMySQL(str_RegistrationDate);
            str_RegistrationDate = "'" + EscapeSql(str_RegistrationDate) + "'";
        }
        else
        {
            str_RegistrationDate = "NULL";
        }

        // Begin date follows the same rule as the registration date.
        string str_BeginDate = ((TextBox)row.FindControl("txt_begin_date")).Text;

        if (str_BeginDate != "")
        {
            str_BeginDate = Common_thread_safe.ReformatDateForMySQL(str_BeginDate);
            str_BeginDate = "'" + EscapeSql(str_BeginDate) + "'";
        }
        else
        {
            str_BeginDate = "NULL";
        }

        // End date follows the same rule.
        string str_EndDate = ((TextBox)row.FindControl("txt_end_date")).Text;

        if (str_EndDate != "")
        {
            str_EndDate = Common_thread_safe.ReformatDateForMySQL(str_EndDate);
            str_EndDate = "'" + EscapeSql(str_EndDate) + "'";
        }
        else
        {
            str_EndDate = "NULL";
        }

        string str_ReasonExited = EscapeSql(((DropDownList)row.FindControl("ddl_reason_exited")).SelectedValue);
        string str_ProgramName = EscapeSql(((DropDownList)row.FindControl("ddl_program_name")).SelectedValue);
        string str_ServicesOrProgramReferredFrom = EscapeSql(((DropDownList)row.FindControl("ddl_services_or_program_referred_from")).SelectedValue);
        string str_ServicesOrProgramReferredTo = EscapeSql(((DropDownList)row.FindControl("ddl_services_or_program_referred_to")).SelectedValue);
        // A non-numeric class count throws FormatException before any SQL runs.
        short str_CountOfClasses = Convert.ToInt16(((DropDownList)row.FindControl("ddl_count_of_classes")).SelectedValue);
        string str_FeeStatus = EscapeSql(((DropDownList)row.FindControl("ddl_fee_status")).SelectedValue);
        string str_CountyOfResidence = EscapeSql(((TextBox)row.FindControl("txt_county_of_residence")).Text);
        string str_SecondLanguage = EscapeSql(((TextBox)row.FindControl("txt_second_language")).Text);
        string str_HoursAttended = EscapeSql(((TextBox)row.FindControl("txt_hours_attended")).Text);

        // Empty counter boxes store '0'. The value is written quoted, and MySQL converts quoted
        // numeric text for numeric columns.
        if (str_HoursAttended == "")
        {
            str_HoursAttended = "0";
        }

        string str_DaysAttended = EscapeSql(((TextBox)row.FindControl("txt_days_attended")).Text);

        if (str_DaysAttended == "")
        {
            str_DaysAttended = "0";
        }

        string str_ServiceAttendanceHours = EscapeSql(((TextBox)row.FindControl("txt_service_attendance_hours")).Text);

        if (str_ServiceAttendanceHours == "")
        {
            str_ServiceAttendanceHours = "0";
        }

        string str_ServiceMembershipHours = EscapeSql(((TextBox)row.FindControl("txt_service_membership_hours")).Text);

        if (str_ServiceMembershipHours == "")
        {
            str_ServiceMembershipHours = "0";
        }

        // Checkbox states are written as True or False.
        bool chk_McKinneyVentoHomeless = ((CheckBox)row.FindControl("cb_mckinney_vento_homeless")).Checked;
        bool chk_ImmunizationsUpToDate = ((CheckBox)row.FindControl("cb_immunizations_up_to_date")).Checked;
        bool chk_SpecialNeeds = ((CheckBox)row.FindControl("cb_special_needs")).Checked;

        // The funding pathway comes from a dropdown and is written as an escaped quoted code.
        string str_FundingSource_Pathway = EscapeSql(((DropDownList)row.FindControl("ddl_funding_source_pathway")).SelectedValue);
        bool chk_FundingSource_ParentFee = ((CheckBox)row.FindControl("cb_funding_source_parent_fee")).Checked;
        bool chk_FundingSource_SR = ((CheckBox)row.FindControl("cb_funding_source_sr")).Checked;
        bool chk_FundingSource_ECFE = ((CheckBox)row.FindControl("cb_funding_source_ecfe")).Checked;
        bool chk_FundingSource_ECSE = ((CheckBox)row.FindControl("cb_funding_source_ecse")).Checked;
        bool chk_FundingSource_HeadStart = ((CheckBox)row.FindControl("cb_funding_source_head_start")).Checked;
        bool chk_FundingSource_EarlyHeadStart = ((CheckBox)row.FindControl("cb_funding_source_early_head_start")).Checked;
        bool chk_FundingSource_Title1 = ((CheckBox)row.FindControl("cb_funding_source_title1")).Checked;
        bool chk_FundingSource_NonDHSFundedChildcare = ((CheckBox)row.FindControl("cb_funding_source_non_dhs_funded_childcare")).Checked;
        bool chk_FundingSource_OtherDistrict = ((CheckBox)row.FindControl("cb_funding_source_other_district")).Checked;
        bool chk_FundingSource_OtherCounty = ((CheckBox)row.FindControl("cb_funding_source_other_county")).Checked;
        bool chk_FundingSource_CommunityScholarship = ((CheckBox)row.FindControl("cb_funding_source_community_scholarship")).Checked;
        bool chk_FundingSource_PrivateFoundationGrant = ((CheckBox)row.FindControl("cb_funding_source_private_foundation_grant")).Checked;
        bool chk_FundingSource_EarlyLearningScholarship = ((CheckBox)row.FindControl("cb_funding_source_early_learning_scholarship")).Checked;

        string str_RP1_LastName = EscapeSql(((TextBox)row.FindControl("txt_rp1_last_name")).Text);
        string str_RP1_FirstName = EscapeSql(((TextBox)row.FindControl("txt_rp1_first_name")).Text);
        string str_RP1_DateOfBirth = ((TextBox)row.FindControl("txt_rp1_date_of_birth")).Text;

        // '00/00/0000' is treated like an empty box and stored as NULL.
        if (str_RP1_DateOfBirth != "" && str_RP1_DateOfBirth != "00/00/0000")
        {
            str_RP1_DateOfBirth = Common_thread_safe.ReformatDateForMySQL(str_RP1_DateOfBirth);
            str_RP1_DateOfBirth = "'" + EscapeSql(str_RP1_DateOfBirth) + "'";
        }
        else
        {
            str_RP1_DateOfBirth = "NULL";
        }

        string str_RP1_Type = EscapeSql(((DropDownList)row.FindControl("ddl_rp1_type")).SelectedValue);
        string str_RP1_Education_Background = EscapeSql(((DropDownList)row.FindControl("ddl_rp1_education_background")).SelectedValue);
        string str_RP1_Employment_Status = EscapeSql(((DropDownList)row.FindControl("ddl_rp1_employment_status")).SelectedValue);
        string str_RP1_Household_Income = EscapeSql(((TextBox)row.FindControl("txt_rp1_household_income")).Text);
        string str_RP1_Num_People_In_Household = EscapeSql(((TextBox)row.FindControl("txt_rp1_num_people_in_household")).Text);
        bool chk_RP1_ReceiveInterpretAssist = ((CheckBox)row.FindControl("cb_rp1_receive_interpretive_assistance")).Checked;
        string str_RP1_ClassroomParticipationType = EscapeSql(((DropDownList)row.FindControl("ddl_rp1_classroom_participation_type")).SelectedValue);

        string str_RP2_LastName = EscapeSql(((TextBox)row.FindControl("txt_rp2_last_name")).Text);
        string str_RP2_FirstName = EscapeSql(((TextBox)row.FindControl("txt_rp2_first_name")).Text);
        string str_RP2_DateOfBirth = ((TextBox)row.FindControl("txt_rp2_date_of_birth")).Text;

        // Person 2's birth date uses the same NULL rule.
        if (str_RP2_DateOfBirth != "" && str_RP2_DateOfBirth != "00/00/0000")
        {
            str_RP2_DateOfBirth = Common_thread_safe.ReformatDateForMySQL(str_RP2_DateOfBirth);
            str_RP2_DateOfBirth = "'" + EscapeSql(str_RP2_DateOfBirth) + "'";
        }
        else
        {
            str_RP2_DateOfBirth = "NULL";
        }

        string str_RP2_Type = EscapeSql(((DropDownList)row.FindControl("ddl_rp2_type")).SelectedValue);
        string str_RP2_Education_Background = EscapeSql(((DropDownList)row.FindControl("ddl_rp2_education_background")).SelectedValue);
        string str_RP2_Employment_Status = EscapeSql(((DropDownList)row.FindControl("ddl_rp2_employment_status")).SelectedValue);
        string str_RP2_Household_Income = EscapeSql(((TextBox)row.FindControl("txt_rp2_household_income")).Text);
        string str_RP2_Num_People_In_Household = EscapeSql(((TextBox)row.FindControl("txt_rp2_num_people_in_household")).Text);
        bool chk_RP2_ReceiveInterpretAssist = ((CheckBox)row.FindControl("cb_rp2_receive_interpretive_assistance")).Checked;
        string str_RP2_ClassroomParticipationType = EscapeSql(((DropDownList)row.FindControl("ddl_rp2_classroom_participation_type")).SelectedValue);

        // Sibling reference numbers come from the labels the sibling selection handlers fill, not
        // from the combo boxes.
        string str_sibling1_stu_ref_num = EscapeSql(((Label)row.FindControl("lbl_edit_sibling_1_stu_ref_num")).Text);
        string str_sibling1_county_of_residence = EscapeSql(((TextBox)row.FindControl("txt_sibling_1_county_of_residence")).Text);
        string str_sibling1_primary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_1_primary_language")).Text);
        string str_sibling1_secondary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_1_secondary_language")).Text);
        bool chk_sibling1_immunization = ((CheckBox)row.FindControl("cb_sibling_1_immunizations_up_to_date")).Checked;

        string str_sibling2_stu_ref_num = EscapeSql(((Label)row.FindControl("lbl_edit_sibling_2_stu_ref_num")).Text);
        string str_sibling2_county_of_residence = EscapeSql(((TextBox)row.FindControl("txt_sibling_2_county_of_residence")).Text);
        string str_sibling2_primary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_2_primary_language")).Text);
        string str_sibling2_secondary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_2_secondary_language")).Text);
        bool chk_sibling2_immunization = ((CheckBox)row.FindControl("cb_sibling_2_immunizations_up_to_date")).Checked;

        string str_sibling3_stu_ref_num = EscapeSql(((Label)row.FindControl("lbl_edit_sibling_3_stu_ref_num")).Text);
        string str_sibling3_county_of_residence = EscapeSql(((TextBox)row.FindControl("txt_sibling_3_county_of_residence")).Text);
        string str_sibling3_primary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_3_primary_language")).Text);
        string str_sibling3_secondary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_3_secondary_language")).Text);
        bool chk_sibling3_immunization = ((CheckBox)row.FindControl("cb_sibling_3_immunizations_up_to_date")).Checked;

        string str_sibling4_stu_ref_num = EscapeSql(((Label)row.FindControl("lbl_edit_sibling_4_stu_ref_num")).Text);
        string str_sibling4_county_of_residence = EscapeSql(((TextBox)row.FindControl("txt_sibling_4_county_of_residence")).Text);
        string str_sibling4_primary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_4_primary_language")).Text);
        string str_sibling4_secondary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_4_secondary_language")).Text);
        bool chk_sibling4_immunization = ((CheckBox)row.FindControl("cb_sibling_4_immunizations_up_to_date")).Checked;

        string str_sibling5_stu_ref_num = EscapeSql(((Label)row.FindControl("lbl_edit_sibling_5_stu_ref_num")).Text);
        string str_sibling5_county_of_residence = EscapeSql(((TextBox)row.FindControl("txt_sibling_5_county_of_residence")).Text);
        string str_sibling5_primary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_5_primary_language")).Text);
        string str_sibling5_secondary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_5_secondary_language")).Text);
        bool chk_sibling5_immunization = ((CheckBox)row.FindControl("cb_sibling_5_immunizations_up_to_date")).Checked;

        string str_sibling6_stu_ref_num = EscapeSql(((Label)row.FindControl("lbl_edit_sibling_6_stu_ref_num")).Text);
        string str_sibling6_county_of_residence = EscapeSql(((TextBox)row.FindControl("txt_sibling_6_county_of_residence")).Text);
        string str_sibling6_primary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_6_primary_language")).Text);
        string str_sibling6_secondary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_6_secondary_language")).Text);
        bool chk_sibling6_immunization = ((CheckBox)row.FindControl("cb_sibling_6_immunizations_up_to_date")).Checked;

        string str_sibling7_stu_ref_num = EscapeSql(((Label)row.FindControl("lbl_edit_sibling_7_stu_ref_num")).Text);
        string str_sibling7_county_of_residence = EscapeSql(((TextBox)row.FindControl("txt_sibling_7_county_of_residence")).Text);
        string str_sibling7_primary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_7_primary_language")).Text);
        string str_sibling7_secondary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_7_secondary_language")).Text);
        bool chk_sibling7_immunization = ((CheckBox)row.FindControl("cb_sibling_7_immunizations_up_to_date")).Checked;

        string str_sibling8_stu_ref_num = EscapeSql(((Label)row.FindControl("lbl_edit_sibling_8_stu_ref_num")).Text);
        string str_sibling8_county_of_residence = EscapeSql(((TextBox)row.FindControl("txt_sibling_8_county_of_residence")).Text);
        string str_sibling8_primary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_8_primary_language")).Text);
        string str_sibling8_secondary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_8_secondary_language")).Text);
        bool chk_sibling8_immunization = ((CheckBox)row.FindControl("cb_sibling_8_immunizations_up_to_date")).Checked;

        string str_sibling9_stu_ref_num = EscapeSql(((Label)row.FindControl("lbl_edit_sibling_9_stu_ref_num")).Text);
        string str_sibling9_county_of_residence = EscapeSql(((TextBox)row.FindControl("txt_sibling_9_county_of_residence")).Text);
        string str_sibling9_primary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_9_primary_language")).Text);
        string str_sibling9_secondary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_9_secondary_language")).Text);
        bool chk_sibling9_immunization = ((CheckBox)row.FindControl("cb_sibling_9_immunizations_up_to_date")).Checked;

        string str_sibling10_stu_ref_num = EscapeSql(((Label)row.FindControl("lbl_edit_sibling_10_stu_ref_num")).Text);
        string str_sibling10_county_of_residence = EscapeSql(((TextBox)row.FindControl("txt_sibling_10_county_of_residence")).Text);
        string str_sibling10_primary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_10_primary_language")).Text);
        string str_sibling10_secondary_language = EscapeSql(((TextBox)row.FindControl("txt_sibling_10_secondary_language")).Text);
        bool chk_sibling10_immunization = ((CheckBox)row.FindControl("cb_sibling_10_immunizations_up_to_date")).Checked;

        // Every assigned value is an escaped quoted string, a number, a True/False flag, or the
        // keyword NULL. The WHERE clause limits the update to one record of the current student.
        string sqlstmt = "UPDATE " + _early_education_table + " SET " +
            " RecordType = '" + str_RecordType + "' , " + 
            " RegistrationDate = " + str_RegistrationDate + " , " + 
            " BeginDate = " + str_BeginDate + " , " + 
            " EndDate = " + str_EndDate + " , " + 
            " ReasonExited = '" + str_ReasonExited + "' , " + 
            " ProgramName = '" + str_ProgramName + "' , " + 
            " CountOfClasses = " + str_CountOfClasses.ToString() + " , " + 
            " FeeStatus = '" + str_FeeStatus + "' , " + 
            " CountyOfResidence = '" + str_CountyOfResidence + "' , " + 
            " McKinneyVentoHomeless = " + chk_McKinneyVentoHomeless.ToString() + " , " + 
            " ImmunizationsUpToDate = " + chk_ImmunizationsUpToDate.ToString() + " , " + 
            " SpecialNeeds = " + chk_SpecialNeeds.ToString() + " , " + 
            " SecondLanguage = '" + str_SecondLanguage + "' , " + 
            " HoursAttended = '" + str_HoursAttended + "' , " + 
            " DaysAttended = '" + str_DaysAttended + "' , " + 
            " ServiceAttendanceHours = '" + str_ServiceAttendanceHours + "'," + 
            " ServiceMembershipHours = '" + str_ServiceMembershipHours + "'," +
            " ServicesOrProgramReferredFrom = '" + str_ServicesOrProgramReferredFrom + "' , " +
            " ServicesOrProgramReferredTo = '" + str_ServicesOrProgramReferredTo + "' , " + 

            " FundingSource_Pathway = '" + str_FundingSource_Pathway + "' , " + 
            " FundingSource_ParentFee = " + chk_FundingSource_ParentFee.ToString() + " , " + 
            " FundingSource_SR = " + chk_FundingSource_SR.ToString() + " , " + 
            " FundingSource_ECFE = " + chk_FundingSource_ECFE.ToString() + " , " + 
            " FundingSource_ECSE = " + chk_FundingSource_ECSE.ToString() + " , " + 
            " FundingSource_HeadStart = " + chk_FundingSource_HeadStart.ToString() + " , " + 
            " FundingSource_EarlyHeadStart = " + chk_FundingSource_EarlyHeadStart.ToString() + " , " + 
            " FundingSource_Title1 = " + chk_FundingSource_Title1.ToString() + " , " + 
            " FundingSource_NonDHSFundedChildcare = " + chk_FundingSource_NonDHSFundedChildcare.ToString() + " , " + 
            " FundingSource_OtherDistrict = " + chk_FundingSource_OtherDistrict.ToString() + " , " + 
            " FundingSource_OtherCounty = " + chk_FundingSource_OtherCounty.ToString() + " , " + 
            " FundingSource_CommunityScholarship = " + chk_FundingSource_CommunityScholarship.ToString() + " , " + 
            " FundingSource_PrivateFoundationGrant = " + chk_FundingSource_PrivateFoundationGrant.ToString() + " , " +
            " FundingSource_EarlyLearningScholarship = " + chk_FundingSource_EarlyLearningScholarship.ToString() + " , " +

            " RegisteringPerson1_LastName = '" + str_RP1_LastName + "' , " + 
            " RegisteringPerson1_FirstName = '" + str_RP1_FirstName + "' , " +
            " RegisteringPerson1_DateOfBirth = " + str_RP1_DateOfBirth + " , " + 
            " RegisteringPerson1_Type = '" + str_RP1_Type + "' , " + 
            " RegisteringPerson1_EducationBackground = '" + str_RP1_Education_Background + "' , " + 
            " RegisteringPerson1_EmploymentStatus = '" + str_RP1_Employment_Status + "' , " + 
            " RegisteringPerson1_HouseholdIncome = '" + str_RP1_Household_Income + "' , " + 
            " RegisteringPerson1_NumPeopleInHousehold = '" + str_RP1_Num_People_In_Household + "' , " +
            " RegisteringPerson1_ReceiveInterpretAssist = " + chk_RP1_ReceiveInterpretAssist.ToString() + " , " + 
            " RegisteringPerson1_ClassroomParticipationType = '" + str_RP1_ClassroomParticipationType + "' , " +

            " RegisteringPerson2_LastName = '" + str_RP2_LastName + "' , " + 
            " RegisteringPerson2_FirstName = '" + str_RP2_FirstName + "' , " +
            " RegisteringPerson2_DateOfBirth = " + str_RP2_DateOfBirth + " , " + 
            " RegisteringPerson2_Type = '" + str_RP2_Type + "' , " + 
            " RegisteringPerson2_EducationBackground = '" + str_RP2_Education_Background + "' , " +
            " RegisteringPerson2_EmploymentStatus = '" + str_RP2_Employment_Status + "' , " + 
            " RegisteringPerson2_HouseholdIncome = '" + str_RP2_Household_Income + "' , " + 
            " RegisteringPerson2_NumPeopleInHousehold = '" + str_RP2_Num_People_In_Household + "' , " +
            " RegisteringPerson2_ReceiveInterpretAssist = " + chk_RP2_ReceiveInterpretAssist.ToString() + " , " +
            " RegisteringPerson2_ClassroomParticipationType = '" + str_RP2_ClassroomParticipationType + "' , " +

            " Sibling1_StuRefNum = '" + str_sibling1_stu_ref_num + "' , " + 
            " Sibling1_CountyOfResidence = '" + str_sibling1_county_of_residence + "' , " + 
            " Sibling1_PrimaryLanguage = '" + str_sibling1_primary_language + "' , " + 
            " Sibling1_SecondaryLanguage = '" + str_sibling1_secondary_language + "' , " + 
            " Sibling1_ImmunizationsUpToDate = " + chk_sibling1_immunization.ToString() + 
            ", Sibling2_StuRefNum = '" + str_sibling2_stu_ref_num + "' , " + 
            " Sibling2_CountyOfResidence = '" + str_sibling2_county_of_residence + "' , " + 
            " Sibling2_PrimaryLanguage = '" + str_sibling2_primary_language + "' , " + 
            " Sibling2_SecondaryLanguage = '" + str_sibling2_secondary_language + "' , " + 
            " Sibling2_ImmunizationsUpToDate = " + chk_sibling2_immunization.ToString() + 
            ", Sibling3_StuRefNum = '" + str_sibling3_stu_ref_num + "' , " + 
            " Sibling3_CountyOfResidence = '" + str_sibling3_county_of_residence + "' , " + 
            " Sibling3_PrimaryLanguage = '" + str_sibling3_primary_language + "' , " + 
            " Sibling3_SecondaryLanguage = '" + str_sibling3_secondary_language + "' , " + 
            " Sibling3_ImmunizationsUpToDate = " + chk_sibling3_immunization.ToString() + 
            ", Sibling4_StuRefNum = '" + str_sibling4_stu_ref_num + "' , " + 
            " Sibling4_CountyOfResidence = '" + str_sibling4_county_of_residence + "' , " + 
            " Sibling4_PrimaryLanguage = '" + str_sibling4_primary_language + "' , " + 
            " Sibling4_SecondaryLanguage = '" + str_sibling4_secondary_language + "' , " + 
            " Sibling4_ImmunizationsUpToDate = " + chk_sibling4_immunization.ToString() + 
            ", Sibling5_StuRefNum = '" + str_sibling5_stu_ref_num + "' , " + 
            " Sibling5_CountyOfResidence = '" + str_sibling5_county_of_residence + "' , " + 
            " Sibling5_PrimaryLanguage = '" + str_sibling5_primary_language + "' , " + 
            " Sibling5_SecondaryLanguage = '" + str_sibling5_secondary_language + "' , " + 
            " Sibling5_ImmunizationsUpToDate = " + chk_sibling5_immunization.ToString() + 
            ", Sibling6_StuRefNum = '" + str_sibling6_stu_ref_num + "' , " + 
            " Sibling6_CountyOfResidence = '" + str_sibling6_county_of_residence + "' , " + 
            " Sibling6_PrimaryLanguage = '" + str_sibling6_primary_language + "' , " + 
            " Sibling6_SecondaryLanguage = '" + str_sibling6_secondary_language + "' , " + 
            " Sibling6_ImmunizationsUpToDate = " + chk_sibling6_immunization.ToString() + 
            ", Sibling7_StuRefNum = '" + str_sibling7_stu_ref_num + "' , " + 
            " Sibling7_CountyOfResidence = '" + str_sibling7_county_of_residence + "' , " + 
            " Sibling7_PrimaryLanguage = '" + str_sibling7_primary_language + "' , " + 
            " Sibling7_SecondaryLanguage = '" + str_sibling7_secondary_language + "' , " + 
            " Sibling7_ImmunizationsUpToDate = " + chk_sibling7_immunization.ToString() + 
            ", Sibling8_StuRefNum = '" + str_sibling8_stu_ref_num + "' , " + 
            " Sibling8_CountyOfResidence = '" + str_sibling8_county_of_residence + "' , " + 
            " Sibling8_PrimaryLanguage = '" + str_sibling8_primary_language + "' , " + 
            " Sibling8_SecondaryLanguage = '" + str_sibling8_secondary_language + "' , " + 
            " Sibling8_ImmunizationsUpToDate = " + chk_sibling8_immunization.ToString() + 
            ", Sibling9_StuRefNum = '" + str_sibling9_stu_ref_num + "' , " + 
            " Sibling9_CountyOfResidence = '" + str_sibling9_county_of_residence + "' , " + 
            " Sibling9_PrimaryLanguage = '" + str_sibling9_primary_language + "' , " + 
            " Sibling9_SecondaryLanguage = '" + str_sibling9_secondary_language + "' , " + 
            " Sibling9_ImmunizationsUpToDate = " + chk_sibling9_immunization.ToString() + 
            ", Sibling10_StuRefNum = '" + str_sibling10_stu_ref_num + "' , " + 
            " Sibling10_CountyOfResidence = '" + str_sibling10_county_of_residence + "' , " + 
            " Sibling10_PrimaryLanguage = '" + str_sibling10_primary_language + "' , " + 
            " Sibling10_SecondaryLanguage = '" + str_sibling10_secondary_language + "' , " + 
            " Sibling10_ImmunizationsUpToDate = " + chk_sibling10_immunization.ToString() + 
            ", UpdateDate = Now() " +
            " WHERE StuRefNum = " + Convert.ToInt64(pStuRefNum).ToString() +
            " AND AutoSequenceID = " + Convert.ToInt64(str_SequenceID).ToString() + ";";

        // Runs the update.
        DataAccess.RunNonQueryTransaction(sqlstmt);

        // Reload clears edit mode and shows the saved values.
        LoadStudentEarlyEducationData(false);

        // Re-renders the list's panel in the partial postback.
        update_panel_early_education.Update();
    }

    /// <summary>
    /// Deletes one early-education record by StuRefNum and AutoSequenceID, then reloads the list.
    /// </summary>
    protected void rlv_early_education_RowDelete(RadListViewDataItem row)
    {
        string _early_education_table = "earlyeducation_mn";

        // The ID is read from a HiddenField and converted to int. A non-numeric value throws
        // FormatException before the delete runs.
        int lbl_SequenceID_value = Convert.ToInt32(((HiddenField)row.FindControl("lbl_SequenceID")).Value);
        string sqlstmt = "DELETE FROM " + _early_education_table +
            " WHERE StuRefNum = " + pStuRefNum +
            " AND AutoSequenceID = " + lbl_SequenceID_value.ToString() + ";";

        // Runs the delete.
        DataAccess.RunNonQueryTransaction(sqlstmt);

        // The reload removes the deleted record from the list.
        LoadStudentEarlyEducationData(false);
    }

    /// <summary>
    /// Dispatches list-view commands. Edit reloads and puts the clicked item in edit mode, Delete
    /// and Update call the row handlers, and Cancel reloads so no item stays in edit mode.
    /// </summary>
    protected void rlv_early_education_ItemCommand(object source, RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // Reloading first clears EditIndexes, so the clicked item is the one left in edit
            // mode.
            LoadStudentEarlyEducationData(false);

            RadListViewDataItem row = ((RadListViewDataItem)e.ListViewItem);

            // Marks the clicked item for editing. PreRender then fills its dropdowns.
            row.Edit = true;

            // Rebinds so the item renders with its edit template.
            rlv_early_education.Rebind();
        }

        // Delete runs without a confirmation step here.
        if (e.CommandName.ToString().Equals("Delete"))
        {
            RadListViewDataItem row = ((RadListViewDataItem)e.ListViewItem);

            rlv_early_education_RowDelete(row);
        }

        // Update saves the edit item's values.
        if (e.CommandName.ToString().Equals("Update"))
        {
            RadListViewDataItem row = ((RadListViewDataItem)e.ListViewItem);

            rlv_early_education_RowUpdating(row);
        }

        if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Cancel discards the edits by reloading from the database.
            LoadStudentEarlyEducationData(false);
            rlv_early_education.Rebind();
        }
    }

    /// <summary>
    /// Runs before the list renders. It prepares the edit item, sets Edit/Delete visibility, and
    /// shows field groups by session year and record type.
    /// </summary>
    protected void rlv_early_education_PreRender(object sender, EventArgs e)
    {
        // Just the first edit item is prepared. ItemCommand leaves one item in edit mode.
        if (rlv_early_education.EditItems.Count > 0)
        {
            RadListViewEditableItem row = rlv_early_education.EditItems[0] as RadListViewEditableItem;

            rlv_early_education_RowEditing(row);
        }

        // Display items get Edit and Delete visibility from edit_allowed here.
        foreach (RadListViewItem item in rlv_early_education.Items)
        {
            if (!item.IsInEditMode)
            {
                item.FindControl("btnEdit").Visible = edit_allowed;
                item.FindControl("btnDelete").Visible = edit_allowed;
            }
        }

        // The session year decides which funding-source groups show.
        short session_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        if (rlv_early_education.Items.Count > 0)
        {
            for (int i = 0; i < rlv_early_education.Items.Count; i++)
            {
                if (!rlv_early_education.Items[i].IsInEditMode)
                {
                    // This loop sets the same buttons again from stateRpt_Privs == 1, and because
                    // it runs later, its value is the one rendered.
                    rlv_early_education.Items[i].FindControl("btnEdit").Visible = (stateRpt_Privs == 1);
                    rlv_early_education.Items[i].FindControl("btnDelete").Visible = (stateRpt_Privs == 1);

                    ((PlaceHolder)rlv_early_education.Items[i].FindControl("ph_funding_source_ecse")).Visible = session_year < 2021;
                    ((PlaceHolder)rlv_early_education.Items[i].FindControl("ph_funding_source_head_start")).Visible = session_year < 2021;
                    ((PlaceHolder)rlv_early_education.Items[i].FindControl("ph_funding_source_early_head_start")).Visible = session_year < 2021;
                    ((PlaceHolder)rlv_early_education.Items[i].FindControl("ph_funding_source_private_foundation_grant")).Visible = session_year < 2021;
                    ((PlaceHolder)rlv_early_education.Items[i].FindControl("ph_early_learning_scholarship")).Visible = session_year >= 2021;
                }
                else
                {
                    ((PlaceHolder)rlv_early_education.Items[i].FindControl("ph_funding_source_ecse")).Visible = session_year < 2021;
                    ((PlaceHolder)rlv_early_education.Items[i].FindControl("ph_funding_source_head_start")).Visible = session_year < 2021;
                    ((PlaceHolder)rlv_early_education.Items[i].FindControl("ph_funding_source_early_head_start")).Visible = session_year < 2021;
                    ((PlaceHolder)rlv_early_education.Items[i].FindControl("ph_funding_source_private_foundation_grant")).Visible = session_year < 2021;
                    ((PlaceHolder)rlv_early_education.Items[i].FindControl("ph_early_learning_scholarship")).Visible = session_year >= 2021;
                }

                // These lookups expect every item template to contain these placeholders. A
                // missing one would make the Visible assignments in the switch throw
                // NullReferenceException.
                PlaceHolder ph_EE_EditView = (PlaceHolder)rlv_early_education.Items[i].FindControl("ph_display_upper_left_EE");
                PlaceHolder ph_EES_EditView = (PlaceHolder)rlv_early_education.Items[i].FindControl("ph_display_upper_left_EES");
                PlaceHolder ph_EES_funding_source_pathway_EditView = (PlaceHolder)rlv_early_education.Items[i].FindControl("ph_display_funding_source_pathway_EES");
                PlaceHolder ph_EE_classroom_participation_EditView = (PlaceHolder)rlv_early_education.Items[i].FindControl("ph_display_rp1_class_participation_EE");
                PlaceHolder ph_EES_siblings_EditView = (PlaceHolder)rlv_early_education.Items[i].FindControl("ph_display_siblings_EES");

                ((PlaceHolder)rlv_early_education.Items[i].FindControl("ph_special_needs")).Visible = session_year < 2015;

                // The null check skips the record-type layout for items with no record-type label.
                Label lbl_record_type = (Label)rlv_early_education.Items[i].FindControl("lbl_record_type");

                if (lbl_record_type != null)
                {
                    // 'EE' shows the EE header and classroom participation. 'EES' shows the EES
                    // header, funding pathway and siblings. Any other text leaves the placeholders
                    // as the markup set them.
                    switch (lbl_record_type.Text)
                    {
                        case "EE":
                            ph_EE_EditView.Visible = true;
                            ph_EES_EditView.Visible = false;
                            ph_EE_classroom_participation_EditView.Visible = true;
                            ph_EES_funding_source_pathway_EditView.Visible = false;
                            ph_EES_siblings_EditView.Visible = false;

                            break;
                        case "EES":
                            ph_EE_EditView.Visible = false;
                            ph_EES_EditView.Visible = true;
                            ph_EE_classroom_participation_EditView.Visible = false;
                            ph_EES_funding_source_pathway_EditView.Visible = true;
                            ph_EES_siblings_EditView.Visible = true;

                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Prepares the item in edit mode. Each coded field's dropdown is bound from its lookup table
    /// and set to the code the template holds in a matching text box, and client-side onblur checks
    /// are attached to language, date and income boxes. Setting SelectedValue to a code missing
    /// from the bound list throws ArgumentOutOfRangeException, so stored codes must exist in their
    /// lookups.
    /// </summary>
    protected void rlv_early_education_RowEditing(RadListViewEditableItem row)
    {
        TextBox txt_registration_date = (TextBox)row.FindControl("txt_registration_date");

        // Built per call, so the 'EES' entry follows the current session year.
        DataTable record_type_dt = LoadRecordTypes();

        string record_type = ((TextBox)row.FindControl("txt_record_type")).Text;
        DropDownList ddl_record_type = (DropDownList)row.FindControl("ddl_record_type");
        ddl_record_type.DataValueField = "Code";
        ddl_record_type.DataTextField = "Name";
        ddl_record_type.DataSource = record_type_dt;
        ddl_record_type.DataBind();
        // Restores the stored record type. 'EES' has no item in 2021 and later.
        ddl_record_type.SelectedValue = record_type;

        DataTable reason_exited_dt = LoadReasonExited();

        string reason_exited = ((TextBox)row.FindControl("txt_reason_exited")).Text;
        DropDownList ddl_reason_exited = (DropDownList)row.FindControl("ddl_reason_exited");
        ddl_reason_exited.DataValueField = "Descriptor";
        ddl_reason_exited.DataTextField = "Description";
        ddl_reason_exited.DataSource = reason_exited_dt;
        ddl_reason_exited.DataBind();
        // The stored descriptor must be present in the reason-exited table.
        ddl_reason_exited.SelectedValue = reason_exited;

        DataTable program_names_dt = LoadEarlyEducationProgramNames();

        string program_name = ((TextBox)row.FindControl("txt_program_name")).Text;
        DropDownList ddl_program_name = (DropDownList)row.FindControl("ddl_program_name");
        ddl_program_name.DataValueField = "ProgramCode";
        ddl_program_name.DataTextField = "ProgramName";
        ddl_program_name.DataSource = program_names_dt;
        ddl_program_name.DataBind();
        ddl_program_name.SelectedValue = program_name;

        DataTable services_or_program_referred_from_dt = LoadEarlyEducationServicesOrProgramReferredFrom();

        string services_or_program_referred_from = ((TextBox)row.FindControl("txt_services_or_program_referred_from")).Text;
        DropDownList ddl_services_or_program_referred_from = (DropDownList)row.FindControl("ddl_services_or_program_referred_from");
        ddl_services_or_program_referred_from.DataValueField = "ProgramCode";
        ddl_services_or_program_referred_from.DataTextField = "ProgramName";
        ddl_services_or_program_referred_from.DataSource = services_or_program_referred_from_dt;
        ddl_services_or_program_referred_from.DataBind();
        ddl_services_or_program_referred_from.SelectedValue = services_or_program_referred_from;

        DataTable services_or_program_referred_to_dt = LoadEarlyEducationServicesOrProgramReferredTo();

        string services_or_program_referred_to = ((TextBox)row.FindControl("txt_services_or_program_referred_to")).Text;
        DropDownList ddl_services_or_program_referred_to = (DropDownList)row.FindControl("ddl_services_or_program_referred_to");
        ddl_services_or_program_referred_to.DataValueField = "ProgramCode";
        ddl_services_or_program_referred_to.DataTextField = "ProgramName";
        ddl_services_or_program_referred_to.DataSource = services_or_program_referred_to_dt;
        ddl_services_or_program_referred_to.DataBind();
        ddl_services_or_program_referred_to.SelectedValue = services_or_program_referred_to;

        // Count of classes selects from the dropdown's own items; no lookup table is bound for it.
        string count_of_classes = ((TextBox)row.FindControl("txt_count_of_classes")).Text;
        ((DropDownList)row.FindControl("ddl_count_of_classes")).SelectedValue = count_of_classes;

        DataTable fee_status_dt = LoadEarlyEducationFeeStatus();

        string fee_status = ((TextBox)row.FindControl("txt_fee_status")).Text;
        DropDownList ddl_fee_status = (DropDownList)row.FindControl("ddl_fee_status");
        ddl_fee_status.DataValueField = "FeeCode";
        ddl_fee_status.DataTextField = "FeeName";
        ddl_fee_status.DataSource = fee_status_dt;
        ddl_fee_status.DataBind();
        ddl_fee_status.SelectedValue = fee_status;

        TextBox txt_second_language = ((TextBox)row.FindControl("txt_second_language"));
        // ClientID is the rendered id, so the script gets this item's box rather than the server
        // ID shared by the template.
        string second_language = txt_second_language.ClientID.ToString();
        txt_second_language.Attributes.Add("onblur","return ValidateLanguageCode('" + second_language + "');");

        // The pathway dropdown also uses its own items.
        string funding_source_pathway = ((TextBox)row.FindControl("txt_funding_source_pathway")).Text;
        ((DropDownList)row.FindControl("ddl_funding_source_pathway")).SelectedValue = funding_source_pathway;

        TextBox txt_rp1_date_of_birth = ((TextBox)row.FindControl("txt_rp1_date_of_birth"));

        // Relationship codes for person 1.
        DataTable relationship_to_rp1_dt = LoadSIFRelationshipToStudent();

        string rp1_type_name = ((TextBox)row.FindControl("txt_rp1_type")).Text;
        DropDownList ddl_rp1_type = (DropDownList)row.FindControl("ddl_rp1_type");
        ddl_rp1_type.DataValueField = "TypeCode";
        ddl_rp1_type.DataTextField = "TypeName";
        ddl_rp1_type.DataSource = relationship_to_rp1_dt;
        ddl_rp1_type.DataBind();
        ddl_rp1_type.SelectedValue = rp1_type_name;

        DataTable education_background_rp1_dt = LoadSIFEducationBackground();

        string rp1_education_background = ((TextBox)row.FindControl("txt_rp1_education_background")).Text;
        DropDownList ddl_rp1_education_background = (DropDownList)row.FindControl("ddl_rp1_education_background");
        ddl_rp1_education_background.DataValueField = "BackgroundCode";
        ddl_rp1_education_background.DataTextField = "BackgroundName";
        ddl_rp1_education_background.DataSource = education_background_rp1_dt;
        ddl_rp1_education_background.DataBind();
        ddl_rp1_education_background.SelectedValue = rp1_education_background;

        DataTable employment_status_rp1_dt = LoadEmploymentStatus();

        string rp1_employment_status = ((TextBox)row.FindControl("txt_rp1_employment_status")).Text;
        DropDownList ddl_rp1_employment_status = (DropDownList)row.FindControl("ddl_rp1_employment_status");
        ddl_rp1_employment_status.DataValueField = "EmploymentCode";
        ddl_rp1_employment_status.DataTextField = "EmploymentName";
        ddl_rp1_employment_status.DataSource = employment_status_rp1_dt;
        ddl_rp1_employment_status.DataBind();
        ddl_rp1_employment_status.SelectedValue = rp1_employment_status;

        DataTable participation_dt = LoadClassroomParticipation();

        string rp1_classroom_participation_type = ((TextBox)row.FindControl("txt_rp1_classroom_participation_type")).Text;
        DropDownList ddl_rp1_classroom_participation_type = (DropDownList)row.FindControl("ddl_rp1_classroom_participation_type");
        ddl_rp1_classroom_participation_type.DataValueField = "ParticipationCode";
        ddl_rp1_classroom_participation_type.DataTextField = "ParticipationName";
        ddl_rp1_classroom_participation_type.DataSource = participation_dt;
        ddl_rp1_classroom_participation_type.DataBind();
        ddl_rp1_classroom_participation_type.SelectedValue = rp1_classroom_participation_type;

        TextBox txt_rp2_date_of_birth = ((TextBox)row.FindControl("txt_rp2_date_of_birth"));

        // Queried again for person 2 rather than reused from person 1.
        DataTable relationship_to_rp2_dt = LoadSIFRelationshipToStudent();

        string rp2_type_name = ((TextBox)row.FindControl("txt_rp2_type")).Text;
        DropDownList ddl_rp2_type = (DropDownList)row.FindControl("ddl_rp2_type");
        ddl_rp2_type.DataValueField = "TypeCode";
        ddl_rp2_type.DataTextField = "TypeName";
        ddl_rp2_type.DataSource = relationship_to_rp2_dt;
        ddl_rp2_type.DataBind();
        ddl_rp2_type.SelectedValue = rp2_type_name;

        DataTable education_background_rp2_dt = LoadSIFEducationBackground();

        string rp2_education_background = ((TextBox)row.FindControl("txt_rp2_education_background")).Text;
        DropDownList ddl_rp2_education_background = (DropDownList)row.FindControl("ddl_rp2_education_background");
        ddl_rp2_education_background.DataValueField = "BackgroundCode";
        ddl_rp2_education_background.DataTextField = "BackgroundName";
        ddl_rp2_education_background.DataSource = education_background_rp2_dt;
        ddl_rp2_education_background.DataBind();
        ddl_rp2_education_background.SelectedValue = rp2_education_background;

        DataTable employment_status_rp2_dt = LoadEmploymentStatus();

        string rp2_employment_status = ((TextBox)row.FindControl("txt_rp2_employment_status")).Text;
        DropDownList ddl_rp2_employment_status = (DropDownList)row.FindControl("ddl_rp2_employment_status");
        ddl_rp2_employment_status.DataValueField = "EmploymentCode";
        ddl_rp2_employment_status.DataTextField = "EmploymentName";
        ddl_rp2_employment_status.DataSource = employment_status_rp2_dt;
        ddl_rp2_employment_status.DataBind();
        ddl_rp2_employment_status.SelectedValue = rp2_employment_status;

        DataTable participation_rp2_dt = LoadClassroomParticipation();

        string rp2_classroom_participation_type = ((TextBox)row.FindControl("txt_rp2_classroom_participation_type")).Text;
        DropDownList ddl_rp2_classroom_participation_type = (DropDownList)row.FindControl("ddl_rp2_classroom_participation_type");
        ddl_rp2_classroom_participation_type.DataValueField = "ParticipationCode";
        ddl_rp2_classroom_participation_type.DataTextField = "ParticipationName";
        ddl_rp2_classroom_participation_type.DataSource = participation_rp2_dt;
        ddl_rp2_classroom_participation_type.DataBind();
        ddl_rp2_classroom_participation_type.SelectedValue = rp2_classroom_participation_type;

        // Each sibling language box gets the same onblur language-code check.
        TextBox txt_sibling1_primary_language = ((TextBox)row.FindControl("txt_sibling_1_primary_language"));
        string sibling1_primary_language = txt_sibling1_primary_language.ClientID.ToString();
        txt_sibling1_primary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling1_primary_language + "');");
        TextBox txt_sibling1_secondary_language = ((TextBox)row.FindControl("txt_sibling_1_secondary_language"));
        string sibling1_secondary_language = txt_sibling1_secondary_language.ClientID.ToString();
        txt_sibling1_secondary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling1_secondary_language + "');");
        TextBox txt_sibling2_primary_language = ((TextBox)row.FindControl("txt_sibling_2_primary_language"));
        string sibling2_primary_language = txt_sibling2_primary_language.ClientID.ToString();
        txt_sibling2_primary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling2_primary_language + "');");
        TextBox txt_sibling2_secondary_language = ((TextBox)row.FindControl("txt_sibling_2_secondary_language"));
        string sibling2_secondary_language = txt_sibling2_secondary_language.ClientID.ToString();
        txt_sibling2_secondary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling2_secondary_language + "');");
        TextBox txt_sibling3_primary_language = ((TextBox)row.FindControl("txt_sibling_3_primary_language"));
        string sibling3_primary_language = txt_sibling3_primary_language.ClientID.ToString();
        txt_sibling3_primary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling3_primary_language + "');");
        TextBox txt_sibling3_secondary_language = ((TextBox)row.FindControl("txt_sibling_3_secondary_language"));
        string sibling3_secondary_language = txt_sibling3_secondary_language.ClientID.ToString();
        txt_sibling3_secondary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling3_secondary_language + "');");
        TextBox txt_sibling4_primary_language = ((TextBox)row.FindControl("txt_sibling_4_primary_language"));
        string sibling4_primary_language = txt_sibling4_primary_language.ClientID.ToString();
        txt_sibling4_primary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling4_primary_language + "');");
        TextBox txt_sibling4_secondary_language = ((TextBox)row.FindControl("txt_sibling_4_secondary_language"));
        string sibling4_secondary_language = txt_sibling4_secondary_language.ClientID.ToString();
        txt_sibling4_secondary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling4_secondary_language + "');");
        TextBox txt_sibling5_primary_language = ((TextBox)row.FindControl("txt_sibling_5_primary_language"));
        string sibling5_primary_language = txt_sibling5_primary_language.ClientID.ToString();
        txt_sibling5_primary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling5_primary_language + "');");
        TextBox txt_sibling5_secondary_language = ((TextBox)row.FindControl("txt_sibling_5_secondary_language"));
        string sibling5_secondary_language = txt_sibling5_secondary_language.ClientID.ToString();
        txt_sibling5_secondary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling5_secondary_language + "');");
        TextBox txt_sibling6_primary_language = ((TextBox)row.FindControl("txt_sibling_6_primary_language"));
        string sibling6_primary_language = txt_sibling6_primary_language.ClientID.ToString();
        txt_sibling6_primary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling6_primary_language + "');");
        TextBox txt_sibling6_secondary_language = ((TextBox)row.FindControl("txt_sibling_6_secondary_language"));
        string sibling6_secondary_language = txt_sibling6_secondary_language.ClientID.ToString();
        txt_sibling6_secondary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling6_secondary_language + "');");
        TextBox txt_sibling7_primary_language = ((TextBox)row.FindControl("txt_sibling_7_primary_language"));
        string sibling7_primary_language = txt_sibling7_primary_language.ClientID.ToString();
        txt_sibling7_primary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling7_primary_language + "');");
        TextBox txt_sibling7_secondary_language = ((TextBox)row.FindControl("txt_sibling_7_secondary_language"));
        string sibling7_secondary_language = txt_sibling7_secondary_language.ClientID.ToString();
        txt_sibling7_secondary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling7_secondary_language + "');");
        TextBox txt_sibling8_primary_language = ((TextBox)row.FindControl("txt_sibling_8_primary_language"));
        string sibling8_primary_language = txt_sibling8_primary_language.ClientID.ToString();
        txt_sibling8_primary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling8_primary_language + "');");
        TextBox txt_sibling8_secondary_language = ((TextBox)row.FindControl("txt_sibling_8_secondary_language"));
        string sibling8_secondary_language = txt_sibling8_secondary_language.ClientID.ToString();
        txt_sibling8_secondary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling8_secondary_language + "');");
        TextBox txt_sibling9_primary_language = ((TextBox)row.FindControl("txt_sibling_9_primary_language"));
        string sibling9_primary_language = txt_sibling9_primary_language.ClientID.ToString();
        txt_sibling9_primary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling9_primary_language + "');");
        TextBox txt_sibling9_secondary_language = ((TextBox)row.FindControl("txt_sibling_9_secondary_language"));
        string sibling9_secondary_language = txt_sibling9_secondary_language.ClientID.ToString();
        txt_sibling9_secondary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling9_secondary_language + "');");
        TextBox txt_sibling10_primary_language = ((TextBox)row.FindControl("txt_sibling_10_primary_language"));
        string sibling10_primary_language = txt_sibling10_primary_language.ClientID.ToString();
        txt_sibling10_primary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling10_primary_language + "');");
        TextBox txt_sibling10_secondary_language = ((TextBox)row.FindControl("txt_sibling_10_secondary_language"));
        string sibling10_secondary_language = txt_sibling10_secondary_language.ClientID.ToString();
        txt_sibling10_secondary_language.Attributes.Add("onblur", "return ValidateLanguageCode('" + sibling10_secondary_language + "');");

        // Date boxes get an IsDate check when focus leaves them.
        string registration_date = txt_registration_date.ClientID.ToString();
        txt_registration_date.Attributes.Add("onblur", "return IsDate('" + registration_date + "');");

        string rp1_date_of_birth = txt_rp1_date_of_birth.ClientID.ToString();
        txt_rp1_date_of_birth.Attributes.Add("onblur", "return IsDate('" + rp1_date_of_birth + "');");

        string rp2_date_of_birth = txt_rp2_date_of_birth.ClientID.ToString();
        txt_rp2_date_of_birth.Attributes.Add("onblur", "return IsDate('" + rp2_date_of_birth + "');");

        TextBox txt_rp1_household_income = ((TextBox)row.FindControl("txt_rp1_household_income"));
        string rp1_household_income = txt_rp1_household_income.ClientID.ToString();
        // Income boxes get an integer check when focus leaves them.
        txt_rp1_household_income.Attributes.Add("onblur", "return IsIntegerTextBox('" + rp1_household_income + "');");

        TextBox txt_rp2_household_income = ((TextBox)row.FindControl("txt_rp2_household_income"));
        string rp2_household_income = txt_rp2_household_income.ClientID.ToString();
        txt_rp2_household_income.Attributes.Add("onblur", "return IsIntegerTextBox('" + rp2_household_income + "');");

        // The layout follows the record type now selected in the rebuilt dropdown.
        string select_record_type = ddl_record_type.SelectedValue;

        PlaceHolder ph_EE = (PlaceHolder)row.FindControl("ph_upper_left_EE");
        PlaceHolder ph_EES = (PlaceHolder)row.FindControl("ph_upper_left_EES");
        PlaceHolder ph_funding_source_pathway_EES = (PlaceHolder)row.FindControl("ph_funding_source_pathway_EES");
        PlaceHolder ph_EE_classroom_participation = (PlaceHolder)row.FindControl("ph_rp1_class_participation_EE");
        PlaceHolder ph_EE_rp2_classroom_participation = (PlaceHolder)row.FindControl("ph_rp2_class_participation_EE");
        PlaceHolder ph_EES_siblings = (PlaceHolder)row.FindControl("ph_siblings_EES");

        // An unrecognized record type leaves the placeholders as the markup set them.
        switch (select_record_type)
        {
            case "EE":
                ph_EE.Visible = true;
                ph_EES.Visible = false;
                ph_EE_classroom_participation.Visible = true;
                ph_EE_rp2_classroom_participation.Visible = true;
                ph_funding_source_pathway_EES.Visible = false;
                ph_EES_siblings.Visible = false;
                break;
            case "EES":
                ph_EE.Visible = false;
                ph_EES.Visible = true;
                ph_EE_classroom_participation.Visible = false;
                ph_EE_rp2_classroom_participation.Visible = false;
                ph_funding_source_pathway_EES.Visible = true;
                ph_EES_siblings.Visible = true;
                break;
        }
    }

    /// <summary>
    /// Colours the filter entries in the grade list and sets the dropdown's back colour from the
    /// given text: 'All Active' cyan, 'All Inactive' tomato, anything else white. List-item
    /// attributes are not kept in ViewState, which is why handlers call this on each postback.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        // Every item gets a style: the two filter entries their colour, the other entries white.
        foreach (ListItem item in ddl_grades.Items)
        {
            switch (item.Text)
            {
                case "All Active":
                    item.Attributes.Add("style", "background-color:#00FFFF");
                    break;
                case "All Inactive":
                    item.Attributes.Add("style", "background-color:#FF6347");
                    break;
                default:
                    item.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }
        }

        // The closed dropdown shows the colour of the selected filter.
        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF"); //cyan
                break;
            case "All Inactive":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347"); //tomato
                break;
            default:
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF"); //white
                break;
        }
    }
}
