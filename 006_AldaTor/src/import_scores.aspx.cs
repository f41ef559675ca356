/*
 * Lets a teacher upload a comma-separated score file, check it against the gradebook, create
 * assignments that are missing, and then save each student's score. On the first request Page_Load
 * checks access, fills the term list, preselects the teacher's default term and lists the
 * teacher's course sections. btn_analyze_Click parses the upload, keeps it in
 * Session["ImportScores_ImportFileDT"] and binds one gv_analyze row per distinct section, title
 * and due date; gv_analyze_RowDataBound fills each row's category list. btn_import_Click first
 * runs CreateMissingAssignments from those category choices, then rereads the stored table, saves
 * each score and binds per-row outcomes to gv_import. Import depends on analyze having stored the
 * table first, and it clears that table when it finishes.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Text;            
using AldaTor;
using TelmeLio;
using GalmeNia;
using VelleLor;

public partial class import_scores : System.Web.UI.Page {

    protected void Page_Load(object sender, EventArgs e) {
        // Put user code to initialize the page here
        if (!Page.IsPostBack) {
            // Convert.ToInt32 and Convert.ToBoolean turn a missing session value into 0 or false.
            // An empty session therefore passes this check, while a substitute with no
            // gradebook-access flag is redirected. Any nonzero OfficeUserID is also redirected.
            if ((Convert.ToInt32(Session["SubstituteNumber"]) > 0 && Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) == false) || Convert.ToInt32(Session["OfficeUserID"]) != 0) {
                Response.Redirect("~/NotAuth.aspx");
            }
            // LoadPrefs picks a value from the list that LoadTerms binds, so the terms are bound
            // first.
            LoadTerms();
            LoadPrefs();
            update_panel_main.Update();
            // Import stays disabled until btn_analyze_Click has stored a parsed file in session.
            lbl_file.Visible = false;
            btn_import.Enabled = false;
            BuildSchoologyIDs();
        }
    }

    /// <summary>
    /// Binds the current teacher's course sections to gv_schoology_ids. The term comes from the
    /// session's DefaultTermCode, not from ddl_default_term, so changing the drop-down does not
    /// change this grid.
    /// </summary>
    protected void BuildSchoologyIDs() {

        int teacherNum = Gradebook.GetCurrentTeacherNum();
        bool in_includeExamsInCourseMenus = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool filterByFinalGradeableTerm = true;
        int filterByTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        DataTable dt_matching_assignments = Gradebook.LoadTeacherCourseSections(teacherNum, filterByFinalGradeableTerm, filterByTermCode, in_includeExamsInCourseMenus, 0);

        gv_schoology_ids.DataSource = dt_matching_assignments;
        gv_schoology_ids.DataBind();
    }
    /// <summary>
    /// Turns a code of the form "&lt;course&gt;X&lt;section&gt;Y..." into the four-digit building
    /// license number followed by a three-digit course and a two-digit section. For example,
    /// "12X3Y0" with license "7" gives "0007" + "012" + "03" = "000701203". Its last five digits
    /// are the course-and-section form that both button handlers read from the file. The input must
    /// contain X before Y; otherwise Substring or Convert throws. Empty input returns "".
    /// </summary>
    protected string LookupSectionCode(object obj) {
        string schedSectionCode = obj.ToString();
        int Courses = 0, Sections = 0;
        if (schedSectionCode.Length > 0) {
            String str = schedSectionCode;
            int idxX = str.IndexOf("X");
            int tmpX = idxX + 1;
            int idxY = str.IndexOf("Y");

            Courses = Convert.ToInt32(str.Substring(0, idxX));
            Sections = Convert.ToInt32(str.Substring(tmpX, idxY - tmpX));
            schedSectionCode = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(4, '0') +
                    Courses.ToString().PadLeft(3, '0') + Sections.ToString().PadLeft(2, '0');

        } else {
            schedSectionCode = "";
        }
        return schedSectionCode;
    }
    protected void LoadPrefs() {
        // Both table names are resolved for the current academic year before the query is built.
        string TeacherPrefs_Table = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
        string SysInfoTeachers_Table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string query = "SELECT p.TeacherNumber , p.DefaultTermCode " +
                "FROM " + TeacherPrefs_Table + " p JOIN " + SysInfoTeachers_Table + " t " +
                "ON p.TeacherNumber = t.TeacherNumber " +
                "WHERE t.TeacherNumber = " + Gradebook.GetCurrentTeacherNum().ToString() + ";";
        // Rows[0] requires the teacher to have a preferences row; with none, this throws before
        // the drop-down is set.
        String DefaultTermCode = DataAccess.RunSqlQuerywithDataTable(query).Rows[0]["DefaultTermCode"].ToString();
        // LoadTerms lists only codes 2 through 16, so 1 and 17 are mapped to 3 to give
        // SelectedValue a code that exists in the list.
        if (DefaultTermCode == "1"||DefaultTermCode == "17") {
            DefaultTermCode = "3";
        }
        ddl_default_term.SelectedValue = DefaultTermCode;
    }
    protected void LoadTerms() {
        string Table = "Static_Terms";
        DataTable dt;
        // The IN list fixes which terms the teacher can import into; LoadPrefs has to map any
        // default outside it.
        string query = "SELECT TermCode , TermCodeDescLong FROM " + Table + " WHERE TermCode " +
                "IN (2,3,4,5,6,7,8,9,10,11,12,13,14,15,16);";
        dt = DataAccess.RunSqlQuerywithDataTable(query);

        ddl_default_term.DataSource = dt;
        ddl_default_term.DataValueField = "TermCode";
        ddl_default_term.DataTextField = "TermCodeDescLong";
        ddl_default_term.DataBind();
    }

    /// <summary>
    /// Runs CreateMissingAssignments first, so rows given a category in the analyze grid have
    /// assignments before the score loop looks them up. Without it, those rows would report "No
    /// matching assignment found".
    /// </summary>
    protected void btn_import_Click(object sender, EventArgs e) {

        CreateMissingAssignments();

        String st_students_table = SqlTableDefinitions.GetAYearTablename("Students");
        String st_sched_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        DataTable dt_import;
        // Set by btn_analyze_Click. Its columns are positional, in the field order declared by
        // that handler's class builder.
        dt_import = (DataTable)Session["ImportScores_ImportFileDT"];

        if (dt_import.Rows.Count > 0) { // if there are rows to process... 
                                        // read from the rows
            int in_FirstName = 1;
            // Positions 1, 2 and 8 to 13 match First_Name, Last_Name and Section_Code through
            // Grading_Category in that builder.
            int in_LastName = 2;
            int in_SectionCode = 8;
            int in_Assignment_Title = 9;
            int in_Assignment_Due_Date = 10;
            int in_Max_Points = 11;
            int in_Grade = 12;
            int in_Grading_Category = 13;

            // contruct a datagrid to display the results as we store the data
            DataTable dt_results = new DataTable();
            DataTable dt_students = new DataTable();
            DataRow results_dr;
            DataColumn col;

            // Last Name
            col = new DataColumn();
            // Every results column is a plain string, so outcomes and file values are shown as
            // they were read.
            col.DataType = Type.GetType("System.String");
            col.ColumnName = "Last Name";
            dt_results.Columns.Add(col);

            // First Name
            col = new DataColumn();
            col.DataType = Type.GetType("System.String");
            col.ColumnName = "First Name";
            dt_results.Columns.Add(col);

            // SectionCode
            col = new DataColumn();
            col.DataType = Type.GetType("System.String");
            col.ColumnName = "Section Code";
            dt_results.Columns.Add(col);

            // Assignment_Title
            col = new DataColumn();
            col.DataType = Type.GetType("System.String");
            col.ColumnName = "Assignment Title";
            dt_results.Columns.Add(col);

            // Assignment_Due_Date
            col = new DataColumn();
            col.DataType = Type.GetType("System.String");
            col.ColumnName = "Assignment Due Date";
            dt_results.Columns.Add(col);

            // Max_Points
            col = new DataColumn();
            col.DataType = Type.GetType("System.String");
            col.ColumnName = "Max Points";
            dt_results.Columns.Add(col);

            // Grade
            col = new DataColumn();
            col.DataType = Type.GetType("System.String");
            col.ColumnName = "Grade";
            dt_results.Columns.Add(col);

            // Result
            col = new DataColumn();
            col.DataType = Type.GetType("System.String");
            col.ColumnName = "Result";
            dt_results.Columns.Add(col);

            // The chosen term decides which term's assignments are matched and which term the
            // scores are saved under.
            int term_code = Convert.ToInt32(ddl_default_term.SelectedValue);

            foreach (DataRow dr in dt_import.Rows) {
                #region Data From File
                // pull those out of the columns we parsed above
                string st_first_name = dr[in_FirstName].ToString().Replace("\"", "");
                string st_last_name = dr[in_LastName].ToString().Replace("\"", "");
                // Padding to five makes short codes usable. For example, "1203" becomes "01203",
                // which gives course 12 and section 3.
                string st_section_code = dr[in_SectionCode].ToString().Replace("\"", "").PadLeft(5, '0');
                string st_assignment_title = dr[in_Assignment_Title].ToString().Replace("\"", "");
                // The same 128-character cut is made in btn_analyze_Click, so both passes look up
                // the same title.
                if (st_assignment_title.Length > 128) {
                    st_assignment_title = st_assignment_title.Substring(0, 128);
                }
                string st_assignment_due_date = dr[in_Assignment_Due_Date].ToString().Replace("\"", "");
                string st_max_points = dr[in_Max_Points].ToString().Replace("\"", "");
                string st_grade = dr[in_Grade].ToString().Replace("\"", "");
                string st_grade_category = dr[in_Grading_Category].ToString().Replace("\"", "");

                int Courses = 0;
                int Sections = 0;

                // After padding, the length is always at least five, so an empty code becomes
                // "00000" and yields course 0. Longer codes such as "000701203" use only their
                // last five digits. A non-numeric code makes Convert.ToInt16 throw, which ends the
                // whole click.
                if (st_section_code.Length >= 5) {
                    Courses = Convert.ToInt16(st_section_code.Substring(st_section_code.Length - 5, 3));
                    Sections = Convert.ToInt16(st_section_code.Substring(st_section_code.Length - 2));
                }

                string st_assignment_date = "";
                if (st_assignment_due_date.Length > 0) {
                    // Normalizes the date to the server culture's short date, matching the form
                    // btn_analyze_Click put in the grid labels. An unparseable date throws.
                    st_assignment_date = Convert.ToDateTime(st_assignment_due_date).ToShortDateString();
                }
                #endregion

                results_dr = dt_results.NewRow();
                results_dr["First Name"] = st_first_name;
                results_dr["Last Name"] = st_last_name;
                results_dr["Section Code"] = st_section_code;
                results_dr["Assignment Title"] = st_assignment_title;
                results_dr["Assignment Due Date"] = st_assignment_date;
                results_dr["Max Points"] = st_max_points;
                results_dr["Grade"] = st_grade;

                // A course of 0 is reported without any database lookup.
                if (Courses == 0) {
                    results_dr["Result"] = "Invalid SectionCode.";
                } else {
                    // Finds students in the current building by exact first and last name who are
                    // scheduled in this course and section. DISTINCT collapses several schedule
                    // rows for one student into a single match. Names go through StringCleaner
                    // before being placed in the SQL text.
                    String query = "SELECT DISTINCT s.StuRefNum, s.StudentID, s.LastName, s.FirstName " +
                            "FROM " + st_students_table + " s " +
                            "JOIN " + st_sched_table + " sg ON sg.StuRefNum=s.StuRefNum " +
                            "WHERE s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + 
                            " AND s.FirstName='" + Common_thread_safe.StringCleaner(st_first_name) + "' " +
                            "AND s.LastName='" + Common_thread_safe.StringCleaner(st_last_name) + "' " +
                            "AND sg.Courses=" + Courses.ToString() + " AND sg.Sections=" + Sections.ToString() + ";";
                    DataTable dt_stu = DataAccess.RunSqlQuerywithDataTable(query);

                    // Identical names in one section cannot be told apart, so no score is saved.
                    if (dt_stu.Rows.Count > 1) {
                        results_dr["Result"] = "More than one student matched criteria";
                    } else if (dt_stu.Rows.Count == 1) { // found the student
                        // The grid shows the database spelling of the matched student's name
                        // rather than the file's.
                        results_dr["Last Name"] = dt_stu.Rows[0]["LastName"].ToString();
                        results_dr["First Name"] = dt_stu.Rows[0]["FirstName"].ToString();
                        DataTable courseAssignments = Gradebook.GetCourseAssignmentsMatchingNameAndDate(Gradebook.GetCurrentTeacherNum(),
                                                                                Courses, Sections, term_code, 
                                                                                st_assignment_title, st_assignment_date);
                        // A score is saved only when exactly one assignment in this section and
                        // term matches the title and date.
                        if (courseAssignments.Rows.Count == 1) {
                            // only continue if the record exists...
                            string categoryID = courseAssignments.Rows[0]["CategoryID"].ToString();
                            string assignmentID = courseAssignments.Rows[0]["AssignmentID"].ToString();
                            long stuRefNum = Convert.ToInt64(dt_stu.Rows[0]["StuRefNum"]);
                            // For example, category 5 and assignment 42 give "score_5X42Y0".
                            string postBackKey = "score_" + categoryID + "X" + assignmentID + "Y0";
                            string gradeType = "C";
                            string gradeComment = "";
                            string grade = st_grade;
                            // Only "Excused" and "Missing" are translated, to "X" and "MI". Every
                            // other value is passed through unchanged, except "-", which is
                            // rejected.
                            if (grade == "Excused") {
                                grade = "X";
                            } else if (grade == "Missing") {
                                grade = "MI";
                            }
                            if (grade == "-") {
                                results_dr["Result"] = "Unrecognized score.";
                            } else {
                                // Every imported score uses grade type "C" and an empty comment.
                                bool success = Gradebook.LowLvl_SaveScore(stuRefNum, postBackKey, Courses, Sections, term_code, gradeType, gradeComment, grade);
                                if (success) {
                                    results_dr["Result"] = "Updated Score.";
                                } else {
                                    results_dr["Result"] = "An error occurred updating the score.";
                                }
                            }
                        } else if (courseAssignments.Rows.Count > 1) {
                            results_dr["Result"] = "More than one matching assignment found.  Unable to update the score.";
                        } else {
                            results_dr["Result"] = "No matching assignment found.  Unable to update the score.";
                        }
                    } else {
                        results_dr["Result"] = "No student matched criteria in Course #" + Courses.ToString() + ", SectionID " + Sections.ToString() + ".";
                    }
                }
                // A row is added for every file row whatever the outcome, so gv_import lines up
                // one-to-one with the upload.
                dt_results.Rows.Add(results_dr);
            }
            gv_import.DataSource = dt_results;
            gv_import.DataBind();
        }
        // Dropping the stored table and restoring the upload controls means another import needs a
        // new analyze step. This reset also runs when the file had no data rows.
        Session["ImportScores_ImportFileDT"] = null;
        lbl_file.Text = "";
        lbl_file.Visible = false;
        btn_import.Enabled = false;
        FileUpload1.Visible = true;
        btn_analyze.Enabled = true;
        gv_import.Visible = true;
        gv_analyze.Visible = false;
    }

    /// <summary>
    /// Fills each analyze row's category list from the hidden values btn_analyze_Click wrote:
    /// course, section, whether categories exist, whether the list is editable and a preselected
    /// category. Categories are fetched once per row.
    /// </summary>
    protected void gv_analyze_RowDataBound(object sender, GridViewRowEventArgs e) {
        if (e.Row.RowType == DataControlRowType.DataRow) {
            if (e.Row.DataItem == null) {
                return;
            }
            DropDownList ddl_category = (DropDownList)e.Row.FindControl("ddl_category");
            int term_code = Convert.ToInt32(ddl_default_term.SelectedValue);
            int courseNum = Convert.ToInt16(DataBinder.Eval(e.Row.DataItem, "course_number"));
            int sectionId = Convert.ToInt16(DataBinder.Eval(e.Row.DataItem, "course_section_id"));
            // categories_exist is false for invalid section codes and for sections with no
            // categories.
            bool categories_exist = Convert.ToBoolean(DataBinder.Eval(e.Row.DataItem, "categories_exist"));
            bool enable_category_ddl = Convert.ToBoolean(DataBinder.Eval(e.Row.DataItem, "enable_category_ddl"));
            string categoryId = Convert.ToString(DataBinder.Eval(e.Row.DataItem, "categoryID"));
            // The list is hidden before it is bound, so its SelectedValue stays empty and
            // CreateMissingAssignments skips the row.
            if (!categories_exist) {
                ddl_category.Visible = false;
                return;
            }
            DataTable dt_categories = Gradebook.GetCourseCategories(Gradebook.GetCurrentTeacherNum(),courseNum,sectionId,term_code);

            ddl_category.DataSource = dt_categories;
            ddl_category.DataTextField = "CategoryName";
            ddl_category.DataValueField = "CategoryID";
            ddl_category.DataBind();
            // The "(none)" item has an empty value, which CreateMissingAssignments treats as
            // "create nothing".
            ddl_category.Items.Insert(0,new ListItem("(none)",""));
            // categoryID holds an existing assignment's category or a category whose name matched
            // the file; otherwise "(none)" stays selected.
            if (categoryId != "")
                ddl_category.SelectedValue = categoryId;
            // Existing assignments get a locked list showing their category, and
            // CreateMissingAssignments skips disabled lists.
            if (!enable_category_ddl) {
                ddl_category.Enabled = false;
            }
            
        }
    }

    /// <summary>
    /// Walks gv_analyze as posted back and relies on its rows and template controls still being
    /// present. For each row with an enabled, non-empty category choice, it creates the assignment
    /// unless one already matches the title and date.
    /// </summary>
    protected void CreateMissingAssignments() {
        foreach (GridViewRow gvr in gv_analyze.Rows) {
            DropDownList ddl = (DropDownList)gvr.FindControl("ddl_category");
            if (ddl == null) {
                continue; // there are no categories...
            }
            String categoryId = ((DropDownList)gvr.FindControl("ddl_category")).SelectedValue;
            if(categoryId == ""||!ddl.Enabled){
                continue;
            }
            int term_code = Convert.ToInt32(ddl_default_term.SelectedValue);
            Label lbl_assignment_title = (Label)gvr.FindControl("lbl_assignment_title");
            Label lbl_assignment_description = (Label)gvr.FindControl("lbl_assignment_description");
            Label lbl_assignment_due_date = (Label)gvr.FindControl("lbl_assignment_due_date");
            Label lbl_max_points = (Label)gvr.FindControl("lbl_max_points");
            HiddenField hdn_course_number=(HiddenField)gvr.FindControl("hdn_course_number");
            HiddenField hdn_course_section_id=(HiddenField)gvr.FindControl("hdn_course_section_id");
            // Checks existence again at import time. Any match, even more than one, skips the row,
            // so choosing a category on an ambiguous row creates nothing.
            DataTable dt = Gradebook.GetCourseAssignmentsMatchingNameAndDate(Gradebook.GetCurrentTeacherNum(), Convert.ToInt32(hdn_course_number.Value),Convert.ToInt32(hdn_course_section_id.Value), term_code, lbl_assignment_title.Text, lbl_assignment_due_date.Text);
            if (dt.Rows.Count > 0) {
                continue;
            }
            string result;
            // Builds the new assignment from the row's labels and the selected category.
            Gradebook.AddOrUpdateGradeBookAssignment("0.0",
                                lbl_assignment_due_date.Text,
                                lbl_max_points.Text,
                                "0",
                                lbl_assignment_title.Text,
                                lbl_assignment_description.Text,
                                categoryId,
                                "0",
                                out result
                                );
        }
    }

    /// <summary>
    /// Reads the whole upload, parses it into a table of 14 string fields and stores that in
    /// session for btn_import_Click. It then builds a preview with one row per distinct section
    /// code, title and due date, showing whether each assignment exists and offering categories for
    /// new ones.
    /// </summary>
    protected void btn_analyze_Click(object sender, EventArgs e) {

        String st_students_table = SqlTableDefinitions.GetAYearTablename("Students");

        // is there a file?
        if (FileUpload1.HasFile) {
            // The buffer is sized from the posted ContentLength, and the whole file is held in
            // memory.
            int iFileSize = FileUpload1.PostedFile.ContentLength;
            Byte[] bInput = new Byte[iFileSize];

            // read the file into the array of bytes
            FileUpload1.FileContent.Read(bInput, 0, iFileSize);

            // generate a string representation of it so that we can throw it at the CSV convertor
            String sTmp = System.Text.ASCIIEncoding.ASCII.GetString(bInput);

            // setup a template to build the data accordingly
            FileHelpers.Dynamic.DelimitedClassBuilder cb = new FileHelpers.Dynamic.DelimitedClassBuilder("StudentResult", ",");
            // The first line is treated as a header and skipped; blank lines produce no rows.
            cb.IgnoreEmptyLines = true;
            cb.IgnoreFirstLines = 1;
            // Field order fixes the column positions, 0 to 13, that both button handlers index.
            // Every field takes optional quotes, and later code also strips any remaining quote
            // characters.
            cb.AddField("Unique_User_ID", typeof(string));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("First_Name", typeof(string));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("Last_Name", typeof(string));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("Email", typeof(string));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("Course_Name", typeof(string));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("Course_Code", typeof(string));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("Department_Code", typeof(string));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("Section_Name", typeof(string));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("Section_Code", typeof(string));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("Assignment_Title", typeof(string));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("Assignment_Due_Date", typeof(string));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("Max_Points", typeof(string));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("Grade", typeof(string));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("Grading_Category", typeof(string));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            // use the bytes (sTmp) to build the datatable (dt_import)
            DataTable dt_import = TextUtilities.StringToDataTable(sTmp, cb.CreateRecordClass());

            // Kept in session so the import postback can reuse the parsed rows without a new
            // upload.
            Session["ImportScores_ImportFileDT"] = dt_import;

            // Switches the page to the import stage: the file name is shown, upload and analyze
            // are disabled, and import is enabled.
            lbl_file.Text = FileUpload1.FileName;
            lbl_file.Visible = true;
            btn_import.Enabled = true;
            FileUpload1.Visible = false ;
            btn_analyze.Enabled = false;

            if (dt_import.Rows.Count > 0) { // if there are rows to process... 
                // read from the rows
                int in_FirstName = 1;
                int in_LastName = 2;
                int in_SectionCode = 8;
                int in_Assignment_Title = 9;
                int in_Assignment_Due_Date = 10;
                int in_Max_Points = 11;
                int in_Grade = 12;
                int in_Grading_Category = 13;

                // contruct a datagrid to display the results as we store the data
                DataTable dt_results = new DataTable();
                DataTable dt_students = new DataTable();
                DataRow results_dr;
                DataColumn col;

                // SectionCode
                col = new DataColumn();
                col.DataType = Type.GetType("System.String");
                col.ColumnName = "SectionCode";
                dt_results.Columns.Add(col);

                // Assignment_Title
                col = new DataColumn();
                col.DataType = Type.GetType("System.String");
                col.ColumnName = "AssignmentTitle";
                dt_results.Columns.Add(col);

                // Grading_Category
                col = new DataColumn();
                col.DataType = Type.GetType("System.String");
                col.ColumnName = "Category";
                dt_results.Columns.Add(col);

                // Assignment_Due_Date
                col = new DataColumn();
                col.DataType = Type.GetType("System.String");
                col.ColumnName = "AssignmentDueDate";
                dt_results.Columns.Add(col);

                // Max_Points
                col = new DataColumn();
                col.DataType = Type.GetType("System.String");
                col.ColumnName = "MaxPoints";
                dt_results.Columns.Add(col);
                
                // Result
                col = new DataColumn();
                col.DataType = Type.GetType("System.String");
                col.ColumnName = "Result";
                dt_results.Columns.Add(col);

                // course_number
                col = new DataColumn();
                col.DataType = Type.GetType("System.String");
                col.ColumnName = "course_number";
                dt_results.Columns.Add(col);
                
                // course_section_id
                col = new DataColumn();
                col.DataType = Type.GetType("System.String");
                col.ColumnName = "course_section_id";
                dt_results.Columns.Add(col);
                
                // categories_exist
                col = new DataColumn();
                col.DataType = Type.GetType("System.Boolean");
                col.ColumnName = "categories_exist";
                dt_results.Columns.Add(col);
                
                // enable_category_ddl
                col = new DataColumn();
                col.DataType = Type.GetType("System.Boolean");
                col.ColumnName = "enable_category_ddl";
                dt_results.Columns.Add(col);
                
                // categoryID
                col = new DataColumn();
                col.DataType = Type.GetType("System.String");
                col.ColumnName = "categoryID";
                dt_results.Columns.Add(col);
                
                // Each assignment appears once in the preview. For example, 30 students' scores on
                // one assignment make 30 file rows but only one grid row, because the other 29
                // break this constraint and are dropped by the catch around Rows.Add.
                UniqueConstraint uniqueConstraint =
                    new UniqueConstraint(new DataColumn[]{dt_results.Columns["SectionCode"],
                        dt_results.Columns["AssignmentTitle"],dt_results.Columns["AssignmentDueDate"]});
                dt_results.Constraints.Add(uniqueConstraint);
                int term_code = Convert.ToInt32(ddl_default_term.SelectedValue);

                foreach (DataRow dr in dt_import.Rows) {
                    #region Data From File
                    // pull those out of the columns we parsed above
                    string st_first_name = dr[in_FirstName].ToString().Replace("\"", "");
                    string st_last_name = dr[in_LastName].ToString().Replace("\"", "");
                    // Section code, title and date are parsed exactly as btn_import_Click parses
                    // them, so the preview and the import agree on keys.
                    string st_section_code = dr[in_SectionCode].ToString().Replace("\"", "").PadLeft(5, '0');
                    string st_assignment_title = dr[in_Assignment_Title].ToString().Replace("\"", "");
                    if (st_assignment_title.Length > 128) {
                        st_assignment_title = st_assignment_title.Substring(0, 128);
                    }
                    string st_assignment_due_date = dr[in_Assignment_Due_Date].ToString().Replace("\"", "");
                    string st_max_points = dr[in_Max_Points].ToString().Replace("\"", "");
                    string st_grade = dr[in_Grade].ToString().Replace("\"", "");
                    string st_grade_category = dr[in_Grading_Category].ToString().Replace("\"", "");

                    int Courses = 0;
                    int Sections = 0;

                    if (st_section_code.Length >= 5) {
                        Courses = Convert.ToInt16(st_section_code.Substring(st_section_code.Length - 5, 3));
                        Sections = Convert.ToInt16(st_section_code.Substring(st_section_code.Length - 2));
                    }

                    string st_assignment_date = "";
                    if (st_assignment_due_date.Length > 0) {
                        st_assignment_date = Convert.ToDateTime(st_assignment_due_date).ToShortDateString();
                    }
                    #endregion

                    results_dr = dt_results.NewRow();
                    results_dr["SectionCode"] = st_section_code;
                    results_dr["AssignmentTitle"] = st_assignment_title;
                    results_dr["AssignmentDueDate"] = st_assignment_date;
                    results_dr["MaxPoints"] = st_max_points;
                    // Course and section are stored for gv_analyze_RowDataBound and the grid's
                    // hidden fields.
                    results_dr["course_number"] = Courses;
                    results_dr["course_section_id"] = Sections;
                    // By default the category list is shown and editable, with nothing
                    // preselected.
                    results_dr["categories_exist"] = true;
                    results_dr["enable_category_ddl"] = true;
                    results_dr["categoryID"] = "";

                    // With course 0, no lookups run and the category list is hidden.
                    if (Courses == 0) {
                        results_dr["Result"] = "Invalid SectionCode.";
                        results_dr["categories_exist"] = false;
                    } else {
                        DataTable courseAssignments = Gradebook.GetCourseAssignmentsMatchingNameAndDate(Gradebook.GetCurrentTeacherNum(),
                                                                                Courses, Sections, term_code,
                                                                                st_assignment_title, st_assignment_date);
                        // Exactly one match means the assignment exists. Locking the list stops
                        // CreateMissingAssignments from creating a duplicate.
                        if (courseAssignments.Rows.Count == 1) {
                            // only continue if the record exists...
                            string categoryId = courseAssignments.Rows[0]["CategoryID"].ToString();
                            results_dr["Result"] = "Existing Assignment.";
                            results_dr["enable_category_ddl"] = false;
                            results_dr["categoryID"] = categoryId;
                        } else if (courseAssignments.Rows.Count > 1) {
                            results_dr["Result"] = "More than one matching assignment found.";
                        } else {
                            DataTable dt_categories = Gradebook.GetCourseCategories(Gradebook.GetCurrentTeacherNum(), Courses, Sections, term_code);

                            // With no categories there is nothing to attach a new assignment to,
                            // so the list is hidden.
                            if (dt_categories.Rows.Count == 0) {
                                results_dr["Result"] = "No categories exist for Section Code.";
                                results_dr["categories_exist"] = false;
                            } else {
                                results_dr["Result"] = "Select category to create new assignment.";
                                // Preselects the category named in the file's Grading_Category
                                // column when one matches exactly.
                                String result = FindCategoryByName(st_grade_category, dt_categories);
                                if (result != "0") {
                                    results_dr["categoryID"] = result;
                                }
                            }
                        }
                    }
                    // Any exception from Add is swallowed, which includes the unique-constraint
                    // rejections of repeated assignments.
                    try {
                        dt_results.Rows.Add(results_dr);
                    } catch {}
                }
                // Binding raises gv_analyze_RowDataBound once per row, which fills the category
                // lists.
                gv_analyze.DataSource = dt_results;
                gv_analyze.DataBind();
            }
            // The preview replaces any earlier import results.
            gv_import.Visible = false;
            gv_analyze.Visible = true;
        } else {
            // With no file chosen, both grids are hidden and the page stays in the upload stage.
            gv_import.Visible = false;
            gv_analyze.Visible = false;
        }
    }

    /// <summary>
    /// Returns the ID of the first category whose name equals in_categoryName exactly, including
    /// case, or "0" when none does. For example, "Quizzes" does not match "quizzes". Callers treat
    /// "0" as no match.
    /// </summary>
    protected String FindCategoryByName(String in_categoryName, DataTable in_dt_categories) {
        String result = "0";
        foreach (DataRow dr_categories in in_dt_categories.Rows) {
            if (dr_categories["CategoryName"].ToString().Equals(in_categoryName)) {
                result = dr_categories["CategoryID"].ToString();
                break;
            }
        }
        return result;
    }
}
