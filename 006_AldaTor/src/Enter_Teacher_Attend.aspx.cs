/*
 * Lets a teacher record per-period attendance for one school day, either for a chosen course
 * section or flex offering, or for their homeroom students by a chosen advisor period. On the
 * first request, Page_Load copies the building's attendance settings into ViewState-backed
 * properties. It then fills the day, term, cycle-day, section and tag dropdowns in dependency
 * order and binds the roster to gv_main. Each dropdown handler clears original_Att and reloads the
 * lists downstream of it. A radio or reason change writes one PeriodAttendance column after a
 * concurrency check, refreshes the AM/PM record and the teacher's submitted mark, then rebinds the
 * grid. Row icons open modal popups for student info, medical plan files and emailing the
 * student's teachers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using PrireTia;
using GalmeNia;
using TelmeLio;
using AldaTor;

using System.Data;
using System.Net.Mail;
using System.Drawing;
using System.IO;
using MySql.Data.MySqlClient;
using ElsaVo;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using ZENRETIXGoogleClassroomIntegration;

public partial class Enter_Teacher_Attend : System.Web.UI.Page
{
    #region Protected Controls
    /// <summary>
    /// These protected fields are the page's server controls, matched by ID to the controls
    /// declared in the page markup. The methods below read their selections and set their Visible,
    /// Enabled and data sources directly.
    /// </summary>
    protected progress ucProgress;
    protected UpdatePanel update_panel_main;
    protected HiddenField hdn_course_number;
    protected HiddenField hdn_course_section_id;
    protected HiddenField hdn_grade_term_code;
    protected AjaxControlToolkit.ModalPopupExtender mpe_info;
    protected AjaxControlToolkit.ModalPopupExtender mpe_redcross;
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
    protected HtmlGenericControl pnl_redcross;
    protected UpdatePanel update_panel_redcross_header;
    protected Label lbl_student_name_redcross;
    /// <summary>
    /// Holds the StuRefNum of the student whose info or medical popup was last opened.
    /// ShowStudentInfo and img_redcross_OnClick set it, and the file handlers and EmailTeacher read
    /// it back on later postbacks, so it has to be set before any of those run.
    /// </summary>
    protected HiddenField hdn_stuRefNum;
    protected Button btn_close_redcross;
    protected Label lbl_med_emerg_plan;
    protected Panel pnl_panel_redcross;
    protected UpdatePanel update_panel_redcross;
    protected Telerik.Web.UI.RadEditor rad_txt_narrative;
    protected Label lbl_instructions_select;
    protected GridView gv_file;
    protected PlaceHolder ph_attendance_summer;
    /// <summary>
    /// Page-level attendance type. The value "A" makes LoadDays and LoadCurrentTerms use the
    /// building's regular day list and every term except 35. Any other value uses the day list from
    /// LoadSummerSchoolDaysAllGradesByBuilding and term 35 only.
    /// </summary>
    protected RadioButtonList rbl_attendance;
    protected Label lbl_DayNum;
    /// <summary>
    /// Its value is the DayNumber used in every attendance query. Its text starts with that number,
    /// a dash and the calendar date, which LoadTeacherCourseSections and LoadDaysInCycle cut out to
    /// match flex offerings by date.
    /// </summary>
    protected DropDownList ddl_DayNames;
    protected Label lbl_days_in_cycle_selections;
    protected DropDownList ddl_days_in_cycle_selections;
    protected Label lbl_course_Term;
    protected DropDownList ddl_CourseTerm;
    protected Label lbl_course_number;
    /// <summary>
    /// Item values are either "CourseNumXSectionIDYPeriod" for a scheduled section or a bare flex
    /// OfferingID. Whether an X is present decides which branch the loaders take, and the text's "-
    /// Per N" part supplies the period when attendance is saved.
    /// </summary>
    protected DropDownList ddl_courses;
    protected Label lbl_Adv_Period;
    /// <summary>
    /// Advisor-mode period choice, filled with 0 through the building's period count. Its value
    /// replaces the course period whenever period_Att_By_Adv is true.
    /// </summary>
    protected RadioButtonList rbl_Adv_Period;
    protected Label lbl_tag_group;
    protected DropDownList ddl_tag_group;
    protected Label lbl_student_count;
    protected Label lbl_student_count_data;
    /// <summary>
    /// Notice that the teacher has already submitted the shown period; only LoadAttendanceTaken
    /// changes it.
    /// </summary>
    protected Label lbl_Taken;
    protected Button btn_Att_Correct;
    protected Panel pnl_main;
    protected GridView gv_main;
    protected HtmlGenericControl pnl_email_teachers;
    protected UpdatePanel up_email_teachers;
    protected AjaxControlToolkit.ModalPopupExtender mpe_email_teachers;
    protected Button btn_dummy2;
    /// <summary>
    /// Comma-separated teacher addresses built by EmailTeacher; the send handler adds this whole
    /// string as the To recipients.
    /// </summary>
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
    /// <summary>
    /// ShowStudentInfo sets its CommandArgument to the student's StuRefNum, so closing the email
    /// popup reopens that student's info popup.
    /// </summary>
    protected Button btn_close_email_teachers;
    protected LinkButton lb_LunchCount;
    #endregion

    #region Private variables

    /// <summary>
    /// Result codes of ConcurrencyCheckPeriodAttendance. UPDATE_OK updates the existing
    /// PeriodAttendance row, and NO_ROW inserts a new one. REASONCHANGED blocks the write with an
    /// alert, because the stored reason no longer matches what the grid showed.
    /// </summary>
    private const short STU_PERIOD_ATT_UPDATE_OK = 0;
    private const short STU_PERIOD_ATT_NO_ROW = 1;
    private const short STU_PERIOD_ATT_REASONCHANGED = 2;

    #endregion

    /// <summary>
    /// Snapshot of the roster table bound to gv_main, kept in ViewState. gv_main_OnRowDataBound
    /// reads the row at each grid row index, so it has to hold the bound table before DataBind
    /// runs. Every selection handler sets it to null first so the loaders rebuild it for the new
    /// section, day or tag.
    /// </summary>
    public DataTable original_Att
    {
        get
        {
            if (ViewState["original_Att"] == null)
            {
                return null;
            }

            return (DataTable)ViewState["original_Att"];
        }

        set
        {
            ViewState["original_Att"] = value;
        }
    }

    /// <summary>
    /// Like every flag below it, this ViewState-backed value reads as false until Page_Load copies
    /// the building's admin setting into it, and then survives postbacks without another query.
    /// When false, row binding disables each reason dropdown and hides it where no reason is
    /// stored.
    /// </summary>
    public bool reasons_allowed
    {
        get
        {
            if (ViewState["reasons_allowed"] == null)
            {
                return false;
            }

            return (bool)ViewState["reasons_allowed"];
        }

        set
        {
            ViewState["reasons_allowed"] = value;
        }
    }

    /// <summary>
    /// When false, radio item 1 is disabled in every grid row.
    /// </summary>
    public bool isAllowTeachersAbsenceExcused
    {
        get
        {
            if (ViewState["isAllowTeachersAbsenceExcused"] == null)
            {
                return false;
            }

            return (bool)ViewState["isAllowTeachersAbsenceExcused"];
        }

        set
        {
            ViewState["isAllowTeachersAbsenceExcused"] = value;
        }
    }

    /// <summary>
    /// When false, radio item 2 is disabled in every grid row.
    /// </summary>
    public bool isAllowTeachersAbsenceUnexcused
    {
        get
        {
            if (ViewState["isAllowTeachersAbsenceUnexcused"] == null)
            {
                return false;
            }

            return (bool)ViewState["isAllowTeachersAbsenceUnexcused"];
        }

        set
        {
            ViewState["isAllowTeachersAbsenceUnexcused"] = value;
        }
    }

    /// <summary>
    /// When false, radio item 3 is disabled in every grid row.
    /// </summary>
    public bool isAllowTeachersTardyExcused
    {
        get
        {
            if (ViewState["isAllowTeachersTardyExcused"] == null)
            {
                return false;
            }

            return (bool)ViewState["isAllowTeachersTardyExcused"];
        }

        set
        {
            ViewState["isAllowTeachersTardyExcused"] = value;
        }
    }

    /// <summary>
    /// When false, radio item 4 is disabled in every grid row.
    /// </summary>
    public bool isAllowTeachersTardyUnexcused
    {
        get
        {
            if (ViewState["isAllowTeachersTardyUnexcused"] == null)
            {
                return false;
            }

            return (bool)ViewState["isAllowTeachersTardyUnexcused"];
        }

        set
        {
            ViewState["isAllowTeachersTardyUnexcused"] = value;
        }
    }


    /// <summary>
    /// When false, every row's reason dropdown is hidden. This is applied last in row binding, so
    /// it overrides the earlier visibility rules.
    /// </summary>
    public bool isAllowTeachersShowAttendReasons
    {
        get
        {
            if (ViewState["isAllowTeachersShowAttendReasons"] == null)
            {
                return false;
            }

            return (bool)ViewState["isAllowTeachersShowAttendReasons"];
        }

        set
        {
            ViewState["isAllowTeachersShowAttendReasons"] = value;
        }
    }

    /// <summary>
    /// When false, every row's comment label is hidden, again as the last step of row binding.
    /// </summary>
    public bool isAllowTeachersShowAttendComments
    {
        get
        {
            if (ViewState["isAllowTeachersShowAttendComments"] == null)
            {
                return false;
            }

            return (bool)ViewState["isAllowTeachersShowAttendComments"];
        }

        set
        {
            ViewState["isAllowTeachersShowAttendComments"] = value;
        }
    }

    /// <summary>
    /// When false, a row whose stored reason is non-zero has its attendance radio list and reason
    /// dropdown disabled.
    /// </summary>
    public bool isAllowTeacherToChangeAttEvenIfReason
    {
        get
        {
            if (ViewState["isAllowTeacherToChangeAttEvenIfReason"] == null)
            {
                return false;
            }

            return (bool)ViewState["isAllowTeacherToChangeAttEvenIfReason"];
        }

        set
        {
            ViewState["isAllowTeacherToChangeAttEvenIfReason"] = value;
        }
    }

    /// <summary>
    /// Selects the mode for the whole page. False takes attendance per item chosen in ddl_courses.
    /// True takes it for the teacher's homeroom students by the period picked in rbl_Adv_Period.
    /// Most handlers branch on it.
    /// </summary>
    public bool period_Att_By_Adv
    {
        get
        {
            if (ViewState["period_Att_By_Adv"] == null)
            {
                return false;
            }

            return (bool)ViewState["period_Att_By_Adv"];
        }

        set
        {
            ViewState["period_Att_By_Adv"] = value;
        }
    }

    /// <summary>
    /// When true, CheckRestrictAttendanceSubmission leaves the grid and submit button enabled only
    /// while the selected day is today's day number.
    /// </summary>
    public bool submission_date_restricted
    {
        get
        {
            if (ViewState["submission_date_restricted"] == null)
            {
                return false;
            }

            return (bool)ViewState["submission_date_restricted"];
        }

        set
        {
            ViewState["submission_date_restricted"] = value;
        }
    }

    /// <summary>
    /// Decrypted password of the student last shown in the info popup. It is kept so
    /// lb_show_password_Click can reveal it, or rebuild the masked text of the same length.
    /// </summary>
    public string student_password
    {
        get
        {
            if (ViewState["student_password"] == null)
            {
                return "";
            }
            return (string)ViewState["student_password"];
        }
        set
        {
            ViewState["student_password"] = value;
        }
    }

    /// <summary>
    /// Holds IsAllowTeacherViewAllDiscipline and reads 3 when unset.
    /// CheckForDisciplineReferralToday skips the lookup for 3, and 0 limits it to referrals filed
    /// under the current teacher's name.
    /// </summary>
    public int discipline_access
    {
        get
        {
            if (ViewState["discipline_access"] == null)
            {
                return 3;
            }
            return (int)ViewState["discipline_access"];
        }
        set
        {
            ViewState["discipline_access"] = value;
        }
    }

    /// <summary>
    /// Key of the most recent referral found by CheckForDisciplineReferralToday. ShowStudentInfo
    /// uses it with isPendingDiscipline to choose the table to read that referral from.
    /// </summary>
    public int referralID
    {
        get
        {
            if (ViewState["referralID"] == null)
            {
                return 0;
            }
            return (int)ViewState["referralID"];
        }
        set
        {
            ViewState["referralID"] = value;
        }
    }

    /// <summary>
    /// True when the most recent referral came from the incoming-referral table rather than the
    /// discipline table. Its ViewState key is spelled "isPendingdiscipline".
    /// </summary>
    public bool isPendingDiscipline
    {
        get
        {
            if (ViewState["isPendingdiscipline"] == null)
            {
                return false;
            }
            return (bool)ViewState["isPendingdiscipline"];
        }
        set
        {
            ViewState["isPendingdiscipline"] = value;
        }
    }

    /// <summary>
    /// Names of students with a referral today, each followed by "; ", collected as grid rows bind.
    /// CheckCookie removes the final two characters before showing them.
    /// </summary>
    public string students_discipline
    {
        get
        {
            if (ViewState["students_discipline"] == null)
            {
                return "";
            }
            return (string)ViewState["students_discipline"];
        }
        set
        {
            ViewState["students_discipline"] = value;
        }
    }

    /// <summary>
    /// Number of names collected in students_discipline. CheckCookie compares it with the count
    /// stored in the course's cookie to decide whether to alert again.
    /// </summary>
    public int totalDisciplines
    {
        get
        {
            if (ViewState["totalDisciplines"] == null)
            {
                return 0;
            }
            return (int)ViewState["totalDisciplines"];
        }
        set
        {
            ViewState["totalDisciplines"] = value;
        }
    }

    /// <summary>
    /// Setup for the first request only: checks access, loads settings into the ViewState flags and
    /// fills the day list. It then runs either the course chain (term, cycle day, section, tag,
    /// roster) or the advisor chain (period, tag, roster), then the discipline alert. Postbacks
    /// skip all of it and rely on ViewState and the control handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A substitute (SubstituteNumber above 0) without the attendance access flag is
            // redirected to NotAuth.aspx before anything loads.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteAttendanceAccess"]))
            {
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            string int_licNum = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
            string str_sqlYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
            // The attendance-type selector is shown only for buildings the attendance helper
            // reports as summer-school buildings. Elsewhere rbl_attendance keeps its initial
            // selection for every load below.
            bool isAttendSummerSchool = RalraTo.Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()), int_licNum, str_sqlYear);
            if (isAttendSummerSchool == true)
            {
                ph_attendance_summer.Visible = true;
            }
            else
            {
                ph_attendance_summer.Visible = false;
            }

            // Builds today as month/day/year without zero padding, the text form that
            // FindClosestDayNumber and LoadDefaultTermCode receive.
            string todaysDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString(); ;
            int default_TermCode = LoadDefaultTermCode(todaysDate);
            string admin_info_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
            string restrict_submission_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_RestrictCAESubmissionDate");
            // With no row in the restriction table the page stays unrestricted; only the first
            // row's IsRestricted is read.
            DataTable dtSubmissionDate = DataAccess.RunSqlQuerywithDataTable("SELECT IsRestricted FROM " + restrict_submission_tablename + ";");
            submission_date_restricted = false;
            if (dtSubmissionDate.Rows.Count > 0)
            {
                submission_date_restricted = Convert.ToBoolean(dtSubmissionDate.Rows[0]["IsRestricted"]);
            }
            // All nine settings come from the first row of SysInfo_AdminInfo and are copied into
            // ViewState. Later postbacks therefore see the values as they were at first load.
            DataTable attendanceSettings = DataAccess.RunSqlQuerywithDataTable("SELECT EnableCAEByAdvisor, IsAllowReasonsCAE , IsAllowTeachersAbsenceExcused , IsAllowTeachersAbsenceUnexcused , IsAllowTeachersTardyExcused , IsAllowTeachersTardyUnexcused , IsAllowTeachersShowAttendReasons , IsAllowTeachersShowAttendComments , IsAllowTeacherToChangeAttEvenIfReason FROM " + admin_info_tablename + ";");
            reasons_allowed = Convert.ToBoolean(attendanceSettings.Rows[0]["IsAllowReasonsCAE"]);
            period_Att_By_Adv = Convert.ToBoolean(attendanceSettings.Rows[0]["EnableCAEByAdvisor"]);
            isAllowTeachersAbsenceExcused = Convert.ToBoolean(attendanceSettings.Rows[0]["IsAllowTeachersAbsenceExcused"]);
            isAllowTeachersAbsenceUnexcused = Convert.ToBoolean(attendanceSettings.Rows[0]["IsAllowTeachersAbsenceUnexcused"]);
            isAllowTeachersTardyExcused = Convert.ToBoolean(attendanceSettings.Rows[0]["IsAllowTeachersTardyExcused"]);
            isAllowTeachersTardyUnexcused = Convert.ToBoolean(attendanceSettings.Rows[0]["IsAllowTeachersTardyUnexcused"]);
            isAllowTeachersShowAttendReasons = Convert.ToBoolean(attendanceSettings.Rows[0]["IsAllowTeachersShowAttendReasons"]);
            isAllowTeachersShowAttendComments = Convert.ToBoolean(attendanceSettings.Rows[0]["IsAllowTeachersShowAttendComments"]);
            isAllowTeacherToChangeAttEvenIfReason = Convert.ToBoolean(attendanceSettings.Rows[0]["IsAllowTeacherToChangeAttEvenIfReason"]);

            // LoadDays has to fill the list before a day is selected. discipline_access has to be
            // set before any grid binding, because row binding calls
            // CheckForDisciplineReferralToday, which tests it.
            LoadDays();
            discipline_access = CheckForDisciplineAccess();

            getPreference();

            // Starts on the day number closest to today. CheckRestrictAttendanceSubmission then
            // compares the selection against that same day number.
            ddl_DayNames.SelectedValue = Common.FindClosestDayNumber(todaysDate, false).ToString();
            // The medical plan narrative is display only.
            rad_txt_narrative.Enabled = false;
            CheckRestrictAttendanceSubmission();

            if (period_Att_By_Adv == false)
            {
                // Term items only exist where the teacher has sections with students, so an empty
                // term list means nothing to take attendance for.
                LoadCurrentTerms();

                if (ddl_CourseTerm.Items.Count > 0)
                {
                    ddl_courses.Enabled = true;
                    ddl_CourseTerm.Enabled = true;
                    ddl_DayNames.Enabled = true;

                    // Uses the remembered or date-based default term when the teacher has sections
                    // in it. Otherwise the switch falls back to term 2 or 3 when listed, else the
                    // first item. For example, a default of 12 with terms 2 and 3 listed selects
                    // 2, and a default of 9 selects the first item.
                    if (ddl_CourseTerm.Items.FindByValue(default_TermCode.ToString()) != null)
                    {
                        ddl_CourseTerm.SelectedValue = default_TermCode.ToString();
                    }
                    else
                    {
                        switch (default_TermCode)
                        {
                            case 4:  //have to offer fall courses as substitute for semester classes
                            case 5:
                            case 11:
                            case 12:
                            case 13:
                                if (ddl_CourseTerm.Items.FindByValue(2.ToString()) != null)
                                {
                                    ddl_CourseTerm.SelectedValue = 2.ToString();
                                    break;
                                }
                                ddl_CourseTerm.SelectedIndex = 0;
                                break;

                            case 6:  //have to offer spring courses as substitute for semester classes
                            case 7:
                            case 14:
                            case 15:
                            case 16:
                                if (ddl_CourseTerm.Items.FindByValue(3.ToString()) != null)
                                {
                                    ddl_CourseTerm.SelectedValue = 3.ToString();
                                    break;
                                }
                                ddl_CourseTerm.SelectedIndex = 0;
                                break;

                            default:
                                ddl_CourseTerm.SelectedIndex = 0;
                                break;
                        }
                    }

                    // Order matters. The cycle-day list depends on the term; the section list
                    // depends on term, cycle day and date. The tag list depends on the section,
                    // and the roster on all of them.
                    LoadDaysInCycle();
                    LoadTeacherCourseSections();
                    FilterTagGroupDDLChoices(ddl_courses.SelectedValue);
                    LoadStudentsOfThisSection(ddl_courses.SelectedValue, ddl_DayNames.SelectedValue, ddl_tag_group.SelectedValue);
                }
                else
                {
                    // With no terms every selector and the submit button are disabled, and no
                    // roster is loaded.
                    ddl_courses.Enabled = false;
                    ddl_CourseTerm.Enabled = false;
                    ddl_DayNames.Enabled = false;
                    ddl_tag_group.Enabled = false;
                    btn_Att_Correct.Enabled = false;
                }
            }
            else
            {
                // Advisor mode hides the course and term selectors and shows the period selector
                // instead.
                lbl_course_number.Visible = false;
                ddl_courses.Visible = false;
                lbl_course_Term.Visible = false;
                ddl_CourseTerm.Visible = false;
                lbl_Adv_Period.Visible = true;
                rbl_Adv_Period.Visible = true;

                LoadAdvPeriods();
                // LoadAdvPeriods adds period 0 first, so Items[1] is period 1. Period 1 becomes
                // the default when there is more than one period and the building does not default
                // entry to period 0; otherwise period 0 is selected.
                if (rbl_Adv_Period.Items.Count > 1 && Lic_Specs.IsDefaultAttendanceEntryToPeriod0InTeacherSWClient() == false)
                {
                    rbl_Adv_Period.Items[1].Selected = true;
                }
                else
                {
                    rbl_Adv_Period.Items[0].Selected = true;
                }
                rbl_Adv_Period.RepeatDirection = RepeatDirection.Horizontal;
                // The advisor tag list is built from homeroom students before the roster so the
                // roster can use its selected value.
                FilterTagGroupDDLChoices();
                LoadStudentsOfThisAdvisor(ddl_tag_group.SelectedValue);
            }

            // Runs after the roster is bound, because row binding is what fills
            // students_discipline and totalDisciplines for the alert.
            CheckCookie(ddl_courses.SelectedValue);

            // An office user (OfficeUserID not 0) can view the roster but not submit it.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                DisableControls();
            }
        }
    }

    /// <summary>
    /// Disables only the submit button. Callers run it after the loaders, because those re-enable
    /// the button.
    /// </summary>
    protected void DisableControls()
    {
        btn_Att_Correct.Enabled = false;
    }

    /// <summary>
    /// Enables the grid panel and submit button when submissions are unrestricted or the chosen day
    /// number equals today's, and disables both otherwise. For example, with the restriction on,
    /// today as day 45 and day 44 selected, both are disabled. The loaders can re-enable the
    /// button, so callers run this after them.
    /// </summary>
    protected void CheckRestrictAttendanceSubmission()
    {
        string selectedDay = ddl_DayNames.SelectedValue;
        string todaysDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString(); ;
        string todaysDateNum = Common.FindClosestDayNumber(todaysDate, false).ToString();

        if (!submission_date_restricted || (submission_date_restricted && selectedDay == todaysDateNum))
        {
            btn_Att_Correct.Enabled = true;
            pnl_main.Enabled = true;
        }
        else
        {
            btn_Att_Correct.Enabled = false;
            pnl_main.Enabled = false;
        }
    }

    /// <summary>
    /// Adds one item per period from 0 through SchoolPeriods inclusive, so a value of 7 gives eight
    /// items, 0 to 7. Without an admin row the list stays empty.
    /// </summary>
    protected void LoadAdvPeriods()
    {
        string admin_info_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        DataTable school_periods_dt = DataAccess.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + admin_info_tablename + ";");
        if (school_periods_dt.Rows.Count > 0)
        {
            int periods_in_day = Convert.ToInt32(school_periods_dt.Rows[0].ItemArray.GetValue(0).ToString());

            for (int i = 0; i < periods_in_day + 1; i++)
            {
                ListItem period_item = new ListItem(i.ToString(), i.ToString());
                rbl_Adv_Period.Items.Add(period_item);
            }
        }
    }

    /// <summary>
    /// Binds ddl_DayNames to the building's days for the selected attendance type, with DayNumber
    /// as the value. The caller chooses the selected item afterwards.
    /// </summary>
    protected void LoadDays()
    {
        int int_licNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string str_sqlYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        string attendance_type = rbl_attendance.SelectedValue;

        DataTable days_dt = new DataTable();
        if (attendance_type == "A")
        {
            days_dt = Common.LoadDaysByBuilding(int_licNum, str_sqlYear);
        }
        else
        {
            days_dt = Common.LoadSummerSchoolDaysAllGradesByBuilding(int_licNum, str_sqlYear);
        }

        ddl_DayNames.DataTextField = "Day";
        ddl_DayNames.DataValueField = "DayNumber";
        ddl_DayNames.DataSource = days_dt;
        ddl_DayNames.DataBind();
    }  //LoadDays

    /// <summary>
    /// Lists each term in which the teacher has a section with at least one scheduled student of
    /// this building. The teacher counts as main teacher or as additional teacher with gradebook
    /// access 1 or 2. DISTINCT on code and description gives one item per term. The attendance type
    /// makes term 35 either the only term or excluded; term 0 and NULL terms never appear.
    /// </summary>
    protected void LoadCurrentTerms()
    {
        string sysInfoCoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");  //name of yearly courses table
        string sysInfoCourseSecTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");  //name of yearly course sections table
        string sysInfoTermsTablename = "Static_Terms";  //new name of terms table as of version 4.3
        string gradescheduletablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string studentstablename = SqlTableDefinitions.GetAYearTablename("Students");
        string attendance_type = rbl_attendance.SelectedValue;

        int teacher_number = Gradebook.GetCurrentTeacherNum();

        string sql_select_courselist = "SELECT DISTINCT tc.TermCodeDesc , tc.TermCode " +  //having distinct to combine the course rows per term code so that no repeted terms are shown
             "FROM " + sysInfoCoursesTablename + " c " +
             "LEFT JOIN " + sysInfoCourseSecTablename + " cs " +
             "ON c.CourseNum = cs.CourseNum " +
             "JOIN " + gradescheduletablename + " sg " +
             "ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
             "JOIN " + studentstablename + " s " +
             "ON s.StuRefNum = sg.StuRefNum " +
             "LEFT JOIN " + sysInfoTermsTablename + " tc " +
             "ON tc.TermCode = cs.TermCode " +
             "WHERE (cs.Teacher = " + teacher_number.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_number + " AND cs.Teacher2GradebookAccess IN (1,2))) " +
             "AND c.CourseName <> '' " +
             "AND cs.TermCode IS NOT NULL ";
        if (attendance_type == "A")
        {
            sql_select_courselist += "AND cs.TermCode NOT IN (35) ";
        }
        else
        {
            sql_select_courselist += "AND cs.TermCode IN (35) ";
        }
        sql_select_courselist += "AND cs.TermCode <> 0 " +
            "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
            "ORDER BY cs.TermCode, c.CourseNum;";

        DataTable course_list_dt = DataAccess.RunSqlQuerywithDataTable(sql_select_courselist);
        ddl_CourseTerm.DataSource = course_list_dt;
        ddl_CourseTerm.DataValueField = "TermCode";
        ddl_CourseTerm.DataTextField = "TermCodeDesc";
        ddl_CourseTerm.DataBind();

    }

    /// <summary>
    /// Builds ddl_courses from two sources. The first is the teacher's sections in the selected
    /// term list, optionally limited to one cycle day; the second is flex offerings the teacher
    /// runs on the selected date. Block courses get extra items for the periods they span, regular
    /// items get a days-met suffix, and duplicate rows from the day join are collapsed before
    /// binding.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        string sysInfoCoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");  //name of yearly courses table
        string sysInfoCourseSecTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");  //name of yearly course sections table
        string sysInfoTermsTablename = "Static_Terms";  //new name of terms table as of version 4.3
        string coursesectionsdaystablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        string sysinfodaystablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        string gradescheduletablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string studentstablename = SqlTableDefinitions.GetAYearTablename("Students");
        string coursesectionsdays_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");

        string flexs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
        string flexs_offering_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string flexs_offering_students_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        string sysinfoteachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        int teacher_number = Gradebook.GetCurrentTeacherNum();

        // Cuts the date out of the day text. When the dash lies in the first ten characters, the
        // date starts two characters after it, skipping the dash and a space, and ten characters
        // are taken. For text shaped "12 - mm/dd/yyyy" the dash is at index 3 and the date is read
        // from index 5.
        string todaysDate = ddl_DayNames.SelectedItem.Text;
        int date_dashposition = todaysDate.IndexOf("-");
        int date_pos_after_daynum = 0;
        if (date_dashposition < 10)
        {
            //we want a date like 4/4/2016 so have to remove blank space.
            date_pos_after_daynum = date_dashposition + 2;
        }
        todaysDate = Common_thread_safe.ReformatDateForMySQL(todaysDate.Substring(date_pos_after_daynum, 10)); //remove the DayNum in the front of the date

        // A cycle-day value of 0, from the "All Days" item, or an empty value adds no filter. Any
        // other value keeps only sections marked as meeting on that cycle day.
        string selectedCycleDay = ddl_days_in_cycle_selections.SelectedValue;
        string sqlWhere_cycleDay = "";
        if (selectedCycleDay != "0" && String.IsNullOrEmpty(selectedCycleDay) == false)
        {
            sqlWhere_cycleDay = "AND (csd.IsDayMet = 1 AND DayNumber = " + selectedCycleDay + ") ";
        }

        // Expands the selected term into the comma list of term codes used in the IN clause.
        string list_term_codes = ScheduleUtils_thread_safe.GetCurrentTermList(Convert.ToInt32(ddl_CourseTerm.SelectedValue));

        // CourseNumberSection joins course, section and period with X and Y; course 101, section
        // 2, period 4 gives "101X2Y4", which LoadStudentsOfThisSection later splits. The name
        // appends the main teacher when the current teacher is only the additional one. The UNION
        // adds flex offerings dated on the selected day, keyed by OfferingID with zeros in the
        // course columns.
        string sql_select_courselist = "SELECT DISTINCT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR), 'Y', CAST(IFNULL(cs.Period, 0) AS CHAR)) AS CourseNumberSection " +
             ", CONCAT(c.CourseName, ' - Per ', CAST(IFNULL(cs.Period, 0) AS CHAR), (CASE WHEN cs.Teacher <> " + teacher_number.ToString() +  " THEN CONCAT(' - Teacher: ', t.Teacher) ELSE '' END)) AS CourseSectionName " +
             ", c.CourseNum , c.CourseName , c.CourseTermType , c.BlockLength , c.GradingSchemeID , c.IsTermExam " +
             ", cs.SectionID , IFNULL(cs.Period, 0) AS Period , cs.TermCode , tc.TermCodeDesc " +
             ", IFNULL(csd.DayNumber, 0) AS DayNumber " +
             "FROM " + sysInfoCoursesTablename + " c " +
             "LEFT JOIN " + sysInfoCourseSecTablename + " cs " +
             "ON c.CourseNum = cs.CourseNum " +
             "JOIN " + gradescheduletablename + " sg " +
             "ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
             "LEFT JOIN " + sysInfoTermsTablename + " tc " +
             "ON tc.TermCode = cs.TermCode " +
             "JOIN " + studentstablename + " s ON s.StuRefNum = sg.StuRefNum " +
             "LEFT JOIN " + coursesectionsdaystablename + " csd " +
             "ON sg.Courses = csd.CourseNum AND sg.Sections = csd.SectionID AND csd.IsDayMet = 1 " +
             "JOIN " + sysinfoteachers_tablename + " t ON t.TeacherNumber = cs.Teacher " +
             "WHERE (cs.Teacher = " + teacher_number.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_number + " AND cs.Teacher2GradebookAccess IN (1,2))) " +
             "AND cs.TermCode IN (" + list_term_codes + ") " +
            "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
            "AND c.CourseName <> '' " + sqlWhere_cycleDay +
            "UNION " +
            "SELECT o.OfferingID AS CourseNumberSection " +
            ", CONCAT(f.Title, ' - ', o.OfferingName, (CASE WHEN CAST(f.Period AS CHAR) <> '' THEN CONCAT(' - Per ', f.Period) ELSE '' END))  AS CourseSectionName " +
             ", 0 AS CourseNum , '' AS CourseName , 0 AS CourseTermType , 0 AS BlockLength , 0 AS GradingSchemeID , 0 AS IsTermExam " +
             ", 0 AS SectionID , IFNULL(f.Period, 0) AS Period , 0 AS TermCode , '' AS TermCodeDesc " +
             ", 0 AS DayNumber " +
            "FROM " + flexs_tablename + " f " +
            "JOIN " + flexs_offering_tablename + " o ON f.FlexScheduleID = o.FlexScheduleID " +
            "JOIN " + flexs_offering_students_tablename + " os ON o.OfferingID = os.OfferingID " +
            "JOIN " + studentstablename + " s ON os.StuRefNum = s.StuRefNum " +
            "WHERE o.TeacherNumber = " + teacher_number.ToString() + " AND DATE(f.StartDate) = '" + todaysDate + "' " +
            "ORDER BY Period, TermCode, DayNumber;";

        // The whole CourseSectionsDays table and the cycle-day labels are loaded once and handed
        // to GetScheduledSectionDaysMetString, rather than queried for each row.
        DataTable dty_flex_students = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + coursesectionsdays_tablename + ";");
        DataTable dt_sysinfodays = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sysinfodaystablename + ";");
        DataTable original_coursesectionsList_dt = DataAccess.RunSqlQuerywithDataTable(sql_select_courselist);

        // A block course spans BlockLength periods after its starting one. Each such row is copied
        // once per extra period, with the period in key, name and Period column raised by one each
        // time. A block length of 2 starting in period 4 adds items for periods 5 and 6.
        DataTable extra_coursesectionsList_dt = original_coursesectionsList_dt.Clone();
        for (int c = 0; c < original_coursesectionsList_dt.Rows.Count; c++)
        {
            int course_num = Convert.ToInt32(original_coursesectionsList_dt.Rows[c]["CourseNum"]);
            int block_length = Convert.ToInt32(original_coursesectionsList_dt.Rows[c]["BlockLength"]);
            // Flex rows have CourseNum 0, so they are never expanded.
            if (course_num > 0 && block_length > 0)
            {
                for (int i = 0; i < block_length; i++)
                {
                    DataRow extra_coursesectionsList_dr = extra_coursesectionsList_dt.NewRow();
                    extra_coursesectionsList_dr.ItemArray = original_coursesectionsList_dt.Rows[c].ItemArray;
                    string orig_courseSection = original_coursesectionsList_dt.Rows[c]["CourseNumberSection"].ToString();
                    int found_start_cs_key = orig_courseSection.IndexOf("X");
                    // Only keys containing an X are split. The parts before X, between X and Y,
                    // and after Y are the course, section and period.
                    if (found_start_cs_key > 0)
                    {
                        int start_course_pos = found_start_cs_key + 1;
                        int found_start_period_key = orig_courseSection.IndexOf("Y");
                        int start_section_pos = found_start_period_key + 1;
                        int length_orig_cs = orig_courseSection.Length;

                        string course_str = orig_courseSection.Substring(0, found_start_cs_key);
                        string section_str = orig_courseSection.Substring(start_course_pos, found_start_period_key - start_course_pos);
                        string period_str = orig_courseSection.Substring(start_section_pos, length_orig_cs - start_section_pos);
                        string course_name_display = original_coursesectionsList_dt.Rows[c]["CourseName"].ToString();
                        int period_int = Convert.ToInt16(period_str) + i + 1; //add 1 because i starts at 0 but we want to add 1
                        // Copies past period 9 are dropped. This keeps periods within the Per00 to
                        // Per09 columns and within the single digit that UpdatePeriodAttendance
                        // reads after "- Per ".
                        if (period_int <= 9)
                        {
                            extra_coursesectionsList_dr["CourseNumberSection"] = course_str + "X" + section_str + "Y" + period_int.ToString();
                            extra_coursesectionsList_dr["CourseSectionName"] = course_name_display + " - Per " + period_int.ToString();
                            extra_coursesectionsList_dr["Period"] = period_int.ToString();
                            extra_coursesectionsList_dt.Rows.Add(extra_coursesectionsList_dr);
                        }
                    }
                }
            }
        }

        // Merge appends the copies to the original rows, and the re-sort by Period and TermCode
        // places each copy among the other courses of its period.
        if (extra_coursesectionsList_dt.Rows.Count > 0)
        {
            original_coursesectionsList_dt.Merge(extra_coursesectionsList_dt);
            DataView dv_original_coursesectionsList = original_coursesectionsList_dt.DefaultView;
            dv_original_coursesectionsList.Sort = "Period, TermCode";
            original_coursesectionsList_dt = dv_original_coursesectionsList.ToTable();
        }

        // Only regular course rows get the days-met suffix; flex rows keep their title.
        for (int i = 0; i < original_coursesectionsList_dt.Rows.Count; i++)
        {
            if (Convert.ToInt32(original_coursesectionsList_dt.Rows[i]["CourseNum"]) > 0)
            {
                DataRow dr = original_coursesectionsList_dt.Rows[i];
                dr["CourseSectionName"] = dr["CourseSectionName"] + GetScheduledSectionDaysMetString(Convert.ToInt16(original_coursesectionsList_dt.Rows[i]["CourseNum"].ToString()), Convert.ToInt16(original_coursesectionsList_dt.Rows[i]["SectionID"].ToString()), dty_flex_students, dt_sysinfodays);
            }
        }

        // Rows that differ only in DayNumber, one per met day from the day join, collapse into one
        // item because DayNumber is not among the listed columns.
        DataTable teacherCourses_dt = GalmeNia.Common_thread_safe.SelectDistinct(original_coursesectionsList_dt, "Period", "TermCode", "TermCodeDesc", "CourseNumberSection", "CourseSectionName", "CourseNum", "CourseName", "CourseTermType", "BlockLength", "GradingSchemeID", "IsTermExam", "SectionID");

        ddl_courses.DataSource = teacherCourses_dt;
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();

    }  //LoadTeacherCourseSections

    /// <summary>
    /// Returns " - (Days X,Y)" listing the labels of the cycle days the section meets. It returns
    /// an empty string when the joined labels have as many characters as there are days in the
    /// week, which with one-character labels means every day. With labels A to F and meetings on
    /// days 1 and 3, the result is " - (Days A,C)".
    /// </summary>
    private string GetScheduledSectionDaysMetString(Int16 in_crsNum, Int16 in_sectionID, DataTable dt_courseSectionsDays, DataTable dt_sysinfodays)
    {
        Int16 day = 1;
        DataRow dr;
        string str_days = "";
        int int_days = 0;

        int_days = ScheduleUtils.GetDaysInWeek();

        for (day = 1; day < int_days + 1; day++)
        {
            // GrabOneCourseSectionDay returns a row for the section and day. A day counts only
            // when the row's first column equals the course number and IsDayMet is true. Its label
            // comes from the cycle table row whose LineNumber is that day.
            dr = Courses.GrabOneCourseSectionDay(in_crsNum, in_sectionID, day, dt_courseSectionsDays);
            if ((Convert.ToInt16(dr[0]) == in_crsNum) && (Convert.ToBoolean(dr["IsDayMet"])))
            {
                DataRow[] dr_dayLbls = dt_sysinfodays.Select("LineNumber = " + day.ToString());
                str_days += dr_dayLbls[0]["DayLabels"].ToString() + ",";
            }
        }
        if (str_days.Length > 0)
        {
            // Drops the trailing comma left by the loop.
            str_days = str_days.Substring(0, str_days.Length - 1);
        }

        if (str_days.Replace(",", "").Length == int_days)
        {
            str_days = "";
        }
        else
        {
            str_days = " - (Days " + str_days + ")";
        }

        return str_days;
    }

    /// <summary>
    /// Fills gv_main with the roster and stored attendance for one course item on one day,
    /// optionally limited to a tag. Section keys (with X) read that period's PeriodAttendance
    /// columns. Flex offering IDs read the same columns for the flex period, or the offering's own
    /// AttCode when there is no period. Students whose grade column is 3 for that day are dropped,
    /// original_Att is set and the count is shown.
    /// </summary>
    public void LoadStudentsOfThisSection(string course_section_grade, string daystr, string tag_number)
    {
        string studenttablename = SqlTableDefinitions.GetAYearTablename("Students");
        string gradescheduletablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string coursesctablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string courestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string periodAttendancetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        string stKindergartengrouptablename = "static_kindergartengroups";

        long int_clientNum = Lic_Specs.GetClientNumAsLong();
        int teacher_number = Gradebook.GetCurrentTeacherNum();

        int licNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string sqlYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        // The building's day table; its per-grade columns are tested for each student below.
        DataTable days_dt = Common.LoadDaysByBuilding(licNum, sqlYear);

        int dashPosition = course_section_grade.IndexOf("X");
        DataTable dt_results = new DataTable();
        if (dashPosition > 0)
        {
            btn_Att_Correct.Visible = true;

            // Example: "101X2Y4" splits into course "101", section "2" and period "4", and the
            // period selects the Per04 columns.
            int course_startIndex = dashPosition + 1;
            int sectiondashPosition = course_section_grade.IndexOf("Y");
            int section_startIndex = sectiondashPosition + 1;
            int Length = course_section_grade.Length;

            string course_number = course_section_grade.Substring(0, dashPosition);
            string course_section = course_section_grade.Substring(course_startIndex, sectiondashPosition - course_startIndex);
            string course_period = course_section_grade.Substring(section_startIndex, Length - section_startIndex);

            // The section's owning teacher is used in the roster query, so an additional teacher
            // sees the same roster.
            int teacher_number_for_this_class = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(course_number), Convert.ToInt32(course_section));
            string sqlWhere_tag_number = "";
            // Any value other than "All" becomes a numeric tag filter; a value that does not parse
            // gives tag 0.
            if (tag_number != "All")
            {
                long tagNumberValue;
                long.TryParse(tag_number, out tagNumberValue);
                sqlWhere_tag_number = "AND s.TagNumber = " + tagNumberValue.ToString() + " ";
            }

            // First pass finds enrolled students: members included in attendance, in this building
            // and not grade 98. Their schedule row must cover today, or have a NULL or zero start
            // or end date.
            DataTable students_dt_t = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , CAST((CASE WHEN s.Grade = 0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeDisplay FROM " + studenttablename + " s " +
                "JOIN " + gradescheduletablename + " sg ON s.StuRefNum = sg.StuRefNum " +
                "JOIN " + coursesctablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                "JOIN " + courestablename + " c ON c.CourseNum = cs.CourseNum " +
                "LEFT JOIN " + stKindergartengrouptablename + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                "WHERE c.CourseNum = " + course_number + " AND cs.Teacher = " + teacher_number_for_this_class + " AND cs.SectionID = " + course_section + " " +
                "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                "AND s.IsMember = 1 AND ((sg.ToDate >= CURDATE() AND sg.FromDate <= CURDATE()) OR (sg.ToDate IS NULL OR UNIX_TIMESTAMP(sg.ToDate) = 0) OR (sg.FromDate IS NULL OR UNIX_TIMESTAMP(sg.FromDate) = 0)) " +
                sqlWhere_tag_number +
                "AND s.Grade <> 98 " +
                "AND s.IncludeInAttendance = 1;");

            // Day-table columns are named by grade. Labels containing K, EC or HK are used as they
            // are, and any other grade gets a t prefix, so grade 7 tests column t7. A 3 in that
            // column for the selected day deletes the student. Deleted rows stay in the collection
            // until AcceptChanges, so the index loop visits each row once.
            string grade_string = "";
            string grade_display = "";
            for (int d = 0; d < students_dt_t.Rows.Count; d++)
            {
                grade_display = students_dt_t.Rows[d]["GradeDisplay"].ToString();
                if (grade_display.Contains("K") || grade_display.Contains("EC") || grade_display.Contains("HK"))
                {
                    grade_string = grade_display;
                }
                else
                {
                    grade_string = "t" + grade_display;
                }

                if (days_dt.Select("DayNumber = " + daystr + " AND " + grade_string + " = 3").Length > 0)
                {
                    students_dt_t.Rows[d].Delete();
                }
            }
            students_dt_t.AcceptChanges();


            if (students_dt_t.Rows.Count > 0)
            {
                // Builds "12,15,18" from the remaining StuRefNums and drops the trailing comma.
                // The branch only runs with at least one row, so the list is never empty.
                string stunum_list = "";
                string final_stunum_list = "";
                foreach (DataRow dr in students_dt_t.Rows)
                {
                    stunum_list = stunum_list + dr["StuRefNum"].ToString() + ",";
                }
                final_stunum_list = stunum_list.Remove(stunum_list.Length - 1, 1);

                // Second pass reads the selected day's PeriodAttendance columns for the period.
                // Missing values become code 0, reason 0 and an empty comment, and HasPeriodAttend
                // is -1 when no code is stored. DayNum falls back to the selected day, so every
                // row carries it.
                dt_results = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                    ", (CASE WHEN a.DayNum IS NULL THEN " + daystr + " ELSE a.DayNum END) AS DayNum " +
                    ", (CASE WHEN Per0" + course_period + "AttendCode IS NULL THEN 0 ELSE per0" + course_period + "attendcode END) AS PeriodAttendCode " +
                    ", (CASE WHEN Per0" + course_period + "AttendCode IS NULL THEN -1 ELSE per0" + course_period + "attendcode END) AS HasPeriodAttend " +
                    ", (CASE WHEN Per0" + course_period + "Reason IS NULL THEN 0 ELSE per0" + course_period + "Reason END) AS PeriodAttendReason " +
                    ", (CASE WHEN Per0" + course_period + "Comment IS NULL THEN '' ELSE per0" + course_period + "Comment END) AS PeriodAttendComment " +
                    ", (CASE WHEN s.PhotoFilePath IS NULL THEN '../images/NoPhoto.png' ELSE s.PhotoFilePath END) AS PhotoFilePath " +
                    ", CAST((CASE WHEN s.Grade = 0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeDisplay " +
                    "FROM " + studenttablename + " s " +
                    "LEFT JOIN " + stKindergartengrouptablename + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                    "LEFT JOIN " + periodAttendancetablename + " a ON a.StuRefNum = s.StuRefNum AND a.DayNum = " + daystr + " " +
                    "WHERE s.StuRefNum IN (" + final_stunum_list + ") " +
                    "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                    "AND s.Grade <> 98 " +
                    "AND s.IncludeInAttendance = 1 " +
                    "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

                // The grade-by-day filter runs again on the final rows, because this query selects
                // students by ID without that test.
                grade_string = "";
                string grade_display_final = "";
                for (int d = 0; d < dt_results.Rows.Count; d++)
                {
                    grade_display_final = dt_results.Rows[d]["GradeDisplay"].ToString();
                    if (grade_display_final.Contains("K") || grade_display_final.Contains("EC") || grade_display_final.Contains("HK"))
                    {
                        grade_string = grade_display_final;
                    }
                    else
                    {
                        grade_string = "t" + grade_display_final;
                    }

                    if (days_dt.Select("DayNumber = " + daystr + " AND " + grade_string + " = 3").Length > 0)
                    {
                        dt_results.Rows[d].Delete();
                    }
                }
                dt_results.AcceptChanges();


                // original_Att is assigned before DataBind because row binding reads it by row
                // index. LoadReasonRows has to follow DataBind, because it fills dropdowns inside
                // the rows DataBind creates.
                original_Att = dt_results;
                gv_main.DataSource = dt_results;
                gv_main.DataBind();
                LoadReasonRows();
                lbl_student_count_data.Text = dt_results.Rows.Count.ToString();
            }
            else
            {
                // An empty table still binds, so the grid clears and the count shows 0.
                gv_main.DataSource = dt_results;  //no students were found for some reason
                gv_main.DataBind();
                lbl_student_count_data.Text = dt_results.Rows.Count.ToString();
            }

            //client 2987: no attendance entry for period 0
            if (int_clientNum == 2987 && Convert.ToInt32(course_period) == 0)
            {
                btn_Att_Correct.Enabled = false;
                gv_main.Enabled = false;
            }
            else
            {
                btn_Att_Correct.Enabled = true;
                gv_main.Enabled = true;
            }

            // Shows the reason column again, since the flex branch hides it for an offering
            // without a period.
            gv_main.Columns[2].Visible = true;  //Let the Reason Combobox show.

            // The period is parsed to a number here; LoadAttendanceTaken uses it to look up
            // whether this period was already submitted.
            LoadAttendanceTaken(Convert.ToInt32(course_period));
        }
        else  //Flex schedule
        {
            // Flex offering IDs carry no X. Whether the offering's flex schedule has a period
            // decides which table holds the attendance.
            string flexs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
            string flexs_offering_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
            string flexs_offering_students_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");

            DataTable flex_period_dt = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT f.Period FROM " + flexs_tablename + " f JOIN "+ flexs_offering_tablename+ " o ON f.FlexScheduleID = o.FlexScheduleID " +
                    "WHERE o.TeacherNumber = " + teacher_number.ToString() + " AND o.OfferingID = " + course_section_grade + ";");

            string selected_flexPeriod = "";
            if (flex_period_dt.Rows.Count > 0)
            {
                selected_flexPeriod = flex_period_dt.Rows[0]["Period"].ToString();
            }


            string SQL_string = "";
            // Without a period, attendance lives in the offering's AttCode, and reason and comment
            // are fixed at 0 and empty.
            if (selected_flexPeriod == "")
            {
                SQL_string = "SELECT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                    ", AttCode AS PeriodAttendCode " +
                     ", AttCode AS HasPeriodAttend " +
                    ", 0 AS PeriodAttendReason , '' AS PeriodAttendComment " +
                    ", (CASE WHEN s.PhotoFilePath IS NULL THEN '../images/NoPhoto.png' ELSE s.PhotoFilePath END) AS PhotoFilePath " +
                    ", CAST((CASE WHEN s.Grade = 0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeDisplay " +
                    "FROM " + flexs_offering_tablename + " o " +
                    "JOIN " + flexs_offering_students_tablename + " os ON o.OfferingID = os.OfferingID " +
                    "JOIN " + studenttablename + " s ON os.StuRefNum = s.StuRefNum " +
                    "LEFT JOIN " + stKindergartengrouptablename + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                    "WHERE o.TeacherNumber = " + teacher_number.ToString() + " AND o.OfferingID = " + course_section_grade + " " +
                    "AND s.Grade <> 98 AND s.IncludeInAttendance = 1 ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            }
            else
            {
                // With a period, the selected day's PeriodAttendance columns for that period are
                // read, the same way as for regular sections.
                SQL_string = "SELECT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                    ", (CASE WHEN a.DayNum IS NULL THEN " + daystr + " ELSE a.DayNum END) AS DayNum " +
                    ", (CASE WHEN a.Per0" + selected_flexPeriod + "AttendCode IS NULL THEN 0 ELSE a.Per0" + selected_flexPeriod + "AttendCode END) AS PeriodAttendCode " +
                    ", (CASE WHEN a.Per0" + selected_flexPeriod + "AttendCode IS NULL THEN -1 ELSE a.Per0" + selected_flexPeriod + "AttendCode END) AS HasPeriodAttend " +
                    ", (CASE WHEN a.Per0" + selected_flexPeriod + "Reason IS NULL THEN 0 ELSE a.Per0" + selected_flexPeriod + "Reason END) AS PeriodAttendReason " +
                    ", (CASE WHEN a.Per0" + selected_flexPeriod + "Comment IS NULL THEN '' ELSE a.Per0" + selected_flexPeriod + "Comment END) AS PeriodAttendComment " +
                       ", AttCode AS PeriodAttendCode " +
                     ", AttCode AS HasPeriodAttend " +
                    ", 0 AS PeriodAttendReason " +
                    ", (CASE WHEN s.PhotoFilePath IS NULL THEN '../images/NoPhoto.png' ELSE s.PhotoFilePath END) AS PhotoFilePath "+
                    ", CAST((CASE WHEN s.Grade = 0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeDisplay " +
                    "FROM " + flexs_offering_tablename + " o " +
                    "JOIN " + flexs_offering_students_tablename + " os ON o.OfferingID = os.OfferingID " +
                    "JOIN " + studenttablename + " s ON os.StuRefNum = s.StuRefNum " +
                    "LEFT JOIN " + stKindergartengrouptablename + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                    "LEFT JOIN " + periodAttendancetablename + " a ON a.StuRefNum = s.StuRefNum AND a.DayNum = " + daystr + " " +
                    "WHERE o.TeacherNumber = " + teacher_number.ToString() + " AND o.OfferingID = " + course_section_grade + " " +
                    "AND s.Grade <> 98 AND s.IncludeInAttendance = 1 ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            }

            dt_results = DataAccess.RunSqlQuerywithDataTable(SQL_string);

            string grade_string = "";
            string grade_display = "";
            for (int d = 0; d < dt_results.Rows.Count; d++)
            {
                grade_display = dt_results.Rows[d]["GradeDisplay"].ToString();
                if (grade_display.Contains("K") || grade_display.Contains("EC") || grade_display.Contains("HK"))
                {
                    grade_string = grade_display;
                }
                else
                {
                    grade_string = "t" + grade_display;
                }

                if (days_dt.Select("DayNumber = " + daystr + " AND " + grade_string + " = 3").Length > 0)
                {
                    dt_results.Rows[d].Delete();
                }
            }
            dt_results.AcceptChanges();

            original_Att = dt_results;
            gv_main.DataSource = dt_results;
            gv_main.DataBind();

            // Without a period there is no PeriodAttendance column to report, so the submit button
            // and the reason column are hidden.
            if (selected_flexPeriod == "")
            {
                btn_Att_Correct.Visible = false;
                gv_main.Columns[2].Visible = false;
            }

            lbl_student_count_data.Text = dt_results.Rows.Count.ToString();
        }
    }

    /// <summary>
    /// Rebuilds the tag dropdown for a section: "All" plus each tag held by at least one enrolled
    /// student, or a single "All" item saying no tags were found. The previous selection is kept
    /// when its value is still listed, else "All" is selected. The dropdown and label hide when
    /// only one item remains, as happens for flex keys without an X.
    /// </summary>
    public void FilterTagGroupDDLChoices(string course_section_grade)
    {
        string studenttablename = SqlTableDefinitions.GetAYearTablename("Students");
        string gradescheduletablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string coursesctablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string courestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string sysinfotagstablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        // Read before Items.Clear, which discards the current selection.
        string current_tag_group_selected = ddl_tag_group.SelectedValue;

        ddl_tag_group.Items.Clear();
        ddl_tag_group.Items.Add(new ListItem("All", "All"));

        int dashPosition = course_section_grade.IndexOf("X");

        if (dashPosition > 0)
        {
            int course_startIndex = dashPosition + 1;
            int sectiondashPosition = course_section_grade.IndexOf("Y");

            string course_number = course_section_grade.Substring(0, dashPosition);
            string course_section = course_section_grade.Substring(course_startIndex, sectiondashPosition - course_startIndex);
            int teacher_number_for_this_class = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(course_number), Convert.ToInt32(course_section));
            DataTable dt_tags = DataAccess.RunSqlQuerywithDataTable("SELECT tt.Tag , tt.TagNumber FROM " + studenttablename + " s " +
                "JOIN " + gradescheduletablename + " sg ON s.StuRefNum = sg.StuRefNum " +
                "JOIN " + coursesctablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                "JOIN " + courestablename + " c ON c.CourseNum = cs.CourseNum " +
                "LEFT JOIN " + sysinfotagstablename + " tt ON (tt.TagNumber = s.TagNumber) " +
                "WHERE c.CourseNum = " + course_number + " AND cs.Teacher = " + teacher_number_for_this_class + " AND cs.SectionID = " + course_section + " " +
                "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                "AND s.IsMember = 1 " +
                "AND s.Grade <> 98 " +
                "AND s.IncludeInAttendance = 1 " +
                "AND s.Tagnumber IS NOT NULL " +
                "GROUP BY tt.Tag, tt.TagNumber " +
                "ORDER BY tt.Tag;");

            if (dt_tags.Rows.Count > 0)
            {
                for (int i = 0; i < dt_tags.Rows.Count; i++)
                {
                    ddl_tag_group.Items.Add(new ListItem(dt_tags.Rows[i]["Tag"].ToString(), dt_tags.Rows[i]["TagNumber"].ToString()));
                }

            }
            else
            {
                // The replacement item keeps the value "All", so the roster loaders still apply no
                // tag filter.
                ListItem li = new ListItem();
                li.Value = "All";
                li.Text = "No Tags found in selected students.";
                ddl_tag_group.Items.Clear();
                ddl_tag_group.Items.Add(li);
                ddl_tag_group.SelectedIndex = 0;
            }
        }
        ddl_tag_group.SelectedValue = "All";
        if (current_tag_group_selected != "")
        {
            foreach (ListItem li in ddl_tag_group.Items)
            {
                if (li.Value == current_tag_group_selected)
                {
                    ddl_tag_group.SelectedValue = li.Value;
                    break;
                }
            }
        }

        ddl_tag_group.Visible = ddl_tag_group.Items.Count > 1;
        lbl_tag_group.Visible = ddl_tag_group.Items.Count > 1;
    }

    /// <summary>
    /// Advisor-mode variant: tags come from students whose HomeRoom or HomeRoom2 is the current
    /// teacher. It uses the same fallback item, selection restore and hide rule as the section
    /// variant.
    /// </summary>
    public void FilterTagGroupDDLChoices()
    {
        string studenttablename = SqlTableDefinitions.GetAYearTablename("Students");
        string sysinfotagstablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        int teacher_number = Gradebook.GetCurrentTeacherNum();
        string current_tag_group_selected = ddl_tag_group.SelectedValue;

        ddl_tag_group.Items.Clear();
        ddl_tag_group.Items.Add(new ListItem("All", "All"));

        DataTable dt_tags = DataAccess.RunSqlQuerywithDataTable("SELECT tt.Tag , tt.TagNumber FROM " + studenttablename + " s " +
             "LEFT JOIN " + sysinfotagstablename + " tt ON (tt.TagNumber = s.TagNumber) " +
             "WHERE (HomeRoom = " + teacher_number.ToString() + " OR HomeRoom2 = " + teacher_number.ToString() + ") " +
             "AND IsMember = 1 " +
             "AND IncludeInAttendance = 1 " +
             "AND s.Tagnumber IS NOT NULL " +
             "GROUP BY tt.Tag, tt.TagNumber " +
             "ORDER BY tt.Tag;");

        if (dt_tags.Rows.Count > 0)
        {
            for (int i = 0; i < dt_tags.Rows.Count; i++)
            {
                ddl_tag_group.Items.Add(new ListItem(dt_tags.Rows[i]["Tag"].ToString(), dt_tags.Rows[i]["TagNumber"].ToString()));
            }

        }
        else
        {
            ListItem li = new ListItem();
            li.Value = "All";
            li.Text = "No Tags found in selected students.";
            ddl_tag_group.Items.Clear();
            ddl_tag_group.Items.Add(li);
            ddl_tag_group.SelectedIndex = 0;
        }

        ddl_tag_group.SelectedValue = "All";
        if (current_tag_group_selected != "")
        {
            foreach (ListItem li in ddl_tag_group.Items)
            {
                if (li.Value == current_tag_group_selected)
                {
                    ddl_tag_group.SelectedValue = li.Value;
                    break;
                }
            }
        }

        ddl_tag_group.Visible = ddl_tag_group.Items.Count > 1;
        lbl_tag_group.Visible = ddl_tag_group.Items.Count > 1;
    }

    /// <summary>
    /// Acts only when the AttendanceNoticeCookie value equals "On=True", the text that "On=" + true
    /// produces. A TeacherAttendanceCounts row with Value R for this teacher, day and period shows
    /// the notice, and no row hides it. Without the cookie the label is left as it was.
    /// </summary>
    public void LoadAttendanceTaken(int periodToFind)
    {
        HttpCookie myCookie = Request.Cookies["AttendanceNoticeCookie"];
        if (myCookie != null && myCookie.Value.Equals("On=" + true))
        {
            string teacherattendancecounttablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("TeacherAttendanceCounts");

            int teacher_number = Gradebook.GetCurrentTeacherNum();

            DataTable dt_results = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + teacherattendancecounttablename + " WHERE TeacherNum = " + teacher_number + " AND DayNumber = " + ddl_DayNames.SelectedValue + " AND Period = " + periodToFind + " AND Value = 'R';");

            if (dt_results.Rows.Count > 0)
            {
                lbl_Taken.Visible = true;
                lbl_Taken.Text = "You have submitted attendance for this period.";
            }
            else
            {
                lbl_Taken.Visible = false;
            }

        }
    }

    /// <summary>
    /// Advisor-mode roster: the teacher's homeroom students, optionally one tag, with their stored
    /// codes, reasons and comments for the selected day and advisor period. Values are read the
    /// same way as for a section. original_Att is only set while null, so callers clear it when the
    /// selection changes.
    /// </summary>
    public void LoadStudentsOfThisAdvisor(string tag_group)
    {
        string studenttablename = SqlTableDefinitions.GetAYearTablename("Students");
        string periodAttendancetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        string period = rbl_Adv_Period.SelectedValue;
        string daystr = ddl_DayNames.SelectedValue;

        long int_clientNum = Lic_Specs.GetClientNumAsLong();
        int teacher_number = Gradebook.GetCurrentTeacherNum();

        DataTable dt_results = new DataTable();
        string sqlWhere_tag_number = "";
        if (tag_group != "All")
        {
            // The tag value is escaped and quoted, as it goes straight into the SQL text.
            sqlWhere_tag_number = "AND TagNumber = '" + MySqlHelper.EscapeString(tag_group) + "' ";
        }
        DataTable students_dt_t = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , CONCAT(LastName, ', ', FirstName) AS StudentName FROM " + studenttablename + " " +
            "WHERE (HomeRoom = " + teacher_number.ToString() + " OR HomeRoom2 = " + teacher_number.ToString() + ") " +
            "AND IsMember = 1 " +
            "AND IncludeInAttendance = 1 " + sqlWhere_tag_number + "; ");

        if (students_dt_t.Rows.Count > 0)
        {
            string stunum_list = "";
            string final_stunum_list = "";
            foreach (DataRow dr in students_dt_t.Rows)
            {
                stunum_list = stunum_list + dr["StuRefNum"].ToString() + ",";
            }
            // Comma list of StuRefNums with the trailing comma removed; this branch runs only with
            // at least one student.
            final_stunum_list = stunum_list.Remove(stunum_list.Length - 1, 1);

            dt_results = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                ", (CASE WHEN a.DayNum IS NULL THEN " + daystr + " ELSE a.DayNum END) AS DayNum " +
                ", (CASE WHEN Per0" + period + "AttendCode IS NULL THEN 0 ELSE per0" + period + "attendcode END) AS PeriodAttendCode " +
                ", (CASE WHEN Per0" + period + "AttendCode IS NULL THEN -1 ELSE per0" + period + "attendcode END) AS HasPeriodAttend " +
                ", (CASE WHEN Per0" + period + "Reason IS NULL THEN 0 ELSE per0" + period + "Reason END) AS PeriodAttendReason " +
                ", (CASE WHEN Per0" + period + "Comment IS NULL THEN '' ELSE per0" + period + "Comment END) AS PeriodAttendComment " +
                ", (CASE WHEN s.PhotoFilePath IS NULL THEN '../images/NoPhoto.png' ELSE s.PhotoFilePath END) AS PhotoFilePath " +
                "FROM " + studenttablename + " s " +
                "LEFT JOIN " + periodAttendancetablename + " a ON a.StuRefNum = s.StuRefNum AND a.DayNum = " + daystr + " " +
                "WHERE s.StuRefNum IN (" + final_stunum_list + ") " +
                "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                "AND s.Grade <> 98 " +
                "AND s.IncludeInAttendance = 1 " +
                "AND s.IsMember = 1 " +
                "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

            // Only a cleared snapshot is replaced. After an update reload, the earlier table stays
            // in original_Att and row binding compares against it.
            if (original_Att == null)
            {
                original_Att = (DataTable)dt_results;
            }
            gv_main.DataSource = dt_results;
            gv_main.DataBind();
            LoadReasonRows();
            lbl_student_count_data.Text = dt_results.Rows.Count.ToString();

            //client 2987: no attendance entry for period 0
            if (int_clientNum == 2987 && Convert.ToInt32(period) == 0)
            {
                btn_Att_Correct.Enabled = false;
                gv_main.Enabled = false;
            }
            else
            {
                btn_Att_Correct.Enabled = true;
                gv_main.Enabled = true;
            }
        }
        else
        {
            // No homeroom students: an empty table clears the grid and the count shows 0.
            DataTable dt = new DataTable();
            gv_main.DataSource = dt;  //no students were found for some reason
            gv_main.DataBind();
            lbl_student_count_data.Text = dt.Rows.Count.ToString();
        }

        // The advisor period is parsed to a number for the submitted-notice lookup.
        LoadAttendanceTaken(Convert.ToInt32(period));
    }

    /// <summary>
    /// Fills each grid row's reason dropdown with the building's reasons and selects the stored
    /// reason held in the row's lbl_Orignal_Reason label. A row whose attendance radio is "0" hides
    /// its dropdown, so reasons are offered only beside a recorded code.
    /// </summary>
    protected void LoadReasonRows()
    {
        DataTable dt_reasons = LoadReasons();

        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            DropDownList ddl = (DropDownList)gv_main.Rows[i].FindControl("ddl_Reason");
            ddl.DataSource = dt_reasons;
            ddl.DataTextField = "Reasons";
            ddl.DataValueField = "LineNumber";
            ddl.DataBind();

            Label lbl_orig_Reason = (Label)gv_main.Rows[i].FindControl("lbl_Orignal_Reason");
            ddl.SelectedValue = lbl_orig_Reason.Text;

            RadioButtonList rbl_attendance = (RadioButtonList)gv_main.Rows[i].FindControl("rbl__Attendance");
            if (rbl_attendance.SelectedValue == "0")
            {
                ddl.Visible = false;
            }
        }
    }

    /// <summary>
    /// Returns only reasons with non-empty text, in LineNumber order. LineNumber is the value
    /// stored in the PerNNReason columns.
    /// </summary>
    protected DataTable LoadReasons()
    {
        string sysinforeasonstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        DataTable dt_reasons = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Reasons FROM " + sysinforeasonstablename + " WHERE Reasons IS NOT NULL AND Reasons <> '' ORDER BY LineNumber;");
        return dt_reasons;
    }

    /// <summary>
    /// A new day changes both the stored attendance and which flex offerings exist, so course mode
    /// rebuilds the section list before tags and roster. The restriction check and the office-user
    /// lockout run after the loaders, which re-enable the submit button.
    /// </summary>
    protected void ddl_DayNames_SelectedIndexChanged(object sender, EventArgs e)
    {
        original_Att = null;
        if (period_Att_By_Adv == false)
        {
            LoadTeacherCourseSections();
            FilterTagGroupDDLChoices(ddl_courses.SelectedValue);
            LoadStudentsOfThisSection(ddl_courses.SelectedValue, ddl_DayNames.SelectedValue, ddl_tag_group.SelectedValue);
        }
        else
        {
            FilterTagGroupDDLChoices();
            LoadStudentsOfThisAdvisor(ddl_tag_group.SelectedValue);
        }
        CheckRestrictAttendanceSubmission();

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Also clears the discipline tally so row binding rebuilds it for the new section alone.
    /// CheckCookie then decides whether that section's students warrant an alert.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        original_Att = null;  //IMPORTANT

        students_discipline = "";
        totalDisciplines = 0;

        FilterTagGroupDDLChoices(ddl_courses.SelectedValue);
        LoadStudentsOfThisSection(ddl_courses.SelectedValue, ddl_DayNames.SelectedValue, ddl_tag_group.SelectedValue);

        CheckCookie(ddl_courses.SelectedValue);

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    protected void ddl_tag_group_SelectedIndexChanged(object sender, EventArgs e)
    {
        original_Att = null;  //IMPORTANT

        students_discipline = "";
        totalDisciplines = 0;

        // A tag change keeps the same section or period and only reloads the roster filtered by
        // the new tag.
        if (period_Att_By_Adv == false)
        {
            LoadStudentsOfThisSection(ddl_courses.SelectedValue, ddl_DayNames.SelectedValue, ddl_tag_group.SelectedValue);
        }
        else
        {
            LoadStudentsOfThisAdvisor(ddl_tag_group.SelectedValue);
        }

        CheckCookie(ddl_courses.SelectedValue);
    }

    /// <summary>
    /// Rebuilds the advisor tag list and reloads the roster from the new period's columns.
    /// </summary>
    protected void ddl_Adv_Period_SelectedIndexChanged(object sender, EventArgs e)
    {
        original_Att = null;  //IMPORTANT
        FilterTagGroupDDLChoices();
        LoadStudentsOfThisAdvisor(ddl_tag_group.SelectedValue);
    }

    /// <summary>
    /// Saves the term as the teacher's SelectedDefaultTerm preference, which LoadDefaultTermCode
    /// tries first on the next first load. It then rebuilds everything that depends on the term.
    /// </summary>
    protected void ddl_CourseTerm_SelectedIndexChanged(object sender, EventArgs e)
    {
        original_Att = null;  //IMPORTANT
        SaveDefaultTermPreference();
        LoadDaysInCycle();
        LoadTeacherCourseSections();
        FilterTagGroupDDLChoices(ddl_courses.SelectedValue);
        LoadStudentsOfThisSection(ddl_courses.SelectedValue, ddl_DayNames.SelectedValue, ddl_tag_group.SelectedValue);
    }

    /// <summary>
    /// Decorates each data row. Per-student queries choose one of the discipline, office
    /// notification, comment or info icons. Rows with stored codes or reasons are highlighted and
    /// may be locked, and radio options the building disallows are disabled. The medical plan icon
    /// and the photo are shown as applicable. Each row costs several database queries.
    /// </summary>
    protected void gv_main_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        bool showPhotos = Convert.ToBoolean(Session["ShowStudentPhotos"]);
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            int nRow = e.Row.RowIndex;
            string studentRefNum = ((Label)e.Row.FindControl("lbl_sturefnum")).Text;
            // Besides returning the result, CheckForDisciplineReferralToday stores referralID and
            // isPendingDiscipline for this student.
            bool haveDiscipline = CheckForDisciplineReferralToday(studentRefNum);
            // getPreference supplies the teacher's office notification window in days.
            bool officeComment = CheckForOfficeComment(studentRefNum, getPreference());
            LinkButton image_info = (LinkButton)e.Row.FindControl("img_info");
            LinkButton image_commments = (LinkButton)e.Row.FindControl("img_comments");
            LinkButton image_officeN = (LinkButton)e.Row.FindControl("img_discipline_notification");
            LinkButton image_officeNotification = (LinkButton)e.Row.FindControl("img_office_notification");
            string sqlTable_StuContactRefOther = "StuContactRefOther";
            string sqlTable_uploadedfiles = "uploadedfiles";

            DataTable dt_TeacherComments;
            try
            {
                // Shared special-ed comment text and the names of uploaded special-ed files both
                // count as comments. If the combined query throws, the comments-only query runs
                // instead, so the row still binds.
                dt_TeacherComments = DataAccess.RunSqlQuerywithDataTable("SELECT SpecialEdComments FROM " + sqlTable_StuContactRefOther + " " +
                    "WHERE StuRefNum = " + studentRefNum + " AND ShareSpecialEdCommentsWithTeachers = 1 AND SpecialEdComments IS NOT NULL AND TRIM(SpecialEdComments) <> '' " +
                    "UNION " +
                    "SELECT FileName as SpecialEdComments FROM " + sqlTable_uploadedfiles + "  uf " +
                    "JOIN " + sqlTable_StuContactRefOther + " scro ON (uf.StuRefNum = scro.StuRefNum AND ShareSpecialEdCommentsWithTeachers = 1) " +
                    "WHERE uf.StuRefNum = " + studentRefNum + " AND TableName = 'StuContactRefOther' AND ColumnName = 'SpecialEdComments' AND isDeleted = 0;");
            }
            catch (Exception)//this is in case there is a script problem and we need to catch it
            {
                dt_TeacherComments = DataAccess.RunSqlQuerywithDataTable("SELECT SpecialEdComments FROM " + sqlTable_StuContactRefOther + " " +
                   "WHERE StuRefNum = " + studentRefNum + " AND ShareSpecialEdCommentsWithTeachers = 1 AND SpecialEdComments IS NOT NULL AND TRIM(SpecialEdComments) <> '';");
            }


            image_commments.Visible = dt_TeacherComments.Rows.Count > 0;
            // Icon priority: a referral today shows only the discipline icon. Otherwise an office
            // notification shows only its icon. Otherwise the info icon shows only when there is
            // no comment icon.
            if (haveDiscipline)
            {
                image_officeN.Visible = true;
                image_commments.Visible = false;
                image_info.Visible = false;
                image_officeNotification.Visible = false;

                string cTableName = SqlTableDefinitions.GetAYearTablename("Students");
                DataTable dt_students = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(LastName, ', ', FirstName) AS StudentName " +
                "FROM " + cTableName + " " +
                "WHERE StuRefNum = " + studentRefNum + ";");

                if (dt_students.Rows.Count != 0)
                {
                    string studentName = dt_students.Rows[0]["StudentName"].ToString();
                    // Contains is checked on the whole collected list, which keeps a student from
                    // being added or counted twice when rows bind again.
                    if (!students_discipline.Contains(studentName))
                    {
                        students_discipline = students_discipline + studentName + "; ";
                        totalDisciplines++;
                    }
                }
            }
            else if (officeComment == true)
            {
                image_info.Visible = false;
                image_officeN.Visible = false;
                image_officeNotification.Visible = true;
                image_commments.Visible = false;

            }
            else
            {
                image_info.Visible = !image_commments.Visible; //Changed to hide this semi-useless icon only if there are special ed comments to make room for the comment
                image_officeN.Visible = false;
                image_officeNotification.Visible = false;
            }

            //Hide Red Cross if no files found
            LinkButton redcrossicon = (LinkButton)e.Row.FindControl("img_redcross");
            RadioButtonList rbl_attendance = (RadioButtonList)e.Row.FindControl("rbl__Attendance");
            // Values come from the bound data item, so they reflect the table just bound, not
            // postback input.
            string orig_Att = Convert.ToString(DataBinder.Eval(e.Row.DataItem, "PeriodAttendCode"));
            string orig_Reason = Convert.ToString(DataBinder.Eval(e.Row.DataItem, "PeriodAttendReason"));

            DropDownList ddl_Reason = (DropDownList)e.Row.FindControl("ddl_Reason");
            Label comment = (Label)e.Row.FindControl("lbl_Comment");
            //hide the session reason dropdown that will overwhelm the teacher:
            if (orig_Reason == "0" & !reasons_allowed)
            {
                ddl_Reason.Visible = false;
            }
            ddl_Reason.Enabled = reasons_allowed;
            //highlight the row if we have a value:
            if (orig_Att != "")
            {
                if (orig_Att != "0")
                {
                    e.Row.BackColor = System.Drawing.Color.FromName("#cbe1f2");
                }
                if (original_Att.Rows[nRow]["PeriodAttendReason"].ToString() != "0")
                {
                    DropDownList reasonDDLR = (DropDownList)e.Row.FindControl("ddl_Reason");

                    if (isAllowTeacherToChangeAttEvenIfReason == false)
                    {
                        rbl_attendance.Enabled = false;
                        reasonDDLR.Enabled = false;
                    }
                    e.Row.BackColor = System.Drawing.Color.FromName("#9bc8e7");

                }
            }

            //hide attendance codes if setting that indicate not all teachers can post them
            if (isAllowTeachersAbsenceExcused == false)
            {
                rbl_attendance.Items[1].Enabled = false;
            }
            if (isAllowTeachersAbsenceUnexcused == false)
            {
                rbl_attendance.Items[2].Enabled = false;
            }
            if (isAllowTeachersTardyExcused == false)
            {
                rbl_attendance.Items[3].Enabled = false;
            }
            if (isAllowTeachersTardyUnexcused == false)
            {
                rbl_attendance.Items[4].Enabled = false;
            }
            // For client number 2844, item 3 is hidden with CSS and item 4 is relabeled "Tdy".
            if (Lic_Specs.GetClientNumAsLong() == 2844)
            {
                rbl_attendance.Items[3].Attributes.CssStyle.Add("display", "none");
                rbl_attendance.Items[4].Text = "Tdy";
            }
            //get stu medical emergency plans
            string medicalEmergencytablename = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
            DataTable dtmedicalEmergency = DataAccess.RunSqlQuerywithDataTable("SELECT m.AutoSequenceID , m.StuRefNum , m.EnteredBy , DATE_FORMAT(m.DateEntered, '%m/%d/%Y') AS DateEntered , m.IsSharedWithTeachers , m.Narrative , m.OriginalEntryDate , Date_Format(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + medicalEmergencytablename + " m WHERE m.StuRefNum = " + studentRefNum + " AND m.IsSharedWithTeachers=1 AND m.IsBeenDeleted=0 ORDER BY m.DateEntered DESC;");

            DataTable dtmedicalEmergencyFiles = DataAccess.RunSqlQuerywithDataTable("SELECT FileUploadID , FileName FROM " + sqlTable_uploadedfiles + " WHERE StuRefNum = " + studentRefNum + " AND TableName = '" + medicalEmergencytablename + "' AND isDeleted = 0;");
            redcrossicon.Visible = (dtmedicalEmergency.Rows.Count > 0) | (dtmedicalEmergencyFiles.Rows.Count > 0);

            // Photos follow the ShowStudentPhotos session flag.
            System.Web.UI.WebControls.Image img1 = ((System.Web.UI.WebControls.Image)e.Row.FindControl("image1"));
            if (showPhotos)
            {
                img1.Visible = true;
            }
            else
            {
                img1.Visible = false;
            }
            // Applied last, these settings hide the reason dropdown and the comment whatever the
            // earlier checks decided.
            if (isAllowTeachersShowAttendReasons == false)
            {
                ddl_Reason.Visible = false;
            }

            if (isAllowTeachersShowAttendComments == false)
            {
                comment.Visible = false;
            }
        }
    }

    /// <summary>
    /// The dropdown's NamingContainer is its grid row, which holds the student and original-reason
    /// labels the update needs.
    /// </summary>
    public void ddl_Reason_SelectedIndexChanged(Object sender, EventArgs e)
    {
        DropDownList ddl_Reason = (DropDownList)sender;
        GridViewRow currentRow = (GridViewRow)ddl_Reason.NamingContainer;

        UpdatePeriodAttendanceReason(currentRow, ddl_Reason);
    }

    /// <summary>
    /// Binds each contact's phone, email and sibling repeaters to child rows through the
    /// FamRefNum1, FamRefNum2 and FamRefNum3 relations that ShowStudentInfo adds to its DataSet.
    /// </summary>
    protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_telephone = (Repeater)e.Item.FindControl("rpt_telephone");
            DataRowView drv = (DataRowView)e.Item.DataItem;
            rpt_telephone.DataSource = drv.CreateChildView("FamRefNum1");
            rpt_telephone.DataBind();

            Repeater rpt_email = (Repeater)e.Item.FindControl("rpt_email");
            rpt_email.DataSource = drv.CreateChildView("FamRefNum2");
            rpt_email.DataBind();

            Repeater rpt_siblings = (Repeater)e.Item.FindControl("rpt_siblings");
            rpt_siblings.DataSource = drv.CreateChildView("FamRefNum3");
            rpt_siblings.DataBind();
        }
    }

    /// <summary>
    /// Saves a radio change at once. In advisor mode the marker stays 1, so the period path always
    /// runs. In course mode the period path runs when the item text contains "- Per ", which
    /// regular sections always have and flex offerings only with a period. Other flex offerings
    /// update the offering's AttCode.
    /// </summary>
    public void RadioButtonListChanged(Object sender, EventArgs e)
    {
        RadioButtonList rbl_attendance = (RadioButtonList)sender;
        GridViewRow currentRow = (GridViewRow)rbl_attendance.NamingContainer;
        DropDownList ddl_Reason = (DropDownList)currentRow.FindControl("ddl_Reason");

        int dashPosition_adv = 1;
        if (period_Att_By_Adv == false)
        {
            dashPosition_adv = ddl_courses.SelectedItem.Text.IndexOf("- Per ");
        }

        if (dashPosition_adv > 0)
        {
            // The reason dropdown is shown for non-zero codes and hidden for code 0.
            if (rbl_attendance.SelectedValue != "0")
            {
                UpdatePeriodAttendance(currentRow, rbl_attendance);
                ddl_Reason.Visible = true;
            }
            else
            {
                UpdatePeriodAttendance(currentRow, rbl_attendance);
                ddl_Reason.Visible = false;
            }
        }
        else
        {
            UpdateFlexScheduleAttendance(currentRow, rbl_attendance);
            ddl_Reason.Visible = false;
        }
    }

    /// <summary>
    /// Writes the chosen code into the offering-student row for the selected offering and the
    /// student in the row's lbl_sturefnum label, then reloads the roster. No concurrency check,
    /// AM/PM refresh or teacher count is done on this path.
    /// </summary>
    public void UpdateFlexScheduleAttendance(GridViewRow selectedRow, RadioButtonList rbl_attendance)
    {
        string flexs_offering_students_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");

        Label lbl_HasRow = (Label)selectedRow.FindControl("lbl_sturefnum");
        string course_section_grade = ddl_courses.SelectedValue;

        DataAccess.RunNonQueryTransaction("UPDATE " + flexs_offering_students_tablename + " SET AttCode = " + rbl_attendance.SelectedValue + " WHERE OfferingID = " + course_section_grade + " AND StuRefNum = " + lbl_HasRow.Text + ";");

        LoadStudentsOfThisSection(ddl_courses.SelectedValue, ddl_DayNames.SelectedValue, ddl_tag_group.SelectedValue);
    }

    /// <summary>
    /// Stores one code for the row's student in the period's AttendCode column for the selected
    /// day, after checking that the stored reason still matches the grid. Success also refreshes
    /// the AM/PM record and marks the period submitted; a reason mismatch only alerts. Either way
    /// the roster reloads, so the labels hold the stored values for the next check.
    /// </summary>
    public void UpdatePeriodAttendance(GridViewRow selectedRow, RadioButtonList rbl_attendance)
    {
        string periodAttendancetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");

        Label lbl_HasRow = (Label)selectedRow.FindControl("lbl_sturefnum");
        Label lbl_RCheck = (Label)selectedRow.FindControl("lbl_HasRow");
        Label lbl_orig_Reason = (Label)selectedRow.FindControl("lbl_Orignal_Reason");
        short concurrent_check = STU_PERIOD_ATT_UPDATE_OK;
        string course_period = "";
        int teacher_number = Gradebook.GetCurrentTeacherNum();
        string teacher_name = System.Convert.ToString(Session["TeacherName"]);
        teacher_name = Common_thread_safe.StringCleaner(teacher_name);

        if (!period_Att_By_Adv)
        {
            // The period is the single character after "- Per " in the item text, so "Algebra -
            // Per 4 - (Days A,C)" gives "4". Periods above 9 never reach the list.
            string course_section_period = ddl_courses.SelectedItem.Text;

            int startPosition = course_section_period.IndexOf("- Per ") + 6;

            course_period = course_section_period.Substring(startPosition, 1);
        }
        else
        {
            course_period = rbl_Adv_Period.SelectedValue;
        }
        // Compares the database's current reason with lbl_Orignal_Reason, the value from when the
        // grid bound.
        concurrent_check = ConcurrencyCheckPeriodAttendance(lbl_HasRow.Text, course_period, ddl_DayNames.SelectedValue, lbl_orig_Reason.Text, lbl_RCheck.Text);
        if (concurrent_check != STU_PERIOD_ATT_REASONCHANGED)
        {
            string sql_string_att = "";

            if (concurrent_check == STU_PERIOD_ATT_UPDATE_OK)
            {
                // An existing row gets only this period's code column updated, with the teacher
                // name and time. When no code is stored, a new row is inserted with only this
                // period filled.
                sql_string_att = "UPDATE " + periodAttendancetablename + " SET Per0" + course_period + "AttendCode = " + rbl_attendance.SelectedValue + " , UpdateUsername = '" + teacher_name + "' , UpdateDate = NOW() " +
                    "WHERE StuRefNum = " + lbl_HasRow.Text + " AND DayNum = " + ddl_DayNames.SelectedValue + ";";
            }
            else if (concurrent_check == STU_PERIOD_ATT_NO_ROW)
            {
                sql_string_att = "INSERT INTO " + periodAttendancetablename + "(DayNum, StuRefNum, Per0" + course_period + "AttendCode, UpdateUsername, UpdateDate) " +
                    "VALUES (" + ddl_DayNames.SelectedValue + ", " + lbl_HasRow.Text + ", " + rbl_attendance.SelectedValue + ", '" + teacher_name + "', NOW());";
            }

            DataAccess.RunNonQueryTransaction(sql_string_att);

            int acronym_choice = Lic_Specs.GetClientNumAsLong();
            // The client number is passed as the acronym choice. UpdateAMPM receives the student's
            // row for the day with code descriptions from getStudentForAMPMUpdate.
            RalraTo.Attendance.UpdateAMPM(getStudentForAMPMUpdate(lbl_HasRow.Text, ddl_DayNames.SelectedValue), acronym_choice, teacher_name);
            // Any saved change also marks this period submitted for the teacher.
            UpdateTeacherAttendanceCount(teacher_number, ddl_DayNames.SelectedValue, course_period);

        }
        else
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
        }

        if (!period_Att_By_Adv)
        {
            LoadStudentsOfThisSection(ddl_courses.SelectedValue, ddl_DayNames.SelectedValue, ddl_tag_group.SelectedValue);
        }
        else
        {
            LoadStudentsOfThisAdvisor(ddl_tag_group.SelectedValue);
        }

    }

    /// <summary>
    /// Same flow as UpdatePeriodAttendance, but writes the chosen reason LineNumber into the
    /// period's Reason column.
    /// </summary>
    public void UpdatePeriodAttendanceReason(GridViewRow selectedRow, DropDownList ddl_Reason)
    {
        string periodAttendancetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");

        Label lbl_HasRow = (Label)selectedRow.FindControl("lbl_sturefnum");
        Label lbl_RCheck = (Label)selectedRow.FindControl("lbl_HasRow");
        Label lbl_orig_Reason = (Label)selectedRow.FindControl("lbl_Orignal_Reason");
        short concurrent_check = STU_PERIOD_ATT_UPDATE_OK;
        string course_period = "";
        int teacher_number = Gradebook.GetCurrentTeacherNum();
        string teacher_name = System.Convert.ToString(Session["TeacherName"]);
        teacher_name = Common_thread_safe.StringCleaner(teacher_name);

        if (!period_Att_By_Adv)
        {
            string course_section_period = ddl_courses.SelectedItem.Text;

            int startPosition = course_section_period.IndexOf("- Per ") + 6;

            course_period = course_section_period.Substring(startPosition, 1);
        }
        else
        {
            course_period = rbl_Adv_Period.SelectedValue;
        }
        concurrent_check = ConcurrencyCheckPeriodAttendance(lbl_HasRow.Text, course_period, ddl_DayNames.SelectedValue, lbl_orig_Reason.Text, lbl_RCheck.Text);
        if (concurrent_check != STU_PERIOD_ATT_REASONCHANGED)
        {
            string sql_string_att = "";

            if (concurrent_check == STU_PERIOD_ATT_UPDATE_OK)
            {
                sql_string_att = "UPDATE " + periodAttendancetablename + " SET Per0" + course_period + "Reason = " + ddl_Reason.SelectedValue + " , UpdateUsername = '" + teacher_name + "' , UpdateDate = NOW() " +
                    "WHERE StuRefNum = " + lbl_HasRow.Text + " AND DayNum = " + ddl_DayNames.SelectedValue + ";";
            }
            else if (concurrent_check == STU_PERIOD_ATT_NO_ROW)
            {
                sql_string_att = "INSERT INTO " + periodAttendancetablename + "(DayNum, StuRefNum, Per0" + course_period + "Reason, UpdateUsername, UpdateDate) " +
                    "VALUES (" + ddl_DayNames.SelectedValue + ", " + lbl_HasRow.Text + ", " + ddl_Reason.SelectedValue + ", '" + teacher_name + "', NOW());";
            }

            DataAccess.RunNonQueryTransaction(sql_string_att);

            int acronym_choice = Lic_Specs.GetClientNumAsLong();
            RalraTo.Attendance.UpdateAMPM(getStudentForAMPMUpdate(lbl_HasRow.Text, ddl_DayNames.SelectedValue), acronym_choice, teacher_name);
            UpdateTeacherAttendanceCount(teacher_number, ddl_DayNames.SelectedValue, course_period);

        }
        else
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
        }

        if (!period_Att_By_Adv)
        {
            LoadStudentsOfThisSection(ddl_courses.SelectedValue, ddl_DayNames.SelectedValue, ddl_tag_group.SelectedValue);
        }
        else
        {
            LoadStudentsOfThisAdvisor(ddl_tag_group.SelectedValue);
        }

    }

    /// <summary>
    /// Marks a teacher's period as submitted for a day by setting Value to R, inserting the count
    /// row when none exists. The existence test returns rows only when a count row matches, because
    /// the WHERE filters on the joined table's columns.
    /// </summary>
    public void UpdateTeacherAttendanceCount(int teacher_number, string dayNum, string period)
    {
        string teacherattendancecounttablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("TeacherAttendanceCounts");
        string sysinfoteacherstablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        DataTable dt_pa_TACount = DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber , a.Value FROM " + sysinfoteacherstablename + " t LEFT JOIN " + teacherattendancecounttablename + " a ON a.TeacherNum = t.TeacherNumber WHERE a.teacherNum = " + teacher_number + " AND a.DayNumber = " + dayNum + " AND a.Period = " + period + ";");
        string sql_string_TAC = "";
        if (dt_pa_TACount.Rows.Count == 0)
        {
            sql_string_TAC = "INSERT INTO " + teacherattendancecounttablename + "(DayNumber, teacherNum, Period, Value) VALUES (" + dayNum + ", " + teacher_number + ", " + period + ", 'R');";
        }
        else if (dt_pa_TACount.Rows.Count > 0)
        {
            sql_string_TAC = "UPDATE " + teacherattendancecounttablename + " SET Value = 'R' WHERE DayNumber = " + dayNum + " AND TeacherNum = " + teacher_number + " AND Period = " + period + ";";
        }

        DataAccess.RunNonQueryTransaction(sql_string_TAC);
    }

    /// <summary>
    /// Re-reads the student's stored code and reason for the day and period. A NULL code
    /// (HasPeriodAttend -1) gives NO_ROW. A stored reason that differs from the one shown at bind
    /// time gives REASONCHANGED, which wins over NO_ROW. If the grid showed reason 0 and another
    /// user has since saved reason 4, the result is REASONCHANGED. Only the first row is read.
    /// </summary>
    public static short ConcurrencyCheckPeriodAttendance(string sturefnum, string course_period, string day, string orignal_Reason, string HasPeriodAttend)
    {
        short concurrent_check = STU_PERIOD_ATT_UPDATE_OK;
        string studenttablename = SqlTableDefinitions.GetAYearTablename("Students");
        string periodAttendancetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");

        DataTable dt_original_records = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
            ", (CASE WHEN a.DayNum IS NULL THEN " + day + " ELSE a.DayNum END) AS DayNum " +
            ", (CASE WHEN Per0" + course_period + "AttendCode IS NULL THEN 0 ELSE per0" + course_period + "attendcode END) AS PeriodAttendCode " +
            ", (CASE WHEN Per0" + course_period + "AttendCode IS NULL THEN -1 ELSE per0" + course_period + "attendcode END) AS HasPeriodAttend " +
            ", (CASE WHEN Per0" + course_period + "Reason IS NULL THEN 0 ELSE per0" + course_period + "Reason END) AS PeriodAttendReason " +
            "FROM " + studenttablename + " s " +
            "LEFT JOIN " + periodAttendancetablename + " a ON a.StuRefNum = s.StuRefNum AND a.DayNum = " + day + " " +
            "WHERE s.StuRefNum = " + sturefnum + " " +
            "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
            "AND s.Grade <> 98 " +
            "AND s.IncludeInAttendance = 1 " +
            "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

        if (dt_original_records.Rows[0]["HasPeriodAttend"].ToString() == "-1")
        {
            concurrent_check = STU_PERIOD_ATT_NO_ROW;
        }

        if (dt_original_records.Rows[0]["PeriodAttendReason"].ToString() != orignal_Reason)
        {
            concurrent_check = STU_PERIOD_ATT_REASONCHANGED;
        }

        return concurrent_check;
    }

    /// <summary>
    /// Confirms the period as submitted and alerts. Course mode then moves to the next item in
    /// ddl_courses, wrapping after the last: index 2 of 3 items goes to index 0. It loads that
    /// item's tags and roster before selecting it. Advisor mode reloads the same period.
    /// </summary>
    protected void Att_Correct_Click(Object sender, EventArgs e)
    {
        string day_num = ddl_DayNames.SelectedValue;

        int teacher_number = Gradebook.GetCurrentTeacherNum();

        if (period_Att_By_Adv == false)
        {
            string course_section_period = ddl_courses.SelectedItem.Text;

            int startPosition = course_section_period.IndexOf("- Per ") + 6;

            // Same single-character period read as in UpdatePeriodAttendance.
            string course_period = course_section_period.Substring(startPosition, 1);

            UpdateTeacherAttendanceCount(teacher_number, day_num, course_period);
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ClassroomAttendanceReportedScript1", "<script language='javascript'>alert('Classroom Attendance has been reported.'); </script>", false);
            int int_count_cources = ddl_courses.Items.Count;
            int int_SelectedIndex = ddl_courses.SelectedIndex + 1;

            if (int_SelectedIndex >= int_count_cources)
            {
                int_SelectedIndex = 0;
            }
            // Set period if none else go on the next course. 
            string course_section = ddl_courses.Items[int_SelectedIndex].Value;

            FilterTagGroupDDLChoices(course_section);
            LoadStudentsOfThisSection(course_section, day_num, ddl_tag_group.SelectedValue);
            // SelectedValue is set after the loads because the loaders were given course_section
            // directly rather than reading the dropdown.
            ddl_courses.SelectedValue = course_section;
        }
        else
        {
            string course_period = this.rbl_Adv_Period.SelectedValue;
            UpdateTeacherAttendanceCount(teacher_number, day_num, course_period);
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ClassroomAttendanceReportedScript2", "<script language='javascript'>alert('Classroom Attendance has been reported.'); </script>", false);
            FilterTagGroupDDLChoices();
            LoadStudentsOfThisAdvisor(ddl_tag_group.SelectedValue);
        }
    }

    protected void lb_LunchCount_OnClick(Object sender, EventArgs e)
    {
        HttpContext.Current.Response.Redirect("~/CAE/Enter_Teacher_Lunch_Count.aspx");
    }

    /// <summary>
    /// Returns the student's PeriodAttendance row for one day. For periods 0 to 9 it holds each
    /// code's AM/PM description as N_code_desc and the reason LineNumber as N_reason. The OR
    /// condition keeps the row only when at least one period's code matches an AM/PM code other
    /// than 5; with no such match the result is empty.
    /// </summary>
    protected DataTable getStudentForAMPMUpdate(string str_StuRef, string str_Day)
    {
        string ampm_code_table = "static_attendanceampmcodes";
        string periodattendancetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        string reasonstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        string studenttablename = SqlTableDefinitions.GetAYearTablename("Students");
        string daynamesTablename = SqlTableDefinitions.GetAYearTablename("DayNames");

        string sql_select_period_att = "SELECT s.StudentID , s.StuRefNum , d.DayNumber , " +
            "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , Grade , x1.AmPmDescription " +
            "AS 0_code_desc , x2.AmPmDescription " +
            "AS 1_code_desc , x3.AmPmDescription " +
            "AS 2_code_desc , x4.AmPmDescription " +
            "AS 3_code_desc , x5.AmPmDescription " +
            "AS 4_code_desc , x6.AmPmDescription " +
            "AS 5_code_desc , x7.AmPmDescription " +
            "AS 6_code_desc , x8.AmPmDescription " +
            "AS 7_code_desc , x9.AmPmDescription " +
            "AS 8_code_desc , x10.AmPmDescription " +
            "AS 9_code_desc , res1.LineNumber " +
            "AS 0_reason , res2.LineNumber " +
            "AS 1_reason , res3.LineNumber " +
            "AS 2_reason , res4.LineNumber " +
            "AS 3_reason , res5.LineNumber " +
            "AS 4_reason , res6.LineNumber " +
            "AS 5_reason , res7.LineNumber " +
            "AS 6_reason , res8.LineNumber " +
            "AS 7_reason , res9.LineNumber " +
            "AS 8_reason , res10.LineNumber " +
            "AS 9_reason , a.DayNum , a.StuRefNum FROM " + studenttablename + " s " +
            "LEFT JOIN " + periodattendancetablename + " a ON a.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + daynamesTablename + " d ON a.DayNum = d.DayNumber " +
            "LEFT JOIN " + reasonstablename + " res1 on a.Per00Reason = res1.LineNumber " +
            "LEFT JOIN " + reasonstablename + " res2 on a.Per01Reason = res2.LineNumber " +
            "LEFT JOIN " + reasonstablename + " res3 on a.Per02Reason = res3.LineNumber " +
            "LEFT JOIN " + reasonstablename + " res4 on a.Per03Reason = res4.LineNumber " +
            "LEFT JOIN " + reasonstablename + " res5 on a.Per04Reason = res5.LineNumber " +
            "LEFT JOIN " + reasonstablename + " res6 on a.Per05Reason = res6.LineNumber " +
            "LEFT JOIN " + reasonstablename + " res7 on a.Per06Reason = res7.LineNumber " +
            "LEFT JOIN " + reasonstablename + " res8 on a.Per07Reason = res8.LineNumber " +
            "LEFT JOIN " + reasonstablename + " res9 on a.Per08Reason = res9.LineNumber " +
            "LEFT JOIN " + reasonstablename + " res10 on a.Per09Reason = res10.LineNumber " +
            "LEFT JOIN " + ampm_code_table + " x1 ON a.Per00AttendCode = x1.AmPmCode " +
            "LEFT JOIN " + ampm_code_table + " x2 ON a.Per01AttendCode = x2.AmPmCode " +
            "LEFT JOIN " + ampm_code_table + " x3 ON a.Per02AttendCode = x3.AmPmCode " +
            "LEFT JOIN " + ampm_code_table + " x4 ON a.Per03AttendCode = x4.AmPmCode " +
            "LEFT JOIN " + ampm_code_table + " x5 ON  a.Per04AttendCode = x5.AmPmCode " +
            "LEFT JOIN " + ampm_code_table + " x6 ON  a.Per05AttendCode = x6.AmPmCode " +
            "LEFT JOIN " + ampm_code_table + " x7 ON  a.Per06AttendCode = x7.AmPmCode " +
            "LEFT JOIN " + ampm_code_table + " x8 ON  a.Per07AttendCode = x8.AmPmCode " +
            "LEFT JOIN " + ampm_code_table + " x9 ON  a.Per08AttendCode = x9.AmPmCode " +
            "LEFT JOIN " + ampm_code_table + " x10 ON  a.Per09AttendCode = x10.AmPmCode " +
            "WHERE s.LastName <> '' " +
            "AND s.StuRefNum = " + str_StuRef + " " +
            "AND a.DayNum = " + str_Day + " " +
            "AND (x1.AmPmCode <> 5 OR x2.AmPmCode <> 5 OR x3.AmPmCode <> 5 OR x4.AmPmCode <> 5 OR x5.AmPmCode <> 5 OR x6.AmPmCode <> 5 OR " +
            "x7.AmPmCode <> 5 OR x8.AmPmCode <> 5 OR x9.AmPmCode <> 5 OR x10.AmPmCode <> 5) " +
            "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
            "AND s.Grade <> 98 " +
            "AND s.IncludeInAttendance = 1;";

        return DataAccess.RunSqlQuerywithDataTable(sql_select_period_att);
    }

    /// <summary>
    /// Opens the medical emergency popup for the StuRefNum in the button's CommandArgument; a value
    /// that does not parse becomes 0. Plans load through LanroVan.FileAttachment, deleted or
    /// unshared ones are removed and the rest sorted by SortOrder. The first description goes into
    /// the editor and the list is bound to gv_file; with no plans the editor keeps the default
    /// message.
    /// </summary>
    protected void img_redcross_OnClick(Object sender, EventArgs e)
    {
        long stuRefNumValue;
        long.TryParse(((LinkButton)sender).CommandArgument.ToString(), out stuRefNumValue);
        string stuRefNum = stuRefNumValue.ToString();
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        string sqlYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        string studenttablename = SqlTableDefinitions.GetAYearTablename("Students");

        DataTable dt_student_data = DataAccess.RunSqlQuerywithDataTable("SELECT  s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName FROM " + studenttablename + " s WHERE s.StuRefNum = " + stuRefNum + ";");
        if (dt_student_data.Rows.Count > 0)
        {
            lbl_student_name_redcross.Text = dt_student_data.Rows[0]["StudentName"].ToString();
            // Kept in hdn_stuRefNum so file selection and downloads on later postbacks know the
            // student.
            hdn_stuRefNum.Value = dt_student_data.Rows[0]["StuRefNum"].ToString();
        }

        DataTable dt_medemerg = LanroVan.FileAttachment.LoadMedicalEmergencryPlans((string)stuRefNum, conn, sqlYear);

        rad_txt_narrative.Content = "<p>This student does not have a medical emergency plan at this time, or possibly has one but it is not viewable via Online Teacher.</p>";

        if (dt_medemerg.Rows.Count > 0)
        {
            DataTable dt_medemg_removedDel = RemoveMedicalDeletedFiles(dt_medemerg);
            DataView dv = dt_medemg_removedDel.DefaultView;
            dv.Sort = "SortOrder ASC";
            DataTable sorted_dt_medemerg = dv.ToTable();
            rad_txt_narrative.Content = sorted_dt_medemerg.Rows[0]["FileDescription"].ToString();
            gv_file.DataSource = sorted_dt_medemerg;

        }
        gv_file.DataBind();

        // Y fixes the popup's top offset. The explicit Update calls refresh the header and body
        // panels in the partial postback.
        mpe_redcross.Show();
        mpe_redcross.Y = 65;
        update_panel_redcross_header.Update();
        update_panel_redcross.Update();

    }

    /// <summary>
    /// Reloads the plan list and shows the description of the plan whose FileUploadID is the link's
    /// CommandArgument. An ID that matches nothing leaves the editor unchanged.
    /// </summary>
    protected void lb_file_select_Click(Object sender, EventArgs e)
    {
        long stuRefNumValue;
        long.TryParse(hdn_stuRefNum.Value, out stuRefNumValue);
        string stuRefNum = stuRefNumValue.ToString();
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        string sqlYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        int fileid = int.Parse((sender as LinkButton).CommandArgument);
        DataTable fullfilelist = LanroVan.FileAttachment.LoadMedicalEmergencryPlans((string)stuRefNum, conn, sqlYear);
        DataRow[] filteredRows = fullfilelist.Select("FileUploadID = " + fileid);

        if (filteredRows.Length > 0)
        {
            rad_txt_narrative.Content = filteredRows[0]["FileDescription"].ToString();
        }

        update_panel_redcross_header.Update();
        update_panel_redcross.Update();
    }

    /// <summary>
    /// Downloads a medical plan attachment. It matches the uploaded file whose RefTableKey is the
    /// link's argument, under the plans table name, for the student in hdn_stuRefNum. The bytes are
    /// sent as an attachment with the stored name and type, and Response.End stops the page. This
    /// needs a full postback to reach the browser.
    /// </summary>
    protected void lb_medical_file_name_OnClick(Object sender, EventArgs e)
    {
        int fileUploadID = int.Parse((sender as LinkButton).CommandArgument);
        string tableNameToFind = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
        string uplaodfilestablename = "uploadedfiles";
        long stuRefNumValue;
        long.TryParse(hdn_stuRefNum.Value, out stuRefNumValue);
        string stuRefNum = stuRefNumValue.ToString();
        DataTable dt_Attachment = DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + uplaodfilestablename + " WHERE StuRefNum = " + stuRefNum + " AND TableName = '" + tableNameToFind + "' AND RefTableKey = " + fileUploadID + " AND isDeleted = 0;");
        if (dt_Attachment.Rows.Count != 0)
        {
            String fileName = dt_Attachment.Rows[0]["FileName"].ToString();
            String fileType = dt_Attachment.Rows[0]["FileType"].ToString();
            byte[] file = (byte[])dt_Attachment.Rows[0]["FileContent"];
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
            Response.ContentType = fileType;
            Response.BinaryWrite(file);
            Response.Flush();
            Response.End();
        }
        else
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    /// <summary>
    /// Same download flow for special-ed files, matched by FileUploadID under StuContactRefOther.
    /// rpt_sec_downloadable_content_ItemCreated registers its links for full postbacks.
    /// </summary>
    protected void lb_file_name_OnClick(Object sender, EventArgs e)
    {
        int fileUploadID = int.Parse((sender as LinkButton).CommandArgument);
        string tableNameToFind = "StuContactRefOther";
        string uplaodfilestablename = "uploadedfiles";
        long stuRefNumValue;
        long.TryParse(hdn_stuRefNum.Value, out stuRefNumValue);
        string stuRefNum = stuRefNumValue.ToString();
        DataTable dt_Attachment = DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + uplaodfilestablename + " WHERE StuRefNum = " + stuRefNum + " AND TableName = '" + tableNameToFind + "' AND FileUploadID = " + fileUploadID + " AND isDeleted = 0;");
        if (dt_Attachment.Rows.Count != 0)
        {
            String fileName = dt_Attachment.Rows[0]["FileName"].ToString();
            String fileType = dt_Attachment.Rows[0]["FileType"].ToString();
            byte[] file = (byte[])dt_Attachment.Rows[0]["FileContent"];
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
            Response.ContentType = fileType;
            Response.BinaryWrite(file);
            Response.Flush();
            Response.End();
        }
        else
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    /// <summary>
    /// Returns a copy without the rows that are deleted or not shared with teachers. The first
    /// AcceptChanges marks rows unchanged so Delete only flags them during the loop; the second
    /// removes them. Three rows with the middle one unshared return two rows.
    /// </summary>
    protected DataTable RemoveMedicalDeletedFiles(DataTable dt_files)
    {
        DataTable newdt = new DataTable();
        newdt = dt_files.Copy();
        newdt.AcceptChanges();
        for (int i = 0; i < newdt.Rows.Count; i++)
        {
            Boolean isDeleted = Convert.ToBoolean(newdt.Rows[i]["IsDeleted"]);
            Boolean isShareWithTeacher = Convert.ToBoolean(newdt.Rows[i]["IsShareWithTeacher"]);
            if (isDeleted || !isShareWithTeacher)
            {
                newdt.Rows[i].Delete();
            }
        }
        newdt.AcceptChanges();
        return newdt;
    }

    /// <summary>
    /// Registers each file link for a full postback, since the download handler writes the file
    /// into the response, which a partial postback could not deliver.
    /// </summary>
    protected void gv_file_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb_File_Name = (LinkButton)e.Row.FindControl("lb_file_name");
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(lb_File_Name);
        }
    }

    protected void img_info_OnClick(Object sender, EventArgs e)
    {
        LinkButton studentID_LinkButton = (LinkButton)sender;
        ShowStudentInfo(studentID_LinkButton.CommandArgument);
    }

    /// <summary>
    /// Fills and opens the student info popup. It shows contacts with phones, emails and siblings,
    /// birthdate and age, cell phone, student email and masked password, comments and special-ed
    /// files. It adds health history, today's referral and the schedule. A student without a
    /// primary contact row gets only name, comments and cell phone plus the no-contacts panel.
    /// </summary>
    protected void ShowStudentInfo(string stuRefNum)
    {
        // Normalizes the argument to a number string, 0 when it does not parse. It is stored where
        // the email-close button and the file handlers read it back.
        long stuRefNumValue;
        long.TryParse(stuRefNum, out stuRefNumValue);
        stuRefNum = stuRefNumValue.ToString();
        hdn_stuRefNum.Value = btn_close_email_teachers.CommandArgument = stuRefNum;
        string studenttablename = SqlTableDefinitions.GetAYearTablename("Students");
        string sqlTable_StuContactRef = "StuContactRef";
        string sqlTable_StuContactRefOther = "StuContactRefOther";
        string sqlTable_Contacts = "Contacts";
        string sqlTable_ContactsPhones = "ContactsPhones";
        string sqlTable_static_phonetypes = "static_phonetypes";
        string sqlTable_HealthHistory = "HealthHistory";
        string sqlTable_static_healthhistorycodes = "static_healthhistorycodes";
        string sqlTable_static_healthhistorysubselections = "static_healthhistorysubselections";
        string sqlTable_healthaccessibility = "healthaccessibility";
        string sqlTable_Discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string sqlTable_IncomingDisciplineReferrals = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        string sqlTable_uploadedfiles = "uploadedfiles";

        //query for the student personal info
        DataTable studentData = DataAccess.RunSqlQuerywithDataTable("SELECT " +
            "CAST(c.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName ," +
            "c.Address AS ContactAddress , c.Address2 AS ContactAddress2 , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS ContactAddressCSZ ," +
            "c.Email , c.Email2 , c.Email3 , c.Email4 , c.Email5 , c.Email6 , c.Email7 , c.Email8 ," +
            "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.DateOfBirth , TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrentAge , scro.TeacherComments ," +
            " scro.SpecialEdComments , scro.ShareSpecialEdCommentsWithTeachers , scro.CellPhoneNumber , scro.EmailAddress , scro.EmailAddress2 , scro.StudentPassword " +
            "FROM " + studenttablename + " s " +
            "JOIN " + sqlTable_StuContactRef + " scf ON s.StuRefNum = scf.StuRefNum " +
            "JOIN " + sqlTable_Contacts + " c ON c.FamRefNum = scf.FamRefNum " +
            "JOIN " + sqlTable_StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum " +
            "WHERE scf.RecordType = 1  " +
            "AND s.StuRefNum = " + stuRefNum + ";");

        if (studentData.Rows.Count > 0)
        {
            lbl_student_name.Text = studentData.Rows[0]["StudentName"].ToString();

            //add studentDOB
            string studentDOB = studentData.Rows[0]["DateOfBirth"].ToString();
            // CurrentAge is whole years: days since birth divided by 365.25, truncated. An empty
            // age, as with no birthdate, shows the date alone.
            string studentCurrentAge = studentData.Rows[0]["CurrentAge"].ToString();
            if (studentCurrentAge == "")
            {
                lbl_birthdate_data.Text = studentDOB;
            }
            else
            {
                lbl_birthdate_data.Text = studentDOB + " (" + studentCurrentAge + ")";
            }


            //add celll phone number
            lbl_StudentCellData.Text = studentData.Rows[0]["CellPhoneNumber"].ToString();

            //add email address
            DataTable dt_emailAddress = new DataTable();
            // At most two student addresses. After the first is added a new row is created, so the
            // second does not reuse it.
            dt_emailAddress.Columns.Add("EmailAddress");
            DataRow dr = dt_emailAddress.NewRow();

            if (studentData.Rows[0]["EmailAddress"] != null && studentData.Rows[0]["EmailAddress"].ToString() != "")
            {
                dr["EmailAddress"] = studentData.Rows[0]["EmailAddress"].ToString();
                dt_emailAddress.Rows.Add(dr);
                dr = dt_emailAddress.NewRow();
            }

            if (studentData.Rows[0]["EmailAddress2"] != null && studentData.Rows[0]["EmailAddress2"].ToString() != "")
            {
                dr["EmailAddress"] = studentData.Rows[0]["EmailAddress2"].ToString();
                dt_emailAddress.Rows.Add(dr);
            }

            rpt_studentEmail.DataSource = dt_emailAddress;
            rpt_studentEmail.DataBind();

            //Student password
            string encoded_password = studentData.Rows[0]["StudentPassword"].ToString();
            if (encoded_password != "")
            {
                string decoded_password = AESEncryption.DecryptPassword(encoded_password, (short)AESEncryption.AppAESIDs.TeacherSW);
                student_password = decoded_password;

                string passwordHidden = "";
                for (int i = 0; i < decoded_password.Length; i++)
                {
                    passwordHidden = passwordHidden + "*";
                }

                lbl_student_password_data.Text = passwordHidden;
                lb_show_password.Visible = true;
            }
            else
            {
                lb_show_password.Visible = false;
                lbl_student_password_data.Text = "";
            }

            //get and add comments if any and originals for reset
            lbl_teacher_comment_data.Text = studentData.Rows[0]["TeacherComments"].ToString();

            lbl_special_ed_comment_data.Text = studentData.Rows[0]["SpecialEdComments"].ToString();
            // Special-ed comments and their files are shown only when shared with teachers. A
            // failing file query is ignored and leaves the file list as it was.
            if (Convert.ToBoolean(studentData.Rows[0]["ShareSpecialEdCommentsWithTeachers"]) == true)
            {
                ph_special_ed_comment.Visible = true;
                try
                {
                    //get a list of downloadable files if any
                    DataTable dt_downcontent = DataAccess.RunSqlQuerywithDataTable("SELECT FileUploadID , FileName FROM " + sqlTable_uploadedfiles + " WHERE StuRefNum = " + stuRefNum + " AND TableName = 'StuContactRefOther' AND ColumnName = 'SpecialEdComments' AND isDeleted = 0 ORDER BY SortOrder ASC, FileName ASC;");
                    rpt_sec_downloadable_content.DataSource = dt_downcontent;
                    rpt_sec_downloadable_content.DataBind();
                }
                catch (Exception)  //this is in case there is a script problem and we need to catch it
                {
                }
            }
            else
            {
                ph_special_ed_comment.Visible = false;
            }

            //define the tables to store the information into 
            DataColumn dc;
            // FamRefNum columns are typed UInt64 to match the FamRefNum values the queries cast to
            // unsigned integers. DataRelation needs the same type on the parent and child columns.
            DataTable dt_siblings = new DataTable();
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.UInt64");
            dc.ColumnName = "FamRefNum";
            dt_siblings.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "StudentNameGrade";
            dt_siblings.Columns.Add(dc);

            DataTable dt_email = new DataTable();
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.UInt64");
            dc.ColumnName = "FamRefNum";
            dt_email.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Email";
            dt_email.Columns.Add(dc);

            //build a string with all the FamRefNums in it so we may use for the next two table queries
            string famrefnums = "";
            if (studentData.Rows.Count > 0)
            {
                for (int i = 0; i < studentData.Rows.Count; i++)
                {
                    // For each family: adds its number to the IN list and one email row per
                    // non-blank Email through Email8 field. It also copies that family's siblings
                    // from Gradebook.GetFamilySiblingData.
                    ulong famNum = Convert.ToUInt64(studentData.Rows[i]["FamRefNum"]);
                    famrefnums = famrefnums + famNum.ToString() + ",";

                    string email1 = studentData.Rows[i]["Email"].ToString();
                    string email2 = studentData.Rows[i]["Email2"].ToString();
                    string email3 = studentData.Rows[i]["Email3"].ToString();
                    string email4 = studentData.Rows[i]["Email4"].ToString();
                    string email5 = studentData.Rows[i]["Email5"].ToString();
                    string email6 = studentData.Rows[i]["Email6"].ToString();
                    string email7 = studentData.Rows[i]["Email7"].ToString();
                    string email8 = studentData.Rows[i]["Email8"].ToString();
                    if (email1 != "")
                    {
                        DataRow dr_e = dt_email.NewRow();
                        dr_e["FamRefNum"] = famNum;
                        dr_e["Email"] = email1;
                        dt_email.Rows.Add(dr_e);
                    }
                    if (email2 != "")
                    {
                        DataRow dr_e = dt_email.NewRow();
                        dr_e["FamRefNum"] = famNum;
                        dr_e["Email"] = email2;
                        dt_email.Rows.Add(dr_e);
                    }
                    if (email3 != "")
                    {
                        DataRow dr_e = dt_email.NewRow();
                        dr_e["FamRefNum"] = famNum;
                        dr_e["Email"] = email3;
                        dt_email.Rows.Add(dr_e);
                    }
                    if (email4 != "")
                    {
                        DataRow dr_e = dt_email.NewRow();
                        dr_e["FamRefNum"] = famNum;
                        dr_e["Email"] = email4;
                        dt_email.Rows.Add(dr_e);
                    }
                    if (email5 != "")
                    {
                        DataRow dr_e = dt_email.NewRow();
                        dr_e["FamRefNum"] = famNum;
                        dr_e["Email"] = email5;
                        dt_email.Rows.Add(dr_e);
                    }
                    if (email6 != "")
                    {
                        DataRow dr_e = dt_email.NewRow();
                        dr_e["FamRefNum"] = famNum;
                        dr_e["Email"] = email6;
                        dt_email.Rows.Add(dr_e);
                    }
                    if (email7 != "")
                    {
                        DataRow dr_e = dt_email.NewRow();
                        dr_e["FamRefNum"] = famNum;
                        dr_e["Email"] = email7;
                        dt_email.Rows.Add(dr_e);
                    }
                    if (email8 != "")
                    {
                        DataRow dr_e = dt_email.NewRow();
                        dr_e["FamRefNum"] = famNum;
                        dr_e["Email"] = email8;
                        dt_email.Rows.Add(dr_e);
                    }
                    DataTable studentSibling = Gradebook.GetFamilySiblingData(Convert.ToInt64(stuRefNum), famNum);
                    for (int s = 0; s < studentSibling.Rows.Count; s++)
                    {
                        DataRow sibling_data_row = dt_siblings.NewRow();
                        sibling_data_row["FamRefNum"] = studentSibling.Rows[s]["FamRefNum"];
                        sibling_data_row["StudentNameGrade"] = studentSibling.Rows[s]["StudentNameGrade"];
                        dt_siblings.Rows.Add(sibling_data_row);
                    }
                }
                //remove the last ',' in string
                famrefnums = famrefnums.Remove(famrefnums.Length - 1, 1);
            }
            else
            {
                famrefnums = "0"; //so we will get a table with no rows and not crash
            }

            //query the phone numbers and health history for the FamRefNums found above
            DataTable dt_phone = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                "CAST(cp.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , cp.`Rank` , CONCAT(x.PhoneTypeDescription, ':  ', " +
                "(CASE WHEN cp.Description <> '' THEN CONCAT(cp.Number, ' (', cp.Description, ')') ELSE cp.Number END)) AS PhoneNumber " +
                "FROM " + sqlTable_ContactsPhones + " cp " +
                "JOIN " + sqlTable_static_phonetypes + " x ON cp.Type = x.PhoneType " +
                "WHERE FamRefNum IN (" + famrefnums + ") " +
                "ORDER BY cp.FamRefNum, cp.`Rank`;");

            // Returns only health record types enabled for teachers, newest first. Where the label
            // list flag is set, FieldA and FieldB are replaced by the matching subselection name.
            DataTable dt_health = DataAccess.RunSqlQuerywithDataTable("SELECT" +
                " c.HealthCodeDescription AS hcdescr" +
                ", h.StuRefNum" +
                ", h.AutoSequenceID" +
                ", Date_Format(h.Date, '%c/%e/%Y') AS hhDate" +
                ", h.Grade" +
                ", c.HealthLabel1Description AS hlabel1" +
                ", h.FieldA" +
                ", c.HealthLabel2Description AS hlabel2" +
                ", h.FieldB" +
                ", h.Flag" +
                ", h.Comment " +
                ", h.UpdateDate AS updDate " +
                ", 0 AS Header " +
                ", h.RecordType " +
                ", IF(c.HealthLabel1List>0, (SELECT MAX(SelectionName) FROM " + sqlTable_static_healthhistorysubselections + " s1 WHERE s1.RecordType=h.RecordType AND s1.FieldCode=h.FieldA), h.FieldA) AS FieldADescr" +
                ", IF(c.HealthLabel2List>0, (SELECT MAX(SelectionName) FROM " + sqlTable_static_healthhistorysubselections + " s2 WHERE s2.RecordType=h.RecordType AND s2.FieldCode=h.FieldB), h.FieldB) AS FieldBDescr " +
                "FROM " + sqlTable_HealthHistory + " h " +
                "LEFT OUTER JOIN " + sqlTable_static_healthhistorycodes + " c ON h.RecordType = c.RecordType " +
                "LEFT JOIN " + sqlTable_healthaccessibility + " ha ON h.RecordType = ha.RecordType " +
                "WHERE h.StuRefNum = " + stuRefNum + " " +
                "AND ha.Enabled_Teacher = 1 " +
                "ORDER BY h.Date DESC, c.HealthCodeDescription ASC;");

            rpt_health_history.DataSource = dt_health;
            rpt_health_history.DataBind();


            //build the relationships for the repeater
            DataSet ds = new DataSet();
            ds.Tables.Add(studentData);
            ds.Tables.Add(dt_phone);
            ds.Tables.Add(dt_email);
            ds.Tables.Add(dt_siblings);
            DataRelation rel_phone = new DataRelation("FamRefNum1",
                ds.Tables[0].Columns["FamRefNum"], ds.Tables[1].Columns["FamRefNum"]);
            DataRelation rel_email = new DataRelation("FamRefNum2",
                ds.Tables[0].Columns["FamRefNum"], ds.Tables[2].Columns["FamRefNum"]);
            DataRelation rel_siblings = new DataRelation("FamRefNum3",
                ds.Tables[0].Columns["FamRefNum"], ds.Tables[3].Columns["FamRefNum"]);
            ds.Relations.Add(rel_phone);
            ds.Relations.Add(rel_email);
            ds.Relations.Add(rel_siblings);
            rpt_contact.DataSource = ds.Tables[0].DefaultView;
            rpt_contact.DataBind();
            pnl_nocontactRecs.Visible = false;
        }
        else
        {
            // Fallback for a student without a primary contact: only the basic fields are filled
            // and the contact repeater is emptied.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , scro.TeacherComments , scro.SpecialEdComments , scro.ShareSpecialEdCommentsWithTeachers , scro.CellPhoneNumber  " +
                "FROM " + studenttablename + " s " +
                "JOIN " + sqlTable_StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum " +
                "WHERE s.StuRefNum = " + stuRefNum + ";");
            lbl_student_name.Text = dt.Rows[0]["StudentName"].ToString();
            lbl_teacher_comment_data.Text = dt.Rows[0]["TeacherComments"].ToString();
            lbl_special_ed_comment_data.Text = dt.Rows[0]["SpecialEdComments"].ToString();
            lbl_StudentCellData.Text = dt.Rows[0]["CellPhoneNumber"].ToString();
            if (Convert.ToBoolean(dt.Rows[0]["ShareSpecialEdCommentsWithTeachers"]) == true)
            {
                ph_special_ed_comment.Visible = true;
            }
            else
            {
                ph_special_ed_comment.Visible = false;
            }

            rpt_contact.DataSource = new DataTable();
            rpt_contact.DataBind();
            pnl_nocontactRecs.Visible = true;

        }

        //Discipline Ref Y-N

        if (CheckForDisciplineReferralToday(stuRefNum))
        {
            if (isPendingDiscipline == false)
            {
                DataTable dt_info = DataAccess.RunSqlQuerywithDataTable("SELECT d.ReportingPerson, d.DateAndTime, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName FROM " + sqlTable_Discipline + " d JOIN " + studenttablename + " s ON d.StuRefNum = s.StuRefNum WHERE d.AutoSequenceID = " + this.referralID.ToString() + " AND d.StuRefNum = " + stuRefNum + ";");
                if (dt_info.Rows.Count > 0)
                {
                    DateTime time = Convert.ToDateTime(dt_info.Rows[0]["DateAndTime"]);
                    string referralTime = time.ToString("h:mm tt");
                    string referralTeacher = dt_info.Rows[0]["ReportingPerson"].ToString();
                    string studentName = dt_info.Rows[0]["StudentName"].ToString();
                    lbl_discipline_referral.Text = "A discipline referral for " + studentName + " at " + referralTime + " today was reported by " + referralTeacher + ".<br><br>";
                    ph_discipline_referral.Visible = true;
                }
            }
            else
            {
                DataTable dt_info = DataAccess.RunSqlQuerywithDataTable("SELECT pd.Teacher, pd.DateAndTime, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName FROM " + sqlTable_IncomingDisciplineReferrals + " pd JOIN " + studenttablename + " s ON pd.StuRefNum = s.StuRefNum WHERE pd.IncomingDisciplineReferralID = " + this.referralID.ToString() + " AND pd.StuRefNum = " + stuRefNum + ";");
                if (dt_info.Rows.Count > 0)
                {
                    DateTime time = Convert.ToDateTime(dt_info.Rows[0]["DateAndTime"]);
                    string referralTime = time.ToString("h:mm tt");
                    string referralTeacher = dt_info.Rows[0]["Teacher"].ToString();
                    string studentName = dt_info.Rows[0]["StudentName"].ToString();
                    lbl_discipline_referral.Text = "A discipline referral for " + studentName + " at " + referralTime + " today was reported by " + referralTeacher + ".<br><br>";
                    ph_discipline_referral.Visible = true;
                }
            }
        }
        else
        {
            lbl_discipline_referral.Text = "";
            ph_discipline_referral.Visible = false;
        }

        //schedule
        DataTable schedule_dt = LoadSchedule(stuRefNum, Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number));

        if (Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY == true)
        {
            ph_schedule.Visible = false;
        }
        else
        {
            ph_schedule.Visible = true;
        }

        if (schedule_dt.Rows.Count > 0 && Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY == false)
        {
            rpt_schedule.DataSource = schedule_dt;
            rpt_schedule.DataBind();
        }
        else
        {
            rpt_schedule.DataSource = new DataTable();
            rpt_schedule.DataBind();
        }

        // The explicit Update calls refresh the header and body panels in the partial postback.
        mpe_info.Show();
        update_panel_info_header.Update();
        update_panel_info.Update();
    }

    /// <summary>
    /// Toggles between the plain and masked password based on the link's current text. The info
    /// popup is shown again at the same offset so it stays open after the postback.
    /// </summary>
    protected void lb_show_password_Click(object sender, EventArgs e)
    {
        if (lb_show_password.Text == "Show Password")
        {
            lb_show_password.Text = "Hide Password";
            lbl_student_password_data.Text = student_password;
        }
        else
        {
            string passwordHidden = "";
            for (int i = 0; i < student_password.Length; i++)
            {
                passwordHidden = passwordHidden + "*";
            }
            lbl_student_password_data.Text = passwordHidden;
            lb_show_password.Text = "Show Password";
        }

        mpe_info.Show();
        mpe_info.Y = 65;
    }

    /// <summary>
    /// Returns true unless the student's NotificationDate is older than the teacher's window in
    /// days. With a window of 7, a date 10 days ago gives false and one 3 days ago gives true. A
    /// student without a StuContactRefOther row also gives true.
    /// </summary>
    protected bool CheckForOfficeComment(string stuRefNum, int teacherPrefWindow)
    {
        bool needNotification = true;
        DateTime windowTime = DateTime.Now.AddDays(-teacherPrefWindow);
        string studenttablename = SqlTableDefinitions.GetAYearTablename("Students");
        string sqlTable_StuContactRefOther = "StuContactRefOther";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT " +
            "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , scro.TeacherComments , scro.NotificationDate " +
            "FROM " + studenttablename + " s " +
            "INNER JOIN " + sqlTable_StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum " +
            "WHERE s.StuRefNum = " + stuRefNum + " ;");

        if (dt.Rows.Count > 0 && Convert.ToDateTime(dt.Rows[0]["NotificationDate"]) < windowTime)
        {
            needNotification = false;
        }

        return needNotification;
    }

    /// <summary>
    /// Checks for a referral dated after the end of yesterday, that is, today onward. Access 3, or
    /// the license option hiding notifications, skips the lookup and returns false. Access 0 limits
    /// both tables to entries under the current teacher's name. Finished referrals and all incoming
    /// ones are merged and sorted by DateAndTime text descending; the first row's key and source
    /// are stored.
    /// </summary>
    protected bool CheckForDisciplineReferralToday(string stuRefNum)
    {
        bool haveDisciplineReferral = false;
        if (discipline_access != 3 && !Lic_Specs.IsHideDisciplineReferralNotificationsInTeacherSWClient())
        {
            string sqlTable_Discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            string sqlTable_IncomingDisciplineReferrals = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
            string discSqlExtra = "";
            string incomingDiscSqlExtra = "";

            DataTable receivingTypesMerged = new DataTable();

            if (discipline_access == 0)
            {//student's homeroom teacher
                string teacherName = GalmeNia.Common_thread_safe.StringCleaner(Convert.ToString(AldaTor.Gradebook.GetSessionObj("TeacherName")));
                discSqlExtra = " AND ReportingPerson = '" + teacherName + "'";
                incomingDiscSqlExtra = " AND Teacher = '" + teacherName + "'";
            }
            DateTime yesterday = DateTime.Now.AddDays(-1);
            string yesterdayDate = yesterday.Date.ToString("yyyy-MM-dd") + " 23:59:59";

            DataTable dt_Referral_info = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(DateAndTime, '%h:%i %p') AS DateAndTime, AutoSequenceID , 0 AS isPendingDiscipline FROM " + sqlTable_Discipline + " " +
                 "WHERE StuRefNum = " + stuRefNum + " AND DateAndTime > '" + yesterdayDate + "' AND IsFinished = 1 " + discSqlExtra + ";");

            DataTable dt_Incoming_Referral_info = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(DateAndTime, '%h:%i %p') AS DateAndTime, IncomingDisciplineReferralID AS AutoSequenceID , 1 AS isPendingDiscipline FROM " + sqlTable_IncomingDisciplineReferrals + " " +
                "WHERE StuRefNum = " + stuRefNum + " AND DateAndTime > '" + yesterdayDate + "' " + incomingDiscSqlExtra + ";");


            receivingTypesMerged.Merge(dt_Referral_info);
            receivingTypesMerged.Merge(dt_Incoming_Referral_info);

            DataView dtViewInfo = receivingTypesMerged.DefaultView;
            dtViewInfo.Sort = "DateAndTime desc";

            DataTable dt_Referral_Sorted = dtViewInfo.ToTable();

            if (dt_Referral_Sorted.Rows.Count != 0)
            {//We should only print a message onced from the most recent discipline referral
                referralID = Convert.ToInt16(dt_Referral_Sorted.Rows[0]["AutoSequenceID"].ToString());
                isPendingDiscipline = Convert.ToBoolean(dt_Referral_Sorted.Rows[0]["isPendingDiscipline"]);
                haveDisciplineReferral = true;
            }
        }

        return haveDisciplineReferral;
    }

    /// <summary>
    /// Reads IsAllowTeacherViewAllDiscipline from the admin table and returns 3 when there is no
    /// row.
    /// </summary>
    protected int CheckForDisciplineAccess()
    {
        string admininfotablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        int disciplineAccess = 3; //teachers don't see discipline notifications
        DataTable dt_discipline_access = DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowTeacherViewAllDiscipline FROM " + admininfotablename + ";");

        if (dt_discipline_access.Rows.Count != 0)
        {
            disciplineAccess = Convert.ToInt16(dt_discipline_access.Rows[0]["IsAllowTeacherViewAllDiscipline"]);
        }

        return disciplineAccess;
    }

    /// <summary>
    /// Shows the referral alert for a course unless its cookie says it was shown and the count has
    /// not grown. The cookie is named disciplinePopup_ plus the course value. When names were
    /// collected, a new 10-hour cookie is written and the names shown without the trailing
    /// separator. "Name1; Name2; " becomes "Name1; Name2"; with the cookie at 2, a third name
    /// alerts again.
    /// </summary>
    protected void CheckCookie(string course)
    {
        string cookieKey = "disciplinePopup_" + course;

        HttpCookie disciplinePopupCookie = Request.Cookies[cookieKey];

        bool didPopupHappen = false;


        if (disciplinePopupCookie != null)
        {
            string cookieValue = disciplinePopupCookie["didPopupHappen"];
            int totalPastDisciplines = Convert.ToInt16(disciplinePopupCookie["totalDisciplines"]);

            if (cookieValue == "true")
            {
                if (totalDisciplines <= totalPastDisciplines)
                {
                    didPopupHappen = true;
                }
            }
        }

        if (!didPopupHappen)
        {
            string disciplines = students_discipline;

            if (!string.IsNullOrEmpty(disciplines))
            {
                HttpCookie disciplinePopupCookie2 = new HttpCookie(cookieKey);
                disciplinePopupCookie2["didPopupHappen"] = "true";
                disciplinePopupCookie2["totalDisciplines"] = totalDisciplines.ToString();
                disciplinePopupCookie2.Expires = DateTime.Now.Add(new TimeSpan(10, 0, 0));
                Response.Cookies.Add(disciplinePopupCookie2);

                int length = disciplines.Length;
                disciplines = disciplines.Remove(length - 2, 2);

                string alert = "Student(s) " + disciplines + " have discipline referral(s) today.";
                ScriptManager.RegisterClientScriptBlock(System.Web.HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('" + alert + "'); </script>", false);

            }
        }
    }

    /// <summary>
    /// Download links inside the repeater are registered for full postbacks, since their handler
    /// writes the file into the response.
    /// </summary>
    protected void rpt_sec_downloadable_content_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptMgr = ScriptManager.GetCurrent(this);
        LinkButton lb_sec_downloadable_file = e.Item.FindControl("lb_sec_download_file") as LinkButton;
        if (lb_sec_downloadable_file != null)
        {
            scriptMgr.RegisterPostBackControl(lb_sec_downloadable_file);
        }
    }
    /// <summary>
    /// Returns the teacher's OfficeNotificationsTimeWindow from the preference row joined to the
    /// teacher table. The first row is read, so the teacher needs a preference row.
    /// </summary>
    private int getPreference()
    {
        int teacher = Gradebook.GetCurrentTeacherNum();
        string gradebookTeacherPreferencesTablename = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
        string sysinfoteachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT p.OfficeNotificationsTimeWindow , t.Teacher FROM " + gradebookTeacherPreferencesTablename + " p " +
            "INNER JOIN " + sysinfoteachersTablename + " t ON p.TeacherNumber = t.TeacherNumber WHERE p.TeacherNumber = " + teacher + ";");

        return Convert.ToInt32(dt.Rows[0]["OfficeNotificationsTimeWindow"]);
    }

    /// <summary>
    /// On any grid command, adds the gold alert image inside each visible office notification link.
    /// </summary>
    protected void gv_main_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        foreach (GridViewRow row in gv_main.Rows)
        {
            LinkButton img_ON = (LinkButton)row.FindControl("img_office_notification");
            if (img_ON.Visible)
            {
                System.Web.UI.WebControls.Image img = new System.Web.UI.WebControls.Image();
                img.ImageUrl = "~/images/alert_gold.png";
                img_ON.Controls.Add(img);
            }
        }
    }

    /// <summary>
    /// Picks the term to preselect. The teacher's SelectedDefaultTerm preference, with the session
    /// DefaultTermCode as fallback, is kept when today lies within that term's dates. Otherwise the
    /// terms are scanned for one containing today, skipping term 1. A match on term 2 or 3 is kept
    /// while scanning continues; any other match ends the scan. With no match the preference is
    /// returned.
    /// </summary>
    protected int LoadDefaultTermCode(string todays_date)
    {
        int UserNumber = Gradebook.GetCurrentTeacherNum();
        string preference_teacher_name = "SelectedDefaultTerm";
        string selected_default_TermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode")).ToString();
        // The preference year is 2000 plus the fall year value plus one. The account is the
        // license number padded to three digits, so 7 becomes 007.
        int year_as_of_fall_summer_included = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        string prefrence_Account = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');

        int preference_selected_default_TermCode = Convert.ToInt32(Common.LoadPreferenceTeacher(preference_teacher_name, selected_default_TermCode, UserNumber, prefrence_Account, year_as_of_fall_summer_included));

        string str_terms_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

        DataTable dt_scheduleterms = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode, StartDate, EndDate FROM " + str_terms_tablename + ";");

        DateTime todays_Date = Convert.ToDateTime(todays_date);
        Int32 int_termCode;

        bool use_default_term = true; //default TRUE if there are no dates entered for the terms, use default fall term SemTri
        if (preference_selected_default_TermCode != 0)
        {
            DataRow[] preference_selected_TermCode = dt_scheduleterms.Select("TermCode = " + preference_selected_default_TermCode.ToString());
            if (preference_selected_TermCode.Length > 0)
            {
                string termTable_startDate = preference_selected_TermCode[0]["StartDate"].ToString();
                // A blank start date is replaced by a year ahead and a blank end date by a year
                // back, so a term without dates never contains today.
                DateTime startDateToEdit = DateTime.Now.AddYears(1);
                if (termTable_startDate != "")
                {
                    startDateToEdit = Convert.ToDateTime(termTable_startDate);
                }

                string termTable_endDate = preference_selected_TermCode[0]["EndDate"].ToString();
                DateTime endDateToEdit = DateTime.Now.AddYears(-1);
                if (termTable_endDate != "")
                {
                    endDateToEdit = Convert.ToDateTime(termTable_endDate);
                }

                if (DateTime.Compare(todays_Date, startDateToEdit) >= 0 && (DateTime.Compare(todays_Date, endDateToEdit)) <= 0)
                {
                    use_default_term = false;
                }
            }
        }

        if (use_default_term == true)
        {
            foreach (DataRow dr in dt_scheduleterms.Rows)
            {
                string termTable_startDate = dr["StartDate"].ToString();
                DateTime startDateToEdit = DateTime.Now.AddYears(1);
                if (termTable_startDate != "")
                {
                    startDateToEdit = Convert.ToDateTime(termTable_startDate);
                }

                string termTable_endDate = dr["EndDate"].ToString();
                DateTime endDateToEdit = DateTime.Now.AddYears(-1);
                if (termTable_endDate != "")
                {
                    endDateToEdit = Convert.ToDateTime(termTable_endDate);
                }

                int_termCode = Convert.ToInt32(dr["TermCode"]);
                // If rows for terms 2 and 4 both contain today, term 2 is taken first, then term 4
                // replaces it and stops the scan.
                if (DateTime.Compare(todays_Date, startDateToEdit) >= 0 && (DateTime.Compare(todays_Date, endDateToEdit)) <= 0 && int_termCode != 1)
                {
                    preference_selected_default_TermCode = int_termCode;
                    if (preference_selected_default_TermCode != 2 && preference_selected_default_TermCode != 3)
                    {
                        break;
                    }
                }
            }
        }

        return preference_selected_default_TermCode;

    }

    /// <summary>
    /// Stores the selected term under the same preference name, account and year that
    /// LoadDefaultTermCode reads.
    /// </summary>
    protected void SaveDefaultTermPreference()
    {
        int UserNumber = Gradebook.GetCurrentTeacherNum();
        int year_as_of_fall_summer_included = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        string prefrence_Account = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');

        string preference_teacher_name = "SelectedDefaultTerm";
        string preference_teacher_value = ddl_CourseTerm.SelectedValue;

        Common.SavePreferenceTeacher(preference_teacher_name, preference_teacher_value, UserNumber, prefrence_Account, year_as_of_fall_summer_included);
    }

    protected void ddl_days_in_cycle_selections_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only the section list is rebuilt; the tag list and roster stay as they were until a
        // section is chosen.
        LoadTeacherCourseSections();
    }

    /// <summary>
    /// Fills the cycle-day dropdown with "All Days" (value 0) and each cycle day on which at least
    /// one section of the selected term meets. Each day runs its own query. The flex half of the
    /// UNION does not depend on the day, so any flex offering on the selected date keeps every day
    /// listed.
    /// </summary>
    protected void LoadDaysInCycle()
    {
        string sysinfodaycycletablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        string sysInfoCoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");  //name of yearly courses table
        string sysInfoCourseSecTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");  //name of yearly course sections table
        string sysInfoTermsTablename = "Static_Terms";  //new name of terms table as of version 4.3
        string gradescheduletablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string studentstablename = SqlTableDefinitions.GetAYearTablename("Students");
        string coursesectionsdaystablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");

        string flexs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
        string flexs_offering_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string flexs_offering_students_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");

        int teacher_number = Gradebook.GetCurrentTeacherNum();

        // Same date extraction from the day text as in LoadTeacherCourseSections.
        string todaysDate = ddl_DayNames.SelectedItem.Text;
        int date_dashposition = todaysDate.IndexOf("-");
        int date_pos_after_daynum = 0;
        if (date_dashposition < 10)
        {
            //we want a date like 4/4/2016 so have to remove blank space.
            date_pos_after_daynum = date_dashposition + 2;
        }
        todaysDate = Common_thread_safe.ReformatDateForMySQL(todaysDate.Substring(date_pos_after_daynum, 10)); //remove the DayNum in the front of the date

        DataTable dt_days_in_cycle_select = DataAccess.RunSqlQuerywithDataTable("SELECT 'All Days' AS DayLabels, '0' AS LineNumber UNION SELECT DayLabels, LineNumber " +
             "FROM " + sysinfodaycycletablename + " ORDER BY LineNumber ASC;");

        //we take off the rows where there are no courses that meet the criteria listed. This way we only show cycle options where there are courses to enter attendance for.
        for (int dc = 1; dc < dt_days_in_cycle_select.Rows.Count; dc++)//start at 1 to skip "All Days" row
        {
            // Unlike LoadTeacherCourseSections, this query matches the single selected term code
            // instead of the expanded term list.
            string dayCyWhere = dt_days_in_cycle_select.Rows[dc]["LineNumber"].ToString();

            string sql_select_courselist = "SELECT DISTINCT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR), 'Y', CAST(IFNULL(cs.Period, 0) AS CHAR)) AS CourseNumberSection " +
                 "FROM " + sysInfoCoursesTablename + " c " +
                 "LEFT JOIN " + sysInfoCourseSecTablename + " cs " +
                 "ON c.CourseNum = cs.CourseNum " +
                 "JOIN " + gradescheduletablename + " sg " +
                 "ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                 "LEFT JOIN " + sysInfoTermsTablename + " tc " +
                 "ON tc.TermCode = cs.TermCode " +
                 "JOIN " + studentstablename + " s ON s.StuRefNum = sg.StuRefNum " +
                 "JOIN " + coursesectionsdaystablename + " csd " +
                 "ON sg.Courses = csd.CourseNum AND sg.Sections = csd.SectionID " +
                 "WHERE (cs.Teacher = " + teacher_number.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_number + " AND cs.Teacher2GradebookAccess IN (1,2))) " +
                 "AND cs.TermCode = " + ddl_CourseTerm.SelectedValue.ToString() + " " +
                 "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                 "AND c.CourseName <> '' AND (csd.IsDayMet = 1 AND DayNumber = " + dayCyWhere + ") " +
                "UNION " +
                "SELECT o.OfferingID AS CourseNumberSection " +
                "FROM " + flexs_tablename + " f " +
                "JOIN " + flexs_offering_tablename + " o ON f.FlexScheduleID = o.FlexScheduleID " +
                "JOIN " + flexs_offering_students_tablename + " os ON o.OfferingID = os.OfferingID " +
                "JOIN " + studentstablename + " s ON os.StuRefNum = s.StuRefNum " +
                "WHERE o.TeacherNumber = " + teacher_number.ToString() + " AND DATE(f.StartDate) = '" + todaysDate + "';";

            DataTable original_coursesectionsList_dt = DataAccess.RunSqlQuerywithDataTable(sql_select_courselist);

            if (original_coursesectionsList_dt.Rows.Count == 0)
            {
                // Delete only flags the row here, so indexes stay valid until AcceptChanges
                // removes the flagged rows.
                dt_days_in_cycle_select.Rows[dc].Delete();
            }
        }

        dt_days_in_cycle_select.AcceptChanges();

        ddl_days_in_cycle_selections.DataSource = dt_days_in_cycle_select;
        ddl_days_in_cycle_selections.DataTextField = "DayLabels";
        ddl_days_in_cycle_selections.DataValueField = "LineNumber";
        ddl_days_in_cycle_selections.DataBind();
    }

    //=========Email Functions
    protected void lb_email_teachers_Click(object sender, EventArgs e)
    {
        // An empty teacher number makes EmailTeacher address every teacher of the student.
        EmailTeacher("");
    }

    /// <summary>
    /// Sends the popup's message twice: to the teachers in hdn_email_to, and as a courtesy copy to
    /// the typed reply-to address, with the same CC, BCC and attachments. From is the admin
    /// SendFromEmailAddress when valid, else the reply-to address. Attachments over 20,000,000
    /// bytes in total stop both sends with an alert; otherwise the teachers' send decides the alert
    /// and logged status.
    /// </summary>
    protected void btn_ok_send_email_teachers_Click(object sender, EventArgs e)
    {
        string senderName = Convert.ToString(Session["TeacherName"]);
        string schoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string licNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // School year text of the form N-(N+1) built from the session year, used in the log entry.
        string currentYear = (Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"])).ToString() + "-" +
        (Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

        string teacherEmail = hdn_email_to.Value;
        string from = txt_reply_to_address.Text;
        string subject = txt_email_subject.Text;
        string body = txt_email_body.Text;

        string cc = txt_cc.Text;
        string bcc = txt_bcc.Text;

        // Line breaks become <br> because both messages are sent as HTML.
        body = body.Replace("\n", "<br>");

        string sendFromEmailAddress = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
        if (!Common_thread_safe.IsValidEmailAddress(sendFromEmailAddress))
            sendFromEmailAddress = from;

        //regular email
        string filename1 = "";
        string filename2 = "";
        bool isBodyHTML = true;
        string errorMessage = "";

        MailMessage regularEmail = new MailMessage();
        if (cc != "")
        {
            // CC and BCC are comma-separated. Entries whose trimmed form is not a valid address
            // are skipped, and valid ones are added as typed.
            foreach (string s in cc.Split(','))
            {
                string address = s.ToString();
                if (Common_thread_safe.IsValidEmailAddress(address.Trim()))
                    regularEmail.CC.Add(address);
            }
        }
        if (bcc != "")
        {
            foreach (string s in bcc.Split(','))
            {
                string address = s.ToString();
                if (Common_thread_safe.IsValidEmailAddress(address.Trim()))
                    regularEmail.Bcc.Add(address);
            }
        }
        regularEmail.From = new MailAddress(sendFromEmailAddress, Common.GetSenderDisplayName(Convert.ToInt16(licNum)));
        regularEmail.ReplyToList.Add(from);
        // hdn_email_to holds several comma-separated addresses, which MailAddressCollection.Add
        // parses into separate recipients.
        regularEmail.To.Add(teacherEmail);

        regularEmail.Subject = subject;

        regularEmail.Body = body;
        regularEmail.IsBodyHtml = isBodyHTML;
        regularEmail.Priority = MailPriority.Normal;

        string status = "";

        //email to sender as courtesy copy
        MailMessage ccEmail = new MailMessage();
        if (cc != "")
        {
            foreach (string s in cc.Split(','))
            {
                string address = s.ToString();
                if (Common_thread_safe.IsValidEmailAddress(address.Trim()))
                    ccEmail.CC.Add(address);
            }
        }
        if (bcc != "")
        {
            foreach (string s in bcc.Split(','))
            {
                string address = s.ToString();
                if (Common_thread_safe.IsValidEmailAddress(address.Trim()))
                    ccEmail.Bcc.Add(address);
            }
        }
        ccEmail.From = new MailAddress(sendFromEmailAddress, Common.GetSenderDisplayName(Convert.ToInt16(licNum)));
        ccEmail.ReplyToList.Add(from);
        ccEmail.To.Add(from);

        ccEmail.Subject = subject;

        ccEmail.Body = body;
        ccEmail.IsBodyHtml = isBodyHTML;
        ccEmail.Priority = MailPriority.Normal;

        //max overall size 20mb
        float intOverallmaxsize = 20000000f;//dec
        float intOverallsize = 0f;//dec

        if (FileUpload1.HasFile == true)
        {
            intOverallsize += FileUpload1.PostedFile.ContentLength;
            filename1 = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);
            System.Net.Mail.Attachment attachment;
            // The same Attachment, wrapping the upload stream, is added to both messages.
            attachment = new System.Net.Mail.Attachment(FileUpload1.FileContent, filename1);
            regularEmail.Attachments.Add(attachment);
            ccEmail.Attachments.Add(attachment);
        }

        if (FileUpload2.HasFile == true)
        {
            intOverallsize += FileUpload2.PostedFile.ContentLength;
            filename2 = System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName);
            System.Net.Mail.Attachment attachment;
            attachment = new System.Net.Mail.Attachment(FileUpload2.FileContent, filename2);
            regularEmail.Attachments.Add(attachment);
            ccEmail.Attachments.Add(attachment);
        }

        // Two files of 12,000,000 and 9,000,000 bytes total 21,000,000 and are refused before
        // anything is sent.
        if (intOverallsize > intOverallmaxsize)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Attachment(s) Too Large", "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>", false);
            return;
        }
        else
        {
            //courtesy copy email to sender
            Common.SendEmail(ccEmail, ref errorMessage);

            //send regular email to teachers
            string sendEmailStatus = "";
            // The courtesy copy's result is not checked; only the teachers' send sets the alert
            // and the status that is logged.
            if (!Common.SendEmail(regularEmail, ref errorMessage))
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + errorMessage + "'); </script>", false);
                sendEmailStatus = "Error:  " + errorMessage;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                sendEmailStatus = "Successful";
            }

            //write to log
            string sentMessage = "<table>" +
                "<tr>" +
                "<td><b>" + currentYear + " " + schoolName + "(" + licNum.PadLeft(3, '0') + ") Email sent from Edit Schedule and Grades by user: </b>" + senderName + ". " +
                "</td></tr><tr>" +
                "<td><b>From:  </b>" + from +
                "</td></tr><tr>" +
                "<td><b>Cc: </b>" + txt_cc.Text +
                "</td></tr><tr>" +
                "<td><b>Bcc: </b>" + txt_bcc.Text +
                "</td></tr><tr>" +
                "<td><b>Subject:  </b>" + subject +
                "</td></tr><tr>" +
                "<td><b>To:  </b>" + teacherEmail +
                "</td></tr><tr>" +
                "<td><b>Body:  </b>" + body +
                "</td></tr><tr>" +
                "<td><b>Status:  </b>" + sendEmailStatus +
                "</td></tr></table>";

            // The HTML summary with From, Cc, Bcc, Subject, To, body and status is logged under
            // type 2 for this license and school year.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(2, licNum.PadLeft(3, '0'), currentYear, sentMessage, Convert.ToInt16(SqlGenericFunctions.FromPortalOrOldTeacherClient.FromNewTeacherClient), senderName);


            return;
        }
    }  //btn_send_email_Click

    /// <summary>
    /// Builds a student's schedule for the popup. There is one row per section in the gradebook's
    /// current term list, with Day1..DayN flags, a DaysGrid string of day labels, term name, sort
    /// group, teacher and room. Block courses get extra rows for following periods. The result is
    /// sorted by SemTri, Period, TermCode, DaysGrid descending and CourseName.
    /// </summary>
    protected DataTable LoadSchedule(string stu_ref, Int16 stuBuilding)
    {
        string schedstudenttablename = SqlTableDefinitions.GetAYearTablename("Students");
        string systeacherstablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string sysroomstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms", stuBuilding);
        string schedgradestablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string schedcoursestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", stuBuilding);
        string schedcoursesectablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", stuBuilding);
        string schedcoursesectionsdaystablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays", stuBuilding);
        string sysinfodaystablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle", stuBuilding);
        string str_grade_termOfStudent = "";
        int int_semtri_schedule_selected = 8;//sorting with the fall term on top

        Lic_Specs_thread_safe.SchoolSpecsData bldgSpecs = Lic_Specs.GetABuildingSpecsByBldgNum(stuBuilding);
        string str_sysyear_fallbegin = bldgSpecs.lic_yearAsOfFall.ToString();
        int int_termEdit = (Lic_Specs.GetABuildingSpecsByBldgNum(stuBuilding).lic_yearAsOfFall + 1);
        string sysYear = str_sysyear_fallbegin + int_termEdit.ToString();

        int int_dayCount = ScheduleUtils.GetDaysInWeek(sysYear, stuBuilding);
        int int_periodCount = ScheduleUtils.GetPeriodsPerDay(sysYear, stuBuilding);

        // dayName is indexed by cycle day number from 1. Entries start as a space, and a blank
        // label is replaced by the day number.
        string[] dayName = new string[int_dayCount + 1];
        for (int n = 0; n <= int_dayCount; n++)
        {
            dayName[n] = " ";
        }

        DataTable daysdt = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, DayLabels FROM " + sysinfodaystablename + " ORDER BY LineNumber ASC;");
        foreach (DataRow dr in daysdt.Rows)
        {
            Int16 idx = Convert.ToInt16(dr["LineNumber"].ToString());
            dayName[idx] = dr["DayLabels"].ToString();
            if (dayName[idx].Trim().Length <= 0) dayName[idx] = idx.ToString();
        }

        //gradebook currentterm codes for terms matching range selected    
        str_grade_termOfStudent = Gradebook.GetGradeTermCodeListFromDefaultTermCodeExamsIncluded(Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode")));

        int_semtri_schedule_selected = GetSemTriSortPreference(stuBuilding);

        string cur_termqry = "";

        string sqlWhere_stuRef = "AND s.StuRefNum = " + stu_ref + " ";
        string sql_select_schedule = "SELECT ";
        int schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Newer school years display UserCourseID as the course number; older ones display the
        // schedule's course number.
        if (schoolYear >= 2021)
        {
            sql_select_schedule += " c.UserCourseID AS CourseNumDisplay ";
        }
        else
        {
            sql_select_schedule += " sg.Courses AS CourseNumDisplay ";
        }
        sql_select_schedule += ", cs.Period , c.CourseName , c.BlockLength , cs.TermCode , SPACE(12) AS TermName ";

        // One SUM per cycle day turns the day join into Day1..DayN columns, so grouping by
        // student, course and section gives one row per section.
        for (int d = 1; d <= int_dayCount; d++)
        {
            sql_select_schedule = sql_select_schedule + ", SUM(IF(csd.DayNumber=" + d.ToString() + ", csd.IsDayMet, 0)) AS Day" + d.ToString();
        }

        sql_select_schedule = sql_select_schedule + ", SPACE(12) AS DaysGrid , t.Teacher , t.TeacherNumber , r.Room " +
            ", 0 AS SemTri FROM " + schedgradestablename + " sg " +
            "JOIN " + schedstudenttablename + " s ON sg.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + schedcoursesectablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
            "LEFT JOIN " + schedcoursestablename + " c ON cs.CourseNum = c.CourseNum " +
            "LEFT JOIN " + schedcoursesectionsdaystablename + " csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID " +
            "LEFT JOIN " + systeacherstablename + " t ON cs.Teacher = t.TeacherNumber " +
            "LEFT JOIN " + sysroomstablename + " r ON cs.Room = r.RoomNumber " +
            "WHERE cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL " +
            "AND cs.TermCode IN ( " + str_grade_termOfStudent + " ) " + sqlWhere_stuRef + " " + cur_termqry + " " +
            "GROUP BY sg.StuRefNum, sg.Courses, sg.Sections ORDER BY sg.StuRefNum, cs.Period;";

        DataTable dt_schedule = DataAccess.RunSqlQuerywithDataTable(sql_select_schedule);

        //start editing duplicates for block courses
        DataTable schedEntryFix_dt = dt_schedule.Clone();

        foreach (DataRow dr in dt_schedule.Rows)
        {
            // With labels A to D and meetings on days 1 and 3, DaysGrid becomes "A C ", one slot
            // per day.
            string tempDaysGrid = "";
            for (int d = 1; d <= int_dayCount; d++)
            {
                if (Convert.ToBoolean(Convert.ToInt16(dr["Day" + d.ToString()].ToString())) == true)
                {
                    tempDaysGrid = tempDaysGrid + dayName[d];
                }
                else
                {
                    tempDaysGrid = tempDaysGrid + " ";
                }
            }
            dr["DaysGrid"] = tempDaysGrid;

            int tempTermcode = Convert.ToInt16(dr["TermCode"].ToString());
            string termName = ScheduleUtils_thread_safe.GenerateTermDisplayName(tempTermcode, tempTermcode);
            dr["TermName"] = termName;

            // The building's sort preference from GetSemTriSortPreference decides the SemTri group
            // used as the first sort key.
            dr["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(int_semtri_schedule_selected, tempTermcode);

            tempTermcode = Convert.ToInt16(dr["BlockLength"].ToString());
            if (tempTermcode > 0)
            {
                // tempTermcode now holds BlockLength. A block length of 2 starting in period 3
                // adds rows for periods 4 and 5 when the building has at least 5 periods; copies
                // carry BlockLength 0.
                for (int i = 1; i <= tempTermcode; i++)
                {
                    int tempPeriod = Convert.ToInt16(dr["Period"].ToString()) + i;
                    if (tempPeriod <= int_periodCount)
                    {
                        DataRow duplicateRow = schedEntryFix_dt.NewRow();
                        duplicateRow["CourseNumDisplay"] = dr["CourseNumDisplay"].ToString();
                        duplicateRow["Period"] = tempPeriod;
                        duplicateRow["CourseName"] = dr["CourseName"].ToString();
                        duplicateRow["BlockLength"] = 0;
                        duplicateRow["TermCode"] = dr["TermCode"].ToString();
                        duplicateRow["TermName"] = dr["TermName"].ToString();
                        duplicateRow["SemTri"] = dr["SemTri"].ToString();

                        duplicateRow["TermName"] = dr["TermName"].ToString();
                        duplicateRow["DaysGrid"] = dr["DaysGrid"].ToString();
                        duplicateRow["Teacher"] = dr["Teacher"].ToString();
                        duplicateRow["Room"] = dr["Room"].ToString();
                        for (int d = 1; d <= int_dayCount; d++)
                        {
                            duplicateRow["Day" + d.ToString()] = dr["Day" + d.ToString()].ToString();
                        }
                        schedEntryFix_dt.Rows.Add(duplicateRow);
                    }
                }
            }
        }

        foreach (DataRow dr in schedEntryFix_dt.Rows)
        {
            dt_schedule.ImportRow(dr);
        }

        // The sort goes through the default view, and ToTable returns the rows in that order.
        dt_schedule.DefaultView.Sort = "SemTri, Period, TermCode, DaysGrid DESC, CourseName";
        schedEntryFix_dt = dt_schedule.DefaultView.ToTable();
        return schedEntryFix_dt;
    }/*Get_Sched_Datatable*/

    protected void lb_email_this_teacher_Click(Object sender, EventArgs e)
    {
        EmailTeacher(((LinkButton)sender).CommandArgument);
    }

    /// <summary>
    /// Prepares the email popup for the student in hdn_stuRefNum. With an empty teacher number it
    /// lists the teachers of all sections in the current term list, current teacher first; the
    /// first row's email goes into CC and is left out of To. A number uses only that teacher.
    /// Duplicate and blank emails are skipped; no recipients disables every input.
    /// </summary>
    protected void EmailTeacher(string teacherNumber)
    {
        string schedstudenttablename = SqlTableDefinitions.GetAYearTablename("Students");
        string schedgradestablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string schedcoursestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string schedcoursesectablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string systeacherstablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        txt_reply_to_address.Text = "";
        txt_cc.Text = "";
        txt_bcc.Text = "";
        lbl_teachers_data.Text = "";
        hdn_email_to.Value = "";
        txt_email_subject.Text = "";
        long stu_ref = Convert.ToInt64(hdn_stuRefNum.Value);
        string str_termOfStudent = Gradebook.GetGradeTermCodeListFromDefaultTermCodeExamsIncluded(Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode")));

        string sqlWhereTeacherNumber;
        if (teacherNumber == "")
        {
            int current_teacher_number = Gradebook.GetCurrentTeacherNum();
            // The comparison yields 1 for the current teacher's rows and 0 otherwise, so DESC puts
            // the current teacher first.
            sqlWhereTeacherNumber = " ORDER BY (t.TeacherNumber = " + current_teacher_number + " ) DESC ; ";//putting logged in teacher first in dropdown list
        }
        else
        {
            long teacherNumberValue;
            long.TryParse(teacherNumber, out teacherNumberValue);
            sqlWhereTeacherNumber = " AND t.TeacherNumber = " + teacherNumberValue.ToString() + " ; ";
        }
        //show only grade terms in gradebook
        DataTable scheduleDT = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , c.CourseNum , c.CourseName , c.CourseTermType , cs.TermCode , cs.Teacher AS TeacherNumber , t.Teacher , t.Email , CONCAT(s.FirstName, ' ', s.LastName) AS FullName  " +
            "FROM " + schedstudenttablename + " s " +
            "JOIN " + schedgradestablename + " sg ON s.StuRefNum = sg.StuRefNum " +
            "JOIN " + schedcoursestablename + " c ON c.CourseNum = sg.Courses " +
            "JOIN " + schedcoursesectablename + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections " +
            "JOIN " + systeacherstablename + " t ON cs.Teacher = t.TeacherNumber " +
            "WHERE s.StuRefNum = " + stu_ref + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
            "AND cs.TermCode IN (" + str_termOfStudent + ") " + sqlWhereTeacherNumber);

        if (teacherNumber == "" && scheduleDT.Rows.Count > 0)
        {
            txt_cc.Text = scheduleDT.Rows[0]["Email"].ToString();
        }

        string t_emails = "";
        string t_lastNames = "";
        for (int i = 0; i < scheduleDT.Rows.Count; i++)
        {
            if (scheduleDT.Rows[i]["Email"].ToString() != txt_cc.Text)
            {
                string lastname = scheduleDT.Rows[i]["Teacher"].ToString();
                string email = scheduleDT.Rows[i]["Email"].ToString();
                // Contains on the growing list skips an address that is already included.
                if ((email.Trim()) != "" && !t_emails.Contains(email.Trim()))
                {
                    t_lastNames = t_lastNames + "\"" + lastname + "\", ";
                    t_emails = t_emails + email + ",";
                }
            }
        }

        if (t_emails == "")
        {
            txt_reply_to_address.Enabled = false;
            txt_email_subject.Enabled = false;
            txt_email_body.Enabled = false;
            btn_send_email_teachers.Enabled = false;
            txt_cc.Enabled = false;
            txt_bcc.Enabled = false;
        }
        else
        {
            // Removes the trailing ", " from the names and the trailing comma from the addresses.
            t_lastNames = t_lastNames.Remove(t_lastNames.Length - 2, 2);
            lbl_teachers_data.Text = t_lastNames;
            t_emails = t_emails.Remove(t_emails.Length - 1, 1);
            hdn_email_to.Value = t_emails;

            txt_reply_to_address.Enabled = true;
            txt_email_subject.Enabled = true;
            txt_email_body.Enabled = true;
            btn_send_email_teachers.Enabled = true;

            txt_cc.Enabled = true;
            txt_bcc.Enabled = true;

            // The subject defaults to the student's full name from the first row.
            txt_email_subject.Text = scheduleDT.Rows[0]["FullName"].ToString();
        }

        mpe_email_teachers.Show();

    }

    /// <summary>
    /// Closing the email popup reopens the info popup for the student stored in the button's
    /// CommandArgument.
    /// </summary>
    protected void btn_close_email_teachers_Click(object sender, EventArgs e)
    {
        Button btn = (Button)sender;
        ShowStudentInfo(btn.CommandArgument);
    }

    //=========Email Functions
    protected int GetSemTriSortPreference(int stuBuilding)
    {
        int sortPref = 0;

        string curTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", stuBuilding);
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT SortScheduleByPreference FROM " + curTableName);

        if (dt.Rows.Count > 0)
        {
            sortPref = Convert.ToInt32(dt.Rows[0]["SortScheduleByPreference"].ToString());
        }

        return sortPref;
    }

    /// <summary>
    /// Switching the attendance type changes both the day list and the terms offered, so the whole
    /// course chain reloads in dependency order.
    /// </summary>
    protected void rbl_attendance_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadDays();
        LoadCurrentTerms();

        LoadDaysInCycle();
        LoadTeacherCourseSections();
        FilterTagGroupDDLChoices(ddl_courses.SelectedValue);

        LoadStudentsOfThisSection(ddl_courses.SelectedValue, ddl_DayNames.SelectedValue, ddl_tag_group.SelectedValue);
    }
}
