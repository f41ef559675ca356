/*
 * Lists, for each teacher in the current building, the course sections they teach and any
 * progress-report publish dates for a chosen grading term. Results appear in nested repeaters or
 * export as CSV. Page_Load fills the teacher and term-type dropdowns, and ResetPage shows the
 * radio list that matches the selected term type. Search and export both call GenerateDataset,
 * which reads the teacher, term type and visible radio list, runs two SQL queries and links them
 * by TeacherNumber. The outer repeater's ItemDataBound follows that relation to bind each
 * teacher's course repeater, and reads the term label that GenerateDataset stores in a hidden
 * field.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using MySql.Data.MySqlClient;

using ZENRETIX;
using TelmeLio;
using PrireTia;
using ZENRETIXTeacher;
using NorleTro;
using NorleTroTasks;
using ZENRETIXTeacherTasks;
using ZENRETIXSchedulingTasks;
using ZENRETIXScheduling;
using ZENRETIXInstructorDashboard;
using ElsaVo;
using ZENRETIXScholarshipXmlService;

public class progress_report_publishing : System.Web.UI.Page
{
    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_search;
    protected HiddenField hdn_term_text;
    protected Label lbl_teachers;
    protected DropDownList ddl_teachers;
    protected Label lbl_term_type;
    protected DropDownList ddl_term_types;
    protected RadioButtonList rbl_Quarters;
    protected RadioButtonList rbl_Semesters;
    protected RadioButtonList rbl_Trimesters;
    protected RadioButtonList rbl_Weeks;
    protected RadioButtonList rbl_Summer;
    protected Button btn_search;
    protected Button btn_print;
    protected Button btn_export;
    protected Panel pnl_main;
    protected UpdatePanel update_panel_main;
    protected Repeater rpt_teachers;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The export writes a file download, which a partial postback cannot carry, so this button
        // is registered for a full postback.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

        if (!IsPostBack)
        {
            // Dropdown setup runs only when not logged into a district. In the district case the
            // page shows pnl_indistrict and returns before any lists are filled.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            LoadTeachers();
            DataTable dt = Courses.LoadTermTypes();
            ddl_term_types.DataSource = dt;
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();
            // After binding, the term types with values "1" and "17" are taken out of the choices.
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));
            // ResetPage reads ddl_term_types.SelectedItem, so it must run after the term types are
            // bound. With no explicit selection, the first remaining item is used.
            ResetPage();
            // Print stays disabled until btn_search_Click has bound results.
            btn_print.Enabled = false;
        }
    }
    /// <summary>
    /// Maps the value chosen in the visible radio list to a comma-separated list of grade term
    /// codes. GenerateDataset places that list inside an SQL IN (...) clause. Only the listed cases
    /// return codes; for example, 35 returns "35", and any other value, including 0, returns an
    /// empty string.
    /// </summary>
    public static string GetTermCodeList (Int32 term_code)
    {
        string list = "";
        switch (term_code)
        {
            case 2:
                list = "1,2,4,5,8,9,11,12,13,17,18,19,21,22,25,26,28,29,30,34";
                break;
            case 3:
                list = "1,3,6,7,9,10,14,15,16,17,18,20,23,24,26,27,31,32,33,34";
                break;
            case 4:
                list = "1,2,4,8,11,12,17,18,19,21,25,28,29,34";
                break;
            case 5:
                list = "1,2,5,8,9,12,13,17,18,19,22,25,26,29,30,34";
                break;
            case 6:
                list = "1,3,6,9,10,14,15,17,18,20,23,26,27,31,32,34";
                break;
            case 7:
                list = "1,3,7,10,15,16,17,18,20,24,33,34";
                break;
            case 8:
                list = "1,2,4,5,8,11,12,17,18,19,21,22,25,28,29,34";
                break;
            case 9:
                list = "1,2,3,5,6,9,13,14,17,18,19,22,23,26,27,30,31,34";
                break;
            case 10:
                list = "1,3,6,7,10,15,16,17,18,20,23,24,27,32,33,34";
                break;
            case 11:
                list = "1,2,4,8,11,17,18,19,21,25,28,34";
                break;
            case 12:
                list = "1,2,4,5,8,12,17,18,19,21,22,25,29,34";
                break;
            case 13:
                list = "1,2,5,9,13,17,18,19,22,26,30,34";
                break;
            case 14:
                list = "1,3,6,9,14,17,18,20,23,26,31,34";
                break;
            case 15:
                list = "1,3,6,7,10,15,17,18,20,23,24,27,32,34";
                break;
            case 16:
                list = "1,3,7,10,16,17,18,20,24,27,33,34";
                break;
            case 35:
                list = "35";
                break;

        }
        return list;
    }

    /// <summary>
    /// Only the outer teacher repeater is bound here; each teacher's courses are bound in
    /// rpt_teachers_ItemDataBound through the dataset relation. The main update panel is updated
    /// explicitly so the new repeater content is sent in the partial response.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {

        DataSet ds = GenerateDataset();

        rpt_teachers.DataSource = ds.Tables["Teachers"].DefaultView;
        rpt_teachers.DataBind();
        btn_print.Enabled = true;
        update_panel_main.Update();

    }

    /// <summary>
    /// Only the flat Courses table is exported, one row per course, section and publish record. The
    /// Teachers table and the relation are not used in the file.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt;

        DataSet ds = GenerateDataset();
        dt = ds.Tables["Courses"];

        Session["ExportFileName"] = "ProgressReportPublishing.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileDataTable"] = dt;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);

        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Advisors are loaded for the current building number. The "-" entry is dropped and an "All"
    /// entry with value "0" is put first, and GenerateDataset treats "0" as every teacher.
    /// </summary>
    protected void LoadTeachers()
    {

        DataTable dt = NorleTro.Student.LoadAdvisors(Convert.ToInt32(PrireTia.Lic_Specs.CurrentBuildingSpecs().lic_Number));

        ddl_teachers.DataTextField = "Teacher";
        ddl_teachers.DataValueField = "TeacherNumber";
        ddl_teachers.DataSource = dt;
        ddl_teachers.DataBind();
        ddl_teachers.Items.Remove(ddl_teachers.Items.FindByText("-"));

        ddl_teachers.Items.Insert(0, new ListItem("All", "0"));
        // Index 0 is the "All" entry. When no advisors load, "All" is still added and is the only
        // choice.
        if (dt.Rows.Count > 0)
        {
            ddl_teachers.SelectedIndex = 0;
        }

    }

    protected DataSet GenerateDataset()
    {
        // Year-specific and building-specific table names come from the name helpers, while the
        // grade-term and term lookup tables use fixed names.
        string tblTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tblTeachersBuildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        string tblCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses"); // tblCourses
        string tblCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections"); // tblCourseSections
        string tblProgRepPublish = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish");
        string tblGradeTerms = "static_gradebook_gradeterms";
        string tblCourseTerms = "Static_Terms";

        // The teacher number is quoted directly into the SQL below, so it is escaped first. A null
        // SelectedValue becomes an empty string.
        string teacher_number = MySqlHelper.EscapeString(ddl_teachers.SelectedValue ?? "");
        Int16 yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string sql = "";

        DataTable dtTeachers = new DataTable();
        DataTable dtCourses = new DataTable();

        // If no term type is selected, SelectedItem is null and this line throws
        // NullReferenceException.
        Int32 term_code = System.Convert.ToInt32(ddl_term_types.SelectedItem.Value);

        Int32 print_term_code = 0;
        string term_text = "";
        // Only the five term types that have a radio list set print_term_code. Any other type
        // leaves it at 0, so GetTermCodeList returns an empty string. A visible radio list with
        // nothing selected has a null SelectedItem and throws here.
        switch (term_code)
        {
            case 4:
                print_term_code = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                term_text = rbl_Quarters.SelectedItem.Text;
                break;
            case 2:
                print_term_code = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                term_text = rbl_Semesters.SelectedItem.Text;
                break;
            case 8:
                print_term_code = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                term_text = rbl_Trimesters.SelectedItem.Text;
                break;
            case 11:
                print_term_code = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                term_text = rbl_Weeks.SelectedItem.Text;
                break;
            case 35:
                print_term_code = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                term_text = rbl_Summer.SelectedItem.Text;
                break;
        }

        // The repeater header is bound after this method returns, and rpt_teachers_ItemDataBound
        // reads the term label from this hidden field.
        hdn_term_text.Value = term_text;

        // This fragment is placed inside the LEFT JOIN's ON clause, not the WHERE clause. Courses
        // with no publish record in the chosen terms therefore still appear, with null PublishDate
        // and GradeTermCodeDescription. For example, print_term_code 4 gives "AND p.GradeTermCode
        // IN (1,2,4,8,11,12,17,18,19,21,25,28,29,34)".
        string sqlFilterByTerm = "AND p.GradeTermCode IN (" + GetTermCodeList(print_term_code) + ") ";

        // "0" is the value of the "All" entry that LoadTeachers inserts.
        if (teacher_number == "0") // all advisory teachers
        {
            // Returns distinct teachers linked to the current building who have at least one
            // course section, ordered by name.
            sql = "SELECT DISTINCT t.TeacherNumber , t.Teacher " +
                "FROM " + tblTeachers + " t " +
                "JOIN " + tblTeachersBuildings + " tb ON t.TeacherNumber = tb.TeacherNumber " +
                "JOIN " + tblCourseSections + " cs ON cs.Teacher = t.TeacherNumber " +
                "WHERE tb.BuildingNumber = " + Convert.ToInt32(PrireTia.Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                "ORDER BY t.Teacher;";
            dtTeachers = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

            sql = "SELECT DISTINCT cs.Teacher AS TeacherNumber , t.Teacher , c.CourseNum , c.UserCourseID ";

            // For a session year of 2021 or later, CourseNumDisplay takes UserCourseID. For
            // earlier years, such as 2020, it takes CourseNum.
            if (yearAsOfFall >= (2021))
            {
                sql +=", c.UserCourseID AS CourseNumDisplay ";
            }
            else
            {
                sql += ", c.CourseNum AS CourseNumDisplay ";
            }

            // FIND_IN_SET returns a term code's position in the fixed list, and a null term code
            // is treated as 0. MySQL's FIND_IN_SET returns 0 for a code that is absent from the
            // list, so such rows sort first. Ties sort by course name, then by grade term code.
            sql += ", c.CourseName , xt.TermCodeDesc , x.GradeTermCodeDescription , DATE_FORMAT(p.PublishDate, '%c/%e/%Y') AS PublishDate " +
                "FROM " + tblCourses + " c " +
                "JOIN " + tblCourseSections + " cs ON c.CourseNum = cs.CourseNum " +
                "JOIN " + tblTeachers + " t ON cs.Teacher = t.TeacherNumber " +
                "JOIN " + tblTeachersBuildings + " tb ON t.TeacherNumber = tb.TeacherNumber " +
                "JOIN " + tblCourseTerms + " xt ON xt.TermCode = cs.TermCode " +
                "LEFT JOIN " + tblProgRepPublish + " p ON p.CourseNumber = cs.CourseNum AND p.CourseSectionID = cs.SectionID " +
                sqlFilterByTerm + 
                "LEFT JOIN " + tblGradeTerms + " x ON x.GradeTermCode = p.GradeTermCode " +
                "WHERE tb.BuildingNumber = " + Convert.ToInt32(PrireTia.Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                "ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,0,35'), c.CourseName, p.GradeTermCode;";
            dtCourses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        }
        else // particular teacher
        {
            // This branch matches the "All" branch except that both queries add a filter on the
            // selected, escaped teacher number.
            sql = "SELECT DISTINCT t.TeacherNumber , t.Teacher " +
                "FROM " + tblTeachers + " t " +
                "JOIN " + tblTeachersBuildings + " tb ON t.TeacherNumber = tb.TeacherNumber " +
                "JOIN " + tblCourseSections + " cs ON cs.Teacher = t.TeacherNumber " +
                "WHERE tb.BuildingNumber = " + Convert.ToInt32(PrireTia.Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                "AND t.TeacherNumber = '" + teacher_number + "' " +
                "ORDER BY t.Teacher;";
            dtTeachers = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

            sql = "SELECT DISTINCT cs.Teacher AS TeacherNumber , t.Teacher , c.CourseNum , c.UserCourseID ";

            if (yearAsOfFall >= (2021))
            {
                sql += ", c.UserCourseID AS CourseNumDisplay ";
            }
            else
            {
                sql += ", c.CourseNum AS CourseNumDisplay ";
            }

            sql += ", c.CourseName , xt.TermCodeDesc , x.GradeTermCodeDescription , DATE_FORMAT(p.PublishDate, '%c/%e/%Y') AS PublishDate " +
                "FROM " + tblCourses + " c " +
                "JOIN " + tblCourseSections + " cs ON c.CourseNum = cs.CourseNum " +
                "JOIN " + tblTeachers + " t ON cs.Teacher = t.TeacherNumber " +
                "JOIN " + tblTeachersBuildings + " tb ON t.TeacherNumber = tb.TeacherNumber " +
                "JOIN " + tblCourseTerms + " xt ON xt.TermCode = cs.TermCode " +
                "LEFT JOIN " + tblProgRepPublish + " p ON p.CourseNumber = cs.CourseNum AND p.CourseSectionID = cs.SectionID " +
                sqlFilterByTerm + 
                "LEFT JOIN " + tblGradeTerms + " x ON x.GradeTermCode = p.GradeTermCode " +
                "WHERE tb.BuildingNumber = " + Convert.ToInt32(PrireTia.Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                "AND t.TeacherNumber = '" + teacher_number + "' " +
                "ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,0,35'), c.CourseName, p.GradeTermCode;";
            dtCourses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        }

        DataSet myDataSet = new DataSet();

        myDataSet.Tables.Add(dtTeachers);
        myDataSet.Tables.Add(dtCourses);

        myDataSet.Tables[0].TableName = "Teachers";
        myDataSet.Tables[1].TableName = "Courses";

        // Passing false creates no unique or foreign-key constraints, so duplicate or unmatched
        // TeacherNumber values do not throw. The relation name "Teachers" is the name that
        // CreateChildView uses in rpt_teachers_ItemDataBound.
        DataRelation drRelation = new DataRelation("Teachers", myDataSet.Tables[0].Columns["TeacherNumber"], myDataSet.Tables[1].Columns["TeacherNumber"], false);

        myDataSet.Relations.Add(drRelation);

        return myDataSet;
    }

    /// <summary>
    /// The header shows the term text, each teacher row binds its own course repeater, and the
    /// footer reveals the no-data label when no teacher rows were bound.
    /// </summary>
    protected void rpt_teachers_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Header)
        {
            Label lbl_report_term = (Label)e.Item.FindControl("lbl_report_term");
            lbl_report_term.Text = "Term: " + hdn_term_text.Value;
        }

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_courses = (Repeater)e.Item.FindControl("rpt_courses");
            // CreateChildView follows the "Teachers" relation, so each inner repeater receives
            // only the course rows whose TeacherNumber matches this teacher's row.
            rpt_courses.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("Teachers");
            rpt_courses.DataBind();
        }

        // The footer is bound last, so at that point Items.Count equals the number of teacher
        // rows. A count of zero means the Teachers table was empty.
        if (rpt_teachers.Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {

            Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
            lbl_no_data.Visible = true;

        }

    }

    /// <summary>
    /// Shows only the radio list that matches the selected term type and enables search. A value
    /// not in the switch changes no visibility and leaves btn_search as it was.
    /// </summary>
    protected void ResetPage()
    {

        switch (System.Convert.ToInt32(ddl_term_types.SelectedItem.Value))
        {
            case 4: // quarters
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                break;

            case 2: // semesters
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                break;

            case 8: // trimesters 
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                break;

            case 11: // weeks
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                break;

            case 35: // summer
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = true;
                btn_search.Enabled = true;
                break;

        }

        // The search panel is updated explicitly so the changed radio-list visibility reaches the
        // browser during a partial postback.
        update_panel_search.Update();

    }
    /// <summary>
    /// Switching term types swaps the visible radio list; it does not rerun the search.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ResetPage();
    }

}
