/*
 * Code-behind for a gradebook scores page that, on each request, reads session flags and cookies,
 * decides which controls are visible, and rebuilds the scores grid for the selected course. On the
 * first request it fills the course list and splits the selected course value into course number,
 * section and term. It stores those three values in hidden fields, which the later loading calls
 * depend on. ViewState-backed properties carry values such as the previous course and section, the
 * save flag and discipline access across postbacks, each returning a fixed default when nothing is
 * stored. After first-load setup, every request that has courses reloads the assignments, filters
 * the tag choices and saves letter grades. Office users then have their controls disabled last.
 */
using FileHelpers;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;
using AldaTor;
using BririVio;
using Newtonsoft.Json.Serialization;
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using iTextSharp.text.pdf.qrcode;

public partial class Scores_assignment_scores : System.Web.UI.Page {
    #region Script Colors

    //Just some colors we will use when we load up the cookie or defaults. 
    //Some of these may no longer be used.
    private String Xcolor;
    private String HIcolor;
    private String LIcolor;
    private String LXcolor;
    private String MIcolor;
    private String MXcolor;
    private String Pcolor;
    private String Icolor;
    private String Ecolor;
    private String MTcolor;
    private String Acolor;
    private String Ncolor;
    private String Ccolor;
    private String ConcerningColor;
    private String noScoreColor;

    #endregion Script Colors

    //Booleans to show one student or 1 assignment wouldn't survive a postback
    //it gets set in page load and after data is put in the grid we read and act appropriately.
    public bool show_one_student = false;

