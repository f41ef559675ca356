/*
 * Shows and edits sensitive data for one student at a time: the student's legal name, lunch status
 * and its transaction history, the state-specific economic fields, and, for IA, gender and birth
 * sex. The student is identified by a StudentID kept in Session and ViewState, and by the
 * StuRefNum that LoadStudentInfo reads from the database. LoadStudentInfo and
 * LoadStudentLunchTransactions refill the page after each selection or save. The grade filter, the
 * student combo box and the previous/next buttons all pick students through the same grade-keyed
 * loaders. Every write handler returns early unless edit_allowed was granted on first load.
 */
using AjaxControlToolkit;
using Hangfire;
using PrireTia;
using GalmeNia;
using TelmeLio;
using PrinoTec;
using ZENRETIXGoogle;
using SelroTro;
using ZENRETIXNotifications;
using DalmeVia;
using NorleTro;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class student_sensitive_data : System.Web.UI.Page
{
    /// <summary>
    /// Database StuRefNum of the student on screen, kept in ViewState so it survives postbacks.
    /// LoadStudentInfo and the previous/next handlers set it. Every UPDATE on this page and the
    /// transaction grid use it as their key. It reads as an empty string until a student row has
    /// been loaded.
    /// </summary>
    public String pStuRefNum
    {
        get
        {
            String obj = (String)ViewState["StuRefNum"];
            if (obj != null)
                return obj;
            return string.Empty;
        }
        set { ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// StudentID of the selected student, kept in ViewState. LoadStudentInfo parses it into its
    /// query, and a value that is empty or not a number falls back to 0 there.
    /// </summary>
    public String pStuIDNum
    {
        get
        {
            String obj = (String)ViewState["pStuIDNum"];
            if (obj != null)
                return obj;
            return string.Empty;
        }
        set { ViewState["pStuIDNum"] = value; }
    }


    /// <summary>
    /// Set once on the first request from the user's EditSensitiveData right. A missing ViewState
    /// entry reads as false, so the save and delete handlers refuse to write unless the flag was
    /// explicitly granted.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
                return false;
            return (bool)ViewState["edit_allowed"];
        }
        set { ViewState["edit_allowed"] = value; }
    }

    /// <summary>
    /// Runs its setup only on the first request. The order matters: grades must be bound before the
    /// first student is picked, and the student must be resolved before the dependent data is
    /// loaded.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            String stu_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            String lic_state = Lic_Specs.CurrentBuildingSpecs().lic_State;

            // The same flag drives both the disabled state of the editing controls and the
            // read-only label, so users without the right see everything but cannot change lunch
            // data.
            edit_allowed =
                CurrentUserSettings.GetCurrentUserPriv((int)CurrentUserSettings.AccessRights.EditSensitiveData);
            if (!edit_allowed)
                lbl_Read_Only.Visible = true;

            ddl_lunch_status.Enabled = edit_allowed;
            txt_effective_date.Enabled = edit_allowed;
            img_btn1.Enabled = edit_allowed;
            CalendarExtender1.Enabled = edit_allowed;
            btn_save.Visible = edit_allowed;
            btn_print.Enabled = true;

            // Passes the effective date textbox's client id to the client-side IsRequiredDate
            // check, so a click on save can be cancelled in the browser before posting back.
            String txt_effective_date_client_id = txt_effective_date.ClientID.ToString();
            btn_save.Attributes["onclick"] = "return IsRequiredDate('" + txt_effective_date_client_id + "');";

            // Defaults the effective date to today as month/day/year with no zero padding.
            txt_effective_date.Text = (DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() +
                                       "/" + DateTime.Now.Date.Year.ToString());

            // LoadGrades must come first: ChangeGradeDropdownColor reads SelectedItem, and
            // LoadFirstStudent reads SelectedValue. With the list freshly bound, the first
            // inserted entry, "All Active", is the selection.
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            //get first student
            pStuIDNum = LoadFirstStudent();

            // A StudentID left in Session by an earlier visit takes priority over the first
            // student of the filter. A missing value or "0" means there is no carried-over
            // selection.
            string studentID = "0";
            if (Session["studentID"] == null || Session["studentID"].ToString() == "0")
                studentID = "0";
            else
            {
                studentID = Session["studentID"].ToString();
                pStuIDNum = studentID;
            }

            if (studentID == "0")
                wc_students.SelectedValue = pStuIDNum;
            else
            {
                // If the combo box still reports an empty SelectedValue after this assignment, the
                // carried-over id is treated as not found, and the first student of the filter is
                // used instead.
                wc_students.SelectedValue = studentID;
                //student maybe not exist
                if (wc_students.SelectedValue == "")
                    wc_students.SelectedValue = pStuIDNum;
                else
                {
                    // A failed parse leaves memberStudentID at 0, which goes into the query as is.
                    long memberStudentID;
                    long.TryParse(wc_students.SelectedValue, out memberStudentID);
                    DataTable dtMember; String sel = "SELECT IsMember FROM " + stu_table_name + " WHERE StudentID = " + memberStudentID + ";";
                    dtMember = DataAccess.RunSqlQuerywithDataTable(sel);
                    // With no Students row, the stale Session id is cleared and the same URL is
                    // reloaded. The return stops the rest of the setup from running against a
                    // student that does not exist.
                    if (dtMember.Rows.Count == 0)
                    {//student deleted
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }
                    else if (!Convert.ToBoolean(dtMember.Rows[0]["IsMember"]))
                    {
                        // Index 2 is the "All" entry that LoadGrades inserts. A student whose
                        // IsMember is false therefore sees a filter that loads both active and
                        // inactive names.
                        ddl_grades.SelectedIndex = 2;//All
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }

            // Stores the resolved id back, so later postbacks and other pages see the same
            // student.
            Session["studentID"] = wc_students.SelectedValue;
            LoadLunchStatus();
            LoadEconInd();
            // The economic sections exist only for one license state each: the indicator dropdown
            // for MN and the checkbox for WI.
            ph_economic_indicator.Visible = (lic_state == "MN");
            ph_economically_disadvantaged.Visible = (lic_state == "WI");

            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

            // Preferences are read for the year after the session's schoolSpecsYear. The
            // connection and message are passed by the caller into each lookup.
            short beginYear =
                Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            int endYear =
                Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

            String sMessage = "";
            bool useGender = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(endYear, -1,
                "IA_SexGender_UseGender", "true", conn, ref sMessage));

            var sexLocation = Common_thread_safe.LoadKeyValueFromPreference(endYear, -1,
                "IA_SexGender_SexLocation", "SensitiveTab", conn, ref sMessage);

            var genderLocation = Common_thread_safe.LoadKeyValueFromPreference(endYear, -1,
                "IA_SexGender_GenderLocation", "Top", conn,
                ref sMessage);

            //IA Only
            ph_gender_sensitive.Visible = useGender && genderLocation == "SensitiveTab" && lic_state == "IA";
            // Gender shows here only when UseGender is true and GenderLocation is SensitiveTab.
            // Birth sex shows when SexLocation is SensitiveTab. Both require an IA license.
            ph_sex_sensitive.Visible = sexLocation == "SensitiveTab" && lic_state == "IA";
            // The legal-name button's caption names whichever of sex and gender also save here. If
            // neither location is SensitiveTab, the caption is left as it is in the markup. The
            // caption checks only the location settings, not UseGender.
            if (lic_state == "IA")
            {
                if (genderLocation == "SensitiveTab" && sexLocation == "SensitiveTab")
                {
                    btn_save_legal.Text = "Save Legal Name & Sex/Gender Changes";
                }
                else if (genderLocation == "SensitiveTab")
                {
                    btn_save_legal.Text = "Save Legal Name & Gender Changes";
                }
                else if (sexLocation == "SensitiveTab")
                {
                    btn_save_legal.Text = "Save Legal Name & Sex Changes";
                }
            }

            // With no student resolved, nothing is loaded and the lunch dropdown is locked.
            // Otherwise the page fields are filled, and pStuRefNum is set before the transactions
            // are read by it.
            if (wc_students.SelectedValue != "")
            {
                LoadStudentInfo();
                LoadStudentLunchTransactions();
            }
            else
            {
                ddl_lunch_status.Enabled = false;
            }

            //Hide
            lbl_effective_date.Visible = false;
            // The effective date controls stay hidden and save stays disabled until one of the
            // change handlers below reveals or enables them.
            txt_effective_date.Visible = false;
            img_btn1.Visible = false;
            CalendarExtender1.Enabled = false;
            btn_save.Enabled = false;

            wc_students.Focus();
        }
    }

    /// <summary>
    /// A lunch status change is the only edit that needs an effective date, so only this handler
    /// reveals the date controls along with enabling save.
    /// </summary>
    protected void ddl_lunch_status_SelectedIndexChanged(Object sender, EventArgs e)
    {
        lbl_effective_date.Visible = true;
        txt_effective_date.Visible = true;
        img_btn1.Visible = true;
        CalendarExtender1.Enabled = true;
        btn_save.Enabled = true;
    }

    /// <summary>
    /// Economic indicator changes need no date, so only save is enabled.
    /// </summary>
    protected void ddl_econ_ind_SelectedIndexChanged(Object sender, EventArgs e)
    {
        btn_save.Enabled = true;
    }

    protected void cb_economically_disadvantaged_OnCheckedChanged(Object sender, EventArgs e)
    {
        btn_save.Enabled = true;
    }

    /// <summary>
    /// Reads the selected student's details in one joined query and fills the labels, the
    /// legal-name boxes and the dropdowns. It also sets pStuRefNum, which the save handlers and the
    /// transaction grid depend on.
    /// </summary>
    protected void LoadStudentInfo()
    {
        string this_table = SqlTableDefinitions.GetAYearTablename("Students");
        string scrotherTable = "StuContactRefOther";
        string studentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string contacts = "Contacts";
        string stuContactRefTable = "StuContactRef";
        string lunchcode_table = "static_lunchstatus";
        string kindTable = "static_kindergartengroups";

        long stuIDValue;
        // Round-trips the id through long so the query always receives a number, for example "0"
        // when pStuIDNum is empty.
        String stuIDNum = long.TryParse(pStuIDNum, out stuIDValue) ? stuIDValue.ToString() : "0";

        // The kindergarten group and StuContactRefOther joins are inner joins, so a student
        // missing either row returns no rows here. The lunch contact (only contact refs of the
        // Lunch record type), the lunch status and its description are left joins and may be null.
        // DisplayGrade shows 'Adult' for the adult grade, the kindergarten group description for
        // the kinder grade, and otherwise the grade number, all cast to text.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
 String.Concat("SELECT s.StudentID ",
                    ", s.StuRefNum ",
                    ", CONCAT(s.FirstName, ' ', s.LastName) AS FullName ",
                    ", s.LegalLastName ",
                    ", s.LegalFirstName ",
                    ", s.LegalMiddleName ",
                    ", s.LegalSuffixName ",
                    ", s.Grade ",
                    ", ", "CAST((CASE WHEN s.Grade=" + ((int)Common.Grade.Adult).ToString() + " THEN 'Adult' WHEN s.Grade=" + ((int)Common.Grade.Kinder).ToString()
                    + " THEN kx.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR" + ") AS DisplayGrade ",
                    ", s.DateOfBirth ",
                    ", s.MN_EconomicIndicator ",
                    ", s.IsEconomicallyDisadvanted ",
                    ", s.Gender ",
                    ", scro.BirthSex ",
                    ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName ",
                    ", l.LunchStatus ",
                    ", x.LunchStatusCodeDescription ",
                    " FROM " + this_table + " s ",
                    $@" JOIN "  + kindTable + " kx " +
                    "  ON kx.KindergartenGroupType = s.KindergartenGroup " + " JOIN " + scrotherTable + " scro " +
                    @"ON s.StuRefNum = scro.StuRefNum " +
                    "LEFT JOIN " + stuContactRefTable + " sc " +
                    @" ON s.StuRefNum = sc.StuRefNum 
                                        AND sc.RecordType = " +
                    (int)Common.Student_Contact_RecordType.Lunch + " " +
                    "LEFT JOIN " + contacts + " c" +
                    @" ON sc.FamRefNum = c.FamRefNum " +
                    "LEFT JOIN " + studentLunchTable + " l " +
                    @" ON s.StuRefNum = l.StuRefNum " +
                    "LEFT JOIN " + lunchcode_table + " x" +
                    @" ON l.LunchStatus = x.LunchStatusCode " +
                    @"WHERE s.StudentID = " + stuIDNum + ";"));

        // When no row comes back, the labels, boxes and pStuRefNum keep whatever they held before.
        // Only the combo text is cleared and the panel refreshed.
        if (dt.Rows.Count > 0)
        {
            pStuRefNum = dt.Rows[0]["StuRefNum"].ToString();
            // A null birth date converts to an empty string and shows as N/A. Otherwise the label
            // shows the stored value followed by the computed age in parentheses.
            if (dt.Rows[0]["DateOfBirth"].ToString() == "")
            {
                lbl_birthdate_age_data.Text = "N/A";
            }
            else
            {
                int age = Common_thread_safe.CalculateAge(Convert.ToDateTime(dt.Rows[0]["DateOfBirth"].ToString()));
                lbl_birthdate_age_data.Text = dt.Rows[0]["DateOfBirth"].ToString() + " (" + Convert.ToString(age) + ")";
            }

            // For a stored grade of 98, the name label reads Adult Name and the lunch section is
            // hidden.
            if (dt.Rows[0]["Grade"].ToString() == "98")
            {
                lbl_student_name.Text = "Adult Name:";
                ph_lunch_status.Visible = false;
            }
            else
            {
                // With the lic_Lunch license flag on, lunch status is shown but locked, and an
                // info label appears. Otherwise the dropdown is enabled here whatever edit_allowed
                // is, while btn_save stays hidden for users without edit rights.
                bool lic_count_lunch = Lic_Specs.CurrentBuildingSpecs().lic_Lunch;

                lbl_student_name.Text = "Student Name:";
                ph_lunch_status.Visible = true;
                if (lic_count_lunch)
                {
                    ddl_lunch_status.Enabled = false;
                    lbl_lunch_status_info.Visible = true;
                }
                else
                {
                    ddl_lunch_status.Enabled = true;
                    lbl_lunch_status_info.Visible = false;
                }
            }

            lbl_student_name_data.Text = dt.Rows[0]["FullName"].ToString();
            lbl_student_grade_data.Text = dt.Rows[0]["DisplayGrade"].ToString();
            lbl_student_id_data.Text = dt.Rows[0]["StudentID"].ToString();
            txt_legal_last_name.Text = dt.Rows[0]["LegalLastName"].ToString();
            txt_legal_first_name.Text = dt.Rows[0]["LegalFirstName"].ToString();
            txt_legal_middle_name.Text = dt.Rows[0]["LegalMiddleName"].ToString();
            txt_legal_suffix_name.Text = dt.Rows[0]["LegalSuffixName"].ToString();

            //Lunch Contact
            var txt_contact = dt.Rows[0]["ContactName"].ToString();
            if (txt_contact == "")
                lbl_lunch_contact_data.Text = "N/A";
            else
                lbl_lunch_contact_data.Text = txt_contact;

            // The hidden field keeps the status as stored, and btn_save_Click compares the new
            // selection against it. An empty status shows as "P". "A" is removed from the dropdown
            // by LoadLunchStatus, so for "A" the dropdown keeps its previous selection, and the
            // hidden value preserves "A" on save.
            String lunch_status = dt.Rows[0]["LunchStatus"].ToString();
            hdn_lunch_status_code_original.Value = lunch_status;
            if (lunch_status == "")
                ddl_lunch_status.SelectedValue = "P";
            else if (lunch_status != "A")
                ddl_lunch_status.SelectedValue = lunch_status;

            var gender = dt.Rows[0]["Gender"].ToString();
            var sex = dt.Rows[0]["BirthSex"].ToString();
            // Gender and birth sex are loaded into their dropdowns even when the IA sections are
            // hidden.
            ddl_gender_sensitive.SelectedValue = gender;
            ddl_sex_sensitive.SelectedValue = sex;

            // The economic fields are loaded only for a student whose lunch status is not "A",
            // matching the save logic, which writes them only under the same condition.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
            {
                if (lunch_status != "A")
                {
                    ddl_econ_ind.SelectedValue = dt.Rows[0]["MN_EconomicIndicator"].ToString();
                }
            }

            if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
            {
                if (lunch_status != "A")
                {
                    cb_economically_disadvantaged.Checked = Convert.ToBoolean(dt.Rows[0]["IsEconomicallyDisadvanted"]);
                }
            }
        }

        // Clears the typed search text in the combo box. The explicit Update refreshes the panel,
        // because this method also runs from asynchronous postbacks.
        wc_students.Text = "";
        update_panel_main.Update();
    }

    /// <summary>
    /// Changing the grade filter jumps to the first student of the new filter and records that
    /// choice in Session as well as in ViewState.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string studentID = LoadFirstStudent();
        pStuIDNum = studentID;
        Session["studentID"] = pStuIDNum;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        LoadStudentInfo();
        wc_students.Focus();
    }

    /// <summary>
    /// Fills the grade filter with the grades of the district or of the building, depending on
    /// where the user is logged in. The three fixed filters are inserted at indexes 0 to 2, and
    /// "Adults" is appended last only when there is at least one adult row. Items inserted from a
    /// string get the same text and value, which is why LoadFirstStudent and LoadStudents switch on
    /// these literal strings.
    /// </summary>
    protected void LoadGrades()
    {
        bool includeIepFlag = true;

        DataTable dt;
        DataTable dtAdultGrade;
        if (Lic_Specs.LoggedIntoDistrict() == true)
        {
            dt = Student.LoadGradesAllDistrict(includeIepFlag);
            dtAdultGrade = Student.LoadAdultGradeDistrict();
        }
        else
        {
            dt = Student.LoadGradesAllBuilding(includeIepFlag);
            dtAdultGrade = Student.LoadAdultGradeBuilding();
        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dt;
        ddl_grades.DataBind();

        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");

        if (dtAdultGrade.Rows.Count > 0)
        {
            int count = ddl_grades.Items.Count;
            ddl_grades.Items.Insert(count, "Adults");
        }
    }

    /// <summary>
    /// Binds the current student's lunch status history by pStuRefNum. The first column, the delete
    /// action, is shown only to users with edit rights.
    /// </summary>
    protected void LoadStudentLunchTransactions()
    {
        DataTable dt = Lunch.LoadStudentLunchStatusTransactions(pStuRefNum);

        gv_main.Columns[0].Visible = edit_allowed;

        gv_main.DataSource = dt;
        gv_main.DataBind();
        update_panel_main.Update();
    }

    /// <summary>
    /// Returns the StudentID of the first student for the selected filter, or "0" when none is
    /// found. The active and inactive filters first fall back to adults. If that is still empty,
    /// they switch the dropdown itself to "All" and load every student, so the filter the user sees
    /// can change as a side effect. A numeric grade value goes to the default branch.
    /// </summary>
    protected string LoadFirstStudent()
    {
        string grade = ddl_grades.SelectedValue;
        DataTable dt = new DataTable();

        bool show_IEP = true;
        bool includeAllActive = true;
        bool includeAllInactive = true;

        switch (grade)
        {
            case "All":
                includeAllActive = true;
                includeAllInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(show_IEP, includeAllActive, includeAllInactive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(show_IEP, includeAllActive, includeAllInactive);
                }

                // "All" falls back only to the adult list, without a further retry.
                if (dt.Rows.Count == 0)
                    dt = Student.LoadStudentNamesByGrade(((int)Common.Grade.Adult).ToString(), false);

                break;
            case "All Active":
                includeAllActive = true;
                includeAllInactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(show_IEP, includeAllActive, includeAllInactive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(show_IEP, includeAllActive, includeAllInactive);
                }

                if (dt.Rows.Count == 0)
                    dt = Student.LoadStudentNamesByGrade(((int)Common.Grade.Adult).ToString(), false);
                if (dt.Rows.Count == 0)
                {
                    //no student found, switch to All
                    ddl_grades.SelectedValue = "All";
                    includeAllActive = true;
                    includeAllInactive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(show_IEP, includeAllActive, includeAllInactive);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(show_IEP, includeAllActive, includeAllInactive);
                    }
                }

                break;
            case "All Inactive":
                includeAllActive = false;
                includeAllInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(show_IEP, includeAllActive, includeAllInactive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(show_IEP, includeAllActive, includeAllInactive);
                }

                if (dt.Rows.Count == 0)
                    dt = Student.LoadStudentNamesByGrade(((int)Common.Grade.Adult).ToString(), false);
                if (dt.Rows.Count == 0)
                {
                    //no student found, switch to All
                    ddl_grades.SelectedValue = "All";
                    includeAllActive = true;
                    includeAllInactive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(show_IEP, includeAllActive, includeAllInactive);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(show_IEP, includeAllActive, includeAllInactive);
                    }
                }

                break;
            case "Adults":
                dt = Student.LoadStudentNamesByGrade(((int)Common.Grade.Adult).ToString(), false);
                break;
            default:
                dt = Student.LoadStudentNamesByGrade(grade, includeAllActive);
                break;
        }

        if (dt.Rows.Count > 0)
            return dt.Rows[0]["StudentID"].ToString();
        return "0";
    }

    /// <summary>
    /// Marks a transaction deleted by setting IsBeenDeleted rather than removing the row. The
    /// update is restricted to both the row's sequence id and the current StuRefNum. A sequence id
    /// that is not a number makes the handler return silently. Rebinding afterwards lets
    /// gv_main_OnRowDataBound show the row as deleted.
    /// </summary>
    protected void gv_main_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        if (!edit_allowed)
            return;

        String student_lunch_transactions_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        string auto_sequence_id = ((TextBox) gv_main.Rows[e.RowIndex].FindControl("txt_sequence_id")).Text;
        long sequenceId;
        if (!long.TryParse(auto_sequence_id, out sequenceId))
            return;
        DataAccess.RunNonQueryTransaction("UPDATE " + student_lunch_transactions_table_name +
                                          " SET IsBeenDeleted = 1 WHERE AutoSequenceID = " + sequenceId +
                                          " AND StuRefNum = " + pStuRefNum + ";");
        LoadStudentLunchTransactions();
    }

    /// <summary>
    /// Writes the four legal name parts in one UPDATE. An empty box becomes SQL NULL, and other
    /// text is passed through StringCleaner and quoted. For IA it then saves gender and birth sex,
    /// and for states where IsRalvoBexState is true it logs a change event. Nothing on the page is
    /// reloaded afterwards.
    /// </summary>
    protected void btn_click_save_legal_name_changes(object sender, EventArgs e)
    {
        if (!edit_allowed)
            return;

        String stu_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string stuContactOtherTable = "StuContactRefOther";
        // The update username comes from the user object kept in Session.
        String username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string legal_last_name;
        string legal_first_name;
        string legal_middle_name;
        string legal_suffix_name;

        legal_last_name = txt_legal_last_name.Text;
        string legal_last_name_value = "";
        if (legal_last_name != "")
        {
            legal_last_name_value =
                "'" + (Common_thread_safe.StringCleaner(legal_last_name) + "'");
        }
        else
        {
            legal_last_name_value = "NULL";
        }

        legal_first_name = txt_legal_first_name.Text;
        string legal_first_name_value = "";
        if (legal_first_name != "")
        {
            legal_first_name_value =
                "'" + (Common_thread_safe.StringCleaner(legal_first_name) + "'");
        }
        else
        {
            legal_first_name_value = "NULL";
        }

        legal_middle_name = txt_legal_middle_name.Text;
        if (legal_middle_name != "")
        {
            legal_middle_name = "'" + (Common_thread_safe.StringCleaner(legal_middle_name) + "'");
        }
        else
        {
            legal_middle_name = "NULL";
        }

        legal_suffix_name = txt_legal_suffix_name.Text;
        if (legal_suffix_name != "")
        {
            legal_suffix_name = "'" + (Common_thread_safe.StringCleaner(legal_suffix_name) + "'");
        }
        else
        {
            legal_suffix_name = "NULL";
        }

        DataAccess.RunNonQueryTransaction(
            "UPDATE " + stu_table_name + " SET LegalLastName = " + legal_last_name_value + ", LegalFirstName = " +
            legal_first_name_value +
            ", LegalMiddleName = " + legal_middle_name + ", LegalSuffixName = " + legal_suffix_name +
            ", UpdateUsername = '"
            + username + "' , UpdateDate = NOW() WHERE StuRefNum=" + pStuRefNum + ";");

        // Save the sensitive data for genders/biological sex
        String lic_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        // Gender and birth sex are saved only when their sections are visible. Those visibility
        // flags were set on the first load and carried through postbacks, so the preference checks
        // are not repeated here.
        if (lic_state == "IA")
        {
            // save the gender
            if (ph_gender_sensitive.Visible)
            {
                DataAccess.RunNonQueryTransaction("UPDATE " + stu_table_name + " SET Gender = '" +
                                                  ddl_gender_sensitive.SelectedValue + "' WHERE StuRefNum = " +
                                                  pStuRefNum + ";");
            }

            // save the biological sex
            if (ph_sex_sensitive.Visible)
            {
                // Birth sex lives in StuContactRefOther, not in the Students table, so it needs
                // its own update.
                DataAccess.RunNonQueryTransaction("UPDATE " + stuContactOtherTable + " SET BirthSex = '" +
                                                  ddl_sex_sensitive.SelectedValue + "' WHERE StuRefNum = " +
                                                  pStuRefNum + ";");
            }
        }

        if (Common.IsRalvoBexState())
        {
            short beginYear =
                Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            int endYear = beginYear + 1;
            // Builds a four-digit school year code from the last two digits of each year. For
            // example, a begin year ending in 24 gives an end year ending in 25 and the code
            // "2425".
            var schoolYear =
                String.Format("{0:00}{1:00}", beginYear % 100, endYear % 100);

            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
            // The event is logged only for a student that IsInterestingRalvoBexStudent accepts for
            // that school year.
            var isInterestingRalvoBexStudent = Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, schoolYear);
            if (isInterestingRalvoBexStudent)
            {
                var stateId = Utilities.GetStateIdFromRefNum(conn, pStuRefNum, schoolYear, lic_state);
                RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "UPDATE",
                    "StudentExpanded", isInterestingRalvoBexStudent, stateId, pStuRefNum, username,
                    schoolYear, "Edit Student Sensitive Data: ");
            }
        }
    }

    /// <summary>
    /// Saves the lunch status and the state's economic field, logs a state event, then reloads the
    /// page data and hides the date controls again. pStuRefNum must hold a numeric ref number,
    /// because Convert.ToInt64 throws on an empty string.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        if (!edit_allowed)
            return;

        String stu_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        long this_student_refnum = Convert.ToInt64(pStuRefNum);
        String username = ((CurrentUserSettings) Session["currUserObject"]).UserName;

        string effective_date = Common_thread_safe.ReformatDateForMySQL(txt_effective_date.Text);
        // ReformatDateForMySQL is applied a second time, to its own output.
        effective_date = Common_thread_safe.ReformatDateForMySQL(effective_date);

        string original_lunch_status_code = hdn_lunch_status_code_original.Value;

        // A stored status of "A" is never replaced, because "A" is not in the dropdown. Any other
        // original status takes the user's selection.
        string final_lunch_status = "";
        if (original_lunch_status_code == "A")
            final_lunch_status = "A";
        else
            final_lunch_status = ddl_lunch_status.SelectedValue;

        // A status change is recorded with the effective date and username only when the status
        // actually differs from the loaded one.
        if (final_lunch_status != original_lunch_status_code)
            Lunch.StudentLunchStatusChange(this_student_refnum, final_lunch_status, effective_date, username);

        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
        {
            if (final_lunch_status != "A")
            {
                // The indicator's selected value goes into the query unquoted, as a number.
                DataAccess.RunNonQueryTransaction("UPDATE " + stu_table_name + " SET MN_EconomicIndicator = " +
                                                  ddl_econ_ind.SelectedValue + " WHERE StuRefNum = " +
                                                  pStuRefNum + ";");
            }
        }

        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
        {
            if (final_lunch_status != "A")
            {
                // Checked.ToString() gives "True" or "False", which MySQL reads as boolean
                // literals.
                DataAccess.RunNonQueryTransaction("UPDATE " + stu_table_name + " SET IsEconomicallyDisadvanted = " +
                                                  cb_economically_disadvantaged.Checked.ToString() +
                                                  " WHERE StuRefNum = " + pStuRefNum + ";");
            }
        }

        //Logged whether or not the status changed, since economic data can be changed without changing status
        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
        {
            if (Common.IsInterestingSifStudent(pStuRefNum))
                Common.Insert_SIF_Event(pStuRefNum, "CHANGE", "StudentSchoolEnrollment", "A",
                    "Edit Student Sensitive Data");
        }
        else if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
        {
            //logging RalvoBex event for realtime extract
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
            // Uses the same two-digit school year code as the legal-name save.
            short beginYear =
                Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            int endYear = beginYear + 1;
            var schoolYear =
                String.Format("{0:00}{1:00}", beginYear % 100, endYear % 100);
            string stateCode = Lic_Specs.CurrentBuildingSpecs().lic_State;
            var stateId = Utilities.GetStateIdFromRefNum(conn, pStuRefNum.ToString(), schoolYear, stateCode);
            RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "UPDATE", "SSFSPA",
                true, stateId, pStuRefNum, username, schoolYear, "Edit Student Sensitive Data: ");
        }

        // Reloads the student and the history so the grid shows any new transaction. The reset
        // below also locks save until the next change.
        LoadStudentInfo();
        LoadStudentLunchTransactions();

        //Hide
        lbl_effective_date.Visible = false;
        txt_effective_date.Visible = false;
        img_btn1.Visible = false;
        CalendarExtender1.Enabled = false;
        btn_save.Enabled = false;
    }

    /// <summary>
    /// Binds the lunch status codes with their descriptions, then removes "A", so that status can
    /// only come from the database and never from a user's choice.
    /// </summary>
    protected void LoadLunchStatus()
    {
        String lunchstatusTable = "static_lunchstatus";

        string sql_lunch_status = "SELECT LunchStatusCode AS value, LunchStatusCodeDescription AS text FROM " +
                                  lunchstatusTable + ";";
        DataTable dt_lunch_status = DataAccess.RunSqlQuerywithDataTable(sql_lunch_status);

        ddl_lunch_status.DataTextField = "text";
        ddl_lunch_status.DataValueField = "value";
        ddl_lunch_status.DataSource = dt_lunch_status;
        ddl_lunch_status.DataBind();
        ddl_lunch_status.Items.Remove(ddl_lunch_status.Items.FindByValue("A"));
    }

    /// <summary>
    /// Only MN builds bind the economic indicator list. For other states the dropdown is left
    /// unbound, and its section is hidden by Page_Load.
    /// </summary>
    protected void LoadEconInd()
    {
        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
        {
            DataTable dtEconInd = Student.LoadEconomicIndicator_MN();

            ddl_econ_ind.DataTextField = "text";
            ddl_econ_ind.DataValueField = "value";
            ddl_econ_ind.DataSource = dtEconInd;
            ddl_econ_ind.DataBind();
        }
    }

    /// <summary>
    /// Rows whose cb_deleted box is checked get their first cell, the delete action, disabled and
    /// their text italicized, so a soft-deleted transaction stays visible but cannot be deleted
    /// again.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox cb_deleted = ((CheckBox) e.Row.FindControl("cb_deleted"));
            if (cb_deleted.Checked)
            {
                e.Row.Cells[0].Enabled = false;
                e.Row.Font.Italic = true;
            }
        }
    }

    /// <summary>
    /// Mirrors LoadFirstStudent's filter switch, but passes a row limit and search expression
    /// through for the active/inactive/all cases, and never switches the dropdown to "All". The
    /// adult and numeric-grade branches ignore both the limit and the expression. Empty strings for
    /// both, as the previous/next buttons pass, request the whole list.
    /// </summary>
    protected DataTable LoadStudents(String limit, String expression, String grade)
    {
        DataTable dt = new DataTable();

        bool include_IEP = true;
        bool includeAllActive = true;
        bool includeAllInactive = true;

        switch (grade)
        {
            case "All":
                includeAllActive = true;
                includeAllInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(include_IEP, limit, expression, includeAllActive,
                        includeAllInactive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(include_IEP, limit, expression, includeAllActive,
                        includeAllInactive);
                }

                if (dt.Rows.Count == 0)
                    dt = Student.LoadStudentNamesByGrade(((int)Common.Grade.Adult).ToString(), false);

                break;
            case "All Active":
                includeAllActive = true;
                includeAllInactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(include_IEP, limit, expression, includeAllActive,
                        includeAllInactive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(include_IEP, limit, expression, includeAllActive,
                        includeAllInactive);
                }

                if (dt.Rows.Count == 0)
                    dt = Student.LoadStudentNamesByGrade(((int)Common.Grade.Adult).ToString(), false);

                break;
            case "All Inactive":
                includeAllActive = false;
                includeAllInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(include_IEP, limit, expression, includeAllActive,
                        includeAllInactive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(include_IEP, limit, expression, includeAllActive,
                        includeAllInactive);
                }

                if (dt.Rows.Count == 0)
                    dt = Student.LoadStudentNamesByGrade(((int)Common.Grade.Adult).ToString(), false);

                break;
            case "Adults":
                dt = Student.LoadStudentNamesByGrade(((int)Common.Grade.Adult).ToString(), false);
                break;
            default:
                dt = Student.LoadStudentNamesByGrade(grade, includeAllActive);
                break;
        }


        return dt;
    }

    /// <summary>
    /// Fills the combo box on demand as the user types. The typed text is cleaned and passed as the
    /// search expression, results are capped at 150 rows, and they are shown as FullName with
    /// StudentID values.
    /// </summary>
    protected void wc_student_ItemsRequested(Object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        short inputLimitStudent = 150;
        string limit = "LIMIT " + inputLimitStudent.ToString();
        DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// A non-empty selection becomes the new student in both Session and ViewState. An empty one
    /// restores the id already held in Session. Either way, the details and history are reloaded
    /// afterwards.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(Object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string studentID = wc_students.SelectedValue;

        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        if (studentID != "")
        {
            Session["studentID"] = studentID;
            pStuIDNum = studentID;

            //Set txtbox to empty to avoid problem
            wc_students.Text = "";
            wc_students.Focus();
        }
        else
        {
            wc_students.SelectedValue = Session["studentID"].ToString();
            pStuIDNum = Session["studentID"].ToString();
            wc_students.Focus();
        }

        LoadStudentInfo();
        LoadStudentLunchTransactions();
        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the previous student in the full, unlimited list of the current filter, matching
    /// the current student by StuRefNum. Position 0 wraps to the last row, and so does a student
    /// not found in the list, because current_position stays 0. For example, with 5 rows, a current
    /// student at index 3 moves to index 2, and one at index 0 moves to index 4.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        int staff_list_count = dt.Rows.Count - 1;

        int current_position = 0;
        String tempStuRefNum = "";
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            tempStuRefNum = dt.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == tempStuRefNum)
            {
                current_position = i;
                break;
            }
        }

        String stuRefNum = "";
        String stuID = "";

        if (current_position == 0) //switch to the other side of the list
        {
            stuRefNum = dt.Rows[staff_list_count]["StuRefNum"].ToString();
            stuID = dt.Rows[staff_list_count]["StudentID"].ToString();
        }
        else
        {
            stuRefNum = dt.Rows[current_position - 1]["StuRefNum"].ToString();
            stuID = dt.Rows[current_position - 1]["StudentID"].ToString();
        }

        wc_students.SelectedValue = stuID;
        Session["studentID"] = stuID;
        // pStuRefNum is set here directly, ahead of LoadStudentInfo, which sets it again from the
        // loaded row.
        pStuRefNum = stuRefNum;
        pStuIDNum = stuID;
        LoadStudentInfo();
        LoadStudentLunchTransactions();
        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the next student in the same full list, wrapping from the last row back to row 0. A
    /// current student not in the list leaves current_position at 0, so the move lands on row 1.
    /// With a single row, index 0 is also the last index, so the same student is reloaded.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        int staff_list_count = dt.Rows.Count - 1;

        int current_position = 0;
        String tempStuRefNum = "";
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            tempStuRefNum = dt.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == tempStuRefNum)
            {
                current_position = i;
                break;
            }
        }

        String stuRefNum = "";
        String stuID = "";

        if (current_position == staff_list_count)
        {
            stuRefNum = dt.Rows[0]["StuRefNum"].ToString();
            stuID = dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            stuRefNum = dt.Rows[current_position + 1]["StuRefNum"].ToString();
            stuID = dt.Rows[current_position + 1]["StudentID"].ToString();
        }

        wc_students.SelectedValue = stuID;
        Session["studentID"] = stuID;
        pStuRefNum = stuRefNum;
        pStuIDNum = stuID;
        LoadStudentInfo();
        LoadStudentLunchTransactions();
        wc_students.Focus();
    }

    /// <summary>
    /// Colors each filter option and the dropdown itself: "All Active" and "All Inactive" get their
    /// own backgrounds, and everything else gets white. ListItem attributes are not kept in view
    /// state, so every handler that re-renders the dropdown calls this again.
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
}
