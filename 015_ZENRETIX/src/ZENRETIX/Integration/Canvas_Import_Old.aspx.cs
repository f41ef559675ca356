/*
 * Imports gradebook scores from an uploaded comma-separated file in two postbacks.
 * btn_analyze_Click parses the upload with a FileHelpers dynamic record class and stores the raw
 * rows in Session["ImportScores_ImportFileDT"]. It then lists each distinct assignment with a
 * result and a category drop-down, which gv_analyze_RowDataBound fills. btn_import_Click first
 * calls CreateMissingAssignments, which reads the posted analyze grid and creates the assignments
 * flagged as new. It then walks every raw row, matches a student and an assignment, saves the
 * score, shows each outcome in gv_import, and clears the session table, so each import needs a
 * fresh analyze.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Security.Principal;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FileHelpers;
using GalmeNia;

namespace ZENRETIX.Integration
{
    public partial class Canvas_Import_Old : System.Web.UI.Page
    {
        public const string ExemptScore = "99999";
        public const string LateExemptScore = "99998";
        public const string LateIncludedScore = "99997";
        public const string MissingExemptScore = "99996";
        public const string MissingIncludedScore = "99995";
        public const string HandedIn_ExemptScore = "99994";
        public const string PendingScore = "99993";
        public const string IncompleteScore = "99992";


        /// <summary>
        /// Only the first GET sets up the page: the file label is hidden and import is disabled, so
        /// a file must be analyzed before import is possible. On later postbacks the button
        /// handlers set these controls.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // initialize page
                update_panel_main.Update();

                lbl_file.Visible = false;
                btn_import.Enabled = false;


            }
        }

        /// <summary>
        /// Second step of the import. It expects Session["ImportScores_ImportFileDT"] to hold the
        /// table stored by btn_analyze_Click. CreateMissingAssignments runs before any score is
        /// matched, so assignments approved on the analyze grid already exist when the lookup by
        /// title below runs.
        /// </summary>
        protected void btn_import_Click(object sender, EventArgs e)
        {
            // this does the work of actually importing the file...

            CreateMissingAssignments();

            // The school year in the session and the building license number choose which
            // year-specific and building-specific tables the queries below read.
            string cur_year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

            int lic = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", cur_year);
            string gradeTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", cur_year);
            var termDatesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", cur_year, lic);
            var termDescTable = "Static_Terms";
            var scheduleTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", cur_year, lic);
            
            // Term rows come back ordered by TermCode. The start and end dates are formatted as
            // month/day/year text without leading zeros, so Convert.ToDateTime can parse them in
            // the term loop below.
            DataTable dtTermDates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT td.TermCode, tc.TermCodeDesc, Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate, Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate FROM " + termDatesTable + " td JOIN " + termDescTable + " tc ON tc.TermCode = td.TermCode ORDER BY td.TermCode");


            // users will want to see invalid record error...
            DataTable importFileDT = (DataTable)Session["ImportScores_ImportFileDT"];

            // With an empty table nothing is matched and gv_import keeps its old data, but the
            // session and the controls are still reset at the end of the method.
            if (importFileDT.Rows.Count > 0)
            {
                // define column indexes...

                int iUser_id = 0;
                // These positions follow the field order declared in btn_analyze_Click: user_id 0,
                // first_name 1, last_name 2, course_name 4, section_id 5, assignment_title 7,
                // assignment_date 8, score 9, max_points 10, category_name 11. Positions 3
                // (course_id) and 6 (term_id) are not read here.
                int iFirst_name = 1;
                int iLast_name = 2;
                int iCourse_Name = 4;
                int iSection_id = 5;
                int iAssignment_Title = 7;
                int iAssignment_Date = 8;
                int iMax_points = 10;
                int iScore = 9;
                int iCategory = 11;
                if (iUser_id != -1 && iFirst_name != -1 && iLast_name != -1 && iSection_id != -1 && iAssignment_Title != -1 && iAssignment_Date != -1 && iScore != -1 && iMax_points != -1 && iCourse_Name != -1 && iCategory != -1)
                {
                    string student_user_id;
                    string assignment_title, assignment_due_date, section_name, student_first_name, student_last_name;
                    string section_id, score, maxpoints;

                    // One result row per imported score. sortOrder, grade_term_code and Max Points
                    // are only used for sorting and are removed before binding.
                    DataTable mydt = new DataTable();

                    DataRow dr;
                    mydt.Columns.Add(new DataColumn("User ID", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("Full Name", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("InternalCourseNumber", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("Course Name", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("Section ID", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("Assignment Title", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("Assignment Due Date", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("Max Points", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("Score", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("Result", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("grade_term_code", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("sortOrder", System.Type.GetType("System.Int32")) { });

                    // Loaded once and searched for each row with Select on CourseNumber and
                    // SectionID. It supplies InternalCourseNumber and the candidate grade terms
                    // for the section.
                    DataTable courseSectionsDT = LoadTeacherCourseSections(false, 0, false, cur_year, lic);

                    foreach (DataRow idr in importFileDT.Rows)
                    {
                        // Any double quote left in a field is stripped, so a quoted and an
                        // unquoted value compare equal.
                        student_user_id = idr[iUser_id].ToString().Replace("\"", "");
                        student_first_name = idr[iFirst_name].ToString().Replace("\"", "");
                        student_last_name = idr[iLast_name].ToString().Replace("\"", "");
                        section_name = idr[iCourse_Name].ToString().Replace("\"", "").Trim();
                        // Padding to at least seven characters lets the short form below always
                        // find its course, term and section parts. For example "10203" becomes
                        // "0010203", and an empty field becomes "0000000", which the next check
                        // skips.
                        section_id = idr[iSection_id].ToString().Replace("\"", "").PadLeft((7), '0');
                        assignment_title = idr[iAssignment_Title].ToString().Replace("\"", "").Trim();
                        // Titles are cut to 128 characters here and in btn_analyze_Click, so both
                        // steps look up the same title text.
                        if (assignment_title.Length > 128)
                        {
                            assignment_title = assignment_title.Substring(0, 128);
                        }
                        assignment_due_date = idr[iAssignment_Date].ToString().Replace("\"", "");
                        score = idr[iScore].ToString().Replace("\"", "");
                        maxpoints = idr[iMax_points].ToString().Replace("\"", "");
                        idr[iCategory].ToString().Replace("\"", "");

                        int xbuildingnum = 0, xcoursenum = 0, xsectionid = 0;
                        // Section IDs of exactly 32 characters, and the all-zero value from an
                        // empty field, are skipped and produce no result row.
                        if (section_id.Length != 32 && section_id != "0000000")
                        {
                            // Long form of 13 or more characters. The character fifth from the end
                            // must be a space or hyphen. For "51010203-0001" (length 13) this
                            // gives building "5" = 5, course "101" = 101, term "02" and section
                            // "03" = 3. Everything before the last twelve characters is the
                            // building, and the last four characters are not read.
                            if (section_id.Length >= 13)
                            {
                                string xstr = section_id.Substring(section_id.Length - 5, 1);
                                if (xstr == " " || xstr == "-")
                                {
                                    xbuildingnum = My_atol(section_id.Substring(0, section_id.Length - 12));
                                    xcoursenum = My_atol(section_id.Substring(section_id.Length - 12, 3));
                                    int xTermnum = My_atol(section_id.Substring(section_id.Length - 9, 2));
                                    xsectionid = My_atol(section_id.Substring(section_id.Length - 7, 2));
                                }
                                else
                                {
                                    // If there is no separator, the course stays 0 and the
                                    // building stays 0. Because the building is 0, this row fails
                                    // the building check below and is only recorded if the license
                                    // number is also 0.
                                    xcoursenum = 0;
                                }

                            }
                            else if (section_id.Length >= 7)
                            {
                                // Short form of 7 to 12 characters. The building is taken to be
                                // the current one, and the parts are read from the end. For
                                // example "0010203" gives course 1, term 2 and section 3.
                                // Characters before the last seven are ignored.
                                xbuildingnum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
                                xcoursenum = My_atol(section_id.Substring(section_id.Length - 7, 3));
                                int xTermnum = My_atol(section_id.Substring(section_id.Length - 4, 2));
                                xsectionid = My_atol(section_id.Substring(section_id.Length - 2));
                            }


                            // An empty due date leaves assignDate at DateTime.MinValue and the
                            // displayed date blank, so no term range can contain it. A date that
                            // Convert.ToDateTime cannot parse throws and ends the whole handler.
                            string date = "";
                            DateTime assignDate = DateTime.MinValue;
                            if (assignment_due_date.Length > 0)
                            {
                                assignDate = Convert.ToDateTime(assignment_due_date).Date;
                                date = assignDate.ToShortDateString();
                            }

                            dr = mydt.NewRow();
                            // start with the most generic assignment (with no date qualifiers)...
                            dr["User ID"] = student_user_id;
                            // The name starts as "Last, First" from the file. It is replaced with
                            // the database name when exactly one student matches.
                            dr["Full Name"] = student_last_name + ", " + student_first_name;
                            dr["Course Name"] = section_name;
                            dr["Section ID"] = section_id;
                            dr["Assignment Title"] = assignment_title;
                            dr["Assignment Due Date"] = date;
                            dr["Max Points"] = maxpoints;
                            dr["Score"] = score;
                            dr["grade_term_code"] = 0;
                            dr["sortOrder"] = 0;

                            // CourseNumber is compared as text and SectionID as a number. Sorting
                            // by GradeTermCode means InternalCourseNumber comes from the lowest
                            // term, and the term loop below tries terms in ascending order.
                            DataRow[] dra = courseSectionsDT.Select("CourseNumber='" + xcoursenum.ToString() + "' AND SectionID=" + xsectionid.ToString(), "GradeTermCode");
                            if (dra.Length > 0)
                            {
                                dr["InternalCourseNumber"] = dra[0]["InternalCourseNumber"];
                            }

                            // Only rows whose building equals the current license are added to the
                            // results, because the Rows.Add call is inside this block. Rows for
                            // other buildings are left out of the import grid.
                            if (xbuildingnum == Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number))
                            {
                                // A course of 0 means the section ID could not be parsed.
                                // sortOrder 0 puts these rows first.
                                if (xcoursenum == 0)  // invalid Section ID
                                {
                                    dr["Result"] = "Error - Invalid section_id.";
                                    dr["sortOrder"] = 0;
                                }
                                else
                                {
                                    // A student matches when they are in the current building and
                                    // have a grade row in a course whose UserCourseID is the
                                    // parsed course number and whose section is the parsed
                                    // section. They must also have the same last and first name,
                                    // or a StudentID equal to the file's user_id, because AND
                                    // binds tighter than OR. DISTINCT makes a student with several
                                    // grade rows count once. Names and the ID go through
                                    // Common_thread_safe.StringCleaner before they are joined into
                                    // the text.
                                    string sql = "SELECT DISTINCT s.StuRefNum, s.StudentID, CONCAT(s.LastName,', ',s.FirstName) AS FullName FROM " + studentTable + " s JOIN " + gradeTableName + " sg ON sg.StuRefNum=s.StuRefNum JOIN " + scheduleTable + " c ON c.CourseNum = sg.Courses WHERE s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND (s.LastName='" + Common_thread_safe.StringCleaner(student_last_name) + "' AND s.FirstName='" + Common_thread_safe.StringCleaner(student_first_name) + "' OR s.StudentID='" + Common_thread_safe.StringCleaner(student_user_id) + "') AND c.UserCourseID=" + xcoursenum.ToString() + " AND sg.Sections=" + xsectionid.ToString() + ";";
                                    DataTable studentDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
                                    // An ambiguous match saves nothing. sortOrder 3 lists these
                                    // rows just after invalid sections.
                                    if (studentDT.Rows.Count > 1)
                                    {
                                        dr["Result"] = "Error - More than one student matched criteria";
                                        dr["sortOrder"] = 3;
                                    }
                                    else if (studentDT.Rows.Count == 1)
                                    {
                                        dr["Full Name"] = studentDT.Rows[0]["fullName"].ToString();
                                        // If no term contains the date, grade_term stays 0 and the
                                        // assignment lookup below runs with term 0.
                                        int grade_term = 0;

                                        foreach (DataRow dr2 in dra)

                                        {
                                            // The first candidate term whose start and end dates
                                            // both exist and whose inclusive range contains the
                                            // date wins. For example, with term 1 from 9/1 to
                                            // 10/31 and term 2 from 11/1 to 1/15, a date of 11/3
                                            // gives term 2. Terms with blank dates are passed
                                            // over.
                                            int xtermnum = Convert.ToInt16(dr2["GradeTermCode"]);

                                            DataRow[] drterms = dtTermDates.Select("TermCode=" + xtermnum.ToString(), "TermCode");
                                            if (drterms.Length > 0)
                                            {
                                                string startdate = drterms[0]["StartDate"].ToString();
                                                string enddate = drterms[0]["EndDate"].ToString();
                                                if (startdate.Length > 0 && enddate.Length > 0)
                                                {
                                                    DateTime startterm = Convert.ToDateTime(startdate);
                                                    DateTime endterm = Convert.ToDateTime(enddate);
                                                    if (DateTime.Compare(assignDate, startterm) >= 0 && DateTime.Compare(assignDate, endterm) <= 0)
                                                    {
                                                        grade_term = xtermnum;
                                                        dr["grade_term_code"] = grade_term;
                                                        break;
                                                    }
                                                }
                                            }

                                        }

                                        // The score is saved only when exactly one assignment with
                                        // this title exists for the course, section, term,
                                        // building and year.
                                        DataTable dtCourseAssignments = GetCourseAssignmentsMatchingName(xcoursenum, xsectionid, grade_term, assignment_title, xbuildingnum, cur_year);
                                        if (dtCourseAssignments.Rows.Count == 1)
                                        {
                                            string category_id = dtCourseAssignments.Rows[0]["CategoryID"].ToString();
                                            string assignmentID = dtCourseAssignments.Rows[0]["AssignmentID"].ToString();
                                            var stuRefNum = Convert.ToInt64(studentDT.Rows[0]["StuRefNum"]);
                                            // The field name is made from the category and the
                                            // assignment. For example, category 12 and assignment
                                            // 345 give "score_12X345Y0".
                                            string theFieldName = "score_" + category_id + "X" + assignmentID + "Y0";
                                            string score2= score;
                                            // Only the exact texts "Excused" and "EX" are changed
                                            // to "X". Every other score, including an empty one,
                                            // is passed as it appears in the file.
                                            if (score2 == "Excused" || score2 == "EX")
                                            {
                                                score2 = "X";
                                            }
                                            // The boolean from LowLvl_DoSaveScore picks the
                                            // outcome: success gets sortOrder 10, which puts it
                                            // after every error, and failure gets sortOrder 6.
                                            if (LowLvl_DoSaveScore(stuRefNum, theFieldName, xcoursenum, xsectionid, grade_term, score2))
                                            {
                                                dr["Result"] = "OK - Updated Score.";
                                                dr["sortOrder"] = 10;
                                            }
                                            else
                                            {
                                                dr["Result"] = "An error occurred updating the score.";
                                                dr["sortOrder"] = 6;
                                            }
                                        }
                                        else if (dtCourseAssignments.Rows.Count > 1)
                                        {
                                            // Several same-titled assignments get sortOrder 5, and
                                            // none gets sortOrder 4. Both leave the score unsaved.
                                            dr["Result"] = "More than one matching assignment found.  Unable to update the score.";
                                            dr["sortOrder"] = 5;
                                        }
                                        else
                                        {
                                            dr["Result"] = "No matching assignment found.  Unable to update the score.";
                                            dr["sortOrder"] = 4;
                                        }
                                    }
                                    else if (studentDT.Rows.Count == 0)
                                    {
                                        // sortOrder 4 here too, so missing students and missing
                                        // assignments sort together.
                                        dr["Result"] = "No student matched criteria in Course #" + xcoursenum.ToString() + ", SectionID " + xsectionid.ToString();
                                        dr["sortOrder"] = 4;
                                    }
                                }

                                mydt.Rows.Add(dr);
                            }
                        }
                    }

                    // Across the import grid the order is 0 invalid section, 3 several students, 4
                    // no student or no assignment, 5 several assignments, 6 save failure, 10
                    // saved. The due date column holds text, so it is sorted as text.
                    DataView view = new DataView(mydt);
                    view.Sort = "sortOrder, [Course Name], grade_term_code, [Assignment Due Date], [Assignment Title], [Section ID], [Full Name]";

                    // ToTable copies the rows in the view's sorted order. The helper columns can
                    // then be dropped without losing that order.
                    mydt = view.ToTable();


                    // The sort keys and Max Points are removed so the grid shows only the display
                    // columns.
                    mydt.Columns.Remove("sortOrder");
                    mydt.Columns.Remove("grade_term_code");
                    mydt.Columns.Remove("Max Points");

                    gv_import.DataSource = mydt;
                    gv_import.DataBind();

                }
            }

            // The uploaded rows are cleared after one import. Importing again needs a new upload
            // and a new analyze.
            Session["ImportScores_ImportFileDT"] = null;

            lbl_file.Text = "";
            lbl_file.Visible = false;
            btn_import.Enabled = false;

            FileUpload1.Visible = true;
            btn_analyze.Enabled = true;

            // The import results replace the analyze grid in the same page area.
            gv_import.Visible = true;
            gv_analyze.Visible = false;
        }

      

        /// <summary>
        /// Fills the category drop-down for each analyze row from the row's course_number,
        /// course_section_id, grade_term_code, categories_exist, enable_category_ddl and categoryID
        /// columns. Header, footer and other row types are skipped.
        /// </summary>
        protected void gv_analyze_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (e.Row.DataItem == null)
                {
                    return;
                }
                DropDownList ddl_category = (DropDownList)e.Row.FindControl("ddl_category");
                // These values sit in string columns of the analyze table and are converted back
                // to numbers here. A three-digit course number and a two-digit section always fit
                // in Int16.
                Int16 grade_term_code = Convert.ToInt16(DataBinder.Eval(e.Row.DataItem, "grade_term_code"));
                Int16 course_number = Convert.ToInt16(DataBinder.Eval(e.Row.DataItem, "course_number"));
                Int16 course_section_id = Convert.ToInt16(DataBinder.Eval(e.Row.DataItem, "course_section_id"));
                Boolean categories_exist = Convert.ToBoolean(DataBinder.Eval(e.Row.DataItem, "categories_exist"));
                Boolean enable_category_ddl = Convert.ToBoolean(DataBinder.Eval(e.Row.DataItem, "enable_category_ddl"));
                String categoryID = Convert.ToString(DataBinder.Eval(e.Row.DataItem, "categoryID"));

                // Rows for other buildings, invalid sections, dates outside any term, or sections
                // with no categories have their drop-down hidden, and no categories are loaded for
                // them.
                if (!categories_exist)
                {
                    ddl_category.Visible = false;
                    return;

                }

                // The categories come from the same course, section and term used in
                // btn_analyze_Click, so the list matches what category matching used there.
                DataTable dt = GetCourseSectionCategories(course_number, course_section_id, grade_term_code);
                ddl_category.DataSource = dt;
                ddl_category.DataTextField = "CategoryName";
                ddl_category.DataValueField = "CategoryID";

                ddl_category.DataBind();
                // "(none)" is inserted after DataBind so that it stays at index 0. Its empty value
                // is what CreateMissingAssignments treats as no category chosen.
                ddl_category.Items.Insert(0, new ListItem("(none)", ""));
                // Only rows that matched an existing assignment or a category name carry a
                // categoryID. All other rows keep "(none)" selected.
                if (categoryID != "")
                {
                    ddl_category.SelectedValue = categoryID;
                }

                // Rows with an existing assignment, a matched new category, or an unmatched
                // category are shown read-only.
                if (!enable_category_ddl)
                {
                    ddl_category.Enabled = false;
                }
            }
        }


        /// <summary>
        /// Runs at the start of btn_import_Click and reads the analyze grid rows posted back from
        /// the previous step. For each row whose hidden create flag is true and whose drop-down
        /// holds a category, it creates the assignment from the row's labels and hidden fields.
        /// Each row is created only if a lookup by title finds no match.
        /// </summary>
        protected void CreateMissingAssignments()
        {
            int lic = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            string cur_year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
            foreach (GridViewRow gvr in gv_analyze.Rows)
            {
                HiddenField hdn_create_assignment = (HiddenField)gvr.FindControl("hdn_create_assignment");
                if (hdn_create_assignment != null)
                {
                    // The hidden field holds the create_assignment flag as "True" or "False" text,
                    // which Convert.ToBoolean reads.
                    if (Convert.ToBoolean(hdn_create_assignment.Value))
                    {
                        DropDownList dd_category = (DropDownList)gvr.FindControl("ddl_category");
                        if (dd_category != null)
                        {
                            string categoryID = dd_category.SelectedValue;
                            // An empty value means "(none)" is selected, so the row is skipped.
                            if (categoryID != "")
                            {
                                // we have an existing category AND we need to create an assignment for the category...
                                Label lbl_assignment_title = (Label)gvr.FindControl("lbl_assignment_title");
                                Label lbl_assignment_due_date = (Label)gvr.FindControl("lbl_assignment_due_date");
                                Label lbl_max_points = (Label)gvr.FindControl("lbl_max_points");

                                HiddenField hdn_course_number = (HiddenField)gvr.FindControl("hdn_course_number");
                                HiddenField hdn_course_section_id = (HiddenField)gvr.FindControl("hdn_course_section_id");
                                HiddenField hdn_grade_term_code = (HiddenField)gvr.FindControl("hdn_grade_term_code");
                                // This lookup uses the current license as the building, plus the
                                // course, section and term carried in the hidden fields of the
                                // grid row.
                                DataTable dt = GetCourseAssignmentsMatchingName(Convert.ToInt32(hdn_course_number.Value), Convert.ToInt32(hdn_course_section_id.Value), Convert.ToInt32(hdn_grade_term_code.Value), lbl_assignment_title.Text, lic, cur_year);
                                if (dt.Rows.Count == 0)
                                {
                                    // double - check that the assignment just doesn't exist before trying to create it...
                                    string newAssignmentID = "";
                                    // The new ID returned through the out parameter is not used
                                    // here. The import loop finds the new assignment again by
                                    // title through GetCourseAssignmentsMatchingName.
                                    AddOrUpdateGradeBookAssignment("0.0", lbl_assignment_due_date.Text, lbl_max_points.Text, "0", lbl_assignment_title.Text, categoryID, "0", out newAssignmentID);
                                }
                            }
                        }
                    }
                }
            }

        }



        /// <summary>
        /// Wraps int.TryParse. Empty, non-numeric and out-of-range text all become 0, so "02" gives
        /// 2 and "A1" gives 0. Callers treat a course of 0 as an invalid section ID.
        /// </summary>
        protected int My_atol(string in_str)
        {
            // converts strings to integer, returns 0 on error
            int temp;
            if (!int.TryParse(in_str, out temp))
            {
                temp = 0;
            }
            return temp;
        }

        /// <summary>
        /// First step of the import. It warns about undefined term dates, parses the upload, and
        /// stores the raw rows for btn_import_Click. It then builds one analyze row per distinct
        /// section, title and due date, showing whether the assignment exists, will be created, or
        /// cannot be used.
        /// </summary>
        protected void btn_analyze_Click(object sender, EventArgs e)
        {
            SqlTableDefinitions.GetAYearTablename("Students");

            // get the term codes and date ranges...
            var termDatesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
            var termDescTable = "Static_Terms";

            // The same term-date query as in btn_import_Click. Here the table name comes from the
            // non-thread-safe helper with no explicit year or building.
            DataTable dtTermDates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT td.TermCode, tc.TermCodeDesc, Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate, Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate FROM " + termDatesTable + " td JOIN " + termDescTable + " tc ON tc.TermCode = td.TermCode ORDER BY td.TermCode");

            // Missing term dates only raise a browser alert. The analysis still runs, and the
            // affected rows show up as outside any term.
            if (CheckForMissingTermDates(dtTermDates))
            {
                // The type and key "warningScript" identify the block for registration. The last
                // argument is false because the script tags are written out in full.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "warningScript", "<script language='javascript'>alert('Some term dates are not defined.  Please fill in the dates on the Term Dates page at Attendance->Calendar->Term Dates.'); </script>", false);
            }


            // With no file, both grids are hidden and the session table is left as it was.
            if (FileUpload1.HasFile)
            {
                // The whole upload is read into one buffer and decoded as ASCII, so any byte above
                // 127 becomes '?'.
                int num = FileUpload1.PostedFile.ContentLength;
                var data = new Byte[num];
                FileUpload1.FileContent.Read(data, 0, num);
                string fileTxt = (new ASCIIEncoding()).GetString(data);

                // The record class is comma delimited, skips one header line and blank lines, and
                // declares twelve string fields. Each field may be quoted or not. This field order
                // fixes the column positions that both handlers read by index.
                var XFileBuilder = new FileHelpers.Dynamic.DelimitedClassBuilder("StudentResult", ",");
                XFileBuilder.IgnoreEmptyLines = true;
                XFileBuilder.IgnoreFirstLines = 1; //header...
                XFileBuilder.AddField("user_id", typeof(string));
                XFileBuilder.LastField.FieldQuoted = true;
                XFileBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;
                XFileBuilder.AddField("first_name", typeof(string));
                XFileBuilder.LastField.FieldQuoted = true;
                XFileBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;
                XFileBuilder.AddField("last_name", typeof(string));
                XFileBuilder.LastField.FieldQuoted = true;
                XFileBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;
                XFileBuilder.AddField("course_id", typeof(string));
                XFileBuilder.LastField.FieldQuoted = true;
                XFileBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;
                XFileBuilder.AddField("course_name", typeof(string));
                XFileBuilder.LastField.FieldQuoted = true;
                XFileBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;
                XFileBuilder.AddField("section_id", typeof(string));
                XFileBuilder.LastField.FieldQuoted = true;
                XFileBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;
                XFileBuilder.AddField("term_id", typeof(string));
                XFileBuilder.LastField.FieldQuoted = true;
                XFileBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;
                XFileBuilder.AddField("assignment_title", typeof(string));
                XFileBuilder.LastField.FieldQuoted = true;
                XFileBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;
                XFileBuilder.AddField("assignment_date", typeof(string));
                XFileBuilder.LastField.FieldQuoted = true;
                XFileBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;
                XFileBuilder.AddField("score", typeof(string));
                XFileBuilder.LastField.FieldQuoted = true;
                XFileBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;
                XFileBuilder.AddField("max_points", typeof(string));
                XFileBuilder.LastField.FieldQuoted = true;
                XFileBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;
                XFileBuilder.AddField("category_name", typeof(string));
                XFileBuilder.LastField.FieldQuoted = true;
                XFileBuilder.LastField.QuoteMode = QuoteMode.OptionalForBoth;


                // Turns the text into a DataTable whose columns follow the declared field order.
                DataTable xfile_dt = VelleLor.TextUtilities.StringToDataTable(fileTxt, XFileBuilder.CreateRecordClass());


                // The full, undeduplicated rows are kept for btn_import_Click, which needs every
                // student's score, not just the distinct assignments.
                Session["ImportScores_ImportFileDT"] = xfile_dt;

                // After an analyze, upload and analyze are disabled and import is enabled. This
                // holds until btn_import_Click resets them.
                lbl_file.Text = FileUpload1.FileName;
                lbl_file.Visible = true;
                btn_import.Enabled = true;

                FileUpload1.Visible = false;
                btn_analyze.Enabled = false;

                // If the file has only a header, the analyze grid is shown but not rebound.
                if (xfile_dt.Rows.Count > 0)
                {
                    string course_name, section_id, assignment_title, assignment_due_date, max_points;

                    DataTable mydt = new DataTable();
                    DataRow dr;

                    // Besides the display columns, this table carries the hidden values that
                    // gv_analyze_RowDataBound and the grid's hidden fields need later:
                    // course_number, course_section_id, grade_term_code, categories_exist,
                    // enable_category_ddl, create_assignment and categoryID.
                    mydt.Columns.Add(new DataColumn("CourseName", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("SectionID", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("AssignmentTitle", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("Category", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("AssignmentDueDate", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("MaxPoints", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("Result", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("course_number", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("InternalCourseNumber", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("course_section_id", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("grade_term_code", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("DisplayGradeTerm", System.Type.GetType("System.String")) { });
                    mydt.Columns.Add(new DataColumn("categories_exist", System.Type.GetType("System.Boolean")) { });
                    mydt.Columns.Add(new DataColumn("enable_category_ddl", System.Type.GetType("System.Boolean")) { });
                    mydt.Columns.Add(new DataColumn("create_assignment", System.Type.GetType("System.Boolean")) { });
                    mydt.Columns.Add(new DataColumn("categoryID", System.Type.GetType("System.String")) { });

                    mydt.Columns.Add(new DataColumn("sortOrder", System.Type.GetType("System.Int32")) { });

                    // assignments are unique by Section/Title/Date, so
                    // be sure that this restriction is applied to the returning data...
                    UniqueConstraint uq = new UniqueConstraint(new DataColumn[] { mydt.Columns["SectionID"], mydt.Columns["AssignmentTitle"], mydt.Columns["AssignmentDueDate"] });
                    // A second row with the same section, title and due date makes Rows.Add throw.
                    // That exception is swallowed below, so the first such row is kept. For
                    // example, the same assignment listed with two different max_points values
                    // survives SelectDistinct twice but shows once.
                    mydt.Constraints.Add(uq);

                    string cur_year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
                    int lic = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

                    DataTable courseSectionsDT = LoadTeacherCourseSections(false, 0, false, cur_year, lic);


                    // remove exact duplicate assignments...
                    xfile_dt = Common_thread_safe.SelectDistinct(xfile_dt, new string[] { "course_name", "section_id", "assignment_title", "assignment_date", "max_points", "category_name" });


                    // define column indexes of the distinct table...
                    int iCourse_Name = 0;
                    int iSection_id = 1;
                    int iAssignment_Title = 2;
                    int iAssignment_Date = 3;
                    int iMaxPoints = 4;
                    int iCategory = 5;

                    foreach (DataRow idr in xfile_dt.Rows)
                    {
                        course_name = idr[iCourse_Name].ToString().Replace("\"", "").Trim();
                        // Same padding and section-ID parsing as btn_import_Click, so both steps
                        // read the same course and section.
                        section_id = idr[iSection_id].ToString().Replace("\"", "").PadLeft((7), '0');

                        assignment_title = idr[iAssignment_Title].ToString().Replace("\"", "").Trim();
                        if (assignment_title.Length > 128)
                        {
                            assignment_title = assignment_title.Substring(0, 128);
                        }

                        assignment_due_date = idr[iAssignment_Date].ToString().Replace("\"", "");
                        max_points = idr[iMaxPoints].ToString().Replace("\"", "");
                        // An empty max_points becomes "0".
                        if (max_points == "") max_points = "0";
                        string category_name = idr[iCategory].ToString().Replace("\"", "");

                        int xbuildingnum = 0, xcoursenum = 0, xsectionid = 0;
                        if (section_id.Length != 32 && section_id != "0000000")
                        {
                            if (section_id.Length >= 13)
                            {
                                string xstr = section_id.Substring(section_id.Length - 5, 1);
                                if (xstr == " " || xstr == "-")
                                {
                                    xbuildingnum = My_atol(section_id.Substring(0, section_id.Length - 12));
                                    xcoursenum = My_atol(section_id.Substring(section_id.Length - 12, 3));
                                    int xTermnum = My_atol(section_id.Substring(section_id.Length - 9, 2));
                                    xsectionid = My_atol(section_id.Substring(section_id.Length - 7, 2));
                                }
                                else
                                {
                                    xcoursenum = 0;
                                }

                            }
                            else if (section_id.Length >= 7)
                            {
                                xbuildingnum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
                                xcoursenum = My_atol(section_id.Substring(section_id.Length - 7, 3));
                                int xTermnum = My_atol(section_id.Substring(section_id.Length - 4, 2));
                                xsectionid = My_atol(section_id.Substring(section_id.Length - 2));
                            }


                            string date = "";
                            DateTime assignDate = DateTime.MinValue; 
                            if (assignment_due_date.Length > 0)
                            {
                                assignDate = Convert.ToDateTime(assignment_due_date).Date;
                                date = assignDate.ToShortDateString();
                            }

                            dr = mydt.NewRow();


                            // start with the most generic assignment (with no date qualifiers)...
                            dr["sectionID"] = section_id;
                            dr["CourseName"] = course_name;
                            dr["AssignmentTitle"] = assignment_title;
                            dr["AssignmentDueDate"] = date;
                            dr["MaxPoints"] = max_points;

                            // The numbers are stored as text in string columns.
                            // gv_analyze_RowDataBound converts them back.
                            dr["course_number"] = xcoursenum;
                            dr["course_section_id"] = xsectionid;
                            dr["grade_term_code"] = 0;

                            dr["DisplayGradeTerm"] = "";

                            // Defaults are a visible, editable drop-down, no creation and
                            // sortOrder 0. The branches below change these for each outcome.
                            dr["categories_exist"] = true;
                            dr["enable_category_ddl"] = true;
                            dr["create_assignment"] = false;
                            dr["categoryID"] = "";
                            dr["sortOrder"] = 0;

                            DataRow[] dra = courseSectionsDT.Select("CourseNumber='" + xcoursenum.ToString() + "' AND SectionID=" + xsectionid.ToString(), "GradeTermCode");
                            if (dra.Length > 0)
                            {
                                dr["InternalCourseNumber"] = dra[0]["InternalCourseNumber"];
                            }

                            // This also catches long-form IDs without a separator, because their
                            // building stays 0. sortOrder 30 puts these warnings last, and their
                            // drop-down is hidden.
                            if (xbuildingnum != Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number))
                            {
                                dr["Result"] = "Warning - Different Building.";
                                dr["sortOrder"] = 30;
                                dr["categories_exist"] = false; ;
                            }
                            else if (xcoursenum == 0)  // invalid Section ID
                            {
                                // The building matches but the course could not be parsed.
                                // sortOrder 0 puts these errors first.
                                dr["Result"] = "Error - Invalid section_id.";
                                dr["sortOrder"] = 0;
                                dr["categories_exist"] = false; ;
                            }
                            else
                            {
                                // Term selection is the same as in btn_import_Click. The
                                // description of the chosen term is also kept for display.
                                int grade_term = 0;
                                foreach (DataRow dr2 in dra)
                                {
                                    int xtermnum = Convert.ToInt16(dr2["GradeTermCode"]);

                                    DataRow[] drterms = dtTermDates.Select("TermCode=" + xtermnum.ToString(), "TermCode");
                                    if (drterms.Length > 0)
                                    {
                                        string startdate = drterms[0]["StartDate"].ToString();
                                        string enddate = drterms[0]["EndDate"].ToString();
                                        if (startdate.Length > 0 && enddate.Length > 0)
                                        {
                                            DateTime startterm = Convert.ToDateTime(startdate);
                                            DateTime endterm = Convert.ToDateTime(enddate);
                                            if (DateTime.Compare(assignDate, startterm) >= 0 && DateTime.Compare(assignDate, endterm) <= 0)
                                            {
                                                grade_term = xtermnum;
                                                dr["grade_term_code"] = grade_term;
                                                dr["DisplayGradeTerm"] = drterms[0]["TermCodeDesc"].ToString();
                                                break;
                                            }
                                        }
                                    }

                                }
                                // No term covers the date, which includes a blank due date. The
                                // row is a warning with sortOrder 20, and no category can be
                                // picked.
                                if (grade_term == 0)
                                {
                                    dr["Result"] = "Warning - Date falls outside term time span.";
                                    dr["sortOrder"] = 20;
                                    dr["categories_exist"] = false; ;
                                }
                                else
                                {
                                    // An existing assignment keeps its own category, shown
                                    // read-only, and nothing is created for it.
                                    DataTable dtCourseAssignments = GetCourseAssignmentsMatchingName(xcoursenum, xsectionid, grade_term, assignment_title, xbuildingnum, cur_year);
                                    if (dtCourseAssignments.Rows.Count == 1)
                                    {
                                        string category_id = dtCourseAssignments.Rows[0]["CategoryID"].ToString();
                                        dr["Result"] = "OK - Existing Assignment.";
                                        dr["sortOrder"] = 10;
                                        dr["enable_category_ddl"] = false;
                                        dr["categoryID"] = category_id;

                                    }
                                    else if (dtCourseAssignments.Rows.Count > 1)
                                    {
                                        // Several assignments with this title make the row an
                                        // error with sortOrder 3. Neither the score import nor
                                        // creation can use it.
                                        dr["Result"] = "Error - More than one matching assignment found."; ;
                                        dr["sortOrder"] = 3;
                                    }
                                    else
                                    {
                                        // get the Category options (excluding uncategorized)...
                                        DataTable dtCategories = GetCourseSectionCategories(xcoursenum, xsectionid, grade_term);
                                        // A section with no categories cannot take a new
                                        // assignment, so the drop-down is hidden.
                                        if (dtCategories.Rows.Count == 0)
                                        {
                                            dr["Result"] = "Error - Category '" + category_name + "' doesn't exist in GradeBook.";
                                            dr["sortOrder"] = 1;
                                            dr["categories_exist"] = false; ;

                                        }
                                        else
                                        {
                                            // FindCategoryByName returns "0" when the file's
                                            // category_name matches none of the section's
                                            // categories.
                                            string category_id = FindCategoryByName(category_name, dtCategories);
                                            if (category_id != "0")
                                            {
                                                dr["categoryID"] = category_id;
                                                dr["Result"] = "OK - New Assignment.";
                                                dr["sortOrder"] = 9;
                                                dr["enable_category_ddl"] = false;
                                                // Only this outcome sets create_assignment, which
                                                // CreateMissingAssignments acts on during import.
                                                // sortOrder 9 lists new assignments just before
                                                // existing ones.
                                                dr["create_assignment"] = true;
                                            }
                                            else
                                            {
                                                dr["Result"] = "Error - Category '" + category_name + "' doesn't exist in GradeBook.";
                                                dr["sortOrder"] = 1;
                                                // The drop-down is shown but disabled with "(none)"
                                                // selected, so CreateMissingAssignments skips this
                                                // row.
                                                dr["enable_category_ddl"] = false;
                                            }
                                        }
                                    }
                                }

                            }
                            // The catch drops rows that break the unique constraint on section,
                            // title and due date. Any other exception from Rows.Add is dropped in
                            // the same way.
                            try
                            {
                                mydt.Rows.Add(dr);
                            }
                            catch
                            { }
                        }
                    }

                    DataView view = new DataView(mydt);
                    // Across the analyze grid the order is 0 invalid section, 1 missing category,
                    // 3 several assignments, 9 new, 10 existing, 20 outside any term, 30 other
                    // building.
                    view.Sort = "sortOrder, CourseName, grade_term_code, AssignmentDueDate, AssignmentTitle, sectionID";

                    mydt = view.ToTable();

                    gv_analyze.DataSource = mydt;
                    gv_analyze.DataBind();
                }
                // The analyze grid replaces any earlier import results.
                gv_import.Visible = false;
                gv_analyze.Visible = true;

            }
            else
            {
                gv_import.Visible = false;
                gv_analyze.Visible = false;
            }





        }
    }
}