    protected progress ucProgress;
    protected Panel pnl_outside;
    protected UpdatePanel update_panel_main;
    /// <summary>
    /// The hidden fields carry colors, course state and flags between server and client script
    /// across postbacks. Page_Load fills hdn_course_number, hdn_course_section_id and
    /// hdn_grade_term_code from the selected course value.
    /// </summary>
    protected HiddenField hdn_Xcolor;
    protected HiddenField hdn_HIcolor;
    protected HiddenField hdn_LIcolor;
    protected HiddenField hdn_LXcolor;
    protected HiddenField hdn_MIcolor;
    protected HiddenField hdn_MXcolor;
    protected HiddenField hdn_Pcolor;
    protected HiddenField hdn_Icolor;
    protected HiddenField hdn_Ecolor;
    protected HiddenField hdn_MTcolor;
    protected HiddenField hdn_Acolor;
    protected HiddenField hdn_Ncolor;
    protected HiddenField hdn_Ccolor;
    protected HiddenField hdn_concerningColor;
    protected HiddenField hdn_noScoreColor;
    protected HiddenField hdn_Concerning_score_percent;
    protected HiddenField hdn_current_row_index;
    protected HiddenField hdn_current_column_index;
    protected HiddenField hdn_current_TextBoxID;
    /// <summary>
    /// Page_Load sets this to "1" or "0" on first load from the IsGiveBigScoreWarning session flag;
    /// a missing session value converts to false and gives "0".
    /// </summary>
    protected HiddenField hdn_show_max_score_warning;
    protected HiddenField hdn_show_Assignment_Summary;
    protected HiddenField hdn_course_number;
    protected HiddenField hdn_course_section_id;
    protected HiddenField hdn_grade_term_code;
    protected HiddenField hdn_course_name;
    protected HiddenField hdn_course_period;
    protected HiddenField hdn_grade_calculation;
    protected HiddenField hdn_grade_scale_max;
    /// <summary>
    /// Page_Load converts this to an integer and then to a boolean on every request with courses,
    /// so it must hold an integer string by then. Any nonzero value shows the competency edit link;
    /// zero hides it.
    /// </summary>
    protected HiddenField hdn_is_grade_scale_based;
    protected HiddenField hdn_check_date;
    protected HiddenField hdn_ddl_grade_term_Value;
    protected Button btn_do_nothing;
    protected HiddenField hdn_assignment_count;
    protected HiddenField hdn_MaxScoreNoteLength;
    protected HiddenField hdn_futureDueDate;
    protected HiddenField hdn_prior_tag_selection;
    /// <summary>
    /// Page_Load resets this to "0" on every request and sets it to "1" only when the
    /// OLD_Scores_Style cookie value is exactly On=True, so a missing cookie or any other value
    /// keeps "0".
    /// </summary>
    protected HiddenField hdn_OLD_Scores_Style;
    protected HiddenField hdn_stuRefNum;
    protected HiddenField hdn_formative_assessment_name;
    protected HiddenField hdn_client_number;
    protected AjaxControlToolkit.ModalPopupExtender mpe_info;
    protected AjaxControlToolkit.ModalPopupExtender mpe_redcross;
    protected AjaxControlToolkit.ModalPopupExtender mpe_summary;
    protected AjaxControlToolkit.ModalPopupExtender mpe_remove_inactive;
    protected AjaxControlToolkit.ModalPopupExtender mpe_import_scores;
    protected Button btn_info;
    protected Button btn_redcross;
    protected Button btn_summary;
    protected Button btn_score_note;
    protected Button btn_remove_inactive;
    protected Button btn_import_scores;
    protected Label lbl_assignmentSummary;
    protected Label lbl_ClassMean;
    protected Label lbl_ClassMean_Data;
    protected Label lbl_ClassMedian;
    protected Label lbl_ClassMedian_Data;
    protected Label lbl_ClassMaximum;
    protected Label lbl_ClassMaximum_Data;
    protected Label lbl_ClassMinimum;
    protected Label lbl_ClassMinimum_Data;
    protected HtmlGenericControl dlg_FillScoreCol;
    protected Label lbl_fillScoreCol;
    protected Label lbl_course_number;
    protected DropDownList ddl_courses;
    protected Label lbl_grade_term;
    protected DropDownList ddl_grade_term;
    protected Label lbl_midterm_date;
    protected TextBox txt_midterm_date;
    protected ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected CheckBox cb_set_midterm_date_all_courses;
    protected Button btn_Save_midterm_date;
    protected Button btn_publish;
    protected Button btn_hdn_fullPublish;
    protected PlaceHolder ph_google_import;
    protected Button btn_google_import;
    protected PlaceHolder ph_openLMS_import;
    protected Button btn_openLMS_import;
    protected PlaceHolder ph_one_student;
    protected Label lbl_students;
    protected DropDownList ddl_students;
    protected PlaceHolder ph_show_one_Assign;
    protected Label lbl_Assignment;
    protected DropDownList ddl_Show_Assignment;
    protected Label lbl_tag;
    protected DropDownList ddl_tag;
    protected Label lbl_No_publish_with_tag_set;
    protected Label lbl_last_published;
    protected PlaceHolder ph_missing_grade_cutoffs;
    protected Label lbl_missing_grade_cutoffs;
    protected PlaceHolder ph_missing_assignments;
    protected Label lbl_missing_assignments;
    protected PlaceHolder ph_manual_grade_entry;
    protected Label lbl_manual_grade_entry;
    protected PlaceHolder ph_missing_grade_cutoffs_logic_rules;
    protected Label lbl_missing_logic_rules;
    protected PlaceHolder ph_publish_info;
    protected Label lbl_success_assignments;
    protected Label lbl_success_missing_scores;
    protected Label lbl_success_late_scores;
    protected Panel pnl_main;
    protected Panel pnl_student_name;
    protected GridView gv_main_student;
    protected Panel pnl_assignments;
    protected GridView gv_main;
    protected Panel pnl_grade;
    protected GridView gv_main_grade;
    protected Telerik.Web.UI.RadWindow pnl_publish_course_comment;
    protected UpdatePanel update_panel_publish_course_comment;
    protected Label lbl_comment_message;
    protected Label lbl_Comment;
    protected Telerik.Web.UI.RadEditor rad_txt_publish_comment;
    protected HiddenField hdn_Publish_Comment;
    protected Button btn_Save_publishComment;
    protected Button btn_Cancel_publishComment;
    protected UpdatePanel update_panel_score_note;
    protected Label lbl_score_note_student_name;
    protected Label lbl_score_note_student_name_data;
    protected Label lbl_score_note_score;
    protected Label lbl_score_note_score_data;
    protected Label lbl_score_note_note;
    protected TextBox txt_score_note_note;
    protected Label lbl_note_CharLeft;
    protected Label lbl_invalidScore;
    protected Label lbl_google_import;
    protected Label lbl_invalid_google_score;
    protected HtmlGenericControl pnl_remove_inactive;
    protected UpdatePanel update_panel_remove_inactive;
    protected Label lbl_inactive_students;
    protected CheckBox cb_select_all;
    protected ListBox lbox_inactive_students;
    protected Button btn_ok_remove_inactive;
    protected Button btn_close_remove_inactive;
    protected HtmlGenericControl pnl_import_scores;
    protected UpdatePanel update_panel_import_scores;
    protected Label lbl_import_scores;
    protected ListBox lbox_import_scores;
    protected Button btn_ok_import_scores;
    protected Button btn_close_import_scores;
    protected HtmlGenericControl pnl_info;
    protected Panel pnl_student_info;
    protected UpdatePanel update_panel_info_header;
    protected Label lbl_student_name;
    protected Panel pnl_nocontactRecs;
    protected Label lbl_noContactRecs;
    protected Button btn_close_info;
    protected PlaceHolder ph_discipline_referral;
    protected Label lbl_discipline_referral;
    protected Label lbl_birthdate;
    protected Label lbl_birthdate_data;
    protected Label lbl_StudentCell;
    protected Label lbl_StudentCellData;
    protected Label lbl_StudentEmail;
    protected Repeater rpt_studentEmail;
    protected Label lbl_student_password;
    protected Label lbl_student_password_data;
    protected LinkButton lb_show_password;
    protected Label lbl_teacher_comment;
    protected Label lbl_teacher_comment_data;
    protected PlaceHolder ph_special_ed_comment;
    protected Label lbl_special_ed_comment;
    protected Repeater rpt_sec_downloadable_content;
    protected Label lbl_special_ed_comment_data;
    protected UpdatePanel update_panel_info;
    protected Repeater rpt_contact;
    protected PlaceHolder ph_schedule;
    protected Repeater rpt_schedule;
    protected LinkButton lb_email_teachers;
    protected Label lbl_health_history;
    protected Repeater rpt_health_history;
    protected HtmlGenericControl pnl_email_teachers;
    protected UpdatePanel up_email_teachers;
    protected AjaxControlToolkit.ModalPopupExtender mpe_email_teachers;
    protected Button btn_dummy2;
    protected HiddenField hdn_email_to;
    protected Label lbl_teachers;
    protected Label lbl_teachers_data;
    protected Label lbl_reply_to_address;
    protected TextBox txt_reply_to_address;
    protected Label lbl_cc;
    protected TextBox txt_cc;
    protected Label lbl_bcc;
    protected TextBox txt_bcc;
    protected Label lbl_email_subject;
    protected TextBox txt_email_subject;
    protected Label lbl_email_attachments;
    protected FileUpload FileUpload1;
    protected FileUpload FileUpload2;
    protected Label lbl_email_message;
    protected TextBox txt_email_body;
    protected Button btn_send_email_teachers;
    protected Button btn_close_email_teachers;
    protected HtmlGenericControl pnl_redcross;
    protected UpdatePanel update_panel_redcross_header;
    protected Label lbl_student_name_redcross;
    protected Button btn_close_redcross;
    protected Label lbl_med_emerg_plan;
    protected Panel pnl_panel_redcross;
    protected UpdatePanel update_panel_redcross;
    protected Telerik.Web.UI.RadEditor rad_txt_narrative;
    protected Label lbl_medical_file;
    protected GridView gv_med_emergency_file;
    protected Label lbl_health_form;
    protected GridView gv_health_form;
    protected HtmlGenericControl pnl_summary;
    protected UpdatePanel update_panel_summary;
    protected Panel pnl_summary_inner;
    protected Label lbl_summary_school;
    protected Label lbl_summary_title;
    protected Label lbl_summary_date;
    protected Label lbl_summary_student_name;
    protected Label lbl_summary_student_name_data;
    protected Label lbl_summary_subject;
    protected Label lbl_summary_subject_data;
    protected Label lbl_summary_teacher_name;
    protected Label lbl_summary_teacher_name_data;
    protected Label lbl_summary_period;
    protected Label lbl_summary_period_data;
    protected Label lbl_summary_advisor_name;
    protected Label lbl_summary_advisor_name_data;
    protected Label lbl_present_grade;
    protected Label lbl_present_grade_data;
    protected Label lbl_missing_scores;
    protected PlaceHolder ph_weight;
    protected Repeater rpt_categories_w;
    protected PlaceHolder ph_total_points;
    protected Repeater rpt_categories_tp;
    protected PlaceHolder ph_logic_rule;
    protected Repeater rpt_categories_lr;
    protected Label lbl_legend;
    protected PlaceHolder ph_cbg_formative_assessment_report;
    protected Label lbl_Report_Name;
    protected Label lbl_date;
    protected Label lbl_student;
    protected Label lbl_student_data;
    protected Label lbl_subject;
    protected Label lbl_subject_data;
    protected Label lbl_teacher_name;
    protected Label lbl_teacher_name_data;
    protected Label lbl_advisor_name;
    protected Label lbl_advisor_name_data;
    protected Repeater rpt_standards;
    protected PlaceHolder ph_cbg_legend;
    protected Repeater rpt_cbg_legend;
    protected Button bnt_print_summary;
    protected Button btn_close_summary;
    protected Panel pnl_publish;
    protected UpdatePanel update_panel_publish;
    protected Repeater rpt_students_publish;
    protected Telerik.Web.UI.RadWindow DLB_assessment_report;
    protected UpdatePanel update_panel_student_assessment;
    protected Panel pnl_assessment_report;
    protected Repeater rpt_students;
    protected Button btn_print_student_assessment;
    protected Button btn_close_student_assessment;
    protected UpdatePanel update_panel_links;
    protected PlaceHolder ph_show_hide_inactive_students;
    protected LinkButton lb_show_hide_inactive_students;
    protected LinkButton lb_show_students;
    protected LinkButton lb_show_assignments;
    protected LinkButton lb_edit_score_note;
    protected LinkButton lb_edit_coursePublish_Comment;
    protected PlaceHolder ph_fill_score_column;
    protected LinkButton lb_fill_score_column;
    protected LinkButton lb_import_scores;
    protected LinkButton lb_student_sort;
    protected LinkButton lb_categories_assignments;
    protected PlaceHolder ph_edit_competency;
    protected LinkButton lb_edit_competency;

