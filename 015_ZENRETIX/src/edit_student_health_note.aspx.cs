/*
 * Shows one student's details and lets the user read or edit that student's single health-note
 * narrative. On the first request, Page_Load sets the edit flag, fills the grade dropdown, and
 * picks a student from Session["studentID"] or from the first student in the selected grade. The
 * grade dropdown, the student combo box and the previous/next buttons each turn a StudentID into a
 * StuRefNum. They store it in pStuRefNum and the session, then call LoadStudentData and
 * LoadStudentNote in that order. Saving reads pStuRefNum and the note text boxes to choose between
 * INSERT and UPDATE, then reloads the note.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using NorleTro;
using Telerik.Web.UI;
using TelmeLio;
using GalmeNia;

public partial class edit_student_health_note : System.Web.UI.Page
{
    /// <summary>
    /// The stale-data check in btn_save_Click runs only when this is non-zero. Being a plain
    /// instance field, it starts at 0 on every request instead of persisting like view state.
    /// </summary>
    private int concurrency_check_flag = 0;
    /// <summary>
    /// Used only to build the client-side onkeyup limit that LoadStudentNote attaches to the
    /// narrative box.
    /// </summary>
    private const int MAX_COMMENT_LENGTH = 50000;

    /// <summary>
    /// All work here happens on the first request. Postbacks rely on view state, the session and
    /// the event handlers below.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");

        if (Page.IsPostBack == false)
        {
            // Without the health-data privilege, the save button is hidden and the read-only label
            // is shown.
            if (!(CurrentUserSettings.GetCurrentUserPriv(TelmeLio.Priv.HealthData)))
            {
                edit_allowed = false;
                lbl_Read_Only.Visible = true;
            }
            else
            {
                edit_allowed = true;
            }

            // Reads back through the view-state property just set, so later postbacks see the same
            // value.
            btn_save.Visible = edit_allowed;
            txt_update_date.Enabled = edit_allowed;

            // LoadGrades must run first because the color call and LoadFirstStudent both read
            // ddl_grades. With no selection made, the first inserted item, "All Active", is the
            // one read.
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // The fallback id is computed before the session lookup. It is an empty string when
            // the grade filter and its fallbacks return no rows.
            string last_valid_id_number = LoadFirstStudent();
            string id_number = "0";

            // Retrieve session variable
            if (Session["studentID"] == null)
                id_number = "0";
            else
                id_number = Session["studentID"].ToString();

            // "0" here means no student was stored in the session.
            if (id_number == "0")
                wc_students.SelectedValue = last_valid_id_number;
            else
            {
                wc_students.SelectedValue = id_number;
                // An empty SelectedValue after the assignment is treated as the stored id not
                // being usable, so the first student of the grade is used instead.
                if (wc_students.SelectedValue == "")
                    wc_students.SelectedValue = last_valid_id_number;
                else
                {
                    DataTable get_current_student_info = new DataTable();
                    // Looks up the member flag of the stored student to decide whether the
                    // dropdown must move to the "All" filter.
                    get_current_student_info = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + studentTable + " WHERE StudentID = " + SqlNumber(wc_students.SelectedValue) + ";");
                    // No row for the stored id: the session value is cleared and the same URL is
                    // requested again, so the next load takes the "0" path.
                    if (get_current_student_info.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }
                    // A non-member is shown under index 2, which LoadGrades fills with "All", so
                    // the student stays in the filtered list.
                    if (!(Convert.ToBoolean(get_current_student_info.Rows[0]["IsMember"])))
                    {
                        ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }

            // Writes the final choice back so the session always names the student on screen.
            Session["studentID"] = wc_students.SelectedValue;

            string StudentID = wc_students.SelectedValue;
            // Any value other than "0" is looked up for its StuRefNum, which keys both loads and
            // is kept in view state for later postbacks.
            if (StudentID != "0")
            {
                string StuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + studentTable + " WHERE StudentID = " + SqlNumber(StudentID) + ";").Rows[0]["StuRefNum"].ToString();
                pStuRefNum = StuRefNum;
                LoadStudentData(StuRefNum);
                LoadStudentNote(StuRefNum);
                btn_save.Enabled = true;
            }
            else
            {
                btn_save.Enabled = false;
            }

            wc_students.Focus();
        }
    }  // Page_Load

    /// <summary>
    /// Kept in view state because Page_Load sets it only on the first request. It reads false when
    /// never set.
    /// </summary>
    public bool edit_allowed 
    {
        get { if (ViewState["edit_allowed"] == null)
                return false;
            return (bool)ViewState["edit_allowed"];
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    /// <summary>
    /// Holds the student every handler and the save act on. It returns an empty string before any
    /// student has been loaded.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            // Get current StuRefNum from view state and return it
            string stu_ref_num = (string)ViewState["StuRefNum"];
            if (stu_ref_num != null)
                return stu_ref_num;
            else
                return string.Empty;
        }
        set
        {
            // Set the StuRefNum in view state
            ViewState["StuRefNum"] = value;
        }
    }
    
    /// <summary>
    /// Returns the StudentID of the first row for the current grade filter, or "" when nothing is
    /// found. For "All Active" and "All Inactive" it can also change the dropdown selection to
    /// "All".
    /// </summary>
    protected string LoadFirstStudent()
    {
        string grade = ddl_grades.SelectedValue;
        DataTable dt = new DataTable();
        bool idSort = true;

        switch (grade)
        {
            case "All":
                // The district or building list is chosen by login scope. The two flags passed are
                // true,true for "All", true,false for "All Active" and false,true for "All
                // Inactive", the same pattern LoadStudents uses.
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(idSort, true, true);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(idSort, true, true);
                }

                if (dt.Rows.Count == 0)
                {
                    // An empty list falls back to grade "98", which LoadStudentData displays as
                    // 'Adult'.
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(idSort, true, false);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(idSort, true, false);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }

                // For example, an "All Active" list and the grade-98 list both empty switch the
                // dropdown to "All" and reload the unfiltered list. Callers must therefore read
                // the selection after this call.
                if (dt.Rows.Count == 0)  // if still no one selected, select All
                {
                    ddl_grades.SelectedValue = "All";
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = NorleTro.Student.LoadStudentNamesDistrict(idSort, true, true);
                    }
                    else
                    {
                        dt = NorleTro.Student.LoadStudentNamesBuilding(idSort, true, true);
                    }
                }
                break;
            case "All Inactive":
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(idSort, false, true);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(idSort, false, true);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }

                if (dt.Rows.Count == 0)  // if still no one selected, select All
                {
                    ddl_grades.SelectedValue = "All";
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = NorleTro.Student.LoadStudentNamesDistrict(idSort, true, true);
                    }
                    else
                    {
                        dt = NorleTro.Student.LoadStudentNamesBuilding(idSort, true, true);
                    }
                }
                break;
            case "Adults":
                dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                break;
            default:
                // Numeric grades arrive as the dropdown's GradeNumber value.
                dt = NorleTro.Student.LoadStudentNamesByGrade(grade, true);
                break;
        }

        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }
    }



    /// <summary>
    /// Returns the whole list for a grade filter, used to fill the combo box and to step through
    /// students. Unlike LoadFirstStudent, it never changes the dropdown when the result is empty.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt = new DataTable();
        bool idSort = true;
        bool isMemberNotNeeded = true;
        bool isActiveNotNeeded = true;
        switch (grade)
        {
            case "All":
                isMemberNotNeeded = true;
                isActiveNotNeeded = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(idSort, limit, expression, isMemberNotNeeded, isActiveNotNeeded);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(idSort, limit, expression, isMemberNotNeeded, isActiveNotNeeded);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                isMemberNotNeeded = true;
                isActiveNotNeeded = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(idSort, limit, expression, isMemberNotNeeded, isActiveNotNeeded);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(idSort, limit, expression, isMemberNotNeeded, isActiveNotNeeded);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Inactive":
                isMemberNotNeeded = false;
                isActiveNotNeeded = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(idSort, limit, expression, isMemberNotNeeded, isActiveNotNeeded);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(idSort, limit, expression, isMemberNotNeeded, isActiveNotNeeded);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "Adults":
                dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                break;
            default:
                // isMemberNotNeeded is still true here, so numeric grades get the same flag as in
                // LoadFirstStudent.
                dt = NorleTro.Student.LoadStudentNamesByGrade(grade, isMemberNotNeeded);
                break;
        }
        return dt;
    }  // LoadStudents

    /// <summary>
    /// Binds the full list for the current grade each time items are requested, showing FullName
    /// with StudentID as the value.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");

        string StudentID = wc_students.SelectedValue;
        // Colors are reapplied on each postback because ListItem attributes are not kept in view
        // state.
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // An empty selection leaves the current student and session value unchanged.
        if (StudentID != "")
        {
            Session["studentID"] = StudentID;
            string StuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + studentTable + " WHERE StudentID = " + SqlNumber(StudentID) + ";").Rows[0]["StuRefNum"].ToString();
            pStuRefNum = StuRefNum;
            LoadStudentData(pStuRefNum);
            LoadStudentNote(pStuRefNum);
        }

        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the row before pStuRefNum in the current grade list, wrapping to the end. With 5
    /// rows, index 3 goes to 2 and index 0 goes to 4.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        //load students list to be shown
        DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        //get the lastest number from the list
        int i = dt.Rows.Count - 1;

        //compare the last saved StuRefNum to the data table
        int j = 0;
        string StuRefNum = "";
        for (int a = 0; a < dt.Rows.Count; a++)
        {
            StuRefNum = dt.Rows[a]["StuRefNum"].ToString();
            if (pStuRefNum == StuRefNum)
            {
                j = a;
                break;
            }
        }

        //there should always be a result, otherwise, we don't need to do anything
        //if last saved StuRefNum is found at the first position, go to the last one
        string StRefNum = "";
        string StudentID = "";
        // j is also 0 when pStuRefNum is not in the list, so that case jumps to the last row too.
        if (j == 0)
        {
            StRefNum = dt.Rows[i]["StuRefNum"].ToString();
            StudentID = dt.Rows[i]["StudentID"].ToString();
        }
        else  //else, go to the previous one on the list
        {
            StRefNum = dt.Rows[j - 1]["StuRefNum"].ToString();
            StudentID = dt.Rows[j - 1]["StudentID"].ToString();
        }

        //load data based on the new StudentID and StuRefNum
        wc_students.SelectedValue = StudentID;
        Session["studentID"] = StudentID;
        pStuRefNum = StRefNum;
        LoadStudentData(pStuRefNum);
        LoadStudentNote(pStuRefNum);
        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the row after pStuRefNum, wrapping to the start. With 5 rows, index 4 goes to 0 and
    /// index 1 goes to 2.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        //load students list to be shown
        DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        //get the lastest number from the list
        int i = dt.Rows.Count - 1;

        //compare the last saved StuRefNum to the data table
        int j = 0;
        string StuRefNum = "";
        for (int a = 0; a < dt.Rows.Count; a++)
        {
            StuRefNum = dt.Rows[a]["StuRefNum"].ToString();
            if (pStuRefNum == StuRefNum)
            {
                j = a;
                break;
            }
        }

        //there should always be a result, otherwise, we don't need to do anything
        //if last saved StuRefNum is found at the last position, go to the first one
        string StRefNum = "";
        string StudentID = "";
        // If pStuRefNum is not found, j stays 0, so the move goes to index 1, or to index 0 for a
        // one-row list where i is also 0.
        if (j == i)
        {
            StRefNum = dt.Rows[0]["StuRefNum"].ToString();
            StudentID = dt.Rows[0]["StudentID"].ToString();
        }
        else //else, go to the next one on the list
        {
            StRefNum = dt.Rows[j + 1]["StuRefNum"].ToString();
            StudentID = dt.Rows[j + 1]["StudentID"].ToString();
        }

        //load data based on the new StudentID and StuRefNum
        wc_students.SelectedValue = StudentID;
        Session["studentID"] = StudentID;
        pStuRefNum = StRefNum;
        LoadStudentData(pStuRefNum);
        LoadStudentNote(pStuRefNum);
        wc_students.Focus();

    }
   
    /// <summary>
    /// Fills the student info labels from the year's student table for one StuRefNum and refreshes
    /// their update panel.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string kgTable = "static_kindergartengroups";
        // DisplayGrade maps grade 98 to 'Adult', grade 0 to the kindergarten group description,
        // and any other grade to its number. CurrAge truncates days/365.25, so 3652 days gives
        // 9.998, shown as 9. The join is inner, so the student needs a matching kindergarten group
        // row.
        DataTable dtStudent = DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge FROM " + studentTable + " s JOIN " + kgTable + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.StuRefNum = " + SqlNumber(StuRefNum) + ";");

        lbl_full_name.Text = dtStudent.Rows[0]["FullNameLF"].ToString();
        lbl_grade_level.Text = dtStudent.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id.Text = dtStudent.Rows[0]["StudentID"].ToString();
        // Shown as, for example, "04/07/15 (9)".
        lbl_birthdate.Text = dtStudent.Rows[0]["BirthDate"].ToString() + " (" + dtStudent.Rows[0]["CurrAge"].ToString() +")";

        // Refres update panel
        update_panel_student_info.Update();
        // Clears the combo box's typed text after a student is loaded.
        this.wc_students.Text = "";
    }

    /// <summary>
    /// Loads the note fields for one StuRefNum. The text boxes it fills are also what
    /// btn_save_Click reads to choose INSERT or UPDATE.
    /// </summary>
    protected void LoadStudentNote(string StuRefNum)
    {
        string noteTable = "HealthNotes";
        // Dates come back as month/day/year without leading zeros, for example 3/5/2024. Only the
        // first row is used.
        DataTable dtNote = DataAccess.RunSqlQuerywithDataTable("SELECT n.StuRefNum , n.Narrative , Date_Format(n.Date, '%c/%e/%Y') AS immDate, Date_Format(n.UpdateDate, '%c/%e/%Y') AS updDate FROM " + noteTable + " n WHERE n.StuRefNum = " + SqlNumber(StuRefNum) + " ORDER BY n.StuRefNum ASC;");

        // A second permission gate, read from the user object in the session: any HealthPriv other
        // than 1 disables the narrative and hides save.
        if (((CurrentUserSettings)Session["currUserObject"]).HealthPriv != 1)
        {
            txt_narrative.Enabled = false;
            btn_save.Visible = false;
        }

        if (dtNote.Rows.Count != 0)
        {
            txt_narrative.Text = dtNote.Rows[0]["Narrative"].ToString();
            // A non-empty value here tells btn_save_Click that a note row exists.
            txt_last_changed.Text = dtNote.Rows[0]["immDate"].ToString();
            // This text is what the stale-data check compares against the stored UpdateDate.
            txt_update_date.Text = dtNote.Rows[0]["updDate"].ToString();

            // Set javascript limit of MAX_COMMENT_LENGTH characters for narrative
            string clientRemarks = txt_narrative.ClientID.ToString();
            // The onkeyup limit is attached only when a note row exists.
            txt_narrative.Attributes.Add("onkeyup", "return Is65kTextLengthOkay('" + clientRemarks + "', '" + MAX_COMMENT_LENGTH.ToString() + "');");
        }
        else
        {
            txt_narrative.Text = "";
            txt_last_changed.Text = "";
            // Placeholder date shown when the student has no note yet.
            txt_update_date.Text = "1/1/1900";
        }

        // Refres update panel
        update_panel_health_note.Update();
    }

    /// <summary>
    /// Selects the first student of the newly chosen grade and loads that student's data and note.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");

        string StudentID = LoadFirstStudent();
        wc_students.SelectedValue = StudentID;
        Session["studentID"] = StudentID;
        // Colored after LoadFirstStudent, which may have switched the selection to "All".
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        string StuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + studentTable + " WHERE StudentID = " + SqlNumber(StudentID) + ";").Rows[0]["StuRefNum"].ToString();
        pStuRefNum = StuRefNum;
        LoadStudentData(pStuRefNum);
        LoadStudentNote(pStuRefNum);
        wc_students.Focus();
    }

    /// <summary>
    /// Binds the grades with GradeNumber as the value, then inserts three text-only items whose
    /// value equals their text. That makes indexes 0, 1 and 2 "All Active", "All Inactive" and
    /// "All", which Page_Load and the switch statements rely on.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dtGrades = new DataTable();
        bool isMemberNotNeeded = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dtGrades = Student.LoadGradesAllDistrict(isMemberNotNeeded);

        }
        else
        {
            dtGrades = Student.LoadGradesAllBuilding(isMemberNotNeeded);
        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dtGrades;
        ddl_grades.DataBind();

        // Add custom picks
        ddl_grades.Items.Insert(0, "All Active");  // 2 minus
        ddl_grades.Items.Insert(1, "All Inactive"); // 1 minus
        ddl_grades.Items.Insert(2, "All");   // 0 minus
    }

    /// <summary>
    /// Saves the narrative for pStuRefNum, then reloads the note so the dates reflect the new row.
    /// </summary>
    protected void btn_save_Click(object sender, System.EventArgs e)
    {
        string noteTable = "HealthNotes";

        string StuRefNum = pStuRefNum;
        // The id is numeric text or NULL, ready to be placed in the SQL string.
        string sqlStuRefNum = SqlNumber(StuRefNum);

        // Get old dates
        string oldLastChanged = this.txt_last_changed.Text;
        string oldUpdateDate = this.txt_update_date.Text;


        // cleanup narrative
        string final_narrative = this.txt_narrative.Text;
        // A non-empty narrative is cleaned and quoted, while an empty one is stored as SQL NULL.
        if (final_narrative != "")
        {
            final_narrative = "'" + Common_thread_safe.StringCleaner(final_narrative) + "'";
        }
        else
        {
            final_narrative = "NULL";
        }
        string narrativeToUse = final_narrative;

        string query = "";
        // An empty last-changed box means LoadStudentNote found no row, so a new row is inserted.
        if (oldLastChanged.Length == 0)  // No note record exists
        {
            // Date is set to today's date and UpdateDate to the database's current time.
            query = "INSERT INTO " + noteTable + " (StuRefNum, Date, Narrative, UpdateDate) VALUES (" + sqlStuRefNum + ", '" + Common_thread_safe.ReformatDateForMySQL(System.DateTime.Today.ToShortDateString()) + "' , " + narrativeToUse + ", Now());";
        }
        else
        {
            if (concurrency_check_flag != 0)
            {
                string originalValue = DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + noteTable + " WHERE StuRefNum = " + sqlStuRefNum + ";").Rows[0]["UpdateDate"].ToString();
                // Any difference in the text aborts the save, shows an alert and reloads the note
                // so the user sees the stored version.
                if (oldUpdateDate.CompareTo(originalValue) != 0)  // Data was modified by another user
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                    LoadStudentNote(StuRefNum);
                    return;
                }
            }
            // The update rewrites Date, Narrative and UpdateDate for the single StuRefNum.
            query = "UPDATE " + noteTable + " SET Date='" + Common_thread_safe.ReformatDateForMySQL(System.DateTime.Today.ToShortDateString()) + "' , Narrative=" + narrativeToUse + ", UpdateDate=NOW() WHERE StuRefNum=" + sqlStuRefNum + ";";
        }
        // Update the record
        DataAccess.RunNonQueryTransaction(query);

        // Refresh Health Note panel contents
        LoadStudentNote(StuRefNum);

        update_panel_health_note.Update();
    }

    /// <summary>
    /// Gives every dropdown item an inline background by its text, then colors the dropdown itself
    /// to match the grade text passed in. Callers run it on each postback because item attributes
    /// are lost between requests.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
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

        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = ColorTranslator.FromHtml("#00FFFF");
                break;
            case "All Inactive":
                ddl_grades.BackColor = ColorTranslator.FromHtml("#FF6347");
                break;
            default:
                ddl_grades.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                break;
        }
    }

    // Returns a numeric id as SQL text, or NULL when it is not a number
    private static string SqlNumber(string value)
    {
        long number;
        // "123" gives "123", and "" or "abc" gives "NULL". Leading and trailing spaces are
        // accepted, so " 42" gives "42".
        if (long.TryParse(value, out number))
            return number.ToString();
        return "NULL";
    }
}
