/*
 * Lets a user attach or detach contact forms for the families of a chosen set of students.
 * Page_Load fills the form list and picks the grade option on the first request; after that,
 * rbl_select and LoadSelect decide which of four panels shows: hand-picked students, grade plus
 * gender, advisor, or activity. btn_load_Click and btn_unload_Click read the chosen forms from
 * lbox_forms and run a selection query that returns distinct FamRefNum values through
 * StuContactRef rows with RecordType = 1. Load deletes and then reinserts each form/family pair in
 * the year's ContactFormsContacts table, and unload only deletes them. Picked students live in
 * lbox_student_sub between postbacks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Telerik.Web.UI;
using NorleTro;
using DataSecurity;

public partial class bulk_load_contact_forms : System.Web.UI.Page
{
    #region Declarations

    protected progress ucProgress;
    /// <summary>
    /// Every handler that changes controls calls Update on this panel so the changes reach the
    /// browser.
    /// </summary>
    protected System.Web.UI.UpdatePanel update_panel_main;

    protected System.Web.UI.WebControls.Label lbl_form_selection;
    /// <summary>
    /// Multi-select list of forms: each value is a FormID, and on the first request each text gets
    /// that ID as a prefix.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox lbox_forms;

    /// <summary>
    /// Values "R", "G", "A" and "C" pick both the visible panel and the selection query that the
    /// load and unload buttons run.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rbl_select;

    protected System.Web.UI.WebControls.PlaceHolder ph_grade;
    protected System.Web.UI.WebControls.Label lbl_grade;
    protected System.Web.UI.WebControls.DropDownList ddl_grade;
    protected System.Web.UI.WebControls.Label lbl_gender;
    protected System.Web.UI.WebControls.DropDownList ddl_gender;

    protected System.Web.UI.WebControls.PlaceHolder ph_advisor;
    protected System.Web.UI.WebControls.Label lbl_advisor;
    protected System.Web.UI.WebControls.DropDownList ddl_advisor;

    protected System.Web.UI.WebControls.PlaceHolder ph_random;
    protected System.Web.UI.WebControls.Label lbl_find;
    protected System.Web.UI.WebControls.TextBox txt_find;
    protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected System.Web.UI.WebControls.Label lbl_students;
    /// <summary>
    /// Full list of student names with StudentID values; picking one copies it into
    /// lbox_student_sub.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox lbox_student_names;
    /// <summary>
    /// Students picked for the "R" option; their StudentID values are the only input to that
    /// option's query.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox lbox_student_sub;

    protected System.Web.UI.WebControls.PlaceHolder ph_activity;
    protected System.Web.UI.WebControls.Label lbl_activity;
    protected System.Web.UI.WebControls.DropDownList ddl_activities;

    protected System.Web.UI.WebControls.Label lbl_selected_forms;
    protected System.Web.UI.WebControls.ListBox lbox_selected_forms;
    /// <summary>
    /// Shows the counts from the last load or unload.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbl_results;

    protected System.Web.UI.WebControls.Button btn_load;
    protected System.Web.UI.WebControls.Button btn_unload;

    #endregion

    /// <summary>
    /// Setup runs only on the first request; later postbacks keep control state and are handled by
    /// the event handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Users without the Student privilege are sent to NotAuth.aspx; Redirect(url) ends the
            // response, so the rest of the setup does not run for them.
            if (!CurrentUserSettings.GetCurrentUserPriv(ZENRETIXEnums.asc_Priv.Student))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            // The state of the building at index 0 sets this label, and the same "IA" check later
            // decides whether the gender filter uses scro.BirthSex or s.Gender.
            if (Lic_Specs.GetABuildingSpecsByIndex(0).lic_State == "IA")
            {
                lbl_gender.Text = "Sex:";
            }
            else
            {
                lbl_gender.Text = "Gender:";
            }

            LoadForms();
            // Clearing the selection means no form is selected at start, so the buttons disabled
            // below match the empty selected-forms list.
            lbox_forms.SelectedIndex = -1;

            btn_load.Enabled = false;
            btn_unload.Enabled = false;

            // The grade option is chosen before LoadSelect so the grade panel and its grade list
            // are what the first page shows.
            rbl_select.SelectedValue = "G";
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // When logged into the district, the third and fourth options cannot be chosen.
                rbl_select.Items[2].Enabled = false;
                rbl_select.Items[3].Enabled = false;
            }

            LoadSelect();

            // Passing true prefixes each form text with its ID, for example "12 - Permission
            // Slip"; it is done once here, because a second call with true would prepend the ID
            // again.
            RefreshSelectedFormList(true);

            String clientTB = txt_find.ClientID.ToString();
            String clientDDL = lbox_student_names.ClientID.ToString();
            // Each key press in the find box calls the client-side ListBoxFind with the client IDs
            // of the text box and the student list.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + clientTB + "' , '" + clientDDL + "');");

            update_panel_main.Update();

        }

    }

    #region Loads and Selects
    /// <summary>
    /// Lists the forms from the year-specific ContactForms table, sorted by name, with FormID as
    /// each item's value.
    /// </summary>
    protected void LoadForms()
    {
        string contactFormsTable = SqlTableDefinitions.GetAYearTablename("ContactForms");
        string strQuery = "SELECT FormID , FormName FROM " + contactFormsTable + " ORDER BY FormName;";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strQuery);
        lbox_forms.DataTextField = "FormName";
        lbox_forms.DataValueField = "FormID";
        lbox_forms.DataSource = dt;
        lbox_forms.DataBind();
    }
    /// <summary>
    /// Fills the advisor list for the current license building; each value is a TeacherNumber,
    /// which the "A" queries compare to s.Homeroom.
    /// </summary>
    protected void LoadAdvisors()
    {
        Lic_Specs ls = Lic_Specs.CurrentBuildingSpecs();
        Int32 currentLicenseBuildingNumber = Convert.ToInt32(ls.lic_Number);
        DataTable dt = NorleTro.Student.LoadAdvisors(currentLicenseBuildingNumber);
        ddl_advisor.DataTextField = "Teacher";
        ddl_advisor.DataValueField = "TeacherNumber";
        ddl_advisor.DataSource = dt;
        ddl_advisor.DataBind();
    }
    /// <summary>
    /// Lists the activities defined for the building; each value is an AutoSequenceID, which the
    /// "C" queries match against act.ActivityCodeSequenceID.
    /// </summary>
    protected void LoadActivities()
    {
        {
            string buildingActivityDefinitionsTable = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
            string strQuery = "SELECT AutoSequenceID , ActivityCode , ActivityName FROM " + buildingActivityDefinitionsTable + " ORDER BY ActivityName;";
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strQuery);
            ddl_activities.DataTextField = "ActivityName";
            ddl_activities.DataValueField = "AutoSequenceID";
            ddl_activities.DataSource = dt;
            ddl_activities.DataBind();
        }
    }
    #endregion Loads and Selects

    #region Clicks

    /// <summary>
    /// Finds the families for the current selection, then builds one DELETE and one multi-row
    /// INSERT covering every pair of selected form and family, and runs them only if at least one
    /// pair exists.
    /// </summary>
    protected void btn_load_Click(object sender, EventArgs e)
    {
        // Only the students table name is looked up per year; the contact and reference tables are
        // used by fixed names.
        string strSqlCmdTableStudentsAll = SqlTableDefinitions.GetAYearTablename("Students");
        string strSqlCmdTableContacts = "Contacts";
        string strSqlCmdTableStudentContactRef = "StuContactRef";
        string strSqlCmdTableStuContactRefOther = "StuContactRefOther";

        #region Declarations
        string strSqlInsert = "";
        string strSqlInsertData = "";
        string strSqlDelete = "";
        string strSqlDeleteData = "";

        // k counts the value tuples added to the INSERT, which is selected forms times families
        // found.
        int k = 0;
        bool haveManyRecords = false;
        long FamRefNum = 0;
        int FormID = 0;
        int total = 0;
        // The school year comes from session state and is used only by the activity query.
        int CurYear = Convert.ToInt32(Context.Session["schoolSpecsYear"]);
        #endregion Declarations

        string recordSelection = rbl_select.SelectedValue;
        int numSelectedForms = lbox_forms.GetSelectedIndices().Length;
        // With no form selected, nothing is queried and the result label reports zeros.
        if (numSelectedForms > 0)
        {
            Int32 currentLicenseBuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            // Stays empty when the "R" option has no picked students, so total remains 0 and no
            // statements are built.
            DataTable dtFamRefNums = new DataTable();
            switch (recordSelection)
            {
                #region Random
                case "R":
                    {
                        string StudentID = "";
                        string strStudentIDs = "";
                        if (lbox_student_sub.Items.Count > 0)
                        {
                            for (int j = 0; j < (lbox_student_sub.Items.Count); j++)
                            {
                                // SqlNumber turns each value into an integer literal or NULL, so
                                // "00123" becomes 123 and "abc" becomes NULL before it is placed
                                // in the IN list.
                                StudentID = SqlNumber(lbox_student_sub.Items[j].Value);
                                strStudentIDs = strStudentIDs + StudentID + ",";
                            }
                            // Drops the trailing comma, so "5,7," becomes "5,7".
                            strStudentIDs = strStudentIDs.Remove((strStudentIDs.Length - 1), 1);
                            // DISTINCT keeps a family linked to two picked students from being
                            // listed twice.
                            strSqlInsertData = "SELECT DISTINCT c.FamRefNum FROM " +
                                                strSqlCmdTableStudentsAll + " s " +
                                                "JOIN " + strSqlCmdTableStudentContactRef + " scr " +
                                                    "ON s.StuRefNum = scr.StuRefNum " +
                                                "JOIN " + strSqlCmdTableContacts + " c " +
                                                    "ON scr.FamRefNum = c.FamRefNum AND scr.RecordType = 1 " +
                                                "WHERE s.StudentID IN (" + strStudentIDs + ");";
                            dtFamRefNums = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSqlInsertData);
                            total = dtFamRefNums.Rows.Count;
                        }
                        break;
                    }
                #endregion Random
                #region Grade
                case "G":
                    {
                        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
                        string grade = ddl_grade.SelectedValue;
                        string gender = ddl_gender.SelectedValue;
                        string sql = "";
                        // "A" adds no gender filter; any value other than "F" or "M" also leaves
                        // sql empty.
                        switch (gender)
                        {
                            case "A":
                                {
                                    sql = "";
                                    break;
                                }
                            case "F":
                                {
                                    // For a building in "IA" the filter uses BirthSex from
                                    // StuContactRefOther; elsewhere it uses the Gender column on
                                    // the students table.
                                    if (state == "IA")
                                    {
                                        sql = "AND scro.BirthSex = 'F' ";
                                    }
                                    else
                                    {
                                        sql = "AND s.Gender = 'F' ";
                                    }
                                    break;
                                }
                            case "M":
                                {
                                    if (state == "IA")
                                    {
                                        sql = "AND scro.BirthSex = 'M' ";
                                    }
                                    else
                                    {
                                        sql = "AND s.Gender = 'M' ";
                                    }
                                    break;
                                }
                        }
                        // The scro join is always part of this query, so a student with no
                        // StuContactRefOther row is left out even when gender is "A"; a grade that
                        // is not a number becomes "s.Grade = NULL", which matches no rows in SQL.
                        strSqlInsertData = "SELECT DISTINCT c.FamRefNum FROM " +
                                            strSqlCmdTableStudentsAll + " s " +
                                            "JOIN " + strSqlCmdTableStudentContactRef + " scr " +
                                                "ON s.StuRefNum = scr.StuRefNum " +
                                            "JOIN " + strSqlCmdTableStuContactRefOther + " scro " +
                                                "ON s.StuRefNum = scro.StuRefNum " +
                                            "JOIN " + strSqlCmdTableContacts + " c " +
                                                "ON scr.FamRefNum = c.FamRefNum AND scr.RecordType = 1 " +
                                            "WHERE s.IsMember = 1 AND s.Grade = " + SqlNumber(grade) + " ";
                        // A district login searches every building; a building login is limited to
                        // its own building number.
                        if (!Lic_Specs.LoggedIntoDistrict())
                        {
                            strSqlInsertData = strSqlInsertData + "AND s.DbBuildingNumber = " + currentLicenseBuildingNumber.ToString() + " ";
                        }
                        // The gender clause goes last, right before the statement terminator.
                        strSqlInsertData = strSqlInsertData + sql + ";";
                        dtFamRefNums = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSqlInsertData);
                        total = dtFamRefNums.Rows.Count;
                        break;
                    }
                #endregion Grade
                #region Advisor
                case "A":
                    {
                        string advisor = ddl_advisor.SelectedValue;
                        string teacherI4SCTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                        // Matches students whose Homeroom equals the chosen TeacherNumber, always
                        // within the current building; the LEFT JOIN to the teachers table does
                        // not remove any rows.
                        strSqlInsertData = "SELECT DISTINCT c.FamRefNum FROM " + strSqlCmdTableStudentsAll + " s " +
                                            "JOIN " + strSqlCmdTableStudentContactRef + " scr " +
                                                "ON s.StuRefNum = scr.StuRefNum " +
                                            "JOIN " + strSqlCmdTableContacts + " c " +
                                                "ON scr.FamRefNum = c.FamRefNum AND scr.RecordType = 1 " +
                                            "LEFT JOIN " + teacherI4SCTable + " t " +
                                                "ON s.Homeroom = t.TeacherNumber " +
                                            "WHERE s.IsMember = 1 AND s.DbBuildingNumber = " + currentLicenseBuildingNumber.ToString() + " AND s.Homeroom = " + SqlNumber(advisor) + ";";
                        dtFamRefNums = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSqlInsertData);
                        total = dtFamRefNums.Rows.Count;
                        break;
                    }
                #endregion Advisor
                #region Activity
                case "C":
                    {
                        string strSqlCmdTableStudentActivities = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
                        string activity = ddl_activities.SelectedValue;
                        // Only students with IncludeInAttendance = 1 and a grade other than 98, in
                        // the current building, whose activity row is for the session year and the
                        // chosen activity, are matched.
                        strSqlInsertData = "SELECT DISTINCT c.FamRefNum FROM " + strSqlCmdTableStudentsAll + " s " +
                                            "JOIN " + strSqlCmdTableStudentContactRef + " scr " +
                                                "ON s.StuRefNum = scr.StuRefNum " +
                                            "JOIN " + strSqlCmdTableContacts + " c " +
                                                "ON scr.FamRefNum = c.FamRefNum AND scr.RecordType = 1 " +
                                            "JOIN " + strSqlCmdTableStudentActivities + " act " +
                                                "ON s.StuRefNum = act.StuRefNum " +
                                            "WHERE s.IncludeInAttendance = 1 AND s.Grade <> 98 " +
                                                "AND s.DbBuildingNumber = " + currentLicenseBuildingNumber.ToString() + " " +
                                                "AND act.Year = " + CurYear.ToString() + " " +
                                                "AND act.ActivityCodeSequenceID = " + SqlNumber(activity) + ";";
                        dtFamRefNums = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSqlInsertData);
                        total = dtFamRefNums.Rows.Count;
                        break;
                    }
                    #endregion Activity
            }
            #region Create InsertAndDelete queries
            strSqlInsert = CreateStringToInsert_Begin();
            strSqlDelete = CreateStringToDelete_Begin();

            // Collects the selected FormIDs as quoted values for the DELETE's second filter.
            string strSqlWhere = " AND FormID IN (";
            int[] list;
            list = lbox_forms.GetSelectedIndices();
            // Outer loop over forms, inner loop over families: with 2 forms and 3 families this
            // builds 6 tuples, k ends at 6, and each FamRefNum appears twice in the DELETE list,
            // which an IN test accepts.
            for (int i = 0; i < numSelectedForms; i++)
            {
                FormID = Convert.ToInt32(lbox_forms.Items[list[i]].Value);
                for (int j = 0; j < total; j++)
                {
                    FamRefNum = Convert.ToInt64(dtFamRefNums.Rows[j]["FamRefNum"]);

                    strSqlInsertData = CreateStringToInsert_Data(haveManyRecords, FormID, FamRefNum);
                    strSqlDeleteData = CreateStringToDelete_Data(FamRefNum);

                    // The first tuple goes in without a leading comma; every later one is joined
                    // with ", ".
                    if (k == 0)
                    {
                        strSqlInsert = strSqlInsert + strSqlInsertData;
                        strSqlDelete = strSqlDelete + strSqlDeleteData;
                    }
                    else
                    {
                        strSqlInsert = strSqlInsert + ", " + strSqlInsertData;
                        strSqlDelete = strSqlDelete + ", " + strSqlDeleteData;
                    }
                    k = k + 1;
                    haveManyRecords = true;
                }

                // The first FormID is written without a comma and later ones with one, so forms 4
                // and 9 give " AND FormID IN ('4','9'".
                if (numSelectedForms == 1)
                {
                    strSqlWhere = strSqlWhere + "'" + FormID.ToString() + "'";
                }
                else if (numSelectedForms > 1 && i == 0)
                {
                    strSqlWhere = strSqlWhere + "'" + FormID.ToString() + "'";
                }
                else
                {
                    strSqlWhere = strSqlWhere + ",'" + FormID.ToString() + "'";
                }
            }
            strSqlInsert = strSqlInsert + CreateStringToInsert_End();
            // Closes the FamRefNum list and adds the form filter, for example "DELETE FROM  T
            // WHERE FamRefNum IN (11, 12) AND FormID IN ('4');".
            strSqlDelete = strSqlDelete + ")" + strSqlWhere + ");";
            #endregion Create InsertAndDelete queries

            #region Execute InsertAndDelete queries
            // With k at 0 the FamRefNum list is empty, so neither statement runs; deleting before
            // inserting leaves one row per pair instead of adding a second copy of pairs that
            // already exist, and the two statements are sent as separate calls.
            if (k > 0)
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(strSqlDelete);
                TelmeLio.DataAccess.RunNonQueryTransaction(strSqlInsert);
            }
            #endregion Execute InsertAndDelete queries
        }

        // total here is the number of FamRefNum rows the selection query returned.
        lbl_results.Text = k.ToString() + " new records for " + total.ToString() + " student(s) and " + numSelectedForms.ToString() + " form(s).";
        update_panel_main.Update();
    }

    /// <summary>
    /// Runs when the form selection changes; false keeps the ID prefix from being added a second
    /// time.
    /// </summary>
    protected void lbox_form_list_clicked(object sender, EventArgs e)
    {
        RefreshSelectedFormList(false);
        update_panel_main.Update();
    }

    /// <summary>
    /// Rebuilds lbox_selected_forms from the current selection in lbox_forms, and enables both
    /// buttons only when at least one form is selected.
    /// </summary>
    protected void RefreshSelectedFormList(bool numberTheForms)
    {
        int numberSelectedRows = 0;
        lbox_selected_forms.Items.Clear();
        int numberItems = lbox_forms.Items.Count;
        for (int Index = 0; Index < numberItems; Index++)
        {
            if (numberTheForms)
            {
                // Only on the first request, when numberTheForms is true, is the ID prefixed to
                // the text.
                lbox_forms.Items[Index].Text = lbox_forms.Items[Index].Value + " - " + lbox_forms.Items[Index].Text;
            }
            if (lbox_forms.Items[Index].Selected)
            {
                // The mirrored entry copies the text with its ID prefix and carries no separate
                // value.
                lbox_selected_forms.Items.Add(lbox_forms.Items[Index].Text);
                numberSelectedRows++;
            }
        }
        if (lbox_selected_forms.Items.Count > 0)
        {
            btn_load.Enabled = true;
            btn_unload.Enabled = true;
        }
        else
        {
            btn_load.Enabled = false;
            btn_unload.Enabled = false;
        }
        lbox_forms.Focus();
    }

    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
        update_panel_main.Update();
    }

    /// <summary>
    /// Shows exactly one panel for the chosen option and reloads that panel's list; an unknown
    /// value leaves every panel as it was.
    /// </summary>
    protected void LoadSelect()
    {
        switch (rbl_select.SelectedValue)
        {
            case "R":
                {
                    ph_random.Visible = true;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    ph_activity.Visible = false;
                    // Switching to "R" empties the picked-student list, so earlier picks never
                    // carry over into a new selection.
                    lbox_student_sub.Items.Clear();

                    LoadStudents();
                    break;
                }
            case "G":
                {
                    ph_grade.Visible = true;
                    ph_advisor.Visible = false;
                    ph_random.Visible = false;
                    ph_activity.Visible = false;

                    LoadGrades();
                    // Resets the gender filter to "A", which adds no gender clause to the grade
                    // queries.
                    ddl_gender.SelectedValue = "A";
                    break;
                }
            case "A":
                {
                    ph_advisor.Visible = true;
                    ph_grade.Visible = false;
                    ph_random.Visible = false;
                    ph_activity.Visible = false;
                    LoadAdvisors();
                    break;
                }
            case "C":
                {
                    ph_activity.Visible = true;
                    ph_advisor.Visible = false;
                    ph_grade.Visible = false;
                    ph_random.Visible = false;
                    LoadActivities();
                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// A district login gets the district's grades and a building login the building's; each item's
    /// text and value are both the grade, and the first grade is selected.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt = new DataTable();
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = NorleTro.Student.LoadGradesDistrict();
        }
        else
        {
            dt = NorleTro.Student.LoadGradesBuilding();
        }
        ddl_grade.DataTextField = "Grade";
        ddl_grade.DataValueField = "Grade";
        ddl_grade.DataSource = dt;
        ddl_grade.DataBind();
        ddl_grade.SelectedIndex = 0;
    }
    protected void LoadStudents()
    {
        // Only active students are listed; the other two arguments are passed as true in both
        // branches.
        bool onlyActiveStudents = true;
        DataTable dt = new DataTable();
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = NorleTro.Student.LoadStudentNamesDistrict(onlyActiveStudents, true, true);
        }
        else
        {
            dt = NorleTro.Student.LoadStudentNamesBuilding(onlyActiveStudents, true, true);
        }
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";
        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();
    }

    /// <summary>
    /// Copies the clicked student into the picked list; picking the same student twice adds a
    /// second entry, which the IN list and DISTINCT make harmless in the query.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem item = new ListItem();
        item.Value = lbox_student_names.SelectedItem.Value;
        item.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(item);
        lbox_student_sub.DataBind();
    }
    /// <summary>
    /// ListItem equality compares Value and Text, so Remove drops the first picked entry that
    /// matches the clicked item.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem item = new ListItem();
        item.Value = lbox_student_sub.SelectedItem.Value;
        item.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(item);
    }

    #endregion Clicks

    #region CreateStrings
    /// <summary>
    /// Starts the multi-row INSERT into the year-specific ContactFormsContacts table; the tuples
    /// and CreateStringToInsert_End complete it.
    /// </summary>
    protected string CreateStringToInsert_Begin()
    {
        string contactsFormsContactsTable = SqlTableDefinitions.GetAYearTablename("ContactFormsContacts");
        return "INSERT INTO " + contactsFormsContactsTable + " (FormID, FamRefNum) VALUES ";
    }
    /// <summary>
    /// Opens the FamRefNum IN list, which btn_load_Click closes and then follows with the FormID
    /// filter.
    /// </summary>
    protected string CreateStringToDelete_Begin()
    {
        string contactsFormsContactsTable = SqlTableDefinitions.GetAYearTablename("ContactFormsContacts");
        return "DELETE FROM  " + contactsFormsContactsTable + " WHERE FamRefNum IN (";
    }
    /// <summary>
    /// Builds one value tuple, for example formID 4 and FamRefNum 1001 give "(4, 1001)".
    /// </summary>
    protected string CreateStringToInsert_Data(bool haveManyRecords, int formID, long FamRefNum)
    {
        return "(" + formID.ToString() + ", " + FamRefNum.ToString() + ")";
    }
    protected string CreateStringToDelete_Data(long FamRefNum)
    {
        return FamRefNum.ToString();
    }
    protected string CreateStringToInsert_End()
    {
        return ";";
    }
    /// <summary>
    /// Accepts only an optional sign and digits in invariant culture: "-5" gives "-5", while " 12"
    /// and "1,000" give "NULL" because no whitespace or thousands separators are allowed, and a
    /// null value also gives "NULL".
    /// </summary>
    protected static string SqlNumber(string value)
    {
        long number;
        if (long.TryParse(value, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        return "NULL";
    }
    #endregion CreateStrings

    /// <summary>
    /// Uses the same selection queries as btn_load_Click, then deletes the pairings of the selected
    /// forms with the families found in one statement; k takes the value that call returns.
    /// </summary>
    protected void btn_unload_Click(object sender, EventArgs e)
    {
        #region Declarations
        int k = 0;
        int FormID;
        int total = 0;
        #endregion Declarations

        string recordSelection = rbl_select.SelectedValue;
        int numSelectedForms = lbox_forms.GetSelectedIndices().Length;
        if (numSelectedForms > 0)
        {
            string strSqlCmdTableStudentsAll = SqlTableDefinitions.GetAYearTablename("Students");
            string strSqlCmdTableStudentContactRef = "StuContactRef";
            string strSqlCmdTableContacts = "Contacts";
            string contactFormsContactsTable = SqlTableDefinitions.GetAYearTablename("ContactFormsContacts");
            string strSqlCmdTableStuContactRefOther = "StuContactRefOther";
            Int32 currentLicenseBuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            #region Create FamRefNumAndForms

            DataTable dtFamRefNums = new DataTable();
            // Stays empty when the "R" option has no picked students.
            string strSqlQuery = "";
            switch (recordSelection)
            {
                #region Random
                case "R":
                    {
                        string StudentID = "";
                        string strStudentIDs = "";
                        if (lbox_student_sub.Items.Count > 0)
                        {
                            for (int j = 0; j < (lbox_student_sub.Items.Count); j++)
                            {
                                StudentID = SqlNumber(lbox_student_sub.Items[j].Value);
                                strStudentIDs = strStudentIDs + StudentID + ",";
                            }
                            strStudentIDs = strStudentIDs.Remove((strStudentIDs.Length - 1), 1);
                            strSqlQuery = "SELECT DISTINCT c.FamRefNum FROM " + strSqlCmdTableStudentsAll + " s JOIN " + strSqlCmdTableStudentContactRef + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strSqlCmdTableContacts + " c ON scr.FamRefNum = c.FamRefNum AND scr.RecordType = 1 WHERE s.StudentID IN (" + strStudentIDs + ");";
                        }
                        break;
                    }
                #endregion Random
                #region Grade
                case "G":
                    {
                        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
                        string grade = ddl_grade.SelectedValue;
                        string gender = ddl_gender.SelectedValue;
                        string sql = "";
                        switch (gender)
                        {
                            case "A":
                                {
                                    sql = "";
                                    break;
                                }
                            case "F":
                                {
                                    if (state == "IA")
                                    {
                                        sql = "AND scro.BirthSex = 'F' ";
                                    }
                                    else
                                    {
                                        sql = "AND s.Gender = 'F' ";
                                    }
                                    break;
                                }
                            case "M":
                                {
                                    if (state == "IA")
                                    {
                                        sql = "AND scro.BirthSex = 'M' ";
                                    }
                                    else
                                    {
                                        sql = "AND s.Gender = 'M' ";
                                    }
                                    break;
                                }
                        }
                        // Same grade query as in btn_load_Click, including the always-present scro
                        // join and the building filter that applies only outside a district login.
                        strSqlQuery = "SELECT DISTINCT c.FamRefNum FROM " + strSqlCmdTableStudentsAll + " s JOIN " + strSqlCmdTableStudentContactRef + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strSqlCmdTableStuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum JOIN " + strSqlCmdTableContacts + " c ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 1 WHERE s.IsMember = 1 AND s.Grade = " + SqlNumber(grade) + " ";
                        if (!Lic_Specs.LoggedIntoDistrict())
                        {
                            strSqlQuery = strSqlQuery + "AND s.DbBuildingNumber = " + currentLicenseBuildingNumber.ToString() + " ";
                        }
                        strSqlQuery = strSqlQuery + sql + ";";
                        break;
                    }
                #endregion Grade
                #region Advisor
                case "A":
                    {
                        string advisor = ddl_advisor.SelectedValue;
                        string strSqlCmdTable_I4SC_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                        // Same homeroom query as in btn_load_Click, always limited to the current
                        // building.
                        strSqlQuery = "SELECT DISTINCT c.FamRefNum FROM " + strSqlCmdTableStudentsAll + " s JOIN " + strSqlCmdTableStudentContactRef + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strSqlCmdTableContacts + " c ON scr.FamRefNum = c.FamRefNum AND scr.RecordType = 1 LEFT JOIN " + strSqlCmdTable_I4SC_Teachers + " t ON s.Homeroom = t.TeacherNumber WHERE s.IsMember = 1 AND s.Homeroom = " + SqlNumber(advisor) + " AND s.DbBuildingNumber = " + currentLicenseBuildingNumber.ToString() + ";";
                        break;
                    }
                #endregion Advisor
                #region Activity
                case "C":
                    {
                        string strSqlCmdTableStudentActivities = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
                        // The session year is read here because only the activity query needs it.
                        int CurYear = Convert.ToInt32(Context.Session["schoolSpecsYear"]);
                        string activity = ddl_activities.SelectedValue;
                        strSqlQuery = "SELECT DISTINCT c.FamRefNum FROM " + strSqlCmdTableStudentsAll + " s JOIN " + strSqlCmdTableStudentContactRef + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strSqlCmdTableContacts + " c ON scr.FamRefNum = c.FamRefNum AND scr.RecordType = 1 JOIN " + strSqlCmdTableStudentActivities + " act ON s.StuRefNum = act.StuRefNum WHERE s.IncludeInAttendance = 1 AND s.Grade <> 98 AND s.DbBuildingNumber = " + currentLicenseBuildingNumber.ToString() + " AND act.Year = " + CurYear.ToString() + " AND act.ActivityCodeSequenceID = " + SqlNumber(activity) + ";";
                        break;
                    }
                    #endregion Activity
            }
            dtFamRefNums = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSqlQuery);
            total = dtFamRefNums.Rows.Count;

            int[] list;
            list = lbox_forms.GetSelectedIndices();
            // Builds an unquoted comma list of FormIDs, for example "4,9" after the trailing comma
            // is removed below.
            string strIDs = "";
            for (int j = 0; j < numSelectedForms; j++)
            {
                FormID = Convert.ToInt32(lbox_forms.Items[list[j]].Value);
                strIDs = strIDs + FormID.ToString() + ",";
            }
            strIDs = strIDs.Remove((strIDs.Length - 1), 1);
            string FamRefNumAndForms = "";

            // When no family is found, no DELETE runs and k stays 0.
            if (total > 0)
            {
                for (int j = 0; j < total; j++)
                {
                    string FamRefNum = dtFamRefNums.Rows[j]["FamRefNum"].ToString();
                    FamRefNumAndForms = FamRefNumAndForms + FamRefNum + ",";
                }
                // Drops the trailing comma from the FamRefNum list, so "11,12," becomes "11,12".
                FamRefNumAndForms = FamRefNumAndForms.Remove((FamRefNumAndForms.Length - 1), 1);

                // A single statement removes every pairing of the families found with the selected
                // forms, and leaves other forms for those families untouched.
                k = TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM  " + contactFormsContactsTable + " WHERE FamRefNum IN (" + FamRefNumAndForms + ") AND FormID IN (" + strIDs + ");");
            }
            #endregion Create FamRefNumAndForms
        }

        // Reports the count from the DELETE together with the number of selected forms.
        lbl_results.Text = k.ToString() + " records removed for " + numSelectedForms.ToString() + " form(s).";
        update_panel_main.Update();
    }

}
