/*
 * Drives a seating-chart page where a teacher records period attendance and reasons for one course
 * section and day. On the first request, Page_Load copies the building's attendance settings into
 * ViewState-backed properties. It then fills the day, term, cycle-day, course and tag lists in a
 * fixed order and splits the chosen course value, shaped like "1203X4Y2", into hidden fields. The
 * static web methods FetchLoadStudents, FetchAttendanceTaken and FetchSaveSeat take those numbers
 * to list students with their seat positions and info icons, report whether the period is done,
 * and store dragged seats. A save from the attendance popup runs ConcurrencyCheckPeriodAttendance,
 * then either UPDATEs or INSERTs the Per0N column of PeriodAttendance, recomputes AM/PM
 * attendance, marks the period 'R' in TeacherAttendanceCounts and rereads the row into the popup.
 * The info popup gathers contacts, phones, emails, siblings, health history and today's discipline
 * referral for one student.
 */
using AjaxControlToolkit;
using RalraTo;
using PrireTia;
using GalmeNia;
using ElsaVo;
using TelmeLio;
using AldaTor;
using BririVio;
using MySql.Data;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using Telerik.Web.UI;
using LanroVan;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public partial class Enter_Teacher_Attendance_Seating_Chart : Page
{

    /// <summary>
    /// Made visible when period attendance by advisor is on; in that case Page_Load hides both
    /// course panels and skips all course, day and term setup.
    /// </summary>
    protected Panel pnl_period_attendance_by_advisor;
    protected Label lbl_period_attendance_by_advisor;
    /// <summary>
    /// Shown on first load when the teacher has at least one term but the course list came back
    /// empty; pnl_courses_loaded is made visible along with it.
    /// </summary>
    protected Panel pnl_courses_loaded_NOT;
    protected Label lbl_run_office_to_teacher;
    protected Panel pnl_courses_loaded;
    protected UpdatePanel update_panel_main;
    /// <summary>
    /// Receives isAllowTeacherToChangeAttEvenIfReason as the text "True" or "False" on first load,
    /// so the rendered page carries that setting.
    /// </summary>
    protected HiddenField hdn_edit_given_reasons;
    /// <summary>
    /// These hidden fields are filled from the split course value on first load, and their names
    /// match the parameters of FetchLoadStudents and FetchSaveSeat.
    /// </summary>
    protected HiddenField hdn_course_number;
	protected HiddenField hdn_course_section_id;
	protected HiddenField hdn_grade_term_code;
	protected HiddenField hdn_teacher_number;
	/// <summary>
	/// Holds "1" or "0": Session ShowStudentPhotos is converted to bool, then to int, then to text.
	/// </summary>
	protected HiddenField hdn_ShowStudentPhotos;
	/// <summary>
	/// Written with the same section teacher number as hdn_teacher_number, taken from
	/// Gradebook.GetCourseSectionTeacherNumber rather than from the login.
	/// </summary>
	protected HiddenField hdn_course_section_teacher_number;


    protected ModalPopupExtender mpe_info;
    protected ModalPopupExtender mpe_redcross;

    protected Button btn_info;
    protected Button btn_redcross;
    protected Button btn_officeNotification;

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
    protected Label lbl_health_history;
    protected Repeater rpt_health_history;
    protected HtmlGenericControl pnl_redcross;
    protected UpdatePanel update_panel_redcross_header;
    protected Label lbl_student_name_redcross;
    protected HiddenField HiddenField1;
    protected Button btn_close_redcross;
    protected Label lbl_med_emerg_plan;
    protected Panel pnl_panel_redcross;
    protected UpdatePanel update_panel_redcross;
    protected RadEditor rad_txt_narrative;
    protected Label lbl_instructions_select;
    protected GridView gv_file;
    protected PlaceHolder ph_attendance_summer;
    protected RadioButtonList RadioButtonList1;
    protected Label lbl_DayNum;
    protected DropDownList ddl_DayNames;
    protected Label lbl_days_in_cycle_selections;
    protected DropDownList ddl_days_in_cycle_selections;
    protected Label lbl_course_Term;
    protected DropDownList ddl_CourseTerm;
    protected Label lbl_course_number;
    protected DropDownList ddl_courses;
    protected Label lbl_Adv_Period;
    protected RadioButtonList rbl_Adv_Period;
    protected Label lbl_tag_group;
    protected DropDownList ddl_tag_group;
    protected Label lbl_student_count;
    protected Label lbl_student_count_data;
    protected Label lbl_Taken;
    protected Button btn_Att_Correct;
    protected Button btn_Hdn_Student_Info;
    /// <summary>
    /// Holds the StuRefNum that img_info_OnClick parses with Convert.ToInt64; text that is not a
    /// number makes that handler throw before any query runs.
    /// </summary>
    protected HiddenField hdn_info_sturefnum_ref;
    protected progress ucProgress;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected Label lbl_course_name;
    protected Panel pnl_student_name;
    protected Panel pnl_DropArea;
    protected RadWindow rw_attendace_Input;
    protected UpdatePanel up_Enter_Attendance_Panel;
    protected System.Web.UI.WebControls.Image image1;
    /// <summary>
    /// hdn_sturefnum, hdn_Original_reason and hdn_HasRow carry the state the popup was opened with.
    /// The save handlers pass them to ConcurrencyCheckPeriodAttendance, and
    /// RefreshPeriodAttendanceDialog overwrites them after each save.
    /// </summary>
    protected HiddenField hdn_sturefnum;
    protected HiddenField hdn_Original_reason;
    protected HiddenField hdn_photoPath;
    protected HiddenField hdn_HasRow;
    /// <summary>
    /// Set to the code read back from PeriodAttendance after a period save, or to the posted code
    /// after a flex save, which is not read back.
    /// </summary>
    protected HiddenField hdn_JustSavedAttCode;
    protected Label lbl_sturefnum;
    protected Label lbl_student;
    protected Label lbl_HasRow;
    protected Label lbl_Original_AttenCode;
    protected Label lbl_Original_Card_ID;
    protected RadioButtonList rbl_Attendance;
    protected DropDownList ddl_Reason;
    protected Label lbl_Orignal_Reason;
    protected Label lbl_Comment;
    protected Button btn_SaveAttendance;
    protected Button btn_SaveReason;
    protected Button btn_close_Attendance;
    /// <summary>
    /// Results of ConcurrencyCheckPeriodAttendance. UPDATE_OK leads to an UPDATE of the day's row
    /// and NO_ROW to an INSERT. REASONCHANGED writes nothing and shows the "already been updated"
    /// alert.
    /// </summary>
    private const short STU_PERIOD_ATT_UPDATE_OK = 0;
    private const short STU_PERIOD_ATT_NO_ROW = 1;
    private const short STU_PERIOD_ATT_REASONCHANGED = 2;

    /// <summary>
    /// Cached table kept in ViewState; the getter gives null until something is stored, and the
    /// term change handler resets it to null.
    /// </summary>
    public DataTable original_Att
    {
        get
        {

            if (ViewState["original_Att"] == null)
            {
                return null;
            }
            else
            {
                return (DataTable)ViewState["original_Att"];
            }
        }
        set { ViewState["original_Att"] = value; }
    }
    /// <summary>
    /// Copy of IsAllowReasonsCAE, false until loaded. It decides whether the reason dropdown is
    /// rendered, enabled and shown in the popup, and SaveReason_Click returns at once while it is
    /// false.
    /// </summary>
    public bool reasons_allowed
    {
        get
        {

            if (ViewState["reasons_allowed"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["reasons_allowed"];
            }
        }
        set { ViewState["reasons_allowed"] = value; }
    }
    /// <summary>
    /// The four teacher absence and tardy flags each guard one rbl_Attendance option, at indexes 1
    /// to 4 in that order. A false flag disables the option, and SaveAttendance_Click ignores a
    /// posted choice of a disabled option.
    /// </summary>
    public bool isAllowTeachersAbsenceExcused
    {
        get
        {

            if (ViewState["isAllowTeachersAbsenceExcused"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["isAllowTeachersAbsenceExcused"];
            }
        }
        set { ViewState["isAllowTeachersAbsenceExcused"] = value; }
    }
    public bool isAllowTeachersAbsenceUnexcused
    {
        get
        {

            if (ViewState["isAllowTeachersAbsenceUnexcused"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["isAllowTeachersAbsenceUnexcused"];
            }
        }
        set { ViewState["isAllowTeachersAbsenceUnexcused"] = value; }
    }
    public bool isAllowTeachersTardyExcused
    {
        get
        {

            if (ViewState["isAllowTeachersTardyExcused"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["isAllowTeachersTardyExcused"];
            }
        }
        set { ViewState["isAllowTeachersTardyExcused"] = value; }
    }
    public bool isAllowTeachersTardyUnexcused
    {
        get
        {

            if (ViewState["isAllowTeachersTardyUnexcused"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["isAllowTeachersTardyUnexcused"];
            }
        }
        set { ViewState["isAllowTeachersTardyUnexcused"] = value; }
    }
    /// <summary>
    /// Copied from IsAllowTeachersShowAttendReasons on first load; false while ViewState has no
    /// value.
    /// </summary>
    public bool isAllowTeachersShowAttendReasons
    {
        get
        {

            if (ViewState["isAllowTeachersShowAttendReasons"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["isAllowTeachersShowAttendReasons"];
            }
        }
        set { ViewState["isAllowTeachersShowAttendReasons"] = value; }
    }
    /// <summary>
    /// Copied from IsAllowTeachersShowAttendComments on first load; false while ViewState has no
    /// value.
    /// </summary>
    public bool isAllowTeachersShowAttendComments
    {
        get
        {

            if (ViewState["isAllowTeachersShowAttendComments"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["isAllowTeachersShowAttendComments"];
            }
        }
        set { ViewState["isAllowTeachersShowAttendComments"] = value; }
    }
    /// <summary>
    /// Copied from IsAllowTeacherToChangeAttEvenIfReason and written as text into
    /// hdn_edit_given_reasons on first load.
    /// </summary>
    public bool isAllowTeacherToChangeAttEvenIfReason
    {
        get
        {

            if (ViewState["isAllowTeacherToChangeAttEvenIfReason"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["isAllowTeacherToChangeAttEvenIfReason"];
            }
        }
        set { ViewState["isAllowTeacherToChangeAttEvenIfReason"] = value; }
    }

    /// <summary>
    /// True puts the page in advisor mode. Page_Load then skips course loading, the save methods
    /// take the period from rbl_Adv_Period instead of the course text, and Att_Correct_Click does
    /// nothing.
    /// </summary>
    public bool period_Att_By_Adv
    {
        get
        {

            if (ViewState["period_Att_By_Adv"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["period_Att_By_Adv"];
            }
        }
        set { ViewState["period_Att_By_Adv"] = value; }
    }

    /// <summary>
    /// False unless the restriction table has a row with IsRestricted set. When true,
    /// CheckRestrictAttendanceSubmission enables the report button only while the selected day is
    /// today's day number.
    /// </summary>
    public bool submission_date_restricted
    {
        get
        {

            if (ViewState["submission_date_restricted"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["submission_date_restricted"];
            }
        }
        set { ViewState["submission_date_restricted"] = value; }
    }
    /// <summary>
    /// Holds the decrypted password of the student last opened in the info popup, so
    /// lb_show_password_Click can reveal it or mask it with one asterisk per character without
    /// decrypting again.
    /// </summary>
    public string student_password
    {
        get
        {

            if (ViewState["student_password"] == null)
            {
                return "";
            }
            else
            {
                return (string)ViewState["student_password"];
            }
        }
        set { ViewState["student_password"] = value; }
    }
    /// <summary>
    /// Set by CheckForDisciplineAccess. While false, CheckForDisciplineReferralToday only finds
    /// referrals entered under the current teacher's name.
    /// </summary>
    public bool discipline_access
    {
        get
        {
            if (ViewState["discipline_access"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["discipline_access"];
            }
        }
        set { ViewState["discipline_access"] = value; }
    }
    /// <summary>
    /// Set by CheckForDisciplineReferralToday to the ID of the first referral after its sort.
    /// img_info_OnClick reads it right after calling that method, so each call replaces the value
    /// left by the previous student.
    /// </summary>
    public int referralID
    {
        get
        {

            if (ViewState["referralID"] == null)
            {
                return 0;
            }
            else
            {
                return (int)ViewState["referralID"];
            }
        }
        set { ViewState["referralID"] = value; }
    }

    /// <summary>
    /// Text list of students read by CheckCookie to build its alert; an empty string means no alert
    /// and no cookie.
    /// </summary>
    public string students_discipline
    {
        get
        {

            if (ViewState["students_discipline"] == null)
            {
                return "";
            }
            else
            {
                return (string)ViewState["students_discipline"];
            }
        }
        set { ViewState["students_discipline"] = value; }
    }
    /// <summary>
    /// Count that CheckCookie stores in the per-course cookie and compares with the stored count on
    /// the next call; 0 when unset.
    /// </summary>
    public int totalDisciplines
    {
        get
        {

            if (ViewState["totalDisciplines"] == null)
            {
                return 0;
            }
            else
            {
                return (int)ViewState["totalDisciplines"];
            }
        }
        set { ViewState["totalDisciplines"] = value; }
    }
    /// <summary>
    /// True only for a login that is neither a substitute nor an office user, as computed in
    /// Page_Load; false until then and in advisor mode.
    /// </summary>
    public bool pEditAllowed
    {
        get
        {
            if (ViewState["pEditAllowed"] == null)
            {
                return false;
            }
            return (bool)ViewState["pEditAllowed"];
        }
        set { ViewState["pEditAllowed"] = value; }
    }
    /// <summary>
    /// All setup runs only on the first request. Postbacks pass through untouched, so later
    /// handlers rely on ViewState properties and posted control values rather than on anything
    /// rebuilt here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        
        // Read before the IsPostBack check; it is only used to pick the starting entry of
        // ddl_CourseTerm.
        var activeSchoolYearBuildingtermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        if (!IsPostBack)
        {
            
            // A substitute (SubstituteNumber above 0) without IsSubstituteAttendanceAccess goes to
            // NotAuth.aspx. Response.Redirect with one argument ends the response, so none of the
            // setup below runs for them.
            if ((Convert.ToInt32(Session["SubstituteNumber"]) > 0) && (!Convert.ToBoolean(Session["IsSubstituteAttendanceAccess"])))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }



            var table_has_row = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

            // Reads the building's attendance settings for the current year. Only the first row is
            // used, and each column goes through Convert.ToBoolean, which throws on DBNull.
            DataTable att_allow_chgs_dt = DataAccess.RunSqlQuerywithDataTable("SELECT EnableCAEByAdvisor, " +
                                                              "IsAllowReasonsCAE , " +
                                                              "IsAllowTeachersAbsenceExcused , " +
                                                              "IsAllowTeachersAbsenceUnexcused , " +
                                                              "IsAllowTeachersTardyExcused , " +
                                                              "IsAllowTeachersTardyUnexcused , " +
                                                              "IsAllowTeachersShowAttendReasons , " +
                                                              "IsAllowTeachersShowAttendComments , " +
                                                              "IsAllowTeacherToChangeAttEvenIfReason " +
                                                              "FROM " + table_has_row + ";");

            // Storing each flag in ViewState lets postback handlers such as SaveReason_Click and
            // SaveAttendance_Click see the same settings without querying again.
            reasons_allowed = Convert.ToBoolean(att_allow_chgs_dt.Rows[0]["IsAllowReasonsCAE"]);
            period_Att_By_Adv = Convert.ToBoolean(att_allow_chgs_dt.Rows[0]["EnableCAEByAdvisor"]);
            isAllowTeachersAbsenceExcused = Convert.ToBoolean(att_allow_chgs_dt.Rows[0]["IsAllowTeachersAbsenceExcused"]);
            isAllowTeachersAbsenceUnexcused = Convert.ToBoolean(att_allow_chgs_dt.Rows[0]["IsAllowTeachersAbsenceUnexcused"]);
            isAllowTeachersTardyExcused = Convert.ToBoolean(att_allow_chgs_dt.Rows[0]["IsAllowTeachersTardyExcused"]);
            isAllowTeachersTardyUnexcused = Convert.ToBoolean(att_allow_chgs_dt.Rows[0]["IsAllowTeachersTardyUnexcused"]);
            isAllowTeachersShowAttendReasons = Convert.ToBoolean(att_allow_chgs_dt.Rows[0]["IsAllowTeachersShowAttendReasons"]);
            isAllowTeachersShowAttendComments = Convert.ToBoolean(att_allow_chgs_dt.Rows[0]["IsAllowTeachersShowAttendComments"]);
            isAllowTeacherToChangeAttEvenIfReason = Convert.ToBoolean(att_allow_chgs_dt.Rows[0]["IsAllowTeacherToChangeAttEvenIfReason"]);

            // Advisor mode leaves every dropdown unbound and the hidden course fields empty, since
            // the else branch holds the whole course setup.
            if (period_Att_By_Adv)
            {
                pnl_period_attendance_by_advisor.Visible = true;
                pnl_courses_loaded.Visible = false;
                pnl_courses_loaded_NOT.Visible = false;
            }
            else
            {
                //Substitute Access checks:
                bool isSubstitute = Convert.ToInt32(System.Web.HttpContext.Current.Session["SubstituteNumber"]) > 0;
                bool isSubAttendanceAccess = Convert.ToBoolean(System.Web.HttpContext.Current.Session["IsSubstituteAttendanceAccess"]);
                bool isSubGradebookAccess = Convert.ToBoolean(System.Web.HttpContext.Current.Session["IsSubstituteGradebookAccess"]);
                if (isSubstitute && !isSubAttendanceAccess && !isSubGradebookAccess)
                {
                    System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }

                // Any nonzero OfficeUserID in Session marks an office login. Such a user gets
                // pEditAllowed false and, at the end of setup, a disabled report button.
                bool isOfficeLogIn = Convert.ToInt32(HttpContext.Current.Session["OfficeUserID"]) != 0;

                pEditAllowed = !isSubstitute && !isOfficeLogIn;

                // For example, Session ShowStudentPhotos true becomes 1 and then "1"; a missing
                // value converts to false and so to "0".
                hdn_ShowStudentPhotos.Value = Convert.ToInt32(Convert.ToBoolean(Session["ShowStudentPhotos"])).ToString();
                var bldgNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();

                string yearEnd_attendance = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
                var mySqlConn = new MySqlConnection(DataAccess.ConnectionString());

                // The summer placeholder is shown only when the helper reports a summer school
                // attendance building for this building number and session year.
                if (Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(mySqlConn, bldgNumber, yearEnd_attendance))
                {
                    ph_attendance_summer.Visible = true;
                }
                else
                {
                    ph_attendance_summer.Visible = false;
                }
                // The restriction defaults to false and is only turned on when the table returns a
                // row, so a missing row never restricts submission.
                var activeSchoolYearSysInfo_RestrictAttSubmissionDate = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_RestrictCAESubmissionDate");
                var submissionDate_restrictedData = DataAccess.RunSqlQuerywithDataTable("SELECT IsRestricted " +
                                                                                        "FROM " + activeSchoolYearSysInfo_RestrictAttSubmissionDate + ";");
                submission_date_restricted = false;
                if (submissionDate_restrictedData.Rows.Count > 0)
                {
                    submission_date_restricted = Convert.ToBoolean(submissionDate_restrictedData.Rows[0]["IsRestricted"]);
                }

                // The inline display style hides or shows the reason dropdown on the client.
                // Further down, Visible and Enabled are also set from reasons_allowed, so with
                // reasons off it is not rendered at all.
                if (reasons_allowed == false)
                {
                    ddl_Reason.Attributes.Add("style", "display:none");

                }
                else
                {
                    ddl_Reason.Attributes.Add("style", "display:normal");
                }
                // Indexes refer to the option order in the markup of rbl_Attendance; index 0 is
                // never disabled here, so it stays selectable whatever the settings say.
                if (isAllowTeachersAbsenceExcused == false)
                {
                    rbl_Attendance.Items[1].Enabled = false;
                }
                if (isAllowTeachersAbsenceUnexcused == false)
                {
                    rbl_Attendance.Items[2].Enabled = false;
                }
                if (isAllowTeachersTardyExcused == false)
                {
                    rbl_Attendance.Items[3].Enabled = false;
                }
                if (isAllowTeachersTardyUnexcused == false)
                {
                    rbl_Attendance.Items[4].Enabled = false;
                }

                // Days and terms must be bound first, because the term choice below and
                // LoadDaysInCycle and LoadTeacherCourseSections all read the selected day text and
                // term value.
                LoadDays();
                LoadCurrentTerms();
                // An empty term list means the teacher has no section with scheduled students in
                // this building; the else branch then disables every selector and the report
                // button.
                if (ddl_CourseTerm.Items.Count > 0)
                {
                    ddl_courses.Enabled = true;
                    ddl_CourseTerm.Enabled = true;
                    ddl_DayNames.Enabled = true;

                    // The session default term is used as is when the list offers it; otherwise
                    // the switch maps it to a semester.
                    if (ddl_CourseTerm.Items.FindByValue(activeSchoolYearBuildingtermCode.ToString()) != null)
                    {
                        ddl_CourseTerm.SelectedValue = activeSchoolYearBuildingtermCode.ToString();
                    }
                    else
                    {
                        // Codes 4, 5, 11, 12 and 13 fall back to Semester_1, and 6, 7, 14, 15 and
                        // 16 to Semester_2, when that semester is in the list. Any other code, or
                        // a semester missing from the list, selects the first term.
                        switch (activeSchoolYearBuildingtermCode)
                        {
                            case 4:
                            case 5:
                            case 11:
                            case 12:
                            case 13:
                                if (ddl_CourseTerm.Items.FindByValue(((int)Static_Terms.Terms.Semester_1).ToString()) != null)
                                {
                                    ddl_CourseTerm.SelectedValue = ((int)Static_Terms.Terms.Semester_1).ToString();
                                }
                                else
                                {
                                    ddl_CourseTerm.SelectedIndex = 0;
                                }
                                break;
                            case 6:
                            case 7:
                            case 14:
                            case 15:
                            case 16:
                                if (ddl_CourseTerm.Items.FindByValue(((int)Static_Terms.Terms.Semester_2).ToString()) != null)
                                {
                                    ddl_CourseTerm.SelectedValue = ((int)Static_Terms.Terms.Semester_2).ToString();
                                }
                                else
                                {
                                    ddl_CourseTerm.SelectedIndex = 0;
                                }
                                break;
                            default:
                                ddl_CourseTerm.SelectedIndex = 0;
                                break;

                        }
                    }

                    // LoadDaysInCycle runs while ddl_DayNames still has whatever DataBind
                    // selected, since today's day is chosen only further down.
                    // LoadTeacherCourseSections then filters by the chosen term and cycle day, and
                    // the tag list is built for the first course.
                    LoadDaysInCycle();
                    LoadTeacherCourseSections();
                    FilterTagGroupDDLChoices(ddl_courses.SelectedValue);

                    // discipline_access must be set before any call to
                    // CheckForDisciplineReferralToday, which reads it; the reason list is bound
                    // next so the popup has its options.
                    CheckForDisciplineAccess();
                    LoadReasonRows();
                    hdn_edit_given_reasons.Value = isAllowTeacherToChangeAttEvenIfReason.ToString();
                    ddl_Reason.Enabled = reasons_allowed;
                    ddl_Reason.Visible = reasons_allowed;

                    // Builds today's date as month/day/year without zero padding, the form passed
                    // to Common.FindClosestDayNumber and LoadDefaultTermCode; the 7th of March
                    // gives "3/7/" followed by the four-digit year.
                    var curDate = System.DateTime.Now.Date;
                    var todayDate = curDate.Date.Month.ToString() + "/" +
                                    curDate.Date.Day.ToString() + "/" +
                                    curDate.Date.Year.ToString();

                    // Selects the school day number closest to today.
                    // CheckRestrictAttendanceSubmission repeats the same call to decide whether
                    // today is the selected day.
                    ddl_DayNames.SelectedValue = Common.FindClosestDayNumber(todayDate, false).ToString();
                    // Term picked from today's date and the teacher's preference; it is replaced
                    // below by the text after Y in the course value whenever the course list is
                    // not empty.
                    hdn_grade_term_code.Value = LoadDefaultTermCode(todayDate).ToString();

                    // With no courses, both the empty-list panel and the course panel are made
                    // visible.
                    if (ddl_courses.Items.Count < 1)
                    {
                        pnl_courses_loaded_NOT.Visible = true;
                        pnl_courses_loaded.Visible = true;
                    }
                    else
                    {
                        pnl_courses_loaded_NOT.Visible = false;
                        pnl_courses_loaded.Visible = true;
                        ddl_courses.SelectedIndex = 0;
                        // Restores the course stored in Session CourseNumberSection; when that is
                        // empty, the first course selected just above stays selected.
                        string session_course = Session["CourseNumberSection"].ToString();
                        if (session_course != "")
                        {
                            ddl_courses.SelectedValue = session_course;
                        }

                        // Splits the course value at its first X and first Y. For "1203X4Y2",
                        // first_x is 4 and first_y is 6, giving course "1203", section "4" (from
                        // index 5, length 1) and "2" after the Y, which is stored as the grade
                        // term code.
                        string crsvalue = ddl_courses.SelectedValue;
                        int first_x = crsvalue.IndexOf("X");
                        int start_x = first_x + 1;
                        int first_y = crsvalue.IndexOf("Y");
                        int end_y = first_y + 1;
                        int endOfString = crsvalue.Length;

                        string hdn_course_number_value = crsvalue.Substring(0, first_x);
                        string hdn_course_section_id_value = crsvalue.Substring(start_x, first_y - start_x);
                        string hdn_grade_term_code_value = crsvalue.Substring(end_y, endOfString - end_y);
                        // The section's own teacher number, which can differ from the logged-in
                        // teacher for a co-taught section; both teacher hidden fields receive it.
                        int hdn_teacher_num = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(hdn_course_number_value), Convert.ToInt32(hdn_course_section_id_value));

                        hdn_teacher_number.Value = hdn_teacher_num.ToString();
                        hdn_course_number.Value = hdn_course_number_value;
                        hdn_course_section_id.Value = hdn_course_section_id_value;
                        hdn_grade_term_code.Value = hdn_grade_term_code_value;
                        hdn_course_section_teacher_number.Value = hdn_teacher_num.ToString();
                    }
                }
                else
                {
                    ddl_courses.Enabled = false;
                    ddl_CourseTerm.Enabled = false;
                    ddl_DayNames.Enabled = false;
                    ddl_tag_group.Enabled = false;
                    btn_Att_Correct.Enabled = false;
                }

                // Both UpdatePanels are refreshed explicitly so their new content is sent back in
                // a partial response.
                update_panel_main.Update();
                update_panel_data.Update();


                // Office users keep the selectors but lose the report button; the course and day
                // change handlers repeat this after each change.
                if (Convert.ToInt32(HttpContext.Current.Session["OfficeUserID"]) != 0)
                {

                    DisableControls();
                }
            }
        }
    }
    /// <summary>
    /// Only the report button is disabled, and update_panel_main is refreshed so the change reaches
    /// the browser during a partial postback.
    /// </summary>
    protected void DisableControls()
    {
        btn_Att_Correct.Enabled = false;
        update_panel_main.Update();
    }
    /// <summary>
    /// Marks the selected course's period as reported for the chosen day and alerts the user. It
    /// then moves the course dropdown to the next entry, wrapping to the first, and asks client
    /// script to switch sections. In advisor mode nothing happens.
    /// </summary>
    protected void Att_Correct_Click(object sender, EventArgs e)
    {
        var sel_day = ddl_DayNames.SelectedValue;


        // The count row is written under the logged-in teacher's number, which is also the number
        // FetchAttendanceTaken reads back.
        int teacher_number = Gradebook.GetCurrentTeacherNum();


        if (period_Att_By_Adv == false)
        {
            string course_section_period = ddl_courses.SelectedItem.Text;
            // The period is the single character right after "- Per " in the item text. For
            // "Algebra - Per 3 - (Days A,C)" IndexOf gives 8, plus 6 is 14, the "3". Text without
            // "- Per " gives 5, and ToPeriodDigit then throws unless that character is a digit.
            int cp_st = course_section_period.IndexOf("- Per ") + 6; ;
            string course_period = course_section_period.Substring(cp_st, 1);
            UpdateTeacherAttendanceCount(teacher_number, sel_day, course_period);
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ClassroomAttendanceReportedScript1", "<script language='javascript'>alert('Classroom Attendance has been reported.'); </script>", false);

            //move to the next class
            int count_crs_crsec = ddl_courses.Items.Count;
            // With three courses and the last one (index 2) selected, the next index is 3, which
            // is not below the count, so the selection wraps to index 0.
            int selected_index = ddl_courses.SelectedIndex + 1;
            if (selected_index >= count_crs_crsec)
            {
                selected_index = 0;
            }
            string selected_crs_sec_value = ddl_courses.Items[selected_index].Value;

            // The tag list is rebuilt from the value of the next course before the dropdown
            // selection moves, because FilterTagGroupDDLChoices only reads the value it is given.
            FilterTagGroupDDLChoices(selected_crs_sec_value);
            ddl_courses.SelectedValue = selected_crs_sec_value;
            // The client function ChangeCourseSection is registered to run after this partial
            // postback so the page switches to the newly selected section.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ChangeCourseSection", "<script language='javascript'>ChangeCourseSection();</script>", false);
        }
    }
    protected void ddl_tag_group_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    protected void ddl_Adv_Period_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// A term change rebuilds the course list for the new term and the tags for whichever course is
    /// now first or still selected, then asks the client to switch sections.
    /// </summary>
    protected void ddl_CourseTerm_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clears the cached table so nothing loaded for the previous term stays in ViewState.
        original_Att = null;
        LoadTeacherCourseSections();
        FilterTagGroupDDLChoices(ddl_courses.SelectedValue);
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ChangeCourseSection", "<script language='javascript'>ChangeCourseSection();</script>", false);
    }
    /// <summary>
    /// Only the tag list follows the new course here; the hidden course fields keep the values
    /// Page_Load wrote.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {

        FilterTagGroupDDLChoices(ddl_courses.SelectedValue);

        if (Convert.ToInt32(HttpContext.Current.Session["OfficeUserID"]) != 0)
        {

            DisableControls();
        }
    }
    /// <summary>
    /// A new day may fall outside the submission restriction, so the report button is re-evaluated
    /// first and then disabled again for office logins.
    /// </summary>
    protected void ddl_DayNames_SelectedIndexChanged(object sender, EventArgs e)
    {
        CheckRestrictAttendanceSubmission();
        if (Convert.ToInt32(HttpContext.Current.Session["OfficeUserID"]) != 0)
        {

            DisableControls();
        }
    }
    /// <summary>
    /// Only the course list is reloaded for the chosen cycle day; the tag list and hidden fields
    /// are left as they were.
    /// </summary>
    protected void ddl_days_in_cycle_selections_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadTeacherCourseSections();
    }
    /// <summary>
    /// Reads the selected day and today's closest day number so the report button is enabled only
    /// for allowed days.
    /// </summary>
    protected void CheckRestrictAttendanceSubmission()
    {

        string sel_day = ddl_DayNames.SelectedValue;


        // Today's date is formatted the same way as in Page_Load so FindClosestDayNumber returns a
        // value comparable with ddl_DayNames values.
        var curDate = System.DateTime.Now.Date;
        var todayDay = Common.FindClosestDayNumber(curDate.Date.Month.ToString() + "/" +
                                                    curDate.Date.Day.ToString() + "/" +
                                                    curDate.Date.Year.ToString(), false).ToString();


        // Enabled when submission is not restricted, or when it is restricted and the selected day
        // is today's. For example, with the restriction on, today's number "12" and "11" selected,
        // the button is disabled.
        if ((submission_date_restricted && sel_day == todayDay) || !submission_date_restricted)
        {
            btn_Att_Correct.Enabled = true;
        }
        else
        {
            btn_Att_Correct.Enabled = false;
        }
    }

    /// <summary>
    /// Rebuilds ddl_tag_group from the tags of students in one course section while keeping the
    /// previous tag selected when it still exists. The list is shown only when a real tag is
    /// available.
    /// </summary>
    public void FilterTagGroupDDLChoices(string course_section_grade)
    {

        var activeSchoolYear_Students = SqlTableDefinitions.GetAYearTablename("Students");
        var activeSchoolYear_sched_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        var activeSchoolYear_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        var activeSchoolYear_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        var activeSchoolYear_Tags = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        // Captured before Items.Clear, which would otherwise lose the selection that the loop at
        // the end tries to restore.
        string prev_selected_tag = ddl_tag_group.SelectedValue;

        // "All" is always the first entry, so the "All" selection made further down finds an item
        // on every path.
        ddl_tag_group.Items.Clear();
        ddl_tag_group.Items.Add(new ListItem("All", "All"));

        // A value with no X, or with X as its first character, skips the query and leaves only
        // "All", which hides the dropdown.
        int check_x_index = course_section_grade.IndexOf("X");
        if (check_x_index > 0)
        {
            int course_number_index = check_x_index + 1;
            int check_y_index = course_section_grade.IndexOf("Y");

            // Same X and Y split as in Page_Load; the text after Y is not used here.
            string course_number_value = course_section_grade.Substring(0, check_x_index);
            string course_section_id_value = course_section_grade.Substring(course_number_index, check_y_index - course_number_index);


            // Tags are collected under the section's main teacher, as in DoLoadStudents, not under
            // the login.
            int teacher_num = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(course_number_value), Convert.ToInt32(course_section_id_value));


            // Lists the distinct tags of member, attendance-included students scheduled in this
            // section in the current building. Students with a null TagNumber are excluded, and a
            // tag number with no SysInfo_Tags row comes back with both columns null.
            var tags_dt = DataAccess.RunSqlQuerywithDataTable("SELECT tt.Tag ,  tt.TagNumber " +
                                                               "FROM " + activeSchoolYear_Students + " s " +
                                                               "JOIN " + activeSchoolYear_sched_grades + " sg " +
                                                               "ON s.StuRefNum = sg.StuRefNum " +
                                                               "JOIN " + activeSchoolYear_CourseSections + " cs " +
                                                               "ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                                                               "JOIN " + activeSchoolYear_Courses + " c " +
                                                               "ON c.CourseNum = cs.CourseNum " +
                                                               "LEFT JOIN " + activeSchoolYear_Tags + " tt " +
                                                               "ON (tt.TagNumber = s.TagNumber) " +
                                                               "WHERE c.CourseNum = " + course_number_value + " " +
                                                               "AND cs.Teacher = " + teacher_num.ToString() + " " +
                                                               "AND cs.SectionID = " + course_section_id_value + " " +
                                                               "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                                                               "AND s.IsMember = 1 " +
                                                               "AND s.IncludeInAttendance = 1 " +
                                                               "AND s.Tagnumber IS NOT NULL " +
                                                               "GROUP BY tt.Tag, tt.TagNumber " +
                                                               "ORDER BY tt.Tag;");
            // Each tag becomes an item whose text is the tag name and whose value is its
            // TagNumber.
            if (tags_dt.Rows.Count > 0)
            {
                for (int i = 0; i < tags_dt.Rows.Count; i++)
                {
                    ddl_tag_group.Items.Add(new ListItem(tags_dt.Rows[i]["Tag"].ToString(), tags_dt.Rows[i]["TagNumber"].ToString()));
                }
            }
            else
            {
                // With no tags the list becomes a single "No Tags found" item whose value is still
                // "All". The "All" selection below therefore still succeeds, and the one-item list
                // stays hidden.
                var li = new ListItem();
                li.Value = "All";
                li.Text = "No Tags found in selected students.";
                ddl_tag_group.Items.Clear();
                ddl_tag_group.Items.Add(li);
                ddl_tag_group.SelectedIndex = 0;
            }

        }

        // The default; the loop below overrides it only if the new list has an item whose value
        // equals the previous selection.
        ddl_tag_group.SelectedValue = "All";

        // Values are tag numbers, so a tag stays selected across a course change only when
        // students of the new course carry the same tag.
        if (prev_selected_tag != "")
        {
            for (int i = 0; i < ddl_tag_group.Items.Count; i++)
            {
                if (ddl_tag_group.Items[i].Value == prev_selected_tag)
                {
                    ddl_tag_group.SelectedValue = ddl_tag_group.Items[i].Value;
                    break;
                }
            }
        }

        // Visible only with at least one entry besides the first, and the label follows the
        // dropdown.
        ddl_tag_group.Visible = ddl_tag_group.Items.Count > 1;
        lbl_tag_group.Visible = ddl_tag_group.Items.Count > 1;
    }
    /// <summary>
    /// Shows a discipline alert for a course once and again only when the count grows. For a cookie
    /// storing count 3, a current count of 3 suppresses the alert, while 4 shows it and rewrites
    /// the cookie with 4.
    /// </summary>
    protected void CheckCookie(string course)
    {

        // One cookie per course value, so each course tracks its own alert separately.
        string cookieName = "disciplinePopup_" + course;
        HttpCookie cookie = Request.Cookies[cookieName];
        bool showPopup = false;
        // A missing cookie, or one whose didPopupHappen is not "true", lets the alert through when
        // students_discipline has text.
        if (cookie != null)
        {
            string didPopupHappen = cookie["didPopupHappen"];
            // The indexer returns null for a missing subkey, and Convert.ToInt16 turns null into
            // 0.
            int totalDiciplinesStart = Convert.ToInt16(cookie["totalDisciplines"]);

            // showPopup here means the alert was already shown for the current count, and it
            // blocks the alert below.
            if (didPopupHappen == "true" && totalDisciplines <= totalDiciplinesStart)
            {
                showPopup = true;
            }
        }

        if (!showPopup)
        {
            string students = students_discipline;

            if (!string.IsNullOrEmpty(students))
            {
                // The cookie is written before the alert, recording the count that was alerted on.
                HttpCookie myCookie = new HttpCookie(cookieName);
                myCookie["didPopupHappen"] = "true";
                myCookie["totalDisciplines"] = totalDisciplines.ToString();
                // The cookie lasts ten hours from now, so the alert can return after that even
                // with the same count.
                myCookie.Expires = DateTime.Now.Add(new TimeSpan(10, 0, 00));
                Response.Cookies.Add(myCookie);

                // Drops the last two characters of the student list before building the message,
                // so a list ending ", " loses that separator. HttpUtility.JavaScriptStringEncode
                // escapes quotes for the single-quoted alert.
                int length = students.Length;
                students = students.Remove(length - 2, 2);
                string msg = "Student(s) " + students + " have discipline referral(s) today.";
                ScriptManager.RegisterClientScriptBlock((HttpContext.Current.Handler as Page), typeof(Page), "alertScript", "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(msg) + "'); </script>", false);
            }
        }

    }
    /// <summary>
    /// Binds the building's day names for the session school year. The text is the label later
    /// parsed for its date, and the value is the DayNumber used in every PeriodAttendance query.
    /// </summary>
    protected void LoadDays()
    {
        var bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string school_year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        var days_dt = Common.LoadDaysByBuilding(bldgNum, school_year);
        ddl_DayNames.DataTextField = "Day";
        ddl_DayNames.DataValueField = "DayNumber";
        ddl_DayNames.DataSource = days_dt;
        ddl_DayNames.DataBind();
    }
    /// <summary>
    /// Blank and null reasons are excluded, and results come in LineNumber order.
    /// </summary>
    protected DataTable LoadReasons()
    {
        var table_has_row = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");

        // LineNumber is the value saved into the Per0N Reason columns, so renumbering lines
        // changes what stored reasons point to.
        return DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Reasons " +
                                                    "FROM " + table_has_row + " " +
                                                    "WHERE Reasons IS NOT NULL " +
                                                    "AND Reasons <> '' " +
                                                    "ORDER BY LineNumber;");

    }
    /// <summary>
    /// Binds reason text to LineNumber values; RefreshPeriodAttendanceDialog later selects the
    /// stored reason by that value.
    /// </summary>
    protected void LoadReasonRows()
    {
        // Create the reason rows
        var reasons_dt = LoadReasons();
        ddl_Reason.DataSource = reasons_dt;
        ddl_Reason.DataTextField = "Reasons";
        ddl_Reason.DataValueField = "LineNumber";
        ddl_Reason.DataBind();


    }
    /// <summary>
    /// Saves the chosen reason for the popup's student. It follows the same check, write, AM/PM,
    /// count and refresh steps as UpdatePeriodAttendance but targets the Per0N Reason column.
    /// </summary>
    protected void SaveReason_Click(object sender, EventArgs e)
    {
        // With reasons switched off, nothing is written and the popup is not refreshed.
        if (reasons_allowed == false)
        {
            return;
        }
        var tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        // The hidden fields are found through the naming container of ddl_Reason, so they must
        // stay in the same container as the dropdown.
        HiddenField hdn_sturefnum = (HiddenField)ddl_Reason.NamingContainer.FindControl("hdn_sturefnum");
        HiddenField hdn_HasRow = (HiddenField)ddl_Reason.NamingContainer.FindControl("hdn_HasRow");
        HiddenField hdn_Original_reason = (HiddenField)ddl_Reason.NamingContainer.FindControl("hdn_Original_reason");

        // Text that does not parse becomes 0 and is written back, so the hidden field holds only
        // digits when it is concatenated into the statements below.
        long stuRefNumValue;
        long.TryParse(hdn_sturefnum.Value, out stuRefNumValue);
        hdn_sturefnum.Value = stuRefNumValue.ToString();

        short retValue = STU_PERIOD_ATT_UPDATE_OK;

        string period = "";

        string teacher_name = Convert.ToString(Session["TeacherName"]);
        teacher_name = Common_thread_safe.StringCleaner(teacher_name);

        int teacher_number = Gradebook.GetCurrentTeacherNum();

        // Same period rule as Att_Correct_Click; in advisor mode the selected advisor period value
        // is used and must be a single digit.
        if (period_Att_By_Adv == false)
        {
            string course_section_period = ddl_courses.SelectedItem.Text;
            int cp_st = course_section_period.IndexOf("- Per ") + 6; ;
            period = course_section_period.Substring(cp_st, 1);
        }
        else
        {
            period = rbl_Adv_Period.SelectedValue;
        }

        // Compares the reason shown when the popup opened with the stored reason for this student,
        // period and day, and finds out whether the period already has a code.
        retValue = ConcurrencyCheckPeriodAttendance(hdn_sturefnum.Value, period, ddl_DayNames.SelectedValue, hdn_Original_reason.Value, hdn_HasRow.Value);


        // Both UPDATE_OK and NO_ROW lead to a write; only REASONCHANGED skips it.
        if (retValue != STU_PERIOD_ATT_REASONCHANGED)
        {
            string sqlcmd = "";
            // UPDATE when the day's row already has a code for this period. NO_ROW inserts a row
            // holding only this period's reason with the day, student, user and time.
            if (retValue == STU_PERIOD_ATT_UPDATE_OK)
            {
                sqlcmd = "UPDATE " + tablename + " SET Per0" + ToPeriodDigit(period) + "Reason = " + ToSqlInteger(ddl_Reason.SelectedValue) + " , UpdateUsername = '" + teacher_name + "' , UpdateDate = NOW() WHERE StuRefNum = " + hdn_sturefnum.Value + " AND DayNum = " + ToSqlInteger(ddl_DayNames.SelectedValue) + ";";

            }
            else if (retValue == STU_PERIOD_ATT_NO_ROW)
            {
                sqlcmd = "INSERT INTO " + tablename + "(DayNum, StuRefNum, Per0" + ToPeriodDigit(period) + "Reason, UpdateUsername, UpdateDate) VALUES (" + ToSqlInteger(ddl_DayNames.SelectedValue) + ", " + hdn_sturefnum.Value + ", " + ToSqlInteger(ddl_Reason.SelectedValue) + ", '" + teacher_name + "', NOW());";
            }
            // Runs the single statement built above.
            DataAccess.RunNonQueryTransaction(sqlcmd);
            int clientNum = Lic_Specs.GetClientNumAsLong();
            // Recomputes the student's AM/PM attendance from all ten periods of the day, using the
            // row from getStudentForAMPMUpdate with the client number and cleaned teacher name.
            Attendance.UpdateAMPM(getStudentForAMPMUpdate(hdn_sturefnum.Value, ddl_DayNames.SelectedValue), clientNum, teacher_name);
            // Marks this period as reported for the logged-in teacher, which is what
            // FetchAttendanceTaken later looks for.
            UpdateTeacherAttendanceCount(teacher_number, ddl_DayNames.SelectedValue, period);
        }
        else
        {
            // Nothing was written, so the refresh below shows the other user's values.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
        }

        // Runs after both outcomes so the popup and hidden fields show what is now stored, and the
        // next save compares against it.
        RefreshPeriodAttendanceDialog(period);
        // Asks the client to reload the student list so the seating chart shows the new code.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "LoadStudents", "<script language='javascript'>LoadStudents();</script>", false);
    }
    /// <summary>
    /// Decides whether a save may UPDATE, must INSERT, or must stop. For example, a popup opened
    /// with reason "0", a stored reason "0" and a null code gives NO_ROW, while a stored reason "4"
    /// gives REASONCHANGED.
    /// </summary>
    public static short ConcurrencyCheckPeriodAttendance(string sturefnum, string course_period, string day, string orignal_Reason, string HasPeriodAttend)
    {
        short retValue = STU_PERIOD_ATT_UPDATE_OK;

        // Validates its arguments first, so an invalid day or period throws before any query.
        DataTable state_dt = GetPeriodAttendanceState(sturefnum, course_period, day);

        // No row means the student is not in this building or not included in attendance; it is
        // handled like a conflict, so nothing is written.
        if (state_dt.Rows.Count == 0)
        {
            return STU_PERIOD_ATT_REASONCHANGED;
        }
        // -1 comes from the CASE in GetPeriodAttendanceState when the period's code is null,
        // either because the day has no PeriodAttendance row or because that column is empty.
        if (state_dt.Rows[0]["HasPeriodAttend"].ToString() == "-1")
        {
            retValue = STU_PERIOD_ATT_NO_ROW;
        }
        // Checked after the row test, so a changed reason overrides NO_ROW as well as UPDATE_OK.
        if (state_dt.Rows[0]["PeriodAttendReason"].ToString() != orignal_Reason)
        {
            retValue = STU_PERIOD_ATT_REASONCHANGED;
        }
        return retValue;
    }
    /// <summary>
    /// Accepts an optional leading sign and digits only, and returns the invariant text of the
    /// parsed long. "-5" gives "-5", while " 5", "1,000" and "abc" throw FormatException, values
    /// beyond the long range throw OverflowException, and null throws ArgumentNullException.
    /// </summary>
    private static string ToSqlInteger(string value)
    {
        return long.Parse(value, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Accepts exactly one character from '0' to '9', so "Per0" plus the result names columns Per00
    /// to Per09. "10", "" and null throw ArgumentException.
    /// </summary>
    private static string ToPeriodDigit(string period)
    {
        if (period == null || period.Length != 1 || period[0] < '0' || period[0] > '9')
        {
            throw new ArgumentException("Invalid period.", "period");
        }
        return period;
    }
    /// <summary>
    /// Reads the stored code and reason of one period for one student and day. The save handlers
    /// and RefreshPeriodAttendanceDialog share it.
    /// </summary>
    private static DataTable GetPeriodAttendanceState(string sturefnum, string course_period, string day)
    {
        // All three inputs are normalized or rejected first because each is placed directly into
        // the SQL text.
        sturefnum = ToSqlInteger(sturefnum);
        course_period = ToPeriodDigit(course_period);
        day = ToSqlInteger(day);
        string ay_students = SqlTableDefinitions.GetAYearTablename("Students");
        string table_has_row = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");

        // The LEFT JOIN on the day keeps the student row when no attendance exists. Null period
        // columns give DayNum equal to the requested day, PeriodAttendCode 0, HasPeriodAttend -1
        // and PeriodAttendReason 0.
        DataTable state_dt = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , " +
                                                                  "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
                                                                  "(CASE WHEN a.DayNum IS NULL THEN " + day + " ELSE a.DayNum END) AS DayNum , " +
                                                                  "(CASE WHEN Per0" + course_period + "AttendCode IS NULL THEN 0 ELSE per0" + course_period + "attendcode END) AS PeriodAttendCode , " +
                                                                  "(CASE WHEN Per0" + course_period + "AttendCode IS NULL THEN -1 ELSE per0" + course_period + "attendcode END) AS HasPeriodAttend , " +
                                                                  "(CASE WHEN Per0" + course_period + "Reason IS NULL THEN 0 ELSE per0" + course_period + "Reason END) AS PeriodAttendReason " +
                                                                  "FROM " + ay_students + " s " +
                                                                  "LEFT JOIN " + table_has_row + " a " +
                                                                  "ON a.StuRefNum = s.StuRefNum " +
                                                                  "AND a.DayNum = " + day + " " +
                                                                  "WHERE s.StuRefNum = " + sturefnum + " " +
                                                                  "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                                                                  "AND s.IncludeInAttendance = 1 " +
                                                                  "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

        return state_dt;
    }
    /// <summary>
    /// Builds the input row for Attendance.UpdateAMPM: one row for the student and day, with every
    /// period's code description and reason.
    /// </summary>
    protected DataTable getStudentForAMPMUpdate(string str_StuRef, string str_Day)
    {
        var static_attendanceampmcodes = "static_attendanceampmcodes";
        var pattendance = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        var reasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        var students = SqlTableDefinitions.GetAYearTablename("Students");
        var daynames = SqlTableDefinitions.GetAYearTablename("DayNames");

        // Each of the ten periods is joined to its AM/PM description and reason line, giving
        // columns 0_code_desc to 9_code_desc and 0_reason to 9_reason. The OR over x1 to x10 keeps
        // the row when at least one period has a code other than 5; an empty period compares as
        // NULL, so a day whose periods are all empty or all 5 returns no row.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , " +
                                                                 "s.StuRefNum ," +
                                                                 "d.DayNumber ," +
                                                                 "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF ," +
                                                                 "Grade ," +
                                                                 "x1.AmPmDescription AS 0_code_desc ," +
                                                                 "x2.AmPmDescription AS 1_code_desc ," +
                                                                 "x3.AmPmDescription AS 2_code_desc ," +
                                                                 "x4.AmPmDescription AS 3_code_desc ," +
                                                                 "x5.AmPmDescription AS 4_code_desc ," +
                                                                 "x6.AmPmDescription AS 5_code_desc ," +
                                                                 "x7.AmPmDescription AS 6_code_desc ," +
                                                                 "x8.AmPmDescription AS 7_code_desc ," +
                                                                 "x9.AmPmDescription AS 8_code_desc ," +
                                                                 "x10.AmPmDescription AS 9_code_desc ," +
                                                                 "res1.LineNumber AS 0_reason ," +
                                                                 "res2.LineNumber AS 1_reason ," +
                                                                 "res3.LineNumber AS 2_reason ," +
                                                                 "res4.LineNumber AS 3_reason ," +
                                                                 "res5.LineNumber AS 4_reason ," +
                                                                 "res6.LineNumber AS 5_reason ," +
                                                                 "res7.LineNumber AS 6_reason ," +
                                                                 "res8.LineNumber AS 7_reason ," +
                                                                 "res9.LineNumber AS 8_reason ," +
                                                                 "res10.LineNumber AS 9_reason ," +
                                                                 "a.DayNum ," +
                                                                 "a.StuRefNum " +
                                                                 "FROM " + students + " s " +
                                                                 "LEFT JOIN " + pattendance + " a " +
                                                                 "ON a.StuRefNum = s.StuRefNum " +
                                                                 "LEFT JOIN " + daynames + " d " +
                                                                 "ON a.DayNum = d.DayNumber " +
                                                                 "LEFT JOIN " + reasons + " res1 ON a.Per00Reason = res1.LineNumber " +
                                                                 "LEFT JOIN " + reasons + " res2 ON a.Per01Reason = res2.LineNumber " +
                                                                 "LEFT JOIN " + reasons + " res3 ON a.Per02Reason = res3.LineNumber " +
                                                                 "LEFT JOIN " + reasons + " res4 ON a.Per03Reason = res4.LineNumber " +
                                                                 "LEFT JOIN " + reasons + " res5 ON a.Per04Reason = res5.LineNumber " +
                                                                 "LEFT JOIN " + reasons + " res6 ON a.Per05Reason = res6.LineNumber " +
                                                                 "LEFT JOIN " + reasons + " res7 ON a.Per06Reason = res7.LineNumber " +
                                                                 "LEFT JOIN " + reasons + " res8 ON a.Per07Reason = res8.LineNumber " +
                                                                 "LEFT JOIN " + reasons + " res9 ON a.Per08Reason = res9.LineNumber " +
                                                                 "LEFT JOIN " + reasons + " res10 ON a.Per09Reason = res10.LineNumber " +
                                                                 "LEFT JOIN " + static_attendanceampmcodes + " x1 ON a.Per00AttendCode = x1.AmPmCode " +
                                                                 "LEFT JOIN " + static_attendanceampmcodes + " x2 ON a.Per01AttendCode = x2.AmPmCode " +
                                                                 "LEFT JOIN " + static_attendanceampmcodes + " x3 ON a.Per02AttendCode = x3.AmPmCode " +
                                                                 "LEFT JOIN " + static_attendanceampmcodes + " x4 ON a.Per03AttendCode = x4.AmPmCode " +
                                                                 "LEFT JOIN " + static_attendanceampmcodes + " x5 ON " +
                                                                 " a.Per04AttendCode = x5.AmPmCode " +
                                                                 "LEFT JOIN " + static_attendanceampmcodes + " x6 ON " +
                                                                 " a.Per05AttendCode = x6.AmPmCode " +
                                                                 "LEFT JOIN " + static_attendanceampmcodes + " x7 ON " +
                                                                 " a.Per06AttendCode = x7.AmPmCode " +
                                                                 "LEFT JOIN " + static_attendanceampmcodes + " x8 ON " +
                                                                 " a.Per07AttendCode = x8.AmPmCode " +
                                                                 "LEFT JOIN " + static_attendanceampmcodes + " x9 ON " +
                                                                 " a.Per08AttendCode = x9.AmPmCode " +
                                                                 "LEFT JOIN " + static_attendanceampmcodes + " x10 ON " +
                                                                 " a.Per09AttendCode = x10.AmPmCode " +
                                                                 "WHERE s.LastName <> '' " +
                                                                 "AND s.StuRefNum = " + ToSqlInteger(str_StuRef) + " " +
                                                                 "AND a.DayNum = " + ToSqlInteger(str_Day) + " " +
                                                                 "AND (x1.AmPmCode <> 5 OR x2.AmPmCode <> 5 OR x3.AmPmCode <> 5 OR x4.AmPmCode <> 5 OR x5.AmPmCode <> 5 OR x6.AmPmCode <> 5 OR x7.AmPmCode <> 5 OR x8.AmPmCode <> 5 OR x9.AmPmCode <> 5 OR x10.AmPmCode <> 5)  " +
                                                                  "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                                                                  "AND s.IncludeInAttendance = 1;");
        return dt_students;
    }
    /// <summary>
    /// Records that the teacher reported a given day and period by leaving a row with Value 'R' in
    /// TeacherAttendanceCounts.
    /// </summary>
    public void UpdateTeacherAttendanceCount(int teacher_number, string dayNum, string period)
    {
        // An invalid day or period throws here, before any query or write.
        dayNum = ToSqlInteger(dayNum);
        period = ToPeriodDigit(period);

        var tbl_act_yr_teacher_attendace_counts = SqlTableDefinitions.GetYearAndBuildingNumTablename("TeacherAttendanceCounts");
        var tbl_act_yr_sysinfo_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // The LEFT JOIN is filtered on the counts table's own columns, so a row comes back only
        // when a count already exists for this teacher, day and period.
        DataTable count_dt = DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber , a.Value " +
                                                                  "FROM " + tbl_act_yr_sysinfo_teachers + " t " +
                                                                  "LEFT JOIN " + tbl_act_yr_teacher_attendace_counts + " a " +
                                                                  "ON a.TeacherNum = t.TeacherNumber " +
                                                                  "WHERE a.teacherNum = " + teacher_number.ToString() + " " +
                                                                  "AND a.DayNumber = " + dayNum + " " +
                                                                  "AND a.Period = " + period + ";");

        string sqlstr_teacher_counts = "";
        // No existing row leads to an INSERT; one or more rows lead to an UPDATE.
        if (count_dt.Rows.Count == 0)
        {
            // Both statements end with Value 'R', and the UPDATE sets every row matching the day,
            // teacher and period.
            sqlstr_teacher_counts = "INSERT INTO " + tbl_act_yr_teacher_attendace_counts + "(DayNumber, teacherNum, Period, Value) VALUES (" + dayNum + ", " + teacher_number.ToString() + ", " + period + ", 'R');";
        }
        else
        {
            sqlstr_teacher_counts = "UPDATE " + tbl_act_yr_teacher_attendace_counts + " SET Value = 'R' WHERE DayNumber = " + dayNum + " AND TeacherNum = " + teacher_number.ToString() + " AND Period = " + period + ";";
        }
        DataAccess.RunNonQueryTransaction(sqlstr_teacher_counts);
    }



    /// <summary>
    /// Saves the code chosen in the popup. Advisor mode and courses whose text contains "- Per " go
    /// to PeriodAttendance; any other course goes to the flex schedule table.
    /// </summary>
    protected void SaveAttendance_Click(object sender, EventArgs e)
    {

        // No selection, or a selected option that the settings disabled, ends the handler without
        // saving or refreshing.
        if (rbl_Attendance.SelectedItem == null || !rbl_Attendance.SelectedItem.Enabled)
        {
            return;
        }
        // Reapplies the photo path kept in a hidden field so the popup image is still set after
        // the postback.
        image1.ImageUrl = hdn_photoPath.Value;
        // The "- Per " test requires that text after the first character of the item text; a
        // course whose text lacks it is treated as a flex offering whose value is an OfferingID.
        if (period_Att_By_Adv == true || ddl_courses.SelectedItem.Text.IndexOf("- Per ") > 0)
        {
            UpdatePeriodAttendance(rbl_Attendance);
        }
        else
        {
            // Flex saves have no reason column, so the reason dropdown is hidden afterwards.
            UpdateFlexScheduleAttendance(rbl_Attendance);

            ddl_Reason.Style["display"] = "none";
        }

    }
    /// <summary>
    /// Reloads one period's stored state into the popup after a save: hidden fields, the selected
    /// code and the selected reason.
    /// </summary>
    private void RefreshPeriodAttendanceDialog(string coursePeriod)
    {
        const string periodAttendReasonColumn = "PeriodAttendReason";
        const string periodAttendCodeColumn = "PeriodAttendCode";
        const string hasPeriodAttendColumn = "HasPeriodAttend";

        // The day comes from ddl_DayNames and the student from hdn_sturefnum, which the save
        // methods have already normalized to digits.
        DataTable attendanceStateDataTable = GetPeriodAttendanceState(hdn_sturefnum.Value, coursePeriod, ddl_DayNames.SelectedValue);
        // With no state row the popup keeps the values it had.
        if (attendanceStateDataTable.Rows.Count == 0)
        {
            return;
        }
        DataRow stateRow = attendanceStateDataTable.Rows[0];
        // These hidden fields become the baseline the next ConcurrencyCheckPeriodAttendance
        // compares against.
        hdn_JustSavedAttCode.Value = stateRow[periodAttendCodeColumn].ToString();
        hdn_Original_reason.Value = stateRow[periodAttendReasonColumn].ToString();
        hdn_HasRow.Value = stateRow[hasPeriodAttendColumn].ToString();

        // Selection is cleared first, so a stored code with no matching option leaves no option
        // selected.
        rbl_Attendance.ClearSelection();
        ListItem selectedAttendaceCode = rbl_Attendance.Items.FindByValue(hdn_JustSavedAttCode.Value);
        if (selectedAttendaceCode != null)
        {
            selectedAttendaceCode.Selected = true;
        }

        // Same pattern for the reason; a stored reason of 0 stays unselected unless the list has a
        // LineNumber 0.
        ddl_Reason.ClearSelection();
        ListItem selectedReason = ddl_Reason.Items.FindByValue(hdn_Original_reason.Value);
        if (selectedReason != null)
        {
            selectedReason.Selected = true;
        }
        // Shown as a block only when reasons are allowed and the stored code is not "0". "0" is
        // also what GetPeriodAttendanceState returns for an empty period, so an empty period hides
        // the reason.
        ddl_Reason.Style["display"] = reasons_allowed && hdn_JustSavedAttCode.Value != "0" ? "block" : "none";
    }
    /// <summary>
    /// Saves the chosen code for the popup's student in the selected period and day, then runs the
    /// AM/PM update and the teacher count, and refreshes the popup.
    /// </summary>
    public void UpdatePeriodAttendance(RadioButtonList rbl_attendance)
    {
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");


        // These lookups go through up_Enter_Attendance_Panel, unlike SaveReason_Click, which
        // searches the naming container of ddl_Reason.
        HiddenField hdn_sturefnum = (HiddenField)up_Enter_Attendance_Panel.FindControl("hdn_sturefnum");
        HiddenField hdn_HasRow = (HiddenField)up_Enter_Attendance_Panel.FindControl("hdn_HasRow");
        HiddenField hdn_Original_reason = (HiddenField)up_Enter_Attendance_Panel.FindControl("hdn_Original_reason");

        // Text that does not parse becomes 0, and the normalized digits are written back before
        // being placed in SQL.
        long stuRefNumValue;
        long.TryParse(hdn_sturefnum.Value, out stuRefNumValue);
        hdn_sturefnum.Value = stuRefNumValue.ToString();

        short retValue = STU_PERIOD_ATT_UPDATE_OK;

        string period = "";

        string teacher_name = Convert.ToString(Session["TeacherName"]);
        teacher_name = Common_thread_safe.StringCleaner(teacher_name);

        int teacher_number = Gradebook.GetCurrentTeacherNum();

        // Same period rule as Att_Correct_Click: one character after "- Per " in the course text,
        // or the advisor period in advisor mode.
        if (period_Att_By_Adv == false)
        {
            string course_section_period = ddl_courses.SelectedItem.Text;
            int cp_st = course_section_period.IndexOf("- Per ") + 6; ;
            period = course_section_period.Substring(cp_st, 1);
        }
        else
        {
            period = rbl_Adv_Period.SelectedValue;
        }

        // Even a code save is blocked when the stored reason differs from the one the popup was
        // opened with.
        retValue = ConcurrencyCheckPeriodAttendance(hdn_sturefnum.Value, period, ddl_DayNames.SelectedValue, hdn_Original_reason.Value, hdn_HasRow.Value);


        if (retValue != STU_PERIOD_ATT_REASONCHANGED)
        {
            string sqlcmd = "";
            if (retValue == STU_PERIOD_ATT_UPDATE_OK)
            {
                // UPDATE_OK changes only this period's code on the existing day row. NO_ROW
                // inserts a row holding the day, student, this code, user and time.
                sqlcmd = "UPDATE " + tablename + " SET Per0" + ToPeriodDigit(period) + "AttendCode = " + ToSqlInteger(rbl_attendance.SelectedValue) + " , UpdateUsername = '" + teacher_name + "' , UpdateDate = NOW() WHERE StuRefNum = " + hdn_sturefnum.Value + " AND DayNum = " + ToSqlInteger(ddl_DayNames.SelectedValue) + ";";

            }
            else if (retValue == STU_PERIOD_ATT_NO_ROW)
            {
                sqlcmd = "INSERT INTO " + tablename + "(DayNum, StuRefNum, Per0" + ToPeriodDigit(period) + "AttendCode, UpdateUsername, UpdateDate) VALUES (" + ToSqlInteger(ddl_DayNames.SelectedValue) + ", " + hdn_sturefnum.Value + ", " + ToSqlInteger(rbl_attendance.SelectedValue) + ", '" + teacher_name + "', NOW());";
            }
            // Runs the single statement built above.
            DataAccess.RunNonQueryTransaction(sqlcmd);
            int clientNum = Lic_Specs.GetClientNumAsLong();
            // The AM/PM update and the teacher count follow only a successful write, in the same
            // order as SaveReason_Click.
            Attendance.UpdateAMPM(getStudentForAMPMUpdate(hdn_sturefnum.Value, ddl_DayNames.SelectedValue), clientNum, teacher_name);
            UpdateTeacherAttendanceCount(teacher_number, ddl_DayNames.SelectedValue, period);
        }
        else
        {
            // Nothing was written, so the refresh below shows the values the other user saved.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
        }


        // Runs after both outcomes so the popup and hidden fields match the database.
        RefreshPeriodAttendanceDialog(period);
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "LoadStudents", "<script language='javascript'>LoadStudents();</script>", false);



    }
    /// <summary>
    /// Writes the code straight into FlexSchedule_Offerings_Students. There is no concurrency
    /// check, AM/PM recalculation or teacher count.
    /// </summary>
    public void UpdateFlexScheduleAttendance(RadioButtonList rbl_attendance)
    {
        // The target table is chosen by year and building like the other tables here.
        var tableHasRow = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");

        HiddenField hdn_sturefnum = (HiddenField)up_Enter_Attendance_Panel.FindControl("hdn_sturefnum");

        // A value that does not parse becomes 0 before being placed in the WHERE clause.
        long stuRefNumValue;
        long.TryParse(hdn_sturefnum.Value, out stuRefNumValue);
        hdn_sturefnum.Value = stuRefNumValue.ToString();

        string sqlcmd = "";

        // The whole course value is read as the OfferingID, so a value such as "12X3Y4" would make
        // ToSqlInteger throw; SaveAttendance_Click sends here only items whose text lacks "- Per
        // ".
        var course_section_value = ddl_courses.SelectedValue;
        sqlcmd = "UPDATE " + tableHasRow +
                 " SET AttCode = " + ToSqlInteger(rbl_attendance.SelectedValue) +
                 " WHERE OfferingID = " + ToSqlInteger(course_section_value) +
                 " AND StuRefNum = " + hdn_sturefnum.Value + ";";

        DataAccess.RunNonQueryTransaction(sqlcmd);
        // Set from the posted choice because nothing is read back after a flex save.
        hdn_JustSavedAttCode.Value = rbl_attendance.SelectedValue;
        // Asks the client to reload the students so the chart shows the saved code.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "LoadStudents", "<script language='javascript'>LoadStudents();</script>", false);
    }

    /// <summary>
    /// Client entry point for the student list. It runs outside the page lifecycle and delegates to
    /// a LoadStudents instance.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<Enter_Teacher_Attendance_Seating_Chart.LoadStudents> FetchLoadStudents(int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code, int hdn_teacher_number, int daystr)
    {
        Enter_Teacher_Attendance_Seating_Chart.LoadStudents objLoadStudents = new Enter_Teacher_Attendance_Seating_Chart.LoadStudents();
        // -1 stands for the logged-in teacher, looked up from the session.
        if (hdn_teacher_number == -1)
        {
            hdn_teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();
        }
        return objLoadStudents.FetchLoadStudents(hdn_course_number, hdn_course_section_id, hdn_grade_term_code, hdn_teacher_number, daystr);
    }

    /// <summary>
    /// Reports whether the teacher's period for this section is already marked 'R' for the given
    /// day. It returns false in every case it cannot check.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static bool FetchAttendanceTaken(int hdn_course_number, int hdn_course_section_id, int hdn_teacher_number, int daystr)
    {

        // Without a cookie AttendanceNoticeCookie whose whole value is exactly "On=True", the
        // method returns false before any query.
        HttpCookie attendanceNoticeCookie = HttpContext.Current.Request.Cookies["AttendanceNoticeCookie"];
        if (attendanceNoticeCookie == null || !attendanceNoticeCookie.Value.Equals("On=True"))
        {
            return false;
        }

        // -1 stands for the logged-in teacher, as in FetchLoadStudents.
        if (hdn_teacher_number == -1)
        {
            hdn_teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();
        }

        var tableCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        var tableAttendanceCounts = SqlTableDefinitions.GetYearAndBuildingNumTablename("TeacherAttendanceCounts");

        // Matches the section when the teacher is the main teacher, or the additional teacher with
        // Teacher2GradebookAccess 1 or 2.
        DataTable teacherPeriodDT = DataAccess.RunSqlQuerywithDataTable("SELECT Period FROM " + tableCourseSections + " " +
                                                                        "WHERE CourseNum = " + hdn_course_number + " AND SectionID = " + hdn_course_section_id + " " +
                                                                        "AND (Teacher = " + hdn_teacher_number + " OR (AdditionalTeacher1 = " + hdn_teacher_number + " AND Teacher2GradebookAccess IN (1,2)));");

        // Zero rows or more than one row both give false, since no single period can be chosen.
        if (teacherPeriodDT.Rows.Count != 1)
        {
            return false;
        }

        string teacherPeriod = teacherPeriodDT.Rows[0]["Period"].ToString();

        // The count is looked up under the logged-in teacher's number, the one
        // UpdateTeacherAttendanceCount writes under, not under the teacher number passed in.
        int teacherNumber = Gradebook.GetCurrentTeacherNum();

        // Any row with Value 'R' for this teacher, day and period counts as taken.
        DataTable countDT = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableAttendanceCounts + " " +
                                                                 "WHERE TeacherNum = " + teacherNumber + " " +
                                                                 "AND DayNumber = " + daystr + " " +
                                                                 "AND Period = " + teacherPeriod + " " +
                                                                 "AND Value = 'R';");


        return countDT.Rows.Count > 0;
    }

    /// <summary>
    /// Client entry point for storing a dragged seat; it delegates to SaveSeat.FetchSaveSeat and
    /// returns its one-item list.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<Enter_Teacher_Attendance_Seating_Chart.SaveSeat> FetchSaveSeat(long StuRefNum, int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code, string top, string left)
    {
        Enter_Teacher_Attendance_Seating_Chart.SaveSeat objSaveSeat = new Enter_Teacher_Attendance_Seating_Chart.SaveSeat();
        return objSaveSeat.FetchSaveSeat(StuRefNum, hdn_course_number, hdn_course_section_id, hdn_grade_term_code, top, left);
    }

    /// <summary>
    /// Returns the section's students with their attendance for one day, their saved seat positions
    /// and an info icon code. FetchLoadStudents calls it on a fresh page object.
    /// </summary>
    protected DataTable DoLoadStudents(int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code, int daystr, int hdn_teacher_number)
    {
        var tableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        var tableSchedGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        var tableCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        var tableGradebookSeatingCharts = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingChartsV2");
        var tablePeriodAttendance = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");

        // "0" is kept when the teacher lookup does not return exactly one section row, so the
        // Per00 columns are read.
        string course_period = "0";
        DataTable periodDT = DataAccess.RunSqlQuerywithDataTable("SELECT Period FROM " + tableCourseSections + " " +
                                                                  "WHERE CourseNum = " + hdn_course_number.ToString() + " AND SectionID = " + hdn_course_section_id.ToString() + " " +
                                                                  "AND (Teacher = " + hdn_teacher_number.ToString() + " OR (AdditionalTeacher1 = " + hdn_teacher_number.ToString() + " AND Teacher2GradebookAccess IN (1,2)));");
        if (periodDT.Rows.Count == 1)
        {
            course_period = periodDT.Rows[0]["Period"].ToString();
        }

        int crs_number = Convert.ToInt32(hdn_course_number);
        int sect_id = Convert.ToInt32(hdn_course_section_id);
        int term_code = Convert.ToInt32(hdn_grade_term_code);
        // Seats are keyed on the section's main teacher, the same key DoSaveSeat writes with.
        int teacher_num = Gradebook.GetCourseSectionTeacherNumber(crs_number, sect_id);

        // LEFT JOINs keep students with no attendance for the day and no saved seat. The CASE
        // defaults match GetPeriodAttendanceState, adding an empty comment.
        DataTable students_dt = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , " +
                                                                    "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
                                                                    "seat.TopPos , " +
                                                                    "seat.LeftPos , " +
                                                                    "(CASE WHEN a.DayNum IS NULL THEN " + daystr.ToString() + " ELSE a.DayNum END) AS DayNum , " +
                                                                    "(CASE WHEN Per0" + course_period + "AttendCode IS NULL THEN 0 ELSE per0" + course_period + "attendcode END) AS PeriodAttendCode , " +
                                                                    "(CASE WHEN Per0" + course_period + "AttendCode IS NULL THEN -1 ELSE per0" + course_period + "attendcode END) AS HasPeriodAttend , " +
                                                                    "(CASE WHEN Per0" + course_period + "Reason IS NULL THEN 0 ELSE per0" + course_period + "Reason END) AS PeriodAttendReason , " +
                                                                    "(CASE WHEN Per0" + course_period + "Comment IS NULL THEN '' ELSE per0" + course_period + "Comment END) AS PeriodAttendComment , " +
                                                                    "s.PhotoFilePath " +
                                                                    "FROM " + tableStudents + " s " +
                                                                    "LEFT JOIN " + tablePeriodAttendance + " a " +
                                                                    "ON a.StuRefNum = s.StuRefNum " +
                                                                    "AND a.DayNum = " + daystr.ToString() + " " +
                                                                    "JOIN " + tableSchedGrades + " sg " +
                                                                    "ON s.StuRefNum = sg.StuRefNum " +
                                                                    "JOIN " + tableCourseSections + " cs " +
                                                                    "ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                                                                    "LEFT JOIN " + tableGradebookSeatingCharts + " seat " +
                                                                    "ON sg.Courses = seat.CourseNumber " +
                                                                    "AND sg.Sections = seat.CourseSectionID " +
                                                                    "AND sg.StuRefNum = seat.StuRefNum " +
                                                                    "AND seat.GradeTermCode = " + term_code.ToString() + " " +
                                                                    "AND seat.TeacherNumber = " + teacher_num.ToString() + " " +
                                                                    "WHERE sg.Courses = " + crs_number.ToString() + " " +
                                                                    "AND sg.Sections = " + hdn_course_section_id.ToString() + " " +
                                                                    "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                                                                    "AND s.IsMember = 1 " +
                                                                    "AND s.IncludeInAttendance = 1 " +
                                                                    "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

        // Extra column that the loop below fills with the icon code from getInfoButtonIcon.
        students_dt.Columns.Add("infoButtonCode", typeof(long));
        // Must run before the loop, because CheckForDisciplineReferralToday reads
        // discipline_access, which starts empty on this fresh page object.
        CheckForDisciplineAccess();
        // Each student costs several queries: two for discipline, one for the teacher's
        // preference, one for office comments and one or two for special education comments.
        foreach (DataRow studentRow in students_dt.Rows)
        {
            studentRow["infoButtonCode"] = getInfoButtonIcon(Convert.ToInt64(studentRow["StuRefNum"].ToString()));
        }
        return students_dt;
    }

    /// <summary>
    /// Flat record sent to client script. Every value is text, and an empty result is sent as one
    /// record whose StuRefNum is "False".
    /// </summary>
    public class LoadStudents
    {
        public string StuRefNum { get; set; }
        public string StudentName { get; set; }
        public string PhotoFilePath { get; set; }
        public string AttendaceCode { get; set; }
        public string OriginalReason { get; set; }
        public string IconCode { get; set; }
        public string HasRow { get; set; }
        public string Top { get; set; }
        public string Left { get; set; }

        /// <summary>
        /// Turns the DataTable from DoLoadStudents into LoadStudents records, one per student.
        /// </summary>
        public List<LoadStudents> FetchLoadStudents(int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code, int hdn_teacher_number, int daystr)
        {
            List<LoadStudents> loadStudentsList = new List<LoadStudents>();
            // A new page instance is created only to reach DoLoadStudents. Its ViewState-backed
            // properties start empty and are not the ones of the page the browser shows.
            Enter_Teacher_Attendance_Seating_Chart objETS = new Enter_Teacher_Attendance_Seating_Chart();
            DataTable dt = objETS.DoLoadStudents(hdn_course_number, hdn_course_section_id, hdn_grade_term_code, daystr, hdn_teacher_number);
            if (dt.Rows.Count > 0)
            {
                // PhotoFilePath drops spaces and '~' from both ends and prefixes "..". For example
                // "~/photos/a.jpg" becomes "../photos/a.jpg", and an empty path becomes
                // "../images/NoPhoto.png".
                loadStudentsList = (from DataRow row in dt.Rows
                                    select new LoadStudents
                                    {
                                        StuRefNum = row["StuRefNum"].ToString(),
                                        StudentName = row["StudentName"].ToString(),
                                        AttendaceCode = row["PeriodAttendCode"].ToString(),
                                        OriginalReason = row["PeriodAttendReason"].ToString(),
                                        IconCode = row["infoButtonCode"].ToString(),
                                        HasRow = row["HasPeriodAttend"].ToString(),
                                        Top = row["TopPos"].ToString(),
                                        Left = row["LeftPos"].ToString(),
                                        PhotoFilePath = string.IsNullOrEmpty(row["PhotoFilePath"].ToString().Trim(' ', '~')) ? "../images/NoPhoto.png" : ".." + row["PhotoFilePath"].ToString().Trim(' ', '~')
                                    }
                        ).ToList<LoadStudents>();
            }
            else
            {
                // bool.ToString gives "False", the marker the client receives when no students
                // were found.
                loadStudentsList.Add(new LoadStudents()
                {
                    StuRefNum = false.ToString()
                });
            }
            return loadStudentsList;
        }
    }
    /// <summary>
    /// Result record for a seat save; saved holds "True" or "False".
    /// </summary>
    public class SaveSeat
    {
        public string saved { get; set; }
        /// <summary>
        /// DoSaveSeat returns true on each of its paths, so this reports "True" whenever no
        /// exception is thrown.
        /// </summary>
        public List<SaveSeat> FetchSaveSeat(Int64 StuRefNum, int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code, string top, string left)
        {
            List<SaveSeat> saveSeatList = new List<SaveSeat>();
            if (DoSaveSeat(StuRefNum, hdn_course_number, hdn_course_section_id, hdn_grade_term_code, top, left))
            {
                saveSeatList.Add(new SaveSeat()
                {
                    saved = true.ToString()
                });
            }
            else
            {
                saveSeatList.Add(new SaveSeat()
                {
                    saved = false.ToString()
                });
            }
            return saveSeatList;
        }
        /// <summary>
        /// Inserts, moves or deletes one student's seat in the seating chart table for a section
        /// and term.
        /// </summary>
        protected bool DoSaveSeat(Int64 StuRefNum, int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code, string top, string left)
        {
            var tableGradebookSeatingCharts = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingChartsV2");
            int teacher_number = Gradebook.GetCurrentTeacherNum();
            int crs_number = Convert.ToInt32(hdn_course_number);
            int sect_id = Convert.ToInt32(hdn_course_section_id);
            int term_code = Convert.ToInt32(hdn_grade_term_code);
            // The row key uses the section's main teacher, so co-teachers share one layout; the
            // login teacher number read just above is not part of the key.
            int teacher_num = Gradebook.GetCourseSectionTeacherNumber(crs_number, sect_id);
            // Null becomes an empty string, and the value is escaped with MySqlHelper.EscapeString
            // because it is placed inside quotes in the SQL text.
            string safeTop = MySqlHelper.EscapeString(top ?? "");
            string safeLeft = MySqlHelper.EscapeString(left ?? "");

            // Checks whether this student already has a seat row for the same teacher, course,
            // section and term.
            DataTable seatDataTable = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum " +
                                                                           "FROM " + tableGradebookSeatingCharts + " s " +
                                                                           "WHERE s.TeacherNumber = " + teacher_num + " " +
                                                                           "AND s.CourseNumber = " + crs_number + " " +
                                                                           "AND s.CourseSectionID = " + sect_id + " " +
                                                                           "AND s.GradeTermCode = " + term_code + " " +
                                                                           "AND s.StuRefNum = " + StuRefNum + ";");
            if (seatDataTable.Rows.Count > 0)
            {
                string sqlcmd = "";
                // An existing row is updated when both positions are real and deleted when either
                // one is "-1". For example, top "120px" with left "-1" deletes the seat.
                if (top != "-1" && left != "-1")
                {
                    sqlcmd = "UPDATE " + tableGradebookSeatingCharts + " SET TopPos = '" + safeTop + "' , LeftPos = '" + safeLeft + "' WHERE TeacherNumber = " + teacher_num + " AND CourseNumber = " + crs_number + " AND CourseSectionID = " + sect_id + " AND GradeTermCode = " + term_code + " AND StuRefNum = " + StuRefNum + ";";

                }
                else
                {
                    sqlcmd = "DELETE FROM " + tableGradebookSeatingCharts + " WHERE TeacherNumber = " + teacher_num + " AND CourseNumber = " + crs_number + " AND CourseSectionID = " + sect_id + " AND GradeTermCode = " + term_code + " AND StuRefNum = " + StuRefNum + ";";
                }
                DataAccess.RunNonQueryTransaction(sqlcmd);
                return true;
            }
            else
            {
                // A new row is inserted with whatever top and left were sent.
                string sqlcmd = "INSERT INTO " + tableGradebookSeatingCharts + " (TeacherNumber, CourseNumber, CourseSectionID, GradeTermCode, StuRefNum, TopPos, LeftPos) VALUES (" + teacher_num + ", " + crs_number + ", " + sect_id + ", " + term_code + ", " + StuRefNum + ", '" + safeTop + "', '" + safeLeft + "');";
                if (sqlcmd != "")
                {
                    DataAccess.RunNonQueryTransaction(sqlcmd);
                }
                return true;
            }
        }
    }

    /// <summary>
    /// Fills and opens the student info popup for the StuRefNum in hdn_info_sturefnum_ref:
    /// contacts, phones, emails, siblings, comments, password, health history and today's
    /// discipline referral.
    /// </summary>
    protected void img_info_OnClick(object sender, EventArgs e)
    {
        Int64 StuRefNum = Convert.ToInt64(hdn_info_sturefnum_ref.Value.ToString());
        var tableNameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        var tableNameStuconRel = "StuContactRef";
        var tableNameStuconOthRel = "StuContactRefOther";
        var tableNameContacts = "Contacts";
        var tableNameContactsPhone = "ContactsPhones";
        var tableNameTelephoneType = "static_phonetypes";
        var tableNameHealthHistory = "HealthHistory";
        var tableNameStaticHealthHistory = "static_healthhistorycodes";
        var tableNameHealthHistSelections = "static_healthhistorysubselections";
        var tableNameHealthAccessibiltyRestrictions = "healthaccessibility";
        var tableNameDisciplineReferrals = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        var tableNameTeacherDisciplineReferrals = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        var tableNameStuFileUploads = "uploadedfiles";


        // One row per contact linked with RecordType 1, each joined to the student and
        // StuContactRefOther. FamRefNum is cast to UNSIGNED so its type matches the UInt64 key
        // columns built below.
        DataTable tableInfo = DataAccess.RunSqlQuerywithDataTable("SELECT CAST(c.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , " +
                                                                 "CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName , " +
                                                                 "c.Address AS ContactAddress , " +
                                                                 "c.Address2 AS ContactAddress2 , " +
                                                                 "CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS ContactAddressCSZ , " +
                                                                 "c.Email , " +
                                                                 "c.Email2 , " +
                                                                 "c.Email3 , " +
                                                                 "c.Email4 , " +
                                                                 "c.Email5 , " +
                                                                 "c.Email6 , " +
                                                                 "c.Email7 , " +
                                                                 "c.Email8 , " +
                                                                 "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
                                                                 "s.DateOfBirth , " +
                                                                 "TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrentAge , " +
                                                                 "scro.TeacherComments , " +
                                                                 "scro.SpecialEdComments , " +
                                                                 "scro.ShareSpecialEdCommentsWithTeachers , " +
                                                                 "scro.CellPhoneNumber , " +
                                                                 "scro.StudentPassword " +
                                                                 "FROM " + tableNameStudents + " s " +
                                                                 "JOIN " + tableNameStuconRel + " scf " +
                                                                 "ON s.StuRefNum = scf.StuRefNum " +
                                                                 "JOIN " + tableNameContacts + " c " +
                                                                 "ON c.FamRefNum = scf.FamRefNum " +
                                                                 "JOIN " + tableNameStuconOthRel + " scro " +
                                                                 "ON s.StuRefNum = scro.StuRefNum " +
                                                                 "WHERE scf.RecordType = 1 " +
                                                                 "AND s.StuRefNum = " + StuRefNum + ";");
        // A student with no such contact links falls to the else branch, which fills only the
        // name, comments and cell number.
        if (tableInfo.Rows.Count > 0)
        {
            lbl_student_name.Text = tableInfo.Rows[0]["StudentName"].ToString();

            // The SQL age is whole years of days divided by 365.25, truncated; 6000 days gives
            // 16.43, shown as 16. An empty age shows the birth date alone.
            string dateOfBirth = tableInfo.Rows[0]["DateOfBirth"].ToString();
            string age = tableInfo.Rows[0]["CurrentAge"].ToString();
            if (age == "")
            {
                lbl_birthdate_data.Text = dateOfBirth;
            }
            else
            {
                lbl_birthdate_data.Text = dateOfBirth + " (" + age + ")";
            }

            lbl_StudentCellData.Text = tableInfo.Rows[0]["CellPhoneNumber"].ToString();

            // An empty stored password hides the show link and clears the label; otherwise the
            // value is decrypted with the Gradebook key ID.
            var db_pass = tableInfo.Rows[0]["StudentPassword"].ToString();

            // The masked text has one asterisk per character of the decrypted password, and the
            // clear text is kept in student_password for the show link.
            if (db_pass != "")
            {
                var display_pass = AESEncryption.DecryptPassword(db_pass, (short)AESEncryption.AppAESIDs.Gradebook);
                student_password = display_pass;
                string pw_length = "";
                for (int i = 0; i < display_pass.Length; i++)
                {
                    pw_length += "*";
                }
                lbl_student_password_data.Text = pw_length;
                lb_show_password.Visible = true;
            }
            else
            {
                lb_show_password.Visible = false;
                lbl_student_password_data.Text = "";
            }

            lbl_teacher_comment_data.Text = tableInfo.Rows[0]["TeacherComments"].ToString();
            lbl_special_ed_comment_data.Text = tableInfo.Rows[0]["SpecialEdComments"].ToString();
            // Comments and their uploaded files show only when ShareSpecialEdCommentsWithTeachers
            // is set. A failing file query is caught and ignored, leaving the repeater as it was.
            if (Convert.ToBoolean(tableInfo.Rows[0]["ShareSpecialEdCommentsWithTeachers"]))
            {
                ph_special_ed_comment.Visible = true;
                try
                {
                    DataTable dt_files = DataAccess.RunSqlQuerywithDataTable("SELECT FileUploadID , FileName " +
                                                                               "FROM " + tableNameStuFileUploads + " " +
                                                                               "WHERE StuRefNum = " + StuRefNum.ToString() + " " +
                                                                               "AND TableName = 'StuContactRefOther' " +
                                                                               "AND ColumnName = 'SpecialEdComments' " +
                                                                               "AND isDeleted = 0 " +
                                                                               "ORDER BY SortOrder ASC, FileName ASC;");
                    rpt_sec_downloadable_content.DataSource = dt_files;
                    rpt_sec_downloadable_content.DataBind();
                }
                catch (Exception err)
                {
                    //Do nothing
                }

            }
            else
            {
                ph_special_ed_comment.Visible = false;
            }
            // DataRelation needs parent and child key columns of the same type, so the email and
            // sibling tables declare FamRefNum as UInt64.
            DataColumn keyColumn;
            DataTable sibling_dt = new DataTable();
            keyColumn = new DataColumn();
            keyColumn.DataType = System.Type.GetType("System.UInt64");
            keyColumn.ColumnName = "FamRefNum";
            sibling_dt.Columns.Add(keyColumn);
            keyColumn = new DataColumn();
            keyColumn.DataType = System.Type.GetType("System.String");
            keyColumn.ColumnName = "StudentNameGrade";
            sibling_dt.Columns.Add(keyColumn);

            DataTable email_dt = new DataTable();
            keyColumn = new DataColumn();
            keyColumn.DataType = System.Type.GetType("System.UInt64");
            keyColumn.ColumnName = "FamRefNum";
            email_dt.Columns.Add(keyColumn);
            keyColumn = new DataColumn();
            keyColumn.DataType = System.Type.GetType("System.String");
            keyColumn.ColumnName = "Email";
            email_dt.Columns.Add(keyColumn);

            // Collects each contact's FamRefNum into a comma list for the phone query, while
            // adding email and sibling rows for that contact.
            string email_fam_nums = "";
            if (tableInfo.Rows.Count > 0)
            {
                // Runs once per contact row; a family that appears twice gets its emails and
                // siblings added twice.
                for (int j = 0; j < tableInfo.Rows.Count; j++)
                {
                    UInt64 fam_ref_num = Convert.ToUInt64(tableInfo.Rows[j]["FamRefNum"]);
                    email_fam_nums += fam_ref_num.ToString() + ",";

                    string email1 = tableInfo.Rows[j]["Email"].ToString();
                    string email2 = tableInfo.Rows[j]["Email2"].ToString();
                    string email3 = tableInfo.Rows[j]["Email3"].ToString();
                    string email4 = tableInfo.Rows[j]["Email4"].ToString();
                    string email5 = tableInfo.Rows[j]["Email5"].ToString();
                    string email6 = tableInfo.Rows[j]["Email6"].ToString();
                    string email7 = tableInfo.Rows[j]["Email7"].ToString();
                    string email8 = tableInfo.Rows[j]["Email8"].ToString();

                    // Each non-empty one of the eight email columns becomes its own row, keyed by
                    // the contact's FamRefNum.
                    if (email1 != "")
                    {
                        DataRow email_row = email_dt.NewRow();
                        email_row["FamRefNum"] = fam_ref_num;
                        email_row["Email"] = email1;
                        email_dt.Rows.Add(email_row);
                    }
                    if (email2 != "")
                    {
                        DataRow email_row = email_dt.NewRow();
                        email_row["FamRefNum"] = fam_ref_num;
                        email_row["Email"] = email2;
                        email_dt.Rows.Add(email_row);
                    }
                    if (email3 != "")
                    {
                        DataRow email_row = email_dt.NewRow();
                        email_row["FamRefNum"] = fam_ref_num;
                        email_row["Email"] = email3;
                        email_dt.Rows.Add(email_row);
                    }
                    if (email4 != "")
                    {
                        DataRow email_row = email_dt.NewRow();
                        email_row["FamRefNum"] = fam_ref_num;
                        email_row["Email"] = email4;
                        email_dt.Rows.Add(email_row);
                    }
                    if (email5 != "")
                    {
                        DataRow email_row = email_dt.NewRow();
                        email_row["FamRefNum"] = fam_ref_num;
                        email_row["Email"] = email5;
                        email_dt.Rows.Add(email_row);
                    }
                    if (email6 != "")
                    {
                        DataRow email_row = email_dt.NewRow();
                        email_row["FamRefNum"] = fam_ref_num;
                        email_row["Email"] = email6;
                        email_dt.Rows.Add(email_row);
                    }
                    if (email7 != "")
                    {
                        DataRow email_row = email_dt.NewRow();
                        email_row["FamRefNum"] = fam_ref_num;
                        email_row["Email"] = email7;
                        email_dt.Rows.Add(email_row);
                    }
                    if (email8 != "")
                    {
                        DataRow email_row = email_dt.NewRow();
                        email_row["FamRefNum"] = fam_ref_num;
                        email_row["Email"] = email8;
                        email_dt.Rows.Add(email_row);
                    }
                    //Sibling Section.
                    DataTable sibling_data = Gradebook.GetFamilySiblingData(StuRefNum, fam_ref_num);
                    // Sibling rows come from Gradebook.GetFamilySiblingData for this student and
                    // family.
                    for (int k = 0; k < sibling_data.Rows.Count; k++)
                    {
                        DataRow sibling_row = sibling_dt.NewRow();
                        sibling_row["FamRefNum"] = sibling_data.Rows[k]["FamRefNum"];
                        sibling_row["StudentNameGrade"] = sibling_data.Rows[k]["StudentNameGrade"];
                        sibling_dt.Rows.Add(sibling_row);
                    }
                }
                // Drops the trailing comma, so "101,205," becomes "101,205" for the IN list.
                email_fam_nums = email_fam_nums.Remove(email_fam_nums.Length - 1, 1);
            }
            else
            {
                email_fam_nums = "0";
            }

            // Phones of all listed families, each shown as type description, number and optional
            // description, in family and rank order.
            DataTable phone_dt = DataAccess.RunSqlQuerywithDataTable("SELECT CAST(cp.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , " +
                                                                               "cp.`Rank` , " +
                                                                               "CONCAT(x.PhoneTypeDescription, ':  ', (CASE WHEN cp.Description <> '' THEN CONCAT(cp.Number, ' (', cp.Description, ')') ELSE cp.Number END)) AS PhoneNumber " +
                                                                               "FROM " + tableNameContactsPhone + " cp " +
                                                                               "JOIN " + tableNameTelephoneType + " x " +
                                                                               "ON cp.Type = x.PhoneType " +
                                                                               "WHERE FamRefNum IN (" + email_fam_nums + ") " +
                                                                               "ORDER BY cp.FamRefNum, cp.`Rank`;");

            // The LEFT JOIN to healthaccessibility is filtered on Enabled_Teacher = 1, so only
            // record types enabled for teachers appear. FieldADescr and FieldBDescr show the
            // sub-selection name when the label uses a list, and the raw field otherwise.
            DataTable healthHistoryDataTable = DataAccess.RunSqlQuerywithDataTable("SELECT c.HealthCodeDescription AS hcdescr , " +
                                                                                       "h.StuRefNum , " +
                                                                                       "h.AutoSequenceID , " +
                                                                                       "Date_Format(h.Date, '%c/%e/%Y') AS hhDate , " +
                                                                                       "h.Grade , " +
                                                                                       "c.HealthLabel1Description AS hlabel1 , " +
                                                                                       "h.FieldA , " +
                                                                                       "c.HealthLabel2Description AS hlabel2 , " +
                                                                                       "h.FieldB , " +
                                                                                       "h.Flag , " +
                                                                                       "h.Comment , " +
                                                                                       "h.UpdateDate AS updDate , " +
                                                                                       "0 AS Header , " +
                                                                                       "h.RecordType , " +
                                                                                       "IF(c.HealthLabel1List>0, (SELECT MAX(SelectionName) FROM " + tableNameHealthHistSelections + " s1 WHERE s1.RecordType=h.RecordType AND s1.FieldCode=h.FieldA), h.FieldA) AS FieldADescr , " +
                                                                                       "IF(c.HealthLabel2List>0, (SELECT MAX(SelectionName) FROM " + tableNameHealthHistSelections + " s2 WHERE s2.RecordType=h.RecordType AND s2.FieldCode=h.FieldB), h.FieldB) AS FieldBDescr " +
                                                                                       "FROM " + tableNameHealthHistory + " h LEFT OUTER JOIN " + tableNameStaticHealthHistory + " c " +
                                                                                       "ON h.RecordType = c.RecordType " +
                                                                                       "LEFT JOIN " + tableNameHealthAccessibiltyRestrictions + " ha " +
                                                                                       "ON h.RecordType = ha.RecordType " +
                                                                                       "WHERE h.StuRefNum = " + StuRefNum + " " +
                                                                                       "AND ha.Enabled_Teacher = 1 " +
                                                                                       "ORDER BY h.Date DESC,c.HealthCodeDescription ASC;");
            rpt_health_history.DataSource = healthHistoryDataTable;
            rpt_health_history.DataBind();



            // The four tables go into one DataSet so relations named FamRefNum1, FamRefNum2 and
            // FamRefNum3 can link each contact to its phones, emails and siblings.
            DataSet dataset1 = new DataSet();

            dataset1.Tables.Add(tableInfo);
            dataset1.Tables.Add(phone_dt);
            dataset1.Tables.Add(email_dt);
            dataset1.Tables.Add(sibling_dt);

            DataRelation adult1_phone, adult1_email, adult1_sibling;

            // These relation names must match the ones rpt_contacts_ItemDataBound passes to
            // CreateChildView.
            adult1_phone = new DataRelation("FamRefNum1",
                                            dataset1.Tables[0].Columns["FamRefNum"],
                                            dataset1.Tables[1].Columns["FamRefNum"]);

            adult1_email = new DataRelation("FamRefNum2",
                                            dataset1.Tables[0].Columns["FamRefNum"],
                                            dataset1.Tables[2].Columns["FamRefNum"]);

            adult1_sibling = new DataRelation("FamRefNum3",
                                              dataset1.Tables[0].Columns["FamRefNum"],
                                              dataset1.Tables[3].Columns["FamRefNum"]);

            dataset1.Relations.Add(adult1_phone);
            dataset1.Relations.Add(adult1_email);
            dataset1.Relations.Add(adult1_sibling);


            // Binding the contact rows triggers rpt_contacts_ItemDataBound for each one, which
            // binds the child repeaters.
            rpt_contact.DataSource = dataset1.Tables[0].DefaultView;
            rpt_contact.DataBind();

            // Hides the "no contact records" panel, since at least one contact was found.
            pnl_nocontactRecs.Visible = false;
        }
        else
        {
            // Fallback without contacts; it reads only the first row and does not set the birth
            // date or password labels.
            DataTable table = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
                                                                  "scro.TeacherComments , " +
                                                                  "scro.SpecialEdComments , " +
                                                                  "scro.ShareSpecialEdCommentsWithTeachers , " +
                                                                  "scro.CellPhoneNumber " +
                                                                  "FROM " + tableNameStudents + " s " +
                                                                  "JOIN " + tableNameStuconOthRel + " scro " +
                                                                  "ON s.StuRefNum = scro.StuRefNum " +
                                                                  "WHERE s.StuRefNum = " + StuRefNum + ";");

            lbl_student_name.Text = table.Rows[0]["StudentName"].ToString();
            lbl_teacher_comment_data.Text = table.Rows[0]["TeacherComments"].ToString();
            lbl_special_ed_comment_data.Text = table.Rows[0]["SpecialEdComments"].ToString();
            lbl_StudentCellData.Text = table.Rows[0]["CellPhoneNumber"].ToString();
            if (Convert.ToBoolean(table.Rows[0]["ShareSpecialEdCommentsWithTeachers"]))
            {
                ph_special_ed_comment.Visible = true;
            }
            else
            {
                ph_special_ed_comment.Visible = false;
            }

            // An empty table clears contact items left from a previous student before the "no
            // contact records" panel is shown.
            rpt_contact.DataSource = new DataTable();
            rpt_contact.DataBind();
            pnl_nocontactRecs.Visible = true;
        }

        // A true result also leaves the newest referral's ID in referralID, which both queries
        // below look up.
        if (CheckForDisciplineReferralToday(StuRefNum))
        {
            // Looks up the ID first among office Discipline records, where it is an
            // AutoSequenceID.
            DataTable disciTable = DataAccess.RunSqlQuerywithDataTable("SELECT d.ReportingPerson, d.DateAndTime, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName FROM " + tableNameDisciplineReferrals + " " +
                                                                        "d JOIN " + tableNameStudents + " s ON d.StuRefNum = s.StuRefNum WHERE d.AutoSequenceID = " + referralID + " " +
                                                                        "AND d.StuRefNum = " + StuRefNum + ";");
            if (disciTable.Rows.Count != 0)
            {
                // Formatted as hour, minutes and AM/PM, for example "1:05 PM".
                DateTime dt = Convert.ToDateTime(disciTable.Rows[0]["DateAndTime"]);
                string time = dt.ToString("h:mm tt");

                string reportingPerson = disciTable.Rows[0]["ReportingPerson"].ToString();
                string studentName = disciTable.Rows[0]["StudentName"].ToString();
                // Label text ends with two <br> tags to separate it from the next section.
                lbl_discipline_referral.Text = "A discipline referral for " + studentName + " at " + time + " today was reported by " + reportingPerson + ".<br><br>";
                ph_discipline_referral.Visible = true;
            }
            else
            {
                // With no Discipline match, the same ID is looked up as an
                // IncomingDisciplineReferralID, since CheckForDisciplineReferralToday merges both
                // tables under one ID column.
                DataTable teacherDiscipTable = DataAccess.RunSqlQuerywithDataTable("SELECT pd.Teacher, pd.DateAndTime, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName FROM " + tableNameTeacherDisciplineReferrals + " " +
                                                                                    "pd JOIN " + tableNameStudents + " s ON pd.StuRefNum = s.StuRefNum WHERE pd.IncomingDisciplineReferralID = " + referralID + " " +
                                                                                    "AND pd.StuRefNum = " + StuRefNum + ";");

                if (teacherDiscipTable.Rows.Count != 0)
                {
                    DateTime dateTime = Convert.ToDateTime(teacherDiscipTable.Rows[0]["DateAndTime"]);
                    string disciTime = dateTime.ToString("h:mm tt");

                    string teacher = teacherDiscipTable.Rows[0]["Teacher"].ToString();
                    string studentName = teacherDiscipTable.Rows[0]["StudentName"].ToString();
                    lbl_discipline_referral.Text = "A discipline referral for " + studentName + " at " + disciTime + " today was reported by " + teacher + ".<br><br>";
                    ph_discipline_referral.Visible = true;
                }
            }
        }
        else
        {
            lbl_discipline_referral.Text = "";
            ph_discipline_referral.Visible = false;
        }

        // Opens the modal and refreshes both info panels so the partial response carries the new
        // content.
        mpe_info.Show();
        update_panel_info_header.Update();
        update_panel_info.Update();
    }

    /// <summary>
    /// Toggles between the clear password and asterisks, using the link text as the current state.
    /// </summary>
    protected void lb_show_password_Click(object sender, EventArgs e)
    {
        // "Show Password" reveals the stored clear text and switches the link to "Hide Password".
        if (lb_show_password.Text == "Show Password")
        {
            lb_show_password.Text = "Hide Password";
            lbl_student_password_data.Text = student_password;
        }
        else
        {

            // Any other link text masks again with one asterisk per character of student_password.
            string pw_length = "";
            for (int i = 0; i < student_password.Length; i++)
            {
                pw_length += "*";
            }
            lbl_student_password_data.Text = pw_length;
            lb_show_password.Text = "Show Password";
        }

        // The postback closes the modal, so it is shown again at a fixed vertical offset of 65.
        mpe_info.Show();
        mpe_info.Y = 65;
    }
    /// <summary>
    /// Sends one uploaded file as a download, chosen by the ID in the link's CommandArgument and
    /// the table name of medical emergency plans.
    /// </summary>
    protected void lb_file_name_OnClick(object sender, EventArgs e)
    {
        // int.Parse throws on a CommandArgument that is not a whole number.
        int id = int.Parse((sender as LinkButton).CommandArgument);


        var tableNameStudents = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
        var tableNameStuFileUploads = "uploadedfiles";
        string empty_stuRef = "";

        DataTable dt_download = DataAccess.RunSqlQuerywithDataTable("SELECT FileName , FileContent , FileType FROM " + tableNameStuFileUploads + " " +
                                                             "WHERE StuRefNum = " + empty_stuRef.ToString() + " " +
                                                             "AND TableName = '" + tableNameStudents + "' " +
                                                             "AND RefTableKey = " + id.ToString() + " " +
                                                             "AND isDeleted = 0;");

        // No match shows an alert instead of a file.
        if (dt_download.Rows.Count != 0)
        {

            string fileName = dt_download.Rows[0]["FileName"].ToString();
            string fileType = dt_download.Rows[0]["FileType"].ToString();
            byte[] file = (byte[])dt_download.Rows[0]["FileContent"];

            // Clears any page output so the response body holds only the file bytes.
            Response.Clear();
            Response.Buffer = true;
            // The attachment disposition makes the browser save the file under its stored name,
            // with the stored type as Content-Type.
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
            Response.ContentType = fileType;
            Response.BinaryWrite(file);
            Response.Flush();
            // Response.End stops page processing after the bytes are flushed, so no page markup
            // follows the file.
            Response.End();
        }
        else
        {
            // Reached only when no row matched; the page stays as it was.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }



    }
    /// <summary>
    /// Registers each repeater download link for a full postback. A file response cannot be
    /// delivered through an UpdatePanel partial postback.
    /// </summary>
    protected void rpt_sec_downloadable_content_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this);
        LinkButton link = e.Item.FindControl("lb_sec_download_file") as LinkButton;
        if (link != null)
        {
            // ItemCreated also runs when items are recreated on postback, so the registration is
            // renewed on every request.
            scriptManager.RegisterPostBackControl(link);
        }
    }
    /// <summary>
    /// For each contact item, binds the phone, email and sibling child repeaters to the rows linked
    /// through the relations set up in img_info_OnClick.
    /// </summary>
    protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

        //Also must reference the child repeaters, assigning their data sources...
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            ((Repeater)e.Item.FindControl("rpt_telephone")).DataSource =
                        ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum1");
            ((Repeater)e.Item.FindControl("rpt_telephone")).DataBind();

            ((Repeater)e.Item.FindControl("rpt_email")).DataSource =
               ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum2");
            ((Repeater)e.Item.FindControl("rpt_email")).DataBind();

            ((Repeater)e.Item.FindControl("rpt_siblings")).DataSource =
              ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum3");
            ((Repeater)e.Item.FindControl("rpt_siblings")).DataBind();

        }

    }
    /// <summary>
    /// Loads the narrative text of a medical emergency plan file into the editor and opens the red
    /// cross modal.
    /// </summary>
    protected void lb_file_select_Click(object sender, EventArgs e)
    {

        string empty_stuRefNum = "";

        MySqlConnection conn_student = new MySqlConnection(DataAccess.ConnectionString());
        string activeSchoolYearEnd = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        int fileUploadID = int.Parse((sender as LinkButton).CommandArgument);


        // Picks the plan whose FileUploadID matches the link's CommandArgument from the plans the
        // helper returns.
        DataRow[] dataFile = FileAttachment.LoadMedicalEmergencryPlans(empty_stuRefNum, conn_student, activeSchoolYearEnd).Select("FileUploadID = " + fileUploadID.ToString());


        if (dataFile.Length != 0)
        {
            // No match leaves the editor content from the previous selection.
            rad_txt_narrative.Content = dataFile[0]["FileDescription"].ToString();
        }



        // The postback closes the modal, so it is shown again at offset 65, and both panels are
        // refreshed.
        mpe_redcross.Show();
        mpe_redcross.Y = 65;
        update_panel_redcross_header.Update();
        update_panel_redcross.Update();

    }
    /// <summary>
    /// Registers each file link in the grid for a full postback, so lb_file_name_OnClick can return
    /// file bytes.
    /// </summary>
    protected void gv_file_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb_file_name = (LinkButton)e.Row.FindControl("lb_file_name");
            ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
            scriptManager.RegisterPostBackControl(lb_file_name);
        }
    }

    /// <summary>
    /// Chooses the info icon code for one student by running three checks and keeping the first
    /// that holds.
    /// </summary>
    protected int getInfoButtonIcon(Int64 StuRefNum)
    {
        //Legend Icon Codes
        //1 = Has Discpline Today
        //2 = Has Sped Comment
        //3 = Need to Check
        int type = 0;


        // Every check runs, even when an earlier one already decides the code, and the discipline
        // check also updates referralID.
        bool hasDisciplineToday = CheckForDisciplineReferralToday(StuRefNum);
        bool hasOfficeComment = CheckForOfficeComment(StuRefNum, getPrefrence());

        var tableNameStuconOthRel = "StuContactRefOther";
        var tableNameStuFileUploads = "uploadedfiles";

        DataTable spedTable;

        // The union returns a row when the shared comment is non-blank or when a shared,
        // not-deleted special education file exists.
        try
        {
            spedTable = DataAccess.RunSqlQuerywithDataTable("SELECT SpecialEdComments " +
                                                                     "FROM " + tableNameStuconOthRel + " " +
                                                                     "WHERE StuRefNum = " + StuRefNum.ToString() + " " +
                                                                     "AND ShareSpecialEdCommentsWithTeachers = 1 " +
                                                                     "AND SpecialEdComments IS NOT NULL AND TRIM(SpecialEdComments) <> '' " +
                                                                     "UNION " +
                                                                     "SELECT FileName as SpecialEdComments " +
                                                                     "FROM " + tableNameStuFileUploads + "  uf " +
                                                                     "JOIN " + tableNameStuconOthRel + " scro " +
                                                                     "ON (uf.StuRefNum = scro.StuRefNum AND ShareSpecialEdCommentsWithTeachers = 1) " +
                                                                     "WHERE uf.StuRefNum = " + StuRefNum.ToString() + " " +
                                                                     "AND TableName = 'StuContactRefOther' " +
                                                                     "AND ColumnName = 'SpecialEdComments' " +
                                                                     "AND isDeleted = 0;");
        }
        catch (Exception err)
        {
            // If the union query throws, only the comment text is checked, so uploaded files no
            // longer count.
            spedTable = DataAccess.RunSqlQuerywithDataTable("SELECT SpecialEdComments " +
                                                             "FROM " + tableNameStuconOthRel + " " +
                                                             "WHERE StuRefNum = " + StuRefNum.ToString() + " " +
                                                             "AND ShareSpecialEdCommentsWithTeachers = 1 " +
                                                             "AND SpecialEdComments IS NOT NULL AND TRIM(SpecialEdComments) <> '';");
        }

        // Priority is discipline today (1), then the office comment window (3), then special
        // education content (2); a student with both a referral and a comment gets 1, and none
        // gives 0.
        if (hasDisciplineToday)
        {
            type = 1;
        }
        else if (hasOfficeComment)
        {
            type = 3;
        }
        else if (spedTable.Rows.Count > 0)
        {
            type = 2;
        }
        return type;
    }

    /// <summary>
    /// Returns whether the student has a discipline referral since midnight in either the
    /// Discipline or IncomingDisciplineReferrals table. As a side effect it stores the first ID
    /// after sorting in referralID.
    /// </summary>
    protected bool CheckForDisciplineReferralToday(Int64 stuRefNum)
    {
        var tbl_stu_discpline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        var tbl_teacher_discpline = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");

        bool hasDisciplineToday = false;

        string teacherNameFilter = "";
        string teacherNameFilter2 = "";

        DataTable refTable = new DataTable();

        // Without view-all access, the first query is filtered on ReportingPerson and the second
        // on Teacher, both equal to the cleaned teacher name.
        if (discipline_access == false)
        {
            string teacherName = Common_thread_safe.StringCleaner(Convert.ToString(Gradebook.GetSessionObj("TeacherName")));
            teacherNameFilter = " AND ReportingPerson = '" + teacherName + "'";
            teacherNameFilter2 = " AND Teacher = '" + teacherName + "'";
        }

        // The cutoff is the previous day at 23:59:59, so the > comparison keeps referrals from
        // midnight of the current day onward.
        var yesterday = DateTime.Now.AddDays(-1);
        string yesterdayDate = yesterday.Date.ToString("yyyy-MM-dd") + " 23:59:59";

        // Only finished office referrals (IsFinished = 1) count; incoming teacher referrals have
        // no such filter.
        DataTable table = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(DateAndTime, '%h:%i %p') as DateAndTime, AutoSequenceID FROM " + tbl_stu_discpline + " " +
                                                              "WHERE StuRefNum = " + stuRefNum + " " +
                                                              "AND DateAndTime > '" + yesterdayDate + "' " +
                                                              "AND IsFinished = 1 " + teacherNameFilter + ";");

        // The ID is aliased to AutoSequenceID so both result sets share one column name when
        // merged.
        DataTable table2 = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(DateAndTime, '%h:%i %p') as DateAndTime, IncomingDisciplineReferralID AS AutoSequenceID FROM " + tbl_teacher_discpline + " " +
                                                               "WHERE StuRefNum = " + stuRefNum + " " +
                                                               "AND DateAndTime > '" + yesterdayDate + "' " + teacherNameFilter2 + ";");


        // The first Merge into the empty table also copies the schema, so the second merge lines
        // up on the same columns.
        refTable.Merge(table);
        refTable.Merge(table2);


        DataView viewDT = refTable.DefaultView;

        // The sort runs on the text produced by DATE_FORMAT with '%h:%i %p', a 12-hour time with
        // AM or PM.
        viewDT.Sort = "DateAndTime desc";
        DataTable sortedRefTable = viewDT.ToTable();

        if (sortedRefTable.Rows.Count != 0)
        {
            // Set only when a row exists; with no referral, referralID keeps the value from an
            // earlier call.
            referralID = Convert.ToInt32(sortedRefTable.Rows[0]["AutoSequenceID"].ToString());
            hasDisciplineToday = true;
        }

        return hasDisciplineToday;

    }
    /// <summary>
    /// discipline_access is true when IsAllowTeacherViewAllDiscipline is 1 or 2, and false for any
    /// other value or when the table has no row.
    /// </summary>
    protected void CheckForDisciplineAccess()
    {
        var tableOtherSettings = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

        bool hasDisciAccess = false;
        DataTable access = DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowTeacherViewAllDiscipline FROM " + tableOtherSettings + ";");
        if (access.Rows.Count != 0)
        {
            var getAccessValue = Convert.ToInt16(access.Rows[0]["IsAllowTeacherViewAllDiscipline"]);
            if (getAccessValue == 1 || getAccessValue == 2)
            {
                hasDisciAccess = true;
            }
        }

        discipline_access = hasDisciAccess;

    }
    /// <summary>
    /// Returns the teacher's OfficeNotificationsTimeWindow, a number of days that
    /// CheckForOfficeComment subtracts from now; it reads the first row of the joined preference.
    /// </summary>
    private int getPrefrence()
    {
        var tableTeacherPreferences = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
        var tableTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        int currentTeacherNum = Gradebook.GetCurrentTeacherNum();

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT p.OfficeNotificationsTimeWindow , t.Teacher " +
                                                            "FROM " + tableTeacherPreferences + " p " +
                                                            "INNER JOIN " + tableTeachers + " t " +
                                                            "ON p.TeacherNumber = t.TeacherNumber " +
                                                            "WHERE p.TeacherNumber = " + currentTeacherNum + ";");

        // Convert.ToInt32 throws on DBNull, so the preference row must carry a value.
        int teacherPrefWindow = Convert.ToInt32(dt.Rows[0]["OfficeNotificationsTimeWindow"]);

        return teacherPrefWindow;
    }
    /// <summary>
    /// Tells whether the student's office notification falls inside the teacher's window;
    /// getInfoButtonIcon turns true into icon 3 when there is no referral today.
    /// </summary>
    protected bool CheckForOfficeComment(Int64 stuRefNum, int teacherPrefWindow)
    {
        bool isInDateWindow = true;

        // With a window of 3, checkDate is three days before now.
        var checkDate = DateTime.Now.AddDays(-teacherPrefWindow);


        var tbl_Students = SqlTableDefinitions.GetAYearTablename("Students");
        var tbl_StuConOth = "StuContactRefOther";

        DataTable comments = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
                                                                  "scro.TeacherComments , " +
                                                                  "scro.NotificationDate " +
                                                                  "FROM " + tbl_Students + " s " +
                                                                  "INNER JOIN " + tbl_StuConOth + " scro " +
                                                                  "ON s.StuRefNum = scro.StuRefNum " +
                                                                  "WHERE s.StuRefNum = " + stuRefNum + " " +
                                                                  ";");

        // The result starts true and becomes false only when a row exists and its NotificationDate
        // is before checkDate. With a 3-day window, a date 5 days back gives false, 1 day back
        // gives true, and no row gives true.
        if (comments.Rows.Count > 0 && Convert.ToDateTime(comments.Rows[0]["NotificationDate"]) < checkDate)
        {
            isInDateWindow = false;
        }

        return isInDateWindow;
    }


    /// <summary>
    /// Builds ddl_courses for the selected term and cycle day. Sections are first found locally and
    /// expanded for block periods, then labelled with the days they meet and used to filter and
    /// label the list from Gradebook that is finally bound.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {

        var activeSchoolYearCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        var activeSchoolYearCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        var activeSchoolYeartermCodes = "Static_Terms";
        var activeSchoolYearSchedGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        var activeSchoolYearStudents = SqlTableDefinitions.GetAYearTablename("Students");
        var tableCourseSecDaysMet = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        var tableSysDaysCycle = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        var tablehasCSD = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        var tableNameTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");


        int currentTeacherNum = Gradebook.GetCurrentTeacherNum();

        // Parses the day label for its ten-character date. For a label "Mon - " followed by the
        // date, the dash is at index 4, so reading starts at index 6; with no dash IndexOf gives
        // -1, which is also under 10, so reading starts at index 1.
        var selectedDay = ddl_DayNames.SelectedItem.Text;
        const string separator = "- ";
        int lengthOfSeparator = separator.Length;
        int indexOfSeparator = selectedDay.IndexOf("-");
        int startOfDate = 0;
        if (indexOfSeparator < 10)
        {
            startOfDate = indexOfSeparator + lengthOfSeparator;
        }

        selectedDay = Common_thread_safe.ReformatDateForMySQL(selectedDay.Substring(startOfDate, 10));

        var daysCycleNumber = ddl_days_in_cycle_selections.SelectedValue;

        var dayMetQueryEntry = "";
        // "0" is the All Days entry from LoadDaysInCycle; any other cycle day keeps only sections
        // that meet on that day.
        if (daysCycleNumber != "0" && !string.IsNullOrEmpty(daysCycleNumber))
        {
            dayMetQueryEntry = "AND (csd.IsDayMet = 1 AND DayNumber = " + ToSqlInteger(daysCycleNumber) + ") ";
        }

        // CourseNumberSection is course number, "X", section, "Y" and period (0 when null). The
        // name adds " - Per " and the period, plus the main teacher's name when that is someone
        // else. Terms come from GetCurrentTermList for the selected term.
        DataTable teacherCourseSectionsDataTable = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CONCAT(CAST(c.CourseNum AS CHAR),'X',CAST(cs.SectionID AS CHAR),'Y',CAST(IFNULL(cs.Period,0) AS CHAR)) AS CourseNumberSection , " +
                                                                                   "CONCAT(c.CourseName, ' - Per ', CAST(IFNULL(cs.Period,0) AS CHAR), CASE WHEN cs.Teacher <> " + currentTeacherNum.ToString() + " THEN CONCAT(' - Teacher: ', t.Teacher) ELSE '' END ) AS CourseSectionName , " +
                                                                                   "c.CourseNum , c.CourseName , c.CourseTermType , c.BlockLength , c.GradingSchemeID , c.IsTermExam , cs.SectionID , " +
                                                                                   "IFNULL(cs.Period,0) AS Period , cs.TermCode , tc.TermCodeDesc , IFNULL(csd.DayNumber,0) AS DayNumber " +
                                                                                   "FROM " + activeSchoolYearCourses + " c " +
                                                                                   "LEFT JOIN " + activeSchoolYearCourseSections + " cs ON c.CourseNum = cs.CourseNum " +
                                                                                   "JOIN " + activeSchoolYearSchedGrades + " sg ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                                                                                   "LEFT JOIN " + activeSchoolYeartermCodes + " tc ON tc.TermCode = cs.TermCode " +
                                                                                   "JOIN " + activeSchoolYearStudents + " s ON s.StuRefNum = sg.StuRefNum " +
                                                                                   "LEFT JOIN " + tableCourseSecDaysMet + " csd ON sg.Courses = csd.CourseNum AND sg.Sections = csd.SectionID " +

                                                                                   "AND csd.IsDayMet = 1 " +
                                                                                   "JOIN " + tableNameTeachers + " t ON t.TeacherNumber = cs.Teacher " +
                                                                                   "WHERE (cs.Teacher = " + currentTeacherNum + " OR (cs.AdditionalTeacher1 = " + currentTeacherNum + " AND cs.Teacher2GradebookAccess IN (1,2))) " +
                                                                                   "AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetCurrentTermList(Convert.ToInt32(ddl_CourseTerm.SelectedValue)) + ") " +
                                                                                   "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                                                                                   "AND c.CourseName <> '' " + dayMetQueryEntry +
                                                                                   "ORDER BY Period, TermCode, DayNumber;");

        // Whole days-met and cycle-day tables are read once so GetScheduledSectionDaysMetString
        // can look days up in memory for every section.
        DataTable courseSectionsDaysDataTable = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tablehasCSD + ";");
        DataTable sysinfodays = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableSysDaysCycle + ";");

        // dtTemp copies only the columns, so shifted copies of block rows can be collected without
        // changing the table being looped over.
        DataTable dtTemp = teacherCourseSectionsDataTable.Clone();
        for (int index = 0; index < teacherCourseSectionsDataTable.Rows.Count; index++)
        {
            var courseNumber = Convert.ToInt32(teacherCourseSectionsDataTable.Rows[index]["CourseNum"]);
            var blockLength = Convert.ToInt32(teacherCourseSectionsDataTable.Rows[index]["BlockLength"]);
            // Only rows with a positive course number and BlockLength get copies; BlockLength is
            // the number of extra periods.
            if (courseNumber > 0 && blockLength > 0)
            {
                for (int i = 0; i < blockLength; i++)
                {
                    DataRow blockRow = dtTemp.NewRow();
                    blockRow.ItemArray = teacherCourseSectionsDataTable.Rows[index].ItemArray;

                    var CourseSection = teacherCourseSectionsDataTable.Rows[index]["CourseNumberSection"].ToString();

                    var fX = CourseSection.IndexOf("X");
                    if (fX > 0)
                    {
                        var sX = fX + 1;
                        var fY = CourseSection.IndexOf("Y");
                        var sY = fY + 1;
                        var endOfString = CourseSection.Length;

                        var courseNum = CourseSection.Substring(0, fX);
                        var sectionID = CourseSection.Substring(sX, fY - sX);
                        var period = CourseSection.Substring(sY, endOfString - sY);
                        var courseSectionName = teacherCourseSectionsDataTable.Rows[index]["CourseName"].ToString();


                        // Period 3 with BlockLength 2 adds copies for periods 4 and 5, with values
                        // ending "Y4" and "Y5" and names ending " - Per 4" and " - Per 5"; copies
                        // above 9 are dropped.
                        var newPeriod = (Convert.ToInt16(period) + i + 1);
                        if (newPeriod <= 9) // there are only 9 periods.
                        {
                            blockRow["CourseNumberSection"] = courseNum + "X" + sectionID + "Y" + newPeriod.ToString();
                            blockRow["CourseSectionName"] = courseSectionName + " - Per " + newPeriod.ToString();
                            blockRow["Period"] = newPeriod.ToString();
                            dtTemp.Rows.Add(blockRow);
                        }
                    }
                }
            }
        }

        // The copies are merged back and the combined list is re-sorted by period and term.
        if (dtTemp.Rows.Count > 0)
        {
            teacherCourseSectionsDataTable.Merge(dtTemp);
            DataView view = new DataView(teacherCourseSectionsDataTable);
            view.Sort = "Period, TermCode";
            teacherCourseSectionsDataTable = view.ToTable();
        }


        // Appends the "- (Days ...)" suffix to every row with a positive course number, or nothing
        // when the section meets on every day.
        for (int i = 0; i < teacherCourseSectionsDataTable.Rows.Count; i++)
        {
            if (Convert.ToInt32(teacherCourseSectionsDataTable.Rows[i]["CourseNum"]) > 0)
            {
                DataRow updatedCsName = teacherCourseSectionsDataTable.Rows[i];
                updatedCsName["CourseSectionName"] = updatedCsName["CourseSectionName"] + GetScheduledSectionDaysMetString(Convert.ToInt16(teacherCourseSectionsDataTable.Rows[i]["CourseNum"].ToString()), Convert.ToInt16(teacherCourseSectionsDataTable.Rows[i]["SectionID"].ToString()), courseSectionsDaysDataTable, sysinfodays);
            }
        }


        // Keeps one row per distinct combination of the listed columns; DayNumber is not among
        // them, so rows the days-met join produced once per day collapse.
        teacherCourseSectionsDataTable = Common_thread_safe.SelectDistinct(teacherCourseSectionsDataTable, new string[] { "Period", "TermCode", "TermCodeDesc", "CourseNumberSection", "CourseSectionName", "CourseNum", "CourseName", "CourseTermType", "BlockLength", "GradingSchemeID", "IsTermExam", "SectionID" });


        //Load the additional sections this teacher has as well:
        bool showActiveCSOnly = true;
        // Falls back to the session default term only when the term list is empty.
        int selectedTermCode = 0;
        if (ddl_CourseTerm.Items.Count > 0)
        {
            selectedTermCode = Convert.ToInt32(ddl_CourseTerm.SelectedValue);
        }
        else
        {
            selectedTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        }

        // Sections from Gradebook, including those where this teacher is secondary; this is the
        // table finally bound to ddl_courses.
        DataTable additionalCourseSectionsDT = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(currentTeacherNum, showActiveCSOnly, selectedTermCode, false, 0);
        // Commits the loaded rows so Delete in the loop below only marks rows instead of removing
        // them, keeping the indexes valid until the next AcceptChanges drops them.
        additionalCourseSectionsDT.AcceptChanges();




        //We are also going to remove some secondary established gradebook teachers from this list:
        //This is to not show the courses that this user in being secondary, but does not have DB access ability
        for (int i = 0; i < additionalCourseSectionsDT.Rows.Count; i++)
        {
            // Delete is only applied to secondary sections with Teacher2GradebookAccess 1; access
            // 2 and the teacher's own sections stay.
            int tNum = Convert.ToInt32(additionalCourseSectionsDT.Rows[i]["TeacherNumber"]);
            int tGBA = Convert.ToInt32(additionalCourseSectionsDT.Rows[i]["Teacher2GradebookAccess"]);

            //If this teacher is not the primary teacher and they have no dB access, then remove this Course/CourseSection from the list:
            if (currentTeacherNum != tNum && tGBA == 1)
            {
                additionalCourseSectionsDT.Rows[i].Delete();
            }
        }
        additionalCourseSectionsDT.AcceptChanges();

        // Non-report-card sections are merged into the local list, so the matching loop below
        // keeps them too.
        DataTable additionalCourseForNonReportCardCourses = Gradebook.LoadTeacherCourseSectionsNonReportCardCourses(currentTeacherNum, selectedTermCode);
        teacherCourseSectionsDataTable.Merge(additionalCourseForNonReportCardCourses);

        //Order this list by period/course name
        DataView view2 = new DataView(additionalCourseSectionsDT);
        // Sorted by grade term, period and name, the order in which the dropdown lists them.
        view2.Sort = "GradeTermCode, Period, CourseSectionName";
        additionalCourseSectionsDT = view2.ToTable();

        //We need to remove courses from the additional section and append its
        //Scheduled days of attendance like it is done above.
        for (int i = 0; i < additionalCourseSectionsDT.Rows.Count; i++)
        {
            // Same X and Y split as elsewhere; only the course number and section are used for
            // matching.
            var additionalCourseSection = additionalCourseSectionsDT.Rows[i]["CourseNumberSection"].ToString();

            var fX = additionalCourseSection.IndexOf("X");
            var sX = fX + 1;
            var fY = additionalCourseSection.IndexOf("Y");

            var courseNumber = additionalCourseSection.Substring(0, fX);
            var sectionID = additionalCourseSection.Substring(sX, fY - sX);
            // A Gradebook section is kept only when the local list, filtered by term, building and
            // cycle day, has a row for the same course and section.
            var queryResult = teacherCourseSectionsDataTable.Select("CourseNum = " + courseNumber + " AND SectionID = " + sectionID);


            if (queryResult.Length == 0)
            {
                additionalCourseSectionsDT.Rows[i].Delete();
            }
            else
            {
                var queryCourseSectionName = queryResult[0]["CourseSectionName"].ToString();
                // Copies the days suffix from its "- (Days" start to the end. "Biology - Per 2 -
                // (Days A,C)" gives "- (Days A,C)", appended after a space to the Gradebook name.
                if (queryCourseSectionName.Contains("- (Days"))
                {
                    var length = queryCourseSectionName.Length;
                    var indexOfDays = queryCourseSectionName.IndexOf("- (Days");
                    var queryCourseSectionDaysText = queryCourseSectionName.Substring(indexOfDays, length - indexOfDays);
                    var updatedCourseName = additionalCourseSectionsDT.Rows[i]["CourseSectionName"].ToString() + " " + queryCourseSectionDaysText;

                    additionalCourseSectionsDT.Rows[i]["CourseSectionName"] = updatedCourseName;
                }
            }
        }
        additionalCourseSectionsDT.AcceptChanges();

        // Values come from the Gradebook table's CourseNumberSection, which Page_Load and
        // FilterTagGroupDDLChoices split at X and Y.
        ddl_courses.DataSource = additionalCourseSectionsDT;
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();
    }
    /// <summary>
    /// Builds a "- (Days ...)" label from the days a section meets, or an empty string when it
    /// meets on all of them.
    /// </summary>
    private string GetScheduledSectionDaysMetString(short in_crsNum, short in_sectionID, DataTable dt_courseSectionsDays, DataTable dt_sysinfodays)
    {
        short index;
        DataRow sectionDay;
        string blockLengthDays = "";
        int daysInWeek = ScheduleUtils.GetDaysInWeek();
        // Day indexes run from 1 to the number of days in the week reported by ScheduleUtils.
        for (index = 1; index < daysInWeek + 1; index++)
        {
            sectionDay = Courses.GrabOneCourseSectionDay(in_crsNum, in_sectionID, index, dt_courseSectionsDays);
            // Only a returned row whose first column equals the course number is considered. If
            // its IsDayMet is true, the DayLabels of the cycle row with the same LineNumber is
            // added, followed by a comma.
            if (Convert.ToInt16(sectionDay[0]) == in_crsNum)
            {
                if (Convert.ToBoolean(sectionDay["IsDayMet"]))
                {
                    DataRow[] foundRows;
                    foundRows = dt_sysinfodays.Select("LineNumber = " + index.ToString());
                    blockLengthDays += foundRows[0]["DayLabels"].ToString() + ",";
                }
            }
        }

        // Removes the trailing comma left by the loop.
        if (blockLengthDays.Length > 0)
        {
            blockLengthDays = blockLengthDays.Substring(0, blockLengthDays.Length - 1);
        }
        // In a 5-day week with labels A to E all met, "A,B,C,D,E" without commas has length 5, so
        // the result is empty. No met day leaves length 0 and gives "- (Days )".
        if (blockLengthDays.Replace(",", "").Length == daysInWeek)
        {
            blockLengthDays = "";
        }
        else
        {
            blockLengthDays = "- (Days " + blockLengthDays + ")";
        }
        return blockLengthDays;
    }
    /// <summary>
    /// Builds ddl_days_in_cycle_selections: "All Days" plus each cycle day on which the teacher has
    /// a meeting section or a flex offering for the selected date.
    /// </summary>
    protected void LoadDaysInCycle()
    {
        var tableSysDaysCycle = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        var activeSchoolYearCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        var activeSchoolYearCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        var activeSchoolYeartermCodes = "Static_Terms";
        var activeSchoolYearSchedGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        var activeSchoolYearStudents = SqlTableDefinitions.GetAYearTablename("Students");
        var tableCourseSecDaysMet = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        var tableFlexSchedule = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
        var tableFlexScheduleOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        var tableFlexSchedule_Offerings_Students = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");

        int currentTeacherNum = Gradebook.GetCurrentTeacherNum();

        var selectedDay = ddl_DayNames.SelectedItem.Text;

        const string separator = "- ";
        int lengthOfSeparator = separator.Length;
        // Same date parsing as in LoadTeacherCourseSections: text after "- " when the dash comes
        // before index 10, then ten characters reformatted for MySQL.
        int indexOfSeparator = selectedDay.IndexOf("-");
        int startOfDate = 0;
        if (indexOfSeparator < 10)
        {
            startOfDate = indexOfSeparator + lengthOfSeparator;
        }

        selectedDay = Common_thread_safe.ReformatDateForMySQL(selectedDay.Substring(startOfDate, 10));

        // "All Days" gets value '0', which LoadTeacherCourseSections treats as no cycle filter.
        // The loop starts at index 1, so the first row is never removed.
        var teacherCourseSectionDays = DataAccess.RunSqlQuerywithDataTable("SELECT   DISTINCT  'All Days' AS DayLabels , '0' AS LineNumber " +
                                                                 "UNION " +
                                                                 "SELECT  DayLabels, LineNumber " +
                                                                 "FROM " + tableSysDaysCycle + " " +
                                                                 "ORDER BY LineNumber ASC;");

        //For each day, make sure that section is a section the teacher had to teach for that day.
        for (int k = 1; k < teacherCourseSectionDays.Rows.Count; k++)
        {
            var daycode = teacherCourseSectionDays.Rows[k]["LineNumber"].ToString();
            // Checks one cycle day: a section in the single selected term that meets on it, or any
            // flex offering of this teacher whose schedule starts on the selected date. The flex
            // half ignores the cycle day, so one such offering keeps every day.
            var dayDataTable = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CONCAT(CAST(c.CourseNum AS CHAR),'X',CAST(cs.SectionID AS CHAR),'Y',CAST(IFNULL(cs.Period,0) AS CHAR)) AS CourseNumberSection " +
                                                                                 "FROM " + activeSchoolYearCourses + " c " +
                                                                                 "LEFT JOIN " + activeSchoolYearCourseSections + " cs ON c.CourseNum = cs.CourseNum " +
                                                                                 "JOIN " + activeSchoolYearSchedGrades + " sg ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                                                                                 "LEFT JOIN " + activeSchoolYeartermCodes + " tc ON tc.TermCode = cs.TermCode " +
                                                                                 "JOIN " + activeSchoolYearStudents + " s ON s.StuRefNum = sg.StuRefNum " +
                                                                                 "JOIN " + tableCourseSecDaysMet + " csd ON sg.Courses = csd.CourseNum AND sg.Sections = csd.SectionID " +
                                                                                 "WHERE (cs.Teacher = " + currentTeacherNum + " OR (cs.AdditionalTeacher1 = " + currentTeacherNum + " AND cs.Teacher2GradebookAccess IN (1,2))) " +
                                                                                 "AND cs.TermCode = " + ToSqlInteger(ddl_CourseTerm.SelectedValue) + " " +
                                                                                 "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                                                                                 "AND c.CourseName <> '' " +
                                                                                 "AND (csd.IsDayMet = 1 AND DayNumber = " + daycode + ") " +
                                                                                 "UNION  " +
                                                                                 "SELECT  DISTINCT o.OfferingID as CourseNumberSection  " +
                                                                                 "FROM " + tableFlexSchedule + " f INNER JOIN " + tableFlexScheduleOfferings + " o ON f.FlexScheduleID = o.FlexScheduleID " +
                                                                                 "INNER JOIN " + tableFlexSchedule_Offerings_Students + " os ON o.OfferingID = os.OfferingID " +
                                                                                 "INNER JOIN " + activeSchoolYearStudents + " s ON os.StuRefNum = s.StuRefNum " +
                                                                                 "WHERE o.TeacherNumber = " + currentTeacherNum + " " +
                                                                                 "AND DATE(f.StartDate) = '" + selectedDay + "';");

            // Days with no match are marked for deletion; AcceptChanges after the loop commits the
            // deletions before binding.
            if (dayDataTable.Rows.Count == 0)
            {
                teacherCourseSectionDays.Rows[k].Delete();
            }

        }
        teacherCourseSectionDays.AcceptChanges();


        ddl_days_in_cycle_selections.DataSource = teacherCourseSectionDays;
        ddl_days_in_cycle_selections.DataTextField = "DayLabels";
        ddl_days_in_cycle_selections.DataValueField = "LineNumber";
        ddl_days_in_cycle_selections.DataBind();
    }

    /// <summary>
    /// Picks a term for the given date. The teacher's preferred term is kept when the date lies in
    /// its range; otherwise the first matching non-full-year term wins, though Semester_1 and
    /// Semester_2 matches keep the scan going.
    /// </summary>
    protected int LoadDefaultTermCode(string date)
    {
        var activeSchoolYearTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        int currentTeacherNum = Gradebook.GetCurrentTeacherNum();
        // The year passed to the preference lookup is 2001 plus lic_yearAsOfFall; the building
        // number is padded to three digits.
        int yearStart = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        string bldgNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        // The preference comes back as text and is converted to int; 0 skips the range check.
        int teacherDefaultTermCode = Convert.ToInt32(Common.LoadPreferenceTeacher("SelectedDefaultTerm", activeSchoolYearTermCode.ToString(), currentTeacherNum, bldgNumber, yearStart));

        // All term date rows are read once and used both for the preferred-term check and for the
        // scan.
        var sysinfotermdates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        var termDates = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode, " +
                                                        "StartDate, " +
                                                        "EndDate " +
                                                        "FROM " + sysinfotermdates + ";");

        DateTime todayDate = System.Convert.ToDateTime(date);

        int termCode;

        // Stays true unless the preferred term's dates contain the given date, in which case that
        // term is returned unchanged.
        bool checkTodayDate2 = true;
        if (teacherDefaultTermCode != 0)
        {
            //Make sure the current teacher term code is within this selected term.
            // if not, select the one that should be selected (non teacher default)

            DataRow[] dateRecord = termDates.Select("TermCode = " + teacherDefaultTermCode.ToString());
            if (dateRecord.Length != 0)
            {
                string startDate = dateRecord[0]["StartDate"].ToString();
                // A missing start date becomes a moment a year ahead and a missing end a year
                // back, so a term missing either date never contains the date.
                DateTime startDateTime = DateTime.Now.AddYears(1);
                if (!string.IsNullOrEmpty(startDate))
                {
                    startDateTime = System.Convert.ToDateTime(startDate);
                }

                string endDate = dateRecord[0]["EndDate"].ToString();
                DateTime endDateTime = DateTime.Now.AddYears(-1);
                if (!string.IsNullOrEmpty(endDate))
                {
                    endDateTime = System.Convert.ToDateTime(endDate);
                }

                if (DateTime.Compare(todayDate, startDateTime) >= 0 && DateTime.Compare(todayDate, endDateTime) <= 0)
                {
                    checkTodayDate2 = false;
                }
            }
        }

        // Scans terms in the order the query returns them.
        if (checkTodayDate2)
        {
            foreach (DataRow row in termDates.Rows)
            {
                string startDate = row["StartDate"].ToString();
                DateTime start = DateTime.Now.AddYears(1);
                if (!string.IsNullOrEmpty(startDate))
                {
                    start = System.Convert.ToDateTime(startDate);
                }

                string endDate = row["EndDate"].ToString();
                DateTime end = DateTime.Now.AddYears(-1);
                if (!string.IsNullOrEmpty(endDate))
                {
                    end = System.Convert.ToDateTime(endDate);
                }

                termCode = Convert.ToInt32(row["TermCode"]);

                // Full_Year is never chosen by the scan, even when the date lies within it.
                if (DateTime.Compare(todayDate, start) >= 0 && DateTime.Compare(todayDate, end) <= 0 && termCode != (int)Static_Terms.Terms.Full_Year)
                {
                    teacherDefaultTermCode = termCode;
                    // A semester match is recorded but the scan continues, so a later non-semester
                    // term containing the date replaces it. Any other match stops the scan at
                    // once.
                    if (teacherDefaultTermCode != (int)Static_Terms.Terms.Semester_1 && teacherDefaultTermCode != (int)Static_Terms.Terms.Semester_2)
                    {
                        break;
                    }
                }
            }
        }

        // With no match anywhere, the preferred term read above is returned, which may be 0.
        return teacherDefaultTermCode;
    }

    /// <summary>
    /// Rebinds days, terms, cycle days and courses in that order, each reading the selections set
    /// by the ones before, then rebuilds the tags for the course now selected.
    /// </summary>
    protected void rbl_attendance_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadDays();
        LoadCurrentTerms();
        LoadDaysInCycle();
        LoadTeacherCourseSections();
        FilterTagGroupDDLChoices(ddl_courses.SelectedValue);
    }

    /// <summary>
    /// Lists the distinct terms of the teacher's sections that have scheduled students in this
    /// building and a non-empty course name, ordered by term code. An empty list makes Page_Load
    /// disable the selectors.
    /// </summary>
    protected void LoadCurrentTerms()
    {

        var activeSchoolYearCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        var activeSchoolYearCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        var activeSchoolYeartermCodes = "Static_Terms";
        var activeSchoolYearSchedGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        var activeSchoolYearStudents = SqlTableDefinitions.GetAYearTablename("Students");

        int currentTeacherNum = Gradebook.GetCurrentTeacherNum();

        // Matches main-teacher sections and secondary sections with Teacher2GradebookAccess 1 or
        // 2, the same rule used by the course queries.
        DataTable teacherCourseSectionsDataTable = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                        "tc.TermCodeDesc , " +
                                                                                        "tc.TermCode " +
                                                                                        "FROM " + activeSchoolYearCourses + " c " +
                                                                                        "LEFT JOIN " + activeSchoolYearCourseSections + " cs ON c.CourseNum = cs.CourseNum " +
                                                                                        "JOIN " + activeSchoolYearSchedGrades + " sg ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                                                                                        "JOIN " + activeSchoolYearStudents + " s ON s.StuRefNum = sg.StuRefNum " +
                                                                                        "LEFT JOIN " + activeSchoolYeartermCodes + " tc ON tc.TermCode = cs.TermCode " +
                                                                                        "WHERE (cs.Teacher = " + currentTeacherNum + " OR (cs.AdditionalTeacher1 = " + currentTeacherNum + " AND cs.Teacher2GradebookAccess IN (1,2))) " +
                                                                                        "AND c.CourseName <> '' " +
                                                                                        "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                                                                                        "ORDER BY cs.TermCode, c.CourseNum;");

        // Term code is the value and its description the text; Page_Load selects the session
        // default or a semester among these values.
        ddl_CourseTerm.DataSource = teacherCourseSectionsDataTable;
        ddl_CourseTerm.DataValueField = "TermCode";
        ddl_CourseTerm.DataTextField = "TermCodeDesc";
        ddl_CourseTerm.DataBind();
    }

    [WebMethod(EnableSession = true)]
    public static void ShowStudentInfo(int StuRefNum)
    {

    }

}
