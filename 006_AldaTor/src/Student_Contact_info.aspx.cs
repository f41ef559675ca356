/*
 * Serves a teacher-facing page where a student is found through a load-on-demand combo box and
 * their family contacts, phones, emails, siblings, comments, masked password, tag, photo, today's
 * discipline referral, teacher-visible health history and shared medical emergency plans are
 * shown. Page_Load reads the admin settings once, wc_student_ItemsRequested fills the combo
 * through LoadStudents, and wc_students_SelectedIndexChanged resolves the chosen StudentID to a
 * StuRefNum and hands it to stuContact_Info, which binds every panel. Values that must survive
 * postbacks are kept in ViewState-backed properties and the hdn_stuRefNum hidden field. The
 * download handlers read the student from that hidden field and stream files in full postbacks.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using MySql.Data.MySqlClient;
using LanroVan;
using AldaTor;
using GalvoNor;
using Telerik.Web.UI;
using JMCstaticdata;
using ZENRETIXFormat;
using System.Collections.Generic;

public partial class Homeroom_Student_Contact_info : System.Web.UI.Page
{
    #region --Variables--
    /// <summary>
    /// Plain field, not kept in ViewState, so it holds a value only during the request in which
    /// wc_students_SelectedIndexChanged runs; on every other postback it is null.
    /// </summary>
    string sturefnum;
    /// <summary>
    /// Decrypted password of the student currently shown, kept in ViewState so
    /// lb_show_password_Click can reveal or re-mask it on a later postback; reads as an empty
    /// string until stuContact_Info sets it.
    /// </summary>
    public string student_password
    {
        get
        {
            if (ViewState["student_password"] == null)
            {
                return "";
            }
            return (string) ViewState["student_password"];
        }

        set
        {
            ViewState["student_password"] = value;
        }
    }
    string studentname;
    /// <summary>
    /// Id of today's most recent discipline referral, set by CheckForDisciplineReferralToday and
    /// read in stuContact_Info. It is an AutoSequenceID from the Discipline table or an
    /// IncomingDisciplineReferralID, depending on isPendingDiscipline, and reads as 0 when unset.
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

        set
        {
            ViewState["referralID"] = value;
        }
    }
    /// <summary>
    /// Tells stuContact_Info which table referralID belongs to: true for the incoming (pending)
    /// referrals table, false for finished Discipline rows. The getter and setter share the
    /// ViewState key with a lowercase "d", so both must change together.
    /// </summary>
    public bool isPendingDiscipline
    {
        get
        {
            if (ViewState["isPendingdiscipline"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["isPendingdiscipline"];
            }

        }

        set
        {
            ViewState["isPendingdiscipline"] = value;
        }
    }
    /// <summary>
    /// Discipline visibility level, set once on first load from the admin setting and reused on
    /// postbacks. The default of 3 makes CheckForDisciplineReferralToday skip its lookup, and 0
    /// limits that lookup to referrals by the signed-in teacher.
    /// </summary>
    public int discipline_access
    {
        get
        {
            if (ViewState["discipline_access"] == null)
            {
                return 3;
            }
            else
            {
                return (int)ViewState["discipline_access"];
            }

        }

        set
        {
            ViewState["discipline_access"] = value;
        }
    }

    #endregion
    #region --Page-Load--
    protected void Page_Load(object sender, EventArgs e)
    {


        // Setup runs only on the first request; postbacks keep these control states and the
        // ViewState value of discipline_access.
        if (!Page.IsPostBack)
        {
            // Response.Redirect with a single argument ends the response, so nothing below runs
            // when the homeroom module is hidden.
            if (Lic_Specs.IsHideHomeroomModuleInTeacherSWClient())
            {
                Response.Redirect("~/Default.aspx");
            }


            // Convert.ToInt32 turns a missing session value into 0, so only a positive
            // SubstituteNumber counts as a substitute. Convert.ToBoolean turns a missing access
            // flag into false, which redirects such a substitute.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0)
            {
                if (!Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
                {
                    HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }
            }

            wc_students.Enabled = true;
            cb_all_students.Checked = false;
            // Stored through the ViewState property so later postbacks do not query the admin
            // table again.
            discipline_access = CheckForTeacherAccess();
            // Printing stays disabled until a student is selected;
            // wc_students_SelectedIndexChanged enables it.
            btn_print_Contacts.Enabled = false;
        }
    }

    /// <summary>
    /// Reads the first row of the year and building admin table. It returns
    /// IsAllowTeacherViewAllDiscipline as an int and shows the all-students option only when
    /// IsAllowTeachersSelectAllStudents is true. With no row it returns 3 and leaves the option
    /// hidden.
    /// </summary>
    protected int CheckForTeacherAccess()
    {
        string table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        int discipline_access = 3;
        // Hidden by default, so the all-students checkbox appears only when the setting below
        // turns it on.
        ph_all_students.Visible = false;

        DataTable dt_access = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowTeacherViewAllDiscipline, IsAllowTeachersSelectAllStudents FROM " + table + ";");

        if (dt_access.Rows.Count != 0)
        {
            // Convert.ToInt16 result widens to int; the value is compared with 3 and 0 in
            // CheckForDisciplineReferralToday.
            discipline_access = Convert.ToInt16(dt_access.Rows[0]["IsAllowTeacherViewAllDiscipline"]);

            if (Convert.ToBoolean(dt_access.Rows[0]["IsAllowTeachersSelectAllStudents"]))
            {
                ph_all_students.Visible = true;
            }
        }
        return discipline_access;
    }

    protected void cb_all_students_OnCheckChanged(object sender, EventArgs e)
    {
        Boolean isCheck = cb_all_students.Checked;
    }

    /// <summary>
    /// Builds one MySQL UNION of two SELECTs over the current building, both excluding grade 98 and
    /// applying the same name/ID filter. When the checkbox is set, the union covers every student
    /// in the building. Otherwise it covers students in sections the teacher teaches, or co-teaches
    /// with Teacher2GradebookAccess = 2, plus students whose Homeroom or Homeroom2 is the teacher.
    /// UNION drops identical rows, so a student found both ways is listed once.
    /// </summary>
    protected DataTable LoadStudents(string limit, string filterString)
    {
        string vt_students = SqlTableDefinitions.GetAYearTablename("Students");
        string vt_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string vt_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string vt_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        int id_teacher = Gradebook.GetCurrentTeacherNum();

        string sql_load_students = "";

        // With an empty filter, any non-empty limit is replaced by "LIMIT 500" and an empty limit
        // becomes "LIMIT 100000"; with text the caller's limit is kept. For example, "LIMIT 150"
        // from wc_student_ItemsRequested stays 150 for "smi" but becomes 500 for an empty box.
        if (filterString.Length == 0 && limit.Length > 0)
        {
            limit = "LIMIT 500";
        }
        else if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }

        filterString = GalmeNia.Common_thread_safe.StringCleaner(filterString);
        // Matches the text anywhere in "Last, First Middle*" or in StudentID. The asterisk is
        // always part of the matched string, whatever IsMember is. An empty filter yields LIKE
        // '%%', which matches every non-null value.
        string vs_filter = " AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE " + "'%" + filterString + "%' OR StudentID LIKE " + "'%" + filterString + "%')";

        if (cb_all_students.Checked)
        {
            // FullName adds a trailing asterisk when IsMember is not 1. The final ORDER BY and
            // LIMIT apply to the whole union in MySQL, and sorting strips apostrophes so "O'Neil"
            // sorts as "ONeil".
            sql_load_students = "" +
            "SELECT CAST(s.StudentID AS CHAR) AS StudentID " +
            ", s.StuRefNum " +
            ", s.LastName " +
            ", s.FirstName " +
            ", s.MiddleName " +
            ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName " +
            ", s.IsMember " +
            ", s.Grade " +
            ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade" +
            " FROM " + vt_students + " s" +
            " JOIN " + vt_grades + " sg ON sg.StuRefNum = s.StuRefNum" +
            " JOIN " + vt_sections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections" +
            " WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + "" +
            " AND s.Grade <> 98" +
            vs_filter +
            " GROUP BY s.StuRefNum" +
            " UNION " +
            "SELECT CAST(StudentID AS CHAR) AS StudentID " +
            ", s.StuRefNum" +
            ", s.LastName " +
            ", s.FirstName " +
            ", s.MiddleName " +
            ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName " +
            ", s.IsMember " +
            ", s.Grade " +
            ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade" +
            " FROM " + vt_students + " s" +
            " WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + "" +
            " AND s.Grade <> 98" +
            vs_filter +
            " GROUP BY StuRefNum" +
            " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName " + limit + ";";
        }
        else
        {
            // Teacher-scoped version: the first half joins schedule rows to sections taught by the
            // teacher, and the second half adds the teacher's homeroom students, which may have no
            // schedule rows.
            sql_load_students = "" +
            "SELECT CAST(s.StudentID AS CHAR) AS StudentID " +
            ", s.StuRefNum " +
            ", s.LastName " +
            ", s.FirstName " +
            ", s.MiddleName " +
            ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName " +
            ", s.IsMember " +
            ", s.Grade " +
            ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade" +
            " FROM " + vt_students + " s" +
            " JOIN " + vt_grades + " sg ON sg.StuRefNum = s.StuRefNum" +
            " JOIN " + vt_sections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections" +
            " WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + "" +
            " AND s.Grade <> 98" +
            " AND (cs.Teacher = " + id_teacher + " OR (cs.AdditionalTeacher1 = " + id_teacher + " AND cs.Teacher2GradebookAccess = 2))" +
            vs_filter +
            " GROUP BY s.StuRefNum" +
            " UNION " + "" +
            "SELECT CAST(StudentID AS CHAR) AS StudentID " +
            ", s.StuRefNum" +
            ", s.LastName " +
            ", s.FirstName " +
            ", s.MiddleName " +
            ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName " +
            ", s.IsMember " +
            ", s.Grade " +
            ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade" +
            " FROM " + vt_students + " s" +
            " WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + "" +
            " AND s.Grade <> 98" +
            " AND (s.Homeroom = " + id_teacher + " OR s.Homeroom2 = " + id_teacher + ")" +
            vs_filter +
            " GROUP BY StuRefNum" +
            " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName " + limit + ";";
        }
        DataTable dtStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_load_students);
        return dtStudents;
    }

    /// <summary>
    /// Load-on-demand handler for the combo: e.Text is what the user has typed, and each returned
    /// row becomes an item with FullName as text and StudentID as value, which
    /// wc_students_SelectedIndexChanged reads back.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Passed as "LIMIT 150", but LoadStudents keeps it only when the typed text is non-empty.
        string limit = "LIMIT ";
        int defaultLimit = 150;
        limit += defaultLimit.ToString();

        DataTable dtStudents = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dtStudents;
        wc_students.DataBind();
    }

    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string vt_student_info = SqlTableDefinitions.GetAYearTablename("Students");
        string studentID = wc_students.SelectedValue;
        long studentIDNum;

        // An empty or non-numeric value leaves the page unchanged; only the parsed number goes
        // into the lookup query.
        if (studentID.Length > 0 && long.TryParse(studentID, out studentIDNum))
        {
            DataTable stu_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, CONCAT(LastName, ', ', FirstName) AS FullName FROM " + vt_student_info + " WHERE StudentID=" + studentIDNum.ToString());

            if (stu_info.Rows.Count > 0)
            {
                // These fields feed StudentRefNum, StudentName and LoadMedicalEmergencyPlan during
                // this request only.
                sturefnum = stu_info.Rows[0]["StuRefNum"].ToString();
                studentname = stu_info.Rows[0]["FullName"].ToString();
                // The hidden field carries StuRefNum to later postbacks, where both download
                // handlers read it.
                hdn_stuRefNum.Value = sturefnum;
                // Convert.ToInt64 requires StuRefNum to be numeric; stuContact_Info binds every
                // panel for this student.
                stuContact_Info(Convert.ToInt64(sturefnum));
                // Clearing the selection and text lets the next search start from an empty box.
                wc_students.SelectedValue = "";
                wc_students.Text = "";
                btn_print_Contacts.Enabled = true;

                // Refreshes the top panel in the partial postback; stuContact_Info refreshes the
                // info, header, health and medical panels itself.
                update_panel_top.Update();
            }
        }
    }

    /// <summary>
    /// Returns the value set earlier in the same request, or null on any other postback.
    /// </summary>
    protected string StudentRefNum()
    {
        return sturefnum;
    }

    /// <summary>
    /// Same lifetime as StudentRefNum: set only in wc_students_SelectedIndexChanged.
    /// </summary>
    protected string StudentName()
    {
        return studentname;
    }

    /// <summary>
    /// Loads the selected student's data in fixed steps: contacts (or a contact-less fallback), the
    /// discipline banner, emails, siblings and phones linked by FamRefNum, then health history and
    /// medical emergency plans. Each step binds its controls and calls Update on its panel.
    /// </summary>
    protected void stuContact_Info(Int64 StuRefNum)
    {
        string vt_student_info = SqlTableDefinitions.GetAYearTablename("Students");
        // These tables are named directly, unlike the year or building tables resolved through
        // SqlTableDefinitions.
        string vt_fam_stu_ref = "StuContactRef";
        string vt_contacts = "Contacts";
        string vt_contact_phones = "ContactsPhones";
        string vt_phones_types = "static_phonetypes";
        string vt_health_history = "HealthHistory";
        string vt_static_health_type = "static_healthhistorycodes";
        string vt_static_health_subselection = "static_healthhistorysubselections";
        string vt_healthhistory_type_access = "healthaccessibility";
        string vt_student_contact_other_info = "StuContactRefOther";
        string vt_uploaded_files = "uploadedfiles";
        string vt_tags = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        string vt_discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string vt_incoming_discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");

        // Returns one row per contact of the student linked with RecordType 1, repeating the
        // student fields in each row. The inner joins mean a student with no such contact or no
        // StuContactRefOther row gets zero rows. CurrentAge truncates days/365.25; for example,
        // 3652 days gives 9.998, shown as 9. FamRefNum is cast to unsigned to line up with the
        // UInt64 FamRefNum columns used for the relations below.
        string sql_contact_info = "" +
        "SELECT CAST(c.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum " +
        ", s.StuRefNum " +
        ", scf.FamilyNumber " +
        ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
        ", s.FirstName " +
        ", s.LastName " +
        ", s.DateOfBirth " +
        ", TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrentAge " +
        ", CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName " +
        ", c.Address AS ContactAddress " +
        ", c.Address2 AS ContactAddress2 " +
        ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS ContactAddressCSZ " +
        ", c.Email " +
        ", c.Email2 " +
        ", c.Email3 " +
        ", c.Email4 " +
        ", c.Email5 " +
        ", c.Email6 " +
        ", c.Email7 " +
        ", c.Email8 " +
        ", scro.TeacherComments " +
        ", scro.SpecialEdComments " +
        ", scro.ShareSpecialEdCommentsWithTeachers " +
        ", scro.CellPhoneNumber" +
        ", scro.StudentPassword" +
        ", tag.Tag" +
        ", (CASE WHEN s.PhotoFilePath IS NULL THEN '../images/NoPhoto.png' ELSE s.PhotoFilePath END) AS PhotoFilePath" +

        " FROM " + vt_student_info + " s" +
        " JOIN " + vt_fam_stu_ref + " scf ON s.StuRefNum = scf.StuRefNum" +
        " JOIN " + vt_contacts + " c ON c.FamRefNum = scf.FamRefNum" +
        " JOIN " + vt_student_contact_other_info + " scro ON s.StuRefNum = scro.StuRefNum" +
        " LEFT JOIN " + vt_tags + " tag ON tag.TagNumber = s.TagNumber" +
        " WHERE scf.RecordType = 1 AND s.StuRefNum = " + StuRefNum + ";";

        /** Start: Load Contact Information  **/
        DataTable stu_contact_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_contact_info);

        // With at least one contact row the full layout is built; otherwise the else branch shows
        // student fields with an empty contact list.
        if (stu_contact_info.Rows.Count > 0)
        {
            // Student-level values come from row 0 because every row repeats them.
            lbl_student_name.Text = stu_contact_info.Rows[0]["StudentName"].ToString();
            lbl_Student_Selected.Visible = true;
            string dt_student_birthdate = stu_contact_info.Rows[0]["DateOfBirth"].ToString();
            string dt_student_age = stu_contact_info.Rows[0]["CurrentAge"].ToString();
            // CurrentAge is NULL, and so "", when DateOfBirth is NULL; otherwise the label reads
            // "<birthdate> (9)" for an age of 9.
            if (dt_student_age == "")
            { 
                lbl_birthdate_data.Text = dt_student_birthdate; 
            }
            else { lbl_birthdate_data.Text = dt_student_birthdate + " (" + dt_student_age + ")"; }

            // The stored password is decrypted and kept in ViewState for the show/hide toggle, and
            // the label shows one asterisk per character, so "abc12" appears as "*****". The link
            // is shown only when a password exists.
            string encryptedStudentPassword = stu_contact_info.Rows[0]["StudentPassword"].ToString();
            if (encryptedStudentPassword != "")
            {
                string decryptedStudentPassword = AESEncryption.DecryptPassword(encryptedStudentPassword, (short)AESEncryption.AppAESIDs.HomeroomStudentContactInfo);
                student_password = decryptedStudentPassword;

                string maskPassword = "";
                for (int cntr = 0; cntr < decryptedStudentPassword.Length; cntr++)
                {
                    maskPassword += "*";
                }
                lbl_student_password_data.Text = maskPassword;
                lb_show_password.Visible = true;
            }
            else
            {
                lb_show_password.Visible = false;
                lbl_student_password_data.Text = "";
            }
            // Tag comes from a LEFT JOIN, so a student with no tag shows an empty label.
            lbl_student_tag_data.Text = stu_contact_info.Rows[0]["Tag"].ToString();

            //Load Student Photo
            LoadStudentPhoto(stu_contact_info);
            //student's info
            lbl_birthdate.Visible = true;
            lbl_birthdate_data.Visible = true;
            lbl_student_password.Visible = true;
            lbl_teacher_comment.Visible = true;
            lbl_student_tag.Visible = true;
            img_student_photo.Visible = true;

            string studentCell = stu_contact_info.Rows[0]["CellPhoneNumber"].ToString();
            lbl_StudentCellData.Text = studentCell;

            lbl_StudentCell.Visible = true;
            lbl_StudentCellData.Visible = true;
            lbl_teacher_comment_data.Text = stu_contact_info.Rows[0]["TeacherComments"].ToString();
            lbl_special_ed_comment_data.Text = stu_contact_info.Rows[0]["SpecialEdComments"].ToString();

            // The special-ed comments section and its attached files appear only when the share
            // flag is true.
            if (Convert.ToBoolean(stu_contact_info.Rows[0]["ShareSpecialEdCommentsWithTeachers"]))
            {
                ph_special_ed_comment.Visible = true;

                // Any exception while listing the files is ignored, so the rest of the contact
                // data still loads.
                try
                {
                    // Lists non-deleted files attached to this student's SpecialEdComments, in
                    // SortOrder and then name order; lb_sec_download_file_Click later fetches one
                    // by FileUploadID with the same table and column filters.
                    string sql_downloadable_content = "SELECT FileUploadID , FileName " +
                        "FROM " + vt_uploaded_files + " WHERE StuRefNum = " + StuRefNum + " AND TableName = 'StuContactRefOther' AND ColumnName = 'SpecialEdComments' AND isDeleted = 0 ORDER BY SortOrder ASC, FileName ASC;";

                    DataTable dt_downloadable_content = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_downloadable_content);
                    rpt_sec_downloadable_content.DataSource = dt_downloadable_content;
                    rpt_sec_downloadable_content.DataBind();
                }
                catch (Exception ex) { }
            }
            else
            {
                ph_special_ed_comment.Visible = false;
            }


            // The call also sets referralID and isPendingDiscipline, which the branches below
            // read, so it must run first.
            if (CheckForDisciplineReferralToday(StuRefNum))
            {

                // Finished referrals live in the Discipline table with a ReportingPerson column;
                // pending ones live in the incoming referrals table with a Teacher column.
                if (!isPendingDiscipline)
                {
                    // Looks up the referral chosen by CheckForDisciplineReferralToday, again
                    // requiring IsFinished = 1 and the same student.
                    string sql_load_discipline_referral = "SELECT d.ReportingPerson, d.DateAndTime, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName FROM "
                                                + vt_discipline + " d JOIN " + vt_student_info + " s ON d.StuRefNum = s.StuRefNum" +
                                                " WHERE d.AutoSequenceID = " + referralID + " AND d.StuRefNum = " + StuRefNum + " AND d.IsFinished = 1;";

                    DataTable dt_discplineReferral = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_load_discipline_referral);

                    if (dt_discplineReferral.Rows.Count != 0)
                    {
                        DateTime v_date = Convert.ToDateTime(dt_discplineReferral.Rows[0]["DateAndTime"]);
                        // "h:mm tt" formats 14:05 as "2:05 PM".
                        string time_of_discipline = v_date.ToString("h:mm tt");
                        string report_person = dt_discplineReferral.Rows[0]["ReportingPerson"].ToString();
                        string student_name = dt_discplineReferral.Rows[0]["StudentName"].ToString();
                        // The label renders its text as HTML, so the two <br> tags add spacing
                        // under the message.
                        lbl_discipline_referral.Text = "A discipline referral for " + student_name + " at " + time_of_discipline + " today was reported by " + report_person + ".<br><br>";
                        ph_discipline_referral.Visible = true;
                    }
                }
                else
                {
                    // Pending referrals are matched on IncomingDisciplineReferralID, the same id
                    // CheckForDisciplineReferralToday aliased as AutoSequenceID.
                    string sql_load_discipline_referral = "SELECT pd.Teacher, pd.DateAndTime, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName FROM "
                                                    + vt_incoming_discipline + " pd JOIN " + vt_student_info + " s ON pd.StuRefNum = s.StuRefNum" +
                                                    " WHERE pd.IncomingDisciplineReferralID = " + referralID + " AND pd.StuRefNum = " + StuRefNum + ";";

                    DataTable dt_discplineReferral = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_load_discipline_referral);

                    if (dt_discplineReferral.Rows.Count != 0)
                    {
                        DateTime v_date = Convert.ToDateTime(dt_discplineReferral.Rows[0]["DateAndTime"]);
                        string time_of_discipline = v_date.ToString("h:mm tt");
                        string report_person = dt_discplineReferral.Rows[0]["Teacher"].ToString();
                        string student_name = dt_discplineReferral.Rows[0]["StudentName"].ToString();
                        lbl_discipline_referral.Text = "A discipline referral for " + student_name + " at " + time_of_discipline + " today was reported by " + report_person + ".<br><br>";
                        ph_discipline_referral.Visible = true;
                    }
                }
            }
            else
            {
                // Clears the banner so a referral from a previously shown student does not stay on
                // screen.
                lbl_discipline_referral.Text = "";
                ph_discipline_referral.Visible = false;
            }

            /******************************
             * Start Siblings and email Info
             ******************************/

            DataColumn col;

            // Create the siblings tables
            DataTable dtSiblings_Tbl = new DataTable();

            // Sibling rows keyed by FamRefNum as UInt64, the type the FamRefNum3 relation needs to
            // match.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.UInt64");
            col.ColumnName = "FamRefNum";
            dtSiblings_Tbl.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "StudentNameGrade";
            dtSiblings_Tbl.Columns.Add(col);

            //Create the email table
            DataTable dtEmails_Tbl = new DataTable();

            // One row per non-empty email slot of each contact, keyed by the contact's FamRefNum
            // for the FamRefNum2 relation.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.UInt64");
            col.ColumnName = "FamRefNum";
            dtEmails_Tbl.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Email";
            dtEmails_Tbl.Columns.Add(col);

            //Initialize the FamRefnum string, to be used to grab the phone number data
            string FamRefnums = "";
            // Check for emails and grab the sibling info
            for (int i = 0; i < stu_contact_info.Rows.Count; i++)
            {
                // Builds a comma-separated id list for the phone query; contacts 12 and 34 give
                // "12,34,".
                UInt64 famRefNum = Convert.ToUInt64(stu_contact_info.Rows[i]["FamRefNum"]);
                FamRefnums += famRefNum + ",";

                // A NULL email converts to "", so the checks below skip it like an empty one.
                string email1 = (stu_contact_info.Rows[i]["Email"]).ToString();
                string email2 = (stu_contact_info.Rows[i]["Email2"]).ToString();
                string email3 = (stu_contact_info.Rows[i]["Email3"]).ToString();
                string email4 = (stu_contact_info.Rows[i]["Email4"]).ToString();
                string email5 = (stu_contact_info.Rows[i]["Email5"]).ToString();
                string email6 = (stu_contact_info.Rows[i]["Email6"]).ToString();
                string email7 = (stu_contact_info.Rows[i]["Email7"]).ToString();
                string email8 = (stu_contact_info.Rows[i]["Email8"]).ToString();

                // If email1 is not empty, add it to the email datatable
                if (email1 != "")
                {
                    DataRow newRow = dtEmails_Tbl.NewRow();
                    newRow["FamRefNum"] = famRefNum;
                    newRow["Email"] = email1;
                    dtEmails_Tbl.Rows.Add(newRow);
                }
                if (email2 != "")
                {
                    DataRow newRow = dtEmails_Tbl.NewRow();
                    newRow["FamRefNum"] = famRefNum;
                    newRow["Email"] = email2;
                    dtEmails_Tbl.Rows.Add(newRow);
                }
                if (email3 != "")
                {
                    DataRow newRow = dtEmails_Tbl.NewRow();
                    newRow["FamRefNum"] = famRefNum;
                    newRow["Email"] = email3;
                    dtEmails_Tbl.Rows.Add(newRow);
                }
                if (email4 != "")
                {
                    DataRow newRow = dtEmails_Tbl.NewRow();
                    newRow["FamRefNum"] = famRefNum;
                    newRow["Email"] = email4;
                    dtEmails_Tbl.Rows.Add(newRow);
                }
                if (email5 != "")
                {
                    DataRow newRow = dtEmails_Tbl.NewRow();
                    newRow["FamRefNum"] = famRefNum;
                    newRow["Email"] = email5;
                    dtEmails_Tbl.Rows.Add(newRow);
                }
                if (email6 != "")
                {
                    DataRow newRow = dtEmails_Tbl.NewRow();
                    newRow["FamRefNum"] = famRefNum;
                    newRow["Email"] = email6;
                    dtEmails_Tbl.Rows.Add(newRow);
                }
                if (email7 != "")
                {
                    DataRow newRow = dtEmails_Tbl.NewRow();
                    newRow["FamRefNum"] = famRefNum;
                    newRow["Email"] = email7;
                    dtEmails_Tbl.Rows.Add(newRow);
                }
                if (email8 != "")
                {
                    DataRow newRow = dtEmails_Tbl.NewRow();
                    newRow["FamRefNum"] = famRefNum;
                    newRow["Email"] = email8;
                    dtEmails_Tbl.Rows.Add(newRow);
                }

                // create a siblings datatable, populated with possible siblings
                DataTable siblings_table = Gradebook.GetFamilySiblingData(StuRefNum, famRefNum);
                for (int j = 0; j < siblings_table.Rows.Count; j++)
                {
                    DataRow row = dtSiblings_Tbl.NewRow();
                    row["FamRefNum"] = siblings_table.Rows[j]["FamRefNum"];
                    row["StudentNameGrade"] = siblings_table.Rows[j]["StudentNameGrade"];
                    dtSiblings_Tbl.Rows.Add(row);
                }
            }

            // Chop off the extra comma in the string
            FamRefnums = FamRefnums.Remove(FamRefnums.Length - 1, 1);


            // Fetches every phone for the listed families, labelled "Type:  number (description)"
            // or "Type:  number" when the description is empty, ordered by family and then Rank so
            // each contact's phones appear in rank order.
            string sql = "SELECT CAST(cp.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , cp.`Rank` " +
                ", CONCAT(x.PhoneTypeDescription, ':  ', (CASE WHEN cp.Description <> '' THEN CONCAT(cp.Number, ' (', cp.Description, ')') ELSE cp.Number END)) AS PhoneNumber " +
                " FROM " + vt_contact_phones + " cp" +
                " JOIN " + vt_phones_types + " x ON cp.Type = x.PhoneType" +
                " WHERE FamRefNum IN (" + FamRefnums + ") ORDER BY cp.FamRefNum, cp.`Rank`;";

            DataTable dtPhones = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);


            /***********************************
             * End siblings and email info 
             ***********************************/


            DataSet ds = new DataSet();
            // Tables are added in this order because the relations below address them by index 0
            // to 3.
            ds.Tables.Add(stu_contact_info);
            ds.Tables.Add(dtPhones);
            ds.Tables.Add(dtEmails_Tbl);
            ds.Tables.Add(dtSiblings_Tbl);
            // Relations built this way also add a unique constraint on the parent FamRefNum and
            // foreign keys on the children, so each child FamRefNum must exist among the contact
            // rows. The names FamRefNum1 to FamRefNum3 are looked up in
            // rpt_contacts_ItemDataBound.
            DataRelation relPhone = new DataRelation("FamRefNum1", ds.Tables[0].Columns["FamRefNum"], ds.Tables[1].Columns["FamRefNum"]);
            DataRelation relEmail = new DataRelation("FamRefNum2", ds.Tables[0].Columns["FamRefNum"], ds.Tables[2].Columns["FamRefNum"]);
            DataRelation rel_siblings = new DataRelation("FamRefNum3", ds.Tables[0].Columns["FamRefNum"], ds.Tables[3].Columns["FamRefNum"]);
            ds.Relations.Add(relPhone);
            ds.Relations.Add(relEmail);
            ds.Relations.Add(rel_siblings);

            // Binding the DefaultView makes each item a DataRowView, which
            // rpt_contacts_ItemDataBound casts to build child views.
            rpt_contact.DataSource = ds.Tables[0].DefaultView;
            rpt_contact.DataBind();
            pnl_nocontactRecs.Visible = false;
        }
        else
        {
            // Fallback for a student without linked contacts: the same student fields without the
            // contact joins, read from row 0.
            string sql_student_special_ed_teacher_comments = "" +
            "SELECT CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
            ", s.FirstName" +
            ", s.LastName" +
            ", scro.TeacherComments" +
            ", scro.SpecialEdComments" +
            ", scro.ShareSpecialEdCommentsWithTeachers" +
            ", scro.CellPhoneNumber" +
            ", (CASE WHEN s.PhotoFilePath IS NULL THEN '../images/NoPhoto.png' ELSE s.PhotoFilePath END) AS PhotoFilePath" +
            ", scro.StudentPassword" +
            ", tag.Tag" +
            ", s.DateOfBirth" +
            ", TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrentAge" +
            " FROM " + vt_student_info + " s" +
            " JOIN " + vt_student_contact_other_info + " scro ON s.StuRefNum = scro.StuRefNum" +
            " LEFT JOIN " + vt_tags + " tag ON tag.TagNumber = s.TagNumber" +
            " WHERE s.StuRefNum = " + StuRefNum + ";";

            DataTable dt_teacher_special_ed_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_student_special_ed_teacher_comments);
            lbl_student_name.Text = dt_teacher_special_ed_info.Rows[0]["StudentName"].ToString();
            lbl_teacher_comment_data.Text = dt_teacher_special_ed_info.Rows[0]["TeacherComments"].ToString();
            lbl_special_ed_comment_data.Text = dt_teacher_special_ed_info.Rows[0]["SpecialEdComments"].ToString();
            lbl_StudentCellData.Text = dt_teacher_special_ed_info.Rows[0]["CellPhoneNumber"].ToString();
            lbl_student_tag_data.Text = dt_teacher_special_ed_info.Rows[0]["Tag"].ToString();

            // Same decrypt-and-mask handling as the contact branch, so the toggle works whether or
            // not contacts exist.
            string encryptedStudentPassword = dt_teacher_special_ed_info.Rows[0]["StudentPassword"].ToString();
            if (encryptedStudentPassword != "")
            {
                string decryptedStudentPassword = AESEncryption.DecryptPassword(encryptedStudentPassword, (short)AESEncryption.AppAESIDs.HomeroomStudentContactInfo);
                student_password = decryptedStudentPassword;

                string maskPassword = "";
                for (int cntr = 0; cntr < decryptedStudentPassword.Length; cntr++)
                {
                    maskPassword += "*";
                }
                lbl_student_password_data.Text = maskPassword;
                lb_show_password.Visible = true;
            }
            else
            {
                lb_show_password.Visible = false;
                lbl_student_password_data.Text = "";
            }

            // Same birthdate format as above: the age in parentheses is added only when CurrentAge
            // is not NULL.
            string dt = dt_teacher_special_ed_info.Rows[0]["DateOfBirth"].ToString();
            string age = dt_teacher_special_ed_info.Rows[0]["CurrentAge"].ToString();
            if (age == "")
            { 
                lbl_birthdate_data.Text = dt; 
            }
            else { lbl_birthdate_data.Text = dt + " (" + age + ")"; }

            //Load Student Photo
            LoadStudentPhoto(dt_teacher_special_ed_info);

            lbl_Student_Selected.Visible = true;

            if (Convert.ToBoolean(dt_teacher_special_ed_info.Rows[0]["ShareSpecialEdCommentsWithTeachers"]))
            {
                ph_special_ed_comment.Visible = true;

                try
                {
                    string sql_downloadable_content = "SELECT FileUploadID , FileName " +
                        "FROM " + vt_uploaded_files + " WHERE StuRefNum = " + StuRefNum + " AND TableName = 'StuContactRefOther' AND ColumnName = 'SpecialEdComments' AND isDeleted = 0 ORDER BY SortOrder ASC, FileName ASC;";

                    DataTable dt_downloadable_content = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_downloadable_content);
                    rpt_sec_downloadable_content.DataSource = dt_downloadable_content;
                    rpt_sec_downloadable_content.DataBind();
                }
                catch (Exception ex) { }
            }
            else
            {
                ph_special_ed_comment.Visible = false;
            }

            // Binding an empty table clears contacts left from a previously shown student; the
            // panel then shows that there are no contact records.
            rpt_contact.DataSource = new DataTable();
            rpt_contact.DataBind();
            pnl_nocontactRecs.Visible = true;
        }
        // Both panels are refreshed explicitly so the partial postback redraws the new student's
        // data.
        update_panel_info.Update();
        update_panel_header_info.Update();
        /***** END OF LOAD CONTACT INFORMATION **/

        /** Start: Load Student Health Information  **/

        string sql_health_hx = "" +
        "SELECT c.HealthCodeDescription AS hcdescr" +
        ", h.StuRefNum" +
        ", h.AutoSequenceID" +
        ", Date_Format(h.Date, '%c/%e/%Y') AS hhDate" +
        ", h.Grade" +
        ", c.HealthLabel1Description AS hlabel1" +
        ", h.FieldA" +
        ", c.HealthLabel2Description AS hlabel2" +
        ", h.FieldB" +
        ", h.Flag" +
        ", h.Comment" +
        ", h.UpdateDate AS updDate" +
        ", 0 AS Header" +
        ", h.RecordType" +
        ", IF(c.HealthLabel1List>0, (SELECT MAX(SelectionName) FROM " + vt_static_health_subselection + " s1 WHERE s1.RecordType=h.RecordType AND s1.FieldCode=h.FieldA), h.FieldA) AS FieldADescr" +
        ", IF(c.HealthLabel2List>0, (SELECT MAX(SelectionName) FROM " + vt_static_health_subselection + " s2 WHERE s2.RecordType=h.RecordType AND s2.FieldCode=h.FieldB), h.FieldB) AS FieldBDescr" +
        " FROM " + vt_health_history + " h" +
        " LEFT OUTER JOIN " + vt_static_health_type + " c ON h.RecordType=c.RecordType" +
        " LEFT JOIN " + vt_healthhistory_type_access + " ha ON h.RecordType=ha.RecordType" +
        " WHERE h.StuRefNum = " + StuRefNum + " AND ha.Enabled_Teacher=1 ORDER BY h.Date DESC,c.HealthCodeDescription ASC;";

        // Only health record types with Enabled_Teacher = 1 are returned; because that filter
        // tests a LEFT JOIN column, types with no accessibility row are left out too. FieldA and
        // FieldB are replaced by their sub-selection names when the type's label list setting is
        // positive. Dates show month and day without leading zeros, newest first.
        DataTable dt_student_health_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_health_hx);

        rpt_health_history.DataSource = dt_student_health_info;
        rpt_health_history.DataBind();

        update_panel_health_history.Update();
        /***** END OF LOAD HEALTH HISTORY **/
        // Load Medical Emergency Plans
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The year key from the session is passed to the medical plan loader along with a new
        // connection.
        String yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        // LoadMedicalEmergencyPlan reads the sturefnum field, so this step depends on it having
        // been set earlier in the same request.
        DataTable dt_Medical = LoadMedicalEmergencyPlan(sturefnum, myConnection, yearXXYY);
        rpt_medical_emergency_plan.DataSource = dt_Medical;
        rpt_medical_emergency_plan.DataBind();
        update_panel_medical_emergency_plan.Update();
    }
    #endregion
    #region --Item-Bound-Events--
    /// <summary>
    /// Only Item and AlternatingItem rows carry data; for each contact row the three nested
    /// repeaters are bound to that row's child views, giving that contact's phones, emails and
    /// siblings.
    /// </summary>
    protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {

            var rpt_telephone = (Repeater)e.Item.FindControl("rpt_telephone");
            rpt_telephone.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum1");
            rpt_telephone.DataBind();

            var rpt_email = (Repeater)e.Item.FindControl("rpt_email");
            rpt_email.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum2");
            rpt_email.DataBind();


            var rpt_siblings = (Repeater)e.Item.FindControl("rpt_siblings");
            rpt_siblings.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum3");
            rpt_siblings.DataBind();

        }
    }

    /// <summary>
    /// Switches on the link text: "Show Password" reveals the ViewState password, and any other
    /// text re-masks it and restores "Show Password".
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
            string maskPassword = "";
            // Rebuilds the mask from the stored password's length, one asterisk per character.
            for (int cntr = 0; cntr < student_password.Length; cntr++)
            {
                maskPassword += "*";
            }
            lbl_student_password_data.Text = maskPassword;
            lb_show_password.Text = "Show Password";
        }
    }

    /// <summary>
    /// Downloads a medical emergency plan file: CommandArgument is the plan key matched against
    /// RefTableKey, and TableName is the year-specific plan table name. StuRefNum comes from the
    /// hidden field; if it cannot be parsed, 0 is used.
    /// </summary>
    protected void lb_file_name_OnClick(object sender, EventArgs e)
    {
        int file_id = int.Parse((sender as LinkButton).CommandArgument);
        string vt_student_medical_emergency_plans = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
        string vt_uploaded_files = "uploadedfiles";

        long stu_ref_num_value;
        long.TryParse(hdn_stuRefNum.Value, out stu_ref_num_value);
        string stu_ref_num = stu_ref_num_value.ToString();
        string sql_get_attachment = "SELECT FileName, FileContent, FileType FROM " + vt_uploaded_files + " WHERE StuRefNum = " + stu_ref_num + " AND TableName = '" + vt_student_medical_emergency_plans + "' AND RefTableKey = " + file_id + " AND isDeleted = 0;";

        DataTable dt_medical_emergency_files = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_get_attachment);

        if (dt_medical_emergency_files.Rows.Count != 0)
        {
            string fileName = dt_medical_emergency_files.Rows[0]["FileName"].ToString();
            string fileContentType = dt_medical_emergency_files.Rows[0]["FileType"].ToString();
            byte[] bytes = (byte[])dt_medical_emergency_files.Rows[0]["FileContent"];

            // Clearing the response, writing the bytes and calling End streams only the file, with
            // no page HTML after it. This works only in a full postback, which is why the links
            // are registered as postback controls.
            Response.Clear();
            Response.Buffer = true;
            // The file name is quoted in Content-Disposition so names with spaces survive.
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
            Response.ContentType = fileContentType;
            Response.BinaryWrite(bytes);
            Response.Flush();
            Response.End();
        }
        else
        {
            // With no matching row, a client alert is registered instead of a download.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    /// <summary>
    /// ItemCreated also runs when items are rebuilt from ViewState on postback, so each special-ed
    /// download link is registered as a full-postback control on every request, letting its click
    /// stream a file from inside an UpdatePanel.
    /// </summary>
    protected void rpt_sec_downloadable_content_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager sm = ScriptManager.GetCurrent(this);
        var button = e.Item.FindControl("lb_sec_download_file") as LinkButton;

        if (button != null)
        {
            sm.RegisterPostBackControl(button);
        }
    }

    /// <summary>
    /// Keeps only plans that are shared with teachers, active and not deleted. The first
    /// AcceptChanges marks all rows Unchanged, so Delete only flags a row and leaves it in Rows,
    /// keeping index i valid; the second AcceptChanges then removes the flagged rows. For example,
    /// with three rows where the second is not shared, two rows are returned.
    /// </summary>
    protected DataTable LoadMedicalEmergencyPlan(String stuRefNum, MySqlConnection myConnection, String yearXXYY)
	{ 
		DataTable dt_Medical = FileAttachment.LoadMedicalEmergencryPlans(sturefnum, myConnection, yearXXYY);
		dt_Medical.AcceptChanges();

        for (int i = 0; i < dt_Medical.Rows.Count; i++)
		{
            bool IsShareWithTeacher = Convert.ToBoolean(dt_Medical.Rows[i]["IsShareWithTeacher"]);
            bool IsDeleted = Convert.ToBoolean(dt_Medical.Rows[i]["IsDeleted"]);
            bool IsActive = Convert.ToBoolean(dt_Medical.Rows[i]["IsActive"]);

            if ((!IsShareWithTeacher) || IsDeleted || (!IsActive))
			{
				dt_Medical.Rows[i].Delete();
			}
		}
		dt_Medical.AcceptChanges();
		return dt_Medical;
    }

    /// <summary>
    /// Downloads a special-ed comment attachment by FileUploadID, using the same student, table,
    /// column and isDeleted filters as the list query in stuContact_Info.
    /// </summary>
    protected void lb_sec_download_file_Click(object sender, EventArgs e)
    {
        int file_id = int.Parse((sender as LinkButton).CommandArgument);
        string vt_uploaded_files = "uploadedfiles";

        long stu_ref_num_value;
        long.TryParse(hdn_stuRefNum.Value, out stu_ref_num_value);
        string stu_ref_num = stu_ref_num_value.ToString();

        string sql_get_attachment = "SELECT FileName, FileContent, FileType FROM " + vt_uploaded_files + " WHERE StuRefNum = " + stu_ref_num + " AND TableName = 'StuContactRefOther' AND ColumnName = 'SpecialEdComments' AND FileUploadID = " + file_id + " AND isDeleted = 0;";

        DataTable dt_medical_emergency_files = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_get_attachment);

        if (dt_medical_emergency_files.Rows.Count != 0)
        {
            string fileName = dt_medical_emergency_files.Rows[0]["FileName"].ToString();
            string fileContentType = dt_medical_emergency_files.Rows[0]["FileType"].ToString();
            byte[] bytes = (byte[])dt_medical_emergency_files.Rows[0]["FileContent"];

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
            Response.ContentType = fileContentType;
            Response.BinaryWrite(bytes);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }


    /// <summary>
    /// Registers each medical plan link as a full-postback control while the repeater is being
    /// bound, so its click can stream the file.
    /// </summary>
    protected void rpt_medical_emergency_plan_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager sm = ScriptManager.GetCurrent(this);
        var button = e.Item.FindControl("lb_medical_emergency_plan") as LinkButton;

        if (button != null)
        {
            sm.RegisterPostBackControl(button);
        }
    }
    #endregion
    #region -- Other Functions --
    /// <summary>
    /// Checks for a discipline referral today
    /// </summary>
    /// <param name="stuRefNum"></param>
    /// <returns>boolean</returns>
    protected Boolean CheckForDisciplineReferralToday(Int64 stuRefNum)
    {
        // Stays false, with no queries, when discipline_access is 3 or the license hides referral
        // notifications.
        Boolean haveReferralToday = false;

        if (discipline_access != 3 && !Lic_Specs.IsHideDisciplineReferralNotificationsInTeacherSWClient())
        {
            string vt_discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            string vt_incoming_discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
            string filter_TeacherName = "";
            string filter_TeacherName2 = "";

            DataTable dtReferral = new DataTable();

            // At level 0 both queries are limited to rows whose reporter name equals the session's
            // TeacherName.
            if (discipline_access == 0) //Teacher Access
            {
                string teacher = GalmeNia.Common_thread_safe.StringCleaner(Convert.ToString(Gradebook.GetSessionObj("TeacherName")));
                filter_TeacherName = " AND ReportingPerson = '" + teacher + "'";
                filter_TeacherName2 = " AND Teacher = '" + teacher + "'";
            }
            DateTime yesterday = DateTime.Now.AddDays(-1);
            // The cutoff is the last second of yesterday, and the queries use strict "greater
            // than", so only rows from midnight today onward match.
            String sDate = yesterday.Date.ToString("yyyy-MM-dd") + " 23:59:59"; //Filter it for today's date
            string sql_DisciplineReferral = "SELECT DATE_FORMAT(DateAndTime, '%h:%i %p') AS DateAndTime, AutoSequenceID" +
                ", 0 AS isPendingDiscipline" +
                " FROM " + vt_discipline + " WHERE StuRefNum = " + stuRefNum + " AND DateAndTime > '" + sDate + "' AND IsFinished = 1 " + filter_TeacherName + ";";

            // Pending referrals are aliased to the same column names as finished ones, with
            // isPendingDiscipline 1 instead of 0, so the two results merge into one table.
            string sql_PendingDiscipline = "SELECT DATE_FORMAT(DateAndTime, '%h:%i %p') AS DateAndTime, IncomingDisciplineReferralID AS AutoSequenceID" +
                ", 1 AS isPendingDiscipline" +
                " FROM " + vt_incoming_discipline + " WHERE StuRefNum = " + stuRefNum + " AND DateAndTime > '" + sDate + "' " + filter_TeacherName2 + ";";

            DataTable dt_DisciplineReferral = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_DisciplineReferral);
            DataTable dt_IncomingDisciplineReferral = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_PendingDiscipline);

            //Merge all outgoing discipline files
            dtReferral.Merge(dt_DisciplineReferral);

            //Merge all incoming discipline files
            dtReferral.Merge(dt_IncomingDisciplineReferral);

            //Sort the merged table by the dateandtime column
            System.Data.DataView dv = dtReferral.DefaultView;
            // The sort runs on the formatted "hh:mm AM/PM" text, so order follows string
            // comparison of that text.
            dv.Sort = "DateAndTime desc";
            DataTable sorted = dv.ToTable();

            // Only when a row exists are referralID and isPendingDiscipline overwritten, from the
            // first sorted row; otherwise they keep earlier values, which callers ignore because
            // the method returns false.
            if (sorted.Rows.Count != 0)
            {
                referralID = Convert.ToInt32(sorted.Rows[0]["AutoSequenceID"].ToString());
                isPendingDiscipline = Convert.ToBoolean(sorted.Rows[0]["isPendingDiscipline"]);
                haveReferralToday = true;
            }
        }

        return haveReferralToday;
    }

    /// <summary>
    /// The SQL puts this placeholder path in place of a NULL PhotoFilePath, and the same literal is
    /// tested here. In that case a generated avatar is embedded as a base64 PNG data URI instead of
    /// a file URL.
    /// </summary>
    protected void LoadStudentPhoto(DataTable dt_student)
    {
        string student_photo_path = dt_student.Rows[0]["PhotoFilePath"].ToString();

        if (student_photo_path != "../images/NoPhoto.png")
        {
            img_student_photo.ImageUrl = student_photo_path;
        }
        else
        {
             img_student_photo.ImageUrl = "data:image/png;base64," + Homeroom_Student_Contact_info.LoadNoStudentPhoto(dt_student);
        }
    }

    /// <summary>
    /// Name rules: FirstName if it is non-empty; StudentName if FirstName is an empty string;
    /// nothing if FirstName is NULL. LastName is used unless it is NULL.
    /// </summary>
    public static string LoadNoStudentPhoto(System.Data.DataTable dt_main)
    {
        string firstName = string.Empty;
        string lastName = string.Empty;

        if (dt_main.Rows[0]["FirstName"] != System.DBNull.Value)
        {
            if (dt_main.Rows[0]["FirstName"].ToString().Length > 0)
            {
                firstName = dt_main.Rows[0]["FirstName"].ToString();
            }
            else
            {
                firstName = dt_main.Rows[0]["StudentName"].ToString();
            }
        }
        
        if(dt_main.Rows[0]["LastName"] != System.DBNull.Value)
        {
            lastName = dt_main.Rows[0]["LastName"].ToString();
        }
        
        Random ran = new Random();
        // Next(0, 6) returns 0 to 5, so each call passes one of six values to Generate_Avatar and
        // the avatar may differ between page loads.
        int num = ran.Next(0, 6);

        string base64string = "";
        // The avatar bytes are base64-encoded for the data URI built in LoadStudentPhoto.
        base64string = Convert.ToBase64String(GalvoNor.Graphics_Utilities.Generate_Avatar(firstName, lastName, num));

        return base64string;
    }
    #endregion
}
