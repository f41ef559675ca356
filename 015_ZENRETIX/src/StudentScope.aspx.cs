/*
 * Shows one student at a time: a grade filter, a searchable student picker, the student's details,
 * a primary contact and six quick-view panes that each host a user control chosen by the user.
 * Page_Load fills the grade list and restores the saved grade. It picks the session student or the
 * first student in the list, then runs LoadStudentInfo, the contact lookup and LoadQuickViews in
 * that order. The picker, previous/next buttons and grade dropdown repeat that same three-step
 * sequence. LoadStudentInfo must come first because it sets pStuRefNum and
 * Session["studentQuickViewRefNum"], which the contact query and LoadQuickViews read.
 * Session["studentID"] and the two ViewState properties hold the current student between requests.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.Security;
using Telerik.Web.UI;
using System.Drawing;

using PrireTia;
using GalmeNia;
using NorleTro;
using DalmeVia;
using Lic_Specs_thread_safe;
using TelmeLio;

public partial class StudentScope : System.Web.UI.Page
{
    //* --- properties --- *\\
    /// <summary>
    /// Gets String of the current Student's StuRefNum from the ViewState
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            // ViewState keeps the reference number across postbacks of this page; a missing entry
            // reads as an empty string, never null.
            string returnValue = (string)ViewState["StuRefNum"];
            return returnValue ?? string.Empty;
        }
        set { ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// Gets String of the current Student's StudentID from the ViewState
    /// </summary>
    public string pStuIDNum
    {
        get
        {
            // Stored under its own ViewState key, separate from the reference number; unset reads
            // as an empty string.
            string returnValue = (string)ViewState["pStuIDNum"];
            return returnValue ?? string.Empty;
        }
        set { ViewState["pStuIDNum"] = value; }
    }

    //* --- methods --- *\\
    protected void Page_Load(object sender, EventArgs e)
    {
        // if its a post back from the wc_students or ddl do not reload the data
        if (!DoPostback(this.Page))
        {
            // Returning here skips the whole first-display setup, so controls keep their posted
            // state and the event handlers do the reloading.
            return;
        }

        // Grades must be bound before the saved grade is restored, because restoring sets
        // SelectedValue against these items.
        LoadGrades();

        // The preference is keyed by the session's school year plus one. The fallback is the first
        // item, which is "All Active" after LoadGrades inserts it; inserted items use their text
        // as their value.
        ddl_grades.SelectedValue = Common.LoadPreference(Convert.ToInt16(Context.Session["schoolSpecsYear"]) + 1, "DefaultGrades_CurrentGrade", ddl_grades.Items[0].Value);

        ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);

        // Binds nothing to the combo; it only returns the first matching StudentID, or an empty
        // string, for use as the default selection.
        string firstStudentValue = this.LoadStudents();

        string student_id = "0";

        if (Session["studentID"] == null)
        {
            student_id = "0";
        }
        else
        {
            student_id = Session["studentID"].ToString();
        }

        if (student_id == "0")
        {
            this.wc_students.SelectedValue = firstStudentValue;
        }
        else
        {
            this.wc_students.SelectedValue = student_id;

            // An empty SelectedValue right after the assignment is treated as the session student
            // not being among the combo's items, so the first student of the current grade is used
            // instead.
            if (this.wc_students.SelectedValue == "")
            {
                this.wc_students.SelectedValue = firstStudentValue;
            }
            else
            {
                // Looks the student up directly so a stale id left in the session can be detected
                // before any panel is filled.
                DataTable dtStudentInfo = this.LoadStudentInfoByID(student_id);

                // if no record found
                if (dtStudentInfo.Rows.Count == 0)
                {
                    // Clearing the session id before redirecting to the same URL makes the next
                    // load fall back to the first student instead of looping on the same missing
                    // record.
                    Session["studentID"] = null;
                    Response.Redirect(Request.Url.AbsoluteUri);
                    return;
                }

                //set default to Adults if Student is an Adult
                if (!Convert.ToBoolean(dtStudentInfo.Rows[0]["IsMember"]))
                {
                    // Index 2 is the "All" entry that LoadGrades inserts after "All Active" and
                    // "All Inactive".
                    ddl_grades.SelectedIndex = 2;
                    ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);
                }
            }
        }

        // Session and ViewState are both updated so the handlers and later loads agree on the
        // current student.
        Session["studentID"] = this.wc_students.SelectedValue;
        pStuIDNum = this.wc_students.SelectedValue;

        // enable controls
        this.wc_students.Enabled = true;
        this.btn_previous_student.Enabled = true;
        this.btn_next_student.Enabled = true;

        // Order matters: LoadStudentInfo sets pStuRefNum, which the contact query parses, and the
        // session reference number, which LoadQuickViews reads.
        LoadStudentInfo();
        LoadStudentContactInfo(LoadStudentContactInfo());
        LoadQuickViews();

        // The students update panel is refreshed explicitly so that partial postbacks render the
        // new values.
        this.update_panel_students.Update();
    }

    /// <summary>
    /// This method will check to see if the page post back is from wc_students or grade dropdown
    /// </summary>
    /// <param name="page"></param>
    /// <returns>bool</returns>
    private bool DoPostback(Page page)
    {
        // Starts as true, so a request with no event target, such as the first GET, does the full
        // load.
        bool result = true;
        // get the post back trigger event target
        string triggerEvent = page.Request.Params.Get(postEventSourceID);

        // returns false (do not reload) if the grade dropdown or the student combo triggered the post back
        if (triggerEvent != null)
        {
            // The target is the posting control's unique ID, so any control whose ID contains
            // "ddl" also matches, including the pane dropdowns. An empty target also counts as no
            // reload; a normal button submit posts the field with no value.
            if (triggerEvent.Contains("ddl") || triggerEvent.Contains("wc_students") || string.IsNullOrEmpty(triggerEvent))
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Selects value only when an item with that value exists, else defaultTo; defaultTo is assumed
    /// to be present in the list.
    /// </summary>
    protected void validateDdlSelectedValue(DropDownList ddl, string value, string defaultTo)
    {
        // check to see if dropdown has a cached value setting
        if (ddl.Items.FindByValue(value) != null)
        {
            ddl.SelectedValue = value;
        }
        else
        {
            ddl.SelectedValue = defaultTo;
        }
    }

    protected void LoadQuickViews()
    {
        // Rebinding the pane lists resets their selection, so the saved choices must be restored
        // after this call, not before.
        LoadPaneDropdowns();

        // get the caches selected views, select those stored values, if none were saved default to "none"
        validateDdlSelectedValue(this.ddl_Pane1, Common.LoadPreference("Student_Quick_ViewPanel1", "None"), "None");
        validateDdlSelectedValue(this.ddl_Pane2, Common.LoadPreference("Student_Quick_ViewPanel2", "None"), "None");
        validateDdlSelectedValue(this.ddl_Pane3, Common.LoadPreference("Student_Quick_ViewPanel3", "None"), "None");
        validateDdlSelectedValue(this.ddl_Pane4, Common.LoadPreference("Student_Quick_ViewPanel4", "None"), "None");
        validateDdlSelectedValue(this.ddl_Pane5, Common.LoadPreference("Student_Quick_ViewPanel5", "None"), "None");
        validateDdlSelectedValue(this.ddl_Pane6, Common.LoadPreference("Student_Quick_ViewPanel6", "None"), "None");

        // Client-side script HideShow runs on click of the pane-count control; the server does not
        // read that control here.
        this.ddl_NumOfPanes.Attributes.Add("onClick", "HideShow()");

        // Must run after LoadStudentInfo has stored this session value; if the entry is missing,
        // ToString on null throws.
        this.pStuRefNum = Session["studentQuickViewRefNum"].ToString();

        // Each print button calls the client Print function for its panel and returns false so the
        // click does not post back.
        this.btn_print_Pane1.Attributes["onclick"] = "Print('Panel1');return false;";
        btn_print_Pane2.Attributes["onclick"] = "Print('Panel2');return false;";
        btn_print_Pane3.Attributes["onclick"] = "Print('Panel3');return false;";
        btn_print_Pane4.Attributes["onclick"] = "Print('Panel4');return false;";
        btn_print_Pane5.Attributes["onclick"] = "Print('Panel5');return false;";
        btn_print_Pane6.Attributes["onclick"] = "Print('Panel6');return false;";

        // Panes are built last, after the selections above are final.
        LoadPanes();
    }

    protected void LoadPanes()
    {
        Control myControl;
        // Each selected value is either the "None" sentinel or a virtual path to a .ascx user
        // control from LoadPaneDropdowns.
        string Pane1 = ddl_Pane1.SelectedValue.ToString();
        string Pane2 = ddl_Pane2.SelectedValue.ToString();
        string Pane3 = ddl_Pane3.SelectedValue.ToString();
        string Pane4 = ddl_Pane4.SelectedValue.ToString();
        string Pane5 = ddl_Pane5.SelectedValue.ToString();
        string Pane6 = ddl_Pane6.SelectedValue.ToString();

        if (Pane1 != "None")
        {
            try
            {
                // LoadControl runs before Clear, so if loading throws, the catch leaves the panel
                // with its previous contents. A pane set to "None" is not touched here either.
                myControl = LoadControl(Pane1);
                this.Panel1.Controls.Clear();
                this.Panel1.Controls.Add(myControl);
            }
            catch{}
        }
        if (Pane2 != "None")
        {
            try
            {
                myControl = LoadControl(Pane2);
                this.Panel2.Controls.Clear();
                this.Panel2.Controls.Add(myControl);
            }
            catch { }
        }
        if (Pane3 != "None")
        {
            try
            {
                myControl = LoadControl(Pane3);
                this.Panel3.Controls.Clear();
                this.Panel3.Controls.Add(myControl);
            }
            catch { }
        }
        if (Pane4 != "None")
        {
            try
            {
                myControl = LoadControl(Pane4);
                this.Panel4.Controls.Clear();
                this.Panel4.Controls.Add(myControl);
            }
            catch { }
        }
        if (Pane5 != "None")
        {
            try
            {
                myControl = LoadControl(Pane5);
                this.Panel5.Controls.Clear();
                this.Panel5.Controls.Add(myControl);
            }
            catch { }

        }
        if (Pane6 != "None")
        {
            try
            {
                myControl = LoadControl(Pane6);
                this.Panel6.Controls.Clear();
                this.Panel6.Controls.Add(myControl);
            }
            catch { }
        }
    }

    protected void LoadPaneDropdowns()
    {
        // Builds an in-memory two-column list: Name for display and ControlValue for the control
        // path, with "None" first. The same table is bound to every pane dropdown, so all panes
        // offer identical choices.
        DataTable dt = new DataTable();
        DataColumn col;
        DataRow row;

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Name";
        dt.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "ControlValue";
        dt.Columns.Add(col);

        row = dt.NewRow();
        row["Name"] = "None";
        row["ControlValue"] = "None";
        dt.Rows.Add(row);

        row = dt.NewRow();
        row["Name"] = "Attendance";
        row["ControlValue"] = "controls/QuickViewAttendance.ascx";
        dt.Rows.Add(row);

        row = dt.NewRow();
        row["Name"] = "Schedules";
        row["ControlValue"] = "controls/QuickViewSchedules.ascx";
        dt.Rows.Add(row);

        row = dt.NewRow();
        row["Name"] = "Student Lunch Transactions";
        row["ControlValue"] = "controls/QuickViewStudentLunch.ascx";
        dt.Rows.Add(row);

        row = dt.NewRow();
        row["Name"] = "Period Attendance";
        row["ControlValue"] = "controls/QuickViewPeriodAttend.ascx";
        dt.Rows.Add(row);

        row = dt.NewRow();
        row["Name"] = "Discipline";
        row["ControlValue"] = "controls/QuickViewDiscipline.ascx";
        dt.Rows.Add(row);

        row = dt.NewRow();
        row["Name"] = "Health Immunizations";
        row["ControlValue"] = "controls/QuickViewImmunizations.ascx";
        dt.Rows.Add(row);

        row = dt.NewRow();
        row["Name"] = "Report Cards";
        row["ControlValue"] = "controls/QuickViewReportCard.ascx";
        dt.Rows.Add(row);

        row = dt.NewRow();
        row["Name"] = "Student Contacts";
        row["ControlValue"] = "controls/QuickViewContacts.ascx";
        dt.Rows.Add(row);

        row = dt.NewRow();
        row["Name"] = "Student Photo";
        row["ControlValue"] = "controls/QuickViewStudentPhoto.ascx";
        dt.Rows.Add(row);

        row = dt.NewRow();
        row["Name"] = "Student Progress Report";
        row["ControlValue"] = "controls/QuickViewProgressReport.ascx";
        dt.Rows.Add(row);

        row = dt.NewRow();
        row["Name"] = "Student Screen Viewable Test Scores";
        row["ControlValue"] = "controls/QuickViewStudentScreenTestScores.ascx";
        dt.Rows.Add(row);

        row = dt.NewRow();
        row["Name"] = "Student Transcript Viewable Test Scores";
        row["ControlValue"] = "controls/QuickViewStudentTranscriptTestScores.ascx";
        dt.Rows.Add(row);

        row = dt.NewRow();
        row["Name"] = "Student Transcript";
        row["ControlValue"] = "controls/QuickViewStudentTranscripts.ascx";
        dt.Rows.Add(row);

        // Binding replaces any items and selection in each list; LoadQuickViews restores the
        // selections afterward.
        this.ddl_Pane1.DataValueField = "ControlValue";
        this.ddl_Pane1.DataTextField = "Name";
        this.ddl_Pane1.DataSource = dt;
        this.ddl_Pane1.DataBind();
        this.ddl_Pane2.DataValueField = "ControlValue";
        this.ddl_Pane2.DataTextField = "Name";
        this.ddl_Pane2.DataSource = dt;
        this.ddl_Pane2.DataBind();
        this.ddl_Pane3.DataValueField = "ControlValue";
        this.ddl_Pane3.DataTextField = "Name";
        this.ddl_Pane3.DataSource = dt;
        this.ddl_Pane3.DataBind();
        this.ddl_Pane4.DataValueField = "ControlValue";
        this.ddl_Pane4.DataTextField = "Name";
        this.ddl_Pane4.DataSource = dt;
        this.ddl_Pane4.DataBind();
        this.ddl_Pane4.DataValueField = "ControlValue";
        this.ddl_Pane4.DataTextField = "Name";
        this.ddl_Pane4.DataSource = dt;
        this.ddl_Pane4.DataBind();
        this.ddl_Pane5.DataValueField = "ControlValue";
        this.ddl_Pane5.DataTextField = "Name";
        this.ddl_Pane5.DataSource = dt;
        this.ddl_Pane5.DataBind();
        this.ddl_Pane6.DataValueField = "ControlValue";
        this.ddl_Pane6.DataTextField = "Name";
        this.ddl_Pane6.DataSource = dt;
        this.ddl_Pane6.DataBind();
    }

    //load student contact email
    protected DataTable LoadStudentContactInfo()
    {
        long stuRefNum;
        // The query text contains the parsed number, not the raw ViewState string. An empty or
        // non-numeric reference number, for example before LoadStudentInfo has run, throws here.
        if (!long.TryParse(pStuRefNum, out stuRefNum))
            throw new ArgumentException("Invalid student reference number.");

        // Only the students table name is resolved through SqlTableDefinitions; the contact tables
        // use fixed names.
        string tblStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tblContacts = "Contacts";
        string tblStuContactRef = "StuContactRef";
        string tblContactsPhones = "ContactsPhones";
        // Written for MySQL (IFNULL, backticked Rank, LIMIT). In MySQL, CONCAT returns NULL if any
        // argument is NULL, so CityStateZip is NULL when city, state or zip is missing, while
        // ContactName guards each part with IFNULL.
        string sql = "SELECT s.StuRefNum , c.FamRefNum , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName , c.Address , p.number AS Phone, c.Email , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip , c.City, c.State, c.Zip ";
        sql += "FROM " + tblContacts + " c ";
        sql += "JOIN " + tblStuContactRef + " sc ON c.FamRefNum = sc.FamRefNum ";
        sql += "JOIN " + tblStudents + " s ON sc.StuRefNum = s.StuRefNum ";
        // The subquery picks at most one phone per contact, the lowest Rank then lowest id. For
        // example, with ranks 2 (id 7) and 1 (id 9) it picks id 9. LEFT JOIN keeps contacts that
        // have no phone, with Phone null.
        sql += "LEFT JOIN " + tblContactsPhones + " p ON p.FamRefNum = c.FamRefNum AND p.id = (SELECT id FROM " + tblContactsPhones + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`, id LIMIT 1) ";
        // Only links flagged for reports and with RecordType 1 are returned for this one student.
        sql += "WHERE sc.IsIncludeInReports = 1 AND sc.RecordType = 1 AND s.StuRefNum = " + stuRefNum;

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    //load student contact email
    protected void LoadStudentContactInfo(DataTable dt_contacts)
    {
        // Only the first row is shown. The query has no ORDER BY, so when several contacts
        // qualify, which one comes first is up to the database.
        if (dt_contacts.Rows.Count > 0)
        {
            this.txt_Contact.Text = dt_contacts.Rows[0]["ContactName"].ToString();
            this.txt_Phone.Text = dt_contacts.Rows[0]["Phone"].ToString();
            this.txt_ContactEmail.Text = dt_contacts.Rows[0]["Email"].ToString();
        }
        else
        {
            // Fields are blanked when no contact matches, so values from the previous student do
            // not remain.
            this.txt_Contact.Text = "";
            this.txt_Phone.Text = "";
            this.txt_ContactEmail.Text = "";
        }

        update_panel_students.Update();
    }

    protected void LoadStudentInfo()
    {
        // Reads the combo's selection, so callers must set wc_students.SelectedValue before
        // calling.
        string studentID = this.wc_students.SelectedValue;

        DataTable dt = LoadStudentInfoByID(studentID);
        // A missing row clears the session student and reloads the page, the same recovery
        // Page_Load uses.
        if (dt.Rows.Count == 0)
        {
            Session["studentID"] = null;
            Response.Redirect(Request.Url.AbsoluteUri);
            return;
        }

        // From here the reference number drives the contact query and, via the session entry set
        // below, the quick-view controls.
        pStuRefNum = dt.Rows[0]["StuRefNum"].ToString();
        pStuIDNum = studentID;

        Session["studentQuickViewRefNum"] = pStuRefNum;

        txt_StuID.Text = dt.Rows[0]["StudentID"].ToString();
        txt_StuName.Text = dt.Rows[0]["FullName"].ToString();

        string gradeLevel = dt.Rows[0]["Grade"].ToString();

        // Grade 98 is the grade code this page passes for adults elsewhere, and it is shown as
        // "A"; the query already turns grade 0 into the kindergarten group description.
        if (gradeLevel == "98")
            txt_GradeLevel.Text = "A";
        else
            txt_GradeLevel.Text = gradeLevel;

        txt_Sex.Text = dt.Rows[0]["Gender"].ToString();
        txt_StateID.Text = dt.Rows[0]["StateId"].ToString();
        txt_Stu_Email.Text = dt.Rows[0]["EmailAddress"].ToString();

        update_panel_students.Update();

        // Clears any search text typed into the combo, so the control does not keep the user's
        // partial search.
        wc_students.Text = "";
    }

    protected DataTable LoadStudentInfoByID(string StudentID)
    {
        long studentIdNumber;
        // Rejects non-numeric ids with ArgumentException before the id is placed into the SQL
        // text.
        if (!long.TryParse(StudentID, out studentIdNumber))
            throw new ArgumentException("Invalid student id.", "StudentID");

        var tblStudents = SqlTableDefinitions.GetAYearTablename("Students");
        var tblStuContactRefOther = "StuContactRefOther";
        var tblKindergartenGroups = "static_kindergartengroups";

        // The state-ID column name comes from the school specs stored in the session and is
        // inserted into the SELECT as a column expression.
        string stateId = Utilities.getStateIDColumn((SchoolSpecsData[])System.Web.HttpContext.Current.Session["Specs"]);

        string s = @"SELECT s.StudentID, s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
            @"CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade , " +
            @"CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.IsMember , s.Gender, " + stateId + @" AS StateId , " +
            @"scro.EmailAddress ";
        s += "FROM " + tblStudents + @" s ";
        // This is an inner join, so a student with no StuContactRefOther row returns no rows, and
        // callers then treat the student as missing.
        s += @"JOIN " + tblStuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum ";
        // LEFT JOIN keeps students whose kindergarten group has no matching row; for grade 0 the
        // Grade column is then NULL.
        s += @"LEFT JOIN " + tblKindergartenGroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup ";
        s += @"WHERE s.StudentID = " + studentIdNumber + @";";

        return DataAccess.RunSqlQuerywithDataTable(s);
    }

    protected void ddl_Pane_SelectedIndexChanged(object sender, EventArgs e)
    {
        // One handler serves every pane dropdown; the control's ID decides which preference key is
        // written.
        DropDownList ddl = (DropDownList)sender;

        if (ddl.ID.ToString() == "ddl_Pane1")
            Common.SavePreference("Student_Quick_ViewPanel1", ddl.SelectedValue.ToString());
        if (ddl.ID.ToString() == "ddl_Pane2")
            Common.SavePreference("Student_Quick_ViewPanel2", ddl.SelectedValue.ToString());
        if (ddl.ID.ToString() == "ddl_Pane3")
            Common.SavePreference("Student_Quick_ViewPanel3", ddl.SelectedValue.ToString());
        if (ddl.ID.ToString() == "ddl_Pane4")
            Common.SavePreference("Student_Quick_ViewPanel4", ddl.SelectedValue.ToString());
        if (ddl.ID.ToString() == "ddl_Pane5")
            Common.SavePreference("Student_Quick_ViewPanel5", ddl.SelectedValue.ToString());
        if (ddl.ID.ToString() == "ddl_Pane6")
            Common.SavePreference("Student_Quick_ViewPanel6", ddl.SelectedValue.ToString());
        if (ddl.ID.ToString() == "ddl_Pane7")
            Common.SavePreference("Student_Quick_ViewPanel7", ddl.SelectedValue.ToString());
        if (ddl.ID.ToString() == "ddl_Pane8")
            Common.SavePreference("Student_Quick_ViewPanel8", ddl.SelectedValue.ToString());
        if (ddl.ID.ToString() == "ddl_Pane9")
            Common.SavePreference("Student_Quick_ViewPanel9", ddl.SelectedValue.ToString());
        if (ddl.ID.ToString() == "ddl_Pane10")
            Common.SavePreference("Student_Quick_ViewPanel10", ddl.SelectedValue.ToString());

        // Rebuilding reads the preferences just saved, so the new choice is selected and its
        // control is loaded into the pane.
        LoadQuickViews();
    }

    protected string LoadStudents()
    {
        // The value is a grade number from the database or one of the inserted text entries ("All
        // Active", "All Inactive", "All", "Adults").
        string grade = this.ddl_grades.SelectedValue.ToString();

        DataTable dt = new DataTable();

        // These flags pass the member and inactive filters to the Student loaders; each case
        // overwrites them before use.
        bool orderByLastName = true;
        bool isMember = true;
        bool includeInactive = true;

        switch (grade)
        {
            case "All":
                isMember = true;
                includeInactive = true;

                // get district
                if (Lic_Specs.LoggedIntoDistrict())
                    dt = Student.LoadStudentNamesDistrict(orderByLastName, isMember, includeInactive);
                else
                    dt = Student.LoadStudentNamesBuilding(orderByLastName, isMember, includeInactive);

                // if no results, load Adults
                if (dt.Rows.Count != 0) break;

                // Fallback to adults: grade code 98 loaded with the member flag false.
                dt = Student.LoadStudentNamesByGrade("98", false);

                break;
            case "All Active":
                isMember = true;
                includeInactive = false;

                // get district
                if (Lic_Specs.LoggedIntoDistrict())
                    dt = Student.LoadStudentNamesDistrict(orderByLastName, isMember, includeInactive);
                else
                    dt = Student.LoadStudentNamesBuilding(orderByLastName, isMember, includeInactive);
                
                // if no results, load Adults
                if (dt.Rows.Count != 0) break;

                dt = Student.LoadStudentNamesByGrade("98", false);

                // if no results, default to all
                if (dt.Rows.Count != 0) break;

                // When active students and adults are both empty, the dropdown itself switches to
                // "All", and that new value is what gets saved below. Example: "All Active" → 0
                // rows, adults → 0 rows, then "All" is selected and loaded.
                ddl_grades.SelectedValue = "All";
                isMember = true;
                includeInactive = true;

                // get district
                if (Lic_Specs.LoggedIntoDistrict())
                    dt = Student.LoadStudentNamesDistrict(orderByLastName, isMember, includeInactive);
                else
                    dt = Student.LoadStudentNamesBuilding(orderByLastName, isMember, includeInactive);
                break;
            case "All Inactive":
                isMember = false;
                includeInactive = true;

                // get district
                if (Lic_Specs.LoggedIntoDistrict())
                    dt = Student.LoadStudentNamesDistrict(orderByLastName, isMember, includeInactive);
                else
                    dt = Student.LoadStudentNamesBuilding(orderByLastName, isMember, includeInactive);

                // if no results, load Adults
                if (dt.Rows.Count != 0) break;

                // load adults
                dt = Student.LoadStudentNamesByGrade("98", false);

                // if no results, default to all
                if (dt.Rows.Count != 0) break;

                ddl_grades.SelectedValue = "All";
                isMember = true;
                includeInactive = true;

                // get district
                if (Lic_Specs.LoggedIntoDistrict())
                    dt = Student.LoadStudentNamesDistrict(orderByLastName, isMember, includeInactive);
                else
                    dt = Student.LoadStudentNamesBuilding(orderByLastName, isMember, includeInactive);
                break;
            default:
                isMember = true;

                // "Adults" is a text item added by LoadGrades, not a grade number, so it maps to
                // code 98 with the member flag false.
                if (grade == "Adults")
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                    break;
                }

                dt = Student.LoadStudentNamesByGrade(grade, isMember);
                break;
        }

        // store selected grade in preferences
        Common.SavePreference(Convert.ToInt16(Context.Session["schoolSpecsYear"]) + 1, "DefaultGrades_CurrentGrade", ddl_grades.SelectedValue);
        update_panel_students.Update();

        // if no rows found return ""
        if (dt.Rows.Count > 0)
        {
            // Only StudentID is returned; the reference number is read but not used by callers.
            string studentRef = dt.Rows[0]["StuRefNum"].ToString();
            string studentID = dt.Rows[0]["StudentID"].ToString();
            string[] arr = { studentRef, studentID };

            // return studentID
            return arr[1];
        }
        // No rows gives an empty string, which the callers then assign as the selected student.
        return "";
    }

    /// <summary>
    /// Serves the combo's on-demand item requests and the previous/next buttons, which pass an
    /// empty limit and expression. Unlike the parameterless overload, it has no fallback to "All"
    /// and does not save preferences.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt = new DataTable();

        bool orderByLastName = true, isMember = true, includeInactive = true;

        // Defaults to server-side matching: in the "All" cases the typed expression is passed to
        // the loader, so the combo does no client filtering of its own.
        wc_students.Filter = RadComboBoxFilter.None;

        switch (grade)
        {
            case "All":
                {
                    isMember = true;
                    includeInactive = true;

                    // get district
                    if (Lic_Specs.LoggedIntoDistrict())
                        dt = Student.LoadStudentNamesDistrict(orderByLastName, limit, expression, isMember, includeInactive);
                    else
                        dt = Student.LoadStudentNamesBuilding(orderByLastName, limit, expression, isMember, includeInactive);

                    // if no results, load Adults
                    if (dt.Rows.Count != 0) break;

                    // The adult fallback ignores limit and expression, so all adult rows are
                    // returned regardless of what was typed.
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                {
                    isMember = true;
                    includeInactive = false;

                    // get district
                    if (Lic_Specs.LoggedIntoDistrict())
                        dt = Student.LoadStudentNamesDistrict(orderByLastName, limit, expression, isMember, includeInactive);
                    else
                        dt = Student.LoadStudentNamesBuilding(orderByLastName, limit, expression, isMember, includeInactive);
                    
                    // if no results, load Adults
                    if (dt.Rows.Count != 0) break;

                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Inactive":
                {
                    isMember = false;
                    includeInactive = true;

                    // get district
                    if (Lic_Specs.LoggedIntoDistrict())
                        dt = Student.LoadStudentNamesDistrict(orderByLastName, limit, expression, isMember, includeInactive);
                    else
                        dt = Student.LoadStudentNamesBuilding(orderByLastName, limit, expression, isMember, includeInactive);

                    // if no results, load Adults
                    if (dt.Rows.Count != 0) break;

                    // load adults
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            default:
                {
                    isMember = true;

                    if (grade == "Adults")
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesByGrade(grade, isMember);
                    }
                    // The by-grade loaders take no search text, so the combo is set to filter the
                    // returned items itself by "contains".
                    wc_students.Filter = RadComboBoxFilter.Contains;
                }
                break;
        }

        return dt;
    }

    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Caps each on-demand request at 150 names; the string is passed as a ready-made SQL LIMIT
        // clause.
        string limit = "LIMIT " + 150;

        // Typed text is passed through StringCleaner before reaching the loaders. The grade comes
        // from the dropdown's current posted value.
        DataTable dt = this.LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), this.ddl_grades.SelectedValue);

        // The combo shows FullName and uses StudentID as the value, the same id Page_Load and the
        // session work with.
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string selectedstudentID = this.wc_students.SelectedValue;

        // Change the student dropdown color according to the grade dropdown
        ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);

        // An empty selection means no item was chosen, for example after free typing; the previous
        // student from the session is then restored.
        if (selectedstudentID != "")
        {
            Session["studentID"] = selectedstudentID;
            pStuIDNum = selectedstudentID;
            this.wc_students.Text = "";
            this.wc_students.Focus();
        }
        else
        {
            this.wc_students.SelectedValue = Session["studentID"].ToString();
            this.wc_students.Focus();
        }

        LoadStudentInfo();
        LoadStudentContactInfo(LoadStudentContactInfo());
        LoadQuickViews();

        this.wc_students.Focus();
    }
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        // Reloads the full, unlimited list for the current grade so the neighbour of the current
        // student can be found by position.
        DataTable dt = this.LoadStudents("", "", ddl_grades.SelectedValue);

        // Change the student dropdown color according to the grade dropdown
        ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);

        // Index of the last row, used to wrap around from the first row.
        int maxCount = dt.Rows.Count - 1;
        int idx = 0;
        string curStuRefNum = "";

        //gets the row number of the current StuRefNum
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            curStuRefNum = dt.Rows[i]["StuRefNum"].ToString();

            // The match uses pStuRefNum, the reference number, not the StudentID shown in the
            // combo.
            if (pStuRefNum == curStuRefNum)
            {
                idx = i;
                break;
            }
        }

        string studentRef = "";
        string studentID = "";

        // If the current student is first, or not found so idx stayed 0, selection wraps to the
        // last row. Example with 5 rows: index 0 goes to row 4, index 3 goes to row 2.
        if (idx == 0)
        {
            studentRef = dt.Rows[maxCount]["StuRefNum"].ToString();
            studentID = dt.Rows[maxCount]["StudentID"].ToString();
        }
        else
        {
            studentRef = dt.Rows[idx - 1]["StuRefNum"].ToString();
            studentID = dt.Rows[idx - 1]["StudentID"].ToString();
        }

        // The combo, session and ViewState are set together before LoadStudentInfo, which reads
        // the combo's selection.
        this.wc_students.SelectedValue = studentID;
        Session["studentID"] = studentID;
        pStuRefNum = studentRef;
        pStuIDNum = studentID;
        
        LoadStudentInfo();
        LoadStudentContactInfo(LoadStudentContactInfo());
        LoadQuickViews();

        this.wc_students.Focus();
    }
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable dt = this.LoadStudents("", "", ddl_grades.SelectedValue);

        // Change the student dropdown color according to the grade dropdown
        ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);

        int maxCount = dt.Rows.Count - 1;
        int idx = 0;

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string curStuRefNum = dt.Rows[i]["StuRefNum"].ToString();

            if (pStuRefNum == curStuRefNum)
            {
                idx = i;
                break;
            }
        }

        string studentRef = "";
        string studentID = "";

        // The last row wraps to the first. A student not in the list leaves idx at 0 and moves to
        // row 1. Example with 5 rows: index 4 goes to row 0, index 2 goes to row 3.
        if (idx == maxCount)
        {
            studentRef = dt.Rows[0]["StuRefNum"].ToString();
            studentID = dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            studentRef = dt.Rows[idx + 1]["StuRefNum"].ToString();
            studentID = dt.Rows[idx + 1]["StudentID"].ToString();
        }

        this.wc_students.SelectedValue = studentID;
        Session["studentID"] = studentID;
        pStuRefNum = studentRef;
        pStuIDNum = studentID;

        LoadStudentInfo();
        LoadStudentContactInfo(LoadStudentContactInfo());
        LoadQuickViews();

        this.wc_students.Focus();
    }
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        // LoadStudents may change the grade selection to "All" and returns the first student of
        // the resulting list.
        string firstStudentValue = this.LoadStudents();

        // The first student of the new grade becomes current in the combo, ViewState and session
        // before details are loaded.
        pStuIDNum = firstStudentValue;
        wc_students.SelectedValue = firstStudentValue;
        Session["studentID"] = firstStudentValue;

        // change the drop down color according to the grade dropdown
        ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);

        LoadStudentInfo();
        LoadStudentContactInfo(LoadStudentContactInfo());
        LoadQuickViews();
        this.wc_students.Focus();
    }

    protected void LoadGrades()
    {
        bool orderByNumber = true;
        DataTable dt, dt_adult;

        // Grades and the adult check are both scoped by district or building login.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadGradesAllDistrict(orderByNumber);
            dt_adult = Student.LoadAdultGradeDistrict();
        }
        else
        {
            dt = Student.LoadGradesAllBuilding(orderByNumber);
            dt_adult = Student.LoadAdultGradeBuilding();
        }
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dt;
        ddl_grades.DataBind();
        // These three items are inserted at fixed positions 0–2, so Page_Load relies on index 2
        // being "All"; each uses its text as its value.
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");

        // Appending at Count puts "Adults" after all numeric grades. It is added only when the
        // adult query returns rows.
        int ctr = ddl_grades.Items.Count;
        if (dt_adult.Rows.Count > 0)
        {
            ddl_grades.Items.Insert(ctr, "Adults");
        }
    }

    /// <summary>
    /// Colors the grade list by entry and sets the student combo's filter mode for the given grade
    /// text.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        // Change the color of the text in the item list
        foreach (ListItem item in this.ddl_grades.Items)
        {
            // All Active items get cyan, All Inactive items get #FF6347, and every other grade
            // gets white.
            switch (item.Text)
            {
                case "All Active":
                    this.wc_students.Filter = RadComboBoxFilter.None;
                    item.Attributes.Add("style", "background-color:#00FFFF");
                    break;
                case "All Inactive":
                    this.wc_students.Filter = RadComboBoxFilter.None;
                    item.Attributes.Add("style", "background-color:#FF6347");
                    break;
                default:
                    this.wc_students.Filter = RadComboBoxFilter.Contains;
                    item.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }

        }

        // The dropdown's own background matches the selected entry, and the "All Active"/"All
        // Inactive" lists use no combo filtering, in line with LoadStudents.
        switch (grade)
        {
            case "All Active":
                this.wc_students.Filter = RadComboBoxFilter.None;
                this.ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");
                break;
            case "All Inactive":
                this.wc_students.Filter = RadComboBoxFilter.None;
                this.ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347");
                break;
            default:
                this.wc_students.Filter = RadComboBoxFilter.Contains;
                this.ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                break;
        }
    }
}
