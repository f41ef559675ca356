/*
 * Lets staff upload documents into the year's Forms table for the current building, download them,
 * and delete them together with their signature rows. It also sets each form's signature rules and
 * the group of students it targets. lbox_forms lists the building's forms and decides which record
 * fv_main shows. LoadFormData binds that record and, outside ReadOnly mode, rebuilds the target
 * controls by parsing the stored filter and display strings. UpdateFormData does the reverse: it
 * turns the chosen grades, students, advisors, activities or courses into a SQL condition kept in
 * at most one filter column, plus a display text that LoadFormData later parses. The Telerik combo
 * boxes fill on demand, and picking an item copies it into a list box, where a click removes it
 * again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Globalization;
using MySql.Data.MySqlClient;
using GalmeNia;
using TelmeLio;
using NorleTro;
using Telerik.Web.UI;

/// <summary>
/// Code-behind for the forms page. Each handler reloads what it changes and refreshes the update
/// panels itself.
/// </summary>
public class forms : System.Web.UI.Page
{
    //User control.
    protected progress ucProgress;

    /// <summary>
    /// Outer container for the page content, declared in the markup.
    /// </summary>
    protected Panel pnl_main;
    protected Panel pnl_forms_list;
    protected UpdatePanel update_panel_forms_list;
    /// <summary>
    /// Holds one entry per form of the current building, with FormID as the value and FormName as
    /// the text. Most handlers read the current form from its SelectedValue.
    /// </summary>
    protected ListBox lbox_forms;
    protected Panel pnl_form;
    /// <summary>
    /// Wraps the FormView. LoadFormData and several handlers call Update on it so that async
    /// postbacks redraw the form area.
    /// </summary>
    protected UpdatePanel update_panel_form;
    /// <summary>
    /// Shown only while fv_main is in ReadOnly mode. btn_insert_OnClick and fv_main_ModeChanged
    /// hide it in the other modes.
    /// </summary>
    protected Button btn_insert;
    /// <summary>
    /// Shown only in Insert mode, where it leaves insert without saving. btn_insert_OnClick shows
    /// it and LoadFormData hides it.
    /// </summary>
    protected Button btn_cancel;
    /// <summary>
    /// Shows the selected form. Its DataSource is set by hand in LoadFormData, so every mode change
    /// is followed by a new LoadFormData call.
    /// </summary>
    protected FormView fv_main;

    //Initialize some FormView global variables for viewstate.
    public bool pHasContactSignature
    {
        // ViewState holds nothing for this key until the setter runs, so the getter treats a
        // missing entry as false.
        get { object o = this.ViewState["pHasContactSignature"]; return (o == null) ? false : (bool)o; }
        set { this.ViewState["pHasContactSignature"] = value; }
    }


    /// <summary>
    /// Handles only the first request. Later postbacks rely on ViewState and on the event handlers
    /// below.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Every step in this block runs on the first GET only, including the privilege check.
        if (!Page.IsPostBack == true)
        {
            //First check to see if this is a Teacher login, if so redirect to NotAuth.aspx.
            CurrentUserSettings currUserObject = CurrentUserSettings.GetCurrentUserSettings();
            if (currUserObject.AttendancePriv == 3)
            {
                // Response.Redirect with one argument ends the response, so the code after it does
                // not run for these users.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // The whole page must post as multipart, so that FileUpload1 inside the FormView
            // template delivers file bytes to btn_upload_Click.
            Page.Form.Attributes.Add("enctype", "multipart/form-data");

            // The list must be bound before anything is selected. When the building has forms, the
            // first one (alphabetical by name) is shown.
            LoadFormsList();
            if (lbox_forms.Items.Count > 0)
            {
                lbox_forms.SelectedIndex = 0;
                int intFormID = Convert.ToInt32(lbox_forms.SelectedValue);
                LoadFormData(intFormID);
            }
            else 
            {
                // With no forms, 0 matches no FormID, so fv_main binds an empty table and shows
                // its empty-data row.
                LoadFormData(0);
            }
        }
    }

    //--------------------------------------------------------------------------------------------
    protected void LoadFormsList()
    {
        string strYearTablename = SqlTableDefinitions.GetAYearTablename("Forms");
        // Building numbers are stored as three characters, so "7" becomes "007" before the
        // comparison.
        string strBuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        DataTable datatable = DataAccess.RunSqlQuerywithDataTable("SELECT FormID , FormName FROM " + strYearTablename + " WHERE BuildingNumber = '" + strBuildingNumber + "' ORDER BY FormName;");
        lbox_forms.DataValueField = "FormID";
        lbox_forms.DataTextField = "FormName";
        lbox_forms.DataSource = datatable;
        lbox_forms.DataBind();
        // The list sits in its own update panel, which has to be refreshed explicitly after a
        // rebind during an async postback.
        update_panel_forms_list.Update();
    }

    /// <summary>
    /// Binds one form to fv_main and resets the insert and cancel buttons. In Edit or Insert mode
    /// with a real row, it also rebuilds the target controls from the stored filters, and it
    /// enables or disables delete depending on existing signatures. Passing 0 binds an empty
    /// result.
    /// </summary>
    protected void LoadFormData(int formID)
    {
        string strYearTablename = SqlTableDefinitions.GetAYearTablename("Forms");
        // Dates come back as text already formatted for display. A null FormInstructions becomes
        // the placeholder "No Data.", which UpdateFormData turns back into NULL.
        DataTable datatable = DataAccess.RunSqlQuerywithDataTable("SELECT FormID , FormName , ContentType , FormData , IsContactSignatureRequired , IsContactSingleSignature , IsStudentSignatureRequired , DATE_FORMAT(SignatureDeadlineDate, '%m/%d/%Y') AS SignatureDeadlineDate , FormFilterDisplay , GradeFilter , StudentFilter , CourseFilter , AdvisorFilter , ActivityFilter , IFNULL(FormInstructions, 'No Data.') AS FormInstructions , UpdateUserName , DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + strYearTablename + " WHERE FormID = " + formID + ";");
        fv_main.DataSource = datatable;
        fv_main.DataBind();
        btn_insert.Visible = true;
        btn_cancel.Visible = false;

        FormViewRow row = fv_main.Row;
        // The target controls exist only in the edit or insert template, and only when the query
        // returned a row. In ReadOnly mode, or for an empty row, this whole block is skipped.
        if ((fv_main.CurrentMode != FormViewMode.ReadOnly) && (row.RowType != DataControlRowType.EmptyDataRow))
        {
            CheckBox cb_contact_signature_required = (CheckBox)fv_main.FindControl("cb_contact_signature_required");
            // The checkbox runs a client script on click. Returning its result lets the script
            // cancel the click.
            cb_contact_signature_required.Attributes.Add("onClick", "return ManageContactSignatureCheckBoxes();");

            string strGradeFilter = datatable.Rows[0]["GradeFilter"].ToString();
            string strStudentFilter = datatable.Rows[0]["StudentFilter"].ToString();
            string strCourseFilter = datatable.Rows[0]["CourseFilter"].ToString();
            string strAdvisorFilter = datatable.Rows[0]["AdvisorFilter"].ToString();
            string strActivityFilter = datatable.Rows[0]["ActivityFilter"].ToString();
            string strFormFilterDisplay = datatable.Rows[0]["FormFilterDisplay"].ToString();
            // Picks which target mode to show. Each later non-empty filter overrides the earlier
            // ones, so the order of precedence is Activity, Advisor, Course, Student, then Grade.
            // With every filter empty the mode stays "G".
            string strRadioButtonSelect = "G";
            if (strGradeFilter != "") { strRadioButtonSelect = "G"; }
            if (strStudentFilter != "") { strRadioButtonSelect = "R"; }
            if (strCourseFilter != "") { strRadioButtonSelect = "C"; }
            if (strAdvisorFilter != "") { strRadioButtonSelect = "A"; }
            if (strActivityFilter != "") { strRadioButtonSelect = "V"; }

            RadioButtonList rbl_select = (RadioButtonList)row.FindControl("rbl_select");
            rbl_select.SelectedValue = strRadioButtonSelect;

            // For a district login the course, activity and advisor choices are removed. ListItem
            // equality compares both text and value, so each new ListItem here matches the
            // existing entry.
            if (Lic_Specs.LoggedIntoDistrict() == true)
            {
                rbl_select.Items.Remove(new ListItem("By Course", "C"));
                rbl_select.Items.Remove(new ListItem("By Activity", "V"));
                rbl_select.Items.Remove(new ListItem("By Advisor", "A"));
            }


            // Each case restores the controls of the chosen mode from the stored SQL condition.
            // The ListBoxes are filled row by row, not by data binding to a source.
            switch (strRadioButtonSelect)
            {
                case "R":
                    RadComboBox rcb_students = (RadComboBox)row.FindControl("rcb_students");
                    ListBox lbox_selected_students = (ListBox)row.FindControl("lbox_selected_students");
                    // Student searches are capped at 150 rows, the same cap
                    // rcb_student_ItemsRequested uses.
                    short sIntLimit = 150;
                    string strLimit = "LIMIT " + sIntLimit.ToString();
                    DataTable dtStuNames = LoadStudents(strLimit, "");
                    if (strStudentFilter != "")
                    {
                        string strStudentYearTableName = SqlTableDefinitions.GetAYearTablename("Students");
                        // The stored StudentFilter, such as "s.StuRefNum IN (12,40)", is used as
                        // the WHERE clause as it stands to get back the selected students. Names
                        // of students whose IsMember is not 1 get a trailing "*".
                        DataTable reader = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName FROM " + strStudentYearTableName + " s WHERE " + strStudentFilter + ";");
                        for (int i = 0; i < reader.Rows.Count; i++)
                        {
                            ListItem lbox_item = new ListItem();
                            lbox_item.Value = reader.Rows[i]["StuRefNum"].ToString();
                            lbox_item.Text = reader.Rows[i]["FullName"].ToString();
                            lbox_selected_students.Items.Add(lbox_item);
                        }
                        lbox_selected_students.DataBind();
                    }
                    else
                    {
                        // With no stored students, the selected list starts empty.
                        lbox_selected_students.Items.Clear();
                    }
                    break;

                case "G":
                    // The label text depends on the state of the first building. For "IA" the
                    // label reads "Sex:", matching the BirthSex column that UpdateFormData filters
                    // on for that state.
                    string strState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
                    Label lbl_gender = (Label)row.FindControl("lbl_gender");
                    if (strState == "IA")
                    {
                        lbl_gender.Text = "Sex:";
                    }
                    else
                    {
                        lbl_gender.Text = "Gender:";
                    }
                    DropDownList ddl_grade_from = (DropDownList)row.FindControl("ddl_grade_from");
                    // Both grade lists and the gender list are bound before any selection is
                    // restored, because the restore below searches their data.
                    LoadGradesDropDownList(ddl_grade_from);
                    DropDownList ddl_grade_to = (DropDownList)row.FindControl("ddl_grade_to");
                    LoadGradesDropDownList(ddl_grade_to);
                    DropDownList ddl_gender = (DropDownList)row.FindControl("ddl_gender");
                    LoadGendersDropDownList(ddl_gender);

                    string strSelectedGradeFrom = "";
                    string strSelectedGradeTo = "";
                    string strSelectedGender = "";

                    // The grade range is recovered from FormFilterDisplay, not from the SQL. For
                    // example, "By Grade - From: 3 To: 8;Gender = Male" gives From "3" (start 17,
                    // the prefix length) and To "8" (after " To: ", up to ";").
                    if (strGradeFilter != "")
                    {
                        int intFormDisplayStrLength = strFormFilterDisplay.Length;
                        // 17 is the length of "By Grade - From: ", so the start position lands on
                        // the first character of the From grade text.
                        int intGradeFromStartPosition = strFormFilterDisplay.IndexOf("By Grade - From: ") + 17;
                        int intTo = strFormFilterDisplay.IndexOf(" To: ");
                        // 5 is the length of " To: ", so the start position lands on the To grade
                        // text.
                        int intGradeToStartPosition = intTo + 5;
                        strSelectedGradeFrom = strFormFilterDisplay.Substring(intGradeFromStartPosition, intTo - intGradeFromStartPosition);

                        int intGenderIndex = 0;
                        // The state decides which gender clause UpdateFormData appended, so the
                        // same state test picks the text to search for here.
                        if (strState == "IA")
                        {
                            intGenderIndex = strGradeFilter.IndexOf(" AND scro.BirthSex = ");
                        }
                        else
                        {
                            intGenderIndex = strGradeFilter.IndexOf(" AND s.Gender = ");
                        }

                        int intScoreCRBirthSexLength = 0;
                        // A gender clause was found, which means the display text has ";" plus a
                        // gender part after the To grade, so the To grade ends at the ";".
                        if (intGenderIndex > 0)
                        {
                            intScoreCRBirthSexLength = strFormFilterDisplay.IndexOf(";");
                            strSelectedGradeTo = strFormFilterDisplay.Substring(intGradeToStartPosition, intScoreCRBirthSexLength - intGradeToStartPosition);

                            int intStrInputtedBirthSex = strGradeFilter.Length;
                            // The stored filter ends with a quoted letter and a space, for example
                            // "... AND s.Gender = 'M' ". Its last three characters "M' " become
                            // "M'" after Trim and "M" after the quote is removed.
                            strSelectedGender = strGradeFilter.Substring(intStrInputtedBirthSex - 3, 3).Trim();
                            strSelectedGender = strSelectedGender.Replace("'", "");
                        }
                        else
                        {
                            // Without a gender clause, the To grade runs to the end of the display
                            // text, and gender falls back to "A" (All).
                            strSelectedGradeTo = strFormFilterDisplay.Substring(intGradeToStartPosition, intFormDisplayStrLength - intGradeToStartPosition);
                            strSelectedGender = "A";
                        }

                        // Both grade lists were bound by LoadGradesDropDownList from the same
                        // source, so the From list's table serves both lookups.
                        DataTable dt = (DataTable)ddl_grade_from.DataSource;
                        if (ddl_grade_from != null)
                        {
                            // The display text holds the grade's visible Grade text. The list
                            // value is GradeNumber, so the row with that Grade text supplies the
                            // value to select. The lookup expects a matching row to exist.
                            DataRow[] dr = dt.Select("Grade = '" + strSelectedGradeFrom + "'");
                            ddl_grade_from.SelectedValue = dr[0]["GradeNumber"].ToString();
                        }

                        if (ddl_grade_to != null)
                        {
                            DataRow[] dr = dt.Select("Grade = '" + strSelectedGradeTo + "'");
                            ddl_grade_to.SelectedValue = dr[0]["GradeNumber"].ToString();
                        }

                        if (ddl_gender != null)
                        {
                            ddl_gender.SelectedValue = strSelectedGender;
                        }
                    }
                    else
                    {
                        if (ddl_grade_from != null)
                        {
                            // With no stored grade filter, the full range is the default: the
                            // first grade as From, the last as To, and gender All.
                            ddl_grade_from.SelectedIndex = 0;
                        }
                        if (ddl_grade_to != null)
                        {
                            ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
                        }
                        if (ddl_gender != null)
                        {
                            ddl_gender.SelectedValue = "A";
                        }
                    }
                    break;

                case "A":
                    RadComboBox rcb_advisors = (RadComboBox)row.FindControl("rcb_advisors");
                    ListBox lbox_selected_advisors = (ListBox)row.FindControl("lbox_selected_advisors");
                    // The advisors' DataTable is not used here. The combo box fills itself through
                    // rcb_advisors_ItemsRequested.
                    LoadAdvisors("", "");

                    if (strAdvisorFilter != "")
                    {
                        string strTeacherYearTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                        // The stored filter looks like "(s.HomeRoom IN (12,15) OR s.HomeRoom2 IN
                        // (12,15))". IndexOf("IN (") + 3 points at the first "(" and the length
                        // runs up to " OR ", which gives "(12,15)" for the IN below.
                        int intFormDisplayStrLength = strAdvisorFilter.IndexOf("IN (") + 3;
                        int intAdvisorIndex = strAdvisorFilter.IndexOf(" OR ") - intFormDisplayStrLength;
                        string strAdvisorIDs = strAdvisorFilter.Substring(intFormDisplayStrLength, intAdvisorIndex);

                        // Teacher numbers are read back from the first IN list only. The HomeRoom2
                        // list always holds the same IDs, because UpdateFormData builds both lists
                        // in the same loop.
                        DataTable reader = DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber , t.Teacher FROM " + strTeacherYearTablename + " t WHERE t.TeacherNumber IN " + strAdvisorIDs + ";");
                        for (int i = 0; i < reader.Rows.Count; i++)
                        {
                            ListItem lbox_item = new ListItem();
                            lbox_item.Value = reader.Rows[i]["TeacherNumber"].ToString();
                            lbox_item.Text = reader.Rows[i]["Teacher"].ToString();
                            lbox_selected_advisors.Items.Add(lbox_item);
                        }
                        lbox_selected_advisors.DataBind();
                    }
                    else
                    {
                        lbox_selected_advisors.Items.Clear();
                    }
                    break;

                case "C":
                    RadComboBox rcb_courses = (RadComboBox)row.FindControl("rcb_courses");
                    ListBox lbox_selected_courses = (ListBox)row.FindControl("lbox_selected_courses");
                    LoadCourses("", "");

                    if (strCourseFilter != "")
                    {
                        // The course and section tables are per year and per building, while the
                        // teacher table is per year only and Static_Terms has no prefix. The same
                        // joins are used in LoadCourses.
                        string strCourseYearTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
                        string strCourseSectionsYearTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
                        string strSysTeachersYearTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                        string strTermCodeYearTablename = "Static_Terms";
                        // The stored CourseFilter uses the alias cs, so it can serve as the WHERE
                        // clause here. Each result's value is rebuilt as CourseNum, "X",
                        // SectionID, the format UpdateFormData parses.
                        DataTable reader = DataAccess.RunSqlQuerywithDataTable("SELECT CAST(CONCAT(c.CourseNum, 'X', cs.SectionID) AS CHAR) AS CourseNumberSection , CAST(CONCAT(c.CourseNum, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName FROM " + strCourseYearTablename + " c JOIN " + strCourseSectionsYearTablename + " cs ON c.CourseNum = cs.CourseNum LEFT JOIN " + strTermCodeYearTablename + " tc ON tc.TermCode = cs.TermCode LEFT JOIN " + strSysTeachersYearTablename + " t ON cs.Teacher = t.TeacherNumber WHERE " + strCourseFilter + ";");
                        for (int i = 0; i < reader.Rows.Count; i++)
                        {
                            ListItem lbox_item = new ListItem();
                            lbox_item.Value = reader.Rows[i]["CourseNumberSection"].ToString();
                            lbox_item.Text = reader.Rows[i]["CourseName"].ToString();
                            lbox_selected_courses.Items.Add(lbox_item);
                        }
                        lbox_selected_courses.DataBind();
                    }
                    else
                    {
                        lbox_selected_courses.Items.Clear();
                    }
                    break;

                case "V":
                    RadComboBox rcb_activities = (RadComboBox)row.FindControl("rcb_activities");
                    ListBox lbox_selected_activities = (ListBox)row.FindControl("lbox_selected_activities");
                    LoadActivities("", "");

                    if (strActivityFilter != "")
                    {
                        // Selected activities are looked up in the building's activity table by
                        // AutoSequenceID, using the stored "ad.AutoSequenceID IN (...)" condition.
                        string strActivitiesDefsMainYearTablename = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
                        string strActivitiesDefsMainDistrictTablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", 0);
                        DataTable reader = DataAccess.RunSqlQuerywithDataTable("SELECT ad.AutoSequenceID , ad.ActivityCode , ad.ActivityName FROM " + strActivitiesDefsMainYearTablename + " ad WHERE " + strActivityFilter + ";");
                        for (int i = 0; i < reader.Rows.Count; i++)
                        {
                            ListItem lbox_item = new ListItem();
                            lbox_item.Value = reader.Rows[i]["AutoSequenceID"].ToString();
                            lbox_item.Text = reader.Rows[i]["ActivityName"].ToString();
                            lbox_selected_activities.Items.Add(lbox_item);
                        }
                        lbox_selected_activities.DataBind();
                    }
                    else
                    {
                        lbox_selected_activities.Items.Clear();
                    }
                    break;
            }
        }

        // A real form is shown, so it is selected in the list and checked for contact signatures.
        if (formID > 0)
        {
            lbox_forms.SelectedValue = formID.ToString();

            //Check to see if there are any contact signatures, if so prevent from deleting.
            string strContactSignaturesYearTablename = SqlTableDefinitions.GetAYearTablename("FormSignatures");
            // A FormSignatures row with a non-null ContactSignature counts as a signature. One
            // such row is enough to block deletion.
            DataTable dtContactSignatures = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + strContactSignaturesYearTablename + " WHERE FormID = " + formID + " AND ContactSignature IS NOT NULL;");
            Button btn_delete = (Button)row.FindControl("btn_delete");
            PlaceHolder ph_no_delete = (PlaceHolder)row.FindControl("ph_no_delete");

            // The delete button exists only in templates that define it, so the check skips
            // templates without one.
            if (btn_delete != null)
            {
                // With no signatures, delete is allowed and the notice is hidden. Otherwise the
                // button is disabled and ph_no_delete is shown.
                if (dtContactSignatures.Rows.Count == 0)
                {
                    btn_delete.Enabled = true;
                    ph_no_delete.Visible = false;
                }
                else
                {
                    btn_delete.Enabled = false;
                    ph_no_delete.Visible = true;
                }
            }
        }

        // Redraws the form area, because the rebinding above happens during an async postback.
        update_panel_form.Update();
    }

    //--------------------------------------------------------------------------------------------
    protected void btn_upload_Click(object sender, EventArgs e)
    {
        // FileUpload1 lives in the FormView's current template, so it is found through fv_main and
        // not as a page field.
        FileUpload FileUpload1 = (FileUpload)fv_main.FindControl("FileUpload1");

        if (FileUpload1.HasFile)
        {
            string strFormTableName = SqlTableDefinitions.GetAYearTablename("Forms");
            string strUsername = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
            string strBuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
            // New forms start with all three signature options on. They can be changed later
            // through UpdateFormData.
            bool bIsContactSignatureRequired = true;
            bool bIsContactSingleSignature = true;
            bool bIsStudentSignatureRequired = true;

            // Path.GetFileName strips any client path, so only the file name is stored as
            // FormName.
            string strFileName = Path.GetFileName(FileUpload1.PostedFile.FileName);
            // Names longer than 45 characters are rejected with a browser alert, and nothing is
            // saved.
            if (strFileName.Length > 45)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "FileNameTooLong", "<script language='javascript'>alert('File name must be 45 characters or less.');</script>", false);
                return;
            }

            string strContentType = FileUpload1.PostedFile.ContentType;
            Stream stream = FileUpload1.PostedFile.InputStream;
            BinaryReader br = new BinaryReader(stream);
            // Reads the whole upload into memory, then closes the reader and stream before the
            // database work starts.
            byte[] bytedoc = br.ReadBytes((int)stream.Length);
            br.Close();
            stream.Close();

            MySqlConnection cnxn = new MySqlConnection(DataAccess.ConnectionString());

            cnxn.Open();
            int currIndex = 0;

            // The INSERT uses parameters. Every filter, the deadline and the instructions are set
            // to NULL, so LoadFormData will open this form in Grade mode with the full range.
            using (MySqlCommand cmd = new MySqlCommand("INSERT INTO " + strFormTableName + " (BuildingNumber , FormName , ContentType , FormData , IsContactSignatureRequired , IsContactSingleSignature , IsStudentSignatureRequired , SignatureDeadlineDate , FormFilterDisplay , GradeFilter , StudentFilter , CourseFilter , AdvisorFilter , ActivityFilter , FormInstructions , UpdateUsername , UpdateDate) VALUES (@buildingnumber , @filename , @contentType , @data , @IsContactSignatureRequired , @IsContactSingleSignature , @IsStudentSignatureRequired , @SignatureDeadlineDate , @FormFilterDisplay , @GradeFilter , @StudentFilter , @CourseFilter , @AdvisorFilter , @ActivityFilter , @FormInstructions , @UpdateUserName , @UpdateDate)", cnxn))
            {
                cmd.Parameters.Add("@buildingnumber", MySqlDbType.VarChar, 255).Value = strBuildingNumber;
                cmd.Parameters.Add("@filename", MySqlDbType.VarChar, 255).Value = strFileName;
                cmd.Parameters.Add("@contentType", MySqlDbType.VarChar, 255).Value = strContentType;
                // The file bytes go into FormData as LONGBLOB, alongside ContentType.
                // lb_form_name_OnClick uses both to send the file back.
                cmd.Parameters.Add("@data", MySqlDbType.LongBlob).Value = bytedoc;
                cmd.Parameters.Add("@IsContactSignatureRequired", MySqlDbType.Bit).Value = bIsContactSignatureRequired;
                cmd.Parameters.Add("@IsContactSingleSignature", MySqlDbType.Bit).Value = bIsContactSingleSignature;
                cmd.Parameters.Add("@IsStudentSignatureRequired", MySqlDbType.Bit).Value = bIsStudentSignatureRequired;
                cmd.Parameters.Add("@SignatureDeadlineDate", MySqlDbType.DateTime).Value = DBNull.Value;
                cmd.Parameters.Add("@FormFilterDisplay", MySqlDbType.VarChar, 255).Value = DBNull.Value;
                cmd.Parameters.Add("@GradeFilter", MySqlDbType.VarChar, 255).Value = DBNull.Value;
                cmd.Parameters.Add("@StudentFilter", MySqlDbType.VarChar, 255).Value = DBNull.Value;
                cmd.Parameters.Add("@CourseFilter", MySqlDbType.VarChar, 255).Value = DBNull.Value;
                cmd.Parameters.Add("@AdvisorFilter", MySqlDbType.VarChar, 255).Value = DBNull.Value;
                cmd.Parameters.Add("@ActivityFilter", MySqlDbType.VarChar, 255).Value = DBNull.Value;
                cmd.Parameters.Add("@FormInstructions", MySqlDbType.VarChar, 255).Value = DBNull.Value;
                cmd.Parameters.Add("@UpdateUserName", MySqlDbType.VarChar, 255).Value = strUsername;
                cmd.Parameters.Add("@UpdateDate", MySqlDbType.DateTime).Value = DateTime.Now;
                cmd.ExecuteNonQuery();

                MySqlCommand cmd3 = new MySqlCommand("", cnxn);
                // MySQL's LAST_INSERT_ID is kept per connection, so it has to run on cnxn, the
                // connection that did the INSERT, to return the new FormID.
                cmd3.CommandText = "SELECT LAST_INSERT_ID()";
                cmd3.ExecuteNonQuery();
                currIndex = Convert.ToInt32(cmd3.ExecuteScalar());
            }

            cnxn.Close();
            // The list is reloaded first so that LoadFormData can select the new FormID in it.
            LoadFormsList();
            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = true;
            LoadFormData(currIndex);
        }
        else
        {
            // Pressing upload with no file chosen only shows an alert.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "SelectFormToUpload", "<script language='javascript'>alert('Select a form to upload.');</script>", false);
        }
    }

    //--------------------------------------------------------------------------------------------
    protected void lb_form_name_OnClick(object sender, EventArgs e)
    {
        // The link's CommandArgument holds the FormID. int.Parse throws if it is not a whole
        // number.
        int intFormID = int.Parse((sender as LinkButton).CommandArgument);

        string strFormTableName = SqlTableDefinitions.GetAYearTablename("Forms");
        DataTable reader = DataAccess.RunSqlQuerywithDataTable("SELECT FormName , ContentType , FormData FROM " + strFormTableName + " WHERE FormID = " + intFormID + ";");

        string strFileName = reader.Rows[0]["FormName"].ToString();
        // Column names in a DataTable are matched without regard to case, so "contentType" finds
        // the ContentType column.
        string strContentType = reader.Rows[0]["contentType"].ToString();
        byte[] bytedoc = (byte[])reader.Rows[0]["FormData"];

        // The buffered page output is cleared so that the response holds only the file bytes.
        Response.Clear();
        Response.Buffer = true;
        // "attachment" makes the browser save the file under the stored name and not display it in
        // the page.
        Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + strFileName + "\"");

        Response.ContentType = strContentType;
        Response.BinaryWrite(bytedoc);
        Response.Flush();
        // Response.End stops the page at once. This download needs a full postback, which
        // fv_main_DataBound sets up for lb_form_name.
        Response.End();
    }

    //--------------------------------------------------------------------------------------------
    protected void DeleteForm()
    {
        string strFormTableName = SqlTableDefinitions.GetAYearTablename("Forms");
        string strFormSignaturesTableName = SqlTableDefinitions.GetAYearTablename("FormSignatures");
        int intFormID = Convert.ToInt32(lbox_forms.SelectedValue);
        // The signature rows are deleted before the form itself. Both statements go in one string
        // to RunNonQueryTransaction.
        string strCmdText = "DELETE FROM " + strFormSignaturesTableName + " WHERE FormID = " + intFormID + ";" +
        "DELETE FROM " + strFormTableName + " WHERE FormID = " + intFormID + ";";

        DataAccess.RunNonQueryTransaction(strCmdText);
        // The list is rebuilt so that the deleted form disappears before a new selection is made.
        LoadFormsList();

        if (lbox_forms.Items.Count > 0)
        {
            lbox_forms.SelectedIndex = 0;
            intFormID = Convert.ToInt32(lbox_forms.SelectedValue);
            LoadFormData(intFormID);
        }
        else
        {
            LoadFormData(0);
        }
    }

    //--------------------------------------------------------------------------------------------
    protected void UpdateFormData()
    {
        string strTableName = SqlTableDefinitions.GetAYearTablename("Forms");
        int intFormSelectedID = Convert.ToInt32(lbox_forms.SelectedValue);
        string strUsername = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        // The three checkboxes map to the three flags. In the UPDATE each bool prints as True or
        // False, which MySQL reads as boolean literals.
        bool bIsContactSignatureRequired = Convert.ToBoolean(((CheckBox)fv_main.FindControl("cb_contact_signature_required")).Checked);
        bool bIsContactSingleSignature = Convert.ToBoolean(((CheckBox)fv_main.FindControl("cb_contact_single_signature")).Checked);
        bool bIsStudentSignatureRequired = Convert.ToBoolean(((CheckBox)fv_main.FindControl("cb_student_signature_required")).Checked);

        string strSignatureDeadlineDate = ((TextBox)fv_main.FindControl("txt_signature_deadline_date")).Text;
        // An empty deadline is stored as NULL. Otherwise the date is reformatted for MySQL and
        // quoted.
        if (strSignatureDeadlineDate != "")
        {
            strSignatureDeadlineDate = "'" + Common_thread_safe.ReformatDateForMySQL(strSignatureDeadlineDate) + "'";
        }
        else
        {
            strSignatureDeadlineDate = "NULL";
        }

        string strFormInstructions = ((RadEditor)fv_main.FindControl("rad_txt_form_instructions")).Content;
        strFormInstructions = strFormInstructions.Trim();
        // "No Data." is the text LoadFormData shows when no instructions exist. Saving it
        // unchanged keeps the column NULL.
        if (strFormInstructions == "No Data.")
        {
            strFormInstructions = "";
        }
        if (strFormInstructions != "")
        {
            // Non-empty instructions are passed through StringCleaner and then quoted for the
            // UPDATE.
            strFormInstructions = "'" + Common_thread_safe.StringCleaner(strFormInstructions) + "'";
        }
        else
        {
            strFormInstructions = "NULL";
        }

        string strGradeFilter = "";
        string strGenderFilter = "";
        string strCourseFilter = "";
        string strStudentFilter = "";
        string strAdvisorFilter = "";
        string strActivityFilter = "";
        string strFormFilterDisplay = "";
        // Only the branch of the selected mode builds a filter, and each branch empties the
        // others. So at most one filter column ends up non-NULL, which LoadFormData relies on to
        // choose the mode.
        string strRBLSelect = ((RadioButtonList)fv_main.FindControl("rbl_select")).SelectedValue;
        switch (strRBLSelect)
        {
            case "R":
                ListBox lbox_selected_students = (ListBox)fv_main.FindControl("lbox_selected_students");

                // Builds "s.StuRefNum IN (a,b,...)" from the selected students. Values that are
                // not plain digits are skipped, and if none are left the filter is empty and
                // stored as NULL.
                if (lbox_selected_students.Items.Count > 0)
                {
                    strStudentFilter = "s.StuRefNum IN (";

                    for (int i = 0; i < lbox_selected_students.Items.Count; i++)
                    {
                        string strStudentID = lbox_selected_students.Items[i].Value;
                        if (!IsNumericID(strStudentID))
                        {
                            continue;
                        }
                        strStudentFilter = strStudentFilter + strStudentID + ",";
                    }
                    // A string still ending in "(" means no ID was added. Otherwise the trailing
                    // comma is removed and the list is closed, so "s.StuRefNum IN (12,40," becomes
                    // "s.StuRefNum IN (12,40)".
                    if (strStudentFilter.EndsWith("("))
                    {
                        strStudentFilter = "";
                    }
                    else
                    {
                        strStudentFilter = strStudentFilter.Remove(strStudentFilter.Length - 1, 1);
                        strStudentFilter = strStudentFilter + ")";
                    }
                }
                else
                {
                    strStudentFilter = "";
                }

                // LoadFormData reads the mode from the filter columns, not from this text, so the
                // Random display text only labels the form.
                strFormFilterDisplay = "By Random Students";
                strAdvisorFilter = "";
                strActivityFilter = "";
                strCourseFilter = "";
                strGradeFilter = "";
                break;

            case "G":
                DropDownList ddl_grade_from = (DropDownList)fv_main.FindControl("ddl_grade_from");
                string strGradeFrom = ddl_grade_from.SelectedValue;
                DropDownList ddl_grade_to = (DropDownList)fv_main.FindControl("ddl_grade_to");
                string strGradeTo = ddl_grade_to.SelectedValue;
                string strGender = ((DropDownList)fv_main.FindControl("ddl_gender")).SelectedValue;

                // Kindergarten grades have values with "K" followed by a group digit, which
                // Substring(1,1) takes. For example, from "K3" to "K0" gives "(s.KindergartenGroup
                // = 0 OR s.KindergartenGroup BETWEEN 3 AND 6) AND s.Grade = 0".
                if (strGradeFrom.Contains("K") && strGradeTo.Contains("K"))
                {
                    string strKGFrom = strGradeFrom.Substring(1, 1);
                    string strKGTo = strGradeTo.Substring(1, 1);
                    // A To group of 0 with a non-zero From group does not form a plain BETWEEN
                    // range. Group 0 is added on its own, next to From through 6.
                    if ((strKGFrom != "0") && (strKGTo == "0"))
                    {
                        strGradeFilter = strGradeFilter + "(s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + strKGFrom + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        // For example, "K1" to "K3" gives "s.KindergartenGroup BETWEEN 1 AND 3 AND
                        // s.Grade = 0".
                        strGradeFilter = strGradeFilter + "s.KindergartenGroup BETWEEN " + strKGFrom + " AND " + strKGTo + " AND s.Grade = 0 ";
                    }
                }
                else if (strGradeFrom.Contains("K") && (strGradeTo.Contains("K") == false))
                {
                    string strKGFrom = strGradeFrom.Substring(1, 1);
                    if (strKGFrom != "0")
                    {
                        //For example from = k2 to = 7
                        //Pull students where (1) grade in range of 1 and 7 or (2) grade = 0 AND in KG 2 to KG 6.
                        strGradeFilter = strGradeFilter + "(((s.KindergartenGroup BETWEEN " + strKGFrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + strGradeTo + ")) ";
                    }
                    else
                    {
                        //In this case, from = k0 to = 4
                        //Pull students where (1) grade in range of 1 and 4 or (2) grade = 0 AND KG 0.
                        strGradeFilter = strGradeFilter + "((s.KindergartenGroup = " + strKGFrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + strGradeTo + ")) ";
                    }
                }
                else
                {
                    // For grades without K, the GradeNumber values are used as numbers, for
                    // example "s.Grade BETWEEN 3 AND 8 ".
                    strGradeFilter = strGradeFilter + "s.Grade BETWEEN " + strGradeFrom + " AND " + strGradeTo + " ";
                }

                // Uses the visible grade texts, in the exact layout LoadFormData parses, including
                // the " To: " separator.
                strFormFilterDisplay = "By Grade - From: " + ddl_grade_from.SelectedItem.Text + " To: " + ddl_grade_to.SelectedItem.Text;
                // "A" (All) adds no condition. Only "M" or "F" add a gender clause and a ";"
                // suffix to the display text.
                if ((strGender == "M") || (strGender == "F"))
                {
                    string strState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
                    if (strState == "IA")
                    {
                        // The doubled quotes turn back into single quotes once the whole filter is
                        // wrapped in quotes for the UPDATE. The stored value then ends in "'M' ",
                        // which LoadFormData reads. For "IA" the clause uses scro.BirthSex.
                        strGenderFilter = "AND scro.BirthSex = ''" + strGender + "'' ";
                        strGradeFilter = strGradeFilter + strGenderFilter;

                        if (strGender == "M")
                        {
                            strFormFilterDisplay = strFormFilterDisplay + ";" + "Sex = Male";
                        }
                        if (strGender == "F")
                        {
                            strFormFilterDisplay = strFormFilterDisplay + ";" + "Sex = Female";
                        }
                    }
                    else
                    {
                        // Same as the IA case, but against s.Gender, with "Gender = ..." in the
                        // display text.
                        strGenderFilter = "AND s.Gender = ''" + strGender + "'' ";
                        strGradeFilter = strGradeFilter + strGenderFilter;

                        if (strGender == "M")
                        {
                            strFormFilterDisplay = strFormFilterDisplay + ";" + "Gender = Male";
                        }
                        if (strGender == "F")
                        {
                            strFormFilterDisplay = strFormFilterDisplay + ";" + "Gender = Female";
                        }
                    }
                }

                strActivityFilter = "";
                strCourseFilter = "";
                strAdvisorFilter = "";
                strStudentFilter = "";
                break;

            case "A":
                ListBox lbox_selected_advisors = (ListBox)fv_main.FindControl("lbox_selected_advisors");

                // Builds "(s.HomeRoom IN (ids) OR s.HomeRoom2 IN (ids))" with the same IDs in both
                // lists, so a student matches through either advisor column.
                if (lbox_selected_advisors.Items.Count > 0)
                {
                    strAdvisorFilter = "(s.HomeRoom IN (";
                    string strAdvisorFilter2 = " OR s.HomeRoom2 IN (";

                    for (int i = 0; i < lbox_selected_advisors.Items.Count; i++)
                    {
                        string strAdvisorID = lbox_selected_advisors.Items[i].Value;
                        if (!IsNumericID(strAdvisorID))
                        {
                            continue;
                        }
                        strAdvisorFilter = strAdvisorFilter + strAdvisorID + ",";
                        strAdvisorFilter2 = strAdvisorFilter2 + strAdvisorID + ",";
                    }
                    // If every ID was skipped, the filter becomes empty and is stored as NULL.
                    if (strAdvisorFilter.EndsWith("("))
                    {
                        strAdvisorFilter = "";
                    }
                    else
                    {
                        strAdvisorFilter = strAdvisorFilter.Remove(strAdvisorFilter.Length - 1, 1);
                        strAdvisorFilter2 = strAdvisorFilter2.Remove(strAdvisorFilter2.Length - 1, 1);
                        strAdvisorFilter = strAdvisorFilter + ")";
                        strAdvisorFilter2 = strAdvisorFilter2 + ")";

                        // For IDs 12 and 15 this gives "(s.HomeRoom IN (12,15) OR s.HomeRoom2 IN
                        // (12,15))", the layout that LoadFormData takes apart at "IN (" and " OR
                        // ".
                        strAdvisorFilter = strAdvisorFilter + strAdvisorFilter2 + ")";
                    }
                }
                else
                {
                    strAdvisorFilter = "";
                }

                strFormFilterDisplay = "By Advisor";
                strActivityFilter = "";
                strCourseFilter = "";
                strGradeFilter = "";
                strStudentFilter = "";
                break;

            case "V":
                ListBox lbox_selected_activities = (ListBox)fv_main.FindControl("lbox_selected_activities");

                // Builds "ad.AutoSequenceID IN (...)" from digit-only values. If nothing valid is
                // left, the filter is stored as NULL.
                if (lbox_selected_activities.Items.Count > 0)
                {
                    strActivityFilter = "ad.AutoSequenceID IN (";

                    for (int i = 0; i < lbox_selected_activities.Items.Count; i++)
                    {
                        string strActivityID = lbox_selected_activities.Items[i].Value;
                        if (!IsNumericID(strActivityID))
                        {
                            continue;
                        }
                        strActivityFilter = strActivityFilter + strActivityID + ",";
                    }
                    if (strActivityFilter.EndsWith("("))
                    {
                        strActivityFilter = "";
                    }
                    else
                    {
                        strActivityFilter = strActivityFilter.Remove(strActivityFilter.Length - 1, 1);
                        strActivityFilter = strActivityFilter + ")";
                    }
                }
                else
                {
                    strActivityFilter = "";
                }
                strFormFilterDisplay = "By Activity";
                strAdvisorFilter = "";
                strCourseFilter = "";
                strGradeFilter = "";
                strStudentFilter = "";
                break;

            case "C":
                ListBox lbox_selected_courses = (ListBox)fv_main.FindControl("lbox_selected_courses");

                // Each value has the form CourseNum, "X", SectionID. A value such as "101X3"
                // becomes "(cs.CourseNum = 101 AND cs.SectionID = 3) OR ". Values without "X", or
                // with parts that are not digits, are skipped.
                if (lbox_selected_courses.Items.Count > 0)
                {
                    strCourseFilter = "(";

                    for (int i = 0; i < lbox_selected_courses.Items.Count; i++)
                    {
                        string strFullCourseNumber = lbox_selected_courses.Items[i].Value;
                        int intStrInputtedFullCourseNumLength = strFullCourseNumber.Length;
                        int strXIndex = strFullCourseNumber.IndexOf('X');
                        if (strXIndex < 0)
                        {
                            continue;
                        }
                        int strXNextIndex = strXIndex + 1;
                        string strCourseNum = strFullCourseNumber.Substring(0, strXIndex);
                        // The section is everything after the first "X", so in "101X3" the start
                        // is 4 and the length is 5 - 4 = 1.
                        string strSectionID = strFullCourseNumber.Substring(strXNextIndex, (intStrInputtedFullCourseNumLength - strXNextIndex));
                        if (!IsNumericID(strCourseNum) || !IsNumericID(strSectionID))
                        {
                            continue;
                        }
                        strCourseFilter = strCourseFilter + "(cs.CourseNum = " + strCourseNum + " AND cs.SectionID = " + strSectionID + ") OR ";
                    }
                    // Only "(" left means no course was added. Otherwise Remove(Length-3,3) drops
                    // the "OR " of the final " OR " and the group is closed.
                    if (strCourseFilter == "(")
                    {
                        strCourseFilter = "";
                    }
                    else
                    {
                        strCourseFilter = strCourseFilter.Remove(strCourseFilter.Length - 3, 3);
                        strCourseFilter = strCourseFilter + ") ";
                    }
                }
                else
                {
                    strCourseFilter = "";
                }

                strFormFilterDisplay = "By Courses";
                strActivityFilter = "";
                strAdvisorFilter = "";
                strGradeFilter = "";
                strStudentFilter = "";
                break;
        }

        // Each filter is either NULL or a quoted string literal. The quoting here is why the
        // gender clause was built with doubled quotes.
        if (strGradeFilter == "")
        {
            strGradeFilter = "NULL";
        }
        else
        {
            strGradeFilter = "'" + strGradeFilter + "'";
        }

        if (strStudentFilter == "")
        {
            strStudentFilter = "NULL";
        }
        else
        {
            strStudentFilter = "'" + strStudentFilter + "'";
        }

        if (strCourseFilter == "")
        {
            strCourseFilter = "NULL";
        }
        else
        {
            strCourseFilter = "'" + strCourseFilter + "'";
        }

        if (strAdvisorFilter == "")
        {
            strAdvisorFilter = "NULL";
        }
        else
        {
            strAdvisorFilter = "'" + strAdvisorFilter + "'";
        }

        if (strActivityFilter == "")
        {
            strActivityFilter = "NULL";
        }
        else
        {
            strActivityFilter = "'" + strActivityFilter + "'";
        }

        // FormFilterDisplay is always quoted, so after an update it is never NULL. UpdateDate uses
        // the database's NOW(), not the server's clock.
        string strCmdText = "UPDATE " + strTableName + " SET IsContactSignatureRequired = " + bIsContactSignatureRequired + " , IsContactSingleSignature = " + bIsContactSingleSignature + " , IsStudentSignatureRequired = " + bIsStudentSignatureRequired + " , SignatureDeadlineDate = " + strSignatureDeadlineDate + " , FormFilterDisplay = '" + strFormFilterDisplay + "' , FormInstructions = " + strFormInstructions + " , GradeFilter = " + strGradeFilter + " , StudentFilter = " + strStudentFilter +
        " , CourseFilter = " + strCourseFilter + " , AdvisorFilter = " + strAdvisorFilter + " , ActivityFilter = " + strActivityFilter + " , UpdateUserName = '" + strUsername + "' , UpdateDate = NOW() WHERE FormID = " + intFormSelectedID + ";";
        DataAccess.RunNonQueryTransaction(strCmdText);
        // The list is reloaded before the record so that LoadFormData can reselect the updated
        // form.
        LoadFormsList();
        LoadFormData(intFormSelectedID);
    }
    //--------------------------------------------------------------------------------------------




    protected void lbox_forms_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Choosing another form always drops any edit or insert in progress without saving, then
        // shows the new selection read-only.
        fv_main.ChangeMode(FormViewMode.ReadOnly);
        int intSelectedFormID = Convert.ToInt32(lbox_forms.SelectedValue);
        LoadFormData(intSelectedFormID);

    }

    //--------------------------------------------------------------------------------------------
    protected void fv_main_DataBound(object sender, EventArgs e)
    {
        FormViewRow row = fv_main.Row;
        if (row.RowType != DataControlRowType.EmptyDataRow)
        {
            LinkButton lb_form_name = (LinkButton)row.FindControl("lb_form_name");
            if (lb_form_name != null)
            {
                // Inside an update panel, the click would normally post back asynchronously, and
                // then lb_form_name_OnClick could not stream a file. Registering the link forces a
                // full postback.
                ScriptManager.GetCurrent(this).RegisterPostBackControl(lb_form_name);
            }

            Button btn_delete = (Button)row.FindControl("btn_delete");
            if (btn_delete != null)
            {
                // If the browser confirm dialog is cancelled, the click returns false and the
                // delete postback does not happen.
                btn_delete.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }

            update_panel_form.Update();
        }
    }

    //--------------------------------------------------------------------------------------------
    protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        // Any mode change redraws the form panel during async postbacks.
        update_panel_form.Update();
    }

    //--------------------------------------------------------------------------------------------
    protected void fv_main_ModeChanged(object sender, EventArgs e)
    {
        // The insert button is visible only in ReadOnly mode, and the cancel button only in Insert
        // mode. The two tests are separate, so each button is hidden on its own condition.
        if (fv_main.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_insert.Visible = false;
        }
        if (fv_main.CurrentMode != FormViewMode.Insert)
        {
            btn_cancel.Visible = false;
        }
    }

    //--------------------------------------------------------------------------------------------
    protected void fv_main_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        // The current record's FormID is read from the template's txt_form_id box. An empty box
        // gives 0, which LoadFormData treats as no form.
        TextBox tb_formID = (TextBox)fv_main.Row.FindControl("txt_form_id");
        int intFormID = 0;
        if (tb_formID.Text != "")
        {
            intFormID = Convert.ToInt32(tb_formID.Text);
        }

        string strCommandName = e.CommandName;
        switch (strCommandName)
        {
            case "EditData":
                // The mode changes before LoadFormData so that the edit template is bound and
                // LoadFormData's mode check rebuilds the target controls. LoadSelect then shows
                // the matching placeholder.
                fv_main.ChangeMode(FormViewMode.Edit);
                btn_insert.Visible = false;
                LoadFormData(intFormID);
                LoadSelect();
                break;

            case "DeleteData":
                // DeleteForm works on lbox_forms.SelectedValue, not on intFormID, and it already
                // reloads the view.
                DeleteForm();
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = true;
                break;

            case "UpdateEdit":
                // UpdateFormData reads the edit template's controls, so it runs while fv_main is
                // still in Edit mode. Only then is the view switched back to ReadOnly, reloaded
                // and reselected in the list.
                UpdateFormData();
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = true;
                LoadFormData(intFormID);
                HighlightRecordFromFormList(intFormID);
                break;

            case "CancelEdit":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = true;
                LoadFormData(intFormID);
                break;
        }
    }

    //----------------------------------------------------------------------------------------
    protected void btn_insert_OnClick(object sender, EventArgs e)
    {
        // Switching to Insert mode shows the insert template, where btn_upload_Click saves the new
        // file.
        fv_main.ChangeMode(FormViewMode.Insert);
        btn_insert.Visible = false;
        btn_cancel.Visible = true;
    }

    //----------------------------------------------------------------------------------------
    protected void btn_cancel_insert_OnClick(object sender, EventArgs e)
    {
        // If nothing is selected the ID stays 0, so LoadFormData shows the empty view.
        int intSelectedFormId = 0;
        if (lbox_forms.SelectedValue != "")
        {
            intSelectedFormId = Convert.ToInt32(lbox_forms.SelectedValue);
        }

        LoadFormsList();
        fv_main.ChangeMode(FormViewMode.ReadOnly);
        btn_insert.Visible = true;
        btn_cancel.Visible = false;
        LoadFormData(intSelectedFormId);       
    }

    //--------------------------------------------------------------------------------------------   
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Switching target mode only changes which placeholder is shown. Nothing is saved until
        // UpdateFormData runs.
        LoadSelect();
        update_panel_form.Update();
    }

    //--------------------------------------------------------------------------------------------
    protected void LoadSelect()
    {
        ListBox lbox_selected_students = (ListBox)fv_main.FindControl("lbox_selected_students");
        ListBox lbox_selected_courses = (ListBox)fv_main.FindControl("lbox_selected_courses");
        DropDownList ddl_grade_from = (DropDownList)fv_main.FindControl("ddl_grade_from");
        DropDownList ddl_grade_to = (DropDownList)fv_main.FindControl("ddl_grade_to");
        DropDownList ddl_gender = (DropDownList)fv_main.FindControl("ddl_gender");
        RadioButtonList rbl_select = (RadioButtonList)fv_main.FindControl("rbl_select");
        PlaceHolder ph_random = (PlaceHolder)fv_main.FindControl("ph_random");
        PlaceHolder ph_grade = (PlaceHolder)fv_main.FindControl("ph_grade");
        PlaceHolder ph_advisor = (PlaceHolder)fv_main.FindControl("ph_advisor");
        PlaceHolder ph_activity = (PlaceHolder)fv_main.FindControl("ph_activity");
        PlaceHolder ph_courses = (PlaceHolder)fv_main.FindControl("ph_courses");

        string strRBLSelect = rbl_select.SelectedValue;
        switch (strRBLSelect)
        {
            case "R":
                ph_random.Visible = true;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_activity.Visible = false;
                ph_courses.Visible = false;
                break;

            case "G":
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                ph_activity.Visible = false;
                ph_courses.Visible = false;
                LoadGradesDropDownList(ddl_grade_from);
                LoadGradesDropDownList(ddl_grade_to);
                LoadGendersDropDownList(ddl_gender);
                break;

            case "A":
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                ph_activity.Visible = false;
                ph_courses.Visible = false;
                break;

            case "V":
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_activity.Visible = true;
                ph_courses.Visible = false;
                break;

            case "C":
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_activity.Visible = false;
                ph_courses.Visible = true;
                break;
        }
    }

    //--------------------------------------------------------------------------------------------
    protected void LoadGradesDropDownList(DropDownList ddl)
    {
        DataTable reader = new DataTable();
        if (Lic_Specs.LoggedIntoDistrict() == true)
        {
            reader = Student.LoadGradesAllDistrict(false);
        }
        else
        {
            reader = Student.LoadGradesAllBuilding(false);
        }

        ddl.DataTextField = "Grade";
        ddl.DataValueField = "GradeNumber";
        ddl.DataSource = reader;
        ddl.DataBind();
    }

    //----------------------------------------------------------------------------------------
    protected void LoadGendersDropDownList(DropDownList ddl)
    {
        // Builds the three choices, A = All, F = Female and M = Male, from literal SELECTs joined
        // by UNION. "A" stands for no gender filter in both UpdateFormData and LoadFormData.
        DataTable reader = DataAccess.RunSqlQuerywithDataTable("SELECT 'A' AS GenderValue , 'All' AS GenderText UNION SELECT 'F' AS GenderValue , 'Female' AS GenderText UNION SELECT 'M' AS GenderValue , 'Male' AS GenderText;");
        ddl.DataSource = reader;
        ddl.DataBind();
        ddl.DataTextField = "GenderText";
        ddl.DataValueField = "GenderValue";
    }

    //--------------------------------------------------------------------------------------------
    protected DataTable LoadStudents(string limit, string expression)
    {
        bool blnShowBuilding = true;
        bool blnSortByGrade = true;
        bool blnWithBirthdate = false;
        DataTable dt = new DataTable();
        if (Lic_Specs.LoggedIntoDistrict() == true)
        {
            dt = Student.LoadStudentNamesDistrict(blnShowBuilding, limit, expression, blnSortByGrade, blnWithBirthdate);
        }
        else
        {
            dt = Student.LoadStudentNamesBuilding(blnShowBuilding, limit, expression, blnSortByGrade, blnWithBirthdate);
        }
        return dt;
    }

    //--------------------------------------------------------------------------------------------
    protected void rcb_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Each search returns at most 150 students, so the combo box stays short.
        string sLimit = "LIMIT ";
        short sIntLimit = 150;
        sLimit = sLimit + sIntLimit.ToString();

        // StringCleaner is applied to the typed text before it is used to search student names.
        DataTable data = LoadStudents(sLimit, Common_thread_safe.StringCleaner(e.Text));

        RadComboBox rcb_students = (RadComboBox)fv_main.FindControl("rcb_students");
        rcb_students.DataTextField = "FullName";
        rcb_students.DataValueField = "StuRefNum";
        rcb_students.DataSource = data;
        rcb_students.DataBind();

        data = null;
    }

    //--------------------------------------------------------------------------------------------
    protected void rcb_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox rcb_students = (RadComboBox)fv_main.FindControl("rcb_students");
        ListBox lbox_selected_students = (ListBox)fv_main.FindControl("lbox_selected_students");
        string strSelectedValue = rcb_students.SelectedValue;

        // An empty selected value adds nothing. Choosing a student already in the list adds a
        // second entry with the same value.
        if (strSelectedValue != "")
        {
            ListItem li = new ListItem();
            li.Value = strSelectedValue;
            li.Text = rcb_students.Text;
            lbox_selected_students.Items.Add(li);
            lbox_selected_students.DataBind();
        }
        // The combo box is cleared and refocused so that the next student can be typed at once.
        rcb_students.Text = "";
        rcb_students.Focus();
    }

    //--------------------------------------------------------------------------------------------
    protected void lbox_selected_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListBox lbox_selected_students = (ListBox)fv_main.FindControl("lbox_selected_students");
        ListItem li = new ListItem();
        li.Value = lbox_selected_students.SelectedItem.Value;
        li.Text = lbox_selected_students.SelectedItem.Text;
        lbox_selected_students.Items.Remove(li);

        li = null;
    }

    //--------------------------------------------------------------------------------------------
    protected DataTable LoadCourses(string limit, string filterString)
    {
        string strCourseYearTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string strCourseSectionYearTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string strTeacherYearTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string strTermCodeYearTableName = "Static_Terms";

        // The school year from the session decides the label and sort: from 2021 on, the
        // user-facing UserCourseID is shown and sorted numerically, before that CourseNum is used.
        short sCurrentSchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        string strReportRawQuery = "SELECT CAST(CONCAT(c.CourseNum, 'X', cs.SectionID) AS CHAR) AS CourseNumberSection ";
        if (sCurrentSchoolYear >= 2021)
        {
            strReportRawQuery += ", CAST(CONCAT(c.UserCourseID, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName ";
        }
        else
        {
            strReportRawQuery += ", CAST(CONCAT(c.CourseNum, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName ";
        }

        // The extra columns give the parts of each label separately. The combo box uses only
        // CourseNumberSection and CourseName.
        strReportRawQuery = strReportRawQuery +
        ", c.CourseNum AS CourseNumber , c.CourseName AS CourseNameShort , tc.TermCodeDescShort , cs.Period , IFNULL(t.Teacher,'') AS Teacher FROM " + strCourseYearTableName + " c LEFT JOIN " + strCourseSectionYearTableName + " cs ON c.CourseNum = cs.CourseNum LEFT JOIN " + strTermCodeYearTableName +
        " tc ON tc.TermCode = cs.TermCode LEFT JOIN " + strTeacherYearTableName + " t ON cs.Teacher = t.TeacherNumber WHERE cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL ";

        if (sCurrentSchoolYear >= 2021)
        {
            // The filter text is matched anywhere in the course name or in UserCourseID, and the
            // caller's LIMIT text ends the query.
            strReportRawQuery = strReportRawQuery +
            "AND (CONCAT(c.CourseName, '*') LIKE '%" + filterString + "%' OR c.UserCourseID LIKE '%" + filterString + "%') ORDER BY CAST(c.UserCourseID AS SIGNED), cs.TermCode, cs.Period " + limit + ";";
        }
        else
        {
            strReportRawQuery = strReportRawQuery +
            "AND (CONCAT(c.CourseName, '*') LIKE '%" + filterString + "%' OR c.CourseNum LIKE '%" + filterString + "%') ORDER BY c.CourseNum, cs.TermCode, cs.Period " + limit + ";";
        }
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(strReportRawQuery);
        return (dt);
    }

    //--------------------------------------------------------------------------------------------
    protected void rcb_courses_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Course searches are capped at 150 rows, the same as student searches.
        string sLimit = "LIMIT 150";

        DataTable data = LoadCourses(sLimit, Common_thread_safe.StringCleaner(e.Text));

        RadComboBox rcb_courses = (RadComboBox)fv_main.FindControl("rcb_courses");
        rcb_courses.DataTextField = "CourseName";
        rcb_courses.DataValueField = "CourseNumberSection";
        rcb_courses.DataSource = data;
        rcb_courses.DataBind();

        data = null;
    }

    //--------------------------------------------------------------------------------------------
    protected void rcb_courses_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox rcb_courses = (RadComboBox)fv_main.FindControl("rcb_courses");
        ListBox lbox_selected_courses = (ListBox)fv_main.FindControl("lbox_selected_courses");
        ListItem li = new ListItem();
        li.Value = rcb_courses.SelectedValue;
        li.Text = rcb_courses.Text;
        // An empty value means no real item was chosen, so nothing is added. Either way, the combo
        // box is then cleared and refocused.
        if (li.Value != "")
        {
            lbox_selected_courses.Items.Add(li);
            lbox_selected_courses.DataBind();
        }

        rcb_courses.SelectedValue = "";
        rcb_courses.Text = "";
        rcb_courses.Focus();

        update_panel_form.Update();

        li = null;
    }

    //--------------------------------------------------------------------------------------------
    protected void lbox_selected_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clicking a selected course removes it, again matching by the ListItem's text and value.
        ListBox lbox_selected_courses = (ListBox)fv_main.FindControl("lbox_selected_courses");
        ListItem li = new ListItem();
        li.Value = lbox_selected_courses.SelectedItem.Value;
        li.Text = lbox_selected_courses.SelectedItem.Text;
        lbox_selected_courses.Items.Remove(li);
        update_panel_form.Update();
    }

    //--------------------------------------------------------------------------------------------
    protected DataTable LoadAdvisors(string limit, string filterString)
    {
        // The same WHERE text is used in both halves of the UNION, so both advisor columns are
        // searched alike.
        string strFilterQuery = "WHERE (CONCAT(t.Teacher, '*') LIKE '%" + filterString + "%' or t.TeacherNumber LIKE '%" + filterString + "%')";

        // Here the building number is used as a plain integer, not the zero-padded text
        // LoadFormsList uses.
        int intBuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string strTeachersYearName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string strTeachersToBuildingsYearName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        string strStudentsYearName = SqlTableDefinitions.GetAYearTablename("Students");

        // When LastName is empty or null, the teacher's full Teacher text takes its place, so
        // sorting by SortOrder, LastName, FirstName and TeacherNumber still places every teacher.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber , t.Teacher , t.SortOrder , (CASE WHEN t.LastName = '' THEN TRIM(t.Teacher) WHEN t.LastName IS NULL THEN TRIM(t.Teacher) ELSE TRIM(t.LastName) END) AS LastName , t.FirstName FROM " + strTeachersYearName + " t JOIN " + strStudentsYearName + " s ON t.TeacherNumber = s.HomeRoom JOIN " + strTeachersToBuildingsYearName + " tb ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + intBuildingNumber + " " + strFilterQuery +
        "UNION SELECT t.TeacherNumber , t.Teacher , t.SortOrder , (CASE WHEN t.LastName = '' THEN TRIM(t.Teacher) WHEN t.LastName IS NULL THEN TRIM(t.Teacher) ELSE TRIM(t.LastName) END) AS LastName , t.FirstName FROM " + strTeachersYearName + " t JOIN " + strStudentsYearName + " s ON t.TeacherNumber = s.HomeRoom2 JOIN " + strTeachersToBuildingsYearName + " tb ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + intBuildingNumber + " " + strFilterQuery +
        "ORDER BY SortOrder, LastName, FirstName, TeacherNumber;");
        return dt;
    }

    //--------------------------------------------------------------------------------------------
    protected void rcb_advisors_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string strLimit = "";
        // No LIMIT text is given, so every matching advisor is offered.
        DataTable data = LoadAdvisors(strLimit, Common_thread_safe.StringCleaner(e.Text));

        RadComboBox rcb_advisors = (RadComboBox)fv_main.FindControl("rcb_advisors");
        rcb_advisors.DataTextField = "Teacher";
        rcb_advisors.DataValueField = "TeacherNumber";
        rcb_advisors.DataSource = data;
        rcb_advisors.DataBind();

        data = null;
    }

    //--------------------------------------------------------------------------------------------
    protected void rcb_advisors_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox rcb_advisors = (RadComboBox)fv_main.FindControl("rcb_advisors");
        ListBox lbox_selected_advisors = (ListBox)fv_main.FindControl("lbox_selected_advisors");
        ListItem li = new ListItem();
        li.Value = rcb_advisors.SelectedValue;
        li.Text = rcb_advisors.Text;
        // Like the course combo box, an empty value adds nothing, and the box is then cleared for
        // the next choice.
        if (li.Value != "")
        {
            lbox_selected_advisors.Items.Add(li);
            lbox_selected_advisors.DataBind();
        }

        rcb_advisors.SelectedValue = "";
        rcb_advisors.Text = "";
        rcb_advisors.Focus();

        update_panel_form.Update();

        li = null;
    }

    //--------------------------------------------------------------------------------------------
    protected void lbox_selected_advisors_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clicking a selected advisor removes them from the list UpdateFormData turns into the two
        // IN lists.
        ListBox lbox_selected_advisors = (ListBox)fv_main.FindControl("lbox_selected_advisors");
        ListItem li = new ListItem();
        li.Value = lbox_selected_advisors.SelectedItem.Value;
        li.Text = lbox_selected_advisors.SelectedItem.Text;
        lbox_selected_advisors.Items.Remove(li);
        update_panel_form.Update();
    }

    //--------------------------------------------------------------------------------------------
    protected DataTable LoadActivities(string limit, string filterString)
    {
        string strActivitiesDefsMainYearTablename = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string strActivitiesDefsMainDistrictTablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", 0);

        string strSql = "WHERE (CONCAT(ad.ActivityName, '*') LIKE '%" + filterString + "%' or ad.ActivityCode LIKE '%" + filterString + "%')";

        string strActivitiesToDisplayRawQuery = "";

        if (Lic_Specs.LoggedIntoDistrict() == true)
        {
            strActivitiesToDisplayRawQuery = "SELECT AutoSequenceID , ActivityCode , ActivityName FROM " + strActivitiesDefsMainDistrictTablename +
            " WHERE ActivityName IS NOT NULL AND ActivityName <> '' ORDER BY ActivityName;";
        }
        else
        {
            strActivitiesToDisplayRawQuery = "SELECT AutoSequenceID , ActivityCode , ActivityName FROM " + strActivitiesDefsMainYearTablename +
            " WHERE ActivityName IS NOT NULL AND ActivityName <> '' ORDER BY ActivityName;";
        }

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(strActivitiesToDisplayRawQuery);
        return dt;
    }

    //--------------------------------------------------------------------------------------------
    protected void rcb_activities_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string strLimit = "";

        // The activity table is bound with AutoSequenceID as the value, the ID that UpdateFormData
        // puts into its IN list.
        DataTable data = LoadActivities(strLimit, Common_thread_safe.StringCleaner(e.Text));

        RadComboBox rcb_activities = (RadComboBox)fv_main.FindControl("rcb_activities");
        rcb_activities.DataTextField = "ActivityName";
        rcb_activities.DataValueField = "AutoSequenceID";
        rcb_activities.DataSource = data;
        rcb_activities.DataBind();

        data = null;
    }

    //--------------------------------------------------------------------------------------------
    protected void rcb_activities_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox rcb_activities = (RadComboBox)fv_main.FindControl("rcb_activities");
        ListBox lbox_selected_activities = (ListBox)fv_main.FindControl("lbox_selected_activities");
        ListItem li = new ListItem();
        li.Value = rcb_activities.SelectedValue;
        li.Text = rcb_activities.Text;
        // An empty value adds nothing. Either way, the combo box is cleared and refocused.
        if (li.Value != "")
        {
            lbox_selected_activities.Items.Add(li);
            lbox_selected_activities.DataBind();
        }
        rcb_activities.SelectedValue = "";
        rcb_activities.Text = "";
        rcb_activities.Focus();
        update_panel_form.Update();
    }

    //--------------------------------------------------------------------------------------------
    protected void lbox_selected_activities_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clicking a selected activity removes it, matching by text and value.
        ListBox lbox_selected_activities = (ListBox)fv_main.FindControl("lbox_selected_activities");
        ListItem li = new ListItem();
        li.Value = lbox_selected_activities.SelectedItem.Value;
        li.Text = lbox_selected_activities.SelectedItem.Text;
        lbox_selected_activities.Items.Remove(li);
        update_panel_form.Update();
    }

    //--------------------------------------------------------------------------------------------
    protected void HighlightRecordFromFormList(int recordID)
    {
        // -1 clears the selection.
        if (recordID == kSelectNothing)
        {
            lbox_forms.SelectedIndex = -1;
            return;
        }

        // -2 picks the first form, or clears the selection when the list is empty.
        if (recordID == kSelectFirstRecord)
        {
            if (lbox_forms.Items.Count > 0)
                lbox_forms.SelectedIndex = 0;
            else
                lbox_forms.SelectedIndex = -1;

            return;
        }

        for (int i = 0; i < lbox_forms.Items.Count; i++)
        {
            if (Convert.ToInt32(lbox_forms.Items[i].Value) == recordID)
            {
                // Selecting by value is done only after a matching entry is found in the loop.
                lbox_forms.SelectedValue = Convert.ToString(recordID);
                return;
            }
        }
    }

    /// <summary>
    /// Sentinel IDs for HighlightRecordFromFormList. Both are negative, so they cannot clash with a
    /// FormID read from the list.
    /// </summary>
    private int kSelectNothing = -1;
    private int kSelectFirstRecord = -2;

    /// <summary>
    /// Accepts only non-empty strings of the digits 0 to 9 that fit in a long. NumberStyles.None
    /// allows no sign, spaces or separators, so "12" passes and "-3", " 5" and "1,2" fail. The
    /// filter builders use it for every ID they put into SQL.
    /// </summary>
    private static bool IsNumericID(string value)
    {
        long lngValue;
        return !string.IsNullOrEmpty(value) && long.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out lngValue);
    }
}
