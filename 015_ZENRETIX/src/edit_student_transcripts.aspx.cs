using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class edit_student_transcripts : System.Web.UI.Page
{
	/// <summary>
	/// The terms and education-location tables have fixed names, while the transcript tables below
	/// are resolved per building by SqlTableDefinitions; Page_Load assigns all of them at the start
	/// of every request, postbacks included, before any handler builds SQL from them.
	/// </summary>
	private string staticTermsTable;
	private string staticEducationLocationsTable;
	/// <summary>
	/// Building-specific transcript courses table; every query that joins course weights, names,
	/// divisors or GPA and credit flags reads it, always matched on both CourseNum and Year.
	/// </summary>
	private string transcript_courses_table;
	private string transGradesTable;
	private string transStudentsTable;
	private string transBaseTable;
	private string transAttendanceTable;
	/// <summary>
	/// SQLSelectA and SQLSelectB are the two halves of the per-year transcript query written by
	/// SQLSelectBuild. rpt_ItemDataBound places a year between them, so SQLSelectBuild must run
	/// before the repeater binds, and rpt_ItemDataBound may rewrite SQLSelectA in place for later
	/// years.
	/// </summary>
	private string SQLSelectA;
	private string SQLSelectB;
	/// <summary>
	/// Running totals across all years of one repeater bind. Page_Load zeroes them on every request
	/// and GetCalculationsByYear adds one year at a time, so the cumulative labels of a year show
	/// the sum of that year and every earlier year bound before it.
	/// </summary>
	private double sum_credits_earned;
	private double sum_credits_att;
	private double sum_gradePoints;
	/// <summary>
	/// Cumulative GPA recomputed from the running sums after each year, rounded to the client's
	/// place count.
	/// </summary>
	private double sum_GPA;
	/// <summary>
	/// Running count of raised grades across years; only client 1668 turns it into a GPA bonus.
	/// </summary>
	private int sum_numRaisedGrades;
	/// <summary>
	/// Edit state shared between the row-editing handlers and rpt_ItemDataBound: the ClientID of
	/// the grid being edited, whether editing is on, and the row index. These are plain fields, not
	/// ViewState, so they hold only within the postback whose handler sets them before calling
	/// LoadRepeater; every other request starts them at null, false and 0.
	/// </summary>
	private string __clientID;
	private bool __EditMode;
	private int __EditIndex;
	/// <summary>
	/// Values captured from the grade row being edited, used by rpt_ItemDataBound to seed the edit
	/// row's course, term and grade controls. __edit_year also picks the add grid's year and the
	/// year LoadGradeName reads; 0 makes LoadAddGrid choose the latest transcript course year.
	/// </summary>
	private string __edit_courseName;
	private string __edit_courseNumber;
	private int __edit_year;
	private string __edit_term;
	private string __edit_gradeName;
	/// <summary>
	/// Checkbox defaults for the one-row add grid, read by CreateOneRowDataTable_Add; false unless
	/// lbSaveAdd_OnClick set them earlier in the same request.
	/// </summary>
	private bool __addStuInGPA;
	private bool __addStuInGCR;
	private bool __addTransGrade;
	/// <summary>
	/// True until the first year of a repeater bind is totalled. Because years bind in ascending
	/// order, the base-grid values join the cumulative sums once, with the earliest year, and are
	/// not added again for later years.
	/// </summary>
	private bool firstItemInRepeater = true;

	/// <summary>
	/// Whether the user may change transcripts, kept in ViewState across postbacks; unset reads as
	/// false. Page_Load sets it from CurrentUserSettings.GetCurrentUserPriv(3), and it controls the
	/// edit columns, the add and base links and the new-course dialog inputs.
	/// </summary>
	public bool edit_allowed
	{
		get
		{
			if (ViewState["edit_allowed"] == null)
			{
				return false;
			}
			else
			{
				return (bool)ViewState["edit_allowed"];
			}
		}
		set
		{
			ViewState["edit_allowed"] = value;
		}
	}
	/// <summary>
	/// Admin setting kept in ViewState, unset reading as false. When true, each transcript save,
	/// delete and base-value save also has DorneNia.Grades recompute the current student for the
	/// school years from the session year on.
	/// </summary>
	public bool isTranscriptLinkerEnabled
	{
		get
		{
			if (ViewState["isTranscriptLinkerEnabled"] == null)
			{
				return false;
			}
			else
			{
				return (bool)ViewState["isTranscriptLinkerEnabled"];
			}
		}
		set
		{
			ViewState["isTranscriptLinkerEnabled"] = value;
		}
	}
	/// <summary>
	/// Admin setting stored as a short in ViewState. The getter casts without a null check, so it
	/// can only be read after Page_Load has stored it.
	/// </summary>
	public short sortScheduleByPreference
	{
		get
		{
			return (short)ViewState["sortScheduleByPreference"];
		}
		set
		{
			ViewState["sortScheduleByPreference"] = value;
		}
	}
	/// <summary>
	/// The loaded student's StuRefNum, set by LoadStudentInfo and concatenated into every
	/// transcript, base and attendance query; it reads as an empty string before any student is
	/// loaded.
	/// </summary>
	private string _stuRefNum
	{
		get
		{
			if (ViewState["_stuRefNum"] != null)
				return ((string)ViewState["_stuRefNum"]);
			else
				return string.Empty;
		}
		set
		{
			ViewState["_stuRefNum"] = value;
		}
	}
	/// <summary>
	/// Resident status of the loaded student, with NULL already turned into 0 by the query. The
	/// getter casts ViewState directly, so LoadStudentInfo must have run for this student first;
	/// GetCalculationsByYear passes it to the client-specific GPA checks.
	/// </summary>
	private short _stuResidentStatus
	{
		get
		{
			return (short)ViewState["_stuResidentStatus"];
		}
		set
		{
			ViewState["_stuResidentStatus"] = value;
		}
	}
	/// <summary>
	/// Current grade of the loaded student, set by LoadStudentInfo; GetCalculationsByYear compares
	/// it with each course's grade level in the client-specific exclusions. Same precondition as
	/// _stuResidentStatus.
	/// </summary>
	private short _stuGradeLevel
	{
		get
		{
			return (short)ViewState["_stuGradeLevel"];
		}
		set
		{
			ViewState["_stuGradeLevel"] = value;
		}
	}
	/// <summary>
	/// StudentID chosen in the picker, kept in ViewState; Session["studentID"] is kept equal to it
	/// by the student-change handlers so the choice also survives leaving the page.
	/// </summary>
	public string pStuIDNum
	{
		get
		{
			if (ViewState["pStuIDNum"] != null)
				return ((string)ViewState["pStuIDNum"]);
			else
				return string.Empty;
		}
		set
		{
			ViewState["pStuIDNum"] = value;
		}
	}
	/// <summary>
	/// Runs on every request: it zeroes the running sums and resolves the table names that the
	/// handlers depend on. Only the first GET goes on to pick a student, bind the grids, restore
	/// the saved term choices and prepare the new-course dialog; postbacks rely on control state
	/// and ViewState from then on.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		// Makes the export button do a full postback even though it sits in an update panel, so
		// the file written by the export helper goes back as a normal response instead of a
		// partial update.
		ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

		// Zeroed on every request, postbacks included, so the cumulative totals start from nothing
		// for the one repeater bind each handler performs.
		sum_credits_earned = 0;
		sum_credits_att = 0;
		sum_gradePoints = 0;
		sum_GPA = 0;
		sum_numRaisedGrades = 0;

		//set global table names
		staticTermsTable = "Static_Terms";
		staticEducationLocationsTable = "Static_EducationLocations_IA";
		// These names are concatenated into every transcript query below, so they have to be set
		// before any event handler of the request runs, which Page_Load guarantees.
		transcript_courses_table = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
		transGradesTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Grades");
		transStudentsTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");
		transBaseTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Base");
		transAttendanceTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Attendance");

		// Everything from here runs only on the first load of the page.
		if (!this.IsPostBack)
		{
			//check to see if logged into district or not
			if (!Lic_Specs.LoggedIntoDistrict())
			{
				pnl_notindistrict.Visible = true;
				pnl_indistrict.Visible = false;
			}
			else
			{
				// With LoggedIntoDistrict true, the in-district panel is shown and the method
				// returns here, so the settings, student, grid and term loading below run only for
				// the other case.
				pnl_notindistrict.Visible = false;
				pnl_indistrict.Visible = true;
				return;
			}

			// The settings come from the first admin row, so the admin table needs at least one
			// row; both values go to ViewState so later postbacks see them without reloading.
			System.Data.DataTable dt_adminSettings = PrireTia.Common.LoadAdminSettings();
			isTranscriptLinkerEnabled = Convert.ToBoolean(dt_adminSettings.Rows[0]["IsEnableTransCumLink"]);
			sortScheduleByPreference = Convert.ToInt16(dt_adminSettings.Rows[0]["SortScheduleByPreference"]);

			//check user settings
			edit_allowed = CurrentUserSettings.GetCurrentUserPriv(3);
			// A read-only user sees the read-only label; the three edit controls below follow the
			// same flag, although LoadStudentInfo may show the rank button again according to the
			// student's IsRanked value.
			if (!edit_allowed)
				lbl_Read_Only.Visible = true;

			lbSaveBaseValues.Visible = edit_allowed;
			lbAddRow.Visible = edit_allowed;
			btn_set_term.Visible = edit_allowed;

			//load client years
			LoadClientYearList();

			// The grade filter is bound before LoadStudents because LoadStudents reads its
			// selected value; with nothing selected, the inserted first item 'All' counts as
			// selected.
			LoadGrades();

			//load up students
			pStuIDNum = LoadStudents();

			// A session student ID that is null or '0' means nothing was chosen earlier; then the
			// first student of the current filter, returned by LoadStudents, is used instead.
			String tmp_stuid = "0";
			if (Session["studentID"] == null || Session["studentID"].ToString() == "0")
			{
				tmp_stuid = "0";
			}
			else
			{
				tmp_stuid = Session["studentID"].ToString();
				pStuIDNum = tmp_stuid;
			}
			if (tmp_stuid == "0")
			{
				wc_students.SelectedValue = pStuIDNum;
			}
			else
			{
				wc_students.SelectedValue = tmp_stuid;
				// When the session's student did not end up selected, the picker falls back to the
				// first filtered student.
				if (wc_students.SelectedValue == "")
				{
					wc_students.SelectedValue = pStuIDNum;
				}
			}

			// The session is aligned with whatever the picker ended on, which is empty when the
			// filter matches nobody; the loaders below are skipped in that case.
			Session["studentID"] = wc_students.SelectedValue;

			// The order matters: LoadStudentInfo sets _stuRefNum and the cached grade,
			// LoadBaseGrid fills the base row that the repeater totals read, and LoadRepeater
			// needs both.
			if (wc_students.SelectedValue != "")
			{
				LoadStudentInfo();
				LoadBaseGrid();
				LoadRepeater();
				LoadAddGrid();
			}

			//term types
			ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
			ddl_term_types.DataValueField = "TermTypeID";
			ddl_term_types.DataTextField = "TermTypeDescription";
			ddl_term_types.DataBind();
			// Term types 1 and 17 are removed from the list before the saved preference picks the
			// selection; the default passed in is the first remaining item.
			ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
			ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));
			// Term preferences are keyed by the session year plus one, the same key
			// GetStudentRanking saves them under.
			ddl_term_types.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.Items[0].Value);

			//hide/show terms
			ResetPage();

			//load up term settings
			rbl_Semesters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", "2");
			rbl_Quarters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", "4");
			rbl_Trimesters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", "8");
			rbl_Weeks.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", "11");

			//load new course dialog
			LoadNewCourseDialog(Convert.ToString(Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1));

			// A positive count of imported prior-year courses shows a notice and is also put in a
			// hidden field, which sends it to the page's client side.
			int importedCourseCount = ElsaVo.Courses.CheckImportTransferPriorTranscriptCourses();
			if (importedCourseCount > 0)
			{
				hdn_importedCourses.Value = importedCourseCount.ToString();
				lbl_Imported_Courses.Visible = true;
				lbl_Imported_Courses.Text = importedCourseCount.ToString() + " transcript courses imported from prior year.";
			}
			update_panel_top.Update();
			update_panel_add.Update();
			update_panel_transcript.Update();

			//force focus to go to find box
			wc_students.Focus();
		}
	}
	/// <summary>
	/// Reloads the student area, base grid, transcript years and add row for the newly selected
	/// student, in the same order Page_Load uses.
	/// </summary>
	protected void lbox_students_SelectedIndexChanged(object sender, EventArgs e)
	{
		LoadStudentInfo();
		LoadBaseGrid();
		LoadRepeater();
		LoadAddGrid();
	}
	/// <summary>
	/// Student list for a typed search, with a LIMIT clause and cleaned search text. 'All' searches
	/// the district or the building depending on the login; any other grade value searches that
	/// grade, with 'Adults' sent as '98'.
	/// </summary>
	protected DataTable LoadStudents(String limit, String expression, String grade)
	{
		System.Data.DataTable dt_students = new System.Data.DataTable();
		if (grade == "All")
		{
			bool includeAdults = true;

			if (Lic_Specs.LoggedIntoDistrict())
			{
				dt_students = NorleTro.Student.LoadStudentNamesDistrict(includeAdults, limit, expression, true, true);
			}
			else
			{
				dt_students = NorleTro.Student.LoadStudentNamesBuilding(includeAdults, limit, expression, true, true);
			}

			//if no students are found, try adults
			if (dt_students.Rows.Count == 0)
			{
				// The fallback asks for grade '98' without the limit or the search text, so it
				// returns that whole grade's list rather than matches for the typed text.
				dt_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
			}
		}
		else
		{
			//send 98 to get back St. Adults if need be
			if (grade == "Adults")
			{
				grade = "98";
			}
			dt_students = NorleTro.Student.LoadStudentNamesByGrade(grade, limit, expression, false);
		}
		return dt_students;
	}
	protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
	{
		// Builds 'LIMIT 150', so a typed search returns at most 150 students.
		string limit = "LIMIT ";
		limit += 150.ToString();
		// The typed text passes through StringCleaner before it becomes part of the search, and
		// the current grade filter narrows the list.
		System.Data.DataTable dt_students = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);
		wc_students.DataTextField = "FullName";
		wc_students.DataValueField = "StudentID";
		wc_students.DataSource = dt_students;
		wc_students.DataBind();
	}
	/// <summary>
	/// When a student is picked, the ID goes to Session and ViewState and the typed text is
	/// cleared; an empty selection restores the session's student so the same transcript stays
	/// loaded.
	/// </summary>
	protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
	{
		//save students ID off before resetting combobox
		String stuID = wc_students.SelectedValue;

		if (stuID != "")
		{
			Session["studentID"] = stuID;
			pStuIDNum = stuID;

			//clear text box
			wc_students.Text = "";

			wc_students.Focus();
		}
		else
		{
			// Session["studentID"] is expected to be set here, which Page_Load does on the first
			// load.
			wc_students.SelectedValue = Session["studentID"].ToString();
			wc_students.Focus();
		}

		LoadStudentInfo();
		LoadBaseGrid();
		LoadRepeater();
		LoadAddGrid();

		wc_students.Focus();
	}
	/// <summary>
	/// Moves to the student before the current one in the full, unsearched list for the selected
	/// grade, wrapping from the first to the last. The list must have at least one row, since
	/// lastRow is used as an index.
	/// </summary>
	protected void btn_previous_student_Click(System.Object sender, System.EventArgs e)
	{
		//grab stuRefNum of previous student
		System.Data.DataTable dt_students = LoadStudents("", "", ddl_grades.SelectedValue);
		int lastRow = dt_students.Rows.Count - 1;
		int foundIndex = 0;
		string currentStuRefNum = "";

		// The current student is located by StuRefNum; when it is not in the list, foundIndex
		// stays 0 and the previous button therefore goes to the last student.
		for (int i = 0; i < dt_students.Rows.Count; i++)
		{
			currentStuRefNum = dt_students.Rows[i]["StuRefNum"].ToString();
			if (_stuRefNum == currentStuRefNum)
			{
				foundIndex = i;
				break;
			}
		}
		string newStudentID = "";
		// Example: with five students and the current one at index 0, lastRow is 4 and row 4 is
		// chosen; with the current one at index 3, row 2 is chosen.
		if (foundIndex == 0)
		{
			newStudentID = dt_students.Rows[lastRow]["StudentID"].ToString();
		}
		else
		{
			newStudentID = dt_students.Rows[foundIndex - 1]["StudentID"].ToString();
		}
		wc_students.SelectedValue = newStudentID;
		Session["studentID"] = newStudentID;
		pStuIDNum = newStudentID;

		LoadStudentInfo();
		LoadBaseGrid();
		LoadRepeater();
		LoadAddGrid();
		wc_students.Focus();
	}
	/// <summary>
	/// Mirror of btn_previous_student_Click that wraps from the last student to the first. When the
	/// current student is not found, foundIndex stays 0, so the second student is chosen, or the
	/// only student when the list has one row.
	/// </summary>
	protected void btn_next_student_Click(System.Object sender, System.EventArgs e)
	{
		//grab stuRefNum of last student
		System.Data.DataTable dt_students = LoadStudents("", "", ddl_grades.SelectedValue);
		int lastRow = dt_students.Rows.Count - 1;
		int foundIndex = 0;
		string currentStuRefNum = "";

		for (int i = 0; i < dt_students.Rows.Count; i++)
		{
			currentStuRefNum = dt_students.Rows[i]["StuRefNum"].ToString();
			if (_stuRefNum == currentStuRefNum)
			{
				foundIndex = i;
				break;
			}
		}
		string newStudentID = "";
		// Example: five students with the current one at index 4 wraps to row 0; at index 1, row 2
		// is chosen.
		if (foundIndex == lastRow)
		{
			newStudentID = dt_students.Rows[0]["StudentID"].ToString();
		}
		else
		{
			newStudentID = dt_students.Rows[foundIndex + 1]["StudentID"].ToString();
		}
		wc_students.SelectedValue = newStudentID;
		Session["studentID"] = newStudentID;
		pStuIDNum = newStudentID;

		LoadStudentInfo();
		LoadBaseGrid();
		LoadRepeater();
		LoadAddGrid();
		wc_students.Focus();
	}
	/// <summary>
	/// Reads the picked student from the current year's Students table and caches StuRefNum,
	/// resident status and grade in ViewState for the other loaders, then fills the header labels.
	/// With an empty picker value it does nothing, leaving earlier cached values in place; a
	/// matching row is expected, and the first one is used.
	/// </summary>
	protected void LoadStudentInfo()
	{
		string tableName = SqlTableDefinitions.GetAYearTablename("Students");
		String stuID = wc_students.SelectedValue;
		if (stuID != "")
		{
			wc_students.Text = "";
			// ResidentStatus NULL becomes 0 in SQL, so the Int16 conversion below always has a
			// number.
			System.Data.DataTable dt_stuInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StudentID " +
						"       , StuRefNum " +
						"       , CONCAT(FirstName, ' ', LastName) AS FullName " +
						"       , Grade " +
						"       , DateOfBirth " +
						"       , KindergartenGroup " +
						"       , IsRanked " +
						"       , (CASE WHEN ResidentStatus IS NULL THEN 0 ELSE ResidentStatus END) AS ResidentStatus " +
						"FROM " + tableName + " " +
						"WHERE StudentID = " + Convert.ToInt64(stuID).ToString() + ";");

			_stuRefNum = dt_stuInfo.Rows[0]["StuRefNum"].ToString();
			_stuResidentStatus = Convert.ToInt16(dt_stuInfo.Rows[0]["ResidentStatus"]);
			_stuGradeLevel = Convert.ToInt16(dt_stuInfo.Rows[0]["Grade"]);
			this.lbl_student_name_data.Text = dt_stuInfo.Rows[0]["FullName"].ToString();
			this.lbl_student_grade_data.Text = dt_stuInfo.Rows[0]["Grade"].ToString();
			this.lbl_student_id_data.Text = dt_stuInfo.Rows[0]["StudentID"].ToString();
			// IsRanked decides whether the class-rank label and the button that opens the rank
			// term selector are shown and enabled.
			if (Convert.ToBoolean(dt_stuInfo.Rows[0]["IsRanked"]))
			{
				this.lbl_class_rank.Visible = true;
				this.lbl_class_rank_data.Visible = true;
				btn_set_term.Visible = true;
				btn_set_term.Enabled = true;
			}
			else
			{
				this.lbl_class_rank.Visible = false;
				this.lbl_class_rank_data.Visible = false;
				btn_set_term.Visible = false;
				btn_set_term.Enabled = false;
			}
		}
	}
	/// <summary>
	/// Binds the grade filter with the building's grades as both text and value, then puts 'All' at
	/// the top.
	/// </summary>
	protected void LoadGrades()
	{
		System.Data.DataTable dt_grades = NorleTro.Student.LoadGradesBuilding();
		ddl_grades.DataTextField = "Grade";
		ddl_grades.DataValueField = "Grade";
		ddl_grades.DataSource = dt_grades;
		ddl_grades.DataBind();
		// 'All' is inserted as a plain string item, so its text and value are both 'All', which
		// the handlers compare against.
		ddl_grades.Items.Insert(0, "All");
	}
	/// <summary>
	/// Returns the first StudentID of the full list for the current grade filter, or an empty
	/// string when the filter has no students; callers use it as the default selection. Unlike the
	/// search overload, an empty 'All' list has no fallback to grade '98'.
	/// </summary>
	protected String LoadStudents()
	{
		String grade = ddl_grades.SelectedValue;
		System.Data.DataTable dt_students = new System.Data.DataTable();
		if (grade == "All")
		{
			bool includeAdults = true;
			if (Lic_Specs.LoggedIntoDistrict())
			{
				dt_students = NorleTro.Student.LoadStudentNamesDistrict(includeAdults, true, true);
			}
			else
			{
				dt_students = NorleTro.Student.LoadStudentNamesBuilding(includeAdults, true, true);
			}
		}
		else
		{
			//send 98 to get back St. Adults if need be
			if (grade == "Adults")
			{
				grade = "98";
			}
			dt_students = NorleTro.Student.LoadStudentNamesByGrade(grade, false);
		}
		// An empty result returns an empty string, which callers put into Session and the picker.
		if (dt_students.Rows.Count > 0)
			return dt_students.Rows[0]["StudentID"].ToString();
		else
			return "";
	}
	/// <summary>
	/// Builds the export table, then drops the columns that LoadExport only needs for its own
	/// per-row adjustments before handing the table to the export helper.
	/// </summary>
	protected void btn_export_Click(object sender, EventArgs e)
	{
		System.Data.DataTable dt_export = LoadExport();

		// After these removals the attendance columns remain in the file alongside the course
		// columns.
		dt_export.Columns.Remove("AutoSequenceID");
		dt_export.Columns.Remove("TermNumber");
		dt_export.Columns.Remove("GradeNumber");
		dt_export.Columns.Remove("ScedCode");

		// The export helper receives its settings through Session keys: file name, comma
		// delimiter, a header row count of '0' and the table itself.
		Session["ExportFileName"] = "Transcript_TEXT.csv";
		Session["ExportFileDelimiter"] = ",";
		Session["ExportFileHeaderRowCount"] = "0";
		Session["ExportFileDataTable"] = dt_export;
		PrireTia.Common.ExportFile_To_Text();
	}
	/// <summary>
	/// Switching the grade filter jumps to the first student of that grade and reloads every area
	/// for that student; the picker keeps focus for typing.
	/// </summary>
	protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
	{
		String stuID = LoadStudents();
		pStuIDNum = stuID;
		Session["studentID"] = pStuIDNum;
		LoadStudentInfo();
		LoadBaseGrid();
		LoadRepeater();
		LoadAddGrid();

		//keep the focus with the wc student box
		wc_students.Focus();
	}
	/// <summary>
	/// Binds the one-row base grid with the student's carry-in earned credits, attempted credits,
	/// grade points and comment, or a row of zeros when the student has no base row.
	/// </summary>
	protected void LoadBaseGrid()
	{
		System.Data.DataTable dt_base;
		if (GetBaseTableRowCount() > 0)
		{
			dt_base = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FORMAT(CreditsEarned, 3) As CreditsEarned " +
						  "   , FORMAT(CreditsAttempted, 3) AS CreditsAttempted " +
						  "   , FORMAT(GradePoints, 3) AS GradePoints " +
						  "   , BaseComment " +
						  "   , FORMAT((GradePoints/CreditsAttempted), 3) AS GPA " +
						  "FROM " + transBaseTable + " " +
						  "WHERE StuRefNum = " + _stuRefNum + ";");
			//gpa
			if (dt_base.Rows.Count > 0)
			{
				// Both inputs are rounded to three places with midpoint away from zero before
				// dividing, matching the rounding used for grade values elsewhere on the page.
				double tempFGradePoints = Math.Round(Convert.ToDouble(dt_base.Rows[0]["GradePoints"].ToString()), 3, MidpointRounding.AwayFromZero);
				double tempFCreditsAttempted = Math.Round(Convert.ToDouble(dt_base.Rows[0]["CreditsAttempted"].ToString()), 3, MidpointRounding.AwayFromZero);
				double tempFGPA = 0;

				int tmpRoundGPAToXPlaces = Lic_Specs.RoundGPAToXPlacesClientSetting(Lic_Specs.GetClientNumAsLong());
				// Example: 30.000 grade points over 8.000 attempted credits with two places gives
				// 3.75, shown as '3.75'; zero attempted credits gives 0 instead of a division.
				if (tempFCreditsAttempted > 0)
					tempFGPA = Math.Round(tempFGradePoints / tempFCreditsAttempted, tmpRoundGPAToXPlaces, MidpointRounding.AwayFromZero);
				else
					tempFGPA = 0;


				// The N format with the client's place count also adds trailing zeros, so a 3.5
				// GPA with three places shows '3.500'.
				dt_base.Rows[0]["GPA"] = tempFGPA.ToString("N" + tmpRoundGPAToXPlaces.ToString());
			}
		}
		else
		{
			dt_base = CreateOneRowDataTable();
		}
		gv_base.DataSource = dt_base;
		gv_base.DataBind();
	}
	/// <summary>
	/// Rebinds the one-row add grid and preselects its year: __edit_year when a handler set it
	/// earlier in this request, otherwise the latest Year in the transcript courses table. Columns
	/// are then hidden by position, so the indexes used here must match the grid's column order.
	/// </summary>
	protected void LoadAddGrid()
	{
		if (__edit_year == 0)
		{
			// MAX over an empty table still returns one row, with a NULL Year that reads as an
			// empty string, so __edit_year stays 0 and no year gets preselected.
			System.Data.DataTable dt_years = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MAX(tc.Year) AS Year " +
						"FROM " + transcript_courses_table + " tc ");
			foreach (System.Data.DataRow row in dt_years.Rows)
			{
				if (row["Year"].ToString() != "")
				{
					__edit_year = Convert.ToInt32(row["Year"]);
				}
			}
		}

		DataTable dt = CreateOneRowDataTable_Add();
		gv_transcript_grades_add.DataSource = dt;
		gv_transcript_grades_add.DataBind();

		//pre-select year
		DropDownList ddlYear_add = (DropDownList)gv_transcript_grades_add.Rows[0].FindControl("ddlYear_add");
		// Selects the matching year if the list has it; otherwise the list keeps its default
		// selection.
		foreach (ListItem li in ddlYear_add.Items)
		{
			if (li.Value == __edit_year.ToString())
			{
				ddlYear_add.ClearSelection();
				li.Selected = true;
			}
		}

		// HideIowaSpecificColumns hides by header text outside IA, while the three lines after it
		// hide columns 4 to 6 by position in every state; lbAddRow_OnClick shows them again.
		HideIowaSpecificColumns(gv_transcript_grades_add);
		//hide institution text box
		gv_transcript_grades_add.Columns[4].Visible = false;
		//hide sced script
		gv_transcript_grades_add.Columns[5].Visible = false;
		//hide location
		gv_transcript_grades_add.Columns[6].Visible = false;

		//change header label for stateCourseCode if not IA
		if (Lic_Specs.CurrentBuildingSpecs().lic_State != "IA")
		{
			gv_transcript_grades_add.Columns[11].HeaderText = "State Crs Cd";
		}
	}
	/// <summary>
	/// Lists the student's distinct transcript years in ascending order and binds one repeater item
	/// per year, which fires rpt_ItemDataBound for each. SQLSelectBuild runs first because the item
	/// handler joins its two halves around each year, and the rank text is cleared on every rebind.
	/// </summary>
	protected void LoadRepeater()
	{
		lbl_class_rank_data.Text = "";
		SQLSelectBuild();

		System.Data.DataTable dt_year = new System.Data.DataTable();
		// DISTINCT over the student rows gives one repeater item per year that has at least one
		// transcript course, ascending.
		dt_year = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Year AS theYear " +
						   "FROM " + transStudentsTable + " " +
						   "WHERE StuRefNum = " + _stuRefNum + " " +
						   "ORDER BY Year;");

		System.Data.DataTable dt_year_repeater = new System.Data.DataTable();
		dt_year_repeater.Clear();
		dt_year_repeater.Columns.Add("theYear", typeof(string));
		dt_year_repeater.Columns.Add("theYearDisplay", typeof(string));
		foreach (System.Data.DataRow dr in dt_year.Rows)
		{
			string theYearDisplay = "";
			// Example: a stored year of 2020 shows as '2019-2020'; the stored value is the year in
			// which the school year ends.
			theYearDisplay = (Convert.ToInt32(dr["theYear"]) - 1).ToString() + "-" + dr["theYear"].ToString();
			dt_year_repeater.Rows.Add(dr["theYear"].ToString(), theYearDisplay);
		}

		rpt_editStudentTranscripts.DataSource = dt_year_repeater;
		rpt_editStudentTranscripts.DataBind();

		update_panel_transcript.Update();
	}
	/// <summary>
	/// Builds an int array with one slot per school year, from the fixed first year 2011 through
	/// next calendar year, holding the ending year when that school year has a Nugget table and 0
	/// otherwise, and stores it in Session for EnableInstitutionProvidingForEditing.
	/// </summary>
	protected void LoadClientYearList()
	{
		DateTime now = DateTime.Now;
		short beginningSY = Convert.ToInt16(2011);
		short endSY = Convert.ToInt16(now.Year + 1);
		// The length is endSY - beginningSY + 1, matching the loop's inclusive range, so tmpCtr
		// stays inside the array.
		int[] clientYearList = new int[((endSY - beginningSY) + 1)];
		String curSY = "";
		String tableName = "";
		short i = 0;

		// The connection object is only used to read the database name for the information_schema
		// filter; nothing here opens it.
		MySql.Data.MySqlClient.MySqlConnection mConn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		//load up all nugget tables grabbing there names as an object
		System.Data.DataTable dt_nuggetTableNames = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TABLE_NAME FROM information_schema.tables WHERE TABLE_SCHEMA='" + mConn.Database + "' AND TABLE_NAME LIKE '%_Nugget';");

		short tmpCtr = 0;
		for (short h = beginningSY; h <= endSY; h++)
		{
			// Example: h = 2015 gives '1516', the two-digit start and end years, which
			// SqlTableDefinitions_Thread_Safe turns into that year's Nugget table name; a match
			// stores 2016 in the slot.
			curSY = string.Format("{0:00}{1:00}", (h % 100), ((h + 1) % 100));
			tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Nugget", curSY);

			//default no nugget in the yearlist
			clientYearList[tmpCtr] = 0;

			// Scans the whole list of Nugget table names for each year; string.Equals compares
			// ordinally, so the name must match exactly, case included.
			for (i = 0; i < dt_nuggetTableNames.Rows.Count; i++)
			{
				if (Convert.ToString(dt_nuggetTableNames.Rows[i][0]).Equals(tableName))
				{
					//store the four digit year the school year ends in
					clientYearList[tmpCtr] = h + 1;

					//found it leave loop
					break;
				}
			}
			tmpCtr++;
		}
		//save array in session for future reference
		Session["ClientYearList"] = clientYearList;
	}
	/// <summary>
	/// Fills one year's repeater item: the transcript grid, its edit row when this grid is the one
	/// being edited, the year and cumulative totals, and the attendance grid. Years are bound in
	/// ascending order, and the cumulative labels show the running sums up to and including this
	/// year.
	/// </summary>
	protected void rpt_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
	{
		// The item count is checked at footer time, after every data item has been added, so zero
		// means the student has no transcript years and the empty-data label appears.
		if ((((System.Web.UI.WebControls.Repeater)(sender)).Items.Count < 1) && e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Footer)
		{
			System.Web.UI.WebControls.Label lbl_no_data = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_no_data");
			lbl_no_data.Visible = true;
		}
		// The non-short-circuit | behaves like || here because both sides are plain comparisons
		// without side effects.
		if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Item | e.Item.ItemType == System.Web.UI.WebControls.ListItemType.AlternatingItem)
		{
			System.Web.UI.WebControls.HiddenField hdnSchoolYear = (System.Web.UI.WebControls.HiddenField)e.Item.FindControl("hdnSchoolYear");
			string theYear = hdnSchoolYear.Value;

			System.Web.UI.WebControls.GridView gv_transcript_grades = (System.Web.UI.WebControls.GridView)e.Item.FindControl("gv_transcript_grades");

			System.Web.UI.WebControls.Panel pnl_calc = (System.Web.UI.WebControls.Panel)e.Item.FindControl("pnl_calc");

			System.Web.UI.WebControls.Panel pnlYearHeader = (System.Web.UI.WebControls.Panel)e.Item.FindControl("pnlYearHeader");

			// For 2022 and later, the displayed course number becomes UserCourseID. The
			// replacement changes the field itself, so it also applies to every later year of this
			// bind until SQLSelectBuild rebuilds the query.
			if (Convert.ToInt32(theYear) >= 2022)
			{
				SQLSelectA = SQLSelectA.Replace(", tc.CourseNum AS CourseNumDisplay ", ", tc.UserCourseID AS CourseNumDisplay ");
			}
			//transcript table
			System.Data.DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQLSelectA + theYear + SQLSelectB);

			System.Web.UI.WebControls.Label lblCourseNumDisplay = (System.Web.UI.WebControls.Label)e.Item.FindControl("lblCourseNumDisplay");

			// Rewrites the weight text per row: blank when a GCR flag or the credit flag is off or
			// the weight is 0, otherwise the earned override followed by '*' when one is set.
			// Example: weight 0.500 with an override of 1.000 shows '1.000*'; with no override it
			// stays '0.500'.
			foreach (DataRow row in dt_students.Rows)
			{
				//if CourseWeight is available, provide weight, otherwise leave empty
				if (!Convert.ToBoolean(row["IsCourseInGCR"]) || !Convert.ToBoolean(row["IsGradeInGCR"]) || !Convert.ToBoolean(row["IsCredit"]) || Convert.ToDouble(row["CourseWeight"]) == 0)
				{
					row["CourseWeight"] = "";
				}
				else if (Convert.ToDouble(row["CreditsEarnedOverride"]) > 0 && Convert.ToBoolean(row["IsCredit"]) == true)
				{
					row["CourseWeight"] = row["CreditsEarnedOverride"].ToString() + "*";
				}
			}
			//grid view, set the data bound index because multiple gridviews are being used
			if (gv_transcript_grades.ClientID == __clientID && __EditMode == true)
			{
				gv_transcript_grades.EditIndex = __EditIndex;
			}

			//change header label for stateCourseCode if not IA
			if (Lic_Specs.CurrentBuildingSpecs().lic_State != "IA")
			{
				// Column 13 of the year grid holds the state course code; outside IA only its
				// heading text changes.
				gv_transcript_grades.Columns[13].HeaderText = "State Crs Cd";
			}

			//if user does not have read/write priv, hide column
			gv_transcript_grades.Columns[0].Visible = edit_allowed;

			//assign datatable
			gv_transcript_grades.DataSource = dt_students;
			gv_transcript_grades.DataBind();

			// After binding, the edit row's controls exist and can be seeded from the captured
			// values: the original course goes in as the selected first combobox item, and the
			// term and grade lists are matched by text.
			if (gv_transcript_grades.ClientID == __clientID && __EditMode == true)
			{
				//once the repeater id bound, get the necessary row and load the 3 drop down controls
				GridViewRow currGVRow = gv_transcript_grades.Rows[__EditIndex];

				Telerik.Web.UI.RadComboBox ddlCourseName = (Telerik.Web.UI.RadComboBox)currGVRow.FindControl("ddlCourseName");
				DropDownList ddlTerm = (DropDownList)currGVRow.FindControl("ddlTerm");
				DropDownList ddlGradeName = (DropDownList)currGVRow.FindControl("ddlGradeName");
				// A blank grade item with value 0 goes first, so when no grade name matches, the
				// blank first item is what stays selected.
				ddlGradeName.Items.Insert(0, new ListItem("", "0"));

				//store off orig course info
				ddlCourseName.Attributes["Year"] = __edit_year.ToString();
				ddlCourseName.Attributes["OrigCourseName"] = __edit_courseName.ToString();
				ddlCourseName.Attributes["OrigCourseNumber"] = __edit_courseNumber.ToString();

				Telerik.Web.UI.RadComboBoxItem li_courseName = new Telerik.Web.UI.RadComboBoxItem();
				li_courseName.Text = __edit_courseName;
				li_courseName.Value = __edit_courseNumber;
				li_courseName.Attributes.Add("CourseName", __edit_courseName);
				ddlCourseName.Items.Insert(0, li_courseName);
				ddlCourseName.SelectedIndex = 0;

				//select proper indexes,  if found
				foreach (ListItem li in ddlTerm.Items)
				{
					if (li.Text == __edit_term)
					{
						ddlTerm.ClearSelection();
						li.Selected = true;
					}
				}
				foreach (ListItem li in ddlGradeName.Items)
				{
					// Grade names are compared after Trim on both sides; the captured term was
					// already trimmed in gv_transcript_grades_OnRowEditing.
					if (li.Text.Trim() == __edit_gradeName.Trim())
					{
						ddlGradeName.ClearSelection();
						li.Selected = true;
					}
				}

				Label lblCourseWeight = (Label)currGVRow.FindControl("lblCourseWeight_e");
				TextBox txt_credits_earned_override = (TextBox)currGVRow.FindControl("txt_credits_earned_override");
				TextBox txt_credits_attempted_override = (TextBox)currGVRow.FindControl("txt_credits_attempted_override");
				CheckBox ckbIsTransGrade_e = (CheckBox)currGVRow.FindControl("ckbIsTransGrade_e");

				// The captured course number must convert to an integer. Above 999 the weight
				// label shows and the override boxes stay hidden whatever the transfer box says;
				// at 999 or below the override boxes replace the label only for transfer grades.
				if (Convert.ToInt32(__edit_courseNumber) > 999)
				{
					if (ckbIsTransGrade_e.Checked == true)
					{
						lblCourseWeight.Visible = true;
						txt_credits_earned_override.Visible = false;
						txt_credits_attempted_override.Visible = false;

					}
					else
					{
						lblCourseWeight.Visible = true;
						txt_credits_earned_override.Visible = false;
						txt_credits_attempted_override.Visible = false;
					}
				}
				else
				{
					// Each override box gets a client-side numeric check on blur that is passed
					// its own rendered ID.
					if (ckbIsTransGrade_e.Checked == true)
					{
						lblCourseWeight.Visible = false;
						txt_credits_earned_override.Visible = true;
						txt_credits_attempted_override.Visible = true;
						String ce = txt_credits_earned_override.ClientID.ToString();
						txt_credits_earned_override.Attributes.Add("onblur", "return IsDoubleNotRequiredTextBox('" + ce + "');");
						String ca = txt_credits_attempted_override.ClientID.ToString();
						txt_credits_attempted_override.Attributes.Add("onblur", "return IsDoubleNotRequiredTextBox('" + ca + "');");
					}
					else
					{
						lblCourseWeight.Visible = true;
						txt_credits_earned_override.Visible = false;
						txt_credits_attempted_override.Visible = false;
					}
				}


			}

			//getting info back for sum calculations
			String sum_credits_earned_Year = "";
			String sum_credits_att_Year = "";
			String sum_gradePts_Year = "";
			String sum_GPA_Year = "";

			// The client's GPA place count, used both for the year GPA from GetCalculationsByYear
			// and for the cumulative GPA label below.
			int tmpRoundGPAToXPlaces = Lic_Specs.RoundGPAToXPlacesClientSetting(Lic_Specs.GetClientNumAsLong());

			// Besides returning this year's totals as text, the call adds the year into the
			// page-level running sums and recomputes sum_GPA, so the cumulative labels must be set
			// after it.
			GetCalculationsByYear(theYear, out sum_credits_earned_Year, out sum_credits_att_Year, out sum_gradePts_Year, out sum_GPA_Year, _stuGradeLevel);

			//set year sums
			System.Web.UI.WebControls.Label lblCredsEarnedYear = (Label)e.Item.FindControl("lblCredsEarnedYear");
			System.Web.UI.WebControls.Label lblCredsAttYear = (Label)e.Item.FindControl("lblCredsAttYear");
			System.Web.UI.WebControls.Label lblGradePtsYear = (Label)e.Item.FindControl("lblGradePtsYear");
			System.Web.UI.WebControls.Label lblGPAYear = (Label)e.Item.FindControl("GPAYear");

			lblCredsEarnedYear.Text = sum_credits_earned_Year;
			lblCredsAttYear.Text = sum_credits_att_Year;
			lblGradePtsYear.Text = sum_gradePts_Year;
			lblGPAYear.Text = sum_GPA_Year;

			//set cum sums
			System.Web.UI.WebControls.Label lblCredsEarnedCum = (Label)e.Item.FindControl("lblCredsEarnedCum");
			System.Web.UI.WebControls.Label lblCredsAttCum = (Label)e.Item.FindControl("lblCredsAttCum");
			System.Web.UI.WebControls.Label lblGradePtsCum = (Label)e.Item.FindControl("lblGradePtsCum");
			System.Web.UI.WebControls.Label lblGPACum = (Label)e.Item.FindControl("GPACum");

			// Credits and points always show three decimals; GPAs use the client's place count, so
			// with two places a GPA of 3.5 shows '3.50'.
			lblCredsEarnedCum.Text = sum_credits_earned.ToString("#0.000");
			lblCredsAttCum.Text = sum_credits_att.ToString("#0.000");
			lblGradePtsCum.Text = sum_gradePoints.ToString("#0.000");
			lblGPACum.Text = sum_GPA.ToString("N" + tmpRoundGPAToXPlaces.ToString());

			HideIowaSpecificColumns(gv_transcript_grades);

			//attendance view
			System.Data.DataTable dt_attendance = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT IFNULL(a.AutoSequenceID, 0) AS AutoSequenceID " +
						  "    , s.StuRefNum " +
						  "    , s.Year " +
						  "    , IFNULL(a.DaysAbsent, 0) AS DaysAbsent " +
						  "    , CONCAT(IFNULL(a.DaysAbsent, 0), ' (', IFNULL(a.DaysAbsentExcused, 0), ' Ex ', IFNULL(a.DaysAbsentUnexcused, 0), ' Un', ')') AS DaysAbsentBreakdown " +
						  "    , IFNULL(a.DaysAbsentExcused, 0) AS DaysAbsentExcused " +
						  "    , IFNULL(a.DaysAbsentUnexcused, 0) AS DaysAbsentUnexcused " +
						  "    , IFNULL(a.DaysTardy, 0) AS DaysTardy " +
						  "    , CONCAT(IFNULL(a.DaysTardy, 0), ' (', IFNULL(a.DaysTardyExcused, 0), ' Ex ', IFNULL(a.DaysTardyUnexcused, 0), ' Un', ')') AS DaysTardyBreakdown " +
						  "    , IFNULL(a.DaysTardyExcused, 0) AS DaysTardyExcused " +
						  "    , IFNULL(a.DaysTardyUnexcused, 0) AS DaysTardyUnexcused " +
						  "    , IFNULL(a.DaysPresent, 0) AS DaysPresent " +
						  "    , IFNULL(a.DaysEnrolled, 0) AS DaysEnrolled " +

						  "    , IFNULL(a.IsTransferAttendance, 0) AS IsTransferAttendance " +
						  "    , a.UpdateUsername " +
						  "    , a.UpdateDate " +
						  "FROM " + transStudentsTable + " s " +
						  "LEFT JOIN " + transAttendanceTable + " a " +
						  "  ON s.StuRefNum = a.StuRefNum " +
						  " AND s.Year = a.Year " +
						  "WHERE s.StuRefNum = " + _stuRefNum + " " +
						  "  AND s.Year = " + theYear  + ";");

			// The attendance query starts from the student's transcript rows, so a year with
			// courses but no attendance record still yields one row with AutoSequenceID 0 and zero
			// counts, which gv_transcript_attendance_RowUpdating treats as a new record; DISTINCT
			// folds the per-course rows into one.
			System.Web.UI.WebControls.GridView gv_transcript_attendance = (System.Web.UI.WebControls.GridView)e.Item.FindControl("gv_transcript_attendance");

			// Attendance grids use the same edit fields as the grade grids; matching on ClientID
			// keeps an edit in a grade grid from also opening an attendance row with the same
			// index.
			if (gv_transcript_attendance.ClientID == __clientID && __EditMode == true)
			{
				gv_transcript_attendance.EditIndex = __EditIndex;
			}
			//if user does not have read/write priv, hide column
			gv_transcript_attendance.Columns[0].Visible = edit_allowed;

			gv_transcript_attendance.DataSource = dt_attendance;
			gv_transcript_attendance.DataBind();

			if (gv_transcript_attendance.ClientID == __clientID && __EditMode == true)
			{
				// Each day-count box in the edit row gets a client-side numeric check on blur that
				// names its own rendered ID.
				GridViewRow currGVRow = gv_transcript_attendance.Rows[__EditIndex];

				TextBox txt_days_absent_excused = (TextBox)currGVRow.FindControl("txt_days_absent_excused");
				TextBox txt_days_absent_unexcused = (TextBox)currGVRow.FindControl("txt_days_absent_unexcused");
				TextBox txt_days_present = (TextBox)currGVRow.FindControl("txt_days_present");
				TextBox txt_days_enrolled = (TextBox)currGVRow.FindControl("txt_days_enrolled");
				TextBox txt_days_tardy_excused = (TextBox)currGVRow.FindControl("txt_days_tardy_excused");
				TextBox txt_days_tardy_unexcused = (TextBox)currGVRow.FindControl("txt_days_tardy_unexcused");

				string ja_excused = txt_days_absent_excused.ClientID.ToString();
				string ja_unexcused = txt_days_absent_unexcused.ClientID.ToString();
				string tp = txt_days_present.ClientID.ToString();
				string te = txt_days_enrolled.ClientID.ToString();
				string jt_excused = txt_days_tardy_excused.ClientID.ToString();
				string jt_unexcused = txt_days_tardy_unexcused.ClientID.ToString();
				txt_days_absent_excused.Attributes.Add("onblur", "return IsDoubleTextBox('" + ja_excused + "');");
				txt_days_absent_unexcused.Attributes.Add("onblur", "return IsDoubleTextBox('" + ja_unexcused + "');");
				txt_days_present.Attributes.Add("onblur", "return IsDoubleTextBox('" + tp + "');");
				txt_days_enrolled.Attributes.Add("onblur", "return IsDoubleTextBox('" + te + "');");
				txt_days_tardy_excused.Attributes.Add("onblur", "return IsDoubleTextBox('" + jt_excused + "');");
				txt_days_tardy_unexcused.Attributes.Add("onblur", "return IsDoubleTextBox('" + jt_unexcused + "');");
			}
		}
	}
	/// <summary>
	/// Outside IA, hides any column whose header is 'Institution Provide', 'Location' or 'Sced
	/// Code', so it works on both the add grid and the year grids whatever their column positions;
	/// in IA it changes nothing.
	/// </summary>
	protected void HideIowaSpecificColumns(System.Web.UI.WebControls.GridView gv)
	{
		if (Lic_Specs.CurrentBuildingSpecs().lic_State != "IA")
		{
			for (int i = 0; i < gv.Columns.Count; i++)
			{
				if (gv.Columns[i].HeaderText.Equals("Institution Provide"))
					gv.Columns[i].Visible = false;
				if (gv.Columns[i].HeaderText.Equals("Location"))
					gv.Columns[i].Visible = false;
				if (gv.Columns[i].HeaderText.Equals("Sced Code"))
					gv.Columns[i].Visible = false;
			}
		}
	}
	/// <summary>
	/// Decides whether the institution field may be edited for the captured row. Rule 1 allows it
	/// for course numbers from 1 to 999; otherwise rule 2 refuses it when __edit_year is in the
	/// Session year list from LoadClientYearList, which holds the years that have a Nugget table.
	/// </summary>
	protected bool EnableInstitutionProvidingForEditing()
	{
		//rule #1
		//number is 1-999 (do not use course code), enable it
		if (__edit_courseNumber != null && !__edit_courseNumber.Equals("") && Convert.ToInt32(__edit_courseNumber) >= 1 && Convert.ToInt32(__edit_courseNumber) <= 999)
		{
			// Example: course 250 is always editable; course 1200 in a year present in the Session
			// list returns false, and in a year absent from it returns true.
			return true;
		}
		else
		{
			//rule #2
			//disable if current year is the nugget year
			int[] yearList = (int[])Session["ClientYearList"];
			// The Session list must have been stored by LoadClientYearList on the first load,
			// since it is read and cast without a null check.
			for (short i = 0; i < yearList.Length; i++)
			{
				if (yearList[i] == __edit_year)
					return false;
			}

			return true;
		}
	}
	/// <summary>
	/// Returns the course choices for a year whose name or number contains the filter text. From
	/// 2022 the text and sort use UserCourseID; earlier years use CourseNum. When nothing matches,
	/// one 'Add Course' row with CourseNum 0 is returned, which the selection handlers treat as a
	/// request to open the new-course dialog.
	/// </summary>
	protected System.Data.DataTable LoadCourseName(String year, String filterString)
	{
		//gather combined courses from static courses and local transcript courses
		System.Data.DataColumn dataCol;
		System.Data.DataTable dt_courseName = new System.Data.DataTable();

		dataCol = new System.Data.DataColumn();
		dataCol.DataType = System.Type.GetType("System.String");
		dataCol.ColumnName = "CourseNum";
		dt_courseName.Columns.Add(dataCol);

		dataCol = new System.Data.DataColumn();
		dataCol.DataType = System.Type.GetType("System.String");
		dataCol.ColumnName = "CourseName";
		dt_courseName.Columns.Add(dataCol);

		// The filter text is cleaned again here even though both callers already passed it through
		// StringCleaner.
		filterString = GalmeNia.Common_thread_safe.StringCleaner(filterString);

		string SQL = "";

		// CAST(UserCourseID AS SIGNED) sorts the IDs as numbers, so '95' comes before '120'.
		if (Convert.ToInt32(year) >= 2022)
		{
			SQL = "SELECT tc.CourseNum " +
						 "     , CONCAT(tc.UserCourseID, ' - ', tc.CourseName) AS CourseName " +
						 "     , tc.UserCourseID AS CourseNumDisplay  " +
						 "     , CAST(tc.UserCourseID AS SIGNED) AS CourseNumSort " +
						 "FROM " + transcript_courses_table + " tc " +
						 "WHERE tc.Year = " + year + " " +
						 "  AND tc.CourseName <> '' " +
						 "  AND (tc.CourseName LIKE '%" + filterString + "%' " +
						 "      OR tc.UserCourseID LIKE '%" + filterString + "%') " +
						 "ORDER BY CourseNumSort;";
		}
		else
		{
			SQL = "SELECT tc.CourseNum " +
						 "     , CONCAT(CAST(tc.CourseNum AS CHAR), ' - ', tc.CourseName) AS CourseName " +
						 "     , CAST(tc.CourseNum AS CHAR) AS CourseNumDisplay  " +
						 "     , tc.CourseNum AS CourseNumSort " +
						 "FROM " + transcript_courses_table + " tc " +
						 "WHERE tc.Year = " + year + " " +
						 "  AND tc.CourseName <> '' " +
						 "  AND (tc.CourseName LIKE '%" + filterString + "%' " +
						 "      OR tc.CourseNum LIKE '%" + filterString + "%') " +
						 "ORDER BY CourseNumSort;";
		}

		// The query result replaces the table built above, so the returned columns are the
		// query's: CourseNum, CourseName, CourseNumDisplay and CourseNumSort.
		dt_courseName = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

		//if no results found, allow user to create course
		if (dt_courseName.Rows.Count == 0)
		{
			// The 'Add Course' row carries CourseNum 0, the value the course selection handlers
			// check for.
			System.Data.DataRow dt_newRow = dt_courseName.NewRow();
			dt_newRow["CourseName"] = "Add Course";
			dt_newRow["CourseNum"] = 0;
			dt_courseName.Rows.Add(dt_newRow);
		}
		return dt_courseName;
	}
	/// <summary>
	/// Grade names defined for __edit_year, ordered by GradeNumber; __edit_year must be set in the
	/// same request for this to return that year's grades.
	/// </summary>
	protected System.Data.DataTable LoadGradeName()
	{
		string SQL = "SELECT DISTINCT GradeNumber, GradeName " +
					 "FROM " + transGradesTable + " " +
					 "WHERE Year = " + __edit_year.ToString() + " " +
					 "  AND GradeName <> '' " +
					 "ORDER BY GradeNumber;";

		DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
		return dt;
	}
	/// <summary>
	/// Every term code with its short description, ordered by code.
	/// </summary>
	protected System.Data.DataTable LoadTerms()
	{
		string SQL = "SELECT DISTINCT TermCode, TermCodeDescShort AS Term " +
					 "FROM " + staticTermsTable + " " +
					 "ORDER BY TermCode;";

		DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
		return dt;
	}
	/// <summary>
	/// Distinct course years, newest first, each with a display like '2019-2020' for a stored 2020;
	/// feeds the new-course year list.
	/// </summary>
	protected System.Data.DataTable LoadYears()
	{
		String SQL = "SELECT DISTINCT(tc.Year) AS SchoolYear" +
					", CONCAT(Cast(tc.Year-1 AS Char),'-',Cast(tc.Year AS Char)) AS SchoolYearDisplay " +
					 "FROM " + transcript_courses_table + " tc " +
					 "ORDER BY SchoolYear Desc;";
		DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
		return dt;
	}

	/// <summary>
	/// Builds the export rows for the student from the transcript, grade, course, attendance, term
	/// and student tables, limited to recent years, then adjusts the credit, course code and year
	/// columns row by row.
	/// </summary>
	protected System.Data.DataTable LoadExport()
	{
		/*
		START EXPORT DOCUMENTATION
			(from http://www.education.iowa.gov/media/files/510/1330440138/Transcript%20Export%20to%20Text%20File%20Example.pdf)
			Column Field Description
			1. First Name Student’s legal first name of record
			2. Last Name Student’s legal last name of record
			3. Middle Name Student’s legal middle name of record, if any
			4. Student Number Unique student number from the student information system.
			5. Birth Date Student’s date of birth in format YYYYMMDD
			6. SSN Numeric value with no dashes
			7. Grade Level Persistent grade level for the row being exported
			8. Year The school year associated to the course taken. Must use two digit years in the format YY-YY. For Grades
			   7-12 only last year of attendance should be enterd.
			9. Semester The term (i.e. Quarters, Semesters) for the course taken. No descriptions. Enter only the term’s description.
			10. Course This should be the course title as listed in the Uniform Course Table
			11. Area or SCED If this is an Area course, enter only the required 1-4 digit course number, without leading zeros. For
			    Grades 9-12 also enter any required SCED codes. WISEdata will return a fatal error if you enter course code
			    information incorrectly. It will return a warning if a course with state course code information remains unreported.
			12. Grade Enter the awarded grade, but not if the course is flagged for Credit purposes only. The grade listed must compute
			    to the credit reported. The grade awarded or Credit Received must report the credit any entry here.
			13. Credits Earned The number of credits awarded. Document fraction course credits as decimal (.5 or .20). 1.000 if left blank &
			    the grade received is greater than zero (0.00)
			14. Comments User comment field.
		END EXPORT DOCUMENTATION
		*/
		string config_db_name_year_prior = "20";
		// Example: a fall year of 7 is padded to '07', giving 2007 - 3 = 2004, so only rows with
		// Year above 2004 are exported.
		int fall_year_begin_to_start_looking_for_prior_courses = Convert.ToInt32(config_db_name_year_prior + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall.ToString().PadLeft(2, '0')) - 3;

		// Rows are ordered by year, then term number, then course number.
		string orderBy = " Order By ts.Year, ts.TermNumber, ts.CourseNum;";

		// Names, IDs, birth date and SSN come from the current year's Students table by StuRefNum;
		// every join is a LEFT JOIN, so transcript rows stay even when a course, grade, term,
		// attendance or student record is missing.
		string stuTableName = SqlTableDefinitions.GetAYearTablename("Students");

		//now just pull from year, term and grade level and check if there is a value in the course number field.  If empty, then just leave the course name empty and the Area or SCED will pull from the course code.
		DataTable csvTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.FirstName AS 'First Name' " +
						"	 , s.LastName AS 'Last Name' " +
						"	 , s.MiddleName AS 'Middle Name' " +
						"	 , s.StudentID AS 'Student Number' " +
						"	 , s.DateOfBirth AS 'Birth date' " +
						"	 , s.SocialSecurityNumber AS SSN " +
						"	 , ts.GradeLevel AS 'Grade Level' " +
						"	 , CAST(ts.Year AS CHAR) AS Year " +
						"	 , d.TermCodeDescShort AS Term " +
						"	 , tc.CourseName AS Course " +
						"	 , CAST(tc.CourseArea AS CHAR) AS 'Area or SCED' " +
						"	 , b.GradeName AS Grade " +
						"	 , FORMAT(tc.CourseWeight/tc.Divisor,3) AS CreditEarn " +
						"	 , FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride " +
						"	 , FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride " +
						"	 , ts.Comment " +
						"	 , ts.AutoSequenceID " +
						"	 , ts.TermNumber " +
						"	 , ts.GradeNumber " +
						"	 , ts.ScedCode " +
						"	 , IFNULL(ta.DaysAbsent, 0) AS DaysAbsent " +
						"	 , IFNULL(ta.DaysAbsentExcused, 0) AS DaysAbsentExcused " +
						"	 , IFNULL(ta.DaysAbsentUnexcused, 0) AS DaysAbsentUnexcused " +
						"	 , IFNULL(ta.DaysTardy, 0) AS DaysTardy " +
						"	 , IFNULL(ta.DaysTardyExcused, 0) AS DaysTardyExcused " +
						"	 , IFNULL(ta.DaysTardyUnexcused, 0) AS DaysTardyUnexcused " +
						"	 , IFNULL(ta.DaysPresent, 0) AS DaysPresent " +
						"	 , IFNULL(ta.DaysEnrolled, 0) AS DaysEnrolled " +
						"	 , IFNULL(ta.IsTransferAttendance, 0) AS IsTransferAttendance " +
						"FROM " + transStudentsTable + " ts " +
						"LEFT JOIN " + transGradesTable + " b " +
						"  ON ts.GradeNumber = b.GradeNumber " +
						" AND ts.Year = b.Year " +
						"LEFT JOIN " + transcript_courses_table + " tc " +
						"  ON ts.CourseNum = tc.CourseNum " +
						" AND ts.Year = tc.Year " +
						"LEFT JOIN " + transAttendanceTable + " ta " +
						"  ON ts.StuRefNum = ta.StuRefNum " +
						" AND ts.Year = ta.Year " +
						"LEFT JOIN " + staticTermsTable + " d " +
						"  ON ts.TermNumber = d.TermCode " +
						"LEFT JOIN " + stuTableName + " s " +
						"  ON s.StuRefNum = ts.StuRefNum " +
						"WHERE ts.StuRefnum = " + _stuRefNum + " " +
						"  AND ts.Year > " + fall_year_begin_to_start_looking_for_prior_courses + " " + orderBy);

		// Per row, the credit becomes 0 below grade number 3, otherwise the earned override when
		// it is above 0, and otherwise keeps the course weight divided by its divisor from the
		// query.
		for (int i = 0; i < csvTable.Rows.Count; i++)
		{
			//if the grade number is 2 or less (PK,K and 01-02), set the credit to 0.
			int tmpGradNum = Convert.ToInt32(csvTable.Rows[i]["GradeNumber"]);
			// Every exported row needs a GradeNumber, since Convert.ToInt32 cannot convert a
			// DBNull; the override column is never null because the query turns NULL into 0.
			double theCreditsEarnedOverride = Convert.ToDouble(csvTable.Rows[i]["CreditsEarnedOverride"]);
			if (tmpGradNum < 3)
			{
				csvTable.Rows[i]["CreditEarn"] = 0;
			}
			else if (theCreditsEarnedOverride > 0)
			{
				csvTable.Rows[i]["CreditEarn"] = theCreditsEarnedOverride;
			}

			//if area is empty or it equals zero, check to see if there is sced information if not display empty
			string tmpArea = csvTable.Rows[i]["Area or SCED"].ToString();
			// A missing or zero area number falls back to the row's SCED code, and with neither
			// the cell becomes DBNull and exports empty.
			if (tmpArea.Length < 1 || tmpArea == "0")
			{
				string tmpSCED = csvTable.Rows[i]["ScedCode"].ToString();
				if (tmpSCED.Length < 1 || tmpSCED == "0")
				{
					csvTable.Rows[i]["Area or SCED"] = System.DBNull.Value;
				}
				else
				{
					csvTable.Rows[i]["Area or SCED"] = tmpSCED;
				}
			}

			//change the year to display specific csv year format
			string yearDisplay = csvTable.Rows[i]["Year"].ToString().Substring(2);
			// Example: Year '2019' becomes '19', and the row shows '18-19'.
			string yearDisplayLessOne = (Convert.ToInt32(yearDisplay) - 1).ToString().PadLeft(2, '0');
			csvTable.Rows[i]["Year"] = yearDisplayLessOne + "-" + yearDisplay.PadLeft(2, '0');
		}

		return csvTable;
	}
	/// <summary>
	/// The new year goes into __edit_year before LoadAddGrid, so the rebind keeps that year
	/// selected instead of falling back to the latest year; the new-course dialog then switches to
	/// the same year and refreshes its proposed course numbers.
	/// </summary>
	protected void ddlYear_add_OnSelectedIndexChanged(object sender, EventArgs e)
	{
		DropDownList ddl = (DropDownList)sender;
		__edit_year = Convert.ToInt32(ddl.SelectedItem.Value);
		LoadAddGrid();
		ddl_New_years.SelectedValue = __edit_year.ToString();
		LoadCoursesToAdd();
		update_panel_New_Course.Update();
	}
	/// <summary>
	/// Records which grid and row are being edited and captures the row's displayed year, course,
	/// term and grade before rebinding; LoadRepeater then recreates every year's grid, and
	/// rpt_ItemDataBound uses these values to seed the edit row.
	/// </summary>
	protected void gv_transcript_grades_OnRowEditing(object sender, System.Web.UI.WebControls.GridViewEditEventArgs e)
	{
		GridView gv = (GridView)sender;
		gv.EditIndex = e.NewEditIndex;

		// Each year has its own grade grid inside the repeater, so the ClientID recorded here is
		// what picks the single grid that gets the edit index after the rebind.
		__clientID = gv.ClientID.ToString();
		__EditMode = true;
		__EditIndex = e.NewEditIndex;

		// The values are read from the rows as they were before the rebind, so they belong to the
		// row that was clicked.
		GridViewRow currRow = gv.Rows[gv.EditIndex];
		Label lblYear = (Label)currRow.FindControl("lblYear");
		Label lblCourseNum = (Label)currRow.FindControl("lblCourseNum");
		Label lblCourseName = (Label)currRow.FindControl("lblCourseName");
		Label lblCourseNumDisplay = (Label)currRow.FindControl("lblCourseNumDisplay");
		Label lblTerm = (Label)currRow.FindControl("lblTerm");
		Label lblGradeName = (Label)currRow.FindControl("lblGradeName");
		Label lblCourseWeight = (Label)currRow.FindControl("lblCourseWeight");

		// The year label must hold a number; the course number label must too, because
		// rpt_ItemDataBound converts it with Convert.ToInt32.
		__edit_year = Convert.ToInt32(lblYear.Text.Trim());
		// Example: display number '120' and name 'Biology' give '120 - Biology', the same 'number
		// - name' form LoadCourseName uses for its items.
		__edit_courseName = lblCourseNumDisplay.Text.Trim() + " - " + lblCourseName.Text.Trim();
		__edit_courseNumber = lblCourseNum.Text.Trim();
		__edit_term = lblTerm.Text.Trim();
		__edit_gradeName = lblGradeName.Text.Trim();

		Lic_Specs.GetABuildingSpecsByIndex(0);

		LoadRepeater();
	}
	/// <summary>
	/// Reads the edited row's controls and updates one transcript row by AutoSequenceID, recording
	/// the user and time. Any failed conversion or statement is reported as an alert that includes
	/// the exception message.
	/// </summary>
	protected void gv_transcript_grades_OnRowUpdating(object sender, System.Web.UI.WebControls.GridViewUpdateEventArgs e)
	{
		// The session must hold the current user object; its name is cleaned before being written
		// into UpdateUsername.
		string userName = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

		GridView gv = (GridView)sender;
		GridViewRow currRow = gv.Rows[e.RowIndex];
		Label lblAutoSequenceID = (Label)currRow.FindControl("lblAutoSequenceID");
		Label lblDivisor = (Label)currRow.FindControl("lblDivisor");
		Telerik.Web.UI.RadComboBox ddlCourseName = (Telerik.Web.UI.RadComboBox)currRow.FindControl("ddlCourseName");
		DropDownList ddlTerm = (DropDownList)currRow.FindControl("ddlTerm");
		DropDownList ddlGradeName = (DropDownList)currRow.FindControl("ddlGradeName");
		CheckBox ckbIsGPA = (CheckBox)currRow.FindControl("ckbIsGPA_e");
		CheckBox ckbIsCredit = (CheckBox)currRow.FindControl("ckbIsCredit_e");
		CheckBox ckbIsTransGrade = (CheckBox)currRow.FindControl("ckbIsTransGrade_e");
		TextBox txtInstitutionProviding = (TextBox)currRow.FindControl("txtInstitutionProviding");
		TextBox txtScedCode = (TextBox)currRow.FindControl("txtScedCode");
		TextBox txtComment = (TextBox)currRow.FindControl("txtComment");

		TextBox txt_credits_attempted_override = (TextBox)currRow.FindControl("txt_credits_attempted_override");
		TextBox txt_credits_earned_override = (TextBox)currRow.FindControl("txt_credits_earned_override");

		try
		{
			int autoIncrID = Convert.ToInt32(lblAutoSequenceID.Text);
			int courseDivisor = Convert.ToInt32(lblDivisor.Text);

			// The course combobox value is the CourseNum; an empty or non-numeric value throws and
			// ends in the alert.
			int courseNum = Convert.ToInt32(ddlCourseName.SelectedValue);
			int termNum = Convert.ToInt32(ddlTerm.SelectedItem.Value);
			int gradeNum = Convert.ToInt32(ddlGradeName.SelectedItem.Value);
			bool IsGPA = Convert.ToBoolean(ckbIsGPA.Checked);
			bool IsCredit = Convert.ToBoolean(ckbIsCredit.Checked);
			bool IsTransGrade = Convert.ToBoolean(ckbIsTransGrade.Checked);

			string InstitutionProviding = GalmeNia.Common_thread_safe.StringCleaner(txtInstitutionProviding.Text.Trim());
			string SCEDcode = GalmeNia.Common_thread_safe.StringCleaner(txtScedCode.Text.Trim());
			// A blank SCED code is written as SQL NULL; otherwise it is written quoted.
			if (SCEDcode.Length > 0)
			{
				SCEDcode = "'" + SCEDcode + "'";
			}
			else
			{
				//save as NULL
				SCEDcode = "NULL";
			}
			string Comment = txtComment.Text.Trim();
			Comment = GalmeNia.Common_thread_safe.StringCleaner(Comment);

			string credsAttemptedOverride = "NULL";
			string credsEarnedOverride = "NULL";

			// Overrides are read when the row is a transfer grade or either box has text; a blank
			// box becomes NULL and a value goes through Convert.ToSingle, so '1.50' is written as
			// 1.5. When none of the three applies, both override columns are set to NULL.
			if (IsTransGrade == true || txt_credits_attempted_override.Text.Trim() != "" || txt_credits_earned_override.Text.Trim() != "")
			{
				credsAttemptedOverride = txt_credits_attempted_override.Text.Trim();
				if (credsAttemptedOverride == "")
				{
					credsAttemptedOverride = "NULL";
				}
				else
				{
					credsAttemptedOverride = Convert.ToSingle(credsAttemptedOverride).ToString();
				}

				credsEarnedOverride = txt_credits_earned_override.Text.Trim();

				if (credsEarnedOverride == "")
				{
					credsEarnedOverride = "NULL";
				}
				else
				{
					credsEarnedOverride = Convert.ToSingle(credsEarnedOverride).ToString();
				}
			}

			//UPDATE TABLE
			TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + transStudentsTable + " " +
						 "SET CourseNum = " + courseNum + "" +
						 "  , TermNumber = " + termNum + "" +
						 "  , GradeNumber = " + gradeNum + "" +
						 "  , IsStudentInGPA = " + IsGPA + "" +
						 "  , IsStudentInGCR = " + IsCredit + "" +
						 "  , IsTransferGrade = " + IsTransGrade + "" +
						 "  , InstitutionProviding = '" + InstitutionProviding + "' " +
						 "  , comment = '" + Comment + "' " +
						 "  , CreditsAttemptedOverride = " + credsAttemptedOverride + " " +
						 "  , CreditsEarnedOverride = " + credsEarnedOverride + " " +
						 "  , ScedCode = " + SCEDcode + " "+
						 "  , UpdateUsername = '" + userName + "' "+
						 "  , UpdateDate = NOW() " +
						 "WHERE AutoSequenceID=" + autoIncrID + ";");

			// With the linker on, the student is recomputed for each school year from the session
			// year up to the fixed end year 2026 that has data. Every branch below starts at the
			// session year, so a session year after 2026 runs no iterations.
			if (isTranscriptLinkerEnabled)
			{
				int selectedYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
				string SQLForDB = HttpContext.Current.Session["currentSQLYear"].ToString();
				int clientBuildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
				int clientNum = Lic_Specs.GetClientNumAsLong();
				int roundGPAToXPlacesClientSetting = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);
				MySql.Data.MySqlClient.MySqlConnection mConn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

				//get and set school years to load and calculate
				int startingSchoolYear = 0;
				int endingSchoolYear = 0;
				if ((2026 - selectedYear) <= 5)
				{
					if ((2026) == selectedYear)
					{
						startingSchoolYear = selectedYear;
						endingSchoolYear = selectedYear;
					}
					else
					{
						startingSchoolYear = selectedYear;
						endingSchoolYear = 2026;
					}
				}
				else
				{
					startingSchoolYear = selectedYear;
					endingSchoolYear = 2026;
				}

				//use a for loop to check rows for gpa from selected year and 5 years later
				for (int i = startingSchoolYear; i <= endingSchoolYear; i++)
				{
					// Years without data are skipped; for the others the school-year code is built
					// from two-digit years, e.g. i = 2024 gives '2425', and passed to
					// DorneNia.Grades with the client and building numbers.
					if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
					{
						String x = string.Format("{0:00}{1:00}", (i % 100), ((i + 1) % 100));
						DorneNia.Grades.UseTranscriptDataForAStudent(_stuRefNum, i, clientNum, roundGPAToXPlacesClientSetting, clientBuildingNum, x, mConn);
					}
				}
			}

			// Leaving edit mode clears both the grid's own index and the shared field, so the
			// rebind shows every year read-only.
			gv.EditIndex = -1;

			__EditMode = false;

			LoadRepeater();
		}
		catch (Exception ex)
		{
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error updating this record. " + ex.Message + "'); </script>", false);
		}
	}
	/// <summary>
	/// Deletes one transcript row by AutoSequenceID, recomputes through the linker when enabled,
	/// and rebinds; any failure is reported as an alert with the exception message.
	/// </summary>
	protected void gv_transcript_grades_OnRowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
	{
		GridView gv = (GridView)sender;
		GridViewRow gvRow = gv.Rows[e.RowIndex];

		Label lblAutoSequenceID = (Label)gvRow.FindControl("lblAutoSequenceID");

		try
		{
			int autoID = Convert.ToInt32(lblAutoSequenceID.Text.Trim());
			TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + transStudentsTable  + " WHERE AutoSequenceID=" + autoID);

			// Same year range and per-year recompute as in gv_transcript_grades_OnRowUpdating.
			if (isTranscriptLinkerEnabled)
			{
				int selectedYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
				string SQLForDB = HttpContext.Current.Session["currentSQLYear"].ToString();
				int clientBuildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
				int clientNum = Lic_Specs.GetClientNumAsLong();
				int roundGPAToXPlacesClientSetting = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);
				MySql.Data.MySqlClient.MySqlConnection mConn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

				//get and set school years to load and calculate
				int startingSchoolYear = 0;
				int endingSchoolYear = 0;
				if ((2026 - selectedYear) <= 5)
				{
					if ((2026) == selectedYear)
					{
						startingSchoolYear = selectedYear;
						endingSchoolYear = selectedYear;
					}
					else
					{
						startingSchoolYear = selectedYear;
						endingSchoolYear = 2026;
					}
				}
				else
				{
					startingSchoolYear = selectedYear;
					endingSchoolYear = 2026;
				}

				//use a for loop to check rows for gpa from selected year and 5 years later
				for (int i = startingSchoolYear; i <= endingSchoolYear; i++)
				{
					if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
					{
						String x = string.Format("{0:00}{1:00}", (i % 100), ((i + 1) % 100));
						DorneNia.Grades.UseTranscriptDataForAStudent(_stuRefNum, i, clientNum, roundGPAToXPlacesClientSetting, clientBuildingNum, x, mConn);
					}
				}
			}

			LoadRepeater();
		}
		catch (Exception ex)
		{
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error deleting this record. " + ex.Message + "'); </script>", false);
		}
	}
	/// <summary>
	/// Cancels the edit by clearing the grid's index and the shared edit flag, then rebinds every
	/// year read-only.
	/// </summary>
	protected void gv_transcript_grades_OnRowCancelEdit(object sender, System.Web.UI.WebControls.GridViewCancelEditEventArgs e)
	{
		GridView gv = (GridView)sender;
		gv.EditIndex = -1;
		__EditMode = false;
		LoadRepeater();
	}

	/// <summary>
	/// Totals one year and returns its earned credits, attempted credits, grade points and GPA as
	/// text, while adding the year into the page-level running sums and recomputing sum_GPA. Earned
	/// credits need all three GCR flags; attempted credits and points need all three GPA flags plus
	/// the client exclusions, with each grade value rounded to three places and multiplied by
	/// attempted credits. Example: two courses of weight 0.5 with values 4 and 3 give 1.0
	/// attempted, 3.5 points and GPA 3.5.
	/// </summary>
	protected void GetCalculationsByYear(string tYear, out string credEarnedYear, out string credAttYear, out string gradePtsYear, out string GPAYear, int in_stuGradeLevel)
	{
		//year sums
		ArrayList tmpMathArray;
		tmpMathArray = GetTranscriptArrayObject(tYear);

		double sum_credits_earned_Year = 0;
		double sum_credits_att_Year = 0;
		double sum_gradePts_Year = 0;
		double sum_GPA_Year = 0;

		double base_credEarned = 0;
		double base_credAtt = 0;
		double base_gradePts = 0;
		int sum_numRaisedGrades_Year = 0;

		//firstItemInRepeater limits the base items to apply to only 1 year and that is the first.
		if (firstItemInRepeater == true)
		{
			//get the base off the table and add it into the sums.
			GridViewRow gv_baseRow = gv_base.Rows[0];
			// Base values come from the base grid's text boxes, so LoadBaseGrid must have bound it
			// for this student first; blank boxes count as 0, and text that fails to convert
			// raises an alert and leaves the values not yet read at 0.
			TextBox txtCredEarned = (TextBox)gv_baseRow.FindControl("txtCredEarned");
			TextBox txtCredAtt = (TextBox)gv_baseRow.FindControl("txtCredAtt");
			TextBox txtGradePts = (TextBox)gv_baseRow.FindControl("txtGradePts");
			try
			{
				base_credEarned = (txtCredEarned.Text.Trim() == "" ? 0 : Convert.ToDouble(txtCredEarned.Text.Trim()));
				base_credAtt = (txtCredAtt.Text.Trim() == "" ? 0 : Convert.ToDouble(txtCredAtt.Text.Trim()));
				base_gradePts = (txtGradePts.Text.Trim() == "" ? 0 : Convert.ToDouble(txtGradePts.Text.Trim()));
			}
			catch (Exception ex)
			{
				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error saving the Base Values. Make sure only numerical values are entered. " + ex.Message + "'); </script>", false);
			}
		}

		// The client number decides which special rules below apply; each number is compared as it
		// stands.
		int tmpClientNum = Lic_Specs.GetClientNumAsLong();
		int tmpRoundGPAToXPlaces = Lic_Specs.RoundGPAToXPlacesClientSetting(tmpClientNum);

		//for each row in the transaction array, figure out each row sums
		foreach (VelleLor.TranscriptCoursesMath trans in tmpMathArray)
		{
			// An override above 0 replaces the course weight; a NULL override arrives as 0 from
			// the query and so falls back to the weight.
			double tmpCreditsEarnedOverride = 0;
			double tmpCreditsAttemptedOverride = 0;

			//credit sum logic
			if (trans.IsCourseInGCR == true && trans.IsStudentInGCR == true && trans.IsGradeInGCR == true)
			{
				//if credits earned override has a value, use it otherwise use the course weight
				if (trans.CreditsEarnedOverride > 0)
				{
					tmpCreditsEarnedOverride = trans.CreditsEarnedOverride;
				}
				else
				{
					tmpCreditsEarnedOverride = trans.CourseWeight;
				}
				sum_credits_earned_Year += tmpCreditsEarnedOverride;
			}

			//gpa sum logic
			if (trans.IsStudentInGPA == true && trans.IsCourseInGPA == true && trans.IsGradeInGPA == true)
			{

				//skip courses below 9th grade for high school students

				if (tmpClientNum == 1133 && in_stuGradeLevel >= 9 && trans.GradeLevel < 9)
				{
					// This continue skips only the course's attempted credits and grade points;
					// its earned credits were already added above.
					continue;
				}

				//for high school students only count specific 8th grade courses
				if (tmpClientNum == 1197)
				{
					if (in_stuGradeLevel >= 9 && trans.GradeLevel < 8)
					{
						continue;
					}
					if (in_stuGradeLevel >= 9 && trans.GradeLevel == 8)
					{
						// For client 1197 and a student in grade 9 or above, a grade-8 course
						// counts toward the GPA only when it is one of the three listed course
						// numbers, with one list for years up to 2021 and another from 2022.
						if (trans.Year <= 2021 && (trans.CourseNum != 184 && trans.CourseNum != 38 && trans.CourseNum != 115))
						{
							continue;
						}
						else if (trans.Year >= 2022 && (trans.CourseNum != 1183 && trans.CourseNum != 1037 && trans.CourseNum != 1114))
						{
							continue;
						}
					}

				}
				//if credits attempted override has a value, use it otherwise use the course weight
				if (trans.CreditsAttemptedOverride > 0)
				{
					tmpCreditsAttemptedOverride = trans.CreditsAttemptedOverride;
				}
				else
				{
					tmpCreditsAttemptedOverride = trans.CourseWeight;
				}

				//credit sums
				sum_credits_att_Year += tmpCreditsAttemptedOverride;

				// Clients 1928, 2204 and 2474 use the raised value for every graded course in a
				// year when their DorneNia check says so; 1928 and 2474 pass the fall year as two
				// digits, e.g. tYear 2020 gives 19, while 2204 passes the course's grade level and
				// the full fall year.
				if (tmpClientNum == 1928 && DorneNia.Grades.NeedSpecial1928TransGPAThisYear(_stuResidentStatus, ((Convert.ToInt32(tYear) - 1) % 100)))
				{
					if (trans.IsGradeInGCR == true && trans.GradingType == 1)
					{
						//count how many raised grades the student has
						sum_numRaisedGrades_Year += 1;
					}
					//add raised grade credit to sum
					sum_gradePts_Year += Math.Round(trans.RaisedValue, 3, MidpointRounding.AwayFromZero) * tmpCreditsAttemptedOverride;
				}
				else if (tmpClientNum == 2204 && DorneNia.Grades_thread_safe.NeedSpecial2204GPAThisYear(trans.GradeLevel, (Convert.ToInt32(tYear) - 1)))
				{
					if (trans.IsGradeInGCR == true && trans.GradingType == 1)
					{
						//count how many raised grades the student has
						sum_numRaisedGrades_Year += 1;
					}
					//add raised grade credit to sum
					sum_gradePts_Year += Math.Round(trans.RaisedValue, 3, MidpointRounding.AwayFromZero) * tmpCreditsAttemptedOverride;
				}
				else if (tmpClientNum == 2474 && DorneNia.Grades.NeedSpecial2474TransGPAThisYear(_stuResidentStatus, ((Convert.ToInt32(tYear) - 1) % 100)))
				{
					if (trans.IsGradeInGCR == true && trans.GradingType == 1)
					{
						//count how many raised grades the student has
						sum_numRaisedGrades_Year += 1;
					}
					//add raised grade credit to sum
					sum_gradePts_Year += Math.Round(trans.RaisedValue, 3, MidpointRounding.AwayFromZero) * tmpCreditsAttemptedOverride;
				}
				else if (tmpClientNum == 1668)
				{
					// For client 1668 a raised-scale grade in GCR uses the raised value only when
					// the student is grandfathered; otherwise it uses the plain grade value and is
					// counted as a raised grade, which adds 0.038 to the GPA further down.
					switch (trans.GradingType)
					{
						case 1:
							if (trans.IsGradeInGCR == true)
							{
								if (DorneNia.Grades_thread_safe.GrandfatheredIn1668GPA(in_stuGradeLevel, Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"])))
								{
									sum_gradePts_Year += Math.Round(trans.RaisedValue, 3, MidpointRounding.AwayFromZero) * tmpCreditsAttemptedOverride;
								}
								else
								{
									sum_numRaisedGrades_Year += 1;
									sum_gradePts_Year += Math.Round(trans.GradeValue, 3, MidpointRounding.AwayFromZero) * tmpCreditsAttemptedOverride;
								}

							}
							else
							{
								sum_gradePts_Year += Math.Round(trans.RaisedValue, 3, MidpointRounding.AwayFromZero) * tmpCreditsAttemptedOverride;
							}
							break;
						case 2:
							sum_gradePts_Year += Math.Round(trans.LoweredValue, 3, MidpointRounding.AwayFromZero) * tmpCreditsAttemptedOverride;
							break;
						default:
							sum_gradePts_Year += Math.Round(trans.GradeValue, 3, MidpointRounding.AwayFromZero) * tmpCreditsAttemptedOverride;
							break;
					}
				}
				else
				{
					// Default rule: grading type 1 uses the raised value and counts a raised grade
					// when the grade is in GCR, type 2 uses the lowered value, and any other type
					// uses the plain grade value.
					switch (trans.GradingType)
					{
						case 1:
							if (trans.IsGradeInGCR == true)
							{
								//count how many raised grades the student has
								sum_numRaisedGrades_Year += 1;
							}
							//add raised grade credit to sum
							sum_gradePts_Year += Math.Round(trans.RaisedValue, 3, MidpointRounding.AwayFromZero) * tmpCreditsAttemptedOverride;
							break;
						case 2:
							//add lowered grade credit to sum
							sum_gradePts_Year += Math.Round(trans.LoweredValue, 3, MidpointRounding.AwayFromZero) * tmpCreditsAttemptedOverride;
							break;
						default:
							//add grade credit to sum
							sum_gradePts_Year += Math.Round(trans.GradeValue, 3, MidpointRounding.AwayFromZero) * tmpCreditsAttemptedOverride;
							break;
					}
				}
			}
		}

		//make finalized values strings
		credEarnedYear = sum_credits_earned_Year.ToString("#0.000");
		credAttYear = sum_credits_att_Year.ToString("#0.000");
		gradePtsYear = sum_gradePts_Year.ToString("#0.000");

		//cum sums and calculations
		if (firstItemInRepeater == true)
		{
			// The base values join the running sums with the first year only; the flag is then
			// cleared for the rest of this bind.
			sum_credits_earned += sum_credits_earned_Year + base_credEarned;
			sum_credits_att += sum_credits_att_Year + base_credAtt;
			sum_gradePoints += sum_gradePts_Year + base_gradePts;
			sum_numRaisedGrades += sum_numRaisedGrades_Year;
			//turn off to prevent base to be applied again in another year.
			firstItemInRepeater = false;
		}
		else
		{
			// Later years add only their own totals; the running count of raised grades grows the
			// same way.
			sum_credits_earned += sum_credits_earned_Year;
			sum_credits_att += sum_credits_att_Year;
			sum_gradePoints += sum_gradePts_Year;
			sum_numRaisedGrades += sum_numRaisedGrades_Year;
		}

		//process year gpa
		if (sum_gradePts_Year > 0)
		{
			// The year GPA is points over attempted credits, rounded with midpoint away from zero;
			// no points gives 0. Example: 3.5 points over 1.0 credits with two places gives 3.5.
			sum_GPA_Year = Math.Round(sum_gradePts_Year / sum_credits_att_Year, tmpRoundGPAToXPlaces, MidpointRounding.AwayFromZero);
		}
		else
		{
			sum_GPA_Year = 0;
		}
		//add 0.038 per raised grade to the year gpa
		if (tmpClientNum == 1668)
		{
			// For client 1668 the year GPA gets 0.038 per raised grade after rounding, without
			// rounding again; e.g. 3.75 with two raised grades becomes 3.826, which the N format
			// then displays with the client's place count.
			double tmp_sum_GPA_Year = 0;

			if (sum_gradePts_Year > 0)
			{
				tmp_sum_GPA_Year = Math.Round(sum_gradePts_Year / sum_credits_att_Year, tmpRoundGPAToXPlaces, MidpointRounding.AwayFromZero);
			}
			else
			{
				tmp_sum_GPA_Year = 0;
			}

			tmp_sum_GPA_Year += (0.038 * sum_numRaisedGrades_Year);
			sum_GPA_Year = tmp_sum_GPA_Year;
		}


		//process cum gpa
		if (sum_gradePoints > 0)
		{
			// The cumulative GPA uses the running sums, base values included, so it reflects every
			// year bound so far in this repeater bind.
			sum_GPA = Math.Round(sum_gradePoints / sum_credits_att, tmpRoundGPAToXPlaces, MidpointRounding.AwayFromZero);
		}
		else
		{
			sum_GPA = 0;
		}
		//add 0.038 per raised grade to the cum gpa
		if (tmpClientNum == 1668)
		{
			// The cumulative bonus uses the raised-grade count across all years bound so far.
			sum_GPA += (0.038 * sum_numRaisedGrades);
		}

		//save off year gpa
		GPAYear = sum_GPA_Year.ToString("N" + tmpRoundGPAToXPlaces.ToString());
	}
	/// <summary>
	/// Builds the per-year transcript query in two parts: SQLSelectA ends with 'ts.Year = ' and
	/// SQLSelectB starts with the ORDER BY, so rpt_ItemDataBound can concatenate a year between
	/// them.
	/// </summary>
	protected void SQLSelectBuild()
	{
		// The session year limits the education location join to locations whose fall-year range,
		// open at either end when NULL, contains it.
		int selectedYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
		Lic_Specs.GetABuildingSpecsByIndex(0);

		//determine which stateCourseCode to use 
		string stateCourseCode = ", tc.RalvoBexCourseCode AS StateCourseCode";
		// The state course code column comes from the transcript row's ScedCode, aliased
		// StateCourseCode for the grid.
		stateCourseCode = ", ts.ScedCode AS StateCourseCode";

		SQLSelectA = "SELECT ts.AutoSequenceID " +
		", ts.TermNumber " +
		", ts.GradeNumber " +
		", ts.Year " +
		", ts.GradeLevel " +
		", d.TermCodeDescShort AS Term " +
		", tc.CourseNum " +
		", tc.CourseNum AS CourseNumDisplay " +
		", tc.CourseName " +
		", IFNULL(tc.IsCourseInGCR,0) AS IsCourseInGCR " +
		", b.GradeName " +
		", IFNULL(b.IsGradeInGCR, 0) AS IsGradeInGCR " +
		", FORMAT(tc.CourseWeight/tc.Divisor,3) AS CourseWeight " +
		", FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride " +
		", FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride " +
		", tc.Divisor " +
		", ts.Comment "+
		", ts.IsTransferGrade AS IsTransfer " +
		", ts.InstitutionProviding " +
		"" + stateCourseCode +
		", s_el.LocationName AS InstitutionDescription " +
		", ts.IsStudentInGPA as IsGPA " +
		", ts.IsStudentInGCR As IsCredit " +
		"FROM " + transStudentsTable + " ts " +
		"LEFT JOIN " + transGradesTable + " b " +
		"  ON ts.GradeNumber = b.GradeNumber " +
		" AND ts.Year = b.Year " +
		"LEFT JOIN " + transcript_courses_table + " tc " +
		"  ON ts.CourseNum = tc.CourseNum " +
		" AND ts.Year = tc.Year " +
		"LEFT JOIN " + staticTermsTable + " d " +
		"        ON ts.TermNumber = d.TermCode " +
		"LEFT JOIN " + staticEducationLocationsTable + " s_el " +
		"	ON s_el.LocationCode = ts.InstitutionProviding " +
		" AND (s_el.StartYearAsOfFall IS NULL OR s_el.StartYearAsOfFall <= " + selectedYear + ") " +
		" AND (s_el.EndYearAsOfFall IS NULL OR s_el.EndYearAsOfFall >= " + selectedYear + ") " +
		"WHERE ts.StuRefnum = " + _stuRefNum + " " +
		"  AND ts.Year = ";

		//Order clause
		//order the terms in a fixed sequence
		string orderTermNumberStr =
		 "FIND_IN_SET(IFNULL(ts.TermNumber, 0), '" +
		 "11,4,12,8,13,5,2,14,9,6,15,16,7,10,3," +
		 "1," +
		 "17," +
		 "0,35" +
		 "')";

		// FIND_IN_SET gives each term number its position in the fixed list, and a NULL term
		// becomes 0, which is in the list; a term number missing from the list gets position 0 and
		// sorts ahead of every listed term. Example: term 11 sorts first, and term 3 sorts before
		// term 1.
		SQLSelectB = " ORDER BY ts.Year, " + orderTermNumberStr + ", ts.CourseNum;";
	}
	/// <summary>
	/// Loads one year's transcript rows with their grade values and course flags, and turns each
	/// into a VelleLor.TranscriptCoursesMath for GetCalculationsByYear. Columns left NULL by the
	/// LEFT JOINs read as empty strings and leave the object's default; Year, CourseNum and
	/// GradeLevel are converted without that check.
	/// </summary>
	protected ArrayList GetTranscriptArrayObject(String year)
	{
		//Get all transcript object
		DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ts.AutoSequenceID" +
		", ts.Year" +
		", ts.CourseNum" +
		", ts.GradeNumber " +
		", ts.IsStudentInGPA" +
		", ts.IsStudentInGCR" +
		", ts.GradeLevel " +
		", ts.TermNumber" +
		", b.GradeValue " +
		", b.RaisedValue " +
		", b.LoweredValue " +
		", b.IsGradeInGPA " +
		", IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR " +
		", FORMAT(tc.CourseWeight/tc.Divisor,3) AS CourseWeight" +
		", FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride" +
		", FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride" +
		", tc.Divisor" +
		", tc.IsCourseInGPA" +
		", IFNULL(tc.IsCourseInGCR,0) AS IsCourseInGCR " +
		", tc.GradingScaleType AS GradingType " +
		"FROM " + transStudentsTable + " ts " +

		"LEFT JOIN " + transGradesTable + " b " +
		"  ON ts.GradeNumber = b.GradeNumber " +
		" AND ts.Year = b.Year " +

		"LEFT JOIN " + transcript_courses_table + " tc " +
		"  ON ts.CourseNum = tc.CourseNum " +
		" AND ts.Year = tc.Year " +

		"WHERE ts.StuRefnum = " + _stuRefNum + " " +
		"  AND ts.Year = " + year + " ORDER BY Year");

		ArrayList MathArray = new ArrayList();
		for (int i = 0; i < dt.Rows.Count; i++)
		{
			VelleLor.TranscriptCoursesMath tmpM = new VelleLor.TranscriptCoursesMath();
			tmpM.Year = Convert.ToInt32(dt.Rows[i]["Year"]);
			tmpM.CourseNum = Convert.ToInt32(dt.Rows[i]["CourseNum"]);

			// An empty string here means the join found no matching course or grade for that year,
			// so the field keeps its default.
			if (dt.Rows[i]["Divisor"].ToString() != "")
			{
				tmpM.Divisor = Convert.ToInt32(dt.Rows[i]["Divisor"]);
			}
			if (dt.Rows[i]["GradeNumber"].ToString() != "")
			{
				tmpM.GradeNumber = Convert.ToInt32(dt.Rows[i]["GradeNumber"]);
			}
			if (dt.Rows[i]["GradingType"].ToString() != "")
			{
				tmpM.GradingType = Convert.ToInt32(dt.Rows[i]["GradingType"]);
			}


			if (dt.Rows[i]["IsStudentInGCR"].ToString() != "")
			{
				tmpM.IsStudentInGCR = Convert.ToBoolean(dt.Rows[i]["IsStudentInGCR"]);
			}
			if (dt.Rows[i]["IsStudentInGPA"].ToString() != "")
			{
				tmpM.IsStudentInGPA = Convert.ToBoolean(dt.Rows[i]["IsStudentInGPA"]);
			}

			if (dt.Rows[i]["IsGradeInGCR"].ToString() != "")
			{
				tmpM.IsGradeInGCR = Convert.ToBoolean(dt.Rows[i]["IsGradeInGCR"]);
			}
			if (dt.Rows[i]["IsGradeInGPA"].ToString() != "")
			{
				tmpM.IsGradeInGPA = Convert.ToBoolean(dt.Rows[i]["IsGradeInGPA"]);
			}

			if (dt.Rows[i]["IsCourseInGCR"].ToString() != "")
			{
				tmpM.IsCourseInGCR = Convert.ToBoolean(dt.Rows[i]["IsCourseInGCR"]);
			}
			if (dt.Rows[i]["IsCourseInGPA"].ToString() != "")
			{
				tmpM.IsCourseInGPA = Convert.ToBoolean(dt.Rows[i]["IsCourseInGPA"]);
			}

			// GradeLevel is converted directly, so each transcript row needs one.
			tmpM.GradeLevel = Convert.ToInt32(dt.Rows[i]["GradeLevel"]);

			if (dt.Rows[i]["CourseWeight"].ToString() != "")
			{
				// Weights and overrides arrive as FORMAT text with three decimals and are parsed
				// as float, so '0.500' becomes 0.5.
				tmpM.CourseWeight = float.Parse(dt.Rows[i]["CourseWeight"].ToString());
			}

			if (dt.Rows[i]["CreditsAttemptedOverride"].ToString() != "")
			{
				tmpM.CreditsAttemptedOverride = float.Parse(dt.Rows[i]["CreditsAttemptedOverride"].ToString());
			}
			if (dt.Rows[i]["CreditsEarnedOverride"].ToString() != "")
			{
				tmpM.CreditsEarnedOverride = float.Parse(dt.Rows[i]["CreditsEarnedOverride"].ToString());
			}

			if (dt.Rows[i]["TermNumber"].ToString() != "")
			{
				tmpM.TermNumber = Convert.ToInt32(dt.Rows[i]["TermNumber"]);
			}

			if (dt.Rows[i]["GradeValue"].ToString() != "")
			{
				tmpM.GradeValue = float.Parse(dt.Rows[i]["GradeValue"].ToString());
			}


			if (dt.Rows[i]["LoweredValue"].ToString() != "")
			{
				tmpM.LoweredValue = float.Parse(dt.Rows[i]["LoweredValue"].ToString());
			}
			if (dt.Rows[i]["RaisedValue"].ToString() != "")
			{
				tmpM.RaisedValue = float.Parse(dt.Rows[i]["RaisedValue"].ToString());
			}

			MathArray.Add(tmpM);
		}

		return MathArray;
	}
	/// <summary>
	/// The link's own text is the mode switch: 'Edit Base Values' marks the base boxes with blue
	/// borders and turns the link into 'Save', while any other text saves, removes the borders,
	/// restores the text and then reloads the base grid before the repeater so the totals use the
	/// saved values.
	/// </summary>
	protected void lblSaveBaseValues_OnClick(object sender, EventArgs e)
	{
		LinkButton linkLabel = (LinkButton)sender;

		//Get gv_base values
		GridViewRow gv_baseRow = gv_base.Rows[0];
		TextBox txtCredEarned = (TextBox)gv_baseRow.FindControl("txtCredEarned");
		TextBox txtCredAtt = (TextBox)gv_baseRow.FindControl("txtCredAtt");
		TextBox txtGradePts = (TextBox)gv_baseRow.FindControl("txtGradePts");
		TextBox txtBaseComment = (TextBox)gv_baseRow.FindControl("txtBaseComment");

		// The link text survives postbacks in the control's state, which is what carries the edit
		// mode from one click to the next.
		if (linkLabel.Text == "Edit Base Values")
		{
			txtCredEarned.BorderWidth = 1;
			txtCredEarned.BorderColor = System.Drawing.Color.Blue;
			txtCredAtt.BorderWidth = 1;
			txtCredAtt.BorderColor = System.Drawing.Color.Blue;
			txtBaseComment.BorderWidth = 1;
			txtBaseComment.BorderColor = System.Drawing.Color.Blue;
			txtGradePts.BorderWidth = 1;
			txtGradePts.BorderColor = System.Drawing.Color.Blue;
			txtCredEarned.Focus();

			lbSaveBaseValues.Text = "Save";
			lblCancelBase.Visible = true;
		}
		else
		{
			//save to db
			SaveBaseValues();

			//restore label
			txtCredEarned.BorderWidth = 0;
			txtCredAtt.BorderWidth = 0;
			txtBaseComment.BorderWidth = 0;
			txtGradePts.BorderWidth = 0;
			lbSaveBaseValues.Text = "Edit Base Values";
			lblCancelBase.Visible = false;

			//Hard refresh GPAs
			LoadBaseGrid();
			LoadRepeater();

			// After a save, the rank button is shown and enabled whatever the student's IsRanked
			// value.
			btn_set_term.Visible = true;
			btn_set_term.Enabled = true;
		}

		update_panel_top.Update();

		//refresh update panel transcript
		update_panel_transcript.Update();
	}
	/// <summary>
	/// Drops unsaved edits by rebinding the base grid from the database and restoring the link to
	/// 'Edit Base Values'.
	/// </summary>
	protected void lblCancelBaseValues_OnClick(object sender, EventArgs e)
	{


		//Get gv_base values
		GridViewRow gv_baseRow = gv_base.Rows[0];
		TextBox txtCredEarned = (TextBox)gv_baseRow.FindControl("txtCredEarned");
		TextBox txtCredAtt = (TextBox)gv_baseRow.FindControl("txtCredAtt");
		TextBox txtGradePts = (TextBox)gv_baseRow.FindControl("txtGradePts");
		TextBox txtBaseComment = (TextBox)gv_baseRow.FindControl("txtBaseComment");

		//restore label
		txtCredEarned.BorderWidth = 0;
		txtCredAtt.BorderWidth = 0;
		txtBaseComment.BorderWidth = 0;
		txtGradePts.BorderWidth = 0;
		lbSaveBaseValues.Text = "Edit Base Values";
		lblCancelBase.Visible = false;

		//ReLoad Base Grid
		LoadBaseGrid();

		update_panel_top.Update();
	}
	/// <summary>
	/// Writes the student's base row, updating it when one exists and inserting it otherwise, then
	/// recomputes through the linker when enabled. Blank boxes save as 0; a box that fails to
	/// convert raises an alert before anything is written.
	/// </summary>
	protected void SaveBaseValues()
	{
		//Get gv_base values
		GridViewRow gv_baseRow = gv_base.Rows[0];
		TextBox txtCredEarned = (TextBox)gv_baseRow.FindControl("txtCredEarned");
		TextBox txtCredAtt = (TextBox)gv_baseRow.FindControl("txtCredAtt");
		TextBox txtGradePts = (TextBox)gv_baseRow.FindControl("txtGradePts");
		TextBox txtBaseComment = (TextBox)gv_baseRow.FindControl("txtBaseComment");

		try
		{
			double credEarn = (txtCredEarned.Text.Trim() == "" ? 0 : Convert.ToDouble(txtCredEarned.Text.Trim()));
			double credAtt = (txtCredAtt.Text.Trim() == "" ? 0 : Convert.ToDouble(txtCredAtt.Text.Trim()));
			double gradePts = (txtGradePts.Text.Trim() == "" ? 0 : Convert.ToDouble(txtGradePts.Text.Trim()));
			string comment = txtBaseComment.Text;
			comment = GalmeNia.Common_thread_safe.StringCleaner(comment);

			//check for base exists or needs to be created
			if (GetBaseTableRowCount() > 0)
			{
				// The update is keyed only by StuRefNum, so it writes every base row of the
				// student.
				TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + transBaseTable + " " +
							 "SET CreditsEarned=" + credEarn + " " +
							 "  , CreditsAttempted=" + credAtt + " " +
							 "  , GradePoints=" + gradePts + " " +
							 "  , BaseComment = '" + comment + "' " +
							 "WHERE StuRefNum=" + _stuRefNum + ";");
			}
			else
			{
				TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + transBaseTable +
							 " (StuRefNum, CreditsEarned, CreditsAttempted, GradePoints, BaseComment)"
							 + " VALUES (" + _stuRefNum + ", " + credEarn + ", " + credAtt + ", " + gradePts + ", '" + comment + "');");
			}


			//refresh current student in db
			if (isTranscriptLinkerEnabled)
			{
				int selectedYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
				string SQLForDB = HttpContext.Current.Session["currentSQLYear"].ToString();
				int clientBuildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
				int clientNum = Lic_Specs.GetClientNumAsLong();
				int roundGPAToXPlacesClientSetting = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);
				MySql.Data.MySqlClient.MySqlConnection mConn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

				//get and set school years to load and calculate
				int startingSchoolYear = 0;
				int endingSchoolYear = 0;
				if ((2026 - selectedYear) <= 5)
				{
					if ((2026) == selectedYear)
					{
						startingSchoolYear = selectedYear;
						endingSchoolYear = selectedYear;
					}
					else
					{
						startingSchoolYear = selectedYear;
						endingSchoolYear = 2026;
					}
				}
				else
				{
					startingSchoolYear = selectedYear;
					endingSchoolYear = 2026;
				}

				//use a for loop to check rows for gpa from selected year and 5 years later
				for (int i = startingSchoolYear; i <= endingSchoolYear; i++)
				{
					if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
					{
						String x = string.Format("{0:00}{1:00}", (i % 100), ((i + 1) % 100));
						DorneNia.Grades.UseTranscriptDataForAStudent(_stuRefNum, i, clientNum, roundGPAToXPlacesClientSetting, clientBuildingNum, x, mConn);
					}
				}
			}
		}
		catch (Exception ex)
		{
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error saving the Base Values. Make sure only numerical values are entered. " + ex.Message + "'); </script>", false);
		}

		//unset db save check
		lbSaveBaseValues.Text = "Edit";
	}
	/// <summary>
	/// Number of base rows for the student; callers only test whether it is above 0.
	/// </summary>
	protected int GetBaseTableRowCount()
	{
		DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + transBaseTable + " WHERE StuRefNum = " + _stuRefNum + ";");
		return dt.Rows.Count;
	}
	/// <summary>
	/// The row shown when the student has no base values.
	/// </summary>
	protected System.Data.DataTable CreateOneRowDataTable()
	{
		int tmpRoundGPAToXPlaces = Lic_Specs.RoundGPAToXPlacesClientSetting(Lic_Specs.GetClientNumAsLong());
		System.Data.DataTable dt = new System.Data.DataTable();
		dt.Clear();
		dt.Columns.Add("CreditsEarned", typeof(string));
		dt.Columns.Add("CreditsAttempted", typeof(string));
		dt.Columns.Add("GradePoints", typeof(string));
		dt.Columns.Add("GPA", typeof(string));
		dt.Columns.Add("BaseComment", typeof(string));
		// Four values fill five columns, so BaseComment is left null; the GPA uses the client's
		// place count, e.g. '0.00' for two places.
		dt.Rows.Add("0.000", "0.000", "0.000", (0).ToString("N" + tmpRoundGPAToXPlaces.ToString()));
		return dt;
	}
	/// <summary>
	/// Opens the add row: swaps the links, shows the add grid, adds a blank grade choice, sets up
	/// the override boxes and locks the transfer box on. Export and print stay disabled and the
	/// transcript panel is set to 400 high until the add is saved or cancelled.
	/// </summary>
	protected void lbAddRow_OnClick(object sender, EventArgs e)
	{
		lbAddRow.Visible = false;

		//show cancel and save links
		lbCancelAdd.Visible = true;
		lbSaveAdd.Visible = true;

		//make gridview visible
		gv_transcript_grades_add.Visible = true;

		//default grade name
		GridViewRow currRow = gv_transcript_grades_add.Rows[0];
		DropDownList ddlGradeName_add = (DropDownList)currRow.FindControl("ddlGradeName_add");
		ddlGradeName_add.Items.Insert(0, new ListItem("", "0"));
		ddlGradeName_add.SelectedValue = "0";

		Telerik.Web.UI.RadComboBox ddlCourseName_add = (Telerik.Web.UI.RadComboBox)currRow.FindControl("ddlCourseName_add");
		// ddlCourseName_Add_Init reads the year from the add row's year list, not from this
		// attribute.
		ddlCourseName_add.Attributes["Year"] = __edit_year.ToString();
		if (ddlCourseName_add.Items.Count > 0)
		{
			ddlCourseName_add.SelectedIndex = 0;
		}

		TextBox txt_credits_attempted_override_add = (TextBox)currRow.FindControl("txt_credits_attempted_override_add");
		String ca_add = txt_credits_attempted_override_add.ClientID.ToString();
		txt_credits_attempted_override_add.Attributes.Add("onblur", "return IsDoubleNotRequiredTextBox('" + ca_add + "');");

		TextBox txt_credits_earned_override_add = (TextBox)currRow.FindControl("txt_credits_earned_override_add");
		String ce_add = txt_credits_earned_override_add.ClientID.ToString();
		txt_credits_earned_override_add.Attributes.Add("onblur", "return IsDoubleNotRequiredTextBox('" + ce_add + "');");

		CheckBox ckbIsTransGrade_add = (CheckBox)currRow.FindControl("ckbIsTransGrade_add");
		// Because the transfer box is forced on and locked here, the visibility check just below
		// always takes the branch that shows columns 4 to 6.
		ckbIsTransGrade_add.Checked = true;
		ckbIsTransGrade_add.Enabled = false;

		//set visible properties
		if (ckbIsTransGrade_add.Checked == false)
		{
			//hide institution text box
			gv_transcript_grades_add.Columns[4].Visible = false;
			//hide sced script
			gv_transcript_grades_add.Columns[5].Visible = false;
			//hide location
			gv_transcript_grades_add.Columns[6].Visible = false;
		}
		else
		{
			//show institution text box
			gv_transcript_grades_add.Columns[4].Visible = true;
			//show sced script
			gv_transcript_grades_add.Columns[5].Visible = true;
			//show location
			gv_transcript_grades_add.Columns[6].Visible = true;
		}

		Lic_Specs.GetABuildingSpecsByIndex(0);

		//stateCourseCode and stateCourseTitle
		gv_transcript_grades_add.Columns[11].Visible = true;

		//clear any old values stored off.
		txt_credits_earned_override_add.Text = "";
		txt_credits_attempted_override_add.Text = "";

		//disable export and print buttons
		btn_export.Enabled = false;
		// Export and print are switched off so the transcript is not exported or printed while a
		// course is half entered; cancel and save switch them back on.
		btn_print.Enabled = false;

		//adjust the height of the transcript panel when editing the Transcript add courses
		//so it can grow larger and show the controls
		//but also snap back to prior size when they are finished
		System.Web.UI.Control repeaterTranscriptPanelControl = pnl_transcript;
		((System.Web.UI.WebControls.Panel)repeaterTranscriptPanelControl).Height = 400;

		update_panel_add.Update();
		update_panel_transcript.Update();
	}
	/// <summary>
	/// Closes the add row without saving, restores the links, export and print, and sets the
	/// transcript panel back to 450 high.
	/// </summary>
	protected void lbCancelAdd_OnClick(object sender, EventArgs e)
	{
		lbAddRow.Visible = true;
		lbCancelAdd.Visible = false;
		lbSaveAdd.Visible = false;

		//make gridview invisible
		gv_transcript_grades_add.Visible = false;

		//enable export and print buttons
		btn_export.Enabled = true;
		btn_print.Enabled = true;

		//adjust the height of the transcript panel when editing the Transcript add courses
		//so it can grow larger and show the controls
		//but also snap back to prior size when they are finished
		System.Web.UI.Control repeaterTranscriptPanelControl = pnl_transcript;
		((System.Web.UI.WebControls.Panel)repeaterTranscriptPanelControl).Height = 450;

		update_panel_add.Update();
		update_panel_transcript.Update();
	}
	/// <summary>
	/// Inserts one transcript row for the student from the add grid. A course must be chosen; the
	/// grade level is derived by GetGradeLevel from the student's current grade. After the insert
	/// the add row closes and the repeater rebinds before the linker recompute, and a failure shows
	/// an alert.
	/// </summary>
	protected void lbSaveAdd_OnClick(object sender, EventArgs e)
	{
		string userName = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

		//grab controls
		GridViewRow currRow = gv_transcript_grades_add.Rows[0];
		DropDownList ddlYear_add = (DropDownList)currRow.FindControl("ddlYear_add");
		DropDownList ddlTerm_add = (DropDownList)currRow.FindControl("ddlTerm_add");
		Telerik.Web.UI.RadComboBox ddlCourseName_add = (Telerik.Web.UI.RadComboBox)currRow.FindControl("ddlCourseName_add");
		DropDownList ddlGradeName_add = (DropDownList)currRow.FindControl("ddlGradeName_add");
		CheckBox ckbIsTransGrade_add = (CheckBox)currRow.FindControl("ckbIsTransGrade_add");
		CheckBox ckbIsGPA_add = (CheckBox)currRow.FindControl("ckbIsGPA_add");
		CheckBox ckbIsCredit_add = (CheckBox)currRow.FindControl("ckbIsCredit_add");
		TextBox txtInstitutionProviding_add = (TextBox)currRow.FindControl("txtInstitutionProviding_add");
		TextBox txtScedCode_add = (TextBox)currRow.FindControl("txtScedCode_add");
		TextBox txtComment_add = (TextBox)currRow.FindControl("txtComment_add");
		TextBox txt_credits_earned_override_add = (TextBox)currRow.FindControl("txt_credits_earned_override_add");
		TextBox txt_credits_attempted_override_add = (TextBox)currRow.FindControl("txt_credits_attempted_override_add");

		// The course box value is the CourseNum; an empty value skips the insert and asks the user
		// to choose a course.
		string student_course_num = ddlCourseName_add.SelectedValue;

		if (student_course_num != "")
		{
			try
			{
				int yearNum = Convert.ToInt32(ddlYear_add.SelectedItem.Value);
				int termNum = Convert.ToInt32(ddlTerm_add.SelectedItem.Value);
				int courseNum = Convert.ToInt32(student_course_num);
				int gradeNum = Convert.ToInt32(ddlGradeName_add.SelectedItem.Value);
				bool IsTransGrade = Convert.ToBoolean(ckbIsTransGrade_add.Checked);
				bool IsGPA = Convert.ToBoolean(ckbIsGPA_add.Checked);
				bool IsCredit = Convert.ToBoolean(ckbIsCredit_add.Checked);
				// The checkbox states are kept in fields for CreateOneRowDataTable_Add.
				__addTransGrade = ckbIsTransGrade_add.Checked;
				__addStuInGPA = ckbIsGPA_add.Checked;
				__addStuInGCR = ckbIsCredit_add.Checked;

				string InstitutionProviding = GalmeNia.Common_thread_safe.StringCleaner(txtInstitutionProviding_add.Text.Trim());
				string SCEDcode = GalmeNia.Common_thread_safe.StringCleaner(txtScedCode_add.Text.Trim());
				if (SCEDcode.Length > 0)
				{
					SCEDcode = "'" + SCEDcode + "'";
				}
				else
				{
					//save as NULL
					SCEDcode = "NULL";
				}
				string Comment = txtComment_add.Text.Trim();
				Comment = GalmeNia.Common_thread_safe.StringCleaner(Comment);

				string credsAttemptedOverride = "NULL";
				string credsEarnedOverride = "NULL";

				// Overrides follow the edit handler's rules: a blank box becomes NULL and a value
				// must parse as a double. For term numbers 1 and 17 the typed text is written as
				// entered; for other terms the parsed number's text is written, so '1.50' becomes
				// 1.5.
				if (IsTransGrade == true | txt_credits_attempted_override_add.Text.Trim() != "" | txt_credits_earned_override_add.Text.Trim() != "")
				{
					//check to see if denominator needs to convert
					System.Data.DataTable dt_courseWeight = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT tc.CourseNum , tc.CourseName , tc.Divisor FROM " + transcript_courses_table + " tc WHERE tc.CourseNum = " + courseNum + " AND tc.Year = " + yearNum + ";");
					if (dt_courseWeight.Rows.Count > 0)
					{
						int courseDivisor = Convert.ToInt32(dt_courseWeight.Rows[0]["Divisor"]);
					}

					credsAttemptedOverride = txt_credits_attempted_override_add.Text.Trim();
					if (credsAttemptedOverride == "")
					{
						credsAttemptedOverride = "NULL";
					}
					else
					{
						double settings = Convert.ToDouble(credsAttemptedOverride);
						switch (termNum)
						{
							case 1: //full year
								break;
							case 17:    //full year
								break;
							default:
								credsAttemptedOverride = settings.ToString();
								break;
						}
					}

					credsEarnedOverride = txt_credits_earned_override_add.Text.Trim();
					if (credsEarnedOverride == "")
					{
						credsEarnedOverride = "NULL";
					}
					else
					{
						double settings = Convert.ToDouble(credsEarnedOverride);
						switch (termNum)
						{
							case 1: //full year
								break;
							case 17:    //full year
								break;
							default:
								credsEarnedOverride = settings.ToString();
								break;
						}
					}
				}

				//get grade level for the selected year
				int tmpGradeLevel_cur = GetGradeLevel(yearNum);
				// Booleans are concatenated as True or False, which MySQL reads as boolean
				// literals; text fields are quoted after StringCleaner.
				TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + transStudentsTable + " (StuRefNum, Year, TermNumber, CourseNum, GradeNumber, IsTransferGrade, IsStudentInGPA, IsStudentInGCR, GradeLevel, InstitutionProviding, Comment, CreditsAttemptedOverride, CreditsEarnedOverride, ScedCode,  UpdateUsername, UpdateDate) "
							  + " VALUES (" + _stuRefNum + "," + yearNum + "," + termNum + "," + courseNum + "," + gradeNum + "," + IsTransGrade + "," + IsGPA + "," + IsCredit + "," + tmpGradeLevel_cur + ", '" + InstitutionProviding + "', '" + Comment + "', " + credsAttemptedOverride + ", " + credsEarnedOverride + ", " + SCEDcode + ", '" + userName + "', NOW());");

				//show linking to show button again
				lbAddRow.Visible = true;

				//hide cancel and save links
				lbCancelAdd.Visible = false;
				lbSaveAdd.Visible = false;

				//make gridview invisible
				gv_transcript_grades_add.Visible = false;

				//refresh the transcript grid
				LoadRepeater();

				// The linker recompute runs after the rebind with the same year range as the other
				// save handlers.
				if (isTranscriptLinkerEnabled)
				{
					//refresh current student in db
					int selectedYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
					string SQLForDB = HttpContext.Current.Session["currentSQLYear"].ToString();
					int clientBuildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
					int clientNum = Lic_Specs.GetClientNumAsLong();
					int roundGPAToXPlacesClientSetting = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);
					MySql.Data.MySqlClient.MySqlConnection mConn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

					//get and set school years to load and calculate
					int startingSchoolYear = 0;
					int endingSchoolYear = 0;
					if ((2026 - selectedYear) <= 5)
					{
						if ((2026) == selectedYear)
						{
							startingSchoolYear = selectedYear;
							endingSchoolYear = selectedYear;
						}
						else
						{
							startingSchoolYear = selectedYear;
							endingSchoolYear = 2026;
						}
					}
					else
					{
						startingSchoolYear = selectedYear;
						endingSchoolYear = 2026;
					}

					//use a for loop to check rows for gpa from selected year and 5 years later
					for (int i = startingSchoolYear; i <= endingSchoolYear; i++)
					{
						if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
						{
							String x = string.Format("{0:00}{1:00}", (i % 100), ((i + 1) % 100));
							DorneNia.Grades.UseTranscriptDataForAStudent(_stuRefNum, i, clientNum, roundGPAToXPlacesClientSetting, clientBuildingNum, x, mConn);
						}
					}
				}
			}
			catch (Exception ex)
			{
				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error saving the record. " + ex.Message + "'); </script>", false);
			}

			//enable export and print buttons
			btn_export.Enabled = true;
			btn_print.Enabled = true;

			//adjust the height of the transcript panel when editing the Transcript add courses
			//so it can grow larger and show the controls
			//but also snap back to prior size when they are finished
			System.Web.UI.Control repeaterTranscriptPanelControl = pnl_transcript;
			((System.Web.UI.WebControls.Panel)repeaterTranscriptPanelControl).Height = 450;
		}
		else
		{
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('Please select a course to add.'); </script>", false);
		}

		update_panel_add.Update();
		update_panel_transcript.Update();
	}
	/// <summary>
	/// Estimates the student's grade in a transcript year from the grade label of the loaded
	/// student: one grade lower for each year before the session year plus one, clamped to 0
	/// through 12.
	/// </summary>
	protected int GetGradeLevel(int year)
	{
		int curGradeLevel = Convert.ToInt32(lbl_student_grade_data.Text);
		int schoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
		int offset = (curGradeLevel - (schoolYear + 1 - year));

		// Example: grade 11 now, session year S and target year S - 1 give 11 - (S + 1 - (S - 1))
		// = 9; target year S + 1 gives 11, and a far earlier year clamps to 0.
		if (offset < 0)
		{
			offset = 0;
		}
		else if (offset > 12)
		{
			offset = 12;
		}
		return offset;
	}
	/// <summary>
	/// One blank row for the add grid, its three checkboxes taken from the __add fields.
	/// </summary>
	protected System.Data.DataTable CreateOneRowDataTable_Add()
	{
		System.Data.DataTable dt = new System.Data.DataTable();
		dt.Clear();
		dt.Columns.Add("Comment", typeof(string));
		dt.Columns.Add("InstitutionDescription", typeof(string));
		dt.Columns.Add("InstitutionProviding", typeof(string));
		dt.Columns.Add("ScedCode", typeof(string));
		dt.Columns.Add("IsGPA", typeof(bool));
		dt.Columns.Add("IsCredit", typeof(bool));
		dt.Columns.Add("IsTransfer", typeof(bool));
		dt.Rows.Add("", "", "", "", __addStuInGPA, __addStuInGCR, __addTransGrade);
		return dt;
	}
	/// <summary>
	/// Ranks every ranked student in a grade of this building and shows the loaded student's rank
	/// and percentile. The grade comes from the grade filter, or from the student when the filter
	/// is 'All'. Term 1 uses each student's stored totals as they are; any other term combines them
	/// with this year's schedule grades through DorneNia.Grades. The term choices are saved as
	/// preferences afterwards.
	/// </summary>
	protected void GetStudentRanking(object sender, EventArgs e)
	{
		int gradeToUse = 0;

		//Grab grade from the grade filter or the student
		if (ddl_grades.SelectedItem.Value != "All")
		{
			gradeToUse = Convert.ToInt32(ddl_grades.SelectedItem.Value);
		}
		else
		{
			// With the filter on 'All', exactly one Students row must match; otherwise gradeToUse
			// stays 0.
			System.Data.DataTable dt_gradeLevel = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Grade FROM " + SqlTableDefinitions.GetAYearTablename("Students") + " WHERE SturefNum = " + _stuRefNum + ";");
			if (dt_gradeLevel.Rows.Count == 1)
			{
				foreach (DataRow dr in dt_gradeLevel.Rows)
				{
					gradeToUse = Convert.ToInt32(dr["Grade"]);
				}
			}
		}

		//GPA DB INFORMATIONS
		int clientNum = Lic_Specs.GetClientNumAsLong();
		string clientBuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
		int roundGPAToXPlacesClientSetting = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);
		int fall_year = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
		int school_year_as_of_fall = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
		// The term type's value must be numeric; ResetPage shows the matching radio list for it.
		int termGroup = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
		int termNum = 0;
		bool divideByZeroSkip = false;


		// The term number comes from the radio list for the term type: 4 quarters, 2 semesters, 8
		// trimesters, 11 weeks and 35 summer, as in ResetPage. Any other type leaves termNum at 0,
		// which takes the schedule-grade path.
		switch (termGroup)
		{
			case 4:
				termNum = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
				break;

			case 2:
				termNum = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
				break;

			case 8:
				termNum = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
				break;

			case 11:
				termNum = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
				break;

			case 35:
				termNum = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
				break;
		}

		String studentTable = SqlTableDefinitions.GetAYearTablename("Students");
		String scheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
		String sgoTable = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
		String coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
		String courseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		String gradeSchemesTable = "static_gradingschemes";

		//build temp table used for the class ranking calculations
		System.Data.DataTable dt_students = new System.Data.DataTable();
		// Working table for CalculateClassRankSingleGrade: one row per student with previous and
		// total credits and points as text, the GPA both as text and as a double for ordering, a
		// rank group and a ranked flag; ClassRank and PercentTile start empty.
		dt_students.Clear();
		dt_students.Columns.Add("StuRefNum", typeof(System.Int64));
		dt_students.Columns.Add("StudentName", typeof(string));
		dt_students.Columns.Add("ClassRank", typeof(string));
		dt_students.Columns.Add("PercentTile", typeof(string));
		dt_students.Columns.Add("PrevCreditEarned", typeof(string));
		dt_students.Columns.Add("TotalCreditEarned", typeof(string));
		dt_students.Columns.Add("PrevCreditAttempted", typeof(string));
		dt_students.Columns.Add("TotalCreditAttempted", typeof(string));
		dt_students.Columns.Add("PrevGradePoints", typeof(string));
		dt_students.Columns.Add("TotalGradePoints", typeof(string));
		dt_students.Columns.Add("CumGPA", typeof(string));
		dt_students.Columns.Add("CumGPA_ForOrdering", typeof(Double));
		dt_students.Columns.Add("RankGroup", typeof(int));
		dt_students.Columns.Add("IsRanked", typeof(bool));

		int tmpRankGroupCountOfSameGrade = 0;

		// Term 1 uses only the stored totals, so each student's previous and total columns receive
		// the same values.
		if (termNum == 1)
		{
			//full year grades
			System.Data.DataTable dt_student = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
							   "                     , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
							   "                     , s.Grade " +
								   "                     , (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported " +
								   "                     , (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus " +
							   "                     , sgo.Earned AS PrevCreditEarned " +
							   "                     , sgo.Attempted AS PrevCreditAttempted" +
							   "                     , sgo.GradePoints AS PrevGradePoints " +
							   "                     , sgo.PrevNumRaisedGrades  " +
							   "FROM " + studentTable + " s " +
							   "JOIN " + sgoTable + " sgo " +
							   "  ON s.StuRefNum = sgo.StuRefNum " +
							   "WHERE s.Grade = " + gradeToUse + " " +
							   "  AND s.IsRanked = 1 " + //0 or 1
							   "  AND s.DbBuildingNumber = " + clientBuildingNum + ";");

			tmpRankGroupCountOfSameGrade = dt_student.Rows.Count;
			for (int i = 0; i < tmpRankGroupCountOfSameGrade; i++)
			{
				//calc data
				long StuRefNum = Convert.ToInt64(dt_student.Rows[i]["StuRefNum"]);
				string StuName = dt_student.Rows[i]["StudentName"].ToString();
				int StuGrade = Convert.ToInt32(dt_student.Rows[i]["Grade"]);
				int Transported = Convert.ToInt32(dt_student.Rows[i]["Transported"]);
				int ResidentStatus = Convert.ToInt32(dt_student.Rows[i]["ResidentStatus"]);
				double tPrevCreditEarned = Convert.ToDouble(dt_student.Rows[i]["PrevCreditEarned"]);
				tPrevCreditEarned = Math.Round(tPrevCreditEarned, 3, MidpointRounding.AwayFromZero);
				double tPrevCreditAttempted = Convert.ToDouble(dt_student.Rows[i]["PrevCreditAttempted"]);
				tPrevCreditAttempted = Math.Round(tPrevCreditAttempted, 3, MidpointRounding.AwayFromZero);
				double tPrevGradePoints = Convert.ToDouble(dt_student.Rows[i]["PrevGradePoints"]);
				tPrevGradePoints = Math.Round(tPrevGradePoints, 3, MidpointRounding.AwayFromZero);
				int tPrevNumRaisedGrades = Convert.ToInt32(dt_student.Rows[i]["PrevNumRaisedGrades"]);

				// The GPA is points over attempted credits, 0 when nothing was attempted. Example:
				// 35 points over 10 credits gives 3.5.
				double tGpa = 0;
				if (tPrevCreditAttempted != 0)
				{
					tGpa = tPrevGradePoints / tPrevCreditAttempted;
				}

				// Client 1674 uses the points themselves as the GPA when the school year plus 13
				// minus the grade is at most 2010; client 1006 caps the GPA at 4; client 1668 adds
				// 0.038 per raised grade.
				if (clientNum == 1674 && ((school_year_as_of_fall + 13 - StuGrade) <= 2010))
				{
					tGpa = tPrevGradePoints;
				}
				//cap gpa at 4
				if (clientNum == 1006 && tGpa > 4)
				{
					tGpa = 4;
				}

				//add 0.038 per raised grade to the gpa
				if (clientNum == 1668)
				{
					tGpa += (0.038 * tPrevNumRaisedGrades);
				}

				string txtCumGPA = "";

				// The GPA is rounded before being turned into text, and the ordering column parses
				// that text back, so the ordering value equals the displayed GPA.
				tGpa = Math.Round(tGpa, roundGPAToXPlacesClientSetting, MidpointRounding.AwayFromZero);
				txtCumGPA = tGpa.ToString("N" + roundGPAToXPlacesClientSetting.ToString());
				string tmp_PrevCrdErned = tPrevCreditEarned.ToString("N3");
				string tmp_PrevCrdAttmpt = tPrevCreditAttempted.ToString("N3");
				string tmp_PrevGradePnts = tPrevGradePoints.ToString("N3");

				//get rank group
				int tRankGroup = DorneNia.Grades.GetStudentClassRankGroup(StuGrade, clientNum, fall_year, Transported, ResidentStatus);

				//determine if they can be ranked by hours -> -1 or 0 are not ranked
				bool tStudentIsRanked = true;
				// A student with no attempted credits is still listed but flagged as not ranked.
				if (tPrevCreditAttempted == 0)
				{
					tStudentIsRanked = false;
				}

				dt_students.Rows.Add(StuRefNum, StuName, "", "", tmp_PrevCrdErned, tmp_PrevCrdErned, tmp_PrevCrdAttmpt, tmp_PrevCrdAttmpt, tmp_PrevGradePnts, tmp_PrevGradePnts, txtCumGPA, Convert.ToDouble(txtCumGPA), tRankGroup, tStudentIsRanked);
			}
		}
		else
		{
			//Dataset 1 - students in subset to grab
			System.Data.DataTable dt_student = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
							   "                     , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
							   "                     , s.Grade " +
								   "                     , (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported " +
								   "                     , (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus " +
							   "                     , sgo.Earned AS PrevCreditEarned " +
							   "                     , sgo.Attempted AS PrevCreditAttempted" +
							   "                     , sgo.GradePoints AS PrevGradePoints " +
							   "                     , sgo.PrevNumRaisedGrades  " +
							   "FROM " + studentTable + " s " +
							   "JOIN " + sgoTable + " sgo " +
							   "  ON s.StuRefNum = sgo.StuRefNum " +
							   "WHERE s.Grade = " + gradeToUse + " " +
							   "  AND s.IsRanked = 1 " + //0 or 1
							   "  AND s.DbBuildingNumber = " + clientBuildingNum + ";");

			//Dataset 2 - td_cts (table of course that students took)
			System.Data.DataTable dt_c = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sg.StuRefNum " +
								   "     , c.CourseNum " +
								   "     , c.CourseName " +
								   "     , c.Weight " +
								   "     , c.GradCreditVal " +
								   "     , c.GpaVal " +
								   "     , c.CourseTermType " +
								   "     , c.GradingSchemeID " +
								   "     , c.IsTermExam " +
								   "     , c.GradingScale" +
								   "     , cs.TermCode" +
								   "     , gs.IsYearSem1Gr " +
								   "     , gs.IsTermGrade " +
								   "     , gs.IsSubTerm1Gr " +
								   "     , gs.IsSubTerm2Gr " +
								   "     , gs.IsSubTerm3Gr " +
								   "     , gs.Divisor " +
								   "     , sg.ExamGrade" +
								   "     , sg.YearGrade " +
								   "     , sg.Qtr1Grade " +
								   "     , sg.Qtr2Grade " +
								   "     , sg.Qtr3Grade " +
								   "     , sg.Qtr4Grade " +
								   "     , sg.Sem1Grade " +
								   "     , sg.Sem2Grade " +
								   "     , sg.Tri1Grade " +
								   "     , sg.Tri2Grade " +
								   "     , sg.Tri3Grade " +
								   "     , sg.Hex1Grade " +
								   "     , sg.Hex2Grade " +
								   "     , sg.Hex3Grade " +
								   "     , sg.Hex4Grade " +
								   "     , sg.Hex5Grade " +
								   "     , sg.Hex6Grade " +
								   "     , sg.SummerGrade " +
								   "     , IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride " +
								   "     , IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride " +
								   "FROM " + studentTable + " s " +
								   "JOIN " + scheduleGradesTable + " sg " +
								   "  ON s.StuRefNum = sg.StuRefNum " +
								   "JOIN " + courseSectionsTable + " cs " +
								   "  ON cs.CourseNum = sg.Courses " +
								   " AND cs.SectionID = sg.Sections " +
								   "JOIN " + coursesTable + " c " +
								   "  ON c.CourseNum = cs.CourseNum " +
								   "JOIN " + gradeSchemesTable + " gs " +
								   "  ON gs.GradingSchemeID = c.GradingSchemeID " +
								   "WHERE s.DbBuildingNumber = " + clientBuildingNum + " " +
								   "  AND s.Grade = " + gradeToUse + " " +
								   "  AND s.IsRanked = 1 " + //0 or 1
								   "  AND cs.TermCode <> '0' " +
								   "  AND cs.TermCode IS NOT NULL " +
								   "  AND cs.Period <> '255' " +
								   "  AND cs.Period IS NOT NULL " +
								   "ORDER BY s.StuRefNum, c.CourseNum;");

			//load resident status additions
			//first check for resident status
			//assume there might be no credits from this school year group
			System.Data.DataTable td_sysi = DorneNia.Grades.LoadSysInfoGradeValues(11);

			//start outer loop to loop through the students (theDS.Tables[0]) in question
			tmpRankGroupCountOfSameGrade = dt_student.Rows.Count;
			// Both datasets are loaded once for the whole grade; each student's course rows are
			// then cut out in memory with a DataView filter on StuRefNum instead of a query per
			// student.
			for (int i = 0; i < tmpRankGroupCountOfSameGrade; i++)
			{
				//initial out variables (start with credits and transfer from db, found in ds1)
				//BE SURE to round down to prevent small errors

				long StuRefNum = Convert.ToInt64(dt_student.Rows[i]["StuRefNum"]);
				string StuName = dt_student.Rows[i]["StudentName"].ToString();
				int StuGrade = Convert.ToInt32(dt_student.Rows[i]["Grade"]);
				int Transported = Convert.ToInt32(dt_student.Rows[i]["Transported"]);
				int ResidentStatus = Convert.ToInt32(dt_student.Rows[i]["ResidentStatus"]);
				double tPrevCreditEarned = Convert.ToDouble(dt_student.Rows[i]["PrevCreditEarned"]);
				tPrevCreditEarned = Math.Round(tPrevCreditEarned, 3, MidpointRounding.AwayFromZero);
				double tPrevCreditAttempted = Convert.ToDouble(dt_student.Rows[i]["PrevCreditAttempted"]);
				tPrevCreditAttempted = Math.Round(tPrevCreditAttempted, 3, MidpointRounding.AwayFromZero);
				double tPrevGradePoints = Convert.ToDouble(dt_student.Rows[i]["PrevGradePoints"]);
				tPrevGradePoints = Math.Round(tPrevGradePoints, 3, MidpointRounding.AwayFromZero);
				int tPrevNumRaisedGrades = Convert.ToInt32(dt_student.Rows[i]["PrevNumRaisedGrades"]);

				//filtered dataset just for the needed student
				System.Data.DataTable td_cts = new DataView(dt_c) { RowFilter = "StuRefNum = " + StuRefNum.ToString() }.ToTable();

				//start inner loop to add from ds2 (td_cts).  like adding grades from normal transcript program
				double tGuessCredits = 0;
				double tCumGradePoints = 0;
				// CalculateYearCumGPA returns the GPA and, through its ref arguments, the
				// cumulative grade points and attempted credits used for the total columns; the
				// stored previous totals go in as its starting values.
				double tYearGPA = DorneNia.Grades.CalculateYearCumGPA(true, true, td_cts, td_sysi, StuGrade, termNum, clientNum, school_year_as_of_fall, ResidentStatus, tPrevGradePoints, tPrevCreditAttempted, tPrevNumRaisedGrades, ref divideByZeroSkip, ref tCumGradePoints, ref tGuessCredits);
				string txtCumGPA = "";

				tYearGPA = Math.Round(tYearGPA, roundGPAToXPlacesClientSetting, MidpointRounding.AwayFromZero);
				txtCumGPA = tYearGPA.ToString("N" + roundGPAToXPlacesClientSetting.ToString());

				// Total earned credits start from the stored previous value and add this year's
				// credits for the chosen term.
				double tCumCredit = DorneNia.Grades.CalculateCumCredit(td_cts, td_sysi, StuGrade, termNum, tPrevCreditEarned);

				//make and publish credits
				string tmp_PrevCrdErned = tPrevCreditEarned.ToString("N3");
				string tmp_TtlCrdErned = tCumCredit.ToString("N3");
				string tmp_PrevCrdAttmpt = tPrevCreditAttempted.ToString("N3");
				string tmp_TtlCrdAttmpt = tGuessCredits.ToString("N3");
				string tmp_PrevGradePnts = tPrevGradePoints.ToString("N3");
				string tmp_TtlGradePnts = tCumGradePoints.ToString("N3");

				//determine rank group
				int tRankGroup = DorneNia.Grades.GetStudentClassRankGroup(StuGrade, clientNum, fall_year, Transported, ResidentStatus);

				//students without attempted credits or with a divide by zero are not ranked
				bool tStudentIsRanked = true;
				// A student is unranked when no attempted credits were found or the callee
				// reported a division by zero.
				if (tGuessCredits == 0 | divideByZeroSkip == true)
				{
					tStudentIsRanked = false;
				}

				dt_students.Rows.Add(StuRefNum, StuName, "", "", tmp_PrevCrdErned, tmp_TtlCrdErned, tmp_PrevCrdAttmpt, tmp_TtlCrdAttmpt, tmp_PrevGradePnts, tmp_TtlGradePnts, txtCumGPA, Convert.ToDouble(txtCumGPA), tRankGroup, tStudentIsRanked);
			}
		}

		//calculate class rank for the grade
		System.Data.DataTable dt_final = DorneNia.Grades.CalculateClassRankSingleGrade(dt_students);

		//look through each row and figure out which one has the selected stuRefNum then save off values into the "result text"
		foreach (DataRow dr in dt_final.Rows)
		{
			// StuRefNum is compared as text with the cached _stuRefNum; when the student is not in
			// the ranked set, the label keeps the empty text LoadRepeater gave it.
			if (_stuRefNum == dr["StuRefNum"].ToString())
			{
				lbl_class_rank_data.Text = "<span style='Color:blue'>" + dr["ClassRank"].ToString() + "</span>" +
										   "  &nbsp;&nbsp;&nbsp; Percentile: <span style='Color:blue'>" + dr["PercentTile"].ToString() + "</span>";
				break;
			}
		}

		//hide term select and back into normal transcript
		pnl_class_rank_term.Visible = false;

		//show normal controls
		pnl_add.Visible = true;
		pnl_transcript.Visible = true;

		//turn print on
		btn_print.Enabled = true;
		btn_set_term.Visible = false;

		//refresh update panels
		update_panel_top.Update();
		update_panel_add.Update();
		update_panel_transcript.Update();

		//save store off preferences
		PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.SelectedValue);
		// The preferences are saved under the session year plus one, the key Page_Load reads them
		// back from; the summer list's choice is not saved.
		PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", rbl_Semesters.SelectedValue);
		PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", rbl_Quarters.SelectedValue);
		PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", rbl_Trimesters.SelectedValue);
		PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", rbl_Weeks.SelectedValue);
	}
	/// <summary>
	/// Shows only the radio list for the selected term type; a value outside the five cases leaves
	/// every list as it was.
	/// </summary>
	protected void ResetPage()
	{
		switch (Convert.ToInt32(ddl_term_types.SelectedItem.Value))
		{
			case 4:
				//quarters
				rbl_Quarters.Visible = true;
				rbl_Semesters.Visible = false;
				rbl_Trimesters.Visible = false;
				rbl_Weeks.Visible = false;
				rbl_Summer.Visible = false;
				break;

			case 2:
				//semesters
				rbl_Quarters.Visible = false;
				rbl_Semesters.Visible = true;
				rbl_Trimesters.Visible = false;
				rbl_Weeks.Visible = false;
				rbl_Summer.Visible = false;
				break;

			case 8:
				//trimester
				rbl_Quarters.Visible = false;
				rbl_Semesters.Visible = false;
				rbl_Trimesters.Visible = true;
				rbl_Weeks.Visible = false;
				rbl_Summer.Visible = false;
				break;

			case 11:
				//hex/weeks
				rbl_Quarters.Visible = false;
				rbl_Semesters.Visible = false;
				rbl_Trimesters.Visible = false;
				rbl_Weeks.Visible = true;
				rbl_Summer.Visible = false;
				break;

			case 35:
				//summer
				rbl_Quarters.Visible = false;
				rbl_Semesters.Visible = false;
				rbl_Trimesters.Visible = false;
				rbl_Weeks.Visible = false;
				rbl_Summer.Visible = true;
				break;
		}
	}
	/// <summary>
	/// Switching the term type swaps the visible radio list in the top panel.
	/// </summary>
	protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
	{
		ResetPage();
		update_panel_top.Update();
	}
	/// <summary>
	/// Swaps the transcript and add areas for the term selector ahead of a rank calculation;
	/// GetStudentRanking or PrintCancel swaps them back.
	/// </summary>
	protected void GetTermSettings(object sender, EventArgs e)
	{
		//show term select field
		pnl_class_rank_term.Visible = true;

		//hide normal transcripts
		pnl_add.Visible = false;
		pnl_transcript.Visible = false;

		//turn print off
		btn_print.Enabled = false;
		btn_set_term.Enabled = false;

		//refresh update panels
		update_panel_top.Update();
		update_panel_add.Update();
		update_panel_transcript.Update();
	}
	/// <summary>
	/// Leaves the term selector without ranking and shows the transcript again with print and the
	/// rank button enabled.
	/// </summary>
	protected void PrintCancel(object sender, EventArgs e)
	{
		//hide term select field
		pnl_class_rank_term.Visible = false;

		//show normal transcripts
		pnl_add.Visible = true;
		pnl_transcript.Visible = true;

		//turn print on
		btn_print.Enabled = true;
		btn_set_term.Visible = true;
		btn_set_term.Enabled = true;

		//refresh update panels
		update_panel_top.Update();
		update_panel_add.Update();
		update_panel_transcript.Update();
	}
	/// <summary>
	/// Reacts to a course choice in the add row: CourseNum 0, the 'Add Course' item from
	/// LoadCourseName, opens the new-course dialog in the browser; a real course shows its weight
	/// when the transfer box is checked or clears the override boxes when it is not; an empty
	/// choice clears all three.
	/// </summary>
	protected void ddlCourseName_add_OnCheckedChanged(object sender, EventArgs e)
	{
		//check if add dialog should be initiated
		Telerik.Web.UI.RadComboBox ddl = (Telerik.Web.UI.RadComboBox)sender;

		//grab controls
		GridViewRow currRow = gv_transcript_grades_add.Rows[0];
		DropDownList ddlYear_add = (DropDownList)currRow.FindControl("ddlYear_add");
		Label lblCourseWeight_add = (Label)currRow.FindControl("lblCourseWeight_add");
		TextBox txt_credits_attempted_override_add = (TextBox)currRow.FindControl("txt_credits_attempted_override_add");
		TextBox txt_credits_earned_override_add = (TextBox)currRow.FindControl("txt_credits_earned_override_add");
		CheckBox ckbIsTransGrade_add = (CheckBox)currRow.FindControl("ckbIsTransGrade_add");

		string tConvertCourseNum = ddl.SelectedValue;

		if (tConvertCourseNum != "")
		{
			int tCourseNum = Convert.ToInt32(tConvertCourseNum);

			// Only a course number of 0 opens the dialog; any other number is treated as an
			// existing course.
			if (tCourseNum != 0)
			{
				if (ckbIsTransGrade_add.Checked == true)
				{
					//grab credits of course
					lblCourseWeight_add.Text = "";
					string yearNum = Convert.ToInt32(ddlYear_add.SelectedItem.Value).ToString();
					// This shows the stored CourseWeight with three decimals, not divided by
					// Divisor as in the grid queries.
					System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FORMAT(tc.CourseWeight,3) AS CourseWeight " +
							 "FROM " + transcript_courses_table + " tc " +
							 "WHERE tc.CourseNum = " + tCourseNum + " " +
							 "  AND tc.Year = " + yearNum + ";");

					if (dt.Rows.Count > 0)
					{
						lblCourseWeight_add.Text = dt.Rows[0]["CourseWeight"].ToString();
					}
					else
					{
						lblCourseWeight_add.Text = "";
					}
				}
				else
				{
					txt_credits_earned_override_add.Text = "";
					txt_credits_attempted_override_add.Text = "";
				}
			}
			else
			{
				//open course creation dialog
				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>OpenNewCourse_Dialog(1);</script>", false);
			}
		}
		else
		{
			//clear out preexisting values
			lblCourseWeight_add.Text = "";

			lblCourseWeight_add.Text = "";
			txt_credits_earned_override_add.Text = "";
			txt_credits_attempted_override_add.Text = "";
		}
	}
	/// <summary>
	/// Shows or hides the institution, SCED and location columns with the transfer box, and when
	/// showing them looks up the chosen course's weight for the year; the override boxes are
	/// cleared either way.
	/// </summary>
	protected void ckbIsTransGrade_add_OnCheckedChanged(object sender, EventArgs e)
	{
		//grab controls
		CheckBox cbx = (CheckBox)sender;
		GridViewRow currRow = gv_transcript_grades_add.Rows[0];
		DropDownList ddlYear_add = (DropDownList)currRow.FindControl("ddlYear_add");
		Telerik.Web.UI.RadComboBox ddlCourseName_add = (Telerik.Web.UI.RadComboBox)currRow.FindControl("ddlCourseName_add");
		Label lblCourseWeight_add = (Label)currRow.FindControl("lblCourseWeight_add");
		TextBox txt_credits_attempted_override_add = (TextBox)currRow.FindControl("txt_credits_attempted_override_add");
		TextBox txt_credits_earned_override_add = (TextBox)currRow.FindControl("txt_credits_earned_override_add");
		int tCourseNum = 0;
		// An empty course choice is looked up as course 0, which leaves the weight blank when no
		// such course exists.
		if (ddlCourseName_add.SelectedValue.ToString().Equals(""))
		{
			tCourseNum = 0;
		}
		else
		{
			tCourseNum = Convert.ToInt32(ddlCourseName_add.SelectedValue);
		}

		//hide or show “CREDITS ATTEMPTED”, and “CREDITS EARNED”
		if (cbx.Checked == true)
		{
			//Show credits EARNED, ATTEMPTED Override columns
			//unHide institution text box
			gv_transcript_grades_add.Columns[4].Visible = true;
			//unHide sced script
			gv_transcript_grades_add.Columns[5].Visible = true;
			//unHide location
			gv_transcript_grades_add.Columns[6].Visible = true;


			//grab credits of course and post in lblCourseWeight_add
			string yearNum = Convert.ToInt32(ddlYear_add.SelectedItem.Value).ToString();
			System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FORMAT(tc.CourseWeight,3) AS CourseWeight " +
						 "FROM " + transcript_courses_table + " tc " +
						 "WHERE tc.CourseNum = " + tCourseNum + " " +
						 "  AND tc.Year = " + yearNum + ";");


			if (dt.Rows.Count > 0)
			{
				lblCourseWeight_add.Text = dt.Rows[0]["CourseWeight"].ToString();
			}
			else
			{
				lblCourseWeight_add.Text = "";
			}

			//clear out preexisting values
			txt_credits_earned_override_add.Text = "";
			txt_credits_attempted_override_add.Text = "";
		}
		else
		{
			//hide return stuff
			gv_transcript_grades_add.Columns[4].Visible = false;
			gv_transcript_grades_add.Columns[5].Visible = false;
			gv_transcript_grades_add.Columns[6].Visible = false;

			//clear out preexisting values
			lblCourseWeight_add.Text = "";
			txt_credits_earned_override_add.Text = "";
			txt_credits_attempted_override_add.Text = "";
		}
	}
	/// <summary>
	/// Handles a course change in an edit row. An empty choice puts the original course back as the
	/// selected first item; a nonzero course shows its weight and override boxes only for transfer
	/// grades; course 0, the 'Add Course' item, opens the new-course dialog for the row's year.
	/// </summary>
	protected void ddlCourseName_OnSelectedIndexChanged(object sender, EventArgs e)
	{
		//check if add dialog should be initiated
		Telerik.Web.UI.RadComboBox ddl = (Telerik.Web.UI.RadComboBox)sender;
		GridViewRow gvRow = (GridViewRow)ddl.NamingContainer;

		Label lblYear = (Label)gvRow.FindControl("lblYear");
		Label lblCourseNumDisplay = (Label)gvRow.FindControl("lblCourseNumDisplay");
		Label lblCourseWeight = (Label)gvRow.FindControl("lblCourseWeight_e");
		TextBox txt_credits_attempted_override = (TextBox)gvRow.FindControl("txt_credits_attempted_override");
		TextBox txt_credits_earned_override = (TextBox)gvRow.FindControl("txt_credits_earned_override");
		CheckBox ckbIsTransGrade_e = (CheckBox)gvRow.FindControl("ckbIsTransGrade_e");

		string tConvertCourseNum = ddl.SelectedValue;

		// Both attributes were set by rpt_ItemDataBound when the row entered edit mode and must
		// still be present here.
		string orig_course_name = ddl.Attributes["OrigCourseName"].ToString();
		string orig_course_number = ddl.Attributes["OrigCourseNumber"].ToString();
		string course_year = Convert.ToInt32(lblYear.Text).ToString();

		// Starts from the original course number, so an empty selection keeps the row on its
		// original course.
		int tCourseNum = Convert.ToInt32(orig_course_number);
		if (tConvertCourseNum != "")
		{
			tCourseNum = Convert.ToInt32(ddl.SelectedValue);
		}
		else
		{
			Telerik.Web.UI.RadComboBoxItem li_courseName = new Telerik.Web.UI.RadComboBoxItem();
			li_courseName.Text = orig_course_name;
			li_courseName.Value = orig_course_number;
			li_courseName.Attributes.Add("CourseName", orig_course_name);
			ddl.Items.Insert(0, li_courseName);
			ddl.SelectedIndex = 0;
		}


		// A nonzero course with the transfer box unchecked hides the override boxes.
		if (tCourseNum != 0)
		{
			if (ckbIsTransGrade_e.Checked == true)
			{
				//grab credits of course
				lblCourseWeight.Text = "";
				System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FORMAT(tc.CourseWeight,3) AS CourseWeight " +
										 "FROM " + transcript_courses_table + " tc " +
										 "WHERE tc.CourseNum = " + tCourseNum + " " +
										 "  AND tc.Year = " + course_year + ";");

				if (dt.Rows.Count > 0)
				{
					lblCourseWeight.Text = dt.Rows[0]["CourseWeight"].ToString();
				}
				else
				{
					lblCourseWeight.Text = "";
				}
				txt_credits_earned_override.Visible = true;
				txt_credits_attempted_override.Visible = true;
			}
			else
			{
				txt_credits_earned_override.Visible = false;
				txt_credits_attempted_override.Visible = false;
			}
		}
		else
		{
			// The dialog is reloaded for the row's year before the client opens it, so it proposes
			// numbers for that year.
			LoadNewCourseDialog(course_year);
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>OpenNewCourse_Dialog(1);</script>", false);
		}
	}
	/// <summary>
	/// The override boxes appear only when both the transfer and credit boxes are checked; any
	/// other combination shows the course's stored weight from the transcript courses table
	/// instead.
	/// </summary>
	protected void ckbIsTransGrade_e_OnCheckedChanged(object sender, EventArgs e)
	{
		//grab controls
		CheckBox cbx = (CheckBox)sender;
		GridViewRow gvRow = (GridViewRow)cbx.NamingContainer;

		Label lblYear = (Label)gvRow.FindControl("lblYear");
		Telerik.Web.UI.RadComboBox ddlCourseName = (Telerik.Web.UI.RadComboBox)gvRow.FindControl("ddlCourseName");
		Label lblCourseWeight = (Label)gvRow.FindControl("lblCourseWeight_e");
		TextBox txt_credits_attempted_override = (TextBox)gvRow.FindControl("txt_credits_attempted_override");
		TextBox txt_credits_earned_override = (TextBox)gvRow.FindControl("txt_credits_earned_override");
		CheckBox ckbIsGPA_e = (CheckBox)gvRow.FindControl("ckbIsGPA_e");
		CheckBox ckbIsCredit_e = (CheckBox)gvRow.FindControl("ckbIsCredit_e");

		//hide or show “CREDITS ATTEMPTED”, and “CREDITS EARNED”
		if (cbx.Checked == true && ckbIsCredit_e.Checked == true)
		{
			//Show credits EARNED, ATTEMPTED Override columns
			lblCourseWeight.Visible = false;
			txt_credits_earned_override.Visible = true;
			txt_credits_attempted_override.Visible = true;
		}
		else
		{
			string course_year = Convert.ToInt32(lblYear.Text).ToString();
			int tCourseNum = Convert.ToInt32(ddlCourseName.SelectedValue);

			//grab credits of course
			System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FORMAT(tc.CourseWeight,3) AS CourseWeight " +
						 "FROM " + transcript_courses_table + " tc " +
						 "WHERE tc.CourseNum = " + tCourseNum + " " +
						 "  AND tc.Year = " + course_year + ";");

			if (dt.Rows.Count > 0)
			{
				lblCourseWeight.Text = dt.Rows[0]["CourseWeight"].ToString();
			}
			else
			{
				lblCourseWeight.Text = "";
			}

			lblCourseWeight.Visible = true;
			txt_credits_earned_override.Visible = false;
			txt_credits_attempted_override.Visible = false;
		}
	}
	/// <summary>
	/// Items-requested handler for an edit row's course box; the year comes from the Year attribute
	/// set in rpt_ItemDataBound, and the typed text is cleaned before the search.
	/// </summary>
	protected void ddlCourseName_Init(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
	{
		Telerik.Web.UI.RadComboBox rcb = (Telerik.Web.UI.RadComboBox)sender;
		String year = rcb.Attributes["Year"].ToString();
		System.Data.DataTable dt_courseName = LoadCourseName(year, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
		rcb.DataTextField = "CourseName";
		rcb.DataValueField = "CourseNum";
		rcb.DataSource = dt_courseName;
		rcb.DataBind();
	}
	/// <summary>
	/// Items-requested handler for the add row's course box; the year comes from the add row's own
	/// year list, so a year change is picked up on the next search.
	/// </summary>
	protected void ddlCourseName_Add_Init(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
	{
		Telerik.Web.UI.RadComboBox rcb = (Telerik.Web.UI.RadComboBox)sender;
		GridViewRow currRow = (GridViewRow)rcb.NamingContainer;
		DropDownList ddlYear_add = (DropDownList)currRow.FindControl("ddlYear_add");
		string year = ddlYear_add.SelectedItem.Value;
		System.Data.DataTable dt_courseName = LoadCourseName(year, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
		rcb.DataTextField = "CourseName";
		rcb.DataValueField = "CourseNum";
		rcb.DataSource = dt_courseName;
		rcb.DataBind();
	}
	//New Course Functions

	protected void LoadNewCourseDialog(string yearToUse)
	{
		// Resets the new-course dialog for a year: enables its inputs per edit_allowed, clears
		// them to defaults, binds the year list and selects yearToUse or the session year plus
		// one, loads origination and program-area codes for that year, and fills the proposed
		// course numbers. Wisconsin reporting buildings also get their state course code section
		// set up by fall year.
		short licStateBuildRptState = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

		string eclassStateCode = "";

		lbl_New_add_course.Visible = edit_allowed;
		ddl_New_add_course.Visible = edit_allowed;
		ddl_New_add_course.Enabled = edit_allowed;
		txt_New_course_name.Enabled = edit_allowed;
		txt_New_weight.Enabled = edit_allowed;
		cb_New_gradcredit.Enabled = edit_allowed;
		cb_New_cumgpa.Enabled = edit_allowed;
		ddl_New_divisor.Enabled = edit_allowed;
		ddl_New_grade_scale.Enabled = edit_allowed;

		ddl_course_orig.Enabled = edit_allowed;
		ddl_accreditation_pgm_area.Enabled = edit_allowed;

		//wi ralvobex state course code
		txt_cwcs_course_code.Enabled = edit_allowed;
		rcb_stateCourseCode_WI.Enabled = edit_allowed;
		txt_wiNoApiStateCourseCode.Enabled = edit_allowed;

		//ia coure number
		txt_ia_common_course_number.Visible = edit_allowed;

		btn_New_save_course.Visible = edit_allowed;

		txt_New_course_name.Text = "";
		txt_New_weight.Text = "0.000";
		cb_New_gradcredit.Checked = true;
		cb_New_cumgpa.Checked = true;
		ddl_New_divisor.SelectedIndex = 0;
		ddl_New_grade_scale.SelectedIndex = 0;
		ddl_accreditation_pgm_area.SelectedIndex = 0;

		//load available years
		System.Data.DataTable dt_years = LoadYears();
		ddl_New_years.DataTextField = "SchoolYearDisplay";
		ddl_New_years.DataValueField = "SchoolYear";
		ddl_New_years.DataSource = dt_years;
		ddl_New_years.DataBind();
		// currentYear is the session year, used only when no year ends up selected in the list.
		String currentYear = Convert.ToString(Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]));
		if (yearToUse.Length > 0)
		{
			ddl_New_years.SelectedValue = Convert.ToString(yearToUse);
		}
		else
		{
			ddl_New_years.SelectedValue = Convert.ToString(Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
		}

		// startYear is the selected year, the one a school year ends in; it is lowered by one
		// below to the fall year that names the integrations table and picks the state code input.
		short startYear = Convert.ToInt16(currentYear);
		string selYear = ddl_New_years.SelectedValue;
		if (selYear.Length > 0)
		{
			startYear = Convert.ToInt16(selYear);
		}
		LoadCourseOriginationCodes(startYear.ToString());
		LoadAccreditationProgramAreaCodes(startYear.ToString());

		// Example: a selected year of 2018 gives fall year 2017 and the code '1718'.
		startYear -= 1;
		string currSY = string.Format("{0:00}{1:00}", (startYear % 100), ((startYear + 1) % 100));

		if (ddl_New_years.Items.Count > 0)
		{
			LoadCoursesToAdd();
			// For years up to 2021 the number list starts on the blank item that LoadCoursesToAdd
			// puts first; yearToUse must be numeric here.
			if (Convert.ToInt32(yearToUse) <= 2021)
			{
				ddl_New_add_course.SelectedIndex = 0;
			}
		}
		else
		{
			// With no transcript course years at all, the year list, number list and save button
			// are disabled.
			ddl_New_years.Enabled = false;
			ddl_New_add_course.Enabled = false;
			btn_New_save_course.Enabled = false;
		}

		//add onblur validation to course length
		string twTxtID = txt_New_weight.ClientID;
		// The weight box gets a client-side check on blur that allows at most three decimal
		// places.
		txt_New_weight.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + twTxtID + "', 3);");

		//for iowa make iowa section visible because of iowa specific items
		ph_iowa_specific.Visible = (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA");

		// Only Wisconsin reporting buildings read the integration profile; a failed query leaves
		// the table empty, so the profile stays empty and the section's visibility is not changed.
		if (licStateBuildRptState == (short)GalmeNia.Common_thread_safe.lic_StateRptng.WISCONSIN)
		{
			//find the integration profile
			System.Data.DataTable dt_integrations = new System.Data.DataTable();

			string tableIntegrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", currSY);

			// Only an enabled integration with the vendor ID named in the code is read, and only
			// its Profile column is used.
			string SQLIntegrations = "SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + tableIntegrations + " WHERE IsEnabled=1 AND VendorID=" + (short)ZENRETIXInfiniteCampus_thread_safe.InfiniteCampus_thread_safe.VendorID.WiDpi + ";";
			try
			{
				dt_integrations = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQLIntegrations);
			}
			catch (Exception)
			{
				//we really don't care why
			}

			if (dt_integrations.Rows.Count > 0)
			{
				eclassStateCode = dt_integrations.Rows[0]["Profile"].ToString();
			}


			// With profile 'Public', fall years before 2016 get the plain code box, and 2016 and
			// 2017 get the manual code box with client validation on blur and on save; later years
			// leave these three sections as they already were.
			if (eclassStateCode == "Public")
			{
				//for wisc add api cwcs course code feature
				ph_wisconsin_specific.Visible = true;

				//if less than 2016 make normal cwcs text box visible.
				if (startYear < 2016)
				{
					ph_cwcs_course_code.Visible = true;
					ph_stateCourseCodeApiNotAvailable.Visible = false;
					ph_stateCourseCodeApiAvailable.Visible = false;

					if (edit_allowed == false)
					{
						txt_cwcs_course_code.CssClass = "textbox_readonly";
					}
				}
				else if (startYear >= 2016 && startYear < 2018)
				{
					ph_cwcs_course_code.Visible = false;
					ph_stateCourseCodeApiNotAvailable.Visible = true;
					ph_stateCourseCodeApiAvailable.Visible = false;
					txt_wiNoApiStateCourseCode.Attributes.Add("onblur", "javascript:return ValidateRalvoBexCourseCode()");
					btn_New_save_course.Attributes.Add("onclick", "javascript:return ValidateRalvoBexCourseCode()");
				}

				//make sure the crosswalk table is present, otherwise they need to update
				if (SqlGenericFunctions.TableExists("static_RalvobexToCwcsCourseCodeCrosswalk") == false)
				{
					// A missing crosswalk table shows an alert and returns before the dialog's
					// update panel is refreshed.
					ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('You must update your course table by using Wisconsin - WISEdata - Update Tables and select Update Courses option'); </script>", false);
					return;
				}


			}
		}
		else
		{
			ph_wisconsin_specific.Visible = false;
		}

		//update panel
		update_panel_New_Course.Update();
	}
	/// <summary>
	/// Binds the course origination codes for the given year, text and value taken from the columns
	/// 'text' and 'value'.
	/// </summary>
	protected void LoadCourseOriginationCodes(string school_year_as_of_fall)
	{
		System.Data.DataTable dt = NorleTro.Student.LoadCourseOriginationCodes(school_year_as_of_fall);
		ddl_course_orig.DataTextField = "text";
		ddl_course_orig.DataValueField = "value";
		ddl_course_orig.DataSource = dt;
		ddl_course_orig.DataBind();
	}
	/// <summary>
	/// Binds the accreditation program areas for the given year, in the same text and value form.
	/// </summary>
	protected void LoadAccreditationProgramAreaCodes(string school_year_as_of_fall)
	{
		System.Data.DataTable dt = NorleTro.Student.LoadAccreditationProgramArea(school_year_as_of_fall);
		ddl_accreditation_pgm_area.DataTextField = "text";
		ddl_accreditation_pgm_area.DataValueField = "value";
		ddl_accreditation_pgm_area.DataSource = dt;
		ddl_accreditation_pgm_area.DataBind();
	}
	/// <summary>
	/// Proposes free course identifiers for the dialog's selected year. From 2022 it fills the
	/// number box with the first unused CourseNum from 1 to 999 and the ID box with an unused
	/// UserCourseID from that number plus 5400 up to 6001; earlier years list every unused number
	/// from 600 to 999 in the dropdown.
	/// </summary>
	protected void LoadCoursesToAdd()
	{
		string tYear = ddl_New_years.SelectedValue;
		string transcriptCoursesTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
		System.Data.DataTable dt_GStatic = new System.Data.DataTable();
		System.Data.DataTable dt = new System.Data.DataTable();
		// The year must be numeric; an empty selection would fail to convert here.
		if (Convert.ToInt32(tYear) >= 2022)
		{
			//cwcs not available, sced available
			int buildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
			// Example: tYear 2023 gives '2223', which names that school year's course table for
			// this building.
			string tYear2 = string.Format("{0:00}{1:00}", ((Convert.ToInt32(tYear) -1) % 100), (Convert.ToInt32(tYear) % 100));
			string staticCourseTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", tYear2, buildingNum);
			ddl_New_add_course.Visible = false;
			txt_user_course_id.Visible = true;
			dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT tc.CourseNum " +
						   ", tc.CourseName " +
						   "FROM " + transcriptCoursesTable + " tc " +
						   "WHERE tc.Year = " + tYear + " " +
						   "  AND tc.CourseNum >= " + 1 + " " +
						   "  AND tc.CourseNum <= " + 999 + ";");

			String SQLLoadCourseIds = "SELECT tc.UserCourseID FROM " + transcriptCoursesTable + " tc WHERE Year = " + tYear + ";";
			// When the building's course table exists, its IDs join the transcript IDs, so a
			// proposed ID is unused in both tables.
			if (SqlGenericFunctions.TableExists(staticCourseTable))
			{
				SQLLoadCourseIds = "SELECT c.UserCourseID " +
								   "FROM " + staticCourseTable + "  c " +
								   "UNION " +
								   "SELECT tc.UserCourseID " +
								   "FROM " + transcriptCoursesTable + " tc " +
								   "WHERE Year = " + tYear + ";";
			}
			dt_GStatic = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQLLoadCourseIds);
			

			// Example: with CourseNums 1 and 2 taken, i is 3 and the ID search starts at 5403,
			// taking the first ID used by neither table; when every ID up to 6001 is taken, the
			// next free CourseNum is tried instead.
			for (int i = 1; i <= 999; i++)
			{
				if (dt.Select("CourseNum = " + i).Length == 0)
				{
					txt_course_number.Text = i.ToString();
					// The ID search starts at the course number plus 5400, so different free
					// numbers begin their searches at different IDs.
					int iPlusAdd = i + 5400;

					//look for starting course number and look for an unused userCourseId to use as a unique ID for user courses (5401-5999)
					for (int ii = iPlusAdd; ii <= 6001; ii++)
					{
						if (dt_GStatic.Select("UserCourseID = " + "'" + ii.ToString() + "'").Length == 0)
						{
							txt_user_course_id.Text = ii.ToString();

							return;
						}
					}
				}
			}

		}
		else
		{
			//cwcs available, sced not
			ddl_New_add_course.Visible = true;
			txt_user_course_id.Visible = false; 
			dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT tc.CourseNum " +
						   ", tc.CourseName " +
						   "FROM " + transcriptCoursesTable + " tc " +
						   "WHERE tc.Year = " + tYear + " " +
						   "  AND tc.CourseNum > " + 599 + ";");

			// Clone copies only the columns, so the new list holds just the unused numbers, each
			// shown by its number.
			System.Data.DataTable dt_newlist = dt.Clone();
			for (int i = 600; i <= 999; i++)
			{
				Int32 tCourseNumSearch = Convert.ToInt32(i);

				if (dt.Select("CourseNum = " + tCourseNumSearch).Length == 0)
				{
					System.Data.DataRow dr = dt_newlist.NewRow();
					dr["CourseNum"] = i;
					dr["CourseName"] = i.ToString();
					dt_newlist.Rows.Add(dr);
				}
			}

			ddl_New_add_course.DataTextField = "CourseName";
			ddl_New_add_course.DataValueField = "CourseNum";
			ddl_New_add_course.DataSource = dt_newlist;
			ddl_New_add_course.DataBind();
			ddl_New_add_course.Items.Insert(0, "");
		}

	}
	/// <summary>
	/// Search for Wisconsin state course codes as the user types, limited to 150 rows and using the
	/// cleaned text.
	/// </summary>
	protected void rcb_stateCourseCode_WI_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
	{
		string limit = "LIMIT 150";

		System.Data.DataTable dt_courseList_WI = LoadCourseCodeList_WI(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
		rcb_stateCourseCode_WI.DataTextField = "Description";
		rcb_stateCourseCode_WI.DataValueField = "Code";
		rcb_stateCourseCode_WI.DataSource = dt_courseList_WI;
		rcb_stateCourseCode_WI.DataBind();
		update_panel_New_Course.Update();
	}
	/// <summary>
	/// Searches the crosswalk for the fall year before the selected year, first by description or
	/// code and, when that finds nothing, by the CWCS and SCED code columns. ScedCodes joins the
	/// four code columns with commas, and CONCAT_WS skips those that are NULL.
	/// </summary>
	protected DataTable LoadCourseCodeList_WI(String limit, String expression)
	{
		System.Data.DataTable dt = new System.Data.DataTable();
		String crosswalkTableName = "static_RalvobexToCwcsCourseCodeCrosswalk";

		//get selected year
		short year_right_before_the_selected_dropdown_year = Convert.ToInt16(ddl_New_years.SelectedValue);
		// Example: a selected year of 2020 searches the crosswalk rows for fall year 2019.
		year_right_before_the_selected_dropdown_year -= 1;

		String whereClause = " WHERE (Description like '%" + expression + "%' or Code like '%" + expression + "%') AND YearAsOfFall = " + year_right_before_the_selected_dropdown_year.ToString();

		String SQLString = "SELECT Code " +
							   ", RalvoBexTitle " +
							   ", Description " +
							   ", Rigor " +
							   ", (CASE WHEN IsCareerTechnical = 0 THEN 'N' ELSE 'Y' END) AS CTE " +
							   ", CONCAT_WS (',', CwcsCode " +
							   ", Sced5Code " +
							   ",Sced6Code " +
							   ",Sced7Code) AS ScedCodes " +
						   "FROM " + crosswalkTableName + " " +
						   "" + whereClause + " " +
						   "ORDER BY Description " + limit + ";";

		dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQLString);

		// The second search runs only when the first returned no rows, using the same limit and
		// ordering.
		if (dt.Rows.Count == 0)
		{
			// recheck in cwcs and sced fields
			whereClause = " WHERE (CwcsCode like '%" + expression + "%' " +
						" OR Sced5Code like '%" + expression + "%' " +
						" OR Sced6Code  like '%" + expression + "%' " +
						" OR  Sced7Code  like '%" + expression + "%') AND YearAsOfFall = " + year_right_before_the_selected_dropdown_year.ToString();

			String SQLString2 = " SELECT Code " +
								   ", RalvoBexTitle " +
								   ", Description " +
								   ", Rigor " +
								   ", (CASE WHEN IsCareerTechnical = 0 THEN 'N' ELSE 'Y' END) AS CTE " +
								   ", CONCAT_WS (',', CwcsCode " +
								   ", Sced5Code " +
								   ",Sced6Code " +
								   ",Sced7Code) AS ScedCodes " +
							  "FROM " + crosswalkTableName + " " +
							  "" + whereClause + " " +
							  "ORDER BY Description " + limit + ";";
			dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQLString2);
		}

		return dt;
	}
	/// <summary>
	/// Copies the chosen code's crosswalk details for the fall year into the dialog's labels and
	/// the CWCS code box; an empty selection changes nothing.
	/// </summary>
	protected void rcb_stateCourseCode_WI_IndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
	{
		short year_right_before_the_selected_dropdown_year = Convert.ToInt16(ddl_New_years.SelectedValue);
		year_right_before_the_selected_dropdown_year -= 1;
		if (rcb_stateCourseCode_WI.SelectedValue != "")
		{
			//save off selected text and values before resetting combobox
			hdn_rcb_stateCourseCode_orig_value.Value = rcb_stateCourseCode_WI.SelectedValue;
			rcb_stateCourseCode_WI.Text = rcb_stateCourseCode_WI.SelectedValue;

			string tstate_course_code = GalmeNia.Common_thread_safe.StringCleaner(rcb_stateCourseCode_WI.SelectedValue);

			String crosswalkTableName = "static_RalvobexToCwcsCourseCodeCrosswalk";

			//find information from selected drop down year
			System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ccw.Code " +
						   ", ccw.RalvoBexTitle " +
						   ", ccw.Description " +
						   ", ccw.Rigor " +
						   ", ccw.IsAdvancedPlacement " +
						   ", ccw.IsInternationalBaccalaureate " +
						   ", ccw.IsCareerTechnical " +
						   ", ccw.CwcsCode " +
						   ", ccw.Sced5Code " +
						   ", ccw.Sced6Code " +
						   ", ccw.Sced7Code " +
						   ", ccw.CteCareerPathwayType1 " +
						   ", ccw.CteCareerPathwayType2 " +
						   ", ccw.CteCareerPathwayType3 " +
						   ", ccw.ActiveYear " +
						   ", ccw.Comment " +
						   " FROM " + crosswalkTableName + " ccw " +
						   " WHERE ccw.Code = '" + tstate_course_code + "' AND ccw.YearAsOfFall = " + year_right_before_the_selected_dropdown_year.ToString() + ";");
			// With no crosswalk row for that year the labels keep their earlier text.
			if (dt.Rows.Count > 0)
			{
				lbl_state_course_title_wi.Text = dt.Rows[0]["RalvoBexTitle"].ToString();
				bool isAp = Convert.ToBoolean(dt.Rows[0]["IsAdvancedPlacement"]);
				lbl_ap.Text = (isAp ? "Y" : "N");
				bool isIb = Convert.ToBoolean(dt.Rows[0]["IsInternationalBaccalaureate"]);
				lbl_ib.Text = (isIb ? "Y" : "N");
				bool isCte = Convert.ToBoolean(dt.Rows[0]["IsCareerTechnical"]);
				lbl_cte.Text = (isCte ? "Y" : "N");
				bool activeYear = (dt.Rows[0]["ActiveYear"].ToString() != "");
				bool hasComment = (dt.Rows[0]["Comment"].ToString() != "");
				lbl_rigor.Text = dt.Rows[0]["Rigor"].ToString();
				txt_cwcs_course_code.Text = dt.Rows[0]["CwcsCode"].ToString();
				lbl_sced6_code.Text = dt.Rows[0]["Sced6Code"].ToString();
				lbl_sced7_code.Text = dt.Rows[0]["Sced7Code"].ToString();
				// Example: an empty ActiveYear and the comment 'x' show 'Active Year: ALL
				// Comment: x'.
				lbl_info_wi.Text = (activeYear ? "Active Year: " + dt.Rows[0]["ActiveYear"].ToString() : "Active Year: ALL") + (hasComment ? "   Comment: " + dt.Rows[0]["Comment"].ToString() : "");
			}
		}
	}
	/// <summary>
	/// Saves a new transcript course from the dialog. The number comes from the number box for 2022
	/// and later or the dropdown before that, and a name is required. An existing row with the same
	/// CourseNum and Year is reported as a change by another user and nothing is written; from 2022
	/// a UserCourseID already used by another course is refused.
	/// </summary>
	protected void btn_New_save_course_Click(object sender, EventArgs e)
	{
		string userName = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
		String sysInfoAdminInfoTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
		string transcriptCoursesTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");

		//get course number
		string tYear = ddl_New_years.SelectedValue;
		string course_number = "";
		string courseUserID = "";
		// For 2022 and later the user's own course ID is read and cleaned along with the proposed
		// number.
		if (Convert.ToInt32(tYear) >= 2022)
		{
			course_number = txt_course_number.Text;
			courseUserID = GalmeNia.Common_thread_safe.StringCleaner(txt_user_course_id.Text);
		}
		else
		{
			course_number = ddl_New_add_course.SelectedValue;
		}

		if (course_number != "")
		{
			// Converting through Int32 normalizes the number, so '007' becomes '7'; non-numeric
			// text throws here.
			course_number = Convert.ToInt32(course_number).ToString();
			string tCourseName = txt_New_course_name.Text.Trim();
			int licStateBuildRptState = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;
			//MUST have course name, otherwise do not add
			if (tCourseName != "")
			{
				// The name is cleaned and wrapped in quotes here, ready to be concatenated into
				// the INSERT.
				tCourseName = "'" + GalmeNia.Common_thread_safe.StringCleaner(tCourseName) + "'";
				string courseAlone = "";
				// courseAlone is the text the new item gets in the client dialog callback, in the
				// same 'number - name' form as LoadCourseName.
				if (Convert.ToInt32(tYear) >= 2022) {
					courseAlone = courseUserID + " - " + txt_New_course_name.Text.Trim();
				}
				else
				{
					courseAlone = course_number + " - " + txt_New_course_name.Text.Trim();
				}

				double tCourseWeight = 0;
				// An empty weight saves as 0; any other text must convert to a double.
				if (txt_New_weight.Text == "")
				{
					tCourseWeight = 0;
				}
				else
				{
					tCourseWeight = Convert.ToDouble(txt_New_weight.Text);
				}

				string tCourseDivisor = ddl_New_divisor.SelectedValue;
				bool tGPA = cb_New_cumgpa.Checked;
				bool tGCR = cb_New_gradcredit.Checked;
				string tGrdScaleType = ddl_New_grade_scale.SelectedValue;
				string tOriginOfCourse = ddl_course_orig.SelectedValue;
				string tProgramArea = ddl_accreditation_pgm_area.SelectedValue;

				string ralvobexCourseCode = "0";
				string commonCourseNumber = GalmeNia.Common_thread_safe.StringCleaner(txt_ia_common_course_number.Text);

				// Wisconsin buildings take the state course code from the manual box before 2019
				// and from the combobox from 2019 on; an empty code is stored as '0', as it is for
				// every other state.
				if (licStateBuildRptState == (short)GalmeNia.Common_thread_safe.lic_StateRptng.WISCONSIN)
				{
					if (Convert.ToInt16(tYear) < 2019)
					{
						ralvobexCourseCode = GalmeNia.Common_thread_safe.StringCleaner(txt_wiNoApiStateCourseCode.Text.Trim());
					} else
					{
						ralvobexCourseCode = GalmeNia.Common_thread_safe.StringCleaner(rcb_stateCourseCode_WI.SelectedValue);
					}
					

					if (ralvobexCourseCode == "")
					{
						ralvobexCourseCode = "0";
					}
				}

				//double check to see if data has been updated in between saves, check updatedatetime see if still the same
				//if not update the page and do not allow save
				System.Data.DataTable dtUpDate = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT tc.UpdateDate FROM " + transcriptCoursesTable + " tc WHERE tc.CourseNum = " + course_number + "  AND tc.Year = " + tYear + ";");
				// No row for this CourseNum and Year means the number is still free and the course
				// can be inserted.
				if (dtUpDate.Rows.Count == 0)
				{
					//insert a new one
					if (Convert.ToInt32(tYear) >= 2022)
					{
						//make sure they are not using a course number that exists in sc
						//check for custom table existance
						int buildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
						string tYear2 = string.Format("{0:00}{1:00}", ((Convert.ToInt32(tYear) - 1) % 100), (Convert.ToInt32(tYear) % 100));
						string staticCourseTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", tYear2, buildingNum);

						string SQLUserIdNotInUse = "SELECT tc.CourseNum " +
												   "FROM " + transcriptCoursesTable + " tc " +
												   "WHERE tc.Year = " + tYear + " " +
												   "  AND tc.UserCourseID = '" + courseUserID + "' " +
												   "  AND tc.CourseNum <> " + course_number + " " +
												   "  AND tc.Year  = " + tYear + ";";
						// When the building's course table for that school year exists, its IDs
						// are checked as well as the transcript table's.
						if (SqlGenericFunctions.TableExists(staticCourseTable))
						{
							SQLUserIdNotInUse = "SELECT c.CourseNum " +
												"FROM " + staticCourseTable + " c " +
												"WHERE c.UserCourseID = '" + courseUserID + "' " +
												"  AND c.CourseNum <> " + course_number + " " +
												"UNION " +
												"SELECT tc.CourseNum " +
												"FROM " + transcriptCoursesTable + " tc " +
												"WHERE tc.Year = " + tYear + " " +
												"  AND tc.UserCourseID = '" + courseUserID + "' " +
												"  AND tc.CourseNum <> " + course_number + " " +
												"  AND tc.Year  = " + tYear + ";";
						}

						DataTable dtUserID = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQLUserIdNotInUse);

						// Any other course already using the ID stops the save with an alert,
						// before anything is written.
						if (dtUserID.Rows.Count > 0)
						{
							ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CourseNumberExists", "<script language='javascript'>alert('Please enter a different course number, this one is already being used.'); </script>", false);
							return;
						}

					}
					// IsCourseOnReportCard is always written as 1, and the institution and NCES
					// code as NULL.
					TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + transcriptCoursesTable + " (CourseNum, UserCourseID, Year, CourseName, CourseWeight, Divisor, IsCourseInGPA, IsCourseInGCR, IsCourseOnReportCard, GradingScaleType, CourseSite, AccredProgArea, InstitutionProvidingCourse, NcesCode, RalvoBexCourseCode, CommonCourseNumber, UpdateUsername, UpdateDate) " +
									"VALUES(" + course_number + ", '" + courseUserID + "', " + tYear + "," + tCourseName + "," + tCourseWeight + "," + tCourseDivisor + "," + tGPA + "," + tGCR + ", 1, " + tGrdScaleType + ", " + tOriginOfCourse + ", " + tProgramArea + ", NULL,  NULL, '" + ralvobexCourseCode + "','" + commonCourseNumber + "','" + userName + "', NOW());");

					//refresh current student in db
					System.Data.DataTable dt_AdminInfoForTranscriptLink = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsEnableTransCumLink " +
													   "FROM " + sysInfoAdminInfoTableName + ";");
					// This handler reads the linker setting fresh from the admin table instead of
					// the ViewState property, and recomputes through UseTranscriptDataAll for the
					// new course and year.
					if (Convert.ToBoolean(dt_AdminInfoForTranscriptLink.Rows[0]["IsEnableTransCumLink"].ToString()))
					{

						int selectedYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
						string SQLForDB = HttpContext.Current.Session["currentSQLYear"].ToString();
						int clientBuildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
						int clientNum = Lic_Specs.GetClientNumAsLong();
						int roundGPAToXPlacesClientSetting = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);
						MySql.Data.MySqlClient.MySqlConnection mConn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

						//get and set school years to load and calculate
						int startingSchoolYear = 0;
						int endingSchoolYear = 0;
						if ((2026 - selectedYear) <= 5)
						{
							if ((2026) == selectedYear)
							{
								startingSchoolYear = selectedYear;
								endingSchoolYear = selectedYear;
							}
							else
							{
								startingSchoolYear = selectedYear;
								endingSchoolYear = 2026;
							}
						}
						else
						{
							startingSchoolYear = selectedYear;
							endingSchoolYear = 2026;
						}

						//use a for loop to check rows for gpa from selected year and 5 years later
						for (int i = startingSchoolYear; i <= endingSchoolYear; i++)
						{
							if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
							{
								String x = string.Format("{0:00}{1:00}", (i % 100), ((i + 1) % 100));
								DorneNia.Grades.UseTranscriptDataAll(2, course_number, tYear, i, clientNum, roundGPAToXPlacesClientSetting, clientBuildingNum, x, mConn);
							}
						}
					}

					// The dialog is reloaded for the same year, so the next free numbers are
					// proposed, and the client callback then closes it with the new course's text
					// and number.
					LoadNewCourseDialog(tYear);
					//close out dialog and update transcript info so when it loads, it will have the new course.
					ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>CloseNewCourse_Dialog('" + courseAlone + "', '" + course_number + "'); </script>", false);
				}
				else
				{
					// On a number that is already taken, the dialog is reloaded with fresh numbers
					// before the alert.
					LoadNewCourseDialog(tYear);
					ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
					return;
				}
			}
			else
			{
				LoadNewCourseDialog(tYear);
				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('Please enter a course name.'); </script>", false);
				return;
			}
		}
		else
		{
			LoadNewCourseDialog(tYear);
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('Please select a course number.'); </script>", false);
			return;
		}
	}
	/// <summary>
	/// Refreshes the proposed course numbers for the newly chosen year.
	/// </summary>
	protected void ddl_New_years_SelectedIndexChanged(object sender, EventArgs e)
	{
		LoadCoursesToAdd();
	}

	//Gv attendance grid view "Edit / Update"
	protected void gv_transcript_attendance_RowEditing(object sender, System.Web.UI.WebControls.GridViewEditEventArgs e)
	{
		// Marks this attendance grid's row as the edit row for the rebind; rpt_ItemDataBound sets
		// EditIndex only on the grid whose ClientID matches.
		GridView gv = (GridView)sender;
		gv.EditIndex = e.NewEditIndex;

		__clientID = gv.ClientID.ToString();
		__EditMode = true;
		__EditIndex = e.NewEditIndex;
		GridViewRow gvRow = gv.Rows[gv.EditIndex];

		LoadRepeater();
	}
	/// <summary>
	/// Cancels the attendance edit and rebinds every year read-only.
	/// </summary>
	protected void gv_transcript_attendance_RowCancelingEdit(object sender, System.Web.UI.WebControls.GridViewCancelEditEventArgs e)
	{
		GridView gv = (GridView)sender;
		gv.EditIndex = -1;
		__EditMode = false;
		LoadRepeater();
	}
	/// <summary>
	/// Saves one year's attendance. AutoSequenceID 0 means no record exists yet, so one is inserted
	/// with IsTransferAttendance 1; otherwise the record is updated, and the transfer flag is
	/// forced on when any count differs from the value the row was opened with. Failures show an
	/// alert with the exception message.
	/// </summary>
	protected void gv_transcript_attendance_RowUpdating(object sender, System.Web.UI.WebControls.GridViewUpdateEventArgs e)
	{
		string userName = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
		GridView gv = (GridView)sender;
		GridViewRow currRow = gv.Rows[e.RowIndex];
		Label lbl_AutoSequenceID = (Label)currRow.FindControl("lbl_AutoSequenceID");
		Label lbl_Year = (Label)currRow.FindControl("lbl_Year");
		Label lbl_StuRefNum = (Label)currRow.FindControl("lbl_StuRefNum");
		TextBox txt_days_absent_excused = (TextBox)currRow.FindControl("txt_days_absent_excused");
		TextBox txt_days_absent_unexcused = (TextBox)currRow.FindControl("txt_days_absent_unexcused");
		TextBox txt_days_present = (TextBox)currRow.FindControl("txt_days_present");
		TextBox txt_days_enrolled = (TextBox)currRow.FindControl("txt_days_enrolled");
		TextBox txt_days_tardy_excused = (TextBox)currRow.FindControl("txt_days_tardy_excused");
		TextBox txt_days_tardy_unexcused = (TextBox)currRow.FindControl("txt_days_tardy_unexcused");
		CheckBox cb_IsTransferAttendance_e = (CheckBox)currRow.FindControl("cb_IsTransferAttendance_e");

		//orginal value comparables
		TextBox txt_days_absent_excused_original = (TextBox)currRow.FindControl("txt_days_absent_excused_original");
		TextBox txt_days_absent_unexcused_original = (TextBox)currRow.FindControl("txt_days_absent_unexcused_original");
		TextBox txt_days_present_original = (TextBox)currRow.FindControl("txt_days_present_original");
		TextBox txt_days_enrolled_original = (TextBox)currRow.FindControl("txt_days_enrolled_original");
		TextBox txt_days_tardy_excused_original = (TextBox)currRow.FindControl("txt_days_tardy_excused_original");
		TextBox txt_days_tardy_unexcused_original = (TextBox)currRow.FindControl("txt_days_tardy_unexcused_original");

		try
		{
			//primary variables
			double lblAutoSequenceID = Convert.ToDouble(lbl_AutoSequenceID.Text);
			// Year and AutoSequenceID are read as doubles and written back as their text, e.g.
			// 2020 stays '2020'.
			double lblYear = Convert.ToDouble(lbl_Year.Text);
			long lblStuRefNum = Convert.ToInt64(lbl_StuRefNum.Text);
			// Every count box must hold a number; an empty or non-numeric box throws and ends in
			// the alert.
			double daysAbsentExcused = Convert.ToDouble(txt_days_absent_excused.Text);
			double daysAbsentUnexcused = Convert.ToDouble(txt_days_absent_unexcused.Text);
			// Totals are derived, not typed: 2 excused plus 1.5 unexcused days store 3.5 days
			// absent, and tardies add up the same way.
			double daysAbsentTotal = daysAbsentExcused + daysAbsentUnexcused;
			double daysPresent = Convert.ToDouble(txt_days_present.Text);
			double daysEnrolled = Convert.ToDouble(txt_days_enrolled.Text);
			double daysTardyExcused = Convert.ToDouble(txt_days_tardy_excused.Text);
			double daysTardyUnexcused = Convert.ToDouble(txt_days_tardy_unexcused.Text);
			double daysTardyTotal = daysTardyExcused + daysTardyUnexcused;

			//comparable variables
			double test_daysAbsentExcused = Convert.ToDouble(txt_days_absent_excused_original.Text);
			double test_daysAbsentUnexcused = Convert.ToDouble(txt_days_absent_unexcused_original.Text);
			double test_daysPresent = Convert.ToDouble(txt_days_present_original.Text);
			double test_daysEnrolled = Convert.ToDouble(txt_days_enrolled_original.Text);
			double test_daysTardyExcused = Convert.ToDouble(txt_days_tardy_excused_original.Text);
			double test_daysTardyUnexcused = Convert.ToDouble(txt_days_tardy_unexcused_original.Text);

			bool isTransferAttendance_e = Convert.ToBoolean(cb_IsTransferAttendance_e.Checked);

			string runSQL = "";
			// A zero ID comes from the IFNULL in the attendance query when the year has no
			// attendance record.
			if (lblAutoSequenceID == 0)
			{
				runSQL = "INSERT INTO " + transAttendanceTable + " " +
							 "(StuRefNum, Year, DaysAbsent, DaysAbsentExcused, DaysAbsentUnexcused, DaysTardy, DaysTardyExcused, DaysTardyUnexcused, DaysPresent, DaysEnrolled, IsTransferAttendance, UpdateUsername, UpdateDate) " +
							 "VALUES (" + lblStuRefNum + ", " + lblYear + ", " + daysAbsentTotal + ", " + daysAbsentExcused + ", " + daysAbsentUnexcused + ", " + daysTardyTotal + ", " + daysTardyExcused + ", " + daysTardyUnexcused + ", " + daysPresent + ", " + daysEnrolled + ", 1, '" + userName + "', NOW());";
			}
			else
			{
				//if manual override has even an inkling different value than the ones we calculate we set the flag to true
				//this will allow intervention to not overwrite anything we enter in here, only through the interface will it let us process it
				//else ignore
				if (daysAbsentExcused != test_daysAbsentExcused |
					daysAbsentUnexcused != test_daysAbsentUnexcused |
					daysPresent != test_daysPresent |
					daysEnrolled != test_daysEnrolled |
					daysTardyExcused != test_daysTardyExcused |
					daysTardyUnexcused != test_daysTardyUnexcused)
				{
					isTransferAttendance_e = true;
				}


				runSQL = "UPDATE " + transAttendanceTable + " " +
							 "SET DaysAbsent = " + daysAbsentTotal + " " +
							 "  , DaysAbsentExcused = " + daysAbsentExcused + " " +
							 "  , DaysAbsentUnexcused = " + daysAbsentUnexcused + " " +
							 "  , DaysPresent = " + daysPresent + " " +
							 "  , DaysEnrolled = " + daysEnrolled + " " +
							 "  , DaysTardy = " + daysTardyTotal + " " +
							 "  , DaysTardyExcused = " + daysTardyExcused + " " +
							 "  , DaysTardyUnexcused = " + daysTardyUnexcused + " " +
							 "  , IsTransferAttendance = " + isTransferAttendance_e + " " +
							 "  , UpdateUsername = '" + userName + "' " +
							 "  , UpdateDate = NOW() " +
							 "WHERE AutoSequenceID = " + lblAutoSequenceID + ";";
			}

			// One statement runs for both cases, and the grid leaves edit mode only when it
			// succeeds.
			TelmeLio.DataAccess.RunNonQueryTransaction(runSQL);

			gv.EditIndex = -1;
			__EditMode = false;

			LoadRepeater();
		}
		catch (Exception ex)
		{
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error updating this record. " + ex.Message + "'); </script>", false);
		}
	}
	protected void cb_IsTransferAttendance_e_CheckedChanged(object sender, EventArgs e)
	{

	}
}
