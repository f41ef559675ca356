/*
 * Builds printable and exportable blank score sheets for a teacher's course sections: one sheet
 * per selected section lists its current students, followed by a chosen number of empty columns
 * for writing scores. Page_Load fills lbox_courses through LoadTeacherCourseSections. Each
 * selection change then runs CheckSelectedCourses, which enables the buttons, and
 * FilterTagGroupDDLChoices, which rebuilds the tag choices. GetData turns the selected items and
 * the tag choice into two queries, a section header table and a student table. btn_search_Click
 * relates the two by CourseNum and SectionID to feed the rpt_courses repeater, and
 * btn_export_Click flattens them into a CSV. List item values have the form "courseXsectionYterm",
 * and every parser here relies on that layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using AldaTor;
using GalmeNia;
using TelmeLio;

using MySql.Data.MySqlClient;
using System.Data;
using System.Web.Services;
using AjaxControlToolkit;
using System.Drawing;

public partial class blank_score_sheets : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // btn_export sits inside an update panel; registering it for a full postback lets its
        // click return the exported file as a normal response instead of a partial page update.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        // Set-up runs only on the first request, so postbacks do not reload the list box and reset
        // the user's selection or the button states.
        if (!IsPostBack)
        {
            // CHECK if user is substitute and has gradebook access for this teacher...

            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) == false)
            {
                // redirect them to main page, they do not have permissions
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            String drrDescription = Convert.ToString(Gradebook.GetSessionObj("DefaultTermCodeDesc"));
            lbl_default_term.Text = drrDescription;

            String jb = cb_select_all.ClientID.ToString();
            String ja = lbox_courses.ClientID.ToString();
            // The client script receives the rendered ClientIDs of both controls rather than their
            // server IDs, since only the rendered IDs exist in the browser.
            cb_select_all.Attributes.Add("onclick", "SelectAllListBox('" + jb + "' , '" + ja + "');");
            cb_select_all.Checked = false;
            lbox_courses.SelectedIndex = -1;

            // All three buttons start disabled. CheckSelectedCourses enables search for one or
            // more sections and export for exactly one, and btn_print is enabled only after a
            // search.
            btn_search.Enabled = false;
            btn_print.Enabled = false;
            btn_export.Enabled = false; 

            LoadTeacherCourseSections();

            // Exactly one of the two panels is shown: the "not loaded" panel appears when the
            // teacher has no sections for the term.
            if (lbox_courses.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
            }
            else
            {
                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;
            }


            // ==================== Tag Selection Check
            MySqlConnection dbConnection = new MySqlConnection(DataAccess.ConnectionString());

            // The tag check takes a four-digit year code made from the last two digits of the
            // school year and of the next year, e.g. 2023 gives "2324" and 1999 gives "9900".
            short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            String i4Year = String.Format("{0:00}{1:00}",
                          schoolYear % 100,
                          (schoolYear + 1) % 100);

            bool tagInUse = Common_thread_safe.isTagInUse(i4Year, dbConnection);

            // The tag label and drop-down are only ever made visible here. When tags are not in
            // use they keep their markup visibility, and rpt_courses_ItemDataBound skips its tag
            // handling while ddl_tag is hidden.
            if (tagInUse)
            {
                lbl_tag.Visible = true;
                ddl_tag.Visible = true;
            }
            // ==================== End Tag Selection Check
        }
    }

    
    /// <summary>
    /// Fills lbox_courses with the current teacher's sections for the default term plus the
    /// non-report-card sections, sorted by grade term, period and name. Each item's value is
    /// CourseNumberSection, the "courseXsectionYterm" text parsed by GetData and
    /// FilterTagGroupDDLChoices.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        Int32 TeacherNum = Gradebook.GetCurrentTeacherNum();
        Boolean includeIncludeExamsInCourseMenus = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool includeTeacher2 = true;
        Int32 termCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        DataTable sourceTable = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(TeacherNum, includeTeacher2, termCode, includeIncludeExamsInCourseMenus, 0);
        // Accepting changes first puts every row in the Unchanged state, so Delete below only
        // marks rows instead of removing them. Deleting an Added row would remove it at once and
        // shift the indexes the loop walks.
        sourceTable.AcceptChanges();

        for (int i = 0; i < sourceTable.Rows.Count; i++)
        {
            Int32 rTeacherNumber = Convert.ToInt32(sourceTable.Rows[i]["TeacherNumber"]);
            Int32 Teacher2GradebookAccess = Convert.ToInt32(sourceTable.Rows[i]["Teacher2GradebookAccess"]);

            // A row belonging to another teacher is dropped when its Teacher2GradebookAccess is 1;
            // rows of the current teacher are always kept.
            if (TeacherNum != rTeacherNumber && Teacher2GradebookAccess == 1)
            {
                sourceTable.Rows[i].Delete();
            }
        }
        // This second accept physically removes the rows marked deleted, so the merge and sort
        // below see only the kept ones.
        sourceTable.AcceptChanges();

        DataTable destinationTable = Gradebook.LoadTeacherCourseSectionsNonReportCardCourses(TeacherNum, termCode);
        // Merge appends the non-report-card rows to the filtered set. Both tables must supply
        // GradeTermCode, Period and CourseSectionName, because the sort below uses them.
        sourceTable.Merge(destinationTable);

        DataView dataView = new DataView(sourceTable);
        dataView.Sort = "GradeTermCode, Period, CourseSectionName";
        // The sorted view is copied into a new table so that the list box binds in that order.
        sourceTable = dataView.ToTable();

        lbox_courses.DataSource = sourceTable;
        lbox_courses.DataValueField = "CourseNumberSection";
        lbox_courses.DataTextField = "CourseSectionName";

        lbox_courses.DataBind();

        // Refreshing the search update panel redraws the list on partial postbacks as well.
        update_panel_search.Update();
    }

    
    
    /// <summary>
    /// Returns a DataSet with two tables that share CourseNum and SectionID. Table 0 holds one row
    /// per selected section (course, section, name, period, teacher name, TermCodeDescription).
    /// Table 1 holds the students of those sections, filtered by the tag choice.
    /// </summary>
    protected DataSet GetData()
    {

        string gradebookStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string gradebookScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string gradebookGradesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string courseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // Grade terms come from a fixed table name; the other names are year-specific or
        // year-and-building-specific.
        string gradeTermsTable = "static_gradebook_gradeterms";
        String tagsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        String teachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // Each selected section becomes one "(cs.CourseNum = … AND cs.SectionID = … AND cs.Teacher
        // = …)" group, and the groups are joined by OR. Both queries below use this as their
        // filter.
        String courseWhere = "";

        // add selected courses..
        if (lbox_courses.Items.Count > 0)
        {
            for (int i = 0; i < lbox_courses.Items.Count; i++)
            {
                if (lbox_courses.Items[i].Selected == true)
                {
                    String courseValue = lbox_courses.Items[i].Value;

                    // Item values look like "1203X4Y7": the text before X is the course number
                    // (1203) and the text between X and Y is the section (4). The grade term after
                    // Y is not used here.
                    int indexX = courseValue.IndexOf("X");
                    int indexOfXopposite = indexX + 1;
                    int indexY = courseValue.IndexOf("Y");

                    int v_courseNumber = Convert.ToInt32(courseValue.Substring(0, indexX));
                    int v_sectionID = Convert.ToInt32(courseValue.Substring(indexOfXopposite, indexY - indexOfXopposite));
                    // The teacher is looked up per section instead of taking the current teacher,
                    // so sections whose listed teacher is someone else still match.
                    int v_teacherNumber = Gradebook.GetCourseSectionTeacherNumber(v_courseNumber, v_sectionID);

                    courseWhere = courseWhere + "(cs.CourseNum = " +
                                                v_courseNumber.ToString() +
                                                " AND cs.SectionID = " +
                                                v_sectionID.ToString() +
                                                " AND cs.Teacher = " +
                                                v_teacherNumber.ToString() +
                                                ") OR ";
                }

            }
            // Strips the trailing "OR " left by the last group, e.g. "(A) OR (B) OR " becomes "(A)
            // OR (B) ". At least one item must be selected; CheckSelectedCourses ensures this by
            // enabling btn_search and btn_export only then.
            courseWhere = courseWhere.Remove(courseWhere.Length - 3, 3);
        }

        string tagCols = "";
        string tagwhere = "";
        string tagorderby = "";
        // The tag choice sets three fragments. tagCols adds a Tag column to the student query,
        // tagwhere filters on st.tagNumber, and tagorderby sorts students by tag first. Only "Any
        // Tag" sets all three, and "Ignore Tags" sets none.
        if (ddl_tag.SelectedValue.ToString() == "No Tag")
        {
            // Where tag  is null...
            tagwhere = " AND st.tagNumber IS NULL ";
        }
        else if (ddl_tag.SelectedValue.ToString() == "Any Tag")
        {
            tagCols = ", IFNULL(tt.Tag,'') AS 'Tag' ";
            tagwhere = " AND st.tagNumber IS NOT NULL ";
            tagorderby = " tt.tag, ";

        }
        else if (ddl_tag.SelectedValue.ToString() == "All")
        {
            tagCols = ", IFNULL(tt.Tag,'') AS 'Tag' ";
        }
        else if (ddl_tag.SelectedValue.ToString() == "Ignore Tags")
        {
            // do nothing, no harm they wont show up anyways in the header or data.
        }
        else
        {
            // probably a number
            Int32 tagNumber;
            // A value that fails to parse leaves tagNumber at 0, so the filter becomes
            // st.tagNumber = 0.
            Int32.TryParse(ddl_tag.SelectedValue.ToString(), out tagNumber);
            tagCols = ", IFNULL(tt.Tag,'') AS 'Tag' ";
            tagwhere = " AND st.tagNumber = " + tagNumber.ToString() + " ";
        }
       
        // Select the period # and course name for the section.
        string sqlStatement = "SELECT DISTINCT " +
                            "cs.CourseNum , " +
                            "cs.SectionID , " +
                            "c.CourseName , " +
                            "cs.Period , " +
                            "t.Teacher AS TeacherName " +
                            "FROM " + gradebookStudentsTable + " st " +
                            
                            "JOIN " + gradebookScheduleGradesTable + " g " +
                            "ON st.StuRefNum = g.StuRefNum " +

                            "JOIN " + courseSectionsTable + " cs " +
                            "ON cs.CourseNum = g.Courses AND " +
                            "cs.SectionID = g.Sections " +

                            "JOIN " + coursesTable + " c " +
                            "ON c.CourseNum = cs.CourseNum " +

                            "JOIN " + teachersTable + " t " +
                            "ON t.TeacherNumber = cs.Teacher " +

                            "WHERE (" + courseWhere + ") AND st.IsMember = 1 " +

                            "ORDER BY cs.Period;";

        // The header query returns one row per distinct section, course name, period and teacher
        // name that has at least one member student, ordered by period. Unlike the student query,
        // it is not filtered by schedule dates or by building.
        DataTable sourceTable = DataAccess.RunSqlQuerywithDataTable(sqlStatement);

        // ==========================================================================================
        //      Select Students
        // ==========================================================================================

        DateTime currentDateTime = DateTime.Now;
        
        // Today's date in yyyy-MM-dd form is compared in SQL with FromDate and ToDate. A schedule
        // row that has not started or has already ended is left out, and a NULL bound counts as
        // open.
        string currentDate = currentDateTime.Date.ToString("yyyy-MM-dd");

        // The student query returns each member student scheduled today in a selected section of
        // the current building, plus the optional Tag column. Students sort by tag first when
        // tagorderby is set, then by ClassSortOrder, then by last name with apostrophes removed
        // ("O'Neil" sorts as "ONeil"), first name and middle name.
        sqlStatement = "SELECT DISTINCT " +
                       "st.StuRefNum , st.StudentID , st.Grade , " +
                       "CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , " +
                       "cs.CourseNum , cs.SectionID " + tagCols +
                       "FROM " + gradebookStudentsTable + " st " +

                       "JOIN " + gradebookScheduleGradesTable + " g " +
                       "ON st.StuRefNum = g.StuRefNum " +
                       "AND (g.FromDate <= '" + currentDate + "' OR g.FromDate is NULL) " +
                       "AND (g.ToDate >= '" + currentDate + "' OR g.ToDate is NULL) " + 

                       "JOIN " + courseSectionsTable + " cs " +
                       "ON cs.CourseNum = g.Courses AND " +
                       "cs.SectionID = g.Sections " +

                       "LEFT JOIN " + gradebookGradesTable + " gbg " +
                       "ON gbg.StuRefNum = st.StuRefNum AND " +
                       "gbg.CourseNumber = g.Courses AND " +
                       "gbg.SectionId = g.Sections " +

                       

                       "LEFT JOIN " + tagsTable + " tt " +
                       "ON (tt.TagNumber = st.TagNumber) " +
                       
                       "WHERE (" + courseWhere + ") AND " +
                       "st.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() +
                       " AND st.IsMember = 1 " + tagwhere +
                       "ORDER BY " + tagorderby + " ClassSortOrder, " +
                       "REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;";

        DataTable destinationTable = DataAccess.RunSqlQuerywithDataTable(sqlStatement);

        // TermCodeDescription starts empty and is filled per selected section in the loop below.
        sourceTable.Columns.Add("TermCodeDescription");
        
        // ===============================
        // Gather the Description for this term.
        // ===============================
        for (int i = 0; i < lbox_courses.Items.Count; i++)
        {
            if (lbox_courses.Items[i].Selected == true)
            {
                String v_CourseNumberSectionGrade = lbox_courses.Items[i].Value;

                // locate the 'custom' delimeters...
                int delim_index = v_CourseNumberSectionGrade.IndexOf("X");
                int delim_index_opposite1 = delim_index + 1;
                int delim_index2 = v_CourseNumberSectionGrade.IndexOf("Y");
                int delim_index_opposite2 = delim_index2 + 1;
                int delim_index_length = v_CourseNumberSectionGrade.Length;
                int v_courseNumber = Convert.ToInt32(v_CourseNumberSectionGrade.Substring(0, delim_index));
                int v_sectionID = Convert.ToInt32(v_CourseNumberSectionGrade.Substring(delim_index_opposite1, delim_index2 - delim_index_opposite1));
                // The whole value is parsed here: "1203X4Y7" gives course 1203, section 4, and
                // grade term 7, which is the text from after Y to the end.
                int v_gradeTermCode = Convert.ToInt32(v_CourseNumberSectionGrade.Substring(delim_index_opposite2, delim_index_length - delim_index_opposite2));

                // Only the first matching header row gets the description. That is enough when the
                // header query yields one row per section.
                DataRow[] rowsToUpdate = sourceTable.Select("CourseNum = " + v_courseNumber.ToString() +
                                                     " AND SectionID = " + v_sectionID.ToString());

                if (rowsToUpdate.Length > 0)
                {

                    // The term must exist in the grade terms table, because Rows[0] is read below
                    // without a count check.
                    sqlStatement = "SELECT GradeTermCodeDescription FROM " + gradeTermsTable + " WHERE GradeTermCode = " + v_gradeTermCode.ToString() + ";";

                    DataTable gradeTermDT = DataAccess.RunSqlQuerywithDataTable(sqlStatement);

                    rowsToUpdate[0]["TermCodeDescription"] = gradeTermDT.Rows[0]["GradeTermCodeDescription"].ToString();
                }

                
            }

        }

        // Table order matters: callers read Tables[0] as the section headers and Tables[1] as the
        // students.
        DataSet ds = new DataSet();
        ds.Tables.Add(sourceTable);
        ds.Tables.Add(destinationTable);

        return ds;
    }


    /// <summary>
    /// Rebinds rpt_courses with one item per section header. Each item's grid then shows only that
    /// section's students through the relation.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        DataSet ds = GetData();

        // Create relation to enable different students in different courses.
        // This will enable using the "CourseNum" & "SectionID" in the gridview filter
        DataColumn[] col1 = new DataColumn[2];
        col1[0] = ds.Tables[0].Columns["CourseNum"];
        col1[1] = ds.Tables[0].Columns["SectionID"];

        DataColumn[] col2 = new DataColumn[2];
        col2[0] = ds.Tables[1].Columns["CourseNum"];
        col2[1] = ds.Tables[1].Columns["SectionID"];

        // The name "SomethingWitty" must match the CreateChildView call in
        // rpt_courses_ItemDataBound. By default this constructor also creates constraints, so
        // header rows must be unique on CourseNum and SectionID and every student row needs a
        // matching header, or the Add call throws.
        DataRelation relation = new DataRelation("SomethingWitty", col1, col2);
        ds.Relations.Add(relation);

        // The DefaultView is bound instead of the table, because InsertPageBreakIfNotLastPage
        // casts DataSource back to DataView.
        rpt_courses.DataSource = ds.Tables[0].DefaultView; 
        rpt_courses.DataBind();

        // Print becomes available only once a search has rendered sheets.
        btn_print.Enabled = true;

        update_panel_main.Update();

    }

    
    /// <summary>
    /// Writes the sheet as CSV: two label rows followed by the student names, plus Tag when the tag
    /// choice added it. dtSource is replaced on each pass of the loop, so only the last header
    /// row's sheet is exported; btn_export is enabled only when exactly one section is selected.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataSet ds = GetData();
        DataTable masterT = ds.Tables[0];
        DataTable gradesT = ds.Tables[1];

        DataTable dtSource = new DataTable();

        for (int i = 0; i < masterT.Rows.Count; i++)
        {

            Int32 v_courseNum = Convert.ToInt32(masterT.Rows[i]["CourseNum"]);
            Int32 v_sectionID = Convert.ToInt32(masterT.Rows[i]["SectionID"]);

            String v_courseName = masterT.Rows[i]["CourseName"].ToString();
            String v_period = masterT.Rows[i]["Period"].ToString();
            String v_teacher = masterT.Rows[i]["TeacherName"].ToString();

            DataView gradesDV = new DataView(gradesT);
            // Filtering the student table on the header row's pair yields that section's students
            // in the query's sort order.
            gradesDV.RowFilter = "CourseNum = " + v_courseNum.ToString() + " AND SectionID = " + v_sectionID.ToString();

            dtSource = gradesDV.ToTable();

            // After these removals only StudentName and, when present, Tag remain, so column 0
            // holds the student name.
            dtSource.Columns.Remove("StuRefNum");
            dtSource.Columns.Remove("StudentID");
            dtSource.Columns.Remove("Grade");
            dtSource.Columns.Remove("CourseNum");
            dtSource.Columns.Remove("SectionID");

            // Insert a blank score sheet label as the first row.
            DataRow newRow1 = dtSource.NewRow();
            String newLabel = "Blank Score Sheet";
            newRow1[0] = newLabel;
            // The two rows inserted at positions 0 and 1 are the two header lines announced by
            // ExportFileHeaderRowCount.
            dtSource.Rows.InsertAt(newRow1, 0);

            // Insert a course description as the second row.
            DataRow newRow = dtSource.NewRow();
            newRow[0] = "Subject: " + v_courseName +
                                " Period: " + v_period +
                                " Teacher: " + v_teacher;
            dtSource.Rows.InsertAt(newRow, 1);

            // Add an additional blank row after the students.
            DataRow newRow2 = dtSource.NewRow();
            newRow2[0] = "";
            dtSource.ImportRow(newRow2);
        }
        
        // EXPORT options use this xfer type...
        // MANDATORY!!!
        Session["ExportFileName"] = "Blank_Score_Sheet.csv";
        // The file name, delimiter and table set here are the required values, and all of them are
        // placed in Session before Common.ExportFile_To_Text is called.
        Session["ExportFileDelimiter"] = ",";


        //NOTE!!! THE INPUT DataTable'S FIRST ROW MUST BE HEADERS !!!
        Session["ExportFileDataTable"] = dtSource;

        // OPTIONAL --- These variations can be used if the specific options are needed..

        // this  value  "2"  indicates we have two lines of header rows
        Session["ExportFileHeaderRowCount"] = "2";

        Common.ExportFile_To_Text();
    }
    
    /// <summary>
    /// Treats x as a zero-based position and returns a page-break paragraph for every position
    /// except the last one in the bound DataView. With three sections, positions 0 and 1 get a
    /// break and position 2 gets an empty string. The method depends on rpt_courses.DataSource
    /// being the DataView set by btn_search_Click.
    /// </summary>
    public string InsertPageBreakIfNotLastPage(object x)
    {
        DataView ds = (DataView)rpt_courses.DataSource;

        int numRecords = Convert.ToInt32(x);
        int totalCount = ds.Count;
        int compareCount = totalCount - 1;

        if (numRecords != compareCount)
        {
            return "<p style='page-break-after: always'>&nbsp;</p>";
        }
        else
        {
            return "";
        }

    }

    
    /// <summary>
    /// For each section item, fills the school name and binds gv_main to the section's students
    /// through the "SomethingWitty" relation. It then adds the Tag column and tag labels according
    /// to ddl_tag, and appends the requested blank columns before binding.
    /// </summary>
    protected void rpt_courses_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        
        if (e.Item.ItemType == ListItemType.Item ||
              e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_school = (Label)e.Item.FindControl("lbl_school");
            // These locals are the item's own labels and shadow the page's lbl_tag field, so
            // setting them leaves the page-level label untouched.
            Label lbl_tag = (Label)e.Item.FindControl("lbl_tag");
            Label lbl_tag_head = (Label)e.Item.FindControl("lbl_tag_head");
          
            lbl_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;

            // The count is read for every item; e.g. 5 appends five empty columns after the
            // markup's columns.
            Int32 numBlankCols = Convert.ToInt32(txt_blank_columns.Text);

           

            GridView gv_main = (GridView)e.Item.FindControl("gv_main");
            gv_main.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("SomethingWitty");

            if (ddl_tag.Visible) // if shown make sure we have some data
            {
                // Only "All" and "Any Tag" get a per-student Tag column, because their students
                // can carry different tags. For a single tag every student shares it, so only the
                // header label shows it.
                if ((ddl_tag.SelectedValue == "All") || (ddl_tag.SelectedValue == "Any Tag"))
                {
                    BoundField gr_column = new BoundField();
                    gr_column.DataField = "Tag";
                    gr_column.HeaderText = "Tag"; 
                    gr_column.ItemStyle.Wrap = true;
                    gr_column.HeaderStyle.ForeColor = Color.Black;
                    gr_column.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
                    gr_column.HeaderStyle.BorderStyle = BorderStyle.None;
                    gr_column.ItemStyle.Width = Unit.Pixel(50);
                    gr_column.ItemStyle.BorderStyle = BorderStyle.Solid;
                    gr_column.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                    gr_column.ItemStyle.CssClass = "data";
                    gv_main.Columns.Add(gr_column);
                    lbl_tag.Visible = true;
                    lbl_tag_head.Visible = true;
                    lbl_tag.Text = ddl_tag.SelectedItem.Text;

                }
                else if (ddl_tag.SelectedValue == "Ignore Tags")
                {
                    lbl_tag.Visible = false;
                    lbl_tag_head.Visible = false;
                }
                else
                {
                    lbl_tag.Visible = true; // will be same as a selected tag
                    lbl_tag_head.Visible = true;
                    lbl_tag.Text = ddl_tag.SelectedItem.Text;
                }
            }


            // Each empty TemplateField renders an empty cell in every student row, and its header
            // has no border.
            for (Int32 i = 1; i <= numBlankCols; i++)
            {
                TemplateField gr_column = new TemplateField();
                gv_main.Columns.Add(gr_column);
                gr_column.HeaderStyle.BorderStyle = BorderStyle.None;
            }

            // Binding happens after all dynamic columns are added, so they are part of the
            // rendered grid.
            gv_main.DataBind();
        }

        // By the time the footer binds, Items holds every data item, so a count under one means no
        // sections matched and the no-data label is shown.
        if (((System.Web.UI.WebControls.Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
                lbl_no_data.Visible = true;
            }
        }
    }

    // =======================================================================================
    // =======================================================================================
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        GridView gv_grades = (GridView)sender;

        // A value of 0 shows the grid's first column and hides the second, and any other value
        // does the reverse. Convert.ToInt32 needs a selected numeric value.
        Int32 view_Number = Convert.ToInt32(rbl_student.SelectedValue); // "View By Number" radio button value

        // ==========================================
        // ROWS : Data
        // ==========================================
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Visibility is set again on every data row with the same result each time; a grid
            // without data rows keeps its markup defaults.
            if (view_Number == 0)  // view by student number
            {
                gv_grades.Columns[0].Visible = true;
                gv_grades.Columns[1].Visible = false;
            }
            else  // view by student name
            {
                gv_grades.Columns[0].Visible = false;
                gv_grades.Columns[1].Visible = true;
            }
        } // RowType = DataRow
    }
    // =======================================================================================
    //  End --- gv_main_OnRowDataBound(Object, GridViewRowEventArgs)
    // =======================================================================================

    // =======================================================================================
    //  Start --- CheckSelectedCourses()
    // =======================================================================================
    protected void CheckSelectedCourses()
    {
        // Can only export one course at a time because of blank column infomation.
        int numCoursesSelected = 0;
        for (int i = 0; i < lbox_courses.Items.Count; i++)
        {
            if (lbox_courses.Items[i].Selected == true)
            {
                numCoursesSelected = numCoursesSelected + 1;
            }
        }

        // Export needs exactly one section and search needs at least one, which also keeps
        // GetData's OR list non-empty.
        if (numCoursesSelected == 1)
        {
            btn_export.Enabled = true;
        }
        else
        {
            btn_export.Enabled = false;
        }

        if (numCoursesSelected > 0)
        {
            btn_search.Enabled = true;
        }
        else
        {
            btn_search.Enabled = false;
        }

        update_panel_search.Update();

    }
    // =======================================================================================

    // =======================================================================================
    //  CheckBox --- cb_select_all
    //  Checkbox Event Handler
    //  Start --- cb_select_all_CheckedChanged(object sender, EventArgs e)
    // =======================================================================================
    protected void cb_select_all_CheckedChanged(object sender, EventArgs e)
    {
        // Recomputes the button states from the list box's current server-side selection.
        CheckSelectedCourses();
    }
    // =======================================================================================
    //  End --- cb_select_all_CheckedChanged(object sender, EventArgs e)
    // =======================================================================================


    // =======================================================================================
    //  ListBox --- lbox_courses
    //  ListBox Event Handler
    //  Start --- lbox_courses_OnSelectedIndexChanged(object sender, EventArgs e)
    // =======================================================================================
    protected void lbox_courses_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Any change to the list clears the select-all box, then the buttons and the tag choices
        // follow the new selection.
        cb_select_all.Checked = false;

        CheckSelectedCourses();

        //==================================
        //  Tag Check
        //==================================
        FilterTagGroupDDLChoices();
    }
    // =======================================================================================
    //  ListBox --- lbox_courses
    //  ListBox Event Handler
    //  End --- lbox_courses_OnSelectedIndexChanged(object sender, EventArgs e)
    // =======================================================================================

    // =======================================================================================
    // Start --- FilterTagGroupDDLChoices()
    // =======================================================================================
    public void FilterTagGroupDDLChoices()
    {
        // called when a course section is selected in lbox_courses

        string gradebookStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string gradebookScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        String tagsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags"); 

        // The current choice is saved before the list is cleared and is restored below if it still
        // exists.
        string save_ddl_tag = ddl_tag.SelectedValue;
        ddl_tag.Items.Clear();
        // "All" and "Ignore Tags" are always offered, even when no section is selected.
        ddl_tag.Items.Add(new ListItem("All", "All"));
        ddl_tag.Items.Add(new ListItem("Ignore Tags", "Ignore Tags"));

        Int32 curBuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string sqlQualifier = "";
        // A building number of zero or less leaves the tag query unfiltered by building.
        if (curBuilding > 0)
        {
            sqlQualifier = "AND s.DbBuildingNumber = " + curBuilding.ToString() + " ";
        }

        // get selected course ...
        string sl_sections = lbox_courses.SelectedValue;
        // SelectedValue returns only the first selected item, so with several sections selected
        // the tags come from the first one. IndexOf gives -1 when there is no X and 0 when the
        // course part is empty; both skip the query.
        int indexX = sl_sections.IndexOf("X");
        if (indexX > 0) // if exists
        {
            int indexOfXopposite = indexX + 1;
            int indexY = sl_sections.IndexOf("Y");
            int courseNumber;
            // TryParse leaves 0 when the text does not parse.
            int.TryParse(sl_sections.Substring(0, indexX), out courseNumber);
            int sectionNumber;
            int.TryParse(sl_sections.Substring(indexOfXopposite, indexY - indexOfXopposite), out sectionNumber);
            string courseNo = courseNumber.ToString();
            string sectionID = sectionNumber.ToString();

          
            // Returns one row per distinct tag among member, attendance-included students of this
            // section who are taught by the current teacher. Because of the LEFT JOIN, students
            // without a tag yield one row with a NULL TagNumber.
            string sqlString = "SELECT tt.TagNumber ,  tt.Tag " +
                               "FROM "
                               + gradebookStudentsTable + " s " +

                               "JOIN " + gradebookScheduleGradesTable + " sg " +
                               "ON s.StuRefNum = sg.StuRefNum " +

                               "JOIN " + courseSectionsTable + " cs " +
                               "ON cs.CourseNum = sg.Courses AND " +
                               "cs.SectionID = sg.Sections " +

                               "JOIN " + coursesTable + " c " +
                               "ON c.CourseNum = cs.CourseNum " +

                               "LEFT JOIN " + tagsTable + " tt " +
                               "ON (tt.TagNumber = s.TagNumber) " +

                               "WHERE 1=1 " +
                               "AND c.CourseNum = " + courseNo +
                               " AND cs.Teacher = " + Gradebook.GetCurrentTeacherNum().ToString() +
                               " AND cs.SectionID = " + sectionID + " " + sqlQualifier +
                               " AND s.IsMember = 1 " +
                               "AND s.IncludeInAttendance = 1 " +
                               "GROUP BY tt.Tag, tt.TagNumber ORDER BY tt.Tag;";
                       
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlString);

            for (Int32 i = 0; i < dt.Rows.Count; i++)
            {
                // A NULL TagNumber becomes an empty string and adds "No Tag" and "Any Tag" once.
                // Other rows add the tag name with its number as the value, which GetData's
                // numeric case filters on.
                if (String.IsNullOrEmpty(dt.Rows[i]["TagNumber"].ToString()))
                {
                    ddl_tag.Items.Add(new ListItem("No Tag", "No Tag"));
                    ddl_tag.Items.Add(new ListItem("Any Tag", "Any Tag"));
                }
                else
                {
                    ddl_tag.Items.Add(new ListItem(dt.Rows[i]["Tag"].ToString(), dt.Rows[i]["TagNumber"].ToString()));
                }
            }
                
            // "All" stays selected when the saved choice is empty or missing from the new list.
            ddl_tag.SelectedValue = "All";
             
            if (save_ddl_tag != "")
            {
                // The match is made by value, so a tag keeps its selection even if its text has
                // changed.
                if (ddl_tag.Items.FindByValue(save_ddl_tag) != null)
                {
                    foreach (ListItem currentli in ddl_tag.Items)
                    {
                        if (currentli.Value == save_ddl_tag)
                            ddl_tag.SelectedValue = currentli.Value; // Force it back to the previous selection even if the text description has changed
                    }
                }
            }
        }
    }
    // =======================================================================================
    // End --- FilterTagGroupDDLChoices()
    // =======================================================================================
}