    /// <summary>
    /// Returns 0 when nothing is stored. The getter casts directly to int, so only int values may
    /// be written under this key.
    /// </summary>
    public int vs_course_number_previous {
        get {
            if (ViewState["vs_course_number_previous"] == null)
                return 0;
            else
                return (int)ViewState["vs_course_number_previous"];
        }
        set { ViewState["vs_course_number_previous"] = value; }
    }

    public int vs_course_section_id_previous {
        get {
            if (ViewState["vs_course_section_id_previous"] == null)
                return 0;
            else
                return (int)ViewState["vs_course_section_id_previous"];
        }
        set { ViewState["vs_course_section_id_previous"] = value; }
    }

    /// <summary>
    /// Reads false when unset. Page_Load sets it to true on the first request, so later postbacks
    /// read true unless some code writes false.
    /// </summary>
    public bool vs_DoSave {
        get {
            if (ViewState["vs_DoSave"] == null)
                return false;
            else
                return (bool)ViewState["vs_DoSave"];
        }
        set { ViewState["vs_DoSave"] = value; }
    }

    public int referralID {
        get {
            if (ViewState["referralID"] == null)
                return 0;
            else
                return (int)ViewState["referralID"];
        }
        set { ViewState["referralID"] = value; }
    }

    /// <summary>
    /// Page_Load assigns this once on first load from CheckForDisciplineAccess. The value then
    /// comes back from ViewState on postbacks instead of being checked again.
    /// </summary>
    public int discipline_access {
        get {
            if (ViewState["discipline_access"] == null)
                return 3; //set the default value to the lowest access level (no access)
            else
                return (int)ViewState["discipline_access"];
        }
        set { ViewState["discipline_access"] = value; }
    }

