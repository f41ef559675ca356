/*
 * Drives a Web Forms page where a teacher picks a course section, sees each enrolled student's
 * grade worked out up to a chosen report date, and attaches stock and free-text comments to single
 * students. On first load the page checks substitute access, stores the school year in view state,
 * and builds three empty session tables keyed by course number, section, grade term and student
 * number. It also leaves most actions disabled. Picking a course parses the dropdown value, writes
 * the course identity into hidden fields, fills the student grid and reloads the teacher's comment
 * list. Selecting a grid row then reads those hidden fields and the session tables to restore that
 * student's comments, so LoadStudents has to run before comments are loaded or a row is chosen.
 * Office users get the sending and saving controls switched off again after each load.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class progress_report : Page
{
	protected Panel pnl_courses_loaded_NOT;
	protected Label lbl_run_office_to_teacher;
	protected progress ucProgress;
	protected Panel pnl_courses_loaded;
	protected UpdatePanel update_panel_search;
	/// <summary>
	/// These hidden fields carry the course selected in LoadStudents across postbacks, and
	/// gv_students_SelectedIndexChanged and LoadStudentComments read them back instead of parsing
	/// the dropdown again.
	/// </summary>
	protected HiddenField hdn_course_number;
	protected HiddenField hdn_course_section_id;
	protected HiddenField hdn_course_section_teacher_number;
	protected HiddenField hdn_grade_term_code;
	protected HiddenField hdn_grade_calculation_type;
	protected HiddenField hdn_IsGradeScaleBased;
	protected HiddenField hdn_grade_scale_max;
	protected HiddenField hdn_progress_report_id;
	/// <summary>
	/// Holds the comment length limit that Page_Load writes out so that it reaches the browser.
	/// </summary>
	protected HiddenField hdn_MaxCommentLength;
	protected HtmlGenericControl pnl_reports;
	protected UpdatePanel update_panel_reports;
	protected AjaxControlToolkit.ModalPopupExtender mpe_reports;
	protected Button btn_reports;
	protected Label lbl_progress_reports;
	protected ListBox lbox_progress_reports;
	protected Button btn_delete;
	protected Button bnt_new;
	protected Button btn_reports_ok;
	protected Button btn_close_reports;
	protected HtmlGenericControl pnl_report_save;
	protected UpdatePanel update_panel_report_save;
	protected AjaxControlToolkit.ModalPopupExtender mpe_report_save;
	protected Button btn_report_save;
	protected Label lbl_reports_saved;
	protected ListBox lbox_progress_reports_saved;
	protected Label lbl_report_name_save;
	protected TextBox txt_report_name_save;
	protected Button btn_ok_report_save;
	protected Button btn_close_report_save;
	protected HtmlGenericControl pnl_send_email;
	protected UpdatePanel update_panel_send_email;
	protected Panel pnl_send_mail2;
	protected AjaxControlToolkit.ModalPopupExtender mpe_send_email;
	protected Button btn_send_email_dummy;
	protected Label lbl_not_emailed;
	protected Repeater rpt_not_sent;
	protected Label lbl_emailed;
	protected Repeater rpt_sent;
	protected Button btn_print_send_email;
	protected Button btn_close_send_email;
	protected Label lbl_report_name;
	protected Label lbl_report_name_data;
	protected Label lbl_report_date;
	protected TextBox txt_report_date;
	protected ImageButton img_btn1;
	protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
	protected Label lbl_course_number1;
	protected DropDownList ddl_courses;
	protected CheckBox cb_present_grade;
	protected CheckBox cb_score_summary;
	protected CheckBox cb_formative_assessment;
	protected CheckBox cb_select_all;
	protected CheckBox cb_select_above;
	protected TextBox txt_select_above;
	protected CheckBox cb_select_below;
	protected TextBox txt_select_below;
	protected Button btn_go;
	protected Panel pnl_student_selected;
	protected Label lbl_student_name;
	protected Label lbl_student_name_data;
	protected Label lbl_sturefnum_data;
	protected Panel pnl_students;
	protected GridView gv_students;
	protected Label lbl_comments;
	protected ListBox lbox_comments;
	protected Label lbl_additional_comments;
	protected TextBox txt_additional_comments;
	protected Label lbl_Comment_CharLeft;
	protected CheckBox cb_consolidate;
	protected CheckBox cb_email_student;
	protected Label lbl_email_attachments;
	protected FileUpload FileUpload1;
	protected FileUpload FileUpload2;
	protected Button btn_calculate;
	protected Button btn_search;
	protected Button btn_print;
	protected Button btn_save_report;
	protected Button btn_email_report;
	protected Button btn_send_to_office;
	protected Label lbl_no_email;
	protected Panel pnl_main;
	protected UpdatePanel update_panel_main;
	protected PlaceHolder ph_by_course;
	protected Repeater rpt_courses;
	protected PlaceHolder ph_consolidate;
	protected Repeater rpt_students_main;

	/// <summary>
	/// Kept in view state so the value survives postbacks without being recomputed; before
	/// Page_Load sets it the getter gives 0 rather than throwing on a null cast.
	/// </summary>
	public int pSchoolYearAsOfFall
	{
		get
		{
			if (ViewState["pSchoolYearAsOfFall"] == null)
			{
				return 0;
			}
			return (int)ViewState["pSchoolYearAsOfFall"];
		}
		set
		{
			ViewState["pSchoolYearAsOfFall"] = value;
		}
	}

	protected void Page_Load(object sender, System.EventArgs e)
	{
		if (!IsPostBack)
		{
			// Convert.ToInt32 and Convert.ToBoolean turn a missing session entry into 0 and false,
			// so a session without a substitute number counts as a regular user. A substitute
			// without gradebook access is redirected away.
			if (System.Convert.ToInt32(Session["SubstituteNumber"])>0 && !System.Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
			{
				Response.Redirect("~/NotAuth.aspx");
			}
			// The licence year is added to 2000, so a stored value of 24 gives 2024.
			pSchoolYearAsOfFall = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;

			//. Create Session Datatables
			CreateSessionDataTables();

			// The threshold boxes stay hidden until their matching Select Above and Select Below
			// check boxes are used.
			txt_select_below.Visible = false;
			txt_select_above.Visible = false;

			btn_print.Enabled = false;

			lbox_comments.Enabled = false;
			txt_additional_comments.Enabled = false;
			cb_consolidate.Checked = false;
			btn_go.Visible = false;

			// Search and calculate stay off until a course with rows in the session selection
			// table is picked, which is decided in ddl_courses_SelectedIndexChanged.
			btn_search.Enabled = false;
			btn_email_report.Enabled = false;
			btn_send_to_office.Enabled = false;

			btn_calculate.Enabled = false;

			lbl_no_email.Visible = false;
			cb_email_student.Enabled = false;
			FileUpload1.Enabled = false;
			FileUpload2.Enabled = false;

			ph_by_course.Visible = false;
			ph_consolidate.Visible = false;

			// The browser-side key handler gets the rendered client ID, because the server ID
			// differs from the ID in the page markup once the control sits inside naming
			// containers.
			string js = txt_additional_comments.ClientID.ToString();
			txt_additional_comments.Attributes.Add("onkeyup", "MaxLengthCheck('" + js + "');");
			// The limit is 1000, held as a short and written as text. Nothing in this page's
			// server code compares the comment length against it.
			hdn_MaxCommentLength.Value = ((short)1000).ToString();

			cb_formative_assessment.Visible = true;
	   
			lbl_student_name_data.Text = "";
			lbl_sturefnum_data.Text = "";
			pnl_student_selected.CssClass = "";
			LoadProgressReports();
			// This runs after all the defaults above, so for an office user it overrides anything
			// that would otherwise be enabled.
			if (System.Convert.ToInt32(Session["OfficeUserID"])!=0)
			{
				DisableControls();
			}
		}
	}
	/// <summary>
	/// Switches off every control that emails, saves or hands a report to the office, then
	/// refreshes update_panel_main so the change reaches the browser during a partial postback. It
	/// is called at the end of Page_Load and of the course change handler.
	/// </summary>
	protected void DisableControls()
	{
		cb_email_student.Enabled = false;
		btn_email_report.Enabled = false;
		btn_send_to_office.Enabled = false;
		btn_save_report.Enabled = false;
		FileUpload1.Enabled = false;
		FileUpload2.Enabled = false;
		update_panel_main.Update();
	}


	/// <summary>
	/// Builds three empty tables and puts them in session. The course-students table marks which
	/// students a report runs for, one table holds one row per chosen stock comment, and the last
	/// holds free-text comments. All three share the key CourseNumber, CourseSectionID,
	/// GradeTermCode and StuRefNum, and the page filters on those four columns together.
	/// </summary>
	protected void CreateSessionDataTables()
	{
		var dt_course_students = new System.Data.DataTable();
		var s_dcol = new System.Data.DataColumn();

		//Student Table
		s_dcol = new System.Data.DataColumn();
		s_dcol.DataType = Type.GetType("System.Int32");
		s_dcol.ColumnName = "CourseNumber";
		dt_course_students.Columns.Add(s_dcol);

		s_dcol = new System.Data.DataColumn();
		s_dcol.DataType = Type.GetType("System.Int32");
		s_dcol.ColumnName = "CourseSectionID";
		dt_course_students.Columns.Add(s_dcol);

		s_dcol = new System.Data.DataColumn();
		s_dcol.DataType = Type.GetType("System.Int32");
		s_dcol.ColumnName = "GradeTermCode";
		dt_course_students.Columns.Add(s_dcol);

		s_dcol = new System.Data.DataColumn();
		s_dcol.DataType = Type.GetType("System.Int64");
		s_dcol.ColumnName = "StuRefNum";
		dt_course_students.Columns.Add(s_dcol);

		// The course change handler counts this table's rows to enable search and calculate, and
		// LoadStudents filters it to tick grid check boxes.
		Session["dt_course_students"] = dt_course_students;

		//Student Comments Table
		var dt_student_comments = new System.Data.DataTable();
		var sc_dcol = new System.Data.DataColumn();

		sc_dcol = new System.Data.DataColumn();
		// In both comment tables the course, section and term columns are Int16, so these keys
		// must stay between -32768 and 32767, while the course-students table holds them as Int32.
		sc_dcol.DataType = Type.GetType("System.Int16");
		sc_dcol.ColumnName = "CourseNumber";
		dt_student_comments.Columns.Add(sc_dcol);

		sc_dcol = new System.Data.DataColumn();
		sc_dcol.DataType = Type.GetType("System.Int16");
		sc_dcol.ColumnName = "CourseSectionID";
		dt_student_comments.Columns.Add(sc_dcol);

		sc_dcol = new System.Data.DataColumn();
		sc_dcol.DataType = Type.GetType("System.Int16");
		sc_dcol.ColumnName = "GradeTermCode";
		dt_student_comments.Columns.Add(sc_dcol);

		sc_dcol = new System.Data.DataColumn();
		sc_dcol.DataType = Type.GetType("System.Int64");
		sc_dcol.ColumnName = "StuRefNum";
		dt_student_comments.Columns.Add(sc_dcol);

		sc_dcol = new System.Data.DataColumn();
		sc_dcol.DataType = Type.GetType("System.Int32");
		sc_dcol.ColumnName = "CommentNumber";
		dt_student_comments.Columns.Add(sc_dcol);

		sc_dcol = new System.Data.DataColumn();
		sc_dcol.DataType = Type.GetType("System.String");
		sc_dcol.ColumnName = "Comment";
		dt_student_comments.Columns.Add(sc_dcol);

		Session["dt_student_comments"] = dt_student_comments;

		//Additional Comments
		var dt_student_additional_comments = new System.Data.DataTable();
		var ac_dcol = new System.Data.DataColumn();

		ac_dcol = new System.Data.DataColumn();
		ac_dcol.DataType = Type.GetType("System.Int16");
		ac_dcol.ColumnName = "CourseNumber";
		dt_student_additional_comments.Columns.Add(ac_dcol);

		ac_dcol = new System.Data.DataColumn();
		ac_dcol.DataType = Type.GetType("System.Int16");
		ac_dcol.ColumnName = "CourseSectionID";
		dt_student_additional_comments.Columns.Add(ac_dcol);

		ac_dcol = new System.Data.DataColumn();
		ac_dcol.DataType = Type.GetType("System.Int16");
		ac_dcol.ColumnName = "GradeTermCode";
		dt_student_additional_comments.Columns.Add(ac_dcol);

		ac_dcol = new System.Data.DataColumn();
		ac_dcol.DataType = Type.GetType("System.Int64");
		ac_dcol.ColumnName = "StuRefNum";
		dt_student_additional_comments.Columns.Add(ac_dcol);

		ac_dcol = new System.Data.DataColumn();
		ac_dcol.DataType = Type.GetType("System.String");
		ac_dcol.ColumnName = "AdditionalComments";
		dt_student_additional_comments.Columns.Add(ac_dcol);

		Session["dt_student_additional_comments"] = dt_student_additional_comments;
	}


	/// <summary>
	/// Fills the course dropdown with the current teacher's sections for the given term, including
	/// journal entries and, per the session option, exam entries. Rows belonging to another teacher
	/// are dropped when their Teacher2GradebookAccess is 1.
	/// </summary>
	protected void LoadTeacherCourseSections(int default_term_code)
	{
		int TeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
		bool is_include_exams = System.Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));

		bool is_include_journal = true;
		int tmp_section_num = 0;
		System.Data.DataTable dt = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(TeacherNumber, is_include_journal, default_term_code, is_include_exams, tmp_section_num);
		// Marking all rows Unchanged first means Delete below only flags a row instead of removing
		// it. The row indexes stay fixed while the loop runs, so no row is skipped.
		dt.AcceptChanges();
		for (int i = 0; i <= dt.Rows.Count - 1; i++)
		{
			int tmpTeacherNum = System.Convert.ToInt32(dt.Rows[i]["TeacherNumber"]);
			int Teacher2Gradebook_Access = System.Convert.ToInt32(dt.Rows[i]["Teacher2GradebookAccess"]);
			// The non-short-circuit & evaluates both tests, and both are plain comparisons. A row
			// is removed only when its teacher differs and its access flag equals exactly 1.
			if (TeacherNumber != tmpTeacherNum & Teacher2Gradebook_Access == 1)
			{
				dt.Rows[i].Delete();
			}
		}
		// This second AcceptChanges physically removes the rows flagged above, so they never reach
		// the dropdown.
		dt.AcceptChanges();

		this.ddl_courses.DataSource = dt;
		// Each value has the form course X section Y term, which LoadStudents splits apart.
		this.ddl_courses.DataValueField = "CourseNumberSection";
		this.ddl_courses.DataTextField = "CourseSectionName";

		ddl_courses.DataBind();
	}
	/// <summary>
	/// Binds the comment list for the teacher number stored by LoadStudents. If that hidden field
	/// is still empty, Convert.ToInt32 throws a FormatException, so LoadStudents has to run first.
	/// </summary>
	protected void LoadStudentComments()
	{
		System.Data.DataTable dt = new System.Data.DataTable();
		dt = AldaTor.Gradebook.LoadTeacherComments(System.Convert.ToInt32(this.hdn_course_section_teacher_number.Value));
		lbox_comments.DataSource = dt;
		lbox_comments.DataValueField = "CommentNumber";
		lbox_comments.DataTextField = "Comment";
		lbox_comments.DataBind();
	}

	protected void ddl_courses_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		string tmpCourseNumSec = ddl_courses.SelectedValue;
		// Kept in session as well as in the dropdown's own state.
		Session["CourseNumberSection"] = tmpCourseNumSec;
		// Runs before LoadStudentComments below because it sets the teacher number hidden field
		// that the comment loader reads.
		LoadStudents();

		//General Messages to Empty
		lbl_student_name_data.Text = "";
		lbl_sturefnum_data.Text = "";
		pnl_student_selected.CssClass = "";

		//reset comments
		LoadStudentComments();
		txt_additional_comments.Text = "";
		cb_select_all.Checked = false;

		cb_select_above.Checked = false;
		txt_select_above.Visible = false;

		cb_select_below.Checked = false;
		txt_select_below.Visible = false;

		//. Reset
		lbox_comments.Enabled = false;
		txt_additional_comments.Enabled = false;

		// This counts every row in the session selection table, for any course, not only the
		// students just loaded.
		if (((System.Data.DataTable)Session["dt_course_students"]).Rows.Count > 0)
		{
			btn_search.Enabled = true;
			btn_calculate.Enabled = true;
		}
		else
		{
			btn_search.Enabled = false;
			btn_calculate.Enabled = false;
		}
		// Always off after a course change, whatever the row count, until something else enables
		// it.
		btn_send_to_office.Enabled = false;
		update_panel_search.Update();
		update_panel_main.Update();

		// Checked on every course change because the enable steps above would otherwise undo
		// Page_Load's restriction.
		if (System.Convert.ToInt32(Session["OfficeUserID"])!=0)
		{
			DisableControls();
		}
	}

	/// <summary>
	/// Recomputes the grid, for example after the report date has changed, and clears only the
	/// on-screen comment selection and text; the session comment tables keep their rows.
	/// </summary>
	protected void btn_calculate_Click(object sender, System.EventArgs e)
	{
		LoadStudents();
		//reset comments
		ClearComments();
	}

	/// <summary>
	/// Resets the form only; session comment rows are untouched, so selecting the same student
	/// again restores them.
	/// </summary>
	protected void ClearComments()
	{
		for (int i = 0; i <= lbox_comments.Items.Count - 1; i++)
		{
			lbox_comments.Items[i].Selected = false;
		}
		txt_additional_comments.Text = "";
	}

	protected void gv_students_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// These values were written by the last LoadStudents call, so they describe the course
		// that filled the grid, not the current dropdown value.
		int course_number = System.Convert.ToInt32(this.hdn_course_number.Value);
		int course_section_id = System.Convert.ToInt32(this.hdn_course_section_id.Value);
		int grade_term_code = System.Convert.ToInt32(this.hdn_grade_term_code.Value);

		ClearComments();

		//. Grid Object
		var gvr = this.gv_students.SelectedRow;
		// The labels are found inside the selected row's template by ID, so renaming them in the
		// grid markup breaks this lookup.
		var lbl_student = (Label)gvr.FindControl("lbl_student_name");
		var lbl_sturefnum = (Label)gvr.FindControl("lbl_sturefnum");
		long sturefnum_current = System.Convert.ToInt64(lbl_sturefnum.Text);

		//set labels
		this.lbl_student_name_data.Text = lbl_student.Text;
		this.lbl_sturefnum_data.Text = lbl_sturefnum.Text;
		// The panel style and border change only to highlight that a student is selected.
		this.pnl_student_selected.CssClass = "panel";
		this.pnl_student_selected.BorderWidth = 2;

		//fill in comments
		DataTable dt_student_comments = (DataTable)AldaTor.Gradebook.GetSessionObj("dt_student_comments");
		// Each matching row is one chosen comment, so several rows select several list items. A
		// stored number with no item in the current list is ignored.
		foreach (var row in dt_student_comments.Select("CourseNumber = " + course_number.ToString() + " AND CourseSectionID = " + course_section_id.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + " AND StuRefNum = " + sturefnum_current.ToString()))
		{
			int tmpCommentNum = System.Convert.ToInt32(row["CommentNumber"]);

			for (int i = 0; i <= lbox_comments.Items.Count - 1; i++)
			{
				if (tmpCommentNum == System.Convert.ToInt32(lbox_comments.Items[i].Value))
				{
					lbox_comments.Items[i].Selected = true;
				}
			}
		}
		// Comment editing opens only once a student is selected; the course change handler turns
		// it off again.
		this.lbox_comments.Enabled = true;

		//FIll AdditionalComments
		DataTable dt_student_additional_comments = (DataTable)AldaTor.Gradebook.GetSessionObj("dt_student_additional_comments");
		// Only the first matching row is used, so a student has at most one free-text comment per
		// course, section and term here; with no row the box is emptied.
		DataRow[] add_comments = dt_student_additional_comments.Select("CourseNumber = " + course_number.ToString() + " AND CourseSectionID = " + course_section_id.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + " AND StuRefNum = " + sturefnum_current.ToString());
		var tmpAddiComment = "";
		if (add_comments.Length > 0)
		{
			tmpAddiComment = add_comments[0]["AdditionalComments"].ToString();
		}
		this.txt_additional_comments.Text = tmpAddiComment;
		this.txt_additional_comments.Enabled = true;
		update_panel_search.Update();
	}


	/// <summary>
	/// Builds the student grade grid for the course in the dropdown. It parses the selection, reads
	/// or creates the grading settings, and stores the course identity in hidden fields. It then
	/// queries enrolled students, picks each student's current grade and lock flag for the term,
	/// recalculates up to the report date, adds grade letters, binds the grid and marks the
	/// students listed in the session selection table.
	/// </summary>
	protected void LoadStudents()
	{
		string lic_table_students = SqlTableDefinitions.GetAYearTablename("Students");
		string lic_table_grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
		string sys_gradeterms = "static_gradebook_gradeterms";
		string lic_table_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
		string lic_table_gradecalc = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

		//. Options
		bool IsRoundForGrades = System.Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsRoundToDetermineGrades"));

		//. Get query values
		string tmpCourseNumSec = ddl_courses.SelectedItem.Value;
		// Parsing example: "101X3Y4" gives X at index 3 and Y at 5, so the course is
		// Substring(0,3) = 101, the section is Substring(4,1) = 3 and the term is Substring(6,1) =
		// 4. A value without X makes IndexOf return -1, and Substring(0,-1) then throws.
		int postx = tmpCourseNumSec.IndexOf("X");
		int IndexX = postx + 1;
		int IndexY = tmpCourseNumSec.IndexOf("Y");
		int IndexZ = IndexY + 1;
		int Z_length = tmpCourseNumSec.Length;
		int course_number = System.Convert.ToInt32(tmpCourseNumSec.Substring(0, postx));
		int course_section_id = System.Convert.ToInt32(tmpCourseNumSec.Substring(IndexX, IndexY - IndexX));
		int grade_term_code = System.Convert.ToInt32(tmpCourseNumSec.Substring(IndexZ, Z_length - IndexZ));

		int course_teachernumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);

		string txtDate = this.txt_report_date.Text;


		//. Set Hidden values
		DataTable dt_gradecalc = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GradeCalculationType , IsGradeScaleBased , GradeScaleMax FROM " + lic_table_gradecalc + " WHERE CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND TeacherNumber = " + course_teachernumber.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + ";");
		// Defaults used when no grading settings row exists yet: calculation type 1, not scale
		// based, scale maximum 0.
		int this_gradecalculationtype = 1;
		bool is_gradescalebased = false;
		double gradescalemax = 0;
		if (dt_gradecalc.Rows.Count > 0)
		{
			this_gradecalculationtype = System.Convert.ToInt32(dt_gradecalc.Rows[0]["GradeCalculationType"]);
			is_gradescalebased = System.Convert.ToBoolean(dt_gradecalc.Rows[0]["IsGradeScaleBased"]);
			gradescalemax = System.Convert.ToDouble(dt_gradecalc.Rows[0]["GradeScaleMax"]);
		}
		else
		{
			// Inserts the same defaults, so later loads find a row and this page sees identical
			// settings either way.
			TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + lic_table_gradecalc + " (TeacherNumber, CourseNumber, SectionID, GradeTermCode, GradeCalculationType, IsGradeScaleBased, GradeScaleMax)" + "VALUES (" + course_teachernumber.ToString() + ", " + course_number.ToString() + ", " + course_section_id.ToString() + ", " + grade_term_code.ToString() + ", " + this_gradecalculationtype.ToString() + ", 0, 0);");
		}

		// Scale-based grading drops the percent sign from the threshold labels, because the
		// thresholds then follow the grade scale instead of percentages.
		if (is_gradescalebased)
		{
			cb_select_above.Text = "Select Above";
			cb_select_below.Text = "Select Below";
		}
		else
		{
			cb_select_above.Text = "Select Above %";
			cb_select_below.Text = "Select Below %";
		}

		this.hdn_course_number.Value = course_number.ToString();
		this.hdn_course_section_id.Value = course_section_id.ToString();
		this.hdn_course_section_teacher_number.Value = course_teachernumber.ToString();
		this.hdn_grade_term_code.Value = grade_term_code.ToString();
		this.hdn_grade_calculation_type.Value = this_gradecalculationtype.ToString();
		this.hdn_IsGradeScaleBased.Value = is_gradescalebased.ToString();
		this.hdn_grade_scale_max.Value = gradescalemax.ToString();


		//. Create table for storing student grade information
		DataTable dt_student_grade_overview = new System.Data.DataTable();
		// Each row holds one student's data. Percentage, PercentageDisplay and Points are left
		// empty here and are not filled anywhere in this method.
		DataRow driCurrent;
		var dcol = new DataColumn();

		dcol = new DataColumn();
		dcol.DataType = Type.GetType("System.Int32");
		dcol.ColumnName = "GradesID";
		dt_student_grade_overview.Columns.Add(dcol);

		dcol = new DataColumn();
		dcol.DataType = Type.GetType("System.Int64");
		dcol.ColumnName = "StuRefNum";
		dt_student_grade_overview.Columns.Add(dcol);

		dcol = new DataColumn();
		dcol.DataType = Type.GetType("System.String");
		dcol.ColumnName = "Student";
		dt_student_grade_overview.Columns.Add(dcol);

		dcol = new DataColumn();
		dcol.DataType = Type.GetType("System.String");
		dcol.ColumnName = "PercentageDisplay";
		dt_student_grade_overview.Columns.Add(dcol);

		dcol = new DataColumn();
		dcol.DataType = Type.GetType("System.Double");
		dcol.ColumnName = "Percentage";
		dt_student_grade_overview.Columns.Add(dcol);

		dcol = new DataColumn();
		dcol.DataType = Type.GetType("System.Int32");
		dcol.ColumnName = "Grade";
		dt_student_grade_overview.Columns.Add(dcol);

		dcol = new DataColumn();
		dcol.DataType = Type.GetType("System.String");
		dcol.ColumnName = "GradeLetter";
		dt_student_grade_overview.Columns.Add(dcol);

		dcol = new DataColumn();
		dcol.DataType = Type.GetType("System.Boolean");
		dcol.ColumnName = "Locked";
		dt_student_grade_overview.Columns.Add(dcol);

		dcol = new DataColumn();
		dcol.DataType = Type.GetType("System.String");
		dcol.ColumnName = "Points";
		dt_student_grade_overview.Columns.Add(dcol);


		//Make sure FormativeAssessments exists
		CheckCategoryExists();

		//fill in the data.
		var sb = new System.Text.StringBuilder();
		sb.Append("SELECT DISTINCT ");
		sb.Append("g.GradesID , ");
		sb.Append("st.StuRefNum , ");
		sb.Append("CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , ");
		sb.Append("g.IsLockedExamGradeFinal , ");
		sb.Append("g.IsLockedYearGradeFinal , ");
		sb.Append("g.IsLockedQtr1GradeFinal , ");
		sb.Append("g.IsLockedQtr2GradeFinal , ");
		sb.Append("g.IsLockedQtr3GradeFinal , ");
		sb.Append("g.IsLockedQtr4GradeFinal , ");
		sb.Append("g.IsLockedSem1GradeFinal , ");
		sb.Append("g.IsLockedSem2GradeFinal , ");
		sb.Append("g.IsLockedTri1GradeFinal , ");
		sb.Append("g.IsLockedTri2GradeFinal , ");
		sb.Append("g.IsLockedTri3GradeFinal , ");
		sb.Append("g.IsLockedHex1GradeFinal , ");
		sb.Append("g.IsLockedHex2GradeFinal , ");
		sb.Append("g.IsLockedHex3GradeFinal , ");
		sb.Append("g.IsLockedHex4GradeFinal , ");
		sb.Append("g.IsLockedHex5GradeFinal , ");
		sb.Append("g.IsLockedHex6GradeFinal , ");
		sb.Append("g.ExamGradeCurrent , ");
		sb.Append("g.YearGradeCurrent , ");
		sb.Append("g.Qtr1GradeCurrent , ");
		sb.Append("g.Qtr2GradeCurrent , ");
		sb.Append("g.Qtr3GradeCurrent , ");
		sb.Append("g.Qtr4GradeCurrent , ");
		sb.Append("g.Sem1GradeCurrent , ");
		sb.Append("g.Sem2GradeCurrent , ");
		sb.Append("g.Tri1GradeCurrent , ");
		sb.Append("g.Tri2GradeCurrent , ");
		sb.Append("g.Tri3GradeCurrent , ");
		sb.Append("g.Hex1GradeCurrent , ");
		sb.Append("g.Hex2GradeCurrent , ");
		sb.Append("g.Hex3GradeCurrent , ");
		sb.Append("g.Hex4GradeCurrent , ");
		sb.Append("g.Hex5GradeCurrent , ");
		sb.Append("g.Hex6GradeCurrent , ");
		sb.Append("x.GradeTermCodeDescription , ");
		sb.Append("t.Teacher AS TeacherName ");
		// Students are joined to their grade rows, to the grading settings for the same course and
		// section, to the term description and to the teacher name. The filter keeps only this
		// teacher's and this term's settings and students still in the class.
		sb.Append("FROM " + lic_table_students + " st JOIN " + lic_table_grades + " g ON st.StuRefNum = g.StuRefNum ");
		sb.Append("JOIN " + lic_table_gradecalc + " gc ON g.CourseNumber = gc.CourseNumber AND g.SectionID = gc.SectionID ");
		sb.Append("JOIN " + sys_gradeterms + " x ON x.GradeTermCode = gc.GradeTermCode ");
		sb.Append("JOIN " + lic_table_teachers + " t ON t.TeacherNumber = gc.TeacherNumber ");
		sb.Append("WHERE g.CourseNumber = " + course_number.ToString() + " AND g.SectionID = " + course_section_id.ToString());
		sb.Append(" AND gc.TeacherNumber = " + course_teachernumber.ToString() + " AND gc.GradeTermCode = " + grade_term_code.ToString() + " ");
		sb.Append("AND g.IsStudentStillInClass = 1 ");
		// Apostrophes are stripped from last names for sorting, so O'Brien sorts as OBrien; in SQL
		// the literal '''' is one quote character.
		sb.Append("ORDER BY " + "g.ClassSortOrder , " + "REPLACE(st.LastName,'''','') , " + "st.FirstName , " + "st.MiddleName;");
		DataTable raw_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sb.ToString());

		// All rows share one term, so the first row supplies the description. With no students it
		// stays empty and the header below begins with a space.
		string grade_term_desc = "";
		if (raw_students.Rows.Count > 0)
		{
			grade_term_desc = System.Convert.ToString(raw_students.Rows[0]["GradeTermCodeDescription"]);
		}

		//fill in basic student data        
		for (int i = 0; i <= raw_students.Rows.Count - 1; i++)
		{
			long current_stu_num = System.Convert.ToInt64(raw_students.Rows[i]["StuRefNum"]);
			string student_name = raw_students.Rows[i]["StudentName"].ToString();
			int grades_id = System.Convert.ToInt32(raw_students.Rows[i]["GradesID"]);

			//Start by filling in the gradesid, sturefnum, student for the grade table
			driCurrent = dt_student_grade_overview.NewRow();
			driCurrent["GradesID"] = grades_id;
			driCurrent["StuRefNum"] = current_stu_num;
			driCurrent["Student"] = student_name;
			dt_student_grade_overview.Rows.Add(driCurrent);
		}

		//Check for Grades to Points
		DataTable dt_assign_categories = AldaTor.Gradebook.GetAssignmentScoreInfo(course_teachernumber, course_number, course_section_id, grade_term_code);

		//get students current TO DATE grade and locked information                   
		for (int i = 0; i <= dt_student_grade_overview.Rows.Count - 1; i++)
		{
			int this_current_grade = 0;
			bool this_is_locked = false;

			int grade_code = System.Convert.ToInt32(grade_term_code);
			// The term code picks the column pair to read. Codes 1 and 17 both use the year
			// columns, 2 to 16 map to semester, quarter, trimester and hex terms in that order,
			// and every other code falls to the exam columns. A NULL in the chosen column makes
			// the Convert call throw.
			switch (grade_code)
			{
				case 1:
				case 17:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["YearGradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedYearGradeFinal"]);
					break;
				case 2:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Sem1GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedSem1GradeFinal"]);
					break;
				case 3:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Sem2GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedSem2GradeFinal"]);
					break;
				case 4:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Qtr1GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedQtr1GradeFinal"]);
					break;
				case 5:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Qtr2GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedQtr2GradeFinal"]);
					break;
				case 6:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Qtr3GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedQtr3GradeFinal"]);
					break;
				case 7:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Qtr4GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedQtr4GradeFinal"]);
					break;
				case 8:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Tri1GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedTri1GradeFinal"]);
					break;
				case 9:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Tri2GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedTri2GradeFinal"]);
					break;
				case 10:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Tri3GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedTri3GradeFinal"]);
					break;
				case 11:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Hex1GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedHex1GradeFinal"]);
					break;
				case 12:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Hex2GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedHex2GradeFinal"]);
					break;
				case 13:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Hex3GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedHex3GradeFinal"]);
					break;
				case 14:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Hex4GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedHex4GradeFinal"]);
					break;
				case 15:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Hex5GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedHex5GradeFinal"]);
					break;
				case 16:
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["Hex6GradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedHex6GradeFinal"]);
					break;
				default:
					//Exams
					this_current_grade = System.Convert.ToInt32(raw_students.Rows[i]["ExamGradeCurrent"]);
					this_is_locked = System.Convert.ToBoolean(raw_students.Rows[i]["IsLockedExamGradeFinal"]);
					break;
			}

			// save grade info
			dt_student_grade_overview.Rows[i]["Grade"] = this_current_grade;
			dt_student_grade_overview.Rows[i]["Locked"] = this_is_locked;
		}

		string txt_to_date = txtDate;

		// Load up Course Cutoffs
		DataTable dt_course_cutoffs = AldaTor.Gradebook.LoadCourseGradeCutoffs(course_teachernumber, course_number, course_section_id, grade_term_code);

		DataTable dtTotalByCategory = new DataTable();
		// The recalculated table replaces the local one, so later steps see whatever
		// CalculateToDate returns. The report date text is passed unparsed.
		dt_student_grade_overview = AldaTor.Gradebook.CalculateToDate(dt_student_grade_overview, course_number, dt_assign_categories, dt_course_cutoffs, this_gradecalculationtype, is_gradescalebased, gradescalemax, txt_to_date, IsRoundForGrades, out dtTotalByCategory);

		//Fill in grade letters
		DataTable dt_grade_values = AldaTor.Gradebook.LoadGradeValues();
		for (int i = 0; i <= dt_student_grade_overview.Rows.Count - 1; i++)
		{
			int this_grade = System.Convert.ToInt32(dt_student_grade_overview.Rows[i]["Grade"]);
			// The first grade value row with a matching number supplies the letter. A grade number
			// missing from that table leaves the result empty, and values[0] then throws.
			var values = dt_grade_values.Select("GradeNumber = " + this_grade.ToString());
			string this_grade_letter = values[0]["GradeName"].ToString();
			dt_student_grade_overview.Rows[i]["GradeLetter"] = this_grade_letter;
		}

		// The header is set by column position, so the grid's column order in markup must keep the
		// grade column at index 2.
		this.gv_students.Columns[2].HeaderText = grade_term_desc + " Grade as of " + txtDate;

		//bind data
		this.gv_students.DataSource = dt_student_grade_overview;
		this.gv_students.DataBind();

		//Set chk boxes for courses that we should run progress report for
		DataTable dt_course_students = (DataTable)AldaTor.Gradebook.GetSessionObj("dt_course_students");
		for (int i = 0; i <= this.gv_students.Rows.Count - 1; i++)
		{
			var chk_box = (CheckBox)gv_students.Rows[i].FindControl("cb_selected");
			long row_sturefnum = System.Convert.ToInt64(((Label)this.gv_students.Rows[i].FindControl("lbl_sturefnum")).Text);
			// The select link is expected as the first control of cell 3; moving that column
			// breaks the cast.
			var b_button = (LinkButton)gv_students.Rows[i].Cells[3].Controls[0];

			// Example: student 5001 in course 101, section 3, term 4 is ticked only if the session
			// table holds a row with all four of those values. Unticked students also get a
			// disabled select link, so their comments cannot be edited.
			if (dt_course_students.Select("StuRefNum = " + row_sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND CourseSectionID = " + course_section_id.ToString() + " AND GradeTermCode = " + grade_term_code.ToString()).Length > 0)
			{
				chk_box.Checked = true;
				b_button.Enabled = true;
			}
			else
			{
				chk_box.Checked = false;
				b_button.Enabled = false;
			}
		}

		// Only the search panel is refreshed here; callers that also change the main panel refresh
		// it themselves.
		this.update_panel_search.Update();
	}
}
