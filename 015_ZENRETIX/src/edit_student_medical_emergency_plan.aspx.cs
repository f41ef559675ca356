/*
 * Code-behind for a page that shows one student at a time and edits that student's medical
 * emergency plan: a narrative kept as dated revisions, plus a grid of attached files. The grade
 * dropdown and the load-on-demand student combo box pick a StudentID, which is kept in
 * Session["studentID"] and turned into a StuRefNum held in ViewState. LoadStudentData fills the
 * header labels and calls LoadMedicalPlansLinks, which reloads the plan rows, passes narrative
 * rows to CheckNonAttachments and binds file rows to the grid. Every save, delete, import or grid
 * edit ends by calling LoadMedicalPlansLinks again, with hdn_autosequence_id naming the narrative
 * revision to show.
 */
using GalmeNia;
using TelmeLio;
using LanroVan;
using NorleTro;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public class edit_student_medical_emergency_plan : System.Web.UI.Page
{
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected Label lbl_grade;
    protected DropDownList ddl_grades;
    protected Label lbl_find;
    protected RadComboBox wc_students;
    protected Button btn_previous_student;
    protected Button btn_next_student;
    protected UpdatePanel update_panel_student_info;
    protected Panel pnl_student_info;
    protected Label lbl_student_name;
    protected Label Label4;
    protected Label Label5;
    protected Label Label6;
    protected Label lbl_full_name;
    protected Label lbl_grade_level;
    protected Label lbl_student_id;
    protected Label lbl_birthdate;
    protected UpdatePanel update_panel_narrative;
    protected Button btn_save;
    protected Button btn_delete;
    protected Button btn_import_from_prior_year;
    protected CheckBox cb_share_with_teachers;
    protected Label lbl_revisions;
    protected DropDownList ddl_revisions;
    protected Label lbl_entered_by;
    protected Label lbl_Read_Only;
    protected Panel pnl_medical_emergency_plan_student;
    protected UpdatePanel update_panel_medical_emergency_plan;
    /// <summary>
    /// Server controls and hidden fields that the handlers below read, refresh or toggle between
    /// postbacks.
    /// </summary>
    protected HiddenField hdn_concurrency_medical_emergency_plan;
    /// <summary>
    /// Holds the FileUploadID of the narrative revision being shown or edited. A value of "" or
    /// "-1" means none; CheckNonAttachments then falls back to the newest revision and btn_save
    /// sends -1.
    /// </summary>
    protected HiddenField hdn_autosequence_id;
    /// <summary>
    /// Filled by CheckNonAttachments with the shown revision's DateCreated, after it has been
    /// converted to the district time zone.
    /// </summary>
    protected HiddenField hdn_original_entry_date;
    protected HiddenField hdn_file_upload_id;
    /// <summary>
    /// Editor for the narrative text; its Content is saved as the FileDescription of a plan row
    /// that has no file.
    /// </summary>
    protected RadEditor rad_txt_narrative;
    protected UpdatePanel update_panel_file;
    protected Label lbl_medical_plan_attachment;
    protected LinkButton lb_add_row;
    protected LinkButton lb_save_add;
    protected LinkButton lb_cancel_add;
    protected Panel pnl_medical_plan_attachment;
    protected Panel pnl_medical_plan_attachment_add;
    /// <summary>
    /// Editable one-row grid used only while adding an attachment; lb_add_row shows it and hides
    /// gv_medical_plan, while lb_cancel_add and every current-year reload reverse that.
    /// </summary>
    protected GridView gv_medical_plan_attachment_add;
    /// <summary>
    /// Grid of the current year's plan rows that have a file attached, bound newest FileUploadID
    /// first.
    /// </summary>
    protected GridView gv_medical_plan;
    protected LinkButton lb_health_history;
    protected LinkButton lb_immunizations;
    protected LinkButton lb_medications;
    protected LinkButton lb_visit_log;
    protected LinkButton lb_health_custom_fields;

    /// <summary>
    /// Editing privilege, read once on first load and kept in ViewState so it survives postbacks;
    /// it reads as false until set.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (this.ViewState["edit_allowed"] == null)
            {
                return false;
            }

            return (bool)this.ViewState["edit_allowed"];
        }
        set { this.ViewState["edit_allowed"] = value; }
    }

    /// <summary>
    /// Reference number of the student on screen and the key for every plan and file query;
    /// ViewState-backed and empty until a student is loaded.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            var t = (string)this.ViewState["StuRefNum"];
            return t ?? string.Empty;
        }
        set { this.ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// Set on first load from the current user's StateRptPriv; ViewState-backed and 0 until set.
    /// </summary>
    public int health_Privs
    {
        get
        {
            if (this.ViewState["health_Privs"] == null)
            {
                return 0;
            }

            return (int)this.ViewState["health_Privs"];
        }
        set { this.ViewState["health_Privs"] = value; }
    }

    public string pDistrictTimeZoneValue
    {
        get
        {
            var t = (string)this.ViewState["pDistrictTimeZoneValue"];
            return t ?? string.Empty;

        }
        set { this.ViewState["pDistrictTimeZoneValue"] = value; }
    }

    /// <summary>
    /// District time zone name read on first load. CheckNonAttachments passes it to
    /// TimeZoneInfo.FindSystemTimeZoneById, so it must match a time zone ID known to the server.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            var t = (string)this.ViewState["pDistrictTimeZoneText"];
            return t ?? string.Empty;

        }
        set { this.ViewState["pDistrictTimeZoneText"] = value; }
    }
    /// <summary>
    /// All setup runs only on the first request; later postbacks rely on ViewState and the event
    /// handlers below to change the student or the plan.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        var tableName_Student = SqlTableDefinitions.GetAYearTablename("Students");
        if (!this.Page.IsPostBack)
        {
            // The page starts with the not-in-district panel shown and the in-district panel
            // hidden.
            this.pnl_notindistrict.Visible = true;
            this.pnl_indistrict.Visible = false;

            // Privilege 5 decides whether the read-only label shows. The result is stored in
            // ViewState for later requests.
            this.edit_allowed = CurrentUserSettings.GetCurrentUserPriv(5);          // load current privileges
            if (!this.edit_allowed)
            {
                this.lbl_Read_Only.Visible = true;
            }
            this.health_Privs = CurrentUserSettings.GetCurrentUserSettings().StateRptPriv;

            #region - Current District Time Zone

            /*~~ CURRENT DISTRICT TIMEZONE -VALUE AND TEXT ~~*/
            var buildingnumber_int = 0;
            var tablename_Admin = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", buildingnumber_int);
            // Settings come from the building-number-0 variant of SysInfo_AdminInfo. Only its
            // first row is read, so the table is expected to hold at least one row.
            var dtDistrictTimeZone_Src = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + tablename_Admin + ";");
            this.pDistrictTimeZoneValue = dtDistrictTimeZone_Src.Rows[0]["TimeZoneValue"].ToString();
            this.pDistrictTimeZoneText = dtDistrictTimeZone_Src.Rows[0]["TimeZoneText"].ToString();
            #endregion

            // Grades must be bound before the color change and before LoadFirstStudent, because
            // both read the selection in ddl_grades. On first load that selection is index 0, "All
            // Active".
            this.LoadGrades();
            this.ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);                           // change grade dropdown back ground color

            #region - Code for switching screens from edit Students - If needed

            // Based upon the link from Edit-Student; set the Student ID
            if ((Request.QueryString["StudentID"] != "") && (Request.QueryString["StudentID"] != null))
            {
                // Only a StudentID that parses as a long is copied into the session. A non-numeric
                // query value is ignored, and the last student viewed is used instead.
                var studentid = Request.QueryString.GetValues("StudentID").GetValue(0).ToString();
                long studentIDlong;
                var result = long.TryParse(studentid, out studentIDlong);
                if (result)
                {
                    Session["studentID"] = studentid;
                }
            }
            #endregion

            #region - Load A Student if there is on
            //load the first student on the current roster selection
            var firstStudent = this.LoadFirstStudent();
          
            //pick up the id from the student from last time
            var lastStudentViewed_ID = "0";
            // A missing session entry is treated like "0", meaning no student has been viewed yet
            // in this session.
            if (Session["studentID"] == null)
            {
                lastStudentViewed_ID = "0";

            }
            else
            {
                lastStudentViewed_ID = Session["studentID"].ToString();
            }

            //if the student is 0, that means this is a new session and need to pickup the first student
            if (lastStudentViewed_ID == "0")
            {
                // With no earlier student, the page shows the first student of the current grade
                // filter, or "" when that filter finds nobody.
                this.wc_students.SelectedValue = firstStudent;
            }
            else
            {
                this.wc_students.SelectedValue = lastStudentViewed_ID;    // pickup student id
                
                //if the completer comes back blank, it means an student was just deleted so need to pick up the first student again
                if (wc_students.SelectedValue == "")
                {
                    this.wc_students.SelectedValue = firstStudent;
                }
                else
                {
                    #region - Set Grade Based Upon Student's Grade Membership Choice
                    // Checks whether the remembered student is on the current roster; the ID is
                    // the combo box value, already known to be non-empty here.
                    DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + tableName_Student + " WHERE StudentID = " + wc_students.SelectedValue + ";");
                    if (dt.Rows.Count == 0)
                    {
                        // No row means the student is gone from this year's table. The session
                        // entry is cleared and the page requests itself again, so the reload takes
                        // the first-student path above.
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return; // stop method   
                    }
                    else
                    {
                        if (Convert.ToBoolean(dt.Rows[0]["IsMember"]) == false)        // Have the grade drop down jump to the All Student if the current select student is not on the current roster
                        {
                            // Index 2 is "All", because LoadGrades inserts "All Active", "All
                            // Inactive" and "All" at positions 0 to 2. This keeps a non-member
                            // student inside the visible filter.
                            ddl_grades.SelectedIndex = 2;
                            ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);                           // change grade dropdown back ground color
                        }
                    }
                    #endregion
                }
            }
            Session["studentID"] = this.wc_students.SelectedValue;   // Maintain current student in session dropdown objects

            #endregion

            #region - Get Student RefNumber

            var s_id = this.wc_students.SelectedValue;
            // A selection of "0" loads nothing. Otherwise the StuRefNum is looked up, stored in
            // ViewState for later postbacks, and the student's data and plans are loaded.
            if (s_id != "0")
            {
                DataTable dt_ref = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tableName_Student + " WHERE StudentID = " + s_id + ";");
                var s_refnum = dt_ref.Rows[0]["StuRefNum"].ToString();          // set student ref num
                this.pStuRefNum = s_refnum;
                this.LoadStudentData(s_refnum);
            }
            #endregion

            // set focus back to student dropdown refresh
            this.wc_students.Focus();
        }        //End of Post Back
    }

    /// <summary>
    /// Returns the StudentID of the first row the grade filter yields, or "" when every fallback is
    /// empty. "All" covers active and inactive students, the two status filters pick one status,
    /// and "Adults" and numeric grades load by grade. District or building scope follows
    /// Lic_Specs.LoggedIntoDistrict(). Empty results fall back to grade "98", which LoadStudentData
    /// displays as 'Adult'. For the two status filters, a result that is still empty also switches
    /// ddl_grades to "All" and loads everyone.
    /// </summary>
    protected string LoadFirstStudent()
    {
        var grade = this.ddl_grades.SelectedValue;
        var dt = new DataTable();
        var isShowannualdetails = true;
        var isCurrentlyActive = true;
        var isCurrentlyInActive = true;

        // The three filter items are inserted by LoadGrades with text and value equal, so their
        // text is matched here; any other value is a grade number from the GradeNumber column.
        switch (grade)
        {
            
            case "All":
                    isCurrentlyActive = true;
                    isCurrentlyInActive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(isShowannualdetails, isCurrentlyActive, isCurrentlyInActive);
                        if (dt.Rows.Count == 0)
                        {
                            dt = Student.LoadStudentNamesByGrade("98", false);
                        }

                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(isShowannualdetails, isCurrentlyActive, isCurrentlyInActive);
                        if (dt.Rows.Count == 0)
                        {
                            dt = Student.LoadStudentNamesByGrade("98", false);
                        }
                    }

                    break;
                case "All Active":
                    isCurrentlyActive = true;
                    isCurrentlyInActive = false;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(isShowannualdetails, isCurrentlyActive, isCurrentlyInActive);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(isShowannualdetails, isCurrentlyActive, isCurrentlyInActive);
                    }
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                        if (dt.Rows.Count == 0)
                        {
                            // Changes the visible filter to match the students actually loaded:
                            // with no active students and no adults, the page falls back to
                            // everyone.
                            this.ddl_grades.SelectedValue = "All";
                            isCurrentlyActive = true;
                            isCurrentlyInActive = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                            {
                                dt = Student.LoadStudentNamesDistrict(isShowannualdetails, isCurrentlyActive, isCurrentlyInActive);
                            }
                            else
                            {
                                dt = Student.LoadStudentNamesBuilding(isShowannualdetails, isCurrentlyActive, isCurrentlyInActive);
                            }
                        }
                    }

                    break;
                case "All Inactive":
                    isCurrentlyActive = false;
                    isCurrentlyInActive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(isShowannualdetails, isCurrentlyActive, isCurrentlyInActive);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(isShowannualdetails, isCurrentlyActive, isCurrentlyInActive);
                    }
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                        if (dt.Rows.Count == 0)
                        {
                            this.ddl_grades.SelectedValue = "All";
                            isCurrentlyActive = true;
                            isCurrentlyInActive = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                            {
                                dt = Student.LoadStudentNamesDistrict(isShowannualdetails, isCurrentlyActive, isCurrentlyInActive);
                            }
                            else
                            {
                                dt = Student.LoadStudentNamesBuilding(isShowannualdetails, isCurrentlyActive, isCurrentlyInActive);
                            }
                        }
                    }

                    break;
                    case "Adults":
                        dt = Student.LoadStudentNamesByGrade("98", false); 
                        break;
                    // A grade number loads only students flagged currently active in that grade;
                    // for example, value "3" calls LoadStudentNamesByGrade("3", true).
                    default:
                    isCurrentlyActive = true;
                    dt = Student.LoadStudentNamesByGrade(grade, isCurrentlyActive);
                    break;
            }

            // Only the first row's StudentID is used, in whatever order the Student loaders return
            // rows.
            return dt.Rows.Count > 0 ? dt.Rows[0]["StudentID"].ToString() : "";

    }

    /// <summary>
    /// Builds the full student list for a filter; the combo box and previous/next navigation both
    /// use it. It follows LoadFirstStudent's branches, passing limit and expression to the district
    /// and building loaders; callers here pass empty strings. An empty status filter only falls
    /// back to grade "98" and never switches ddl_grades to "All".
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        var dt = new DataTable();
        var isShowannualdetails = true;
        var isCurrentlyActive = true;
        var isCurrentlyInActive = true;

        switch (grade)
        {
            case "All":
                    isCurrentlyActive = true;
                    isCurrentlyInActive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(isShowannualdetails, limit, expression, isCurrentlyActive, isCurrentlyInActive);
                        if (dt.Rows.Count == 0)
                        {
                            dt = Student.LoadStudentNamesByGrade("98", false);
                        }
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(isShowannualdetails, limit, expression, isCurrentlyActive, isCurrentlyInActive);
                        if (dt.Rows.Count == 0)
                        {
                            dt = Student.LoadStudentNamesByGrade("98", false);
                        }
                    }

                    break;
                case "All Active":
                    isCurrentlyActive = true;
                    isCurrentlyInActive = false;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(isShowannualdetails, limit, expression, isCurrentlyActive, isCurrentlyInActive);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(isShowannualdetails, limit, expression, isCurrentlyActive, isCurrentlyInActive);
                    }

                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    break;
                case "All Inactive":
                    isCurrentlyActive = false;
                    isCurrentlyInActive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(isShowannualdetails, limit, expression, isCurrentlyActive, isCurrentlyInActive);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(isShowannualdetails, limit, expression, isCurrentlyActive, isCurrentlyInActive);
                    }

                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    break;
                    case "Adults":
                        dt = Student.LoadStudentNamesByGrade("98", false);
                        break;
                    default:
                    isCurrentlyActive = true;
                    dt = Student.LoadStudentNamesByGrade(grade, isCurrentlyActive);
                    break;
            }

            return dt;
        }

        /// <summary>
        /// Load-on-demand handler. Each request rebinds the whole list for the current grade
        /// filter, showing FullName and submitting StudentID.
        /// </summary>
        protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            var dtStudentDemographics = this.LoadStudents("", "", this.ddl_grades.SelectedValue);
            this.wc_students.DataTextField = "FullName";
            this.wc_students.DataValueField = "StudentID";
            this.wc_students.DataSource = dtStudentDemographics;
            this.wc_students.DataBind();
        }

        /// <summary>
        /// Handles a pick in the combo box. Only a non-empty value that parses as a long is acted
        /// on; anything else just returns focus to the box.
        /// </summary>
        protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            string OriginalTablename = SqlTableDefinitions.GetAYearTablename("Students");
            string selectedStudent_Str = wc_students.SelectedValue;
            long selectedStudent_Long;
            if (selectedStudent_Str != "" && long.TryParse(selectedStudent_Str, out selectedStudent_Long))
            {
                this.Session["studentID"] = selectedStudent_Str;   // Save the ID to the Session for later use

                this.ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);                           // change grade dropdown back ground color

                // The parsed long, not the raw text, goes into the query. The student is expected
                // to exist, since Rows[0] is read directly.
                var dt_ref = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + OriginalTablename + " WHERE StudentID = " + selectedStudent_Long + ";");
                var s_refnum = dt_ref.Rows[0]["StuRefNum"].ToString();          // set student ref num
                this.pStuRefNum = s_refnum;

                //Clear out msg area
                hdn_autosequence_id.Value = "";
                rad_txt_narrative.Content = "";

                // The revision ID was cleared just above, so CheckNonAttachments shows this
                // student's newest narrative rather than looking for the previous student's
                // revision ID.
                LoadStudentData(this.pStuRefNum);
            }

            // set focus back to student dropdown refresh
            this.wc_students.Focus();
        }

        /// <summary>
        /// Moves to the previous student in the current filter's list, wrapping around. The list is
        /// rebuilt on each click and the current student is found by StuRefNum. If that student is
        /// first or not found, currIndex stays 0 and the last row is taken. Example with 5 rows:
        /// index 3 goes to 2, and index 0 goes to 4. The list must hold at least one row.
        /// </summary>
        protected void btn_previous_student_Click(object sender, EventArgs e)
        {
            var dt_all_students = this.LoadStudents("", "", this.ddl_grades.SelectedValue);
            this.ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);                           // change grade dropdown back ground color

            //  Have to get the last number
            var nextIndex = dt_all_students.Rows.Count - 1;
            var currIndex = 0;

            var s_refnum = "";
            for (var i = 0; i < dt_all_students.Rows.Count; i++)
            {
                // ReSharper disable once UseIndexedProperty
                s_refnum = dt_all_students.Rows[i]["StuRefNum"].ToString();
                if (this.pStuRefNum == s_refnum)
                {
                    currIndex = i;
                    break;
                }
            }

            //  Not Found -- 1st
            var final_s_refnum = "";
            var s_id = "";
            if (currIndex == 0)
            {
                final_s_refnum = dt_all_students.Rows[nextIndex]["StuRefNum"].ToString();
                s_id = dt_all_students.Rows[nextIndex]["StudentID"].ToString();
            }
            else
            {
                final_s_refnum = dt_all_students.Rows[(currIndex - 1)]["StuRefNum"].ToString();
                s_id = dt_all_students.Rows[(currIndex - 1)]["StudentID"].ToString();
            }

            // Combo box, session and ViewState are updated together so later postbacks and a
            // reload agree on the student. The revision ID and editor are then cleared so the
            // newest narrative is shown.
            this.wc_students.SelectedValue = s_id;
            this.Session["studentID"] = s_id;
            this.pStuRefNum = final_s_refnum;  //set stuRefNum

            //Clear out msg area
            hdn_autosequence_id.Value = "";
            rad_txt_narrative.Content = "";

            this.LoadStudentData(this.pStuRefNum);

            // set focus back to student dropdown refresh
            this.wc_students.Focus();
        }

        /// <summary>
        /// Mirror of the previous button, moving forward with wrap-around: the last index returns
        /// to row 0, otherwise currIndex + 1 is taken. Example with 5 rows: index 4 goes to 0, and
        /// index 1 goes to 2. A student not found leaves currIndex at 0, so row 1 is chosen when
        /// the list has more than one row.
        /// </summary>
        protected void btn_next_student_Click(object sender, EventArgs e)
        {
            var dt_all_students = this.LoadStudents("", "", this.ddl_grades.SelectedValue);
            this.ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);                           // change grade dropdown back ground color

            var lastIndex = dt_all_students.Rows.Count - 1;
            var currIndex = 0;

            var s_refnum = "";
            for (var i = 0; i < dt_all_students.Rows.Count; i++)
            {
                // ReSharper disable once UseIndexedProperty
                s_refnum = dt_all_students.Rows[i]["StuRefNum"].ToString();
                if (this.pStuRefNum == s_refnum)
                {
                    currIndex = i;
                    break;
                }
            }

            //  Not Found -- 1st
            var final_s_refnum = "";
            var s_id = "";
            if (currIndex == lastIndex)
            {
                final_s_refnum = dt_all_students.Rows[0]["StuRefNum"].ToString();
                s_id = dt_all_students.Rows[0]["StudentID"].ToString();
            }
            else
            {
                final_s_refnum = dt_all_students.Rows[(currIndex + 1)]["StuRefNum"].ToString();
                s_id = dt_all_students.Rows[(currIndex + 1)]["StudentID"].ToString();
            }

            this.wc_students.SelectedValue = s_id;
            this.Session["studentID"] = s_id;
            this.pStuRefNum = final_s_refnum;  //set stuRefNum

            //Clear out msg area
            hdn_autosequence_id.Value = "";
            rad_txt_narrative.Content = "";

            this.LoadStudentData(this.pStuRefNum);

            // set focus back to student dropdown refresh
            this.wc_students.Focus();
        }

        /// <summary>
        /// Shows another narrative revision. The chosen FileUploadID goes into hdn_autosequence_id
        /// first, because the reload through LoadMedicalPlansLinks and CheckNonAttachments reads it
        /// to fill the editor and set the read-only state.
        /// </summary>
        protected void ddl_revisions_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.hdn_autosequence_id.Value = this.ddl_revisions.SelectedValue;
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            var Year1_Str = HttpContext.Current.Session["currentSQLYear"].ToString();
            var stuRefnum = this.pStuRefNum;
            var results = this.LoadMedicalPlansLinks(stuRefnum, myConnection, Year1_Str);

            // Annual Details: Only allow delete rights: to latest year
            if (this.ddl_revisions.SelectedIndex == 0)
                this.btn_delete.Enabled = true;
            else
                this.btn_delete.Enabled = false;

            // set focus back to student dropdown refresh
            this.wc_students.Focus();
            // Both update panels are asked to re-render so the changed narrative and plan controls
            // reach the browser on a partial postback.
            this.update_panel_narrative.Update();
            this.update_panel_medical_emergency_plan.Update();
        }

        /// <summary>
        /// Fills the header labels for one student, then loads that student's plans for the session
        /// year. StuRefNum is placed into the SQL as a bare number.
        /// </summary>
        protected void LoadStudentData(string StuRefNum)
        {
            var tableName_Student = SqlTableDefinitions.GetAYearTablename("Students");
            var tableName_GradeKind = "static_kindergartengroups";

            // GET CORE STUDENT INFO
            var query = "SELECT "
                  + "s.StudentID "
                  + ", s.StuRefNum "
                  + ", s.LastName "
                  + ", s.FirstName "
                  + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF "
                  + ", s.Grade "
                  + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade "
                  + ", DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate "
                  + ", TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge "
                  + "FROM " + tableName_Student + " s "
                  + "JOIN " + tableName_GradeKind + " x "
                  + "ON s.KindergartenGroup = x.KindergartenGroupType "
                  + "WHERE s.StuRefNum = " + StuRefNum + ";";

            // DisplayGrade maps grade 98 to 'Adult', grade 0 to the kindergarten group's
            // description, and any other grade to its number. CurrAge truncates days lived divided
            // by 365.25; for example, 3652 days gives 9.99 and shows 9. The inner JOIN returns a
            // row only when KindergartenGroup matches static_kindergartengroups, and Rows[0]
            // expects that row.
            var dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            this.lbl_full_name.Text = dt.Rows[0]["FullNameLF"].ToString();
            this.lbl_grade_level.Text = dt.Rows[0]["DisplayGrade"].ToString();
            this.lbl_student_id.Text = dt.Rows[0]["StudentID"].ToString();
            // Shows the birth date as mm/dd/yy followed by the age in parentheses, for example
            // "04/12/15 (9)".
            this.lbl_birthdate.Text = dt.Rows[0]["BirthDate"] + " (" + dt.Rows[0]["CurrAge"] + ")";

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            var Year1_Str = HttpContext.Current.Session["currentSQLYear"].ToString();
            // The returned table is not needed here; the call rebinds the grid, revision dropdown
            // and narrative as side effects.
            var results = this.LoadMedicalPlansLinks(StuRefNum, myConnection, Year1_Str);

            this.update_panel_student_info.Update();
            this.update_panel_narrative.Update();

            // Clears the typed search text of the combo box once the student is loaded.
            this.wc_students.Text = "";     // Clear text portion of completer
        }

        /// <summary>
        /// A new grade filter always jumps to that filter's first student. The student is stored in
        /// the combo box and session before its StuRefNum is looked up and its data loaded.
        /// LoadFirstStudent may itself switch the filter to "All", so the color is applied after
        /// it.
        /// </summary>
        protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
        {
            var tableName_Student = SqlTableDefinitions.GetAYearTablename("Students");

            var s_id = this.LoadFirstStudent();
            this.wc_students.SelectedValue = s_id;
            this.Session["studentID"] = s_id;
            this.ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);                       // change grade dropdown back ground color

            var dt_ref = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tableName_Student + " WHERE StudentID = " + s_id + ";");
            var s_refnum = dt_ref.Rows[0]["StuRefNum"].ToString();          // set student ref num
            this.pStuRefNum = s_refnum;
            this.LoadStudentData(s_refnum);

            // set focus back to student dropdown refresh
            this.wc_students.Focus();
        }

        /// <summary>
        /// Binds the grade list for district or building scope, then inserts the three fixed
        /// filters at the top. Indices 0, 1 and 2 are therefore always "All Active", "All Inactive"
        /// and "All", ahead of the grade rows. Items.Insert with a string gives each item the same
        /// text and value, which the switch statements match.
        /// </summary>
        protected void LoadGrades()
        {
            var dt = new DataTable();
            var isShowAnnualdetails = true;

            //Get the Grades
            if (Lic_Specs.LoggedIntoDistrict())
            {
                dt = Student.LoadGradesAllDistrict(isShowAnnualdetails);
            }
            else
            {
                dt = Student.LoadGradesAllBuilding(isShowAnnualdetails);
            }

            this.ddl_grades.DataTextField = "Grade";
            this.ddl_grades.DataValueField = "GradeNumber";
            this.ddl_grades.DataSource = dt;
            this.ddl_grades.DataBind();
            this.ddl_grades.Items.Insert(0, "All Active");
            this.ddl_grades.Items.Insert(1, "All Inactive");
            this.ddl_grades.Items.Insert(2, "All");
        }

        /// <summary>
        /// Copies the prior year's plan rows into the current year. Rows with a file name are
        /// attachments; each is skipped when this year already has a row with the same FileName and
        /// DateCreated. Rows without a file name are narratives, copied only when the editor is
        /// empty and the row is not deleted. Skipped rows are counted and reported in one alert.
        /// </summary>
        protected void btn_import_medical_emergency_plan_Click(object sender, EventArgs e)
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            var Year1_Str = HttpContext.Current.Session["currentSQLYear"].ToString();
            // The prior-year key is the session year minus 101 as a number; for example, a session
            // year of 2324 gives 2223.
            var tempYear_Int = Convert.ToInt16(Year1_Str) - 101;
            var tempYear_Str = tempYear_Int .ToString();
            var stuRefnum = this.pStuRefNum;

            // For the current year, this call also rebinds the grid and revision list and returns
            // only rows with a file attached, so the duplicate check compares against attachments
            // alone. The prior-year call returns every row and changes no controls.
            var data = this.LoadMedicalPlansLinks(stuRefnum, myConnection, Year1_Str);
            var PriorYear_data = this.LoadMedicalPlansLinks(stuRefnum, myConnection, tempYear_Str);
            if (PriorYear_data.Rows.Count != 0)
            {
                int alreadyinDB_int = 0;
                for (int i = 0; i < PriorYear_data.Rows.Count; i++)
                {
                    var filename_FromOlderYear = PriorYear_data.Rows[i]["FileName"].ToString();
                    var creator = PriorYear_data.Rows[i]["Creator"].ToString();
                    var dateCreated = PriorYear_data.Rows[i]["DateCreated"].ToString();
                    var FormatDate = Common_thread_safe.ReformatDateForMySQL(dateCreated);
                    var filedescription_Str = PriorYear_data.Rows[i]["FileDescription"].ToString();
                    filedescription_Str = Common_thread_safe.StringCleaner(filedescription_Str);
                    string isSennewfile;

                    if (!string.IsNullOrEmpty(filename_FromOlderYear))
                    {
                        // Builds a DataTable.Select filter from the prior row's file name and
                        // DateCreated text; any match means the file is already in this year.
                        isSennewfile = "FileName = '" + filename_FromOlderYear + "' AND DateCreated = '" + dateCreated + "'";
                        if (data.Select(isSennewfile).Length == 0)
                        {
                            bool shareWithTeacher_Bool = Convert.ToBoolean(PriorYear_data.Rows[i]["IsShareWithTeacher"]);
                            // The prior row's FileUploadID, SortOrder, IsActive and share flag are
                            // passed along with its original date and the cleaned file name,
                            // creator and description.
                            int fileUploadID_Int = Convert.ToInt16(PriorYear_data.Rows[i]["FileUploadID"]);
                            int sortOrder_Int = Convert.ToInt16(PriorYear_data.Rows[i]["SortOrder"]);
                            bool isActive_Bool = Convert.ToBoolean(PriorYear_data.Rows[i]["IsActive"]);
                            filename_FromOlderYear = Common_thread_safe.StringCleaner(filename_FromOlderYear);

                            FileAttachment.SaveUpdateMedicalEmergencyPlanFile(stuRefnum, Common_thread_safe.StringCleaner(creator), filedescription_Str, shareWithTeacher_Bool, FormatDate, sortOrder_Int, filename_FromOlderYear, isActive_Bool, fileUploadID_Int, null, null);
                        }
                        else
                        {
                            alreadyinDB_int = alreadyinDB_int + 1;
                        }
                    }
                    else
                    {
                        // A narrative is imported only into an empty editor; when the editor has
                        // text, the row is counted as already present.
                        if (this.rad_txt_narrative.Content == "")
                        {


                            if (Convert.ToBoolean(PriorYear_data.Rows[i]["IsDeleted"]) == false)
                            {
                                // The hidden revision ID goes through Convert.ToInt16, so it must
                                // be numeric. The returned ID is written back, so a later
                                // narrative row in the same loop is saved with that ID.
                                var autoSequence_Int = Convert.ToInt16(this.hdn_autosequence_id.Value);
                                bool hasFileAttached = false;
                                bool isActive = true;
                                var sortOrder_Int = 1;
                                var filename = "";
                                var SavedaytheNew_Int = FileAttachment.SaveUpdateMedicalEmergencyPlanFile(stuRefnum, Common_thread_safe.StringCleaner(creator), filedescription_Str, hasFileAttached, FormatDate, sortOrder_Int, filename, isActive, autoSequence_Int, null, null);

                                this.hdn_autosequence_id.Value = SavedaytheNew_Int.ToString();
                            }
                        }
                        else
                        {
                            alreadyinDB_int = alreadyinDB_int + 1;
                        }
                    }
                }

                // Duplicate files and narratives skipped because the editor had text are reported
                // as one count; for example, 2 files and 1 narrative give 3.
                if (alreadyinDB_int > 0)
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "noCanDoToo", "<script language='javascript'>alert('There were " + alreadyinDB_int.ToString() + " file(s) already in this year.'); </script>", false);
                }
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "noCanDoToo", "<script language='javascript'>alert('This student did not have a medical emergency plan from the prior year.'); </script>", false);
            }

            //Refresh List after update, save or Import

            this.LoadMedicalPlansLinks(stuRefnum, myConnection, Year1_Str);
        }

        /// <summary>
        /// Saves the editor's narrative as a plan row without a file: sort order 0, empty file
        /// name, active, stamped with the current time and user, and shared with teachers per the
        /// checkbox. The ID sent is the hidden revision ID, or -1 when that value is "" or "-1"; it
        /// must fit Convert.ToInt16's range, up to 32767.
        /// </summary>
        protected void btn_save_Click(object sender, EventArgs e)
        {
            var autoSequence = this.hdn_autosequence_id.Value;
            int autoSequence_Int = -1;
            if ((autoSequence != "") && (autoSequence != "-1"))
            {
                autoSequence_Int = Convert.ToInt16(autoSequence);
            }

            //Get Info for Main test that is the narrative
            var rad_txt_narrative_Str = this.rad_txt_narrative.Content;
            rad_txt_narrative_Str = Common_thread_safe.StringCleaner(rad_txt_narrative_Str);
            var currentTime = DateTime.Now.ToString();
            currentTime = Common_thread_safe.ReformatDateTimeForMySQL(currentTime);

            var currentUserID = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            var Year1_Str = HttpContext.Current.Session["currentSQLYear"].ToString();
            var stuRefnum = this.pStuRefNum;


            //Add Information to the File Attachments
            bool shareWithTeacher_Bool = this.cb_share_with_teachers.Checked;       //Should teacher see this

            int sortOrder_Int = 0;
            var filename = "";
            bool isActive = true;
            // The returned ID becomes the shown revision, so the reload below selects it in
            // ddl_revisions.
            var SavedaytheNew_Int = FileAttachment.SaveUpdateMedicalEmergencyPlanFile(stuRefnum, Common_thread_safe.StringCleaner(currentUserID), rad_txt_narrative_Str, shareWithTeacher_Bool, currentTime, sortOrder_Int, filename, isActive, autoSequence_Int, null, null);
            this.hdn_autosequence_id.Value = SavedaytheNew_Int.ToString();

            this.LoadMedicalPlansLinks(stuRefnum, myConnection, Year1_Str);
            // CheckNonAttachments resets the share checkbox during the reload, so the value just
            // saved is put back.
            this.cb_share_with_teachers.Checked = shareWithTeacher_Bool;
        }

        /// <summary>
        /// Colors every grade item by its text: each status filter gets its own background and all
        /// other items are white. It then sets the control's own background from the selected text
        /// so the closed dropdown matches. Callers pass ddl_grades.SelectedItem.Text after any
        /// change of filter.
        /// </summary>
        protected void ChangeGradeDropdownColor(string grade)
        {
            foreach (ListItem item_Cur in ddl_grades.Items)
            {
                switch (item_Cur.Text)
                {
                    case "All Active":
                        item_Cur.Attributes.Add("style", "background-color:#00FFFF");
                        break;
                    case "All Inactive":
                        item_Cur.Attributes.Add("style", "background-color:#FF6347");
                        break;
                    default:
                        item_Cur.Attributes.Add("style", "background-color:#FFFFFF");
                        break;

                }
            }

            // Change focused Drop Down List back ground color
            switch (grade)
            {
                case "All Active":
                    this.ddl_grades.BackColor = ColorTranslator.FromHtml("#00FFFF");
                    break;
                case "All Inactive":
                    this.ddl_grades.BackColor = ColorTranslator.FromHtml("#FF6347");
                    break;
                default:
                    this.ddl_grades.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    break;
            }
        }

        /// <summary>
        /// Switches to add mode: the existing grid and add link are hidden, save and cancel are
        /// shown, and the add grid is bound to a single blank row.
        /// </summary>
        protected void lb_add_row_Click(object sender, EventArgs e)
        {
            this.lb_add_row.Visible = false;
            this.lb_cancel_add.Visible = true;
            this.lb_save_add.Visible = true;
            this.gv_medical_plan_attachment_add.Visible = true;
            this.gv_medical_plan.Visible = false;


            var dt = this.CreateOneRowDataTable();
            this.gv_medical_plan_attachment_add.DataSource = dt;
            this.gv_medical_plan_attachment_add.DataBind();
        }

        /// <summary>
        /// Builds the one-row source for the add grid: share and active both true, sort order 1,
        /// and empty name, description and ID. The null FileContents value is stored as DBNull.
        /// </summary>
        protected DataTable CreateOneRowDataTable()
        {
            var dt = new DataTable();
            dt.Clear();
            dt.Columns.Add("IsShareWithTeacher", typeof(bool));
            dt.Columns.Add("IsActive", typeof(bool));
            dt.Columns.Add("FileName", typeof(string));
            dt.Columns.Add("FileContents", typeof(byte));
            dt.Columns.Add("SortOrder", typeof(int));
            dt.Columns.Add("FileDescription", typeof(string));
            dt.Columns.Add("FileUploadID", typeof(string));

            dt.Rows.Add(true, true, "", null, 1, "", "");
            return dt;
        }

        /// <summary>
        /// Saves a new attachment from the add grid's only row. Nothing happens if the row has no
        /// fu_downloadable_file control, and an alert asks for a file when none was posted. The
        /// save sends "NOW()" as the date, sort order 1, -1 as the ID and the FileUpload control
        /// itself; a return of -1 shows an error alert.
        /// </summary>
        protected void lb_save_add_Click(object sender, EventArgs e)
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            var Year1_Str = HttpContext.Current.Session["currentSQLYear"].ToString();

            var stuRefnum = this.pStuRefNum;
            var gRow = this.gv_medical_plan_attachment_add.Rows[0];

            var fu = (FileUpload)gRow.FindControl("fu_downloadable_file");
            if (fu != null)
            {
                if (fu.HasFile)
                {
                    var tableName = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
                    var currentUserID = ((CurrentUserSettings)Session["currUserObject"]).UserName;

                    bool isShareWithTeacher = ((CheckBox)gRow.FindControl("cb_is_share_w_teacher")).Checked;
                    var FileName = fu.FileName;
                    bool isActive = ((CheckBox)gRow.FindControl("cb_is_active")).Checked;
                    var fileDescription = ((TextBox)gRow.FindControl("txt_medical_plan_attachment_description")).Text;
                    fileDescription = Common_thread_safe.StringCleaner(fileDescription);

                    var saveReturn = FileAttachment.SaveUpdateMedicalEmergencyPlanFile(stuRefnum, Common_thread_safe.StringCleaner(currentUserID), fileDescription, isShareWithTeacher, "NOW()", 1, FileName, isActive, -1, null, fu);
                    if (saveReturn == -1)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an issue saving the file'); </script>", false);
                    }
                    //Refresh List after update, save or Import

                    this.LoadMedicalPlansLinks(stuRefnum, myConnection, Year1_Str);
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('Please upload a file.'); </script>", false);
                }
            }
        }

        /// <summary>
        /// Leaves add mode without saving and restores the shown revision's ID from ddl_revisions
        /// into the hidden field.
        /// </summary>
        protected void lb_cancel_add_Click(object sender, EventArgs e)
        {
            // Set Buttons & Gridview
            this.lb_add_row.Visible = true;
            this.lb_cancel_add.Visible = false;
            this.lb_save_add.Visible = false;
            this.gv_medical_plan_attachment_add.Visible = false;
            this.gv_medical_plan.Visible = true;
            this.hdn_autosequence_id.Value = this.ddl_revisions.SelectedValue;
        }

        /// <summary>
        /// Streams one attachment to the browser. The link's CommandArgument holds the row ID,
        /// which is matched against RefTableKey in uploadedfiles along with the student and the
        /// current-year plans table name. The download needs a full postback, which
        /// gv_medical_plan_RowDataBound arranges for each link.
        /// </summary>
        protected void lb_link_address_Click(object sender, EventArgs e)
        {
            this.hdn_autosequence_id.Value = this.ddl_revisions.SelectedValue;
            var ID_Int = int.Parse((sender as LinkButton).CommandArgument);

            var tableName = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
            var tableHoldingFiles = "uploadedfiles";
            var stuRefnum = this.pStuRefNum;

            var dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + tableHoldingFiles + " WHERE StuRefNum = " + stuRefnum + " AND TableName = '" + tableName + "' AND RefTableKey = " + ID_Int + ";");
            if (dt.Rows.Count != 0)
            {
                string filename = dt.Rows[0]["FileName"].ToString();
                string filetype = dt.Rows[0]["FileType"].ToString();
                byte[] mydata = (byte[])dt.Rows[0]["FileContent"];

                //Download file

                Response.Clear();
                Response.Buffer = true;
                // Content-Disposition set to attachment makes the browser save the file under its
                // stored name; ContentType comes from the stored FileType.
                Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + filename + "\"");
                Response.ContentType = filetype;
                Response.BinaryWrite(mydata);
                Response.Flush();
                // Response.End stops the page after the bytes are sent, so no page markup follows
                // the file.
                Response.End();
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
            }
        }

        /// <summary>
        /// Registers each data row's attachment link as a full-postback control with the
        /// ScriptManager, since a file response cannot be returned through an UpdatePanel's partial
        /// postback.
        /// </summary>
        protected void gv_medical_plan_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                var btn_reveal = (LinkButton)e.Row.FindControl("lb_medical_plan_attachment_address");

                if (btn_reveal != null)
                {
                    ScriptManager.GetCurrent(this).RegisterPostBackControl(btn_reveal);
                }
            }
        }

        /// <summary>
        /// Deletes one attachment row. The ID comes from the row's
        /// txt_medical_plan_attachment_number box through Convert.ToInt16, and the file name from
        /// the link text; a false result shows an alert. The hidden revision ID is restored from
        /// ddl_revisions before the reload so the same narrative stays shown.
        /// </summary>
        protected void gv_medical_plan_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            var Year1_Str = HttpContext.Current.Session["currentSQLYear"].ToString();
            var gRow = this.gv_medical_plan.Rows[e.RowIndex];

            var FileUploadID_Str = Convert.ToInt16(((TextBox)gRow.FindControl("txt_medical_plan_attachment_number")).Text);
            var filename = ((LinkButton)gRow.FindControl("lb_medical_plan_attachment_address")).Text;
            var stuRefnum = this.pStuRefNum;
            var currentUserID = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            var deleted = FileAttachment.DeleteMedicalEmergencyPlanFile(stuRefnum, FileUploadID_Str, filename);
            if (!deleted)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an issue deleting the file.'); </script>", false);
            }
            this.hdn_autosequence_id.Value = this.ddl_revisions.SelectedValue;
            //Refresh List after update, save or Import

            this.LoadMedicalPlansLinks(stuRefnum, myConnection, Year1_Str);
        }

        /// <summary>
        /// Saves edits to an attachment row. The share and active flags, description and row ID
        /// come from the edit template and the file name from its label; the date is sent as null
        /// with sort order 1. EditIndex is cleared before the reload so the grid renders the row
        /// read-only again.
        /// </summary>
        protected void gv_medical_plan_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            //  Rows to Columns  
            var gRow = this.gv_medical_plan.Rows[e.RowIndex];

            var tableName = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            var Year1_Str = HttpContext.Current.Session["currentSQLYear"].ToString();
            var currentUserID = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            var stuRefnum = this.pStuRefNum;

            //Add Information to the File Attachments
            bool shareWithTeacher_Bool = ((CheckBox)gRow.FindControl("cb_is_share_w_teacher")).Checked;
            bool isActive = ((CheckBox)gRow.FindControl("cb_is_active")).Checked;
            var FileName = ((Label)gRow.FindControl("lbl_file_name")).Text;
            var dateCreate = ((TextBox)gRow.FindControl("txt_date_created")).Text;
            var FormatDate = Common_thread_safe.ReformatDateForMySQL(dateCreate);
            var fileDescription = ((TextBox)gRow.FindControl("txt_file_description")).Text;
            fileDescription = Common_thread_safe.StringCleaner(fileDescription);
            var FileUploadID_Str = Convert.ToInt16(((TextBox)gRow.FindControl("txt_medical_plan_attachment_number")).Text);

            var saveReturn = FileAttachment.SaveUpdateMedicalEmergencyPlanFile(stuRefnum, Common_thread_safe.StringCleaner(currentUserID), fileDescription, shareWithTeacher_Bool, null, 1, FileName, isActive, FileUploadID_Str, null, null);
            if (saveReturn == -1)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an issue updating the file.'); </script>", false);
            }
            this.gv_medical_plan.EditIndex = -1;
            this.hdn_autosequence_id.Value = this.ddl_revisions.SelectedValue;
            //Refresh List after update, save or Import

            this.LoadMedicalPlansLinks(stuRefnum, myConnection, Year1_Str);
            this.update_panel_narrative.Update();
            this.update_panel_medical_emergency_plan.Update();
        }

        /// <summary>
        /// Cancels grid editing by clearing EditIndex, restoring the hidden revision ID and
        /// rebinding. It reads the edited row first, so EditIndex must still name a row when this
        /// runs.
        /// </summary>
        protected void gv_medical_plan_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            var gRow = this.gv_medical_plan.Rows[this.gv_medical_plan.EditIndex];          // get the row of the current grid view
            this.gv_medical_plan.EditIndex = -1;

            var stuRefnum = this.pStuRefNum;
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            var Year1_Str = HttpContext.Current.Session["currentSQLYear"].ToString();
            this.hdn_autosequence_id.Value = this.ddl_revisions.SelectedValue;
            this.LoadMedicalPlansLinks(stuRefnum, myConnection, Year1_Str);
        }

        /// <summary>
        /// Enters edit mode for a row. EditIndex is set before rebinding so the row renders with
        /// its edit template. Each checkbox is then set from its matching hidden text box, whose
        /// text must be "True" or "False" for Convert.ToBoolean.
        /// </summary>
        protected void gv_medical_plan_RowEditing(object sender, GridViewEditEventArgs e)
        {
            this.gv_medical_plan.EditIndex = e.NewEditIndex;
            var stuRefnum = this.pStuRefNum;
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            var Year1_Str = HttpContext.Current.Session["currentSQLYear"].ToString();

            this.LoadMedicalPlansLinks(stuRefnum, myConnection, Year1_Str);
            var tempRow = this.gv_medical_plan.Rows[this.gv_medical_plan.EditIndex];

            var cBShareWithTeacher = (CheckBox)tempRow.FindControl("cb_is_share_w_teacher");
            var tBShareWithTeacher = (TextBox)tempRow.FindControl("txt_is_share_w_teacher");
            cBShareWithTeacher.Checked = Convert.ToBoolean(tBShareWithTeacher.Text);

            var cBIsActive = (CheckBox)tempRow.FindControl("cb_is_active");
            var tBIsActive = (TextBox)tempRow.FindControl("txt_is_active");
            cBIsActive.Checked = Convert.ToBoolean(tBIsActive.Text);

            cBShareWithTeacher.Focus();
            this.hdn_autosequence_id.Value = this.ddl_revisions.SelectedValue;
        }

        /// <summary>
        /// Loads a student's plan rows for the given year key. Only when that key equals the
        /// session year does it also refresh the page: CheckNonAttachments fills the narrative
        /// controls, rows with HasFileAttached false are removed, and the rest are bound to
        /// gv_medical_plan newest first with add mode turned off. The returned table is filtered
        /// for the current year and unfiltered for any other year.
        /// </summary>
        protected DataTable LoadMedicalPlansLinks(string stuRefNum, MySqlConnection myConnection, string yearXXYY)
        {
            var curYear_Str = HttpContext.Current.Session["currentSQLYear"].ToString();
            var data2 = FileAttachment.LoadMedicalEmergencryPlans(stuRefNum, myConnection, yearXXYY);

            if (yearXXYY == curYear_Str)
            {
                this.CheckNonAttachments(stuRefNum, myConnection, yearXXYY);

                // Rows are collected first and removed afterward, because removing while indexing
                // forward would shift later rows and skip some.
                var rowsToDelete = new System.Collections.Generic.List<DataRow>();               // Get Rows to Delete
                for (var i = 0; i < data2.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(data2.Rows[i]["HasFileAttached"]) == false)
                    {
                        rowsToDelete.Add(data2.Rows[i]);
                    }
                }

                foreach (DataRow Row_Cur in rowsToDelete)
                {
                    data2.Rows.Remove(Row_Cur);
                }

                data2.AcceptChanges();

                // Sort By Desending 
                var dv = data2.DefaultView;
                // Sorting a view and copying it with ToTable gives a new table in descending
                // FileUploadID order; for example, IDs 4, 9, 7 bind as 9, 7, 4.
                dv.Sort = "FileUploadID DESC";
                var sortedDT = dv.ToTable();

                this.gv_medical_plan.DataSource = sortedDT;
                this.gv_medical_plan.DataBind();

                this.lb_add_row.Visible = true;
                this.lb_cancel_add.Visible = false;
                this.lb_save_add.Visible = false;
                this.gv_medical_plan_attachment_add.Visible = false;
                this.gv_medical_plan.Visible = true;
            }
            return data2;
        }

        /// <summary>
        /// Drives the narrative half of the page from the same plan rows. It keeps only active rows
        /// without a file and converts their DateCreated to the district time zone. It then lists
        /// them newest first in ddl_revisions, with DateCreated as text and FileUploadID as value,
        /// and shows one in the editor: the revision named by hdn_autosequence_id when set,
        /// otherwise the newest.
        /// </summary>
        protected void CheckNonAttachments(string stuRefNum, MySqlConnection myConnection, string yearXXYY)
        {
            var dt = FileAttachment.LoadMedicalEmergencryPlans(stuRefNum, myConnection, yearXXYY);
            // Starts unchecked so a student with no narrative shows sharing off; a loaded revision
            // sets the checkbox below.
            this.cb_share_with_teachers.Checked = false;

            // Accepting changes first makes every row Unchanged. Delete below then only marks rows
            // and leaves them in place, so the forward loop's indexes stay valid until the next
            // AcceptChanges removes them.
            dt.AcceptChanges();
            if (dt.Rows.Count != 0)
            {
                // Reindex Remaining Data
                DataTable dt_sorted;
                for (var r = 0; r < dt.Rows.Count; r++)
                {
                    var hasfile = Convert.ToBoolean(dt.Rows[r]["HasFileAttached"]);
                    var isActive = Convert.ToBoolean(dt.Rows[r]["IsActive"]);
                    // Drops rows with a file and inactive rows without one, which is the same as
                    // hasfile || !isActive. For example, a row with no file that is active is
                    // kept; one with no file that is inactive is dropped.
                    if (hasfile || ((!hasfile) && !isActive))
                    {
                        dt.Rows[r].Delete();
                    }
                    else
                    {
                        var oldDatetimeinGMT = Convert.ToDateTime(dt.Rows[r]["DateCreated"]);
                        // Converts the stored value into the zone named by pDistrictTimeZoneText,
                        // so revisions are listed in district time.
                        var convertedDate = TimeZoneInfo.ConvertTime(oldDatetimeinGMT, TimeZoneInfo.FindSystemTimeZoneById(this.pDistrictTimeZoneText));
                        dt.Rows[r]["DateCreated"] = convertedDate;
                    }
                }
                //Annual details: saving and Editing is only allowed to recent narrative or if current year is selected then it's editable
                dt.AcceptChanges(); // Everything ready to commit

                // Sort By Desending 
                var dv = dt.DefaultView;
                dv.Sort = "FileUploadID DESC";
                dt_sorted = dv.ToTable();

                // Put current list on Revision DropDown
                this.ddl_revisions.DataTextField = "DateCreated";
                this.ddl_revisions.DataValueField = "FileUploadID";
                this.ddl_revisions.DataSource = dt_sorted;
                this.ddl_revisions.DataBind();

                // Populate narrative box
                dt.AcceptChanges();
                dt_sorted = dv.ToTable();

                var tempAutoSequence_Str = this.hdn_autosequence_id.Value;
                if ((tempAutoSequence_Str != "-1") && (tempAutoSequence_Str != ""))  // way 1 - picked a DropDownValue
                {
                    // Select filters the sorted copy on the hidden ID. With no match, the editor
                    // keeps its current content and the steps below still run.
                    var narrative = dt_sorted.Select("FileUploadID = '" + this.hdn_autosequence_id.Value + "'");
                    if (narrative.Length != 0)
                    {
                        this.rad_txt_narrative.Content = narrative[0]["FileDescription"].ToString();
                        this.hdn_autosequence_id.Value = narrative[0]["FileUploadID"].ToString();
                        this.hdn_original_entry_date.Value = narrative[0]["DateCreated"].ToString();
                        this.lbl_entered_by.Text = "Entered By: " + narrative[0]["Creator"].ToString();
                        this.cb_share_with_teachers.Checked = Convert.ToBoolean(narrative[0]["IsShareWithTeacher"]);
                    }

                    if (this.hdn_autosequence_id.Value != "-1")
                    {
                        this.ddl_revisions.SelectedValue = this.hdn_autosequence_id.Value;
                    }

                    // Annual Details: Only allow edits, save and delete rights: to latest year
                    if (this.ddl_revisions.SelectedIndex != 0)
                    {
                        // Any revision other than the newest at index 0 is read-only: the editor,
                        // save, delete and sharing are disabled and the read-only label is shown.
                        // The newest revision re-enables all of them.
                        this.lbl_Read_Only.Visible = true;
                        this.rad_txt_narrative.Enabled = false;
                        this.btn_save.Enabled = false;
                        this.btn_delete.Enabled = false;
                        this.cb_share_with_teachers.Enabled = false;
                    }
                    else
                    {
                        this.lbl_Read_Only.Visible = false;
                        this.rad_txt_narrative.Enabled = true;
                        this.btn_save.Enabled = true;
                        this.btn_delete.Enabled = true;
                        this.cb_share_with_teachers.Enabled = true;
                    }
                }
                else if (dt_sorted.Rows.Count != 0) // Way 2 - Load Current from Database
                {
                    // Way 2 always shows the newest revision and enables delete, without changing
                    // the other enabled states.
                    this.rad_txt_narrative.Content = dt_sorted.Rows[0]["FileDescription"].ToString();
                    this.hdn_autosequence_id.Value = dt_sorted.Rows[0]["FileUploadID"].ToString();
                    this.hdn_original_entry_date.Value = dt_sorted.Rows[0]["DateCreated"].ToString();
                    this.lbl_entered_by.Text = "Entered By: " + dt_sorted.Rows[0]["Creator"].ToString();
                    this.cb_share_with_teachers.Checked = Convert.ToBoolean(dt_sorted.Rows[0]["IsShareWithTeacher"]);

                    this.btn_delete.Enabled = true;
                }
                else
                {
                    // No active narrative rows remain: the editor and revision list are cleared
                    // and the hidden ID ends as "-1", so btn_save sends -1 next time.
                    this.rad_txt_narrative.Content = "";
                    this.ddl_revisions.Items.Clear();
                    this.hdn_autosequence_id.Value = "";
                    this.hdn_autosequence_id.Value = "-1";
                    this.lbl_entered_by.Text = "";
                    this.btn_delete.Enabled = false;
                }
            }
            else
            {
                // No plan rows at all for this year, so the same cleared state as above is
                // applied.
                this.rad_txt_narrative.Content = "";
                this.ddl_revisions.Items.Clear();
                this.hdn_autosequence_id.Value = "";
                this.hdn_autosequence_id.Value = "-1";
                this.lbl_entered_by.Text = "";
                this.btn_delete.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the revision selected in ddl_revisions, then sets the hidden ID to "-1". The
        /// reload then falls back to the newest remaining revision, or clears the narrative if none
        /// is left.
        /// </summary>
        protected void btn_delete_Click(object sender, EventArgs e)
        {
            var autoSequence_Int = Convert.ToInt32(this.ddl_revisions.SelectedValue);
            FileAttachment.DeleteMedicalEmergencyPlanFile(this.pStuRefNum, autoSequence_Int, "");
            this.hdn_autosequence_id.Value = "-1";

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            var Year1_Str = HttpContext.Current.Session["currentSQLYear"].ToString();

            this.LoadMedicalPlansLinks(this.pStuRefNum, myConnection, Year1_Str);
        }
    }