    /// <summary>
    /// Returns an empty string rather than null when unset, so callers can concatenate or compare
    /// without a null check.
    /// </summary>
    public string students_discipline {
        get {
            if (ViewState["students_discipline"] == null)
                return "";
            else
                return (string)ViewState["students_discipline"];
        }
        set { ViewState["students_discipline"] = value; }
    }

    public int totalDisciplines {
        get {
            if (ViewState["totalDisciplines"] == null)
                return 0;
            else
                return (int)ViewState["totalDisciplines"];
        }
        set { ViewState["totalDisciplines"] = value; }
    }

    /// <summary>
    /// Page_Load resets this to false on first load and sets it to true only when the client number
    /// is 2640. The value then persists in ViewState for later postbacks.
    /// </summary>
    public Boolean south_norvevel_high {
        get {
            if (ViewState["south_norvevel_high"] == null)
                return false;
            else
                return (Boolean)ViewState["south_norvevel_high"];
        }
        set { ViewState["south_norvevel_high"] = value; }
    }

    /// <summary>
    /// Returns an empty string when unset; otherwise it returns the stored string.
    /// </summary>
    public string student_password {
        get {
            if (ViewState["student_password"] == null)
                return "";
            else
                return Convert.ToString((string)ViewState["student_password"]);
        }
        set { ViewState["student_password"] = value; }
    }

