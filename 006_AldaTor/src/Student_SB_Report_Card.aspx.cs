/*
 * Runs a page where a teacher picks a term and a set of students, then either exports
 * standards-and-benchmark results as a CSV file or prints report-card forms. On the first load it
 * fills the term-type drop-down and picks a default term from the session. It also shows notices
 * for pending grades and loads the teacher's students into a source list box. Clicking a student
 * there copies it into a subset list box, and clicking it in the subset removes it. The export
 * handler turns the subset into an ID filter, merges four result queries into one sorted
 * DataTable, and hands it to the exporter through session keys. Selections live in the list boxes
 * across postbacks, and term settings come from the session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AldaTor;

public partial class Reports_print_Student_SB_Report_Card : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request. The setup block runs only on the first load, and only when
    /// Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks is true; otherwise the drop-down and
    /// list boxes stay unfilled.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //gets a reference to the current script manager instance 
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        //registers the button that triggers the export function as a PostBackControl
        scriptManager.RegisterPostBackControl(this.btn_export);
        // Both buttons sit where partial UpdatePanel postbacks are in use, so they are registered
        // for full postbacks: the export writes a file into the response, and the submit handler
        // works on the master page's main content placeholder.
        scriptManager.RegisterPostBackControl(this.btn_submit);
        if (!IsPostBack)
        {
            // Convert returns 0 and false for missing session values, so a session without a
            // substitute number passes. Only a substitute number above 0 without gradebook access
            // is sent away.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
            {
                // Response.Redirect with one argument ends the response, so nothing below runs for
                // this request.
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks == true)
            {
                ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
                ddl_term_types.DataValueField = "TermTypeID";
                ddl_term_types.DataTextField = "TermTypeDescription";
                ddl_term_types.DataBind();
                // Removing these two entries leaves only term types that the radio lists handle.
                // DefaultTerms also steers a default of either code to another term.
                ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));   //Full Year
                ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));   //Summer School
                string txt_find_clientID = txt_find.ClientID.ToString();
                string lbox_student_names_clientID = lbox_student_names.ClientID.ToString();
                // The script gets the rendered client IDs rather than the server IDs, because
                // naming containers change the IDs on the page. It runs on every key release in
                // the search box.
                txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_find_clientID + "' , '" + lbox_student_names_clientID + "');");
                // Order matters: DefaultTerms sets the drop-down selection, and ManageTerms reads
                // that selection to choose which radio list to show.
                DefaultTerms();
                ManageTerms();
                CheckForPendingGrades();
                btn_export.Visible = false;
                LoadSelect();
            }

        }
        // This is outside the first-load block, so it runs on postbacks too and sets the submit
        // button's state on every request.
        EnableOrDisableSubmitButton();
    }

    /// <summary>
    /// Checks five incoming tables for rows from the current teacher. For each kind found, it
    /// writes a label with a date and shows the teacher-to-office message. With no rows, both
    /// labels are left untouched.
    /// </summary>
    protected void CheckForPendingGrades()
    {
        //get the table names to query the pending grade tables
        string incomingGradeTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGrades");
        string incSBResultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults");
        string incSBResultsCalcTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsCalculated");
        string incStdResultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResults");
        string incStdResultsCalcTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsCalculated");

        // The teacher number is an int concatenated into both queries below.
        int teacherNum = Gradebook.GetCurrentTeacherNum();
        //query pending course grades
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT i.TeacherNumber,  i.TeacherName,  DATE_FORMAT(i.UpdateDate,'%b %d, %Y') AS UpdateDate FROM " + incomingGradeTable + " i WHERE i.TeacherNumber = " + teacherNum+";");
        //query pending standards and benchmarks
        DataTable dtsb = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT TeacherNumber, TeacherName, DATE_FORMAT(UpdateDate,'%b %d, %Y') AS UpdateDate FROM " + incStdResultsTable + " WHERE TeacherNumber = " + teacherNum + " UNION (SELECT DISTINCT TeacherNumber, TeacherName, DATE_FORMAT(UpdateDate,'%b %d, %Y') AS UpdateDate FROM " + incStdResultsCalcTable + " WHERE TeacherNumber = " + teacherNum + ") UNION (SELECT DISTINCT TeacherNumber, TeacherName, DATE_FORMAT(UpdateDate,'%b %d, %Y') AS UpdateDate FROM " + incSBResultsTable + " WHERE TeacherNumber = " + teacherNum + ") UNION (SELECT DISTINCT TeacherNumber, TeacherName, DATE_FORMAT(UpdateDate,'%b %d, %Y') AS UpdateDate FROM " + incSBResultsCalcTable + " WHERE TeacherNumber = " + teacherNum + ") ORDER BY UpdateDate ASC;");
        // Course grades and standards results are reported separately; either one alone is enough
        // to show the office message.
        if (dt.Rows.Count > 0)
        {
            // The date shown is the UpdateDate of the first returned row; this query has no ORDER
            // BY. The trailing &nbsp; keeps a gap before the next label.
            lbl_pending_grades.Text = "Course Grades Pending:(since " + dt.Rows[0]["UpdateDate"].ToString() + ")&nbsp;";
            lbl_TeachertoOfficeMessage.Visible = true;
        }
        // UNION drops duplicate rows across the four standards tables, so the same teacher, name
        // and date found in several tables counts as one row.
        if (dtsb.Rows.Count > 0)
        {
            lbl_pending_sb.Text = "Standards/Benchmarks Pending:(since " + dtsb.Rows[0]["UpdateDate"].ToString() + ")&nbsp;";
            lbl_TeachertoOfficeMessage.Visible = true;
        }
    }
    /// <summary>
    /// Maps the session's DefaultTermCode onto a term type in the drop-down and a term in the
    /// matching radio list. Example: "1" becomes "2", which is below 8, so Quarters ("4") is chosen
    /// and rbl_Quarters gets "2". "9" selects Trimesters with "9", and "13" selects Weeks with
    /// "13". A code above 16 after the remap falls to Quarters with "4". A non-numeric code makes
    /// Convert.ToInt16 throw.
    /// </summary>
    protected void DefaultTerms()
    {
        string default2 = Gradebook.GetSessionObj("DefaultTermCode").ToString();
        // set term to first quarter if term is 1 full year or 17 summer school because you don't have standards and benchmarks for these
        if (default2 == "1" || default2 == "17")
        {
            default2 = "2";
        }
        // This first selection is always replaced, because every branch below sets the term type
        // again.
        ddl_term_types.SelectedValue = default2;
        if (Convert.ToInt16(default2) < 8)
        {
            ddl_term_types.SelectedValue = "4"; //Quarters
            rbl_Quarters.SelectedValue = default2;
        }
        else if (Convert.ToInt16(default2) == 8 || Convert.ToInt16(default2) == 9 || Convert.ToInt16(default2) == 10)
        {
            ddl_term_types.SelectedValue = "8"; //Trimesters
            rbl_Trimesters.SelectedValue = default2;
        }
        else if (Convert.ToInt16(default2) >= 11 && Convert.ToInt16(default2) <= 16)
        {
            ddl_term_types.SelectedValue = "11"; //Weeks
            rbl_Weeks.SelectedValue = default2;
        }
        else
        {
            ddl_term_types.SelectedValue = "4"; //Quarters
            rbl_Quarters.SelectedValue = "4";
        }
    }
    /// <summary>
    /// Fills the source list box from two queries joined by UNION. One finds students enrolled in
    /// the teacher's gradebook sections, or in sections where the teacher is AdditionalTeacher1
    /// with Teacher2GradebookAccess 2, using the term code list built below. The other finds member
    /// students of this building whose Homeroom or Homeroom2 is the teacher. UNION drops exact
    /// duplicate rows, so a student found both ways appears once.
    /// </summary>
    protected void LoadStudents()
    {
        //get the DB table names that are needed to construct and run the query for course and student names
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string gradebookGradesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string gradebookCategoriesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string courseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        // Reloading the source list empties the subset, so earlier picks do not survive a
        // term-type change.
        lbox_student_sub.Items.Clear();
        int teacherNum = Gradebook.GetCurrentTeacherNum();
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";
        // The term list comes from the session's DefaultTermCode, not from the drop-down, so
        // changing the drop-down does not change which terms are searched.
        int termCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        bool isIncludeExams = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        string termCodeList = "";
        // The session flag for including exams decides which helper builds the comma-separated
        // term code list; its result goes straight into the IN clause.
        if (isIncludeExams)
        {
            termCodeList = Gradebook.GetGradeTermCodeListFromDefaultTermCodeExamsIncluded(termCode);
        }
        else
        {
            termCodeList = Gradebook.GetGradeTermCodeListFromDefaultTermCodeNoExams(termCode);
        }
        // The ORDER BY after the UNION sorts all combined rows by the display name "Last, First".
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT DISTINCT s.StuRefNum, s.StudentID , (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', s.LastName, ', ', s.FirstName) ELSE CONCAT(s.LastName, ', ', s.FirstName) END) AS FullName
                                                                    FROM " + studentsTable + @" s
                                                                    JOIN " + gradebookGradesTable + @" g ON s.StuRefNum = g.StuRefNum AND g.IsStudentStillInClass = 1
                                                                    JOIN " + gradebookCategoriesTable + @" cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID
                                                                    JOIN " + courseSectionsTable + @" cs ON cs.CourseNum = cat.CourseNumber AND cs.SectionID = cat.SectionID AND cs.Teacher = cat.TeacherNumber
                                                                    WHERE cs.Teacher = " + teacherNum + @" OR (cs.AdditionalTeacher1 = " + teacherNum + @" AND cs.Teacher2GradebookAccess = 2)
                                                                    AND cat.GradeTermCode IN (" + termCodeList + @")
                                                                    UNION
                                                                    SELECT DISTINCT s.StuRefNum, s.StudentID , (CASE WHEN s.IsMember = 0 THEN CONCAT('*', s.LastName, ', ', s.FirstName) ELSE CONCAT(s.LastName, ', ', s.FirstName) END) AS FullName
                                                                    FROM " + studentsTable + @" s WHERE( s.Homeroom = " + teacherNum + @" OR s.Homeroom2 = " + teacherNum + @") 
                                                                    AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + @"
                                                                    ORDER BY FullName;");
        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();
        // The list boxes sit in an UpdatePanel, so Update makes them redraw on partial postbacks.
        update_panel_students.Update();
    }
    
    /// <summary>
    /// Sets Enabled to false and then to true, so the submit button is enabled after every call.
    /// </summary>
    protected void EnableOrDisableSubmitButton()
    {
        btn_submit.Enabled = false;
        btn_submit.Enabled = true;
    }
    
    /// <summary>
    /// Copies the clicked student into the subset rather than moving it, so the source list stays
    /// whole. Clicking the same name again adds a second copy, which only repeats an ID in the
    /// export filter. The select-all box is cleared because the subset is now a hand-made
    /// selection.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        // add a selected item to the subset list
        ListItem _lboxstudents = new ListItem();
        _lboxstudents.Value = this.lbox_student_names.SelectedItem.Value;
        _lboxstudents.Text = this.lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(_lboxstudents);
        lbox_student_sub.DataBind();
        this.cb_students_select_all.Checked = false;
        update_panel_students.Update();
    }

    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        //remove selected item from subset list
        ListItem _lboxstudents = new ListItem();
        _lboxstudents.Value = this.lbox_student_sub.SelectedItem.Value;
        _lboxstudents.Text = this.lbox_student_sub.SelectedItem.Text;
        // ListItem equality compares Text and Value, so removing a new item with the same pair
        // removes the matching entry from the subset.
        lbox_student_sub.Items.Remove(_lboxstudents);
        this.cb_students_select_all.Checked = false;
        update_panel_students.Update();
    }
    
    /// <summary>
    /// Resets the student pickers: shows ph_random, empties the subset and reloads the source list.
    /// </summary>
    protected void LoadSelect()
    {
        ph_random.Visible = true;
        lbox_student_sub.Items.Clear();
        LoadStudents();
    }
   
    /// <summary>
    /// The exported data travels through session keys rather than arguments. All four keys are set
    /// before the call, with a fixed file name, a comma delimiter and no header rows.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable results = generate_default();
        Session["ExportFileName"] = "Standards_and_Benchmarks_Report_Card.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = results;
        PrireTia.Common.ExportFile_To_Text();
    }
    
    /// <summary>
    /// Builds the export table for the subset students in the current building from four sources:
    /// benchmark results, calculated benchmark results, standard results and calculated standard
    /// results. All rows share one nineteen-column schema. Plain results fill ResultID, and
    /// calculated ones fill ResultPct. The merged rows are sorted and returned as a new table.
    /// </summary>
    protected DataTable generate_default()
    {
        // Get the DB tables we need
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string stdResultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        string sbResultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string standardsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string benchmarksTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        // This school year from the session is read once and used by all four queries to choose
        // how course numbers are cut from instance IDs.
        Int16 thrifty = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string building = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string student = "";
        string _name = "";
        
        // create subset list from lbox_student_sub
        if (lbox_student_sub.Items.Count > 0)
        {
            // Example: subset values "1001", "abc" and "1002" give "1001,1002," after the loop,
            // because "abc" fails TryParse and is skipped.
            for (int f = 0; f < lbox_student_sub.Items.Count; f++)
            {
                student = lbox_student_sub.Items[f].Value;
                long studentId;
                if (long.TryParse(student, out studentId))
                {
                    _name = _name + studentId + ",";
                }
            }
            if (_name.Length > 0)
            {
                // Drops the trailing comma, turning "1001,1002," into "1001,1002".
                _name = _name.Remove(_name.Length - 1, 1);
            }
        }
        // add subsetlist to WHERE-clause
        string papaya = "";
        // The same filter is appended to all four queries, so only the chosen students appear in
        // the export.
        papaya = "AND s.StudentID IN (" + _name + ") ";

        string incomingSBResultsCalculatedTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string incomingStdResultsCalculatedTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        string subjectAreasTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string benchmarkGroupsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string benchmarkInstancesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string standardInstancesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");

        //create the asset
        DataTable asset = new DataTable();

        // create the asset field headers
        asset.Columns.Add(new DataColumn("StuRefNum", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("StudentName", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("SubjectAreaName", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("StandardName", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("BenchmarkName", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("Instance", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("Year", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("Grade", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("Term", System.Type.GetType("System.String")));
        // Every column is text except Date, which is DateTime so that the final sort orders it by
        // time rather than as text.
        asset.Columns.Add(new DataColumn("Date", System.Type.GetType("System.DateTime")));
        asset.Columns.Add(new DataColumn("ResultID", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("ResultPct", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("Comment", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("Teacher", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("SubjectAreaID", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("StandardID", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("BenchmarkGroupID", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("BenchmarkID", System.Type.GetType("System.String")));
        asset.Columns.Add(new DataColumn("InstanceID", System.Type.GetType("System.String")));

        //get SB benchmark data
        string asset1_sql = "SELECT ssa.Name AS SubjectAreaName, ss.Name AS StandardName, sb.Name AS BenchmarkName, sbg.Name AS BenchmarkGroupName, c.CourseName AS InstanceName, s.FirstName, s.MiddleName, s.LastName, s.StuRefNum, s.Grade, sbr.*" +
                            "FROM " + sbResultsTable + " sbr " +
                            "JOIN " + studentsTable + " s ON sbr.StuRefNum=s.StuRefNum " +
                            "JOIN " + benchmarkGroupsTable + " sbg ON sbr.BenchmarkGroupID=sbg.ID " +
                            "JOIN " + benchmarkInstancesTable + " sbi ON sbr.SubjectAreaID=sbi.SubjectAreaID AND sbr.StandardID=sbi.StandardID " +
                                "AND sbr.BenchmarkGroupID=sbi.BenchmarkGroupID AND sbr.BenchmarkID=sbi.BenchmarkID AND sbr.BenchmarkInstanceID=sbi.ID " +
                            "JOIN " + benchmarksTable + " sb ON sbr.SubjectAreaID=sb.SubjectAreaID AND sbr.StandardID=sb.StandardID AND sbr.BenchmarkGroupID=sb.BenchmarkGroupID " +
                                "AND sbr.BenchmarkID=sb.ID " +
                            "JOIN " + subjectAreasTable + " ssa ON sbr.SubjectAreaID=ssa.ID " +
                            "JOIN " + standardsTable + " ss ON sbr.SubjectAreaID=ss.SubjectAreaID AND sbr.StandardID=ss.ID " +
                            "LEFT JOIN " + coursesTable + " c ";
        // SUBSTRING is 1-based. From 2021 on, the course number is four characters of the instance
        // ID starting at its second character; before that it is three. An ID whose characters two
        // to five are 1234 matches course 1234 or 123.
        if (thrifty >= 2021)
        {
            asset1_sql += "ON c.CourseNum = SUBSTRING(sbi.ID, 2, 4) ";
        }
        else //school year < 2021
        {
            asset1_sql += "ON c.CourseNum = SUBSTRING(sbi.ID, 2, 3) ";
        }
        // Every query is restricted to the current building's students before the subset filter is
        // applied.
        asset1_sql += "WHERE s.DbBuildingNumber = " + building+" " + papaya;
        foreach (System.Data.DataRow matilda_DR1 in TelmeLio.DataAccess.RunSqlQuerywithDataTable(asset1_sql).Rows)
        {
            DataRow spreadsheetRow1 = asset.NewRow();
            spreadsheetRow1["StuRefNum"] = matilda_DR1["StuRefNum"];
            // ToString on a DBNull MiddleName gives an empty string, which leaves "Last, First "
            // with a trailing space.
            spreadsheetRow1["StudentName"] = matilda_DR1["LastName"].ToString() + ", " + matilda_DR1["FirstName"].ToString() + " " + matilda_DR1["MiddleName"].ToString();
            spreadsheetRow1["SubjectAreaID"] = matilda_DR1["SubjectAreaID"];
            spreadsheetRow1["StandardID"] = matilda_DR1["StandardID"];
            spreadsheetRow1["BenchmarkGroupID"] = matilda_DR1["BenchmarkGroupID"];
            spreadsheetRow1["BenchmarkID"] = matilda_DR1["BenchmarkID"];
            spreadsheetRow1["InstanceID"] = matilda_DR1["BenchmarkInstanceID"];
            // Grade comes from GradeLevel in the result row, pulled in by sbr.*, not from the
            // student's s.Grade column.
            spreadsheetRow1["Grade"] = matilda_DR1["GradeLevel"];
            spreadsheetRow1["Year"] = matilda_DR1["Year"];
            spreadsheetRow1["Term"] = matilda_DR1["Term"];
            spreadsheetRow1["Teacher"] = matilda_DR1["Teacher"];
            spreadsheetRow1["Date"] = matilda_DR1["Date"];
            spreadsheetRow1["ResultID"] = matilda_DR1["ResultID"];
            spreadsheetRow1["Comment"] = matilda_DR1["Comment"];
            // Example: subject area 3 named Math gives "3 Math", and standard 2 named Fractions
            // gives "Standard 2 Fractions". Group 1, benchmark 4 named Compare gives "Benchmark 1
            // 4 Compare". The raw IDs are also kept in their own columns for sorting.
            spreadsheetRow1["SubjectAreaName"] = matilda_DR1["SubjectAreaID"].ToString() + " " + matilda_DR1["SubjectAreaName"].ToString();
            spreadsheetRow1["StandardName"] = "Standard " + matilda_DR1["StandardID"].ToString() + " " + matilda_DR1["StandardName"].ToString();
            spreadsheetRow1["BenchmarkName"] = "Benchmark " + matilda_DR1["BenchmarkGroupID"].ToString() + " " + matilda_DR1["BenchmarkID"].ToString() + " " + matilda_DR1["BenchmarkName"].ToString();
            // InstanceName comes from the LEFT JOIN on courses, so it is DBNull when no course
            // number matches.
            spreadsheetRow1["Instance"] = matilda_DR1["InstanceName"];
            asset.Rows.Add(spreadsheetRow1);
        }

        //get SB benchmark calculated data
        string asset2_sql = "SELECT ssa.Name AS SubjectAreaName, ss.Name AS StandardName, sb.Name AS BenchmarkName, sbg.Name AS BenchmarkGroupName, c.CourseName AS InstanceName, s.FirstName, s.LastName, s.MiddleName, s.StuRefNum, s.Grade, sbr.*" +
                            "FROM " + incomingSBResultsCalculatedTable + " sbr " +
                            "JOIN " + studentsTable + " s ON sbr.StuRefNum=s.StuRefNum " +
                            "JOIN " + benchmarkGroupsTable + " sbg ON sbr.BenchmarkGroupID=sbg.ID " +
                            "JOIN " + benchmarkInstancesTable + " sbi ON sbr.SubjectAreaID=sbi.SubjectAreaID AND sbr.StandardID=sbi.StandardID " +
                                "AND sbr.BenchmarkGroupID=sbi.BenchmarkGroupID AND sbr.BenchmarkID=sbi.BenchmarkID AND sbr.BenchmarkInstanceID=sbi.ID " +
                            "JOIN " + benchmarksTable + " sb ON sbr.SubjectAreaID=sb.SubjectAreaID AND sbr.StandardID=sb.StandardID AND sbr.BenchmarkGroupID=sb.BenchmarkGroupID " +
                                "AND sbr.BenchmarkID=sb.ID " +
                            "JOIN " + subjectAreasTable + " ssa ON sbr.SubjectAreaID=ssa.ID " +
                            "JOIN " + standardsTable + " ss ON sbr.SubjectAreaID=ss.SubjectAreaID AND sbr.StandardID=ss.ID " +
                            "LEFT JOIN " + coursesTable + " c ";
        // Same year switch as the first query, applied to the calculated benchmark results.
        if (thrifty >= 2021)
        {
            asset2_sql += "ON c.CourseNum = SUBSTRING(sbi.ID, 2, 4) ";
        }
        else //school year < 2021
        {
            asset2_sql += "ON c.CourseNum = SUBSTRING(sbi.ID, 2, 3) ";
        }
        asset2_sql += "WHERE s.DbBuildingNumber = " + building+" " + papaya;
        foreach (System.Data.DataRow matilda_DR2 in TelmeLio.DataAccess.RunSqlQuerywithDataTable(asset2_sql).Rows)
        {
            DataRow spreadsheetRow2 = asset.NewRow();
            spreadsheetRow2["StuRefNum"] = matilda_DR2["StuRefNum"];
            spreadsheetRow2["StudentName"] = matilda_DR2["LastName"].ToString() + ", " + matilda_DR2["FirstName"].ToString() + " " + matilda_DR2["MiddleName"].ToString();
            spreadsheetRow2["SubjectAreaID"] = matilda_DR2["SubjectAreaID"];
            spreadsheetRow2["StandardID"] = matilda_DR2["StandardID"];
            spreadsheetRow2["BenchmarkGroupID"] = matilda_DR2["BenchmarkGroupID"];
            spreadsheetRow2["BenchmarkID"] = matilda_DR2["BenchmarkID"];
            spreadsheetRow2["InstanceID"] = matilda_DR2["BenchmarkInstanceID"];
            spreadsheetRow2["Grade"] = matilda_DR2["GradeLevel"];
            spreadsheetRow2["Year"] = matilda_DR2["Year"];
            spreadsheetRow2["Term"] = matilda_DR2["Term"];
            spreadsheetRow2["Teacher"] = matilda_DR2["Teacher"];
            spreadsheetRow2["Date"] = matilda_DR2["Date"];
            // Calculated rows put ResultPercent into ResultPct and leave ResultID unset.
            spreadsheetRow2["ResultPct"] = matilda_DR2["ResultPercent"];
            spreadsheetRow2["Comment"] = matilda_DR2["Comment"];
            spreadsheetRow2["SubjectAreaName"] = matilda_DR2["SubjectAreaID"].ToString() + " " + matilda_DR2["SubjectAreaName"].ToString();
            spreadsheetRow2["StandardName"] = "Standard " + matilda_DR2["StandardID"].ToString() + " " + matilda_DR2["StandardName"].ToString();
            spreadsheetRow2["BenchmarkName"] = "Benchmark " + matilda_DR2["BenchmarkGroupID"].ToString() + " " + matilda_DR2["BenchmarkID"].ToString() + " " + matilda_DR2["BenchmarkName"].ToString();
            spreadsheetRow2["Instance"] = matilda_DR2["InstanceName"];
            asset.Rows.Add(spreadsheetRow2);
        }

        //get std results data
        string asset3_sql = "SELECT ssa.Name AS SubjectAreaName, ss.Name AS StandardName, c.CourseName , s.FirstName, s.LastName, s.MiddleName, s.StuRefNum, s.Grade, sr.*" +
                            "FROM " + stdResultsTable + " sr " +
                            "JOIN " + studentsTable + " s ON sr.StuRefNum=s.StuRefNum " +
                            "LEFT JOIN " + standardInstancesTable + " si ON sr.SubjectAreaID=si.SubjectAreaID AND sr.StandardID=si.StandardID AND sr.StandardInstanceID=si.ID " +
                            "JOIN " + subjectAreasTable + " ssa ON sr.SubjectAreaID=ssa.ID " +
                            "JOIN " + standardsTable + " ss ON sr.SubjectAreaID=ss.SubjectAreaID AND sr.StandardID=ss.ID " +
                            "LEFT JOIN " + coursesTable + " c ";
        // Standard instances are LEFT JOINed here, so a standard result without an instance row
        // still appears, and the course join then has no instance ID to match.
        if (thrifty >= 2021)
        {
            asset3_sql += "ON c.CourseNum = SUBSTRING(si.ID, 2, 4) ";
        }
        else //school year < 2021
        {
            asset3_sql += "ON c.CourseNum = SUBSTRING(si.ID, 2, 3) ";
        }
        // Same building and subset filter as the benchmark queries.
        asset3_sql += "WHERE s.DbBuildingNumber = " + building+" " + papaya;

        foreach (System.Data.DataRow matilda_DR3 in TelmeLio.DataAccess.RunSqlQuerywithDataTable(asset3_sql).Rows)
        {
            DataRow spreadsheetRow3 = asset.NewRow();
            spreadsheetRow3["StuRefNum"] = matilda_DR3["StuRefNum"];
            spreadsheetRow3["StudentName"] = matilda_DR3["LastName"].ToString() + ", " + matilda_DR3["FirstName"].ToString() + " " + matilda_DR3["MiddleName"].ToString();
            spreadsheetRow3["SubjectAreaID"] = matilda_DR3["SubjectAreaID"];
            spreadsheetRow3["StandardID"] = matilda_DR3["StandardID"];
            spreadsheetRow3["BenchmarkGroupID"] = " ";
            spreadsheetRow3["BenchmarkID"] = " ";
            spreadsheetRow3["InstanceID"] = matilda_DR3["StandardInstanceID"];
            spreadsheetRow3["Grade"] = matilda_DR3["GradeLevel"];
            spreadsheetRow3["Year"] = matilda_DR3["Year"];
            spreadsheetRow3["Term"] = matilda_DR3["Term"];
            spreadsheetRow3["Teacher"] = matilda_DR3["Teacher"];
            spreadsheetRow3["Date"] = matilda_DR3["Date"];
            spreadsheetRow3["ResultID"] = matilda_DR3["ResultID"];
            spreadsheetRow3["Comment"] = matilda_DR3["Comment"];
            spreadsheetRow3["SubjectAreaName"] = matilda_DR3["SubjectAreaID"].ToString() + " " + matilda_DR3["SubjectAreaName"].ToString();
            spreadsheetRow3["StandardName"] = "Standard " + matilda_DR3["StandardID"].ToString() + " " + matilda_DR3["StandardName"].ToString();
            spreadsheetRow3["BenchmarkName"] = " ";
            spreadsheetRow3["Instance"] = "";
            asset.Rows.Add(spreadsheetRow3);
        }


        //get std results calculated data
        string asset4_sql = "SELECT ssa.Name AS SubjectAreaName, ss.Name AS StandardName, c.CourseName , s.FirstName, s.LastName, s.MiddleName, s.StuRefNum, s.Grade, sr.*" +
                           "FROM " + incomingStdResultsCalculatedTable + " sr " +
                           "JOIN " + studentsTable + " s ON sr.StuRefNum=s.StuRefNum " +
                           "LEFT JOIN " + standardInstancesTable + " si ON sr.SubjectAreaID=si.SubjectAreaID AND sr.StandardID=si.StandardID AND sr.StandardInstanceID=si.ID " +
                           "JOIN " + subjectAreasTable + " ssa ON sr.SubjectAreaID=ssa.ID " +
                           "JOIN " + standardsTable + " ss ON sr.SubjectAreaID=ss.SubjectAreaID AND sr.StandardID=ss.ID " +
                           "LEFT JOIN " + coursesTable + " c ";
        // Same year switch, applied to the calculated standard results.
        if (thrifty >= 2021)
        {
            asset4_sql += "ON c.CourseNum = SUBSTRING(si.ID, 2, 4) ";
        }
        else//school year < 2021
        {
            asset4_sql += "ON c.CourseNum = SUBSTRING(si.ID, 2, 3) ";
        }
        asset4_sql += "WHERE s.DbBuildingNumber = " + building+" " + papaya;
        foreach (System.Data.DataRow matilda_DR4 in TelmeLio.DataAccess.RunSqlQuerywithDataTable(asset4_sql).Rows)
        {
            DataRow spreadsheetRow4 = asset.NewRow();
            spreadsheetRow4["StuRefNum"] = matilda_DR4["StuRefNum"];
            spreadsheetRow4["StudentName"] = matilda_DR4["LastName"].ToString() + ", " + matilda_DR4["FirstName"].ToString() + " " + matilda_DR4["MiddleName"].ToString();
            spreadsheetRow4["SubjectAreaID"] = matilda_DR4["SubjectAreaID"];
            spreadsheetRow4["StandardID"] = matilda_DR4["StandardID"];
            spreadsheetRow4["BenchmarkGroupID"] = " ";
            spreadsheetRow4["BenchmarkID"] = " ";
            spreadsheetRow4["InstanceID"] = matilda_DR4["StandardInstanceID"];
            spreadsheetRow4["Grade"] = matilda_DR4["GradeLevel"];
            spreadsheetRow4["Year"] = matilda_DR4["Year"];
            spreadsheetRow4["Term"] = matilda_DR4["Term"];
            spreadsheetRow4["Teacher"] = matilda_DR4["Teacher"];
            spreadsheetRow4["Date"] = matilda_DR4["Date"];
            // As with calculated benchmarks, the percentage goes to ResultPct and ResultID stays
            // unset.
            spreadsheetRow4["ResultPct"] = matilda_DR4["ResultPercent"];
            spreadsheetRow4["Comment"] = matilda_DR4["Comment"];
            spreadsheetRow4["SubjectAreaName"] = matilda_DR4["SubjectAreaID"].ToString() + " " + matilda_DR4["SubjectAreaName"].ToString();
            spreadsheetRow4["StandardName"] = "Standard " + matilda_DR4["StandardID"].ToString() + " " + matilda_DR4["StandardName"].ToString();
            spreadsheetRow4["BenchmarkName"] = " ";
            spreadsheetRow4["Instance"] = "";
            asset.Rows.Add(spreadsheetRow4);
        }

        // The sort keys are text columns, so IDs compare as strings; for example, "10" sorts
        // before "2". Within one student, subject area, standard, group and benchmark, the newest
        // dates come first, and InstanceID breaks ties.
        asset.DefaultView.Sort = "StudentName, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, Date DESC, InstanceID";

        // ToTable copies the rows in view order into a new table, and that copy is what the
        // exporter receives.
        return asset.DefaultView.ToTable();
    }
    
    /// <summary>
    /// Passes the print job the master page's "ContentPlaceHolder_main" control, found by ID at
    /// click time.
    /// </summary>
    protected void btn_submit_Click(object sender, EventArgs e)
    {
        print_Student_standards_benchmark_forms_output _actionOutput = new print_Student_standards_benchmark_forms_output();
        _actionOutput.Do_print_standards_benchmark_forms_output((ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_main"));
    }
    /// <summary>
    /// Shows the radio list that matches the selected term type and hides the other three. A value
    /// other than 4, 2, 8 or 11 leaves visibility as it was.
    /// </summary>
    protected void ManageTerms()
    {
        string pb_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");
        TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value FROM " + pb_table + ";");

        //find term types:
        switch (Convert.ToInt32(ddl_term_types.SelectedItem.Value))
        {
            case 4: //Quarters
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                break;
            case 2: //Semesters
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                break;
            case 8: //Trimesters
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                break;
            case 11: //Weeks
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                break;
        }
    }
    
    /// <summary>
    /// When the term type changes, this swaps the visible radio list and reloads the students,
    /// which also empties the subset.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
        LoadStudents();
    }

    /// <summary>
    /// Rebuilds the subset from scratch. When checked, it copies every student in the source list.
    /// When unchecked, the subset is left empty.
    /// </summary>
    protected void cb_students_select_all_CheckedChanged(object sender, EventArgs e)
    {
        lbox_student_sub.Items.Clear();
        if (cb_students_select_all.Checked == true)
        {
            // add a selected items to the subset list
            foreach (ListItem _lboxstudents in lbox_student_names.Items)
            {
                ListItem tmp_lboxstudents = new ListItem();
                tmp_lboxstudents.Value = _lboxstudents.Value;
                tmp_lboxstudents.Text = _lboxstudents.Text;
                lbox_student_sub.Items.Add(tmp_lboxstudents);
                lbox_student_sub.DataBind();
            }
        }
    }
}
