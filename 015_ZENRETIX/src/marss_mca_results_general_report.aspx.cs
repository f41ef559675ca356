/*
 * Code-behind for a report page that lists one building's state-reporting students with their
 * results on four fixed tests, filtered by student grade range, tested grade and subject. Search
 * and export both call search(), which reads the filter dropdowns, sets the report header labels
 * and runs one SQL query. Search binds the rows to the repeater and enables printing when rows
 * come back. Export renames and drops columns, then hands the table to a CSV export through
 * Session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI; 

public class marss_mca_results_general_report : System.Web.UI.Page
{
    protected progress ucProgress;
    protected Label Label3;
    protected Label lbl_message;
    protected Label Label2;
    protected UpdatePanel update_panel_student_list;
    protected Label lbl_grade_from;
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;
    protected Label lbl_grade_level;
    protected DropDownList ddl_grade_level;
    protected Label lbl_subject;
    protected DropDownList ddl_subject;
    protected Label lbl_error;
    protected Button btn_search;
    protected Button btn_print;
    protected Button btn_export;
    protected Panel pnl_student;
    protected UpdatePanel update_panel_student;
    protected Label lbl_info;
    protected Label lbl_filter;
    protected Label lbl_grades;
    protected Label lbl_test_area;
    protected Repeater rpt_student;

    #region Page methods
    /// <summary>
    /// On first load only, checks the user's privilege and hides the result areas until a search is
    /// run.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The export button streams a file, so it must cause a full postback instead of an
        // asynchronous one inside the update panels.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

        if (!Page.IsPostBack)
        {

            // Check to see if user has correct PRIV to view this page. If NOT, this method will redirect them
            CurrentUserSettings.GetCurrentUserPriv(7);

            update_panel_student_list.Visible = false;
            update_panel_student.Visible = false;
            this.pnl_student.Visible = false;        

        }
    }
    #endregion

    #region DDL methods
    /// <summary>
    /// The value "A" matches no case in BuildQueryString, so "All Grades" adds no tested-grade
    /// filter; the other values are each turned into an exact ts.Grade match.
    /// </summary>
    protected void LoadGradeLevels()
    {
        ddl_grade_level.Items.Add(new ListItem("All Grades", "A"));
        ddl_grade_level.Items.Add(new ListItem("3rd Grade", "3"));
        ddl_grade_level.Items.Add(new ListItem("4th Grade", "4"));
        ddl_grade_level.Items.Add(new ListItem("5th Grade", "5"));
        ddl_grade_level.Items.Add(new ListItem("6th Grade", "6"));
        ddl_grade_level.Items.Add(new ListItem("7th Grade", "7"));
        ddl_grade_level.Items.Add(new ListItem("8th Grade", "8"));
        ddl_grade_level.Items.Add(new ListItem("9th Grade", "9"));
        ddl_grade_level.Items.Add(new ListItem("10th Grade", "10"));
        ddl_grade_level.Items.Add(new ListItem("11th Grade", "11"));
        ddl_grade_level.Items.Add(new ListItem("12th Grade", "12"));
        ddl_grade_level.SelectedIndex = 0;
    }

    /// <summary>
    /// Each letter value is mapped to a single TestID by BuildQueryString, and "A" adds no subject
    /// filter.
    /// </summary>
    protected void LoadArea()
    {
        ddl_subject.Items.Add(new ListItem("All Subjects", "A"));
        ddl_subject.Items.Add(new ListItem("Reading", "R"));
        ddl_subject.Items.Add(new ListItem("Writing Comp", "W"));
        ddl_subject.Items.Add(new ListItem("Math", "M"));
        ddl_subject.Items.Add(new ListItem("Science", "S"));
        ddl_subject.SelectedIndex = 0;
    }

    /// <summary>
    /// Both range lists bind to the same grades table; "from" defaults to the first row and "to" to
    /// the last, so the default range covers every listed grade. search() converts the selected
    /// text to an int, so the Grade column has to hold numeric text.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable gradesTable = NorleTro.Student.LoadGradesBuilding();
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = gradesTable;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = gradesTable;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }
    #endregion

    #region Button methods

    /// <summary>
    /// Builds the same table as a search from the current filters, reshapes it for the file, then
    /// triggers the export.
    /// </summary>
    protected void       
     btn_export_Click(object sender, EventArgs e)
    {

        DataTable dt = search();

        //for some functions per import and preview, primary key column need to be defined first before filter 
        var primaryKey = new DataColumn[1];        
        dt.PrimaryKey = primaryKey;

        //if you have more than one rows of constraint, run the codes below to remove them!!!
        for (int i = 1; i <= dt.Constraints.Count; i++)
        {
            string s = "Constraint" + i.ToString();
            dt.Constraints.Remove(s);
        }

        //rename column name into simple one
        dt.Columns["StudentID"].ColumnName = "StuID";
        // The new names become the CSV header row, so a change here changes the exported file's
        // columns.
        dt.Columns["FullNameLF"].ColumnName = "Name";
        dt.Columns["SGRADE"].ColumnName = "Grade";
        dt.Columns["BasicTest"].ColumnName = "Area";
        dt.Columns["TestName"].ColumnName = "Test Name";
        dt.Columns["TestDate"].ColumnName = "Test Date";
        dt.Columns["TestScore"].ColumnName = "Test Score";
        dt.Columns["BasicResult"].ColumnName = "Percentile";
        dt.Columns["Proficiency"].ColumnName = "Level";

        //after rename, remove unused columns
        dt.Columns.Remove("ResultType");
        // Columns used only inside the query or the page are removed by name; each name must exist
        // in the query's result, or Remove throws.
        dt.Columns.Remove("ResultNumb");
        dt.Columns.Remove("StuRefNum");
        dt.Columns.Remove("RecordType");
        dt.Columns.Remove("GradeLevel");        
        dt.Columns.Remove("IsIncludeInStateReporting");
        dt.Columns.Remove("BuildingNumber");
        dt.Columns.Remove("GradStandardYear");
        dt.Columns.Remove("AutoSequenceID");
        dt.Columns.Remove("ProfLevel");        



        // The export routine is called right after these Session entries are set; the delimiter is
        // a comma and the header row count is stored as the string "0".
        Session["ExportFileName"] = "MCA_General_Report.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;

        PrireTia.Common.ExportFile_To_Text();

    }

    protected void btn_search_Click(object sender, EventArgs e)
    {
        // Printing stays disabled unless LoadStudentData finds at least one row.
        btn_print.Enabled = false;
        this.LoadStudentData();
    }
    #endregion

    #region helper methods
    /// <summary>
    /// Returns extra WHERE conditions, each starting with " AND ", to append to the query. For
    /// example, subject "M" and grade "5" give " AND ts.TestID = '99990001'  AND ts.Grade = 5 ".
    /// "A" in either list, or any unmatched value, adds nothing, and both "A" values give an empty
    /// string.
    /// </summary>
    protected string BuildQueryString()
    {
        string query = "";

        switch (ddl_subject.SelectedValue)
        {
            case "R":
                query = " AND ts.TestID = '99990002' ";
                break;
            case "W":
                query = " AND ts.TestID = '99990003' ";
                break;
            case "M":
                query = " AND ts.TestID = '99990001' ";
                break;
            case "S":
                query = " AND ts.TestID = '99990004' ";
                break;
            case "A":
                break;
        }

        switch (ddl_grade_level.SelectedValue)
        {
            case "3":
                query += " AND ts.Grade = 3 ";
                break;
            case "4":
                query += " AND ts.Grade = 4 ";
                break;
            case "5":
                query += " AND ts.Grade = 5 ";
                break;
            case "6":
                query += " AND ts.Grade = 6 ";
                break;
            case "7":
                query += " AND ts.Grade = 7 ";
                break;
            case "8":
                query += " AND ts.Grade = 8 ";
                break;
            case "9":
                query += " AND ts.Grade = 9 ";
                break;
            case "10":
                query += " AND ts.Grade = 10 ";
                break;
            case "11":
                query += " AND ts.Grade = 11 ";
                break;
            case "12":
                query += " AND ts.Grade = 12 ";
                break;
        }

        return query;
    }


    /// <summary>
    /// Reads every filter, updates the header labels, and returns the matching rows for the current
    /// building.
    /// </summary>
    protected DataTable search()
    {
        //Define Table Names
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string ResultTypesTable = "static_standards_resulttypes";
        string TestScoresTable = "TestScores";
        string TestCodesTable = "Static_TestCodes";

        // Both bounds come from the item text, so text that is not a number throws a
        // FormatException here.
        int GradeFrom = Convert.ToInt32(ddl_grade_from.SelectedItem.Text);
        int GradeTo = Convert.ToInt32(ddl_grade_to.SelectedItem.Text);

        // The labels are set as a side effect, so both search and export leave the header showing
        // the filters just used.
        lbl_filter.Text = "Report for Grades " + ddl_grade_from.SelectedItem.Text + " to " + ddl_grade_to.SelectedItem.Text;
        lbl_grades.Text = "Grade tests given: " + ddl_grade_level.SelectedItem.Text;
        lbl_test_area.Text = "Test Area: " + ddl_subject.SelectedItem.Text;
        lbl_info.Text = " MCA Results General Report ";

        string queryString = BuildQueryString();


        // The WHERE conditions on s columns drop any score row with no matching student, even
        // though the joins are LEFT. BasicTest maps each TestID back to the subject letter used in
        // ddl_subject. queryString is added right before ORDER BY, and its leading space keeps the
        // clauses apart. The ORDER BY strips apostrophes from LastName before sorting.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(

            "SELECT DISTINCT s.StudentID " +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
            ", s.Grade AS SGRADE " +
            ", (CASE WHEN ts.TestID = '99990001' THEN 'M' WHEN ts.TestID = '99990002' THEN 'R' WHEN ts.TestID = '99990003' THEN 'W' WHEN ts.TestID = '99990004' THEN 'S' ELSE '' END) AS BasicTest " +
            ", tc.TestName " +
            ", Date_Format(ts.Date, '%m/%d/%Y') AS TestDate " +
            ", ts.Score AS TestScore " +
            ", ts.Percentile AS BasicResult " +
            ", ts.TestScoresComment AS Comment " +
            ", ts.AutoSequenceID " +
            ", ts.StuRefNum " +
            ", '3' AS RecordType " +
            ", r.ResultType " +
            ", r.ResultNumber AS ResultNumb " +
            ", ts.Grade AS GradeLevel " +
            ", ts.Proficiency AS ProfLevel " +
            ", s.BuildingNumber " +
            ", s.GradStandardYear " +
            ", s.IsIncludeInStateReporting " +
            "FROM " + TestScoresTable + " ts " +
            "LEFT JOIN " + StudentsTable + " s ON s.StuRefNum = ts.StuRefNum " +
            "LEFT JOIN " + ResultTypesTable + " r ON r.ResultNumber = ts.Result " +
            "LEFT JOIN " + TestCodesTable + " tc ON ts.TestID = tc.TestID " +
            "WHERE s.Grade >= " + GradeFrom + " AND s.Grade <= " + GradeTo + " " +
            "AND s.IsIncludeInStateReporting = 1 " +
            "AND ts.TestID IN ('99990001', '99990002', '99990003', '99990004') " +
            "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + 
            queryString +
            "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName, GradeLevel;");


        return dt;
    }

    /// <summary>
    /// Runs the search and binds the rows to the repeater; an empty result still binds, leaving the
    /// repeater with no items.
    /// </summary>
    protected void LoadStudentData()
    {
        DataTable dt = search();

        if (dt.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        rpt_student.DataSource = dt;
        rpt_student.DataBind();
        // Refreshes the student panel explicitly so the rebound repeater is sent back in the
        // partial postback.
        update_panel_student.Update();

    }
    #endregion
}