    public string student_grade_level {
        get {
            if (ViewState["student_grade_level"] == null)
                return "";
            else
                return Convert.ToString((string)ViewState["student_grade_level"]);
        }
        set { ViewState["student_grade_level"] = value; }
    }
    /// <summary>
    /// Reads false until some code stores a value.
    /// </summary>
    public Boolean show_grade_level {
        get {
            if (ViewState["show_grade_level"] == null)
                return false;
            else
                return (Boolean)ViewState["show_grade_level"];
        }
        set { ViewState["show_grade_level"] = value; }
    }

    /// <summary>
    /// Reads 0 until set. The getter casts directly to int, so only int values may be stored under
    /// this key.
    /// </summary>
    public int assignmentsIndex {
        get {
            if (ViewState["assignmentsIndex"] == null)
                return 0;
            else
                return (int)ViewState["assignmentsIndex"];
        }
        set { ViewState["assignmentsIndex"] = value; }
    }

    /// <summary>
    /// Runs on every request. The cookie, color and tag-column steps, the grid reload and the
    /// office-user check repeat on each postback. The block guarded by IsPostBack sets up controls
    /// only once. The one-student and one-assignment flags come from Session each time, because the
    /// public show_one_student field starts false on every request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        //If we have qs for one assignment or one student set a session variable
        //When we check out clear the Session variables.
        Boolean one_student = Convert.ToBoolean(Session["IsViewOneStudent"]);
        // One_assignment is used only inside the first-load block, where it picks the assignment
        // link text and shows or hides the single-assignment selector.
        Boolean one_assignment = Convert.ToBoolean(Session["IsViewOneAssignment"]);
        // The flag is copied into the field so that code running after the grid is bound can read
        // it during this request; the field does not survive a postback.
        show_one_student = one_student;

        //Default back to the new style of showing teacher comments and concerning scores.
        hdn_OLD_Scores_Style.Value = "0";

        // The OLD_Scores_Style cookie is read on every request, so a change to the cookie takes
        // effect on the next postback without reloading the page.
        HttpCookie myCookie = HttpContext.Current.Request.Cookies["OLD_Scores_Style"];
        if (myCookie != null) {
            //Only use the old script if the cookie is there and it is True.
            if (myCookie.Value.Equals("On=True")) {
                hdn_OLD_Scores_Style.Value = "1";
            }
        }

