/*
 * Shows the current student's test scores when the session flag allows it, and a no-access message
 * otherwise. On the first request it reads the student table from the session and runs two queries
 * for that student. The results go into a DataSet with a Students table and a TestScores table,
 * linked by a StuRefNum relation. The outer repeater binds to the student rows. For each student,
 * its item handler binds the nested score repeater to that student's child rows, and the nested
 * footer shows a no-data label when no scores were bound. The master page is chosen in PreInit,
 * before the controls are built.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.UI.WebControls;

public partial class online_student_test_scores : System.Web.UI.Page
{
    /// <summary>
    /// Kept in view state so it survives postbacks; reads as an empty string until set.
    /// </summary>
    public string str_StuRefNum
    {
        set
        {
            ViewState["str_StuRefNum"] = value;
        }
        get
        {
            if (ViewState["str_StuRefNum"] != null)
            {
                return (string)ViewState["str_StuRefNum"];
            }

            return string.Empty;
        }
    }

    /// <summary>
    /// The student table is stored in the page's view state; the getter returns null when nothing
    /// was stored.
    /// </summary>
    public DataTable p_studentDt
    {
        set
        {
            ViewState["OnlineStudentDT"] = value;
        }
        get
        {
            if (ViewState["OnlineStudentDT"] != null)
            {
                return (DataTable)ViewState["OnlineStudentDT"];
            }

            return null;
        }
    }

    /// <summary>
    /// MasterPageFile can only be set during or before PreInit, which is why the choice is made
    /// here.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile() == true)
        {
            this.Page.MasterPageFile = "~/Mobile.master";

            return;
        }

        this.Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (this.Page.IsPostBack == false)
        {
            // A missing session entry converts to false, so the page then shows the no-access
            // message.
            bool val = Convert.ToBoolean(Session["IsStudentTestScoresCheck"]);

            if (val)
            {
                ph_access.Visible = true;
                ph_no_access.Visible = false;

                p_studentDt = (DataTable)ObveRel.Student.GetSessionObj("OnlineStudentDT");

                if (p_studentDt != null)
                {
                    // Only the first row of the session table is used.
                    str_StuRefNum = p_studentDt.Rows[0]["StuRefNum"].ToString();
                    short stu_building_number = Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]);

                    DataSet data_set_student = new DataSet();

                    DataSet ds = LoadTestScoreInfo(str_StuRefNum, Convert.ToString(stu_building_number));
                    data_set_student.Merge(ds);

                    // The repeater binds to the Students table; score rows are reached through the
                    // relation in rpt_student_ItemDataBound.
                    rpt_student.DataSource = data_set_student.Tables[0].DefaultView;
                    rpt_student.DataBind();
                }
                else
                {
                    // If the session holds no student table, the user is sent to the timeout page.
                    HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                }
            }
            else
            {
                ph_access.Visible = false;
                ph_no_access.Visible = true;

                if (val == false)
                {
                    lbl_no_access.Text = "Test Scores currently disabled at this student's building.";
                }
                else
                {
                    lbl_no_access.Text = "This feature has been disabled at this student's building.";
                }
            }
        }
    }

    /// <summary>
    /// Returns the Students table at index 0 and the TestScores table at index 1, linked by the
    /// StuRefNum relation that the repeaters rely on.
    /// </summary>
    protected DataSet LoadTestScoreInfo(string stu_ref, string stuBuilding)
    {
        string _StudentsTbl = SqlTableDefinitions.GetAYearTablename("Students");
        string _StuContactRefTbl = "StuContactRef";
        string _KindergartenGroupsTbl = "static_kindergartengroups";
        string _TestScoresTbl = "TestScores";
        string _TestCodesTbl = "Static_TestCodes";
        string _ResultTypeTbl = "static_standards_resulttypes";
        string _TestCategoryTbl = "static_test_categories";

        long stuRefNumber;
        // If parsing fails, the value is left at 0, so input like "12a" queries StuRefNum 0.
        // Re-formatting the parsed number turns "0042" into "42", so only digits and a sign reach
        // the SQL text.
        long.TryParse(stu_ref, NumberStyles.Integer, CultureInfo.InvariantCulture, out stuRefNumber);
        string safeStuRef = stuRefNumber.ToString(CultureInfo.InvariantCulture);

        // The inner join requires a StuContactRef row with RecordType 1, so without one no student
        // row comes back and nothing is shown. Grade 0 is replaced by the kindergarten group
        // description.
        DataTable studentInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT s.StudentID " +
                ", s.StuRefNum " +
                ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                ", CAST((CASE WHEN s.Grade = 0 THEN s_kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade " +
                ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth" +

            " FROM " +

                _StudentsTbl + " s " +

                "JOIN " + _StuContactRefTbl + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 " +

                "LEFT JOIN " + _KindergartenGroupsTbl + " s_kg ON s_kg.KindergartenGroupType = s.KindergartenGroup" +

            " WHERE s.StuRefnum = " + safeStuRef + ";"
        );

        // DateType sets how precise the date is: 0 gives 3/7/2021, 1 gives 3/2021, and any other
        // value gives 2021. Rows are sorted by test name, then by date.
        DataTable testScores = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT t.CategoryNumber" +
                ", z.CategoryName" +
                ", z.RecordType" +
                ", t.TestName" +
                ", (CASE " +
                    "WHEN s.DateType=0 THEN DATE_FORMAT(s.Date, '%c/%e/%Y') " +
                    "WHEN s.DateType=1 THEN DATE_FORMAT(s.Date, '%c/%Y') " +
                    "ELSE DATE_FORMAT(s.Date, '%Y') " +
                "END) AS Date" +
                ", s.AutoSequenceID AS SequenceID" +
                ", s.TestID" +
                ", s.StuRefNum" +
                ", s.Grade" +
                ", s.Score" +
                ", s.Result AS ResultNumber" +
                ", u.ResultType" +
                ", s.Percentile" +
                ", s.Proficiency" +
                ", s.TestScoresComment AS Comment" +

            " FROM " +

                _TestScoresTbl + " s " +

                "JOIN " + _TestCodesTbl + " t ON s.TestID = t.TestID " +

                "LEFT JOIN " + _TestCategoryTbl + " z ON t.CategoryNumber = z.CategoryNumber " +

                "LEFT JOIN " + _ResultTypeTbl + " u ON s.Result = u.ResultNumber " +

            " WHERE s.StuRefNum = " + safeStuRef + " ORDER BY t.TestName,s.Date;"
        );

        DataSet studentds = new DataSet();
        studentds.Tables.Add(studentInfo);
        studentds.Tables[0].TableName = "Students";
        studentds.Tables.Add(testScores);
        studentds.Tables[1].TableName = "TestScores";
        // Passing false creates no constraints, so parent StuRefNum values need not be unique and
        // a score row may have no parent.
        DataRelation dr = new DataRelation("StuRefNum", studentds.Tables[0].Columns["StuRefNum"], studentds.Tables[1].Columns["StuRefNum"], false);
        studentds.Relations.Add(dr);

        return studentds;
    }

    protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header and footer items carry no data item, so only data rows bind a child repeater.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((Repeater)e.Item.FindControl("rpt_test_scores")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            ((Repeater)e.Item.FindControl("rpt_test_scores")).DataBind();
        }
    }

    protected void rpt_test_scores_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Items holds only data rows, so at the footer a count below one means the student has no
        // scores.
        if (((Repeater)sender).Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            ((Label)e.Item.FindControl("lbl_no_data")).Visible = true;
        }
    }
}
