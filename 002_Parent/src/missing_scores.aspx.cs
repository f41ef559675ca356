/*
 * Shows a parent the published missing gradebook scores for the selected child, with a header
 * section and that child's assignments nested below it. On first load it stores the parent's
 * language, family number and children in ViewState, binds the child dropdown and runs Search;
 * changing the dropdown runs Search again. Search loads a header query and an assignments query
 * into a DataSet linked by a relation, and the ItemDataBound handler binds each header's linked
 * rows to an inner repeater.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class Missing_Scores : System.Web.UI.Page
{
    //Private Variables

    public string parent_language
    {
        get
        {
            // Returns an empty string rather than null when nothing is stored yet.
            string pl = (string)this.ViewState["parent_language"];

            if (pl != null)
                return pl;

            return string.Empty;
        }
        set
        {
            this.ViewState["parent_language"] = value;
        }
    }

    public string str_fam_refnum
    {
        get
        {
            string fri = (string)this.ViewState["str_fam_refnum"];

            if (fri != null)
                return fri;

            return string.Empty;
        }
        set
        {
            this.ViewState["str_fam_refnum"] = value;
        }
    }

    private static DataTable visibleTable = new DataTable();

    /// <summary>
    /// Kept in ViewState so that postbacks can look up the selected child's row without reloading
    /// the list; it is null until the first load sets it.
    /// </summary>
    public DataTable studentsOfParent
    {
        get
        {
            DataTable sOfP = (DataTable)this.ViewState["studentsOfParent"];

            if (sOfP != null)
                return sOfP;

            return null;
        }
        set
        {
            this.ViewState["studentsOfParent"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            parent_language = LantaVo.Language.GetDefaultLanguage();
            str_fam_refnum = LantaVo.Parent.GetOnlineParentRefNum();
            studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);

            ddl_student_names.DataTextField = "FullName";
            ddl_student_names.DataValueField = "StuRefNum";
            ddl_student_names.DataSource = studentsOfParent;
            ddl_student_names.DataBind();

            // Runs after DataBind, so Search reads the dropdown's first entry as the selected
            // value.
            Search();
        }

    }

    protected void Search()
    {
        string IDToLook = "StuRefNum = " + ddl_student_names.SelectedValue;

        // A filter such as "StuRefNum = 123" finds the child's row; dr[0] throws if nothing
        // matches, for example when the dropdown is empty.
        DataRow[] dr = studentsOfParent.Select(IDToLook);

        string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tablenameSysInfo_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        // The building number from that row decides which building's published missing-scores
        // table is read.
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish", (Int16)Convert.ToInt16(dr[0]["DbBuildingNumber"]));
        // Parsing through Int64 means a non-numeric selection throws FormatException before any
        // query runs.
        string stuRefNum = Convert.ToInt64(ddl_student_names.SelectedValue).ToString();

        //Set up tables
        DataTable studentInfo = new DataTable();
        DataTable assignments = new DataTable();

        //Setup StudentInfolabels
        studentInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT m.StuRefNum , m.StudentName AS Student , tt.Teacher AS Advisor FROM " + tablename + " m JOIN " + tablenameStudents + " s ON s.sturefnum = m.sturefnum LEFT JOIN " + tablenameSysInfo_Teachers + " tt ON tt.TeacherNumber = s.Homeroom WHERE s.sturefnum =  "
                                                                    + stuRefNum + " ORDER BY m.StudentName, m.StuRefNum;");

        assignments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT m.StuRefNum , m.StudentName AS Student , m.GradeTermCodeDescription , m.CourseName AS Subject , m.StudentGrade AS Grade , m.TeacherName AS Teacher , m.AssignmentName , m.AssignmentWeight , m.AssignmentScore , m.AssignmentPoints , t.Email , Date_Format(m.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , t2.Teacher AS Advisor FROM " + tablename + " m JOIN " + tablenameStudents + " s ON s.sturefnum = m.sturefnum LEFT JOIN " + tablenameSysInfo_Teachers + " t ON m.TeacherNumber = t.TeacherNumber LEFT JOIN " + tablenameSysInfo_Teachers + " t2 ON s.Homeroom = t2.TeacherNumber WHERE s.sturefnum = "
                                                                     + stuRefNum + " ORDER BY m.StudentName, m.StuRefNum, m.AssignmentDate, m.CourseName;");

        DataSet ds = new DataSet();
        ds.Tables.Add(studentInfo);
        ds.Tables.Add(assignments);

        ds.Tables[0].TableName = "Students";
        ds.Tables[1].TableName = "Assignments";

        // Create parent-child link between queries.
        DataRelation relation = new DataRelation("StuRefNum",
                                                ds.Tables[0].Columns["StuRefNum"],
                                                ds.Tables[1].Columns["StuRefNum"], false);
        // The relation is named StuRefNum, the name CreateChildView uses later; passing false
        // creates no constraints, so header rows need not be unique and assignment rows need no
        // matching header.
        ds.Relations.Add(relation);

        // The label shows only when the assignments query returned no rows.
        if (assignments.Rows.Count > 0)
        {
            lbl_no_data.Visible = false;
        }
        else
        {
            lbl_no_data.Visible = true;
        }

        rpt_student.DataSource = ds.Tables["Students"].DefaultView;
        rpt_student.DataBind();

        // Calling Update explicitly refreshes the update panel after the rebind.
        up_main.Update();
    }

    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        Search();
    }

    protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header and footer items carry no data row, so only data items are bound.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_assignments = (Repeater)e.Item.FindControl("rpt_courses");

            // The child view gives the assignment rows linked to this header row through the
            // StuRefNum relation.
            rpt_assignments.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            rpt_assignments.DataBind();

            // This handler hides the label only when the inner repeater got more than one item.
            if (rpt_assignments.Items.Count > 1)
            {
                lbl_no_data.Visible = false;
            }
        }
    }
}