        //Get user's override colors from cookie.
        Load_Score_Color_Cookie();

        //Get Tag column for Ohio.
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        // Looks for any row in the current year's Students table that has a TagNumber; one row is
        // enough to decide, so the query stops at one. If a row is found, the tag dropdown and its
        // label are shown; otherwise both are hidden. This runs on every request, so visibility
        // follows the data.
        DataTable dtbl_tag = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TagNumber FROM " + studentTable + " WHERE TagNumber IS NOT NULL LIMIT 1;");
        if (dtbl_tag.Rows.Count > 0) {
            //Tag Number column. 
            ddl_tag.Visible = true;
            lbl_tag.Visible = true;
        } else {
            ddl_tag.Visible = false;
            lbl_tag.Visible = false;
        }

        if (!IsPostBack) {
            // The client number is stored in a hidden field for client script and is also used
            // below to choose client-specific messages and settings.
            int client_number = Lic_Specs.GetClientNumAsLong();
            hdn_client_number.Value = client_number.ToString();

            south_norvevel_high = false;
            // These branches are exclusive. Client 2640 is checked only when the additional score
            // types check is false, and 7043 only when neither earlier test matched. For 7043 the
            // term dropdown stays disabled only if the selected term is C, because the midterm
            // branch further down re-enables it for any other term.
            if (Lic_Specs.IsWelsalioStoryAdditionalScoreTypesClient()) {
                lbl_invalidScore.Text = "Enter a valid number, X, HI, LI, LX, MI, M, P, I, E, MT, A, N, C, or nothing.";
            } else if (client_number == 2640) {
                lbl_invalidScore.Text = "Enter a valid number, X (Exempt), LI (Late Included), MI (Missing Included), HI (Handed In), or nothing.";
                south_norvevel_high = true;
            } else if (client_number == 7043) {
                ddl_grade_term.Enabled = false;
            }

            // A substitute, meaning a SubstituteNumber above zero, who lacks gradebook access is
            // redirected away. A missing session value converts to 0 or false, which counts as not
            // a substitute.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"])) {
                Response.Redirect("~/NotAuth.aspx");
            }

            //Controls initial display
            vs_DoSave = true;
            // Publish results, the missing-item and manual-entry notices all start hidden, and the
            // info, health and summary popups start closed, until later actions show them.
            ph_publish_info.Visible = false;
            ph_missing_assignments.Visible = false;
            ph_missing_grade_cutoffs.Visible = false;
            ph_missing_grade_cutoffs_logic_rules.Visible = false;
            ph_manual_grade_entry.Visible = false;
            mpe_info.Hide();
            mpe_redcross.Hide();
            mpe_summary.Hide();

            ((System.Web.UI.WebControls.WebControl)rad_txt_narrative).Enabled = false;
            // This must run before the course count check below, which decides whether any
            // course-dependent setup happens at all.
            LoadTeacherCourseSections();

            ((System.Web.UI.WebControls.WebControl)rad_txt_publish_comment).Enabled = true;

            //Get the discipline access level
            discipline_access = CheckForDisciplineAccess();

            //Get the terminology to use for formative assessments
            String cbg_terminology = Session["CBGFormativeAssessmentTerminology"].ToString();
            // The terminology is read with ToString, so the CBGFormativeAssessmentTerminology
            // session value must be present when the page first loads.
            hdn_formative_assessment_name.Value = cbg_terminology;

