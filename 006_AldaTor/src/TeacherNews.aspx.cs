/*
 * Lets a teacher keep dated news entries for each of their course sections in a grade term.
 * Page_Load fills the course list and restores the section last chosen in this session.
 * SetCourseInfo then parses the selected value into hidden fields that LoadNewsList and UpdateNews
 * read, so it must run before them. The news list shows each entry's update time and uses its
 * AutoSequenceID as the value. Selecting an entry loads its text into the form view, whose
 * commands switch between read-only, edit and insert and call UpdateNews or DeleteNews. When
 * OfficeUserID is non-zero, the insert button and form view are disabled.
 */
using System;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using PrireTia;
using Google.Apis.Classroom.v1;
using TelmeLio;
using AldaTor;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class classroom_news : System.Web.UI.Page
{
    #region Properties

    /// <summary>
    /// Limit passed to the client-side key-up check on the news text box.
    /// </summary>
    private const int MAX_COMMENT_LENGTH = 2000;

    /// <summary>
    /// Whether the insert button may be shown. It is set true only once courses are loaded, kept in
    /// view state, and false by default.
    /// </summary>
    public Boolean edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
                return false;
            else
                return (Boolean)ViewState["edit_allowed"];
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        
        if (!IsPostBack)
        {
            // A substitute without gradebook access is sent to the not-authorized page. Convert
            // reads missing session values as 0 and false.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            LoadTeacherCourseSections();
            // With no sections, the page shows the no-courses panel and leaves edit_allowed false.
            if (ddl_courses.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
            }
            else
            {
                // Restores the section saved by ddl_courses_SelectedIndexChanged earlier in the
                // session; an empty value keeps the list's first item.
                string course_to_secondaryID = Session["CourseNumberSection"].ToString();
                if (course_to_secondaryID != "")
                {
                    ddl_courses.SelectedValue = course_to_secondaryID;
                }

                // The hidden fields must be set before LoadNewsList, which reads them.
                SetCourseInfo();
                LoadNewsList();

                edit_allowed = true;

                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;
            }

            update_panel_main.Update();

            // Runs after loading, so the disabled state applies to the freshly bound controls.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                DisableControls();
            }
        }
    }

    /// <summary>
    /// Disables the insert button and the form view, then refreshes the panel so the change reaches
    /// the browser.
    /// </summary>
    protected void DisableControls()
    {
        btn_insert.Enabled = false;
        fv_main.Enabled = false;
        update_panel_main.Update();
    }

    /// <summary>
    /// Loads the teacher's sections and secondary sections for the default term. Exam sections are
    /// included only when the session setting asks for them. Sections where the teacher is not the
    /// main teacher and Teacher2GradebookAccess is 1 are removed.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        int teacher_number = Gradebook.GetCurrentTeacherNum();

        Boolean show_exam_sections = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        Boolean show_course_sections_with_one_student = true; ;
        int grade_term_code = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode")); ;

        DataTable dt = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacher_number, show_course_sections_with_one_student, grade_term_code, show_exam_sections, 0);
        // Marks all rows Unchanged, so the Delete below only flags rows as Deleted instead of
        // removing them at once. Indexes stay stable through the loop, and the second
        // AcceptChanges drops the flagged rows.
        dt.AcceptChanges();

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            Int32 teacher_num_of_course = Convert.ToInt32(dt.Rows[i]["TeacherNumber"]);
            Int32 additional_teacher_access = Convert.ToInt32(dt.Rows[i]["Teacher2GradebookAccess"]);

            if (teacher_number != teacher_num_of_course && additional_teacher_access == 1)
            {
                dt.Rows[i].Delete();
            }
        }
        dt.AcceptChanges();

        ddl_courses.DataSource = dt;
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();
    }

    /// <summary>
    /// Parses the selected course value and display text into the hidden fields and the term label.
    /// </summary>
    protected void SetCourseInfo()
    {
        //---Parse selected course section value

        string course_section = ddl_courses.SelectedItem.Value;
        // The value is shaped as course, X, section, Y, term. For "105X3Y2", X is at 3 and Y at 5,
        // so the course is Substring(0, 3) = 105, the section is Substring(4, 1) = 3 and the term
        // is Substring(6, 1) = 2. A value without X or Y makes the parsing throw.
        int index_1 = course_section.IndexOf("X");
        int index1 = index_1+1;
        int index_2 = course_section.IndexOf("Y");
        int index2 = index_2 + 1;
        int last_char = course_section.Length;

        Int32 course_number = Convert.ToInt32(course_section.Substring(0, index_1));
        Int32 course_section_id = Convert.ToInt32(course_section.Substring(index1, index_2 - index1));
        Int32 grade_term_code = Convert.ToInt32(course_section.Substring(index2, last_char - index2));

        //---Parse course name
        
        string course_name = ddl_courses.SelectedItem.Text;
        // The display text must contain " - Per " followed by at least two characters. For
        // "Biology - Per 3 - S1", the name is "Biology" and the period is "3 ", which is trimmed
        // to "3" when stored.
        int index_3 = course_name.IndexOf(" - Per ");
        string period = course_name.Substring(index_3 + 7, 2);
        string name = course_name.Substring(0, index_3);

        int index4 = course_name.LastIndexOf("-");
        string term_name = course_name.Substring(index4 + 1);

        //---Update Labels

        lbl_grade_term.Text = Convert.ToString(Gradebook.GetSessionObj("DefaultTermCodeDesc"));

        //---Update Hidden Fields ---------------

        hdn_course_number.Value = course_number.ToString();
        hdn_course_section_id.Value = course_section_id.ToString();
        hdn_grade_term_code.Value = grade_term_code.ToString();
        hdn_course_name.Value = name;
        hdn_course_period.Value = period.TrimEnd();
    }

    /// <summary>
    /// Saves the new section in the session so a later first load restores it, then parses it again
    /// and reloads the list and the shown entry.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        string selectedCourseSection = ddl_courses.SelectedValue;
        Session["CourseNumberSection"] = selectedCourseSection;

        SetCourseInfo();
       
        LoadNewsList();
        LoadNews();

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Picking an entry leaves any edit or insert mode and shows that entry read-only.
    /// </summary>
    protected void lbox_news_SelectedIndexChanged(object sender, EventArgs e)
    {
        fv_main.ChangeMode(FormViewMode.ReadOnly);
        LoadNews();
        btn_insert.Visible = EditAllowed();
        update_panel_news.Update();
    }

    /// <summary>
    /// Lists the current teacher's entries for the course, section and term held in the hidden
    /// fields. Each is labelled with UpdateDate as month/day/year and 12-hour time. The list is
    /// disabled when there are no entries.
    /// </summary>
    protected void LoadNewsList()
    {
        String ClassRoomNews_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ClassRoomNews");

        Int32 course_number = Convert.ToInt32(hdn_course_number.Value);
        Int32 course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        Int32 grade_term_code = Convert.ToInt32(hdn_grade_term_code.Value);
        Int32 teacher_number = Gradebook.GetCurrentTeacherNum();

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID " +
                                                           "     , DATE_FORMAT(UpdateDate, '%c/%e/%Y %r') AS UpdateDate " +
                                                           "  FROM " + ClassRoomNews_TableName +
                                                           " WHERE CourseNumber = " + course_number.ToString() +
                                                           " AND CourseSectionID = " + course_section_id.ToString() +
                                                           " AND GradeTermCode = " + grade_term_code.ToString() +
                                                           " AND TeacherNumber = " + teacher_number + 
                                                           " ORDER BY UpdateDate DESC;");

        lbox_news.DataTextField = "UpdateDate";
        lbox_news.DataValueField = "AutoSequenceID";
        lbox_news.DataSource = dt;
        lbox_news.DataBind();

        if (dt.Rows.Count == 0)
        {
            lbox_news.Enabled = false;
        }
        else
        {
            lbox_news.Enabled = true;
        }

        update_panel_news_list.Update();
    }

    protected void LoadNews()
    {
        String ClassRoomNews_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ClassRoomNews");

        int autosequenceid = 0;
        // With nothing selected, AutoSequenceID stays 0 and that ID is queried.
        if (lbox_news.SelectedValue != "")
        {
            autosequenceid = Convert.ToInt32(lbox_news.SelectedValue);
        }
        
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT ClassNews " +
                                                           "     , DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                                                           "  FROM " + ClassRoomNews_TableName +
                                                           " WHERE AutoSequenceID = " + autosequenceid.ToString() + ";");
        fv_main.DataSource = dt;
        fv_main.DataBind();
        update_panel_news.Update();
    }

    /// <summary>
    /// Only a row whose template holds txt_news gets the key-up handler, called with the box's
    /// client ID and the 2000 limit.
    /// </summary>
    protected void fv_main_DataBound(object sender, EventArgs e)
    {
        FormViewRow row = fv_main.Row;
        if (row.RowType != DataControlRowType.EmptyDataRow)
        {
            TextBox txt_news = (TextBox)row.FindControl("txt_news");
            if (txt_news != null)
            {
                string txt_id = txt_news.ClientID.ToString();
                txt_news.Attributes.Add("onkeyup", "return Is65kTextLengthOkay('" + txt_id + "','" + MAX_COMMENT_LENGTH.ToString() + "');");
            }
        }
    }

    /// <summary>
    /// The selected entry ID is read before every command. UpdateEdit saves under that ID, while
    /// UpdateInsert passes 0 so UpdateNews inserts a new row. Each case that leaves an editing mode
    /// returns to read-only, restores the insert button from edit_allowed and rebinds the form.
    /// </summary>
    protected void fv_main_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        int autosequenceid = 0;
        if (lbox_news.SelectedValue != "")
        {
            autosequenceid = Convert.ToInt32(lbox_news.SelectedValue);
        }

        switch (e.CommandName)
        {
            case "EditData":
                // After the mode switch, the form is bound again so the edit template shows the
                // selected entry.
                fv_main.ChangeMode(FormViewMode.Edit);
                btn_insert.Visible = false;
                LoadNews();
                break;
            case "DeleteData":
                DeleteNews();
                break;
            case "UpdateEdit":
                UpdateNews(autosequenceid);
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = edit_allowed;
                LoadNews();
                break;
            case "CancelEdit":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = edit_allowed;
                LoadNews();
                break;
            case "UpdateInsert":
                UpdateNews(0); //0 value means no auto_sequence_id because a new one will be created as a result of this action
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = edit_allowed;
                LoadNews();
                break;
            case "CancelInsert":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = edit_allowed;
                LoadNews();
                break;
        }
    }

    protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        update_panel_news.Update();
    }

    /// <summary>
    /// Keeps the insert button hidden while the form view is editing or inserting.
    /// </summary>
    protected void fv_main_ModeChanged(object sender, EventArgs e)
    {
        if (fv_main.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_insert.Visible = false;
        }
    }

    /// <summary>
    /// Inserts a row when auto_sequence_id is 0 and otherwise updates that entry; both stamp
    /// UpdateDate with NOW(). The text is read from txt_news in the current template and passed
    /// through StringCleaner before it is quoted into the SQL. The list and the shown entry are
    /// then reloaded so the new time appears.
    /// </summary>
    protected void UpdateNews(Int32 auto_sequence_id)
    {
        String ClassRoomNews_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ClassRoomNews");

        Int32 course_number = Convert.ToInt32(hdn_course_number.Value);
        Int32 course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        Int32 grade_term_code = Convert.ToInt32(hdn_grade_term_code.Value);
        int teacher_number = Gradebook.GetCurrentTeacherNum();

        string news = ((TextBox)fv_main.Row.FindControl("txt_news")).Text;

        string query_string = "";

        if (auto_sequence_id == 0)
        {
            query_string = "INSERT INTO " + ClassRoomNews_TableName + " (TeacherNumber, CourseNumber, CourseSectionID, GradeTermCode, ClassNews, UpdateDate) " +
                                                                " VALUES (" + teacher_number.ToString() + " , " + course_number.ToString() + " , " + course_section_id.ToString() + " , " + grade_term_code.ToString() + " , '" + GalmeNia.Common_thread_safe.StringCleaner(news) + "' , NOW());";
        }
        else
        {
            query_string = "UPDATE " + ClassRoomNews_TableName + " SET ClassNews = '" + GalmeNia.Common_thread_safe.StringCleaner(news) + "' , UpdateDate = NOW() WHERE AutoSequenceID = " + auto_sequence_id.ToString() + ";";
        }

        DataAccess.RunNonQueryTransaction(query_string);

        LoadNewsList();
        LoadNews();
        update_panel_news.Update();
    }

    protected void DeleteNews()
    {
        String ClassRoomNews_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ClassRoomNews");

        // Requires a selected entry, because Convert.ToInt32 throws on an empty selection.
        int autosequenceid = Convert.ToInt32(lbox_news.SelectedValue);

        DataAccess.RunNonQueryTransaction("DELETE FROM " + ClassRoomNews_TableName + " WHERE AutoSequenceID = " + autosequenceid.ToString() + ";");

        LoadNews();
        update_panel_news.Update();
    }

    protected Boolean EditAllowed()
    {
        return edit_allowed;
    }

    /// <summary>
    /// Opens the insert template and hides the button until a form command returns to read-only
    /// mode.
    /// </summary>
    protected void btn_insert_OnClick(object sender, EventArgs e)
    {
        fv_main.ChangeMode(FormViewMode.Insert);
        btn_insert.Visible = false;
    }
}
