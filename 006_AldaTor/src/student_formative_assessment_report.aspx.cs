/*
 * Lets a teacher pick one of their course sections and some of its students, preview a nested
 * competency report on the page, and print it as a PDF, optionally emailing each student's report
 * to contacts and students first. The dropdown value packs course, section and grade term as
 * "<course>X<section>Y<term>". LoadStudents and SetCourseSectionFields split it into hidden fields
 * that GenerateDataset, the repeaters and the PDF legend read back. GenerateDataset runs six
 * queries and links the tables with DataRelations. The search button binds them through nested
 * repeaters, while PrintPDF draws each report at absolute positions tracked by a running downward
 * offset. The ViewState year pSchoolYearAsOfFall selects one query and layout shape for 2019 and
 * later and another for earlier years.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using AldaTor;
using PrireTia;
using TelmeLio;
using Telerik.Web.UI;
using System.Drawing;
using System.Drawing.Imaging;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using System.IO;
using System.Drawing.Printing;
using System.Net.Mail;
using Font = iTextSharp.text.Font;
using Rectangle = iTextSharp.text.Rectangle;

/// <summary>
/// Page code-behind. Between postbacks, report state lives only in ViewState, hidden fields, the
/// session and the bound controls, not in plain instance fields.
/// </summary>
public class Competency_Reports_student_formative_assessment_report_aspx : System.Web.UI.Page
{
    protected Panel pnl_courses_loaded_NOT;
    protected Label lbl_run_office_to_teacher;
    protected progress ucProgress;
    protected Panel pnl_courses_loaded;
    protected UpdatePanel update_panel_search;
    /// <summary>
    /// These three hidden fields hold the parts of the selected course key. LoadStudents or
    /// SetCourseSectionFields must write them before GenerateDataset, the repeater handlers or the
    /// PDF legend parse them with Convert.ToInt32, because an empty value would throw there.
    /// </summary>
    protected HiddenField hdn_course_number;
    protected HiddenField hdn_course_section_id;
    protected HiddenField hdn_grade_term_code;
    protected HiddenField hdn_course_name;
    protected HiddenField hdn_course_period;
    /// <summary>
    /// Holds the session's formative-assessment terminology, set on the first load. Page titles and
    /// PDF headers read it back on later postbacks.
    /// </summary>
    protected HiddenField hdn_formative_assessment_name;
    protected Label lbl_grade_term;
    protected Label lbl_course_number;
    protected DropDownList ddl_courses;
    protected Label lbl_students;
    protected CheckBox cb_select_all;
    protected ListBox lbox_students;
    protected Panel pnl_EmailSettings;
    protected UpdatePanel up_Email;
    protected CheckBox cb_email;
    protected CheckBox cb_email_student;
    protected Label lbl_reply_to;
    protected TextBox txt_reply_to;
    protected Label lbl_email_attachments;
    protected FileUpload FileUpload1;
    protected FileUpload FileUpload2;
    protected PlaceHolder ph_email_message;
    protected Label lbl_Email_Message;
    protected RadEditor rad_editor_email_body;
    protected Button btn_search;
    protected Button btn_print;
    protected Panel pnl_main;
    protected UpdatePanel update_panel_main;
    protected Repeater rpt_students;

    /// <summary>
    /// Four-digit fall year, kept in ViewState so it survives postbacks. It stays 0 until a first
    /// load finds at least one course. Every year test in this class is "&gt;= 2019", so 0 selects
    /// the earlier-year queries and layout.
    /// </summary>
    public int pSchoolYearAsOfFall
    {
        get
        {
            if (this.ViewState["pSchoolYearAsOfFall"] == null)
            {
                return 0;
            }
            return ((int)(this.ViewState["pSchoolYearAsOfFall"]));
        }
        set
        {
            this.ViewState["pSchoolYearAsOfFall"] = value;
        }
    }
    /// <summary>
    /// On the first request this checks access, fills the course dropdown and the student list, and
    /// sets up the email controls. Later postbacks rely on ViewState for all of these.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Printing writes the PDF straight into the response, which an asynchronous UpdatePanel
        // postback cannot deliver. The print button is therefore registered for a full postback on
        // every request, not only the first.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_print);

        if (!IsPostBack)
        {
            // A substitute teacher without gradebook access is redirected. Response.Redirect with
            // one argument ends the response, so nothing below runs for that user.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
            {
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            LoadTeacherCourseSections();

            // With no sections, only the "not loaded" panel shows and pSchoolYearAsOfFall keeps
            // its 0.
            if (ddl_courses.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
            }
            else
            {
                // The licence holds a two-digit year, so 19 becomes 2019, the threshold the other
                // methods compare against.
                pSchoolYearAsOfFall = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
                // A missing session entry makes ToString throw here. A non-empty value must match
                // a dropdown item, because assigning an unknown SelectedValue throws. An empty
                // value leaves the first item selected.
                string pCourseNumberSection = Session["CourseNumberSection"].ToString();
                if (pCourseNumberSection != "")
                {
                    ddl_courses.SelectedValue = pCourseNumberSection;
                }

                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;
                // The client-side handlers receive the rendered ClientIDs as string arguments, so
                // the script can find the checkbox and the list box whatever naming containers
                // wrap them.
                string strCheckBoxClientID = cb_select_all.ClientID.ToString();
                string strListBoxClientID = lbox_students.ClientID.ToString();
                cb_select_all.Attributes.Add("onclick", "SelectAllListBox('" + strCheckBoxClientID + "' , '" + strListBoxClientID + "');");
                lbox_students.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + strListBoxClientID + "' , '" + strCheckBoxClientID + "');");
                // The page starts with no students chosen and printing disabled. GenerateDataset
                // re-enables printing only when its student query returns rows.
                cb_select_all.Checked = false;
                lbox_students.SelectedIndex = -1;
                btn_print.Enabled = false;

                // This must come after the dropdown selection above, because LoadStudents parses
                // the selected value and rewrites the hidden course fields from it.
                LoadStudents();

                string pFormativeAssessmentName = Session["CBGFormativeAssessmentTerminology"].ToString();
                hdn_formative_assessment_name.Value = pFormativeAssessmentName;
            }

            // Runs even when no course exists, so the email controls always start in the state
            // that matches cb_email.
            HideAndShowEmailIfPossible();
        }
    }
    /// <summary>
    /// Fills the course dropdown with the current teacher's active sections for the session's
    /// default term, passing the IsIncludeExamsInCourseMenus session flag. It then drops every row
    /// that belongs to another teacher and has Teacher2GradebookAccess equal to 1.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        Int32 pTeacherNumber = Gradebook.GetCurrentTeacherNum();
        bool pSwitch = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool pActive = true;
        Int32 pTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        DataTable dt = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(pTeacherNumber, pActive, pTermCode, pSwitch, 0);
        // Marking all rows Unchanged first means Delete below only flags a row instead of removing
        // it. Row indexes therefore stay stable while the loop runs; an Added row would vanish at
        // once and shift the rows after it.
        dt.AcceptChanges();
        for (int ct = 0; ct < dt.Rows.Count; ct++)
        {
            int pCurrTeacher = Convert.ToInt32(dt.Rows[ct]["TeacherNumber"]);
            int pCurrTeacher2GBAccess = Convert.ToInt32(dt.Rows[ct]["Teacher2GradebookAccess"]);
            if (pTeacherNumber != pCurrTeacher && pCurrTeacher2GBAccess == 1)
            {
                dt.Rows[ct].Delete();
            }
        }
        // The second AcceptChanges removes the rows flagged by Delete, so the dropdown binds only
        // the kept sections.
        dt.AcceptChanges();
        ddl_courses.DataSource = dt;
        // The value field carries the packed "<course>X<section>Y<term>" key that LoadStudents and
        // SetCourseSectionFields split apart.
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();
    }
    /// <summary>
    /// Stores the new section in the session so the next first load reselects it. It then clears
    /// select-all and reloads the student list, which also rewrites the hidden course fields.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        string pCourseNumberSection = ddl_courses.SelectedValue;
        Session["CourseNumberSection"] = pCourseNumberSection;
        cb_select_all.Checked = false;
        LoadStudents();
    }
    /// <summary>
    /// Refreshes the hidden fields from the dropdown, builds the dataset and binds the top repeater
    /// to table 5. Table 5 has one row per student and is the parent of the StudentsStandards
    /// relation that the nested repeaters follow.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        SetCourseSectionFields();
        DataSet ds_results = GenerateDataset(sender, e);
        rpt_students.DataSource = ds_results.Tables[5].DefaultView;
        rpt_students.DataBind();
        update_panel_main.Update();
    }
    /// <summary>
    /// Fills each student block's header, binds its standards through StudentsStandards and loads
    /// the result legend. The legend query runs once per student item. On the footer it shows the
    /// no-data label when nothing was bound.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_students_main = (Repeater)sender;
        string pCourseName = ddl_courses.SelectedItem.Text;
        if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Label lbl_title = (Label)e.Item.FindControl("lbl_title");
            Label lbl_school = (Label)e.Item.FindControl("lbl_school");
            Label lbl_date = (Label)e.Item.FindControl("lbl_date");

            Label lbl_subject_data = (Label)e.Item.FindControl("lbl_subject_data");
            string pFormativeAssessmentName = hdn_formative_assessment_name.Value;
            lbl_title.Text = pFormativeAssessmentName + " for " + Gradebook.GetSessionObj("DefaultTermCodeDesc").ToString();
            lbl_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            // The date is the full month name, the day without a leading zero, a comma and the
            // four-digit year.
            lbl_date.Text = DateTime.Today.ToString("MMMM") + " " + DateTime.Today.Day + ", " + DateTime.Today.Year;
            lbl_subject_data.Text = pCourseName;
            Repeater rpt_standards = (Repeater)e.Item.FindControl("rpt_standards");
            // CreateChildView returns only the standards rows whose StuRefNum matches this student
            // row, through the relation GenerateDataset built.
            rpt_standards.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StudentsStandards");
            rpt_standards.DataBind();

            string pResultTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
            PlaceHolder ph_legend = (PlaceHolder)e.Item.FindControl("ph_legend");
            PlaceHolder ph_legend1819 = (PlaceHolder)e.Item.FindControl("ph_legend1819");

            Int32 pCourseNumber = Convert.ToInt32(hdn_course_number.Value);
            Int32 pCourseSectionID = Convert.ToInt32(hdn_course_section_id.Value);
            Int32 pGradeTerm = Convert.ToInt32(hdn_grade_term_code.Value);
            string pRdsSql = "";
            // For 2019 and later, the legend filters by grade term and adds formatted value
            // columns. Session CBGResultDisplay picks ResultNameDescription: 0 shows the value
            // (blank when unused in calculation), 1 the name, 2 nothing. Any other number adds no
            // such column.
            if (pSchoolYearAsOfFall >= 2019)
            {
                pRdsSql = "SELECT ID , ResultColor , Name , Description , FORMAT(Value, 1) AS Value , (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay , IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay , IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";
                Int32 pResultDisplay = Convert.ToInt32(Session["CBGResultDisplay"]);
                switch (pResultDisplay)
                {
                    case 0:
                        pRdsSql += ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ResultNameDescription ";
                        break;
                    case 1:
                        pRdsSql += ", Name AS ResultNameDescription ";
                        break;
                    case 2:
                        pRdsSql += ", '' AS ResultNameDescription ";
                        break;
                }
                pRdsSql += "FROM " + @pResultTableName +
                        " WHERE CourseNumber = " + pCourseNumber.ToString() +
                        " AND SectionID = " + pCourseSectionID.ToString() +
                        " AND GradeTermCode = " + pGradeTerm.ToString() +
                        " ORDER BY Value DESC, ValueDisplay DESC;";
            }
            else
            {
                // Earlier years select only ID, color, name and description for the course and
                // section, with no term filter, in ID order.
                pRdsSql = "SELECT ID , ResultColor , Name , Description FROM " + @pResultTableName +
                        " WHERE CourseNumber = " + pCourseNumber.ToString() +
                        " AND SectionID = " + pCourseSectionID.ToString() +
                        " ORDER BY ID;";
            }
            DataTable dt_results_def = DataAccess.RunSqlQuerywithDataTable(pRdsSql);
            
            // Exactly one of the two legend placeholders is shown. Each has its own repeater,
            // bound to the same definition table.
            if (pSchoolYearAsOfFall >= 2019)
            {
                ph_legend1819.Visible = false;
                ph_legend.Visible = true;
                Repeater rpt_legend = (Repeater)e.Item.FindControl("rpt_legend");
                rpt_legend.DataSource = dt_results_def;
                rpt_legend.DataBind();
            }
            else
            {
                ph_legend.Visible = false;
                ph_legend1819.Visible = true;
              Repeater rpt_legend1819 = (Repeater)e.Item.FindControl("rpt_legend1819"); 
                rpt_legend1819.DataSource = dt_results_def;
                rpt_legend1819.DataBind();
            } 
        }
        // Items.Count is read when the footer binds, after all items have been bound. Zero
        // therefore means there were no students, and the footer shows the no-data label.
        if (rpt_students_main.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
                lbl_no_data.Visible = true;
            }
        }
    }
    /// <summary>
    /// Binds a standard's benchmarks through StandardsBenchmarks, which matches on student, subject
    /// area and standard together.
    /// </summary>
    protected void rpt_standards_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Repeater rpt_benchmarks = (Repeater)e.Item.FindControl("rpt_benchmarks");
            rpt_benchmarks.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StandardsBenchmarks");
            rpt_benchmarks.DataBind();
        }
    }
    /// <summary>
    /// Binds a benchmark's results through BenchmarksResults and decides which calculation parts
    /// show. For 2019 and later, the calculated result shows when the hidden calculation type is
    /// not 0, and the calculation text always shows. Earlier years hide both.
    /// </summary>
    protected void rpt_benchmarks_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Repeater rpt_results = (Repeater)e.Item.FindControl("rpt_results");
            rpt_results.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("BenchmarksResults");
            rpt_results.DataBind();

            PlaceHolder ph_show_calculated_result = (PlaceHolder)e.Item.FindControl("ph_show_calculated_result");
            PlaceHolder ph_assessment_calculation = (PlaceHolder)e.Item.FindControl("ph_assessment_calculation");

            // The hidden field must hold a number. The earlier-year benchmark query supplies a
            // constant 0, so parsing still succeeds there.
            int pAssessCalcType = Convert.ToInt32(((HiddenField)e.Item.FindControl("hdn_assessment_calculation_type")).Value);
            if (pAssessCalcType == 0) { ph_show_calculated_result.Visible = false; } else { ph_show_calculated_result.Visible = true; }
            if (pSchoolYearAsOfFall >= 2019)
            {
                if (pAssessCalcType == 0) { ph_show_calculated_result.Visible = false; } else { ph_show_calculated_result.Visible = true; }
                ph_assessment_calculation.Visible = true;
            }
            else
            {
                ph_show_calculated_result.Visible = false;
                ph_assessment_calculation.Visible = false;
            }
        }
    }
    /// <summary>
    /// Splits the selected key into the hidden fields and fills the student list for that course
    /// and section.
    /// </summary>
    protected void LoadStudents()
    {
        string pStudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string pCBGradesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string pCourseNumberSection = ddl_courses.SelectedValue;
        // Example: "1234X2Y3" gives indx_X 4 and indx_Y 6. That yields course Substring(0,4)
        // "1234", section Substring(5,1) "2" and term Substring(7,1) "3". The key must contain an
        // X before a Y, otherwise a Substring length goes negative and throws.
        int indx_X = pCourseNumberSection.IndexOf("X");
        int indx_X_1 = (indx_X + 1);
        int indx_Y = pCourseNumberSection.IndexOf("Y");
        int indx_Y_1 = (indx_Y + 1);
        int indx_byebye = pCourseNumberSection.Length;
        string pCourseNumber = pCourseNumberSection.Substring(0, indx_X);
        string pCourseSectionID = pCourseNumberSection.Substring(indx_X_1, (indx_Y - indx_X_1));
        string pGradeTermCode = pCourseNumberSection.Substring(indx_Y_1, (indx_byebye - indx_Y_1));
        hdn_course_number.Value = pCourseNumber;
        hdn_course_section_id.Value = pCourseSectionID;
        hdn_grade_term_code.Value = pGradeTermCode;
        // Lists students with a grade row for this course and section in any term who are members;
        // DISTINCT collapses repeated grade rows. Students no longer in class get a leading '*' in
        // the visible text only. Order is class sort order, last name without apostrophes, first
        // name, middle name. Values are StuRefNums for GenerateDataset's IN list.
        string cmdTextStudents = "SELECT DISTINCT st.StuRefNum AS DataValueField , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', st.LastName, ', ', st.FirstName) ELSE CONCAT(st.LastName, ', ', st.FirstName) END) AS DataTextField " +
                                "FROM " + pStudentsTableName + " st " +
                                "JOIN " + pCBGradesTablename + " g " +
                                "ON st.StuRefNum = g.StuRefNum " +
                                "WHERE g.CourseNumber = " + pCourseNumber +
                                " AND g.SectionID = " + pCourseSectionID +
                                " AND st.IsMember = 1 " +
                                "ORDER BY g.ClassSortOrder, REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;";
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(cmdTextStudents);
        lbox_students.DataSource = dt_students;
        lbox_students.DataTextField = "DataTextField";
        lbox_students.DataValueField = "DataValueField";
        lbox_students.DataBind();
    }
    /// <summary>
    /// When email is on, an invalid reply-to address ends the click with a browser alert before any
    /// query runs or mail is sent.
    /// </summary>
    protected void btn_print_Click(object sender, EventArgs e)
    {
        if (cb_email.Checked && !Common_thread_safe.IsValidEmailAddress(txt_reply_to.Text))
        {
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "Invalid Email", "<script language='javascript'>alert('Please enter a valid reply to email.');</script>", false);
            return;
        }
        SetCourseSectionFields();
        PrintPDF(GenerateDataset(sender, e));
    }
    /// <summary>
    /// Does the same split as LoadStudents without reloading students. The hidden fields then match
    /// the dropdown at click time, even if no student reload happened since.
    /// </summary>
    private void SetCourseSectionFields()
    {
        string pCourseNumberSection = ddl_courses.SelectedValue;
        int indx_X = pCourseNumberSection.IndexOf("X");
        int indx_Y = pCourseNumberSection.IndexOf("Y");
        hdn_course_number.Value = pCourseNumberSection.Substring(0, indx_X);
        hdn_course_section_id.Value = pCourseNumberSection.Substring(indx_X + 1, (indx_Y - (indx_X + 1)));
        hdn_grade_term_code.Value = pCourseNumberSection.Substring(indx_Y + 1, (pCourseNumberSection.Length - (indx_Y + 1)));
    }
    /// <summary>
    /// Runs six queries for the section, adds result display columns and returns tables at fixed
    /// positions. Table 0 holds students (one row per student and contact), 1 standards, 2
    /// benchmarks, 3 results, 4 contacts, 5 one row per student. Other methods index these
    /// positions, so the Add order must stay. Print is enabled only when table 0 has rows.
    /// </summary>
    protected DataSet GenerateDataset(object sender, EventArgs e)
    {
        string pStandardTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        string pBenchmarkTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        string pResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string pResultDefsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string pStudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string pAssessmentsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        string pAssessmentResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");
        string pTeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string pStudentTableDemo = SqlTableDefinitions.GetAYearTablename("Students");
        string pStudentContactTable = "Contacts";
        string pStudentContactRefTable = "StuContactRef";
        string pStudentContactRefOtherTable = "StuContactRefOther";
        Int32 pCourseNumber = Convert.ToInt32(hdn_course_number.Value);
        Int32 pCourseSectionID = Convert.ToInt32(hdn_course_section_id.Value);
        Int32 pGradeTerm = Convert.ToInt32(hdn_grade_term_code.Value);
        // Results are filtered by the teacher who owns the section, which can differ from the
        // signed-in teacher named in the session.
        Int32 pTeacherNumber = Gradebook.GetCourseSectionTeacherNumber(pCourseNumber, pCourseSectionID);
        string pStuRefNums = "";
        // Joins the selected StuRefNums with commas and drops the trailing one, so 101 and 205
        // give "101,205," and then "101,205". If the list has items but none is selected, the
        // string is empty and Remove(-1, 1) throws.
        if (lbox_students.Items.Count > 0)
        {
            for (int i = 0; i < lbox_students.Items.Count; i++)
            {
                if (lbox_students.Items[i].Selected == true)
                {
                    string pStuRefNum = lbox_students.Items[i].Value;
                    pStuRefNums += pStuRefNum + ",";
                }
            }
            pStuRefNums = pStuRefNums.Remove((pStuRefNums.Length - 1), 1);
        }
        // Subquery of contacts that are flagged for mailings, in use and of record type
        // ZENRETIXEnums.ParentCustody.All. It is LEFT JOINed below, so a student with no such
        // contact still yields one row with null contact columns.
        string pParentsSQL = "SELECT DISTINCT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* " +
                             "FROM " + pStudentTableDemo + " s2 " +
                             "JOIN " + pStudentContactRefTable + " scr2 ON s2.StuRefNum = scr2.StuRefNum " +
                             "JOIN " + pStudentContactTable + " c ON scr2.FamRefNum = c.FamRefNum " +
                             "WHERE scr2.IsIncludeInMailings = 1 " +
                             "AND scr2.RecordType = " + (int)ZENRETIXEnums.ParentCustody.All + " " +
                             "AND scr2.IsUsed = 1 ";

        string cmdTextStudents = "";
        string cmdTextContacts = "";
        string cmdTextStandards = "";
        string cmdTextBenchmarks = "";
        string cmdTextResults = "";
        string cmdTextResultDefs = "";
        // The two branches differ mainly in the grade-term filter and the extra columns. From 2019
        // on, every query matches GradeTermCode and pulls assessment names, dates and calculated
        // results. Earlier years omit the term and fill those columns with constants.
        if (pSchoolYearAsOfFall >= 2019)
        {
            // Returns one row per student and matching contact, so a student repeats once per
            // contact. The inner join on StuContactRefOther drops students without such a row.
            // StudentEmailSent 0 and the blank StudentReason are placeholders that PrintPDF
            // overwrites while mailing.
            cmdTextStudents = "SELECT DISTINCT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade , o.EmailAddress AS StudentEmail1 , o.EmailAddress2 AS StudentEmail2 , t.Teacher AS Advisor , 0 AS StudentEmailSent , SPACE(40) AS StudentReason , scr.FirstName , scr.LastName , tt.Teacher AS TeacherName " +
                                       "FROM " + pResultsTableName + " br " +
                                       "JOIN " + pStudentsTableName + " s ON s.StuRefNum = br.StuRefNum " +
                                       "JOIN " + pStudentContactRefOtherTable + " o ON o.StuRefNum = s.StuRefNum " +
                                       "LEFT JOIN " + pTeachersTable + " t ON s.HomeRoom = t.TeacherNumber " +
                                       "JOIN " + pTeachersTable + " tt ON br.TeacherNumber = tt.TeacherNumber " +
                                       "LEFT JOIN (" + pParentsSQL + ") scr ON s.StuRefNum = scr.StuRefNum " +
                                       "WHERE br.CourseNumber = " + pCourseNumber +
                                       " AND br.SectionID = " + pCourseSectionID +
                                       " AND br.GradeTermCode = " + pGradeTerm +
                                       " AND br.TeacherNumber = " + pTeacherNumber +
                                       " AND s.StuRefNum IN (" + pStuRefNums + " ) " +
                                       "ORDER BY StudentName;";

            // Returns one row per student and contact, with up to eight contact addresses.
            // FamilyNumber is 0 when the student has no contact, which later keeps that row out of
            // the mail log. ContactEmailSent and Reason are placeholders the contact mail loop
            // fills.
            cmdTextContacts = "SELECT DISTINCT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , IF(scr.FamilyNumber IS NULL, 0, scr.FamilyNumber) AS FamilyNumber , CONCAT(IFNULL(scr.FirstName, ''),' ', IFNULL(scr.LastName, '')) AS ContactName , scr.Address AS ContactAddress1 , scr.Address2 AS ContactAddress2 , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactCSZ , scr.Email AS ContactEmail1 , scr.Email2 AS ContactEmail2 , scr.Email3 AS ContactEmail3 , scr.Email4 AS ContactEmail4 , scr.Email5 AS ContactEmail5 , scr.Email6 AS ContactEmail6 , scr.Email7 AS ContactEmail7 , scr.Email8 AS ContactEmail8 , 0 AS ContactEmailSent , SPACE(40) AS Reason " +
                                      "FROM " + pResultsTableName + " br " +
                                      "JOIN " + pStudentsTableName + " s ON s.StuRefNum = br.StuRefNum " +
                                      "LEFT JOIN " + pTeachersTable + " t ON s.HomeRoom = t.TeacherNumber " +
                                      "LEFT JOIN (" + pParentsSQL + ") scr ON s.StuRefNum = scr.StuRefNum " +
                                      "WHERE br.CourseNumber = " + pCourseNumber +
                                      " AND br.SectionID = " + pCourseSectionID +
                                      " AND br.GradeTermCode = " + pGradeTerm +
                                      " AND br.TeacherNumber = " + pTeacherNumber +
                                      " AND s.StuRefNum IN (" + pStuRefNums + " ) " +
                                      "ORDER BY StudentName;";

            // Distinct standards per student. The join on subject area and standard ID gives each
            // row its standard's name.
            cmdTextStandards = "SELECT DISTINCT br.StuRefNum , br.SubjectAreaID , br.StandardID , s.Name AS StandardName " +
                                       "FROM " + pResultsTableName + " br " +
                                       "JOIN " + pStandardTableName + " s ON br.CourseNumber = s.CourseNumber AND br.SectionID = s.SectionID AND br.GradeTermCode = s.GradeTermCode AND br.SubjectAreaID = s.SubjectAreaID AND br.StandardID = s.ID " +
                                       "WHERE br.CourseNumber = " + pCourseNumber +
                                       " AND br.SectionID = " + pCourseSectionID +
                                       " AND br.GradeTermCode = " + pGradeTerm +
                                       " AND br.TeacherNumber = " + pTeacherNumber +
                                       " AND br.StuRefNum IN (" + pStuRefNums + " );";

            // AssessmentCalculation turns type and option into text. Type 1 with option 2 and
            // RecentScores 3 gives "Assignment Score - Most Recent Scores (3)". Type 0 gives "None
            // - ", since each option branch requires a type above 0. CalculatedResultID is 0 when
            // no assessment-result row matches; the three blank columns are filled in code below.
            cmdTextBenchmarks = "SELECT DISTINCT br.StuRefNum , br.SubjectAreaID , br.StandardID , br.BenchmarkID , b.Name AS BenchmarkName , b.AssessmentCalculationType , CONCAT((CASE WHEN b.AssessmentCalculationType = 0 THEN 'None' WHEN b.AssessmentCalculationType = 1 THEN 'Assignment Score'  WHEN b.AssessmentCalculationType = 2 THEN 'Benchmark Result' END), ' - ',  (CASE WHEN b.CalculateOption = 1 AND b.AssessmentCalculationType > 0 THEN CONCAT('High Scores (', b.HighScoresToUse, ')') WHEN b.CalculateOption = 2 AND b.AssessmentCalculationType > 0 THEN CONCAT('Most Recent Scores (', b.RecentScores, ')') WHEN b.CalculateOption = 3 AND b.AssessmentCalculationType > 0 THEN CONCAT('Decaying Average (', b.DecayingAverage, '%)') WHEN b.CalculateOption = 4 AND b.AssessmentCalculationType > 0 THEN CONCAT('Proficiency Target (', b.ProficiencyTargetNumber, ')') ELSE CONCAT('') END)) AS AssessmentCalculation , IFNULL(ar.CalculatedResultID, 0) AS CalculatedResultID , '' AS CalculatedResultName , '' AS CalculatedResultColor , '' AS CalculatedResultNameDescription  " +
                                       "FROM " + pResultsTableName + " br " +
                                       "JOIN " + pBenchmarkTableName + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
                                       "LEFT JOIN " + pAssessmentResultsTableName + " ar ON ar.CourseNumber = br.CourseNumber AND ar.SectionID = br.SectionID AND ar.GradeTermCode = br.GradeTermCode AND ar.SubjectAreaID = br.SubjectAreaID AND ar.StandardID = br.StandardID AND ar.BenchmarkID = br.BenchmarkID AND ar.StuRefNum = br.StuRefNum " +
                                       "WHERE br.CourseNumber = " + pCourseNumber +
                                       " AND br.SectionID = " + pCourseSectionID +
                                       " AND br.GradeTermCode = " + pGradeTerm +
                                       " AND br.TeacherNumber = " + pTeacherNumber +
                                       " AND br.StuRefNum IN (" + pStuRefNums + " );";

            // Selects results with a non-zero ResultID, plus their assessment details and dates as
            // month/day/year. MySQL's CONCAT returns NULL when an argument is NULL, so a missing
            // ScoreNote stays NULL rather than becoming "*". SetDispalyBooleans tests that null
            // when deciding whether notes are shown.
            cmdTextResults = "SELECT DISTINCT br.StuRefNum , br.SubjectAreaID , br.StandardID , br.BenchmarkGroupID , br.BenchmarkID , br.AssessmentID , br.ResultID , CONCAT('*', br.ScoreNote) AS ScoreNote , ass.Name AS AssessmentName , ass.AssessmentDesc , DATE_FORMAT(ass.AssessmentDate, '%m/%d/%Y') AS AssessmentDate " +
                                     "FROM " + pResultsTableName + " br " +
                                     "JOIN " + pBenchmarkTableName + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
                                     "JOIN " + pAssessmentsTableName + " ass ON br.CourseNumber = ass.CourseNumber AND br.SectionID = ass.SectionID AND br.GradeTermCode = ass.GradeTermCode AND br.SubjectAreaID = ass.SubjectAreaID AND br.StandardID = ass.StandardID AND br.BenchmarkID = ass.BenchmarkID AND br.AssessmentID = ass.AssessmentID " +
                                     "WHERE br.CourseNumber = " + pCourseNumber +
                                     " AND br.ResultID != 0 " +
                                     " AND br.SectionID = " + pCourseSectionID +
                                     " AND br.GradeTermCode = " + pGradeTerm +
                                     " AND br.TeacherNumber = " + pTeacherNumber +
                                     " AND br.StuRefNum IN (" + pStuRefNums + " );";

            // Selects this term's result definitions with the same display columns the legend
            // uses. The loops below look rows up here by course, section, term and ID.
            cmdTextResultDefs = "SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , Value , (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay , IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay , IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay " +
                                "FROM " + pResultDefsTableName + " WHERE CourseNumber = " + pCourseNumber +
                                " AND SectionID = " + pCourseSectionID +
                                " AND GradeTermCode = " + pGradeTerm +
                                " ORDER BY Value DESC;";
        }
        else
        {
            cmdTextStudents = "SELECT DISTINCT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade , o.EmailAddress AS StudentEmail1 , o.EmailAddress2 AS StudentEmail2 , t.Teacher AS Advisor , 0 AS StudentEmailSent , SPACE(40) AS StudentReason , scr.FirstName , scr.LastName , tt.Teacher AS TeacherName " +
                                      "FROM " + pResultsTableName + " br " +
                                      "JOIN " + pStudentsTableName + " s ON s.StuRefNum = br.StuRefNum " +
                                      "LEFT JOIN " + pTeachersTable + " t ON s.HomeRoom = t.TeacherNumber " +
                                      "JOIN " + pTeachersTable + " tt ON br.TeacherNumber = tt.TeacherNumber " +
                                      "JOIN " + pStudentContactRefOtherTable + " o ON o.StuRefNum = s.StuRefNum " +
                                      "LEFT JOIN (" + pParentsSQL + ") scr ON s.StuRefNum = scr.StuRefNum " +
                                      "WHERE br.CourseNumber = " + pCourseNumber +
                                      " AND br.SectionID = " + pCourseSectionID +
                                      " AND br.TeacherNumber = " + pTeacherNumber +
                                      " AND s.StuRefNum IN (" + pStuRefNums + " ) " +
                                      "ORDER BY StudentName;";

            cmdTextContacts = "SELECT DISTINCT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , IF(scr.FamilyNumber IS NULL, 0, scr.FamilyNumber) AS FamilyNumber , CONCAT(IFNULL(scr.FirstName, ''),' ', IFNULL(scr.LastName, '')) AS ContactName , scr.Address AS ContactAddress1 , scr.Address2 AS ContactAddress2 , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactCSZ , scr.Email AS ContactEmail1 , scr.Email2 AS ContactEmail2 , scr.Email3 AS ContactEmail3 , scr.Email4 AS ContactEmail4 , scr.Email5 AS ContactEmail5 , scr.Email6 AS ContactEmail6 , scr.Email7 AS ContactEmail7 , scr.Email8 AS ContactEmail8 , 0 AS ContactEmailSent , SPACE(40) AS Reason " +
                                      "FROM " + pResultsTableName + " br " +
                                      "JOIN " + pStudentsTableName + " s ON s.StuRefNum = br.StuRefNum " +
                                      "LEFT JOIN " + pTeachersTable + " t ON s.HomeRoom = t.TeacherNumber " +
                                      "LEFT JOIN (" + pParentsSQL + ") scr ON s.StuRefNum = scr.StuRefNum " +
                                      "WHERE br.CourseNumber = " + pCourseNumber +
                                      " AND br.SectionID = " + pCourseSectionID +
                                      " AND br.TeacherNumber = " + pTeacherNumber +
                                      " AND s.StuRefNum IN (" + pStuRefNums + " ) " +
                                      "ORDER BY StudentName ; ";

            cmdTextStandards = "SELECT DISTINCT br.StuRefNum , br.SubjectAreaID , br.StandardID , s.Name AS StandardName " +
                                     "FROM " + pResultsTableName + " br " +
                                     "JOIN " + pStandardTableName + " s ON br.CourseNumber = s.CourseNumber AND br.SectionID = s.SectionID AND br.SubjectAreaID = s.SubjectAreaID AND br.StandardID = s.ID " +
                                     "WHERE br.CourseNumber = " + pCourseNumber +
                                     " AND br.SectionID = " + pCourseSectionID +
                                     " AND br.TeacherNumber = " + pTeacherNumber +
                                     " AND br.StuRefNum IN (" + pStuRefNums + " );";

            cmdTextBenchmarks = "SELECT DISTINCT br.StuRefNum , br.SubjectAreaID , br.StandardID , br.BenchmarkID , b.Name AS BenchmarkName , 0 AS AssessmentCalculationType , '' AS AssessmentCalculation , 0 AS CalculatedResultID , '' AS CalculatedResultName , '' AS CalculatedResultColor , '' AS CalculatedResultNameDescription " +
                                       "FROM " + pResultsTableName + " br " +
                                       "JOIN " + pBenchmarkTableName + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
                                       "WHERE br.CourseNumber = " + pCourseNumber +
                                       " AND br.SectionID = " + pCourseSectionID +
                                       " AND br.TeacherNumber = " + pTeacherNumber +
                                       " AND br.StuRefNum IN (" + pStuRefNums + " );";

            cmdTextResults = "SELECT DISTINCT br.StuRefNum , br.SubjectAreaID , br.StandardID , br.BenchmarkGroupID , br.BenchmarkID , br.AssessmentID , br.ResultID , CONCAT('*', br.ScoreNote) AS ScoreNote , '' AS AssessmentName , '' AS AssessmentDesc , '' AS AssessmentDate " +
                                     "FROM " + pResultsTableName + " br " +
                                     "JOIN " + pBenchmarkTableName + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
                                     "WHERE br.CourseNumber = " + pCourseNumber +
                                     " AND br.ResultID != 0 " +
                                     " AND br.SectionID = " + pCourseSectionID +
                                     " AND br.TeacherNumber = " + pTeacherNumber +
                                     " AND br.StuRefNum IN (" + pStuRefNums + " );";

            // Earlier years have no term or calculation flags here, so Value is 0 and ValueDisplay
            // is blank. A CBGResultDisplay of 0 therefore produces empty result text.
            cmdTextResultDefs = "SELECT CourseNumber , SectionID , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , 0 AS Value , '' AS ValueDisplay , 0 AS IsProficiencyTarget , 'No' AS IsProficiencyTarget " +
                                "FROM " + pResultDefsTableName + " WHERE CourseNumber = " + pCourseNumber +
                                " AND SectionID = " + pCourseSectionID +
                                " ORDER BY ID;";
        }

        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(cmdTextStudents);
        DataTable dt_contacts = DataAccess.RunSqlQuerywithDataTable(cmdTextContacts);
        DataTable dt_standards = DataAccess.RunSqlQuerywithDataTable(cmdTextStandards);
        DataTable dt_benchmarks = DataAccess.RunSqlQuerywithDataTable(cmdTextBenchmarks);
        DataTable dt_results = DataAccess.RunSqlQuerywithDataTable(cmdTextResults);
        DataTable dt_results_def = DataAccess.RunSqlQuerywithDataTable(cmdTextResultDefs);

        // Adds four string columns to the results table. ResultName receives the definition's
        // color, not its name, and DrawBox uses it to fill the result square.
        // ResultNameDescription holds the text printed beside the square.
        DataColumn dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ResultName";
        dt_results.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ResultCutoff";
        dt_results.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ResultColor";
        dt_results.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ResultNameDescription";
        dt_results.Columns.Add(dc);

        // For each result with an ID above 0, the first matching definition supplies the color and
        // the display text picked by CBGResultDisplay (0 value, 1 name, 2 blank). If nothing
        // matches, both columns stay null. IDs not above 0 get white, "#FFFFFF".
        for (int i = 0; i < dt_results.Rows.Count; i++)
        {
            Int32 pResultID = Convert.ToInt32(dt_results.Rows[i]["ResultID"]);
            if (pResultID > 0)
            {
                DataRow[] rr = null;
                if (pSchoolYearAsOfFall >= 2019)
                {
                    // The filter repeats the query's course, section and term, so only definitions
                    // for this section's term can match the result ID.
                    rr = dt_results_def.Select("CourseNumber = " + pCourseNumber + " AND SectionID = " + pCourseSectionID + " AND GradeTermCode = " + pGradeTerm + " AND ID = '" + pResultID.ToString() + "'");
                    if (rr.Length > 0)
                    {
                        dt_results.Rows[i]["ResultName"] = rr[0]["ResultColor"].ToString();
                        Int32 pResultDisplay = Convert.ToInt32(Session["CBGResultDisplay"]);
                        switch (pResultDisplay)
                        {
                            case 0:
                                dt_results.Rows[i]["ResultNameDescription"] = rr[0]["ValueDisplay"].ToString();
                                break;
                            case 1:
                                dt_results.Rows[i]["ResultNameDescription"] = rr[0]["Name"].ToString();
                                break;
                            case 2:
                                dt_results.Rows[i]["ResultNameDescription"] = "";
                                break;
                        }

                    }
                }
                else
                {
                    rr = dt_results_def.Select("CourseNumber = " + pCourseNumber + " AND SectionID = " + pCourseSectionID + " AND ID = '" + pResultID.ToString() + "'");
                    if (rr.Length > 0)
                    {
                        dt_results.Rows[i]["ResultName"] = rr[0]["ResultColor"].ToString();
                        Int32 pResultDisplay = Convert.ToInt32(Session["CBGResultDisplay"]);
                        switch (pResultDisplay)
                        {
                            case 0:
                                dt_results.Rows[i]["ResultNameDescription"] = rr[0]["ValueDisplay"].ToString();
                                break;
                            case 1:
                                dt_results.Rows[i]["ResultNameDescription"] = rr[0]["Name"].ToString();
                                break;
                            case 2:
                                dt_results.Rows[i]["ResultNameDescription"] = "";
                                break;
                        }
                    }
                } 
            }
            else
            {
                dt_results.Rows[i]["ResultName"] = "#FFFFFF";
            }
        }
        // Only the 2019-and-later query yields calculated results. A benchmark with a positive
        // CalculatedResultID gets its definition's color and display text as above; others get
        // white. A positive ID without a matching definition leaves CalculatedResultName empty,
        // which the PDF treats as no calculated result.
        if (pSchoolYearAsOfFall >= 2019)
        {
            for (int i = 0; i < dt_benchmarks.Rows.Count; i++)
            {
                Int32 pCalculatedResultID = Convert.ToInt32(dt_benchmarks.Rows[i]["CalculatedResultID"]);
                if (pCalculatedResultID > 0)
                {
                    DataRow[] rr = dt_results_def.Select("CourseNumber = " + pCourseNumber + " AND SectionID = " + pCourseSectionID + " AND GradeTermCode = " + pGradeTerm + " AND ID = '" + pCalculatedResultID.ToString() + "'");

                    if (rr.Length > 0)
                    {
                        dt_benchmarks.Rows[i]["CalculatedResultName"] = rr[0]["ResultColor"].ToString();
                        Int32 pResultDisplay = Convert.ToInt32(Session["CBGResultDisplay"]);
                        switch (pResultDisplay)
                        {
                            case 0:
                                dt_benchmarks.Rows[i]["CalculatedResultNameDescription"] = rr[0]["ValueDisplay"].ToString();
                                break;
                            case 1:
                                dt_benchmarks.Rows[i]["CalculatedResultNameDescription"] = rr[0]["Name"].ToString();
                                break;
                            case 2:
                                dt_benchmarks.Rows[i]["CalculatedResultNameDescription"] = "";
                                break;
                        }
                    }
                }
                else
                {
                    dt_benchmarks.Rows[i]["CalculatedResultName"] = "#FFFFFF";
                }

            }
        }

        DataSet ds_results = new DataSet();

        // Table 5 keeps one row per student by taking distinct values of eight student columns,
        // collapsing table 0's per-contact repeats. It is the parent for both student relations.
        DataTable distinctValues = Common_thread_safe.SelectDistinct(dt_students, "StuRefNum", "StudentID", "StudentName", "Grade", "StudentEmail1", "StudentEmail2", "Advisor", "TeacherName");
        ds_results.Tables.Add(dt_students);
        ds_results.Tables.Add(dt_standards);
        ds_results.Tables.Add(dt_benchmarks);
        ds_results.Tables.Add(dt_results);
        ds_results.Tables.Add(dt_contacts);
        ds_results.Tables.Add(distinctValues);
        // Relations built with these constructors also add constraints: each parent key must be
        // unique, and each child key must have a parent, or Relations.Add throws. Student
        // relations use StuRefNum. StandardsBenchmarks adds subject area and standard;
        // BenchmarksResults adds the benchmark ID.
        DataRelation master_detail1 = new DataRelation("StudentsStandards", ds_results.Tables[5].Columns["StuRefNum"], ds_results.Tables[1].Columns["StuRefNum"]);
        ds_results.Relations.Add(master_detail1);
        DataColumn[] parentColumnsStandards = new DataColumn[3] { ds_results.Tables[1].Columns["StuRefNum"], ds_results.Tables[1].Columns["SubjectAreaID"], ds_results.Tables[1].Columns["StandardID"] };
        DataColumn[] childColumnsBenchmarks = new DataColumn[3] { ds_results.Tables[2].Columns["StuRefNum"], ds_results.Tables[2].Columns["SubjectAreaID"], ds_results.Tables[2].Columns["StandardID"] };
        DataRelation master_detail2 = new DataRelation("StandardsBenchmarks", parentColumnsStandards, childColumnsBenchmarks);
        ds_results.Relations.Add(master_detail2);
        DataColumn[] parentColumnsBenchmarks = new DataColumn[4] { ds_results.Tables[2].Columns["StuRefNum"], ds_results.Tables[2].Columns["SubjectAreaID"], ds_results.Tables[2].Columns["StandardID"], ds_results.Tables[2].Columns["BenchmarkID"] };
        DataColumn[] childColumnsResults = new DataColumn[4] { ds_results.Tables[3].Columns["StuRefNum"], ds_results.Tables[3].Columns["SubjectAreaID"], ds_results.Tables[3].Columns["StandardID"], ds_results.Tables[3].Columns["BenchmarkID"] };
        DataRelation master_detail3 = new DataRelation("BenchmarksResults", parentColumnsBenchmarks, childColumnsResults);
        ds_results.Relations.Add(master_detail3);
        DataRelation master_detail4 = new DataRelation("StudentsContacts", ds_results.Tables[5].Columns["StuRefNum"], ds_results.Tables[4].Columns["StuRefNum"]);
        ds_results.Relations.Add(master_detail4);
        // Print stays disabled when no student rows came back, for example when the chosen
        // students have no results for this teacher, course and term.
        if (ds_results.Tables[0].Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }
        return ds_results;
    }
    /// <summary>
    /// Builds the downloadable PDF in a temp file. With email on, it first mails each contact, and
    /// optionally each student, a separately rendered PDF. The main document then gets summary
    /// pages and a report page per student with at least one contact not emailed. Finally it writes
    /// a log entry, streams the file and deletes it.
    /// </summary>
    protected void PrintPDF(DataSet ds_results)
    {
        string pTeacherName = Convert.ToString(Gradebook.GetSessionObj("TeacherName"));
        string pSchoolCode = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        bool emailSign = cb_email.Checked;
        string pHeaderSchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string pHeaderSchoolAddress = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // Shows the session year, a dash and the following year, in the summary headers and in the
        // log.
        string pSchoolYear = (Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString());
        string pRunDateTime = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        string filename = "Student_Formative_Assessment_Report.pdf";
        // PDF-Doc Placeholders
        Document document = new Document(PageSize.LETTER);
        // The temp file is deleted after it is sent to the browser, or right away when no students
        // matched.
        var fileName = Path.GetTempFileName();
        var filestream = new FileStream(fileName, FileMode.Create);
        var writer = PdfWriter.GetInstance(document, filestream);

        // Open the PDF document for writing
        document.Open();
        var pageSize = document.PageSize;
        var canvas = writer.DirectContent;
        // Declare and initialize the following generic variables
        float currdrop = 1.2f;
        float fTop = 0f;
        float fBtm = 0f;
        FontFactory.RegisterDirectory(Server.MapPath("fonts\\"));
        Font defaultFont = GetCurrentFont("Arial", 8, false, false, false);
        // The descent of the lowercase alphabet at 8 points is subtracted from every computed line
        // position, so text is placed relative to its baseline band.
        float descent = defaultFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)8);
        // These values reach CreateStudentFormativeAssessmentReportPDF by position, into
        // differently named parameters. x1 (50) becomes the starting currdrop, currdrop (1.2)
        // becomes leadingMult, topPage (50) the page-top offset and y1 the bottom limit. On a
        // 792-point letter page y1 is 742, and linespc is 8 × 1.3 = 10.4.
        float x1 = 50;
        float y1 = pageSize.Height - 50;
        float topPage = x1;
        int pFontSize = 8;
        float linespc = (pFontSize * 1.3F);

        // Declare structure
        DataTable dt_students = ds_results.Tables[0];
        DataTable dt_contacts = ds_results.Tables[4];
        var ds_students_results = new DataTable();
        var ds_contacts_results = new DataTable();
        // Everything below needs at least one student row. Otherwise the user gets an alert and
        // the empty temp document is discarded.
        if (dt_students.Rows.Count > 0)
        {
            int emailCountContacts = 0;
            int emailCountStudents = 0;
            string strErrors = "";
            string pSubject = "";
            string pReplyTo_address = "";
            string pSenderEmail = "";
            string pFileName1 = "";
            string pFileName2 = "";
            string strAttachments = "";
            // The uploads may total at most 20,000,000 bytes. The check runs before any mail is
            // sent, so an oversized pair stops the whole print with an alert.
            float attachmentSizeLimit = 20000000;
            float attachmentSizeTotalBytes = 0;

            if (emailSign)
            {
                pReplyTo_address = txt_reply_to.Text;
                string pEmailMessage = rad_editor_email_body.Content;
                pSubject = "Formative Assessment Report";
                bool pIsBodyHTML = true;

                // Takes the sender address from the first admin settings row. If that address is
                // invalid, the reply-to address typed by the user becomes the sender.
                pSenderEmail = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
                if (!Common_thread_safe.IsValidEmailAddress(pSenderEmail)) { pSenderEmail = pReplyTo_address; }
                
                if (FileUpload1.HasFile)
                {
                    attachmentSizeTotalBytes += FileUpload1.PostedFile.ContentLength;
                }
                if (FileUpload2.HasFile)
                {
                    attachmentSizeTotalBytes += FileUpload2.PostedFile.ContentLength;
                }
                if (attachmentSizeTotalBytes > attachmentSizeLimit)
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "Attachment(s) Too Large", "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>", false);
                    return;
                }

                // Sends one message per contact row, so a student with two contacts produces two
                // messages. Each message carries all of that contact's valid addresses. Rows
                // without any valid address get a reason and no message.
                for (int i = 0; i < dt_contacts.Rows.Count; i++)
                {
                    string pContactEmail1 = dt_contacts.Rows[i]["ContactEmail1"].ToString();
                    string pContactEmail2 = dt_contacts.Rows[i]["ContactEmail2"].ToString();
                    string pContactEmail3 = dt_contacts.Rows[i]["ContactEmail3"].ToString();
                    string pContactEmail4 = dt_contacts.Rows[i]["ContactEmail4"].ToString();
                    string pContactEmail5 = dt_contacts.Rows[i]["ContactEmail5"].ToString();
                    string pContactEmail6 = dt_contacts.Rows[i]["ContactEmail6"].ToString();
                    string pContactEmail7 = dt_contacts.Rows[i]["ContactEmail7"].ToString();
                    string pContactEmail8 = dt_contacts.Rows[i]["ContactEmail8"].ToString();

                    if (Common_thread_safe.IsValidEmailAddress(pContactEmail1) || Common_thread_safe.IsValidEmailAddress(pContactEmail2) || Common_thread_safe.IsValidEmailAddress(pContactEmail3) || Common_thread_safe.IsValidEmailAddress(pContactEmail4) || Common_thread_safe.IsValidEmailAddress(pContactEmail5) || Common_thread_safe.IsValidEmailAddress(pContactEmail6) || Common_thread_safe.IsValidEmailAddress(pContactEmail7) || Common_thread_safe.IsValidEmailAddress(pContactEmail8))
                    {
                        string pEmailBody = pEmailMessage + "<br/><br/>";
                        var mtMessage = new System.Net.Mail.MailMessage();
                        // The school code must parse as a 16-bit number to look up the sender
                        // display name.
                        mtMessage.From = new System.Net.Mail.MailAddress(pSenderEmail, Common.GetSenderDisplayName(Convert.ToInt16(pSchoolCode)));
                        mtMessage.ReplyToList.Add(pReplyTo_address);
                        mtMessage.Subject = pSubject;
                        mtMessage.Body = pEmailBody;
                        mtMessage.IsBodyHtml = pIsBodyHTML;
                        mtMessage.Priority = MailPriority.Normal;
                        
                        // Each message gets its own PDF, rendered into a fresh temp file separate
                        // from the main document.
                        Document docEmail = new Document(PageSize.LETTER);
                        FileStream fsEmail = new FileStream(Path.GetTempFileName(), FileMode.Create);
                        var WriterEmail = PdfWriter.GetInstance(docEmail, fsEmail);
                        docEmail.Open();
                        var pageSizeEmail = docEmail.PageSize;
                        var canvasEmail = WriterEmail.DirectContent;
                        bool IsStudentEmail = false;
                        CreateStudentFormativeAssessmentReportPDF(ds_results, docEmail, canvasEmail, pageSizeEmail, x1, linespc, fTop, fBtm, pFontSize, currdrop, descent, topPage, y1, i, IsStudentEmail);
                        // With CloseStream false, docEmail.Close finishes the PDF without closing
                        // fsEmail. Rewinding the stream lets the attachment read the whole file
                        // from the start at send time.
                        WriterEmail.CloseStream = false;
                        docEmail.Close();
                        fsEmail.Position = 0;
                        // The same upload streams are attached to every message. Setting Position
                        // back to 0 makes them read from the beginning when this message is sent,
                        // even after an earlier send read them to the end.
                        if (FileUpload1.HasFile)
                        {
                            pFileName1 = Path.GetFileName(FileUpload1.PostedFile.FileName);
                            var pAttachment1 = new System.Net.Mail.Attachment(FileUpload1.FileContent, pFileName1);
                            mtMessage.Attachments.Add(pAttachment1);
                            FileUpload1.FileContent.Position = 0;
                        }
                        if (FileUpload2.HasFile)
                        {
                            pFileName2 = Path.GetFileName(FileUpload2.PostedFile.FileName);
                            var pAttachment2 = new System.Net.Mail.Attachment(FileUpload2.FileContent, pFileName2);
                            mtMessage.Attachments.Add(pAttachment2);
                            FileUpload2.FileContent.Position = 0;
                        }
                        var mtAttachment = new System.Net.Mail.Attachment(fsEmail, filename, "application/pdf");
                        mtMessage.Attachments.Add(mtAttachment);

                        if (Common_thread_safe.IsValidEmailAddress(pContactEmail1)) { mtMessage.To.Add(pContactEmail1); }
                        if (Common_thread_safe.IsValidEmailAddress(pContactEmail2)) { mtMessage.To.Add(pContactEmail2); }
                        if (Common_thread_safe.IsValidEmailAddress(pContactEmail3)) { mtMessage.To.Add(pContactEmail3); }
                        if (Common_thread_safe.IsValidEmailAddress(pContactEmail4)) { mtMessage.To.Add(pContactEmail4); }
                        if (Common_thread_safe.IsValidEmailAddress(pContactEmail5)) { mtMessage.To.Add(pContactEmail5); }
                        if (Common_thread_safe.IsValidEmailAddress(pContactEmail6)) { mtMessage.To.Add(pContactEmail6); }
                        if (Common_thread_safe.IsValidEmailAddress(pContactEmail7)) { mtMessage.To.Add(pContactEmail7); }
                        if (Common_thread_safe.IsValidEmailAddress(pContactEmail8)) { mtMessage.To.Add(pContactEmail8); }

                        // On success the contact row is marked sent and counted. On failure the
                        // error text from Common.SendEmail goes into Reason, which the log and the
                        // printing step later read.
                        if (Common.SendEmail(mtMessage, ref strErrors))
                        {
                            dt_contacts.Rows[i]["ContactEmailSent"] = 1;
                            emailCountContacts++;
                        }
                        else
                        {
                            dt_contacts.Rows[i]["Reason"] = strErrors;
                        }
                    }
                    else
                    {
                        dt_contacts.Rows[i]["Reason"] = "(Invalid Contact email address)";
                    }
                }

                // Student emails use a distinct per-student view with only name, addresses and
                // send status. Each PDF is rendered with IsStudentEmail true, so it reads student
                // rows from table 5.
                if (cb_email_student.Checked)
                {
                    ds_students_results = Common_thread_safe.SelectDistinct(dt_students, "StuRefNum", "StudentName", "StudentEmail1", "StudentEmail2", "StudentEmailSent", "StudentReason");
                    for (int j = 0; j < ds_students_results.Rows.Count; j++)
                    {
                        Int64 pStuRefNum = Convert.ToInt64(ds_students_results.Rows[j]["StuRefNum"]);
                        string pStudentEmail1 = ds_students_results.Rows[j]["StudentEmail1"].ToString();
                        string pStudentEmail2 = ds_students_results.Rows[j]["StudentEmail2"].ToString();
                        if (Common_thread_safe.IsValidEmailAddress(pStudentEmail1) || Common_thread_safe.IsValidEmailAddress(pStudentEmail2))
                        {

                            // A message is built only when the full student table has at least one
                            // row for this StuRefNum.
                            DataRow[] rows = dt_students.Select("StuRefNum=" + pStuRefNum.ToString());

                            if (rows.Length != 0)
                            {
                                string pEmailBody = pEmailMessage + "<br/><br/>";
                                var mtMessage = new System.Net.Mail.MailMessage();
                                mtMessage.From = new System.Net.Mail.MailAddress(pSenderEmail, Common.GetSenderDisplayName(Convert.ToInt16(pSchoolCode)));
                                mtMessage.ReplyToList.Add(pReplyTo_address);
                                mtMessage.Subject = pSubject;
                                mtMessage.Body = pEmailBody;
                                mtMessage.IsBodyHtml = pIsBodyHTML;
                                mtMessage.Priority = MailPriority.Normal;

                                Document docEmail = new Document(PageSize.LETTER);
                                FileStream fsEmail = new FileStream(Path.GetTempFileName(), FileMode.Create);
                                var WriterEmail = PdfWriter.GetInstance(docEmail, fsEmail);
                                docEmail.Open();
                                var pageSizeEmail = docEmail.PageSize;
                                var canvasEmail = WriterEmail.DirectContent;
                                bool IsStudentEmail = true;
                                CreateStudentFormativeAssessmentReportPDF(ds_results, docEmail, canvasEmail, pageSizeEmail, x1, linespc, fTop, fBtm, pFontSize, currdrop, descent, topPage, y1, j, IsStudentEmail);
                                WriterEmail.CloseStream = false;
                                docEmail.Close();
                                fsEmail.Position = 0;
                                if (FileUpload1.HasFile)
                                {
                                    pFileName1 = Path.GetFileName(FileUpload1.PostedFile.FileName);
                                    var pAttachment1 = new System.Net.Mail.Attachment(FileUpload1.FileContent, pFileName1);
                                    mtMessage.Attachments.Add(pAttachment1);
                                    FileUpload1.FileContent.Position = 0;
                                }
                                if (FileUpload2.HasFile)
                                {
                                    pFileName2 = Path.GetFileName(FileUpload2.PostedFile.FileName);
                                    var pAttachment2 = new System.Net.Mail.Attachment(FileUpload2.FileContent, pFileName2);
                                    mtMessage.Attachments.Add(pAttachment2);
                                    FileUpload2.FileContent.Position = 0;
                                }
                                var mtAttachment = new System.Net.Mail.Attachment(fsEmail, filename, "application/pdf");
                                mtMessage.Attachments.Add(mtAttachment);

                                if (Common_thread_safe.IsValidEmailAddress(pStudentEmail1)) { mtMessage.To.Add(pStudentEmail1); }
                                if (Common_thread_safe.IsValidEmailAddress(pStudentEmail2)) { mtMessage.To.Add(pStudentEmail2); }

                                // Success and failure are recorded on the per-student view, which
                                // the student summary page reads to list who was emailed.
                                if (Common.SendEmail(mtMessage, ref strErrors))
                                {
                                    ds_students_results.Rows[j]["StudentEmailSent"] = 1;
                                    emailCountStudents++;
                                }
                                else
                                {
                                    ds_students_results.Rows[j]["StudentReason"] = strErrors;
                                }
                            }
                        }
                        else
                        {
                            dt_students.Rows[j]["StudentReason"] = "(Invalid Student email address)";
                        }
                    }
                }
            }

            // Declare and initialize the following generic variables
            defaultFont = GetCurrentFont("Arial", 8, false, false, false);
            descent = defaultFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)8);
            //
            // Set up the PDF Letter that is to be printed
            //
            var line = new LineSeparator();
            // The separator, offset below the text, is appended to each count paragraph to rule
            // the summary header off from the table beneath it.
            line.Offset = -6f;
            // Summary pages exist only when emailing. Students come first when student email was
            // on, then contacts, and each is followed by a new page so the reports start on their
            // own pages.
            if (emailSign)
            {
                document.Open();
                if (cb_email_student.Checked)
                {
                    var pHeaderResults_Students = new Paragraph();
                    pHeaderResults_Students = new Paragraph(pHeaderSchoolName + "          " + pHeaderSchoolAddress + "          " + pSchoolYear + "          " + pRunDateTime + "          Formative Assessment Reports (Emailed to students)", defaultFont);
                    pHeaderResults_Students.Alignment = Element.ALIGN_LEFT;
                    document.Add(new Paragraph(pHeaderResults_Students));

                    var pHeaderResultsStudentRunEmailOnDate = new Paragraph();
                    pHeaderResultsStudentRunEmailOnDate = new Paragraph("Emailed " + emailCountStudents.ToString() + " formative assessment reports.", defaultFont);
                    pHeaderResultsStudentRunEmailOnDate.Alignment = Element.ALIGN_LEFT;
                    pHeaderResultsStudentRunEmailOnDate.Add(line);
                    document.Add(new Paragraph(pHeaderResultsStudentRunEmailOnDate));

                    document.Add(new Paragraph("\n"));
                    // Twenty columns with two cells of colspan 10 split the width evenly between
                    // name and addresses. The contact table below uses thirty columns in three
                    // cells of 10, so each takes a third.
                    var table = new PdfPTable(20);
                    table.HorizontalAlignment = Element.ALIGN_LEFT;
                    var nameCell = new PdfPCell(new Phrase("Student Name", defaultFont));
                    nameCell.Colspan = 10;
                    nameCell.Border = 0;
                    nameCell.NoWrap = true;
                    table.AddCell(nameCell);

                    var emailCell = new PdfPCell(new Phrase("Student Email Address", defaultFont));
                    emailCell.Colspan = 10;
                    emailCell.Border = 0;
                    table.AddCell(emailCell);

                    for (int i = 0; i < ds_students_results.Rows.Count; i++)
                    {

                        // Only rows actually sent are listed. Their valid addresses are joined
                        // with ';' and the last separator is removed, so two addresses appear as
                        // "first;second".
                        if (Convert.ToBoolean(ds_students_results.Rows[i]["StudentEmailSent"]))
                        {
                            string multipleAddress = "";
                            if (Common_thread_safe.IsValidEmailAddress(ds_students_results.Rows[i]["StudentEmail1"].ToString()))
                                multipleAddress += ds_students_results.Rows[i]["StudentEmail1"].ToString() + ";";
                            if (Common_thread_safe.IsValidEmailAddress(ds_students_results.Rows[i]["StudentEmail2"].ToString()))
                                multipleAddress += ds_students_results.Rows[i]["StudentEmail2"].ToString() + ";";

                            if (multipleAddress != "")
                                multipleAddress = multipleAddress.Remove((multipleAddress.Length - 1), 1);

                            var studentCell = new PdfPCell(new Phrase(ds_students_results.Rows[i]["StudentName"].ToString(), defaultFont));
                            studentCell.Colspan = 10;
                            studentCell.Border = 0;
                            table.AddCell(studentCell);

                            var studentEmailCell = new PdfPCell(new Phrase(multipleAddress, defaultFont));
                            studentEmailCell.Colspan = 10;
                            studentEmailCell.Border = 0;
                            table.AddCell(studentEmailCell);
                        }
                    }
                    document.Add(table);
                    document.NewPage();
                }

                var pHeaderResults_Contacts = new Paragraph();
                pHeaderResults_Contacts = new Paragraph(pHeaderSchoolName + "          " + pHeaderSchoolAddress + "          " + pSchoolYear + "          " + pRunDateTime + "          Formative Assessment Reports (Emailed to contacts)", defaultFont);
                pHeaderResults_Contacts.Alignment = Element.ALIGN_LEFT;
                document.Add(new Paragraph(pHeaderResults_Contacts));

                var pHeaderResultsRunEmailOnDate = new Paragraph();
                pHeaderResultsRunEmailOnDate = new Paragraph("Emailed " + emailCountContacts.ToString() + " formative assessment reports.", defaultFont);
                pHeaderResultsRunEmailOnDate.Alignment = Element.ALIGN_LEFT;
                pHeaderResultsRunEmailOnDate.Add(line);
                document.Add(new Paragraph(pHeaderResultsRunEmailOnDate));

                document.Add(new Paragraph("\n"));
                var pTable = new PdfPTable(30);
                pTable.HorizontalAlignment = Element.ALIGN_LEFT;

                var pNameCell1 = new PdfPCell(new Phrase("Student Name", defaultFont));
                pNameCell1.Colspan = 10;
                pNameCell1.Border = 0;
                pNameCell1.NoWrap = true;
                pTable.AddCell(pNameCell1);
                var pNameCell2 = new PdfPCell(new Phrase("Contact Name", defaultFont));
                pNameCell2.Colspan = 10;
                pNameCell2.Border = 0;
                pNameCell2.NoWrap = true;
                pTable.AddCell(pNameCell2);
                var pEmailCell = new PdfPCell(new Phrase("Email Address", defaultFont));
                pEmailCell.Colspan = 10;
                pEmailCell.Border = 0;
                pTable.AddCell(pEmailCell);

                for (int i = 0; i < dt_contacts.Rows.Count; i++)
                {

                    if (Convert.ToBoolean(dt_contacts.Rows[i]["ContactEmailSent"]))
                    {
                        string multipleAddress = "";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[i]["ContactEmail1"].ToString()))
                            multipleAddress += dt_contacts.Rows[i]["ContactEmail1"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[i]["ContactEmail2"].ToString()))
                            multipleAddress += dt_contacts.Rows[i]["ContactEmail2"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[i]["ContactEmail3"].ToString()))
                            multipleAddress += dt_contacts.Rows[i]["ContactEmail3"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[i]["ContactEmail4"].ToString()))
                            multipleAddress += dt_contacts.Rows[i]["ContactEmail4"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[i]["ContactEmail5"].ToString()))
                            multipleAddress += dt_contacts.Rows[i]["ContactEmail5"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[i]["ContactEmail6"].ToString()))
                            multipleAddress += dt_contacts.Rows[i]["ContactEmail6"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[i]["ContactEmail7"].ToString()))
                            multipleAddress += dt_contacts.Rows[i]["ContactEmail7"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[i]["ContactEmail8"].ToString()))
                            multipleAddress += dt_contacts.Rows[i]["ContactEmail8"].ToString() + ";";

                        if (multipleAddress != "")
                            multipleAddress = multipleAddress.Remove((multipleAddress.Length - 1), 1);
                        string pStudentName = dt_contacts.Rows[i]["StudentName"].ToString();
                        string pContactName = dt_contacts.Rows[i]["ContactName"].ToString();
                        var studentNameCell = new PdfPCell(new Phrase(pStudentName, defaultFont));
                        studentNameCell.Colspan = 10;
                        studentNameCell.Border = 0;
                        pTable.AddCell(studentNameCell);
                        var contactNameCell = new PdfPCell(new Phrase(pContactName, defaultFont));
                        contactNameCell.Colspan = 10;
                        contactNameCell.Border = 0;
                        pTable.AddCell(contactNameCell);
                        var contactEmailCell = new PdfPCell(new Phrase(multipleAddress, defaultFont));
                        contactEmailCell.Colspan = 10;
                        contactEmailCell.Border = 0;
                        pTable.AddCell(contactEmailCell);
                    }

                }
                document.Add(pTable);
                topPage = x1;
                document.NewPage();
            }
            //
            // Now display the PDF report
            //
            ds_contacts_results = Common_thread_safe.SelectDistinct(dt_contacts, "StudentName", "StuRefNum", "ContactEmailSent");

            // The view is distinct by student name, StuRefNum and sent flag. A student with one
            // sent and one unsent contact yields an unsent row and is printed. With email off
            // every flag is 0, so each student prints once. A student without contacts also
            // prints, through the LEFT JOIN row whose flag is 0.
            for (int j = 0; j < ds_contacts_results.Rows.Count; j++)
            {

                if (!Convert.ToBoolean(ds_contacts_results.Rows[j]["ContactEmailSent"]))
                {
                    // Only the first student row with that StuRefNum is used, and each report is
                    // followed by a new page.
                    for (int i = 0; i < dt_students.Rows.Count; i++)
                    {
                        if (dt_students.Rows[i]["StuRefNum"].ToString() == ds_contacts_results.Rows[j]["StuRefNum"].ToString())
                        {
                            bool IsStudentEmail = false;
                            CreateStudentFormativeAssessmentReportPDF(ds_results, document, canvas, pageSize, x1, linespc, fTop, fBtm, pFontSize, currdrop, descent, topPage, y1, i, IsStudentEmail);
                            document.NewPage();
                            break;
                        }
                    }
                }
            }

            // Closing the document writes the finished PDF to the temp file. FileInfo is taken
            // afterward, for sending and deleting.
            document.Close();
            FileInfo fi = new FileInfo(fileName);
            
            if (emailSign)
                {
                    string pPeriod_from_date = "";
                    string body = "";
                    string pNotSentBody = "";
                    string pEmailAddress = "";
                    string pMobileEmail = "";
                    bool pIsStudentEmails = cb_email_student.Checked;
                    // Contacts appear in the log only with a family number above 0 and at least
                    // one valid address. A contact counts as emailed only when its sent flag is
                    // set and its trimmed reason is empty; otherwise it goes to the not-sent list
                    // with that reason.
                    for (int j = 0; j < dt_contacts.Rows.Count; j++)
                    {
                        pEmailAddress = "";
                        Int32 pFamilyNumber = Convert.ToInt32(dt_contacts.Rows[j]["FamilyNumber"]);
                        string pParentNames = dt_contacts.Rows[j]["ContactName"].ToString();
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[j]["ContactEmail1"].ToString()))
                            pEmailAddress += dt_contacts.Rows[j]["ContactEmail1"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[j]["ContactEmail2"].ToString()))
                            pEmailAddress += dt_contacts.Rows[j]["ContactEmail2"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[j]["ContactEmail3"].ToString()))
                            pEmailAddress += dt_contacts.Rows[j]["ContactEmail3"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[j]["ContactEmail4"].ToString()))
                            pEmailAddress += dt_contacts.Rows[j]["ContactEmail4"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[j]["ContactEmail5"].ToString()))
                            pEmailAddress += dt_contacts.Rows[j]["ContactEmail5"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[j]["ContactEmail6"].ToString()))
                            pEmailAddress += dt_contacts.Rows[j]["ContactEmail6"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[j]["ContactEmail7"].ToString()))
                            pEmailAddress += dt_contacts.Rows[j]["ContactEmail7"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_contacts.Rows[j]["ContactEmail8"].ToString()))
                            pEmailAddress += dt_contacts.Rows[j]["ContactEmail8"].ToString() + ";";
                        bool pIsSent = Convert.ToBoolean(dt_contacts.Rows[j]["ContactEmailSent"]);
                        string pReason = dt_contacts.Rows[j]["Reason"].ToString().Trim();

                        if (pFamilyNumber > 0 && pEmailAddress != "")
                        {
                            if (pIsSent && pReason == "")
                            {
                                body += "<tr><td>" + pParentNames + ": " + pEmailAddress + "</td></tr>";
                            }
                            else
                            {
                                pNotSentBody += "<tr><td>" + pParentNames + ": " + pEmailAddress + " - Reason: " + pReason + "</td></tr>";
                            }
                        }
                    }
                    // Students with a valid address are listed from table 0, which repeats a
                    // student once per contact. Sent status and reason come from its
                    // StudentEmailSent and StudentReason columns.
                    for (int i = 0; i < dt_students.Rows.Count; i++)
                    {
                        pMobileEmail = "";
                        string pStudentName = dt_students.Rows[i]["StudentName"].ToString();
                        if (Common_thread_safe.IsValidEmailAddress(dt_students.Rows[i]["StudentEmail1"].ToString()))
                            pMobileEmail += dt_students.Rows[i]["StudentEmail1"].ToString() + ";";
                        if (Common_thread_safe.IsValidEmailAddress(dt_students.Rows[i]["StudentEmail2"].ToString()))
                            pMobileEmail += dt_students.Rows[i]["StudentEmail2"].ToString() + ";";

                        bool pIsSent = Convert.ToBoolean(dt_students.Rows[i]["StudentEmailSent"]);
                        string pReason = dt_students.Rows[i]["StudentReason"].ToString().Trim();

                        if (pMobileEmail != "")
                        {
                            if (pIsSent && pReason == "")
                            {
                                body += "<tr><td>" + pStudentName + ": " + pMobileEmail + "</td></tr>";
                            }
                            else
                            {
                                pNotSentBody += "<tr><td>" + pStudentName + ": " + pMobileEmail + " - Reason: " + pReason + "</td></tr>";
                            }
                        }
                    }
                    // Uploaded file names are listed comma-separated, or as "None." when there
                    // were no uploads.
                    string pListAttachments = "";
                    if (pFileName1 != "")
                    {
                        pListAttachments += pFileName1 + ",";
                    }
                    if (pFileName2 != "")
                    {
                        pListAttachments += pFileName2 + ",";
                    }
                    if (pListAttachments != "")
                    {
                        pListAttachments = pListAttachments.Remove((pListAttachments.Length - 1), 1);
                    }
                    else
                    {
                        pListAttachments = "None.";
                    }

                    string pEmailsNotSent = "<tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" + pNotSentBody;
                    string pEmailsSent = "<tr><td><b>Listed names were emailed:  </b></td></tr>" + body;
                    // Size is shown in millions of bytes, so 2,500,000 bytes reads "2.5 MB (20 MB
                    // max)".
                    strAttachments = "<tr><td><b>Attachment(s):  </b>" + pListAttachments +
                                                                "</td></tr>"
                                                        + "<tr><td><b>File Size:  </b>" + (attachmentSizeTotalBytes / 1000000).ToString() + " MB (20 MB max)" +
                                                                "</td></tr>";

                    // Builds the HTML table used as the log description, then writes it to the
                    // external communication log under the email action and report-card topic. The
                    // school code is left-padded to three digits, so "7" becomes "007".
                    string pLogDescription = "<table><tr><td><b>" +
                                                            pSchoolYear +
                                                            " " +
                                                            Lic_Specs.CurrentBuildingSpecs().lic_Name +
                                                            "(" +
                                                            pSchoolCode.PadLeft(3, '0') +
                                                            ") Midterm Report Card Emails sent by user: </b>" + pTeacherName +
                                                            ". </td></tr>" +
                                                        "<tr><td><b>Term:  </b>" + pPeriod_from_date + "</td></tr>" +
                                                        "<tr><td><b>" + cb_email_student.Text + ":  </b>" + pIsStudentEmails.ToString() + "</td></tr>" +
                                                        "<tr><td><b>From:  </b>" + pSenderEmail + "</td></tr>" +
                                                        "<tr><td><b>Reply To Address:  </b>" + pReplyTo_address + "</td></tr>" +
                                                        "<tr><td><b>Subject:  </b>" + pSubject + "</td></tr>" +
                                                        strAttachments +
                                                        pEmailsNotSent +
                                                        pEmailsSent + "</table>";
                //Add to Log
                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(((short)ZENRETIXEnums.LogAction.kLogAction_Email), pSchoolCode.PadLeft(3, '0'), pSchoolYear, pLogDescription, ((short)ZENRETIXEnums.LogTopic.kLogTopic_ReportCard), pTeacherName);
            }
            //
            // Now display the PDF report
            //
            Response.Clear();
            // After Clear discards page output, the PDF is sent as an attachment download under
            // the fixed file name.
            Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
            Response.ContentType = "application/pdf";
            Response.WriteFile(fi.FullName);
            // Flush sends the file before it is deleted. Response.End then stops the rest of the
            // page lifecycle by throwing ThreadAbortException.
            Response.Flush();
            fi.Delete();
            Response.End();
        }
        else
        {
            // Alerts the user. The single "." paragraph lets Close succeed, because iTextSharp
            // will not close a document with no pages. The temp file is then deleted.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "NoMatchScript", "<script language='javascript'>alert('No students matched the selection criteria.'); </script>", false);
            document.Add(new Paragraph("."));
            document.Close();
            FileInfo fi = new FileInfo(fileName);
            fi.Delete();
            return;
        }
    }
    /// <summary>
    /// Draws one student's report on canvas: header, standards with benchmarks and result tiles,
    /// then a result legend. pos indexes table 0, or table 5 when IsStudentEmails is true. currdrop
    /// is the distance from the page top, advanced by NextPDFLine. From PrintPDF the arguments
    /// arrive as currdrop 50, leadingMult 1.2, topPage 50 and bottomPage 742 on letter pages.
    /// </summary>
    protected void CreateStudentFormativeAssessmentReportPDF(DataSet ds_results, Document document, PdfContentByte canvas, Rectangle pageSize, float currdrop, float linespc, float fTop, float fBtm, int fontsize, float leadingMult, float descent, float topPage, float bottomPage, int pos, bool IsStudentEmails)
    {
        DataTable dt_students = ds_results.Tables[0];
        DataTable dt_standards = ds_results.Tables[1];
        DataTable dt_benchmarks = ds_results.Tables[2];
        DataTable dt_results = ds_results.Tables[3];
        if (IsStudentEmails)
        {
            dt_students = ds_results.Tables[5];
        }
        //
        // Initialize structure variables
        //
        Font defaultFontReg = GetCurrentFont("Arial", fontsize, false, false, false);
        Font defaultFontBold = GetCurrentFont("Arial", fontsize, true, false, false);
        Font defaultFontLargeBold = GetCurrentFont("Arial", fontsize + 2, true, false, false);
        descent = defaultFontReg.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)fontsize);
        //
        // Set up coordinates for pdf
        //
        currdrop = currdrop + linespc;
        // fBtm is the page top minus currdrop minus descent; fTop lies fontsize+3 points lower, an
        // 11-point band at 8 points. Example: currdrop 50 becomes 60.4, so on a 792-point page
        // fBtm is 731.6 and fTop 720.6, each less descent. Leading is 8 × 1.2 = 9.6, so one line
        // fits.
        fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
        fBtm = pageSize.GetTop((float)currdrop) - descent;
        string theTextHeader = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        // Three centered header lines share the column from x 50 to 500. The date line uses 9
        // instead of fontsize for its leading.
        AddToCanvas(canvas, theTextHeader, defaultFontLargeBold, 50, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Center");
        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
        theTextHeader = hdn_formative_assessment_name.Value + " for " + Gradebook.GetSessionObj("DefaultTermCodeDesc").ToString();
        AddToCanvas(canvas, theTextHeader, defaultFontLargeBold, 50, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Center");
        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
        // Formatting the day with "dd" keeps a leading zero here, unlike the date shown on the
        // page.
        theTextHeader = DateTime.Today.ToString("MMMM") + " " + DateTime.Today.ToString("dd") + ", " + DateTime.Today.Year.ToString();
        AddToCanvas(canvas, theTextHeader, defaultFontReg, 50, fTop, 500, fBtm, (float)Convert.ToDouble(9) * leadingMult, "Center");
        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);

        // Two texts share each of these lines: the left one is drawn left-aligned from x 50, the
        // right one right-aligned between 235 and 500. Only then does the line advance.
        theTextHeader = "Student: " + dt_students.Rows[pos]["StudentName"].ToString();
        AddToCanvas(canvas, theTextHeader, defaultFontReg, 50, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
        theTextHeader = "Subject: " + ddl_courses.SelectedItem.Text;
        AddToCanvas(canvas, theTextHeader, defaultFontReg, 235, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Right");
        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);

        theTextHeader = "Teacher: " + Convert.ToString(Gradebook.GetSessionObj("TeacherName"));
        AddToCanvas(canvas, theTextHeader, defaultFontReg, 50, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
        theTextHeader = "Advisor: " + dt_students.Rows[pos]["Advisor"].ToString();
        AddToCanvas(canvas, theTextHeader, defaultFontReg, 235, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Right");
        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
        AddToCanvas(canvas, "", defaultFontReg, 235, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt");
        // A standard of this student is drawn only if one of the student's benchmarks with that
        // standard ID has a non-empty CalculatedResultName. GenerateDataset fills that column only
        // for 2019 and later, with a color or white, and leaves it empty when no definition
        // matched.
        for (int i = 0; i < dt_standards.Rows.Count; i++)
        {
            if (dt_students.Rows[pos]["StuRefNum"].ToString() == dt_standards.Rows[i]["StuRefNum"].ToString())
            {
                bool pIsHasCaluculatedResult = false;
                for (int j = 0; j < dt_benchmarks.Rows.Count; j++)
                {
                    if (dt_benchmarks.Rows[j]["StuRefNum"].ToString() == dt_students.Rows[pos]["StuRefNum"].ToString() &&
                        dt_benchmarks.Rows[j]["StandardID"].ToString() == dt_standards.Rows[i]["StandardID"].ToString() &&
                        dt_benchmarks.Rows[j]["CalculatedResultName"].ToString() != "")
                    {
                        pIsHasCaluculatedResult = true;
                        break;
                    }
                }
                if (pIsHasCaluculatedResult)
                {
                    // A one-point-high rectangle from x 20 to 580, just below currdrop, draws the
                    // rule above the standard name. Two line advances then leave a gap before the
                    // benchmarks.
                    DrawLine(canvas, pageSize, new Rectangle(20, (currdrop + 3), 580, (currdrop + 4)));
                    NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                    theTextHeader = dt_standards.Rows[i]["StandardName"].ToString();
                    AddToCanvas(canvas, theTextHeader, defaultFontBold, 50, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
                    for (int tw = 0; tw < 2; tw++)
                    {
                        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                    }
                    for (int j = 0; j < dt_benchmarks.Rows.Count; j++)
                    {
                        if (dt_benchmarks.Rows[j]["StuRefNum"].ToString() == dt_students.Rows[pos]["StuRefNum"].ToString() &&
                           dt_benchmarks.Rows[j]["StandardID"].ToString() == dt_standards.Rows[i]["StandardID"].ToString())
                        {
                            if (pSchoolYearAsOfFall >= 2019)
                            {
                                // From 2019 on, the benchmark heading includes its calculation
                                // text and wraps by words. A line is flushed once it plus the next
                                // word exceeds 135 characters, and drawing continues below without
                                // a page break. A single word longer than that stays on one line.
                                string theTextHeaderChunk = (dt_benchmarks.Rows[j]["BenchmarkName"].ToString() + " - Assessment Calculation: " + dt_benchmarks.Rows[j]["AssessmentCalculation"].ToString());
                                String[] arrHeaderChunks = theTextHeaderChunk.Split(' ');
                                theTextHeader = arrHeaderChunks[0];
                                for (int m = 1; m < arrHeaderChunks.Length; m++)
                                {
                                    if ((theTextHeader + arrHeaderChunks[m]).Length > 135)
                                    {
                                        AddToCanvas(canvas, theTextHeader.Trim(), defaultFontBold, 50, fTop, 550, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
                                        theTextHeader = "";
                                        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document, false);
                                    }
                                    theTextHeader = theTextHeader + " " + arrHeaderChunks[m];
                                }
                                AddToCanvas(canvas, theTextHeader.Trim(), defaultFontBold, 50, fTop, 550, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
                                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                            }
                            else
                            {
                                theTextHeader = dt_benchmarks.Rows[j]["BenchmarkName"].ToString();
                                AddToCanvas(canvas, theTextHeader, defaultFontBold, 50, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
                                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                            }
                            //
                            // Results labels
                            //
                            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                            // Result tiles sit five to a row, 85 points apart from x 80, at
                            // offsets 0, 85, 170, 255 and 340. After the fifth, pos_start is at
                            // least 300 and resets, starting a new row. Each tile restarts from
                            // the saved tempCurrDrop, so the columns line up.
                            float tempCurrDrop = currdrop;
                            float tempfTop = fTop;
                            float tempfBtm = fBtm;
                            float tempDateTop = 0f;
                            float tempDateBtm = 0f;
                            float tempResultTop = 0f;
                            float tempResultBtm = 0f;
                            float pos_start = 0f;
                            int cnt = 0;
                            int assessments_count = 0;
                            int desc_start = 0;
                            int date_start = 0;
                            int note_start = 0;
                            int desc_row_start = 0;
                            int date_row_start = 0;
                            int note_row_start = 0;
                            int desc_lines = 0;
                            int date_lines = 0;
                            int note_lines = 0;
                            int display_offset = 0;
                            bool pHasAD = false;
                            bool pHasAP = false;
                            bool pHasSN = false;
                            // The flags decide which optional lines (description, date, score
                            // note) every tile in the row reserves. The line counts are the
                            // wrapped heights of the longest name, description and note among the
                            // next five results, so tiles in a row pad to equal height.
                            SetDispalyBooleans(ref display_offset, ref pHasAD, ref pHasAP, ref pHasSN, dt_results, dt_students.Rows[pos]["StuRefNum"].ToString(), dt_benchmarks.Rows[j]["BenchmarkID"].ToString(), dt_standards.Rows[i]["StandardID"].ToString());
                            if (pHasAD)
                                assessments_count += 1;
                            if (pHasAP)
                                assessments_count += 1;
                            if (pHasSN)
                                assessments_count += 1;
                            desc_lines = CalcualtedLinesNeeded(ref desc_row_start, dt_results, dt_students.Rows[pos]["StuRefNum"].ToString(), dt_benchmarks.Rows[j]["BenchmarkID"].ToString(), dt_standards.Rows[i]["StandardID"].ToString(), "AssessmentName");
                            date_lines = CalcualtedLinesNeeded(ref date_row_start, dt_results, dt_students.Rows[pos]["StuRefNum"].ToString(), dt_benchmarks.Rows[j]["BenchmarkID"].ToString(), dt_standards.Rows[i]["StandardID"].ToString(), "AssessmentDesc");
                            note_lines = CalcualtedLinesNeeded(ref note_row_start, dt_results, dt_students.Rows[pos]["StuRefNum"].ToString(), dt_benchmarks.Rows[j]["BenchmarkID"].ToString(), dt_standards.Rows[i]["StandardID"].ToString(), "ScoreNote");

                            for (int k = 0; k < dt_results.Rows.Count; k++)
                            {
                                if (dt_results.Rows[k]["StuRefNum"].ToString() == dt_students.Rows[pos]["StuRefNum"].ToString() &&
                                    dt_results.Rows[k]["BenchmarkID"].ToString() == dt_benchmarks.Rows[j]["BenchmarkID"].ToString() &&
                                    dt_results.Rows[k]["StandardID"].ToString() == dt_standards.Rows[i]["StandardID"].ToString())
                                {
                                    // Each tile restarts at the row top. If the row's estimate
                                    // reaches the bottom limit, a new page starts and the row top
                                    // moves there. The estimate is 5 plus the optional lines plus
                                    // the three wrapped heights, in line spacings.
                                    currdrop = tempCurrDrop;
                                    fTop = tempfTop;
                                    fBtm = tempfBtm;
                                    desc_start = desc_lines;
                                    date_start = date_lines;
                                    note_start = note_lines;
                                    if (currdrop + (linespc * (5 + assessments_count + desc_lines + date_lines + note_lines)) >= bottomPage)
                                    {
                                        NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, topPage, pageSize, document);
                                        tempCurrDrop = currdrop;
                                        tempfTop = fTop;
                                        tempfBtm = fBtm;
                                    }
                                    tempDateTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
                                    tempDateBtm = pageSize.GetTop((float)currdrop) - descent;
                                    // The assessment name wraps at 15 characters, counting the
                                    // line plus the next word without spaces. Each wrap uses one
                                    // of desc_start's reserved lines, and the loop after it draws
                                    // the rest as padding, so a short name ends level with the
                                    // longest one.
                                    String[] arrHeaderChunks = dt_results.Rows[k]["AssessmentName"].ToString().Split(' ');
                                    theTextHeader = arrHeaderChunks[0];
                                    for (int m = 1; m < arrHeaderChunks.Length; m++)
                                    {
                                        if ((theTextHeader + arrHeaderChunks[m]).Length > 15)
                                        {
                                            AddToCanvas(canvas, theTextHeader.Trim(), defaultFontReg, (80 + pos_start), fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt");
                                            theTextHeader = "";
                                            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document, false);
                                            desc_start--;
                                        }
                                        theTextHeader = theTextHeader + " " + arrHeaderChunks[m];
                                    }
                                    AddToCanvas(canvas, theTextHeader.Trim(), defaultFontReg, (80 + pos_start), fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt");
                                    for (int mm = 0; mm < desc_start; mm++)
                                    {
                                        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document, false);
                                    }
                                    // When any result in the row has a description, it wraps the
                                    // same way, with date_start as its padding budget.
                                    if (pHasAD)
                                    {
                                        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document, false);
                                        arrHeaderChunks = dt_results.Rows[k]["AssessmentDesc"].ToString().Split(' ');
                                        theTextHeader = arrHeaderChunks[0];
                                        for (int m = 1; m < arrHeaderChunks.Length; m++)
                                        {
                                            if ((theTextHeader + arrHeaderChunks[m]).Length > 15)
                                            {
                                                AddToCanvas(canvas, theTextHeader.Trim(), defaultFontReg, (80 + pos_start), fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt");
                                                theTextHeader = "";
                                                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document, false);
                                                date_start--;
                                            }
                                            theTextHeader = theTextHeader + " " + arrHeaderChunks[m];
                                        }
                                        AddToCanvas(canvas, theTextHeader.Trim(), defaultFontReg, (80 + pos_start), fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt");
                                        for (int mm = 0; mm < date_start; mm++)
                                        {
                                            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document, false);
                                        }
                                    }
                                    if (pHasAP)
                                    {
                                        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document, false);
                                        theTextHeader = dt_results.Rows[k]["AssessmentDate"].ToString();
                                        AddToCanvas(canvas, theTextHeader, defaultFontReg, (80 + pos_start), fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt");
                                    }
                                    for (int mm = 0; mm < 2; mm++)
                                    {
                                        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document, false);
                                    }
                                    theTextHeader = dt_results.Rows[k]["ResultNameDescription"].ToString();
                                    // Draws the result's colored square, colored from ResultName,
                                    // then its display text at the same spot. tempResultTop keeps
                                    // this band so the calculated result after the loop can align
                                    // with it.
                                    DrawBox(canvas, " ", defaultFontReg, (100 + pos_start), fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt", dt_results.Rows[k]["ResultName"].ToString(), (100 + pos_start));
                                    AddToCanvas(canvas, theTextHeader, defaultFontReg, (100 + pos_start), fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt");
                                    tempResultTop = fTop;
                                    tempResultBtm = fBtm;
                                    if (pHasSN)
                                    {
                                        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document, false);
                                        arrHeaderChunks = dt_results.Rows[k]["ScoreNote"].ToString().Split(' ');
                                        theTextHeader = arrHeaderChunks[0];
                                        for (int m = 1; m < arrHeaderChunks.Length; m++)
                                        {
                                            if ((theTextHeader + arrHeaderChunks[m]).Length > 15)
                                            {
                                                AddToCanvas(canvas, theTextHeader.Trim(), defaultFontReg, (80 + pos_start), fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt");
                                                theTextHeader = "";
                                                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document, false);
                                                note_start--;
                                            }
                                            theTextHeader = theTextHeader + " " + arrHeaderChunks[m];
                                        }
                                        AddToCanvas(canvas, theTextHeader.Trim(), defaultFontReg, (80 + pos_start), fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt");

                                        // The score note pads one line more than its remaining
                                        // budget.
                                        for (int mm = 0; mm < (note_start + 1); mm++)
                                        {
                                            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document, false);
                                        }
                                    }
                                    // Three line advances separate this tile's contents from
                                    // whatever row follows.
                                    for (int z = 0; z < 3; z++)
                                    {
                                        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document, false);
                                    }
                                    // After the fifth tile, the row's bottom becomes the new row
                                    // top. The flags are recomputed, and the next five results are
                                    // measured from the start positions the earlier calls left
                                    // behind.
                                    if (pos_start >= 300)
                                    {
                                        pos_start = 0;

                                        tempCurrDrop = currdrop;
                                        tempfTop = fTop;
                                        tempfBtm = fBtm;
                                        pHasSN = pHasAP = pHasAD = false;
                                        SetDispalyBooleans(ref display_offset, ref pHasAD, ref pHasAP, ref pHasSN, dt_results, dt_students.Rows[pos]["StuRefNum"].ToString(), dt_benchmarks.Rows[j]["BenchmarkID"].ToString(), dt_standards.Rows[i]["StandardID"].ToString());
                                        desc_lines = CalcualtedLinesNeeded(ref desc_row_start, dt_results, dt_students.Rows[pos]["StuRefNum"].ToString(), dt_benchmarks.Rows[j]["BenchmarkID"].ToString(), dt_standards.Rows[i]["StandardID"].ToString(), "AssessmentName");
                                        date_lines = CalcualtedLinesNeeded(ref date_row_start, dt_results, dt_students.Rows[pos]["StuRefNum"].ToString(), dt_benchmarks.Rows[j]["BenchmarkID"].ToString(), dt_standards.Rows[i]["StandardID"].ToString(), "AssessmentDesc");
                                        note_lines = CalcualtedLinesNeeded(ref note_row_start, dt_results, dt_students.Rows[pos]["StuRefNum"].ToString(), dt_benchmarks.Rows[j]["BenchmarkID"].ToString(), dt_standards.Rows[i]["StandardID"].ToString(), "ScoreNote");
                                    }
                                    else
                                    {
                                        pos_start = (pos_start + 85);
                                    }
                                    cnt++;
                                }
                            }

                            // From 2019 on, the benchmark's calculated result follows its tiles.
                            // When cnt is a multiple of five, including no tiles, it gets fresh
                            // lines of its own. Otherwise it takes the next column slot of the
                            // last row, at 70 + pos_start, using that row's saved date and result
                            // bands.
                            if (pSchoolYearAsOfFall >= 2019)
                            {
                                if (cnt % 5 == 0)
                                {
                                    NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                                    tempDateTop = fTop;
                                    tempDateBtm = fBtm;
                                }
                                theTextHeader = " Calculated Result";
                                AddToCanvas(canvas, theTextHeader, defaultFontReg, (70 + pos_start), tempDateTop, 500, tempDateBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt");

                                if (cnt % 5 == 0)
                                {
                                    for (int u = 0; u < 2; u++)
                                    {
                                        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                                    }
                                    tempResultTop = fTop;
                                    tempResultBtm = fBtm;
                                }

                                theTextHeader = dt_benchmarks.Rows[j]["CalculatedResultNameDescription"].ToString();
                                DrawBox(canvas, " ", defaultFontReg, (100 + pos_start), tempResultTop, 500, tempResultBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt", dt_benchmarks.Rows[j]["CalculatedResultName"].ToString(), (100 + pos_start));
                                AddToCanvas(canvas, theTextHeader, defaultFontReg, (100 + pos_start), tempResultTop, 500, tempResultBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt");
                            }

                            // A full or empty last row also gets two extra line advances before
                            // the next benchmark.
                            if (cnt % 5 == 0)
                            {
                                for (int u = 0; u < 2; u++)
                                {
                                    NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                                }
                            }
                        }
                    }
                }
            }


        }
        //
        // Resultsdef labels
        //
        Int32 pCourseNumber = Convert.ToInt32(hdn_course_number.Value);
        // The legend queries the result definitions again in the same shape as the page legend. It
        // draws color with display text, name, then exempt, value and proficiency target for 2019
        // and later, and finally description.
        Int32 pCourseSectionID = Convert.ToInt32(hdn_course_section_id.Value);
        string pSelectSQL = "";
        if (pSchoolYearAsOfFall >= 2019)
        {
            Int32 pGradeTerm = Convert.ToInt32(hdn_grade_term_code.Value);
            pSelectSQL = "SELECT ID , ResultColor , Name , Description , FORMAT(Value, 1) AS Value , (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay , IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay , IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";
            Int32 pResultDisplay = Convert.ToInt32(Session["CBGResultDisplay"]);
            switch (pResultDisplay)
            {
                case 0:
                    pSelectSQL += ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ResultNameDescription ";
                    break;
                case 1:
                    pSelectSQL += ", Name AS ResultNameDescription ";
                    break;
                case 2:
                    pSelectSQL += ", '' AS ResultNameDescription ";
                    break;
            }
            pSelectSQL += "FROM " + SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs") +
                                    " WHERE CourseNumber = " + pCourseNumber.ToString() +
                                    " AND SectionID = " + pCourseSectionID.ToString() +
                                    " AND GradeTermCode = " + pGradeTerm.ToString() +
                                    " ORDER BY Value DESC;";
        }
        else
        {
            // Earlier years have no value or flag columns, so the text beside each legend color is
            // blank.
            pSelectSQL = "SELECT ID , ResultColor , Name , Description , '' AS ResultNameDescription FROM " + SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs") + " WHERE CourseNumber = " + pCourseNumber.ToString() + " AND SectionID = " + pCourseSectionID.ToString() + " ORDER BY ID;";
        }
        DataTable dt_results_def = DataAccess.RunSqlQuerywithDataTable(pSelectSQL);
        // Draws the same one-point rule used above each standard, just below the current offset.
        DrawLine(canvas, pageSize, new Rectangle(20, (currdrop + 3), 580, (currdrop + 4)));
        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
        theTextHeader = "Color";
        AddToCanvas(canvas, theTextHeader, defaultFontBold, 50, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
        theTextHeader = "Name";
        AddToCanvas(canvas, theTextHeader, defaultFontBold, 120, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
        if (pSchoolYearAsOfFall >= 2019)
        {
            theTextHeader = "Exempt";
            AddToCanvas(canvas, theTextHeader, defaultFontBold, 195, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
            theTextHeader = "Value";
            AddToCanvas(canvas, theTextHeader, defaultFontBold, 270, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
            theTextHeader = "Proficiency Target";
            AddToCanvas(canvas, theTextHeader, defaultFontBold, 320, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
        }
        theTextHeader = "Description";
        AddToCanvas(canvas, theTextHeader, defaultFontBold, 435, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
        for (int tw = 0; tw < 2; tw++)
        {
            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
        }
        for (int i = 0; i < dt_results_def.Rows.Count; i++)
        {
            theTextHeader = dt_results_def.Rows[i]["ResultNameDescription"].ToString();
            DrawBox(canvas, " ", defaultFontReg, 50, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt", dt_results_def.Rows[i]["ResultColor"].ToString(), 55);
            AddToCanvas(canvas, theTextHeader, defaultFontReg, 55, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Defualt");
            // The name wraps at 15 characters at x 125. Afterwards the offset returns to the row's
            // first line, so the remaining columns start level with the row.
            String[] arrHeaderChunks = dt_results_def.Rows[i]["Name"].ToString().Split(' ');
            theTextHeader = arrHeaderChunks[0];
            float tempCurrDrop = currdrop;
            float tempfTop = fTop;
            float tempfBtm = fBtm;
            for (int tw = 1; tw < arrHeaderChunks.Length; tw++)
            {
                if ((theTextHeader + arrHeaderChunks[tw]).Length > 15)
                {
                    AddToCanvas(canvas, theTextHeader.Trim(), defaultFontReg, 125, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
                    theTextHeader = "";
                    NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document, false);
                }
                theTextHeader = theTextHeader + " " + arrHeaderChunks[tw];
            }
            currdrop = tempCurrDrop;
            fTop = tempfTop;
            fBtm = tempfBtm;
            AddToCanvas(canvas, theTextHeader.Trim(), defaultFontReg, 125, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
            if (pSchoolYearAsOfFall >= 2019)
            {
                theTextHeader = dt_results_def.Rows[i]["IsNotUsedInCalculationDisplay"].ToString();
                AddToCanvas(canvas, theTextHeader, defaultFontReg, 205, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
                theTextHeader = dt_results_def.Rows[i]["ValueDisplay"].ToString();
                AddToCanvas(canvas, theTextHeader, defaultFontReg, 275, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
                theTextHeader = dt_results_def.Rows[i]["IsProficiencyTargetDisplay"].ToString();
                AddToCanvas(canvas, theTextHeader, defaultFontReg, 345, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
            }
            // The description wraps at 15 characters at x 430 and moves the offset down; two more
            // lines separate rows. These wraps never start a new page.
            arrHeaderChunks = dt_results_def.Rows[i]["Description"].ToString().Split(' ');
            theTextHeader = arrHeaderChunks[0];
            for (int q = 1; q < arrHeaderChunks.Length; q++)
            {
                if ((theTextHeader + arrHeaderChunks[q]).Length > 15)
                {
                    AddToCanvas(canvas, theTextHeader.Trim(), defaultFontReg, 430, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
                    theTextHeader = "";
                    NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document, false);
                }
                theTextHeader = theTextHeader + " " + arrHeaderChunks[q];
            }
            AddToCanvas(canvas, theTextHeader.Trim(), defaultFontReg, 430, fTop, 500, fBtm, (float)Convert.ToDouble(fontsize) * leadingMult, "Default");
            for (int tw = 0; tw < 2; tw++)
            {
                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
            }
        }
    }
    /// <summary>
    /// This overload allows a page break when the line passes the bottom limit.
    /// </summary>
    protected void NextPDFLine(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float bottom, float top, Rectangle pageSize, Document document)
    {
        NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottom, top, pageSize, document, true);
    }
    /// <summary>
    /// Moves down one line: currdrop grows by linespc, and fTop and fBtm are recomputed from it. A
    /// new page starts when currdrop reaches bottom and breaks are allowed. Callers pass false
    /// inside tiles and wrapped text so one block is not split across pages.
    /// </summary>
    protected void NextPDFLine(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float bottom, float top, Rectangle pageSize, Document document, bool canStartNewPage)
    {
        currdrop = currdrop + linespc;
        fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
        fBtm = pageSize.GetTop((float)currdrop) - descent;
        if (currdrop >= bottom & canStartNewPage)
        {
            NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, top, pageSize, document);
        }
    }
    /// <summary>
    /// Resets currdrop to top, starts a new page on the document passed in, then advances one line.
    /// With top 50 and linespc 10.4, drawing resumes at 60.4.
    /// </summary>
    protected void NewPDFPage(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float top, Rectangle pageSize, Document document)
    {
        currdrop = top;
        document.NewPage();
        currdrop = currdrop + linespc;
        fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
        fBtm = pageSize.GetTop((float)currdrop) - descent;
    }
    /// <summary>
    /// Places the text in a rectangular column; ColumnText.Go writes only what fits the box. With
    /// an 11-point band and 9.6-point leading, only the first line of longer text appears. A new
    /// ColumnText per call keeps each placement independent.
    /// </summary>
    protected void AddToCanvas(PdfContentByte canvas, string theText, Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
    {
        var ct = new ColumnText(canvas);
        ct.SetSimpleColumn(new Phrase(theText, font), lft, top, rgt, btm, leading, GetElementAlignment(strAlign));
        ct.Go();
    }
    /// <summary>
    /// Writes the text, a blank from every caller, through ColumnText to find where its line landed
    /// (YLine). It then fills and strokes a 17-point square starting three points left of
    /// startingPos and three below that line. The color's '#' is replaced with '0x' before
    /// ColorTranslator.FromHtml converts it.
    /// </summary>
    protected void DrawBox(PdfContentByte canvas, string theText, Font font, float lft, float top, float rgt, float btm, float leading, string strAlign, string color, float startingPos)
    {
        var ct = new ColumnText(canvas);
        ct.SetSimpleColumn(new Phrase(theText, font), lft, top, rgt, btm, leading, GetElementAlignment(strAlign));
        ct.Go();

        color = color.Replace("#", "0x");
        canvas.SetColorFill(new BaseColor(ColorTranslator.FromHtml(color)));
        canvas.Rectangle(startingPos - 3, ct.YLine - 3, 17, 17);
        canvas.FillStroke();

        // Sets the fill to a fixed value afterwards, so later text and rules are not drawn in the
        // result color.
        canvas.SetColorFill(new BaseColor(ColorTranslator.FromHtml("0xFF000000")));
    }
    /// <summary>
    /// Recognizes only "Right" and "Center"; any other string, including "Default" and "Defualt",
    /// aligns left.
    /// </summary>
    protected int GetElementAlignment(string fontAlignment)
    {
        int pAlignment = Element.ALIGN_LEFT;
        switch (fontAlignment)
        {
            case "Right":
                pAlignment = Element.ALIGN_RIGHT;
                break;
            case "Center":
                pAlignment = Element.ALIGN_CENTER;
                break;
            default:
                pAlignment = Element.ALIGN_LEFT;
                break;
        }
        return pAlignment;
    }
    /// <summary>
    /// For Rectangle(20, d+3, 580, d+4), Top is d+4 and Height is 1. So this draws a 560-point-wide
    /// rectangle of height 0 at page top minus (d+5), which FillStroke renders as a horizontal
    /// line.
    /// </summary>
    protected void DrawLine(PdfContentByte canvas, Rectangle pageSize, Rectangle line)
    {
        canvas.Rectangle(line.Left, pageSize.GetTop(line.Top + line.Height), line.Width, line.Height - 1);
        canvas.FillStroke();
    }
    /// <summary>
    /// Toggling email refreshes which email controls are enabled and visible.
    /// </summary>
    protected void cb_email_CheckedChanged(object sender, EventArgs e)
    {
        HideAndShowEmailIfPossible();
    }
    /// <summary>
    /// Looks the font up by name among the fonts FontFactory knows, including those PrintPDF
    /// registers from the page's fonts folder. It then ORs the style flags, so bold alone gives
    /// Font.BOLD and none gives 0, and sets the size.
    /// </summary>
    protected Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        Font tempfont = FontFactory.GetFont(currentFontName);
        tempfont.SetStyle((bold == true ? Font.BOLD : 0) | (italic ? Font.ITALIC : 0) | (underline ? Font.UNDERLINE : 0));
        tempfont.Size = currentFontSize;
        return tempfont;
    }
    /// <summary>
    /// The reply-to box, student-email box, both uploads and the message editor follow cb_email.
    /// The student-email box is unchecked on every call, so switching email off and on clears it.
    /// Both update panels refresh so partial postbacks show the change.
    /// </summary>
    protected void HideAndShowEmailIfPossible()
    {
        txt_reply_to.Enabled = cb_email_student.Enabled = FileUpload1.Enabled = FileUpload2.Enabled = ph_email_message.Visible = cb_email.Checked;
        cb_email_student.Checked = false;
        txt_reply_to.CssClass = (cb_email.Checked ? "textbox" : "textbox_readonly");
        up_Email.Update(); update_panel_main.Update();
    }
    /// <summary>
    /// Estimates the wrapped height of the longest dataField value among up to five results for one
    /// student, benchmark and standard, starting at startPos. When five matches are found, startPos
    /// moves to the row after the fifth, ready for the next row of tiles. With fewer matches it
    /// stays unchanged.
    /// </summary>
    protected int CalcualtedLinesNeeded(ref int startPos, DataTable dt_results, string stuRefNum, string benchmarkID, string standardID, string dataField)
    {
        int numLines = 0;
        int numRowsAdded = 0;
        string longestStringOfWord = "";
        for (int i = startPos; i < dt_results.Rows.Count; i++)
        {
            if (numRowsAdded >= 5)
            {
                startPos = i;
                break;
            }
            if (dt_results.Rows[i]["StuRefNum"].ToString() == stuRefNum &&
                                    dt_results.Rows[i]["BenchmarkID"].ToString() == benchmarkID &&
                                    dt_results.Rows[i]["StandardID"].ToString() == standardID)
            {
                numRowsAdded++;
                if (dt_results.Rows[i][dataField].ToString().Length > longestStringOfWord.Length)
                {
                    longestStringOfWord = dt_results.Rows[i][dataField].ToString();
                }
            }
        }
        // Words plus a space are added, and a line is counted each time the text passes 15
        // characters; one line is added for the rest if any wrap happened. "Unit Test on
        // Fractions" passes 15 at the fourth word, giving 1, then 2. A value of 15 characters or
        // fewer returns 0.
        String[] arrHeaderChunks = longestStringOfWord.Split(' ');
        string pText = "";
        for (int m = 0; m < arrHeaderChunks.Length; m++)
        {
            pText += arrHeaderChunks[m] + " ";
            if (pText.Length > 15)
            {
                numLines++;
                pText = "";
            }
        }
        if (numLines > 0)
            numLines += 1;
        return numLines;
    }
    /// <summary>
    /// Sets each flag when any of the first five matching rows from startPos has a non-null value
    /// in that column; flags are only ever set to true. startPos ends at the last row index
    /// scanned. Earlier-year AssessmentDesc and AssessmentDate are empty strings, so both flags
    /// become true, while a null ScoreNote leaves hasScoreNote false.
    /// </summary>
    protected void SetDispalyBooleans(ref int startPos, ref bool hasAssessmentDesc, ref bool hasAssessmentDate, ref bool hasScoreNote, DataTable dt_results, string stuRefNum, string benchmarkID, string standardID)
    {
        int numRowsAdded = 0;
        for (int i = startPos; i < dt_results.Rows.Count; i++)
        {
            startPos = i;
            if (dt_results.Rows[i]["StuRefNum"].ToString() == stuRefNum &&
                                    dt_results.Rows[i]["BenchmarkID"].ToString() == benchmarkID &&
                                    dt_results.Rows[i]["StandardID"].ToString() == standardID &&
                                    numRowsAdded <= 4)
            {
                numRowsAdded++;
                if (dt_results.Rows[i]["AssessmentDesc"] != DBNull.Value)
                {
                    hasAssessmentDesc = true;
                }
                if (dt_results.Rows[i]["AssessmentDate"] != DBNull.Value)
                {
                    hasAssessmentDate = true;
                }
                if (dt_results.Rows[i]["ScoreNote"] != DBNull.Value)
                {
                    hasScoreNote = true;
                }
            }
        }
    }
}