            //If we have any classes load all the controls
            if (ddl_courses.Items.Count > 0) {
                //Session variable is to keep track of our course selection as we go between pages.
                String course_selection = Session["CourseNumberSection"].ToString();
                // An empty stored selection keeps the dropdown's default item. A non-empty one
                // must match an item's value to become the current selection.
                if (course_selection != "")
                    ddl_courses.SelectedValue = course_selection;

                //Get course nmber and section...
                String temp = ddl_courses.SelectedItem.Value;
                // The course value has the form course number, X, section, Y, term. For example,
                // 123X4Y2 gives X at index 3 and Y at index 5. That yields course 123 from the
                // first three characters, section 4 from the single character between them, and
                // term 2 from what follows Y. Each part must be numeric. A value without X or Y
                // makes IndexOf return -1 and the Substring calls fail.
                int courseNum_term1 = temp.IndexOf("X");
                int secNum_term1 = courseNum_term1 + 1;
                int courseNum_term2 = temp.IndexOf("Y");
                int secNum_term2 = courseNum_term2 + 1;

                int len = temp.Length;
                int courseNum = Convert.ToInt32(temp.Substring(0, courseNum_term1));
                int secNum = Convert.ToInt32(temp.Substring(secNum_term1, courseNum_term2 - secNum_term1));
                int term = Convert.ToInt32(temp.Substring(courseNum_term2 + 1, len - (courseNum_term2 + 1)));

                //Store to Web controls
                hdn_course_number.Value = courseNum.ToString();
                hdn_course_section_id.Value = secNum.ToString();
                hdn_grade_term_code.Value = term.ToString();

                lb_edit_score_note.Enabled = true;

                //Load the Asignment DDL
                LoadAssigmentsDDL();

                //show either all students or one student.
                if (one_student) {
                    // In one-student mode the student dropdown is bound with StudentName as text
                    // and StuRefNum as value. The first student is selected when any exist; an
                    // empty list leaves nothing selected.
                    ViewOneStudent();
                    DataTable student_ddl = LoadStudents();
                    ddl_students.DataTextField = "StudentName";
                    ddl_students.DataValueField = "StuRefNum";
                    ddl_students.DataSource = student_ddl;
                    ddl_students.DataBind();

                    if (ddl_students.Items.Count > 0) {
                        ddl_students.SelectedIndex = 0;
                    }
                }
                else {
                    //Show All students
                    ViewAllStudents();
                }

                //Load the teacher's preference for hiding inactive students
                int empNum = Gradebook.GetCurrentTeacherNum();
                // The school year is 2000 plus the building's fall year plus one, so a
                // lic_yearAsOfFall of 24 gives 2025. The license number is left-padded with zeros
                // to three characters, so 7 becomes 007; both are used as keys for the teacher
                // preference lookup.
                int theSchoolYear = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
                string lic_Number = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
                // A true result means inactive students are currently hidden, so the link text
                // offers to show them; false means they are shown and the link offers to hide
                // them.
                if (PrireTia.Common.LoadPreferenceTeacher("HideInactiveStudents", true, empNum, lic_Number, theSchoolYear)) {
                    lb_show_hide_inactive_students.Text = "Show Inactive Students";
                } else {
                    lb_show_hide_inactive_students.Text = "Hide Inactive Students";
                }

                //Add attributes to the checkbox for onClick and onChange.
                String cbaselectall = cb_select_all.ClientID.ToString();
                String lboxInactiveStudents = lbox_inactive_students.ClientID.ToString();
                cb_select_all.Attributes.Add("onclick", "SelectAllListBox('" + cbaselectall + "' , '" + lboxInactiveStudents + "');");
                lbox_inactive_students.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + lboxInactiveStudents + "' , '" + cbaselectall + "');");

                //Warning about large scores.
                if (Convert.ToBoolean(Session["IsGiveBigScoreWarning"])) {
                    hdn_show_max_score_warning.Value = "1";
                }
                else {
                    hdn_show_max_score_warning.Value = "0";
                }
                hdn_MaxScoreNoteLength.Value = "1000";

                // The assignment summary flag reaches client script as "1" or "0"; a missing
                // session value converts to false and gives "0".
                if (Convert.ToBoolean(Session["IsShowScoresAssignmentSummary"])) {
                    hdn_show_Assignment_Summary.Value = "1";
                }
                else {
                    hdn_show_Assignment_Summary.Value = "0";
                }

                // The main update panel is refreshed only after the course-dependent setup has
                // filled its controls.
                update_panel_main.Update();
            }

            // Only client 2692 uses this heading for the health history section; every other
            // client keeps the default label text.
            if (Lic_Specs.GetClientNumAsLong() == 2692) {
                lbl_health_history.Text = "IEP Accommodations:";
            }

            // The publish button stays visible only for clients that IsAllowPublishingClient
            // approves.
            if (!IsAllowPublishingClient()) {
                //Disable the publish button for clients that do not use an export tool
                //like PowerTeacher Gradebook.
                btn_publish.Visible = false;
            }

            LoadLastPublishDate();

            // The link text always names the opposite of the current mode, and the
            // single-assignment selector is visible only while one assignment is shown.
            if (one_assignment) {
                lb_show_assignments.Text = "Show All Assignments";
                ph_show_one_Assign.Visible = true;
            }
            else {
                lb_show_assignments.Text = "Show One Assignment";
                ph_show_one_Assign.Visible = false;
            }

            // Term value C hides the midterm date controls with an inline display style instead of
            // Visible, so they are still rendered and can be reached on the client. Any other term
            // clears that style, restores the normal textbox class and enables the term dropdown.
            if (ddl_grade_term.SelectedValue.Equals("C")) {
                // Hide Midterm Grade Date
                lbl_midterm_date.Attributes.Add("style", "display:none");
                txt_midterm_date.Attributes.Add("style", "display:none");
                txt_midterm_date.CssClass = "textbox_readonly";
                img_btn1.Attributes.Add("style", "display:none");
                btn_Save_midterm_date.Attributes.Add("style", "display:none");
            }
            else {
                // Show Midterm Grade Date
                ddl_grade_term.Enabled = true;
                txt_midterm_date.CssClass = "textbox";
                txt_midterm_date.Attributes.Add("style", "");
                img_btn1.Attributes.Add("style", "");
                btn_Save_midterm_date.Attributes.Add("style", "");
            }

            CheckIfGoogleIntegrationIsOn();
            // The OpenLMS check receives the Google import placeholder's visibility, so
            // CheckIfGoogleIntegrationIsOn has to run first for that value to be current.
            CheckIfOpenLMSIntegrationIsOn(ph_google_import.Visible);

            LoadCoursePublishComment();
        }

        // This block runs on every request that has courses, including postbacks, so the grid and
        // score colors are rebuilt, the tag choices filtered for the selected course, and letter
        // grades saved each time.
        if (ddl_courses.Items.Count > 0) {
            //Can get grid back after postback and reset the scores colors.
            //This might be ajax related Window.onload isn't firing back with ajax.
            LoadAssignments();

            //Filters the Tag select box to show only those groups associated with the course selection
            FilterTagGroupDDLChoices(ddl_courses.SelectedValue);
            //Save the letter grades for everyone.
            SaveLetterGrades();

            //If there is no Competency it is false!
            if (!Convert.ToBoolean(Convert.ToInt32(hdn_is_grade_scale_based.Value))) {
                // The competency link shows only for grade-scale-based courses, as given by the
                // hidden field set during loading.
                ph_edit_competency.Visible = false;
            }
            else {
                ph_edit_competency.Visible = true;
            }
        }
        else {
            // The alert is registered through ScriptManager, so it also runs when the request is a
            // partial postback inside an update panel.
            String cmdtxt3 = "<script language='javascript'>alert('You currently have no classes assigned to you.'); </script>";
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "noClassesScript", cmdtxt3, false);
        }

        //We are using A JS alert code in CheckCookie() to tell the user that the cookie has been deleted.
        //This is used as a flag so the alert is fired only when the ddl is actually changed.
        if (!this.Page.IsPostBack) {
            // CheckCookie runs only on the first request, with the selected course value, so the
            // alert it may raise is not repeated on postbacks.
            CheckCookie(ddl_courses.SelectedValue);
        }

        // Any nonzero OfficeUserID disables controls; a missing session value converts to 0 and
        // leaves them enabled. This runs last, so it acts on the controls after all earlier setup.
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0) {
            DisableControls();
        }
    }
}
